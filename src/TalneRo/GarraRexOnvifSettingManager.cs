/*
 * Connects callers to a GarraRexOnvifContainer for camera device, network, user, preset and
 * video-profile settings. Each public request method takes m_lockCallCommand, queues a Commands
 * entry for the camera identifier with a command type, and forwards the call to the container.
 * Each reply handler accepts a container reply only when CheckIsCorrectCommand matches one of the
 * types it expects, then calls RemoveFirstCommand and raises the matching public event. Some
 * requests fan out: one device-config query sends five container calls under a single command and
 * gathers the replies into a shared object. Create, Profile S get-config and reset commands share
 * a chain of create, stream/codec, range detail and set-configuration steps, using per-camera
 * dictionaries for the profile name, the last stream/codec reply and the fixed model settings read
 * by GetCodecNum.
 */
namespace TalneRo
{
    using System;
    using System.Collections.Generic;
    using GarraRex.Objects;
    using MelveTix;

    /// <summary>
    /// This manager queues one pending command per camera request and matches each container reply
    /// against that camera's head command. It also runs a multi-step chain that creates a default
    /// video profile when one is needed.
    /// </summary>
    internal class GarraRexOnvifSettingManager : GarraRexOnvifManager, IDisposable
    {
        // 宣告事件代理
        //
        public delegate void GetDeviceCapabilitiesEvent(string identifier, bool isSuccess, Capabilities capabilities);
        /// <summary>
        /// Each delegate here is the signature of one public event below. The identifier names the
        /// camera that the reply belongs to, and isSuccess is the container's flag, passed on
        /// unchanged except where a chain reports false in its place.
        /// </summary>
        public delegate void GetDeviceInfoEvent(string identifier, bool isSuccess, DeviceInfo siteInfo, OnvifErrorInfo errorInfo);
        /// <summary>
        /// Unlike the other delegates, this one carries only the gathered object, with no
        /// identifier and no success flag. The NTP handler raises it whenever the NTP reply
        /// completes a device-config command, even if that NTP reply failed.
        /// </summary>
        public delegate void GetOnvifDeviceConfigInfoEvent(OnvifDeviceConfigInfo onvifDeviceConfigInfo);
        public delegate void SetDeviceNTPEvent(string identifier, bool isSuccess);
        public delegate void SetDeviceDateTimeEvent(string identifier, bool isSuccess);
        public delegate void SetVideoConfigurationEvent(string identifier, bool isSuccess);
        public delegate void SetDeviceSystemDefaultEvent(string identifier, bool isSuccess);
        public delegate void SetDeviceSystemRestartEvent(string identifier, bool isSuccess);
        /// <summary>
        /// numOfConfig is the container's count only on the reset-failure path of an explicit
        /// reset; the set-configuration and chain-failure paths pass 0.
        /// </summary>
        public delegate void SetVideoConfigResetEvent(string identifier, bool isSuccess, int numOfConfig);
        /// <summary>
        /// Chain failure paths raise this with a null list, the basic handler can pass a new empty
        /// list, and otherwise the container's list is passed through.
        /// </summary>
        public delegate void GetVideoConfigurationEvent(string identifier, bool isSuccess, List<String> videoConfig);
        /// <summary>
        /// The container's detail replies also carry an OnvifErrorInfo, but this signature drops
        /// it, so only the log sees that error information.
        /// </summary>
        public delegate void GetVideoConfigurationDetailsEvent(string identifier, bool isSuccess, OnvifVideoConfigurationDetailObj onvifVideoConfigurationDetailObj);
        public delegate void GetVideoConfigurationRangeDetailsEvent(string identifier, bool isSuccess, OnvifVideoConfigurationRangeDetailsObj videoConfigurationRangeDetails);
        public delegate void GetVideoConfigurationStreamCodecEvent(string identifier, bool isSuccess, VideoConfigurationStreamCodecObj videoConfigurationStreamCodecObj);
        public delegate void SetDefaultGatewayEvent(string identifier, bool isSuccess);
        public delegate void SetNetworkInterfaceEvent(string identifier, bool isSuccess);
        public delegate void SetDeviceDNSEvent(string identifier, bool isSuccess);
        public delegate void SetDeviceHostNameEvent(string identifier, bool isSuccess);
        /// <summary>
        /// Most chain failure paths pass null for errorInfo. Only a failed reset or a second failed
        /// create forwards the container's error information.
        /// </summary>
        public delegate void CreateVideoConfigurationEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);
        public delegate void SetDeviceNetworkProtocolEvent(string identifier, bool isSuccess);
        /// <summary>
        /// The release reply has no success flag, so subscribers only learn that the reply for this
        /// camera arrived.
        /// </summary>
        public delegate void ReleaseDeviceEvent(string identifier);
        public delegate void CreateDeviceEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);
        public delegate void SetPresetPointEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);
        public delegate void RemovePresetPointEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);
        public delegate void CreateUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);
        /// <summary>
        /// userAccountList is the container's list, passed as received, whether or not isSuccess is
        /// set.
        /// </summary>
        public delegate void GetUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<UserAccountObj> userAccountList);
        public delegate void DeleteUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);
        public delegate void ModifyUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);
        public delegate void GetVideoResolutionEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<OnvifVideoResolutionObj> onvifVideoResolutionList);
        /// <summary>
        /// One Boolean per entry, in the container's order. This class does not read or reorder the
        /// list.
        /// </summary>
        public delegate void GetVideoBasicProtocolSupportEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<Boolean> protocolSupportList);
        /// <summary>
        /// This counter is shared across all cameras, not kept per identifier. Concurrent create
        /// chains on two cameras affect each other's retry decision.
        /// </summary>
        private int m_numOfOnvifVideoConfigurationCreationRetried;
        /// <summary>
        /// Keyed by camera identifier. The stream-codec handler writes the latest reply during a
        /// creation chain, even a failed one, before it checks success. The range-details handler
        /// reads it back to fill in the stream and codec profile of the configuration it builds.
        /// </summary>
        private Dictionary<string, VideoConfigurationStreamCodecObj> m_videoConfigurationStreamCodecObjs = new Dictionary<string, VideoConfigurationStreamCodecObj>();

        /// <summary>
        /// Each event is raised from inside a container reply handler, so subscribers run on the
        /// thread on which the container raises its own event. Every raise checks for a null
        /// subscriber list first.
        /// </summary>
        public event GetOnvifDeviceConfigInfoEvent OnGetOnvifDeviceConfigInfoEvent;
        public event GetDeviceInfoEvent OnGetDeviceInfoEvent;
        public event GetDeviceCapabilitiesEvent OnGetDeviceCapabilitiesEvent;
        public event SetDeviceNTPEvent OnSetDeviceNTPEvent;
        public event SetDeviceDateTimeEvent OnSetDeviceDateTimeEvent;
        public event SetVideoConfigurationEvent OnSetVideoConfigurationEvent;
        public event SetDeviceSystemDefaultEvent OnSetDeviceSystemDefaultEvent;
        public event SetDeviceSystemRestartEvent OnSetDeviceSystemRestartEvent;
        public event SetVideoConfigResetEvent OnSetVideoConfigurationsResetEvent;
        public event GetVideoConfigurationEvent OnGetVideoConfigurationEvent;
        public event GetVideoConfigurationDetailsEvent OnGetVideoConfigurationDetailsEvent;
        public event GetVideoConfigurationRangeDetailsEvent OnGetVideoConfigurationRangeDetailsEvent;
        public event GetVideoConfigurationStreamCodecEvent OnGetVideoConfigurationStreamCodecEvent;
        public event SetDefaultGatewayEvent OnSetDefaultGatewayEvent;
        public event SetNetworkInterfaceEvent OnSetNetworkInterfaceEvent;
        public event SetDeviceDNSEvent OnSetDeviceDNSEvent;
        public event SetDeviceHostNameEvent OnSetDeviceHostNameEvent;
        public event CreateVideoConfigurationEvent OnCreateVideoConfigurationEvent;
        public event SetDeviceNetworkProtocolEvent OnSetDeviceNetworkProtocolEvent;
        public event ReleaseDeviceEvent OnReleaseDeviceEvent;
        public event CreateDeviceEvent OnCreateDeviceEvent;
        public event SetPresetPointEvent OnSetPresetPointEvent;
        public event RemovePresetPointEvent OnRemovePresetPointEvent;
        public event CreateUserEvent OnCreateUserEvent;
        public event GetUserEvent OnGetUserEvent;
        public event DeleteUserEvent OnDeleteUserEvent;
        public event ModifyUserEvent OnModifyUserEvent;
        public event GetVideoResolutionEvent OnGetVideoResolutionEvent;
        public event GetVideoBasicProtocolSupportEvent OnGetVideoBasicProtocolSupportEvent;

        /// <summary>
        /// Maps a camera identifier to the fixed settings found for its manufacturer and model. The
        /// value may be null when no settings apply.
        /// </summary>
        private Dictionary<string, OnvifSettingFileSettings> FixedOnvifSettings = new Dictionary<string, OnvifSettingFileSettings>();
        /// <summary>
        /// One name per camera. CreateVideoConfiguration and an empty profile list set it, and
        /// GetVideoResolution uses the camera's last one (the default name before any).
        /// </summary>
        private Dictionary<string, string> m_createVideoConfigNames = new Dictionary<string, string>();
        /// <summary>
        /// This object is shared across all cameras and is never cleared. A report for one camera
        /// can carry fields left over from an earlier camera whose request failed.
        /// </summary>
        private OnvifDeviceConfigInfo m_onvifDeviceConfigInfo = new OnvifDeviceConfigInfo();
        private OnvifVideoConfigInfo m_onvifVideoConfigInfo = new OnvifVideoConfigInfo();

        /// <summary>
        /// Passes the container to the base constructor, then attaches one handler to each
        /// container event it relays. Dispose detaches exactly the same set, so a new container
        /// event needs a line in both places.
        /// </summary>
        public GarraRexOnvifSettingManager(GarraRexOnvifContainer garraRexOnvifContainer)
            : base(garraRexOnvifContainer)
        {
            m_garraRexOnvifContainer.OnGetDeviceInfoEvent += new GarraRexOnvifContainer.GetDeviceInfoEvent(m_garraRexOnvifContainer_OnGetDeviceInfoEvent);
            m_garraRexOnvifContainer.OnGetVideoConfigurationEvent += new GarraRexOnvifContainer.GetVideoConfigurationEvent(m_garraRexOnvifContainer_OnGetVideoConfigurationEvent);
            m_garraRexOnvifContainer.OnGetVideoBasicConfigurationEvent += new GarraRexOnvifContainer.GetVideoBasicConfigurationEvent(m_garraRexOnvifContainer_OnGetVideoBasicConfigurationEvent);
            m_garraRexOnvifContainer.OnGetVideoConfigurationRangeDetailsEvent += new GarraRexOnvifContainer.GetVideoConfigurationRangeDetailsEvent(m_garraRexOnvifContainer_OnGetVideoConfigurationRangeDetailsEvent);
            m_garraRexOnvifContainer.OnGetVideoConfigurationStreamCodecEvent += new GarraRexOnvifContainer.GetVideoConfigurationStreamCodecEvent(m_garraRexOnvifContainer_OnGetVideoConfigurationStreamCodecEvent);
            m_garraRexOnvifContainer.OnGetDeviceCapabilitiesEvent += new GarraRexOnvifContainer.GetDeviceCapabilitiesEvent(m_garraRexOnvifContainer_OnGetDeviceCapabilitiesEvent);
            m_garraRexOnvifContainer.OnGetDeviceDateTimeEvent += new GarraRexOnvifContainer.GetDeviceDateTimeEvent(m_garraRexOnvifContainer_OnGetDeviceDateTimeEvent);
            m_garraRexOnvifContainer.OnGetDeviceNTPEvent += new GarraRexOnvifContainer.GetDeviceNTPEvent(m_garraRexOnvifContainer_OnGetDeviceNTPEvent);
            m_garraRexOnvifContainer.OnGetNetworkConfigurationEvent += new GarraRexOnvifContainer.GetNetworkConfigurationEvent(m_garraRexOnvifContainer_OnGetNetworkConfigurationEvent);
            m_garraRexOnvifContainer.OnSetDefaultGatewayEvent += new GarraRexOnvifContainer.SetDefaultGatewayEvent(m_garraRexOnvifContainer_OnSetDefaultGatewayEvent);
            m_garraRexOnvifContainer.OnSetDeviceDNSEvent += new GarraRexOnvifContainer.SetDeviceDNSEvent(m_garraRexOnvifContainer_OnSetDeviceDNSEvent);
            m_garraRexOnvifContainer.OnSetDeviceHostNameEvent += new GarraRexOnvifContainer.SetDeviceHostNameEvent(m_garraRexOnvifContainer_OnSetDeviceHostNameEvent);
            m_garraRexOnvifContainer.OnSetDeviceSystemDefaultEvent += new GarraRexOnvifContainer.SetDeviceSystemDefaultEvent(m_garraRexOnvifContainer_OnSetDeviceSystemDefaultEvent);
            m_garraRexOnvifContainer.OnSetDeviceSystemRestartEvent += new GarraRexOnvifContainer.SetDeviceSystemRestartEvent(m_garraRexOnvifContainer_OnSetDeviceSystemRestartEvent);
            m_garraRexOnvifContainer.OnSetNetworkInterfaceEvent += new GarraRexOnvifContainer.SetNetworkInterfaceEvent(m_garraRexOnvifContainer_OnSetNetworkInterfaceEvent);
            m_garraRexOnvifContainer.OnSetDeviceNTPEvent += new GarraRexOnvifContainer.SetDeviceNTPEvent(m_garraRexOnvifContainer_OnSetDeviceNTPEvent);
            m_garraRexOnvifContainer.OnSetDeviceDateTimeEvent += new GarraRexOnvifContainer.SetDeviceDateTimeEvent(m_garraRexOnvifContainer_OnSetDeviceDateTimeEvent);
            m_garraRexOnvifContainer.OnCreateVideoConfigurationEvent += new GarraRexOnvifContainer.CreateVideoConfigurationEvent(m_garraRexOnvifContainer_OnCreateVideoConfigurationEvent);
            m_garraRexOnvifContainer.OnResetVideoConfigurationEvent += new GarraRexOnvifContainer.ResetVideoConfigurationEvent(m_garraRexOnvifContainer_OnResetVideoConfigurationEvent);
            m_garraRexOnvifContainer.OnSetVideoConfigurationEvent += new GarraRexOnvifContainer.SetVideoConfigurationEvent(m_garraRexOnvifContainer_OnSetVideoConfigurationEvent);
            m_garraRexOnvifContainer.OnGetVideoConfigurationDetailsEvent += new GarraRexOnvifContainer.GetVideoConfigurationDetailsEvent(m_garraRexOnvifContainer_OnGetVideoConfigurationDetailsEvent);
            m_garraRexOnvifContainer.OnGetVideoBasicConfigurationDetailsEvent += new GarraRexOnvifContainer.GetVideoBasicConfigurationDetailsEvent(m_garraRexOnvifContainer_OnGetVideoBasicConfigurationDetailsEvent);
            m_garraRexOnvifContainer.OnSetDeviceNetworkProtocolEvent += new GarraRexOnvifContainer.SetDeviceNetworkProtocolEvent(m_garraRexOnvifContainer_OnSetDeviceNetworkProtocolEvent);
            m_garraRexOnvifContainer.OnReleaseDeviceEvent += new GarraRexOnvifContainer.ReleaseDeviceEvent(m_garraRexOnvifContainer_OnReleaseDeviceEvent);
            m_garraRexOnvifContainer.OnCreateDeviceEvent += new GarraRexOnvifContainer.CreateDeviceEvent(m_garraRexOnvifContainer_OnCreateDeviceEvent);
            m_garraRexOnvifContainer.OnSetPresetPointEvent += new GarraRexOnvifContainer.SetPresetPointEvent(m_garraRexOnvifContainer_OnSetPresetPointEvent);
            m_garraRexOnvifContainer.OnRemovePresetPointEvent += new GarraRexOnvifContainer.RemovePresetPointEvent(m_garraRexOnvifContainer_OnRemovePresetPointEvent);
            m_garraRexOnvifContainer.OnCreateUserEvent += new GarraRexOnvifContainer.CreateUserEvent(m_garraRexOnvifContainer_OnCreateUserEvent);
            m_garraRexOnvifContainer.OnGetUserEvent += new GarraRexOnvifContainer.GetUserEvent(m_garraRexOnvifContainer_OnGetUserEvent);
            m_garraRexOnvifContainer.OnModifyUserEvent += new GarraRexOnvifContainer.ModifyUserEvent(m_garraRexOnvifContainer_OnModifyUserEvent);
            m_garraRexOnvifContainer.OnDeleteUserEvent += new GarraRexOnvifContainer.DeleteUserEvent(m_garraRexOnvifContainer_OnDeleteUserEvent);
            m_garraRexOnvifContainer.OnGetVideoResolutionEvent += new GarraRexOnvifContainer.GetVideoResolutionEvent(m_garraRexOnvifContainer_OnGetVideoResolutionEvent);
            m_garraRexOnvifContainer.OnGetVideoBasicProtocolSupportEvent += new GarraRexOnvifContainer.GetVideoBasicProtocolSupportEvent(m_garraRexOnvifContainer_OnGetVideoBasicProtocolSupportEvent);
        }

        /// <summary>
        /// Like most handlers below, this one is only a relay. A reply for any other pending type,
        /// or for a camera with nothing pending, falls through without an effect.
        /// </summary>
        private void m_garraRexOnvifContainer_OnGetVideoBasicProtocolSupportEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<bool> protocolSupportList)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.GetVideoBasicProtocolSupport))
            {
                // Each reply is only accepted when the camera's current pending command has the
                // matching type. When RemoveFirstCommand returns true the reply is dropped without
                // raising an event, so the caller's event only fires after a successful removal.
                if (RemoveFirstCommand(identifier)) { return; }

                if (OnGetVideoBasicProtocolSupportEvent != null) { OnGetVideoBasicProtocolSupportEvent(identifier, isSuccess, errorInfo, protocolSupportList); }
            }
        }

        /// <summary>
        /// The matching request asked for resolutions of GetCreateVideoConfigName's profile, and
        /// the list is forwarded without being checked.
        /// </summary>
        private void m_garraRexOnvifContainer_OnGetVideoResolutionEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<OnvifVideoResolutionObj> onvifVideoResolutionList)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.GetVideoResolution))
            {
                // As in every relay handler, a true result from RemoveFirstCommand ends the
                // handler before the event, so in that case subscribers never see this reply.
                if (RemoveFirstCommand(identifier)) { return; }

                if (OnGetVideoResolutionEvent != null) { OnGetVideoResolutionEvent(identifier, isSuccess, errorInfo, onvifVideoResolutionList); }
            }
        }

        /// <summary>
        /// The four user handlers share one shape. Their requests are queued with the last Commands
        /// argument set to false, and each forwards the container's error information unchanged.
        /// </summary>
        private void m_garraRexOnvifContainer_OnDeleteUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.DeleteUser))
            {
                if (RemoveFirstCommand(identifier)) { return; }

                if (OnDeleteUserEvent != null) { OnDeleteUserEvent(identifier, isSuccess, errorInfo); }
            }
        }

        private void m_garraRexOnvifContainer_OnModifyUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.ModifyUser))
            {
                if (RemoveFirstCommand(identifier)) { return; }

                 if (OnModifyUserEvent != null) { OnModifyUserEvent(identifier, isSuccess, errorInfo);  }
            }
        }

        /// <summary>
        /// The account list is passed on even when isSuccess is false. Subscribers must check the
        /// flag before they use the list.
        /// </summary>
        private void m_garraRexOnvifContainer_OnGetUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<UserAccountObj> userAccountList)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.GetUser))
            {
                if (RemoveFirstCommand(identifier)) { return; }

                if (OnGetUserEvent != null) { OnGetUserEvent(identifier, isSuccess, errorInfo, userAccountList); }
            }
        }

        private void m_garraRexOnvifContainer_OnCreateUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.CreateUser))
            {
                if (RemoveFirstCommand(identifier)) { return; }

                if (OnCreateUserEvent != null) { OnCreateUserEvent(identifier, isSuccess, errorInfo); }
            }
        }

        /// <summary>
        /// Matches only CreateDevice. The container's error information goes to subscribers so they
        /// can see why a device could not be created.
        /// </summary>
        private void m_garraRexOnvifContainer_OnCreateDeviceEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.CreateDevice))
            {
                if (RemoveFirstCommand(identifier)) { return; }

                if (OnCreateDeviceEvent != null) { OnCreateDeviceEvent(identifier, isSuccess, errorInfo); }
            }
        }

        /// <summary>
        /// The preset set and remove replies follow the same pattern. RecallPresetPoint queues
        /// nothing, so any recall reply from the container never reaches these handlers.
        /// </summary>
        private void m_garraRexOnvifContainer_OnRemovePresetPointEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.RemovePresetPoint))
            {
                if (RemoveFirstCommand(identifier)) { return; }

                if (OnRemovePresetPointEvent != null) { OnRemovePresetPointEvent(identifier, isSuccess, errorInfo); }
            }
        }

        private void m_garraRexOnvifContainer_OnSetPresetPointEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.SetPresetPoint))
            {
                if (RemoveFirstCommand(identifier)) { return; }

                if (OnSetPresetPointEvent != null) { OnSetPresetPointEvent(identifier, isSuccess, errorInfo);  }
            }
        }

        /// <summary>
        /// The type checked is SetReleaseDevice, which is the type that ReleaseDevice queues.
        /// Because the reply has no flag, there is nothing to log.
        /// </summary>
        private void m_garraRexOnvifContainer_OnReleaseDeviceEvent(string identifier)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.SetReleaseDevice))
            {
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnReleaseDeviceEvent != null) { OnReleaseDeviceEvent(identifier); }
            }
        }

        private void m_garraRexOnvifContainer_OnSetDeviceNetworkProtocolEvent(string identifier, bool isSuccess)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.SetNetworkProtocol))
            {
                // LogError runs before RemoveFirstCommand, so the outcome is logged even when the
                // reply then goes no further. null stands in for error information that this reply
                // does not carry.
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnSetDeviceNetworkProtocolEvent", null);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnSetDeviceNetworkProtocolEvent != null) { OnSetDeviceNetworkProtocolEvent(identifier, isSuccess); }
            }
        }

        /// <summary>
        /// Accepted only under GetConfigDetail. The error information is logged and then dropped
        /// from the event, so subscribers see only the flag and the detail object.
        /// </summary>
        private void m_garraRexOnvifContainer_OnGetVideoBasicConfigurationDetailsEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, OnvifVideoConfigurationDetailObj onvifVideoConfigurationDetailObj)
        {
            // Basic and Profile S detail replies share the GetConfigDetail command type and the
            // same outgoing event.
            if (CheckIsCorrectCommand(identifier, CommandTypes.GetConfigDetail))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetVideoBasicConfigurationDetailsEvent", errorInfo);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnGetVideoConfigurationDetailsEvent != null) { OnGetVideoConfigurationDetailsEvent(identifier, isSuccess, onvifVideoConfigurationDetailObj); }
            }
        }

        /// <summary>
        /// Same body as the basic detail handler apart from the logged method name. Which of the
        /// two replies depends on the mode passed to GetVideoConfigDetail.
        /// </summary>
        private void m_garraRexOnvifContainer_OnGetVideoConfigurationDetailsEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, OnvifVideoConfigurationDetailObj onvifVideoConfigurationDetailObj)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.GetConfigDetail))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetVideoConfigurationDetailsEvent", errorInfo);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnGetVideoConfigurationDetailsEvent != null) { OnGetVideoConfigurationDetailsEvent(identifier, isSuccess, onvifVideoConfigurationDetailObj); }    
            }
            
        }

        /// <summary>
        /// One container reply serves four pending types: a direct SetVideoConfig, and the final
        /// step of the get-config, create and reset chains. Those chains reach it because the
        /// range-details handler sends SetVideoConfiguration without queueing a command of its own.
        /// </summary>
        private void m_garraRexOnvifContainer_OnSetVideoConfigurationEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.SetVideoConfig))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnSetVideoConfigurationEvent", errorInfo);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnSetVideoConfigurationEvent != null) { OnSetVideoConfigurationEvent(identifier, isSuccess); }
            }
            else if (CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifVideoConfig))
            {
                // In a get-config chain the set is the last step of creating the missing default
                // profile. On success the list is fetched again while the command stays pending,
                // and the get-config handler then reports the new list.
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnSetVideoConfigurationEvent", errorInfo);
                if (isSuccess)
                {
                    // This re-fetch always uses the Profile S call, which routes its reply to the
                    // handler that can start a creation chain again if the list is still empty.
                    m_garraRexOnvifContainer.GetVideoConfiguration(identifier);
                }
                else
                {
                    // A failed set ends the get-config chain as a failed list request with a null
                    // list, not as a create failure.
                    if (RemoveFirstCommand(identifier)) { return; }
                    if (OnGetVideoConfigurationEvent != null) { OnGetVideoConfigurationEvent(identifier, false, null); }
                }
            }
            else if (CheckIsCorrectCommand(identifier, CommandTypes.CreateVideoConfig))
            {
                // An explicit create ends here with the set's flag but with null error
                // information, even when the container supplied error information.
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnSetVideoConfigurationEvent", errorInfo);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnCreateVideoConfigurationEvent != null) { OnCreateVideoConfigurationEvent(identifier, isSuccess, null); }
            }
            else if (CheckIsCorrectCommand(identifier, CommandTypes.SetVideoConfigReset))
            {
                // The reset chain ends with this set-configuration result. The number of
                // configurations is not known here, so 0 is reported.
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnSetVideoConfigurationsResetEvent != null) { OnSetVideoConfigurationsResetEvent(identifier, isSuccess, 0); }
            }
        }

        private void m_garraRexOnvifContainer_OnResetVideoConfigurationEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, int numOfConfig)
        {
            // Both an explicit create and a get-config that found no profiles reach this handler
            // through the creation chain. The reset is followed by a recreate under the same name.
            if (CheckIsCorrectCommand(identifier, CommandTypes.CreateVideoConfig) || CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifVideoConfig))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnResetVideoConfigurationEvent", errorInfo);
                if (isSuccess)
                {
                    // Incrementing before the recreate marks this as the retry attempt. The create
                    // handler then gives up on the next failure instead of resetting again.
                    m_numOfOnvifVideoConfigurationCreationRetried++;
                    // The recreate reuses the camera's create name. For a get-config chain that
                    // name is the default profile name stored when the empty list arrived.
                    m_garraRexOnvifContainer.CreateVideoConfiguration(identifier, GetCreateVideoConfigName(identifier));
                }
                else
                {
                    AsyncLogWriter.logError(this, "Cannot reset video configuration", AsyncLogWriter.DebugFilterTypes.VIDEO_ONVIF, AsyncLogWriter.DebugFilterLevels.ERROR);
                    
                    // After a failed reset, the pending type decides the report. A create gets the
                    // container's error information, and a get-config gets a failed result with a
                    // null list.
                    if(CheckIsCorrectCommand(identifier, CommandTypes.CreateVideoConfig))
                    {  
                        if (RemoveFirstCommand(identifier)) { return; }
                        if (OnCreateVideoConfigurationEvent != null) { OnCreateVideoConfigurationEvent(identifier, isSuccess, errorInfo); }
                    }
                    else if (CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifVideoConfig))
                    {
                        if (RemoveFirstCommand(identifier)) { return; }
                        if (OnGetVideoConfigurationEvent != null) { OnGetVideoConfigurationEvent(identifier, false, null); }
                    }    
                }
            }
            else if (CheckIsCorrectCommand(identifier, CommandTypes.SetVideoConfigReset))
            {
                // An explicit reset follows the same recreate path as the creation chains. The
                // create that follows uses this camera's stored name, or the default name when
                // none has been stored.
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnResetVideoConfigurationEvent", errorInfo);
                if (isSuccess)
                {
                    // Incrementing here means a create failure after an explicit reset gives up
                    // and reports instead of resetting a second time.
                    m_numOfOnvifVideoConfigurationCreationRetried++;
                    m_garraRexOnvifContainer.CreateVideoConfiguration(identifier, GetCreateVideoConfigName(identifier));
                }
                else
                {
                    if (RemoveFirstCommand(identifier)) { return; }
                    // This is the only path that forwards the container's numOfConfig. Every later
                    // step of the reset chain reports 0.
                    if (OnSetVideoConfigurationsResetEvent != null) { OnSetVideoConfigurationsResetEvent(identifier, isSuccess, numOfConfig); }
                }
            }
        }

        private void m_garraRexOnvifContainer_OnCreateVideoConfigurationEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            // This handler serves three chains that all create a profile under the camera's
            // create name: explicit create, get-config with no profiles, and video config reset.
            if (CheckIsCorrectCommand(identifier, CommandTypes.CreateVideoConfig) || CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifVideoConfig) || CheckIsCorrectCommand(identifier, CommandTypes.SetVideoConfigReset))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnCreateVideoConfigurationEvent", errorInfo);
                if (isSuccess)
                {
                    // Success clears the retry count and continues the default-profile chain:
                    // create, then stream/codec, then range detail, then set configuration.
                    m_numOfOnvifVideoConfigurationCreationRetried = 0;
                    // Asks for the stream and codec options of the new profile. The reply comes to
                    // the stream-codec handler while the same command is still pending, so that
                    // handler knows which chain it serves.
                    m_garraRexOnvifContainer.GetVideoConfigurationStreamCodec(identifier, GetCreateVideoConfigName(identifier));
                }
                else
                {
                    AsyncLogWriter.logError(this, "Cannot create video configuration,m_numOfOnvifVideoConfigurationCreation=" + m_numOfOnvifVideoConfigurationCreationRetried,
                                            AsyncLogWriter.DebugFilterTypes.VIDEO_ONVIF, AsyncLogWriter.DebugFilterLevels.ERROR);

                    // The retry counter allows exactly one reset-and-recreate cycle. When it is 0,
                    // this first failure triggers a reset, and the reset handler increments the
                    // counter before creating again. A second failure finds it nonzero, clears it
                    // and reports failure to whichever command owns the chain.
                    if (m_numOfOnvifVideoConfigurationCreationRetried == 0)
                    {
                        // Nothing is removed, so the reset reply still finds the chain's own
                        // command pending and can recreate or report.
                        m_garraRexOnvifContainer.ResetVideoConfiguration(identifier);
                    }
                    else
                    {
                        // Clearing the shared counter here leaves the next chain, on any camera,
                        // with its single reset-and-retry available again.
                        m_numOfOnvifVideoConfigurationCreationRetried = 0;

                        if (CheckIsCorrectCommand(identifier, CommandTypes.CreateVideoConfig))
                        {
                            if (RemoveFirstCommand(identifier)) { return; }
                            // This is the only failure report in the create handler that carries
                            // error information. The get-config and reset chains report a null
                            // list or 0.
                            if (OnCreateVideoConfigurationEvent != null) { OnCreateVideoConfigurationEvent(identifier, false, errorInfo); }
                        }
                        else if (CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifVideoConfig))
                        {
                            if (RemoveFirstCommand(identifier)) { return; }
                            if (OnGetVideoConfigurationEvent != null) { OnGetVideoConfigurationEvent(identifier, false, null); }
                        }
                        else if (CheckIsCorrectCommand(identifier, CommandTypes.SetVideoConfigReset))
                        {
                            if (RemoveFirstCommand(identifier)) { return; }
                            if (OnSetVideoConfigurationsResetEvent != null) { OnSetVideoConfigurationsResetEvent(identifier, false, 0); }
                        }
                    }
                }
            }
            // The result of this call is discarded. It has no effect here unless
            // CheckIsCorrectCommand has side effects of its own.
            CheckIsCorrectCommand(identifier, CommandTypes.CreateVideoConfig);
        }

        /// <summary>
        /// The date/time, NTP, network interface, restart, factory default, host name, DNS and
        /// gateway handlers share one shape. Each logs with no error information, stops on a true
        /// removal result, and forwards only the success flag.
        /// </summary>
        private void m_garraRexOnvifContainer_OnSetDeviceDateTimeEvent(string identifier, bool isSuccess)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.SetDeviceDateTime))
            {
                // The date/time reply carries no payload here, so the flag alone reaches
                // subscribers.
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnSetDeviceDateTimeEvent", null);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnSetDeviceDateTimeEvent != null) { OnSetDeviceDateTimeEvent(identifier, isSuccess); }
            }
        }

        private void m_garraRexOnvifContainer_OnSetDeviceNTPEvent(string identifier, bool isSuccess)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.SetDeviceNTP))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnSetDeviceNTPEvent", null);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnSetDeviceNTPEvent != null) { OnSetDeviceNTPEvent(identifier, isSuccess); }
            }
        }

        private void m_garraRexOnvifContainer_OnSetNetworkInterfaceEvent(string identifier, bool isSuccess)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.SetDeviceNetworkInterface))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnSetNetworkInterfaceEvent", null);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnSetNetworkInterfaceEvent != null) { OnSetNetworkInterfaceEvent(identifier, isSuccess); }
            }
        }

        /// <summary>
        /// A successful restart reply only means the container accepted the request. This class
        /// keeps no state about whether the camera came back.
        /// </summary>
        private void m_garraRexOnvifContainer_OnSetDeviceSystemRestartEvent(string identifier, bool isSuccess)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.SetDeviceRestart))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnSetDeviceSystemRestartEvent", null);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnSetDeviceSystemRestartEvent != null) { OnSetDeviceSystemRestartEvent(identifier, isSuccess); }
            }
        }

        /// <summary>
        /// The factory-default type chosen in the request is not echoed back. Subscribers get the
        /// identifier and the flag.
        /// </summary>
        private void m_garraRexOnvifContainer_OnSetDeviceSystemDefaultEvent(string identifier, bool isSuccess)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.SetDeviceFactoryDefault))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnSetDeviceSystemDefaultEvent", null);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnSetDeviceSystemDefaultEvent != null) { OnSetDeviceSystemDefaultEvent(identifier, isSuccess); }
            }
        }

        private void m_garraRexOnvifContainer_OnSetDeviceHostNameEvent(string identifier, bool isSuccess)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.SetHostName))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnSetDeviceHostNameEvent", null);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnSetDeviceHostNameEvent != null) { OnSetDeviceHostNameEvent(identifier, isSuccess); }
            }
        }

        /// <summary>
        /// Like the gateway and host-name handlers, this one changes no field of the shared
        /// device-config object.
        /// </summary>
        private void m_garraRexOnvifContainer_OnSetDeviceDNSEvent(string identifier, bool isSuccess)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.SetDNS))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnSetDeviceDNSEvent", null);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnSetDeviceDNSEvent != null) { OnSetDeviceDNSEvent(identifier, isSuccess); }
            }
        }

        private void m_garraRexOnvifContainer_OnSetDefaultGatewayEvent(string identifier, bool isSuccess)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.SetDefaultGateway))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnSetDefaultGatewayEvent", null);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnSetDefaultGatewayEvent != null) { OnSetDefaultGatewayEvent(identifier, isSuccess); }
            }
        }

        /// <summary>
        /// Network configuration is never requested on its own here. Under any pending type other
        /// than GetOnvifDeviceConfig the reply is ignored.
        /// </summary>
        private void m_garraRexOnvifContainer_OnGetNetworkConfigurationEvent(string identifier, bool isSuccess, NetworkConfiguration networkConfiguration)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifDeviceConfig))
            {
                // A failed network reply only logs. MyNetworkConfiguration keeps whatever an
                // earlier reply stored.
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetNetworkConfigurationEvent", null);
                // The network reply only stores data and never removes the command.
                if (isSuccess) { m_onvifDeviceConfigInfo.MyNetworkConfiguration = networkConfiguration; }
            } 
        }

        private void m_garraRexOnvifContainer_OnGetDeviceNTPEvent(string identifier, bool isSuccess, DeviceNTP deviceNTP)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifDeviceConfig))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetDeviceNTPEvent", null);
                // Removal comes before the NTP value is stored, so a true removal result discards
                // this NTP value as well as the event.
                if (RemoveFirstCommand(identifier)) { return; }
                // This reply is the one that completes the whole device-config command. Whatever
                // the other replies stored by now is reported, and failed parts keep their earlier
                // values.
                if (isSuccess) { m_onvifDeviceConfigInfo.MyDeviceNTP = deviceNTP; }
                // The same shared object is passed on each time. Subscribers that keep it see
                // later device-config replies change its fields.
                if (OnGetOnvifDeviceConfigInfoEvent != null) { OnGetOnvifDeviceConfigInfoEvent(m_onvifDeviceConfigInfo); }
            }
        }

        private void m_garraRexOnvifContainer_OnGetDeviceDateTimeEvent(string identifier, bool isSuccess, DeviceDateTime deviceDateTime)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifDeviceConfig))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetDeviceDateTimeEvent", null);
                // The date/time part only stores. A failure leaves the previous MyDeviceDateTime
                // in place.
                if (isSuccess) { m_onvifDeviceConfigInfo.MyDeviceDateTime = deviceDateTime; }
            }
        }

        /// <summary>
        /// Capabilities replies belong to two requests. The five-part device-config query only
        /// stores them, while GetDeviceCapabilities removes its command and raises an event. A
        /// failed reply under device-config stores nothing and raises nothing.
        /// </summary>
        private void m_garraRexOnvifContainer_OnGetDeviceCapabilitiesEvent(string identifier, bool isSuccess, Capabilities capabilities)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifDeviceConfig))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetDeviceCapabilitiesEvent", null);
                // The return only skips the rest of the method. It does not raise an event,
                // because the NTP reply completes this command.
                if (isSuccess) { m_onvifDeviceConfigInfo.MyCapabilities = capabilities; return; }
            }
            else if (CheckIsCorrectCommand(identifier, CommandTypes.GetDeviceCapabilities))
            {
                // The standalone path forwards the capabilities object with the flag, whether or
                // not the reply succeeded.
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnGetDeviceCapabilitiesEvent != null) { OnGetDeviceCapabilitiesEvent(identifier, isSuccess, capabilities); }
            }
        }

        /// <summary>
        /// Inside a creation chain this reply picks the stream, codec and profile for the range
        /// request. Under GetStreamCodec it is forwarded to subscribers unchanged.
        /// </summary>
        private void m_garraRexOnvifContainer_OnGetVideoConfigurationStreamCodecEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, VideoConfigurationStreamCodecObj videoConfigurationStreamCodecObj)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.CreateVideoConfig) || CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifVideoConfig) || CheckIsCorrectCommand(identifier, CommandTypes.SetVideoConfigReset))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetVideoConfigurationStreamCodecEvent", errorInfo);
                // The result is kept so the range-details step can fill in the stream and profile
                // for the new configuration.
                m_videoConfigurationStreamCodecObjs[identifier] = videoConfigurationStreamCodecObj;
                // The range request below indexes VideoStreamList[0] and the chosen codec's
                // ProfileList[0], so both are checked to be non-empty.
                if (isSuccess && (videoConfigurationStreamCodecObj.VideoCodecList.Count > 0) && (videoConfigurationStreamCodecObj.VideoStreamList.Count > 0)
                    && (videoConfigurationStreamCodecObj.VideoCodecList[GetCodecNum(identifier, videoConfigurationStreamCodecObj)].ProfileList.Count > 0))
                {
                    // GetCodecNum was already used in the condition above, so the chosen codec's
                    // profile list is known to be non-empty. For example, with codec X offering
                    // one profile and codec Y offering none, a fixed setting that selects Y sends
                    // the chain down the failure path.
                    int codecNum = 0;
                    // A fixed codec setting for this camera's model can steer the choice away from
                    // the first codec. Otherwise index 0 is used.
                    codecNum=GetCodecNum(identifier, videoConfigurationStreamCodecObj);
                    // Only the first stream and the chosen codec's first profile are used. With
                    // streams A then B and codecs X then Y, where the fixed setting matches Y, the
                    // request carries A, Y and Y's first profile.
                    m_garraRexOnvifContainer.GetVideoConfigurationRangeDetail(identifier, GetCreateVideoConfigName(identifier), videoConfigurationStreamCodecObj.VideoStreamList[0], videoConfigurationStreamCodecObj.VideoCodecList[codecNum].Codec, videoConfigurationStreamCodecObj.VideoCodecList[codecNum].ProfileList[0]);
                }
                else
                {
                    // This path covers both a failed reply and a successful reply with no codecs,
                    // no streams or no profiles. Each chain then reports failure with null or zero
                    // data.
                    if (CheckIsCorrectCommand(identifier, CommandTypes.CreateVideoConfig))
                    {
                        if (RemoveFirstCommand(identifier)) { return; }
                        if (OnCreateVideoConfigurationEvent != null) { OnCreateVideoConfigurationEvent(identifier, false, null); }
                    }
                    else if (CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifVideoConfig))
                    {
                        if (RemoveFirstCommand(identifier)) { return; }
                        if (OnGetVideoConfigurationEvent != null) { OnGetVideoConfigurationEvent(identifier, false, null); }
                    }
                    else if (CheckIsCorrectCommand(identifier, CommandTypes.SetVideoConfigReset))
                    {
                        if (RemoveFirstCommand(identifier)) { return; }
                        if (OnSetVideoConfigurationsResetEvent != null) { OnSetVideoConfigurationsResetEvent(identifier, false, 0); }
                    }
                }
            }
            else if (CheckIsCorrectCommand(identifier, CommandTypes.GetStreamCodec))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetVideoConfigurationStreamCodecEvent", errorInfo);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnGetVideoConfigurationStreamCodecEvent != null) { OnGetVideoConfigurationStreamCodecEvent(identifier, isSuccess, videoConfigurationStreamCodecObj); }
            }
        }

        /// <summary>
        /// Inside a creation chain, a successful reply turns the reported ranges into a concrete
        /// configuration and sends it. Under GetRangeDetail it is forwarded to subscribers
        /// unchanged.
        /// </summary>
        private void m_garraRexOnvifContainer_OnGetVideoConfigurationRangeDetailsEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, OnvifVideoConfigurationRangeDetailsObj videoConfigurationRangeDetails)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.CreateVideoConfig) || CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifVideoConfig) || CheckIsCorrectCommand(identifier, CommandTypes.SetVideoConfigReset))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetVideoConfigurationRangeDetailsEvent", errorInfo);

                // This info message is written for every chain reply, successful or not, and it
                // does not name the camera.
                AsyncLogWriter.logMessage(this, "Create video config, get video configuraiton range detail", AsyncLogWriter.DebugFilterTypes.VIDEO_ONVIF, AsyncLogWriter.DebugFilterLevels.INFO);
                if (isSuccess)
                {
                    // Frame rate is set to the camera's maximum, truncated to an int.
                    int frameRate = videoConfigurationRangeDetails.MaxFrameRate;
                    // Quality is half the width of the range, not its midpoint. For example,
                    // MinQuality 1 and MaxQuality 10 give (10 - 1) / 2 = 4, where the midpoint
                    // would be 5.5. Because the int cast applies before the division, the result
                    // is truncated.
                    int quality = (int)(videoConfigurationRangeDetails.MaxQuality - videoConfigurationRangeDetails.MinQuality) / 2;
                    OnvifVideoConfigurationDetailObj newOnvifVideoConfigurationDetailObj = new OnvifVideoConfigurationDetailObj();
                    // CodecProfile comes from the codec that GetCodecNum picked for the range
                    // request, so it belongs to VideoCodec, which is taken from the range details.
                    VideoConfigurationStreamCodecObj streamCodecObj = m_videoConfigurationStreamCodecObjs[identifier];
                    // GetCodecNum runs again on the stored reply. It returns the same index as in
                    // the stream-codec step unless this camera's fixed settings changed between
                    // the two replies.
                    newOnvifVideoConfigurationDetailObj.CodecProfile = streamCodecObj.VideoCodecList[GetCodecNum(identifier, streamCodecObj)].ProfileList[0];

                    newOnvifVideoConfigurationDetailObj.FrameRate = frameRate;
                    // The name is read from the per-camera map, so the configuration written is
                    // the one the chain created.
                    newOnvifVideoConfigurationDetailObj.Name = GetCreateVideoConfigName(identifier);
                    newOnvifVideoConfigurationDetailObj.Quality = quality;
                    // The codec comes from the range reply, while the stream and codec profile
                    // come from the stored stream/codec reply.
                    newOnvifVideoConfigurationDetailObj.VideoCodec = videoConfigurationRangeDetails.VideoCodec;
                    newOnvifVideoConfigurationDetailObj.VideoStream = streamCodecObj.VideoStreamList[0];

                    // No SetVideoConfig command is queued here. The set-configuration reply
                    // therefore still matches the chain's own command type and takes that chain's
                    // branch.
                    m_garraRexOnvifContainer.SetVideoConfiguration(identifier, newOnvifVideoConfigurationDetailObj);
                }
                else
                {
                    // On failure the chain's own command type picks the event. Each report carries
                    // false and null data.
                    if (CheckIsCorrectCommand(identifier, CommandTypes.CreateVideoConfig))
                    {
                        if (RemoveFirstCommand(identifier)) { return; }
                        if (OnCreateVideoConfigurationEvent != null) { OnCreateVideoConfigurationEvent(identifier, false, null); }
                    }
                    else if (CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifVideoConfig))
                    {
                        if (RemoveFirstCommand(identifier)) { return; }
                        if (OnGetVideoConfigurationEvent != null) { OnGetVideoConfigurationEvent(identifier, false, null); }
                    }
                    else if (CheckIsCorrectCommand(identifier, CommandTypes.GetRangeDetail))
                    {
                        if (RemoveFirstCommand(identifier)) { return; }
                        if (OnGetVideoConfigurationRangeDetailsEvent != null) { OnGetVideoConfigurationRangeDetailsEvent(identifier, false, null); }
                    }
                    else if (CheckIsCorrectCommand(identifier, CommandTypes.SetVideoConfigReset))
                    {
                        if (RemoveFirstCommand(identifier)) { return; }
                        if (OnSetVideoConfigurationsResetEvent != null) { OnSetVideoConfigurationsResetEvent(identifier, false, 0); }
                    }
                }
            }
            else if (CheckIsCorrectCommand(identifier, CommandTypes.GetRangeDetail))
            {
                // A standalone range request is queued as GetRangeDetail, so its reply is relayed
                // without building or sending a configuration.
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetVideoConfigurationRangeDetailsEvent", errorInfo);
                if (RemoveFirstCommand(identifier)) { return; }
                if (OnGetVideoConfigurationRangeDetailsEvent != null) { OnGetVideoConfigurationRangeDetailsEvent(identifier, isSuccess, videoConfigurationRangeDetails); }
            }
        }

        /// <summary>
        /// This is the reply for GetVideoConfig in basic mode. Every path removes the command and
        /// reports, so the pending get-config never waits on a further step.
        /// </summary>
        private void m_garraRexOnvifContainer_OnGetVideoBasicConfigurationEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<String> videoConfig)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifVideoConfig))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetVideoBasicConfigurationEvent", errorInfo);
                if (isSuccess)
                {
                    // Basic mode never creates a default profile. An empty list is reported as a
                    // success with an empty list.
                    if (videoConfig.Count == 0)
                    {
                        if (RemoveFirstCommand(identifier)) { return; }
                        // A new empty list is reported instead of the container's list; since that
                        // list is empty too, subscribers see the same content.
                        if (OnGetVideoConfigurationEvent != null) { OnGetVideoConfigurationEvent(identifier, true, new List<string>()); }
                    }
                    else
                    {
                        if (RemoveFirstCommand(identifier)) { return; }
                        if (OnGetVideoConfigurationEvent != null) { OnGetVideoConfigurationEvent(identifier, true, videoConfig); }
                    }
                }
                else
                {
                    if (RemoveFirstCommand(identifier)) { return; }
                    // On failure the container's list is passed through as received, alongside the
                    // false flag.
                    if (OnGetVideoConfigurationEvent != null) { OnGetVideoConfigurationEvent(identifier, false, videoConfig); }
                }
            }
        }

        /// <summary>
        /// This is the Profile S reply for GetVideoConfig, and also the re-fetch that a get-config
        /// chain makes after it has created its default profile.
        /// </summary>
        private void m_garraRexOnvifContainer_OnGetVideoConfigurationEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<String> videoConfig)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifVideoConfig))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetVideoConfigurationEvent", errorInfo);
                if (isSuccess)
                {
                    // When a camera reports no profiles, one is created under the default name and
                    // the command stays pending. The user only sees the list once the create chain
                    // has finished and the list has been fetched again.
                    if (videoConfig.Count == 0)
                    {
                        // Clearing the shared counter gives this chain its single reset-and-retry
                        // even if an earlier chain left the counter nonzero.
                        m_numOfOnvifVideoConfigurationCreationRetried = 0;
                        // Storing the name lets every later chain step, and GetVideoResolution,
                        // use the default profile name for this camera.
                        m_createVideoConfigNames[identifier] = OnvifKeyword.DEFAULT_ONVIF_PROFILE_NAME;
                        m_garraRexOnvifContainer.CreateVideoConfiguration(identifier, OnvifKeyword.DEFAULT_ONVIF_PROFILE_NAME);
                    }
                    else
                    {
                        // A non-empty list, including one fetched again after a creation chain,
                        // ends the get-config command here.
                        if (RemoveFirstCommand(identifier)) { return; }
                        if (OnGetVideoConfigurationEvent != null) { OnGetVideoConfigurationEvent(identifier, true, videoConfig); }
                    }
                }
                else
                {
                    if (RemoveFirstCommand(identifier)) { return; }
                    if (OnGetVideoConfigurationEvent != null) { OnGetVideoConfigurationEvent(identifier, false, videoConfig); }
                }
            }
        }

        /// <summary>
        /// Serves a direct GetDeviceInfo request and the device-info part of the device-config
        /// query. Both branches refresh the fixed settings for this camera's manufacturer and
        /// model.
        /// </summary>
        private void m_garraRexOnvifContainer_OnGetDeviceInfoEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, DeviceInfo deviceInfo)
        {
            if (CheckIsCorrectCommand(identifier, CommandTypes.GetDeviceInfo))
            {
                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetDeviceInfoEvent", errorInfo);
                // The command is removed before the map update, but the event still fires with the
                // data afterwards.
                if (RemoveFirstCommand(identifier)) { return; }
                if (isSuccess)
                {
                    // The per-camera fixed settings are refreshed on every successful device-info
                    // reply, so a model change after a replaced camera is picked up. GetCodecNum
                    // reads this map.
                    if (FixedOnvifSettings.ContainsKey(identifier))
                    {
                        // Whatever HandleForFixedOnvifVideoSettings returns is stored, null
                        // included. GetCodecNum treats a null entry like a missing one and uses
                        // index 0.
                        FixedOnvifSettings[identifier] = HandleForFixedOnvifVideoSettings(deviceInfo.Manufacturer, deviceInfo.Model);
                    }
                    else
                    {
                        FixedOnvifSettings.Add(identifier, HandleForFixedOnvifVideoSettings(deviceInfo.Manufacturer, deviceInfo.Model));
                    }
                }

                // This return has no effect because it is the last statement in that branch.
                if (OnGetDeviceInfoEvent != null) { OnGetDeviceInfoEvent(identifier, isSuccess, deviceInfo, errorInfo); return; }
            }
            else if (CheckIsCorrectCommand(identifier, CommandTypes.GetOnvifDeviceConfig))
            {
                // The GetOnvifDeviceConfig request also calls GetDeviceInfo, so its reply fills
                // the same fixed-settings map as a direct device-info request.
                if (isSuccess)
                {
                    if (FixedOnvifSettings.ContainsKey(identifier))
                    {
                        FixedOnvifSettings[identifier] = HandleForFixedOnvifVideoSettings(deviceInfo.Manufacturer, deviceInfo.Model);
                    }
                    else
                    {
                        FixedOnvifSettings.Add(identifier, HandleForFixedOnvifVideoSettings(deviceInfo.Manufacturer, deviceInfo.Model));
                    }
                }

                LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetDeviceInfoEvent", errorInfo);
                // Nothing is raised in this branch. The NTP reply later reports the object that
                // now holds this device information.
                if (isSuccess) { m_onvifDeviceConfigInfo.MyDeviceInfo = deviceInfo; }
            }
        }

        /////////////////////////
        // Send the commands
        /////////////////////////
        public bool CreateDevice(string identifier, string username, string password)
        {
            // Queueing and sending happen under one lock, so a reply cannot arrive and be matched
            // before its command is in the queue. This holds if the reply arrives on another
            // thread that takes the same lock.
            lock (m_lockCallCommand)
            {
                // The command is queued before the container call. The handler can therefore match
                // a reply that the container raises while this call is still running on the same
                // thread.
                AddCommand(new Commands(identifier, CommandTypes.CreateDevice, "DeviceCreate", true));
                m_garraRexOnvifContainer.CreateDevice(identifier, username, password);
            }
            // The result is always true. The actual outcome arrives only through
            // OnCreateDeviceEvent.
            return true;
        }

        /// <summary>
        /// Queued as SetReleaseDevice, which the release reply handler checks for.
        /// </summary>
        public bool ReleaseDevice(string identifier)
        {
            lock (m_lockCallCommand)
            {
                AddCommand(new Commands(identifier, CommandTypes.SetReleaseDevice, "DeviceRelease", true));
                m_garraRexOnvifContainer.ReleaseDevice(identifier);
            }
            return true;
        }

        /// <summary>
        /// Besides raising OnGetDeviceInfoEvent, the reply refreshes this camera's fixed settings,
        /// which later creation chains read through GetCodecNum.
        /// </summary>
        public bool GetDeviceInfo(string identifier)
        {
            lock (m_lockCallCommand)
            {
                AddCommand(new Commands(identifier, CommandTypes.GetDeviceInfo, "DeviceInformation", true));
                m_garraRexOnvifContainer.GetDeviceInfo(identifier);
            }
            return true;
        }

        /// <summary>
        /// The mode chooses which container call is made and so which handler replies. Any other
        /// mode value queues the command without sending anything, and it stays pending.
        /// </summary>
        public bool GetVideoConfig(string identifier, OnvifOperationModes operationMode)
        {
            lock (m_lockCallCommand)
            {
                // Queued before the mode switch, so the command is pending whichever container
                // call follows.
                AddCommand(new Commands(identifier, CommandTypes.GetOnvifVideoConfig, "VideoConfiguration", true));

                switch (operationMode)
                {
                    case OnvifOperationModes.OnvifBasicMode:
                        // Basic-mode replies go to the handler that never creates a default
                        // profile.
                        m_garraRexOnvifContainer.GetVideoBasicConfiguration(identifier);
                        break;

                    case OnvifOperationModes.OnvifProfileSMode:
                        // Profile S replies go to the handler that starts the creation chain when
                        // the camera reports no profiles.
                        m_garraRexOnvifContainer.GetVideoConfiguration(identifier);
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Queued as GetStreamCodec, so the stream-codec reply skips the creation chain and is
        /// relayed with the name the caller gave.
        /// </summary>
        public bool GetVideoStreamCodec(string identifier, string videoConfigName)
        {
            lock (m_lockCallCommand)
            {
                AddCommand(new Commands(identifier, CommandTypes.GetStreamCodec, "VideoConfigurationStreamCodec", true));
                m_garraRexOnvifContainer.GetVideoConfigurationStreamCodec(identifier, videoConfigName);
            }
            return true;
        }

        /// <summary>
        /// As with GetVideoConfig, an unlisted mode leaves a queued command with no request behind
        /// it.
        /// </summary>
        public bool GetVideoConfigDetail(string identifier, string videoConfigName, OnvifOperationModes operationMode)
        {
            lock (m_lockCallCommand)
            {
                // Both detail container calls reply under GetConfigDetail, so one command type
                // covers either mode.
                AddCommand(new Commands(identifier, CommandTypes.GetConfigDetail, "VideoConfigurationDetail", true));

                switch (operationMode)
                {
                    case OnvifOperationModes.OnvifBasicMode:
                        m_garraRexOnvifContainer.GetVideoBasicConfigurationDetail(identifier, videoConfigName);
                        break;

                    case OnvifOperationModes.OnvifProfileSMode:
                        m_garraRexOnvifContainer.GetVideoConfigurationDetail(identifier, videoConfigName);
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Queued as GetRangeDetail. The range reply handler then relays the ranges instead of
        /// building and sending a configuration.
        /// </summary>
        public bool GetVideoRangeDetail(string identifier, string videoConfigName, string streamName, string codecName, string profileName)
        {
            lock (m_lockCallCommand)
            {
                AddCommand(new Commands(identifier, CommandTypes.GetRangeDetail, "VideoConfigurationRangeDetail", true));
                m_garraRexOnvifContainer.GetVideoConfigurationRangeDetail(identifier, videoConfigName, streamName, codecName, profileName);
            }
            return true;
        }

        /// <summary>
        /// This sends five requests under a single pending command. Only the NTP reply removes the
        /// command and raises the event, so the info, capabilities, date/time and network replies
        /// are assumed to arrive before it. Any reply after the NTP one no longer matches and is
        /// dropped.
        /// </summary>
        public bool GetOnvifDeviceConfigInfo(string identifier)
        {
            lock (m_lockCallCommand)
            {
                AddCommand(new Commands(identifier, CommandTypes.GetOnvifDeviceConfig, "DeviceNTP", true));

                // This is the container's GetDeviceInfo, not this class's method, so no second
                // command is queued.
                m_garraRexOnvifContainer.GetDeviceInfo(identifier);
                m_garraRexOnvifContainer.GetDeviceCapabilities(identifier);
                m_garraRexOnvifContainer.GetDeviceDateTime(identifier);
                m_garraRexOnvifContainer.GetDeviceNetworkOptions(identifier);
                // NTP is requested last because its reply completes the command. The other four
                // replies must already have arrived for their data to be included.
                m_garraRexOnvifContainer.GetDeviceNTP(identifier);
            }
            return true;
        }

        /// <summary>
        /// A standalone capabilities request. If a device-config command is still pending ahead of
        /// it, the reply is stored into that device-config object instead.
        /// </summary>
        public bool GetDeviceCapabilities(string identifier)
        {
            lock (m_lockCallCommand)
            {
                AddCommand(new Commands(identifier, CommandTypes.GetDeviceCapabilities, "DeviceCapabilities", true));
                m_garraRexOnvifContainer.GetDeviceCapabilities(identifier);
            }
            return true;
        }

        /// <summary>
        /// The set methods from here to SetDeviceSetHostName each queue one command and make one
        /// container call. Their replies only carry a success flag.
        /// </summary>
        public bool SetDefaultGateway(string identifier, string defaultGateway)
        {
            lock (m_lockCallCommand)
            {
                AddCommand(new Commands(identifier, CommandTypes.SetDefaultGateway, "DeviceDefaultGateway", true));
                m_garraRexOnvifContainer.SetDefaultGateway(identifier, defaultGateway);
            }
            return true;
        }

        public bool SetDeviceNetworkProtocol(string identifier, List<NetworkProtocol> networkProtocolList)
        {
            lock (m_lockCallCommand)
            {
                // The protocol list is passed to the container as given. This class neither copies
                // nor checks it.
                AddCommand(new Commands(identifier, CommandTypes.SetNetworkProtocol, "DeviceNetworkProtocols", true));
                m_garraRexOnvifContainer.SetDeviceNetworkProtocol(identifier, networkProtocolList);
            }
            return true;
        }

        public bool SetDeviceDateTime(string identifier, DeviceDateTime deviceDateTime)
        {
            lock (m_lockCallCommand)
            {
                // The reply handler for this command reports only a flag and does not re-read the
                // camera's date and time.
                AddCommand(new Commands(identifier, CommandTypes.SetDeviceDateTime, "DeviceSystemDateTime", true));
                m_garraRexOnvifContainer.SetDeviceDateTime(identifier, deviceDateTime);
            }
            return true;    
        }

        public bool SetDeviceFactoryDefault(string identifier, FactoryDefaultType factoryDefaultType)
        {
            lock (m_lockCallCommand)
            {
                // The command type is SetDeviceFactoryDefault, which the system-default reply
                // handler checks for.
                AddCommand(new Commands(identifier, CommandTypes.SetDeviceFactoryDefault, "DeviceSystemFacotryDefault", true));
                m_garraRexOnvifContainer.SetDeviceFactoryDefault(identifier, factoryDefaultType);
            }
            return true;  
        }

        public bool SetDeviceNetworkInterface(string identifier, NetworkInterface networkInterface)
        {
            lock (m_lockCallCommand)
            {
                // Queued as SetDeviceNetworkInterface to match the network-interface reply
                // handler.
                AddCommand(new Commands(identifier, CommandTypes.SetDeviceNetworkInterface, "DeviceNetworkInterface", true));
                m_garraRexOnvifContainer.SetDeviceNetworkInterface(identifier, networkInterface);
            }
            return true;
        }

        public bool SetDeviceNTP(string identifier, DeviceNTP deviceNTP)
        {
            lock (m_lockCallCommand)
            {
                AddCommand(new Commands(identifier, CommandTypes.SetDeviceNTP, "DeviceNTP", true));
                m_garraRexOnvifContainer.SetDeviceNTP(identifier, deviceNTP);
            }
            return true;
        }

        public bool SetDNS(string identifier, DNSObj dNSObj)
        {
            lock (m_lockCallCommand)
            {
                AddCommand(new Commands(identifier, CommandTypes.SetDNS, "DeviceDNS", true));
                m_garraRexOnvifContainer.SetDNS(identifier, dNSObj);
            }
            return true;
        }

        public bool SetDeviceRestart(string identifier)
        {
            lock (m_lockCallCommand)
            {
                // Queued as SetDeviceRestart to match the restart reply handler.
                AddCommand(new Commands(identifier, CommandTypes.SetDeviceRestart, "DeviceSystemReboot", true));
                m_garraRexOnvifContainer.SetDeviceRestart(identifier);
            }
            return true;
        }

        /// <summary>
        /// Unlike CreateVideoConfiguration, this method neither clears the shared retry count nor
        /// stores a profile name. The recreate after the reset therefore uses the camera's earlier
        /// name, or the default name.
        /// </summary>
        public bool SetVideoConfigReset(string identifier)
        {
            lock (m_lockCallCommand)
            {
                // The reset reply leads to a create, then stream/codec, range detail and set
                // configuration. The set-configuration reply then reports the result with 0
                // configurations.
                AddCommand(new Commands(identifier, CommandTypes.SetVideoConfigReset, "VideoConfigurationsReset", true));
                m_garraRexOnvifContainer.SetVideoConfigReset(identifier);   
            }
            return true;
        }

        public bool SetDeviceSetHostName(string identifier, HostName hostName)
        {
            lock (m_lockCallCommand)
            {
                AddCommand(new Commands(identifier, CommandTypes.SetHostName, "DeviceHostName", true));
                m_garraRexOnvifContainer.SetHostName(identifier, hostName);
            }
            return true;
        }

        /// <summary>
        /// This resets the shared retry count and the camera's profile name before queueing. The
        /// container's create reply then drives the chain in the handlers above.
        /// </summary>
        public bool CreateVideoConfiguration(string identifier, string videoConfigName)
        {
            lock (m_lockCallCommand)
            {
                // This must run before the request is sent, so the first failure triggers the
                // reset-and-retry instead of giving up.
                m_numOfOnvifVideoConfigurationCreationRetried = 0;
                // Stored before the container call so that every chain step, and later
                // GetVideoResolution calls, use this name for this camera.
                m_createVideoConfigNames[identifier] = videoConfigName;
                AddCommand(new Commands(identifier, CommandTypes.CreateVideoConfig, "VideoConfigurationCreate", true));
                // The reply comes to the create handler. A failure there resets and retries once
                // before it reports.
                m_garraRexOnvifContainer.CreateVideoConfiguration(identifier, videoConfigName);
            }
            return true; 
        }

        /// <summary>
        /// A direct set queues SetVideoConfig, so its reply takes the first branch of the
        /// set-configuration handler and does not continue any chain.
        /// </summary>
        public bool SetVideoConfiguration(string identifier, OnvifVideoConfigurationDetailObj onvifVideoConfigurationDetailObj)
        {
            lock (m_lockCallCommand)
            {
                // The last Commands argument is false here and for preset and user commands, but
                // true elsewhere. Its effect is decided by the Commands type.
                AddCommand(new Commands(identifier, CommandTypes.SetVideoConfig, "VideoConfigurationSet", false));
                m_garraRexOnvifContainer.SetVideoConfiguration(identifier, onvifVideoConfigurationDetailObj);    
            }
            return true;
        }

        /// <summary>
        /// This is a direct pass-through and does not use the command queue or the lock.
        /// </summary>
        public bool GetIsVideoDecoderReady(string identifier)
        {
            // The result is whatever the container returns for this camera. No event follows.
            return m_garraRexOnvifContainer.GetIsVideoDecoderReady(identifier);
        }

        /// <summary>
        /// Recall is not queued as a command, so no reply handler or event follows it.
        /// </summary>
        public bool RecallPresetPoint(string identifier, int presetPointIndex)
        {
            // The container's return value is passed back directly, unlike the queued methods,
            // which always return true.
            return m_garraRexOnvifContainer.RecallPresetPoint(identifier, presetPointIndex);
        }

        public bool SetPresetPoint(string identifier, int presetPointIndex)
        {
            lock (m_lockCallCommand)
            {
                // The command name comes from an OnvifKeyword constant rather than a string
                // literal. Matching still relies only on the SetPresetPoint type.
                AddCommand(new Commands(identifier, CommandTypes.SetPresetPoint, OnvifKeyword.kPTZPresetPositionSet, false));
                m_garraRexOnvifContainer.SetPresetPoint(identifier, presetPointIndex);
            }
            return true; 
        }

        public bool RemovePresetPoint(string identifier, int presetPointIndex)
        {
            lock (m_lockCallCommand)
            {
                // Queued as RemovePresetPoint, which the remove-preset reply handler checks for.
                AddCommand(new Commands(identifier, CommandTypes.RemovePresetPoint, OnvifKeyword.kPTZPresetRemove, false));
                m_garraRexOnvifContainer.RemovePresetPoint(identifier, presetPointIndex); 
            }
            return true;
        }

        public bool CreateUser(string identifier, UserAccountObj userAccountObj)
        {
            lock (m_lockCallCommand)
            {
                // The account object goes to the container as given. The outcome arrives through
                // OnCreateUserEvent.
                AddCommand(new Commands(identifier, CommandTypes.CreateUser, "DeviceUserCreate", false));
                m_garraRexOnvifContainer.CreateUser(identifier, userAccountObj);    
            }
            return true;
        }

        public bool GetUser(string identifier)
        {
            lock (m_lockCallCommand)
            {
                // The account list arrives later through OnGetUserEvent, not as this method's
                // result.
                AddCommand(new Commands(identifier, CommandTypes.GetUser, "DeviceGetUsers", false));
                m_garraRexOnvifContainer.GetUser(identifier); 
            }
            return true;
        }

        public bool ModifyUser(string identifier, UserAccountObj userAccountObj)
        {
            lock (m_lockCallCommand)
            {
                // The reply reports only the flag and error information; the modified account is
                // not echoed back.
                AddCommand(new Commands(identifier, CommandTypes.ModifyUser, "DeviceUserModify", false));
                m_garraRexOnvifContainer.ModifyUser(identifier, userAccountObj);
            }
            return true;
        }

        public bool DeleteUser(string identifier, UserAccountObj userAccountObj)
        {
            lock (m_lockCallCommand)
            {
                // As with the other user commands, the last Commands argument is false here.
                AddCommand(new Commands(identifier, CommandTypes.DeleteUser, "DeviceUserDelete", false));
                m_garraRexOnvifContainer.DeleteUser(identifier, userAccountObj);
            }
            return true; 
        }


        /// <summary>
        /// A new settings-files manager is made on each call. The lookup is by manufacturer and
        /// model only.
        /// </summary>
        private OnvifSettingFileSettings HandleForFixedOnvifVideoSettings(string manufacturer, string model)
        {
            OnvifSettingsFilesManager onvifSettingsFilesManager = new OnvifSettingsFilesManager();
            // Nothing is cached, so each successful device-info reply looks the model up again.
            return onvifSettingsFilesManager.GetOnvifSettingFileSettings(manufacturer, model);
        }

        private string GetCreateVideoConfigName(string identifier)
        {
            string name;
            // Falls back to the default profile name for a camera that has had neither a create
            // nor an empty profile list. For example, SetVideoConfigReset on such a camera
            // recreates under the default name.
            return m_createVideoConfigNames.TryGetValue(identifier, out name) ? name : OnvifKeyword.DEFAULT_ONVIF_PROFILE_NAME;
        }

        /// <summary>
        /// Returns the index of the first codec the camera offers that appears in the fixed codec
        /// list for its model. Underscores in the fixed names are compared as dots, and the
        /// comparison ignores case. The result is 0 when the camera has no fixed settings, its
        /// codec is not fixed, or nothing matches.
        /// </summary>
        public int GetCodecNum(string identifier, VideoConfigurationStreamCodecObj videoConfigurationStreamCodecObj)
        {
            if (FixedOnvifSettings.ContainsKey(identifier))
            {
                OnvifSettingFileSettings FixedOnvifSetting = FixedOnvifSettings[identifier];
                // A false IsCodecFixed returns 0 at once without reading CodecList.
                if (FixedOnvifSetting != null && FixedOnvifSetting.IsCodecFixed)
                {
                    // The outer loop runs over the camera's codecs, so the camera's order decides
                    // ties. If the camera offers X then Y and the fixed list names Y then X, the
                    // result is 0, because X is met first.
                    for (int codecIdx = 0; codecIdx < videoConfigurationStreamCodecObj.VideoCodecList.Count; codecIdx++)
                    {
                        for (int fixedCodecIdx = 0; fixedCodecIdx < FixedOnvifSetting.CodecList.Count; fixedCodecIdx++)
                        {
                            // For example, a fixed entry written with underscores matches a camera
                            // codec whose text uses dots, regardless of case.
                            if (videoConfigurationStreamCodecObj.VideoCodecList[codecIdx].Codec.ToString().ToUpper() ==
                                FixedOnvifSetting.CodecList[fixedCodecIdx].ToString().Replace('_', '.').ToUpper())
                            {
                                // The index refers to the camera's list, so callers can use it
                                // directly on VideoCodecList.
                                return codecIdx;
                            }
                        }
                    }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
            // Reached when fixed codecs are configured but none of the camera's codecs matches, so
            // the first codec is used.
            return 0;
        }


        public bool GetVideoResolution(string identifier)
        {
            lock (m_lockCallCommand)
            {
                AddCommand(new Commands(identifier, CommandTypes.GetVideoResolution, "VideoConfigResolutionsDetail", true));
                // This uses this camera's last created or defaulted profile name, not a name the
                // caller supplies.
                m_garraRexOnvifContainer.GetVideoResolution(identifier, GetCreateVideoConfigName(identifier));
            }
            return true;
        }

        public bool GetVideoBasicProtocolSupport(string identifier, string configName)
        {
            lock (m_lockCallCommand)
            {
                AddCommand(new Commands(identifier, CommandTypes.GetVideoBasicProtocolSupport, "VideoBasicProtocolSupport", true));
                // Unlike GetVideoResolution, this method passes the profile name that the caller
                // supplies.
                m_garraRexOnvifContainer.GetVideoBasicProtocolSupport(identifier, configName);
            }
            return true;
        }
        
        /// <summary>
        /// This drops every pending command for the camera, so replies still in flight no longer
        /// match and are ignored.
        /// </summary>
        public  bool RemoveCommand ( string identifier )
        {
            lock (m_lockCallCommand)
            {
                // This runs under the same lock as queueing. It clears only the pending commands;
                // the per-camera name, stream/codec and fixed-settings maps and the shared retry
                // count stay as they are.
                DeleteAllCommand(identifier);
            }
            return true;
        }

        /////////////////////////
        // Dispose
        /////////////////////////
        public void Dispose()
        {
            // Each removal builds a new delegate for the same method on this instance. Delegate
            // equality matches it to the one added in the constructor, so the removal takes
            // effect.
            m_garraRexOnvifContainer.OnGetDeviceInfoEvent -= new GarraRexOnvifContainer.GetDeviceInfoEvent(m_garraRexOnvifContainer_OnGetDeviceInfoEvent);
            m_garraRexOnvifContainer.OnGetVideoConfigurationEvent -= new GarraRexOnvifContainer.GetVideoConfigurationEvent(m_garraRexOnvifContainer_OnGetVideoConfigurationEvent);
            m_garraRexOnvifContainer.OnGetVideoBasicConfigurationEvent -= new GarraRexOnvifContainer.GetVideoBasicConfigurationEvent(m_garraRexOnvifContainer_OnGetVideoBasicConfigurationEvent);
            m_garraRexOnvifContainer.OnGetVideoConfigurationRangeDetailsEvent -= new GarraRexOnvifContainer.GetVideoConfigurationRangeDetailsEvent(m_garraRexOnvifContainer_OnGetVideoConfigurationRangeDetailsEvent);
            m_garraRexOnvifContainer.OnGetVideoConfigurationStreamCodecEvent -= new GarraRexOnvifContainer.GetVideoConfigurationStreamCodecEvent(m_garraRexOnvifContainer_OnGetVideoConfigurationStreamCodecEvent);
            m_garraRexOnvifContainer.OnGetDeviceCapabilitiesEvent -= new GarraRexOnvifContainer.GetDeviceCapabilitiesEvent(m_garraRexOnvifContainer_OnGetDeviceCapabilitiesEvent);
            m_garraRexOnvifContainer.OnGetDeviceDateTimeEvent -= new GarraRexOnvifContainer.GetDeviceDateTimeEvent(m_garraRexOnvifContainer_OnGetDeviceDateTimeEvent);
            m_garraRexOnvifContainer.OnGetDeviceNTPEvent -= new GarraRexOnvifContainer.GetDeviceNTPEvent(m_garraRexOnvifContainer_OnGetDeviceNTPEvent);
            m_garraRexOnvifContainer.OnGetNetworkConfigurationEvent -= new GarraRexOnvifContainer.GetNetworkConfigurationEvent(m_garraRexOnvifContainer_OnGetNetworkConfigurationEvent);
            m_garraRexOnvifContainer.OnSetDefaultGatewayEvent -= new GarraRexOnvifContainer.SetDefaultGatewayEvent(m_garraRexOnvifContainer_OnSetDefaultGatewayEvent);
            m_garraRexOnvifContainer.OnSetDeviceDNSEvent -= new GarraRexOnvifContainer.SetDeviceDNSEvent(m_garraRexOnvifContainer_OnSetDeviceDNSEvent);
            m_garraRexOnvifContainer.OnSetDeviceHostNameEvent -= new GarraRexOnvifContainer.SetDeviceHostNameEvent(m_garraRexOnvifContainer_OnSetDeviceHostNameEvent);
            m_garraRexOnvifContainer.OnSetDeviceSystemDefaultEvent -= new GarraRexOnvifContainer.SetDeviceSystemDefaultEvent(m_garraRexOnvifContainer_OnSetDeviceSystemDefaultEvent);
            m_garraRexOnvifContainer.OnSetDeviceSystemRestartEvent -= new GarraRexOnvifContainer.SetDeviceSystemRestartEvent(m_garraRexOnvifContainer_OnSetDeviceSystemRestartEvent);
            m_garraRexOnvifContainer.OnSetNetworkInterfaceEvent -= new GarraRexOnvifContainer.SetNetworkInterfaceEvent(m_garraRexOnvifContainer_OnSetNetworkInterfaceEvent);
            m_garraRexOnvifContainer.OnSetDeviceNTPEvent -= new GarraRexOnvifContainer.SetDeviceNTPEvent(m_garraRexOnvifContainer_OnSetDeviceNTPEvent);
            m_garraRexOnvifContainer.OnSetDeviceDateTimeEvent -= new GarraRexOnvifContainer.SetDeviceDateTimeEvent(m_garraRexOnvifContainer_OnSetDeviceDateTimeEvent);
            m_garraRexOnvifContainer.OnCreateVideoConfigurationEvent -= new GarraRexOnvifContainer.CreateVideoConfigurationEvent(m_garraRexOnvifContainer_OnCreateVideoConfigurationEvent);
            m_garraRexOnvifContainer.OnResetVideoConfigurationEvent -= new GarraRexOnvifContainer.ResetVideoConfigurationEvent(m_garraRexOnvifContainer_OnResetVideoConfigurationEvent);
            m_garraRexOnvifContainer.OnSetVideoConfigurationEvent -= new GarraRexOnvifContainer.SetVideoConfigurationEvent(m_garraRexOnvifContainer_OnSetVideoConfigurationEvent);
            m_garraRexOnvifContainer.OnGetVideoConfigurationDetailsEvent -= new GarraRexOnvifContainer.GetVideoConfigurationDetailsEvent(m_garraRexOnvifContainer_OnGetVideoConfigurationDetailsEvent);
            m_garraRexOnvifContainer.OnGetVideoBasicConfigurationDetailsEvent -= new GarraRexOnvifContainer.GetVideoBasicConfigurationDetailsEvent(m_garraRexOnvifContainer_OnGetVideoBasicConfigurationDetailsEvent);
            m_garraRexOnvifContainer.OnSetDeviceNetworkProtocolEvent -= new GarraRexOnvifContainer.SetDeviceNetworkProtocolEvent(m_garraRexOnvifContainer_OnSetDeviceNetworkProtocolEvent);
            m_garraRexOnvifContainer.OnReleaseDeviceEvent -= new GarraRexOnvifContainer.ReleaseDeviceEvent(m_garraRexOnvifContainer_OnReleaseDeviceEvent);
            m_garraRexOnvifContainer.OnSetPresetPointEvent -= new GarraRexOnvifContainer.SetPresetPointEvent(m_garraRexOnvifContainer_OnSetPresetPointEvent);
            m_garraRexOnvifContainer.OnRemovePresetPointEvent -= new GarraRexOnvifContainer.RemovePresetPointEvent(m_garraRexOnvifContainer_OnRemovePresetPointEvent);
            m_garraRexOnvifContainer.OnCreateDeviceEvent -= new GarraRexOnvifContainer.CreateDeviceEvent(m_garraRexOnvifContainer_OnCreateDeviceEvent);
            m_garraRexOnvifContainer.OnCreateUserEvent -= new GarraRexOnvifContainer.CreateUserEvent(m_garraRexOnvifContainer_OnCreateUserEvent);
            m_garraRexOnvifContainer.OnGetUserEvent -= new GarraRexOnvifContainer.GetUserEvent(m_garraRexOnvifContainer_OnGetUserEvent);
            m_garraRexOnvifContainer.OnModifyUserEvent -= new GarraRexOnvifContainer.ModifyUserEvent(m_garraRexOnvifContainer_OnModifyUserEvent);
            m_garraRexOnvifContainer.OnDeleteUserEvent -= new GarraRexOnvifContainer.DeleteUserEvent(m_garraRexOnvifContainer_OnDeleteUserEvent);
            m_garraRexOnvifContainer.OnGetVideoResolutionEvent -= new GarraRexOnvifContainer.GetVideoResolutionEvent(m_garraRexOnvifContainer_OnGetVideoResolutionEvent);
            // After the last removal, the container raises no further replies into this manager.
            m_garraRexOnvifContainer.OnGetVideoBasicProtocolSupportEvent -= new GarraRexOnvifContainer.GetVideoBasicProtocolSupportEvent(m_garraRexOnvifContainer_OnGetVideoBasicProtocolSupportEvent);
            // The container is cleared after unsubscribing, so any later command call on this
            // manager will throw.
            m_garraRexOnvifContainer = null;
        }
    }
}
