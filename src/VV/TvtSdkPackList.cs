/*
 * Keeps one recorder connection (TvtPack) per URL in a static map shared by every TvtSdkPackList,
 * with a reference count, so each getOrCreateTvtPack must be matched by one removeObjectUrlSdk.
 * Connect and disconnect requests enter the pack's queue through addTvtObjectToQueue and run one
 * at a time in startTvtConnectionRoutines, which looks the pack up by mUrl and dispatches to
 * connectRountines or disconnectRountines. SDK callbacks arrive in TvtPack, which routes them by
 * camera id to an EventGroup, and each group's events pass them to every viewer attached to that
 * camera. Each instance also owns the textures for one camera's icons and texts: setIconList
 * creates them, clearAllTexture removes them, and mIsIconReady gates every drawing method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELREVEX;
using System.Collections;
using GarraRex;
using GarraRex.Objects;
using WelvaTia;

namespace VV
{
    /// <summary>
    /// Shares one SDK connection per recorder URL among all viewer instances, queues camera connect
    /// and disconnect requests per connection, and draws the on-screen icons and text of one
    /// camera.
    /// </summary>
    public class TvtSdkPackList
    {
        /// <summary>
        /// Return codes of removeObjectUrlSdk: 1 means other cameras still hold the pack, and 0
        /// means the pack was deleted or the URL was not in the map.
        /// </summary>
        public const int kObjExisted = 1;
        public const int kObjRemoved = 0;

        /// <summary>
        /// Taken from the static sFrameBuffer in the constructor, with a size of 0 at that point.
        /// </summary>
        public long mFrameBuffer;
        public int mFrameBufferSize;
        public long mAudioBuffer;
        /// <summary>
        /// These hold the handles of the two static audio buffers, so every instance carries the
        /// same values and none of them owns the buffers alone.
        /// </summary>
        public long mAudioOutBuffer;

        public int mNumOfAudioSource;

        public DisplayMod mDisplayMod;

        /// <summary>
        /// Static, so one setting serves every instance. connectRountines reads it only when a pack
        /// logs in, so a change reaches only packs that log in afterwards.
        /// </summary>
        public static SDKContainer.VideoMode mVideoMode = SDKContainer.VideoMode.Direct3D_CPU_Decode;

        /// <summary>
        /// A value of 0 means the buffer has not been created. The constructor creates both audio
        /// buffers again if either of them is still 0.
        /// </summary>
        private static long sFrameBuffer = 0;
        private static long sAudioBuffer = 0;
        private static long sAudioOutBuffer = 0;

        /// <summary>
        /// This bounds the mEventGroup array of every pack and the camId checks in the callbacks,
        /// so camera indexes must stay below it.
        /// </summary>
        public static int kMaxNumCam = ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM;

        /// <summary>
        /// Both start at -1. In this class mCurrentCamIndex appears only in debug messages, and the
        /// SDK index used for logging comes in as a parameter.
        /// </summary>
        public int mCurrentCamIndex = -1;
        public int mSdkIndex = -1;

        public string mUsername = "";
        public string mPassword = "";
        /// <summary>
        /// mUrl is the key that GetTvtPack() uses for disconnects and for
        /// startTvtConnectionRoutines. It must equal the url given to getOrCreateTvtPack for the
        /// same recorder, or those lookups find no pack.
        /// </summary>
        public string mUrl = "";
        public string mNetworkUrl = "";
        public string dateTime = "";
        public bool mIsStartLive = true;

        /// <summary>
        /// This map is static, so every instance shares it and each URL maps to exactly one TvtPack
        /// no matter how many cameras view it.
        /// </summary>
        private static Dictionary<string, TvtPack> mTvtUrlSdkMap = null;

        /* OSD */
        public const int kNumOfText = 2;
        /// <summary>
        /// kNumOfIcon sizes mIconHandleArr and mIconFileNameArr, and kNumOfText sizes
        /// mTextHandleArr.
        /// </summary>
        public const int kNumOfIcon = 5;

        /// <summary>
        /// Indexes into the icon arrays, in the order setIconList fills them. setIsEnableIcon uses
        /// the matching literal indices 0 to 4.
        /// </summary>
        public const int kAlarmTriggering = 0;
        public const int kMotionTriggering = 1;
        public const int kVlTriggering = 2;
        public const int kRecOn = 3;
        public const int kRecOff = 4;

        /// <summary>
        /// Valid textType values for setTextColor and setIsEnableText, each an index into
        /// mTextHandleArr.
        /// </summary>
        public const int kTextSiteName = 0;
        public const int kTextDateTime = 1;

        /// <summary>
        /// The two icon sizes are passed as both width and height to setTextureIconOrientation, and
        /// kTextSize goes to setTextureTextSize.
        /// </summary>
        private const int kIconSize = 30;
        private const int kRecIconSize = 18;
        private const int kTextSize = 25;

        /// <summary>
        /// These stay 0 until setIconList fills them. The handles mean something only while
        /// mIsIconReady is true, because clearAllTexture removes the textures but leaves the old
        /// values here.
        /// </summary>
        private long[] mTextHandleArr = new long[kNumOfText];
        private long[] mIconHandleArr = new long[kNumOfIcon];
        private string[] mIconFileNameArr = new string[kNumOfIcon];

        /// <summary>
        /// Static, so setIconPath on any instance changes the path that every later setIconList
        /// uses.
        /// </summary>
        private static string kIconPath = "";

        /// <summary>
        /// Gates every texture method. setIconList sets it and clearAllTexture clears it, and while
        /// it is false the set and enable calls do nothing.
        /// </summary>
        public bool mIsIconReady = false;

        public int mNumOfReconnect = 0;

        public int mDeviceType;

        public List<TELREVEX.EventTimeItem> mEventItem = new List<TELREVEX.EventTimeItem>();

        /* log extraction */
        public string mLogFilePath = "";
        public string mLogFileHeader = "";
        public int eventId;
        public int srcId;
        public int status;
        public bool mIsDisconnecting = false;
        public bool mIsConnecting = false;

        /*static audio decoder*/
        public static GarraRexDecoderAudioDll mAudioDecoder = null;
        public static GarraRexAudioDll mAudioPlayer = null;

        public static string mCurrentSelectedTVTSiteUrl = "";

        /*for incompatible site*/
        public bool mIsLastCamera = false;
        public bool mIsNeedToDeleteBuffer = false;

        /*Auto NAT*/
        public GarraRex.Objects.SiteObj.ConnectionTypes mConnectionMode;
        /// <summary>
        /// connectRountines gives the SDK the connection mode, code and URL from the queued
        /// TvtObject, not from these fields.
        /// </summary>
        public string mAutoNATCode = "";
        public string mAutoNATUrl = "";

        /// <summary>
        /// The values of TvtObject.mConnectionType that addTvtObjectToQueue and
        /// startTvtConnectionRoutines switch on.
        /// </summary>
        public const int kConnect = 0;
        public const int kDisconnect = 1;

        /// <summary>
        /// Each instance starts with no camera, no SDK index, no icon textures and no reconnects,
        /// and is bound to the shared map and shared audio buffers.
        /// </summary>
        public TvtSdkPackList()
        {
            // Only the first instance creates the dictionary, and every later instance uses the
            // same one.
            if (mTvtUrlSdkMap == null)
            {
                mTvtUrlSdkMap = new Dictionary<string, TvtPack>();
            }

            // The audio buffers are static and created only once, then handed to every instance,
            // so no instance owns them alone.
            if (sAudioBuffer == 0 ||
                sAudioOutBuffer == 0)
            {
                sAudioOutBuffer = GarraRexAudioDll.CreateBuffer(ProjectGlobal.ProjectGlobal.MAX_TVT_AUDIO_BUFFER_SIZE);
                sAudioBuffer = GarraRexAudioDll.CreateBuffer(ProjectGlobal.ProjectGlobal.MAX_TVT_AUDIO_BUFFER_SIZE);
            }
            mFrameBuffer = sFrameBuffer;
            mFrameBufferSize = 0;

            mAudioBuffer = sAudioBuffer;
            mAudioOutBuffer = sAudioOutBuffer;

            mCurrentCamIndex = -1;
            mSdkIndex = -1;

            mIsIconReady = false;
            mNumOfReconnect = 0;

            mLogFilePath = "";
            mLogFileHeader = "";

            mNumOfAudioSource = 0;
        }

        /// <summary>
        /// One SDK instance per recorder URL. mRefCount counts the cameras using it, and
        /// mEventGroup holds one EventGroup per camera index so callbacks can be routed to the
        /// right viewers.
        /// </summary>
        public class TvtPack
        {
            public const int kTimeOut = 10;

            public TELREVEX.TvtDvrSdk mTvtSdk;
            /// <summary>
            /// Raised by getOrCreateTvtPack and lowered by removeObjectUrlSdk. The pack is torn
            /// down when a remove finds it at 1 or less.
            /// </summary>
            public int mRefCount;

            private TELREVEX.OnFrameReady mOnFrameReady;
            private TELREVEX.OnAudioReady mOnAudioReady;

            private TELREVEX.OnSysStateChanged mOnSysStateChanged;

            private TELREVEX.OnError mOnError;

            private TELREVEX.OnEventChanged mOnEventChanged;

            private TELREVEX.OnRequestLogInfo mOnRequestLogInfo;

            private TELREVEX.OnRecStatusChanged mOnRecStatusChange;

            private TELREVEX.OnRelayStatusChanged mOnRelayStatusChange;

            /// <summary>
            /// Bit n set means camera n is enabled on this connection. The SDK always receives the
            /// whole mask, never a single bit.
            /// </summary>
            public int mCamMask;

            /// <summary>
            /// Sized from the static kMaxNumCam when the pack is built, and every slot is filled in
            /// the constructor, so the fire methods never meet a null group.
            /// </summary>
            public EventGroup[] mEventGroup = new EventGroup[kMaxNumCam];

            /*connect queue*/
            public Queue<TvtObject> mTvtObjConnectQueue = new Queue<TvtObject>();

            /// <summary>
            /// connectRountines sets only mIsLogined, just before connecting. The other three are
            /// reset to false or left at their default in this class, and the connect, disconnect
            /// and isUrlSdkExist paths branch on them.
            /// </summary>
            public bool mIsLogined;
            public bool mIsConnected;
            public bool mIsDisconnected;
            public bool mIsError;

            /// <summary>
            /// The busy flag is true while one queued request is being handled. mQueueCount is
            /// reset to 0 each time a queue run begins.
            /// </summary>
            public bool mIsConnectQueueBusy;
            public int mQueueCount;

            public int mCurrentAudioId = -1;
            public int mCurrentAudioVol = -1;

            public TvtPack()
            {
                // Each pack owns a new SDK instance. removeObjectUrlSdk calls delSdkInstance on it
                // when the last camera leaves.
                mTvtSdk = new TELREVEX.TvtDvrSdk();
                for (int i = 0, n = mEventGroup.Length; i < n; ++i)
                {
                    mEventGroup[i] = new EventGroup();
                }

                mRefCount = 0;

                // Each delegate is kept in a field for as long as the pack lives, so the SDK can
                // call back without the delegate being collected.
                mOnFrameReady = new OnFrameReady(OnFrameReadyCallback);
                mTvtSdk.setFrameReadyCallback(mOnFrameReady, 0);

                mOnAudioReady = new OnAudioReady(OnAudioReadyCallback);
                mTvtSdk.setAudioReadyCallback(mOnAudioReady, 0);

                mOnError = new OnError(OnErrorCallback);
                mTvtSdk.setErrorCallback(mOnError, 0);

                mOnSysStateChanged = new OnSysStateChanged(OnSysStateChangedCallback);
                mTvtSdk.setSysStateChangeCallback(mOnSysStateChanged, 0);

                mOnEventChanged = new OnEventChanged(OnEventChangedCallback);
                mTvtSdk.setEventChangedCallback(mOnEventChanged, 0);

                mOnRequestLogInfo = new OnRequestLogInfo(OnRequestLogInfoCallback);
                mTvtSdk.setRequestIngoLogCallback(mOnRequestLogInfo, 0);

                mOnRecStatusChange = new OnRecStatusChanged(OnRecStatusChangeCallback);
                mTvtSdk.setRecStatusChangedCallback(mOnRecStatusChange, 0);

                mOnRelayStatusChange = new OnRelayStatusChanged(OnRelayStatusChangeCallback);
                mTvtSdk.setRelayStatusChangedCallback(mOnRelayStatusChange, 0);

                // mIsLogined and mIsError are left at their default false, so the first connect
                // request takes the login path.
                mIsConnected = false;
                mIsDisconnected = false;

                /*connect queue*/
                mTvtObjConnectQueue.Clear();


            }

            /// <summary>
            /// Routes a frame only to the viewers of that camera, with the SDK's arguments passed
            /// on unchanged.
            /// </summary>
            public void OnFrameReadyCallback(int userId, int camId, int width, int height, long pUserHandle, int size, int codec)
            {
                // Camera ids at or above kMaxNumCam are dropped here because mEventGroup holds
                // only kMaxNumCam entries.
                if (camId >= kMaxNumCam)
                {
                    return;
                }
                mEventGroup[camId].fireOnFrameReadyCallback(userId, camId, width, height, pUserHandle, size, codec);
            }

            /// <summary>
            /// Audio is routed by camId in the same way as frames, so only that camera's group
            /// receives it.
            /// </summary>
            public void OnAudioReadyCallback(int userId, int camId, int audioSize, long pUserHandle)
            {
                if (camId >= kMaxNumCam)
                {
                    return;
                }
                mEventGroup[camId].fireOnAudioReadyCallback(userId, camId, audioSize, pUserHandle);
            }

            /// <summary>
            /// The SDK's handle is passed unchanged to every group, together with the shared error
            /// code.
            /// </summary>
            public void OnErrorCallback(long pUserHandle)
            {
                int i, n = mEventGroup.Length;
                // The error code is read once and sent to every camera group, because one
                // connection error affects all cameras on the recorder.
                int status = mTvtSdk.getLastError();
                for (i = 0; i < n; ++i)
                {
                    mEventGroup[i].fireOnErrorCallback(status, pUserHandle);
                }
            }

            public void OnSysStateChangedCallback(long pUserHandle, int camId)
            {
                printDebugMessage(this, "mTvtSdk->OnSysStateChangedCallback, camId=" + camId);
                // The state is read from the SDK once per callback, so every group fired in the
                // loop below sees the same value.
                int sysState = mTvtSdk.getSysState();

                int n = mEventGroup.Length;
                // Listeners always receive -1 as the handle here, whatever the SDK passed in.
                pUserHandle = -1;
                // A camId of -1 means the state applies to the whole recorder, so each group is
                // fired with its own index as the camera id.
                if (camId == -1)
                {
                    for (int i = 0; i < n; ++i)
                    {
                        mEventGroup[i].fireOnSysStateChangedCallback(i, sysState, pUserHandle);
                    }
                    return;
                }
                // Any other negative id, or an id past the end of the array, is dropped without
                // notifying anyone.
                if (camId < 0 || camId >= n)
                {
                    return;
                }
                mEventGroup[camId].fireOnSysStateChangedCallback(camId, sysState, pUserHandle);
            }

            /// <summary>
            /// Every group receives every event, whatever srcId it came from. A listener that cares
            /// about one camera has to compare srcId itself.
            /// </summary>
            public void OnEventChangedCallback(int eventId, int srcId, int status, string dateTime, long pUserHandle)
            {
                int n = mEventGroup.Length;
                for (int i = 0; i < n; ++i)
                {
                    mEventGroup[i].fireOnEventChangedCallback(eventId, srcId, status, dateTime, pUserHandle);
                }
            }

            public void OnRequestLogInfoCallback(int logType, string outData, int endAck, long pUserhandle)
            {
                int n = mEventGroup.Length;
                for (int i = 0; i < n; ++i)
                {
                    // Log info goes only to the first group that has a handler, then stops, so one
                    // request is never answered twice.
                    if (mEventGroup[i].fireOnRequestLogInfoCallback(logType, outData, endAck, pUserhandle))
                    {
                        break;
                    }
                }
            }

            /// <summary>
            /// The camId is used only to pick the group and is not passed on, so a listener knows
            /// its camera only by the group it is attached to.
            /// </summary>
            public void OnRecStatusChangeCallback(int recType, int camId, long pUserHandle)
            {
                if (camId >= kMaxNumCam)
                {
                    return;
                }
                mEventGroup[camId].fireOnRecStatusChangeCallback(recType, pUserHandle);
            }

            public void OnRelayStatusChangeCallback(int status, int camId, long pUserHandle)
            {
                // Only the upper bound of camId is checked. The relay status is then sent to every
                // group, with the source camId passed along.
                if (camId >= kMaxNumCam)
                {
                    return;
                }
                int i, n = mEventGroup.Length;
                for (i = 0; i < n; ++i)
                {
                    mEventGroup[i].fireOnRelayStatusChangeCallback(camId, status, pUserHandle);
                }
            }

            /// <summary>
            /// Returns true only when the bit actually changed. For example, with mask 0b0101,
            /// setting pos 1 gives 0b0111 and returns true, while setting pos 0 again leaves 0b0101
            /// and returns false.
            /// </summary>
            public bool SetCamMask(int pos, bool isSet)
            {
                int originalCamMask = mCamMask;
                // pos is the camera index. For an int, C# uses the shift count modulo 32, so only
                // 0 to 31 give distinct bits. For example, pos 3 gives 0b1000.
                int pos_ = 1 << pos;
                if (isSet)
                {
                    mCamMask |= pos_;
                }
                else
                {
                    mCamMask &= ~pos_;
                }

                // Comparing with the saved mask lets connect and disconnect skip the SDK call when
                // the bit was already in the requested state.
                if (originalCamMask != mCamMask)
                {
                    return true;
                }
                printDebugMessage(this, "SetCamMask, no changed!!!!!!!!!");
                return false;
            }

            public bool isLastCamera()
            {
                // A pack with a count of one or less is held only by the caller, so releasing it
                // must tear down the connection.
                return mRefCount <= 1;
            }

            /*connect queue*/
            public bool addToConnectionQueue(TvtObject tvtObj, int sdkIndex)
            {
                printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current URL = " + tvtObj.mNetworkUrl + ",SiteName = " + tvtObj.mSiteName
                    + ",CamIdx=" + tvtObj.mCamIndex + ",TvtSdkPackList->addToConnectionQueue");

                // Duplicate requests are rejected by TvtObject equality, so the same object cannot
                // be queued twice while it is still pending.
                if (mTvtObjConnectQueue.Contains(tvtObj))
                {
                    printDebugMessage(this, "SDK[" + sdkIndex + "]" + "Queue already exist url = " + tvtObj.mUrl + " Action" + tvtObj.mConnectionType);
                    return false;
                }
                // Enqueueing only stores the request. Nothing runs until
                // startTvtConnectionRoutines dequeues it.
                mTvtObjConnectQueue.Enqueue(tvtObj);
                return true;
            }
        }

        /// <summary>
        /// The listeners for one camera index of one pack. Each viewer showing that camera adds its
        /// own handlers, so one SDK callback reaches all of them.
        /// </summary>
        public class EventGroup
        {
            /*SDK callback*/
            public delegate void OnFrameReadyCallback(int userId, int camId, int width, int height, long pUserHandle, int size, int codec);
            public delegate void OnAudioReadyCallback(int userId, int audioCh, int audioSize, long pUserHandle);
            public delegate void OnErrorCallback(int status, long pUserHandle);
            public delegate void OnSysStateChangedCallback(int camId, int status, long pUserHandle);
            public delegate void OnEventChangedCallback(int eventId, int srcId, int status, string dateTime, long pUserHandle);
            public delegate void OnRequestLogInfoCallback(int logType, string outData, int endAck, long pUserHandle);
            public delegate void OnRecStatusChangeCallback(int recType, long pUserHandle);
            public delegate void OnRelayStatusChangeCallback(int camIdx, int status, long pUserHandle);

            /// <summary>
            /// Each event is a multicast delegate. Handlers run one after another on the calling
            /// thread in the order they were added, and an exception in one skips the rest and
            /// propagates back into the TvtPack callback.
            /// </summary>
            public event OnFrameReadyCallback mOnFrameReadyCallback;
            public event OnAudioReadyCallback mOnAudioReadyCallback;
            public event OnErrorCallback mOnErrorCallback;
            public event OnSysStateChangedCallback mOnSysStateChangedCallback;
            public event OnEventChangedCallback mOnEventChangedCallback;
            public event OnRequestLogInfoCallback mOnRequestLogInfoCallback;
            public event OnRecStatusChangeCallback mOnRecStatusChangeCallback;
            public event OnRelayStatusChangeCallback mOnRelayStatusChangeCallback;

            /// <summary>
            /// These count add and remove calls, not distinct handlers, so adding the same handler
            /// twice counts two. Only the frame counter is read, by isLastElement and
            /// isTheSameCamAlreadyConnected.
            /// </summary>
            private int mNumOfFrameReadyCallkback;
            private int mNumOfAudioReadyCallkback;

            public EventGroup()
            {
                mOnFrameReadyCallback = null;
                mOnAudioReadyCallback = null;
                mOnErrorCallback = null;
                mOnSysStateChangedCallback = null;
                mOnRequestLogInfoCallback = null;
                mOnEventChangedCallback = null;
                mOnRecStatusChangeCallback = null;
                mOnRelayStatusChangeCallback = null;
            }

            public void fireOnFrameReadyCallback(int userId, int camId, int width, int height, long pUserHandle, int size, int codec)
            {
                if (mOnFrameReadyCallback != null)
                {
                    mOnFrameReadyCallback(userId, camId, width, height, pUserHandle, size, codec);
                }
            }

            public void fireOnAudioReadyCallback(int userId, int audioCh, int audioSize, long pUserHandle)
            {
                if (mOnAudioReadyCallback != null)
                {
                    mOnAudioReadyCallback(userId, audioCh, audioSize, pUserHandle);
                }
            }

            public void fireOnErrorCallback(int status, long pUserHandle)
            {
                if (mOnErrorCallback != null)
                {
                    mOnErrorCallback(status, pUserHandle);
                }
            }

            /// <summary>
            /// The result tells disconnectRountines whether any listener took the state. When none
            /// did, the queue moves on at once.
            /// </summary>
            public bool fireOnSysStateChangedCallback(int camId, int status, long pUserHandle)
            {
                if (mOnSysStateChangedCallback != null)
                {
                    mOnSysStateChangedCallback(camId, status, pUserHandle);
                    return true;
                }
                printDebugMessage(this, "fireOnSysStateChangedCallback, camId=" + camId + ",no callback");
                return false;
            }

            public void fireOnEventChangedCallback(int eventId, int srcId, int status, string dateTime, long pUserHandle)
            {
                if (mOnEventChangedCallback != null)
                {
                    mOnEventChangedCallback(eventId, srcId, status, dateTime, pUserHandle);
                }
            }

            public bool fireOnRequestLogInfoCallback(int logType, string outData, int endAck, long pUserHandle)
            {
                if (mOnRequestLogInfoCallback != null)
                {
                    mOnRequestLogInfoCallback(logType, outData, endAck, pUserHandle);
                    return true;
                }
                return false;
            }

            public void fireOnRecStatusChangeCallback(int recType, long pUserHandle)
            {
                if (mOnRecStatusChangeCallback != null)
                {
                    mOnRecStatusChangeCallback(recType, pUserHandle);
                }
            }

            public void fireOnRelayStatusChangeCallback(int camIdx, int status, long pUserHandle)
            {
                if (mOnRelayStatusChangeCallback != null)
                {
                    mOnRelayStatusChangeCallback(camIdx, status, pUserHandle);
                }
            }

            /// <summary>
            /// Must be paired with removeOnFrameReadyCallback, because the counter it raises
            /// decides whether a camera is treated as shared.
            /// </summary>
            public void addOnFrameReadyCallback(OnFrameReadyCallback callback)
            {
                mOnFrameReadyCallback += callback;
                mNumOfFrameReadyCallkback++;
            }

            public void addOnAudioReadyCallback(OnAudioReadyCallback callback)
            {
                mOnAudioReadyCallback += callback;
                mNumOfAudioReadyCallkback++;
            }

            public void addOnErrorCallback(OnErrorCallback callback)
            {
                mOnErrorCallback += callback;
            }

            /// <summary>
            /// camIdx and sdkIdx play no part in adding. On removal they appear only in the debug
            /// message.
            /// </summary>
            public void addOnSysStateChangedCallback(OnSysStateChangedCallback callback, int camIdx, int sdkIdx)
            {
                mOnSysStateChangedCallback += callback;
            }

            public void addOnEventChangedCallback(OnEventChangedCallback callback)
            {
                mOnEventChangedCallback += callback;
            }

            public void addOnRequestLogInfoCallback(OnRequestLogInfoCallback callback)
            {
                mOnRequestLogInfoCallback += callback;
            }

            public void addOnRecStatusChangeCallback(OnRecStatusChangeCallback callback)
            {
                mOnRecStatusChangeCallback += callback;
            }

            public void addOnRelayStatusChangeCallback(OnRelayStatusChangeCallback callback)
            {
                mOnRelayStatusChangeCallback += callback;
            }

            /// <summary>
            /// Lowers the counter even when the handler was not attached, so removes must mirror
            /// earlier adds exactly.
            /// </summary>
            public void removeOnFrameReadyCallback(OnFrameReadyCallback callback)
            {
                mOnFrameReadyCallback -= callback;
                mNumOfFrameReadyCallkback--;
            }

            public void removeOnAudioReadyCallback(OnAudioReadyCallback callback)
            {
                mOnAudioReadyCallback -= callback;
                mNumOfAudioReadyCallkback--;
            }

            public void removeOnErrorCallback(OnErrorCallback callback)
            {
                mOnErrorCallback -= callback;
            }

            public void removeOnSysStateChangedCallback(OnSysStateChangedCallback callback, int camIdx, int sdkIdx)
            {
                mOnSysStateChangedCallback -= callback;
                printDebugMessage(this, "Remove callback ------------>" + "camId=" + camIdx + ",sdkIdx=" + sdkIdx);
            }

            public void removeOnEventChangedCallback(OnEventChangedCallback callback)
            {
                mOnEventChangedCallback -= callback;
            }

            public void removeOnRequestLogInfoCallback(OnRequestLogInfoCallback callback)
            {
                mOnRequestLogInfoCallback -= callback;
            }

            public void removeOnRecStatusChangeCallback(OnRecStatusChangeCallback callback)
            {
                mOnRecStatusChangeCallback -= callback;
            }

            public void removeOnRelayStatusChangeCallback(OnRelayStatusChangeCallback callback)
            {
                mOnRelayStatusChangeCallback -= callback;
            }

            /// <summary>
            /// True once every frame handler has been removed. For example, two adds and then two
            /// removes bring the count back to 0.
            /// </summary>
            public bool isLastElement()
            {
                return mNumOfFrameReadyCallkback == 0;
            }

            /// <summary>
            /// connectRountines adds the requester's handler before asking, so a count of 1 means
            /// only the requester and 2 means another view already shows the camera. For example,
            /// the first view gives 1 and false, and a second view of the same camera gives 2 and
            /// true.
            /// </summary>
            public bool isTheSameCamAlreadyConnected()
            {
                // if at least 1 cam already connected
                return mNumOfFrameReadyCallkback > 1;
            }
        };

        /*log structure*/
        public struct EventInfo
        {
            public string dateTime;
            public int eventId;
            public int srcId;
            public int status;
        }

        /// <summary>
        /// Writes only when DEBUG_TVT is on, but callers still build their message strings before
        /// calling, because C# evaluates arguments first.
        /// </summary>
        public static void printDebugMessage(object sender, string msg)
        {
            if (ProjectGlobal.ProjectGlobal.DEBUG_TVT)
            {
                MelveTix.AsyncLogWriter.logMessage(sender, "**TVT** ---" + msg);
            }
        }

        /// <summary>
        /// Needs a display module. Without one the call does nothing and leaves mIsIconReady false,
        /// so it can be called again once mDisplayMod is set.
        /// </summary>
        public void setIconList()
        {
            if (mDisplayMod != null &&
                mIsIconReady == false)
            {
                // The flag is set first, so a second call creates no extra textures.
                mIsIconReady = true;
                // The handle indices match kAlarmTriggering through kRecOff, and the file names
                // below are stored at the same indices.
                mIconHandleArr[0] = mDisplayMod.createTextureIcon();
                mIconHandleArr[1] = mDisplayMod.createTextureIcon();
                mIconHandleArr[2] = mDisplayMod.createTextureIcon();
                mIconHandleArr[3] = mDisplayMod.createTextureIcon();
                mIconHandleArr[4] = mDisplayMod.createTextureIcon();

                mIconFileNameArr[0] = "alarmTriggering.png";
                mIconFileNameArr[1] = "motionTriggering.png";
                mIconFileNameArr[2] = "vlTriggering.png";
                mIconFileNameArr[3] = "rec_on.png";
                mIconFileNameArr[4] = "rec_off.png";

                int i, n = mIconHandleArr.Length;
                for (i = 0; i < n; ++i)
                {
                    // The path and file name are joined by plain concatenation, so kIconPath needs
                    // its trailing separator. For example, a path ending in a backslash plus
                    // rec_on.png gives the full file path.
                    mDisplayMod.setTextureIconPng(mIconHandleArr[i], kIconPath + mIconFileNameArr[i]);
                }

                // The text textures are only created here. Their color, position, size and string
                // are set later by setTextColor and setIsEnableText.
                n = mTextHandleArr.Length;
                for (i = 0; i < n; ++i)
                {
                    mTextHandleArr[i] = mDisplayMod.createTextureText();
                }
            }
        }

        public void setIconPath(string iconPath)
        {
            // kIconPath is static and affects every instance. It has to be set before setIconList,
            // which joins it to each file name.
            kIconPath = iconPath;
        }

        /// <summary>
        /// Hides the five icons but keeps their textures, so setIsEnableIcon can show them again.
        /// The texts are left as they are.
        /// </summary>
        public void setDisableAllIcon()
        {
            if (mDisplayMod != null &&
                mIsIconReady == true)
            {
                int i, n = mIconHandleArr.Length;
                for (i = 0; i < n; ++i)
                {
                    mDisplayMod.setTextureEnable(mIconHandleArr[i], false);
                }
            }
        }

        public void clearAllTexture()
        {
            if (mDisplayMod != null &&
                mIsIconReady == true)
            {
                int i, n = mIconHandleArr.Length;
                for (i = 0; i < n; ++i)
                {
                    mDisplayMod.removeTexture(mIconHandleArr[i]);
                }

                n = mTextHandleArr.Length;
                for (i = 0; i < n; ++i)
                {
                    mDisplayMod.removeTexture(mTextHandleArr[i]);
                }
                // Resetting the flag lets a later setIconList create the textures again.
                mIsIconReady = false;
            }
        }

        /// <summary>
        /// textType must be kTextSiteName or kTextDateTime, because any other value indexes past
        /// the two-entry handle array.
        /// </summary>
        public void setTextColor(int textType, int textR, int textG, int textB, int bgR, int bgG, int bgB)
        {
            if (mDisplayMod == null ||
                mIsIconReady == false)
            {
                return;
            }
            mDisplayMod.setTextureTextColor(mTextHandleArr[textType], textR, textG, textB, bgR, bgG, bgB);
        }

        /// <summary>
        /// Returns false when the textures are not ready or textType is past the array, and true
        /// once the text has been updated.
        /// </summary>
        public bool setIsEnableText(bool visible, int textType, string msg)
        {
            if (mDisplayMod == null ||
                mIsIconReady == false)
            {
                return false;
            }
            // Only the upper bound of textType is checked.
            if (textType >= mTextHandleArr.Length)
            {
                return false;
            }
            // The position is set only when showing, so hiding a text leaves its last position in
            // place.
            switch (textType)
            {
                case kTextSiteName:
                    if (visible)
                    {
                        mDisplayMod.setTextureTextOrientation(mTextHandleArr[textType], 5, 0, 0, 1);
                    }
                    break;
                case kTextDateTime:
                    if (visible)
                    {
                        mDisplayMod.setTextureTextOrientation(mTextHandleArr[textType], 5, 0, 1, 1);
                    }
                    break;
            }

            // Size, string and enable are applied even when hiding, so the text keeps its latest
            // content while disabled.
            mDisplayMod.setTextureTextSize(mTextHandleArr[textType], kTextSize, true);
            mDisplayMod.setTextureTextString(mTextHandleArr[textType], msg);
            mDisplayMod.setTextureEnable(mTextHandleArr[textType], visible);

            return true;
        }

        public bool setIsEnableIcon(bool visible, SDKContainer.GarraRexOnScreenIcon iconType, int camIndex, int x, int y, bool isTriggering)
        {
            if (mDisplayMod != null &&
                mIsIconReady == true)
            {
                // Each triggering icon is moved to x and y at kIconSize only when shown. The flash
                // state follows isTriggering on every call, even while the icon is hidden.
                switch (iconType)
                {
                    case SDKContainer.GarraRexOnScreenIcon.alarmTriggering32x32:
                        if (visible == true)
                        {
                            mDisplayMod.setTextureIconOrientation(mIconHandleArr[0], 3, x, y, kIconSize, kIconSize, 0, 0);
                        }
                        mDisplayMod.setTextureEnable(mIconHandleArr[0], visible);
                        /*flash  icon when triggering */
                        mDisplayMod.setTextureIconFlash(mIconHandleArr[0], isTriggering);
                        break;
                    case SDKContainer.GarraRexOnScreenIcon.motionTriggering32x32:
                        if (visible == true)
                        {
                            mDisplayMod.setTextureIconOrientation(mIconHandleArr[1], 3, x, y, kIconSize, kIconSize, 0, 0);
                        }
                        mDisplayMod.setTextureEnable(mIconHandleArr[1], visible);
                        /*flash  icon when triggering */
                        mDisplayMod.setTextureIconFlash(mIconHandleArr[1], isTriggering);
                        break;
                    case SDKContainer.GarraRexOnScreenIcon.vlTriggering32x32:
                        if (visible == true)
                        {
                            mDisplayMod.setTextureIconOrientation(mIconHandleArr[2], 3, x, y, kIconSize, kIconSize, 0, 0);
                        }
                        mDisplayMod.setTextureEnable(mIconHandleArr[2], visible);
                        /*flash  icon when triggering */
                        mDisplayMod.setTextureIconFlash(mIconHandleArr[2], isTriggering);
                        break;
                    // The record icons get no flash call, so only their placement and visibility
                    // change.
                    case SDKContainer.GarraRexOnScreenIcon.recOn32x32:
                        if (visible == true)
                        {
                            // The record icons always sit at 0,0 at a smaller size, and the x and
                            // y arguments are not used for them.
                            mDisplayMod.setTextureIconOrientation(mIconHandleArr[3], 3, 0, 0, kRecIconSize, kRecIconSize, 0, 0);
                        }
                        mDisplayMod.setTextureEnable(mIconHandleArr[3], visible);
                        break;
                    case SDKContainer.GarraRexOnScreenIcon.recOff32x32:
                        if (visible == true)
                        {
                            mDisplayMod.setTextureIconOrientation(mIconHandleArr[4], 3, 0, 0, kRecIconSize, kRecIconSize, 0, 0);
                        }
                        mDisplayMod.setTextureEnable(mIconHandleArr[4], visible);
                        break;
                    // The triggered icon types are accepted but change nothing, and the method
                    // still returns true.
                    case SDKContainer.GarraRexOnScreenIcon.motionTriggered32x32:
                        break;
                    case SDKContainer.GarraRexOnScreenIcon.vlTriggered32x32:
                        break;
                }

                // Returns true for any iconType once the textures exist, including types with no
                // case.
                return true;
            }
            return false;
        }

        /*Object list*/
        public int GetUrlSdkMapCount()
        {
            // The number of distinct recorder URLs that currently have a pack, shared across all
            // instances.
            return mTvtUrlSdkMap.Count;
        }

        /// <summary>
        /// Returns true only for a URL that has a pack not marked disconnected.
        /// </summary>
        public bool isUrlSdkExist(string url, int sdkIndex)
        {
            TvtPack value = null;
            bool status = mTvtUrlSdkMap.TryGetValue(url, out value);
            if (!status)
            {
                return false;
            }

            // A pack marked disconnected is released here, which drops one reference and may
            // delete it, and the URL is reported as absent.
            if (value.mIsDisconnected)
            {
                removeObjectUrlSdk(url, sdkIndex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each call must be matched by one removeObjectUrlSdk. For example, three cameras on one
        /// URL give a count of 3, and three removes bring it to 2, then 1, and then delete the
        /// pack.
        /// </summary>
        public TvtPack getOrCreateTvtPack(string url, int sdkIndex)
        {
            TvtPack value = null;
            bool status = mTvtUrlSdkMap.TryGetValue(url, out value);
            if (!status)
            {
                value = new TvtPack();
                // A new pack starts with a count of 1 for its first camera. An existing pack gains
                // one per added camera.
                value.mRefCount++;

                printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current url = " + url + ",SiteName=,CamIdx=" + mCurrentCamIndex + "In tvtPack.mRefCount++=" + value.mRefCount + ",tvtPack.GetHashCode()=" + value.GetHashCode());
                mTvtUrlSdkMap.Add(url, value);
            }
            else
            {
                value.mRefCount++;
                printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current url = " + url + ",SiteName=,CamIdx=" + mCurrentCamIndex + "In tvtPack.mRefCount++=" + value.mRefCount + ",tvtPack.GetHashCode()=" + value.GetHashCode());
            }
            return value;
        }

        /// <summary>
        /// Returns null for an unknown URL and never changes the reference count.
        /// </summary>
        public TvtPack GetTvtPack(string url)
        {
            TvtPack value = null;
            mTvtUrlSdkMap.TryGetValue(url, out value);
            return value;
        }

        /// <summary>
        /// For example, a count of 2 drops to 1 and returns kObjExisted. The next call finds 1, so
        /// isLastCamera is true, the SDK is deleted, and the result is kObjRemoved.
        /// </summary>
        public int removeObjectUrlSdk(string url, int sdkIndex)
        {
            TvtPack value = null;
            bool status = mTvtUrlSdkMap.TryGetValue(url, out value);
            if (status)
            {
                // For the last camera, the SDK callbacks are cleared before the instance is
                // deleted and the URL leaves the map. Only then is kObjRemoved returned.
                if (value.isLastCamera())
                {
                    printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current url = " + url + ",SiteName=,CamIdx=" + mCurrentCamIndex + "In RemoveObjectUrlSdk last camera deleted sdk");
                    value.mRefCount--;
                    if (value.mRefCount < 0)
                    {
                        printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current url = " + url + ",SiteName=,CamIdx=" + mCurrentCamIndex + "In tvtPack.mRefCount error 1");
                    }
                    printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current url = " + url + ",SiteName=,CamIdx=" + mCurrentCamIndex + "In tvtPack.mRefCount--=" + value.mRefCount + ",tvtPack.GetHashCode()=" + value.GetHashCode());

                    clearSdkCallback(value.mTvtSdk);
                    value.mTvtSdk.delSdkInstance();
                    mTvtUrlSdkMap.Remove(url);
                    return kObjRemoved;
                }
                // Other cameras still hold the pack, so only the count drops and the connection
                // stays open.
                value.mRefCount--;
                printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current url = " + url + ",SiteName=,CamIdx=" + mCurrentCamIndex + "In tvtPack.mRefCount--=" + value.mRefCount + ",tvtPack.GetHashCode()=" + value.GetHashCode());
                if (value.mRefCount < 0)
                {
                    printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current url = " + url + ",SiteName=,CamIdx=" + mCurrentCamIndex + "In tvtPack.mRefCount error 2");
                }
                return kObjExisted;
            }
            // An unknown URL is reported as removed.
            return kObjRemoved;
        }

        public void clearSdkCallback(TELREVEX.TvtDvrSdk sdk)
        {
            if (sdk != null)
            {
                sdk.setFrameReadyCallback(null, 0);
                sdk.setErrorCallback(null, 0);
                sdk.setEventChangedCallback(null, 0);
                sdk.setSysStateChangeCallback(null, 0);
                sdk.setRequestIngoLogCallback(null, 0);
                sdk.setRecStatusChangedCallback(null, 0);
                sdk.setRelayStatusChangedCallback(null, 0);
            }
        }

        /*connect queue*/
        public bool addTvtObjectToQueue(string url, TvtObject tvtObj, int sdkIndex)
        {
            printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current URL = " + url + ",SiteName = " + tvtObj.mSiteName + ",CamIdx=" + tvtObj.mCamIndex + ",SdkIndex=" + tvtObj.mSdkIndex + ",TvtSdkPackList->addTvtObjectToQueue");
            // Any value other than kConnect or kDisconnect leaves tvtPack null, so the request is
            // refused with false.
            int connectionAction = tvtObj.mConnectionType;
            TvtPack tvtPack = null;
            switch (connectionAction)
            {
                case kConnect:
                    // This raises the pack's reference count before the duplicate check in
                    // addToConnectionQueue.
                    tvtPack = getOrCreateTvtPack(url, sdkIndex);
                    break;
                case kDisconnect:
                    // Disconnect looks up the pack by mUrl, not by the url argument, and never
                    // creates one. With no pack the request is refused.
                    tvtPack = GetTvtPack();
                    break;
            }

            if (tvtPack == null)
            {
                return false;
            }

            // The result is whether the request was enqueued. Processing starts only in
            // startTvtConnectionRoutines.
            bool status = tvtPack.addToConnectionQueue(tvtObj, sdkIndex);
            if (status == true)
            {
                return true;
            }
            return false;
        }

        private TvtPack GetTvtPack()
        {
            return GetTvtPack(mUrl);
        }

        /// <summary>
        /// Runs at most one queued request at a time per connection. After a connect, or a
        /// disconnect that returns true, the busy flag stays set, so later calls are skipped until
        /// it is cleared.
        /// </summary>
        public void startTvtConnectionRoutines(string url, int sdkIndex)
        {
            // The pack comes from mUrl. The url argument appears only in the log lines and in the
            // recursive calls.
            TvtPack tvtPack = GetTvtPack();
            printDebugMessage(this, "SDK[" + sdkIndex + "]" + ", URL = " + url + ",TvtSdkPackList->startTvtConnectionRoutines");
            if (tvtPack == null)
            {
                printDebugMessage(this, "SDK[" + sdkIndex + "]" + ", URL = " + url + ",TvtSdkPackList->startTvtConnectionRoutines skip");
                return;
            }
            if (tvtPack.mIsConnectQueueBusy == false)
            {
                tvtPack.mIsConnectQueueBusy = true;

                // An empty queue releases the busy flag at once.
                if (tvtPack.mTvtObjConnectQueue.Count <= 0)
                {
                    tvtPack.mQueueCount = 0;
                    tvtPack.mIsConnectQueueBusy = false;
                    printDebugMessage(this, "SDK[" + sdkIndex + "]" + ", URL = " + url + ",TvtSdkPackList->startTvtConnectionRoutines skip 2");
                    return;
                }
                tvtPack.mQueueCount = 0;

                // The request is removed before it runs, so a request that does not succeed is not
                // retried from the queue.
                TvtObject tvtObj = tvtPack.mTvtObjConnectQueue.Dequeue();
                int connectionAction = tvtObj.mConnectionType;
                switch (connectionAction)
                {
                    case kConnect:
                        // The busy flag stays set after a connect, so later requests wait in the
                        // queue.
                        connectRountines(tvtPack, tvtObj, sdkIndex);
                        break;
                    case kDisconnect:
                        // False means no stop-live listener handled the request, so the flag is
                        // cleared and the next queued item is processed at once.
                        if (!disconnectRountines(tvtPack, tvtObj, sdkIndex))
                        {
                            tvtPack.mIsConnectQueueBusy = false;
                            // Each disconnect that no listener handles recurses once, so a run of
                            // such items nests one call per item.
                            startTvtConnectionRoutines(url, sdkIndex);
                        }
                        break;
                    default:
                        // An unknown action is dropped and the next item is processed.
                        tvtPack.mIsConnectQueueBusy = false;
                        printDebugMessage(this, "SDK[" + sdkIndex + "]" + ", URL = " + url + ",TvtSdkPackList->startTvtConnectionRoutines call again...?");
                        startTvtConnectionRoutines(url, sdkIndex);
                        break;
                }
            }
            else
            {
                printDebugMessage(this, "SDK[" + sdkIndex + "]" + ", URL = " + url + ",TvtSdkPackList->startTvtConnectionRoutines skipped,tvtPack.mIsConnectQueueBusy=" + tvtPack.mIsConnectQueueBusy);
            }
        }

        /// <summary>
        /// Registers the requester's handlers, then either logs the pack in, reports an error, or
        /// enables the camera on a connection that is already logged in.
        /// </summary>
        private void connectRountines(TvtPack tvtPack, TvtObject tvtObj, int sdkIndex)
        {
            printDebugMessage(this, "SDK[" + sdkIndex + "]" + ", URL = " + tvtObj.mUrl + ",SiteName = " + tvtObj.mSiteName + ",CamIdx=" + tvtObj.mCamIndex + ",SdkIndex=" + tvtObj.mSdkIndex + ",TvtSdkPackList->connectRountines");

            // camId indexes mEventGroup unchecked, so it must be below kMaxNumCam.
            int camId = tvtObj.mCamIndex;
            // Callbacks are added before any check, so they are registered even when the
            // connection is in error.
            tvtPack.mEventGroup[camId].addOnFrameReadyCallback(tvtObj.mTvtOnFrameReady);
            tvtPack.mEventGroup[camId].addOnAudioReadyCallback(tvtObj.mTvtOnAudioReady);
            tvtPack.mEventGroup[camId].addOnSysStateChangedCallback(tvtObj.mTvtOnSysStateChanged, tvtObj.mCamIndex, tvtObj.mSdkIndex);
            tvtPack.mEventGroup[camId].addOnErrorCallback(tvtObj.mTvtOnError);
            tvtPack.mEventGroup[camId].addOnEventChangedCallback(tvtObj.mTvtOnEventChanged);
            tvtPack.mEventGroup[camId].addOnRecStatusChangeCallback(tvtObj.mTvtOnRecStatusInfo);
            tvtPack.mEventGroup[camId].addOnRelayStatusChangeCallback(tvtObj.mTvtOnRelayStatusInfo);

            // Only the first camera on a connection logs in. mIsLogined is set before connect so
            // requests arriving during login don't log in again. This path returns before
            // reSendAllDvrStatus.
            if (tvtPack.mIsConnected == false && tvtPack.mIsLogined == false && tvtPack.mIsError == false)
            {
                // login
                tvtPack.mIsLogined = true;
                // The log records the URL, site, camera and both SDK version strings at each
                // login.
                MelveTix.AsyncLogWriter.logStatus(this, "SDK[" + sdkIndex + ",Connect to " + tvtObj.mUrl + ",SiteName = " + tvtObj.mSiteName + ",CamIdx=" + tvtObj.mCamIndex + " TVT SDK Version=" + tvtPack.mTvtSdk.getSdkVer() + ", DLL Version=" + tvtPack.mTvtSdk.getDllVersion());

                // The decode argument is 0 for hardware decode and 1 otherwise.
                tvtPack.mTvtSdk.connect(tvtObj.mUrl, tvtObj.mUsername, tvtObj.mPassword, 0, ((mVideoMode == SDKContainer.VideoMode.Direct3D_HW_Decode) ? 0 : 1), tvtObj.mConnectionMode, tvtObj.mAutoNATCode, tvtObj.mAutoNATUrl);
                return;
            }
            else
            {
                if (tvtPack.mIsError)
                {
                    // Only this camera is told of the error, with the fixed code -9999.
                    tvtPack.mEventGroup[camId].fireOnErrorCallback(-9999, 0);
                    return;
                }
                else
                {
                    // already logined
                    if (tvtPack.SetCamMask(camId, true) && (camId) < tvtPack.mTvtSdk.getTotalCamSize())
                    {
                        // already logined and setcam mask
                        if (!tvtPack.mEventGroup[camId].isTheSameCamAlreadyConnected())
                        {
                            // The full mask is sent, so all cameras already enabled stay on.
                            int camMask = tvtPack.mCamMask;
                            printDebugMessage(this, "SDK[" + sdkIndex + "]" + ", URL = " + tvtObj.mUrl + ",SiteName = " + tvtObj.mSiteName + ",CamIdx=" + tvtObj.mCamIndex + ",SdkIndex=" + tvtObj.mSdkIndex + ",TvtSdkPackList->setCamMask, camMask=" + camMask);
                            // This path reports nothing to the listener itself. Only the branches
                            // below fire OPTSUCCESS, with tvtObj.mSdkIndex passed as the handle.
                            tvtPack.mTvtSdk.setCamMask(camMask);
                        }
                        else
                        {
                            // already logined, and setcam completed
                            tvtPack.mEventGroup[camId].fireOnSysStateChangedCallback(camId, (int)TELREVEX.TVTSYSSTATE.TVTSYSSTATE_OPTSUCCESS, tvtObj.mSdkIndex);	// notify to ui
                        }
                    }
                    else
                    {
                        // already logined, but setcam is invalid
                        tvtPack.mEventGroup[camId].fireOnSysStateChangedCallback(camId, (int)TELREVEX.TVTSYSSTATE.TVTSYSSTATE_OPTSUCCESS, tvtObj.mSdkIndex);	// notify to ui
                    }
                }
            }

            // The recorder status is sent again so the newly attached camera gets the current
            // alarm and record states.
            tvtPack.mTvtSdk.reSendAllDvrStatus();
        }

        /// <summary>
        /// Returns true only when a new mask was sent to the SDK. Every other path returns whether
        /// a listener took the stop-live notice.
        /// </summary>
        private bool disconnectRountines(TvtPack tvtPack, TvtObject tvtObj, int sdkIndex)
        {
            printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current URL = " + tvtObj.mNetworkUrl + ",SiteName = " + tvtObj.mSiteName + ",CamIdx=" + tvtObj.mCamIndex + ",SdkIndex=" + tvtObj.mSdkIndex + ",TvtSdkPackList->disconnectRountines");
            // camId indexes mEventGroup unchecked. The stop-live notices pass tvtObj.mSdkIndex in
            // the handle position, so listeners receive the SDK index as pUserHandle.
            int camId = tvtObj.mCamIndex;

            if (tvtPack.mIsError == true)
            {
                printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current URL = " + tvtObj.mNetworkUrl + ",SiteName = " + tvtObj.mSiteName + ",CamIdx=" + tvtObj.mCamIndex + ",SdkIndex=" + tvtObj.mSdkIndex + ", fire kSysStateStopLive 0");
                // Returns whether a listener took the stop-live state, and the caller moves on to
                // the next queued item when none did.
                return tvtPack.mEventGroup[camId].fireOnSysStateChangedCallback(camId, (int)SDKContainer.GarraRexSysState.kSysStateStopLive, tvtObj.mSdkIndex);
            }
            // On a connected pack the mask may change. A pack that is not connected, including one
            // still logging in, gets only a stop-live notice.
            if (tvtPack.mIsConnected)
            {
                // The mask bit is cleared only when no other view still shows this camera.
                if (!tvtPack.mEventGroup[camId].isTheSameCamAlreadyConnected())
                {
                    // False here means the bit was already clear or camId is past the recorder's
                    // camera count. Either way no mask is sent, and the listener gets stop-live
                    // directly.
                    if (tvtPack.SetCamMask(camId, false) && (camId) < tvtPack.mTvtSdk.getTotalCamSize())
                    {
                        int camMask = tvtPack.mCamMask;
                        printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current URL = " + tvtObj.mNetworkUrl + ",SiteName = " + tvtObj.mSiteName + ",CamIdx=" + tvtObj.mCamIndex + ",SdkIndex=" + tvtObj.mSdkIndex + ", setCamMask=" + camMask);
                        tvtPack.mTvtSdk.setCamMask(camMask);
                    }
                    else
                    {
                        printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current URL = " + tvtObj.mNetworkUrl + ",SiteName = " + tvtObj.mSiteName + ",CamIdx=" + tvtObj.mCamIndex + ",SdkIndex=" + tvtObj.mSdkIndex + ", fire kSysStateStopLive 5");
                        return tvtPack.mEventGroup[camId].fireOnSysStateChangedCallback(camId, (int)SDKContainer.GarraRexSysState.kSysStateStopLive, tvtObj.mSdkIndex);
                    }
                }
                else
                {
                    printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current URL = " + tvtObj.mNetworkUrl + ",SiteName = " + tvtObj.mSiteName + ",CamIdx=" + tvtObj.mCamIndex + ",SdkIndex=" + tvtObj.mSdkIndex + ", fire kSysStateStopLive");
                    return tvtPack.mEventGroup[camId].fireOnSysStateChangedCallback(camId, (int)SDKContainer.GarraRexSysState.kSysStateStopLive, tvtObj.mSdkIndex);
                }
            }
            else
            {
                printDebugMessage(this, "SDK[" + sdkIndex + "]" + "current URL = " + tvtObj.mNetworkUrl + ",SiteName = " + tvtObj.mSiteName + ",CamIdx=" + tvtObj.mCamIndex + ",SdkIndex=" + tvtObj.mSdkIndex + ", fire kSysStateStopLive 2");
                return tvtPack.mEventGroup[camId].fireOnSysStateChangedCallback(camId, (int)SDKContainer.GarraRexSysState.kSysStateStopLive, tvtObj.mSdkIndex);
            }
            // True means the mask update was sent to the SDK and the queue stays busy.
            return true;
        }
    }
}
