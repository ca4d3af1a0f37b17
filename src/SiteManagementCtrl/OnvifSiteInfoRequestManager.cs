/*
 * Fetches site information from an ONVIF device in two stages. RequestOnvifSiteInfo stores the
 * request and queues OnvifInterfaceThread on the thread pool. That thread connects through
 * OnvifInterface, reads the device info, fills mSiteInfo with one camera and a serial number,
 * closes the interface, and then hands the resolved IP and credentials to an OnvifProfileSelector.
 * The selector's config event completes mSiteInfo and raises OnRequestOnvifSiteInfoReceivedEvent.
 * Errors from the worker thread and from the selector are posted through the
 * SynchronizationContext and raised as OnRequestOnvifSiteInfoErrorReceivedEvent. The fields hold
 * the state of a single request, so starting a second request before the first finishes overwrites
 * them.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading;
using GarraRex.Objects;
using IC;
using GarraRex;
using CommonClass.ONVIF;
using ProjectGlobal;

namespace SiteManagementCtrl
{    
    public class OnvifSiteInfoRequestManager:IDisposable
    {
        /// <summary>
        /// Created by the worker thread when it is null. Every result and error path detaches it
        /// and sets it back to null, so each request normally gets a fresh selector.
        /// </summary>
        private OnvifProfileSelector m_onvifProfileSelector;        
        /// <summary>
        /// InitParameters sets its members without creating an instance, which works only for a
        /// value type, so the assignment in RequestOnvifSiteInfo copies the caller's values.
        /// </summary>
        private SiteInfoRequestManager.RequestGarraRexSiteInfoParameter m_requestSiteInfoParameter;
        private OnvifInterface m_onvifInterface;
        /// <summary>
        /// Filled in two stages: the worker thread sets the names, cameras and serial number, and
        /// the selector's config event adds OnvifConfig and Model just before reporting.
        /// </summary>
        private SiteInfoRequestManager.RequestedGarraRexSiteInfo mSiteInfo;
        SynchronizationContext m_sContext;
        /// <summary>
        /// The caller's existing sites; a generated serial number is drawn again until it matches
        /// none of their Serial_Num values.
        /// </summary>
        List<GarraRex.Objects.SiteObj> m_siteObjList;

        #region < Event Definition >
        public event RequestOnvifSiteInfoReceivedEvent OnRequestOnvifSiteInfoReceivedEvent;
        public event RequestOnvifSiteInfoErrorReceivedEvent OnRequestOnvifSiteInfoErrorReceivedEvent;
        /// <summary>
        /// Report phone and the requested site information
        /// </summary>
        /// <param name="phone">phone number or IP</param>
        /// <param name="siteInfo"></param>
        public delegate void RequestOnvifSiteInfoReceivedEvent(string phone, SiteInfoRequestManager.RequestedGarraRexSiteInfo siteInfo);
        /// <summary>
        /// Report phone, serial number, request site error
        /// </summary>
        /// <param name="phone">phone number or IP</param>
        /// <param name="serialNo">serial number of site</param>
        /// <param name="siteInfoError">request site info error</param>
        /// <param name="errorCode">error code</param>
        public delegate void RequestOnvifSiteInfoErrorReceivedEvent(string phone, string serialNo, SiteInfoRequestManager.SiteInfoError siteInfoError, short errorCode);                
        #endregion

        /// <summary>
        /// Host, port and credentials for the first stage only; its host is the caller's Phone, not
        /// the resolved IP.
        /// </summary>
        private DeviceInfo m_deviceInfo = new DeviceInfo();
        /// <summary>
        /// Address for the profile selection stage.
        /// </summary>
        private string m_resolvedIP = "";
        /// <summary>
        /// sContext must not be null, because every error report is posted through it.
        /// </summary>
        public OnvifSiteInfoRequestManager(SynchronizationContext sContext)
        {
            m_sContext = sContext;
            InitParameters();
        }
        /// <summary>
        /// Gives each string an empty value, so reads of Phone or SerialNo before the first request
        /// yield "" instead of null.
        /// </summary>
        private void InitParameters()
        {
            m_requestSiteInfoParameter.Password = "";
            m_requestSiteInfoParameter.Phone = "";
            m_requestSiteInfoParameter.Phone2 = "";
            m_requestSiteInfoParameter.SerialNo = "";
            m_requestSiteInfoParameter.Username = "";
        }

        #region < OnvifProfileSelector Event >
        void m_onvifProfileSelector_OnOnvifConfigReceivedEvent(object sender, SiteObj siteObj)
        {
            ReportOnRequestOnvifSiteInfoReceivedEvent(siteObj);            
        }

        /// <summary>
        /// Reports ProfileError with the caller's original SerialNo, not any serial number
        /// generated on the worker thread.
        /// </summary>
        void m_onvifProfileSelector_OnErrorEvent(object sender)
        {
            ReportOnvifSiteInfoError(m_requestSiteInfoParameter.Phone, m_requestSiteInfoParameter.SerialNo, SiteInfoRequestManager.SiteInfoError.ProfileError);
        }

        /// <summary>
        /// The selector is detached and reset before reporting, so it cannot raise further events
        /// for this request; if it is already null, only the post happens. Post takes one state
        /// object, so the three values travel in an array in the order ip, serial, error.
        /// </summary>
        private void ReportOnvifSiteInfoError(string ip, string serialNum, SiteInfoRequestManager.SiteInfoError error)
        {
            if (m_onvifProfileSelector != null)
            {
                m_onvifProfileSelector.OnErrorEvent -= m_onvifProfileSelector_OnErrorEvent;
                m_onvifProfileSelector.OnOnvifConfigReceivedEvent -= m_onvifProfileSelector_OnOnvifConfigReceivedEvent;
                m_onvifProfileSelector.Reset();
                m_onvifProfileSelector = null;
            }
            m_sContext.Post(ReportInMainThread, new object[] { ip, serialNum, error });
        }

        /// <summary>
        /// Runs on the context's thread. It unpacks the array in the order it was built and always
        /// reports an error code of 0.
        /// </summary>
        void ReportInMainThread(object sender)
        {
            object[] parms = (object[])sender;
            string ip = (string)parms[0];
            string serialNum = (string)parms[1];
            SiteInfoRequestManager.SiteInfoError error = (SiteInfoRequestManager.SiteInfoError)parms[2];
            if (OnRequestOnvifSiteInfoErrorReceivedEvent != null) OnRequestOnvifSiteInfoErrorReceivedEvent(ip, serialNum, error, 0);
        }

        /// <summary>
        /// Detaches the selector the same way as the error path. It then overwrites OnvifConfig and
        /// Model with the selector's values, replacing those the worker thread set, including any
        /// remapped model, and reports under the stored Phone.
        /// </summary>
        private void ReportOnRequestOnvifSiteInfoReceivedEvent(GarraRex.Objects.SiteObj siteObj)
        {
            if (m_onvifProfileSelector != null)
            {
                m_onvifProfileSelector.OnErrorEvent -= m_onvifProfileSelector_OnErrorEvent;
                m_onvifProfileSelector.OnOnvifConfigReceivedEvent -= m_onvifProfileSelector_OnOnvifConfigReceivedEvent;
                m_onvifProfileSelector.Reset();
                m_onvifProfileSelector = null;
            }
            mSiteInfo.OnvifConfig = siteObj.OnvifConfig;
            mSiteInfo.Model = siteObj.Model;
            if (OnRequestOnvifSiteInfoReceivedEvent != null) OnRequestOnvifSiteInfoReceivedEvent(m_requestSiteInfoParameter.Phone, mSiteInfo);
        }
        #endregion

        /// <summary>
        /// Unlike ReportOnvifSiteInfoError, this raises the error event on the calling thread and
        /// leaves the selector attached.
        /// </summary>
        private void ReportTvtSiteInfoError(string ip, string serialNum, SiteInfoRequestManager.SiteInfoError error
            )
        {
            if (OnRequestOnvifSiteInfoErrorReceivedEvent != null) OnRequestOnvifSiteInfoErrorReceivedEvent(ip, serialNum, error, 0);
        }

        /// <summary>
        /// Returns false only when the password is empty. Otherwise it returns true, even when an
        /// exception was caught, because the real outcome arrives later through the events.
        /// siteObjList is stored before the password check.
        /// </summary>
        public bool RequestOnvifSiteInfo(
            SiteInfoRequestManager.RequestGarraRexSiteInfoParameter siteInfoParameter,            
            string resolvedIP, List<GarraRex.Objects.SiteObj> siteObjList
            )
        {
            try
            {
                MelveTix.AsyncLogWriter.logMessage(this, "OnvifSiteInfoRequestManager-RequestOnvifSiteInfo");
                m_siteObjList = siteObjList;
                if (string.IsNullOrEmpty(siteInfoParameter.Password))
                {
                    MelveTix.AsyncLogWriter.logMessage(this, "RequestTvtSiteInfo-return");
                    return false;
                }
                m_requestSiteInfoParameter = siteInfoParameter;
                // Phone serves as the device host, on the fixed ONVIF HTTP port.
                m_deviceInfo.setIPPort(siteInfoParameter.Phone, ProjectGlobal.ProjectGlobal.ONVIF_HTTP_PORT);
                m_deviceInfo.mUserName = siteInfoParameter.Username;
                m_deviceInfo.mPassword = siteInfoParameter.Password;
                // The caller's serial number is kept if it passes the format check on the worker
                // thread; otherwise it is replaced.
                mSiteInfo.SerialNo = siteInfoParameter.SerialNo;
                m_resolvedIP = resolvedIP;
                MelveTix.AsyncLogWriter.logMessage(this, "Create thread for processing");
                // The work runs on a pool thread, so this method returns before any connection is
                // attempted.
                ThreadPool.QueueUserWorkItem(OnvifInterfaceThread);            
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
            return true;
        }

        private void OnvifInterfaceThread(object state)
        {
            MelveTix.AsyncLogWriter.logMessage(this, "Begin OnvifInterfaceThread");
            try
            {
                m_onvifInterface = new OnvifInterface();
                MelveTix.AsyncLogWriter.logMessage(this, "ONVIF connect=" + m_deviceInfo.mIp + ":" + m_deviceInfo.mPort);
                if (!m_onvifInterface.connect(m_deviceInfo.mIp, m_deviceInfo.mPort, m_deviceInfo.mUserName, m_deviceInfo.mPassword, 0))
                {
                    MelveTix.AsyncLogWriter.logMessage(this, "ONVIF connect failed");
                    CloseOnvifInterface();
                    ReportOnvifSiteInfoError(m_requestSiteInfoParameter.Phone, m_requestSiteInfoParameter.SerialNo, SiteInfoRequestManager.SiteInfoError.CannotConnect);
                    return;
                }
                {
                    string manufacturer = "";
                    string model = "";
                    string firmwareVersion = "";
                    string serialNumber = "";
                    // A return of 0 is treated as success below; any other value is reported as
                    // CannotConnect.
                    int ret = m_onvifInterface.sdk_GetDevicesInfo(ref manufacturer, ref model, ref firmwareVersion, ref serialNumber);
                    // The remap runs before ret is checked, but its values are only used on the
                    // success path.
                    if (!string.IsNullOrEmpty(model) && model.Equals(ProjectGlobal.ProjectGlobal.MQ6_OLD_MODE))
                    {
                        manufacturer = ProjectGlobal.ProjectGlobal.MP_MANUFACTURER;
                        model = ProjectGlobal.ProjectGlobal.MQ6_NEW_MODE;
                    }
                    if (ret == 0)
                    {
                        mSiteInfo.NumOfCam = 1;
                        mSiteInfo.SiteName = manufacturer + "_" + m_requestSiteInfoParameter.Phone;
                        mSiteInfo.CamNameList = new string[mSiteInfo.NumOfCam];
                        mSiteInfo.InstalledCam = new bool[mSiteInfo.NumOfCam];
                        for (int i = 0; i < mSiteInfo.NumOfCam; i++)
                        {
                            mSiteInfo.CamNameList[i] = "CAM " + (i + 1);
                            mSiteInfo.InstalledCam[i] = true;
                        }
                        mSiteInfo.OnvifConfig = new GarraRex.Objects.OnvifConfiguration();
                        mSiteInfo.Model = model;
                        mSiteInfo.OnvifConfig.Manufacturer = manufacturer;
                        bool isConvertSucceed = false;
                        // Keeps the caller's serial number only if it is exactly 8 characters
                        // long, its first three characters equal either prefix, and its last five
                        // parse as an Int32. The parse also accepts a leading sign or surrounding
                        // spaces, so "-0042" passes as well as "00042".
                        if (!string.IsNullOrEmpty(mSiteInfo.SerialNo) && mSiteInfo.SerialNo.Length == 8
                        && (mSiteInfo.SerialNo.Substring(0,3) == ProjectGlobal.ProjectGlobal.MQ_SERIAL_NUM_PREFIX || mSiteInfo.SerialNo.Substring(0,3) == ProjectGlobal.ProjectGlobal.ONVIF_SERIAL_NUM_PREFIX))
                        {
                            string number = mSiteInfo.SerialNo.Substring(3, 5);
                            int result = 0;
                            if (Int32.TryParse(number,out result)) isConvertSucceed = true;                                
                        }
                        // The prefix depends on the manufacturer and the model; five random digits
                        // are then appended and retried until the result is unused.
                        if (!isConvertSucceed)//auto gen sn
                        {
                            // A model shorter than two characters simply does not match the
                            // "MQ" prefix and falls through to the ONVIF prefix.
                            if (manufacturer == ProjectGlobal.ProjectGlobal.MQ_MANUFACTURER && model.StartsWith("MQ", StringComparison.Ordinal))
                            {
                                mSiteInfo.SerialNo = ProjectGlobal.ProjectGlobal.MQ_SERIAL_NUM_PREFIX;
                            }
                            else
                            {
                                mSiteInfo.SerialNo = ProjectGlobal.ProjectGlobal.ONVIF_SERIAL_NUM_PREFIX;
                            }
                            // The seed is the current millisecond, 0 to 999. Next(0, 99999)
                            // excludes 99999, so the suffix ranges from 0 to 99998; for example,
                            // 42 is padded to "00042" and appended to the prefix.
                            Random r = new Random(System.DateTime.Now.Millisecond);
                            bool isSNRepeat = true;
                            // Loops until a candidate matches no site in m_siteObjList, which must
                            // be non-null. Ending the loop depends on at least one suffix for the
                            // prefix being free.
                            while (isSNRepeat)
                            {
                                string str = mSiteInfo.SerialNo + r.Next(0, 99999).ToString().PadLeft(5, '0');
                                bool isSame = false;
                                for (int index = 0; index < m_siteObjList.Count; index++)
                                {
                                    if (m_siteObjList[index].Serial_Num == str)
                                    {
                                        isSame = true;
                                        break;
                                    }
                                }
                                if (!isSame)
                                {
                                    mSiteInfo.SerialNo = str;
                                    isSNRepeat = false;//no same
                                }                               
                            }
                        }
                        // The device connection is closed before the selector opens its own.
                        CloseOnvifInterface();
                        if (m_onvifProfileSelector == null)
                        {
                            m_onvifProfileSelector = new OnvifProfileSelector(0, m_sContext);
                            m_onvifProfileSelector.OnErrorEvent += new OnvifProfileSelector.ErrorEvent(m_onvifProfileSelector_OnErrorEvent);
                            m_onvifProfileSelector.OnOnvifConfigReceivedEvent += new OnvifProfileSelector.OnvifConfigReceivedEvent(m_onvifProfileSelector_OnOnvifConfigReceivedEvent);
                        }
                        // Uses m_resolvedIP rather than Phone. The result arrives later through
                        // the two handlers attached above.
                        m_onvifProfileSelector.Connect(m_resolvedIP, m_requestSiteInfoParameter.Username, m_requestSiteInfoParameter.Password, GarraRex.Objects.SiteType.Onvif);
                    }
                    else
                    {
                        CloseOnvifInterface();
                        ReportOnvifSiteInfoError(m_requestSiteInfoParameter.Phone, m_requestSiteInfoParameter.SerialNo, SiteInfoRequestManager.SiteInfoError.CannotConnect);
                        return;
                    }
                    MelveTix.AsyncLogWriter.logMessage(this, "End OnvifInterfaceThread");
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported as CannotConnect, the same as a failed connect.
                MelveTix.AsyncLogWriter.logCatch(this, ex);
                CloseOnvifInterface();
                ReportOnvifSiteInfoError(m_requestSiteInfoParameter.Phone, m_requestSiteInfoParameter.SerialNo, SiteInfoRequestManager.SiteInfoError.CannotConnect);
            }
            finally
            {
                // Runs after every path, including ones that already closed the interface; the
                // null field makes that later call do nothing.
                CloseOnvifInterface();
            }
        }

        /// <summary>
        /// Disconnects, deletes the SDK instance and clears the field. Exceptions from this
        /// teardown are swallowed, so they never stop the error report that follows.
        /// </summary>
        private void CloseOnvifInterface()
        {
            try
            {
                if (m_onvifInterface != null)
                {
                    m_onvifInterface.sdk_disconnect();
                    m_onvifInterface.delSdkInstance();
                    m_onvifInterface = null;
                }
            }
            catch
            { 

            }
        }

        /// <summary>
        /// Stops any profile selection in progress by detaching and resetting the selector. A
        /// worker thread that is already queued keeps running and can still raise events.
        /// </summary>
        public void Dispose()
        {
            if (m_onvifProfileSelector != null)
            {
                m_onvifProfileSelector.OnErrorEvent -= m_onvifProfileSelector_OnErrorEvent;
                m_onvifProfileSelector.OnOnvifConfigReceivedEvent -= m_onvifProfileSelector_OnOnvifConfigReceivedEvent;
                m_onvifProfileSelector.Reset();
            }
            m_onvifProfileSelector = null;
        }
    }
}
