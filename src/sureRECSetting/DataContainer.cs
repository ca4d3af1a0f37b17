/*
 * Holds the data the SureRec settings screens draw from: a camera list built from the site tree,
 * one SureRecSettingDataContainer per NXR with manual and schedule recording tables, schedule
 * templates, and per-camera HD resolution read from an NXR. A settings refresh runs in steps.
 * DC_refreshSRecSiteSetting requests the NXR list and asks the settings manager to post SureRec
 * settings to the DB. When that post completes, the site recording info is requested, and
 * whichever of the NXR reply and the site recording reply arrives second triggers
 * DC_sRecSettingReadyForRefresh to rebuild the containers. Callers register one-shot callbacks for
 * rebuilt settings or templates, while a Windows Forms timer polls a site info file every two
 * seconds and reports resolution changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarraRex.Objects;
using CommonClass;
using IC;
using System.Data;
using VV.Recording.sureRECSetting;

namespace sureRECSetting {
    /// <summary>
    /// A data container to store structured data read from DB
    /// </summary>
    public class DataContainer {
        /// <summary>
        /// Static, so the sequence is shared by every DataContainer and is never reset; the first
        /// call returns 0, the next 1, and so on across refreshes.
        /// </summary>
        private static int m_uniqueCounter = 0;

        /// <summary>
        /// DataSet of CamList
        /// </summary>
        public CamListDataSet m_camListDataSet;
        /// <summary>
        /// SureRec settings including: SureRecId, SureRecName, SureRecIP, scheduleDataSet, manualDataSet
        /// </summary>
        public List<SureRecSettingDataContainer> m_sRecSettingList;
        /// <summary>
        /// Delegate to call function when SureRecSetting refreshed
        /// </summary>
        public delegate void DC_delegateOnSRecSettingRefreshed();
        /// <summary>
        /// Holds at most one pending callback, because it is only ever assigned with "="; it fires
        /// once at the end of DC_sRecSettingReadyForRefresh and is then cleared.
        /// </summary>
        private event DC_delegateOnSRecSettingRefreshed m_onSRecSettingRefreshed;

        /// <summary>
        /// One-shot callback for the template reply; cleared after it is invoked.
        /// </summary>
        private event DC_delegateOnScheduleTemplateRefreshed m_onScheduleTemplateRefreshed;
        public delegate void DC_delegateOnScheduleTemplateRefreshed();

        public delegate void OnSiteInfoUpdated();
        /// <summary>
        /// Called when the polled site info shows a newer HD resolution, and also at start when
        /// slot data already exists.
        /// </summary>
        private OnSiteInfoUpdated m_onSiteInfoUpdated;

        private static DateTime kRefDateTime = new DateTime(1970, 1, 1);

        /// <summary>
        /// Last HD resolution seen for one camera slot, together with the update_time counter it
        /// came with; a larger counter means newer data.
        /// </summary>
        public struct HDResGroup
        {
            public NXRRecordingHDRes m_hdResolution;
            public long m_lastUpdateCount;
        }
        /// <summary>
        /// Slot i is read from the INI section "CAM_" + (i + 1), so slot 0 is CAM_1 and slot 63 is
        /// CAM_64.
        /// </summary>
        public HDResGroup[] m_hdResGroup = new HDResGroup[64];

        private SiteTreeViewManager m_p_siteTreeViewManager;
        public NXRSettingsManager m_p_nxrSettingManager;
        public IC.VVInfoClient m_p_ic;
        /// <summary>
        /// Null while a refresh is pending; together with m_nxrs, it gates the rebuild until both
        /// replies are in.
        /// </summary>
        private List<NXRSiteRecordingInfo> m_allSiteRecordingInfoList;
        /// <summary>
        /// Null until the NXR reply arrives; the site info timer skips its work while this is null.
        /// </summary>
        public NXR[] m_nxrs;
        public List<NXRSiteRecordingTemplateInfo> m_scheduleTemplateInfoList;

        private delegate void GetAllNXRSiteRecordingInfoReceivedDel(object sender, List<NXRSiteRecordingInfo> siteRecordingInfoList);
        /// <summary>
        /// Delegates are kept in fields so the same instance can be added to an event and later
        /// removed with -=.
        /// </summary>
        GetAllNXRSiteRecordingInfoReceivedDel m_delAllNXRSiteRecordingInfo;
        VVInfoClient.NXRReceivedEvent m_delAllNXR;
        NXRSettingsManager.PostUpdateAllRecordingInfoFromSureRecToDBEvent m_delAllRecordingInfoFromSureRecToDB;
        /// <summary>
        /// Set to true only once the matching data has been built; DC_refreshSRecSiteSetting resets
        /// the settings flag to false.
        /// </summary>
        private bool m_isCamListReady;
        private bool m_isSRecSettingReady;
        /// <summary>
        /// IDs reported by the post-to-DB step; DC_sRecSettingReadyForRefresh reads them to mark
        /// each container as disconnected or unauthorized.
        /// </summary>
        private List<int> m_sRecCannotBeUpdatedList;
        private List<int> m_sRecNotAuthorizedList;

        private System.Windows.Forms.Timer m_siteInfoTimer;
        /// <summary>
        /// Index into both m_nxrs and m_hdResGroup for the NXR being polled; -1 until
        /// DC_siteInfoUpdateStart sets it.
        /// </summary>
        private int m_siteInfoUpdatingIdx = -1;

        /// <summary>
        /// Holds each URL that occurred more than once during the last rebuild, stored without its
        /// counter prefix.
        /// </summary>
        public List<string> m_duplicatedUrls = new List<string>();

        /// <summary>
        /// Builds the empty cam list DataSet and binds the reply handlers, and sets every HD slot
        /// to Unknown with count 0 so the first positive count read is treated as a baseline.
        /// </summary>
        public DataContainer()
        {
            m_sRecSettingList = new List<SureRecSettingDataContainer>();

            DC_initCamListDataSet();

            m_delAllNXRSiteRecordingInfo = new GetAllNXRSiteRecordingInfoReceivedDel(m_ic_OnGetAllNXRSiteRecordingInfoReceivedEvent);
            m_delAllRecordingInfoFromSureRecToDB = new NXRSettingsManager.PostUpdateAllRecordingInfoFromSureRecToDBEvent(m_p_nxrSettingManager_OnPostUpdateAllRecordingInfoFromSureRecToDBEvent);
            m_delAllNXR = new VVInfoClient.NXRReceivedEvent(m_p_ic_OnAllNXRReceived);
            // This field and m_delAllNXR both point at m_p_ic_OnAllNXRReceived, so the NXR reply
            // can arrive either as the event or as the callback passed to GetAllNXR.
            m_nxrRecvDel = new NXRReceiveDel(m_p_ic_OnAllNXRReceived);

            for(int i=0;i<m_hdResGroup.Length;i++)
            {
                m_hdResGroup[i].m_hdResolution = NXRRecordingHDRes.Unknown;
                m_hdResGroup[i].m_lastUpdateCount = 0;
            }
        }

        /// <summary>
        /// Start timer to update site information from Xer
        /// </summary>
        public void DC_siteInfoUpdateStart(int idx, OnSiteInfoUpdated fn)
        {
            // The timer is created and wired only once, so repeated start calls don't attach extra
            // Tick handlers.
            if (m_siteInfoTimer == null)
            {
                m_siteInfoTimer = new System.Windows.Forms.Timer();
                m_siteInfoTimer.Interval = 2000;
                m_siteInfoTimer.Tick += new EventHandler(m_siteInfoTimer_Tick);
            }
            m_siteInfoTimer.Start();

            // Changing the index redirects later ticks to another NXR without restarting the
            // timer.
            m_siteInfoUpdatingIdx = idx;
            m_onSiteInfoUpdated = fn;

            // A count above zero means this slot already holds a resolution, so the caller is told
            // at once instead of waiting for the next change.
            if (m_hdResGroup[idx].m_lastUpdateCount > 0 && m_onSiteInfoUpdated!=null)
            {
                m_onSiteInfoUpdated();
            }
        }

        /// <summary>
        /// Timer to update site information
        /// </summary>
        private void m_siteInfoTimer_Tick(object sender, EventArgs e)
        {
            // Ticks that come before the NXR list has arrived do nothing.
            if (m_nxrs == null)
                return;

            bool isFileNotFound = false;
            // A null result ends this tick; the next tick, two seconds later, tries again.
            List<string> listOfContent = m_p_nxrSettingManager.GetFileFromNXR(m_nxrs[m_siteInfoUpdatingIdx], "SiteInfo.dat", ref isFileNotFound);
            if (listOfContent == null)
                return;

            IniParser iniParser = new IniParser();
            iniParser.IP_initWithListOfContent(listOfContent);
            bool bChangedOccured = false;

            if (isFileNotFound==true)
            {
                for (int i = 0;i < m_hdResGroup.Length; i++)
                {
                    // Slots whose section is missing keep their previous values.
                    if (iniParser.IP_selectSection("CAM_" + (i + 1)))
                    {
                        long count = Convert.ToInt64(iniParser.IP_getValueByType("update_time"));
                        NXRRecordingHDRes hdRes = (NXRRecordingHDRes)Convert.ToInt32(iniParser.IP_getValueByType("hd_resolution"));
                        // A count of zero or below means no update is recorded for the camera, so
                        // the slot is left as is.
                        if (count > 0)
                        {
                            // The first positive count only records a baseline and raises no
                            // change. Example: stored 0, read 100 sets the count to 100 with no
                            // callback; a later read of 150 stores the new resolution and count
                            // and flags a change, while reading 100 again changes nothing.
                            if (m_hdResGroup[i].m_lastUpdateCount > 0)
                            {
                                if (m_hdResGroup[i].m_lastUpdateCount < count)
                                {
                                    m_hdResGroup[i].m_hdResolution = hdRes;
                                    m_hdResGroup[i].m_lastUpdateCount = count;
                                    bChangedOccured = true;
                                }
                            }
                            else
                            {
                                m_hdResGroup[i].m_lastUpdateCount = count;
                            }
                        }
                    }
                }
            }

            // The callback runs at most once per tick, however many slots changed.
            if (bChangedOccured)
            {
                if (m_onSiteInfoUpdated != null)
                {
                    m_onSiteInfoUpdated();
                }
            }
        }

        /// <summary>
        /// Stop timer to update site information
        /// </summary>
        public void DC_siteInfoUpdateStop()
        {
            // Stopping keeps the timer object, so a later start reuses it with its single Tick
            // handler.
            if (m_siteInfoTimer != null)
            {
                m_siteInfoTimer.Stop();
            }
        }

        /// <summary>
        /// Get unique counter for ordering purpose
        /// </summary>
        public int DC_getUniqueVal()
        {
            // Post-increment: returns the current value, then advances it.
            return m_uniqueCounter++;
        }

        /// <summary>
        /// Check if URL in each Site Recording Settings are correct
        /// </summary>
        public SureRecSettingDataContainer.CheckResult DC_checkEntries(ref List<string> urls)
        {
            SureRecSettingDataContainer.CheckResult result = SureRecSettingDataContainer.CheckResult.Normal;

            // Only connected SureRecs are checked; the shared result is passed by ref so each
            // container can change it, and it stays Normal if none are connected.
            foreach (SureRecSettingDataContainer oSrins in m_sRecSettingList) {

                if (oSrins.m_isSRecConnected == true) {
                    oSrins.SC_checkEntries(ref urls, ref result);
                }
            }
            return result;
        }

        /// <summary>
        /// True if cam list is ready to be drawn in treeviewer
        /// </summary>
        public bool DC_isCamListReady
        {
            get
            {
                return m_isCamListReady;
            }
        }

        /// <summary>
        /// True if SureRecSetting and cam site assignment is ready to be drawn in treeviewer
        /// </summary>
        public bool DC_isSRecSettingReady
        {
            get
            {
                return m_isSRecSettingReady;
            }
        }

        /// <summary>
        /// Wait SRecSetting to be ready and call a function
        /// </summary>
        public void DC_waitSRecSettingRefreshed(DC_delegateOnSRecSettingRefreshed del)
        {
            // Any earlier pending callback is dropped, so only the latest caller is notified.
            if (m_onSRecSettingRefreshed != null)
            {
                m_onSRecSettingRefreshed = null;
            }
            m_onSRecSettingRefreshed = del;
        }

        /// <summary>
        /// Initialize empty DataSet CamList
        /// </summary>
        private void DC_initCamListDataSet()
        {
            this.m_camListDataSet = new CamListDataSet();
            // BeginInit and EndInit bracket the property setup as the DataSet's initialization;
            // IncludeSchema makes serialization carry the schema along with the data.
            this.m_camListDataSet.BeginInit();

            this.m_camListDataSet.DataSetName = "CamListDataSet";
            this.m_camListDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            this.m_camListDataSet.EndInit();
        }

        /// <summary>
        /// Set reference of SiteTreeView
        /// </summary>
        public void DC_setSiteTreeViewManager(SiteTreeViewManager mgr)
        {
            m_p_siteTreeViewManager = mgr;
        }

        /// <summary>
        /// Set reference of NxrSettingsManager and vmsclientIC
        /// </summary>
        public void DC_setNxrSettingManager(NXRSettingsManager mgr, VVInfoClient ic)
        {
            // Only the first non-null manager and client are kept; later calls leave the existing
            // references in place.
            if (m_p_nxrSettingManager == null)
            {
                m_p_nxrSettingManager = mgr;
            }

            if (m_p_ic == null)
            {
                m_p_ic = ic;
                // Subscribed once, when the client is first set, so site recording replies reach
                // the rebuild handler.
                m_p_ic.OnGetAllNXRSiteRecordingInfoReceivedEvent += new VVInfoClient.GetAllNXRSiteRecordingInfoReceivedEvent(m_ic_OnGetAllNXRSiteRecordingInfoReceivedEvent);
            }
        }

        public void DC_refreshScheduleTemplate(DC_delegateOnScheduleTemplateRefreshed del)
        {
            // The handler is attached to the event and also passed as the request callback; the
            // one-shot callback is cleared after its first run.
            m_onScheduleTemplateRefreshed = del;
            m_p_ic.OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent += new VVInfoClient.GetAllNXRSiteRecordingTemplateInfoReceivedEvent(m_p_ic_OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent);
            m_p_ic.GetAllNXRSiteRecordingTemplateInfo(new VVInfoClient.GetAllNXRSiteRecordingTemplateInfoReceivedEvent(m_p_ic_OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent));
        }

        /// <summary>
        /// Store the received schedule templates and call a function
        /// </summary>
        private void m_p_ic_OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent(object sender, List<NXRSiteRecordingTemplateInfo> templateInfo)
        {
            // A null reply becomes an empty list so the template lookups can loop over it without
            // a null check.
            if (templateInfo == null)
            {
                this.m_scheduleTemplateInfoList = new List<NXRSiteRecordingTemplateInfo>();
            }
            else
            {
                this.m_scheduleTemplateInfoList = templateInfo;
            }

            if (m_onScheduleTemplateRefreshed != null)
            {
                this.m_onScheduleTemplateRefreshed();
                this.m_onScheduleTemplateRefreshed = null;
            }

        }

        /// <summary>
        /// Get every sites and assign to CamList
        /// </summary>
        public void DC_refreshCamList()
        {
            // Rows are cleared first, so the table mirrors the site tree exactly after each call.
            SiteObj[] siteObjs = m_p_siteTreeViewManager.GetSiteObjs();

            DataRowCollection rows = m_camListDataSet.TableCamList.Rows;
            rows.Clear();
            for (int j = 0; j < siteObjs.Length; j++)
            {
                GarraRex.Objects.SiteObj site = siteObjs[j];

                TxerTypes serverType = SureRecTools.SC_serial2ServerType(site.siteType, site.Serial_Num, site.Model);
                // Only these eight server types are listed; a site of any other type is skipped.
                if (serverType != TxerTypes.MX &&
                    serverType != TxerTypes.ONVIF &&
                    serverType != TxerTypes.MXC &&
                    serverType != TxerTypes.NX &&
                    serverType != TxerTypes.MP &&
                    serverType != TxerTypes.MP4 &&
                    serverType != TxerTypes.MP8 &&
                    serverType != TxerTypes.MQ)
                {
                    continue;
                }

                DataRow dataRow = m_camListDataSet.TableCamList.NewRow();

                dataRow[m_camListDataSet.TableCamList.ColDisplayNameColumn] = site.Name;
                // The site's Phone value is what this table stores as the camera URL.
                dataRow[m_camListDataSet.TableCamList.ColUrlColumn] = site.Phone;
                dataRow[m_camListDataSet.TableCamList.ColUsrNameColumn] = site.userName;
                dataRow[m_camListDataSet.TableCamList.ColPwdColumn] = site.Password;
                dataRow[m_camListDataSet.TableCamList.ColServerTypeColumn] = serverType;
                dataRow[m_camListDataSet.TableCamList.ColSiteIdColumn] = site.SiteID;
                dataRow[m_camListDataSet.TableCamList.ColSerialColumn] = site.Serial_Num;
                string company = m_p_siteTreeViewManager.GetCompanyByCustomerId(site.CustomerID);
                dataRow[m_camListDataSet.TableCamList.ColGroupColumn] = company;
                // If Add throws, for example on a constraint violation, that site is left out and
                // the loop goes on with the next one.
                try
                {
                    rows.Add(dataRow);
                }
                catch (Exception)
                {
                }
            }
            // Set even when no site qualified, so the tree can draw an empty list.
            m_isCamListReady = true;
        }

        /// <summary>
        /// To check if any url is existed (Configuration setting by user)
        /// </summary>
        public bool DC_isUrlInSRecSettings(string url)
        {
            // Returns true on the first match, checking the manual table of each SureRec before
            // its schedule table.
            foreach (SureRecSettingDataContainer sr in m_sRecSettingList)
            {
                if (sr.SC_isUrlInManual(url) == true)
                {
                    return true;
                }
                if (sr.SC_isUrlInSchedule(url) == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Refresh SureRecSetting
        /// </summary>
        public void DC_refreshSRecSiteSetting()
        {
            // Clearing both inputs means the rebuild waits until fresh NXR and site recording
            // replies have both arrived.
            m_isSRecSettingReady = false;
            m_nxrs = null;
            m_allSiteRecordingInfoList = null;

            // The event is subscribed and the callback is also passed; the handler unsubscribes
            // the event after its first run.
            this.m_p_ic.OnNXRReceivedEvent+= m_delAllNXR;
            this.m_p_ic.GetAllNXR(m_nxrRecvDel);

            // The site recording request is not sent here; it follows only after this post
            // completes, in the handler below.
            m_p_nxrSettingManager.OnPostUpdateAllRecordingInfoFromSureRecToDBEvent += m_delAllRecordingInfoFromSureRecToDB;
            m_p_nxrSettingManager.PostUpdateAllRecordingInfoFromSureRecToDB();
        }

        /// <summary>
        /// Stop pending requests
        /// </summary>
        public void DC_stopAnyRequest() {
            // Detaching first means an aborted or late completion no longer starts the site
            // recording request.
            m_p_nxrSettingManager.OnPostUpdateAllRecordingInfoFromSureRecToDBEvent -= m_delAllRecordingInfoFromSureRecToDB;
            m_p_nxrSettingManager.AbortHttpRequest();
        }

        /// <summary>
        /// After update SureRecSetting to DB, read all those settings and store in SureRecSettingDataContainer
        /// </summary>
        private void m_p_nxrSettingManager_OnPostUpdateAllRecordingInfoFromSureRecToDBEvent(bool result, List<int> nxrCannotBeUpdatedList, List<int> nxrNotAuthorizedList)
        {
            // The lists must be stored before the site recording request is sent, because the
            // rebuild that follows reads them.
            m_sRecCannotBeUpdatedList = nxrCannotBeUpdatedList;
            m_sRecNotAuthorizedList = nxrNotAuthorizedList;
            m_p_nxrSettingManager.OnPostUpdateAllRecordingInfoFromSureRecToDBEvent -= m_delAllRecordingInfoFromSureRecToDB;
            m_p_ic.GetAllNXRSiteRecordingInfo(m_delAllNXRSiteRecordingInfo);
        }

        /// <summary>
        /// Either success or failed to get NXR, still need to call a function
        /// </summary>
        public delegate void NXRReceiveDel(object sender, NXR[] nxrs);
        NXRReceiveDel m_nxrRecvDel;
        /// <summary>
        /// A null reply is stored as an empty array, so the rebuild still runs and yields an empty
        /// settings list instead of hanging.
        /// </summary>
        private void m_p_ic_OnAllNXRReceived(object sender, NXR[] nxrs)
        {
            if (nxrs != null)
            {
                this.m_nxrs = nxrs;
            }
            else
            {
                // still call function to set as normal
                this.m_nxrs = new NXR[0];
            }

            // m_nxrs is non-null here, so this proceeds only when the site recording reply is
            // already in; otherwise that reply's handler starts the rebuild.
            if (m_nxrs != null && m_allSiteRecordingInfoList != null)
            {
                DC_sRecSettingReadyForRefresh();
            }
            m_p_ic.OnNXRReceivedEvent -= m_delAllNXR;

        }

        /// <summary>
        /// Re-create NXR and NXRSiteRecording from DB
        /// </summary>
        private void m_ic_OnGetAllNXRSiteRecordingInfoReceivedEvent(object sender, List<NXRSiteRecordingInfo> siteRecordingInfoList)
        {
            // Like the NXR handler, a null reply becomes an empty list so the rebuild is not
            // blocked.
            if (siteRecordingInfoList != null)
            {
                this.m_allSiteRecordingInfoList = siteRecordingInfoList;
            }
            else
            {
                // still call function to set as normal
                this.m_allSiteRecordingInfoList = new List<NXRSiteRecordingInfo>();
            }

            // Runs the rebuild only if the NXR reply has already arrived.
            if (m_nxrs != null && m_allSiteRecordingInfoList != null)
            {
                DC_sRecSettingReadyForRefresh();
            }
        }
        /// <summary>
        /// Searches the containers added so far in the current rebuild; the one being built is only
        /// added at the end of its loop pass.
        /// </summary>
        private bool DC_isUrlExist(string url)
        {
            foreach (SureRecSettingDataContainer oSrins in m_sRecSettingList) {
                if (oSrins.SC_isUrlExist(url) == true) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps the list free of repeats using an exact, case-sensitive string compare.
        /// </summary>
        private void DC_addDuplicatedUrl(string url)
        {
            foreach (string s in this.m_duplicatedUrls)
            {
                if (s.Equals(url))
                {
                    return;
                }
            }
            this.m_duplicatedUrls.Add(url);
        }

        /// <summary>
        /// Exact, case-sensitive match against the URLs collected during the last rebuild.
        /// </summary>
        public bool DC_isUrlInDuplicatedList(string url)
        {
            foreach (string s in this.m_duplicatedUrls)
            {
                if (s.Equals(url))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuild the SureRec settings from the NXR list and the site recording info read from DB
        /// </summary>
        private void DC_sRecSettingReadyForRefresh()
        {
            // Both lists are rebuilt from scratch, so earlier containers and duplicate marks are
            // discarded.
            m_duplicatedUrls.Clear();
            m_sRecSettingList.Clear();
            foreach (NXR nxr in m_nxrs)
            {
                // The whole site recording list is scanned once per NXR and filtered by NXR_ID
                // below.
                List<NXRSiteRecordingInfo> dbSiteRecordingInfoList = m_allSiteRecordingInfoList;

                SureRecSettingDataContainer srins = new SureRecSettingDataContainer();
                // Convert.ToInt16 throws OverflowException when the ID lies outside -32768 to
                // 32767.
                srins.m_sRecId = Convert.ToInt16(nxr.ID);
                srins.m_sRecName = nxr.name;
                srins.m_url = nxr.IP;
                srins.m_maxCam = nxr.maxCamera;
                srins.m_maxFrameRateMX = nxr.MXFrameRateLimit;
                srins.m_maxFrameRateNX = nxr.NXFrameRateLimit;
                srins.m_maxFrameRateONVIF = nxr.ONVIFFrameRateLimit;
                srins.m_frameResourceRatioHD = nxr.HDFrameRateRatio;
                srins.m_frameResourceRatioStandard = nxr.FullFrameRateRatio;
                srins.m_frameResourceRatioQuad = nxr.QuadFrameRateRatio;

                // A SureRec counts as connected and authorized unless its ID appears in the
                // matching list from the post-to-DB step.
                bool isSRecConnected = true;
                bool isSRecAuthorized = true;
                foreach (int sRecId in m_sRecCannotBeUpdatedList)
                {
                    if (sRecId == srins.m_sRecId)
                    {
                        isSRecConnected = false;
                        break;
                    }
                }

                foreach (int sRecId in m_sRecNotAuthorizedList)
                {
                    if (sRecId == srins.m_sRecId)
                    {
                        isSRecAuthorized = false;
                        break;
                    }
                }

                srins.m_isSRecConnected = isSRecConnected;
                srins.m_isSRecAuthorized = isSRecAuthorized;

                SureRecDataSet.TableRecordingDataTable manualTable = srins.m_sRecManualDataSet.TableRecording;
                SureRecDataSet.TableRecordingDataTable scheduleTable = srins.m_sRecScheduleDataSet.TableRecording;

                foreach (NXRSiteRecordingInfo nxrSiteRec in dbSiteRecordingInfoList)
                {
                    // The same Int16 conversion as the container ID keeps this comparison in step
                    // with m_sRecId.
                    if (nxrSiteRec.NXR_ID == Convert.ToInt16(nxr.ID))
                    {
                        //add into specific DataSet
                        if (nxrSiteRec.RecordingType == NXRRecordingType.Manual)
                        {
                            // Manual recordings go to the manual table; every other recording type
                            // goes to the schedule table in the else branch.
                            DataRow dataRow = manualTable.NewRow();

                            string displayName = "";
                            string url = "";
                            string userName = "";
                            string password = "";
                            string serialNum = "";
                            TxerTypes serverType = TxerTypes.Others;
                            // With a site ID, the name, URL and login come from the site tree
                            // object and the server type from the DB record.
                            if (nxrSiteRec.IsSiteIDNull == false)
                            {
                                SiteObj site = m_p_siteTreeViewManager.GetSiteObjectBySiteID(nxrSiteRec.SiteID + "");
                                serverType = nxrSiteRec.TransmitterType;
                                url = site.Phone;
                                displayName = site.Name;
                                password = site.Password;
                                userName = site.userName;
                                serialNum = site.Serial_Num;
                            }
                            else
                            {
                                // Without a site ID, the values come from the DB record itself,
                                // and the display name is the NXR IP wrapped in "* [" and "]" to
                                // set such entries apart.
                                serverType = nxrSiteRec.TransmitterType;
                                url = nxrSiteRec.NXRIP;
                                displayName = "* [" + nxrSiteRec.NXRIP + "]";
                                password = nxrSiteRec.NXRPassword;
                                userName = nxrSiteRec.NXRUserName;
                                serialNum = nxrSiteRec.NXRSerialNum;
                                //Decrypt password
                                CommonClass.Encryption enc = new CommonClass.Encryption();
                                // Only the DB-sourced password goes through Decrypt; the site tree
                                // password is used as it is.
                                password = enc.Decrypt(password);
                            }
                            // A URL already seen in this SureRec or in an earlier one gets a
                            // counter prefix so each row's URL differs. Example: a second "cam-a"
                            // with counter 7 becomes "7@cam-a", while the first keeps plain
                            // "cam-a" and "cam-a" is added to the duplicates list.
                            if (srins.SC_isUrlExist(url) == true || this.DC_isUrlExist(url) == true)
                            {
                                DC_addDuplicatedUrl(url);
                                int unique = DC_getUniqueVal();
                                url = unique + "@" + url;
                            }
                            dataRow[manualTable.ColDisplayNameColumn] = displayName;
                            dataRow[manualTable.ColServerColumn] = serverType.ToString();
                            dataRow[manualTable.ColManualRecSubTypeColumn] = nxrSiteRec.ManualRecordingType.ManualEventTypeMask.ToString();
                            dataRow[manualTable.ColUrlColumn] = url;
                            dataRow[manualTable.ColSerialNumColumn] = serialNum;
                            dataRow[manualTable.ColPwdColumn] = password;
                            dataRow[manualTable.ColUsrNameColumn] = userName;
                            dataRow[manualTable.ColFrameRateColumn] = SureRecTools.SC_frameRate2name(nxrSiteRec.RecFrameRate);
                            dataRow[manualTable.ColFrameSizeColumn] = SureRecTools.SC_frameSize2name(nxrSiteRec.RecResolution, serverType);
                            dataRow[manualTable.ColIdColumn] = nxrSiteRec.NXRCamIndex;
                            dataRow[manualTable.ColOnEventFrameRateColumn] = SureRecTools.SC_frameRate2name(nxrSiteRec.EventRecFrameRate);
                            dataRow[manualTable.ColOnEventFrameSizeColumn] = SureRecTools.SC_frameSize2name(nxrSiteRec.EventRecResolution, serverType);
                            dataRow[manualTable.ColOnEventRecExtColumn] = nxrSiteRec.EventRecordingExtention.ToString();
                            dataRow[manualTable.ColOnMotionFrameRateColumn] = SureRecTools.SC_frameRate2name(nxrSiteRec.MotionRecFrameRate);
                            dataRow[manualTable.ColOnMotionFrameSizeColumn] = SureRecTools.SC_frameSize2name(nxrSiteRec.MotionRecResolution, serverType);
                            dataRow[manualTable.ColOnMotionRecExtColumn] = nxrSiteRec.MotionRecordingExtention.ToString();
                            dataRow[manualTable.ColVideoCodecColumn] = SureRecTools.SC_VideoCodecInt2ToName(nxrSiteRec.VideoCodec);
                            dataRow[manualTable.ColVideoCodecProfileColumn] = nxrSiteRec.VideoCodecProfile;
                            dataRow[manualTable.ColVideoQualityColumn] = nxrSiteRec.VideoQuality.ToString();
                            dataRow[manualTable.ColVideoStreamColumn] = nxrSiteRec.VideoStream;
                            dataRow[manualTable.ColConfigurationNameColumn] = nxrSiteRec.ConfigurationName;

                            // The schedule list is flattened into one string per row;
                            // DC_findScheduleTemplateBySchStr turns such a string back into a list
                            // to compare templates.
                            string subStr = ScheduleParser.SP_convertList2Linear(nxrSiteRec.SiteCamSchedule.NXRScheduleList);
                            dataRow[manualTable.ColSchStringColumn] = subStr;
                            manualTable.Rows.Add(dataRow);
                        }
                        else
                        {
                            // Builds the same columns as the manual branch, except that several
                            // values are stored as strings here.
                            DataRow dataRow = scheduleTable.NewRow();

                            string displayName = "";
                            string url = "";
                            string userName = "";
                            string password = "";
                            string serialNum = "";
                            TxerTypes serverType = TxerTypes.Others;
                            if (nxrSiteRec.IsSiteIDNull == false)
                            {
                                SiteObj site = m_p_siteTreeViewManager.GetSiteObjectBySiteID(nxrSiteRec.SiteID + "");
                                // Here the server type is derived from the site's type, serial and
                                // model, whereas the manual branch takes it from the DB record.
                                serverType = SureRecTools.SC_serial2ServerType(site.siteType, site.Serial_Num, site.Model);
                                url = site.Phone;
                                displayName = site.Name;
                                password = site.Password;
                                userName = site.userName;
                                serialNum = site.Serial_Num;
                            }
                            else
                            {
                                serverType = nxrSiteRec.TransmitterType;
                                url = nxrSiteRec.NXRIP;
                                displayName = "* [" + nxrSiteRec.NXRIP + "]";
                                password = nxrSiteRec.NXRPassword;
                                userName = nxrSiteRec.NXRUserName;
                                serialNum = nxrSiteRec.NXRSerialNum;
                                //Decrypt password
                                CommonClass.Encryption enc = new CommonClass.Encryption();
                                password = enc.Decrypt(password);
                            }
                            // Same duplicate handling as the manual branch, sharing the counter
                            // and the duplicates list.
                            if (srins.SC_isUrlExist(url) == true || DC_isUrlExist(url) == true)
                            {
                                DC_addDuplicatedUrl(url);
                                int unique = DC_getUniqueVal();
                                url = unique + "@" + url;
                            }

                            dataRow[scheduleTable.ColDisplayNameColumn] = displayName;
                            dataRow[scheduleTable.ColServerColumn] = serverType.ToString();
                            dataRow[scheduleTable.ColManualRecSubTypeColumn] = nxrSiteRec.ManualRecordingType.ManualEventTypeMask.ToString();
                            dataRow[scheduleTable.ColUrlColumn] = url;
                            dataRow[scheduleTable.ColSerialNumColumn] = serialNum;
                            dataRow[scheduleTable.ColPwdColumn] = password;
                            dataRow[scheduleTable.ColUsrNameColumn] = userName;
                            dataRow[scheduleTable.ColFrameRateColumn] = SureRecTools.SC_frameRate2name(nxrSiteRec.RecFrameRate);
                            dataRow[scheduleTable.ColFrameSizeColumn] = SureRecTools.SC_frameSize2name(nxrSiteRec.RecResolution, serverType);
                            dataRow[scheduleTable.ColIdColumn] = nxrSiteRec.NXRCamIndex;
                            dataRow[scheduleTable.ColOnEventFrameRateColumn] = SureRecTools.SC_frameRate2name(nxrSiteRec.EventRecFrameRate);
                            dataRow[scheduleTable.ColOnEventFrameSizeColumn] = SureRecTools.SC_frameSize2name(nxrSiteRec.EventRecResolution, serverType);
                            dataRow[scheduleTable.ColOnEventRecExtColumn] = nxrSiteRec.EventRecordingExtention.ToString();
                            dataRow[scheduleTable.ColOnMotionFrameRateColumn] = SureRecTools.SC_frameRate2name(nxrSiteRec.MotionRecFrameRate);
                            dataRow[scheduleTable.ColOnMotionFrameSizeColumn] = SureRecTools.SC_frameSize2name(nxrSiteRec.MotionRecResolution, serverType);
                            dataRow[scheduleTable.ColOnMotionRecExtColumn] = nxrSiteRec.MotionRecordingExtention.ToString();
                            dataRow[scheduleTable.ColVideoCodecColumn] = SureRecTools.SC_VideoCodecInt2ToName(nxrSiteRec.VideoCodec);
                            dataRow[scheduleTable.ColVideoCodecProfileColumn] = nxrSiteRec.VideoCodecProfile.ToString();
                            dataRow[scheduleTable.ColVideoQualityColumn] = nxrSiteRec.VideoQuality.ToString();
                            dataRow[scheduleTable.ColVideoStreamColumn] = nxrSiteRec.VideoStream.ToString();
                            dataRow[scheduleTable.ColConfigurationNameColumn] = nxrSiteRec.ConfigurationName.ToString();

                            string subStr = ScheduleParser.SP_convertList2Linear(nxrSiteRec.SiteCamSchedule.NXRScheduleList);
                            dataRow[scheduleTable.ColSchStringColumn] = subStr;
                            scheduleTable.Rows.Add(dataRow);
                        }
                    }
                }
                // Added only after its rows are filled, so DC_isUrlExist covers this SureRec from
                // the next NXR on.
                m_sRecSettingList.Add(srins);
            }
            // The flag is set before the callback runs, so the callback sees the settings as
            // ready.
            m_isSRecSettingReady = true;

            //call callback function
            if (m_onSRecSettingRefreshed != null)
            {
                // Invoked once, then cleared; a caller must register again through
                // DC_waitSRecSettingRefreshed for the next refresh.
                m_onSRecSettingRefreshed();
                m_onSRecSettingRefreshed = null;
            }
        }
        /// <summary>
        /// Find schedule template by template ID
        /// </summary>
        public NXRSiteRecordingTemplateInfo DC_findScheduleTemplateById(int id)
        {
            // Requires that a template reply has arrived, since the list stays null until then;
            // returns the first template with a matching ID, or null.
            for (int i = 0; i < m_scheduleTemplateInfoList.Count; i++)
            {
                if (m_scheduleTemplateInfoList[i].ID == id)
                {
                    return m_scheduleTemplateInfoList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Find schedule template by schedule information
        /// </summary>
        public NXRSiteRecordingTemplateInfo DC_findScheduleTemplateBySchStr(string schStr,
                                                                             NXRRecordingFrameRate onEventFRate, NXRRecordingResolution onEventFSize, int onEventRecExt,
                                                                             NXRRecordingFrameRate onMotionFRate, NXRRecordingResolution onMotionFSize, int onMotionRecExt)
        {
            // The stored linear string is turned back into a list so it can be compared with each
            // template's schedule.
            List<string> schList = ScheduleParser.SP_convertLinear2List(schStr);

            for (int i = 0; i < m_scheduleTemplateInfoList.Count; i++)
            {
                NXRSiteRecordingTemplateInfo t = m_scheduleTemplateInfoList[i];
                // A template matches only when its schedule and all six event and motion settings
                // are equal; the first such template is returned, or null if none matches.
                if (t.IsScheduleEquals(schList) == true &&
                    t.OnEventFRate == onEventFRate && t.OnEventFSize == onEventFSize && t.OnEventRecExt == onEventRecExt &&
                    t.OnMotionFRate == onMotionFRate && t.OnMotionFSize == onMotionFSize && t.OnMotionRecExt == onMotionRecExt)
                {
                    return m_scheduleTemplateInfoList[i];
                }
            }
            return null;
        }
    }
}
