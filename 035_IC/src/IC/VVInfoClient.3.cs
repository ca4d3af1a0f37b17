using System.Collections.Generic;
using System.Net.Sockets;
using VideoOS.Controls;
using IC.GarraRex;
using VideoViewXml;
using GarraRex;
using TVCDXml;
using PatrolSchedules;
using VPGXmlStruct;
namespace IC
{
    public partial class VVInfoClient
    {
        /// <summary>
        /// The event field is null until a handler subscribes, so raising it without a null check
        /// throws NullReferenceException when nobody listens.
        /// </summary>
        public event SiteMapCustomImageDataFileEvent OnSiteMapCustomImageDataFileEvent;
        /// <summary>
        /// Data is passed by ref, so any handler may replace the array. With several subscribers,
        /// each one sees the array left by the one before, and the raiser gets the last assignment
        /// back.
        /// </summary>
        public delegate void SiteMapCustomImageDataFileEvent(ref byte[] data);

        public event SiteMapPreviewFileEvent OnSiteMapPreviewFileEvent;
        public delegate void SiteMapPreviewFileEvent(SiteMapPreview siteMapPreviewFile);

        public event DefaultSiteMapReceivedEvent OnDefaultSiteMapReceivedEvent;
        /// <summary>
        /// This carries no payload, so handlers must fetch the default map themselves once it
        /// fires.
        /// </summary>
        public delegate void DefaultSiteMapReceivedEvent();

        public event StandbyUnitSettingsReceivedEvent OnStandbyUnitSettingsReceivedEvent;
        public delegate void StandbyUnitSettingsReceivedEvent(VT500.XmlFile.StandbyUnitSettings StandbyUnitSettings);

        public event UpdateDBSyncErrorEvent OnUpdateDBSyncErrorEvent;
        /// <summary>
        /// This carries no error details; handlers only learn that a sync error state changed.
        /// </summary>
        public delegate void UpdateDBSyncErrorEvent();

        public event SiteMapAccessCtrlReceivedEvent OnSiteMapAccessCtrlReceivedEvent;
        public delegate void SiteMapAccessCtrlReceivedEvent(SiteMapAccessCtrl siteMapAccessCtrlFile);

        public event SiteMapPictureReceivedEvent OnSiteMapPictureReceivedEvent;
        public delegate void SiteMapPictureReceivedEvent(SiteMapPicture siteMapPictureFile);

        public event VideoViewXMLFileReceivedEvent OnVideoViewXMLFileReceivedEvent;
        public delegate void VideoViewXMLFileReceivedEvent(VideoViewXMLFile Files);

        public event GroupVideoViewReceivedEvent OnGroupVideoViewReceivedEvent;
        public delegate void GroupVideoViewReceivedEvent(GroupVideoView GroupVideoViewFile, string GroupVideoViewName);

        public event MyVideoViewReceivedEvent OnMyVideoViewReceivedEvent;
        public delegate void MyVideoViewReceivedEvent(MyVideoView myViewFile, string strViewName);

        public event MyVideoViewInsertedEvent OnMyVideoViewInsertedEvent;
        public delegate void MyVideoViewInsertedEvent(MyVideoView myViewFile, string strViewName);

        public event GroupVideoViewInsertedEvent OnGroupVideoViewInsertedEvent;
        public delegate void GroupVideoViewInsertedEvent(GroupVideoView GroupVideoViewFile, string GroupVideoViewName);

        public event GroupVideoViewTreeViewReceivedEvent OnGroupVideoViewTreeViewReceivedEvent;
        /// <summary>
        /// The application is passed by ref, so a handler can swap the caller's reference. Later
        /// handlers and the raiser then see the replacement.
        /// </summary>
        public delegate void GroupVideoViewTreeViewReceivedEvent(ref ICApplication parentApp);

        public event MyVideoViewTreeViewReceivedEvent OnMyVideoViewTreeViewReceivedEvent;
        public delegate void MyVideoViewTreeViewReceivedEvent(ref ICApplication parentApp);

        public event CameraImageReceivedEvent OnCameraImageReceivedEvent;
        public delegate void CameraImageReceivedEvent(string fileName);

        public event PatrolScheduleTableReceivedEvent OnPatrolScheduleTableReceivedEvent;
        public delegate void PatrolScheduleTableReceivedEvent ( ScheduleTable schedule );        

        public event AllPatrolScheduleReceivedEvent OnAllPatrolScheduleReceivedEvent;
        /// <summary>
        /// The table is passed by ref, so a handler that assigns a new Hashtable replaces the
        /// caller's table. Changing entries affects every later handler, because they all share one
        /// instance.
        /// </summary>
        public delegate void AllPatrolScheduleReceivedEvent ( ref System.Collections.Hashtable scheduleHashtable ); 

        public event PatrolViewListTableReceivedEvent OnPatrolViewListTableReceivedEvent;
        public delegate void PatrolViewListTableReceivedEvent ( ViewListTable viewListTable );

        public event PatrolEnableSettingTableReceivedEvent OnPatrolEnableSettingTableReceivedEvent;
        public delegate void PatrolEnableSettingTableReceivedEvent(EnableSettingTable EST);

        public event PatrolScheduleReceivedEvent OnPatrolScheduleReceivedEvent;
        public delegate void PatrolScheduleReceivedEvent(string patrolscheduleName);

        public event PatrolScheduleIDReceivedEvent OnPatrolScheduleIDReceivedEvent;
        public delegate void PatrolScheduleIDReceivedEvent(string patrolscheduleID);

        public event ViewListReceivedEvent OnViewListReceivedEvent;
        public delegate void ViewListReceivedEvent ( ViewList_t pViewList );

        public event SiteListReceivedEvent OnSiteListReceivedEvent;
        public delegate void SiteListReceivedEvent ( MapCommon.List_t pList );

        public event PatrolGroupEnableReceivedEvent OnPatrolGroupEnableReceivedEvent;
        /// <summary>
        /// Both lists are passed by ref, so handlers can fill them or replace them. The raiser
        /// reads back whatever the last handler left, and may get null if a handler assigns null.
        /// </summary>
        public delegate void PatrolGroupEnableReceivedEvent ( ref List<string> displayContrl,ref List<string> selectControl );

        public event SupportToolSQLDataReceivedEvent OnSupportToolSQLDataReceivedEvent;
        /// <summary>
        /// This carries no payload; the received data has to be read from elsewhere.
        /// </summary>
        public delegate void SupportToolSQLDataReceivedEvent();
    }
}
