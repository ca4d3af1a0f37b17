/*
 * Keeps the per-slot connection table, m_sdkConnectionInfoList, in step with disconnect and error
 * callbacks from the SDK controls, and turns view changes into connect and disconnect requests.
 * Each slot holds its pending work as a request state plus Current and Temp site/camera fields.
 * These are changed under m_lockMappingTableReadWrite. The disconnect handler promotes Temp into
 * Current and then calls UpdateConnection. UpdateConnection starts the worker thread once, sets
 * _status under m_lockUpdateConnection and signals m_autoResetEvent; m_ic_OnSiteReceivedEvent
 * later stores the site list and signals again with status HandleConnection. A view change picks
 * slots to disconnect, assigns slots to panels with GetVideoViewBasedOnSites and stages the
 * requests through ConnectCamerasByList; status, error and dialback events are raised with the
 * mapping lock released.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using System.Threading;

using GarraRex.Objects;
using ProjectGlobal;
using CommonClass;
using MelveTix;
using VideoViewXml;

namespace VV
{
    public partial class ConnectionManager : IDisposable
    {
        #region "Event handler from SDK control"

        #region "Disconnect Event"

        /// <summary>
        /// Runs when the SDK control in slot sdkIndex reports a disconnect. It finds that slot's
        /// entry, ignores the call if the entry is already Disconnected, and otherwise acts on the
        /// pending request state. With no request, it clears the site and may queue a redial. With
        /// a staged request, it promotes TempSiteID/TempCamIndex into the current fields and asks
        /// for UpdateConnection once the lock is released. Entries with no site ID only notify
        /// dialback units.
        /// </summary>
        private void ConnectionManager_OnDisconnectedEvent(object sender, int sdkIndex)
        {
            // Set only by the three cases that stage a new site for the slot. A plain disconnect
            // therefore never starts a new site-list request.
            bool isNeedToUpdateConnection = false;

            //
            // Change connection state
            //
            try
            {
                // Monitor.Enter is used instead of a lock statement because the cases below
                // release and retake this lock in the middle of the method.
                Monitor.Enter(m_lockMappingTableReadWrite);

                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    if (m_sdkConnectionInfoList[i].SDKIndex == sdkIndex)
                    {
                        // A second disconnect callback for a slot already marked Disconnected does
                        // nothing. Events, redials and UpdateConnection therefore happen once per
                        // disconnect.
                        if (m_sdkConnectionInfoList[i].CurrentConnectionState == SDKConnection.ConnectionState.Disconnected)
                        {
                            break;
                        }

                        #region Disconnected, there is SiteID
                        // A non-empty CurrentSiteID means the slot was showing, or was staged to
                        // show, a camera. The switch picks the slot's next state from the request
                        // staged by ConnectCamerasByList.
                        if (m_sdkConnectionInfoList[i].CurrentSiteID != "")
                        {
                            // Copied while the lock is held, so the Disconnected notification
                            // names the site and camera the slot had when the callback arrived.
                            string currentSiteID = m_sdkConnectionInfoList[i].CurrentSiteID;
                            int currentCamIndex = m_sdkConnectionInfoList[i].CurrentCamIndex;
                            switch (m_sdkConnectionInfoList[i].CurrentRequestConnectionState)
                            {
                                #region None
                                case SDKConnection.RequestConnectionState.None:
                                    {
                                        // The lock is released around OnConnectionStatusChangedEvent so a subscriber can call
                                        // back into this manager without deadlocking. It must be
                                        // taken again before the entry is touched, because the
                                        // finally always calls Monitor.Exit once.
                                        Monitor.Exit(m_lockMappingTableReadWrite);
                                        if (OnConnectionStatusChangedEvent != null)
                                        {
                                            OnConnectionStatusChangedEvent(this, currentSiteID, currentCamIndex, SDKConnection.ConnectionState.Disconnected, sdkIndex);
                                        }
                                        Monitor.Enter(m_lockMappingTableReadWrite);
                                        // The entry is reset to an idle slot: no site, camera 0,
                                        // request None, PTZ off and event status reset.
                                        // GetVideoViewBasedOnSites treats a None and Disconnected
                                        // slot as free for any panel.
                                        m_sdkConnectionInfoList[i].CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;
                                        // Read again after the lock is retaken, because the entry
                                        // may have changed while OnConnectionStatusChangedEvent ran.
                                        string redialSiteID = m_sdkConnectionInfoList[i].CurrentSiteID;
                                        int redialCamIndex = m_sdkConnectionInfoList[i].CurrentCamIndex;
                                        m_sdkConnectionInfoList[i].CurrentSiteID = "";
                                        m_sdkConnectionInfoList[i].CurrentCamIndex = 0;
                                        m_sdkConnectionInfoList[i].CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                        m_sdkContainer[m_sdkConnectionInfoList[i].SDKIndex].SetIsPTZControlEnabled(false);

                                        //
                                        // Reset event
                                        //
                                        m_eventManager.ResetEventStatus(m_sdkConnectionInfoList[i].SDKIndex);

                                        //
                                        // Auto redial connection
                                        //
                                        if (m_isAutoRedialEnabled && m_sdkConnectionInfoList[i].IsNeedToRedial && m_unitType != UnitTypes.Dialback)
                                        {
                                            // A redial is queued only when auto redial is on, the
                                            // slot is flagged for redial and the unit is not
                                            // Dialback. The flag is cleared here, so one
                                            // disconnect queues at most one RedialSiteInfo. The
                                            // tree view is marked failed for that site and camera
                                            // before the entry is queued.
                                            m_sdkConnectionInfoList[i].IsNeedToRedial = false;
                                            AsyncLogWriter.logMessage(this, "Auto redial on SiteID=" + redialSiteID + ", CamIndex=" + redialCamIndex);
                                            m_siteTreeViewManager.SetConnectionFailedForASite(redialSiteID, redialCamIndex);
                                            RedialSiteInfo redialSiteInfo = new RedialSiteInfo();
                                            redialSiteInfo.sdkIndex = m_sdkConnectionInfoList[i].SDKIndex;
                                            redialSiteInfo.siteID = redialSiteID;
                                            redialSiteInfo.camIndex = redialCamIndex;
                                            // m_redialSiteList has its own lock, which is taken
                                            // here while the mapping lock is still held.
                                            lock (m_lockRedialSiteList)
                                            {
                                                m_redialSiteList.Add(redialSiteInfo);
                                            }
                                        }
                                        else
                                        {
                                            // When the slot was not flagged for redial, for
                                            // example after error -2126 cleared the flag, later
                                            // CannotConnect errors for this slot will be shown.
                                            // When auto redial is off but the flag is still set,
                                            // neither branch changes anything.
                                            if (!m_sdkConnectionInfoList[i].IsNeedToRedial)
                                            {
                                                m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                            }
                                        }
                                    }
                                    break;
                                #endregion

                                #region Disconnecting And WaitForConnect
                                // Request staged while the slot was Disconnecting. Once the
                                // disconnect lands, the staged target becomes current, the request
                                // becomes WaitForConnect and UpdateConnection is requested.
                                // Example: Temp "7", camera 2 becomes Current "7", camera 2, and
                                // Temp is cleared to "" and 0.
                                case SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect:
                                    Monitor.Exit(m_lockMappingTableReadWrite);
                                    if (OnConnectionStatusChangedEvent != null)
                                    {
                                        OnConnectionStatusChangedEvent(this, currentSiteID, currentCamIndex, SDKConnection.ConnectionState.Disconnected, sdkIndex);
                                    }
                                    Monitor.Enter(m_lockMappingTableReadWrite);
                                    m_sdkConnectionInfoList[i].CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;
                                    m_sdkConnectionInfoList[i].CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForConnect;
                                    m_sdkConnectionInfoList[i].CurrentSiteID = m_sdkConnectionInfoList[i].TempSiteID;
                                    m_sdkConnectionInfoList[i].CurrentCamIndex = m_sdkConnectionInfoList[i].TempCamIndex;
                                    m_sdkConnectionInfoList[i].TempSiteID = "";
                                    m_sdkConnectionInfoList[i].TempCamIndex = 0;
                                    m_sdkContainer[m_sdkConnectionInfoList[i].SDKIndex].SetIsPTZControlEnabled(false);
                                    m_eventManager.ResetEventStatus(m_sdkConnectionInfoList[i].SDKIndex);
                                    isNeedToUpdateConnection = true;
                                    break;
                                #endregion

                                #region Wait for disconnect and connect othe
                                // Staged when a connected slot was asked for a different site or
                                // camera. The request is switched to WaitForConnect before the
                                // lock is released, so anything that reads the table during the
                                // event already sees the slot waiting to connect.
                                case SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther:
                                    m_sdkConnectionInfoList[i].CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForConnect;
                                    Monitor.Exit(m_lockMappingTableReadWrite);
                                    if (OnConnectionStatusChangedEvent != null)
                                    {
                                        OnConnectionStatusChangedEvent(this, currentSiteID, currentCamIndex, SDKConnection.ConnectionState.Disconnected, sdkIndex);
                                    }
                                    Monitor.Enter(m_lockMappingTableReadWrite);
                                    m_sdkConnectionInfoList[i].CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;
                                    m_sdkConnectionInfoList[i].CurrentSiteID = m_sdkConnectionInfoList[i].TempSiteID;
                                    m_sdkConnectionInfoList[i].CurrentCamIndex = m_sdkConnectionInfoList[i].TempCamIndex;
                                    m_sdkConnectionInfoList[i].TempSiteID = "";
                                    m_sdkConnectionInfoList[i].TempCamIndex = 0;
                                    m_sdkContainer[m_sdkConnectionInfoList[i].SDKIndex].SetIsPTZControlEnabled(false);
                                    m_eventManager.ResetEventStatus(m_sdkConnectionInfoList[i].SDKIndex);
                                    isNeedToUpdateConnection = true;
                                    break;
                                #endregion

                                #region Wait for disconnect
                                // Staged for a slot that is only being disconnected. The request
                                // returns to None, but TempSiteID is still copied into
                                // CurrentSiteID, and UpdateConnection is still requested. If Temp
                                // is empty, the slot ends with no site, request None and
                                // Disconnected.
                                case SDKConnection.RequestConnectionState.WaitForDisconnect:
                                    m_sdkConnectionInfoList[i].CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                    AsyncLogWriter.logMessage(this, "SDK[" + m_sdkConnectionInfoList[i].SDKIndex + "] Wait for disconnect=" + m_sdkConnectionInfoList[i].CurrentRequestConnectionState);
                                    Monitor.Exit(m_lockMappingTableReadWrite);
                                    if (OnConnectionStatusChangedEvent != null)
                                    {
                                        OnConnectionStatusChangedEvent(this, currentSiteID, currentCamIndex, SDKConnection.ConnectionState.Disconnected, sdkIndex);
                                    }
                                    Monitor.Enter(m_lockMappingTableReadWrite);
                                    m_sdkConnectionInfoList[i].CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;
                                    m_sdkConnectionInfoList[i].CurrentSiteID = m_sdkConnectionInfoList[i].TempSiteID;
                                    m_sdkConnectionInfoList[i].CurrentCamIndex = m_sdkConnectionInfoList[i].TempCamIndex;
                                    m_sdkConnectionInfoList[i].TempSiteID = "";
                                    m_sdkConnectionInfoList[i].TempCamIndex = 0;
                                    m_sdkContainer[m_sdkConnectionInfoList[i].SDKIndex].SetIsPTZControlEnabled(false);
                                    m_eventManager.ResetEventStatus(m_sdkConnectionInfoList[i].SDKIndex);
                                    isNeedToUpdateConnection = true;
                                    break;
                                #endregion

                                #region Wait for connect
                                // A disconnect while the slot is still waiting to connect drops
                                // the pending connection. The request goes back to None and
                                // CurrentSiteID is kept. No status event is raised and no
                                // UpdateConnection is requested; only an error is logged.
                                case SDKConnection.RequestConnectionState.WaitForConnect:
                                    m_sdkConnectionInfoList[i].CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                                    m_sdkConnectionInfoList[i].CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;
                                    AsyncLogWriter.logError(this, "Disconnect SDK[" + m_sdkConnectionInfoList[i].SDKIndex + "] When it is in Wait for Connect RequestConnectionState");
                                    break;
                                #endregion
                                default:
                                    break;
                            }
                            // Applies after every case, including WaitForConnect and any unlisted
                            // request state, so the entry leaves this branch marked Disconnected.
                            m_sdkConnectionInfoList[i].CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;

                            //
                            // Warning message when no site is connected
                            //
                            if (m_unitType == UnitTypes.Event &&
                                OnNoSiteIsConnectedOrTryToConnectEvent != null &&
                                !GetIsAnySiteConnectedOrTryToConnect())
                            {
                                // For Event units, raised when no slot is connected or trying to
                                // connect after this disconnect. Unlike the status events above,
                                // it is raised while the mapping lock is still held.
                                OnNoSiteIsConnectedOrTryToConnectEvent(this);
                            }
                            // The search stops at the first entry with this sdkIndex.
                            break;
                        }
                        #endregion
                        #region Disconnected, no SiteID
                        else
                        {
                            // A slot with no site ID has nothing to notify or redial, so it is
                            // only marked Disconnected.
                            m_sdkConnectionInfoList[i].CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;

                            #region Dialback
                            // For Dialback units, the disconnect of a slot without a site is
                            // passed on with the slot index.
                            if (m_unitType == UnitTypes.Dialback)
                            {
                                //
                                // Send cross process command to close cross process connection
                                //
                                Monitor.Exit(m_lockMappingTableReadWrite);
                                // OnDialbackAuthenticationRequestDisconnectedEvent is called without the lock for the same reentrancy reason as
                                // OnConnectionStatusChangedEvent.
                                if (OnDialbackAuthenticationRequestDisconnectedEvent != null)
                                {
                                    OnDialbackAuthenticationRequestDisconnectedEvent(this, sdkIndex);
                                }
                                Monitor.Enter(m_lockMappingTableReadWrite);
                            }
                            #endregion

                            break;
                        }
                        #endregion
                    }
                }
            }
            finally
            {
                // Releases the lock taken at the top. The Exit/Enter pairs above leave it held
                // again before control reaches here.
                Monitor.Exit(m_lockMappingTableReadWrite);
            }

            //
            // Out of critical section
            //
            if (isNeedToUpdateConnection)
            {
                // Only the staging cases set the flag. A slot that simply lost its site therefore
                // does not trigger a new site-list request.
                UpdateConnection();
            }
        }

        #endregion

        #region "Error Event"

        /// <summary>
        /// Maps an error code from the slot's SDK control to a ConnectionError and reports it
        /// through OnConnectionError. Only the first error per site ID is reported until that site's entry leaves
        /// m_sdkConnectionErrorInfoList.
        /// </summary>
        private void ConnectionManager_OnErrorEvent(object sender, int sdkIndex, short errorCode, short blackout_period)
        {
            try
            {
                // Taken manually because it is released around the duplicate check and around each
                // OnConnectionError call.
                Monitor.Enter(m_lockMappingTableReadWrite);

                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    if (m_sdkConnectionInfoList[i].SDKIndex == sdkIndex)
                    {
                        // Read before any release of the lock, so the reported error names the
                        // slot's target at callback time even if the entry changes meanwhile.
                        string siteID = m_sdkConnectionInfoList[i].CurrentSiteID;
                        int camIndex = m_sdkConnectionInfoList[i].CurrentCamIndex;

                        //
                        // Check time out site repeated or not
                        //
                        bool isRepeated = false;
                        // An empty site ID skips the duplicate check. isRepeated stays false, and
                        // the error goes on to the site-type lookup with an empty ID.
                        if (siteID != "")
                        {
                            // The mapping lock is released before m_lockSDKConnectionErrorList is
                            // taken, so the two locks are not nested here. The finally retakes the
                            // mapping lock even if the check throws.
                            Monitor.Exit(m_lockMappingTableReadWrite);
                            try
                            {
                                lock (m_lockSDKConnectionErrorList)
                                {
                                    isRepeated = false;
                                    for (int j = 0; j < m_sdkConnectionErrorInfoList.Count; j++)
                                    {
                                        // IDs are compared as integers, so "07" and "7" count as
                                        // the same site. Example: the list holds "7"; an error for
                                        // "07" sets isRepeated and is dropped.
                                        if (Convert.ToInt32(m_sdkConnectionErrorInfoList[j].siteID) == Convert.ToInt32(siteID))
                                        {
                                            isRepeated = true;
                                            break;
                                        }
                                    }
                                    // The site is recorded whatever the error code turns out to
                                    // be, including codes the switch below only logs. Any later
                                    // error for that site is then dropped by the check above.
                                    if (!isRepeated)
                                    {
                                        SDKConnectionErrorInfo sdkConnectionErrorInfo = new SDKConnectionErrorInfo();
                                        sdkConnectionErrorInfo.siteID = siteID;
                                        m_sdkConnectionErrorInfoList.Add(sdkConnectionErrorInfo);
                                    }
                                }
                            }
                            finally
                            {
                                Monitor.Enter(m_lockMappingTableReadWrite);
                            }
                        }

                        //
                        // If already received an error before, skip this one
                        //
                        if (isRepeated)
                        {
                            break;
                        }

                        // The error code is read in one of two ways, depending on the site type.
                        // The first group of site types uses raw SDK codes. The second group casts
                        // the code straight to ConnectionError. Any other site type reports
                        // nothing.
                        SiteType siteType = m_siteTreeViewManager.GetSiteTypeBySiteID(siteID);
                        if (siteType == SiteType.GarraRex || siteType == SiteType.sureREC)
                        {
                            #region Normal site
                            switch (errorCode)
                            {
                                // These codes map to CannotConnect but are reported only when
                                // IsNeedToShowErrorMessage is already set. That flag is set by
                                // ConnectCamerasByList's argument, by the disconnect handler when
                                // no redial was wanted, or by an earlier error below. This case
                                // leaves the flag unchanged.
                                case 0:
                                case -2000:
                                case -2116:
                                case -2115:
                                case -2114:
                                case -2113:
                                case -2112:
                                case -2111:
                                case -2103:
                                    {
                                        if (m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage)
                                        {
                                            Monitor.Exit(m_lockMappingTableReadWrite);
                                            if (OnConnectionError != null)
                                            {
                                                OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.CannotConnect);
                                            }
                                            Monitor.Enter(m_lockMappingTableReadWrite);
                                        }
                                        break;
                                    }
                                // This case and each one after it first set
                                // IsNeedToShowErrorMessage, so later CannotConnect codes for this
                                // slot are reported too. Each then raises OnConnectionError with
                                // the mapping lock released.
                                case -2007:
                                    {
                                        m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                        Monitor.Exit(m_lockMappingTableReadWrite);
                                        if (OnConnectionError != null)
                                        {
                                            OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.DuplicatedLogin);
                                        }
                                        Monitor.Enter(m_lockMappingTableReadWrite);
                                        break;
                                    }
                                case -2008:
                                    {
                                        m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                        Monitor.Exit(m_lockMappingTableReadWrite);
                                        if (OnConnectionError != null)
                                        {
                                            OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.NoAccessToday);
                                        }
                                        Monitor.Enter(m_lockMappingTableReadWrite);
                                        break;
                                    }
                                case -2117:
                                    {
                                        m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                        Monitor.Exit(m_lockMappingTableReadWrite);
                                        if (OnConnectionError != null)
                                        {
                                            OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.InvalidTransmitterRegCheck);
                                        }
                                        Monitor.Enter(m_lockMappingTableReadWrite);
                                        break;
                                    }
                                case -2118:
                                    {
                                        m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                        Monitor.Exit(m_lockMappingTableReadWrite);
                                        if (OnConnectionError != null)
                                        {
                                            OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.UnsupportedTransmitter);
                                        }
                                        Monitor.Enter(m_lockMappingTableReadWrite);
                                        break;
                                    }
                                case -2119:
                                    {
                                        m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                        Monitor.Exit(m_lockMappingTableReadWrite);
                                        if (OnConnectionError != null)
                                        {
                                            OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.WrongAccessMode);
                                        }
                                        Monitor.Enter(m_lockMappingTableReadWrite);
                                        break;
                                    }
                                case -2001:
                                // Two distinct codes, -2001 and 4, are both reported as
                                // IncorrectUsernameOrPassword.
                                case 4:
                                    {
                                        m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                        Monitor.Exit(m_lockMappingTableReadWrite);
                                        if (OnConnectionError != null)
                                        {
                                            OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.IncorrectUsernameOrPassword);
                                        }
                                        Monitor.Enter(m_lockMappingTableReadWrite);
                                        break;
                                    }
                                case -2126:
                                    {
                                        // Clearing IsNeedToRedial means the next disconnect of
                                        // this slot queues no auto redial. It also means that
                                        // disconnect keeps error messages enabled.
                                        m_sdkConnectionInfoList[i].IsNeedToRedial = false;
                                        m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                        Monitor.Exit(m_lockMappingTableReadWrite);
                                        if (OnConnectionError != null)
                                        {
                                            OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.SerialNoNotMatch);
                                        }
                                        Monitor.Enter(m_lockMappingTableReadWrite);
                                        break;
                                    }
                                case -2129:
                                    {
                                        m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                        Monitor.Exit(m_lockMappingTableReadWrite);
                                        if (OnConnectionError != null)
                                        {
                                            OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.SureLinkExpired);
                                        }
                                        Monitor.Enter(m_lockMappingTableReadWrite);
                                        break;
                                    }
                                default:
                                    {
                                        // Unlisted codes are only logged, although the site was
                                        // still added to the error list above.
                                        AsyncLogWriter.logError(this, "SDK[" + m_sdkConnectionInfoList[i].SDKIndex + "] error=" + errorCode);
                                        break;
                                    }
                            }
                            #endregion
                        }
                        else if (siteType == SiteType.GarraRexMPOnvif || siteType == SiteType.GarraRexMQOnvif || siteType == SiteType.Onvif)
                        {
                            #region Generic Site
                            // Only values equal to one of the listed ConnectionError members are
                            // reported. Any other value falls to default and is ignored without
                            // logging.
                            switch ((ConnectionError)errorCode)
                            {
                                // Each case in this switch sets IsNeedToShowErrorMessage and
                                // reports the same ConnectionError value it matched.
                                case ConnectionError.InvalidVideoConfiguration:
                                    m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                    Monitor.Exit(m_lockMappingTableReadWrite);
                                    if (OnConnectionError != null)
                                    {
                                        OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.InvalidVideoConfiguration);
                                    }
                                    Monitor.Enter(m_lockMappingTableReadWrite);
                                    break;

                                case ConnectionError.RtspError:
                                    m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                    Monitor.Exit(m_lockMappingTableReadWrite);
                                    if (OnConnectionError != null)
                                    {
                                        OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.RtspError);
                                    }
                                    Monitor.Enter(m_lockMappingTableReadWrite);
                                    break;

                                case ConnectionError.DecoderError:
                                    m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                    Monitor.Exit(m_lockMappingTableReadWrite);
                                    if (OnConnectionError != null)
                                    {
                                        OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.DecoderError);
                                    }
                                    Monitor.Enter(m_lockMappingTableReadWrite);
                                    break;

                                case ConnectionError.StreamTimeOut:
                                    m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                    Monitor.Exit(m_lockMappingTableReadWrite);
                                    if (OnConnectionError != null)
                                    {
                                        OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.StreamTimeOut);
                                    }
                                    Monitor.Enter(m_lockMappingTableReadWrite);
                                    break;

                                case ConnectionError.CannotConnect:
                                    m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                    Monitor.Exit(m_lockMappingTableReadWrite);
                                    if (OnConnectionError != null)
                                    {
                                        OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.CannotConnect);
                                    }
                                    Monitor.Enter(m_lockMappingTableReadWrite);
                                    break;

                                case ConnectionError.IncorrectUsernameOrPassword:
                                    m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                    Monitor.Exit(m_lockMappingTableReadWrite);
                                    if (OnConnectionError != null)
                                    {
                                        OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.IncorrectUsernameOrPassword);
                                    }
                                    Monitor.Enter(m_lockMappingTableReadWrite);
                                    break;

                                case ConnectionError.Unknown:
                                    m_sdkConnectionInfoList[i].IsNeedToShowErrorMessage = true;
                                    Monitor.Exit(m_lockMappingTableReadWrite);
                                    if (OnConnectionError != null)
                                    {
                                        OnConnectionError(this, siteID, camIndex, sdkIndex, ConnectionError.Unknown);
                                    }
                                    Monitor.Enter(m_lockMappingTableReadWrite);
                                    break;

                                default:
                                    break;
                            }
                            #endregion
                        }
                        // Stops after the first entry with this sdkIndex, whether or not an error
                        // was reported.
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lockMappingTableReadWrite);
            }
        }

        #endregion

        #endregion

        #region "Receive Update Connection Event"

        /// <summary>
        /// Receives the site list requested by UpdateConnection. Under m_lockUpdateConnection, it
        /// stops the timeout timer, clears the in-flight flag, stores the list, marks it ready and
        /// sets _status to HandleConnection. The worker thread is signalled only after that lock is
        /// released.
        /// </summary>
        private void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteobj)
        {
            // Monitor.Enter with a ref flag lets the finally release the lock only when it was
            // actually acquired.
            bool isLockTaken = false;
            try
            {
                // No timer event at same time
                Monitor.Enter(m_lockUpdateConnection, ref isLockTaken);

                //
                // Timeout watcher stop
                //
                m_getSiteInfoTimeOutTimer.Stop();

                //
                // IC request complete
                //
                m_isRequestingSiteObj = false;

                //
                // Set new site list
                //
                m_currentSiteObjList = siteobj;
                _isSiteListReady = true;

                if (m_isShowDebugInfo)
                {
                    AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->Received new site object in Connection manager");
                }
                // Set before m_autoResetEvent.Set below, so the status is already HandleConnection
                // when the worker is woken.
                _status = Status.HandleConnection;
            }
            finally
            {
                if (isLockTaken)
                {
                    Monitor.Exit(m_lockUpdateConnection);
                }
            }
            m_autoResetEvent.Set();
        }

        #endregion

        #region "Get VideoView Base on Sites"
        /// <summary>
        /// Assigns an SDK slot to panels of the view in place and returns the same view. The first
        /// pass reuses slots that are showing, connecting to, or staged for the panel's exact site
        /// and camera. The second pass gives each remaining panel a slot that is idle (None with
        /// Disconnected or Disconnecting) or only waiting to disconnect. A slot goes to at most one
        /// panel per call.
        /// </summary>
        public VideoView GetVideoViewBasedOnSites(VideoView view)
        {
            lock (m_lockMappingTableReadWrite)
            {
                // Slots and panels already matched in this call. They stop the second pass from
                // reusing a slot or reassigning a panel.
                List<int> bookedSDKIndexList = new List<int>();
                List<int> bookedVideoViewPanelIndexList = new List<int>();

                #region Normal mode
                //
                // Reuse connection list
                //
                for (int i = 0; i < view.Count; i++)
                {
                    if (view.VideoPanels[i].SiteID != "")
                    {
                        for (int j = 0; j < m_sdkConnectionInfoList.Count; j++)
                        {
                            SDKConnection sdkConnection = m_sdkConnectionInfoList[j];
                            // Site IDs are compared as integers. The first unbooked slot matching
                            // the panel's site and camera ends the search for that panel, even
                            // when its state rules it out; the panel then falls to the second
                            // pass.
                            if (sdkConnection.CurrentSiteID != "" &&
                                Convert.ToInt32(view.VideoPanels[i].SiteID) == Convert.ToInt32(sdkConnection.CurrentSiteID) &&
                                view.VideoPanels[i].CamIndex == sdkConnection.CurrentCamIndex &&
                                !bookedSDKIndexList.Contains(sdkConnection.SDKIndex))
                            {
                                bool isNormalModeCanBeUsed = false;
                                switch (sdkConnection.CurrentRequestConnectionState)
                                {
                                    // With no pending request, only a Connected or Connecting slot
                                    // is reusable. A Disconnected slot that still holds the site,
                                    // as left by a disconnect during WaitForConnect, is not.
                                    case SDKConnection.RequestConnectionState.None:
                                        if (sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connected ||
                                            sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connecting)
                                        {
                                            isNormalModeCanBeUsed = true;
                                        }
                                        break;
                                    // Slots already staged to connect are reused.
                                    // WaitForDisconnect is not listed, so a slot that is only
                                    // waiting to disconnect is never reused in this pass.
                                    case SDKConnection.RequestConnectionState.WaitForConnect:
                                    case SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther:
                                    case SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect:
                                        isNormalModeCanBeUsed = true;
                                        break;
                                }
                                if (isNormalModeCanBeUsed)
                                {
                                    bookedSDKIndexList.Add(sdkConnection.SDKIndex);
                                    bookedVideoViewPanelIndexList.Add(i);
                                    view.VideoPanels[i].SDKIndex = sdkConnection.SDKIndex;
                                }
                                break;
                            }
                        }
                    }
                }
                #endregion

                #region Other mode
                //
                // Other view list
                //
                for (int i = 0; i < view.Count; i++)
                {
                    // Every panel not matched above is offered a slot here, including panels with
                    // an empty site ID.
                    if (!bookedVideoViewPanelIndexList.Contains(i))
                    {
                        for (int j = 0; j < m_sdkConnectionInfoList.Count; j++)
                        {
                            SDKConnection sdkConnection = m_sdkConnectionInfoList[j];

                            // Not booked before
                            bool isOtherModeCanBeUsed = false;
                            if (!bookedSDKIndexList.Contains(sdkConnection.SDKIndex))
                            {
                                switch (sdkConnection.CurrentRequestConnectionState)
                                {
                                    // An idle slot qualifies when it has no pending request and is
                                    // Disconnected or Disconnecting. WaitForConnect is not listed
                                    // in this switch, so such slots are never handed out in this
                                    // pass.
                                    case SDKConnection.RequestConnectionState.None:
                                        if (sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Disconnected ||
                                            sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Disconnecting)
                                        {
                                            bookedSDKIndexList.Add(sdkConnection.SDKIndex);
                                            bookedVideoViewPanelIndexList.Add(i);
                                            view.VideoPanels[i].SDKIndex = sdkConnection.SDKIndex;
                                            isOtherModeCanBeUsed = true;
                                        }
                                        break;
                                    // A slot that is only waiting to disconnect can take the
                                    // panel. ConnectCamerasByList later turns it into
                                    // WaitForDisconnectAndConnectOther with the panel's target.
                                    case SDKConnection.RequestConnectionState.WaitForDisconnect:
                                        bookedSDKIndexList.Add(sdkConnection.SDKIndex);
                                        bookedVideoViewPanelIndexList.Add(i);
                                        view.VideoPanels[i].SDKIndex = sdkConnection.SDKIndex;
                                        isOtherModeCanBeUsed = true;
                                        break;
                                    // Slots already staged for another target are left alone.
                                    case SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther:
                                    case SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect:
                                        break;
                                }
                                // Stops at the first slot taken, so each panel gets at most one.
                                if (isOtherModeCanBeUsed)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            // A panel that finds no slot in either pass keeps whatever SDKIndex it already had.
            return view;
        }
        #endregion

        #region "Connection Change"

        #region Request connection use SDK

        /// <summary>
        /// Stages each request on the slot named by its SDKIndex, under the mapping lock, then
        /// calls UpdateConnection once for the whole list. Nothing connects here. The request state
        /// and the Current and Temp fields tell the disconnect handler and the worker what to do
        /// next. A request whose SDKIndex matches no entry is skipped.
        /// </summary>
        public void ConnectCamerasByList(List<RequestSDKConnection> requestSDKConnectionList, bool needToShowErrorMessage)
        {
            lock (m_lockMappingTableReadWrite)
            {
                //
                // The List have to have one least
                //
                if (requestSDKConnectionList.Count <= 0)
                {
                    return;
                }

                //
                // Request the list
                //
                for (int i = 0; i < requestSDKConnectionList.Count; i++)
                {
                    RequestSDKConnection requestSDKConnection = requestSDKConnectionList[i];
                    int sdkIndex = requestSDKConnection.SDKIndex;

                    for (int j = 0; j < m_sdkConnectionInfoList.Count; j++)
                    {
                        SDKConnection sdkConnection = m_sdkConnectionInfoList[j];
                        if (sdkConnection.SDKIndex == sdkIndex)
                        {
                            // Set on every matched slot before the switch, so it applies even when
                            // the request leaves the slot's state unchanged.
                            sdkConnection.IsNeedToShowErrorMessage = needToShowErrorMessage;
                            switch (sdkConnection.CurrentRequestConnectionState)
                            {
                                case SDKConnection.RequestConnectionState.None:
                                    if (sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connected ||
                                        sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connecting)
                                    {
                                        // A Connected or Connecting slot is moved only when both
                                        // IDs are non-empty and either the site or, for the same
                                        // site, the camera differs. Example: current "12" cam 1
                                        // with request "12" cam 2 gives
                                        // WaitForDisconnectAndConnectOther with Temp "12"/2. A
                                        // request for "12" cam 1, or one with an empty site ID,
                                        // leaves the slot as it is.
                                        if ((sdkConnection.CurrentSiteID != string.Empty) && (requestSDKConnection.SiteID != string.Empty) &&
                                            ((Convert.ToInt32(sdkConnection.CurrentSiteID) != Convert.ToInt32(requestSDKConnection.SiteID)) ||
                                            ((Convert.ToInt32(sdkConnection.CurrentSiteID) == Convert.ToInt32(requestSDKConnection.SiteID)) &&
                                            (sdkConnection.CurrentCamIndex != requestSDKConnection.CamIndex))))
                                        {
                                            sdkConnection.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther;
                                            sdkConnection.TempSiteID = requestSDKConnection.SiteID;
                                            sdkConnection.TempCamIndex = requestSDKConnection.CamIndex;
                                        }
                                    }
                                    else if (sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Disconnecting)
                                    {
                                        // A slot that is already going down keeps the new target
                                        // in the Temp fields. The disconnect handler moves it to
                                        // Current once the disconnect arrives.
                                        sdkConnection.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect;
                                        sdkConnection.TempSiteID = requestSDKConnection.SiteID;
                                        sdkConnection.TempCamIndex = requestSDKConnection.CamIndex;
                                    }
                                    else if (sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Disconnected)
                                    {
                                        // An idle slot takes the target directly in the Current
                                        // fields, because there is nothing to disconnect first.
                                        sdkConnection.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForConnect;
                                        sdkConnection.CurrentSiteID = requestSDKConnection.SiteID;
                                        sdkConnection.CurrentCamIndex = requestSDKConnection.CamIndex;
                                    }
                                    break;
                                case SDKConnection.RequestConnectionState.WaitForDisconnect:
                                    //
                                    // For the case when changing pview fast
                                    //
                                    sdkConnection.TempSiteID = requestSDKConnection.SiteID;
                                    sdkConnection.TempCamIndex = requestSDKConnection.CamIndex;
                                    // After the disconnect, the handler promotes the target and
                                    // leaves the slot in WaitForConnect rather than None.
                                    sdkConnection.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther;
                                    break;
                                // The slot is not connected yet, so the new target simply replaces
                                // the pending one.
                                case SDKConnection.RequestConnectionState.WaitForConnect:
                                    sdkConnection.CurrentSiteID = requestSDKConnection.SiteID;
                                    sdkConnection.CurrentCamIndex = requestSDKConnection.CamIndex;
                                    break;
                                // In both staged states, a newer request overwrites the Temp
                                // fields. Only the last target is promoted by the disconnect
                                // handler.
                                case SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther:
                                    sdkConnection.TempSiteID = requestSDKConnection.SiteID;
                                    sdkConnection.TempCamIndex = requestSDKConnection.CamIndex;
                                    break;
                                case SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect:
                                    sdkConnection.TempSiteID = requestSDKConnection.SiteID;
                                    sdkConnection.TempCamIndex = requestSDKConnection.CamIndex;
                                    break;
                                default:
                                    AsyncLogWriter.logError(this, "Unknown state=" + sdkConnection.CurrentRequestConnectionState);
                                    break;
                            }
                            break;
                        }
                    }
                }
            }
            // Called outside the lock, because it signals the worker thread and raises OnUpdateConnectionEvent.
            UpdateConnection();
        }
        #endregion

        #region "System Monitoring: Update Connection"

        /// <summary>
        /// This method will start a work thread to communicate with IC and get new site object
        /// Then connect if there is in connection or disconnect by updatediconnection Thread
        /// </summary>
        private void UpdateConnection()
        {
            //
            // Start working thread to do real update components
            // Main UI thread can be completely freed
            //
            if (m_handleConnectionThread == null)
            {
                // The worker thread is created and started on the first call only. Later calls
                // just wake it through m_autoResetEvent.
                m_handleConnectionThread = new Thread(new ThreadStart(HandleConnectionInWorkerThread));
                m_handleConnectionThread.Start();
            }

            bool isLockTaken = false;
            try
            {
                // No timer event at same time
                Monitor.Enter(m_lockUpdateConnection, ref isLockTaken);

                //
                // Time out timer start
                //
                m_getSiteInfoTimeOutTimer.Start();
                // The timeout timer starts and the status is set to fetch the site list.
                // m_ic_OnSiteReceivedEvent later stops that timer and moves the status on.
                _status = Status.GettingSiteListFromDatabase;
            }
            finally
            {
                if (isLockTaken)
                {
                    Monitor.Exit(m_lockUpdateConnection);
                }
            }

            //
            // Need to retrieve the site list
            //
            m_autoResetEvent.Set();

            #region "Notification: Try Update System Connection Event"
            //
            // Call the notification event
            //
            if (OnUpdateConnectionEvent != null)
            {
                // Raised on every call, after the worker has been signalled.
                OnUpdateConnectionEvent(this);
            }
            #endregion
        }
        #endregion

        #region "Local Monitoring: Update Connection without IC"
        /// <summary>
        /// Skips the site-list fetch. It sets _status straight to HandleConnection, starts no
        /// timeout timer, raises no OnUpdateConnectionEvent and then wakes the worker.
        /// </summary>
        private void UpdateConnectionWithOutIC()
        {
            bool isLockTaken = false;
            try
            {
                // No timer event at same time
                Monitor.Enter(m_lockUpdateConnection, ref isLockTaken);

                _status = Status.HandleConnection;
            }
            finally
            {
                if (isLockTaken)
                {
                    Monitor.Exit(m_lockUpdateConnection);
                }
            }
            //
            // Wake up the worker thread
            //
            m_autoResetEvent.Set();
        }
        #endregion

        /// <summary>
        /// This method will connect a new predefined view 
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public VideoView ChangeConnectionBasedOnPredefinedVideoView(VideoView view)
        {
            // Passes isDisconnectedAllAlready as false, so panels are matched to slots through
            // GetVideoViewBasedOnSites.
            return ChangeConnectionBasedOnPredefinedVideoView(view, false);
        }

        /// <summary>
        /// This method will connect a new predefined view 
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public VideoView ChangeConnectionBasedOnPredefinedVideoView(VideoView view, bool isDisconnectedAllAlready)
        {
            MelveTix.AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->Change to pview=" + view.Name);
            // Calls of this method are serialized by m_predefinedViewLock. The mapping lock is
            // held only while the slots to disconnect are chosen and is released before they are
            // disconnected.
            lock (m_predefinedViewLock)
            {
                List<int> disconnectSDKList = new List<int>();
                lock (m_lockMappingTableReadWrite)
                {
                    #region Find connection which are positive
                    List<int> bookedVideoViewIndexList = new List<int>();
                    bool isCurrentSDKToVideoPanelBindingCanBeUsed = false;
                    bool isAlreadyDisconnectedNow = false;

                    // The loop index is a position in the table, not a slot number. The slot
                    // number queued for disconnect is sdkConnection.SDKIndex.
                    for (int currentSDKIndex = 0; currentSDKIndex < m_sdkConnectionInfoList.Count; currentSDKIndex++)
                    {
                        isCurrentSDKToVideoPanelBindingCanBeUsed = false;
                        isAlreadyDisconnectedNow = false;

                        SDKConnection sdkConnection = m_sdkConnectionInfoList[currentSDKIndex];
                        // A slot counts as already down only with request None and Disconnecting
                        // or Disconnected. Any pending request, including WaitForDisconnect, is
                        // treated as live and checked against the new view.
                        switch (sdkConnection.CurrentRequestConnectionState)
                        {
                            case SDKConnection.RequestConnectionState.None:
                                if (sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Disconnecting ||
                                    sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Disconnected)
                                {
                                    isAlreadyDisconnectedNow = true;
                                }
                                break;
                        }

                        #region For site which connection is valid and need to be disconnected
                        if (!isAlreadyDisconnectedNow)
                        {
                            // A live slot with a site stays connected only if some unbooked panel
                            // wants the same site (compared as integers) and camera, and the slot
                            // is Connected, Connecting or staged to connect. Each panel can keep
                            // at most one slot. Any other live slot with a site is queued for
                            // disconnect. A live slot with an empty site ID is neither kept nor
                            // queued.
                            if (sdkConnection.CurrentSiteID != "")
                            {
                                isCurrentSDKToVideoPanelBindingCanBeUsed = false;
                                for (int videoPanelIndex = 0; videoPanelIndex < view.Count; videoPanelIndex++)
                                {
                                    if (view.VideoPanels[videoPanelIndex].SiteID != "" &&
                                        Convert.ToInt32(sdkConnection.CurrentSiteID) == Convert.ToInt32(view.VideoPanels[videoPanelIndex].SiteID) &&
                                        sdkConnection.CurrentCamIndex == view.VideoPanels[videoPanelIndex].CamIndex &&
                                        !bookedVideoViewIndexList.Contains(videoPanelIndex))
                                    {
                                        switch (sdkConnection.CurrentRequestConnectionState)
                                        {
                                            case SDKConnection.RequestConnectionState.WaitForConnect:
                                            case SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther:
                                            case SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect:
                                                isCurrentSDKToVideoPanelBindingCanBeUsed = true;
                                                bookedVideoViewIndexList.Add(videoPanelIndex);
                                                break;
                                            case SDKConnection.RequestConnectionState.None:
                                                if (sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connected ||
                                                    sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connecting)
                                                {
                                                    isCurrentSDKToVideoPanelBindingCanBeUsed = true;
                                                    bookedVideoViewIndexList.Add(videoPanelIndex);
                                                }
                                                break;
                                        }
                                    }
                                    if (isCurrentSDKToVideoPanelBindingCanBeUsed)
                                    {
                                        break;
                                    }
                                }
                                if (!isCurrentSDKToVideoPanelBindingCanBeUsed)
                                {
                                    disconnectSDKList.Add(sdkConnection.SDKIndex);
                                }
                            }
                        }
                        #endregion

                    }
                    #endregion
                }

                //
                // Disconnect
                //
                for (int i = 0; i < disconnectSDKList.Count; i++)
                {
                    // ClearEvent runs before the disconnect only when the slot has a site and
                    // GetNumOfConnection returns 1 for it.
                    string currentConnectedSiteID = GetSiteIDFromSDK(disconnectSDKList[i]);
                    if (currentConnectedSiteID != "" && GetNumOfConnection(currentConnectedSiteID) == 1)
                    {
                        ClearEvent(disconnectSDKList[i]);
                    }
                    DisconnectCamBySDK(disconnectSDKList[i]);
                }
                AsyncLogWriter.logMessage(this, "Change video view, disconnect count=" + disconnectSDKList.Count);

                //
                // Connect
                //
                if (!isDisconnectedAllAlready)
                {
                    // With isDisconnectedAllAlready true, no slot matching is done and panels keep
                    // the SDKIndex values they came with.
                    view = GetVideoViewBasedOnSites(view);
                }

                List<RequestSDKConnection> requestSDKConnectionList = new List<RequestSDKConnection>();
                // Only panels with a site ID become requests, each carrying the panel's SDKIndex.
                for (int videoPanelIndex = 0; videoPanelIndex < view.Count; videoPanelIndex++)
                {
                    if (view.VideoPanels[videoPanelIndex].SiteID != "")
                    {
                        RequestSDKConnection requestSDKConnection = new RequestSDKConnection();
                        requestSDKConnection.SDKIndex = view.VideoPanels[videoPanelIndex].SDKIndex;
                        requestSDKConnection.SiteID = view.VideoPanels[videoPanelIndex].SiteID;
                        requestSDKConnection.CamIndex = view.VideoPanels[videoPanelIndex].CamIndex;
                        requestSDKConnectionList.Add(requestSDKConnection);
                    }
                }

                // An empty request list skips ConnectCamerasByList, and with it UpdateConnection.
                // Otherwise error messages are enabled for every requested slot.
                if (requestSDKConnectionList.Count != 0)
                {
                    ConnectCamerasByList(requestSDKConnectionList, true);
                }
                // The returned view is the one passed in, with panels carrying the SDKIndex values
                // assigned above.
                return view;
            }
        }
        #endregion
    }
}
