/*
 * Wraps the ONVIF control passed to the constructor so callers can send string-keyed requests and
 * settings for a device identifier and get typed answers back as C# events. Each request method
 * builds a separator-joined parameter string and goes through ToRequest or ToSet, which log the
 * call and, when the control answers 2, create the device session and resend the call. Answers
 * come back later on the control's TOonRequestReceived and TOonError events. The two handlers
 * dispatch by key to decoders that load the reply into one shared OnvifDataParser and raise the
 * matching event, with isSuccess true on a reply or false on an error. The constructor attaches
 * the handlers and ManualDispose detaches them, and the codec map and screen list carry state from
 * one call to a later one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelveTix;
using GarraRex.Objects;

namespace TalneRo
{
    /// <summary>
    /// One instance serves any number of devices, each told apart by the identifier string that
    /// every request, set, reply and event carries. The synchronous methods report only whether the
    /// control accepted the call; the device's answer arrives later through the matching event.
    /// </summary>
    internal class GarraRexOnvifContainer
    {
        #region ***** Callback Events *****

        /// <summary>
        /// Every event here is raised only after a null check, so a missing subscriber is skipped
        /// without error. On success the errorInfo argument is always null. On failure, events that
        /// have an errorInfo parameter get a new OnvifErrorInfo built from the control's code, and
        /// events without one learn of failure only through isSuccess false.
        /// </summary>
        public event GetVideoBasicProtocolSupportEvent OnGetVideoBasicProtocolSupportEvent;
        public delegate void GetVideoBasicProtocolSupportEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<bool> protocolSupportList);

        /// <summary>
        /// The last parameter is named siteInfo but carries the DeviceInfo built by
        /// DecodeDeviceInfo; it is null whenever isSuccess is false.
        /// </summary>
        public event GetDeviceInfoEvent OnGetDeviceInfoEvent;
        public delegate void GetDeviceInfoEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, DeviceInfo siteInfo);

        /// <summary>
        /// Raised with true, null on a "DeviceCreate" reply and with false plus the error code on a
        /// "DeviceCreate" error. A create sent by the retry in ToRequest or ToSet also triggers it.
        /// </summary>
        public event CreateDeviceEvent OnCreateDeviceEvent;
        public delegate void CreateDeviceEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);

        public event GetDeviceCapabilitiesEvent OnGetDeviceCapabilitiesEvent;
        /// <summary>
        /// This signature has no errorInfo, so the error handler can only pass false and a null
        /// Capabilities; the error code itself is seen only in the log.
        /// </summary>
        public delegate void GetDeviceCapabilitiesEvent(string identifier, bool isSuccess, Capabilities capabilities);

        /// <summary>
        /// Raised by DecodeDeviceNTP for request replies, and with false and null on any
        /// "DeviceNTP" error, including an error that belongs to a set.
        /// </summary>
        public event GetDeviceNTPEvent OnGetDeviceNTPEvent; 
        public delegate void GetDeviceNTPEvent(string identifier, bool isSuccess, DeviceNTP deviceNTP);

        public event GetNetworkConfigurationEvent OnGetNetworkConfigurationEvent;
        public delegate void GetNetworkConfigurationEvent(string identifier, bool isSuccess, NetworkConfiguration networkConfiguration);

        public event GetDeviceDateTimeEvent OnGetDeviceDateTimeEvent;
        public delegate void GetDeviceDateTimeEvent(string identifier, bool isSuccess, DeviceDateTime deviceDateTime);

        /// <summary>
        /// Raised with the field-1 result for "DeviceSystemDateTime" replies that are not request
        /// replies, and with false on any "DeviceSystemDateTime" error.
        /// </summary>
        public event SetDeviceDateTimeEvent OnSetDeviceDateTimeEvent;
        public delegate void SetDeviceDateTimeEvent(string identifier, bool isSuccess);
        
        public event SetDeviceSystemDefaultEvent OnSetDeviceSystemDefaultEvent;
        public delegate void SetDeviceSystemDefaultEvent(string identifier, bool isSuccess);

        public event SetDeviceNTPEvent OnSetDeviceNTPEvent;
        public delegate void SetDeviceNTPEvent(string identifier, bool isSuccess);

        public event SetDeviceSystemRestartEvent OnSetDeviceSystemRestartEvent; 
        public delegate void SetDeviceSystemRestartEvent(string identifier, bool isSuccess);

        public event SetVideoConfigResetEvent OnSetVideoConfigurationsResetEvent; 
        public delegate void SetVideoConfigResetEvent(string identifier, bool isSuccess, int numOfConfig);

        /// <summary>
        /// isSupportPTZ comes from field 1 of the reply and is false on the error path.
        /// </summary>
        public event GetIsSupportPTZEvent OnGetIsSupportPTZEvent;
        public delegate void GetIsSupportPTZEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, bool isSupportPTZ);

        /// <summary>
        /// On the reply path this is raised with isSuccess true even when the data object failed to
        /// parse, so the data argument should be checked by the listener.
        /// </summary>
        public event GetPTZContinuousMoveEvent OnGetPTZContinuousMoveEvent;
        public delegate void GetPTZContinuousMoveEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, OnvifPTZContinuousMoveData data);

        /// <summary>
        /// Carries the list of configuration names from DecodeOnvifVideoConfiguration, or null on
        /// error.
        /// </summary>
        public event GetVideoConfigurationEvent OnGetVideoConfigurationEvent;
        public delegate void GetVideoConfigurationEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<string> videoConfig);

        /// <summary>
        /// Same shape as the full-configuration event, fed by DecodeOnvifVideoBasicConfiguration
        /// from the "VideoBasicConfiguration" key.
        /// </summary>
        public event GetVideoBasicConfigurationEvent OnGetVideoBasicConfigurationEvent;
        public delegate void GetVideoBasicConfigurationEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<string> videoConfig);

        /// <summary>
        /// The detail object is filled from the raw reply text; on error it is null.
        /// </summary>
        public event GetVideoConfigurationDetailsEvent OnGetVideoConfigurationDetailsEvent;
        public delegate void GetVideoConfigurationDetailsEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, OnvifVideoConfigurationDetailObj onvifVideoConfigurationDetailObj);

        public event GetVideoBasicConfigurationDetailsEvent OnGetVideoBasicConfigurationDetailsEvent;
        public delegate void GetVideoBasicConfigurationDetailsEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, OnvifVideoConfigurationDetailObj onvifVideoConfigurationDetailObj);

        /// <summary>
        /// Besides the error path, DecodeVideoConfigurationRangeDetail raises this with false,
        /// null, null when no codec is remembered for the identifier.
        /// </summary>
        public event GetVideoConfigurationRangeDetailsEvent OnGetVideoConfigurationRangeDetailsEvent;
        public delegate void GetVideoConfigurationRangeDetailsEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, OnvifVideoConfigurationRangeDetailsObj videoConfigurationRangeDetails);

        public event GetVideoConfigurationStreamCodecEvent OnGetVideoConfigurationStreamCodecEvent;
        public delegate void GetVideoConfigurationStreamCodecEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, VideoConfigurationStreamCodecObj videoConfigurationStreamCodecObj);

        public event SetDefaultGatewayEvent OnSetDefaultGatewayEvent;
        public delegate void SetDefaultGatewayEvent(string identifier, bool isSuccess);

        public event SetNetworkInterfaceEvent OnSetNetworkInterfaceEvent;
        public delegate void SetNetworkInterfaceEvent(string identifier, bool isSuccess);

        public event SetDeviceDNSEvent OnSetDeviceDNSEvent;
        public delegate void SetDeviceDNSEvent(string identifier, bool isSuccess);

        public event SetDeviceHostNameEvent OnSetDeviceHostNameEvent;
        public delegate void SetDeviceHostNameEvent(string identifier, bool isSuccess);

        public event StopLiveEvent OnStopLiveEvent;
        public delegate void StopLiveEvent(string identifier, bool isSuccess);

        /// <summary>
        /// Reply path sets isSuccess from field 1 of the reply, and the error path passes the
        /// control's code.
        /// </summary>
        public event CreateVideoConfigurationEvent OnCreateVideoConfigurationEvent;
        public delegate void CreateVideoConfigurationEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);

        /// <summary>
        /// numOfConfig is field 1 of the reply on success and 0 on the error path.
        /// </summary>
        public event ResetVideoConfigurationEvent OnResetVideoConfigurationEvent;
        public delegate void ResetVideoConfigurationEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, int numOfConfig);

        public event SetVideoConfigurationEvent OnSetVideoConfigurationEvent;
        public delegate void SetVideoConfigurationEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);

        public event SetDeviceNetworkProtocolEvent OnSetDeviceNetworkProtocolEvent;
        public delegate void SetDeviceNetworkProtocolEvent(string identifier, bool isSuccess);

        /// <summary>
        /// Raised only when an error matches none of the known keys and has an empty key or one of
        /// the three listed codes. It has no success flag, since it reports errors alone.
        /// </summary>
        public event OtherErrorEvent OnOtherErrorEvent;
        public delegate void OtherErrorEvent(string identifier, OnvifErrorInfo errorInfo);

        /// <summary>
        /// Carries only the identifier, so listeners cannot tell a reply, an error, or the code-2
        /// path in ToSet apart; all three raise it.
        /// </summary>
        public event ReleaseDeviceEvent OnReleaseDeviceEvent;
        public delegate void ReleaseDeviceEvent(string identifier);

        /// <summary>
        /// Raised from "kPTZPresetPositionSet" replies and errors; recalling a preset has no event.
        /// </summary>
        public event SetPresetPointEvent OnSetPresetPointEvent;
        public delegate void SetPresetPointEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);

        public event RemovePresetPointEvent OnRemovePresetPointEvent;
        public delegate void RemovePresetPointEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);

        /// <summary>
        /// The create, delete and modify user events all take their success flag from field 1 of
        /// the reply.
        /// </summary>
        public event CreateUserEvent OnCreateUserEvent;
        public delegate void CreateUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);

        /// <summary>
        /// On success the list holds the accounts filled in by UserAccountObj.ReadCallbackData; on
        /// error it is null.
        /// </summary>
        public event GetUserEvent OnGetUserEvent;
        public delegate void GetUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<UserAccountObj> userAccountList);

        public event DeleteUserEvent OnDeleteUserEvent;
        public delegate void DeleteUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);

        public event ModifyUserEvent OnModifyUserEvent;
        public delegate void ModifyUserEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo);

        /// <summary>
        /// Fed by DecodeVideoResolution from the "VideoConfigResolutionsDetail" key.
        /// </summary>
        public event GetVideoResolutionEvent OnGetVideoResolutionEvent;
        public delegate void GetVideoResolutionEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<OnvifVideoResolutionObj> onvifVideoResolutionList);
        #endregion ***** Callback Events *****

        /// <summary>
        /// Pairs a device identifier with a screen handle string. Being a struct, entries are
        /// copied into and out of the list, and matching in RemoveVideoScreen compares both
        /// strings.
        /// </summary>
        public struct VideoScreenInfo
        {
            /// <summary>
            /// Device identifier the screen was added for; RemoveVideoScreens selects entries by
            /// this value alone.
            /// </summary>
            public string Identifier;
            /// <summary>
            /// Handle exactly as passed to AddVideoScreen and sent to the control as the parameter
            /// of "VideoAddScreen".
            /// </summary>
            public string VideoScreenHandle;
        }

        /// <summary>
        /// Static, so one dictionary is shared by every container in the process. In this class
        /// entries are only ever removed, in ReleaseDevice; nothing here adds to it or reads its
        /// counts.
        /// </summary>
        public static Dictionary<string, int> m_numberOfConnectedSiteList = new Dictionary<string, int>();

        private string m_identifier = string.Empty;


        /// <summary>
        /// Maps identifier to the codec name of its latest range-detail request. It is written by
        /// GetVideoConfigurationRangeDetail, read by DecodeVideoConfigurationRangeDetail and
        /// cleared per identifier by ReleaseDevice; it is not guarded by the screen-list lock.
        /// </summary>
        private Dictionary<string, string> m_requestedVideoConfigurationRangeCodecList = new Dictionary<string, string>();

        /// <summary>
        /// Guards only m_videoScreenInfoList; the parser and the codec map are used without it.
        /// </summary>
        private object m_lockVideoScreenInfoList = new object();
        /// <summary>
        /// Screens the control accepted, in the order they were added, possibly with duplicates.
        /// </summary>
        private List<VideoScreenInfo> m_videoScreenInfoList = new List<VideoScreenInfo>();
        /// <summary>
        /// Set once in the constructor and set to null in ManualDispose; every request method
        /// dereferences it without a null check.
        /// </summary>
        private AxLanveLix.AxGarraRexOnvif m_onvifSDK;
        /// <summary>
        /// One parser for the whole instance: SetData replaces its content, so each decoder calls
        /// SetData first and reads its fields before raising its event, which keeps a listener that
        /// triggers another parse from changing the values already read.
        /// </summary>
        private OnvifDataParser m_parser;

        /// <summary>
        /// The control must be non-null, since the constructor subscribes to its events straight
        /// away.
        /// </summary>
        public GarraRexOnvifContainer(AxLanveLix.AxGarraRexOnvif onvifSDK)
        {
            m_onvifSDK = onvifSDK;
            m_parser = new OnvifDataParser();

            //** Callback
            m_onvifSDK.TOonError += new AxLanveLix._DGarraRexOnvifEvents_TOonErrorEventHandler(m_onvifSDK_TOonError);
            // Each container subscribes its own handlers, so two containers built over one control
            // would both decode and raise events for every reply and error.
            m_onvifSDK.TOonRequestReceived += new AxLanveLix._DGarraRexOnvifEvents_TOonRequestReceivedEventHandler(m_onvifSDK_TOonRequestReceived);
        }

        #region ***** Request *****

        /// <summary>
        /// Fire and forget: the control's return code is discarded, and the answer comes back as
        /// OnGetDeviceInfoEvent through DecodeDeviceInfo or through the error handler.
        /// </summary>
        public void GetDeviceInfo(string identifier)
        {
            this.ToRequest(identifier, "DeviceInformation", string.Empty);
        }

        /// <summary>
        /// The answer is raised as OnGetDeviceCapabilitiesEvent once the reply passes
        /// CheckIsRequestReply.
        /// </summary>
        public void GetDeviceCapabilities(string identifier)
        {
            this.ToRequest(identifier, "DeviceCapabilities", string.Empty);
        }

        /// <summary>
        /// Uses the same "DeviceNTP" key as SetDeviceNTP; DecodeDeviceNTP tells the two replies
        /// apart.
        /// </summary>
        public void GetDeviceNTP(string identifier)
        {
            this.ToRequest(identifier, "DeviceNTP", string.Empty);
        }

        /// <summary>
        /// The parameter string comes entirely from DeviceNTP.GetSettingParameters, and the result
        /// arrives as OnSetDeviceNTPEvent.
        /// </summary>
        public void SetDeviceNTP(string identifier, DeviceNTP deviceNTP)
        {
            this.ToSet(identifier, "DeviceNTP", deviceNTP.GetSettingParameters());
        }

        /// <summary>
        /// The reply to "DeviceNetworkOptions" is decoded into a NetworkConfiguration and raised as
        /// OnGetNetworkConfigurationEvent.
        /// </summary>
        public void GetDeviceNetworkOptions(string identifier)
        {
            this.ToRequest(identifier, "DeviceNetworkOptions", string.Empty);
        }

        /// <summary>
        /// The gateway text is passed to the control unchanged; the answer is
        /// OnSetDefaultGatewayEvent from DecodeDefaultGateway.
        /// </summary>
        public void SetDefaultGateway(string identifier, string defaultGateway)
        {
            this.ToSet(identifier, "DeviceDefaultGateway", defaultGateway);            
        }

        /// <summary>
        /// An empty list sends nothing and no event follows, and a null list throws on Count.
        /// </summary>
        public void SetDeviceNetworkProtocol(string identifier, List<NetworkProtocol> networkProtocolList)
        {
            if (networkProtocolList.Count > 0)
            {
                // The first element builds the parameter string for the whole list, which is
                // passed to it.
                this.ToSet(identifier, "DeviceNetworkProtocols", networkProtocolList[0].GetSettingParameters(networkProtocolList));                
            }
        }
        
        /// <summary>
        /// The outcome is OnSetNetworkInterfaceEvent, raised only when field 0 of the reply is 0.
        /// </summary>
        public void SetDeviceNetworkInterface(string identifier, NetworkInterface     networkInterface)
        {
            this.ToSet(identifier, "DeviceNetworkInterface", networkInterface.GetSettingParameters());            
        }

        /// <summary>
        /// DNSObj builds the parameter string, and the answer is OnSetDeviceDNSEvent from
        /// DecodeDNS.
        /// </summary>
        public void SetDNS(string identifier, DNSObj dns)
        {
            this.ToSet(identifier, "DeviceDNS", dns.GetSettingParameters());
        }

        /// <summary>
        /// Only the Name property is sent.
        /// </summary>
        public void SetHostName(string identifier, HostName hostName)
        {
            this.ToSet(identifier, "DeviceHostName", hostName.Name);
        }

        /// <summary>
        /// Shares the "DeviceSystemDateTime" key with SetDeviceDateTime, so an error on it fails
        /// both the get and the set listener.
        /// </summary>
        public void GetDeviceDateTime(string identifier)
        {
            this.ToRequest(identifier, "DeviceSystemDateTime", string.Empty);
        }

        /// <summary>
        /// A set reply is recognised in DecodeDeviceDateTime by failing CheckIsRequestReply and
        /// then reporting field 1.
        /// </summary>
        public void SetDeviceDateTime(string identifier, DeviceDateTime deviceDateTime)
        {
            this.ToSet(identifier, "DeviceSystemDateTime", deviceDateTime.GetSettingParameters());
        }

        /// <summary>
        /// Goes through ToSet, so a missing session is created before the reboot is sent.
        /// </summary>
        public void SetDeviceRestart(string identifier)
        {
            this.ToSet(identifier, "DeviceSystemReboot", string.Empty);
        }

        /// <summary>
        /// Sends the same key as ResetVideoConfiguration, so its reply is raised as
        /// OnResetVideoConfigurationEvent with the count from field 1.
        /// </summary>
        public void SetVideoConfigReset(string identifier)
        {
            this.ToSet(identifier, "VideoConfigurationsReset", string.Empty);
        }

        /// <summary>
        /// The enum is sent as its integer value in decimal text. The key literal must stay
        /// identical to the one tested in the reply router, or the answer raises no event.
        /// </summary>
        public void SetDeviceFactoryDefault(string identifier, FactoryDefaultType factoryDefaultType)
        {
            this.ToSet(identifier, "DeviceSystemFacotryDefault", ((int)factoryDefaultType).ToString());
        }

        /// <summary>
        /// The reply lists configuration names and is raised as OnGetVideoConfigurationEvent.
        /// </summary>
        public void GetVideoConfiguration(string identifier)
        {
            this.ToRequest(identifier, "VideoConfiguration", string.Empty);
        }

        /// <summary>
        /// Basic variant of the configuration list; answered through
        /// OnGetVideoBasicConfigurationEvent.
        /// </summary>
        public void GetVideoBasicConfiguration(string identifier)
        {
            this.ToRequest(identifier, "VideoBasicConfiguration", string.Empty);
        }

        /// <summary>
        /// The configuration name is the only parameter, passed as given.
        /// </summary>
        public void GetVideoConfigurationDetail(string identifier, string configurationName)
        {
            this.ToRequest(identifier, "VideoConfigurationDetail", configurationName);
        }

        /// <summary>
        /// Same parameter as GetVideoConfigurationDetail but a different key, and the answer goes
        /// to the basic-details event.
        /// </summary>
        public void GetVideoBasicConfigurationDetail(string identifier, string configurationName)
        {
            this.ToRequest(identifier, "VideoBasicConfigurationDetail", configurationName);
        }

        /// <summary>
        /// Answered by OnGetVideoConfigurationStreamCodecEvent with a
        /// VideoConfigurationStreamCodecObj.
        /// </summary>
        public void GetVideoConfigurationStreamCodec(string identifier, string configurationName)
        {
            this.ToRequest(identifier, "VideoConfigurationStreamCodec", configurationName);
        }

        /// <summary>
        /// The codec has to be stored before the request goes out, since the reply may arrive on
        /// the handler before ToRequest returns control here.
        /// </summary>
        public void GetVideoConfigurationRangeDetail(string identifier, string configurationName, string streamName, string codecName, string codecProfileName)
        {
            // Keeps the codec per identifier, overwriting any earlier one, so
            // DecodeVideoConfigurationRangeDetail can read the reply, which carries no codec of
            // its own.
            if (m_requestedVideoConfigurationRangeCodecList.ContainsKey(identifier))
            {
                m_requestedVideoConfigurationRangeCodecList[identifier] = codecName;
            }
            else
            {
                m_requestedVideoConfigurationRangeCodecList.Add(identifier, codecName);
            }
            
            // The four values are joined in this order, so a configuration "cfg", stream "main",
            // codec "H264" and profile "High" become cfg, main, H264, High with
            // OnvifKeyword.SEPERATOR between each pair.
            this.ToRequest(identifier, "VideoConfigurationRangeDetail", configurationName + OnvifKeyword.SEPERATOR + streamName + OnvifKeyword.SEPERATOR + codecName + OnvifKeyword.SEPERATOR + codecProfileName);
        }

        /// <summary>
        /// Common path for read requests. It returns the control's code, where callers treat any
        /// negative value as failure, while the device's answer arrives later on the handlers.
        /// </summary>
        private short ToRequest(string identifier, string key, string parameter)
        {
            AsyncLogWriter.logMessage(this,"ONVIF-ToRequest, key=" + key, 
                AsyncLogWriter.DebugFilterTypes.OnvifConvert, AsyncLogWriter.DebugFilterLevels.Detail);
            
            // The call only queues the request; a non-negative code says nothing about the
            // device's answer.
            short resultCode = m_onvifSDK.TORequest(identifier, key, parameter);
            // Negative codes are logged but still returned. Code 2 is not negative, so it is never
            // logged here as an error.
            if (resultCode < 0)
            {
                AsyncLogWriter.logError(this, "OnvifRequest[" + identifier + "]  Key: " + key + "resultCode=" + resultCode);
            }

            // A result code of 2 from the control is handled here as a request for a session that
            // does not exist yet: the session is created with an empty parameter and the same
            // request is sent once more. The code returned is the one from the retry, so the
            // caller never sees the original 2.
            if (resultCode == 2)
            {
                // This goes through ToSet, so the "DeviceCreate" call is logged and can itself not
                // recurse, because ToSet never retries a "DeviceCreate" key. Its result is
                // overwritten by the retry on the next line, so a failed create only shows up
                // through the retried request's code or through the error callback.
                resultCode = this.ToSet(identifier, "DeviceCreate", string.Empty);
                resultCode = m_onvifSDK.TORequest(identifier, key, parameter);
            }

            return resultCode;
        }

        /// <summary>
        /// Common path for writes and commands, including session create and release. Like
        /// ToRequest, it returns the control's code and leaves the device's answer to the event
        /// handlers.
        /// </summary>
        private short ToSet(string identifier, string key, string parameter)
        {
            AsyncLogWriter.logMessage(this, "ONVIF-ToSet, key=" + key,
                AsyncLogWriter.DebugFilterTypes.OnvifConvert, AsyncLogWriter.DebugFilterLevels.Detail);
            
            // The parameter may be null, as StopLive passes it.
            short resultCode = m_onvifSDK.TOSet(identifier, key, parameter);
            // Only the first call's negative code is logged; the codes of the create and retry
            // below are not checked or logged here.
            if (resultCode < 0)
            {
                AsyncLogWriter.logError(this, "OnvifSet[" + identifier + "]  Key: " + key + "resultCode=" + resultCode);
            }

            // The same session-missing code 2 is treated as in ToRequest, except for the create
            // and release keys. Retrying "DeviceCreate" with itself would loop, and recreating a
            // session just to release it would undo the release.
            if (resultCode == 2)
            {
                if (key != "DeviceCreate" && key != "DeviceRelease")
                {
                    // The session is recreated without credentials here, even when the first
                    // create for this identifier carried a username and password.
                    resultCode = m_onvifSDK.TOSet(identifier, "DeviceCreate", string.Empty);
                    // The code returned is that of this retry. If it is 2 again it goes back
                    // unchanged, and callers that test only for negative values take it as
                    // success.
                    resultCode = m_onvifSDK.TOSet(identifier, key, parameter);
                }
                else
                {
                    // For "DeviceRelease", code 2 is taken to mean the session is already gone, so
                    // the release event is raised at once because no reply callback will follow.
                    // Listeners can therefore get OnReleaseDeviceEvent for an identifier twice if
                    // the control also reports it.
                    if (key == "DeviceRelease")
                    {
                        // Device already release
                        if (OnReleaseDeviceEvent != null)
                        {
                            OnReleaseDeviceEvent(identifier);
                        }                        
                    }                   
                }
            }

            return resultCode;
        }
        #endregion ***** Request *****

        #region ***** Callback *****
        /// <summary>
        /// Routes every successful reply from the control by its key to a decoder or straight to an
        /// event. Keys not listed here, such as "VideoAddScreen", "DeviceSystemReboot" or preset
        /// recall, raise nothing. The chain is first-match, so a key must appear only once.
        /// </summary>
        void m_onvifSDK_TOonRequestReceived(object sender, AxLanveLix._DGarraRexOnvifEvents_TOonRequestReceivedEvent e)
        {
            // This is logged through logError at Detail level on every reply, so replies show up
            // under the error filter.
            AsyncLogWriter.logError(this, "ONVIF Control, onReceived[" + e.identifier + "] Key=" + e.key, AsyncLogWriter.DebugFilterTypes.OnvifError, AsyncLogWriter.DebugFilterLevels.Detail);
            
            #region ***** Create device *****
            // A create reply carries no payload that is read; any reply under this key counts as
            // success.
            if (e.key == "DeviceCreate")
            {
                if (OnCreateDeviceEvent != null)
                {
                    // A create sent by the retry in ToRequest or ToSet also arrives here, so
                    // listeners may see this event for sessions the caller did not create
                    // directly.
                    OnCreateDeviceEvent(e.identifier, true, null);
                }
            }
            #endregion ***** Create device *****

            #region ***** Get device info *****
            else if (e.key == "DeviceInformation")
            {
                // DecodeDeviceInfo raises nothing if the reply fails CheckIsRequestReply.
                this.DecodeDeviceInfo(e.identifier, e.data);
            }
            #endregion ***** Get device info *****

            #region ***** Set DNS *****

            else if (e.key == "DeviceDNS")
            {
                this.DecodeDNS(e.identifier, e.data);
            }

            #endregion ***** Set DNS *****

            #region ***** Get device capabilities *****
            else if (e.key == "DeviceCapabilities")
            {
                this.DecodeDeviceCapabilities(e.identifier, e.data);
            }
            #endregion ***** Get device capabilities *****

            #region ***** Set device NTP *****
            else if (e.key == "DeviceNTP")
            {
                // "DeviceNTP" serves both the read and the write, so the decoder picks the event
                // from the reply's shape.
                this.DecodeDeviceNTP(e.identifier, e.data);
            }
            #endregion ***** Set device NTP *****

            #region ***** Get device network options *****
            else if (e.key == "DeviceNetworkOptions")
            {
                // The "DeviceNetworkOptions" key maps to the network configuration event; no other
                // key raises it.
                this.DecodeDeviceNetworkConfiguration(e.identifier, e.data);
            }
            #endregion ***** Get device network options *****

            #region ***** Get device date time *****
            else if (e.key == "DeviceSystemDateTime")
            {
                // Same split as NTP: one key, two possible events.
                this.DecodeDeviceDateTime(e.identifier, e.data);
            }

            #endregion ***** Get device date time *****

            #region ***** Set default gateway *****
            else if (e.key == "DeviceDefaultGateway")
            {
                // Field 0 must be 0 for any event to be raised, so other replies are dropped.
                this.DecodeDefaultGateway(e.identifier, e.data);
            }
            #endregion ***** Set default gateway *****

            #region ***** Set network interface *****
            else if (e.key == "DeviceNetworkInterface")
            {
                this.DecodeDeviceNetworkInterface(e.identifier, e.data);
            }
            #endregion ***** Set network interface *****

            #region ***** Set device host name *****
            else if (e.key == "DeviceHostName")
            {
                this.DecodeDeviceHostName(e.identifier, e.data);
            }
            #endregion ***** Set device host name *****

            #region ***** Set device system factory default *****
            else if (e.key == "DeviceSystemFacotryDefault")
            {
                // The literal must match the one SetDeviceFactoryDefault sends.
                this.DecodeDeviceSystemFactoryDefault(e.identifier, e.data);
            }
            #endregion ***** Set device system factory default *****

            #region ***** Get video configuration *****
            else if (e.key == "VideoConfiguration")
            {
                // This decoder and the other video decoders below it let parse exceptions escape
                // into the control's event call.
                this.DecodeOnvifVideoConfiguration(e.identifier, e.data);
            }

            #endregion ***** Get video configuration *****

            #region ***** Get video basic configuration *****
            else if (e.key == "VideoBasicConfiguration")
            {
                // Reply format is a count followed by that many names.
                this.DecodeOnvifVideoBasicConfiguration(e.identifier, e.data);                
            }
            #endregion ***** Get video basic configuration *****

            #region ***** Get video configuration stream codec *****
            else if (e.key == "VideoConfigurationStreamCodec")
            {
                this.DecodeVideoConfigurationStreamCodec(e.identifier, e.data);
            }
            #endregion ***** Get video configuration stream codec *****

            #region ***** Get video configuration details *****
            else if (e.key == "VideoConfigurationDetail")
            {
                // Full details and basic details are read into the same
                // OnvifVideoConfigurationDetailObj type; only the event differs.
                this.DecodeVideoConfigurationDetails(e.identifier, e.data);
            }
            #endregion ***** Get video configuration details *****

            #region ***** Get video basic configuration details *****
            else if (e.key == "VideoBasicConfigurationDetail")
            {
                // Basic detail replies go to their own decoder so they raise the basic event, not
                // the full one.
                this.DecodeVideoBasicConfigurationDetails(e.identifier, e.data);
            }
            #endregion ***** Get video basic configuration details *****

            #region ***** Get video configuration range details *****
            else if (e.key == "VideoConfigurationRangeDetail")
            {
                // Depends on the codec stored for this identifier by
                // GetVideoConfigurationRangeDetail.
                this.DecodeVideoConfigurationRangeDetail(e.identifier, e.data);
            }
            #endregion ***** Get video configuration range details *****

            #region ***** Get PTZ configuration *****
            else if (e.key == OnvifKeyword.kPTZConfiguration)
            {
                // This key is sent by GetIsSupportPTZ through ToSet, not through ToRequest.
                this.DecodePTZConfiguration(e.identifier, e.data);
            }
            #endregion ***** Get PTZ configuration *****

            #region ***** Get PTZ continuous move *****
            else if (e.key == OnvifKeyword.kPTZContinuousMove)
            {
                // Decoded by OnvifPTZContinuousMoveData itself, which is handed the shared parser.
                this.DecodePTZContinuousMove(e.identifier, e.data);
            }
            #endregion ***** Get PTZ continuous move *****

            #region ***** Stop live *****
            else if (e.key == "VideoStopLive")
            {
                // The reply content is not read; any stop-live reply is reported as success.
                if (OnStopLiveEvent != null)
                {
                    OnStopLiveEvent(e.identifier, true);
                }                
            }
            #endregion ***** Stop live *****

            #region ***** Create video configuration *****
            else if (e.key == "VideoConfigurationCreate")
            {
                // For the create, set, preset and user-account replies, field 1 holding 1 is the
                // only value counted as success. Any other value, or a missing field, reports
                // false with no error info.
                this.m_parser.SetData(e.data);
                bool isSuccess = this.m_parser.GetDataInt(1) == 1 ? true : false;

                // The error info is null even when isSuccess is false, so a reply holding anything
                // but 1 in field 1 cannot be told from other failures.
                if (this.OnCreateVideoConfigurationEvent != null)
                {
                    this.OnCreateVideoConfigurationEvent(e.identifier, isSuccess, null);
                }
            }
            #endregion ***** Create video configuration *****

            #region ***** Reset video configuration *****
            else if (e.key == "VideoConfigurationsReset")
            {
                // The same key is sent by both SetVideoConfigReset and ResetVideoConfiguration, so
                // both callers get this event.
                this.m_parser.SetData(e.data);
                // For a reset reply, field 1 is read as the count of configurations, and the event
                // always reports success even when the count is 0.
                int numOfConfig = this.m_parser.GetDataInt(1);

                if (this.OnResetVideoConfigurationEvent != null)
                {
                    this.OnResetVideoConfigurationEvent(e.identifier, true, null, numOfConfig);
                }
            }
            #endregion ***** Reset video configuration ***** 

            #region ***** Set video configuration *****
            else if (e.key == "VideoConfigurationSet")
            {
                // Field 1 must equal 1 for success, as for the create reply above.
                this.m_parser.SetData(e.data);
                bool isSuccess = this.m_parser.GetDataInt(1) == 1 ? true : false;

                if (this.OnSetVideoConfigurationEvent != null)
                {
                    this.OnSetVideoConfigurationEvent(e.identifier, isSuccess, null);
                }
            }
            #endregion ***** Set video configuration *****

            #region ***** Set device network protocol *****

            else if (e.key == "DeviceNetworkProtocols")
            {
                // Network protocol sets use the same field-1 rule; their event has no errorInfo
                // parameter at all.
                this.m_parser.SetData(e.data);
                bool isSuccess = this.m_parser.GetDataInt(1) == 1 ? true : false;

                if (this.OnSetDeviceNetworkProtocolEvent != null)
                {
                    this.OnSetDeviceNetworkProtocolEvent(e.identifier, isSuccess);
                }
            }
            #endregion ***** Set device network protocol *****

            #region ***** Release device *****
            else if (e.key == "DeviceRelease")
            {
                // The reply content is not read; the identifier alone is reported.
                if (OnReleaseDeviceEvent != null)
                {
                    OnReleaseDeviceEvent(e.identifier);
                }
            }
            #endregion ***** Release device *****

            #region ***** Set preset point *****

            else if (e.key == OnvifKeyword.kPTZPresetPositionSet)
            {
                // A preset set reply reports success only when field 1 holds 1.
                this.m_parser.SetData(e.data);
                bool isSuccess = this.m_parser.GetDataInt(1) == 1 ? true : false;

                if (this.OnSetPresetPointEvent != null)
                {
                    this.OnSetPresetPointEvent(e.identifier, isSuccess, null);
                }
            }
            #endregion ***** Set preset point *****

            #region ***** Remove preset point *****

            else if (e.key == OnvifKeyword.kPTZPresetRemove)
            {
                this.m_parser.SetData(e.data);
                bool isSuccess = this.m_parser.GetDataInt(1) == 1 ? true : false;

                if (this.OnRemovePresetPointEvent != null)
                {
                    this.OnRemovePresetPointEvent(e.identifier, isSuccess, null);
                }
            }
            #endregion ***** Remove preset point *****

            #region ***** Get user account *****

            else if (e.key == "DeviceGetUsers")
            {
                // The user list is decoded only when the reply passes CheckIsRequestReply.
                this.DecodeDeviceUser(e.identifier, e.data);
            }
            #endregion ***** Get users *****

            #region ***** Create user account *****

            else if (e.key == "DeviceUserCreate")
            {
                // User create, delete and modify replies all read field 1 the same way.
                this.m_parser.SetData(e.data);
                bool isSuccess = this.m_parser.GetDataInt(1) == 1 ? true : false;

                if (this.OnCreateUserEvent != null)
                {
                    this.OnCreateUserEvent(e.identifier, isSuccess, null);
                }
            }
            #endregion ***** Create user account ***** 

            #region ***** Delete user account *****

            else if (e.key == "DeviceUserDelete")
            {
                this.m_parser.SetData(e.data);
                bool isSuccess = this.m_parser.GetDataInt(1) == 1 ? true : false;

                if (this.OnDeleteUserEvent != null)
                {
                    this.OnDeleteUserEvent(e.identifier, isSuccess, null);
                }
            }
            #endregion ***** Delete user account ***** 

            #region ***** Modify user account *****

            else if (e.key == "DeviceUserModify")
            {
                this.m_parser.SetData(e.data);
                bool isSuccess = this.m_parser.GetDataInt(1) == 1 ? true : false;

                if (this.OnModifyUserEvent != null)
                {
                    this.OnModifyUserEvent(e.identifier, isSuccess, null);
                }
            }
            #endregion ***** Modify user account ***** 

            #region ***** Get video resolution details *****
            else if (e.key == "VideoConfigResolutionsDetail")
            {
                // Resolution replies are parsed by the static
                // OnvifVideoResolutionObj.ReadCallbackData.
                this.DecodeVideoResolution(e.identifier, e.data);
            }

            #endregion ***** Get video resolution details *****

            #region ***** Get video basic protocol support *****
            else if (e.key == "VideoBasicProtocolSupport")
            {
                // The reply is read as three flags at fields 2 to 4.
                this.DecodeVideoBasicProtocolSupport(e.identifier, e.data);
            }

            #endregion ***** Get video basic protocol support *****
        }

        /// <summary>
        /// Mirrors the reply router for failures: each key raises its event with isSuccess false.
        /// Get and set replies that share a key (date time, NTP) fire both the get event and the
        /// set event, so a listener waiting for only one of them will also see the other.
        /// </summary>
        void m_onvifSDK_TOonError(object sender, AxLanveLix._DGarraRexOnvifEvents_TOonErrorEvent e)
        {
            // Both branches log the same enum name. The only difference is the text around the raw
            // number, so a negative code appears with a doubled minus sign.
            if (e.error < 0)
            {
                MelveTix.AsyncLogWriter.logError(this, "ONVIF Control, onError[" + e.identifier + "] Key=" + e.key + ",e.error= -" + e.error + ",e.error=" + ((OnvifKeyword.OnvifError)Convert.ToInt32(e.error)).ToString(), AsyncLogWriter.DebugFilterTypes.OnvifError, AsyncLogWriter.DebugFilterLevels.Detail);
            }
            else
            {
                MelveTix.AsyncLogWriter.logError(this, "ONVIF Control, onError[" + e.identifier + "] Key=" + e.key + ",e.error= " + e.error + ",e.error=" + ((OnvifKeyword.OnvifError)Convert.ToInt32(e.error)).ToString(), AsyncLogWriter.DebugFilterTypes.OnvifError, AsyncLogWriter.DebugFilterLevels.Detail);
            }
            

            #region ***** "Create Device" error *****
            // Key checks come first, so an error with one of the codes in the last branch still
            // goes to its key's event when the key is known.
            if (e.key == "DeviceCreate")
            {
                if (OnCreateDeviceEvent != null)
                {
                    // Create errors carry the control's code, unlike the reply path which passes
                    // null.
                    OnCreateDeviceEvent(e.identifier, false, new OnvifErrorInfo(e.error));
                }
            }
            #endregion ***** "Create Device" error *****

            #region ***** "Set DNS" error *****
            else if (e.key == "DeviceDNS")
            {
                // The error code is not passed on, since the DNS event has only a success flag.
                if (OnSetDeviceDNSEvent != null)
                {
                    OnSetDeviceDNSEvent(e.identifier, false);
                }
            }
            #endregion ***** "Set DNS" error *****

            #region ***** "Get device info" error *****
            else if (e.key == "DeviceInformation")
            {
                if (this.OnGetDeviceInfoEvent != null)
                {
                    // The device info argument is null on error, so listeners must check isSuccess
                    // before using it.
                    OnGetDeviceInfoEvent(e.identifier, false, new OnvifErrorInfo(e.error), null);
                }
            }
            #endregion ***** "Get device info" error *****

            #region ***** "Get device capabilities" error *****
            else if (e.key == "DeviceCapabilities")
            {
                if (this.OnGetDeviceCapabilitiesEvent != null)
                {
                    // Capabilities failures carry no error info; only the log shows the code.
                    this.OnGetDeviceCapabilitiesEvent(e.identifier, false, null);
                }
            }
            #endregion ***** "Get device capabilities" error *****

            #region ***** "Get PTZ Support" error *****
            else if (e.key == OnvifKeyword.kPTZConfiguration)
            {
                if (OnGetIsSupportPTZEvent != null)
                {
                    // An error here also reports isSupportPTZ as false, so false alone does not
                    // mean the device lacks PTZ.
                    OnGetIsSupportPTZEvent(e.identifier, false, new OnvifErrorInfo(e.error), false);
                }
            }
            #endregion ***** "Get PTZ Support" error *****

            #region ***** "Get device date time" error *****
            else if (e.key == "DeviceSystemDateTime")
            {
                if (this.OnGetDeviceDateTimeEvent != null)
                {
                    // The get listener gets null date-time data on failure.
                    this.OnGetDeviceDateTimeEvent(e.identifier, false, null);
                }

                // "DeviceSystemDateTime" serves both the read and the write. An error cannot tell
                // which one failed, so both listeners are told.
                if (this.OnSetDeviceDateTimeEvent != null)
                {
                    this.OnSetDeviceDateTimeEvent(e.identifier, false);
                }
            }
            #endregion ***** "Get device date time" error *****

            #region ***** "Get PTZ Continuous Move" error *****
            else if (e.key == OnvifKeyword.kPTZContinuousMove)
            {
                if (this.OnGetPTZContinuousMoveEvent != null)
                {
                    // The data object is null on the error path, unlike the reply path where it is
                    // always created.
                    OnGetPTZContinuousMoveEvent(e.identifier, false, new OnvifErrorInfo(e.error), null);
                }
            }
            #endregion ***** "Get PTZ Continuous Move" error *****

            #region ***** "Get Device NTP" error *****
            else if (e.key == "DeviceNTP")
            {
                if (this.OnGetDeviceNTPEvent != null)
                {
                    // NTP failures pass null settings and no error code.
                    this.OnGetDeviceNTPEvent(e.identifier, false, null);
                }

                // Same shared-key rule as date time: an NTP error fails both the get and the set
                // listener.
                if (OnSetDeviceNTPEvent != null)
                {
                    OnSetDeviceNTPEvent(e.identifier, false);
                }
            }
            #endregion ***** "Get Device NTP" error *****

            #region ***** "Get Device Network Options" error *****
            else if (e.key == "DeviceNetworkOptions")
            {
                // Network option errors raise the network configuration event with null data.
                if (this.OnGetNetworkConfigurationEvent != null)
                {
                    this.OnGetNetworkConfigurationEvent(e.identifier, false, null);
                }
            }
            #endregion ***** "Get Device Network Options" error *****

            #region ***** "Set default gateway" error *****
            else if (e.key == "DeviceDefaultGateway")
            {
                if (this.OnSetDefaultGatewayEvent != null)
                {
                    this.OnSetDefaultGatewayEvent(e.identifier, false);
                }
            }
            #endregion ***** "Set default gateway" error *****

            #region ***** "Set interface" error *****
            else if (e.key == "DeviceNetworkInterface")
            {
                if (OnSetNetworkInterfaceEvent != null)
                {
                    OnSetNetworkInterfaceEvent(e.identifier, false);
                }
            }
            #endregion ***** "Set interface" error *****

            #region ***** "Set device host name" error *****
            else if (e.key == "DeviceHostName")
            {
                if (this.OnSetDeviceHostNameEvent != null)
                {
                    this.OnSetDeviceHostNameEvent(e.identifier, false);
                }
            }
            #endregion ***** "Set device host name" error *****

            #region ***** "Get video configuration" error *****
            else if (e.key == "VideoConfiguration")
            {
                if (this.OnGetVideoConfigurationEvent != null)
                {
                    // The name list is null, not empty, on error.
                    OnGetVideoConfigurationEvent(e.identifier, false, new OnvifErrorInfo(e.error), null);
                }
            }
            #endregion ***** "Get video configuration" error *****

            #region ***** "Get video basic configuration" error *****
            else if (e.key == "VideoBasicConfiguration")
            {
                if (this.OnGetVideoBasicConfigurationEvent != null)
                {
                    // Basic configuration errors report null, the same as the full configuration
                    // errors.
                    this.OnGetVideoBasicConfigurationEvent(e.identifier, false, new OnvifErrorInfo(e.error), null);   
                }
            }
            #endregion ***** "Get video basic configuration" error *****

            #region ***** "Get video configuration stream codec" error *****
            else if (e.key == "VideoConfigurationStreamCodec")
            {
                if (this.OnGetVideoConfigurationStreamCodecEvent != null)
                {
                    this.OnGetVideoConfigurationStreamCodecEvent(e.identifier, false, new OnvifErrorInfo(e.error), null);
                }
            }
            #endregion ***** "Get video configuration stream codec" error *****

            #region ***** "Get video configuration details" error *****
            else if (e.key == "VideoConfigurationDetail")
            {
                if (this.OnGetVideoConfigurationDetailsEvent != null)
                {
                    OnGetVideoConfigurationDetailsEvent(e.identifier, false, new OnvifErrorInfo(e.error), null);
                }
            }
            #endregion ***** "Get video configuration details" error *****

            #region ***** "Get video basic configuration details" error *****
            else if (e.key == "VideoBasicConfigurationDetail")
            {
                if (this.OnGetVideoBasicConfigurationDetailsEvent != null)
                {
                    OnGetVideoBasicConfigurationDetailsEvent(e.identifier, false, new OnvifErrorInfo(e.error), null);
                }
            }
            #endregion ***** "Get video basic configuration details" error *****

            #region ***** "Get video configuration range details" error *****
            else if (e.key == "VideoConfigurationRangeDetail")
            {
                if (this.OnGetVideoConfigurationRangeDetailsEvent != null)
                {
                    // Range-detail errors do not touch the remembered codec, so a retry of the
                    // request can still be decoded.
                    this.OnGetVideoConfigurationRangeDetailsEvent(e.identifier, false, new OnvifErrorInfo(e.error), null);
                }
            }
            #endregion ***** "Get video configuration range details" error *****

            #region ***** "Stop live" error *****
            else if (e.key == "VideoStopLive")
            {
                if (OnStopLiveEvent != null)
                {
                    // Stop-live failure raises the same event as success, only with false.
                    OnStopLiveEvent(e.identifier, false);
                }
            }
            #endregion ***** "Stop live" error *****

            #region ***** "Create video configuration" error *****
            else if(e.key == "VideoConfigurationCreate")
            {
                if (this.OnCreateVideoConfigurationEvent != null)
                {
                    OnCreateVideoConfigurationEvent(e.identifier, false, new OnvifErrorInfo(e.error));
                }
            }
            #endregion ***** "Create video configuration" error *****

            #region ***** "Reset video configuration" error *****
            else if(e.key == "VideoConfigurationsReset")
            {
                if (this.OnResetVideoConfigurationEvent != null)
                {
                    // The count is reported as 0 on error.
                    OnResetVideoConfigurationEvent(e.identifier, false, new OnvifErrorInfo(e.error), 0);
                }
            }
            #endregion ***** "Reset video configuration" error *****

            #region ***** "Set video configuration" error *****
            else if (e.key == "VideoConfigurationSet")
            {
                if (this.OnSetVideoConfigurationEvent != null)
                {
                    OnSetVideoConfigurationEvent(e.identifier, false, new OnvifErrorInfo(e.error));
                }
            }
            #endregion ***** "Set video configuration" error *****

            #region ***** "Set network protocol" error *****
            else if (e.key == "DeviceNetworkProtocols")
            {
                if (this.OnSetDeviceNetworkProtocolEvent != null)
                {
                    OnSetDeviceNetworkProtocolEvent(e.identifier, false);
                }
            }
            #endregion ***** "Set network protocol" error *****

            #region ***** "Release device" error *****
            else if (e.key == "DeviceRelease")
            {
                if (this.OnReleaseDeviceEvent != null)
                {
                    // A release error still raises OnReleaseDeviceEvent, so listeners see the
                    // release as finished whether it succeeded or failed.
                    this.OnReleaseDeviceEvent(e.identifier);
                }
            }
            #endregion ***** "Release device" error *****

            else if (e.key == OnvifKeyword.kPTZPresetPositionSet)
            {
                if (this.OnSetPresetPointEvent != null)
                {
                    // Preset set errors pass the code through OnvifErrorInfo.
                    this.OnSetPresetPointEvent(e.identifier, false, new OnvifErrorInfo(e.error));   
                }
            }
            #region ***** "Remove preset point" error *****
            else if (e.key == OnvifKeyword.kPTZPresetRemove)
            {
                if (this.OnRemovePresetPointEvent != null)
                {
                    this.OnRemovePresetPointEvent(e.identifier, false, new OnvifErrorInfo(e.error));   
                }
            }
            #endregion ***** "Remove preset point" error *****

            #region ***** "Get users" error *****
            else if (e.key == "DeviceGetUsers")
            {
                if (this.OnGetUserEvent != null)
                {
                    OnGetUserEvent(e.identifier, false, new OnvifErrorInfo(e.error), null) ;
                }
            }
            #endregion ***** "Get users" error *****

            #region ***** "Create User Account" error *****
            else if (e.key == "DeviceUserCreate")
            {
                if (this.OnCreateUserEvent != null)
                {
                    OnCreateUserEvent(e.identifier, false, new OnvifErrorInfo(e.error));
                }
            }
            #endregion ***** "Create User account" error *****

            #region ***** "Delete User Account" error *****
            else if (e.key == "DeviceUserDelete")
            {
                if (this.OnDeleteUserEvent != null)
                {
                    OnDeleteUserEvent(e.identifier, false, new OnvifErrorInfo(e.error));
                }
            }
            #endregion ***** "Delete User account" error *****

            #region ***** "Modify User Account" error *****
            else if (e.key == "DeviceUserModify")
            {
                if (this.OnModifyUserEvent != null)
                {
                    OnModifyUserEvent(e.identifier, false, new OnvifErrorInfo(e.error));
                }
            }
            #endregion ***** "Modify User account" error *****

            #region ***** "Get Video Resolution" error *****
            else if (e.key == "VideoConfigResolutionsDetail")
            {
                if (OnGetVideoResolutionEvent != null)
                {
                    OnGetVideoResolutionEvent(e.identifier, false, new OnvifErrorInfo(e.error), null);
                }
            }
            #endregion ***** "Get Video Resolution" error *****

            #region ***** "Get Video Basic Protocol Support" error *****
            else if (e.key == "VideoBasicProtocolSupport")
            {
                if (OnGetVideoBasicProtocolSupportEvent != null)
                {
                    OnGetVideoBasicProtocolSupportEvent(e.identifier, false, new OnvifErrorInfo(e.error), null);
                }
            }
            #endregion ***** "Get Video Basic Protocol Support" error *****

            #region ***** "Get Timeout and Socket Error" error *****
            else if (e.key == "" || e.error == 28 || e.error == -13 || e.error == -16)
            {
                // Reached only when no key above matched. An unmatched error that has a non-empty
                // key and none of these three codes is only logged and raises no event.
                if (this.OnOtherErrorEvent != null)
                {
                    OnOtherErrorEvent(e.identifier, new OnvifErrorInfo(e.error));
                }
            }
            #endregion ***** "Get Timeout and Socket Error" error *****
        }
        #endregion ***** Callback *****


        #region ***** Decode *****

        /// <summary>
        /// Decoders that check CheckIsRequestReply only raise the get event for replies that pass
        /// it. A reply that fails the check is dropped silently, unless the method has an else
        /// branch.
        /// </summary>
        private void DecodeDeviceInfo(string identifier, string data)
        {
            // Exceptions from parsing or from a listener are caught and logged, and no failure
            // event follows, so the caller hears nothing for that request.
            try
            {
                this.m_parser.SetData(data);

                if (this.m_parser.CheckIsRequestReply() == true)
                {
                    DeviceInfo deviceInfo = new DeviceInfo();
                    // ReadCallbackData is given the raw reply string, not the parser, so it parses
                    // the text on its own.
                    deviceInfo.ReadCallbackData(data);

                    if (OnGetDeviceInfoEvent != null)
                    {
                        OnGetDeviceInfoEvent(identifier, true, null, deviceInfo);
                    }
                }

            }
            catch (System.Exception ex)
            {
                // Logging the exception is the only result; no failure event is raised from here.
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void DecodeVideoBasicProtocolSupport(string identifier, string data)
        {
            try
            {
                // The parser must be loaded before CheckIsRequestReply or GetDataInt read it.
                this.m_parser.SetData(data);

                if (this.m_parser.CheckIsRequestReply() == true)
                {
                    List<bool> protocolSupportList = new List<bool>();

                    // Fields 0 and 1 are skipped, and exactly three flags are read from fields 2,
                    // 3 and 4, so the list always has three entries in this order. A field holding
                    // anything but 1 becomes false.
                    int dataPos = 2;
                    protocolSupportList.Add(this.m_parser.GetDataInt(dataPos++) == 1 ? true : false);
                    protocolSupportList.Add(this.m_parser.GetDataInt(dataPos++) == 1 ? true : false);
                    protocolSupportList.Add(this.m_parser.GetDataInt(dataPos++) == 1 ? true : false);

                    if (this.OnGetVideoBasicProtocolSupportEvent != null)
                    {
                        // The list always holds three entries when raised, in field order 2, 3, 4.
                        this.OnGetVideoBasicProtocolSupportEvent(identifier, true, null, protocolSupportList);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void DecodeVideoResolution(string identifier, string data)
        {
            try
            {
                // A reply that fails CheckIsRequestReply raises no event, as in the other checked
                // decoders.
                this.m_parser.SetData(data);
                if (this.m_parser.CheckIsRequestReply() == true)
                {
                    // The static reader builds and returns the whole list from the raw text.
                    List<OnvifVideoResolutionObj> onvifVideoResolutionList = OnvifVideoResolutionObj.ReadCallbackData(data);

                    if (OnGetVideoResolutionEvent != null)
                    {
                        OnGetVideoResolutionEvent(identifier, true, null, onvifVideoResolutionList);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void DecodeDNS(string identifier, string data)
        {
            try
            {
                this.m_parser.SetData(data);

                // For set-only replies, field 0 equal to 0 is the gate, and field 1 equal to 1
                // means success. If field 0 holds any other value, nothing is raised, so the
                // caller gets no event.
                if (this.m_parser.GetDataInt(0) == 0)
                {
                    if (this.OnSetDeviceDNSEvent != null)
                    {
                        OnSetDeviceDNSEvent(identifier, this.m_parser.GetDataInt(1) == 1 ? true : false);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void DecodeDeviceCapabilities(string identifier, string data)
        {
            try
            {
                // Capabilities are only decoded for request replies; other replies on this key are
                // ignored.
                this.m_parser.SetData(data);

                if (this.m_parser.CheckIsRequestReply() == true)
                {
                    Capabilities capabilities = new Capabilities();
                    // The object reads the raw reply itself.
                    capabilities.ReadCallbackData(data);

                    if (OnGetDeviceCapabilitiesEvent != null)
                    {
                        OnGetDeviceCapabilitiesEvent(identifier, true, capabilities);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void DecodeDeviceNTP(string identifier, string data)
        {
            try
            {
                // The branch below decides which of the two NTP events this reply raises.
                this.m_parser.SetData(data);

                // The "DeviceNTP" key carries both replies. A request reply is decoded as the NTP
                // settings; anything else is treated as the answer to a set, with field 1 as the
                // success flag.
                if (this.m_parser.CheckIsRequestReply() == true)
                {
                    DeviceNTP deviceNTP = new DeviceNTP();
                    deviceNTP.ReadCallbackData(data);

                    if (OnGetDeviceNTPEvent != null)
                    {
                        OnGetDeviceNTPEvent(identifier, true, deviceNTP);
                    }
                }
                else
                {
                    if (this.OnSetDeviceNTPEvent != null)
                    {
                        OnSetDeviceNTPEvent(identifier, this.m_parser.GetDataInt(1) == 1 ? true : false);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }


        /// <summary>
        /// Decodes the "DeviceNetworkOptions" reply into a NetworkConfiguration for the network
        /// configuration event.
        /// </summary>
        private void DecodeDeviceNetworkConfiguration(string identifier, string data)
        {
            try
            {
                this.m_parser.SetData(data);

                if (this.m_parser.CheckIsRequestReply() == true)
                {
                    NetworkConfiguration networkConfiguration = new NetworkConfiguration();
                    // The raw reply string is parsed by NetworkConfiguration itself.
                    networkConfiguration.ReadCallbackData(data);

                    if (OnGetNetworkConfigurationEvent != null)
                    {
                        OnGetNetworkConfigurationEvent(identifier, true, networkConfiguration);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void DecodeDefaultGateway(string identifier, string data)
        {
            try
            {
                this.m_parser.SetData(data);

                // Same set-reply gate as DNS: field 0 must be 0, and field 1 equal to 1 is
                // success.
                if (this.m_parser.GetDataInt(0) == 0)
                {
                    if (OnSetDefaultGatewayEvent != null)
                    {
                        OnSetDefaultGatewayEvent(identifier, this.m_parser.GetDataInt(1) == 1 ? true : false);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void DecodeDeviceNetworkInterface(string identifier, string data)
        {
            try
            {
                this.m_parser.SetData(data);

                // Field 0 not 0 means no event, so the caller of SetDeviceNetworkInterface then
                // hears nothing.
                if (this.m_parser.GetDataInt(0) == 0)
                {
                    if (OnSetNetworkInterfaceEvent != null)
                    {
                        OnSetNetworkInterfaceEvent(identifier, this.m_parser.GetDataInt(1) == 1 ? true : false);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void DecodeDeviceHostName(string identifier, string data)
        {
            try
            {
                this.m_parser.SetData(data);

                // Host name replies follow the same field-0 gate and field-1 result.
                if (this.m_parser.GetDataInt(0) == 0)
                {
                    if (this.OnSetDeviceHostNameEvent != null)
                    {
                        OnSetDeviceHostNameEvent(identifier, this.m_parser.GetDataInt(1) == 1 ? true : false);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void DecodeDeviceDateTime(string identifier, string data)
        {
            try
            {
                this.m_parser.SetData(data);

                // Shared-key split as for NTP: request replies are decoded as the date and time,
                // and all others report the set result from field 1.
                if (this.m_parser.CheckIsRequestReply() == true)
                {
                    DeviceDateTime deviceDateTime = new DeviceDateTime();
                    deviceDateTime.ReadCallbackData(data);

                    if (OnGetDeviceDateTimeEvent != null)
                    {
                        OnGetDeviceDateTimeEvent(identifier, true, deviceDateTime);
                    }
                }
                else
                {
                    if (this.OnSetDeviceDateTimeEvent != null)
                    {
                        this.OnSetDeviceDateTimeEvent(identifier, this.m_parser.GetDataInt(1) == 1 ? true : false);
                    }
                }               
                
            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void DecodeDeviceSystemFactoryDefault(string identifier, string data)
        {
            try
            {
                this.m_parser.SetData(data);

                // Factory-default replies use the same gate; the result reaches
                // OnSetDeviceSystemDefaultEvent.
                if (this.m_parser.GetDataInt(0) == 0)
                {
                    if (this.OnSetDeviceSystemDefaultEvent != null)
                    {
                        this.OnSetDeviceSystemDefaultEvent(identifier, this.m_parser.GetDataInt(1) == 1 ? true : false);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// The router never calls this, so OnSetDeviceSystemRestartEvent is raised by no path in
        /// this class.
        /// </summary>
        private void DecodeDeviceSystemRestart(string identifier, string data)
        {
            try
            {
                this.m_parser.SetData(data);

                if (this.m_parser.GetDataInt(0) == 0)
                {
                    if (this.OnSetDeviceSystemRestartEvent != null)
                    {
                        OnSetDeviceSystemRestartEvent(identifier, this.m_parser.GetDataInt(1) == 1 ? true : false);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Not reached from the router, which calls DecodeDeviceHostName. Both raise the same event
        /// with the same rule.
        /// </summary>
        private void DecodeDeviceHostname(string identifier, string data)
        {
            try
            {
                this.m_parser.SetData(data);

                if (this.m_parser.GetDataInt(0) == 0)
                {
                    if (this.OnSetDeviceHostNameEvent != null)
                    {
                        OnSetDeviceHostNameEvent(identifier, this.m_parser.GetDataInt(1) == 1 ? true : false);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }
        
        /// <summary>
        /// Not reached from the router: "VideoConfigurationsReset" replies go to
        /// OnResetVideoConfigurationEvent, so OnSetVideoConfigurationsResetEvent is never raised.
        /// </summary>
        private void DecodeVideoConfigurationsReset(string identifier, string data)
        {
            try
            {
                this.m_parser.SetData(data);

                if (this.m_parser.GetDataInt(0) == 0)
                {
                    if (this.OnSetVideoConfigurationsResetEvent != null)
                    {
                        OnSetVideoConfigurationsResetEvent(identifier, true, this.m_parser.GetDataInt(1));
                    }
                }

            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// This decoder and the ones after it have no try/catch, so a parse exception propagates
        /// into the control's event handler, unlike the decoders above.
        /// </summary>
        private void DecodeOnvifVideoBasicConfiguration(string identifier, string data)
        {
            this.m_parser.SetData(data);
            List<string> videoConfigList = new List<string>();
            if (this.m_parser.CheckIsRequestReply() == true)
            {
                // Field 1 is the count n, and the names follow in fields 2 to n+1. For example,
                // "…,2,A,B" yields ["A","B"]. A count of 0 yields an empty list, which is still
                // reported as success.
                int pos = 1;

                int numOfConfig = this.m_parser.GetDataInt(pos++);
                for (int i = 0; i < numOfConfig; i++)
                {
                    videoConfigList.Add(this.m_parser.GetDataString(pos++));
                }

                // Raised only for request replies; any other reply on this key is dropped.
                if (this.OnGetVideoBasicConfigurationEvent != null)
                {
                    this.OnGetVideoBasicConfigurationEvent(identifier, true, null, videoConfigList);
                }
            }
        }

        private void DecodeOnvifVideoConfiguration(string identifier, string data)
        {
            this.m_parser.SetData(data);
            List<string> videoConfigList = new List<string>();
            // Same layout as the basic configuration reply: a count in field 1, then that many
            // names.
            if (this.m_parser.CheckIsRequestReply() == true)
            {
                int pos = 1;

                // A count larger than the fields present leaves the parser to answer for the
                // missing fields.
                int numOfConfig = this.m_parser.GetDataInt(pos++);
                for (int i = 0; i < numOfConfig; i++)
                {
                    videoConfigList.Add(this.m_parser.GetDataString(pos++));
                }

                if (this.OnGetVideoConfigurationEvent != null)
                {
                    this.OnGetVideoConfigurationEvent(identifier, true, null, videoConfigList);
                }
            }
        }

        private void DecodeVideoBasicConfigurationDetails(string identifier, string data)
        {
            this.m_parser.SetData(data);

            if (this.m_parser.CheckIsRequestReply() == true)
            {
                OnvifVideoConfigurationDetailObj videoConfigurationDetailObj = new OnvifVideoConfigurationDetailObj();
                videoConfigurationDetailObj.ReadCallbackData(data);

                if (OnGetVideoBasicConfigurationDetailsEvent != null)
                {
                    OnGetVideoBasicConfigurationDetailsEvent(identifier, true, null, videoConfigurationDetailObj);
                }
            }
        }

        /// <summary>
        /// Used for "VideoConfigurationDetail" replies; the parsing is identical to the
        /// basic-detail decoder.
        /// </summary>
        private void DecodeVideoConfigurationDetails(string identifier, string data)
        {
            this.m_parser.SetData(data);

            if (this.m_parser.CheckIsRequestReply() == true)
            {
                OnvifVideoConfigurationDetailObj videoConfigurationDetailObj = new OnvifVideoConfigurationDetailObj();
                // The detail object reads the raw string, not the shared parser.
                videoConfigurationDetailObj.ReadCallbackData(data);

                if (OnGetVideoConfigurationDetailsEvent != null)
                {
                    OnGetVideoConfigurationDetailsEvent(identifier, true, null, videoConfigurationDetailObj);
                }
            }
        }

        /// <summary>
        /// The stream and codec data are read by VideoConfigurationStreamCodecObj from the raw
        /// reply.
        /// </summary>
        private void DecodeVideoConfigurationStreamCodec(string identifier, string data)
        {
            this.m_parser.SetData(data);

            if (this.m_parser.CheckIsRequestReply() == true)
            {
                VideoConfigurationStreamCodecObj videoConfigurationStreamCodecObj = new VideoConfigurationStreamCodecObj();
                // Raised only after a successful request-reply check; no try/catch surrounds this
                // parse.
                videoConfigurationStreamCodecObj.ReadCallbackData(data);

                if (OnGetVideoConfigurationStreamCodecEvent != null)
                {
                    this.OnGetVideoConfigurationStreamCodecEvent(identifier, true, null, videoConfigurationStreamCodecObj);
                }
            }
        }

        /// <summary>
        /// The reply does not name the codec, so the codec remembered by
        /// GetVideoConfigurationRangeDetail for this identifier is used to read it. Only the latest
        /// request per identifier is kept, so overlapping requests to one device are all decoded
        /// with the last codec.
        /// </summary>
        private void DecodeVideoConfigurationRangeDetail(string identifier, string data)
        {
            this.m_parser.SetData(data);

            if (this.m_parser.CheckIsRequestReply() == true)
            {
                // Both a stored entry and a non-empty codec are needed before the reply is
                // decoded.
                if (this.m_requestedVideoConfigurationRangeCodecList.ContainsKey(identifier) && this.m_requestedVideoConfigurationRangeCodecList[identifier] != string.Empty)
                {
                    OnvifVideoConfigurationRangeDetailsObj videoConfigurationRangeDetails = new OnvifVideoConfigurationRangeDetailsObj();
                    // The codec is passed as the second argument so the range object knows how to
                    // read the reply.
                    videoConfigurationRangeDetails.ReadCallbackData(data, this.m_requestedVideoConfigurationRangeCodecList[identifier]);
                    if (this.OnGetVideoConfigurationRangeDetailsEvent != null)
                    {
                        this.OnGetVideoConfigurationRangeDetailsEvent(identifier, true, null, videoConfigurationRangeDetails);
                    }
                }
                else
                {
                    // There is no remembered codec, or it is empty, either after ReleaseDevice
                    // cleared it or when a request was never made: the reply is reported as a
                    // failure with no error info.
                    if (this.OnGetVideoConfigurationRangeDetailsEvent != null)
                    {
                        this.OnGetVideoConfigurationRangeDetailsEvent(identifier, false, null, null);
                    }

                }                
            }
        }

        private void DecodePTZConfiguration(string identifier, string data)
        {
            try
            {
                // Loads the reply so field 1 can be read as the PTZ support flag.
                this.m_parser.SetData(data);
                                
                // There is no reply check here. Field 1 converts to true for any non-zero value,
                // and the event always reports success.
                if (OnGetIsSupportPTZEvent != null)
                {
                    OnGetIsSupportPTZEvent(identifier, true, null, Convert.ToBoolean(this.m_parser.GetDataInt(1)));
                }                   
            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void DecodePTZContinuousMove(string identifier, string data)
        {
            try
            {
                // Unlike the other decoders, SetData is not called here; the data object receives
                // the parser and the raw text together.
                OnvifPTZContinuousMoveData pTZContinuousMoveData = new OnvifPTZContinuousMoveData();
                // The return value reports whether the data object could parse the reply.
                bool isSuccess = pTZContinuousMoveData.ReadCallbackData(this.m_parser, data);

                if (!isSuccess)
                {
                    // The inner try keeps a failure in logging from skipping the event raised
                    // below.
                    try
                    {
                        MelveTix.AsyncLogWriter.logError(this, "DecodePTZContinuousMove error, data=" + data);
                    }
                    catch { }
                }

                // A failed parse is only logged; the event still reports success with whatever the
                // data object holds, so listeners must not rely on isSuccess here.
                isSuccess = true;

                if (OnGetPTZContinuousMoveEvent != null)
                {
                    OnGetPTZContinuousMoveEvent(identifier, isSuccess, null, pTZContinuousMoveData);
                }
            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Decodes the "DeviceGetUsers" reply into a list of accounts.
        /// </summary>
        private void DecodeDeviceUser(string identifier, string data)
        {
            try
            {
                this.m_parser.SetData(data);

                if (this.m_parser.CheckIsRequestReply() == true)
                {
                    List<UserAccountObj> userAccountList = new List<UserAccountObj>();
                    // The list is filled in place by the static reader using the shared parser.
                    UserAccountObj.ReadCallbackData(this.m_parser, data, userAccountList);

                    if (OnGetUserEvent != null)
                    {
                        // Raised with a list that may be empty if the reader added no accounts.
                        OnGetUserEvent(identifier, true, null, userAccountList);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }
        #endregion ***** Decode *****

        #region ***** Functions calling from EnvControl or OnvifControl *****

        /// <summary>
        /// An empty username sends "DeviceCreate" with no credentials, otherwise username and
        /// password joined by the separator. A null username takes the second path. Only a negative
        /// code counts as failure; the outcome itself arrives later as OnCreateDeviceEvent.
        /// </summary>
        public bool CreateDevice(string identifier, string username, string password)
        {
            short resultCode = 0;

            // Compared with string.Empty only; a username of all spaces takes the credentials
            // path.
            if (username == string.Empty)
            {
                resultCode = this.ToSet(identifier, "DeviceCreate", string.Empty);
            }
            else
            {
                // The password is appended as given, so a null password joins as empty text.
                resultCode = this.ToSet(identifier, "DeviceCreate", username + OnvifKeyword.SEPERATOR + password);
            }

            // ToSet does not retry a create, so a code of 2 returns here unchanged and counts as
            // success.
            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The local codec and the shared connected-site entry are removed even when the release
        /// call fails, so later range-detail replies for this identifier report failure.
        /// </summary>
        public bool ReleaseDevice(string identifier)
        {
            AsyncLogWriter.logMessage(this, "kReleaseDevice",
                AsyncLogWriter.DebugFilterTypes.OnvifConvert, AsyncLogWriter.DebugFilterLevels.Detail);
            
            // If ToSet gets code 2, it raises OnReleaseDeviceEvent before the local cleanup below
            // runs, so listeners run while the codec entry is still stored.
            short resultCode = this.ToSet(identifier, "DeviceRelease", string.Empty);

            // The stored codec is dropped so later range-detail replies for this identifier report
            // failure.
            if (this.m_requestedVideoConfigurationRangeCodecList.ContainsKey(identifier))
            {
                this.m_requestedVideoConfigurationRangeCodecList.Remove(identifier);
            }

            // m_numberOfConnectedSiteList is static and shared by all containers, so releasing
            // here removes the entry for every instance using this identifier.
            if (m_numberOfConnectedSiteList.ContainsKey(identifier))
            {
                m_numberOfConnectedSiteList.Remove(identifier);
            }

            // A code of 2 is not negative, so an already-released device returns true.
            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Always returns true. Exceptions from the control are logged, not passed on.
        /// </summary>
        public bool StartDeviceDiscovery()
        {
            try
            {
                // Starts a search; the getters below query its results with other keys.
                this.m_onvifSDK.TORequestDeviceDiscovery("SystemDeviceDiscoverySearchDevice", null);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }

            // Returns true even when the call threw, so the return value says nothing about the
            // search.
            return true;  
        }

        /// <summary>
        /// These discovery getters return the parsed fields of the control's synchronous answer.
        /// They share m_parser with the callback decoders, so they must run on the same thread as
        /// the callbacks, or the parser state can be overwritten.
        /// </summary>
        public string[] GetDeviceDiscovery()
        {
            // The control's answer is loaded into the shared parser and returned as its field
            // array.
            this.m_parser.SetData(this.m_onvifSDK.TORequestDeviceDiscovery("SystemDeviceDiscoveryFindDevice", null));
            // Returns the parsed fields as a string array.
            return this.m_parser.GetData();
        }

        public string[] GetDeviceDiscoveryUUID()
        {
            // Each discovery getter makes its own call to the control and parses that answer
            // alone.
            this.m_parser.SetData(this.m_onvifSDK.TORequestDeviceDiscovery("SystemDeviceDiscoveryFindDeviceUUID", null));
            return this.m_parser.GetData();
        }

        public string[] GetDeviceDiscoveryBrand()
        {
            this.m_parser.SetData(this.m_onvifSDK.TORequestDeviceDiscovery("SystemDeviceDiscoveryFindDeviceBrand", null));
            return this.m_parser.GetData();
        }

        public string[] GetDeviceDiscoveryModel()
        {
            this.m_parser.SetData(this.m_onvifSDK.TORequestDeviceDiscovery("SystemDeviceDiscoveryFindDeviceModel", null));
            return this.m_parser.GetData();
        }

        public string[] GetDeviceDiscoveryHardware()
        {
            this.m_parser.SetData(this.m_onvifSDK.TORequestDeviceDiscovery("SystemDeviceDiscoveryFindDeviceHardware", null));
            return this.m_parser.GetData();
        }

        public bool StartBasicLive(string identifier, OnvifConfiguration onvifConfiguration)
        {
            // Only the empty string is rejected; a null identifier passes this check and reaches
            // the control.
            if (identifier != string.Empty)
            {
                AsyncLogWriter.logMessage(this, "kVideoStartBasicLive",
                AsyncLogWriter.DebugFilterTypes.OnvifConvert, AsyncLogWriter.DebugFilterLevels.Detail); 
             
                short resultCode = 0;

                // With no second configuration, only name and connection mode are sent. Otherwise
                // a second stream is appended, with SD as its resolution mode name, followed by
                // the second name and mode.
                if (string.IsNullOrEmpty(onvifConfiguration.Name2))
                {
                    // Example: Name "cfg1" with a ConnectionMode whose integer value is 2 gives
                    // cfg1 and 2 joined by the separator.
                    resultCode = this.ToSet(identifier, "VideoBasicStartLive", onvifConfiguration.Name + OnvifKeyword.SEPERATOR + ((int)onvifConfiguration.ConnectionMode).ToString());
                }
                else
                {
                    // The first stream's ResolutionMode is not sent here; the second stream
                    // follows the SD marker as name and mode.
                    resultCode = this.ToSet(identifier, "VideoBasicStartLive", onvifConfiguration.Name + OnvifKeyword.SEPERATOR + ((int)onvifConfiguration.ConnectionMode).ToString() + OnvifKeyword.SEPERATOR
                                                                                            + ResolutionModes.SD.ToString() + OnvifKeyword.SEPERATOR
                                                                                            + onvifConfiguration.Name2 + OnvifKeyword.SEPERATOR
                                                                                            + ((int)onvifConfiguration.ConnectionMode2).ToString());
                }

                if (resultCode < 0)
                {
                    return false;
                }


                return true;
            }

            return false;
        }
        
        public bool StartLive(string identifier, OnvifConfiguration onvifConfiguration)
        {
            if (identifier != string.Empty)
            {
                AsyncLogWriter.logMessage(this, "kVideoStartLive",
                AsyncLogWriter.DebugFilterTypes.OnvifConvert, AsyncLogWriter.DebugFilterLevels.Detail); 
                
                // Sends name, connection mode as an integer, and ResolutionMode as text, in that
                // order. The router has no branch for this key or for the basic start key, so the
                // return code is the only result.
                short resultCode = this.ToSet(identifier, "VideoStartLive", onvifConfiguration.Name + OnvifKeyword.SEPERATOR + ((int)onvifConfiguration.ConnectionMode).ToString() + OnvifKeyword.SEPERATOR +
                                                            onvifConfiguration.ResolutionMode.ToString());

                // A negative code means the control refused the start.
                if (resultCode < 0)
                {
                    return false;
                }

                return true;
            }

            return false;
        }
                
        public bool StopLive(string identifier)
        {
            // An empty identifier returns false without calling the control.
            if (identifier != string.Empty)
            {
                AsyncLogWriter.logMessage(this, "kVideoStopLive",
                AsyncLogWriter.DebugFilterTypes.OnvifConvert, AsyncLogWriter.DebugFilterLevels.Detail); 
                
                // Null is passed as the parameter; the reply raises OnStopLiveEvent with true.
                short resultCode = this.ToSet(identifier, "VideoStopLive", null);

                if (resultCode < 0)
                {
                    return false;
                }

                return true;
            }

            return false;
        }
        
        public bool AddVideoScreen(string identifier, string handle)
        {
            // Both strings must be non-empty; null values pass this check.
            if (identifier != string.Empty && handle != string.Empty)
            {
                // Unlike the other live calls, no log line is written before this call.
                short resultCode = this.ToSet(identifier, "VideoAddScreen", handle);

                if (resultCode < 0)
                {
                    return false;
                }

                // The screen is recorded only after the control accepted it, so the list holds
                // only handles the control took. The same handle added twice is stored twice.
                lock (this.m_lockVideoScreenInfoList)
                {
                    VideoScreenInfo videoScreenInfo = new VideoScreenInfo();
                    videoScreenInfo.Identifier = identifier;
                    videoScreenInfo.VideoScreenHandle = handle;
                    this.m_videoScreenInfoList.Add(videoScreenInfo);
                }

                return true;
            }

            return false;
        }

        public bool RemoveVideoScreen(string identifier, string handle)
        {
            // Same empty-string checks as AddVideoScreen.
            if (identifier != string.Empty && handle != string.Empty)
            {
                AsyncLogWriter.logMessage(this, "kVideoRemoveScreen",
                AsyncLogWriter.DebugFilterTypes.OnvifConvert, AsyncLogWriter.DebugFilterLevels.Detail); 
             
                // The control is called before the lock is taken, so the list is changed only
                // after a non-negative code.
                short resultCode = this.ToSet(identifier, "VideoRemoveScreen", handle);

                if (resultCode < 0)
                {
                    return false;
                }

                // A handle that was never recorded finds no match, and the method still returns
                // true.
                lock (this.m_lockVideoScreenInfoList)
                {
                    // Only the first matching entry is removed, matching one removal per added
                    // duplicate.
                    for (int i = 0; i < this.m_videoScreenInfoList.Count; i++)
                    {
                        VideoScreenInfo videoScreenInfo = this.m_videoScreenInfoList[i];
                        if (videoScreenInfo.Identifier == identifier && videoScreenInfo.VideoScreenHandle == handle)
                        {
                            this.m_videoScreenInfoList.RemoveAt(i);
                            break;
                        }
                    }
                }

                // True means the control accepted the removal, whether or not a list entry was
                // removed.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Always returns true for a non-empty identifier, even if some removals fail.
        /// </summary>
        public bool RemoveVideoScreens(string identifier)
        {
            AsyncLogWriter.logMessage(this, "kVideoRemoveScreens (All)",
            AsyncLogWriter.DebugFilterTypes.OnvifConvert, AsyncLogWriter.DebugFilterLevels.Detail); 
         
            // Example: with entries A:h1, B:h2, A:h3 and identifier A, h1 is removed and the scan
            // restarts, B:h2 is skipped, h3 is removed and the scan restarts, leaving only B:h2.
            if (identifier != string.Empty)
            {
                lock (this.m_lockVideoScreenInfoList)
                {
                    // The control is called while the lock is held, so AddVideoScreen and
                    // RemoveVideoScreen on other threads wait until the whole scan ends.
                    for (int i = 0; i < this.m_videoScreenInfoList.Count; i++)
                    {
                        VideoScreenInfo videoScreenInfo = this.m_videoScreenInfoList[i];
                        if (videoScreenInfo.Identifier == identifier)
                        {
                            // RemoveVideoScreen takes the same lock again; this works because C#
                            // locks are re-entrant on one thread. Since the removal shifts the
                            // list, i is reset to -1 so the scan restarts from index 0. A removal
                            // that fails leaves its entry, and the scan moves past it.
                            if (this.RemoveVideoScreen(identifier, videoScreenInfo.VideoScreenHandle))
                            {
                                i = -1;
                            }
                        }
                    }
                }

                return true;
            }

            return false;
        }

        public bool GetIsSupportPTZ(string identifier, string configurationName)
        {
            // Sent through ToSet; the device's answer arrives as OnGetIsSupportPTZEvent.
            short resultCode = this.ToSet(identifier, OnvifKeyword.kPTZConfiguration, configurationName);

            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }

        public bool GetPTZContinuousMove(string identifier)
        {
            // The answer arrives as OnGetPTZContinuousMoveEvent.
            short resultCode = this.ToRequest(identifier, OnvifKeyword.kPTZContinuousMove, "");

            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }
        
        public bool CreateVideoConfiguration(string identifier, string videoConfigName)
        {
            // The name is the only parameter, and field 1 of the reply decides the create event's
            // result.
            short resultCode = this.ToSet(identifier, "VideoConfigurationCreate", videoConfigName);

            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }

        public bool ResetVideoConfiguration(string identifier)
        {
            // Same key as SetVideoConfigReset, but this method also returns whether the control
            // accepted the call.
            short resultCode = this.ToSet(identifier, "VideoConfigurationsReset", string.Empty);

            if (resultCode < 0)
            {
                return false;
            }
            return true;
        }

        public bool SetVideoConfiguration(string identifier, OnvifVideoConfigurationDetailObj onvifVideoConfigurationDetailObj)
        {
            // The detail object builds the whole parameter string for "VideoConfigurationSet".
            short resultCode = this.ToSet(identifier, "VideoConfigurationSet", onvifVideoConfigurationDetailObj.GetSettingParameters());

            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike the methods above, this treats only 0 as failure, so negative error codes return
        /// true.
        /// </summary>
        public bool GetIsVideoDecoderReady(string identifier)
        {
            // The router has no branch for "VideoDecoderCheck", so the code returned here is the
            // only answer; after code 2, it is the code of the retried request.
            short resultCode = this.ToRequest(identifier, "VideoDecoderCheck", string.Empty);
            if (resultCode == 0)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// The index is sent as decimal text; the router has no branch for this key, so only the
        /// return code reports the result.
        /// </summary>
        public bool RecallPresetPoint(string identifier, int presetPointIndex)
        {
            short resultCode = this.ToSet(identifier, OnvifKeyword.kPTZPresetPositionGO, presetPointIndex.ToString());
            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }

        public bool SetPresetPoint(string identifier, int presetPointIndex)
        {
            // Index sent as decimal text; the answer arrives as OnSetPresetPointEvent.
            short resultCode = this.ToSet(identifier, OnvifKeyword.kPTZPresetPositionSet, presetPointIndex.ToString());
            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }

        public bool RemovePresetPoint(string identifier, int presetPointIndex)
        {
            // The answer arrives as OnRemovePresetPointEvent.
            short resultCode = this.ToSet(identifier, OnvifKeyword.kPTZPresetRemove, presetPointIndex.ToString());
            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }

        public bool CreateUser(string identifier, UserAccountObj userAccountObj)
        {
            // The account object builds its own create parameters; the result arrives as
            // OnCreateUserEvent.
            short resultCode = this.ToSet(identifier, "DeviceUserCreate", userAccountObj.GetCreateUserAccountParameters());
            if (resultCode < 0)
            {
                return false;
            }
            
            return true;
        }

        public bool DeleteUser(string identifier, UserAccountObj userAccountObj)
        {
            // Delete uses the account's own delete parameter string.
            short resultCode = this.ToSet(identifier, "DeviceUserDelete", userAccountObj.GetDeleteUserAccountParameters());
            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }

        public bool ModifyUser(string identifier, UserAccountObj userAccountObj)
        {
            // Modify uses the account's edit parameter string; OnModifyUserEvent reports the
            // result.
            short resultCode = this.ToSet(identifier, "DeviceUserModify", userAccountObj.GetEditUserAccountParameters());
            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }

        public bool GetUser(string identifier)
        {
            // The list of accounts arrives as OnGetUserEvent.
            short resultCode = this.ToRequest(identifier, "DeviceGetUsers", string.Empty);
            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }

        public bool SetRTSPPort(string identifier, int port)
        {
            // The port is sent as decimal text. The router has no branch for "VideoSetRTSPport",
            // so only the return code reports the result.
            short resultCode = this.ToSet(identifier, "VideoSetRTSPport", port.ToString());
            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }

        public bool GetVideoResolution(string identifier, string configurationName)
        {
            // The resolutions for the named configuration arrive as OnGetVideoResolutionEvent.
            short resultCode = this.ToRequest(identifier, "VideoConfigResolutionsDetail", configurationName);
            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }
                
        public bool GetVideoBasicProtocolSupport(string identifier, string configurationName)
        {
            // The three support flags arrive as OnGetVideoBasicProtocolSupportEvent.
            short resultCode = this.ToRequest(identifier, "VideoBasicProtocolSupport", configurationName);
            if (resultCode < 0)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Detaches both handlers so the control no longer calls back into this instance. After
        /// this, every request method dereferences a null control and throws.
        /// </summary>
        public void ManualDispose()
        {
            // The null check makes a second call do nothing.
            if (m_onvifSDK != null)
            {
                //** Callback
                m_onvifSDK.TOonError -= new AxLanveLix._DGarraRexOnvifEvents_TOonErrorEventHandler(m_onvifSDK_TOonError);
                // Removing with a new delegate works because delegates compare equal when they
                // have the same target and method.
                m_onvifSDK.TOonRequestReceived -= new AxLanveLix._DGarraRexOnvifEvents_TOonRequestReceivedEventHandler(m_onvifSDK_TOonRequestReceived);

                // Dropping the reference means this container can no longer reach the control,
                // while the events stay subscribed by any other listeners.
                m_onvifSDK = null;
            }
        }
        #endregion ***** Functions calling from EnvControl or OnvifControl *****
    }
}
