/*
 * Gives an ActiveX host control, bound to its COM class through the class ID attribute, custom add
 * and remove accessors for twenty of its events. Every accessor follows one pattern: read the
 * delegate in the event's backing field, build a new delegate with Delegate.Combine or
 * Delegate.Remove, and publish it with Interlocked.CompareExchange, retrying whenever another
 * thread changed the field first. Delegates are immutable, so a thread that has already read a
 * field keeps the list it read while a new one is installed. No lock is taken, and handlers may be
 * added and removed from several threads at once without one change overwriting another.
 */
namespace AxTordaRex
{
    [System.Windows.Forms.AxHost.ClsidAttribute("{cfa242ea-18d7-4a71-8bd2-8864135c09b8}")]
    [System.ComponentModel.DefaultEvent("nx_on_system_state_changed")]
    [global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public partial class AxGarraRex_VMS_PRO : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Handlers of this event use the plain EventHandler signature. Its backing field holds
        /// null whenever no handler is subscribed, because removing the last handler yields null,
        /// so invoking the field directly at that point would throw NullReferenceException.
        /// </summary>
        public event System.EventHandler TS_on_recording_info_changed
        {
            // Runs for each += on the event. Subscribing the same handler twice stores it twice,
            // and it is then called twice per raise; there is no duplicate check.
            add
            {
                // The field is read once, before the loop; every later pass starts from the value
                // CompareExchange returned, which is the field's content at the moment of the
                // failed swap.
                System.EventHandler current = this.TS_on_recording_info_changedEvent;
                System.EventHandler snapshot;
                do
                {
                    // snapshot keeps the list that Combine works from. It is also the
                    // comparand that proves no other thread changed the field in the meantime.
                    snapshot = current;
                    // Combine leaves snapshot untouched and returns a new delegate whose
                    // invocation list is snapshot's followed by value's. With snapshot null the
                    // result is value itself; with snapshot [A] and value B it is [A, B].
                    System.EventHandler updated = (System.EventHandler)System.Delegate.Combine(snapshot, value);
                    // CompareExchange writes updated only if the field still holds snapshot,
                    // and it returns whatever the field held before the call. If the return
                    // differs from snapshot, another thread changed the list between the read
                    // and the swap. The loop then retries from that newer list, so neither
                    // thread's subscription is lost.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_recording_info_changedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            // Runs for each -= on the event and follows the same read, rebuild and conditional
            // swap as add, with Delegate.Remove producing a shorter list instead of a longer one.
            remove
            {
                System.EventHandler current = this.TS_on_recording_info_changedEvent;
                System.EventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Remove takes out only the last occurrence of value. Example: snapshot [A, B,
                    // A] minus A gives [A, B]; snapshot [B] minus B gives null, which leaves the
                    // event with no handlers.
                    System.EventHandler updated = (System.EventHandler)System.Delegate.Remove(snapshot, value);
                    // A plain assignment here could undo a concurrent change: with [A, B] read,
                    // another thread adding C, and this thread removing B and writing [A], C would
                    // be lost. The conditional swap refuses that write, and the next pass removes
                    // B from [A, B, C], giving [A, C].
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_recording_info_changedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        /// <summary>
        /// Uses the same lock-free accessor pattern over a delegate type declared for this event.
        /// Combine and Remove return the base Delegate type, so their results are cast back; the
        /// cast holds because snapshot and value are both declared with this type.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler TS_on_100_fps_recording_received
        {
            add
            {
                // If this first read is already stale, the first CompareExchange fails, returns
                // the newer list, and the loop costs one extra pass.
                _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler current = this.TS_on_100_fps_recording_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // When value is itself multicast, say [X, Y], Combine appends its whole list,
                    // so [A] becomes [A, X, Y].
                    _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler)System.Delegate.Combine(snapshot, value);
                    // Trace with two threads adding at once: both read [A]; thread 1 swaps in [A,
                    // X] and stops; thread 2's exchange fails and returns [A, X], which does not
                    // match its snapshot [A], so it builds [A, X, Y] on its next pass.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_100_fps_recording_receivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler current = this.TS_on_100_fps_recording_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Passing null, or a handler that is not subscribed, makes Remove return
                    // snapshot as it is, so such a -= changes nothing.
                    _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler)System.Delegate.Remove(snapshot, value);
                    // Each failed pass discards only the delegate it built, since nothing is
                    // written unless the field still matches snapshot; under heavy contention the
                    // loop may therefore allocate several delegates before one is published.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_100_fps_recording_receivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        public event _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler TS_on_com_port_setting_recevied
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler current = this.TS_on_com_port_setting_receviedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Handlers added here run in subscription order: Combine appends, so adding A,
                    // then B, then C yields [A, B, C], and removing B later leaves [A, C] without
                    // reordering.
                    _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler)System.Delegate.Combine(snapshot, value);
                    // The generic CompareExchange overload takes its type from the ref field,
                    // which is why its result needs no cast while the Combine result above does.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_com_port_setting_receviedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler current = this.TS_on_com_port_setting_receviedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Handlers match by target object and method, so a -= with a newly created
                    // delegate for the same instance method on the same object removes the earlier
                    // subscription.
                    _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler)System.Delegate.Remove(snapshot, value);
                    // The loop ends once the exchange reports the list this pass started from,
                    // which means updated is now stored in the field.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_com_port_setting_receviedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        /// <summary>
        /// No lock object guards this event: its only shared state is its backing field, and these
        /// two accessors change it only through CompareExchange.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler TS_on_com_port_run_time_data_received
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler current = this.TS_on_com_port_run_time_data_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler snapshot;
                do
                {
                    // Nothing in a pass depends on state outside snapshot and value, so repeating
                    // the pass after a failed exchange is always valid.
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_com_port_run_time_data_receivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler current = this.TS_on_com_port_run_time_data_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // A multicast value is removed only where its list appears as one contiguous
                    // run: removing [B, C] from [A, B, C] leaves [A], while removing it from [B,
                    // A, C] leaves the list unchanged.
                    _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_com_port_run_time_data_receivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        /// <summary>
        /// Any code that has already read this event's delegate keeps calling the handlers in that
        /// copy; a handler removed meanwhile can still receive one more call through it.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler TS_on_search_com_port_data_file_generated
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler current = this.TS_on_search_com_port_data_file_generatedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // updated is a new object on every pass; the list already held in the field is
                    // never modified in place, which is what keeps such earlier copies valid.
                    _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_search_com_port_data_file_generatedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler current = this.TS_on_search_com_port_data_file_generatedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_search_com_port_data_file_generatedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        /// <summary>
        /// Adding the same handler twice gives [A, A], and one -= then removes just one copy,
        /// leaving [A]; it takes as many removals as additions to stop the calls.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler TS_on_osd_link_clicked
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler current = this.TS_on_osd_link_clickedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Combine does not look for value in snapshot before appending, so [A] plus A
                    // becomes [A, A].
                    _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_osd_link_clickedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler current = this.TS_on_osd_link_clickedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Remove looks for the last match in the list, so with duplicates the copy
                    // removed is the one added most recently.
                    _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_osd_link_clickedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        public event _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler TS_on_dialback_authentication_request
        {
            add
            {
                // The starting read needs no fence of its own: a stale value only makes the first
                // exchange fail and the loop retry.
                _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler current = this.TS_on_dialback_authentication_requestEvent;
                _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_dialback_authentication_requestEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler current = this.TS_on_dialback_authentication_requestEvent;
                _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Unsubscribing a handler that was never added is harmless here: Remove
                    // returns snapshot itself, the exchange writes back the same list, and with no
                    // competing thread the loop ends after one pass.
                    _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_dialback_authentication_requestEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        /// <summary>
        /// Combine and Remove build a new delegate on each pass except where they can hand back an
        /// existing one or null: a null list or value, an absent value, or the last handler
        /// removed.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler TS_on_available_mx_digital_zoom_ratio_received
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler current = this.TS_on_available_mx_digital_zoom_ratio_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler)System.Delegate.Combine(snapshot, value);
                    // A failed exchange leaves the field exactly as the other thread wrote it;
                    // this thread's updated is dropped and rebuilt from the returned list.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_available_mx_digital_zoom_ratio_receivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler current = this.TS_on_available_mx_digital_zoom_ratio_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Removing the only handler returns null rather than an empty delegate; the
                    // field then looks exactly as it does when nothing was ever subscribed.
                    _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_available_mx_digital_zoom_ratio_receivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        /// <summary>
        /// Add and remove on this event share one field, so they also contend with each other, not
        /// just with other adds.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler TS_on_req_resolution_changed
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler current = this.TS_on_req_resolution_changedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Adding C while another thread removes A from [A, B]: if the remove wins,
                    // this exchange returns [B], and the next pass builds [B, C].
                    _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_req_resolution_changedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler current = this.TS_on_req_resolution_changedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler)System.Delegate.Remove(snapshot, value);
                    // Trace: the field holds [A, B]; this thread removes A while another adds C.
                    // If the add swaps in [A, B, C] first, this exchange fails, returns [A, B, C],
                    // and the next pass writes [B, C]; either order ends with [B, C].
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_req_resolution_changedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        public event _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler TS_on_event_suspension_received_event
        {
            // A += with a null handler changes nothing, because Combine given a null operand
            // returns the other one; the exchange then stores the same list back.
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler current = this.TS_on_event_suspension_received_eventEvent;
                _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_event_suspension_received_eventEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler current = this.TS_on_event_suspension_received_eventEvent;
                _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // A -= of null likewise writes back the same list unchanged.
                    _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_event_suspension_received_eventEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        public event _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler TS_on_setting_saved
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler current = this.TS_on_setting_savedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler)System.Delegate.Combine(snapshot, value);
                    // CompareExchange is an atomic operation with a full memory fence, so once
                    // this accessor returns, threads that read the field afterwards see the new
                    // list rather than a cached older one.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_setting_savedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler current = this.TS_on_setting_savedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler)System.Delegate.Remove(snapshot, value);
                    // The same fence applies to removals, so once -= returns, later reads of the
                    // field no longer include the handler.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_setting_savedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        public event _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler TS_on_hdd_state_changed
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler current = this.TS_on_hdd_state_changedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler)System.Delegate.Combine(snapshot, value);
                    // Between the read and the exchange the field may change several times; the
                    // loop does not care how often, only what the exchange finds at the moment it
                    // runs.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_hdd_state_changedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler current = this.TS_on_hdd_state_changedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_hdd_state_changedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        public event _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler TS_on_video_day_night_mode
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler current = this.TS_on_video_day_night_modeEvent;
                _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Delegate.Combine throws ArgumentException for operands of different delegate
                    // types; that cannot arise here because value and snapshot are both declared
                    // with this event's handler type.
                    _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_video_day_night_modeEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler current = this.TS_on_video_day_night_modeEvent;
                _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // The cast on Remove's result holds as well; a null result casts to a null
                    // handler of this type.
                    _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_video_day_night_modeEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        public event _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler TS_on_video_sense_up_feature
        {
            // Neither accessor invokes a handler; they only replace the list, so subscribing or
            // unsubscribing never runs event code.
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler current = this.TS_on_video_sense_up_featureEvent;
                _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_video_sense_up_featureEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler current = this.TS_on_video_sense_up_featureEvent;
                _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_video_sense_up_featureEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        public event _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler TS_on_video_auto_iris_sensitivity
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler current = this.TS_on_video_auto_iris_sensitivityEvent;
                _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler)System.Delegate.Combine(snapshot, value);
                    // A pass fails only because another thread's exchange succeeded in between, so
                    // every retry means some subscription change elsewhere got through and the
                    // threads together always make progress.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_video_auto_iris_sensitivityEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler current = this.TS_on_video_auto_iris_sensitivityEvent;
                _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler)System.Delegate.Remove(snapshot, value);
                    // The same progress argument holds for removal: a retry here always follows
                    // someone else's successful change to this field.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_video_auto_iris_sensitivityEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        /// <summary>
        /// Like the first event here, this one uses plain EventHandler; its accessors differ from
        /// the others only in the delegate type and field they touch.
        /// </summary>
        public event System.EventHandler TS_on_external_cam_properties_received
        {
            add
            {
                System.EventHandler current = this.TS_on_external_cam_properties_receivedEvent;
                System.EventHandler snapshot;
                do
                {
                    snapshot = current;
                    System.EventHandler updated = (System.EventHandler)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_external_cam_properties_receivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                System.EventHandler current = this.TS_on_external_cam_properties_receivedEvent;
                System.EventHandler snapshot;
                do
                {
                    snapshot = current;
                    System.EventHandler updated = (System.EventHandler)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_external_cam_properties_receivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        public event _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler TS_on_pa_setting_received
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler current = this.TS_on_pa_setting_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Starting from an empty event, snapshot is null and Combine returns value
                    // itself, so the first subscriber is stored directly without building a
                    // multicast list.
                    _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_pa_setting_receivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler current = this.TS_on_pa_setting_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Removing that single subscriber reverses this: [A] minus A is null.
                    _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_pa_setting_receivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        public event _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler TS_on_set_pa_setting_ack
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler current = this.TS_on_set_pa_setting_ackEvent;
                _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_set_pa_setting_ackEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler current = this.TS_on_set_pa_setting_ackEvent;
                _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Calling -= twice for a single subscription is harmless: [A] minus A gives
                    // null, and Remove on a null snapshot returns null again, leaving the event
                    // empty.
                    _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_set_pa_setting_ackEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        public event _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler TS_on_remote_pa_status_received
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler current = this.TS_on_remote_pa_status_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler snapshot;
                do
                {
                    // snapshot fixes what this pass expects the field to hold, while current
                    // receives what the field actually held; the two differ only when another
                    // thread got there first.
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_remote_pa_status_receivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler current = this.TS_on_remote_pa_status_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_remote_pa_status_receivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        /// <summary>
        /// As with every event here, the field moves from one complete list to the next by exactly
        /// one add or remove, so no reader sees a partly built list.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler TS_on_external_cam_properties_with_cam_id_feature_id_received
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler current = this.TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler)System.Delegate.Combine(snapshot, value);
                    // On a contended add the result may place value after handlers that other
                    // threads added after this accessor began, since each retry appends to the
                    // newest list.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler current = this.TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Remove on this event follows the same matching rules as the others: last
                    // occurrence first, null when the list empties.
                    _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler updated = (_DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
    }
}
