/*
 * Discovers sites on the network from three sources and reports each hit as a SimpleSiteObject
 * through OnSearchSiteReceivedEvent, or a departure through OnSearchSiteRemovedEvent. The UPnP SDK
 * pushes found and leave events; ONVIF discovery is polled by a timer every 5 seconds once
 * SearchOnvifSite starts it; the TVT SDK calls back per device, and its results are posted to the
 * SynchronizationContext captured at construction. Every source applies the same filter: with
 * SearchSiteInSameSubnet a site outside this PC's subnet is dropped, and with SearchNewSite a site
 * whose serial is already in the constructor's list is dropped. SearchSites picks the sources by
 * SiteType, and StopSearch halts the timer and UPnP.
 */
using System;
using MelveTix;
using TELREVEX;
using ProjectGlobal;
using System.Collections.Generic;
using CalroZa;
using System.Net.NetworkInformation;
using System.Threading;
using System.Timers;
using GarraRex.Objects;
using TalneRo;
using CommonClass.ONVIF;
using CommonClass;
namespace SiteManagementCtrl
{
    /// <summary>
    /// Dispose must be called so the UPnP SDK events stop referencing this instance and the ONVIF
    /// SDK is released.
    /// </summary>
    class SiteSearchManager : IDisposable
    {
        #region Public Event
        public delegate void SearchSiteReceivedEvent(object sender,SimpleSiteObject simpleSiteObject);
        public event SearchSiteReceivedEvent OnSearchSiteReceivedEvent;

        public delegate void SearchSiteRemovedEvent(object sender, string serialNo);
        public event SearchSiteRemovedEvent OnSearchSiteRemovedEvent;


        #endregion

        #region Private Member
        //===Constant===
        private const string ONVIF_MODULE_NAME = "SiteSearchManager";
        /// <summary>
        /// Poll period of the ONVIF discovery timer; the constructor multiplies it by 1000 to get a
        /// 5000 ms Interval.
        /// </summary>
        private const int DEFAULT_ONVIF_DEVICE_DISCOVERY_CHECK_TIME_IN_SECOND = 5;             //in second
        //==============
        private OnDeviceDiscoveryReady mOnDeviceDiscoveryReady;

        //===ONVIF Site===
        private OnvifInterface m_onvifInterface = new OnvifInterface();
        /// <summary>
        /// When true, sites outside this computer's subnet are filtered out of every source's
        /// results.
        /// </summary>
        private bool m_searchSiteInSameSubnet = true;
        /// <summary>
        /// When true, only sites whose serial is absent from m_currentSiteObjList are reported.
        /// </summary>
        private bool m_searchNewSite = true;
        /// <summary>
        /// Already registered sites; CheckIsNewSite matches their Serial_Num, and the MQ and
        /// generic ONVIF paths match their Phone field against a device address.
        /// </summary>
        private GarraRex.Objects.SiteObj[] m_currentSiteObjList;
        private OnvifDataParser m_onvifSearchDataParser = new OnvifDataParser();
        private Dictionary<String, SimpleSiteObject> m_onvifSearchedSiteList = new Dictionary<string, SimpleSiteObject>();
        private System.Timers.Timer m_onvifDeviceDiscoveryTimer;
        private ReaderWriterLock m_rwl = new ReaderWriterLock();
        /// <summary>
        /// Writer-lock timeout for m_rwl, in milliseconds.
        /// </summary>
        private int DEFAULT_LOCK_TIME_OUT_IN_MIN_SECOND = 5000;
        /// <summary>
        /// Tells SearchGarraRexSite whether to connect the UPnP SDK (first search) or only refresh
        /// it; StopSearch resets it after disconnecting.
        /// </summary>
        private bool m_isSearchStarted = false;
        /// <summary>
        /// Parallel with m_onvifSerialNoList: entry i there is the serial reported as removed when
        /// entry i here is missing from a discovery round. SearchSites and StopSearch clear both
        /// lists.
        /// </summary>
        private List<string> m_onvifUUIDList = new List<string>();
        private List<string> m_onvifSerialNoList = new List<string>();
        /// <summary>
        /// TVT results are posted through this context; if the constructing thread had none it is
        /// null and TVT results are dropped.
        /// </summary>
        private SynchronizationContext m_uiContext;
        //================

        //===TVT Site===
        private TvtDvrSdk m_tvtSdk;

        //==============
        private SiteType m_searchSiteType = SiteType.NotDefined;
        //==============
        //===GarraRexSite===//
        private AxLorreVex.AxGarraRex_UPnP_SDK m_garraRexSDK;

        //=================//
        #endregion
        public SiteSearchManager(AxLorreVex.AxGarraRex_UPnP_SDK axGarraRex_UPnP_SDK,AxLanveLix.AxGarraRexOnvif axGarraRex_Onvif_SDK, SiteObj[] currentSiteObjList)
        {
            this.m_garraRexSDK = axGarraRex_UPnP_SDK;
            //===register search site event for garrarexSDK===
            m_uiContext = SynchronizationContext.Current;

            // The timer is created stopped; SearchOnvifSite starts it, and each Elapsed run stops
            // it first and restarts it in its finally block, so the next round is timed from the
            // end of the previous one.
            m_onvifDeviceDiscoveryTimer = new System.Timers.Timer();
            m_onvifDeviceDiscoveryTimer.Elapsed += new ElapsedEventHandler(m_onvifDeviceDiscoveryTimer_Elapsed);
            m_onvifDeviceDiscoveryTimer.Interval = DEFAULT_ONVIF_DEVICE_DISCOVERY_CHECK_TIME_IN_SECOND * 1000;
            m_onvifDeviceDiscoveryTimer.Stop();
            
            m_currentSiteObjList = currentSiteObjList;
            // These handlers stay attached for the object's lifetime and are removed only in
            // Dispose.
            axGarraRex_UPnP_SDK.TEUPNP_on_device_found += new AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler(axGarraRex_UPnP_SDK_TEUPNP_on_device_found);
            axGarraRex_UPnP_SDK.TEUPNP_on_device_leave += new AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler(axGarraRex_UPnP_SDK_TEUPNP_on_device_leave);
        }

        private void m_tvt_onDeviceDiscoveryReady(string deviceIp, string deviceNetIp, long pUser)
        {
            // TVT results are ignored during an ONVIF-only search.
            if (m_searchSiteType == SiteType.Onvif)
                return;

            if (deviceIp.Equals("") && deviceNetIp.Equals(""))
            {
                // ===Discovery Finished===
                if (m_uiContext != null)
                    m_uiContext.Post(tvtReleaseSDK, null);
                return;
            }


            string[] temp = deviceIp.Split(':');
            string ip = "";
            string port = "";
            string simpleSiteObjectKey = "[JNKN]-" + deviceIp;
            if (temp.Length >= 2)
            {
                ip = temp[0];
                port = temp[1];
            }
            else if (!deviceIp.Equals(""))
            {
                ip = temp[0];
                port = "80";
            }
            bool isFound = false;

            bool isInSameSubnetOfThisPC = EnvironmentManager.CheckIsInSameSubnetOfThisComputer(ip);

            bool isNewSite = CheckIsNewSite(simpleSiteObjectKey);
            // isFound here means rejected: off-subnet sites are rejected first when that filter is
            // on; otherwise registered serials are rejected when SearchNewSite is on.
            if (this.SearchSiteInSameSubnet == true)
                isFound = !isInSameSubnetOfThisPC;
            if (isFound == false && this.SearchNewSite == true)
                isFound = !isNewSite;



            //=== Found the site ===//
            if (!isFound)
            {
                SimpleSiteObject simpleSiteObject;

                simpleSiteObject = new SimpleSiteObject();
                simpleSiteObject.IP = ip + ":" + port;
                simpleSiteObject.NetworkIP = deviceNetIp;
                simpleSiteObject.SerialNum = simpleSiteObjectKey;
                simpleSiteObject.SiteName = "JN/KN ";
                simpleSiteObject.IsInSameSubnetOfThisPC = isInSameSubnetOfThisPC;
                simpleSiteObject.isNewSite = isNewSite;
                simpleSiteObject.SiteType = SiteType.GarraRex;

                // The event is raised through Post on the captured context, not on the SDK's
                // calling thread; with no context the site is silently dropped.
                if (m_uiContext != null)
                    m_uiContext.Post(tvtOnDiscoveryInMainThread, simpleSiteObject);
            }
        }

        /// <summary>
        /// Runs on the captured context after the end-of-discovery callback; frees the TVT SDK and
        /// nulls the field so the next SearchTvtSite creates a fresh instance.
        /// </summary>
        private void tvtReleaseSDK(object state)
        {
            m_tvtSdk.delSdkInstance();
            m_tvtSdk = null;
        }
        private void tvtOnDiscoveryInMainThread(object state)
        {
            SimpleSiteObject simObj = (SimpleSiteObject)(state);
            if (OnSearchSiteReceivedEvent != null)
                OnSearchSiteReceivedEvent(this, simObj);
        }

        #region ONVIF Search Site
        /// <summary>
        /// One ONVIF poll round, run on a thread-pool thread because the timer has no
        /// SynchronizingObject. It reads every device discovered so far, reports vanished ones,
        /// classifies the rest by the first two characters of the hardware ID (MP, MQ or generic
        /// ONVIF), and raises OnSearchSiteReceivedEvent for each one that passes the subnet and
        /// new-site filter.
        /// </summary>
        void m_onvifDeviceDiscoveryTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            m_onvifDeviceDiscoveryTimer.Stop();
            try
            {
                    List<string> storedOnvifSeachedSiteKey = new List<string>();
                    if (this.m_onvifInterface != null)
                    {
                        int numOfDevices = m_onvifInterface.sdk_DiscoverGetNumOfDevices();
                        String[] ipList = new string[numOfDevices];
                        String[] uuidList = new string[numOfDevices];
                        String[] brandList = new string[numOfDevices];
                        String[] modelList = new string[numOfDevices];
                        String[] hwList = new string[numOfDevices];
                        for (int i = 0; i < numOfDevices; i++)
                        {
                            string address = "", deviceName = "", brand = "", model = "", hardwareID = "", serialNum = "";
                            m_onvifInterface.sdk_DiscoverGetDevices(i, ref address, ref deviceName, ref brand, ref model, ref hardwareID, ref serialNum);
                            ipList[i] = address;
                            // uuidList is filled with the device address, so the removal check
                            // below compares tracked entries against addresses.
                            uuidList[i] = address;
                            brandList[i] = brand;
                            modelList[i] = model;
                            hwList[i] = hardwareID;

                            // Devices reporting the old MQ6 hardware ID are relabelled with the MP
                            // manufacturer and the new MQ6 ID before classification.
                            if (!string.IsNullOrEmpty(hwList[i]) && hwList[i].Equals(ProjectGlobal.ProjectGlobal.MQ6_OLD_MODE))
                            {
                                brandList[i] = ProjectGlobal.ProjectGlobal.MP_MANUFACTURER;
                                hwList[i] = ProjectGlobal.ProjectGlobal.MQ6_NEW_MODE;
                            }
                        }
                        for (int i = 0; i < ipList.Length; i++)
                        {

                            // EnvironmentManager adds the ONVIF port to each address before it is
                            // used as a site IP.
                            ipList[i] = EnvironmentManager.AddingOnvifPortToIPAddress(ipList[i]);
                            MelveTix.AsyncLogWriter.logMessage(this, "ipList[" + i + "]=" + ipList[i] + ",uuidList=" + ",brandList=" + brandList[i] + ",modelList=" + modelList[i] + ",hwList=" + hwList[i]);
                        }
                        //===Checking remove site===
                        for (int i = 0; i < m_onvifUUIDList.Count; i++)
                        {
                            bool isFound = false;
                            for (int j = 0; j < uuidList.Length; j++)
                            {
                                if (uuidList[j] == m_onvifUUIDList[i])
                                {
                                    isFound = true;
                                    break;
                                }

                            }
                            if (!isFound)
                            {
                                if (this.OnSearchSiteRemovedEvent != null)
                                    this.OnSearchSiteRemovedEvent(this,  m_onvifSerialNoList[i]);
                                i = -1;
                            }
                        }
                        for (int i = 0; i < uuidList.Length; i++)
                        {
                            SimpleSiteObject simpleSiteInfo = new SimpleSiteObject();
                            simpleSiteInfo.IP = ipList[i];
                            if (!string.IsNullOrEmpty(hwList[i]) && hwList[i].Length >= 2 && hwList[i].Substring(0, 2) == "MP")
                            {
                                simpleSiteInfo.SiteType = SiteType.GarraRexMPOnvif;
                                try
                                {
                                    if (EnvironmentManager.IsSureLinkAddr(simpleSiteInfo.IP) == false)
                                    {
                                        string mpIP = "";
                                        // This default is passed by ref, but the parsed port is
                                        // not used afterwards; the MP fields always use
                                        // MP_DATA_PORT.
                                        int mpPort = ProjectGlobal.ProjectGlobal.MP_DATA_PORT;
                                        // If conversion fails the site keeps the ONVIF address and
                                        // gets no serial or name before filtering.
                                        if (EnvironmentManager.ConvertOnvifIpOrDdnsStringToIPAndPort(simpleSiteInfo.IP, ref mpIP, ref mpPort))
                                        {
                                            simpleSiteInfo.SiteName = hwList[i] + " [" + mpIP + ":" + ProjectGlobal.ProjectGlobal.MP_DATA_PORT + "]";
                                            simpleSiteInfo.SerialNum = "[MP]-" + mpIP + ":" + ProjectGlobal.ProjectGlobal.MP_DATA_PORT;
                                            simpleSiteInfo.NetworkIP = mpIP + ":" + ProjectGlobal.ProjectGlobal.MP_DATA_PORT;
                                            simpleSiteInfo.IP = mpIP + ":" + ProjectGlobal.ProjectGlobal.MP_DATA_PORT;
                                        }
                                    }
                                }
                                catch (Exception err)
                                {
                                    // An exception here is only logged; the partly filled site
                                    // still goes through the filter below and may be reported.
                                    MelveTix.AsyncLogWriter.logCatch(this, err);
                                }

                            }
                            else if (!string.IsNullOrEmpty(hwList[i]) && hwList[i].Length >= 2 && hwList[i].Substring(0, 2) == "MQ")
                            {

                                // MQ units keep the port parsed from the address, falling back to
                                // MQ_DATA_PORT when it is zero or negative.
                                simpleSiteInfo.SiteType = SiteType.GarraRexMQOnvif;

                                try
                                {
                                    if (EnvironmentManager.IsSureLinkAddr(simpleSiteInfo.IP) == false)
                                    {
                                        string ipAddr = "";
                                        int port = ProjectGlobal.ProjectGlobal.MQ_DATA_PORT;
                                        if (EnvironmentManager.ConvertOnvifIpOrDdnsStringToIPAndPort(simpleSiteInfo.IP, ref ipAddr, ref port))
                                        {
                                            if (port <= 0)
                                                port = ProjectGlobal.ProjectGlobal.MQ_DATA_PORT;
                                            simpleSiteInfo.SiteName = hwList[i] + " [" + ipAddr + ":" + port + "]";
                                            List<String> serialMaster = new List<String>();
                                            for (int j = 0; j < this.m_currentSiteObjList.Length; j++)
                                                serialMaster.Add(m_currentSiteObjList[j].Serial_Num);
                                            // MQ and generic ONVIF serials are not read from the
                                            // device: a unit registered at this address keeps its
                                            // stored serial, any other gets one generated from a
                                            // prefix plus the registered serials.
                                            SiteObj registered = Array.Find(m_currentSiteObjList, s => s.Phone == ipAddr + ":" + port);
                                            // Phone must equal "host:port" exactly, so a
                                            // registered entry stored with another port or as a
                                            // bare host does not match and a generated serial is
                                            // used.
                                            simpleSiteInfo.SerialNum = registered != null ? registered.Serial_Num : EnvironmentManager.GetUnitSerialNum(ProjectGlobal.ProjectGlobal.MQ_SERIAL_NUM_PREFIX, serialMaster);
                                            simpleSiteInfo.NetworkIP = ipAddr + ":" + port;
                                            simpleSiteInfo.IP = ipAddr + ":" + port;
                                        }
                                    }
                                }
                                catch (Exception err)
                                {
                                    MelveTix.AsyncLogWriter.logCatch(this, err);
                                }
                            }
                            else
                            {
                                // Any other hardware ID, including an empty one, is a generic
                                // ONVIF device: the full address with the added ONVIF port serves
                                // as IP, match key and part of the name, and no host/port parsing
                                // is done.
                                List<string> serials = new List<string>();
                                for (int j = 0; j < this.m_currentSiteObjList.Length; j++)
                                {
                                    serials.Add(m_currentSiteObjList[j].Serial_Num);
                                }
                                SiteObj registered = Array.Find(m_currentSiteObjList, s => s.Phone == simpleSiteInfo.IP);
                                simpleSiteInfo.SerialNum = registered != null ? registered.Serial_Num : EnvironmentManager.GetUnitSerialNum(ProjectGlobal.ProjectGlobal.ONVIF_SERIAL_NUM_PREFIX, serials);
                                simpleSiteInfo.SiteName = hwList[i] + " [" + simpleSiteInfo.IP + "]";
                                simpleSiteInfo.SiteType = SiteType.Onvif;
                            }

                            // Same filter as the UPnP and TVT paths; SerialNum is checked only
                            // after the branches above have set it.
                            bool isFound = false;

                            bool isInSameSubnetOfThisPC = EnvironmentManager.CheckIsInSameSubnetOfThisComputer(simpleSiteInfo.IP);
                            simpleSiteInfo.IsInSameSubnetOfThisPC = isInSameSubnetOfThisPC;
                            simpleSiteInfo.IsAdvMode = true;
                            if (this.SearchSiteInSameSubnet == true)
                                isFound = !isInSameSubnetOfThisPC;

                            bool isNewSite = CheckIsNewSite(simpleSiteInfo.SerialNum);
                            if (isFound == false && this.SearchNewSite == true)
                                isFound = !isNewSite;
                            simpleSiteInfo.isNewSite = isNewSite;
                            //=== Found the site ===//
                            if ((isFound == false) && (OnSearchSiteReceivedEvent != null))
                            {
                                // Raised directly on the timer thread, not posted to m_uiContext,
                                // so UI handlers must marshal for themselves.
                                OnSearchSiteReceivedEvent(this, simpleSiteInfo);
                            }

                        }
                    }
                
            }
            catch (Exception except)
            {
                // Any other failure in the round is logged and swallowed.
                MelveTix.AsyncLogWriter.logCatch(this, except);
            }
            finally
            {
                // Restarting here keeps the 5-second polling alive after errors until the timer is
                // stopped elsewhere.
                m_onvifDeviceDiscoveryTimer.Start();
            }
        }
        #endregion

        //===GarraRex Site Search===//
        private void axGarraRex_UPnP_SDK_TEUPNP_on_device_leave(object sender, AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEvent e)
        {
            // UPnP departures are forwarded by serial with no filtering, even during an ONVIF-only
            // search.
            if (OnSearchSiteRemovedEvent != null)
                OnSearchSiteRemovedEvent(this, e.serial_num);
        }
        /// <summary>
        /// Handles a UPnP discovery; it is ignored during an ONVIF-only search or when the serial
        /// is null or empty.
        /// </summary>
        private void axGarraRex_UPnP_SDK_TEUPNP_on_device_found(object sender, AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEvent e)
        {
            MelveTix.AsyncLogWriter.logMessage(this, "axGarraRex_UPnP_SDK_TEUPNP_on_device_found:" + e.serial_num);
            if (m_searchSiteType == SiteType.Onvif || string.IsNullOrEmpty(e.serial_num))
                return;

            bool isFound = false;
            bool isInSameSubnetOfThisPC = EnvironmentManager.CheckIsInSameSubnetOfThisComputer(e.ip);
            bool isNewSite = CheckIsNewSite(e.serial_num);


            try
            {
                // Serials starting with "RAS" are skipped; a serial shorter than three characters
                // makes Substring throw, and the empty catch lets that device be processed
                // normally.
                if (e.serial_num.Substring(0, 3) == "RAS")
                {
                    return;
                }
            }
            catch
            {
            }

            if (this.SearchSiteInSameSubnet == true)
                isFound = !isInSameSubnetOfThisPC;
            if (isFound == false && this.SearchNewSite == true)
                isFound = !isNewSite;


            //=== Found the site ===//
            if (isFound == false)
            {
                SimpleSiteObject simpleSiteObject;

                simpleSiteObject = new SimpleSiteObject();

                if (e.surelink_enable == 1 && e.surelink_addr != "." && e.surelink_addr !="")
                    simpleSiteObject.IP = "www." + e.surelink_addr + ".dyndns.example";
                else if (e.port > 0)
                    simpleSiteObject.IP = e.ip + ":" + e.port;
                else
                    simpleSiteObject.IP = e.ip;
                // SiteType and NetworkIP are not set on this path and keep whatever
                // SimpleSiteObject initialises them to.
                simpleSiteObject.SerialNum = e.serial_num;
                simpleSiteObject.SiteName = e.site_name;
                simpleSiteObject.IsInSameSubnetOfThisPC = isInSameSubnetOfThisPC;
                simpleSiteObject.isNewSite = isNewSite;
                simpleSiteObject.IsAdvMode = true;

                MelveTix.AsyncLogWriter.logMessage(this, "axGarraRex_UPnP_SDK_TEUPNP_on_device_found:(O)" + e.serial_num);
                if (OnSearchSiteReceivedEvent != null)
                {
                    OnSearchSiteReceivedEvent(this, simpleSiteObject);
                }
            }
            else
            {
                MelveTix.AsyncLogWriter.logMessage(this, "axGarraRex_UPnP_SDK_TEUPNP_on_device_found:(X)" + e.serial_num);
            }

        }
        //=========================//
        #region Public Member
        public enum SiteSearchError
        {
            None,
        }
        public bool SearchSiteInSameSubnet
        {
            get { return m_searchSiteInSameSubnet; }
            set { m_searchSiteInSameSubnet = value; }
        }
        public bool SearchNewSite
        {
            get { return m_searchNewSite; }
            set { m_searchNewSite = value; }
        }



        #endregion
        /// <summary>
        /// Returns false when serialNo equals any registered Serial_Num (ordinal, case-sensitive
        /// string equality) and true otherwise, including when no list was supplied.
        /// </summary>
        private bool CheckIsNewSite(string serialNo)
        {
            if (m_currentSiteObjList != null)
            {
                for (int i = 0; i < m_currentSiteObjList.Length; i++)
                {
                    if (m_currentSiteObjList[i].Serial_Num == serialNo)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// The first call connects the UPnP SDK, and later calls only refresh it until StopSearch
        /// disconnects. It also stops the ONVIF poll timer.
        /// </summary>
        private void SearchGarraRexSite()
        {
            if (!this.m_isSearchStarted)
            {
                m_garraRexSDK.TEUPNP_connect();
            }
            else
            {
                m_garraRexSDK.TEUPNP_refresh();
            }
            this.m_onvifDeviceDiscoveryTimer.Stop();
            m_isSearchStarted = true;
        }
        /// <summary>
        /// Clears the searched-site list under the writer lock, then starts SDK discovery and the
        /// poll timer; if the SDK start throws, the exception is swallowed and the timer is never
        /// started.
        /// </summary>
        private void SearchOnvifSite()
        {
            m_rwl.AcquireWriterLock(DEFAULT_LOCK_TIME_OUT_IN_MIN_SECOND);
            try
            {
                m_onvifSearchedSiteList.Clear();
            }
            finally
            {
                m_rwl.ReleaseWriterLock();
            }

            try
            {
                m_onvifInterface.sdk_DiscoverDeviceStart();
                m_onvifDeviceDiscoveryTimer.Start();
            }
            catch
            {

            }
        }
        /// <summary>
        /// The callback delegate is created once and kept in a field, so one instance serves every
        /// TVT search; the SDK is recreated only after tvtReleaseSDK has nulled it.
        /// </summary>
        private void SearchTvtSite()
        {
            if (this.mOnDeviceDiscoveryReady == null)
                this.mOnDeviceDiscoveryReady = new OnDeviceDiscoveryReady(m_tvt_onDeviceDiscoveryReady);
            if (this.m_tvtSdk == null)
                this.m_tvtSdk = new TvtDvrSdk();
            m_tvtSdk.sdk_DiscoverDeviceStart(10, this.mOnDeviceDiscoveryReady, 0);
        }
        /// <summary>
        /// Resets the ONVIF tracking lists, records the site type and starts its sources: GarraRex
        /// runs UPnP, TVT and ONVIF; Onvif runs ONVIF only; any other type runs UPnP, ONVIF and
        /// TVT. In debug builds an Onvif search starts nothing. The method always returns true.
        /// </summary>
        public bool SearchSites(SiteType siteType)
        {
            MelveTix.AsyncLogWriter.logMessage(this, "SearchSites,siteType=" + siteType, AsyncLogWriter.DebugFilterTypes.SiteManagement, AsyncLogWriter.DebugFilterLevels.Level3_Informational);

            m_onvifUUIDList.Clear();
            m_onvifSerialNoList.Clear();
            this.m_searchSiteType = siteType;
            // For GARRAREX, UPnP search runs first because it stops the ONVIF timer, and
            // SearchOnvifSite restarts it. In debug builds only UPnP runs.
            if (siteType == SiteType.GarraRex)
            {
                SearchGarraRexSite();
                if (!ProjectGlobal.ProjectGlobal.DEBUG_VERSION)
                {
                    SearchTvtSite();
                    SearchOnvifSite();
                }
            }
            else if (siteType == SiteType.Onvif)
            {
                MelveTix.AsyncLogWriter.logMessage(this,"Start Search GarraRex Site", AsyncLogWriter.DebugFilterTypes.SiteManagement, AsyncLogWriter.DebugFilterLevels.Level3_Informational);
                if (!ProjectGlobal.ProjectGlobal.DEBUG_VERSION)
                {
                    SearchOnvifSite();
                }
            }
            else
            {
				MelveTix.AsyncLogWriter.logMessage(this,"Start Search GarraRex and Onvif Site", AsyncLogWriter.DebugFilterTypes.SiteManagement, AsyncLogWriter.DebugFilterLevels.Level3_Informational);
                SearchGarraRexSite();
                if (!ProjectGlobal.ProjectGlobal.DEBUG_VERSION)
                {
                    SearchOnvifSite();
                    SearchTvtSite();
                }
            }
            return true;
        }

        /// <summary>
        /// Clears ONVIF state, stops polling and disconnects UPnP; resetting m_isSearchStarted
        /// makes the next search connect again rather than refresh.
        /// </summary>
        public void StopSearch()
        {
            MelveTix.AsyncLogWriter.logMessage(this, "StopSearch", AsyncLogWriter.DebugFilterTypes.SiteManagement, AsyncLogWriter.DebugFilterLevels.Level3_Informational);

            m_onvifUUIDList.Clear();
            m_onvifSerialNoList.Clear();
            m_onvifSearchedSiteList.Clear();
            m_onvifDeviceDiscoveryTimer.Stop();
            m_garraRexSDK.TEUPNP_disconnect();
            m_isSearchStarted = false;
        }

		/// <summary>
		/// The handlers are removed with new delegates, which works because delegate equality
		/// compares target and method. m_garraRexSDK is null afterwards, so SearchSites and
		/// StopSearch must not be called after Dispose.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
			m_garraRexSDK.TEUPNP_on_device_found -= new AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler(axGarraRex_UPnP_SDK_TEUPNP_on_device_found);
			m_garraRexSDK.TEUPNP_on_device_leave -= new AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler(axGarraRex_UPnP_SDK_TEUPNP_on_device_leave);
			m_garraRexSDK = null;
            if (this.m_onvifInterface != null)
            {
                this.m_onvifInterface.sdk_disconnect();
                this.m_onvifInterface.delSdkInstance();
                this.m_onvifInterface = null;
            }
		}

	}
}
