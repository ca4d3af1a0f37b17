#if QT_GUI_LIB
using QtCSharp;
#else
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Collections;
using static GarraRex.CmsMsg;
using GarraRex.Objects;
using GarraRex.DebugTools;
using VideoViewXml;
#endif

namespace IC
{
    public partial class VVInfoClient
    {

        #region Group TreeNode
        /// <summary>
        /// Adds the group tree node.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="type">The type.</param>
        /// <param name="parentID">The parent ID.</param>
        /// <param name="groupID">The group ID.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int AddGroupTreeNode(string name, VideoViewNodeType type, string parentID, string groupID)
        {
            if (m_userLoggedIn)
            {
                VideoViewNode node = new VideoViewNode();
                node.type = type;
                node.name = name;
                node.parentID = parentID;
                node.groupID = groupID;
                return m_ic.insertGroupNode(node.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Updates the group tree.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="name">The name.</param>
        /// <param name="type">The type.</param>
        /// <param name="parentId">The parent id.</param>
        /// <param name="groupID">The group ID.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int UpdateGroupTreeNode(string id, string name, VideoViewNodeType type, string parentId, string groupID)
        {
            if (m_userLoggedIn)
            {
                VideoViewNode node = new VideoViewNode();
                node.ID = id;
                node.parentID = parentId;
                node.name = name;
                node.type = type;
                node.groupID = groupID;

                return m_ic.updateGroupNode(node.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Updates the g video view file.
        /// </summary>
        /// <param name="uploadingPath">The uploading path.</param>
        /// <param name="ID">The ID.</param>
        /// <param name="style">The style.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int UpdateGVideoViewFile(string uploadingPath, string ID, VideoViewStyles.Style style)
        {
            if (ID == null || ID.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {
                VideoViewNode node = new VideoViewNode();
                node.ID = ID;
                node.videoViewStyle = style;
                return m_ic.updateGroupViewXMLFile(uploadingPath, node.convertToCmsMsgParameters(), ID);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }

        }

        /// <summary>
        /// Request group tree by given group id.
        /// </summary>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int requestGroupTree(string groupID)
        {
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();

                Parameter param1 = new Parameter("GroupID", groupID);
                parameters.Add(param1);
                return m_ic.RequestGroupVideoViewList(parameters, m_localAccess);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Gets the all video view.
        /// </summary>
        /// <returns></returns>
        public int GetAllVideoView()
        {
            ArrayList parameters = new ArrayList();

            return m_ic.RequestGroupVideoViewList(parameters, true);
        }
        /// <summary>
        /// Request group tree.
        /// </summary>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int requestGroupTree()
        {
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();
                return m_ic.RequestGroupVideoViewList(parameters, m_localAccess);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Request g video view file.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="del">The del.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int RequestGVideoViewFile(string id, Delegate del)
        {
            if (id == null || id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (del == null)
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {
                VideoViewNode node = new VideoViewNode();
                node.ID = string.Format("{0:D8}", Convert.ToInt32(id));
                int transID = m_ic.requestGroupViewXMLFile(node.convertToCmsMsgParameters());
                if (transID > 0)
                    m_delegateHash.Add(transID, del);
                return transID;
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Request the Specific matrix XML file
        /// </summary>
        /// <param name="id">TableID</param>
        /// <param name="del">Reply delegate event. Use an empty delegate value will cause problem in the process</param>
        /// <returns>Return the transaction ID if successful. Otherwise return error code (<1)</returns>
        public int RequestMatrixVideoViewFile(string id, Delegate del)
        {
            if (id == null || id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (del == null)
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {
                TableMatrixVideoView tblMatirxVideoView = new TableMatrixVideoView();
                tblMatirxVideoView.Node_ID = Convert.ToInt32(id);

                int transID = m_ic.RequestMatrixVideoViewXMLFile(tblMatirxVideoView.convertToCmsMsgParameters());
                if (transID > 0)
                    m_delegateHash.Add(transID, del);
                
                return transID;
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Deletes the group tree.
        /// </summary>
        /// <param name="Id">The id in string format.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int DeleteGroupTreeNode(string Id)
        {
            if (m_userLoggedIn)
            {
                VideoViewNode node = new VideoViewNode();
                node.ID = Id;
                return m_ic.deleteGroupNode(node.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        #endregion

        #region My TreeNode
        /// <summary>
        /// Adds the my tree node.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="type">The type.</param>
        /// <param name="parentID">The parent ID.</param>
        /// <param name="userID">The user ID.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int AddMyTreeNode(string name, VideoViewNodeType type, string parentID, string userID)
        {
            if (m_userLoggedIn)
            {
                VideoViewNode node = new VideoViewNode();
                node.type = type;
                node.name = name;
                node.parentID = parentID;
                node.userID = userID;
                return m_ic.insertMyNode(node.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Updates the my tree node.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="name">The name.</param>
        /// <param name="type">The type.</param>
        /// <param name="parentId">The parent id.</param>
        /// <param name="userID">The user ID.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int UpdateMyTreeNode(string id, string name, VideoViewNodeType type, string parentId, string userID)
        {
            if (m_userLoggedIn)
            {
                VideoViewNode node = new VideoViewNode();
                node.SetMyNodeID(id);
                node.parentID = parentId;
                node.name = name;
                node.type = type;
                node.userID = userID;

                return m_ic.updateMyNode(node.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Updates my video view file.
        /// </summary>
        /// <param name="uploadingPath">The uploading path.</param>
        /// <param name="ID">The ID.</param>
        /// <param name="style">The style.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int UpdateMyVideoViewFile(string uploadingPath, string ID, VideoViewStyles.Style style)
        {
            if (ID == null || ID.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {
                VideoViewNode node = new VideoViewNode();
                node.SetMyNodeID(ID);
                node.videoViewStyle = style;
                return m_ic.updateMyVideoViewXMLFile(uploadingPath, node.convertToCmsMsgParameters(), ID);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }

        }

        /// <summary>
        /// Request my tree by given user id.
        /// </summary>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int requestMyTree(string userID)
        {
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();

                Parameter param1 = new Parameter("UserID", userID);
                parameters.Add(param1);
                return m_ic.RequestMyVideoViewList(parameters);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Request my tree.
        /// </summary>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int requestMyTree()
        {
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();

                string[] id = m_userID.Split('_');

                Parameter param1 = new Parameter("UserID", id[0]);
                parameters.Add(param1);
                return m_ic.RequestMyVideoViewList(parameters);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Request my video view file.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int RequestMyVideoViewFile(string id)
        {
            if (id == null || id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {
                VideoViewNode node = new VideoViewNode();
                node.SetMyNodeID(id);
                return m_ic.requestMyVideoViewXMLFile(node.convertToCmsMsgParameters());

            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }

        }
        /// <summary>
        /// Deletes the my tree node.
        /// </summary>
        /// <param name="Id">The id.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int DeleteMyTreeNode(string Id)
        {
            if (m_userLoggedIn)
            {
                VideoViewNode node = new VideoViewNode();
                node.SetMyNodeID(Id);
                return m_ic.deleteMyNode(node.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        #endregion

        /// <summary>
        /// Connects the local database.
        /// </summary>
        /// <param name="database">The database path.</param>
        /// <param name="password">The password.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int ConnectLocalDatabase(string database, string password)
        {
            if (!m_init)
                Init(m_clientType);

            m_localAccess = true;

            ArrayList parameters = new ArrayList();

            Parameter param1 = new Parameter(CmsMsgContent.SQLCEPath_Para, database);
            parameters.Add(param1);

            Parameter param4 = new Parameter(CmsMsgContent.SQLCEPassw_Para, password);
            parameters.Add(param4);

            connectDatabase = database;

            return m_ic.connectToLocalDatabase(parameters);
        }

        /// <summary>
        /// Disconnects the local database.
        /// </summary>
        public void DisconnectLocalDatabase()
        {
            if (m_localAccess)
            {
                m_ic.disconnectLocalDatabase();

                m_userLoggedIn = false;
                m_connected = false;
                m_localAccess = false;
                connectDatabase = string.Empty;
            }
        }

        /// <summary>
        /// Kept for compatibility; the local database is not created here.
        /// </summary>
        /// <param name="path">The path to store the database file.</param>
        /// <returns>
        /// 	<c>1</c> always.
        /// </returns>
        public int CreateLocalDatabase(string path)
        {
            return VVInfoClientErrCode.NoError;
        }

        /// <summary>
        /// Gets the camera name list.
        /// </summary>
        /// <param name="site_id">The site_id.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int GetCameraNameList(string site_id)
        {
            if (site_id == null || site_id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();

                Parameter param1 = new Parameter(CmsMsgContent.Site_ID_Para, site_id);
                parameters.Add(param1);
                param1 = new Parameter(CmsMsgContent.Group_ID_Para, m_groupID);
                parameters.Add(param1);
                return m_ic.getCameraNameList(parameters);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Gets the all camera name list.
        /// </summary>
        /// <returns></returns>
        public int GetAllCameraNameList()
        {
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();
                
                Parameter param1 = new Parameter(CmsMsgContent.Group_ID_Para, m_groupID);
                parameters.Add(param1);
                return m_ic.getCameraNameList(parameters);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Updates the camera active list.
        /// </summary>
        /// <param name="siteID">The site ID.</param>
        /// <param name="cameraIsActive">The camera is active.</param>
        /// <returns></returns>
        public int UpdateCameraActiveList(string siteID, bool[] cameraIsActive)
        {
            if (m_userLoggedIn)
            {
                CameraNameList camNames = new CameraNameList();
                camNames.siteID = siteID;
                camNames.cameraIsAccessable = null;
                camNames.cameraIsInstalled = null;
                camNames.cameraNameList = null;
                camNames.cameraIsActive = cameraIsActive;
                return m_ic.UpdateCameraActiveList(camNames.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Updates the camera name list.
        /// </summary>
        /// <param name="siteID">The site_id.</param>
        /// <param name="cameraNameList">The camera name list.</param>
        /// <param name="installCam">The install cam.</param>
        /// <param name="cameraIsInstall">The camera is install.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int UpdateCameraNameList(string siteID, string[] cameraNameList, int installCam, bool[] cameraIsInstall)
        {
            if (m_userLoggedIn)
            {
                CameraNameList camNames = new CameraNameList();
                camNames.cameraNameList = cameraNameList;
                camNames.siteID = siteID;
                camNames.installedCam = installCam;
                camNames.cameraIsInstalled = cameraIsInstall;
                camNames.cameraIsActive = null;
                
                return m_ic.updateCameraNameList(camNames.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Updates the camera name list for edit site.
        /// </summary>
        /// <param name="siteID">The site_id.</param>
        /// <param name="cameraNameList">The camera name list.</param>
        /// <param name="installCam">The install cam.</param>
        /// <param name="cameraIsInstall">The camera is install.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int UpdateCameraNameListForEditSite(string siteID, string[] cameraNameList, int installCam, bool[] cameraIsInstall)
        {
            if (m_userLoggedIn)
            {
                CameraNameList camNames = new CameraNameList();
                camNames.cameraNameList = cameraNameList;
                camNames.siteID = siteID;
                camNames.installedCam = installCam;
                camNames.cameraIsInstalled = cameraIsInstall;
                camNames.cameraIsActive = null;

                return m_ic.updateCameraNameListForEditSite(camNames.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Inserts the camera name list.
        /// </summary>
        /// <param name="siteID">The site_id.</param>
        /// <param name="cameraNameList">The camera name list.</param>
        /// <param name="installCam">The install cam.</param>
        /// <param name="camerIsInstalled"> Whether cameras are installed or not.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int InsertCameraNameList(string siteID,string[] cameraNameList, int installCam,bool[] camerIsInstalled)
        {
            if (m_userLoggedIn)
            {
                CameraNameList camNames = new CameraNameList();
                camNames.cameraNameList = cameraNameList;
                camNames.siteID = siteID;
                camNames.installedCam = installCam;
                camNames.cameraIsInstalled = camerIsInstalled;
                
                return m_ic.addCameraNameList(camNames.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Gets the book mark by site.
        /// </summary>
        /// <param name="site_id">The site_id.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int GetBookMarkBySite(string site_id)
        {
            if (site_id == null || site_id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();

                Parameter param1 = new Parameter(CmsMsgContent.Site_ID_Para, site_id);
                parameters.Add(param1);
                return m_ic.getBookMark(parameters);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }

        }

        /// <summary>
        /// Gets the bookmark List, shortened row.
        /// </summary>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int GetAllBookMarkList()
        {
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();
                return m_ic.getBookMark(parameters);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }


        /// <summary>
        /// Updates the book mark.
        /// </summary>
        /// <param name="bookmarkID">The bookmark_ID.</param>
        /// <param name="siteID">The site_ID.</param>
        /// <param name="startTime">The start_Time.</param>
        /// <param name="endTime">The end_Time.</param>
        /// <param name="name">The name.</param>
        /// <param name="remark">The remark.</param>
        /// <param name="isConnectedNXR">if set to <c>true</c> [is connected NXR].</param>
        /// <param name="camID">The cam id.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int UpdateBookMark(string bookmarkID, string siteID, DateTime startTime, DateTime endTime, string name, string remark, bool isConnectedNXR, int camID)
        {
            if (m_userLoggedIn)
            {
                BookMarkObj bookMark = new BookMarkObj();
                bookMark.name = name;
                bookMark.siteID = siteID;
                bookMark.startTime = startTime;
                bookMark.endTime = endTime;
                bookMark.modifyDate = DateTime.Now;
                bookMark.remark = remark;
                bookMark.ID = bookmarkID;
                bookMark.playbackType = isConnectedNXR ? 1 : 0;
                bookMark.camID = camID;

                return m_ic.updateBookMark(bookMark.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Inserts the book mark.
        /// </summary>
        /// <param name="siteID">The site_ID.</param>
        /// <param name="startTime">The start_Time.</param>
        /// <param name="endTime">The end_Time.</param>
        /// <param name="name">The name.</param>
        /// <param name="remark">The remark.</param>
        /// <param name="isConnectedNXR">if set to <c>true</c> [is connected NXR].</param>
        /// <param name="camID">The cam id.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int InsertBookMark(string siteID, DateTime startTime, DateTime endTime, string name, string remark, bool isConnectedNXR, int camID)
        {
            if (m_userLoggedIn)
            {
                BookMarkObj bookMark = new BookMarkObj();
                bookMark.name = name;
                bookMark.siteID = siteID;
                bookMark.startTime = startTime;
                bookMark.endTime = endTime;
                bookMark.modifyDate = DateTime.Now;
                bookMark.remark = remark;
                bookMark.playbackType = isConnectedNXR ? 1 : 0;
                bookMark.camID = camID;

                return m_ic.addBookMark(bookMark.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Deletes the book mark.
        /// </summary>
        /// <param name="ID">The ID.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int DeleteBookMark(string ID)
        {
            if (m_userLoggedIn)
            {
                BookMarkObj bookMark = new BookMarkObj();
                bookMark.ID = ID;
               
                return m_ic.deleteBookMark(bookMark.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Gets the NXR.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int GetNXR(string id)
        {
            if (id == null || id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();

                Parameter param1 = new Parameter(CmsMsgContent.NXR_ID_Para, id);
                parameters.Add(param1);
                return m_ic.getNXR(parameters);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }


        /// <summary>
        /// Gets the NXR, Second version, to distinguish the failed task.
        /// </summary>
        /// <param name="del">The delegate function</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int GetAllNXR(Delegate del)
        {
            if (m_userLoggedIn)
            {
                ArrayList ariParams = new ArrayList();
                int transID = m_ic.getNXRWithDelegate(ariParams);
                
                if (transID > 0)
                    m_delegateHash.Add(transID,del);

                return transID;
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Updates the NXR.
        /// </summary>
        /// <param name="nxr">The nxr.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int UpdateNXR(NXR nxr)
        {
            if (m_userLoggedIn)
            {
                return m_ic.updateNXR(nxr.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Adds the NXR.
        /// </summary>
        /// <param name="nxr">The nxr.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int AddNXR(NXR nxr)
        {
            if (m_userLoggedIn)
            {
                return m_ic.addNXR(nxr.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Deletes the NXR.
        /// </summary>
        /// <param name="ID">The ID.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int DeleteNXR(string ID)
        {
            if (m_userLoggedIn)
            {
                NXR nxr = new NXR();
                nxr.ID = ID;
                return m_ic.deleteNXR(nxr.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Gets the NXR rec setting by NXR ID.
        /// </summary>
        /// <param name="id">The iD.</param>
        /// <returns></returns>
        public int GetNXRRecSettingByNXRID(string id)
        {
            if (id == null || id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();

                Parameter param1 = new Parameter(CmsMsgContent.NXR_ID_Para, id);
                parameters.Add(param1);
                return m_ic.getNXRRecSetting(parameters);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Gets all NXR rec setting.
        /// </summary>
        /// <returns></returns>
        public int GetAllNXRRecSetting()
        {
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();
                return m_ic.getNXRRecSetting(parameters);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Updates the NXR rec setting.
        /// </summary>
        /// <param name="NXR_Id">The NXR_ ID.</param>
        /// <param name="index">The index.</param>
        /// <param name="siteid">The siteid.</param>
        /// <param name="camid">The camid.</param>
        /// <param name="recEnable">if set to <c>true</c> [rec enable].</param>
        /// <param name="resolution">The resolution.</param>
        /// <param name="frameRate">The frame rate.</param>
        /// <param name="deleted">The deleted.</param>
        /// <param name="nxrRecSetting_ID">The NXR record seetting_ ID.</param>
        /// <returns></returns>
        public int UpdateNXRRecSetting(string NXR_Id, int index, int siteid, int camid, bool recEnable, int resolution, int frameRate, int deleted, string nxrRecSetting_ID)
        {
            if (NXR_Id == string.Empty)
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {
                NXRRecSetting nxrRecSetting = new NXRRecSetting();
                nxrRecSetting.nxrRecSetting_ID = nxrRecSetting_ID;
                nxrRecSetting.NXR_ID = NXR_Id;
                nxrRecSetting.index = index;
                nxrRecSetting.site_ID = siteid;
                nxrRecSetting.cam_ID = camid;
                nxrRecSetting.RecEnable = recEnable;
                nxrRecSetting.recResolution = resolution;
                nxrRecSetting.framRate = frameRate;
                nxrRecSetting.deleted = deleted;

                return m_ic.updateNXRRecSetting(nxrRecSetting.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Adds the NXR rec setting.
        /// </summary>
        /// <param name="NXR_Id">The NXR_ ID.</param>
        /// <param name="index">The index.</param>
        /// <param name="siteid">The siteid.</param>
        /// <param name="camid">The camid.</param>
        /// <param name="recEnable">if set to <c>true</c> [rec enable].</param>
        /// <param name="resolution">The resolution.</param>
        /// <param name="frameRate">The frame rate.</param>
        /// <returns></returns>
        public int AddNXRRecSetting(string NXR_Id, int index, int siteid, int camid, bool recEnable, int resolution, int frameRate)
        {
            if (NXR_Id == string.Empty)
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {
                NXRRecSetting nxrRecSetting = new NXRRecSetting();
                nxrRecSetting.index = index;
                nxrRecSetting.NXR_ID = NXR_Id;
                nxrRecSetting.site_ID = siteid;
                nxrRecSetting.cam_ID = camid;
                nxrRecSetting.RecEnable = recEnable;
                nxrRecSetting.recResolution = resolution;
                nxrRecSetting.framRate = frameRate;

                return m_ic.addNXRRecSetting(nxrRecSetting.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Deletes the NXR rec setting by NXR.
        /// </summary>
        /// <param name="NXRID">The NXRID.</param>
        /// <returns></returns>
        public int DeleteNXRRecSettingByNXR(string NXRID)
        {
            if (m_userLoggedIn)
            {
                NXRRecSetting nxrRecSetting = new NXRRecSetting();
                nxrRecSetting.NXR_ID = NXRID;

                return m_ic.deleteNXRRecSetting(nxrRecSetting.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

    }
}
