/*
 * Handles data the server pushes to the client: report and file bytes are written to disk, and
 * pushed XML messages are deserialized into a CmsMsg and dispatched by command name to typed
 * events. Each command branch scans the message parameters by name, keeps a default when a
 * parameter is missing, and raises its event only if a handler is attached. The deserialized
 * message lives in the shared m_msg field and is replaced by each push. Helpers further down turn
 * rows of m_dataSet into customer and contact person objects and raise events with them, sending
 * empty or blank results instead of skipping the event when there are no rows.
 */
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
        /// <summary>
        /// Set by SetStartUpPath; ProcessFile builds its temp folder path from this value, so that
        /// call needs to come before any file push arrives.
        /// </summary>
        private string m_startUpPath = "";
        /// <summary>
        /// Holds the message most recently deserialized by ProcessMessagePush; every command branch
        /// reads from this field, and a push that fails to deserialize leaves the previous message
        /// in place.
        /// </summary>
        private CmsMsg m_msg = new CmsMsg();
        /// <summary>
        /// Built once for the CmsMsg type and reused for every pushed message.
        /// </summary>
        private XmlSerializer m_xmlSerializer = new XmlSerializer(new CmsMsg().GetType());
        #endregion

        public VVResProcessor()
        {
            // Passes a fixed client type string to SetClientType as soon as the processor is
            // created.
            SetClientType("sureSIGHTVV");
        }

        public void SetStartUpPath(string path)
        {
            m_startUpPath = path;
        }

		#region Overwrite Events
		/// <summary>
		/// Writes the report bytes to filename, replacing any existing file, then raises
		/// OnReportEvent with that same path; the stream is closed before the event fires, so
		/// handlers can open the finished file. There is no catch here, so if the write throws, the
		/// exception reaches the caller and no event is raised.
		/// </summary>
		public override void ProcessReport(byte[] buffer, string filename)
		{
			FileStream f = new FileStream(filename, FileMode.Create);
			f.Write(buffer, 0, buffer.Length);
			f.Close();
            if (OnReportEvent != null)
            {
                OnReportEvent(this, filename);
            }
		}
        /// <summary>
        /// Saves pushed file bytes into a temp folder under m_startUpPath, keeping only the part of
        /// filename after its last backslash: a filename of a\b\c.jpg is saved as temp\c.jpg, and a
        /// name with no backslash is used whole because LastIndexOf returns -1 and the Substring
        /// starts at 0. An existing file of that name is overwritten. Any error is logged and
        /// swallowed, so the caller gets no signal of failure.
        /// </summary>
        public override void ProcessFile(byte[] buffer, string filename)
        {
            try
            {
                // The folder is created on first use, so later pushes find it and skip the call.
                if (!Directory.Exists(m_startUpPath + System.IO.Path.DirectorySeparatorChar + @"temp\"))
                {
                    Directory.CreateDirectory(m_startUpPath + System.IO.Path.DirectorySeparatorChar + @"temp\");
                }

				// Save the received file.
                using (FileStream fs = new FileStream(m_startUpPath + System.IO.Path.DirectorySeparatorChar + @"temp\" + filename.Substring(filename.LastIndexOf(@"\") + 1), FileMode.Create))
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
		/// <summary>
		/// Deserializes one pushed XML message and raises the event that matches its command; a
		/// command not listed falls through the switch and does nothing. Event handlers run inside
		/// the try, so an exception from deserializing, from parsing a parameter or from a handler
		/// is logged and not rethrown, and nothing else for that push runs afterwards.
		/// </summary>
		public override void ProcessMessagePush(byte[] buffer, string filename)
		{
            // Deserialize the received message buffer to an object (class CmsMsg) for manipulation.
            try
            {
                
                // Wraps the received bytes in a stream so the serializer can read them as XML.
                using (MemoryStream ms = new MemoryStream(buffer))
                {
                    ms.Seek(0, SeekOrigin.Begin);
                    // If the XML does not match CmsMsg, Deserialize throws, the assignment never
                    // happens, and the catch below logs the error.
                    m_msg = (CmsMsg)m_xmlSerializer.Deserialize(ms);
                    ms.Close();
                }

                // Command names are compared exactly, including case.
                switch (m_msg.body.command)
                {
                    
                    // The whole message is handed to readCmsMsg, which extracts its own parameters
                    // before the event fires.
                    case "reportTxerConn":
                        TxerBroadcastConnObj tbc = new TxerBroadcastConnObj();
                        tbc.readCmsMsg(m_msg);
                        if (OnTxerConnectionReportedEvent != null)
                        {
                            OnTxerConnectionReportedEvent(this, tbc);
                        }
                        break;

                    case "txerBoardcastEvent":
                        // Same pattern as the branch above: the event object reads the full
                        // message itself.
                        TxerBroadcastEventObj tbe = new TxerBroadcastEventObj();
                        tbe.readCmsMsg(m_msg);
                        if (OnTxerBroadcastEventEvent != null)
                        {
                            OnTxerBroadcastEventEvent(this, tbe);
                        }
                        break;
                    case "txerready":
                        // Parameter extraction for this command happens in Txer_Ready, which also
                        // raises its own event.
                        Txer_Ready(m_msg);
                        break;

                    case "logError":
                        // Site, name and error code are collected by parameter name; a parameter
                        // that appears twice keeps its last value, and a missing one leaves its
                        // default, so handlers can receive empty strings or a code of -1.
                        string site = "";
                        string name = "";
                        Int16 code = -1; // initialize with a different value from the error code.
                        for(short i=0; i < m_msg.body.parameters.Count; ++i)
                        {
                            CmsMsg.Parameter p = (CmsMsg.Parameter)m_msg.body.parameters[i];
                            // Names are compared with Equals, so matching is case-sensitive. An
                            // ErrorCode that is not numeric or falls outside -32768 to 32767 makes
                            // Convert.ToInt16 throw, and the outer catch then drops the whole
                            // message without raising the event.
                            if (p.name.Equals("Site_ID"))
                                site = p.value;
                            else if (p.name.Equals("Name"))
                                name = p.value;
                            else if (p.name.Equals("ErrorCode"))
                                code = Convert.ToInt16(p.value);
                        }
                        if (OnTxerErrorEvent != null)
                            OnTxerErrorEvent(this, site, name, code);
                        break;

                    case "allSync":
                        // Only Server_ID is read; handlers get an empty string when it is absent,
                        // and the last one when it occurs more than once.
                        string serverId = "";
                        for (short i = 0; i < m_msg.body.parameters.Count; ++i)
                        {
                            CmsMsg.Parameter p = (CmsMsg.Parameter)m_msg.body.parameters[i];
                            if (p.name.Equals("Server_ID"))
                                serverId = p.value;
                        }
                        if (OnTxerRefreshEvent != null)
                            OnTxerRefreshEvent(this, serverId);
                        break;

                    case "siteCheBroadE":
                        SiteCheckObj sco = new SiteCheckObj();
                        // The object passed to the event is the one readParameters returns, not
                        // necessarily the instance created on the line above.
                        sco = sco.readParameters(m_msg.body.parameters);
                        if (OnSiteCheckBroadcastEvent != null)
                        {
                            OnSiteCheckBroadcastEvent(this, sco);
                        }
                        break;
                    case "gSiteChkR":
                        // The flag becomes true only when a GlobalSiteCheckFailed value is exactly
                        // the lower-case text true; any other text, or no such parameter, leaves
                        // it false.
                        bool b = false;
                        for (short i = 0; i < m_msg.body.parameters.Count; ++i)
                        {
                            CmsMsg.Parameter p = (CmsMsg.Parameter)m_msg.body.parameters[i];
                            if (p.name.Equals("GlobalSiteCheckFailed"))
                                b = p.value.ToString() == "true" ? true : false;
                        }
                        if (OnGlobalSiteCheckResultEvent != null)
                            OnGlobalSiteCheckResultEvent(this, b);
                        break;
                    case "newAlarmImage":
                        // The alarm image fills itself from the parameter list before it is passed
                        // to handlers.
                        AlarmImage image = new AlarmImage();
                        image.readParameeters(m_msg.body.parameters);
                        if (OnNewAlarmImageLogReceivedEvent != null)
                        {
                            OnNewAlarmImageLogReceivedEvent(this, image);
                        }
                        break;
                    // This command and the next carry no parameters that are read; they only
                    // signal handlers.
                    case "reqSSDoSiteCheck":
                        if (OnRequestToDoSiteCheckEvent != null)
                        {
                            OnRequestToDoSiteCheckEvent(this);
                        }
                        break;
                    case "reqUpdateSysStatus":
                        if (OnUpdateSysStatusEvent != null)
                        {
                            OnUpdateSysStatusEvent(this);
                        }
                        break;
                    case "UDBSyncErr":
                        // The code defaults to the text 0 when no ErrorCode parameter is present,
                        // and is passed on as a string without parsing, so whatever text arrives
                        // reaches handlers unchanged.
                        string err = "0";
                        for (int i = 0; i < m_msg.body.parameters.Count; ++i)
                        {
                            CmsMsg.Parameter p = (CmsMsg.Parameter)m_msg.body.parameters[i];
                            if (p.name.Equals("ErrorCode")) // DBError show the err code in the Server Detail System Message
                            {
                                err = p.value;
                            }
                        }
                        if(OnUpdateDBSyncErrorEvent != null)
                        {
                            OnUpdateDBSyncErrorEvent(this, err);
                        }
                        break;
                    case "enableSS":
                        // The event is raised once for each parameter named enableSS, so one push
                        // can raise it several times or not at all. The flag is true only when the
                        // value equals true.ToString(), which is True with a capital T; a
                        // lower-case true gives false, unlike the comparison in the gSiteChkR
                        // branch.
                        if (OnEnableSSEvent != null)
                        {
                            for (int i = 0; i < m_msg.body.parameters.Count; ++i)
                            {
                                CmsMsg.Parameter p = (CmsMsg.Parameter)m_msg.body.parameters[i];
                                if (p.name == "enableSS")
                                    OnEnableSSEvent(this, p.value == true.ToString() ? true : false);
                            }
                        }
                        break;

                }
            }
            catch (Exception e)
            {
                // The message and the stack trace are written as two separate log lines.
                DebugLog.WriteExceptionLine(this, e.Message);
                DebugLog.WriteExceptionLine(this, e.StackTrace);
            }

		}

        #endregion
        #region function to deal with TxerReady
        /// <summary>
        /// Reads Server_ID, IP, Port and Site_ID from the message and raises OnTxerReadyEvent with
        /// them in the order server, site, IP, port. Missing parameters leave empty strings and a
        /// port of 0. Port is parsed as a 16-bit signed number, so a value such as 40000 throws;
        /// this method has no catch, so the exception reaches the catch in ProcessMessagePush,
        /// where it is logged and the event is not raised.
        /// </summary>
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

            if (OnTxerReadyEvent != null)
            {
                OnTxerReadyEvent(this, serverID, siteId, IP, port);
            }
        }
        #endregion

        #region Customer
        /// <summary>
        /// Builds customer objects from the Customer table of m_dataSet and raises
        /// OnCustomerReceivedEvent with m_id passed back unchanged. The event is raised on every
        /// path when a handler is attached: with the decoded list, with an empty list when the data
        /// set has no tables, and with whatever was decoded so far when an exception escapes the
        /// loop.
        /// </summary>
        private void DecodeCustomer(int m_id)
        {
            List<CustomerObj> customers = new List<CustomerObj>();
            try
            {
                // Only the table count is checked; if tables exist but none is named Customer, the
                // lookup yields null, the Rows access throws, and the outer catch still raises the
                // event with an empty list.
                if (m_dataSet.Tables.Count > 0)
                {
                    CustomerObj aCustomer = null;
                    for (int i = 0; i < m_dataSet.Tables["Customer"].Rows.Count; i++)
                    {
                        aCustomer = new CustomerObj();
                        // A row that fails to convert is logged and skipped, so one bad row does
                        // not discard the others.
                        try
                        {
                            // The ID is parsed as an integer and zero-padded to eight digits, so a
                            // Customer_ID of 42 becomes 00000042; a non-numeric ID throws and
                            // drops the row.
                            aCustomer.ID = String.Format("{0:D8}", Convert.ToInt32(m_dataSet.Tables["Customer"].Rows[i]["Customer_ID"].ToString().Trim()));
                            aCustomer.CompanyName = m_dataSet.Tables["Customer"].Rows[i]["Company"].ToString().Trim();
                            // The customer is added only after all three fields have converted, so
                            // the list never holds a half-filled object.
                            aCustomer.MaxThroughPut = Convert.ToInt32(m_dataSet.Tables["Customer"].Rows[i]["ThroughPut"].ToString());
                            customers.Add(aCustomer);
                        }
                        catch (Exception ex)
                        {
                            DebugLog.WriteExceptionLine(this, ex);
                        }
                    }
                    if (OnCustomerReceivedEvent != null)
                    {
                        OnCustomerReceivedEvent(this, customers, m_id);
                    }
                }
                else
                    if (OnCustomerReceivedEvent != null)
                    {
                        OnCustomerReceivedEvent(this, customers, m_id);
                    }
            }
            catch (Exception e)
            {
                DebugLog.WriteExceptionLine(this, e);
                if (OnCustomerReceivedEvent != null)
                {
                    OnCustomerReceivedEvent(this, customers, m_id);
                }
            }
            return;
        }

        #endregion

        #region Site -- ContactPerson
        /// <summary>
        /// Fills every slot of persons from the row with the same index in the ContactPerson table,
        /// so the array must not be longer than the row count or the row lookup throws. Each field
        /// is copied only if the table has a column of that name; fields for absent columns keep
        /// the ContactPersonObj defaults, and columns not listed are ignored. Every value is
        /// converted with ToString and trimmed.
        /// </summary>
        private void GetContactPersonFromDataSet(ContactPersonObj[] persons)
        {
            for (Int16 i = 0; i < persons.Length; i++)
            {
                persons[i] = new ContactPersonObj();
                // Switching on the table's own columns, rather than reading each field by name,
                // means a column the table lacks is never looked up and cannot throw.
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
        /// <summary>
        /// Raised by DecodeContactPersonByCustomerID with one entry per row, or one blank entry
        /// when there are no rows.
        /// </summary>
        public delegate void ContactPersonByCustomIdReceivedEvent(object sender, ContactPersonObj[] persons);
        public event ContactPersonByCustomIdReceivedEvent OnContactPersonByCustomIdReceivedEvent;
        /// <summary>
        /// Raised by DecodeContactPersonByPersonID with the first row's person, or a blank one when
        /// there are no rows.
        /// </summary>
        public delegate void ContactPersonByPersonIdReceivedEvent(object sender, ContactPersonObj person);
        public event ContactPersonByPersonIdReceivedEvent OnContactPersonByPersonIdReceivedEvent;

        /// <summary>
        /// Reads all ContactPerson rows into an array sized to the row count; when there are none,
        /// handlers get a one-element array holding a blank ContactPersonObj, so they never receive
        /// an empty array or null. A missing ContactPerson table throws here, since this method has
        /// no catch.
        /// </summary>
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

        /// <summary>
        /// Copies only the first ContactPerson row into a single object and ignores any further
        /// rows; with no rows, handlers get a blank object. Nothing is decoded unless a handler is
        /// attached, because the whole body sits inside that check.
        /// </summary>
        private void DecodeContactPersonByPersonID()
        {
            if (OnContactPersonByPersonIdReceivedEvent != null)
            {
                if (m_dataSet.Tables["ContactPerson"].Rows.Count > 0)
                {
                    ContactPersonObj person = new ContactPersonObj();
                    // As in GetContactPersonFromDataSet, only columns present in the table are
                    // copied, and every value comes from row 0.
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
	}
	#endregion
}
