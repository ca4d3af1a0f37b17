/*
 * Caches setup details that a remote transmitter reports and offers methods that ask the
 * transmitter for them. Each request builds a RequestSetupPacket and hands it to the shared packet
 * sender. Replies arrive later through the packet router's request-setup event, where they are
 * parsed, dispatched by packet type, stored in fields and announced through events. Feature-list
 * work is handed to an owned FeatureListPacketManager, whose ready event is raised again from
 * here. Reset restores the cached values to their defaults, and Dispose removes both event
 * subscriptions and drops the feature manager.
 */
using System;
using FenriNia;
using MelveTix;

namespace GarraRex.NetworkManager
{
    public sealed class RequestSetupPacketManager
        : PacketManager, IDisposable
    {
    #region Constants
        /// <summary>
        /// Prefix reported by GetSerialNoPrefix until a transmitter-ID reply supplies one; Reset
        /// restores it.
        /// </summary>
        private const string DEFAULT_SERIAL_NO_PREFIX = "VTC";
        /// <summary>
        /// Length of the dial-back entry array built in the constructor, so entries are indexed 0
        /// to 3.
        /// </summary>
        public const int MAX_NUM_OF_DIAL_BACK_ENTRY = 4;
    #endregion

    #region Declaration
        public delegate void FeatureListReceiveEvent(object sender);
        public delegate void AdvancedSecurityModeReceiveEvent(object sender);
        public delegate void VersionInfoReceiveEvent(object sender);
        public delegate void TxerIDReceiveEvent(object sender);
        public delegate void ScheduledRecordingEnabledReceiveEvent(object sender, bool enabled);
        public delegate void ReqUserAccountPacketReceiveEvent(object sender);
        public delegate void AlarmEventSettingPacketReceiveEvent(object sender);
        public delegate void VideoSourceSettingPacketReceiveEvent(object sender);
        public delegate void TxerTimePacketReceiveEvent(object sender);
        /// <summary>
        /// Carries the whole raw packet buffer rather than a decoded value, so subscribers can read
        /// fields this class does not cache.
        /// </summary>
        public delegate void DecodedDataReceiveEvent(object sender, byte[] buffer);
        /// <summary>
        /// The data argument is the cached dial-back info object that the general-action reply was
        /// decoded into.
        /// </summary>
        public delegate void GeneralActionSettingPacketReceiveEvent(object sender, FenriNia.FenriNia.EventActions action, object data);
        /// <summary>
        /// All three flags come from one arm/disarm status reply, filled through ref parameters.
        /// </summary>
        public delegate void ArmDisarmEnabledPacketReceiveEvent(object sender, bool enabled, bool isDisarm, bool isScheduleEnabled);
        public delegate void ArmDisarmSettingsReceiveEvent(object sender, bool enabled, ArmDisarmType armDisarmType);
    #endregion

    #region Events
        public event FeatureListReceiveEvent OnFeatureListReceiveEvent;
        public event AdvancedSecurityModeReceiveEvent OnAdvancedSecurityModeReceiveEvent;
        public event VersionInfoReceiveEvent OnVersionInfoReceiveEvent;
        public event TxerIDReceiveEvent OnTxerIDReceiveEvent;
        public event ScheduledRecordingEnabledReceiveEvent OnScheduledRecordingEnabledReceiveEvent;
        public event ReqUserAccountPacketReceiveEvent OnReqUserAccountPacketReceiveEvent;
        public event AlarmEventSettingPacketReceiveEvent OnAlarmEventSettingPacketReceiveEvent;
        public event VideoSourceSettingPacketReceiveEvent OnVideoSourceSettingPacketReceiveEvent;
        public event TxerTimePacketReceiveEvent OnTxerTimePacketReceiveEvent;
        /// <summary>
        /// Raised for every valid packet after any type-specific event, including types the switch
        /// ignores or does not recognise.
        /// </summary>
        public event DecodedDataReceiveEvent OnDecodedDataReceiveEvent;
        public event GeneralActionSettingPacketReceiveEvent OnGeneralActionSettingPacketReceiveEvent;
        public event ArmDisarmEnabledPacketReceiveEvent OnArmDisarmEnabledPacketReceiveEvent;
        public event ArmDisarmSettingsReceiveEvent OnArmDisarmSettingsReceiveEvent;
    #endregion

        /// <summary>
        /// Stays empty until a transmitter-ID reply with GetAbsML() above 1 arrives; Reset empties
        /// it again.
        /// </summary>
        private string m_serialNo = String.Empty;
        private string m_serialNoPrefix = DEFAULT_SERIAL_NO_PREFIX;
        private FeatureListPacketManager m_featureListPacketManager;
        /// <summary>
        /// Filled field by field from a version-info reply; GetVersionInfo returns whatever is
        /// stored here, so it holds nothing reported until that reply arrives.
        /// </summary>
        private VersionInfo m_versionInfo;
        private bool m_isInAdvancedSecurityMode;
        /// <summary>
        /// Starts with all bits set (0xFFFF) and Reset puts it back, so this value is also what
        /// callers see before any video-source mask reply.
        /// </summary>
        private ushort m_currentVideoSource = UInt16.MaxValue;
        /// <summary>
        /// Holds the local time at construction or Reset until a transmitter-time reply replaces
        /// it.
        /// </summary>
        private DateTime m_currentTxerTime = System.DateTime.Now;
        /// <summary>
        /// Target of both action-setting decoders; its contents change whenever either reply type
        /// arrives.
        /// </summary>
        private DialBackInfo m_dialBackInfo;

        /// <summary>
        /// The inner feature manager gets the same socket client, sender and router, so its
        /// requests and replies share this connection.
        /// </summary>
        public RequestSetupPacketManager(SocketClient socketClient, PacketSender packetSender, PacketRouter packetRouter)
            :base(socketClient, packetSender, packetRouter)
        {
            m_featureListPacketManager = new FeatureListPacketManager(socketClient, packetSender, packetRouter);

            // Without this subscription no reply would reach the dispatcher below; Dispose removes
            // it again.
            m_packetRouter.OnRequestSetupPacketDataReceiveEvent += new PacketRouter.RequestSetupPacketDataReceiveEvent(m_packetRouter_OnRequestSetupPacketDataReceiveEvent);
            // Feature-list readiness is reported by the inner manager and relayed by the handler
            // below.
            m_featureListPacketManager.OnFeatureListReceiveEvent += new FeatureListPacketManager.FeatureListReceiveEvent(m_featureListPacketManager_OnFeatureListReadyEvent);
            
            m_dialBackInfo = new DialBackInfo();
            
            // Every entry starts disabled, with no retry limit and no retry delay, until an
            // action-setting reply fills the object in.
            m_dialBackInfo.Entry = new DialBackEntry[MAX_NUM_OF_DIAL_BACK_ENTRY];
            for (int i = 0; i < m_dialBackInfo.Entry.Length; i++)
            {
                m_dialBackInfo.Entry[i].Type = DialBackEntryTypes.Disabled;
                
                m_dialBackInfo.RetryCount = GeneralEventActionCount.NoLimit;
                m_dialBackInfo.RetryDuration = GeneralEventActionDelay.E0Sec;
            }
        }

        /// <summary>
        /// Re-raises the inner manager's event with this object as sender, so subscribers see this
        /// manager rather than the inner one.
        /// </summary>
        private void m_featureListPacketManager_OnFeatureListReadyEvent(object sender)
        {
            if (this.OnFeatureListReceiveEvent != null)
            {
                this.OnFeatureListReceiveEvent(this);
            }
        }
        
        /// <summary>
        /// Returns the cached copy from the last version-info reply; it does not send a request
        /// itself.
        /// </summary>
        public VersionInfo GetVersionInfo()
        {
            return m_versionInfo;
        }

        /// <summary>
        /// Unlike the SendReq methods this has no try/catch, so any exception from building or
        /// sending the packet reaches the caller.
        /// </summary>
        public void SendVersionInfo(VersionInfo versionInfo)
        {
            RequestSetupPacket requestSetupPacket = new RequestSetupPacket();

            requestSetupPacket.MakeVersionInfo(versionInfo);

            m_packetSender.SendPacket(requestSetupPacket);
        }

        /// <summary>
        /// Reflects the last advanced-security-mode reply whose GetAbsML() was above 1; false at
        /// start and after Reset.
        /// </summary>
        public bool IsInAdvancedSecurityMode()
        {
            return m_isInAdvancedSecurityMode;
        }

        public string GetSerialNo()
        {
            return m_serialNo;
        }

        public string GetSerialNoPrefix()
        {
            return m_serialNoPrefix;
        }

        public ushort GetVideoSource()
        {
            return m_currentVideoSource;
        }

        public DateTime GetTxerTime()
        {
            return m_currentTxerTime;
        }

        /// <summary>
        /// Parses the whole buffer as one packet. Invalid packets are dropped without raising any
        /// event, not even the decoded-data one. Any exception, including one thrown by a
        /// subscriber, is logged and swallowed, and the events still pending for that packet are
        /// then skipped.
        /// </summary>
        private void m_packetRouter_OnRequestSetupPacketDataReceiveEvent(object sender, byte[] buffer)
        {
            try
            {
                RequestSetupPacket requestSetupPacket = new RequestSetupPacket(buffer, 0, buffer.Length);

                if (requestSetupPacket.IsValidPacket() == Packet.VALID_PACKET)
                {
                    switch (requestSetupPacket.GetPacketType())
                    {
                        case RequestSetupPacket.TYPE_VERSION_INFO:  // Version Info
                            AsyncLogWriter.logMessage(this, "VERSION_INFO_PACKET in socket");
                            // Cached fields change only when GetAbsML() is above 1. With a value
                            // of 1 or less the event below still fires, and subscribers reading
                            // GetVersionInfo get the previous values.
                            if (requestSetupPacket.GetAbsML() > 1)
                            {
                                m_versionInfo.numOfCamera       = requestSetupPacket.GetNumOfCamera();
                                m_versionInfo.txerType          = requestSetupPacket.GetTxerType();
                                m_versionInfo.isSupportBS8418   = requestSetupPacket.IsSupportBS8418();
                                m_versionInfo.modelNum          = requestSetupPacket.GetModelNumber();
                                m_versionInfo.versionNo         = requestSetupPacket.GetFirmwareVersion();
                            }

                            // Each event is checked for null before it is raised, because raising
                            // an event with no subscribers would throw.
                            if (this.OnVersionInfoReceiveEvent != null)
                            {
                                this.OnVersionInfoReceiveEvent(this);
                            }

                            break;

                        case RequestSetupPacket.TYPE_TXER_ID:  // Transmitter ID
                            // Serial number and prefix are replaced together, and only when
                            // GetAbsML() is above 1.
                            if (requestSetupPacket.GetAbsML() > 1)
                            {
                                m_serialNo          = requestSetupPacket.GetSerialNo();
                                m_serialNoPrefix    = requestSetupPacket.GetSerialNoPrefix();
                            }

                            if (this.OnTxerIDReceiveEvent != null)
                            {
                                this.OnTxerIDReceiveEvent(this);
                            }

                            break;

                        case RequestSetupPacket.TYPE_VSA_MASK:  // Request VSA Mask
                            if (requestSetupPacket.GetAbsML() > 1)
                            {
                                // The mask comes back from GetVideoSource; with GetAbsML() of 1 or
                                // less the old mask, or 0xFFFF, stays.
                                m_currentVideoSource = requestSetupPacket.GetCurrentInstalledCamMask();
                            }

                            if (this.OnVideoSourceSettingPacketReceiveEvent != null)
                            {
                                this.OnVideoSourceSettingPacketReceiveEvent(this);
                            }

                            break;

                        case RequestSetupPacket.TYPE_TXER_TIME:  // Transmitter Time
                            AsyncLogWriter.logMessage(this, "TRANSMITTER_TIME_PACKET in socket");

                            if (requestSetupPacket.GetAbsML() > 1)
                            {
                                // Replaces the time captured at construction or Reset with the
                                // transmitter's reported time.
                                m_currentTxerTime = requestSetupPacket.GetCurrentTxerTime();
                            }

                            if (this.OnTxerTimePacketReceiveEvent != null)
                            {
                                this.OnTxerTimePacketReceiveEvent(this);
                            }

                            break;

                        // Three numeric types share one handler, and no payload is decoded here,
                        // so subscribers get only the sender and must read the raw buffer from the
                        // decoded-data event.
                        case 8:     // Alarm Event Settings
                        case 10:
                        case 11:
                            if (this.OnAlarmEventSettingPacketReceiveEvent != null)
                            {
                                this.OnAlarmEventSettingPacketReceiveEvent(this);
                            }

                            break;

                        case RequestSetupPacket.TYPE_USER_ACCOUNT:  // Reqest User Account
                            if (this.OnReqUserAccountPacketReceiveEvent != null)
                            {
                                this.OnReqUserAccountPacketReceiveEvent(this);
                            }

                            break;

                        case RequestSetupPacket.TYPE_REQ_ARM_DISARM_STATUS: // Req Arm/Disarm
                            // These start false and are overwritten through ref by the packet,
                            // then passed straight to subscribers without being cached.
                            bool enabled        = false;
                            bool isDisarm       = false;
                            bool isScheduled    = false;
                            requestSetupPacket.IsCurrentStatusArmed(ref enabled, ref isDisarm, ref isScheduled);

                            if (this.OnArmDisarmEnabledPacketReceiveEvent != null)
                            {
                                this.OnArmDisarmEnabledPacketReceiveEvent(this, enabled, isDisarm, isScheduled);
                            }

                            break;

                        case RequestSetupPacket.TYPE_ARM_DISARM_SETTING:    // Arm/Disarm Settings

                            // The event fires only when the packet reports itself as an arm/disarm
                            // setting; otherwise only the decoded-data event follows.
                            if (requestSetupPacket.IsArmDisarmSetting())
                            {
                                bool isEnabled          = false;
                                // Hardware is the starting value before the packet's ref call.
                                ArmDisarmType armType   = ArmDisarmType.Hardware;
                                requestSetupPacket.GetArmDisarmSettings(ref isEnabled, ref armType);

                                if (this.OnArmDisarmSettingsReceiveEvent != null)
                                {
                                    this.OnArmDisarmSettingsReceiveEvent(this, isEnabled, armType);
                                }
                            }

                            break;

                        case RequestSetupPacket.TYPE_EVENT_INDEPENDENT_ACTION_SETTING:  // Event Independent Action Settings
                            // Decodes into the cached dial-back info with the Shared action,
                            // whatever action was requested. No type-specific event fires, so
                            // subscribers learn of it only from the decoded-data event.
                            requestSetupPacket.GetEventIndependtActionSettings(FenriNia.FenriNia.EventActions.Shared, m_dialBackInfo);
                            break;

                        case RequestSetupPacket.TYPE_GENERAL_ACTION_SETTING:    // General Action Settings
                            // Decoded with the Shared action into the same dial-back object that
                            // is then handed to subscribers as the event data.
                            requestSetupPacket.GetGeneralActionSettings(FenriNia.FenriNia.EventActions.Shared, m_dialBackInfo);

                            if (this.OnGeneralActionSettingPacketReceiveEvent != null)
                            {
                                this.OnGeneralActionSettingPacketReceiveEvent(this, FenriNia.FenriNia.EventActions.Shared, m_dialBackInfo);
                            }

                            break;

                        // Accepted but ignored here; only the decoded-data event reports it.
                        case RequestSetupPacket.TYPE_NOTIFICATION_SETTING: // Not Used & Unknown
                            break;

                        case RequestSetupPacket.TYPE_SCHEDULED_RECORDING_ENABLED: // Schedule Recording Enabled

                            if (this.OnScheduledRecordingEnabledReceiveEvent != null)
                            {
                                // Read directly from the packet without a GetAbsML() check and not
                                // cached, so there is no getter for it.
                                this.OnScheduledRecordingEnabledReceiveEvent(this, requestSetupPacket.GetScheduleRecordingEnabled());
                            }

                            break;

                        case RequestSetupPacket.TYPE_ADVANCED_SECURITY_MODE:    // Advanced Security Mode

                            if (requestSetupPacket.GetAbsML() > 1)
                            {
                                m_isInAdvancedSecurityMode = requestSetupPacket.IsInAdvancedSecurityMode();
                            }

                            if (this.OnAdvancedSecurityModeReceiveEvent != null)
                            {
                                this.OnAdvancedSecurityModeReceiveEvent(this);
                            }

                            break;

                        case RequestSetupPacket.TYPE_FEATURE_LIST:  // Feature List
                            
                            // Decoding is left to the inner manager; no feature event fires from
                            // this case, so notification depends on the inner manager's own event.
                            if (requestSetupPacket.GetAbsML() > 1)
                            {
                                m_featureListPacketManager.DecodeFeaturesFromTx(requestSetupPacket);
                            }

                            break;
                        default:
                            break;
                    }

                    // Runs after the switch for every valid packet, so it fires after the
                    // type-specific event for the same buffer.
                    if (this.OnDecodedDataReceiveEvent != null)
                    {
                        this.OnDecodedDataReceiveEvent(this, buffer);
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Delegates to the inner manager; the reply comes back through the feature-list case
        /// above.
        /// </summary>
        public void SendReqFeatureList()
        {
            m_featureListPacketManager.GetFeaturesFromTx();
        }

        /// <summary>
        /// Unlike IsSupportFeature, this does not check the inner manager for null, so it depends
        /// on Dispose not having run.
        /// </summary>
        public bool IsSupportAdvancedSecurityModeFeature()
        {
            return m_featureListPacketManager.SupportFeature(GarraRex.NetworkManager.FeatureListPacketManager.FeatureCode.FEATURE_ADVANCED_SECURTY_MODE);
        }

        public bool IsSupportFeature(uint featureCode)
        {
            // Returns false after Dispose has cleared the inner manager, instead of throwing.
            return (m_featureListPacketManager != null && m_featureListPacketManager.SupportFeature(featureCode));
        }

        public bool IsRX33XSeries()
        {
            // The answer depends only on whether the auto-pairing feature code is present in the
            // last decoded feature list.
            return m_featureListPacketManager.SupportFeature(GarraRex.NetworkManager.FeatureListPacketManager.FeatureCode.FEATURE_AUTO_PAIRING);
        }

        /// <summary>
        /// Each SendReq method only sends; the answer arrives asynchronously through the dispatcher
        /// and its matching event. Failures are logged, not thrown.
        /// </summary>
        public void SendReqAdvancedSecurityMode()
        {
            try
            {
                RequestSetupPacket requestSetupPacket = new RequestSetupPacket(RequestSetupPacket.TYPE_ADVANCED_SECURITY_MODE); // Get advanced security mode
                m_packetSender.SendPacket(requestSetupPacket);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void SendReqArmDisarmStatus()
        {
            try
            {
                RequestSetupPacket requestArmDisarmPacket = new RequestSetupPacket(RequestSetupPacket.TYPE_REQ_ARM_DISARM_STATUS); // Request Arm/Disarm Status.
                m_packetSender.SendPacket(requestArmDisarmPacket);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void SendReqArmDisarmSettings()
        {
            try
            {
                // Unlike the other requests, this one passes two zero bytes after the type.
                RequestSetupPacket requestArmDisarmPacket = new RequestSetupPacket(RequestSetupPacket.TYPE_ARM_DISARM_SETTING, (byte)0, (byte)0); // Request Arm/Disarm Settings.
                m_packetSender.SendPacket(requestArmDisarmPacket);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void SendReqVersionInfo(byte[] uuid)
        {
            try
            {
                // The uuid bytes travel with the request; the reply updates the cached version
                // info in the dispatcher.
                RequestSetupPacket requestSetupPacket = new RequestSetupPacket(RequestSetupPacket.TYPE_VERSION_INFO, uuid); // VERSION INFO
                m_packetSender.SendPacket(requestSetupPacket);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void SendReqVideoSource()
        {
            try
            {
                RequestSetupPacket requestSetupPacket = new RequestSetupPacket(RequestSetupPacket.TYPE_VSA_MASK); // REQ VSA_MASK
                m_packetSender.SendPacket(requestSetupPacket);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void SendReqScheduleRecordingEnabled()
        {
            try
            {
                RequestSetupPacket requestSetupPacket = new RequestSetupPacket(RequestSetupPacket.TYPE_SCHEDULED_RECORDING_ENABLED);   // REQ Schedule Recording Enabled
                m_packetSender.SendPacket(requestSetupPacket);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void SendReqTxerID()
        {
            try
            {
                AsyncLogWriter.logMessage(this, "Send TRANSMITTER_ID_PACKET");
                RequestSetupPacket requestSetupPacket = new RequestSetupPacket(RequestSetupPacket.TYPE_TXER_ID);    // TRANSMITTER ID
                m_packetSender.SendPacket(requestSetupPacket);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void SendReqTxerTime()
        {
            try
            {
                RequestSetupPacket requestSetupPacket = new RequestSetupPacket(RequestSetupPacket.TYPE_TXER_TIME); // TRANSMITTER TIME
                m_packetSender.SendPacket(requestSetupPacket);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }
        
        public void SendReqEventIndependentActionSettings(FenriNia.FenriNia.EventActions action)
        {
            try
            {
                // The action enum is sent as a single byte, so its numeric value must fit in 0 to
                // 255.
                RequestSetupPacket requestSetupPacket = new RequestSetupPacket(RequestSetupPacket.TYPE_EVENT_INDEPENDENT_ACTION_SETTING, (byte)action); // REQ Event Independent Action Settings
                m_packetSender.SendPacket(requestSetupPacket);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void SendReqGeneralActionSettings(FenriNia.FenriNia.EventActions action)
        {
            try
            {
                // Same single-byte action encoding as above; the reply is decoded with the Shared
                // action.
                RequestSetupPacket requestSetupPacket = new RequestSetupPacket(RequestSetupPacket.TYPE_GENERAL_ACTION_SETTING, (byte)action); // REQ General Action Settings
                m_packetSender.SendPacket(requestSetupPacket);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Clears the feature list and the cached identity, security, video and time values. The
        /// version info, the dial-back info and all event subscriptions are left as they are.
        /// </summary>
        public void Reset()
        {
            m_featureListPacketManager.Reset();
            m_isInAdvancedSecurityMode  = false;
            m_serialNo                  = String.Empty;
            m_serialNoPrefix            = DEFAULT_SERIAL_NO_PREFIX;
            m_currentVideoSource        = UInt16.MaxValue;
            // Time goes back to the current local time, matching the value set at construction.
            m_currentTxerTime           = System.DateTime.Now;
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal by target and
        /// method. The inner manager is unsubscribed before it is disposed and then set to null,
        /// which later feature queries other than IsSupportFeature do not guard against.
        /// </summary>
        public void Dispose()
        {
            m_packetRouter.OnRequestSetupPacketDataReceiveEvent -= new PacketRouter.RequestSetupPacketDataReceiveEvent(m_packetRouter_OnRequestSetupPacketDataReceiveEvent);
            m_featureListPacketManager.OnFeatureListReceiveEvent -= new FeatureListPacketManager.FeatureListReceiveEvent(m_featureListPacketManager_OnFeatureListReadyEvent);
            
            m_featureListPacketManager.Dispose();
            
            m_featureListPacketManager = null;
        }
    }
}
