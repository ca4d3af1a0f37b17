/*
 * Declares events for NXR recording template acknowledgements, NXR ID lookups and site camera
 * images, plus the culture, timestamp pattern and patrol schedule list. The constructor stores the
 * client type, copies it to the request processor, calls InitResProcessor, then enables the status
 * checking timer.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LangTranslationLib;
using System.Data;
using GarraRex.Objects;
using System.Drawing;

namespace IC
{
    public partial class VVIC : ICControl
    {
        //========================================================
        #region Site Contact Person

        #endregion
        //================================================================================
        #region NXR Image Configuration

        public event UpdateNXRRecordingTemplateInfoAck OnUpdateNXRRecordingTemplateInfoAck;

        public event DeleteNXRRecordingTemplateInfoAck OnDeleteNXRRecordingTemplateInfoAck;

        public event DeleteAllNXRRecordingTemplateInfoAck OnDeleteAllNXRRecordingTemplateInfoAck;

        public event GetNXRIDbySiteIDReceived OnGetNXRIDbySiteIDReceived;

        public event GetNXRIDbySiteSerialNoReceived OnGetNXRIDbySiteSerialNoReceived;
        #endregion
        //=================================================================================
        #region Event Suspension

        #endregion
        //=============================================================================================
        #region Site Camera Image
        public event GetSiteCameraImageInfoEvent OnGetSiteCameraImageInfoEvent;

        public event UpdateSiteACameraImageEvent OnUpdateSiteACameraImageEvent;

        public event DeleteSiteACameraImageEvent OnDeleteSiteACameraImageEvent;

        public event GetSiteACameraImageDataEvent OnGetSiteACameraImageDataEvent;
        #endregion
        //=============================================================================================
        #region People counting log

        #endregion
        //=============================================================================================

        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        /// <summary>
        /// The pattern gives an eight-digit year, month and day, a space, then 24-hour hours,
        /// minutes and seconds; with the invariant culture its output does not depend on the
        /// machine's locale.
        /// </summary>
        private string m_formatStr = "yyyyMMdd HH:mm:ss";
        /// <summary>
        /// Starts as an empty list, so it is not null once the control is constructed.
        /// </summary>
        private List<MonitorPatrolSchedule> m_monitorPatrolSchList = new List<MonitorPatrolSchedule>();

        public VVIC(string clientType)
        {
            m_clientType = clientType;
            // The request processor gets the same client type as this control before the response
            // processor is set up.
            m_requestProcessor.m_type = m_clientType;
            InitResProcessor();
            // Status checking is switched on last, after the response processor has been
            // initialised.
            SetStatusCheckingTimerEnable(true);
        }
    }
}
