/*
 * Turns the callback-style requests of a VVInfoClient into calls that block until an answer
 * arrives or a timeout passes. Each Blocking method resets one shared AutoResetEvent, clears or
 * renews its result field, subscribes a handler to the client's event, sends the request and
 * waits; the handler unsubscribes, stores what arrived in that field and calls Set. One wait
 * handle and one set of result fields serve every request, so the next Set from any handler ends
 * whichever wait is running. The patrol and site matrix schedule calls gather several tables into
 * one DataSet and chain a second view list request before they signal. The GetIs methods send a
 * request without waiting and report through the bool events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Threading;

using IC;
using static VV.PatrolScheduleExportManager;
using GarraRex.Objects;
using MelveTix;

namespace VV
{
	class BlockingVVIC
	{
		/// <summary>
		/// Handler signatures for the client's requests; several match the client's event types, so
		/// one handler method here can be wrapped both as a subscription and as a delegate passed
		/// to a request.
		/// </summary>
		public delegate void SiteReceiveDel(object sender, SiteObj[] siteObj);
		public delegate void CustomerReceivedDel(object sender, List<CustomerObj> customerObjList);
		public delegate void PatrolScheduleTableDel(object sender, DataTable patrolScheduleTable);
		public delegate void PatrolViewListDel(object sender, DataTable patrolViewListTable);
		public delegate void PatrolEnableSettingDel(object sender, DataTable patrolEnableSettingTable);
		public delegate void GroupInfoDel(object sender, string[] gid, string[] gname, int msg_id);
		public delegate void PatrolScheduleDel(object sender, DataSet ds, int msg_id);
		public delegate void GroupVideoViewDel(object sender, VideoViewNode[] videoViewNode);
		public delegate void SiteMatrixDel(object sender, List<TableSiteMatrix> siteMatrixList);
		public delegate void SiteMatrixPatrolScheduleDel(object sender, DataTable SMPatrolSchTable);
		public delegate void SiteMatrixPatrolViewListDel(object sender, DataTable SMPatrolViewListTable);
		public delegate void NXRReceiveDel(object sender, NXR[] nxrs);
		public delegate void NXRReceivedDel(object sender, NXR[] nxrObject);
		public delegate void IsNXRHasRecordReveivedEvent(object sender, bool isNXRHasRecord);
		public delegate void HavePatrolScheduleReveivedEvent(object sender, bool havePatrolSchedule);
		public delegate void IsSiteMatrixPatrolScheduleHasRecordReveivedEvent(object sender, bool isSMPatrolSchHasRecord);

		/// <summary>
		/// Raised from the handlers with true or false depending on whether the client returned any
		/// record; raised only when someone has subscribed.
		/// </summary>
		public event HavePatrolScheduleReveivedEvent OnHavePatrolScheduleReveivedEvent;
		public event IsNXRHasRecordReveivedEvent OnIsNXRHasRecordReveivedEvent;
		public event IsSiteMatrixPatrolScheduleHasRecordReveivedEvent OnIsSiteMatrixPatrolScheduleHasRecordReveivedEvent;

		/// <summary>
		/// Timeout in milliseconds that callers can pass as timeOut; 60000 ms is one minute.
		/// </summary>
		public static int DEFAULT_BLOCKING_TIME_IN_MIN_SECOND = 60000;
		/// <summary>
		/// Created unsignaled; each Set releases one waiting WaitOne and resets itself, so one
		/// answer ends one wait.
		/// </summary>
		private AutoResetEvent m_autoResetEvent = new AutoResetEvent(false);
		private SiteObj[] m_siteObj;
		private ContactPersonObj m_contactPerson;
		private SiteContactPersonObj[] m_siteContactPerson;
		private KeyHolderObj[] m_keyHolder;
		private NXR[] m_nxrObject;
		private GroupInfo[] m_groupInfo;
		private PatrolList[] m_patrolList;
		private VideoViewNode[] m_videoviewNode;
		private List<TableSiteMatrix> m_siteMatrixList;
		private DataSet m_patrolData;
		/// <summary>
		/// Counts view list answers for the patrol schedule export: the first answer asks for the
		/// second list, and the second answer ends the wait.
		/// </summary>
		private int m_partolReceivedCount;
		/// <summary>
		/// The same two-step count for the site matrix view lists.
		/// </summary>
		private int m_smPatrolReceiveCount;
		private CustomerObj[] m_customer;

		private VVInfoClient m_ic;

		/// <summary>
		/// Delegate instances built before each request; only some of them are passed to a client
		/// call.
		/// </summary>
		private CustomerReceivedDel custdel;
		private PatrolScheduleTableDel patrolSchTableDel;
		private PatrolViewListDel viewListDel;
		private PatrolEnableSettingDel patrolEnableDel;
		private GroupInfoDel groupInfoDel;
		private PatrolScheduleDel patrolSchDel;
		private GroupVideoViewDel gVideoViewDel;
		private SiteMatrixPatrolScheduleDel smPatrolSchDel;
		private SiteMatrixPatrolViewListDel smPatrolViewListDel;

		/// <summary>
		/// The client is stored without a null check, so a null client fails with a
		/// NullReferenceException at the first request.
		/// </summary>
		public BlockingVVIC(VVInfoClient ic)
		{
			m_ic = ic;
		}

		#region Get Site

		public SiteObj[] BlockingGetSite(int timeOut)
		{
			// Reset clears a signal left over from an earlier non-blocking request or a late
			// answer before the request goes out, so that WaitOne waits for this request and an
			// answer that arrives at once still ends the wait. WaitOne returns false on a timeout,
			// and the result field keeps its initial value.
			m_autoResetEvent.Reset();
			// Cleared so that a timed-out wait returns null and not the result of an earlier call.
			m_siteObj = null;

			// The handler is both subscribed to the event and passed to GetSite as a callback;
			// either path runs the same code, which stores the sites and signals.
			m_ic.OnSiteReceivedEvent += new VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            del = new SiteReceiveDel(m_ic_OnSiteReceivedEvent);
			m_ic.GetSite(del);

			m_autoResetEvent.WaitOne(timeOut, false);

			return m_siteObj;
		}

        private SiteReceiveDel del;

		void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteobj)
		{
			// A new delegate instance still removes the earlier subscription, because delegates
			// compare equal when target and method match.
			m_ic.OnSiteReceivedEvent -= new VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
			m_siteObj = siteobj;
			m_autoResetEvent.Set();
		}

		#endregion

		#region Get Customer

		public CustomerObj[] BlockingGetCustomer(int timeOut)
		{
			m_autoResetEvent.Reset();
			m_customer = null;

			m_ic.OnCustomerReceivedEvent += new VVInfoClient.CustomerReceivedEvent(m_ic_OnCustomerReceivedEvent);
			custdel = new CustomerReceivedDel(m_ic_OnCustomerReceivedEvent);
			m_ic.GetCustomer(custdel);

			m_autoResetEvent.WaitOne(timeOut, false);

			return m_customer;
		}

		void m_ic_OnCustomerReceivedEvent(object sender, List<GarraRex.Objects.CustomerObj> customerObjList)
		{
			m_ic.OnCustomerReceivedEvent -= new VVInfoClient.CustomerReceivedEvent(m_ic_OnCustomerReceivedEvent);
			// The list is copied into an array; a null list would throw here before Set, and the
			// caller would then wait for the full timeout.
			m_customer = customerObjList.ToArray();
			m_autoResetEvent.Set();
		}

		/// <summary>
		/// Returns only the first contact person that the client sends for customer_id, or null if
		/// none arrives before the timeout.
		/// </summary>
		public ContactPersonObj BlockingGetContactPerson(int timeOut, string customer_id)
		{
			m_autoResetEvent.Reset();
			m_contactPerson = null;

			m_ic.OnContactPersonReceivedEvent += new VVInfoClient.ContactPersonReceivedEvent(m_ic_OnContactPersonReceivedEvent);
			m_ic.GetContactPerson(customer_id);

			m_autoResetEvent.WaitOne(timeOut, false);

			return m_contactPerson;
		}

		void m_ic_OnContactPersonReceivedEvent(object sender, GarraRex.Objects.ContactPersonObj[] contactPerson, int msg_id)
		{
			m_ic.OnContactPersonReceivedEvent -= new VVInfoClient.ContactPersonReceivedEvent(m_ic_OnContactPersonReceivedEvent);
			// Example: three contacts gives element 0; a null or empty array gives null.
			m_contactPerson = (contactPerson != null && contactPerson.Length > 0) ? contactPerson[0] : null;
			m_autoResetEvent.Set();
		}

		/// <summary>
		/// Same pattern with no argument; the whole array arrives as the client sends it.
		/// </summary>
		public SiteContactPersonObj[] BlockingGetSiteContactPerson(int timeOut)
		{
			m_autoResetEvent.Reset();
			m_siteContactPerson = null;

			m_ic.OnSiteContactPersonReceivedEvent += new VVInfoClient.SiteContactPersonReceivedEvent(m_ic_OnSiteContactPersonReceivedEvent);
			m_ic.GetSiteContactPerson();

			m_autoResetEvent.WaitOne(timeOut, false);

			return m_siteContactPerson;
		}

		void m_ic_OnSiteContactPersonReceivedEvent(object sender, SiteContactPersonObj[] contactpersonobj, int mes_id)
		{
			m_ic.OnSiteContactPersonReceivedEvent -= new VVInfoClient.SiteContactPersonReceivedEvent(m_ic_OnSiteContactPersonReceivedEvent);
			m_siteContactPerson = contactpersonobj;
			m_autoResetEvent.Set();
		}

		/// <summary>
		/// Same pattern for key holders; the array is returned as received.
		/// </summary>
		public KeyHolderObj[] BlockingGetKeyHolder(int timeOut)
		{
			m_autoResetEvent.Reset();
			m_keyHolder = null;

			m_ic.OnKeyHolderReceivedEvent += new VVInfoClient.KeyHolderReceivedEvent(m_ic_OnKeyHolderReceivedEvent);
			m_ic.GetKeyHolder();

			m_autoResetEvent.WaitOne(timeOut, false);

			return m_keyHolder;
		}

		void m_ic_OnKeyHolderReceivedEvent(object sender, KeyHolderObj[] contactpersonobj, int msg_id)
		{
			m_ic.OnKeyHolderReceivedEvent -= new VVInfoClient.KeyHolderReceivedEvent(m_ic_OnKeyHolderReceivedEvent);
			m_keyHolder = contactpersonobj;
			m_autoResetEvent.Set();
		}

		public NXR[] BlockingGetNXR(int timeOut)
		{
			m_autoResetEvent.Reset();
			m_nxrObject = null;

			m_ic.OnNXRReceivedEvent += new VVInfoClient.NXRReceivedEvent(m_ic_OnNXRReceivedEvent);
			AsyncLogWriter.logMessage(this, "Getting NXR table");
			// The handler is both subscribed and passed as the callback of GetAllNXR.
			m_ic.GetAllNXR(new NXRReceivedDel(m_ic_OnNXRReceivedEvent));

			m_autoResetEvent.WaitOne(timeOut, false);

			return m_nxrObject;
		}

		void m_ic_OnNXRReceivedEvent(object sender, NXR[] nxrObject)
		{
			// A null answer still unsubscribes and signals, but m_nxrObject stays null, so the
			// caller gets null just as on a timeout; listeners hear false.
			if (nxrObject == null)
			{
				m_ic.OnNXRReceivedEvent -= new VVInfoClient.NXRReceivedEvent(m_ic_OnNXRReceivedEvent);
				if (OnIsNXRHasRecordReveivedEvent != null)
				{
					OnIsNXRHasRecordReveivedEvent(this, false);
				}
				m_autoResetEvent.Set();
				return;
			}
			else
			{
				if (OnIsNXRHasRecordReveivedEvent != null)
				{
					OnIsNXRHasRecordReveivedEvent(this, true);
				}
			}
			m_ic.OnNXRReceivedEvent -= new VVInfoClient.NXRReceivedEvent(m_ic_OnNXRReceivedEvent);
			m_nxrObject = nxrObject;
			AsyncLogWriter.logMessage(this, " NXR table received done");
			m_autoResetEvent.Set();
		}

		private NXRReceiveDel m_nxrRecvDel;
		/// <summary>
		/// Sends the NXR request without waiting; the answer reaches callers through
		/// OnIsNXRHasRecordReveivedEvent. The shared handler also stores the array and calls Set,
		/// and that signal stays pending until the next Blocking call resets it.
		/// </summary>
		public void GetIsNXRHasRecord()
		{
			m_ic.OnNXRReceivedEvent += new VVInfoClient.NXRReceivedEvent(m_ic_OnNXRReceivedEvent);
			m_nxrRecvDel = new NXRReceiveDel(m_ic_OnNXRReceivedEvent);
			m_ic.GetAllNXR(m_nxrRecvDel);
		}

		/// <summary>
		/// Sends three requests one after another without waiting between them. Only the view list
		/// handler signals, after its second answer. The enable setting and schedule tables are
		/// added whenever they arrive, so the table order in the DataSet follows arrival order.
		/// </summary>
		public DataSet BlockingGetPatrolScheduleTable(int timeOut)
		{
			m_autoResetEvent.Reset();
			m_patrolData = new DataSet();
			m_ic.OnPatrolEnableSettingTableReceivedEvent += new VVInfoClient.PatrolEnableSettingTableReceivedEvent(m_ic_OnPatrolEnableSettingTableReceivedEvent);
			m_ic.OnPatrolScheduleTableReceivedEvent += new VVInfoClient.PatrolScheduleTableReceivedEvent(m_ic_OnPatrolScheduleTableReceivedEvent);
			m_ic.OnPatrolViewListTableReceivedEvent += new VVInfoClient.PatrolViewListTableReceivedEvent(m_ic_OnPatrolViewListTableReceivedEvent);
			// Reset before the view list request so its handler counts this call's answers from
			// zero.
			m_partolReceivedCount = 0;

			AsyncLogWriter.logMessage(this, "Getting patrol schedule enable table");
			patrolEnableDel = new PatrolEnableSettingDel(m_ic_OnPatrolEnableSettingTableReceivedEvent);
			m_ic.GetPatrolEnableSettingTable();

			AsyncLogWriter.logMessage(this, "Getting patrol schedule table");
			patrolSchTableDel = new PatrolScheduleTableDel(m_ic_OnPatrolScheduleTableReceivedEvent);
			m_ic.GetPatrolScheduleTable();

			AsyncLogWriter.logMessage(this, "Getting patrol view list table");
			viewListDel = new PatrolViewListDel(m_ic_OnPatrolViewListTableReceivedEvent);
			m_ic.GetPatrolViewListTable(false);

			m_autoResetEvent.WaitOne(timeOut, false);

			return m_patrolData;
		}

		/// <summary>
		/// On a null table it unsubscribes and adds nothing. It does not signal, so the wait goes
		/// on until the view list answers or the timeout passes.
		/// </summary>
		void m_ic_OnPatrolEnableSettingTableReceivedEvent(object sender, DataTable dt)
		{
			if (dt == null)
			{
				AsyncLogWriter.logMessage(this, "Error, No PatrolEnableSettingTable record");
				m_ic.OnPatrolEnableSettingTableReceivedEvent -= new VVInfoClient.PatrolEnableSettingTableReceivedEvent(m_ic_OnPatrolEnableSettingTableReceivedEvent);
				return;
			}
			m_ic.OnPatrolEnableSettingTableReceivedEvent -= new VVInfoClient.PatrolEnableSettingTableReceivedEvent(m_ic_OnPatrolEnableSettingTableReceivedEvent);

			m_patrolData.Tables.Add(dt);
			AsyncLogWriter.logMessage(this, "Patrol schedule enable setting table received. Getting patrol schedule table");
		}

		void m_ic_OnPatrolScheduleTableReceivedEvent(object sender, DataTable dt)
		{
			// A null table adds nothing, and listeners hear false; the view list handler still
			// decides when the wait ends.
			if (dt == null)      
			{
				AsyncLogWriter.logMessage(this, " No patrolSheduleRecord");
				m_ic.OnPatrolScheduleTableReceivedEvent -= new VVInfoClient.PatrolScheduleTableReceivedEvent(m_ic_OnPatrolScheduleTableReceivedEvent);
				if (OnHavePatrolScheduleReveivedEvent != null)
				{
					OnHavePatrolScheduleReveivedEvent(this, false);
				}

				return;
			}

			if (OnHavePatrolScheduleReveivedEvent != null)
			{
				OnHavePatrolScheduleReveivedEvent(this, true);
			}

			m_ic.OnPatrolScheduleTableReceivedEvent -= new VVInfoClient.PatrolScheduleTableReceivedEvent(m_ic_OnPatrolScheduleTableReceivedEvent);
			m_patrolData.Tables.Add(dt);
			AsyncLogWriter.logMessage(this, "Patrol schedule table received. Getting patrolview list table");
		}

		void m_ic_OnPatrolViewListTableReceivedEvent(object sender, DataTable dt)
		{
			// Example: on the first answer the count is 1, the table is added and the sites list
			// is requested with true; on the second answer the count is 2, the handler
			// unsubscribes and Set ends the wait, leaving two view list tables in the DataSet.
			m_partolReceivedCount++;
			m_patrolData.Tables.Add(dt);
			if (m_partolReceivedCount > 1)
			{
				m_ic.OnPatrolViewListTableReceivedEvent -= new VVInfoClient.PatrolViewListTableReceivedEvent(m_ic_OnPatrolViewListTableReceivedEvent);
				AsyncLogWriter.logMessage(this, "Sites of patrol viewlist reveived. Patrol schedule exporting Data received - done");
				m_autoResetEvent.Set();
			}
			else
			{
				AsyncLogWriter.logMessage(this, "Views of patrol viewlist reveived. Getting site...");
				m_ic.GetPatrolViewListTable(true);
			}
		}


		/// <summary>
		/// A new DataSet is needed because the shared schedule handler adds the table it receives
		/// to m_patrolData; the result is reported only through OnHavePatrolScheduleReveivedEvent,
		/// and no wait happens.
		/// </summary>
		public void GetIsHasPatrolSchedule()
		{
			m_patrolData = new DataSet();
			m_ic.OnPatrolScheduleTableReceivedEvent += new VVInfoClient.PatrolScheduleTableReceivedEvent(m_ic_OnPatrolScheduleTableReceivedEvent);
			patrolSchTableDel = new PatrolScheduleTableDel(m_ic_OnPatrolScheduleTableReceivedEvent);
			m_ic.GetPatrolScheduleTable();
		}

		/// <summary>
		/// Works like BlockingGetPatrolScheduleTable with two tables instead of three: the schedule
		/// table, then two view list tables chained by the view list handler.
		/// </summary>
		public DataSet BlockingGetSiteMatrixPatrolSchedule(int timeOut)
		{
			m_autoResetEvent.Reset();
			m_patrolData = new DataSet();
			m_ic.OnSiteMatrixPatrolScheduleTableReceivedEvent += new VVInfoClient.SiteMatrixPatrolScheduleTableReceivedEvent(m_ic_OnSiteMatrixPatrolScheduleTableReceivedEvent);
			m_ic.OnSiteMatrixPatrolViewListTableReceivedEvent += new VVInfoClient.SiteMatrixPatrolViewListTableReceivedEvent(m_ic_OnSiteMatrixPatrolViewListTableReceivedEvent);
			m_smPatrolReceiveCount = 0;

			AsyncLogWriter.logMessage(this, "Getting site matrix patrol schedule table");
			smPatrolSchDel = new SiteMatrixPatrolScheduleDel(m_ic_OnSiteMatrixPatrolScheduleTableReceivedEvent);
			m_ic.GetSiteMatrixPatrolScheduleTable();

			AsyncLogWriter.logMessage(this, "Getting site matrix patrol view list table");
			smPatrolViewListDel = new SiteMatrixPatrolViewListDel(m_ic_OnSiteMatrixPatrolViewListTableReceivedEvent);
			m_ic.GetSiteMatrixPatrolViewListTable(false);

			m_autoResetEvent.WaitOne(timeOut, false);

			// Set back to zero after the wait, whether it ended by Set or by the timeout.
			m_smPatrolReceiveCount = 0;
			return m_patrolData;
		}

		void m_ic_OnSiteMatrixPatrolScheduleTableReceivedEvent(object sender, DataTable dt)
		{
			// A null table or one with zero rows is replaced by an empty DataTable, so the DataSet
			// still holds a schedule table ahead of the view lists; listeners hear false.
			if (dt == null || dt.Rows.Count == 0)
			{
				AsyncLogWriter.logError(this, "Error, No site matrix patrol schedule table record");
				m_ic.OnSiteMatrixPatrolScheduleTableReceivedEvent -= new VVInfoClient.SiteMatrixPatrolScheduleTableReceivedEvent(m_ic_OnSiteMatrixPatrolScheduleTableReceivedEvent);
				m_patrolData.Tables.Add(new DataTable());
				if (OnIsSiteMatrixPatrolScheduleHasRecordReveivedEvent != null)
				{
					OnIsSiteMatrixPatrolScheduleHasRecordReveivedEvent(this, false);
				}

				return;
			}
			if (OnIsSiteMatrixPatrolScheduleHasRecordReveivedEvent != null)
			{
				OnIsSiteMatrixPatrolScheduleHasRecordReveivedEvent(this, true);
			}

			m_ic.OnSiteMatrixPatrolScheduleTableReceivedEvent -= new VVInfoClient.SiteMatrixPatrolScheduleTableReceivedEvent(m_ic_OnSiteMatrixPatrolScheduleTableReceivedEvent);
			m_patrolData.Tables.Add(dt);
			AsyncLogWriter.logMessage(this, "Site matrix patrol schedule setting table received. Getting patrol view list table");
		}

		void m_ic_OnSiteMatrixPatrolViewListTableReceivedEvent(object sender, DataTable dt)
		{
			// Example: the first answer (count 1) asks for the sites list with true; the second
			// (count 2) unsubscribes and signals.
			m_smPatrolReceiveCount++;
			m_patrolData.Tables.Add(dt);
			if (m_smPatrolReceiveCount > 1)
			{
				m_ic.OnSiteMatrixPatrolViewListTableReceivedEvent -= new VVInfoClient.SiteMatrixPatrolViewListTableReceivedEvent(m_ic_OnSiteMatrixPatrolViewListTableReceivedEvent);
				AsyncLogWriter.logMessage(this, "Sites of site matrix patrol viewlist reveived. Site matrix patrol schedule exporting Data received - done");
				m_autoResetEvent.Set();
			}
			else
			{
				AsyncLogWriter.logMessage(this, "Views of site matrix patrol viewlist reveived. Getting site...");
				m_ic.GetSiteMatrixPatrolViewListTable(true);
			}
		}

		/// <summary>
		/// Request whether there is a site matrix patrol schedule
		/// </summary>
		public void GetIsHasSiteMatrixPatrolSchedule()
		{
			// Gives the shared handler a DataSet to add to; the answer comes back only through
			// OnIsSiteMatrixPatrolScheduleHasRecordReveivedEvent.
			m_patrolData = new DataSet();
			m_ic.OnSiteMatrixPatrolScheduleTableReceivedEvent += new VVInfoClient.SiteMatrixPatrolScheduleTableReceivedEvent(m_ic_OnSiteMatrixPatrolScheduleTableReceivedEvent);
			smPatrolSchDel = new SiteMatrixPatrolScheduleDel(m_ic_OnSiteMatrixPatrolScheduleTableReceivedEvent);
			m_ic.GetSiteMatrixPatrolScheduleTable();
		}

		public List<TableSiteMatrix> BlockingGetSiteMatrix(int timeOut)
		{
			m_autoResetEvent.Reset();
			// Starts as an empty list, so a timeout returns an empty list and not null; the
			// handler replaces it with the client's list.
			m_siteMatrixList = new List<TableSiteMatrix>();
			m_ic.OnAllSiteMatrixWithoutInfoReceivedEvent += new VVInfoClient.AllSiteMatrixWithoutInfoReceivedEvent(m_ic_OnAllSiteMatrixWithoutInfoReceivedEvent);
			AsyncLogWriter.logMessage(this, "Getting site matrix  table");
			m_ic.GetAllSiteMatrixWithoutViewInfo(false);


			m_autoResetEvent.WaitOne(timeOut, false);

			return m_siteMatrixList;
		}

		private void m_ic_OnAllSiteMatrixWithoutInfoReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList)
		{
			m_siteMatrixList = siteMatrixList;
			AsyncLogWriter.logMessage(this, "Existing site matrix  table received");
			m_autoResetEvent.Set();
		}

		public GroupInfo[] BlockingGetGroupInfo(int timeOut)
		{
			m_autoResetEvent.Reset();
			m_groupInfo = null;

			m_ic.OnGroupReceivedEvent += new VVInfoClient.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent);
			groupInfoDel = new GroupInfoDel(m_ic_OnGroupReceivedEvent);
			m_ic.GetGroup(groupInfoDel);
			AsyncLogWriter.logMessage(this, "Getting group info table");

			m_autoResetEvent.WaitOne(timeOut, false);

			return m_groupInfo;
		}

		void m_ic_OnGroupReceivedEvent(object sender, string[] gID, string[] gName, int msg_id)
		{
			// Builds one GroupInfo per pair of parallel arrays, pairing gID[i] with gName[i].
			// Example: ids {"3","7"} and names {"A","B"} give two entries with ids 3 and 7. A
			// non-numeric id makes Convert.ToInt32 throw before Set, and the caller then waits for
			// the full timeout.
			m_groupInfo = new GroupInfo[gID.Length];

			m_ic.OnGroupReceivedEvent -= new VVInfoClient.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent);
			for (int i = 0; i < gID.Length; i++)
			{
				m_groupInfo[i] = new GroupInfo();
				m_groupInfo[i].groupID = Convert.ToInt32(gID[i]);
				m_groupInfo[i].groupName = gName[i];
			}
			AsyncLogWriter.logMessage(this, "Group info table received done.");
			m_autoResetEvent.Set();
		}


		/// <summary>
		/// The flag is passed to the client to choose which patrol schedules it returns; rows come
		/// back as a DataSet and are turned into PatrolList entries.
		/// </summary>
		public PatrolList[] BlockingGetAllPatrolSchedule(int timeOut, bool isGetSiteMatrixPatrolSchedule)
		{
			m_autoResetEvent.Reset();
			m_patrolList = null;

			m_ic.OnAllPatrolScheduleReceivedEvent += new VVInfoClient.AllPatrolScheduleReceivedEvent(m_ic_OnAllPatrolScheduleReceivedEvent);
			patrolSchDel = new PatrolScheduleDel(m_ic_OnAllPatrolScheduleReceivedEvent);
			m_ic.GetAllPatrolSchedule(isGetSiteMatrixPatrolSchedule);
			AsyncLogWriter.logMessage(this, "Getting partrol schedule...");

			m_autoResetEvent.WaitOne(timeOut, false);

			return m_patrolList;
		}

		void m_ic_OnAllPatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id)
		{
			// A null DataSet signals at once with a null result and leaves the handler subscribed.
			if (ds == null)
			{
				m_patrolList = null;
				m_autoResetEvent.Set();
				return;
			}

			// One entry per row of the first table. Columns are read by position: 0 is the
			// description, 7 the ID, 10 the group, 11 the site matrix number and 12 the monitor.
			// Example: 4 rows give 4 entries.
			m_patrolList = new PatrolList[ds.Tables[0].Rows.Count];

			m_ic.OnAllPatrolScheduleReceivedEvent -= new VVInfoClient.AllPatrolScheduleReceivedEvent(m_ic_OnAllPatrolScheduleReceivedEvent);
			for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
			{
				m_patrolList[i] = new PatrolList();
				m_patrolList[i].desc = ds.Tables[0].Rows[i].ItemArray[0].ToString();
                m_patrolList[i].ID = ds.Tables[0].Rows[i].ItemArray[7].ToString();
                m_patrolList[i].groupID = ds.Tables[0].Rows[i].ItemArray[10].ToString();
                m_patrolList[i].siteMatrixID = Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray[11].ToString());

                // Column 12 is read only in the Professional model; in other models monitorID
                // keeps its default value.
                if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional)
                {
                    m_patrolList[i].monitorID = Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray[12].ToString());
                }
			}
			AsyncLogWriter.logMessage(this, "Patrol schedule received done.");
			m_autoResetEvent.Set();
		}

		public VideoViewNode[] BlockingGetGroupVideoView(int timeOut)
		{
			m_autoResetEvent.Reset();
			m_videoviewNode = null;

			m_ic.OnGroupVideoViewReceivedEvent += new VVInfoClient.GroupVideoViewReceivedEvent(m_ic_OnGroupVideoViewReceivedEvent);
			gVideoViewDel = new GroupVideoViewDel(m_ic_OnGroupVideoViewReceivedEvent);
			// GetAllVideoView takes no callback, so the answer arrives only through the subscribed
			// event.
			m_ic.GetAllVideoView();
			AsyncLogWriter.logMessage(this, "Getting groupVideo View...");

			m_autoResetEvent.WaitOne(timeOut, false);

			return m_videoviewNode;
		}

		void m_ic_OnGroupVideoViewReceivedEvent(object sender, VideoViewNode[] videoviewNode)
		{
			m_ic.OnGroupVideoViewReceivedEvent -= new VVInfoClient.GroupVideoViewReceivedEvent(m_ic_OnGroupVideoViewReceivedEvent);
			m_videoviewNode = videoviewNode;
			AsyncLogWriter.logMessage(this, "GroupVideoView received done.");
			m_autoResetEvent.Set();
		}
		#endregion
	}
}
