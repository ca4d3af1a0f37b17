/*
 * Wires a freshly built VVIC connection object to this client and relays each event it raises to
 * this client's own public events. Init builds m_ic, subscribes a private handler to every VVIC
 * event, clears m_connected and finally sets m_init. Most handlers simply re-raise their public
 * event with this client as sender. Reply handlers that carry a msg_id instead send the payload to
 * one listener only: the one whose Target matches the delegate stored under that msg_id in
 * m_delegateHash, after which the entry is removed. The request side that fills m_delegateHash
 * must therefore store a delegate before its reply can arrive.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GarraRex.DebugTools;
using GarraRex.Objects;


namespace IC
{    
    public partial class VVInfoClient
    {
        /// <summary>
        /// Builds the connection object and subscribes every handler; clientType goes straight to
        /// the VVIC constructor. Init does not detach handlers from an earlier m_ic, it only
        /// overwrites the field, so a repeated call leaves any older instance still pointing at
        /// this client's handlers. m_init is set last, so if the constructor or any subscription
        /// throws, m_init keeps its earlier value.
        /// </summary>
        private void Init(string clientType)
        {
            // Every subscription below attaches to this new instance, so it must exist before any
            // of them.
            m_ic = new VVIC(clientType);
            // Both plain errors and result errors go to the same handler, so listeners downstream
            // see no difference between the two.
            m_ic.OnError                                    += new ICControl.ErrorEvent(m_ic_OnError);
            m_ic.OnResultError                              += new ICControl.ErrorEvent(m_ic_OnError);
            m_ic.OnLogin                                    += new ICControl.LoginEvent(m_ic_OnLogin);
            m_ic.OnConnected                                += new ICControl.ConnectEvent(m_ic_OnConnected);
            m_ic.OnConnectFailEvent += new ICControl.ConnectFailEvent(m_ic_OnConnectFailEvent);
            m_ic.OnDisconnected                             += new ICControl.DisconnectEvent(m_ic_OnDisconnected);
            m_ic.OnTxerConnectionReportedEvent              += new VVIC.TxerConnectionReportedEvent(m_ic_OnTxerConnectionReportedEvent);
            m_ic.OnTxerBroadcastEventEvent                  += new VVIC.TxerBroadcastEventEvent(m_ic_OnTxerBroadcastEventEvent);
            m_ic.OnSiteCheckBroadcastEvent                  += new VVIC.SiteCheckBroadcastEvent(m_ic_OnSiteCheckBroadcastEvent);
            m_ic.OnUserLoginEvent                           += new VVIC.UserLoginEvent(m_ic_OnUserLoginEvent);

            // Server and site lists, and the empty-reply case, each have their own handler, so a
            // caller waiting on a reply sees the empty case through its own event.
            m_ic.OnServerReceivedEvent                      += new VVIC.ServerReceivedEvent(m_ic_OnServerReceivedEvent);
            m_ic.OnSiteReceivedEvent                        += new VVIC.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            m_ic.OnGetNothingEvent                          += new VVIC.GetNothingEvent(m_ic_OnGetNothingEvent);

            m_ic.OnUpdateUserGroupIndividualSwitchMonitoringRightEvent += new VVIC.UpdateUserGroupIndividualSwitchMonitoringRightEvent(m_ic_OnUpdateUserGroupIndividualSwitchMonitoringRightEvent);

            m_ic.OnSiteCheckListReceivedEvent              += new VVIC.SiteCheckListReceivedEvent(m_ic_OnSiteCheckListReceivedEvent);
            m_ic.OnUserRightEvent                           += new VVIC.UserRightEvent(m_ic_OnUserRightEvent);
            m_ic.OnCustomerReceivedEvent                    += new VVIC.CustomerReceivedEvent(m_ic_OnCustomerReceivedEvent);
            m_ic.OnContactPersonReceivedEvent               += new VVIC.ContactPersonReceivedEvent(m_ic_OnContactPersonReceivedEvent);
            m_ic.OnSiteContactPersonReceivedEvent           += new VVIC.SiteContactPersonReceivedEvent(m_ic_OnSiteContactPersonReceivedEvent);
            m_ic.OnSiteInsertedEvent                        += new VVIC.SiteInsertedEvent(m_ic_OnSiteInsertedEvent);
            m_ic.OnSiteUpdatedEvent                         += new VVIC.SiteUpdatedEvent(m_ic_OnSiteUpdatedEvent);
            m_ic.OnKeyHolderReceivedEvent                   += new VVIC.KeyHolderReceivedEvent(m_ic_OnKeyHolderReceivedEvent);
            m_ic.OnContactPersonReceivedWithCompany         += new VVIC.ContactPersonReceivedWithCompanyEvent(m_ic_OnContactPersonReceivedWithCompany);
            
            m_ic.OnGroupReceivedEvent                       += new VVIC.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent);
            m_ic.OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent += new VVIC.GetUserGroupIndividualSwitchMonitoringRightReceivedEvent(m_ic_OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent);
            m_ic.OnAccessCtrlReceivedEvent                  += new VVIC.AccessCtrlReceivedEvent(m_ic_OnAccessCtrlReceivedEvent);
            // Query replies, user info and data sets arrive as separate VVIC events, each with its
            // own one-to-one handler.
            m_ic.OnDataByQueryReceivedEvent                 += new VVIC.DataByQueryReceivedEvent(m_ic_OnDataByQueryReceivedEvent);
            m_ic.OnUserInfoReceivedEvent                    += new VVIC.UserInfoReceivedEvent(m_ic_OnUserInfoReceivedEvent);
            m_ic.OnTxerReadyEvent                           += new VVIC.TxerReadyEvent(m_ic_OnTxerReadyEvent);
            m_ic.OnTxerErrorEvent                           += new VVIC.TxerErrorEvent(m_ic_OnTxerErrorEvent);
            m_ic.OnTxerRefreshEvent                         += new VVIC.TxerRefreshEvent(m_ic_OnTxerRefreshEvent);
            m_ic.OnDataSetEvent                             += new VVIC.DataSetEvent(m_ic_OnDataSetEvent);
            m_ic.OnSiteCheckDataSetEvent                    += new VVIC.SiteCheckDataSetEvent(m_ic_OnSiteCheckDataSetEvent);
            m_ic.OnAlarmImageLogReceivedEvent               += new VVIC.AlarmImageLogReceivedEvent(m_ic_OnAlarmImageLogReceivedEvent);
            m_ic.OnNewAlarmImageLogReceivedEvent            += new VVIC.NewAlarmImageLogReceivedEvent(m_ic_OnNewAlarmImageLogReceivedEvent);
            m_ic.OnReportEvent                              += new VVIC.ReportEvent(m_ic_OnReportEvent);
            m_ic.OnReportCountEvent                         += new VVIC.ReportCountEvent(m_ic_OnReportCountEvent);
            m_ic.OnFileEvent                                += new VVIC.FileEvent(m_ic_OnFileEvent);
            m_ic.OnCameraObjLogReceivedEvent                += new VVIC.CameraObjLogReceivedEvent(m_ic_OnCameraObjLogReceivedEvent);
            m_ic.OnSystemSettingsReceivedEvent              += new VVIC.SystemSettingsReceivedEvent(m_ic_OnSystemSettingsReceivedEvent);

            m_ic.OnUpdateSysStatusEvent                     += new VVIC.UpdateSysStatusEvent(m_ic_OnUpdateSysStatusEvent);
            m_ic.OnSystemInfoReceivedEvent                  += new VVIC.SystemInfoReceivedEvent(m_ic_OnSystemInfoReceivedEvent);
            m_ic.OnIncludeDeletedSiteReceivedEvent          += new VVIC.IncludeDeletedSiteReceivedEvent(m_ic_OnIncludeDeletedSiteReceivedEvent);
            m_ic.OnLostSiteCountReceivedEvent               += new VVIC.LostSiteCountReceivedEvent(m_ic_OnLostSiteCountReceivedEvent);
            m_ic.OnSiteEventsReceviedEvent                  += new VVIC.SiteEventsReceviedEvent(m_ic_OnSiteEventsReceviedEvent);
            m_ic.OnGetSiteCheckResultReceviedEvent          += new VVIC.GetSiteCheckResultReceviedEvent(m_ic_OnGetSiteCheckResultReceviedEvent);
            m_ic.OnGetConnectionInfoReceivedEvent           += new VVIC.GetConnectionInfoReceivedEvent(m_ic_OnGetConnectionInfoReceivedEvent);
            m_ic.OnStandbyUnitSettingsReceivedEvent         += new VVIC.StandbyUnitSettingsReceivedEvent(m_ic_OnStandbyUnitSettingsReceivedEvent);
            m_ic.OnUpdateDBSyncErrorEvent                   += new VVIC.UpdateDBSyncErrorEvent(m_ic_OnUpdateDBSyncErrorEvent);
            m_ic.OnSystemSettingsUpdated                    += new VVIC.SystemSettingsUpdatedEvent(m_ic_OnSystemSettingsUpdated);
            m_ic.OnDeleteSiteReceivedEvent                  += new VVIC.DeleteSiteReceivedEvent(m_ic_OnDeleteSiteReceivedEvent);
            m_ic.OnCheckUserAccountReceivedEvent            += new VVIC.CheckUserAccountReceivedEvent(m_ic_OnCheckUserAccountReceivedEvent);
            m_ic.OnSiteMapInsertedEvent                     += new VVIC.SiteMapInsertedEvent(m_ic_OnSiteMapInsertedEvent);
            m_ic.OnSiteMapReceivedEvent                     += new VVIC.SiteMapReceivedEvent(m_ic_OnSiteMapReceivedEvent);
            m_ic.OnSiteMapDataFileEvent                     += new VVIC.SiteMapDataFileEvent(m_ic_OnSiteMapDataFileEvent);
            m_ic.OnSiteMapCustomImageDataFileEvent          += new VVIC.SiteMapCustomImageDataFileEvent(m_ic_OnSiteMapCustomImageDataFileEvent);
            m_ic.OnSiteMapPreviewFileEvent                  += new VVIC.SiteMapPreviewFileEvent(m_ic_OnSiteMapPreviewFileEvent);
            m_ic.OnDefaultSiteMapReceivedEvent              += new VVIC.DefaultSiteMapReceivedEvent(m_ic_OnDefaultSiteMapReceivedEvent);
            m_ic.OnSiteMapPictureReceivedEvent              += new VVIC.SiteMapPictureReceivedEvent(m_ic_OnSiteMapPictureReceivedEvent);

            m_ic.OnGroupVideoViewReceivedEvent              += new VVIC.GroupVideoViewReceivedEvent(m_ic_OnGroupVideoViewReceivedEvent);
            m_ic.OnMyVideoViewReceivedEvent                 += new VVIC.MyVideoViewReceivedEvent(m_ic_OnMyVideoViewReceivedEvent);
            m_ic.OnVideoViewXMLFileReceivedEvent            += new VVIC.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
            m_ic.OnVideoViewInsertEvent                     += new VVIC.VideoViewInsertEvent(m_ic_OnVideoViewInsertEvent);
            m_ic.OnVideoViewTreeViewReceivedEvent           += new VVIC.VideoViewTreeViewReceivedEvent(m_ic_OnVideoViewTreeViewReceivedEvent);

            m_ic.OnSiteMapAccessCtrlReceivedEvent           += new VVIC.SiteMapAccessCtrlReceivedEvent(m_ic_OnSiteMapAccessCtrlReceivedEvent);
            m_ic.OnGlobalSiteCheckResultEvent               += new VVIC.GlobalSiteCheckResultEvent(m_ic_OnGlobalSiteCheckResultEvent);

            m_ic.OnCameraNameListReceivedEvent              += new VVIC.CameraNameListReceivedEvent(m_ic_OnCameraNameListReveivedEvent);

            m_ic.OnBookMarkReceivedEvent                    += new VVIC.BookMarkReceivedEvent(m_ic_OnBookMarkReceivedEvent);

            #region NXR

            // Two routes for NXR data: the plain event here and the msg_id-tagged one on the next
            // line. The tagged handler feeds the same public OnNXRReceivedEvent, but only to the
            // listener registered for that message.
            m_ic.OnNXRReceivedEvent                         += new VVIC.NXRReceivedEvent(m_ic_OnNXRReceivedEvent);
            m_ic.OnNXRWithDelegateReceivedEvent             += new VVIC.NXRWithDelegateReceivedEvent(m_ic_OnNXRWithDelegateReceivedEvent);
            m_ic.OnNXRRecSettingReceivedEvent               += new VVIC.NXRRecSettingReceivedEvent(m_ic_OnNXRRecSettingReceivedEvent);
            m_ic.OnNXRInsertEvent                           += new VVIC.NXRInsertEvent(m_ic_OnNXRInsertEvent);
            // Update and delete acknowledgements are passed on with the sender VVIC gave, not with
            // this client as sender.
            m_ic.OnNXRUpdatedAck                            += new VVIC.NXRUpdatedAck(m_ic_OnNXRUpdatedAck);
            m_ic.OnNXRDeletedAck                            += new VVIC.NXRDeletedAck(m_ic_OnNXRDeletedAck);

            #endregion NXR

            #region Event

            // Event settings and camera access rights are subscribed here like the other groups,
            // each to its own handler.
            m_ic.OnEventSettingReceivedEvent                += new VVIC.EventSettingReceivedEvent(m_ic_OnEventSettingReceivedEvent);
            m_ic.OnCameraAccessRightReceivedEvent           += new VVIC.CameraAccessRightReceivedEvent(m_ic_OnCameraAccessRightReceivedEvent);
            
            #endregion Event
            
            // The new m_ic starts out counted as disconnected, and nothing in Init opens a
            // connection. Any true value left from an earlier connection is dropped here.
            m_connected = false;

            // Patrol schedule, view list and site list replies: each VVIC event keeps a one-to-one
            // handler, as above.
            m_ic.OnPatrolScheduleReceivedEvent              += new VVIC.PatrolScheduleReceivedEvent(m_ic_OnPatrolScheduleReceivedEvent);
            m_ic.OnPatrolScheduleIDReceivedEvent            += new VVIC.PatrolScheduleIDReceivedEvent(m_ic_OnPatrolScheduleIDReceivedEvent);
            m_ic.OnViewListReceivedEvent                    += new VVIC.ViewListReceivedEvent(m_ic_OnViewListReceivedEvent);
            m_ic.OnSiteListReceivedEvent                    += new VVIC.SiteListReceivedEvent(m_ic_OnSiteListReceivedEvent);

            //for support tool
            m_ic.OnGetSiteNetworkTypeListReceivedEvent      += new VVIC.GetSiteNetworkTypeListReceivedEvent(m_ic_OnGetSiteNetworkTypeListReceivedEvent);           
            // Support-tool replies such as SQL data and the lists of patrol schedules to be
            // deleted get their own handlers, the same as the rest.
            m_ic.OnPatrolGroupEnableReceivedEvent           += new VVIC.PatrolGroupEnableReceivedEvent(m_ic_OnPatrolGroupEnableReceivedEvent);            
            m_ic.OnSupportToolSQLDataReceivedEvent          += new VVIC.SupportToolSQLDataReceivedEvent(m_ic_OnSupporToolSQLDataReceivedEvent);
            m_ic.OnToBeDeletedPatrolScheduleByViewReceivedEvent += new VVIC.ToBeDeletedPatrolScheduleByViewReceivedEvent(m_ic_OnToBeDeletedPatrolScheduleByViewReceivedEvent);
            m_ic.OnToBeDeletedPatrolScheduleBySiteReceivedEvent += new VVIC.ToBeDeletedPatrolScheduleBySiteReceivedEvent(m_ic_OnToBeDeletedPatrolScheduleBySiteReceivedEvent);
            m_ic.OnAlteredPatrolScheduleEvent               += new  VVIC.AlteredPatrolScheduleEvent(m_ic_OnAlteredPatrolScheduleEvent);
            m_ic.OnUpdateSiteNetworkTypeListReceivedEvent   += new VVIC.UpdateSiteNetworkTypeListReceivedEvent(m_ic_OnUpdateSiteNetworkTypeListReceivedEvent);

            //for AVS Matrix 
            m_ic.OnSiteMatrixPatrolViewListReceivedEvent    += new VVIC.SiteMatrixPatrolViewListReceivedEvent(m_ic_OnSiteMatrixPatrolViewListReceivedEvent);
            // Broadcast messages are subscribed here among the site matrix events and relayed
            // through their own handler.
            m_ic.OnBroadcastMsgEvent                        += new VVIC.BroadcastMsgEvent(m_ic_OnBroadcastMsgEvent);
            m_ic.OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent += new VVIC.AllSiteMatrixPatrolScheduleEnableSettingReceivedEvent(m_ic_OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent);
            m_ic.OnSiteMatrixReceivedEvent                  += new VVIC.SiteMatrixReceivedEvent(m_ic_OnSiteMatrixReceivedEvent);
            m_ic.OnSiteMatrixCountReceivedEvent             += new VVIC.SiteMatrixCountReceivedEvent(m_ic_OnSiteMatrixCountReceivedEvent);
            m_ic.OnGetSiteMatrixAckReceivedEvent            += new VVIC.GetSiteMatrixAckReceivedEvent(m_ic_OnGetSiteMatrixAckReceivedEvent);
            m_ic.OnAllSiteMatrixReceivedEvent               += new VVIC.AllSiteMatrixReceivedEvent(m_ic_OnAllSiteMatrixReceivedEvent);
            m_ic.OnAllOnlineSiteMatrixReceivedEvent         += new VVIC.AllOnlineSiteMatrixReceivedEvent(m_ic_OnAllOnlineSiteMatrixReceivedEvent);
            
            // Site matrix acknowledgements and matrix video view files each have their own
            // handler, so one reply type cannot trigger another's listeners.
            m_ic.OnUpdateMatrixVideoViewAckReceivedEvent    += new VVIC.UpdateMatrixVideoViewAckReceivedEvent(m_ic_OnUpdateMatrixVideoViewAckReceivedEvent);
            m_ic.OnUpdateSiteMatrixAckReceivedEvent         += new VVIC.UpdateSiteMatrixAckReceivedEvent(m_ic_OnUpdateSiteMatrixAckReceivedEvent);
            m_ic.OnMatrixVideoViewXMLFileReceivedEvent      += new VVIC.MatrixVideoViewXMLFileReceivedEvent(m_ic_OnMatrixVideoViewXMLFileReceivedEvent);
            m_ic.OnSyncSiteMatrixAckReceivedEvent           += new VVIC.SyncSiteMatrixAckReceivedEvent(m_ic_OnSyncSiteMatrixAckReceivedEvent);
            m_ic.OnGetAllOnlineSiteMatrixAckReceivedEvent   += new VVIC.GetAllOnlineSiteMatrixAckReceivedEvent(m_ic_OnGetAllOnlineSiteMatrixAckReceivedEvent);
            m_ic.OnGetMatrixVideoViewFileAckReceivedEvent   += new VVIC.GetMatrixVideoViewFileAckReceivedEvent(m_ic_OnGetMatrixVideoViewFileAckReceivedEvent);
            m_ic.OnAllSiteMatrixWithoutInfoReceivedEvent    += new VVIC.AllSiteMatrixWithoutInfoReceivedEvent(m_ic_OnAllSiteMatrixWithoutInfoReceivedEvent);
            
            m_ic.OnPatrolScheduleTableReceivedEvent         += new VVIC.PatrolScheduleTableReceivedEvent(m_ic_OnPatrolScheduleTableReceivedEvent);
            m_ic.OnPatrolViewListTableReceivedEvent         += new VVIC.PatrolViewListTableReceivedEvent(m_ic_OnPatrolViewListTableReceivedEvent);
            m_ic.OnPatrolEnableSettingTableReceivedEvent    += new VVIC.PatrolEnableSettingTableReceivedEvent(m_ic_OnPatrolEnableSettingTableReceivedEvent);
            m_ic.OnAllPatrolScheduleReceivedEvent           += new VVIC.AllPatrolScheduleReceivedEvent(m_ic_OnAllPatrolScheduleReceivedEvent);
            // Site-check requests and camera image replies are wired here as well. Each
            // subscription is independent of its neighbours, so their order has no effect.
            m_ic.OnRequestToDoSiteCheckEvent                += new VVIC.RequestToDoSiteCheckEvent(m_ic_OnRequestToDoSiteCheckEvent);
            m_ic.OnEnableSSEvent                            += new VVIC.EnableSSEvent(m_ic_OnEnableSSEvent);
            m_ic.OnSiteMatrixSpotSettingReceivedEvent       += new VVIC.SiteMatrixSpotSettingReceivedEvent(m_ic_OnSiteMatrixSpotSettingReceivedEvent);
            m_ic.OnCameraImageReceivedEvent                 += new VVIC.CameraImageReceivedEvent(m_ic_OnCameraImageReceivedEvent);
            m_ic.OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent += new VVIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent(m_ic_OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent);
            m_ic.OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent += new VVIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent(m_ic_OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent);
            // The two single-site change notices for the site matrix, for connection error and
            // event status, each keep their own handler.
            m_ic.OnASiteConnectionErrorChangedInASiteMatrix += new VVIC.ASiteConnectionErrorChangedInASiteMatrix(m_ic_OnASiteConnectionErrorChangedInASiteMatrix);
            m_ic.OnASiteEventStatusChangedInASiteMatrix += new VVIC.ASiteEventStatusChangedInASiteMatrix(m_ic_OnASiteEventStatusChangedInASiteMatrix);
            m_ic.OnSiteMatrixPatrolScheduleTableReceivedEvent += new VVIC.SiteMatrixPatrolScheduleTableReceivedEvent(m_ic_OnSiteMatrixPatrolScheduleTableReceivedEvent);
            m_ic.OnSiteMatrixPatrolViewListTableReceivedEvent += new VVIC.SiteMatrixPatrolViewListTableReceivedEvent(m_ic_OnSiteMatrixPatrolViewListTableReceivedEvent);

            m_ic.OnGetSiteMatrixLostListReceivedEvent += new VVIC.GetSiteMatrixLostListReceivedEvent(m_ic_OnGetSiteMatrixLostListReceivedEvent);

            // Acknowledgements for inserting, updating and deleting NXR site recording and
            // template info. Each one is a separate event.
            m_ic.OnInsertNXRSiteRecordingInfoAck += new VVIC.InsertNXRSiteRecordingInfoAck(m_ic_OnInsertNXRSiteRecordingInfoAck);
            m_ic.OnInsertNXRRecordingTemplateInfoAck += new VVIC.InsertNXRRecordingTemplateInfoAck(m_ic_OnInsertNXRRecordingTemplateInfoAck);
            m_ic.OnUpdateNXRSiteRecordingInfoAck += new VVIC.UpdateNXRSiteRecordingInfoAck(m_ic_OnUpdateNXRSiteRecordingInfoAck);
            m_ic.OnUpdateNXRRecordingTemplateInfoAck += new VVIC.UpdateNXRRecordingTemplateInfoAck(m_ic_OnUpdateNXRRecordingTemplateInfoAck);
            m_ic.OnDeleteNXRSiteRecordingInfoAck += new VVIC.DeleteNXRSiteRecordingInfoAck(m_ic_OnDeleteNXRSiteRecordingInfoAck);
            m_ic.OnDeleteAllNXRSiteRecordingInfoAck += new VVIC.DeleteAllNXRSiteRecordingInfoAck(m_ic_OnDeleteAllNXRSiteRecordingInfoAck);
            m_ic.OnDeleteNXRRecordingTemplateInfoAck += new VVIC.DeleteNXRRecordingTemplateInfoAck(m_ic_OnDeleteNXRRecordingTemplateInfoAck);
            m_ic.OnDeleteAllNXRRecordingTemplateInfoAck += new VVIC.DeleteAllNXRRecordingTemplateInfoAck(m_ic_OnDeleteAllNXRRecordingTemplateInfoAck);

            // The NXR-ID lookups, and both the single and the all-items recording info and
            // template replies, are tagged with a msg_id. Their handlers deliver only to the
            // caller stored for that msg_id.
            m_ic.OnGetNXRIDbySiteIDReceived += new VVIC.GetNXRIDbySiteIDReceived(m_ic_OnGetNXRIDbySiteIDReceived);
            m_ic.OnGetNXRIDbySiteSerialNoReceived += new VVIC.GetNXRIDbySiteSerialNoReceived(m_ic_OnGetNXRIDbySiteSerialNoReceived);
            m_ic.OnGetNXRSiteRecordingInfoReceivedEvent += new VVIC.GetNXRSiteRecordingInfoReceivedEvent(m_ic_OnGetNXRSiteRecordingInfoReceivedEvent);
            m_ic.OnGetAllNXRSiteRecordingInfoReceivedEvent += new VVIC.GetAllNXRSiteRecordingInfoReceivedEvent(m_ic_OnGetAllNXRSiteRecordingInfoReceivedEvent);
            m_ic.OnGetNXRSiteRecordingTemplateInfoReceivedEvent += new VVIC.GetNXRSiteRecordingTemplateInfoReceivedEvent(m_ic_OnGetNXRSiteRecordingTemplateInfoReceivedEvent);
            m_ic.OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent += new VVIC.GetAllNXRSiteRecordingTemplateInfoReceivedEvent(m_ic_OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent);
            // Event suspension add and delete results report a bool success flag, which is passed
            // on unchanged.
            m_ic.OnAddEventSuspenrionTimeReturnEvent += new VVIC.AddEventSuspenrionTimeReturnEvent(m_ic_OnAddEventSuspenrionTimeReturnEvent);
            m_ic.OnDeleteEventSuspenrionTimeReturnEvent += new VVIC.DeleteEventSuspenrionTimeReturnEvent(m_ic_OnDeleteEventSuspenrionTimeReturnEvent);
            m_ic.OnEventSuspensionTimeReceivedEvent += new VVIC.EventSuspensionTimeReceivedEvent(m_ic_OnEventSuspensionTimeReceivedEvent);

            // Camera image get, info, update and delete replies for a site have their own
            // handlers.
            m_ic.OnGetSiteACameraImageDataEvent += new VVIC.GetSiteACameraImageDataEvent(m_ic_OnGetSiteACameraImageDataEvent);
            m_ic.OnGetSiteCameraImageInfoEvent += new VVIC.GetSiteCameraImageInfoEvent(m_ic_OnGetSiteCameraImageInfoEvent);
            m_ic.OnUpdateSiteACameraImageEvent += new VVIC.UpdateSiteACameraImageEvent(m_ic_OnUpdateSiteACameraImageEvent);
            m_ic.OnDeleteSiteACameraImageEvent += new VVIC.DeleteSiteACameraImageEvent(m_ic_OnDeleteSiteACameraImageEvent);

            // This is the last subscription; m_init is set only after it, so a set m_init means
            // every handler above is attached.
            m_ic.OnGetPeopleCountingLogReceivedEvent += new VVIC.GetPeopleCountingLogReceivedEvent(m_ic_OnGetPeopleCountingLogReceivedEvent);
            // A reconnect after Disconnect builds one fresh m_ic and keeps it until the next
            // Disconnect, whose threads that one stops.
            m_init = true;
        }



        /// <summary>
        /// Delivers the reply to one listener chosen by msg_id. Example: listeners on objects objA
        /// and objB, with m_delegateHash[7] holding a delegate whose Target is objB. The objA
        /// listener is skipped, the objB listener runs, key 7 is removed and the method returns.
        /// The payload is only this, so the listener's delegate must accept a single argument.
        /// </summary>
        private void m_ic_OnUpdateUserGroupIndividualSwitchMonitoringRightEvent(object sender, int msg_id )
        {
            // With no subscribers nothing is looked up, so the msg_id entry stays in
            // m_delegateHash.
            if (this.OnUpdateUserGroupIndividualSwitchMonitoringRightEvent != null)
            {
                // The invocation list splits the multicast event so that each subscriber can be
                // tested on its own.
                Delegate[] listeners = OnUpdateUserGroupIndividualSwitchMonitoringRightEvent.GetInvocationList();

                foreach (Delegate myEventHandler in listeners)
                {
                    // The same key is looked up again on every pass, so the result is the same
                    // each time the loop runs.
                    Delegate target = (Delegate) m_delegateHash[ msg_id];

                    // A null lookup ends the whole dispatch on the first pass, so no listener gets
                    // the reply.
                    if ( target != null)
                    {
                        // Matching is by target object, not by method. If several listeners share
                        // that object, only the first in invocation order is called. If none
                        // matches, the loop ends with nothing invoked and the entry kept.
                        if (myEventHandler.Target.Equals(target.Target))
                        {
                            // The argument array must match the listener's parameter count, or
                            // DynamicInvoke throws instead of calling it.
                            object[] parms = { this};

                            // DynamicInvoke wraps an exception thrown by the listener in a
                            // TargetInvocationException. If it throws, the removal below does not
                            // run and the entry stays.
                            myEventHandler.DynamicInvoke(parms);

                            // Removing the entry after delivery means a second reply with the same
                            // msg_id finds nothing and logs the warning below.
                            m_delegateHash.Remove(msg_id);

                            // Returning at once ensures at most one listener gets each reply.
                            return;
                        }
                    }
                    else
                    {
                        // The msg_id is appended to the text, so msg_id 7 logs "shouldn't be
                        // null!7".
                        DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same one-listener dispatch as above, carrying the int[] of NXR IDs looked up by site
        /// serial number.
        /// </summary>
        private void m_ic_OnGetNXRIDbySiteSerialNoReceived(object sender, int[] NXR_IDs, int msg_id)
        {
            if (this.OnGetNXRIDbySiteSerialNoReceived != null)
            {
                Delegate[] listeners = OnGetNXRIDbySiteSerialNoReceived.GetInvocationList();

                foreach (Delegate myEventHandler in listeners)
                {
                    Delegate target = (Delegate)m_delegateHash[msg_id];

                    if (target != null)
                    {
                        if (myEventHandler.Target.Equals(target.Target))
                        {
                            // The array is passed as one argument, so the listener gets the array
                            // itself rather than its elements spread out.
                            object[] parms = { this, NXR_IDs };

                            myEventHandler.DynamicInvoke(parms);

                            m_delegateHash.Remove(msg_id);

                            return;
                        }
                    }
                    else
                    {
                        DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the sender with this client, so listeners see the client and not the inner
        /// VVIC. The isCorrect and groupID values pass through unchanged.
        /// </summary>
        private void m_ic_OnCheckUserAccountReceivedEvent(object sender, bool isCorrect, int groupID)
        {
            if (OnCheckUserAccountReceivedEvent != null)
                OnCheckUserAccountReceivedEvent(this, isCorrect, groupID);
        }

        /// <summary>
        /// The delegate has no sender parameter, so only the DataSet is relayed.
        /// </summary>
        private void m_ic_OnGetPeopleCountingLogReceivedEvent(DataSet ds)
        {
            if (OnGetPeopleCountingLogReceivedEvent != null)
                OnGetPeopleCountingLogReceivedEvent(ds);
        }

        /// <summary>
        /// The deleted site's ID is passed on unchanged, with this client as sender.
        /// </summary>
        private void m_ic_OnDeleteSiteReceivedEvent(object sender, string siteID)
        {
            if (OnDeleteSiteReceivedEvent != null)
                OnDeleteSiteReceivedEvent(this, siteID);
        }

        /// <summary>
        /// Raises the public event with this client as sender; there is no payload.
        /// </summary>
        private void m_ic_OnSystemSettingsUpdated(object sender)
        {
            if (OnSystemSettingsUpdatedEvent != null)
                OnSystemSettingsUpdatedEvent(this);
        }

        #region NXR

        /// <summary>
        /// Feeds the public OnNXRReceivedEvent only to the listener stored under msg_id, whereas
        /// the untagged NXR reply is wired to a separate handler. The array reaches the listener as
        /// a single argument.
        /// </summary>
        private void m_ic_OnNXRWithDelegateReceivedEvent(object sender, GarraRex.Objects.NXR[] nxrs, int msg_id)
        {
            if (this.OnNXRReceivedEvent != null)
            {
                Delegate[] listeners = OnNXRReceivedEvent.GetInvocationList();

                foreach (Delegate myEventHandler in listeners)
                {
                    Delegate target = (Delegate)m_delegateHash[msg_id];

                    if (target != null)
                    {
                        if (myEventHandler.Target.Equals(target.Target))
                        {
                            object[] parms = { this, nxrs };

                            myEventHandler.DynamicInvoke(parms);

                            m_delegateHash.Remove(msg_id);

                            return;
                        }
                    }
                    else
                    {
                        DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike most relays here, the VVIC sender is forwarded as is, not replaced with this
        /// client.
        /// </summary>
        private void m_ic_OnNXRDeletedAck(object sender)
        {
            if (OnNXRDeletedAck != null)
                OnNXRDeletedAck(sender);
        }

        /// <summary>
        /// Forwards the VVIC sender unchanged, as the delete acknowledgement above does.
        /// </summary>
        private void m_ic_OnNXRUpdatedAck(object sender)
        {
            if (OnNXRUpdatedAck != null)
                OnNXRUpdatedAck(sender);
        }

        #endregion NXR

        /// <summary>
        /// Filename, map ID and index are passed on unchanged, with this client as sender.
        /// </summary>
        private void m_ic_OnSiteMapCustomImageDataFileEvent(object sender, string filename, string mapID, int index)
        {
            if (OnSiteMapCustomImageDataFileEvent != null)
                OnSiteMapCustomImageDataFileEvent(this, filename, mapID, index);
        }

        /// <summary>
        /// The list is handed on as the same reference, so listeners see the list object that VVIC
        /// supplied.
        /// </summary>
        private void m_ic_OnEventSuspensionTimeReceivedEvent(object sender, List<EventSuspensionSensorObj> eventSuspensionSensorObjList)
        {
            if (OnEventSuspensionTimeReceivedEvent != null)
                OnEventSuspensionTimeReceivedEvent(this, eventSuspensionSensorObjList);
        }

        /// <summary>
        /// Relays the delete result flag, with this client as sender.
        /// </summary>
        private void m_ic_OnDeleteEventSuspenrionTimeReturnEvent(object sender, bool isSuccess)
        {
            if (OnDeleteEventSuspenrionTimeReturnEvent != null)
                OnDeleteEventSuspenrionTimeReturnEvent(this, isSuccess);
        }

        /// <summary>
        /// Relays the add result flag the same way as the delete result above.
        /// </summary>
        private void m_ic_OnAddEventSuspenrionTimeReturnEvent(object sender, bool isSuccess)
        {
            if (OnAddEventSuspenrionTimeReturnEvent != null)
                OnAddEventSuspenrionTimeReturnEvent(this, isSuccess);
        }

        /// <summary>
        /// One-listener dispatch keyed by msg_id, carrying the list of all template infos. As
        /// elsewhere, if the listener throws, the hash entry stays.
        /// </summary>
        private void m_ic_OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent(object sender, List<NXRSiteRecordingTemplateInfo> templateInfo, int msg_id)
        {
            if (this.OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent != null)
            {
                Delegate[] listeners = OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent.GetInvocationList();

                foreach (Delegate myEventHandler in listeners)
                {
                    Delegate target = (Delegate)m_delegateHash[msg_id];

                    if (target != null)
                    {
                        if (myEventHandler.Target.Equals(target.Target))
                        {
                            object[] parms = { this, templateInfo };

                            myEventHandler.DynamicInvoke(parms);

                            m_delegateHash.Remove(msg_id);

                            return;
                        }
                    }
                    else
                    {
                        DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same msg_id dispatch for a single template info. The listener must take exactly the
        /// client and the info, or DynamicInvoke rejects the call.
        /// </summary>
        private void m_ic_OnGetNXRSiteRecordingTemplateInfoReceivedEvent(object sender, GarraRex.Objects.NXRSiteRecordingTemplateInfo templateInfo, int msg_id)
        {
            if (this.OnGetNXRSiteRecordingTemplateInfoReceivedEvent != null)
            {
                Delegate[] listeners = OnGetNXRSiteRecordingTemplateInfoReceivedEvent.GetInvocationList();

                foreach (Delegate myEventHandler in listeners)
                {
                    Delegate target = (Delegate)m_delegateHash[msg_id];

                    if (target != null)
                    {
                        if (myEventHandler.Target.Equals(target.Target))
                        {
                            object[] parms = { this, templateInfo };

                            myEventHandler.DynamicInvoke(parms);

                            m_delegateHash.Remove(msg_id);

                            return;
                        }
                    }
                    else
                    {
                        DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same msg_id dispatch for the full site recording info list. A missing hash entry logs a
        /// warning and delivers to no listener.
        /// </summary>
        private void m_ic_OnGetAllNXRSiteRecordingInfoReceivedEvent(object sender, List<NXRSiteRecordingInfo> siteRecordingInfoList, int msg_id)
        {
            if (this.OnGetAllNXRSiteRecordingInfoReceivedEvent != null)
            {
                Delegate[] listeners = OnGetAllNXRSiteRecordingInfoReceivedEvent.GetInvocationList();

                foreach (Delegate myEventHandler in listeners)
                {
                    Delegate target = (Delegate)m_delegateHash[msg_id];

                    if (target != null)
                    {
                        if (myEventHandler.Target.Equals(target.Target))
                        {
                            object[] parms = { this, siteRecordingInfoList };

                            myEventHandler.DynamicInvoke(parms);

                            m_delegateHash.Remove(msg_id);

                            return;
                        }
                    }
                    else
                    {
                        DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                        return;
                    }
                }
            }
        }
    }
}
