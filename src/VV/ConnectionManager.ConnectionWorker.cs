/*
 * Drives one connection manager's worker loop and the SDK callbacks that share its table of
 * connection slots, and passes event queries through to m_eventManager. The worker loops until
 * _stopConnectionThread is set and acts on _status. In GettingSiteListFromDatabase it asks for the
 * site list through m_ic.GetSite, and in HandleConnection it walks m_sdkConnectionInfoList and
 * acts on each slot's requested state: connect, disconnect, or disconnect and then connect another
 * site. Slot fields are read and written under m_lockMappingTableReadWrite, but SDK connect and
 * disconnect calls and OnConnectionStatusChangedEvent are run with that lock released and then
 * taken again. After each pass the loop waits on m_autoResetEvent, so a signal from another thread
 * can start the next pass early.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using CommonClass;
using IC;
using VideoViewXml;
using GarraRex.Objects;
using FenriNia;
using MelveTix;

using System.Collections.Concurrent;

using MySystem = System.Environment;

namespace VV
{
    /*
     * There is a single worker thread for each ConnectionManager.
     * ConnectionManagers serves Live and Playback separately.
     * Signals are used to communicate between worker thread and SDK threads.
     */

    public partial class ConnectionManager : IDisposable
    {
        /// <summary>
        /// An sdkIndex of -1 means no slot is assigned, so Normal is returned without asking the
        /// event manager. Any other value is passed on unchecked.
        /// </summary>
        public FenriNia.FenriNia.EventStatus GetHighestEventStatus(int sdkIndex)
        {
            if (sdkIndex != -1)
                return m_eventManager.GetHighestEventStatus(sdkIndex);
            else
                return FenriNia.FenriNia.EventStatus.Normal;
        }

        /// <summary>
        /// Returns true on the first slot that is Connected and whose highest event status is not
        /// Normal. A raised status on a slot that is Connecting, Disconnected or in any other state
        /// is ignored. The scan holds the mapping lock, like every other reader and writer of the
        /// slot list in this class.
        /// </summary>
        public bool GetIsAnyEventTriggeringOrTriggeredFromAllSites()
        {
            lock (m_lockMappingTableReadWrite)
            {

                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection sdkConnectionInfo = m_sdkConnectionInfoList[i];

                    if (sdkConnectionInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connected &&
                        m_eventManager.GetHighestEventStatus(sdkConnectionInfo.SDKIndex) != FenriNia.FenriNia.EventStatus.Normal)
                        return true;
                }

                return false;

            }
        }


        /// <summary>
        /// Forwards to the event manager and returns the single matrix entry for one slot, one
        /// event type and one source number.
        /// </summary>
        public FenriNia.FenriNia.EventMatrix GetEventMatrix(int sdkIndex, FenriNia.FenriNia.EventTypes txerEvent, UInt16 source)
        {
            return m_eventManager.GetEventMatrix(sdkIndex, txerEvent, source);
        }
        public FenriNia.FenriNia.EventMatrix[][] GetEventMatrix(int sdkIndex)
        {
            //This line returns the current Event Matrix of a site given the mapping index
            return m_eventManager.GetEventMatrix(sdkIndex);
        }

   public FenriNia.FenriNia.EventMatrix[][] GetEventMatrixAnalytic(int engId)
        {
            //This line returns the current Event Matrix of a site given the mapping index
            return m_eventManager.GetEventMatrixAnalytic(engId);
            
        }
        public FenriNia.FenriNia.EventMatrix[][] GetEventMatrixAnalyticBySiteId(string siteId, Int32 camId)
        {
            //This line returns the current Event Matrix of a site given the mapping index
            return m_eventManager.GetEventMatrixAnalyticBySiteId(siteId, camId);
        }

        /// <summary>
        /// Returns the event manager's m_currentEventMatrixAnalytic field itself. An array is a
        /// reference type, so writes a caller makes into the result change the manager's own
        /// matrix. No lock is taken here.
        /// </summary>
        public FenriNia.FenriNia.EventMatrix[][][] GetFullEventMatrixAnalytic()
        {
            //this is a work around to allow the analytics to light up on the true map as it will have audio precedence
            return m_eventManager.m_currentEventMatrixAnalytic;
        }

        /// <summary>
        /// Reads the event manager's m_lastAnalyticAlarmEngId field directly, without a lock.
        /// </summary>
        public int getLastAnalyticAlarmEngId()
        {
            return m_eventManager.m_lastAnalyticAlarmEngId;
        }


        /// <summary>
        /// An sdkIndex of -1 gives null rather than a list, so callers must check for null before
        /// indexing the result. Any other index goes straight to m_sdkContainer.
        /// </summary>
        public Boolean[] GetAssociatedCamList(int sdkIndex)
        {
            if (sdkIndex != -1)
                return m_sdkContainer[sdkIndex].GetAssociatedCamList();
            else
                return null;
        }

        /// <summary>
        /// Forwards to the event manager and returns the matrix row for one slot and one event
        /// type.
        /// </summary>
        public FenriNia.FenriNia.EventMatrix[] GetEventMatrix(int sdkIndex, FenriNia.FenriNia.EventTypes txerEvent)
        {
            return m_eventManager.GetEventMatrix(sdkIndex, txerEvent);
        }

        /// <summary>
        /// Forwards to the event manager and returns the full three-level matrix for all slots.
        /// </summary>
        public FenriNia.FenriNia.EventMatrix[][][] GetEventMatrix()
        {
            return m_eventManager.GetEventMatrix();
        }

        /// <summary>
        /// Pushes the new display ratio to every slot that is Connected to the given site, so
        /// several cameras of one site can all change in a single call. Site IDs are compared as
        /// integers, so "007" and "7" count as the same site. The loop holds the mapping lock so
        /// that it does not read a slot while the worker is changing it.
        /// </summary>
        public void UpdateSiteVideoRatio(string siteID, DisplayVideoRatio displayVideoRatio)
        {
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection sdkConnectionInfo = m_sdkConnectionInfoList[i];
                    // The empty check covers only the slot's own ID. Slots whose state is not
                    // Connected are skipped, so a site still connecting keeps its old ratio until
                    // something sets it again.
                    if (!String.IsNullOrEmpty(sdkConnectionInfo.CurrentSiteID) &&
                        sdkConnectionInfo.CurrentConnectionState == SDKConnection.ConnectionState.Connected &&
                        Convert.ToInt32(sdkConnectionInfo.CurrentSiteID) == Convert.ToInt32(siteID))
                    {
                        //After connected and waiting for dial back
                        m_sdkContainer[sdkConnectionInfo.SDKIndex].SetDisplayVideoRatio(displayVideoRatio);
                    }
                }
            }
        }

        // HandleConnection function will keep on looping:
        // All SDK + _status to keep track of their own states.
        private void HandleConnectionInWorkerThread()
        {
            // Logged once when the worker starts, tagged with m_unitType, so the threads of the
            // Live, Playback and other managers can be told apart in the log.
            AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->Thread created");

            // Set again on each HandleConnection pass. It becomes true when at least one slot had
            // a pending request, and that keeps _status at HandleConnection for the next pass.
            Boolean isNeedToWait = false;
            // Holds the return value of the SDK disconnect call in the three disconnect branches.
            // False means this loop must finish the disconnect itself.
            Boolean disconnectResult = false;
            // Timeout in milliseconds for the wait at the bottom of the loop. It drops to 500 when
            // a slot is disconnected before it may connect, so that the retry comes sooner, and
            // goes back to 3000 on a normal connect. Between those two paths the value carries
            // over from one pass to the next.
            int requestConnectionSleepTime = 3000;

            // Any exception that escapes the switch is logged by the outer catch and ends the
            // loop, which stops this worker thread for good.
            try
            {
                // The stop flag is checked only once per iteration. After it is set, the thread
                // exits at its next wake-up, which can be up to requestConnectionSleepTime later
                // unless m_autoResetEvent is signalled.
                while (!(_stopConnectionThread))
                {
                    // Only two statuses have a case. Idle and any other value fall through to the
                    // wait, so the loop stays quiet until another thread changes _status and, if
                    // it wants a quick reaction, signals the event.
                    switch (_status)
                    {
                        case Status.GettingSiteListFromDatabase:
                            {
                                // Logged on every iteration in this status, even when a request is
                                // already outstanding and nothing else happens.
                                if (m_isShowDebugInfo) AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->Try to get SiteListFromDatabase");

                                // To avoid getting site list every second before the transaction is done
                                if (!(m_isRequestingSiteObj))
                                {
                                    // Set before the request is made. While it stays set, later
                                    // passes in this status only log, so one request is not sent
                                    // again and again. Nothing in this method clears it.
                                    m_isRequestingSiteObj = true;

                                    // If some one change status to GettingSiteListFromDatabase in delegate, keep the status
                                    _status = Status.Idle;

                                    if (m_isShowDebugInfo) AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->GettingSiteListFromDatabase");
                                    // The site list is not returned here. GetSite receives
                                    // m_siteRecvDel, which delivers the result, so _status and the
                                    // site list fields are changed by that delegate, not by this
                                    // loop.
                                    m_ic.GetSite(m_siteRecvDel);
                                }
                            }
                            break;
                        case Status.HandleConnection:
                            {
                                // Each pass first sleeps DEFAULT_CONNECTION_THREAD_IN_MINISECOND
                                // and then also waits on m_autoResetEvent at the bottom of the
                                // loop. While work is pending, the gap between passes is the sum
                                // of the two.
                                if (m_isShowDebugInfo) AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->HandleConnection");

                                // For reduce cpu usage
                                Thread.Sleep(DEFAULT_CONNECTION_THREAD_IN_MINISECOND);

                                // Reset before the slot scan, so its value reflects only the
                                // requests found in this pass.
                                isNeedToWait = false;
                                // If the site list is not loaded yet, no slot is touched. The
                                // error is logged and _status stays HandleConnection, so the check
                                // is repeated after the wait.
                                if (_isSiteListReady && m_currentSiteObjList != null)
                                {
                                    // Monitor.Enter is used instead of lock because the lock must
                                    // be released around SDK calls and then taken again. Each Exit
                                    // inside the loop is paired with an Enter in a finally, so the
                                    // thread holds the lock exactly once when the outer finally
                                    // releases it.
                                    Monitor.Enter(m_lockMappingTableReadWrite);
                                    try
                                    {
                                        // The loop goes by index over the live list. The loop
                                        // tests only the request state, which is one of
                                        // WaitForConnect, WaitForDisconnect,
                                        // WaitForDisconnectAndConnectOther or
                                        // DisconnectingAndWaitForConnect; a slot in any other
                                        // request state is passed over.
                                        for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                                        {
                                            SDKConnection sdkConnectionInfo = m_sdkConnectionInfoList[i];
                                            // Filled in only by the disconnect branches. It keeps
                                            // the slot's SDK index in a local so the SDK calls
                                            // made after the lock is released use that copy.
                                            int sdkIndex = 0;
                                            // A slot waiting to connect is matched to its site
                                            // object by numeric site ID, then connected through
                                            // one of three SDK paths chosen from the site type and
                                            // serial number.
                                            if (sdkConnectionInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForConnect)
                                            {
                                                isNeedToWait = true;

                                                // Stays false only if no site object matched. In
                                                // that case the slot is reset after the search
                                                // instead of being connected.
                                                Boolean isFoundSiteInList = false;
                                                for (int j = 0; j < m_currentSiteObjList.Length; j++)
                                                {

                                                    // Both IDs must be non-empty before Convert.ToInt32
                                                    // is called, so an empty ID never matches anything.
                                                    // For example, a slot with site "12" matches a site
                                                    // object with ID "012".
                                                    if (sdkConnectionInfo.CurrentSiteID != "" &&
                                                            m_currentSiteObjList[j].SiteID != "" &&
                                                            Convert.ToInt32(m_currentSiteObjList[j].SiteID) ==
                                                            Convert.ToInt32(sdkConnectionInfo.CurrentSiteID))
                                                    {

                                                        isFoundSiteInList = true;

                                                        // Camera access rights are checked only when a tree
                                                        // manager exists and it returns an array. When
                                                        // either is missing, the camera is treated as
                                                        // allowed.
                                                        bool[] tempAccess=null;
                                                        if(m_siteTreeViewManager!=null)
                                                            tempAccess = m_siteTreeViewManager.GetCameraAccessRight(sdkConnectionInfo.CurrentSiteID);

                                                        if (tempAccess != null)
                                                        {
                                                            // The array is indexed by the slot's camera index. A
                                                            // denied camera resets the slot to Disconnected with
                                                            // no request. The continue goes on to the next site
                                                            // object, not the next slot, and because
                                                            // isFoundSiteInList is already true, the not-found
                                                            // reset below does not run again.
                                                            if (!tempAccess[sdkConnectionInfo.CurrentCamIndex])
                                                            {
                                                                sdkConnectionInfo.CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;
                                                                sdkConnectionInfo.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                                                continue;
                                                            }
                                                        }

                                                        // Increase and connect
                                                        m_sdkContainer[sdkConnectionInfo.SDKIndex].SiteID = sdkConnectionInfo.CurrentSiteID;
                                                        // Together with SiteID on the line above, this tells
                                                        // the container which site and camera it serves
                                                        // before any resolution or connect call uses it.
                                                        m_sdkContainer[sdkConnectionInfo.SDKIndex].CamIndex = sdkConnectionInfo.CurrentCamIndex;

                                                        // A new connect replaces any pending auto-redial for
                                                        // this slot. The entry is removed only while
                                                        // auto-redial is enabled, and only the first entry
                                                        // whose sdkIndex matches is taken out.
                                                        lock (m_lockRedialSiteList)
                                                        {
                                                            // Remove redial site
                                                            if (m_isAutoRedialEnabled)
                                                            {
                                                                RedialSiteInfo sdkRedialSiteInfo = null;
                                                                for (int k = 0; k < m_redialSiteList.Count; k++)
                                                                {
                                                                    RedialSiteInfo redialSiteInfo = m_redialSiteList[k];
                                                                    if (redialSiteInfo.sdkIndex == sdkConnectionInfo.SDKIndex)
                                                                    {
                                                                        sdkRedialSiteInfo = redialSiteInfo;
                                                                        break;
                                                                    }
                                                                }
                                                                if (sdkRedialSiteInfo != null)
                                                                {
                                                                    m_redialSiteList.Remove(sdkRedialSiteInfo);
                                                                }
                                                            }
                                                        }

                                                        // Remove connection error site
                                                        if (sdkConnectionInfo.CurrentSiteID != "")
                                                        {
                                                            // Clears an earlier connection error for this site
                                                            // so that it is no longer listed while the new
                                                            // attempt runs. Only the first entry with the same
                                                            // numeric site ID is removed, so each entry's siteID
                                                            // must be numeric for Convert.ToInt32 to succeed.
                                                            lock (m_lockSDKConnectionErrorList)
                                                            {
                                                                for (int k = 0; k < m_sdkConnectionErrorInfoList.Count; k++)
                                                                {
                                                                    if (Convert.ToInt32(m_sdkConnectionErrorInfoList[k].siteID) == Convert.ToInt32(sdkConnectionInfo.CurrentSiteID))
                                                                    {
                                                                        m_sdkConnectionErrorInfoList.RemoveAt(k);
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // Connecting
                                                        string phone = m_currentSiteObjList[j].Phone;

                                                        // For TCP sites the tree manager picks the phone
                                                        // value for the site and camera, which replaces the
                                                        // stored Phone. All other connection types use the
                                                        // Phone stored on the site object.
                                                        if (m_currentSiteObjList[j].ConnectionType == SiteObj.ConnectionTypes.TCP)
                                                        {
                                                            phone = m_siteTreeViewManager.GetSuitablePhoneForASite(m_currentSiteObjList[j].SiteID, sdkConnectionInfo.CurrentCamIndex);
                                                        }

                                                        // Protect dial back connection
                                                        if (DialbackConnectionManager.IsDialbackSite(sdkConnectionInfo.CurrentSiteID))
                                                        {
                                                            // Dial back sites never get auto-redial. Every other
                                                            // site follows m_isAutoRedialEnabled, and that flag
                                                            // is stored on the slot for later use.
                                                            if (m_isShowDebugInfo) AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->Connect to dial back site=" + m_currentSiteObjList[j].Name);
                                                            sdkConnectionInfo.IsNeedToRedial = false;
                                                        }
                                                        else
                                                        {
                                                            sdkConnectionInfo.IsNeedToRedial = m_isAutoRedialEnabled;
                                                        }
                                                        // The slot moves to Connecting and its request is
                                                        // cleared before the lock is released. Any other
                                                        // code that reads the slot while the SDK call runs
                                                        // therefore sees a connection already in progress,
                                                        // and the next pass does not start this connect
                                                        // again.
                                                        sdkConnectionInfo.CurrentConnectionState = SDKConnection.ConnectionState.Connecting;
                                                        sdkConnectionInfo.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                                        // The camera index is copied while the lock is still
                                                        // held. The SDK calls below use this copy after the
                                                        // lock has been released.
                                                        int camIndex = sdkConnectionInfo.CurrentCamIndex;

                                                        // Leave the mapping table
                                                        Monitor.Exit(m_lockMappingTableReadWrite);

                                                        // The SDK calls below run without the mapping lock,
                                                        // so SDK callback handlers on other threads, which
                                                        // take the same lock, are not blocked by them. The
                                                        // finally takes the lock back even after an
                                                        // exception, which keeps the Enter and Exit calls
                                                        // balanced for the rest of the scan.
                                                        try
                                                        {
                                                            // The three resolution limits, for Lan, BB and NB,
                                                            // are set on the container before any of the three
                                                            // connect paths runs.
                                                            m_sdkContainer[sdkConnectionInfo.SDKIndex].SetLiveResolutionLimitSettings(
                                                                m_liveResolutionLimitSettingForLan,
                                                                m_liveResolutionLimitSettingForBB,
                                                                m_liveResolutionLimitSettingForNB);

                                                            // Any of the three ONVIF site types goes through the
                                                            // ONVIF interface manager, which receives the whole
                                                            // site object, so none of the serial number checks
                                                            // below apply to them.
                                                            if (m_currentSiteObjList[j].siteType == SiteType.Onvif ||
                                                                m_currentSiteObjList[j].siteType == SiteType.GarraRexMPOnvif ||
                                                                m_currentSiteObjList[j].siteType == SiteType.GarraRexMQOnvif) //<< Onvif Site
                                                            {
                                                                m_sdkContainer[sdkConnectionInfo.SDKIndex].SDKOriType = SDKContainer.Type.GarraRexOnvif;
                                                                m_sdkContainer[sdkConnectionInfo.SDKIndex].SetDisplayVideoRatio(m_currentSiteObjList[j].DisplayVRatio);
                                                                m_sdkContainer[sdkConnectionInfo.SDKIndex].OnvifConnectUsingOnvifInterfaceManager(m_currentSiteObjList[j]);

                                                            }
                                                            else
                                                            {
                                                                //产品代码与登录账号开头的对应关系

                                                                //JA***：IPC
                                                                //JC***：CVR
                                                                //JN***：NVR
                                                                //KC***：U盘
                                                                //KN***：NVR
                                                                //MP***：DVR
                                                                //NP***：VTL
                                                                //VN***：NVR

                                                                //BA***：IPC
                                                                //BN***：NVR
                                                                //BH***：NVR（新款NVR）
                                                                //YN***：NVR
                                                                //OA*** ：IPC
                                                                //OH*** ：NVR
                                                                //ON*** ：NVR

                                                                //eteyes*** ：一对多网关
                                                                //et*** ：一对一双向网关

                                                                //'===================================================
                                                                //'V5 Login account code rule
                                                                //'===================================================

                                                                //'IPC :JA***        CVR:JC***        NVR:JN***        U-HD:KC***       NVR:KN***      
                                                                //'DVR :MP***        VTL:NP***        NVR:VN***

                                                                //'===================================================
                                                                //'T9 Login account code rule
                                                                //'===================================================

                                                                //'IPC :OA***        NVR:OH***        NVR:ON***      
                                                                string strSerialNum = m_currentSiteObjList[j].Serial_Num;
                                                                // Records whether the TvtSdk path took the
                                                                // connection. When it stays false, the default
                                                                // connect below runs instead.
                                                                Boolean isTvtConnected = false;
                                                                // ATM sites never take the TvtSdk path, whatever
                                                                // their serial number contains.
                                                                if (m_currentSiteObjList[j].siteType != SiteType.GARRAREX_ATM)
                                                                {
                                                                    // Contains is used rather than StartsWith, so a
                                                                    // serial number matches when any of the four
                                                                    // keywords appears anywhere in it.
                                                                    if (strSerialNum.Contains(CommonClass.Global.TVT_SERIAL_KEYWORDS_JN)
                                                                        || strSerialNum.Contains(CommonClass.Global.TVT_SERIAL_KEYWORDS_KN)
                                                                        || strSerialNum.Contains(CommonClass.Global.TVT_SERIAL_KEYWORDS_MP)
                                                                        || strSerialNum.Contains(CommonClass.Global.TVT_SERIAL_KEYWORDS_VN))
                                                                    {
                                                                        m_sdkContainer[sdkConnectionInfo.SDKIndex].SDKOriType = SDKContainer.Type.TvtSdk; //<<TVT SDK
                                                                        m_sdkContainer[sdkConnectionInfo.SDKIndex].SetDisplayVideoRatio(m_currentSiteObjList[j].DisplayVRatio);
                                                                        // The SDK is given camIndex + 1, so slot camera 0 is
                                                                        // sent as camera 1 and camera 3 as 4.
                                                                        m_sdkContainer[sdkConnectionInfo.SDKIndex].tvtConnect(
                                                                            phone,
                                                                            m_currentSiteObjList[j].Name,
                                                                            m_currentSiteObjList[j].userName,
                                                                            m_currentSiteObjList[j].Password,
                                                                            Convert.ToInt16(camIndex + 1),
                                                                            Convert.ToInt16(m_currentSiteObjList[j].Dev_Type),
                                                                        m_currentSiteObjList[j].ConnectionType,
                                                                        m_currentSiteObjList[j].AutoNATCode,
                                                                        m_currentSiteObjList[j].AutoNATUrl);
                                                                        isTvtConnected = true;
                                                                    }
                                                                }

                                                                if (!isTvtConnected)
                                                                {
                                                                    // Connect VV SDK or Garrarex SDK

                                                                    m_sdkContainer[sdkConnectionInfo.SDKIndex].SDKOriType = SDKContainer.Type.GarraRexVMS; //<< as default


                                                                    // Do disconnecting first if the sdkDisconnectedOnFirstCallback = false
                                                                    if (!m_sdkContainer[sdkConnectionInfo.SDKIndex].IsDisconnectedOnFirstCallBack) // True default
                                                                    {
                                                                        // When IsDisconnectedOnFirstCallBack is false, the
                                                                        // slot is not connected in this pass. It goes back
                                                                        // to Disconnected with WaitForConnect, the container
                                                                        // is disconnected, and the wait drops to 500 ms, so
                                                                        // the next pass tries this slot again soon.
                                                                        requestConnectionSleepTime = 500;
                                                                        sdkConnectionInfo.CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;
                                                                        sdkConnectionInfo.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForConnect;
                                                                        m_sdkContainer[sdkConnectionInfo.SDKIndex].Disconnect();
                                                                    }
                                                                    else
                                                                    {
                                                                        // On a normal connect, the wait goes back to 3000 ms
                                                                        // after any earlier 500 ms retry.
                                                                        requestConnectionSleepTime = 3000;

                                                                        m_sdkContainer[sdkConnectionInfo.SDKIndex].SetDisplayVideoRatio(m_currentSiteObjList[j].DisplayVRatio);
                                                                        // The connect call gets camIndex + 1 as its camera
                                                                        // number. The security flag is true only when
                                                                        // Security_mode equals the Advance value, and the
                                                                        // single camera flag comes from the tree manager.
                                                                        // The ATM test is passed twice, so ATM sites get
                                                                        // both of those options and all other sites get
                                                                        // neither.
                                                                        m_sdkContainer[sdkConnectionInfo.SDKIndex].Connect(
                                                                            m_currentSiteObjList[j].SiteID,
                                                                            phone,
                                                                            m_currentSiteObjList[j].Name,
                                                                            m_currentSiteObjList[j].userName,
                                                                            m_currentSiteObjList[j].Password,
                                                                            (m_currentSiteObjList[j].Security_mode == (int)SiteManagementCtrl.GarraRexCamSecurityMode.Advance),
                                                                            Convert.ToInt16(m_currentSiteObjList[j].Dev_Type),
                                                                            m_currentSiteObjList[j].Serial_Num,
                                                                            m_currentSiteObjList[j].Reg_code,
                                                                            Convert.ToInt16(camIndex + 1),
                                                                            m_siteTreeViewManager.IsSingleCamSite(m_currentSiteObjList[j].SiteID),
                                                                            m_currentSiteObjList[j].siteType == SiteType.GARRAREX_ATM, //ATM must use QUADRO
                                                                            m_currentSiteObjList[j].siteType == SiteType.GARRAREX_ATM, //ATM must use QUADRO
                                                                            m_currentSiteObjList[j]);
                                                                    }
                                                                }
                                                            }

                                                            // Give some time for SDK to connect
                                                            Thread.Sleep(10);
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // A failed connect is only logged. The slot is left
                                                            // in Connecting with no request, so no retry starts
                                                            // here.
                                                            AsyncLogWriter.logCatch(this, ex);
                                                        }
                                                        finally
                                                        {
                                                            // Back to mapping table
                                                            Monitor.Enter(m_lockMappingTableReadWrite);
                                                        }
                                                        // Stops the site search at the first match. Only one
                                                        // site object is used for each slot in a pass.
                                                        break;
                                                    }
                                                }
                                                // No site object matched, for example because the
                                                // site was removed or the slot's ID is empty. The
                                                // slot is reset to Disconnected with no request and
                                                // nothing is connected.
                                                if (!isFoundSiteInList)
                                                {
                                                    sdkConnectionInfo.CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;
                                                    sdkConnectionInfo.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                                }
                                            } // End for WaitForConnect
                                            else if (sdkConnectionInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForDisconnect)
                                            {
                                                // A plain disconnect removes any pending redial for
                                                // the slot, calls the right SDK disconnect, and
                                                // finishes the cleanup here if the SDK reports
                                                // false.
                                                isNeedToWait = true;

                                                lock (m_lockRedialSiteList)
                                                {
                                                    // Remove redial site
                                                    RedialSiteInfo sdkRedialSiteInfo = null;
                                                    // Unlike the connect path, this removal runs whether
                                                    // auto-redial is enabled or not. A slot being
                                                    // disconnected must not stay queued for redial.
                                                    for (int j = 0; j < m_redialSiteList.Count; j++)
                                                    {
                                                        RedialSiteInfo redialSiteInfo = m_redialSiteList[j];
                                                        if (redialSiteInfo.sdkIndex == sdkConnectionInfo.SDKIndex)
                                                        {
                                                            sdkRedialSiteInfo = redialSiteInfo;
                                                            break;
                                                        }
                                                    }
                                                    if (sdkRedialSiteInfo != null)
                                                    {
                                                        m_redialSiteList.Remove(sdkRedialSiteInfo);
                                                    }
                                                }

                                                // Disconnect
                                                sdkConnectionInfo.IsNeedToRedial = false;
                                                // The slot's redial flag is turned off and its state
                                                // set to Disconnecting before the lock is released,
                                                // so other code reading the slot during the SDK call
                                                // sees a disconnect already under way.
                                                sdkConnectionInfo.CurrentConnectionState = SDKConnection.ConnectionState.Disconnecting;
                                                sdkConnectionInfo.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                                // The index is copied while the lock is held, and
                                                // the SDK calls below use that copy.
                                                sdkIndex = sdkConnectionInfo.SDKIndex;

                                                // Leave the mapping table
                                                Monitor.Exit(m_lockMappingTableReadWrite);

                                                try
                                                {
                                                    disconnectResult = false;
                                                    // The disconnect method is chosen from the site type
                                                    // that the tree manager reports for the slot's site
                                                    // ID. For a site that is not ONVIF, the SDK type
                                                    // recorded on the container decides between the
                                                    // TvtSdk disconnect and the generic disconnect.
                                                    SiteType ST = m_siteTreeViewManager.GetSiteTypeBySiteID(sdkConnectionInfo.CurrentSiteID);
                                                    if (ST == SiteType.Onvif ||
                                                        ST == SiteType.GarraRexMPOnvif ||
                                                        ST == SiteType.GarraRexMQOnvif)
                                                    {
                                                        disconnectResult = m_sdkContainer[sdkIndex].OnvifDisconnectUsingOnvifInterface();

                                                    }
                                                    else
                                                    {
                                                        if (m_sdkContainer[sdkIndex].SDKType == SDKContainer.Type.TvtSdk)
                                                        {
                                                            disconnectResult = m_sdkContainer[sdkIndex].tvtDisconnect();
                                                        }
                                                        else
                                                        {
                                                            disconnectResult = m_sdkContainer[sdkIndex].Disconnect();
                                                        }
                                                    }

                                                    // Give some time for SDK to disconnect
                                                    Thread.Sleep(10);
                                                }
                                                catch (Exception ex)
                                                {
                                                    // A thrown exception is treated the same as a false
                                                    // result, so the slot is still cleaned up below.
                                                    disconnectResult = false;
                                                    AsyncLogWriter.logCatch(this, ex);
                                                }
                                                finally
                                                {
                                                    // Back to mapping table
                                                    Monitor.Enter(m_lockMappingTableReadWrite);
                                                }

                                                // If return false, it will not call back
                                                if (!disconnectResult)
                                                {
                                                    // Reached when the SDK call returned false or threw.
                                                    // This block notifies listeners, turns off PTZ,
                                                    // resets the slot's event status and clears the
                                                    // slot. When the result is true, this block is
                                                    // skipped and the slot stays in Disconnecting.
                                                    AsyncLogWriter.logMessage(this, "SDK[" + sdkConnectionInfo.SDKIndex + "] Disconnected1");

                                                    // The listener runs without the mapping lock, and
                                                    // any exception it throws is swallowed, so the lock
                                                    // is always taken back and the slot cleanup below
                                                    // still runs.
                                                    Monitor.Exit(m_lockMappingTableReadWrite);
                                                    try
                                                    {
                                                        if (OnConnectionStatusChangedEvent != null)
                                                        {
                                                            OnConnectionStatusChangedEvent(this,
                                                                sdkConnectionInfo.CurrentSiteID,
                                                                sdkConnectionInfo.CurrentCamIndex,
                                                                SDKConnection.ConnectionState.Disconnected, sdkIndex);
                                                        }
                                                    }
                                                    catch { }
                                                    finally
                                                    {
                                                        Monitor.Enter(m_lockMappingTableReadWrite);
                                                    }

                                                    // PTZ is turned off and the event status reset, so a
                                                    // slot that is free again shows no stale alarm
                                                    // state.
                                                    m_sdkContainer[sdkConnectionInfo.SDKIndex].SetIsPTZControlEnabled(false);
                                                    m_eventManager.ResetEventStatus(sdkConnectionInfo.SDKIndex);
                                                    sdkConnectionInfo.CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;
                                                    sdkConnectionInfo.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                                    // The temporary site and camera are cleared because
                                                    // a plain disconnect has no site queued to connect
                                                    // next.
                                                    sdkConnectionInfo.TempSiteID = "";
                                                    sdkConnectionInfo.TempCamIndex = 0;

                                                }
                                            }
                                            else if (sdkConnectionInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther)
                                            {
                                                // The request moves to
                                                // DisconnectingAndWaitForConnect before the lock is
                                                // released. If the SDK returns true, a later pass
                                                // finishes the switch in that branch. If it returns
                                                // false, the switch is finished at once below.
                                                isNeedToWait = true;
                                                sdkConnectionInfo.IsNeedToRedial = false;
                                                sdkConnectionInfo.CurrentConnectionState = SDKConnection.ConnectionState.Disconnecting;
                                                sdkConnectionInfo.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect;
                                                sdkIndex = sdkConnectionInfo.SDKIndex;

                                                // Leave the mapping table
                                                Monitor.Exit(m_lockMappingTableReadWrite);
                                                try
                                                {
                                                    disconnectResult = false;
                                                    // The same site type and SDK type tests as the plain
                                                    // disconnect choose which disconnect method is
                                                    // called for the slot's current site.
                                                    SiteType ST = m_siteTreeViewManager.GetSiteTypeBySiteID(sdkConnectionInfo.CurrentSiteID);
                                                    if (ST == SiteType.Onvif ||
                                                        ST == SiteType.GarraRexMPOnvif ||
                                                        ST == SiteType.GarraRexMQOnvif)
                                                    {
                                                        disconnectResult = m_sdkContainer[sdkIndex].OnvifDisconnectUsingOnvifInterface();
                                                    }
                                                    else
                                                    {
                                                        if (m_sdkContainer[sdkIndex].SDKType == SDKContainer.Type.TvtSdk)
                                                        {
                                                            disconnectResult = m_sdkContainer[sdkIndex].tvtDisconnect();
                                                        }
                                                        else
                                                        {
                                                            disconnectResult = m_sdkContainer[sdkIndex].Disconnect();
                                                        }
                                                    }

                                                    // Give some time for SDK to disconnect
                                                    Thread.Sleep(10);
                                                }
                                                catch (Exception ex)
                                                {
                                                    // A thrown exception is treated the same as a false
                                                    // result, so the switch to the queued site goes
                                                    // ahead below.
                                                    disconnectResult = false;
                                                    AsyncLogWriter.logCatch(this, ex);
                                                }
                                                finally
                                                {
                                                    // Back to mapping table
                                                    Monitor.Enter(m_lockMappingTableReadWrite);
                                                }

                                                // If return false, it will not call back
                                                if (!disconnectResult)
                                                {
                                                    AsyncLogWriter.logMessage(this, "SDK[" + sdkConnectionInfo.SDKIndex + "] Disconnected2");

                                                    // As in the other two disconnect paths, the
                                                    // listener is called without the mapping lock, and any
                                                    // exception it throws is swallowed so the lock is
                                                    // taken again and the slot cleanup still runs.
                                                    Monitor.Exit(m_lockMappingTableReadWrite);
                                                    try
                                                    {
                                                        if (OnConnectionStatusChangedEvent != null)
                                                        {
                                                            OnConnectionStatusChangedEvent(this,
                                                                sdkConnectionInfo.CurrentSiteID,
                                                                sdkConnectionInfo.CurrentCamIndex,
                                                                SDKConnection.ConnectionState.Disconnected, sdkIndex);
                                                        }
                                                    }
                                                    catch { }
                                                    finally
                                                    {
                                                        Monitor.Enter(m_lockMappingTableReadWrite);
                                                    }

                                                    // PTZ is turned off and the event status reset
                                                    // before the slot takes its new site, so nothing
                                                    // from the old site carries over.
                                                    m_sdkContainer[sdkConnectionInfo.SDKIndex].SetIsPTZControlEnabled(false);
                                                    m_eventManager.ResetEventStatus(sdkConnectionInfo.SDKIndex);
                                                    // The queued site and camera become current, and the
                                                    // request becomes WaitForConnect, so the next pass
                                                    // connects them. For example, TempSiteID "12" with
                                                    // TempCamIndex 3 makes the slot connect site 12,
                                                    // camera 3. An empty TempSiteID is also copied, and
                                                    // the next pass then finds no site and resets the
                                                    // slot to None.
                                                    sdkConnectionInfo.CurrentSiteID = sdkConnectionInfo.TempSiteID;
                                                    sdkConnectionInfo.CurrentCamIndex = sdkConnectionInfo.TempCamIndex;
                                                    sdkConnectionInfo.CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;
                                                    sdkConnectionInfo.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForConnect;
                                                    sdkConnectionInfo.TempSiteID = "";
                                                    sdkConnectionInfo.TempCamIndex = 0;

                                                }
                                            } // End DisconnectingAndWaitForConnect
                                            else if (sdkConnectionInfo.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect)
                                            {
                                                // This state does not set isNeedToWait, so on its
                                                // own it does not keep _status at HandleConnection.
                                                // The branch is entered again only on a pass started
                                                // by some other pending request or by a status
                                                // change made elsewhere.
                                                sdkIndex = sdkConnectionInfo.SDKIndex;
                                                Monitor.Exit(m_lockMappingTableReadWrite);
                                                try
                                                {
                                                    disconnectResult = false;
                                                    SiteType ST = m_siteTreeViewManager.GetSiteTypeBySiteID(sdkConnectionInfo.CurrentSiteID);
                                                    if (ST == SiteType.Onvif ||
                                                        ST == SiteType.GarraRexMPOnvif ||
                                                        ST == SiteType.GarraRexMQOnvif)
                                                    {
                                                        // ONVIF sites are treated as already disconnected,
                                                        // and no SDK call is made in this state.
                                                        disconnectResult = true;
                                                    }
                                                    else
                                                    {
                                                        if (m_sdkContainer[sdkIndex].SDKType == SDKContainer.Type.TvtSdk)
                                                        {
                                                            // TvtSdk containers are also treated as already
                                                            // disconnected. Only the generic SDK gets another
                                                            // Disconnect call on each pass.
                                                            disconnectResult = true;
                                                        }
                                                        else
                                                        {
                                                            disconnectResult = m_sdkContainer[sdkConnectionInfo.SDKIndex].Disconnect();
                                                        }
                                                    }

                                                    // Give some time for SDK to disconnect
                                                    Thread.Sleep(10);
                                                }
                                                catch (Exception ex)
                                                {
                                                    // An exception leaves disconnectResult at the false
                                                    // set at the start of the try, so the switch below
                                                    // is finished anyway.
                                                    AsyncLogWriter.logCatch(this, ex);
                                                }
                                                finally
                                                {
                                                    // Back to mapping table
                                                    Monitor.Enter(m_lockMappingTableReadWrite);
                                                }

                                                // If return false, it will not call back
                                                if (!disconnectResult)
                                                {
                                                    // The log text is the same as in the branch above.
                                                    // The listener call without the lock and the
                                                    // swallowed exception follow the same pattern used
                                                    // there.
                                                    AsyncLogWriter.logMessage(this, "SDK[" + sdkConnectionInfo.SDKIndex + "] Disconnected2");

                                                    Monitor.Exit(m_lockMappingTableReadWrite);
                                                    try
                                                    {
                                                        if (OnConnectionStatusChangedEvent != null)
                                                            OnConnectionStatusChangedEvent(this,
                                                                sdkConnectionInfo.CurrentSiteID,
                                                                sdkConnectionInfo.CurrentCamIndex,
                                                                SDKConnection.ConnectionState.Disconnected, sdkIndex);
                                                    }
                                                    catch { }
                                                    finally { Monitor.Enter(m_lockMappingTableReadWrite); }

                                                    m_sdkContainer[sdkConnectionInfo.SDKIndex].SetIsPTZControlEnabled(false);
                                                    m_eventManager.ResetEventStatus(sdkConnectionInfo.SDKIndex);

                                                    // Unlike the previous branch, the queued site
                                                    // replaces the current one only when TempSiteID is
                                                    // not empty. Otherwise the slot keeps its current
                                                    // site and camera.
                                                    if (sdkConnectionInfo.TempSiteID != "")
                                                    {
                                                        sdkConnectionInfo.CurrentSiteID = sdkConnectionInfo.TempSiteID;
                                                        sdkConnectionInfo.CurrentCamIndex = sdkConnectionInfo.TempCamIndex;
                                                    }

                                                    sdkConnectionInfo.CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;
                                                    // A slot left with no site ID gets no request. Any
                                                    // other slot is queued to connect, for example to
                                                    // site "12", on the next pass.
                                                    if (sdkConnectionInfo.CurrentSiteID == "")
                                                        sdkConnectionInfo.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                                    else
                                                        sdkConnectionInfo.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForConnect;
                                                    sdkConnectionInfo.TempSiteID = "";
                                                    sdkConnectionInfo.TempCamIndex = 0;
                                                }
                                            }
                                        }

                                    }// End for
                                    catch (Exception ex)
                                    {
                                        // An exception anywhere in the slot scan is logged and
                                        // ends the pass early. Slots after the failing one wait
                                        // until the next pass.
                                        AsyncLogWriter.logCatch(this, ex);
                                    }
                                    finally
                                    {
                                        // Releases the single hold on the lock that remains after
                                        // every release and retake inside the loop.
                                        Monitor.Exit(m_lockMappingTableReadWrite);
                                    }

                                    // If is in mapping, it still connecting, keep cpu busy
                                    // If not, wait to reduce cpu usage
                                    if (!isNeedToWait)
                                    {
                                        // Change status to load new site if connection at idle
                                        // For loading site when main window is loading site in SiteTree
                                        if (_status != Status.GettingSiteListFromDatabase)
                                            _status = Status.Idle;
                                    }
                                    else
                                    {
                                        // At least one is waiting for connect, keep cpu busy
                                        _status = Status.HandleConnection;
                                    }

                                    // Idle has no case in the switch, so in that status the loop
                                    // only waits until another thread sets a new status. When
                                    // _status has already been changed to
                                    // GettingSiteListFromDatabase, that value is kept so that the
                                    // site list is reloaded.
                                    if (m_isShowDebugInfo) AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->_status=" + _status);

                                }
                                else
                                {
                                    // Logged on every pass until the site list is ready, while
                                    // _status stays HandleConnection.
                                    AsyncLogWriter.logError(this, "Error: " + m_unitType + " Waiting for site list");
                                }
                            }
                            break;
                    }

                    // Returns when the timeout passes or when m_autoResetEvent is set. The
                    // AutoResetEvent resets itself after releasing this waiter, so each Set wakes
                    // at most one pass early.
                    m_autoResetEvent.WaitOne(requestConnectionSleepTime, false);

                }//while

            }
            catch (Exception ex)
            {
                // Reached only when an exception escapes the switch. After it is logged, the
                // method returns and this worker thread ends.
                AsyncLogWriter.logCatch(this, ex);
            }

        }

        // This event happens when a SDK system is reconnecting to the system
        private void ConnectionManager_OnConnectingEvent(object sender, int sdkIndex)
        {
            // Dialback managers do not report Connecting. For other unit types, the slot whose
            // SDKIndex matches is found, its site and camera are copied under the lock, and
            // listeners are called without the lock.
            if (m_unitType != UnitTypes.Dialback)
            {
                try
                {
                    // The first Enter sits inside the try, so the finally's Exit balances it. The
                    // release before the listener call and the Enter after it leave exactly one
                    // hold for that Exit.
                    Monitor.Enter(m_lockMappingTableReadWrite);
                    for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                    {
                        SDKConnection sdkConnectionInfo = m_sdkConnectionInfoList[i];
                        if (sdkConnectionInfo.SDKIndex == sdkIndex)
                        {
                            // The site and camera are copied while the lock is held, so the
                            // listener gets values from one moment even if the worker changes the
                            // slot afterwards.
                            string siteID = sdkConnectionInfo.CurrentSiteID;
                            int camID = sdkConnectionInfo.CurrentCamIndex;

                            Monitor.Exit(m_lockMappingTableReadWrite);

                            if (OnConnectionStatusChangedEvent != null)
                                OnConnectionStatusChangedEvent(this, siteID, camID, SDKConnection.ConnectionState.Connecting, sdkIndex);

                            Monitor.Enter(m_lockMappingTableReadWrite);

                            // Only the first slot with this SDK index is reported.
                            break;
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(m_lockMappingTableReadWrite);
                }
            }
        }

        // Callback if system is changed
        private void ConnectionManager_OnSysStateChange(IntPtr pUserHandle)
        {
        }

        // Called when a SDK is set to Live
        private void ConnectionManager_OnLiveEvent(object sender, int sdkIndex)
        {
            // Dialback managers do not report Live. For other unit types, the first slot with a
            // matching SDKIndex is reported as Live, with its site and camera copied under the
            // lock.
            if (m_unitType != UnitTypes.Dialback)
            {
                Monitor.Enter(m_lockMappingTableReadWrite);
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection sdkConnectionInfo = m_sdkConnectionInfoList[i];
                    if (sdkConnectionInfo.SDKIndex == sdkIndex)
                    {
                        string siteID = sdkConnectionInfo.CurrentSiteID;
                        int camID = sdkConnectionInfo.CurrentCamIndex;
                        // The listener runs with the lock released, and the lock is taken again
                        // before the break so that the final Exit below is balanced.
                        Monitor.Exit(m_lockMappingTableReadWrite);
                        if (OnConnectionStatusChangedEvent != null)
                            OnConnectionStatusChangedEvent(this, siteID, camID, SDKConnection.ConnectionState.Live, sdkIndex);
                        Monitor.Enter(m_lockMappingTableReadWrite);
                        break;
                    }
                }
                Monitor.Exit(m_lockMappingTableReadWrite);
            }                      
        }

        // Called when a SDK is connected (which can be either Live or Playback)
        private void ConnectionManager_OnConnectedEvent(object sender, int sdkIndex)
        {
            // Runs for every unit type. It marks the matching slot Connected, allows drag and
            // drop, notifies listeners without the lock, and for Dialback managers starts live
            // video after the lock is taken again.
            try
            {
                Monitor.Enter(m_lockMappingTableReadWrite);
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection sdkConnectionInfo = m_sdkConnectionInfoList[i];
                    if (sdkConnectionInfo.SDKIndex == sdkIndex)
                    {
                        // This handler sets Connected, which
                        // GetIsAnyEventTriggeringOrTriggeredFromAllSites and UpdateSiteVideoRatio
                        // require before they consider a slot.
                        sdkConnectionInfo.CurrentConnectionState = SDKConnection.ConnectionState.Connected;

                        //For bluebox dial back drag and drop function
                        SetAllowDragAndDrop(sdkIndex, true);

                        // The site and camera are copied under the lock for the listener call that
                        // follows.
                        string siteID = sdkConnectionInfo.CurrentSiteID;
                        int camID = sdkConnectionInfo.CurrentCamIndex;

                        Monitor.Exit(m_lockMappingTableReadWrite);

                        if (OnConnectionStatusChangedEvent != null)
                            OnConnectionStatusChangedEvent(this, siteID,
                                camID,
                                SDKConnection.ConnectionState.Connected, sdkIndex);

                        Monitor.Enter(m_lockMappingTableReadWrite);

                        // Live video for a Dialback manager starts only after listeners have been
                        // told of the connection, and it runs with the mapping lock held.
                        if (m_unitType == UnitTypes.Dialback)
                        {
                            m_sdkContainer[sdkIndex].StartLiveVideo();
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lockMappingTableReadWrite);
            }
        }

        /// <summary>
        /// An sdkIndex of -1 means no slot, so nothing is changed. Any other index goes straight to
        /// the container.
        /// </summary>
        public void SetAllowDragAndDrop(int sdkIndex, bool allow)
        {
            if (sdkIndex != -1)
            {
                // Call back event function
                m_sdkContainer[sdkIndex].SetAllowDragAndDrop(allow);
            }
        }

        /// <summary>
        /// Marks every slot Disconnected, clears its request and turns off redial, all under the
        /// mapping lock. No SDK disconnect is called, and the site IDs, camera indexes, redial list
        /// and error list are left as they are.
        /// </summary>
        public void ResetConnectionStatusInSDK()
        {
            try
            {
                Monitor.Enter(m_lockMappingTableReadWrite);

                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection sdkConnectionInfo = m_sdkConnectionInfoList[i];
                  
                    // After this reset, no slot is in a request state the worker loop acts on, so
                    // the loop leaves every slot alone until a new request is set.
                    sdkConnectionInfo.CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;
                    sdkConnectionInfo.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                    sdkConnectionInfo.IsNeedToRedial = false;
                }
            }
            finally
            {
                Monitor.Exit(m_lockMappingTableReadWrite);
            }
        }
    }
}
