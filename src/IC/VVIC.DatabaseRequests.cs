/*
 * Turns requests about customers, users, groups, rights, sites, cameras, key holders and logs into
 * named info commands. Almost every method builds an ArrayList of Parameter name/value pairs, or
 * takes one from the caller, and hands it to sendInfoCmd with a command string, returning whatever
 * int that call gives back. All values are sent as strings, so numbers, enums, booleans and dates
 * are converted first, and dates use the shared m_formatStr and m_cultureInfo. The camera image
 * methods first read a local file and upload its bytes through upload_Stream when
 * CheckIsLocalAccess returns false, then append file name and timestamp parameters. The private
 * handlers re-raise events from the response processor with this object as the sender.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using GarraRex.Objects;
using static GarraRex.CmsMsg;
using System.IO;

namespace IC
{
    public partial class VVIC : ICControl
    {
        /// <summary>
        /// Forwards the caller's list unchanged under the "logSChConn" command; the caller decides
        /// which parameters go in it.
        /// </summary>
        public int logTxerConn(ArrayList parameters)
        {
            return this.sendInfoCmd("logSChConn", parameters);
        }

        #region Reporter processor event handler
        /// <summary>
        /// Re-raises the processor's report with this VVIC as sender, so subscribers never see the
        /// processor object; the null check skips the call when nobody has subscribed.
        /// </summary>
        private void m_vvresProcessor_OnTxerConnectionReportedEvent(object sender, TxerBroadcastConnObj bconnobj)
        {
            if (this.OnTxerConnectionReportedEvent != null)
            {
                this.OnTxerConnectionReportedEvent(this, bconnobj);
            }
        }

        /// <summary>
        /// Same forwarding pattern as the reported handler, but for connection updates; the
        /// connection object is passed through untouched.
        /// </summary>
        private void vvresProcessor_OnTxerConnectionUpdatedEvent(object sender, TxerBroadcastConnObj bconnobj)
        {
            if (this.OnTxerConnectionUpdatedEvent != null)
            {
                this.OnTxerConnectionUpdatedEvent(this, bconnobj);
            }
        }

        /// <summary>
        /// Forwards connection removals to this object's own subscribers, if there are any.
        /// </summary>
        private void vvresProcessor_OnTxerConnectionRemovedEvent(object sender, TxerBroadcastConnObj bconnobj)
        {
            if (this.OnTxerConnectionRemovedEvent != null)
            {
                this.OnTxerConnectionRemovedEvent(this, bconnobj);
            }
        }

        /// <summary>
        /// Forwards received connection data to this object's own subscribers, if there are any.
        /// </summary>
        private void vvresProcessor_OnTxerConnectionReceivedEvent(object sender, TxerBroadcastConnObj bconnobj)
        {
            if (this.OnTxerConnectionReceivedEvent != null)
            {
                this.OnTxerConnectionReceivedEvent(this, bconnobj);
            }
        }
        #endregion

        #region Received event handler

        /// <summary>
        /// Passes on the msg_id the processor supplied, so a listener can match an empty reply to
        /// the request that caused it.
        /// </summary>
        private void m_vvresProcessor_OnGetNothingEvent(object sender, int msg_id)
        {
            if (OnGetNothingEvent != null)
                OnGetNothingEvent(this, msg_id);
        }

        /// <summary>
        /// Hands the SiteObj array and msg_id through as received, with this object as sender.
        /// </summary>
        private void m_vvresProcessor_OnSiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id)
        {
            if (OnSiteReceivedEvent != null)
                OnSiteReceivedEvent(this, siteobj, msg_id);
        }

        /// <summary>
        /// Hands the ServerObj array and msg_id through as received, with this object as sender.
        /// </summary>
        private void m_vvresProcessor_OnServerReceivedEvent(object sender, ServerObj[] serverobj, int msg_id)
        {
            if (OnServerReceivedEvent != null)
                OnServerReceivedEvent(this, serverobj, msg_id);
        }
        #endregion

        #region Customer DB

        /// <summary>
        /// Sends a single "Company" parameter; the lower-case variant suits callers that only know
        /// the name, while AddCustomer takes a full list.
        /// </summary>
        public int addCustomer(string company_name)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Company", company_name);
            parameters.Add(p);

            return sendInfoCmd("insertCustomer", parameters);
        }

        /// <summary>
        /// Sends the caller's own list under the same "insertCustomer" command as addCustomer, so
        /// the caller must supply the keys themselves.
        /// </summary>
        public int AddCustomer(ArrayList parameters)
        {
            return sendInfoCmd("insertCustomer", parameters);
        }

        /// <summary>
        /// Sends "getCustomer" with an empty list, so no filter parameter is passed.
        /// </summary>
        public int getCustomer()
        {
            ArrayList parameters = new ArrayList();
            return sendInfoCmd("getCustomer", parameters);
        }

        /// <summary>
        /// Sends "Company" first and "Customer_ID" second, in that order, under "updateCustomer".
        /// </summary>
        public int updateCustomer(string customer_id, string company_name)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Company", company_name);
            parameters.Add(p);

            p = new Parameter("Customer_ID", customer_id);
            parameters.Add(p);

            return sendInfoCmd("updateCustomer", parameters);
        }

        /// <summary>
        /// List-based twin of updateCustomer; the caller's parameters go out as they are.
        /// </summary>
        public int UpdateCustomer(ArrayList parameters)
        {
            return sendInfoCmd("updateCustomer", parameters);
        }

        /// <summary>
        /// Identifies the customer only by "Customer_ID".
        /// </summary>
        public int deleteCustomer(string customer_id)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Customer_ID", customer_id);
            parameters.Add(p);

            return sendInfoCmd("deleteCustomer", parameters);
        }

        #endregion

        #region User DB
        /// <summary>
        /// No filter is sent; the parameter list is empty.
        /// </summary>
        public int getUser()
        {
            ArrayList parameters = new ArrayList();
            return sendInfoCmd("getUserInfo", parameters);
        }

        /// <summary>
        /// The caller builds the full set of user fields; nothing is added or checked here.
        /// </summary>
        public int insertUser(ArrayList parameters)
        {
            return sendInfoCmd("insertUserInfo", parameters);
        }

        public int updateUser(ArrayList parameters)
        {
            return sendInfoCmd("updateUserInfo", parameters);
        }

        /// <summary>
        /// Only "User_ID" is sent to identify the row to delete.
        /// </summary>
        public int deleteUser(string user_id)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("User_ID", user_id);
            parameters.Add(p);

            return sendInfoCmd("deleteUserInfo", parameters);
        }
        #endregion

        #region Right_Ctrl DB
        /// <summary>
        /// Asks for rights by group only, using the "Group_ID" key.
        /// </summary>
        public int getRight_Ctrl(string group_id)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Group_ID", group_id);
            parameters.Add(p);

            return sendInfoCmd("getRightCtrl", parameters);
        }

        /// <summary>
        /// Both ids go out as strings with "Right_ID" before "Group_ID"; deleteRight_Ctrl uses the
        /// same keys and order with a different command.
        /// </summary>
        public int insertRight_Ctrl(string group_id, string right_id)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Right_ID", right_id);
            parameters.Add(p);

            p = new Parameter("Group_ID", group_id);
            parameters.Add(p);

            return sendInfoCmd("insertRightCtrl", parameters);
        }

        /// <summary>
        /// Mirrors insertRight_Ctrl, so a pair added there can be removed here with the same two
        /// ids.
        /// </summary>
        public int deleteRight_Ctrl(string group_id, string right_id)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Right_ID", right_id);
            parameters.Add(p);

            p = new Parameter("Group_ID", group_id);
            parameters.Add(p);

            return sendInfoCmd("deleteRightCtrl", parameters);
        }

        #endregion

        #region ContactPerson DB
        /// <summary>
        /// The caller's list is forwarded unchanged; which keys select the contact is up to the
        /// caller.
        /// </summary>
        public int getContactPerson(ArrayList parameters)
        {
            return sendInfoCmd("getContactPerson", parameters);
        }

        public int updateContactPerson(ArrayList parameters)
        {
            return sendInfoCmd("updateContactPerson", parameters);
        }

        public int addContactPerson(ArrayList parameters)
        {
            return sendInfoCmd("insertContactPerson", parameters);
        }

        /// <summary>
        /// Builds a single "Site_ID" parameter, unlike the other contact methods that take a
        /// ready-made list.
        /// </summary>
        public int getContactPersonBySite(string site_id)
        {
            ArrayList parameters =  new ArrayList();
            Parameter p = new Parameter("Site_ID", site_id);
            parameters.Add(p);

            return sendInfoCmd("getContactPersonBySite", parameters);
        }

        public int deleteContactPerson(ArrayList parameters)
        {
            return sendInfoCmd("deleteContactPerson", parameters);
        }
        #endregion

        #region Site Contact Person DB
        /// <summary>
        /// The short command names ("getSCP", "insertSCP" and so on) are what the receiving side
        /// matches on, so they must stay exactly as written.
        /// </summary>
        public int getSiteContactPerson(ArrayList parameters)
        {
            return sendInfoCmd("getSCP", parameters);
        }

        public int addSiteContactPerson(ArrayList parameters)
        {
            return sendInfoCmd("insertSCP", parameters);
        }

        public int updateSiteContactPerson(ArrayList parameters)
        {
            return sendInfoCmd("updateSCP", parameters);
        }

        public int deleteSiteContactPerson(ArrayList parameters)
        {
            return sendInfoCmd("deleteSCP", parameters);
        }
        #endregion

        #region Site DB
        /// <summary>
        /// The site methods below that take an ArrayList forward it as given; the ones that take no
        /// arguments send an empty list.
        /// </summary>
        public int addSite(ArrayList parameters)
        {
            return sendInfoCmd("insertSite", parameters);
        }

        /// <summary>
        /// Uses its own command "updateSiteCust", separate from the general "updateSite".
        /// </summary>
        public int UpdateSiteCustomer(ArrayList parameters)
        {
            return sendInfoCmd("updateSiteCust", parameters);
        }

        public int updateSite(ArrayList parameters)
        {
            return sendInfoCmd("updateSite", parameters);
        }

        public int deleteSite(ArrayList parameters)
        {
            return sendInfoCmd("deleteSite", parameters);
        }

        /// <summary>
        /// Forwards the caller's list under "delAllSite"; no parameters are added here.
        /// </summary>
        public int deleteAllSite(ArrayList parameters)
        {
            return sendInfoCmd("delAllSite", parameters);
        }
        public int getSite(ArrayList parameters)
        {
            return sendInfoCmd("getSite", parameters);
        }

        /// <summary>
        /// The three site matrix methods that follow send only a command name with an empty list.
        /// </summary>
        public int GetSiteMatrixLostList()
        {
            ArrayList parameters = new ArrayList();
            return sendInfoCmd("GetSMLL", parameters);
        }

        public int GetSiteMatrixLostStatus()
        {
            ArrayList parameters = new ArrayList();
            return sendInfoCmd("GetSMLS", parameters);
        }

        public int ClearSiteMatrixLost()
        {
            ArrayList parameters = new ArrayList();
            return sendInfoCmd("ClrSML", parameters);
        }

        /// <summary>
        /// Uses the "getFulSiteLis" command rather than "getSite".
        /// </summary>
        public int getIncludeDeletedSite(ArrayList parameters)
        {
            return sendInfoCmd("getFulSiteLis", parameters);
        }

        /// <summary>
        /// The matrix id is an int and goes out as its decimal text, e.g. 3 becomes "3"; the site
        /// id string is sent unchanged.
        /// </summary>
        public int ClearASiteEventInASiteMatrix(int siteMatrixID, string siteID)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("SiteMatrixID", siteMatrixID.ToString());
            parameters.Add(p);
            p = new Parameter("Site_ID", siteID);
            parameters.Add(p);

            return sendInfoCmd("clrSEInSM", parameters);
        }

        /// <summary>
        /// Same two keys as ClearASiteEventInASiteMatrix, but the "clrSCEInSM" command selects
        /// connection errors instead of events.
        /// </summary>
        public int ClearASiteConnectionErrorInASiteMatrix(int siteMatrixID, string siteID)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("SiteMatrixID", siteMatrixID.ToString());
            parameters.Add(p);
            p = new Parameter("Site_ID", siteID);
            parameters.Add(p);

            return sendInfoCmd("clrSCEInSM", parameters);
        }

        public int GetAllSiteConnectionErrorInAllSiteMatrix()
        {
            ArrayList parameters = new ArrayList();

            return sendInfoCmd("getASCEIASM", parameters);
        }

        public int GetAllSiteEventStatusInAllSiteMatrix()
        {
            ArrayList parameters = new ArrayList();

            return sendInfoCmd("getASESIASM", parameters);
        }

        /// <summary>
        /// The int type is sent as text under the lower-case key "type".
        /// </summary>
        public int ShowMonitorIdentityInSiteMatrix(int type)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("type", type.ToString());
            parameters.Add(p);

            return sendInfoCmd("showMIDISM", parameters);
        }

        /// <summary>
        /// Sends the "getNothing" command with no parameters.
        /// </summary>
        public int GetNothing()
        {
            ArrayList parameters = new ArrayList();

            return sendInfoCmd("getNothing", parameters);
        }

        /// <summary>
        /// The int limit is sent under the key "SupportOnvif", and the flag is encoded as "1" or
        /// "0" rather than "true"/"false", e.g. (group "7", 4, true) sends Group_ID=7,
        /// SupportOnvif=4, isFilterSureRecV3Type=1.
        /// </summary>
        public int getSiteByGroup(string group_id, int maxNumOfOnvifSiteAllowed, bool isFilterSureRecV3Type)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Group_ID", group_id);
            parameters.Add(p);
            p = new Parameter("SupportOnvif", maxNumOfOnvifSiteAllowed.ToString());
            parameters.Add(p);
            p = new Parameter("isFilterSureRecV3Type", isFilterSureRecV3Type ? "1" : "0");
            parameters.Add(p);

            return sendInfoCmd("getSByGrp", parameters);
        }

        /// <summary>
        /// The site event, check result and check event clear methods below each send one "Site_ID"
        /// parameter and differ only in command name.
        /// </summary>
        public int getSiteEvent(string siteID)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Site_ID", siteID);
            parameters.Add(p);

            return sendInfoCmd("getSiteEvents", parameters);
        }

        public int GetSiteCheckResult(string siteID)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Site_ID", siteID);
            parameters.Add(p);

            return sendInfoCmd("getSCResult", parameters);
        }

        public int ClearSiteCheckEvent(string siteID)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Site_ID", siteID);
            parameters.Add(p);

            return sendInfoCmd("clrSCEnt", parameters);
        }

        /// <summary>
        /// The query text goes out as-is under "Query"; nothing here escapes or checks it.
        /// </summary>
        public int getDataByQuery(string query)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Query", query);
            parameters.Add(p);

            return sendInfoCmd("getDataByQuery", parameters);
        }

        /// <summary>
        /// No parameters; the list exists only because sendInfoCmd takes one.
        /// </summary>
        public int getConnectionInfo()
        {
            ArrayList parameters = new ArrayList();

            return sendInfoCmd("getConnInfo", parameters);
        }

        /// <summary>
        /// Sends an empty list under "getSystemInfo".
        /// </summary>
        public int getSystemInfo(string query)
        {
            ArrayList parameters = new ArrayList();

            return sendInfoCmd("getSystemInfo", parameters);
        }

        /// <summary>
        /// Key holder methods forward the caller's list; the caller supplies all key holder fields.
        /// </summary>
        public int addKeyHolder(ArrayList parameters)
        {
            return sendInfoCmd("insertKeyHolder", parameters);
        }

        public int updateKeyHolder(ArrayList parameters)
        {
            return sendInfoCmd("updateKeyHolder", parameters);
        }

        public int getKeyHolder(ArrayList parameters)
        {
            return sendInfoCmd("getKeyHolder", parameters);
        }
        #endregion

        #region Access_Ctrl DB
        /// <summary>
        /// Shares the "getAccessCtrl" command with getAccess_CtrlByGroup; the two differ only in
        /// whether the key is "Site_ID" or "Group_ID".
        /// </summary>
        public int getAccess_Ctrl(string site_id)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Site_ID", site_id);
            parameters.Add(p);

            return sendInfoCmd("getAccessCtrl", parameters);
        }

        /// <summary>
        /// Same command as getAccess_Ctrl, selected by group through the "Group_ID" key instead.
        /// </summary>
        public int getAccess_CtrlByGroup(string group_id)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Group_ID", group_id);
            parameters.Add(p);

            return sendInfoCmd("getAccessCtrl", parameters);
        }

        /// <summary>
        /// Sends "Site_ID" then "Group_ID"; deleteAccess_Ctrl uses the same pair so a link can be
        /// removed with the same values.
        /// </summary>
        public int insertAccess_Ctrl(string site_id, string group_id)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Site_ID", site_id);
            parameters.Add(p);

            p = new Parameter("Group_ID", group_id);
            parameters.Add(p);

            return sendInfoCmd("insertAccessCtrl", parameters);
        }

        public int deleteAccess_Ctrl(string site_id, string group_id)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Site_ID", site_id);
            parameters.Add(p);

            p = new Parameter("Group_ID", group_id);
            parameters.Add(p);

            return sendInfoCmd("deleteAccessCtrl", parameters);
        }
        #endregion

        #region Server DB
        /// <summary>
        /// Narrows the server query to one site through "Site_ID".
        /// </summary>
        public int getFreeServer(string site_id)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Site_ID", site_id);
            parameters.Add(p);

            return sendInfoCmd("getFreeServer", parameters);
        }

        public int getServer(ArrayList parameters)
        {
            return sendInfoCmd("getServer", parameters);
        }
        #endregion

        #region Authentication
        /// <summary>
        /// Fetches rights for one user through "User_ID" under the "getRight" command.
        /// </summary>
        public int getUserRight(string user_id)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("User_ID", user_id);
            parameters.Add(p);

            return sendInfoCmd("getRight", parameters);
        }
        #endregion

        #region Alarm Image DB
        /// <summary>
        /// The short page number goes out as text, e.g. page 2 becomes "2", alongside the site id.
        /// </summary>
        public int getAlarmImage(string site_id, short page_num)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Site_ID", site_id);
            parameters.Add(p);

            p = new Parameter("PageNum", page_num.ToString());
            parameters.Add(p);

            return sendInfoCmd("getAlarmImage", parameters);
        }

        public int updateAlarmImage(ArrayList parameters)
        {
            return sendInfoCmd("updateAlarmImage", parameters);
        }
        #endregion

        #region Camera DB
        public int getCameraList(ArrayList parameters)
        {
            return sendInfoCmd("getCamera", parameters);
        }

        /// <summary>
        /// Reads the whole image file, optionally uploads it under a name derived from the site and
        /// channel, then appends FileName and the file's creation and last-write times to the
        /// caller's list before sending. The list is changed in place, so reusing it for another
        /// call carries these extra entries along.
        /// </summary>
        public int insertCameraList(string uploadingpath, ArrayList parameters)
        {
            FileInfo imageinfo = new FileInfo(uploadingpath);
            FileStream fs = new FileStream(uploadingpath, FileMode.Open);
            // The buffer is sized to the whole file so a single Read call can fill it.
            byte[] bytes = new byte[fs.Length];
            fs.Read(bytes, 0, bytes.Length);
            fs.Close();

            // Parses the caller's parameters into a CameraObj only to get SiteID and ChannelID for
            // the file name.
            CameraObj camera_TO = new CameraObj();
            camera_TO.readParameters(parameters);

            // Short site ids are parsed as unsigned numbers and zero-padded to eight digits, e.g.
            // "123" becomes "00000123"; a non-numeric short id makes Convert.ToUInt32 throw before
            // anything is sent.
            if (camera_TO.SiteID.Length < 8)
                camera_TO.SiteID = String.Format("{0:D8}", System.Convert.ToUInt32(camera_TO.SiteID));

            // Built from the padded SiteID and ChannelID + 1; this name is sent as FileName
            // whether or not an upload happens.
            String remotefileURI = "Reference_pic_site_"
                + camera_TO.SiteID + "_cam_" + (camera_TO.ChannelID + 1) + ".bmp";

            // With local access the bytes are not uploaded; only the metadata below is sent.
            if (this.CheckIsLocalAccess() == false)
                this.upload_Stream(remotefileURI, ref bytes);

            Parameter p = new Parameter("FileName", remotefileURI);
            parameters.Add(p);
            // Timestamps come from the local file and use the shared format and culture, so both
            // sides agree on how to read them.
            p = new Parameter("FileCreationDate", imageinfo.CreationTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(p);
            p = new Parameter("FileLastUpdatedDate", imageinfo.LastWriteTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(p);

            return sendInfoCmd("insertCamera", parameters);
        }

        /// <summary>
        /// Like insertCameraList, but reads the site id and channel id by position from the
        /// caller's list, so parameters[0] must hold the site id and parameters[2] the channel id.
        /// </summary>
        public int updateCameraList(string uploadingpath, ArrayList parameters)
        {
            FileInfo imageinfo = new FileInfo(uploadingpath);
            FileStream fs = new FileStream(uploadingpath, FileMode.Open);
            byte[] bytes = new byte[fs.Length];
            fs.Read(bytes, 0, bytes.Length);
            fs.Close();
            // With local access the local path itself is sent as FileName; only a remote caller
            // gets the derived upload name.
            String fileName = uploadingpath;
            if (this.CheckIsLocalAccess() == false)
            {
                string siteID = ((Parameter)parameters[0]).value;
                string channelID = ((Parameter)parameters[2]).value;
                // Writes the padded id back into the caller's Parameter at index 0, so the site id
                // that is sent is padded too, e.g. "45" becomes "00000045".
                if (siteID.Length < 8)
                    ((Parameter)parameters[0]).value = String.Format("{0:D8}", System.Convert.ToUInt32(siteID));
                // The channel id text is parsed and incremented, e.g. channel "0" on site
                // "00000045" gives "Reference_pic_site_00000045_cam_1.bmp".
                fileName = "Reference_pic_site_" + ((Parameter)parameters[0]).value + "_cam_" + System.Convert.ToString(System.Convert.ToInt32(channelID) + 1) + ".bmp";
                this.upload_Stream(fileName, ref bytes);
            }

            // These three entries are appended after the caller's entries, so the positional reads
            // above still see the original indexes.
            Parameter p = new Parameter("FileName", fileName);
            parameters.Add(p);
            p = new Parameter("FileCreationDate", imageinfo.CreationTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(p);
            p = new Parameter("FileLastUpdatedDate", imageinfo.LastWriteTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(p);

            return sendInfoCmd("updateCamera", parameters);
        }

        /// <summary>
        /// Overload without a file; sends the caller's list under "updateCamera" with no file name
        /// or timestamps added.
        /// </summary>
        public int updateCameraList(ArrayList parameters)
        {
            return sendInfoCmd("updateCamera", parameters);
        }

        public int deleteCameraList(ArrayList parameters)
        {
            return sendInfoCmd("deleteCamera", parameters);
        }

        public int getCameraPicture(ArrayList parameters)
        {
            return sendInfoCmd("getCamPic", parameters);
        }
        #endregion

        #region SiteCamera ImageInfo
        public int getSiteCameraImageInfo(ArrayList parameters)
        {
            return sendInfoCmd("getSiCamImIn", parameters);
        }
        #endregion

        #region SiteACameraImageData
        /// <summary>
        /// Sends the caller's list under "getSiACamImDa" when it is not null.
        /// </summary>
        public int getSiteACameraImageData(ArrayList parameters)
        {
            if (parameters != null)
            {
                return sendInfoCmd("getSiACamImDa", parameters);
            }
            else
            {
                return sendInfoCmd(String.Empty, parameters);
            }
        }

        /// <summary>
        /// Uploads the image under its bare file name, e.g. a path ending in "site_a.jpg" uploads
        /// as "site_a.jpg", then sends the caller's list unchanged.
        /// </summary>
        public int updateSiteACameraImage(string uploadingImagePath, ArrayList parameters)
        {
            FileInfo imageinfo = new FileInfo(uploadingImagePath);
            byte[] bytes;
            FileStream fs = new FileStream(uploadingImagePath, FileMode.Open);
            // The try/finally disposes the stream even if reading or uploading throws, in which
            // case no command is sent.
            try
            {
                bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                if (this.CheckIsLocalAccess() == false)
                    this.upload_Stream(Path.GetFileName(uploadingImagePath), ref bytes);
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();
            }
            // Runs only after the stream is closed; no file name or timestamps are added to the
            // caller's list here.
            return sendInfoCmd("upSiACamaIm", parameters);
        }

        public int deleteSiteACameraImage(ArrayList parameters)
        {
            return sendInfoCmd("deSiACamaIm", parameters);
        }
        #endregion

        #region User Switch Monitoring Rights
        /// <summary>
        /// The int group id is converted to text for the "Group_ID" key.
        /// </summary>
        public int GetUserGroupIndividualSwitchMonitoringRight(int groupId)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Group_ID", groupId.ToString());
            parameters.Add(p);

            return sendInfoCmd("getUGISMonR", parameters);
        }

        /// <summary>
        /// Flattens the dictionary into "Num" plus numbered pairs, e.g. {5:3, 9:1} sends Num=2,
        /// Site_ID_0=5, Switch_Mask_0=3, Site_ID_1=9, Switch_Mask_1=1; an empty dictionary sends
        /// Num=0 and no pairs.
        /// </summary>
        public int UpdateUserGroupIndividualSwitchMonitoringRight(int groupId, Dictionary<int, uint> updatedSiteSwitchMaskDic)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Group_ID", groupId.ToString());
            parameters.Add(p);
            p = new Parameter("Num", updatedSiteSwitchMaskDic.Count.ToString());
            parameters.Add(p);
            // The counter gives each pair its suffix, and both keys of a pair share it, so each
            // mask stays matched to its site even though dictionary order is not fixed.
            int i = 0;
            foreach (int siteId in updatedSiteSwitchMaskDic.Keys)
            {
                uint maskValue = updatedSiteSwitchMaskDic[siteId];

                p = new Parameter("Site_ID_" + i.ToString(), siteId.ToString());
                parameters.Add(p);
                p = new Parameter("Switch_Mask_" + i.ToString(), maskValue.ToString());
                parameters.Add(p);

                i++;
            }

            return sendInfoCmd("upUGISMonR", parameters);
        }
        #endregion

        #region Group DB
        /// <summary>
        /// Sends "getGroupInfo" with an empty list.
        /// </summary>
        public int getGroup()
        {
            ArrayList parameters = new ArrayList();
            return sendInfoCmd("getGroupInfo", parameters);
        }

        public int insertGroup(string group_name)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Group_Name", group_name);
            parameters.Add(p);

            return sendInfoCmd("insertGroupInfo", parameters);
        }

        /// <summary>
        /// Sends "Group_Name" before "Group_ID", the same name-then-id order as updateCustomer.
        /// </summary>
        public int updateGroup(string group_id, string group_name)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Group_Name", group_name);
            parameters.Add(p);
            p = new Parameter("Group_ID", group_id);
            parameters.Add(p);

            return sendInfoCmd("updateGroupInfo", parameters);
        }

        public int deleteGroup(string group_id)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Group_ID", group_id);
            parameters.Add(p);

            return sendInfoCmd("deleteGroupInfo", parameters);
        }
        #endregion

        #region Statistics
        /// <summary>
        /// No parameters; only the command "getCurrentTxers" selects what is returned.
        /// </summary>
        public int getCurrentTxers()
        {
            ArrayList parameters = new ArrayList();
            return sendInfoCmd("getCurrentTxers", parameters);
        }
        #endregion

        #region SiteCheck
        /// <summary>
        /// Both site check methods below send only the acting user's id.
        /// </summary>
        public int clearSiteCheckAlert(string user_id)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("User_ID", user_id);
            parameters.Add(p);

            return sendInfoCmd("clearSiteCheckAlert", parameters);
        }

        public int DoSiteCheckManually(string user_id)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("User_ID", user_id);
            parameters.Add(p);

            return sendInfoCmd("doSiteCheckManually", parameters);
        }
        #endregion

        #region StandbyUnit
        /// <summary>
        /// Sends "getSUSett" with an empty list.
        /// </summary>
        public int GetStandbyUnitSettings()
        {
            ArrayList parameters = new ArrayList();
            return sendInfoCmd("getSUSett", parameters);
        }

        /// <summary>
        /// Encodes the flag as the lower-case words "true" or "false", unlike getSiteByGroup, which
        /// uses "1"/"0".
        /// </summary>
        public int SetStandbyUnitActive(bool active)
        {
            ArrayList parameters = new ArrayList();
            if (active)
            {
                Parameter p = new Parameter("Active", "true");
                parameters.Add(p);
            }
            else
            {
                Parameter p = new Parameter("Active", "false");
                parameters.Add(p);
            }
            return sendInfoCmd("setSUActive", parameters);
        }
        #endregion

        /// <summary>
        /// The ip argument is sent under the key "Name", and the component type under "Type".
        /// </summary>
        public int RestartComponent(string componentType, string ip)
        {
            ArrayList parameters = new ArrayList();

            Parameter p = new Parameter("Type", componentType);
            parameters.Add(p);
            p = new Parameter("Name", ip);
            parameters.Add(p);

            return sendInfoCmd("RestartCom", parameters);
        }

        /// <summary>
        /// The short error code is sent as decimal text, and client_id goes under "WriterClientID",
        /// in the order site, user, code, client.
        /// </summary>
        public int logError(string client_id, string site_id, string user_id, short errorCode)
        {
            ArrayList parameters = new ArrayList();
            Parameter p = new Parameter("Site_ID", site_id);
            parameters.Add(p);
            p = new Parameter("User_ID", user_id);
            parameters.Add(p);
            p = new Parameter("ErrorCode", errorCode.ToString());
            parameters.Add(p);
            p = new Parameter("WriterClientID", client_id);
            parameters.Add(p);

            return sendInfoCmd("logError", parameters);
        }

        public int logSoftwareSetting(ArrayList parameters)
        {
            return sendInfoCmd("logSoftwareSetting", parameters);
        }

        public int logUserConn(ArrayList parameters)
        {
            return sendInfoCmd("logUserConn", parameters);
        }

        /// <summary>
        /// Casts the enum to int so the numeric code is sent, not the member name.
        /// </summary>
        public int logUserOperation(string client_id, string user_id, UserOperation oper_code, string remarks)
        {
            ArrayList parameters = new ArrayList();
            Parameter p = new Parameter("User_ID", user_id);
            parameters.Add(p);
            p = new Parameter("WriterClientID", client_id);
            parameters.Add(p);
            p = new Parameter("Operation", ((int)oper_code).ToString());
            parameters.Add(p);
            p = new Parameter("Remarks", remarks);
            parameters.Add(p);

            return sendInfoCmd("logUserOp", parameters);
        }
        /// <summary>
        /// These methds are the same as logUserOperation, but
        /// it will create a special log entry for PeopleCouting Management
        /// </summary>
        public int LogPeopleCountingOperation(int operation, string serialNum, DateTime centerDateTime, DateTime siteDateTime, string remarks, string userID, int camID)
        {
            // Parameters are built in a fixed order: Status, CenterDateTime, an optional
            // SiteDateTime, SerialNo, User_ID, Remarks, CamID.
            ArrayList parameters = new ArrayList();
            Parameter p = new Parameter("Status", operation.ToString());
            parameters.Add(p);
            p = new Parameter("CenterDateTime", centerDateTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(p);
            // DateTime.MaxValue means no site time: the SiteDateTime parameter is left out rather
            // than sent as that date.
            if (siteDateTime != DateTime.MaxValue)
            {
                p = new Parameter("SiteDateTime", siteDateTime.ToString(m_formatStr, m_cultureInfo));
                parameters.Add(p);
            }
            p = new Parameter("SerialNo", serialNum);
            parameters.Add(p);
            p = new Parameter("User_ID", userID);
            parameters.Add(p);
            p = new Parameter("Remarks", remarks);
            parameters.Add(p);
            p = new Parameter("CamID", camID.ToString());
            parameters.Add(p);

            return sendInfoCmd("logpeoco", parameters);
        }

        /// <summary>
        /// Same as the four-argument overload but adds the site id as "Value1" between Operation
        /// and Remarks, under the same "logUserOp" command.
        /// </summary>
        public int logUserOperation(string client_id, string user_id, UserOperation oper_code, string remarks, string siteID)
        {
            ArrayList parameters = new ArrayList();
            Parameter p = new Parameter("User_ID", user_id);
            parameters.Add(p);
            p = new Parameter("WriterClientID", client_id);
            parameters.Add(p);
            p = new Parameter("Operation", ((int)oper_code).ToString());
            parameters.Add(p);
            p = new Parameter("Value1", siteID);
            parameters.Add(p);
            p = new Parameter("Remarks", remarks);
            parameters.Add(p);

            return sendInfoCmd("logUserOp", parameters);
        }

        /// <summary>
        /// Forwards the caller's list under "logEvent".
        /// </summary>
        public int logEvent(ArrayList parameters)
        {
            return sendInfoCmd("logEvent", parameters);
        }

        /// <summary>
        /// Both dates use the shared format and culture; the enum filter is converted through
        /// Convert.ToInt16 and sent as its number.
        /// </summary>
        public int getSiteLog(string site_id, short page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            ArrayList parameters = new ArrayList();
            Parameter p = new Parameter("Site_ID", site_id);
            parameters.Add(p);
            p = new Parameter("PageNum", page_num.ToString());
            parameters.Add(p);
            p = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(p);
            p = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(p);
            p = new Parameter("Filter", Convert.ToInt16(filter).ToString());
            parameters.Add(p);

            return sendInfoCmd("getSiteLog", parameters);
        }

        /// <summary>
        /// Same parameters as getSiteLog, but scoped by "Customer_ID" and sent as "getSiteLogG".
        /// </summary>
        public int getSiteLogWithCustomer(string customer_id, short page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            ArrayList parameters = new ArrayList();
            Parameter p = new Parameter("Customer_ID", customer_id);
            parameters.Add(p);
            p = new Parameter("PageNum", page_num.ToString());
            parameters.Add(p);
            p = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(p);
            p = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(p);
            p = new Parameter("Filter", Convert.ToInt16(filter).ToString());
            parameters.Add(p);

            return sendInfoCmd("getSiteLogG", parameters);
        }

        /// <summary>
        /// Same as getSiteLog without any site or customer key, sent as "getSiteLogA"; the page,
        /// date range and filter still apply.
        /// </summary>
        public int getAllSiteLog(short page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            ArrayList parameters = new ArrayList();
            Parameter p = new Parameter("PageNum", page_num.ToString());
            parameters.Add(p);
            p = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(p);
            p = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(p);
            p = new Parameter("Filter", Convert.ToInt16(filter).ToString());
            parameters.Add(p);

            return sendInfoCmd("getSiteLogA", parameters);
        }
    }
}
