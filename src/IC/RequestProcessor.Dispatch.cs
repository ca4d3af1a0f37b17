/*
 * Takes one client command message, runs the matching database, status or log operation, and turns
 * the outcome into a reply that listeners of OnDataSetReceivedEvent deliver. ProcessRequest works
 * in three phases under a single lock: a switch fills the shared fields m_file, m_file1, m_buffer,
 * m_buffer1, m_zip and m_is2CallBack; a post-switch step zips any written dataset and makes the
 * names full paths; then it raises the delivery event and deletes the temp files. The cases agree
 * on a protocol: they write an XML dataset to be zipped, build a small ack buffer, or send
 * nothing. ToTempFileName turns command, client and message id into a file name that has no
 * invalid characters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Reflection;
using GarraRex;
using GarraRex.Objects;
using GarraRex.DebugTools;


namespace IC
{
    public partial class RequestProcessor
    {
        /// <summary>
        /// Handles one message from start to end and returns the path it delivered, "" when no file
        /// was produced, or "ERROR" when processing failed. req, req.body and req.header must be
        /// non-null, because their members are read inside the first try; a null there makes the
        /// method return "ERROR". The helpers called from the cases are given the request and its
        /// parameter list and leave their data in m_resultset or in returned lists.
        /// </summary>
        public string ProcessRequest(CmsMsg req)
        {

            // Every per-request value lives in instance fields (m_file, m_file1, m_buffer,
            // m_buffer1, m_zip, m_resultset), so the whole build, deliver and delete sequence runs
            // under one lock. Two overlapping requests would otherwise overwrite each other's file
            // names and buffers between the switch and the delivery step.
            lock (lockobj)
            {
                // This try covers the reconnect, the switch and the zip and path steps. A failure
                // anywhere in them skips both the delivery and the delete phase.
                try
                {
                    // With no connection object the reconnect loop is skipped. Cases that pass
                    // m_sqlConn to the report generator then pass null.
                    if (m_sqlConn != null)
                    {
                        // The loop retries until the connection is neither Broken nor Closed,
                        // sleeping one second after each attempt. Close is called before Open
                        // because a Broken connection has to be closed before it can be opened
                        // again. If Open throws, the outer catch returns "ERROR" and no response
                        // is sent.
                        while (m_sqlConn.State == System.Data.ConnectionState.Broken || m_sqlConn.State == ConnectionState.Closed)
                        {
                            // On the first pass through a Closed connection, Close has no effect
                            // and only Open does any work.
                            m_sqlConn.Close();
                            // If Open succeeds, the state is normally no longer Closed, so the
                            // loop ends after this pass and the sleep below.
                            m_sqlConn.Open();

                            // The sleep also runs after a successful Open, so each reconnect adds
                            // at least one second before the request is dispatched.
                            System.Threading.Thread.Sleep(1000);
                        }
                    }

                    // These fields keep their values from the previous call, so each one that
                    // later steps read is reset here before the switch runs.
                    m_resultset = null;
                    // Compression is the default. Every case that answers with an ack buffer or
                    // sends nothing must set m_zip to false, or the zip step will try to compress
                    // a dataset file that was never written.
                    m_zip = true;
                    // Only the log and site-check commands set this to true. It makes the code
                    // after the switch also zip and deliver m_file1 as a second response to the
                    // same request.
                    m_is2CallBack = false;
                    // Every GeneralACKBuffer call and every image or file helper in this method
                    // receives m_nm_id by value. All of them therefore see 0.
                    m_nm_id = 0;
                    // The name combines the command, the client and the message id, so concurrent
                    // clients and repeated messages get distinct temp files. Characters that are
                    // not valid in file names become '_'. For example, "getSite_cli:1_7" becomes
                    // "getSite_cli_1_7".
                    string tempFileName = ToTempFileName(req.body.command + "_" + req.header.client + "_" + req.header.msg_id);
                    // m_file and m_file1 start with the same temp path. Two-callback commands then
                    // repoint m_file at their ack name and write their data through m_file1, which
                    // keeps the two responses in separate files.
                    m_file = EnvironmentManager.GetTempFilePath(m_type) + tempFileName;
                    // Both names come from the same GetTempFilePath(m_type) call pattern, so the
                    // dataset file and the second-callback file always share a directory.
                    m_file1 = EnvironmentManager.GetTempFilePath(m_type) + tempFileName;


                    // String cases are matched exactly and case-sensitively, so "getsite" reaches
                    // the default branch. Variables declared in one case, such as siteID,
                    // ackParameters and CountP, are visible in the whole switch block, which is
                    // why later cases assign them without declaring them.
                    switch (req.body.command)
                    {
                        // The customer query is a typical dataset case: it leaves m_zip true and
                        // m_file on the temp path, so the post-switch step zips the table and
                        // replaces m_buffer.
                        case "getCustomer":

                            m_resultset = getCustomer(req.body.parameters, req);
                            // Tables["Customer"] returns null when the set has no table of that
                            // name, and WriteXml then throws, so the request ends in "ERROR" and
                            // nothing is delivered.
                            m_resultset.Tables["Customer"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "insertCustomer":
                            // The insert returns the Customer table, which is sent back zipped in
                            // the same way as a query result.
                            m_resultset = insertCustomer(req.body.parameters, req);
                            m_resultset.Tables["Customer"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "deleteCustomer":
                            // No ack is built here, so the delivery event still fires with m_file
                            // "" and the m_buffer field as it stands.
                            deleteCustomer(req.body.parameters, req);
                            m_zip = false;
                            // An empty name makes the zip step, the path prefix step and the
                            // delete loop all pass this request by.
                            m_file = "";
                            break;

                        case "updateCustomer":
                            updateCustomer(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "updateContactPerson":
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getSysSet":
                            // The settings query returns its rows in a table named
                            // "SystemSettings". A different name in the returned set would make
                            // the write below fail.
                            m_resultset = getSysSettings(req.body.parameters, req);
                            m_resultset.Tables["SystemSettings"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "insertSysSet":
                            // The settings insert is one of the silent commands: nothing is
                            // written to disk and the client gets no ack built in this case.
                            insertSysSettings(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "deleteSysSet":
                            // The delete of settings follows the same no-reply pattern as
                            // insertSysSet.
                            deleteSysSettings(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        // The site-check result is answered directly as an ack parameter list,
                        // without a dataset file.
                        case "getSCResult":
                            // GetSiteID pulls the site id out of the parameter list. The siteID
                            // variable declared here is reused by clrSCEnt.
                            string siteID = GetSiteID(req.body.parameters);

                            // The result comes from m_systemStatus rather than from a database
                            // query. It can be null, which the branch below handles.
                            GarraRex.Objects.SiteCheckObj result = m_systemStatus.GetSiteCheckResult(siteID);
                            ArrayList ackParameters = new ArrayList();
                            // The ack always starts with Site_ID and then has exactly one
                            // DialResult entry, whichever branch runs.
                            GarraRex.CmsMsg.Parameter site_p = new GarraRex.CmsMsg.Parameter("Site_ID", siteID);
                            ackParameters.Add(site_p);
                            // A site with no recorded check result is reported with DialResult 0.
                            if (result == null)
                            {
                                GarraRex.CmsMsg.Parameter dial_p = new GarraRex.CmsMsg.Parameter("DialResult", Convert.ToString(0));
                                ackParameters.Add(dial_p);
                            }
                            else
                            {
                                // DialResult is the decimal text of result.dialResult. For
                                // example, a dialResult of 3 is sent as "3".
                                GarraRex.CmsMsg.Parameter p = new GarraRex.CmsMsg.Parameter("DialResult", Convert.ToString(result.dialResult));
                                ackParameters.Add(p);
                            }
                            m_zip = false;
                            // This bare name is later joined to the temp directory by the path
                            // step after the switch.
                            m_file = "ackgetSCResult.xma";
                            // The ack ties the reply to the incoming message through
                            // req.header.msg_id. The command name given here becomes the reply's
                            // command.
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackgetSCResult", ackParameters, req.header.msg_id);
                            break;

                        case "clrSCEnt":
                            siteID = GetSiteID(req.body.parameters);
                            // A site id of "0" selects every site that has a stored check result
                            // instead of a single site.
                            if (siteID != "0")
                            {
                                // Clearing stores a fresh result with dialResult 0 rather than
                                // removing the entry. A later getSCResult for this site therefore
                                // reports 0 from a stored result.
                                GarraRex.Objects.SiteCheckObj clearedResult = new GarraRex.Objects.SiteCheckObj();
                                clearedResult.siteID = siteID;
                                clearedResult.dialResult = 0;
                                m_systemStatus.ProcessSiteCheckResultReceived(clearedResult);
                                m_systemStatus.ProcessSiteCheckResultReceived(clearedResult);
                                // Per-site events go out before the global event, so listeners see
                                // every individual reset before the summary.
                                BroadcastSiteCheckEvent(clearedResult);
                                BroadcastGlobalSiteCheckResultEvent();
                            }
                            else
                            {
                                // Only sites that already have a stored result are reset. A site
                                // that was never checked gets no event.
                                List<SiteCheckObj> siteCheckResults = m_systemStatus.GetAllSiteCheckResults();
                                // An empty result list sends no per-site events, but the global
                                // event is still broadcast below.
                                for (int i = 0; i < siteCheckResults.Count; i++)
                                {
                                    // Only the site id is copied from the stored entry. Every
                                    // other field of the new object keeps the default set by its
                                    // constructor.
                                    GarraRex.Objects.SiteCheckObj clearedResult = new GarraRex.Objects.SiteCheckObj();
                                    clearedResult.siteID = siteCheckResults[i].siteID;
                                    clearedResult.dialResult = 0;
                                    m_systemStatus.ProcessSiteCheckResultReceived(clearedResult);
                                    // Each site's event is raised inside the loop, so the number
                                    // of per-site events equals siteCheckResults.Count.
                                    BroadcastSiteCheckEvent(clearedResult);
                                }
                                BroadcastGlobalSiteCheckResultEvent();
                            }
                            // clrSCEnt returns no ack. Listeners learn of the reset only through
                            // the broadcast events.
                            m_zip = false;
                            m_file = "";
                            break;
                        case "checkIsAdminUser":
                            DataSet userRet = new DataSet("CMSDATASET");
                            string username = "";
                            string password = "";
                            // If a name appears more than once, the last occurrence wins. A
                            // missing Username or Password stays "".
                            for(short i=0; i < req.body.parameters.Count; ++i)
                            {
                                // Each list entry is cast to Parameter. An entry of any other type
                                // throws InvalidCastException and the request returns "ERROR".
                                GarraRex.CmsMsg.Parameter param = (GarraRex.CmsMsg.Parameter)req.body.parameters[i];
                                // Equals compares with exact case, so a parameter named "username"
                                // is not recognised and the value stays "".
                                if (param.name.Equals("Username"))
                                    username = param.value;
                                else if (param.name.Equals("Password"))
                                    password = param.value;
                            }
                            // Membership is reported as the lowercase text "true" or "false"
                            // written out by hand, not through bool.ToString, which would give
                            // "True" or "False".
                            bool isInAdminGroup = CheckIsAdminGroupUser(username,password);

                            ArrayList arrayList = new ArrayList();
                            if (isInAdminGroup)
                            {
                                GarraRex.CmsMsg.Parameter msg = new GarraRex.CmsMsg.Parameter("IsInAdminGroup", "true");
                                arrayList.Add(msg);
                            }
                            else
                            {
                                GarraRex.CmsMsg.Parameter msg = new GarraRex.CmsMsg.Parameter("IsInAdminGroup", "false");
                                arrayList.Add(msg);
                            }
                            m_zip = false;
                            m_file = "ackcheckIsAdminUser.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackcheckIsAdminUser", arrayList, req.header.msg_id);
                            break;


                        case "getConnInfo":
                            m_zip = false;
                            m_file = "";
                            ArrayList connInfoParameters = new ArrayList();
                            // ConnectList is a fixed text and does not depend on any connection
                            // state held by this class.
                            GarraRex.CmsMsg.Parameter connectList = new GarraRex.CmsMsg.Parameter("ConnectList", "IS:Local PC");
                            connInfoParameters.Add(connectList);
                            // This assignment replaces the "" set at the start of the case, so the
                            // ack is delivered under this name after the path step.
                            m_file = "ackgetConnInfo.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackgetConnInfo", connInfoParameters, req.header.msg_id);
                            break;
                        case "getSystemInfo":
                            m_zip = false;
                            m_file = "";
                            ArrayList systemInfoParameters = new ArrayList();
                            // The parameters are added in a fixed order, starting with the
                            // database version text, and the client receives them in that order.
                            GarraRex.CmsMsg.Parameter info = new GarraRex.CmsMsg.Parameter("DBVersion", GetDatabaseVersion());
                            systemInfoParameters.Add(info);
                            // GetDatabaseSize is turned into text with the default ToString, so
                            // its format is whatever that type produces.
                            info = new GarraRex.CmsMsg.Parameter("DBDiskSpace", GetDatabaseSize().ToString());
                            systemInfoParameters.Add(info);
                            // The check result is reported as the text "Good" or "Bad", not as a
                            // boolean.
                            if (CheckDatabaseTables())
                            {
                                info = new GarraRex.CmsMsg.Parameter("DBTablesCheck", "Good");
                            }
                            else
                            {
                                info = new GarraRex.CmsMsg.Parameter("DBTablesCheck", "Bad");
                            }
                            systemInfoParameters.Add(info);
                            // SYSHDDUsage and RECHDDUsage are both filled by
                            // GetHDDFreeSpaceString, each through its own call.
                            info = new GarraRex.CmsMsg.Parameter("SYSHDDUsage", GetHDDFreeSpaceString());
                            systemInfoParameters.Add(info);
                            // The free memory value is sent as the default ToString text of
                            // whatever GetFreeMemoryInThisPC returns.
                            info = new GarraRex.CmsMsg.Parameter("SYSMemoryUsage", GetFreeMemoryInThisPC().ToString());
                            systemInfoParameters.Add(info);
                            info = new GarraRex.CmsMsg.Parameter("SYSOperation", GetSystemOperatingSystem()); 
                            systemInfoParameters.Add(info);
                            // Both times use the fixed pattern "yyyy-MM-dd HH:mm:ss" with
                            // m_cultureInfo, so the text does not depend on the server's current
                            // culture.
                            info = new GarraRex.CmsMsg.Parameter("SYSStartUpTime", GetISStartUpTime().ToString("yyyy-MM-dd HH:mm:ss", m_cultureInfo)); 
                            systemInfoParameters.Add(info);
                            // SYSUpTime is a timestamp in the same pattern as SYSStartUpTime, for
                            // example "2020-01-31 08:05:09", and not a duration.
                            info = new GarraRex.CmsMsg.Parameter("SYSUpTime", GetPCStartUpTime().ToString("yyyy-MM-dd HH:mm:ss", m_cultureInfo)); 
                            systemInfoParameters.Add(info);
                            info = new GarraRex.CmsMsg.Parameter("RECHDDUsage", GetHDDFreeSpaceString());
                            systemInfoParameters.Add(info);
                            info = new GarraRex.CmsMsg.Parameter("RECMomeryUsage", "77%"); 
                            systemInfoParameters.Add(info);
                            info = new GarraRex.CmsMsg.Parameter("RECOperation", "Circule");
                            systemInfoParameters.Add(info);
                            m_file = "ackgetSystemInfo.xma";
                            // Because m_zip is false, this buffer is delivered as it is and the
                            // bare name is joined to the temp directory after the switch.
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackgetSystemInfo", systemInfoParameters, req.header.msg_id);
                            break;

                        case "insertSite":
                            // insertSite must return a DataSet containing a "Site" table with a
                            // Site_ID column, because both are read directly below.
                            m_resultset = insertSite(req.body.parameters, req);
                            // The new site id is read from the last row of the Site table. This
                            // assumes insertSite returns that table with the inserted row appended
                            // last. An empty table would throw here and the request would end in
                            // "ERROR".
                            string newSiteID = m_resultset.Tables["Site"].Rows[m_resultset.Tables["Site"].Rows.Count - 1]["Site_ID"].ToString();
                            m_nm_id = 0;
                            ArrayList insertSiteParameters = new ArrayList();
                            // add=true is sent whenever insertSite returned without throwing. A
                            // failure inside insertSite ends the request in "ERROR" instead.
                            GarraRex.CmsMsg.Parameter addedParameter = new GarraRex.CmsMsg.Parameter("add", "true");
                            insertSiteParameters.Add(addedParameter);
                            GarraRex.CmsMsg.Parameter siteIDParameter = new GarraRex.CmsMsg.Parameter("Site_ID", newSiteID);
                            insertSiteParameters.Add(siteIDParameter);
                            m_zip = false;
                            m_file = "ackinsertSite.xma";
                            // The default admin right and the default monitoring right are created
                            // for the new id before the ack is built. The client therefore finds
                            // both in place once it receives the new id.
                            insertDefaultAdminRight(newSiteID);
                            // If either default-right insert throws, no ack is built and the
                            // request returns "ERROR", although the site row may already exist.
                            insertDefaultUserGroupIndividualSwitchMonitoringRight(newSiteID);
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackinsertSite", insertSiteParameters, req.header.msg_id);
                            break;

                        case "deleteSite":
                            // The deletion runs before the ack is built, so a throw inside
                            // deleteSite leaves the client without an ack.
                            deleteSite(req.body.parameters, req);
                            m_zip = false;
                            m_file = "ackdeleteSite.xma";
                            // The ack echoes the request parameters back to the client unchanged.
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackdeleteSite", req.body.parameters, req.header.msg_id);
                            break;

                        case "delAllSite":
                            // DeleteAllSite takes no parameters. The request's parameters are only
                            // echoed in the ack.
                            DeleteAllSite();
                            m_zip = false;
                            // m_file is "" while m_buffer holds an ack, so handlers receive the
                            // ack buffer with an empty file name and nothing is written or deleted
                            // on disk.
                            m_file = "";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackdelAllSite", req.body.parameters, req.header.msg_id);
                            break;

                        case "updateSite":
                            // The update ack echoes the request parameters, so the client gets
                            // back exactly what it sent.
                            updateSite(req.body.parameters, req);
                            m_zip = false;
                            m_file = "ackupdateSite.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackupdateSite", req.body.parameters, req.header.msg_id);
                            break;

                        case "updateSiteCust":
                            // Same echo pattern as updateSite, under its own ack name.
                            updateSiteCustomer(req.body.parameters, req);
                            m_zip = false;
                            m_file = "ackupdateSiteCust.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackupdateSiteCust", req.body.parameters, req.header.msg_id);
                            break;

                        case "getSite":
                            // The site query writes only the "Site" table of the returned set. Any
                            // other tables in it are not sent.
                            m_resultset = getSite(req.body.parameters, req);
                            m_resultset.Tables["Site"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getFulSiteLis":
                            // The query that includes deleted sites also answers in a table named
                            // "Site", so the client can read both replies the same way.
                            m_resultset = getIncludeDeletedsite(req.body.parameters, req);
                            m_resultset.Tables["Site"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        // No database call is made. The ack only echoes the parameters back under
                        // "ackgetNothing".
                        case "getNothing":
                            m_zip = false;
                            m_file = "ackgetNothing.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackgetNothing", req.body.parameters, req.header.msg_id);
                            break;

                        case "getSByGrp":
                            // The group filter is applied inside getSitebyGroup. The reply still
                            // uses the "Site" table name.
                            m_resultset = getSitebyGroup(req.body.parameters, req);
                            m_resultset.Tables["Site"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getAlarmImage":
                            // CountP is declared here, and switch sections share scope, so
                            // getSiteCheckLog and getSiteCheLis can pass it as out without
                            // declaring it again. An out argument assigns it, so C# accepts the
                            // later reads.
                            int CountP;
                            // CountP receives the row count from getAlarmImage.
                            m_resultset = getAlarmImage(req.body.parameters, req, out CountP);
                            // The count is turned into text with ToString. For example, 12 rows
                            // become "12".
                            GarraRex.CmsMsg.Parameter countParameter = new GarraRex.CmsMsg.Parameter("CountP", CountP.ToString());
                            ackParameters = new ArrayList();
                            ackParameters.Add(countParameter);
                            // From here the dataset is written under the ack name in the working
                            // directory, not under the temp path. Because m_zip stays true, it is
                            // compressed under that name too.
                            m_file = "ack" + req.body.command + ACK_EXT;
                            // Because m_zip stays true, the path prefix step is skipped, so
                            // delivery and deletion use the relative zip name built from this ack
                            // name.
                            m_resultset.Tables["AlarmImage"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "insertAlarmImage":
                            // Inserting an alarm image returns nothing, and the case sends no
                            // reply.
                            insertAlarmImage(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "deleteAlarmImage":
                            deleteAlarmImage(req.body.parameters, req);
                            m_resultset.Tables["AlarmImage"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "updateAlarmImage":
                            // The update follows the silent pattern: m_zip false and an empty
                            // name.
                            updateAlarmImage(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getCamera":
                            // The camera query answers in a table named "Camera". That name must
                            // exist in the returned set for the write to succeed.
                            m_resultset = getCamera(req.body.parameters, req);
                            m_resultset.Tables["Camera"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "deleteCamera":
                            // Camera deletion sends no reply built here.
                            deleteCamera(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "updateCamera":
                            // Camera updates also send no reply built here.
                            updateCamera(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getCamPic":
                            // The camera image is returned inside the ack parameter list instead
                            // of in a dataset file.
                            ArrayList cameraImageParameters = getCameraImage(req.body.parameters, req, m_nm_id);
                            m_zip = false;
                            // The ack name is built from the command. getCamPic gives
                            // "ackgetCamPic" followed by ACK_EXT, which the path step then
                            // prefixes with the temp directory.
                            m_file = "ack" + req.body.command + ACK_EXT;
                            m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, cameraImageParameters, req.header.msg_id);
                            break;

                        case "insertCamera":
                            // The camera insert returns nothing to the client.
                            insertCamera(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getUserInfo":
                            // The user query answers in the "UserInfo" table.
                            m_resultset = getUserInfo(req.body.parameters, req);
                            m_resultset.Tables["UserInfo"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "insertUserInfo":
                            // The returned set is stored but no file is written for it, and it is
                            // discarded when m_resultset is cleared at the end.
                            m_resultset = insertUserInfo(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "deleteUserInfo":
                            // User deletion sends no reply built here.
                            deleteUserInfo(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "updateUserInfo":
                            // User updates send no reply built here.
                            updateUserInfo(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getUGISMonR":
                            m_resultset = GetUserGroupIndividualSwitchMonitoringRight(req.body.parameters, req);
                            // This result is read by index, so the first table of the returned set
                            // is sent whatever its name.
                            m_resultset.Tables[0].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "upUGISMonR":
                            // The monitoring-right update is confirmed by an ack with no
                            // parameters.
                            UpdateUserGroupIndividualSwitchMonitoringRight(req.body.parameters, req);
                            m_zip = false;
                            m_file = "ackupUGISMonR.xma";
                            // A new empty ArrayList is passed, so the ack carries only the command
                            // name and msg_id.
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackupUGISMonR", new ArrayList(), req.header.msg_id);
                            break;

                        case "getGroupInfo":
                            // The group query answers in the "GroupInfo" table.
                            m_resultset = getGroupInfo(req.body.parameters, req);
                            m_resultset.Tables["GroupInfo"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "insertGroupInfo":
                            // Group insert, delete and update below all follow the silent pattern.
                            insertGroupInfo(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "deleteGroupInfo":
                            deleteGroupInfo(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "updateGroupInfo":
                            updateGroupInfo(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getRightCtrl":
                            // The control-right query answers in the "Right_Ctrl" table.
                            m_resultset = getRight_Ctrl(req.body.parameters, req);
                            m_resultset.Tables["Right_Ctrl"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "insertRightCtrl":
                            // Control-right changes send no reply built here.
                            insertRight_Ctrl(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "deleteRightCtrl":
                            deleteRight_Ctrl(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getAccessCtrl":
                            // The access-control query answers in the "Access_Ctrl" table.
                            m_resultset = getAccess_Ctrl(req.body.parameters, req);
                            m_resultset.Tables["Access_Ctrl"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "insertAccessCtrl":
                            // Access-control changes send no reply built here.
                            insertAccess_Ctrl(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "deleteAccessCtrl":
                            deleteAccess_Ctrl(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getCamAccess":
                            // The camera-access query answers in the "CameraAccess_Ctrl" table.
                            m_resultset = getCameraAccess_Ctrl(req.body.parameters, req);
                            m_resultset.Tables["CameraAccess_Ctrl"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "addCamAccess":
                            // Adding and removing camera access both follow the silent pattern.
                            insertCameraAccess_Ctrl(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "delCamAccess":
                            deleteCameraAccess_Ctrl(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getRight":
                            // The right query answers in a table named "RightTable", not "Right".
                            m_resultset = getRight(req.body.parameters, req);
                            m_resultset.Tables["RightTable"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "insertRight":
                            // Right inserts send no reply built here.
                            insertRight(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "logUserOp":
                            // insertUser_OpLog receives both the parameter list and the whole
                            // request.
                            insertUser_OpLog(req.body.parameters, req);
                            ackParameters = new ArrayList();
                            // An ack with add=true is sent regardless of what insertUser_OpLog
                            // did, because that method returns nothing here.
                            CmsMsg.Parameter apar = new CmsMsg.Parameter("add", "true");
                            ackParameters.Add(apar);
                            m_zip = false;
                            m_file = "acklogUserOp.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "acklogUserOp", ackParameters, req.header.msg_id);
                            break;

                        // People-counting entries are stored without any reply to the client.
                        case "logpeoco":
                            m_zip = false;
                            m_file = "";
                            // Unlike most handlers, InsertPeopleCountingOperation receives only
                            // the parameter list, not the request.
                            InsertPeopleCountingOperation(req.body.parameters);
                            break;

                        case "logUserConn":
                            // A new UserConnectionObj is created for every message, so no field
                            // carries over from an earlier connection log.
                            UserConnectionObj ucObj = new UserConnectionObj();
                            // The connection record is filled from the request parameters before
                            // it is inserted.
                            ucObj.readParameters(req.body.parameters);
                            // If the insert throws, the add=true ack below is never built and the
                            // request returns "ERROR".
                            insertUserConnlog(ucObj);
                            ackParameters = new ArrayList();
                            apar = new CmsMsg.Parameter("add", "true");
                            ackParameters.Add(apar);
                            m_zip = false;
                            m_file = "acklogUserConn.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "acklogUserConn", ackParameters, req.header.msg_id);
                            break;

                        case "logError":
                            // An error-log entry is acknowledged with add=true once insertErrorLog
                            // returns.
                            insertErrorLog(req.body.parameters, req);
                            ackParameters = new ArrayList();
                            apar = new CmsMsg.Parameter("add", "true");
                            ackParameters.Add(apar);
                            m_zip = false;
                            m_file = "acklogError.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "acklogError", ackParameters, req.header.msg_id);
                            break;

                        case "logEvent":
                            // insertEventLog receives only the parameter list. The ack has the
                            // same shape as the other log acks.
                            insertEventLog(req.body.parameters);
                            ackParameters = new ArrayList();
                            apar = new CmsMsg.Parameter("add", "true");
                            ackParameters.Add(apar);
                            m_zip = false;
                            m_file = "acklogEvent.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "acklogEvent", ackParameters, req.header.msg_id);
                            break;

                        // The reply for a site-check entry is left to Process_SiteCheck_received.
                        // m_zip keeps its default here.
                        case "logSChConn":
                            // The zip step also requires a non-empty m_file, so leaving m_zip true
                            // here does not trigger compression.
                            m_file = "";
                            SiteCheckObj siteCheck = new SiteCheckObj();
                            // readParameters returns the filled object, which replaces the fresh
                            // instance assigned on the line above.
                            siteCheck = siteCheck.readParameters(req.body.parameters);
                            // The command name and msg_id are passed along so that
                            // Process_SiteCheck_received can address its own reply.
                            Process_SiteCheck_received(m_nm_id, req.header.msg_id, req.body.command, siteCheck);
                            break;

                        // For this and the following log queries, a flag of 0 or more means rows
                        // were returned. The count goes in a small ack under the ack name, and the
                        // rows go in a second, zipped response through m_file1.
                        case "getSiteLog":
                            m_zip = false;
                            // The count ack is delivered under a name built from the command, for
                            // example "ackgetSiteLog" followed by ACK_EXT, which the path step
                            // later prefixes with the temp directory.
                            m_file = "ack" + req.body.command + ACK_EXT;
                            // GetLog fills m_resultset and m_count through out parameters and uses
                            // the shared connection while the lock is held.
                            int logResult = m_reportGenerator.GetLog(out m_resultset, m_sqlConn, req.body.command, req.body.parameters, out m_count);
                            // GetLog returns a flag separate from the row count. The flag picks
                            // the branch, and m_count is what the client sees.
                            if (logResult >= 0)
                            {
                                // m_countp and m_count are instance fields, so they keep this
                                // request's values until the next log request overwrites them.
                                m_countp = new GarraRex.CmsMsg.Parameter("CountP", m_count.ToString());
                                ackParameters = new ArrayList();
                                ackParameters.Add(m_countp);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                // This flag is what later makes the zip step compress m_file1 and
                                // send it as the second delivery.
                                m_is2CallBack = true;
                                // Rows go to the temp name built from the command, client and
                                // msg_id. For client "cli" and msg 7, that is the temp path plus
                                // "getSiteLog_cli_7" and RESPONSE_DATA_SET_EXT, later zipped to
                                // the same base with ZIP_EXT.
                                m_resultset.Tables[0].WriteXml(m_file1 + RESPONSE_DATA_SET_EXT);
                            }
                            else
                            {
                                // A negative flag is answered with Busy=true and no rows, under
                                // the same ack command name as a success.
                                GarraRex.CmsMsg.Parameter msg = new GarraRex.CmsMsg.Parameter("Busy", "true");
                                ackParameters = new ArrayList();
                                ackParameters.Add(msg);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                m_zip = false;
                                // With m_file "" the Busy ack is delivered with an empty name.
                                // m_is2CallBack stays false, so m_file1 is cleared and no second
                                // delivery happens.
                                m_file = "";
                            }
                            break;

                        case "getUserLog":
                            m_zip = false;
                            m_file = "ack" + req.body.command + ACK_EXT;
                            // The command text is passed to GetLog unchanged. Everything else in
                            // this case matches getSiteLog.
                            logResult = m_reportGenerator.GetLog(out m_resultset, m_sqlConn, req.body.command, req.body.parameters, out m_count);
                            if (logResult >= 0)
                            {
                                m_countp = new GarraRex.CmsMsg.Parameter("CountP", m_count.ToString());
                                ackParameters = new ArrayList();
                                ackParameters.Add(m_countp);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                m_is2CallBack = true;
                                m_resultset.Tables[0].WriteXml(m_file1 + RESPONSE_DATA_SET_EXT);
                            }
                            else
                            {
                                GarraRex.CmsMsg.Parameter msg = new GarraRex.CmsMsg.Parameter("Busy", "true");
                                ackParameters = new ArrayList();
                                ackParameters.Add(msg);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                m_zip = false;
                                m_file = "";
                            }
                            break;

                        case "getSysLog":
                            // Unlike the other log queries, this one keeps the default m_zip and
                            // sends a single response. The rows go through m_file, so the zip step
                            // replaces the CountP ack buffer with the zip buffer.
                            logResult = m_reportGenerator.GetLog(out m_resultset, m_sqlConn, req.body.command, req.body.parameters, out m_count);
                            if (logResult >= 0)
                            {
                                // The count parameter is built, but the zip step later replaces
                                // m_buffer, so the client receives the zipped rows.
                                m_countp = new GarraRex.CmsMsg.Parameter("CountP", m_count.ToString());
                                ackParameters = new ArrayList();
                                ackParameters.Add(m_countp);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                // The rows go to m_file rather than m_file1, which is why this
                                // case gets one zipped delivery.
                                m_resultset.Tables[0].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            }
                            else
                            {
                                GarraRex.CmsMsg.Parameter msg = new GarraRex.CmsMsg.Parameter("Busy", "true");
                                ackParameters = new ArrayList();
                                ackParameters.Add(msg);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                // The Busy branch turns compression off again, so the Busy ack
                                // buffer is what gets delivered.
                                m_zip = false;
                                m_file = "";
                            }
                            break;

                        case "getSiteLogG":
                            m_zip = false;
                            m_file = "ack" + req.body.command + ACK_EXT;
                            // The grouped site log uses the same two-delivery pattern as
                            // getSiteLog.
                            logResult = m_reportGenerator.GetLog(out m_resultset, m_sqlConn, req.body.command, req.body.parameters, out m_count);
                            if (logResult >= 0)
                            {
                                m_countp = new GarraRex.CmsMsg.Parameter("CountP", m_count.ToString());
                                ackParameters = new ArrayList();
                                ackParameters.Add(m_countp);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                m_is2CallBack = true;
                                m_resultset.Tables[0].WriteXml(m_file1 + RESPONSE_DATA_SET_EXT);
                            }
                            else
                            {
                                GarraRex.CmsMsg.Parameter msg = new GarraRex.CmsMsg.Parameter("Busy", "true");
                                ackParameters = new ArrayList();
                                ackParameters.Add(msg);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                m_zip = false;
                                m_file = "";
                            }
                            break;

                        case "getUserLogG":
                            m_zip = false;
                            m_file = "ack" + req.body.command + ACK_EXT;
                            // The grouped user log uses the same two-delivery pattern.
                            logResult = m_reportGenerator.GetLog(out m_resultset, m_sqlConn, req.body.command, req.body.parameters, out m_count);
                            if (logResult >= 0)
                            {
                                m_countp = new GarraRex.CmsMsg.Parameter("CountP", m_count.ToString());
                                ackParameters = new ArrayList();
                                ackParameters.Add(m_countp);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                m_is2CallBack = true;
                                m_resultset.Tables[0].WriteXml(m_file1 + RESPONSE_DATA_SET_EXT);
                            }
                            else
                            {
                                GarraRex.CmsMsg.Parameter msg = new GarraRex.CmsMsg.Parameter("Busy", "true");
                                ackParameters = new ArrayList();
                                ackParameters.Add(msg);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                m_zip = false;
                                m_file = "";
                            }
                            break;

                        case "getSiteLogA":
                            m_zip = false;
                            m_file = "ack" + req.body.command + ACK_EXT;
                            // The site log variant ending in A uses the same two-delivery pattern.
                            logResult = m_reportGenerator.GetLog(out m_resultset, m_sqlConn, req.body.command, req.body.parameters, out m_count);
                            if (logResult >= 0)
                            {
                                m_countp = new GarraRex.CmsMsg.Parameter("CountP", m_count.ToString());
                                ackParameters = new ArrayList();
                                ackParameters.Add(m_countp);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                m_is2CallBack = true;
                                m_resultset.Tables[0].WriteXml(m_file1 + RESPONSE_DATA_SET_EXT);
                            }
                            else
                            {
                                GarraRex.CmsMsg.Parameter msg = new GarraRex.CmsMsg.Parameter("Busy", "true");
                                ackParameters = new ArrayList();
                                ackParameters.Add(msg);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                m_zip = false;
                                m_file = "";
                            }
                            break;

                        case "getUserLogA":
                            m_zip = false;
                            m_file = "ack" + req.body.command + ACK_EXT;
                            logResult = m_reportGenerator.GetLog(out m_resultset, m_sqlConn, req.body.command, req.body.parameters, out m_count);
                            if (logResult >= 0)
                            {
                                m_countp = new GarraRex.CmsMsg.Parameter("CountP", m_count.ToString());
                                ackParameters = new ArrayList();
                                ackParameters.Add(m_countp);
                                // This repeats what the case set at its start, so the ack name and
                                // m_zip hold on the success path.
                                m_zip = false;
                                m_file = "ackgetUserLogA.xma";
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                m_is2CallBack = true;
                                // The rows go to m_file1 and are delivered as the second response
                                // after the ack.
                                m_resultset.Tables[0].WriteXml(m_file1 + RESPONSE_DATA_SET_EXT);
                            }
                            else
                            {
                                GarraRex.CmsMsg.Parameter msg = new GarraRex.CmsMsg.Parameter("Busy", "true");
                                ackParameters = new ArrayList();
                                ackParameters.Add(msg);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                m_zip = false;
                                m_file = "";
                            }
                            break;

                        case "getSysLogA":
                            // This one sends only the count ack. m_file is cleared after the rows
                            // are written, and no second callback is requested.
                            logResult = m_reportGenerator.GetLog(out m_resultset, m_sqlConn, req.body.command, req.body.parameters, out m_count);
                            if (logResult >= 0)
                            {
                                m_countp = new GarraRex.CmsMsg.Parameter("CountP", m_count.ToString());
                                ackParameters = new ArrayList();
                                ackParameters.Add(m_countp);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                m_resultset.Tables[0].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                                m_zip = false;
                                m_file = "";
                            }
                            else
                            {
                                GarraRex.CmsMsg.Parameter msg = new GarraRex.CmsMsg.Parameter("Busy", "true");
                                ackParameters = new ArrayList();
                                ackParameters.Add(msg);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, ackParameters, req.header.msg_id);
                                m_zip = false;
                                m_file = "";
                            }
                            break;

                        case "gepopcLog":
                            // A separate local receives the count, so m_count keeps whatever value
                            // the previous log request left in it.
                            int POScount = 0;
                            // The returned flag and the count are both ignored. The PeoCountLog
                            // table is written whatever GetLog reports.
                            m_reportGenerator.GetLog(out m_resultset, m_sqlConn, req.body.command, req.body.parameters, out POScount);
                            // The rows are written to the temp path and, with m_zip still true,
                            // sent as a single zipped delivery.
                            m_resultset.Tables["PeoCountLog"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getSiteCheckLog":
                            m_zip = false;
                            m_file = "ack" + req.body.command + ACK_EXT;
                            // Besides the row count, the site-check query reports the number of
                            // lost sites and the total number of sites. All three go in the ack
                            // when the flag is 0 or more.
                            logResult = m_reportGenerator.getSiteCheckLog(out m_resultset, m_sqlConn, req.body.command, req.body.parameters, out CountP, out int lostsite, out int sitecount);

                            // Only a flag of 0 or more builds the three-value ack and requests the
                            // second delivery.
                            if (logResult >= 0)
                            {
                                GarraRex.CmsMsg.Parameter prm;

                                // The ack carries CountP, LostSite and AllSite in that order. For
                                // example, 40 rows, 2 lost sites and 25 sites give "40", "2" and
                                // "25".
                                prm = new GarraRex.CmsMsg.Parameter("CountP", CountP.ToString());
                                ackParameters = new ArrayList();
                                ackParameters.Add(prm);

                                prm = new GarraRex.CmsMsg.Parameter("LostSite", lostsite.ToString());
                                ackParameters.Add(prm);

                                prm = new GarraRex.CmsMsg.Parameter("AllSite", sitecount.ToString());
                                ackParameters.Add(prm);

                                // The ack command name is written out in full here rather than
                                // built from req.body.command.
                                m_buffer = GeneralACKBuffer(m_nm_id, "ackgetSiteCheckLog", ackParameters, req.header.msg_id);
                                m_is2CallBack = true;
                                // The first table is written to m_file1 and delivered zipped after
                                // the ack.
                                m_resultset.Tables[0].WriteXml(m_file1 + RESPONSE_DATA_SET_EXT);
                            }
                            else
                            {
                                GarraRex.CmsMsg.Parameter msg = new GarraRex.CmsMsg.Parameter("Busy", "true");
                                ackParameters = new ArrayList();
                                ackParameters.Add(msg);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ackgetSiteCheckLog", ackParameters, req.header.msg_id);
                                m_zip = false;
                                m_file = "";
                            }
                            break;

                        case "getSiteCheLis":
                            m_zip = false;
                            m_file = "ack" + req.body.command + ACK_EXT;
                            // The row count is written into CountP, which this case shares with
                            // getAlarmImage.
                            logResult = m_reportGenerator.GetLog(out m_resultset, m_sqlConn, req.body.command, req.body.parameters, out CountP);

                            // This case runs the shorter GetLog overload, which returns only a row
                            // count.
                            if (logResult >= 0)
                            {
                                GarraRex.CmsMsg.Parameter prm;

                                prm = new GarraRex.CmsMsg.Parameter("CountP", CountP.ToString());
                                ackParameters = new ArrayList();
                                ackParameters.Add(prm);

                                // The ack carries a single CountP entry. The rows follow as the
                                // second, zipped delivery.
                                m_buffer = GeneralACKBuffer(m_nm_id, "ackgetSiteCheLis", ackParameters, req.header.msg_id);
                                m_is2CallBack = true;
                                // As in the other two-delivery cases, the rows use m_file1 and not
                                // the ack name.
                                m_resultset.Tables[0].WriteXml(m_file1 + RESPONSE_DATA_SET_EXT);
                            }
                            else
                            {
                                GarraRex.CmsMsg.Parameter msg = new GarraRex.CmsMsg.Parameter("Busy", "true");
                                ackParameters = new ArrayList();
                                ackParameters.Add(msg);
                                m_buffer = GeneralACKBuffer(m_nm_id, "ackgetSiteCheLis", ackParameters, req.header.msg_id);
                                m_zip = false;
                                m_file = "";
                            }
                            break;

                        case "getSNT":

                            // The network-type list is answered in a table named
                            // "OtherSiteSettings".
                            m_resultset = GetSiteNetworkTypeList(req.body.parameters, req);
                            m_resultset.Tables["OtherSiteSettings"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "upOthSett":
                            updateOtherSiteSettings(req.body.parameters, req);
                            // An ack echoing the parameters is built, but m_file is "", so
                            // handlers get this buffer with an empty file name.
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackupOthSett", req.body.parameters, req.header.msg_id);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "insOthSett":
                            // Inserting other site settings sends no reply built here.
                            insertOtherSiteSettings(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "addMap":
                            // addSiteMap must return a "SiteMap" table with a SiteMap_ID column,
                            // because the new id is read from it below.
                            m_resultset = addSiteMap(req.body.parameters, req);
                            // The new map id is read from the last SiteMap row. This assumes
                            // addSiteMap appends the inserted row at the end.
                            string mapID = m_resultset.Tables["SiteMap"].Rows[m_resultset.Tables["SiteMap"].Rows.Count - 1]["SiteMap_ID"].ToString();

                            ackParameters = new ArrayList();
                            apar = new CmsMsg.Parameter("add", "true");
                            ackParameters.Add(apar);
                            // The ack carries add=true followed by the new SiteMap_ID, in that
                            // order.
                            apar = new CmsMsg.Parameter("SiteMap_ID", mapID);
                            ackParameters.Add(apar);

                            m_zip = false;
                            m_file = "ackaddMap.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackaddMap", ackParameters, req.header.msg_id);
                            break;

                        case "reqSiteMap":
                            // The site-map query answers in the "SiteMap" table.
                            m_resultset = getSiteMap(req.body.parameters, req);
                            m_resultset.Tables["SiteMap"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getDefaulMap":
                            // The default-map request runs the same query as reqSiteMap, so the
                            // request parameters alone decide which map is returned.
                            m_resultset = getSiteMap(req.body.parameters, req);
                            m_resultset.Tables["SiteMap"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "updBitmap":
                            // The third argument names the image being replaced. upPreview calls
                            // the same method with "preview".
                            updateSiteMapImage(req.body.parameters, req, "bitmap");
                            m_zip = false;
                            m_file = "";
                            break;

                        case "upPreview":
                            // Same update path as updBitmap, with "preview" selecting the other
                            // image.
                            updateSiteMapImage(req.body.parameters, req, "preview");
                            m_zip = false;
                            m_file = "";
                            break;

                        case "upSMCImage":
                            // Custom map images are updated without a reply built here.
                            updateSiteMapCustomImages(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "UpDataFile":
                            // The map data file update sends no reply built here.
                            updateSiteMapDataFile(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getDataFile":
                            // The data file comes back as a parameter list and goes into an ack
                            // instead of a zipped dataset.
                            ArrayList dataFileParameters = getSiteMapDataFile(req.body.parameters, req, m_nm_id);
                            m_zip = false;
                            m_file = "ack" + req.body.command + ACK_EXT;
                            m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, dataFileParameters, req.header.msg_id);
                            break;

                        case "getSMCImg":
                            // Custom images are also returned inside the ack parameter list.
                            ArrayList customImageParameters = getSiteMapCustomImage(req.body.parameters, req, m_nm_id);
                            m_zip = false;
                            m_file = "ack" + req.body.command + ACK_EXT;
                            m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, customImageParameters, req.header.msg_id);
                            break;

                        case "updateMapInfo":
                            // Map info updates send no reply built here.
                            UpdateSiteMapInfo(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "deleSiteMap":
                            // Map deletion sends no reply built here.
                            DeleteSiteMap(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "GeBitmap":
                            // The last argument chooses between the bitmap (true) and the preview
                            // image (false) for the same map.
                            ArrayList bitmapParameters = getSiteMapImage(req.body.parameters, req, m_nm_id, true);
                            m_zip = false;
                            m_file = "ack" + req.body.command + ACK_EXT;
                            m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, bitmapParameters, req.header.msg_id);
                            break;

                        case "GetPre":
                            // The false flag selects the preview image from the same helper that
                            // GeBitmap uses.
                            ArrayList previewParameters = getSiteMapImage(req.body.parameters, req, m_nm_id, false);
                            m_zip = false;
                            m_file = "ack" + req.body.command + ACK_EXT;
                            m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, previewParameters, req.header.msg_id);
                            break;

                        case "reqMapByGroup":
                            // The group's map access rows are answered in the "SiteMapAccess_Ctrl"
                            // table.
                            m_resultset = GetSiteMapAccessCtrlByGroupID(req.body.parameters, req);
                            m_resultset.Tables["SiteMapAccess_Ctrl"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "updaMapAccess":
                            // Map access updates and record deletes send no reply built here.
                            UpdateSiteMapAccessTable(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "deleMapRecord":
                            DeleteSiteMapAccessTable(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "addGTreeNode":
                            // The table name passed in also names the table that is read back from
                            // the returned set.
                            m_resultset = addVideoView(req.body.parameters, req, "GroupVideoView");
                            // Group nodes always report Style "1", while personal nodes below read
                            // Style from the inserted row.
                            string nodeID = m_resultset.Tables["GroupVideoView"].Rows[m_resultset.Tables["GroupVideoView"].Rows.Count - 1]["Node_ID"].ToString();
                            // Style is fixed text for group nodes, so its value never depends on
                            // the inserted row.
                            string Style = "1";
                            m_nm_id = 0;
                            ackParameters = new ArrayList();
                            apar = new CmsMsg.Parameter("add", "true");
                            ackParameters.Add(apar);
                            apar = new CmsMsg.Parameter("Node_ID", nodeID);
                            ackParameters.Add(apar);
                            // The ack order is add, Node_ID, Style.
                            apar = new CmsMsg.Parameter("Style", Style);
                            ackParameters.Add(apar);
                            m_zip = false;
                            m_file = "ackaddGTreeNode.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackaddGTreeNode", ackParameters, req.header.msg_id);
                            break;

                        case "addMyTreeNode":
                            // The personal view tree is stored in "MyVideoView", and the same
                            // table name is used to read the new row.
                            m_resultset = addVideoView(req.body.parameters, req, "MyVideoView");
                            // Id and style both come from the last MyVideoView row, which is
                            // assumed to be the one just added.
                            string myNodeID = m_resultset.Tables["MyVideoView"].Rows[m_resultset.Tables["MyVideoView"].Rows.Count - 1]["MyNode_ID"].ToString();
                            string myStyle = m_resultset.Tables["MyVideoView"].Rows[m_resultset.Tables["MyVideoView"].Rows.Count - 1]["Style"].ToString();
                            m_nm_id = 0;
                            ackParameters = new ArrayList();
                            apar = new CmsMsg.Parameter("add", "true");
                            ackParameters.Add(apar);
                            apar = new CmsMsg.Parameter("MyNode_ID", myNodeID);
                            ackParameters.Add(apar);
                            apar = new CmsMsg.Parameter("Style", myStyle);
                            ackParameters.Add(apar);
                            m_zip = false;
                            m_file = "ackaddMyTreeNode.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackaddMyTreeNode", ackParameters, req.header.msg_id);
                            break;

                        case "ReqGVideoView":
                            // Group and personal views share getVideoView. The table name picks
                            // both the source and the table written.
                            m_resultset = getVideoView(req.body.parameters, req, "GroupVideoView");
                            m_resultset.Tables["GroupVideoView"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "ReqMyVideoView":
                            // The personal view list is written from the "MyVideoView" table of
                            // the returned set.
                            m_resultset = getVideoView(req.body.parameters, req, "MyVideoView");
                            m_resultset.Tables["MyVideoView"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "ReqGViewFile":
                            // View XML files come back as ack parameters, so no dataset is written
                            // or zipped.
                            ArrayList groupViewFileParameters = getVideoViewXMLFile(req.body.parameters, req, m_nm_id, "GroupVideoView");
                            m_zip = false;
                            m_file = "ack" + req.body.command + ACK_EXT;
                            m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, groupViewFileParameters, req.header.msg_id);
                            break;

                        case "ReqMyViewFile":
                            // The personal view file follows the same ack path as the group view
                            // file.
                            ArrayList myViewFileParameters = getVideoViewXMLFile(req.body.parameters, req, m_nm_id, "MyVideoView");
                            m_zip = false;
                            m_file = "ack" + req.body.command + ACK_EXT;
                            m_buffer = GeneralACKBuffer(m_nm_id, "ack" + req.body.command, myViewFileParameters, req.header.msg_id);
                            break;

                        case "deleteGNode":
                            // Group and personal node deletes share DeleteVideoView and differ
                            // only in the table name.
                            DeleteVideoView(req.body.parameters, req, "GroupVideoView");
                            m_zip = false;
                            m_file = "";
                            break;

                        case "deleteMyNode":
                            DeleteVideoView(req.body.parameters, req, "MyVideoView");
                            m_zip = false;
                            m_file = "";
                            break;

                        case "updGNode":
                            // Node info updates share UpdateVideoViewInfo and differ only in the
                            // table name.
                            UpdateVideoViewInfo(req.body.parameters, req, "GroupVideoView");
                            m_zip = false;
                            m_file = "";
                            break;

                        case "updMyNode":
                            UpdateVideoViewInfo(req.body.parameters, req, "MyVideoView");
                            m_zip = false;
                            m_file = "";
                            break;

                        case "updGViewFile":
                            // View file updates share updateVideoViewXMLFile and differ only in
                            // the table name.
                            updateVideoViewXMLFile(req.body.parameters, req, "GroupVideoView");
                            m_zip = false;
                            m_file = "";
                            break;

                        case "updMyViewFile":
                            updateVideoViewXMLFile(req.body.parameters, req, "MyVideoView");
                            m_zip = false;
                            m_file = "";
                            break;

                        case "conSQLCE":
                            // The result of ConnectToDB is reported as a number in Connected. The
                            // database version is read afterwards, so it reflects the connection
                            // just made.
                            int iConnected = ConnectToDB(req.body.parameters, req);
                            // The ack starts with Connected, followed by the database version read
                            // after the connect attempt.
                            ackParameters = new ArrayList();
                            apar = new CmsMsg.Parameter("Connected", iConnected.ToString());
                            ackParameters.Add(apar);
                            apar = new CmsMsg.Parameter("DBVersion", GetDatabaseVersion());
                            ackParameters.Add(apar);
                            // Any non-empty error text held in the request after ConnectToDB is
                            // returned to the client as ErrorCode.
                            if (req.error.error_msg != string.Empty)
                            {
                                apar = new CmsMsg.Parameter("ErrorCode", req.error.error_msg);
                                ackParameters.Add(apar);
                            }
                            else
                            {
                                apar = new CmsMsg.Parameter("DBVersion", GetDatabaseVersion());
                                ackParameters.Add(apar);
                            }
                            m_zip = false;
                            m_file = "ackconSQLCE.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackconSQLCE", ackParameters, req.header.msg_id);
                            break;

                        case "userlogin":
                            ackParameters = new ArrayList();
                            // Both ids are out parameters, so C# guarantees they are assigned once
                            // checkuserlogin returns, whether it reports success or failure.
                            string id_user;
                            string id_group;
                            // On failure only userlogin=false is sent. On success only User_ID and
                            // Group_ID are sent, without a userlogin flag.
                            if (!checkuserlogin(req.body.parameters,out id_user,out id_group))
                            {
                                apar = new CmsMsg.Parameter("userlogin", "false");
                                ackParameters.Add(apar);
                            }
                            else
                            {
                                // On success the ack holds User_ID first and then Group_ID, as
                                // text.
                                apar = new CmsMsg.Parameter("User_ID", id_user);
                                ackParameters.Add(apar);
                                apar = new CmsMsg.Parameter("Group_ID", id_group);
                                ackParameters.Add(apar);
                            }
                            // The login answer is always an ack, so the path step gives it a
                            // temp-directory path.
                            m_zip = false;
                            m_file = "ackuserlogin.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackuserlogin", ackParameters, req.header.msg_id);
                            break;

                        case "updateSysSet":
                            // If saving the settings throws, the warning refresh and the ack are
                            // both skipped and the request returns "ERROR".
                            updateSysSettings(req.body.parameters, req);
                            // The site-check warning settings are refreshed from the same
                            // parameters right after they are saved, so they take effect without a
                            // restart.
                            Request_Update_Site_Check_WRN_Setting(req.body.parameters);
                            m_zip = false;
                            m_file = "ackupdateSysSet.xma";
                            // The ack has no parameters and only confirms that both steps
                            // returned.
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackupdateSysSet", new ArrayList(), req.header.msg_id);
                            break;

                        case "getPatrolSchTb":
                            // The patrol helpers receive the whole request rather than just its
                            // parameter list.
                            m_resultset = GetPatrolScheduleTable(req);
                            m_resultset.Tables["PatrolSchedule"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getViewListTb":
                            m_resultset = GetPatrolViewListTable(req);
                            m_resultset.Tables["PatrolViewList"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getPSEnTb":
                            m_resultset = GetPatrolEnableSettingTable(req);
                            m_resultset.Tables["PatrolEnableSetting"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getPatrolSch":
                            // A single schedule and all schedules are both answered in the
                            // "PatrolSchedule" table.
                            m_resultset = GetPatrolSchedule(req);
                            m_resultset.Tables["PatrolSchedule"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getAPatrolSch":
                            // All schedules use the same table name as the single-schedule query.
                            m_resultset = GetAllPatrolSchedule(req);
                            m_resultset.Tables["PatrolSchedule"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getBPSchID":
                            // The highest schedule id is also returned in a "PatrolSchedule" table
                            // rather than as an ack value.
                            m_resultset = GetBiggestPatrolScheduleID(req);
                            m_resultset.Tables["PatrolSchedule"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "addPatrolSch":
                            // Adding a patrol schedule sends no reply built here.
                            AddPatrolSchedule(req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "upPatrolSch":
                            UpdatePatrolSchedule(req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "delPatrolSch":
                            DelPatrolSchedule(req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "delAllPSch":
                            // Deleting all patrol schedule data sends no reply built here.
                            DelAllPatrolScheduleData(req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "delErrSch":
                            // Removing schedules that have no sites or views sends no reply built
                            // here.
                            DelPatrolScheduleWithoutSitesViews(req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "addViewList":
                            // Adding a view list entry sends no reply built here.
                            AddViewList(req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getViewList":
                            // The view list is answered in the "PatrolViewList" table.
                            m_resultset = GetViewList(req);
                            m_resultset.Tables["PatrolViewList"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getSiteList":
                            // The site list also answers in a "PatrolViewList" table, not a site
                            // table.
                            m_resultset = GetSiteList(req);
                            m_resultset.Tables["PatrolViewList"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "delViewList":
                            // View list deletes, by entry or by view id, send no reply built here.
                            DelViewList(req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "delPViewLBVID":
                            DelPatrolViewListByViewID(req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "addPEnable":
                            // Patrol enable settings are added, updated and deleted without a
                            // reply built here.
                            AddPatrolEnableSetting(req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getPEnable":
                            // The enable setting query answers in the "PatrolEnableSetting" table.
                            m_resultset = GetPatrolEnableSetting(req);
                            m_resultset.Tables["PatrolEnableSetting"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "updaPEnable":
                            UpdatePatrolEnableSetting(req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "delPEnable":
                            DelPatrolEnableSetting(req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getDelPSByView":
                            // Schedules to be deleted, by view or by site, come back in a
                            // "PatrolViewList" table.
                            m_resultset = GetToBeDeletedPatrolScheduleByView(req);
                            m_resultset.Tables["PatrolViewList"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getDelPSBySite":
                            m_resultset = GetToBeDeletedPatrolScheduleBySite(req);
                            m_resultset.Tables["PatrolViewList"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getResultSupT":
                            // The support-tool query result is sent from the "SupportToolSQLTable"
                            // table.
                            m_resultset = GetResultSupportTool(req);
                            m_resultset.Tables["SupportToolSQLTable"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getCamList":
                            m_resultset = getCameraNameList(req.body.parameters, req);
                            // The whole dataset is written, not a single table, so every table
                            // that getCameraNameList returns reaches the client.
                            m_resultset.WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "addCamList":
                            // Camera name list inserts, updates and active-list changes send no
                            // reply built here.
                            insertCameraNameList(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "updCamList":
                            updateCameraNameList(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "UpdCamActL":
                            UpdateCameraActiveList(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "updCamListWR":
                            // The update that also applies user rights follows the same silent
                            // pattern.
                            updateCameraNameListWithUserRight(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getBookMark":
                            // Bookmarks are answered in the "BookMark" table.
                            m_resultset = getBookMark(req.body.parameters, req);
                            m_resultset.Tables["BookMark"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "addBookMark":
                            // Bookmark add, change and delete send no reply built here.
                            insertBookMark(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "modiBookMark":
                            updateBookMark(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "DelBookMark":
                            DeleteBookMark(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "ReqNXR":
                            // Recorders are answered in the "NXR" table.
                            m_resultset = getNXR(req.body.parameters, req);
                            m_resultset.Tables["NXR"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "ReqNXRDel":
                            // The deleted-recorder request runs the same query as ReqNXR, so the
                            // request parameters alone select the rows.
                            m_resultset = getNXR(req.body.parameters, req);
                            m_resultset.Tables["NXR"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "addNXR":
                            // insertNXR must return an "NXR" table with NXRName and NXR_ID
                            // columns, because both are read below.
                            m_resultset = insertNXR(req.body.parameters, req);
                            // Name and id are read from the last NXR row, which is assumed to be
                            // the recorder just inserted.
                            string nxr = m_resultset.Tables["NXR"].Rows[m_resultset.Tables["NXR"].Rows.Count - 1]["NXRName"].ToString();
                            // Both values are read from the same last row, so name and id always
                            // describe one recorder.
                            string nxr_id = m_resultset.Tables["NXR"].Rows[m_resultset.Tables["NXR"].Rows.Count - 1]["NXR_ID"].ToString();
                            m_nm_id = 0;
                            ackParameters = new ArrayList();
                            apar = new CmsMsg.Parameter("add", "true");
                            ackParameters.Add(apar);
                            apar = new CmsMsg.Parameter("NXRName", nxr);
                            ackParameters.Add(apar);
                            apar = new CmsMsg.Parameter("NXR_ID", nxr_id);
                            ackParameters.Add(apar);
                            m_zip = false;
                            m_file = "ackaddNXR.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackaddNXR", ackParameters, req.header.msg_id);
                            break;

                        case "UpNXR":
                            // The ack is built only after updateNXR returns, so update=true is
                            // sent only when no exception occurred.
                            updateNXR(req.body.parameters, req);
                            m_zip = false;
                            m_file = "ackUpNXR.xma";
                            ackParameters = new ArrayList();
                            // The ack carries a single update=true entry.
                            apar = new CmsMsg.Parameter("update", "true");
                            ackParameters.Add(apar);
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackUpNXR", ackParameters, req.header.msg_id);
                            break;

                        // The delete ack uses the parameter name "update", as UpNXR does, so
                        // clients that read that key handle both.
                        case "deleNXR":
                            DeleteNXR(req.body.parameters, req);
                            m_zip = false;
                            m_file = "ackdeleNXR.xma";
                            ackParameters = new ArrayList();
                            apar = new CmsMsg.Parameter("update", "true");
                            ackParameters.Add(apar);
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackdeleNXR", ackParameters, req.header.msg_id);
                            break;

                        case "getSusTime":
                            // Suspension times are answered in the "EventSuspensionTime" table.
                            m_resultset = GetEventSuspensionTime(req);
                            m_resultset.Tables["EventSuspensionTime"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "addSusTime":
                            // The add succeeds or fails as a boolean, which is sent as the text
                            // "True" or "False" in Success.
                            bool suspensionRet = AddEventSuspensionTime(req);
                            // The Success entry is the only parameter in the ack.
                            ackParameters = new ArrayList();
                            // For example, a successful add sends Success "True".
                            CmsMsg.Parameter resultParameter = new CmsMsg.Parameter("Success", suspensionRet.ToString());
                            ackParameters.Add(resultParameter);
                            m_file = "ackaddSusTime.xma";
                            m_zip = false;
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackaddSusTime", ackParameters, req.header.msg_id);
                            break;

                        case "delSusTime":
                            // Deletion reports its outcome in the same Success format as
                            // addSusTime.
                            suspensionRet = DeleteEventSuspensionTime(req);
                            ackParameters = new ArrayList();
                            resultParameter = new CmsMsg.Parameter("Success", suspensionRet.ToString());
                            ackParameters.Add(resultParameter);
                            m_file = "ackdelSusTime.xma";
                            m_zip = false;
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackdelSusTime", ackParameters, req.header.msg_id);
                            break;

                        case "reqNXRRecByNXR":
                            // Recording settings per recorder are answered in the "NXRRecSetting"
                            // table.
                            m_resultset = getNXRSRecSetting(req.body.parameters, req);
                            m_resultset.Tables["NXRRecSetting"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "addNXRSetting":
                            // Recording setting insert, update and delete send no reply built
                            // here.
                            insertNXRSRecSetting(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "upNXRSetting":
                            updateNXRSRecSetting(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "deleNXRSetting":
                            DeleteNXRSRecSetting(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "addEventSetting":
                            // Event settings are added and deleted without a reply built here.
                            AddEventSetting(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "reqEventSetting":
                            // Event settings are answered in the "EventSettingTable" table.
                            m_resultset = getEventSetting(req.body.parameters, req);
                            m_resultset.Tables["EventSettingTable"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "delEventSetting":
                            DeleteEventSetting(req.body.parameters, req);
                            m_zip = false;
                            m_file = "";
                            break;

                        case "getNXRRecInfo":
                            // Recording info for one site and for all sites both use the
                            // "NXRSiteRecSettings" table.
                            m_resultset = GetNXRSiteRecordingInfo(req);
                            m_resultset.Tables["NXRSiteRecSettings"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getANXRRecInfo":
                            // The all-sites query uses the same table name as the single-site one.
                            m_resultset = GetAllNXRSiteRecordingInfo(req);
                            m_resultset.Tables["NXRSiteRecSettings"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "addNXRRecInfo":
                            // The integer result of the recorder-info call is passed to the client
                            // unchanged in nxrSiteSAck.
                            int nxrSiteSAck = InsertNXRSiteRecordingInfo(req);
                            ackParameters = new ArrayList();
                            // For example, a result of 1 is sent as nxrSiteSAck "1".
                            resultParameter = new CmsMsg.Parameter("nxrSiteSAck", nxrSiteSAck.ToString());
                            ackParameters.Add(resultParameter);
                            m_zip = false;
                            m_file = "ackaddNXRRecInfo.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackaddNXRRecInfo", ackParameters, req.header.msg_id);
                            break;

                        case "upNXRRecInfo":
                            // Update, delete and delete-all of recording info all report their
                            // integer result under nxrSiteSAck.
                            nxrSiteSAck = UpdateNXRSiteRecordingInfo(req);
                            ackParameters = new ArrayList();
                            resultParameter = new CmsMsg.Parameter("nxrSiteSAck", nxrSiteSAck.ToString());
                            ackParameters.Add(resultParameter);
                            m_zip = false;
                            m_file = "ackupNXRRecInfo.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackupNXRRecInfo", ackParameters, req.header.msg_id);
                            break;

                        case "delNXRRecInfo":
                            // The delete reports its integer result under the same nxrSiteSAck
                            // name.
                            nxrSiteSAck = DeleteNXRSiteRecordingInfo(req);
                            ackParameters = new ArrayList();
                            resultParameter = new CmsMsg.Parameter("nxrSiteSAck", nxrSiteSAck.ToString());
                            ackParameters.Add(resultParameter);
                            m_zip = false;
                            m_file = "ackdelNXRRecInfo.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackdelNXRRecInfo", ackParameters, req.header.msg_id);
                            break;

                        case "delANXRRecInfo":
                            // Delete-all uses the same result format as the single delete.
                            nxrSiteSAck = DeleteAllNXRSiteRecordingInfo(req);
                            ackParameters = new ArrayList();
                            resultParameter = new CmsMsg.Parameter("nxrSiteSAck", nxrSiteSAck.ToString());
                            ackParameters.Add(resultParameter);
                            m_zip = false;
                            m_file = "ackdelANXRRecInfo.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackdelANXRRecInfo", ackParameters, req.header.msg_id);
                            break;

                        case "getNXRTp":
                            // Recording templates, one or all, are answered in the
                            // "NXRSchTemplate" table.
                            m_resultset = GetNXRSiteRecordingTemplateInfo(req);
                            m_resultset.Tables["NXRSchTemplate"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "getANXRTp":
                            m_resultset = GetAllNXRSiteRecordingTemplateInfo(req);
                            m_resultset.Tables["NXRSchTemplate"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);
                            break;

                        case "addNXRTp":
                            // Template add, update and delete report their integer result under
                            // nxrTpAck.
                            int nxrTpAck = InsertNXRRecordingTemplateInfo(req);
                            ackParameters = new ArrayList();
                            // The integer goes into the ack as its decimal text.
                            resultParameter = new CmsMsg.Parameter("nxrTpAck", nxrTpAck.ToString());
                            ackParameters.Add(resultParameter);
                            m_zip = false;
                            m_file = "ackaddNXRTp.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackaddNXRTp", ackParameters, req.header.msg_id);
                            break;

                        case "upNXRTp":
                            nxrTpAck = UpdateNXRRecordingTemplateInfo(req);
                            ackParameters = new ArrayList();
                            resultParameter = new CmsMsg.Parameter("nxrTpAck", nxrTpAck.ToString());
                            ackParameters.Add(resultParameter);
                            m_zip = false;
                            m_file = "ackupNXRTp.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackupNXRTp", ackParameters, req.header.msg_id);
                            break;

                        case "delNXRTp":
                            nxrTpAck = DeleteNXRRecordingTemplateInfo(req);
                            ackParameters = new ArrayList();
                            resultParameter = new CmsMsg.Parameter("nxrTpAck", nxrTpAck.ToString());
                            ackParameters.Add(resultParameter);
                            m_zip = false;
                            m_file = "ackdelNXRTp.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackdelNXRTp", ackParameters, req.header.msg_id);
                            break;

                        case "delANXRTp":
                            nxrTpAck = DeleteAllNXRRecordingTemplateInfo(req);
                            ackParameters = new ArrayList();
                            resultParameter = new CmsMsg.Parameter("nxrTpAck", nxrTpAck.ToString());
                            ackParameters.Add(resultParameter);
                            m_zip = false;
                            m_file = "ackdelANXRTp.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackdelANXRTp", ackParameters, req.header.msg_id);
                            break;

                        case "getNXRIDbySID":
                            // The ids for a site are returned as an int array and turned into ack
                            // entries one by one.
                            int[] nxrTpAckArray = GetNXRIDbyDSiteID(req);
                            ackParameters = new ArrayList();
                            // One nxrTpAck parameter is added per id, all under the same name, so
                            // order carries the meaning. An empty array sends an ack with no
                            // parameters.
                            for (int i = 0; i < nxrTpAckArray.Length; i++)
                            {
                                // For example, ids {4, 9} give two entries, nxrTpAck "4" and then
                                // nxrTpAck "9".
                                resultParameter = new CmsMsg.Parameter("nxrTpAck", nxrTpAckArray[i].ToString());
                                ackParameters.Add(resultParameter);
                            }
                            m_zip = false;
                            m_file = "ackgetNXRIDbySID.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackgetNXRIDbySID", ackParameters, req.header.msg_id);
                            break;

                        case "getNXRIDBySN":
                            // Lookup by serial number fills the ack the same way as lookup by site
                            // id.
                            nxrTpAckArray = GetNXRIDbyDSiteSerialNo(req);
                            ackParameters = new ArrayList();
                            for (int i = 0; i < nxrTpAckArray.Length; i++)
                            {
                                resultParameter = new CmsMsg.Parameter("nxrTpAck", nxrTpAckArray[i].ToString());
                                ackParameters.Add(resultParameter);
                            }
                            m_zip = false;
                            m_file = "ackgetNXRIDBySN.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackgetNXRIDBySN", ackParameters, req.header.msg_id);
                            break;

                        case "getSiCamImIn":
                            // Camera image info for a site is answered in the
                            // "SiteCameraImageInfo" table.
                            m_resultset = GetSiteCameraImageInfo(req.body.parameters, req);
                            m_resultset.Tables["SiteCameraImageInfo"].WriteXml(m_file + RESPONSE_DATA_SET_EXT);

                            break;

                        case "getSiACamImDa":
                            // No database call is made. The ack only echoes the request
                            // parameters.
                            m_zip = false;
                            m_file = "ackgetSiACamImDa.xma";
                            // The echoed list is the request's own parameter list, passed through
                            // unchanged.
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackgetSiACamImDa", req.body.parameters, req.header.msg_id);
                            break;

                        case "upSiACamaIm":
                            // The image info is built directly from the request parameters.
                            GarraRex.Objects.SiteCameraImageInfo siteCaInfo = new GarraRex.Objects.SiteCameraImageInfo(req.body.parameters);
                            // The outcome is a bool, sent as "True" or "False" under Result.
                            bool undRes = updateSiteACameraImageDatabase(siteCaInfo);
                            // The result parameter is built from bool.ToString, so its text is
                            // "True" or "False".
                            resultParameter = new CmsMsg.Parameter("Result", undRes.ToString());
                            // The result is appended to the request's own parameter list, so the
                            // ack echoes the inputs followed by Result.
                            req.body.parameters.Add(resultParameter);

                            m_zip = false;
                            m_file = "ackupSiACamaIm.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackupSiACamaIm", req.body.parameters, req.header.msg_id);
                            break;

                        case "deSiACamaIm":
                            // The delete reads only the parameter list, and its bool outcome is
                            // appended to the echoed parameters.
                            bool delRes = deleteSiteACameraImage(req.body.parameters);
                            resultParameter = new CmsMsg.Parameter("Result", delRes.ToString());
                            // Adding to req.body.parameters changes the caller's request object as
                            // well, not just the ack.
                            req.body.parameters.Add(resultParameter);

                            m_zip = false;
                            m_file = "ackdeSiACamaIm.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackdeSiACamaIm", req.body.parameters, req.header.msg_id);
                            break;

                        case "chkUserAT":
                            // GroupID is passed by ref, so CheckUserAccount can overwrite the 0
                            // set here.
                            int GroupID = 0;
                            // GroupID stays 0 unless CheckUserAccount sets it. The ack always
                            // carries both Result ("1" or "0") and Group_ID after the echoed
                            // inputs.
                            bool isexist = CheckUserAccount(req.body.parameters, ref GroupID);
                            string output;
                            // A found account gives Result "1" and a missing one gives "0",
                            // written out by hand rather than through bool.ToString.
                            if (isexist == true)
                                output = "1";
                            else
                                output = "0";
                            resultParameter = new CmsMsg.Parameter("Result", output);
                            req.body.parameters.Add(resultParameter);
                            // Group_ID is appended after Result, so the echoed inputs come first,
                            // then Result, then Group_ID.
                            resultParameter = new CmsMsg.Parameter("Group_ID", GroupID.ToString());
                            req.body.parameters.Add(resultParameter);
                            m_zip = false;
                            m_file = "ackchkUserAT.xma";
                            m_buffer = GeneralACKBuffer(m_nm_id, "ackchkUserAT", req.body.parameters, req.header.msg_id);
                            break;

                        case "deleteSiteSR":
                            break;

                        case "updateSiteFSR":
                            break;

                        // An unknown command produces no file. The return value is "".
                        default:
                            // Clearing both settings keeps the post-switch steps from touching any
                            // file for an unknown command.
                            m_zip = false;
                            m_file = "";
                            break;
                    }

                    // The XML dataset written by the case is compressed next to itself. m_file is
                    // switched to the zip name so that delivery and deletion both act on the
                    // archive. Any ack buffer the case built is replaced here by the zip buffer.
                    if (m_zip && m_file!="")
                    {
                        // For example, the temp path plus "getSite_cli_1_7" and
                        // RESPONSE_DATA_SET_EXT is compressed into the same base with ZIP_EXT.
                        m_Zip.Compress(m_file + RESPONSE_DATA_SET_EXT, m_file + ZIP_EXT);
                        // From here m_file is the archive, and it is the archive that the delete
                        // loop removes.
                        m_file = m_file + ZIP_EXT;
                        // GenerateZipFileBuffer is given the archive path, so the buffer matches
                        // the file name sent with it.
                        m_buffer = GenerateZipFileBuffer(m_file);
                    }
                    // The second response is sent only when the case asked for it and left a name.
                    // Otherwise m_file1 is cleared so that delivery and deletion both skip it.
                    if (m_is2CallBack && m_file1!="")
                    {
                        // The second dataset is compressed the same way, next to its XML file.
                        m_Zip.Compress(m_file1 + RESPONSE_DATA_SET_EXT, m_file1 + ZIP_EXT);
                        m_file1 = m_file1 + ZIP_EXT;
                        // m_buffer1 is filled only here, and it is delivered only when m_file1 is
                        // non-empty.
                        m_buffer1 = GenerateZipFileBuffer(m_file1);
                    }
                    else
                    {
                        // An empty m_file1 makes the second delivery and its deletion both skip.
                        m_file1 = "";
                    }
                    // Ack responses are named by a bare file name such as "ackgetNothing.xma".
                    // Splitting on '\\' gives one part, so the temp directory is prefixed. A name
                    // that already holds a directory is left as is. The delivery event and the
                    // delete loop therefore see a full path.
                    if (!m_zip && m_file != "")
                    {
                        // Splitting on backslash only recognises Windows-style directory
                        // separators.
                        if (m_file.Split('\\').Length == 1)
                            m_file = EnvironmentManager.GetTempFilePath(m_type) + m_file;
                    }
                }
                catch (Exception processEx)
                {
                    // The log line records the exception message together with the name of the
                    // current method.
                    DebugLog.WriteExceptionLineEx(this, "Processing, e=" + processEx.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
                    // On any failure during processing, nothing is delivered and no temp file is
                    // deleted. The caller gets "ERROR" instead of a path.
                    return "ERROR";
                }
                // Delivery sits in its own try, so a failing handler cannot turn a processed
                // request into "ERROR".
                try
                {
                    // The event fires even when m_file is "", for commands that produce no file.
                    // Handlers receive the empty name together with whatever m_buffer holds.
                    if (OnDataSetReceivedEvent != null)
                    {
                        // Handlers receive the sender, the buffer, StorePath and the file name.
                        // The file itself still exists while they run.
                        OnDataSetReceivedEvent(this, m_buffer, StorePath, m_file);
                    }
                    // The second delivery follows the first, so a client receives the count ack
                    // before the zipped rows of a two-callback log request.
                    if (m_file1 != "" && OnDataSetReceivedEvent != null)
                    {
                        // m_buffer1 was filled by the zip step whenever m_file1 is non-empty at
                        // this point.
                        OnDataSetReceivedEvent(this, m_buffer1, StorePath, m_file1);
                    }
                }
                catch (Exception Snapshotex)
                {
                    // A failing handler is only logged, so the temp files are still removed below.
                    DebugLog.WriteExceptionLineEx(this, "OnDataSetReceivedEvent,ex=" + Snapshotex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
                // Deletion runs after delivery, so handlers must have finished with the files by
                // the time they return.
                try
                {
                    // count counts failed attempts only. A clean first pass leaves it at 0.
                    int count = 0;
                    // The loop ends as soon as one pass gets through without an exception.
                    bool is_delete = false;
                    // The delete loop makes up to 10 attempts. Each failed attempt sleeps
                    // 100 milliseconds, which allows for a handler that still holds the
                    // file open. After the last failure the files stay on disk and only the log
                    // records the failures.
                    while (is_delete != true && count < 10)
                    {
                        try
                        {
                            // File.Exists returns false for "", so commands without a file pass
                            // through this loop without deleting anything.
                            if (File.Exists(m_file))
                            {
                                // The main file is removed first. If this throws, the second file
                                // is not tried on this pass.
                                File.Delete(m_file);
                            }
                            // The empty check also spares File.Exists an empty name for
                            // single-delivery requests.
                            if (m_file1 != "" && File.Exists(m_file1))
                            {
                                File.Delete(m_file1);
                            }
                            // This is reached only when both deletions succeeded or there was
                            // nothing to delete.
                            is_delete = true;
                        }
                        catch (Exception ex)
                        {
                            // After the tenth failure count reaches 10 and the loop stops, leaving
                            // the files in place.
                            count++;
                            is_delete = false;
                            // Each failed attempt writes its own log line, so a stuck file can
                            // leave up to ten entries.
                            DebugLog.WriteExceptionLineEx(this, "file delete2,ex=" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
                            // The sleep is the only pause between attempts, so ten failures take
                            // about one second in total.
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The inner catch handles every delete failure, so this one only sees
                    // exceptions raised inside that catch, such as from logging.
                    DebugLog.WriteExceptionLineEx(this, "file delete,ex=" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
                // The dataset is dropped so that it is not kept alive until the next request.
                m_resultset = null;

                // The return value is the path that was delivered and has now been deleted, or ""
                // when the command produced no file.
                return m_file;
            }
        }

        /// <summary>
        /// This maps every character that Path.GetInvalidFileNameChars lists to '_'. The length
        /// stays the same and other characters are kept. An empty name returns an empty string.
        /// </summary>
        private static string ToTempFileName(string name)
        {
            // The caller builds name by string concatenation, which turns null parts into "", so
            // name is never null here.
            char[] chars = name.ToCharArray();
            // On Windows this list includes path separators, ':', '*', '?', '"', '<', '>', '|' and
            // the control characters.
            char[] invalid = Path.GetInvalidFileNameChars();
            // Each character is checked on its own, so a run of invalid characters becomes the
            // same number of underscores.
            for (int i = 0; i < chars.Length; i++)
            {
                // Only invalid file-name characters are replaced. A '\\' is in that list, so the
                // result never contains a directory part.
                if (Array.IndexOf(invalid, chars[i]) >= 0)
                    chars[i] = '_';
            }
            // The result has the same length as the input. For example, "a:b" becomes "a_b".
            return new string(chars);
        }
    }
}
