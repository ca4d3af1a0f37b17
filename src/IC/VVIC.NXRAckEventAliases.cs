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
            add { OnInsertNXRSiteRecordingInfoAckEvent += value; }
            remove { OnInsertNXRSiteRecordingInfoAckEvent -= value; }
        }
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event UpdateNXRSiteRecordingInfoAck OnUpdateNXRSiteRecordingInfoAck
        {
            add { OnUpdateNXRSiteRecordingInfoAckEvent += value; }
            remove { OnUpdateNXRSiteRecordingInfoAckEvent -= value; }
        }
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event DeleteNXRSiteRecordingInfoAck OnDeleteNXRSiteRecordingInfoAck
        {
            add { OnDeleteNXRSiteRecordingInfoAckEvent += value; }
            remove { OnDeleteNXRSiteRecordingInfoAckEvent -= value; }
        }
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event DeleteAllNXRSiteRecordingInfoAck OnDeleteAllNXRSiteRecordingInfoAck
        {
            add { OnDeleteAllNXRSiteRecordingInfoAckEvent += value; }
            remove { OnDeleteAllNXRSiteRecordingInfoAckEvent -= value; }
        }
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event InsertNXRRecordingTemplateInfoAck OnInsertNXRRecordingTemplateInfoAck
        {
            // Like the other accessors here, the list grows only through this add, so a subscriber
            // added more than once must be removed the same number of times to stop being called.
            add { OnInsertNXRRecordingTemplateInfoAckEvent += value; }
            remove { OnInsertNXRRecordingTemplateInfoAckEvent -= value; }
        }
        #endregion
    }
}
