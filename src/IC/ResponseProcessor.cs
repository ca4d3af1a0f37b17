/*
 * Routes each payload received from the server to a handler chosen by the last four characters of
 * its name, and turns handled responses into events for subscribers. Zipped responses are saved
 * under a per-client-type folder, unpacked to an XML DataSet file, and raised as a table through
 * OnDataReceivedEvent. Acknowledgements and error messages are XML-deserialized into CmsMsg, and
 * their command and parameters decide which event fires. SetClientType must run before any zip
 * arrives, because it sets the folder that zips are written to and creates it. Push,
 * forwarded-request, report and other-file payloads go to virtual hooks that do nothing here and
 * are meant to be overridden.
 */
using System;
using System.Data;

using System.IO;
using GarraRex;
using System.Collections;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Globalization;
using System.Data.SqlServerCe;
using GarraRex.DebugTools;

namespace IC
{
    public class ResponseProcessor
    {
        /// <summary>
        /// Delegate method to process the received data from server,
        /// </summary>
        public delegate void DataReceivedEvent(object sender, DataTable table, int msg_id);

        /// <summary>
        /// Raised with a flag telling whether to restart to admin; nothing in this class raises it.
        /// </summary>
        public delegate void RestartEventEvent(object sender, bool restartToAmdin);

        /// <summary>
        /// Error code and message are passed as received; acks that fail locally use msg_id 0 and
        /// the numeric ErrorCode as text.
        /// </summary>
        public delegate void ErrorReceivedEvent(object sender, int msg_id, string errorMessage);
        /// <summary>
        /// nm_id is the first parameter of an ackConnected whose version matched.
        /// </summary>
        public delegate void NetworkManagerConnectedEvent(object sender, int nm_id);
        public delegate void ClientRegisteredEvent(object sender);
        /// <summary>
        /// flag is the parsed value of the ack's Login parameter, false when none is present.
        /// </summary>
        public delegate void ClientLoginedEvent(object sender, bool flag);
        /// <summary>
        /// Catch-all for ack commands that ProcessAck does not handle itself.
        /// </summary>
        public delegate void AckEvent(object sender, String ackCommand, ArrayList parameters, int msg_id);
        public delegate void ISNetworkStatusCheckingEvent(object sender);
        public delegate void LocalDatabaseConnectedEvent(object sender);

        public event DataReceivedEvent OnDataReceivedEvent;
        public event RestartEventEvent OnRestartEventEvent ;
        public event ErrorReceivedEvent OnErrorReceivedEvent;
        public event NetworkManagerConnectedEvent OnNetworkManagerConnectedEvent;
        public event ClientRegisteredEvent OnClientRegisteredEvent;
        public event ClientLoginedEvent OnClientLoginedEvent;
        public event AckEvent OnAckEvent;
        public event ISNetworkStatusCheckingEvent OnISNetworkStatusCheckingEvent;
        public event LocalDatabaseConnectedEvent OnLocalDatabaseConnectedEvent;

        /// <summary>
        /// Unpacks saved .zip responses in ResponseProcessing.
        /// </summary>
        protected Zip m_Zip;
        /// <summary>
        /// Replaced on every ProcessDataSet call and disposed and set to null at its end, so it
        /// holds nothing between calls.
        /// </summary>
        protected DataSet m_dataSet = new DataSet("CMSDATASET");
        /// <summary>
        /// Names the subfolder of the common documents path where zips are saved; empty until
        /// SetClientType is called.
        /// </summary>
        public string m_clientType;
        /// <summary>
        /// Invariant culture keeps the timestamp in saved zip file names free of locale-specific
        /// digits or calendars.
        /// </summary>
        public System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        /// <summary>
        /// Holds the last ack deserialized by ProcessAck; each ack overwrites it.
        /// </summary>
        private CmsMsg m_msg = new CmsMsg();
        /// <summary>
        /// One serializer for CmsMsg, shared by ack and error parsing.
        /// </summary>
        private XmlSerializer m_xmlSerializer = new XmlSerializer(typeof(CmsMsg));

        public ResponseProcessor()
        {
            m_Zip = new Zip();
        }

        public void SetClientType(String type)
        {
            // Stored before the folder check so ResponseProcessing builds zip paths with the same
            // type name.
            m_clientType = type;

            // Only creates the folder when it is missing, so calling again with the same type is
            // harmless.
            if (Directory.Exists(EnvironmentManager.GetCommonDocumentsPath() +
                Path.DirectorySeparatorChar +
                type) == false)
            {
                Directory.CreateDirectory(EnvironmentManager.GetCommonDocumentsPath() +
                Path.DirectorySeparatorChar + type);
            }
        }

        /// <summary>
        /// Loads the XML file at filepath+filename and raises OnDataReceivedEvent with the table
        /// that matches the request method in the name. The name must look like method_x_id.xmd;
        /// for example "getCustomer_a_42.xmd" gives method "getCustomer" and msg_id 42, and hands
        /// on the "Customer" table.
        /// </summary>
        public virtual void ProcessDataSet(string filepath, string filename)
        {
            m_dataSet = new DataSet("CMSDATASET");
            // Reading fails unless the file exists, so the caller must have written it already, as
            // the zip branch of ResponseProcessing does.
            m_dataSet.ReadXml(filepath + filename);

            string request = filename.Replace(".xmd", "");
            string[] reqComponents = request.Split('_');
            String method = reqComponents[0];
            // The third underscore-separated part must be an integer; fewer than three parts or a
            // non-number throws here, before any event.
            int msg_id = Convert.ToInt32(reqComponents[2]);

            // When the name carries a directory, the first part holds it too; for example
            // "C:\dir\getSite" becomes "getSite".
            if (method.Split('\\').Length > 1)
            {
                method = Path.GetFileName(method);
            }

            // Each get, insert, delete and update method of an entity passes the same table; a
            // method not listed raises nothing. A table name absent from the file gives handlers
            // null.
            switch (method)
            {

                case "getContactPerson":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["ContactPerson"], msg_id);
                    break;
                case "insertContactPerson":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["ContactPerson"], msg_id);
                    break;
                case "deleteContactPerson":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["ContactPerson"], msg_id);
                    break;
                case "updateContactPerson":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["ContactPerson"], msg_id);
                    break;

                case "getSysSet":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["SystemSettings"], msg_id);
                    break;
                case "insertSysSet":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["SystemSettings"], msg_id);
                    break;
                case "deleteSysSet":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["SystemSettings"], msg_id);
                    break;
                case "updateSysSet":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["SystemSettings"], msg_id);
                    break;

                case "getCustomer":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Customer"], msg_id);
                    break;
                case "insertCustomer":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Customer"], msg_id);
                    break;
                case "deleteCustomer":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Customer"], msg_id);
                    break;
                case "updateCustomer":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Customer"], msg_id);
                    break;

                case "getAlarmImage":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["AlarmImage"], msg_id);
                    break;
                case "insertAlarmImage":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["AlarmImage"], msg_id);
                    break;
                case "deleteAlarmImage":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["AlarmImage"], msg_id);
                    break;
                case "updateAlarmImage":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["AlarmImage"], msg_id);
                    break;


                case "getCamera":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Camera"], msg_id);
                    break;
                case "insertCamera":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Camera"], msg_id);
                    break;
                case "deleteCamera":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Camera"], msg_id);
                    break;
                case "updateCamera":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Camera"], msg_id);
                    break;
                case "getSite":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Site"], msg_id);
                    break;
                case "insertSite":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Site"], msg_id);
                    break;
                case "deleteSite":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Site"], msg_id);
                    break;
                case "updateSite":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Site"], msg_id);
                    break;

                case "getKeyHolder":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["KeyHolder"], msg_id);
                    break;
                case "insertKeyHolder":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["KeyHolder"], msg_id);
                    break;
                case "deleteKeyHolder":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["KeyHolder"], msg_id);
                    break;
                case "updateKeyHolder":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["KeyHolder"], msg_id);
                    break;

                case "getServer":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Server"], msg_id);
                    break;
                case "insertServer":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Server"], msg_id);
                    break;
                case "deleteServer":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Server"], msg_id);
                    break;
                case "updateServer":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["Server"], msg_id);
                    break;

                // Only the get request is handled for patrol schedules.
                case "getPatrolSch":
                    if (OnDataReceivedEvent != null) OnDataReceivedEvent(this, m_dataSet.Tables["PatrolSchedule"], msg_id);
                    break;

            }

            // The handler has already returned by now, so it must copy anything it needs from the
            // table before returning, as the DataSet is disposed here.
            if (m_dataSet != null)
            {
                m_dataSet.Dispose();
                m_dataSet = null;
            }
        }

        /// <summary>
        /// Hook for .xmp pushed messages; the base ignores them.
        /// </summary>
        public virtual void ProcessMessagePush(byte[] buffer, string filename)
        {
            ;
        }

        /// <summary>
        /// Hook for .xmq forwarded requests; the base ignores them.
        /// </summary>
        public virtual void ProcessForwardedRequest(byte[] buffer, string filename)
        {
        }

        /// <summary>
        /// Hook for .pdf and .xls reports; the base ignores them.
        /// </summary>
        public virtual void ProcessReport(byte[] buffer, string filename)
        {
             ;
        }

        /// <summary>
        /// Hook for any name whose extension matches no other branch; the base ignores it.
        /// </summary>
        public virtual void ProcessFile(byte[] buffer, string filename)
        {
           ;
        }

        /// <summary>
        /// Parses an .xma acknowledgement and turns its command into an event. Any exception, from
        /// parsing, a missing parameter or a bad conversion, is logged with message and stack trace
        /// and not rethrown, so no event fires for that ack.
        /// </summary>
        protected virtual void ProcessAck(byte[] buffer)
        {
            try
            {
                using (MemoryStream dataStream = new MemoryStream(buffer))
                {
                    dataStream.Seek(0, SeekOrigin.Begin);
                    // Rewinding the new stream is a no-op at position 0; the result replaces
                    // m_msg.
                    m_msg = (CmsMsg)m_xmlSerializer.Deserialize(dataStream);
                }

                {
                    // Parameter 0 is the network manager id and parameter 1 the server version,
                    // which must equal ICControl.ICVERSION exactly.
                    if (m_msg.body.command == "ackConnected")
                    {
                        string serverVer = "";
                        // With fewer than two parameters the version stays an empty string and is
                        // compared as such.
                        if (m_msg.body.parameters.Count > 1)
                            serverVer = ((CmsMsg.Parameter)m_msg.body.parameters[1]).value;
                        if (serverVer.Equals(ICControl.ICVERSION))
                        {
                            int nm_id = Convert.ToInt32(((CmsMsg.Parameter)m_msg.body.parameters[0]).value);
                            if (OnNetworkManagerConnectedEvent != null) OnNetworkManagerConnectedEvent(this, nm_id);
                        }
                        else
                        {
                            // A version mismatch is reported as BadRequest with msg_id 0 and no
                            // connected event.
                            if (OnErrorReceivedEvent != null) OnErrorReceivedEvent(this, 0, ((int)CmsMsg.ErrorCode.BadRequest).ToString());

                        }
                    }
                    else if (m_msg.body.command == "ackRegister")
                    {
                        DebugLog.WriteLineEx(this, "Begin", "ackRegister");
                        // First pass only finds ClientType, because every value written in the
                        // second pass is prefixed with it and may come before it in the list.
                        String clientType = "";
                        for (short i = 0; i < m_msg.body.parameters.Count; ++i)
                        {
                            CmsMsg.Parameter p;
                            p = (CmsMsg.Parameter)m_msg.body.parameters[i];
                            DebugLog.WriteLine(this, p.name + ": " + p.value);
                            if (p.name.Equals("ClientType"))
                            {
                                clientType = p.value;
                            }
                        }

                        // Each parameter becomes a registry value named ClientType plus parameter
                        // name; for example ClientType "A" and Id "7" write value "AId" = "7", and
                        // ClientType itself is written as "AClientType".
                        for (short i = 0; i < m_msg.body.parameters.Count; ++i)
                        {
                            CmsMsg.Parameter p;
                            p = (CmsMsg.Parameter)m_msg.body.parameters[i];
                            DebugLog.WriteLine(this, p.name + ": " + p.value);
                            // Writing to HKEY_LOCAL_MACHINE needs admin rights, so without them
                            // the process restarts elevated and returns before any write or the
                            // registered event. The check sits inside the loop, so an ack with no
                            // parameters skips it.
                            if (!EnvironmentManager.GetIsAdmin())
                            {
                                DebugLog.WriteLineEx(this, "Restart", "ackRegister");
                                EnvironmentManager.RestartElevated();
                                return;
                            }
                            // CreateSubKey opens the key, or creates it when missing; it is
                            // reopened and disposed for every parameter.
                            Microsoft.Win32.RegistryKey regKeyAppRoot = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\sureSIGHTVV\IC");

                            try
                            {
                                DebugLog.WriteLineEx(this, "Begin Set subkey, regKeyAppRoot=" + regKeyAppRoot, "ackRegister");
                                if (regKeyAppRoot != null)
                                {
                                    DebugLog.WriteLineEx(this, "Set subkey=" + clientType + p.name + "=" + p.value, "ackRegister");
                                    regKeyAppRoot.SetValue(clientType + p.name, p.value);
                                }
                            }
                            finally
                            {
                                if (regKeyAppRoot != null) ((IDisposable)regKeyAppRoot).Dispose();
                            }
                        }

                        // Fires after all values are written; a failed write throws to the outer
                        // catch, and the event is skipped.
                        if (OnClientRegisteredEvent != null) OnClientRegisteredEvent(this);
                        DebugLog.WriteLineEx(this, "Registered!", "ackRegister");
                    }

                    else if (m_msg.body.command == "ackLogin")
                    {
                        bool loggedIn = false;
                        // If several Login parameters appear, the last one wins.
                        for (short i = 0; i < m_msg.body.parameters.Count; ++i)
                        {
                            CmsMsg.Parameter p;
                            p = (CmsMsg.Parameter)m_msg.body.parameters[i];
                            DebugLog.WriteLine(this, p.name + ": " + p.value);
                            if (p.name.Equals("Login"))
                            {
                                // Convert.ToBoolean accepts only "True" or "False", in any case;
                                // other text throws and ends in the outer catch, with no login
                                // event.
                                loggedIn = Convert.ToBoolean(p.value);
                            }
                        }
                        DebugLog.WriteLineEx(this, "ackLogin, flag=" + loggedIn, "ackLogin");
                        if (OnClientLoginedEvent != null) OnClientLoginedEvent(this, loggedIn);
                        DebugLog.WriteLine(this, "Logged In!");
                    }

                    else if (m_msg.body.command == "ackconSQLCE")
                    {
                         string errorCode = String.Empty;
                        // Parameters are scanned only when there are at least two; a single
                        // parameter goes straight to the return-code check.
                        if (m_msg.body.parameters.Count > 1)
                        {
                            foreach (CmsMsg.Parameter p in m_msg.body.parameters)
                            {
                                if (p.name == "DBVersion")
                                {
                                    string dbv = p.value;
                                } 
                                else if(p.name == "ErrorCode")
                                {
                                    errorCode = p.value;
                                }
                            }
                            
                        }

                        // Any non-empty ErrorCode value is reported as DatabaseDataError, whatever
                        // it says.
                        if (errorCode != String.Empty)
                        {
                            if (OnErrorReceivedEvent != null)
                                OnErrorReceivedEvent(this, 0, ((int)CmsMsg.ErrorCode.DatabaseDataError).ToString());
                            return ;
                        }
                        else
                        {
                            // Parameter 0 must be an integer return code; an empty parameter list
                            // throws here and is logged by the outer catch.
                            int retValue = Convert.ToInt32(((CmsMsg.Parameter) (m_msg.body.parameters[0])).value);
                            // Any code other than Success is reported as DatabaseTransferError,
                            // and the connected event is not raised.
                            if (retValue != (int)CmsMsg.ErrorCode.Success)
                            {
                                if (OnErrorReceivedEvent != null)
                                    OnErrorReceivedEvent(this, 0, ((int)CmsMsg.ErrorCode.DatabaseTransferError).ToString());
                                return;
                            }

                            if (OnLocalDatabaseConnectedEvent != null) OnLocalDatabaseConnectedEvent(this);
                        }

                    }
                    else if (m_msg.body.command == "ackISNSCE")
                    {
                         // Just signals that a network status check ack came back; its parameters
                         // are not read.
                         if (OnISNetworkStatusCheckingEvent != null) OnISNetworkStatusCheckingEvent(this);
                    }
                    else if (OnAckEvent != null)
                        OnAckEvent(this, m_msg.body.command, m_msg.body.parameters, Convert.ToInt32(m_msg.header.msg_id));
                }
            }
            catch (Exception exc)
            {
                 DebugLog.WriteExceptionLineEx(this,exc.Message,"ProcessAck");
                DebugLog.WriteExceptionLineEx(this,exc.StackTrace,"ProcessAck");
            }
        }

        /// <summary>
        /// Parses an .xmx error message into a local CmsMsg, leaving m_msg untouched, and raises
        /// OnErrorReceivedEvent with the header id and the error text. Parsing failures are logged
        /// and swallowed.
        /// </summary>
        protected void ProcessErrorMessage(byte[] buffer)
        {
            try
            {
                CmsMsg msg = new CmsMsg();
                using (MemoryStream dataStream = new MemoryStream(buffer))
                {
                    dataStream.Seek(0, SeekOrigin.Begin);
                    msg = (CmsMsg)m_xmlSerializer.Deserialize(dataStream);
                    dataStream.Close();
                }

                if (OnErrorReceivedEvent != null) OnErrorReceivedEvent(this, Convert.ToInt32(msg.header.msg_id), msg.error.error_msg);
            }
            catch (Exception exc)
            {
                DebugLog.WriteExceptionLine(this, exc.Message);
                DebugLog.WriteExceptionLine(this, exc.StackTrace);
            }
        }

        /// <summary>
        /// Entry point for each received item: the last four characters of the name pick the
        /// handler, and the match is case-sensitive. Names shorter than four characters make
        /// Substring throw, and nothing here catches it.
        /// </summary>
        public void ResponseProcessing(String receiveName, byte[] buffer)
        {
            String extention = receiveName.Substring((receiveName.Length - 4));

            // Bare .xmd names are ignored; .xmd files are read only after a .zip is unpacked.
            if (extention.Equals(".xmd"))
            {
                return;
            }
            else if (extention.Equals(".xmp"))
            {
                ProcessMessagePush(buffer, receiveName);
            }
            else if (extention.Equals(".zip"))
            {
                // Copies the buffer through a stream into a new array with the same bytes.
                MemoryStream ms = new MemoryStream(buffer);
                ms.Seek(0, SeekOrigin.Begin);
                byte[] tempbuf = new byte[ms.Length];
                ms.Read(tempbuf, 0, tempbuf.Length);
                ms.Close();

                DateTime dt = DateTime.Now;

                // Path is common documents, then m_clientType, then a timestamp plus unpadded
                // milliseconds, then .zip; the per-millisecond stamp keeps names of zips saved at
                // different times apart.
                String zip_file = EnvironmentManager.GetCommonDocumentsPath() +
                           Path.DirectorySeparatorChar +
                           m_clientType + Path.DirectorySeparatorChar +
                           dt.ToString("yyyyMMddHHmmss", m_cultureInfo) + dt.Millisecond.ToString() + ".zip";

                // OpenOrCreate does not truncate an existing file; the using block closes the file
                // before Decompress opens it.
                using (FileStream fStream =
                     new FileStream(zip_file, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    fStream.Write(tempbuf, 0, tempbuf.Length);
                }

                string zippedfilepath = receiveName;
                // The unpacked file takes the received name with .zip swapped for .xmd, so
                // ProcessDataSet can read method and msg_id from it.
                zippedfilepath = zippedfilepath.Replace(".zip", ".xmd");

                m_Zip.Decompress(
                   zip_file,
                   zippedfilepath);

                // An empty folder argument, because zippedfilepath already holds the whole path.
                ProcessDataSet("", zippedfilepath);
            }
            else if (extention.Equals(".xmx"))// exception.
            {
                // .xmx items carry server-side error messages.
                ProcessErrorMessage(buffer);
            }
            else if (extention.Equals(".xma"))
            {
                // .xma items are acknowledgements, handled in ProcessAck.
                ProcessAck(buffer);
            }
            else if (extention.Equals(".xmq"))
            {
                ProcessForwardedRequest(buffer, receiveName);
            }
            else if (extention.Equals(".pdf") || extention.Equals(".xls"))
            {
                // Both report formats go to the same hook.
                ProcessReport(buffer, receiveName);
            }
            else
            {

                ProcessFile(buffer, receiveName);
            }
        }
    }

}
