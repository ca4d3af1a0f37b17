/*
 * Hosts an ActiveX control inside Windows Forms by deriving from AxHost and giving the base
 * constructor the control's class id. AxHost later calls AttachInterfaces, which stores the
 * control's dispatch interface in ocx, and CreateSink, which connects a multicaster so that
 * callbacks from the control come back through the internal RaiseOn methods and out as ordinary
 * .NET events. Each property and method checks ocx first and throws InvalidActiveXStateException
 * while it is null. Otherwise it forwards its arguments unchanged and returns whatever the control
 * answers. DetachSink disconnects the event link when AxHost tears the control down.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace AxCybeNix
{
    /// <summary>
    /// Setting nx_on_system_state_changed as the default event means double-clicking the control in
    /// the designer wires that handler.
    /// </summary>
    [DefaultEvent("nx_on_system_state_changed")]
    [DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.Clsid("{5e58bf84-9d12-4a1b-82e5-0e7b3e921f03}")]
    public class AxGarraRex_SURE_REC_VIEWER_SDK : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// This is null until AttachInterfaces succeeds. Every guard below tests this field.
        /// </summary>
        private CybeNix._DGarraRex_SURE_REC_VIEWER_SDK ocx = null;

        /// <summary>
        /// Only CreateSink assigns this field, and it hands the same instance to the connection
        /// point, so this is the object the control calls back into. Nothing resets it to null, so
        /// after DetachSink it still refers to the last multicaster. A later CreateSink replaces it
        /// with a new one built for the same host.
        /// </summary>
        private AxGarraRex_SURE_REC_VIEWER_SDKEventMulticaster eventMulticaster = null;
        /// <summary>
        /// This is null if CreateSink never ran or failed. DetachSink relies on the surrounding try
        /// to cope with that.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie = null;

        /// <summary>
        /// The base constructor receives the control's class id as a string, and it repeats the
        /// value in the Clsid attribute on the class. Changing one without the other leaves the two
        /// naming different COM classes, so keep them identical when the control is re-registered
        /// under a new id.
        /// </summary>
        public AxGarraRex_SURE_REC_VIEWER_SDK()
            : base("5e58bf84-9d12-4a1b-82e5-0e7b3e921f03")
        {
            // This lets the designer's About entry call AboutBox. That only works once the control
            // is attached.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }

        #region Properties
        /// <summary>
        /// Hidden from designer serialization, so this value is never written into form code. It
        /// must be set at run time after the control is created. The same applies to every property
        /// below.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual System.Int16 nx_group_id
        {
            // Each read makes a fresh call through ocx and the wrapper keeps no copy. Two reads in
            // a row can therefore differ if the control changed the value in between, and caching
            // the result is left to the caller.
            get
            {
                // Throwing here instead of returning 0 keeps an unattached control from looking
                // like one whose group id really is 0. The exception carries the property name and
                // PropertyGet, so the message shows which member was touched too early. A typical
                // case is a form constructor that runs before AxHost has attached the control.
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_group_id", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_group_id;
            }
            // Int16 limits the value to -32768 through 32767. Code holding an int must cast, and
            // under unchecked arithmetic (short)40000 wraps to -25536 before it ever reaches the
            // control, so range checks belong in the caller.
            set
            {
                // A set before attach throws rather than being queued. Nothing is stored for later
                // replay, so the value has to be assigned again once ocx exists, for example after
                // the handle has been created.
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_group_id", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_group_id = value;
            }
        }

        /// <summary>
        /// DispId records this member's dispatch id on the control's interface. The ids in this
        /// class are not contiguous, and each must stay equal to the id the control declares,
        /// because in late-bound COM calls the number, not the property name, identifies the
        /// member.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual System.String nx_version
        {
            // nx_version has a setter as well as a getter. Writes go to the control like those of
            // any other property, and the wrapper does not treat this value as read-only.
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_version", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                // Whatever string the control returns, including null or an empty string, is
                // handed back unchanged. There is no trimming, parsing or conversion in between.
                return ocx.nx_version;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_version", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                // The .NET string is passed as is. Its length and content are not checked here, so
                // any limit on them is the control's to enforce.
                ocx.nx_version = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual System.String nxc_url
        {
            // There is no backing field, so the address exists only inside the control. Before
            // attach there is nothing to report, which is why the guard throws instead of
            // returning null.
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_url", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxc_url;
            }
            set
            {
                // The address is forwarded without parsing or validation. This wrapper does not
                // enforce any ordering the control needs between this, the credential properties
                // and nxc_connect, because each setter stands alone and shares no state with the
                // others.
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_url", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxc_url = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual System.Int16 nxc_connect_type
        {
            get
            {
                // nxc_connect_type is an Int16 code passed straight through. The control defines
                // what each number means, and the wrapper accepts any value in the Int16 range
                // without mapping it to anything.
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
        [DispId(6)]
        public virtual System.String nxc_username
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_username", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxc_username;
            }
            // Username and nxc_pwd are independent members with no shared state in the wrapper. As
            // far as this class is concerned, they can be assigned in either order and neither
            // setter waits for the other.
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_username", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxc_username = value;
            }
        }

        /// <summary>
        /// Like the other properties, the password is not written to designer code because
        /// serialization is hidden. It has to be assigned at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual System.String nxc_pwd
        {
            get
            {
                // The getter returns the string the control hands back and does not mask it. Any
                // code that reads or logs this property's value therefore sees and writes out
                // whatever the control holds.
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
        /// This is a read/write property rather than a method. Setting it passes the value straight
        /// to the control, and no state is kept in this wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual bool nxc_connect
        {
            get
            {
                // The read reflects the control's own flag at call time, not the last value
                // written through this wrapper. If the control changes the state itself, the next
                // read shows that change.
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_connect", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxc_connect;
            }
            set
            {
                // A null ocx throws before anything is sent. A connect attempt on an unattached
                // host therefore surfaces as an exception rather than as a silent no-op.
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_connect", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxc_connect = value;
            }
        }

        /// <summary>
        /// This is forwarded without any check that a connection exists. Ordering against
        /// nxc_connect is left to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual System.Int16 nx_error_code
        {
            // The error code is read live from the control on each access, and the wrapper does
            // not latch it. The setter lets callers overwrite it as well, for example to write 0
            // before starting a new operation.
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_error_code", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_error_code;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_error_code", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_error_code = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual System.Int16 nx_sys_state
        {
            // This read is separate from the nx_on_system_state_changed event. It does not wait
            // for, consume or trigger that event; it only asks the control for its current value.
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual System.Int16 nxl_aspect_ratio
        {
            get
            {
                // The ratio is an Int16 code forwarded unchanged. No mapping to a width and height
                // pair happens here.
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxl_aspect_ratio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxl_aspect_ratio;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxl_aspect_ratio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxl_aspect_ratio = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual System.Int16 nx_switch1
        {
            // nx_switch1 through nx_switch4 are four separate members with dispatch ids 13, 63, 64
            // and 65. They share no code or state in this wrapper, so changing one never touches
            // the others here.
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch1", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_switch1;
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_switch1", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_switch1 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(32)]
        public virtual bool nxa_audio
        {
            // nxa_audio, nxa_pa and nxa_mute are separate bool members, and the wrapper does not
            // keep them consistent. For example, setting nxa_mute does not change what nxa_audio
            // reads here unless the control itself ties the two together.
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
        [DispId(33)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(34)]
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
        [DispId(35)]
        public virtual System.Int16 nxa_pa_lv
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_pa_lv", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxa_pa_lv;
            }
            // Levels are plain Int16 values without clamping. A negative number is forwarded as
            // readily as a positive one, so keep values within the control's range in calling
            // code.
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_pa_lv", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxa_pa_lv = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(36)]
        public virtual System.Int16 nxa_channel
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_channel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxa_channel;
            }
            set
            {
                // The wrapper does not compare this value with nxa_max_channel. A channel above
                // the maximum, or a negative one, is forwarded unchanged.
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_channel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxa_channel = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(37)]
        public virtual System.Int16 nxa_max_channel
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_max_channel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxa_max_channel;
            }
            // nxa_max_channel also has a setter, and writing it goes to the control like any other
            // property. The wrapper does not adjust nxa_channel afterwards to keep it within the
            // new maximum.
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_max_channel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxa_max_channel = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(38)]
        public virtual System.Int16 nxa_audio_lv
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_audio_lv", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxa_audio_lv;
            }
            // nxa_audio_lv and nxa_audio_vol are separate dispatch members, 38 and 39. Writing one
            // does not update the other in this wrapper.
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_audio_lv", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxa_audio_lv = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(39)]
        public virtual System.Int16 nxa_audio_vol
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(40)]
        public virtual System.Int16 nx_video_module
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_video_module", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_video_module;
            }
            set
            {
                // The module selector is an Int16 forwarded without validation. Any value from
                // -32768 to 32767 reaches the control.
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_video_module", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_video_module = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(41)]
        public virtual System.String nxc_reg_code
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_reg_code", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxc_reg_code;
            }
            set
            {
                // The registration code and nxc_serial_num are plain strings passed to the
                // control. The wrapper neither stores nor checks them.
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_reg_code", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxc_reg_code = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(42)]
        public virtual System.String nxc_serial_num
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(44)]
        public virtual bool nxl_show_video
        {
            // This bool is independent of nxc_live_video in the wrapper. Each is its own dispatch
            // member, and setting one does not change the other here.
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(49)]
        public virtual System.Int16 nxc_camera
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_camera", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nxc_camera;
            }
            // The camera number is an Int16, so any value from -32768 to 32767 is accepted here.
            // Range checking is left to the control.
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxc_camera", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nxc_camera = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(51)]
        public virtual System.String nx_site_name
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_site_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.nx_site_name;
            }
            // The site name is a plain string property. TS_set_display_site_name_only is a
            // separate method, and setting one does not change the other in this wrapper.
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_site_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.nx_site_name = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(63)]
        public virtual System.Int16 nx_switch2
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(64)]
        public virtual System.Int16 nx_switch3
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(65)]
        public virtual System.Int16 nx_switch4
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(73)]
        public virtual System.Int16 nxm_allow_drop
        {
            // The type is Int16 rather than bool, so any 16-bit number is forwarded and the
            // wrapper gives no particular value a meaning. The drag events further down are raised
            // by their RaiseOn methods without consulting this property.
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

        /// <summary>
        /// ComAliasName tells the designer the COM type is an unsigned 32-bit OLE color.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(120)]
        [ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color nxl_video_color
        {
            get
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxl_video_color", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                // OLE colors are stored as 0x00BBGGRR, so this conversion reorders the channels.
                // For example, a stored 0x000000FF comes back as pure red.
                return System.Windows.Forms.AxHost.GetColorFromOleColor(ocx.nxl_video_color);
            }
            set
            {
                if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxl_video_color", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                // The reverse conversion drops alpha, so a translucent Color is stored as opaque.
                // For example, Color.Blue is sent as 0x00FF0000.
                ocx.nxl_video_color = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The control's Int16 status is returned unchanged. The wrapper does not turn a failure
        /// code into an exception, so callers must inspect the result themselves.
        /// </summary>
        public virtual System.Int16 TS_set_pa_setting(System.Int16 channel)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_pa_setting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_pa_setting(channel);
        }

        /// <summary>
        /// cam_id and preset_id are both Int16, so swapping them compiles without complaint. The
        /// wrapper forwards them in declared order and cannot detect the mix-up.
        /// </summary>
        public virtual System.Int16 nxp_program_preset(System.Int16 cam_id, System.Int16 preset_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_program_preset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_program_preset(cam_id, preset_id);
        }

        /// <summary>
        /// Start and stop are separate calls, and the wrapper records nothing between them. A stop
        /// with no matching start still reaches the control, and so does a second start in a row.
        /// </summary>
        public virtual System.Int16 TS_wiper_start(System.Int16 cam_index)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_wiper_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_wiper_start(cam_index);
        }

        public virtual System.Int16 TS_wiper_stop(System.Int16 cam_index)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_wiper_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_wiper_stop(cam_index);
        }

        public virtual System.Int16 TS_washer_start(System.Int16 cam_index)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_washer_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_washer_start(cam_index);
        }

        public virtual System.Int16 TS_washer_stop(System.Int16 cam_index)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_washer_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_washer_stop(cam_index);
        }

        /// <summary>
        /// TS_add_patrol and TS_del_patrol use the same two-Int16 shape as nxp_program_preset.
        /// Argument order matters and nothing here checks it.
        /// </summary>
        public virtual System.Int16 TS_add_patrol(System.Int16 cam_id, System.Int16 preset_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_add_patrol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_add_patrol(cam_id, preset_id);
        }

        public virtual System.Int16 TS_del_patrol(System.Int16 cam_id, System.Int16 preset_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_del_patrol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_del_patrol(cam_id, preset_id);
        }

        /// <summary>
        /// The control fills support and zoom_ratio_value in place. Initialise them before the
        /// call, because ref requires a definitely assigned value.
        /// </summary>
        public virtual void TS_get_digital_ptz_control_ex(ushort cam_id, ref ushort support, ref string zoom_ratio_value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_digital_ptz_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // cam_id is a ushort here, while many other methods take Int16 ids. Converting an
            // Int16 of -1 under unchecked arithmetic yields 65535, so negative ids arrive as large
            // positive ones.
            ocx.TS_get_digital_ptz_control_ex(cam_id, ref support, ref zoom_ratio_value);
        }

        /// <summary>
        /// is_selected is a ushort rather than a bool. Any value from 0 to 65535 is forwarded, and
        /// the wrapper defines no mapping to true or false.
        /// </summary>
        public virtual System.Int16 TS_select_cam(ushort is_selected)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_select_cam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_select_cam(is_selected);
        }

        /// <summary>
        /// w and h come back through the ref arguments, while the Int16 return carries the call
        /// result. As Int16 values, sizes above 32767 cannot be expressed.
        /// </summary>
        public virtual System.Int16 TS_get_streaming_resolution_with_cam_id(System.Int16 cam_id, ref System.Int16 w, ref System.Int16 h)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_streaming_resolution_with_cam_id", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_streaming_resolution_with_cam_id(cam_id, ref w, ref h);
        }

        /// <summary>
        /// This returns void, so the wrapper gives the caller no status for the request. Only an
        /// exception, from the guard or from the interop call on a failing COM result, signals
        /// failure here.
        /// </summary>
        public virtual void TS_req_external_camera_properties_with_cam_id_feature_id(ushort cam_id, ushort feature_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_req_external_camera_properties_with_cam_id_feature_id", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_req_external_camera_properties_with_cam_id_feature_id(cam_id, feature_id);
        }

        /// <summary>
        /// The seven-value pattern (support, current, max, min, default, step) is shared by the
        /// *_ex getters below. Callers should check support before trusting the range. The values
        /// are unsigned 16-bit, so they run from 0 to 65535.
        /// </summary>
        public virtual void TS_get_video_sense_up_feature_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            // If the guard throws, none of the seven ref variables are touched. They keep whatever
            // the caller initialised them with, so code that reads them after catching the
            // exception sees its own starting values.
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_sense_up_feature_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_sense_up_feature_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// This has the same shape as TS_get_video_sense_up_feature_ex. Only the control member
        /// called differs.
        /// </summary>
        public virtual void TS_get_video_auto_iris_sensitivity_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_auto_iris_sensitivity_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_auto_iris_sensitivity_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// The *_ex setters take an unsigned value and return nothing. Any result has to be learned
        /// from a later get or event, not from this call.
        /// </summary>
        public virtual void TS_set_video_sense_up_feature_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_sense_up_feature_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_sense_up_feature_ex(cam_id, value);
        }

        public virtual void TS_set_video_auto_iris_sensitivity_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_auto_iris_sensitivity_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_auto_iris_sensitivity_ex(cam_id, value);
        }

        /// <summary>
        /// The buffer is passed as an object (a COM VARIANT). Its layout must match layer_w and
        /// layer_h, because the wrapper does not check its size.
        /// </summary>
        public virtual System.Int16 TS_set_custom_layer(System.Int16 cam_id, object buffer, System.Int16 layer_w, System.Int16 layer_h, System.Int16 orien_mode)
        {
            // buffer is typed object, so any value compiles, including null. The wrapper hands it
            // to the control as given and does not inspect its contents.
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_custom_layer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_custom_layer(cam_id, buffer, layer_w, layer_h, orien_mode);
        }

        public virtual System.Int16 TS_clear_custom_layer(System.Int16 cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_clear_custom_layer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_clear_custom_layer(cam_id);
        }

        /// <summary>
        /// The date and time parts are separate ints and are not validated here. dataLen is passed
        /// alongside data rather than derived from it, so keep the two consistent.
        /// </summary>
        public virtual System.Int16 TS_send_data_storage_protocol(byte searchDataInfoType, ushort camIndex, int year, int mon, int day, int hour, int min, int sec, int millisec, int dataLen, string data, ushort encoding)
        {
            // searchDataInfoType is a byte (0 to 255) and encoding is a ushort. year through
            // dataLen are eight adjacent ints, so transposing two of them, say mon and day,
            // compiles and is forwarded unnoticed.
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_send_data_storage_protocol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_send_data_storage_protocol(searchDataInfoType, camIndex, year, mon, day, hour, min, sec, millisec, dataLen, data, encoding);
        }

        /// <summary>
        /// The day/night mode goes through as an Int16 and the control's status is returned.
        /// TS_get_video_day_night_mode reads it back as a separate call, with nothing cached here
        /// between the two.
        /// </summary>
        public virtual System.Int16 TS_set_video_day_night_mode(System.Int16 value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_day_night_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_day_night_mode(value);
        }

        /// <summary>
        /// The value is forwarded as is, with no unit conversion in this wrapper.
        /// </summary>
        public virtual System.Int16 TS_set_my_temp_throughput_control(int throughputValueIn100bps)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_my_temp_throughput_control", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_my_temp_throughput_control(throughputValueIn100bps);
        }

        /// <summary>
        /// This form takes no camera id and returns the value itself as the Int16 result, with no
        /// ref outputs. TS_get_video_sense_up_feature_ex, by contrast, takes a ushort camera id and
        /// fills seven ref values.
        /// </summary>
        public virtual System.Int16 TS_get_video_sense_up_feature()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_sense_up_feature", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_sense_up_feature();
        }

        /// <summary>
        /// The value here is a signed Int16, unlike the ushort value of
        /// TS_set_video_sense_up_feature_ex. The two are separate control members, and the wrapper
        /// does not convert between them.
        /// </summary>
        public virtual System.Int16 TS_set_video_sense_up_feature(System.Int16 value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_sense_up_feature", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_sense_up_feature(value);
        }

        /// <summary>
        /// This follows the same pairing as the sense-up getter and setter: no camera id, an Int16
        /// result, and a separate _ex form that takes a ushort camera id.
        /// </summary>
        public virtual System.Int16 TS_get_video_auto_iris_sensitivity()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_auto_iris_sensitivity", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_auto_iris_sensitivity();
        }

        public virtual System.Int16 TS_set_video_auto_iris_sensitivity(System.Int16 value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_auto_iris_sensitivity", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_auto_iris_sensitivity(value);
        }

        /// <summary>
        /// The image comes back as a VARIANT object. out_rtn_code, out_w, out_h, out_img_size and
        /// out_date_time describe it, so check out_rtn_code before using the returned object.
        /// </summary>
        public virtual object TS_get_current_cam_image(System.Int16 cam_index, ref System.Int16 out_rtn_code, ref System.Int16 out_w, ref System.Int16 out_h, ref System.Int32 out_img_size, ref string out_date_time)
        {
            // out_img_size is Int32, while out_w and out_h are Int16, so the size can exceed 32767
            // even when each dimension fits. The returned object is whatever the control placed in
            // the VARIANT, and the wrapper does not convert it.
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_current_cam_image", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_current_cam_image(cam_index, ref out_rtn_code, ref out_w, ref out_h, ref out_img_size, ref out_date_time);
        }

        /// <summary>
        /// Like the camera-id form, this returns void and no status. Any data has to be obtained
        /// through other members.
        /// </summary>
        public virtual void TS_req_external_camera_properties()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_req_external_camera_properties", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_req_external_camera_properties();
        }

        /// <summary>
        /// Brightness, contrast, saturation, sharpness, exposure, iris, AGC, mirror, white balance,
        /// flickerless and day/night each have their own _ex getter with the same seven-value
        /// signature. They share no code, so editing one wrapper method does not affect the others.
        /// </summary>
        public virtual void TS_get_video_brightness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_brightness_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_brightness_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_video_contrast_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_contrast_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_contrast_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_video_saturation_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_saturation_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_saturation_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_video_sharpness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_sharpness_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_sharpness_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_video_exposure_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_exposure_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_exposure_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// There is also a non-ex iris pair, TS_get_video_iris_control and
        /// TS_set_video_iris_control, which takes no camera id. The two forms call different
        /// control members.
        /// </summary>
        public virtual void TS_get_iris_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_iris_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_iris_control_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_agc_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_agc_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_agc_control_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// This _ex getter reports a single value per field, while TS_set_video_mirroring takes
        /// separate left-right and top-down flags. The wrapper does not translate between the two
        /// forms.
        /// </summary>
        public virtual void TS_get_mirror_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_mirror_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_mirror_control_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_white_balance_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_white_balance_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_white_balance_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_flickerless_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_flickerless_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_flickerless_control_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_daynight_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_daynight_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_daynight_control_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        /// <summary>
        /// The _ex setters take the value as a ushort. Nothing here reads the range first, so
        /// keeping the value between the range_min and range_max reported by the matching getter is
        /// up to the caller. For example, with a reported range of 0 to 100, a value of 150 is
        /// still forwarded.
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

        public virtual void TS_set_video_saturation_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_saturation_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_saturation_ex(cam_id, value);
        }

        public virtual void TS_set_video_sharpness_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_sharpness_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_sharpness_ex(cam_id, value);
        }

        public virtual void TS_set_video_exposure_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_exposure_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_exposure_ex(cam_id, value);
        }

        public virtual void TS_set_iris_control_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_iris_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_iris_control_ex(cam_id, value);
        }

        public virtual void TS_set_agc_control_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_agc_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_agc_control_ex(cam_id, value);
        }

        public virtual void TS_set_mirror_control_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_mirror_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_mirror_control_ex(cam_id, value);
        }

        public virtual void TS_set_white_balance_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_white_balance_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_white_balance_ex(cam_id, value);
        }

        public virtual void TS_set_flickerless_control_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_flickerless_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_flickerless_control_ex(cam_id, value);
        }

        public virtual void TS_set_daynight_control_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_daynight_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_daynight_control_ex(cam_id, value);
        }

        /// <summary>
        /// The flag comes back through the ref argument, and the return is the call status.
        /// Initialise is_basic_admin_user and check the return before trusting the flag.
        /// </summary>
        public virtual System.Int16 TS_get_is_basic_admin_user(ref System.Int16 is_basic_admin_user)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_is_basic_admin_user", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_is_basic_admin_user(ref is_basic_admin_user);
        }

        /// <summary>
        /// There is no channel argument here, while TS_set_pa_setting takes one. The wrapper does
        /// not remember the channel last set.
        /// </summary>
        public virtual System.Int16 TS_get_pa_setting()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_pa_setting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_pa_setting();
        }

        /// <summary>
        /// The pixel coordinates are Int16, so screen positions above 32767 cannot be passed. The
        /// four ratios are written back through ref.
        /// </summary>
        public virtual void TS_convert_cam_pixel_into_ratio(System.Int16 screen_x_pixel, System.Int16 screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_convert_cam_pixel_into_ratio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_convert_cam_pixel_into_ratio(screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_ratio, ref video_y_ratio);
        }

        /// <summary>
        /// fname is forwarded as a string without checking that the file exists. icon_list_id is
        /// the same kind of id that TS_enable_overlay_icon takes as its third argument.
        /// </summary>
        public virtual System.Int16 TS_set_overlay_icon_list(System.Int16 icon_list_id, string fname)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_overlay_icon_list", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_overlay_icon_list(icon_list_id, fname);
        }

        /// <summary>
        /// cam_id, icon_id and icon_list_id are three Int16 ids in a row, so a swapped pair
        /// compiles. x and y are Int16 positions, and is_flash is the only bool among the
        /// arguments.
        /// </summary>
        public virtual System.Int16 TS_enable_overlay_icon(System.Int16 cam_id, System.Int16 icon_id, System.Int16 icon_list_id, System.Int16 x, System.Int16 y, bool is_flash)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_enable_overlay_icon", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_enable_overlay_icon(cam_id, icon_id, icon_list_id, x, y, is_flash);
        }

        /// <summary>
        /// Disabling needs only cam_id and icon_id. icon_list_id is not passed here.
        /// </summary>
        public virtual System.Int16 TS_disable_overlay_icon(System.Int16 cam_id, System.Int16 icon_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_disable_overlay_icon", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_disable_overlay_icon(cam_id, icon_id);
        }

        public virtual System.Int16 TS_get_com_port_setting(System.Int16 type)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_com_port_setting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_com_port_setting(type);
        }

        /// <summary>
        /// bitWiseEnable is a signed Int16, so its top bit is the sign. unchecked((short)0x8000) is
        /// -32768, so a mask with that bit set looks negative when printed but is forwarded as the
        /// same 16 bits.
        /// </summary>
        public virtual System.Int16 TS_set_com_port_setting(System.Int16 type, System.Int16 bitWiseEnable)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_com_port_setting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_com_port_setting(type, bitWiseEnable);
        }

        /// <summary>
        /// cam_mask is a 64-bit unsigned mask, so one bit can stand for each of up to 64 cameras.
        /// The result file arrives later, through TS_on_search_com_port_data_file_generated.
        /// </summary>
        public virtual System.Int16 TS_get_com_port_data(System.Int16 type, string start_date_time, string end_date_time, string search_keyword, ulong cam_mask, ushort searchFilterMask, string target_path)
        {
            // cam_mask is a ulong, so high bits need ulong operands. 1UL << 40 works, but 1 << 40
            // on an int shifts by 40 mod 32 = 8 and gives 256. The date-time strings, keyword and
            // target path go through unparsed.
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_com_port_data", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_com_port_data(type, start_date_time, end_date_time, search_keyword, cam_mask, searchFilterMask, target_path);
        }

        /// <summary>
        /// port is Int16, so values above 32767 must be cast and then wrap. unchecked((short)50000)
        /// is -15536, and that negative number is what the control receives.
        /// </summary>
        public virtual System.Int16 TS_start_dialback_standby(System.Int16 port, System.Int16 type)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_dialback_standby", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_start_dialback_standby(port, type);
        }

        /// <summary>
        /// Stop takes no arguments. The wrapper does not track whether standby was started, so the
        /// call is forwarded either way.
        /// </summary>
        public virtual System.Int16 TS_stop_dialback_standby()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_dialback_standby", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_stop_dialback_standby();
        }

        public virtual System.Int16 TS_set_quality(System.Int16 quality)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_quality", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_quality(quality);
        }

        /// <summary>
        /// The setter passes quality by value, while this getter fills it through ref and returns a
        /// separate status. C# requires the ref variable to be initialised before the call.
        /// </summary>
        public virtual System.Int16 TS_get_quality(ref System.Int16 quality)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_quality", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_quality(ref quality);
        }

        /// <summary>
        /// datetime_str is overwritten through ref. Its format comes from the control and is not
        /// parsed here.
        /// </summary>
        public virtual System.Int16 TS_get_current_frame_datetime(ref string datetime_str)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_current_frame_datetime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_current_frame_datetime(ref datetime_str);
        }

        /// <summary>
        /// Two strings are forwarded in declared order. Because both are strings, swapping site_id
        /// and user_id compiles without complaint.
        /// </summary>
        public virtual System.Int16 TS_set_dial_video_server_info(string site_id, string user_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_dial_video_server_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_dial_video_server_info(site_id, user_id);
        }

        /// <summary>
        /// zoom_ratio is a byte, so values above 255 cannot be expressed. The ratios are doubles
        /// and are not range-checked here.
        /// </summary>
        public virtual System.Int16 TS_set_mx_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, byte zoom_ratio)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_mx_digital_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_mx_digital_zoom(source_x_ratio, source_y_ratio, dest_x_ratio, dest_y_ratio, zoom_ratio);
        }

        /// <summary>
        /// Deltas are Int16 percentages and are forwarded without clamping.
        /// </summary>
        public virtual System.Int16 TS_set_mx_digital_zoom_offset(System.Int16 delta_x_percent, System.Int16 delta_y_percent)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_mx_digital_zoom_offset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_mx_digital_zoom_offset(delta_x_percent, delta_y_percent);
        }

        /// <summary>
        /// This only sends the request. The available ratios arrive through
        /// TS_on_available_mx_digital_zoom_ratio_received.
        /// </summary>
        public virtual System.Int16 TS_request_available_mx_digital_zoom_ratio()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_available_mx_digital_zoom_ratio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_available_mx_digital_zoom_ratio();
        }

        public virtual void TS_get_digital_zoom_border_size(ref System.Int16 border_w, ref System.Int16 border_h)
        {
            // This is void with two ref outputs, so no status is returned. After the call,
            // border_w and border_h hold the control's values, or the caller's initial values if
            // the control wrote nothing.
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_digital_zoom_border_size", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_digital_zoom_border_size(ref border_w, ref border_h);
        }

        /// <summary>
        /// Unlike TS_convert_cam_pixel_into_ratio, this returns an Int16 status and reports the
        /// video position as Int16 percentages rather than double ratios. Fractions are therefore
        /// lost in the last two outputs.
        /// </summary>
        public virtual System.Int16 TS_convert_mx_pixel_into_ratio(System.Int16 screen_x_pixel, System.Int16 screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref System.Int16 video_x_percent, ref System.Int16 video_y_percent)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_convert_mx_pixel_into_ratio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_convert_mx_pixel_into_ratio(screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_percent, ref video_y_percent);
        }

        /// <summary>
        /// The outputs are the same as TS_get_streaming_resolution_with_cam_id, but without a
        /// camera id.
        /// </summary>
        public virtual System.Int16 TS_get_streaming_resolution(ref System.Int16 w, ref System.Int16 h)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_streaming_resolution", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_streaming_resolution(ref w, ref h);
        }

        /// <summary>
        /// aux_data_size is passed separately from the VARIANT payload. The wrapper does not check
        /// that they agree.
        /// </summary>
        public virtual System.Int16 TS_send_aux_data_out(object aux_data, int aux_data_size)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_send_aux_data_out", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_send_aux_data_out(aux_data, aux_data_size);
        }

        public virtual System.Int16 TS_send_aux_data_delay(int delay_time)
        {
            // delay_time is an int forwarded unchanged. Its unit is set by the control, and no
            // conversion happens here.
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_send_aux_data_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_send_aux_data_delay(delay_time);
        }

        public virtual System.Int16 TS_get_ptz_id(ref string ptzIDList)
        {
            // The list comes back as one string through ref. Splitting it into individual ids is
            // up to the caller.
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_ptz_id", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_ptz_id(ref ptzIDList);
        }

        /// <summary>
        /// The control's Int16 is returned directly, with no ref outputs.
        /// </summary>
        public virtual System.Int16 TS_get_event_suspension()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_event_suspension", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_event_suspension();
        }

        /// <summary>
        /// The three array arguments are single strings, and numOfEvent tells the control how many
        /// entries to read from them. Keep the count and the contents in step.
        /// </summary>
        public virtual System.Int16 TS_set_event_suspension(System.Int16 mode, System.Int16 numOfEvent, string eventIDArray, string souceIDArray, string suspensionTimeArray)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_event_suspension", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_event_suspension(mode, numOfEvent, eventIDArray, souceIDArray, suspensionTimeArray);
        }

        /// <summary>
        /// isStart is an Int16, not a bool, so the caller sends a number. The wrapper adds no
        /// pairing between start and stop commands.
        /// </summary>
        public virtual System.Int16 TS_ptz_aux_cmd_send(System.Int16 cam_id, System.Int16 aux_id, System.Int16 isStart)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_ptz_aux_cmd_send", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_ptz_aux_cmd_send(cam_id, aux_id, isStart);
        }

        /// <summary>
        /// aux_name is written through ref. The return value is the status, not the name.
        /// </summary>
        public virtual System.Int16 TS_get_ptz_aux_name(System.Int16 cam_id, System.Int16 aux_id, ref string aux_name)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_ptz_aux_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_ptz_aux_name(cam_id, aux_id, ref aux_name);
        }

        /// <summary>
        /// This only triggers a request. The result arrives through TS_on_hdd_state_changed, while
        /// TS_get_hdd_status reads the current value.
        /// </summary>
        public virtual System.Int16 TS_request_hdd_status()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_hdd_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_hdd_status();
        }

        /// <summary>
        /// The flag is Int16 rather than bool, and any value is forwarded.
        /// </summary>
        public virtual System.Int16 TS_set_display_site_name_only(System.Int16 display_site_name_only)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_display_site_name_only", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_display_site_name_only(display_site_name_only);
        }

        /// <summary>
        /// Three Int16 modes are passed in a fixed order: lanMode, bbMode, nbMode. All three go in
        /// a single call, so changing one means passing the other two as well.
        /// </summary>
        public virtual System.Int16 TS_set_live_resolution_mode(System.Int16 lanMode, System.Int16 bbMode, System.Int16 nbMode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_live_resolution_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_live_resolution_mode(lanMode, bbMode, nbMode);
        }

        /// <summary>
        /// sw_id selects which switch's name is written into sw_name. This is a lookup only and
        /// does not read nx_switch1 to nx_switch4.
        /// </summary>
        public virtual System.Int16 TS_get_switch_name(System.Int16 sw_id, ref string sw_name)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_switch_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_switch_name(sw_id, ref sw_name);
        }

        /// <summary>
        /// This uses the same lookup pattern as TS_get_switch_name, with the name written through
        /// ref.
        /// </summary>
        public virtual System.Int16 TS_get_alarm_name(System.Int16 id, ref string name)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_alarm_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_alarm_name(id, ref name);
        }

        public virtual System.Int16 TS_get_video_day_night_mode()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_day_night_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_day_night_mode();
        }

        /// <summary>
        /// This sets the iris through the Int16 form without a camera id. TS_set_iris_control_ex is
        /// a separate member that takes a ushort camera id.
        /// </summary>
        public virtual System.Int16 TS_set_video_iris_control(System.Int16 value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_iris_control", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_iris_control(value);
        }

        /// <summary>
        /// Start and stop take no arguments. The nxa_audio property is a separate member, and the
        /// wrapper does not update it when these methods are called.
        /// </summary>
        public virtual System.Int16 nxa_start_audio()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_start_audio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxa_start_audio();
        }

        public virtual System.Int16 nxa_stop_audio()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_stop_audio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxa_stop_audio();
        }

        /// <summary>
        /// is_supported is written through ref. The return value is the call status, not the
        /// support flag.
        /// </summary>
        public virtual System.Int16 TS_get_is_support_feature(int id, ref System.Int16 is_supported)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_is_support_feature", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_is_support_feature(id, ref is_supported);
        }

        /// <summary>
        /// TS_recall_preset and nxp_recall_preset have the same signature but call different
        /// control members. The wrapper does not route one to the other.
        /// </summary>
        public virtual System.Int16 TS_recall_preset(System.Int16 cam_id, System.Int16 preset_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_recall_preset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_recall_preset(cam_id, preset_id);
        }

        /// <summary>
        /// TS_set_working_path and nx_set_working_path likewise call separate control members with
        /// the same string argument. The path is not checked or normalised here.
        /// </summary>
        public virtual System.Int16 TS_set_working_path(string full_path)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_working_path", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_working_path(full_path);
        }

        /// <summary>
        /// Both flags come back through ref arguments alongside a status result, so initialise both
        /// variables before the call.
        /// </summary>
        public virtual System.Int16 TS_get_arm_disarm_status(ref System.Int16 is_armed, ref System.Int16 is_enabled)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_arm_disarm_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_arm_disarm_status(ref is_armed, ref is_enabled);
        }

        /// <summary>
        /// state is written through ref for the given camera. nxp_get_ptz_status, by contrast,
        /// takes no camera id and also returns a protocol code string.
        /// </summary>
        public virtual System.Int16 nxp_get_ptz_cam_state(System.Int16 cam_id, ref System.Int16 state)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_get_ptz_cam_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_get_ptz_cam_state(cam_id, ref state);
        }

        /// <summary>
        /// color and bg_color are Int16 values, not System.Drawing.Color. Unlike nxl_video_color,
        /// no OLE color conversion is applied, and the numbers go to the control unchanged.
        /// </summary>
        public virtual System.Int16 TS_set_osd_text(System.Int16 color, System.Int16 bg_color)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_osd_text", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_osd_text(color, bg_color);
        }

        /// <summary>
        /// Sharpness has this non-ex getter and setter pair with no camera id, plus the _ex pair
        /// that takes a ushort camera id.
        /// </summary>
        public virtual System.Int16 TS_get_video_sharpness()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_sharpness", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_sharpness();
        }

        public virtual System.Int16 TS_set_video_sharpness(System.Int16 value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_sharpness", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_sharpness(value);
        }

        /// <summary>
        /// cam_index is Int16, but value is a full int, wider than the Int16 values most other
        /// setters take. A value such as 40000 reaches the control intact here, whereas an Int16
        /// setter could not carry it.
        /// </summary>
        public virtual System.Int16 TS_set_video_brightness(System.Int16 cam_index, int value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_brightness", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_brightness(cam_index, value);
        }

        public virtual System.Int16 TS_set_video_contrast(System.Int16 cam_index, int value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_contrast", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_contrast(cam_index, value);
        }

        public virtual System.Int16 TS_set_video_saturation(System.Int16 cam_index, int value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_saturation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_saturation(cam_index, value);
        }

        /// <summary>
        /// Settings changed through the setters may need this call to persist. Completion is
        /// reported through TS_on_setting_saved.
        /// </summary>
        public virtual System.Int16 TS_save_change()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_save_change", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_save_change();
        }

        /// <summary>
        /// The control's Int16 result is returned directly, with no ref outputs.
        /// </summary>
        public virtual System.Int16 TS_get_windows_BCS()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_windows_BCS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_windows_BCS();
        }

        /// <summary>
        /// log_type and page_num are Int16. logPath is forwarded without checking that the folder
        /// exists.
        /// </summary>
        public virtual System.Int16 TS_request_trace_log(System.Int16 log_type, System.Int16 page_num, string logPath)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_trace_log", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_trace_log(log_type, page_num, logPath);
        }

        /// <summary>
        /// The camera list is one string passed unchanged. Its format is checked by the control,
        /// not here.
        /// </summary>
        public virtual System.Int16 TS_start_recording(string cam_list)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_start_recording(cam_list);
        }

        /// <summary>
        /// Stop takes no camera list, unlike TS_start_recording. The wrapper keeps no record of
        /// which cameras were started.
        /// </summary>
        public virtual System.Int16 TS_stop_recording()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_stop_recording();
        }

        /// <summary>
        /// status comes back through ref, and the returned Int16 is the call result.
        /// </summary>
        public virtual System.Int16 TS_get_hdd_status(ref System.Int16 status)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_hdd_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_hdd_status(ref status);
        }

        /// <summary>
        /// Request only. The data arrives through TS_on_recording_info.
        /// </summary>
        public virtual System.Int16 TS_request_recording_info()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_recording_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_recording_info();
        }

        /// <summary>
        /// Scheduled recording start and stop take no arguments. In this wrapper they are
        /// independent of TS_start_recording and TS_stop_recording.
        /// </summary>
        public virtual System.Int16 TS_start_scheduled_recording()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_scheduled_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_start_scheduled_recording();
        }

        public virtual System.Int16 TS_stop_scheduled_recording()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_scheduled_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_stop_scheduled_recording();
        }

        /// <summary>
        /// Request only. The answer arrives through TS_on_100_fps_recording_received.
        /// </summary>
        public virtual System.Int16 TS_request_is_100fps_recording()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_is_100fps_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_is_100fps_recording();
        }

        /// <summary>
        /// arm_mode is written through ref, and the return value is the call result.
        /// </summary>
        public virtual System.Int16 TS_get_arm_mode(ref System.Int16 arm_mode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_arm_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_arm_mode(ref arm_mode);
        }

        public virtual System.Int16 TS_get_arm_schedule_state(ref System.Int16 state)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_arm_schedule_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_arm_schedule_state(ref state);
        }

        /// <summary>
        /// The schedule state has its own get and set pair. TS_set_software_arm_state is a separate
        /// member, and changing one does not update the other here.
        /// </summary>
        public virtual System.Int16 TS_set_arm_schedule_state(System.Int16 state)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_arm_schedule_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_arm_schedule_state(state);
        }

        public virtual System.Int16 TS_set_software_arm_state(System.Int16 state)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_software_arm_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_software_arm_state(state);
        }

        /// <summary>
        /// Both outputs come back through ref, and the return carries the call result.
        /// </summary>
        public virtual System.Int16 TS_get_security_switch_status(ref System.Int16 is_locked, ref System.Int16 is_enabled)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_security_switch_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_security_switch_status(ref is_locked, ref is_enabled);
        }

        /// <summary>
        /// The ratios are doubles and ratio_percent is Int16. is_animated and show_border are Int16
        /// flags, not bools.
        /// </summary>
        public virtual System.Int16 TS_set_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, System.Int16 ratio_percent, System.Int16 is_animated, System.Int16 show_border)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_digital_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_digital_zoom(source_x_ratio, source_y_ratio, dest_x_ratio, dest_y_ratio, ratio_percent, is_animated, show_border);
        }

        /// <summary>
        /// The non-mx digital zoom state is returned directly as the Int16 result.
        /// TS_get_mx_digital_zoom reports its state through ref arguments instead.
        /// </summary>
        public virtual System.Int16 TS_get_digital_zoom()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_digital_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_digital_zoom();
        }

        /// <summary>
        /// zoom_ratio is a byte, so it holds 0 to 255, while center_x_percent and center_y_percent
        /// are Int16.
        /// </summary>
        public virtual System.Int16 TS_get_mx_digital_zoom(ref System.Int16 center_x_percent, ref System.Int16 center_y_percent, ref byte zoom_ratio)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_mx_digital_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_mx_digital_zoom(ref center_x_percent, ref center_y_percent, ref zoom_ratio);
        }

        /// <summary>
        /// Pan/tilt stop takes only the camera id. The direction and speed given to
        /// nxp_pan_tilt_start are not remembered here.
        /// </summary>
        public virtual System.Int16 nxp_pan_tilt_stop(System.Int16 cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_pan_tilt_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_pan_tilt_stop(cam_id);
        }

        /// <summary>
        /// direction is an Int16 code. Zoom has no speed argument, unlike pan/tilt.
        /// </summary>
        public virtual System.Int16 nxp_zoom_start(System.Int16 cam_id, System.Int16 direction)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_zoom_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_zoom_start(cam_id, direction);
        }

        public virtual System.Int16 nxp_zoom_stop(System.Int16 cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_zoom_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_zoom_stop(cam_id);
        }

        public virtual System.Int16 nxp_recall_preset(System.Int16 cam_id, System.Int16 preset_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_recall_preset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_recall_preset(cam_id, preset_id);
        }

        /// <summary>
        /// Focus and iris start take an action code rather than a direction. Both are plain Int16
        /// values forwarded unchanged.
        /// </summary>
        public virtual System.Int16 nxp_focus_start(System.Int16 cam_id, System.Int16 action)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_focus_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_focus_start(cam_id, action);
        }

        public virtual System.Int16 nxp_focus_stop(System.Int16 cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_focus_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_focus_stop(cam_id);
        }

        public virtual System.Int16 nxp_iris_start(System.Int16 cam_id, System.Int16 action)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_iris_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_iris_start(cam_id, action);
        }

        public virtual System.Int16 nxp_iris_stop(System.Int16 cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_iris_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_iris_stop(cam_id);
        }

        /// <summary>
        /// speed_level is an Int16 forwarded without a range check.
        /// </summary>
        public virtual System.Int16 nxp_auto_pan_start(System.Int16 cam_id, System.Int16 speed_level)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_auto_pan_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_auto_pan_start(cam_id, speed_level);
        }

        public virtual System.Int16 nxp_auto_pan_stop(System.Int16 cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_auto_pan_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_auto_pan_stop(cam_id);
        }

        /// <summary>
        /// patrol_id is forwarded as is. TS_add_patrol and TS_del_patrol take a camera and preset
        /// id and no patrol id, so the wrapper offers no mapping between them.
        /// </summary>
        public virtual System.Int16 nxp_patrol_start(System.Int16 cam_id, System.Int16 patrol_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_patrol_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_patrol_start(cam_id, patrol_id);
        }

        public virtual System.Int16 nxp_patrol_stop(System.Int16 cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_patrol_stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_patrol_stop(cam_id);
        }

        /// <summary>
        /// status and protocol_code both come back through ref, and the return is the call result.
        /// The ref string must be assigned before the call, as C# requires.
        /// </summary>
        public virtual System.Int16 nxp_get_ptz_status(ref System.Int16 status, ref string protocol_code)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_get_ptz_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_get_ptz_status(ref status, ref protocol_code);
        }

        public virtual System.Int16 nx_set_working_path(string full_path)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nx_set_working_path", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nx_set_working_path(full_path);
        }

        /// <summary>
        /// wav_filename is forwarded as given. The wrapper does not resolve relative paths or check
        /// that the file exists.
        /// </summary>
        public virtual System.Int16 nxa_start_pa_wav_file(string wav_filename)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_start_pa_wav_file", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxa_start_pa_wav_file(wav_filename);
        }

        public virtual System.Int16 nxa_stop_pa_wav_file()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxa_stop_pa_wav_file", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxa_stop_pa_wav_file();
        }

        /// <summary>
        /// This returns a VARIANT image like TS_get_current_cam_image, but without a camera
        /// argument. Check out_rtn_code first.
        /// </summary>
        public virtual object nxadv_get_image_variant(ref System.Int16 out_rtn_code, ref System.Int16 out_w, ref System.Int16 out_h, ref System.Int32 out_img_size, ref string out_date_time)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxadv_get_image_variant", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxadv_get_image_variant(ref out_rtn_code, ref out_w, ref out_h, ref out_img_size, ref out_date_time);
        }

        /// <summary>
        /// fn selects the setting by name. Names and values are forwarded as plain strings without
        /// any check.
        /// </summary>
        public virtual System.Int16 TS_set_var(string fn, string arg)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_var", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_var(fn, arg);
        }

        /// <summary>
        /// arg is overwritten by the control. The return value is the call status.
        /// </summary>
        public virtual System.Int16 TS_get_var(string fn, ref string arg)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_var", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_var(fn, ref arg);
        }

        public virtual System.Int16 nxadv_set_request_stream_res(System.Int16 mode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxadv_set_request_stream_res", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxadv_set_request_stream_res(mode);
        }

        /// <summary>
        /// The set form passes mode by value. This get form fills mode through ref and returns a
        /// separate result.
        /// </summary>
        public virtual System.Int16 nxadv_get_requested_stream_res(ref System.Int16 mode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxadv_get_requested_stream_res", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxadv_get_requested_stream_res(ref mode);
        }

        /// <summary>
        /// out_cam_id reports which camera the returned image belongs to.
        /// </summary>
        public virtual object TS_get_image_variant(ref System.Int16 out_rtn_code, ref System.Int16 out_cam_id, ref System.Int16 out_w, ref System.Int16 out_h, ref System.Int32 out_img_size, ref string out_date_time)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_image_variant", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_image_variant(ref out_rtn_code, ref out_cam_id, ref out_w, ref out_h, ref out_img_size, ref out_date_time);
        }

        /// <summary>
        /// This takes no arguments and returns the control's result. The wrapper holds no event
        /// queue of its own to clear.
        /// </summary>
        public virtual System.Int16 TS_clear_event()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_clear_event", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_clear_event();
        }

        /// <summary>
        /// The non-ex video getters (mirroring, exposure, white balance, flickerless and iris) take
        /// no camera id and return the value directly as Int16.
        /// </summary>
        public virtual System.Int16 TS_get_video_mirroring()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_mirroring", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_mirroring();
        }

        public virtual System.Int16 TS_get_video_exposure()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_exposure", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_exposure();
        }

        public virtual System.Int16 TS_get_video_white_balance()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_white_balance", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_white_balance();
        }

        public virtual System.Int16 TS_get_video_flicker_less_control()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_flicker_less_control", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_flicker_less_control();
        }

        public virtual System.Int16 TS_get_video_iris_control()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_iris_control", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_iris_control();
        }

        /// <summary>
        /// Left-right and top-down mirroring are two separate Int16 flags passed together. Changing
        /// one means passing the current value of the other as well.
        /// </summary>
        public virtual System.Int16 TS_set_video_mirroring(System.Int16 isLeftRight, System.Int16 isTopDown)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_mirroring", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_mirroring(isLeftRight, isTopDown);
        }

        public virtual System.Int16 TS_set_video_exposure(System.Int16 value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_exposure", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_exposure(value);
        }

        public virtual System.Int16 TS_set_video_white_balance(System.Int16 value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_white_balance", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_white_balance(value);
        }

        public virtual System.Int16 TS_set_video_flicker_less_control(System.Int16 value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_flicker_less_control", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_flicker_less_control(value);
        }

        /// <summary>
        /// This is reached through the designer's About entry as well as direct calls. It throws if
        /// the control is not attached.
        /// </summary>
        public virtual void AboutBox()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.AboutBox();
        }

        /// <summary>
        /// Each start call (pan/tilt, zoom, focus, iris, auto pan, patrol) has a matching stop
        /// call. The wrapper keeps no state, so the caller must issue the stop.
        /// </summary>
        public virtual System.Int16 nxp_pan_tilt_start(System.Int16 cam_id, System.Int16 direction, System.Int16 speed_level)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("nxp_pan_tilt_start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_pan_tilt_start(cam_id, direction, speed_level);
        }
        #endregion

        #region ConnectionPoint methods

        /// <summary>
        /// Any failure while creating the multicaster or the connection point is swallowed. The
        /// control still works for calls, but none of the events below are raised.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // One multicaster per host. It forwards each incoming event to the matching
                // RaiseOn method of this instance.
                eventMulticaster = new AxGarraRex_SURE_REC_VIEWER_SDKEventMulticaster(this);
                // Connecting the sink to the control's event interface is what lets the recorder's
                // callbacks reach the Raise methods. AxHost calls this after AttachInterfaces, so
                // ocx is already set here if the cast succeeded.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(CybeNix._DGarraRex_SURE_REC_VIEWER_SDKEvents));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this when the control is torn down or recreated. It is paired with
        /// CreateSink.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink failed, cookie is still null here and the resulting exception is
                // swallowed too. After this call no more events reach this instance.
                cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the underlying control exists. Until then, ocx is null and every
        /// member throws.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // This is the only place the control's dispatch interface is stored. If the cast
                // fails, the exception is swallowed and ocx stays null, so every property and
                // method below then throws InvalidActiveXStateException.
                ocx = (CybeNix._DGarraRex_SURE_REC_VIEWER_SDK)GetOcx();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The static helper gets first say over handle creation. AxHost's own CreateHandle, the
        /// path that normally creates and attaches the ActiveX control, runs only when the helper
        /// returns false. When it returns true, base.CreateHandle is skipped, so whether ocx and
        /// the event sink get set up then depends on what the helper did.
        /// </summary>
        protected override void CreateHandle()
        {
            if (!Stubs.ActiveX.ComControlStandIn.CreateHandle(this))
                base.CreateHandle();
        }

        /// <summary>
        /// The helper returns a nullable bool. A non-null answer becomes the result directly, and
        /// only null falls back to AxHost's handling of the character. For example, a helper result
        /// of false reports the mnemonic as not processed even if the control itself would have
        /// handled it.
        /// </summary>
        protected override bool ProcessMnemonic(char charCode)
        {
            return Stubs.ActiveX.ComControlStandIn.ProcessMnemonic() ?? base.ProcessMnemonic(charCode);
        }
        #endregion

        #region Raise Event Invoke Methods
        /// <summary>
        /// Each event below is raised only through its internal RaiseOn method, which the
        /// multicaster calls. If no handler is attached, the raise does nothing.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_run_time_data_receivedEventHandler TS_on_com_port_run_time_data_received;
        internal void RaiseOnTS_on_com_port_run_time_data_received(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_run_time_data_receivedEvent e)
        {
            // Handlers run on whatever thread the control delivers the callback on. Nothing here
            // marshals the call.
            if (TS_on_com_port_run_time_data_received != null) TS_on_com_port_run_time_data_received(sender, e);
        }

        /// <summary>
        /// As with each event here, handlers run in subscription order. An exception thrown by one
        /// handler propagates back out of the RaiseOn call and stops the remaining handlers from
        /// running.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_search_com_port_data_file_generatedEventHandler TS_on_search_com_port_data_file_generated;
        internal void RaiseOnTS_on_search_com_port_data_file_generated(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_search_com_port_data_file_generatedEvent e)
        {
            if (TS_on_search_com_port_data_file_generated != null) TS_on_search_com_port_data_file_generated(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_osd_link_clickedEventHandler TS_on_osd_link_clicked;
        /// <summary>
        /// sender is forwarded unchanged, so handlers receive whatever object the caller passed as
        /// sender, which is not necessarily this host.
        /// </summary>
        internal void RaiseOnTS_on_osd_link_clicked(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_osd_link_clickedEvent e)
        {
            if (TS_on_osd_link_clicked != null) TS_on_osd_link_clicked(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_dialback_authentication_requestEventHandler TS_on_dialback_authentication_request;
        internal void RaiseOnTS_on_dialback_authentication_request(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_dialback_authentication_requestEvent e)
        {
            if (TS_on_dialback_authentication_request != null) TS_on_dialback_authentication_request(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler TS_on_available_mx_digital_zoom_ratio_received;
        internal void RaiseOnTS_on_available_mx_digital_zoom_ratio_received(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent e)
        {
            if (TS_on_available_mx_digital_zoom_ratio_received != null) TS_on_available_mx_digital_zoom_ratio_received(sender, e);
        }

        /// <summary>
        /// nxadv_set_request_stream_res and this event are not linked in the wrapper. The event is
        /// forwarded whenever its RaiseOn method is called, whichever call came before it.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_req_resolution_changedEventHandler TS_on_req_resolution_changed;
        internal void RaiseOnTS_on_req_resolution_changed(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_req_resolution_changedEvent e)
        {
            if (TS_on_req_resolution_changed != null) TS_on_req_resolution_changed(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_event_suspension_received_eventEventHandler TS_on_event_suspension_received_event;
        internal void RaiseOnTS_on_event_suspension_received_event(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_event_suspension_received_eventEvent e)
        {
            if (TS_on_event_suspension_received_event != null) TS_on_event_suspension_received_event(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_setting_savedEventHandler TS_on_setting_saved;
        internal void RaiseOnTS_on_setting_saved(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_setting_savedEvent e)
        {
            if (TS_on_setting_saved != null) TS_on_setting_saved(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_hdd_state_changedEventHandler TS_on_hdd_state_changed;
        internal void RaiseOnTS_on_hdd_state_changed(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_hdd_state_changedEvent e)
        {
            if (TS_on_hdd_state_changed != null) TS_on_hdd_state_changed(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_day_night_modeEventHandler TS_on_video_day_night_mode;
        internal void RaiseOnTS_on_video_day_night_mode(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_day_night_modeEvent e)
        {
            if (TS_on_video_day_night_mode != null) TS_on_video_day_night_mode(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sense_up_featureEventHandler TS_on_video_sense_up_feature;
        internal void RaiseOnTS_on_video_sense_up_feature(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sense_up_featureEvent e)
        {
            if (TS_on_video_sense_up_feature != null) TS_on_video_sense_up_feature(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_auto_iris_sensitivityEventHandler TS_on_video_auto_iris_sensitivity;
        internal void RaiseOnTS_on_video_auto_iris_sensitivity(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_auto_iris_sensitivityEvent e)
        {
            if (TS_on_video_auto_iris_sensitivity != null) TS_on_video_auto_iris_sensitivity(sender, e);
        }

        /// <summary>
        /// This event carries plain EventArgs, so the properties must be read back through the
        /// control's getters. Pair it with TS_req_external_camera_properties.
        /// </summary>
        public event System.EventHandler TS_on_external_cam_properties_received;
        internal void RaiseOnTS_on_external_cam_properties_received(object sender, System.EventArgs e)
        {
            if (TS_on_external_cam_properties_received != null) TS_on_external_cam_properties_received(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_pa_setting_receivedEventHandler TS_on_pa_setting_received;
        internal void RaiseOnTS_on_pa_setting_received(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_pa_setting_receivedEvent e)
        {
            if (TS_on_pa_setting_received != null) TS_on_pa_setting_received(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_set_pa_setting_ackEventHandler TS_on_set_pa_setting_ack;
        internal void RaiseOnTS_on_set_pa_setting_ack(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_set_pa_setting_ackEvent e)
        {
            if (TS_on_set_pa_setting_ack != null) TS_on_set_pa_setting_ack(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_remote_pa_status_receivedEventHandler TS_on_remote_pa_status_received;
        internal void RaiseOnTS_on_remote_pa_status_received(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_remote_pa_status_receivedEvent e)
        {
            if (TS_on_remote_pa_status_received != null) TS_on_remote_pa_status_received(sender, e);
        }

        /// <summary>
        /// This is the reply to TS_req_external_camera_properties_with_cam_id_feature_id.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler TS_on_external_cam_properties_with_cam_id_feature_id_received;
        internal void RaiseOnTS_on_external_cam_properties_with_cam_id_feature_id_received(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent e)
        {
            if (TS_on_external_cam_properties_with_cam_id_feature_id_received != null) TS_on_external_cam_properties_with_cam_id_feature_id_received(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_audio_source_settings_receivedEventHandler TS_on_audio_source_settings_received;
        internal void RaiseOnTS_on_audio_source_settings_received(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_audio_source_settings_receivedEvent e)
        {
            if (TS_on_audio_source_settings_received != null) TS_on_audio_source_settings_received(sender, e);
        }

        /// <summary>
        /// This is the designer's default event, as set by DefaultEvent on the class.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_system_state_changedEventHandler nx_on_system_state_changed;
        internal void RaiseOnnx_on_system_state_changed(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_system_state_changedEvent e)
        {
            if (nx_on_system_state_changed != null) nx_on_system_state_changed(sender, e);
        }

        /// <summary>
        /// The error event and the nx_error_code property are separate. Raising this event updates
        /// nothing in the wrapper, so reading nx_error_code inside the handler asks the control
        /// afresh.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_errorEventHandler nx_on_error;
        internal void RaiseOnnx_on_error(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_errorEvent e)
        {
            if (nx_on_error != null) nx_on_error(sender, e);
        }

        /// <summary>
        /// Like nx_on_error, this only forwards the event object. The nx_switch properties are read
        /// from the control, not from any state left by this event.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_switch_changedEventHandler nx_on_switch_changed;
        internal void RaiseOnnx_on_switch_changed(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_switch_changedEvent e)
        {
            if (nx_on_switch_changed != null) nx_on_switch_changed(sender, e);
        }

        /// <summary>
        /// The button down, up and double-click events are separate members. Nothing here filters,
        /// merges or orders them, and each RaiseOn call is forwarded on its own.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_downEventHandler nxm_on_left_down;
        internal void RaiseOnnxm_on_left_down(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_downEvent e)
        {
            if (nxm_on_left_down != null) nxm_on_left_down(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_downEventHandler nxm_on_right_down;
        internal void RaiseOnnxm_on_right_down(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_downEvent e)
        {
            if (nxm_on_right_down != null) nxm_on_right_down(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_upEventHandler nxm_on_left_up;
        internal void RaiseOnnxm_on_left_up(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_upEvent e)
        {
            if (nxm_on_left_up != null) nxm_on_left_up(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_upEventHandler nxm_on_right_up;
        internal void RaiseOnnxm_on_right_up(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_upEvent e)
        {
            if (nxm_on_right_up != null) nxm_on_right_up(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_double_clickEventHandler nxm_on_left_double_click;
        internal void RaiseOnnxm_on_left_double_click(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_double_clickEvent e)
        {
            if (nxm_on_left_double_click != null) nxm_on_left_double_click(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_double_clickEventHandler nxm_on_right_double_click;
        internal void RaiseOnnxm_on_right_double_click(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_double_clickEvent e)
        {
            if (nxm_on_right_double_click != null) nxm_on_right_double_click(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_eventEventHandler nx_on_event;
        internal void RaiseOnnx_on_event(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_eventEvent e)
        {
            if (nx_on_event != null) nx_on_event(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_enterEventHandler nxm_on_drag_enter;
        internal void RaiseOnnxm_on_drag_enter(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_enterEvent e)
        {
            if (nxm_on_drag_enter != null) nxm_on_drag_enter(sender, e);
        }

        /// <summary>
        /// No arguments are passed. It only signals that a drag left the video area.
        /// </summary>
        public event System.EventHandler nxm_on_drag_leave;
        internal void RaiseOnnxm_on_drag_leave(object sender, System.EventArgs e)
        {
            if (nxm_on_drag_leave != null) nxm_on_drag_leave(sender, e);
        }

        /// <summary>
        /// The drop is forwarded as its own event. The wrapper does not check that a drag-enter
        /// came first or consult nxm_allow_drop before raising it.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_dropEventHandler nxm_on_drag_drop;
        internal void RaiseOnnxm_on_drag_drop(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_dropEvent e)
        {
            if (nxm_on_drag_drop != null) nxm_on_drag_drop(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_mirroringEventHandler TS_on_video_mirroring;
        internal void RaiseOnTS_on_video_mirroring(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_mirroringEvent e)
        {
            if (TS_on_video_mirroring != null) TS_on_video_mirroring(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_exposureEventHandler TS_on_video_exposure;
        internal void RaiseOnTS_on_video_exposure(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_exposureEvent e)
        {
            if (TS_on_video_exposure != null) TS_on_video_exposure(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_white_balanceEventHandler TS_on_video_white_balance;
        internal void RaiseOnTS_on_video_white_balance(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_white_balanceEvent e)
        {
            if (TS_on_video_white_balance != null) TS_on_video_white_balance(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_flicker_less_controlEventHandler TS_on_video_flicker_less_control;
        internal void RaiseOnTS_on_video_flicker_less_control(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_flicker_less_controlEvent e)
        {
            if (TS_on_video_flicker_less_control != null) TS_on_video_flicker_less_control(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_iris_controlEventHandler TS_on_video_iris_control;
        internal void RaiseOnTS_on_video_iris_control(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_iris_controlEvent e)
        {
            if (TS_on_video_iris_control != null) TS_on_video_iris_control(sender, e);
        }

        /// <summary>
        /// Mouse move is raised as often as its RaiseOn method is called. Handlers run
        /// synchronously, so slow work in a handler delays the return to the caller.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_mouse_moveEventHandler nxm_on_mouse_move;
        internal void RaiseOnnxm_on_mouse_move(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_mouse_moveEvent e)
        {
            if (nxm_on_mouse_move != null) nxm_on_mouse_move(sender, e);
        }

        /// <summary>
        /// This event and TS_get_security_switch_status are independent in the wrapper. No state
        /// from the event is cached for the getter to return.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_security_switch_state_changedEventHandler TS_on_security_switch_state_changed;
        internal void RaiseOnTS_on_security_switch_state_changed(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_security_switch_state_changedEvent e)
        {
            if (TS_on_security_switch_state_changed != null) TS_on_security_switch_state_changed(sender, e);
        }

        /// <summary>
        /// Likewise, the armed-state event stores nothing. TS_get_arm_disarm_status still asks the
        /// control directly.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_armed_state_changedEventHandler TS_on_armed_state_changed;
        internal void RaiseOnTS_on_armed_state_changed(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_armed_state_changedEvent e)
        {
            if (TS_on_armed_state_changed != null) TS_on_armed_state_changed(sender, e);
        }

        /// <summary>
        /// Plain EventArgs are used, so no position is reported on leave.
        /// </summary>
        public event System.EventHandler nxm_on_mouse_leave;
        internal void RaiseOnnxm_on_mouse_leave(object sender, System.EventArgs e)
        {
            if (nxm_on_mouse_leave != null) nxm_on_mouse_leave(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_associated_camEventHandler TS_on_associated_cam;
        internal void RaiseOnTS_on_associated_cam(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_associated_camEvent e)
        {
            if (TS_on_associated_cam != null) TS_on_associated_cam(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sharpnessEventHandler TS_on_video_sharpness;
        internal void RaiseOnTS_on_video_sharpness(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sharpnessEvent e)
        {
            if (TS_on_video_sharpness != null) TS_on_video_sharpness(sender, e);
        }

        /// <summary>
        /// TS_get_windows_BCS and this event are separate paths. The event argument is forwarded
        /// unchanged, and nothing is kept for a later get.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_camera_bcsEventHandler TS_on_camera_bcs;
        internal void RaiseOnTS_on_camera_bcs(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_camera_bcsEvent e)
        {
            if (TS_on_camera_bcs != null) TS_on_camera_bcs(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_account_infoEventHandler TS_on_account_info;
        internal void RaiseOnTS_on_account_info(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_account_infoEvent e)
        {
            if (TS_on_account_info != null) TS_on_account_info(sender, e);
        }

        /// <summary>
        /// This fires when playback started by nxa_start_pa_wav_file ends.
        /// </summary>
        public event System.EventHandler TS_on_pa_wav_finished;
        internal void RaiseOnTS_on_pa_wav_finished(object sender, System.EventArgs e)
        {
            if (TS_on_pa_wav_finished != null) TS_on_pa_wav_finished(sender, e);
        }

        /// <summary>
        /// Nothing here links this event to a particular TS_request_trace_log call. A caller that
        /// issued several requests has to tell them apart from the event argument.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_log_file_finishedEventHandler TS_on_log_file_finished;
        internal void RaiseOnTS_on_log_file_finished(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_log_file_finishedEvent e)
        {
            if (TS_on_log_file_finished != null) TS_on_log_file_finished(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_recording_infoEventHandler TS_on_recording_info;
        internal void RaiseOnTS_on_recording_info(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_recording_infoEvent e)
        {
            if (TS_on_recording_info != null) TS_on_recording_info(sender, e);
        }

        /// <summary>
        /// Plain EventArgs are used. Call TS_request_recording_info to fetch the new values.
        /// </summary>
        public event System.EventHandler TS_on_recording_info_changed;
        internal void RaiseOnTS_on_recording_info_changed(object sender, System.EventArgs e)
        {
            if (TS_on_recording_info_changed != null) TS_on_recording_info_changed(sender, e);
        }

        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_100_fps_recording_receivedEventHandler TS_on_100_fps_recording_received;
        internal void RaiseOnTS_on_100_fps_recording_received(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_100_fps_recording_receivedEvent e)
        {
            if (TS_on_100_fps_recording_received != null) TS_on_100_fps_recording_received(sender, e);
        }

        /// <summary>
        /// The event name is kept as spelled because it must match the control's event interface
        /// and the multicaster.
        /// </summary>
        public event _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_setting_receviedEventHandler TS_on_com_port_setting_recevied;
        internal void RaiseOnTS_on_com_port_setting_recevied(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_setting_receviedEvent e)
        {
            if (TS_on_com_port_setting_recevied != null) TS_on_com_port_setting_recevied(sender, e);
        }
        #endregion
    }
}
