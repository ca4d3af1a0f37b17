/*
 * Runs periodic and on-demand connectivity checks over a list of sites and reports each site's
 * outcome through the client in m_ic. A System.Timers.Timer or a request event starts a run
 * through StartSiteCheck. The run then chains two asynchronous replies: first the network-type
 * list, then the list of sites to check, which fills m_siteCheckList. A BackgroundWorker loop
 * binds each waiting entry to a free Txer slot and dials it. Each slot's disconnect event feeds
 * UpdateSiteCheckResultToIS, which logs a pass or failure, or requeues the entry for retry, and
 * frees the slot. The list and the slots are shared across these threads under two locks that are
 * always taken list-first. A volatile status field marks which phase the run is in.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Threading;

using CommonClass;
using IC;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using FenriNia;
using CalroZa;
using MelveTix;

namespace SS
{
    /// <summary>
    /// Holds the site list, the fixed pool of Txer slots and the scheduling state. Instances stay
    /// inert until InitObjects builds the slots and starts the worker and timer, either from
    /// SetSchedule with enabled settings or from DoSiteCheckManually.
    /// </summary>
    public class SiteCheckManager : IDisposable
    {
        /// <summary>
        /// Copied onto every slot just before it dials, so a later SetCheckingOption call affects
        /// only dials that start afterwards.
        /// </summary>
        public struct CheckingOptions
        {
            public bool EnableDisarmChecking;
            public bool EnableNotRecordingChecking;
            public bool EnableNotEnoughDialBackEntryChecking;
            public bool EnableNotEnoughDialBackRetryCountChecking;
            public bool EnableNotMatchedDialBackEntryChecking;

            public bool EnableArmDisarmStatusChecking;
            public bool EnableRecordingStatusChecking;
        }

        /// <summary>
        /// Only enabled and the hour, minute and second of each schedule entry are read by this
        /// class.
        /// </summary>
        public struct ScheuledSiteCheckSettings
        {
            public bool enabled;
            public DateTime[] schedule;
            public DateTime startTime;
            public int timeInterval;
        }

        /// <summary>
        /// Per-entry state: WAITING entries have never been dialled, WAITING_FOR_RETRY entries
        /// failed and wait out RETRY_INTERVAL_IN_SECONDS, and DIALING entries own a slot.
        /// </summary>
        public enum SiteCheckStatus
        {
            SCS_WAITING, SCS_DIALING, SCS_WAITING_FOR_RETRY, SCS_SUCCESS, SCS_FAILED
        }

        /// <summary>
        /// CHECKING_SCHEDULE is the idle state in which a new run may start.
        /// GETTING_SITE_CHECK_LIST covers the two server requests. CHECKING_SITE is the only state
        /// in which the worker loop dials.
        /// </summary>
        public enum SiteCheckManagerStatus
        {
            SCMS_NONE, SCMS_CHECKING_SCHEDULE, SCMS_GETTING_SITE_CHECK_LIST, SCMS_CHECKING_SITE
        }

        /// <summary>
        /// Stored boxed in an ArrayList, so any change must be written back by index; changing a
        /// local copy alone alters nothing in the list.
        /// </summary>
        public struct SiteCheck
        {
            /// <summary>
            /// Index into m_txer while the entry is dialling, and -1 when no slot is bound.
            /// </summary>
            public int txerIdx;
            public string siteID;
            /// <summary>
            /// Set when a dial starts, so the retry wait is measured from the start of the failed
            /// dial, not its end.
            /// </summary>
            public DateTime dialDateTime;
            /// <summary>
            /// Count of dials made so far; it also selects which address index the next dial uses.
            /// </summary>
            public int numOfDial;
            public SiteCheckStatus status;

            /// <summary>
            /// The trigger time of the run that added this entry, passed on unchanged when the
            /// result is logged.
            /// </summary>
            public DateTime siteCheckScheduleDateTime;
        }
        private enum PreDataCachingStatus
        {
            WaitingForChecking,
            StartedChecking,
            EndedChecking
        }

        /// <summary>
        /// Multiplier on the retry limit for sites the network-type list marks as ThreeG.
        /// </summary>
        private const int DEFAULT_3G_RETRY_TIME_THAN_NORMAL = 3;
        public const int MIN_NUM_OF_DIAL_ENTRY_FOR_NOT_A_WARNING = 1;
        public const int MIN_NUM_OF_DIAL_BACK_RETRY_COUNT = 3;
        /// <summary>
        /// Only the starting capacity of the ArrayList; the list still grows past it.
        /// </summary>
        private const int MAX_NUM_OF_SITE_TO_DIAL = 6000;
        /// <summary>
        /// Dial limit for a site whose slot reports two addresses; one-address sites use 2 instead.
        /// </summary>
        private const int MAX_NUM_OF_RETRY = 4;
        /// <summary>
        /// Pause between worker passes, in milliseconds; it also bounds how late a stop request is
        /// noticed.
        /// </summary>
        private const int NEXT_DIAL_INTERVAL = 5 * 1000;  // 5 second
        /// <summary>
        /// Timer period in milliseconds, so each scheduled minute is inspected about thirty times
        /// and needs the one-minute guard in m_scheduler_Elapsed.
        /// </summary>
        public const int DEFAULT_SCHEDULE_CHECK_TIME = 2 * 1000; //2 second
        /// <summary>
        /// How long InitObjects waits for the slot lock before it gives up on building the slots.
        /// </summary>
        private static int THREAD_LOCK_TIME_OUT_TIME_IN_SECOND = 30;

        /// <summary>
        /// Cap on simultaneously active slots that GetFreeTxerIdx enforces; here it equals the size
        /// of the pool.
        /// </summary>
        private int m_maxNumOfTxerAllowedInThisSystem = Global.MAX_NUM_OF_TXER;


        /// <summary>
        /// Seconds after a failed dial's start before the worker may dial that entry again.
        /// </summary>
        private int RETRY_INTERVAL_IN_SECONDS = 4;//N seconds

        private CheckingOptions m_checkingOption;

        private bool m_isSiteCheckLicenseEnabled;
        private bool m_globalEnabled;
        /// <summary>
        /// Volatile because the worker, the timer callback and the reply handlers all read and
        /// write it without a lock.
        /// </summary>
        private volatile SiteCheckManagerStatus m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_NONE;

        /// <summary>
        /// Time of the last triggered run. It starts far in the past so the first scheduled match
        /// is not skipped. It is stamped onto every entry added in that run.
        /// </summary>
        private DateTime m_scheduleDateTimeToDoSiteCheck = new DateTime(2007, 1, 1, 1, 1, 1);

        public IC.VVInfoClient m_ic;

        /// <summary>
        /// Guarded by m_lockSiteCheckListAddRemove.
        /// </summary>
        private ArrayList m_siteCheckList = new ArrayList(MAX_NUM_OF_SITE_TO_DIAL);
        private System.ComponentModel.BackgroundWorker m_siteCheckBackgroundWorker;
        private ScheuledSiteCheckSettings m_scheduledSiteCheckSettings = new ScheuledSiteCheckSettings();

        /// <summary>
        /// Its Elapsed handler is attached only in InitObjects, so ticks before then do nothing.
        /// </summary>
        private System.Timers.Timer m_scheduler = new System.Timers.Timer(DEFAULT_SCHEDULE_CHECK_TIME);
        /// <summary>
        /// Read by the worker loop only after each sleep, so the loop ends at most one
        /// NEXT_DIAL_INTERVAL after Stop.
        /// </summary>
        private volatile bool m_shouldStop = false;

        /// <summary>
        /// Guards m_txer and m_isTxerIdxEmpty. Every method that takes both locks takes the list
        /// lock first, which keeps the lock order fixed.
        /// </summary>
        private Object m_lockTxerAddRemove = new Object();
        private Object m_lockSiteCheckListAddRemove = new Object();

        /// <summary>
        /// Slots stay null until InitObjects fills them.
        /// </summary>
        private Txer[] m_txer = new Txer[Global.MAX_NUM_OF_TXER];
        /// <summary>
        /// Parallel to m_txer: true means the slot may be handed out. It is set false when the slot
        /// starts dialling and true again after the slot is Reset.
        /// </summary>
        private bool[] m_isTxerIdxEmpty;
        /// <summary>
        /// While set, disconnects only drop the entry and free the slot, without logging any
        /// result; Reset sets it and IsAllTxerDisconnected or StartSiteCheck clear it.
        /// </summary>
        private bool m_isManaulDisconnectSite = false;

        private CommonClass.SlinkManager m_slinkManager;

        /// <summary>
        /// Copied onto each slot as it starts dialling.
        /// </summary>
        private int m_numOfVSConnected = 1;

        /// <summary>
        /// Rebuilt from each network-type reply and read when a failed site's retry limit is
        /// computed.
        /// </summary>
        private List<SiteNetworkTypeInfo> m_siteNetworkTypeInfoList = new List<SiteNetworkTypeInfo>();

        /// <summary>
        /// Values come from an integer cast, so 0 maps to Normal and 1 to ThreeG.
        /// </summary>
        public enum SiteNetworkTypes
        {
            Normal,
            ThreeG
        }

        private struct SiteNetworkTypeInfo
        {
            public string SiteID;
            public SiteNetworkTypes SiteNetworkType;
        };

        /// <summary>
        /// Enables every checking option and subscribes to the client's request event. It leaves
        /// the status at CHECKING_SCHEDULE, so a manual request can start a run at once. An
        /// exception here, such as a null ic making the subscription throw, is logged rather than
        /// rethrown.
        /// </summary>
        public SiteCheckManager(IC.VVInfoClient ic, CommonClass.SlinkManager slinkManager)
        {
            try
            {
                m_slinkManager = slinkManager;
            m_ic = ic;
                m_checkingOption.EnableDisarmChecking = true;
                m_checkingOption.EnableNotEnoughDialBackEntryChecking = true;
                m_checkingOption.EnableNotEnoughDialBackRetryCountChecking = true;
                m_checkingOption.EnableNotMatchedDialBackEntryChecking = true;
                m_checkingOption.EnableNotRecordingChecking = true;

            m_checkingOption.EnableRecordingStatusChecking = true;
            m_checkingOption.EnableArmDisarmStatusChecking = true;

            m_ic.OnRequestToDoSiteCheckEvent += new VVInfoClient.RequestToDoSiteCheckEvent(m_ssic_OnRequestToDoSiteCheckEvent);
            m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_NONE;
            // The manager ends construction in the idle state; SCMS_NONE is never seen outside
            // this constructor.
            m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_CHECKING_SCHEDULE;
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// Runs when the worker loop exits after Stop; StartSiteCheck relaunches the worker when it
        /// is no longer busy.
        /// </summary>
        private void m_siteCheckBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AsyncLogWriter.logMessage(this, "RunWorkerCompleted, Result=" + e.Result + ",Error=" + e.Error + ",Cancelled=" + e.Cancelled);
        }

        /// <summary>
        /// The return value is dropped, so a request that arrives while a run is active or checking
        /// is disabled is only logged.
        /// </summary>
        private void m_ssic_OnRequestToDoSiteCheckEvent(object sender)
        {
            DoSiteCheckManually();
        }

        /// <summary>
        /// Returns -1 when the active count has reached the cap. Otherwise it returns the lowest
        /// index still flagged empty, or -1 when none is. Called from the worker while both locks
        /// are held. An exception, such as a slot still null before InitObjects, is logged and also
        /// yields -1.
        /// </summary>
        private short GetFreeTxerIdx()
        {

            try
            {
                int cnt = 0;

                for (short i = 0; i < Global.MAX_NUM_OF_TXER; i++)
                {
                    if (m_txer[i].IsActive == true)
                    {
                        cnt++;
                    }
                }

                // Active slots are counted by IsActive, independent of the empty flags, so both
                // must agree for the cap to hold.
                if (cnt >= m_maxNumOfTxerAllowedInThisSystem)
                    return -1;

                for (short i = 0; i < Global.MAX_NUM_OF_TXER; i++)
                {
                    if (m_isTxerIdxEmpty[i] == true)
                    {
                        return i;
                    }
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
            return -1;
        }

        /// <summary>
        /// Only called from the disconnect handler, which already holds both locks. It finds the
        /// list entry bound to txerIdx and either logs its result and removes it, or requeues it
        /// for retry. Every branch that sees an active slot frees and resets it, even when no entry
        /// matches, so the worker can reuse the slot.
        /// </summary>
        private void UpdateSiteCheckResultToIS(short txerIdx, bool isSiteCheckPassed)
        {
            // Set by Reset: entries whose slots are being torn down are removed silently, and no
            // result is sent to the server.
            if (m_isManaulDisconnectSite)
            {
                if (m_txer[txerIdx] != null)
                    if (m_txer[txerIdx].IsActive)
                    {
                        bool isFound = false;
                        //log result
                        for (int j = 0; j < m_siteCheckList.Count; j++)
                        {
                            SiteCheck sc = (SiteCheck)(m_siteCheckList[j]);
                            if (sc.txerIdx == txerIdx)
                            {
                                AsyncLogWriter.logMessage(this, "Result[" + sc.siteID + "]" + ":true");
                                Console.WriteLine("Result[" + sc.siteID + "]" + ":true");
                                // Removing at j is safe because the loop breaks at once.
                                m_siteCheckList.RemoveAt(j);
                                isFound = true;
                                break;
                            }
                        }
                        if (!isFound)
                        {
                            AsyncLogWriter.logError(this, "List is incorrect");
                        }
                        AsyncLogWriter.logMessage(this, "Reset " + txerIdx);
                        m_isTxerIdxEmpty[txerIdx] = true;
                        m_txer[txerIdx].Reset();
                    }
            }
            else if (isSiteCheckPassed)
            {
                // Pass branch: the slot's own report supplies the warning code, model and firmware
                // that are logged to the server.
                int txrIdx = txerIdx;

                bool isFound = false;
                if (m_txer[txrIdx] != null)
                    if (m_txer[txrIdx].IsActive)
                    {

                        //log result
                        for (int j = 0; j < m_siteCheckList.Count; j++)
                        {
                            SiteCheck sc = (SiteCheck)(m_siteCheckList[j]);
                            if (sc.txerIdx == txrIdx)
                            {
                                AsyncLogWriter.logMessage(this, "Result[" + sc.siteID + "]" + ":true");
                                Console.WriteLine("Result[" + sc.siteID + "]" + ":true");

                                //Log result to server
                                int siteCheckWarningCode = m_txer[txrIdx].GetSiteCheckWarningCode();
                                string firmwareVersion = m_txer[txrIdx].GetFirmwareVersion();
                                string modelNum = m_txer[txrIdx].GetModelNum();

                                // When CurrentIPIdxToDial is 1 and NumOfIPToDial is 2, bit 0x02 is
                                // added on top of the code the slot reported.
                                if ((m_txer[txrIdx].CurrentIPIdxToDial == 1 && m_txer[txrIdx].NumOfIPToDial == 2))
                                {
                                    siteCheckWarningCode |= 0x02;
                                }

                                siteCheckWarningCode |= 0x00;
                                
                                m_ic.LogSiteCheckResult(sc.siteID, siteCheckWarningCode, sc.numOfDial, sc.siteCheckScheduleDateTime, sc.dialDateTime, modelNum, firmwareVersion);

                                m_siteCheckList.RemoveAt(j);
                                isFound = true;
                                break;
                            }
                        }
                        if (!isFound)
                        {
                            AsyncLogWriter.logError(this, "List is incorrect");
                        }
                        AsyncLogWriter.logMessage(this, "Reset " + txrIdx);
                        // The empty flag is set before Reset so the next worker pass can pick this
                        // slot again.
                        m_isTxerIdxEmpty[txrIdx] = true;
                        m_txer[txrIdx].Reset();
                    }
            }
            else
            {
                int txrIdx = txerIdx;

                bool isFound = false;
                if (m_txer[txrIdx] != null)
                    if (m_txer[txrIdx].IsActive)
                    {
                        for (int j = 0; j < m_siteCheckList.Count; j++)
                        {
                            SiteCheck sc = (SiteCheck)(m_siteCheckList[j]);
                            if (sc.txerIdx == txrIdx)
                            {
                                // Fail branch: the retry limit depends on the address count and
                                // the network type. For example, a two-address Normal site allows
                                // 4 dials, a one-address site 2, and a two-address ThreeG site 12.
                                int maxNumOfRetryInThis = MAX_NUM_OF_RETRY;
                                if (m_txer[txrIdx].NumOfIPToDial == 1)
                                {
                                    maxNumOfRetryInThis = 2;
                                }
                                int k;
                                // IDs are compared as integers, so a network-type entry "12"
                                // matches a list entry "00000012"; a non-numeric ID makes
                                // Convert.ToInt32 throw.
                                for (k = 0; k < m_siteNetworkTypeInfoList.Count;k++ )
                                {
                                    if (Convert.ToInt32(m_siteNetworkTypeInfoList[k].SiteID) == Convert.ToInt32(sc.siteID))
                                    {
                                        if (m_siteNetworkTypeInfoList[k].SiteNetworkType == SiteNetworkTypes.ThreeG)
                                            maxNumOfRetryInThis *= DEFAULT_3G_RETRY_TIME_THAN_NORMAL;
                                        break;
                                    }
                                }

                                // Trace for a limit of 4: dials run with numOfDial 1, 2, 3 and 4.
                                // After the fourth failure 4 >= 4 holds, so the failure is logged
                                // with a dial count of 4.
                                if (sc.numOfDial >= maxNumOfRetryInThis)
                                {
                                    AsyncLogWriter.logMessage(this, "Result[" + sc.siteID + "]" + ":false");
                                    Console.WriteLine("Result[" + sc.siteID + "]" + ":false");

                                    //log result

                                    m_ic.LogSiteCheckResult(sc.siteID, 1, sc.numOfDial, sc.siteCheckScheduleDateTime, sc.dialDateTime, "-", "-");

                                    // A final failure is logged with code 1 and "-" for model and
                                    // firmware, because no slot report is trusted for a site that
                                    // never passed.
                                    m_siteCheckList.RemoveAt(j);

                                    isFound = true;
                                    break;
                                }
                                else
                                {
                                    AsyncLogWriter.logMessage(this, "Result[" + sc.siteID + "]" + ":retry " + sc.numOfDial);
                                    Console.WriteLine("Result[" + sc.siteID + "]" + ":retry " + sc.numOfDial);
                                    // Unbinding the slot and marking WAITING_FOR_RETRY hands the
                                    // entry back to the worker, which waits
                                    // RETRY_INTERVAL_IN_SECONDS from dialDateTime.
                                    sc.txerIdx = -1;
                                    sc.status = SiteCheckStatus.SCS_WAITING_FOR_RETRY;
                                    sc.numOfDial++;
                                    // Write-back is required because sc is an unboxed copy of the
                                    // stored struct.
                                    m_siteCheckList[j] = sc;
                                }
                                isFound = true;
                                break;
                            }
                        }

                        if (!isFound)
                        {
                            AsyncLogWriter.logError(this, "List is incorrect");
                        }
                        AsyncLogWriter.logMessage(this, "Reset1 " + txrIdx);
                        m_isTxerIdxEmpty[txrIdx] = true;
                        m_txer[txrIdx].Reset();
                    }
            }
        }

        /// <summary>
        /// Each slot raises this when its connection ends. Taking both locks in the standard order
        /// serialises result handling with the worker's dialling pass. The sender is cast to Txer
        /// to find its slot, and only active slots are processed, so a second event for an
        /// already-reset slot is ignored.
        /// </summary>
        private void SiteCheckManager_OnDisconnectEvent(object sender)
        {
            lock (m_lockSiteCheckListAddRemove)
            {
                lock (m_lockTxerAddRemove)
                {
                    AsyncLogWriter.logMessage(this, "Site disconnected");
                    if (m_txer[((Txer)sender).Idx] != null)
                        if (m_txer[((Txer)sender).Idx].IsActive)
                        {
                            UpdateSiteCheckResultToIS(((Txer)sender).Idx, m_txer[((Txer)sender).Idx].IsSiteCheckPassed);
                        }
                }
            }
        }

        /// <summary>
        /// Takes effect per slot at its next dial, since the worker copies the options onto the
        /// slot then.
        /// </summary>
        public void SetCheckingOption(CheckingOptions checkingOption)
        {
            m_checkingOption = checkingOption;
        }

        /// <summary>
        /// Worker loop: every NEXT_DIAL_INTERVAL it checks the status, and in CHECKING_SITE it
        /// walks the list under both locks. Waiting entries, and retry entries whose wait has
        /// passed, are bound to free slots and dialled. When the list has emptied, the status drops
        /// back to idle. The loop ends only after m_shouldStop is seen.
        /// </summary>
        private void m_siteCheckBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.CurrentThread.Name = "siteCheckBackgroundWorker";
            AsyncLogWriter.logMessage(this, "siteCheckBackgroundWorker begin");
            while (true)
            {
                // Outside CHECKING_SITE the loop only sleeps, so a run still fetching its lists
                // never dials a half-built list.
                if (m_siteCheckManagerStatus == SiteCheckManagerStatus.SCMS_CHECKING_SITE)
                {
                    lock (m_lockSiteCheckListAddRemove)
                    {
                        lock (m_lockTxerAddRemove)
                        {
                            for (int i = 0; i < m_siteCheckList.Count; i++)
                            {
                                SiteCheck sc = (SiteCheck)(m_siteCheckList[i]);
                                if (sc.status == SiteCheckStatus.SCS_WAITING)
                                {
                                    AsyncLogWriter.logMessage(this, "Site[" + sc.siteID + "] is Waiting state.");

                                    // Stopping the scan when no slot is free leaves later entries
                                    // for the next pass, 5 seconds later.
                                    short txrIdx = GetFreeTxerIdx();

                                    if (txrIdx == -1)
                                        break;

                                    m_txer[txrIdx].Reset();
                                    m_txer[txrIdx].CreateSocketHandle();
                                    m_txer[txrIdx].IsDialBackConnection = false;
                                    // A fresh entry still has numOfDial 0 here, so its first dial
                                    // always uses address index 0.
                                    m_txer[txrIdx].CurrentIPIdxToDial = sc.numOfDial % 2;  //modded by num of retry
                                    m_txer[txrIdx].IsActive = true;
                                    m_txer[txrIdx].SetCheckingOption(m_checkingOption);
                                    m_txer[txrIdx].NumOfVSConnected = m_numOfVSConnected;
                                    sc.txerIdx = txrIdx;
                                    sc.status = SiteCheckStatus.SCS_DIALING;
                                    sc.dialDateTime = DateTime.Now;
                                    // Counts this first dial; the fail branch of
                                    // UpdateSiteCheckResultToIS increments it before each retry.
                                    sc.numOfDial = 1;
                                    m_siteCheckList[i] = sc;
                                    m_isTxerIdxEmpty[txrIdx] = false;
                                    AsyncLogWriter.logMessage(this, "txeridx=" + txrIdx + ",Site[" + sc.siteID + "] is connecting state.");
                                    // Connecting comes last, after the slot is marked in use and
                                    // the entry is written back, so a disconnect raised from this
                                    // call finds a consistent entry.
                                    m_txer[txrIdx].ConnectToTxer(sc.siteID);
                                }
                                else if (sc.status == SiteCheckStatus.SCS_WAITING_FOR_RETRY)
                                {
                                    AsyncLogWriter.logMessage(this, "Site[" + sc.siteID + "] is Waiting retry state.");
                                    // For example, a dial started at 10:00:00 becomes eligible
                                    // after 10:00:04, and is redialled on the first pass after
                                    // that.
                                    if (DateTime.Now.CompareTo(sc.dialDateTime.AddSeconds(RETRY_INTERVAL_IN_SECONDS)) > 0)
                                    {
                                        short txrIdx = GetFreeTxerIdx();

                                        if (txrIdx == -1)
                                            break;

                                        m_txer[txrIdx].Reset();
                                        m_txer[txrIdx].CreateSocketHandle();
                                        m_txer[txrIdx].IsDialBackConnection = false;
                                        // With two addresses the retries alternate: numOfDial 2
                                        // gives index 0, 3 gives index 1 and 4 gives index 0.
                                        m_txer[txrIdx].CurrentIPIdxToDial = sc.numOfDial % 2;  //modded by num of retry
                                        m_txer[txrIdx].IsActive = true;
                                        m_txer[txrIdx].SetCheckingOption(m_checkingOption);
                                        m_txer[txrIdx].NumOfVSConnected = m_numOfVSConnected;
                                        sc.txerIdx = txrIdx;
                                        sc.status = SiteCheckStatus.SCS_DIALING;
                                        sc.dialDateTime = DateTime.Now;
                                        m_siteCheckList[i] = sc;
                                        m_isTxerIdxEmpty[txrIdx] = false;
                                        AsyncLogWriter.logMessage(this, "txeridx=" + txrIdx + ",Site[" + sc.siteID + "] is connecting state.");
                                        m_txer[txrIdx].ConnectToTxer(sc.siteID);
                                    }
                                    else
                                    {
                                        Console.WriteLine(sc.siteID + " is Waiting!");
                                    }
                                }
                            }
                            // An empty list means every entry was logged or removed, which returns
                            // the manager to idle so the timer can trigger again.
                            if (m_siteCheckList.Count == 0)
                            {
                                AsyncLogWriter.logMessage(this, "No more site to check");
                                m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_CHECKING_SCHEDULE;
                            }
                        }
                    }
                }
                // The stop flag is checked only after the sleep, so a pass already under way
                // always completes.
                System.Threading.Thread.Sleep(NEXT_DIAL_INTERVAL);
                if (m_shouldStop == true)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Requires the schedule flag, the global flag and the license flag all to be set. It
        /// builds the slots and worker on first use, then starts a run only from the idle state. It
        /// returns true only when a run was actually started.
        /// </summary>
        public bool DoSiteCheckManually()
        {
            if (m_scheduledSiteCheckSettings.enabled == true && m_globalEnabled && m_isSiteCheckLicenseEnabled)
            {
                InitObjects();

                if (m_siteCheckManagerStatus == SiteCheckManagerStatus.SCMS_CHECKING_SCHEDULE)
                {
                    AsyncLogWriter.logMessage(this, "Do site check manually!");
                    // Stamping the trigger time with the current time also makes the timer's
                    // one-minute guard skip a schedule entry that matches this same minute.
                    m_scheduleDateTimeToDoSiteCheck = DateTime.Now;
                    StartSiteCheck();
                    return true;
                }
            }
            else
            {
                AsyncLogWriter.logMessage(this, "DoSiteCheckManually=>m_scheduledSiteCheckSettings.enabled=" + m_scheduledSiteCheckSettings.enabled + ",m_globalEnabled=" + m_globalEnabled + ",m_isSiteCheckLicenseEnabled=" + m_isSiteCheckLicenseEnabled);
            }
            return false;
        }

        /// <summary>
        /// Timer callback every DEFAULT_SCHEDULE_CHECK_TIME. It stops the timer while it works, so
        /// ticks never overlap. It starts a run when the current hour and minute match a schedule
        /// entry, the checking flags are set and the manager is idle.
        /// </summary>
        private void m_scheduler_Elapsed(object sender, ElapsedEventArgs e)
        {
            m_scheduler.Stop();
            if (m_scheduledSiteCheckSettings.enabled && m_globalEnabled && m_isSiteCheckLicenseEnabled && m_siteCheckManagerStatus == SiteCheckManagerStatus.SCMS_CHECKING_SCHEDULE)
            {
                for (int i = 0; i < m_scheduledSiteCheckSettings.schedule.Length; i++)
                {
                    // Only hour and minute are compared, so each entry triggers on every day.
                    if (m_scheduledSiteCheckSettings.schedule[i].Hour == DateTime.Now.Hour)
                        if (m_scheduledSiteCheckSettings.schedule[i].Minute == DateTime.Now.Minute)
                        {
                            DateTime tempDateTime = DateTime.Now;
                            // Guards against re-triggering within the same minute. For a 03:15:00
                            // entry, the tick at 03:15:01 starts a run and stores 03:15:00. A tick
                            // at 03:15:03 is earlier than 03:16:00, so it is skipped.
                            if (tempDateTime.CompareTo(m_scheduleDateTimeToDoSiteCheck.AddMinutes(1)) >= 0)
                            {
                                AsyncLogWriter.logMessage(this, "Time to do site check");
                                // The stored trigger uses the schedule entry's own seconds, not
                                // the current time, so every entry of this run carries the planned
                                // time.
                                m_scheduleDateTimeToDoSiteCheck = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, m_scheduledSiteCheckSettings.schedule[i].Hour, m_scheduledSiteCheckSettings.schedule[i].Minute, m_scheduledSiteCheckSettings.schedule[i].Second);
                                StartSiteCheck();
                            }
                            else
                            {
                                AsyncLogWriter.logMessage(this, "Skipped time=" + m_scheduleDateTimeToDoSiteCheck.ToShortTimeString());
                            }
                        }
                }
            }
            // Restarting at the end keeps the tick period measured from when this handler
            // finishes.
            m_scheduler.Start();
        }

        /// <summary>
        /// Fills the list directly with 19 entries of eight-digit, zero-padded IDs, such as
        /// "00000007" and "00000012". It enables the schedule flag and jumps straight to
        /// CHECKING_SITE, bypassing both server requests.
        /// </summary>
        public void SetSiteCheckList()
        {
            lock (m_lockSiteCheckListAddRemove)
            {
                lock (m_lockTxerAddRemove)
                {
                    // Entries built with new SiteCheck() keep the default txerIdx of 0 and a
                    // default schedule time.
                    for (int i = 1; i < 20; i++)
                    {
                        SiteCheck sc = new SiteCheck();
                        sc.dialDateTime = DateTime.Now;
                        sc.numOfDial = 0;
                        sc.status = SiteCheckStatus.SCS_WAITING;
                        if (i < 10)
                        {
                            sc.siteID = "0000000" + i;
                        }
                        else
                        {
                            sc.siteID = "000000" + i;
                        }
                        m_siteCheckList.Add(sc);
                    }
                    m_scheduledSiteCheckSettings.enabled = true;
                    m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_CHECKING_SITE;
                }
            }
        }

        /// <summary>
        /// Adds one unbound entry for the worker to dial. Because sc is declared without new, C#
        /// requires every field to be assigned before the struct is used, hence the complete set of
        /// assignments.
        /// </summary>
        private void AddSiteToCheckList(string siteID, DateTime scheduleDateTime)
        {
            lock (m_lockSiteCheckListAddRemove)
            {
                lock (m_lockTxerAddRemove)
                {
                    SiteCheck sc;
                    sc.txerIdx = -1;
                    sc.dialDateTime = DateTime.Now;
                    sc.numOfDial = 0;
                    sc.status = SiteCheckStatus.SCS_WAITING;
                    sc.siteID = siteID;
                    sc.siteCheckScheduleDateTime = scheduleDateTime;

                    m_siteCheckList.Add(sc);
                }
            }
        }

        /// <summary>
        /// Checked by both the manual path and the timer before a run may start.
        /// </summary>
        public void SetSiteCheckLicense(bool isSiteCheckLicenseEnabled)
        {
            m_isSiteCheckLicenseEnabled = isSiteCheckLicenseEnabled;
        }

        /// <summary>
        /// Runs its body only once, while no worker exists. It builds every Txer slot, wires each
        /// slot's disconnect event to the result handler, then starts the worker and the timer.
        /// Later calls do nothing.
        /// </summary>
        private void InitObjects()
        {
            if (m_siteCheckBackgroundWorker == null)
            {
                m_siteCheckBackgroundWorker = new System.ComponentModel.BackgroundWorker();
                // The slots are built under the slot lock with a timeout; when the lock is not
                // obtained in time, the slot arrays stay as they were.
                if (Monitor.TryEnter(m_lockTxerAddRemove, TimeSpan.FromSeconds(THREAD_LOCK_TIME_OUT_TIME_IN_SECOND)))
                {
                    try
                    {
                        m_isTxerIdxEmpty = new bool[Global.MAX_NUM_OF_TXER];

                        for (short i = 0; i < Global.MAX_NUM_OF_TXER; i++)
                        {
                            m_txer[i] = new Txer(i, m_ic, m_slinkManager);
                            // This subscription is what routes every dial outcome back into
                            // UpdateSiteCheckResultToIS.
                            m_txer[i].OnDisconnectEvent += new Txer.DisconnectEvent(SiteCheckManager_OnDisconnectEvent);
                            m_txer[i].IsActive = false;
                            m_isTxerIdxEmpty[i] = true;
                        }
                    }
                    catch (Exception e)
                    {
                        AsyncLogWriter.logCatch(this, e);
                    }
                    finally
                    {
                        Monitor.Exit(m_lockTxerAddRemove);
                    }
                }
                m_siteCheckBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_siteCheckBackgroundWorker_RunWorkerCompleted);
                m_siteCheckBackgroundWorker.DoWork += new DoWorkEventHandler(m_siteCheckBackgroundWorker_DoWork);
                m_siteCheckBackgroundWorker.RunWorkerAsync();

                // The Elapsed handler is attached here only, which is why the timer needs this
                // one-time path to have any effect.
                m_scheduler.Elapsed += new ElapsedEventHandler(m_scheduler_Elapsed);
                m_scheduler.Start();
            }

        }
        /// <summary>
        /// InitObjects is called here only when the settings passed to this call are enabled.
        /// </summary>
        public void SetSchedule(ScheuledSiteCheckSettings scheduledSiteCheckSettings)
        {
            // Building the slots before the settings are stored means enabling the schedule also
            // starts the worker and timer.
            if (scheduledSiteCheckSettings.enabled == true)
            {
                InitObjects();
            }

            m_scheduledSiteCheckSettings = scheduledSiteCheckSettings;
            // Disabling the schedule stops the timer; enabling it starts the timer again.
            m_scheduler.Enabled = m_scheduledSiteCheckSettings.enabled;

            // Copies the schedule into a new array; DateTime is a value type, so later changes to
            // the caller's array do not reach the stored schedule.
            m_scheduledSiteCheckSettings.schedule = new System.DateTime[scheduledSiteCheckSettings.schedule.Length];
            for (int i = 0; i < scheduledSiteCheckSettings.schedule.Length; i++)
            {
                m_scheduledSiteCheckSettings.schedule[i] = scheduledSiteCheckSettings.schedule[i];
            }
        }
        /// <summary>
        /// Begins a run by marking it as fetching lists, clearing the previous entries and making
        /// sure the worker is running. It then requests the network-type list. The reply handler
        /// requests the site list, and the handler for that reply moves the manager to
        /// CHECKING_SITE. Any failure along the chain returns the status to idle.
        /// </summary>
        public void StartSiteCheck()
        {
            try
            {
                AsyncLogWriter.logMessage(this, "In start site check");
                // Setting this before taking the locks stops the timer and the manual path from
                // starting a second run while this one is set up.
                m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_GETTING_SITE_CHECK_LIST;
                lock (m_lockSiteCheckListAddRemove)
                {
                    lock (m_lockTxerAddRemove)
                    {
                        m_siteCheckList.Clear();
                        m_isManaulDisconnectSite = false;
                        m_shouldStop = false;
                        // The worker exits after Reset's Stop, so a later run relaunches it here;
                        // IsBusy prevents a second launch while the worker loop is still running.
                        if (m_siteCheckBackgroundWorker != null && !m_siteCheckBackgroundWorker.IsBusy)
                        {
                            m_siteCheckBackgroundWorker.RunWorkerAsync();
                        }
                    }
                }
                AsyncLogWriter.logMessage(this, "Get 3G list");
                // Subscribed per request and removed in the handler, so each reply is handled
                // once.
                m_ic.OnGetSiteNetworkTypeListReceivedEvent += new VVInfoClient.GetSiteNetworkTypeListReceivedEvent(m_ssic_OnGetSiteNetworkTypeListReceivedEvent);

                // A negative return is treated as a failed request; the handler is then detached
                // again, since no reply will arrive.
                int iResult = m_ic.GetSiteNetworkTypeList(0);
                if (iResult < 0)
                {
                    m_ic.OnGetSiteNetworkTypeListReceivedEvent -= new VVInfoClient.GetSiteNetworkTypeListReceivedEvent(m_ssic_OnGetSiteNetworkTypeListReceivedEvent);

                    AsyncLogWriter.logError(this, "Cannot get 3G list");
                    m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_CHECKING_SCHEDULE;
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
                m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_CHECKING_SCHEDULE;
            }
        }
        /// <summary>
        /// Handles the network-type reply. It rebuilds the per-site network types, then requests
        /// the site list. When the reply has no tables, the run ends in idle and no site list is
        /// requested.
        /// </summary>
        private void m_ssic_OnGetSiteNetworkTypeListReceivedEvent(object sender, DataSet ds)
        {
            // Removing with a new delegate instance works because delegate equality compares
            // target and method.
            m_ic.OnGetSiteNetworkTypeListReceivedEvent -= new VVInfoClient.GetSiteNetworkTypeListReceivedEvent(m_ssic_OnGetSiteNetworkTypeListReceivedEvent);

            if (ds.Tables.Count > 0)
            {
                m_siteNetworkTypeInfoList.Clear();
                for (int i = 0; i < ds.Tables["OtherSiteSettings"].Rows.Count; i++)
                {
                    SiteNetworkTypeInfo snti = new SiteNetworkTypeInfo();

                    snti.SiteID = ds.Tables[0].Rows[i]["Site_ID"].ToString();
                    // The column value is parsed as an integer and cast to the enum, so 1 yields
                    // ThreeG and 0 yields Normal.
                    snti.SiteNetworkType = (SiteNetworkTypes)Convert.ToInt32(ds.Tables[0].Rows[i]["NetworkType"].ToString());
                    // Entries are rebuilt on each run from the latest reply.
                    m_siteNetworkTypeInfoList.Add(snti);
                }

                AsyncLogWriter.logMessage(this, "Get site check list.");
                // This second request continues the chain; its reply handler is the step that
                // fills the list.
                m_ic.OnSiteCheckListReceivedEvent += new VVInfoClient.SiteCheckListReceivedEvent(m_ssic_OnSiteCheckListReceivedEvent);
                int iResult = m_ic.GetSiteCheckList(0);
                if (iResult < 0)
                {
                    AsyncLogWriter.logError(this, "Cannot get site check list");
                    m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_CHECKING_SCHEDULE;
                    m_ic.OnSiteCheckListReceivedEvent -= new VVInfoClient.SiteCheckListReceivedEvent(m_ssic_OnSiteCheckListReceivedEvent);
                    return;
                }
            }
            else
            {
                AsyncLogWriter.logError(this, "No site network type list");
                m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_CHECKING_SCHEDULE;
            }
        }
        /// <summary>
        /// Handles the site-list reply. Every selected site with a non-empty ID is added to the
        /// list, stamped with the current trigger time. The status becomes CHECKING_SITE only when
        /// at least one site was added. An empty reply, zero selected sites or an exception returns
        /// the manager to idle.
        /// </summary>
        private void m_ssic_OnSiteCheckListReceivedEvent(object sender, DataSet ds)
        {
            int idx = 0;
            string siteIDName = "Site_ID";
            string siteCheckName = "SiteCheck";

            // Detached first, so the handler runs once per request, even when it exits early.
            m_ic.OnSiteCheckListReceivedEvent -= new VVInfoClient.SiteCheckListReceivedEvent(m_ssic_OnSiteCheckListReceivedEvent);

            try
            {
                if (ds.Tables.Count > idx)
                {


                    int rowCount = ds.Tables[idx].Rows.Count;
                    int foundSite = 0;
                    for (int i = 0; i < rowCount; i++)
                    {
                        bool isSiteOk = false;
                        // A single-column table has no SiteCheck flag, so every row is accepted.
                        if (ds.Tables[idx].Columns.Count == 1)
                        {
                            isSiteOk = true;
                        }
                        else
                        {
                            // An empty flag also selects the site; only a non-empty value other
                            // than "1" excludes it.
                            if (Convert.ToString(ds.Tables[idx].Rows[i][siteCheckName]) == string.Empty)
                            {
                                isSiteOk = true;
                            }
                            else
                            {
                                isSiteOk = ((Convert.ToString(ds.Tables[idx].Rows[i][siteCheckName]) == "1") ? true : false);
                            }
                        }

                        if (isSiteOk)
                        {
                            string siteID = Convert.ToString(ds.Tables[idx].Rows[i][siteIDName]);
                            if (siteID != string.Empty)
                            {
                                foundSite++;
                                // Each call takes both locks on its own, so the worker can
                                // interleave only while the status is not yet CHECKING_SITE, and
                                // it does not dial until the final line below.
                                AddSiteToCheckList(siteID, m_scheduleDateTimeToDoSiteCheck);
                            }
                        }
                    }

                    if (foundSite == 0)
                    {
                        m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_CHECKING_SCHEDULE;
                        return;
                    }
                }
                else
                {
                    m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_CHECKING_SCHEDULE;
                    return;
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
                m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_CHECKING_SCHEDULE;
                return;
            }
            // Reached only after at least one site was added; this is what lets the worker's next
            // pass start dialling.
            m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_CHECKING_SITE;
        }

        /// <summary>
        /// One of the three flags that must all be set before the timer or manual path starts a
        /// run.
        /// </summary>
        public void GlobalEnableSiteCheck(bool enabled)
        {
            m_globalEnabled = enabled;
        }

        /// <summary>
        /// Writes the scheduler flag, the last trigger time, each slot's active and empty flags,
        /// and each entry's dial count (R), status (S) and slot index to the log under both locks.
        /// </summary>
        public void ShowInfo()
        {
            lock (m_lockSiteCheckListAddRemove)
            {
                lock (m_lockTxerAddRemove)
                {
                    if (m_scheduledSiteCheckSettings.enabled)
                    {
                        AsyncLogWriter.logMessage(this, "Scheduler is enabled");
                    }
                    else
                    {
                        AsyncLogWriter.logMessage(this, "Scheduler is disabled");
                    }
                    AsyncLogWriter.logMessage(this, "Last scheduled time=" + m_scheduleDateTimeToDoSiteCheck.ToShortTimeString());
                    for (int i = 0; i < Global.MAX_NUM_OF_TXER; i++)
                    {
                        if (m_txer[i].IsActive)
                        {
                            AsyncLogWriter.logMessage(this, "Txer[" + i + "] is Active");
                        }
                        else
                        {
                            AsyncLogWriter.logMessage(this, "Txer[" + i + "] is not Active");
                        }

                        if (m_isTxerIdxEmpty[i])
                        {
                            AsyncLogWriter.logMessage(this, "E[" + i + "]=True");
                        }
                        else
                        {
                            AsyncLogWriter.logMessage(this, "E[" + i + "]=False");
                        }
                    }
                    AsyncLogWriter.logMessage(this, "Num of site(s): " + m_siteCheckList.Count);
                    for (int i = 0; i < m_siteCheckList.Count; i++)
                    {
                        SiteCheck sc = (SiteCheck)(m_siteCheckList[i]);
                        AsyncLogWriter.logMessage(this, i + ":" + sc.siteID + "- R=" + sc.numOfDial + ", S=" + sc.status + ",TxerIdx=" + sc.txerIdx);
                    }
                }
            }
        }

        /// <summary>
        /// Requests the worker to stop, forces the idle state and disconnects every active slot.
        /// The manual-disconnect flag makes the resulting disconnect events drop entries without
        /// logging results.
        /// </summary>
        public void Reset()
        {
            // The stop flag is set before the locks are taken, so the worker exits after its next
            // sleep, even though its current pass may still be waiting on these locks.
            Stop();
            lock (m_lockSiteCheckListAddRemove)
            {
                lock (m_lockTxerAddRemove)
                {
                    m_siteCheckManagerStatus = SiteCheckManagerStatus.SCMS_CHECKING_SCHEDULE;
                    try
                    {
                        m_isManaulDisconnectSite = true;
                        for (short i = 0; i < Global.MAX_NUM_OF_TXER; i++)
                        {
                            if (m_txer[i] != null)
                                if (m_txer[i].IsActive)
                                {
                                    AsyncLogWriter.logMessage(this, "Disconnecting Txer[" + i + "]");
                                    // Each disconnect ends up in
                                    // SiteCheckManager_OnDisconnectEvent, which frees the slot.
                                    m_txer[i].DisconnectTxer();
                                }
                        }
                    }
                    catch (Exception e)
                    {
                        AsyncLogWriter.logCatch(this, e);
                    }
                }
            }
        }

        /// <summary>
        /// Only sets the flag; the worker notices it after its current sleep.
        /// </summary>
        private void Stop()
        {
            m_shouldStop = true;
        }

        /// <summary>
        /// Returns false while any slot is still active. Once all slots are inactive, the same call
        /// also clears the list and the manual-disconnect flag, which completes the teardown begun
        /// by Reset.
        /// </summary>
        public bool IsAllTxerDisconnected()
        {
            lock (m_lockSiteCheckListAddRemove)
            {
                lock (m_lockTxerAddRemove)
                {
                    try
                    {
                        for (short i = 0; i < Global.MAX_NUM_OF_TXER; i++)
                            if (m_txer[i] != null)
                                if (m_txer[i].IsActive)
                                {
                                    return false;
                                }
                    }
                    catch (Exception e)
                    {
                        AsyncLogWriter.logCatch(this, e);
                    }

                    // Reached also after a logged exception in the scan, so the list is then
                    // cleared even though some slots may not have been checked.
                    m_siteCheckList.Clear();
                    m_isManaulDisconnectSite = false;
                }
            }
            return true;
        }

       
        /// <summary>
        /// Maps a stored interval code to minutes. Codes 1, 2, 3, 4, 6, 8, 12 and 24 are hour
        /// counts, and 25 to 28 are the minute options. Any other code above 30 is read as minutes
        /// plus 30, so 45 gives 15 and 31 gives 1.
        /// </summary>
        public static int ConvertDatabaseValueToMinUnit(int value)
        {
            int tempOptionValue = value;

            switch (tempOptionValue)
            {
                case 1://*!!!Every hour");
                    return 60;
                case 2://*/Every 2 hours");
                    return 120;
                case 3://*/Every 3 hours");
                    return 180;
                case 4://*/Every 4 hours");
                    return 240;
                case 6://*/Every 6 hours");
                    return 360;
                case 8://*/Every 8 hours");
                    return 480;
                case 12://*/Every 12 hours");
                    return 720;
                case 24:
                    return 1440;
                case 25: //*!!!every 5 min
                    return 5;
                case 26: //*!!!every 10 min
                    return 10;
                case 27://*!!!every 15 min
                    return 15;
                case 28://*!!!every 30 min
                    return 30;
                default:
                    // Codes up to 30 that are not listed, such as 0, 5 or 29, and negative values,
                    // fall back to 120 minutes.
                    if (value > 30)
                        return value - 30;
                    return 120;
            }

        }

        /// <summary>
        /// Detaches the request handler added in the constructor, so the client stops calling into
        /// this instance, and drops the reference to the slink manager.
        /// </summary>
        public void Dispose()
        {
            m_ic.OnRequestToDoSiteCheckEvent -= new VVInfoClient.RequestToDoSiteCheckEvent(m_ssic_OnRequestToDoSiteCheckEvent);
            m_slinkManager = null;
        }
    }
}
