/*
 * Declares the handler signatures that VWIC offers to callers and ties each public event to its
 * own distinctly named member through explicit add and remove accessors. Subscribers attach here,
 * while the code that raises the events sits in other parts of the partial class. Most events
 * deliver a System.Data.DataSet, some paired with a query string or numeric identifiers, and a few
 * carry only plain values or nothing. Every accessor only applies += or -= with the incoming
 * handler.
 */
using System;
using System.Data;
using System.Net.Sockets;
using VideoOS.GarraRex;
using VideoOS.GarraRex.EventMatrix;
using VideoOS.GarraRex.Global;
using System.Drawing.Imaging;

namespace IC
{
	public partial class VWIC : ICControl
	{
		/// <summary>
		/// No arguments are passed, so a handler learns only that the event was raised and must
		/// look elsewhere for any details.
		/// </summary>
		public delegate void DuplicatedCIDEvent();
		public event DuplicatedCIDEvent OnDuplicatedCIDEvent
		{
			add { of += value; }
			remove { of -= value; }
		}

        /// <summary>
        /// The single bool is the whole payload, with no DataSet or identifier alongside it.
        /// </summary>
        public delegate void UserRightEvent(bool userRight);
        public event UserRightEvent OnUserRightEvent
        {
            add { og += value; }
            remove { og -= value; }
        }

		public delegate void CustomerReceivedEvent(DataSet ds);
		public event CustomerReceivedEvent OnCustomerReceivedEvent
		{
			add { oh += value; }
			remove { oh -= value; }
		}

		/// <summary>
		/// The customer identifier travels with the DataSet, so a handler serving several
		/// outstanding requests can tell which customer the rows belong to.
		/// </summary>
		public delegate void ContactPersonReceivedWithCompanyEvent(int customerID, DataSet ds);
		public event ContactPersonReceivedWithCompanyEvent OnContactPersonReceivedWithCompany
		{
			add { oi += value; }
			remove { oi -= value; }
		}
		
		public delegate void GroupInfoReceivedEvent(DataSet ds);
		public event GroupInfoReceivedEvent OnGroupReceivedEvent
		{
			add { oj += value; }
			remove { oj -= value; }
		}

		public delegate void AccessCtrlReceivedEvent(DataSet ds);
		public event AccessCtrlReceivedEvent OnAccessCtrlReceivedEvent
		{
			add { ok += value; }
			remove { ok -= value; }
		}

		/// <summary>
		/// Returning the query text with the result lets one handler serve many requests by
		/// matching on the string. The site-check, report and report-count events below follow the
		/// same pattern.
		/// </summary>
		public delegate void DataByQueryReceivedEvent(string query, DataSet ds);
		public event DataByQueryReceivedEvent OnDataByQueryReceivedEvent
		{
			add { ol += value; }
			remove { ol -= value; }
		}

		public delegate void UserInfoReceivedEvent(DataSet ds);
		public event UserInfoReceivedEvent OnUserInfoReceivedEvent
		{
			add { om += value; }
			remove { om -= value; }
		}
		
		/// <summary>
		/// The ready and error callbacks share the ids, the command and the sequence number. Only
		/// the ready signature adds iTxCounter, so a handler that pairs the two by iSeqNumber has
		/// no counter on the error path.
		/// </summary>
		public delegate void TxerReadyEvent(int iCoID, int iDeID, int iTxCounter, string command, int iSeqNumber);
		public event TxerReadyEvent OnTxerReadyEvent
		{
			add { oo += value; }
			remove { oo -= value; }
		}
		
		public delegate void TxerErrorEvent(int iCoID, int iDeID, string command, int iSeqNumber);
		public event TxerErrorEvent OnTxerErrorEvent
		{
			add { op += value; }
			remove { op -= value; }
		}
		
		/// <summary>
		/// Carries only the two ids, with no command or sequence number, unlike the two Txer events
		/// above.
		/// </summary>
		public delegate void TxerRefreshEvent(int iCoID, int iDeID);
		public event TxerRefreshEvent OnTxerRefreshEvent
		{
			add { oq += value; }
			remove { oq -= value; }
		}

		public delegate void DataSetEvent(DataSet ds);
		public event DataSetEvent OnDataSetEvent
		{
			add { os += value; }
			remove { os -= value; }
		}

        public delegate void SiteCheckDataSetEvent(string strQuery, DataSet ds);
        public event SiteCheckDataSetEvent OnSiteCheckDataSetEvent
        {
            add { ot += value; }
            remove { ot -= value; }
        }

        public delegate void AlarmImageLogReceivedEvent(int customerID, DataSet ds);
		public event AlarmImageLogReceivedEvent OnAlarmImageLogReceivedEvent
		{
			add { ou += value; }
			remove { ou -= value; }
		}

		public delegate void NewAlarmImageLogReceivedEvent(DataSet ds);
		public event NewAlarmImageLogReceivedEvent OnNewAlarmImageLogReceivedEvent
		{
			add { ov += value; }
			remove { ov -= value; }
		}

		/// <summary>
		/// The third argument, OldReport, lets a single handler tell the two report kinds apart
		/// without a separate event.
		/// </summary>
		public delegate void ReportEvent(string query, DataSet ds, bool OldReport);
		public event ReportEvent OnReportEvent
		{
			add { ow += value; }
			remove { ow -= value; }
		}

		public delegate void ReportCountEvent(string query, DataSet ds);
		public event ReportCountEvent OnReportCountEvent
		{
			add { ox += value; }
			remove { ox -= value; }
		}

		/// <summary>
		/// The raw bytes arrive with a file name and a folder string. Nothing here stores them, so
		/// that is left to subscribers.
		/// </summary>
		public delegate void FileEvent(string fileName, String folder, byte[] fileData);
		public event FileEvent OnFileEvent
		{
			add { oy += value; }
			remove { oy -= value; }
		}

		public delegate void CameraObjLogReceivedEvent(DataSet ds);
		public event CameraObjLogReceivedEvent OnCameraObjLogReceivedEvent
		{
			add { oz += value; }
			remove { oz -= value; }
		}

		public delegate void SystemSettingsReceivedEvent(DataSet ds);
		public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent
		{
			add { pa += value; }
			remove { pa -= value; }
		}

		/// <summary>
		/// The first argument is the string packageType, so handlers branch on text rather than on
		/// a typed value.
		/// </summary>
		public delegate void UpdateSysStatusEvent(string packageType, int companyID, int deviceID, string query, int seqNo);
		public event UpdateSysStatusEvent OnUpdateSysStatusEvent
		{
			add { pb += value; }
			remove { pb -= value; }
		}

		public delegate void SystemInfoReceivedEvent(DataSet ds);
		public event SystemInfoReceivedEvent OnSystemInfoReceivedEvent
		{
			add { pc += value; }
			remove { pc -= value; }
		}

		public delegate void LostSiteCountReceivedEvent(DataSet ds);
		public event LostSiteCountReceivedEvent OnLostSiteCountReceivedEvent
		{
			add { pd += value; }
			remove { pd -= value; }
		}

		/// <summary>
		/// The company and device ids come before the DataSet, in the same order the Txer events
		/// use.
		/// </summary>
		public delegate void SiteEventsReceviedEvent(int companydID, int deviceID, DataSet ds);
        public event SiteEventsReceviedEvent OnSiteEventsReceviedEvent
        {
            add { pe += value; }
            remove { pe -= value; }
        }

		public delegate void GetConnectionInfoReceivedEvent(DataSet ds);
		public event GetConnectionInfoReceivedEvent OnGetConnectionInfoReceivedEvent
		{
			add { pf += value; }
			remove { pf -= value; }
		}

		public delegate void StandbyUnitSettingsReceivedEvent(DataSet ds);
		public event StandbyUnitSettingsReceivedEvent OnStandbyUnitSettingsReceivedEvent
		{
			add { pg += value; }
			remove { pg -= value; }
		}

        /// <summary>
        /// The two ints iFrom and iTo are the only payload, and no DataSet comes with this event.
        /// </summary>
        public delegate void UpdateDBSyncErrorEvent(int iFrom, int iTo);
		public event UpdateDBSyncErrorEvent OnUpdateDBSyncErrorEvent
		{
			add { ph += value; }
			remove { ph -= value; }
		}

		/// <summary>
		/// Like the duplicated-CID event it carries nothing, while the received counterpart below
		/// delivers a DataSet.
		/// </summary>
		public delegate void SiteMapInsertedEvent();
		public event SiteMapInsertedEvent OnSiteMapInsertedEvent
		{
			add { pi += value; }
			remove { pi -= value; }
		}

        public delegate void SiteMapReceivedEvent(DataSet ds);
        public event SiteMapReceivedEvent OnSiteMapReceivedEvent
        {
            add { pj += value; }
            remove { pj -= value; }
        }
	}
}
