#if QT_GUI_LIB
using QtCSharp;
#else
using System;
using System.Windows;
using System.Windows.Forms;
using System.Net.Sockets;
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
        /// <summary>
        /// Updates the site check list.
        /// </summary>
        /// <param name="site_id">The site_id.</param>
        /// <param name="siteCheck">The site check.</param>
        /// <returns></returns>
        public int updateSiteCheckList(string site_id, string siteCheck)
        {

            if (m_userLoggedIn)
            {
                ArrayList parameter = new ArrayList();


                Parameter param1 = new Parameter(CmsMsgContent.Site_ID_Para, site_id);
                parameter.Add(param1);
                param1 = new Parameter(CmsMsgContent.SiteCheck_Para, siteCheck);
                parameter.Add(param1);
                return m_ic.UpdateOtherSiteSettings(parameter);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Updates the site network type list.
        /// </summary>
        /// <param name="site_id">The site_id.</param>
        /// <param name="siteNetworkType">Type of the site network.</param>
        /// <returns></returns>
        public int UpdateSiteNetworkTypeList(string site_id, string siteNetworkType)
        {

            if (m_userLoggedIn)
            {
                ArrayList parameter = new ArrayList();


                Parameter param1 = new Parameter(CmsMsgContent.Site_ID_Para, site_id);
                parameter.Add(param1);
                param1 = new Parameter(CmsMsgContent.NetworkType_Para, siteNetworkType);
                parameter.Add(param1);
                return m_ic.UpdateOtherSiteSettings(parameter);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Inserts the other site settings.
        /// </summary>
        /// <param name="site_id">The site_id.</param>
        /// <param name="siteCheck">The site check.</param>
        /// <returns></returns>
        public int InsertOtherSiteSettings(string site_id,string siteCheck)
        {

            if (m_userLoggedIn)
            {
                ArrayList parameter = new ArrayList();
                
                return m_ic.addOtherSiteSettings(site_id, siteCheck);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Insert and Modify from client.
        /// Requests the site map list.
        /// </summary>
        /// <returns></returns>
        public int reqSiteMap()
        {
            if (m_userLoggedIn)
            {
               return m_ic.RequestSiteMapList();
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        public int ReqDefaultMap()
        {
            if (m_userLoggedIn) { 
                    ArrayList parameter = new ArrayList();
                    Parameter param1 = new Parameter(CmsMsgContent.Type_Para, "1");//type can not be null value
                    parameter.Add(param1); 
                    return m_ic.RequestDefaultSiteMap(parameter);
            }else{
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Adds the site map.
        /// </summary>
        /// <param name="uploadingpath">The uploadingpath.</param>
        /// <param name="site_id">The site_id.</param>
        /// <param name="videoViewID">The video view ID.</param>
        /// <param name="videoViewType">Type of the video view.</param>
        /// <param name="type">The type.</param>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        /// <returns></returns>
        public int AddSiteMap(string uploadingpath, string site_id, string videoViewID, int videoViewType,int type, string name, string description)
        {

            if (m_userLoggedIn)
            {
                SiteMapObj site_map = new SiteMapObj();
                
                site_map.siteID = site_id;
                site_map.type = type;
                site_map.name = name;
                site_map.description = description;
                
                site_map.videoViewID = videoViewID;
                site_map.videoViewType = videoViewType;


                return m_ic.insertSiteMap(uploadingpath, site_map.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Updates the name, description, type, site and video view of the site map.
        /// </summary>
        /// <param name="mapId">The map id.</param>
        /// <param name="site_id">The site_id.</param>
        /// <param name="view_id">The video view ID.</param>
        /// <param name="videoViewType">Type of the video view.</param>
        /// <param name="type">The type.</param>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        /// <returns></returns>
       public int UpdateSiteMapInfo(string mapId, string site_id,string view_id,int videoViewType, int type, string name, string description)
        {

            if (m_userLoggedIn)
            {
                SiteMapObj site_map = new SiteMapObj();
                
                site_map.siteID = site_id;
                site_map.type = type;
                site_map.name = name;
                site_map.description = description;
                site_map.mapID = mapId;
                site_map.videoViewID = view_id;
                site_map.videoViewType = videoViewType;


                return m_ic.updateSiteMapInfo(site_map.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Deletes the site map.
        /// </summary>
        /// <param name="mapId">The map id.</param>
        /// <returns></returns>
        public int DeleteSiteMap(string mapId)
        {

            if (m_userLoggedIn)
            {
                SiteMapObj site_map = new SiteMapObj();
                
                site_map.mapID = mapId;
                
                return m_ic.deleteSiteMap(site_map.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Updates the site map image with specified file.
        /// </summary>
        /// <param name="uploadingPath">The uploading path.</param>
        /// <param name="mapId">The map id.</param>
        /// <returns></returns>
        public int InsertSiteBitmap(string uploadingPath, string mapId)
        {

            if (m_userLoggedIn)
            {

                SiteMapObj site_map = new SiteMapObj();
            
                site_map.mapID = mapId;
                
                return m_ic.updateSiteMapImage(uploadingPath, site_map.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Updates the site map image with specified file.
        /// </summary>
        /// <param name="uploadingpath">The uploading path.</param>
        /// <param name="mapID">The map ID.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int UpdateSiteMapImage(string uploadingpath, string mapID)
        {
            if (mapID == null || mapID.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {

                SiteMapObj site_map = new SiteMapObj();
           
                site_map.mapID = mapID;
                return m_ic.updateSiteMapImage(uploadingpath, site_map.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Updates the site map preview with specified file.
        /// </summary>
        /// <param name="uploadingpath">The uploading path.</param>
        /// <param name="mapID">The map ID.</param>
        /// <returns></returns>
        public int UpdateSiteMapPreview(string uploadingpath, string mapID) { 

            if (mapID == null || mapID.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {
                SiteMapObj site_map = new SiteMapObj();
                site_map.mapID = mapID;
                return m_ic.updateSiteMapPreview(uploadingpath, site_map.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Updates the site map custom images with specified file.
        /// </summary>
        /// <param name="uploadingpath">The uploading path.</param>
        /// <param name="index">The index.</param>
        /// <param name="mapID">The map ID.</param>
        /// <returns></returns>
        public int UpdateSiteMapCustomImages(string uploadingpath, int index, string mapID)
        {
            if (mapID == null || mapID.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {
                SiteMapObj site_map = new SiteMapObj();
                site_map.mapID = mapID;
                return m_ic.UpdateSiteMapCustomImages(uploadingpath, index, site_map.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Updates the site map data file with specified file.
        /// </summary>
        /// <param name="uploadingPath">The uploadingpath.</param>
        /// <param name="mapID">The Map ID.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int UpdateSiteMapDataFile(string uploadingPath, string mapID)
        {
            if (mapID == null || mapID.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {

                SiteMapObj site_map = new SiteMapObj();
       
                site_map.mapID = mapID;
                

                return m_ic.updateSiteMapDataFile(uploadingPath, site_map.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Gets the site map image.
        /// </summary>
        /// <param name="image_id">The image_id.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int GetSiteMapImage(string image_id)
        {
            if (image_id == null || image_id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }

            if (m_userLoggedIn)
            {
                SiteMapObj site_map = new SiteMapObj();
               
                site_map.mapID = image_id;

                return m_ic.getSiteMapPicture(site_map.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Gets the site map preview.
        /// </summary>
        /// <param name="image_id">The image id.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int GetSiteMapPreview(string image_id)
        {
            if (image_id == null || image_id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }

            if (m_userLoggedIn)
            {
                SiteMapObj site_map = new SiteMapObj();

                site_map.mapID = image_id;

                return m_ic.getSiteMapPreview(site_map.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Gets the site map data file.
        /// </summary>
        /// <param name="image_id">The image_id.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int GetSiteMapDataFile(string image_id)
        {
            if (image_id == null || image_id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }

            if (m_userLoggedIn)
            {
                SiteMapObj site_map = new SiteMapObj();

                site_map.mapID = image_id;

                return m_ic.getSiteMapDataFile(site_map.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Gets the site map custom images files.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="image_id">The image_id.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int GetSiteMapCustomImagesFiles(int index, string image_id)
        {
            if (image_id == null || image_id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }

            if (m_userLoggedIn)
            {
                SiteMapObj site_map = new SiteMapObj();

                site_map.mapID = image_id;
                site_map.name = index.ToString();//Use Name to store the index to request.

                return m_ic.GetSiteMapCustomImagesFiles(site_map.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Updates the "site" table with the new "site map ID" to link the site to the site map.

        /// </summary>
        /// <param name="siteId">The site_ID.</param>
        /// <param name="mapID">The MapID.</param>
        /// <returns></returns>
        public int UpdateSiteMapIDinSiteTable(string siteId, string mapID)
        {

            if (m_userLoggedIn)
            {
                ArrayList parameter = new ArrayList();


                Parameter param1 = new Parameter(CmsMsgContent.Site_ID_Para, siteId);
                parameter.Add(param1);
                param1 = new Parameter(CmsMsgContent.SiteMap_ID_Para, mapID);
                parameter.Add(param1);
                return m_ic.updateSite(parameter);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Gets the site short form table.
        /// </summary>
        /// <returns></returns>
        public int GetSiteShortFormTable()
        {
            if (m_userLoggedIn)
            {
                ArrayList parameter = new ArrayList();
                return m_ic.reqSiteShortForm(parameter);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Gets the site map access CTRL by group ID.
        /// </summary>
        /// <param name="groupID">The group ID.</param>
        /// <returns></returns>
        public int GetSiteMapAccessCtrlByGroupID(string groupID)
        {
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();

                Parameter param1 = new Parameter(CmsMsgContent.Group_ID_Para, groupID);
                parameters.Add(param1);
                return m_ic.reqSiteMapAccessCtrlByGroupID(parameters);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
        /// <summary>
        /// Gets the site map access CTRL by group ID.
        /// </summary>
        /// <returns></returns>
        public int GetSiteMapAccessCtrlByGroupID()
        {
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();

                Parameter param1 = new Parameter(CmsMsgContent.Group_ID_Para, m_groupID);
                parameters.Add(param1);
                return m_ic.reqSiteMapAccessCtrlByGroupID(parameters);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Updates the site map access CTRL.
        /// </summary>
        /// <param name="sitemapID">The sitemap ID.</param>
        /// <param name="groupID">The group ID.</param>
        /// <returns></returns>
        public int UpdateSiteMapAccessCtrl(string sitemapID, string groupID)
        {
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();

                Parameter param1 = new Parameter(CmsMsgContent.SiteMap_ID_Para, sitemapID);
                parameters.Add(param1);
                param1 = new Parameter(CmsMsgContent.Group_ID_Para, groupID);
                parameters.Add(param1);
                return m_ic.UpdateSiteMapAccessTable(parameters);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Deletes the site map access CTRL.
        /// </summary>
        /// <param name="sitemapID">The sitemap ID.</param>
        /// <param name="groupID">The group ID.</param>
        /// <returns></returns>
        public int DeleteSiteMapAccessCtrl(string sitemapID, string groupID)
        {
            if (m_userLoggedIn)
            {
                ArrayList parameters = new ArrayList();

                Parameter param1 = new Parameter(CmsMsgContent.SiteMap_ID_Para, sitemapID);
                parameters.Add(param1);
                param1 = new Parameter(CmsMsgContent.Group_ID_Para, groupID);
                parameters.Add(param1);
                return m_ic.DeleteSiteMapAccessRecord(parameters);
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }
    }
}
