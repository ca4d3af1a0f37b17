/*
 * Serves database requests from a local client on one shared SQL Server Compact connection:
 * opening and repairing the database file, checking logins, and reading, inserting, updating and
 * soft-deleting customers, sites and video views. Handlers receive an ArrayList of name/value
 * CmsMsg parameters, often add a Deleted filter to that list, pass it to m_sqlBuilder to build SQL
 * text, and run it on m_sqlConn. Read handlers return a DataSet whose table is mapped to a fixed
 * name. When a handler fails, ThrowException reports the error through OnDataSetReceivedEvent, and
 * the handler still returns its DataSet, which may be empty. Results and acknowledgements are
 * turned into bytes by the shared XML serializer in SerializeMessage.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Text;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using LangTranslationLib;
using System.Windows.Forms;

using System.Data.SqlServerCe;
using GarraRex;
using GarraRex.DebugTools;


namespace IC
{
    public partial class RequestProcessor
    {
        /// <summary>
        /// Opens m_sqlConn from the SQLCEPath and SQLCEPassw parameters, runs the one-time schema
        /// update and the site-check warning setup, then closes the connection again before
        /// returning. Returns 0 only when no exception was thrown. It returns -1 if the file check
        /// fails, if opening or setup throws, or after a repair attempt.
        /// </summary>
        public int ConnectToDB(ArrayList parameters,GarraRex.CmsMsg req)
        {
            // Set before each repair attempt. The catch block reads it to decide whether a native
            // error should start a repair.
            bool bAttemptRepair = false;
            bool bBadImage = false;
            bool bFailed = false;
            string sqlconnstr = "";
            // Clears any old error text, so after this call req.error only holds messages set
            // during this call.
            req.error.error_msg = string.Empty;
            try
            {
                string path = "";
                string pass = "";

                // Takes the path and password from the parameters. If a name appears more than
                // once, the last value wins. A missing name leaves the empty string.
                for (int i = 0; i < parameters.Count; i++)
                {
                    GarraRex.CmsMsg.Parameter param = (GarraRex.CmsMsg.Parameter)parameters[i];

                    if (param.name.Equals("SQLCEPath"))
                    {
                        path = param.value;
                    }
                    else if (param.name.Equals("SQLCEPassw"))
                    {
                        pass = param.value;
                    }
                }

                sqlconnstr = "";
                // Only a connection without a password goes through VerifyDatabaseExists first. A
                // nonzero result returns -1 before any connection is made, and req is passed in so
                // that check can write its own error.
                if (pass == string.Empty)
                {
                    // Both connection strings set the same size limits and quote the path, so
                    // paths with spaces still work as one DataSource value.
                    sqlconnstr = String.Format("DataSource=\"{0}\"; Max Database Size = 4000; Max Buffer Size = 1024", path);
                    int err = VerifyDatabaseExists(sqlconnstr,req);
                    if (err != 0)
                    {
                        return -1;
                    }
                }
                else
                {
                    sqlconnstr = String.Format("DataSource=\"{0}\"; Password=\"{1}\"; Max Database Size = 4000; Max Buffer Size = 1024", path, pass);
                }

                m_sqlConn = new SqlCeConnection(sqlconnstr);
                m_sqlConn.Open();

                // Polls every 200 ms, at most 50 times, which is about 10 seconds in all. It stops
                // as soon as the state reads Open.
                for (int i = 0; (m_sqlConn.State != ConnectionState.Open) && (i < 50); i++)
                {
                    System.Threading.Thread.Sleep(200);
                }

                // The static flag makes the table update run once per process, even if ConnectToDB
                // is called again. It is set only after UpdateDatabaseTables returns without
                // throwing, so a failed update runs again on the next call.
                if (!ICControl.IsConnectedDatabaseBefore)
                {
                    UpdateDatabaseTables();
                    ICControl.IsConnectedDatabaseBefore = true;
                }
                InitSiteCheckWarningEventSettings();
            }
            catch (SqlCeException sqlEx)
            {
                // Only this native error code marks the file for repair. Every other
                // SqlCeException is logged and counted as a plain failure.
                if (sqlEx.NativeError == 25017)
                {
                    if (bAttemptRepair == false)
                    {
                        bBadImage = true;
                    }
                    
                }
                bFailed = true;
                DebugLog.WriteExceptionLineEx(this, sqlEx.Message, "ConnectToDB");
            }
            catch (Exception ex)
            {
                bFailed = true;
                DebugLog.WriteExceptionLineEx(this, ex.Message, "ConnectToDB");
            }
            // Runs on success and failure alike. The repair below needs the file free, and the
            // connection is left closed here in every case.
            if (m_sqlConn != null)
                m_sqlConn.Close();

            // The repair path shows blocking message boxes, so it assumes an interactive desktop
            // session.
            if (bBadImage)
            {
                MessageBox.Show(LangTranslator.Translate("Database is corrupted, the system will now try to repair it. It may take long time, please wait..."),
                                LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                try
                {
                    bAttemptRepair = true;
                    // The engine checks the file first. Repair runs only when that check fails,
                    // and RecoverCorruptedRows keeps the rows it can read.
                    using (SqlCeEngine engine = new SqlCeEngine(sqlconnstr))
                    {
                        if (!engine.Verify())
                        {
                            engine.Repair(sqlconnstr, RepairOption.RecoverCorruptedRows);
                        }
                    }

                    MessageBox.Show(LangTranslator.Translate("Database is repaired. Please restart the software to try again now."),
                                    LangTranslator.Translate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Even a good repair returns -1, because the user is told to restart instead
                    // of retrying the connection here.
                    return -1;
                }
                catch (Exception exc2)
                {
                    // If the repair throws, the message goes to the console only, and control
                    // falls through to return -1 because bFailed is already set.
                    System.Console.WriteLine(exc2.Message);
                }
            }
            return bFailed ? -1 : 0;
        }

        /// <summary>
        /// Checks one of three kinds of login against the UserInfo table and, on a match, returns
        /// the user ID padded with zeros to six characters plus the group ID. An auto-login matches
        /// by user ID, a special-user reset matches by user name only, and a normal login matches
        /// both the decrypted name and password. The method changes the caller's parameters list in
        /// place.
        /// </summary>
        public bool checkuserlogin(ArrayList parameters, out string user_id, out string group_id)
        {
            bool bSpecialUser = false;
            string userPWD = "";
            int nAutoLoginUserID = 0;

            // Only the first AutoLoginUserId entry is handled. A nonzero ID replaces the whole
            // list with a single User_ID filter. A zero ID only removes the entry, and the login
            // goes on as a normal name/password check.
            for (int i = 0; i < parameters.Count; i++)
            {
                GarraRex.CmsMsg.Parameter tep = (GarraRex.CmsMsg.Parameter)parameters[i];
                if (tep.name == "AutoLoginUserId")
                {
                    // A value that is not a number makes Convert throw here. Nothing in this
                    // method catches that.
                    nAutoLoginUserID = Convert.ToInt32(tep.value);
                    if (nAutoLoginUserID != 0)
                    {
                        parameters.Clear();
                        GarraRex.CmsMsg.Parameter newtep = new GarraRex.CmsMsg.Parameter();
                        newtep.name = "User_ID";
                        newtep.value = nAutoLoginUserID.ToString();

                        parameters.Add(newtep);
                    }
                    else
                    {
                        parameters.RemoveAt(i);
                    }
                    break;
                }
            }

            //check if check special user account to reset
            if (parameters.Count == 3)
            {
                GarraRex.CmsMsg.Parameter tep = (GarraRex.CmsMsg.Parameter)parameters[2];
                if (tep.name == "SpecialUser")
                {
                    bSpecialUser = true;
                    parameters.RemoveAt(2);
                }
            }

            // For a normal login, the first two entries must be the encrypted User_Name and
            // User_Password. Each is decrypted only if the name is at that exact index. With fewer
            // than two entries, the index access throws.
            if (nAutoLoginUserID == 0)
            {
                GarraRex.CmsMsg.Parameter tep = (GarraRex.CmsMsg.Parameter)parameters[0];
                if (tep.name == "User_Name")
                {
                    Encryption en = new Encryption();
                    tep.value = en.Decrypt(tep.value);

                    parameters[0] = tep;
                }

                tep = (GarraRex.CmsMsg.Parameter)parameters[1];

                if (tep.name == "User_Password")
                {
                    Encryption en = new Encryption();
                    // The decrypted password is kept in userPWD for the comparison later. It is
                    // then removed from the list when only name and password are present, so the
                    // query filters by name alone.
                    userPWD = en.Decrypt(tep.value);
                    tep.value = userPWD;
                    parameters[1] = tep;
                }

                if (parameters.Count == 2)
                {
                    parameters.RemoveAt(1);
                }
            }

            user_id = "";
            group_id = "";

            // Appended last. After this, index 0 still holds the name, or the User_ID for an
            // auto-login, and the checks further down read it from there.
            GarraRex.CmsMsg.Parameter tp = new GarraRex.CmsMsg.Parameter("Deleted", "0");
            parameters.Add(tp);

            DataSet dsUser = new DataSet("CMSDATASET");

            try
            {
                string strCmd = m_sqlBuilder.getCommand("UserInfo", parameters);
                SqlCeDataAdapter sqlComm = new SqlCeDataAdapter(strCmd, m_sqlConn);
                try
                {
                    sqlComm.TableMappings.Add("Table", "UserInfo");
                    sqlComm.Fill(dsUser);
                }
                finally
                {
                    sqlComm.Dispose();
                    sqlComm = null;
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
            }

            // Only the first returned row is checked. If several users match the filter, the ones
            // after it are never tried.
            if (dsUser.Tables["UserInfo"].Rows.Count > 0)
            {
                GarraRex.CmsMsg.Parameter tep = (GarraRex.CmsMsg.Parameter)parameters[0];
                if (bSpecialUser == true)
                {
                    // A special-user reset succeeds when the stored name matches. No password is
                    // compared on this path.
                    if (dsUser.Tables["UserInfo"].Rows[0]["User_Name"].ToString().Trim().Equals(tep.value))
                    {
                        user_id = dsUser.Tables["UserInfo"].Rows[0]["User_ID"].ToString().Trim();
                        group_id = dsUser.Tables["UserInfo"].Rows[0]["Group_ID"].ToString().Trim();
                        int nLen = user_id.Length;
                        // Pads on the left to six characters. For example, a stored ID of "42" has
                        // length 2, so four zeros are added to make "000042". An ID of six or more
                        // characters is left as it is.
                        for (short i = 0; i < (6 - nLen); i++)
                            user_id = "0" + user_id;
                        return true;
                    }
                    else
                        return false;
                }

                if (nAutoLoginUserID != 0)
                {
                    // The stored User_ID is converted to an int before comparing. For example, a
                    // stored " 7 " is trimmed and equals an auto-login ID of 7.
                    if (Convert.ToInt32(dsUser.Tables["UserInfo"].Rows[0]["User_ID"].ToString().Trim()).Equals(nAutoLoginUserID))
                    {
                        user_id = dsUser.Tables["UserInfo"].Rows[0]["User_ID"].ToString().Trim();
                        group_id = dsUser.Tables["UserInfo"].Rows[0]["Group_ID"].ToString().Trim();
                        int nLen = user_id.Length;
                        for (short i = 0; i < (6 - nLen); i++)
                            user_id = "0" + user_id;
                        return true;
                    }
                    else
                        return false;
                }

                Encryption en = new Encryption();
                // Stored passwords are encrypted in the table, so the row is decrypted with the
                // same Encryption class before it is compared with the decrypted password from the
                // request.
                string strPwd = en.Decrypt(dsUser.Tables["UserInfo"].Rows[0]["User_Password"].ToString().Trim());
                if (dsUser.Tables["UserInfo"].Rows[0]["User_Name"].ToString().Trim().Equals(tep.value) &&
                    strPwd.Equals(userPWD))
                {
                    user_id = dsUser.Tables["UserInfo"].Rows[0]["User_ID"].ToString().Trim();
                    group_id = dsUser.Tables["UserInfo"].Rows[0]["Group_ID"].ToString().Trim();
                    int nLen = user_id.Length;
                    for (short i = 0; i < (6 - nLen); i++)
                        user_id = "0" + user_id;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Does not throw. It builds a reply that echoes the request's client, msg_id and command,
        /// with "Database error:" plus the exception text. It then hands the bytes to
        /// OnDataSetReceivedEvent with the file name "error_&lt;msg_id&gt;" and ERROR_EXT. If
        /// nothing is subscribed, the error is silently dropped.
        /// </summary>
        private void ThrowException(Exception e, GarraRex.CmsMsg req)
        {
            GarraRex.CmsMsg msg = new GarraRex.CmsMsg();
            msg.header.client = req.header.client;
            msg.header.msg_id = req.header.msg_id;
            msg.body.command = req.body.command;
            msg.error.error_msg = "Database error:" + e.Message;
            string filename = "error_" + req.header.msg_id + ERROR_EXT;

            Byte[] bytes = SerializeMessage(msg);
            if( OnDataSetReceivedEvent != null )
                OnDataSetReceivedEvent(this, bytes, StorePath, filename);
        }

        /// <summary>
        /// Wraps a command name and its parameters into a serialized acknowledgement. The client
        /// field becomes "LocalAccess" followed by the message ID, so a msg_id of "17" gives
        /// "LocalAccess17".
        /// </summary>
        private byte[] GeneralACKBuffer(int nm_id, string ackRequest, ArrayList parameters, string msg_id)
        {
            GarraRex.CmsMsg msg;
            msg = new GarraRex.CmsMsg();
            msg.header.client = "LocalAccess" + msg_id.ToString();
            msg.header.msg_id = msg_id;
            msg.body.command = ackRequest;
            msg.body.parameters = parameters;
            byte[] sendbytes;

            sendbytes = SerializeMessage(msg);            

            return sendbytes;
        }

        /// <summary>
        /// Serializes with the static shared m_xmlSerializerInRequestProcessor as UTF-8 with no
        /// indentation. Every caller gets XML bytes in the same format.
        /// </summary>
        private static byte[] SerializeMessage(GarraRex.CmsMsg msg)
        {
            using (MemoryStream strm = new MemoryStream())
            {
                XmlTextWriter w = new XmlTextWriter(strm, System.Text.Encoding.UTF8);
                w.Formatting = Formatting.None;
                m_xmlSerializerInRequestProcessor.Serialize(w, msg);
                Byte[] data = new Byte[strm.Length];
                // ToArray returns every byte written to the stream so far, so the result is
                // exactly the serialized message.
                data = strm.ToArray();
                w.Close();
                return data;
            }
        }

        /// <summary>
        /// Reads the whole file at resultpath into one array. FileShare.Read lets other readers
        /// keep the file open meanwhile. The cast to Int32 means the length must fit in an int.
        /// </summary>
        private byte[] GenerateZipFileBuffer(string resultpath)
        {
            Byte[] data = null;
            using (FileStream sr = new FileStream(resultpath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                data = new Byte[sr.Length];
                sr.Read(data, 0, (Int32)sr.Length);
            }

            return data;

        }

        /// <summary>
        /// Reads non-deleted customers that match the caller's filter parameters into a table named
        /// Customer. Deleted=0 is added to the caller's own list, so the same list now carries that
        /// filter too.
        /// </summary>
        private DataSet getCustomer(ArrayList parameters, GarraRex.CmsMsg req)
        {
            DataSet customers = new DataSet("CMSDATASET");
            try
            {
                GarraRex.CmsMsg.Parameter tp = new GarraRex.CmsMsg.Parameter("Deleted", "0");
                parameters.Add(tp);
                string strCmd = m_sqlBuilder.getCommand("Customer", parameters);
                SqlCeDataAdapter sqlComm = new SqlCeDataAdapter(strCmd, m_sqlConn);
                try
                {
                    sqlComm.TableMappings.Add("Table", "Customer");
                    sqlComm.Fill(customers);
                }
                finally
                {
                    sqlComm.Dispose();
                    sqlComm = null;
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return customers;
        }

		/// <summary>
		/// Inserts a customer with Deleted=0, then reads back the Customer table with no filter
		/// parameters, so the caller gets the table including the new row. Unlike the read methods,
		/// the DataSet here has no name.
		/// </summary>
		public DataSet insertCustomer(ArrayList parameters, GarraRex.CmsMsg req)
		{
            DataSet customers = new DataSet();
            try
            {
                GarraRex.CmsMsg.Parameter tp = new GarraRex.CmsMsg.Parameter("Deleted", "0");
                parameters.Add(tp);
                // If the insert throws, the read-back is skipped and an empty DataSet is returned
                // after the error is reported.
                string strCmd = m_sqlBuilder.insertCommand("Customer", parameters);
                SqlCeCommand sqlComm = new SqlCeCommand(strCmd, m_sqlConn);
                sqlComm.ExecuteNonQuery();
                strCmd = m_sqlBuilder.getCommand("Customer", new ArrayList());
                SqlCeDataAdapter sqlComm2 = new SqlCeDataAdapter(strCmd, m_sqlConn);
                try
                {
                    sqlComm2.TableMappings.Add("Table", "Customer");
                    sqlComm2.Fill(customers);
                }
                finally
                {
                    sqlComm2.Dispose();
                    sqlComm2 = null;
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return customers;
		}
        /// <summary>
        /// Updates the Customer row chosen by the Customer_ID key. The builder takes the other
        /// parameters as the columns to set.
        /// </summary>
        public void updateCustomer(ArrayList parameters, GarraRex.CmsMsg req)
        {
            try
            {
                string strCmd = m_sqlBuilder.updateCommand("Customer", "Customer_ID", parameters);
                SqlCeCommand sqlComm = new SqlCeCommand(strCmd, m_sqlConn);
                try
                {
                    sqlComm.ExecuteNonQuery();
                }
                finally
                {
                    sqlComm.Dispose();
                    sqlComm = null;
                }
            }
            catch (Exception e)
            {
                ThrowException(e,req);
            }
        }

        /// <summary>
        /// Soft-deletes a customer by setting Deleted=1: first on every Site row with that
        /// Customer_ID, then on the Customer row itself. The customer ID defaults to "1" when no
        /// Customer_ID parameter is given.
        /// </summary>
        public void deleteCustomer(ArrayList parameters, GarraRex.CmsMsg req)
        {
            ArrayList params1 = new ArrayList();
            string customerID = "1";
            for (short i = 0; i < parameters.Count; i++)
            {
                GarraRex.CmsMsg.Parameter tp = (GarraRex.CmsMsg.Parameter)parameters[i];
                if (tp.name.Equals("Customer_ID"))
                {
                    customerID = tp.value;
                    params1.Add(tp);
                    break;
                }
            }

            string strCmd;
            SqlCeCommand sqlComm;
            try
            {
                // The Deleted=1 entry is added to the caller's full list, so both updates below
                // set Deleted along with any other columns the request carried.
                GarraRex.CmsMsg.Parameter tp = new GarraRex.CmsMsg.Parameter("Deleted", "1");
                parameters.Add(tp);
                strCmd = m_sqlBuilder.updateCommand("Site", "Customer_ID", parameters);
                sqlComm = new SqlCeCommand(strCmd, m_sqlConn);
                try
                {
                    sqlComm.ExecuteNonQuery();
                }
                finally
                {
                    sqlComm.Dispose();
                    sqlComm = null;
                }

                // Customer "1", including the default when the ID is missing, keeps its own row.
                // Its sites are still marked deleted by the update above.
                if (customerID != "1")
                {
                    strCmd = m_sqlBuilder.updateCommand("Customer", "Customer_ID", parameters);
                    sqlComm = new SqlCeCommand(strCmd, m_sqlConn);
                    try
                    {
                        sqlComm.ExecuteNonQuery();
                    }
                    finally
                    {
                        sqlComm.Dispose();
                        sqlComm = null;
                    }
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }

        }

        /// <summary>
        /// Returns the value of the first Site_ID parameter, or an empty string if there is none.
        /// No query is run.
        /// </summary>
        public string getSiteEvents(ArrayList parameters)
        {
            string siteID = "";
            for (short i = 0; i < parameters.Count; i++)
            {
                GarraRex.CmsMsg.Parameter tp = (GarraRex.CmsMsg.Parameter)parameters[i];
                if (tp.name.Equals("Site_ID"))
                {
                    siteID = tp.value;
                    break;
                }
            }

            return siteID;
        }
        public void SetStandbyUnitActive(ArrayList parameters)
        {
        }

        public void RestartComponents(ArrayList parameters)
        {
            string compType = "";
            string compName = "";
            for (short i = 0; i < parameters.Count; i++)
            {
                GarraRex.CmsMsg.Parameter tp = (GarraRex.CmsMsg.Parameter)parameters[i];
                if (tp.name.Equals("Type"))
                {
                    compType = tp.value;
                }
                else if (tp.name.Equals("Name"))
                {
                    compName = tp.value;
                }
            }
        }


        /// <summary>
        /// Reads the Site rows for one group through the builder's getSiteByGroup. Group_ID
        /// defaults to empty, SupportOnvif to "0", and the isFilterSureRecV3Type filter is off
        /// unless its value is exactly "1".
        /// </summary>
        public DataSet getSitebyGroup(ArrayList parameters, GarraRex.CmsMsg req)
        {
            DataSet dsSite = new DataSet("CMSDATASET");
            string groupID = "";
            string isOnvif = "0";
            bool isFilterSureRecV3Type = false;
            // There is no break, so when a name appears more than once the last value wins.
            for (short i = 0; i < parameters.Count; i++)
            {
                GarraRex.CmsMsg.Parameter tp = (GarraRex.CmsMsg.Parameter)parameters[i];
                if (tp.name.Equals("Group_ID"))
                {
                    groupID = tp.value;
                }
                else if (tp.name.Equals("SupportOnvif"))
                {
                    isOnvif = tp.value;
                }
                else if (tp.name.Equals("isFilterSureRecV3Type"))
                {
                    isFilterSureRecV3Type = tp.value == "1" ? true : false;
                }
            }

            try
            {
                string strCmd = m_sqlBuilder.getSiteByGroup(groupID, isOnvif, isFilterSureRecV3Type);
                SqlCeDataAdapter sqlComm = new SqlCeDataAdapter(strCmd, m_sqlConn);
                try
                {
                    sqlComm.TableMappings.Add("Table", "Site");
                    sqlComm.Fill(dsSite);
                }
                finally
                {
                    sqlComm.Dispose();
                    sqlComm = null;
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return dsSite;
        }

        /// <summary>
        /// Runs the SQL text from the first Query parameter exactly as given and maps the result to
        /// a table named SiteCheckResult. With no Query parameter, an empty command is run, and the
        /// resulting error is reported through ThrowException.
        /// </summary>
        public DataSet getSiteCheckLog(ArrayList parameters, GarraRex.CmsMsg req)
        {
            DataSet dsSite = new DataSet("CMSDATASET");
            string query = "";
            for (short i = 0; i < parameters.Count; i++)
            {
                GarraRex.CmsMsg.Parameter tp = (GarraRex.CmsMsg.Parameter)parameters[i];
                if (tp.name.Equals("Query"))
                {
                    query = tp.value;
                    break;
                }
            }

            try
            {
                SqlCeDataAdapter sqlComm = new SqlCeDataAdapter(query, m_sqlConn);
                try
                {
                    sqlComm.TableMappings.Add("Table", "SiteCheckResult");
                    sqlComm.Fill(dsSite);
                }
                finally
                {
                    sqlComm.Dispose();
                    sqlComm = null;
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return dsSite;
        }

        /// <summary>
        /// The same as getSiteCheckLog, except the result table is named Site. Callers pick the
        /// method by the table name they expect to read.
        /// </summary>
        public DataSet getDatabyQuery(ArrayList parameters, GarraRex.CmsMsg req)
        {
            DataSet dsSite = new DataSet("CMSDATASET");
            string query = "";
            for (short i = 0; i < parameters.Count; i++)
            {
                GarraRex.CmsMsg.Parameter tp = (GarraRex.CmsMsg.Parameter)parameters[i];
                if (tp.name.Equals("Query"))
                {
                    query = tp.value;
                    break;
                }
            }

            try
            {
                SqlCeDataAdapter sqlComm = new SqlCeDataAdapter(query, m_sqlConn);
                try
                {
                    sqlComm.TableMappings.Add("Table", "Site");
                    sqlComm.Fill(dsSite);
                }
                finally
                {
                    sqlComm.Dispose();
                    sqlComm = null;
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return dsSite;
        }

        /// <summary>
        /// Reads non-deleted sites that match the caller's filters. Deleted=0 is added to the
        /// caller's list, just as in getCustomer.
        /// </summary>
        public DataSet getSite(ArrayList parameters, GarraRex.CmsMsg req)
        {
            DataSet dsSite = new DataSet("CMSDATASET");
            try
            {
                GarraRex.CmsMsg.Parameter tp = new GarraRex.CmsMsg.Parameter("Deleted", "0");
                parameters.Add(tp);
                string strCmd = m_sqlBuilder.getCommand("Site", parameters);
                SqlCeDataAdapter sqlComm = new SqlCeDataAdapter(strCmd, m_sqlConn);
                try
                {
                    sqlComm.TableMappings.Add("Table", "Site");
                    sqlComm.Fill(dsSite);
                }
                finally
                {
                    sqlComm.Dispose();
                    sqlComm = null;
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return dsSite;
        }

        /// <summary>
        /// Passes the caller's filters unchanged, with no Deleted filter, so soft-deleted sites are
        /// returned too.
        /// </summary>
        public DataSet getIncludeDeletedsite(ArrayList parameters, GarraRex.CmsMsg req)
        {
            DataSet dsSite = new DataSet("CMSDATASET");

            try
            {
                string strCmd = m_sqlBuilder.getCommand("Site", parameters);
                SqlCeDataAdapter sqlComm = new SqlCeDataAdapter(strCmd, m_sqlConn);
                try
                {
                    sqlComm.TableMappings.Add("Table", "Site");
                    sqlComm.Fill(dsSite);
                }
                finally
                {
                    sqlComm.Dispose();
                    sqlComm = null;
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return dsSite;
        }

        /// <summary>
        /// Inserts a site with Deleted=0 and reads back the Site table, passing Site_ID to the
        /// builder as its third argument. If the caller gave no Reg_Code, an empty one is added
        /// first, so the column is always written.
        /// </summary>
        public DataSet insertSite(ArrayList parameters,GarraRex.CmsMsg req)
        {
            DataSet dsSite = new DataSet();
            try
            {
                GarraRex.CmsMsg.Parameter tp = new GarraRex.CmsMsg.Parameter("Deleted", "0");
                parameters.Add(tp);
                bool hasRegCode = false;
                for (int i = 0; i < parameters.Count; ++i)
                {
                    if (((CmsMsg.Parameter)parameters[i]).name == "Reg_Code")
                    {
                        hasRegCode = true;
                        break;
                    }
                }

                if (hasRegCode == false)
                {
                    tp = new GarraRex.CmsMsg.Parameter("Reg_Code", "");
                    parameters.Add(tp);
                }


                string strCmd = m_sqlBuilder.insertCommand("Site", parameters);
                SqlCeCommand sqlComm = new SqlCeCommand(strCmd, m_sqlConn);
                sqlComm.ExecuteNonQuery();
                // The read-back uses a new, empty filter list, not the insert parameters, so the
                // whole Site table is returned rather than only the new row.
                strCmd = m_sqlBuilder.getCommand("Site", new ArrayList(), "Site_ID");
                SqlCeDataAdapter sqlComm2 = new SqlCeDataAdapter(strCmd, m_sqlConn);
                try
                {
                    sqlComm2.TableMappings.Add("Table", "Site");
                    sqlComm2.Fill(dsSite);
                }
                finally
                {
                    sqlComm2.Dispose();
                    sqlComm2 = null;
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return dsSite;
        }

        /// <summary>
        /// Moves one site to another customer with a parameterized UPDATE. The values are bound as
        /// parameters, not put into the SQL text. A missing Customer_ID or Site_ID is bound as an
        /// empty string.
        /// </summary>
        public void updateSiteCustomer(ArrayList parameters, GarraRex.CmsMsg req)
        {
            try
            {
                string query = "";
                string customerID = "";
                string siteID = "";

                foreach(GarraRex.CmsMsg.Parameter tp in parameters)
                {
                    if (tp.name == "Customer_ID")
                    {
                        customerID = tp.value;
                    }
                    else if (tp.name == "Site_ID")
                    {
                        siteID = tp.value;
                    }
                }

                query = "Update Site Set Customer_ID = @customerID where Site_ID = @siteID";
                SqlCeCommand sqlComm = new SqlCeCommand(query, m_sqlConn);
                sqlComm.Parameters.AddWithValue("@customerID", customerID);
                sqlComm.Parameters.AddWithValue("@siteID", siteID);
                sqlComm.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
        }

        /// <summary>
        /// Updates the Site row chosen by Site_ID. The builder takes the rest of the parameters as
        /// the columns to set. Any exception is reported through ThrowException.
        /// </summary>
        public void updateSite(ArrayList parameters, GarraRex.CmsMsg req)
        {
            try
            {
                string strCmd = m_sqlBuilder.updateCommand("Site", "Site_ID", parameters);
                SqlCeCommand sqlComm = new SqlCeCommand(strCmd, m_sqlConn);
                sqlComm.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ThrowException(e,req);
            }
        }

        /// <summary>
        /// Soft-deletes sites by Site_ID. Every Site_ID entry is copied, not just the first, and
        /// only those plus Deleted=1 reach the builder, so other request fields are not written.
        /// </summary>
        public void deleteSite(ArrayList parameters, GarraRex.CmsMsg req)
        {
            ArrayList params1 = new ArrayList();
            for (short i = 0; i < parameters.Count; i++)
            {
                GarraRex.CmsMsg.Parameter tp = (GarraRex.CmsMsg.Parameter)parameters[i];
                if (tp.name.Equals("Site_ID"))
                {
                    params1.Add(tp);
                }

            }

            try
            {
                GarraRex.CmsMsg.Parameter tp = new GarraRex.CmsMsg.Parameter("Deleted", "1");
                params1.Add(tp);
                string strCmd = m_sqlBuilder.updateCommand("Site", "Site_ID", params1);
                SqlCeCommand sqlComm = new SqlCeCommand(strCmd, m_sqlConn);
                sqlComm.ExecuteNonQuery();
                sqlComm.Dispose();
                sqlComm = null;

                // Runs only after the update has succeeded. If the update throws, these cleanup
                // steps are skipped.
                DeleteNXRSiteRecordingInfo(req);
                DeleteCameraNameWhenSiteDeleted();
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
        }


        /** VideoView **/
        public DataSet addVideoView(ArrayList parameters, GarraRex.CmsMsg req, string tableName)
        {
            // Inserts one row with Deleted=0 into the table the caller names, then reads that
            // whole table back, passing Node_ID to the builder. The result table is named after
            // the table that was passed in.
            DataSet dsStored = new DataSet();
            try
            {
                GarraRex.CmsMsg.Parameter tp = new GarraRex.CmsMsg.Parameter("Deleted", "0");
                parameters.Add(tp);

                string strCmd = m_sqlBuilder.insertCommand(tableName, parameters);
                SqlCeCommand sqlComm = new SqlCeCommand(strCmd, m_sqlConn);
                sqlComm.ExecuteNonQuery();
                strCmd = m_sqlBuilder.getCommand(tableName, new ArrayList(), "Node_ID");


                SqlCeDataAdapter sqlComm2 = new SqlCeDataAdapter(strCmd, m_sqlConn);
                try
                {
                    sqlComm2.TableMappings.Add("Table", tableName);
                    sqlComm2.Fill(dsStored);
                }
                finally
                {
                    sqlComm2.Dispose();
                    sqlComm2 = null;
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }

            return dsStored;
        }

        /// <summary>
        /// Saves a video-view node. When the node carries a file path, the file is moved into a
        /// store folder and the row is updated to point at the stored name. When it carries no file
        /// path, the parameters are used to update the SiteMap table instead.
        /// </summary>
        public void updateVideoViewXMLFile(ArrayList parameters,  GarraRex.CmsMsg req, string tableName)
        {
            try
            {
                bool isFileStored = false;
                GarraRex.Objects.VideoViewNode vvNode = new GarraRex.Objects.VideoViewNode();
                vvNode.readCmsMsg(parameters);

                // A node with no ID takes the one from GetMyNodeID, so the stored file name below
                // is never built from an empty ID.
                if (vvNode.ID == string.Empty)
                {
                    vvNode.ID = vvNode.GetMyNodeID();
                }

                string nodeid = vvNode.ID; 

                if (!vvNode.filePath.Equals(string.Empty))
                {
                    int nLen = nodeid.Length;
                    // Pads the ID on the left to eight characters. For example, "123" becomes
                    // "00000123". This padded value is used both as the file name and as the new
                    // filePath.
                    for (short i = 0; i < (8 - nLen); i++)
                        nodeid = "0" + nodeid;
                    vvNode.ID = nodeid;

                    // The target folder is StorePath, then the table name, then the view style,
                    // each followed by a separator. One folder per table and style keeps files for
                    // the same node ID apart.
                    string path = StorePath + tableName + System.IO.Path.DirectorySeparatorChar + vvNode.videoViewStyle.ToString() + System.IO.Path.DirectorySeparatorChar;
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }

                    if (System.IO.Directory.Exists(path))
                    {
                        isFileStored = true;
                        // An existing file with the same name is deleted first, so the copy
                        // replaces it. The source is deleted after copying, so the file is moved
                        // rather than kept in two places.
                        if (System.IO.File.Exists(path + nodeid))
                        {
                            System.IO.File.Delete(path + nodeid);
                        }
                        System.IO.File.Copy(vvNode.filePath, path + nodeid);
                        if (System.IO.File.Exists(vvNode.filePath))
                        {
                            System.IO.File.Delete(vvNode.filePath);
                        }

                    }

                    vvNode.filePath = nodeid;

                    // For MyVideoView, the padded ID is saved through SetMyNodeID and ID is
                    // cleared before the node is turned back into parameters. The update below
                    // then keys on MyNode_ID.
                    if (tableName == "MyVideoView")
                    {
                        vvNode.SetMyNodeID(nodeid);
                        vvNode.ID = string.Empty;
                    }

                    // The parameters are rebuilt from the changed node, so the update writes the
                    // new filePath and ID values, not the request's original ones.
                    parameters = vvNode.convertToCmsMsgParameters();
                    
                    if (isFileStored)
                    {
                        try
                        {
                            string strCmd;
                            // GroupVideoView rows are keyed by Node_ID. Every other table name is
                            // keyed by MyNode_ID.
                            if (tableName == "GroupVideoView")
                            {
                                strCmd = m_sqlBuilder.updateCommand(tableName, "Node_ID", parameters);
                            }
                            else
                            {
                                strCmd = m_sqlBuilder.updateCommand(tableName, "MyNode_ID", parameters);
                            }
                                
                            SqlCeCommand sqlComm = new SqlCeCommand(strCmd, m_sqlConn);
                            sqlComm.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // A failed update here is only logged. It is not reported to the
                            // client through ThrowException.
                            DebugLog.WriteExceptionLine(this, ex);
                        }
                    }
                    else
                    {
                        // Set when the folder is still missing. The error is passed back in the
                        // request's error_msg, not as an exception.
                        req.error.error_msg = (-16).ToString();
                    }
                }
                else
                {
                    // This path uses the original request parameters and always updates the
                    // SiteMap table, whatever tableName is.
                    string strCmd = m_sqlBuilder.updateCommand("SiteMap", "SiteMap_ID", parameters);
                    SqlCeCommand sqlComm = new SqlCeCommand(strCmd, m_sqlConn);
                    sqlComm.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
        }

        /// <summary>
        /// Updates a video-view row with no file handling. It uses the same key choice as
        /// updateVideoViewXMLFile: Node_ID for GroupVideoView and MyNode_ID for any other table.
        /// </summary>
        public void UpdateVideoViewInfo(ArrayList parameters, GarraRex.CmsMsg req, string tableName)
        {
            try
            {
                string strCmd = string.Empty;
                if (tableName == "GroupVideoView")
                {
                    strCmd = m_sqlBuilder.updateCommand(tableName, "Node_ID", parameters);
                }
                else
                {
                    strCmd = m_sqlBuilder.updateCommand(tableName, "MyNode_ID", parameters);
                }


                SqlCeCommand sqlComm = new SqlCeCommand(strCmd, m_sqlConn);
                sqlComm.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
        }


        /// <summary>
        /// Reads the non-deleted rows of the named table that match the caller's filters. Deleted=0
        /// is added to the caller's list, and the result table takes the table's name.
        /// </summary>
        public DataSet getVideoView(ArrayList parameters, GarraRex.CmsMsg req, string tableName)
        {
            DataSet dsVideoView = new DataSet("CMSDATASET");
            try
            {
                GarraRex.CmsMsg.Parameter tp = new GarraRex.CmsMsg.Parameter("Deleted", "0");
                parameters.Add(tp);
                string strCmd = m_sqlBuilder.getCommand(tableName, parameters);
                SqlCeDataAdapter sqlComm = new SqlCeDataAdapter(strCmd, m_sqlConn);
                try
                {
                    sqlComm.TableMappings.Add("Table", tableName);
                    sqlComm.Fill(dsVideoView);
                }
                finally
                {
                    sqlComm.Dispose();
                    sqlComm = null;
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return dsVideoView;
        }
    }
}
