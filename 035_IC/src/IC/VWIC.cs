using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using System.Threading;

namespace IC
{
	public partial class VWIC : ICControl
	{
		#region Component member data fields
		/// <summary>
		/// Declared here alongside the subscription fields, but none of the accessors below use it.
		/// </summary>
		private VWResProcessor m_vwresProcessor;

		// OnTxerConnectionReceivedEvent members
		private VWIC.TxerConnectionReceivedEvent m_txerConnectionReceivedEvent;

		// OnTxerConnectionUpdatedEvent members
		private VWIC.TxerConnectionUpdatedEvent m_txerConnectionUpdatedEvent;

		// OnTxerConnectionRemovedEvent members
        private VWIC.TxerConnectionRemovedEvent m_txerConnectionRemovedEvent;

		// OnTxerConnectionReportedEvent members
		private VWIC.TxerConnectionReportedEvent m_txerConnectionReportedEvent;

		// OnTxerBroadcastEventEvent members
		private VWIC.TxerBroadcastEventEvent m_txerBroadcastEventEvent;

		// OnSiteCheckBroadcastEvent members
		private VWIC.SiteCheckBroadcastEvent m_siteCheckBroadcastEvent;

		private VWIC.SiteReceivedEvent m_siteReceivedEvent;

		private VWIC.IncludeDeletedSiteReceivedEvent m_includeDeletedSiteReceivedEvent;
		
		private VWIC.SiteCheckListReceivedEvent m_siteCheckListReceivedEvent;

		private VWIC.SiteInsertedEvent m_siteInsertedEvent;

		private VWIC.ServerReceivedEvent m_serverReceivedEvent;

        private VWIC.ContactPersonReceivedEvent m_contactPersonReceivedEvent;
        private VWIC.SiteContactPersonReceivedEvent m_siteContactPersonReceivedEvent;
        private VWIC.PatrolScheduleReceivedEvent m_patrolScheduleReceivedEvent;
        private VWIC.PatrolScheduleIDReceivedEvent m_patrolScheduleIDReceivedEvent;
        private VWIC.ViewListReceivedEvent m_viewListReceivedEvent;

        private VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent m_replyGetAllSiteEventStatusInAllSiteMatrixEvent;
        private VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent m_replyGetAllSiteConnectionErrorInAllSiteMatrixEvent;
        private VWIC.ClearASiteEventInASiteMatrixEvent m_clearASiteEventInASiteMatrixEvent;
        private VWIC.ClearASiteConnectionErrorInASiteMatrixEvent m_clearASiteConnectionErrorInASiteMatrixEvent;
        private VWIC.GetAllSiteConnectionErrorInAllSiteMatrix m_getAllSiteConnectionErrorInAllSiteMatrix;
        private VWIC.GetAllSiteEventStatusInAllSiteMatrix m_getAllSiteEventStatusInAllSiteMatrix;
        private VWIC.SiteMatrixPatrolViewListReceivedEvent m_siteMatrixPatrolViewListReceivedEvent;
        private VWIC.NumofCamReceivedEvent m_numofCamReceivedEvent;
        private VWIC.SiteMatrixPatrolScheduleEnableSettingReceivedEvent m_siteMatrixPatrolScheduleEnableSettingReceivedEvent;
        private VWIC.PatrolGroupEnableReceivedEvent m_patrolGroupEnableReceivedEvent;

        private VWIC.SupportToolSQLDataReceivedEvent m_supportToolSQLDataReceivedEvent;
        private VWIC.ToBeDeletedPatrolScheduleByViewReceivedEvent m_toBeDeletedPatrolScheduleByViewReceivedEvent;
        private VWIC.ToBeDeletedPatrolScheduleBySiteReceivedEvent m_toBeDeletedPatrolScheduleBySiteReceivedEvent;

        private VWIC.MatrixVideoViewReceivedEvent m_matrixVideoViewReceivedEvent;

        private VWIC.SiteMatrixReceivedEvent m_siteMatrixReceivedEvent;
        private VWIC.AllSiteMatrixReceivedEvent m_allSiteMatrixReceivedEvent;
        private VWIC.SiteMatrixCountReceivedEvent m_siteMatrixCountReceivedEvent;

        private VWIC.AddSiteMatrixAckReceivedEvent m_addSiteMatrixAckReceivedEvent;
        private VWIC.DeleteSiteMatrixAckReceivedEvent m_deleteSiteMatrixAckReceivedEvent;
        private VWIC.UpdateSiteMatrixAckReceivedEvent m_updateSiteMatrixAckReceivedEvent;
        private VWIC.GetSiteMatrixAckReceivedEvent m_getSiteMatrixAckReceivedEvent;

        private VWIC.AddMatrixVideoViewAckReceivedEvent m_addMatrixVideoViewAckReceivedEvent;

        private VWIC.DeleteMatrixVideoViewAckReceivedEvent m_deleteMatrixVideoViewAckReceivedEvent;

        private VWIC.UpdateMatrixVideoViewAckReceivedEvent m_updateMatrixVideoViewAckReceivedEvent;

        private VWIC.CheckIsNotDuplicatedNameReceivedEvent m_checkIsNotDuplicatedNameReceivedEvent;

        private VWIC.SyncSiteMatrixAckReceivedEvent m_syncSiteMatrixAckReceivedEvent;

        private VWIC.MatrixVideoViewXMLFileReceivedEvent m_matrixVideoViewXMLFileReceivedEvent;
        private VWIC.KeyHolderReceivedEvent m_keyHolderReceivedEvent;
        private VWIC.UserLoginEvent m_userLoginEvent;
        private VWIC.UserRegisteredEvent m_userRegisteredEvent;
        private VWIC.DuplicatedCIDEvent m_duplicatedCIDEvent;
        private VWIC.UserRightEvent m_userRightEvent;

        private VWIC.CustomerReceivedEvent m_customerReceivedEvent;
        private VWIC.ContactPersonReceivedWithCompanyEvent m_contactPersonReceivedWithCompanyEvent;     //同時撈contactperson company name
        private VWIC.GroupInfoReceivedEvent m_groupInfoReceivedEvent;     //撈group info
        private VWIC.AccessCtrlReceivedEvent m_accessCtrlReceivedEvent;    //撈accessctrl
        private VWIC.DataByQueryReceivedEvent m_dataByQueryReceivedEvent;
        private VWIC.UserInfoReceivedEvent m_userInfoReceivedEvent;

        //For TxerMonitor SyncOP
        private VWIC.TxerReadyEvent m_txerReadyEvent;
        private VWIC.TxerErrorEvent m_txerErrorEvent;
        private VWIC.TxerRefreshEvent m_txerRefreshEvent;
        private VWIC.DataSetEvent m_dataSetEvent;
        private VWIC.SiteCheckDataSetEvent m_siteCheckDataSetEvent;
        private VWIC.AlarmImageLogReceivedEvent m_alarmImageLogReceivedEvent;
        private VWIC.NewAlarmImageLogReceivedEvent m_newAlarmImageLogReceivedEvent;
        private VWIC.ReportEvent m_reportEvent;
        private VWIC.ReportCountEvent m_reportCountEvent;
        private VWIC.FileEvent m_fileEvent;

        private VWIC.CameraObjLogReceivedEvent m_cameraObjLogReceivedEvent;

        private VWIC.SystemSettingsReceivedEvent m_systemSettingsReceivedEvent;
        private VWIC.UpdateSysStatusEvent m_updateSysStatusEvent;
        private VWIC.SystemInfoReceivedEvent m_systemInfoReceivedEvent;
        /// <summary>
        /// This is a public delegate field, not an event with custom accessors. Callers can assign
        /// it directly, and assigning with = replaces every handler already attached.
        /// </summary>
        public ICControl.ErrorEvent OnResultError;	

        private VWIC.LostSiteCountReceivedEvent m_lostSiteCountReceivedEvent;
        private VWIC.SiteEventsReceviedEvent m_siteEventsReceviedEvent;

        //HA
        private VWIC.GetConnectionInfoReceivedEvent m_getConnectionInfoReceivedEvent;

        //Standby Unit
        private VWIC.StandbyUnitSettingsReceivedEvent m_standbyUnitSettingsReceivedEvent;

        //DB Sync Th
        private VWIC.UpdateDBSyncErrorEvent m_updateDBSyncErrorEvent;

        //SiteMap
        private VWIC.SiteMapInsertedEvent m_siteMapInsertedEvent;                  //Insert
        private VWIC.SiteMapReceivedEvent m_siteMapReceivedEvent;                  //LoadBySite
        private VWIC.SiteMapDataFileEvent m_siteMapDataFileEvent;                //GetDataFile
        private VWIC.SiteMapPreviewFileEvent m_siteMapPreviewFileEvent;             //GetPreviewFile
        private VWIC.DefaultSiteMapReceivedEvent m_defaultSiteMapReceivedEvent;         //GetDefaultMap
        private VWIC.SiteMapAccessCtrlReceivedEvent m_siteMapAccessCtrlReceivedEvent;      //GetingSiteAccess
        private VWIC.SiteMapPictureReceivedEvent m_siteMapPictureReceivedEvent;

        private VWIC.GroupVideoViewReceivedEvent m_groupVideoViewReceivedEvent;
        private VWIC.MyVideoViewReceivedEvent m_myVideoViewReceivedEvent;

        private VWIC.VideoViewInsertEvent m_videoViewInsertEvent;

        private VWIC.VideoViewXMLFileReceivedEvent m_videoViewXMLFileReceivedEvent;

        private VWIC.VideoViewTreeViewReceivedEvent m_videoViewTreeViewReceivedEvent;

        private VWIC.CameraNameListReceivedEvent m_cameraNameListReceivedEvent;

        private VWIC.BookMarkReceivedEvent m_bookMarkReceivedEvent;

        private VWIC.NXRReceivedEvent m_nxrReceivedEvent;

        private VWIC.NXRRecSettingReceivedEvent m_nxrRecSettingReceivedEvent;

        private VWIC.NXRInsertEvent m_nxrInsertEvent;	// for query an only nxr

        private VWIC.EventSettingReceivedEvent m_eventSettingReceivedEvent;

        private VWIC.CameraAccessRightReceivedEvent m_cameraAccessRightReceivedEvent;

        private VWIC.CheckIsAdminUserEvent m_checkIsAdminUserEvent;

        private VWIC.BroadcastMsgEvent m_broadcastMsgEvent;

        private VWIC.AckHandleManualDisconnectEvent m_ackHandleManualDisconnectEvent;

        private VWIC.ShowMonitorIdentityInSiteMatrixEvent m_showMonitorIdentityInSiteMatrixEvent;
		#endregion

		#region Component event operations

		#region TxerConnectionReceivedEvent operations
		/// <summary>
		/// Custom add/remove accessors replace the compiler-generated ones so subscription changes
		/// go through a lock-free compare-and-swap loop on the backing field. Every event below
		/// uses the same pattern; a change to one accessor should be made to all of them so they
		/// stay consistent.
		/// </summary>
		public event VWIC.TxerConnectionReceivedEvent OnTxerConnectionReceivedEvent
		{
			add
			{
				// a holds the snapshot this attempt builds on, b holds what the field actually
				// contained when the swap was tried, and c is the new invocation list built from
				// a.
				VWIC.TxerConnectionReceivedEvent a, b;
				// This first read may be stale because the field is not volatile. That is
				// harmless, because CompareExchange below only succeeds when the field still
				// equals the snapshot. A stale value just costs one extra pass.
				b = m_txerConnectionReceivedEvent;
				do
				{
					a = b;
                    // Delegates are immutable, so Combine builds a new invocation list and never
                    // changes a. Combine(null, value) returns value, so the first subscriber needs
                    // no special case. Combine(a, null) returns a, so adding null leaves the list
                    // unchanged and the swap succeeds at once.
                    VWIC.TxerConnectionReceivedEvent c = (VWIC.TxerConnectionReceivedEvent)System.Delegate.Combine(a,value);
					// CompareExchange writes c only if the field still holds a, and it always
					// returns the value it found. If another thread subscribed or unsubscribed in
					// between, b differs from a. The loop then rebuilds c from b so that neither
					// change is lost.
					b = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionReceivedEvent,c,a);
				}
				while(b != a);
			}

			remove
			{
				// Removal uses the same snapshot-and-swap loop as add, so it is safe to run
				// alongside adds and removes from other threads.
				VWIC.TxerConnectionReceivedEvent a, b;
				b = m_txerConnectionReceivedEvent;
				do
				{
					a = b;
                    // Delegate.Remove takes out only the last occurrence of value. A handler added
                    // twice stays subscribed once after one removal. Removing a handler that was
                    // never added, or removing null, returns a unchanged. Removing the only
                    // handler returns null, so code that raises the event must check for null.
                    VWIC.TxerConnectionReceivedEvent c = (VWIC.TxerConnectionReceivedEvent)System.Delegate.Remove(a,value);
					// If the field changed since a was read, the swap fails and the removal is
					// retried on the newer list. A removal can therefore never bring back a
					// handler that another thread removed.
					b = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionReceivedEvent,c,a);
				}
				while(b != a);
			}
		}
		#endregion

		#region TxerConnectionUpdatedEvent operations
		/// <summary>
		/// Same lock-free accessor pattern as OnTxerConnectionReceivedEvent, backed by
		/// m_txerConnectionUpdatedEvent.
		/// </summary>
		public event VWIC.TxerConnectionUpdatedEvent OnTxerConnectionUpdatedEvent
		{
			add
			{
				VWIC.TxerConnectionUpdatedEvent a, b;
				b = m_txerConnectionUpdatedEvent;
				do
				{
					a = b;
                    // Combine returns a new list, so any thread that is currently raising the
                    // event from an older snapshot still sees the old handlers for that call.
                    VWIC.TxerConnectionUpdatedEvent c = (VWIC.TxerConnectionUpdatedEvent)System.Delegate.Combine(a,value);
					// The swap must compare against a, the list c was built from. Comparing
					// against any other read could overwrite a concurrent change.
					b = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionUpdatedEvent,c,a);
				}
				while(b != a);
			}

			remove
			{
				VWIC.TxerConnectionUpdatedEvent a, b;
				b = m_txerConnectionUpdatedEvent;
				do
				{
					a = b;
                    // When value is absent, c equals a and the swap still succeeds without
                    // changing anything, so unsubscribing twice does no harm.
                    VWIC.TxerConnectionUpdatedEvent c = (VWIC.TxerConnectionUpdatedEvent)System.Delegate.Remove(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionUpdatedEvent,c,a);
				}
				while(b != a);
			}
		}
		#endregion

		#region TxerConnectionRemovedEvent operations
		/// <summary>
		/// Lock-free accessors backed by m_txerConnectionRemovedEvent. This follows the same retry
		/// rules as the events above.
		/// </summary>
		public event VWIC.TxerConnectionRemovedEvent OnTxerConnectionRemovedEvent
		{
			add
			{
				VWIC.TxerConnectionRemovedEvent a, b;
				b = m_txerConnectionRemovedEvent;
				do
				{
					a = b;
                    VWIC.TxerConnectionRemovedEvent c = (VWIC.TxerConnectionRemovedEvent)System.Delegate.Combine(a,value);
					// If this swap fails, the next pass starts from b, the freshly returned value,
					// not from another read of the field.
					b = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionRemovedEvent,c,a);
				}
				while(b != a);
			}

			remove
			{
				VWIC.TxerConnectionRemovedEvent a, b;
				b = m_txerConnectionRemovedEvent;
				do
				{
					a = b;
                    // If the last handler is removed, the field becomes null again.
                    VWIC.TxerConnectionRemovedEvent c = (VWIC.TxerConnectionRemovedEvent)System.Delegate.Remove(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionRemovedEvent,c,a);
				}
				while(b != a);
			}
		}
		#endregion

		#region TxerConnectionReportedEvent operations
		/// <summary>
		/// Lock-free accessors backed by m_txerConnectionReportedEvent.
		/// </summary>
		public event VWIC.TxerConnectionReportedEvent OnTxerConnectionReportedEvent
		{
			add
			{
				VWIC.TxerConnectionReportedEvent a, b;
				b = m_txerConnectionReportedEvent;
				do
				{
					a = b;
                    VWIC.TxerConnectionReportedEvent c = (VWIC.TxerConnectionReportedEvent)System.Delegate.Combine(a,value);
					// Under contention the loop may run several times, but each pass does bounded
					// work and never blocks the thread.
					b = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionReportedEvent,c,a);
				}
				while(b != a);
			}

			remove
			{
				VWIC.TxerConnectionReportedEvent a, b;
				b = m_txerConnectionReportedEvent;
				do
				{
					a = b;
                    VWIC.TxerConnectionReportedEvent c = (VWIC.TxerConnectionReportedEvent)System.Delegate.Remove(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionReportedEvent,c,a);
				}
				while(b != a);
			}
		}
		#endregion

		#region TxerBroadcastEventEvent operations
		/// <summary>
		/// Lock-free accessors backed by m_txerBroadcastEventEvent. The doubled "Event" in the name
		/// is part of the delegate type name and is kept as it is.
		/// </summary>
		public event VWIC.TxerBroadcastEventEvent OnTxerBroadcastEventEvent
		{
			add
			{
				VWIC.TxerBroadcastEventEvent a, b;
				b = m_txerBroadcastEventEvent;
				do
				{
					a = b;
                    VWIC.TxerBroadcastEventEvent c = (VWIC.TxerBroadcastEventEvent)System.Delegate.Combine(a,value);
					// Handlers run in the order they were added, because Combine appends value
					// after the existing list a.
					b = System.Threading.Interlocked.CompareExchange(ref m_txerBroadcastEventEvent,c,a);
				}
				while(b != a);
			}

			remove
			{
				VWIC.TxerBroadcastEventEvent a, b;
				b = m_txerBroadcastEventEvent;
				do
				{
					a = b;
                    VWIC.TxerBroadcastEventEvent c = (VWIC.TxerBroadcastEventEvent)System.Delegate.Remove(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_txerBroadcastEventEvent,c,a);
				}
				while(b != a);
			}
		}


		#endregion

		#region SiteCheckBroadcastEvent operations
		/// <summary>
		/// Lock-free accessors backed by m_siteCheckBroadcastEvent.
		/// </summary>
		public event VWIC.SiteCheckBroadcastEvent OnSiteCheckBroadcastEvent
		{
			add
			{
				VWIC.SiteCheckBroadcastEvent a, b;
				b = m_siteCheckBroadcastEvent;
				do
				{
					a = b;
                    VWIC.SiteCheckBroadcastEvent c = (VWIC.SiteCheckBroadcastEvent)System.Delegate.Combine(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_siteCheckBroadcastEvent,c,a);
				}
				while(b != a);
			}

			remove
			{
				VWIC.SiteCheckBroadcastEvent a, b;
				b = m_siteCheckBroadcastEvent;
				do
				{
					a = b;
                    VWIC.SiteCheckBroadcastEvent c = (VWIC.SiteCheckBroadcastEvent)System.Delegate.Remove(a,value);
					// The swap is retried until it succeeds, so a remove that runs alongside an
					// add of another handler keeps both effects.
					b = System.Threading.Interlocked.CompareExchange(ref m_siteCheckBroadcastEvent,c,a);
				}
				while(b != a);
			}
		}
		#endregion

		#region SiteReceivedEvent operations
		/// <summary>
		/// Lock-free accessors backed by m_siteReceivedEvent.
		/// </summary>
		public event VWIC.SiteReceivedEvent OnSiteReceivedEvent
		{
			add
			{
				VWIC.SiteReceivedEvent a, b;
				b = m_siteReceivedEvent;
				do
				{
					a = b;
                    VWIC.SiteReceivedEvent c = (VWIC.SiteReceivedEvent)System.Delegate.Combine(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_siteReceivedEvent,c,a);
				}
				while(b != a);
			}

			remove
			{
				VWIC.SiteReceivedEvent a, b;
				b = m_siteReceivedEvent;
				do
				{
					a = b;
                    VWIC.SiteReceivedEvent c = (VWIC.SiteReceivedEvent)System.Delegate.Remove(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_siteReceivedEvent,c,a);
				}
				while(b != a);
			}
		}
		#endregion

		#region IncludeDeletedSiteReceivedEvent operations
		/// <summary>
		/// Lock-free accessors backed by m_includeDeletedSiteReceivedEvent.
		/// </summary>
		public event VWIC.IncludeDeletedSiteReceivedEvent OnIncludeDeletedSiteReceivedEvent
		{
			add
			{
				VWIC.IncludeDeletedSiteReceivedEvent a, b;
				b = m_includeDeletedSiteReceivedEvent;
				do
				{
					a = b;
                    VWIC.IncludeDeletedSiteReceivedEvent c = (VWIC.IncludeDeletedSiteReceivedEvent)System.Delegate.Combine(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_includeDeletedSiteReceivedEvent,c,a);
				}
				while(b != a);
			}

			remove
			{
				VWIC.IncludeDeletedSiteReceivedEvent a, b;
				b = m_includeDeletedSiteReceivedEvent;
				do
				{
					a = b;
                    VWIC.IncludeDeletedSiteReceivedEvent c = (VWIC.IncludeDeletedSiteReceivedEvent)System.Delegate.Remove(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_includeDeletedSiteReceivedEvent,c,a);
				}
				while(b != a);
			}
		}
		#endregion

		#region SiteCheckListReceivedEvent operations
		/// <summary>
		/// Lock-free accessors backed by m_siteCheckListReceivedEvent.
		/// </summary>
		public event VWIC.SiteCheckListReceivedEvent OnSiteCheckListReceivedEvent
		{
			add
			{
				VWIC.SiteCheckListReceivedEvent a, b;
				b = m_siteCheckListReceivedEvent;
				do
				{
					a = b;
                    VWIC.SiteCheckListReceivedEvent c = (VWIC.SiteCheckListReceivedEvent)System.Delegate.Combine(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_siteCheckListReceivedEvent,c,a);
				}
				while(b != a);
			}

			remove
			{
				VWIC.SiteCheckListReceivedEvent a, b;
				b = m_siteCheckListReceivedEvent;
				do
				{
					a = b;
                    VWIC.SiteCheckListReceivedEvent c = (VWIC.SiteCheckListReceivedEvent)System.Delegate.Remove(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_siteCheckListReceivedEvent,c,a);
				}
				while(b != a);
			}
		}
		#endregion

		#region SiteInsertedEvent operations
		/// <summary>
		/// Lock-free accessors backed by m_siteInsertedEvent.
		/// </summary>
		public event VWIC.SiteInsertedEvent OnSiteInsertedEvent
		{
			add
			{
				VWIC.SiteInsertedEvent a, b;
				b = m_siteInsertedEvent;
				do
				{
					a = b;
                    VWIC.SiteInsertedEvent c = (VWIC.SiteInsertedEvent)System.Delegate.Combine(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_siteInsertedEvent,c,a);
				}
				while(b != a);
			}

			remove
			{
				VWIC.SiteInsertedEvent a, b;
				b = m_siteInsertedEvent;
				do
				{
					a = b;
                    VWIC.SiteInsertedEvent c = (VWIC.SiteInsertedEvent)System.Delegate.Remove(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_siteInsertedEvent,c,a);
				}
				while(b != a);
			}
		}
		#endregion

		#region ServerReceivedEvent operations
		/// <summary>
		/// Lock-free accessors backed by m_serverReceivedEvent.
		/// </summary>
		public event VWIC.ServerReceivedEvent OnServerReceivedEvent
		{
			add
			{
				VWIC.ServerReceivedEvent a, b;
				b = m_serverReceivedEvent;
				do
				{
					a = b;
					// The cast is needed because Delegate.Combine returns the base Delegate type.
					// The cast always succeeds, because both operands have this event's delegate
					// type.
					VWIC.ServerReceivedEvent c = (VWIC.ServerReceivedEvent)System.Delegate.Combine(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_serverReceivedEvent,c,a);
				}
				while(b != a);
			}

			remove
			{
				VWIC.ServerReceivedEvent a, b;
				b = m_serverReceivedEvent;
				do
				{
					a = b;
					VWIC.ServerReceivedEvent c = (VWIC.ServerReceivedEvent)System.Delegate.Remove(a,value);
					b = System.Threading.Interlocked.CompareExchange(ref m_serverReceivedEvent,c,a);
				}
				while(b != a);
			}
		}
		#endregion

        #region ContactPersonReceivedEvent operations
        /// <summary>
        /// Lock-free accessors backed by m_contactPersonReceivedEvent.
        /// </summary>
        public event VWIC.ContactPersonReceivedEvent OnContactPersonReceivedEvent
        {
            add
            {
                VWIC.ContactPersonReceivedEvent a, b;
                b = m_contactPersonReceivedEvent;
                do
                {
                    a = b;
                    VWIC.ContactPersonReceivedEvent c = (VWIC.ContactPersonReceivedEvent)System.Delegate.Combine(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_contactPersonReceivedEvent, c, a);
                }
                while (b != a);
            }

            remove
            {
                VWIC.ContactPersonReceivedEvent a, b;
                b = m_contactPersonReceivedEvent;
                do
                {
                    a = b;
                    VWIC.ContactPersonReceivedEvent c = (VWIC.ContactPersonReceivedEvent)System.Delegate.Remove(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_contactPersonReceivedEvent, c, a);
                }
                while (b != a);
            }
        }
        #endregion

        #region SiteContactPersonReceivedEvent operations
        /// <summary>
        /// Lock-free accessors backed by m_siteContactPersonReceivedEvent.
        /// </summary>
        public event VWIC.SiteContactPersonReceivedEvent OnSiteContactPersonReceivedEvent
        {
            add
            {
                VWIC.SiteContactPersonReceivedEvent a, b;
                b = m_siteContactPersonReceivedEvent;
                do
                {
                    a = b;
                    VWIC.SiteContactPersonReceivedEvent c = (VWIC.SiteContactPersonReceivedEvent)System.Delegate.Combine(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_siteContactPersonReceivedEvent, c, a);
                }
                while (b != a);
            }

            remove
            {
                VWIC.SiteContactPersonReceivedEvent a, b;
                b = m_siteContactPersonReceivedEvent;
                do
                {
                    a = b;
                    VWIC.SiteContactPersonReceivedEvent c = (VWIC.SiteContactPersonReceivedEvent)System.Delegate.Remove(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_siteContactPersonReceivedEvent, c, a);
                }
                while (b != a);
            }
        }
        #endregion

        #region PatrolScheduleReceivedEvent operations
        /// <summary>
        /// Lock-free accessors backed by m_patrolScheduleReceivedEvent.
        /// </summary>
        public event VWIC.PatrolScheduleReceivedEvent OnPatrolScheduleReceivedEvent
        {
            add
            {
                VWIC.PatrolScheduleReceivedEvent a, b;
                b = m_patrolScheduleReceivedEvent;
                do
                {
                    a = b;
                    VWIC.PatrolScheduleReceivedEvent c = (VWIC.PatrolScheduleReceivedEvent)System.Delegate.Combine(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_patrolScheduleReceivedEvent, c, a);
                }
                while (b != a);
            }

            remove
            {
                VWIC.PatrolScheduleReceivedEvent a, b;
                b = m_patrolScheduleReceivedEvent;
                do
                {
                    a = b;
                    VWIC.PatrolScheduleReceivedEvent c = (VWIC.PatrolScheduleReceivedEvent)System.Delegate.Remove(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_patrolScheduleReceivedEvent, c, a);
                }
                while (b != a);
            }
        }
        #endregion

        #region PatrolScheduleIDReceivedEvent operations
        /// <summary>
        /// Lock-free accessors backed by m_patrolScheduleIDReceivedEvent.
        /// </summary>
        public event VWIC.PatrolScheduleIDReceivedEvent OnPatrolScheduleIDReceivedEvent
        {
            add
            {
                VWIC.PatrolScheduleIDReceivedEvent a, b;
                b = m_patrolScheduleIDReceivedEvent;
                do
                {
                    a = b;
                    VWIC.PatrolScheduleIDReceivedEvent c = (VWIC.PatrolScheduleIDReceivedEvent)System.Delegate.Combine(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_patrolScheduleIDReceivedEvent, c, a);
                }
                while (b != a);
            }

            remove
            {
                VWIC.PatrolScheduleIDReceivedEvent a, b;
                b = m_patrolScheduleIDReceivedEvent;
                do
                {
                    a = b;
                    VWIC.PatrolScheduleIDReceivedEvent c = (VWIC.PatrolScheduleIDReceivedEvent)System.Delegate.Remove(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_patrolScheduleIDReceivedEvent, c, a);
                }
                while (b != a);
            }
        }
        #endregion

        #region ViewListReceivedEvent operations
        /// <summary>
        /// Lock-free accessors backed by m_viewListReceivedEvent.
        /// </summary>
        public event VWIC.ViewListReceivedEvent OnViewListReceivedEvent
        {
            add
            {
                VWIC.ViewListReceivedEvent a, b;
                b = m_viewListReceivedEvent;
                do
                {
                    a = b;
                    VWIC.ViewListReceivedEvent c = (VWIC.ViewListReceivedEvent)System.Delegate.Combine(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_viewListReceivedEvent, c, a);
                }
                while (b != a);
            }

            remove
            {
                VWIC.ViewListReceivedEvent a, b;
                b = m_viewListReceivedEvent;
                do
                {
                    a = b;
                    VWIC.ViewListReceivedEvent c = (VWIC.ViewListReceivedEvent)System.Delegate.Remove(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_viewListReceivedEvent, c, a);
                }
                while (b != a);
            }
        }
        #endregion

        #region ReplyGetAllSiteEventStatusInAllSiteMatrixEvent operations
        /// <summary>
        /// Lock-free accessors backed by m_replyGetAllSiteEventStatusInAllSiteMatrixEvent. This
        /// event carries the event status shown in the site matrices.
        /// </summary>
        public event VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent
        {
            add
            {
                VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent a, b;
                b = m_replyGetAllSiteEventStatusInAllSiteMatrixEvent;
                do
                {
                    a = b;
                    VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent c = (VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent)System.Delegate.Combine(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_replyGetAllSiteEventStatusInAllSiteMatrixEvent, c, a);
                }
                while (b != a);
            }

            remove
            {
                VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent a, b;
                b = m_replyGetAllSiteEventStatusInAllSiteMatrixEvent;
                do
                {
                    a = b;
                    VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent c = (VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent)System.Delegate.Remove(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_replyGetAllSiteEventStatusInAllSiteMatrixEvent, c, a);
                }
                while (b != a);
            }
        }
        #endregion

        #region ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent operations
        /// <summary>
        /// Lock-free accessors backed by m_replyGetAllSiteConnectionErrorInAllSiteMatrixEvent. This
        /// event carries the connection-error status shown in the site matrices.
        /// </summary>
        public event VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent
        {
            add
            {
                VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent a, b;
                b = m_replyGetAllSiteConnectionErrorInAllSiteMatrixEvent;
                do
                {
                    a = b;
                    VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent c = (VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent)System.Delegate.Combine(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_replyGetAllSiteConnectionErrorInAllSiteMatrixEvent, c, a);
                }
                while (b != a);
            }

            remove
            {
                VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent a, b;
                b = m_replyGetAllSiteConnectionErrorInAllSiteMatrixEvent;
                do
                {
                    a = b;
                    VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent c = (VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent)System.Delegate.Remove(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_replyGetAllSiteConnectionErrorInAllSiteMatrixEvent, c, a);
                }
                while (b != a);
            }
        }
        #endregion

        #region ClearASiteEventInASiteMatrixEvent operations
        /// <summary>
        /// Lock-free accessors backed by m_clearASiteEventInASiteMatrixEvent.
        /// </summary>
        public event VWIC.ClearASiteEventInASiteMatrixEvent OnClearASiteEventInASiteMatrixEvent
        {
            add
            {
                VWIC.ClearASiteEventInASiteMatrixEvent a, b;
                b = m_clearASiteEventInASiteMatrixEvent;
                do
                {
                    a = b;
                    VWIC.ClearASiteEventInASiteMatrixEvent c = (VWIC.ClearASiteEventInASiteMatrixEvent)System.Delegate.Combine(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_clearASiteEventInASiteMatrixEvent, c, a);
                }
                while (b != a);
            }

            remove
            {
                VWIC.ClearASiteEventInASiteMatrixEvent a, b;
                b = m_clearASiteEventInASiteMatrixEvent;
                do
                {
                    a = b;
                    VWIC.ClearASiteEventInASiteMatrixEvent c = (VWIC.ClearASiteEventInASiteMatrixEvent)System.Delegate.Remove(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_clearASiteEventInASiteMatrixEvent, c, a);
                }
                while (b != a);
            }
        }
        #endregion

        #region ClearASiteConnectionErrorInASiteMatrixEvent operations
        /// <summary>
        /// Lock-free accessors backed by m_clearASiteConnectionErrorInASiteMatrixEvent.
        /// </summary>
        public event VWIC.ClearASiteConnectionErrorInASiteMatrixEvent OnClearASiteConnectionErrorInASiteMatrixEvent
        {
            add
            {
                VWIC.ClearASiteConnectionErrorInASiteMatrixEvent a, b;
                b = m_clearASiteConnectionErrorInASiteMatrixEvent;
                do
                {
                    a = b;
                    VWIC.ClearASiteConnectionErrorInASiteMatrixEvent c = (VWIC.ClearASiteConnectionErrorInASiteMatrixEvent)System.Delegate.Combine(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_clearASiteConnectionErrorInASiteMatrixEvent, c, a);
                }
                while (b != a);
            }

            remove
            {
                VWIC.ClearASiteConnectionErrorInASiteMatrixEvent a, b;
                b = m_clearASiteConnectionErrorInASiteMatrixEvent;
                do
                {
                    a = b;
                    VWIC.ClearASiteConnectionErrorInASiteMatrixEvent c = (VWIC.ClearASiteConnectionErrorInASiteMatrixEvent)System.Delegate.Remove(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_clearASiteConnectionErrorInASiteMatrixEvent, c, a);
                }
                while (b != a);
            }
        }
        #endregion

        #region GetAllSiteConnectionErrorInAllSiteMatrix operations
        /// <summary>
        /// This event's delegate type has no "Event" suffix, but it uses the same lock-free
        /// accessors, backed by m_getAllSiteConnectionErrorInAllSiteMatrix.
        /// </summary>
        public event VWIC.GetAllSiteConnectionErrorInAllSiteMatrix OnGetAllSiteConnectionErrorInAllSiteMatrix
        {
            add
            {
                VWIC.GetAllSiteConnectionErrorInAllSiteMatrix a, b;
                b = m_getAllSiteConnectionErrorInAllSiteMatrix;
                do
                {
                    a = b;
                    VWIC.GetAllSiteConnectionErrorInAllSiteMatrix c = (VWIC.GetAllSiteConnectionErrorInAllSiteMatrix)System.Delegate.Combine(a, value);
                    // The ref argument must name this event's own backing field. Pointing it at
                    // another field would lose subscriptions without any error.
                    b = System.Threading.Interlocked.CompareExchange(ref m_getAllSiteConnectionErrorInAllSiteMatrix, c, a);
                }
                while (b != a);
            }

            remove
            {
                VWIC.GetAllSiteConnectionErrorInAllSiteMatrix a, b;
                b = m_getAllSiteConnectionErrorInAllSiteMatrix;
                do
                {
                    a = b;
                    VWIC.GetAllSiteConnectionErrorInAllSiteMatrix c = (VWIC.GetAllSiteConnectionErrorInAllSiteMatrix)System.Delegate.Remove(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref m_getAllSiteConnectionErrorInAllSiteMatrix, c, a);
                }
                while (b != a);
            }
        }
        #endregion

		#endregion
	}
}
