/*
 * Hosts a COM ActiveX control, found by its CLSID, in a Windows Forms AxHost and forwards
 * TS_resolve_slink to the control's dispatch interface. AxHost calls AttachInterfaces to load that
 * interface into ocx, then CreateSink connects a multicaster to the control's event connection
 * point, and DetachSink disconnects it. Handle creation, mnemonics, visibility and EndInit go
 * first to Stubs.ActiveX.ComControlStandIn, and the AxHost base handles them only when that call
 * does not.
 */
namespace AxQuanoVo
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wraps the SureLink ActiveX control (QuanoVo.GarraRex_SLINK_SDKClass) that resolves a
    /// SureLink address into the IP address and port of the recorder.
    /// </summary>
    [DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.Clsid("{e54e52d8-5534-47f9-acf3-4b42e003cd00}")]
    public class AxGarraRex_SLINK_SDK : System.Windows.Forms.AxHost, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Stays null until AttachInterfaces casts GetOcx() to the dispatch interface, and it stays
        /// null if that cast fails.
        /// </summary>
        private QuanoVo._DGarraRex_SLINK_SDK ocx = null;

        private AxGarraRex_SLINK_SDKEventMulticaster eventMulticaster = null;

        /// <summary>
        /// Set only when CreateSink succeeds; DetachSink swallows any exception from Disconnect.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie = null;

        public AxGarraRex_SLINK_SDK()
            : base("e54e52d8-5534-47f9-acf3-4b42e003cd00")
        {
        }

        #region Methods

        /// <summary>
        /// Throws InvalidActiveXStateException while ocx is null; otherwise in_url and both ref
        /// arguments pass straight to the control, and its short result is returned unchanged.
        /// </summary>
        public virtual short TS_resolve_slink(string in_url, ref string out_ip, ref short out_port)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_resolve_slink", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_resolve_slink(in_url, ref out_ip, ref out_port);
        }
        #endregion

        #region ConnectionPoint methods

        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxGarraRex_SLINK_SDKEventMulticaster(this);
                // Links the multicaster to the control's connection point for the events
                // interface; a failure is swallowed and leaves events unconnected.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(QuanoVo._DGarraRex_SLINK_SDKEvents));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (QuanoVo._DGarraRex_SLINK_SDK)GetOcx();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void CreateHandle()
        {
            if (!Stubs.ActiveX.ComControlStandIn.CreateHandle(this))
                base.CreateHandle();
        }

        protected override bool ProcessMnemonic(char charCode)
        {
            // A non-null result from ComControlStandIn.ProcessMnemonic is returned as is; only
            // null falls back to the base handling.
            return Stubs.ActiveX.ComControlStandIn.ProcessMnemonic() ?? base.ProcessMnemonic(charCode);
        }

        protected override void SetVisibleCore(bool value)
        {
            if (!Stubs.ActiveX.ComControlStandIn.SetVisibleCore(this, value))
                base.SetVisibleCore(value);
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            base.EndInit();
            Stubs.ActiveX.ComControlStandIn.EndInit(this);
        }
        #endregion
    }

    /// <summary>
    /// Receives the control's events through COM, and ClassInterfaceType.None lets COM see only the
    /// events interface it implements; parent holds the owning wrapper.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxGarraRex_SLINK_SDKEventMulticaster : QuanoVo._DGarraRex_SLINK_SDKEvents
    {
        private AxGarraRex_SLINK_SDK parent;

        public AxGarraRex_SLINK_SDKEventMulticaster(AxGarraRex_SLINK_SDK parent)
        {
            this.parent = parent;
        }
    }
}
