/*
 * Hosts a COM control inside a Windows Forms window and exposes its four request methods and four
 * callbacks as ordinary .NET members. AttachInterfaces stores the control's interface in ocx, and
 * each method checks ocx and throws InvalidActiveXStateException while it is null. CreateSink
 * connects an AxGarraRexOnvifEventMulticaster to the control's event interface. Each callback then
 * builds an event object and raises the matching event on the host, with the host as sender.
 * DetachSink breaks that connection again.
 */
namespace AxLanveLix
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wraps the ONVIF ActiveX control (LanveLix.GarraRexOnvifClass) that VV, the site management
    /// control and TalneRo talk to cameras through: requests and settings by identifier and key,
    /// answered through TOonRequestReceived and TOonError.
    /// </summary>
    [DefaultEvent("TOonRequestReceived")]
    [DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.Clsid("{0455298f-02c6-4abd-8be9-dce2c5a0104c}")]
    public class AxGarraRexOnvif : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Set only by AttachInterfaces and left null if the cast fails; every method below tests
        /// it before calling through.
        /// </summary>
        private LanveLix._DGarraRexOnvif ocx = null;

        /// <summary>
        /// Held in a field so the sink the control calls stays reachable for as long as the host
        /// is.
        /// </summary>
        private AxGarraRexOnvifEventMulticaster eventMulticaster = null;

        /// <summary>
        /// Records the event connection made in CreateSink; DetachSink disconnects through it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie = null;

        public AxGarraRexOnvif()
            : base("0455298f-02c6-4abd-8be9-dce2c5a0104c")
        {
        }

        #region Methods

        public virtual short TORequest(string identifier, string key, string arg)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TORequest", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The control's short result comes back unchanged; the wrapper neither checks it nor
            // throws on it.
            return ocx.TORequest(identifier, key, arg);
        }

        public virtual short TOSet(string identifier, string key, string data)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TOSet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Same guard and pass-through as TORequest, except that the third argument is named
            // data rather than arg.
            return ocx.TOSet(identifier, key, data);
        }

        public virtual string TOVersion()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TOVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The only call here without arguments; it returns the control's string as given.
            return ocx.TOVersion();
        }

        public virtual string TORequestDeviceDiscovery(string key, string data)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TORequestDeviceDiscovery", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Returns a string rather than a short status and takes no identifier, unlike
            // TORequest and TOSet.
            return ocx.TORequestDeviceDiscovery(key, data);
        }
        #endregion

        #region ConnectionPoint methods

        protected override void CreateSink()
        {
            try
            {
                // The multicaster is created before the cookie so that the connection has a sink
                // to call. If either step throws, the catch leaves the control running with no
                // events raised.
                eventMulticaster = new AxGarraRexOnvifEventMulticaster(this);
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(LanveLix._DGarraRexOnvifEvents));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // The catch also covers a cookie left null by a failed CreateSink.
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
                // A failed cast is swallowed and leaves ocx null, so later calls throw
                // InvalidActiveXStateException rather than reaching the control.
                ocx = (LanveLix._DGarraRexOnvif)GetOcx();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void CreateHandle()
        {
            // Stubs.ActiveX.ComControlStandIn.CreateHandle is asked first; AxHost creates the
            // handle itself only when that call returns false.
            if (!Stubs.ActiveX.ComControlStandIn.CreateHandle(this))
                base.CreateHandle();
        }

        protected override bool ProcessMnemonic(char charCode)
        {
            // The helper returns a nullable bool: a value becomes the result, while null falls
            // back to AxHost's own mnemonic handling.
            return Stubs.ActiveX.ComControlStandIn.ProcessMnemonic() ?? base.ProcessMnemonic(charCode);
        }
        #endregion

        #region Events

        public event _DGarraRexOnvifEvents_TOonRequestReceivedEventHandler TOonRequestReceived;
        /// <summary>
        /// Internal, so only code in this assembly, such as the multicaster, can raise the event;
        /// with no handler attached, the callback is dropped.
        /// </summary>
        internal void RaiseOnTOonRequestReceived(object sender, _DGarraRexOnvifEvents_TOonRequestReceivedEvent e)
        {
            if (TOonRequestReceived != null) TOonRequestReceived(sender, e);
        }

        public event _DGarraRexOnvifEvents_TOonErrorEventHandler TOonError;
        internal void RaiseOnTOonError(object sender, _DGarraRexOnvifEvents_TOonErrorEvent e)
        {
            // Handlers run synchronously inside the control's callback, so the control waits until
            // the last one returns.
            if (TOonError != null) TOonError(sender, e);
        }

        public event _DGarraRexOnvifEvents_TOonErrorCodeEventHandler TOonErrorCode;
        internal void RaiseOnTOonErrorCode(object sender, _DGarraRexOnvifEvents_TOonErrorCodeEvent e)
        {
            if (TOonErrorCode != null) TOonErrorCode(sender, e);
        }

        public event _DGarraRexOnvifEvents_TOonFrameReceivedEventHandler TOonFrameReceived;
        internal void RaiseOnTOonFrameReceived(object sender, _DGarraRexOnvifEvents_TOonFrameReceivedEvent e)
        {
            // Raised once per frame callback; a slow handler here holds up the control's callback
            // for as long as it runs.
            if (TOonFrameReceived != null) TOonFrameReceived(sender, e);
        }
        #endregion
    }

    public delegate void _DGarraRexOnvifEvents_TOonRequestReceivedEventHandler(object sender, _DGarraRexOnvifEvents_TOonRequestReceivedEvent e);

    public delegate void _DGarraRexOnvifEvents_TOonErrorEventHandler(object sender, _DGarraRexOnvifEvents_TOonErrorEvent e);

    public delegate void _DGarraRexOnvifEvents_TOonErrorCodeEventHandler(object sender, _DGarraRexOnvifEvents_TOonErrorCodeEvent e);

    public delegate void _DGarraRexOnvifEvents_TOonFrameReceivedEventHandler(object sender, _DGarraRexOnvifEvents_TOonFrameReceivedEvent e);

    /// <summary>
    /// The fields hold the reply exactly as passed; they are writable, but the multicaster never
    /// reads them back after raising the event.
    /// </summary>
    public class _DGarraRexOnvifEvents_TOonRequestReceivedEvent
    {
        public string identifier;
        public string key;
        public string data;

        public _DGarraRexOnvifEvents_TOonRequestReceivedEvent(string identifier, string key, string data)
        {
            this.identifier = identifier;
            this.key = key;
            this.data = data;
        }
    }

    public class _DGarraRexOnvifEvents_TOonErrorEvent
    {
        public string identifier;
        public string key;
        /// <summary>
        /// error is a short code passed through without translation.
        /// </summary>
        public short error;

        public _DGarraRexOnvifEvents_TOonErrorEvent(string identifier, string key, short error)
        {
            this.identifier = identifier;
            this.key = key;
            this.error = error;
        }
    }

    /// <summary>
    /// Same three fields as _DGarraRexOnvifEvents_TOonErrorEvent; only the event that carries it
    /// differs.
    /// </summary>
    public class _DGarraRexOnvifEvents_TOonErrorCodeEvent
    {
        public string identifier;
        public string key;
        public short error;

        public _DGarraRexOnvifEvents_TOonErrorCodeEvent(string identifier, string key, short error)
        {
            this.identifier = identifier;
            this.key = key;
            this.error = error;
        }
    }

    public class _DGarraRexOnvifEvents_TOonFrameReceivedEvent
    {
        public string identifier;
        public short camera_number;
        public short width;
        public short height;
        public short frame_type;
        public short image_compression;
        public short codec;
        /// <summary>
        /// Date and time arrive as separate shorts down to milliseconds; building a DateTime from
        /// them is left to the handler.
        /// </summary>
        public short year;
        public short month;
        public short day;
        public short hour;
        public short min;
        public short sec;
        public short msec;
        /// <summary>
        /// pBuffer is a 64-bit value stored as given; it is the one field the multicaster copies
        /// back to the control.
        /// </summary>
        public long pBuffer;
        public int image_size;

        public _DGarraRexOnvifEvents_TOonFrameReceivedEvent(string identifier, short camera_number, short width, short height, short frame_type, short image_compression, short codec, short year, short month, short day, short hour, short min, short sec, short msec, long pBuffer, int image_size)
        {
            this.identifier = identifier;
            this.camera_number = camera_number;
            this.width = width;
            this.height = height;
            this.frame_type = frame_type;
            this.image_compression = image_compression;
            this.codec = codec;
            this.year = year;
            this.month = month;
            this.day = day;
            this.hour = hour;
            this.min = min;
            this.sec = sec;
            this.msec = msec;
            this.pBuffer = pBuffer;
            this.image_size = image_size;
        }
    }

    /// <summary>
    /// ClassInterfaceType.None stops .NET from generating a class interface, so COM reaches this
    /// object only through _DGarraRexOnvifEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxGarraRexOnvifEventMulticaster : LanveLix._DGarraRexOnvifEvents
    {
        private AxGarraRexOnvif parent;

        public AxGarraRexOnvifEventMulticaster(AxGarraRexOnvif parent)
        {
            this.parent = parent;
        }

        public virtual void TOonRequestReceived(string identifier, string key, string data)
        {
            _DGarraRexOnvifEvents_TOonRequestReceivedEvent e = new _DGarraRexOnvifEvents_TOonRequestReceivedEvent(identifier, key, data);
            // The host, not this multicaster, is passed as sender, so handlers see the
            // AxGarraRexOnvif they subscribed to.
            parent.RaiseOnTOonRequestReceived(parent, e);
        }

        public virtual void TOonError(string identifier, string key, short error)
        {
            _DGarraRexOnvifEvents_TOonErrorEvent e = new _DGarraRexOnvifEvents_TOonErrorEvent(identifier, key, error);
            parent.RaiseOnTOonError(parent, e);
        }

        public virtual void TOonErrorCode(string identifier, string key, short error)
        {
            _DGarraRexOnvifEvents_TOonErrorCodeEvent e = new _DGarraRexOnvifEvents_TOonErrorCodeEvent(identifier, key, error);
            parent.RaiseOnTOonErrorCode(parent, e);
        }

        public virtual void TOonFrameReceived(string identifier, short camera_number, short width, short height, short frame_type, short image_compression, short codec, short year, short month, short day, short hour, short min, short sec, short msec, ref long pBuffer, int image_size)
        {
            _DGarraRexOnvifEvents_TOonFrameReceivedEvent e = new _DGarraRexOnvifEvents_TOonFrameReceivedEvent(identifier, camera_number, width, height, frame_type, image_compression, codec, year, month, day, hour, min, sec, msec, pBuffer, image_size);
            parent.RaiseOnTOonFrameReceived(parent, e);
            // pBuffer is a ref argument: after the handlers run, e.pBuffer is written back, so a
            // handler that replaces it changes the value the control sees on return.
            pBuffer = e.pBuffer;
        }
    }
}
