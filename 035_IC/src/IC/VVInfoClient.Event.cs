using FenriNia;
using TeleX.Library;
using VideoViewXml;
using System.Data.SqlClient;
using CalroZa;

namespace IC
{
    public partial class VVInfoClient
    {
        /// <summary>
        /// Each of these is a field-like event and stays null until a handler is attached, so code
        /// that raises one must copy it to a local and check for null first, or a notification with
        /// no subscriber throws.
        /// </summary>
        public event SiteMatrixSpotSettingReceivedEvent OnSiteMatrixSpotSettingReceivedEvent;
        public event GetSiteCheckResultReceviedEvent OnGetSiteCheckResultReceviedEvent;
        public event GlobalSiteCheckResultEvent OnGlobalSiteCheckResultEvent;
        public event GetAllNXRSiteRecordingInfoReceivedEvent OnGetAllNXRSiteRecordingInfoReceivedEvent;
        public event GetNXRSiteRecordingInfoReceivedEvent OnGetNXRSiteRecordingInfoReceivedEvent;
        /// <summary>
        /// Insert, update, delete and delete-all each report through their own event, so a
        /// subscriber that needs every change to recording info must attach to all four.
        /// </summary>
        public event InsertNXRSiteRecordingInfoAck OnInsertNXRSiteRecordingInfoAck;
        public event UpdateNXRSiteRecordingInfoAck OnUpdateNXRSiteRecordingInfoAck;
        public event DeleteNXRSiteRecordingInfoAck OnDeleteNXRSiteRecordingInfoAck;
        public event DeleteAllNXRSiteRecordingInfoAck OnDeleteAllNXRSiteRecordingInfoAck;
        public event GetAllNXRSiteRecordingTemplateInfoReceivedEvent OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent;
        public event GetNXRSiteRecordingTemplateInfoReceivedEvent OnGetNXRSiteRecordingTemplateInfoReceivedEvent;
        /// <summary>
        /// The template acknowledgements are separate from the recording-info ones above, so
        /// handlers for one set never see the other.
        /// </summary>
        public event InsertNXRRecordingTemplateInfoAck OnInsertNXRRecordingTemplateInfoAck;
        public event UpdateNXRRecordingTemplateInfoAck OnUpdateNXRRecordingTemplateInfoAck;
        public event DeleteNXRRecordingTemplateInfoAck OnDeleteNXRRecordingTemplateInfoAck;
        public event DeleteAllNXRRecordingTemplateInfoAck OnDeleteAllNXRRecordingTemplateInfoAck;
        public event GetNXRIDbySiteIDReceived OnGetNXRIDbySiteIDReceived;
        public event GetNXRIDbySiteSerialNoReceived OnGetNXRIDbySiteSerialNoReceived;
        public event GetSiteNetworkTypeListReceivedEvent OnGetSiteNetworkTypeListReceivedEvent;
        public event UpdateUserGroupIndividualSwitchMonitoringRightEvent OnUpdateUserGroupIndividualSwitchMonitoringRightEvent;
        public event CameraNameListReceivedEvent OnCameraNameListReceivedEvent;
        public event UpdateSiteNetworkTypeListReceivedEvent OnUpdateSiteNetworkTypeListReceivedEvent;
        public event BookMarkReceivedEvent OnBookMarkReceivedEvent;
        public event NXRReceivedEvent OnNXRReceivedEvent;
    }
}
