using System.Collections.Generic;
using GarraRexEnvironmentManager.Event;
using System.Windows.Forms;
using GarraRex.Global;
using AlarmEventObject;
using ImageClipboard;
using GarraRex_Position;
using ImageClipboard.Event;
using GarraRex.PtzControl;
using ICResources;
using TransferDevice;
using RequestProcessor;
using RequestProcessor.SendRequest;
using EventMatrix;
using LangTranslationLib;
using System.Data;
using GarraRex.GUI;
using ICResponseProcessor;
using GarraRex.Objects;
using System.Drawing;
using GarraRexExceptionObject;
using ICControlHelpService;
using WSResourceTypeText;

namespace IC
{
    public partial class VVIC : ICControl
    {
        //========================================================
        #region Site Contact Person

        public delegate void SiteContactPersonReceivedEvent(SiteContactPerson[] siteContactPersons);
        #endregion
        //================================================================================
        #region NXR Image Configuration

        public delegate void UpdateNXRRecordingTemplateInfoAck();
        public event UpdateNXRRecordingTemplateInfoAck OnUpdateNXRRecordingTemplateInfoAck;

        public delegate void DeleteNXRRecordingTemplateInfoAck();
        public event DeleteNXRRecordingTemplateInfoAck OnDeleteNXRRecordingTemplateInfoAck;

        public delegate void DeleteAllNXRRecordingTemplateInfoAck();
        public event DeleteAllNXRRecordingTemplateInfoAck OnDeleteAllNXRRecordingTemplateInfoAck;

        public delegate void GetNXRIDbySiteIDReceived(int NXRID);
        public event GetNXRIDbySiteIDReceived OnGetNXRIDbySiteIDReceived;

        /// <summary>
        /// Delivers the recorder together with its image template in one notification.
        /// </summary>
        public delegate void GetNXRIDbySiteSerialNoReceived(NXREquipment nxr, NXRImageTemplateInfo nxrTemplateInfo);
        public event GetNXRIDbySiteSerialNoReceived OnGetNXRIDbySiteSerialNoReceived;
        #endregion
        //=================================================================================
        #region Event Suspension

        public delegate void AddEventSuspenrionTimeReturnEvent(EventSuspension eventSuspension);
        public event AddEventSuspenrionTimeReturnEvent OnAddEventSuspenrionTimeReturnEvent;

        public delegate void DeleteEventSuspenrionTimeReturnEvent(string eventSuspensionDateFromTime);
        public event DeleteEventSuspenrionTimeReturnEvent OnDeleteEventSuspenrionTimeReturnEvent;

        /// <summary>
        /// startTimeForNextLoad is passed so the listener can request the next batch starting from
        /// that time.
        /// </summary>
        public delegate void EventSuspensionTimeReceivedEvent(string[] eventSuspensionType, EventSuspension[] eventSuspension, string startTimeForNextLoad);
        public event EventSuspensionTimeReceivedEvent OnEventSuspensionTimeReceivedEvent;
        #endregion
        //=============================================================================================
        #region Site Camera Image
        public delegate void GetSiteCameraImageInfoEvent(NXRCameraInfo nxrCameraInfo, string startTimeForNextLoad);
        public event GetSiteCameraImageInfoEvent OnGetSiteCameraImageInfoEvent;

        public delegate void UpdateSiteACameraImageEvent(NXRCameraInfo nxrCameraInfo);
        public event UpdateSiteACameraImageEvent OnUpdateSiteACameraImageEvent;

        public delegate void DeleteSiteACameraImageEvent();
        public event DeleteSiteACameraImageEvent OnDeleteSiteACameraImageEvent;

        public delegate void GetSiteACameraImageDataEvent(NXRCameraInfo nxrCameraInfo);
        public event GetSiteACameraImageDataEvent OnGetSiteACameraImageDataEvent;
        #endregion
        //=============================================================================================
        #region People counting log

        public delegate void GetPeopleCountingLogReceivedEvent(string[] cameraName,DataView dView);
        /// <summary>
        /// cameraName holds the camera names that go with the log rows in dView.
        /// </summary>
        public event GetPeopleCountingLogReceivedEvent OnGetPeopleCountingLogReceivedEvent;

        #endregion
        //=============================================================================================

        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        /// <summary>
        /// Pattern used with the invariant culture above, so a time such as 5 March 2024 at
        /// 14:07:09 becomes "20240305 14:07:09" whatever the machine's locale.
        /// </summary>
        private string m_formatStr = "yyyyMMdd HH:mm:ss";
        /// <summary>
        /// Starts empty for each new instance and is never null.
        /// </summary>
        private List<MonitorPatrolSchedule> m_monitorPatrolSchList = new List<MonitorPatrolSchedule>();

        /// <summary>
        /// Sets the client type before any response handling is prepared or status checks begin, so
        /// both see the final value.
        /// </summary>
        public VVIC(string clientType)
        {
            m_clientType = clientType;
            // The request processor is given the same client type, so requests it sends carry the
            // type passed to this constructor.
            m_requestProcessor.m_type = m_clientType;
            InitResProcessor();
            // Status checks start last, after response handling has been set up by
            // InitResProcessor.
            SetStatusCheckingTimerEnable(true);
        }
    }
}
