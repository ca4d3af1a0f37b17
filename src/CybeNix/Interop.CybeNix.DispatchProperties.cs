/*
 * Declares the viewer control's dispatch properties twice: once on the
 * _DGarraRex_SURE_REC_VIEWER_SDK interface and once as extern virtual properties on
 * GarraRex_SURE_REC_VIEWER_SDKClass, with the same DispId on each pair. Each get or set reaches
 * the control by its DispId rather than by its C# name, so the two lists must stay in step. A
 * property whose numbers differ between them would read or write a different value. The properties
 * hold no code of their own, and their types stay within what dispatch calls carry: 16-bit short,
 * string, bool and uint.
 */
namespace CybeNix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The control's dispatch properties, as the wrapper reads and writes them (with the
    /// wrapper's DispIds; colours travel as OLE_COLOR).
    /// </summary>
    public partial interface _DGarraRex_SURE_REC_VIEWER_SDK
    {
        /// <summary>
        /// The getter and setter of a property share this one number, and it is the number, not the
        /// C# name, that identifies the property to the control.
        /// </summary>
        [DispId(2)]
        short nx_group_id { get; set; }
        [DispId(3)]
        string nx_version { get; set; }
        [DispId(4)]
        string nxc_url { get; set; }
        [DispId(5)]
        short nxc_connect_type { get; set; }
        [DispId(6)]
        string nxc_username { get; set; }
        [DispId(7)]
        string nxc_pwd { get; set; }
        [DispId(8)]
        bool nxc_connect { get; set; }
        [DispId(9)]
        bool nxc_live_video { get; set; }
        [DispId(10)]
        short nx_error_code { get; set; }
        [DispId(11)]
        short nx_sys_state { get; set; }
        [DispId(12)]
        short nxl_aspect_ratio { get; set; }
        [DispId(13)]
        short nx_switch1 { get; set; }
        /// <summary>
        /// The numbers jump from 13 to 32 and later to 120; each must keep its own value, since
        /// closing the gaps would send the access to a different DispId.
        /// </summary>
        [DispId(32)]
        bool nxa_audio { get; set; }
        [DispId(33)]
        bool nxa_pa { get; set; }
        [DispId(34)]
        bool nxa_mute { get; set; }
        [DispId(35)]
        short nxa_pa_lv { get; set; }
        [DispId(36)]
        short nxa_channel { get; set; }
        [DispId(37)]
        short nxa_max_channel { get; set; }
        [DispId(38)]
        short nxa_audio_lv { get; set; }
        [DispId(39)]
        short nxa_audio_vol { get; set; }
        [DispId(40)]
        short nx_video_module { get; set; }
        [DispId(41)]
        string nxc_reg_code { get; set; }
        [DispId(42)]
        string nxc_serial_num { get; set; }
        [DispId(44)]
        bool nxl_show_video { get; set; }
        [DispId(49)]
        short nxc_camera { get; set; }
        [DispId(51)]
        string nx_site_name { get; set; }
        [DispId(63)]
        short nx_switch2 { get; set; }
        [DispId(64)]
        short nx_switch3 { get; set; }
        [DispId(65)]
        short nx_switch4 { get; set; }
        [DispId(73)]
        short nxm_allow_drop { get; set; }
        /// <summary>
        /// A uint, so the full 32-bit colour value passes through with no sign to misread.
        /// </summary>
        [DispId(120)]
        uint nxl_video_color { get; set; }
    }

    public partial class GarraRex_SURE_REC_VIEWER_SDKClass
    {
        /// <summary>
        /// These extern properties have no C# body; the runtime supplies each access, sending it to
        /// the control by the DispId beside it, which matches the one on the interface.
        /// </summary>
        [DispId(2)]
        public virtual extern short nx_group_id { get; set; }
        [DispId(3)]
        public virtual extern string nx_version { get; set; }
        [DispId(4)]
        public virtual extern string nxc_url { get; set; }
        [DispId(5)]
        public virtual extern short nxc_connect_type { get; set; }
        [DispId(6)]
        public virtual extern string nxc_username { get; set; }
        [DispId(7)]
        public virtual extern string nxc_pwd { get; set; }
        [DispId(8)]
        public virtual extern bool nxc_connect { get; set; }
        [DispId(9)]
        public virtual extern bool nxc_live_video { get; set; }
        [DispId(10)]
        public virtual extern short nx_error_code { get; set; }
        [DispId(11)]
        public virtual extern short nx_sys_state { get; set; }
        [DispId(12)]
        public virtual extern short nxl_aspect_ratio { get; set; }
        [DispId(13)]
        public virtual extern short nx_switch1 { get; set; }
        [DispId(32)]
        public virtual extern bool nxa_audio { get; set; }
        [DispId(33)]
        public virtual extern bool nxa_pa { get; set; }
        [DispId(34)]
        public virtual extern bool nxa_mute { get; set; }
        [DispId(35)]
        public virtual extern short nxa_pa_lv { get; set; }
        [DispId(36)]
        public virtual extern short nxa_channel { get; set; }
        [DispId(37)]
        public virtual extern short nxa_max_channel { get; set; }
        [DispId(38)]
        public virtual extern short nxa_audio_lv { get; set; }
        [DispId(39)]
        public virtual extern short nxa_audio_vol { get; set; }
        [DispId(40)]
        public virtual extern short nx_video_module { get; set; }
        [DispId(41)]
        public virtual extern string nxc_reg_code { get; set; }
        [DispId(42)]
        public virtual extern string nxc_serial_num { get; set; }
        [DispId(44)]
        public virtual extern bool nxl_show_video { get; set; }
        [DispId(49)]
        public virtual extern short nxc_camera { get; set; }
        [DispId(51)]
        public virtual extern string nx_site_name { get; set; }
        [DispId(63)]
        public virtual extern short nx_switch2 { get; set; }
        [DispId(64)]
        public virtual extern short nx_switch3 { get; set; }
        [DispId(65)]
        public virtual extern short nx_switch4 { get; set; }
        [DispId(73)]
        public virtual extern short nxm_allow_drop { get; set; }
        /// <summary>
        /// A property added to either list needs its twin, with the same type and DispId, in the
        /// other.
        /// </summary>
        [DispId(120)]
        public virtual extern uint nxl_video_color { get; set; }
    }
}
