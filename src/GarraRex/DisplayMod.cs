/*
 * Wraps a native display library through P/Invoke declarations and a class that owns one native
 * display instance handle. The constructor creates that handle from a window handle, and most
 * instance methods forward their arguments to a private static extern of the same name with the
 * handle put in front, so they act on the instance created at construction until dispose clears
 * it. Frame buffers are handled on their own through the static frameBuffer functions and are
 * attached to an instance with setFrameBuffer. Text and icon textures are created per instance and
 * then addressed by the texture handle each create call returns. The integer constants supply
 * values for the mode, color, size and alpha parameters.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace GarraRex
{
    public class DisplayMod
    {
        /// <summary>
        /// Every DllImport in the class resolves against this one library name.
        /// </summary>
        private const string kDllName = "DisplayMod.dll";


        // fit mode
        public const int kFitModeZoomToScreen		    = 0;
	    /// <summary>
	    /// Values for the fitMode parameter of setTextureIconOrientation.
	    /// </summary>
	    public const int kFitModeFitToScreen	    = 1;
	    public const int kFitModeFitToVideo	    = 2;
	    public const int kFitModeAbsoluteSizeKeepRatio   = 3;

	    // align mode
	    public const int kAlignModeTop	= 0;
	    /// <summary>
	    /// Horizontal and vertical alignments share numbers, so Top and Left are both 0 and Bottom
	    /// and Right are both 1. One set of values therefore serves both horAlignMode and
	    /// verAlignMode.
	    /// </summary>
	    public const int kAlignModeLeft 	= 0;
	    public const int kAlignModeBottom  = 1;
	    public const int kAlignModeRight 	= 1;
	    public const int kAlignModeCentre  = 2;
	    /// <summary>
	    /// The Video variants follow the same pairing with 3, 4 and 5.
	    /// </summary>
	    public const int kAlignModeVideoTop 	     = 3;
	    public const int kAlignModeVideoLeft 	     = 3;
	    public const int kAlignModeVideoBottom  = 4;
	    public const int kAlignModeVideoRight	     = 4;
	    public const int kAlignModeVideoCentre  = 5;

	    // mouse action
	    public const int kMouseActionNoAction	= -1;
	    /// <summary>
	    /// Button actions come in groups of three (down, up, double click) for the left, middle and
	    /// right buttons in that order. NoAction is -1, and Move and Leave follow at 9 and 10.
	    /// </summary>
	    public const int kMouseActionLDown	    = 0;
	    public const int kMouseActionLUp	    = 1;
	    public const int kMouseActionLDClk	    = 2;
	    public const int kMouseActionMDown	    = 3;
	    public const int kMouseActionMUp	    = 4;
	    public const int kMouseActionMDClk	    = 5;
	    public const int kMouseActionRDown	    = 6;
	    public const int kMouseActionRUp	    = 7;
	    public const int kMouseActionRDClk	    = 8;
	    public const int kMouseActionMove	    = 9;
	    public const int kMouseActionLeave	    =10;

	    // image mode
	    public const int kImgModeBGR		    = 0;
	    /// <summary>
	    /// Image mode values, passed as imgMode to frameBufferFillFrame and setFrameBufferInfo.
	    /// </summary>
	    public const int kImgModeBGRA		    = 1;
	    public const int kImgModeYUV420	    = 2;
	    public const int kImgModeRGBA		    = 3;
	    public const int kImgModeRGB		    = 4;
	    public const int kImgModeHWNoHeader    = 5;
	    public const int kImgModeHWWithHeader = 6;

	    // pos Region
	    public const int kPosRegionWhole = 0;
	    /// <summary>
	    /// Region values, passed to posSetRegionMode.
	    /// </summary>
	    public const int kPosRegionLeft = 1;
	    public const int kPosRegionRight = 2;
	    public const int kPosRegionTop = 3;
	    public const int kPosRegionBottom = 4;

	    // pos color
	    public const int kColorGreen = 0x00ff00;
	    /// <summary>
	    /// Colors put red in the low byte and blue in the high byte: red is 0x0000ff and blue is
	    /// 0xff0000. Yellow, 0x00ffff, is green plus red in this order.
	    /// </summary>
	    public const int kColorBlack = 0x000000;
	    public const int kColorBlue = 0xff0000;
	    public const int kColorRed = 0x0000ff;
	    public const int kColorWhite = 0xffffff;
	    public const int kColorYellow = 0x00ffff;

	    // text size
	    public const int kTextSizeSmall = 14;
	    public const int kTextSizeMedium =  18;
	    public const int kTextSizeLarge =  22;

	    // alpha
	    public const int kAlpha0 = 0xff;
	    /// <summary>
	    /// The number in each name rises as the byte value falls by 25 or 26, about a tenth of
	    /// 0xff, per step. So kAlpha0 is 0xff and kAlpha50 is 0x80, close to half of 0xff.
	    /// </summary>
	    public const int kAlpha10 = 0xe5;
	    public const int kAlpha20 =     0xcc;
	    public const int kAlpha30 =     0xb3;
	    public const int kAlpha40 =     0x99;
	    public const int kAlpha50 = 0x80;
	    public const int kAlpha60 = 0x66;

	    // pos type
	    public const int kPosTypeText = 0;
	    /// <summary>
	    /// Pos type values, 0 and 1, one for text and one for a link.
	    /// </summary>
	    public const int kPosTypeLink = 1;

        #region /* API WRAPPER */
        #region /* macros API */
        /* frameBufferNew */
        [DllImport(kDllName)]
        public static extern long frameBufferNew(int bufSize);


        /// <summary>
        /// Releases a frame buffer handle obtained from frameBufferNew.
        /// </summary>
        [DllImport(kDllName)]
        public static extern void frameBufferDelete(long frameBufferHandle);

        /// <summary>
        /// Instance wrapper that uses no instance state. It forwards straight to the static
        /// frameBufferFillFrame, and the instance's own display handle is not involved.
        /// </summary>
        public void FrameBufferFillFrame(long frameBufferHandle, long buffer, int dataSize, int w, int h, float aRatio, int imgMode, string timeStr)
        {
            frameBufferFillFrame(frameBufferHandle, buffer, dataSize, w, h, aRatio, imgMode, timeStr);
        }

        /// <summary>
        /// Reads and writes the size kept by a frame buffer handle, the same size that
        /// frameBufferNew takes as bufSize.
        /// </summary>
        [DllImport(kDllName)]
        public static extern int frameBufferGetBufferSize(long frameBufferHandle);

        [DllImport(kDllName)]
        public static extern void frameBufferSetBufferSize(long frameBufferHandle, int bufSize);


        /// <summary>
        /// buffer is a raw address passed as a long, and dataSize gives the number of bytes to read
        /// from it. timeStr has no MarshalAs attribute, so it uses default string marshaling, which
        /// for DllImport is ANSI.
        /// </summary>
        [DllImport(kDllName)]
        public static extern void frameBufferFillFrame(long frameBufferHandle, long buffer, int dataSize, int w, int h, float aRatio, int imgMode, string timeStr);
        #endregion


        /// <summary>
        /// Imported under a different managed name so that the public getVersion below can return a
        /// managed string instead of a pointer.
        /// </summary>
        [DllImport(kDllName, EntryPoint = "getVersion")]
        static extern IntPtr getVersionPtr();

        /// <summary>
        /// Marshal.PtrToStringAnsi reads a null-terminated ANSI string from the returned pointer,
        /// and it returns null if the pointer is IntPtr.Zero.
        /// </summary>
        public static string getVersion() { return Marshal.PtrToStringAnsi(getVersionPtr()); }

        /// <summary>
        /// Takes a window handle as a long, the same kind of value the constructor passes to
        /// newInstance.
        /// </summary>
        [DllImport(kDllName)]
        public static extern bool checkD3dCompatible(long hwnd);
        #endregion

        #region /* plugin API */
        /// <summary>
        /// Creates the native instance whose handle every instance method below passes on.
        /// </summary>
        [DllImport(kDllName)]
        static extern long	newInstance(long hwnd);

        [DllImport(kDllName)]
        static extern void	delInstance(long handle);

        /// <summary>
        /// Generic command channel: a command string plus two long arguments. engGet returns its
        /// result as a marshaled string.
        /// </summary>
        [DllImport(kDllName)]
        static extern void	engSet(long handle, string cmd, long arg0, long arg1);

        [DllImport(kDllName)]
        static extern string	engGet(long handle, string cmd, long arg0, long arg1);

        [DllImport(kDllName)]
        static extern int	getLastError(long handle);


        [DllImport(kDllName)]
        static extern void	setBgColor(long handle, int r, int g, int b);

        [DllImport(kDllName)]
        static extern void	clearScreen(long handle);

        /// <summary>
        /// I1 marshals the return value as a one-byte bool instead of the default four-byte Win32
        /// BOOL.
        /// </summary>
        [DllImport(kDllName)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool	setFrameBuffer(long handle, long frameBuffer);

        /// <summary>
        /// This function takes a frame buffer handle and no instance handle, so it describes the
        /// buffer itself: its dimensions, its format and the timestamp parts of the frame.
        /// </summary>
        [DllImport(kDllName)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern void setFrameBufferInfo(long frameBuffer, int w, int h, float aRatio, int imgMode, string timeStr
            , int codec, int year, int month, int day, int hour, int min, int sec, int msec, int frameType);

        [DllImport(kDllName)]
        static extern void removeTexture(long handle, long texHandle);

        /// <summary>
        /// isEnable and isClickable use default bool marshaling, while setTextureIconFlash below
        /// marshals its flag as one byte.
        /// </summary>
        [DllImport(kDllName)]
        static extern void setTextureEnable(long handle, long texHandle, bool isEnable);

        [DllImport(kDllName)]
        static extern void setTextureClickable(long handle, long texHandle, bool isClickable);

        // text
        [DllImport(kDllName)]
        static extern long createTextureText(long handle);

        /// <summary>
        /// LPWStr passes the string as UTF-16. The text, PNG path, pos data and capture file name
        /// parameters all use it.
        /// </summary>
        [DllImport(kDllName)]
        static extern void setTextureTextString(long handle, long texHandle, [MarshalAs(UnmanagedType.LPWStr)]string str);

        [DllImport(kDllName)]
        static extern void setTextureTextOrientation(long handle, long texHandle, int x, int y, int horAlignMode, int verAlignMode);

        [DllImport(kDllName)]
        static extern void setTextureTextSize(long handle, long texHandle, int fontH, bool isAuto);

        [DllImport(kDllName)]
        static extern void setTextureTextColor(long handle, long texHandle, int textR, int textG, int textB, int bgR, int bgG, int bgB);

        // icon
        [DllImport(kDllName)]
        static extern long createTextureIcon(long handle);

        [DllImport(kDllName)]
        static extern void setTextureIconPng(long handle, long texHandle, [MarshalAs(UnmanagedType.LPWStr)]string pngPath);

        [DllImport(kDllName)]
        static extern void setTextureIconOrientation(long handle, long texHandle, int fitMode, int x, int y, int w, int h, int horAlignMode, int verAlignMode);

        [DllImport(kDllName)]
        static extern void setTextureIconFlash(long handle, long texHandle, [MarshalAs(UnmanagedType.I1)]bool isFlash);

        // mouse related
        [DllImport(kDllName)]
        static extern void setMouseEventCallback(long handle, OnMouseEvent callback, long user);

        [DllImport(kDllName)]
        static extern void zoomVideo(long handle, float zoom, float cX, float cY);

        [DllImport(kDllName)]
        static extern void panVideo(long handle, float dX, float dY);

        [DllImport(kDllName)]
        static extern float	getZoom(long handle);

        // pos overlay
        [DllImport(kDllName)]
        static extern void posSetData(long handle, [MarshalAs(UnmanagedType.LPWStr)]string data);

        [DllImport(kDllName)]
        static extern void posSetForeColor(long handle, int color);

        [DllImport(kDllName)]
        static extern void posSetTextSize(long handle, int size);

        [DllImport(kDllName)]
        static extern void posSetRegionMode(long handle, int region);

        [DllImport(kDllName)]
        static extern void posSetTextAlpha(long handle, int alpha);

        [DllImport(kDllName)]
        static extern void posSetTimeout(long handle, int timeout);

        [DllImport(kDllName)]
        static extern void posSetLinkCallback(long handle, OnPosLink callback, long user);

        [DllImport(kDllName)]
        static extern bool posGetMouseOverInfo(long handle, out int outPosType, [MarshalAs(UnmanagedType.LPWStr)]StringBuilder outText, int outTextSize
                                                                                   , [MarshalAs(UnmanagedType.LPWStr)]StringBuilder outLink, int outLinkSize);

        // fisheye
        [DllImport(kDllName)]
        static extern void setFisheyeViewingMode(long handle, short mode);

        [DllImport(kDllName)]
        static extern void setFisheyeInstallMode(long handle, short mode);

        [DllImport(kDllName)]
        static extern void captureToFile(long handle, [MarshalAs(UnmanagedType.LPWStr)]string data);


        /* obtain original dimension */
        [DllImport(kDllName)]
        static extern void getRawDim(long handle, ref int width, ref int height);

        /* snapshot current frame, user need to make buffer which stores image data */
        [DllImport(kDllName)]
        static extern int snapshot(long handle, long buffer, int bufferSize, ref int width, ref int height);

        /* util functions */
        [DllImport(kDllName)]
        static extern long createBuffer(int size);

        [DllImport(kDllName)]
        static extern void deleteBuffer(long ptr);

        /* direct 3d mode */
        [DllImport(kDllName)]
        static extern void setDirect3dMode(long handle, int mode);

        /* real time decode mode */
        [DllImport(kDllName)]
        static extern void setIsRealTimeDecode(long handle, int isRealTime);

        [DllImport(kDllName)]
        static extern void reset(long handle);
        #endregion

        #region /* callbacks */
        /// <summary>
        /// Signature native code calls for mouse events. mouseAction takes a kMouseAction value.
        /// hitTexHandle and texX/texY refer to the texture that was hit, and x/y to the window.
        /// Each bool is marshaled as a single byte. user is the value given at registration.
        /// </summary>
        public delegate void OnMouseEvent(int mouseAction, long hitTexHandle, int texX, int texY, int x, int y
                                , [MarshalAs(UnmanagedType.I1)]bool isShift, [MarshalAs(UnmanagedType.I1)]bool isControl
                                , [MarshalAs(UnmanagedType.I1)]bool isMouseLD, [MarshalAs(UnmanagedType.I1)]bool isMouseMD, [MarshalAs(UnmanagedType.I1)]bool isMouseRD, long user);


        /// <summary>
        /// Called for pos links. isAutorun carries no MarshalAs, so it uses the default four-byte
        /// bool marshaling.
        /// </summary>
        public delegate void OnPosLink([MarshalAs(UnmanagedType.LPWStr)]string link, bool isAutorun, long user);
        #endregion

        #region /* api methods */
        /// <summary>
        /// Native instance handle. It is nonzero from construction until dispose, which sets it to
        /// 0.
        /// </summary>
        private long mHandle;

        /// <summary>
        /// These fields keep each registered delegate reachable from this object. Without a managed
        /// reference the garbage collector could reclaim a delegate while native code still holds
        /// its function pointer.
        /// </summary>
        private OnMouseEvent mOnMouseEventCallback;

        private OnPosLink mOnPosLinkCallback;

        public DisplayMod(long hwnd)
        {
            mHandle = newInstance(hwnd);
        }

        /// <summary>
        /// Finalizer path: it frees the native instance if dispose was not called first.
        /// </summary>
        ~DisplayMod()
        {
            dispose();
        }

        /// <summary>
        /// Safe to call more than once, because the zero check lets delInstance run only once per
        /// handle. After this, mHandle is 0, and later calls pass 0 to native code.
        /// </summary>
        public void dispose()
        {
            if (mHandle != 0)
            {
                delInstance(mHandle);
                mHandle = 0;
            }
        }

        public void engSet(string cmd, long arg0, long arg1)
        {
            engSet(mHandle, cmd, arg0, arg1);
        }

        public string engGet(string cmd, long arg0, long arg1)
        {
            return engGet(mHandle, cmd, arg0, arg1);
        }

        public int getLastError()
        {
            return getLastError(mHandle);
        }

        public void setBgColor(int r, int g, int b)
        {
            setBgColor(mHandle, r, g, b);
        }

        public void clearScreen()
        {
            clearScreen(mHandle);
        }

        public bool setFrameBuffer(long frameBuffer)
        {
            return setFrameBuffer(mHandle, frameBuffer);
        }

        /// <summary>
        /// Forwards straight to the static import; like FrameBufferFillFrame, it ignores mHandle.
        /// </summary>
        public void SetFrameBufferInfo(long frameBuffer, int w, int h, float aRatio, int imgMode, string timeStr
            , int codec, int year, int month, int day, int hour, int min, int sec, int msec, int frameType)
        {
            setFrameBufferInfo(frameBuffer, w, h, aRatio, imgMode, timeStr, codec, year, month, day, hour, min, sec, msec, frameType);
        }

        public void removeTexture(long texHandle)
        {
            removeTexture(mHandle, texHandle);
        }

        public void setTextureClickable(long texHandle, bool isClickable)
        {
            setTextureClickable(mHandle, texHandle, isClickable);
        }

        public void setTextureEnable(long texHandle, bool isEnable)
        {
            setTextureEnable(mHandle, texHandle, isEnable);
        }

        /// <summary>
        /// The returned texture handle is the texHandle that the text setters, removeTexture,
        /// setTextureEnable and setTextureClickable take.
        /// </summary>
        public long createTextureText()
        {
            return createTextureText(mHandle);
        }

        public void setTextureTextString(long texHandle, string str)
        {
            setTextureTextString(mHandle, texHandle, str);
        }

        public void setTextureTextOrientation(long texHandle, int x, int y, int horAlignMode, int verAlignMode)
        {
            setTextureTextOrientation(mHandle, texHandle, x, y, horAlignMode, verAlignMode);
        }

        public void setTextureTextSize(long texHandle, int fontH, bool isAuto)
        {
            setTextureTextSize(mHandle, texHandle, fontH, isAuto);
        }

        public void setTextureTextColor(long texHandle, int textR, int textG, int textB, int bgR, int bgG, int bgB)
        {
            setTextureTextColor(mHandle, texHandle, textR, textG, textB, bgR, bgG, bgB);
        }

        /// <summary>
        /// Icon textures follow the same pattern: create one, then set its PNG, its orientation and
        /// its flash state through the returned handle.
        /// </summary>
        public long createTextureIcon()
        {
            return createTextureIcon(mHandle);
        }

        public void setTextureIconPng(long texHandle, string pngPath)
        {
            setTextureIconPng(mHandle, texHandle, pngPath);
        }

        public void setTextureIconOrientation(long texHandle, int fitMode, int x, int y, int w, int h, int horAlignMode, int verAlignMode)
        {
            setTextureIconOrientation(mHandle, texHandle, fitMode, x, y, w, h, horAlignMode, verAlignMode);
        }

        public void setTextureIconFlash(long texHandle, bool isFlash)
        {
            setTextureIconFlash(mHandle, texHandle, isFlash);
        }

        /// <summary>
        /// The int id widens to the native long user argument and comes back as user in each
        /// OnMouseEvent call. The field assignment that follows keeps the delegate alive.
        /// </summary>
        public void setMouseEventCallback(OnMouseEvent callback, int id)
        {
            setMouseEventCallback(mHandle, callback, id);
            mOnMouseEventCallback = callback;
        }

        /// <summary>
        /// Zoom and pan work in float units. getZoom reads the current zoom back from native state.
        /// </summary>
        public void zoomVideo(float zoom, float cX, float cY)
        {
            zoomVideo(mHandle, zoom, cX, cY);
        }

        public void panVideo(float dX, float dY)
        {
            panVideo(mHandle, dX, dY);
        }

        public void setFisheyeViewingMode(short mode)
        {
            setFisheyeViewingMode(mHandle, mode);
        }

        public void setFisheyeInstallMode(short mode)
        {
            setFisheyeInstallMode(mHandle, mode);
        }

        public float getZoom()
        {
            return getZoom(mHandle);
        }

        public void posSetData(string data)
        {
            posSetData(mHandle, data);
        }

        public void posSetForeColor(int color)
        {
            posSetForeColor(mHandle, color);
        }

        public void posSetTextSize(int size)
        {
            posSetTextSize(mHandle, size);
        }

        public void posSetRegionMode(int region)
        {
            posSetRegionMode(mHandle, region);
        }

        public void posSetTextAlpha(int alpha)
        {
           posSetTextAlpha(mHandle, alpha);
        }

        public void posSetTimeout(int timeout)
        {
            posSetTimeout(mHandle, timeout);
        }

        /// <summary>
        /// As with the mouse callback, user is passed back on each call and the delegate is stored
        /// in a field.
        /// </summary>
        public void posSetLinkCallback(OnPosLink callback, long user)
        {
            posSetLinkCallback(mHandle, callback, user);
            mOnPosLinkCallback = callback;
        }

        /// <summary>
        /// Each buffer size passed to native code is the StringBuilder's Capacity, so callers set
        /// Capacity before the call. A StringBuilder created empty has a default capacity of 16
        /// characters. Passing null for either builder throws a NullReferenceException when
        /// Capacity is read.
        /// </summary>
        public bool posGetMouseOverInfo(out int outType, StringBuilder outText, StringBuilder outLink)
        {
            return posGetMouseOverInfo(mHandle, out outType, outText, outText.Capacity, outLink, outLink.Capacity);
        }

        public void captureToFile(string filename)
        {
            captureToFile(mHandle, filename);
        }

        /// <summary>
        /// Sizes the buffer from the raw dimensions at 4 bytes per pixel. For example, 1920x1080
        /// gives 1920*1080*4 = 8,294,400 bytes. Native code may change width and height through
        /// ref, so callers get the dimensions of the image that was actually produced.
        /// </summary>
        public byte[] snapshot(ref int width, ref int height)
        {
            getRawDim(mHandle, ref width, ref height);

            int bufSize = (int)width * (int)height * 4;

            long buf = createBuffer(bufSize);

            // The managed array is sized from outSize, the byte count native code reports, not
            // from bufSize.
            int outSize = snapshot(mHandle, buf, bufSize, ref width, ref height);

            if (outSize > 0)
            {
                byte[] data = new byte[outSize];

                // Copies from native memory into the managed array before the buffer is freed.
                // After deleteBuffer, buf must not be read.
                Marshal.Copy((IntPtr)buf, data, 0, outSize);

                deleteBuffer(buf);

                return data;
            }
            else
            {
                // The buffer is freed on this path too, and null tells the caller that no image
                // was produced.
                deleteBuffer(buf);

                return null;
            }
        }

        public void setDirect3dMode(int mode)
        {
            setDirect3dMode(mHandle, mode);
        }

        /// <summary>
        /// The native call takes an int flag, so the bool becomes 1 for true and 0 for false.
        /// </summary>
        public void setIsRealTimeDecode(bool isRealTime)
        {
            setIsRealTimeDecode(mHandle, isRealTime ? 1 : 0);
        }

        public void reset()
        {
            reset(mHandle);
        }
        #endregion
    }
}
