using System;
using System.Collections.Generic;
using System.Linq;
using GarraRex;
using GarraRex.Objects;
using GarraRex.DebugTools;
using VideoViewXml;
using System.Data;
using System.IO;
using System.Xml.Serialization;

namespace IC
{
	#region VVResProcessor Class
	partial class VVResProcessor : ResponseProcessor
	{
        #region Events
        #endregion

        #region Members
        private string m_startUpPath = "";
        private CmsMsg m_msg = new CmsMsg();
        private XmlSerializer m_xmlSerializer = new XmlSerializer(new CmsMsg().GetType());
        #endregion

        public VVResProcessor()
        {
            SetClientType("sureSIGHTVV");
        }

        public void SetStartUpPath(string path)
        {
            m_startUpPath = path;
        }

		#region Overwrite Events
		public override void ProcessReport(byte[] buffer, string filename)
		{
			FileStream f = new FileStream(filename, FileMode.OpenOrCreate);
			f.Write(buffer, 0, buffer.Length);
			f.Close();
            if (adk != null)
            {
                adk(this, filename);
            }
		}
        public override void ProcessFile(byte[] buffer, string filename)
        {
            try
            {
                if (!Directory.Exists(m_startUpPath + System.IO.Path.DirectorySeparatorChar + @"temp\"))
                {
                    Directory.CreateDirectory(m_startUpPath + System.IO.Path.DirectorySeparatorChar + @"temp\");
                }

				// Save the received file.
                using (FileStream fs = new FileStream(m_startUpPath + System.IO.Path.DirectorySeparatorChar + @"temp\" + filename.Substring(filename.LastIndexOf(@"\") + 1), FileMode.OpenOrCreate))
				{
					fs.Write(buffer, 0, buffer.Length);
				}
            }
            catch (Exception e)
            {
                DebugLog.WriteExceptionLine(this, e);
            }
            return;
        }
		public override void ProcessMessagePush(byte[] buffer, string filename)
		{
            // Deserialize the received message buffer to an object (class CmsMsg) for manipulation.
            try
            {
                
                using (MemoryStream ms = new MemoryStream(buffer))
                {
                    ms.Seek(0, SeekOrigin.Begin);
                    m_msg = (CmsMsg)m_xmlSerializer.Deserialize(ms);
                    ms.Close();
                }

                switch (m_msg.body.command)
                {
                    
                    case "reportTxerConn":
                        TxerBroadcastConnObj tbc = new TxerBroadcastConnObj();
                        tbc.readCmsMsg(m_msg);
                        if (acz != null)
                        {
                            acz(this, tbc);
                        }
                        break;

                    case "txerBoardcastEvent":
                        TxerBroadcastEventObj tbe = new TxerBroadcastEventObj();
                        tbe.readCmsMsg(m_msg);
                        if (ada != null)
                        {
                            ada(this, tbe);
                        }
                        break;
                    case "txerready":
                        Txer_Ready(m_msg);
                        break;

                    case "logError":
                        string site = "";
                        string name = "";
                        Int16 code = -1; // initialize with a different value from the error code.
                        for(short i=0; i < m_msg.body.parameters.Count; ++i)
                        {
                            CmsMsg.Parameter p = (CmsMsg.Parameter)m_msg.body.parameters[i];
                            if (p.name.Equals("Site_ID"))
                                site = p.value;
                            else if (p.name.Equals("Name"))
                                name = p.value;
                            else if (p.name.Equals("ErrorCode"))
                                code = Convert.ToInt16(p.value);
                        }
                        if (ade != null)
                            ade(this, site, name, code);
                        break;

                    case "allSync":
                        string serverId = "";
                        for (short i = 0; i < m_msg.body.parameters.Count; ++i)
                        {
                            CmsMsg.Parameter p = (CmsMsg.Parameter)m_msg.body.parameters[i];
                            if (p.name.Equals("Server_ID"))
                                serverId = p.value;
                        }
                        if (adf != null)
                            adf(this, serverId);
                        break;

                    case "siteCheBroadE":
                        SiteCheckObj sco = new SiteCheckObj();
                        sco = sco.readParameters(m_msg.body.parameters);
                        if (adb != null)
                        {
                            adb(this, sco);
                        }
                        break;
                    case "gSiteChkR":
                        bool b = false;
                        for (short i = 0; i < m_msg.body.parameters.Count; ++i)
                        {
                            CmsMsg.Parameter p = (CmsMsg.Parameter)m_msg.body.parameters[i];
                            if (p.name.Equals("GlobalSiteCheckFailed"))
                                b = p.value.ToString() == "true" ? true : false;
                        }
                        if (adg != null)
                            adg(this, b);
                        break;
                    case "newAlarmImage":
                        AlarmImage image = new AlarmImage();
                        image.readParameeters(m_msg.body.parameters);
                        if (acy != null)
                        {
                            acy(this, image);
                        }
                        break;
                    case "reqSSDoSiteCheck":
                        if (adi != null)
                        {
                            adi(this);
                        }
                        break;
                    case "reqUpdateSysStatus":
                        if (adn != null)
                        {
                            adn(this);
                        }
                        break;
                    case "UDBSyncErr":
                        string err = "0";
                        for (int i = 0; i < m_msg.body.parameters.Count; ++i)
                        {
                            CmsMsg.Parameter p = (CmsMsg.Parameter)m_msg.body.parameters[i];
                            if (p.name.Equals("ErrorCode")) // DBError show the err code in the Server Detail System Message
                            {
                                err = p.value;
                            }
                        }
                        if(adt != null)
                        {
                            adt(this, err);
                        }
                        break;
                    case "enableSS":
                        if (ads != null)
                        {
                            for (int i = 0; i < m_msg.body.parameters.Count; ++i)
                            {
                                CmsMsg.Parameter p = (CmsMsg.Parameter)m_msg.body.parameters[i];
                                if (p.name == "enableSS")
                                    ads(this, p.value == true.ToString() ? true : false);
                            }
                        }
                        break;

                }
            }
            catch (Exception e)
            {
                DebugLog.WriteExceptionLine(this, e.Message);
                DebugLog.WriteExceptionLine(this, e.StackTrace);
            }

		}

        #endregion
        #region function to deal with TxerReady
        private void Txer_Ready(CmsMsg msg)
        {
            string serverID = string.Empty, IP = string.Empty, siteId = string.Empty;
            Int16 port = 0;
            for (short i = 0; i < msg.body.parameters.Count; ++i)
            {
                CmsMsg.Parameter param = (CmsMsg.Parameter)msg.body.parameters[i];
                if (param.name.Equals("Server_ID"))
                {
                    serverID = param.value;
                }
                else if (param.name.Equals("IP"))
                {
                    IP = param.value;
                }
                else if (param.name.Equals("Port"))
                {
                    port = Convert.ToInt16(param.value);
                }
                else if (param.name.Equals("Site_ID"))
                {
                    siteId = param.value;
                }
            }

            if (adc != null)
            {
                adc(this, serverID, siteId, IP, port);
            }
        }
        #endregion

        #region Customer
        private void DecodeCustomer(int m_id)
        {
            List<CustomerObj> customers = new List<CustomerObj>();
            try
            {
                if (m_dataSet.Tables.Count > 0)
                {
                    CustomerObj aCustomer = null;
                    for (int i = 0; i < m_dataSet.Tables["Customer"].Rows.Count; i++)
                    {
                        aCustomer = new CustomerObj();
                        try
                        {
                            aCustomer.ID = String.Format("{0:D8}", Convert.ToInt32(m_dataSet.Tables["Customer"].Rows[i]["Customer_ID"].ToString().Trim()));
                            aCustomer.CompanyName = m_dataSet.Tables["Customer"].Rows[i]["Company"].ToString().Trim();
                            aCustomer.MaxThroughPut = Convert.ToInt32(m_dataSet.Tables["Customer"].Rows[i]["ThroughPut"].ToString());
                            customers.Add(aCustomer);
                        }
                        catch (Exception ex)
                        {
                            DebugLog.WriteExceptionLine(this, ex);
                        }
                    }
                    if (abt != null)
                    {
                        abt(this, customers, m_id);
                    }
                }
                else
                    if (abt != null)
                    {
                        abt(this, customers, m_id);
                    }
            }
            catch (Exception e)
            {
                DebugLog.WriteExceptionLine(this, e);
                if (abt != null)
                {
                    abt(this, customers, m_id);
                }
            }
            return;
        }

        #endregion

        #region Site -- ContactPerson
        private void GetContactPersonFromDataSet(ContactPersonObj[] persons)
        {
            for (Int16 i = 0; i < persons.Length; i++)
            {
                persons[i] = new ContactPersonObj();
                foreach (System.Data.DataColumn column in m_dataSet.Tables["ContactPerson"].Columns)
                {
                    switch (column.ColumnName)
                    {
                        case "Address1":
                            persons[i].Address1 = m_dataSet.Tables["ContactPerson"].Rows[i]["Address1"].ToString().Trim();
                            break;
                        case "Address2":
                            persons[i].Address2 = m_dataSet.Tables["ContactPerson"].Rows[i]["Address2"].ToString().Trim();
                            break;
                        case "Address3":
                            persons[i].Address3 = m_dataSet.Tables["ContactPerson"].Rows[i]["Address3"].ToString().Trim();
                            break;
                        case "City":
                            persons[i].City = m_dataSet.Tables["ContactPerson"].Rows[i]["City"].ToString().Trim();
                            break;
                        case "Country":
                            persons[i].Country = m_dataSet.Tables["ContactPerson"].Rows[i]["Country"].ToString().Trim();
                            break;
                        case "Customer_ID":
                            persons[i].CustomerId = m_dataSet.Tables["ContactPerson"].Rows[i]["Customer_ID"].ToString().Trim();
                            break;
                        case "Email":
                            persons[i].Email = m_dataSet.Tables["ContactPerson"].Rows[i]["Email"].ToString().Trim();
                            break;
                        case "Fax":
                            persons[i].Fax = m_dataSet.Tables["ContactPerson"].Rows[i]["Fax"].ToString().Trim();
                            break;
                        case "FirstName":
                            persons[i].FirstName = m_dataSet.Tables["ContactPerson"].Rows[i]["FirstName"].ToString().Trim();
                            break;
                        case "Job":
                            persons[i].Job = m_dataSet.Tables["ContactPerson"].Rows[i]["Job"].ToString().Trim();
                            break;
                        case "LastName":
                            persons[i].LastName = m_dataSet.Tables["ContactPerson"].Rows[i]["LastName"].ToString().Trim();
                            break;
                        case "Person_ID":
                            persons[i].PersonId = m_dataSet.Tables["ContactPerson"].Rows[i]["Person_ID"].ToString().Trim();
                            break;
                        case "Phone1":
                            persons[i].Phone1 = m_dataSet.Tables["ContactPerson"].Rows[i]["Phone1"].ToString().Trim();
                            break;
                        case "Phone2":
                            persons[i].Phone2 = m_dataSet.Tables["ContactPerson"].Rows[i]["Phone2"].ToString().Trim();
                            break;
                        case "Remarks":
                            persons[i].Remarks = m_dataSet.Tables["ContactPerson"].Rows[i]["Remarks"].ToString().Trim();
                            break;
                        case "State":
                            persons[i].State = m_dataSet.Tables["ContactPerson"].Rows[i]["State"].ToString().Trim();
                            break;
                        case "Title":
                            persons[i].Title = m_dataSet.Tables["ContactPerson"].Rows[i]["Title"].ToString().Trim();
                            break;
                        case "Zip":
                            persons[i].Zip = m_dataSet.Tables["ContactPerson"].Rows[i]["Zip"].ToString().Trim();
                            break;
                    }
                }
            }
        }
        private void DecodeContactPersonByCustomerID()
        {
            ContactPersonObj[] persons = null;
            if (m_dataSet.Tables["ContactPerson"].Rows.Count > 0)
            {
                persons = new ContactPersonObj[m_dataSet.Tables["ContactPerson"].Rows.Count];
                GetContactPersonFromDataSet(persons);
            }
            else
            {
                persons = new ContactPersonObj[1];
                persons[0] = new ContactPersonObj();
            }
            if (OnContactPersonByCustomIdReceivedEvent != null)
            {
                OnContactPersonByCustomIdReceivedEvent(this, persons);
            }
            return;
        }

        private void DecodeContactPersonByPersonID()
        {
            if (OnContactPersonByPersonIdReceivedEvent != null)
            {
                if (m_dataSet.Tables["ContactPerson"].Rows.Count > 0)
                {
                    ContactPersonObj person = new ContactPersonObj();
                    foreach (System.Data.DataColumn column in m_dataSet.Tables[ClassName.ContactPerson].Columns)
                    {
                        switch (column.ColumnName)
                        {
                            case "Address1":
                                person.Address1 = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["Address1"].ToString().Trim();
                                break;
                            case "Address2":
                                person.Address2 = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["Address2"].ToString().Trim();
                                break;
                            case "Address3":
                                person.Address3 = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["Address3"].ToString().Trim();
                                break;
                            case "City":
                                person.City = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["City"].ToString().Trim();
                                break;
                            case "Country":
                                person.Country = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["Country"].ToString().Trim();
                                break;
                            case "Customer_ID":
                                person.CustomerId = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["Customer_ID"].ToString().Trim();
                                break;
                            case "Email":
                                person.Email = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["Email"].ToString().Trim();
                                break;
                            case "Fax":
                                person.Fax = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["Fax"].ToString().Trim();
                                break;
                            case "FirstName":
                                person.FirstName = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["FirstName"].ToString().Trim();
                                break;
                            case "Job":
                                person.Job = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["Job"].ToString().Trim();
                                break;
                            case "LastName":
                                person.LastName = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["LastName"].ToString().Trim();
                                break;
                            case "Person_ID":
                                person.PersonId = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["Person_ID"].ToString().Trim();
                                break;
                            case "Phone1":
                                person.Phone1 = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["Phone1"].ToString().Trim();
                                break;
                            case "Phone2":
                                person.Phone2 = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["Phone2"].ToString().Trim();
                                break;
                            case "Remarks":
                                person.Remarks = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["Remarks"].ToString().Trim();
                                break;
                            case "State":
                                person.State = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["State"].ToString().Trim();
                                break;
                            case "Title":
                                person.Title = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["Title"].ToString().Trim();
                                break;
                            case "Zip":
                                person.Zip = m_dataSet.Tables[ClassName.ContactPerson].Rows[0]["Zip"].ToString().Trim();
                                break;
                        }
                    }
                    OnContactPersonByPersonIdReceivedEvent(this, person);
                }
                else
                {
                    ContactPersonObj object2 = new ContactPersonObj();
                    OnContactPersonByPersonIdReceivedEvent(this, object2);
                }
            }
            return;
        }

        #endregion

        #region Site -- Event setting

        private void DecodeEventSetting()
        {
            if (aed != null)
            {
                EventSettingObj settingObj = new EventSettingObj();
                settingObj.readParameter(m_msg.body.parameters);
                EventSettingReceivedData data = new EventSettingReceivedData();
                data.siteId = settingObj.siteId;
                data.email = settingObj.email;
                data.disable = settingObj.disable;
                data.phone = settingObj.phone;
                data.cameraUse = settingObj.cameraUse;
                data.entryID = settingObj.entryID;
                aed(this, data);
            }
        }

        #endregion

        #region Site -- Site Camera Access Right

        void DecodeCameraAccessRight()
        {
            if (aee != null)
            {
                CameraAccessRight access = new CameraAccessRight();
                access.readParameter(m_msg.body.parameters);
                access.GetAllCameraInfor();
                aee(this, access);
            }
        }

        #endregion

        #region Site -- Event Suspension Time

        void DecodeEventSuspensionTime()
        {
            if (aef != null)
            {
                EventSuspensionTimeReceivedData suspensionTime = new EventSuspensionTimeReceivedData();
                List<string> eventSuspensionTime = new List<string>();
                bool etState = true;
                foreach (CmsMsg.Parameter p in m_msg.body.parameters)
                {
                    if (p.name.Equals("SiteID"))
                        suspensionTime.SiteId = p.value;
                    else if (p.name.Equals("EtState"))
                        etState = p.value.Equals("True") ? true : false;
                    else if (p.name.Equals("EventST"))
                    {
                        eventSuspensionTime = (from value in p.value.Split('#') where value != "" select value).ToList();
                        suspensionTime.EventSuspensionTime = eventSuspensionTime.ToArray<string>();
                    }
                }
                DbModule.GetInstance().SaveEventTime(suspensionTime.SiteId, etState, eventSuspensionTime);
                aef(this, suspensionTime);
            }
        }

        #endregion

        #region Site -- logical matrix

        void DecodeGetSiteCameraImageInfo()
        {
            if (aeg != null)
            {
                SiteCameraInfoManager infoManager = new SiteCameraInfoManager();
                SiteCameraInfo info = infoManager.ReadCameraConf(m_msg);
                aeg(this, info);
            }
        }

        #endregion

        #region People counting Management

        void DecodeGetPeopleCountingLog()
        {
            if (aeh != null)
            {
                NXRPeopleCountingInfoForReport info = new NXRPeopleCountingInfoForReport();
                info.Read(m_msg);
                aeh(this, info);
            }
        }

        #endregion

        #region get all NXR Site Recording Info

        void DecodeGetAllNXRSiteRecordingInfo()
        {
            if (aei != null)
            {
                int totalRecordingDays = -1;
                List<NXRSiteRecordingInfo> siteInfo = new List<NXRSiteRecordingInfo>();
                string formatDate = ProjectResource.GetInstance().projectInfo.Language.Equals("US") ? @"MM/dd/yyyy HH:mm" : @"yyyy/MM/dd HH:mm";
                try
                {
                    totalRecordingDays = int.Parse(m_msg.GetParameterValue("TotalRecordDays"));
                    string businessDays = m_msg.GetParameterValue("BusinessDays");
                    string businessHours = m_msg.GetParameterValue("BusinessHours");
                    string sites = m_msg.GetParameterValue("Sites");
                    string cameras = m_msg.GetParameterValue("Cameras");
                    string bitRates = m_msg.GetParameterValue("BitRates");
                    string settingTimes = m_msg.GetParameterValue("SettingTimes");
                    string sendOutTimes = m_msg.GetParameterValue("SendOutTimes");

                    string[] allSites = sites.Split('#');
                    string[] allCameras = cameras.Split('#');
                    string[] allBitRates = bitRates.Split('#');
                    string[] allSettingTimes = settingTimes.Split('#');
                    string[] allSendOutTimes = sendOutTimes.Split('#');
                    string[] allBusinessDays = businessDays.Split('#');
                    string[] allBusinessHours = businessHours.Split('#');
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
                            if (DateTime.TryParse(allSettingTimes[i], out settingTime))
                            {
                                aSiteInfo.SettingTime = settingTime.ToString(formatDate);
                            }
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
                            if (int.TryParse(allBitRates[i], out bitRate))
                            {
                                aSiteInfo.BitRate = bitRate;
                            }
                            else
                            {
                                aSiteInfo.BitRate = 0;
                            }
                            if (allBusinessDays.Length > 0)
                            {
                                aSiteInfo.BusinessDays = allBusinessDays[i];
                            }
                            else
                            {
                                aSiteInfo.BusinessDays = string.Empty;
                            }
                            if (allBusinessHours.Length > 0)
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
                aei(this, totalRecordingDays, siteInfo);
            }
        }

        #endregion

        #region Get NXR Site Recording Info

        void DecodeGetNXRSiteRecordingInfo()
        {
            if (aej != null)
            {
                List<NXRSiteRecordingDayInfo> recordingDaysInfo = new List<NXRSiteRecordingDayInfo>();
                NXRSiteRecordingDayInfo aRecordingDayInfo;
                DateTime aDate;
                int status;
                foreach (CmsMsg.Parameter param in m_msg.body.parameters)
                {
                    if (param.name.Equals("Info"))
                    {
                        string[] perDay = param.value.Split(',');
                        foreach (string aDay in perDay)
                        {
                            string[] perMonth = aDay.Split('#');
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

                aej(this, recordingDaysInfo);
            }
        }

        #endregion

        #region Handle GetAllNxrSiteRecordingTemplateInfo

        void DecodeGetAllNXRSiteRecordingTemplateInfo()
        {
            if (aek != null)
            {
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
                    string[] AllNodes = nodeList.Split('#');
                    string[] allNodeIds = nodeIdList.Split('#');
                    string[] allSiteNames = siteNameList.Split('#');
                    string[] allSiteIds = siteIdList.Split('#');
                    string[] allCameraNames = cameraNameList.Split('#');
                    string[] allCameraIds = cameraIdList.Split('#');
                    string[] allBitRates = bitrateList.Split('#');
                    string[] allretentionPeriods = retentionPeriodList.Split('#');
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

                    aek(this, siteInfo);
                }
                else
                {
                    List<NXRSiteRecordingTemplateInfo> siteInfo = new List<NXRSiteRecordingTemplateInfo>();
                    if (m_msg.body.parameters.Count > 0)
                    {
                        List<string> AllNodes = ((CmsMsg.Parameter)m_msg.body.parameters[0]).value.Split('#').ToList();
                        List<string> allNodeIds = ((CmsMsg.Parameter)m_msg.body.parameters[6]).value.Split('#').ToList();
                        List<string> allSiteNames = ((CmsMsg.Parameter)m_msg.body.parameters[1]).value.Split('#').ToList();
                        List<string> allSiteIds = ((CmsMsg.Parameter)m_msg.body.parameters[2]).value.Split('#').ToList();
                        List<string> allCameraNames = ((CmsMsg.Parameter)m_msg.body.parameters[3]).value.Split('#').ToList();
                        List<string> allCameraIds = ((CmsMsg.Parameter)m_msg.body.parameters[4]).value.Split('#').ToList();
                        List<string> allBitRates = ((CmsMsg.Parameter)m_msg.body.parameters[5]).value.Split('#').ToList();
                        List<string> allretentionPeriods = ((CmsMsg.Parameter)m_msg.body.parameters[7]).value.Split('#').ToList();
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
                    aek(this, siteInfo);
                }
            }
        }

        #endregion

        #region Get NXR site recording template

        void DecodeGetNXRSiteRecordingTemplateInfo()
        {
            if (ael != null)
            {
                List<NXRSiteRecordingTemplateInfo> siteInfo = new List<NXRSiteRecordingTemplateInfo>();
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
                }

                ael(this, siteInfo);
            }
        }

        #endregion
	}
	#endregion
}
