/*
 * Turns patrol, site matrix, matrix video view and broadcast operations into lists of named
 * Parameter entries and passes each list to a method of the same or similar name on m_ic,
 * returning that method's int unchanged. Most request methods build a fresh ArrayList and add
 * name/value pairs in a fixed order, with booleans written as "1" or "0" and numbers as decimal
 * text. The upload, download and admin check methods validate their inputs first. The download and
 * admin check methods store the caller's delegate in m_delegateHash under the positive request ID
 * that m_ic returns, so a later reply can find it. Outgoing broadcasts are refused while
 * m_userLoggedIn is false and are built as message objects flattened with ConvertToCmsMsg.
 * Incoming broadcast lists are decoded by their bCMD command and handed to whichever handler field
 * is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GarraRex.Global;
using GarraRex.CmsMsg;
using GarraRex.Objects;
using GarraRex.DebugTools;
using System.Data;
using VideoViewXml;
using System.Collections.Generic;

namespace IC
{
    public partial class VWInfoClient {

        #region CMSMsg Request

        #region Patrol
        /// <summary>
        /// Sends only PatrolScheduleID to m_ic.DelViewList, with no NodeID or IsSite. The
        /// three-argument overload further down sends the same name plus a node and flag.
        /// </summary>
        public int DelViewList(string schID) {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("PatrolScheduleID", schID);
            list.Add(p1);
            return m_ic.DelViewList(list);
        }

        /// <summary>
        /// Sends the node ID together with IsSite "0". DelPatrolViewListBySiteID sends the same two
        /// names with IsSite "1", so the flag is the only thing in the request that tells a view
        /// node from a site node.
        /// </summary>
        public int DelPatrolViewListByViewID(string nodeID)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("NodeID", nodeID);
            list.Add(p1);
            Parameter p2 = new Parameter("IsSite", "0");
            list.Add(p2);
            return m_ic.DelViewList(list);
        }

        /// <summary>
        /// Runs the node cleanup first and then calls DelPatrolSchedule for each ID in array order.
        /// A null array skips the loop, and an empty array does nothing after the first call. The
        /// int from the first call is discarded and no result is checked inside the loop, so a
        /// failing step does not stop the later ones.
        /// </summary>
        public void DelPatrolViewListWhenDelView(string nodeID, string[] toBeDeletedSchedule)
        {
            DelPatrolViewListByViewID(nodeID);
            if (toBeDeletedSchedule != null)
            {
                for (int i = 0; i < toBeDeletedSchedule.Length; i++)
                {
                    DelPatrolSchedule(toBeDeletedSchedule[i]);
                }
            }
        }
        /// <summary>
        /// Same sequence as the view variant, except that the first step goes through
        /// DelPatrolViewListBySiteID and so carries IsSite "1" instead of "0".
        /// </summary>
        public void DelPatrolViewListWhenDelSite(string siteID, string[] toBeDeletedSchedule)
        {
            DelPatrolViewListBySiteID(siteID);
            if (toBeDeletedSchedule != null)
            {
                for (int i = 0; i < toBeDeletedSchedule.Length; i++)
                {
                    DelPatrolSchedule(toBeDeletedSchedule[i]);
                }
            }
        }

        /// <summary>
        /// Site counterpart of DelPatrolViewListByViewID. The ID is still sent under the name
        /// NodeID; only the IsSite value of "1" marks it as a site.
        /// </summary>
        public int DelPatrolViewListBySiteID(string siteID)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("NodeID", siteID);
            list.Add(p1);
            Parameter p2 = new Parameter("IsSite", "1");
            list.Add(p2);
            return m_ic.DelViewList(list);
        }

        /// <summary>
        /// The return value is whatever m_ic.GetToBeDeletedPatrolScheduleByView returns for the request.
        /// </summary>
        public int GetToBeDeletedPatrolScheduleByView(string viewID)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("NodeID", viewID);
            list.Add(p1);
            // Only NodeID is sent, as for the site query below; this only queries the affected
            // schedules.
            return m_ic.GetToBeDeletedPatrolScheduleByView(list);
        }

        /// <summary>
        /// No IsSite flag is sent here or in the view query. Which of the two m_ic methods is
        /// called is the only difference between asking about a site and asking about a view.
        /// </summary>
        public int GetToBeDeletedPatrolScheduleBySite(string siteID) {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("NodeID", siteID);
            list.Add(p1);
            return m_ic.GetToBeDeletedPatrolScheduleBySite(list);
        }

        /// <summary>
        /// Convert.ToInt32(bool) yields 1 or 0, so isSite true is sent as the text "1" and false as
        /// "0". The parameters always go in the order PatrolScheduleID, NodeID, IsSite.
        /// </summary>
        public int AddViewList(string schID, string NodeID, bool isSite) {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("PatrolScheduleID", schID);
            list.Add(p1);
            Parameter p2 = new Parameter("NodeID", NodeID);
            list.Add(p2);
            Parameter p3 = new Parameter("IsSite", Convert.ToInt32(isSite).ToString());
            list.Add(p3);
            return m_ic.AddViewList(list);
        }

        /// <summary>
        /// Builds exactly the same list as AddViewList, so one entry is addressed by schedule, node
        /// and flag. By contrast, the one-argument overload above sends the schedule ID alone.
        /// </summary>
        public int DelViewList(string schID, string NodeID, bool isSite) {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("PatrolScheduleID", schID);
            list.Add(p1);
            Parameter p2 = new Parameter("NodeID", NodeID);
            list.Add(p2);
            Parameter p3 = new Parameter("IsSite", Convert.ToInt32(isSite).ToString());
            list.Add(p3);
            return m_ic.DelViewList(list);
        }

        /// <summary>
        /// This method and GetSiteList both send the schedule ID with a fixed IsSite value, "0"
        /// here and "1" there. Each then calls its own m_ic method.
        /// </summary>
        public int GetViewList(string scheduleID) {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("PatrolScheduleID", scheduleID);
            list.Add(p1);
            Parameter p2 = new Parameter("IsSite", "0");
            list.Add(p2);
            return m_ic.GetViewList(list);
        }

        public int GetSiteList(string scheduleID) {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("PatrolScheduleID", scheduleID);
            list.Add(p1);
            Parameter p2 = new Parameter("IsSite", "1");
            list.Add(p2);
            return m_ic.GetSiteList(list);
        }
        /// <summary>
        /// The enable setting is addressed by GroupID alone. The Get, Delete, Update and Add calls
        /// below all use that one key.
        /// </summary>
        public int GetPatrolEnableSetting(string groupID)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("GroupID", groupID);
            list.Add(p1);
            return m_ic.GetPatrolEnableSetting(list);
        }
        public int DelPatrolEnableSetting(string groupID) {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("GroupID", groupID);
            list.Add(p1);
            return m_ic.DelPatrolEnableSetting(list);
        }

        /// <summary>
        /// IsPatrolEnable is converted through Convert.ToInt32, so false is sent as "0". Update and
        /// Add build identical two-entry lists and differ only in the m_ic method they call.
        /// </summary>
        public int UpdatePatrolEnableSetting(string groupID, bool IsPatrolEnable)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("GroupID", groupID);
            list.Add(p1);
            Parameter p2 = new Parameter("IsPatrolEnable", Convert.ToInt32(IsPatrolEnable).ToString());
            list.Add(p2);
            return m_ic.UpdatePatrolEnableSetting(list);
        }

        public int AddPatrolEnableSetting(string groupID, bool IsPatrolEnable)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("GroupID", groupID);
            list.Add(p1);
            Parameter p2 = new Parameter("IsPatrolEnable", Convert.ToInt32(IsPatrolEnable).ToString());
            list.Add(p2);
            return m_ic.AddPatrolEnableSetting(list);
        }
        #endregion

        #region Site Matrix
        /// <summary>
        /// Sends only the Deleted "0" filter and no ClientID. GetMySiteMatrix below adds ClientID
        /// from m_clientID and also calls a different m_ic method, GetSiteMatrix.
        /// </summary>
        public int GetAllSiteMatrix()
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("Deleted", "0");
            list.Add(p1);
            return m_ic.GetAllSiteMatrix(list);
        }
        public int GetMySiteMatrix()
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("ClientID", m_clientID);
            list.Add(p1);
            Parameter p2 = new Parameter("Deleted", "0");
            list.Add(p2);
            return m_ic.GetSiteMatrix(list);
        }
        /// <summary>
        /// ClientID and RandomNum are written onto the caller's object before conversion, so the
        /// caller's TableSiteMatrix is changed by this call and the converted list carries those
        /// values. The empty ArrayList created first is replaced by the ConvertToCmsMsg result.
        /// </summary>
        public int AddSiteMatrix(TableSiteMatrix sm)
        {
            ArrayList list = new ArrayList();

            // SiteMatrix Info - For Table SiteMatrix
            sm.ClientID = Convert.ToInt32(m_clientID);
            sm.RandomNum = Convert.ToInt32(m_serverNameRandomNum);
            // For Table SiteMatrix + MonitorProperties
            list = sm.ConvertToCMSMsg(TableSiteMatrix.ConvertMode.ConvertSIteMatrixTableAndMonitorPropertiesTable);
            return m_ic.AddSiteMatrix(list);
        }
        /// <summary>
        /// Unlike AddSiteMatrix, this does not overwrite ClientID or RandomNum. The converted list
        /// carries whatever values sm already holds, using the same conversion mode as the add.
        /// </summary>
        public int UpdateSiteMatrix(TableSiteMatrix sm)
        {
            ArrayList list = new ArrayList();
            // SiteMatrix Info - For Table SiteMatrix
            // For Table SiteMatrix + MonitorProperties
            list = sm.ConvertToCMSMsg(TableSiteMatrix.ConvertMode.ConvertSIteMatrixTableAndMonitorPropertiesTable);
            return m_ic.UpdateSiteMatrix(list);
        }
        /// <summary>
        /// Deletion goes through m_ic.UpdateSiteMatrix with SiteMatrixID and Deleted "1" rather
        /// than through a delete method. A row marked this way no longer matches the Deleted "0"
        /// filter that the queries in this region send.
        /// </summary>
        public int DeleteSiteMatrix(string siteMatrixID)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("SiteMatrixID", siteMatrixID);
            list.Add(p1);
            Parameter p2 = new Parameter("Deleted", "1");
            list.Add(p2);
            return m_ic.UpdateSiteMatrix(list);
        }
        /// <summary>
        /// Counts with the same Deleted "0" filter as GetAllSiteMatrix and sends no ClientID.
        /// </summary>
        public int GetSiteMatrixCount()
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("Deleted", "0");
            list.Add(p1);
            return m_ic.GetSiteMatrixCount(list);
        }
        #endregion

        #region Matrix Video View
        public int GetMatrixVideoView(string MatrixVideoViewID) {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("MatrixVideoViewID", MatrixVideoViewID);
            list.Add(p1);
            return m_ic.GetMatrixVideoView(list);
        }
        /// <summary>
        /// ModifyDate is formatted from DateTime.Now at call time, using dateFormat and
        /// m_cultureInfo. Type and style are sent as decimal text, so style 3 becomes "3". No
        /// MatrixVideoViewID is included in an add request.
        /// </summary>
        public int AddMatrixVideoView(string name, int type, int style, DateTime modifyDate, string filePath) {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("Name", name);
            list.Add(p1);
            Parameter p2 = new Parameter("Type", type.ToString());
            list.Add(p2);
            Parameter p3 = new Parameter("Style", style.ToString());
            list.Add(p3);
            Parameter p4 = new Parameter("ModifyDate", DateTime.Now.ToString(dateFormat, m_cultureInfo));
            list.Add(p4);
            Parameter p5 = new Parameter("FilePath", filePath);
            list.Add(p5);

            return m_ic.AddMatrixVideoView(list);
        }
        /// <summary>
        /// NodeType and Style are cast to int before being written as text, so the wire value is
        /// each enum member's number. The other fields come from mvv, and the date comes from the
        /// clock as in the overload above.
        /// </summary>
        public int AddMatrixVideoView(TableMatrixVideoView mvv)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("Name", mvv.NodeName);
            list.Add(p1);
            Parameter p2 = new Parameter("Type", Convert.ToInt32((int)mvv.NodeType).ToString());
            list.Add(p2);
            Parameter p3 = new Parameter("Style", Convert.ToInt32((int)mvv.Style).ToString());
            list.Add(p3);
            Parameter p4 = new Parameter("ModifyDate", DateTime.Now.ToString(dateFormat, m_cultureInfo));
            list.Add(p4);
            Parameter p5 = new Parameter("FilePath", mvv.FilePath);
            list.Add(p5);

            return m_ic.AddMatrixVideoView(list);
        }
        /// <summary>
        /// Sends eight parameters with MatrixVideoViewID first. ParentID and GroupID are passed
        /// exactly as given, and ModifyDate is again taken from DateTime.Now.
        /// </summary>
        public int UpdateMatrixVideoView(string id, string name, int type, int style, DateTime modifyDate, string filePath, string parentID, string groupID)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("MatrixVideoViewID", id);
            list.Add(p1);
            Parameter p2 = new Parameter("Name", name);
            list.Add(p2);
            Parameter p3 = new Parameter("Type", type.ToString());
            list.Add(p3);
            Parameter p4 = new Parameter("Style", style.ToString());
            list.Add(p4);
            Parameter p5 = new Parameter("ModifyDate", DateTime.Now.ToString(dateFormat, m_cultureInfo));
            list.Add(p5);
            Parameter p6 = new Parameter("FilePath", filePath);
            list.Add(p6);
            Parameter p7 = new Parameter("ParentID", parentID);
            list.Add(p7);
            Parameter p8 = new Parameter("GroupID", groupID);
            list.Add(p8);

            return m_ic.UpdateMatrixVideoView(list);
        }
        /// <summary>
        /// Sends the same fields as the object-based add, with MatrixVideoViewID taken from Node_ID
        /// and placed first. No ParentID or GroupID entries are included.
        /// </summary>
        public int UpdateMatrixVideoView(TableMatrixVideoView mvv)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("MatrixVideoViewID", mvv.Node_ID.ToString());
            list.Add(p1);
            Parameter p2 = new Parameter("Name", mvv.NodeName);
            list.Add(p2);
            Parameter p3 = new Parameter("Type", Convert.ToInt32((int)mvv.NodeType).ToString());
            list.Add(p3);
            Parameter p4 = new Parameter("Style", Convert.ToInt32((int)mvv.Style).ToString());
            list.Add(p4);
            Parameter p5 = new Parameter("ModifyDate", DateTime.Now.ToString(dateFormat, m_cultureInfo));
            list.Add(p5);
            Parameter p6 = new Parameter("FilePath", mvv.FilePath);
            list.Add(p6);

            return m_ic.UpdateMatrixVideoView(list);
        }

        /// <summary>
        /// Sends MatrixVideoViewID with Deleted "1", as DeleteSiteMatrix does. However, it goes
        /// through the dedicated m_ic.DeleteMatrixVideoView rather than an update call.
        /// </summary>
        public int DeleteMatrixVideoView(string MatrixVideoViewID)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("MatrixVideoViewID", MatrixVideoViewID);
            list.Add(p1);
            Parameter p2 = new Parameter("Deleted", "1");
            list.Add(p2);

            return m_ic.DeleteMatrixVideoView(list);
        }
        #endregion

        /// <summary>
        /// ClientID comes from the argument, not from m_clientID. The name is sent under the
        /// parameter name M1Name.
        /// </summary>
        public int CheckIsNotDuplicatedName(string clientID, string name)
        {
            ArrayList list = new ArrayList();

            Parameter p2 = new Parameter("ClientID", clientID);
            list.Add(p2);
            Parameter p3 = new Parameter("M1Name", name);
            list.Add(p3);

            return m_ic.CheckIsNotDuplicatedName(list);
        }
        #endregion

        #region Upload/Download Matrix Video View File
        /// <summary>
        /// The ID check runs before the login check, so a null or empty ID returns INPUT_ERROR even
        /// when no user is logged in. A VideoViewNode is built only to produce the parameter list
        /// from the ID and style. uploadingPath and ID are also passed to m_ic directly.
        /// </summary>
        public int UpdateMatrixVideoViewFile(String uploadingPath, String ID, VideoViewStyles.Style style)
        {
            if ((ID == null) || (ID.Equals(string.Empty)))
                return (int)CMD_RETURN_ERROR_CODE.INPUT_ERROR;
            if (m_userLoggedIn)
            {
                VideoViewNode node = new VideoViewNode();
                node.ID = ID;
                node.videoViewStyle = style;
                return m_ic.updateMatrixViewXMLFile(uploadingPath, node.convertToCmsMsgParameters(), ID);
            }
            else
            {
                return (int)CMD_RETURN_ERROR_CODE.MSG_NOT_ALLOW_TO_USER_ERROR;
            }
        }
        /// <summary>
        /// All input checks come before the login check, and a missing delegate is treated as an
        /// input error. Convert.ToInt32(id) throws FormatException for text that is not a whole
        /// number, for example "12a". That exception is not caught in this method.
        /// </summary>
        public int RequestMatrixVideoViewFile(String id, Delegate del)
        {
            if ((id == null) || (id.Equals(string.Empty)))
                return (int)CMD_RETURN_ERROR_CODE.INPUT_ERROR;
            if (del == null)
                return (int)CMD_RETURN_ERROR_CODE.INPUT_ERROR;
            if (m_userLoggedIn)
            {
                TableMatrixVideoView node = new TableMatrixVideoView();
                node.Node_ID = Convert.ToInt32(id);
                int rID = m_ic.RequestMatrixVideoViewXMLFile(node.convertToCmsMsgParameters());
                // The delegate is keyed by the request ID that m_ic returns, so the reply can be
                // routed back to it. A failure code (not above 0) stores none.
                if (rID > 0)
                    m_delegateHash.Add(rID, del);
                return rID;
            }
            else
            {
                return (int)CMD_RETURN_ERROR_CODE.MSG_NOT_ALLOW_TO_USER_ERROR;
            }
        }
        #endregion

        #region Get ??????
        /// <summary>
        /// Passes the argument unchanged as the single SupportToolSQL parameter.
        /// </summary>
        public int GetResultSupportToolSQL(string sql)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("SupportToolSQL", sql);
            list.Add(p1);

            return m_ic.GetResultSupportToolSQL(list);
        }

        /// <summary>
        /// The parameter name here is Site_ID, written with an underscore, unlike the other ID
        /// names in this file.
        /// </summary>
        public int GetNumOfCam(string siteID)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("Site_ID", siteID);
            list.Add(p1);
            return m_ic.GetNumOfCam(list);
        }
        #endregion

        #region Site Matrix Patrol Schedule
        /// <summary>
        /// This overload performs no validation and sends only SiteMatrixID. The two-argument
        /// overload below rejects null or empty IDs with INPUT_ERROR before anything is sent, and
        /// adds MonitorID as a second parameter.
        /// </summary>
        public int GetSiteMatrixPatrolSchedule(string siteMatrixID)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("SiteMatrixID", siteMatrixID);
            list.Add(p1);
            return m_ic.GetSiteMatrixPatrolSchedule(list);
        }

        public int GetSiteMatrixPatrolSchedule(string siteMatrixID, string monID)
        {
            if ((siteMatrixID == null) || (siteMatrixID == String.Empty))
                return (int)CMD_RETURN_ERROR_CODE.INPUT_ERROR;
            if ((monID == null) || (monID == String.Empty))
                return (int)CMD_RETURN_ERROR_CODE.INPUT_ERROR;

            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("SiteMatrixID", siteMatrixID);
            list.Add(p1);
            Parameter p2 = new Parameter("MonitorID", monID);
            list.Add(p2);
            return m_ic.GetSiteMatrixPatrolSchedule(list);
        }
        /// <summary>
        /// Same boolean conversion as the group-level setting: true becomes "1". The key is
        /// SiteMatrixID instead of GroupID.
        /// </summary>
        public int UpdateStieMatrixPatrolEnableSetting(string siteMatrixID, bool IsPatrolEnable)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("SiteMatrixID", siteMatrixID);
            list.Add(p1);
            Parameter p2 = new Parameter("IsPatrolEnable", Convert.ToInt32(IsPatrolEnable).ToString());
            list.Add(p2);
            return m_ic.UpdateStieMatrixPatrolEnableSetting(list);
        }
        /// <summary>
        /// The int is converted with ToString, so 7 becomes "7". The m_ic method called is
        /// GetAllSiteMatrixPatrolScheduleEnableSetting.
        /// </summary>
        public int GetSiteMatrixPatrolScheduleEnableSetting(int siteMatrixID)
        {
            ArrayList list = new ArrayList();
            Parameter p1 = new Parameter("SiteMatrixID", siteMatrixID.ToString());

            list.Add(p1);
            return m_ic.GetAllSiteMatrixPatrolScheduleEnableSetting(list);
        }
        #endregion

        #region Is Admin Group User
        /// <summary>
        /// All three inputs are checked before anything is encrypted, and each failing check
        /// returns INPUT_ERROR. Unlike the file download request, this method does not consult
        /// m_userLoggedIn.
        /// </summary>
        public int CheckIsAdminGroupUser(string username, string password, Delegate del)
        {
            try
            {

                if ((username == null) || (username == String.Empty))
                    return (int)CMD_RETURN_ERROR_CODE.INPUT_ERROR;
                if ((password == null) || (password == String.Empty))
                    return (int)CMD_RETURN_ERROR_CODE.INPUT_ERROR;
                if (del == null)
                    return (int)CMD_RETURN_ERROR_CODE.INPUT_ERROR;
                // A new Encryption instance is created on every call. Username and password are
                // each passed through Encrypt before m_ic receives them.
                Encryption encryption = new Encryption();

                int rID = m_ic.CheckIsAdminGroupUser(encryption.Encrypt(username), encryption.Encrypt(password));
                // The delegate is stored under the returned request ID; a failure code stores none.
                if (rID > 0)
                    m_delegateHash.Add(rID, del);
                return rID;
            }
            catch (Exception e1)
            {
                // Any exception in the block, including one from Encrypt, from the m_ic call or
                // from adding to m_delegateHash, is logged here. It is then turned into 0, which
                // does not pass the rID > 0 test used for success above.
                DebugLog.WriteExceptionLine(this, e1);
                return 0;
            }
        }
        #endregion

        #region Broadcast Manager

        /// <summary>
        /// Incoming broadcasts are ignored entirely while m_userLoggedIn is false. Entry 0 is cast
        /// to Parameter and must be named bCMD; a list whose first entry has another name is
        /// dropped. Each branch builds and parses its message only when its handler field is
        /// non-null, so with no handler set the list is never read further.
        /// </summary>
        private void m_ic_OnBroadcastMsgEvent(object sender, ArrayList boradcastMsgList)
        {
            if (!m_userLoggedIn) return;

            Parameter p = (Parameter)boradcastMsgList[0];
            if (p.name == "bCMD")
            {
                // Casting an int to an enum does not check it against the defined members. A
                // number that matches none of the tested commands falls through every branch and
                // is silently ignored.
                BroadcastCommand cmd = (BroadcastCommand)Convert.ToInt32(p.value);
                // Case Full Screen
                if ((cmd == BroadcastCommand.SetFullScreenMode) || (cmd == BroadcastCommand.RestoreFullScreenMode) || (cmd == BroadcastCommand.GetFullScreenModeSatus))
                {
                    // SiteMatrix Only
                    if (this.aaq != null)
                    {
                        // The full-screen, patrol, reference picture and spot association branches
                        // set a DestinationSiteMatrixClientInfoUnit before calling ReadCmsMsg.
                        // SiteMatrixUpdated sets a DestinationClientInfoUnit instead, and
                        // XMLUpdated sets none.
                        SiteMatrixFullScreenModeMsg fullscreenModeMsg = new SiteMatrixFullScreenModeMsg();
                        fullscreenModeMsg.DestClient = new DestinationSiteMatrixClientInfoUnit();
                        fullscreenModeMsg.ReadCmsMsg(boradcastMsgList);
                        this.aaq(this, fullscreenModeMsg);
                    }
                }
                // Case Patrol Schedule
                else if (cmd == BroadcastCommand.GetCurrentRunningNodeID || cmd == BroadcastCommand.GetPatrolScheduleRunningStatus || cmd == BroadcastCommand.UpdatePatrolSchedule || cmd == BroadcastCommand.UpdateAllPatrolSchedule || cmd == BroadcastCommand.StartPatrolSchedule || cmd == BroadcastCommand.StopPatrolSchedule || cmd == BroadcastCommand.GetSiteMatrixPatrolSiteOrViewChanged)
                {
                    // SiteMatrix Only
                    if (this.aar != null)
                    {
                        // All seven patrol commands listed above share this one message type and
                        // the single handler field aar. The command is not passed to the handler
                        // as a separate argument.
                        SiteMatrixPatrolScheduleMsg siteMatrixPatrolMsg = new SiteMatrixPatrolScheduleMsg();
                        siteMatrixPatrolMsg.DestClient = new DestinationSiteMatrixClientInfoUnit();
                        siteMatrixPatrolMsg.ReadCmsMsg(boradcastMsgList);
                        this.aar(this, siteMatrixPatrolMsg);
                    }
                }
                else if (cmd == BroadcastCommand.XMLUpdated)
                {
                    if (this.aas != null)
                    {
                        // No DestClient is assigned before reading, unlike the other branches.
                        XMLUpdatedBroadcastMsg xmlUpdateMsg = new XMLUpdatedBroadcastMsg();
                        xmlUpdateMsg.ReadCmsMsg(boradcastMsgList);
                        this.aas(this, xmlUpdateMsg);
                    }
                }
                else if (cmd == BroadcastCommand.UpdateReferencePicture)
                {
                    // SiteMatrix Only
                    if (this.aat != null)
                    {
                        ReferencePictureMsg refMsg = new ReferencePictureMsg();
                        refMsg.DestClient = new DestinationSiteMatrixClientInfoUnit();
                        refMsg.ReadCmsMsg(boradcastMsgList);
                        this.aat(this, refMsg);
                    }
                }
                else if ((cmd == BroadcastCommand.SetSpotAssociation) || (cmd == BroadcastCommand.RestoreSpotAssociation))
                {
                    // SiteMatrix Only
                    if (this.aau != null)
                    {
                        // SetSpotAssociation and RestoreSpotAssociation share one message type and
                        // the handler field aau.
                        SiteMatrixSpotAssociationBroadcastMsg refMsg = new SiteMatrixSpotAssociationBroadcastMsg();
                        refMsg.DestClient = new DestinationSiteMatrixClientInfoUnit();
                        refMsg.ReadCmsMsg(boradcastMsgList);
                        this.aau(this, refMsg);
                    }

                }
                else if (cmd == BroadcastCommand.SiteMatrixUpdated)
                {
                    if (this.aav != null)
                    {
                        // Only a parameter named VideoQuality is forwarded, with its value
                        // converted to int and cast to VideoQuality. A message carrying any other
                        // parameter name is parsed and then discarded without calling aav.
                        SiteMatrixBroadcastMsg siteMatrixMsg = new SiteMatrixBroadcastMsg();
                        siteMatrixMsg.DestClient = new DestinationClientInfoUnit();
                        siteMatrixMsg.ReadCmsMsg(boradcastMsgList);

                        // parameter is video Quality
                        if (siteMatrixMsg.Parameter.name == "VideoQuality")
                            this.aav(this, (VideoQuality)Convert.ToInt32(siteMatrixMsg.Parameter.value));
                    }
                }
            }
        }

        /// <summary>
        /// Returns MSG_NOT_ALLOW_TO_USER_ERROR without sending when logged out. The reply carries
        /// the full-screen flag and frame ID. Its source records this client's ID, the site matrix
        /// and the monitor, using the same destination unit as the other outgoing broadcasts.
        /// </summary>
        public int ReturnFullScreenModeStatus(bool isOnFullScreen, int frameID, int siteMatrixID, int monitorID)
        {
            if (!m_userLoggedIn) return (int)CMD_RETURN_ERROR_CODE.MSG_NOT_ALLOW_TO_USER_ERROR;

            SiteMatrixFullScreenModeMsg msg = new SiteMatrixFullScreenModeMsg();
            msg.BroadcastCmd = BroadcastCommand.FullScreenModeStatus;
            msg.SourceClient = new SourceSiteMatrixClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SiteMatrix, siteMatrixID, monitorID);
            msg.DestClient = new DestinationClientInfoUnit(-1, BroadcastClientType.SureSightProVV);
            msg.isOnFullScreenMode = isOnFullScreen;
            msg.frameIDOnFullScreenMode = Convert.ToInt32(frameID);

            return m_ic.BroadcastMsg(msg.ConvertToCmsMsg(msg));
        }

        /// <summary>
        /// The source passes -1 in the position where the other replies pass a monitor ID.
        /// SiteMatrixID is set both in the source and in the message field.
        /// </summary>
        public int ReturnPatrolScheduleRunningStatus(bool isRunning, int siteMatrixID)
        {
            if (!m_userLoggedIn) return (int)CMD_RETURN_ERROR_CODE.MSG_NOT_ALLOW_TO_USER_ERROR;

            // SiteMatrix Only
            SiteMatrixPatrolScheduleMsg msg = new SiteMatrixPatrolScheduleMsg();
            msg.BroadcastCmd = BroadcastCommand.PatrolScheduleRunningStatus;
            msg.SourceClient = new SourceSiteMatrixClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SiteMatrix, siteMatrixID, -1);
            msg.DestClient = new DestinationClientInfoUnit(-1, BroadcastClientType.SureSightProVV);
            msg.SiteMatrixID = siteMatrixID;
            msg.IsRunning = isRunning;
            return m_ic.BroadcastMsg(msg.ConvertToCmsMsg(msg));
        }

        /// <summary>
        /// The site matrix and monitor appear both in the source unit and in the message's own
        /// fields. The running node ID is carried only in RunningNodeID.
        /// </summary>
        public int ReturnRunningNodeID(int currentRunningNodeID, int siteMatrixID, int monitorID)
        {
            if (!m_userLoggedIn) return (int)CMD_RETURN_ERROR_CODE.MSG_NOT_ALLOW_TO_USER_ERROR;

            // SiteMatrix Only
            SiteMatrixPatrolScheduleMsg msg = new SiteMatrixPatrolScheduleMsg();
            msg.BroadcastCmd = BroadcastCommand.CurrentRunningNodeID;
            msg.SourceClient = new SourceSiteMatrixClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SiteMatrix, siteMatrixID, monitorID);
            msg.DestClient = new DestinationClientInfoUnit(-1, BroadcastClientType.SureSightProVV);
            msg.SiteMatrixID = siteMatrixID;
            msg.MonitorID = monitorID;
            msg.RunningNodeID = currentRunningNodeID;
            return m_ic.BroadcastMsg(msg.ConvertToCmsMsg(msg));
        }

        /// <summary>
        /// Uses the plain BroadcastingMsg with a SourceClientInfoUnit, so no site matrix or monitor
        /// is attached. Only the command and the client ID identify the sender.
        /// </summary>
        public int BroadcastSiteMatrixIsConnected()
        {
            if (!m_userLoggedIn) return (int)CMD_RETURN_ERROR_CODE.MSG_NOT_ALLOW_TO_USER_ERROR;

            BroadcastingMsg msg = new BroadcastingMsg();
            msg.BroadcastCmd = BroadcastCommand.SiteMatrixConnected;
            msg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SiteMatrix);
            msg.DestClient = new DestinationClientInfoUnit(-1, BroadcastClientType.SureSightProVV);
            return m_ic.BroadcastMsg(msg.ConvertToCmsMsg(msg));
        }
        #endregion

        #region Broadcast Site Matrix Patrol Schedule Changed

        /// <summary>
        /// The view and site variants differ only in the command. Both store the ID in the shared
        /// ViewOrSiteID field, so the command is the only thing that tells a receiver which kind of
        /// ID it holds.
        /// </summary>
        public int BroadcastViewPatrolChanged(int viewID, int siteMatrixID, int monitorID)
        {
            if (!m_userLoggedIn) return (int)CMD_RETURN_ERROR_CODE.MSG_NOT_ALLOW_TO_USER_ERROR;

            SiteMatrixPatrolScheduleMsg msg = new SiteMatrixPatrolScheduleMsg();
            msg.BroadcastCmd = BroadcastCommand.SiteMatrixPatrolScheduleViewChanged;
            msg.SourceClient = new SourceSiteMatrixClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SiteMatrix, siteMatrixID, monitorID);
            msg.DestClient = new DestinationClientInfoUnit(-1, BroadcastClientType.SureSightProVV);
            msg.ViewOrSiteID = viewID;

            return m_ic.BroadcastMsg(msg.ConvertToCmsMsg(msg));
        }

        /// <summary>
        /// Site counterpart of BroadcastViewPatrolChanged. It uses
        /// SiteMatrixPatrolScheduleSiteChanged with the site ID in ViewOrSiteID.
        /// </summary>
        public int BroadcastSitePatrolChanged(int siteID, int siteMatrixID, int monitorID)
        {
            if (!m_userLoggedIn) return (int)CMD_RETURN_ERROR_CODE.MSG_NOT_ALLOW_TO_USER_ERROR;

            SiteMatrixPatrolScheduleMsg msg = new SiteMatrixPatrolScheduleMsg();
            msg.BroadcastCmd = BroadcastCommand.SiteMatrixPatrolScheduleSiteChanged;
            msg.SourceClient = new SourceSiteMatrixClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SiteMatrix, siteMatrixID, monitorID);
            msg.DestClient = new DestinationClientInfoUnit(-1, BroadcastClientType.SureSightProVV);
            msg.ViewOrSiteID = siteID;

            return m_ic.BroadcastMsg(msg.ConvertToCmsMsg(msg));
        }
        #endregion

        /// <summary>
        /// Forwards the acknowledgment with this object as sender, replacing the original sender.
        /// Nothing happens when aab is null.
        /// </summary>
        void m_ic_OnAckHandleManualDisconnectEvent(object sender)
        {
            if (aab != null)
                aab(this);
        }

        #region Delegates
        /// <summary>
        /// Each signature takes the sender first. Several also carry an int msg_id after their
        /// data.
        /// </summary>
        public delegate void AccessCtrlReceivedEvent(object sender, string[] site_ids, string[] group_ids, int msg_id);
        public delegate void AckHandleManualDisconnectEvent(object sender);
        public delegate void AddMatrixVideoViewAckReceivedEvent(object sender, int newID);
        public delegate void AddSiteMatrixAckReceivedEvent(object sender, int newID);
        public delegate void AlarmImageLogReceivedEvent(object sender, AlarmImage[] images);
        public delegate void AllSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList);
        public delegate void BookMarkReceivedEvent(object sender, BookMarkObj[] bookMarks);
        public delegate void CameraAccessRightReceivedEvent(object sender, string[] siteID, int[] camID, string[] groupID);
        public delegate void CameraNameListReceivedEvent(object sender, CameraNameList[] listsObjs);
        public delegate void CameraObjLogReceivedEvent(object sender, CameraObj[] images);
        public delegate void CheckIsAdminUserEvent(object sender, bool isInAdminGroupUser);
        public delegate void CheckIsNotDuplicatedNameReceivedEvent(object sender, bool isSuccess);
        public delegate void ClearASiteConnectionErrorInASiteMatrixEvent(object sender, string siteID);
        public delegate void ClearASiteEventInASiteMatrixEvent(object sender, string siteID);
        public delegate void ConnectEvent(object sender);
        public delegate void ConnectFailEvent(object sender);
        public delegate void ContactPersonReceivedEvent(object sender, ContactPersonObj[] contactpersonobj, int msg_id);
        public delegate void ContactPersonReceivedWithCompanyEvent(object sender, ContactPersonObj[] contactpersonobj, string company, int msg_id);
        public delegate void CustomerReceivedEvent(object sender, List<CustomerObj> customerObjList);
        public delegate void DataByQueryReceivedEvent(object sender, string colString, string[] dataString, int msg_id);
        public delegate void DataSetEvent(object sender, string cmd, DataSet ds);
        public delegate void DefaultSiteMapReceivedEvent(object sender, DataSet db);
        public delegate void DeleteMatrixVideoViewAckReceivedEvent(object sender, bool isSuccess);
        public delegate void DeleteSiteMatrixAckReceivedEvent(object sender, bool isSuccess);
        public delegate void DuplicatedCIDEvent(object sender, bool isNotDuplicatedClientID);
        public delegate void ErrorReceivedEvent(object sender, int errorCode, string exceptionMessage);
        public delegate void EventSettingReceivedEvent(object sender, EventSettingObj[] eventSettings);
        public delegate void FileEvent(object sender, string filename);
        /// <summary>
        /// Takes the same SiteMatrixFullScreenModeMsg type that the broadcast handler builds for
        /// the three full-screen commands.
        /// </summary>
        public delegate void FullScreenModeBroadcastMsgReceivedEvent(object sender, SiteMatrixFullScreenModeMsg msg);
        public delegate void GetAllSiteConnectionErrorInAllSiteMatrix(object sender, string nm_id);
        #endregion
    }
}
