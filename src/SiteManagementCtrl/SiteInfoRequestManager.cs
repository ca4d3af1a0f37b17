/*
 * Connects once to a remote site through an ActiveX playback SDK to read its serial number, name,
 * model, camera names, camera install states and SD/HDD support, then disconnects and reports the
 * result or an error through events. RequestGarraRexSiteInfo stores the parameters in one field
 * and sets the request state. If the address is a sureLINK address rather than an IP, it first
 * resolves it through the slink manager and connects in the callback; otherwise it connects at
 * once. The SDK state-change and error handlers act only while the state is
 * RequestFullGarraRexSiteInfo, and the error and Connected paths set it back to None. Resolution
 * failures are posted to the SynchronizationContext captured at construction and replayed there as
 * an SDK error and an Idle state, so all reporting goes through the same two handlers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using TalneRo;
using AxObneTro;
using GarraRex.Objects;
using CalroZa;

namespace SiteManagementCtrl
{
    /// <summary>
    /// Holds one request at a time: a second RequestGarraRexSiteInfo call overwrites the stored
    /// parameters, and callbacks from the earlier attempt then read the new ones.
    /// </summary>
    public class SiteInfoRequestManager : IDisposable
    {
        /// <summary>
        /// SDK channel index passed to TS_set_key_value, and also the sdkIndex raised with
        /// OnSureLinkExtraInfo.
        /// </summary>
        private const int GARRAREX_SDK_IDX = 0;
        /// <summary>
        /// Kind of request in progress. The SDK handlers compare it with
        /// RequestFullGarraRexSiteInfo and do nothing for any other value.
        /// </summary>
        private enum RequestStates
        {
            None, 
            RequestFullGarraRexSiteInfo,
            RequestFullOnvifSiteInfo, 
            RequestOnvifDeviceInfo,
            RequestVideoConfigurationStreamCodec,
            RequsetVideoConfigurationDetail, 
            RequestVideoConfigurationRangeDetail,
            RequestVideoConfiguration,
            CreateVideoConfiguration,
            SetVideoConfiguration,
            DeleteVideoConfiguration,
            RenameVideoConfiguration,
            ResetVideoConfiguration,
        }

        /// <summary>
        /// Error codes raised in the SDK's TS_on_error, matched by casting e.error_code. Codes not
        /// listed here fall to the Unknown branch with their raw value.
        /// </summary>
        private enum GarraRexErrorCodes
        {
            ForceFullyRejected = -2103,
            NotConnected = -2111,
            NetworkSubSystemFailed = -2113,
            ConnectResetByRemote = -2114,
            ConnectTimeOut = -2115,
            IncorrectUsernameOrPassword = -2001,
            WrongAccessMode = -2119,
            InvalidRegistrationCode = -2117,
            Disconnected = 2000,
            SureLinkExpired = -2129,
        }

        /// <summary>
        /// States raised in the SDK's TS_on_system_state_changed, matched by casting e.state. Only
        /// Idle and Connected trigger any action.
        /// </summary>
        private enum GarraRexSDKState
        {
            Quiting = -1,
            Idle = 0,
            Standby = 11,
            Connecting = 1,
            Initializing = 2,
            DialbackVerifying = 21,
            Authenticating = 3,
            Connected = 4,
            Live = 5,
            PlaybackSearching = 6,
            Playback = 7,
        }

        /// <summary>
        /// Input for one request. Phone is the address, either an IP or a sureLINK address, and is
        /// used as the connect host. A non-empty Username selects TS_connect_advance. A non-empty
        /// RegCode sends SerialNo and RegCode, and otherwise both are sent as "". Password must be
        /// non-empty or the request is refused.
        /// </summary>
        public struct RequestGarraRexSiteInfoParameter
        {
            public string Phone;
            public string Phone2;
            public string Username;
            public string Password;
            public string SerialNo;
            public string RegCode;
            public int DeviceType;
            public SiteType siteType;
            public SiteObj.ConnectionTypes ConnectionTypes;
            public string AutoNATCode;
            public string AutoNATUrl;
            public string SiteID;
        }

        /// <summary>
        /// Result filled on Connected. CamNameList and InstalledCam both have NumOfCam entries, and
        /// entry k describes SDK camera k+1.
        /// </summary>
        public struct RequestedGarraRexSiteInfo
        {
            public string SerialNo;
            public string SiteName;
            public string Model;
            public short NumOfCam;
            public string[] CamNameList;
            public bool[] InstalledCam;
            public bool IsSupportSD;
            public bool IsSupportHDD;
            public OnvifConfiguration OnvifConfig;
        }

        /// <summary>
        /// phone is the Phone value of the stored request parameters, not an address resolved from
        /// a sureLINK.
        /// </summary>
        public delegate void RequestGarraRexSiteInfoReceivedEvent(string phone, RequestedGarraRexSiteInfo siteInfo);

        /// <summary>
        /// Lock-free add: it combines the handler into a snapshot and swaps it in with
        /// CompareExchange, retrying until no other thread has changed the field in between, so
        /// concurrent subscriptions are not lost.
        /// </summary>
        public event RequestGarraRexSiteInfoReceivedEvent OnRequestGarraRexSiteInfoReceivedEvent
        {
            add
            {
                RequestGarraRexSiteInfoReceivedEvent initialHandler = this.OnRequestGarraRexSiteInfoReceived;
                RequestGarraRexSiteInfoReceivedEvent newHandler;
                do
                {
                    newHandler = initialHandler;
                    RequestGarraRexSiteInfoReceivedEvent combinedHandler = (RequestGarraRexSiteInfoReceivedEvent)System.Delegate.Combine(newHandler, value);
                    initialHandler = System.Threading.Interlocked.CompareExchange<RequestGarraRexSiteInfoReceivedEvent>(ref this.OnRequestGarraRexSiteInfoReceived, combinedHandler, newHandler);
                } while (initialHandler != newHandler);
            }
            // Same retry loop as add, using Delegate.Remove, so an unsubscribe racing with a
            // subscribe does not discard either change.
            remove
            {
                RequestGarraRexSiteInfoReceivedEvent initialHandler = this.OnRequestGarraRexSiteInfoReceived;
                RequestGarraRexSiteInfoReceivedEvent newHandler;
                do
                {
                    newHandler = initialHandler;
                    RequestGarraRexSiteInfoReceivedEvent combinedHandler = (RequestGarraRexSiteInfoReceivedEvent)System.Delegate.Remove(newHandler, value);
                    initialHandler = System.Threading.Interlocked.CompareExchange<RequestGarraRexSiteInfoReceivedEvent>(ref this.OnRequestGarraRexSiteInfoReceived, combinedHandler, newHandler);
                } while (initialHandler != newHandler);
            }
        }

        /// <summary>
        /// Error categories sent to subscribers. The handlers here produce CannotConnect,
        /// IncorrectUsernameOrPassword, WrongAccessMode, InvalidRegistrationCode, SureLinkExpired
        /// and Unknown.
        /// </summary>
        public enum SiteInfoError
        {
            CannotConnect,
            IncorrectUsernameOrPassword,
            WrongAccessMode,
            InvalidRegistrationCode,
            Unknown,
            CannotCreateProfile,
            ProfileAlreadyExist,
            ProfileError,
            SureLinkExpired,
        }

        /// <summary>
        /// errorCode is usually the SDK code. For a wrong password it is the SDK's password
        /// blackout period, and for an Idle state reached while still requesting it is 2000.
        /// </summary>
        public delegate void RequestGarraRexSiteInfoErrorReceivedEvent(string phone, string serialNo, SiteInfoError siteInfoError, short errorCode);

        /// <summary>
        /// Uses the same compare-and-swap retry pattern as OnRequestGarraRexSiteInfoReceivedEvent.
        /// </summary>
        public event RequestGarraRexSiteInfoErrorReceivedEvent OnRequestGarraRexSiteInfoErrorReceivedEvent
        {
            add
            {
                RequestGarraRexSiteInfoErrorReceivedEvent initialHandler = this.OnRequestGarraRexSiteInfoErrorReceived;
                RequestGarraRexSiteInfoErrorReceivedEvent newHandler;
                do
                {
                    newHandler = initialHandler;
                    RequestGarraRexSiteInfoErrorReceivedEvent combinedHandler = (RequestGarraRexSiteInfoErrorReceivedEvent)System.Delegate.Combine(newHandler, value);
                    initialHandler = System.Threading.Interlocked.CompareExchange<RequestGarraRexSiteInfoErrorReceivedEvent>(ref this.OnRequestGarraRexSiteInfoErrorReceived, combinedHandler, newHandler);
                } while (initialHandler != newHandler);
            }
            remove
            {
                RequestGarraRexSiteInfoErrorReceivedEvent initialHandler = this.OnRequestGarraRexSiteInfoErrorReceived;
                RequestGarraRexSiteInfoErrorReceivedEvent newHandler;
                do
                {
                    newHandler = initialHandler;
                    RequestGarraRexSiteInfoErrorReceivedEvent combinedHandler = (RequestGarraRexSiteInfoErrorReceivedEvent)System.Delegate.Remove(newHandler, value);
                    initialHandler = System.Threading.Interlocked.CompareExchange<RequestGarraRexSiteInfoErrorReceivedEvent>(ref this.OnRequestGarraRexSiteInfoErrorReceived, combinedHandler, newHandler);
                } while (initialHandler != newHandler);
            }
        }

        /// <summary>
        /// Raised only when the expiry info or the expiry link text is non-empty. sender is this
        /// manager.
        /// </summary>
        public delegate void SureLinkExtraInfoEvent(object sender, int sdkIndex, string expiredInfo, string expiredLink);

        /// <summary>
        /// Uses the same compare-and-swap retry pattern as the other events.
        /// </summary>
        public event SureLinkExtraInfoEvent OnSureLinkExtraInfoEvent
        {
            add
            {
                SureLinkExtraInfoEvent initialHandler = this.OnSureLinkExtraInfo;
                SureLinkExtraInfoEvent newHandler;
                do
                {
                    newHandler = initialHandler;
                    SureLinkExtraInfoEvent combinedHandler = (SureLinkExtraInfoEvent)System.Delegate.Combine(newHandler, value);
                    initialHandler = System.Threading.Interlocked.CompareExchange<SureLinkExtraInfoEvent>(ref this.OnSureLinkExtraInfo, combinedHandler, newHandler);
                } while (initialHandler != newHandler);
            }
            remove
            {
                SureLinkExtraInfoEvent initialHandler = this.OnSureLinkExtraInfo;
                SureLinkExtraInfoEvent newHandler;
                do
                {
                    newHandler = initialHandler;
                    SureLinkExtraInfoEvent combinedHandler = (SureLinkExtraInfoEvent)System.Delegate.Remove(newHandler, value);
                    initialHandler = System.Threading.Interlocked.CompareExchange<SureLinkExtraInfoEvent>(ref this.OnSureLinkExtraInfo, combinedHandler, newHandler);
                } while (initialHandler != newHandler);
            }
        }


        /// <summary>
        /// Resolves sureLINK addresses and calls onSlinkResolveDone with the outcome. Cleared in
        /// Dispose.
        /// </summary>
        private CommonClass.SlinkManager m_slinkManager;

        /// <summary>
        /// The SDK control that does the connecting. Its state and error events are routed to the
        /// handlers below from the constructor until Dispose.
        /// </summary>
        private AxObneTro.AxGarraRex_VMS_PLAYBACK m_garraRexSDK;
        /// <summary>
        /// Backing delegate fields for the three events. They are read directly and checked for
        /// null before each raise.
        /// </summary>
        private RequestGarraRexSiteInfoReceivedEvent OnRequestGarraRexSiteInfoReceived;
        private RequestGarraRexSiteInfoErrorReceivedEvent OnRequestGarraRexSiteInfoErrorReceived;
        private SureLinkExtraInfoEvent OnSureLinkExtraInfo;
        /// <summary>
        /// Set to RequestFullGarraRexSiteInfo when a request starts, and back to None on an SDK
        /// error or after the Connected read-out.
        /// </summary>
        private RequestStates m_requestGarraRexState;
        /// <summary>
        /// Captured at construction so that resolution failures are replayed on that context
        /// through Post.
        /// </summary>
        private SynchronizationContext m_uiContext;
        /// <summary>
        /// Stored copy of the current request. The sureLINK callback and the SDK handlers read it
        /// later to connect and to fill in the phone and serial number in events.
        /// </summary>
        private RequestGarraRexSiteInfoParameter m_requestGarraRexSiteInfoParameter;

        private string ONVIF_SEPERATOR = OnvifKeyword.SEPERATOR;

        /// <summary>
        /// SynchronizationContext.Current is captured here, so construct this on the thread that
        /// should receive the replayed failures; if it is null, sureLINK failures are never
        /// reported. The parameters are initialised before the SDK handlers are attached.
        /// </summary>
        public SiteInfoRequestManager(AxObneTro.AxGarraRex_VMS_PLAYBACK garraRexSDK, CommonClass.SlinkManager slinkManager)
        {
            m_uiContext = SynchronizationContext.Current;
            m_garraRexSDK = garraRexSDK;

            m_slinkManager = slinkManager;

            InitParameters();

            m_garraRexSDK.TS_on_system_state_changed +=new AxObneTro._DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEventHandler(m_garraRexSDK_TS_on_system_state_changed);
            m_garraRexSDK.TS_on_error += new AxObneTro._DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEventHandler(m_garraRexSDK_TS_on_error);
        }

        /// <summary>
        /// Runs on the captured context. state is the object[] {error, expiredInfo, expiredLink}
        /// posted by onSlinkResolveDone. It raises the expiry info first, then injects SDK-style
        /// events. For SureLinkExpired it replays the error, which reports SureLinkExpired and
        /// resets the state to None, so the following Idle is ignored. For any other error only
        /// Idle is replayed, which reports CannotConnect with 2000. Example: a "sureLINK not found"
        /// result becomes SureLinkNotExist, then Idle, then CannotConnect with code 2000.
        /// </summary>
        private void DisconnectEventTriggerInMainThread(object state)
        {
            // The length checks let a shorter array fall back to Errors.None and empty strings.
            object[] objs = (object[])state;
            CommonClass.SureLinkDecoder.Errors error = CommonClass.SureLinkDecoder.Errors.None;
            string expiredInfo = "";
            string expiredLink = "";

            if (objs.Length > 0)
            {
                error = (CommonClass.SureLinkDecoder.Errors)objs[0];
            }

            if (objs.Length > 1)
            {
                expiredInfo = (string)objs[1];
            }
            if (objs.Length > 2)
            {
                expiredLink = (string)objs[2];
            }

            // Either non-empty string is enough to raise the extra-info event.
            if (expiredInfo != "" || expiredLink != "")
            {
                if (OnSureLinkExtraInfo != null)
                    OnSureLinkExtraInfo(this, GARRAREX_SDK_IDX, expiredInfo, expiredLink);
            }

            // Fire as though GarraRex SDK returns Disconnect state
            if (state != null && error == CommonClass.SureLinkDecoder.Errors.SureLinkExpired)
            {
                // Passing GarraRexErrorCodes.SureLinkExpired through the error handler is how
                // subscribers get SiteInfoError.SureLinkExpired; this must run before the Idle
                // replay, or Idle would be reported as CannotConnect instead.
                m_garraRexSDK_TS_on_error(this, new AxObneTro._DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEvent((short)GarraRexErrorCodes.SureLinkExpired));
            }

            // Always replayed, so a failure that is not an expiry still ends the request through
            // the Idle branch of the state handler.
            m_garraRexSDK_TS_on_system_state_changed(this, new AxObneTro._DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEvent((short)GarraRexSDKState.Idle));

        }

        /// <summary>
        /// Callback from m_slinkManager.resolve. On a usable result it connects to ip:port with the
        /// stored parameters; otherwise it maps slinkLastError to a decoder error and posts it to
        /// the UI context for DisconnectEventTriggerInMainThread.
        /// </summary>
        private void onSlinkResolveDone(CommonClass.GarraRexSureLink slinkEng, string url, int slinkLastError, int urlType, string ip, int port)
        {
            // Logging is wrapped so that an exception while building or writing the message cannot
            // stop the connect or the report.
            try
            {
                MelveTix.AsyncLogWriter.logMessage(this, "Decoded sureLINK of url=" + url + ",slinkLastError=" + slinkLastError + ",urlType=" + CommonClass.GarraRexSureLink.transUrlType(urlType) + ",ip=" + ip + ",port=" + port + ",getSlinkPayload=" + slinkEng.getSlinkPayload() + ",getExpiryDay=" + slinkEng.getExpiryDay());
            }
            catch { }


			string expiredInfo = "";
			string expiredLink = "";
            // Expiry text is decoded from the expiry day only when resolution reported an error
            // code; with Errors.None both strings stay "".
            if (slinkLastError != (int)CommonClass.SureLinkDecoder.Errors.None)
				CommonClass.SureLinkDecoder.DecodeSureLinkResponseEx (slinkEng.getExpiryDay (), ref expiredInfo, ref expiredLink);

            // Connects for any code at or above Errors.None, so a code above None still connects
            // if ip is non-empty and port is positive, and may also carry expiry text decoded
            // above.
            if (slinkLastError >= (int)CommonClass.SureLinkDecoder.Errors.None
                && !String.IsNullOrEmpty(ip)
                && port > 0) 
		    {
                // Expiry info is raised before connecting, so subscribers see it even when the
                // connection then succeeds.
                if (expiredInfo != "" || expiredLink != "")
                {
                    if (OnSureLinkExtraInfo != null)
                        OnSureLinkExtraInfo(this, GARRAREX_SDK_IDX, expiredInfo, expiredLink);
                }

                if (m_requestGarraRexSiteInfoParameter.siteType == SiteType.GarraRex)
                {
                    // For GarraRex sites, the 16-byte UUID of the site must be set on the SDK
                    // before connecting. GetUUID must return at least 16 bytes.
                    byte[] uuid = EnvironmentManager.SiteUUIDManager.GetUUID(this, m_requestGarraRexSiteInfoParameter.SiteID);
                    m_garraRexSDK.TS_set_key_value(GARRAREX_SDK_IDX, uuid[0], uuid[1], uuid[2], uuid[3], uuid[4], uuid[5], uuid[6], uuid[7], uuid[8], uuid[9], uuid[10], uuid[11], uuid[12], uuid[13], uuid[14], uuid[15]);
                }

			    // The host is built as ip + ":" + port. The Username and RegCode checks choose the
			    // same four connect variants as RequestGarraRexSiteInfo.
			    if (!String.IsNullOrEmpty(m_requestGarraRexSiteInfoParameter.Username)) 
			    {
				    if (m_requestGarraRexSiteInfoParameter.RegCode != "")
                        m_garraRexSDK.TS_connect_advance(ip + ":" + port, (short)m_requestGarraRexSiteInfoParameter.DeviceType, m_requestGarraRexSiteInfoParameter.Username, m_requestGarraRexSiteInfoParameter.Password, m_requestGarraRexSiteInfoParameter.SerialNo, m_requestGarraRexSiteInfoParameter.RegCode);
				    else
                        m_garraRexSDK.TS_connect_advance(ip + ":" + port, (short)m_requestGarraRexSiteInfoParameter.DeviceType, m_requestGarraRexSiteInfoParameter.Username, m_requestGarraRexSiteInfoParameter.Password, "", "");
			    }
			    else 
			    {
				    if (m_requestGarraRexSiteInfoParameter.RegCode != "")
					    m_garraRexSDK.TS_connect(ip+ ":" + port, (short)m_requestGarraRexSiteInfoParameter.DeviceType, m_requestGarraRexSiteInfoParameter.Password, m_requestGarraRexSiteInfoParameter.SerialNo, m_requestGarraRexSiteInfoParameter.RegCode);
				    else
					    m_garraRexSDK.TS_connect(ip+ ":" + port, (short)m_requestGarraRexSiteInfoParameter.DeviceType, m_requestGarraRexSiteInfoParameter.Password, "", "");
			    }
		    }
		    else
		    {
			    // must be a unknown error, CANT CONNECT
			    CommonClass.SureLinkDecoder.Errors error = CommonClass.SureLinkDecoder.Errors.None;

                // Both "sureLINK not found" and "host cannot be resolved" map to the same decoder
                // error. Every code that is not listed here becomes CannotConnect.
                if (slinkLastError == CommonClass.GarraRexSureLink.kSlinkLastErrorSlinkNotFound
                                || slinkLastError == CommonClass.GarraRexSureLink.kSlinkLastErrorCannotResolveHost)
                {
                    error = CommonClass.SureLinkDecoder.Errors.SureLinkNotExist;
                }
                else if (slinkLastError == CommonClass.GarraRexSureLink.kSlinkLastErrorSlinkExpired)
                {
                    // expired sureLINK case
                    error = CommonClass.SureLinkDecoder.Errors.SureLinkExpired;
                }
                else
                    error = CommonClass.SureLinkDecoder.Errors.CannotConnect;

                // Without a captured context nothing is posted, and the request stays in
                // RequestFullGarraRexSiteInfo with no event raised.
                if (m_uiContext != null)
                    m_uiContext.Post(DisconnectEventTriggerInMainThread, new object[] { error, expiredInfo, expiredLink });
		    }

        }

        /// <summary>
        /// Same connect sequence as the success branch of onSlinkResolveDone, taking ip and port as
        /// strings from a decoder event; expiry info is raised first when present.
        /// </summary>
        private void m_sureLinkDecoder_OnSureLinkDecodedEvent(object sender, string ip, string port, string expiredInfo, string expiredLink)
        {
            if (expiredInfo != "" || expiredLink != "")
            {
                if (OnSureLinkExtraInfo != null)
                    OnSureLinkExtraInfo(this, GARRAREX_SDK_IDX, expiredInfo, expiredLink);
            }

            if (m_requestGarraRexSiteInfoParameter.siteType == SiteType.GarraRex)
            {
                byte[] uuid = EnvironmentManager.SiteUUIDManager.GetUUID(this, m_requestGarraRexSiteInfoParameter.SiteID);
                m_garraRexSDK.TS_set_key_value(GARRAREX_SDK_IDX, uuid[0], uuid[1], uuid[2], uuid[3], uuid[4], uuid[5], uuid[6], uuid[7], uuid[8], uuid[9], uuid[10], uuid[11], uuid[12], uuid[13], uuid[14], uuid[15]);
            }

            if (!String.IsNullOrEmpty(m_requestGarraRexSiteInfoParameter.Username))
            {
                if (m_requestGarraRexSiteInfoParameter.RegCode != "")
                    m_garraRexSDK.TS_connect_advance(ip + ":" + port, (short)m_requestGarraRexSiteInfoParameter.DeviceType, m_requestGarraRexSiteInfoParameter.Username, m_requestGarraRexSiteInfoParameter.Password, m_requestGarraRexSiteInfoParameter.SerialNo, m_requestGarraRexSiteInfoParameter.RegCode);
                else
                    m_garraRexSDK.TS_connect_advance(ip + ":" + port, (short)m_requestGarraRexSiteInfoParameter.DeviceType, m_requestGarraRexSiteInfoParameter.Username, m_requestGarraRexSiteInfoParameter.Password, "", "");
            }
            else
            {
                if (m_requestGarraRexSiteInfoParameter.RegCode != "")
                    m_garraRexSDK.TS_connect(ip + ":" + port, (short)m_requestGarraRexSiteInfoParameter.DeviceType, m_requestGarraRexSiteInfoParameter.Password, m_requestGarraRexSiteInfoParameter.SerialNo, m_requestGarraRexSiteInfoParameter.RegCode);
                else
                    m_garraRexSDK.TS_connect(ip + ":" + port, (short)m_requestGarraRexSiteInfoParameter.DeviceType, m_requestGarraRexSiteInfoParameter.Password, "", "");
            }
        }

        /// <summary>
        /// Sets the string fields compared or reported before any request to "" instead of null.
        /// Phone2, AutoNATCode, AutoNATUrl and SiteID are left at their defaults.
        /// </summary>
        private void InitParameters()
        {
            m_requestGarraRexSiteInfoParameter.Password = "";
            m_requestGarraRexSiteInfoParameter.Phone = "";
            m_requestGarraRexSiteInfoParameter.RegCode = "";
            m_requestGarraRexSiteInfoParameter.SerialNo = "";
            m_requestGarraRexSiteInfoParameter.Username = "";
        }

        /// <summary>
        /// Acts only during a request and sets the state to None first, so a later Idle state
        /// change from the same failed connection does not raise a second error.
        /// </summary>
        private void m_garraRexSDK_TS_on_error(object sender, AxObneTro._DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEvent e)
        {
            if (m_requestGarraRexState == RequestStates.RequestFullGarraRexSiteInfo)
            {
                m_requestGarraRexState = RequestStates.None;
                switch ((GarraRexErrorCodes)e.error_code)
                {
                    case GarraRexErrorCodes.ForceFullyRejected:
                    case GarraRexErrorCodes.NotConnected:
                    case GarraRexErrorCodes.NetworkSubSystemFailed:
                    case GarraRexErrorCodes.ConnectResetByRemote:
                    case GarraRexErrorCodes.ConnectTimeOut:
                    case GarraRexErrorCodes.Disconnected:
                        ReportGarraRexSiteInfoError(m_requestGarraRexSiteInfoParameter.Phone,
                            m_requestGarraRexSiteInfoParameter.SerialNo,
                            SiteInfoError.CannotConnect, e.error_code);
                        break;
                    case GarraRexErrorCodes.IncorrectUsernameOrPassword:
                        // The error code sent to subscribers is replaced by the SDK's password
                        // blackout period; subscribers receive that value, not -2001.
                        e.error_code = m_garraRexSDK.TS_get_pwd_blackout_period();
                        ReportGarraRexSiteInfoError(m_requestGarraRexSiteInfoParameter.Phone,
                            m_requestGarraRexSiteInfoParameter.SerialNo,
                            SiteInfoError.IncorrectUsernameOrPassword, e.error_code);
                        break;
                    case GarraRexErrorCodes.WrongAccessMode:
                        ReportGarraRexSiteInfoError(m_requestGarraRexSiteInfoParameter.Phone,
                            m_requestGarraRexSiteInfoParameter.SerialNo,
                            SiteInfoError.WrongAccessMode, e.error_code);
                        break;
                    case GarraRexErrorCodes.InvalidRegistrationCode:
                        ReportGarraRexSiteInfoError(m_requestGarraRexSiteInfoParameter.Phone,
                            m_requestGarraRexSiteInfoParameter.SerialNo,
                            SiteInfoError.InvalidRegistrationCode, e.error_code);
                        break;
                    case GarraRexErrorCodes.SureLinkExpired:
                        ReportGarraRexSiteInfoError(m_requestGarraRexSiteInfoParameter.Phone,
                            m_requestGarraRexSiteInfoParameter.SerialNo,
                            SiteInfoError.SureLinkExpired, e.error_code);
                        break;
                    // Any other code is reported as Unknown with the raw SDK code, so it is not
                    // lost.
                    default:
                        ReportGarraRexSiteInfoError(m_requestGarraRexSiteInfoParameter.Phone,
                            m_requestGarraRexSiteInfoParameter.SerialNo,
                            SiteInfoError.Unknown, e.error_code);
                        break;
                }
            }
        }

        /// <summary>
        /// Raises the error event if anyone is subscribed.
        /// </summary>
        private void ReportGarraRexSiteInfoError(string phone, string serialNum, SiteInfoError error, short errorCode)
        {
            if (OnRequestGarraRexSiteInfoErrorReceived != null)
                OnRequestGarraRexSiteInfoErrorReceived(phone, serialNum, error, errorCode);
        }

        /// <summary>
        /// Acts only during a request: Idle reports a failure and Connected reads out the site and
        /// finishes. Other states are ignored.
        /// </summary>
        private void m_garraRexSDK_TS_on_system_state_changed(object sender, AxObneTro._DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEvent e)
        {
            

            if (m_requestGarraRexState == RequestStates.RequestFullGarraRexSiteInfo)
            {
                // A new result is built for every state event; it is only filled and raised in the
                // Connected branch.
                RequestedGarraRexSiteInfo siteInfo = new RequestedGarraRexSiteInfo();

                switch ((GarraRexSDKState)e.state)
                {
                    // Reaching Idle while still requesting means the connection ended before
                    // Connected was reached. It is reported as CannotConnect with code 2000, the
                    // same value as GarraRexErrorCodes.Disconnected.
                    case GarraRexSDKState.Idle:
                        ReportGarraRexSiteInfoError(m_requestGarraRexSiteInfoParameter.Phone,
                            m_requestGarraRexSiteInfoParameter.SerialNo,
                            SiteInfoError.CannotConnect, 2000);
                        break;
                    // Every SDK read happens before TS_disconnect, because the data comes from the
                    // live connection.
                    case GarraRexSDKState.Connected:
                        {
                            string serNum = "";
                            m_garraRexSDK.TS_get_serial_num(ref serNum);

                            string siteName = "";
                            m_garraRexSDK.TS_get_transmitter_name(ref siteName);

                            string model = "";
                            m_garraRexSDK.TS_get_model(ref model);
                            
                            #region isSupportSDCard
                            short isSupportSD = 0;
                            // The SDK writes a flag into isSupportSD; any non-zero value means
                            // supported.
                            m_garraRexSDK.TS_get_is_support_feature(VV.FeatureList.GetFeatureCode(VV.FeatureList.RecordingFeature.Support_SD_CARD_REC), ref isSupportSD);

                            if (isSupportSD != 0)
                            {
                                siteInfo.IsSupportSD = true;
                            }
                            else
                            {
                                siteInfo.IsSupportSD = false;
                            }
                            #endregion

                            #region isSupportHDD
                            short isSupportHDD = 0;
                            // Same flag pattern for the storage-extension feature, which is stored
                            // as IsSupportHDD.
                            m_garraRexSDK.TS_get_is_support_feature(VV.FeatureList.GetFeatureCode(VV.FeatureList.System.SupportStorageExtension), ref isSupportHDD);

                            if (isSupportHDD != 0)
                            {
                                siteInfo.IsSupportHDD = true;
                            }
                            else
                            {
                                siteInfo.IsSupportHDD = false;
                            }
                            #endregion

                            siteInfo.NumOfCam = 0;
                            // The SDK numbers cameras from 1, so the loop runs 1..NumOfCam and
                            // stores into index i-1. With 0 cameras both arrays are empty and the
                            // loop is skipped.
                            m_garraRexSDK.TS_get_cam_num(ref (siteInfo.NumOfCam));
                            siteInfo.CamNameList = new string[(int)siteInfo.NumOfCam];
                            siteInfo.InstalledCam = new bool[siteInfo.NumOfCam];
                            for (short i = 1; i <= siteInfo.NumOfCam; i++)
                            {
                                m_garraRexSDK.TS_get_cam_name(i, ref (siteInfo.CamNameList[i - 1]));
                                // Trailing NUL characters are trimmed from the SDK string. A name
                                // that becomes empty gets a default, for example camera 3 becomes
                                // "CAM 3".
                                siteInfo.CamNameList[i - 1] = siteInfo.CamNameList[i - 1].TrimEnd(new char[] { '\0' });
                                if (siteInfo.CamNameList[i - 1] == "")
                                    siteInfo.CamNameList[i - 1] = "CAM " + i;

                                short tmpInstalled = 0;
                                m_garraRexSDK.TS_get_install_state(i, ref tmpInstalled);
                                // An install state of 0 is stored as installed (true); any other
                                // value is stored as false.
                                siteInfo.InstalledCam[i - 1] = (tmpInstalled == 0 ? true : false);
                            }
                            siteInfo.SerialNo = serNum;
                            siteInfo.SiteName = siteName;
                            siteInfo.Model = model;
                            // The state is reset before TS_disconnect, so the Idle state that
                            // disconnecting may raise is not reported as a connection failure.
                            m_requestGarraRexState = RequestStates.None;
                            m_garraRexSDK.TS_disconnect();

                            // The result always carries a new, default OnvifConfiguration; nothing
                            // is read into it here.
                            siteInfo.OnvifConfig = new OnvifConfiguration();

                            if (OnRequestGarraRexSiteInfoReceived != null)
                                OnRequestGarraRexSiteInfoReceived(m_requestGarraRexSiteInfoParameter.Phone, siteInfo);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Starts a request and returns before any result; the outcome arrives only through the
        /// events. It returns false only when Password is null or empty, and in that case nothing
        /// is stored or connected. Otherwise it returns true even if the connection later fails.
        /// </summary>
        public bool RequestGarraRexSiteInfo(RequestGarraRexSiteInfoParameter siteInfoParameter)
        {
			if (String.IsNullOrEmpty(siteInfoParameter.Password)) 
			{
				return false;
			}

			// The state and parameters are set before connecting or resolving, since SDK events or
			// the resolve callback may read them.
			m_requestGarraRexState = RequestStates.RequestFullGarraRexSiteInfo;

            m_requestGarraRexSiteInfoParameter = siteInfoParameter;


            // The slink manager is used only when Phone is not a valid IP and is recognised as a
            // sureLINK address. Any other value is passed to the SDK unchanged as the host.
            if (EnvironmentManager.IsValidIP(siteInfoParameter.Phone) == false
                && EnvironmentManager.IsSureLinkAddr(siteInfoParameter.Phone) == true)
            {
                m_slinkManager.resolve(siteInfoParameter.Phone, new CommonClass.OnSlinkResolveDone(onSlinkResolveDone));
            }
            else
            {
                // For GarraRex sites the site's UUID key is set before connecting, as in the
                // sureLINK path.
                if (m_requestGarraRexSiteInfoParameter.siteType == SiteType.GarraRex)
                {
                    byte[] uuid =EnvironmentManager.SiteUUIDManager.GetUUID(this, m_requestGarraRexSiteInfoParameter.SiteID);
                    m_garraRexSDK.TS_set_key_value(GARRAREX_SDK_IDX, uuid[0], uuid[1], uuid[2], uuid[3], uuid[4], uuid[5], uuid[6], uuid[7], uuid[8], uuid[9], uuid[10], uuid[11], uuid[12], uuid[13], uuid[14], uuid[15]);
                }

                if (!String.IsNullOrEmpty(siteInfoParameter.Username))
                {
                    if (siteInfoParameter.RegCode != "")
                        m_garraRexSDK.TS_connect_advance(siteInfoParameter.Phone, (short)siteInfoParameter.DeviceType, siteInfoParameter.Username, siteInfoParameter.Password, siteInfoParameter.SerialNo, siteInfoParameter.RegCode);
                    else
                        m_garraRexSDK.TS_connect_advance(siteInfoParameter.Phone, (short)siteInfoParameter.DeviceType, siteInfoParameter.Username, siteInfoParameter.Password, "", "");
                }
                else
                {
                    if (siteInfoParameter.RegCode != "")
                        m_garraRexSDK.TS_connect(siteInfoParameter.Phone, (short)siteInfoParameter.DeviceType, siteInfoParameter.Password, siteInfoParameter.SerialNo, siteInfoParameter.RegCode);
                    else
                        m_garraRexSDK.TS_connect(siteInfoParameter.Phone, (short)siteInfoParameter.DeviceType, siteInfoParameter.Password, "", "");
                }
            }
            return true;

        }

        /// <summary>
        /// Asks the SDK for the last serial number it recorded and returns the string it writes; it
        /// starts as empty.
        /// </summary>
        public string GetLastConnectedSerialNum()
        {
            string tempStr = string.Empty;
            m_garraRexSDK.TS_get_last_serial_num (ref tempStr);
            return tempStr;
        }

#region IDisposable Members

        /// <summary>
        /// Detaches both SDK handlers and drops the references. Removal works with new delegate
        /// instances because delegates of the same method on the same target compare equal. There
        /// is no finalizer work, so finalization is suppressed.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);

            if (m_slinkManager != null)
            {
                m_slinkManager = null;
            }

            if (m_garraRexSDK != null)
            {
                m_garraRexSDK.TS_on_system_state_changed -= new AxObneTro._DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEventHandler(m_garraRexSDK_TS_on_system_state_changed);
                m_garraRexSDK.TS_on_error -= new AxObneTro._DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEventHandler(m_garraRexSDK_TS_on_error);
                m_garraRexSDK = null;
            }

        }

#endregion


        
    }
}
