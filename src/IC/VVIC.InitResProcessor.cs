/*
 * Sets up the response processor for this VVIC control and passes each of its events on as one of
 * the control's own events. InitResProcessor first makes sure a shared working folder exists under
 * the common documents path for m_clientType. It then creates a single VVResProcessor, subscribes
 * this class's handlers to its events, and gives it that folder as its start-up path. Most
 * handlers follow one pattern: when the matching outer event has subscribers, they raise it with
 * this control as sender and pass the payload on, sometimes dropping an argument such as msg_id,
 * cmd or server_id. A few do more: a network status check resets the reconnect retry state, a file
 * name becomes a full path in the working folder, and a local database connection calls a method.
 * Site-matrix patrol schedules take two steps: each schedule is stored in m_monitorPatrolSchList
 * and its view lists are requested, and the reply is then merged into the stored entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using GarraRex.Objects;
using System.Data;
using GarraRex;
using LangTranslationLib;
using FenriNia;

using ProjectGlobal;
using VideoViewXml;


namespace IC
{
	public partial class VVIC : ICControl
	{
        #region InitResProcessor
        /// <summary>
        /// Runs once per control setup. Every handler below is added with +=, so calling this again
        /// on the same processor would subscribe each handler a second time and raise every event
        /// twice.
        /// </summary>
        private void InitResProcessor()
        {
            // The shared working folder is the common documents path plus m_clientType. The same
            // string is built again for SetStartUpPath and the file path below, so all three must
            // stay identical.
            if (!Directory.Exists(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + m_clientType))
            {
                // Access rights are widened only when this call creates the folder. A folder that
                // already exists keeps whatever permissions it has.
                Directory.CreateDirectory(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + m_clientType);
                // Other Windows users on the same machine share this folder, so it is opened to
                // everyone right after it is created.
                EnvironmentManager.ChangeDirectoryToFullAccessRightToEveryone(
                    EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + m_clientType);
            }

			// m_resProcessor and m_vvresProcessor refer to the same object. Base-class events are
			// subscribed through one field and the VV-specific events through the other.
			m_resProcessor = new VVResProcessor();
            // This cast cannot fail because the object was created as a VVResProcessor on the
            // previous line.
            m_vvresProcessor = (VVResProcessor)m_resProcessor;

			// The Txer connection, Txer broadcast and site-check broadcast events use delegate
			// types declared on VVResProcessor, so they are subscribed through the derived-type
			// field.
			m_vvresProcessor.OnTxerConnectionReportedEvent += new VVResProcessor.TxerConnectionReportedEvent(m_vvresProcessor_OnTxerConnectionReportedEvent);
			m_vvresProcessor.OnTxerBroadcastEventEvent += new VVResProcessor.TxerBroadcastEventEvent(m_vvresProcessor_OnTxerBroadcastEventEvent);
            m_vvresProcessor.OnSiteCheckBroadcastEvent += new VVResProcessor.SiteCheckBroadcastEvent(m_vvresProcessor_OnSiteCheckBroadcastEvent);
			// The error and network-manager events use ResponseProcessor delegate types and are
			// subscribed through the base-class field. Because both fields hold one object, a
			// handler added through either field is attached to that same processor.
			m_resProcessor.OnErrorReceivedEvent += new ResponseProcessor.ErrorReceivedEvent(m_resProcessor_OnErrorReceivedEvent);
			m_resProcessor.OnNetworkManagerConnectedEvent += new ResponseProcessor.NetworkManagerConnectedEvent(m_resProcessor_OnNetworkManagerConnectedEvent);

			// The registration and login handlers are named OnRegisterEvent and OnLoginEvent
			// rather than after the events they serve, so search by those names when tracing a
			// login reply.
			m_resProcessor.OnClientRegisteredEvent += new ResponseProcessor.ClientRegisteredEvent(m_resProcessor_OnRegisterEvent);
            m_resProcessor.OnClientLoginedEvent += new ResponseProcessor.ClientLoginedEvent(m_resProcessor_OnLoginEvent);

			// OnAckEvent is reached through m_vvresProcessor but typed with
			// ResponseProcessor.AckEvent. The field used to subscribe does not decide which class
			// declares an event.
			m_vvresProcessor.OnAckEvent += new ResponseProcessor.AckEvent(m_vvresProcessor_OnAckEvent);

			// Each handler wired here is a method of this class. Deleting a wiring line still
			// compiles, but that reply then never reaches the control.
			m_vvresProcessor.OnServerReceivedEvent += new VVResProcessor.ServerReceivedEvent(m_vvresProcessor_OnServerReceivedEvent);
			m_vvresProcessor.OnSiteReceivedEvent += new VVResProcessor.SiteReceivedEvent(m_vvresProcessor_OnSiteReceivedEvent);
			m_vvresProcessor.OnGetNothingEvent += new VVResProcessor.GetNothingEvent(m_vvresProcessor_OnGetNothingEvent);

			// The user, customer, contact person, key holder and group replies follow. Several of
			// their relays below forward msg_id, which lets a caller pair a reply with the request
			// that produced it.
			m_vvresProcessor.OnUserRightEvent += new VVResProcessor.UserRightEvent(m_vvresProcessor_OnUserRightEvent);
            m_vvresProcessor.OnCustomerReceivedEvent += new VVResProcessor.CustomerReceivedEvent(m_vvresProcessor_OnCustomerReceivedEvent);
            m_vvresProcessor.OnContactPersonReceivedEvent += new VVResProcessor.ContactPersonReceivedEvent(m_vvresProcessor_OnContactPersonReceivedEvent);
            m_vvresProcessor.OnSiteContactPersonReceivedEvent += new VVResProcessor.SiteContactPersonReceivedEvent(m_vvresProcessor_OnSiteContactPersonReceivedEvent);
            m_vvresProcessor.OnKeyHolderReceivedEvent += new VVResProcessor.KeyHolderReceivedEvent(m_vvresProcessor_OnKeyHolderReceivedEvent);
            m_vvresProcessor.OnContactPersonReceivedWithCompany += new VVResProcessor.ContactPersonReceivedWithCompanyEvent(m_vvresProcessor_OnContactPersonReceivedWithCompany);
            m_vvresProcessor.OnGroupReceivedEvent += new VVResProcessor.GroupInfoReceivedEvent(m_vvresProcessor_OnGroupReceivedEvent);
            // The switch-monitoring right arrives as a Dictionary keyed by int with uint values.
            // Its relay hands the same dictionary instance to subscribers.
            m_vvresProcessor.OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent += new VVResProcessor.GetUserGroupIndividualSwitchMonitoringRightReceivedEvent(m_vvresProcessor_OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent);
			
            m_vvresProcessor.OnAccessCtrlReceivedEvent += new VVResProcessor.AccessCtrlReceivedEvent(m_vvresProcessor_OnAccessCtrlReceivedEvent);
            
            // Query results arrive as one column string and an array of data strings. The relay
            // forwards both with msg_id and leaves all parsing to subscribers.
            m_vvresProcessor.OnDataByQueryReceivedEvent += new VVResProcessor.DataByQueryReceivedEvent(m_vvresProcessor_OnDataByQueryReceivedEvent);
             
            m_vvresProcessor.OnUserInfoReceivedEvent += new VVResProcessor.UserInfoReceivedEvent(m_vvresProcessor_OnUserInfoReceivedEvent);
			
			// The ready relay passes server_id, site_id, ip and port, and the error relay passes
			// site_id, site_name and a short error code. The refresh relay keeps none of its
			// arguments.
			m_vvresProcessor.OnTxerReadyEvent += new VVResProcessor.TxerReadyEvent(m_vvresProcessor_OnTxerReadyEvent);
			m_vvresProcessor.OnTxerErrorEvent += new VVResProcessor.TxerErrorEvent(m_vvresProcessor_OnTxerErrorEvent);
            m_vvresProcessor.OnTxerRefreshEvent += new VVResProcessor.TxerRefreshEvent(m_vvresProcessor_OnTxerRefreshEvent);
		
            // The global site check result carries a single bool. The generic DataSet event
            // carries a command string with its data, so one subscriber can handle several
            // commands by checking cmd.
            m_vvresProcessor.OnGlobalSiteCheckResultEvent += new VVResProcessor.GlobalSiteCheckResultEvent(m_vvresProcessor_OnGlobalSiteCheckResultEvent);
            m_vvresProcessor.OnDataSetEvent += new VVResProcessor.DataSetEvent(m_vvresProcessor_OnDataSetEvent);

                // Alarm image logs come in two shapes: an array with msg_id, and a single
                // AlarmImage without one. Each shape has its own outer event.
                m_vvresProcessor.OnAlarmImageLogReceivedEvent += new VVResProcessor.AlarmImageLogReceivedEvent(m_vvresProcessor_OnAlarmImageLogReceivedEvent);
                m_vvresProcessor.OnNewAlarmImageLogReceivedEvent += new VVResProcessor.NewAlarmImageLogReceivedEvent(m_vvresProcessor_OnNewAlarmImageLogReceivedEvent);
                m_vvresProcessor.OnReportEvent += new VVResProcessor.ReportEvent(m_vvresProcessor_OnReportEvent);
                m_vvresProcessor.OnCameraObjLogReceivedEvent += new VVResProcessor.CameraObjLogReceivedEvent(m_vvresProcessor_OnCameraObjLogReceivedEvent);

            // The system settings relay drops msg_id. The status update event carries no payload
            // at all, only the sender.
            m_vvresProcessor.OnSystemSettingsReceivedEvent += new VVResProcessor.SystemSettingsReceivedEvent(m_vvresProcessor_OnSystemSettingsReceivedEvent);
            m_vvresProcessor.OnUpdateSysStatusEvent += new VVResProcessor.UpdateSysStatusEvent(m_vvresProcessor_OnUpdateSysStatusEvent);


			// The start-up path points the processor at the same folder that was created above.
			// Any file names it later reports are relative to this folder.
			m_vvresProcessor.SetStartUpPath(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + m_clientType);



			//Site Check

            m_vvresProcessor.OnSiteCheckDataSetEvent += new VVResProcessor.SiteCheckDataSetEvent(m_vvresProcessor_OnSiteCheckDataSetEvent);
            // The site check list and network type list replies both carry a cmd string that their
            // relays discard. The site check DataSet event on the line above keeps cmd.
            m_vvresProcessor.OnSiteCheckListRecievedEvent += new VVResProcessor.SiteCheckListReceivedEvent(m_vvresProcessor_OnSiteCheckListRecievedEvent);
            m_vvresProcessor.OnGetSiteNetworkTypeListReceivedEvent += new VVResProcessor.GetSiteNetworkTypeListReceivedEvent(m_vvresProcessor_OnGetSiteNetworkTypeListReceivedEvent);
            
            m_vvresProcessor.OnIncludeDeletedSiteReceivedEvent += new VVResProcessor.IncludeDeletedSiteReceivedEvent(m_vvresProcessor_OnIncludeDeletedSiteReceivedEvent);


			//SiteMap			
            m_vvresProcessor.OnSiteMapReceivedEvent += new VVResProcessor.SiteMapReceivedEvent(m_vvresProcessor_OnSiteMapReceivedEvent);
            // The default site map arrives as a DataSet, while the site map on the line above
            // arrives as a SiteMapObj array. The two go to separate outer events.
            m_vvresProcessor.OnDefaultSiteMapReceivedEvent += new VVResProcessor.DefaultSiteMapReceivedEvent(m_vvresProcessor_OnDefaultSiteMapReceivedEvent);
            // The DB sync error is forwarded as the raw error code string. Any mapping to a
            // message is left to subscribers.
            m_vvresProcessor.OnUpdateDBSyncErrorEvent += new VVResProcessor.UpdateDBSyncErrorEvent(m_vvresProcessor_OnUpdateDBSyncErrorEvent);
			m_vvresProcessor.OnSiteMapAccessCtrlReceivedEvent += new VVResProcessor.SiteMapAccessCtrlReceivedEvent(m_vvresProcessor_OnSiteMapAccessCtrlReceivedEvent);
			

			//VideoView

			m_vvresProcessor.OnGroupVideoViewReceivedEvent += new VVResProcessor.GroupVideoViewReceivedEvent(m_vvresProcessor_OnGroupVideoViewReceivedEvent);
			// My video views and group video views share the VideoViewNode array shape but are
			// raised as separate outer events, so subscribers tell them apart by which event
			// fires.
			m_vvresProcessor.OnMyVideoViewReceivedEvent += new VVResProcessor.MyVideoViewReceivedEvent(m_vvresProcessor_OnMyVideoViewReceivedEvent);

			// The tree view reply hands a Windows Forms TreeView object to subscribers, together
			// with the isGroup flag, both unchanged.
			m_vvresProcessor.OnVideoViewTreeViewReceivedEvent += new VVResProcessor.VideoViewTreeViewReceivedEvent(m_vvresProcessor_OnVideoViewTreeViewReceivedEvent);
			
			//Network

            m_vvresProcessor.OnISNetworkStatusCheckingEvent += new ResponseProcessor.ISNetworkStatusCheckingEvent(m_vvresProcessor_OnISNetworkStatusCheckingEvent);
            // OnLocalDatabaseConnectedEvent uses a ResponseProcessor delegate type. Its handler
            // calls OnLocalDatabaseConnected instead of raising an event.
            m_vvresProcessor.OnLocalDatabaseConnectedEvent += new ResponseProcessor.LocalDatabaseConnectedEvent(m_vvresProcessor_OnLocalDatabaseConnectedEvent);
            
            // This handler keeps the m_requestProcessor prefix, but it is wired to the response
            // processor like all the others.
            m_vvresProcessor.OnCameraNameListReceivedEvent += new VVResProcessor.CameraNameListReceivedEvent(m_requestProcessor_OnCameraNameListReceivedEvent);

            //New NXR
            m_vvresProcessor.OnBookMarkReceivedEvent += new VVResProcessor.BookMarkReceivedEvent(m_vvresProcessor_OnBookMarkReceivedEvent);
            // NXR lists come in two forms: a plain NXR array, and one with msg_id that is raised
            // through a separate outer event.
            m_vvresProcessor.OnNXRReceivedEvent += new VVResProcessor.NXRReceivedEvent(m_vvresProcessor_OnNXRReceivedEvent);
            m_vvresProcessor.OnNXRWithDelegateReceivedEvent += new VVResProcessor.NXRWithDelegateReceivedEvent(m_vvresProcessor_OnNXRWithDelegateReceivedEvent);
            m_vvresProcessor.OnNXRRecSettingReceivedEvent += new VVResProcessor.NXRRecSettingReceivedEvent(m_vvresProcessor_OnNXRRecSettingReceivedEvent);

            // The event settings relay keeps msg_id. The camera access right relay passes three
            // arrays of site IDs, camera IDs and group IDs as received.
            m_vvresProcessor.OnEventSettingReceivedEvent += new VVResProcessor.EventSettingReceivedEvent( m_vvresProcessor_OnEventSettingReceivedEvent );
            m_vvresProcessor.OnCameraAccessRightReceivedEvent += new VVResProcessor.CameraAccessRightReceivedEvent(m_vvresProcessor_OnCameraAccessRightReceivedEvent);


            //Patrol Schedule
            m_vvresProcessor.OnPatrolScheduleReceivedEvent += new VVResProcessor.PatrolScheduleReceivedEvent(m_vvresProcessor_OnPatrolScheduleReceivedEvent);
            // The patrol schedule replies: schedule DataSet, schedule ID, view list, site list and
            // group enable state each have their own handler.
            m_vvresProcessor.OnPatrolScheduleIDReceivedEvent += new VVResProcessor.PatrolScheduleIDReceivedEvent(m_vvresProcessor_OnPatrolScheduleIDReceivedEvent);
            m_vvresProcessor.OnViewListReceivedEvent += new VVResProcessor.ViewListReceivedEvent(m_vvresProcessor_OnViewListReceivedEvent);
            m_vvresProcessor.OnSiteListReceivedEvent += new VVResProcessor.SiteListReceivedEvent(m_vvresProcessor_OnSiteListReceivedEvent);
            m_vvresProcessor.OnPatrolGroupEnableReceivedEvent += new VVResProcessor.PatrolGroupEnableReceivedEvent(m_vvresProcessor_OnPatrolGroupEnableReceivedEvent);

            m_vvresProcessor.OnSupportToolSQLDataReceivedEvent += new VVResProcessor.SupportToolSQLDataReceivedEvent(m_vvresProcessor_OnSupportToolSQLDataReceivedEvent);

            // The ByView event is handled by
            // m_vvresProcessor_OnToBeDeletedPatrolScheduleReceivedEvent, whose name leaves out
            // ByView. The BySite event on the next wiring line keeps it in its handler name.
            m_vvresProcessor.OnToBeDeletedPatrolScheduleByViewReceivedEvent += new VVResProcessor.ToBeDeletedPatrolScheduleByViewReceivedEvent(m_vvresProcessor_OnToBeDeletedPatrolScheduleReceivedEvent);

            m_vvresProcessor.OnToBeDeletedPatrolScheduleBySiteReceivedEvent += new VVResProcessor.ToBeDeletedPatrolScheduleBySiteReceivedEvent(m_vvresProcessor_OnToBeDeletedPatrolScheduleBySiteReceivedEvent);

            // The site matrix replies: one for a single matrix, one for all online matrices, and
            // one for a count.
            m_vvresProcessor.OnSiteMatrixReceivedEvent += new VVResProcessor.SiteMatrixReceivedEvent(m_vvresProcessor_OnSiteMatrixReceivedEvent);
            m_vvresProcessor.OnAllOnlineSiteMatrixReceivedEvent += new VVResProcessor.AllOnlineSiteMatrixReceivedEvent(m_vvresProcessor_OnAllOnlineSiteMatrixReceivedEvent);
            m_vvresProcessor.OnSiteMatrixCountReceivedEvent += new VVResProcessor.SiteMatrixCountReceivedEvent(m_vvresProcessor_OnSiteMatrixCountReceivedEvent);

            m_vvresProcessor.OnAllSiteMatrixReceivedEvent += new VVResProcessor.AllSiteMatrixReceivedEvent(m_vvresProcessor_OnAllSiteMatrixReceivedEvent);

            m_vvresProcessor.OnAllSiteMatrixWithoutInfoReceivedEvent += new VVResProcessor.AllSiteMatrixWithoutInfoReceivedEvent(m_vvresProcessor_OnAllSiteMatrixWithoutInfoReceivedEvent);

            // This starts the two-step site-matrix patrol exchange. Its handler stores the
            // schedule and requests its view lists, and the reply comes back through the event on
            // the next line.
            m_vvresProcessor.OnSiteMatrixPatrolScheduleReceivedEvent += new VVResProcessor.SiteMatrixPatrolScheduleReceivedEvent(m_vvresProcessor_OnSiteMatrixPatrolScheduleReceivedEvent);
            // Both halves of the exchange must stay subscribed. Without this handler, the stored
            // schedules in m_monitorPatrolSchList keep whatever patrolViewList they were received
            // with.
            m_vvresProcessor.OnSiteMatrixPatrolViewListReceivedEvent += new VVResProcessor.SiteMatrixPatrolViewListReceivedEvent(m_vvresProcessor_OnSiteMatrixPatrolViewListReceivedEvent);
            m_vvresProcessor.OnSiteMatrixPatrolSiteListReceivedEvent += new VVResProcessor.SiteMatrixPatrolSiteListReceivedEvent(m_vvresProcessor_OnSiteMatrixPatrolSiteListReceivedEvent);

            m_vvresProcessor.OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent += new VVResProcessor.AllSiteMatrixPatrolScheduleEnableSettingReceivedEvent(m_vvresProcessor_OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent);

            // The table forms of the patrol schedule, view list and enable setting replies are
            // wired separately from the list forms above.
            m_vvresProcessor.OnPatrolScheduleTableReceivedEvent += new VVResProcessor.PatrolScheduleTableReceivedEvent(m_vvresProcessor_OnPatrolScheduleTableReceivedEvent);
            m_vvresProcessor.OnPatrolViewListTableReceivedEvent += new VVResProcessor.PatrolViewListTableReceivedEvent(m_vvresProcessor_OnPatrolViewListTableReceivedEvent);
            m_vvresProcessor.OnPatrolEnableSettingTableReceivedEvent += new VVResProcessor.PatrolEnableSettingTableReceivedEvent (m_vvresProcessor_OnPatrolEnableSettingTableReceivedEvent);



            m_vvresProcessor.OnAllPatrolScheduleReceivedEvent += new VVResProcessor.AllPatrolScheduleReceivedEvent(m_vvresProcessor_OnAllPatrolScheduleReceivedEvent);

            m_vvresProcessor.OnSiteMatrixSpotSettingReceivedEvent += new VVResProcessor.SiteMatrixSpotSettingReceivedEvent(m_vvresProcessor_OnSiteMatrixSpotSettingReceivedEvent);

            m_vvresProcessor.OnSiteMatrixPatrolScheduleTableReceivedEvent += new VVResProcessor.SiteMatrixPatrolScheduleTableReceivedEvent(m_vvresProcessor_OnSiteMatrixPatrolScheduleTableReceivedEvent);
            m_vvresProcessor.OnSiteMatrixPatrolViewListTableReceivedEvent += new VVResProcessor.SiteMatrixPatrolViewListTableReceivedEvent(m_vvresProcessor_OnSiteMatrixPatrolViewListTableReceivedEvent);
           
            // The NXR site recording info comes in an all-sites form and a single form, and the
            // recording template info on the following lines is split the same way.
            m_vvresProcessor.OnGetAllNXRSiteRecordingInfoReceivedEvent += new VVResProcessor.GetAllNXRSiteRecordingInfoReceivedEvent(m_vvresProcessor_OnGetAllNXRSiteRecordingInfoReceivedEvent);
            m_vvresProcessor.OnGetNXRSiteRecordingInfoReceivedEvent += new VVResProcessor.GetNXRSiteRecordingInfoReceivedEvent(m_vvresProcessor_OnGetNXRSiteRecordingInfoReceivedEvent);

            m_vvresProcessor.OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent += new VVResProcessor.GetAllNXRSiteRecordingTemplateInfoReceivedEvent(m_vvresProcessor_OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent);
            m_vvresProcessor.OnGetNXRSiteRecordingTemplateInfoReceivedEvent += new VVResProcessor.GetNXRSiteRecordingTemplateInfoReceivedEvent(m_vvresProcessor_OnGetNXRSiteRecordingTemplateInfoReceivedEvent);

            m_vvresProcessor.OnEventSuspensionTimeReceivedEvent += new VVResProcessor.EventSuspensionTimeReceivedEvent(m_vvresProcessor_OnEventSuspensionTimeReceivedEvent);

            // The site camera image info handler, like the people counting handler, takes no
            // sender argument.
            m_vvresProcessor.OnGetSiteCameraImageInfoEvent += new VVResProcessor.GetSiteCameraImageInfoEvent(m_vvresProcessor_OnGetSiteCameraImageInfoEvent);

            // The request to do a site check carries no payload. Its relay raises the outer event
            // with only this control as sender.
            m_vvresProcessor.OnRequestToDoSiteCheckEvent += new VVResProcessor.RequestToDoSiteCheckEvent(m_vvresProcessor_OnRequestToDoSiteCheckEvent);

            m_vvresProcessor.OnEnableSSEvent += new VVResProcessor.EnableSSEvent(m_vvresProcessor_OnEnableSSEvent);

            m_vvresProcessor.OnGetPeopleCountingLogReceivedEvent += new VVResProcessor.GetPeopleCountingLogReceivedEvent(m_vvresProcessor_OnGetPeopleCountingLogReceivedEvent);

		}
        #endregion

        #region m_vvresProcessor_OnGetPeopleCountingLogReceivedEvent
        /// <summary>
        /// Neither this handler nor its outer event takes a sender. The DataSet is forwarded as
        /// received, so a null DataSet reaches subscribers as null.
        /// </summary>
        void m_vvresProcessor_OnGetPeopleCountingLogReceivedEvent(DataSet ds)
        {
            if (OnGetPeopleCountingLogReceivedEvent != null)
            {
                OnGetPeopleCountingLogReceivedEvent(ds);
            }
        }
        #endregion

        #region m_vvresProcessor_OnISNetworkStatusCheckingEvent
        /// <summary>
        /// Any network status check from the response processor counts as a sign of life. It clears
        /// the reconnect retry count and its timer.
        /// </summary>
        void m_vvresProcessor_OnISNetworkStatusCheckingEvent(object sender)
        {
            ResetConnectionRetryCountAndTimer();
        }
        #endregion

        #region m_vvresProcessor_OnGetSiteCameraImageInfoEvent
        /// <summary>
        /// This relay is also sender-free. The list and msg_id pass through untouched, with no copy
        /// or filtering.
        /// </summary>
        void m_vvresProcessor_OnGetSiteCameraImageInfoEvent(List<SiteCameraImageInfo> siteCameraImageInfoList, int msg_id)
        {
            if (OnGetSiteCameraImageInfoEvent != null)
            {
                OnGetSiteCameraImageInfoEvent(siteCameraImageInfoList, msg_id);
            }
        }
        #endregion

        #region Event Variables in VVIC
        /// <summary>
        /// The processor's sender is replaced by this control, while nxrs and msg_id are passed on
        /// unchanged. This differs from the plain NXR relay, which has no msg_id.
        /// </summary>
        void m_vvresProcessor_OnNXRWithDelegateReceivedEvent(object sender, NXR[] nxrs, int msg_id)
        {
            if (OnNXRWithDelegateReceivedEvent != null)
                OnNXRWithDelegateReceivedEvent(this, nxrs, msg_id);
        }

        /// <summary>
        /// The suspension list is forwarded as the same List instance the processor supplied.
        /// </summary>
        void m_vvresProcessor_OnEventSuspensionTimeReceivedEvent(object sender, List<EventSuspensionSensorObj> eventSuspensionSensorObjList)
        {
            if (OnEventSuspensionTimeReceivedEvent != null)
                OnEventSuspensionTimeReceivedEvent(this, eventSuspensionSensorObjList);
        }

        /// <summary>
        /// This is the single-template relay. The one below carries a List of the same template
        /// type for the all-sites reply.
        /// </summary>
        void m_vvresProcessor_OnGetNXRSiteRecordingTemplateInfoReceivedEvent(object sender, NXRSiteRecordingTemplateInfo templateInfo, int msg_id)
        {
            if (OnGetNXRSiteRecordingTemplateInfoReceivedEvent != null)
                OnGetNXRSiteRecordingTemplateInfoReceivedEvent(this, templateInfo, msg_id);
        }
        void m_vvresProcessor_OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent(object sender, List<NXRSiteRecordingTemplateInfo> templateInfo, int msg_id)
        {
            if (OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent != null)
                OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent(this, templateInfo, msg_id);
        }
        /// <summary>
        /// The single and all-site recording info relays take the same List type, so subscribers
        /// tell the replies apart by which outer event fires.
        /// </summary>
        void m_vvresProcessor_OnGetNXRSiteRecordingInfoReceivedEvent(object sender, List<NXRSiteRecordingInfo> siteRecordingInfo, int msg_id)
        {
            if (OnGetNXRSiteRecordingInfoReceivedEvent != null)
                OnGetNXRSiteRecordingInfoReceivedEvent(this, siteRecordingInfo, msg_id);
        }
        void m_vvresProcessor_OnGetAllNXRSiteRecordingInfoReceivedEvent(object sender, List<NXRSiteRecordingInfo> siteRecordingInfoList, int msg_id)
        {
            if (OnGetAllNXRSiteRecordingInfoReceivedEvent != null)
                OnGetAllNXRSiteRecordingInfoReceivedEvent(this, siteRecordingInfoList, msg_id);
        }

        /// <summary>
        /// The three arrays are forwarded as parallel lists without any length check here. A
        /// subscriber that pairs entries by index relies on the processor sending equal lengths.
        /// </summary>
        void m_vvresProcessor_OnCameraAccessRightReceivedEvent(object sender, string[] siteID, int[] camID, string[] groupID)
        {
            if (OnCameraAccessRightReceivedEvent != null)
                OnCameraAccessRightReceivedEvent(this, siteID, camID, groupID);
        }
        void m_vvresProcessor_OnEventSettingReceivedEvent(object sender, EventSettingObj[] eventSettings, int msg_id)
        {
            if (OnEventSettingReceivedEvent != null)
                OnEventSettingReceivedEvent(this, eventSettings, msg_id);
        }
        void m_vvresProcessor_OnNXRRecSettingReceivedEvent(object sender, NXRRecSetting[] nxrSettings)
        {
            if (OnNXRRecSettingReceivedEvent != null)
                OnNXRRecSettingReceivedEvent(this, nxrSettings);
        }

        /// <summary>
        /// The enable flag is passed through as is. Both true and false raise the outer event.
        /// </summary>
        void m_vvresProcessor_OnEnableSSEvent(object sender, bool enable)
        {
            if (OnEnableSSEvent != null)
                OnEnableSSEvent(this, enable);
        }

        /// <summary>
        /// NXR arrays without msg_id come through here. Replies tied to a request id use the
        /// delegate-based relay above instead.
        /// </summary>
        void m_vvresProcessor_OnNXRReceivedEvent(object sender, NXR[] nxrs)
        {
            if (OnNXRReceivedEvent != null)
            {
                OnNXRReceivedEvent(this, nxrs);
            }
        }

        void m_vvresProcessor_OnBookMarkReceivedEvent(object sender, BookMarkObj[] bookMarks)
        {
            if (OnBookMarkReceivedEvent != null)
                OnBookMarkReceivedEvent(this, bookMarks);
        }

        /// <summary>
        /// The camera name list array is passed on unchanged under this control as sender.
        /// </summary>
        void m_requestProcessor_OnCameraNameListReceivedEvent(object sender, CameraNameList[] list)
        {
            if (OnCameraNameListReceivedEvent != null)
                OnCameraNameListReceivedEvent(this, list);
        }

        /// <summary>
        /// Unlike the other handlers, this calls a method rather than raising an event, so it runs
        /// even when nothing has subscribed.
        /// </summary>
        void m_vvresProcessor_OnLocalDatabaseConnectedEvent(object sender)
        {
            OnLocalDatabaseConnected();
        }

        /// <summary>
        /// This has the same shape as the group video view relay further down. Only the outer event
        /// raised differs.
        /// </summary>
        void m_vvresProcessor_OnMyVideoViewReceivedEvent(object sender, VideoViewNode[] ds)
        {
            if (OnMyVideoViewReceivedEvent != null)
                OnMyVideoViewReceivedEvent(this, ds);
        }

        /// <summary>
        /// No data accompanies this request. Subscribers learn only that a site check was asked
        /// for.
        /// </summary>
        void m_vvresProcessor_OnRequestToDoSiteCheckEvent(object sender)
        {
            if (OnRequestToDoSiteCheckEvent != null)
                OnRequestToDoSiteCheckEvent(this);
        }

        /// <summary>
        /// hasFailedSites is the whole result. No list of failed sites is passed through this
        /// relay.
        /// </summary>
        void m_vvresProcessor_OnGlobalSiteCheckResultEvent(object sender, bool hasFailedSites)
        {
            if (OnGlobalSiteCheckResultEvent != null)
                OnGlobalSiteCheckResultEvent(this, hasFailedSites);
        }

        /// <summary>
        /// The TreeView instance is handed straight to subscribers. Any change they make to its
        /// nodes affects the same object the processor passed in.
        /// </summary>
        void m_vvresProcessor_OnVideoViewTreeViewReceivedEvent(object sender, TreeView treeView, bool isGroup)
        {
            if (OnVideoViewTreeViewReceivedEvent != null)
                OnVideoViewTreeViewReceivedEvent(this, treeView, isGroup);

        }

        void m_vvresProcessor_OnGroupVideoViewReceivedEvent(object sender, VideoViewNode[] ds)
        {
            if (OnGroupVideoViewReceivedEvent != null)
                OnGroupVideoViewReceivedEvent(this, ds);

        }



		/// <summary>
		/// The site map IDs and group IDs arrive as two arrays and are forwarded as a parallel
		/// pair.
		/// </summary>
		void m_vvresProcessor_OnSiteMapAccessCtrlReceivedEvent(object sender, string[] siteMapID, string[] GroupID)
		{
			if(OnSiteMapAccessCtrlReceivedEvent != null)
				OnSiteMapAccessCtrlReceivedEvent(this, siteMapID, GroupID);
		}

        /// <summary>
        /// A single error code string is forwarded. Subscribers receive this control as sender, not
        /// the processor.
        /// </summary>
        void m_vvresProcessor_OnUpdateDBSyncErrorEvent(object sender, string errorCode)
        {
            if (OnUpdateDBSyncErrorEvent != null)
                OnUpdateDBSyncErrorEvent(this, errorCode);
        }

        

        /// <summary>
        /// The default site map keeps its DataSet form. Unlike the SiteMapObj relay below, the
        /// sender here is this control.
        /// </summary>
        void m_vvresProcessor_OnDefaultSiteMapReceivedEvent(object sender, DataSet ds)
        {
            if (OnDefaultSiteMapReceivedEvent != null)
                OnDefaultSiteMapReceivedEvent(this, ds);
        }

        void m_vvresProcessor_OnSiteMapReceivedEvent(object sender, SiteMapObj[] ds)
        {
            // The processor's own sender is passed on here, where the other relays pass this
            // control as the sender.
            if (OnSiteMapReceivedEvent != null)
                OnSiteMapReceivedEvent(sender, ds);
        }

        /// <summary>
        /// This relay keeps msg_id with the site array, so callers can match the reply to their
        /// request.
        /// </summary>
        void m_vvresProcessor_OnIncludeDeletedSiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id)
        {
            if (OnIncludeDeletedSiteReceivedEvent != null)
                OnIncludeDeletedSiteReceivedEvent(this, siteobj, msg_id);
        }

        /// <summary>
        /// The cmd argument is dropped. Subscribers receive only the DataSet.
        /// </summary>
        void m_vvresProcessor_OnSiteCheckListRecievedEvent(object sender, string cmd, DataSet ds)
        {
            if (OnSiteCheckListReceivedEvent != null)
                OnSiteCheckListReceivedEvent(this, ds);
        }

        /// <summary>
        /// As with the site check list, cmd is dropped and only the DataSet is forwarded.
        /// </summary>
        void m_vvresProcessor_OnGetSiteNetworkTypeListReceivedEvent(object sender, string cmd, DataSet ds)
        {
            if (OnGetSiteNetworkTypeListReceivedEvent != null)
                OnGetSiteNetworkTypeListReceivedEvent(this, ds);
        }

        /// <summary>
        /// cmd is kept here, unlike the site check list and network type list relays, so
        /// subscribers can branch on which command produced the DataSet.
        /// </summary>
        void m_vvresProcessor_OnSiteCheckDataSetEvent(object sender, string cmd, DataSet ds)
        {
            if (OnSiteCheckDataSetEvent != null)
                OnSiteCheckDataSetEvent(this, cmd, ds);
        }

        /// <summary>
        /// One SiteCheckObj is forwarded for each broadcast the processor raises.
        /// </summary>
        void m_vvresProcessor_OnSiteCheckBroadcastEvent(object sender, SiteCheckObj sitecheckobj)
        {
            if (OnSiteCheckBroadcastEvent != null)
                OnSiteCheckBroadcastEvent(this, sitecheckobj);
        }

        /// <summary>
        /// Object and object name the same type, so this signature matches the other relays.
        /// </summary>
        void m_vvresProcessor_OnTxerBroadcastEventEvent(Object sender, TxerBroadcastEventObj bEvtObj)
        {
            if ( OnTxerBroadcastEventEvent != null )
                OnTxerBroadcastEventEvent( this, bEvtObj );

        }

        /// <summary>
        /// colString and dataString are not combined or split here. Subscribers receive them
        /// exactly as the processor produced them.
        /// </summary>
        private void m_vvresProcessor_OnDataByQueryReceivedEvent(object sender, string colString, string[] dataString, int msg_id)
        {
            if (OnDataByQueryReceivedEvent != null)
                OnDataByQueryReceivedEvent(this, colString, dataString, msg_id);

        }

        /// <summary>
        /// This only signals that a status update arrived. No status data is carried.
        /// </summary>
        private void m_vvresProcessor_OnUpdateSysStatusEvent(object sender)
        {
            if (OnUpdateSysStatusEvent != null)
                OnUpdateSysStatusEvent(this);
        }

        /// <summary>
        /// msg_id is not forwarded, so subscribers cannot match these settings to the request that
        /// produced them.
        /// </summary>
        private void m_vvresProcessor_OnSystemSettingsReceivedEvent(object sender, SystemSettings[] settings, int msg_id)
        {
            if (OnSystemSettingsReceivedEvent != null)
                OnSystemSettingsReceivedEvent(this, settings);
        }

        /// <summary>
        /// msg_id is dropped here as well. Only the camera objects reach the subscribers.
        /// </summary>
        private void m_vvresProcessor_OnCameraObjLogReceivedEvent(object sender, CameraObj[] images, int msg_id)
        {
            if (OnCameraObjLogReceivedEvent != null)
                OnCameraObjLogReceivedEvent(this, images);
        }

        /// <summary>
        /// This handler rebuilds the working-folder path at event time. It must use the same folder
        /// given to SetStartUpPath, or the path it produces will point outside that folder.
        /// </summary>
        void vvresProcessor_OnFileEvent(object sender, string filename)
        {
            // The file name reported by the processor is turned into a full path inside the shared
            // working folder. For example, a file name of "a.xml" becomes the documents path, then
            // m_clientType, then "a.xml".
            string path = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + m_clientType + Path.DirectorySeparatorChar + filename;
            // The full path is forwarded here, while the report relay below forwards its file name
            // exactly as received, with no folder joined on.
            if (OnFileEvent != null)
            {
                OnFileEvent(this, path);
            }
        }

        /// <summary>
        /// filename reaches subscribers without any path joining. If the processor sends a bare
        /// name, subscribers must resolve it themselves.
        /// </summary>
        void m_vvresProcessor_OnReportEvent(object sender, string filename)
        {
            if (OnReportEvent != null)
            {
                OnReportEvent(this, filename);
            }

        }

        /// <summary>
        /// This relay takes a single new AlarmImage and no msg_id. The array form below carries
        /// msg_id.
        /// </summary>
        void m_vvresProcessor_OnNewAlarmImageLogReceivedEvent(object sender, AlarmImage image)
        {
            if (OnNewAlarmImageLogReceivedEvent != null)
            {
                OnNewAlarmImageLogReceivedEvent(this, image);
            }
        }


        /// <summary>
        /// The image array and msg_id are passed through together, so a caller can match this log
        /// to its request.
        /// </summary>
        void m_vvresProcessor_OnAlarmImageLogReceivedEvent(object sender, AlarmImage[] image, int msg_id)
        {
            if (OnAlarmImageLogReceivedEvent != null)
            {
                OnAlarmImageLogReceivedEvent(this, image, msg_id);
            }
        }

        /// <summary>
        /// This is the general DataSet relay. cmd tells subscribers which reply the DataSet belongs
        /// to.
        /// </summary>
        void m_vvresProcessor_OnDataSetEvent(object sender, string cmd, DataSet ds)
        {
            if (OnDataSetEvent != null)
            {
                OnDataSetEvent(this, cmd, ds);
            }
        }

        /// <summary>
        /// server_id is dropped. Subscribers learn only that a refresh happened, not which server
        /// sent it.
        /// </summary>
        void m_vvresProcessor_OnTxerRefreshEvent(object sender, string server_id)
        {
            if (OnTxerRefreshEvent != null)
            {
                OnTxerRefreshEvent(this);
            }

        }


        /// <summary>
        /// The site name travels with site_id, so subscribers can report the error without a
        /// lookup. errorCode stays a short.
        /// </summary>
        void m_vvresProcessor_OnTxerErrorEvent(object sender, string site_id, string site_name, short errorCode)
        {
            if (OnTxerErrorEvent != null)
            {
                OnTxerErrorEvent(this, site_id, site_name, errorCode);
            }
        }

        /// <summary>
        /// The ready relay passes server_id, site_id, ip and port, in that order.
        /// </summary>
        void m_vvresProcessor_OnTxerReadyEvent(object sender, string server_id, string site_id, string ip, short port)
        {
            if (OnTxerReadyEvent != null)
            {
                OnTxerReadyEvent(this, server_id, site_id, ip, port);
            }
        }



        /// <summary>
        /// This raises OnUserInfoReceivedEvent without first checking it for null.
        /// </summary>
        void m_vvresProcessor_OnUserInfoReceivedEvent(object sender, UserInfoObj[] users, int msg_id)
        {
            // users and msg_id are forwarded together, so the caller can match this user list to
            // its request.
            OnUserInfoReceivedEvent(this, users, msg_id);
        }


        /// <summary>
        /// This raises OnAccessCtrlReceivedEvent without first checking it for null.
        /// </summary>
        void m_vvresProcessor_OnAccessCtrlReceivedEvent(object sender, string[] site_ids, string[] group_ids, int msg_id)
        {
            // The site IDs and group IDs are passed as two parallel arrays together with msg_id.
            OnAccessCtrlReceivedEvent(this, site_ids, group_ids, msg_id);

        }
        /// <summary>
        /// The dictionary is a reference type, so subscribers receive the same instance the
        /// processor passed to this handler.
        /// </summary>
        void m_vvresProcessor_OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent(object sender, Dictionary<int, uint> siteSwitchDictionary, int msg_id)
        {
            if (OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent != null)
                OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent(this, siteSwitchDictionary, msg_id);
        }

        /// <summary>
        /// The processor's OnGroupReceivedEvent is raised outward as OnGroupInfoReceivedEvent. The
        /// group IDs and names stay as parallel arrays.
        /// </summary>
        void m_vvresProcessor_OnGroupReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id)
        {

            if (OnGroupInfoReceivedEvent != null)
                OnGroupInfoReceivedEvent(this, group_ids, group_names, msg_id);
        }

        /// <summary>
        /// The processor event OnContactPersonReceivedWithCompany is raised outward as
        /// OnContactPersonReceivedWithCompanyEvent. The company string travels with the contacts.
        /// </summary>
        void m_vvresProcessor_OnContactPersonReceivedWithCompany(object sender, ContactPersonObj[] contactpersonobj, string company, int msg_id)
        {
            if (OnContactPersonReceivedWithCompanyEvent != null)
                OnContactPersonReceivedWithCompanyEvent(this, contactpersonobj, company, msg_id);
        }


        /// <summary>
        /// The key holder array and msg_id are forwarded unchanged.
        /// </summary>
        void m_vvresProcessor_OnKeyHolderReceivedEvent(object sender, KeyHolderObj[] keyholderobj, int msg_id)
        {
            if (OnKeyHolderReceivedEvent != null)
                OnKeyHolderReceivedEvent(this, keyholderobj, msg_id);
        }

        /// <summary>
        /// The this qualifier changes nothing here. It refers to the same event the other relays
        /// raise without it.
        /// </summary>
        void m_vvresProcessor_OnSiteContactPersonReceivedEvent(object sender, SiteContactPersonObj[] contactpersonobj, int msg_id)
        {
            if (this.OnSiteContactPersonReceivedEvent != null)
                this.OnSiteContactPersonReceivedEvent(this, contactpersonobj, msg_id);
        }

        /// <summary>
        /// The schedule DataSet and msg_id pass straight through, unlike the site-matrix schedule
        /// handler, which stores its schedule and issues a request.
        /// </summary>
        void m_vvresProcessor_OnPatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id)
        {
            if (OnPatrolScheduleReceivedEvent != null)
                OnPatrolScheduleReceivedEvent(this, ds, msg_id);
        }

        /// <summary>
        /// A non-null schedule is not passed to the UI from here. It is stored and a view-list
        /// request is made for it, and the view lists are merged in by the view-list handler.
        /// </summary>
        void m_vvresProcessor_OnSiteMatrixPatrolScheduleReceivedEvent(object sender, MonitorPatrolSchedule monitorPatrolSch)
        {
            if (monitorPatrolSch != null)
            {
                // Diagnostic console output marks the start of a view-list request. It does not
                // affect the flow.
                Console.WriteLine("VVIV : get site matrix patrol view list");

                // m_monitorPatrolSchList collects every schedule received. Nothing shown clears
                // it, so receiving the same schedule twice adds it twice.
                m_monitorPatrolSchList.Add(monitorPatrolSch);
                 // The reply to this request arrives through
                 // OnSiteMatrixPatrolViewListReceivedEvent. That reply fills in patrolViewList for
                 // the entries stored above.
                 GetAllViewListByPatrolSchedule(monitorPatrolSch);
                
            }
            else
            {
                // A null schedule means the monitor has none. In that case the outer event is
                // raised with null so the UI can show an empty state.
                if (OnSiteMatrixPatrolViewListReceivedEvent != null)
                {
                    Console.WriteLine("VVIV : no patrol schedule for the monitor");

                    OnSiteMatrixPatrolViewListReceivedEvent(this, null);
                }
            }
        }

        /// <summary>
        /// This merges a view-list reply into the schedules already stored in
        /// m_monitorPatrolSchList, changing them in place. A null reply is ignored, and this
        /// handler raises no event.
        /// </summary>
        void m_vvresProcessor_OnSiteMatrixPatrolViewListReceivedEvent(object sender, MonitorPatrolSchedule monitorPatrolSch)
        {

            // get site matrix "Site Mat" group patrol schedule's view list
            // update m_monitorPatrolSchList from here

            if (monitorPatrolSch != null)
            {
                // Each stored schedule entry is compared with every schedule in the reply. The
                // cost is stored monitors times their schedules times the schedules in the reply.
                for (int i = 0; i < m_monitorPatrolSchList.Count; i++)
                {

                    // Suppose the stored schedule IDs are 3 and 7, and the reply has two schedules
                    // whose first views carry PatrolScheduleID 7 and 3. For j=0 (ID 3), k=0 fails
                    // and k=1 matches and breaks. For j=1 (ID 7), k=0 matches at once.
                    for (int j = 0; j < m_monitorPatrolSchList[i].PatrolScheduleList.Count; j++)
                    {

                        // The reply's schedules are scanned in order, and only the first match for
                        // a stored schedule is applied. A later reply schedule with the same
                        // first-view PatrolScheduleID is never reached for that j.
                        for (int k = 0; k < monitorPatrolSch.PatrolScheduleList.Count; k++)
                        {

                            // The match uses the PatrolScheduleID of the first view in the reply's
                            // schedule. A schedule in the reply with an empty patrolViewList is
                            // skipped.
                            if (monitorPatrolSch.PatrolScheduleList[k].patrolViewList.Count > 0 &&
                                m_monitorPatrolSchList[i].PatrolScheduleList[j].ID == monitorPatrolSch.PatrolScheduleList[k].patrolViewList[0].PatrolScheduleID)
                            {

                                // The list reference is shared, not copied. Later changes through
                                // either schedule object are seen by both.
                                m_monitorPatrolSchList[i].PatrolScheduleList[j].patrolViewList = monitorPatrolSch.PatrolScheduleList[k].patrolViewList;
                                // This break leaves only the innermost loop. The same stored
                                // schedule can still match entries for other i and j, so a
                                // schedule ID that appears in several monitor lists gets the view
                                // list in each of them.
                                break;
                            }


                        }
                    }

                }


            }

        }
    }
        #endregion
}
