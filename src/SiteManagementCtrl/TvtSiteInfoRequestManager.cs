using System;
using System.Threading;
using GarraRex.Objects;
using MelveTix;

namespace SiteManagementCtrl
{
    /// <summary>
    /// Reads a site's information from a recorder that is reached through the OEM recorder SDK
    /// (TELREVEX.TvtDvrSdk): connects with the site's address and account, and reports the serial
    /// number, name, model and cameras, or the error, on the context it was created with.
    /// </summary>
    public class TvtSiteInfoRequestManager : IDisposable
    {
        public delegate void RequestTvtSiteInfoReceivedEvent(string phone, SiteInfoRequestManager.RequestedGarraRexSiteInfo siteInfo);
        public delegate void RequestTvtSiteInfoErrorReceivedEvent(string phone, string serialNo, SiteInfoRequestManager.SiteInfoError siteInfoError, short errorCode);

        public event RequestTvtSiteInfoReceivedEvent OnRequestTvtSiteInfoReceivedEvent;
        public event RequestTvtSiteInfoErrorReceivedEvent OnRequestTvtSiteInfoErrorReceivedEvent;

        private SynchronizationContext m_sContext;
        private TELREVEX.TvtDvrSdk m_tvtSdk;
        // Kept in fields so the SDK's callbacks stay alive as long as the SDK may call them.
        private TELREVEX.OnSysStateChanged m_onSysStateChanged;
        private TELREVEX.OnError m_onError;
        private SiteInfoRequestManager.RequestGarraRexSiteInfoParameter m_requestSiteInfoParameter;
        private bool m_isRequesting;

        public TvtSiteInfoRequestManager(SynchronizationContext sContext)
        {
            m_sContext = sContext;
            m_requestSiteInfoParameter.Phone = "";
            m_requestSiteInfoParameter.SerialNo = "";
        }

        /// <summary>
        /// Starts the request; the answer comes through the events. False when there is no
        /// password to connect with.
        /// </summary>
        public bool RequestTvtSiteInfo(SiteInfoRequestManager.RequestGarraRexSiteInfoParameter siteInfoParameter)
        {
            if (string.IsNullOrEmpty(siteInfoParameter.Password))
            {
                return false;
            }
            if (m_tvtSdk == null)
            {
                m_tvtSdk = new TELREVEX.TvtDvrSdk();
                m_onSysStateChanged = new TELREVEX.OnSysStateChanged(OnTvtSystemStateChanged);
                m_onError = new TELREVEX.OnError(OnTvtError);
                m_tvtSdk.setSysStateChangeCallback(m_onSysStateChanged, 0);
                m_tvtSdk.setErrorCallback(m_onError, 0);
            }
            m_requestSiteInfoParameter = siteInfoParameter;
            m_isRequesting = true;
            AsyncLogWriter.logMessage(this, "RequestTvtSiteInfo, phone=" + siteInfoParameter.Phone);
            m_tvtSdk.connect(siteInfoParameter.Phone, siteInfoParameter.Username, siteInfoParameter.Password, 1000, 0,
                siteInfoParameter.ConnectionTypes, siteInfoParameter.AutoNATCode, siteInfoParameter.AutoNATUrl);
            return true;
        }

        // The SDK calls back on its own thread; the state is read there and handled on the context.
        private void OnTvtSystemStateChanged(long pUserHandle, int camId)
        {
            TELREVEX.TvtDvrSdk tvtSdk = m_tvtSdk;
            if (tvtSdk != null)
            {
                Post(new SendOrPostCallback(HandleSystemState), tvtSdk.getSysState());
            }
        }

        private void OnTvtError(long pUserHandle)
        {
            TELREVEX.TvtDvrSdk tvtSdk = m_tvtSdk;
            if (tvtSdk != null)
            {
                Post(new SendOrPostCallback(HandleError), tvtSdk.getLastError());
            }
        }

        private void Post(SendOrPostCallback callback, object state)
        {
            if (m_sContext != null)
            {
                m_sContext.Post(callback, state);
            }
            else
            {
                callback(state);
            }
        }

        /// <summary>
        /// Connected: the recorder's information is reported and the connection closed. Dropping
        /// back to disconnected while still asking is a failed connect.
        /// </summary>
        private void HandleSystemState(object state)
        {
            if (!m_isRequesting || m_tvtSdk == null)
            {
                return;
            }
            int sysState = (int)state;
            if (sysState == (int)TELREVEX.TvtDvrSdk.SYS_STATE.SS_CONNECTED)
            {
                m_isRequesting = false;
                SiteInfoRequestManager.RequestedGarraRexSiteInfo siteInfo = new SiteInfoRequestManager.RequestedGarraRexSiteInfo();
                siteInfo.SerialNo = m_tvtSdk.getSerialNum();
                siteInfo.SiteName = m_tvtSdk.getTxName();
                siteInfo.Model = m_tvtSdk.getModel();
                siteInfo.NumOfCam = (short)m_tvtSdk.getTotalCamSize();
                siteInfo.CamNameList = new string[siteInfo.NumOfCam];
                siteInfo.InstalledCam = new bool[siteInfo.NumOfCam];
                for (int i = 0; i < siteInfo.NumOfCam; i++)
                {
                    siteInfo.CamNameList[i] = "CAM" + (i + 1);
                    siteInfo.InstalledCam[i] = true;
                }
                siteInfo.IsSupportHDD = true;
                m_tvtSdk.disconnect();
                if (OnRequestTvtSiteInfoReceivedEvent != null)
                {
                    OnRequestTvtSiteInfoReceivedEvent(m_requestSiteInfoParameter.Phone, siteInfo);
                }
            }
            else if (sysState == (int)TELREVEX.TvtDvrSdk.SYS_STATE.SS_DISCONNECTED)
            {
                HandleError(m_tvtSdk.getLastError());
            }
        }

        private void HandleError(object lastError)
        {
            if (!m_isRequesting)
            {
                return;
            }
            m_isRequesting = false;
            if (OnRequestTvtSiteInfoErrorReceivedEvent != null)
            {
                OnRequestTvtSiteInfoErrorReceivedEvent(m_requestSiteInfoParameter.Phone, m_requestSiteInfoParameter.SerialNo,
                    SiteInfoRequestManager.SiteInfoError.CannotConnect, (short)(int)lastError);
            }
        }

        public void Dispose()
        {
            m_isRequesting = false;
            if (m_tvtSdk != null)
            {
                m_tvtSdk.delSdkInstance();
                m_tvtSdk = null;
            }
        }
    }
}
