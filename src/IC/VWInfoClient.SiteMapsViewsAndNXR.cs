using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using GarraRex.CmsMsg;
using GarraRex.Objects;

using CalroZa;

using VideoViewXml;

namespace IC
{
    public partial class VWInfoClient
    {
        /// <summary>
        /// Unlike most calls here, the three system-settings methods do not test m_userLoggedIn, so
        /// they reach m_ic before a login or after DisconnectLocalDatabase has cleared the flag.
        /// Category, type and value travel together in a SystemSettings object, and the int from
        /// insertSysSettings is returned unchanged.
        /// </summary>
        public int AddSystemSettings(string category, string type, string value)
        {
            SystemSettings ss = new SystemSettings();
            ss.category = category;
            ss.type = type;
            ss.value = value;

            return m_ic.insertSysSettings(ss.convertToCmsMsgParameters());            
        }

        /// <summary>
        /// Sends the same three fields as AddSystemSettings but to updateSysSettings. No separate
        /// record key is passed, so category and type are the only identifying fields the call
        /// receives.
        /// </summary>
        public int UpdateSystemSettings(string category, string type, string value)
        {
            SystemSettings ss = new SystemSettings();
            ss.category = category;
            ss.type = type;
            ss.value = value;

            return m_ic.updateSysSettings(ss.convertToCmsMsgParameters());
        }

        /// <summary>
        /// Only category and type are set on the SystemSettings object; value is left unassigned,
        /// so the delete is described by those two fields alone.
        /// </summary>
        public int RemoveSystemSettings(string category, string type)
        {
            SystemSettings ss = new SystemSettings();
            ss.category = category;
            ss.type = type;

            return m_ic.deleteSysSettings(ss.convertToCmsMsgParameters());            
        }

        /// <summary>
        /// This method will close debug log and 
        /// unsubscribe events
        /// </summary>
        public void Dispose()
        {
            // The shared GarraRex debug log is closed first and m_ic is disposed second.
            // m_userLoggedIn, m_connected and m_localAccess are left as they are.
            GarraRex.DebugTools.DebugLog.Close();          
            m_ic.Dispose();
        }

        /// <summary>
        /// This method is used to request update the site checklist for the specific sites in database
        /// </summary>
        /// <param name="site_id"></param>
        /// <param name="siteCheck"></param>
        /// <returns></returns>
        public int updateSiteCheckList(string site_id, string siteCheck)
        {           
            // Builds the parameter list by hand rather than through a helper object: SITE_ID
            // first, then SITE_CHECK, both as given. Neither string is checked for null or empty,
            // and the int from UpdateOtherSiteSettings is returned as is.
            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.SITE_ID, site_id);
                alParam.Add(p);

                p = new Parameter(GarraRex.CmsMsg.Parameters.SITE_CHECK, siteCheck);
                alParam.Add(p);

                return m_ic.UpdateOtherSiteSettings(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// Insert counterpart of updateSiteCheckList. Here the two strings go to
        /// addOtherSiteSettings as plain arguments instead of inside a Parameter list.
        /// </summary>
        public int InsertOtherSiteSettings(string site_id, string siteCheck)
        {
            if (m_userLoggedIn)
            {
                return m_ic.addOtherSiteSettings(site_id, siteCheck);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;

        }


        /// <summary>
        /// This method will  get whole site Map list
        /// </summary>        
        public int reqSiteMap()
        {
            // Takes no arguments and sends no parameters. The int from RequestSiteMapList is
            // returned unchanged; this method itself yields no map data.
            if (m_userLoggedIn)
            {
                return m_ic.RequestSiteMapList();
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int ReqDefaultMap()
        {
            if (m_userLoggedIn)
            {
                // Unlike the other lists built in this class, this Parameter uses the literal key
                // "Type" rather than a GarraRex.CmsMsg.Parameters constant, paired with the fixed
                // value "1".
                ArrayList alParam = new ArrayList();
                Parameter p = new Parameter("Type", "1");
                alParam.Add(p);

                return m_ic.RequestDefaultSiteMap(alParam);
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int AddSiteMap(string uploadingpath, string site_id, string videoViewID, int videoViewType, int type, string name, string description)
        {
            if (m_userLoggedIn)
            {
                // mapID is left unset because the map is new, unlike in UpdateSiteMapInfo. The
                // file at uploadingpath is passed beside the parameters to insertSiteMap, and none
                // of the strings is checked for null or empty here.
                SiteMapObj siteMap = new SiteMapObj();
                siteMap.siteID = site_id;
                siteMap.type = type;
                siteMap.name = name;
                siteMap.description = description;
                siteMap.videoViewID = videoViewID;
                siteMap.videoViewType = videoViewType;

                return m_ic.insertSiteMap(uploadingpath, siteMap.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// This method will  update site map information 
        /// only name, and description will be updated. 
        /// </summary>
        /// <param name="map_id"></param>
        /// <param name="site_id"></param>
        /// <param name="name"></param>
        /// <param name="description"></param>
        /// <returns></returns>
        public int UpdateSiteMapInfo(string mapId, string site_id, string view_id, int videoViewType, int type, string name, string description)
        {         
            if (m_userLoggedIn)
            {
                // All seven fields are packed, mapID among them, and handed to updateSiteMapInfo.
                // mapId is not checked for null or empty here, unlike in UpdateSiteMapImage.
                SiteMapObj siteMap = new SiteMapObj();
                siteMap.siteID = site_id;
                siteMap.type = type;
                siteMap.name = name;
                siteMap.description = description;
                siteMap.mapID = mapId;
                siteMap.videoViewID = view_id;
                siteMap.videoViewType = videoViewType;

                return m_ic.updateSiteMapInfo(siteMap.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// This method will  delete site map information 
        /// and associated event information
        /// </summary>
        /// <param name="map_id"></param>
        /// <returns></returns>
        public int DeleteSiteMap(string mapId)
        {

            if (m_userLoggedIn)
            {
                // Only mapID is set on the SiteMapObj, so the map to delete is identified by that
                // field alone.
                SiteMapObj siteMap = new SiteMapObj();
                siteMap.mapID = mapId;

                return m_ic.deleteSiteMap(siteMap.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }
      
        /// <summary>
        /// This method is used to update the map picture
        /// </summary>
        /// <param name="uploadingPath"></param>
        /// <param name="mapId"></param>
        /// <returns></returns>
        public int InsertSiteBitmap(string uploadingPath, string mapId)
        {
            // Reaches the same updateSiteMapImage call as UpdateSiteMapImage below but without its
            // mapId check. A null or empty id therefore goes on to m_ic instead of returning
            // INVALID_ARGUMENTS_ERROR.
            if (m_userLoggedIn)
            {
                SiteMapObj siteMap = new SiteMapObj();
                siteMap.mapID = mapId;

                return m_ic.updateSiteMapImage(uploadingPath, siteMap.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR; 
        }

        /// <summary>
        /// This method is used to update the map image in the server and client
        /// </summary>
        /// <param name="uploadingpath"></param>
        /// <param name="mapID"></param>
        /// <returns></returns>
        public int UpdateSiteMapImage(string uploadingpath, string mapID)
        {
            // The argument check comes before the login check, so an empty mapID yields
            // INVALID_ARGUMENTS_ERROR even when no user is logged in. The same order holds in
            // every method of this class that tests ids before testing m_userLoggedIn.
            if (mapID == null || mapID.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                SiteMapObj siteMap = new SiteMapObj();
                siteMap.mapID = mapID;

                return m_ic.updateSiteMapImage(uploadingpath, siteMap.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR; 
        }
        /// <summary>
        /// This method is used to update the map preview image in the server and client
        /// </summary>
        /// <param name="uploadingpath"></param>
        /// <param name="mapID"></param>
        /// <returns></returns>
        public int UpdateSiteMapPreview(string uploadingpath, string mapID)
        {
            // Same shape as UpdateSiteMapImage; only the target call, updateSiteMapPreview,
            // differs. The image and the preview of one map are therefore uploaded by separate
            // calls against the same mapID.
            if (mapID == null || mapID.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                SiteMapObj siteMap = new SiteMapObj();
                siteMap.mapID = mapID;

                return m_ic.updateSiteMapPreview(uploadingpath, siteMap.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR; 
        }

        /// <summary>
        /// Third of the image, preview and data-file uploads, each keyed only by mapID. A map that
        /// needs all three files needs three separate calls.
        /// </summary>
        public int UpdateSiteMapDataFile(string uploadingPath, string mapID)
        {
            if (mapID == null || mapID.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                SiteMapObj siteMap = new SiteMapObj();
                siteMap.mapID = mapID;
                return m_ic.updateSiteMapDataFile(uploadingPath, siteMap.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }
        /// <summary>
        /// This method is used to get the site map image based on siteMapID
        /// </summary>
        /// <param name="image_id"></param>
        /// <returns></returns>
        public int GetSiteMapImage(string image_id)
        {
            // The argument is named image_id but is stored as the map's mapID, so the image is
            // requested by map id. GetSiteMapPreview and GetSiteMapDataFile use their argument the
            // same way.
            if (image_id == null || image_id.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;
            
            if (m_userLoggedIn)
            {
                SiteMapObj siteMap = new SiteMapObj();
                siteMap.mapID = image_id;

                return m_ic.getSiteMapPicture(siteMap.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR; 
        }

        public int GetSiteMapPreview(string image_id)
        {
            // The test uses Equals(string.Empty), so only null and "" are refused; a string of
            // spaces passes as a valid id.
            if (image_id == null || image_id.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                SiteMapObj siteMap = new SiteMapObj();
                siteMap.mapID = image_id;

                return m_ic.getSiteMapPreview(siteMap.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// Fetch side of UpdateSiteMapDataFile. What this method returns is the int from
        /// getSiteMapDataFile, not the file contents.
        /// </summary>
        public int GetSiteMapDataFile(string image_id)
        {
            if (image_id == null || image_id.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                SiteMapObj siteMap = new SiteMapObj();
                siteMap.mapID = image_id;

                return m_ic.getSiteMapDataFile(siteMap.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }
        /// <summary>
        /// This method is used to update siteMapID for the specific sites in the site table
        /// </summary>
        /// <param name="site_id"></param>
        /// <param name="mapID"></param>
        /// <returns></returns>
        public int UpdateSiteMapIDinSiteTable(string siteId, string mapID)
        {
            // Links a site to a map by sending SITE_ID and SITEMAP_ID through the general
            // updateSite call. An empty mapID is not rejected here.
            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.SITE_ID, siteId);
                alParam.Add(p);

                p = new Parameter(GarraRex.CmsMsg.Parameters.SITEMAP_ID, mapID);
                alParam.Add(p);

                return m_ic.updateSite(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int GetSiteShortFormTable()
        {
            if (m_userLoggedIn)
            {
                // An empty parameter list is sent, so the request carries no filter of any kind.
                ArrayList alParam = new ArrayList();
                return m_ic.reqSiteShortForm(alParam);
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// Uses the group id passed in. The overload below with no argument sends m_groupID
        /// instead.
        /// </summary>
        public int GetSiteMapAccessCtrlByGroupID(string groupID)
        {
            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.GROUP_ID, groupID);
                alParam.Add(p);

                return m_ic.reqSiteMapAccessCtrlByGroupID(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }
        /// <summary>
        /// This method is used to get the sitemap list based on user's group id.
        /// </summary>
        /// <returns></returns>
        public int GetSiteMapAccessCtrlByGroupID()
        {
            // m_groupID is read at call time, so the request carries whatever value that field
            // holds at that moment.
            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.GROUP_ID, m_groupID);
                alParam.Add(p);

                return m_ic.reqSiteMapAccessCtrlByGroupID(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// SITEMAP_ID is added before GROUP_ID. DeleteSiteMapAccessCtrl sends the same pair in the
        /// same order, so both calls name an access record by map and group together.
        /// </summary>
        public int UpdateSiteMapAccessCtrl(string sitemapID, string groupID)
        {
            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.SITEMAP_ID, sitemapID);
                alParam.Add(p);

                p = new Parameter(GarraRex.CmsMsg.Parameters.GROUP_ID, groupID);
                alParam.Add(p);

                return m_ic.UpdateSiteMapAccessTable(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// Takes the same two keys as UpdateSiteMapAccessCtrl but sends them to
        /// DeleteSiteMapAccessRecord. Neither id is checked for null or empty.
        /// </summary>
        public int DeleteSiteMapAccessCtrl(string sitemapID, string groupID)
        {
            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.SITEMAP_ID, sitemapID);
                alParam.Add(p);
                p = new Parameter(GarraRex.CmsMsg.Parameters.GROUP_ID, groupID);
                alParam.Add(p);

                return m_ic.DeleteSiteMapAccessRecord(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// This method will add node to the vedeoview tree of vitalwin group
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="parentID"></param>
        /// <returns></returns>
        public int AddGroupTreeNode(string name, VideoViewNodeType type, string parentID, string groupID)
        {
            // No ID is set because the node is new. The group tree node carries groupID and goes
            // to insertGroupNode, whereas AddMyTreeNode fills userID instead and calls
            // insertMyNode.
            if (m_userLoggedIn)
            {
                VideoViewNode n = new VideoViewNode();
                n.type = type;
                n.name = name;
                n.parentID = parentID;
                n.groupID = groupID;

                return m_ic.insertGroupNode(n.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// This method will update vedeoview tree node of vitalwin group
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public int UpdateGroupTreeNode(string id, string name, VideoViewNodeType type, string parentId, string groupID)
        {
            if (m_userLoggedIn)
            {
                // The group tree assigns ID directly. The my-tree methods go through SetMyNodeID
                // instead, so the two kinds of node id are set by different routes.
                VideoViewNode n = new VideoViewNode();
                n.ID = id;
                n.parentID = parentId;
                n.name = name;
                n.type = type;
                n.groupID = groupID;

                return m_ic.updateGroupNode(n.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// This method is used to update video view style file in the server and client
        /// </summary>
        /// <param name="uploadingpath"></param>
        /// <param name="id"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public int UpdateGVideoViewFile(string uploadingPath, string ID, VideoViewStyles.Style style)
        {
            // The id is refused when null or empty before the login test; the style is not
            // checked.
            if (ID == null || ID.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                VideoViewNode n = new VideoViewNode();
                n.ID = ID;
                n.videoViewStyle = style;

                // ID is passed twice: packed in the node parameters and again as the third
                // argument of updateGroupViewXMLFile, next to the file at uploadingPath.
                return m_ic.updateGroupViewXMLFile(uploadingPath, n.convertToCmsMsgParameters(), ID);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// This method is used to send a request to get the entire vedeoview tree
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public int requestGroupTree(string groupID)
        {
            // m_localAccess goes with the request, so the call learns whether ConnectLocalDatabase
            // set up local access. This list uses the GROUPID constant, not the GROUP_ID used by
            // the site-map access methods.
            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.GROUPID, groupID);
                alParam.Add(p);

                return m_ic.RequestGroupVideoViewList(alParam, m_localAccess);
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int requestGroupTree()
        {
            // This overload sends an empty list, so no GROUPID accompanies the request, but
            // m_localAccess is still passed.
            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();                

                return m_ic.RequestGroupVideoViewList(alParam, m_localAccess);
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// This method is used to request video view style file from server
        /// </summary>
        /// <param name="id"></param>
        /// <param name="del"></param>
        /// <returns></returns>
        public int RequestGVideoViewFile(string id, Delegate del)
        {
            // Both the id and the callback are checked before the login test. A null delegate is
            // refused because the delegate is what gets stored against the request result below.
            if (id == null || id.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (del == null)
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                VideoViewNode n = new VideoViewNode();
                // The id must parse as a 32-bit integer and is then zero-padded to eight digits:
                // "42" becomes "00000042", "123456789" keeps all nine digits, and "-5" becomes
                // "-00000005". A non-numeric id throws FormatException and one outside Int32 range
                // throws OverflowException, both from Convert.ToInt32 rather than as an int error
                // code.
                n.ID = String.Format("{0:D8}", Convert.ToInt32(id));
                
                int result = m_ic.requestGroupViewXMLFile(n.convertToCmsMsgParameters());                
                // The integer returned by the request call is the key under which the callback is
                // stored, so a later reply carrying that number can find it. A failure code (not
                // above 0) is no message id, so no callback is stored for it.
                if (result > 0)
                    m_delegateHash.Add(result, del);

                return result;                
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// This method will delete the specific tree node from group video view tree
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int DeleteGroupTreeNode(string Id)
        {
            if (m_userLoggedIn)
            {
                // Only ID is set, and unlike in RequestGVideoViewFile it is sent as given, without
                // the eight-digit padding.
                VideoViewNode n = new VideoViewNode();
                n.ID = Id;

                return m_ic.deleteGroupNode(n.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// This method will add node to the my videoview tree of vitalwin group
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="parentID"></param>
        /// <returns></returns>
        public int AddMyTreeNode(string name, VideoViewNodeType type, string parentID, string userID)
        {
            if (m_userLoggedIn)
            {
                // userID comes from the argument, not from m_userID. Only the no-argument
                // requestMyTree reads m_userID.
                VideoViewNode n = new VideoViewNode();
                n.type = type;
                n.name = name;
                n.parentID = parentID;
                n.userID = userID;

                return m_ic.insertMyNode(n.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// This method will update my videoview tree node of vitalwin group
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public int UpdateMyTreeNode(string id, string name, VideoViewNodeType type, string parentId, string userID)
        {
            if (m_userLoggedIn)
            {
                VideoViewNode n = new VideoViewNode();
                // Every my-tree method that names a node (update, file update, file request and
                // delete) sets the id through SetMyNodeID rather than assigning ID as
                // UpdateGroupTreeNode does.
                n.SetMyNodeID(id);
                n.parentID = parentId;
                n.name = name;
                n.type = type;
                n.userID = userID;

                return m_ic.updateMyNode(n.convertToCmsMsgParameters());
            }
            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }


        /// <summary>
        /// This method is used to update video view style file in the server and client
        /// </summary>
        /// <param name="uploadingpath"></param>
        /// <param name="id"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public int UpdateMyVideoViewFile(string uploadingPath, string ID, VideoViewStyles.Style style)
        {
            if (ID == null || ID.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                VideoViewNode n = new VideoViewNode();
                n.SetMyNodeID(ID);
                n.videoViewStyle = style;

                // The third argument receives ID exactly as the caller passed it, while the packed
                // parameters carry the id as set through SetMyNodeID.
                return m_ic.updateMyVideoViewXMLFile(uploadingPath, n.convertToCmsMsgParameters(), ID);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// This method is used to send a request to get the entire vedeoview tree
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public int requestMyTree(string userID)
        {
            // Unlike requestGroupTree, this call passes no m_localAccess flag to
            // RequestMyVideoViewList.
            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.USERID, userID);
                alParam.Add(p);

                return m_ic.RequestMyVideoViewList(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int requestMyTree()
        {
            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                // Only the part of m_userID before the first underscore is sent: "17_admin" gives
                // "17". An id without an underscore is sent whole, since Split returns at least
                // one element.
                string[] s = m_userID.Split('_');

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.USERID, s[0]);
                alParam.Add(p);

                return m_ic.RequestMyVideoViewList(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// This method is used to request video view style file from server
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int RequestMyVideoViewFile(string id)
        {
            if (id == null || id.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            // Unlike RequestGVideoViewFile, this method takes no callback, stores nothing in
            // m_delegateHash and does not pad the id to eight digits. The int from
            // requestMyVideoViewXMLFile is returned as is.
            if (m_userLoggedIn)
            {
                VideoViewNode n = new VideoViewNode();
                n.SetMyNodeID(id);

                return m_ic.requestMyVideoViewXMLFile(n.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// This method will delete the specific tree node from my video view tree
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int DeleteMyTreeNode(string Id)
        {
            // Login is checked but the id is not, so an empty Id still reaches deleteMyNode.
            if (m_userLoggedIn)
            {
                VideoViewNode n = new VideoViewNode();
                n.SetMyNodeID(Id);

                return m_ic.deleteMyNode(n.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// This method is used to create or connected to local database
        /// </summary>
        /// <param name="database"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public int ConnectLocalDatabase(string database, string password)
        {
            // Init runs only while m_init is false. No login test is made here, so this method
            // works with no user logged in.
            if (!m_init)
                Init(m_clientType);

            // m_localAccess is set before the result of connectToLocalDatabase is known. It stays
            // true even if that call returns an error code, and DisconnectLocalDatabase will then
            // run its reset branch.
            m_localAccess = true;
            ArrayList alParam = new ArrayList();

            Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.SQLCE_PATH, database);
            alParam.Add(p);

            p = new Parameter(GarraRex.CmsMsg.Parameters.SQLCE_PASSWORD, password);
            alParam.Add(p);

            // The database path is recorded in connectDatabase, and DisconnectLocalDatabase resets
            // it to string.Empty; the password is not kept in any field here.
            connectDatabase = database;

            return m_ic.connectToLocalDatabase(alParam);            
        }

        /// <summary>
        /// This method is used to delete the connected local database 
        /// connection from IC, so you can try connecting to other databases
        /// </summary>
        public void DisconnectLocalDatabase()
        {
            // Does nothing unless m_localAccess is true, so a call without a prior
            // ConnectLocalDatabase, or a second call in a row, has no effect.
            if (m_localAccess)
            {
                m_ic.disconnectLocalDatabase();
                // With m_userLoggedIn cleared, every method that tests it returns
                // USER_NOT_AUTHENTICATED_ERROR until the flag is set true again. m_connected and
                // m_localAccess are cleared in the same step.
                m_userLoggedIn = false;
                m_connected = false;
                m_localAccess = false;
                connectDatabase = string.Empty;
            }
        }

        public int CreateLocalDatabase(string path)
        {
            return (int)ICResult.SUCCEEDED;
        }

        public int GetCameraNameList(string site_id)
        {
            // The site id is refused when null or empty before the login test.
            if (site_id == null || site_id.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.SITE_ID, site_id);
                alParam.Add(p);

                // m_groupID is added beside SITE_ID, so this request carries the session's group
                // as well as the site. GetAllCameraNameList sends the group alone.
                p = new Parameter(GarraRex.CmsMsg.Parameters.GROUP_ID, m_groupID);
                alParam.Add(p);

                return m_ic.getCameraNameList(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int GetAllCameraNameList()
        {
            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.GROUP_ID, m_groupID);
                alParam.Add(p);

                return m_ic.getCameraNameList(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int UpdateCameraNameList(string siteID, string[] cameraNameList, int installCam, bool[] cameraIsInstall)
        {
            if (m_userLoggedIn)
            {
                // The two arrays and installCam are packed as given. Nothing here compares the
                // lengths of cameraNameList and cameraIsInstall or checks installCam against them,
                // so callers must keep them consistent.
                CameraNameList CNL = new CameraNameList();
                CNL.cameraNameList = cameraNameList;
                CNL.siteID = siteID;
                CNL.installedCam = installCam;
                CNL.cameraIsInstalled = cameraIsInstall;

                return m_ic.updateCameraNameList(CNL.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        /// <summary>
        /// Same four fields as UpdateCameraNameList, sent to addCameraNameList instead of
        /// updateCameraNameList.
        /// </summary>
        public int InsertCameraNameList(string siteID, string[] cameraNameList, int installCam, bool[] camerIsInstalled)
        {
            if (m_userLoggedIn)
            {
                CameraNameList CNL = new CameraNameList();
                CNL.cameraNameList = cameraNameList;
                CNL.siteID = siteID;
                CNL.installedCam = installCam;
                CNL.cameraIsInstalled = camerIsInstalled;

                return m_ic.addCameraNameList(CNL.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int GetBookMarkBySite(string site_id)
        {
            // The site id is refused when null or empty before the login test. GetAllBookMarkList
            // sends the same getBookMark call with an empty list instead of a SITE_ID.
            if (site_id == null || site_id.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.SITE_ID, site_id);
                alParam.Add(p);

                return m_ic.getBookMark(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int GetAllBookMarkList()
        {
            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                return m_ic.getBookMark(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int UpdateBookMark(string bookmarkID, string siteID, DateTime startTime, DateTime endTime,
                                                string name, string remark, bool isConnectedNXR, int camID)
        {
            if (m_userLoggedIn)
            {
                BookMarkObj bm = new BookMarkObj();
                bm.name = name;
                bm.siteID = siteID;
                bm.startTime = startTime;
                bm.endTime = endTime;
                // modifyDate is taken from DateTime.Now, the local clock of this machine, not from
                // the caller. Nothing here checks that startTime comes before endTime.
                bm.modifyDate = DateTime.Now;
                bm.remark = remark;
                // bookmarkID identifies the record to change. InsertBookMark sets every other
                // field the same way but leaves ID unset.
                bm.ID = bookmarkID;
                // The bool picks the playback type: true gives NXR_PLAYBACK and false gives
                // ACCS_PLAYBACK, stored as an int.
                bm.playbackType = isConnectedNXR ? (int)PlaybackType.NXR_PLAYBACK : (int)PlaybackType.ACCS_PLAYBACK;
                bm.camID = camID;

                return m_ic.updateBookMark(bm.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int InsertBookMark(string siteID, DateTime startTime, DateTime endTime,
                                                string name, string remark, bool isConnectedNXR, int camID)
        {
            if (m_userLoggedIn)
            {
                BookMarkObj bm = new BookMarkObj();
                bm.name = name;
                bm.siteID = siteID;
                bm.startTime = startTime;
                bm.endTime = endTime;
                bm.modifyDate = DateTime.Now;
                bm.remark = remark;
                bm.playbackType = isConnectedNXR ? (int)PlaybackType.NXR_PLAYBACK : (int)PlaybackType.ACCS_PLAYBACK;
                bm.camID = camID;

                return m_ic.addBookMark(bm.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int DeleteBookMark(string ID)
        {
            if (m_userLoggedIn)
            {
                // Only ID is set on the BookMarkObj, and ID is not checked for null or empty
                // before deleteBookMark.
                BookMarkObj bm = new BookMarkObj();
                bm.ID = ID;

                return m_ic.deleteBookMark(bm.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int GetNXR(string id)
        {
            // The id is refused when null or empty before the login test. GetAllNXR sends the same
            // getNXR call with an empty list, so the presence of NXR_ID is the only difference
            // between the two requests.
            if (id == null || id.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.NXR_ID, id);
                alParam.Add(p);

                return m_ic.getNXR(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int GetAllNXR()
        {
            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();
                
                return m_ic.getNXR(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int UpdateNXR(string id, string name, string IP, int port, int maxCam, string password)
        {
            if (m_userLoggedIn)
            {
                // ID, name, IP, port, maxCamera and password are packed as given; port and maxCam
                // are not range-checked. AddNXR sets the same fields apart from ID.
                NXR n = new NXR();
                n.ID = id;
                n.port = port;
                n.name = name;
                n.IP = IP;
                n.maxCamera = maxCam;
                n.password = password;

                return m_ic.updateNXR(n.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }
       
        public int AddNXR(string name, string IP, int port, int maxCam, string password)
        {
            if (m_userLoggedIn)
            {
                NXR n = new NXR();
                n.port = port;
                n.name = name;
                n.IP = IP;
                n.maxCamera = maxCam;
                n.password = password;

                return m_ic.addNXR(n.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int DeleteNXR(string ID)
        {
            if (m_userLoggedIn)
            {
                // Only ID is set, so the record to delete is named by that field alone.
                NXR n = new NXR();
                n.ID = ID;

                return m_ic.deleteNXR(n.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int GetNXRRecSettingByNXRID(string id)
        {
            // The id is refused when null or empty before the login test. GetAllNXRRecSetting
            // sends the same call with no NXR_ID.
            if (id == null || id.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.NXR_ID, id);
                alParam.Add(p);

                return m_ic.getNXRRecSetting(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int GetAllNXRRecSetting()
        {
            if (m_userLoggedIn)
            {
                ArrayList alParam = new ArrayList();

                return m_ic.getNXRRecSetting(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int UpdateNXRRecSetting(string NXR_Id, int index, int siteid, int camid, bool recEnable,
                                            int resolution, int frameRate, int deleted, string nxrRecSetting_ID)
        {
            // The test compares with == string.Empty, so only "" returns INVALID_ARGUMENTS_ERROR;
            // a null NXR_Id passes and goes into the parameters.
            if (NXR_Id == string.Empty)
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                NXRRecSetting nxr = new NXRRecSetting();
                // nxrRecSetting_ID is the record's own key and is set alongside NXR_ID and index.
                // deleted is passed through as the caller's int.
                nxr.nxrRecSetting_ID = nxrRecSetting_ID;
                nxr.NXR_ID = NXR_Id;
                nxr.index = index;
                nxr.site_ID = siteid;
                nxr.cam_ID = camid;
                nxr.RecEnable = recEnable;
                nxr.recResolution = resolution;
                nxr.framRate = frameRate;
                nxr.deleted = deleted;

                return m_ic.updateNXRRecSetting(nxr.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int AddNXRRecSetting(string NXR_Id, int index, int siteid, int camid, bool recEnable, int resolution, 
                                                                                                        int frameRate)
        {
            // Same == string.Empty test as in UpdateNXRRecSetting, so a null NXR_Id is not
            // refused.
            if (NXR_Id == string.Empty)
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                // Neither nxrRecSetting_ID nor deleted is set, unlike in UpdateNXRRecSetting.
                NXRRecSetting nxr = new NXRRecSetting();
                nxr.index = index;
                nxr.NXR_ID = NXR_Id;
                nxr.site_ID = siteid;
                nxr.cam_ID = camid;
                nxr.RecEnable = recEnable;
                nxr.recResolution = resolution;
                nxr.framRate = frameRate;

                return m_ic.addNXRRecSetting(nxr.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int DeleteNXRRecSettingByNXR(string NXRID)
        {
            // The three delete methods that follow all call deleteNXRRecSetting and differ only in
            // which fields they set: NXR_ID alone here, NXR_ID with index next, and
            // nxrRecSetting_ID alone last.
            if (m_userLoggedIn)
            {
                NXRRecSetting nxr = new NXRRecSetting();
                nxr.NXR_ID = NXRID;

                return m_ic.deleteNXRRecSetting(nxr.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int DeleteNXRRecSettingNXRIndex(string NXRID, string NXRIndex)
        {
            if (m_userLoggedIn)
            {
                NXRRecSetting nxr = new NXRRecSetting();
                nxr.NXR_ID = NXRID;
                // NXRIndex arrives as a string and is parsed here: "3" gives 3, a null string
                // gives 0 from Convert.ToInt32, and text that is not a number throws
                // FormatException.
                nxr.index = Convert.ToInt32(NXRIndex);

                return m_ic.deleteNXRRecSetting(nxr.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int DeleteNXRRecSettingByPrimaryKey(string id)
        {
            if (m_userLoggedIn)
            {
                NXRRecSetting nxr = new NXRRecSetting();
                nxr.nxrRecSetting_ID = id;

                return m_ic.deleteNXRRecSetting(nxr.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int AddEventSettingRecord(string siteID, int eventID, string viewID, string associatedSiteID, int camIdx)
        {
            // siteID and viewID are compared with == string.Empty, so null passes;
            // associatedSiteID is not tested at all. This check comes before the login test.
            if (siteID == string.Empty || viewID == string.Empty)
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                EventSettingObj es = new EventSettingObj();
                es.siteID = siteID;
                es.eventID = eventID;
                es.viewID = viewID;
                es.associatedSiteID = associatedSiteID;
                es.camIdx = camIdx;

                return m_ic.addEventSetting(es.convertToCmsMsgParameters());
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int DeleteEventSettingRecord(string sieID)
        {
            if (m_userLoggedIn)
            {
                // Here the empty check sits inside the login test, so a logged-out caller gets
                // USER_NOT_AUTHENTICATED_ERROR even for an empty id; this is the reverse of the
                // order in AddEventSettingRecord.
                if (sieID == string.Empty)
                    return (int)ICResult.INVALID_ARGUMENTS_ERROR;

                ArrayList alParam = new ArrayList();

                // The argument, named sieID, is sent under SITE_ID, so the delete request is keyed
                // by a site id.
                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.SITE_ID, sieID);
                alParam.Add(p);

                return m_ic.deleteEventSettingRecord(alParam);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int GetEventSettingRecords(string siteID, Delegate del)
        {
            if (m_userLoggedIn)
            {
                // As in DeleteEventSettingRecord, both argument checks come after the login test.
                // The site id check uses == string.Empty, so a null siteID passes.
                if (siteID == string.Empty)
                    return (int)ICResult.INVALID_ARGUMENTS_ERROR;

                if (del == null)
                    return (int)ICResult.INVALID_ARGUMENTS_ERROR;

                ArrayList alParam = new ArrayList();

                Parameter p = new Parameter(GarraRex.CmsMsg.Parameters.SITE_ID, siteID);
                alParam.Add(p);

                int result = m_ic.getEventSettingRecord(alParam);
                // The callback is keyed by the request result in the same way as in
                // RequestGVideoViewFile; a failure code stores none.
                if (result > 0)
                    m_delegateHash.Add(result, del);

                return result;
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int GetCameraAccess_CtrlByGroup(string group_id)
        {
            // The group id goes to m_ic as a plain string rather than inside a Parameter list.
            if (group_id == null || group_id.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                return m_ic.getCameraAccess_CtrlByGroup(group_id);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int AddCameraAccess_Ctrl(string site_id, string group_id, int camID)
        {
            // group_id is checked before site_id and both failures return the same code, so the
            // caller cannot tell which argument was empty. camID is not checked.
            if (group_id == null || group_id.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (site_id == null || site_id.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                return m_ic.insertCameraAccess_Ctrl(site_id, group_id, camID);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int DeleteCameraAccess_Ctrl(string site_id, string group_id, int camID)
        {
            // Same two checks, in the same order, as AddCameraAccess_Ctrl; only the target call
            // differs.
            if (group_id == null || group_id.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (site_id == null || site_id.Equals(string.Empty))
                return (int)ICResult.INVALID_ARGUMENTS_ERROR;

            if (m_userLoggedIn)
            {
                return m_ic.deleteCameraAccess_Ctrl(site_id, group_id, camID);
            }

            return (int)ICResult.USER_NOT_AUTHENTICATED_ERROR;
        }

        public int AddPatrolSchedule(string desc, string groupID, string startTime, string endTime, string viewInterval, 
            string patrolInterval, string createdTime, string day, string Priority, string count)
        {
            // All ten values are strings, times and counts included, and are sent as given with no
            // parsing and no login test. The list is built in the same order as the method's
            // parameters.
            ArrayList arrayList = new ArrayList();
            Parameter parameter = new Parameter(GarraRex.CmsMsg.Parameters.SCHEDULE_DESC, desc);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.GROUPID, groupID);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.STARTTIME, startTime);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.ENDTIME, endTime);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.VIEWINTERVAL, viewInterval);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.PATROLINTERVAL, patrolInterval);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.CREATEDTIME, createdTime);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.DAY, day);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.EVENTPIORITY, Priority);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.VIEWCOUNT, count);
            arrayList.Add(parameter);

            return m_ic.AddPatrolSchedule(arrayList);
        }

        public int UpdatePatrolSchedule(string SchID, string desc, string startTime, string endTime, 
            string viewInterval, string patrolInterval, string createdTime, string day, string Priority, string count)
        {
            // PATROLSCHEDULEID comes first and no GROUPID is sent; otherwise the same nine values
            // as in AddPatrolSchedule follow in the same order.
            ArrayList arrayList = new ArrayList();
            Parameter parameter = new Parameter(GarraRex.CmsMsg.Parameters.PATROLSCHEDULEID, SchID);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.SCHEDULE_DESC, desc);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.STARTTIME, startTime);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.ENDTIME, endTime);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.VIEWINTERVAL, viewInterval);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.PATROLINTERVAL, patrolInterval);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.CREATEDTIME, createdTime);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.DAY, day);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.EVENTPIORITY, Priority);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.VIEWCOUNT, count);
            arrayList.Add(parameter);

            return m_ic.UpdatePatrolSchedule(arrayList);
        }

        public int DelPatrolSchedule(string schID)
        {
            // The schedule is not removed by a delete call here. The delete goes out as an
            // UpdatePatrolSchedule carrying PATROLSCHEDULEID and DELETED set to "1".
            ArrayList arrayList = new ArrayList();
            Parameter parameter = new Parameter(GarraRex.CmsMsg.Parameters.PATROLSCHEDULEID, schID);
            arrayList.Add(parameter);
            parameter = new Parameter(GarraRex.CmsMsg.Parameters.DELETED, "1");
            arrayList.Add(parameter);

            // DelViewList runs first with the same id. The value returned to the caller comes from
            // the update call alone.
            DelViewList(schID);
            return m_ic.UpdatePatrolSchedule(arrayList);
        }

        public int GetPatrolSchedule(string groupID)
        {
            // Filters by GROUPID only, and no login test is made.
            ArrayList arrayList = new ArrayList();
            Parameter parameter = new Parameter(GarraRex.CmsMsg.Parameters.GROUPID, groupID);
            arrayList.Add(parameter);

            return m_ic.GetPatrolSchedule(arrayList);
        }

        public int GetBiggestPatrolScheduleID()
        {
            // Sends an empty list; the int from the m_ic call of the same name is returned
            // unchanged.
            ArrayList arrayList = new ArrayList();
            return m_ic.GetBiggestPatrolScheduleID(arrayList);
        }
    }
}
