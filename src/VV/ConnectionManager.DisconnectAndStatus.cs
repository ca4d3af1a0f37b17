/*
 * Handles disconnect requests and connection-status queries for a table of SDK connection slots,
 * m_sdkConnectionInfoList. Each slot holds a site ID, a camera index, an actual connection state
 * and a requested state. The disconnect methods find slots by SDK index, by site and camera, or by
 * site alone, and drop matching entries from the auto-redial list and the connection-error list.
 * They then rewrite each slot's requested state and call UpdateConnection once the mapping lock is
 * released. The query methods read the table under m_lockMappingTableReadWrite, read the error
 * list under its own lock, or ask event handlers. Site IDs are mostly compared as integers through
 * Convert.ToInt32, so "07" and "7" name the same site.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenroVex;
using GarraRex.Objects;
using LanreTia;
using MelveTix;
using CommonClass;


namespace VV
{
    /// <summary>
    /// This class will manager the connection state. Since, the connection may take sometime. 
    /// Therefore, we cannot block the connection time without affect the GUI. So, in this pattern, we will found an irrute
    /// behaviour. Such as the connection initially disconnected. We press connect and it will goto connecting state. After that,
    /// we decide to disconnect. It cannot disconnect right away at that time, because it is still in connecting state. So, after 
    /// it goto connected state. The disconnect action will effect. Hence, even we press disconnect, it still connected for few seconds!
    /// It is a bit non-intestive and blur. However, the design purpose is non-block all GUI if a camera lost connection.
    /// </summary>
    public partial class ConnectionManager : IDisposable
    {
        #region Class Public Methods
        /// <summary>
        /// Marks the one slot with this SDK index for disconnection. Only the first slot whose
        /// SDKIndex matches is handled; if none matches, both lists are left untouched and only
        /// UpdateConnection runs.
        /// </summary>
        public void DisconnectCamBySDK(int sdkIndex)
        {
            try
            {
                // The redial-list and error-list locks below are taken while this mapping lock is
                // held, so any other code that needs more than one of them should take the mapping
                // lock first, or two threads could end up waiting on each other.
                lock (m_lockMappingTableReadWrite)
                {
                    int index;
                    for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                    {
                        SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                        if (sdkConn.SDKIndex == sdkIndex)
                        {
                            // An empty site ID is only logged; processing of the slot goes on.
                            if (sdkConn.CurrentSiteID == "") AsyncLogWriter.logError(this, "Emtpy site ID again");
                            // remove from the redial list by siteID and camIndex
                            if (m_isAutoRedialEnabled == true)
                            {
                                // Redial entries are matched here by SDK index, not by site or
                                // camera. The break means at most one entry is removed, and it is
                                // what makes removing inside the for loop harmless.
                                lock (m_lockRedialSiteList)
                                {
                                    for (index = 0; index < m_redialSiteList.Count; index++)
                                    {
                                        RedialSiteInfo redialInfo = m_redialSiteList[index];
                                        if (redialInfo.sdkIndex == sdkConn.SDKIndex)
                                        {
                                            m_redialSiteList.Remove(redialInfo);
                                            break;
                                        }
                                    }
                                }
                            }
                            // remove from the connection error list
                            lock (m_lockSDKConnectionErrorList)
                            {
                                // Only the first error entry whose site ID equals the slot's site
                                // (compared as integers) is removed, and
                                // OnConnectionErrorUpdatedEvent is raised once with false for that
                                // site.
                                for (index = 0; index < m_sdkConnectionErrorInfoList.Count; index++)
                                {
                                    SDKConnectionErrorInfo sdkConnErrInfo = m_sdkConnectionErrorInfoList[index];
                                    if (Convert.ToInt32(sdkConnErrInfo.siteID) == Convert.ToInt32(sdkConn.CurrentSiteID))
                                    {
                                        m_sdkConnectionErrorInfoList.Remove(sdkConnErrInfo);
                                        // The handler runs on this thread while both the mapping
                                        // lock and the error-list lock are still held.
                                        if (OnConnectionErrorUpdatedEvent != null) OnConnectionErrorUpdatedEvent(this, sdkConn.CurrentSiteID, false);
                                        break;
                                    }
                                }
                            }
                            // change the state
                            sdkConn.IsNeedToRedial = false;
                            // Turns whatever request is pending into a disconnect. Request states
                            // not listed, such as WaitForDisconnect, are left alone, so a second
                            // call on a slot already in WaitForDisconnect changes nothing but
                            // IsNeedToRedial.
                            switch (sdkConn.CurrentRequestConnectionState)
                            {
                                // A disconnect followed by a connect to another target was queued;
                                // the disconnect is kept and the follow-on target held in
                                // TempSiteID and TempCamIndex is dropped.
                                case SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther:
                                    // request
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForDisconnect;
                                    sdkConn.TempSiteID = "";
                                    sdkConn.TempCamIndex = 0; 
                                    break;
                                // Setting None with the Temp target cleared drops the queued
                                // connect; the slot's actual connection state is not changed here.
                                case SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect:
                                    // request
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                    sdkConn.TempSiteID = "";
                                    sdkConn.TempCamIndex = 0; 
                                    break;
                                // With no request pending, a disconnect is only requested when the
                                // slot is Connecting, Connected or Disconnecting; in any other
                                // state, for example Disconnected, the request stays None.
                                case SDKConnection.RequestConnectionState.None:
                                    if (sdkConn.CurrentConnectionState != SDKConnection.ConnectionState.Connecting &&
                                        sdkConn.CurrentConnectionState != SDKConnection.ConnectionState.Connected &&
                                        sdkConn.CurrentConnectionState != SDKConnection.ConnectionState.Disconnecting) break;
                                    // request disconnect
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForDisconnect;
                                    break;
                                // The pending connect is cancelled outright: the request goes to
                                // None and both the current and Temp site and camera are cleared,
                                // so later site lookups no longer find this slot.
                                case SDKConnection.RequestConnectionState.WaitForConnect:
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                    sdkConn.CurrentSiteID = "";
                                    sdkConn.CurrentCamIndex = 0;
                                    sdkConn.TempSiteID = "";
                                    sdkConn.TempCamIndex = 0;
                                    break;

                            }
                            // Stops scanning after the first slot with this SDK index.
                            break;
                        }
                    }
                }
                // Runs after the mapping lock has been released, once per call, whether or not a
                // slot matched.
                UpdateConnection();
            }
            catch (Exception ex) {AsyncLogWriter.logCatch(this, ex);}
        }
        /// <summary>
        /// Returns false whenever auto redial is disabled, regardless of what the redial list still
        /// holds.
        /// </summary>
        public bool GetIsAnySiteNeedToRedial()
        {
            if (m_isAutoRedialEnabled == false) return false;
            lock (m_lockRedialSiteList)
            {
                return (m_redialSiteList.Count > 0);
            }
        }
        /// <summary>
        /// True when any redial entry carries this SDK index; always false while auto redial is
        /// disabled.
        /// </summary>
        public bool GetIsAutoRedialSite(int sdkIndex)
        {
            if (m_isAutoRedialEnabled == false) return false;
            lock (m_lockRedialSiteList)
            {
                for (int i = 0; i < m_redialSiteList.Count; i++)
                {
                    if (m_redialSiteList[i].sdkIndex == sdkIndex)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Disconnects every slot showing this site and camera, unlike DisconnectCamBySDK, which
        /// handles one slot. Here redial entries are matched on site and camera, and all matches
        /// are removed, not just the first.
        /// </summary>
        public void DisconnectCamByCamID(string siteID, int camIndex)
        {
            try
            {
                // remove from the redial list by siteID and camIndex
                if (m_isAutoRedialEnabled == true)
                {
                    lock (m_lockRedialSiteList)
                    {
                        for (int i = 0; i < m_redialSiteList.Count; i++)
                        {
                            RedialSiteInfo redialInfo = m_redialSiteList[i];
                            if (Convert.ToInt32(redialInfo.siteID) == Convert.ToInt32(siteID) &&
                                redialInfo.camIndex == camIndex)
                            {
                                // Example: with entries [A, B, C] where A and C match, A is
                                // removed at i=0 and i goes back to 0. B is then checked and
                                // skipped, C (now at index 1) is removed, and the rescan of [B]
                                // ends the loop.
                                m_redialSiteList.Remove(redialInfo);
                                i = -1;// start check again, must be -1, since i++, 0++ is 1 already
                            }
                        }
                    }
                }
                // remove from the connection error list
                lock (m_lockSDKConnectionErrorList)
                {
                    // Error entries are matched on site only, not camera, so disconnecting one
                    // camera clears the whole site's error state.
                    for (int i = 0; i < m_sdkConnectionErrorInfoList.Count; i++)
                    {
                        SDKConnectionErrorInfo sdkConnErrInfo = m_sdkConnectionErrorInfoList[i];
                        if (Convert.ToInt32(sdkConnErrInfo.siteID) == Convert.ToInt32(siteID))
                        {
                            m_sdkConnectionErrorInfoList.Remove(sdkConnErrInfo);
                            if (OnConnectionErrorUpdatedEvent != null) OnConnectionErrorUpdatedEvent(this, siteID, false);
                            // Restarting at index 0 means one call clears every error entry for
                            // the site, and the OnConnectionErrorUpdatedEvent callback runs once for each entry removed.
                            i = -1; // start check again, must be -1, since i++, 0++ is 1 already
                        }
                    }
                }
                // remove connection
                lock (m_lockMappingTableReadWrite)
                {
                    // There is no break here: every slot whose current site and camera match is
                    // moved toward disconnect. The empty checks on both IDs come first, so the &&
                    // stops before Convert.ToInt32 is reached for a free slot or an empty
                    // argument.
                    for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                    {
                        SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                        if (sdkConn.CurrentSiteID != "" && siteID != "" &&
                            Convert.ToInt32(sdkConn.CurrentSiteID) == Convert.ToInt32(siteID) &&
                            sdkConn.CurrentCamIndex == camIndex)
                        {
                            // change the state
                            sdkConn.IsNeedToRedial = false;
                            // Same request transitions as in DisconnectCamBySDK, applied to each
                            // matching slot.
                            switch (sdkConn.CurrentRequestConnectionState)
                            {
                                case SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther:
                                    // request
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForDisconnect;
                                    sdkConn.TempSiteID = "";
                                    sdkConn.TempCamIndex = 0; 
                                    break;
                                case SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect:
                                    // request
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                    sdkConn.TempSiteID = "";
                                    sdkConn.TempCamIndex = 0; 
                                    break;
                                case SDKConnection.RequestConnectionState.None:
                                    if (sdkConn.CurrentConnectionState != SDKConnection.ConnectionState.Connecting &&
                                        sdkConn.CurrentConnectionState != SDKConnection.ConnectionState.Connected &&
                                        sdkConn.CurrentConnectionState != SDKConnection.ConnectionState.Disconnecting) break;
                                    // request disconnect
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForDisconnect;
                                    break;
                                case SDKConnection.RequestConnectionState.WaitForConnect:
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                    sdkConn.TempSiteID = "";
                                    sdkConn.TempCamIndex = 0;
                                    sdkConn.CurrentSiteID = "";
                                    sdkConn.CurrentCamIndex = 0;
                                    break;
                            }                            

                        }
                    }
                }
                // Runs once after the mapping lock is released, even if no slot matched.
                UpdateConnection();
            }
            catch (Exception ex) {AsyncLogWriter.logCatch(this, ex);}
        }
        /// <summary>
        /// Site-wide version: every camera slot on the site is handled, and every redial entry for
        /// the site is removed regardless of camera or SDK index, each removal being logged.
        /// </summary>
        public void DisconnectSiteBySiteID(string siteID)
        {
            try
            {
                // remove from the redial list
                if (m_isAutoRedialEnabled == true)
                {
                    lock (m_lockRedialSiteList)
                    {
                        for (int i = 0; i < m_redialSiteList.Count; i++)
                        {
                            RedialSiteInfo redialInfo = m_redialSiteList[i];
                            if (Convert.ToInt32(redialInfo.siteID) == Convert.ToInt32(siteID))
                            {
                                AsyncLogWriter.logMessage(this, "Remove redial site in list=" + siteID);
                                m_redialSiteList.Remove(redialInfo);
                                i = -1;// start check again, must be -1, since i++, 0++ is 1 already
                            }
                        }
                    }
                }
                // remove from the connection error list
                lock (m_lockSDKConnectionErrorList)
                {
                    for (int i = 0; i < m_sdkConnectionErrorInfoList.Count; i++)
                    {
                        SDKConnectionErrorInfo sdkConnErrInfo = m_sdkConnectionErrorInfoList[i];
                        if (Convert.ToInt32(sdkConnErrInfo.siteID) == Convert.ToInt32(siteID))
                        {
                            m_sdkConnectionErrorInfoList.Remove(sdkConnErrInfo);
                            // Same restart: all error entries for the site are removed and OnConnectionErrorUpdatedEvent is
                            // raised for each one. The order of the two lines does not matter
                            // because i is only read after the loop's i++.
                            i = -1;// start check again, must be -1, since i++, 0++ is 1 already
                            if (OnConnectionErrorUpdatedEvent != null) OnConnectionErrorUpdatedEvent(this, siteID, false);
                        }
                    }
                }
                // remove connection
                lock (m_lockMappingTableReadWrite)
                {
                    for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                    {
                        SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                        // Matches on site alone, so all cameras of the site are affected; empty
                        // IDs are screened out before the integer conversion.
                        if (sdkConn.CurrentSiteID != "" && siteID != "" &&
                            Convert.ToInt32(sdkConn.CurrentSiteID) == Convert.ToInt32(siteID))
                        {
                            // change the state
                            sdkConn.IsNeedToRedial = false;
                            // Slots still in WaitForConnect lose their CurrentSiteID here, so the
                            // site lookups and count methods below skip them from now on.
                            switch (sdkConn.CurrentRequestConnectionState)
                            {
                                case SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther:
                                    // request
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForDisconnect;
                                    sdkConn.TempSiteID = "";
                                    sdkConn.TempCamIndex = 0; 
                                    break;
                                case SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect:
                                    // request
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                    sdkConn.TempSiteID = "";
                                    sdkConn.TempCamIndex = 0; 
                                    break;
                                case SDKConnection.RequestConnectionState.None:
                                    if (sdkConn.CurrentConnectionState != SDKConnection.ConnectionState.Connecting &&
                                        sdkConn.CurrentConnectionState != SDKConnection.ConnectionState.Connected &&
                                        sdkConn.CurrentConnectionState != SDKConnection.ConnectionState.Disconnecting) break;
                                    // request disconnect
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForDisconnect;
                                    break;
                                case SDKConnection.RequestConnectionState.WaitForConnect:
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                    sdkConn.TempSiteID = "";
                                    sdkConn.TempCamIndex = 0;
                                    sdkConn.CurrentSiteID = "";
                                    sdkConn.CurrentCamIndex = 0;
                                    break;
                            }

                        }
                    }
                }
                UpdateConnection();
            }
            catch (Exception ex) {AsyncLogWriter.logCatch(this, ex);}
        }
        /// <summary>
        /// Disconnects all slots on the site that the given SDK slot is using. The first pass reads
        /// that slot's site ID; the second pass walks the table again and handles each slot whose
        /// CurrentSiteID is the same string.
        /// </summary>
        public void DisconnectSiteBySDK(int sdkIndex)
        {
            try
            {
                lock (m_lockMappingTableReadWrite)
                {
                    int index;
                    // Stays "" if no slot has this SDK index, in which case the second pass
                    // matches the slots whose CurrentSiteID is also empty.
                    string siteID = "";
                    for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                    {
                        SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                        if (sdkConn.SDKIndex == sdkIndex)
                        {
                            siteID = sdkConn.CurrentSiteID;
                            break;
                        }
                    }
                    for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                    {
                        SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                        // Plain string equality is used here, unlike the integer comparison used
                        // elsewhere, so "07" and "7" count as different sites in this pass.
                        if (sdkConn.CurrentSiteID == siteID)
                        {
                            // remove from the redial list
                            if (m_isAutoRedialEnabled == true)
                            {
                                lock (m_lockRedialSiteList)
                                {
                                    // For each matching slot, only its own redial entry, found by
                                    // SDK index, is removed.
                                    for (index = 0; index < m_redialSiteList.Count; index++)
                                    {
                                        RedialSiteInfo redialInfo = m_redialSiteList[index];
                                        if (redialInfo.sdkIndex == sdkConn.SDKIndex)
                                        {
                                            m_redialSiteList.Remove(redialInfo);
                                            break;
                                        }
                                    }
                                }
                            }
                            // remove from the connection error list
                            lock (m_lockSDKConnectionErrorList)
                            {
                                // Removes one error entry per matching slot. Example: with three
                                // slots on site 5 and four error entries for site 5, three entries
                                // are removed and the event is raised three times.
                                for (index = 0; index < m_sdkConnectionErrorInfoList.Count; index++)
                                {
                                    SDKConnectionErrorInfo sdkConnErrInfo = m_sdkConnectionErrorInfoList[index];
                                    if (Convert.ToInt32(sdkConnErrInfo.siteID) == Convert.ToInt32(sdkConn.CurrentSiteID))
                                    {
                                        m_sdkConnectionErrorInfoList.Remove(sdkConnErrInfo);
                                        if (OnConnectionErrorUpdatedEvent != null) OnConnectionErrorUpdatedEvent(this, sdkConn.CurrentSiteID, false);
                                        break;
                                    }
                                }
                            }
                            // change the state
                            sdkConn.IsNeedToRedial = false;
                            switch (sdkConn.CurrentRequestConnectionState)
                            {
                                case SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther:
                                    // request
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForDisconnect;
                                    sdkConn.TempSiteID = "";
                                    sdkConn.TempCamIndex = 0; 
                                    break;
                                case SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect:
                                    // request
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                    sdkConn.TempSiteID = "";
                                    sdkConn.TempCamIndex = 0; 
                                    break;
                                case SDKConnection.RequestConnectionState.None:
                                    if (sdkConn.CurrentConnectionState != SDKConnection.ConnectionState.Connecting &&
                                        sdkConn.CurrentConnectionState != SDKConnection.ConnectionState.Connected &&
                                        sdkConn.CurrentConnectionState != SDKConnection.ConnectionState.Disconnecting) break;
                                    // request disconnect
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForDisconnect;
                                    break;
                                case SDKConnection.RequestConnectionState.WaitForConnect:
                                    sdkConn.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                    sdkConn.TempSiteID = "";
                                    sdkConn.TempCamIndex = 0;
                                    sdkConn.CurrentSiteID = "";
                                    sdkConn.CurrentCamIndex = 0;
                                    break;

                            }
                        }
                    }
                }
                UpdateConnection();
            }
            catch (Exception ex) {AsyncLogWriter.logCatch(this, ex);}
        }
        /// <summary>
        /// Swaps the contents of the two slots whose SDK indexes are sdkIndex1 and sdkIndex2,
        /// leaving both objects at their list positions. Nothing changes if either index is
        /// missing, and UpdateConnection is not called.
        /// </summary>
        public void RepositSDK(int sdkIndex1, int sdkIndex2)
        {
            try
            {
                lock (m_lockMappingTableReadWrite)
                {
                    // Scratch copy, refilled from each slot the loop visits, so when the match is
                    // found it holds that slot's values before they are overwritten.
                    SDKConnection sdkTmp = new SDKConnection();
                    for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                    {
                        SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                        sdkTmp.CurrentCamIndex = sdkConn.CurrentCamIndex;
                        sdkTmp.CurrentConnectionState = sdkConn.CurrentConnectionState;
                        sdkTmp.CurrentRequestConnectionState = sdkConn.CurrentRequestConnectionState;
                        sdkTmp.CurrentSiteID = sdkConn.CurrentSiteID;
                        sdkTmp.TempCamIndex = sdkConn.TempCamIndex;
                        sdkTmp.PreviousConnectionState = sdkConn.PreviousConnectionState;
                        sdkTmp.TempSiteID = sdkConn.TempSiteID;
                        sdkTmp.SDKIndex = sdkConn.SDKIndex;
                        // Example: slot A {SDKIndex 1, site "5", cam 2} and slot B {SDKIndex 3,
                        // site "8", cam 0}; RepositSDK(1, 3) leaves A as {SDKIndex 3, site "8",
                        // cam 0} and B as {SDKIndex 1, site "5", cam 2}.
                        if (sdkConn.SDKIndex == sdkIndex1)
                        {
                            for (int j = 0; j < m_sdkConnectionInfoList.Count; j++)
                            {
                                SDKConnection sdkConn2 = m_sdkConnectionInfoList[j];
                                if (sdkConn2.SDKIndex == sdkIndex2)
                                {
                                    // Only these eight fields move; any other member,
                                    // IsNeedToRedial among them, stays with its object. If both
                                    // indexes are equal, sdkConn2 is sdkConn and the slot ends up
                                    // unchanged, because it is restored from sdkTmp.
                                    sdkConn.CurrentCamIndex = sdkConn2.CurrentCamIndex;
                                    sdkConn.CurrentConnectionState = sdkConn2.CurrentConnectionState;
                                    sdkConn.CurrentRequestConnectionState = sdkConn2.CurrentRequestConnectionState;
                                    sdkConn.CurrentSiteID = sdkConn2.CurrentSiteID;
                                    sdkConn.TempCamIndex = sdkConn2.TempCamIndex;
                                    sdkConn.PreviousConnectionState = sdkConn2.PreviousConnectionState;
                                    sdkConn.TempSiteID = sdkConn2.TempSiteID;
                                    sdkConn.SDKIndex = sdkConn2.SDKIndex;
                                    sdkConn2.CurrentCamIndex = sdkTmp.CurrentCamIndex;
                                    sdkConn2.CurrentConnectionState = sdkTmp.CurrentConnectionState;
                                    sdkConn2.CurrentRequestConnectionState = sdkTmp.CurrentRequestConnectionState;
                                    sdkConn2.CurrentSiteID = sdkTmp.CurrentSiteID;
                                    sdkConn2.TempCamIndex = sdkTmp.TempCamIndex;
                                    sdkConn2.PreviousConnectionState = sdkTmp.PreviousConnectionState;
                                    sdkConn2.TempSiteID = sdkTmp.TempSiteID;
                                    sdkConn2.SDKIndex = sdkTmp.SDKIndex;
                                    break;
                                }
                            }
                            // One swap per call: the outer scan stops once the slot with sdkIndex1
                            // has been handled.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) { AsyncLogWriter.logCatch(this, ex); }
        }
        #endregion
        #region Class Public Query Methods
        /// <summary>
        /// Tests the actual state only; a slot with a pending connect request that is not yet
        /// Connected does not count.
        /// </summary>
        public bool GetIsAnySiteConnected()
        {
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; ++i)
                {
                    SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                    if (sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connected) return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Also true for a pending connect in any of the three request states that include
        /// connecting. A slot that is Disconnecting with request None or WaitForDisconnect gives
        /// false.
        /// </summary>
        public bool GetIsAnySiteConnectedOrTryToConnect()
        {
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; ++i)
                {
                    SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                    if (sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connected) return true;
                    if (sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connecting) return true;
                    if (sdkConn.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForConnect) return true;
                    if (sdkConn.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect) return true;
                    if (sdkConn.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther) return true;
                }
                return false;
            }
        }
        /// <summary>
        /// True for an empty table; Connecting and Disconnecting both count as not disconnected.
        /// </summary>
        public bool GetIsAllSiteDisconnected()
        {
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; ++i)
                {
                    SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                    if (sdkConn.CurrentConnectionState != SDKConnection.ConnectionState.Disconnected) return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Counts slots, not distinct sites, so two cameras of one site that are both Connected
        /// give true; the scan stops at the second hit.
        /// </summary>
        public bool GetIsMoreThanOneSiteConnected()
        {
            lock (m_lockMappingTableReadWrite)
            {
                int count = 0;
                for (int i = 0; i < m_sdkConnectionInfoList.Count; ++i)
                {
                    SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                    if (sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connected)
                    {
                        count++;
                        if (count >= 2) return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Keeps scanning after a matching index that is not Connected, so a later slot with the
        /// same index can still give true.
        /// </summary>
        public bool GetIsSDKConnected(int sdkIndex)
        {
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; ++i)
                {
                    SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                    if (sdkConn.SDKIndex == sdkIndex)
                    {
                        if (sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connected) return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// sdkIndex is written only when a match is found and otherwise keeps the caller's value;
        /// when several slots match, the first in the table is reported.
        /// </summary>
        public bool GetIsACamConnected(string siteID, int camIndex, ref int sdkIndex)
        {
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; ++i)
                {
                    SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                    // The empty check short-circuits, so Convert.ToInt32 is not run on a free
                    // slot's site ID.
                    if (sdkConn.CurrentSiteID.Equals("")==false &&
                        Convert.ToInt32(sdkConn.CurrentSiteID) == Convert.ToInt32(siteID) &&
                        sdkConn.CurrentCamIndex == camIndex &&
                        sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connected)
                    {
                        sdkIndex = sdkConn.SDKIndex;
                        return true;
                    }
                }
            }
            return false;
        }
        public bool GetIsACamConnected(string siteID, int camIndex)
        {
            // Null or empty siteID returns false before the lock is taken.
            if (String.IsNullOrEmpty(siteID))
                return false;
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; ++i)
                {
                    SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                    if (sdkConn.CurrentSiteID.Equals("") == false &&
                        Convert.ToInt32(sdkConn.CurrentSiteID) == Convert.ToInt32(siteID) &&
                        sdkConn.CurrentCamIndex == camIndex &&
                        sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connected)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Same match as GetIsACamConnected, but on the Connecting state.
        /// </summary>
        public bool GetIsACamConnecting(string siteID, int camIndex)
        {
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; ++i)
                {
                    SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                    if (sdkConn.CurrentSiteID.Equals("") == false &&
                        Convert.ToInt32(sdkConn.CurrentSiteID) == Convert.ToInt32(siteID) &&
                        sdkConn.CurrentCamIndex == camIndex &&
                        sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connecting)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// The answer comes from the OnGetGlobalIsASiteConnectedEvent handler. It is false when no handler is attached.
        /// </summary>
        public bool GetGlobalIsASiteConnected(string siteID)
        {
            bool isConnected = false;
            // With several subscribers attached, each one receives the value left in isConnected
            // by the one before, so the last handler to write decides the result.
            if (OnGetGlobalIsASiteConnectedEvent != null) OnGetGlobalIsASiteConnectedEvent(this, siteID, ref isConnected);
            return isConnected;
        }
        /// <summary>
        /// The answer comes from the OnGetGlobalIsASiteConnectingEvent handler. It defaults to false when none is attached.
        /// </summary>
        public bool GetGlobalIsASiteConnecting(string siteID)
        {
            bool isConnecting = false;
            if (OnGetGlobalIsASiteConnectingEvent != null) OnGetGlobalIsASiteConnectingEvent(this, siteID, ref isConnecting);
            return isConnecting;
        }
        /// <summary>
        /// The count comes from the OnGetGlobalNumOfConnectionTypeEvent handler. It is 0 when no handler is attached.
        /// </summary>
        public int GetGlobalNumOfConnectionType(SiteType siteType) 
        {
            int numOfConnection = 0;
            if (OnGetGlobalNumOfConnectionTypeEvent != null) OnGetGlobalNumOfConnectionTypeEvent(this, siteType, ref numOfConnection);
            return numOfConnection;
        }
        /// <summary>
        /// Any camera of the site counts; null or empty input returns false without locking.
        /// </summary>
        public bool GetIsASiteConnected(string siteID)
        {
            if (String.IsNullOrEmpty(siteID))
                return false;
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; ++i)
                {
                    SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                    if (sdkConn.CurrentSiteID.Equals("") == false &&
                        Convert.ToInt32(sdkConn.CurrentSiteID) == Convert.ToInt32(siteID) &&
                        sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connected)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Checks Connecting only: a site with one camera Connected and none Connecting gives
        /// false.
        /// </summary>
        public bool GetIsASiteConnecting(string siteID)
        {
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; ++i)
                {
                    SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                    if (sdkConn.CurrentSiteID.Equals("") == false &&
                        Convert.ToInt32(sdkConn.CurrentSiteID) == Convert.ToInt32(siteID) &&
                        sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connecting)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Reads the error list under its own lock rather than the mapping lock; an empty siteID
        /// returns false without locking.
        /// </summary>
        public bool GetIsASiteConnectionError(string siteID)
        {
            if (siteID != "")
            {
                lock (m_lockSDKConnectionErrorList)
                {
                    for (int i = 0; i < m_sdkConnectionErrorInfoList.Count; i++)
                    {
                        if (Convert.ToInt32(m_sdkConnectionErrorInfoList[i].siteID) == Convert.ToInt32(siteID)) return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Counts slots that have a site assigned and are Connecting, Connected or Disconnecting.
        /// Example: three slots with site IDs set, in Connected, Connecting and Disconnected, give
        /// 2.
        /// </summary>
        public int GetNumOfConnectionIncludingConnecting()// number of SDK
        {
            lock (m_lockMappingTableReadWrite)
            {
                int count = 0;
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                    // A slot with an empty site ID is skipped even if its state says Connected.
                    if (!sdkConn.CurrentSiteID.Equals(""))
                    {
                        if (sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Disconnecting ||
                            sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connected ||
                            sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connecting
                            )
                            count++;
                    }
                }
                return count;
            }
        }
        /// <summary>
        /// Disconnecting still counts but Connecting does not, so the three slots in the example
        /// above give 1.
        /// </summary>
        public int GetNumOfConnection()// number of SDK
        {
            lock (m_lockMappingTableReadWrite)
            {
                int count = 0;
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                    if (!sdkConn.CurrentSiteID.Equals(""))
                    {
						if (sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Disconnecting ||
							sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connected)
                            count++;
                    }
                }
                return count;
            }
        }
        /// <summary>
        /// The site type is looked up through m_siteTreeViewManager for each candidate slot while
        /// the mapping lock is held, so that lookup runs under this lock.
        /// </summary>
        public int GetNumOfConnectionType(SiteType siteType)// number of SDK
        {
            lock (m_lockMappingTableReadWrite)
            {
                int count = 0;
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                    if (!sdkConn.CurrentSiteID.Equals(""))
                    {
                        if (sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Disconnecting ||
                            sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connected ||
                            sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connecting)
                        {
                            if (m_siteTreeViewManager.GetSiteTypeBySiteID(sdkConn.CurrentSiteID) == siteType)
                                count++;
                        }
                    }
                }
                return count;
            }
        }
        /// <summary>
        /// Per-site version of GetNumOfConnection: it counts Connected or Disconnecting slots whose
        /// site matches as an integer, and leaves Connecting slots out.
        /// </summary>
        public int GetNumOfConnection(string siteID)// number of SDK
        {
            int count = 0;
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection sdkConn = m_sdkConnectionInfoList[i];
                    if (!sdkConn.CurrentSiteID.Equals("") && Convert.ToInt32(sdkConn.CurrentSiteID) == Convert.ToInt32(siteID))
                    {
                        if (sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Disconnecting ||
							sdkConn.CurrentConnectionState == SDKConnection.ConnectionState.Connected
							)
                            count++;
                    }
                }
            }
            return count;
        }
        #endregion
    }

}
