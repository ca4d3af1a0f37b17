/*
 * Wraps a native device client library through P/Invoke: each C entry point is bound as a static
 * extern, and instance methods call them with a device handle that this object stores. OpenDevice
 * has to come first, because it is the only place that sets that handle and every handle-taking
 * wrapper passes it on unchanged; before that call they all pass 0. Video frames, audio and events
 * come back through three Cdecl callback delegates registered per handle. Native buffers are
 * created, handed to the library and freed as 64-bit integer addresses, and any wrapper that takes
 * a buffer skips the native call when the pointer is null or the size is not positive.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace CommonClass.MP
{
    public class MPClientDll
    {
        /// <summary>
        /// Every DllImport below uses this one name, so changing it moves all entry points to
        /// another library file at once.
        /// </summary>
        public const string kDllName = "MPClientDll.dll";
        public const int kOK = 0;

        /// <summary>
        /// Called from native code with raw frame bytes at outBufPt. The native side holds only a
        /// function pointer, so whoever registers this delegate must keep a reference to it for as
        /// long as frames can arrive, or the garbage collector may collect it. The frame time is
        /// split across timeInSec and timeInUSec.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void OnLiveVideoReady(IntPtr userData, int handle, IntPtr outBufPt, int imgSize
            , int width, int height, int frameType, int codec, int isMissedFrame, long timeInSec, long timeInUSec);

        /// <summary>
        /// Audio counterpart of OnLiveVideoReady, with the same rule that the registering code
        /// keeps the delegate alive while callbacks can arrive.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void OnLiveAudioReady(IntPtr userData, int handle, IntPtr outAudioBufPt, int audioBufSize, int codec, long timeInSec, long timeInUSec);

        /// <summary>
        /// The strings are marshalled from native memory, and each one has its length passed next
        /// to it as srcLen and dataLen.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void OnEventReady(IntPtr userData, int handle, string eventTopic, string src, int srcLen, string data, int dataLen, string dateTime, int errorCode);

        /// <summary>
        /// The native side writes into the StringBuilder's buffer, so the caller must create it
        /// with enough capacity before the call.
        /// </summary>
        [DllImport(kDllName, EntryPoint = "getVersion")]
        public static extern void getVersion(StringBuilder ver);

        /// <summary>
        /// Native handle returned by OpenDevice. GetVersion, CreateBuffer, DeleteBuffer and
        /// SetDebugLogEnable ignore it; every other instance method passes it to its native call.
        /// </summary>
        private int handle;
        private int Idx;

        [DllImport(kDllName, EntryPoint = "openDevice")]
        public static extern int openDevice();

        [DllImport(kDllName, EntryPoint = "connectDevice")]
        public static extern int connectDevice(int handle, string ip, int port, string username, string pw);

        [DllImport(kDllName, EntryPoint = "setOnFrameReadyCallback")]
        public static extern int setOnFrameReadyCallback(int handle, OnLiveVideoReady callback, int idx);

        [DllImport(kDllName, EntryPoint = "setOnAudioReadyCallback")]
        public static extern int setOnAudioReadyCallback(int handle, OnLiveAudioReady callback, int idx);

        /// <summary>
        /// Buffer addresses cross the boundary as long, so the wrappers below convert IntPtr with
        /// ToInt64 before passing them.
        /// </summary>
        [DllImport(kDllName, EntryPoint = "startLive")]
        public static extern int startLive(int handle, string profileToken, long buffer, int size);

        [DllImport(kDllName, EntryPoint = "startLiveWithAudio")]
        public static extern int startLiveWithAudio(int handle, string profileToken, long buffer, int size, long audioBuffer, int audioSize);

        [DllImport(kDllName, EntryPoint = "setNextBuffer")]
        public static extern int setNextBuffer(int handle, long buffer, int size);

        [DllImport(kDllName, EntryPoint = "setNextAudioBuffer")]
        public static extern int setNextAudioBuffer(int handle, long buffer, int size);

        /// <summary>
        /// Returns a native address as IntPtr, which DeleteBuffer later converts to long to hand
        /// the same address back to deleteBuffer.
        /// </summary>
        [DllImport(kDllName, EntryPoint = "createBuffer")]
        public static extern IntPtr createBuffer(int bufSize);

        [DllImport(kDllName, EntryPoint = "deleteBuffer")]
        public static extern void deleteBuffer(long buffer);

        [DllImport(kDllName, EntryPoint = "stopLive")]
        public static extern void stopLive(int handle);

        [DllImport(kDllName, EntryPoint = "disconnectDevice")]
        public static extern void disconnectDevice(int handle);

        [DllImport(kDllName, EntryPoint = "closeDevice")]
        public static extern void closeDevice(int handle);

        [DllImport(kDllName, EntryPoint = "setDebugLogEnable")]
        public static extern void setDebugLogEnable(int printEnable, int fileEnable);

        [DllImport(kDllName, EntryPoint = "isEventSupport")]
        public static extern int isEventSupport(int handle);

        [DllImport(kDllName, EntryPoint = "setOnEventCallback")]
        public static extern int setOnEventCallback(int handle, OnEventReady callback, int idx);

        /// <summary>
        /// The library writes both ref floats; the caller reads them after the call returns.
        /// </summary>
        [DllImport(kDllName, EntryPoint = "getPTZSpeedRange")]
        public static extern int getPTZSpeedRange(int handle, int ctrl, ref float outMaxSpeed, ref float outMinSpeed);

        [DllImport(kDllName, EntryPoint = "performPTZ")]
        public static extern int performPTZ(int handle, int ctrl, int dir, float speed);

        [DllImport(kDllName, EntryPoint = "recallPatrol")]
        public static extern int recallPatrol(int handle, int patrolNumber);

        [DllImport(kDllName, EntryPoint = "stopPatrol")]
        public static extern int stopPatrol(int handle);

        [DllImport(kDllName, EntryPoint = "recallPreset")]
        public static extern int recallPreset(int handle, int presetNumber);

        [DllImport(kDllName, EntryPoint = "setPreset")]
        public static extern int setPreset(int handle, int presetCrtl, int presetNumber);

        [DllImport(kDllName, EntryPoint = "startBasicNotification")]
        public static extern int startBasicNotification(int handle);

        [DllImport(kDllName, EntryPoint = "stopBasicNotification")]
        public static extern int stopBasicNotification(int handle);

        [DllImport(kDllName, EntryPoint = "startPA")]
        public static extern int startPA(int handle);

        [DllImport(kDllName, EntryPoint = "stopPA")]
        public static extern int stopPA(int handle);

        [DllImport(kDllName, EntryPoint = "sendPA")]
        public static extern int sendPA(int handle, long buffer, int size);

        /// <summary>
        /// setDebugLogEnable takes no handle, so it acts on the whole library, and each new
        /// instance switches both debug outputs off again.
        /// </summary>
        public MPClientDll(int idx)
        {
            Idx = idx;
            SetDebugLogEnable(0, 0);
        }

        public void GetVersion(StringBuilder ver)
        {
            getVersion(ver);
        }

        public int OpenDevice()
        {
            // Whatever openDevice returns becomes the handle for every later call on this
            // instance, with no check on its value.
            handle = openDevice();
            return handle;
        }

        public int ConnectDevice(string ip, int port, string username, string pw)
        {
            return connectDevice(handle, ip, port, username, pw);
        }

        /// <summary>
        /// This idx goes straight to the native call and is separate from the Idx given to the
        /// constructor.
        /// </summary>
        public int SetOnFrameReadyCallback(OnLiveVideoReady onLiveVideoReady, int idx)
        {
            return setOnFrameReadyCallback(handle, onLiveVideoReady, idx);
        }

        public int SetOnAudioReadyCallback(OnLiveAudioReady onLiveAudioReady, int idx)
        {
            return setOnAudioReadyCallback(handle, onLiveAudioReady, idx);
        }

        public int StartLive(string profileToken, IntPtr buffer, int size)
        {
            // A null buffer or a size of 0 or less returns 0 without calling the library, so for
            // example StartLive(token, IntPtr.Zero, 4096) does nothing.
            if (buffer != IntPtr.Zero && size > 0)
                return startLive(handle, profileToken, buffer.ToInt64(), size);
            else
                return 0;
        }

        public int StartLiveWithAudio(string profileToken, IntPtr liveBuffer, int liveSize, IntPtr audioBuffer, int audioSize)
        {
            // All four buffer arguments must be valid; if any one is null or non-positive, 0 is
            // returned and live start is skipped.
            if (liveBuffer != IntPtr.Zero && liveSize > 0 && audioBuffer != IntPtr.Zero && audioSize > 0)
                return startLiveWithAudio(handle, profileToken, liveBuffer.ToInt64(), liveSize, audioBuffer.ToInt64(), audioSize);
            else
                return 0;
        }

        public int SetNextBuffer(IntPtr buffer, int size)
        {
            // Same guard as StartLive: an empty or zero-sized buffer returns 0 without calling the
            // library.
            if (buffer != IntPtr.Zero && size > 0)
                return setNextBuffer(handle, buffer.ToInt64(), size);
            else
                return 0;
        }

        public int SetNextAudioBuffer(IntPtr buffer, int size)
        {
            if (buffer != IntPtr.Zero && size > 0)
                return setNextAudioBuffer(handle, buffer.ToInt64(), size);
            else
                return 0;
        }

        public IntPtr CreateBuffer(int bufSize)
        {
            // A size of 0 or less returns IntPtr.Zero without allocating. DeleteBuffer ignores
            // IntPtr.Zero, so that result can safely be passed on to it.
            if (bufSize > 0)
                return createBuffer(bufSize);
            else
                return IntPtr.Zero;
        }

        public void DeleteBuffer(IntPtr buffer)
        {
            if (buffer != IntPtr.Zero)
                deleteBuffer(buffer.ToInt64());
        }

        public void StopLive()
        {
            stopLive(handle);
        }

        public void DisconnectDevice()
        {
            disconnectDevice(handle);
        }

        public void CloseDevice()
        {
            closeDevice(handle);
        }

        public void SetDebugLogEnable(int printEnable, int fileEnable)
        {
            setDebugLogEnable(printEnable, fileEnable);
        }

        public int GetPTZSpeedRange(int ctrl, ref float outMaxSpeed, ref float outMinSpeed)
        {
            // Forwards both refs so the library can fill the maximum and minimum speed for the
            // given ctrl.
            return getPTZSpeedRange(handle, ctrl, ref outMaxSpeed, ref outMinSpeed);
        }

        public int PerformPTZ(int ctrl, int dir, float speed)
        {
            return performPTZ(handle, ctrl, dir, speed);
        }

        public int RecallPatrol(int patrolNumber)
        {
            return recallPatrol(handle, patrolNumber);
        }

        public int StopPatrol()
        {
            return stopPatrol(handle);
        }

        public int RecallPreset(int presetNumber)
        {
            return recallPreset(handle, presetNumber);
        }

        public int SetPreset(int presetCrtl, int presetNumber)
        {
            return setPreset(handle, presetCrtl, presetNumber);
        }

        public int IsEventSupport()
        {
            return isEventSupport(handle);
        }

        public int SetOnEventCallback(OnEventReady callback, int idx)
        {
            return setOnEventCallback(handle, callback, idx);
        }

        public int StartBasicNotification()
        {
            return startBasicNotification(handle);
        }

        public int StopBasicNotification()
        {
            return stopBasicNotification(handle);
        }

        public int StartPA()
        {
            return startPA(handle);
        }

        public int StopPA()
        {
            return stopPA(handle);
        }

        public int SendPA(IntPtr buffer, int size)
        {
            // Same guard as the other buffer wrappers: a null pointer or a size of 0 or less
            // returns 0 and sends nothing.
            if (buffer != IntPtr.Zero && size > 0)
                return sendPA(handle, buffer.ToInt64(), size);
            else
                return 0;
        }

    }
}
