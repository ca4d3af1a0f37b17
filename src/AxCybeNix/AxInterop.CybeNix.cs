/*
 * Each class here bundles the arguments of one named notification into public fields, so a handler
 * gets them as a single object. Every constructor copies its parameters into the fields of the
 * same name, in order, and does no checking, conversion or parsing, so null strings and
 * out-of-range numbers are stored exactly as given. The classes share no state and never refer to
 * one another. All fields are public and writable, so anyone holding an instance can change its
 * values after construction. Each numeric field keeps the short, ushort or int width of its
 * parameter, and that width sets the range a handler can receive.
 */
namespace AxCybeNix
{
    using System.Windows.Forms;

    /// <summary>
    /// Carries five values together. start_date_time and data stay raw strings, so any date parsing
    /// or decoding of the payload is done by whoever reads the fields.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_run_time_data_receivedEvent
    {
        /// <summary>
        /// type and source_type are short, so each holds -32768 to 32767; comparing one with an int
        /// constant widens it to int first, so the comparison itself cannot overflow.
        /// </summary>
        public short type;
        public short source_type;
        public string start_date_time;
        public short cam_num;
        public string data;

        /// <summary>
        /// Assigns each argument to the field of the same name. The this. prefix is needed because
        /// the parameters hide the fields; without it each line would assign a parameter to itself
        /// and leave the field at its default of 0 or null. The other constructors in this file
        /// rely on the same pattern.
        /// </summary>
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_run_time_data_receivedEvent(short type, short source_type, string start_date_time, short cam_num, string data)
        {
            this.type = type;
            this.source_type = source_type;
            this.start_date_time = start_date_time;
            this.cam_num = cam_num;
            this.data = data;
        }
    }

    /// <summary>
    /// Holds one short result with no meaning attached. Because it is neither bool nor enum, a
    /// reader must compare it with numeric values.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_search_com_port_data_file_generatedEvent
    {
        public short result;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_search_com_port_data_file_generatedEvent(short result)
        {
            this.result = result;
        }
    }

    /// <summary>
    /// Two strings passed through unchanged; either is null if a null argument was given.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_osd_link_clickedEvent
    {
        public string type;
        public string str;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_osd_link_clickedEvent(string type, string str)
        {
            this.type = type;
            this.str = str;
        }
    }

    /// <summary>
    /// Holds seven values in one object. Assigning to a field, output_tx_serial included, changes
    /// only this instance; the class has no method that carries a value back to whoever raised the
    /// notification.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_dialback_authentication_requestEvent
    {
        /// <summary>
        /// input_is_accept is a short, not a bool, so a handler tests it against numbers rather
        /// than true or false.
        /// </summary>
        public short input_is_accept;
        public short input_security_mode;
        public string input_tx_reg_code;
        public string input_username;
        /// <summary>
        /// input_password is kept as a public string field and stays readable through the object
        /// for as long as the object is reachable.
        /// </summary>
        public string input_password;
        public short input_connection_type;
        public string output_tx_serial;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_dialback_authentication_requestEvent(short input_is_accept, short input_security_mode, string input_tx_reg_code, string input_username, string input_password, short input_connection_type, string output_tx_serial)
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

    /// <summary>
    /// The ratio arrives as a string, not a number. Converting it, and handling text in a format
    /// the reader does not expect, is left to the code that reads zoom_ratio.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent
    {
        public string zoom_ratio;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent(string zoom_ratio)
        {
            this.zoom_ratio = zoom_ratio;
        }
    }

    /// <summary>
    /// Carries both the previous and the new index so a handler can compare them. Equal indexes are
    /// stored as given, and nothing here checks that either index is non-negative.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_req_resolution_changedEvent
    {
        public short last_res_idx;
        public short res_idx;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_req_resolution_changedEvent(short last_res_idx, short res_idx)
        {
            this.last_res_idx = last_res_idx;
            this.res_idx = res_idx;
        }
    }

    /// <summary>
    /// Despite the Array suffix, each of the three fields is one string. Splitting them into items
    /// and matching items up by position is not done in this class.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_event_suspension_received_eventEvent
    {
        public string eventIDArray;
        public string sourceIDArray;
        public string expiryTimeArray;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_event_suspension_received_eventEvent(string eventIDArray, string sourceIDArray, string expiryTimeArray)
        {
            this.eventIDArray = eventIDArray;
            this.sourceIDArray = sourceIDArray;
            this.expiryTimeArray = expiryTimeArray;
        }
    }

    /// <summary>
    /// is_saved is a short, so a handler decides the outcome by comparing it with a number.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_setting_savedEvent
    {
        public short is_saved;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_setting_savedEvent(short is_saved)
        {
            this.is_saved = is_saved;
        }
    }

    /// <summary>
    /// Stores the status code unchanged as a short.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_hdd_state_changedEvent
    {
        public short hdd_status;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_hdd_state_changedEvent(short hdd_status)
        {
            this.hdd_status = hdd_status;
        }
    }

    /// <summary>
    /// A single short value with no limits attached, unlike the carriers that also hold max, min
    /// and default.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_day_night_modeEvent
    {
        public short value;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_day_night_modeEvent(short value)
        {
            this.value = value;
        }
    }

    /// <summary>
    /// value is a signed short while the three limits are ushort. A comparison such as value &lt;=
    /// maxSU widens both sides to int, so a limit of 40000 compares correctly even though it does
    /// not fit in a short. Writing a limit back into value needs an explicit cast, which wraps
    /// above 32767: (short)40000 gives -25536.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sense_up_featureEvent
    {
        public short value;
        public ushort maxSU;
        public ushort minSU;
        public ushort defaultSU;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sense_up_featureEvent(short value, ushort maxSU, ushort minSU, ushort defaultSU)
        {
            this.value = value;
            this.maxSU = maxSU;
            this.minSU = minSU;
            this.defaultSU = defaultSU;
        }
    }

    /// <summary>
    /// Same layout as the sense-up carrier, a signed current value with unsigned max, min and
    /// default, so the same widening and casting rules apply.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_auto_iris_sensitivityEvent
    {
        public short value;
        public ushort maxAiris;
        public ushort minAiris;
        public ushort defaultAiris;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_auto_iris_sensitivityEvent(short value, ushort maxAiris, ushort minAiris, ushort defaultAiris)
        {
            this.value = value;
            this.maxAiris = maxAiris;
            this.minAiris = minAiris;
            this.defaultAiris = defaultAiris;
        }
    }

    /// <summary>
    /// Holds two shorts. Nothing here checks that select_pa_channel stays within max_pa_channel or
    /// is above zero.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_pa_setting_receivedEvent
    {
        public short max_pa_channel;
        public short select_pa_channel;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_pa_setting_receivedEvent(short max_pa_channel, short select_pa_channel)
        {
            this.max_pa_channel = max_pa_channel;
            this.select_pa_channel = select_pa_channel;
        }
    }

    /// <summary>
    /// is_success is a short, so success is read by numeric comparison, not as a bool.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_set_pa_setting_ackEvent
    {
        public short is_success;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_set_pa_setting_ackEvent(short is_success)
        {
            this.is_success = is_success;
        }
    }

    /// <summary>
    /// Stores one short status as given.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_remote_pa_status_receivedEvent
    {
        public short status;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_remote_pa_status_receivedEvent(short status)
        {
            this.status = status;
        }
    }

    /// <summary>
    /// Both ids are ushort, 0 to 65535, so this carrier cannot represent a negative id.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent
    {
        public ushort cam_id;
        public ushort feature_id;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent(ushort cam_id, ushort feature_id)
        {
            this.cam_id = cam_id;
            this.feature_id = feature_id;
        }
    }

    /// <summary>
    /// Four ushort values stored as given; no relation between them, such as internal plus external
    /// not exceeding installed, is checked.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_audio_source_settings_receivedEvent
    {
        public ushort audio_reception_channel_installed;
        public ushort audio_pa_channel_installed;
        public ushort audio_reception_channel_internal;
        public ushort audio_reception_channel_external;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_audio_source_settings_receivedEvent(ushort audio_reception_channel_installed, ushort audio_pa_channel_installed, ushort audio_reception_channel_internal, ushort audio_reception_channel_external)
        {
            this.audio_reception_channel_installed = audio_reception_channel_installed;
            this.audio_pa_channel_installed = audio_pa_channel_installed;
            this.audio_reception_channel_internal = audio_reception_channel_internal;
            this.audio_reception_channel_external = audio_reception_channel_external;
        }
    }

    /// <summary>
    /// Stores the state code unchanged as a short.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_system_state_changedEvent
    {
        public short state;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_system_state_changedEvent(short state)
        {
            this.state = state;
        }
    }

    /// <summary>
    /// The error code is a short and is not mapped to any message or exception here.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_errorEvent
    {
        public short error_code;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_errorEvent(short error_code)
        {
            this.error_code = error_code;
        }
    }

    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_switch_changedEvent
    {
        public short sw_id;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_switch_changedEvent(short sw_id)
        {
            this.sw_id = sw_id;
        }
    }

    /// <summary>
    /// x and y are short, so positions range from -32768 to 32767. The drag carriers below use int
    /// coordinates. Code that handles both kinds can pass these short values where int is expected,
    /// since C# widens them implicitly.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_downEvent
    {
        public short x;
        public short y;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_downEvent(short x, short y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_downEvent
    {
        public short x;
        public short y;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_downEvent(short x, short y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_upEvent
    {
        public short x;
        public short y;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_upEvent(short x, short y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_upEvent
    {
        public short x;
        public short y;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_upEvent(short x, short y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_double_clickEvent
    {
        public short x;
        public short y;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_double_clickEvent(short x, short y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_double_clickEvent
    {
        public short x;
        public short y;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_double_clickEvent(short x, short y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// eventID, srcID and state are shorts. The time is kept as an unparsed string, so ordering
    /// events by time needs parsing first.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_eventEvent
    {
        public short eventID;
        public short srcID;
        public short state;
        public string timestr;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_eventEvent(short eventID, short srcID, short state, string timestr)
        {
            this.eventID = eventID;
            this.srcID = srcID;
            this.state = state;
            this.timestr = timestr;
        }
    }

    /// <summary>
    /// message is stored as given. x and y are int here, unlike the short coordinates of the button
    /// carriers above.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_enterEvent
    {
        public string message;
        public int x;
        public int y;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_enterEvent(string message, int x, int y)
        {
            this.message = message;
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_dropEvent
    {
        public string message;
        public int x;
        public int y;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_dropEvent(string message, int x, int y)
        {
            this.message = message;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Four shorts: the current left-right and top-down values and their defaults. No max or min is
    /// carried, unlike the exposure and sharpness carriers.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_mirroringEvent
    {
        public short leftRight;
        public short topDown;
        public short defaultLR;
        public short defaultTD;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_mirroringEvent(short leftRight, short topDown, short defaultLR, short defaultTD)
        {
            this.leftRight = leftRight;
            this.topDown = topDown;
            this.defaultLR = defaultLR;
            this.defaultTD = defaultTD;
        }
    }

    /// <summary>
    /// Same signed-value, unsigned-limits layout as the sense-up carrier. For example, a value of
    /// -1 compared with minExpose of 0 widens to int and is correctly found below the minimum.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_exposureEvent
    {
        public short value;
        public ushort maxExposure;
        public ushort minExpose;
        public ushort defaultExposure;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_exposureEvent(short value, ushort maxExposure, ushort minExpose, ushort defaultExposure)
        {
            this.value = value;
            this.maxExposure = maxExposure;
            this.minExpose = minExpose;
            this.defaultExposure = defaultExposure;
        }
    }

    /// <summary>
    /// Same layout and the same widening rules as the exposure carrier.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_white_balanceEvent
    {
        public short value;
        public ushort maxWB;
        public ushort minWB;
        public ushort defaultWB;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_white_balanceEvent(short value, ushort maxWB, ushort minWB, ushort defaultWB)
        {
            this.value = value;
            this.maxWB = maxWB;
            this.minWB = minWB;
            this.defaultWB = defaultWB;
        }
    }

    /// <summary>
    /// Same layout; the limits are unsigned, so none can be negative.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_flicker_less_controlEvent
    {
        public short value;
        public ushort maxFlicker;
        public ushort minFlicker;
        public ushort defaultFlicker;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_flicker_less_controlEvent(short value, ushort maxFlicker, ushort minFlicker, ushort defaultFlicker)
        {
            this.value = value;
            this.maxFlicker = maxFlicker;
            this.minFlicker = minFlicker;
            this.defaultFlicker = defaultFlicker;
        }
    }

    /// <summary>
    /// Same layout as the other value-with-limits carriers.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_iris_controlEvent
    {
        public short value;
        public ushort maxIris;
        public ushort minIris;
        public ushort defaultIris;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_iris_controlEvent(short value, ushort maxIris, ushort minIris, ushort defaultIris)
        {
            this.value = value;
            this.maxIris = maxIris;
            this.minIris = minIris;
            this.defaultIris = defaultIris;
        }
    }

    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_security_switch_state_changedEvent
    {
        public short type;
        public short is_enabled;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_security_switch_state_changedEvent(short type, short is_enabled)
        {
            this.type = type;
            this.is_enabled = is_enabled;
        }
    }

    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_armed_state_changedEvent
    {
        public short is_armed;
        public short is_enabled;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_armed_state_changedEvent(short is_armed, short is_enabled)
        {
            this.is_armed = is_armed;
            this.is_enabled = is_enabled;
        }
    }

    /// <summary>
    /// cam_list is one raw string; splitting it into camera entries is left to the reader.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_associated_camEvent
    {
        public string cam_list;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_associated_camEvent(string cam_list)
        {
            this.cam_list = cam_list;
        }
    }

    /// <summary>
    /// Same signed-value, unsigned-limits layout as the sense-up carrier.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sharpnessEvent
    {
        public short value;
        public ushort maxSharpness;
        public ushort minSharpness;
        public ushort defaultSharpness;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sharpnessEvent(short value, ushort maxSharpness, ushort minSharpness, ushort defaultSharpness)
        {
            this.value = value;
            this.maxSharpness = maxSharpness;
            this.minSharpness = minSharpness;
            this.defaultSharpness = defaultSharpness;
        }
    }

    /// <summary>
    /// Three groups of four fields, each group being a string value with ushort max, min and
    /// default. The current values are strings, so a handler must parse them before checking them
    /// against the limits. For example, "50" parsed to 50 is compared with brightnessMinValue and
    /// brightnessMaxValue widened to int.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_camera_bcsEvent
    {
        public string brightnessStr;
        public ushort brightnessMaxValue;
        public ushort brightnessMinValue;
        public ushort brightnessDefaultValue;
        public string constrastStr;
        public ushort constrastMaxValue;
        public ushort constrastMinValue;
        public ushort constrastDefaultValue;
        public string saturationStr;
        public ushort saturationMaxValue;
        public ushort saturationMinValue;
        public ushort saturationDefaultValue;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_camera_bcsEvent(string brightnessStr, ushort brightnessMaxValue, ushort brightnessMinValue, ushort brightnessDefaultValue, string constrastStr, ushort constrastMaxValue, ushort constrastMinValue, ushort constrastDefaultValue, string saturationStr, ushort saturationMaxValue, ushort saturationMinValue, ushort saturationDefaultValue)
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
    /// cam_mask and control_mask are ushort, while switch_mask is short, and bitwise operators
    /// widen all three to int. For ushort the new upper bits are zero. A short with its top bit set
    /// sign-extends instead: switch_mask of -32768 becomes 0xFFFF8000, so switch_mask &gt;&gt; 15
    /// yields -1, not 1. Masking with &amp; 0xFFFF first gives 0x8000, and shifting that by 15
    /// yields 1.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_account_infoEvent
    {
        public ushort cam_mask;
        public ushort control_mask;
        public short switch_mask;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_account_infoEvent(ushort cam_mask, ushort control_mask, short switch_mask)
        {
            this.cam_mask = cam_mask;
            this.control_mask = control_mask;
            this.switch_mask = switch_mask;
        }
    }

    /// <summary>
    /// Stores the requested log type unchanged as a short.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_log_file_finishedEvent
    {
        public short req_log_type;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_log_file_finishedEvent(short req_log_type)
        {
            this.req_log_type = req_log_type;
        }
    }

    /// <summary>
    /// Five values: four shorts stored as given and cam_list kept as a raw string.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_recording_infoEvent
    {
        public short is_recording_enabled;
        public short is_time_lapse_enabled;
        public short time_lapse_mode;
        public short recording_mode;
        public string cam_list;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_recording_infoEvent(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, string cam_list)
        {
            this.is_recording_enabled = is_recording_enabled;
            this.is_time_lapse_enabled = is_time_lapse_enabled;
            this.time_lapse_mode = time_lapse_mode;
            this.recording_mode = recording_mode;
            this.cam_list = cam_list;
        }
    }

    /// <summary>
    /// The single flag is a short, so it is read by numeric comparison.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_100_fps_recording_receivedEvent
    {
        public short is_100_fps_recording;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_100_fps_recording_receivedEvent(short is_100_fps_recording)
        {
            this.is_100_fps_recording = is_100_fps_recording;
        }
    }

    /// <summary>
    /// bitWiseEnable is a short, so the sign-extension rule shown for switch_mask applies when its
    /// top bit is tested by shifting.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_setting_receviedEvent
    {
        public short type;
        public short bitWiseEnable;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_setting_receviedEvent(short type, short bitWiseEnable)
        {
            this.type = type;
            this.bitWiseEnable = bitWiseEnable;
        }
    }
}
