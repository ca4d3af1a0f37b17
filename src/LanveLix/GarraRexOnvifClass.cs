namespace LanveLix
{
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Runtime.CompilerServices;
    using System;
    using System.Security.Permissions;

    /// <summary>
    /// GarraRexOnvif 클래스입니다.
    /// </summary>
    [TypeLibType(((short)(34)))]
    [ComSourceInterfaces("LanveLix._DGarraRexOnvifEvents\0\0")]
    [Guid("0455298F-02C6-4ABD-8BE9-DCE2C5A0104C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class GarraRexOnvifClass : _DGarraRexOnvif, GarraRexOnvif, _DGarraRexOnvifEvents_Event
    {

        /// <summary>
        /// Control의 '정보' 상자를 표시합니다.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// 개체의 지정된 식별자에 대한 요청을 실행합니다. 결과는 TOonRequestReceived 이벤트를 통해 반환됩니다. ActiveX에 추가하기위한 함수입니다.
        /// </summary>
        /// <param name="identifier">
        /// System.String. 장비 연결 시 설정했던 유니크한 문자열 값.
        /// </param>
        /// <param name="key">
        /// System.String. Key 값.
        /// </param>
        /// <param name="arg">
        /// System.String. arg 값을 설정.
        /// </param>
        /// <returns>
        /// System.Int16. 에러 코드.
        /// </returns>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short TORequest([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string arg);
        
        /// <summary>
        /// 식별자 하나와 연관된 키 고유의 값을 설정합니다. ActiveX에 추가하기위한 함수입니다.
        /// </summary>
        /// <param name="identifier">
        /// System.String. 장비 연결 시 설정했던 유니크한 문자열 값.
        /// </param>
        /// <param name="key">
        /// System.String. Key 값.
        /// </param>
        /// <param name="data">
        /// System.String. data 값을 설정.
        /// </param>
        /// <returns>
        /// System.Int16. 에러 코드.
        /// </returns>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short TOSet([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string data);
        
        /// <summary>
        /// 버전.
        /// </summary>
        /// <returns>
        /// System.String. string 값을 리턴.
        /// </returns>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TOVersion();
        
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
        public virtual extern string TORequestDeviceDiscovery([MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string data);
    }
}
