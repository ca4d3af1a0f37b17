/*
 * Makes a COM control usable from managed code. The class is imported rather than implemented, so
 * each extern method has no managed body, and the runtime routes every call to the COM object by
 * its DispId. The class also implements the event interface, so callers can either invoke its
 * members or subscribe to its events. Each method returns the control's own result with no managed
 * checks added.
 */
namespace ElvoLia {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("ElvoLia._DGarraRex_SLINK_PRO_SDKEvents\0\0")]
    [Guid("E0A38A54-2D4D-4677-804D-EEDAE97B3EEA")]
    [ComImport]
    public class GarraRex_SLINK_PRO_SDKClass : _DGarraRex_SLINK_PRO_SDK, GarraRex_SLINK_PRO_SDK, _DGarraRex_SLINK_PRO_SDKEvents_Event {
        /// <summary>
        /// DispId -552 is the standard dispatch identifier for a control's about box.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short TS_set_slink_domain([MarshalAs(UnmanagedType.BStr)] string domain_list);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern short TS_reset_slink_domain();
        /// <summary>
        /// in_url goes in by value, while out_ip and out_port are written back through ref,
        /// separately from the short result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern short TS_resolve_slink([MarshalAs(UnmanagedType.BStr)] string in_url, [MarshalAs(UnmanagedType.BStr)] ref string out_ip, ref short out_port);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TS_version();
    }
}
