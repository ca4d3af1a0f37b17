/*
 * Declares the dispatch-only interface that the imported class implements. Calls through IDispatch
 * are bound by DispId at run time, so the DispId values must match the control's type library; the
 * method names and their order do not have to. PreserveSig keeps each result as the plain return
 * value.
 */
namespace ElvoLia {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("29873CE3-3631-47C8-A5C1-464E661F18D3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _DGarraRex_SLINK_PRO_SDK {
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_slink_domain([MarshalAs(UnmanagedType.BStr)] string domain_list);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        short TS_reset_slink_domain();

        /// <summary>
        /// After the call, the caller's out_ip and out_port variables hold whatever the control
        /// assigned to them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        short TS_resolve_slink([MarshalAs(UnmanagedType.BStr)] string in_url, [MarshalAs(UnmanagedType.BStr)] ref string out_ip, ref short out_port);

        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TS_version();
    }
}
