/*
 * Wraps a native audio library through P/Invoke so managed code can drive one native audio-control
 * instance. The constructor creates that instance for a window handle and keeps its handle. Each
 * instance method forwards that handle with its arguments to the matching export. Buffers are
 * static and are created, filled through an instance, and deleted separately by the caller.
 * Dispose, or the finalizer, releases the native instance once and zeroes the handle.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices; 

namespace WelvaTia
{
    public class GarraRexAudioDll
    {
        /// <summary>
        /// Every DllImport below binds to this one library name, so it must be loadable when the
        /// first call is made.
        /// </summary>
        private const string kDllName = "GarraRex_Audio_Dll.dll";
        /// <summary>
        /// Handle of the native instance; zero means none is held or it has been released, and
        /// every instance call passes it unchanged.
        /// </summary>
        private long mHandle;

        #region Static function
        [DllImport(kDllName, EntryPoint = "getVersion")]
        private static extern IntPtr getVersion();

        [DllImport(kDllName, EntryPoint = "newAudioControlInstance")]
        private static extern long newAudioControlInstance(
             long hwnd);

        [DllImport(kDllName, EntryPoint = "delAudioControlInstance")]
        private static extern void delAudioControlInstance(
             long handle);

        [DllImport(kDllName, EntryPoint = "createBuffer")]
        private static extern long createBuffer(int len);

        [DllImport(kDllName, EntryPoint = "deleteBuffer")]
        private static extern void deleteBuffer(long handle);

        [DllImport(kDllName, EntryPoint = "startAudio")]
        private static extern Int16 startAudio(long handle);

        [DllImport(kDllName, EntryPoint = "stopAudio")]
        private static extern Int16 stopAudio(long handle);

        [DllImport(kDllName, EntryPoint = "fillData")]
        private static extern void fillData(
            long handle, long buffer, int bufferLen);

        [DllImport(kDllName, EntryPoint = "setVolumn")]
        private static extern void setVolumn(long handle, Int16 vol);

        [DllImport(kDllName, EntryPoint = "mute")]
        private static extern void mute(long handle, Int16 isMute);

        [DllImport(kDllName, EntryPoint = "getAudioLevel")]
        private static extern Int16 getAudioLevel(long handle, ref Int16 level);
        #endregion

        //Constructor
        public GarraRexAudioDll(long hwnd)
        {
            // The window handle is passed through as a long and the returned instance handle is
            // kept for all later calls.
            mHandle = newAudioControlInstance(hwnd);
        }   

        //Destructor
        ~GarraRexAudioDll()
        {
            // Lets the native instance be released even when Dispose was never called explicitly.
            Dispose();
        }

        public void Dispose()
        {
            // The zero check makes Dispose repeatable: a second call, or the finalizer after an
            // explicit Dispose, skips the delete.
            if (mHandle != 0)
            {
                delAudioControlInstance(mHandle);

                mHandle = 0;
            }
        }

        ///////////////////////////////////////////////////////////////////
        //
        //              Public Function
        //
        ///////////////////////////////////////////////////////////////////
        public string GetVersion() { return Marshal.PtrToStringAnsi(getVersion()); }


        ///////////////////////////////////////////////////////////////////
        //
        //              Static Function
        //
        ///////////////////////////////////////////////////////////////////
        public static long CreateBuffer(int len) { return createBuffer(len); }

        /// <summary>
        /// Buffer handles belong to no instance, so each CreateBuffer result must be handed here by
        /// the caller when no longer needed.
        /// </summary>
        public static void DeleteBuffer(long handle) { deleteBuffer(handle); }

        public Int16 StartAudio() { return startAudio(mHandle); }

        public Int16 StopAudio() { return stopAudio(mHandle); } 

        public void FillData(long buffer, int bufferLen) 
        {
            // The buffer argument is a handle from CreateBuffer, and bufferLen is passed through
            // as given.
            fillData(mHandle, buffer, bufferLen);
        }

        public void SetVolumn(Int16 vol) { setVolumn(mHandle, vol); }

        public void Mute (Int16 isMute) { mute(mHandle, isMute); }

        /// <summary>
        /// The native call writes the level through the ref argument, and its own Int16 result is
        /// returned unchanged.
        /// </summary>
        public Int16 GetAudioLevel(ref Int16 level)
        {
            return getAudioLevel(mHandle, ref level);
        }
    }
}
