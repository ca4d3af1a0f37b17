/*
 * Hosts an ActiveX control inside Windows Forms by passing its CLSID string to AxHost, and exposes
 * some of the control's members as ordinary .NET properties and events. Each property forwards
 * reads and writes to the ocx field. Each property throws AxHost.InvalidActiveXStateException
 * while ocx is null, so none of them can be used before the COM object is in place. The color
 * property converts between System.Drawing.Color and the 32-bit OLE color value the control
 * stores. Each event with accessors keeps its handler chain in a private delegate field and swaps
 * in new chains with a compare-and-swap loop, so adds and removes on different threads do not lose
 * each other's changes.
 */
namespace AxWelveFen

{

    using Microsoft.Win32;

    using System;

    using System.ComponentModel;

    using System.Drawing;

    using System.Runtime.InteropServices;

    using System.Threading;

    using System.Windows.Forms;

    

    




    public partial class AxGarraRex_VMS_PRO_PLAYBACK : AxHost

    {

        

        /// <summary>
        /// Typed reference to the hosted object's dispatch interface. Every property in this class
        /// reads or writes through it, and each one checks it for null before the dereference.
        /// </summary>
        private WelveFen._DGarraRex_VMS_PRO_PLAYBACK ocx;

        

        private AxGarraRex_VMS_PRO_PLAYBACKEventMulticaster eventMulticaster;

        

        /// <summary>
        /// An AxHost.ConnectionPointCookie ties an event sink object to a COM connection point, and
        /// disposing it breaks that link. Keeping it in a field keeps it reachable for as long as
        /// the connection should last.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        

        /// <summary>
        /// AxHost uses this GUID string as the CLSID of the COM class to create. The text must name
        /// a class registered on the machine, or the hosted object cannot be created.
        /// </summary>
        public AxGarraRex_VMS_PRO_PLAYBACK() : 

                base("dfe89798-8ca7-4c87-b06f-1b1f4cb277e6")

        {

            // Registers this.AboutBox with AxHost, so that AxHost.ShowAboutBox has a delegate to
            // invoke. AxHost reports HasAboutBox as false when no delegate has been registered.
            SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));

        }

        

        /// <summary>
        /// Hidden keeps the Forms designer from writing this value into generated initialization
        /// code, so the value is only read or set at run time through ocx. DispId 59 is attached to
        /// the property as its dispatch id.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

        [DispIdAttribute(59)]

        public virtual short ts_switch1

        {

            // The short type limits the values the getter can return to -32768..32767, the same
            // range as the interface member it reads.
            get

            {

                // The null check comes first so that callers get an exception naming the property
                // and the access kind, instead of a NullReferenceException from the dereference
                // below.
                if ((this.ocx == null))

                {

                    // PropertyGet here and PropertySet in the setter let the exception message say
                    // which direction of access was attempted.
                    throw new AxHost.InvalidActiveXStateException("ts_switch1", AxHost.ActiveXInvokeKind.PropertyGet);

                }

                return this.ocx.ts_switch1;

            }

            set

            {

                if ((this.ocx == null))

                {

                    throw new AxHost.InvalidActiveXStateException("ts_switch1", AxHost.ActiveXInvokeKind.PropertySet);

                }

                // The value is passed through without a range check, so any short the caller
                // supplies reaches the COM object unchanged.
                this.ocx.ts_switch1 = value;

            }

        }

        

        /// <summary>
        /// Same forwarding pattern as ts_switch1, with DispId 60.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

        [DispIdAttribute(60)]

        public virtual short ts_switch2

        {

            get

            {

                // A read made before ocx is set fails here rather than returning a default of
                // zero, so callers cannot mistake "not ready" for a real value of 0.
                if ((this.ocx == null))

                {

                    throw new AxHost.InvalidActiveXStateException("ts_switch2", AxHost.ActiveXInvokeKind.PropertyGet);

                }

                return this.ocx.ts_switch2;

            }

            set

            {

                // Writes are refused in the same state as reads; nothing is cached while ocx is
                // null, so a value written too early is not applied later.
                if ((this.ocx == null))

                {

                    throw new AxHost.InvalidActiveXStateException("ts_switch2", AxHost.ActiveXInvokeKind.PropertySet);

                }

                this.ocx.ts_switch2 = value;

            }

        }

        

        /// <summary>
        /// Same forwarding pattern, with DispId 61.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

        [DispIdAttribute(61)]

        public virtual short ts_switch3

        {

            get

            {

                if ((this.ocx == null))

                {

                    throw new AxHost.InvalidActiveXStateException("ts_switch3", AxHost.ActiveXInvokeKind.PropertyGet);

                }

                // No conversion is applied; the short comes back exactly as the interface returns
                // it.
                return this.ocx.ts_switch3;

            }

            set

            {

                if ((this.ocx == null))

                {

                    throw new AxHost.InvalidActiveXStateException("ts_switch3", AxHost.ActiveXInvokeKind.PropertySet);

                }

                this.ocx.ts_switch3 = value;

            }

        }

        

        /// <summary>
        /// Same forwarding pattern, with DispId 62. The four ts_switch properties use consecutive
        /// ids 59 to 62.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

        [DispIdAttribute(62)]

        public virtual short ts_switch4

        {

            get

            {

                if ((this.ocx == null))

                {

                    throw new AxHost.InvalidActiveXStateException("ts_switch4", AxHost.ActiveXInvokeKind.PropertyGet);

                }

                return this.ocx.ts_switch4;

            }

            set

            {

                if ((this.ocx == null))

                {

                    throw new AxHost.InvalidActiveXStateException("ts_switch4", AxHost.ActiveXInvokeKind.PropertySet);

                }

                // Like the other setters, this is a direct assignment on the COM interface. Any
                // error the COM call raises reaches the caller as is.
                this.ocx.ts_switch4 = value;

            }

        }

        

        /// <summary>
        /// Same forwarding pattern, with DispId 66. The id is not adjacent to the ts_switch group.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

        [DispIdAttribute(66)]

        public virtual short ts_site_id

        {

            get

            {

                if ((this.ocx == null))

                {

                    throw new AxHost.InvalidActiveXStateException("ts_site_id", AxHost.ActiveXInvokeKind.PropertyGet);

                }

                // Like the ts_switch getters, this returns the raw short with no translation.
                return this.ocx.ts_site_id;

            }

            set

            {

                if ((this.ocx == null))

                {

                    throw new AxHost.InvalidActiveXStateException("ts_site_id", AxHost.ActiveXInvokeKind.PropertySet);

                }

                this.ocx.ts_site_id = value;

            }

        }

        

        /// <summary>
        /// ComAliasName records that the COM side holds this value as a System.UInt32, not as a
        /// Color. DispId 325 is its dispatch id.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

        [DispIdAttribute(325)]

        [ComAliasNameAttribute("System.UInt32")]

        public virtual System.Drawing.Color nxl_video_color

        {

            get

            {

                if ((this.ocx == null))

                {

                    throw new AxHost.InvalidActiveXStateException("nxl_video_color", AxHost.ActiveXInvokeKind.PropertyGet);

                }

                // GetColorFromOleColor turns the stored 32-bit OLE value into a Color. For
                // example, 0x000000FF, laid out as 0x00BBGGRR, comes back as R=255, G=0, B=0,
                // which is red.
                return GetColorFromOleColor(this.ocx.nxl_video_color);

            }

            set

            {

                if ((this.ocx == null))

                {

                    throw new AxHost.InvalidActiveXStateException("nxl_video_color", AxHost.ActiveXInvokeKind.PropertySet);

                }

                // GetOleColorFromColor reverses that mapping: red becomes 0x000000FF before it is
                // written. The OLE value has no alpha channel, so a half-transparent red set here
                // reads back as opaque red.
                this.ocx.nxl_video_color = GetOleColorFromColor(value);

            }

        }

        

        /// <summary>
        /// Backing delegate for TS_on_error. It is null while no handler is attached. Because
        /// delegates are immutable, every add or remove replaces it with a new delegate instead of
        /// changing the old one.
        /// </summary>
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler TS_on_errorEvent;

        

        /// <summary>
        /// The explicit add and remove accessors update the backing field with
        /// Interlocked.CompareExchange. Subscribers on different threads can therefore attach and
        /// detach without a lock.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler TS_on_error
        {
            
            add
            {
                
                // eventHandler holds whatever the field contained at the last read or swap
                // attempt.
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler eventHandler;
                
                // tmpDelegate is the snapshot that the current attempt builds on. It is compared
                // with the field during the swap.
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler tmpDelegate;
                
                // Initial unlocked read. A stale value here is acceptable because the
                // CompareExchange below detects it and forces a retry.
                eventHandler = this.TS_on_errorEvent;
                
                // Repeats until no other thread has changed the field between taking the snapshot
                // and the swap. Each retry rebuilds from the newest value, so no concurrent
                // subscription is dropped.
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // Combine with a null snapshot returns value itself, so the first subscriber
                    // becomes the whole chain. Otherwise the result is a new delegate whose list
                    // is the snapshot's list followed by value.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler)(Delegate.Combine(tmpDelegate, value)));
                    
                    // CompareExchange stores newDelegate only if the field still equals the
                    // snapshot, and returns the field's prior content either way. Trace: the field
                    // holds A, this thread builds A+B, and another thread stores A+C first. The
                    // call then returns A+C, the loop runs again and stores A+C+B.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_errorEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }
            
            // Mirror image of add, using Delegate.Remove. The same retry loop stops this removal
            // from overwriting a handler that another thread adds at the same moment.
            remove
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_errorEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // Remove drops the last occurrence of value's invocation list from the
                    // snapshot. If value is not in the chain, the snapshot comes back unchanged.
                    // Removing the only handler yields null.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler)(Delegate.Remove(tmpDelegate, value)));
                    
                    // If the swap fails, the removal is computed again from the returned value,
                    // not from the stale snapshot, so a handler added concurrently survives.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_errorEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }

        }

        

        /// <summary>
        /// Handler chain for TS_on_system_state_changed. This field is the only state its two
        /// accessors share.
        /// </summary>
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler TS_on_system_state_changedEvent;

        

        /// <summary>
        /// Handlers must match the
        /// _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler signature. A
        /// handler of another delegate type does not compile against this event.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler TS_on_system_state_changed
        {
            
            add
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_system_state_changedEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // Adding a null handler leaves the chain as it was, because combining a
                    // delegate with null returns that delegate.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler)(Delegate.Combine(tmpDelegate, value)));
                    
                    // When no other thread is subscribing, this first swap succeeds and the loop
                    // body runs once.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_system_state_changedEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }
            
            remove
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_system_state_changedEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // Removing a handler that was never added does no harm. Remove returns the
                    // snapshot, the swap writes back the same value, and the loop exits on its
                    // first pass.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler)(Delegate.Remove(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_system_state_changedEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }

        }

        

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEventHandler TS_on_eventEvent;

        

        /// <summary>
        /// Same lock-free pattern. Adding one handler twice makes it run twice each time the event
        /// is raised, and a single removal takes away only one of the copies.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEventHandler TS_on_event
        {
            
            add
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_eventEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // The cast back to the handler type is needed because Combine returns
                    // Delegate. It cannot fail here, since both operands have this handler type or
                    // are null.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEventHandler)(Delegate.Combine(tmpDelegate, value)));
                    
                    // The returned value is compared with the snapshot in the while condition.
                    // Only an unchanged field ends the loop.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_eventEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }
            
            remove
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_eventEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // With a chain A+B+A, removing A yields A+B, because Remove matches the last
                    // occurrence and keeps the earlier one.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEventHandler)(Delegate.Remove(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_eventEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }

        }

        

        /// <summary>
        /// Handler chain for TS_on_log_file_finished. It starts as null, the default for a
        /// reference field.
        /// </summary>
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler TS_on_log_file_finishedEvent;

        

        /// <summary>
        /// Subscribers attach with += and detach with -=. Both go through the compare-and-swap
        /// accessors below rather than a compiler-provided lock.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler TS_on_log_file_finished
        {
            
            add
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_log_file_finishedEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // A new combined delegate is built on every attempt, including retries, so a
                    // failed attempt leaves nothing half-written in the field.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler)(Delegate.Combine(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_log_file_finishedEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }
            
            remove
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_log_file_finishedEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // Removing a multicast value such as B+C takes that exact sequence out of the
                    // chain. From A+B+C+D it leaves A+D, but from A+B+D+C it changes nothing,
                    // because B+C is not contiguous there.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler)(Delegate.Remove(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_log_file_finishedEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }

        }

        

        /// <summary>
        /// Handler chain for TS_on_switch_changed, typed to that event's own handler signature.
        /// </summary>
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler TS_on_switch_changedEvent;

        

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler TS_on_switch_changed
        {
            
            add
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_switch_changedEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // Order matters for callers: handlers run in the order they were combined, so
                    // a handler added later runs after earlier ones.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler)(Delegate.Combine(tmpDelegate, value)));
                    
                    // The field is passed by ref so that CompareExchange reads, compares and
                    // writes the shared field itself as one atomic step, not a copy of it.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_switch_changedEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }
            
            remove
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_switch_changedEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler)(Delegate.Remove(tmpDelegate, value)));
                    
                    // After a successful swap, the while condition sees the returned value equal
                    // to the snapshot and stops.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_switch_changedEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }

        }

        

        /// <summary>
        /// Handler chain for TS_on_associated_cam.
        /// </summary>
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler TS_on_associated_camEvent;

        

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler TS_on_associated_cam
        {
            
            add
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_associated_camEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // Because the snapshot is never changed in place, code that already read the
                    // old chain keeps a consistent list even while this add is in progress.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler)(Delegate.Combine(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_associated_camEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }
            
            remove
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_associated_camEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // Removal can bring the chain back to null. Code reading this field must then
                    // treat null as "no subscribers".
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler)(Delegate.Remove(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_associated_camEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }

        }

        

        /// <summary>
        /// A plain EventHandler. Subscribers receive only a sender and an EventArgs, with no data
        /// specific to this event.
        /// </summary>
        private EventHandler TS_on_recording_log_file_generatedEvent;

        

        public event EventHandler TS_on_recording_log_file_generated
        {
            
            add
            {
                
                EventHandler eventHandler;
                
                EventHandler tmpDelegate;
                
                eventHandler = this.TS_on_recording_log_file_generatedEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // Combining two EventHandler delegates produces another EventHandler, so the
                    // cast matches the field type.
                    EventHandler newDelegate = ((EventHandler)(Delegate.Combine(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_recording_log_file_generatedEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }
            
            remove
            {
                
                EventHandler eventHandler;
                
                EventHandler tmpDelegate;
                
                eventHandler = this.TS_on_recording_log_file_generatedEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    EventHandler newDelegate = ((EventHandler)(Delegate.Remove(tmpDelegate, value)));
                    
                    // The same swap-and-retry rule applies as for the typed events above. Only the
                    // delegate type differs.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_recording_log_file_generatedEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }

        }

        

        /// <summary>
        /// Backing field for TS_on_dialback_success, also a plain EventHandler with no
        /// event-specific arguments.
        /// </summary>
        private EventHandler TS_on_dialback_successEvent;

        

        public event EventHandler TS_on_dialback_success
        {
            
            add
            {
                
                EventHandler eventHandler;
                
                EventHandler tmpDelegate;
                
                eventHandler = this.TS_on_dialback_successEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // Adding the same method bound to the same target twice gives a two-entry
                    // chain. Equality between those entries is by method and target, which Remove
                    // uses to find them.
                    EventHandler newDelegate = ((EventHandler)(Delegate.Combine(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_dialback_successEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }
            
            remove
            {
                
                EventHandler eventHandler;
                
                EventHandler tmpDelegate;
                
                eventHandler = this.TS_on_dialback_successEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    EventHandler newDelegate = ((EventHandler)(Delegate.Remove(tmpDelegate, value)));
                    
                    // A removal that loses the race runs again against the newer chain, so it
                    // still removes the handler if that handler is present there.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_dialback_successEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }

        }

        

        /// <summary>
        /// Handler chain for TS_on_dialback_authentication_request, typed to that event's own
        /// handler signature.
        /// </summary>
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler TS_on_dialback_authentication_requestEvent;

        

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler TS_on_dialback_authentication_request
        {
            
            add
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_dialback_authentication_requestEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // Each pass may allocate a new delegate. Under heavy contention several may be
                    // built and discarded before one is stored.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler)(Delegate.Combine(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_dialback_authentication_requestEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }
            
            remove
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_dialback_authentication_requestEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler)(Delegate.Remove(tmpDelegate, value)));
                    
                    // Only the stored result matters. Delegates built in failed passes are never
                    // observed by other threads.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_dialback_authentication_requestEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }

        }

        

        /// <summary>
        /// Handler chain for TS_on_footage_progress_info.
        /// </summary>
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler TS_on_footage_progress_infoEvent;

        

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler TS_on_footage_progress_info
        {
            
            add
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_footage_progress_infoEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // Adding is not idempotent: subscribing the same handler again appends another
                    // copy instead of being ignored.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler)(Delegate.Combine(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_footage_progress_infoEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }
            
            remove
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_footage_progress_infoEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // To detach a handler that was added twice, the caller must remove it twice.
                    // Each call removes one copy, the last one first.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler)(Delegate.Remove(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_footage_progress_infoEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }

        }

        

        /// <summary>
        /// Handler chain for TS_on_recording_log_range.
        /// </summary>
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler TS_on_recording_log_rangeEvent;

        

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler TS_on_recording_log_range
        {
            
            add
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_recording_log_rangeEvent;
                
                // The loop has no retry limit. It ends as soon as one swap finds the field
                // unchanged since its snapshot.
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler)(Delegate.Combine(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_recording_log_rangeEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }
            
            remove
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_recording_log_rangeEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // As in every remove accessor here, a null value passed to Remove leaves the
                    // snapshot unchanged.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler)(Delegate.Remove(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_recording_log_rangeEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }

        }

        

        /// <summary>
        /// Backing field for TS_on_transmitter_settings_received, a plain EventHandler.
        /// </summary>
        private EventHandler TS_on_transmitter_settings_receivedEvent;

        

        public event EventHandler TS_on_transmitter_settings_received
        {
            
            add
            {
                
                EventHandler eventHandler;
                
                EventHandler tmpDelegate;
                
                eventHandler = this.TS_on_transmitter_settings_receivedEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // Unlike a lock, this add never blocks. A thread that loses the race simply
                    // repeats the loop.
                    EventHandler newDelegate = ((EventHandler)(Delegate.Combine(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_transmitter_settings_receivedEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }
            
            remove
            {
                
                EventHandler eventHandler;
                
                EventHandler tmpDelegate;
                
                eventHandler = this.TS_on_transmitter_settings_receivedEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    EventHandler newDelegate = ((EventHandler)(Delegate.Remove(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_transmitter_settings_receivedEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }

        }

        

        /// <summary>
        /// Handler chain for TS_on_footage_extraction_confirm, typed to that event's own handler
        /// signature.
        /// </summary>
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler TS_on_footage_extraction_confirmEvent;

        

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler TS_on_footage_extraction_confirm
        {
            
            add
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_footage_extraction_confirmEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    // Same combine step as the other events. The snapshot's handlers come first
                    // and value is appended after them.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler)(Delegate.Combine(tmpDelegate, value)));
                    
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_footage_extraction_confirmEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }
            
            remove
            {
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler eventHandler;
                
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler tmpDelegate;
                
                eventHandler = this.TS_on_footage_extraction_confirmEvent;
                
                do
                {
                    
                    tmpDelegate = eventHandler;
                    
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler newDelegate = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler)(Delegate.Remove(tmpDelegate, value)));
                    
                    // Same swap as in add. The shared compare-and-swap on one field is what keeps
                    // concurrent adds and removes on this event consistent with each other.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.TS_on_footage_extraction_confirmEvent, newDelegate, tmpDelegate);

                }
                while((eventHandler != tmpDelegate));

            }

        }

        

        /// <summary>
        /// Backing fields for further events, one per event, each null by default. The delegate
        /// type of each field fixes the signature its handlers must have.
        /// </summary>
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEventHandler TS_on_recording_infoEvent;

        /// <summary>
        /// Fields typed as plain EventHandler, such as this one, take the (object, EventArgs)
        /// signature. The others use a handler type specific to their event.
        /// </summary>
        private EventHandler TS_on_recording_info_changedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler TS_on_mouse_left_button_downEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler TS_on_100_fps_recording_receivedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEventHandler TS_on_armed_state_changedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler TS_on_security_switch_state_changedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler TS_on_hdd_info_receivedEvent;

        /// <summary>
        /// Another plain EventHandler field. Handlers stored here get no arguments beyond sender
        /// and EventArgs.
        /// </summary>
        private EventHandler TS_on_pa_wav_finishedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler TS_on_mouse_right_button_downEvent;

        private EventHandler TS_on_fullscreen_stoppedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEventHandler TS_on_setting_savedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler TS_on_remote_pa_status_receivedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEventHandler TS_on_playback_eventEvent;

        /// <summary>
        /// This name starts with TS_event_ rather than TS_on_, and so does
        /// TS_event_action_on_initialization_finishedEvent below. Both are plain EventHandler
        /// fields.
        /// </summary>
        private EventHandler TS_event_matrix_on_initialization_finishedEvent;

        private EventHandler TS_event_action_on_initialization_finishedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler TS_on_check_hdd_list_resultEvent;

        private EventHandler TS_on_arm_schedule_initializedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler TS_on_3g_usb_modem_info_receivedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEventHandler TS_on_account_infoEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler TS_on_cam_name_receivedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler TS_on_mouse_left_double_clickEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler TS_on_com_port_run_time_data_receivedEvent;

        /// <summary>
        /// This name starts with nxm_ rather than TS_, and its handler type
        /// _DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEventHandler uses the same prefix.
        /// </summary>
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEventHandler nxm_on_mouse_moveEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler TS_on_osd_link_clickedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler TS_on_time_sync_info_receivedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler TS_on_event_suspension_received_eventEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler TS_on_footage_extraction_protection_enable_received_eventEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler TS_on_cam_name_long_receivedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler TS_on_audio_source_settings_receivedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler TS_on_search_com_port_data_file_generatedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler TS_on_request_playback_thumbnail_eventEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler TS_on_playback_thumbnail_received_eventEvent;

        /// <summary>
        /// A plain EventHandler like TS_on_pa_wav_finishedEvent, declared between two fields with
        /// event-specific handler types.
        /// </summary>
        private EventHandler TS_on_playback_thumbnail_receive_ended_eventEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_upEventHandler TS_on_mouse_left_upEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler TS_on_request_current_duplicated_rec_diskEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler TS_on_associated_fisheye_changedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler TS_on_intrusion_area_receivedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler TS_on_missing_object_area_receivedEvent;

        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler TS_on_line_crossing_line_receivedEvent;

        /// <summary>
        /// Last backing field in the class, a plain EventHandler, null by default like all the
        /// others.
        /// </summary>
        private EventHandler TS_on_finish_camera_properties_event_receivedEvent;

    }

}
