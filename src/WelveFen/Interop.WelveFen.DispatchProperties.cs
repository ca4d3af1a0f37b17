/*
 * Declares the control's dispatch properties twice, once on the dispatch interface and once on the
 * class, each carrying the same DispId. Calls made through either type therefore reach the same
 * dispatch member.
 */
namespace WelveFen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The control's dispatch properties, as the wrapper reads and writes them (with the
    /// wrapper's DispIds; colours travel as OLE_COLOR).
    /// </summary>
    public partial interface _DGarraRex_VMS_PRO_PLAYBACK
    {
        [DispId(59)]
        short ts_switch1 { get; set; }
        [DispId(60)]
        short ts_switch2 { get; set; }
        [DispId(61)]
        short ts_switch3 { get; set; }
        [DispId(62)]
        short ts_switch4 { get; set; }
        [DispId(66)]
        short ts_site_id { get; set; }
        [DispId(325)]
        uint nxl_video_color { get; set; }
    }

    public partial class GarraRex_VMS_PRO_PLAYBACKClass
    {
        /// <summary>
        /// These extern members have no C# body. Each DispId must stay equal to the one on the
        /// matching interface member above.
        /// </summary>
        [DispId(59)]
        public virtual extern short ts_switch1 { get; set; }
        [DispId(60)]
        public virtual extern short ts_switch2 { get; set; }
        [DispId(61)]
        public virtual extern short ts_switch3 { get; set; }
        [DispId(62)]
        public virtual extern short ts_switch4 { get; set; }
        [DispId(66)]
        public virtual extern short ts_site_id { get; set; }
        /// <summary>
        /// The colour is held as an unsigned 32-bit value, like the interface's member with DispId
        /// 325.
        /// </summary>
        [DispId(325)]
        public virtual extern uint nxl_video_color { get; set; }
    }
}
