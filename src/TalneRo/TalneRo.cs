/*
 * Puts device control behind a single UserControl: each public method hands its arguments to
 * either a setting manager or a connection manager, and each manager event is caught by a private
 * handler that re-raises it as one of this control's public events. The constructor builds a
 * container around the SDK object, then a setting manager over that container, then a connection
 * manager over both, and subscribes the handlers. Callers start work through the methods and
 * receive results through the events, matched by the identifier string. ManualDispose removes the
 * subscriptions and releases both managers, after which the forwarding methods have no manager to
 * call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxLanveLix;
using GarraRex.Objects;

namespace TalneRo
{
    /// <summary>
    /// Derives from UserControl so it can be placed on a form, and lists IDisposable again so that
    /// its explicit IDisposable.Dispose below replaces the inherited mapping for calls made through
    /// an IDisposable reference. Apart from the managers it holds no device or connection state of
    /// its own; every identifier and argument is passed through unchanged.
    /// </summary>
    public class TalneRo : UserControl, IDisposable
    {
        /// <summary>
        /// Static, so one container is shared by every instance in the process. The first
        /// constructor call with a non-null SDK object creates it, and later instances reuse it
        /// even when they are given a different SDK object. Nothing in this class resets it, so it
        /// also survives ManualDispose.
        /// </summary>
        private static GarraRexOnvifContainer m_container;
        /// <summary>
        /// Per-instance and created only when the constructor receives an SDK object. Device,
        /// video, user, preset and command-removal methods all forward here, and ManualDispose sets
        /// it back to null.
        /// </summary>
        private GarraRexOnvifSettingManager m_settingManager;
        /// <summary>
        /// Per-instance, built from the setting manager and the shared container. Discovery, test
        /// connect, connect, disconnect and live start and stop go through it. It is null when no
        /// SDK object was supplied and after ManualDispose.
        /// </summary>
        private GarraRexOnvifConnectionManager m_connectionManager;
        /// <summary>
        /// Designer component container, disposed by the Dispose(bool) override only when it is
        /// non-null and disposing is true.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Public events that repeat the managers' events. Each relay invokes its event only when
        /// at least one subscriber is attached, so with no subscriber the notification is dropped
        /// without error. Most carry the device identifier and a success flag, and some add an
        /// error info object or a result payload.
        /// </summary>
        public event GetOnvifDeviceConfigInfoEvent OnGetOnvifDeviceConfigInfoEvent;
        public event GetDeviceInfoEvent OnGetDeviceInfoEvent;
        public event GetOnvifVideoConfigInfoEvent OnGetOnvifVideoConfigInfoEvent;
        public event GetDeviceCapabilitiesEvent OnGetDeviceCapabilitiesEvent;
        public event GetDeviceNTPEvent OnGetDeviceNTPEvent;
        public event GetNetworkConfigurationEvent OnGetNetworkConfigurationEvent;
        public event GetDeviceDateTimeEvent OnGetDeviceDateTimeEvent;
        public event SetDeviceDateTimeEvent OnSetDeviceDateTimeEvent;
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
        public event SetDeviceNTPEvent OnSetDeviceNTPEvent;
        public event SetDeviceHostNameEvent OnSetDeviceHostNameEvent;
        public event SetConfigurationEvent OnSetConfigurationEvent;
        public event ConnectEvent OnConnectEvent;
        public event DisconnectEvent OnDisconnectEvent;
        public event SetDeviceNetworkProtocolEvent OnSetDeviceNetworkProtocolEvent;
        public event ReleaseDeviceEvent OnReleaseDeviceEvent;
        public event OtherErrorEvent OnOtherErrorEvent;
        public event SetPresetPointEvent OnSetPresetPointEvent;
        public event RemovePresetPointEvent OnRemovePresetPointEvent;
        public event CreateUserEvent OnCreateUserEvent;
        public event GetUserEvent OnGetUserEvent;
        public event DeleteUserEvent OnDeleteUserEvent;
        public event SetUserEvent OnSetUserEvent;
        public event CreateDeviceEvent OnCreateDeviceEvent;
        public event GetVideoResolutionEvent OnGetVideoResolutionEvent;
        public event GetVideoBasicProtocolSupportEvent OnGetVideoBasicProtocolSupportEvent;
        /// <summary>
        /// Handler signatures for the events above. The Get delegates deliver the fetched object or
        /// list next to isSuccess. The simple Set delegates carry only the identifier and the flag,
        /// while the preset, user and device-creation delegates also pass an OnvifErrorInfo.
        /// </summary>
        public delegate void GetOnvifDeviceConfigInfoEvent(OnvifDeviceConfigInfo onvifDeviceConfigInfo);
        public delegate void GetDeviceInfoEvent(string identifier, bool isSuccess, DeviceInfo siteInfo, OnvifErrorInfo errorInfo);
        public delegate void GetOnvifVideoConfigInfoEvent(string identifier, bool isSuccess, OnvifVideoConfigInfo onvifVideoConfigInfo);
        public delegate void GetDeviceCapabilitiesEvent(string identifier, bool isSuccess, Capabilities capabilities);
        public delegate void GetDeviceNTPEvent(string identifier, bool isSuccess, DeviceNTP deviceNTP);
        public delegate void GetNetworkConfigurationEvent(string identifier, bool isSuccess, NetworkConfiguration networkConfiguration);
        public delegate void GetDeviceDateTimeEvent(string identifier, bool isSuccess, DeviceDateTime deviceDateTime);
        public delegate void SetDeviceDateTimeEvent(string identifier, bool isSuccess);
        public delegate void SetDeviceSystemDefaultEvent(string identifier, bool isSuccess);
        public delegate void SetDeviceSystemRestartEvent(string identifier, bool isSuccess);
        public delegate void SetVideoConfigResetEvent(string identifier, bool isSuccess, int numOfConfig);
        public delegate void GetVideoConfigurationEvent(string identifier, bool isSuccess, List<string> videoConfig);
        public delegate void GetVideoConfigurationDetailsEvent(string identifier, bool isSuccess, OnvifVideoConfigurationDetailObj onvifVideoConfigurationDetailObj);
        public delegate void GetVideoConfigurationRangeDetailsEvent(string identifier, bool isSuccess, OnvifVideoConfigurationRangeDetailsObj videoConfigurationRangeDetails);
        public delegate void GetVideoConfigurationStreamCodecEvent(string identifier, bool isSuccess, VideoConfigurationStreamCodecObj videoConfigurationStreamCodecObj);
        public delegate void SetDefaultGatewayEvent(string identifier, bool isSuccess);
        public delegate void SetNetworkInterfaceEvent(string identifier, bool isSuccess);
        public delegate void SetDeviceDNSEvent(string identifier, bool isSuccess);
        public delegate void SetDeviceNTPEvent(string identifier, bool isSuccess);
        public delegate void SetDeviceHostNameEvent(string identifier, bool isSuccess);
        public delegate void SetConfigurationEvent(string identifier, bool isSuccess);
        /// <summary>
        /// ConnectEvent and DisconnectEvent have the same shape: besides the success flag they
        /// report a ConnectionStatus and the ConnectionInfo for the identifier, which is spelled
        /// indetifier here and in the matching handlers.
        /// </summary>
        public delegate void ConnectEvent(string indetifier, bool isSuccess, ConnectionStatus status, ConnectionInfo connectionInfo);
        public delegate void DisconnectEvent(string indetifier, bool isSuccess, ConnectionStatus status, ConnectionInfo connectionInfo);
        public delegate void SetDeviceNetworkProtocolEvent(string identifier, bool isSuccess);
        /// <summary>
        /// The only delegates without a success flag: ReleaseDeviceEvent carries just the
        /// identifier, and OtherErrorEvent carries the identifier and an error info object.
        /// </summary>
        public delegate void ReleaseDeviceEvent(string identifier);
        public delegate void OtherErrorEvent(string identifier, OnvifErrorInfo errorInfo);
        public delegate void SetPresetPointEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);
        public delegate void RemovePresetPointEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);
        public delegate void CreateUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);
        public delegate void GetUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<UserAccountObj> userAccountList);
        public delegate void DeleteUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);
        public delegate void SetUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);
        public delegate void CreateDeviceEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);
        public delegate void GetVideoResolutionEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<OnvifVideoResolutionObj> onvifVideoResolutionList);
        public delegate void GetVideoBasicProtocolSupportEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<bool> protocolSupportList);

        /// <summary>
        /// Constructor
        /// </summary>
        public TalneRo(AxGarraRexOnvif onvifSDK)
        {
            //Auto Generated function
            InitializeComponent();

            // Precondition for using the control. With a null SDK object neither manager is
            // created, so every public forwarding method below would dereference a null field and
            // throw NullReferenceException, and ManualDispose would skip both of its blocks.
            if (onvifSDK != null)
            {
                // Container
                if (m_container == null)
                {
                    // Runs at most once per process because the field is static. The container has
                    // to exist before the setting manager is built, because the setting manager
                    // takes it as a constructor argument, and the connection manager in turn takes
                    // the setting manager.
                    m_container = new GarraRexOnvifContainer(onvifSDK);
                }

                // Setting manager
                m_settingManager = new GarraRexOnvifSettingManager(m_container);

                // Connection mananger
                m_connectionManager = new GarraRexOnvifConnectionManager(m_settingManager, m_container);

                //m_settingManager event
                m_settingManager.OnGetDeviceInfoEvent += m_settingManager_OnGetDeviceInfoEvent;
                // Each setting-manager event is paired with the private handler of the same
                // suffix, with two renamings: OnModifyUserEvent feeds the public OnSetUserEvent,
                // and OnSetVideoConfigurationEvent feeds the public OnSetConfigurationEvent. Every
                // subscription added here needs a matching removal in ManualDispose; otherwise the
                // manager's event keeps a delegate that references this control.
                m_settingManager.OnGetDeviceCapabilitiesEvent += m_settingManager_OnGetDeviceCapabilitiesEvent;
                m_settingManager.OnSetDefaultGatewayEvent += m_settingManager_OnSetDefaultGatewayEvent;
                m_settingManager.OnSetDeviceDNSEvent += m_settingManager_OnSetDeviceDNSEvent;
                m_settingManager.OnSetDeviceHostNameEvent += m_settingManager_OnSetDeviceHostNameEvent;
                m_settingManager.OnSetDeviceSystemDefaultEvent += m_settingManager_OnSetDeviceSystemDefaultEvent;
                m_settingManager.OnSetDeviceSystemRestartEvent += m_settingManager_OnSetDeviceSystemRestartEvent;
                m_settingManager.OnSetNetworkInterfaceEvent += m_settingManager_OnSetNetworkInterfaceEvent;
                m_settingManager.OnSetDeviceDateTimeEvent += m_settingManager_OnSetDeviceDateTimeEvent;
                m_settingManager.OnSetDeviceNTPEvent += m_settingManager_OnSetDeviceNTPEvent;
                m_settingManager.OnGetOnvifDeviceConfigInfoEvent += m_settingManager_OnGetOnvifDeviceConfigInfoEvent;
                m_settingManager.OnGetVideoConfigurationEvent += m_settingManager_OnGetVideoConfigurationEvent;
                m_settingManager.OnGetVideoConfigurationRangeDetailsEvent += m_settingManager_OnGetVideoConfigurationRangeDetailsEvent;
                m_settingManager.OnGetVideoConfigurationStreamCodecEvent += m_settingManager_OnGetVideoConfigurationStreamCodecEvent;
                m_settingManager.OnGetVideoConfigurationDetailsEvent += m_settingManager_OnGetVideoConfigurationDetailsEvent;
                m_settingManager.OnSetVideoConfigurationEvent += m_settingManager_OnSetVideoConfigurationEvent;
                m_settingManager.OnSetVideoConfigurationsResetEvent += m_settingManager_OnSetVideoConfigurationsResetEvent;
                m_settingManager.OnSetDeviceNetworkProtocolEvent += m_settingManager_OnSetDeviceNetworkProtocolEvent;
                m_settingManager.OnReleaseDeviceEvent += m_settingManager_OnReleaseDeviceEvent;
                m_settingManager.OnSetPresetPointEvent += m_settingManager_OnSetPresetPointEvent;
                m_settingManager.OnRemovePresetPointEvent += m_settingManager_OnRemovePresetPointEvent;
                m_settingManager.OnCreateUserEvent += m_settingManager_OnCreateUserEvent;
                m_settingManager.OnDeleteUserEvent += m_settingManager_OnDeleteUserEvent;
                m_settingManager.OnGetUserEvent += m_settingManager_OnGetUserEvent;
                m_settingManager.OnModifyUserEvent += m_settingManager_OnModifyUserEvent;
                m_settingManager.OnCreateDeviceEvent += m_settingManager_OnCreateDeviceEvent;
                m_settingManager.OnGetVideoResolutionEvent += m_settingManager_OnGetVideoResolutionEvent;
                m_settingManager.OnGetVideoBasicProtocolSupportEvent += m_settingManager_OnGetVideoBasicProtocolSupportEvent;

                //m_connectionManager event
                m_connectionManager.OnConnectEvent += m_connectionManager_OnConnectEvent;
                // OnOtherErrorEvent comes from the connection manager, not the setting manager,
                // even though it uses the same OnvifErrorInfo type as the user and preset events.
                m_connectionManager.OnDisconnectEvent += m_connectionManager_OnDisconnectEvent;
                m_connectionManager.OnOtherErrorEvent += m_connectionManager_OnOtherErrorEvent;
            }
        }

        /// <summary>
        /// Relays the per-protocol support flags unchanged. The list is a reference type, so
        /// subscribers receive the same list instance the setting manager passed in, not a copy.
        /// </summary>
        private void m_settingManager_OnGetVideoBasicProtocolSupportEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<bool> protocolSupportList)
        {
            if (OnGetVideoBasicProtocolSupportEvent != null)
            {
                OnGetVideoBasicProtocolSupportEvent(identifier, isSuccess, errorInfo, protocolSupportList);
            }
        }

        /// <summary>
        /// Forwards the resolution list with no check on isSuccess, so the list argument is relayed
        /// whatever the flag says. This is how results reach callers of GetVideoResolution, which
        /// itself returns nothing.
        /// </summary>
        private void m_settingManager_OnGetVideoResolutionEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<OnvifVideoResolutionObj> onvifVideoResolutionList)
        {
            if (OnGetVideoResolutionEvent != null)
            {
                OnGetVideoResolutionEvent(identifier, isSuccess, errorInfo, onvifVideoResolutionList);
            }
        }

        /// <summary>
        /// Reports the manager's outcome for CreateDevice. An empty identifier is rejected by
        /// CreateDevice before the manager is called, so that rejection shows only in the false
        /// return value and not through this event.
        /// </summary>
        private void m_settingManager_OnCreateDeviceEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (OnCreateDeviceEvent != null)
            {
                OnCreateDeviceEvent(identifier, isSuccess, errorInfo);
            }
        }

        /// <summary>
        /// Renamed relay: the manager's modify-user notification reaches public subscribers as
        /// OnSetUserEvent. It is the completion path for ModifyUser.
        /// </summary>
        private void m_settingManager_OnModifyUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (OnSetUserEvent != null)
            {
                OnSetUserEvent(identifier, isSuccess, errorInfo);
            }
        }

        /// <summary>
        /// Carries the fetched account list with the error info. GetUser itself returns only the
        /// manager's bool, so the accounts come through this relay.
        /// </summary>
        private void m_settingManager_OnGetUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<UserAccountObj> userAccountList)
        {
            if (OnGetUserEvent != null)
            {
                OnGetUserEvent(identifier, isSuccess, errorInfo, userAccountList);
            }
        }

        /// <summary>
        /// Completion relay for DeleteUser, passing the flag and the error info unchanged.
        /// </summary>
        private void m_settingManager_OnDeleteUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (OnDeleteUserEvent != null)
            {
                OnDeleteUserEvent(identifier, isSuccess, errorInfo);
            }
        }

        /// <summary>
        /// Completion relay for CreateUser, passing the flag and the error info unchanged.
        /// </summary>
        private void m_settingManager_OnCreateUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (OnCreateUserEvent != null)
            {
                OnCreateUserEvent(identifier, isSuccess, errorInfo);
            }
        }

        /// <summary>
        /// Completion relay for RemovePresetPoint. The preset index is not included, so a
        /// subscriber can match the event to a request only by identifier.
        /// </summary>
        private void m_settingManager_OnRemovePresetPointEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (OnRemovePresetPointEvent != null)
            {
                OnRemovePresetPointEvent(identifier, isSuccess, errorInfo);
            }
        }

        /// <summary>
        /// Completion relay for SetPresetPoint. As with removal, only the identifier, the flag and
        /// the error info are passed on.
        /// </summary>
        private void m_settingManager_OnSetPresetPointEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (OnSetPresetPointEvent != null)
            {
                OnSetPresetPointEvent(identifier, isSuccess, errorInfo);
            }
        }

        /// <summary>
        /// Release notifications carry only the identifier and no success flag. ReleaseDevice below
        /// rejects an empty identifier before the manager is reached.
        /// </summary>
        private void m_settingManager_OnReleaseDeviceEvent(string identifier)
        {
            if (OnReleaseDeviceEvent != null)
            {
                OnReleaseDeviceEvent(identifier);
            }
        }

        /// <summary>
        /// Error relay from the connection manager. Unlike the connect and disconnect relays it has
        /// no success flag or status, only the identifier and error info.
        /// </summary>
        private void m_connectionManager_OnOtherErrorEvent(string identifier, OnvifErrorInfo errorInfo)
        {
            if (OnOtherErrorEvent != null)
            {
                OnOtherErrorEvent(identifier, errorInfo);
            }
        }

        /// <summary>
        /// Completion relay for SetDeviceNetworkProtocol.
        /// </summary>
        private void m_settingManager_OnSetDeviceNetworkProtocolEvent(string identifier, bool isSuccess)
        {
            if (OnSetDeviceNetworkProtocolEvent != null)
            {
                OnSetDeviceNetworkProtocolEvent(identifier, isSuccess);
            }
        }

        /// <summary>
        /// Passes numOfConfig through unchanged with the flag. This is the completion path for
        /// SetVideoConfigReset, which takes only the identifier.
        /// </summary>
        private void m_settingManager_OnSetVideoConfigurationsResetEvent(string identifier, bool isSuccess, int numOfConfig)
        {
            if (OnSetVideoConfigurationsResetEvent != null)
            {
                OnSetVideoConfigurationsResetEvent(identifier, isSuccess, numOfConfig);
            }
        }

        /// <summary>
        /// Renamed relay: the manager's OnSetVideoConfigurationEvent surfaces publicly as
        /// OnSetConfigurationEvent. This is the completion path for SetVideoConfiguration.
        /// </summary>
        private void m_settingManager_OnSetVideoConfigurationEvent(string identifier, bool isSuccess)
        {
            if (OnSetConfigurationEvent != null)
            {
                OnSetConfigurationEvent(identifier, isSuccess);
            }
        }

        /// <summary>
        /// Delivers the detail object for a video configuration. The same detail type is what
        /// SetVideoConfiguration accepts, so a subscriber can change a received object and send it
        /// back.
        /// </summary>
        private void m_settingManager_OnGetVideoConfigurationDetailsEvent(string identifier, bool isSuccess, OnvifVideoConfigurationDetailObj onvifVideoConfigurationDetailObj)
        {
            if (OnGetVideoConfigurationDetailsEvent != null)
            {
                OnGetVideoConfigurationDetailsEvent(identifier, isSuccess, onvifVideoConfigurationDetailObj);
            }
        }

        /// <summary>
        /// Delivers the stream and codec description requested by GetVideoStreamCodec.
        /// </summary>
        private void m_settingManager_OnGetVideoConfigurationStreamCodecEvent(string identifier, bool isSuccess, VideoConfigurationStreamCodecObj videoConfigurationStreamCodecObj)
        {
            if (OnGetVideoConfigurationStreamCodecEvent != null)
            {
                OnGetVideoConfigurationStreamCodecEvent(identifier, isSuccess, videoConfigurationStreamCodecObj);
            }
        }

        /// <summary>
        /// Delivers the range details requested by GetVideoRangeDetail for the configuration,
        /// stream, codec and profile names the caller supplied.
        /// </summary>
        private void m_settingManager_OnGetVideoConfigurationRangeDetailsEvent(string identifier, bool isSuccess, OnvifVideoConfigurationRangeDetailsObj videoConfigurationRangeDetails)
        {
            if (OnGetVideoConfigurationRangeDetailsEvent != null)
            {
                OnGetVideoConfigurationRangeDetailsEvent(identifier, isSuccess, videoConfigurationRangeDetails);
            }
        }

        /// <summary>
        /// Delivers the list of video configuration names. Those names are what
        /// GetVideoStreamCodec, GetVideoConfigDetail and GetVideoRangeDetail take as
        /// videoConfigName.
        /// </summary>
        private void m_settingManager_OnGetVideoConfigurationEvent(string identifier, bool isSuccess, List<string> videoConfig)
        {
            if (OnGetVideoConfigurationEvent != null)
            {
                OnGetVideoConfigurationEvent(identifier, isSuccess, videoConfig);
            }
        }

        private void m_settingManager_OnGetOnvifVideoConfigInfoEvent(string identifier, bool isSuccess, OnvifVideoConfigInfo onvifVideoConfigInfo)
        {
            if (OnGetOnvifVideoConfigInfoEvent != null)
            {
                OnGetOnvifVideoConfigInfoEvent(identifier, isSuccess, onvifVideoConfigInfo);
            }
        }

        /// <summary>
        /// Completion relay for SetDeviceDateTime.
        /// </summary>
        private void m_settingManager_OnSetDeviceDateTimeEvent(string identifier, bool isSuccess)
        {
            if (OnSetDeviceDateTimeEvent != null)
            {
                OnSetDeviceDateTimeEvent(identifier, isSuccess);
            }
        }

        /// <summary>
        /// Passes the disconnect status and connection info through as the connection manager
        /// supplied them.
        /// </summary>
        private void m_connectionManager_OnDisconnectEvent(string indetifier, bool isSuccess, ConnectionStatus status, ConnectionInfo connectionInfo)
        {
            if (OnDisconnectEvent != null)
            {
                OnDisconnectEvent(indetifier, isSuccess, status, connectionInfo);
            }
        }

        /// <summary>
        /// Passes the connect status and connection info through as the connection manager supplied
        /// them, including when isSuccess is false.
        /// </summary>
        private void m_connectionManager_OnConnectEvent(string indetifier, bool isSuccess, ConnectionStatus status, ConnectionInfo connectionInfo)
        {
            if (OnConnectEvent != null)
            {
                OnConnectEvent(indetifier, isSuccess, status, connectionInfo);
            }
        }

        /// <summary>
        /// Unlike the other relays this one has no identifier or flag, so the config info object is
        /// all a subscriber receives to tell which device it belongs to.
        /// </summary>
        private void m_settingManager_OnGetOnvifDeviceConfigInfoEvent(OnvifDeviceConfigInfo onvifDeviceConfigInfo)
        {
            if (OnGetOnvifDeviceConfigInfoEvent != null)
            {
                OnGetOnvifDeviceConfigInfoEvent(onvifDeviceConfigInfo);
            }
        }

        /// <summary>
        /// Passes both the device info and the error info whatever the flag, so subscribers receive
        /// both objects on success and on failure.
        /// </summary>
        private void m_settingManager_OnGetDeviceInfoEvent(string identifier, bool isSuccess, DeviceInfo deviceInfo, OnvifErrorInfo errorInfo)
        {
            if (OnGetDeviceInfoEvent != null)
            {
                OnGetDeviceInfoEvent(identifier, isSuccess, deviceInfo, errorInfo);
            }
        }

        /// <summary>
        /// Completion relay for SetDeviceNTP.
        /// </summary>
        private void m_settingManager_OnSetDeviceNTPEvent(string identifier, bool isSuccess)
        {
            if (OnSetDeviceNTPEvent != null)
            {
                OnSetDeviceNTPEvent(identifier, isSuccess);
            }
        }

        /// <summary>
        /// Completion relay for SetDeviceNetworkInterface.
        /// </summary>
        private void m_settingManager_OnSetNetworkInterfaceEvent(string identifier, bool isSuccess)
        {
            if (OnSetNetworkInterfaceEvent != null)
            {
                OnSetNetworkInterfaceEvent(identifier, isSuccess);
            }
        }

        /// <summary>
        /// Completion relay for the manager's system-restart event, which covers requests such as
        /// SetDeviceRestart.
        /// </summary>
        private void m_settingManager_OnSetDeviceSystemRestartEvent(string identifier, bool isSuccess)
        {
            if (OnSetDeviceSystemRestartEvent != null)
            {
                OnSetDeviceSystemRestartEvent(identifier, isSuccess);
            }
        }

        /// <summary>
        /// Relays the manager's system-default event with only the identifier and the flag.
        /// </summary>
        private void m_settingManager_OnSetDeviceSystemDefaultEvent(string identifier, bool isSuccess)
        {
            if (OnSetDeviceSystemDefaultEvent != null)
            {
                OnSetDeviceSystemDefaultEvent(identifier, isSuccess);
            }
        }

        /// <summary>
        /// Completion relay for SetDeviceSetHostName.
        /// </summary>
        private void m_settingManager_OnSetDeviceHostNameEvent(string identifier, bool isSuccess)
        {
            if (OnSetDeviceHostNameEvent != null)
            {
                OnSetDeviceHostNameEvent(identifier, isSuccess);
            }
        }

        /// <summary>
        /// Completion relay for SetDNS.
        /// </summary>
        private void m_settingManager_OnSetDeviceDNSEvent(string identifier, bool isSuccess)
        {
            if (OnSetDeviceDNSEvent != null)
            {
                OnSetDeviceDNSEvent(identifier, isSuccess);
            }
        }

        /// <summary>
        /// Completion relay for SetDefaultGateway.
        /// </summary>
        private void m_settingManager_OnSetDefaultGatewayEvent(string identifier, bool isSuccess)
        {
            if (OnSetDefaultGatewayEvent != null)
            {
                OnSetDefaultGatewayEvent(identifier, isSuccess);
            }
        }

        private void m_settingManager_OnGetNetworkConfigurationEvent(string identifier, bool isSuccess, NetworkConfiguration networkConfiguration)
        {
            if (OnGetNetworkConfigurationEvent != null)
            {
                OnGetNetworkConfigurationEvent(identifier, isSuccess, networkConfiguration);
            }
        }

        private void m_settingManager_OnGetDeviceNTPEvent(string identifier, bool isSuccess, DeviceNTP deviceNTP)
        {
            if (OnGetDeviceNTPEvent != null)
            {
                OnGetDeviceNTPEvent(identifier, isSuccess, deviceNTP);
            }
        }

        private void m_settingManager_OnGetDeviceDateTimeEvent(string identifier, bool isSuccess, DeviceDateTime deviceDateTime)
        {
            if (OnGetDeviceDateTimeEvent != null)
            {
                OnGetDeviceDateTimeEvent(identifier, isSuccess, deviceDateTime);
            }
        }

        /// <summary>
        /// Delivers the capabilities object requested by GetDeviceCapabilities.
        /// </summary>
        private void m_settingManager_OnGetDeviceCapabilitiesEvent(string identifier, bool isSuccess, Capabilities capabilities)
        {
            if (OnGetDeviceCapabilitiesEvent != null)
            {
                OnGetDeviceCapabilitiesEvent(identifier, isSuccess, capabilities);
            }
        }

        /// <summary>
        /// Returns the setting manager's bool directly. The capabilities themselves arrive through
        /// OnGetDeviceCapabilitiesEvent.
        /// </summary>
        public bool GetDeviceCapabilities(string identifier)
        {
            return m_settingManager.GetDeviceCapabilities(identifier);
        }

        /// <summary>
        /// Returns the manager's bool. The device info and any error info arrive through
        /// OnGetDeviceInfoEvent.
        /// </summary>
        public bool GetDeviceInfo(string identifier)
        {
            return m_settingManager.GetDeviceInfo(identifier);
        }

        /// <summary>
        /// operationMode is forwarded unchanged; this class does not interpret it.
        /// </summary>
        public bool GetVideoConfig(string identifier, OnvifOperationModes operationMode)
        {
            return m_settingManager.GetVideoConfig(identifier, operationMode);
        }

        /// <summary>
        /// videoConfigName is passed through with no null or empty check here.
        /// </summary>
        public bool GetVideoStreamCodec(string identifier, string videoConfigName)
        {
            return m_settingManager.GetVideoStreamCodec(identifier, videoConfigName);
        }

        /// <summary>
        /// Same pattern as GetVideoConfig, adding the configuration name to narrow the request.
        /// </summary>
        public bool GetVideoConfigDetail(string identifier, string videoConfigName, OnvifOperationModes operationMode)
        {
            return m_settingManager.GetVideoConfigDetail(identifier, videoConfigName, operationMode);
        }

        /// <summary>
        /// Narrows the range query by four names, all forwarded unchanged with no null or empty
        /// checks, unlike CreateDevice and ReleaseDevice.
        /// </summary>
        public bool GetVideoRangeDetail(string identifier, string videoConfigName, string streamName, string codecName, string profileName)
        {
            return m_settingManager.GetVideoRangeDetail(identifier, videoConfigName, streamName, codecName, profileName);
        }

        /// <summary>
        /// Forwards the request. The result object arrives through OnGetOnvifDeviceConfigInfoEvent,
        /// which carries no identifier.
        /// </summary>
        public bool GetOnvifDeviceConfigInfo(string identifier)
        {
            return m_settingManager.GetOnvifDeviceConfigInfo(identifier);
        }

        /// <summary>
        /// The gateway string is passed as given. Any format checking is left to the setting
        /// manager.
        /// </summary>
        public bool SetDefaultGateway(string identifier, string defaultGateway)
        {
            return m_settingManager.SetDefaultGateway(identifier, defaultGateway);
        }

        /// <summary>
        /// The protocol list is passed by reference, so changes the caller makes to it after this
        /// call are visible to anything the manager keeps.
        /// </summary>
        public bool SetDeviceNetworkProtocol(string identifier, List<NetworkProtocol> networkProtocolList)
        {
            return m_settingManager.SetDeviceNetworkProtocol(identifier, networkProtocolList);
        }

        /// <summary>
        /// Sends the date and time object unchanged. Completion comes through
        /// OnSetDeviceDateTimeEvent.
        /// </summary>
        public bool SetDeviceDateTime(string identifier, DeviceDateTime deviceDateTime)
        {
            return m_settingManager.SetDeviceDateTime(identifier, deviceDateTime);
        }

        /// <summary>
        /// factoryDefaultType is forwarded unchanged, so the choice of reset kind is made by the
        /// caller.
        /// </summary>
        public bool SetDeviceFactoryDefault(string identifier, FactoryDefaultType factoryDefaultType)
        {
            return m_settingManager.SetDeviceFactoryDefault(identifier, factoryDefaultType);
        }

       
        /// <summary>
        /// Forwards the interface settings. Completion comes through OnSetNetworkInterfaceEvent.
        /// </summary>
        public bool SetDeviceNetworkInterface(string identifier, NetworkInterface networkInterface)
        {
            return m_settingManager.SetDeviceNetworkInterface(identifier, networkInterface);
        }

        /// <summary>
        /// Forwards the NTP settings. Completion comes through OnSetDeviceNTPEvent.
        /// </summary>
        public bool SetDeviceNTP(string identifier, DeviceNTP deviceNTP)
        {
            return m_settingManager.SetDeviceNTP(identifier, deviceNTP);
        }

        /// <summary>
        /// Forwards the DNS object. Completion comes through OnSetDeviceDNSEvent.
        /// </summary>
        public bool SetDNS(string identifier, DNSObj dNSObj)
        {
            return m_settingManager.SetDNS(identifier, dNSObj);
        }

        /// <summary>
        /// Takes only the identifier. Completion comes through OnSetDeviceSystemRestartEvent.
        /// </summary>
        public bool SetDeviceRestart(string identifier)
        {
            return m_settingManager.SetDeviceRestart(identifier);
        }

        /// <summary>
        /// Takes only the identifier. The number of configurations comes back through
        /// OnSetVideoConfigurationsResetEvent.
        /// </summary>
        public bool SetVideoConfigReset(string identifier)
        {
            return m_settingManager.SetVideoConfigReset(identifier);
        }

        /// <summary>
        /// Forwards the host name object. Completion comes through OnSetDeviceHostNameEvent.
        /// </summary>
        public bool SetDeviceSetHostName(string identifier, HostName hostName)
        {
            return m_settingManager.SetDeviceSetHostName(identifier, hostName);
        }

        /// <summary>
        /// Accepts the same detail type that OnGetVideoConfigurationDetailsEvent delivers.
        /// </summary>
        public bool SetVideoConfiguration(string identifier, OnvifVideoConfigurationDetailObj onvifVideoConfigurationDetailObj)
        {
            return m_settingManager.SetVideoConfiguration(identifier, onvifVideoConfigurationDetailObj);
        }

        /// <summary>
        /// Rejects only the empty string: identifier == "" is false for null, so a null identifier
        /// is still forwarded to the manager with the credentials. For example, CreateDevice("",
        /// name, secret) returns false without touching the manager.
        /// </summary>
        public bool CreateDevice(string identifier, string username, string password)
        {
            if (identifier == "")
            {
                return false;
            }

            return m_settingManager.CreateDevice(identifier, username, password);
        }

        /// <summary>
        /// Same guard as CreateDevice: "" returns false right away, while null and whitespace-only
        /// strings are passed to the manager.
        /// </summary>
        public bool ReleaseDevice(string identifier)
        {
            if (identifier == "")
            {
                return false;
            }

            return m_settingManager.ReleaseDevice(identifier);
        }

        /// <summary>
        /// Discovery goes through the connection manager. The four GetDeviceDiscovery methods below
        /// return the manager's arrays exactly as it builds them.
        /// </summary>
        public bool StartDeviceDiscovery()
        {
            return m_connectionManager.StartDeviceDiscovery();
        }

        /// <summary>
        /// Returns the manager's array without copying it, so the caller and the manager hold the
        /// same array instance.
        /// </summary>
        public string[] GetDeviceDiscovery()
        {
            return m_connectionManager.GetDeviceDiscovery();
        }

        public string[] GetDeviceDiscoveryUUID()
        {
            return m_connectionManager.GetDeviceDiscoveryUUID();
        }

        public string[] GetDeviceDiscoveryBrand()
        {
            return m_connectionManager.GetDeviceDiscoveryBrand();
        }

        public string[] GetDeviceDiscoveryModel()
        {
            return m_connectionManager.GetDeviceDiscoveryModel();
        }

        public string[] GetDeviceDiscoveryHardware()
        {
            return m_connectionManager.GetDeviceDiscoveryHardware();
        }

        /// <summary>
        /// Forwards the identifier and credentials unchanged and returns the manager's bool.
        /// </summary>
        public bool TestConnect(string identifier, string username, string password)
        {
            return m_connectionManager.TestConnect(identifier, username, password);
        }

        /// <summary>
        /// All eight arguments pass straight through. isNewConnect, rtspPort and isOnvifMP are
        /// interpreted only by the connection manager, and the outcome is also reported through
        /// OnConnectEvent.
        /// </summary>
        public bool Connect(string identifier, OnvifConfiguration onvifConfiguration, string videoScreenHandle, bool isNewConnect, string username, string password, int rtspPort, bool isOnvifMP)
        {
            return m_connectionManager.Connect(identifier, onvifConfiguration, videoScreenHandle, isNewConnect, username, password, rtspPort, isOnvifMP);
        }

        /// <summary>
        /// numOfConnectedOnvifSite is supplied by the caller, because this class does not count
        /// connections itself.
        /// </summary>
        public bool Disconnect(string identifier, int numOfConnectedOnvifSite)
        {
            return m_connectionManager.Disconnect(identifier, numOfConnectedOnvifSite);
        }

        /// <summary>
        /// Recall Preset Point
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="presetPointIndex"></param>
        /// <returns></returns>
        public bool RecallPresetPoint(string identifier, int presetPointIndex)
        {
            // There is no public recall event, so the returned bool is the only outcome a caller
            // of this method receives from this class.
            return m_settingManager.RecallPresetPoint(identifier, presetPointIndex);
        }

        /// <summary>
        /// Set Preset Point
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="presetPointIndex"></param>
        /// <returns></returns>
        public bool SetPresetPoint(string identifier, int presetPointIndex)
        {
            // The outcome is also reported through OnSetPresetPointEvent, which does not repeat
            // the index.
            return m_settingManager.SetPresetPoint(identifier, presetPointIndex);
        }

        /// <summary>
        /// Remove Preset Point
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="presetPointIndex"></param>
        /// <returns></returns>
        public bool RemovePresetPoint(string identifier, int presetPointIndex)
        {
            // The outcome is also reported through OnRemovePresetPointEvent, which does not repeat
            // the index.
            return m_settingManager.RemovePresetPoint(identifier, presetPointIndex);
        }

        /// <summary>
        /// Forwards the account object. Completion comes through OnCreateUserEvent.
        /// </summary>
        public bool CreateUser(string identifier, UserAccountObj userAccountObj)
        {
            return m_settingManager.CreateUser(identifier, userAccountObj);
        }

        /// <summary>
        /// The account list comes back through OnGetUserEvent, not through the return value.
        /// </summary>
        public bool GetUser(string identifier)
        {
            return m_settingManager.GetUser(identifier);
        }

        /// <summary>
        /// Completion surfaces as OnSetUserEvent because of the renaming made in the constructor.
        /// </summary>
        public bool ModifyUser(string identifier, UserAccountObj userAccountObj)
        {
            return m_settingManager.ModifyUser(identifier, userAccountObj);
        }

        /// <summary>
        /// Takes the whole account object rather than a name, forwarded unchanged. Completion comes
        /// through OnDeleteUserEvent.
        /// </summary>
        public bool DeleteUser(string identifier, UserAccountObj userAccountObj)
        {
            return m_settingManager.DeleteUser(identifier, userAccountObj);
        }

        /// <summary>
        /// Returns nothing, so this call gives the caller no success indication.
        /// </summary>
        public void StartLive(string identifier)
        {
            m_connectionManager.StartLive(identifier);
        }

        /// <summary>
        /// Returns nothing. Like StartLive, it forwards only the identifier.
        /// </summary>
        public void StopLive(string identifier)
        {
            m_connectionManager.StopLive(identifier);
        }

        /// <summary>
        /// Any result of the manager call is discarded here. The resolution list reaches callers
        /// through OnGetVideoResolutionEvent.
        /// </summary>
        public void GetVideoResolution(string identifier)
        {
            m_settingManager.GetVideoResolution(identifier);
        }

        /// <summary>
        /// configName is forwarded unchanged. The support flags reach callers through
        /// OnGetVideoBasicProtocolSupportEvent.
        /// </summary>
        public void GetVideoBasicProtocolSupport(string identifier, string configName)
        {
            m_settingManager.GetVideoBasicProtocolSupport(identifier, configName);
        }

        /// <summary>
        /// Forwards to the setting manager with the identifier only and returns nothing.
        /// </summary>
        public void RemoveCommand(string identifier)
        {
            m_settingManager.RemoveCommand(identifier);
        }

        /// <summary>
        /// Manual dispose
        /// </summary>
        public void ManualDispose()
        {
            // Setting manager
            if (m_settingManager != null)
            {
                //Event
                m_settingManager.OnGetDeviceInfoEvent -= m_settingManager_OnGetDeviceInfoEvent;
                // Handlers are detached before Dispose so the manager keeps no delegate pointing
                // at this control and cannot call back into it afterwards. These removals match
                // the constructor's subscriptions one for one.
                m_settingManager.OnGetDeviceCapabilitiesEvent -= m_settingManager_OnGetDeviceCapabilitiesEvent;
                m_settingManager.OnSetDefaultGatewayEvent -= m_settingManager_OnSetDefaultGatewayEvent;
                m_settingManager.OnSetDeviceDNSEvent -= m_settingManager_OnSetDeviceDNSEvent;
                m_settingManager.OnSetDeviceHostNameEvent -= m_settingManager_OnSetDeviceHostNameEvent;
                m_settingManager.OnSetDeviceSystemDefaultEvent -= m_settingManager_OnSetDeviceSystemDefaultEvent;
                m_settingManager.OnSetDeviceSystemRestartEvent -= m_settingManager_OnSetDeviceSystemRestartEvent;
                m_settingManager.OnSetNetworkInterfaceEvent -= m_settingManager_OnSetNetworkInterfaceEvent;
                m_settingManager.OnSetDeviceDateTimeEvent -= m_settingManager_OnSetDeviceDateTimeEvent;
                m_settingManager.OnSetDeviceNTPEvent -= m_settingManager_OnSetDeviceNTPEvent;
                m_settingManager.OnGetOnvifDeviceConfigInfoEvent -= m_settingManager_OnGetOnvifDeviceConfigInfoEvent;
                m_settingManager.OnGetVideoConfigurationEvent -= m_settingManager_OnGetVideoConfigurationEvent;
                m_settingManager.OnGetVideoConfigurationRangeDetailsEvent -= m_settingManager_OnGetVideoConfigurationRangeDetailsEvent;
                m_settingManager.OnGetVideoConfigurationStreamCodecEvent -= m_settingManager_OnGetVideoConfigurationStreamCodecEvent;
                m_settingManager.OnGetVideoConfigurationDetailsEvent -= m_settingManager_OnGetVideoConfigurationDetailsEvent;
                m_settingManager.OnSetVideoConfigurationEvent -= m_settingManager_OnSetVideoConfigurationEvent;
                m_settingManager.OnSetVideoConfigurationsResetEvent -= m_settingManager_OnSetVideoConfigurationsResetEvent;
                m_settingManager.OnSetDeviceNetworkProtocolEvent -= m_settingManager_OnSetDeviceNetworkProtocolEvent;
                m_settingManager.OnReleaseDeviceEvent -= m_settingManager_OnReleaseDeviceEvent;
                m_settingManager.OnSetPresetPointEvent -= m_settingManager_OnSetPresetPointEvent;
                m_settingManager.OnRemovePresetPointEvent -= m_settingManager_OnRemovePresetPointEvent;
                m_settingManager.OnCreateUserEvent -= m_settingManager_OnCreateUserEvent;
                m_settingManager.OnDeleteUserEvent -= m_settingManager_OnDeleteUserEvent;
                m_settingManager.OnGetUserEvent -= m_settingManager_OnGetUserEvent;
                m_settingManager.OnModifyUserEvent -= m_settingManager_OnModifyUserEvent;
                m_settingManager.OnCreateDeviceEvent -= m_settingManager_OnCreateDeviceEvent;
                m_settingManager.OnGetVideoResolutionEvent -= m_settingManager_OnGetVideoResolutionEvent;
                m_settingManager.OnGetVideoBasicProtocolSupportEvent -= m_settingManager_OnGetVideoBasicProtocolSupportEvent;

                // Setting the field to null after disposing makes a second ManualDispose call skip
                // this block. From then on the setting-manager forwarding methods would
                // dereference null.
                m_settingManager.Dispose();
                m_settingManager = null;
            }

            // Connection mananger
            if (m_connectionManager != null)
            {
                //Event
                m_connectionManager.OnConnectEvent -= m_connectionManager_OnConnectEvent;
                // The same detach-then-dispose order as for the setting manager, leaving the
                // connection manager with no delegate pointing at this control.
                m_connectionManager.OnDisconnectEvent -= m_connectionManager_OnDisconnectEvent;
                m_connectionManager.OnOtherErrorEvent -= m_connectionManager_OnOtherErrorEvent;

                // The connection manager is disposed after the setting manager it was built with.
                // Nulling the field again makes repeated calls harmless.
                m_connectionManager.Dispose();
                m_connectionManager = null;
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        void IDisposable.Dispose()
        {
            // Runs when the control is disposed through an IDisposable reference, such as in a
            // using statement. Calling the public Dispose() inherited from Component goes to
            // Dispose(bool) instead and does not run ManualDispose.
            ManualDispose();
        }

        /// <summary>
        /// Standard designer dispose: it disposes the component container only on an explicit
        /// dispose with a non-null container, then always lets UserControl do its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets font-based autoscaling with a 6 by 13 base size. Layout is suspended while the
        /// properties change and resumed without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "TalneRo";
            this.ResumeLayout(false);
        }
    }
}
