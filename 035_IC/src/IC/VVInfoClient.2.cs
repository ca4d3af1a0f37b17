namespace IC
{
	using System.Windows.Forms;
	using System.Security.Cryptography;
	using System.Net.Sockets;
	using System.IO.Compression;
	using System.Net.Cache;

	public partial class VVInfoClient
	{
		/// <summary>
		/// Each event stores its handlers in its own private delegate field, so raising one event
		/// never calls another event's subscribers. Adding the same handler twice makes it run
		/// twice, and removing a handler that was never added changes nothing.
		/// </summary>
		public event ContactPersonReceivedWithCompanyEvent OnContactPersonReceivedWithCompany { add { ae += value; } remove { ae -= value; } }
		public event GroupInfoReceivedEvent OnGroupReceivedEvent { add { af += value; } remove { af -= value; } }
		public event GetUserGroupIndividualSwitchMonitoringRightReceivedEvent OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent { add { ag += value; } remove { ag -= value; } }
		public event AccessCtrlReceivedEvent OnAccessCtrlReceivedEvent { add { ah += value; } remove { ah -= value; } }
		public event UserInfoReceivedEvent OnUserInfoReceivedEvent { add { ai += value; } remove { ai -= value; } }
		public event TxerReadyEvent OnTxerReadyEvent { add { aj += value; } remove { aj -= value; } }
		public event TxerErrorEvent OnTxerErrorEvent { add { ak += value; } remove { ak -= value; } }
		public event TxerRefreshEvent OnTxerRefreshEvent { add { al += value; } remove { al -= value; } }
		public event DataSetEvent OnDataSetEvent { add { am += value; } remove { am -= value; } }
		/// <summary>
		/// This event and the one below take different delegate types and are backed by separate
		/// fields, so a handler on one is not called for the other.
		/// </summary>
		public event AlarmImageLogReceivedEvent OnAlarmImageLogReceivedEvent { add { an += value; } remove { an -= value; } }
		public event NewAlarmImageLogReceivedEvent OnNewAlarmImageLogReceivedEvent { add { ao += value; } remove { ao -= value; } }
		public event ReportEvent OnReportEvent { add { ap += value; } remove { ap -= value; } }


		/// <summary>
		/// Report counts have their own event, separate from the report event above. A subscriber
		/// that wants both has to attach to each.
		/// </summary>
		public event ReportCountEvent OnReportCountEvent { add { aq += value; } remove { aq -= value; } }
		public event FileEvent OnFileEvent { add { ar += value; } remove { ar -= value; } }
		/// <summary>
		/// Field names here follow the class's own sequence, so a renamed event still has to point
		/// at the same field.
		/// </summary>
		public event CameraObjLogReceivedEvent OnCameraObjLogReceivedEvent { add { at += value; } remove { at -= value; } }
		public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent { add { au += value; } remove { au -= value; } }
		public event UpdateSysStatusEvent OnUpdateSysStatusEvent { add { av += value; } remove { av -= value; } }
		public event DataByQueryReceivedEvent OnDataByQueryReceivedEvent { add { aw += value; } remove { aw -= value; } }
		public event SystemInfoReceivedEvent OnSystemInfoReceivedEvent { add { ax += value; } remove { ax -= value; } }
		public event SiteCheckBroadcastEvent OnSiteCheckBroadcastEvent { add { ay += value; } remove { ay -= value; } }
		public event SiteCheckDataSetEvent OnSiteCheckDataSetEvent { add { az += value; } remove { az -= value; } }
		public event LostSiteCountReceivedEvent OnLostSiteCountReceivedEvent { add { ba += value; } remove { ba -= value; } }
		public event SiteEventsReceviedEvent OnSiteEventsReceviedEvent { add { bb += value; } remove { bb -= value; } }//取得站台事件回傳
		/// <summary>
		/// The site map events are backed by separate fields, so inserts, received maps and map
		/// data files each reach only their own subscribers.
		/// </summary>
		public event SiteMapInsertedEvent OnSiteMapInsertedEvent { add { bc += value; } remove { bc -= value; } }
		public event GetConnectionInfoReceivedEvent OnGetConnectionInfoReceivedEvent { add { bd += value; } remove { bd -= value; } }
		public event SiteMapReceivedEvent OnSiteMapReceivedEvent { add { be += value; } remove { be -= value; } }
		public event SiteMapDataFileEvent OnSiteMapDataFileEvent { add { bf += value; } remove { bf -= value; } }
	}
}
