/*
 * Declares the COM interop surface of an ActiveX control. It includes a creatable coclass whose
 * extern methods dispatch by DispId, the dispatch interface that class implements, and helpers for
 * the control's connection-point event source. The event provider takes the control as an
 * IConnectionPointContainer. Init looks up the event interface's connection point and prepares a
 * list for sink helpers. Each sink helper keeps the cookie of its advise connection.
 */
namespace QuanoVo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DGarraRex_SLINK_SDKEvents_SinkHelper : _DGarraRex_SLINK_SDKEvents {
        
        /// <summary>
        /// Cookie that identifies this sink's connection at the connection point; the constructor
        /// starts it at 0.
        /// </summary>
        public int m_dwCookie;
        
        internal _DGarraRex_SLINK_SDKEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }
    
    internal sealed partial class _DGarraRex_SLINK_SDKEvents_EventProvider : _DGarraRex_SLINK_SDKEvents_Event, IDisposable {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Builds the event interface IID from a byte array, asks the container for the matching
        /// connection point, stores it and starts an empty sink helper list; FindConnectionPoint
        /// raises a COM exception if the container does not expose that interface.
        /// </summary>
        private void Init() {
            IConnectionPoint tmpConnectionPoint;
            System.Guid tmpIID;
            tmpIID = new System.Guid(new byte[] { 232, 191, 85, 249, 148, 51, 159, 76, 157, 139, 176, 109, 55, 116, 140, 202 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// The cast throws InvalidCastException when the object passed in does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public _DGarraRex_SLINK_SDKEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs Finalize directly, then suppresses finalization so the runtime will not run it a
        /// second time.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// ComSourceInterfaces takes a NUL-separated list of event interface names, ended by a double
    /// NUL; here it names the single events interface.
    /// </summary>
    [ComImport()]
    [Guid("E54E52D8-5534-47F9-ACF3-4B42E003CD00")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("QuanoVo._DGarraRex_SLINK_SDKEvents\0\0")]
    public class GarraRex_SLINK_SDKClass : _DGarraRex_SLINK_SDK, GarraRex_SLINK_SDK, _DGarraRex_SLINK_SDKEvents_Event {
        
        #region _DGarraRex_SLINK_SDK Members

        /// <summary>
        /// DispId -552 is the standard dispatch id for a control's about box.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern short TS_set_slink_domain([MarshalAs(UnmanagedType.BStr)] string domain_list);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern short TS_reset_slink_domain();

        /// <summary>
        /// Passes in_url in as a BSTR and returns the resolved address and port through the ref
        /// parameters, with a short status as the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern short TS_resolve_slink([MarshalAs(UnmanagedType.BStr)] string in_url, [MarshalAs(UnmanagedType.BStr)] ref string out_ip, ref short out_port);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TS_version();

        #endregion
    }

    /// <summary>
    /// Every call on this interface goes through IDispatch using the DispIds, so each id must match
    /// the coclass's id for the same method.
    /// </summary>
    [ComImport()]
    [Guid("99B48A26-7A7F-4234-A8E3-04A94AF18C84")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DGarraRex_SLINK_SDK {

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        short TS_set_slink_domain([MarshalAs(UnmanagedType.BStr)] string domain_list);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        short TS_reset_slink_domain();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        short TS_resolve_slink([MarshalAs(UnmanagedType.BStr)] string in_url, [MarshalAs(UnmanagedType.BStr)] ref string out_ip, ref short out_port);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TS_version();
    }
}
