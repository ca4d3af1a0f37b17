/*
 * Connects one COM connection point to per-event .NET handlers. The constructor only stores the
 * connection-point container; the first add_ call, or the first one after a full teardown, runs
 * Init to look up the connection point and create the helper list. Each add_ method creates a new
 * sink helper, advises it on that single connection point, and stores the returned cookie and the
 * handler in one delegate field of the helper before appending it to the shared list. Each remove_
 * method scans that list for the first helper whose field for that event equals the handler and
 * unadvises its cookie. If that helper was the only one left, for any event, it also releases the
 * connection point and nulls both fields. Every add and remove locks on the instance itself, and
 * Dispose calls Finalize and then suppresses finalization.
 */
#pragma warning disable 1591

namespace WelveFen {
    
    internal sealed partial class _DGarraRex_VMS_PRO_PLAYBACKEvents_EventProvider : System.IDisposable, _DGarraRex_VMS_PRO_PLAYBACKEvents_Event {
        /// <summary>
        /// Set once by the constructor and never cleared. Init asks it for the connection point
        /// each time the connection point is null, so it has to stay usable for as long as handlers
        /// may be added, including after a teardown.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper for each successful add call, across every event, in the order
        /// they were added. It is null until the first Init and null again after the last helper is
        /// removed. Its total count, not a count per event, decides when the connection point is
        /// released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The single connection point that every helper is advised on. A null value also marks the
        /// not-yet-initialised state: add methods call Init when it is null, and the remove methods
        /// set it back to null after releasing it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from the add methods, while they hold the instance lock, and only when the
        /// connection point is null. It asks the stored container for the connection point that
        /// matches the identifier below and starts a new, empty helper list. If the lookup throws,
        /// neither field is assigned and the exception leaves the calling add method after its
        /// finally block releases the lock.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface identifier of the outgoing interface whose connection point is requested.
            // It is built from sixteen raw bytes in the layout that the Guid byte-array
            // constructor expects.
            System.Guid g = new System.Guid(new byte[] {
                        (byte)219,
                        (byte)152,
                        (byte)187,
                        (byte)191,
                        (byte)89,
                        (byte)229,
                        (byte)60,
                        (byte)77,
                        (byte)149,
                        (byte)225,
                        (byte)30,
                        (byte)13,
                        (byte)9,
                        (byte)132,
                        (byte)76,
                        (byte)97});
            // The identifier is passed by ref because the interop signature takes it by reference.
            // The connection point comes back through the out parameter.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            // From here on, every Advise and Unadvise in this class goes through this one stored
            // connection point until a remove method releases it.
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            // Created right after the connection point lookup, and set to null at the same point
            // as the connection point in every remove method. This keeps the list and the
            // connection point on the same lifecycle.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Registers a handler for TS_on_error. Every call creates a new sink helper and a new
        /// Advise, even when the handler is already registered, so adding the same handler twice
        /// leaves it listed and advised twice.
        /// </summary>
        public void add_TS_on_error(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            // Stays false unless Monitor.Enter actually takes the lock, so the finally block calls
            // Exit only when this thread holds the monitor.
            bool shouldUnlock = false;
            try {
                // Locks on the provider instance itself. Every add and remove method in the class
                // takes this same lock, so lazy initialisation, Advise and list changes never
                // interleave between threads.
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                // True before the first add and again after a remove has released the connection
                // point. In both cases Init fetches the connection point anew and creates an empty
                // list.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // Each handler gets a new helper, and only this method's delegate field is set on
                // it. That single set field is what lets the remove methods tell which event a
                // helper belongs to.
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                // Advise passes the helper to the COM object as the sink and returns a cookie that
                // identifies this one subscription; Unadvise later needs that exact cookie. If
                // Advise throws, the helper is never stored, the list stays as it was, and the
                // lock is still released in finally.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // The cookie is kept on the helper itself, so the remove method can unadvise
                // without a separate lookup table.
                eventSinkHelper.m_dwCookie = cookie;
                // Only the TS_on_error field is set. A null handler still gets advised and listed,
                // but no remove call can match it, because the remove loop skips helpers whose
                // field is null.
                eventSinkHelper.m_TS_on_errorDelegate = eventHandler;
                // Helpers are appended at the end, so the list stays in registration order. The
                // remove methods scan from index 0 and therefore drop the earliest matching
                // registration first.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                // Set only by a successful Monitor.Enter. If Enter fails before taking the lock,
                // this test skips the Exit, which would otherwise throw
                // SynchronizationLockException.
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unregisters one earlier registration of a TS_on_error handler. The call does nothing if
        /// the handler was never added, if no add has happened yet, or if the list has already been
        /// torn down.
        /// </summary>
        public void remove_TS_on_error(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                // The list is null before the first add and after the last helper was removed; in
                // both cases there is nothing to remove.
                if ((m_aEventSinkHelpers != null)) {
                    // Captured before any removal. It is the number of helpers for all events
                    // combined, and it is tested after RemoveAt to decide whether the removed
                    // helper was the last one.
                    count = m_aEventSinkHelpers.Count;
                    // The loop stops right after the first match, so the index shift caused by
                    // RemoveAt never affects the scan.
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Helpers registered for other events have this field null and are
                        // skipped. Delegate equality compares the target object and the method, so
                        // a new delegate built from the same method on the same object matches the
                        // one that was passed to add.
                        if (((eventSinkHelper.m_TS_on_errorDelegate != null) 
                                    && eventSinkHelper.m_TS_on_errorDelegate.Equals(eventHandler))) {
                            // Worked example: the list is [error A, event B, error A] and
                            // remove(A) is called. Count is 3 and index 0 matches, so it is
                            // removed and unadvised. Because 3 > 1 the loop exits, leaving [event
                            // B, error A], and a second remove(A) is needed for the other
                            // registration.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // The helper is removed from the list before it is unadvised. If
                            // Unadvise throws, the helper is already out of the list, the
                            // exception propagates, and finally releases the lock.
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Count is the size before removal, so a value above one means at
                            // least one helper, for this or any other event, is still registered
                            // and still needs the connection point.
                            if ((count > 1)) {
                                break;
                            }
                            // Reached only when the removed helper was the sole entry. For
                            // example, with one TS_on_error handler and nothing else, count is 1,
                            // the list is now empty, and the connection point's runtime wrapper is
                            // released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            // Clearing the connection point returns the provider to its starting
                            // state. The next add method for any event sees the null and runs Init
                            // again.
                            m_ConnectionPoint = null;
                            // After this, remove calls return at the null-list test until some add
                            // method rebuilds the list.
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_system_state_changed handler through the same connection point as
        /// every other event. If a TS_on_error handler was already added, this call skips Init and
        /// advises a second helper; the list grows from 1 to 2 entries, each with its own cookie.
        /// </summary>
        public void add_TS_on_system_state_changed(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                // Init is the only code that creates the list, and it runs exactly when this check
                // finds the connection point null. Otherwise the existing list is appended to.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                // Later adds advise on the connection point that Init stored earlier, so a handler
                // added after other events' handlers simply gets another cookie from the same
                // connection point.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_system_state_changedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Drops the first helper whose TS_on_system_state_changed field equals the handler. If
        /// this helper and one TS_on_error helper are listed, count is 2 and the connection point
        /// stays open for the error helper; it is released only when the error handler is removed
        /// afterwards, at count 1.
        /// </summary>
        public void remove_TS_on_system_state_changed(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_system_state_changedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_system_state_changedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Example: a TS_on_system_state_changed handler S and a TS_on_error
                            // handler E are listed, and remove(S) is called. Count is 2, so the
                            // loop breaks here and E stays advised on the same connection point.
                            if ((count > 1)) {
                                break;
                            }
                            // Marshal.ReleaseComObject decrements the reference count of the
                            // runtime callable wrapper. The next line nulls the field, so this
                            // provider makes no further use of that wrapper.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_event handler. The helper gets both its cookie and its delegate before it
        /// is put in the list, so a remove scan under the same lock never meets a helper that is
        /// only partly filled in.
        /// </summary>
        public void add_TS_on_event(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_eventDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Compares only the TS_on_event field of each helper, so helpers added through other add
        /// methods are never removed here, however long the list is. For a scan over 5 helpers with
        /// the match at index 3, indexes 0 to 3 are checked and then the loop stops.
        /// </summary>
        public void remove_TS_on_event(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // The null test runs first, so Equals is never called on an absent
                        // delegate. Helpers from every other add method fall through here.
                        if (((eventSinkHelper.m_TS_on_eventDelegate != null) 
                                    && eventSinkHelper.m_TS_on_eventDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a TS_on_log_file_finished handler. If Advise fails here, Init may already
        /// have run earlier in this same call. The connection point and an empty list then stay in
        /// place, and the next add reuses them without a second lookup.
        /// </summary>
        public void add_TS_on_log_file_finished(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_log_file_finishedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// An empty but non-null list can be left behind when Init ran but Advise then failed. In
        /// that case count is 0, the loop body never runs, and nothing is released.
        /// </summary>
        public void remove_TS_on_log_file_finished(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_log_file_finishedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_log_file_finishedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // The cookie read here is the one Advise returned in the matching add
                            // method, copied onto the helper at that time.
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Reached only when count was 1, meaning the list held just this
                            // helper before removal and is now empty.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_switch_changed handler. The cookie variable is filled by Advise and
        /// copied onto the helper; it is the only key the remove method has later for telling the
        /// connection point which subscription to end.
        /// </summary>
        public void add_TS_on_switch_changed(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_switch_changedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one TS_on_switch_changed registration. Because it breaks on the first match, a
        /// handler added three times needs three remove calls. With no other helpers, only the
        /// third call sees count 1 and releases the connection point.
        /// </summary>
        public void remove_TS_on_switch_changed(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_switch_changedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_switch_changedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            // Nulling the field is what makes the null check in the add methods
                            // trigger Init again.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_associated_cam handler under the instance lock. Two threads adding at the
        /// same time are serialised, so only the first one to find the connection point null runs
        /// Init, and the second reuses the same connection point and list.
        /// </summary>
        public void add_TS_on_associated_cam(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_associated_camDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes a TS_on_associated_cam handler. Delegate Equals treats a multicast delegate
        /// as equal only to one with the same invocation list. If a combined delegate was passed to
        /// add, passing just one of its parts here does not match.
        /// </summary>
        public void remove_TS_on_associated_cam(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_associated_camDelegate != null) 
                                    && eventSinkHelper.m_TS_on_associated_camDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a TS_on_recording_log_file_generated handler. Only this delegate field is set
        /// on the helper, and that is the field the matching remove method checks; the other remove
        /// methods pass over this helper.
        /// </summary>
        public void add_TS_on_recording_log_file_generated(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_file_generatedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_recording_log_file_generatedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Finds the first helper whose TS_on_recording_log_file_generated field equals the
        /// handler. For the list [error, this handler, event], count is 3 and index 1 matches. It
        /// is removed and unadvised, the list becomes [error, event], and the connection point is
        /// kept.
        /// </summary>
        public void remove_TS_on_recording_log_file_generated(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_file_generatedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_recording_log_file_generatedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_recording_log_file_generatedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_dialback_success handler. Registration order across events is kept in
        /// one list: after adding a TS_on_error handler and then this one, the list is [error,
        /// dialback_success].
        /// </summary>
        public void add_TS_on_dialback_success(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_successEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_dialback_successDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Does nothing on the second call for a handler that was added once. The first call
        /// removes it; the second scans the remaining helpers, or finds the list null after a
        /// teardown, without a match.
        /// </summary>
        public void remove_TS_on_dialback_success(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_successEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_dialback_successDelegate != null) 
                                    && eventSinkHelper.m_TS_on_dialback_successDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_dialback_authentication_request handler. Each call costs one Advise call on
        /// the COM object and one list entry, even for a handler that is already registered for
        /// this or another event.
        /// </summary>
        public void add_TS_on_dialback_authentication_request(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_dialback_authentication_requestDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unadvise is called with the cookie saved on the helper when it was advised. This ties
        /// the removal to that exact subscription rather than to the handler value.
        /// </summary>
        public void remove_TS_on_dialback_authentication_request(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_dialback_authentication_requestDelegate != null) 
                                    && eventSinkHelper.m_TS_on_dialback_authentication_requestDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_footage_progress_info handler. Init runs only when the connection
        /// point is null, so if earlier handlers are still attached, this call only advises a new
        /// helper and appends it.
        /// </summary>
        public void add_TS_on_footage_progress_info(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_footage_progress_infoDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Checks the list for null before reading Count. This is what stops remove calls from
        /// throwing when they come after a full teardown or before any add.
        /// </summary>
        public void remove_TS_on_footage_progress_info(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_footage_progress_infoDelegate != null) 
                                    && eventSinkHelper.m_TS_on_footage_progress_infoDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_recording_log_range handler. The list it appends to is shared with all
        /// other events, so its Count after this call is the total number of helpers advised
        /// through these add methods and not yet removed.
        /// </summary>
        public void add_TS_on_recording_log_range(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_recording_log_rangeDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first matching TS_on_recording_log_range helper. Teardown depends on the
        /// total count: with two TS_on_recording_log_range registrations and nothing else, the
        /// first remove keeps the connection point (count 2) and the second releases it (count 1).
        /// </summary>
        public void remove_TS_on_recording_log_range(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_recording_log_rangeDelegate != null) 
                                    && eventSinkHelper.m_TS_on_recording_log_rangeDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a TS_on_transmitter_settings_received handler. Like every add method, it sets
        /// one delegate field on a new helper rather than reusing a helper already advised for
        /// another event.
        /// </summary>
        public void add_TS_on_transmitter_settings_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_transmitter_settings_receivedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_transmitter_settings_receivedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Matches on the TS_on_transmitter_settings_received field only. If Unadvise fails, the
        /// helper has already been taken out of the list, so retrying this remove will not find it
        /// again.
        /// </summary>
        public void remove_TS_on_transmitter_settings_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_transmitter_settings_receivedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_transmitter_settings_receivedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_transmitter_settings_receivedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_footage_extraction_confirm handler. Taking the lock, lazy Init, Advise,
        /// storing the cookie, storing the delegate and appending to the list happen in that order.
        /// Finally releases the lock whether or not any step throws.
        /// </summary>
        public void add_TS_on_footage_extraction_confirm(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_footage_extraction_confirmDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes a TS_on_footage_extraction_confirm handler. The scan limit is the count
        /// taken at the start; that works only because the loop never continues past a RemoveAt.
        /// </summary>
        public void remove_TS_on_footage_extraction_confirm(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_footage_extraction_confirmDelegate != null) 
                                    && eventSinkHelper.m_TS_on_footage_extraction_confirmDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_recording_info handler. If an earlier remove tore the provider down,
        /// this call finds the connection point null and asks the container for it again before
        /// advising.
        /// </summary>
        public void add_TS_on_recording_info(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_recording_infoDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Stops at the first helper whose TS_on_recording_info field equals the handler. Helpers
        /// for TS_on_recording_info_changed use a separate field and are never matched here.
        /// </summary>
        public void remove_TS_on_recording_info(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_recording_infoDelegate != null) 
                                    && eventSinkHelper.m_TS_on_recording_infoDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_recording_info_changed handler. The helper gets a new cookie from Advise
        /// even when an identical handler was registered before, so each registration can be ended
        /// on its own.
        /// </summary>
        public void add_TS_on_recording_info_changed(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_info_changedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_recording_info_changedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Example with count 1: the list holds only this handler's helper. After RemoveAt and
        /// Unadvise the count test fails, the connection point is released, and both fields become
        /// null.
        /// </summary>
        public void remove_TS_on_recording_info_changed(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_info_changedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_recording_info_changedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_recording_info_changedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_mouse_left_button_down handler. The handler is not checked before
        /// Advise, so the COM subscription exists before the handler is recorded on the helper; the
        /// lock keeps removes from seeing that gap.
        /// </summary>
        public void add_TS_on_mouse_left_button_down(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_mouse_left_button_downDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one TS_on_mouse_left_button_down registration. Handlers for TS_on_mouse_left_up
        /// and TS_on_mouse_left_double_click are in other fields of their helpers, so this scan
        /// leaves them untouched.
        /// </summary>
        public void remove_TS_on_mouse_left_button_down(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_mouse_left_button_downDelegate != null) 
                                    && eventSinkHelper.m_TS_on_mouse_left_button_downDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a TS_on_100_fps_recording_received handler. Any exception from Advise leaves
        /// the list unchanged, since the Add at the end of the try block is never reached.
        /// </summary>
        public void add_TS_on_100_fps_recording_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_100_fps_recording_receivedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Finds and ends the first matching TS_on_100_fps_recording_received subscription. For the
        /// list [this handler, setting_saved], count 2 means the break path is taken and the
        /// setting_saved helper keeps the connection point alive.
        /// </summary>
        public void remove_TS_on_100_fps_recording_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_100_fps_recording_receivedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_100_fps_recording_receivedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_armed_state_changed handler. The cookie is stored on the helper before the
        /// helper can be reached through the list, so any later remove reads a cookie that Advise
        /// actually returned.
        /// </summary>
        public void add_TS_on_armed_state_changed(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                // Advise is an interop call on the COM object, and its failure surfaces as an
                // exception from this line. The finally below still exits the monitor.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_armed_state_changedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the earliest TS_on_armed_state_changed registration that equals the handler.
        /// Later duplicates stay advised and listed, each with its own cookie.
        /// </summary>
        public void remove_TS_on_armed_state_changed(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_armed_state_changedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_armed_state_changedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_security_switch_state_changed handler on the shared connection point.
        /// With n helpers already listed, the list holds n + 1 afterwards, for example 4 after
        /// three earlier adds.
        /// </summary>
        public void add_TS_on_security_switch_state_changed(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_security_switch_state_changedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unregisters a TS_on_security_switch_state_changed handler. Releasing the connection
        /// point depends on removing the very last helper, not on which event that helper belongs
        /// to.
        /// </summary>
        public void remove_TS_on_security_switch_state_changed(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_security_switch_state_changedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_security_switch_state_changedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_hdd_info_received handler. Init and Advise both run while the lock is held,
        /// so a slow COM call here blocks every other add and remove on this provider until it
        /// returns.
        /// </summary>
        public void add_TS_on_hdd_info_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_hdd_info_receivedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Scans for a TS_on_hdd_info_received helper whose delegate equals the handler. A null
        /// handler matches nothing: the null test on the stored field comes first, and Equals is
        /// only called on a non-null stored delegate, which never equals null.
        /// </summary>
        public void remove_TS_on_hdd_info_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_hdd_info_receivedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_hdd_info_receivedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_pa_wav_finished handler. The cookie is set to 0 before Advise, and
        /// Advise overwrites it, so whenever Advise returns normally the stored value is the one it
        /// returned.
        /// </summary>
        public void add_TS_on_pa_wav_finished(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_pa_wav_finishedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_pa_wav_finishedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one TS_on_pa_wav_finished registration. A remove for a handler that was never
        /// added scans all helpers, finds nothing, and leaves both the list and the connection
        /// point as they were.
        /// </summary>
        public void remove_TS_on_pa_wav_finished(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_pa_wav_finishedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_pa_wav_finishedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_pa_wav_finishedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_mouse_right_button_down handler. Adding it right after a teardown rebuilds
        /// the provider: Init fetches the connection point again, creates an empty list, and this
        /// helper becomes its first entry at index 0.
        /// </summary>
        public void add_TS_on_mouse_right_button_down(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // This assignment happens after Advise has returned, so for a moment the helper is
                // subscribed without this delegate. The instance lock keeps remove calls from
                // seeing that moment.
                eventSinkHelper.m_TS_on_mouse_right_button_downDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Matches TS_on_mouse_right_button_down helpers only. For the list [H, H] and remove(H),
        /// count is 2, index 0 is removed and the loop breaks, leaving [H]; the next remove(H) sees
        /// count 1 and releases the connection point.
        /// </summary>
        public void remove_TS_on_mouse_right_button_down(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_mouse_right_button_downDelegate != null) 
                                    && eventSinkHelper.m_TS_on_mouse_right_button_downDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a TS_on_fullscreen_stopped handler. The list keeps a managed reference to
        /// every helper that has been advised and not yet removed.
        /// </summary>
        public void add_TS_on_fullscreen_stopped(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_fullscreen_stoppedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_fullscreen_stoppedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends a TS_on_fullscreen_stopped subscription. The removal and Unadvise happen under the
        /// same lock as Advise in the add methods, so a helper cannot be unadvised while it is
        /// still being added.
        /// </summary>
        public void remove_TS_on_fullscreen_stopped(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_fullscreen_stoppedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_fullscreen_stoppedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_fullscreen_stoppedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_setting_saved handler. A provider with only TS_on_setting_saved
        /// handlers behaves the same as one with mixed events: every add grows the one list by
        /// exactly one entry.
        /// </summary>
        public void add_TS_on_setting_saved(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_setting_savedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first TS_on_setting_saved helper that equals the handler. After RemoveAt and
        /// Unadvise the method always leaves the loop, either directly when count was above 1 or
        /// after the release when it was 1.
        /// </summary>
        public void remove_TS_on_setting_saved(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_setting_savedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_setting_savedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_remote_pa_status_received handler. It touches only the shared list and
        /// connection point, plus the new helper's cookie and one delegate field.
        /// </summary>
        public void add_TS_on_remote_pa_status_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_remote_pa_status_receivedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes a TS_on_remote_pa_status_received handler. Marshal.ReleaseComObject is
        /// called only on the path where this was the last helper, so any remaining helpers keep
        /// using the same runtime wrapper.
        /// </summary>
        public void remove_TS_on_remote_pa_status_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_remote_pa_status_receivedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_remote_pa_status_receivedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_playback_event handler. If this is the provider's first add, Init runs
        /// before the helper is created, so the container given to the constructor is used at that
        /// point for the lookup.
        /// </summary>
        public void add_TS_on_playback_event(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_playback_eventDelegate = eventHandler;
                // Appending is the last step. It uses the list reference that Init created, which
                // is shared with the helpers of every other event.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one TS_on_playback_event registration. The index i is used only for the current
        /// read and for RemoveAt, and the break right after RemoveAt ends the loop before i could
        /// refer to a shifted element.
        /// </summary>
        public void remove_TS_on_playback_event(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_playback_eventDelegate != null) 
                                    && eventSinkHelper.m_TS_on_playback_eventDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_event_matrix_on_initialization_finished handler. Two adds of this handler
        /// produce two helpers at two list positions, and each remove call for it takes away the
        /// one at the lower position.
        /// </summary>
        public void add_TS_event_matrix_on_initialization_finished(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_event_matrix_on_initialization_finishedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_event_matrix_on_initialization_finishedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Looks only at the TS_event_matrix_on_initialization_finished field.
        /// TS_event_action_on_initialization_finished handlers are stored in a different field and
        /// are removed by their own method.
        /// </summary>
        public void remove_TS_event_matrix_on_initialization_finished(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_event_matrix_on_initialization_finishedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_event_matrix_on_initialization_finishedDelegate != null) 
                                    && eventSinkHelper.m_TS_event_matrix_on_initialization_finishedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_event_action_on_initialization_finished handler. Apart from the field it
        /// assigns, its steps match every other add method, so any change to subscription handling
        /// has to be made in all of them.
        /// </summary>
        public void add_TS_event_action_on_initialization_finished(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_event_action_on_initialization_finishedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_event_action_on_initialization_finishedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first TS_event_action_on_initialization_finished helper that equals the
        /// handler. Example: for the list [matrix M, action A], remove(A) sees count 2; index 0 is
        /// skipped because its action field is null, index 1 matches and is removed, and the list
        /// becomes [matrix M].
        /// </summary>
        public void remove_TS_event_action_on_initialization_finished(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_event_action_on_initialization_finishedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_event_action_on_initialization_finishedDelegate != null) 
                                    && eventSinkHelper.m_TS_event_action_on_initialization_finishedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Released once per initialisation: each Init obtains one connection
                            // point, and this path gives it up once the last helper is gone.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_check_hdd_list_result handler. The list and the connection point are both
        /// created lazily, so a provider that never receives an add never calls
        /// FindConnectionPoint.
        /// </summary>
        public void add_TS_on_check_hdd_list_result(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_check_hdd_list_resultDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes a TS_on_check_hdd_list_result handler. A helper taken out of the list is no
        /// longer referenced by this provider, whether or not a teardown follows.
        /// </summary>
        public void remove_TS_on_check_hdd_list_result(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_check_hdd_list_resultDelegate != null) 
                                    && eventSinkHelper.m_TS_on_check_hdd_list_resultDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a TS_on_arm_schedule_initialized handler. The helper is added to the list
        /// only after Advise succeeds, so every listed helper has a cookie that can be passed to
        /// Unadvise.
        /// </summary>
        public void add_TS_on_arm_schedule_initialized(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_arm_schedule_initializedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_arm_schedule_initializedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends a TS_on_arm_schedule_initialized subscription. If count is 1 but the single helper
        /// belongs to another event, the field test fails, the loop ends after one step, and
        /// nothing is released.
        /// </summary>
        public void remove_TS_on_arm_schedule_initialized(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_arm_schedule_initializedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_arm_schedule_initializedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_arm_schedule_initializedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_3g_usb_modem_info_received handler on the same list as all the others.
        /// No add releases anything, so only a remove call can return the provider to its
        /// uninitialised state.
        /// </summary>
        public void add_TS_on_3g_usb_modem_info_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_3g_usb_modem_info_receivedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one TS_on_3g_usb_modem_info_received registration. The test uses the count from
        /// before removal, so a count of 2 with a match means one helper remains afterwards and the
        /// connection point is kept.
        /// </summary>
        public void remove_TS_on_3g_usb_modem_info_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_3g_usb_modem_info_receivedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_3g_usb_modem_info_receivedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_account_info handler. Its list position equals the list count just before
        /// the call, for example index 2 when two helpers were already registered.
        /// </summary>
        public void add_TS_on_account_info(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_account_infoDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes a TS_on_account_info handler. When several helpers match, the one at the
        /// lowest index, which is the earliest still registered, is the one removed and unadvised.
        /// </summary>
        public void remove_TS_on_account_info(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_account_infoDelegate != null) 
                                    && eventSinkHelper.m_TS_on_account_infoDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_cam_name_received handler. TS_on_cam_name_long_received is a separate
        /// event with its own add method and its own delegate field.
        /// </summary>
        public void add_TS_on_cam_name_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_cam_name_receivedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Matches only the TS_on_cam_name_received field, so removing here never affects a
        /// TS_on_cam_name_long_received handler, even if both delegates point at the same target
        /// object.
        /// </summary>
        public void remove_TS_on_cam_name_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_cam_name_receivedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_cam_name_receivedDelegate.Equals(eventHandler))) {
                            // RemoveAt shifts later helpers down by one index; because the loop
                            // breaks right after, no element is skipped or read twice.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_mouse_left_double_click handler. All the work after Monitor.Enter is inside
        /// the try block, so even an exception from Init leaves the lock released for the next
        /// caller.
        /// </summary>
        public void add_TS_on_mouse_left_double_click(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_mouse_left_double_clickDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first TS_on_mouse_left_double_click registration that equals the handler.
        /// For the list [double_click D, nxm_on_mouse_move N, double_click D], the first call
        /// removes index 0 and leaves [N, D] with the connection point still held.
        /// </summary>
        public void remove_TS_on_mouse_left_double_click(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_mouse_left_double_clickDelegate != null) 
                                    && eventSinkHelper.m_TS_on_mouse_left_double_clickDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes a TS_on_com_port_run_time_data_received handler. The helper stays advised and
        /// listed until a matching remove call for this event takes it out.
        /// </summary>
        public void add_TS_on_com_port_run_time_data_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_com_port_run_time_data_receivedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends a TS_on_com_port_run_time_data_received subscription. Unadvise receives the cookie
        /// stored by the add method that created this helper, not a value computed here.
        /// </summary>
        public void remove_TS_on_com_port_run_time_data_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_com_port_run_time_data_receivedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_com_port_run_time_data_receivedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a handler for nxm_on_mouse_move, the only event here without the TS_ prefix.
        /// It still goes through the same helper, Advise and list steps as every other add.
        /// </summary>
        public void add_nxm_on_mouse_move(_DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_nxm_on_mouse_moveDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one nxm_on_mouse_move registration. Like every remove, it holds the instance
        /// lock for the whole scan, so the list cannot grow or shrink while it is being iterated.
        /// </summary>
        public void remove_nxm_on_mouse_move(_DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_nxm_on_mouse_moveDelegate != null) 
                                    && eventSinkHelper.m_nxm_on_mouse_moveDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_osd_link_clicked handler. Nothing ties a helper to the provider except its
        /// list entry, so once it is removed from the list, the provider no longer tracks it.
        /// </summary>
        public void add_TS_on_osd_link_clicked(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_osd_link_clickedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes a TS_on_osd_link_clicked handler. On the last-helper path, ReleaseComObject
        /// runs before the field is nulled, so the released wrapper does not stay reachable through
        /// the field.
        /// </summary>
        public void remove_TS_on_osd_link_clicked(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_osd_link_clickedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_osd_link_clickedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_time_sync_info_received handler. Example with a new provider: this add
        /// runs Init, advises the helper, and ends with one listed helper and a non-null connection
        /// point.
        /// </summary>
        public void add_TS_on_time_sync_info_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_time_sync_info_receivedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first TS_on_time_sync_info_received helper that equals the handler. On a new
        /// provider, a remove before any add returns at the null-list test without touching the
        /// connection point.
        /// </summary>
        public void remove_TS_on_time_sync_info_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_time_sync_info_receivedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_time_sync_info_receivedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_event_suspension_received_event handler. The remove methods for other
        /// events skip this helper only as long as their own field on it is null.
        /// </summary>
        public void add_TS_on_event_suspension_received_event(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_event_suspension_received_eventDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends a TS_on_event_suspension_received_event subscription. With count 4 and a match at
        /// index 2, indexes 0 and 1 are checked and skipped, index 2 is removed and unadvised, and
        /// the loop breaks, leaving 3 helpers.
        /// </summary>
        public void remove_TS_on_event_suspension_received_event(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_event_suspension_received_eventDelegate != null) 
                                    && eventSinkHelper.m_TS_on_event_suspension_received_eventDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            // The list is set to null rather than left empty, which is how later
                            // remove calls recognise the torn-down state at their first test.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_footage_extraction_protection_enable_received_event handler. Like
        /// every add, it makes the list one entry longer only when Advise succeeds.
        /// </summary>
        public void add_TS_on_footage_extraction_protection_enable_received_event(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_footage_extraction_protection_enable_received_eventDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first TS_on_footage_extraction_protection_enable_received_event registration
        /// that equals the handler. The comparison goes through the stored delegate's Equals, so
        /// the caller does not need to pass the same delegate object that was added.
        /// </summary>
        public void remove_TS_on_footage_extraction_protection_enable_received_event(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_footage_extraction_protection_enable_received_eventDelegate != null) 
                                    && eventSinkHelper.m_TS_on_footage_extraction_protection_enable_received_eventDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_cam_name_long_received handler. This event and TS_on_cam_name_received each
        /// get their own helper, so registering methods of one object for both produces two list
        /// entries and two cookies.
        /// </summary>
        public void add_TS_on_cam_name_long_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_cam_name_long_receivedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes a TS_on_cam_name_long_received handler. The TS_on_cam_name_received field
        /// is not consulted, so a registration of the same target for that event keeps its helper
        /// and cookie.
        /// </summary>
        public void remove_TS_on_cam_name_long_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_cam_name_long_receivedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_cam_name_long_receivedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_audio_source_settings_received handler. The provider keeps one
        /// connection point reference however many helpers are advised on it, so Init's lookup
        /// happens once per initialisation rather than once per handler.
        /// </summary>
        public void add_TS_on_audio_source_settings_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_audio_source_settings_receivedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one TS_on_audio_source_settings_received registration. If it was the last
        /// helper, the next add for any event triggers a new FindConnectionPoint call on the stored
        /// container.
        /// </summary>
        public void remove_TS_on_audio_source_settings_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_audio_source_settings_receivedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_audio_source_settings_receivedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_search_com_port_data_file_generated handler. The helper, cookie and
        /// delegate are all set inside the locked region before the lock is released.
        /// </summary>
        public void add_TS_on_search_com_port_data_file_generated(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_search_com_port_data_file_generatedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Example: the list is [search S] and remove(T) is called with a different delegate T.
        /// Count is 1 and index 0 is checked, but Equals is false and the loop ends, so even at
        /// count 1 nothing is released without a match.
        /// </summary>
        public void remove_TS_on_search_com_port_data_file_generated(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_search_com_port_data_file_generatedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_search_com_port_data_file_generatedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_request_playback_thumbnail_event handler. The request, received and
        /// receive-ended thumbnail events are three separate subscriptions, and each needs its own
        /// add and remove.
        /// </summary>
        public void add_TS_on_request_playback_thumbnail_event(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_request_playback_thumbnail_eventDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first TS_on_request_playback_thumbnail_event helper that equals the handler.
        /// Helpers for the other thumbnail events count toward the total, so they keep the
        /// connection point open after this removal.
        /// </summary>
        public void remove_TS_on_request_playback_thumbnail_event(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_request_playback_thumbnail_eventDelegate != null) 
                                    && eventSinkHelper.m_TS_on_request_playback_thumbnail_eventDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_playback_thumbnail_received_event handler. Its helper goes after any
        /// request-thumbnail helper added earlier, so list order follows call order.
        /// </summary>
        public void add_TS_on_playback_thumbnail_received_event(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_playback_thumbnail_received_eventDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends a TS_on_playback_thumbnail_received_event subscription. With count 3 the connection
        /// point survives; only the remove that finds a match at count 1 releases it.
        /// </summary>
        public void remove_TS_on_playback_thumbnail_received_event(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_playback_thumbnail_received_eventDelegate != null) 
                                    && eventSinkHelper.m_TS_on_playback_thumbnail_received_eventDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_playback_thumbnail_receive_ended_event handler. This add and the
        /// matching remove use the same lock object, so an add on one thread and a remove on
        /// another are serialised.
        /// </summary>
        public void add_TS_on_playback_thumbnail_receive_ended_event(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_receive_ended_eventEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_playback_thumbnail_receive_ended_eventDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one TS_on_playback_thumbnail_receive_ended_event registration. After a match the
        /// method leaves the loop on either branch, so at most one helper is removed per call.
        /// </summary>
        public void remove_TS_on_playback_thumbnail_receive_ended_event(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_receive_ended_eventEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_playback_thumbnail_receive_ended_eventDelegate != null) 
                                    && eventSinkHelper.m_TS_on_playback_thumbnail_receive_ended_eventDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_mouse_left_up handler. Its helper is independent of any
        /// TS_on_mouse_left_button_down helper, and each gets its own cookie from Advise.
        /// </summary>
        public void add_TS_on_mouse_left_up(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_upEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_mouse_left_upDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes a TS_on_mouse_left_up handler. Example: for the list [left_button_down D,
        /// left_up U], remove(U) sees count 2; index 0 is skipped because its left_up field is
        /// null, index 1 is removed, and the list becomes [D] with the connection point kept.
        /// </summary>
        public void remove_TS_on_mouse_left_up(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_upEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_mouse_left_upDelegate != null) 
                                    && eventSinkHelper.m_TS_on_mouse_left_upDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_request_current_duplicated_rec_disk handler. When the connection point
        /// is already set, the code appends to the existing list without checking it, relying on
        /// Init having created both together.
        /// </summary>
        public void add_TS_on_request_current_duplicated_rec_disk(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_request_current_duplicated_rec_diskDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first TS_on_request_current_duplicated_rec_disk registration that equals the
        /// handler. After a failed Advise the list can be non-null but empty, and then the loop
        /// does not run.
        /// </summary>
        public void remove_TS_on_request_current_duplicated_rec_disk(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_request_current_duplicated_rec_diskDelegate != null) 
                                    && eventSinkHelper.m_TS_on_request_current_duplicated_rec_diskDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_associated_fisheye_changed handler. TS_on_associated_cam registrations use
        /// a different field, so the two can be added and removed independently on the shared
        /// connection point.
        /// </summary>
        public void add_TS_on_associated_fisheye_changed(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_associated_fisheye_changedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends a TS_on_associated_fisheye_changed subscription. Removing it while a
        /// TS_on_associated_cam helper remains leaves count minus one helpers, for example 1 when
        /// count was 2, and keeps the connection point.
        /// </summary>
        public void remove_TS_on_associated_fisheye_changed(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_associated_fisheye_changedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_associated_fisheye_changedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_intrusion_area_received handler. Each add call opens exactly one
        /// subscription; handlers are never grouped into a shared helper.
        /// </summary>
        public void add_TS_on_intrusion_area_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_intrusion_area_receivedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one TS_on_intrusion_area_received registration. The helper leaves the list
        /// before Unadvise, so the list never holds a helper whose subscription this method has
        /// already ended.
        /// </summary>
        public void remove_TS_on_intrusion_area_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_intrusion_area_receivedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_intrusion_area_receivedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_missing_object_area_received handler. If a provider held only this helper,
        /// removing it would release the connection point, and the next add would start over.
        /// </summary>
        public void add_TS_on_missing_object_area_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_missing_object_area_receivedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes a TS_on_missing_object_area_received handler. Because the comparison uses
        /// Delegate.Equals on the stored field, a delegate for the same static method also matches,
        /// since static delegates have no target that could differ.
        /// </summary>
        public void remove_TS_on_missing_object_area_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_missing_object_area_receivedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_missing_object_area_receivedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a TS_on_line_crossing_line_received handler. Apart from Init on the first
        /// call, each add costs one helper allocation, one Advise and one list append.
        /// </summary>
        public void add_TS_on_line_crossing_line_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_line_crossing_line_receivedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the earliest matching TS_on_line_crossing_line_received helper. The count
        /// captured at the start is compared with 1 only after a match, so a scan without a match
        /// never reaches the release code.
        /// </summary>
        public void remove_TS_on_line_crossing_line_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_line_crossing_line_receivedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_line_crossing_line_receivedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a TS_on_finish_camera_properties_event_received handler. Like the other add
        /// methods, it uses the container passed to the constructor only through Init.
        /// </summary>
        public void add_TS_on_finish_camera_properties_event_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_finish_camera_properties_event_receivedEventHandler eventHandler) {
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            int cookie;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                eventSinkHelper = new _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TS_on_finish_camera_properties_event_receivedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends a TS_on_finish_camera_properties_event_received subscription. It follows the same
        /// rules as every other remove method: first match only, count taken before removal, and
        /// release only when the last helper goes.
        /// </summary>
        public void remove_TS_on_finish_camera_properties_event_received(_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_finish_camera_properties_event_receivedEventHandler eventHandler) {
            int i;
            int count;
            _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper eventSinkHelper;
            bool shouldUnlock = false;
            try {
                System.Threading.Monitor.Enter(this, ref shouldUnlock);
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i = (i + 1)) {
                        eventSinkHelper = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((eventSinkHelper.m_TS_on_finish_camera_properties_event_receivedDelegate != null) 
                                    && eventSinkHelper.m_TS_on_finish_camera_properties_event_receivedDelegate.Equals(eventHandler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (shouldUnlock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Only stores the container; no connection point is looked up until the first add method
        /// runs. The argument is cast to IConnectionPointContainer, so an object without that
        /// interface fails here with an invalid cast. A null argument passes the cast and fails
        /// later, when Init calls FindConnectionPoint on it.
        /// </summary>
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_EventProvider(object pConnectionPointContainer) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pConnectionPointContainer));
        }
        
        /// <summary>
        /// Releases resources used by this instance.
        /// </summary>
        public void Dispose() {
            // Runs Finalize directly first; SuppressFinalize then stops the garbage collector from
            // calling this instance's finalizer later.
            Finalize();
            // Reached only after Finalize returns. If Finalize throws, finalization is not
            // suppressed and the exception leaves Dispose.
            System.GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
