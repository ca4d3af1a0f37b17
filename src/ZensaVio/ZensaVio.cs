/*
 * Bridges a COM control that reports and configures networked devices into .NET. A coclass wrapper
 * exposes the control's dispatch methods: connect, disconnect, refresh, reading and writing a
 * device's network settings, factory reset and password reset. An event provider turns the
 * control's outgoing dispatch events into .NET delegates. On the first handler added, the provider
 * looks up a connection point on the control's IConnectionPointContainer, then creates and advises
 * one sink helper per handler, keeping each cookie for Unadvise. The control calls a helper's
 * methods by DispId, and the helper forwards to its delegate; add and remove on one provider are
 * serialized by locking the provider.
 */
namespace ZensaVio
{
    /// <summary>
    /// Receives dispatch events from the control on behalf of one .NET handler. ClassInterface None
    /// means COM sees only the implemented events interface, so the control reaches these methods
    /// through that interface's DispIds; FHidden keeps the type out of type-library browsing. The
    /// provider fills exactly one of the three delegate fields on each helper it creates.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Int16)(((global::System.Int16)(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))))]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DGarraRex_UPnP_PRO_SDKEvents_SinkHelper : _DGarraRex_UPnP_PRO_SDKEvents
    {
        /// <summary>
        /// Handler for the leave event, null unless this helper came from
        /// add_TEUPNP_on_device_leave; remove_TEUPNP_on_device_leave compares against this field to
        /// find which helper to unadvise.
        /// </summary>
        public _DGarraRex_UPnP_PRO_SDKEvents_TEUPNP_on_device_leaveEventHandler m_TEUPNP_on_device_leaveDelegate = null;
        /// <summary>
        /// Handler for the set-response event, set only by add_TEUPNP_on_set_response and matched
        /// by remove_TEUPNP_on_set_response.
        /// </summary>
        public _DGarraRex_UPnP_PRO_SDKEvents_TEUPNP_on_set_responseEventHandler m_TEUPNP_on_set_responseDelegate = null;
        /// <summary>
        /// Handler for the found event, set only by add_TEUPNP_on_device_found and matched by
        /// remove_TEUPNP_on_device_found.
        /// </summary>
        public _DGarraRex_UPnP_PRO_SDKEvents_TEUPNP_on_device_foundEventHandler m_TEUPNP_on_device_foundDelegate = null;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper; the provider hands it back
        /// to Unadvise when the matching handler is removed, and it stays zero until Advise has
        /// returned.
        /// </summary>
        public int m_dwCookie = 0;
        /// <summary>
        /// Internal so helpers come from the provider, which advises each one and records its
        /// cookie; a helper built any other way has no cookie and is not connected to the control.
        /// </summary>
        internal _DGarraRex_UPnP_PRO_SDKEvents_SinkHelper()
        {
        }
        /// <summary>
        /// Called by the control with the serial number of a device that left; forwarded unchanged,
        /// or dropped when this helper carries no leave handler.
        /// </summary>
        public void TEUPNP_on_device_leave(string serial_num)
        {
            // Advise registers the helper for the whole events interface, so the control calls all
            // three methods on every helper; this null check is what limits a helper to its own
            // event.
            if ((m_TEUPNP_on_device_leaveDelegate != null))
            {
                m_TEUPNP_on_device_leaveDelegate(serial_num);
            }
        }
        /// <summary>
        /// Called by the control with a single short result, which is forwarded unchanged; this
        /// code gives its values no meaning.
        /// </summary>
        public void TEUPNP_on_set_response(short response)
        {
            if ((m_TEUPNP_on_set_responseDelegate != null))
            {
                m_TEUPNP_on_set_responseDelegate(response);
            }
        }
        /// <summary>
        /// Called by the control with one device's full description in 18 values; port is a UInt16,
        /// so it always lies in 0 to 65535, and the mode, enable and support fields are shorts
        /// whose values the control defines.
        /// </summary>
        public void TEUPNP_on_device_found(string serial_num, string site_name, string model_name, short ip_mode, string ip, System.UInt16 port, string netmask, string gateway, short dns_mode, string dns1, string dns2, short surelink_enable, string surelink_addr, short surelink_refresh_time, string surelink_domain1, string surelink_domain2, short support_factory_default, short support_reset_password)
        {
            if ((m_TEUPNP_on_device_foundDelegate != null))
            {
                // Arguments are passed by position, so reordering parameters in the delegate or
                // the interface without changing this call would put values into the wrong fields,
                // and because most are strings the compiler would not catch it.
                m_TEUPNP_on_device_foundDelegate(serial_num, site_name, model_name, ip_mode, ip, port, netmask, gateway, dns_mode, dns1, dns2, surelink_enable, surelink_addr, surelink_refresh_time, surelink_domain1, surelink_domain2, support_factory_default, support_reset_password);
            }
        }
    }
    internal sealed partial class _DGarraRex_UPnP_PRO_SDKEvents_EventProvider : _DGarraRex_UPnP_PRO_SDKEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// The control cast to IConnectionPointContainer in the constructor, which throws
        /// InvalidCastException there if the object lacks that interface; Init asks it for the
        /// events connection point.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer = null;
        /// <summary>
        /// One SinkHelper per added handler, across all three events, each with its own cookie.
        /// Null before the first add and again after the last remove; the remove methods test this
        /// field, not the connection point.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers = null;
        /// <summary>
        /// Set by Init and reset to null when the last helper is removed; the add methods use its
        /// null state to decide whether Init must run, so it and the helper list are created and
        /// cleared together.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;
        /// <summary>
        /// Looks up the events connection point and starts an empty helper list. It runs only
        /// inside an add method's lock and only while no connection point is held; running it again
        /// while helpers are listed would replace the list they are recorded in.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The connection-point interface ID, built from 16 bytes in the layout the
            // Guid(byte[]) constructor expects; it must name the interface SinkHelper implements,
            // or Advise rejects the sink.
            global::System.Guid m_ctg = new global::System.Guid(new byte[] {
                    155,
                    225,
                    129,
                    245,
                    228,
                    101,
                    42,
                    72,
                    171,
                    89,
                    151,
                    176,
                    128,
                    124,
                    192,
                    10});
            // If the control has no connection point for this ID, the call throws a COMException
            // out of the add method, and the connection point and helper list stay null, so the
            // next add tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref m_ctg, out pCP);
            m_ConnectionPoint = pCP;
            // The list is created only after a successful lookup, so it never exists without a
            // connection point.
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        /// <summary>
        /// Subscribes a leave handler: under the lock it ensures the connection point exists,
        /// advises a new helper, stores the cookie and handler on it, then records it. Adding the
        /// same delegate twice creates two helpers, so the handler runs twice per event, and each
        /// remove takes away one of them.
        /// </summary>
        public void add_TEUPNP_on_device_leave(_DGarraRex_UPnP_PRO_SDKEvents_TEUPNP_on_device_leaveEventHandler handler)
        {
            // Locking the provider serializes every add and remove on it, since they all share the
            // connection point and the helper list.
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // A fresh helper per handler, so each subscription has its own cookie and can be
                // unadvised alone.
                _DGarraRex_UPnP_PRO_SDKEvents_SinkHelper eh = new _DGarraRex_UPnP_PRO_SDKEvents_SinkHelper();
                int cookie = 0;
                // From here the control may call the helper; the handler is stored only on the
                // next lines, so an event arriving in between finds a null delegate and is
                // dropped. If Advise throws, the helper never reaches the list.
                m_ConnectionPoint.Advise(eh, out cookie);
                eh.m_dwCookie = cookie;
                eh.m_TEUPNP_on_device_leaveDelegate = handler;
                // Recorded only after Advise returns, so every listed helper holds the cookie
                // Advise gave it.
                m_aEventSinkHelpers.Add(eh);
            }
        }
        /// <summary>
        /// Unsubscribes the first helper whose leave delegate equals the handler, found by a scan
        /// from the front. Delegate Equals compares target and method, so a new delegate made from
        /// the same method and instance matches. A handler never added, or a call after the list
        /// was cleared, changes nothing.
        /// </summary>
        public void remove_TEUPNP_on_device_leave(_DGarraRex_UPnP_PRO_SDKEvents_TEUPNP_on_device_leaveEventHandler handler)
        {
            lock (this)
            {
                // Null before the first add and after the last remove; skipping here keeps a stray
                // remove from reaching the null connection point.
                if ((m_aEventSinkHelpers != null))
                {
                    // len is the count before any removal; the break after the single removal
                    // means the shrunken list is never indexed past its new end.
                    int len = m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < len); 
                    i = (i + 1))
                    {
                        _DGarraRex_UPnP_PRO_SDKEvents_SinkHelper eh = ((_DGarraRex_UPnP_PRO_SDKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Helpers for the other two events have a null leave delegate and are
                        // skipped, which lets one list hold helpers for all three events.
                        if (((eh.m_TEUPNP_on_device_leaveDelegate != null) 
                                    && eh.m_TEUPNP_on_device_leaveDelegate.Equals(handler)))
                        {
                            // The helper leaves the list first, then the control is told, by the
                            // cookie stored at add time, to stop calling it.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eh.m_dwCookie);
                            // len == 1 means this was the only helper for any event and the list
                            // is now empty, so the connection point is released and both fields
                            // are nulled, and the next add runs Init again. Example: with one
                            // leave helper and one found helper, len is 2, and removing the leave
                            // handler keeps the connection point for the found helper.
                            if ((len == 1))
                            {
                                // Drops this runtime wrapper's reference on the connection point
                                // now rather than waiting for garbage collection.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Stops after one match, so a handler added twice needs two removes.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same sequence as add_TEUPNP_on_device_leave, storing the handler in the helper's
        /// set-response field; it shares the lock, connection point and list with the other two
        /// events.
        /// </summary>
        public void add_TEUPNP_on_set_response(_DGarraRex_UPnP_PRO_SDKEvents_TEUPNP_on_set_responseEventHandler handler)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DGarraRex_UPnP_PRO_SDKEvents_SinkHelper eh = new _DGarraRex_UPnP_PRO_SDKEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eh, out cookie);
                eh.m_dwCookie = cookie;
                eh.m_TEUPNP_on_set_responseDelegate = handler;
                m_aEventSinkHelpers.Add(eh);
            }
        }
        /// <summary>
        /// Mirror of remove_TEUPNP_on_device_leave for set-response handlers; only the first equal
        /// delegate is removed, and an unknown handler is ignored.
        /// </summary>
        public void remove_TEUPNP_on_set_response(_DGarraRex_UPnP_PRO_SDKEvents_TEUPNP_on_set_responseEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int len = m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < len); 
                    i = (i + 1))
                    {
                        _DGarraRex_UPnP_PRO_SDKEvents_SinkHelper eh = ((_DGarraRex_UPnP_PRO_SDKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only helpers added for set-response have this field set, so helpers for
                        // the other events are skipped.
                        if (((eh.m_TEUPNP_on_set_responseDelegate != null) 
                                    && eh.m_TEUPNP_on_set_responseDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eh.m_dwCookie);
                            // The count is taken across all events, so the connection point is
                            // kept while any leave or found helper remains.
                            if ((len == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same sequence as the other add methods, storing the handler in the helper's found field.
        /// </summary>
        public void add_TEUPNP_on_device_found(_DGarraRex_UPnP_PRO_SDKEvents_TEUPNP_on_device_foundEventHandler handler)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DGarraRex_UPnP_PRO_SDKEvents_SinkHelper eh = new _DGarraRex_UPnP_PRO_SDKEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eh, out cookie);
                eh.m_dwCookie = cookie;
                eh.m_TEUPNP_on_device_foundDelegate = handler;
                m_aEventSinkHelpers.Add(eh);
            }
        }
        /// <summary>
        /// Mirror of the other remove methods for found handlers, matching by delegate equality and
        /// removing one helper per call.
        /// </summary>
        public void remove_TEUPNP_on_device_found(_DGarraRex_UPnP_PRO_SDKEvents_TEUPNP_on_device_foundEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int len = m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < len); 
                    i = (i + 1))
                    {
                        _DGarraRex_UPnP_PRO_SDKEvents_SinkHelper eh = ((_DGarraRex_UPnP_PRO_SDKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Helpers added for leave or set-response have a null found field and are
                        // skipped.
                        if (((eh.m_TEUPNP_on_device_foundDelegate != null) 
                                    && eh.m_TEUPNP_on_device_foundDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eh.m_dwCookie);
                            // Releases the connection point only when this removal empties the
                            // shared list.
                            if ((len == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stores the control as its connection-point container; the connection point is not looked
        /// up until the first handler is added.
        /// </summary>
        public _DGarraRex_UPnP_PRO_SDKEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer));
        }
        /// <summary>
        /// Runs this object's Finalize directly, then tells the garbage collector not to finalize
        /// it again, so that work happens once, at a point the caller chooses.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            global::System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Runtime-callable wrapper for the control: ComImport with the class GUID makes new create the
    /// registered COM object, and ComSourceInterfaces names the events interface, with the double
    /// null ending the list. Every method is extern with InternalCall, so each call is carried out
    /// by the COM object.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("F34A40A8-6AFE-4486-AAC4-772E6B86CC90")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("ZensaVio._DGarraRex_UPnP_PRO_SDKEvents\0\0")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Int16)34)]
    public class GarraRex_UPnP_PRO_SDKClass : _DGarraRex_UPnP_PRO_SDK, GarraRex_UPnP_PRO_SDK, _DGarraRex_UPnP_PRO_SDKEvents_Event
    {

        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void AboutBox();

        /// <summary>
        /// The DispIds on this class must equal those in _DGarraRex_UPnP_PRO_SDK and in the
        /// control's type library. Calls are dispatched by ID, not by name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern short TEUPNP_connect();

        /// <summary>
        /// Dispatch ID 2; returns a short status defined by the control, passed back unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern short TEUPNP_disconnect();

        /// <summary>
        /// Dispatch ID 3; like the other methods it returns the control's short status without
        /// interpretation here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern short TEUPNP_refresh();

        /// <summary>
        /// Takes a serial number and a registration code, both marshaled as BSTRs, and returns the
        /// control's short status.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern short TEUPNP_set_factory_default([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string serial_num, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string reg_code);

        /// <summary>
        /// Same parameters and marshaling as TEUPNP_set_factory_default, on dispatch ID 8.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern short TEUPNP_set_reset_password([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string serial_num, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string reg_code);

        /// <summary>
        /// Writes settings for the device named by serial_num. The parameters follow the found
        /// event's order with password inserted second and the two support flags left off, so
        /// values from a found event can be sent back in order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern short TEUPNP_set_info([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string serial_num, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string password, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string site_name, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string model_name, short ip_mode, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ip, System.UInt16 port, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string netmask, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string gateway, short dns_mode, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dns1, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dns2, short surelink_enable, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string surelink_addr, short surelink_refresh_time, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string surelink_domain1, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string surelink_domain2);

        /// <summary>
        /// Reads a device's settings into the caller's variables: every parameter after serial_num
        /// is ref, so each string travels as a BSTR in both directions and C# requires each
        /// variable to be assigned before the call. The list matches the found event's fields, with
        /// the last two named sup_factoryDefault and sup_pwdReset.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern short TEUPNP_get_info([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string serial_num, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string site_name, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string model_name, ref short ip_mode, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ip, ref System.UInt16 port, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string netmask, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string gateway, ref short dns_mode, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string dns1, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string dns2, ref short surelink_enable, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string surelink_addr, ref short surelink_refresh_time, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string surelink_domain1, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string surelink_domain2, ref short sup_factoryDefault, ref short sup_pwdReset);



    }
    /// <summary>
    /// The control's method dispinterface: InterfaceIsIDispatch means calls through this type go
    /// through IDispatch::Invoke with the listed DispIds, so member order carries no meaning but
    /// each ID must match the control; the coclass implements it with the same IDs.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Int16)(((global::System.Int16)(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [global::System.Runtime.InteropServices.GuidAttribute("7B2A3339-7E11-4FD6-830A-C9259A9D0186")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DGarraRex_UPnP_PRO_SDK
    {

        /// <summary>
        /// -552 is the standard ActiveX dispatch ID for showing an about box.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox();


        /// <summary>
        /// Dispatch ID 1, shared with the coclass method of the same name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        short TEUPNP_connect();


        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        short TEUPNP_disconnect();


        /// <summary>
        /// Dispatch ID 3; takes no arguments and returns a short.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        short TEUPNP_refresh();


        /// <summary>
        /// Dispatch ID 7; both strings are marshaled as BSTRs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        short TEUPNP_set_factory_default([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string serial_num, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string reg_code);


        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        short TEUPNP_set_reset_password([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string serial_num, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string reg_code);


        /// <summary>
        /// Same 17 parameters, in the same order, as the coclass's TEUPNP_set_info; a mismatch in
        /// order or types would send values to the control in the wrong slots.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        short TEUPNP_set_info([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string serial_num, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string password, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string site_name, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string model_name, short ip_mode, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ip, System.UInt16 port, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string netmask, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string gateway, short dns_mode, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dns1, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dns2, short surelink_enable, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string surelink_addr, short surelink_refresh_time, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string surelink_domain1, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string surelink_domain2);


        /// <summary>
        /// Same ref parameter list as the coclass's TEUPNP_get_info; each ref value may be replaced
        /// by the control before the call returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        short TEUPNP_get_info([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string serial_num, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string site_name, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string model_name, ref short ip_mode, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ip, ref System.UInt16 port, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string netmask, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string gateway, ref short dns_mode, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string dns1, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string dns2, ref short surelink_enable, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string surelink_addr, ref short surelink_refresh_time, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string surelink_domain1, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string surelink_domain2, ref short sup_factoryDefault, ref short sup_pwdReset);

    }
    /// <summary>
    /// The dispinterface the control calls out through. SinkHelper implements it and is advised on
    /// the connection point, and the control invokes its members by DispIds 2, 5 and 6, so those
    /// IDs, not the names, tie each event to its SinkHelper method.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Int16)(((global::System.Int16)(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [global::System.Runtime.InteropServices.GuidAttribute("F581E19B-65E4-482A-AB59-97B0807CC00A")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DGarraRex_UPnP_PRO_SDKEvents
    {
        /// <summary>
        /// DispId 2 carries one BSTR, the serial number that SinkHelper forwards to the leave
        /// delegate.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        void TEUPNP_on_device_leave([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string serial_num);






        /// <summary>
        /// DispId 5 carries one short, forwarded unchanged to the set-response delegate.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        void TEUPNP_on_set_response(short response);


        /// <summary>
        /// DispId 6 carries 18 values; SinkHelper passes them to the found delegate in this same
        /// order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        void TEUPNP_on_device_found([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string serial_num, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string site_name, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string model_name, short ip_mode, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ip, System.UInt16 port, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string netmask, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string gateway, short dns_mode, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dns1, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dns2, short surelink_enable, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string surelink_addr, short surelink_refresh_time, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string surelink_domain1, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string surelink_domain2, short support_factory_default, short support_reset_password);





    }
    /// <summary>
    /// Handler type for the found event, with the same 18 parameters in the same order as the
    /// interface method; ComVisible(false) hides it from COM, since only SinkHelper invokes it,
    /// from .NET.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DGarraRex_UPnP_PRO_SDKEvents_TEUPNP_on_device_foundEventHandler([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string serial_num, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string site_name, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string model_name, short ip_mode, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ip, System.UInt16 port, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string netmask, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string gateway, short dns_mode, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dns1, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dns2, short surelink_enable, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string surelink_addr, short surelink_refresh_time, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string surelink_domain1, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string surelink_domain2, short support_factory_default, short support_reset_password);



    /// <summary>
    /// Handler type for the leave event, taking only the departed device's serial number.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DGarraRex_UPnP_PRO_SDKEvents_TEUPNP_on_device_leaveEventHandler([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string serial_num);
    /// <summary>
    /// Handler type for the set-response event, taking the short result the control reports.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DGarraRex_UPnP_PRO_SDKEvents_TEUPNP_on_set_responseEventHandler(short response);
}
