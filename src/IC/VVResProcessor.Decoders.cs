/*
 * Decodes the current server response in m_msg into typed data and raises the matching event. It
 * covers event settings, camera access rights, event suspension times, site camera image info,
 * people-counting logs, and NXR site recording info and templates. Each decoder first checks that
 * its event has a subscriber and otherwise does nothing, so no parsing or storage happens without
 * a listener. List-valued fields arrive as '#'-separated strings that are split and combined by
 * index into one object per entry. Only the suspension-time decoder writes to DbModule, and it
 * does so before its event is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarraRex;
using GarraRex.Objects;
using GarraRex.DebugTools;
using System.Data;

namespace IC
{
	partial class VVResProcessor : ResponseProcessor
	{
        #region Site -- Event setting

        /// <summary>
        /// Copies six fields parsed by EventSettingObj into an EventSettingReceivedData and raises
        /// the event with that copy; nothing runs when no handler is attached.
        /// </summary>
        private void DecodeEventSetting()
        {
            if (OnEventSettingReceivedEvent != null)
            {
                EventSettingObj settingObj = new EventSettingObj();
                // readParameter fills settingObj from the raw parameter list; any other fields it
                // reads are not passed on to handlers.
                settingObj.readParameter(m_msg.body.parameters);
                EventSettingReceivedData data = new EventSettingReceivedData();
                data.siteId = settingObj.siteId;
                data.email = settingObj.email;
                data.disable = settingObj.disable;
                data.phone = settingObj.phone;
                data.cameraUse = settingObj.cameraUse;
                data.entryID = settingObj.entryID;
                OnEventSettingReceivedEvent(this, data);
            }
        }

        #endregion

        #region Site -- Site Camera Access Right

        /// <summary>
        /// Builds a CameraAccessRight from the message and hands that same object to the handlers.
        /// </summary>
        void DecodeCameraAccessRight()
        {
            if (OnCameraAccessRightReceivedEvent != null)
            {
                CameraAccessRight access = new CameraAccessRight();
                access.readParameter(m_msg.body.parameters);
                // Called after readParameter, so the object handlers receive has had both steps
                // applied; keep this order when changing the method.
                access.GetAllCameraInfor();
                OnCameraAccessRightReceivedEvent(this, access);
            }
        }

        #endregion

        #region Site -- Event Suspension Time

        /// <summary>
        /// Collects site id, enable flag and suspension times from named parameters, saves them
        /// through DbModule, then raises the event.
        /// </summary>
        void DecodeEventSuspensionTime()
        {
            if (OnEventSuspensionTimeReceivedEvent != null)
            {
                EventSuspensionTimeReceivedData suspensionTime = new EventSuspensionTimeReceivedData();
                List<string> eventSuspensionTime = new List<string>();
                // Defaults to true when no EtState parameter is present; the comparison is exact
                // and case-sensitive, so only "True" gives true and "true" or "False" give false.
                bool etState = true;
                foreach (CmsMsg.Parameter p in m_msg.body.parameters)
                {
                    // Parameters with other names are ignored; if a name appears twice, the later
                    // value overwrites the earlier one.
                    if (p.name.Equals("SiteID"))
                        suspensionTime.SiteId = p.value;
                    else if (p.name.Equals("EtState"))
                        etState = p.value.Equals("True") ? true : false;
                    else if (p.name.Equals("EventST"))
                    {
                        // Empty pieces are dropped, so "a#b#" yields two entries, not three, and
                        // an empty value yields an empty list.
                        eventSuspensionTime = (from value in p.value.Split('#') where value != "" select value).ToList();
                        // When no EventST parameter arrives, EventSuspensionTime is left unset
                        // while the database call below still gets an empty list.
                        suspensionTime.EventSuspensionTime = eventSuspensionTime.ToArray<string>();
                    }
                }
                // Storage happens before handlers run, so they see data already saved; SiteId is
                // still unset here if no SiteID parameter was sent.
                DbModule.GetInstance().SaveEventTime(suspensionTime.SiteId, etState, eventSuspensionTime);
                OnEventSuspensionTimeReceivedEvent(this, suspensionTime);
            }
        }

        #endregion

        #region Site -- logical matrix

        /// <summary>
        /// All parsing is left to SiteCameraInfoManager.ReadCameraConf; this method only forwards
        /// its result.
        /// </summary>
        void DecodeGetSiteCameraImageInfo()
        {
            if (OnGetSiteCameraImageInfoEvent != null)
            {
                SiteCameraInfoManager infoManager = new SiteCameraInfoManager();
                SiteCameraInfo info = infoManager.ReadCameraConf(m_msg);
                OnGetSiteCameraImageInfoEvent(this, info);
            }
        }

        #endregion

        #region People counting Management

        /// <summary>
        /// The report object reads the whole message itself; this method just creates it and raises
        /// the event.
        /// </summary>
        void DecodeGetPeopleCountingLog()
        {
            if (OnGetPeopleCountingLogReceivedEvent != null)
            {
                NXRPeopleCountingInfoForReport info = new NXRPeopleCountingInfoForReport();
                info.Read(m_msg);
                OnGetPeopleCountingLogReceivedEvent(this, info);
            }
        }

        #endregion

        #region get all NXR Site Recording Info

        /// <summary>
        /// Builds one NXRSiteRecordingInfo per site from parallel '#'-separated lists and raises
        /// the event with the total recording days.
        /// </summary>
        void DecodeGetAllNXRSiteRecordingInfo()
        {
            if (OnGetAllNXRSiteRecordingInfoReceivedEvent != null)
            {
                // Stays -1 if TotalRecordDays cannot be parsed, because the parse throws before
                // the assignment and the catch skips every site.
                int totalRecordingDays = -1;
                List<NXRSiteRecordingInfo> siteInfo = new List<NXRSiteRecordingInfo>();
                // Chooses display format for the dates below: language "US" gives month/day/year,
                // any other language gives year/month/day, both with 24-hour time.
                string formatDate = ProjectResource.GetInstance().projectInfo.Language.Equals("US") ? @"MM/dd/yyyy HH:mm" : @"yyyy/MM/dd HH:mm";
                // Any exception inside is logged, and the event below is still raised with
                // whatever was built before the failure.
                try
                {
                    // int.Parse throws on a non-integer value, jumping to the catch with no sites
                    // added.
                    totalRecordingDays = int.Parse(m_msg.GetParameterValue("TotalRecordDays"));
                    string businessDays = m_msg.GetParameterValue("BusinessDays");
                    string businessHours = m_msg.GetParameterValue("BusinessHours");
                    string sites = m_msg.GetParameterValue("Sites");
                    string cameras = m_msg.GetParameterValue("Cameras");
                    string bitRates = m_msg.GetParameterValue("BitRates");
                    string settingTimes = m_msg.GetParameterValue("SettingTimes");
                    string sendOutTimes = m_msg.GetParameterValue("SendOutTimes");

                    // Splitting an empty string gives one empty element, so empty site, camera and
                    // bit-rate lists still produce one site entry with blank names.
                    string[] allSites = sites.Split('#');
                    string[] allCameras = cameras.Split('#');
                    string[] allBitRates = bitRates.Split('#');
                    string[] allSettingTimes = settingTimes.Split('#');
                    string[] allSendOutTimes = sendOutTimes.Split('#');
                    string[] allBusinessDays = businessDays.Split('#');
                    string[] allBusinessHours = businessHours.Split('#');
                    // Only sites, cameras and bit rates are compared; setting and send-out times
                    // use the same index, so a shorter list throws out to the catch and leaves a
                    // partial list. When the compared counts differ, the list stays empty.
                    if (allSites.Length == allCameras.Length && allSites.Length == allBitRates.Length)
                    {
                        NXRSiteRecordingInfo aSiteInfo = null;
                        DateTime settingTime;
                        DateTime sendOutTime;
                        bool isSendOuted;
                        int bitRate;
                        for (int i = 0; i < allSites.Length; i++)
                        {
                            aSiteInfo = new NXRSiteRecordingInfo();
                            aSiteInfo.SiteName = allSites[i];
                            aSiteInfo.CameraName = allCameras[i];
                            // An unparseable setting time leaves SettingTime unset rather than
                            // failing the entry; TryParse uses the current culture.
                            if (DateTime.TryParse(allSettingTimes[i], out settingTime))
                            {
                                aSiteInfo.SettingTime = settingTime.ToString(formatDate);
                            }
                            // A valid send-out time marks the site as sent out; otherwise the flag
                            // is false and the time is an empty string.
                            if (DateTime.TryParse(allSendOutTimes[i], out sendOutTime))
                            {
                                isSendOuted = true;
                                aSiteInfo.SendOutTime = sendOutTime.ToString(formatDate);
                            }
                            else
                            {
                                isSendOuted = false;
                                aSiteInfo.SendOutTime = @"";
                            }
                            // A non-numeric bit rate becomes 0 so one bad value does not drop the
                            // site.
                            if (int.TryParse(allBitRates[i], out bitRate))
                            {
                                aSiteInfo.BitRate = bitRate;
                            }
                            else
                            {
                                aSiteInfo.BitRate = 0;
                            }
                            // Business days and hours may be shorter than the site list; missing
                            // positions become empty strings instead of throwing.
                            if (allBusinessDays.Length > i)
                            {
                                aSiteInfo.BusinessDays = allBusinessDays[i];
                            }
                            else
                            {
                                aSiteInfo.BusinessDays = string.Empty;
                            }
                            if (allBusinessHours.Length > i)
                            {
                                aSiteInfo.BusinessHours = allBusinessHours[i];
                            }
                            else
                            {
                                aSiteInfo.BusinessHours = string.Empty;
                            }
                            aSiteInfo.RecordingDaysLeft = -1;  // to be updated when get the recording info for a specified site
                            aSiteInfo.RecordingDaysAdjusted = -1; // to be updated when get the recording info for a specified site
                            aSiteInfo.IsSendOuted = isSendOuted;
                            siteInfo.Add(aSiteInfo);
                        }
                    }
                }
                catch (Exception e)
                {
                    DebugLog.WriteExceptionLine(this, e);
                }
                // Raised even after an exception, so handlers must accept -1 total days and an
                // empty or partial list.
                OnGetAllNXRSiteRecordingInfoReceivedEvent(this, totalRecordingDays, siteInfo);
            }
        }

        #endregion

        #region Get NXR Site Recording Info

        /// <summary>
        /// Turns the Info parameter into one NXRSiteRecordingDayInfo per day and raises the event
        /// with the list.
        /// </summary>
        void DecodeGetNXRSiteRecordingInfo()
        {
            if (OnGetNXRSiteRecordingInfoReceivedEvent != null)
            {
                List<NXRSiteRecordingDayInfo> recordingDaysInfo = new List<NXRSiteRecordingDayInfo>();
                NXRSiteRecordingDayInfo aRecordingDayInfo;
                DateTime aDate;
                int status;
                // Every parameter named Info is processed, so several of them append to the same
                // list.
                foreach (CmsMsg.Parameter param in m_msg.body.parameters)
                {
                    if (param.name.Equals("Info"))
                    {
                        // Days are comma-separated; each day is four '#'-separated integers: year,
                        // month, day and status.
                        string[] perDay = param.value.Split(',');
                        foreach (string aDay in perDay)
                        {
                            // Despite its name, perMonth holds the four fields of a single day.
                            string[] perMonth = aDay.Split('#');
                            // A malformed day, such as too few fields, non-numbers or an
                            // impossible date like month 13, is logged and skipped while the other
                            // days are kept.
                            try
                            {
                                aDate = new DateTime(int.Parse(perMonth[0]), int.Parse(perMonth[1]), int.Parse(perMonth[2]));
                                status = int.Parse(perMonth[3]);
                                aRecordingDayInfo = new NXRSiteRecordingDayInfo()
                                {
                                    Date = aDate,
                                    Status = status
                                };
                                recordingDaysInfo.Add(aRecordingDayInfo);
                            }
                            catch (Exception e)
                            {
                                DebugLog.WriteExceptionLine(this, e);
                            }
                        }
                    }
                }

                // Raised even when no day parsed, in which case handlers get an empty list.
                OnGetNXRSiteRecordingInfoReceivedEvent(this, recordingDaysInfo);
            }
        }

        #endregion

        #region Handle GetAllNxrSiteRecordingTemplateInfo

        /// <summary>
        /// Decodes recording template entries from one of two message layouts and raises the event
        /// with the resulting list.
        /// </summary>
        void DecodeGetAllNXRSiteRecordingTemplateInfo()
        {
            if (OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent != null)
            {
                // The getAllNXRTemplateInfo command carries named parameters; any other command is
                // read by fixed position in the else branch.
                if (m_msg.body.command.Equals("getAllNXRTemplateInfo")) // To be compatible with old server code
                {
                    string nodeList = "";
                    string nodeIdList = "";
                    string siteNameList = "";
                    string siteIdList = "";
                    string cameraNameList = "";
                    string cameraIdList = "";
                    string bitrateList = "";
                    string retentionPeriodList = "";
                    string lastUpdatesList = "";
                    // Missing names leave their list as an empty string; a repeated name keeps its
                    // last value.
                    foreach (CmsMsg.Parameter p in m_msg.body.parameters)
                    {
                        if (p.name.Equals("NodeList"))
                            nodeList = p.value;
                        else if (p.name.Equals("NodeIdList"))
                            nodeIdList = p.value;
                        else if (p.name.Equals("SiteNameList"))
                            siteNameList = p.value;
                        else if (p.name.Equals("SiteIdList"))
                            siteIdList = p.value;
                        else if (p.name.Equals("CameraNameList"))
                            cameraNameList = p.value;
                        else if (p.name.Equals("CameraIdList"))
                            cameraIdList = p.value;
                        else if (p.name.Equals("BitRateList"))
                            bitrateList = p.value;
                        else if (p.name.Equals("RetentionPeriodList"))
                            retentionPeriodList = p.value;
                        else if (p.name.Equals("LastUpdate"))
                            lastUpdatesList = p.value;
                    }

                    List<NXRSiteRecordingTemplateInfo> siteInfo = new List<NXRSiteRecordingTemplateInfo>();
                    // An empty list splits to one empty element, so a missing numeric list makes
                    // int.Parse below throw.
                    string[] AllNodes = nodeList.Split('#');
                    string[] allNodeIds = nodeIdList.Split('#');
                    string[] allSiteNames = siteNameList.Split('#');
                    string[] allSiteIds = siteIdList.Split('#');
                    string[] allCameraNames = cameraNameList.Split('#');
                    string[] allCameraIds = cameraIdList.Split('#');
                    string[] allBitRates = bitrateList.Split('#');
                    string[] allretentionPeriods = retentionPeriodList.Split('#');
                    // Only site names, camera names and bit rates are compared; node, id and
                    // retention lists share the index, and nothing catches failures here, so a
                    // shorter list or a non-numeric value throws out of this method before any
                    // event is raised.
                    if (allSiteNames.Length == allCameraNames.Length && allSiteNames.Length == allBitRates.Length)
                    {
                        NXRSiteRecordingTemplateInfo siteTemplateInfo;
                        for (int i = 0; i < allSiteNames.Length; i++)
                        {
                            siteTemplateInfo = new NXRSiteRecordingTemplateInfo();
                            siteTemplateInfo.NodeName = AllNodes[i];
                            siteTemplateInfo.NodeId = allNodeIds[i];
                            siteTemplateInfo.SiteName = allSiteNames[i];
                            siteTemplateInfo.SiteID = allSiteIds[i];
                            siteTemplateInfo.CameraName = allCameraNames[i];
                            siteTemplateInfo.CameraID = int.Parse(allCameraIds[i]);
                            siteTemplateInfo.BitRate = int.Parse(allBitRates[i]);
                            siteTemplateInfo.RetentionPeriod = int.Parse(allretentionPeriods[i]);
                            siteInfo.Add(siteTemplateInfo);
                        }
                    }

                    // If the compared counts differ, handlers receive an empty list.
                    OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent(this, siteInfo);
                }
                else
                {
                    List<NXRSiteRecordingTemplateInfo> siteInfo = new List<NXRSiteRecordingTemplateInfo>();
                    // Positions are fixed and parameter names are not checked: 0 node names, 1
                    // site names, 2 site ids, 3 camera names, 4 camera ids, 5 bit rates, 6 node
                    // ids, 7 retention periods.
                    if (m_msg.body.parameters.Count > 0)
                    {
                        // Whenever any parameter is present, at least eight are needed; fewer
                        // makes the indexing throw out of this method.
                        List<string> AllNodes = ((CmsMsg.Parameter)m_msg.body.parameters[0]).value.Split('#').ToList();
                        List<string> allNodeIds = ((CmsMsg.Parameter)m_msg.body.parameters[6]).value.Split('#').ToList();
                        List<string> allSiteNames = ((CmsMsg.Parameter)m_msg.body.parameters[1]).value.Split('#').ToList();
                        List<string> allSiteIds = ((CmsMsg.Parameter)m_msg.body.parameters[2]).value.Split('#').ToList();
                        List<string> allCameraNames = ((CmsMsg.Parameter)m_msg.body.parameters[3]).value.Split('#').ToList();
                        List<string> allCameraIds = ((CmsMsg.Parameter)m_msg.body.parameters[4]).value.Split('#').ToList();
                        List<string> allBitRates = ((CmsMsg.Parameter)m_msg.body.parameters[5]).value.Split('#').ToList();
                        List<string> allretentionPeriods = ((CmsMsg.Parameter)m_msg.body.parameters[7]).value.Split('#').ToList();
                        // Same count check as the named layout; mismatched counts give an empty
                        // list.
                        if (allSiteNames.Count == allCameraNames.Count && allSiteNames.Count == allBitRates.Count)
                        {
                            NXRSiteRecordingTemplateInfo siteTemplateInfo;
                            for (int i = 0; i < allSiteNames.Count; i++)
                            {
                                siteTemplateInfo = new NXRSiteRecordingTemplateInfo();
                                siteTemplateInfo.NodeName = AllNodes[i];
                                siteTemplateInfo.NodeId = allNodeIds[i];
                                siteTemplateInfo.SiteName = allSiteNames[i];
                                siteTemplateInfo.SiteID = allSiteIds[i];
                                siteTemplateInfo.CameraName = allCameraNames[i];
                                siteTemplateInfo.CameraID = int.Parse(allCameraIds[i]);
                                siteTemplateInfo.BitRate = int.Parse(allBitRates[i]);
                                siteTemplateInfo.RetentionPeriod = int.Parse(allretentionPeriods[i]);
                                siteInfo.Add(siteTemplateInfo);
                            }
                        }
                    }
                    // With no parameters at all, the event carries an empty list.
                    OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent(this, siteInfo);
                }
            }
        }

        #endregion

        #region Get NXR site recording template

        /// <summary>
        /// Reads template info by parameter name, as the list decoder's named layout does, and
        /// raises the event with the resulting list.
        /// </summary>
        void DecodeGetNXRSiteRecordingTemplateInfo()
        {
            if (OnGetNXRSiteRecordingTemplateInfoReceivedEvent != null)
            {
                List<NXRSiteRecordingTemplateInfo> siteInfo = new List<NXRSiteRecordingTemplateInfo>();
                // With no parameters nothing is parsed and handlers get an empty list.
                if (m_msg.body.parameters.Count > 0)
                {
                    string NodeName = "";
                    string NodeId = "";
                    string SiteName = "";
                    string SiteID = "";
                    string CameraName = "";
                    string CameraID = "";
                    string BitRate = "";
                    string RetentionPeriod = "";
                    foreach (CmsMsg.Parameter p in m_msg.body.parameters)
                    {
                        if (p.name.Equals("NodeName"))
                            NodeName = p.value;
                        else if (p.name.Equals("NodeId"))
                            NodeId = p.value;
                        else if (p.name.Equals("SiteName"))
                            SiteName = p.value;
                        else if (p.name.Equals("SiteID"))
                            SiteID = p.value;
                        else if (p.name.Equals("CameraName"))
                            CameraName = p.value;
                        else if (p.name.Equals("CameraID"))
                            CameraID = p.value;
                        else if (p.name.Equals("BitRate"))
                            BitRate = p.value;
                        else if (p.name.Equals("RetentionPeriod"))
                            RetentionPeriod = p.value;
                    }

                    string[] AllNodes = NodeName.Split('#');
                    string[] allNodeIds = NodeId.Split('#');
                    string[] allSiteNames = SiteName.Split('#');
                    string[] allSiteIds = SiteID.Split('#');
                    string[] allCameraNames = CameraName.Split('#');
                    string[] allCameraIds = CameraID.Split('#');
                    string[] allBitRates = BitRate.Split('#');
                    string[] allretentionPeriods = RetentionPeriod.Split('#');
                    // Values may still hold several '#'-joined entries despite the singular names;
                    // for example, SiteName "A#B" with two camera names and two bit rates gives
                    // two entries.
                    if (allSiteNames.Length == allCameraNames.Length && allSiteNames.Length == allBitRates.Length)
                    {
                        NXRSiteRecordingTemplateInfo siteTemplateInfo;
                        for (int i = 0; i < allSiteNames.Length; i++)
                        {
                            siteTemplateInfo = new NXRSiteRecordingTemplateInfo();
                            siteTemplateInfo.NodeName = AllNodes[i];
                            siteTemplateInfo.NodeId = allNodeIds[i];
                            siteTemplateInfo.SiteName = allSiteNames[i];
                            siteTemplateInfo.SiteID = allSiteIds[i];
                            siteTemplateInfo.CameraName = allCameraNames[i];
                            // Numeric fields use int.Parse without a catch, so an empty or
                            // non-numeric value throws out of the method and the event is not
                            // raised.
                            siteTemplateInfo.CameraID = int.Parse(allCameraIds[i]);
                            siteTemplateInfo.BitRate = int.Parse(allBitRates[i]);
                            siteTemplateInfo.RetentionPeriod = int.Parse(allretentionPeriods[i]);
                            siteInfo.Add(siteTemplateInfo);
                        }
                    }
                }

                // Also raised with an empty list when the compared counts differ.
                OnGetNXRSiteRecordingTemplateInfoReceivedEvent(this, siteInfo);
            }
        }

        #endregion
	}
}
