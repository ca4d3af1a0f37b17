/*
 * Connects managed event handlers to the COM control's outgoing event interface. The constructor
 * stores the control as an IConnectionPointContainer, and the first add_ call runs Init, which
 * looks up the connection point and creates the sink list. Every add_ wraps one handler in a new
 * sink helper, advises it and keeps it together with its cookie. Every remove_ finds the first
 * helper holding an equal delegate for that event and unadvises it; when that was the last helper,
 * it releases the connection point so the next add_ starts over. All adds and removes lock on the
 * provider object itself.
 */
namespace LanveLix
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    /// <summary>
    ///_DGarraRexOnvifEvents_EventProvider
    ///EVENT SINK PROVIDER CLASS
    ///</summary>
	internal sealed partial class _DGarraRexOnvifEvents_EventProvider : LanveLix._DGarraRexOnvifEvents_Event, System.IDisposable 
	{


        /// <summary>
        /// Set only by the constructor; Init needs it to find the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink helpers currently advised, one per added handler and of any event kind. It is null
        /// before the first add and after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the last handler is removed. The add_ methods
        /// test this field to decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point identified by the GUID below and starts an
        /// empty sink list. It is called only from an add_ method while the provider lock is held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp;

            tmp = null;

            Guid g;
            g = new Guid(new byte[] { 0x85, 0xC9, 0xA5, 0x65, 0x58, 0xF3, 0x77, 0x48, 0xBE,
            0xFA, 0xA5, 0x1B, 0x45, 0xF7, 0x8E, 0xA4 });
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            this.m_ConnectionPoint = (IConnectionPoint)tmp;
            // Created here rather than in the constructor, so the list exists exactly while a
            // connection point is held.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new sink. Adding the same handler twice therefore gives two COM
        /// connections and two calls per event, and it needs two removes.
        /// </summary>
        public void add_TOonRequestReceived(_DGarraRexOnvifEvents_TOonRequestReceivedEventHandler handler)
        {
            LanveLix._DGarraRexOnvifEvents_SinkHelper sinkHelper;
            int cookie;
            int dwCookie;
            bool lockTaken = false;

            try 
            {
                // Locks on the provider itself and tracks lockTaken, so the finally block exits
                // the monitor only if it was actually entered.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    // Lazy setup. This also runs again after the last remove has released the
                    // connection point.
                    Init();
                }
                // A new helper is made for each handler, so each one gets its own cookie.
                sinkHelper = new LanveLix._DGarraRexOnvifEvents_SinkHelper();

                cookie = 0;
                // Advise hands the sink to the control and returns the cookie that Unadvise later
                // needs. If Advise throws, the helper is never added to the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                dwCookie = cookie;
                // The cookie is kept on the helper so remove_ can Unadvise exactly this one sink.
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_TOonRequestReceivedDelegate = handler;
                // The helper carries only this one delegate. Its other three delegate fields stay
                // null, so it ignores the other events.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally 
            {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one sink: the first in list order whose delegate for this event equals
        /// handler by Delegate.Equals. Nothing happens when no sink is registered or none matches.
        /// </summary>
        public void remove_TOonRequestReceived(_DGarraRexOnvifEvents_TOonRequestReceivedEventHandler handler)
        {
            int count;
            int index;
            LanveLix._DGarraRexOnvifEvents_SinkHelper sinkHelper;
            bool lockTaken = false;

            try 
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Null before any add or after the last sink was released, in which case there is
                // nothing to remove.
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    // count is read before RemoveAt, so it includes the sink that is about to be
                    // removed.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count) 
                    {
                        do
                        {
                            sinkHelper = (LanveLix._DGarraRexOnvifEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Helpers created for other events have this delegate null and are
                            // skipped.
                            if (((sinkHelper.m_TOonRequestReceivedDelegate != null) && sinkHelper.m_TOonRequestReceivedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The sink is taken out of the list first, then unadvised with the
                                // cookie stored when it was added.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 3, two sinks remain and the connection stays open.
                                // With count 1 the list is now empty, so control falls through to
                                // release the connection.
                                if (1 < count)
                                {
                                    break;
                                }
                                // Releases the connection point and nulls both fields, returning
                                // the provider to its state before the first add. The next add_
                                // then runs Init again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        }
                        while ((index < count));

                    }
                }
            }
            finally 
            {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_TOonRequestReceived, storing the handler in the helper's TOonError
        /// field.
        /// </summary>
        public void add_TOonError(_DGarraRexOnvifEvents_TOonErrorEventHandler handler)
        {
            LanveLix._DGarraRexOnvifEvents_SinkHelper sinkHelper;
            int cookie;
            int dwCookie;
            bool lockTaken = false;

            try 
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    Init();
                }
                sinkHelper = new LanveLix._DGarraRexOnvifEvents_SinkHelper();

                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                dwCookie = cookie;
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_TOonErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally 
            {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same matching and release rules as remove_TOonRequestReceived, comparing against the
        /// TOonError field.
        /// </summary>
        public void remove_TOonError(_DGarraRexOnvifEvents_TOonErrorEventHandler handler)
        {
            int count;
            int index;
            LanveLix._DGarraRexOnvifEvents_SinkHelper sinkHelper;
            bool lockTaken = false;

            try 
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count) 
                    {
                        do
                        {
                            sinkHelper = (LanveLix._DGarraRexOnvifEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (((sinkHelper.m_TOonErrorDelegate != null) && sinkHelper.m_TOonErrorDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        }
                        while ((index < count));

                    }
                }
            }
            finally 
            {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add_ methods, for the TOonErrorCode field.
        /// </summary>
        public void add_TOonErrorCode(_DGarraRexOnvifEvents_TOonErrorCodeEventHandler handler)
        {
            LanveLix._DGarraRexOnvifEvents_SinkHelper sinkHelper;
            int cookie;
            int dwCookie;
            bool lockTaken = false;

            try 
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    Init();
                }
                sinkHelper = new LanveLix._DGarraRexOnvifEvents_SinkHelper();

                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                dwCookie = cookie;
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_TOonErrorCodeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally 
            {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same rules as remove_TOonRequestReceived, for the TOonErrorCode field.
        /// </summary>
        public void remove_TOonErrorCode(_DGarraRexOnvifEvents_TOonErrorCodeEventHandler handler)
        {
            int count;
            int index;
            LanveLix._DGarraRexOnvifEvents_SinkHelper sinkHelper;
            bool lockTaken = false;

            try 
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count) 
                    {
                        do
                        {
                            sinkHelper = (LanveLix._DGarraRexOnvifEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (((sinkHelper.m_TOonErrorCodeDelegate != null) && sinkHelper.m_TOonErrorCodeDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        }
                        while ((index < count));

                    }
                }
            }
            finally 
            {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add_ methods. The frame handler later receives pBuffer by
        /// reference through the sink helper.
        /// </summary>
        public void add_TOonFrameReceived(_DGarraRexOnvifEvents_TOonFrameReceivedEventHandler handler)
        {
            LanveLix._DGarraRexOnvifEvents_SinkHelper sinkHelper;
            int cookie;
            int dwCookie;
            bool lockTaken = false;

            try 
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    Init();
                }
                sinkHelper = new LanveLix._DGarraRexOnvifEvents_SinkHelper();

                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                dwCookie = cookie;
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_TOonFrameReceivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally 
            {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same rules as the other remove_ methods, for the TOonFrameReceived field.
        /// </summary>
        public void remove_TOonFrameReceived(_DGarraRexOnvifEvents_TOonFrameReceivedEventHandler handler)
        {
            int count;
            int index;
            LanveLix._DGarraRexOnvifEvents_SinkHelper sinkHelper;
            bool lockTaken = false;

            try 
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count) 
                    {
                        do
                        {
                            sinkHelper = (LanveLix._DGarraRexOnvifEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (((sinkHelper.m_TOonFrameReceivedDelegate != null) && sinkHelper.m_TOonFrameReceivedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        }
                        while ((index < count));

                    }
                }
            }
            finally 
            {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if container does not implement
        /// IConnectionPointContainer. No connection is made until the first add_.
        /// </summary>
        public _DGarraRexOnvifEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs Finalize, then calls GC.SuppressFinalize so the garbage collector does not run the
        /// finalizer a second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
