/*
 * Wraps a native ONVIF tool library for one camera: P/Invoke entry points, the status, error and
 * option constants they use, the structs marshaled to and from them, and instance methods that
 * feed the stored device handle into each call. The constructor opens a native handle into
 * mHandle. connect, the callback setters and the report-path setter open a new one when the field
 * is 0, while the profile, live, event, relay, image and PTZ wrappers pass the field as it stands.
 * sdk_disconnect closes the handle under m_lock and raises m_isDisconnecting, which makes
 * sdk_StartLiveVideo return -1 until connect clears it. Text comes back through StringBuilder
 * buffers sized by the same constant handed to the native call, and structs come back through ref
 * parameters whose layout must match the native side field for field.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace CommonClass.ONVIF
{
    /// <summary>
    /// Each instance holds one native device handle, but every extern is public and static, so
    /// callers can also invoke them directly with any handle and bypass the instance's handle and
    /// disconnect checks.
    /// </summary>
    public class OnvifInterface
    {
        #region === Definition of States and Errors ===
        
        /// <summary>
        /// Every DllImport in the class names this one constant, so changing it retargets all entry
        /// points at once; it is a path with a leading backslash rather than a bare file name.
        /// </summary>
        public const string kDllName = "\\ONVIFDll\\OnvifSettingTools.dll";

        /// <summary>
        /// The single-state values run from 0 to 10 without gaps, and -1 sits outside that run, so
        /// code that indexes a table by state must handle it separately.
        /// </summary>
        public const int kSysStateAllCam = -1;
        public const int kSysStateIdle = 0;
        public const int kSysStateConnecting = 1;
        public const int kSysStateInitializing = 2;
        public const int kSysStateAuthenticating = 3;
        public const int kSysStateConnected = 4;
        public const int kSysStateLive = 5;
        public const int kSysStateDisconnected = 6;
        public const int kSysStateReconnect = 7;
        public const int kSysStateStartLive = 8;
        public const int kSysStateStopLive = 9;
        public const int kSysStateAlreadyStopLive = 10;

        /// <summary>
        /// Success is 0 and every failure is negative, with the codes grouped by magnitude: -1001
        /// to -1007, -2000 to -2004, -3000 to -3002, -4000, and -9997 to -9999.
        /// </summary>
        public const int kLastErrorNoError = 0;
        public const int kLastErrorArgumentOutOfBound = -1001;
        public const int kLastErrorNotEnoughBuffer = -1002;
        public const int kLastErrorIncorrectImageMode = -1003;
        public const int kLastErrorConnectionBusy = -1004;
        public const int kLastErrorNoFrameAlert = -1005;
        public const int kLastErrorVideoStartLiveFail = -1006;
        public const int kLastErrorVideoStopLiveFail = -1007;
        public const int kLastErrorRemoteDisconnected = -2000;
        public const int kLastErrorConnectionTimeout = -2001;
        public const int kLastErrorIncorrectPassword = -2002;
        public const int kLastErrorLoginOutFail = -2003;
        public const int kLastErrorLoginNotReady = -2004;
        public const int kLastErrorCannotResolveIP = -3000;
        public const int kLastErrorSurelinkNotFound = -3001;
        public const int kLastErrorSurelinkExpired = -3002;
        public const int kLastErrorConnectionQueueError = -4000;
        public const int kLastErrorOther = -9999;
        public const int kLastErrorTestStartLive = -9998;
        public const int kLastErrorTestStopLive = -9997;
      
        #endregion

        #region === Run-Time ===

        /// <summary>
        /// Shared only by sdk_disconnect and sdk_StartLiveVideo, so the handle and flag checks in
        /// those two methods are atomic with respect to each other; every other method reads
        /// mHandle without taking it.
        /// </summary>
        private readonly object m_lock = new object();

        /// <summary>
        /// Native device handle, where 0 means none is held. The constructor and the lazy-open
        /// paths set it from ONVIF_openDevice, while sdk_disconnect, delSdkInstance and the
        /// finalizer set it back to 0.
        /// </summary>
        private int mHandle;

        /// <summary>
        /// Raised by sdk_disconnect and cleared only by connect. After a disconnect,
        /// sdk_StartLiveVideo keeps returning -1 even if a callback setter has since opened a new
        /// handle.
        /// </summary>
        private bool m_isDisconnecting;

        /// <summary>
        /// These keep the last delegates passed to the native library reachable for as long as this
        /// instance lives. A delegate marshaled as a function pointer must stay alive while native
        /// code may still call through it.
        /// </summary>
        private OnLiveVideoReadyFunction m_onLiveVideoReadyFunction;
        private OnLiveAudioReadyFunction m_onLiveAudioReadyFunction;

        /// <summary>
        /// The handle is opened eagerly, so a new instance already holds one before connect, and
        /// connect reuses it instead of opening another.
        /// </summary>
        public OnvifInterface()
        {
            mHandle = ONVIF_openDevice();
        }

        /// <summary>
        /// Only the managed field is reset here; nothing is sent to the native library.
        /// </summary>
        ~OnvifInterface()
        {
            if (mHandle != 0)
                mHandle = 0;
        }

        /// <summary>
        /// Like the finalizer, this only zeroes the field. Afterwards connect and the callback
        /// setters open a fresh handle through ONVIF_openDevice, while the other wrappers pass 0
        /// until that happens.
        /// </summary>
        public void delSdkInstance()
        {
            if (mHandle != 0)
                mHandle = 0;
        }

        /// <summary>
        /// The native call receives no length, so it must fit its text within the 255 characters
        /// reserved here. The result is whatever it wrote, or an empty string if it wrote nothing.
        /// </summary>
        public string getDllVersion()
        {
            StringBuilder ver = new StringBuilder(255);
            ONVIF_getVersion(ver);
            return ver.ToString();

        }
        #endregion

        #region === Basic Components ===

        /// <summary>
        /// This takes no handle, and no instance method in this class calls it.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern void ONVIF_delInstance();

        /// <summary>
        /// connect treats a return value of 0 as success and anything else as failure.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_connectDevice(int idx, string ip, int port, string username, string password);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_openDevice();

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_closeDevice(int idx);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_setRestart(int deviceIdx);

        /// <summary>
        /// None of the four buffers gets a length argument; sdk_GetDevicesInfo allocates each at
        /// kDiscoverDeviceInfoLen characters.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getDeviceInfo(int deviceiIdx, StringBuilder brand, StringBuilder model, StringBuilder serialNum, StringBuilder firmwareVersion);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getNumOfVideoProfile(int idx, ref int outNumOfProfile);

        /// <summary>
        /// This variant also fills an RTSP link. sdk_MediaGetProfileToken uses
        /// ONVIF_getVideoProfileToken1, which returns only the token.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getVideoProfileToken(int idx, int profileNum, StringBuilder outProfileToken, int tokenSize, StringBuilder outRtspLink, int rtspLinkSize);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getVideoProfileToken1(int idx, int profileNum, StringBuilder outProfileToken, int tokenSize);

        /// <summary>
        /// The struct is passed by ref, so the native side writes straight into the caller's copy;
        /// the managed field order and sizes must match the native struct exactly.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getVideoProfileCodecInfo(int deviceId, ref VideoEncoderInfo encodecInfo, string profileToken);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getVideoProfileInfo(int deviceId, ref VideoProfileInfo profileInfo, string profileToken);

        /// <summary>
        /// Same by-ref layout as ONVIF_getVideoProfileInfo, but here the struct carries values in
        /// the other direction, toward the device.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_setMediaProfile(int deviceId, ref VideoProfileInfo profileInfo, string profileToken);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getVideoProfileOptions(int idx, ref VideoProfileOptions profileOption, string profileToken);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getRTSPLink(int idx, string profileToken, StringBuilder outRTSPLink, int linkSize);


        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getSnapshotLink(int idx, string profileToken, StringBuilder outSnapLink, int linkSize);

        /// <summary>
        /// The delegate is marshaled to a function pointer, and userHandle is passed through as a
        /// 64-bit integer.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_setOnVideoReadyCallback(int idx, OnLiveVideoReadyFunction callback, long userHandle);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_setOnAudioReadyCallback(int idx, OnLiveAudioReadyFunction callback, long userHandle);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_stopLive(int idx);

        /// <summary>
        /// Each byte array goes over as a bare pointer, so its size argument is the only bound the
        /// native side sees; a size larger than the array would let it read past the end.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_startLive(int idx, string profileToken, byte[] inFirstBuf, int inFirstBufSize, byte[] inFirstAudioBuf, int inFirstAudioBufSize);

        /// <summary>
        /// These two are the calls that follow ONVIF_startLive, which takes the first video and
        /// audio buffers.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_setNextBuffer(int idx, byte[] inNextBuf, int inNextBufSize);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_setNextAudioBuffer(int idx, byte[] inNextBuf, int inNextBufSize);

        /// <summary>
        /// No buffer length is passed; getDllVersion reserves 255 characters.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern void ONVIF_getVersion(StringBuilder ver);

        #endregion

        #region === Image Proc ===

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getImageSetting(int handle);

        /// <summary>
        /// imgProp selects one property (kImgPropBrightness, kImgPropContrast or
        /// kImgPropSaturation), and its support flag, current value and range come back through the
        /// four ref outputs.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_readImageSetting(int handle, int imgProp, ref int isSupport, ref float curValue, ref float maxValue, ref float minValue);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_setImageSetting(int handle, int imgProp, float curValue);
        

        #endregion

        #region === Discovery APIs ===
        /// <summary>
        /// The discovery calls take no device handle, so they work regardless of mHandle. A search
        /// is started, ONVIF_getNumOfSearchedDevices reports a count, and entries are then read by
        /// index through ONVIF_getDeviceInfoByDiscovery.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern void ONVIF_searchCamera();

        [DllImport(OnvifInterface.kDllName)]
        public static extern void ONVIF_stopSearchCamera();

        [DllImport(OnvifInterface.kDllName)]
        public static extern void ONVIF_getNumOfSearchedDevices(ref int outNumOfDevices);

        /// <summary>
        /// A single eachInfoSize covers all six buffers, so every one of them must hold at least
        /// that many characters; the wrapper allocates all six at kDiscoverDeviceInfoLen.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern void ONVIF_getDeviceInfoByDiscovery(int deviceIdx, StringBuilder ip, StringBuilder model, StringBuilder brand, StringBuilder serialNum, StringBuilder firmwareVersion, StringBuilder hardware, int eachInfoSize );

        [DllImport(OnvifInterface.kDllName)]
        public static extern void ONVIF_getNumOfLocalIp(ref int numOfLocalIp);

        /// <summary>
        /// bufLen tells the native side the buffer's capacity, and the wrapper passes the same
        /// constant it used to size the StringBuilder.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern void ONVIF_getLocalIpByIdx(int localIpIdx, StringBuilder outLocalIp, int bufLen);

        [DllImport(OnvifInterface.kDllName)]
        public static extern void ONVIF_searchCameraByIdx(int idx);

        #endregion

        #region === Event Test Callback function ===
        /// <summary>
        /// These externs take a device index or handle as their first argument, and the instance
        /// wrappers always pass mHandle there.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern void ONVIF_setOnSysReportCallback(int deviceIdx, OnSysReport callback, long pUser);

        #endregion

        #region === Device Event ===

        [DllImport(OnvifInterface.kDllName)]
        public static extern void ONVIF_setOnActionCallback(int deviceIdx, OnActionCallback callback, long pUser);

        [DllImport(OnvifInterface.kDllName)]
        public static extern void ONVIF_setSaveReportPath(int deviceHandle, string path);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_startTestDevice(int deviceHandle);

        #endregion

        #region === Event Test APIs ===
        /// <summary>
        /// This sets the event mode together with a local IP and port that the native side is given
        /// for listening.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_selectEventModeAndParameters(int deviceHandle, int eventMode, string listeningIp, int listeningPort);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_startBasicNotification(int deviceHandle);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_stopBasicNotification(int deviceHandle);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getEventTest(int deviceHandle, int type);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getEventProperties(int deviceHandle);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_setEventCallback(int idx, OnEventTrigger callback, long pUser);

        #endregion

        #region === Relay Control ===

        /// <summary>
        /// The relay count comes back through the ref argument, and the int return is a status that
        /// sdk_getNumOfRelay discards.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getNumberOfRelay(int deviceHandle, ref int numOfRelay);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getRelayInfoByIdx(int deviceHandle, int idx, ref int mode, ref int delayTime, ref int normalState);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_setRelayProperties(int deviceHandle, int idx, int mode, int delayTime, int normalState);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_setRelayActive(int deviceHandle, int idx, int isActive);


        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_setIsSetupAudioConfig(int deviceHandle, int isSetup);

        #endregion

        #region Definitions
        public const int kLastErrorDisconnect = 0;
        public const int kLastErrorReconnect = 1;
        public const int kLogTypeSystemSetting = 1;
        public const int kLogTypeUserOperation = 2;
        public const int kLogTypeAlarm = 3;
        public const int kLogTypeMotion = 4;
        public const int kLogTypeVideoLoss = 5;
        public const int kLogEnd = 0;
        public const int kLogCont = 1;
        public const int kRecNone = 0;
        public const int kRecManual = 1;
        public const int kRecSch = 2;
        public const int kRecMotion = 4;
        public const int kRecSensor = 8;
        public const int kRecBehavior = 10;
        public const int kVideoTypeMinor = 0;
        public const int kVideoTypeKeyFrame = 1;
        /// <summary>
        /// Sets the fixed length of every resolution array in VideoProfileOptions; changing it
        /// changes the marshaled layout.
        /// </summary>
        public const int kVideoResMax = 100;
        public const int kVideoH264ProfileMax = 4;
        public const int kVideoMPEG4ProfileMax = 2;
        /// <summary>
        /// Equal to the SizeConst of 256 written on each string in VideoProfileInfo; the attributes
        /// use the literal, not this constant.
        /// </summary>
        public const int kProfileStrLen = 256;
        public const int kAuthCam = 0;
        public const int kAuthLogSearch = 1;

        public const int kPlaybackCtrlPause = 0;
        public const int kPlaybackCtrlFastForward = 1;
        public const int kPlaybackCtrlRewind = 2;
        public const int kPlaybackCtrlResume = 3;
        public const int kPlaybackCtrlStop = 4;
        public const int kPlaybackCtrlFrame = 5;
        public const int kPlaybackCtrlNormal = 6;
        #endregion

        #region === Definition of PTZ ===
        /// <summary>
        /// Direction codes run from 0x00 to 0x0e, with reset at 0xf0. The speed codes 1 to 8 reuse
        /// the numbers of the direction codes, so their meaning depends on which argument they are
        /// passed in.
        /// </summary>
        public const int kPtzStop = 0x00;
        public const int kPtzLeft = 0x01;
        public const int kPtzRight = 0x02;
        public const int kPtzUp = 0x03;
        public const int kPtzDown = 0x04;
        public const int kPtzLeftUp = 0x05;
        public const int kPtzLeftDown = 0x06;
        public const int kPtzRightUp = 0x07;
        public const int kPtzRightDown = 0x08;
        public const int kPtzNear = 0x09;
        public const int kPtzFar = 0x0a;
        public const int kPtzZoomIn = 0x0b;
        public const int kPtzZoomOut = 0x0c;
        public const int kPtzIrisOpen = 0x0d;
        public const int kPtzIrisClose = 0x0e;
        public const int kPtzReset = 0xf0;
        public const int kPtzSpeed1 = 0x01;
        public const int kPtzSpeed2 = 0x02;
        public const int kPtzSpeed3 = 0x03;
        public const int kPtzSpeed4 = 0x04;
        public const int kPtzSpeed5 = 0x05;
        public const int kPtzSpeed6 = 0x06;
        public const int kPtzSpeed7 = 0x07;
        public const int kPtzSpeed8 = 0x08;
        public const int kPtzPresetSet = 0x0f;
        public const int kPtzPresetGo = 0x10;
        public const int kPtzPresetDel = 0x11;
        public const int kPtzPatrolRun = 0x16;
        public const int kPtzPatrolStop = 0x17;
        public const int kPtzTrackStart = 0x19;
        public const int kPtzTrackStop = 0x1a;
        public const int kPtzTrackStartRec = 0x1b;
        public const int kPtzTrackStopRec = 0x1c;
        public const int kPtzAutoScanStart = 0x1d;
        public const int kPtzAutoScanStop = 0x1e;

        /// <summary>
        /// Zero means success and negative values are failures; compare them against the return
        /// values of the PTZ wrappers.
        /// </summary>
        public const int kPtzErrorOK = 0;
        public const int kPtzErrorNotStartLive = -1;
        public const int kPtzErrorCommand = -2;
        public const int kPtzErrorSpeed = -3;
        public const int kPtzErrorSetDvrFail = -4;
        public const int kPtzErrorExistRange = -5;
        public const int kPtzErrorCannotGetConfig = -6;

        /// <summary>
        /// Both range limits come back as floats through ref, for the control type given in
        /// ctrlType.
        /// </summary>
        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getPTZSpeedRange(int deviceHandle, int ctrlType, ref float outMaxSpeed, ref float outMinSpeed); 

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_performPTZ(int deviceHandle, int ctrl, int dir, float speed);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getPTZMaxNumOfPreset(int deviceHandle, ref int outMaxNumOfPreset);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_setHomePreset(int deviceHandle);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_recallHomePreset(int deviceHandle);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_setPreset(int deviceHandle, int presetCrtl, int presetNumber);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_recallPreset(int deviceHandle, int presetNumber);

        [DllImport(OnvifInterface.kDllName)]
        public static extern int ONVIF_getPresetTours(int deviceHandle, int operation);

        #endregion


        #region === Definition of Setting ===
        public const int kSettingsEventAlarmSensor = 0x00;
        public const int kSettingsEventMotionSensor = 0x01;
        public const int kSettingsEventVLSensor = 0x02;

        /// <summary>
        /// These lengths size the StringBuilders in the discovery, device-info, token, RTSP and
        /// snapshot wrappers and are also passed as the buffer size. Each builder's capacity
        /// therefore equals what the native side is told it may write.
        /// </summary>
        public const int kDiscoverDeviceInfoLen = 128;
        public const int kMediaTokenLen = 128;
        public const int kRTSPLinkLen = 128;

        public const int kActionSnapshot = 0;
        public const int kActionMediaProfile = 1;
        public const int kActionMediaH264Profile = 2;
        public const int kActionImagePropBrightness = 3;
        public const int kActionImagePropContrast = 4;
        public const int kActionImagePropSaturation = 5;
        public const int kActionPTZ = 6;
        public const int kActionVideoTest = 7;
        public const int kActionVideoFrameRate = 8;
        public const int kActionEventResponse = 9;
        public const int kActionRelayTest = 10;
        public const int kActionEventTest = 11;

        public const int kReportLog = 0;
        public const int kReportSummary = 1;

        /// <summary>
        /// The SOAP status codes form an unbroken run from 0 to 48, but sdk_TranslateErrorCode
        /// names only 1 to 4.
        /// </summary>
        public const int kSOAP_OK = 0;
        public const int kSOAP_CLI_FAULT = 1;
        public const int kSOAP_SVR_FAULT = 2;
        public const int kSOAP_TAG_MISMATCH = 3;
        public const int kSOAP_TYPE = 4;
        public const int kSOAP_SYNTAX_ERROR = 5;
        public const int kSOAP_NO_TAG = 6;
        public const int kSOAP_IOB = 7;
        public const int kSOAP_MUSTUNDERSTAND = 8;
        public const int kSOAP_NAMESPACE = 9;
        public const int kSOAP_USER_ERROR = 10;
        public const int kSOAP_FATAL_ERROR = 11;
        public const int kSOAP_FAULT = 12;
        public const int kSOAP_NO_METHOD = 13;
        public const int kSOAP_NO_DATA = 14;
        public const int kSOAP_GET_METHOD = 15;
        public const int kSOAP_PUT_METHOD = 16;
        public const int kSOAP_DEL_METHOD = 17;
        public const int kSOAP_HEAD_METHOD = 18;
        public const int kSOAP_HTTP_METHOD = 19;
        public const int kSOAP_EOM = 20;
        public const int kSOAP_MOE = 21;
        public const int kSOAP_HDR = 22;
        public const int kSOAP_NULL = 23;
        public const int kSOAP_DUPLICATE_ID = 24;
        public const int kSOAP_MISSING_ID = 25;
        public const int kSOAP_HREF = 26;
        public const int kSOAP_UDP_ERROR = 27;
        public const int kSOAP_TCP_ERROR = 28;
        public const int kSOAP_HTTP_ERROR = 29;
        public const int kSOAP_SSL_ERROR = 30;
        public const int kSOAP_ZLIB_ERROR = 31;
        public const int kSOAP_DIME_ERROR = 32;
        public const int kSOAP_DIME_HREF = 33;
        public const int kSOAP_DIME_MISMATCH = 34;
        public const int kSOAP_DIME_END = 35;
        public const int kSOAP_MIME_ERROR = 36;
        public const int kSOAP_MIME_HREF = 37;
        public const int kSOAP_MIME_END = 38;
        public const int kSOAP_VERSIONMISMATCH = 39;
        public const int kSOAP_PLUGIN_ERROR = 40;
        public const int kSOAP_DATAENCODINGUNKNOWN = 41;
        public const int kSOAP_REQUIRED = 42;
        public const int kSOAP_PROHIBITED = 43;
        public const int kSOAP_OCCURS = 44;
        public const int kSOAP_LENGTH = 45;
        public const int kSOAP_FD_EXCEEDED = 46;
        public const int kSOAP_UTF_ERROR = 47;
        public const int kSOAP_NTLM_ERROR = 48;

        /// <summary>
        /// These are the HTTP statuses that sdk_TranslateErrorCode turns into names.
        /// </summary>
        public const int kHTTP_BadRequest = 400;
        public const int kHTTP_Unauthorized = 401;
        public const int kHTTP_Forbidden = 403;
        public const int kHTTP_NotFound = 404;
        public const int kHTTP_InternalServerError = 500;

        public const int kVideoCodecJPEG = 0;
        public const int kVideoCodecMPEG4 = 1;
        public const int kVideoCodecH264 = 2;
        public const int kVideoCodecH265 = 3;
        public const int kMpeg4SP = 0;
        public const int kMpeg4ASP = 1;

        public const int kFrameTypeInter = 0;
        public const int kFrameTypeIntra = 1;

        public const int kGetFrameShutdown = 3;
        public const int kGetFrameStopLive = 2;
        public const int kGetFrameMissed = 1;
        public const int kGetFrameOK = 0;


        public const int kH264Baseline = 0;
        public const int kH264Main = 1;
        public const int kH264Extended = 2;
        public const int kH264High = 3;

        /// <summary>
        /// kEventTestEnd is 3 and kEventTestProperties is 4, so sorting by value does not follow
        /// the declaration order.
        /// </summary>
        public const int kEventTestStart = 0;
        public const int kEventTestRenew = 1;
        public const int kEventTestPullMessage = 2;
        public const int kEventTestProperties = 4;
        public const int kEventTestEnd = 3;

        /// <summary>
        /// These are static mutable fields, not constants. DD_MOTION_AREA hard-codes 68 and 120 in
        /// its SizeConst attributes, so assigning new values here leaves the marshaled layout
        /// unchanged.
        /// </summary>
        public static int DD_MAX_MOTION_AREA_HIGHT_NUM = 68;
        public static int DD_MAX_MOTION_AREA_WIDTH_NUM = 120;

        public const int kImgPropBrightness = 0;
        public const int kImgPropContrast = 1;
        public const int kImgPropSaturation = 2;

        /// <summary>
        /// Both values are negative and do not collide with the PTZ error codes from -1 to -6
        /// declared above.
        /// </summary>
        public const int kFeaturePTZNotSup = -3;
        public const int kFeatureEventNotSup = -4;
        #endregion

        #region === Class Definitions ===

        /// <summary>
        /// Two 32-bit ints in sequence; the explicit I4 on the first field matches the default
        /// marshaling of an int.
        /// </summary>
        public struct VideoTestObj
        {
            [MarshalAs(UnmanagedType.I4)]
            public int mQualityRangeMin;
            public int mQualityRangeMax;
        }

        /// <summary>
        /// Seven 4-byte fields laid out in sequence, 28 bytes in all, in the order the native
        /// struct expects; mQuality is the only float.
        /// </summary>
        public struct VideoEncoderInfo
        {

            public int                                                                 mCodec;
            public int                                                                 mCodecProfile;
            public int                                                                 mFrameRateLinit;
            public int                                                                 mBitrateLimit;
            public float                                                                mQuality;
            public int                                                                 mProfileWidth;
            public int                                                                 mProfileHeight;
        };

        /// <summary>
        /// Eleven ANSI strings of 256 bytes each come first, then thirteen 4-byte numbers, so the
        /// marshaled struct is 11 × 256 + 13 × 4 = 2868 bytes. Any string longer than 255
        /// characters is truncated so it still fits its terminating null.
        /// </summary>
        public struct VideoProfileInfo
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string mProfileToken;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string mProfileName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string mVideoSrcToken;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string mVideoSrcName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string mVideoEncoderToken;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string mVideoEncoderName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string mAudioEncoderToken;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string mAudioSrcToken;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string mAudioEncoderName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string mPTZToken;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string mPTZName;

            public int                                                                 mVideoCodec;
            public int                                                                 mVideoResWidth;
            public int                                                                 mVideoResHeight;
            public float                                                                mVideoQuality;
            public int                                                                 mVideoFR;
            public int                                                                 mVideoEncodingInterval;
            public int                                                                 mVideoBRlimit;
            public int                                                                 mVideoGov;
            public int                                                                 mVideoCodecProfile;
            public int                                                                 mAudioCodec;
            public int                                                                 mAudioBitrate;
            public int                                                                 mAudioSampleRate;
            public int                                                                 mIsFixedProfile;
        };


        /// <summary>
        /// Each array always marshals as exactly its SizeConst elements: 100 for the resolution
        /// arrays, 4 for the H.264 profile array and 2 for the MPEG-4 one. A struct built in
        /// managed code therefore needs arrays allocated at those exact lengths before it is passed
        /// by ref.
        /// </summary>
        [Serializable]
        public struct VideoProfileOptions
        {
            public int mQualityRangeMin;
            public int mQualityRangeMax;

            public int mIsSupH264;
            public int mH264ResSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ONVIF.OnvifInterface.kVideoResMax)]
            public int[] mH264ResWidthArr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ONVIF.OnvifInterface.kVideoResMax)]
            public int[] mH264ResHeightArr;
            public int mH264FrameRateRangeMin;
            public int mH264FrameRateRangeMax;
            public int mH264EncodingIntervalRangeMin;
            public int mH264EncodingIntervalRangeMax;
            public int mH264GovRangeMin;
            public int mH264GovRangeMax;
            public int mH264ProfileSupSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ONVIF.OnvifInterface.kVideoH264ProfileMax)]
            public int[] mH264ProfileSupArr;

            public int mIsSupJPEG;
            public int mJPEGResSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ONVIF.OnvifInterface.kVideoResMax)]
            public int[] mJPEGResWidthArr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ONVIF.OnvifInterface.kVideoResMax)]
            public int[] mJPEGResHeightArr;
            public int mJPEGFrameRateRangeMin;
            public int mJPEGFrameRateRangeMax;
            public int mJPEGEncodingIntervalRangeMin;
            public int mJPEGEncodingIntervalRangeMax;

            public int mIsSupMPEG4;
            public int mMPEG4ResSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ONVIF.OnvifInterface.kVideoResMax)]
            public int[] mMPEG4ResWidthArr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ONVIF.OnvifInterface.kVideoResMax)]
            public int[] mMPEG4ResHeightArr;
            public int mMPEG4FrameRateRangeMin;
            public int mMPEG4FrameRateRangeMax;
            public int mMPEG4EncodingIntervalRangeMin;
            public int mMPEG4EncodingIntervalRangeMax;
            public int mMPEG4GovRangeMin;
            public int mMPEG4GovRangeMax;
            public int mMPEG4ProfileSupSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ONVIF.OnvifInterface.kVideoMPEG4ProfileMax)]
            public int[] mMPEG4ProfileSupArr;
        };


        /// <summary>
        /// Under default sequential layout this is a 4 + 2 + 2 byte header followed by 68 rows of
        /// 120 bytes (8160), 8168 bytes in total.
        /// </summary>
        public struct DD_MOTION_AREA
        {
            public UInt32 sensitivity;
            public UInt16 widthNum;
            public UInt16 heightNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
            public DD_MOTION_AREA_DATA[] areaData;

            /// <summary>
            /// Wrapping each row in a struct lets the row carry its own ByValArray of 120 bytes. A
            /// two-dimensional or jagged array cannot be marshaled inline by value.
            /// </summary>
            public struct DD_MOTION_AREA_DATA
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 120)]
                public byte[] value;
            }


        };

        /// <summary>
        /// The header is 4 + 1 + 1 + 2 = 8 bytes, which leaves the nested area aligned without
        /// padding, so the whole struct is 8176 bytes.
        /// </summary>
        public struct DD_MOTION_CONFIG
        {
            public UInt32 iSize;
            public byte enable;
            public byte recv;
            public UInt16 holdTime;

            public DD_MOTION_AREA area;
        };


        /// <summary>
        /// Pack = 1 removes all padding: 4 + 1 + 1 + 2 bytes, then a name of 132 ANSI characters,
        /// 140 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DD_SENSOR_CONFIG
        {
            public UInt32 iSize;
            public byte enable;
            public byte bNO;
            public UInt16 holdTime;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128 + 4)]
            public string name;
        };

        /// <summary>
        /// Four single bytes followed by a 32-bit value make 8 bytes under sequential layout.
        /// </summary>
        public struct DD_TRIGGER_ALARM_OUT
        {
            public byte toBuzzer;
            public byte ShowFullScreen;
            public byte sendEmail;
            public byte toUploadToAlarmCentre;
            public UInt32 toAlarmOut;
        }

        /// <summary>
        /// Two inline 16-byte arrays make 32 bytes; managed arrays must be allocated at 16 elements
        /// before marshaling.
        /// </summary>
        public struct DD_TRIGGER_RECORD
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] snapCH;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] recordCH;
        }
        #endregion

        /// <summary>
        /// Suits List.Sort as a Comparison delegate. It returns -1 when x.isGreater(y), so items
        /// that isGreater ranks higher come first. isEqual is checked first: if a.isGreater(b),
        /// then a lands before b, and equal items compare as 0.
        /// </summary>
        static public int CompareDataByTime(EventTimeItem x, EventTimeItem y)
        {
            if (x.isEqual(y))
            {
                return 0;
            }
            else if (x.isGreater(y))
            {
                return -1;
            }
            else
                return 1;
        }

        #region === Discovery APIs ===

        /// <summary>
        /// These are thin pass-throughs that use no handle, so they behave the same before connect
        /// and after disconnect.
        /// </summary>
        public void sdk_DiscoverDeviceStart()
        {
            ONVIF_searchCamera();
        }

        public void sdk_DiscoverDeviceStop()
        {
            ONVIF_stopSearchCamera();
        }


        /// <summary>
        /// The native call returns no status. The count starts at 0, so a call that writes nothing
        /// reports no devices.
        /// </summary>
        public int sdk_DiscoverGetNumOfDevices()
        {
            int numOfSearchDevices = 0;
            ONVIF_getNumOfSearchedDevices(ref numOfSearchDevices);
            return numOfSearchDevices;
        }

        public int sdk_DiscoverGetNumOfLocalIp()
        {
            int numOfLocalIp = 0;
            ONVIF_getNumOfLocalIp(ref numOfLocalIp);
            return numOfLocalIp;
        }

        /// <summary>
        /// localIpStr is always overwritten, with an empty string if the native side writes nothing
        /// for idx.
        /// </summary>
        public void sdk_DiscoveryGetLocalIpByIdx(int idx, ref string localIpStr)
        {
            StringBuilder outLocalIpStr = new StringBuilder(kDiscoverDeviceInfoLen);
            ONVIF_getLocalIpByIdx(idx, outLocalIpStr, kDiscoverDeviceInfoLen);

            localIpStr = outLocalIpStr.ToString();
        }

        public void sdk_DiscoveryStartSearchDeviceBySubNetIdx(int idx)
        {
            ONVIF_searchCameraByIdx(idx);
        }

        /// <summary>
        /// The native call is void, so all six outputs are overwritten unconditionally, and any
        /// field it leaves empty comes back as an empty string.
        /// </summary>
        public void sdk_DiscoverGetDevices(int deviceIdx, 
            ref string ip, ref string model, ref string brand, 
            ref string serialNum, ref string firmwareVersion, ref string hardware)
        {
            StringBuilder outIp = new StringBuilder(kDiscoverDeviceInfoLen);
            StringBuilder outMolde = new StringBuilder(kDiscoverDeviceInfoLen);
            StringBuilder outBrand = new StringBuilder(kDiscoverDeviceInfoLen);
            StringBuilder outSerialNum = new StringBuilder(kDiscoverDeviceInfoLen);
            StringBuilder outFw = new StringBuilder(kDiscoverDeviceInfoLen);
            StringBuilder outHw = new StringBuilder(kDiscoverDeviceInfoLen);

            ONVIF_getDeviceInfoByDiscovery(deviceIdx, outIp, outMolde, outBrand, outSerialNum, outFw,outHw, kDiscoverDeviceInfoLen);

            ip = outIp.ToString();
            model = outMolde.ToString();
            brand = outBrand.ToString();
            serialNum = outSerialNum.ToString();
            firmwareVersion = outFw.ToString();
            hardware = outHw.ToString();
        }

        #endregion

        #region === Event Test Callback function ===
        /// <summary>
        /// A handle is opened if none is held, so the callback can be registered before connect;
        /// connect then reuses that handle.
        /// </summary>
        public void setSysReportCallback(OnSysReport callback, long pUserHandle)
        {
            if (mHandle == 0)
                mHandle = ONVIF_openDevice();

            ONVIF_setOnSysReportCallback(mHandle, callback, pUserHandle);
        }

        #endregion

        #region === Device Event ===

        /// <summary>
        /// Opens a handle lazily the same way as setSysReportCallback, then registers the callback
        /// on mHandle.
        /// </summary>
        public void setOnActionCallback(OnActionCallback callback, long pUserHandle)
        {
            if (mHandle == 0)
                mHandle = ONVIF_openDevice();
            ONVIF_setOnActionCallback(mHandle, callback, pUserHandle);
        }

        /// <summary>
        /// Opens a handle lazily first, so a report path set before connect is attached to the same
        /// handle connect will reuse.
        /// </summary>
        public void setSaveReportPath(string path)
        {
            if (mHandle == 0)
                mHandle = ONVIF_openDevice();
            ONVIF_setSaveReportPath(mHandle, path);
        }

        #endregion

        #region === Device Control ===

        /// <summary>
        /// Clears m_isDisconnecting first, so an earlier disconnect stops blocking
        /// sdk_StartLiveVideo, and opens a handle if none is held. It returns true only when the
        /// native status is 0; on failure the handle stays open and is reused by the next call.
        /// </summary>
        public bool connect(string url, int port, string username, string pw, int delayTime)
        {
            m_isDisconnecting = false;

            if (mHandle == 0)
                mHandle = ONVIF_openDevice();

            return ONVIF_connectDevice(mHandle, url, port, username, pw) == 0;
        }

        /// <summary>
        /// Only the first call on an open handle closes it; the flag goes up before the native
        /// close and mHandle is zeroed whatever the close returns. If two threads call at once, the
        /// first closes and returns the native result, and the second then sees mHandle == 0 and
        /// returns true.
        /// </summary>
        public bool sdk_disconnect()
        {
            lock (m_lock)
            {
                if (mHandle != 0 && !m_isDisconnecting)
                {
                    m_isDisconnecting = true;
                    bool closeResult = ONVIF_closeDevice(this.mHandle) == 0;
                    mHandle = 0;

                    return closeResult;
                }
            }
            return true;
        }

        /// <summary>
        /// Passes mHandle as it stands and ignores the native status.
        /// </summary>
        public void sdk_reStartDevice()
        {
            ONVIF_setRestart(mHandle);
        }


        /// <summary>
        /// The outputs change only when the status is 0; on failure the caller's strings keep their
        /// earlier values, and the status is returned either way.
        /// </summary>
        public int sdk_GetDevicesInfo(ref string brand, ref string model, ref string serialNum, ref string firmwareVersion)
        {
            StringBuilder outBrand = new StringBuilder(kDiscoverDeviceInfoLen);
            StringBuilder outModel = new StringBuilder(kDiscoverDeviceInfoLen);
            StringBuilder outSerialNum = new StringBuilder(kDiscoverDeviceInfoLen);
            StringBuilder outFirmwareVersion = new StringBuilder(kDiscoverDeviceInfoLen);

            int result = ONVIF_getDeviceInfo(this.mHandle, outBrand, outModel, outSerialNum, outFirmwareVersion);
            if (result == 0)
            {
                model = outModel.ToString();
                brand = outBrand.ToString();
                serialNum = outSerialNum.ToString();
                firmwareVersion = outFirmwareVersion.ToString();
            }


            return result;
        }


        #endregion

        #region === Profile ===

        /// <summary>
        /// The native status is discarded, and the count starts at 0, so a failed call reports zero
        /// profiles.
        /// </summary>
        public int sdk_MediaGetNumOfProfiles()
        {
            int numOfProfiles = 0;
            ONVIF_getNumOfVideoProfile(mHandle, ref numOfProfiles);
            return numOfProfiles;
        }


        /// <summary>
        /// On a nonzero status profiletoken keeps the caller's value, so reusing one variable
        /// across indexes can leave an earlier token in place.
        /// </summary>
        public void sdk_MediaGetProfileToken(int profileIdx, ref string profiletoken)
        {
            StringBuilder outProfileToken = new StringBuilder(kMediaTokenLen);
            
            int result = ONVIF_getVideoProfileToken1(mHandle, profileIdx, outProfileToken, kMediaTokenLen);
            
            if (result == 0)
            {
                profiletoken = outProfileToken.ToString();
            }            
        } // sdk_MediaGetProfileToken()


        /// <summary>
        /// options is filled in place through ref, and the native status is returned unchanged.
        /// </summary>
        public int sdk_MediaGetProfileOptions(string profileToken, ref VideoProfileOptions options)
        {
            int result = ONVIF_getVideoProfileOptions(mHandle, ref options, profileToken);
            return result;
        }


        public int sdk_MediaGetProfileInfo(string profileToken, ref VideoProfileInfo info)
        {
            int result = ONVIF_getVideoProfileInfo(mHandle, ref info, profileToken);
            return result;
        }


        /// <summary>
        /// info travels to the device by ref with the same 2868-byte layout that
        /// sdk_MediaGetProfileInfo reads.
        /// </summary>
        public int sdk_MediaSetProfileInfo(string profileToken, ref VideoProfileInfo info)
        {
            int result = ONVIF_setMediaProfile(mHandle, ref info, profileToken);
            return result;
        }

        #endregion

        

        #region === Test Video ===

        /// <summary>
        /// Passes mHandle as it stands and returns the native status.
        /// </summary>
        public int sdk_startTestDevice()
        {
            return ONVIF_startTestDevice(mHandle);
        }

        #endregion

        #region === Device Runstate ===

        /// <summary>
        /// The delegate is stored before registration and replaced on each call, so only the most
        /// recent one stays referenced by this instance.
        /// </summary>
        public int sdk_setOnFrameReadyCallback(OnLiveVideoReadyFunction callback, long userHandle)
        {
            if (mHandle == 0)
                mHandle = ONVIF_openDevice();

            this.m_onLiveVideoReadyFunction = callback;
            return ONVIF_setOnVideoReadyCallback(mHandle, callback, userHandle);
        }

        /// <summary>
        /// Same pattern as the video callback: open a handle lazily, store the delegate, then
        /// register it.
        /// </summary>
        public int sdk_setOnAudioReadyCallback(OnLiveAudioReadyFunction callback, long userHandle)
        {
            if (mHandle == 0)
                mHandle = ONVIF_openDevice();

            this.m_onLiveAudioReadyFunction = callback;
            return ONVIF_setOnAudioReadyCallback(mHandle, callback, userHandle);
        }

        /// <summary>
        /// The native status is not returned. The result is whatever the call wrote into the
        /// 128-character buffer, or an empty string if it wrote nothing.
        /// </summary>
        public string sdk_getRTSPLink(string profileToken)
        {
            StringBuilder outRtstpLink = new StringBuilder(kRTSPLinkLen);
            ONVIF_getRTSPLink(mHandle, profileToken, outRtstpLink, kRTSPLinkLen);
            return outRtstpLink.ToString();
            
        }

        /// <summary>
        /// Uses the RTSP length constant for the snapshot buffer too, and likewise returns the text
        /// without the native status.
        /// </summary>
        public string sdk_getSnapshotLink(string profileToken)
        {
            StringBuilder outSnapshotLink = new StringBuilder(kRTSPLinkLen);
            ONVIF_getSnapshotLink(mHandle, profileToken, outSnapshotLink, kRTSPLinkLen);
            return outSnapshotLink.ToString();
        }

        /// <summary>
        /// Returns -1 when the handle is 0 or negative, or when a disconnect has begun; otherwise
        /// it returns the native start status.
        /// </summary>
        public int sdk_StartLiveVideo(string profileToken, byte[] inFirstBuf, int inFirstBufSize, byte[] inFirstAudioBuf, int inFirstAudioBufSize)
        {
            // The handle and flag check and the native start call run under the same lock, so a
            // disconnect cannot begin between the check and the call.
            lock (m_lock)
            {
                if (mHandle <= 0 || m_isDisconnecting)
                {
                    return -1;
                }
                return ONVIF_startLive(mHandle, profileToken, inFirstBuf, inFirstBufSize, inFirstAudioBuf, inFirstAudioBufSize);
            }
        }


        /// <summary>
        /// Takes no lock and passes mHandle as it stands, so after sdk_disconnect the native side
        /// receives 0.
        /// </summary>
        public int sdk_SetNextBuffer(byte[] inNextBuf, int inNextBufSize)
        {
            return ONVIF_setNextBuffer(mHandle, inNextBuf, inNextBufSize);
        }


        public int sdk_SetNextAudioBuffer(byte[] inNextBuf, int inNextBufSize)
        {
            return ONVIF_setNextAudioBuffer(mHandle, inNextBuf, inNextBufSize);
        }



        /// <summary>
        /// Passes mHandle as it stands and returns the native status; it does not change
        /// m_isDisconnecting.
        /// </summary>
        public int sdk_StopVideo()
        {
            return ONVIF_stopLive(mHandle);
        }

        #endregion

        #region === Test Device Event ===

        /// <summary>
        /// This and the event wrappers below pass mHandle as it stands, without reopening it, and
        /// return the native status.
        /// </summary>
        public int sdk_startBasicNotification()
        {
            return ONVIF_startBasicNotification(mHandle);
        }

        public int sdk_stopBasicNotification()
        {
            return ONVIF_stopBasicNotification(mHandle);
        }

        /// <summary>
        /// The mode, IP and port are passed straight through to ONVIF_selectEventModeAndParameters.
        /// </summary>
        public int sdk_selectEventModeAndParameters(int mode, string ip, int port)
        {
            return ONVIF_selectEventModeAndParameters(mHandle, mode, ip, port);
        }

        public int sdk_getEventTest(int testType)
        {
            return ONVIF_getEventTest(mHandle, testType);
        }
        public int sdk_getEventProperties()
        {
            return ONVIF_getEventProperties(mHandle);
        }


        /// <summary>
        /// Opens a handle lazily before registering, like the other callback setters.
        /// </summary>
        public void sdk_setOnEventCallback(OnEventTrigger callback, long pUserHandle)
        {
            if (mHandle == 0)
                mHandle = ONVIF_openDevice();
            ONVIF_setEventCallback(mHandle, callback, pUserHandle);
        }

        #endregion

        #region === Test Relay Confif ===

        /// <summary>
        /// The native status is discarded; the count starts at 0, so a failed call reports zero
        /// relays.
        /// </summary>
        public int sdk_getNumOfRelay()
        {
            int numOfRelay = 0;
            ONVIF_getNumberOfRelay(mHandle, ref numOfRelay);
            return numOfRelay;
        }

        /// <summary>
        /// The three outputs are written by the native side through ref, and the status is
        /// returned.
        /// </summary>
        public int sdk_getRelayInfoByIdx(int idx, ref int mode, ref int delayTime, ref int norState)
        {
            return ONVIF_getRelayInfoByIdx(mHandle, idx,ref mode, ref delayTime, ref norState);
        }

        public int sdk_setRelayPropertiesByIdx(int idx, int mode, int delayTime, int norState)
        {
            return ONVIF_setRelayProperties(mHandle, idx, mode, delayTime, norState);
        }



        /// <summary>
        /// isActive goes through as a raw int, with no conversion from bool here.
        /// </summary>
        public int sdk_setRelayActive(int idx, int isActive)
        {
            return ONVIF_setRelayActive(mHandle, idx, isActive);
        }


        #endregion

        /// <summary>
        /// Passes mHandle as it stands and returns the native status.
        /// </summary>
        public int sdk_getImageSetting()
        {
            return ONVIF_getImageSetting(mHandle);
        }

        public int sdk_readImageSetting(int imgProp, ref int isSupport, ref float curValue, ref float maxValue, ref float minValue)
        {
            return ONVIF_readImageSetting(mHandle, imgProp, ref isSupport, ref curValue, ref maxValue, ref minValue);
        }

        /// <summary>
        /// The bool is converted to 1 or 0 for the native int parameter.
        /// </summary>
        public int sdk_setIsSetupAudioConfig(bool isSetup)
        {
            return ONVIF_setIsSetupAudioConfig(mHandle, isSetup ? 1 : 0);
        }



        /// <summary>
        /// Names five HTTP statuses and SOAP codes 1 to 4; any other value becomes "OtherError"
        /// followed by the number. For example, 401 gives "Unauthorised", 2 gives "SOAP_SVR_FAULT",
        /// 28 gives "OtherError 28" and 0 gives "OtherError 0".
        /// </summary>
        public string sdk_TranslateErrorCode(int err)
        {
            string outStr = "OtherError";

            switch (err)
            {
                case 400: outStr = "BadRequest"; break;
                case 401: outStr = "Unauthorised"; break;
                case 403: outStr = "Forbidden"; break;
                case 404: outStr = "NotFound"; break;
                case 500: outStr = "InternalServerError"; break;

                case 1: outStr = "SOAP_CLI_FAULT"; break;
                case 2: outStr = "SOAP_SVR_FAULT"; break;
                case 3: outStr = "SOAP_TAG_MISMATCH"; break;
                case 4: outStr = "SOAP_TYPE"; break;

                default: outStr = outStr + " " + err.ToString(); break;
            }
            return outStr;
        }

        #region === Implementation of PTZ ===

        /// <summary>
        /// The PTZ wrappers pass mHandle as it stands and return the native status, which can be
        /// compared against the kPtzError values.
        /// </summary>
        public int GetPTZSpeedRange(int ctrl, ref float outMaxSpeed, ref float outMinSpeed)
        {
            return ONVIF_getPTZSpeedRange(mHandle, ctrl, ref outMaxSpeed, ref outMinSpeed);
        }


        public int PerformPTZ(int ctrl, int dir, float speed)
        {
            return ONVIF_performPTZ(mHandle, ctrl, dir, speed);
        }

        public int RecallPreset(int presetNumber)
        {
            return ONVIF_recallPreset(mHandle, presetNumber);
        }

        /// <summary>
        /// presetCrtl goes through unchanged as the preset control code.
        /// </summary>
        public int SetPreset(int presetCrtl, int presetNumber)
        {
            return ONVIF_setPreset(mHandle, presetCrtl, presetNumber);
        }
        #endregion
    }
}
