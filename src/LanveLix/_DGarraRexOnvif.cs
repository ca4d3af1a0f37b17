/*
 * Declares the dispatch-only interface that GarraRexOnvifClass implements. Calls go through
 * IDispatch using the dispatch id on each method, so these ids must match the ones the control's
 * class uses. Strings cross as BSTRs in both directions.
 */
namespace LanveLix
{
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// _DGarraRexOnvif의 인터페이스입니다.
    /// </summary>
    [InterfaceType(((short)(2)))]
    [Guid("494D1312-02FC-40AD-A958-6E29F0D3ED7F")]
    [TypeLibType(((short)(4096)))]
    [ComImport()]
    public interface _DGarraRexOnvif
    {
        
        /// <summary>
        /// Dispatch id -552 is the standard about-box id that COM containers use to show a
        /// control's about dialog.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AboutBox();
        
        /// <summary>
        /// Returns a short error code at once. Per the class summary, the actual reply arrives
        /// later through the TOonRequestReceived event.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TORequest([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string arg);
        
        /// <summary>
        /// Sets a value for a key under one connected device's identifier and returns a short error
        /// code.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TOSet([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string data);
        
        /// <summary>
        /// Returns the version as a managed string marshalled from a BSTR.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TOVersion();

        /// <summary>
        /// 장비 검색하기. ActiveX에 추가하기위한 함수입니다.
        /// </summary>
        /// <param name="key">
        /// System.String. Key 값.
        /// </param>
        /// <param name="data">
        /// System.String. Data 값. UserName:Password.
        /// </param>
        /// <returns>
        /// System.String. string 값을 리턴.
        /// </returns>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TORequestDeviceDiscovery([MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string data);
    }
}
