namespace AxTordaRex
{
    [System.Windows.Forms.AxHost.ClsidAttribute("{cfa242ea-18d7-4a71-8bd2-8864135c09b8}")]
    [System.ComponentModel.DefaultEvent("nx_on_system_state_changed")]
    [global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public partial class AxGarraRex_VMS_PRO : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Every event in this class uses this lock-free add/remove pattern over a private backing
        /// field. When one accessor pair changes, change the others the same way so subscription
        /// stays thread-safe for all of them. This event uses the plain System.EventHandler
        /// signature.
        /// </summary>
        public event System.EventHandler TS_on_recording_info_changed
        {
            // Subscribing can run on any thread, so this accessor must not assume it is on the
            // control's UI thread.
            add
            {
                // The field is read directly only once. On a retry the fresh value comes from
                // CompareExchange's return, so there is no second plain read that could race.
                System.EventHandler eventHandler = this.TS_on_recording_info_changedEvent;
                System.EventHandler eventHandler2;
                // Delegates are immutable, so each attempt builds a complete new invocation list
                // and publishes it in one atomic swap. No lock is taken. A thread raising the
                // event sees either the old list or the new one, never a half-built list.
                do
                {
                    // eventHandler2 keeps the snapshot that Combine works from. It is also the
                    // comparand that proves no other thread changed the field in the meantime.
                    eventHandler2 = eventHandler;
                    // When the current list is null, Combine returns value itself, so the first
                    // subscriber needs no special case. Adding the same handler twice stores two
                    // entries, and that handler then runs twice per raise. A null value leaves the
                    // list unchanged, so the exchange succeeds on the first pass.
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(eventHandler2, value);
                    // CompareExchange writes value2 only if the field still holds eventHandler2,
                    // and it returns whatever the field held before the call. If the return
                    // differs from eventHandler2, another thread changed the list between the read
                    // and the swap. The loop then retries from that newer list, so neither
                    // thread's subscription is lost.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_recording_info_changedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            // Unsubscribing an unknown or null handler is a no-op rather than an error.
            remove
            {
                // This mirrors the add loop. Keep both accessors on the same field, or handlers
                // could be added to one list and removed from another.
                System.EventHandler eventHandler = this.TS_on_recording_info_changedEvent;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Remove drops only the last matching occurrence, so a handler added twice
                    // must be removed twice. If value is not in the list, the same instance comes
                    // back and the exchange changes nothing. Removing the only handler leaves the
                    // field null, so code that raises this event must check for null first.
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(eventHandler2, value);
                    // This is the same compare-and-retry as in add. A concurrent add or remove
                    // between the read and this call makes the loop run again on the newer list.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_recording_info_changedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// The typed delegate fixes the argument list a handler must accept. Combine and Remove
        /// throw if handlers of different delegate types are mixed in one list, so the backing
        /// field must stay of this exact type.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler TS_on_100_fps_recording_received
        {
            add
            {
                // This is the same snapshot-then-swap sequence as the recording-info event. It
                // works on this event's own backing field only.
                _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler eventHandler = this.TS_on_100_fps_recording_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // A failed swap means another subscriber changed this list concurrently, so
                    // the loop repeats.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_100_fps_recording_receivedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler eventHandler = this.TS_on_100_fps_recording_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler)System.Delegate.Remove(eventHandler2, value);
                    // When the last handler goes, the field becomes null again.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_100_fps_recording_receivedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// The member name keeps the spelling "recevied" as it stands. Renaming it would break
        /// existing subscribers that bind by name.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler TS_on_com_port_setting_recevied
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler eventHandler = this.TS_on_com_port_setting_receviedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // This is an atomic publish of the combined list. A retry happens only on a
                    // concurrent change.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_com_port_setting_receviedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler eventHandler = this.TS_on_com_port_setting_receviedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler)System.Delegate.Remove(eventHandler2, value);
                    // Removing a handler that was never added returns the same list, and the loop
                    // ends on its first pass.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_com_port_setting_receviedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// Handlers of this event follow the same add/remove rules as the others: duplicates stack,
        /// and removal takes off one occurrence at a time.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler TS_on_com_port_run_time_data_received
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler eventHandler = this.TS_on_com_port_run_time_data_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // The comparand is the snapshot taken just before Combine, so a stale list is
                    // never written back.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_com_port_run_time_data_receivedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler eventHandler = this.TS_on_com_port_run_time_data_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler)System.Delegate.Remove(eventHandler2, value);
                    // On a retry, Remove runs again on the newer list, so a handler that another
                    // thread has just added stays in place.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_com_port_run_time_data_receivedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// This event shares the same thread-safe subscription pattern. Only its delegate type and
        /// backing field differ.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler TS_on_search_com_port_data_file_generated
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler eventHandler = this.TS_on_search_com_port_data_file_generatedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // This is an atomic swap. The loop ends once no other thread has touched the
                    // field since the snapshot.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_search_com_port_data_file_generatedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler eventHandler = this.TS_on_search_com_port_data_file_generatedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_search_com_port_data_file_generatedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// This event also uses its own typed delegate. The cast after Combine and Remove only
        /// restores that static type and never converts the handler.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler TS_on_osd_link_clicked
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler eventHandler = this.TS_on_osd_link_clickedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // This is the same compare-and-retry publish used for every event in this
                    // class.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_osd_link_clickedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler eventHandler = this.TS_on_osd_link_clickedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_osd_link_clickedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// Subscription follows the same lock-free rules. A handler added more than once is called
        /// once for each time it was added.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler TS_on_dialback_authentication_request
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler eventHandler = this.TS_on_dialback_authentication_requestEvent;
                _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // Another thread's concurrent add forces a retry here instead of being
                    // overwritten.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_dialback_authentication_requestEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler eventHandler = this.TS_on_dialback_authentication_requestEvent;
                _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler)System.Delegate.Remove(eventHandler2, value);
                    // A null result after removing the last handler is expected, not an error.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_dialback_authentication_requestEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// This is the same accessor pair over this event's backing field. The field must stay of
        /// this delegate type for Combine and Remove to succeed.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler TS_on_available_mx_digital_zoom_ratio_received
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler eventHandler = this.TS_on_available_mx_digital_zoom_ratio_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // The loop repeats only while other threads keep changing this list.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_available_mx_digital_zoom_ratio_receivedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler eventHandler = this.TS_on_available_mx_digital_zoom_ratio_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_available_mx_digital_zoom_ratio_receivedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// This accessor pair is identical in shape to the others. Keep it in step with them when
        /// one changes.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler TS_on_req_resolution_changed
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler eventHandler = this.TS_on_req_resolution_changedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // This is an atomic publish. Readers never see a partly combined list.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_req_resolution_changedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler eventHandler = this.TS_on_req_resolution_changedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_req_resolution_changedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// The event name repeats "event" as it stands. Subscribers bind to this exact name.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler TS_on_event_suspension_received_event
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler eventHandler = this.TS_on_event_suspension_received_eventEvent;
                _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // This is the same compare-and-retry as above, on this event's own field.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_event_suspension_received_eventEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler eventHandler = this.TS_on_event_suspension_received_eventEvent;
                _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_event_suspension_received_eventEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// Subscription here obeys the same duplicate and removal rules as every other event in
        /// this class.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler TS_on_setting_saved
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler eventHandler = this.TS_on_setting_savedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // A lost race re-reads through the return value and combines again.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_setting_savedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler eventHandler = this.TS_on_setting_savedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_setting_savedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// This is the same lock-free add/remove pair, over its own backing field.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler TS_on_hdd_state_changed
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler eventHandler = this.TS_on_hdd_state_changedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // The field is replaced only if it still matches the snapshot.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_hdd_state_changedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler eventHandler = this.TS_on_hdd_state_changedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_hdd_state_changedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// This event has the same pattern and the same rules: duplicates stack and null values are
        /// ignored.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler TS_on_video_day_night_mode
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler eventHandler = this.TS_on_video_day_night_modeEvent;
                _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // The retry on a concurrent change keeps both threads' handlers.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_video_day_night_modeEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler eventHandler = this.TS_on_video_day_night_modeEvent;
                _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_video_day_night_modeEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// This uses the same accessor shape with a separate typed delegate.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler TS_on_video_sense_up_feature
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler eventHandler = this.TS_on_video_sense_up_featureEvent;
                _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // This is an atomic swap of the whole invocation list.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_video_sense_up_featureEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler eventHandler = this.TS_on_video_sense_up_featureEvent;
                _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_video_sense_up_featureEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// This is the same thread-safe subscription as the other events.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler TS_on_video_auto_iris_sensitivity
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler eventHandler = this.TS_on_video_auto_iris_sensitivityEvent;
                _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // The loop exits once the exchange sees the expected snapshot.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_video_auto_iris_sensitivityEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler eventHandler = this.TS_on_video_auto_iris_sensitivityEvent;
                _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_video_auto_iris_sensitivityEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// Like the recording-info event, this one uses plain System.EventHandler, so any handler
        /// with the standard sender and EventArgs signature fits.
        /// </summary>
        public event System.EventHandler TS_on_external_cam_properties_received
        {
            add
            {
                System.EventHandler eventHandler = this.TS_on_external_cam_properties_receivedEvent;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(eventHandler2, value);
                    // This is the same compare-and-retry as above.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_external_cam_properties_receivedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                System.EventHandler eventHandler = this.TS_on_external_cam_properties_receivedEvent;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_external_cam_properties_receivedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// This uses the same pattern over its own typed delegate and field.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler TS_on_pa_setting_received
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler eventHandler = this.TS_on_pa_setting_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // The combined list is published atomically, and a retry happens on
                    // contention.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_pa_setting_receivedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler eventHandler = this.TS_on_pa_setting_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_pa_setting_receivedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// Subscription rules match the other events: each add stacks a call, and each remove takes
        /// one off.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler TS_on_set_pa_setting_ack
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler eventHandler = this.TS_on_set_pa_setting_ackEvent;
                _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // This is the same atomic publish as above.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_set_pa_setting_ackEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler eventHandler = this.TS_on_set_pa_setting_ackEvent;
                _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_set_pa_setting_ackEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// This uses the same lock-free add/remove pair.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler TS_on_remote_pa_status_received
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler eventHandler = this.TS_on_remote_pa_status_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // The field is replaced only if no other thread changed it since the snapshot.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_remote_pa_status_receivedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler eventHandler = this.TS_on_remote_pa_status_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_remote_pa_status_receivedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// This is the longest delegate type in the class, but the accessors follow the same
        /// snapshot, combine and swap steps as every other event.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler TS_on_external_cam_properties_with_cam_id_feature_id_received
        {
            add
            {
                _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler eventHandler = this.TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler)System.Delegate.Combine(eventHandler2, value);
                    // This is the same compare-and-retry publish.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler eventHandler = this.TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent;
                _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler value2 = (_DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler)System.Delegate.Remove(eventHandler2, value);
                    // Removing the last handler leaves this field null, like every other event
                    // here.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
    }
}
