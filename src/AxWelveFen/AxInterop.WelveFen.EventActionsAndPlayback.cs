/*
 * Forwards calls from Windows Forms code to a hosted ActiveX control through an AxHost subclass,
 * so the control's event-action, dial-back, email, playback and window calls can be made like
 * ordinary .NET methods. Every method has the same shape: it tests the ocx field, throws
 * AxHost.InvalidActiveXStateException naming itself when ocx is null, and otherwise passes its
 * arguments to the method of the same name on ocx and returns that result unchanged. Values read
 * back from the control arrive through ref parameters, while nearly all methods return a short
 * from the control. The shared ocx reference is the only state used, and no method calls another,
 * so calls reach the control in whatever order the caller makes them.
 */
using System.Windows.Forms;

namespace AxWelveFen {
    public partial class AxGarraRex_VMS_PRO_PLAYBACK : System.Windows.Forms.AxHost {
        /// <summary>
        /// Reads one flag for an event_id/source_id pair into enabled. Both the short return and
        /// the value left in enabled come straight from the control. This wrapper does no range
        /// check and no conversion to bool, so callers must read the raw short themselves.
        /// </summary>
        public virtual short TS_event_action_get_email_enabled(short event_id, short source_id, ref short enabled) {
            // The null test runs before ocx is touched. A call made while ocx is null therefore
            // fails here with a managed AxHost exception instead of a NullReferenceException on
            // the forwarding line. Every method in this file repeats this guard.
            if ((this.ocx == null)) {
                // The exception carries this method's own name and ActiveXInvokeKind.MethodInvoke,
                // which tells a handler that a method call was attempted rather than a property
                // get or set. If the method is renamed, keep this string in step with the new
                // name.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_email_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // enabled is passed by reference, so the control writes into the caller's own
            // variable. C# requires that variable to be assigned before the call. No try block
            // surrounds this line, so any exception raised during the call goes straight back to
            // the caller.
            return this.ocx.TS_event_action_get_email_enabled(event_id, source_id, ref enabled);
        }
        /// <summary>
        /// Same selector pair as the getter above, with enabled as the output. Nothing is cached
        /// between calls, so each read asks the control again.
        /// </summary>
        public virtual short TS_event_action_get_buzzer_enabled(short event_id, short source_id, ref short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_buzzer_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_buzzer_enabled(event_id, source_id, ref enabled);
        }
        public virtual short TS_event_action_get_event_led_enabled(short event_id, short source_id, ref short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_event_led_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_event_led_enabled(event_id, source_id, ref enabled);
        }
        /// <summary>
        /// Takes only the event_id/source_id pair. The next method adds a cam_id argument to the
        /// same kind of read.
        /// </summary>
        public virtual short TS_event_action_get_live_associated_cam_enabled(short event_id, short source_id, ref short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_live_associated_cam_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_live_associated_cam_enabled(event_id, source_id, ref enabled);
        }
        /// <summary>
        /// cam_id is a third selector beside event_id and source_id, and all three are passed on in
        /// the order given. Every one is a short, so swapped arguments at a call site still compile
        /// and silently address a different entry.
        /// </summary>
        public virtual short TS_event_action_get_live_associated_cam_associate_cam_enabled(short event_id, short source_id, short cam_id, ref short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_live_associated_cam_associate_cam_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_live_associated_cam_associate_cam_enabled(event_id, source_id, cam_id, ref enabled);
        }
        /// <summary>
        /// Follows the pair-plus-ref pattern. Like the other getters here, it reports the control's
        /// status as the return value and the flag through enabled.
        /// </summary>
        public virtual short TS_event_action_get_ptz_enabled(short event_id, short source_id, ref short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_ptz_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_ptz_enabled(event_id, source_id, ref enabled);
        }
        public virtual short TS_event_action_get_ptz_associate_cam_enabled(short event_id, short source_id, short cam_id, ref short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_ptz_associate_cam_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_ptz_associate_cam_enabled(event_id, source_id, cam_id, ref enabled);
        }
        /// <summary>
        /// num receives a number rather than a flag. Like every short here it spans -32768 to
        /// 32767, and the wrapper does not check whether the value written by the control fits any
        /// expected range.
        /// </summary>
        public virtual short TS_event_action_get_ptz_preset_number(short event_id, short source_id, ref short num) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_ptz_preset_number", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_ptz_preset_number(event_id, source_id, ref num);
        }
        public virtual short TS_event_action_get_sms_enabled(short event_id, short source_id, ref short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_sms_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_sms_enabled(event_id, source_id, ref enabled);
        }
        /// <summary>
        /// Same pattern as the other pair getters. The per-camera form of this read follows, with
        /// cam_id added as the third argument.
        /// </summary>
        public virtual short TS_event_action_get_spot_alarm_enabled(short event_id, short source_id, ref short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_spot_alarm_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_spot_alarm_enabled(event_id, source_id, ref enabled);
        }
        public virtual short TS_event_action_get_spot_alarm_associate_cam_enabled(short event_id, short source_id, short cam_id, ref short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_spot_alarm_associate_cam_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_spot_alarm_associate_cam_enabled(event_id, source_id, cam_id, ref enabled);
        }
        /// <summary>
        /// Setters start here. enabled is passed by value, so nothing is read back and the only
        /// result is the control's short. A caller holding an int must cast it, and an unchecked
        /// cast wraps: (short)40000 becomes 40000 - 65536 = -25536, and the control receives that
        /// value.
        /// </summary>
        public virtual short TS_event_action_set_recording_enabled(short event_id, short source_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_recording_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_recording_enabled(event_id, source_id, enabled);
        }
        /// <summary>
        /// The write side of a per-camera setting. event_id, source_id and cam_id select the entry,
        /// and enabled is the value written, so exactly four shorts are forwarded in this order.
        /// </summary>
        public virtual short TS_event_action_set_recording_associated_cam_enabled(short event_id, short source_id, short cam_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_recording_associated_cam_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_recording_associated_cam_enabled(event_id, source_id, cam_id, enabled);
        }
        /// <summary>
        /// mode is forwarded without any check, so any validation of it happens, if at all, inside
        /// the control.
        /// </summary>
        public virtual short TS_event_action_set_recording_mode(short event_id, short source_id, short mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_recording_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_recording_mode(event_id, source_id, mode);
        }
        /// <summary>
        /// duration is a short, so no value above 32767 can be expressed through this wrapper. The
        /// unit is whatever the control uses, because nothing here converts it.
        /// </summary>
        public virtual short TS_event_action_set_recording_action_delay(short event_id, short source_id, short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_recording_action_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_recording_action_delay(event_id, source_id, duration);
        }
        /// <summary>
        /// Sets the pair-level switch flag. The per-switch form follows, with an extra selector.
        /// </summary>
        public virtual short TS_event_action_set_switch_enabled(short event_id, short source_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_switch_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_switch_enabled(event_id, source_id, enabled);
        }
        /// <summary>
        /// switch_id takes the third position that cam_id holds in the camera variants. Both are
        /// plain shorts, so the compiler cannot catch one passed in place of the other.
        /// </summary>
        public virtual short TS_event_action_set_switch_associate_switch_enabled(short event_id, short source_id, short switch_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_switch_associate_switch_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_switch_associate_switch_enabled(event_id, source_id, switch_id, enabled);
        }
        /// <summary>
        /// Per-pair flag setter. The later dial-back methods select their target by a single entry
        /// index instead of this pair.
        /// </summary>
        public virtual short TS_event_action_set_dial_back_enabled(short event_id, short source_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_dial_back_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_dial_back_enabled(event_id, source_id, enabled);
        }
        /// <summary>
        /// Write side of the flag read by the first getter in this file. A set followed by a get on
        /// the same pair makes two separate control calls with nothing stored in between, so the
        /// get shows whatever the control holds at that moment.
        /// </summary>
        public virtual short TS_event_action_set_email_enabled(short event_id, short source_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_email_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_email_enabled(event_id, source_id, enabled);
        }
        /// <summary>
        /// Same by-value pattern. The new flag is only a short argument, and the result is the
        /// control's short.
        /// </summary>
        public virtual short TS_event_action_set_buzzer_enabled(short event_id, short source_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_buzzer_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_buzzer_enabled(event_id, source_id, enabled);
        }
        public virtual short TS_event_action_set_event_led_enabled(short event_id, short source_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_event_led_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_event_led_enabled(event_id, source_id, enabled);
        }
        public virtual short TS_event_action_set_live_associated_cam_enabled(short event_id, short source_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_live_associated_cam_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_live_associated_cam_enabled(event_id, source_id, enabled);
        }
        /// <summary>
        /// Four shorts in the order event_id, source_id, cam_id, enabled. Putting enabled in the
        /// cam_id slot compiles and targets a different camera.
        /// </summary>
        public virtual short TS_event_action_set_live_associated_cam_associate_cam_enabled(short event_id, short source_id, short cam_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_live_associated_cam_associate_cam_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_live_associated_cam_associate_cam_enabled(event_id, source_id, cam_id, enabled);
        }
        public virtual short TS_event_action_set_ptz_enabled(short event_id, short source_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_ptz_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_ptz_enabled(event_id, source_id, enabled);
        }
        /// <summary>
        /// Per-camera setter matching the per-camera getter above. The argument order is the same
        /// as in that getter, except that enabled here is an input.
        /// </summary>
        public virtual short TS_event_action_set_ptz_associate_cam_enabled(short event_id, short source_id, short cam_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_ptz_associate_cam_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_ptz_associate_cam_enabled(event_id, source_id, cam_id, enabled);
        }
        /// <summary>
        /// Write side of the number getter above. num goes to the control unchecked, so
        /// out-of-range values are for the control to reject or accept.
        /// </summary>
        public virtual short TS_event_action_set_ptz_preset_number(short event_id, short source_id, short num) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_ptz_preset_number", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_ptz_preset_number(event_id, source_id, num);
        }
        public virtual short TS_event_action_set_sms_enabled(short event_id, short source_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_sms_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_sms_enabled(event_id, source_id, enabled);
        }
        public virtual short TS_event_action_set_spot_alarm_enabled(short event_id, short source_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_spot_alarm_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_spot_alarm_enabled(event_id, source_id, enabled);
        }
        /// <summary>
        /// This is the last of the pair-based setters. From here on, methods take a single entry
        /// index or no selector at all.
        /// </summary>
        public virtual short TS_event_action_set_spot_alarm_associate_cam_enabled(short event_id, short source_id, short cam_id, short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_spot_alarm_associate_cam_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_spot_alarm_associate_cam_enabled(event_id, source_id, cam_id, enabled);
        }
        /// <summary>
        /// Takes one entry argument instead of the event_id/source_id pair, and writes the
        /// control's value for that entry into type.
        /// </summary>
        public virtual short TS_event_action_get_dial_back_type(short entry, ref short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_dial_back_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_dial_back_type(entry, ref type);
        }
        /// <summary>
        /// Two outputs come back in one call: ip as a string and port as a ushort, both written
        /// into the caller's variables. Because port is unsigned, it ranges from 0 to 65535 and is
        /// never negative.
        /// </summary>
        public virtual short TS_event_action_get_dial_back_network_ip_port(short entry_id, ref string ip, ref ushort port) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_dial_back_network_ip_port", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_dial_back_network_ip_port(entry_id, ref ip, ref port);
        }
        /// <summary>
        /// ip is passed as given, with no parsing or format check here. port, being a ushort,
        /// cannot be negative at the call site, and a value above 65535 cannot be passed without an
        /// explicit cast that wraps.
        /// </summary>
        public virtual short TS_event_action_set_dial_back_network_ip_port(short entry_id, string ip, ushort port) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_dial_back_network_ip_port", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_dial_back_network_ip_port(entry_id, ip, port);
        }
        /// <summary>
        /// phone_num is a ref string. The caller's variable is replaced by the string the control
        /// writes for entry_id.
        /// </summary>
        public virtual short TS_event_action_get_dial_back_modem_phone_num(short entry_id, ref string phone_num) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_dial_back_modem_phone_num", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_dial_back_modem_phone_num(entry_id, ref phone_num);
        }
        /// <summary>
        /// The string is handed on untouched. Any format rules for the number are enforced, if at
        /// all, by the control.
        /// </summary>
        public virtual short TS_event_action_set_dial_back_modem_phone_num(short entry_id, string phone_num) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_dial_back_modem_phone_num", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_dial_back_modem_phone_num(entry_id, phone_num);
        }
        /// <summary>
        /// Takes only entry_id and no value, so turning an entry off is a separate call rather than
        /// a flag passed to a setter.
        /// </summary>
        public virtual short TS_event_action_set_dial_back_disabled(short entry_id) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_dial_back_disabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_dial_back_disabled(entry_id);
        }
        /// <summary>
        /// Also takes only entry_id. Like the call above, it changes the entry's setting by its
        /// choice of method, not by any argument.
        /// </summary>
        public virtual short TS_event_action_set_dial_back_null_modem(short entry_id) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_dial_back_null_modem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_dial_back_null_modem(entry_id);
        }
        /// <summary>
        /// Entry-indexed string read. address receives the control's string for entry_id.
        /// </summary>
        public virtual short TS_event_action_get_email_address(short entry_id, ref string address) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_email_address", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_email_address(entry_id, ref address);
        }
        /// <summary>
        /// Entry-indexed string write, the counterpart of the read above. It uses the same
        /// entry_id.
        /// </summary>
        public virtual short TS_event_action_set_email_address(short entry_id, string address) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_email_address", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_email_address(entry_id, address);
        }
        /// <summary>
        /// Takes no selector at all, so the call addresses a single value on the control. The
        /// result comes back through address.
        /// </summary>
        public virtual short TS_event_action_get_sender_address(ref string address) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_sender_address", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_sender_address(ref address);
        }
        public virtual short TS_event_action_set_sender_address(string address) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_sender_address", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_sender_address(address);
        }
        /// <summary>
        /// Settings from here on take no event, source or entry selector. duration is read back by
        /// reference.
        /// </summary>
        public virtual short TS_event_action_get_switch_latch_post_alarm(ref short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_switch_latch_post_alarm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_switch_latch_post_alarm(ref duration);
        }
        /// <summary>
        /// Write side of the value read just above. It is passed as a short by value.
        /// </summary>
        public virtual short TS_event_action_set_switch_latch_post_alarm(short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_switch_latch_post_alarm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_switch_latch_post_alarm(duration);
        }
        public virtual short TS_event_action_get_switch_action_delay(ref short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_switch_action_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_switch_action_delay(ref duration);
        }
        /// <summary>
        /// Same short limit as the other durations: nothing above 32767 can be sent.
        /// </summary>
        public virtual short TS_event_action_set_switch_action_delay(short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_switch_action_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_switch_action_delay(duration);
        }
        /// <summary>
        /// count is read back by reference. The wrapper does not check whether it is negative.
        /// </summary>
        public virtual short TS_event_action_get_dial_back_retry_count(ref short count) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_dial_back_retry_count", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_dial_back_retry_count(ref count);
        }
        /// <summary>
        /// count is forwarded by value. A zero or negative count reaches the control as is.
        /// </summary>
        public virtual short TS_event_action_set_dial_back_retry_count(short count) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_dial_back_retry_count", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_dial_back_retry_count(count);
        }
        public virtual short TS_event_action_get_dial_back_redial_duration(ref short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_dial_back_redial_duration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_dial_back_redial_duration(ref duration);
        }
        public virtual short TS_event_action_set_dial_back_redial_duration(short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_dial_back_redial_duration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_dial_back_redial_duration(duration);
        }
        /// <summary>
        /// Selector-free getter. The delay comes back in duration.
        /// </summary>
        public virtual short TS_event_action_get_email_action_delay(ref short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_email_action_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_email_action_delay(ref duration);
        }
        public virtual short TS_event_action_set_email_action_delay(short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_email_action_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_email_action_delay(duration);
        }
        /// <summary>
        /// num receives a count from the control by reference.
        /// </summary>
        public virtual short TS_event_action_get_email_no_of_action(ref short num) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_email_no_of_action", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_email_no_of_action(ref num);
        }
        /// <summary>
        /// The count is written without a range check.
        /// </summary>
        public virtual short TS_event_action_set_email_no_of_action(short num) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_email_no_of_action", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_email_no_of_action(num);
        }
        /// <summary>
        /// Selector-free string read into address. It is paired with the setter that follows.
        /// </summary>
        public virtual short TS_event_action_get_email_smtp_address(ref string address) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_email_smtp_address", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_email_smtp_address(ref address);
        }
        public virtual short TS_event_action_set_email_smtp_address(string address) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_email_smtp_address", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_email_smtp_address(address);
        }
        /// <summary>
        /// username comes back by reference. The caller's variable is overwritten with the
        /// control's string.
        /// </summary>
        public virtual short TS_event_action_get_email_username(ref string username) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_email_username", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_email_username(ref username);
        }
        public virtual short TS_event_action_set_email_username(string username) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_email_username", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_email_username(username);
        }
        /// <summary>
        /// password is returned as a plain string in the caller's variable. This class keeps no
        /// copy in any field of its own.
        /// </summary>
        public virtual short TS_event_action_get_email_password(ref string password) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_email_password", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_email_password(ref password);
        }
        /// <summary>
        /// This method returns object instead of short, so the caller must cast the result. Six
        /// more values arrive through ref arguments. Although they are named out_, they are ref
        /// parameters, so C# requires each variable to be assigned before the call, and the caller
        /// reads them once the call returns.
        /// </summary>
        public virtual object TS_get_image_variant(ref short out_rtn_code, ref short out_cam_id, ref short out_w, ref short out_h, ref int out_img_size, ref string out_date_time) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_image_variant", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // All six ref arguments go to the control in declaration order. out_img_size is an
            // int, while the other numeric outputs are shorts.
            return this.ocx.TS_get_image_variant(ref out_rtn_code, ref out_cam_id, ref out_w, ref out_h, ref out_img_size, ref out_date_time);
        }
        /// <summary>
        /// start_time and stop_time are strings passed through untouched. Any parsing of them
        /// happens in the control, so a caller holding a DateTime must format it first.
        /// </summary>
        public virtual short TS_start_playback_nearest(string start_time, string stop_time) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_playback_nearest", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_start_playback_nearest(start_time, stop_time);
        }
        /// <summary>
        /// These playback calls take no arguments. Their effect depends on the control's state at
        /// the moment each is made, and this wrapper neither orders nor guards them.
        /// </summary>
        public virtual short TS_playback_forward() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_playback_forward", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_playback_forward();
        }
        /// <summary>
        /// Nothing is passed and only the control's short comes back. Repeated calls are forwarded
        /// each time.
        /// </summary>
        public virtual short TS_playback_pause() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_playback_pause", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_playback_pause();
        }
        public virtual short TS_playback_backward() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_playback_backward", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_playback_backward();
        }
        public virtual short TS_playback_play() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_playback_play", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_playback_play();
        }
        /// <summary>
        /// Returns a string rather than a short, so there is no status code. The null check still
        /// throws when ocx is null.
        /// </summary>
        public virtual string TS_version() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_version", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_version();
        }
        /// <summary>
        /// The _s methods take a string cam_list where their siblings take a short cam_id. The
        /// string goes to the control unparsed, and window_state is forwarded as a raw short.
        /// </summary>
        public virtual short TS_set_window_state_s(string cam_list, short window_state) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_window_state_s", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_window_state_s(cam_list, window_state);
        }
        /// <summary>
        /// x, y, w and h are shorts, so coordinates and sizes are limited to -32768 through 32767.
        /// Nothing here checks that w or h is positive.
        /// </summary>
        public virtual short TS_start_fullscreen_fixed_rgn(short x, short y, short w, short h) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_fullscreen_fixed_rgn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_start_fullscreen_fixed_rgn(x, y, w, h);
        }
        /// <summary>
        /// Single-camera form. cam_id is one short, while the string form below accepts a list in
        /// one call.
        /// </summary>
        public virtual short TS_show_window(short cam_id) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_show_window", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_show_window(cam_id);
        }
        /// <summary>
        /// Counterpart of the method above, with the same cam_id argument and the same return
        /// handling.
        /// </summary>
        public virtual short TS_hide_window(short cam_id) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_hide_window", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_hide_window(cam_id);
        }
        /// <summary>
        /// cam_list is passed as a single string, and any splitting of it is done by the control.
        /// </summary>
        public virtual short TS_show_window_s(string cam_list) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_show_window_s", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_show_window_s(cam_list);
        }
        /// <summary>
        /// String-list counterpart of the single-camera hide call above.
        /// </summary>
        public virtual short TS_hide_window_s(string cam_list) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_hide_window_s", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_hide_window_s(cam_list);
        }
        /// <summary>
        /// Takes no arguments and returns only the control's short. No other data comes back
        /// through this method.
        /// </summary>
        public virtual short TS_request_recording_log_range() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_recording_log_range", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_request_recording_log_range();
        }
        /// <summary>
        /// Returns two values for one event_id/source_id pair in a single call. is_enabled and mode
        /// are both written by reference, alongside the short return.
        /// </summary>
        public virtual short TS_get_event_setting_status(short event_id, short source_id, ref short is_enabled, ref short mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_event_setting_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_event_setting_status(event_id, source_id, ref is_enabled, ref mode);
        }
        /// <summary>
        /// Takes no arguments. Because this class caches no values, getters called afterwards read
        /// whatever the control holds by then.
        /// </summary>
        public virtual short TS_reload_setting() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_reload_setting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_reload_setting();
        }
    }
}
