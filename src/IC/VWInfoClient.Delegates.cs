using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using GarraRex.Objects;


namespace IC
{
	public partial class VWInfoClient
	{
		#region Defining delegate				
		// event handler delegate        
        /// <summary>
        /// Delegate of events
        /// </summary>
        /// <param name="sender"></param>
        public delegate void NumofCamReceivedEvent(object sender, int siteID, int numOfCam);
		/// <summary>
		/// Delegate of standby unit settings.
		/// </summary>
		/// <param name="sender"></param>
        public delegate void StandbyUnitSettingsReceivedEvent(object sender, bool isStandbyUnit, bool isActive);
		/// <summary>
		/// Delegate of group information
		/// </summary>
        /// <param name="sender"></param>
        public delegate void GroupInfoReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id);
		/// <summary>
		/// Delegate of lost site count
		/// </summary>
        /// <param name="sender"></param>
        public delegate void LostSiteCountReceivedEvent(object sender, int lostsite, int allsite);
		/// <summary>
		/// Delegate of XML update broadcast
		/// </summary>
		/// <param name="sender"></param>
		public delegate void XMLUpdatedBroadcastReceivedEvent(object sender, XMLUpdatedBroadcastMsg msg);
        /// <summary>
        /// Delegate of event
        /// </summary>
        /// <param name="sender"></param>
        public delegate void SiteEventsReceviedEvent(object sender, string siteID, ArrayList eventsList);
        /// <summary>
        /// Delegate of site list
        /// </summary>
        /// <param name="sender"></param>		
		public delegate void SiteListReceivedEvent(object sender, DataSet ds,int msg_id);
        /// <summary>
        /// Delegate of main user list
        /// </summary>
        /// <param name="sender"></param>		
		public delegate void UserInfoReceivedEvent(object sender, UserInfoObj[] users, int msg_id);
        /// <summary>
        /// Delegate of server list
        /// </summary>
        /// <param name="sender"></param>		
		public delegate void ServerReceivedEvent(object sender, ServerObj[] serverobj);
        /// <summary>
        /// Delegate of site list
        /// </summary>
        /// <param name="sender"></param>		
		public delegate void SiteReceivedEvent(object sender, SiteObj[] siteobj);
		/// <summary>
		/// Delegate of site list including deleted sites
		/// </summary>
		/// <param name="sender"></param>		
		public delegate void IncludeDeletedSiteReceivedEvent(object sender, SiteObj[] siteobj);
		/// <summary>
        /// Delegate of site map list
        /// </summary>
        /// <param name="sender"></param>		
		public delegate void SiteMapReceivedEvent(object sender, SiteMapObj[] ds);
        /// <summary>
        /// Delegate of login success
        /// </summary>
        /// <param name="sender"></param>		
		public delegate void UserLoginEvent(object sender, string user_id, string group_id);
        /// <summary>
        /// Delegate of user rights
        /// </summary>
        /// <param name="sender"></param>		
		public delegate void UserRightEvent(object sender, int[] rights);
        /// <summary>
        /// Delegate of the registration of the specific event in the network application
        /// </summary>
        public delegate void UserRegisteredEvent(object sender, bool isRegistered);
        /// <summary>
        /// Delegate of events
        /// </summary>
        /// <param name="sender"></param>
        public delegate void UpdateSysStatusEvent(object sender);

        #region Delegate of video view
        /// <summary>
        /// Delegate of video view object notification
        /// </summary>		
        /// <param name="sender"></param>
        public delegate void MyVideoViewInsertedEvent(object sender,string new_id);
        /// <summary>
		/// Delegate of video view object notification
		/// </summary>		
		/// <param name="sender"></param>
        public delegate void GroupVideoViewInsertedEvent(object sender,string new_id);
		/// <summary>
		/// get my video view event 
		/// </summary>
        /// <param name="VideoViewNodes"></param>		
		public delegate void MyVideoViewReceivedEvent(object sender, VideoViewNode[] videoViewNodes);
		/// <summary>
		/// get group video view event 
		/// </summary>
        /// <param name="VideoViewNodes"></param>		
		public delegate void GroupVideoViewReceivedEvent(object sender, VideoViewNode[] videoViewNodes);        
        /// <summary>
        /// Update matrix video view acknowledgement
        /// </summary>
        public delegate void UpdateMatrixVideoViewAckReceivedEvent(object sender, bool isSuccess);
        /// <summary>
        /// Sync site matrix notification
        /// </summary>		
        public delegate void SyncSiteMatrixAckReceivedEvent(object sender, int siteMatrixID, int matrixVideoViewID, int mode);
        /// <summary>
        /// Update matrix vv from cms broadcast notification
        /// </summary>		
        public delegate void MatrixVideoViewReceivedEvent(object sender, DataSet ds); 
        /// <summary>
        /// Update site matrix notification
        /// </summary>		
        public delegate void UpdateSiteMatrixAckReceivedEvent(object sender, int errorCode);	
        /// <summary>
        /// Delegate of video view object notification
        /// </summary>
        public delegate void MatrixVideoViewXMLFileReceivedEvent(object sender, string filename, int ID, int msg_id);
        #endregion
        /// <summary>
        /// Delegate of event notification
        /// </summary>		
        public delegate void NewAlarmImageLogReceivedEvent(object sender, AlarmImage image);
		
        /// <summary>
		/// Delegate of TXer event notification
		/// </summary>		
		public delegate void TxerBroadcastEventEvent(object sender, TxerBroadcastEventObj bEvtObj);
		/// <summary>
		/// Delegate of TXer connection information notification
		/// </summary>		
		public delegate void TxerConnectionReportedEvent(object sender, TxerBroadcastConnObj txconnobj);
		/// <summary>
		/// Delegate of event notification in site matrix
		/// </summary>		
		public delegate void NXRReceivedEvent(object sender, NXR[] nxrs);
		/// <summary>
		/// Delegate of NXR insertion
		/// </summary>		
		public delegate void NXRInsertEvent(object sender, string newID, string nxr_name);
		/// <summary>
		/// Delegate of register site
		/// </summary>		
		public delegate void SiteInsertedEvent(object sender, string new_site_id);
		/// <summary>
		/// Delegate of update site matrix
		/// </summary>
		public delegate void SiteMatrixUpdatedEvent(object sender, VideoQuality videoQuality);
		/// <summary>
		/// Delegate of update site matrix
		/// </summary>
        public delegate void SiteMatrixReceivedEvent(object sender, TableSiteMatrix siteMatrix);
		/// <summary>
		/// Delegate of get site matrix acknowledgement
		/// </summary>
        public delegate void GetSiteMatrixAckReceivedEvent(object sender, bool isSuccess);
		/// <summary>
		/// Delegate of connection information
		/// </summary>
        public delegate void GetConnectionInfoReceivedEvent(object sender, ArrayList componentList);
		/// <summary>
		/// Delegate of showing the monitor identity in site matrix
		/// </summary>
        public delegate void ShowMonitorIdentityInSiteMatrixEvent(object sender, int type);
        /// <summary>
        /// Delegate of all site event notification
        /// </summary>		
        public delegate void GetAllSiteEventStatusInAllSiteMatrix(object sender, string nm_id);
		/// <summary>
		/// Delegate of number of site
		/// </summary>
		/// <param name="sender"></param>
		public delegate void SiteMatrixCountReceivedEvent(object sender,int count);
		/// <summary>
		/// Delegate of number of report
		/// </summary>
		/// <param name="sender"></param>
		public delegate void ReportCountEvent(object sender, int count);
		/// <summary>
		/// Delegate of report
		/// </summary>
		/// <param name="sender"></param>
		public delegate void ReportEvent(object sender, string filename);
		/// <summary>
		/// Delegate 
		/// </summary>
		/// <param name="sender"></param>
		public delegate void VideoViewXMLFileReceivedEvent(object sender, string filename, string ID);
		/// <summary>
		/// Delegate of site map picture
		/// </summary>
		/// <param name="sender"></param>
		public delegate void SiteMapPictureReceivedEvent(object sender, string filename, string mapID);
		/// <summary>
		/// Delegate of site map data file
		/// </summary>
		/// <param name="sender"></param>
		public delegate void SiteMapDataFileEvent(object sender, string filename, string mapID);
		/// <summary>
		/// Delegate of add new site map
		/// </summary>		
		public delegate void SiteMapInsertedEvent(object sender, string new_site_id);
		/// <summary>
		/// Delegate of number of site map preview
		/// </summary>
		/// <param name="sender"></param>
		public delegate void SiteMapPreviewFileEvent(object sender, string filename, string mapID);
		/// <summary>
		/// Delegate of site map access control
		/// </summary>
		/// <param name="sender"></param>
		public delegate void SiteMapAccessCtrlReceivedEvent(object sender, string[] siteMapID, string[] GroupID);
		/// <summary>
		/// Delegate of my Myvideo View
		/// </summary>
		/// <param name="sender"></param>
        public delegate void MyVideoViewTreeViewReceivedEvent(object sender, TreeView treeView);
		/// <summary>
		/// Delegate of group video View
		/// </summary>
		/// <param name="sender"></param>
        public delegate void GroupVideoViewTreeViewReceivedEvent(object sender, TreeView treeView);
		/// <summary>
		/// Delegate of Patrol Group Enable
		/// </summary>
		/// <param name="sender"></param>
		public delegate void PatrolGroupEnableReceivedEvent(object sender, bool isPatrolEnable);
		/// <summary>
		/// Delegate of Patrol schedul
		/// </summary>
		/// <param name="sender"></param>
		public delegate void ToBeDeletedPatrolScheduleByViewReceivedEvent(object sender,string[] toBeDeletedSchedule);		
		/// <summary>
		/// Raised with the list of patrol schedule IDs to be deleted by site, the counterpart of
		/// the by-view delegate above. The array may be empty, so handlers should not assume at
		/// least one entry.
		/// </summary>
		public delegate void ToBeDeletedPatrolScheduleBySiteReceivedEvent(object sender,string[] toBeDeletedSchedule);		
		/// <summary>
		/// Raised with patrol schedule rows as a DataSet. msg_id is passed through so a handler can
		/// tell which message the rows belong to.
		/// </summary>
		public delegate void PatrolScheduleReceivedEvent(object sender, DataSet ds,int msg_id);
		/// <summary>
		/// Raised with the ID the server assigned to a newly inserted patrol schedule, as a string.
		/// </summary>
		public delegate void PatrolScheduleIDReceivedEvent(object sender, string newPatrolScheduleID);
        /// <summary>
        /// Raised when a patrol schedule broadcast message for the site matrix arrives. The whole
        /// message object is handed over, not separate fields.
        /// </summary>
        public delegate void PatrolScheduleBroadcastMsgReceivedEvent(object sender, SiteMatrixPatrolScheduleMsg msg);
		/// <summary>
		/// Raised with one enable flag per entry of the site matrix patrol schedule. The array
		/// order is the order the handler must index by.
		/// </summary>
		public delegate void SiteMatrixPatrolScheduleEnableSettingReceivedEvent(object sender, bool[] smPatrolScheduleEnableList);
		/// <summary>
		/// Raised with the patrol view list of one monitor, wrapped in a MonitorPatrolSchedule.
		/// </summary>
		public delegate void SiteMatrixPatrolViewListReceivedEvent(object sender, MonitorPatrolSchedule monitorPatrolSch);
		/// <summary>
		/// Delegate of View List
		/// </summary>
		/// <param name="sender"></param>
		public delegate void ViewListReceivedEvent(object sender, DataSet ds, int msg_id);
		/// <summary>
		/// Raised with the recording settings of NXR units, one array element per setting object.
		/// </summary>
		public delegate void NXRRecSettingReceivedEvent(object sender, NXRRecSetting[] nxrSettings);
        /// <summary>
		/// Delegate of SystemSettings
		/// </summary>
		/// <param name="sender"></param>
		public delegate void SystemSettingsReceivedEvent(object sender, SystemSettings[] settings);
		/// <summary>
		/// Delegate of SystemSettings
		/// </summary>
		/// <param name="sender"></param>
		public delegate void SystemInfoReceivedEvent(object sender, SystemInfoObj systemInfo);
		/// <summary>
		/// Raised when a database sync update fails. The error code is a string, not a number, so
		/// handlers compare it as text.
		/// </summary>
		public delegate void UpdateDBSyncErrorEvent(object sender, string errorCode);
		/// <summary>
		/// Foreign TXer
		/// </summary>
		/// <param name="sender"></param>
		public delegate void TxerReadyEvent(object sender, string server_id, string site_id, string ip, short port);
		/// <summary>
		/// Raised when a foreign TXer reports an error. The site is given by ID and name, and the
		/// error code is a short.
		/// </summary>
		public delegate void TxerErrorEvent(object sender, string site_id,string site_name ,short errorCode);
		/// <summary>
		/// Raised with only the sender. A handler must fetch any TXer state it needs itself.
		/// </summary>
		public delegate void TxerRefreshEvent(object sender);
		/// <summary>
		/// Contacting the CM
		/// </summary>
		/// <param name="sender"></param>
		public delegate void SiteContactPersonReceivedEvent(object sender, SiteContactPersonObj[] contactpersonobj,int msg_id);
		/// <summary>
		/// Raised with key holder objects. The parameter keeps the name contactpersonobj from the
		/// contact person delegate, but its type here is KeyHolderObj[].
		/// </summary>
		public delegate void KeyHolderReceivedEvent(object sender, KeyHolderObj[] contactpersonobj, int msg_id);		
		/// <summary>
		/// Delegate of reference picture broadcast
		/// </summary>
		/// <param name="sender"></param>
		public delegate void ReferencePicBroadcastMsgReceivedEvent(object sender, ReferencePictureMsg msg);
		/// <summary>
		/// Delegate of site matrix spot association broadcast
		/// </summary>
		/// <param name="sender"></param>
		public delegate void SiteMatrixSpotAssociationMsgReceivedEvent(object sender, SiteMatrixSpotAssociationBroadcastMsg msg);
		
		/// <summary>
		/// Raised with a command string and the DataSet it relates to. The handler decides what to
		/// do from the cmd value.
		/// </summary>
		public delegate void SiteCheckDataSetEvent(object sender, string cmd, DataSet ds);
		/// <summary>
		/// Raised with the site check list as a DataSet, without a msg_id.
		/// </summary>
		public delegate void SiteCheckListReceivedEvent(object sender, DataSet ds);
		/// <summary>
		/// Raised when a single site check object is broadcast.
		/// </summary>
		public delegate void SiteCheckBroadcastEvent(object sender, SiteCheckObj sitecheckobj);
		/// <summary>
		/// Delegate of support tool SQL data
		/// </summary>
		/// <param name="sender"></param>
		public delegate void SupportToolSQLDataReceivedEvent(object sender, DataSet ds);
		#endregion

    } //end of class VWInfoClient.		
	
}
