/*
 * Exposes many notifications as events on a class derived from ICControl, and stores each event's
 * handlers in its own private delegate field, which starts out null. Every event with accessors
 * here uses the same lock-free loop for add and remove. The loop reads the field, builds a new
 * invocation list with Delegate.Combine or Delegate.Remove, and publishes it with
 * Interlocked.CompareExchange, retrying from the returned value whenever another thread got there
 * first. No lock is taken, so concurrent subscribers never block each other. The accessors only
 * maintain the lists and invoke no handler.
 */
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

		/// <summary>
		/// Like the other event fields, this stays null until a first handler is added. The add and
		/// remove accessors replace it as a whole, never edit it in place.
		/// </summary>
		private VWIC.SiteReceivedEvent m_siteReceivedEvent;

		private VWIC.IncludeDeletedSiteReceivedEvent m_includeDeletedSiteReceivedEvent;
		
		private VWIC.SiteCheckListReceivedEvent m_siteCheckListReceivedEvent;

		private VWIC.SiteInsertedEvent m_siteInsertedEvent;

		/// <summary>
		/// The accessors below write this field through CompareExchange. A plain assignment to it
		/// while another thread subscribes could overwrite that thread's new list and drop its
		/// handler.
		/// </summary>
		private VWIC.ServerReceivedEvent m_serverReceivedEvent;

        /// <summary>
        /// Each field holds the current invocation list of one event and has that event's delegate
        /// type. Because of that, the cast of Combine's or Remove's result back to the field type
        /// always succeeds.
        /// </summary>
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
        /// Unlike the events, this is a public delegate field. Any code holding the object can
        /// assign it with =, which replaces every handler at once, and can invoke it directly.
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
		/// Declaring add and remove by hand replaces the accessors the compiler would generate.
		/// Callers still write += and -=, and each such statement runs one of the blocks below
		/// once.
		/// </summary>
		public event VWIC.TxerConnectionReceivedEvent OnTxerConnectionReceivedEvent
		{
			// Adding takes no lock. The loop repeats until its write lands on the exact list it
			// read, so the caller returns only after its handler is part of the stored list.
			add
			{
				// snapshot holds the list this attempt builds on, current holds what the field actually
				// contained when the swap was tried, and updated is the new invocation list built from
				// snapshot.
				VWIC.TxerConnectionReceivedEvent snapshot, current;
				// The field is read plainly only this once. Every retry reuses the value
				// CompareExchange handed back, which is the newest list at that moment.
				current = m_txerConnectionReceivedEvent;
				// Example: two threads add A and B to an empty event at once, and both read null.
				// Thread one swaps null for A and succeeds. Thread two's swap finds A instead of
				// null, gets A back, builds A, B on the next pass, and succeeds.
				do
				{
					snapshot = current;
                    // Delegates are immutable, so Combine builds a new invocation list and never
                    // changes snapshot. Combine(null, value) returns value, so the first subscriber needs
                    // no special case. Combine(snapshot, null) returns snapshot, so adding null leaves the list
                    // unchanged and the swap succeeds at once.
                    VWIC.TxerConnectionReceivedEvent updated = (VWIC.TxerConnectionReceivedEvent)System.Delegate.Combine(snapshot,value);
					// CompareExchange writes updated only if the field still holds snapshot, and it always
					// returns the value it found. If another thread subscribed or unsubscribed in
					// between, current differs from snapshot. The loop then rebuilds updated from current so that neither
					// change is lost.
					current = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionReceivedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}

			// Example: with the list A, B, A, removing A leaves A, B. Removing A again leaves B. A
			// third removal returns B unchanged, and the swap still succeeds.
			remove
			{
				VWIC.TxerConnectionReceivedEvent snapshot, current;
				current = m_txerConnectionReceivedEvent;
				do
				{
					snapshot = current;
                    // Delegate.Remove takes out only the last occurrence of value. A handler added
                    // twice stays subscribed once after one removal. Removing a handler that was
                    // never added, or removing null, returns snapshot unchanged. Removing the only
                    // handler returns null, so code that raises the event must check for null.
                    VWIC.TxerConnectionReceivedEvent updated = (VWIC.TxerConnectionReceivedEvent)System.Delegate.Remove(snapshot,value);
					// If the field changed since snapshot was read, the swap fails and the removal is
					// retried on the newer list. A removal can therefore never bring back a
					// handler that another thread removed.
					current = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionReceivedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}
		}
		#endregion

		#region TxerConnectionUpdatedEvent operations
		/// <summary>
		/// Same accessor pattern. The list holds each handler by reference, so the object a handler
		/// belongs to stays reachable through this control until that handler is removed.
		/// </summary>
		public event VWIC.TxerConnectionUpdatedEvent OnTxerConnectionUpdatedEvent
		{
			add
			{
				VWIC.TxerConnectionUpdatedEvent snapshot, current;
				current = m_txerConnectionUpdatedEvent;
				do
				{
					snapshot = current;
                    // Combine returns Delegate, so the result is cast back. The cast cannot fail
                    // because snapshot and value share this delegate type, and Combine of two
                    // nulls gives null, which also casts.
                    VWIC.TxerConnectionUpdatedEvent updated = (VWIC.TxerConnectionUpdatedEvent)System.Delegate.Combine(snapshot,value);
					// The swap must compare against snapshot, the list updated was built from. Comparing
					// against any other read could overwrite a concurrent change.
					current = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionUpdatedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}

			// Delegate equality compares target object and method. Removing this.Handler created
			// anew matches an earlier this.Handler, but the same method bound to a different
			// object counts as a different handler and stays in the list.
			remove
			{
				VWIC.TxerConnectionUpdatedEvent snapshot, current;
				current = m_txerConnectionUpdatedEvent;
				do
				{
					snapshot = current;
                    // When value is absent, updated equals snapshot and the swap still succeeds without
                    // changing anything, so unsubscribing twice does no harm.
                    VWIC.TxerConnectionUpdatedEvent updated = (VWIC.TxerConnectionUpdatedEvent)System.Delegate.Remove(snapshot,value);
					current = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionUpdatedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}
		}
		#endregion

		#region TxerConnectionRemovedEvent operations
		/// <summary>
		/// Each event has its own field and its own loop. A retry here never waits on, or is caused
		/// by, a change to another event's list.
		/// </summary>
		public event VWIC.TxerConnectionRemovedEvent OnTxerConnectionRemovedEvent
		{
			add
			{
				VWIC.TxerConnectionRemovedEvent snapshot, current;
				current = m_txerConnectionRemovedEvent;
				do
				{
					snapshot = current;
                    // Example: adding C to the list A, B builds the new list A, B, C. The field
                    // keeps A, B until the swap below succeeds, and readers never see a partial
                    // list.
                    VWIC.TxerConnectionRemovedEvent updated = (VWIC.TxerConnectionRemovedEvent)System.Delegate.Combine(snapshot,value);
					// If this swap fails, the next pass starts from current, the freshly returned value,
					// not from another read of the field.
					current = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionRemovedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}

			// Removing a multi-handler value takes out the last place where its whole list appears
			// in a row. Removing A, B from A, B, C leaves C, but removing A, C from A, B, C
			// changes nothing.
			remove
			{
				VWIC.TxerConnectionRemovedEvent snapshot, current;
				current = m_txerConnectionRemovedEvent;
				do
				{
					snapshot = current;
                    VWIC.TxerConnectionRemovedEvent updated = (VWIC.TxerConnectionRemovedEvent)System.Delegate.Remove(snapshot,value);
					current = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionRemovedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}
		}
		#endregion

		#region TxerConnectionReportedEvent operations
		/// <summary>
		/// The loop can repeat only when another thread completed a swap on this field in between.
		/// Each retry therefore means some subscriber made progress, and with a single subscribing
		/// thread the body runs exactly once.
		/// </summary>
		public event VWIC.TxerConnectionReportedEvent OnTxerConnectionReportedEvent
		{
			add
			{
				VWIC.TxerConnectionReportedEvent snapshot, current;
				current = m_txerConnectionReportedEvent;
				do
				{
					snapshot = current;
                    VWIC.TxerConnectionReportedEvent updated = (VWIC.TxerConnectionReportedEvent)System.Delegate.Combine(snapshot,value);
					// CompareExchange compares references, not the contents of invocation lists.
					// The write happens only while the field still holds the very instance
					// snapshot refers to.
					current = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionReportedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}

			// A handler can be unsubscribed while a copy of the list is being run, because that
			// copy is immutable. The removed handler may still run once in that pass.
			remove
			{
				VWIC.TxerConnectionReportedEvent snapshot, current;
				current = m_txerConnectionReportedEvent;
				do
				{
					snapshot = current;
                    VWIC.TxerConnectionReportedEvent updated = (VWIC.TxerConnectionReportedEvent)System.Delegate.Remove(snapshot,value);
					current = System.Threading.Interlocked.CompareExchange(ref m_txerConnectionReportedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}
		}
		#endregion

		#region TxerBroadcastEventEvent operations
		/// <summary>
		/// Subscribing the same handler twice stores it twice, and it then runs twice each time the
		/// list is invoked, because Combine does not filter duplicates.
		/// </summary>
		public event VWIC.TxerBroadcastEventEvent OnTxerBroadcastEventEvent
		{
			add
			{
				VWIC.TxerBroadcastEventEvent snapshot, current;
				current = m_txerBroadcastEventEvent;
				do
				{
					snapshot = current;
                    VWIC.TxerBroadcastEventEvent updated = (VWIC.TxerBroadcastEventEvent)System.Delegate.Combine(snapshot,value);
					// Handlers run in the order they were added, because Combine appends value
					// after the existing list snapshot.
					current = System.Threading.Interlocked.CompareExchange(ref m_txerBroadcastEventEvent,updated,snapshot);
				}
				while(current != snapshot);
			}

			// When a removal and an addition race, whichever swap lands first wins. The other side
			// rebuilds from the winner's list, so both edits end up in the field.
			remove
			{
				VWIC.TxerBroadcastEventEvent snapshot, current;
				current = m_txerBroadcastEventEvent;
				do
				{
					snapshot = current;
                    VWIC.TxerBroadcastEventEvent updated = (VWIC.TxerBroadcastEventEvent)System.Delegate.Remove(snapshot,value);
					current = System.Threading.Interlocked.CompareExchange(ref m_txerBroadcastEventEvent,updated,snapshot);
				}
				while(current != snapshot);
			}
		}


		#endregion

		#region SiteCheckBroadcastEvent operations
		/// <summary>
		/// Same pattern. The accessors never remove a handler on their own, so a subscriber that is
		/// being torn down has to call -= itself to leave the list.
		/// </summary>
		public event VWIC.SiteCheckBroadcastEvent OnSiteCheckBroadcastEvent
		{
			add
			{
				VWIC.SiteCheckBroadcastEvent snapshot, current;
				current = m_siteCheckBroadcastEvent;
				do
				{
					snapshot = current;
                    // Combine with a multi-handler value appends all of its handlers in their
                    // order. For example, A, B combined with C, D becomes A, B, C, D.
                    VWIC.SiteCheckBroadcastEvent updated = (VWIC.SiteCheckBroadcastEvent)System.Delegate.Combine(snapshot,value);
					current = System.Threading.Interlocked.CompareExchange(ref m_siteCheckBroadcastEvent,updated,snapshot);
				}
				while(current != snapshot);
			}

			remove
			{
				VWIC.SiteCheckBroadcastEvent snapshot, current;
				current = m_siteCheckBroadcastEvent;
				do
				{
					snapshot = current;
                    VWIC.SiteCheckBroadcastEvent updated = (VWIC.SiteCheckBroadcastEvent)System.Delegate.Remove(snapshot,value);
					current = System.Threading.Interlocked.CompareExchange(ref m_siteCheckBroadcastEvent,updated,snapshot);
				}
				while(current != snapshot);
			}
		}
		#endregion

		#region SiteReceivedEvent operations
		/// <summary>
		/// Same pattern. Code that copies this field gets a fixed list: handlers added after the
		/// copy are not in it, and handlers removed after it are still in it.
		/// </summary>
		public event VWIC.SiteReceivedEvent OnSiteReceivedEvent
		{
			add
			{
				VWIC.SiteReceivedEvent snapshot, current;
				current = m_siteReceivedEvent;
				do
				{
					snapshot = current;
                    // Combine copies every existing entry into the new list, so adding the tenth
                    // subscriber builds a fresh ten-entry list. Each add costs time in proportion
                    // to the current count.
                    VWIC.SiteReceivedEvent updated = (VWIC.SiteReceivedEvent)System.Delegate.Combine(snapshot,value);
					current = System.Threading.Interlocked.CompareExchange(ref m_siteReceivedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}

			// Removing from an empty event also works: Remove of null and any value returns null,
			// and swapping null for null succeeds on the first pass.
			remove
			{
				VWIC.SiteReceivedEvent snapshot, current;
				current = m_siteReceivedEvent;
				do
				{
					snapshot = current;
                    VWIC.SiteReceivedEvent updated = (VWIC.SiteReceivedEvent)System.Delegate.Remove(snapshot,value);
					current = System.Threading.Interlocked.CompareExchange(ref m_siteReceivedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}
		}
		#endregion

		#region IncludeDeletedSiteReceivedEvent operations
		/// <summary>
		/// Same pattern. Invoking the list runs the handlers one after another on the invoking
		/// thread, and an exception from one handler skips the handlers after it for that call.
		/// </summary>
		public event VWIC.IncludeDeletedSiteReceivedEvent OnIncludeDeletedSiteReceivedEvent
		{
			add
			{
				VWIC.IncludeDeletedSiteReceivedEvent snapshot, current;
				current = m_includeDeletedSiteReceivedEvent;
				do
				{
					snapshot = current;
                    VWIC.IncludeDeletedSiteReceivedEvent updated = (VWIC.IncludeDeletedSiteReceivedEvent)System.Delegate.Combine(snapshot,value);
					current = System.Threading.Interlocked.CompareExchange(ref m_includeDeletedSiteReceivedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}

			remove
			{
				VWIC.IncludeDeletedSiteReceivedEvent snapshot, current;
				current = m_includeDeletedSiteReceivedEvent;
				do
				{
					snapshot = current;
                    VWIC.IncludeDeletedSiteReceivedEvent updated = (VWIC.IncludeDeletedSiteReceivedEvent)System.Delegate.Remove(snapshot,value);
					current = System.Threading.Interlocked.CompareExchange(ref m_includeDeletedSiteReceivedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}
		}
		#endregion

		#region SiteCheckListReceivedEvent operations
		/// <summary>
		/// Same pattern. Each accessor call builds a new list, so anyone holding a reference to an
		/// older list never sees later subscriptions through it.
		/// </summary>
		public event VWIC.SiteCheckListReceivedEvent OnSiteCheckListReceivedEvent
		{
			add
			{
				VWIC.SiteCheckListReceivedEvent snapshot, current;
				current = m_siteCheckListReceivedEvent;
				do
				{
					snapshot = current;
                    VWIC.SiteCheckListReceivedEvent updated = (VWIC.SiteCheckListReceivedEvent)System.Delegate.Combine(snapshot,value);
					// If this write fails, updated is simply dropped. It was never stored in the
					// field, so no other thread could have seen it and nothing is lost.
					current = System.Threading.Interlocked.CompareExchange(ref m_siteCheckListReceivedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}

			remove
			{
				VWIC.SiteCheckListReceivedEvent snapshot, current;
				current = m_siteCheckListReceivedEvent;
				do
				{
					snapshot = current;
                    // Example: the list A, B, C minus B gives A, C. If another thread added D
                    // meanwhile, the swap fails, the next pass sees A, B, C, D, and it writes A,
                    // C, D.
                    VWIC.SiteCheckListReceivedEvent updated = (VWIC.SiteCheckListReceivedEvent)System.Delegate.Remove(snapshot,value);
					current = System.Threading.Interlocked.CompareExchange(ref m_siteCheckListReceivedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}
		}
		#endregion

		#region SiteInsertedEvent operations
		public event VWIC.SiteInsertedEvent OnSiteInsertedEvent
		{
			add
			{
				VWIC.SiteInsertedEvent snapshot, current;
				current = m_siteInsertedEvent;
				do
				{
					snapshot = current;
                    VWIC.SiteInsertedEvent updated = (VWIC.SiteInsertedEvent)System.Delegate.Combine(snapshot,value);
					// Interlocked.CompareExchange acts as a full memory barrier, so the new list
					// is completely built before another thread can read it from the field.
					current = System.Threading.Interlocked.CompareExchange(ref m_siteInsertedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}

			remove
			{
				VWIC.SiteInsertedEvent snapshot, current;
				current = m_siteInsertedEvent;
				do
				{
					snapshot = current;
                    VWIC.SiteInsertedEvent updated = (VWIC.SiteInsertedEvent)System.Delegate.Remove(snapshot,value);
					current = System.Threading.Interlocked.CompareExchange(ref m_siteInsertedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}
		}
		#endregion

		#region ServerReceivedEvent operations
		/// <summary>
		/// These accessors repeat the pattern with no shared helper. A change to how subscriptions
		/// work has to be copied into the add and remove of each event separately.
		/// </summary>
		public event VWIC.ServerReceivedEvent OnServerReceivedEvent
		{
			add
			{
				VWIC.ServerReceivedEvent snapshot, current;
				current = m_serverReceivedEvent;
				do
				{
					snapshot = current;
					VWIC.ServerReceivedEvent updated = (VWIC.ServerReceivedEvent)System.Delegate.Combine(snapshot,value);
					current = System.Threading.Interlocked.CompareExchange(ref m_serverReceivedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}

			remove
			{
				VWIC.ServerReceivedEvent snapshot, current;
				current = m_serverReceivedEvent;
				do
				{
					snapshot = current;
					VWIC.ServerReceivedEvent updated = (VWIC.ServerReceivedEvent)System.Delegate.Remove(snapshot,value);
					current = System.Threading.Interlocked.CompareExchange(ref m_serverReceivedEvent,updated,snapshot);
				}
				while(current != snapshot);
			}
		}
		#endregion

        #region ContactPersonReceivedEvent operations
        /// <summary>
        /// Same pattern. To unsubscribe a lambda, keep the delegate that was added and pass that to
        /// -=. Writing the same lambda text again creates a delegate for a different method, which
        /// matches nothing, so the list is left as it was.
        /// </summary>
        public event VWIC.ContactPersonReceivedEvent OnContactPersonReceivedEvent
        {
            add
            {
                VWIC.ContactPersonReceivedEvent snapshot, current;
                current = m_contactPersonReceivedEvent;
                do
                {
                    snapshot = current;
                    VWIC.ContactPersonReceivedEvent updated = (VWIC.ContactPersonReceivedEvent)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_contactPersonReceivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }

            remove
            {
                VWIC.ContactPersonReceivedEvent snapshot, current;
                current = m_contactPersonReceivedEvent;
                do
                {
                    snapshot = current;
                    VWIC.ContactPersonReceivedEvent updated = (VWIC.ContactPersonReceivedEvent)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_contactPersonReceivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        #endregion

        #region SiteContactPersonReceivedEvent operations
        /// <summary>
        /// Same pattern. Handlers added from different threads end up in the order in which their
        /// swaps succeeded, not the order in which the += calls began.
        /// </summary>
        public event VWIC.SiteContactPersonReceivedEvent OnSiteContactPersonReceivedEvent
        {
            add
            {
                VWIC.SiteContactPersonReceivedEvent snapshot, current;
                current = m_siteContactPersonReceivedEvent;
                do
                {
                    snapshot = current;
                    VWIC.SiteContactPersonReceivedEvent updated = (VWIC.SiteContactPersonReceivedEvent)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_siteContactPersonReceivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }

            remove
            {
                VWIC.SiteContactPersonReceivedEvent snapshot, current;
                current = m_siteContactPersonReceivedEvent;
                do
                {
                    snapshot = current;
                    VWIC.SiteContactPersonReceivedEvent updated = (VWIC.SiteContactPersonReceivedEvent)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_siteContactPersonReceivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        #endregion

        #region PatrolScheduleReceivedEvent operations
        /// <summary>
        /// Same pattern. If one handler is added and removed from two threads at once, the result
        /// depends on which swap lands first, but the field never holds a half-built list.
        /// </summary>
        public event VWIC.PatrolScheduleReceivedEvent OnPatrolScheduleReceivedEvent
        {
            add
            {
                VWIC.PatrolScheduleReceivedEvent snapshot, current;
                current = m_patrolScheduleReceivedEvent;
                do
                {
                    snapshot = current;
                    VWIC.PatrolScheduleReceivedEvent updated = (VWIC.PatrolScheduleReceivedEvent)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_patrolScheduleReceivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }

            remove
            {
                VWIC.PatrolScheduleReceivedEvent snapshot, current;
                current = m_patrolScheduleReceivedEvent;
                do
                {
                    snapshot = current;
                    VWIC.PatrolScheduleReceivedEvent updated = (VWIC.PatrolScheduleReceivedEvent)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_patrolScheduleReceivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        #endregion

        #region PatrolScheduleIDReceivedEvent operations
        public event VWIC.PatrolScheduleIDReceivedEvent OnPatrolScheduleIDReceivedEvent
        {
            add
            {
                VWIC.PatrolScheduleIDReceivedEvent snapshot, current;
                current = m_patrolScheduleIDReceivedEvent;
                do
                {
                    snapshot = current;
                    VWIC.PatrolScheduleIDReceivedEvent updated = (VWIC.PatrolScheduleIDReceivedEvent)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_patrolScheduleIDReceivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }

            remove
            {
                VWIC.PatrolScheduleIDReceivedEvent snapshot, current;
                current = m_patrolScheduleIDReceivedEvent;
                do
                {
                    snapshot = current;
                    // Each event keeps its own list in its own field. Removing a handler that was
                    // only added to a different event leaves this list unchanged.
                    VWIC.PatrolScheduleIDReceivedEvent updated = (VWIC.PatrolScheduleIDReceivedEvent)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_patrolScheduleIDReceivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        #endregion

        #region ViewListReceivedEvent operations
        public event VWIC.ViewListReceivedEvent OnViewListReceivedEvent
        {
            add
            {
                VWIC.ViewListReceivedEvent snapshot, current;
                current = m_viewListReceivedEvent;
                do
                {
                    snapshot = current;
                    VWIC.ViewListReceivedEvent updated = (VWIC.ViewListReceivedEvent)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_viewListReceivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }

            remove
            {
                VWIC.ViewListReceivedEvent snapshot, current;
                current = m_viewListReceivedEvent;
                do
                {
                    snapshot = current;
                    VWIC.ViewListReceivedEvent updated = (VWIC.ViewListReceivedEvent)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_viewListReceivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        #endregion

        #region ReplyGetAllSiteEventStatusInAllSiteMatrixEvent operations
        /// <summary>
        /// The field holds a reference, so a plain read of it is atomic. A reader sees either the
        /// list from before a swap or the one after it, never a mix of the two.
        /// </summary>
        public event VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent
        {
            add
            {
                VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent snapshot, current;
                current = m_replyGetAllSiteEventStatusInAllSiteMatrixEvent;
                do
                {
                    snapshot = current;
                    // Combine of two single handlers A and B gives the two-entry list A, B. Adding
                    // B once more gives A, B, B.
                    VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent updated = (VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_replyGetAllSiteEventStatusInAllSiteMatrixEvent, updated, snapshot);
                }
                while (current != snapshot);
            }

            remove
            {
                VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent snapshot, current;
                current = m_replyGetAllSiteEventStatusInAllSiteMatrixEvent;
                do
                {
                    snapshot = current;
                    VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent updated = (VWIC.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_replyGetAllSiteEventStatusInAllSiteMatrixEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        #endregion

        #region ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent operations
        /// <summary>
        /// Same pattern. The do-while form makes one Combine and one swap attempt happen even when
        /// the field is still null.
        /// </summary>
        public event VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent
        {
            add
            {
                VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent snapshot, current;
                current = m_replyGetAllSiteConnectionErrorInAllSiteMatrixEvent;
                do
                {
                    snapshot = current;
                    VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent updated = (VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_replyGetAllSiteConnectionErrorInAllSiteMatrixEvent, updated, snapshot);
                }
                while (current != snapshot);
            }

            remove
            {
                VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent snapshot, current;
                current = m_replyGetAllSiteConnectionErrorInAllSiteMatrixEvent;
                do
                {
                    snapshot = current;
                    VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent updated = (VWIC.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_replyGetAllSiteConnectionErrorInAllSiteMatrixEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        #endregion

        #region ClearASiteEventInASiteMatrixEvent operations
        /// <summary>
        /// Same pattern. The value parameter is typed as this event's delegate, so Combine and
        /// Remove always get operands of matching types and never fail on a type mismatch.
        /// </summary>
        public event VWIC.ClearASiteEventInASiteMatrixEvent OnClearASiteEventInASiteMatrixEvent
        {
            add
            {
                VWIC.ClearASiteEventInASiteMatrixEvent snapshot, current;
                current = m_clearASiteEventInASiteMatrixEvent;
                do
                {
                    snapshot = current;
                    VWIC.ClearASiteEventInASiteMatrixEvent updated = (VWIC.ClearASiteEventInASiteMatrixEvent)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_clearASiteEventInASiteMatrixEvent, updated, snapshot);
                }
                while (current != snapshot);
            }

            remove
            {
                VWIC.ClearASiteEventInASiteMatrixEvent snapshot, current;
                current = m_clearASiteEventInASiteMatrixEvent;
                do
                {
                    snapshot = current;
                    VWIC.ClearASiteEventInASiteMatrixEvent updated = (VWIC.ClearASiteEventInASiteMatrixEvent)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_clearASiteEventInASiteMatrixEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        #endregion

        #region ClearASiteConnectionErrorInASiteMatrixEvent operations
        /// <summary>
        /// Same pattern. Under contention, an add that loses a race builds a new list from the
        /// newer value each pass, so several lists may be built and discarded before one is stored.
        /// </summary>
        public event VWIC.ClearASiteConnectionErrorInASiteMatrixEvent OnClearASiteConnectionErrorInASiteMatrixEvent
        {
            add
            {
                VWIC.ClearASiteConnectionErrorInASiteMatrixEvent snapshot, current;
                current = m_clearASiteConnectionErrorInASiteMatrixEvent;
                do
                {
                    snapshot = current;
                    VWIC.ClearASiteConnectionErrorInASiteMatrixEvent updated = (VWIC.ClearASiteConnectionErrorInASiteMatrixEvent)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_clearASiteConnectionErrorInASiteMatrixEvent, updated, snapshot);
                }
                while (current != snapshot);
            }

            remove
            {
                VWIC.ClearASiteConnectionErrorInASiteMatrixEvent snapshot, current;
                current = m_clearASiteConnectionErrorInASiteMatrixEvent;
                do
                {
                    snapshot = current;
                    VWIC.ClearASiteConnectionErrorInASiteMatrixEvent updated = (VWIC.ClearASiteConnectionErrorInASiteMatrixEvent)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_clearASiteConnectionErrorInASiteMatrixEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        #endregion

        #region GetAllSiteConnectionErrorInAllSiteMatrix operations
        /// <summary>
        /// This event and its field are named without the Event suffix the others carry. Its
        /// accessors work exactly like theirs.
        /// </summary>
        public event VWIC.GetAllSiteConnectionErrorInAllSiteMatrix OnGetAllSiteConnectionErrorInAllSiteMatrix
        {
            add
            {
                VWIC.GetAllSiteConnectionErrorInAllSiteMatrix snapshot, current;
                current = m_getAllSiteConnectionErrorInAllSiteMatrix;
                do
                {
                    snapshot = current;
                    VWIC.GetAllSiteConnectionErrorInAllSiteMatrix updated = (VWIC.GetAllSiteConnectionErrorInAllSiteMatrix)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_getAllSiteConnectionErrorInAllSiteMatrix, updated, snapshot);
                }
                while (current != snapshot);
            }

            remove
            {
                VWIC.GetAllSiteConnectionErrorInAllSiteMatrix snapshot, current;
                current = m_getAllSiteConnectionErrorInAllSiteMatrix;
                do
                {
                    snapshot = current;
                    VWIC.GetAllSiteConnectionErrorInAllSiteMatrix updated = (VWIC.GetAllSiteConnectionErrorInAllSiteMatrix)System.Delegate.Remove(snapshot, value);
                    // As in every other accessor, once CompareExchange returns snapshot itself,
                    // updated is in the field and the loop ends.
                    current = System.Threading.Interlocked.CompareExchange(ref m_getAllSiteConnectionErrorInAllSiteMatrix, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        #endregion

		#endregion
	}
}
