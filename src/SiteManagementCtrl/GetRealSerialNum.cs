/*
 * Fetches the serial number each device actually reports, for two kinds of site, each handled one
 * at a time from its own queue. ONVIF sites go through TalneRo's create, get-info and release
 * callbacks. Tvt sites go through a TvtDvrSdk connect, its state callbacks and a disconnect. Each
 * chain keeps its in-flight item in a field and moves to the next site only when the previous
 * device's last callback arrives. Per site it raises a starting event with the stored serial and a
 * result event with the stored and new values, and it raises a finished event once the queue is
 * empty. Tvt callbacks are posted to the SynchronizationContext captured at construction.
 */
namespace SiteManagementCtrl
{
    using AxLanveLix;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;
    using TalneRo;
    using TELREVEX;

    internal class GetRealSerialNum
    {
        public delegate void GetSerialNumFinishedEvent();
        public event GetSerialNumFinishedEvent OnGetSerialNumFinishedEvent;

        public delegate void CurrentSiteGettingSerialNum(string serialNum);
        public event CurrentSiteGettingSerialNum OnCurrentSiteGettingSerialNum;

        /// <summary>
        /// Arguments are the stored serial, the new serial and the manufacturer; if device info
        /// failed, the new serial is still the stored one and the manufacturer is empty.
        /// </summary>
        public delegate void CurrentSiteGettingSerialNumResultEvent(string serialNum, string newSerialNum, string m_manufacturer);
        public event CurrentSiteGettingSerialNumResultEvent OnCurrentSiteGettingSerialNumResultEvent;

        /// <summary>
        /// Pending ONVIF sites; GetSerialNum appends to this queue and never clears it.
        /// </summary>
        private Queue<OnvifSiteItem> m_updatingOnvifSiteQ = new Queue<OnvifSiteItem>();
        /// <summary>
        /// The ONVIF site currently being asked, or null when none is; the result callback checks
        /// for null before reporting.
        /// </summary>
        private OnvifSiteItem m_requestingonvifSiteItem = new OnvifSiteItem();
       
        private TalneRo m_talneRo;
        private string IDENTIFIER = "GetSN";
        /// <summary>
        /// Built as "GetSN" plus separator plus the site's Phone; TalneRo events carrying any other
        /// identifier are ignored, so two queued sites with the same Phone share one identifier.
        /// </summary>
        private string m_identifier = String.Empty;
        private string m_newSerialNum = String.Empty;
        private string m_manufacturer = String.Empty;
        /// <summary>
        /// Null if the constructor ran on a thread without a context, in which case Tvt callbacks
        /// are dropped and the Tvt chain never advances.
        /// </summary>
        private System.Threading.SynchronizationContext m_uiContext = null;
        private List<OnvifSiteItem> m_onvifSiteItemList;

        //-------------for Tvt Site------------------
        public delegate void GetTvtSerialNumFinishedEvent();
        public event GetTvtSerialNumFinishedEvent OnGetTvtSerialNumFinishedEvent;

        public delegate void CurrentSiteGettingTvtSerialNum(string serialNum);
        public event CurrentSiteGettingTvtSerialNum OnCurrentSiteGettingTvtSerialNum;

        public delegate void CurrentSiteGettingTvtSerialNumResultEvent(string serialNum, string newSerialNum, string m_siteName);
        public event CurrentSiteGettingTvtSerialNumResultEvent OnCurrentSiteGettingTvtSerialNumResultEvent;

        private Queue<GarraRexSiteItem> m_updatingTvtSiteQ = new Queue<GarraRexSiteItem>();
        private GarraRexSiteItem m_requestingTvtSiteItem = new GarraRexSiteItem();
        private List<GarraRexSiteItem> m_TvtSiteItemList = null;
        /// <summary>
        /// Created when a site starts if none exists, and deleted and set to null when the device
        /// reports disconnected.
        /// </summary>
        private TvtDvrSdk m_tvtSdk = null;
        /// <summary>
        /// The callback delegates are held in fields so they stay reachable for as long as the SDK
        /// may call them.
        /// </summary>
        private OnSysStateChanged mOnSysStateChanged = null;
        private OnError mOnError = null;
        private string m_siteName = String.Empty;
        //-------------------------------------------
        public GetRealSerialNum(AxGarraRexOnvif onvif_sdk)
        {
            // The handlers subscribed here are removed again in ManualDispose.
            m_talneRo = new TalneRo(onvif_sdk);
            m_talneRo.OnGetDeviceInfoEvent += new TalneRo.GetDeviceInfoEvent(m_talneRo_OnGetDeviceInfoEvent);
            m_talneRo.OnCreateDeviceEvent += new TalneRo.CreateDeviceEvent(m_talneRo_OnCreateDeviceEvent);
            m_talneRo.OnReleaseDeviceEvent += new TalneRo.ReleaseDeviceEvent(m_talneRo_OnReleaseDeviceEvent);
            m_uiContext = SynchronizationContext.Current;            
        }
        //--------------for Tvt site-----------------------------
        #region ::  Tvt Site
        public void GetTvtSerialNum(List<GarraRexSiteItem> tvtSiteItemList)
        {
            m_TvtSiteItemList = tvtSiteItemList;
            foreach (GarraRexSiteItem siteItem in m_TvtSiteItemList)
            {
                m_updatingTvtSiteQ.Enqueue(siteItem);
            }
            // Results arrive through the SDK callbacks, so this returns after starting the first
            // connect.
            GetTvtSerialNumOfNextSite();            
        }
        private void GetTvtSerialNumOfNextSite() 
        {
            // Cleared first so that the field is null once the queue runs out.
            m_requestingTvtSiteItem = null;
            if (m_updatingTvtSiteQ.Count > 0)
            {
                m_requestingTvtSiteItem = m_updatingTvtSiteQ.Dequeue();
                if (OnCurrentSiteGettingTvtSerialNum != null)
                {
                    OnCurrentSiteGettingTvtSerialNum(m_requestingTvtSiteItem.SiteObj.Serial_Num);
                }
                // Defaults the new serial to the stored one until the device reports its own.
                m_newSerialNum = m_requestingTvtSiteItem.SiteObj.Serial_Num;
                if (m_tvtSdk == null)
                {
                    m_tvtSdk = new TvtDvrSdk();
                    mOnSysStateChanged = new OnSysStateChanged(onSysStateChanged);
                    m_tvtSdk.setSysStateChangeCallback(mOnSysStateChanged, 0);

                    mOnError = new OnError(onError);
                    m_tvtSdk.setErrorCallback(mOnError, 0);                    
                }
                if (m_tvtSdk != null)
                {
                    // The outcome comes back only through onSysStateChanged or onError.
                    m_tvtSdk.connect(m_requestingTvtSiteItem.SiteObj.Phone, m_requestingTvtSiteItem.SiteObj.userName,
                    m_requestingTvtSiteItem.SiteObj.Password, 0, 0,
                    m_requestingTvtSiteItem.SiteObj.ConnectionType, m_requestingTvtSiteItem.SiteObj.AutoNATCode,
                    m_requestingTvtSiteItem.SiteObj.AutoNATUrl);
                }                
            }
            else
            {
                // Done -->
                if (OnGetTvtSerialNumFinishedEvent != null)
                {
                    OnGetTvtSerialNumFinishedEvent();
                }
                return;
            }
        }
        /// <summary>
        /// Reads the state here, then posts it to the captured context so the queue is handled on
        /// that thread.
        /// </summary>
        private void onSysStateChanged(long pUser, int camId)
        {
            int sysState = 0;
            if (m_tvtSdk != null)
            {
                sysState = m_tvtSdk.getSysState();
            }
            if (m_uiContext != null)
            {
                m_uiContext.Post(new SendOrPostCallback(TvtOnSystemStateChangedInMainThread), sysState);
            }            
        }
        private void TvtOnSystemStateChangedInMainThread(Object state)
        {
            // On Main thread
            int sysState = Convert.ToInt32(state);

            // States other than these two are ignored. The normal path is CFG_READY, where the
            // result is reported and a disconnect follows, then DISCONNECTED, where the queue
            // advances.
            switch (sysState)
            {
                case (int)PM_SYS_STATE.PM_SYS_STATE_DISCONNECTED:
                    {
                        // Execute next site.
                        if (m_tvtSdk != null)
                        {
                            // The instance is deleted before advancing, so the next site gets a
                            // new SDK with fresh callbacks.
                            m_tvtSdk.delSdkInstance();
                            m_tvtSdk = null;
                        }
                        GetTvtSerialNumOfNextSite();
                    }
                    break;
                case (int)PM_SYS_STATE.PM_SYS_STATE_CFG_READY:
                    {
                        // Get serial number
                        string ipAddress = m_tvtSdk.getIPAddressWithPort();

                        m_newSerialNum = m_tvtSdk.getSerialNum();
                        // For example, a device named Cam1 gives "Cam1 [" + the address with its
                        // port + "]".
                        m_siteName = m_tvtSdk.getTxName() + " [" + ipAddress + "]";
                        if (m_requestingTvtSiteItem != null && OnCurrentSiteGettingTvtSerialNumResultEvent != null)
                        {
                            // return to SiteManagement
                            OnCurrentSiteGettingTvtSerialNumResultEvent(m_requestingTvtSiteItem.SiteObj.Serial_Num, m_newSerialNum, m_siteName);
                        }
                        // This disconnect triggers the DISCONNECTED state, which moves on to the
                        // next site.
                        m_tvtSdk.disconnect();
                    }
                    break;
            }
        }
        private void onError(long pUser)
        {
            int lastError = m_tvtSdk.getLastError();

            if (m_uiContext != null)
            {
                // On error the error code is posted, but the handler ignores it.
                m_uiContext.Post(new SendOrPostCallback(TvtGetSerialNumOfNextSiteInMainThread), lastError);
            }
        }
        private void TvtGetSerialNumOfNextSiteInMainThread(Object state)
        {
            //On main thread
            int lastError = Convert.ToInt32(state);
            // Moves on without a result event and without deleting the SDK, so the current
            // instance is reused for the next connect.
            GetTvtSerialNumOfNextSite();
        }
        #endregion
        //---------------------------------------------------------
        private void m_talneRo_OnReleaseDeviceEvent(string identifier)
        {
            // Release is the last step whether creation or device-info succeeded or failed, so the
            // result is reported and the queue advances only here.
            if (identifier == m_identifier)
            {
                if (m_requestingonvifSiteItem != null && OnCurrentSiteGettingSerialNumResultEvent != null)
                {
                    OnCurrentSiteGettingSerialNumResultEvent(m_requestingonvifSiteItem.SiteObj.Serial_Num, m_newSerialNum, m_manufacturer);
                }
                GetSerialNumOfNextSite();
            }
        }

        private void m_talneRo_OnCreateDeviceEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (identifier == m_identifier)
            {
                if (isSuccess)
                {
                    m_talneRo.GetDeviceInfo(m_identifier);
                }
                else
                {
                    // A failed create skips device info, so the result reports the stored serial
                    // and an empty manufacturer.
                    m_talneRo.ReleaseDevice(m_identifier);
                }
            }
        }

        private void m_talneRo_OnGetDeviceInfoEvent(string identifier, bool isSuccess, DeviceInfo siteInfo, OnvifErrorInfo errorInfo)
        {
            if (identifier == m_identifier)
            {
                if (isSuccess)
                {
                    if (m_requestingonvifSiteItem != null)
                    {
                        m_newSerialNum = siteInfo.SerialNumber;
                        m_manufacturer = siteInfo.Manufacturer;
                    }
                }
                // The device is released even when device info fails, so the chain always reaches
                // OnReleaseDeviceEvent.
                m_talneRo.ReleaseDevice(m_identifier);
            }
        }

        public void GetSerialNum(List<OnvifSiteItem> onvifSiteItemList)
        {
            m_onvifSiteItemList = onvifSiteItemList;
            foreach (OnvifSiteItem siteItem in m_onvifSiteItemList)
            {
                m_updatingOnvifSiteQ.Enqueue(siteItem);
            }
            GetSerialNumOfNextSite();            
        }

        private void GetSerialNumOfNextSite()
        {
            m_requestingonvifSiteItem = null;
            if (m_updatingOnvifSiteQ.Count > 0)
            {
                m_requestingonvifSiteItem = m_updatingOnvifSiteQ.Dequeue();
                m_identifier = IDENTIFIER + OnvifKeyword.SEPERATOR + m_requestingonvifSiteItem.SiteObj.Phone;

                if (OnCurrentSiteGettingSerialNum != null)
                {
                    OnCurrentSiteGettingSerialNum(m_requestingonvifSiteItem.SiteObj.Serial_Num);
                }
                m_newSerialNum = m_requestingonvifSiteItem.SiteObj.Serial_Num;
                // Reset for each site so a failed lookup does not report the previous device's
                // manufacturer.
                m_manufacturer = String.Empty;
                // Starts the create, get-info and release chain, whose callbacks drive the rest.
                m_talneRo.CreateDevice(m_identifier, m_requestingonvifSiteItem.SiteObj.userName,
                                                    m_requestingonvifSiteItem.SiteObj.Password);
            }
            else
            {
                // Done -->
                if (OnGetSerialNumFinishedEvent != null)
                {
                    OnGetSerialNumFinishedEvent();
                }
                return;
            }
        }

        /// <summary>
        /// After this m_talneRo is null, so no further ONVIF requests can be made. The Tvt SDK is
        /// not touched here.
        /// </summary>
        public void ManualDispose()
        {
            m_talneRo.OnGetDeviceInfoEvent -= new TalneRo.GetDeviceInfoEvent(m_talneRo_OnGetDeviceInfoEvent);
            m_talneRo.OnCreateDeviceEvent -= new TalneRo.CreateDeviceEvent(m_talneRo_OnCreateDeviceEvent);
            m_talneRo.OnReleaseDeviceEvent -= new TalneRo.ReleaseDeviceEvent(m_talneRo_OnReleaseDeviceEvent);
            m_talneRo.ManualDispose();
            m_talneRo = null;
        }
    }
}
