/*
 * Wraps a native decoder library in two classes, one for video and one for audio. Each class
 * creates a native instance from an index in its constructor, keeps the returned handle, and
 * passes that handle on every call until Dispose or the finalizer releases it. Video goes in
 * through DecodeVideo as a pointer and size, and is read back with GetVideo into a buffer the
 * caller provides. Buffer addresses cross the boundary as long values, so they must point to
 * memory the native code can read or write for the whole call.
 */
using System;
using System.Runtime.InteropServices;

namespace WelvaTia
{
    public class GarraRexDecoderVideoDll
    {
        private const string kDllName = @"GarraRex_Decoder_Dll.dll";

        /// <summary>
        /// The native function returns a pointer to an ANSI string, which getVersion copies into a
        /// managed string.
        /// </summary>
        [DllImport(kDllName, EntryPoint="getVersion")]
        private static extern IntPtr getVersionPtr();

        private static string getVersion()
        {
            return Marshal.PtrToStringAnsi(getVersionPtr());
        }

        [DllImport(kDllName, EntryPoint="newVideoDecoderControlInstance")]
        private static extern long newVideoDecoderControlInstance(int idx);

        [DllImport(kDllName, EntryPoint="delVideoDecoderControlInstance")]
        private static extern void delVideoDecoderControlInstance(long handle);
        
        [DllImport(kDllName, EntryPoint="decodeVideo")]
        private static extern int decodeVideo(long handle, int frameType, ref int rawW, ref int rawH, 
                                            int winW, int winH, byte compressionType, byte codec, byte camType,
                                            long inBuffPtr, int inBuffSize);
        
        [DllImport(kDllName, EntryPoint="getVideo")]
        private static extern int getVideo(long handle, ref int w, ref int h, long imgBufferPtr, 
            int inImgBufferLen, ref int outImgBufferLen, int isNeedToQuadDecode, int destImgFormat); 

        /// <summary>
        /// Needs no decoder handle, so it can be called without creating an instance; the caller
        /// sizes both buffers for the given formats and dimensions.
        /// </summary>
        [DllImport(kDllName, EntryPoint = "convertImgFormat")]
        public static extern int convertImgFormat(long inImgBufPtr, long outImgBufPtr,
            int srcImgFormat, int destImgFormat, int rawW, int rawH, int destW, int destH);

        /// <summary>
        /// Native instance handle; zero means none was created or it has already been released.
        /// </summary>
        private long mHandle;
        

        public GarraRexDecoderVideoDll(int idx)
        {
            mHandle = newVideoDecoderControlInstance(idx);
        }

        /// <summary>
        /// Releases the native instance if Dispose was never called; the zero check in Dispose
        /// keeps it from being freed twice.
        /// </summary>
        ~GarraRexDecoderVideoDll()
        {
            this.Dispose();
        }

        public void Dispose()
        {
            // Resetting the handle to zero after deletion makes repeated Dispose calls do nothing.
            if (0 != mHandle)
            {
                delVideoDecoderControlInstance(mHandle);
                mHandle = 0L;
            }
        }

        public string GetVersion()
        {
            return getVersion();
        }

        /// <summary>
        /// rawW and rawH are passed by reference, so the native side can write values back into the
        /// caller's variables; the status code is returned unchanged.
        /// </summary>
        public int DecodeVideo(int frameType, ref int rawW, ref int rawH, int winW, int winH, byte compressionType, byte codec, byte camType,
                                            long inBuffPtr, int inBuffSize)
        {
            return decodeVideo(mHandle, frameType, ref rawW, ref rawH, winW, winH, compressionType, codec, camType, inBuffPtr, inBuffSize);
        }

        public int GetVideo(long imgBufferPtr, ref int w, ref int h, int inImgBufferLen, ref int outImgBufferLen)
        {
            // The output format is fixed at 28, BGR24, which is 3 bytes per pixel, so a 640x480
            // frame needs 921600 bytes; inImgBufferLen gives the buffer's capacity and
            // outImgBufferLen receives the length actually written.
            return getVideo(mHandle, ref w, ref h, imgBufferPtr,
                inImgBufferLen, ref outImgBufferLen, 1, 28); //28:AV_PIX_FMT_BGR24;
        }
    }

    /// <summary>
    /// Audio counterpart of the video wrapper, with the same handle lifecycle.
    /// </summary>
    public class GarraRexDecoderAudioDll
    {
        private const string kDllName = @"GarraRex_Decoder_Dll.dll";

        [DllImport(kDllName, EntryPoint = "getVersion")]
        private static extern IntPtr getVersionPtr();

        public static string getVersion()
        {
            return Marshal.PtrToStringAnsi(getVersionPtr());
        }

        [DllImport(kDllName, EntryPoint = "newAudioDecoderControlInstance")]
        private static extern long newAudioDecoderControlInstance(int idx);

        [DllImport(kDllName, EntryPoint = "delAudioDecoderControlInstance")]
        private static extern void delAudioDecoderControlInstance(long handle);

        [DllImport(kDllName, EntryPoint = "pcmSetDecodeRate")]
        private static extern void pcmSetDecodeRate(long handle, int rate);

        [DllImport(kDllName, EntryPoint = "pcmDecodeAudio")]
        private static extern int pcmDecodeAudio(long handle,
            long inBufferPtr, int inBufferLen, long outBufferPtr);

        [DllImport(kDllName, EntryPoint = "pcmALawToULaw")]
        private static extern int pcmALawToULaw(long handle,
            long inBufferPtr, int inBufferLen, long outBufferPtr);

        [DllImport(kDllName, EntryPoint = "pcmULawToALaw")]
        private static extern int pcmULawToALaw(long handle,
            long inBufferPtr, int inBufferLen, long outBufferPtr);

        private long mHandle;

        public GarraRexDecoderAudioDll(int idx)
        {
            mHandle = newAudioDecoderControlInstance(idx);
        }

        ~GarraRexDecoderAudioDll()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (0 != mHandle)
            {
                delAudioDecoderControlInstance(mHandle);
                mHandle = 0;
            }
        }

        /// <summary>
        /// Sets the rate on this handle's native instance only.
        /// </summary>
        public void PcmSetDecodeRate(int rate)
        {
            pcmSetDecodeRate(mHandle, rate);
        }

        /// <summary>
        /// Both buffers are raw addresses; the native side reads inBufferLen bytes and writes into
        /// outBufferPtr, and its result is passed straight back.
        /// </summary>
        public int PcmDecodeAudio(long inBufferPtr, int inBufferLen, long outBufferPtr)
        {
            return pcmDecodeAudio(mHandle, inBufferPtr, inBufferLen, outBufferPtr);
        }

        public int PcmALawToULaw(long inBufferPtr, int inBufferLen, long outBufferPtr)
        {
            return pcmALawToULaw(mHandle, inBufferPtr, inBufferLen, outBufferPtr);
        }

        public int PcmULawToALaw(long inBufferPtr, int inBufferLen, long outBufferPtr)
        {
            return pcmULawToALaw(mHandle, inBufferPtr, inBufferLen, outBufferPtr);
        }
    }
}
