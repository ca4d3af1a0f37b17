/*
 * Hosts a COM ActiveX control, identified by the class ID in the attribute, as a Windows Forms
 * control, and exposes its methods and callbacks as ordinary .NET members. AxHost creates the
 * control, AttachInterfaces stores its dispatch interface in ocx, and every public method forwards
 * its arguments to ocx after checking that the interface is present. CreateSink connects a
 * multicaster object to the control's event connection point. The control calls the multicaster,
 * which packs the arguments into an event-data object and calls the parent's internal Raise
 * methods. Those methods invoke the delegates kept in three private fields, which subscribers
 * update through lock-free compare-exchange loops.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace AxLorreVex
{

    /// <summary>
    /// AxHost reads this class ID to create the underlying COM object; it must match the string
    /// passed to the base constructor below.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{c719c46f-e08e-41cc-a311-393f6921ed56}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxGarraRex_UPnP_SDK : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds; each forwarding method throws
        /// InvalidActiveXStateException while it is null instead of calling into COM.
        /// </summary>
        private LorreVex._DGarraRex_UPnP_SDK ocx;
        /// <summary>
        /// Receives the control's callbacks and relays them to this instance; it must stay
        /// referenced for as long as the connection point is connected.
        /// </summary>
        private AxGarraRex_UPnP_SDKEventMulticaster eventMulticaster;
        /// <summary>
        /// Returned by the connection-point subscription in CreateSink and used by DetachSink to
        /// unsubscribe; it stays null if that subscription throws.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing delegate lists for the three public events; they are null while no handler is
        /// subscribed, and the Raise methods read them.
        /// </summary>
        private _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler TEUPNP_on_device_leaveEvent;
        private _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler TEUPNP_on_set_responseEvent;
        private _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler TEUPNP_on_device_foundEvent;
        
        /// <summary>
        /// Passes the class ID without braces to AxHost, which creates the ActiveX object when the
        /// control's handle or state is needed.
        /// </summary>
        public AxGarraRex_UPnP_SDK() : 
                base("c719c46f-e08e-41cc-a311-393f6921ed56")
        {
            // Registers AboutBox so that AxHost's own about-box request is routed to the control's
            // about box.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        public event _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler TEUPNP_on_device_leave
        {
            // Adds the handler without a lock: combine with the current list, then publish only if
            // the field still holds that list. Example: the thread reads list A and builds A+h,
            // but another thread has meanwhile stored A+g. CompareExchange then returns A+g, which
            // differs from A, so the loop retries and builds A+g+h.
            add
            {
                _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler handler;
                handler = this.TEUPNP_on_device_leaveEvent;
                _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler handler2;
                do
                {
                    handler2 = handler;
                    _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler handler3 = ((_DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.TEUPNP_on_device_leaveEvent, handler3, handler2);
                }
                while ((handler != handler2));
            }
            // Same retry loop as add, using Delegate.Remove. Removing a handler that is not
            // subscribed leaves the list unchanged, and removing the last one sets the field back
            // to null.
            remove
            {
                _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler handler;
                handler = this.TEUPNP_on_device_leaveEvent;
                _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler handler2;
                do
                {
                    handler2 = handler;
                    _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler handler3 = ((_DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.TEUPNP_on_device_leaveEvent, handler3, handler2);
                }
                while ((handler != handler2));
            }
        }
        
        public event _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler TEUPNP_on_set_response
        {
            add
            {
                _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler handler;
                handler = this.TEUPNP_on_set_responseEvent;
                _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler handler2;
                do
                {
                    handler2 = handler;
                    _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler handler3 = ((_DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.TEUPNP_on_set_responseEvent, handler3, handler2);
                }
                while ((handler != handler2));
            }
            remove
            {
                _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler handler;
                handler = this.TEUPNP_on_set_responseEvent;
                _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler handler2;
                do
                {
                    handler2 = handler;
                    _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler handler3 = ((_DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.TEUPNP_on_set_responseEvent, handler3, handler2);
                }
                while ((handler != handler2));
            }
        }
        
        public event _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler TEUPNP_on_device_found
        {
            add
            {
                _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler handler;
                handler = this.TEUPNP_on_device_foundEvent;
                _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler handler2;
                do
                {
                    handler2 = handler;
                    _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler handler3 = ((_DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.TEUPNP_on_device_foundEvent, handler3, handler2);
                }
                while ((handler != handler2));
            }
            remove
            {
                _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler handler;
                handler = this.TEUPNP_on_device_foundEvent;
                _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler handler2;
                do
                {
                    handler2 = handler;
                    _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler handler3 = ((_DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.TEUPNP_on_device_foundEvent, handler3, handler2);
                }
                while ((handler != handler2));
            }
        }
        
        /// <summary>
        /// Shows the control's about box; the same null check as the other methods applies, so
        /// calling it before the control is attached throws.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// The short result is the control's own status value, returned unchanged; this wrapper
        /// attaches no meaning to it.
        /// </summary>
        public virtual short TEUPNP_connect()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TEUPNP_connect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TEUPNP_connect();
        }
        
        public virtual short TEUPNP_disconnect()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TEUPNP_disconnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TEUPNP_disconnect();
        }
        
        public virtual short TEUPNP_refresh()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TEUPNP_refresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TEUPNP_refresh();
        }
        
        /// <summary>
        /// Serial number and registration code go to the control as given; it validates neither
        /// string.
        /// </summary>
        public virtual short TEUPNP_set_factory_default(string serial_num, string reg_code)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TEUPNP_set_factory_default", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TEUPNP_set_factory_default(serial_num, reg_code);
        }
        
        public virtual short TEUPNP_set_reset_password(string serial_num, string reg_code)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TEUPNP_set_reset_password", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TEUPNP_set_reset_password(serial_num, reg_code);
        }
        
        /// <summary>
        /// All seventeen arguments are forwarded to the control in the same order; the result is
        /// whatever short the control returns.
        /// </summary>
        public virtual short TEUPNP_set_info(string serial_num, string password, string site_name, string model_name, short ip_mode, string ip, ushort port, string netmask, string gateway, short dns_mode, string dns1, string dns2, short surelink_enable, string surelink_addr, short surelink_refresh_time, string surelink_domain1, string surelink_domain2)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TEUPNP_set_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TEUPNP_set_info(serial_num, password, site_name, model_name, ip_mode, ip, port, netmask, gateway, dns_mode, dns1, dns2, surelink_enable, surelink_addr, surelink_refresh_time, surelink_domain1, surelink_domain2);
        }
        
        /// <summary>
        /// The ref arguments are passed straight through, so whatever the control writes into them
        /// reaches the caller's variables; only serial_num is input-only.
        /// </summary>
        public virtual short TEUPNP_get_info(string serial_num, ref string site_name, ref string model_name, ref short ip_mode, ref string ip, ref ushort port, ref string netmask, ref string gateway, ref short dns_mode, ref string dns1, ref string dns2, ref short surelink_enable, ref string surelink_addr, ref short surelink_refresh_time, ref string surelink_domain1, ref string surelink_domain2, ref short sup_factoryDefault, ref short sup_pwdReset)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TEUPNP_get_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TEUPNP_get_info(serial_num, ref site_name, ref model_name, ref ip_mode, ref ip, ref port, ref netmask, ref gateway, ref dns_mode, ref dns1, ref dns2, ref surelink_enable, ref surelink_addr, ref surelink_refresh_time, ref surelink_domain1, ref surelink_domain2, ref sup_factoryDefault, ref sup_pwdReset);
        }

        /// <summary>
        /// Called by AxHost to subscribe to the control's events. Any exception is caught and
        /// discarded, so the control keeps working without raising the three events.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxGarraRex_UPnP_SDKEventMulticaster(this);
                // Registers the multicaster for the control's event interface; the cookie is kept
                // so that DetachSink can undo this.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(LorreVex._DGarraRex_UPnP_SDKEvents));
            }
            catch (System.Exception ex)
            {
            }
        }
        
        /// <summary>
        /// Unsubscribes the multicaster; if CreateSink failed, the cookie is null and the resulting
        /// exception is swallowed here.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception ex)
            {
            }
        }
        
        /// <summary>
        /// Casts the object returned by GetOcx to the dispatch interface; if the cast fails, ocx
        /// stays null and later method calls throw InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((LorreVex._DGarraRex_UPnP_SDK)(this.GetOcx()));
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// The base handle creation runs only when the ComControlStandIn call returns false.
        /// </summary>
        protected override void CreateHandle()
        {
            if (!Stubs.ActiveX.ComControlStandIn.CreateHandle(this))
                base.CreateHandle();
        }

        /// <summary>
        /// A non-null result from ComControlStandIn.ProcessMnemonic is returned directly; only a
        /// null result falls through to the base mnemonic handling.
        /// </summary>
        protected override bool ProcessMnemonic(char charCode)
        {
            return Stubs.ActiveX.ComControlStandIn.ProcessMnemonic() ?? base.ProcessMnemonic(charCode);
        }

        /// <summary>
        /// Base visibility handling runs only when the ComControlStandIn call returns false.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!Stubs.ActiveX.ComControlStandIn.SetVisibleCore(this, value))
                base.SetVisibleCore(value);
        }
        
        /// <summary>
        /// Invokes every subscribed handler synchronously on the thread that called this method;
        /// nothing happens when no handler is subscribed.
        /// </summary>
        internal void RaiseOnTEUPNP_on_device_leave(object sender, _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEvent e)
        {
            if ((this.TEUPNP_on_device_leaveEvent != null))
            {
                this.TEUPNP_on_device_leaveEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern as the device-leave raiser, for set-response notifications.
        /// </summary>
        internal void RaiseOnTEUPNP_on_set_response(object sender, _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEvent e)
        {
            if ((this.TEUPNP_on_set_responseEvent != null))
            {
                this.TEUPNP_on_set_responseEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern, carrying the full device-found data object to each handler.
        /// </summary>
        internal void RaiseOnTEUPNP_on_device_found(object sender, _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEvent e)
        {
            if ((this.TEUPNP_on_device_foundEvent != null))
            {
                this.TEUPNP_on_device_foundEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Data for the device-leave callback; it holds only the serial number the control reported.
    /// </summary>
    public class _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEvent
    {
        public string serial_num;
        
        public _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEvent(string serial_num)
        {
            this.serial_num = serial_num;
        }
    }
    
    /// <summary>
    /// Data for the set-response callback; response is the control's short value, copied unchanged.
    /// </summary>
    public class _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEvent
    {
        public short response;
        
        public _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEvent(short response)
        {
            this.response = response;
        }
    }
    
    /// <summary>
    /// Data for the device-found callback, with one public field per callback argument. The field
    /// layout matches the TEUPNP_get_info ref parameters, except that the last two names are
    /// spelled out here.
    /// </summary>
    public class _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEvent
    {
        public string serial_num;
        
        public string site_name;
        
        public string model_name;
        
        public short ip_mode;
        
        public string ip;
        
        public ushort port;
        
        public string netmask;
        
        public string gateway;
        
        public short dns_mode;
        
        public string dns1;
        
        public string dns2;
        
        public short surelink_enable;
        
        public string surelink_addr;
        
        public short surelink_refresh_time;
        
        public string surelink_domain1;
        
        public string surelink_domain2;
        
        public short support_factory_default;
        
        public short support_reset_password;
        
        /// <summary>
        /// Copies every argument into the field of the same name, in parameter order, without
        /// conversion or validation.
        /// </summary>
        public _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEvent(string serial_num, string site_name, string model_name, short ip_mode, string ip, ushort port, string netmask, string gateway, short dns_mode, string dns1, string dns2, short surelink_enable, string surelink_addr, short surelink_refresh_time, string surelink_domain1, string surelink_domain2, short support_factory_default, short support_reset_password)
        {
            this.serial_num = serial_num;
            this.site_name = site_name;
            this.model_name = model_name;
            this.ip_mode = ip_mode;
            this.ip = ip;
            this.port = port;
            this.netmask = netmask;
            this.gateway = gateway;
            this.dns_mode = dns_mode;
            this.dns1 = dns1;
            this.dns2 = dns2;
            this.surelink_enable = surelink_enable;
            this.surelink_addr = surelink_addr;
            this.surelink_refresh_time = surelink_refresh_time;
            this.surelink_domain1 = surelink_domain1;
            this.surelink_domain2 = surelink_domain2;
            this.support_factory_default = support_factory_default;
            this.support_reset_password = support_reset_password;
        }
    }
    
    /// <summary>
    /// ClassInterfaceType.None means COM sees this object only through the event interface it
    /// implements, which is how the connection point calls it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxGarraRex_UPnP_SDKEventMulticaster : LorreVex._DGarraRex_UPnP_SDKEvents
    {
        /// <summary>
        /// The control whose Raise methods receive the relayed events; set once in the constructor.
        /// </summary>
        private AxGarraRex_UPnP_SDK parent;

        public AxGarraRex_UPnP_SDKEventMulticaster(AxGarraRex_UPnP_SDK parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Called by the control through the connection point; it wraps the serial number and
        /// raises the event with the parent as sender.
        /// </summary>
        public virtual void TEUPNP_on_device_leave(string serial_num)
        {
            _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEvent e = new _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEvent(serial_num);
            parent.RaiseOnTEUPNP_on_device_leave(parent, e);
        }
        
        /// <summary>
        /// Wraps the response value and raises it on the parent.
        /// </summary>
        public virtual void TEUPNP_on_set_response(short response)
        {
            _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEvent e = new _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEvent(response);
            parent.RaiseOnTEUPNP_on_set_response(parent, e);
        }
        
        /// <summary>
        /// Copies all eighteen callback arguments into a new data object and raises the
        /// device-found event on the parent.
        /// </summary>
        public virtual void TEUPNP_on_device_found(string serial_num, string site_name, string model_name, short ip_mode, string ip, ushort port, string netmask, string gateway, short dns_mode, string dns1, string dns2, short surelink_enable, string surelink_addr, short surelink_refresh_time, string surelink_domain1, string surelink_domain2, short support_factory_default, short support_reset_password)
        {
            _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEvent e = new _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEvent(serial_num, site_name, model_name, ip_mode, ip, port, netmask, gateway, dns_mode, dns1, dns2, surelink_enable, surelink_addr, surelink_refresh_time, surelink_domain1, surelink_domain2, support_factory_default, support_reset_password);
            parent.RaiseOnTEUPNP_on_device_found(parent, e);
        }
    }
    
    /// <summary>
    /// Handler types for the three control events. sender is always the AxGarraRex_UPnP_SDK
    /// instance.
    /// </summary>
    public delegate void _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler(object sender, _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEvent e);
    
    /// <summary>
    /// Handler type for set-response notifications.
    /// </summary>
    public delegate void _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler(object sender, _DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEvent e);
    
    /// <summary>
    /// Handler type for device-found notifications.
    /// </summary>
    public delegate void _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler(object sender, _DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEvent e);
}
