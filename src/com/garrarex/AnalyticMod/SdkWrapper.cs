/*
 * Creates one ActiveX viewer control, chosen by the user's SDK type, and places it on the user's
 * parent container. It then forwards property reads and writes, named-variable calls and event
 * subscriptions to that control. Every member re-reads mInfoUser.mSdkType and reaches the control
 * through castVmsObj or castSRecObj. For an unknown type, members fall back to null, false, -1 or
 * no action. Events raised by the control go to one stored callback per kind, together with the
 * wrapper's tag. The generic TS_get_var and TS_set_var channel also carries the raw image pointer,
 * the alarm total and the alarm sensor settings.
 */
using System.Windows.Forms;

namespace com.garrarex.AnalyticMod {
    /// <summary>
    /// Wraps one of the two viewer ActiveX controls, picked by mSdkType, behind one set of members.
    /// Members do nothing or give a fallback value for any other type.
    /// </summary>
    class SdkWrapper {
        private Context mContext;
        /// <summary>
        /// Supplies both the parent container used by init and the SDK type checked by every
        /// member. The type is read on each call rather than cached, so it must keep the value it
        /// had when init ran, or the casts throw InvalidCastException.
        /// </summary>
        private InfoUser mInfoUser;
        /// <summary>
        /// Held as the common AxHost base so one field serves both control types; members cast it
        /// back to the concrete type on each call.
        /// </summary>
        private AxHost mSdkObj;
        private string mTag = "";

        /// <summary>
        /// Alarm input normal states passed to setAlarmNormalState.
        /// </summary>
        public static int kNormalStateNC = 0;
        public static int kNormalStateNO = 1;

        /// <summary>
        /// Both callbacks receive the wrapper's tag, so a single handler attached to several
        /// wrappers can tell which one raised the event.
        /// </summary>
        public delegate void OnError(string tag, int errorCode);
        public delegate void OnSysState(string tag, int sysState);

        /// <summary>
        /// context.mInfoUser and its mParent must already be set, because init reads the SDK type
        /// and adds the new control to that parent.
        /// </summary>
        public SdkWrapper(Context context, string tag) {
            mContext = context;
            mInfoUser = mContext.mInfoUser;
            init();
            initSetting();
            // mTag is set after init, so it is still empty while the control is being created.
            mTag = tag;
        }
        /// <summary>
        /// Builds the control at the origin with a 320x240 size and tab index 0, then adds it to
        /// the parent's Controls collection. It returns true whenever it reaches the end.
        /// </summary>
        private bool init() {
            ContainerControl parent = mInfoUser.mParent;
            // Created but never used.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(mInfoUser.mParent.GetType());
            // If mSdkType matches neither type, mSdkObj stays null and the BeginInit cast below
            // throws.
            if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                mSdkObj = new AxMeldeLin.AxGarraRex_VMS();
            }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                mSdkObj = new AxCybeNix.AxGarraRex_SURE_REC_VIEWER_SDK();
            }

            ((System.ComponentModel.ISupportInitialize)(mSdkObj)).BeginInit();
            // The control is added between BeginInit and EndInit with parent layout suspended.
            // Layout is resumed after EndInit.
            parent.SuspendLayout();
            mSdkObj.Enabled = true;
            mSdkObj.Location = new System.Drawing.Point(0, 0);
            mSdkObj.Size = new System.Drawing.Size(320, 240);
            mSdkObj.TabIndex = 0;
            parent.Controls.Add(mSdkObj);
            ((System.ComponentModel.ISupportInitialize)(mSdkObj)).EndInit();
            parent.ResumeLayout();
            return true;
        }
        /// <summary>
        /// Throws InvalidCastException if mSdkObj holds the other control type, which is why every
        /// caller tests mSdkType before using either cast property.
        /// </summary>
        private AxMeldeLin.AxGarraRex_VMS castVmsObj {
            get {return (AxMeldeLin.AxGarraRex_VMS)mSdkObj;}
        }
        private AxCybeNix.AxGarraRex_SURE_REC_VIEWER_SDK castSRecObj {
            get {return (AxCybeNix.AxGarraRex_SURE_REC_VIEWER_SDK)mSdkObj;}
        }
        private void initSetting() {
        }

        /// <summary>
        /// Returns the name given to the constructor; it stays empty until the constructor
        /// finishes.
        /// </summary>
        public string tag {
            get {return mTag;}
        }
        /// <summary>
        /// The string properties from here on share one pattern: the getter returns null and the
        /// setter does nothing when the SDK type matches neither control.
        /// </summary>
        public string nxc_url {
            get {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    return castVmsObj.nxc_url;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    return castSRecObj.nxc_url;
                }
                return null;
            }
            set {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    castVmsObj.nxc_url = value;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    castSRecObj.nxc_url = value;
                }
            }
        }
        public string nxc_serial {
            get {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    return castVmsObj.nxc_serial_num;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    return castSRecObj.nxc_serial_num;
                }
                return null;
            }
            set {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    castVmsObj.nxc_serial_num = value;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    castSRecObj.nxc_serial_num = value;
                }
            }
        }
        public string nxc_regCode {
            get {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    return castVmsObj.nxc_reg_code;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    return castSRecObj.nxc_reg_code;
                }
                return null;
            }
            set {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    castVmsObj.nxc_reg_code = value;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    castSRecObj.nxc_reg_code = value;
                }
            }
        }
        public string nxc_username {
            get {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    return castVmsObj.nxc_username;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    return castSRecObj.nxc_username;
                }
                return null;
            }
            set {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    castVmsObj.nxc_username = value;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    castSRecObj.nxc_username = value;
                }
            }
        }
        public string nxc_pwd {
            get {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    return castVmsObj.nxc_pwd;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    return castSRecObj.nxc_pwd;
                }
                return null;
            }
            set {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    castVmsObj.nxc_pwd = value;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    castSRecObj.nxc_pwd = value;
                }
            }
        }
        /// <summary>
        /// Reads false for an unknown type. Writes set the connection flag and then the live-video
        /// flag, in that order.
        /// </summary>
        public bool nxc_connect {
            get {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    return castVmsObj.nxc_connect;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    return castSRecObj.nxc_connect;
                }
                return false;
            }
            set {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    castVmsObj.nxc_connect = value;
                    // Live video is always turned on here, even when disconnecting.
                    castVmsObj.nxc_live_video = true;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    castSRecObj.nxc_connect = value;
                    castSRecObj.nxc_live_video = true;
                }
            }
        }
        /// <summary>
        /// An unknown type reads -1, which keeps it apart from the fixed camera 1 that the other
        /// control reports.
        /// </summary>
        public short nxc_camera {
            get {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    return castVmsObj.nxc_camera;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    // This control has no camera selection; it always reports camera 1 and ignores
                    // sets.
                    return 1;
                }
                return -1;
            }
            set {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    castVmsObj.nxc_camera = value;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                }
            }
        }
        /// <summary>
        /// An unknown type reads -1, and writes are dropped.
        /// </summary>
        public short nxc_connect_type {
            get {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    return castVmsObj.nxc_connect_type;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    return castSRecObj.nxc_connect_type;
                }
                return -1;
            }
            set {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    castVmsObj.nxc_connect_type = value;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    castSRecObj.nxc_connect_type = value;
                }
            }
        }

        /// <summary>
        /// Only the VMS control returns an image. Any nonzero return code or null array gives null.
        /// </summary>
        public byte[] getImageVariant(ref short outRtnCode, ref short camId, ref short w, ref short h, ref int bufSize, ref string dateTime) {
            byte[] rtn = null;
            // Reset before the type check, so the non-VMS paths end with code 0 and a null array,
            // and the method returns null.
            outRtnCode = 0;
            if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                // A null result from the control stays null through the cast. Any other non-array
                // object makes the cast throw.
                rtn = (byte[])castVmsObj.TS_get_image_variant(ref outRtnCode, ref camId, ref w, ref h, ref bufSize, ref dateTime);
            }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
            }
            
            // Both tests are needed: an array that comes with a nonzero code is still discarded.
            if(rtn != null && outRtnCode == 0) {
                return rtn;
            }
            return null;
        }
        /// <summary>
        /// Decodes encoded image bytes through a MemoryStream and returns null on any exception
        /// after printing its message. A null buffer makes the MemoryStream constructor throw
        /// ArgumentNullException, which is caught by the first catch as an ArgumentException. The
        /// stream is not disposed, which Image.FromStream needs for the returned image to stay
        /// usable.
        /// </summary>
        private static System.Drawing.Image byteArr2Img(byte[] buffer) {
            try {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer);
                System.Drawing.Image image = System.Drawing.Image.FromStream(ms);
                return image;
            }catch (System.ArgumentException ex) {
                System.Console.WriteLine(ex.Message);
            }catch (System.Exception ex) {
                System.Console.WriteLine(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Each call adds another handler without removing the previous one, so calling it twice
        /// fires mOnError twice per event.
        /// </summary>
        public void setOnError(OnError onError) {
            // Replaces any earlier callback, so only the latest one receives events, however many
            // handlers are attached.
            mOnError = onError;
            if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                castVmsObj.nx_on_error += castVmsObj_nx_on_error;
            }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                castSRecObj.nx_on_error += castSRecObj_TS_on_error;
            }
        }
        private void castVmsObj_nx_on_error(object sender, AxMeldeLin._DGarraRex_VMSEvents_nx_on_errorEvent e) {
            // The check guards against setOnError(null), which still attaches the handler while
            // leaving mOnError null.
            if(mOnError != null) {
                // mTag is read when the event fires, not when the handler was attached.
                mOnError(mTag, e.error_code);
            }
        }
        private void castSRecObj_TS_on_error(object sender, AxCybeNix._DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_errorEvent e) {
            if(mOnError != null) {
                mOnError(mTag, e.error_code);
            }
        }
        private OnError mOnError;

        /// <summary>
        /// Same as setOnError: repeated calls stack handlers.
        /// </summary>
        public void setOnSysState(OnSysState onSysState) {
            // The latest callback replaces the earlier one, as in setOnError.
            mOnSysState = onSysState;
            if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                castVmsObj.nx_on_system_state_changed += castVmsObj_nx_on_system_state_changed;
            }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                castSRecObj.nx_on_system_state_changed += castNxrObj_TS_on_system_state_changed;
            }
        }
        private void castVmsObj_nx_on_system_state_changed(object sender, AxMeldeLin._DGarraRex_VMSEvents_nx_on_system_state_changedEvent e) {
            // Guards against setOnSysState(null), which attaches the handler with no callback.
            if(mOnSysState != null) {
                mOnSysState(mTag, e.state);
            }
        }
        private void castNxrObj_TS_on_system_state_changed(object sender, AxCybeNix._DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_system_state_changedEvent e) {
            if(mOnSysState != null) {
                mOnSysState(mTag, e.state);
            }
        }
        private OnSysState mOnSysState;
        /// <summary>
        /// Read-only; an unknown type reports -1.
        /// </summary>
        public short nx_sys_state {
            get {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    return castVmsObj.nx_sys_state;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    return castSRecObj.nx_sys_state;
                }
                return -1;
            }
        }
        /// <summary>
        /// Write-only, because it maps to a method call on the control rather than to a readable
        /// property.
        /// </summary>
        public short nxadv_set_request_stream_res {
            set {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    castVmsObj.nxadv_set_request_stream_res(value);
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    castSRecObj.nxadv_set_request_stream_res(value);
                }
            }
        }
        public void TS_set_var(string fn, string arg) {
            if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                castVmsObj.TS_set_var(fn, arg);
            }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                castSRecObj.TS_set_var(fn, arg);
            }
        }
        /// <summary>
        /// rtn is left untouched for an unknown type, so callers should preset it.
        /// TS_get_raw_img_ptr and getAlarmTotal both preset it to an empty string.
        /// </summary>
        public void TS_get_var(string fn, ref string rtn) {
            if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                castVmsObj.TS_get_var(fn, ref rtn);
            }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                castSRecObj.TS_get_var(fn, ref rtn);
            }
        }
        /// <summary>
        /// Returns 0 when the control reports no value. A non-numeric value makes long.Parse throw.
        /// </summary>
        public long TS_get_raw_img_ptr() {
            // Starting from an empty string makes an unknown SDK type, or a control that leaves
            // the value unset, return 0.
            string val = "";
            TS_get_var("RawImgPtr", ref val);
            if(val == "") {
                return 0x0;
            }
            // The text is parsed as a decimal number, e.g. "4096" gives 4096.
            long rawImgPtr = long.Parse(val);
            return rawImgPtr;
        }
        /// <summary>
        /// Write-only; an unknown type ignores the value.
        /// </summary>
        public bool nxl_show_video {
            set {
                if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                    castVmsObj.nxl_show_video = value;
                }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                    castSRecObj.nxl_show_video = value;
                }
            }
        }

        /// <summary>
        /// Gives 0 if the control returns an empty or non-numeric value.
        /// </summary>
        public int getAlarmTotal() {
            string rtnVal = "";
            if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                // Calls each control directly rather than through TS_get_var; the effect is the
                // same.
                castVmsObj.TS_get_var("AlarmTotal", ref rtnVal);
            }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                castSRecObj.TS_get_var("AlarmTotal", ref rtnVal);
            }
            int alarm_total = 0;
            try {
                // An empty string throws FormatException and too large a value throws
                // OverflowException. Both are swallowed, leaving 0, while "12" gives 12.
                alarm_total = int.Parse(rtnVal);
            }catch(System.Exception){
            }
            return alarm_total;
        }
        /// <summary>
        /// The arguments are not range-checked; any integers are formatted and sent. normalState is
        /// expected to be kNormalStateNC or kNormalStateNO.
        /// </summary>
        public void setAlarmNormalState(int alarmId, int enable, int normalState) {
            // Sent as three space-separated integers, e.g. alarm 2 enabled normally-open gives "2
            // 1 1".
            string setVal = string.Format("{0} {1} {2}", alarmId, enable, normalState);
            if(mInfoUser.mSdkType == SdkType.kSdkTypeVms) {
                // Both controls take the same variable name and value format.
                castVmsObj.TS_set_var("SetAlarmSensorType", setVal);
            }else if(mInfoUser.mSdkType == SdkType.kSdkTypeSRec) {
                castSRecObj.TS_set_var("SetAlarmSensorType", setVal);
            }
        }
    }
}
