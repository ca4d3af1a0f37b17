/*
 * Declares the callback shapes for the control's events: four delegate types whose parameter lists
 * match the four methods of the dispatch-only interface _DGarraRexOnvifEvents. The COM control
 * calls those interface methods on a sink it was given, and the sink helper forwards each call to
 * a delegate of the matching type. The delegates are marked not visible to COM, so only managed
 * code uses them, while the interface itself is what the control calls.
 */
namespace LanveLix
{
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Runtime.CompilerServices;
    using System;

    /// <summary>
    /// 이벤트 콜백함수 델리게이트.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _DGarraRexOnvifEvents_TOonRequestReceivedEventHandler([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string data);
    /// <summary>
    /// 이벤트 콜백함수 델리게이트.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _DGarraRexOnvifEvents_TOonErrorEventHandler([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, short error);
    /// <summary>
    /// 이벤트 콜백함수 델리게이트.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _DGarraRexOnvifEvents_TOonErrorCodeEventHandler([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, short error);
    /// <summary>
    /// 이벤트 콜백함수 델리게이트.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _DGarraRexOnvifEvents_TOonFrameReceivedEventHandler([MarshalAs(UnmanagedType.BStr)] string identifier, short camera_number, short width, short height, short frame_type, short image_compression, short codec, short year, short month, short day, short hour, short min, short sec, short msec, ref long pBuffer, int image_size);
    /// <summary>
    /// _DGarraRexOnvifEvents 인터페이스.
    /// </summary>
    [Guid("65A5C985-F358-4877-BEFA-A51B45F78EA4")]
    [TypeLibType(((short)(4096)))]
    [InterfaceType(((short)(2)))]
    [ComImport()]
    public interface _DGarraRexOnvifEvents
    {
        
        /// <summary>
        /// Dispatch id 1. Each string arrives as a BSTR and is marshalled to a managed string. The
        /// TORequest summary says results of TORequest come back through this event, tagged with
        /// the same identifier and key.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TOonRequestReceived([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string data);
        
        /// <summary>
        /// Dispatch id 2. Its signature is identical to TOonErrorCode, so the two events can be
        /// told apart only by dispatch id, not by their parameters.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TOonError([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, short error);
        
        /// <summary>
        /// Dispatch id 3. It takes the same identifier, key and short error arguments as TOonError.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TOonErrorCode([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, short error);
        
        /// <summary>
        /// Dispatch id 4. One call carries one frame: camera number, size, type, compression,
        /// codec, a timestamp split into short fields, then pBuffer by reference and image_size.
        /// Because pBuffer is ref, a value a handler writes to it is passed back to the caller.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TOonFrameReceived([MarshalAs(UnmanagedType.BStr)] string identifier, short camera_number, short width, short height, short frame_type, short image_compression, short codec, short year, short month, short day, short hour, short min, short sec, short msec, ref long pBuffer, int image_size);
    }
}
