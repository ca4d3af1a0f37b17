/*
 * Wraps an ActiveX control, identified by its CLSID, as a Windows Forms AxHost so managed code can
 * call its methods. AxHost calls AttachInterfaces to cast the underlying COM object into ocx, and
 * calls CreateSink and DetachSink to connect and disconnect an event sink through a
 * connection-point cookie. Each public method throws InvalidActiveXStateException while ocx is
 * null. Otherwise it forwards the call and returns the control's result unchanged.
 */
using AxElvoLia;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxElvoLia
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM reaches this object only
    /// through the events interface it implements; it keeps a reference to the host control that
    /// created it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxGarraRex_SLINK_PRO_SDKEventMulticaster : ElvoLia._DGarraRex_SLINK_PRO_SDKEvents
    {
        // Fields
        private AxGarraRex_SLINK_PRO_SDK parent;

        // Methods
        public AxGarraRex_SLINK_PRO_SDKEventMulticaster(AxGarraRex_SLINK_PRO_SDK parent)
        {
            this.parent = parent;
        }
    }

    [AxHost.Clsid("{e0a38a54-2d4d-4677-804d-eedae97b3eea}"), DesignTimeVisible(true)]
    public class AxGarraRex_SLINK_PRO_SDK : AxHost
    {
        // Fields
        private AxGarraRex_SLINK_PRO_SDKEventMulticaster eventMulticaster;
        private ConnectionPointCookie cookie;
        private ElvoLia._DGarraRex_SLINK_PRO_SDK ocx;

        // Methods
        public AxGarraRex_SLINK_PRO_SDK()
            : base("e0a38a54-2d4d-4677-804d-eedae97b3eea")
        {
            // Registering AboutBox as the delegate lets AxHost's own about-box handling show the
            // control's dialog.
            this.SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }

        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // If GetOcx or the cast fails, the exception is swallowed and ocx stays null, so
                // the wrapper methods below throw InvalidActiveXStateException instead.
                this.ocx = (ElvoLia._DGarraRex_SLINK_PRO_SDK)base.GetOcx();
            }
            catch
            {
            }
        }

        protected override void CreateHandle()
        {
            // The helper is tried first; base.CreateHandle runs only when it returns false.
            if (!Stubs.ActiveX.ComControlStandIn.CreateHandle(this))
                base.CreateHandle();
        }

        protected override bool ProcessMnemonic(char charCode)
        {
            // A non-null result from the helper is returned as is; only null falls through to the
            // base mnemonic handling.
            return Stubs.ActiveX.ComControlStandIn.ProcessMnemonic() ?? base.ProcessMnemonic(charCode);
        }

        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxGarraRex_SLINK_PRO_SDKEventMulticaster(this);
                // The cookie connects the multicaster to the control's connection point for the
                // events interface; DetachSink later uses the same cookie to disconnect.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ElvoLia._DGarraRex_SLINK_PRO_SDKEvents));
            }
            catch
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // If CreateSink failed, cookie is still null, and the resulting exception is
                // swallowed here as well.
                this.cookie.Disconnect();
            }
            catch
            {
            }
        }

        public virtual short TS_reset_slink_domain()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_reset_slink_domain", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_reset_slink_domain();
        }

        /// <summary>
        /// out_ip and out_port are passed by ref so the control can write the resolved address into
        /// the caller's variables; the short status comes straight from the control.
        /// </summary>
        public virtual short TS_resolve_slink(string in_url, ref string out_ip, ref short out_port)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_resolve_slink", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_resolve_slink(in_url, ref out_ip, ref out_port);
        }

        public virtual short TS_set_slink_domain(string domain_list)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_set_slink_domain", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_slink_domain(domain_list);
        }

        public virtual string TS_version()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_version", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_version();
        }
    }
}
