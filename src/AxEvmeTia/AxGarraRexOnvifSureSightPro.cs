/*
 * Hosts a COM ActiveX control on a Windows Forms surface and forwards its calls and events between
 * .NET and COM. AxHost calls AttachInterfaces to fill ocx from the live control, then CreateSink
 * to hand an AxGarraRexOnvifSureSightProEventMulticaster to the control's event connection point,
 * and DetachSink to cut that link. Each public method first checks that ocx is set and then passes
 * its arguments straight to the control. Events flow the other way: the control calls a
 * multicaster method, which wraps the arguments in an event-args object and asks the parent's
 * internal Raise method to invoke the subscribed delegates.
 */
#pragma warning disable 1591

namespace AxEvmeTia
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using EvmeTia;
    
    
    /// <summary>
    /// DefaultEvent makes the designer create a TOonRequestReceived handler on double-click, and
    /// the ClsidAttribute must name the same class id as the base constructor string, since both
    /// identify the COM class to create.
    /// </summary>
    [DefaultEvent("TOonRequestReceived")]
    [DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{423769b6-0983-4926-ac81-49c93eaea418}")]
    public class AxGarraRexOnvifSureSightPro : AxHost
    {
        /// <summary>
        /// Typed view of the live control; it stays null until AttachInterfaces succeeds, and every
        /// wrapper method throws while it is null.
        /// </summary>
        private EvmeTia._DGarraRexOnvifSureSightPro ocx;
        /// <summary>
        /// Receives COM event calls; it is kept in a field so it lives as long as the connection
        /// made in CreateSink.
        /// </summary>
        private AxGarraRexOnvifSureSightProEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle for the connection-point link, used by DetachSink to disconnect; it stays null if
        /// CreateSink fails.
        /// </summary>
        private ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing delegate fields for the four public events; a null field means no subscribers,
        /// and the Raise methods then do nothing.
        /// </summary>
        private _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler TOonRequestReceivedEvent;
        
        private _DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler TOonErrorEvent;
        
        private _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler TOonErrorCodeEvent;

        private _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler TOonFrameReceivedEvent;
        
        /// <summary>
        /// The GUID string passed to AxHost selects which COM class is created when the handle is
        /// made.
        /// </summary>
        public AxGarraRexOnvifSureSightPro() : 
                base("423769B6-0983-4926-AC81-49C93EAEA418")
        {
            // Registers AboutBox so the designer's About command opens the control's own dialog.
            this.SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// Custom accessors keep subscribe and unsubscribe correct without a lock when several
        /// threads change handlers at once.
        /// </summary>
        public event _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler TOonRequestReceived
        {
            add
            {
                _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler handler;
                _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler tmp = this.TOonRequestReceivedEvent;
                do
                {
                    handler = tmp;
                    _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler newHandler = ((_DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler)(System.Delegate.Combine(handler, value)));
                    // CompareExchange writes newHandler only if the field still holds handler;
                    // otherwise it returns the value another thread wrote, and the loop rebuilds
                    // the combined list from that. For example, if A is stored, this thread reads
                    // A and builds A+X, while another thread stores A+Y, the exchange fails, tmp
                    // becomes A+Y, and the next pass stores A+Y+X.
                    tmp = System.Threading.Interlocked.CompareExchange(ref this.TOonRequestReceivedEvent, newHandler, handler);
                }
                while ((tmp != handler));
            }
            remove
            {
                _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler handler;
                _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler tmp = this.TOonRequestReceivedEvent;
                do
                {
                    handler = tmp;
                    // If value is not in the list, Delegate.Remove returns the list unchanged and
                    // the exchange writes back the same value; removing the last handler yields
                    // null.
                    _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler newHandler = ((_DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler)(System.Delegate.Remove(handler, value)));
                    tmp = System.Threading.Interlocked.CompareExchange(ref this.TOonRequestReceivedEvent, newHandler, handler);
                }
                while ((tmp != handler));
            }
        }
        
        public event _DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler TOonError
        {
            add
            {
                _DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler handler;
                _DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler tmp = this.TOonErrorEvent;
                do
                {
                    handler = tmp;
                    _DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler newHandler = ((_DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler)(System.Delegate.Combine(handler, value)));
                    tmp = System.Threading.Interlocked.CompareExchange(ref this.TOonErrorEvent, newHandler, handler);
                }
                while ((tmp != handler));
            }
            remove
            {
                _DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler handler;
                _DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler tmp = this.TOonErrorEvent;
                do
                {
                    handler = tmp;
                    _DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler newHandler = ((_DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler)(System.Delegate.Remove(handler, value)));
                    tmp = System.Threading.Interlocked.CompareExchange(ref this.TOonErrorEvent, newHandler, handler);
                }
                while ((tmp != handler));
            }
        }
        
        public event _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler TOonErrorCode
        {
            add
            {
                _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler handler;
                _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler tmp = this.TOonErrorCodeEvent;
                do
                {
                    handler = tmp;
                    _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler newHandler = ((_DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler)(System.Delegate.Combine(handler, value)));
                    tmp = System.Threading.Interlocked.CompareExchange(ref this.TOonErrorCodeEvent, newHandler, handler);
                }
                while ((tmp != handler));
            }
            remove
            {
                _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler handler;
                _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler tmp = this.TOonErrorCodeEvent;
                do
                {
                    handler = tmp;
                    _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler newHandler = ((_DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler)(System.Delegate.Remove(handler, value)));
                    tmp = System.Threading.Interlocked.CompareExchange(ref this.TOonErrorCodeEvent, newHandler, handler);
                }
                while ((tmp != handler));
            }
        }
        
        public event _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler TOonFrameReceived
        {
            add
            {
                _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler handler;
                _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler tmp = this.TOonFrameReceivedEvent;
                do
                {
                    handler = tmp;
                    _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler newHandler = ((_DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler)(System.Delegate.Combine(handler, value)));
                    tmp = System.Threading.Interlocked.CompareExchange(ref this.TOonFrameReceivedEvent, newHandler, handler);
                }
                while ((tmp != handler));
            }
            remove
            {
                _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler handler;
                _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler tmp = this.TOonFrameReceivedEvent;
                do
                {
                    handler = tmp;
                    _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler newHandler = ((_DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler)(System.Delegate.Remove(handler, value)));
                    tmp = System.Threading.Interlocked.CompareExchange(ref this.TOonFrameReceivedEvent, newHandler, handler);
                }
                while ((tmp != handler));
            }
        }

        /// <summary>
        /// Throws InvalidActiveXStateException if the control is not attached yet, for example
        /// before the handle exists.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// The short result comes unchanged from the control; the wrapper adds only the
        /// attached-state check and neither reads nor changes the strings.
        /// </summary>
        public virtual short TORequest(string identifier, string key, string arg)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("TORequest", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TORequest(identifier, key, arg);
        }

        public virtual short TOSet(string identifier, string key, string data)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("TOSet", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TOSet(identifier, key, data);
        }

        public virtual string TOVersion()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("TOVersion", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TOVersion();
        }

        /// <summary>
        /// Unlike TORequest and TOSet, this returns the control's string result directly instead of
        /// a short.
        /// </summary>
        public virtual string TORequestDeviceDiscovery(string key, string data)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("TORequestDeviceDiscovery", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TORequestDeviceDiscovery(key, data);
        }
        
        /// <summary>
        /// Any exception while building the sink is caught and discarded, so the control still
        /// loads but none of the four events will fire.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxGarraRexOnvifSureSightProEventMulticaster(this);
                // Connects the multicaster to the control as an implementer of the
                // _DGarraRexOnvifSureSightProEvents interface, so the control's event calls land
                // in its methods.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(EvmeTia._DGarraRexOnvifSureSightProEvents));
            }
            catch (Exception e)
            {
            }
        }


        /// <summary>
        /// If CreateSink failed, cookie is null and the resulting exception is caught here too, so
        /// detaching never throws.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception e)
            {
            }
        }


        /// <summary>
        /// If GetOcx fails or returns an object that does not implement the interface, the
        /// exception is caught and ocx stays null, so later method calls throw
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((EvmeTia._DGarraRexOnvifSureSightPro)(this.GetOcx()));
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// The normal AxHost handle creation runs only when ComControlStandIn.CreateHandle returns
        /// false for this control.
        /// </summary>
        protected override void CreateHandle()
        {
            if (!Stubs.ActiveX.ComControlStandIn.CreateHandle(this))
                base.CreateHandle();
        }

        /// <summary>
        /// A non-null result from ComControlStandIn.ProcessMnemonic decides the answer; only null
        /// falls through to the AxHost handling of charCode.
        /// </summary>
        protected override bool ProcessMnemonic(char charCode)
        {
            return Stubs.ActiveX.ComControlStandIn.ProcessMnemonic() ?? base.ProcessMnemonic(charCode);
        }


        /// <summary>
        /// Called by the multicaster; handlers run on the thread the control used for the event
        /// call, and any exception from a handler propagates back toward that call.
        /// </summary>
        internal void RaiseOnTOonRequestReceived(object sender, _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEvent e)
        {
            if ((this.TOonRequestReceivedEvent != null))
            {
                this.TOonRequestReceivedEvent(sender, e);
            }
        }

        internal void RaiseOnTOonError(object sender, _DGarraRexOnvifSureSightProEvents_TOonErrorEvent e)
        {
            if ((this.TOonErrorEvent != null))
            {
                this.TOonErrorEvent(sender, e);
            }
        }

        internal void RaiseOnTOonErrorCode(object sender, _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEvent e)
        {
            if ((this.TOonErrorCodeEvent != null))
            {
                this.TOonErrorCodeEvent(sender, e);
            }
        }

        internal void RaiseOnTOonFrameReceived(object sender, _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEvent e)
        {
            if ((this.TOonFrameReceivedEvent != null))
            {
                this.TOonFrameReceivedEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Carries the TOonRequestReceived arguments as public fields, in the same order the control
    /// passed them.
    /// </summary>
    public class _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEvent
    {
        public string identifier;
        public string key;
        public string data;

        public _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEvent(
                    string identifier
                    , string key
                    , string data
            )
        {
            this.identifier = identifier;
            this.key = key;
            this.data = data;
        }
    }
    
    /// <summary>
    /// Holds the same three values as the TOonErrorCode args type, but the two are separate
    /// classes, so a handler written for one cannot be attached to the other event.
    /// </summary>
    public class _DGarraRexOnvifSureSightProEvents_TOonErrorEvent
    {
        public string identifier;
        public string key;
        public short error;

        public _DGarraRexOnvifSureSightProEvents_TOonErrorEvent(
                    string identifier
                    , string key
                    , short error
            )
        {
            this.identifier = identifier;
            this.key = key;
            this.error = error;
        }
    }
    
    public class _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEvent
    {
        public string identifier;
        public string key;
        public short error;

        public _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEvent(
                    string identifier
                    , string key
                    , short error
            )
        {
            this.identifier = identifier;
            this.key = key;
            this.error = error;
        }
    }
    
    /// <summary>
    /// Carries one TOonFrameReceived call; the date and time parts arrive as separate shorts, each
    /// limited to -32768 to 32767, and image_size is an int.
    /// </summary>
    public class _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEvent
    {
        public string identifier;
        public short camera_number;
        public short width;
        public short height;
        public short frame_type;
        public short image_compression;
        public short codec;
        public short year;
        public short month;
        public short day;
        public short hour;
        public short min;
        public short sec;
        public short msec;
        /// <summary>
        /// The only field copied back to the control after the handlers run, so a handler that
        /// assigns it changes the value the control receives through its ref parameter.
        /// </summary>
        public long pBuffer;
        public int image_size;

        public _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEvent(
                    string identifier
                    , short camera_number
                    , short width
                    , short height
                    , short frame_type
                    , short image_compression
                    , short codec
                    , short year
                    , short month
                    , short day
                    , short hour
                    , short min
                    , short sec
                    , short msec
                    , long pBuffer
                    , int image_size
            )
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
    /// ClassInterfaceType.None means COM sees only the implemented
    /// _DGarraRexOnvifSureSightProEvents interface, which is how the connection point calls these
    /// methods.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxGarraRexOnvifSureSightProEventMulticaster : EvmeTia._DGarraRexOnvifSureSightProEvents
    {
        /// <summary>
        /// The control wrapper whose Raise methods each event is passed to; set once by the
        /// constructor.
        /// </summary>
        private AxGarraRexOnvifSureSightPro parent;

        public AxGarraRexOnvifSureSightProEventMulticaster(AxGarraRexOnvifSureSightPro parent)
        {
            this.parent = parent;
        }

        public virtual void TOonRequestReceived(string identifier, string key, string data)
        {
            _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEvent e = new _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEvent(identifier, key, data);
            // The sender given to handlers is the wrapper control, not the multicaster, so
            // handlers can cast it to AxGarraRexOnvifSureSightPro.
            this.parent.RaiseOnTOonRequestReceived(this.parent, e);
        }

        public virtual void TOonError(string identifier, string key, short error)
        {
            _DGarraRexOnvifSureSightProEvents_TOonErrorEvent e = new _DGarraRexOnvifSureSightProEvents_TOonErrorEvent(identifier, key, error);
            this.parent.RaiseOnTOonError(this.parent, e);
        }

        public virtual void TOonErrorCode(string identifier, string key, short error)
        {
            _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEvent e = new _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEvent(identifier, key, error);
            this.parent.RaiseOnTOonErrorCode(this.parent, e);
        }

        /// <summary>
        /// pBuffer is taken by reference, so the value after the call is the one passed back to the
        /// control.
        /// </summary>
        public virtual void TOonFrameReceived(string identifier, short camera_number, short width, short height, short frame_type, short image_compression, short codec, short year, short month, short day, short hour, short min, short sec, short msec, ref long pBuffer, int image_size)
        {
            _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEvent e = new _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEvent(identifier, camera_number, width, height, frame_type, image_compression, codec, year, month, day, hour, min, sec, msec, pBuffer, image_size);
            this.parent.RaiseOnTOonFrameReceived(this.parent, e);
            // Copies e.pBuffer back after all handlers have run; with no subscribers the original
            // value returns unchanged, and if two handlers both assign it, the last one to run
            // wins.
            pBuffer = e.pBuffer;
        }
    }

    /// <summary>
    /// Each delegate takes the wrapper control as sender and one of the args classes above, and is
    /// the type of the matching public event.
    /// </summary>
    public delegate void _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler(object sender, _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEvent e);

    public delegate void _DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler(object sender, _DGarraRexOnvifSureSightProEvents_TOonErrorEvent e);

    public delegate void _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler(object sender, _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEvent e);

    public delegate void _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler(object sender, _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEvent e);
}
#pragma warning restore 1591
