/*
 * Managed COM interop for a UPnP SDK control: a dispatch interface and its coclass expose connect,
 * disconnect, refresh and per-device get, set, factory-default and password-reset calls, and a
 * dispatch event interface reports devices found, devices leaving and set responses. Event
 * subscription goes through the provider. Each add call creates a sink helper, advises it on the
 * control's connection point and keeps it in a list. Each remove call finds the sink by its
 * delegate, unadvises it, and releases the connection point once the last sink is gone. The sink
 * helper forwards each COM event call to its one stored delegate, and all provider state is
 * guarded by a lock on the provider instance.
 */
namespace LorreVex
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;
    
    
    /// <summary>
    ///_DGarraRex_UPnP_SDKEvents_SinkHelper
    ///</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DGarraRex_UPnP_SDKEvents_SinkHelper : _DGarraRex_UPnP_SDKEvents
    {
        
        /// <summary>
        /// Each add method fills in only one of these three delegate fields, so a helper advised
        /// for one event finds the other two null and ignores calls for them.
        /// </summary>
        public _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler m_TEUPNP_on_device_leaveDelegate;
        
        public _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler m_TEUPNP_on_set_responseDelegate;
        
        public _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler m_TEUPNP_on_device_foundDelegate;
        
        /// <summary>
        /// Connection token returned by Advise; the remove methods pass it to Unadvise to detach
        /// exactly this helper. It stays 0 until an advise succeeds.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called through the event interface when a device leaves; the serial number goes straight
        /// to the stored handler. A helper created for a different event has this field null, so
        /// the call does nothing.
        /// </summary>
        public void TEUPNP_on_device_leave(string a)
        {
            if ((this.m_TEUPNP_on_device_leaveDelegate != null))
            {
                this.m_TEUPNP_on_device_leaveDelegate(a);
            }
        }
        
        /// <summary>
        /// Forwards the response code unchanged; with no handler for this event on this helper the
        /// call is dropped.
        /// </summary>
        public void TEUPNP_on_set_response(short a)
        {
            if ((this.m_TEUPNP_on_set_responseDelegate != null))
            {
                this.m_TEUPNP_on_set_responseDelegate(a);
            }
        }
        
        /// <summary>
        /// Arguments arrive in the event interface's order and are forwarded by position, so a is
        /// serial_num, f is the ushort port and r is support_reset_password. Reordering these
        /// parameters or the delegate signature would hand wrong values to handlers.
        /// </summary>
        public void TEUPNP_on_device_found(string a, string b, string c, short d, string e, ushort f, string g, string h, short i, string j, string k, short l, string m, short n, string o, string p, short q, short r)
        {
            if ((this.m_TEUPNP_on_device_foundDelegate != null))
            {
                this.m_TEUPNP_on_device_foundDelegate(a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r);
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates sinks; the provider sets the cookie and one
        /// delegate right after construction. The explicit zero and null values match the field
        /// defaults.
        /// </summary>
        internal _DGarraRex_UPnP_SDKEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_TEUPNP_on_device_leaveDelegate = null;
            this.m_TEUPNP_on_set_responseDelegate = null;
            this.m_TEUPNP_on_device_foundDelegate = null;
        }
    }

    /// <summary>
    ///_DGarraRex_UPnP_SDKEvents_EventProvider
    ///</summary>
    internal sealed partial class _DGarraRex_UPnP_SDKEvents_EventProvider : _DGarraRex_UPnP_SDKEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// COM object passed to the constructor; it is used only in Init to look up the connection
        /// point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Sinks currently advised, in the order they were added. Null before the first add and
        /// again after the last sink is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means no connection is open. Every add checks it and calls Init first, and the
        /// remove that drops the last sink resets it to null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        ///Init
        ///</summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            pCP = null;
            // The 16 bytes form the interface ID that FindConnectionPoint looks up. The result is
            // the single connection point that every sink in this provider is advised on.
            System.Guid tmp = new System.Guid(new byte[] {
                        94,
                        211,
                        7,
                        229,
                        97,
                        171,
                        171,
                        65,
                        178,
                        136,
                        92,
                        0,
                        73,
                        238,
                        33,
                        229});
            // A failing lookup surfaces as an exception before m_ConnectionPoint is assigned, so
            // the field stays null and the next add retries Init.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            // A fresh empty list pairs with the fresh connection point. Init runs only when no
            // connection is open, which is when the list is null too.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///add_TEUPNP_on_device_leave
        ///</summary>
        public void add_TEUPNP_on_device_leave(_DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler h)
        {
            _DGarraRex_UPnP_SDKEvents_SinkHelper helper;
            int cookie;
            // Monitor.Enter sets stat only once the lock is held, so the finally block exits the
            // monitor only when it was actually entered.
            bool stat = false;
            try
            {
                // Locking on the provider instance lets adds and removes for all three events see
                // one consistent connection point and sink list.
                System.Threading.Monitor.Enter(this, ref stat);
                if ((this.m_ConnectionPoint == null))
                {
                    // First subscriber, or first since all were removed: the connection point is
                    // opened lazily here.
                    this.Init();
                }
                // Each handler gets its own sink and its own Advise, so three handlers mean three
                // connections and three cookies.
                helper = new _DGarraRex_UPnP_SDKEvents_SinkHelper();
                cookie = 0;
                // If Advise throws, the helper is never listed, so no remove call can find or
                // unadvise it.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is stored before the helper is listed, so any remove that finds it
                // can unadvise it.
                helper.m_dwCookie = cookie;
                // Only this delegate field is set, which ties the helper to the device-leave
                // event.
                helper.m_TEUPNP_on_device_leaveDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (stat)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///remove_TEUPNP_on_device_leave
        ///</summary>
        public void remove_TEUPNP_on_device_leave(_DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler h)
        {
            int count;
            int i;
            _DGarraRex_UPnP_SDKEvents_SinkHelper helper;
            bool stat = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref stat);
                // A null list means nothing is subscribed, so the call does nothing. A handler
                // that was never added matches no helper and is ignored the same way.
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    // Scans in add order and stops at the first match, so a handler added twice
                    // needs two remove calls. Equals compares target and method, so a new delegate
                    // for the same method on the same object still matches.
                    for (i = 0; (i < count); i = (i + 1))
                    {
                        helper = ((_DGarraRex_UPnP_SDKEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_TEUPNP_on_device_leaveDelegate != null) 
                                    && helper.m_TEUPNP_on_device_leaveDelegate.Equals(h)))
                        {
                            // The sink leaves the list before Unadvise; if Unadvise throws, it is
                            // already gone from the list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the size before removal. With count 2, one sink remains and
                            // the connection stays open; with count 1 the list is now empty and
                            // the connection is torn down.
                            if ((count > 1))
                            {
                                break;
                            }
                            // Releases this wrapper's reference to the connection point. Together
                            // with the two nulls below, it makes the next add call Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (stat)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///add_TEUPNP_on_set_response
        ///</summary>
        public void add_TEUPNP_on_set_response(_DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler h)
        {
            _DGarraRex_UPnP_SDKEvents_SinkHelper helper;
            int cookie;
            bool stat = false;
            try
            {
                // Same lock, lazy Init and one-sink-per-handler advise sequence as the
                // device-leave add; only the delegate field set below differs.
                System.Threading.Monitor.Enter(this, ref stat);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                helper = new _DGarraRex_UPnP_SDKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Ties this helper to set-response events only.
                helper.m_TEUPNP_on_set_responseDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (stat)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///remove_TEUPNP_on_set_response
        ///</summary>
        public void remove_TEUPNP_on_set_response(_DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler h)
        {
            int count;
            int i;
            _DGarraRex_UPnP_SDKEvents_SinkHelper helper;
            bool stat = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref stat);
                // Same removal rules as device-leave: first match in add order, and the connection
                // is released only when the matched sink was the last one.
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1))
                    {
                        helper = ((_DGarraRex_UPnP_SDKEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_TEUPNP_on_set_responseDelegate != null) 
                                    && helper.m_TEUPNP_on_set_responseDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count still holds the size before removal; above 1, other sinks keep
                            // the connection open.
                            if ((count > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (stat)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///add_TEUPNP_on_device_found
        ///</summary>
        public void add_TEUPNP_on_device_found(_DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler h)
        {
            _DGarraRex_UPnP_SDKEvents_SinkHelper helper;
            int cookie;
            bool stat = false;
            try
            {
                // Same locked sequence as the other adds. This helper is listed alongside sinks
                // for the other two events in the same list.
                System.Threading.Monitor.Enter(this, ref stat);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                helper = new _DGarraRex_UPnP_SDKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Ties this helper to device-found events only, the 18-argument event.
                helper.m_TEUPNP_on_device_foundDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (stat)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///remove_TEUPNP_on_device_found
        ///</summary>
        public void remove_TEUPNP_on_device_found(_DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler h)
        {
            int count;
            int i;
            _DGarraRex_UPnP_SDKEvents_SinkHelper helper;
            bool stat = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref stat);
                // The list is shared by all three events, so a device-found remove can release the
                // connection only when no sink of any event remains.
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1))
                    {
                        helper = ((_DGarraRex_UPnP_SDKEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_TEUPNP_on_device_foundDelegate != null) 
                                    && helper.m_TEUPNP_on_device_foundDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // For example, with one device-found sink and one device-leave sink,
                            // count is 2 here and the connection stays open for the leave sink.
                            if ((count > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (stat)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Only casts; opening the connection point waits for the first add. A container that does
        /// not support IConnectionPointContainer makes this cast throw InvalidCastException.
        /// </summary>
        public _DGarraRex_UPnP_SDKEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    ///_DGarraRex_UPnP_SDK Interface
    ///</summary>
    [ComImport()]
    [TypeLibType(((short)(4096)))]
    [Guid("A0B77EE8-9E90-4570-86B7-B82ADD0EBD49")]
    [InterfaceType(((short)(2)))]
    public interface _DGarraRex_UPnP_SDK
    {
        
        /// <summary>
        /// InterfaceType 2 is InterfaceIsIDispatch, so calls go through IDispatch by these DispIds
        /// rather than by vtable slot. DispId -552 is the standard OLE about-box ID.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
        
        /// <summary>
        /// The short result is returned as is for the caller to check; connect, disconnect and
        /// refresh take no arguments.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TEUPNP_connect();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TEUPNP_disconnect();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TEUPNP_refresh();
        
        /// <summary>
        /// Takes serial_num and reg_code, each marshaled as a BSTR; set_reset_password below has
        /// the same shape.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TEUPNP_set_factory_default([In()] [MarshalAs(UnmanagedType.BStr)] string serial_num, [In()] [MarshalAs(UnmanagedType.BStr)] string reg_code);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TEUPNP_set_reset_password([In()] [MarshalAs(UnmanagedType.BStr)] string serial_num, [In()] [MarshalAs(UnmanagedType.BStr)] string reg_code);
        
        /// <summary>
        /// Every setting goes in by value. The device is picked by serial_num, and the call also
        /// carries password, which get_info does not return.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TEUPNP_set_info([In()] [MarshalAs(UnmanagedType.BStr)] string serial_num, [In()] [MarshalAs(UnmanagedType.BStr)] string password, [In()] [MarshalAs(UnmanagedType.BStr)] string site_name, [In()] [MarshalAs(UnmanagedType.BStr)] string model_name, short ip_mode, [In()] [MarshalAs(UnmanagedType.BStr)] string ip, ushort port, [In()] [MarshalAs(UnmanagedType.BStr)] string netmask, [In()] [MarshalAs(UnmanagedType.BStr)] string gateway, short dns_mode, [In()] [MarshalAs(UnmanagedType.BStr)] string dns1, [In()] [MarshalAs(UnmanagedType.BStr)] string dns2, short surelink_enable, [In()] [MarshalAs(UnmanagedType.BStr)] string surelink_addr, short surelink_refresh_time, [In()] [MarshalAs(UnmanagedType.BStr)] string surelink_domain1, [In()] [MarshalAs(UnmanagedType.BStr)] string surelink_domain2);
        
        /// <summary>
        /// Each ref parameter is both in and out: the caller's value goes in and is replaced by
        /// what the control writes back. sup_factoryDefault and sup_pwdReset come back with the
        /// settings and have no counterpart in set_info.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TEUPNP_get_info([In()] [MarshalAs(UnmanagedType.BStr)] string serial_num, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string site_name, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string model_name, ref short ip_mode, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string ip, ref ushort port, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string netmask, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string gateway, ref short dns_mode, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string dns1, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string dns2, ref short surelink_enable, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string surelink_addr, ref short surelink_refresh_time, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string surelink_domain1, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string surelink_domain2, ref short sup_factoryDefault, ref short sup_pwdReset);
    }
    
    /// <summary>
    ///_DGarraRex_UPnP_SDK Coclass
    ///</summary>
    [ComImport()]
    [Guid("C719C46F-E08E-41CC-A311-393F6921ED56")]
    [TypeLibType(((short)(34)))]
    [ClassInterface(((short)(0)))]
    [ComSourceInterfaces("LorreVex._DGarraRex_UPnP_SDKEvents\0\0")]
    public class GarraRex_UPnP_SDKClass : _DGarraRex_UPnP_SDK, GarraRex_UPnP_SDK, _DGarraRex_UPnP_SDKEvents_Event
    {
        
        /// <summary>
        /// TypeLibType 34 combines FCanCreate and FControl, and ComSourceInterfaces names the event
        /// interface, with the double null ending that list. These extern methods have no managed
        /// body; the runtime routes each call to the COM object by the DispId shown.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short TEUPNP_connect();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short TEUPNP_disconnect();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short TEUPNP_refresh();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short TEUPNP_set_factory_default([In()] [MarshalAs(UnmanagedType.BStr)] string serial_num, [In()] [MarshalAs(UnmanagedType.BStr)] string reg_code);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short TEUPNP_set_reset_password([In()] [MarshalAs(UnmanagedType.BStr)] string serial_num, [In()] [MarshalAs(UnmanagedType.BStr)] string reg_code);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short TEUPNP_set_info([In()] [MarshalAs(UnmanagedType.BStr)] string serial_num, [In()] [MarshalAs(UnmanagedType.BStr)] string password, [In()] [MarshalAs(UnmanagedType.BStr)] string site_name, [In()] [MarshalAs(UnmanagedType.BStr)] string model_name, short ip_mode, [In()] [MarshalAs(UnmanagedType.BStr)] string ip, ushort port, [In()] [MarshalAs(UnmanagedType.BStr)] string netmask, [In()] [MarshalAs(UnmanagedType.BStr)] string gateway, short dns_mode, [In()] [MarshalAs(UnmanagedType.BStr)] string dns1, [In()] [MarshalAs(UnmanagedType.BStr)] string dns2, short surelink_enable, [In()] [MarshalAs(UnmanagedType.BStr)] string surelink_addr, short surelink_refresh_time, [In()] [MarshalAs(UnmanagedType.BStr)] string surelink_domain1, [In()] [MarshalAs(UnmanagedType.BStr)] string surelink_domain2);
        
        /// <summary>
        /// Same in-and-out contract as TEUPNP_get_info on the interface, with the same parameter
        /// order.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short TEUPNP_get_info([In()] [MarshalAs(UnmanagedType.BStr)] string serial_num, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string site_name, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string model_name, ref short ip_mode, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string ip, ref ushort port, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string netmask, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string gateway, ref short dns_mode, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string dns1, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string dns2, ref short surelink_enable, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string surelink_addr, ref short surelink_refresh_time, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string surelink_domain1, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string surelink_domain2, ref short sup_factoryDefault, ref short sup_pwdReset);
    }
    
    /// <summary>
    ///_DGarraRex_UPnP_SDKEvents Interface
    ///</summary>
    [ComImport()]
    [TypeLibType(((short)(4096)))]
    [Guid("E507D35E-AB61-41AB-B288-5C0049EE21E5")]
    [InterfaceType(((short)(2)))]
    public interface _DGarraRex_UPnP_SDKEvents
    {
        
        /// <summary>
        /// Events are matched by DispId, not position, so the values 2, 5 and 6 must match what the
        /// control raises. The sink helper implements these methods and forwards each call to its
        /// delegate.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TEUPNP_on_device_leave([In()] [MarshalAs(UnmanagedType.BStr)] string serial_num);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TEUPNP_on_set_response(short response);
        
        /// <summary>
        /// Eighteen values per found device: serial_num followed by the same seventeen fields
        /// get_info returns, with the sup_ flags named support_ here.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TEUPNP_on_device_found([In()] [MarshalAs(UnmanagedType.BStr)] string serial_num, [In()] [MarshalAs(UnmanagedType.BStr)] string site_name, [In()] [MarshalAs(UnmanagedType.BStr)] string model_name, short ip_mode, [In()] [MarshalAs(UnmanagedType.BStr)] string ip, ushort port, [In()] [MarshalAs(UnmanagedType.BStr)] string netmask, [In()] [MarshalAs(UnmanagedType.BStr)] string gateway, short dns_mode, [In()] [MarshalAs(UnmanagedType.BStr)] string dns1, [In()] [MarshalAs(UnmanagedType.BStr)] string dns2, short surelink_enable, [In()] [MarshalAs(UnmanagedType.BStr)] string surelink_addr, short surelink_refresh_time, [In()] [MarshalAs(UnmanagedType.BStr)] string surelink_domain1, [In()] [MarshalAs(UnmanagedType.BStr)] string surelink_domain2, short support_factory_default, short support_reset_password);
    }
    
    /// <summary>
    /// ComVisible(false) keeps the delegate out of COM exports. Its parameter list mirrors
    /// TEUPNP_on_device_found so the sink helper can forward arguments by position.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string serial_num, [In()] [MarshalAs(UnmanagedType.BStr)] string site_name, [In()] [MarshalAs(UnmanagedType.BStr)] string model_name, short ip_mode, [In()] [MarshalAs(UnmanagedType.BStr)] string ip, ushort port, [In()] [MarshalAs(UnmanagedType.BStr)] string netmask, [In()] [MarshalAs(UnmanagedType.BStr)] string gateway, short dns_mode, [In()] [MarshalAs(UnmanagedType.BStr)] string dns1, [In()] [MarshalAs(UnmanagedType.BStr)] string dns2, short surelink_enable, [In()] [MarshalAs(UnmanagedType.BStr)] string surelink_addr, short surelink_refresh_time, [In()] [MarshalAs(UnmanagedType.BStr)] string surelink_domain1, [In()] [MarshalAs(UnmanagedType.BStr)] string surelink_domain2, short support_factory_default, short support_reset_password);
    
    /// <summary>
    /// Matches TEUPNP_on_device_leave; provider removal finds handlers of this type by delegate
    /// equality.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string serial_num);
    
    /// <summary>
    /// Matches TEUPNP_on_set_response and receives its short response unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler(short response);
}
