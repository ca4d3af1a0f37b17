/*
 * Builds the video-wall client control. The constructor records the client type, passes it to the
 * request processor, then calls InitResProcessor and turns on the status-checking timer. The
 * public events let an owning form subscribe to site map, video view, camera, NXR, event-setting
 * and message results, and shared fields hold date-format settings and the patrol schedule list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using FenriNia;
using GarraRex.Shared.CST;
using GarraRex.Objects;
using System.Drawing.Imaging;
using System.Globalization;
namespace IC
{
    public partial class VWIC : ICControl
    {
        /// <summary>
        /// The client type is the only input; it is stored here and handed to the request
        /// processor.
        /// </summary>
        public VWIC(string clientType)
        {
            m_clientType = clientType;
            // The request processor gets the same type string before InitResProcessor and the
            // timer run.
            m_requestProcessor.m_type = m_clientType;
            InitResProcessor();
            SetStatusCheckingTimerEnable(true);
        }
		
        #region delegation declaration

        // define the event for this class so that Form Event can receive the event
        public event SiteMapDataFileEvent OnSiteMapDataFileEvent;
        public event SiteMapPreviewFileEvent OnSiteMapPreviewFileEvent;
        public event DefaultSiteMapReceivedEvent OnDefaultSiteMapReceivedEvent;
        public event SiteMapAccessCtrlReceivedEvent OnSiteMapAccessCtrlReceivedEvent;
        public event SiteMapPictureReceivedEvent OnSiteMapPictureReceivedEvent;
        public event GroupVideoViewReceivedEvent OnGroupVideoViewReceivedEvent;
        public event MyVideoViewReceivedEvent OnMyVideoViewReceivedEvent;
        public event VideoViewInsertEvent OnVideoViewInsertEvent;
        public event VideoViewXMLFileReceivedEvent OnVideoViewXMLFileReceivedEvent;
        public event VideoViewTreeViewReceivedEvent OnVideoViewTreeViewReceivedEvent;
        public event CameraNameListReceivedEvent OnCameraNameListReceivedEvent;
        public event BookMarkReceivedEvent OnBookMarkReceivedEvent;
        public event NXRReceivedEvent OnNXRReceivedEvent;
        public event NXRRecSettingReceivedEvent OnNXRRecSettingReceivedEvent;
        public event NXRInsertEvent OnNXRInsertEvent;
        public event EventSettingReceivedEvent OnEventSettingReceivedEvent;
        public event CameraAccessRightReceivedEvent OnCameraAccessRightReceivedEvent;
        public event CheckIsAdminUserEvent OnCheckIsAdminUserEvent;
        public event BroadcastMsgEvent OnBroadcastMsgEvent;
        public event AckHandleManualDisconnectEvent OnAckHandleManualDisconnectEvent;
        public event ShowMonitorIdentityInSiteMatrixEvent OnShowMonitorIdentityInSiteMatrixEvent;




		
		/// <summary>
		/// The invariant culture makes m_formatStr give the same text on every machine, whatever
		/// the regional settings.
		/// </summary>
		private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        /// <summary>
        /// HH is a 24-hour clock, so 1:05 PM prints as 13:05:00 with no AM/PM marker.
        /// </summary>
        private string m_formatStr = @"yyyyMMdd HH:mm:ss";
        /// <summary>
        /// Starts as an empty list, not null, so code can add or loop over it right after
        /// construction.
        /// </summary>
        private List<MonitorPatrolSchedule> m_monitorPatrolSchList = new List<MonitorPatrolSchedule>();// stored all monitor patrol schedule

        #endregion
    }
}
