using System;
using System.Data;
using System.Net.Sockets;
using System.Drawing.Imaging;

namespace IC
{
	public partial class VWIC : ICControl
	{
		public event DuplicatedCIDEvent OnDuplicatedCIDEvent
		{
			// Adding the same handler twice puts two entries in the invocation list, and it then
			// runs twice per notification. Screens that subscribe again on every reload must
			// unsubscribe first.
			add { of += value; }
			// Removing a handler that was never added leaves the list unchanged and does not
			// throw. If the handler was added twice, only its last entry is removed.
			remove { of -= value; }
		}

        public event UserRightEvent OnUserRightEvent
        {
            add { og += value; }
            remove { og -= value; }
        }

		public event CustomerReceivedEvent OnCustomerReceivedEvent
		{
			add { oh += value; }
			remove { oh -= value; }
		}

		public event ContactPersonReceivedWithCompanyEvent OnContactPersonReceivedWithCompany
		{
			add { oi += value; }
			remove { oi -= value; }
		}
		
		public event GroupInfoReceivedEvent OnGroupReceivedEvent
		{
			add { oj += value; }
			remove { oj -= value; }
		}

		public event AccessCtrlReceivedEvent OnAccessCtrlReceivedEvent
		{
			add { ok += value; }
			remove { ok -= value; }
		}

		public event DataByQueryReceivedEvent OnDataByQueryReceivedEvent
		{
			add { ol += value; }
			remove { ol -= value; }
		}

		public event UserInfoReceivedEvent OnUserInfoReceivedEvent
		{
			add { om += value; }
			remove { om -= value; }
		}
		
		public event TxerReadyEvent OnTxerReadyEvent
		{
			add { oo += value; }
			remove { oo -= value; }
		}
		
		public event TxerErrorEvent OnTxerErrorEvent
		{
			add { op += value; }
			remove { op -= value; }
		}
		
		public event TxerRefreshEvent OnTxerRefreshEvent
		{
			add { oq += value; }
			remove { oq -= value; }
		}

		public event DataSetEvent OnDataSetEvent
		{
			add { os += value; }
			remove { os -= value; }
		}

        public event SiteCheckDataSetEvent OnSiteCheckDataSetEvent
        {
            add { ot += value; }
            remove { ot -= value; }
        }

		public event AlarmImageLogReceivedEvent OnAlarmImageLogReceivedEvent
		{
			add { ou += value; }
			remove { ou -= value; }
		}

		public event NewAlarmImageLogReceivedEvent OnNewAlarmImageLogReceivedEvent
		{
			add { ov += value; }
			remove { ov -= value; }
		}

		public event ReportEvent OnReportEvent
		{
			add { ow += value; }
			remove { ow -= value; }
		}

		public event ReportCountEvent OnReportCountEvent
		{
			add { ox += value; }
			remove { ox -= value; }
		}

		public event FileEvent OnFileEvent
		{
			add { oy += value; }
			remove { oy -= value; }
		}

		public event CameraObjLogReceivedEvent OnCameraObjLogReceivedEvent
		{
			add { oz += value; }
			remove { oz -= value; }
		}

		public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent
		{
			add { pa += value; }
			remove { pa -= value; }
		}

		public event UpdateSysStatusEvent OnUpdateSysStatusEvent
		{
			add { pb += value; }
			remove { pb -= value; }
		}

		public event SystemInfoReceivedEvent OnSystemInfoReceivedEvent
		{
			add { pc += value; }
			remove { pc -= value; }
		}

		public event LostSiteCountReceivedEvent OnLostSiteCountReceivedEvent
		{
			add { pd += value; }
			remove { pd -= value; }
		}

        public event SiteEventsReceviedEvent OnSiteEventsReceviedEvent
        {
            add { pe += value; }
            remove { pe -= value; }
        }

		public event GetConnectionInfoReceivedEvent OnGetConnectionInfoReceivedEvent
		{
			add { pf += value; }
			remove { pf -= value; }
		}

		public event StandbyUnitSettingsReceivedEvent OnStandbyUnitSettingsReceivedEvent
		{
			add { pg += value; }
			remove { pg -= value; }
		}

		public event UpdateDBSyncErrorEvent OnUpdateDBSyncErrorEvent
		{
			add { ph += value; }
			remove { ph -= value; }
		}

		public event SiteMapInsertedEvent OnSiteMapInsertedEvent
		{
			add { pi += value; }
			remove { pi -= value; }
		}

        public event SiteMapReceivedEvent OnSiteMapReceivedEvent
        {
            add { pj += value; }
            remove { pj -= value; }
        }
	}
}
