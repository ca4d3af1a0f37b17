/*
 * Runs a background polling loop that, once asked, refreshes NXR devices one after another and
 * then brings the site table in line with the recording channels each device reports. A caller's
 * StartUpdateNXR only changes a status field. The worker thread then asks the info client for all
 * sites and, when no single NXR was given, for all NXRs, blocking on a shared AutoResetEvent for
 * each reply. For each NXR it posts settings files, checks the login result, sends the NXR update,
 * fetches recording files and adds, updates or deletes sites, pausing on one ManualResetEvent per
 * step until the matching callback sets it or the wait times out. Start and finish notices go
 * through ReportProgress, so the public events are raised by the ProgressChanged handler, and the
 * worker waits for that handler before going on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using IC;
using GarraRex.Objects;
using CalroZa;
using EnvironmentManager = CalroZa.EnvironmentManager;
using MelveTix;

namespace CommonClass
{
    public class NXRUpdateManager : Form
    {
        /// <summary>
        /// Upper bound in milliseconds for each per-NXR wait on a progress acknowledgement or a
        /// device callback; a timed-out wait is not treated as an error, the sequence simply
        /// carries on to the next step.
        /// </summary>
        private const int DEFAULT_TIME_OUT_TIME = 25000;  //25 sec
        private const int DEFAULT_HTTP_WEB_REQUEST_TIME_OUT_IN_SECOND = 15;
        IC.VVInfoClient m_ic;
        List<NXR> m_NXRList;
        /// <summary>
        /// Counts the AddSite calls made for the current NXR; site sync for that NXR only counts as
        /// done once the inserted-site callbacks bring the next field up to this value. Both are
        /// set to zero before each NXR.
        /// </summary>
        private int m_numberOfSiteToAdd;
        private int m_numberOfSiteToHaveBeenAdded;       
        private NXRReceiveDel m_nxrRecvDel;
        private SiteReceiveDel m_siteRecvDel;
        /// <summary>
        /// Snapshot of the site table taken at the start of each run and matched against the sites
        /// built from every NXR in that run, so sites added during the run are not in it.
        /// </summary>
        private SiteObj[] m_siteObjInDB;

        NXRSettingsManager m_nXRSettingManager;

        /// <summary>
        /// Set by the site-list reply, the NXR-list reply and the end of StartUpdateNXRs; being
        /// auto-reset, each Set releases one of the waits in DoWork.
        /// </summary>
        AutoResetEvent m_autoResetEventForUpdateNXRFlow = new AutoResetEvent(false);
        /// <summary>
        /// One manual-reset event per step of a single NXR update: 1 start acknowledged by the
        /// progress handler, 2 settings file received, 3 finish acknowledged, 4 recording file
        /// received, 5 update ack from the info client, 6 site sync finished. Each is reset before
        /// its wait so a signal left from the previous NXR does not end that wait early.
        /// </summary>
        ManualResetEvent m_autoResetEventForUpdateEachNXR1 = new ManualResetEvent(false);
        ManualResetEvent m_autoResetEventForUpdateEachNXR2 = new ManualResetEvent(false);
        ManualResetEvent m_autoResetEventForUpdateEachNXR3 = new ManualResetEvent(false);
        ManualResetEvent m_autoResetEventForUpdateEachNXR4 = new ManualResetEvent(false);
        ManualResetEvent m_autoResetEventForUpdateEachNXR5 = new ManualResetEvent(false);
        ManualResetEvent m_autoResetEventForUpdateEachNXR6 = new ManualResetEvent(false);
        /// <summary>
        /// The NXR being processed; the settings callback writes into it and GetSiteObjListFromNXR
        /// reads its address, credentials and ID, so it must be assigned before those steps run.
        /// </summary>
        NXR m_currentNXR;
        SiteTreeViewManager m_siteTreeManager;

        public delegate void StartUpdateNXRStatusEvent(NXR nxr);
        public event StartUpdateNXRStatusEvent OnStartUpdateNXRStatusEvent;

        public delegate void FinishUpdateNXRStatusEvent(NXR nxr, LoginResultObj.LoginResultTypes loginResultTypes);
        public event FinishUpdateNXRStatusEvent OnFinishUpdateNXRStatusEvent;

        public delegate void FinishUpdateAllNXRStatusEvent();
        public event FinishUpdateAllNXRStatusEvent OnFinishUpdateAllNXRStatusEvent;

        /// <summary>
        /// Recording channels last reported for the current NXR; null means none were received,
        /// which makes StartUpdateNXRs skip site sync, while an empty list still runs it.
        /// </summary>
        List<NXRSiteRecordingInfo> m_nXRSiteRecordingInfoListCurrent;
        /// <summary>
        /// Hooks up the info client and settings manager callbacks and starts the worker loop at
        /// once; the loop then idles until a StartUpdateNXR call. CloseHandle removes each of these
        /// subscriptions again.
        /// </summary>
        public NXRUpdateManager(SiteTreeViewManager siteTreeManager, VVInfoClient ic, NXRSettingsManager nXRSettingManager, NXRSettingsManager nxrSettingsManagerForUpdate)
        {
            this.m_ic = ic;
            this.m_nXRSiteRecordingInfoListCurrent = new List<NXRSiteRecordingInfo>();
            this.m_siteTreeManager = siteTreeManager;
            this.m_nXRSettingManager = nXRSettingManager;
            
            m_nxrSettingsManagerForUpdate = nxrSettingsManagerForUpdate;
            this.m_nxrRecvDel = new NXRReceiveDel(m_ic_NXRListForm_OnNXRReceivedEvent);            
            this.m_siteRecvDel = new SiteReceiveDel(m_ic_OnSiteReceivedEvent);

            this.m_ic.OnNXRReceivedEvent += new VVInfoClient.NXRReceivedEvent(m_ic_NXRListForm_OnNXRReceivedEvent);
            this.m_ic.OnSiteInsertedEvent += new VVInfoClient.SiteInsertedEvent(m_ic_OnSiteInsertedEvent);            
            this.m_ic.OnSiteReceivedEvent += new IC.VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            this.m_ic.OnNXRUpdatedAck += new IC.VVInfoClient.NXRUpdatedAck(m_ic_OnNXRUpdatedAck);

            this.m_nXRSettingManager.OnPostSettingFileReceivedEvent += new NXRSettingsManager.PostSettingFileReceivedEvent(nxrSettingManager_OnPostSettingFileReceivedEvent);
            this.m_nXRSettingManager.OnPostRecordingFileReceivedEvent += new NXRSettingsManager.PostRecordingFileReceivedEvent(nxrSettingManager_OnPostRecordingFileReceivedEvent);
            m_handlingBackgroundWorker = new BackgroundWorker();
            m_handlingBackgroundWorker.WorkerReportsProgress = true;            
            this.m_handlingBackgroundWorker.DoWork += new DoWorkEventHandler(m_handlingBackgroundWorker_DoWork);
            this.m_handlingBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(m_handlingBackgroundWorker_ProgressChanged);
            m_handlingBackgroundWorker.RunWorkerAsync();
        }

        private void StartUpdateNXRStatus()
        {
            if (this.OnStartUpdateNXRStatusEvent != null)
            {
                this.OnStartUpdateNXRStatusEvent(m_currentNXR);
            }
        }

        /// <summary>
        /// Reports the login outcome for the current NXR, using CannotConnect when no login result
        /// was stored. Exceptions thrown by subscribers are swallowed, so the progress handler
        /// still reaches the Set that releases the worker.
        /// </summary>
        private void FinishUpdateNXRStatus()
        {
            try
            {
                if (this.OnFinishUpdateNXRStatusEvent != null)
                {
                    if (m_loginResultObj != null)
                    {
                        this.OnFinishUpdateNXRStatusEvent(m_currentNXR, m_loginResultObj.LoginResultType);
                    }
                    else
                    {
                        this.OnFinishUpdateNXRStatusEvent(m_currentNXR, LoginResultObj.LoginResultTypes.CannotConnect);
                    }
                }
            }
            catch {
            }
        }
        private void FinishUpdateAllNXRStatus()
        {
            if (this.OnFinishUpdateAllNXRStatusEvent != null)
            {
                this.OnFinishUpdateAllNXRStatusEvent();
            }
        }
        /// <summary>
        /// Runs through the BackgroundWorker's progress mechanism, so subscribers are called on the
        /// context that started the worker rather than on the worker thread. After raising a
        /// per-NXR event it sets the matching manual-reset event, ending the worker's wait in
        /// StartUpdateNXRs; without that Set the worker would stall for the full timeout.
        /// </summary>
        void m_handlingBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == (int)ReportingStatus.FinishUpdateAllNXR)
            {
                FinishUpdateAllNXRStatus();
            }
            else if (e.ProgressPercentage == (int)ReportingStatus.FinishUpdateNXR)
            {                
                FinishUpdateNXRStatus();
                Console.WriteLine("set For FinishUpdateNXR");
                m_autoResetEventForUpdateEachNXR3.Set();
            }
            else if (e.ProgressPercentage == (int)ReportingStatus.StartUpdateNXR)
            {
                StartUpdateNXRStatus();                
                Console.WriteLine("Set for StartUpdateNXR");
                m_autoResetEventForUpdateEachNXR1.Set();
            }
        }
        /// <summary>
        /// Codes passed to ReportProgress as the percentage argument; they are not real percentages
        /// and only tell the progress handler which event to raise.
        /// </summary>
        enum ReportingStatus
        {
            None = 0,
            StartUpdateNXR = 1,
            FinishUpdateNXR = 2,
            FinishUpdateAllNXR = 3,           
        }
   

        private enum NxrStatus
        {
            None = 0,
            UpdateAllNXR = 1,
            UpdateOneNXR = 2,
        
        }

        /// <summary>
        /// Requests an update of every NXR; the null list makes DoWork fetch the NXR list first.
        /// The call is ignored while a run is active. With the flag set, NXRs whose last update
        /// time is no longer the default are skipped.
        /// </summary>
        public void StartUpdateNXR(bool isNeedTpCheckLastUpdateTime)
        {
            if (m_NxrUpdateStatus == NxrStatus.None)
            {
                this.m_isNeedTpCheckLastUpdateTime = isNeedTpCheckLastUpdateTime;
                this.m_NXRList = null;
                this.m_NxrUpdateStatus = NxrStatus.UpdateAllNXR;
            }
        }
        /// <summary>
        /// Requests an update of one NXR through the same all-NXR path: the preset one-item list
        /// makes DoWork skip fetching the NXR list. Ignored while another run is active.
        /// </summary>
        public void StartUpdateNXR(NXR nXR, bool isNeedTpCheckLastUpdateTime)
        {
            if (this.m_NxrUpdateStatus == NxrStatus.None)
            {
                this.m_isNeedTpCheckLastUpdateTime = isNeedTpCheckLastUpdateTime;
                this.m_NXRList = new List<NXR>();
                m_NXRList.Add(nXR);
                this.m_NxrUpdateStatus = NxrStatus.UpdateAllNXR;
            }
        }

        /// <summary>
        /// Worker loop that polls once a second for a requested run. Each run fetches the site
        /// table, then the NXR list if none was preset, each with a 10-second limit; a timeout or
        /// missing reply resets the status, so the request is dropped, not retried. StartUpdateNXRs
        /// runs on this same thread and sets the flow event before it returns, so the final
        /// 5-second wait normally returns at once and only consumes that signal.
        /// </summary>
        private void m_handlingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
          
            while (!_isStoppingThread)
            {
                if (m_NxrUpdateStatus == NxrStatus.UpdateAllNXR)
                {
                    // Cleared so that a reply that never arrives shows up as null below instead of
                    // as the previous run's data.
                    m_siteObjInDB = null;
                    m_ic.GetAllSites(this.m_siteRecvDel);
                    if (!m_autoResetEventForUpdateNXRFlow.WaitOne(10000, false))
                    {
                        AsyncLogWriter.logError(this, "Wait one timeout 0");
                        m_NxrUpdateStatus = NxrStatus.None;
                        Thread.Sleep(250);
                        continue;
                    }
                    if (m_siteObjInDB == null)
                    {
                        AsyncLogWriter.logMessage(this, "m_siteObjInDB is null");
                        m_NxrUpdateStatus = NxrStatus.None;
                        Thread.Sleep(250);
                        continue;
                    }                   

                    if (m_NXRList == null)
                    {
                        m_ic.GetAllNXR(m_nxrRecvDel);
                        if (!m_autoResetEventForUpdateNXRFlow.WaitOne(10000, false))
                        {
                            AsyncLogWriter.logError(this, "Wait one timeout 1");
                            m_NxrUpdateStatus = NxrStatus.None;
                            Thread.Sleep(250);
                            continue;
                        }
                        if (m_NXRList == null)
                        {
                            AsyncLogWriter.logMessage(this, "m_NXRList is nxr update manager is null");
                            m_NxrUpdateStatus = NxrStatus.None;
                            Thread.Sleep(250);
                            continue;
                        }
                    }
                    StartUpdateNXRs();
                    if (!m_autoResetEventForUpdateNXRFlow.WaitOne(5000, false))
                    {
                        AsyncLogWriter.logError(this, "Wait one timeout 2");
                    }
                    // Back to None so the next StartUpdateNXR call is accepted and status-gated
                    // callbacks that arrive late are ignored.
                    m_NxrUpdateStatus = NxrStatus.None;
                }             
                Thread.Sleep(1000);
            }
        }

        
        /// <summary>
        /// Reply to GetAllSites; stores the array and wakes the wait in DoWork.
        /// </summary>
        private void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteobj)
        {
            m_siteObjInDB = siteobj;
            m_autoResetEventForUpdateNXRFlow.Set();
        }

        /// <summary>
        /// Reply to GetAllNXR; a null array becomes an empty list, so DoWork goes on and simply
        /// processes no NXRs.
        /// </summary>
        private void m_ic_NXRListForm_OnNXRReceivedEvent(object sender, NXR[] nxrs)
        {
            if (nxrs != null)
            {
                m_NXRList = new List<NXR>(nxrs);
            }
            else {
                m_NXRList = new List<NXR>();
            }
            m_autoResetEventForUpdateNXRFlow.Set();
        }

        /// <summary>
        /// Processes the NXRs in list order, one at a time. Example: with the check flag on and
        /// three NXRs of which only the second still has DEFAULT_MIN_VALUE as its last update time,
        /// only the second is processed. An exception ends the loop early, but the all-finished
        /// notice and the flow signal are still sent afterwards, so subscribers are told the run
        /// ended and DoWork's last wait is released.
        /// </summary>
        private void StartUpdateNXRs()
        {
            try
            {
                for (int i = 0; i < m_NXRList.Count; i++)
                {
                    if (m_isNeedTpCheckLastUpdateTime && m_NXRList[i].lastUpdateTime != NXR.DEFAULT_MIN_VALUE)
                    {
                    }
                    else {
                        m_currentNXR = m_NXRList[i];
                        m_autoResetEventForUpdateEachNXR1.Reset();
                        m_handlingBackgroundWorker.ReportProgress((int)ReportingStatus.StartUpdateNXR);
                        m_autoResetEventForUpdateEachNXR1.WaitOne(DEFAULT_TIME_OUT_TIME, false);

                        // Reset for each NXR so the counts and login result of the previous device
                        // do not carry over to this one.
                        m_numberOfSiteToAdd = 0;
                        m_numberOfSiteToHaveBeenAdded = 0;
                        m_loginResultObj = null;
                        // The settings reply stores the login result and sets event 2; if posting
                        // returns false nothing is waited for and the result stays null.
                        if (m_nXRSettingManager.PostNXRSettingsFiles(m_currentNXR))
                        {
                            m_autoResetEventForUpdateEachNXR2.Reset();

                            m_autoResetEventForUpdateEachNXR2.WaitOne(DEFAULT_TIME_OUT_TIME, false);
                        }


                        NXRSettingsManager.ProcessingTypes recordingFilesType = m_nXRSettingManager._processingType;

                        // No settings reply within the timeout is reported as CannotConnect.
                        if (m_loginResultObj == null)
                        {
                            AsyncLogWriter.logMessage(this, "cannot get setting file, so m_loginResultObj is null");
                            m_loginResultObj = new LoginResultObj(LoginResultObj.LoginResultTypes.CannotConnect);                          

                            m_autoResetEventForUpdateEachNXR3.Reset();
                            this.m_handlingBackgroundWorker.ReportProgress((int)ReportingStatus.FinishUpdateNXR);
                            m_autoResetEventForUpdateEachNXR3.WaitOne(DEFAULT_TIME_OUT_TIME, false);

                        }
                        else if (m_loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.CannotConnect || m_loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.WrongUsernamePassword || m_loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.WrongSecurityMode || m_loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.WrongSecurityMode_NXREditionMismatched)
                        {
                            // A failed login ends the work on this NXR here: the device record is
                            // not sent and its sites are left untouched.
                            AsyncLogWriter.logMessage(this, "login nxr failed");
                            m_autoResetEventForUpdateEachNXR3.Reset();
                            this.m_handlingBackgroundWorker.ReportProgress((int)ReportingStatus.FinishUpdateNXR);
                            m_autoResetEventForUpdateEachNXR3.WaitOne(DEFAULT_TIME_OUT_TIME, false);
                        }
                        else
                        {
                            m_autoResetEventForUpdateEachNXR5.Reset();
                            // A negative return skips the ack wait and the site steps; only the
                            // finish notice follows.
                            int ret = m_ic.UpdateNXR(m_currentNXR);
                            if (ret >= 0)
                            {
                                m_autoResetEventForUpdateEachNXR5.WaitOne(DEFAULT_TIME_OUT_TIME, false);


                                // isSupportLiveStream was just copied from the settings reply. A
                                // device without live stream gets an empty channel list, which
                                // still runs the sync and so deletes every sureREC site stored
                                // under this NXR's ID.
                                if (m_currentNXR.isSupportLiveStream)
                                {
                                    // Set to null first so that if no recording reply arrives in
                                    // time, the sync below is skipped instead of running on stale
                                    // channels.
                                    m_nXRSiteRecordingInfoListCurrent = null;
                                    m_autoResetEventForUpdateEachNXR4.Reset();
                                    if (m_nXRSettingManager.PostNXRRecordingFiles(m_currentNXR))
                                    {
                                        m_autoResetEventForUpdateEachNXR4.WaitOne(DEFAULT_TIME_OUT_TIME, false);
                                    }
                                }
                                else {
                                    m_nXRSiteRecordingInfoListCurrent = new List<NXRSiteRecordingInfo>();
                                }


                                if (m_nXRSiteRecordingInfoListCurrent != null)
                                {
                                    m_autoResetEventForUpdateEachNXR6.Reset();
                                    CompareAndUpdateSiteDifferentForNXRAndSiteTable(m_currentNXR.ID);
                                    // Event 6 is set inside the sync call when no sites were
                                    // added, or later by the inserted-site callback that confirms
                                    // the last add; the longer 50-second limit leaves time for
                                    // those round trips.
                                    m_autoResetEventForUpdateEachNXR6.WaitOne(50000, false);
                                }
                            }
                            m_autoResetEventForUpdateEachNXR3.Reset();
                            this.m_handlingBackgroundWorker.ReportProgress((int)ReportingStatus.FinishUpdateNXR);
                            m_autoResetEventForUpdateEachNXR3.WaitOne(DEFAULT_TIME_OUT_TIME, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            m_handlingBackgroundWorker.ReportProgress((int)ReportingStatus.FinishUpdateAllNXR);
            m_autoResetEventForUpdateNXRFlow.Set();
        }

        /// <summary>
        /// Settings reply for the current NXR; replies arriving while no run is active are ignored.
        /// On success it copies the device limits onto the NXR and stamps lastUpdateTime with the
        /// local time, which makes later runs with the check flag skip this NXR.
        /// </summary>
        void nxrSettingManager_OnPostSettingFileReceivedEvent(NXRSettingObj nXRSettingObj, LoginResultObj loginResultObj)
        {
            if (m_NxrUpdateStatus != NxrStatus.None)
            {
                m_loginResultObj = loginResultObj;
                if (loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.Success)
                {
                    if (m_currentNXR != null)
                    {
                        m_currentNXR.MXFrameRateLimit = nXRSettingObj.MXFrameRateLimit;
                        m_currentNXR.NXFrameRateLimit = nXRSettingObj.NXFrameRateLimit;
                        m_currentNXR.HDFrameRateRatio = nXRSettingObj.HDFrameRateRatio;
                        m_currentNXR.FullFrameRateRatio = nXRSettingObj.FullFrameRateRatio;
                        m_currentNXR.QuadFrameRateRatio = nXRSettingObj.QuadFrameRateRatio;
                        m_currentNXR.TotalFrameRateLimit = nXRSettingObj.TotalFrameRateLimit;                       
                        m_currentNXR.maxCamera = nXRSettingObj.MaxCamera;
                        m_currentNXR.isSupportLiveStream = nXRSettingObj.IsSupportLiveStream;
                        m_currentNXR.lastUpdateTime = DateTime.Now;
                    }
                }
                 System.Console.WriteLine("set NXRSetttingFileUpdate");
                m_autoResetEventForUpdateEachNXR2.Set();
            }
        }

        /// <summary>
        /// Stores the list reference it is given as the current channels and wakes the wait in
        /// StartUpdateNXRs.
        /// </summary>
        void nxrSettingManager_OnPostRecordingFileReceivedEvent(List<NXRSiteRecordingInfo> nXRSiteRecordingInfoList)
        {
            if (m_NxrUpdateStatus != NxrStatus.None)
            {
                this.m_nXRSiteRecordingInfoListCurrent = nXRSiteRecordingInfoList;              

                System.Console.WriteLine("set 4 nxrSettingManager_OnPostRecordingFileReceivedEvent");
                m_autoResetEventForUpdateEachNXR4.Set();
            }

        }

        /// <summary>
        /// Info client's confirmation of UpdateNXR; only acted on during a run.
        /// </summary>
        void m_ic_OnNXRUpdatedAck(object sender)
        {
            if (m_NxrUpdateStatus == NxrStatus.UpdateAllNXR)
            {
                System.Console.WriteLine("set 5 m_ic_OnNXRUpdatedAck");
                m_autoResetEventForUpdateEachNXR5.Set();
            }
           
        }

        /// <summary>
        /// Builds one sureREC site for each reported recording channel, using the current NXR's
        /// address, credentials and ID. Phone is the IP alone for addresses
        /// EnvironmentManager.IsSureLinkAddr accepts; otherwise it is IP and port joined by a
        /// colon, e.g. host with port 80 gives host:80. Security_mode is 0 only for an empty user
        /// name. Returns an empty list when no channels are known.
        /// </summary>
        public List<SiteObj> GetSiteObjListFromNXR()
        {
            
            if (this.m_nXRSiteRecordingInfoListCurrent != null)
            {
                List<SiteObj> siteObjList = new List<SiteObj>();
                for (int i = 0; i < m_nXRSiteRecordingInfoListCurrent.Count; i++)
                {
                    SiteObj siteObj = new SiteObj();
                    siteObj.Name = m_nXRSiteRecordingInfoListCurrent[i].DisplayName;

                    if(EnvironmentManager.IsSureLinkAddr(this.m_currentNXR.IP))
                    {
                        siteObj.Phone = m_currentNXR.IP;
                    }
                    else {
                        siteObj.Phone = m_currentNXR.IP + ":" + m_currentNXR.port;
                    }
                    
                    siteObj.Serial_Num = m_nXRSiteRecordingInfoListCurrent[i].NXRSerialNum;
                    siteObj.userName = m_currentNXR.username;
                    siteObj.Password = m_currentNXR.password;
                    siteObj.siteType = SiteType.sureREC;
                    if (siteObj.userName == string.Empty)
                    {
                        siteObj.Security_mode = 0;
                    }
                    else
                    {
                        siteObj.Security_mode = 1;
                    }
                    siteObj.CustomerID = m_currentNXR.ID;
                    siteObj.Dev_Type = ((int)m_currentNXR.throughputType).ToString(); 
                    siteObjList.Add(siteObj);
                }
                return siteObjList;
            }
            else {
                return new List<SiteObj>();
            }
        }
       
        /// <summary>
        /// Brings the snapshot site table in line with the NXR's channels. A channel matches a
        /// table row when both are sureREC, the serials are equal and the customer IDs are equal as
        /// integers. A match copies the row's SiteID and calls UpdateSite only if some field
        /// differs; no match calls AddSite. Rows of this customer whose serial no channel has are
        /// deleted. Example: channels A and B against rows B and C give an add for A, an update for
        /// B if it changed, and a delete for C.
        /// </summary>
        private void CompareAndUpdateSiteDifferentForNXRAndSiteTable(string customerID)
        {           
            List<SiteObj> siteObjListFromNXR = GetSiteObjListFromNXR();
            
            for (int i = 0; i < siteObjListFromNXR.Count; i++)
            {
                bool isUpdate = false;
                bool isNeedUpdateSite = false;
                // Every row is scanned; if several rows match, the last one's SiteID is kept.
                for (int j = 0; j < m_siteObjInDB.Length; j++)
                {
                    if (m_siteObjInDB[j].siteType == SiteType.sureREC && m_siteObjInDB[j].Serial_Num == siteObjListFromNXR[i].Serial_Num && Convert.ToInt32(m_siteObjInDB[j].CustomerID) == Convert.ToInt32(siteObjListFromNXR[i].CustomerID))
                    {
                        siteObjListFromNXR[i].SiteID = m_siteObjInDB[j].SiteID;
                        if (siteObjListFromNXR[i].Name != m_siteObjInDB[j].Name || siteObjListFromNXR[i].Phone != m_siteObjInDB[j].Phone
                            || siteObjListFromNXR[i].Serial_Num != m_siteObjInDB[j].Serial_Num
                            || siteObjListFromNXR[i].userName != m_siteObjInDB[j].userName
                            || siteObjListFromNXR[i].Password != m_siteObjInDB[j].Password
                            || siteObjListFromNXR[i].Security_mode != m_siteObjInDB[j].Security_mode
                            || siteObjListFromNXR[i].Dev_Type != m_siteObjInDB[j].Dev_Type)
                        {
                            isNeedUpdateSite = true;
                        }

                        isUpdate = true;
                    }
                }

                if (isUpdate)
                {
                    if (isNeedUpdateSite)
                    {
                        m_ic.UpdateSite(siteObjListFromNXR[i]);
                    }
                }
                else
                {
                    m_numberOfSiteToAdd++;
                    m_ic.AddSite(siteObjListFromNXR[i]);
                }
            }
            for (int i = 0; i < m_siteObjInDB.Length; i++)
            {
                // Only rows under this NXR's customer ID can be deleted, so sites belonging to
                // other NXRs are kept.
                if (m_siteObjInDB[i].siteType == SiteType.sureREC && Convert.ToInt32(m_siteObjInDB[i].CustomerID) == Convert.ToInt32(customerID.ToString()))
                {
                    bool isExitInNXR = false;
                    for (int j = 0; j < siteObjListFromNXR.Count; j++)
                    {
                        if (m_siteObjInDB[i].Serial_Num == siteObjListFromNXR[j].Serial_Num)
                        {
                            isExitInNXR = true;
                        }
                    }

                    if (!isExitInNXR)
                    {
                        m_ic.DeleteSite(m_siteObjInDB[i].SiteID);
                    }
                }
            }

            // Covers the case with no adds: the counts are 0 and 0, so event 6 is set at once.
            SetAutoResetEventForUpdateNXR();
        }

        /// <summary>
        /// Sets event 6 once every add requested for this NXR has been confirmed. Example: two
        /// AddSite calls leave 0 of 2 after the sync; the second inserted callback brings the count
        /// to 2 of 2 and sets the event.
        /// </summary>
        void SetAutoResetEventForUpdateNXR()
        {
            if (m_numberOfSiteToHaveBeenAdded == m_numberOfSiteToAdd)
            {
                Console.WriteLine("set 6 SetAutoResetEventForUpdateNXR");
                m_autoResetEventForUpdateEachNXR6.Set();
            }
        }     

        /// <summary>
        /// Confirmation of an AddSite during a run; gives the new site one enabled camera named CAM
        /// 1 and the other site settings value "1", then counts it.
        /// </summary>
        private void m_ic_OnSiteInsertedEvent(object sender, string new_site_id)
        {
            if (m_NxrUpdateStatus == NxrStatus.UpdateAllNXR)
            {
                m_numberOfSiteToHaveBeenAdded++;

                m_ic.InsertCameraNameList(new_site_id, new string[] { "CAM 1" }, 1, new bool[] { true });
                m_ic.InsertOtherSiteSettings(new_site_id, "1");

                SetAutoResetEventForUpdateNXR();
            }

        }


        /// <summary>
        /// Callback types passed to GetAllNXR and GetAllSites; the constructor keeps one instance
        /// of each for reuse on every run.
        /// </summary>
        public delegate void NXRReceiveDel(object sender, NXR[] nxrs);

        public delegate void SiteReceiveDel(object sender, SiteObj[] siteObj);

     
        bool m_isNeedTpCheckLastUpdateTime;
        /// <summary>
        /// Written by the public StartUpdateNXR calls and by the worker; it decides whether new
        /// requests are accepted and whether status-gated callbacks act.
        /// </summary>
        NxrStatus m_NxrUpdateStatus = NxrStatus.None;
        bool _isStoppingThread = false;
        BackgroundWorker m_handlingBackgroundWorker;
     

        NXRSettingsManager m_nxrSettingsManagerForUpdate;

        LoginResultObj m_loginResultObj;

        /// <summary>
        /// Stops and detaches the manager: the flag makes the worker loop exit at its next check,
        /// which may come only after the current run ends, and the settings manager passed in is
        /// disposed here. Removing handlers with new delegate instances works because delegates
        /// compare equal by target and method.
        /// </summary>
        public void CloseHandle()
        {
            this._isStoppingThread = true;
            this.m_handlingBackgroundWorker.DoWork -= new DoWorkEventHandler(m_handlingBackgroundWorker_DoWork);
            this.m_handlingBackgroundWorker.ProgressChanged -= new ProgressChangedEventHandler(m_handlingBackgroundWorker_ProgressChanged);
            this.m_nXRSettingManager.OnPostSettingFileReceivedEvent -= new NXRSettingsManager.PostSettingFileReceivedEvent(nxrSettingManager_OnPostSettingFileReceivedEvent);
            this.m_nXRSettingManager.OnPostRecordingFileReceivedEvent -= new NXRSettingsManager.PostRecordingFileReceivedEvent(nxrSettingManager_OnPostRecordingFileReceivedEvent);
            this.m_nXRSettingManager.Dispose();
            this.m_ic.OnNXRReceivedEvent -= new VVInfoClient.NXRReceivedEvent(m_ic_NXRListForm_OnNXRReceivedEvent);
            this.m_ic.OnSiteInsertedEvent -= new VVInfoClient.SiteInsertedEvent(m_ic_OnSiteInsertedEvent);
            this.m_ic.OnSiteReceivedEvent -= new IC.VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            this.m_ic.OnNXRUpdatedAck -= new IC.VVInfoClient.NXRUpdatedAck(m_ic_OnNXRUpdatedAck);
        }


   

    }
}
