/*
 * Receives responses and pushed messages from a server and turns them into typed objects that it
 * hands to subscribers through events. Pushed XML messages enter through ProcessMessagePush, which
 * deserializes each one into a CmsMsg, switches on its command string and raises the matching
 * event. Raw byte payloads enter through ProcessFile and ProcessReport, which write them to disk.
 * The private decoders read the rows of a DataSet, either the inherited m_dataSet or one passed
 * in, map each known column name onto an object field, left-pad several IDs with zeros to eight
 * characters, and raise an event with the result. Group and personal video views go one step
 * further and are rebuilt into a TreeView whose nodes are linked by parent ID.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using GarraRex.Objects;
using GarraRex.DebugTools;
using GarraRex;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml.Serialization;

namespace IC
{
	/// <summary>
	/// Derives from ResponseProcessor and overrides its ProcessReport, ProcessFile and
	/// ProcessMessagePush entry points. The decoders that read m_dataSet see whatever response was
	/// last placed there. Apart from m_startUpPath and the shared serializer, the class keeps no
	/// state between calls. Every raise in the class is guarded by a null check, so a decoded
	/// result with no subscriber is simply dropped.
	/// </summary>
	class VWResProcessor : ResponseProcessor 
	{
		#region EventDelegates

		/// <summary>
		/// Handlers receive the sites built by DecodeSite. The array is empty rather than null when
		/// there are no rows, and msg_id is the id DecodeSite was given, passed through unchanged.
		/// </summary>
		public delegate void SiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id);

        /// <summary>
        /// Raised by DecodeSiteIDandName. Its sites hold only Site_ID, Name and Deleted, whatever
        /// other columns the table carries, and the array is empty rather than null when there are
        /// no rows.
        /// </summary>
        public delegate void IncludeDeletedSiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id);
		
		public delegate void UserRightEvent(object sender, int[] rights);

		public delegate void ServerReceivedEvent(object sender, ServerObj[] serverobj, int msg_id);
		
		public delegate void ContactPersonReceivedEvent(object sender, ContactPersonObj[] contactpersonobj, int msg_id);

        public delegate void ContactPersonReceivedWithCompanyEvent(object sender, ContactPersonObj[] contactpersonobj, string company, int msg_id);
		
		public delegate void SiteContactPersonReceivedEvent(object sender, SiteContactPersonObj[] contactpersonobj, int msg_id);
		
		public delegate void KeyHolderReceivedEvent(object sender, KeyHolderObj[] keyholderobj, int msg_id);
		
		/// <summary>
		/// Uses a List rather than an array. DecodeCustomer passes a list on its success, empty and
		/// failure paths, and the list can be shorter than the table when rows fail to convert.
		/// </summary>
		public delegate void CustomerReceivedEvent(object sender, List<CustomerObj> customerObjList, int msg_id);

		public delegate void GroupInfoReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id);

		public delegate void UserInfoReceivedEvent(object sender, UserInfoObj[] users, int msg_id);

		public delegate void AccessCtrlReceivedEvent(object sender, string[] site_ids, string[] group_ids, int msg_id);

		public delegate void DataByQueryReceivedEvent(object sender, string colString, string[] dataString, int msg_id);

		public delegate void PatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id);

		public delegate void PatrolScheduleIDReceivedEvent(object sender, string newPatrolScheduleID);

		public delegate void ViewListReceivedEvent(object sender, DataSet ds, int msg_id);

		public delegate void SiteListReceivedEvent(object sender, DataSet ds, int msg_id);

		public delegate void PatrolGroupEnableReceivedEvent(object sender, bool isPatrolEnable);

		public delegate void SupportToolSQLDataReceivedEvent(object sender, DataSet ds);

		public delegate void ToBeDeletedPatrolScheduleByViewReceivedEvent(object sender, string[] toBeDeletedSchedule);

		public delegate void ToBeDeletedPatrolScheduleBySiteReceivedEvent(object sender, string[] toBeDeletedSchedule);

		public delegate void SiteMatrixPatrolScheduleReceivedEvent(object sender, MonitorPatrolSchedule monitorPatrolSch);

		public delegate void SiteMatrixPatrolViewListReceivedEvent(object sender, MonitorPatrolSchedule monitorPatrolSch);

		public delegate void SiteMatrixPatrolSiteListReceivedEvent(object sender, List<PatrolList> siteList);

		public delegate void NumofCamReceivedEvent(object sender, int siteID, int numOfCam);

		public delegate void SiteMatrixPatrolScheduleEnableSettingReceivedEvent(object sender, bool[] smPatrolScheduleEnableList);

		public delegate void SiteMatrixReceivedEvent(object sender, TableSiteMatrix siteMatrix);

		public delegate void AllSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList);

		public delegate void SiteMatrixCountReceivedEvent(object sender, int count);

		public delegate void MatrixVideoViewReceivedEvent(object sender, DataSet ds);

		public delegate void AlarmImageLogReceivedEvent(object sender, AlarmImage[] image, int msg_id);

		public delegate void NewAlarmImageLogReceivedEvent(object sender, AlarmImage image);

		/// <summary>
		/// The object is filled by its own readCmsMsg from the whole pushed message before the
		/// event is raised. The same holds for TxerBroadcastEventEvent below.
		/// </summary>
		public delegate void TxerConnectionReportedEvent(object sender, TxerBroadcastConnObj bconnobj);

		public delegate void TxerBroadcastEventEvent(object sender, TxerBroadcastEventObj bEvtObj);

		public delegate void SiteCheckBroadcastEvent(object sender, SiteCheckObj sitecheckobj);

		/// <summary>
		/// port is a short, so the event is raised only when the Port parameter fits the Int16
		/// range. An absent Port leaves port at 0, and absent string parameters stay empty.
		/// </summary>
		public delegate void TxerReadyEvent(object sender, string server_id, string site_id, string ip, short port);

		/// <summary>
		/// errorCode is -1 when the logError message carries no ErrorCode parameter. site_id and
		/// site_name stay empty strings when their parameters are missing.
		/// </summary>
		public delegate void TxerErrorEvent(object sender, string site_id, string site_name, short errorCode);
		
		/// <summary>
		/// server_id is an empty string when the allSync message carries no Server_ID parameter.
		/// </summary>
		public delegate void TxerRefreshEvent(object sender, string server_id);

		public delegate void DataSetEvent(object sender, string cmd, DataSet ds);

		public delegate void SiteCheckDataSetEvent(object sender, string cmd, DataSet ds);

		/// <summary>
		/// filename is the path ProcessReport has just written and closed, so a handler can open
		/// the complete file at once.
		/// </summary>
		public delegate void ReportEvent(object sender, string filename);

		public delegate void CameraObjLogReceivedEvent(object sender, CameraObj[] images, int msg_id);
		
		public delegate void SystemSettingsReceivedEvent(object sender, SystemSettings[] settings, int msg_id);

		public delegate void UpdateSysStatusEvent(object sender);

		public delegate void SiteCheckListReceivedEvent(object sender, string cmd, DataSet ds);

		public delegate void SiteMapReceivedEvent(object sender, SiteMapObj[] ds);

		public delegate void DefaultSiteMapReceivedEvent(object sender, DataSet ds);

		/// <summary>
		/// errorCode stays as text and is "0" when the UDBSyncErr message has no ErrorCode
		/// parameter.
		/// </summary>
		public delegate void UpdateDBSyncErrorEvent(object sender, string errorCode);

		public delegate void SiteMapAccessCtrlReceivedEvent(object sender, string[] siteMapID, string[] GroupID);
				
		public delegate void GroupVideoViewReceivedEvent(object sender, VideoViewNode[] ds);

		public delegate void MyVideoViewReceivedEvent(object sender, VideoViewNode[] ds);

		/// <summary>
		/// The TreeView comes from a using block in ConvertVideoViewNodesObjsToTreeView and is
		/// disposed once every handler has returned. A handler must therefore take what it needs
		/// before it returns. isGroup tells whether the nodes came from group views or personal
		/// views.
		/// </summary>
		public delegate void VideoViewTreeViewReceivedEvent(object sender, TreeView treeView, bool isGroup);

		/// <summary>
		/// list is null, not empty, when the data set has no tables or its CameraNameList table has
		/// no rows.
		/// </summary>
		public delegate void CameraNameListReceivedEvent(object sender, CameraNameList[] list);

		/// <summary>
		/// bookMarks is null, not empty, when the data set has no tables or the BookMark table has
		/// no rows.
		/// </summary>
		public delegate void BookMarkReceivedEvent(object sender,BookMarkObj[] bookMarks);

		/// <summary>
		/// nxrs is null when there is no table, when there is no NXR row, or when any NXR cell
		/// fails to convert.
		/// </summary>
		public delegate void NXRReceivedEvent(object sender,NXR[] nxrs);
		
		/// <summary>
		/// nxrSettings is null when the data set has no tables or the NXRRecSetting table has no
		/// rows.
		/// </summary>
		public delegate void NXRRecSettingReceivedEvent(object sender, NXRRecSetting[] nxrSettings);

		/// <summary>
		/// eventSettings is null when there is no table or no row. msg_id is handed on in every
		/// case.
		/// </summary>
		public delegate void EventSettingReceivedEvent(object sender, EventSettingObj[] eventSettings, int msg_id);

        /// <summary>
        /// The three arrays are parallel, with one entry per CameraAccess_Ctrl row. All three are
        /// null when the table is empty or the data set has no tables.
        /// </summary>
        public delegate void CameraAccessRightReceivedEvent(object sender, string[] siteID, int[] camID, string[] groupID);
		#endregion
		#region EventHandlers
		/// <summary>
		/// Handlers run synchronously on whichever thread calls the Process method or decoder,
		/// because each raise is a direct delegate call.
		/// </summary>
		public event SiteReceivedEvent OnSiteReceivedEvent;

        public event IncludeDeletedSiteReceivedEvent OnIncludeDeletedSiteReceivedEvent;
		
		public event UserRightEvent OnUserRightEvent;

		public event ServerReceivedEvent OnServerReceivedEvent;
		
		public event ContactPersonReceivedEvent OnContactPersonReceivedEvent;

        public event ContactPersonReceivedWithCompanyEvent OnContactPersonReceivedWithCompany;
		
		public event SiteContactPersonReceivedEvent OnSiteContactPersonReceivedEvent;
		
		public event KeyHolderReceivedEvent OnKeyHolderReceivedEvent;
		
		public event CustomerReceivedEvent OnCustomerReceivedEvent;

		public event GroupInfoReceivedEvent OnGroupReceivedEvent;

		public event UserInfoReceivedEvent OnUserInfoReceivedEvent;

		public event AccessCtrlReceivedEvent OnAccessCtrlReceivedEvent;

		public event DataByQueryReceivedEvent OnDataByQueryReceivedEvent;

		public event PatrolScheduleReceivedEvent OnPatrolScheduleReceivedEvent;

		public event PatrolScheduleIDReceivedEvent OnPatrolScheduleIDReceivedEvent;

		public event ViewListReceivedEvent OnViewListReceivedEvent;

		public event SiteListReceivedEvent OnSiteListReceivedEvent;

		public event PatrolGroupEnableReceivedEvent OnPatrolGroupEnableReceivedEvent;

		public event SupportToolSQLDataReceivedEvent OnSupportToolSQLDataReceivedEvent;

		public event ToBeDeletedPatrolScheduleByViewReceivedEvent OnToBeDeletedPatrolScheduleByViewReceivedEvent;

		public event ToBeDeletedPatrolScheduleBySiteReceivedEvent OnToBeDeletedPatrolScheduleBySiteReceivedEvent;

		public event SiteMatrixPatrolScheduleReceivedEvent OnSiteMatrixPatrolScheduleReceivedEvent;

		public event SiteMatrixPatrolViewListReceivedEvent OnSiteMatrixPatrolViewListReceivedEvent;

		public event SiteMatrixPatrolSiteListReceivedEvent OnSiteMatrixPatrolSiteListReceivedEvent;

		public event NumofCamReceivedEvent OnNumofCamReceivedEvent;

		public event SiteMatrixPatrolScheduleEnableSettingReceivedEvent OnSiteMatrixPatrolScheduleEnableSettingReceivedEvent;

		public event SiteMatrixReceivedEvent OnSiteMatrixReceivedEvent;

		public event AllSiteMatrixReceivedEvent OnAllSiteMatrixReceivedEvent;

		public event SiteMatrixCountReceivedEvent OnSiteMatrixCountReceivedEvent;

		public event MatrixVideoViewReceivedEvent OnMatrixVideoViewReceivedEvent;

		public event AlarmImageLogReceivedEvent OnAlarmImageLogReceivedEvent;

		/// <summary>
		/// Raised for the single image pushed with the newAlarmImage command, unlike
		/// OnAlarmImageLogReceivedEvent, which carries an array.
		/// </summary>
		public event NewAlarmImageLogReceivedEvent OnNewAlarmImageLogReceivedEvent;

		public event TxerConnectionReportedEvent OnTxerConnectionReportedEvent;

		public event TxerBroadcastEventEvent OnTxerBroadcastEventEvent;

		public event SiteCheckBroadcastEvent OnSiteCheckBroadcastEvent;

		public event TxerReadyEvent OnTxerReadyEvent;

		public event TxerErrorEvent OnTxerErrorEvent;

		public event TxerRefreshEvent OnTxerRefreshEvent;

		public event DataSetEvent OnDataSetEvent;

		public event SiteCheckDataSetEvent OnSiteCheckDataSetEvent;

		public event ReportEvent OnReportEvent;

		public event CameraObjLogReceivedEvent OnCameraObjLogReceivedEvent;
		
		public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;

		public event UpdateSysStatusEvent OnUpdateSysStatusEvent;

		public event SiteCheckListReceivedEvent OnSiteCheckListRecievedEvent;

		public event SiteMapReceivedEvent OnSiteMapReceivedEvent;

		public event DefaultSiteMapReceivedEvent OnDefaultSiteMapReceivedEvent;

		public event UpdateDBSyncErrorEvent OnUpdateDBSyncErrorEvent;

		public event SiteMapAccessCtrlReceivedEvent OnSiteMapAccessCtrlReceivedEvent;

		public event GroupVideoViewReceivedEvent OnGroupVideoViewReceivedEvent;

		public event MyVideoViewReceivedEvent OnMyVideoViewReceivedEvent;

		/// <summary>
		/// For the same nodes, this follows OnGroupVideoViewReceivedEvent or
		/// OnMyVideoViewReceivedEvent within one ConvertToVideoViewObj call.
		/// </summary>
		public event VideoViewTreeViewReceivedEvent OnVideoViewTreeViewReceivedEvent;

		public event CameraNameListReceivedEvent OnCameraNameListReceivedEvent;

		public event BookMarkReceivedEvent OnBookMarkReceivedEvent;

		public event NXRReceivedEvent OnNXRReceivedEvent;

		public event NXRRecSettingReceivedEvent OnNXRRecSettingReceivedEvent;

		public event EventSettingReceivedEvent OnEventSettingReceivedEvent;

        public event CameraAccessRightReceivedEvent OnCameraAccessRightReceivedEvent;
		#endregion
		/// <summary>
		/// Base folder for ProcessFile. Until SetStartUpPath is called it is empty, so the target
		/// path starts with the separator alone, which on Windows resolves against the root of the
		/// current drive.
		/// </summary>
		private string m_startUpPath = "";
		/// <summary>
		/// Built once for the CmsMsg type and reused for every pushed message, because constructing
		/// an XmlSerializer is costly.
		/// </summary>
		private XmlSerializer m_xmlSerializer = new XmlSerializer(new CmsMsg().GetType());


		/// <summary>
		/// Passes the client type "VW" to the base class through SetClientType when the processor
		/// is created.
		/// </summary>
		public VWResProcessor()
		{
			this.SetClientType("VW");
		}
		/// <summary>
		/// Call this before ProcessFile if saved files should land under the application folder
		/// rather than under the drive root.
		/// </summary>
		public void SetStartUpPath(string path)
		{
			m_startUpPath = path;
		}

		/// <summary>
		/// Writes the whole buffer to filename, replacing any existing file because FileMode.Create
		/// truncates it. OnReportEvent is raised only after the stream is closed, so handlers find
		/// the complete file. Nothing here catches errors, so an I/O failure reaches the caller and
		/// the event is not raised.
		/// </summary>
		public override void ProcessReport(byte[] buffer, string filename)
		{
			FileStream fs = new FileStream(filename, FileMode.Create);
			fs.Write(buffer, 0, buffer.Length);
			fs.Close();

			if (OnReportEvent != null)
				OnReportEvent(this, filename);
		}

		/// <summary>
		/// Saves the buffer under its bare file name in a temp folder below m_startUpPath, creating
		/// the folder on first use. No event is raised, and any failure is logged and swallowed.
		/// The name is cut after the last backslash, so C:\x\cam1.jpg with start-up path C:\App
		/// becomes C:\App\temp\cam1.jpg. A name with no backslash is kept whole, because
		/// LastIndexOf returns -1 and the substring starts at 0.
		/// </summary>
		public override void ProcessFile(byte[] buffer, string filename)
		{
			try
			{
				// CreateDirectory also creates any missing parent folders, and calling it on a
				// folder that already exists does nothing.
				if (!Directory.Exists(m_startUpPath + Path.DirectorySeparatorChar + "temp\\"))
				{
					Directory.CreateDirectory(m_startUpPath + Path.DirectorySeparatorChar + "temp\\");
				}
				
				// FileMode.Create overwrites a file of the same name, so a later payload with the
				// same bare name replaces the earlier one in temp.
				using (FileStream fs = new FileStream(m_startUpPath + Path.DirectorySeparatorChar + @"temp\" + filename.Substring(filename.LastIndexOf(@"\")+1), FileMode.Create))
				{
					fs.Write(buffer, 0, buffer.Length);
					fs.Close();
				}
			}
			catch (Exception ex)
			{
				DebugLog.WriteExceptionLine(this, ex);
			}
		}
				
		/// <summary>
		/// The whole buffer is read as one CmsMsg, and only msg.body.command and
		/// msg.body.parameters steer what happens next. Any exception inside the try ends in the
		/// catch below, so one bad message is logged instead of escaping to the caller. Such
		/// exceptions include malformed XML, a bad number in a parameter, and a throwing handler.
		/// </summary>
		public override void ProcessMessagePush(byte[] buffer, string filename)
		{
			try
			{
				CmsMsg msg = new CmsMsg();
				using(MemoryStream ms = new MemoryStream(buffer))
				{
					ms.Seek(0, SeekOrigin.Begin);
					// Deserialize throws InvalidOperationException when the bytes are not a CmsMsg
					// document. The catch below then logs it, and no event is raised for that
					// message.
					msg = (CmsMsg)m_xmlSerializer.Deserialize(ms);

					// Close memory stream
					ms.Close();
				}
				// A command with no matching case, including a null one, passes through the switch
				// without any event or log entry. A null body throws and is logged.
				switch (msg.body.command)
				{
					// For IC only
					case "reportTxerConn":
						// Command strings must match the server's text exactly, including case and
						// the spelling of txerBoardcastEvent below.
						TxerBroadcastConnObj bconnobj = new TxerBroadcastConnObj();
						bconnobj.readCmsMsg(msg);
						if (OnTxerConnectionReportedEvent != null)
							OnTxerConnectionReportedEvent(this,bconnobj);
						break;
					case "txerBoardcastEvent":
						TxerBroadcastEventObj bEvtObj = new TxerBroadcastEventObj();
						bEvtObj.readCmsMsg(msg);
						if (OnTxerBroadcastEventEvent != null)
							OnTxerBroadcastEventEvent(this,bEvtObj);
						break;
					// Parameter parsing for txerready lives in Txer_Ready, and its exceptions
					// propagate back into this try.
					case "txerready":
						Txer_Ready(msg);
						break;
					// Parameters arrive as name and value pairs in any order. The loop keeps the
					// last value for a repeated name and ignores unknown names. An ErrorCode that
					// is not numeric or lies outside the Int16 range makes Convert.ToInt16 throw,
					// so the event is skipped and the error is logged.
					case "logError":
						string siteID = "";
						string siteName = "";
						short errorCode = -1;
						for (short i = 0; i < msg.body.parameters.Count; i++)
						{
							CmsMsg.Parameter parameter;
							parameter = (CmsMsg.Parameter)msg.body.parameters[i];
							if (parameter.name.Equals("Site_ID"))
							{
								siteID = parameter.value;
							}
							else if (parameter.name.Equals("Name"))
							{
								siteName = parameter.value;
							}
							else if (parameter.name.Equals("ErrorCode"))
							{
								errorCode = Convert.ToInt16(parameter.value);
							}
						}
						// End For
						if (OnTxerErrorEvent != null)
							OnTxerErrorEvent(this,siteID, siteName, errorCode);
						break;
					// Only Server_ID is read, and any other parameters are ignored.
					case "allSync":
						string serverID = "";
						for (short i = 0; i < msg.body.parameters.Count; i++)
						{
							CmsMsg.Parameter parameter;
							parameter = (CmsMsg.Parameter)msg.body.parameters[i];
							if (parameter.name.Equals("Server_ID"))
							{
								serverID = parameter.value;
							} 
						}
						// End For
						if (OnTxerRefreshEvent != null)
							OnTxerRefreshEvent(this,serverID);
						break;

                    case "siteCheBroadE":
                        SiteCheckObj siteCheckObj = new SiteCheckObj();
                        // readParameters returns the object that is handed out, so its result
                        // replaces the instance created just above.
                        siteCheckObj = siteCheckObj.readParameters(msg.body.parameters);
                        if (OnSiteCheckBroadcastEvent != null)
                            OnSiteCheckBroadcastEvent(this,siteCheckObj);
                        break;

                    // Any return value of readParameeters is not used, and the event carries image
                    // itself.
                    case "newAlarmImage" :
                        AlarmImage image = new AlarmImage();
                        image.readParameeters(msg.body.parameters);
                        if(OnNewAlarmImageLogReceivedEvent != null)
                            OnNewAlarmImageLogReceivedEvent(this,image);
                        break;

                    // This command carries no parameters, and the event only signals subscribers.
                    case "reqUpdateSysStatus":
                        if (OnUpdateSysStatusEvent != null)
                            OnUpdateSysStatusEvent(this);
                        break;

                    // Unlike logError, the error code is not converted, so any text in the
                    // ErrorCode parameter reaches the handler as it is.
                    case "UDBSyncErr":
                        string errCode = "0";
                        for (short i = 0; i < msg.body.parameters.Count; i++)
                        {
                            CmsMsg.Parameter parameter;
                            parameter = (CmsMsg.Parameter)msg.body.parameters[i];
                            if (parameter.name.Equals("ErrorCode"))
                            {
                                errCode = parameter.value;
                            }
                        }
                        // End For
                        if (OnUpdateDBSyncErrorEvent != null)
                            OnUpdateDBSyncErrorEvent(this,errCode);
                        break;
				}
			}
			catch (Exception ex)
			{
				// The message and the stack trace go to the log as two separate lines. Nothing is
				// reported to subscribers for the failed message.
				DebugLog.WriteExceptionLine(this, ex.Message);
				DebugLog.WriteExceptionLine(this, ex.StackTrace);
			}
		}
		/// <summary>
		/// Collects Server_ID, IP, Port and Site_ID from the txerready parameters and raises
		/// OnTxerReadyEvent once, after the loop. Convert.ToInt16 bounds the port: "8000" gives
		/// 8000, but "40000" exceeds 32767 and throws OverflowException. ProcessMessagePush catches
		/// and logs that exception, so no event is raised.
		/// </summary>
		private void Txer_Ready(CmsMsg msg)
		{
			string server_id = string.Empty;
			string ip = string.Empty;
			string site_id = string.Empty;
			short port = 0;
			
			for (short i = 0; i < msg.body.parameters.Count; i++)
			{
				CmsMsg.Parameter parameter;
				parameter = (CmsMsg.Parameter)msg.body.parameters[i];
				if (parameter.name.Equals("Server_ID"))
				{
					server_id = parameter.value;
				} 
				else if (parameter.name.Equals("IP"))
				{
					ip = parameter.value;
				}
				else if (parameter.name.Equals("Port"))
				{
					port = Convert.ToInt16(parameter.value);
				}
				else if (parameter.name.Equals("Site_ID"))
				{
					site_id = parameter.value;
				}
			}
			if (OnTxerReadyEvent != null)
				OnTxerReadyEvent(this,server_id, site_id, ip, port);	
		}

        /// <summary>
        /// Turns the Customer table of m_dataSet into CustomerObj items. It raises
        /// OnCustomerReceivedEvent with the list on the filled, empty and failure paths, so a
        /// listener waiting on m_id gets a list in each case.
        /// </summary>
        private void DecodeCustomer(int m_id)
        {
            List<CustomerObj> customerObjList = new List<CustomerObj>();

            try
            {
                // With no tables at all, the else branch raises the empty list. With tables but
                // none named Customer, Tables["Customer"] returns null, and the outer catch raises
                // the list, which is still empty.
                if (m_dataSet.Tables.Count > 0)
                {
                    CustomerObj cutomerObj = null;
                    for (int i = 0; i < m_dataSet.Tables["Customer"].Rows.Count; i++)
                    {
                        cutomerObj = new CustomerObj();
                        try
                        {
                            // Customer_ID is parsed as an integer and printed again with D8, so "
                            // 42 " becomes "00000042". A row whose ID or ThroughPut cell is not
                            // numeric throws before Add, is logged, and is left out.
                            cutomerObj.ID = string.Format("{0:D8}", Convert.ToInt32(m_dataSet.Tables["Customer"].Rows[i]["Customer_ID"].ToString().Trim()));
                            cutomerObj.CompanyName = m_dataSet.Tables["Customer"].Rows[i]["Company"].ToString().Trim();
                            cutomerObj.MaxThroughPut = Convert.ToInt32(m_dataSet.Tables["Customer"].Rows[i]["ThroughPut"].ToString());
                            customerObjList.Add(cutomerObj);
                        }
                        catch (Exception ex)
                        {
                            DebugLog.WriteExceptionLine(this, ex);
                        }
                    }
                    if (OnCustomerReceivedEvent != null)
                        OnCustomerReceivedEvent(this, customerObjList, m_id);
                }
                else
                {
                    if (OnCustomerReceivedEvent != null)
                        OnCustomerReceivedEvent(this, customerObjList, m_id);
                }
 
            }
            catch(Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                if (OnCustomerReceivedEvent != null)
                    OnCustomerReceivedEvent(this, customerObjList, m_id);
            }
        }
		/// <summary>
		/// Fills the caller's array in place, with one ContactPersonObj per row of the
		/// ContactPerson table in m_dataSet, matching rows by index. The caller must size persons
		/// to no more than the row count, or Rows[i] throws. Only columns present in the table are
		/// read, each trimmed, and missing columns leave the field at its default.
		/// </summary>
		private void GetContactPersonFromDataSet(ContactPersonObj[] persons)
		{
			// The loop bound comes from persons, not from the table.
			for (short i = 0; i < persons.Length; i++)
			{
				persons[i] = new ContactPersonObj();

				foreach (DataColumn column in m_dataSet.Tables["ContactPerson"].Columns)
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
							persons[i].Phone1 = m_dataSet.Tables["ContactPerson"].Rows[i]["Phone1"].ToString().Trim();;
							break;
						
						case "Phone2":
							persons[i].Phone2 = m_dataSet.Tables["ContactPerson"].Rows[i]["Phone2"].ToString().Trim();;
							break;

						case "Remarks":
							persons[i].Remarks = m_dataSet.Tables["ContactPerson"].Rows[i]["Remarks"].ToString().Trim();;
							break;

						case "State":
							persons[i].State = m_dataSet.Tables["ContactPerson"].Rows[i]["State"].ToString().Trim();;
							break;

						case "Title":
							persons[i].Title = m_dataSet.Tables["ContactPerson"].Rows[i]["Title"].ToString().Trim();;
							break;

						case "Zip":
							persons[i].Zip = m_dataSet.Tables["ContactPerson"].Rows[i]["Zip"].ToString().Trim();;
							break;

						default:
							break;
					}
				}
			}
		}

		/// <summary>
		/// Builds one SiteObj per row of the Site table in m_dataSet and raises OnSiteReceivedEvent
		/// once with the array. Columns are matched by name, so the table may carry any subset of
		/// the known columns. For most columns a DBNull cell is skipped and the SiteObj keeps its
		/// default. Conversions are not guarded, so a non-numeric Security_Mode or Deleted cell
		/// throws out of this method before any event is raised.
		/// </summary>
		private void DecodeSite(int m_id)
		{
			int i;
			string value;
			SiteObj[] site = null;

			// If the data set has tables but none named Site, Tables["Site"] returns null and the
			// next line throws, because nothing in this method catches it.
			if (m_dataSet.Tables.Count > 0)
			{
				if (m_dataSet.Tables["Site"].Rows.Count > 0)
				{
					site = new SiteObj[m_dataSet.Tables["Site"].Rows.Count];
					for(i = 0; i < site.Length; i++)
					{
						site[i] = new SiteObj();
						
						foreach (DataColumn column in m_dataSet.Tables["Site"].Columns)
						{
							// value holds the raw, untrimmed text of the current cell. Among the
							// cases, only UserName reads it.
							value = m_dataSet.Tables["Site"].Rows[i][column.ColumnName].ToString();
							switch (column.ColumnName)
							{
								// Left-pads the ID with zeros to eight characters. "123" has
								// length 3, so five zeros are added and it becomes "00000123". An
								// ID that is already eight or more characters long is left as it
								// is.
								case "Site_ID":
									site[i].SiteID = m_dataSet.Tables["Site"].Rows[i]["Site_ID"].ToString().Trim();
									int len = site[i].SiteID.Length;
									for (int j = 0; j < 8 - len; j++)
									{
										site[i].SiteID = "0" + site[i].SiteID;
									}
									break;

								case "Name":
									if (m_dataSet.Tables["Site"].Rows[i]["Name"] != DBNull.Value)
										site[i].Name = m_dataSet.Tables["Site"].Rows[i]["Name"].ToString().Trim();
									break;
								
								case "Phone":
									if (m_dataSet.Tables["Site"].Rows[i]["Phone"] != DBNull.Value)
										site[i].Phone = m_dataSet.Tables["Site"].Rows[i]["Phone"].ToString().Trim();
									break;

								case "Phone2":
									if (m_dataSet.Tables["Site"].Rows[i]["Phone2"] != DBNull.Value)
										site[i].Phone2 = m_dataSet.Tables["Site"].Rows[i]["Phone2"].ToString().Trim();
									break;

								case "Serial_Num":
									if (m_dataSet.Tables["Site"].Rows[i]["Serial_Num"] != DBNull.Value)
										site[i].Serial_Num = m_dataSet.Tables["Site"].Rows[i]["Serial_Num"].ToString().Trim();
									break;

								case "Reg_Code":
									// A stored Reg_Code of "0" becomes an empty string, so
									// handlers see no code instead of a zero.
									if (m_dataSet.Tables["Site"].Rows[i]["Reg_Code"] != DBNull.Value)
										site[i].Reg_code = m_dataSet.Tables["Site"].Rows[i]["Reg_Code"].ToString().Trim();
									if (site[i].Reg_code == "0")
										site[i].Reg_code = string.Empty;
									break;

								case "Ref_Code":
									if (m_dataSet.Tables["Site"].Rows[i]["Ref_Code"] != DBNull.Value)
										site[i].Ref_Code = m_dataSet.Tables["Site"].Rows[i]["Ref_Code"].ToString().Trim();
									break;

								case "Model":
									if (m_dataSet.Tables["Site"].Rows[i]["Model"] != DBNull.Value)
										site[i].Model = m_dataSet.Tables["Site"].Rows[i]["Model"].ToString().Trim();
									break;

								// The stored password is decrypted through Encryption only when
								// the cell is neither DBNull nor blank. Otherwise Password keeps
								// the SiteObj default.
								case "Password":
									if (m_dataSet.Tables["Site"].Rows[i]["Password"] != DBNull.Value)
									{
										Encryption encryption = new Encryption();
                                        string password = m_dataSet.Tables["Site"].Rows[i]["Password"].ToString().Trim();
                                        if(password != string.Empty)
										    site[i].Password = encryption.Decrypt(password);
									}
                                    break;

								case "Security_Mode":
									if (m_dataSet.Tables["Site"].Rows[i]["Security_Mode"] != DBNull.Value)
										site[i].Security_mode = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["Security_Mode"]);
									break;

								case "Dev_Type":
									if (m_dataSet.Tables["Site"].Rows[i]["Dev_Type"] != DBNull.Value)
										site[i].Dev_Type = m_dataSet.Tables["Site"].Rows[i]["Dev_Type"].ToString().Trim();
									break;

								case "Deleted":
									if (m_dataSet.Tables["Site"].Rows[i]["Deleted"] != DBNull.Value)
										site[i].Deleted = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["Deleted"]);
									break;

								case "Address1":
									if (m_dataSet.Tables["Site"].Rows[i]["Address1"] != DBNull.Value)
										site[i].Address1 = m_dataSet.Tables["Site"].Rows[i]["Address1"].ToString().Trim();
									break;

								case "Address2":
									if (m_dataSet.Tables["Site"].Rows[i]["Address2"] != DBNull.Value)
										site[i].Address2 = m_dataSet.Tables["Site"].Rows[i]["Address2"].ToString().Trim();
									break;

								case "Address3":
									if (m_dataSet.Tables["Site"].Rows[i]["Address3"] != DBNull.Value)
										site[i].Address3 = m_dataSet.Tables["Site"].Rows[i]["Address3"].ToString().Trim();
									break;

								case "City":
									if (m_dataSet.Tables["Site"].Rows[i]["City"] != DBNull.Value)
										site[i].City = m_dataSet.Tables["Site"].Rows[i]["City"].ToString().Trim();
									break;

								case "State":
									if (m_dataSet.Tables["Site"].Rows[i]["State"] != DBNull.Value)
										site[i].State = m_dataSet.Tables["Site"].Rows[i]["State"].ToString().Trim();
									break;

								case "Zip":
									if (m_dataSet.Tables["Site"].Rows[i]["Zip"] != DBNull.Value)
										site[i].ZipCode = m_dataSet.Tables["Site"].Rows[i]["Zip"].ToString().Trim();
									break;

								case "Country":
									if (m_dataSet.Tables["Site"].Rows[i]["Country"] != DBNull.Value)
										site[i].Country = m_dataSet.Tables["Site"].Rows[i]["Country"].ToString().Trim();
									break;

								case "Customer_ID":
									if (m_dataSet.Tables["Site"].Rows[i]["Customer_ID"] != DBNull.Value)
										site[i].CustomerID = m_dataSet.Tables["Site"].Rows[i]["Customer_ID"].ToString().Trim();
									// Pads the customer ID to eight characters like Site_ID. It
									// reuses the len variable declared in the Site_ID section,
									// which C# allows because all sections of one switch share a
									// scope.
									len = site[i].CustomerID.Length;
									for (int j = 0; j < 8 - len; j++)
									{
										site[i].CustomerID = "0" + site[i].CustomerID;
									}
									break;

								case "Picture":
									if (m_dataSet.Tables["Site"].Rows[i]["Picture"] != DBNull.Value)
										site[i].Picture = m_dataSet.Tables["Site"].Rows[i]["Picture"].ToString().Trim();
									break;

								case "Remarks":
									if (m_dataSet.Tables["Site"].Rows[i]["Remarks"] != DBNull.Value)
										site[i].remarks = m_dataSet.Tables["Site"].Rows[i]["Remarks"].ToString().Trim();
									break;

								case "SiteMap_ID":
									if (m_dataSet.Tables["Site"].Rows[i]["SiteMap_ID"] != DBNull.Value)
										site[i].siteMapID = m_dataSet.Tables["Site"].Rows[i]["SiteMap_ID"].ToString().Trim();
									break;

								// Reads the untrimmed text already stored in value. DBNull becomes
								// an empty string through ToString, so the name is trimmed text,
								// possibly empty.
								case "UserName":
									if (value != null)
										site[i].userName = value.Trim();
                                    break;

                                case "IsSupportHDD":
                                    if (m_dataSet.Tables["Site"].Rows[i]["IsSupportHDD"] != DBNull.Value)
                                        site[i].isSupportHDD = Convert.ToBoolean(m_dataSet.Tables["Site"].Rows[i]["IsSupportHDD"]);
                                    break;

                                case "IsSupportSD":
                                    if (m_dataSet.Tables["Site"].Rows[i]["IsSupportSD"] != DBNull.Value)
                                        site[i].isSupportSD = Convert.ToBoolean(m_dataSet.Tables["Site"].Rows[i]["IsSupportSD"]);
                                    break;

                                // The stored integer is cast straight to SiteType without a range
                                // check, so a number with no named member still becomes a SiteType
                                // value. The other enum casts below behave the same way.
                                case "SiteType":
                                    if (m_dataSet.Tables["Site"].Rows[i]["SiteType"] != DBNull.Value)
                                        site[i].siteType = (SiteType)Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["SiteType"]);
                                    break;

                                // For ONVIF Setting
                                case "OnvifConfigurationName":
                                    // The ONVIF columns write into the OnvifConfig object and its
                                    // resolution members, so they rely on SiteObj having created
                                    // those objects.
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifConfigurationName"] != DBNull.Value)
                                        site[i].OnvifConfig.Name = m_dataSet.Tables["Site"].Rows[i]["OnvifConfigurationName"].ToString().Trim();
                                    break;                                
                                case "OnvifHttpsEnabled":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifHttpsEnabled"] != DBNull.Value)
                                        site[i].OnvifConfig.HttpsEnabled = Convert.ToBoolean(m_dataSet.Tables["Site"].Rows[i]["OnvifHttpsEnabled"]);
                                    break;
                                case "OnvifConnectionMode":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifConnectionMode"] != DBNull.Value)
                                        site[i].OnvifConfig.ConnectionMode = (ConnectionModes)Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifConnectionMode"]);
                                    break;
                                case "OnvifConnectionPort":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifConnectionPort"] != DBNull.Value)
                                        site[i].OnvifConfig.ConnectionPort = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifConnectionPort"]);
                                    break;
                                case "OnvifResolutionMode":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionMode"] != DBNull.Value)
                                        site[i].OnvifConfig.ResolutionMode = (ResolutionModes)Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionMode"]);
                                    break;
                                case "OnvifOperationMode":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifOperationMode"] != DBNull.Value)
                                        site[i].OnvifConfig.OnvifOperationMode = (OnvifOperationModes)Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifOperationMode"]);
                                    break;

                                case "OnvifConfigurationName2":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifConfigurationName2"] != DBNull.Value)
                                        site[i].OnvifConfig.Name2 = m_dataSet.Tables["Site"].Rows[i]["OnvifConfigurationName2"].ToString().Trim();
                                    break;
                                case "OnvifConnectionMode2":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifConnectionMode2"] != DBNull.Value)
                                        site[i].OnvifConfig.ConnectionMode2 = (ConnectionModes)Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifConnectionMode2"]);
                                    break;
 
                                case "OnvifVideoStream":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifVideoStream"] != DBNull.Value)
                                        site[i].OnvifConfig.VideoStream = m_dataSet.Tables["Site"].Rows[i]["OnvifVideoStream"].ToString();
                                    break;
                                case "OnvifVideoCodec":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifVideoCodec"] != DBNull.Value)
                                        site[i].OnvifConfig.VideoCodec = m_dataSet.Tables["Site"].Rows[i]["OnvifVideoCodec"].ToString();
                                    break; 
                                case "OnvifCodecProfile":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifCodecProfile"] != DBNull.Value)
                                        site[i].OnvifConfig.CodecProfile = m_dataSet.Tables["Site"].Rows[i]["OnvifCodecProfile"].ToString();
                                    break;
                                case "OnvifManufacturer":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifManufacturer"] != DBNull.Value)
                                        site[i].OnvifConfig.Manufacturer = m_dataSet.Tables["Site"].Rows[i]["OnvifManufacturer"].ToString();
                                    break;
                                case "OnvifCustomSetting":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifCustomSetting"] != DBNull.Value)
                                        site[i].OnvifConfig.IsCustomerSetting = Convert.ToBoolean(m_dataSet.Tables["Site"].Rows[i]["OnvifCustomSetting"]);
                                    break;

                                case "OnvifBitRate":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifBitRate"] != DBNull.Value)
                                        site[i].OnvifConfig.BitRate = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifBitRate"]);
                                    break;
                                case "OnvifFrameRate":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifFrameRate"] != DBNull.Value)
                                        site[i].OnvifConfig.FrameRate = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifFrameRate"]);
                                    break;
                                case "OnvifVideoQuality":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifVideoQuality"] != DBNull.Value)
                                        site[i].OnvifConfig.VideoQuality = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifVideoQuality"]);
                                    break;
                                // Each resolution is split over a height column and a width
                                // column, and each is read separately. A row with only one of them
                                // set leaves the other at its default.
                                case "OnvifResolutionHH1":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionHH1"] != DBNull.Value)
                                        site[i].OnvifConfig.ResolutionH1.Height = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionHH1"]);
                                    break;
                                case "OnvifResolutionWH1":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionWH1"] != DBNull.Value)
                                        site[i].OnvifConfig.ResolutionH1.Width = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionWH1"]);
                                    break;

                                case "OnvifResolutionH":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionH"] != DBNull.Value)
                                        site[i].OnvifConfig.Resolution.Height = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionH"]);
                                    break;
                                case "OnvifResolutionW":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionW"] != DBNull.Value)
                                        site[i].OnvifConfig.Resolution.Width = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionW"]);
                                    break;

                                case "OnvifResolutionHL":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionHL"] != DBNull.Value)
                                        site[i].OnvifConfig.ResolutionL.Height = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionHL"]);
                                    break;
                                case "OnvifResolutionWL":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionWL"] != DBNull.Value)
                                        site[i].OnvifConfig.ResolutionL.Width = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionWL"]);
                                    break;

                                case "OnvifBitRate2":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifBitRate2"] != DBNull.Value)
                                        site[i].OnvifConfig.BitRate2 = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifBitRate2"]);
                                    break;
                                case "OnvifFrameRate2":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifFrameRate2"] != DBNull.Value)
                                        site[i].OnvifConfig.FrameRate2 = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifFrameRate2"]);
                                    break;
                                case "OnvifVideoQuality2":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifVideoQuality2"] != DBNull.Value)
                                        site[i].OnvifConfig.VideoQuality2 = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifVideoQuality2"]);
                                    break;
                                case "OnvifResolutionH2":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionH2"] != DBNull.Value)
                                        site[i].OnvifConfig.Resolution2.Height = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionH2"]);
                                    break;
                                case "OnvifResolutionW2":
                                    if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionW2"] != DBNull.Value)
                                        site[i].OnvifConfig.Resolution2.Width = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionW2"]);
                                    break;


                                // For Video Ratio
                                case "DisplayVideoRatio":
                                    // DisplayVideoRatio and ConnectionType use the same unchecked
                                    // int-to-enum cast as SiteType.
                                    if (m_dataSet.Tables["Site"].Rows[i]["DisplayVideoRatio"] != DBNull.Value)
                                        site[i].DisplayVRatio = (DisplayVideoRatio)Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["DisplayVideoRatio"]);
                                    break;

                                // For VPN
                                case "ConnectionType":
                                    if (m_dataSet.Tables["Site"].Rows[i]["ConnectionType"] != DBNull.Value)
                                        site[i].ConnectionType = (SiteObj.ConnectionTypes)Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["ConnectionType"]);
                                    break;
                                case "AutoNATCode":
                                    if (m_dataSet.Tables["Site"].Rows[i]["AutoNATCode"] != DBNull.Value)
                                        site[i].AutoNATCode = Convert.ToString(m_dataSet.Tables["Site"].Rows[i]["AutoNATCode"]);
                                    break;
                                case "AutoNATUrl":
                                    if (m_dataSet.Tables["Site"].Rows[i]["AutoNATUrl"] != DBNull.Value)
                                        site[i].AutoNATUrl = Convert.ToString(m_dataSet.Tables["Site"].Rows[i]["AutoNATUrl"]);
                                    break;
                                // The cell is read as an integer first and then turned into a
                                // boolean, so 0 gives false and any other number, such as 1 or 2,
                                // gives true.
                                case "PosUseUtf8":
                                    if (m_dataSet.Tables["Site"].Rows[i]["PosUseUtf8"] != DBNull.Value)
                                    {
                                        site[i].isPosUseUtf8 = Convert.ToBoolean(Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["PosUseUtf8"]));
                                    }
                                    break;

								default:
									break;
							}	
						}
					}
				}
			}

			// site is still null when there are no tables or the Site table is empty. It is then
			// replaced by an empty array, so handlers get an array in both cases.
			if (site == null)
			{
				site = new SiteObj[0];
				if (OnSiteReceivedEvent != null)
					OnSiteReceivedEvent(this, site, m_id);
			}
			else
			{
				if (OnSiteReceivedEvent != null)
					OnSiteReceivedEvent(this, site, m_id);
			}

			site = null;
		}

        /// <summary>
        /// A lighter form of DecodeSite that keeps only the padded Site_ID, Name and Deleted of
        /// each row and raises OnIncludeDeletedSiteReceivedEvent. It starts from an empty array, so
        /// handlers receive an empty array when there are no tables or no rows.
        /// </summary>
        private void DecodeSiteIDandName(int m_id)
		{
			int i;
			string value;
			SiteObj[] site = new SiteObj[0]; 

			if (m_dataSet.Tables.Count > 0)
			{
				if (m_dataSet.Tables["Site"].Rows.Count > 0)
				{
					site = new SiteObj[m_dataSet.Tables["Site"].Rows.Count];
					for(i = 0; i < site.Length; i++)
					{
						site[i] = new SiteObj();
						
						foreach (DataColumn column in m_dataSet.Tables["Site"].Columns)
						{
							// value is the trimmed cell text and is used by Deleted. A DBNull
							// Deleted cell gives an empty string, which Convert.ToInt32 rejects
							// with a FormatException, and the method exits without raising the
							// event.
							value = m_dataSet.Tables["Site"].Rows[i][column.ColumnName].ToString().Trim();
							switch (column.ColumnName)
							{
								case "Site_ID":
									site[i].SiteID = m_dataSet.Tables["Site"].Rows[i]["Site_ID"].ToString().Trim();
									int len = site[i].SiteID.Length;
									for (int j = 0; j < 8 - len; j++)
									{
										site[i].SiteID = "0" + site[i].SiteID;
									}
									break;

								case "Name":
									// DataRow returns DBNull.Value, not null, for an empty cell,
									// so this check passes for every row and a DBNull name becomes
									// an empty string.
									if (m_dataSet.Tables["Site"].Rows[i]["Name"] != null)
										site[i].Name = m_dataSet.Tables["Site"].Rows[i]["Name"].ToString().Trim();
									break;
								case "Deleted":
									site[i].Deleted = Convert.ToInt32(value);
									break;
								default:
									break;
							}	
						}
					}
				}
			}

            if (OnIncludeDeletedSiteReceivedEvent != null)
                OnIncludeDeletedSiteReceivedEvent(this, site, m_id);
		}		
		
		/// <summary>
		/// Maps the first table of ds, whatever its name, into SiteMapObj items and raises
		/// OnSiteMapReceivedEvent once. Most fields are copied as untrimmed text, and ModifyDate is
		/// matched but ignored. VideoViewType and Type are converted to integers only when their
		/// cells are non-empty, and Type falls back to 0.
		/// </summary>
		private void ConvertToSiteMapObj(DataSet ds)
		{
			SiteMapObj[] mapList = new SiteMapObj[0];
			
			if (ds.Tables.Count > 0)
			{
				System.Data.DataTable dt = ds.Tables[0];
				if (dt.Rows.Count > 0)
				{
					mapList = new SiteMapObj[dt.Rows.Count];
					
					// Initialize map object
					for (int i = 0; i < mapList.Length; i++)
					{
						mapList[i] = new SiteMapObj();
						string value;

						// Assign every parameter to the object
						foreach (DataColumn column in dt.Columns)
						{
							// value is computed for every column but is used only by
							// VideoViewType, to test whether the cell is empty.
							value = dt.Rows[i][column.ColumnName].ToString();
							switch(column.ColumnName)
							{
								// Pads the map ID to eight characters. "12" has length 2, so the
								// loop runs from 2 to 7, prepends six zeros, and gives "00000012".
								case "SiteMap_ID":
									string id = dt.Rows[i]["SiteMap_ID"].ToString();
									int idLength = id.Trim().Length;
									for(int j=idLength;j<8;j++)
									{
										id = "0" + id;
									}
									mapList[i].mapID = id;
									break;
								case "SiteMap_Name":
									mapList[i].name = dt.Rows[i]["SiteMap_Name"].ToString();
									break;
								case "DataFileName":
									mapList[i].dataFileName = dt.Rows[i]["DataFileName"].ToString();
									break;
								case "PictureFileName":
									mapList[i].pictureFileName = dt.Rows[i]["PictureFileName"].ToString();
									break;
								case "Site_ID":
									mapList[i].siteID = dt.Rows[i]["Site_ID"].ToString();
									break;
								case "Description":
									mapList[i].description = dt.Rows[i]["Description"].ToString();
									break;
								case "ModifyDate":
									break;
								case "VideoView_ID":
									mapList[i].videoViewID = dt.Rows[i]["VideoView_ID"].ToString();
									break;
								// A DBNull VideoViewType gives empty text, so videoViewType keeps
								// its default.
								case "VideoViewType":
									if (value!=string.Empty)
										mapList[i].videoViewType = Convert.ToInt32(dt.Rows[i]["VideoViewType"]);
									break;
                                // An empty Type cell gives 0. Any other non-numeric text makes
                                // Convert.ToInt32 throw out of the method.
                                case "Type":
                                    if (dt.Rows[i]["Type"].ToString() == "")
                                        mapList[i].type = 0;
                                    else
									    mapList[i].type = Convert.ToInt32(dt.Rows[i]["Type"].ToString());
									break;
							}
						}
					}
				}
			}
			// Raised even when mapList is empty, so handlers see an empty array rather than null.
			if (OnSiteMapReceivedEvent!=null)
				OnSiteMapReceivedEvent(this, mapList);
		}

		/// <summary>
		/// Maps the first table of ds into VideoViewNode items and raises
		/// OnGroupVideoViewReceivedEvent or OnMyVideoViewReceivedEvent, depending on isGroupView.
		/// It then hands the same array to ConvertVideoViewNodesObjsToTreeView, so the tree event
		/// comes after the array event. With no tables or no rows, both steps work on an empty
		/// array.
		/// </summary>
		private void ConvertToVideoViewObj(DataSet ds,bool isGroupView)
		{
			VideoViewNode[] videoViewList = new VideoViewNode[0];

			if (ds.Tables.Count > 0)
			{
				System.Data.DataTable dt = ds.Tables[0];
				if (dt.Rows.Count > 0)
				{
					videoViewList = new VideoViewNode[dt.Rows.Count];
					
					// Initialize videoview object
					for (int i = 0; i < videoViewList.Length; i++)
					{
						videoViewList[i] = new VideoViewNode();

						// Assign every parameter to the object
						foreach (DataColumn column in dt.Columns)
						{
							switch(column.ColumnName)
							{
								// Node_ID and MyNode_ID both fill ID with the same eight-character
								// padding. If a table carried both, the one later in column order
								// would win.
								case "Node_ID":
                                    // Padding groupview id
                                    string id = dt.Rows[i]["Node_ID"].ToString();
									int idLength = id.Trim().Length;
                                    for (int j = idLength; j < 8; j++)
									{
										id = "0" + id;
									}
									videoViewList[i].ID = id;
									break;
                                // For mobile client
                                case "MyNode_ID":
                                    // Padding groupview id
                                    id = dt.Rows[i]["MyNode_ID"].ToString();
                                    idLength = id.Trim().Length;
                                    for (int j = idLength; j < 8; j++)
                                    {
                                        id = "0" + id;
                                    }
                                    videoViewList[i].ID = id;
                                    break;
								case "NodeName":
									videoViewList[i].name = dt.Rows[i]["NodeName"].ToString();
									break;
								case "FilePath":
									videoViewList[i].filePath = dt.Rows[i]["FilePath"].ToString();
									break;
								case "ParentID":
									videoViewList[i].parentID = dt.Rows[i]["ParentID"].ToString();
									break;
								// An empty Style leaves videoViewStyle at its default. A number is
								// cast to the style enum without a range check.
								case "Style":
									if (dt.Rows[i]["Style"].ToString()!="")
									{
										int val = Convert.ToInt32(dt.Rows[i]["Style"].ToString());
										videoViewList[i].videoViewStyle = (VideoViewXml.VideoViewStyles.Style)val;
									}
									break;
								case "NodeType":
									// For IC
									try
									{
										// Any NodeType that does not parse, including an empty
										// cell, is caught here and treated as a Folder.
										int x = Convert.ToInt32(dt.Rows[i]["NodeType"].ToString());
										videoViewList[i].type = (VideoViewNodeType)x;
									}
									catch 
									{
										videoViewList[i].type = VideoViewNodeType.Folder;
									}
									break;
								case "GroupID":
									videoViewList[i].groupID = dt.Rows[i]["GroupID"].ToString();
									break;
                                // For mobile client
								case "UserID":
									videoViewList[i].userID = dt.Rows[i]["UserID"].ToString();
									break;
							}
						}
					}
				}
			}

			// Raise event
			if(isGroupView)
			{
				if (OnGroupVideoViewReceivedEvent!=null)
					OnGroupVideoViewReceivedEvent(this, videoViewList);
			}
			else
			{
				if (OnMyVideoViewReceivedEvent!=null)
					OnMyVideoViewReceivedEvent(this, videoViewList);
			}

			ConvertVideoViewNodesObjsToTreeView(videoViewList,isGroupView);
		}

		/// <summary>
		/// Builds a tree from the flat node list by linking each node to the node whose ID matches
		/// its parentID. It gathers the distinct numeric parent IDs in order of first appearance
		/// and, for each one, looks for a tree node already placed with that ID. Children go under
		/// that node, or at the root when their parentID is 0, and are otherwise dropped. Placement
		/// follows array order. With A (ID 1, parent 0) before B (ID 2, parent 1), the list is [0,
		/// 1] and B lands under A. With B first, the list is [1, 0] and B is dropped, because A is
		/// not yet in the tree.
		/// </summary>
		private void ConvertVideoViewNodesObjsToTreeView(VideoViewNode[] videoViewNodes, bool isGroup)
		{
            // The TreeView is disposed when this block ends, right after the handlers of
            // OnVideoViewTreeViewReceivedEvent return.
            using (TreeView tree = new TreeView())
            {
                // Create parentID list
                ArrayList parentIDList = new ArrayList();
                int parentID;
                foreach (VideoViewNode node in videoViewNodes)
                {
                    try
                    {
                        // A parentID that does not parse as an integer is caught here and left out
                        // of the list of parents to process.
                        parentID = Convert.ToInt32(node.parentID);
                        // Check if id exist
                        if (!parentIDList.Contains(parentID))
                        {
                            parentIDList.Add(parentID);
                        }
                    }
                    catch
                    {
                    }
                }
                // Get child nodes under each parent ID
                foreach (int id in parentIDList)
                {
                    // Get child node yield
                    ArrayList childNodeList = GetChildeNodes(id.ToString(), videoViewNodes);
                    if (childNodeList != null)
                    {
                        // Get parent node
                        TreeNode parentNode = null;
                        // Tags hold the padded ID strings, and Convert.ToInt32 reads "00000001" as
                        // 1, so a tag compares equal to the integer parent ID. Each root is
                        // checked first and then its subtree, depth-first, before moving to the
                        // next root.
                        foreach (TreeNode treenode in tree.Nodes)
                        {
                            // Check if tag id match
                            if (Convert.ToInt32(treenode.Tag) == id)
                            {
                                // Comfirm that found the parent node
                                parentNode = treenode;
                                break;
                            }
                            else
                            {
                                // Check if the nodes have child nodes
                                if (treenode.Nodes.Count > 0)
                                {
                                    parentNode = CheckChildNodes(id, treenode);
                                    if (parentNode != null)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        foreach (VideoViewNode node in childNodeList)
                        {
                            TreeNode treevideo = new TreeNode(node.name);
                            // The tag keeps the node's ID so that later parent IDs can find this
                            // tree node.
                            treevideo.Tag = node.ID;
                            // Boot up add node            
                            if (parentNode == null)
                            {
                                // A node whose parent has not been placed reaches the tree only
                                // when its parentID is 0, which puts it at the root.
                                if (Convert.ToInt32(node.parentID) == 0)
                                {
                                    tree.Nodes.Add(treevideo);
                                }
                            }
                            else
                            {
                                parentNode.Nodes.Add(treevideo);
                            }
                        }
                    }
                }
                if (OnVideoViewTreeViewReceivedEvent != null)
                    OnVideoViewTreeViewReceivedEvent(this, tree, isGroup);
            }
		}

        /// <summary>
        /// Returns, in array order, every node whose parentID equals parentID as an integer, or an
        /// empty list when none do. With n nodes and p distinct parents, the tree build scans n
        /// times p entries.
        /// </summary>
        private ArrayList GetChildeNodes(string parentID, VideoViewNode[] videoViews)
		{
			ArrayList childArray = new ArrayList();
			foreach (VideoViewNode node in videoViews)
			{
				// Both sides are parsed on every comparison. A node whose parentID is not a number
				// makes Convert.ToInt32 throw FormatException out of the tree build.
				if (Convert.ToInt32(node.parentID) == Convert.ToInt32(parentID))
				{
					childArray.Add(node);
				}
			}
			return childArray;
		}

        /// <summary>
        /// A depth-first, pre-order search below parenetNode for the first tree node whose tag
        /// parses to id. It returns null when no descendant matches.
        /// </summary>
        private TreeNode CheckChildNodes(int id, TreeNode parenetNode)
		{
			TreeNode retNode = null;
			foreach (TreeNode node in parenetNode.Nodes)
			{
				if (Convert.ToInt32(node.Tag) == id)
				{
					retNode = node;
					return retNode;
				}
				else
				{
					if (node.Nodes.Count > 0)
					{
						retNode = CheckChildNodes(id, node);
						if (retNode != null)
						{
							return retNode;
						}
					}
				}
			}
			return retNode;
		}

		/// <summary>
		/// Builds a CameraNameList for each row of the CameraNameList table, each with 16 camera
		/// names plus installed, active and accessible flags, and raises
		/// OnCameraNameListReceivedEvent once. Handlers get null when ds has no tables or the
		/// camera table has no rows. Access rights come from the CameraAccess_Ctrl table of the
		/// same data set. Whenever ds has any table, both named tables must be present, or the
		/// lookup returns null and the method throws.
		/// </summary>
		private void ConvertToCameraNameList(DataSet ds)
		{
			if (ds.Tables.Count > 0)
			{
				// Parallel arrays with one entry per access row: siteID[k] and cam_ID[k] together
				// mark camera cam_ID[k] of site siteID[k]. They stay null when the access table is
				// empty, and the accessibility pass below then marks nothing.
				string[] siteID = null;
				int[]    cam_ID = null;

				if(ds.Tables["CameraAccess_Ctrl"].Rows.Count > 0)
				{
					siteID= new string[ds.Tables["CameraAccess_Ctrl"].Rows.Count];
					cam_ID = new int[ds.Tables["CameraAccess_Ctrl"].Rows.Count];
					
					for (int i=0;i<ds.Tables["CameraAccess_Ctrl"].Rows.Count;i++)
					{
						siteID[i]= ds.Tables["CameraAccess_Ctrl"].Rows[i]["Site_ID"].ToString();
						cam_ID[i] = Convert.ToInt32(ds.Tables["CameraAccess_Ctrl"].Rows[i]["Cam_ID"].ToString());
					}
				}
				
				// tempBool is only an alias. It points at the object's own flag array, so writing
				// tempBool[n] sets the flag on the CameraNameList itself.
				bool[] tempBool;

				if(ds.Tables["CameraNameList"].Rows.Count > 0 )
				{
					CameraNameList[] cNameObjList = new CameraNameList[ds.Tables["CameraNameList"].Rows.Count];

					for (short j = 0; j < cNameObjList.Length;j++)
					{					
						cNameObjList[j] = new CameraNameList();
						// Sixteen name slots match the Camera0 to Camera15 columns, and a missing
						// column leaves its slot null.
						cNameObjList[j].cameraNameList = new string[16];

						foreach (DataColumn column in ds.Tables["CameraNameList"].Columns)
						{
							string value;
							switch (column.ColumnName)
							{
								case "Site_ID":
									cNameObjList[j].siteID = ds.Tables["CameraNameList"].Rows[j]["Site_ID"].ToString().Trim();
									break;

								case "InstalledCam":
									cNameObjList[j].installedCam = Convert.ToInt32(ds.Tables["CameraNameList"].Rows[j]["InstalledCam"]);
									break;

								case "Camera0":
									cNameObjList[j].cameraNameList[0] = string.Empty;
									cNameObjList[j].cameraNameList[0] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera0"].ToString().Trim();
									break;

								case "Camera1":
									cNameObjList[j].cameraNameList[1] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera1"].ToString().Trim();
									break;

								case "Camera2":
									cNameObjList[j].cameraNameList[2] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera2"].ToString().Trim();
									break;

								case "Camera3":
									cNameObjList[j].cameraNameList[3] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera3"].ToString().Trim();
									break;

								case "Camera4":
									cNameObjList[j].cameraNameList[4] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera4"].ToString().Trim();
									break;

								case "Camera5":
									cNameObjList[j].cameraNameList[5] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera5"].ToString().Trim();
									break;

								case "Camera6":
									cNameObjList[j].cameraNameList[6] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera6"].ToString().Trim();
									break;

								case "Camera7":
									cNameObjList[j].cameraNameList[7] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera7"].ToString().Trim();
									break;

								case "Camera8":
									cNameObjList[j].cameraNameList[8] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera8"].ToString().Trim();
									break;

								case "Camera9":
									cNameObjList[j].cameraNameList[9] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera9"].ToString().Trim();
									break;

								case "Camera10":
									cNameObjList[j].cameraNameList[10] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera10"].ToString().Trim();
									break;

								case "Camera11":
									cNameObjList[j].cameraNameList[11] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera11"].ToString().Trim();
									break;

								case "Camera12":
									cNameObjList[j].cameraNameList[12] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera12"].ToString().Trim();
									break;

								case "Camera13":
									cNameObjList[j].cameraNameList[13] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera13"].ToString().Trim();
									break;

								case "Camera14":
									cNameObjList[j].cameraNameList[14] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera14"].ToString().Trim();
									break;

								case "Camera15":
									cNameObjList[j].cameraNameList[15] = m_dataSet.Tables["CameraNameList"].Rows[j]["Camera15"].ToString().Trim();
									break;

								case "Install_0":
									// An Install value counts as installed when it is any non-zero
									// number, so 1 and 2 both give true. An empty or non-numeric
									// cell throws out of the method.
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[0] = Convert.ToInt32(value) != 0 ? true : false;
									break;

								case "Install_1":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[1] = Convert.ToInt32(value) != 0 ? true : false;					
									break;

								case "Install_2":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[2] = Convert.ToInt32(value) != 0 ? true : false;					
									break;

								case "Install_3":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[3] = Convert.ToInt32(value) != 0 ? true : false;					
									break;
								
								case "Install_4":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[4] = Convert.ToInt32(value) != 0 ? true : false;					
									break;

								case "Install_5":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[5] = Convert.ToInt32(value) != 0 ? true : false;					
									break;

								case "Install_6":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[6] = Convert.ToInt32(value) != 0 ? true : false;				
									break;

								case "Install_7":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[7] = Convert.ToInt32(value) != 0 ? true : false;				
									break;


								case "Install_8":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[8] = Convert.ToInt32(value) != 0 ? true : false;					
									break;


								case "Install_9":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[9] = Convert.ToInt32(value) != 0 ? true : false;					
									break;

								case "Install_10":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[10] = Convert.ToInt32(value) != 0 ? true : false;					
									break;

								case "Install_11":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[11] = Convert.ToInt32(value) != 0 ? true : false;					
									break;

								case "Install_12":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[12] = Convert.ToInt32(value) != 0 ? true : false;					
									break;

								case "Install_13":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[13] = Convert.ToInt32(value) != 0 ? true : false;					
									break;

								case "Install_14":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[14] = Convert.ToInt32(value) != 0 ? true : false;				
									break;

								case "Install_15":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsInstalled;
									tempBool[15] = Convert.ToInt32(value) != 0 ? true : false;					
									break;

								// Active is stricter than Install: only exactly 1 gives true, so a
								// value of 2 reads as inactive.
								case "Active_0":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[0] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_1":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[1] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_2":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[2] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_3":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[3] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_4":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[4] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_5":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[5] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_6":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[6] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_7":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[7] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_8":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[8] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_9":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[9] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_10":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[10] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_11":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[11] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_12":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[12] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_13":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[13] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_14":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[14] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_15":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[15] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								// Active columns run to index 31, while names and Install stop at
								// 15, so cameraIsActive must hold at least 32 entries whenever
								// these columns are present.
								case "Active_16":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[16] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_17":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[17] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_18":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[18] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_19":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[19] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_20":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[20] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_21":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[21] = Convert.ToInt32(value) == 1 ? true : false;					
									break;


								case "Active_22":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[22] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_23":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[23] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_24":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[24] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_25":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[25] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_26":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[26] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_27":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[27] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_28":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[28] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_29":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[29] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_30":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[30] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								case "Active_31":
									value = ds.Tables["CameraNameList"].Rows[j][column.ColumnName].ToString();
									tempBool = cNameObjList[j].cameraIsActive;
									tempBool[31] = Convert.ToInt32(value) == 1 ? true : false;					
									break;

								default:
									break;
							}
						}//end of foreach

						// Camera index i is marked accessible when some access row has the same
						// site ID text and a Cam_ID equal to i. For example, a row ("00000005", 3)
						// sets cameraIsAccessable[3] on the list whose siteID is "00000005". The
						// match is exact string equality, so both tables must format the site ID
						// the same way.
						for (int i = 0;i < cNameObjList[j].cameraIsAccessable.Length;i++)
						{
							if(siteID != null)
							{
								for (int k = 0;k < siteID.Length;k++)
								{
									// The break stops at the first matching access row, since one
									// match is enough to mark the camera.
									if (siteID[k]==cNameObjList[j].siteID && cam_ID[k]==i)
									{
										cNameObjList[j].cameraIsAccessable[i] = true;
									    break;
									}
								}
							}
						}
					}
					if (OnCameraNameListReceivedEvent != null)
						OnCameraNameListReceivedEvent(this,cNameObjList);
				}
				else
				{		
					if (OnCameraNameListReceivedEvent != null)
						OnCameraNameListReceivedEvent(this,null);
				}
			}
			else
			{		
				if (OnCameraNameListReceivedEvent != null)
					OnCameraNameListReceivedEvent(this,null);
			}
		}

		/// <summary>
		/// Turns the BookMark table into BookMarkObj items and raises OnBookMarkReceivedEvent once,
		/// with null when ds has no tables or the table has no rows. Times go through
		/// Helper.ParseDateTimeByDBFormat, and PlaybackType and CamID go through Convert.ToInt32.
		/// An empty numeric cell therefore throws out of the method without any event.
		/// </summary>
		private void ConvertToBookMarkObj(DataSet ds)
		{
			if (ds.Tables.Count > 0)
			{
				if ( ds.Tables["BookMark"].Rows.Count> 0)
				{
					BookMarkObj[] bookmarks = new BookMarkObj[ds.Tables["BookMark"].Rows.Count];
					for(short i=0; i<bookmarks.Length;i++)
					{
						bookmarks[i] = new BookMarkObj();
						foreach (DataColumn column in ds.Tables["BookMark"].Columns)
						{
							switch(column.ColumnName)
							{
								case "Site_ID":
									bookmarks[i].siteID = ds.Tables["BookMark"].Rows[i]["Site_ID"].ToString().Trim();
									break;
								case "BookMark_ID":
									bookmarks[i].ID = ds.Tables["BookMark"].Rows[i]["BookMark_ID"].ToString().Trim();
									break;
								case "BookMarkName":
									bookmarks[i].name = ds.Tables["BookMark"].Rows[i]["BookMarkName"].ToString().Trim();
									break;
								case "StartTime":
									// t is declared in the StartTime section and reused by EndTime
									// and ModifyDate, since all sections of one switch share a
									// scope.
									string t = ds.Tables["BookMark"].Rows[i]["StartTime"].ToString().Trim();

									bookmarks[i].startTime = Helper.ParseDateTimeByDBFormat(t);
									break;
								case "EndTime":
									t = ds.Tables["BookMark"].Rows[i]["EndTime"].ToString().Trim();
                                    bookmarks[i].endTime = Helper.ParseDateTimeByDBFormat(t);
									break;

								case "ModifyDate":
									t = ds.Tables["BookMark"].Rows[i]["ModifyDate"].ToString().Trim();
                                    bookmarks[i].modifyDate = Helper.ParseDateTimeByDBFormat(t);
									break;

								case "Remark":
									bookmarks[i].remark = ds.Tables["BookMark"].Rows[i]["Remark"].ToString().Trim();
									break;
					
								case "PlaybackType":
									bookmarks[i].playbackType = Convert.ToInt32(ds.Tables["BookMark"].Rows[i]["PlaybackType"].ToString().Trim());
									break;

								case "CamID":
									bookmarks[i].camID = Convert.ToInt32(ds.Tables["BookMark"].Rows[i]["CamID"].ToString().Trim());
									break;

							}
						}
					}
					if (OnBookMarkReceivedEvent != null)
						OnBookMarkReceivedEvent(this,bookmarks);
					// Returning here limits the trailing null raise to the empty paths, so
					// handlers are called only once.
					return;
				}
			}
			if (OnBookMarkReceivedEvent != null)
				OnBookMarkReceivedEvent(this,null);

		}
		/// <summary>
		/// Converts the NXR table into NXR items inside one try. Any failure, such as a missing NXR
		/// table or a non-numeric Port, discards the rows already built and raises
		/// OnNXRReceivedEvent with null instead. Each cell is trimmed before use, the stored
		/// Password is passed to Encryption.Decrypt, and unknown columns are ignored.
		/// </summary>
		private void ConvertNXRObj(DataSet ds)
		{
            try
            {
                if ( ds.Tables.Count>0)
                {
			        if(ds.Tables["NXR"].Rows.Count > 0)
			        {
				        NXR[] res = new NXR[ds.Tables["NXR"].Rows.Count];
				        for(short i = 0; i < res.Length;i++)
				        {
					        res[i] = new NXR();
					        string value;
					        foreach (DataColumn column in ds.Tables["NXR"].Columns)
					        {
						        // Every numeric column must hold digits. An empty cell gives "",
						        // which Convert.ToInt32 rejects, and that sends the whole call to
						        // the catch.
						        value = ds.Tables["NXR"].Rows[i][column.ColumnName].ToString().Trim();
						        switch (column.ColumnName)
						        {
							        case "Deleted":
								        res[i].deleted = Convert.ToInt32(value);
								        break;

							        case "IP":
								        res[i].IP = value;
								        break;

							        case "MaxCamera":
								        res[i].maxCamera = Convert.ToInt32(value);
								        break;

							        case "NXRName":
								        res[i].name = value;
								        break;

							        case "NXR_ID":
								        res[i].ID = value;
								        break;

							        case "Password":
								        Encryption encryption = new Encryption();
								        res[i].password = encryption.Decrypt(value);
								        break;

							        case "Port":
								        res[i].port =Convert.ToInt32(value);
								        break;

							        case "TotalFrameRateLimit":
								        res[i].TotalFrameRateLimit = Convert.ToInt32(value);
								        break;

							        case "MXFrameRateLimit":
								        res[i].MXFrameRateLimit = Convert.ToInt32(value);
								        break;

							        case "NXFrameRateLimit":
								        res[i].NXFrameRateLimit = Convert.ToInt32(value);
								        break;

							        case "ONVIFFrameRateLimit":
								        res[i].ONVIFFrameRateLimit = Convert.ToInt32(value);
								        break;

							        case "HDFrameRateRatio":
								        res[i].HDFrameRateRatio = Convert.ToInt32(value);
								        break;

							        case "FullFrameRateRatio":
								        res[i].FullFrameRateRatio = Convert.ToInt32(value);
								        break;

							        case "QuadFrameRateRatio":
								        res[i].QuadFrameRateRatio = Convert.ToInt32(value);
								        break;

							        default:
								        break;
						        }
					        }
				        }
                        if (OnNXRReceivedEvent != null)
                            OnNXRReceivedEvent(this, res);
			        }
			        else
                    {
                        if (OnNXRReceivedEvent != null)
                            OnNXRReceivedEvent(this, null);
			        }
		        }
                else
                {
                    if (OnNXRReceivedEvent != null)
                        OnNXRReceivedEvent(this, null);
                }

            }
            catch
            {
                if (OnNXRReceivedEvent != null)
                    OnNXRReceivedEvent(this, null);
            }
		}

		/// <summary>
		/// Converts the NXRRecSetting table into NXRRecSetting items and raises
		/// OnNXRRecSettingReceivedEvent once, or with null when there is no table or no row. Empty
		/// cells are skipped before the switch, so their fields keep defaults. Nothing here catches
		/// a non-numeric value in a numeric column.
		/// </summary>
		private void ConvertNXRRecSettingObj(DataSet ds)
		{
			if (ds.Tables.Count > 0)
			{
				if(ds.Tables["NXRRecSetting"].Rows.Count > 0)
				{
					NXRRecSetting[] res = new NXRRecSetting[ds.Tables["NXRRecSetting"].Rows.Count];
					for(short i = 0; i < res.Length; i++)
					{
						res[i] = new NXRRecSetting();
						string value;
						foreach (DataColumn column in ds.Tables["NXRRecSetting"].Columns)
						{
							value = ds.Tables["NXRRecSetting"].Rows[i][column.ColumnName].ToString().Trim();
							if(value != string.Empty)
							{
								switch (column.ColumnName)
								{
									case "NXRRecSetting_ID":
										res[i].nxrRecSetting_ID = value;
										break;
									case "CamID":
										res[i].cam_ID = Convert.ToInt32(value);
										break;
									case "NXRIndex":
										res[i].index = Convert.ToInt32(value);
										break;
									case "NXR_ID":
										res[i].NXR_ID = value;
										break;
									// RecEnable is true only for exactly 1, and any other number
									// gives false.
									case "RecEnable":
										res[i].RecEnable = Convert.ToInt32(value) == 1 ? true : false;
										break;
									case "RecFrameRate":
										if(value != "")
											res[i].framRate = Convert.ToInt32(value);
										break;
									case "RecResolution":
										if (value!=string.Empty)
											res[i].recResolution = Convert.ToInt32(value);
										break;
									case "SiteID":
										res[i].site_ID = Convert.ToInt32(value);
										break;
									case "Deleted":
										res[i].deleted = Convert.ToInt32(value);
										break;
									default:
										break;
								}
							}
						}
					}
					if (OnNXRRecSettingReceivedEvent != null)
						OnNXRRecSettingReceivedEvent(this,res);
				}
				else
				{
					if (OnNXRRecSettingReceivedEvent != null)
						OnNXRRecSettingReceivedEvent(this,null);
				}
			}
			else
			{
				if (OnNXRRecSettingReceivedEvent != null)
					OnNXRRecSettingReceivedEvent(this,null);
			}
		}

		/// <summary>
		/// Converts EventSettingTable rows into EventSettingObj items and raises
		/// OnEventSettingReceivedEvent once, passing msg_id on whether it sends the array or null.
		/// Empty cells are skipped, so their fields keep defaults. Only five column names are read,
		/// and the rest are ignored.
		/// </summary>
		private void ConvertToEventSettingObj(DataSet ds, int msg_id)
		{
			if (ds.Tables.Count > 0)
			{
				if ( ds.Tables["EventSettingTable"].Rows.Count> 0)
				{
					EventSettingObj[] eventSettings = new EventSettingObj[ds.Tables["EventSettingTable"].Rows.Count];
					for(short i=0; i<eventSettings.Length;i++)
					{
						eventSettings[i] = new EventSettingObj();
						foreach (DataColumn column in ds.Tables["EventSettingTable"].Columns)
						{
							string result = ds.Tables["EventSettingTable"].Rows[i][column.ColumnName].ToString().Trim();
							if (result != string.Empty)
							{
								switch(column.ColumnName)
								{
									case "AssoSite_ID":
										eventSettings[i].associatedSiteID = result;
										break;
									// CamIdx and Event_ID must be integers when present, and other
									// text throws out of the method without an event.
									case "CamIdx":
										eventSettings[i].camIdx = Convert.ToInt32(result);
										break;
									case "Event_ID":
										eventSettings[i].eventID = Convert.ToInt32(result);
										break;
									case "Site_ID":
										eventSettings[i].siteID = result;
										break;
									case "GroupView_ID":
										eventSettings[i].viewID = result;
										break;
								}
							}
						}
					}
					if (OnEventSettingReceivedEvent != null)
						OnEventSettingReceivedEvent(this, eventSettings, msg_id);
				}
				else
				{
					if (OnEventSettingReceivedEvent != null)
						OnEventSettingReceivedEvent(this, null, msg_id);
				}
			}
			else
			{
				if (OnEventSettingReceivedEvent != null)
					OnEventSettingReceivedEvent(this, null, msg_id);
			}
		}

        /// <summary>
        /// Reads CameraAccess_Ctrl into three parallel arrays, where index i of each holds the
        /// site, camera and group of row i, and raises OnCameraAccessRightReceivedEvent once. The
        /// arrays are null both when ds has no tables and when the access table is empty, so
        /// handlers cannot tell those two cases apart.
        /// </summary>
        private void ConvertToCameraAccessRightList(DataSet ds)
        {
            if (ds.Tables.Count > 0)
            {
                string[] siteID = null;
                int[] cam_ID = null;
                string[] groupID = null;

                if (ds.Tables["CameraAccess_Ctrl"].Rows.Count > 0)
                {
                    siteID = new string[ds.Tables["CameraAccess_Ctrl"].Rows.Count];
                    cam_ID = new int[ds.Tables["CameraAccess_Ctrl"].Rows.Count];
                    groupID = new string[ds.Tables["CameraAccess_Ctrl"].Rows.Count];

                    for (int i = 0; i < ds.Tables["CameraAccess_Ctrl"].Rows.Count; i++)
                    {
                        siteID[i] = ds.Tables["CameraAccess_Ctrl"].Rows[i]["Site_ID"].ToString();
                        // Cam_ID must be numeric. Otherwise Convert.ToInt32 throws and no event is
                        // raised.
                        cam_ID[i] = Convert.ToInt32(ds.Tables["CameraAccess_Ctrl"].Rows[i]["Cam_ID"].ToString());
                        groupID[i] = ds.Tables["CameraAccess_Ctrl"].Rows[i]["Group_ID"].ToString();
                    }
                }

                if (OnCameraAccessRightReceivedEvent != null)
                    OnCameraAccessRightReceivedEvent(this, siteID, cam_ID, groupID);
            }
            else
            {
                if (OnCameraAccessRightReceivedEvent != null)
                    OnCameraAccessRightReceivedEvent(this, null, null, null);               
            }
        }

	}
}
