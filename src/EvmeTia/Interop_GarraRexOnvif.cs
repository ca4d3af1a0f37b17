/*
 * Bridges a dispatch-based COM control into .NET: one interface and its class wrapper expose the
 * control's methods by DispId, and a second dispatch interface describes the four callbacks it
 * raises. The event provider wraps the control's runtime wrapper and finds the connection point
 * for that callback interface lazily. For each handler added it creates a new sink helper, advises
 * it, and keeps it in a list with its cookie. When the control fires a callback on an advised
 * sink, the sink forwards it to the one delegate it holds. Removing the last handler unadvises its
 * sink and releases the connection point, so the next add starts over.
 */
namespace EvmeTia
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    
    /// <summary>
    /// The event provider advises one instance of this sink per added handler. Each instance holds
    /// at most one non-null delegate, set by the matching add method, so it forwards only that kind
    /// of callback and drops the other three.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _DGarraRexOnvifSureSightProEvents_SinkHelper : _DGarraRexOnvifSureSightProEvents
    {
        /// <summary>
        /// Each delegate field stays null unless the matching add method on the provider assigns it
        /// right after Advise succeeds.
        /// </summary>
        public _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler m_TOonRequestReceivedDelegate;
        public _DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler m_TOonErrorDelegate;
        public _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler m_TOonErrorCodeDelegate;
        public _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler m_TOonFrameReceivedDelegate;
        /// <summary>
        /// This is the cookie returned by IConnectionPoint.Advise. The provider passes it back to
        /// Unadvise when the handler is removed, so it must not be changed after it is assigned.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The delegate is copied into a local before the null test, so a concurrent write to the
        /// field can't leave a null between the check and the call.
        /// </summary>
        public void TOonRequestReceived(string a, string b, string c)
        {
            _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler local = this.m_TOonRequestReceivedDelegate;
            if (local != null)
            {
                local(a, b, c);
            }
        }
        
        /// <summary>
        /// Forwards the error callback with the same copy-then-check pattern. The short error value
        /// is passed through unchanged.
        /// </summary>
        public void TOonError(string a, string b, short c)
        {
            _DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler local = this.m_TOonErrorDelegate;
            if (local != null)
            {
                local(a, b, c);
            }
        }
        
        /// <summary>
        /// Has the same signature and forwarding pattern as TOonError but reads its own delegate
        /// field, so the two callbacks reach different handlers.
        /// </summary>
        public void TOonErrorCode(string a, string b, short c)
        {
            _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler local = this.m_TOonErrorCodeDelegate;
            if (local != null)
            {
                local(a, b, c);
            }
        }
        
        /// <summary>
        /// The sixteenth argument is passed by ref both into the handler and back to the caller, so
        /// any value the handler writes to it is visible to the COM side that raised the callback.
        /// </summary>
        public void TOonFrameReceived(string a, short b, short c, short d, short e, short f, short g, short h, short i, short j, short k, short l, short m, short n, ref long o, int p)
        {
            _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler local = this.m_TOonFrameReceivedDelegate;
            if (local != null)
            {
                local(a, b, c, d, e, f, g, h, i, j, k, l, m, n, ref o, p);
            }
        }

        /// <summary>
        /// The constructor is internal, so only the provider in this assembly creates sinks. It
        /// starts every delegate at null and the cookie at 0 until Advise fills it in.
        /// </summary>
        internal _DGarraRexOnvifSureSightProEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_TOonRequestReceivedDelegate = null;
            this.m_TOonErrorDelegate = null;
            this.m_TOonErrorCodeDelegate = null;
            this.m_TOonFrameReceivedDelegate = null;
        }
    }
    
    /// <summary>
    /// Handler types carry BStr marshalling on their string parameters to match the callback
    /// interface below. ComVisible(false) keeps them out of any type library exported from this
    /// assembly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string data);
    
    [ComVisible(false)]
    public delegate void _DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, short error);
    
    [ComVisible(false)]
    public delegate void _DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, short error);
    
    /// <summary>
    /// The parameter list mirrors the interface's frame callback exactly, including the ref
    /// parameter, so the sink can pass its arguments straight through.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler([MarshalAs(UnmanagedType.BStr)] string identifier, short camera_number, short width, short height, short frame_type, short image_compression, short codec, short year, short month, short day, short hour, short min, short sec, short msec, ref long pBuffer, int image_size);
    
    /// <summary>
    /// InterfaceType 2 makes this a dispatch-only interface, so each call is routed through
    /// IDispatch using the DispId on the method rather than a vtable slot.
    /// </summary>
    [ComImport, TypeLibType((short) 4096), Guid("B43D5C00-CCF4-4EC0-8B8C-5C723CCC40C8"), InterfaceType((short) 2)]
    public interface _DGarraRexOnvifSureSightPro
    {
        /// <summary>
        /// DispId -552 is the standard dispatch ID for showing a control's about box.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
        /// <summary>
        /// Both request and set pass three strings as BStr and return a short, which is handed back
        /// to the caller as is.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TORequest([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string arg);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TOSet([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string data);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TOVersion();
        /// <summary>
        /// This call takes two strings and returns a BStr, which is marshalled into a managed
        /// string.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TORequestDeviceDiscovery([MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string data);
    }
    
    /// <summary>
    /// ComSourceInterfaces names the callback interface, in its null-terminated list form, as this
    /// class's event source. The extern InternalCall members have no managed body; the runtime
    /// forwards each call to the COM object by DispId.
    /// </summary>
    [ComImport, ClassInterface((short) 0), ComSourceInterfaces("EvmeTia._DGarraRexOnvifSureSightProEvents\0\0"), TypeLibType((short) 34), Guid("423769B6-0983-4926-AC81-49C93EAEA418")]
    public class GarraRexOnvifSureSightProClass : _DGarraRexOnvifSureSightPro, GarraRexOnvifSureSightPro, _DGarraRexOnvifSureSightProEvents_Event
    {
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short TORequest([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string arg);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short TOSet([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string data);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TOVersion();
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TORequestDeviceDiscovery([MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string data);
    }
    
    internal sealed partial class _DGarraRexOnvifSureSightProEvents_EventProvider : _DGarraRexOnvifSureSightProEvents_Event, IDisposable
    {
        /// <summary>
        /// This field is set once in the constructor and is never cleared, so Init can be run again
        /// after the connection point has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// This list holds one sink helper per active handler, across all four callback kinds. It
        /// is null before the first add and after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value here means "not connected". Each add method tests it to decide whether Init
        /// must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// This method is called only from the add methods while the lock is held, so two threads
        /// cannot both create a connection point or a list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point;
            // This interface ID is passed to FindConnectionPoint to pick the callback interface
            // the sinks implement.
            Guid riid = new Guid(new byte[] { 0x81, 0x11, 0x7f, 0x9b, 0x97, 0x7c, 0x90, 0x41, 190, 0xc9, 0x60, 0xc1, 0xe7, 80, 0x19, 0x2f });
            // If the container has no matching connection point, the COM call fails here, before
            // the list is created.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
            this.m_ConnectionPoint = (IConnectionPoint) point;
            // A fresh list replaces any earlier one, because the remove methods set it to null
            // when the last sink goes.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Each add builds a separate sink with its own cookie, even when the same delegate is
        /// added twice. Adding a handler twice therefore makes it run twice per callback, and it
        /// takes two removes to undo.
        /// </summary>
        public void add_TOonRequestReceived(_DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler eventHandler)
        {
            _DGarraRexOnvifSureSightProEvents_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                // Monitor.Enter with the lockTaken flag means the finally block releases the lock
                // only if it was actually taken.
                Monitor.Enter(this, ref lockTaken);
                // The connection point is created lazily, on the first add or on the first add
                // after a full release.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DGarraRexOnvifSureSightProEvents_SinkHelper();
                cookie = 0;
                // If Advise throws, the sink is never added to the list, so no cookie for it is
                // left to unadvise later.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_TOonRequestReceivedDelegate = eventHandler;
                // The sink joins the list only after its delegate is set, so a later remove can
                // find it by comparing that delegate.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// This removes only the first sink whose request delegate equals the argument. If no sink
        /// matches, or nothing was ever added, nothing happens.
        /// </summary>
        public void remove_TOonRequestReceived(_DGarraRexOnvifSureSightProEvents_TOonRequestReceivedEventHandler eventHandler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // A null list means there are no subscriptions, so there is nothing to unadvise.
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DGarraRexOnvifSureSightProEvents_SinkHelper helper = (_DGarraRexOnvifSureSightProEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Delegate.Equals compares target and method, so a new delegate
                            // created for the same instance method still matches the stored one.
                            if ((helper.m_TOonRequestReceivedDelegate != null) && helper.m_TOonRequestReceivedDelegate.Equals(eventHandler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // RemoveAt runs before Unadvise, so the sink has already left the
                                // list even if Unadvise throws.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Here count is the size before removal. For example, with one
                                // sink, count is 1, the list becomes empty, and the connection
                                // point is released. With three sinks, count is 3 and the
                                // connection stays.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Setting both fields to null makes the next add call Init
                                    // again and makes later removes do nothing.
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// This follows the same steps as the request add, but stores the handler in the sink's
        /// error delegate field.
        /// </summary>
        public void add_TOonError(_DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler eventHandler)
        {
            _DGarraRexOnvifSureSightProEvents_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DGarraRexOnvifSureSightProEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_TOonErrorDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// This matches only sinks whose error delegate equals the argument. A sink made for
        /// another callback kind is skipped even if it holds the same delegate object in a
        /// different field.
        /// </summary>
        public void remove_TOonError(_DGarraRexOnvifSureSightProEvents_TOonErrorEventHandler eventHandler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DGarraRexOnvifSureSightProEvents_SinkHelper helper = (_DGarraRexOnvifSureSightProEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_TOonErrorDelegate != null) && helper.m_TOonErrorDelegate.Equals(eventHandler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// This follows the same steps as the other add methods, but fills the error-code delegate
        /// field.
        /// </summary>
        public void add_TOonErrorCode(_DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler eventHandler)
        {
            _DGarraRexOnvifSureSightProEvents_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DGarraRexOnvifSureSightProEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_TOonErrorCodeDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// This is the same search and release as the other removes, but it checks the error-code
        /// delegate field.
        /// </summary>
        public void remove_TOonErrorCode(_DGarraRexOnvifSureSightProEvents_TOonErrorCodeEventHandler eventHandler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DGarraRexOnvifSureSightProEvents_SinkHelper helper = (_DGarraRexOnvifSureSightProEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_TOonErrorCodeDelegate != null) && helper.m_TOonErrorCodeDelegate.Equals(eventHandler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// This follows the same steps as the other add methods, but fills the frame delegate
        /// field.
        /// </summary>
        public void add_TOonFrameReceived(_DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler eventHandler)
        {
            _DGarraRexOnvifSureSightProEvents_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DGarraRexOnvifSureSightProEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_TOonFrameReceivedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// This is the same search and release as the other removes, but it checks the frame
        /// delegate field. The connection point is released only if this was the last sink of any
        /// kind.
        /// </summary>
        public void remove_TOonFrameReceived(_DGarraRexOnvifSureSightProEvents_TOonFrameReceivedEventHandler eventHandler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DGarraRexOnvifSureSightProEvents_SinkHelper helper = (_DGarraRexOnvifSureSightProEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_TOonFrameReceivedDelegate != null) && helper.m_TOonFrameReceivedDelegate.Equals(eventHandler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The cast fails with InvalidCastException if the wrapper doesn't implement
        /// IConnectionPointContainer. Nothing else is set up until the first add.
        /// </summary>
        public _DGarraRexOnvifSureSightProEvents_EventProvider(object RCW)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCW;
        }

        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// The sink helper implements this interface, so the control raises callbacks through IDispatch
    /// on the sink using these DispIds.
    /// </summary>
    [ComImport, TypeLibType((short) 4096), Guid("9B7F1181-7C97-4190-BEC9-60C1E750192F"), InterfaceType((short) 2)]
    public interface _DGarraRexOnvifSureSightProEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TOonRequestReceived([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr)] string data);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TOonError([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, short error);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TOonErrorCode([MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.BStr)] string key, short error);
        /// <summary>
        /// The last-but-one parameter is declared ref long, so it is marshalled by reference
        /// between the control and the sink.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TOonFrameReceived([MarshalAs(UnmanagedType.BStr)] string identifier, short camera_number, short width, short height, short frame_type, short image_compression, short codec, short year, short month, short day, short hour, short min, short sec, short msec, ref long pBuffer, int image_size);
    }
}
