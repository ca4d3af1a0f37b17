/*
 * Wraps a CAnalyticMod video analytics module for a Windows Forms host, keeping a table of
 * registered camera engines and re-raising the module's callbacks as .NET events. Init attaches
 * the module callbacks to private handlers and starts the module. When the module reports kReady,
 * the manager reads the engine count, registers per-engine minute, second and result callbacks,
 * and rebuilds the engine table. Minute and second counting callbacks also roll forward a
 * per-camera cache of recent counts, keyed by serial number and camera id, before they are
 * forwarded. Many public methods return a default until Init has run; license, report and setup
 * calls are passed through to the module.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using com.garrarex.AnalyticMod;
using MelveTix;
using LangTranslationLib;
using IC;
using ErrorCode = com.garrarex.AnalyticMod.ErrorCode;
using static VV.SDKContainer;


namespace VV.VideoAnalytics
{
    public class VideoAnalyticsManager
    {
        /// <summary>
        /// Codes for user operation log entries, grouped in blocks of 100 per analytic feature:
        /// counting from 9000, intrusion from 9100, loitering from 9200 and unattended object from
        /// 9300. Members after each explicit value count up by one, so EditPeopleCountingLine is
        /// 9001 and DisableIntrusion is 9104.
        /// </summary>
        public enum UserOperationLog
        {
            SetupPeopleCountingLine = 9000,
            EditPeopleCountingLine,
            DeletePeopleCounting,
            EnablePeopleCounting,
            DisablePeopleCounting,
            ClearAnalyticEvent,

            SetupIntrusionRegion = 9100,
            EditIntrusionRegion,
            DeleteIntrusion,
            EnableIntrusion,
            DisableIntrusion,  

            SetupLoiteringRegion = 9200,
            EditLoiteringRegion,
            DeleteLoitering,
            EnableLoitering,
            DisableLoitering,

            SetupUnattendedObjRegion = 9300,
            EditUnattendedObjRegion,
            DeleteUnattendedObj,
            EnableUnattendedObj,
            DisableUnattendedObj,
        }

        public const int MAX_NUM_OF_DATA_SET_TO_DISPLAY = 10;

        /// <summary>
        /// When set to true, Init returns at once and m_isInitialized stays false, so every method
        /// guarded by that flag returns its default.
        /// </summary>
        private bool DISABLE_FUNCTION = false;

        #region ** declaration **
        /// <summary>
        /// Error notification; the engine id is negative for system-wide errors, as handled in
        /// m_analyticMod_OnError.
        /// </summary>
        public delegate void ErrorEvent(int engId, ErrorCode errorCode);
        /// <summary>
        /// Backing field for OnErrorEvent. Each event in this region follows the same pattern:
        /// explicit add and remove accessors combine handlers into a private delegate field, and
        /// the manager raises the event by calling that field after a null check.
        /// </summary>
        private event ErrorEvent Eh;
        public event ErrorEvent OnErrorEvent
        {
            add
            {
                Eh = (ErrorEvent)Delegate.Combine(Eh, value);
            }
            remove
            {
                Eh = (ErrorEvent)Delegate.Remove(Eh, value);
            }
        }

        /// <summary>
        /// Raised with the engine's new CamState whenever the module reports a camera state change,
        /// and with a kNotInited state when ConnectASite starts connecting an engine.
        /// </summary>
        public delegate void SiteStatusChangedEvent(int engId, CamState camStatus);
        private event SiteStatusChangedEvent Esc;
        public event SiteStatusChangedEvent OnSiteStatusChangedEvent
        {
            add
            {
                Esc = (SiteStatusChangedEvent)Delegate.Combine(Esc, value);
            }
            remove
            {
                Esc = (SiteStatusChangedEvent)Delegate.Remove(Esc, value);
            }
        }

        /// <summary>
        /// Raised after every system state change the module reports, once the manager has finished
        /// its own kReady handling.
        /// </summary>
        public delegate void SystemStateChangedEvent(SystemState systemState);
        private event SystemStateChangedEvent Esyc;
        public event SystemStateChangedEvent OnSystemStateChangedEvent
        {
            add
            {
                Esyc = (SystemStateChangedEvent)Delegate.Combine(Esyc, value);
            }
            remove
            {
                Esyc = (SystemStateChangedEvent)Delegate.Remove(Esyc, value);
            }
        }

        /// <summary>
        /// Minute counts, raised by RealTimeMinCountStat after the real-time cache for that camera
        /// has been updated.
        /// </summary>
        public delegate void RealTimeMinCountStatReceivedEvent(SiteInfoItem siteInfoItem, List<CountStatCollection> countStatCollection);
        private event RealTimeMinCountStatReceivedEvent Erm;
        public event RealTimeMinCountStatReceivedEvent OnRealTimeMinCountStatReceivedEvent
        {
            add
            {
                Erm = (RealTimeMinCountStatReceivedEvent)Delegate.Combine(Erm, value);
            }
            remove
            {
                Erm = (RealTimeMinCountStatReceivedEvent)Delegate.Remove(Erm, value);
            }
        }

        /// <summary>
        /// Second counts, raised by RealTimeSecCountStat only when the first item of the first
        /// collection has a positive in or out count.
        /// </summary>
        public delegate void RealTimeSecCountStatReceivedEvent(SiteInfoItem siteInfoItem, List<CountStatCollection> countStatCollection);
        private event RealTimeSecCountStatReceivedEvent Ers;
        public event RealTimeSecCountStatReceivedEvent OnRealTimeSecCountStatReceivedEvent
        {
            add
            {
                Ers = (RealTimeSecCountStatReceivedEvent)Delegate.Combine(Ers, value);
            }
            remove
            {
                Ers = (RealTimeSecCountStatReceivedEvent)Delegate.Remove(Ers, value);
            }
        }

        /// <summary>
        /// Receives the module's debug text once Init has passed onDebugOutput to
        /// CAnalyticMod.setDebugOutput.
        /// </summary>
        public delegate void DebugMsgEvent(string msg);
        private event DebugMsgEvent Ehh;
        public event DebugMsgEvent OnDebugMsgEvent
        {
            add
            {
                Ehh = (DebugMsgEvent)Delegate.Combine(Ehh, value);
            }
            remove
            {
                Ehh = (DebugMsgEvent)Delegate.Remove(Ehh, value);
            }
        }

        /// <summary>
        /// Forwards the frame rate and frame size that the module reports for an engine.
        /// </summary>
        public delegate void FrameInfoEvent(int engId, float frameRate, int w, int h);
        private event FrameInfoEvent Efi;
        public event FrameInfoEvent OnFrameInfoEvent
        {
            add
            {
                Efi = (FrameInfoEvent)Delegate.Combine(Efi, value);
            }
            remove
            {
                Efi = (FrameInfoEvent)Delegate.Remove(Efi, value);
            }
        }

        /// <summary>
        /// Forwards each analytic result collection the module delivers for an engine; the sender
        /// is always this manager.
        /// </summary>
        public delegate void RealTimeResultEvent(object sender, int engId, ResultCollection xmlResult);
        private event RealTimeResultEvent Errs;
        public event RealTimeResultEvent OnRealTimeResultEvent
        {
            add
            {
                Errs = (RealTimeResultEvent)Delegate.Combine(Errs, value);
            }
            remove
            {
                Errs = (RealTimeResultEvent)Delegate.Remove(Errs, value);
            }
        }


        /// <summary>
        /// Per-engine entry in m_siteInfoExItemList: the registration data read from the module,
        /// plus the last camera state and error code this manager received for that engine.
        /// </summary>
        public class SiteInfoExItem
        {
            public ErrorCode ErrorCode;
            public SiteInfoItem SiteInfo = new SiteInfoItem();
            public CamState CamState = new CamState();
            /// <summary>
            /// A new entry starts as not initialised with SDK camera state 0, until
            /// m_analyticMod_OnCamStateChanged replaces the CamState.
            /// </summary>
            public SiteInfoExItem()
            {
                CamState.mAnalyticState = AnalyticState.kNotInited;
                CamState.mSdkCamState = 0;
            }
        }
        /// <summary>
        /// Identifies one camera's report data by device serial number and camera id. ToString
        /// builds the string key that the module's report and line calls take.
        /// </summary>
        public struct VideoAnalysticReportKey : IComparable
        {
            public string SerialNo;
            public int CamId;
            public VideoAnalysticReportKey(string serialNo, int camId)
            {
                SerialNo = serialNo;
                CamId = camId;
            }
            /// <summary>
            /// Produces "serial_camId"; for example, serial "ABC" and camera 2 give "ABC_2".
            /// ReportGetAllKeys splits module keys back apart on the underscore.
            /// </summary>
            public override String ToString()
            {
                return SerialNo + "_" + CamId;
            }
            /// <summary>
            /// Orders keys by camera id alone, so keys from different devices with the same camera
            /// id compare as equal, and anything that is not a key gives -1. Dictionary lookups in
            /// m_realTimeCountingResultList use the struct's default equality over both fields, not
            /// this method.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj is VideoAnalysticReportKey)
                {
                    VideoAnalysticReportKey rhs = (VideoAnalysticReportKey)obj;
                    return this.CamId.CompareTo(rhs.CamId);
                }
                return -1;
            }
        }
        #endregion

        /// <summary>
        /// The analytic module that every call is delegated to; it is public, so callers can reach
        /// it directly as well as through GetAnalysticMod.
        /// </summary>
        public CAnalyticMod m_analyticMod = new CAnalyticMod();

        /// <summary>
        /// Resolves site ids to site objects, whose serial numbers the module uses to find
        /// registrations.
        /// </summary>
        private CommonClass.SiteTreeViewManager m_siteTreeViewManager = null;        
        
        /// <summary>
        /// Last state reported by the module; read by GetIsVideoAnalyticsManagerReady and
        /// GetSystemState.
        /// </summary>
        private SystemState m_systemState;
        /// <summary>
        /// Maps engine id to entry. Rebuilt from scratch when the module reaches kReady, refreshed
        /// by UpdateAllEngStatusToSiteInfoItemList, added to by ConnectASite and pruned by
        /// DeleteAnalyticFeature.
        /// </summary>
        private Dictionary<int, SiteInfoExItem> m_siteInfoExItemList = new Dictionary<int, SiteInfoExItem>();
        /// <summary>
        /// Cache of recent counts per camera, filled lazily by LoadRealTimeCachedResultList and
        /// rolled forward by UpdateRealTimeCachedResultList; entries are never removed here.
        /// </summary>
        private Dictionary<VideoAnalysticReportKey, List<CountStatCollection>> m_realTimeCountingResultList = new Dictionary<VideoAnalysticReportKey, List<CountStatCollection>>();
        /// <summary>
        /// Number of engine slots, set from siteGetSize on kReady. The scans in findEngid and the
        /// table rebuilds cover ids 0 to m_maxEngID - 1, so they find nothing while it is 0.
        /// </summary>
        private int m_maxEngID = 0;
        public int MaxEngID
        {
            set { m_maxEngID = value; }
            get { return m_maxEngID; }
        }

        public int m_countingLicenseNum = 0;
        public int m_intrusionLicenseNum = 0;
        public int m_loiteringLicenseNum = 0;
        public int m_unattendedObjLicenseNum = 0;

        public int m_countingEngNum = 0;
        public int m_intrusionEngNum = 0;
        public int m_loiteringEngNum = 0;
        public int m_unattendedObjEngNum = 0;

        private Form m_parent = null;
        private string m_dataStorageName;


        /// <summary>
        /// Set once by Init and never cleared again, not even by Close or Destroy.
        /// </summary>
        private bool m_isInitialized = false;
        private IC.VVInfoClient m_ic = null;
        /// <summary>
        /// Holds the report viewer shown by ShowPeopleCountingViewer so that
        /// SetPeopleCountingViewerDateTime can reach it.
        /// </summary>
        private com.garrarex.AnalyticMod.CountReportReader m_reportReader = null;

        public VideoAnalyticsManager(IC.VVInfoClient ic,
                                     string dataStorageName, 
                                     CommonClass.SiteTreeViewManager siteTreeViewManager)
        {
            m_ic = ic;
            m_dataStorageName = dataStorageName;
            this.m_siteTreeViewManager = siteTreeViewManager;
            
            // The table is still empty at this point, so this reset has no entries to touch.
            this.clearEngineEvent();
        }

        /// <summary>
        /// Attaches the module callbacks and starts the module with the parent form and the data
        /// storage name; calling it again after a successful run does nothing.
        /// </summary>
        public void Init(Form parent)
        {
            if (DISABLE_FUNCTION)
            {
                return;
            }

            if (!m_isInitialized)
            {
                // The debug sink is set on CAnalyticMod as a whole through a static call, not on
                // m_analyticMod.
                CAnalyticMod.setDebugOutput(new com.garrarex.AnalyticMod.OnDebugOutput(this.onDebugOutput));

                // Kept for onEvent, which marshals alarm callbacks onto this form's thread.
                m_parent = parent;

                // The callbacks are attached before init, so they are already in place when the
                // module starts running.
                m_analyticMod.onSystemStateChanged = new OnSystemStateChanged(m_analyticMod_OnSystemStateChanged);
                m_analyticMod.onCamStateChanged = new OnCamStateChanged(m_analyticMod_OnCamStateChanged);
                m_analyticMod.onError = new OnError(m_analyticMod_OnError);
                m_analyticMod.onFrameInfo = new OnFrameInfo(m_analyticMod_onFrameInfo);
                m_analyticMod.onEvent = new OnEvent(onEvent);

                // m_isInitialized is set only after init returns, so if init throws, the flag
                // stays false and a later Init call tries again.
                m_analyticMod.init(m_parent, m_dataStorageName);
                m_isInitialized = true;
            }
        }

        /// <summary>
        /// Handler for analytic alarms. The host sets it, and onEvent runs it on the parent form's
        /// thread.
        /// </summary>
        public OnEvent mOnAnalyticAlarm;

        /// <summary>
        /// Uses Control.Invoke, which runs the handler on the thread that owns the form and blocks
        /// the calling thread until the handler finishes. Nothing happens before Init has set the
        /// parent, or while no handler is set.
        /// </summary>
        private void onEvent(int engId, string serial, int camId, int typeId, EventState state, DateTime dateTime)
        {
            if (m_parent != null)
            {

                if (mOnAnalyticAlarm != null)
                    m_parent.Invoke(mOnAnalyticAlarm, new object[] { engId, serial, camId, typeId, state, dateTime });

            }
        }

        /// <summary>
        /// Passes frame info straight on; unlike the other module handlers, it does not check
        /// m_isInitialized.
        /// </summary>
        private void m_analyticMod_onFrameInfo(int engId, float frameRate, int w, int h)
        {
            if (Efi != null)
            {
                Efi(engId, frameRate, w, h);
            }
        }

        /// <summary>
        /// Public because it is handed to the module as its debug output delegate.
        /// </summary>
        public void onDebugOutput(string msg)
        {
            if (Ehh != null)
            {
                Ehh(msg);
            }
        }

        /// <summary>
        /// Starts the module's interactive setup for an engine on the given setting control,
        /// passing visible through unchanged. SaveUdpXmlSettings calls settingDone and CancalSetup
        /// calls settingCancel for the same module.
        /// </summary>
        public void SetSetting(int engId, RenroVex.RenroVex settingGUI, bool[] visible)
        {
            if (m_isInitialized)
            {
                m_analyticMod.settingStart(engId, settingGUI, visible);
            }
        }

        /// <summary>
        /// Both kIdle and kReady count as ready; any other stored state gives false.
        /// </summary>
        public bool GetIsVideoAnalyticsManagerReady()
        {
            if (m_systemState == SystemState.kIdle ||
                m_systemState == SystemState.kReady)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// On kReady, reads the engine count, registers minute, second and result callbacks for
        /// each engine id, then rebuilds m_siteInfoExItemList from the module. The state is stored
        /// before that work, and OnSystemStateChangedEvent is raised last, so its handlers see the
        /// new state and the rebuilt table.
        /// </summary>
        private void m_analyticMod_OnSystemStateChanged(SystemState sysState)
        {
            if (m_isInitialized)
            {
                System.Console.WriteLine("SystemState=" + sysState);
                m_systemState = sysState;
                if (sysState == com.garrarex.AnalyticMod.SystemState.kReady)
                {
                    // For example, a size of 8 registers callbacks for engine ids 0 to 7.
                    m_maxEngID = m_analyticMod.siteGetSize();
                    for (int engId = 0; engId < m_maxEngID; engId++)
                    {
                        m_analyticMod.realTimeStatMinuteRegister(engId, this.RealTimeMinCountStat);
                        m_analyticMod.realTimeStatSecondRegister(engId, this.RealTimeSecCountStat);
                        m_analyticMod.realTimeResultRegister(engId, this.RealTimeAnalyticResult);
                    }
                    // The rebuild replaces every entry, so camera states and error codes held
                    // before kReady are dropped.
                    LoadAllEngStatusToSiteInfoItemList();
                }
                if (Esyc != null)
                {
                    Esyc(sysState);
                }
            }
        }



        /// <summary>
        /// Passes each result collection from the module on to OnRealTimeResultEvent subscribers.
        /// </summary>
        private void RealTimeAnalyticResult(int engId, ResultCollection result)
        {
            if (m_isInitialized)
            {
                if (Errs != null)
                {
                    Errs(this, engId, result);
                }
            }
        }

        /// <summary>
        /// For engines already in the table, stores the new camera state and re-reads the
        /// registration from the module. Engines not in the table are only forwarded to
        /// subscribers.
        /// </summary>
        private void m_analyticMod_OnCamStateChanged(int engId, CamState camState)
        {
            if (m_isInitialized)
            {
                System.Console.WriteLine("engId=" + engId + ",mSdkCamState=" + (SDKState)camState.mSdkCamState + ",mAnalyticState=" + camState.mAnalyticState);

                if (m_siteInfoExItemList.ContainsKey(engId))
                {
                    SiteInfoExItem tmpItem = m_siteInfoExItemList[engId];
                    tmpItem.CamState = camState;
                    tmpItem.SiteInfo = m_analyticMod.siteGetByEngId(engId);
                    m_siteInfoExItemList[engId] = tmpItem;
                }
                if (Esc != null)
                {
                    Esc(engId, camState);
                }
            }
        }

        /// <summary>
        /// Resets the stored error code of every engine entry to kNoError; camera states and
        /// registrations are left as they are.
        /// </summary>
        public void clearEngineEvent()
        {
            System.Collections.Generic.Dictionary<int, SiteInfoExItem>.Enumerator siteEntries = m_siteInfoExItemList.GetEnumerator();
            while (siteEntries.MoveNext())
            {
                SiteInfoExItem site = siteEntries.Current.Value;
                site.ErrorCode = com.garrarex.AnalyticMod.ErrorCode.kNoError;
            }
        }
        /// <summary>
        /// A negative engine id means a system wide error and is only passed on to subscribers. A
        /// non-negative id that is not yet in the table is also only passed on to subscribers.
        /// </summary>
        private void m_analyticMod_OnError(int engId, ErrorCode errCode)
        {
            if (m_isInitialized)
            {
                if (engId >= 0 && m_siteInfoExItemList.ContainsKey(engId))
                    m_siteInfoExItemList[engId].ErrorCode = errCode;
                if (Eh != null)
                {
                    Eh(engId, errCode);
                }
            }
        }

        /// <summary>
        /// Returns the module instance itself, so callers share its state with this manager.
        /// </summary>
        public CAnalyticMod GetAnalysticMod()
        {
            return m_analyticMod;
        }

        /// <summary>
        /// Registers a device camera with the module. It reuses the engine that already serves this
        /// serial and camera, or else takes the first free engine slot. featureId enables one
        /// feature on top of those already set; a negative value leaves the feature flags
        /// unchanged.
        /// </summary>
        public void ConnectASite(GarraRex.Objects.SiteObj siteObj, int camId, int featureId)
        {
            if (m_isInitialized)
            {
                // findEngid returns -1 when m_maxEngID is 0 or when every slot is taken by another
                // camera.
                int engId = findEngid(siteObj.Serial_Num, camId);
                // Subscribers are told the engine is not initialised before the registration is
                // sent to the module.
                if (Esc != null)
                {
                    CamState camSerState = new CamState();
                    camSerState.mAnalyticState = AnalyticState.kNotInited;
                    camSerState.mSdkCamState = 0;
                    Esc(engId, camSerState);
                }

                // Starting from the existing registration keeps feature flags set by earlier
                // connections, so adding a second feature keeps the first one enabled.
                SiteInfoItem siteInfo = m_analyticMod.siteGetByEngId(engId);
                if (siteInfo == null)
                {
                    siteInfo = new SiteInfoItem();
                }
                // The device fields come from the site object; the site's Phone field is stored as
                // the module's URL.
                siteInfo.mCamId = camId;
                siteInfo.mEnabled = true;
                siteInfo.mEngId = engId;
                siteInfo.mPwd = siteObj.Password;
                siteInfo.mSerial = siteObj.Serial_Num;
                siteInfo.mRegCode = siteObj.Reg_code;
                siteInfo.mUrl = siteObj.Phone;
                siteInfo.mUserName = siteObj.userName;
                if (featureId >= 0)
                    siteInfo.mEnabledFeature[featureId] = true;

                SiteInfoExItem tmpItem = null;
                // The entry keeps a reference to the same SiteInfoItem that is passed to
                // siteRegister below.
                if (m_siteInfoExItemList.ContainsKey(engId))
                    tmpItem = m_siteInfoExItemList[engId];
                else
                {
                    tmpItem = new SiteInfoExItem();
                    m_siteInfoExItemList.Add(engId, tmpItem);
                }
                tmpItem.SiteInfo = siteInfo;

                m_analyticMod.siteRegister(siteInfo);
            }
        }
        /// <summary>
        /// Makes two passes over engine ids 0 to m_maxEngID - 1: the first looks for a registration
        /// with the same serial and camera id, the second for the first id with no registration.
        /// For example, if ids 0 and 1 belong to other cameras and 2 is free, a new camera gets 2,
        /// and the same camera connecting again gets 2 from the first pass.
        /// </summary>
        private int findEngid(string serial, int camId)
        {
            if (m_isInitialized)
            {
                for (int a = 0; a < m_maxEngID; a++)
                {
                    SiteInfoItem item = m_analyticMod.siteGetByEngId(a);
                    if (item != null &&
                        item.mSerial == serial &&
                        item.mCamId == camId)
                    {
                        return a;

                    }
                }
                for (int a = 0; a < m_maxEngID; a++)
                {
                    SiteInfoItem item = m_analyticMod.siteGetByEngId(a);
                    if (item == null)
                    {
                        return a;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Reports whether the site's camera is registered with the module. On success xmlSetting
        /// is set to an empty string; on failure it is left as given.
        /// </summary>
        public bool GetSiteVideoAnalysticXmlSetting(string siteID, int camIdx, ref string xmlSetting)
        {
            if (m_isInitialized)
            {
                SiteInfoItem item = m_analyticMod.siteGetBySiteInfo(m_siteTreeViewManager.GetSiteObjectBySiteID(siteID).Serial_Num, camIdx);
                if (item != null)
                {
                    xmlSetting = "";
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Parses each module key of the form serial_camId into a report key and skips keys with
        /// fewer than two parts. Convert.ToInt32 throws FormatException when the second part is not
        /// a number, and a serial that contains an underscore is cut at its first one.
        /// </summary>
        public System.Collections.Generic.List<VideoAnalysticReportKey> ReportGetAllKeys()
        {
            if (m_isInitialized)
            {
                string[] keys = m_analyticMod.reportGetAllKeys();
                if (keys != null)
                {
                    List<VideoAnalysticReportKey> retList = new List<VideoAnalysticReportKey>();
                    for (int i = 0; i < keys.Length; i++)
                    {
                        string[] keyParts = keys[i].Split(new char[]{'_'});
                        if (keyParts.Length >= 2)
                        {
                            retList.Add(new VideoAnalysticReportKey(keyParts[0], System.Convert.ToInt32(keyParts[1])));
                        }
                    }
                    return retList;
                }
                else
                {
                    return new System.Collections.Generic.List<VideoAnalysticReportKey>();
                }
            }
            else
            {
                return new System.Collections.Generic.List<VideoAnalysticReportKey>();
            }
        }

        /// <summary>
        /// Returns the cached list object itself, so changes the caller makes also change the
        /// cache. Null means nothing has been loaded for the key, or Init has not run.
        /// </summary>
        public List<CountStatCollection> GetRealTimeCachedResult(VideoAnalysticReportKey key)
        {
            if (m_isInitialized)
            {
                if (m_realTimeCountingResultList.ContainsKey(key))
                {
                    return m_realTimeCountingResultList[key];
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Loads today's counts the first time a key is requested. The DateTime.MaxValue bounds
        /// come with the k1Min type. A null report is not cached, so the next call tries to
        /// load again.
        /// </summary>
        public void LoadRealTimeCachedResultList(VideoAnalysticReportKey key)
        {
            if (m_isInitialized)
            {
                if (this.GetRealTimeCachedResult(key) == null)
                {
                    List<CountStatCollection> cachedList = ReportGetCountStat(key, DateTime.MaxValue, DateTime.MaxValue, CountStatType.k1Min, false);
                    if (cachedList != null)
                    {
                        m_realTimeCountingResultList.Add(key, cachedList);
                    }
                }
            }
        }

        /// <summary>
        /// Rolls the cached ten-minute window forward with a new minute or second report; callers
        /// pass false for minute reports and true for second reports. In both modes, only cached
        /// collections whose mId matches a collection in the new report get new values, and those
        /// values always come from the new collection's last item.
        /// </summary>
        public void UpdateRealTimeCachedResultList(VideoAnalysticReportKey key,
                                                   bool isSecResolution,
                                                   List<CountStatCollection> newCountStatCollection)
        {
            if (m_isInitialized)
            {
                List<CountStatCollection> existingCountStatCollection = this.GetRealTimeCachedResult(key);
                // A missing entry is loaded once from the report; if that still gives null, the
                // method ends without any change.
                if (existingCountStatCollection == null)
                {
                    this.LoadRealTimeCachedResultList(key);
                    existingCountStatCollection = this.GetRealTimeCachedResult(key);
                }

                // Minute mode first moves every item of every cached collection one slot towards
                // the front, dropping the oldest. This happens even for collections that the new
                // report does not mention. For example, items [a,b,c,d] become [b,c,d,d] before
                // the last two slots are set below.
                if (!isSecResolution && (existingCountStatCollection != null) && newCountStatCollection != null)
                {
                    // shift statistics for previous minutes 
                    for (int i = 0; i < existingCountStatCollection.Count; i++)
                    {
                        for (int j = 0; j < (existingCountStatCollection[i].mItems.Count - 1); j++)
                        {
                            CountStatItem countStateItem = existingCountStatCollection[i].mItems[j];
                            countStateItem.mCountIn = existingCountStatCollection[i].mItems[j + 1].mCountIn;
                            countStateItem.mCountOut = existingCountStatCollection[i].mItems[j + 1].mCountOut;
                            countStateItem.mState = existingCountStatCollection[i].mItems[j + 1].mState;
                            existingCountStatCollection[i].mItems[j] = countStateItem;
                        }
                    }
                }
                if ((existingCountStatCollection != null) && newCountStatCollection != null)
                {
                    for (int i = 0; i < existingCountStatCollection.Count; i++)
                    {
                        for (int j = 0; j < newCountStatCollection.Count; j++)
                        {
                            if (existingCountStatCollection[i].mId == newCountStatCollection[j].mId)
                            {
                                // Copy of the newest slot, used by the second-resolution branch;
                                // each change is written back into the list afterwards.
                                CountStatItem countStateItem = existingCountStatCollection[i].mItems[existingCountStatCollection[i].mItems.Count - 1];
                                if (!isSecResolution)
                                {
                                    // minute stat
                                    CountStatItem closedMinuteItem = existingCountStatCollection[i].mItems[existingCountStatCollection[i].mItems.Count - 2];
                                    // In minute mode, the second-to-last slot takes the new
                                    // report's last counts as the minute just closed. The last
                                    // slot is then reset to zero and kNotInited for the minute now
                                    // running, so the example [b,c,d,d] becomes [b,c,n,0].
                                    closedMinuteItem.mCountIn = newCountStatCollection[j].mItems[newCountStatCollection[j].mItems.Count - 1].mCountIn;
                                    closedMinuteItem.mCountOut = newCountStatCollection[j].mItems[newCountStatCollection[j].mItems.Count - 1].mCountOut;
                                    closedMinuteItem.mState = newCountStatCollection[j].mItems[newCountStatCollection[j].mItems.Count - 1].mState;
                                    existingCountStatCollection[i].mItems[existingCountStatCollection[i].mItems.Count - 2] = closedMinuteItem;

                                    countStateItem = existingCountStatCollection[i].mItems[existingCountStatCollection[i].mItems.Count - 1];
                                    countStateItem.mCountIn = 0;
                                    countStateItem.mCountOut = 0;
                                    countStateItem.mState = CountState.kNotInited;
                                    existingCountStatCollection[i].mItems[existingCountStatCollection[i].mItems.Count - 1] = countStateItem;

                                    CountStatCollection countStateCollection = existingCountStatCollection[i];
                                    // The window ends one minute after the reported minute begins
                                    // and starts ten minutes before that end. For example, a
                                    // report beginning at 10:05 gives an end of 10:06 and a begin
                                    // of 09:56.
                                    countStateCollection.mEndTime = newCountStatCollection[j].mBeginTime.AddMinutes(1);
                                    countStateCollection.mBeginTime = countStateCollection.mEndTime.AddMinutes(-10);
                                    existingCountStatCollection[i] = countStateCollection;
                                }
                                else
                                {
                                    // Second mode compares only the minute field, so 10:05:20 and
                                    // 11:05:50 match here; the elapsed-time check below tells such
                                    // cases apart.
                                    bool sameMinute = false;
                                    if (existingCountStatCollection[i].mEndTime.Minute == newCountStatCollection[j].mEndTime.Minute)
                                    {
                                        //same minute
                                        sameMinute = true;
                                    }

                                    TimeSpan elapsedSpan = new TimeSpan();
                                    if (sameMinute)
                                    {
                                        elapsedSpan = newCountStatCollection[j].mEndTime.Subtract(existingCountStatCollection[i].mEndTime);
                                    }
                                    // If the report falls in the same minute and within one minute
                                    // of the cached end, its counts are added to the running slot.
                                    // For example, a cached end of 10:05:20 and a report end of
                                    // 10:05:50 give 30 seconds elapsed, so a running in count of 3
                                    // plus a reported 2 becomes 5. With a report end of 11:05:10,
                                    // the elapsed time is 60 minutes and the else branch runs.
                                    if (sameMinute && elapsedSpan.TotalMinutes <= 1)
                                    {
                                        if (isSecResolution)
                                        {
                                            countStateItem.mCountIn = countStateItem.mCountIn + newCountStatCollection[j].mItems[newCountStatCollection[j].mItems.Count - 1].mCountIn;
                                            countStateItem.mCountOut = countStateItem.mCountOut + newCountStatCollection[j].mItems[newCountStatCollection[j].mItems.Count - 1].mCountOut;
                                        }
                                        countStateItem.mState = newCountStatCollection[j].mItems[newCountStatCollection[j].mItems.Count - 1].mState;
                                        existingCountStatCollection[i].mItems[existingCountStatCollection[i].mItems.Count - 1] = countStateItem;
                                    }
                                    else
                                    {
                                        // shift statistics
                                        for (int k = 0; k < existingCountStatCollection[i].mItems.Count - 1; k++)
                                        {
                                            CountStatItem shiftedItem = existingCountStatCollection[i].mItems[k];
                                            shiftedItem.mCountIn = existingCountStatCollection[i].mItems[k + 1].mCountIn;
                                            shiftedItem.mCountOut = existingCountStatCollection[i].mItems[k + 1].mCountOut;
                                            shiftedItem.mState = existingCountStatCollection[i].mItems[k + 1].mState;
                                            existingCountStatCollection[i].mItems[k] = shiftedItem;
                                        }
                                        
                                        // Otherwise the window has moved into a new minute: after
                                        // the shift above, the reported counts replace the last
                                        // slot rather than being added to it.
                                        countStateItem.mCountIn = newCountStatCollection[j].mItems[newCountStatCollection[j].mItems.Count - 1].mCountIn;
                                        countStateItem.mCountOut = newCountStatCollection[j].mItems[newCountStatCollection[j].mItems.Count - 1].mCountOut;
                                        countStateItem.mState = newCountStatCollection[j].mItems[newCountStatCollection[j].mItems.Count - 1].mState;
                                        existingCountStatCollection[i].mItems[existingCountStatCollection[i].mItems.Count - 1] = countStateItem;
                                       
                                        CountStatCollection countStateCollection = existingCountStatCollection[i];
                                        // The end time keeps the report's date and clock down to
                                        // whole seconds, dropping milliseconds. The begin time is
                                        // ten minutes before the end time read from the list
                                        // entry, truncated the same way.
                                        countStateCollection.mEndTime = new DateTime(newCountStatCollection[j].mEndTime.Year,
                                                                                     newCountStatCollection[j].mEndTime.Month,
                                                                                     newCountStatCollection[j].mEndTime.Day,
                                                                                     newCountStatCollection[j].mEndTime.Hour,
                                                                                     newCountStatCollection[j].mEndTime.Minute,
                                                                                     newCountStatCollection[j].mEndTime.Second);
                                        DateTime tmpDateTime = existingCountStatCollection[i].mEndTime;
                                        tmpDateTime = tmpDateTime.AddMinutes(-10);
                                        countStateCollection.mBeginTime = new DateTime(tmpDateTime.Year,
                                                                                       tmpDateTime.Month,
                                                                                       tmpDateTime.Day,
                                                                                       tmpDateTime.Hour,
                                                                                       tmpDateTime.Minute,
                                                                                       tmpDateTime.Second);
                                        existingCountStatCollection[i] = countStateCollection;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the key string, time range, resolution and day flag to the module; returns null
        /// before Init.
        /// </summary>
        public List<CountStatCollection> ReportGetCountStat(VideoAnalysticReportKey key,
                                                            DateTime beginTime,
                                                            DateTime endTime,
                                                            CountStatType type,
                                                            bool isDayAbsolute)
        {
            if (m_isInitialized)
            {
                return m_analyticMod.reportGetCountStat(key.ToString(), beginTime, endTime, type, isDayAbsolute);
            }
            return null;
        }

        /// <summary>
        /// Counts the engines in the table, whether or not their analytics are enabled.
        /// </summary>
        public int GetUsedNumOfChannel()
        {
            if (m_isInitialized)
            {
                return m_siteInfoExItemList.Count;
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds the table from the module: each engine id with a registration gets a fresh
        /// entry, whose camera state starts as not initialised and whose error code is the default.
        /// </summary>
        private void LoadAllEngStatusToSiteInfoItemList()
        {
            if (m_isInitialized)
            {
                m_siteInfoExItemList.Clear();
                for (int i = 0; i < m_maxEngID; i++)
                {
                    SiteInfoItem siteInfoItem = m_analyticMod.siteGetByEngId(i);
                    if (siteInfoItem != null)
                    {
                        SiteInfoExItem tmpItem = new SiteInfoExItem();
                        tmpItem.SiteInfo = siteInfoItem;
                        m_siteInfoExItemList.Add(i, tmpItem);
                    }
                }
            }
        }

        /// <summary>
        /// Works like LoadAllEngStatusToSiteInfoItemList but keeps existing entries, so their
        /// camera states and error codes survive. Only SiteInfo is refreshed and new registrations
        /// are added; entries whose engine no longer has a registration stay in the table.
        /// </summary>
        private void UpdateAllEngStatusToSiteInfoItemList()
        {
            if (m_isInitialized)
            {
                for (int i = 0; i < m_maxEngID; i++)
                {
                    SiteInfoItem siteInfoItem = m_analyticMod.siteGetByEngId(i);
                    if (siteInfoItem != null)
                    {
                        SiteInfoExItem tmpItem = null;
                        if (m_siteInfoExItemList.ContainsKey(i))
                        {
                            tmpItem = m_siteInfoExItemList[i];
                        }
                        else
                        {
                            tmpItem = new SiteInfoExItem();
                            m_siteInfoExItemList.Add(i, tmpItem);
                        }
                        tmpItem.SiteInfo = siteInfoItem;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the module's per-minute counts for an engine and drops reports with an empty
        /// list or an empty first collection. The cache is updated only while at least one handler
        /// is attached to OnRealTimeMinCountStatReceivedEvent. The update runs before the handlers,
        /// so they can read the updated cache.
        /// </summary>
        public void RealTimeMinCountStat(int engId, List<CountStatCollection> countStateList)
        {
            if (m_isInitialized)
            {
                if (engId >= 0)
                {
                    if (countStateList.Count > 0)
                    {
                        if (countStateList[0].mItems.Count > 0)
                        {
                            // The engine's registration supplies the serial and camera id used for
                            // the cache key.
                            SiteInfoItem item = GetSiteInfoItemByEngID(engId);
                            if (Erm != null)
                            {
                                this.UpdateRealTimeCachedResultList(new VideoAnalysticReportKey(item.mSerial, item.mCamId), false, countStateList);
                                Erm(item, countStateList);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like RealTimeMinCountStat for second reports, except that a report is dropped
        /// unless the first item of its first collection has a positive in or out count. For
        /// example, 0 in and 0 out is ignored, while 1 in and 0 out passes.
        /// </summary>
        public void RealTimeSecCountStat(int engId, List<CountStatCollection> countStateList)
        {
            if (m_isInitialized)
            {
                if (engId >= 0)
                {
                    if (countStateList.Count > 0)
                    {
                        if (countStateList[0].mItems.Count > 0)
                        {
                            if (countStateList[0].mItems[0].mCountIn > 0 ||
                                countStateList[0].mItems[0].mCountOut > 0)
                            {
                                SiteInfoItem item = GetSiteInfoItemByEngID(engId);
                                if (Ers != null)
                                {
                                    this.UpdateRealTimeCachedResultList(new VideoAnalysticReportKey(item.mSerial, item.mCamId), true, countStateList);
                                    Ers(item, countStateList);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the table from the module and returns the live dictionary, so callers see, and
        /// can change, the manager's own entries.
        /// </summary>
        public Dictionary<int, SiteInfoExItem> GetSiteInfoAllExItemList()
        {
            UpdateAllEngStatusToSiteInfoItemList();
            return m_siteInfoExItemList;
        }

        /// <summary>
        /// Returns a new dictionary holding the entries whose featureId flag is set. Only engine
        /// ids 0 to 15 are checked, and the entries themselves are shared with the table.
        /// </summary>
        public Dictionary<int, SiteInfoExItem> GetSpecificSiteInfoExItemList(int featureId)
        {
            UpdateAllEngStatusToSiteInfoItemList();

            Dictionary<int, SiteInfoExItem> retList = new Dictionary<int, SiteInfoExItem>();
            for (int i = 0; i < 16; i++)
            {
                if (m_siteInfoExItemList.ContainsKey(i))
                {
                    bool[] tmpSettingItems = m_siteInfoExItemList[i].SiteInfo.mEnabledFeature;
                    if(tmpSettingItems[featureId])
                    {
                        retList.Add(i, m_siteInfoExItemList[i]);
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Returns the stored entry or null; the entry is not refreshed from the module here.
        /// </summary>
        public SiteInfoExItem GetSiteInfoExItem(int engID)
        {
            if (m_isInitialized)
            {
                if (m_siteInfoExItemList.ContainsKey(engID))
                {
                    return m_siteInfoExItemList[engID];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Tries camera indices 0 to Global.MAX_NUM_OF_CAMERA - 1 and reports the first one
        /// registered for the site. engID is set to -1 when none is registered, and left as given
        /// before Init.
        /// </summary>
        public bool CheckIsSiteInVideoAnalytics(string siteID, ref int engID)
        {
            if (m_isInitialized)
            {
                for (int i = 0; i < Global.MAX_NUM_OF_CAMERA; i++)
                {
                    int eng_id = GetEngIDBySiteInfo(siteID, i);
                    if (eng_id >= 0)
                    {
                        engID = eng_id;
                        return true;
                    }
                }
                engID = -1;
            }
            return false;
        }

        /// <summary>
        /// Looks the site up through the tree view manager, then asks the module for the
        /// registration of its serial and camera.
        /// </summary>
        public SiteInfoItem GetSiteInfoItemBySiteID(string siteID, int camId)
        {
            if (!m_isInitialized)
                return null;
            return m_analyticMod.siteGetBySiteInfo(m_siteTreeViewManager.GetSiteObjectBySiteID(siteID).Serial_Num, camId);
        }

        /// <summary>
        /// Returns the engine id registered for the site's serial and camera. It returns -1 for an
        /// empty id, an unknown site, a missing registration or a call before Init; any exception
        /// is logged and also gives -1.
        /// </summary>
        public int GetEngIDBySiteInfo(string siteID, int camID)
        {
            try
            {
                if (m_isInitialized)
                {
                    if (siteID != "" )
                    {
                        GarraRex.Objects.SiteObj site = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                        if (site != null)
                        {
                            SiteInfoItem siteInfoItem = m_analyticMod.siteGetBySiteInfo(site.Serial_Num, camID);
                            if (siteInfoItem != null)
                            {
                                return siteInfoItem.mEngId;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
                return -1;
            }
            catch (Exception ex)
            {
				AsyncLogWriter.logCatch(this, ex);
            }

            return -1;
        }

        /// <summary>
        /// Works like the two-argument overload, but also returns -1 when the registration does not
        /// have featureId enabled.
        /// </summary>
        public int GetEngIDBySiteInfo(string siteID, int camID, int featureId)
        {
            try
            {
                if (m_isInitialized)
                {
                    if (siteID != "" )
                    {
                         GarraRex.Objects.SiteObj site = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                        if (site != null)
                        {
                            SiteInfoItem siteInfoItem = m_analyticMod.siteGetBySiteInfo(site.Serial_Num, camID);
                            if (siteInfoItem != null)
                            {
                                if (siteInfoItem.mEnabledFeature[featureId])
                                {
                                    return siteInfoItem.mEngId;
                                }
                            }
                            return -1;
                        }
                    }
                }
                return -1;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }

            return -1;
        }

        

        /// <summary>
        /// Returns true as soon as one table entry is enabled. The table is not refreshed first, so
        /// it reflects the last rebuild or update.
        /// </summary>
        public bool GetIsAnySiteEnabled()
        {
            if (m_isInitialized)
            {
                foreach (SiteInfoExItem siteInfoExItem in m_siteInfoExItemList.Values)
                {
                    if (siteInfoExItem.SiteInfo.mEnabled)
                    {
                        return true;
                    }   
                }
                
            }
            return false;
        }
        public SystemState GetSystemState()
        {
            return m_systemState;
        }
        /// <summary>
        /// Returns the module's latest line id for the engine and logs it; gives -1 before Init.
        /// </summary>
        public int GetLastLineIndex(int engID)
        {
            if (m_isInitialized)
            {
                int ret = m_analyticMod.getLatestLineId(engID);
				
				AsyncLogWriter.logMessage(this, "last line id=" + ret);
				
                return ret;
            }
            else
            {
				AsyncLogWriter.logError(this, "last line id=empty");
                return -1;
            }
        }

        /// <summary>
        /// Clears one feature flag on the engine's registration. When none of the four features
        /// (counting, intrusion, loitering, unattended object) is left, the engine is unregistered
        /// and its entry removed; otherwise the changed registration is sent again. The engine must
        /// already be in the table, or the dictionary indexer throws KeyNotFoundException.
        /// </summary>
        public void DeleteAnalyticFeature(int engID, int featureId)
        {
            if (m_isInitialized)
            {
                SiteInfoItem siteInfoItemItem = m_siteInfoExItemList[engID].SiteInfo;
                // The array is changed in place, so the flag is cleared on the SiteInfoItem the
                // entry holds.
                bool[] mEnabledFeatureItem = siteInfoItemItem.mEnabledFeature;

                mEnabledFeatureItem[featureId] = false;

                if (!mEnabledFeatureItem[SiteSettingItem.kCountingId] && 
                    !mEnabledFeatureItem[SiteSettingItem.kIntrusionId] &&
                    !mEnabledFeatureItem[SiteSettingItem.kLoiteringId] &&
                    !mEnabledFeatureItem[SiteSettingItem.kUnattendedObjId])
                {
                    m_analyticMod.siteUnregister(engID);
                    m_siteInfoExItemList.Remove(engID);
                }
                else
                {
                    m_analyticMod.siteRegister(siteInfoItemItem);
                }
            }
        }

        /// <summary>
        /// Turns analytics for one engine on or off in the module; the table is not changed here.
        /// </summary>
        public void EnableASiteAnalytic(int engID, bool enabled)
        {
            if (m_isInitialized)
            {
                m_analyticMod.siteSetEnable(engID, enabled);
            }
        }

        /// <summary>
        /// Queries the module directly; negative ids and calls before Init give null.
        /// </summary>
        public SiteInfoItem GetSiteInfoItemByEngID(int engID)
        {
            if (m_isInitialized)
            {
                if (engID >= 0)
                {
                    return m_analyticMod.siteGetByEngId(engID);
                }
                return null;
            }
            
            return null;
        }

        /// <summary>
        /// Calls the module's settingCancel, the counterpart of settingDone in SaveUdpXmlSettings.
        /// </summary>
        public void CancalSetup(int engID)
        {
            if (m_isInitialized)
            {
                m_analyticMod.settingCancel();
            }
        }
        

        /// <summary>
        /// Detaches the state, camera-state and error callbacks from the module. The frame info and
        /// alarm callbacks stay attached, and m_isInitialized stays true.
        /// </summary>
        public void Close()
        {
            if (m_isInitialized)
            {
                m_analyticMod.onSystemStateChanged = null;
                m_analyticMod.onCamStateChanged = null;
                m_analyticMod.onError = null;
            }
        }
        /// <summary>
        /// Calls the module's destroy; the manager keeps its reference to the module and its flags.
        /// </summary>
        public void Destroy()
        {
            if (m_isInitialized)
            {
                if (m_analyticMod != null)
                    m_analyticMod.destroy();
            }
        }

        /// <summary>
        /// Calls the module's settingDone to finish the setup started by SetSetting.
        /// </summary>
        public void SaveUdpXmlSettings(int engId)
        {
            if (m_isInitialized)
            {
                m_analyticMod.settingDone();
            }
        }
        
        public string GetLineName(VideoAnalysticReportKey key, int lineID)
        {
            if (m_isInitialized)
            {
                LineProp[] lines = m_analyticMod.getLineProps(key.ToString());
                if (lines != null)
                {
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (lines[i].mLineId == lineID)
                        {
                            return lines[i].mName;
                        }
                    }
                }
            }
            return LangTranslator.Translate("Counting line") + " " + lineID.ToString();
        }

        /// <summary>
        /// DateTime.MaxValue stands for no time; it is returned before Init or for a negative
        /// engine id.
        /// </summary>
        public DateTime GetSiteDateTime(int engId)
        {
            if (m_isInitialized)
            {
                if (engId >= 0)
                {
                    return m_analyticMod.getSiteDateTime(engId);
                }
                return DateTime.MaxValue;
            }
            return DateTime.MaxValue;
        }

        /// <summary>
        /// Sends the entry's registration to the module again; this runs without the Init check.
        /// </summary>
        public void UpdateASiteInfo(int engID, SiteInfoExItem item)
        {            
            m_analyticMod.siteRegister(item.SiteInfo);
        }

        
        /// <summary>
        /// Returns the module's hardware code and logs it, or an empty string if the module is null
        /// or the call throws.
        /// </summary>
        public string GetHardwareCode()
        {
            try
            {
                if (this.m_analyticMod != null)
                {
                    string hwCode = this.m_analyticMod.licenseGetHwCode();
					
					AsyncLogWriter.logMessage(this, "UDP register, hw code=" + hwCode);
					
                    return hwCode;
                }
                return "";
            }
            catch (Exception ex)
            {
				AsyncLogWriter.logCatch(this, ex);
            }
            return "";
        }

        /// <summary>
        /// Registers a license code for a feature. Newline characters are trimmed from both ends of
        /// the code first; each character of Environment.NewLine is trimmed on its own, so a lone
        /// carriage return or line feed is removed too. Success means the returned license covers
        /// at least one engine.
        /// </summary>
        public bool Register(string regCode, int regForFeatureId)
        {
            
            if (this.m_analyticMod != null)
            {
                if (regCode != "")
                {
                    string oriRegCode = regCode;
                    try
                    {
                        regCode = regCode.TrimStart(Environment.NewLine.ToCharArray());
                        regCode = regCode.TrimEnd(Environment.NewLine.ToCharArray());
                    }
                    catch
                    {
                        regCode = oriRegCode;
                    }

					// Only the length of the code is logged.
					AsyncLogWriter.logMessage(this, "UDP register, regCode length=" + (regCode == null ? 0 : regCode.Length));
					
                    AnalyticLicenseInfo retInfo = this.m_analyticMod.licenseRegister(regCode, regForFeatureId);
                    if (retInfo.mEngineNum > 0)
                    {
                        return true;
                    }
                }

            }
            return false;
        }
        /// <summary>
        /// A demo counts as expired when its expiry is at or before the current local time, so an
        /// expiry equal to now is already expired.
        /// </summary>
        public bool IsLicenseDemoExpired(DateTime expiredDateTime)
        {
            if (expiredDateTime.CompareTo(DateTime.Now) <= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the expiry of a demo license from its description, but only when the feature has
        /// exactly one license entry. Fields are read at fixed offsets from the start of "Exp: ":
        /// the month name at +9, day at +13, hour at +16, minutes at +19, seconds at +22 and the
        /// four-digit year at +25. Returns false, leaving expiredDateTime untouched, when there is
        /// no such license or marker.
        /// </summary>
        public bool GetLicenseDemoPeriod(ref DateTime expiredDateTime, int featureId)
        {
            if (this.m_analyticMod != null)
            {
                
                AnalyticLicenseInfo[] analyticLicenseInfoList = this.m_analyticMod.licenseGetLicenseInfoList(featureId).ToArray();
                if (analyticLicenseInfoList != null)
                {
                    if (analyticLicenseInfoList.Length > 0)
                    {
                        if (analyticLicenseInfoList.Length == 1)
                        {
                            string desc = analyticLicenseInfoList[0].mDesc;
                            if (desc != "")
                            {
                                int idx = desc.IndexOf("Exp: ");
                                if (idx >= 0)
                                {
                                    string[] monthList = new string[12] { "Jan", "Feb", "Mar", "Apr"
                                                                        , "May", "Jun", "Jul", "Aug"
                                                                        , "Sep", "Oct", "Nov", "Dec" };
                                    string month = desc.Substring(idx + 9, 3);
                                    // An unknown month name leaves imonth at 0, so the DateTime
                                    // constructor below throws ArgumentOutOfRangeException. A
                                    // description that is too short makes Substring throw, and
                                    // non-digits make Convert.ToInt32 throw FormatException.
                                    int imonth = 0;
                                    for (int i = 0; i < monthList.Length; i++)
                                    {
                                        if (month == monthList[i])
                                        {
                                            imonth = i + 1;
                                        }
                                    }

                                    int iYear = Convert.ToInt32(desc.Substring(idx + 25, 4));
                                    int iDay = Convert.ToInt32(desc.Substring(idx + 13, 2));
                                    int iHour = Convert.ToInt32(desc.Substring(idx + 16, 2));
                                    int iMins = Convert.ToInt32(desc.Substring(idx + 19, 2));
                                    int iSec = Convert.ToInt32(desc.Substring(idx + 22, 2));


                                    expiredDateTime = new DateTime(iYear, imonth, iDay, iHour, iMins, iSec);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds up the engine counts of every license whose supported-feature flags include
        /// featureId, logging each license along the way. For example, licenses with 4 and 2
        /// engines that both support the feature give 6, while a license that does not support it
        /// adds nothing.
        /// </summary>
        public int GetTotalNumOfChannelAllowedInLicense(int featureId)
        {
            int retVal = 0;
            if (this.m_analyticMod != null)
            {
                AnalyticLicenseInfo[] analyticLicenseInfoList = this.m_analyticMod.licenseGetLicenseInfoList().ToArray();
                if (analyticLicenseInfoList != null)
                {
                    for (int i = 0; i < analyticLicenseInfoList.Length; i++)
                    {
						AsyncLogWriter.logMessage(this, "license[" + i + "]" + 
							                       ",mLicenseId=" + analyticLicenseInfoList[i].mIntLicenseId + 
                                                   ",mEngineNum=" + analyticLicenseInfoList[i].mEngineNum + 
                                                   ",mDesc=" + analyticLicenseInfoList[i].mDesc + m_dataStorageName); 

                        string str = "Feature: ";
                        for (int j = 0; j < analyticLicenseInfoList[i].mSupFeatures.Length; j++)
                        {
                            // The flag list is built only for the log line: supported features
                            // print as "T, " and others as "F ".
                            str += (analyticLicenseInfoList[i].mSupFeatures[j])?"T, ":"F ";
                        }

						AsyncLogWriter.logMessage(this, str);
						
                        if (analyticLicenseInfoList[i].mSupFeatures[featureId])
                        {
                            retVal += analyticLicenseInfoList[i].mEngineNum;
                        }
                    }
                }
               
            }
            return retVal;
        }

        /// <summary>
        /// Pauses or resumes the engine's video in the module; there is no Init check.
        /// </summary>
        public void PauseVideo(int engId,bool isPause)
        {
            m_analyticMod.siteSetPause(engId, isPause);
        }

        /// <summary>
        /// Switches the module's manual counting mode for an engine; it is paired with
        /// DebugSetManualCountInc.
        /// </summary>
        public void DebugSetManualCountEnable(int engID, bool isEnable)
        {
            if (this.m_analyticMod != null)
            {
                this.m_analyticMod.debugSetManualCountEnable(engID, isEnable);
            }
        }

        /// <summary>
        /// Passes the given in and out increments to the module's manual count hook.
        /// </summary>
        public void DebugSetManualCountInc(int engID, int inInc, int outInc)
        {
            if (this.m_analyticMod != null)
            {
                this.m_analyticMod.debugSetManualCountInc(engID, inInc, outInc);
            }
        }

        /// <summary>
        /// Shows the count report viewer as a modal dialog, which blocks until it closes, and
        /// disposes it afterwards; any exception is swallowed.
        /// </summary>
        public void ShowPeopleCountingViewer()
        {
            try
            {
                using (CountReportReader rr = new CountReportReader())
                {
                    // Stored so that SetPeopleCountingViewerDateTime can highlight an item in this
                    // viewer.
                    m_reportReader = rr;
                    rr.ShowDialog();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Highlights the item for the given time in the last viewer shown. Does nothing if no
        /// viewer has been shown, and swallows any exception.
        /// </summary>
        public void SetPeopleCountingViewerDateTime(DateTime dateTime)
        {
            try
            {
                if (this.m_reportReader != null)
                {
                    this.m_reportReader.highlightItem(dateTime);
                }
            }
            catch
            {
            }
        }
    }

}
