using System.Collections;
using System.Data.SqlServerCe;
using GarraRexXml;
using GarraRexIStorageSDK;
namespace IC
{
    public partial class VVIC : ICControl
    {
        #region Public Event
        /// <summary>
        /// CameraNameListReceivedEvent's delegate
        /// </summary>
        public delegate void CameraNameListReceivedEvent();
        /// <summary>
        /// Called when CameraNameListReceivedEvent is received
        /// </summary>
        public event CameraNameListReceivedEvent OnCameraNameListReceivedEvent
        {
            // These explicit accessors decide where subscribers are kept, in place of a
            // compiler-generated backing field. The add and the matching remove must always name
            // the same member. Otherwise unsubscribing silently does nothing and the handler keeps
            // firing.
            add { vv += value; }
            // Delegate subtraction removes only the last matching occurrence of the handler.
            // Removing a handler that was never added leaves the list unchanged. Once the last
            // handler is removed, the combined value becomes null.
            remove { vv -= value; }
        }
        /// <summary>
        /// for user to know bookmar has been received
        /// </summary>
        public delegate void BookMarkReceivedEvent();
        /// <summary>
        /// Called when bookmark is received
        /// </summary>
        public event BookMarkReceivedEvent OnBookMarkReceivedEvent
        {
            // Combining does not check for duplicates, so adding the same handler twice makes it
            // run twice for one received bookmark.
            add { vw += value; }
            remove { vw -= value; }
        }

        /// <summary>
        /// for user to know whenever user had received NXRReceivedEvent
        /// </summary>
        public delegate void NXRReceivedEvent();
        /// <summary>
        /// Called whenever user had received NXRReceivedEvent
        /// </summary>
        public event NXRReceivedEvent OnNXRReceivedEvent
        {
            // Each event combines into its own member. Pointing two events at the same one would
            // fire both sets of subscribers for either notification.
            add { vx += value; }
            remove { vx -= value; }
        }

        /// <summary>
        /// for user to know whenever user had received NXRWithDelegateReceivedEvent
        /// </summary>
        public delegate void NXRWithDelegateReceivedEvent();
        /// <summary>
        /// Called whenever user had received NXRWithDelegateReceivedEvent
        /// </summary>
        public event NXRWithDelegateReceivedEvent OnNXRWithDelegateReceivedEvent
        {
            add { vy += value; }
            remove { vy -= value; }
        }

        /// <summary>
        /// for user to know whenever user had received NXRRecSettingReceivedEvent
        /// </summary>
        public delegate void NXRRecSettingReceivedEvent();
        /// <summary>
        /// Called whenever user had received NXRRecSettingReceivedEvent
        /// </summary>
        public event NXRRecSettingReceivedEvent OnNXRRecSettingReceivedEvent
        {
            add { vz += value; }
            remove { vz -= value; }
        }

        /// <summary>
        /// for user to know whenever user had received NXRInsertReceivedEvent
        /// </summary>
        public delegate void NXRInsertEvent();
        /// <summary>
        /// Called whenever user had received NXRInsertReceivedEvent
        /// </summary>
        public event NXRInsertEvent OnNXRInsertEvent
        {
            add { wa += value; }
            remove { wa -= value; }
        }

        /// <summary>
        /// for user to know whenever user had received EnableSSEvent
        /// </summary>
        public delegate void EnableSSEvent(bool msg);
        /// <summary>
        /// Called whenever user had received EnableSSEvent
        /// </summary>
        public event EnableSSEvent OnEnableSSEvent
        {
            // The += only compiles while the member's delegate type matches EnableSSEvent.
            // Changing the signature above means changing that member's type too.
            add { wb += value; }
            remove { wb -= value; }
        }

        /// <summary>
        /// for user to know whenever user had received NXRUpdatedAck
        /// </summary>
        public delegate void NXRUpdatedAck();
        /// <summary>
        /// Called whenever user had received NXRUpdatedAck
        /// </summary>
        public event NXRUpdatedAck OnNXRUpdatedAck
        {
            add { wc += value; }
            remove { wc -= value; }
        }

        /// <summary>
        /// for user to know whenever user had received NXRDeletedAck
        /// </summary>
        public delegate void NXRDeletedAck(string NXRId);
        /// <summary>
        /// Called whenever user had received NXRDeletedAck
        /// </summary>
        public event NXRDeletedAck OnNXRDeletedAck
        {
            // Every handler in the list receives the same NXRId string from a single raise.
            add { wd += value; }
            remove { wd -= value; }
        }

        /// <summary>
        /// for user to know whenever user had received EventSettingReceivedEvent
        /// </summary>
        public delegate void EventSettingReceivedEvent();
        /// <summary>
        /// Called whenever user had received EventSettingReceivedEvent
        /// </summary>
        public event EventSettingReceivedEvent OnEventSettingReceivedEvent
        {
            add { we += value; }
            remove { we -= value; }
        }

        /// <summary>
        /// for user to know whenever user had received CameraAccessRightReceivedEvent
        /// </summary>
        public delegate void CameraAccessRightReceivedEvent(CameraRight[] crList);
        /// <summary>
        /// Called whenever user had received CameraAccessRightReceivedEvent
        /// </summary>
        public event CameraAccessRightReceivedEvent OnCameraAccessRightReceivedEvent
        {
            // All handlers invoked from one raise receive the same CameraRight array instance.
            // Arrays are passed by reference, so a handler that changes an element changes what
            // the handlers after it see.
            add { wf += value; }
            remove { wf -= value; }
        }
        #endregion

        #region Event of Site Matrix
        /// <summary>
        /// for user to know that user had received ReplyGetAllSiteEventStatusInAllSiteMatrixEvent
        /// </summary>
        public delegate void ReplyGetAllSiteEventStatusInAllSiteMatrixEvent(Hashtable hs);
        /// <summary>
        /// Called whenever user had received ReplyGetAllSiteEventStatusInAllSiteMatrixEvent
        /// </summary>
        public event ReplyGetAllSiteEventStatusInAllSiteMatrixEvent OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent
        {
            // As with the array above, every subscriber gets the same Hashtable instance. Changes
            // one handler makes to it are visible to the handlers that run after it in the same
            // raise.
            add { wg += value; }
            remove { wg -= value; }
        }

        /// <summary>
        /// for user to know that user had received ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent
        /// </summary>
        public delegate void ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent(Hashtable hs);
        /// <summary>
        /// Called whenever user had received ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent
        /// </summary>
        public event ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent
        {
            // Subscribers are run in the order they were added, because a multicast delegate
            // invokes its list in combination order.
            add { wh += value; }
            remove { wh -= value; }
        }

        /// <summary>
        /// for user to know that user had received OnASiteEventStatusChangedInASiteMatrix
        /// </summary>
        public delegate void ASiteEventStatusChangedInASiteMatrix(string SiteID, string EventStatus);
        /// <summary>
        /// Called whenever user had received OnASiteEventStatusChangedInASiteMatrix
        /// </summary>
        public event ASiteEventStatusChangedInASiteMatrix OnASiteEventStatusChangedInASiteMatrix
        {
            add { wi += value; }
            remove { wi -= value; }
        }
        /// <summary>
        /// for user to know that user had received OnASiteConnectionErrorChangedInASiteMatrix
        /// </summary>
        public delegate void ASiteConnectionErrorChangedInASiteMatrix(string SiteID, string IsConnectionError);
        /// <summary>
        /// Called whenever user had received OnASiteConnectionErrorChangedInASiteMatrix
        /// </summary>
        public event ASiteConnectionErrorChangedInASiteMatrix OnASiteConnectionErrorChangedInASiteMatrix
        {
            add { wj += value; }
            remove { wj -= value; }
        }

        /// <summary>
        /// for user to know that user had received GetSiteMatrixLostListReceivedEvent
        /// </summary>
        public delegate void GetSiteMatrixLostListReceivedEvent();

        /// <summary>
        /// Called whenever user had received GetSiteMatrixLostListReceivedEvent
        /// </summary>
        public event GetSiteMatrixLostListReceivedEvent OnGetSiteMatrixLostListReceivedEvent
        {
            add { wk += value; }
            remove { wk -= value; }
        }
        #endregion

        #region Maintainence System Event of NXR
        /// <summary>
        /// for user to know whenever it actions replying imanager
        /// </summary>
        public delegate void GetAllNXRSiteRecordingInfoReceivedEvent();
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event GetAllNXRSiteRecordingInfoReceivedEvent OnGetAllNXRSiteRecordingInfoReceivedEvent
        {
            add { wl += value; }
            remove { wl -= value; }
        }
        /// <summary>
        /// for user to know whenever it actions replying imanager
        /// </summary>
        public delegate void GetNXRSiteRecordingInfoReceivedEvent();
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event GetNXRSiteRecordingInfoReceivedEvent OnGetNXRSiteRecordingInfoReceivedEvent
        {
            add { wm += value; }
            remove { wm -= value; }
        }
        /// <summary>
        /// for user to know whenever it actions replying imanager
        /// </summary>
        public delegate void InsertNXRSiteRecordingInfoAck(bool isSuccess);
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
        /// for user to know whenever it actions replying imanager
        /// </summary>
        public delegate void UpdateNXRSiteRecordingInfoAck(bool isSuccess);
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event UpdateNXRSiteRecordingInfoAck OnUpdateNXRSiteRecordingInfoAck
        {
            add { wo += value; }
            remove { wo -= value; }
        }
        /// <summary>
        /// for user to know whenever it actions replying imanager
        /// </summary>
        public delegate void DeleteNXRSiteRecordingInfoAck(bool isSuccess);
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event DeleteNXRSiteRecordingInfoAck OnDeleteNXRSiteRecordingInfoAck
        {
            add { wp += value; }
            remove { wp -= value; }
        }
        /// <summary>
        /// for user to know whenever it actions replying imanager
        /// </summary>
        public delegate void DeleteAllNXRSiteRecordingInfoAck(bool isSuccess);
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event DeleteAllNXRSiteRecordingInfoAck OnDeleteAllNXRSiteRecordingInfoAck
        {
            add { wq += value; }
            remove { wq -= value; }
        }
        /// <summary>
        /// for user to know whenever it actions replying imanager
        /// </summary>
        public delegate void GetAllNXRSiteRecordingTemplateInfoReceivedEvent();
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event GetAllNXRSiteRecordingTemplateInfoReceivedEvent OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent
        {
            add { wr += value; }
            remove { wr -= value; }
        }
        /// <summary>
        /// for user to know whenever it actions replying imanager
        /// </summary>
        public delegate void GetNXRSiteRecordingTemplateInfoReceivedEvent();
        /// <summary>
        /// Called whenever it actions replying imanager
        /// </summary>
        public event GetNXRSiteRecordingTemplateInfoReceivedEvent OnGetNXRSiteRecordingTemplateInfoReceivedEvent
        {
            add { ws += value; }
            remove { ws -= value; }
        }
        /// <summary>
        /// for user to know whenever it actions replying imanager
        /// </summary>
        public delegate void InsertNXRRecordingTemplateInfoAck(bool IsSuccess);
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
