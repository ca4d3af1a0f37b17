/*
 * Connects a COM object's outgoing event interface to .NET delegates, one subscription per advised
 * sink. Every add method locks the provider and calls Init if no connection point is held yet. It
 * then advises a fresh sink helper that carries the handler and lists that helper together with
 * its Advise cookie. Every remove method locks the provider and looks for the first listed helper
 * whose field for that event equals the handler. It then unlists that helper and unadvises its
 * cookie, and releases the connection point once the list has become empty. Dispose and the
 * finalizer both go through ReleaseConnectionPoint, which unadvises whatever helpers are still
 * listed and then releases the point.
 */
namespace MeldeLin
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;

    /// <summary>
    /// Support class for the Event->Delegate wireup
    /// </summary>
    [ComVisible(false)]
    internal sealed class _DGarraRex_VMSEvents_EventProvider : _DGarraRex_VMSEvents_Event, IDisposable
    {
        // Private variables
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, each with a single delegate and its Advise
        /// cookie. It is null whenever no connection point is held.
        /// </summary>
        private ArrayList                                                         m_aEventSinkHelpers;
        /// <summary>
        /// Set by Init from the container. Released and cleared when the last helper is removed, or
        /// by ReleaseConnectionPoint.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint          m_ConnectionPoint;

        /// <summary>
        /// Finds the event connection point on the container and starts an empty list of sink
        /// helpers. Only an add calls it, under the lock, and only while m_ConnectionPoint is null.
        /// </summary>
        private void
        Init()
        {
            // The out value lands in this local first, and the field is copied from it only after
            // FindConnectionPoint has returned normally.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // Interface identifier of the outgoing event interface whose connection point is
            // requested from the container.
            Guid riid = new Guid(new byte[] {160, 206, 28, 69, 71, 151, 205, 70, 185, 180, 0, 242, 108, 96, 219, 85});
            // If the container does not offer this interface, FindConnectionPoint throws. Both
            // fields stay as they were, so the next add tries the lookup again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            // From this assignment on, every add skips Init, because each add tests this field and
            // not the list; the list is created on the next line, before any add reads it.
            this.m_ConnectionPoint = connectionPoint;
            // A fresh list is started here. Init only runs while m_ConnectionPoint is null, and
            // the paired clearing keeps the list null at that point too.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes a handler to nx_on_system_state_changed. A new sink helper carrying the
        /// handler is advised, and its cookie is recorded for the matching remove.
        /// </summary>
        public void
        add_nx_on_system_state_changed(_DGarraRex_VMSEvents_nx_on_system_state_changedEventHandler handler)
        {
            // lock(this) serializes every add and remove on this provider. The shared list and
            // connection point therefore change under one lock, whatever event is involved.
            lock(this)
            {
                // The connection point is looked up lazily on the first subscription, and again
                // after the last removal released it. The constructor makes no COM call.
                if (null == this.m_ConnectionPoint)
                    Init();
                // Each subscription gets its own sink object and its own Advise, so the source
                // holds one sink per added handler. Removing one never disturbs the others.
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                // The 0 is only a starting value; Advise replaces it through the out parameter,
                // and if Advise throws the local is never read.
                int Cookie = 0;
                // If Advise throws, nothing has been added to the list yet, so the provider is
                // left as it was before the call.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                // The cookie is kept on the helper because remove and ReleaseConnectionPoint both
                // need it for Unadvise.
                SinkHelper.m_dwCookie = Cookie;
                // Only this event's delegate field is assigned on this helper. Each remove method
                // tests its own field, so it can only match helpers made by its own add.
                SinkHelper.m_nx_on_system_state_changedDelegate = handler;
                // The helper is listed only after Advise succeeded, so every entry owns a live
                // cookie.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one nx_on_system_state_changed subscription whose delegate equals the handler.
        /// When it was the last subscription of any event, the connection point is released as
        /// well.
        /// </summary>
        public void
        remove_nx_on_system_state_changed(_DGarraRex_VMSEvents_nx_on_system_state_changedEventHandler handler)
        {
            // This is the same lock the adds take, so a remove never finds a helper that is listed
            // but still waiting for its cookie, and never runs while Init is half done.
            lock(this)
            {
                // A null list means nothing is subscribed: before the first add, after the last
                // removal, or after Dispose. Removing is then a no-op.
                if (null == this.m_aEventSinkHelpers) return;
                // Example: with helpers for nx_on_error, this event and nx_on_event, count is 3; a
                // match at index 1 leaves two entries, and count stays 3 while the list holds 2,
                // which the break below makes harmless.
                int count = this.m_aEventSinkHelpers.Count;
                // The loop bound is the count read before any removal. It never goes stale,
                // because the loop breaks right after the single RemoveAt.
                for (int index = 0; index < count; index++)
                {
                    // Every list entry was put there by one of the add methods as a sink helper,
                    // so this cast only ever meets that type.
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // Only the first helper whose delegate equals the handler is removed, so a
                    // handler added twice needs two removes. Delegate equality compares target and
                    // method, so a new delegate for the same method on the same object still
                    // matches. A helper holding a null delegate is never matched, and a null
                    // handler matches nothing.
                    if (null != SinkHelper.m_nx_on_system_state_changedDelegate && SinkHelper.m_nx_on_system_state_changedDelegate.Equals(handler))
                    {
                        // The helper leaves the list before Unadvise runs. If Unadvise throws, the
                        // helper is no longer listed, and ReleaseConnectionPoint will not hand its
                        // cookie back a second time.
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // The cookie returned by Advise in the matching add is the only handle the
                        // connection point accepts for dropping this one sink.
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        // count was read before RemoveAt, so 1 here means the list has just become
                        // empty. For example, with one helper for nx_on_error and one for
                        // nx_on_event, count is 2 and removing either keeps the connection point.
                        // Removing the remaining one then sees count 1 and releases it.
                        if (1 == count)
                        {
                            // The connection point is released once no sink is advised on it. The
                            // next add finds m_ConnectionPoint null and calls Init to look it up
                            // again on the same container.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // After ReleaseComObject the wrapper may no longer be usable, so the
                            // field is cleared rather than left pointing at it; the null is also
                            // the signal that makes the next add call Init.
                            this.m_ConnectionPoint = null;
                            // Both fields are cleared together, so the list is null exactly when
                            // no connection point is held. Removes then return at once, and the
                            // next add rebuilds both.
                            this.m_aEventSinkHelpers = null;
                        }
                        // At most one subscription is removed per call. Stopping here also keeps
                        // index from walking a list that is now one shorter than count.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nx_on_error through its own advised sink helper. Adding the same
        /// handler twice advises two sinks.
        /// </summary>
        public void
        add_nx_on_error(_DGarraRex_VMSEvents_nx_on_errorEventHandler handler)
        {
            // Init, Advise and the list insert all sit inside this one lock, so a remove on
            // another thread sees either nothing of this subscription or a listed helper that
            // already holds its cookie.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // The helper itself is handed over as the sink object; the connection point keeps
                // it advised until Unadvise is called with the cookie this call returns.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_nx_on_errorDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes the first nx_on_error subscription equal to the handler. A handler that was
        /// never added leaves everything unchanged.
        /// </summary>
        public void
        remove_nx_on_error(_DGarraRex_VMSEvents_nx_on_errorEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: with two nx_on_error helpers for handler A at indexes 0 and 2 and a
                // helper of another event at index 1, count is 3 and removing A takes index 0
                // only.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_nx_on_errorDelegate && SinkHelper.m_nx_on_errorDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // This helper's own cookie is used, so other sinks on the point, including
                        // a second subscription of the same nx_on_error handler, stay advised.
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nx_on_switch_changed. On the first subscription of any event,
        /// Init is called before Advise.
        /// </summary>
        public void
        add_nx_on_switch_changed(_DGarraRex_VMSEvents_nx_on_switch_changedEventHandler handler)
        {
            lock(this)
            {
                // This test is true again after any remove emptied the list; for example add,
                // remove, add of one switch handler calls Init twice, querying the same container
                // both times.
                if (null == this.m_ConnectionPoint)
                    Init();
                // A new helper is made even if the same handler is already subscribed, so two adds
                // of one delegate give two entries and two cookies.
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_nx_on_switch_changedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one nx_on_switch_changed subscription. Subscriptions to other events keep the
        /// connection point alive.
        /// </summary>
        public void
        remove_nx_on_switch_changed(_DGarraRex_VMSEvents_nx_on_switch_changedEventHandler handler)
        {
            lock(this)
            {
                // The list is also null straight after Dispose, so a remove called on a disposed
                // provider returns here instead of touching the released point.
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_nx_on_switch_changedDelegate && SinkHelper.m_nx_on_switch_changedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        // A match with count 1 means the matched helper was the sole entry; with
                        // count 2 or more some helper of some event is still advised, so the point
                        // is kept.
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nxm_on_left_down with a dedicated sink helper and cookie.
        /// </summary>
        public void
        add_nxm_on_left_down(_DGarraRex_VMSEvents_nxm_on_left_downEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // Every subscription is a separate Advise on the same point; with three
                // subscriptions across any events the point holds three cookies, one per listed
                // helper.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_nxm_on_left_downDelegate = handler;
                // Appending keeps the list in subscription order, and the remove methods scan from
                // index 0, so the oldest equal nxm_on_left_down subscription is the one removed
                // first.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one nxm_on_left_down subscription. It returns at once while nothing at all is
        /// subscribed.
        /// </summary>
        public void
        remove_nxm_on_left_down(_DGarraRex_VMSEvents_nxm_on_left_downEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // Helpers from other adds are skipped by this test; with a switch helper at
                    // index 0 and a left_down helper for the handler at index 1, index 0 fails and
                    // index 1 matches.
                    if (null != SinkHelper.m_nxm_on_left_downDelegate && SinkHelper.m_nxm_on_left_downDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        // Ending after one match leaves later equal entries in place; with [A, A]
                        // for this event, one call leaves [A] and a second call empties the list.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nxm_on_right_down. The helper is listed only after Advise
        /// succeeds.
        /// </summary>
        public void
        add_nxm_on_right_down(_DGarraRex_VMSEvents_nxm_on_right_downEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                // Advise fills this local through its out parameter; the 0 is never stored,
                // because a throw from Advise leaves the method before the assignment below.
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // A null handler is accepted and advised; its helper's field stays null, every
                // remove skips it, and only ReleaseConnectionPoint, through Dispose or the
                // finalizer, unadvises that sink.
                SinkHelper.m_nxm_on_right_downDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one nxm_on_right_down subscription whose delegate equals the handler, unadvising
        /// it by its cookie.
        /// </summary>
        public void
        remove_nxm_on_right_down(_DGarraRex_VMSEvents_nxm_on_right_downEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                // When no helper matches, the loop visits all count entries and returns with the
                // list and the point untouched, even if every entry belongs to another event.
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_nxm_on_right_downDelegate && SinkHelper.m_nxm_on_right_downDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // With the field null, the next add of any event, not only
                            // nxm_on_right_down, finds no point and calls Init.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nxm_on_left_up through its own Advise call on the shared
        /// connection point.
        /// </summary>
        public void
        add_nxm_on_left_up(_DGarraRex_VMSEvents_nxm_on_left_upEventHandler handler)
        {
            // Locking on the provider object itself means any other code that locks this same
            // instance also waits for, and holds up, every add and remove here.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                // The helper must exist before Advise, because Advise registers this exact object
                // as the sink; it is a new object per call and is not listed again after its
                // remove.
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_nxm_on_left_upDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one nxm_on_left_up subscription. If it was the only helper in the list, the
        /// connection point is released too.
        /// </summary>
        public void
        remove_nxm_on_left_up(_DGarraRex_VMSEvents_nxm_on_left_upEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    // ArrayList hands entries back as object, so the cast is needed to reach the
                    // helper's delegate fields and its cookie.
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_nxm_on_left_upDelegate && SinkHelper.m_nxm_on_left_upDelegate.Equals(handler))
                    {
                        // RemoveAt moves every later entry down one place; list positions are not
                        // stable across calls, which is why subscriptions are found by delegate
                        // rather than by index.
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nxm_on_right_up. Each call adds exactly one helper to the shared
        /// list.
        /// </summary>
        public void
        add_nxm_on_right_up(_DGarraRex_VMSEvents_nxm_on_right_upEventHandler handler)
        {
            lock(this)
            {
                // If Init throws, the exception leaves here before any helper is made, and the
                // lock statement still releases the lock on the way out.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_nxm_on_right_upDelegate = handler;
                // After this the list may hold helpers of several events side by side; for example
                // one nxm_on_right_up and one nx_on_error subscription make count 2 for the next
                // remove.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes the first matching nxm_on_right_up subscription. Later duplicates of the same
        /// handler stay advised.
        /// </summary>
        public void
        remove_nxm_on_right_up(_DGarraRex_VMSEvents_nxm_on_right_upEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // Equals on delegates compares invocation lists, so a combined delegate
                    // matches only an equal combination, never one of its parts; removing A alone
                    // after adding A+B finds nothing.
                    if (null != SinkHelper.m_nxm_on_right_upDelegate && SinkHelper.m_nxm_on_right_upDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // Release comes after Unadvise, so the last cookie is handed back
                            // through a wrapper that is still valid.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nxm_on_left_double_click with its own sink helper and cookie.
        /// </summary>
        public void
        add_nxm_on_left_double_click(_DGarraRex_VMSEvents_nxm_on_left_double_clickEventHandler handler)
        {
            // Inside the lock, two threads adding at the same time cannot both see a null point,
            // so the container is queried once, not twice.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                // The cookie is written before the helper joins the list, so no listed helper
                // lacks the value that remove and ReleaseConnectionPoint pass to Unadvise.
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_nxm_on_left_double_clickDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one nxm_on_left_double_click subscription. A null handler matches nothing here.
        /// </summary>
        public void
        remove_nxm_on_left_double_click(_DGarraRex_VMSEvents_nxm_on_left_double_clickEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // count can be 0 here: if Init ran and the following Advise threw, the list exists
                // but is empty, and this loop body never runs.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_nxm_on_left_double_clickDelegate && SinkHelper.m_nxm_on_left_double_clickDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // When count was 1, the list is already empty after RemoveAt, so no
                            // listed sink depends on this point any more and it can be released.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nxm_on_right_double_click. It looks up the connection point
        /// first if none is held.
        /// </summary>
        public void
        add_nxm_on_right_double_click(_DGarraRex_VMSEvents_nxm_on_right_double_clickEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                // Init runs before the helper is made; a failed lookup therefore costs no helper
                // and leaves no entry behind.
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_nxm_on_right_double_clickDelegate = handler;
                // Example: add A, add B, add A for this event gives [A, B, A]; one remove of A
                // takes index 0 and leaves [B, A].
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one nxm_on_right_double_click subscription and hands its cookie back to the
        /// connection point.
        /// </summary>
        public void
        remove_nxm_on_right_double_click(_DGarraRex_VMSEvents_nxm_on_right_double_clickEventHandler handler)
        {
            lock(this)
            {
                // A remove before any add ends here with no lookup on the container, since the
                // constructor makes no COM call and no list exists yet.
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_nxm_on_right_double_clickDelegate && SinkHelper.m_nxm_on_right_double_clickDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        // Stopping after one match means a handler added n times needs n removes;
                        // the ones still listed keep their own sinks advised.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nx_on_event. The sink helper records the Advise cookie for the
        /// later remove.
        /// </summary>
        public void
        add_nx_on_event(_DGarraRex_VMSEvents_nx_on_eventEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // If Advise throws just after Init ran, the point stays held with an empty list;
                // the next add reuses it without Init, and removes loop over nothing.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_nx_on_eventDelegate = handler;
                // The new entry makes count one larger for the next remove; with this as the
                // second subscription overall, that remove reads count 2 and keeps the point.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one nx_on_event subscription equal to the handler. With one helper left in the
        /// list beforehand, this also releases the connection point.
        /// </summary>
        public void
        remove_nx_on_event(_DGarraRex_VMSEvents_nx_on_eventEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    // Every entry came from some add method, so the cast succeeds whichever event
                    // the entry belongs to; only the field test below tells events apart.
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_nx_on_eventDelegate && SinkHelper.m_nx_on_eventDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        // Example: two helpers of any events give count 2; removing one here skips
                        // the release, and the remaining helper keeps the point held.
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nxm_on_drag_enter through a new advised sink helper.
        /// </summary>
        public void
        add_nxm_on_drag_enter(_DGarraRex_VMSEvents_nxm_on_drag_enterEventHandler handler)
        {
            lock(this)
            {
                // The add methods test the point, while the remove methods test the list; Init
                // sets both and each release path clears both.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // Each Advise registers a distinct sink, so the connection point treats this
                // subscription as independent of all others, and its cookie identifies only this
                // helper.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_nxm_on_drag_enterDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one nxm_on_drag_enter subscription. Helpers for other events are skipped because
        /// their nxm_on_drag_enter field is not the handler.
        /// </summary>
        public void
        remove_nxm_on_drag_enter(_DGarraRex_VMSEvents_nxm_on_drag_enterEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // Only this event's field is compared; a handler for the same method and
                    // object added to nxm_on_drag_leave sits in a different field and is not
                    // matched here.
                    if (null != SinkHelper.m_nxm_on_drag_enterDelegate && SinkHelper.m_nxm_on_drag_enterDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // At this point the list is empty, so no sink listed by this provider
                            // remains on the point, and dropping the reference ends the provider's
                            // hold on it until a later add.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nxm_on_drag_leave. If Advise throws, nothing is listed.
        /// </summary>
        public void
        add_nxm_on_drag_leave(_DGarraRex_VMSEvents_nxm_on_drag_leaveEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                // Two adds of the same drag_leave delegate create two helpers here, two Advise
                // calls and two list entries; each needs its own remove.
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // A null handler still costs an Advise and a list entry; since removes skip null
                // fields, that entry stays until Dispose or the finalizer clears everything.
                SinkHelper.m_nxm_on_drag_leaveDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one nxm_on_drag_leave subscription, at most one per call.
        /// </summary>
        public void
        remove_nxm_on_drag_leave(_DGarraRex_VMSEvents_nxm_on_drag_leaveEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: [A] for this event plus [B] for nx_on_error makes count 2; removing A
                // unadvises one sink and keeps the point for B.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_nxm_on_drag_leaveDelegate && SinkHelper.m_nxm_on_drag_leaveDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // The cookie handed back is this helper's own; a second drag_leave
                        // subscription of the same handler keeps its sink and cookie.
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nxm_on_drag_drop with its own cookie.
        /// </summary>
        public void
        add_nxm_on_drag_drop(_DGarraRex_VMSEvents_nxm_on_drag_dropEventHandler handler)
        {
            // Under this lock the add is all-or-nothing as far as removes can see: they never
            // observe a helper listed without its cookie or its handler.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                // Storing the cookie on the helper ties it to the entry, so removing the entry and
                // unadvising it always use a matching pair.
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_nxm_on_drag_dropDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one nxm_on_drag_drop subscription whose delegate equals the handler. It is a
        /// no-op after Dispose.
        /// </summary>
        public void
        remove_nxm_on_drag_drop(_DGarraRex_VMSEvents_nxm_on_drag_dropEventHandler handler)
        {
            // Removes of any event share this lock with the adds, so the list cannot change
            // between reading count and the RemoveAt below.
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_nxm_on_drag_dropDelegate && SinkHelper.m_nxm_on_drag_dropDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // With the list null, the next remove of any event returns at once,
                            // and ReleaseConnectionPoint finds no point and does nothing.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_video_mirroring through a dedicated sink helper.
        /// </summary>
        public void
        add_TS_on_video_mirroring(_DGarraRex_VMSEvents_TS_on_video_mirroringEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                // The local's 0 is replaced by Advise; nothing reads it unless Advise returns
                // normally.
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_video_mirroringDelegate = handler;
                // This is the only place a TS_on_video_mirroring helper enters the list, and only
                // after Advise, cookie and delegate are all in place.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_video_mirroring subscription. When the list empties, both fields are
        /// cleared.
        /// </summary>
        public void
        remove_TS_on_video_mirroring(_DGarraRex_VMSEvents_TS_on_video_mirroringEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // Delegate Equals also matches a newly created delegate for the same method
                    // and object, so the caller need not keep the exact instance it added.
                    if (null != SinkHelper.m_TS_on_video_mirroringDelegate && SinkHelper.m_TS_on_video_mirroringDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Clearing the list together with the point keeps removes from walking
                            // entries whose cookies belong to a released point.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_video_exposure. The first add after a full release calls
        /// Init again.
        /// </summary>
        public void
        add_TS_on_video_exposure(_DGarraRex_VMSEvents_TS_on_video_exposureEventHandler handler)
        {
            lock(this)
            {
                // After a full release, this test sends the next add back through Init; the
                // container stored by the constructor is reused, not obtained again.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // Advise returns the cookie that later identifies this one sink; each call returns
                // its own cookie for its own helper.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_video_exposureDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_video_exposure subscription and unadvises it by its cookie.
        /// </summary>
        public void
        remove_TS_on_video_exposure(_DGarraRex_VMSEvents_TS_on_video_exposureEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                // The loop runs over the count read above; because of the break, no index past the
                // shortened list is ever read.
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_video_exposureDelegate && SinkHelper.m_TS_on_video_exposureDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // The release happens only when this call removed the list's last
                            // entry; earlier removes that left other entries never reach it.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_video_white_balance with a new advised sink helper.
        /// </summary>
        public void
        add_TS_on_video_white_balance(_DGarraRex_VMSEvents_TS_on_video_white_balanceEventHandler handler)
        {
            // The list and point change here only while this lock is held, the same lock every
            // remove method holds while it changes them.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // Only the white balance field is set; a remove of another event tests its own
                // field and passes this helper over.
                SinkHelper.m_TS_on_video_white_balanceDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes the first TS_on_video_white_balance subscription equal to the handler.
        /// </summary>
        public void
        remove_TS_on_video_white_balance(_DGarraRex_VMSEvents_TS_on_video_white_balanceEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                // Example: count 1 with a white_balance helper for A; removing B finds no match,
                // the loop ends, and the point stays held for A.
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_video_white_balanceDelegate && SinkHelper.m_TS_on_video_white_balanceDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise goes through the point that is still held; the release further
                        // down runs only afterwards.
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_video_flicker_less_control through its own Advise call.
        /// </summary>
        public void
        add_TS_on_video_flicker_less_control(_DGarraRex_VMSEvents_TS_on_video_flicker_less_controlEventHandler handler)
        {
            lock(this)
            {
                // Init sets both the point and a fresh list; without it, Advise below would be
                // called on a null point.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // The handler is stored on the helper after Advise; both steps are under the lock,
                // so no remove can see the helper in between.
                SinkHelper.m_TS_on_video_flicker_less_controlDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_video_flicker_less_control subscription. A handler that was never
        /// added changes nothing.
        /// </summary>
        public void
        remove_TS_on_video_flicker_less_control(_DGarraRex_VMSEvents_TS_on_video_flicker_less_controlEventHandler handler)
        {
            lock(this)
            {
                // A null list means the provider holds no connection point at all, so there is no
                // sink to look for.
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // A match needs a non-null field in this helper; helpers made by other add
                    // methods fail the first test and never reach Equals.
                    if (null != SinkHelper.m_TS_on_video_flicker_less_controlDelegate && SinkHelper.m_TS_on_video_flicker_less_controlDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_video_iris_control. The cookie is stored before the helper
        /// is listed.
        /// </summary>
        public void
        add_TS_on_video_iris_control(_DGarraRex_VMSEvents_TS_on_video_iris_controlEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                // Each subscription gets a fresh helper, so two handlers for
                // TS_on_video_iris_control are two separate sinks with separate cookies, not one
                // sink with two delegates.
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_video_iris_controlDelegate = handler;
                // After this, the entry count equals the number of live subscriptions across all
                // events, which is what the removes compare with 1.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_video_iris_control subscription. If it was the last helper, the
        /// connection point is released.
        /// </summary>
        public void
        remove_TS_on_video_iris_control(_DGarraRex_VMSEvents_TS_on_video_iris_controlEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 4 with the match at index 3; RemoveAt(3) leaves 3 entries,
                // Unadvise runs, and 4 is not 1, so the point stays.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_video_iris_controlDelegate && SinkHelper.m_TS_on_video_iris_controlDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Setting the list to null, not just leaving it empty, makes later
                            // removes return before they read any count.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nxm_on_mouse_move with a dedicated sink helper.
        /// </summary>
        public void
        add_nxm_on_mouse_move(_DGarraRex_VMSEvents_nxm_on_mouse_moveEventHandler handler)
        {
            lock(this)
            {
                // This null test and Init run under the lock, so a concurrent remove cannot
                // release the point between the test and the Advise below.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // The point holds one more advised sink after this call; the list gains the
                // matching entry three lines below.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_nxm_on_mouse_moveDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one nxm_on_mouse_move subscription, taking it out of the list before Unadvise.
        /// </summary>
        public void
        remove_nxm_on_mouse_move(_DGarraRex_VMSEvents_nxm_on_mouse_moveEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    // The cast applies to whatever sits at this index, whichever add placed it;
                    // the delegate test below decides whether it is a mouse move subscription.
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_nxm_on_mouse_moveDelegate && SinkHelper.m_nxm_on_mouse_moveDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        // The break also stops the loop from comparing later entries; a repeated
                        // handler further on stays subscribed.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_security_switch_state_changed through a new advised
        /// helper.
        /// </summary>
        public void
        add_TS_on_security_switch_state_changed(_DGarraRex_VMSEvents_TS_on_security_switch_state_changedEventHandler handler)
        {
            // Adds of different events, not just of this one, wait on each other here because they
            // share one lock object.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                // The stored cookie is the one ReleaseConnectionPoint will hand back if this
                // subscription is still listed at Dispose.
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_security_switch_state_changedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_security_switch_state_changed subscription whose delegate equals the
        /// handler.
        /// </summary>
        public void
        remove_TS_on_security_switch_state_changed(_DGarraRex_VMSEvents_TS_on_security_switch_state_changedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: [A] only, for this event; count is 1, index 0 matches, the entry is
                // removed and unadvised, and the point is released.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_security_switch_state_changedDelegate && SinkHelper.m_TS_on_security_switch_state_changedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // ReleaseComObject drops the runtime wrapper's hold on the point; the
                            // container itself is still referenced by this provider.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_armed_state_changed. Adding it twice means it must be
        /// removed twice.
        /// </summary>
        public void
        add_TS_on_armed_state_changed(_DGarraRex_VMSEvents_TS_on_armed_state_changedEventHandler handler)
        {
            lock(this)
            {
                // The point is looked up once and then shared by every later add of every event
                // until it is released again.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // Adding the same armed-state handler twice sets this field on two different
                // helpers, which is what makes two removes necessary.
                SinkHelper.m_TS_on_armed_state_changedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_armed_state_changed subscription. It returns early while no connection
        /// point is held.
        /// </summary>
        public void
        remove_TS_on_armed_state_changed(_DGarraRex_VMSEvents_TS_on_armed_state_changedEventHandler handler)
        {
            lock(this)
            {
                // The early return also means the cast and the Equals call below are only reached
                // while a list exists.
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_armed_state_changedDelegate && SinkHelper.m_TS_on_armed_state_changedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // Nulling the point right after its release means no later call can
                            // reach Unadvise or Advise on the released wrapper.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nxm_on_mouse_leave with its own cookie on the shared connection
        /// point.
        /// </summary>
        public void
        add_nxm_on_mouse_leave(_DGarraRex_VMSEvents_nxm_on_mouse_leaveEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                // The helper is the object the COM source calls back on; a new one per add is what
                // lets each subscription carry its own cookie.
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_nxm_on_mouse_leaveDelegate = handler;
                // Example: with two subscriptions already listed, this add makes three, and a
                // later remove of any one of them reads count 3 and keeps the point.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one nxm_on_mouse_leave subscription and unadvises it.
        /// </summary>
        public void
        remove_nxm_on_mouse_leave(_DGarraRex_VMSEvents_nxm_on_mouse_leaveEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // A helper whose mouse leave field is null is skipped before Equals is called,
                    // so a null field never leads to a call on a null reference.
                    if (null != SinkHelper.m_nxm_on_mouse_leaveDelegate && SinkHelper.m_nxm_on_mouse_leaveDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise tells the source to stop using this sink; after this method
                        // returns, the helper is no longer referenced by the list.
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_associated_cam through a dedicated sink helper.
        /// </summary>
        public void
        add_TS_on_associated_cam(_DGarraRex_VMSEvents_TS_on_associated_camEventHandler handler)
        {
            lock(this)
            {
                // Until the first add, the provider has only the container from its constructor;
                // this call is where the point is first obtained.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                // The cookie stays on the helper for the helper's whole time in the list; nothing
                // in this class changes it after this line.
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_associated_camDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes the first TS_on_associated_cam subscription equal to the handler.
        /// </summary>
        public void
        remove_TS_on_associated_cam(_DGarraRex_VMSEvents_TS_on_associated_camEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                // The bound is fixed before the loop; RemoveAt inside changes Count, but the
                // method breaks at once after it.
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_associated_camDelegate && SinkHelper.m_TS_on_associated_camDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Both fields are now null, the same state the provider starts in, so
                            // the next add behaves like the very first one.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_video_sharpness. The connection point is found first if
        /// none is held.
        /// </summary>
        public void
        add_TS_on_video_sharpness(_DGarraRex_VMSEvents_TS_on_video_sharpnessEventHandler handler)
        {
            // Holding the lock across the COM calls means another thread's add or remove on this
            // provider waits until Advise has returned.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // The field set here is the one remove_TS_on_video_sharpness compares, so this
                // helper can only be removed by that method or by the full release.
                SinkHelper.m_TS_on_video_sharpnessDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_video_sharpness subscription. If it was the only helper, the
        /// connection point is released.
        /// </summary>
        public void
        remove_TS_on_video_sharpness(_DGarraRex_VMSEvents_TS_on_video_sharpnessEventHandler handler)
        {
            lock(this)
            {
                // Also reached when the last subscription of another event was just removed, since
                // that cleared the list for every event.
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_video_sharpnessDelegate && SinkHelper.m_TS_on_video_sharpnessDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // The point is released here only after this call emptied the list, so
                            // a later Dispose has nothing left to release.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_camera_bcs with a new advised sink helper.
        /// </summary>
        public void
        add_TS_on_camera_bcs(_DGarraRex_VMSEvents_TS_on_camera_bcsEventHandler handler)
        {
            lock(this)
            {
                // A point left over from an earlier add is reused as is, so only the first add
                // after a release pays for the container lookup.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // Storing the handler on the helper is what later lets remove_TS_on_camera_bcs
                // recognise this entry by delegate equality.
                SinkHelper.m_TS_on_camera_bcsDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_camera_bcs subscription whose delegate equals the handler.
        /// </summary>
        public void
        remove_TS_on_camera_bcs(_DGarraRex_VMSEvents_TS_on_camera_bcsEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 2 with [bcs A, bcs A]; index 0 matches, leaving [bcs A], and
                // since 2 is not 1 the point is kept.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_camera_bcsDelegate && SinkHelper.m_TS_on_camera_bcsDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Only after this call does the source stop holding this sink; the list
                        // entry is already gone.
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_account_info through its own Advise call.
        /// </summary>
        public void
        add_TS_on_account_info(_DGarraRex_VMSEvents_TS_on_account_infoEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // The sink is registered under the lock, so the cookie returned here is stored on
                // the helper before any remove can run.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_account_infoDelegate = handler;
                // Example: a first add ever on this provider gives a list of one entry; removing
                // it later reads count 1 and releases the point.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_account_info subscription. A null handler matches nothing.
        /// </summary>
        public void
        remove_TS_on_account_info(_DGarraRex_VMSEvents_TS_on_account_infoEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // A null handler fails Equals against any stored delegate, so passing null
                    // finds nothing and changes nothing.
                    if (null != SinkHelper.m_TS_on_account_infoDelegate && SinkHelper.m_TS_on_account_infoDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // From here the provider is back to holding no point and no list,
                            // until the next add of any event.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_pa_wav_finished with a dedicated sink helper and cookie.
        /// </summary>
        public void
        add_TS_on_pa_wav_finished(_DGarraRex_VMSEvents_TS_on_pa_wav_finishedEventHandler handler)
        {
            lock(this)
            {
                // Init is reached only from here and the other add methods, always under the lock,
                // so the lookup is never run twice in parallel.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // One more sink now sits on the point; the count the next remove reads grows by
                // one once the helper is listed.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_pa_wav_finishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_pa_wav_finished subscription and hands its cookie back.
        /// </summary>
        public void
        remove_TS_on_pa_wav_finished(_DGarraRex_VMSEvents_TS_on_pa_wav_finishedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 3 and no helper for this event; the loop checks indexes 0, 1 and
                // 2, matches none, and returns with all three still advised.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_pa_wav_finishedDelegate && SinkHelper.m_TS_on_pa_wav_finishedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // The cookie from the matching add is handed back, so the source drops
                        // exactly this sink and no other.
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_log_file_finished. If Advise throws, the list is
        /// unchanged.
        /// </summary>
        public void
        add_TS_on_log_file_finished(_DGarraRex_VMSEvents_TS_on_log_file_finishedEventHandler handler)
        {
            // The lock is held for the whole add, including the COM calls, so callers on other
            // threads can wait here while Advise runs.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_log_file_finishedDelegate = handler;
                // Being last, the list insert happens only when every earlier step succeeded; an
                // exception before it leaves no entry behind.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes the first TS_on_log_file_finished subscription equal to the handler.
        /// </summary>
        public void
        remove_TS_on_log_file_finished(_DGarraRex_VMSEvents_TS_on_log_file_finishedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // The non-null test runs first, so Equals is only called on a delegate this
                    // event's add actually stored.
                    if (null != SinkHelper.m_TS_on_log_file_finishedDelegate && SinkHelper.m_TS_on_log_file_finishedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // The list is dropped rather than kept empty, so the null test at the
                            // top of every remove now returns at once.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_recording_info through a new advised sink helper.
        /// </summary>
        public void
        add_TS_on_recording_info(_DGarraRex_VMSEvents_TS_on_recording_infoEventHandler handler)
        {
            lock(this)
            {
                // The container from the constructor is queried here, and only while no point is
                // held.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // Only this event's field carries the handler; the other event fields of this
                // helper are not assigned by this method.
                SinkHelper.m_TS_on_recording_infoDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_recording_info subscription. Subscriptions to other events keep the
        /// connection point.
        /// </summary>
        public void
        remove_TS_on_recording_info(_DGarraRex_VMSEvents_TS_on_recording_infoEventHandler handler)
        {
            lock(this)
            {
                // A null list here stands for zero subscriptions of every event, not only of
                // TS_on_recording_info.
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_recording_infoDelegate && SinkHelper.m_TS_on_recording_infoDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // Releasing only when the list empties keeps one point in use for all
                            // events while any subscription remains.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_recording_info_changed with its own cookie.
        /// </summary>
        public void
        add_TS_on_recording_info_changed(_DGarraRex_VMSEvents_TS_on_recording_info_changedEventHandler handler)
        {
            lock(this)
            {
                // Example: the first add ever finds a null point and calls Init, which returns
                // with a point and an empty list; the helper then becomes entry 0.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // Advise is the step that connects the helper to the source; everything before it
                // only prepares local state.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_recording_info_changedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_recording_info_changed subscription whose delegate equals the handler.
        /// </summary>
        public void
        remove_TS_on_recording_info_changed(_DGarraRex_VMSEvents_TS_on_recording_info_changedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // Helpers for TS_on_recording_info use a different field, so removing a
                    // recording-info handler never takes a recording-info-changed entry, and the
                    // reverse.
                    if (null != SinkHelper.m_TS_on_recording_info_changedDelegate && SinkHelper.m_TS_on_recording_info_changedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Clearing both fields here mirrors Init, which sets both; the list
                            // and the point come and go together.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_100_fps_recording_received through a dedicated sink
        /// helper.
        /// </summary>
        public void
        add_TS_on_100_fps_recording_received(_DGarraRex_VMSEvents_TS_on_100_fps_recording_receivedEventHandler handler)
        {
            // Without this lock, two adds could append to the ArrayList at the same time, and
            // ArrayList is not synchronised for concurrent writers.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                // Writing the cookie to the helper before listing it matters for the full release,
                // which reads the cookie of every listed helper.
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_100_fps_recording_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_100_fps_recording_received subscription. When the list empties, the
        /// connection point is released.
        /// </summary>
        public void
        remove_TS_on_100_fps_recording_received(_DGarraRex_VMSEvents_TS_on_100_fps_recording_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 2 with [100 fps A, nx_on_event B]; removing A matches index 0,
                // RemoveAt leaves [B], and the point stays for B.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_100_fps_recording_receivedDelegate && SinkHelper.m_TS_on_100_fps_recording_receivedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // A later add sees this null and starts over through Init.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_com_port_setting_recevied. The name is used here exactly
        /// as the event interface spells it.
        /// </summary>
        public void
        add_TS_on_com_port_setting_recevied(_DGarraRex_VMSEvents_TS_on_com_port_setting_receviedEventHandler handler)
        {
            lock(this)
            {
                // Example: after the only subscription of any event was removed, this test finds
                // null and the lookup runs again before Advise.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // Only the com port setting field is set on this helper, under the same spelling
                // the remove method compares.
                SinkHelper.m_TS_on_com_port_setting_receviedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_com_port_setting_recevied subscription, at most one per call.
        /// </summary>
        public void
        remove_TS_on_com_port_setting_recevied(_DGarraRex_VMSEvents_TS_on_com_port_setting_receviedEventHandler handler)
        {
            lock(this)
            {
                // No list, no subscription to remove; the method neither looks anything up nor
                // throws for a handler that was never added.
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_com_port_setting_receviedDelegate && SinkHelper.m_TS_on_com_port_setting_receviedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // The release happens inside the lock, so no add can start Advise on
                            // the point while it is being released.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_com_port_run_time_data_received with a new advised helper.
        /// </summary>
        public void
        add_TS_on_com_port_run_time_data_received(_DGarraRex_VMSEvents_TS_on_com_port_run_time_data_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                // A helper made here is referenced by the list and, once advised, by the source,
                // until its remove or the full release.
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // The delegate is the only thing that tells this entry apart from other helpers
                // when a remove searches the list.
                SinkHelper.m_TS_on_com_port_run_time_data_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_com_port_run_time_data_received subscription and unadvises it.
        /// </summary>
        public void
        remove_TS_on_com_port_run_time_data_received(_DGarraRex_VMSEvents_TS_on_com_port_run_time_data_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    // Entries of every event pass through this cast; the event is decided only by
                    // which delegate field the test below reads.
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_com_port_run_time_data_receivedDelegate && SinkHelper.m_TS_on_com_port_run_time_data_receivedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // This runs only when the match was the only entry, so no other listed
                            // sink of any event is left on the point.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_search_com_port_data_file_generated through its own Advise
        /// call.
        /// </summary>
        public void
        add_TS_on_search_com_port_data_file_generated(_DGarraRex_VMSEvents_TS_on_search_com_port_data_file_generatedEventHandler handler)
        {
            lock(this)
            {
                // The field is null before the first add and after each full release; in both
                // cases Init supplies a point and a new list.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // If Advise throws here, the exception leaves the method with the helper never
                // listed and the cookie never stored.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_search_com_port_data_file_generatedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes the first TS_on_search_com_port_data_file_generated subscription equal to the
        /// handler.
        /// </summary>
        public void
        remove_TS_on_search_com_port_data_file_generated(_DGarraRex_VMSEvents_TS_on_search_com_port_data_file_generatedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 5, match at index 4, the last entry; RemoveAt(4) leaves 4 and the
                // point stays.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_search_com_port_data_file_generatedDelegate && SinkHelper.m_TS_on_search_com_port_data_file_generatedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise is handed the cookie this entry got in its add; the list no
                        // longer contains the entry at this point.
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_osd_link_clicked with a dedicated sink helper.
        /// </summary>
        public void
        add_TS_on_osd_link_clicked(_DGarraRex_VMSEvents_TS_on_osd_link_clickedEventHandler handler)
        {
            // The lock is taken on this provider instance, so adds to two different providers do
            // not block each other.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // Example: adding a handler for TS_on_osd_link_clicked twice sets this field on
                // two helpers with two cookies, and count rises by two.
                SinkHelper.m_TS_on_osd_link_clickedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_osd_link_clicked subscription. It is a no-op while nothing is
        /// subscribed.
        /// </summary>
        public void
        remove_TS_on_osd_link_clicked(_DGarraRex_VMSEvents_TS_on_osd_link_clickedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // The count is taken once, under the lock, so no add can grow the list while this
                // loop runs.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_osd_link_clickedDelegate && SinkHelper.m_TS_on_osd_link_clickedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // After this line the next remove returns at its first test and the
                            // next add runs Init.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_dialback_authentication_request through a new advised
        /// helper.
        /// </summary>
        public void
        add_TS_on_dialback_authentication_request(_DGarraRex_VMSEvents_TS_on_dialback_authentication_requestEventHandler handler)
        {
            lock(this)
            {
                // Every add method reaches Init through this same null test and no other way.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // The point receives this helper as a new sink; its cookie is distinct from those
                // of helpers already listed.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_dialback_authentication_requestDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_dialback_authentication_request subscription whose delegate equals the
        /// handler.
        /// </summary>
        public void
        remove_TS_on_dialback_authentication_request(_DGarraRex_VMSEvents_TS_on_dialback_authentication_requestEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 1 holding a TS_on_osd_link_clicked helper; removing a dialback
                // handler finds no match and leaves the point held.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_dialback_authentication_requestDelegate && SinkHelper.m_TS_on_dialback_authentication_requestDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // The matched sink is unadvised through the same point that advised it,
                        // since the point is only replaced after a full release.
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_available_mx_digital_zoom_ratio_received with its own
        /// cookie.
        /// </summary>
        public void
        add_TS_on_available_mx_digital_zoom_ratio_received(_DGarraRex_VMSEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler handler)
        {
            lock(this)
            {
                // If a release cleared the point, this is where the provider connects again to the
                // same container object.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_available_mx_digital_zoom_ratio_receivedDelegate = handler;
                // The entry is listed only now, after its cookie and handler are set, so any
                // remove that finds it can Unadvise it.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_available_mx_digital_zoom_ratio_received subscription. If it was the
        /// last helper, the connection point is released.
        /// </summary>
        public void
        remove_TS_on_available_mx_digital_zoom_ratio_received(_DGarraRex_VMSEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // Matching reads this event's field only, so an entry for any other event
                    // never matches, even if it wraps the same method.
                    if (null != SinkHelper.m_TS_on_available_mx_digital_zoom_ratio_receivedDelegate && SinkHelper.m_TS_on_available_mx_digital_zoom_ratio_receivedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // The release waits for the moment this call emptied the list; while
                            // any other entry is listed, the point is kept.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_req_resolution_changed. Init runs first when no connection
        /// point is held.
        /// </summary>
        public void
        add_TS_on_req_resolution_changed(_DGarraRex_VMSEvents_TS_on_req_resolution_changedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                // A fresh helper per add keeps subscriptions independent: removing one resolution
                // handler never touches another's sink.
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // Example: adding R1 and R2 for this event sets this field on two helpers;
                // removing R1 then matches only the first.
                SinkHelper.m_TS_on_req_resolution_changedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_req_resolution_changed subscription and hands its cookie back.
        /// </summary>
        public void
        remove_TS_on_req_resolution_changed(_DGarraRex_VMSEvents_TS_on_req_resolution_changedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 2 with [R1, R2]; removing R2 skips index 0, matches index 1, and
                // 2 is not 1, so the point stays for R1.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_req_resolution_changedDelegate && SinkHelper.m_TS_on_req_resolution_changedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Nulling here, inside the lock, means no other remove can see an
                            // empty list between this release and the clearing.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_event_suspension_received_event through a dedicated sink
        /// helper.
        /// </summary>
        public void
        add_TS_on_event_suspension_received_event(_DGarraRex_VMSEvents_TS_on_event_suspension_received_eventEventHandler handler)
        {
            lock(this)
            {
                // Holding the lock around Init means a remove cannot clear the fields while Init
                // is still setting them.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // The point keeps this helper advised after the add returns; the list entry is
                // what lets this provider find it again.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_event_suspension_received_eventDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes the first TS_on_event_suspension_received_event subscription equal to the
        /// handler.
        /// </summary>
        public void
        remove_TS_on_event_suspension_received_event(_DGarraRex_VMSEvents_TS_on_event_suspension_received_eventEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // Example: stored delegate made from method M on object O; passing a new
                    // delegate for M on O matches, one for M on a different object does not.
                    if (null != SinkHelper.m_TS_on_event_suspension_received_eventDelegate && SinkHelper.m_TS_on_event_suspension_received_eventDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        // Leaving the loop here ends the method; no second Unadvise and no second
                        // release can happen in one call.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_setting_saved with a new advised helper.
        /// </summary>
        public void
        add_TS_on_setting_saved(_DGarraRex_VMSEvents_TS_on_setting_savedEventHandler handler)
        {
            // Every add follows the same order under this lock: Init if needed, new helper,
            // Advise, cookie, handler, list insert.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // The helper holds the handler and the list holds the helper, so the handler stays
                // referenced until its remove or the full release.
                SinkHelper.m_TS_on_setting_savedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_setting_saved subscription. A handler that was never added changes
        /// nothing.
        /// </summary>
        public void
        remove_TS_on_setting_saved(_DGarraRex_VMSEvents_TS_on_setting_savedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: [A, A, B] for this event gives count 3; removing B passes indexes 0 and
                // 1, matches 2, and leaves [A, A].
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_setting_savedDelegate && SinkHelper.m_TS_on_setting_savedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // This releases the wrapper only; the stored container reference is
                            // left as is for the next Init.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_hdd_state_changed through its own Advise call.
        /// </summary>
        public void
        add_TS_on_hdd_state_changed(_DGarraRex_VMSEvents_TS_on_hdd_state_changedEventHandler handler)
        {
            lock(this)
            {
                // Subscribing to different events one after another reuses one point; only the
                // first of them calls Init.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // Advise runs with the lock held, so the stored list and point cannot change while
                // the source registers the sink.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_hdd_state_changedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_hdd_state_changed subscription whose delegate equals the handler.
        /// </summary>
        public void
        remove_TS_on_hdd_state_changed(_DGarraRex_VMSEvents_TS_on_hdd_state_changedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // count is the number of subscriptions of all events right now, not of
                // TS_on_hdd_state_changed alone.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_hdd_state_changedDelegate && SinkHelper.m_TS_on_hdd_state_changedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Example: two HDD subscriptions of handler H; this Unadvise hands back
                        // only the first one's cookie, and the second stays advised.
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_video_day_night_mode with a dedicated sink helper and
        /// cookie.
        /// </summary>
        public void
        add_TS_on_video_day_night_mode(_DGarraRex_VMSEvents_TS_on_video_day_night_modeEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                // Until Advise below, the helper is known only to this method; its cookie field is
                // filled right after.
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_video_day_night_modeDelegate = handler;
                // Example: the first add after Dispose lists this helper as entry 0 of a new list
                // created by Init.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_video_day_night_mode subscription. When the list empties, both fields
        /// are cleared.
        /// </summary>
        public void
        remove_TS_on_video_day_night_mode(_DGarraRex_VMSEvents_TS_on_video_day_night_modeEventHandler handler)
        {
            lock(this)
            {
                // After the last remove of any event or after Dispose, this test ends the call at
                // once.
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_video_day_night_modeDelegate && SinkHelper.m_TS_on_video_day_night_modeDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // This drops the last reference this provider holds to the point; the
                            // next add of any event obtains one again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_video_sense_up_feature through a new advised helper.
        /// </summary>
        public void
        add_TS_on_video_sense_up_feature(_DGarraRex_VMSEvents_TS_on_video_sense_up_featureEventHandler handler)
        {
            // Locking this instance means adds and removes run one at a time per provider,
            // whichever of the events they serve.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                // The cookie is tied to this helper alone; no other entry shares it, so Unadvise
                // by this value drops just this sink.
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_video_sense_up_featureDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_video_sense_up_feature subscription and unadvises it.
        /// </summary>
        public void
        remove_TS_on_video_sense_up_feature(_DGarraRex_VMSEvents_TS_on_video_sense_up_featureEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    // The index picks an entry of any event; only the sense-up field test below
                    // tells whether this remove owns it.
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_video_sense_up_featureDelegate && SinkHelper.m_TS_on_video_sense_up_featureDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        // Example: [S, S] with count 2; index 0 matches and the loop ends, leaving
                        // [S] and the point held.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_video_auto_iris_sensitivity with its own cookie.
        /// </summary>
        public void
        add_TS_on_video_auto_iris_sensitivity(_DGarraRex_VMSEvents_TS_on_video_auto_iris_sensitivityEventHandler handler)
        {
            lock(this)
            {
                // When Init succeeds, the point and an empty list exist from here on, and the list
                // insert below has a list to append to.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // This field is separate from the iris control field, so auto iris and iris
                // control subscriptions never match each other's removes.
                SinkHelper.m_TS_on_video_auto_iris_sensitivityDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes the first TS_on_video_auto_iris_sensitivity subscription equal to the handler.
        /// </summary>
        public void
        remove_TS_on_video_auto_iris_sensitivity(_DGarraRex_VMSEvents_TS_on_video_auto_iris_sensitivityEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // The count snapshot includes helpers of all events; matching below narrows it to
                // auto iris sensitivity entries.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_video_auto_iris_sensitivityDelegate && SinkHelper.m_TS_on_video_auto_iris_sensitivityDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // Reached only when the removed entry was the last one; the point is
                            // released right after its last listed sink was unadvised.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_external_cam_properties_received through a dedicated sink
        /// helper.
        /// </summary>
        public void
        add_TS_on_external_cam_properties_received(_DGarraRex_VMSEvents_TS_on_external_cam_properties_receivedEventHandler handler)
        {
            // One provider serialises its subscription changes through this lock, including the
            // COM calls made while it is held.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // Example: with two subscriptions already advised, this Advise adds a third sink
                // on the same point and returns its own cookie.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_external_cam_properties_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_external_cam_properties_received subscription. It returns early after
        /// Dispose.
        /// </summary>
        public void
        remove_TS_on_external_cam_properties_received(_DGarraRex_VMSEvents_TS_on_external_cam_properties_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // This field is distinct from the one used for
                    // TS_on_external_cam_properties_with_cam_id_feature_id_received, so the two
                    // events never match each other.
                    if (null != SinkHelper.m_TS_on_external_cam_properties_receivedDelegate && SinkHelper.m_TS_on_external_cam_properties_receivedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // Clearing the point lets the next add find it null and call Init.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_pa_setting_received with a new advised helper.
        /// </summary>
        public void
        add_TS_on_pa_setting_received(_DGarraRex_VMSEvents_TS_on_pa_setting_receivedEventHandler handler)
        {
            lock(this)
            {
                // The point is obtained lazily, so a provider that never gets an add never calls
                // into the container.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_pa_setting_receivedDelegate = handler;
                // The helper is appended behind existing entries of every event; the entries
                // already listed keep their positions.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_pa_setting_received subscription whose delegate equals the handler.
        /// </summary>
        public void
        remove_TS_on_pa_setting_received(_DGarraRex_VMSEvents_TS_on_pa_setting_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 2 with [pa setting P, set pa ack Q]; removing P matches index 0
                // and leaves [Q].
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_pa_setting_receivedDelegate && SinkHelper.m_TS_on_pa_setting_receivedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise runs after the entry left the list; the cookie is read from the
                        // local helper reference, not from the list.
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_set_pa_setting_ack through its own Advise call.
        /// </summary>
        public void
        add_TS_on_set_pa_setting_ack(_DGarraRex_VMSEvents_TS_on_set_pa_setting_ackEventHandler handler)
        {
            lock(this)
            {
                // A null point means no sink of any event is advised; Init supplies the point and
                // the list the insert below needs.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                // The cookie is kept on the helper rather than in a separate table, so the entry
                // carries everything a remove needs.
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_set_pa_setting_ackDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_set_pa_setting_ack subscription. If it was the only helper, the
        /// connection point is released.
        /// </summary>
        public void
        remove_TS_on_set_pa_setting_ack(_DGarraRex_VMSEvents_TS_on_set_pa_setting_ackEventHandler handler)
        {
            lock(this)
            {
                // Removing before any add returns here, since the constructor sets up no list.
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_set_pa_setting_ackDelegate && SinkHelper.m_TS_on_set_pa_setting_ackDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // The wrapper is released inside the lock, so no add can use the point
                            // while it is released.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_remote_pa_status_received with a dedicated sink helper.
        /// </summary>
        public void
        add_TS_on_remote_pa_status_received(_DGarraRex_VMSEvents_TS_on_remote_pa_status_receivedEventHandler handler)
        {
            // This lock covers Init too, so the lookup and the first Advise happen as one step as
            // seen by other callers.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // Once a point is held, Advise is the only COM call in the add; the steps after it
                // only touch this provider's own fields.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_remote_pa_status_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_remote_pa_status_received subscription and hands its cookie back.
        /// </summary>
        public void
        remove_TS_on_remote_pa_status_received(_DGarraRex_VMSEvents_TS_on_remote_pa_status_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // The handler must equal this event's stored delegate; helpers for
                    // TS_on_pa_setting_received or TS_on_set_pa_setting_ack never match.
                    if (null != SinkHelper.m_TS_on_remote_pa_status_receivedDelegate && SinkHelper.m_TS_on_remote_pa_status_receivedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        // The loop ends after one removal, so a handler subscribed twice to this
                        // event keeps one subscription.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_external_cam_properties_with_cam_id_feature_id_received
        /// through a new advised helper.
        /// </summary>
        public void
        add_TS_on_external_cam_properties_with_cam_id_feature_id_received(_DGarraRex_VMSEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler handler)
        {
            lock(this)
            {
                // Example: after Dispose the point is null, so this add looks it up again and the
                // provider takes subscriptions once more.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // The handler lands in this event's own field, so only its remove method or the
                // full release takes this entry away.
                SinkHelper.m_TS_on_external_cam_properties_with_cam_id_feature_id_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes the first TS_on_external_cam_properties_with_cam_id_feature_id_received
        /// subscription equal to the handler.
        /// </summary>
        public void
        remove_TS_on_external_cam_properties_with_cam_id_feature_id_received(_DGarraRex_VMSEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 3, the match is at index 2; RemoveAt(2) leaves 2 entries, and the
                // point stays.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_external_cam_properties_with_cam_id_feature_id_receivedDelegate && SinkHelper.m_TS_on_external_cam_properties_with_cam_id_feature_id_receivedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // This release runs only when count was 1, that is, when this entry
                            // was the only subscription left.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_audio_source_settings_received with its own cookie.
        /// </summary>
        public void
        add_TS_on_audio_source_settings_received(_DGarraRex_VMSEvents_TS_on_audio_source_settings_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                // The helper created here becomes the sink for a single subscription; it is never
                // shared with another add.
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_audio_source_settings_receivedDelegate = handler;
                // Example: first subscription on a new provider: Init runs, Advise returns a
                // cookie, and this insert makes the list hold just the audio helper.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_audio_source_settings_received subscription. A null handler matches
        /// nothing.
        /// </summary>
        public void
        remove_TS_on_audio_source_settings_received(_DGarraRex_VMSEvents_TS_on_audio_source_settings_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // The null check keeps helpers of other events out of the comparison; the
                    // Equals call only runs on a stored audio source handler.
                    if (null != SinkHelper.m_TS_on_audio_source_settings_receivedDelegate && SinkHelper.m_TS_on_audio_source_settings_receivedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Once both fields are null, Dispose calling ReleaseConnectionPoint
                            // finds no point and returns.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to nxm_on_drag_over through a dedicated sink helper.
        /// </summary>
        public void
        add_nxm_on_drag_over(_DGarraRex_VMSEvents_nxm_on_drag_overEventHandler handler)
        {
            lock(this)
            {
                // Other drag events share the same point; a drag over add after a drag enter add
                // skips Init.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // The cookie returned here is stored on the helper on the next line and later
                // handed to Unadvise unchanged.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_nxm_on_drag_overDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one nxm_on_drag_over subscription whose delegate equals the handler.
        /// </summary>
        public void
        remove_nxm_on_drag_over(_DGarraRex_VMSEvents_nxm_on_drag_overEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // Entries from the other drag events fail this test because their handlers sit
                    // in other fields of the helper.
                    if (null != SinkHelper.m_nxm_on_drag_overDelegate && SinkHelper.m_nxm_on_drag_overDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // Reached only when this drag over subscription was the last entry of
                            // any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_download_ptz_driver_completed with a new advised helper.
        /// </summary>
        public void
        add_TS_on_download_ptz_driver_completed(_DGarraRex_VMSEvents_TS_on_download_ptz_driver_completedEventHandler handler)
        {
            // The same lock object guards all events, so two subscriptions can never be added at
            // the same moment on one provider.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // Example: subscribing handler D adds one helper with this field set; a later
                // remove of D finds it by this field.
                SinkHelper.m_TS_on_download_ptz_driver_completedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_download_ptz_driver_completed subscription. When the list empties, the
        /// connection point is released.
        /// </summary>
        public void
        remove_TS_on_download_ptz_driver_completed(_DGarraRex_VMSEvents_TS_on_download_ptz_driver_completedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 1 and the entry belongs to this event with handler D; removing D
                // empties the list and releases the point.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_download_ptz_driver_completedDelegate && SinkHelper.m_TS_on_download_ptz_driver_completedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // The matching sink's cookie is handed back before any release, while the
                        // point is still held.
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_associated_fisheye_changed through its own Advise call.
        /// </summary>
        public void
        add_TS_on_associated_fisheye_changed(_DGarraRex_VMSEvents_TS_on_associated_fisheye_changedEventHandler handler)
        {
            lock(this)
            {
                // Init also starts the list as a new, empty one; it is the only place the list is
                // created.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // Every add, whatever its event, registers one sink on this same point; the
                // provider holds one point at a time.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_associated_fisheye_changedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_associated_fisheye_changed subscription and unadvises it.
        /// </summary>
        public void
        remove_TS_on_associated_fisheye_changed(_DGarraRex_VMSEvents_TS_on_associated_fisheye_changedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    // The entry at this index might be a fisheye subscription or any other; the
                    // cast only restores the helper type.
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_associated_fisheye_changedDelegate && SinkHelper.m_TS_on_associated_fisheye_changedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // The fisheye entry was the only entry; with it gone, nothing keeps
                            // the provider connected to the point.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_intrusion_area_received with a dedicated sink helper and
        /// cookie.
        /// </summary>
        public void
        add_TS_on_intrusion_area_received(_DGarraRex_VMSEvents_TS_on_intrusion_area_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                // A new helper per add means the number of listed helpers grows by exactly one on
                // each successful add.
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_intrusion_area_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes the first TS_on_intrusion_area_received subscription equal to the handler.
        /// </summary>
        public void
        remove_TS_on_intrusion_area_received(_DGarraRex_VMSEvents_TS_on_intrusion_area_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_intrusion_area_receivedDelegate && SinkHelper.m_TS_on_intrusion_area_receivedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        // Ending the loop right after the removal keeps the index within the
                        // shortened list.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_missing_object_area_received through a new advised helper.
        /// </summary>
        public void
        add_TS_on_missing_object_area_received(_DGarraRex_VMSEvents_TS_on_missing_object_area_receivedEventHandler handler)
        {
            lock(this)
            {
                // Testing the point inside the lock means this add either reuses a point another
                // add obtained or obtains it itself.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // The connection point now holds a reference to this helper as a sink until it is
                // unadvised.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_missing_object_area_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_missing_object_area_received subscription, at most one per call.
        /// </summary>
        public void
        remove_TS_on_missing_object_area_received(_DGarraRex_VMSEvents_TS_on_missing_object_area_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 2 with [intrusion I, missing object M]; removing M skips index 0
                // and matches index 1, leaving [I].
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_missing_object_area_receivedDelegate && SinkHelper.m_TS_on_missing_object_area_receivedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // When count was 1, the release follows the last Unadvise, so no
                            // listed sink of this provider remains on the point.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_line_crossing_line_received with its own cookie.
        /// </summary>
        public void
        add_TS_on_line_crossing_line_received(_DGarraRex_VMSEvents_TS_on_line_crossing_line_receivedEventHandler handler)
        {
            // Taking the lock before testing the point keeps the test and the Init call from being
            // split by another thread.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                // The value written here is what the later remove passes to Unadvise; it is not
                // changed while the entry is listed.
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_line_crossing_line_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_line_crossing_line_received subscription whose delegate equals the
        /// handler.
        /// </summary>
        public void
        remove_TS_on_line_crossing_line_received(_DGarraRex_VMSEvents_TS_on_line_crossing_line_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 1 with a line crossing helper for L; removing L releases the
                // point, removing any other handler leaves it.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_line_crossing_line_receivedDelegate && SinkHelper.m_TS_on_line_crossing_line_receivedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // After this release the next add of line crossing or of any other
                            // event goes through Init again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_finish_camera_properties_event_received through a
        /// dedicated sink helper.
        /// </summary>
        public void
        add_TS_on_finish_camera_properties_event_received(_DGarraRex_VMSEvents_TS_on_finish_camera_properties_event_receivedEventHandler handler)
        {
            lock(this)
            {
                // Example: a remove emptied the list a moment ago; this add finds null, calls
                // Init, and advises on the point it gets back.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // Advise needs the point obtained above, which is why the null test and Init come
                // first.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_finish_camera_properties_event_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_finish_camera_properties_event_received subscription. If it was the
        /// last helper, the connection point is released.
        /// </summary>
        public void
        remove_TS_on_finish_camera_properties_event_received(_DGarraRex_VMSEvents_TS_on_finish_camera_properties_event_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // A null field here means this helper was made by another add; it is skipped
                    // without calling Equals.
                    if (null != SinkHelper.m_TS_on_finish_camera_properties_event_receivedDelegate && SinkHelper.m_TS_on_finish_camera_properties_event_receivedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // The list goes away with the point, so no entry outlives the point it
                            // was advised on.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_min_software_version_received with a new advised helper.
        /// </summary>
        public void
        add_TS_on_min_software_version_received(_DGarraRex_VMSEvents_TS_on_min_software_version_receivedEventHandler handler)
        {
            lock(this)
            {
                // Example: the first add on a new provider calls Init here; the second add, of
                // this or any event, skips it.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_min_software_version_receivedDelegate = handler;
                // The append is the last step, so the count the next remove reads includes this
                // subscription only if Advise succeeded.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_min_software_version_received subscription and hands its cookie back.
        /// </summary>
        public void
        remove_TS_on_min_software_version_received(_DGarraRex_VMSEvents_TS_on_min_software_version_receivedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 2 with [min version V, playback thumbnail T]; removing V leaves
                // [T] and keeps the point.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_min_software_version_receivedDelegate && SinkHelper.m_TS_on_min_software_version_receivedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // The cookie handed back belongs to the matched helper only; other min
                        // version subscriptions stay advised.
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_playback_thumbnail_received_event through its own Advise
        /// call.
        /// </summary>
        public void
        add_TS_on_playback_thumbnail_received_event(_DGarraRex_VMSEvents_TS_on_playback_thumbnail_received_eventEventHandler handler)
        {
            // Lock, lookup, Advise and insert form one unit; the remove methods rely on never
            // seeing an entry without its cookie.
            lock(this)
            {
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // The point returns a new cookie for this sink; it is kept until the matching
                // remove or the full release hands it back.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_playback_thumbnail_received_eventDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes the first TS_on_playback_thumbnail_received_event subscription equal to the
        /// handler.
        /// </summary>
        public void
        remove_TS_on_playback_thumbnail_received_event(_DGarraRex_VMSEvents_TS_on_playback_thumbnail_received_eventEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // Example: stored delegate for method P on object O; passing a delegate for P
                    // on O again matches, passing one for P on another object does not.
                    if (null != SinkHelper.m_TS_on_playback_thumbnail_received_eventDelegate && SinkHelper.m_TS_on_playback_thumbnail_received_eventDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // From here on, a remove of any event returns early until the next
                            // add.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_va_enabled_changed with a dedicated sink helper.
        /// </summary>
        public void
        add_TS_on_va_enabled_changed(_DGarraRex_VMSEvents_TS_on_va_enabled_changedEventHandler handler)
        {
            lock(this)
            {
                // Init runs only when no point is held, and it sets the point, so later adds skip
                // it until the next release.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                // Example: adding E twice to this event gives two helpers with this field set to
                // E; two removes of E are needed to clear both.
                SinkHelper.m_TS_on_va_enabled_changedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_va_enabled_changed subscription. A handler that was never added
        /// changes nothing.
        /// </summary>
        public void
        remove_TS_on_va_enabled_changed(_DGarraRex_VMSEvents_TS_on_va_enabled_changedEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 1 with [E]; removing E takes index 0 and, since count is 1,
                // releases the point.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_va_enabled_changedDelegate && SinkHelper.m_TS_on_va_enabled_changedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            // This is the same release ReleaseConnectionPoint makes, done here for
                            // the single helper that was left.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to TS_on_trace_log_data_received_event through a new advised
        /// helper.
        /// </summary>
        public void
        add_TS_on_trace_log_data_received_event(_DGarraRex_VMSEvents_TS_on_trace_log_data_received_eventEventHandler handler)
        {
            lock(this)
            {
                // The test here is on the point; after Dispose it is null, so even a disposed
                // provider connects again on its next add.
                if (null == this.m_ConnectionPoint)
                    Init();
                _DGarraRex_VMSEvents_SinkHelper SinkHelper = new _DGarraRex_VMSEvents_SinkHelper();
                int Cookie = 0;
                // Once advised, this helper stays registered with the source until its remove or
                // the full release in Dispose or the finalizer.
                this.m_ConnectionPoint.Advise(SinkHelper, out Cookie);
                SinkHelper.m_dwCookie = Cookie;
                SinkHelper.m_TS_on_trace_log_data_received_eventDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
        }

        /// <summary>
        /// Removes one TS_on_trace_log_data_received_event subscription. When the list empties, the
        /// connection point is released and both fields are cleared.
        /// </summary>
        public void
        remove_TS_on_trace_log_data_received_event(_DGarraRex_VMSEvents_TS_on_trace_log_data_received_eventEventHandler handler)
        {
            lock(this)
            {
                if (null == this.m_aEventSinkHelpers) return;
                // Example: count 3 with the trace log entry at index 0; RemoveAt(0) moves the
                // other two down to indexes 0 and 1.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DGarraRex_VMSEvents_SinkHelper SinkHelper = (_DGarraRex_VMSEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (null != SinkHelper.m_TS_on_trace_log_data_received_eventDelegate && SinkHelper.m_TS_on_trace_log_data_received_eventDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        if (1 == count)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        // One match, one removal; the loop never removes a second trace log entry
                        // in the same call.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization. It takes
        /// the same release path as Dispose.
        /// </summary>
        ~_DGarraRex_VMSEvents_EventProvider()
        {
            // Takes no lock, unlike the add and remove methods.
            try
            {
                // Any exception from Unadvise or ReleaseComObject is caught and dropped below, so
                // the finalizer itself never throws.
                ReleaseConnectionPoint();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unadvises every remaining sink and then releases the connection point. A second call
        /// finds m_ConnectionPoint null and does nothing.
        /// </summary>
        private void ReleaseConnectionPoint()
        {
            // A null point means the release already happened, through Dispose, the finalizer or
            // the last remove, so the whole body is skipped.
            if (null != this.m_ConnectionPoint)
            {
                // The list can be null while a connection point is held only if an earlier step
                // threw partway. This check keeps the release of the point itself going in that
                // case.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Unadvise goes through the connection point, so every cookie is handed back
                    // before the point is released. This covers helpers of every event type at
                    // once.
                    foreach (_DGarraRex_VMSEvents_SinkHelper SinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                    // Clearing the list makes later removes return early instead of looking for
                    // helpers whose cookies are already gone.
                    this.m_aEventSinkHelpers = null;
                }
                // Drops this wrapper's reference to the connection point. Clearing the field
                // afterwards lets a later add call Init again.
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                // Clearing the field after the release makes a second Dispose, or a later
                // finalizer run, do nothing, since both start with the null test above.
                this.m_ConnectionPoint = null;
            }
        }

        // Constructor
        public _DGarraRex_VMSEvents_EventProvider(Object objectWithEvents)
        {
            // The cast throws InvalidCastException if objectWithEvents does not expose
            // IConnectionPointContainer. Only the container is stored here; nothing is advised
            // until the first add.
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objectWithEvents;
        }

        /// <summary>
        /// Releases all subscriptions at once, whatever events they belong to. The container
        /// reference is kept, so a later add looks the connection point up again and starts over.
        /// </summary>
        public void Dispose()
        {
            // Dispose calls this without taking lock(this), unlike the add and remove methods. If
            // it throws, SuppressFinalize below is not reached, and the finalizer will run the
            // release again later.
            ReleaseConnectionPoint();
            // After the release above, the finalizer has nothing left to do, so it is suppressed.
            GC.SuppressFinalize(this);
        }
    }
}
