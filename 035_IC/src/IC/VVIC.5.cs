using System.Collections;
using System.Data.SqlServerCe;
namespace IC
{
    public partial class VVIC : ICControl
    {
        #region Public Event









        #endregion

        #region Event of Site Matrix



        #endregion

        #region Maintainence System Event of NXR
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event InsertNXRSiteRecordingInfoAck OnInsertNXRSiteRecordingInfoAck
        {
            // Each acknowledgement event keeps its own subscriber list. A handler added for
            // inserts is not called for update or delete acknowledgements, even though all three
            // carry a bool.
            add { wn += value; }
            remove { wn -= value; }
        }
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event UpdateNXRSiteRecordingInfoAck OnUpdateNXRSiteRecordingInfoAck
        {
            add { wo += value; }
            remove { wo -= value; }
        }
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event DeleteNXRSiteRecordingInfoAck OnDeleteNXRSiteRecordingInfoAck
        {
            add { wp += value; }
            remove { wp -= value; }
        }
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event DeleteAllNXRSiteRecordingInfoAck OnDeleteAllNXRSiteRecordingInfoAck
        {
            add { wq += value; }
            remove { wq -= value; }
        }
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event InsertNXRRecordingTemplateInfoAck OnInsertNXRRecordingTemplateInfoAck
        {
            // Like the other accessors here, the list grows only through this add, so a subscriber
            // added more than once must be removed the same number of times to stop being called.
            add { wt += value; }
            remove { wt -= value; }
        }
        #endregion
    }
}
