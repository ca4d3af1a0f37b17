/*
 * Hosts a COM video control in a Windows Forms window and exposes its properties, methods and
 * callbacks as .NET members. AttachInterfaces casts the hosted object into ocx. From then on, each
 * property and method forwards straight to it; before that, or if the cast failed, each throws
 * InvalidActiveXStateException naming the member. CreateSink connects an
 * AxGarraRex_VMSEventMulticaster to the control's event interface. Each callback builds a small
 * event object and raises the matching host event with the host as sender, copying handler changes
 * back for callbacks with ref arguments. Handle creation, mnemonics, visibility and EndInit first
 * consult Stubs.ActiveX.ComControlStandIn.
 */
namespace AxMeldeLin
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wraps the GarraRex_VMS ActiveX control: one recorder connection showing one camera's live,
    /// event or dial-back video, with its audio, PTZ, switches and camera settings. VV creates one
    /// per video pane, the analytic module's and the reference image cache one each.
    /// </summary>
    [DefaultEvent("nx_on_system_state_changed")]
    [DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.Clsid("{00000000-0000-0000-0000-000000000000}")]
    public class AxGarraRex_VMS : System.Windows.Forms.AxHost, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Null until AttachInterfaces casts the hosted object; every property accessor and method
        /// tests it first, so none of them calls into an absent control.
        /// </summary>
        private MeldeLin._DGarraRex_VMS ocx = null;

        /// <summary>
        /// Kept in a field so the sink the control calls stays reachable for as long as the host
        /// is.
        /// </summary>
        private AxGarraRex_VMSEventMulticaster eventMulticaster = null;

        /// <summary>
        /// Set by CreateSink and used by DetachSink to disconnect; it stays null when CreateSink
        /// fails.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie = null;

        /// <summary>
        /// The control's class id is in no file of this code base (VVInstaller registers
        /// GarraRex_VMS.ocx, whose class id belongs here); with none, creating the real control
        /// fails.
        /// </summary>
        public AxGarraRex_VMS()
            : base("00000000-0000-0000-0000-000000000000")
        {
        }

        #region Properties

        /// <summary>
        /// Hidden keeps the designer from writing this value into generated code, where reading it
        /// would throw while ocx is still null; every property below carries the same attribute.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch1
        {
            // Nothing is cached: each read goes to the control, so two reads can differ if the
            // control changes the value in between.
            get
            {
                // PropertyGet marks the failure as a read in the exception, which tells it apart
                // from a failed write of the same property.
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch1", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch1;
            }
            // The value is forwarded without being compared to the current one, so assigning an
            // unchanged value still calls into the control.
            set
            {
                // Same null guard as the getter, reported as a PropertySet failure.
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch1", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch1 = value;
            }
        }

        /// <summary>
        /// nx_switch2 through nx_switch32 repeat this pattern; the literal in each pair of
        /// exceptions must match its own property, since it is the member name the error reports.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch2
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch2", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch2;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch2", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch2 = value;
            }
        }

        /// <summary>
        /// Being a short, nx_switch3 takes an int only through a cast: (short)40000 wraps to -25536
        /// in unchecked code, and the wrapped value is what reaches the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch3
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch3", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch3;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch3", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch3 = value;
            }
        }

        /// <summary>
        /// Virtual like every member here; an override of nx_switch4 that does not call the base
        /// accessor also skips the ocx guard.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch4
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch4", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch4;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch4", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch4 = value;
            }
        }

        /// <summary>
        /// Before attachment, a read of nx_switch5 throws InvalidActiveXStateException rather than
        /// returning 0, so early pollers must catch it or wait for attachment.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch5
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch5", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch5;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch5", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch5 = value;
            }
        }

        /// <summary>
        /// No range check is made, so any short, negative values included, is handed to the control
        /// as nx_switch6.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch6
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch6", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch6;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch6", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch6 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch7
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch7", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch7;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch7", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch7 = value;
            }
        }

        /// <summary>
        /// nx_switch8++ evaluates as a read and then a write, two separate calls into the control:
        /// a read of 5 writes 6, and a read of 32767 writes -32768 in unchecked code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch8
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch8", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch8;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch8", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch8 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch9
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch9", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch9;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch9", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch9 = value;
            }
        }

        /// <summary>
        /// The guard throws before ocx is touched, so a failed access to nx_switch10 makes no call
        /// into the control at all.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch10
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch10", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch10;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch10", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch10 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch11
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch11", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch11;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch11", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch11 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch12
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch12", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch12;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch12", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch12 = value;
            }
        }

        /// <summary>
        /// Each read of nx_switch13 is a fresh call; code that needs one consistent value across
        /// several steps should copy it into a local first.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch13
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch13", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch13;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch13", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch13 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch14
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch14", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch14;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch14", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch14 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch15
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch15", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch15;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch15", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch15 = value;
            }
        }

        /// <summary>
        /// The wrapper offers no indexed access, so code covering all 32 switches must name each
        /// property, for example in a switch statement on the number.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch16
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch16", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch16;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch16", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch16 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch17
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch17", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch17;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch17", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch17 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch18
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch18", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch18;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch18", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch18 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch19
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch19", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch19;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch19", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch19 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch20
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch20", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch20;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch20", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch20 = value;
            }
        }

        /// <summary>
        /// Hidden means designer code never assigns nx_switch21, so any starting value has to be
        /// set at run time once ocx is attached.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch21
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch21", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch21;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch21", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch21 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch22
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch22", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch22;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch22", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch22 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch23
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch23", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch23;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch23", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch23 = value;
            }
        }

        /// <summary>
        /// A write inside a BeginInit/EndInit block still goes straight to ocx rather than being
        /// queued, and it throws if ocx is not yet attached.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch24
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch24", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch24;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch24", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch24 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch25
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch25", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch25;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch25", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch25 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch26
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch26", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch26;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch26", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch26 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch27
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch27", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch27;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch27", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch27 = value;
            }
        }

        /// <summary>
        /// A compound assignment such as nx_switch28 |= 1 compiles for a short property and, like
        /// ++, costs one read call and one write call.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch28
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch28", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch28;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch28", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch28 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch29
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch29", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch29;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch29", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch29 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch30
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch30", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch30;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch30", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch30 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch31
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch31", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch31;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch31", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch31 = value;
            }
        }

        /// <summary>
        /// Last of the numbered switches; it follows nx_switch1 exactly, guard strings included.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_switch32
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch32", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch32;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch32", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch32 = value;
            }
        }

        /// <summary>
        /// Readable and writable like the switches; nx_on_system_state_changed separately hands its
        /// handlers a short named state in its own event object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_sys_state
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_sys_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_sys_state;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_sys_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_sys_state = value;
            }
        }

        /// <summary>
        /// A string property: the control's string is returned as given, and a written string is
        /// passed on without trimming or validation.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string nx_version
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_version", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_version;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_version", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_version = value;
            }
        }

        /// <summary>
        /// A short forwarded both ways with no range check.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nx_video_module
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_video_module", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_video_module;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_video_module", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_video_module = value;
            }
        }

        /// <summary>
        /// One of five bool properties, along with nxa_mute, nxa_pa, nxc_connect and
        /// nxc_live_video; all the others here are shorts or strings.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool nxa_audio
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_audio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxa_audio;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_audio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxa_audio = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nxa_audio_lv
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_audio_lv", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxa_audio_lv;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_audio_lv", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxa_audio_lv = value;
            }
        }

        /// <summary>
        /// The value is forwarded unscaled; any mapping from a slider's range onto this short is
        /// the caller's job.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nxa_audio_vol
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_audio_vol", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxa_audio_vol;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_audio_vol", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxa_audio_vol = value;
            }
        }

        /// <summary>
        /// The wrapper does not keep nxa_channel within nxa_max_channel: any short is forwarded,
        /// and nxa_max_channel is itself writable.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nxa_channel
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_channel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxa_channel;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_channel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxa_channel = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nxa_max_channel
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_max_channel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxa_max_channel;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_max_channel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxa_max_channel = value;
            }
        }

        /// <summary>
        /// Writing nxa_mute sends the bool straight to the control; nothing here remembers the
        /// previous value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool nxa_mute
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_mute", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxa_mute;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_mute", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxa_mute = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool nxa_pa
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_pa", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxa_pa;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_pa", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxa_pa = value;
            }
        }

        /// <summary>
        /// A short read from the control on every access, so a caller sampling it on a timer makes
        /// one call per tick.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nxa_pa_lv
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_pa_lv", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxa_pa_lv;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_pa_lv", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxa_pa_lv = value;
            }
        }

        /// <summary>
        /// Set and read as a plain short; no check ties it to the camera argument that
        /// TS_connect_server takes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nxc_camera
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_camera", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxc_camera;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_camera", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxc_camera = value;
            }
        }

        /// <summary>
        /// Reading nxc_connect asks the control each time; there is no stored flag behind it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool nxc_connect
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_connect", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxc_connect;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_connect", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxc_connect = value;
            }
        }

        /// <summary>
        /// A short; TS_connect_server passes its own connectiontype argument separately, and
        /// neither call reads the other.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nxc_connect_type
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_connect_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxc_connect_type;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_connect_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxc_connect_type = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool nxc_live_video
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_live_video", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxc_live_video;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_live_video", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxc_live_video = value;
            }
        }

        /// <summary>
        /// String settings such as nxc_pwd go to the control as given; the wrapper keeps no copy
        /// and does not mask them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string nxc_pwd
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_pwd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxc_pwd;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_pwd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxc_pwd = value;
            }
        }

        /// <summary>
        /// Forwarded as an unvalidated string, like nxc_serial_num and nxc_username.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string nxc_reg_code
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_reg_code", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxc_reg_code;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_reg_code", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxc_reg_code = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string nxc_serial_num
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_serial_num", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxc_serial_num;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_serial_num", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxc_serial_num = value;
            }
        }

        /// <summary>
        /// No format check is made here, so a malformed nxc_url reaches the control unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string nxc_url
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_url", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxc_url;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_url", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxc_url = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string nxc_username
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_username", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxc_username;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_username", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxc_username = value;
            }
        }

        /// <summary>
        /// A short forwarded unchanged; TS_set_video_aspect_ratio_mode is a separate method call
        /// and does not go through this property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nxl_aspect_ratio
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxl_aspect_ratio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxl_aspect_ratio;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxl_aspect_ratio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxl_aspect_ratio = value;
            }
        }

        /// <summary>
        /// A bool forwarded to the control; it is separate from Control.Visible, which this wrapper
        /// routes through SetVisibleCore.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool nxl_show_video
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxl_show_video", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxl_show_video;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxl_show_video", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxl_show_video = value;
            }
        }

        /// <summary>
        /// A short rather than a bool, forwarded as given; it does not touch Control.AllowDrop.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short nxm_allow_drop
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxm_allow_drop", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxm_allow_drop;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxm_allow_drop", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxm_allow_drop = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the control's short status untouched; the wrapper neither checks nor throws on
        /// it, so callers must test the result themselves.
        /// </summary>
        public virtual short TS_add_patrol(short cam_id, short preset_id)
        {
            // MethodInvoke tells the exception that this was a method call, as opposed to the
            // property reads and writes above.
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_add_patrol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_add_patrol(cam_id, preset_id);
        }

        /// <summary>
        /// Takes only cam_id; the wrapper keeps no record of layers, so nothing local changes.
        /// </summary>
        public virtual short TS_clear_custom_layer(short cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_clear_custom_layer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_clear_custom_layer(cam_id);
        }

        /// <summary>
        /// No arguments; the short result is the only thing the call gives back.
        /// </summary>
        public virtual short TS_clear_event()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_clear_event", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_clear_event();
        }

        /// <summary>
        /// Void, so any result must come later through events or property reads. All ten arguments
        /// pass positionally, so swapping two of the string arguments, such as url and username,
        /// compiles but sends the wrong values.
        /// </summary>
        public virtual void TS_connect_server(string url, string username, string password, string regcode, string sitename, short connectiontype, short camera, string serialnum, string siteid, string userid)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_connect_server", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_connect_server(url, username, password, regcode, sitename, connectiontype, camera, serialnum, siteid, userid);
        }

        /// <summary>
        /// Void: the four ref doubles are the only output. As with any ref argument, the caller's
        /// variables must be assigned first, for example double sx = 0, sy = 0, vx = 0, vy = 0.
        /// </summary>
        public virtual void TS_convert_cam_pixel_into_ratio(short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_convert_cam_pixel_into_ratio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_convert_cam_pixel_into_ratio(screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_ratio, ref video_y_ratio);
        }

        /// <summary>
        /// Like the cam variant, but it returns a short status and gives the video position back as
        /// two ref shorts rather than doubles.
        /// </summary>
        public virtual short TS_convert_mx_pixel_into_ratio(short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref short video_x_percent, ref short video_y_percent)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_convert_mx_pixel_into_ratio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_convert_mx_pixel_into_ratio(screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_percent, ref video_y_percent);
        }

        /// <summary>
        /// Takes the same two shorts as TS_add_patrol; the wrapper does not check that the pair was
        /// added before.
        /// </summary>
        public virtual short TS_del_patrol(short cam_id, short preset_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_del_patrol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_del_patrol(cam_id, preset_id);
        }

        /// <summary>
        /// Needs only cam_id and icon_id, the first two of the six values TS_enable_overlay_icon
        /// takes.
        /// </summary>
        public virtual short TS_disable_overlay_icon(short cam_id, short icon_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_disable_overlay_icon", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_disable_overlay_icon(cam_id, icon_id);
        }

        /// <summary>
        /// local_path goes through unchanged; the path is neither checked nor created here.
        /// </summary>
        public virtual short TS_download_ptz_driver(string local_path)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_download_ptz_driver", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_download_ptz_driver(local_path);
        }

        /// <summary>
        /// is_flash is a .NET bool; the other five values are shorts passed positionally, so x and
        /// y must follow icon_list_id.
        /// </summary>
        public virtual short TS_enable_overlay_icon(short cam_id, short icon_id, short icon_list_id, short x, short y, bool is_flash)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_enable_overlay_icon", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_enable_overlay_icon(cam_id, icon_id, icon_list_id, x, y, is_flash);
        }

        /// <summary>
        /// name is a ref string: the caller's variable is overwritten with what the control
        /// returns, so it must be an assigned local, such as string name = null.
        /// </summary>
        public virtual short TS_get_alarm_name(short id, ref string name)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_alarm_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_alarm_name(id, ref name);
        }

        /// <summary>
        /// Two ref shorts are filled; C# requires both to be definitely assigned before the call,
        /// for example short armed = 0, enabled = 0.
        /// </summary>
        public virtual short TS_get_arm_disarm_status(ref short is_armed, ref short is_enabled)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_arm_disarm_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_arm_disarm_status(ref is_armed, ref is_enabled);
        }

        /// <summary>
        /// The returned short and arm_mode are separate outputs; one should not be read as the
        /// other.
        /// </summary>
        public virtual short TS_get_arm_mode(ref short arm_mode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_arm_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_arm_mode(ref arm_mode);
        }

        /// <summary>
        /// Fills state by ref; TS_set_arm_schedule_state takes a short of the same name by value.
        /// </summary>
        public virtual short TS_get_arm_schedule_state(ref short state)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_arm_schedule_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_arm_schedule_state(ref state);
        }

        /// <summary>
        /// Seven arguments pass unchanged: dates and keyword as strings, cam_mask as a 64-bit ulong
        /// and searchFilterMask as a 16-bit ushort; nothing is validated here.
        /// </summary>
        public virtual short TS_get_com_port_data(short type, string start_date_time, string end_date_time, string search_keyword, ulong cam_mask, ushort searchFilterMask, string target_path)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_com_port_data", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_com_port_data(type, start_date_time, end_date_time, search_keyword, cam_mask, searchFilterMask, target_path);
        }

        /// <summary>
        /// Returns an object whose runtime type the wrapper does not inspect, plus five ref
        /// outputs; callers cast the object themselves.
        /// </summary>
        public virtual object TS_get_current_cam_image(short cam_index, ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, ref string out_date_time)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_current_cam_image", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_current_cam_image(cam_index, ref out_rtn_code, ref out_w, ref out_h, ref out_img_size, ref out_date_time);
        }

        /// <summary>
        /// The frame time arrives as a ref string, not a DateTime; parsing is left to the caller.
        /// </summary>
        public virtual short TS_get_current_frame_datetime(ref string datetime_str)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_current_frame_datetime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_current_frame_datetime(ref datetime_str);
        }

        /// <summary>
        /// One cam_id in, six ushorts out by ref. The flickerless, iris, mirror, auto-iris,
        /// brightness, contrast, exposure, saturation, sense-up, sharpness and white-balance
        /// getters repeat this shape.
        /// </summary>
        public virtual void TS_get_daynight_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_daynight_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_daynight_control_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// Unlike the other _ex getters, this one returns only support and a zoom ratio, the latter
        /// as a string.
        /// </summary>
        public virtual void TS_get_digital_ptz_control_ex(ushort cam_id, ref ushort support, ref string zoom_ratio_value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_digital_ptz_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_digital_ptz_control_ex(cam_id, ref support, ref zoom_ratio_value);
        }

        /// <summary>
        /// Takes no arguments and returns the control's short as is.
        /// </summary>
        public virtual short TS_get_digital_zoom()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_digital_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_digital_zoom();
        }

        /// <summary>
        /// No arguments; the returned short is all the call gives back directly.
        /// </summary>
        public virtual short TS_get_event_suspension()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_event_suspension", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_event_suspension();
        }

        /// <summary>
        /// All three shorts go in by value, status included, so nothing comes back through them;
        /// the returned short is the only output.
        /// </summary>
        public virtual short TS_get_external_cam_feature_status(short cam_id, short feature_id, short status)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_external_cam_feature_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_external_cam_feature_status(cam_id, feature_id, status);
        }

        /// <summary>
        /// Follows the daynight shape exactly; each of the six ref ushorts must be assigned before
        /// the call.
        /// </summary>
        public virtual void TS_get_flickerless_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_flickerless_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_flickerless_control_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// The only method returning a uint; a value above int.MaxValue (2147483647) stays positive
        /// here but turns negative under an unchecked cast to int.
        /// </summary>
        public virtual uint TS_get_frame_count()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_frame_count", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_frame_count();
        }

        /// <summary>
        /// Like TS_get_current_cam_image, but it takes no camera index and reports the camera
        /// through out_cam_id instead.
        /// </summary>
        public virtual object TS_get_image_variant(ref short out_rtn_code, ref short out_cam_id, ref short out_w, ref short out_h, ref int out_img_size, ref string out_date_time)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_image_variant", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_image_variant(ref out_rtn_code, ref out_cam_id, ref out_w, ref out_h, ref out_img_size, ref out_date_time);
        }

        /// <summary>
        /// The outputs come in the order support, cur_value, range_max, range_min, def_value, step,
        /// with max before min, so swapping the locals silently swaps the limits.
        /// </summary>
        public virtual void TS_get_iris_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_iris_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_iris_control_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// The flag comes back as a ref short, not a bool; any conversion to bool is the caller's
        /// choice.
        /// </summary>
        public virtual short TS_get_is_basic_admin_user(ref short is_basic_admin_user)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_is_basic_admin_user", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_is_basic_admin_user(ref is_basic_admin_user);
        }

        /// <summary>
        /// id is an int while is_supported is a ref short; the returned short is separate from the
        /// flag.
        /// </summary>
        public virtual short TS_get_is_support_feature(int id, ref short is_supported)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_is_support_feature", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_is_support_feature(id, ref is_supported);
        }

        /// <summary>
        /// Same shape; cur_value is a ushort here, whereas TS_on_video_mirroring reports its values
        /// as shorts.
        /// </summary>
        public virtual void TS_get_mirror_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_mirror_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_mirror_control_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// zoom_ratio is a ref byte, so it holds only 0 to 255; the centre comes back as two ref
        /// shorts.
        /// </summary>
        public virtual short TS_get_mx_digital_zoom(ref short center_x_percent, ref short center_y_percent, ref byte zoom_ratio)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_mx_digital_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_mx_digital_zoom(ref center_x_percent, ref center_y_percent, ref zoom_ratio);
        }

        /// <summary>
        /// One call yields an object plus nine ref values of mixed width: out_rtn_code as a short,
        /// two strings, two uints (cam_image_size and face_id) and four ushorts. Every ref local
        /// must be assigned first.
        /// </summary>
        public virtual object TS_get_playback_thumbnail(ushort cam_num, ref short out_rtn_code, ref string cam_date_time, ref string cam_name, ref uint cam_image_size, ref ushort cam_image_type, ref ushort cam_resolution, ref ushort type, ref uint face_id, ref ushort error_state)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_playback_thumbnail", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_playback_thumbnail(cam_num, ref out_rtn_code, ref cam_date_time, ref cam_name, ref cam_image_size, ref cam_image_type, ref cam_resolution, ref type, ref face_id, ref error_state);
        }

        /// <summary>
        /// Fills aux_name by ref for the given cam_id and aux_id pair.
        /// </summary>
        public virtual short TS_get_ptz_aux_name(short cam_id, short aux_id, ref string aux_name)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_ptz_aux_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_ptz_aux_name(cam_id, aux_id, ref aux_name);
        }

        /// <summary>
        /// The ids come back as one ref string; splitting it is up to the caller.
        /// </summary>
        public virtual short TS_get_ptz_id(ref string ptzIDList)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_ptz_id", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_ptz_id(ref ptzIDList);
        }

        /// <summary>
        /// Three shorts by value; the answer is only the returned short.
        /// </summary>
        public virtual short TS_get_ptz_is_support(short type, short sub_code, short sub_type)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_ptz_is_support", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_ptz_is_support(type, sub_code, sub_type);
        }

        /// <summary>
        /// No arguments; the short is returned without conversion to a TimeSpan or any other unit.
        /// </summary>
        public virtual short TS_get_pwd_blackout_period()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_pwd_blackout_period", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_pwd_blackout_period();
        }

        /// <summary>
        /// Fills quality by ref, while TS_set_quality takes it by value; each returns its own
        /// separate short.
        /// </summary>
        public virtual short TS_get_quality(ref short quality)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_quality", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_quality(ref quality);
        }

        /// <summary>
        /// Two ref shorts like TS_get_arm_disarm_status, except that the first here is is_locked.
        /// </summary>
        public virtual short TS_get_security_switch_status(ref short is_locked, ref short is_enabled)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_security_switch_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_security_switch_status(ref is_locked, ref is_enabled);
        }

        /// <summary>
        /// The serial number comes back through a ref string, and the short result is separate.
        /// </summary>
        public virtual short TS_get_serial_num(ref string serial_num)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_serial_num", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_serial_num(ref serial_num);
        }

        /// <summary>
        /// Width and height come back as ref shorts, so sizes above 32767 cannot be represented in
        /// them.
        /// </summary>
        public virtual short TS_get_streaming_resolution_with_cam_id(short cam_id, ref short w, ref short h)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_streaming_resolution_with_cam_id", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_streaming_resolution_with_cam_id(cam_id, ref w, ref h);
        }

        /// <summary>
        /// sw_id is a short here, the same type as the id nx_on_switch_changed carries.
        /// </summary>
        public virtual short TS_get_switch_name(short sw_id, ref string sw_name)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_switch_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_switch_name(sw_id, ref sw_name);
        }

        /// <summary>
        /// fn goes in by value and arg by ref, so arg is overwritten with the control's answer;
        /// TS_set_var takes the same two names, both by value.
        /// </summary>
        public virtual short TS_get_var(string fn, ref string arg)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_var", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_var(fn, ref arg);
        }

        /// <summary>
        /// As with the other _ex getters, the result comes only through the ref values; the method
        /// itself returns nothing.
        /// </summary>
        public virtual void TS_get_video_auto_iris_sensitivity_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_auto_iris_sensitivity_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_auto_iris_sensitivity_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// cam_id is a ushort in every _ex getter and setter, while most other methods take a
        /// short. Passing a short variable needs a cast, and (ushort)(short)-1 is 65535.
        /// </summary>
        public virtual void TS_get_video_brightness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_brightness_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_brightness_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// A step comes back with the range, but the wrapper does not use it to round values given
        /// to TS_set_video_contrast_ex.
        /// </summary>
        public virtual void TS_get_video_contrast_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_contrast_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_contrast_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// This getter returns everything as ushort, while TS_on_video_exposure reports a short
        /// value with ushort limits.
        /// </summary>
        public virtual void TS_get_video_exposure_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_exposure_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_exposure_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// Same seven-value shape; saturation has no separate event of its own here, but it appears
        /// among the fields of TS_on_camera_bcs.
        /// </summary>
        public virtual void TS_get_video_saturation_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_saturation_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_saturation_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// Same shape; the wrapper adds nothing between the caller's locals and the control.
        /// </summary>
        public virtual void TS_get_video_sense_up_feature_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_sense_up_feature_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_sense_up_feature_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// TS_on_video_sharpness carries value, max, min and default but no support or step; only
        /// this getter gives those two.
        /// </summary>
        public virtual void TS_get_video_sharpness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_sharpness_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_sharpness_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// Last of the seven-value getters; its cur_value is unsigned, unlike the signed value in
        /// TS_on_video_white_balance.
        /// </summary>
        public virtual void TS_get_white_balance_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_white_balance_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_white_balance_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// Void with no arguments, so nothing comes back from the call itself.
        /// </summary>
        public virtual void TS_global_request()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_global_request", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_global_request();
        }

        /// <summary>
        /// isStart is a short, so a bool must be converted before it is passed.
        /// </summary>
        public virtual short TS_ptz_aux_cmd_send(short cam_id, short aux_id, short isStart)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_ptz_aux_cmd_send", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_ptz_aux_cmd_send(cam_id, aux_id, isStart);
        }

        /// <summary>
        /// Takes the same cam_id and preset_id pair as nxp_program_preset, passed in the same
        /// order.
        /// </summary>
        public virtual short TS_recall_preset(short cam_id, short preset_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_recall_preset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_recall_preset(cam_id, preset_id);
        }

        /// <summary>
        /// Void with no arguments; the wrapper gets no status from it.
        /// </summary>
        public virtual void TS_reload_ptz_driver()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_reload_ptz_driver", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_reload_ptz_driver();
        }

        /// <summary>
        /// Void, with ushort ids, while TS_get_external_cam_feature_status takes shorts; an id of
        /// 40000 fits this call but not that one.
        /// </summary>
        public virtual void TS_req_external_camera_properties_with_cam_id_feature_id(ushort cam_id, ushort feature_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_req_external_camera_properties_with_cam_id_feature_id", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_req_external_camera_properties_with_cam_id_feature_id(cam_id, feature_id);
        }

        /// <summary>
        /// No arguments; only a short comes back directly.
        /// </summary>
        public virtual short TS_request_hdd_status()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_hdd_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_hdd_status();
        }

        /// <summary>
        /// No arguments; the returned short is passed back as is.
        /// </summary>
        public virtual short TS_request_is_100fps_recording()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_is_100fps_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_is_100fps_recording();
        }

        /// <summary>
        /// No arguments; TS_on_recording_info is a separate event that carries six values, whereas
        /// this call returns a single short.
        /// </summary>
        public virtual short TS_request_recording_info()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_recording_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_recording_info();
        }

        /// <summary>
        /// Eight positional arguments: the date filters are plain strings and filter_bitmask is a
        /// uint, none of them checked here; max_record_per_page is an int while page_num is a
        /// short.
        /// </summary>
        public virtual short TS_request_trace_log(short log_type, short page_num, string logPath, string filter_start_date_time, string filter_end_date_time, uint filter_bitmask, string filter_text, int max_record_per_page)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_trace_log", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_trace_log(log_type, page_num, logPath, filter_start_date_time, filter_end_date_time, filter_bitmask, filter_text, max_record_per_page);
        }

        /// <summary>
        /// No arguments; TS_on_setting_saved is a separate event, and this call only returns a
        /// short.
        /// </summary>
        public virtual short TS_save_change()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_save_change", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_save_change();
        }

        /// <summary>
        /// is_selected is a ushort, not a bool, so a bool must be converted first.
        /// </summary>
        public virtual short TS_select_cam(ushort is_selected)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_select_cam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_select_cam(is_selected);
        }

        /// <summary>
        /// Takes one short channel, as does TS_set_pa_setting; neither checks it against any
        /// maximum.
        /// </summary>
        public virtual short TS_select_pa_channel(short pa_channel)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_select_pa_channel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_select_pa_channel(pa_channel);
        }

        /// <summary>
        /// delay_time is an int and is passed unscaled.
        /// </summary>
        public virtual short TS_send_aux_data_delay(int delay_time)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_send_aux_data_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_send_aux_data_delay(delay_time);
        }

        /// <summary>
        /// The buffer goes as an object and its size separately; nothing here checks aux_data_size
        /// against aux_data, so the caller must keep the two in agreement.
        /// </summary>
        public virtual short TS_send_aux_data_out(object aux_data, int aux_data_size)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_send_aux_data_out", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_send_aux_data_out(aux_data, aux_data_size);
        }

        /// <summary>
        /// Takes by value the short that TS_get_arm_schedule_state fills by ref.
        /// </summary>
        public virtual short TS_set_arm_schedule_state(short state)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_arm_schedule_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_arm_schedule_state(state);
        }

        /// <summary>
        /// buffer is passed as an object, with layer_w and layer_h alongside; the wrapper does not
        /// check the buffer's size against them.
        /// </summary>
        public virtual short TS_set_custom_layer(short cam_id, object buffer, short layer_w, short layer_h, short orien_mode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_custom_layer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_custom_layer(cam_id, buffer, layer_w, layer_h, orien_mode);
        }

        /// <summary>
        /// Each _ex setter takes one ushort; the range_min, range_max and step the getters report
        /// are not enforced here.
        /// </summary>
        public virtual void TS_set_daynight_control_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_daynight_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_daynight_control_ex(cam_id, value);
        }

        /// <summary>
        /// Two strings, site_id then user_id, passed as given.
        /// </summary>
        public virtual short TS_set_dial_video_server_info(string site_id, string user_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_dial_video_server_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_dial_video_server_info(site_id, user_id);
        }

        /// <summary>
        /// Arguments go in left, top, right, bottom order, all doubles; no check is made here that
        /// right exceeds left or that bottom exceeds top.
        /// </summary>
        public virtual short TS_set_digital_rect_zoom(double left, double top, double right, double bottom)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_digital_rect_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_digital_rect_zoom(left, top, right, bottom);
        }

        /// <summary>
        /// Four doubles, then three shorts; is_animated and show_border are shorts, not bools.
        /// </summary>
        public virtual short TS_set_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent, short is_animated, short show_border)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_digital_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_digital_zoom(source_x_ratio, source_y_ratio, dest_x_ratio, dest_y_ratio, ratio_percent, is_animated, show_border);
        }

        /// <summary>
        /// A uint mask, forwarded whole; the call is void.
        /// </summary>
        public virtual void TS_set_enable_debug_mode(uint debug_mode_mask)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_enable_debug_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_enable_debug_mode(debug_mode_mask);
        }

        /// <summary>
        /// enabled is a short and the result is a separate short.
        /// </summary>
        public virtual short TS_set_enable_quad_decode(short enabled)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_enable_quad_decode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_enable_quad_decode(enabled);
        }

        /// <summary>
        /// numOfEvent travels separately from the three strings; nothing here checks that they
        /// describe the same number of entries.
        /// </summary>
        public virtual short TS_set_event_suspension(short mode, short numOfEvent, string eventIDArray, string souceIDArray, string suspensionTimeArray)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_event_suspension", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_event_suspension(mode, numOfEvent, eventIDArray, souceIDArray, suspensionTimeArray);
        }

        /// <summary>
        /// x and y are ints, while cam_id, mode and operationId are shorts.
        /// </summary>
        public virtual void TS_set_external_cam_spot_control(short cam_id, short mode, short operationId, int x, int y)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_external_cam_spot_control", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_external_cam_spot_control(cam_id, mode, operationId, x, y);
        }

        /// <summary>
        /// Void; two shorts are passed and no status comes back.
        /// </summary>
        public virtual void TS_set_fisheye_viewing_mode(short cam_id, short mode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_fisheye_viewing_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_fisheye_viewing_mode(cam_id, mode);
        }

        /// <summary>
        /// Void, so a setter of this kind gives no status; a caller learns nothing from the call
        /// itself.
        /// </summary>
        public virtual void TS_set_flickerless_control_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_flickerless_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_flickerless_control_ex(cam_id, value);
        }

        /// <summary>
        /// A short frame_rate, forwarded without a range check.
        /// </summary>
        public virtual short TS_set_frame_rate(short frame_rate)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_frame_rate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_frame_rate(frame_rate);
        }

        /// <summary>
        /// Takes a single ushort value; the wrapper does not clamp it to the iris range.
        /// </summary>
        public virtual void TS_set_iris_control_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_iris_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_iris_control_ex(cam_id, value);
        }

        /// <summary>
        /// is_show is a short in the three show setters, while the subtype setter takes an int
        /// objectMask.
        /// </summary>
        public virtual void TS_set_is_show_face_info(short is_show)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_is_show_face_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_is_show_face_info(is_show);
        }

        public virtual void TS_set_is_show_object_debug_info(short is_show)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_is_show_object_debug_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_is_show_object_debug_info(is_show);
        }

        public virtual void TS_set_is_show_object_info(short is_show)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_is_show_object_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_is_show_object_info(is_show);
        }

        /// <summary>
        /// objectMask is an int and is passed unchanged.
        /// </summary>
        public virtual void TS_set_is_show_object_subtype_info(int objectMask)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_is_show_object_subtype_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_is_show_object_subtype_info(objectMask);
        }

        /// <summary>
        /// Sixteen value slots follow key, all positional shorts; every one must be supplied,
        /// because there is no shorter overload.
        /// </summary>
        public virtual short TS_set_key_value(short key, short v1, short v2, short v3, short v4, short v5, short v6, short v7, short v8, short v9, short v10, short v11, short v12, short v13, short v14, short v15, short v16)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_key_value", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_key_value(key, v1, v2, v3, v4, v5, v6, v7, v8, v9, v10, v11, v12, v13, v14, v15, v16);
        }

        /// <summary>
        /// Three shorts in the fixed order lanMode, bbMode, nbMode.
        /// </summary>
        public virtual short TS_set_live_resolution_mode(short lanMode, short bbMode, short nbMode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_live_resolution_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_live_resolution_mode(lanMode, bbMode, nbMode);
        }

        /// <summary>
        /// Void ushort setter; TS_on_video_mirroring is a separate event, and this call returns
        /// nothing.
        /// </summary>
        public virtual void TS_set_mirror_control_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_mirror_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_mirror_control_ex(cam_id, value);
        }

        /// <summary>
        /// zoom_ratio is a byte, the same type TS_get_mx_digital_zoom fills by ref.
        /// </summary>
        public virtual short TS_set_mx_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, byte zoom_ratio)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_mx_digital_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_mx_digital_zoom(source_x_ratio, source_y_ratio, dest_x_ratio, dest_y_ratio, zoom_ratio);
        }

        /// <summary>
        /// The parameter name puts the unit at 100 bps, so 5000 would mean 500000 bps; the int is
        /// passed unscaled.
        /// </summary>
        public virtual short TS_set_my_temp_throughput_control(int throughputValueIn100bps)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_my_temp_throughput_control", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_my_temp_throughput_control(throughputValueIn100bps);
        }

        /// <summary>
        /// color first, then bg_color; both are shorts.
        /// </summary>
        public virtual short TS_set_osd_text(short color, short bg_color)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_osd_text", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_osd_text(color, bg_color);
        }

        /// <summary>
        /// Shares the parameter name icon_list_id with TS_enable_overlay_icon; fname goes through
        /// unchecked.
        /// </summary>
        public virtual short TS_set_overlay_icon_list(short icon_list_id, string fname)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_overlay_icon_list", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_overlay_icon_list(icon_list_id, fname);
        }

        /// <summary>
        /// Takes one short channel, as TS_select_pa_channel does; the short result is the
        /// control's.
        /// </summary>
        public virtual short TS_set_pa_setting(short channel)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_pa_setting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_pa_setting(channel);
        }

        /// <summary>
        /// Takes by value the short that TS_get_quality fills by ref.
        /// </summary>
        public virtual short TS_set_quality(short quality)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_quality", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_quality(quality);
        }

        /// <summary>
        /// A short state, forwarded unchecked.
        /// </summary>
        public virtual short TS_set_software_arm_state(short state)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_software_arm_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_software_arm_state(state);
        }

        /// <summary>
        /// Both strings go by value, so nothing comes back except the short result.
        /// </summary>
        public virtual short TS_set_var(string fn, string arg)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_var", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_var(fn, arg);
        }

        /// <summary>
        /// A short mode forwarded directly; the nxl_aspect_ratio property is separate.
        /// </summary>
        public virtual short TS_set_video_aspect_ratio_mode(short mode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_aspect_ratio_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_aspect_ratio_mode(mode);
        }

        /// <summary>
        /// Void ushort setter, like the other _ex setters.
        /// </summary>
        public virtual void TS_set_video_auto_iris_sensitivity_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_auto_iris_sensitivity_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_auto_iris_sensitivity_ex(cam_id, value);
        }

        /// <summary>
        /// The value is not checked against the brightness range the getter reports.
        /// </summary>
        public virtual void TS_set_video_brightness_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_brightness_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_brightness_ex(cam_id, value);
        }

        public virtual void TS_set_video_contrast_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_contrast_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_contrast_ex(cam_id, value);
        }

        /// <summary>
        /// Void ushort setter; TS_on_video_exposure is a separate event, and this call returns
        /// nothing.
        /// </summary>
        public virtual void TS_set_video_exposure_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_exposure_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_exposure_ex(cam_id, value);
        }

        public virtual void TS_set_video_saturation_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_saturation_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_saturation_ex(cam_id, value);
        }

        public virtual void TS_set_video_sense_up_feature_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_sense_up_feature_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_sense_up_feature_ex(cam_id, value);
        }

        /// <summary>
        /// Void ushort setter; no status comes back.
        /// </summary>
        public virtual void TS_set_video_sharpness_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_sharpness_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_sharpness_ex(cam_id, value);
        }

        /// <summary>
        /// Separate from Control.Visible: this sends a short to the control and does not pass
        /// through SetVisibleCore.
        /// </summary>
        public virtual short TS_set_visible(short visible)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_visible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_visible(visible);
        }

        /// <summary>
        /// Last of the _ex setters; it gives no result, as the others do not.
        /// </summary>
        public virtual void TS_set_white_balance_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_white_balance_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_white_balance_ex(cam_id, value);
        }

        /// <summary>
        /// full_path is passed as given and is neither checked nor created here.
        /// </summary>
        public virtual short TS_set_working_path(string full_path)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_working_path", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_working_path(full_path);
        }

        /// <summary>
        /// port is a short, so a port above 32767 needs an unchecked cast: 40000 is passed as
        /// -25536.
        /// </summary>
        public virtual short TS_start_dialback_standby(short port, short type)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_dialback_standby", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_start_dialback_standby(port, type);
        }

        /// <summary>
        /// The camera list goes as one string, in whatever form the caller builds it.
        /// </summary>
        public virtual short TS_start_recording(string cam_list)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_start_recording(cam_list);
        }

        /// <summary>
        /// No arguments; only a short comes back.
        /// </summary>
        public virtual short TS_start_scheduled_recording()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_scheduled_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_start_scheduled_recording();
        }

        /// <summary>
        /// No arguments; the short result is passed back as is.
        /// </summary>
        public virtual short TS_stop_dialback_standby()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_dialback_standby", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_stop_dialback_standby();
        }

        /// <summary>
        /// No arguments; only a short comes back.
        /// </summary>
        public virtual short TS_stop_recording()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_stop_recording();
        }

        /// <summary>
        /// No arguments; the short result is passed back as is.
        /// </summary>
        public virtual short TS_stop_scheduled_recording()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_scheduled_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_stop_scheduled_recording();
        }

        /// <summary>
        /// Takes a cam_index rather than a cam_id, as do the other washer and wiper calls.
        /// </summary>
        public virtual short TS_washer_start(short cam_index)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_washer_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_washer_start(cam_index);
        }

        public virtual short TS_washer_stop(short cam_index)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_washer_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_washer_stop(cam_index);
        }

        /// <summary>
        /// Takes a single short cam_index; the wrapper does not track whether a wiper or washer is
        /// already running.
        /// </summary>
        public virtual short TS_wiper_start(short cam_index)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_wiper_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_wiper_start(cam_index);
        }

        public virtual short TS_wiper_stop(short cam_index)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_wiper_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_wiper_stop(cam_index);
        }

        /// <summary>
        /// The file name passes unchecked; the short result is the control's.
        /// </summary>
        public virtual short nxa_start_pa_wav_file(string wav_filename)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_start_pa_wav_file", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxa_start_pa_wav_file(wav_filename);
        }

        /// <summary>
        /// No arguments; it takes no file name, unlike nxa_start_pa_wav_file.
        /// </summary>
        public virtual short nxa_stop_pa_wav_file()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_stop_pa_wav_file", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxa_stop_pa_wav_file();
        }

        /// <summary>
        /// A short mode, forwarded unchecked.
        /// </summary>
        public virtual short nxadv_set_request_stream_res(short mode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxadv_set_request_stream_res", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxadv_set_request_stream_res(mode);
        }

        /// <summary>
        /// Each nxp start call has a stop call that takes only cam_id; the wrapper does not track
        /// which are running.
        /// </summary>
        public virtual short nxp_auto_pan_start(short cam_id, short speed_level)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_auto_pan_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_auto_pan_start(cam_id, speed_level);
        }

        public virtual short nxp_auto_pan_stop(short cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_auto_pan_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_auto_pan_stop(cam_id);
        }

        /// <summary>
        /// action is a short, passed as given.
        /// </summary>
        public virtual short nxp_focus_start(short cam_id, short action)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_focus_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_focus_start(cam_id, action);
        }

        public virtual short nxp_focus_stop(short cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_focus_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_focus_stop(cam_id);
        }

        /// <summary>
        /// state is filled by ref, and the short result is separate.
        /// </summary>
        public virtual short nxp_get_ptz_cam_state(short cam_id, ref short state)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_get_ptz_cam_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_get_ptz_cam_state(cam_id, ref state);
        }

        /// <summary>
        /// status comes back as a ref short and protocol_code as a ref string; both locals must be
        /// assigned first.
        /// </summary>
        public virtual short nxp_get_ptz_status(ref short status, ref string protocol_code)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_get_ptz_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_get_ptz_status(ref status, ref protocol_code);
        }

        public virtual short nxp_iris_start(short cam_id, short action)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_iris_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_iris_start(cam_id, action);
        }

        public virtual short nxp_iris_stop(short cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_iris_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_iris_stop(cam_id);
        }

        /// <summary>
        /// direction and speed_level are shorts passed positionally after cam_id.
        /// </summary>
        public virtual short nxp_pan_tilt_start(short cam_id, short direction, short speed_level)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_pan_tilt_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_pan_tilt_start(cam_id, direction, speed_level);
        }

        public virtual short nxp_pan_tilt_stop(short cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_pan_tilt_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_pan_tilt_stop(cam_id);
        }

        /// <summary>
        /// dwellTimeLevel is the third short, after patrol_id.
        /// </summary>
        public virtual short nxp_patrol_start(short cam_id, short patrol_id, short dwellTimeLevel)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_patrol_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_patrol_start(cam_id, patrol_id, dwellTimeLevel);
        }

        public virtual short nxp_patrol_stop(short cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_patrol_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_patrol_stop(cam_id);
        }

        /// <summary>
        /// Takes the same cam_id and preset_id pair as TS_recall_preset.
        /// </summary>
        public virtual short nxp_program_preset(short cam_id, short preset_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_program_preset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_program_preset(cam_id, preset_id);
        }

        /// <summary>
        /// direction is a short, passed as given.
        /// </summary>
        public virtual short nxp_zoom_start(short cam_id, short direction)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_zoom_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_zoom_start(cam_id, direction);
        }

        /// <summary>
        /// Last method; like the others, it guards ocx and returns the control's short untouched.
        /// </summary>
        public virtual short nxp_zoom_stop(short cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_zoom_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_zoom_stop(cam_id);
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
                eventMulticaster = new AxGarraRex_VMSEventMulticaster(this);
                // The typeof names the event interface the multicaster implements; the cookie
                // records the connection for DetachSink.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(MeldeLin._DGarraRex_VMSEvents));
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
                // A failed cast leaves ocx null, after which every member here throws
                // InvalidActiveXStateException instead of calling the control.
                ocx = (MeldeLin._DGarraRex_VMS)GetOcx();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void CreateHandle()
        {
            // The helper is asked first; a true result means creation was handled there, and
            // AxHost's own CreateHandle is skipped.
            if (!Stubs.ActiveX.ComControlStandIn.CreateHandle(this))
                base.CreateHandle();
        }

        protected override bool ProcessMnemonic(char charCode)
        {
            // The helper returns a nullable bool: a value becomes the result, while null falls
            // back to AxHost's mnemonic handling.
            return Stubs.ActiveX.ComControlStandIn.ProcessMnemonic() ?? base.ProcessMnemonic(charCode);
        }

        protected override void SetVisibleCore(bool value)
        {
            // Same pattern as CreateHandle: a true result bypasses AxHost's SetVisibleCore.
            if (!Stubs.ActiveX.ComControlStandIn.SetVisibleCore(this, value))
                base.SetVisibleCore(value);
        }

        /// <summary>
        /// Explicit interface implementation, so it runs only when called through an
        /// ISupportInitialize reference.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            // AxHost finishes its own EndInit first, and only then is the helper handed the
            // control.
            base.EndInit();
            Stubs.ActiveX.ComControlStandIn.EndInit(this);
        }
        #endregion

        #region Events

        /// <summary>
        /// Named by the class's DefaultEvent attribute, so double-clicking the control in the
        /// designer attaches a handler to this event.
        /// </summary>
        public event _DGarraRex_VMSEvents_nx_on_system_state_changedEventHandler nx_on_system_state_changed;
        /// <summary>
        /// Internal, so only code in this assembly, such as the multicaster, can raise it; the
        /// multicaster passes the host as sender.
        /// </summary>
        internal void RaiseOnnx_on_system_state_changed(object sender, _DGarraRex_VMSEvents_nx_on_system_state_changedEvent e)
        {
            // Handlers run synchronously inside the control's callback, so the control's call
            // returns only after the last handler does.
            if (nx_on_system_state_changed != null) nx_on_system_state_changed(sender, e);
        }

        public event _DGarraRex_VMSEvents_nx_on_errorEventHandler nx_on_error;
        internal void RaiseOnnx_on_error(object sender, _DGarraRex_VMSEvents_nx_on_errorEvent e)
        {
            // With no handler attached, the error code is dropped; nothing here logs or stores it.
            if (nx_on_error != null) nx_on_error(sender, e);
        }

        public event _DGarraRex_VMSEvents_nx_on_switch_changedEventHandler nx_on_switch_changed;
        internal void RaiseOnnx_on_switch_changed(object sender, _DGarraRex_VMSEvents_nx_on_switch_changedEvent e)
        {
            // Carries only sw_id; no switch value travels with the event.
            if (nx_on_switch_changed != null) nx_on_switch_changed(sender, e);
        }

        public event _DGarraRex_VMSEvents_nxm_on_left_downEventHandler nxm_on_left_down;
        internal void RaiseOnnxm_on_left_down(object sender, _DGarraRex_VMSEvents_nxm_on_left_downEvent e)
        {
            // Button events carry short coordinates, while mouse move and the drag events carry
            // ints.
            if (nxm_on_left_down != null) nxm_on_left_down(sender, e);
        }

        public event _DGarraRex_VMSEvents_nxm_on_right_downEventHandler nxm_on_right_down;
        internal void RaiseOnnxm_on_right_down(object sender, _DGarraRex_VMSEvents_nxm_on_right_downEvent e)
        {
            if (nxm_on_right_down != null) nxm_on_right_down(sender, e);
        }

        public event _DGarraRex_VMSEvents_nxm_on_left_upEventHandler nxm_on_left_up;
        internal void RaiseOnnxm_on_left_up(object sender, _DGarraRex_VMSEvents_nxm_on_left_upEvent e)
        {
            if (nxm_on_left_up != null) nxm_on_left_up(sender, e);
        }

        public event _DGarraRex_VMSEvents_nxm_on_right_upEventHandler nxm_on_right_up;
        internal void RaiseOnnxm_on_right_up(object sender, _DGarraRex_VMSEvents_nxm_on_right_upEvent e)
        {
            if (nxm_on_right_up != null) nxm_on_right_up(sender, e);
        }

        public event _DGarraRex_VMSEvents_nxm_on_left_double_clickEventHandler nxm_on_left_double_click;
        internal void RaiseOnnxm_on_left_double_click(object sender, _DGarraRex_VMSEvents_nxm_on_left_double_clickEvent e)
        {
            // Double clicks arrive as callbacks of their own; the wrapper does not build them from
            // down and up events.
            if (nxm_on_left_double_click != null) nxm_on_left_double_click(sender, e);
        }

        public event _DGarraRex_VMSEvents_nxm_on_right_double_clickEventHandler nxm_on_right_double_click;
        internal void RaiseOnnxm_on_right_double_click(object sender, _DGarraRex_VMSEvents_nxm_on_right_double_clickEvent e)
        {
            if (nxm_on_right_double_click != null) nxm_on_right_double_click(sender, e);
        }

        public event _DGarraRex_VMSEvents_nx_on_eventEventHandler nx_on_event;
        internal void RaiseOnnx_on_event(object sender, _DGarraRex_VMSEvents_nx_on_eventEvent e)
        {
            // Six values arrive in one object, raised once per control callback.
            if (nx_on_event != null) nx_on_event(sender, e);
        }

        public event _DGarraRex_VMSEvents_nxm_on_drag_enterEventHandler nxm_on_drag_enter;
        internal void RaiseOnnxm_on_drag_enter(object sender, _DGarraRex_VMSEvents_nxm_on_drag_enterEvent e)
        {
            // The drag callbacks carry a message string beside the position; no .NET data object
            // is involved.
            if (nxm_on_drag_enter != null) nxm_on_drag_enter(sender, e);
        }

        public event EventHandler nxm_on_drag_leave;
        internal void RaiseOnnxm_on_drag_leave(object sender, EventArgs e)
        {
            // No payload: the multicaster passes EventArgs.Empty, so handlers learn only that the
            // callback happened.
            if (nxm_on_drag_leave != null) nxm_on_drag_leave(sender, e);
        }

        public event _DGarraRex_VMSEvents_nxm_on_drag_dropEventHandler nxm_on_drag_drop;
        internal void RaiseOnnxm_on_drag_drop(object sender, _DGarraRex_VMSEvents_nxm_on_drag_dropEvent e)
        {
            // Same shape as nxm_on_drag_enter: a message and an int position.
            if (nxm_on_drag_drop != null) nxm_on_drag_drop(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_video_mirroringEventHandler TS_on_video_mirroring;
        internal void RaiseOnTS_on_video_mirroring(object sender, _DGarraRex_VMSEvents_TS_on_video_mirroringEvent e)
        {
            // leftRight, topDown and their two default fields arrive together in one object.
            if (TS_on_video_mirroring != null) TS_on_video_mirroring(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_video_exposureEventHandler TS_on_video_exposure;
        internal void RaiseOnTS_on_video_exposure(object sender, _DGarraRex_VMSEvents_TS_on_video_exposureEvent e)
        {
            // The exposure, white balance, flicker and iris events share one shape: a short value
            // and three ushort limits.
            if (TS_on_video_exposure != null) TS_on_video_exposure(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_video_white_balanceEventHandler TS_on_video_white_balance;
        internal void RaiseOnTS_on_video_white_balance(object sender, _DGarraRex_VMSEvents_TS_on_video_white_balanceEvent e)
        {
            if (TS_on_video_white_balance != null) TS_on_video_white_balance(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_video_flicker_less_controlEventHandler TS_on_video_flicker_less_control;
        internal void RaiseOnTS_on_video_flicker_less_control(object sender, _DGarraRex_VMSEvents_TS_on_video_flicker_less_controlEvent e)
        {
            if (TS_on_video_flicker_less_control != null) TS_on_video_flicker_less_control(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_video_iris_controlEventHandler TS_on_video_iris_control;
        internal void RaiseOnTS_on_video_iris_control(object sender, _DGarraRex_VMSEvents_TS_on_video_iris_controlEvent e)
        {
            if (TS_on_video_iris_control != null) TS_on_video_iris_control(sender, e);
        }

        public event _DGarraRex_VMSEvents_nxm_on_mouse_moveEventHandler nxm_on_mouse_move;
        internal void RaiseOnnxm_on_mouse_move(object sender, _DGarraRex_VMSEvents_nxm_on_mouse_moveEvent e)
        {
            // Raised for each mouse-move callback, so a heavy handler runs at whatever rate the
            // control reports moves.
            if (nxm_on_mouse_move != null) nxm_on_mouse_move(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_security_switch_state_changedEventHandler TS_on_security_switch_state_changed;
        internal void RaiseOnTS_on_security_switch_state_changed(object sender, _DGarraRex_VMSEvents_TS_on_security_switch_state_changedEvent e)
        {
            // type and is_enabled are shorts, not bools.
            if (TS_on_security_switch_state_changed != null) TS_on_security_switch_state_changed(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_armed_state_changedEventHandler TS_on_armed_state_changed;
        internal void RaiseOnTS_on_armed_state_changed(object sender, _DGarraRex_VMSEvents_TS_on_armed_state_changedEvent e)
        {
            // Reports two shorts with the same names TS_get_arm_disarm_status fills by ref.
            if (TS_on_armed_state_changed != null) TS_on_armed_state_changed(sender, e);
        }

        public event EventHandler nxm_on_mouse_leave;
        internal void RaiseOnnxm_on_mouse_leave(object sender, EventArgs e)
        {
            // No payload, like nxm_on_drag_leave.
            if (nxm_on_mouse_leave != null) nxm_on_mouse_leave(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_associated_camEventHandler TS_on_associated_cam;
        internal void RaiseOnTS_on_associated_cam(object sender, _DGarraRex_VMSEvents_TS_on_associated_camEvent e)
        {
            // The camera list comes as one string, unsplit.
            if (TS_on_associated_cam != null) TS_on_associated_cam(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_video_sharpnessEventHandler TS_on_video_sharpness;
        internal void RaiseOnTS_on_video_sharpness(object sender, _DGarraRex_VMSEvents_TS_on_video_sharpnessEvent e)
        {
            if (TS_on_video_sharpness != null) TS_on_video_sharpness(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_camera_bcsEventHandler TS_on_camera_bcs;
        internal void RaiseOnTS_on_camera_bcs(object sender, _DGarraRex_VMSEvents_TS_on_camera_bcsEvent e)
        {
            if (TS_on_camera_bcs != null) TS_on_camera_bcs(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_account_infoEventHandler TS_on_account_info;
        internal void RaiseOnTS_on_account_info(object sender, _DGarraRex_VMSEvents_TS_on_account_infoEvent e)
        {
            // Masks and an idle time are passed as uint and ushort values without decoding.
            if (TS_on_account_info != null) TS_on_account_info(sender, e);
        }

        public event EventHandler TS_on_pa_wav_finished;
        internal void RaiseOnTS_on_pa_wav_finished(object sender, EventArgs e)
        {
            // No payload: the event carries no file name or result.
            if (TS_on_pa_wav_finished != null) TS_on_pa_wav_finished(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_log_file_finishedEventHandler TS_on_log_file_finished;
        internal void RaiseOnTS_on_log_file_finished(object sender, _DGarraRex_VMSEvents_TS_on_log_file_finishedEvent e)
        {
            if (TS_on_log_file_finished != null) TS_on_log_file_finished(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_recording_infoEventHandler TS_on_recording_info;
        internal void RaiseOnTS_on_recording_info(object sender, _DGarraRex_VMSEvents_TS_on_recording_infoEvent e)
        {
            // Six values, one of them a camera-list string, arrive in one object.
            if (TS_on_recording_info != null) TS_on_recording_info(sender, e);
        }

        public event EventHandler TS_on_recording_info_changed;
        internal void RaiseOnTS_on_recording_info_changed(object sender, EventArgs e)
        {
            // No payload; unlike TS_on_recording_info, it carries no values.
            if (TS_on_recording_info_changed != null) TS_on_recording_info_changed(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_100_fps_recording_receivedEventHandler TS_on_100_fps_recording_received;
        internal void RaiseOnTS_on_100_fps_recording_received(object sender, _DGarraRex_VMSEvents_TS_on_100_fps_recording_receivedEvent e)
        {
            if (TS_on_100_fps_recording_received != null) TS_on_100_fps_recording_received(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_com_port_setting_receviedEventHandler TS_on_com_port_setting_recevied;
        internal void RaiseOnTS_on_com_port_setting_recevied(object sender, _DGarraRex_VMSEvents_TS_on_com_port_setting_receviedEvent e)
        {
            // The spelling recevied is part of the event and delegate names, so subscribers must
            // write it that way.
            if (TS_on_com_port_setting_recevied != null) TS_on_com_port_setting_recevied(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_com_port_run_time_data_receivedEventHandler TS_on_com_port_run_time_data_received;
        internal void RaiseOnTS_on_com_port_run_time_data_received(object sender, _DGarraRex_VMSEvents_TS_on_com_port_run_time_data_receivedEvent e)
        {
            // One of two events whose handlers can send values back: start_date_time and data are
            // copied into the control's ref arguments afterwards.
            if (TS_on_com_port_run_time_data_received != null) TS_on_com_port_run_time_data_received(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_search_com_port_data_file_generatedEventHandler TS_on_search_com_port_data_file_generated;
        internal void RaiseOnTS_on_search_com_port_data_file_generated(object sender, _DGarraRex_VMSEvents_TS_on_search_com_port_data_file_generatedEvent e)
        {
            if (TS_on_search_com_port_data_file_generated != null) TS_on_search_com_port_data_file_generated(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_osd_link_clickedEventHandler TS_on_osd_link_clicked;
        internal void RaiseOnTS_on_osd_link_clicked(object sender, _DGarraRex_VMSEvents_TS_on_osd_link_clickedEvent e)
        {
            if (TS_on_osd_link_clicked != null) TS_on_osd_link_clicked(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_dialback_authentication_requestEventHandler TS_on_dialback_authentication_request;
        internal void RaiseOnTS_on_dialback_authentication_request(object sender, _DGarraRex_VMSEvents_TS_on_dialback_authentication_requestEvent e)
        {
            // Handlers answer through the event object: six of its fields are copied back into the
            // control's ref arguments once the handlers return.
            if (TS_on_dialback_authentication_request != null) TS_on_dialback_authentication_request(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler TS_on_available_mx_digital_zoom_ratio_received;
        internal void RaiseOnTS_on_available_mx_digital_zoom_ratio_received(object sender, _DGarraRex_VMSEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent e)
        {
            if (TS_on_available_mx_digital_zoom_ratio_received != null) TS_on_available_mx_digital_zoom_ratio_received(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_req_resolution_changedEventHandler TS_on_req_resolution_changed;
        internal void RaiseOnTS_on_req_resolution_changed(object sender, _DGarraRex_VMSEvents_TS_on_req_resolution_changedEvent e)
        {
            // last_res_idx and res_idx arrive together, so handlers need no state of their own to
            // see both indexes.
            if (TS_on_req_resolution_changed != null) TS_on_req_resolution_changed(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_event_suspension_received_eventEventHandler TS_on_event_suspension_received_event;
        internal void RaiseOnTS_on_event_suspension_received_event(object sender, _DGarraRex_VMSEvents_TS_on_event_suspension_received_eventEvent e)
        {
            if (TS_on_event_suspension_received_event != null) TS_on_event_suspension_received_event(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_setting_savedEventHandler TS_on_setting_saved;
        internal void RaiseOnTS_on_setting_saved(object sender, _DGarraRex_VMSEvents_TS_on_setting_savedEvent e)
        {
            // is_saved is a short, not a bool.
            if (TS_on_setting_saved != null) TS_on_setting_saved(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_hdd_state_changedEventHandler TS_on_hdd_state_changed;
        internal void RaiseOnTS_on_hdd_state_changed(object sender, _DGarraRex_VMSEvents_TS_on_hdd_state_changedEvent e)
        {
            if (TS_on_hdd_state_changed != null) TS_on_hdd_state_changed(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_video_day_night_modeEventHandler TS_on_video_day_night_mode;
        internal void RaiseOnTS_on_video_day_night_mode(object sender, _DGarraRex_VMSEvents_TS_on_video_day_night_modeEvent e)
        {
            if (TS_on_video_day_night_mode != null) TS_on_video_day_night_mode(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_video_sense_up_featureEventHandler TS_on_video_sense_up_feature;
        internal void RaiseOnTS_on_video_sense_up_feature(object sender, _DGarraRex_VMSEvents_TS_on_video_sense_up_featureEvent e)
        {
            if (TS_on_video_sense_up_feature != null) TS_on_video_sense_up_feature(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_video_auto_iris_sensitivityEventHandler TS_on_video_auto_iris_sensitivity;
        internal void RaiseOnTS_on_video_auto_iris_sensitivity(object sender, _DGarraRex_VMSEvents_TS_on_video_auto_iris_sensitivityEvent e)
        {
            if (TS_on_video_auto_iris_sensitivity != null) TS_on_video_auto_iris_sensitivity(sender, e);
        }

        public event EventHandler TS_on_external_cam_properties_received;
        internal void RaiseOnTS_on_external_cam_properties_received(object sender, EventArgs e)
        {
            // No payload; TS_on_external_cam_properties_with_cam_id_feature_id_received is the one
            // that carries ids.
            if (TS_on_external_cam_properties_received != null) TS_on_external_cam_properties_received(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_pa_setting_receivedEventHandler TS_on_pa_setting_received;
        internal void RaiseOnTS_on_pa_setting_received(object sender, _DGarraRex_VMSEvents_TS_on_pa_setting_receivedEvent e)
        {
            // Carries max_pa_channel and select_pa_channel; nothing checks one against the other.
            if (TS_on_pa_setting_received != null) TS_on_pa_setting_received(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_set_pa_setting_ackEventHandler TS_on_set_pa_setting_ack;
        internal void RaiseOnTS_on_set_pa_setting_ack(object sender, _DGarraRex_VMSEvents_TS_on_set_pa_setting_ackEvent e)
        {
            if (TS_on_set_pa_setting_ack != null) TS_on_set_pa_setting_ack(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_remote_pa_status_receivedEventHandler TS_on_remote_pa_status_received;
        internal void RaiseOnTS_on_remote_pa_status_received(object sender, _DGarraRex_VMSEvents_TS_on_remote_pa_status_receivedEvent e)
        {
            if (TS_on_remote_pa_status_received != null) TS_on_remote_pa_status_received(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler TS_on_external_cam_properties_with_cam_id_feature_id_received;
        internal void RaiseOnTS_on_external_cam_properties_with_cam_id_feature_id_received(object sender, _DGarraRex_VMSEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent e)
        {
            if (TS_on_external_cam_properties_with_cam_id_feature_id_received != null) TS_on_external_cam_properties_with_cam_id_feature_id_received(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_audio_source_settings_receivedEventHandler TS_on_audio_source_settings_received;
        internal void RaiseOnTS_on_audio_source_settings_received(object sender, _DGarraRex_VMSEvents_TS_on_audio_source_settings_receivedEvent e)
        {
            // Seven uints arrive in one object, passed through undecoded.
            if (TS_on_audio_source_settings_received != null) TS_on_audio_source_settings_received(sender, e);
        }

        public event _DGarraRex_VMSEvents_nxm_on_drag_overEventHandler nxm_on_drag_over;
        internal void RaiseOnnxm_on_drag_over(object sender, _DGarraRex_VMSEvents_nxm_on_drag_overEvent e)
        {
            // Same message and int position as drag enter and drop.
            if (nxm_on_drag_over != null) nxm_on_drag_over(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_download_ptz_driver_completedEventHandler TS_on_download_ptz_driver_completed;
        internal void RaiseOnTS_on_download_ptz_driver_completed(object sender, _DGarraRex_VMSEvents_TS_on_download_ptz_driver_completedEvent e)
        {
            if (TS_on_download_ptz_driver_completed != null) TS_on_download_ptz_driver_completed(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_associated_fisheye_changedEventHandler TS_on_associated_fisheye_changed;
        internal void RaiseOnTS_on_associated_fisheye_changed(object sender, _DGarraRex_VMSEvents_TS_on_associated_fisheye_changedEvent e)
        {
            if (TS_on_associated_fisheye_changed != null) TS_on_associated_fisheye_changed(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_intrusion_area_receivedEventHandler TS_on_intrusion_area_received;
        internal void RaiseOnTS_on_intrusion_area_received(object sender, _DGarraRex_VMSEvents_TS_on_intrusion_area_receivedEvent e)
        {
            // Carries twelve point pairs, whatever number_of_points says.
            if (TS_on_intrusion_area_received != null) TS_on_intrusion_area_received(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_missing_object_area_receivedEventHandler TS_on_missing_object_area_received;
        internal void RaiseOnTS_on_missing_object_area_received(object sender, _DGarraRex_VMSEvents_TS_on_missing_object_area_receivedEvent e)
        {
            if (TS_on_missing_object_area_received != null) TS_on_missing_object_area_received(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_line_crossing_line_receivedEventHandler TS_on_line_crossing_line_received;
        internal void RaiseOnTS_on_line_crossing_line_received(object sender, _DGarraRex_VMSEvents_TS_on_line_crossing_line_receivedEvent e)
        {
            if (TS_on_line_crossing_line_received != null) TS_on_line_crossing_line_received(sender, e);
        }

        public event EventHandler TS_on_finish_camera_properties_event_received;
        internal void RaiseOnTS_on_finish_camera_properties_event_received(object sender, EventArgs e)
        {
            // No payload.
            if (TS_on_finish_camera_properties_event_received != null) TS_on_finish_camera_properties_event_received(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_min_software_version_receivedEventHandler TS_on_min_software_version_received;
        internal void RaiseOnTS_on_min_software_version_received(object sender, _DGarraRex_VMSEvents_TS_on_min_software_version_receivedEvent e)
        {
            if (TS_on_min_software_version_received != null) TS_on_min_software_version_received(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_playback_thumbnail_received_eventEventHandler TS_on_playback_thumbnail_received_event;
        internal void RaiseOnTS_on_playback_thumbnail_received_event(object sender, _DGarraRex_VMSEvents_TS_on_playback_thumbnail_received_eventEvent e)
        {
            if (TS_on_playback_thumbnail_received_event != null) TS_on_playback_thumbnail_received_event(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_va_enabled_changedEventHandler TS_on_va_enabled_changed;
        internal void RaiseOnTS_on_va_enabled_changed(object sender, _DGarraRex_VMSEvents_TS_on_va_enabled_changedEvent e)
        {
            // Mixed widths: cam_id and event_enabled are bytes, while va_enabled is an int.
            if (TS_on_va_enabled_changed != null) TS_on_va_enabled_changed(sender, e);
        }

        public event _DGarraRex_VMSEvents_TS_on_trace_log_data_received_eventEventHandler TS_on_trace_log_data_received_event;
        internal void RaiseOnTS_on_trace_log_data_received_event(object sender, _DGarraRex_VMSEvents_TS_on_trace_log_data_received_eventEvent e)
        {
            // Last event; data stays an object, with no conversion.
            if (TS_on_trace_log_data_received_event != null) TS_on_trace_log_data_received_event(sender, e);
        }
        #endregion
    }

    /// <summary>
    /// Each delegate fixes the event-object type for one event; the multicaster passes the host as
    /// sender.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_armed_state_changedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_armed_state_changedEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_associated_camEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_associated_camEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_camera_bcsEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_camera_bcsEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_account_infoEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_account_infoEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_log_file_finishedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_log_file_finishedEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_100_fps_recording_receivedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_100_fps_recording_receivedEvent e);

    /// <summary>
    /// The misspelled recevied is carried into the delegate's name as well.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_com_port_setting_receviedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_com_port_setting_receviedEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_com_port_run_time_data_receivedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_com_port_run_time_data_receivedEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_dialback_authentication_requestEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_dialback_authentication_requestEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_event_suspension_received_eventEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_event_suspension_received_eventEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_hdd_state_changedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_hdd_state_changedEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_audio_source_settings_receivedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_audio_source_settings_receivedEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_download_ptz_driver_completedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_download_ptz_driver_completedEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_associated_fisheye_changedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_associated_fisheye_changedEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_intrusion_area_receivedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_intrusion_area_receivedEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_line_crossing_line_receivedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_line_crossing_line_receivedEvent e);

    public delegate void _DGarraRex_VMSEvents_TS_on_min_software_version_receivedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_min_software_version_receivedEvent e);

    /// <summary>
    /// One public field per callback argument, set once by the constructor; the fields stay
    /// writable, but for this event nothing reads them back.
    /// </summary>
    public class _DGarraRex_VMSEvents_nx_on_system_state_changedEvent
    {
        public short state;

        public _DGarraRex_VMSEvents_nx_on_system_state_changedEvent(short state)
        {
            this.state = state;
        }
    }

    /// <summary>
    /// error_code is kept as the raw short; no lookup of its meaning happens here.
    /// </summary>
    public class _DGarraRex_VMSEvents_nx_on_errorEvent
    {
        public short error_code;

        public _DGarraRex_VMSEvents_nx_on_errorEvent(short error_code)
        {
            this.error_code = error_code;
        }
    }

    public class _DGarraRex_VMSEvents_nx_on_switch_changedEvent
    {
        public short sw_id;

        public _DGarraRex_VMSEvents_nx_on_switch_changedEvent(short sw_id)
        {
            this.sw_id = sw_id;
        }
    }

    /// <summary>
    /// Coordinates are stored as the control passed them, with no conversion to client or screen
    /// space.
    /// </summary>
    public class _DGarraRex_VMSEvents_nxm_on_left_downEvent
    {
        public short x;
        public short y;

        public _DGarraRex_VMSEvents_nxm_on_left_downEvent(short x, short y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_VMSEvents_nxm_on_right_downEvent
    {
        public short x;
        public short y;

        public _DGarraRex_VMSEvents_nxm_on_right_downEvent(short x, short y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_VMSEvents_nxm_on_left_upEvent
    {
        public short x;
        public short y;

        public _DGarraRex_VMSEvents_nxm_on_left_upEvent(short x, short y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_VMSEvents_nxm_on_right_upEvent
    {
        public short x;
        public short y;

        public _DGarraRex_VMSEvents_nxm_on_right_upEvent(short x, short y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_VMSEvents_nxm_on_left_double_clickEvent
    {
        public short x;
        public short y;

        public _DGarraRex_VMSEvents_nxm_on_left_double_clickEvent(short x, short y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_VMSEvents_nxm_on_right_double_clickEvent
    {
        public short x;
        public short y;

        public _DGarraRex_VMSEvents_nxm_on_right_double_clickEvent(short x, short y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Six values in callback order; timestr stays a string and vaType a byte, with no parsing
    /// here.
    /// </summary>
    public class _DGarraRex_VMSEvents_nx_on_eventEvent
    {
        public short eventID;
        public short srcID;
        public short state;
        /// <summary>
        /// The time is kept as a string; turning it into a DateTime is the handler's job.
        /// </summary>
        public string timestr;
        public byte vaType;
        public int triggeringStatus;

        public _DGarraRex_VMSEvents_nx_on_eventEvent(short eventID, short srcID, short state, string timestr, byte vaType, int triggeringStatus)
        {
            this.eventID = eventID;
            this.srcID = srcID;
            this.state = state;
            this.timestr = timestr;
            this.vaType = vaType;
            this.triggeringStatus = triggeringStatus;
        }
    }

    /// <summary>
    /// message is a string and the position ints, wider than the short button coordinates.
    /// </summary>
    public class _DGarraRex_VMSEvents_nxm_on_drag_enterEvent
    {
        public string message;
        public int x;
        public int y;

        public _DGarraRex_VMSEvents_nxm_on_drag_enterEvent(string message, int x, int y)
        {
            this.message = message;
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_VMSEvents_nxm_on_drag_dropEvent
    {
        public string message;
        public int x;
        public int y;

        public _DGarraRex_VMSEvents_nxm_on_drag_dropEvent(string message, int x, int y)
        {
            this.message = message;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Four shorts, stored in the order the callback gives them.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_video_mirroringEvent
    {
        public short leftRight;
        public short topDown;
        public short defaultLR;
        public short defaultTD;

        public _DGarraRex_VMSEvents_TS_on_video_mirroringEvent(short leftRight, short topDown, short defaultLR, short defaultTD)
        {
            this.leftRight = leftRight;
            this.topDown = topDown;
            this.defaultLR = defaultLR;
            this.defaultTD = defaultTD;
        }
    }

    /// <summary>
    /// value is signed while the limits are ushort. Comparing them in C# widens both to int, so a
    /// value of -1 compares below a minimum of 0 instead of wrapping.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_video_exposureEvent
    {
        public short value;
        public ushort maxExposure;
        /// <summary>
        /// The field is spelled minExpose, not minExposure, and code reading it must use that name.
        /// </summary>
        public ushort minExpose;
        public ushort defaultExposure;

        public _DGarraRex_VMSEvents_TS_on_video_exposureEvent(short value, ushort maxExposure, ushort minExpose, ushort defaultExposure)
        {
            this.value = value;
            this.maxExposure = maxExposure;
            this.minExpose = minExpose;
            this.defaultExposure = defaultExposure;
        }
    }

    /// <summary>
    /// Same shape as the exposure event: a signed value and three ushort limits.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_video_white_balanceEvent
    {
        public short value;
        public ushort maxWB;
        public ushort minWB;
        public ushort defaultWB;

        public _DGarraRex_VMSEvents_TS_on_video_white_balanceEvent(short value, ushort maxWB, ushort minWB, ushort defaultWB)
        {
            this.value = value;
            this.maxWB = maxWB;
            this.minWB = minWB;
            this.defaultWB = defaultWB;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_video_flicker_less_controlEvent
    {
        public short value;
        public ushort maxFlicker;
        public ushort minFlicker;
        public ushort defaultFlicker;

        public _DGarraRex_VMSEvents_TS_on_video_flicker_less_controlEvent(short value, ushort maxFlicker, ushort minFlicker, ushort defaultFlicker)
        {
            this.value = value;
            this.maxFlicker = maxFlicker;
            this.minFlicker = minFlicker;
            this.defaultFlicker = defaultFlicker;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_video_iris_controlEvent
    {
        public short value;
        public ushort maxIris;
        public ushort minIris;
        public ushort defaultIris;

        public _DGarraRex_VMSEvents_TS_on_video_iris_controlEvent(short value, ushort maxIris, ushort minIris, ushort defaultIris)
        {
            this.value = value;
            this.maxIris = maxIris;
            this.minIris = minIris;
            this.defaultIris = defaultIris;
        }
    }

    /// <summary>
    /// Unlike the button events, mouse move stores int coordinates.
    /// </summary>
    public class _DGarraRex_VMSEvents_nxm_on_mouse_moveEvent
    {
        public int x;
        public int y;

        public _DGarraRex_VMSEvents_nxm_on_mouse_moveEvent(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Both fields are shorts, kept as given.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_security_switch_state_changedEvent
    {
        public short type;
        public short is_enabled;

        public _DGarraRex_VMSEvents_TS_on_security_switch_state_changedEvent(short type, short is_enabled)
        {
            this.type = type;
            this.is_enabled = is_enabled;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_armed_state_changedEvent
    {
        public short is_armed;
        public short is_enabled;

        public _DGarraRex_VMSEvents_TS_on_armed_state_changedEvent(short is_armed, short is_enabled)
        {
            this.is_armed = is_armed;
            this.is_enabled = is_enabled;
        }
    }

    /// <summary>
    /// One string holding the camera list, unsplit.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_associated_camEvent
    {
        public string cam_list;

        public _DGarraRex_VMSEvents_TS_on_associated_camEvent(string cam_list)
        {
            this.cam_list = cam_list;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_video_sharpnessEvent
    {
        public short value;
        public ushort maxSharpness;
        public ushort minSharpness;
        public ushort defaultSharpness;

        public _DGarraRex_VMSEvents_TS_on_video_sharpnessEvent(short value, ushort maxSharpness, ushort minSharpness, ushort defaultSharpness)
        {
            this.value = value;
            this.maxSharpness = maxSharpness;
            this.minSharpness = minSharpness;
            this.defaultSharpness = defaultSharpness;
        }
    }

    /// <summary>
    /// The current values are strings while the limits are ushort, so a handler must parse
    /// brightnessStr before comparing it with brightnessMaxValue.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_camera_bcsEvent
    {
        public string brightnessStr;
        public ushort brightnessMaxValue;
        public ushort brightnessMinValue;
        public ushort brightnessDefaultValue;
        /// <summary>
        /// constrast is spelled this way in all four contrast fields.
        /// </summary>
        public string constrastStr;
        public ushort constrastMaxValue;
        public ushort constrastMinValue;
        public ushort constrastDefaultValue;
        public string saturationStr;
        public ushort saturationMaxValue;
        public ushort saturationMinValue;
        public ushort saturationDefaultValue;

        public _DGarraRex_VMSEvents_TS_on_camera_bcsEvent(string brightnessStr, ushort brightnessMaxValue, ushort brightnessMinValue, ushort brightnessDefaultValue, string constrastStr, ushort constrastMaxValue, ushort constrastMinValue, ushort constrastDefaultValue, string saturationStr, ushort saturationMaxValue, ushort saturationMinValue, ushort saturationDefaultValue)
        {
            this.brightnessStr = brightnessStr;
            this.brightnessMaxValue = brightnessMaxValue;
            this.brightnessMinValue = brightnessMinValue;
            this.brightnessDefaultValue = brightnessDefaultValue;
            this.constrastStr = constrastStr;
            this.constrastMaxValue = constrastMaxValue;
            this.constrastMinValue = constrastMinValue;
            this.constrastDefaultValue = constrastDefaultValue;
            this.saturationStr = saturationStr;
            this.saturationMaxValue = saturationMaxValue;
            this.saturationMinValue = saturationMinValue;
            this.saturationDefaultValue = saturationDefaultValue;
        }
    }

    /// <summary>
    /// cam_mask and switch_mask are uint while control_mask is ushort; none of them is decoded
    /// here.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_account_infoEvent
    {
        public uint cam_mask;
        public ushort control_mask;
        public uint switch_mask;
        public ushort remote_idle_time_in_sec;

        public _DGarraRex_VMSEvents_TS_on_account_infoEvent(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec)
        {
            this.cam_mask = cam_mask;
            this.control_mask = control_mask;
            this.switch_mask = switch_mask;
            this.remote_idle_time_in_sec = remote_idle_time_in_sec;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_log_file_finishedEvent
    {
        public short req_log_type;

        public _DGarraRex_VMSEvents_TS_on_log_file_finishedEvent(short req_log_type)
        {
            this.req_log_type = req_log_type;
        }
    }

    /// <summary>
    /// Four shorts, a camera-list string and a ushort media mask, stored in callback order.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_recording_infoEvent
    {
        public short is_recording_enabled;
        public short is_time_lapse_enabled;
        public short time_lapse_mode;
        public short recording_mode;
        public string cam_list;
        public ushort recording_media_mask;

        public _DGarraRex_VMSEvents_TS_on_recording_infoEvent(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, string cam_list, ushort recording_media_mask)
        {
            this.is_recording_enabled = is_recording_enabled;
            this.is_time_lapse_enabled = is_time_lapse_enabled;
            this.time_lapse_mode = time_lapse_mode;
            this.recording_mode = recording_mode;
            this.cam_list = cam_list;
            this.recording_media_mask = recording_media_mask;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_100_fps_recording_receivedEvent
    {
        public short is_100_fps_recording;

        public _DGarraRex_VMSEvents_TS_on_100_fps_recording_receivedEvent(short is_100_fps_recording)
        {
            this.is_100_fps_recording = is_100_fps_recording;
        }
    }

    /// <summary>
    /// bitWiseEnable is stored as a raw short.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_com_port_setting_receviedEvent
    {
        public short type;
        public short bitWiseEnable;

        public _DGarraRex_VMSEvents_TS_on_com_port_setting_receviedEvent(short type, short bitWiseEnable)
        {
            this.type = type;
            this.bitWiseEnable = bitWiseEnable;
        }
    }

    /// <summary>
    /// start_date_time and data are read back into the callback's ref arguments after the handlers
    /// run, so a handler that changes them changes what the control sees.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_com_port_run_time_data_receivedEvent
    {
        public short type;
        public short source_type;
        public string start_date_time;
        public short cam_num;
        public string data;

        public _DGarraRex_VMSEvents_TS_on_com_port_run_time_data_receivedEvent(short type, short source_type, string start_date_time, short cam_num, string data)
        {
            this.type = type;
            this.source_type = source_type;
            this.start_date_time = start_date_time;
            this.cam_num = cam_num;
            this.data = data;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_search_com_port_data_file_generatedEvent
    {
        public short result;

        public _DGarraRex_VMSEvents_TS_on_search_com_port_data_file_generatedEvent(short result)
        {
            this.result = result;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_osd_link_clickedEvent
    {
        public string type;
        public string str;

        public _DGarraRex_VMSEvents_TS_on_osd_link_clickedEvent(string type, string str)
        {
            this.type = type;
            this.str = str;
        }
    }

    /// <summary>
    /// The six input_ fields are copied back into the control's ref arguments after the handlers
    /// run, so they act as the handler's reply; output_tx_serial arrives by value, and changes to
    /// it go nowhere.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_dialback_authentication_requestEvent
    {
        public short input_is_accept;
        public short input_security_mode;
        public string input_tx_reg_code;
        public string input_username;
        public string input_password;
        public short input_connection_type;
        public string output_tx_serial;

        public _DGarraRex_VMSEvents_TS_on_dialback_authentication_requestEvent(short input_is_accept, short input_security_mode, string input_tx_reg_code, string input_username, string input_password, short input_connection_type, string output_tx_serial)
        {
            this.input_is_accept = input_is_accept;
            this.input_security_mode = input_security_mode;
            this.input_tx_reg_code = input_tx_reg_code;
            this.input_username = input_username;
            this.input_password = input_password;
            this.input_connection_type = input_connection_type;
            this.output_tx_serial = output_tx_serial;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent
    {
        public string zoom_ratio;

        public _DGarraRex_VMSEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent(string zoom_ratio)
        {
            this.zoom_ratio = zoom_ratio;
        }
    }

    /// <summary>
    /// Both indexes are shorts, stored as given.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_req_resolution_changedEvent
    {
        public short last_res_idx;
        public short res_idx;

        public _DGarraRex_VMSEvents_TS_on_req_resolution_changedEvent(short last_res_idx, short res_idx)
        {
            this.last_res_idx = last_res_idx;
            this.res_idx = res_idx;
        }
    }

    /// <summary>
    /// Three strings, each kept whole; splitting them is left to the handler.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_event_suspension_received_eventEvent
    {
        public string eventIDArray;
        public string sourceIDArray;
        public string expiryTimeArray;

        public _DGarraRex_VMSEvents_TS_on_event_suspension_received_eventEvent(string eventIDArray, string sourceIDArray, string expiryTimeArray)
        {
            this.eventIDArray = eventIDArray;
            this.sourceIDArray = sourceIDArray;
            this.expiryTimeArray = expiryTimeArray;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_setting_savedEvent
    {
        public short is_saved;

        public _DGarraRex_VMSEvents_TS_on_setting_savedEvent(short is_saved)
        {
            this.is_saved = is_saved;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_hdd_state_changedEvent
    {
        public short hdd_status;

        public _DGarraRex_VMSEvents_TS_on_hdd_state_changedEvent(short hdd_status)
        {
            this.hdd_status = hdd_status;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_video_day_night_modeEvent
    {
        public short value;

        public _DGarraRex_VMSEvents_TS_on_video_day_night_modeEvent(short value)
        {
            this.value = value;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_video_sense_up_featureEvent
    {
        public short value;
        public ushort maxSU;
        public ushort minSU;
        public ushort defaultSU;

        public _DGarraRex_VMSEvents_TS_on_video_sense_up_featureEvent(short value, ushort maxSU, ushort minSU, ushort defaultSU)
        {
            this.value = value;
            this.maxSU = maxSU;
            this.minSU = minSU;
            this.defaultSU = defaultSU;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_video_auto_iris_sensitivityEvent
    {
        public short value;
        public ushort maxAiris;
        public ushort minAiris;
        public ushort defaultAiris;

        public _DGarraRex_VMSEvents_TS_on_video_auto_iris_sensitivityEvent(short value, ushort maxAiris, ushort minAiris, ushort defaultAiris)
        {
            this.value = value;
            this.maxAiris = maxAiris;
            this.minAiris = minAiris;
            this.defaultAiris = defaultAiris;
        }
    }

    /// <summary>
    /// Two shorts; nothing checks select_pa_channel against max_pa_channel.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_pa_setting_receivedEvent
    {
        public short max_pa_channel;
        public short select_pa_channel;

        public _DGarraRex_VMSEvents_TS_on_pa_setting_receivedEvent(short max_pa_channel, short select_pa_channel)
        {
            this.max_pa_channel = max_pa_channel;
            this.select_pa_channel = select_pa_channel;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_set_pa_setting_ackEvent
    {
        public short is_success;

        public _DGarraRex_VMSEvents_TS_on_set_pa_setting_ackEvent(short is_success)
        {
            this.is_success = is_success;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_remote_pa_status_receivedEvent
    {
        public short status;

        public _DGarraRex_VMSEvents_TS_on_remote_pa_status_receivedEvent(short status)
        {
            this.status = status;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent
    {
        public ushort cam_id;
        public ushort feature_id;

        public _DGarraRex_VMSEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent(ushort cam_id, ushort feature_id)
        {
            this.cam_id = cam_id;
            this.feature_id = feature_id;
        }
    }

    /// <summary>
    /// Seven uints, stored in callback order without decoding.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_audio_source_settings_receivedEvent
    {
        public uint audio_reception_channel_installed;
        public uint audio_pa_channel_installed;
        public uint audio_reception_channel_internal;
        public uint audio_reception_channel_external;
        public uint audio_pa_channel_internal;
        public uint audio_pa_channel_external;
        public uint audio_pa_channel_quality;

        public _DGarraRex_VMSEvents_TS_on_audio_source_settings_receivedEvent(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external, uint audio_pa_channel_internal, uint audio_pa_channel_external, uint audio_pa_channel_quality)
        {
            this.audio_reception_channel_installed = audio_reception_channel_installed;
            this.audio_pa_channel_installed = audio_pa_channel_installed;
            this.audio_reception_channel_internal = audio_reception_channel_internal;
            this.audio_reception_channel_external = audio_reception_channel_external;
            this.audio_pa_channel_internal = audio_pa_channel_internal;
            this.audio_pa_channel_external = audio_pa_channel_external;
            this.audio_pa_channel_quality = audio_pa_channel_quality;
        }
    }

    public class _DGarraRex_VMSEvents_nxm_on_drag_overEvent
    {
        public string message;
        public int x;
        public int y;

        public _DGarraRex_VMSEvents_nxm_on_drag_overEvent(string message, int x, int y)
        {
            this.message = message;
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_download_ptz_driver_completedEvent
    {
        public short errorCode;

        public _DGarraRex_VMSEvents_TS_on_download_ptz_driver_completedEvent(short errorCode)
        {
            this.errorCode = errorCode;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_associated_fisheye_changedEvent
    {
        public ushort cam_id;
        public ushort is_associated;

        public _DGarraRex_VMSEvents_TS_on_associated_fisheye_changedEvent(ushort cam_id, ushort is_associated)
        {
            this.cam_id = cam_id;
            this.is_associated = is_associated;
        }
    }

    /// <summary>
    /// Always twelve point pairs, whatever number_of_points holds; all are kept, so a handler
    /// reading beyond that count gets whatever the control passed.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_intrusion_area_receivedEvent
    {
        public byte cam_id;
        public byte area_id;
        public byte number_of_points;
        public double point1_x;
        public double point1_y;
        public double point2_x;
        public double point2_y;
        public double point3_x;
        public double point3_y;
        public double point4_x;
        public double point4_y;
        public double point5_x;
        public double point5_y;
        public double point6_x;
        public double point6_y;
        public double point7_x;
        public double point7_y;
        public double point8_x;
        public double point8_y;
        public double point9_x;
        public double point9_y;
        public double point10_x;
        public double point10_y;
        public double point11_x;
        public double point11_y;
        public double point12_x;
        public double point12_y;

        public _DGarraRex_VMSEvents_TS_on_intrusion_area_receivedEvent(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y)
        {
            this.cam_id = cam_id;
            this.area_id = area_id;
            this.number_of_points = number_of_points;
            this.point1_x = point1_x;
            this.point1_y = point1_y;
            this.point2_x = point2_x;
            this.point2_y = point2_y;
            this.point3_x = point3_x;
            this.point3_y = point3_y;
            this.point4_x = point4_x;
            this.point4_y = point4_y;
            this.point5_x = point5_x;
            this.point5_y = point5_y;
            this.point6_x = point6_x;
            this.point6_y = point6_y;
            this.point7_x = point7_x;
            this.point7_y = point7_y;
            this.point8_x = point8_x;
            this.point8_y = point8_y;
            this.point9_x = point9_x;
            this.point9_y = point9_y;
            this.point10_x = point10_x;
            this.point10_y = point10_y;
            this.point11_x = point11_x;
            this.point11_y = point11_y;
            this.point12_x = point12_x;
            this.point12_y = point12_y;
        }
    }

    /// <summary>
    /// Same shape as the intrusion-area event: a byte header and twelve double pairs.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_missing_object_area_receivedEvent
    {
        public byte cam_id;
        public byte area_id;
        public byte number_of_points;
        public double point1_x;
        public double point1_y;
        public double point2_x;
        public double point2_y;
        public double point3_x;
        public double point3_y;
        public double point4_x;
        public double point4_y;
        public double point5_x;
        public double point5_y;
        public double point6_x;
        public double point6_y;
        public double point7_x;
        public double point7_y;
        public double point8_x;
        public double point8_y;
        public double point9_x;
        public double point9_y;
        public double point10_x;
        public double point10_y;
        public double point11_x;
        public double point11_y;
        public double point12_x;
        public double point12_y;

        public _DGarraRex_VMSEvents_TS_on_missing_object_area_receivedEvent(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y)
        {
            this.cam_id = cam_id;
            this.area_id = area_id;
            this.number_of_points = number_of_points;
            this.point1_x = point1_x;
            this.point1_y = point1_y;
            this.point2_x = point2_x;
            this.point2_y = point2_y;
            this.point3_x = point3_x;
            this.point3_y = point3_y;
            this.point4_x = point4_x;
            this.point4_y = point4_y;
            this.point5_x = point5_x;
            this.point5_y = point5_y;
            this.point6_x = point6_x;
            this.point6_y = point6_y;
            this.point7_x = point7_x;
            this.point7_y = point7_y;
            this.point8_x = point8_x;
            this.point8_y = point8_y;
            this.point9_x = point9_x;
            this.point9_y = point9_y;
            this.point10_x = point10_x;
            this.point10_y = point10_y;
            this.point11_x = point11_x;
            this.point11_y = point11_y;
            this.point12_x = point12_x;
            this.point12_y = point12_y;
        }
    }

    /// <summary>
    /// total_number_of_points is stored as given and is not checked against the two point pairs.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_line_crossing_line_receivedEvent
    {
        public byte cam_id;
        public byte line_id;
        public byte total_number_of_points;
        public byte direction;
        public double point1_x;
        public double point1_y;
        public double point2_x;
        public double point2_y;

        public _DGarraRex_VMSEvents_TS_on_line_crossing_line_receivedEvent(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y)
        {
            this.cam_id = cam_id;
            this.line_id = line_id;
            this.total_number_of_points = total_number_of_points;
            this.direction = direction;
            this.point1_x = point1_x;
            this.point1_y = point1_y;
            this.point2_x = point2_x;
            this.point2_y = point2_y;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_min_software_version_receivedEvent
    {
        public string min_version;

        public _DGarraRex_VMSEvents_TS_on_min_software_version_receivedEvent(string min_version)
        {
            this.min_version = min_version;
        }
    }

    public class _DGarraRex_VMSEvents_TS_on_playback_thumbnail_received_eventEvent
    {
        public ushort cam_num;

        public _DGarraRex_VMSEvents_TS_on_playback_thumbnail_received_eventEvent(ushort cam_num)
        {
            this.cam_num = cam_num;
        }
    }

    /// <summary>
    /// cam_id and event_enabled are bytes, va_enabled an int.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_va_enabled_changedEvent
    {
        public byte cam_id;
        public byte event_enabled;
        public int va_enabled;

        public _DGarraRex_VMSEvents_TS_on_va_enabled_changedEvent(byte cam_id, byte event_enabled, int va_enabled)
        {
            this.cam_id = cam_id;
            this.event_enabled = event_enabled;
            this.va_enabled = va_enabled;
        }
    }

    /// <summary>
    /// data is an object whose runtime type is whatever interop handed the callback.
    /// </summary>
    public class _DGarraRex_VMSEvents_TS_on_trace_log_data_received_eventEvent
    {
        public short log_type;
        public object data;

        public _DGarraRex_VMSEvents_TS_on_trace_log_data_received_eventEvent(short log_type, object data)
        {
            this.log_type = log_type;
            this.data = data;
        }
    }

    /// <summary>
    /// ClassInterfaceType.None keeps .NET from generating a class interface, so COM sees this
    /// object only through _DGarraRex_VMSEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxGarraRex_VMSEventMulticaster : MeldeLin._DGarraRex_VMSEvents
    {
        /// <summary>
        /// The host whose Raise methods every callback ends in; it is set once by the constructor.
        /// </summary>
        private AxGarraRex_VMS parent;

        public AxGarraRex_VMSEventMulticaster(AxGarraRex_VMS parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Each callback follows one pattern: copy the arguments into a new event object, then
        /// raise the host's event with the host as sender.
        /// </summary>
        public virtual void nx_on_system_state_changed(short state)
        {
            _DGarraRex_VMSEvents_nx_on_system_state_changedEvent e = new _DGarraRex_VMSEvents_nx_on_system_state_changedEvent(state);
            parent.RaiseOnnx_on_system_state_changed(parent, e);
        }

        public virtual void nx_on_error(short error_code)
        {
            _DGarraRex_VMSEvents_nx_on_errorEvent e = new _DGarraRex_VMSEvents_nx_on_errorEvent(error_code);
            parent.RaiseOnnx_on_error(parent, e);
        }

        public virtual void nx_on_switch_changed(short sw_id)
        {
            _DGarraRex_VMSEvents_nx_on_switch_changedEvent e = new _DGarraRex_VMSEvents_nx_on_switch_changedEvent(sw_id);
            parent.RaiseOnnx_on_switch_changed(parent, e);
        }

        /// <summary>
        /// x and y stay shorts and are copied without offset or scaling.
        /// </summary>
        public virtual void nxm_on_left_down(short x, short y)
        {
            _DGarraRex_VMSEvents_nxm_on_left_downEvent e = new _DGarraRex_VMSEvents_nxm_on_left_downEvent(x, y);
            parent.RaiseOnnxm_on_left_down(parent, e);
        }

        public virtual void nxm_on_right_down(short x, short y)
        {
            _DGarraRex_VMSEvents_nxm_on_right_downEvent e = new _DGarraRex_VMSEvents_nxm_on_right_downEvent(x, y);
            parent.RaiseOnnxm_on_right_down(parent, e);
        }

        public virtual void nxm_on_left_up(short x, short y)
        {
            _DGarraRex_VMSEvents_nxm_on_left_upEvent e = new _DGarraRex_VMSEvents_nxm_on_left_upEvent(x, y);
            parent.RaiseOnnxm_on_left_up(parent, e);
        }

        public virtual void nxm_on_right_up(short x, short y)
        {
            _DGarraRex_VMSEvents_nxm_on_right_upEvent e = new _DGarraRex_VMSEvents_nxm_on_right_upEvent(x, y);
            parent.RaiseOnnxm_on_right_up(parent, e);
        }

        public virtual void nxm_on_left_double_click(short x, short y)
        {
            _DGarraRex_VMSEvents_nxm_on_left_double_clickEvent e = new _DGarraRex_VMSEvents_nxm_on_left_double_clickEvent(x, y);
            parent.RaiseOnnxm_on_left_double_click(parent, e);
        }

        /// <summary>
        /// A new event object is built per callback, so handlers never share one between clicks.
        /// </summary>
        public virtual void nxm_on_right_double_click(short x, short y)
        {
            _DGarraRex_VMSEvents_nxm_on_right_double_clickEvent e = new _DGarraRex_VMSEvents_nxm_on_right_double_clickEvent(x, y);
            parent.RaiseOnnxm_on_right_double_click(parent, e);
        }

        /// <summary>
        /// All six arguments are copied in order; a handler changing e has no effect, since nothing
        /// is read back.
        /// </summary>
        public virtual void nx_on_event(short eventID, short srcID, short state, string timestr, byte vaType, int triggeringStatus)
        {
            _DGarraRex_VMSEvents_nx_on_eventEvent e = new _DGarraRex_VMSEvents_nx_on_eventEvent(eventID, srcID, state, timestr, vaType, triggeringStatus);
            parent.RaiseOnnx_on_event(parent, e);
        }

        public virtual void nxm_on_drag_enter(string message, int x, int y)
        {
            _DGarraRex_VMSEvents_nxm_on_drag_enterEvent e = new _DGarraRex_VMSEvents_nxm_on_drag_enterEvent(message, x, y);
            parent.RaiseOnnxm_on_drag_enter(parent, e);
        }

        /// <summary>
        /// Callbacks without arguments raise with EventArgs.Empty instead of building an object.
        /// </summary>
        public virtual void nxm_on_drag_leave()
        {
            parent.RaiseOnnxm_on_drag_leave(parent, EventArgs.Empty);
        }

        /// <summary>
        /// Copies message and the int position into a fresh object for each drop.
        /// </summary>
        public virtual void nxm_on_drag_drop(string message, int x, int y)
        {
            _DGarraRex_VMSEvents_nxm_on_drag_dropEvent e = new _DGarraRex_VMSEvents_nxm_on_drag_dropEvent(message, x, y);
            parent.RaiseOnnxm_on_drag_drop(parent, e);
        }

        public virtual void TS_on_video_mirroring(short leftRight, short topDown, short defaultLR, short defaultTD)
        {
            _DGarraRex_VMSEvents_TS_on_video_mirroringEvent e = new _DGarraRex_VMSEvents_TS_on_video_mirroringEvent(leftRight, topDown, defaultLR, defaultTD);
            parent.RaiseOnTS_on_video_mirroring(parent, e);
        }

        /// <summary>
        /// The short value and ushort limits are copied without conversion.
        /// </summary>
        public virtual void TS_on_video_exposure(short value, ushort maxExposure, ushort minExpose, ushort defaultExposure)
        {
            _DGarraRex_VMSEvents_TS_on_video_exposureEvent e = new _DGarraRex_VMSEvents_TS_on_video_exposureEvent(value, maxExposure, minExpose, defaultExposure);
            parent.RaiseOnTS_on_video_exposure(parent, e);
        }

        public virtual void TS_on_video_white_balance(short value, ushort maxWB, ushort minWB, ushort defaultWB)
        {
            _DGarraRex_VMSEvents_TS_on_video_white_balanceEvent e = new _DGarraRex_VMSEvents_TS_on_video_white_balanceEvent(value, maxWB, minWB, defaultWB);
            parent.RaiseOnTS_on_video_white_balance(parent, e);
        }

        public virtual void TS_on_video_flicker_less_control(short value, ushort maxFlicker, ushort minFlicker, ushort defaultFlicker)
        {
            _DGarraRex_VMSEvents_TS_on_video_flicker_less_controlEvent e = new _DGarraRex_VMSEvents_TS_on_video_flicker_less_controlEvent(value, maxFlicker, minFlicker, defaultFlicker);
            parent.RaiseOnTS_on_video_flicker_less_control(parent, e);
        }

        public virtual void TS_on_video_iris_control(short value, ushort maxIris, ushort minIris, ushort defaultIris)
        {
            _DGarraRex_VMSEvents_TS_on_video_iris_controlEvent e = new _DGarraRex_VMSEvents_TS_on_video_iris_controlEvent(value, maxIris, minIris, defaultIris);
            parent.RaiseOnTS_on_video_iris_control(parent, e);
        }

        /// <summary>
        /// Mouse move takes ints, unlike the short coordinates of the button callbacks.
        /// </summary>
        public virtual void nxm_on_mouse_move(int x, int y)
        {
            _DGarraRex_VMSEvents_nxm_on_mouse_moveEvent e = new _DGarraRex_VMSEvents_nxm_on_mouse_moveEvent(x, y);
            parent.RaiseOnnxm_on_mouse_move(parent, e);
        }

        /// <summary>
        /// Both shorts are copied as given.
        /// </summary>
        public virtual void TS_on_security_switch_state_changed(short type, short is_enabled)
        {
            _DGarraRex_VMSEvents_TS_on_security_switch_state_changedEvent e = new _DGarraRex_VMSEvents_TS_on_security_switch_state_changedEvent(type, is_enabled);
            parent.RaiseOnTS_on_security_switch_state_changed(parent, e);
        }

        public virtual void TS_on_armed_state_changed(short is_armed, short is_enabled)
        {
            _DGarraRex_VMSEvents_TS_on_armed_state_changedEvent e = new _DGarraRex_VMSEvents_TS_on_armed_state_changedEvent(is_armed, is_enabled);
            parent.RaiseOnTS_on_armed_state_changed(parent, e);
        }

        public virtual void nxm_on_mouse_leave()
        {
            parent.RaiseOnnxm_on_mouse_leave(parent, EventArgs.Empty);
        }

        /// <summary>
        /// The camera-list string is passed through whole.
        /// </summary>
        public virtual void TS_on_associated_cam(string cam_list)
        {
            _DGarraRex_VMSEvents_TS_on_associated_camEvent e = new _DGarraRex_VMSEvents_TS_on_associated_camEvent(cam_list);
            parent.RaiseOnTS_on_associated_cam(parent, e);
        }

        public virtual void TS_on_video_sharpness(short value, ushort maxSharpness, ushort minSharpness, ushort defaultSharpness)
        {
            _DGarraRex_VMSEvents_TS_on_video_sharpnessEvent e = new _DGarraRex_VMSEvents_TS_on_video_sharpnessEvent(value, maxSharpness, minSharpness, defaultSharpness);
            parent.RaiseOnTS_on_video_sharpness(parent, e);
        }

        /// <summary>
        /// Twelve arguments in three groups, each a string plus three ushorts, copied straight
        /// through.
        /// </summary>
        public virtual void TS_on_camera_bcs(string brightnessStr, ushort brightnessMaxValue, ushort brightnessMinValue, ushort brightnessDefaultValue, string constrastStr, ushort constrastMaxValue, ushort constrastMinValue, ushort constrastDefaultValue, string saturationStr, ushort saturationMaxValue, ushort saturationMinValue, ushort saturationDefaultValue)
        {
            _DGarraRex_VMSEvents_TS_on_camera_bcsEvent e = new _DGarraRex_VMSEvents_TS_on_camera_bcsEvent(brightnessStr, brightnessMaxValue, brightnessMinValue, brightnessDefaultValue, constrastStr, constrastMaxValue, constrastMinValue, constrastDefaultValue, saturationStr, saturationMaxValue, saturationMinValue, saturationDefaultValue);
            parent.RaiseOnTS_on_camera_bcs(parent, e);
        }

        /// <summary>
        /// Masks and idle time are copied with their widths unchanged.
        /// </summary>
        public virtual void TS_on_account_info(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec)
        {
            _DGarraRex_VMSEvents_TS_on_account_infoEvent e = new _DGarraRex_VMSEvents_TS_on_account_infoEvent(cam_mask, control_mask, switch_mask, remote_idle_time_in_sec);
            parent.RaiseOnTS_on_account_info(parent, e);
        }

        /// <summary>
        /// No arguments, so it raises with EventArgs.Empty.
        /// </summary>
        public virtual void TS_on_pa_wav_finished()
        {
            parent.RaiseOnTS_on_pa_wav_finished(parent, EventArgs.Empty);
        }

        public virtual void TS_on_log_file_finished(short req_log_type)
        {
            _DGarraRex_VMSEvents_TS_on_log_file_finishedEvent e = new _DGarraRex_VMSEvents_TS_on_log_file_finishedEvent(req_log_type);
            parent.RaiseOnTS_on_log_file_finished(parent, e);
        }

        /// <summary>
        /// Six values are copied in order and nothing is read back.
        /// </summary>
        public virtual void TS_on_recording_info(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, string cam_list, ushort recording_media_mask)
        {
            _DGarraRex_VMSEvents_TS_on_recording_infoEvent e = new _DGarraRex_VMSEvents_TS_on_recording_infoEvent(is_recording_enabled, is_time_lapse_enabled, time_lapse_mode, recording_mode, cam_list, recording_media_mask);
            parent.RaiseOnTS_on_recording_info(parent, e);
        }

        public virtual void TS_on_recording_info_changed()
        {
            parent.RaiseOnTS_on_recording_info_changed(parent, EventArgs.Empty);
        }

        /// <summary>
        /// The single short is wrapped and raised.
        /// </summary>
        public virtual void TS_on_100_fps_recording_received(short is_100_fps_recording)
        {
            _DGarraRex_VMSEvents_TS_on_100_fps_recording_receivedEvent e = new _DGarraRex_VMSEvents_TS_on_100_fps_recording_receivedEvent(is_100_fps_recording);
            parent.RaiseOnTS_on_100_fps_recording_received(parent, e);
        }

        public virtual void TS_on_com_port_setting_recevied(short type, short bitWiseEnable)
        {
            _DGarraRex_VMSEvents_TS_on_com_port_setting_receviedEvent e = new _DGarraRex_VMSEvents_TS_on_com_port_setting_receviedEvent(type, bitWiseEnable);
            parent.RaiseOnTS_on_com_port_setting_recevied(parent, e);
        }

        /// <summary>
        /// start_date_time and data are ref arguments: they are read into e before the handlers run
        /// and written back after, so a handler's changes reach the control.
        /// </summary>
        public virtual void TS_on_com_port_run_time_data_received(short type, short source_type, ref string start_date_time, short cam_num, ref string data)
        {
            _DGarraRex_VMSEvents_TS_on_com_port_run_time_data_receivedEvent e = new _DGarraRex_VMSEvents_TS_on_com_port_run_time_data_receivedEvent(type, source_type, start_date_time, cam_num, data);
            parent.RaiseOnTS_on_com_port_run_time_data_received(parent, e);
            // Written back only after every handler has returned; an exception in a handler skips
            // the copy-back.
            start_date_time = e.start_date_time;
            data = e.data;
        }

        public virtual void TS_on_search_com_port_data_file_generated(short result)
        {
            _DGarraRex_VMSEvents_TS_on_search_com_port_data_file_generatedEvent e = new _DGarraRex_VMSEvents_TS_on_search_com_port_data_file_generatedEvent(result);
            parent.RaiseOnTS_on_search_com_port_data_file_generated(parent, e);
        }

        /// <summary>
        /// type and str are both strings and pass through as given.
        /// </summary>
        public virtual void TS_on_osd_link_clicked(string type, string str)
        {
            _DGarraRex_VMSEvents_TS_on_osd_link_clickedEvent e = new _DGarraRex_VMSEvents_TS_on_osd_link_clickedEvent(type, str);
            parent.RaiseOnTS_on_osd_link_clicked(parent, e);
        }

        /// <summary>
        /// Six of the seven arguments are ref; the handler's settings on e become the control's
        /// answer once this method returns.
        /// </summary>
        public virtual void TS_on_dialback_authentication_request(ref short input_is_accept, ref short input_security_mode, ref string input_tx_reg_code, ref string input_username, ref string input_password, ref short input_connection_type, string output_tx_serial)
        {
            _DGarraRex_VMSEvents_TS_on_dialback_authentication_requestEvent e = new _DGarraRex_VMSEvents_TS_on_dialback_authentication_requestEvent(input_is_accept, input_security_mode, input_tx_reg_code, input_username, input_password, input_connection_type, output_tx_serial);
            parent.RaiseOnTS_on_dialback_authentication_request(parent, e);
            // Copied back in argument order; output_tx_serial is by value and is not copied, so
            // changing e.output_tx_serial has no effect.
            input_is_accept = e.input_is_accept;
            input_security_mode = e.input_security_mode;
            input_tx_reg_code = e.input_tx_reg_code;
            input_username = e.input_username;
            input_password = e.input_password;
            input_connection_type = e.input_connection_type;
        }

        /// <summary>
        /// The ratio string is passed through unparsed.
        /// </summary>
        public virtual void TS_on_available_mx_digital_zoom_ratio_received(string zoom_ratio)
        {
            _DGarraRex_VMSEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent e = new _DGarraRex_VMSEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent(zoom_ratio);
            parent.RaiseOnTS_on_available_mx_digital_zoom_ratio_received(parent, e);
        }

        public virtual void TS_on_req_resolution_changed(short last_res_idx, short res_idx)
        {
            _DGarraRex_VMSEvents_TS_on_req_resolution_changedEvent e = new _DGarraRex_VMSEvents_TS_on_req_resolution_changedEvent(last_res_idx, res_idx);
            parent.RaiseOnTS_on_req_resolution_changed(parent, e);
        }

        public virtual void TS_on_event_suspension_received_event(string eventIDArray, string sourceIDArray, string expiryTimeArray)
        {
            _DGarraRex_VMSEvents_TS_on_event_suspension_received_eventEvent e = new _DGarraRex_VMSEvents_TS_on_event_suspension_received_eventEvent(eventIDArray, sourceIDArray, expiryTimeArray);
            parent.RaiseOnTS_on_event_suspension_received_event(parent, e);
        }

        /// <summary>
        /// is_saved is copied as a short.
        /// </summary>
        public virtual void TS_on_setting_saved(short is_saved)
        {
            _DGarraRex_VMSEvents_TS_on_setting_savedEvent e = new _DGarraRex_VMSEvents_TS_on_setting_savedEvent(is_saved);
            parent.RaiseOnTS_on_setting_saved(parent, e);
        }

        public virtual void TS_on_hdd_state_changed(short hdd_status)
        {
            _DGarraRex_VMSEvents_TS_on_hdd_state_changedEvent e = new _DGarraRex_VMSEvents_TS_on_hdd_state_changedEvent(hdd_status);
            parent.RaiseOnTS_on_hdd_state_changed(parent, e);
        }

        public virtual void TS_on_video_day_night_mode(short value)
        {
            _DGarraRex_VMSEvents_TS_on_video_day_night_modeEvent e = new _DGarraRex_VMSEvents_TS_on_video_day_night_modeEvent(value);
            parent.RaiseOnTS_on_video_day_night_mode(parent, e);
        }

        public virtual void TS_on_video_sense_up_feature(short value, ushort maxSU, ushort minSU, ushort defaultSU)
        {
            _DGarraRex_VMSEvents_TS_on_video_sense_up_featureEvent e = new _DGarraRex_VMSEvents_TS_on_video_sense_up_featureEvent(value, maxSU, minSU, defaultSU);
            parent.RaiseOnTS_on_video_sense_up_feature(parent, e);
        }

        public virtual void TS_on_video_auto_iris_sensitivity(short value, ushort maxAiris, ushort minAiris, ushort defaultAiris)
        {
            _DGarraRex_VMSEvents_TS_on_video_auto_iris_sensitivityEvent e = new _DGarraRex_VMSEvents_TS_on_video_auto_iris_sensitivityEvent(value, maxAiris, minAiris, defaultAiris);
            parent.RaiseOnTS_on_video_auto_iris_sensitivity(parent, e);
        }

        public virtual void TS_on_external_cam_properties_received()
        {
            parent.RaiseOnTS_on_external_cam_properties_received(parent, EventArgs.Empty);
        }

        /// <summary>
        /// Both PA shorts are copied without checking one against the other.
        /// </summary>
        public virtual void TS_on_pa_setting_received(short max_pa_channel, short select_pa_channel)
        {
            _DGarraRex_VMSEvents_TS_on_pa_setting_receivedEvent e = new _DGarraRex_VMSEvents_TS_on_pa_setting_receivedEvent(max_pa_channel, select_pa_channel);
            parent.RaiseOnTS_on_pa_setting_received(parent, e);
        }

        /// <summary>
        /// is_success is copied as a short, not turned into a bool.
        /// </summary>
        public virtual void TS_on_set_pa_setting_ack(short is_success)
        {
            _DGarraRex_VMSEvents_TS_on_set_pa_setting_ackEvent e = new _DGarraRex_VMSEvents_TS_on_set_pa_setting_ackEvent(is_success);
            parent.RaiseOnTS_on_set_pa_setting_ack(parent, e);
        }

        public virtual void TS_on_remote_pa_status_received(short status)
        {
            _DGarraRex_VMSEvents_TS_on_remote_pa_status_receivedEvent e = new _DGarraRex_VMSEvents_TS_on_remote_pa_status_receivedEvent(status);
            parent.RaiseOnTS_on_remote_pa_status_received(parent, e);
        }

        public virtual void TS_on_external_cam_properties_with_cam_id_feature_id_received(ushort cam_id, ushort feature_id)
        {
            _DGarraRex_VMSEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent e = new _DGarraRex_VMSEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent(cam_id, feature_id);
            parent.RaiseOnTS_on_external_cam_properties_with_cam_id_feature_id_received(parent, e);
        }

        /// <summary>
        /// Seven uints are copied in order.
        /// </summary>
        public virtual void TS_on_audio_source_settings_received(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external, uint audio_pa_channel_internal, uint audio_pa_channel_external, uint audio_pa_channel_quality)
        {
            _DGarraRex_VMSEvents_TS_on_audio_source_settings_receivedEvent e = new _DGarraRex_VMSEvents_TS_on_audio_source_settings_receivedEvent(audio_reception_channel_installed, audio_pa_channel_installed, audio_reception_channel_internal, audio_reception_channel_external, audio_pa_channel_internal, audio_pa_channel_external, audio_pa_channel_quality);
            parent.RaiseOnTS_on_audio_source_settings_received(parent, e);
        }

        public virtual void nxm_on_drag_over(string message, int x, int y)
        {
            _DGarraRex_VMSEvents_nxm_on_drag_overEvent e = new _DGarraRex_VMSEvents_nxm_on_drag_overEvent(message, x, y);
            parent.RaiseOnnxm_on_drag_over(parent, e);
        }

        /// <summary>
        /// errorCode is copied as a raw short.
        /// </summary>
        public virtual void TS_on_download_ptz_driver_completed(short errorCode)
        {
            _DGarraRex_VMSEvents_TS_on_download_ptz_driver_completedEvent e = new _DGarraRex_VMSEvents_TS_on_download_ptz_driver_completedEvent(errorCode);
            parent.RaiseOnTS_on_download_ptz_driver_completed(parent, e);
        }

        public virtual void TS_on_associated_fisheye_changed(ushort cam_id, ushort is_associated)
        {
            _DGarraRex_VMSEvents_TS_on_associated_fisheye_changedEvent e = new _DGarraRex_VMSEvents_TS_on_associated_fisheye_changedEvent(cam_id, is_associated);
            parent.RaiseOnTS_on_associated_fisheye_changed(parent, e);
        }

        /// <summary>
        /// All 27 arguments are copied, the twelve point pairs included, whatever number_of_points
        /// holds.
        /// </summary>
        public virtual void TS_on_intrusion_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y)
        {
            _DGarraRex_VMSEvents_TS_on_intrusion_area_receivedEvent e = new _DGarraRex_VMSEvents_TS_on_intrusion_area_receivedEvent(cam_id, area_id, number_of_points, point1_x, point1_y, point2_x, point2_y, point3_x, point3_y, point4_x, point4_y, point5_x, point5_y, point6_x, point6_y, point7_x, point7_y, point8_x, point8_y, point9_x, point9_y, point10_x, point10_y, point11_x, point11_y, point12_x, point12_y);
            parent.RaiseOnTS_on_intrusion_area_received(parent, e);
        }

        public virtual void TS_on_missing_object_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y)
        {
            _DGarraRex_VMSEvents_TS_on_missing_object_area_receivedEvent e = new _DGarraRex_VMSEvents_TS_on_missing_object_area_receivedEvent(cam_id, area_id, number_of_points, point1_x, point1_y, point2_x, point2_y, point3_x, point3_y, point4_x, point4_y, point5_x, point5_y, point6_x, point6_y, point7_x, point7_y, point8_x, point8_y, point9_x, point9_y, point10_x, point10_y, point11_x, point11_y, point12_x, point12_y);
            parent.RaiseOnTS_on_missing_object_area_received(parent, e);
        }

        /// <summary>
        /// Eight arguments are copied; only two point pairs exist for a line.
        /// </summary>
        public virtual void TS_on_line_crossing_line_received(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y)
        {
            _DGarraRex_VMSEvents_TS_on_line_crossing_line_receivedEvent e = new _DGarraRex_VMSEvents_TS_on_line_crossing_line_receivedEvent(cam_id, line_id, total_number_of_points, direction, point1_x, point1_y, point2_x, point2_y);
            parent.RaiseOnTS_on_line_crossing_line_received(parent, e);
        }

        public virtual void TS_on_finish_camera_properties_event_received()
        {
            parent.RaiseOnTS_on_finish_camera_properties_event_received(parent, EventArgs.Empty);
        }

        public virtual void TS_on_min_software_version_received(string min_version)
        {
            _DGarraRex_VMSEvents_TS_on_min_software_version_receivedEvent e = new _DGarraRex_VMSEvents_TS_on_min_software_version_receivedEvent(min_version);
            parent.RaiseOnTS_on_min_software_version_received(parent, e);
        }

        /// <summary>
        /// cam_num is a ushort, copied as given.
        /// </summary>
        public virtual void TS_on_playback_thumbnail_received_event(ushort cam_num)
        {
            _DGarraRex_VMSEvents_TS_on_playback_thumbnail_received_eventEvent e = new _DGarraRex_VMSEvents_TS_on_playback_thumbnail_received_eventEvent(cam_num);
            parent.RaiseOnTS_on_playback_thumbnail_received_event(parent, e);
        }

        /// <summary>
        /// Byte and int widths are kept as the callback gives them.
        /// </summary>
        public virtual void TS_on_va_enabled_changed(byte cam_id, byte event_enabled, int va_enabled)
        {
            _DGarraRex_VMSEvents_TS_on_va_enabled_changedEvent e = new _DGarraRex_VMSEvents_TS_on_va_enabled_changedEvent(cam_id, event_enabled, va_enabled);
            parent.RaiseOnTS_on_va_enabled_changed(parent, e);
        }

        /// <summary>
        /// data is handed over as the same object reference the callback received.
        /// </summary>
        public virtual void TS_on_trace_log_data_received_event(short log_type, object data)
        {
            _DGarraRex_VMSEvents_TS_on_trace_log_data_received_eventEvent e = new _DGarraRex_VMSEvents_TS_on_trace_log_data_received_eventEvent(log_type, data);
            // Last callback; like the rest, it returns as soon as the handlers do.
            parent.RaiseOnTS_on_trace_log_data_received_event(parent, e);
        }
    }
}
