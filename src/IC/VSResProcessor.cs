/*
 * Turns server responses for a "VS" client into typed .NET events. ProcessDataSet loads an XML
 * data file whose name carries a command and a numeric message id. It decodes that file's table
 * rows into site, server, customer or settings objects, raises the matching event and then deletes
 * the file. ProcessMessagePush deserializes a pushed CmsMsg and dispatches on its body command to
 * the connect, disconnect and lock handlers or to parameterless events. The inherited m_dataSet
 * field is filled by ProcessDataSet before the Decode helpers read it, so those helpers only see
 * data while that call is running.
 */
using System;
using GarraRex.Objects;
using System.Data;
using System.IO;
using GarraRex;
using System.Xml.Serialization;
using GarraRex.DebugTools;

namespace IC
{
    /// <summary>
    /// Every event below is raised only after a null check, so with no subscriber the decoded data
    /// is simply dropped.
    /// </summary>
    class VSResProcessor : ResponseProcessor
    {
        /// <summary>
        /// Carries decoded site rows plus the message id taken from the data file's name; the array
        /// may be empty.
        /// </summary>
        public delegate void SiteReceivedEvent(object sender, SiteObj[] siteobj,int msg_id);
        public event SiteReceivedEvent OnSiteReceivedEvent;

        public delegate void ServerReceivedEvent(object sender, ServerObj[] serverobj, int msg_id);
        public event ServerReceivedEvent OnServerReceivedEvent;

        /// <summary>
        /// Site and user ids come from the pushed message's parameters and are empty strings when a
        /// parameter is absent; the id is the message header's msg_id converted to int.
        /// </summary>
        public delegate void TxDisconnectEvent(object sender, string site_id, string user_id,int msg_id);
        public event TxDisconnectEvent OnTxDisconnectEvent;

        public delegate void TxConnectEvent(object sender, string site_id, string user_id,int msg_id);
        public event TxConnectEvent OnTxConnectEvent;

        /// <summary>
        /// Unlike connect and disconnect, the lock event carries no message id.
        /// </summary>
        public delegate void TxLockEvent(object sender, string site_id,bool lock_value);
        public event TxLockEvent OnTxLockEvent;

        public delegate void TxSyncEvent(object sender);
        public event TxSyncEvent OnTxSyncEvent;

        public delegate void UpdateSysStatusEvent(object sender);
        public event UpdateSysStatusEvent OnUpdateSysStatusEvent;

        public delegate void SystemSettingsReceivedEvent(object sender, SystemSettings[] settings);
        public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;

        /// <summary>
        /// The two arrays are parallel by row index: customer_ids[k] and company_names[k] come from
        /// the same row.
        /// </summary>
        public delegate void CustomerReceivedEvent(object sender, string[] customer_ids, string[] company_names, int msg_id);
        public event CustomerReceivedEvent OnCustomerReceivedEvent;

        public delegate void RestartEventEvent(object sender);
        public event RestartEventEvent OnRestartEventEvent;

        /// <summary>
        /// Built once per instance for the CmsMsg type and reused for every pushed buffer, since
        /// each XmlSerializer construction is costly.
        /// </summary>
        XmlSerializer m_xmlSerializer = new XmlSerializer(new CmsMsg().GetType());

        public VSResProcessor()
        {         
            // Passes the client type to the base class before any response is processed.
            SetClientType("VS"); 
        }

        public override void ProcessDataSet(string filepath, string filename)
        {
            try
            {
                // A fresh DataSet replaces the previous one on every call; the Decode helpers read
                // this field, not a parameter.
                m_dataSet = new DataSet("CMSDATASET");
                // The path is plain concatenation, so filepath must already end with a directory
                // separator.
                m_dataSet.ReadXml(filepath + filename);

                string temp;
                // Replace strips ".xmd" wherever it occurs in the name, not just at the end.
                temp = filename.Replace(".xmd", "");
                string[] command;
                string st;
                int m_id;

                // For example, "getSite_x_42.xmd" becomes "getSite_x_42", which splits to
                // ["getSite","x","42"], giving st "getSite" and m_id 42. The middle part is
                // ignored. Fewer than three parts or a non-numeric third part throws, and the
                // catch below logs it.
                command = temp.Split('_');
                
                st = command[0];
                m_id = Convert.ToInt32(command[2]);             
                // Command names match case-sensitively, and anything unrecognised is handed to the
                // base class with the same path and name.
                switch(st)
                {
                    case "getSite":
                        DecodeSite(m_id);
                        break;
                    case "getServer":
                        DecodeServer(m_id);
                        break;
                    case "getCustomer":
                        DecodeCustomer(m_id);
                        break;
                    case "getSysSet":
                           // With no tables, or zero rows, no settings event is raised. If other
                           // tables exist but "SystemSettings" does not, the null table throws and
                           // is logged below.
                           if (m_dataSet.Tables.Count > 0)
                            {
                                if (m_dataSet.Tables["SystemSettings"].Rows.Count > 0)
                                {
                                    SystemSettings[] settings = new SystemSettings[m_dataSet.Tables["SystemSettings"].Rows.Count];
                                    // Each row becomes one SystemSettings, indexed the same as the
                                    // table rows.
                                    for (short i = 0; i < settings.Length; i++)
                                    {
                                        settings[i] = new SystemSettings();
                                        // Only columns actually present in the file set a field,
                                        // so a missing column leaves that field at its default.
                                        foreach (DataColumn col in m_dataSet.Tables["SystemSettings"].Columns)
                                        {
                                            switch (col.ColumnName)
                                            {
                                                case "Category":
                                                    settings[i].category = m_dataSet.Tables["SystemSettings"].Rows[i]["Category"].ToString().Trim();
                                                    break;
                                                case "Type":
                                                    settings[i].type = m_dataSet.Tables["SystemSettings"].Rows[i]["Type"].ToString().Trim();
                                                    break;
                                                case "Value":
                                                    settings[i].value = m_dataSet.Tables["SystemSettings"].Rows[i]["Value"].ToString().Trim();
                                                    break;
                                            }
                                        }
                                    }
                                    if (OnSystemSettingsReceivedEvent != null)
                                        OnSystemSettingsReceivedEvent(this, settings);
                                }

                            }
                        break;
                    default:
                        base.ProcessDataSet(filepath, filename);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the caller always sees a normal return and
                // never learns that decoding failed.
                DebugLog.WriteExceptionLine(this, ex.Message);
                DebugLog.WriteExceptionLine(this, ex.StackTrace);
            }        
            

            // Runs after the try/catch, so the file is deleted even when decoding threw, and a
            // failed file is not processed again.
            if (File.Exists(filepath + filename))
                File.Delete(filepath + filename);
        }

        /// <summary>
        /// Handles a pushed message rather than a data file. All parsing and dispatch errors are
        /// logged here and not rethrown.
        /// </summary>
        public override void ProcessMessagePush(byte[] buffer,string filename)
        {
            try             
            {
                CmsMsg msg = new CmsMsg();
                using (MemoryStream i_stream = new MemoryStream(buffer))
                {
                    i_stream.Seek(0, SeekOrigin.Begin);
                    // Malformed or non-CmsMsg XML makes Deserialize throw
                    // InvalidOperationException, which the catch below logs.
                    msg =(CmsMsg)m_xmlSerializer.Deserialize(i_stream);
                    i_stream.Close(); 
                }
                // Only the six listed commands act; any other command is ignored without logging,
                // and matching is case-sensitive.
                switch (msg.body.command)
                {
                    case "disconnectserver":
                        Disconnect_Txer(msg);
                        break;
                    case "connecttxer":
                        Connect_Txer(msg);
                        break;
                    case "locktxer":
                        Lock_Txer(msg);
                        break;
                    case "reqSync":
                        if (OnTxSyncEvent != null)
                            OnTxSyncEvent(this);
                        break;
                    case "reqUpdateSysStatus":
                        if (OnUpdateSysStatusEvent != null)
                            OnUpdateSysStatusEvent(this);
                        break;
                    case "RestartCom":
                        if (OnRestartEventEvent != null)
                            OnRestartEventEvent(this);
                        break;
                }              
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex.Message);
                DebugLog.WriteExceptionLine(this, ex.StackTrace);
            }
        }

        /// <summary>
        /// Scans every parameter, so a later duplicate "Site_ID" or "User_ID" overwrites an earlier
        /// one, and names are compared case-sensitively.
        /// </summary>
        void Disconnect_Txer(CmsMsg msg)
        {
            string site_id = "";
            string user_id = "";
            for (short i = 0; i < msg.body.parameters.Count; i++)
            {
                CmsMsg.Parameter temp = (CmsMsg.Parameter)msg.body.parameters[i];
                if (temp.name.Equals("Site_ID"))
                    site_id = temp.value;
                else if (temp.name.Equals("User_ID"))
                    user_id = temp.value;
            }
            // A msg_id that cannot convert to int throws here, and the throw is caught and logged
            // by ProcessMessagePush.
            if (OnTxDisconnectEvent != null)
                OnTxDisconnectEvent(this, site_id, user_id, Convert.ToInt32(msg.header.msg_id));
        }

        /// <summary>
        /// Reads the inherited m_dataSet, which ProcessDataSet must have loaded just before. When
        /// there are no tables or the "Customer" table has zero rows, no event is raised at all.
        /// </summary>
        void DecodeCustomer(int m_id)
        {
            if (m_dataSet.Tables.Count > 0)
                if (m_dataSet.Tables["Customer"].Rows.Count > 0)
                {
                    string[] customer_ids = new string[m_dataSet.Tables["Customer"].Rows.Count];
                    string[] company_names = new string[m_dataSet.Tables["Customer"].Rows.Count];
                    for (short i = 0; i < customer_ids.Length; i++)
                    {
                        foreach (DataColumn col in m_dataSet.Tables["Customer"].Columns)
                        {
                            switch (col.ColumnName)
                            {
                                case "Customer_ID":
                                    // A DBNull value reads as an empty string through ToString,
                                    // which the padding below turns into "00000000".
                                    customer_ids[i] = m_dataSet.Tables["Customer"].Rows[i][col.ColumnName].ToString().Trim();
                                    // The length is captured before the loop because each prepend
                                    // grows the string. For example, "123" has length 3, so 5
                                    // zeros are added to give "00000123". An id of 8 or more
                                    // characters is left unchanged.
                                    int lenght = customer_ids[i].Length;
                                    for (int j = 0; j < 8 - lenght; j++)
                                        customer_ids[i] = "0" + customer_ids[i];
                                    break;
                                case "Company":
                                     company_names[i] = m_dataSet.Tables["Customer"].Rows[i][col.ColumnName].ToString().Trim();                  
                                break;
                            }
                        }
                    }
                     // If a row lacks a column, its array slot stays null rather than empty.
                     if (OnCustomerReceivedEvent != null)
                            OnCustomerReceivedEvent(this, customer_ids, company_names, m_id);
                }
        }

        /// <summary>
        /// Same parameter scan as Disconnect_Txer: the last matching parameter wins, and a missing
        /// one stays an empty string.
        /// </summary>
        void Connect_Txer(CmsMsg msg)
        {
            string site_id = "";
            string user_id = "";
            for (short i = 0; i < msg.body.parameters.Count; i++)
            {
                CmsMsg.Parameter temp = (CmsMsg.Parameter)msg.body.parameters[i];
                if (temp.name.Equals("Site_ID"))
                    site_id = temp.value;
                else if (temp.name.Equals("User_ID"))
                    user_id = temp.value;                   
            }
            if (OnTxConnectEvent != null)
                OnTxConnectEvent(this, site_id, user_id, Convert.ToInt32(msg.header.msg_id));
        }

        /// <summary>
        /// Convert.ToBoolean on a string accepts only "True" or "False", in any case, and gives
        /// false for null. A value such as "1" throws FormatException, which ProcessMessagePush
        /// catches, so no lock event is raised.
        /// </summary>
        void Lock_Txer(CmsMsg msg)
        {
            string site_id = "";
            bool lock_value = false;
            for (short i = 0; i < msg.body.parameters.Count; i++)
            {
                CmsMsg.Parameter temp = (CmsMsg.Parameter)msg.body.parameters[i];
                if (temp.name.Equals("Site_ID"))
                    site_id = temp.value;
                else if (temp.name.Equals("Lock"))
                    lock_value = Convert.ToBoolean(temp.value);
            }
            if (OnTxLockEvent != null)
                OnTxLockEvent(this, site_id,lock_value);
        }

        /// <summary>
        /// Unlike the customer and server decoders, this always raises the site event. It sends a
        /// zero-length array when there are no tables or no "Site" rows, so subscribers can tell
        /// that the answer is empty.
        /// </summary>
        void DecodeSite(int m_id)
        {
            SiteObj[] siteobj = new SiteObj[0];

            if (m_dataSet.Tables.Count > 0)
            {                
                // If tables exist but none is named "Site", the indexer returns null and this
                // throws, and ProcessDataSet logs it.
                if (m_dataSet.Tables["Site"].Rows.Count > 0)
                {  
                    siteobj = new SiteObj[m_dataSet.Tables["Site"].Rows.Count];
                    for (int j = 0; j < siteobj.Length; j++)
                    {
                        siteobj[j] = new SiteObj();
                        foreach (DataColumn col in m_dataSet.Tables["Site"].Columns)
                        {
                            switch (col.ColumnName)
                            {
                                case "Site_ID":
                                    // Site ids are left-padded with zeros to eight characters in
                                    // the same way as customer ids, so "42" becomes "00000042".
                                    siteobj[j].SiteID = m_dataSet.Tables["Site"].Rows[j]["Site_ID"].ToString().Trim();
                                    int len0 = siteobj[j].SiteID.Length;
                                    for (int i = 0; i < 8 - len0; i++)
                                        siteobj[j].SiteID = "0" + siteobj[j].SiteID;
                                    break;
                                case "Name":
                                    // The DataRow indexer yields DBNull.Value for missing data,
                                    // and its ToString gives an empty string, so text fields end
                                    // up "" rather than null.
                                    if (m_dataSet.Tables["Site"].Rows[j]["Name"] != null)
                                        siteobj[j].Name = m_dataSet.Tables["Site"].Rows[j]["Name"].ToString().Trim();
                                    break;
                                case "Phone":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Phone"] != null)
                                        siteobj[j].Phone = m_dataSet.Tables["Site"].Rows[j]["Phone"].ToString().Trim();
                                    break;
                                case "Phone2":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Phone2"] != null)
                                        siteobj[j].Phone2 = m_dataSet.Tables["Site"].Rows[j]["Phone2"].ToString().Trim();
                                    break;
                                case "Serial_Num":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Serial_Num"] != null)
                                        siteobj[j].Serial_Num = m_dataSet.Tables["Site"].Rows[j]["Serial_Num"].ToString().Trim();
                                    break;
                                case "Reg_Code":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Reg_Code"] != null)
                                        siteobj[j].Reg_code = m_dataSet.Tables["Site"].Rows[j]["Reg_Code"].ToString().Trim();
                                    break;
                                case "Ref_Code":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Ref_Code"] != null)
                                        siteobj[j].Ref_Code = m_dataSet.Tables["Site"].Rows[j]["Ref_Code"].ToString().Trim();
                                    break;
                                case "Model":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Model"] != null)
                                        siteobj[j].Model = m_dataSet.Tables["Site"].Rows[j]["Model"].ToString().Trim();
                                    break;
                                case "Password":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Password"] != null)
                                    {
                                        // A new Encryption instance is made for each row, and the
                                        // decrypted text is what gets stored on the SiteObj.
                                        Encryption enc = new Encryption();
                                        siteobj[j].Password = enc.Decrypt(m_dataSet.Tables["Site"].Rows[j]["Password"].ToString().Trim());
                                    }
                                    break;
                                case "Security_Mode":
                                    // Numeric columns are compared with DBNull.Value, so a null
                                    // cell leaves the field untouched instead of making
                                    // Convert.ToInt32 throw.
                                    if (m_dataSet.Tables["Site"].Rows[j]["Security_Mode"] != DBNull.Value)
                                        siteobj[j].Security_mode = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[j]["Security_Mode"]);
                                    break;
                                case "Dev_Type":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Dev_Type"] != null)
                                        siteobj[j].Dev_Type = m_dataSet.Tables["Site"].Rows[j]["Dev_Type"].ToString().Trim();
                                    break;
                                case "Deleted":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Deleted"] != DBNull.Value)
                                        siteobj[j].Deleted = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[j]["Deleted"]);
                                    break;
                                case "Address1":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Address1"] != null)
                                        siteobj[j].Address1 = m_dataSet.Tables["Site"].Rows[j]["Address1"].ToString().Trim();
                                    break;
                                case "Address2":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Address2"] != null)
                                        siteobj[j].Address2 = m_dataSet.Tables["Site"].Rows[j]["Address2"].ToString().Trim();
                                    break;
                                case "Address3":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Address3"] != null)
                                        siteobj[j].Address3 = m_dataSet.Tables["Site"].Rows[j]["Address3"].ToString().Trim();
                                    break;
                                case "City":
                                    if (m_dataSet.Tables["Site"].Rows[j]["City"] != null)
                                        siteobj[j].City = m_dataSet.Tables["Site"].Rows[j]["City"].ToString().Trim();
                                    break;
                                case "State":
                                    if (m_dataSet.Tables["Site"].Rows[j]["State"] != null)
                                        siteobj[j].State = m_dataSet.Tables["Site"].Rows[j]["State"].ToString().Trim();
                                    break;
                                case "Zip":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Zip"] != null)
                                        siteobj[j].ZipCode = m_dataSet.Tables["Site"].Rows[j]["Zip"].ToString().Trim();
                                    break;
                                case "Country":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Country"] != null)
                                        siteobj[j].Country = m_dataSet.Tables["Site"].Rows[j]["Country"].ToString().Trim();
                                    break;
                                case "Customer_ID":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Customer_ID"] != null)
                                        siteobj[j].CustomerID = m_dataSet.Tables["Site"].Rows[j]["Customer_ID"].ToString().Trim();
                                    // The customer id is padded to eight characters with leading
                                    // zeros, matching how DecodeCustomer formats it, so ids from
                                    // both sources compare equal.
                                    int len = siteobj[j].CustomerID.Length;
                                    for (int i = 0; i < 8 - len; i++)
                                        siteobj[j].CustomerID = "0" + siteobj[j].CustomerID;
                                    break;
                                case "Picture":
                                    if (m_dataSet.Tables["Site"].Rows[j]["Picture"] != null)
                                        siteobj[j].Picture = m_dataSet.Tables["Site"].Rows[j]["Picture"].ToString().Trim();
                                    break;
                            }
                        }
                    }                    
                }
            }
            // Raised unconditionally, carrying the message id parsed from the data file's name.
            if (OnSiteReceivedEvent != null)
                OnSiteReceivedEvent(this, siteobj,m_id);
        }

        /// <summary>
        /// The empty cases differ here. With no tables at all, an empty array is sent through the
        /// server event. With tables present but zero "Server" rows, no event is raised.
        /// </summary>
        void DecodeServer(int m_id)
        {            
            if (m_dataSet.Tables.Count > 0)
            {
                ServerObj[] serverobj;
                if (m_dataSet.Tables["Server"].Rows.Count > 0)
                {
                    serverobj = new ServerObj[m_dataSet.Tables["Server"].Rows.Count];
                    for (short j = 0; j < serverobj.Length; j++)
                    {
                        serverobj[j] = new ServerObj();
                        foreach (DataColumn col in m_dataSet.Tables["Server"].Columns)
                        {
                            switch (col.ColumnName)
                            {
                                case "IP":
                                    serverobj[j].IP = m_dataSet.Tables["Server"].Rows[j]["IP"].ToString().Trim();
                                    break;
                                case "Name":
                                    serverobj[j].Name = m_dataSet.Tables["Server"].Rows[j]["Name"].ToString().Trim();
                                    break;
                                case "Port":
                                    // Port and Site_Num are converted without a DBNull check, so a
                                    // null cell throws. The whole batch is then logged and lost,
                                    // and its file is still deleted.
                                    serverobj[j].Port = Convert.ToInt32(m_dataSet.Tables["Server"].Rows[j]["Port"]);
                                    break;
                                case "Server_ID":
                                    serverobj[j].ServerID = m_dataSet.Tables["Server"].Rows[j]["Server_ID"].ToString().Trim();
                                    break;
                                case "Site_Num":
                                    serverobj[j].Site_Num = Convert.ToInt32(m_dataSet.Tables["Server"].Rows[j]["Site_Num"]);
                                    break;
                                case "StartDate":
                                    // Dates are parsed with the inherited m_cultureInfo, so the
                                    // day and month order depends on that culture, not on the
                                    // machine's settings.
                                    serverobj[j].StartDate = Convert.ToDateTime(m_dataSet.Tables["Server"].Rows[j]["StartDate"], m_cultureInfo);
                                    break;
                                case "EventImagePort":
                                    // EventImagePort is set only when Helper.IsInteger accepts its
                                    // text; otherwise the field keeps its default.
                                    if (Helper.IsInteger(m_dataSet.Tables["Server"].Rows[j]["EventImagePort"].ToString()))
                                        serverobj[j].EventImagePort = Convert.ToInt32(m_dataSet.Tables["Server"].Rows[j]["EventImagePort"]);
                                    break;
                            }
                        }
                    }
                    
                    if (OnServerReceivedEvent != null)
                        OnServerReceivedEvent(this, serverobj,m_id);
                }

            }
            else
            {
                //Show the not finding server.
                ServerObj[] serverobj;
                // An empty array, not null, is passed, so subscribers can iterate the result
                // without a null check.
                serverobj = new ServerObj[0];
                if (OnServerReceivedEvent != null)
                    OnServerReceivedEvent(this, serverobj, m_id);
            }         
        }
    }
}
