/*
 * Turns callbacks from the video controls into the container's own events, and gives callers
 * commands to start, stop and tune live video. Most handlers follow one path: read the event
 * arguments, parse them where needed, update shared state, then raise the matching delegate with
 * m_sdkIndex. The shared state includes the camera name list, account rights, switch and arm
 * settings, the associated-camera flags, the connection flag and the OSD icon rectangles used for
 * mouse hit tests. Mouse handlers first test the icon rectangles, so a press on an icon never
 * reaches the general click, move or double-click listeners. A system-state callback moves the
 * container between its disconnected, connected, live and playback states.
 */
using System;
using AxMeldeLin;
using AxObneTro;
using System.Windows.Forms;
using MelveTix;
using SS;

namespace VV
{
    public partial class SDKContainer
    {
        /// <summary>
        /// Handles serial-port run-time data for one camera only; events for any other camera
        /// return at once. The start time string is read by fixed offsets: hour at 0, minute at 3,
        /// second at 6, millisecond at 9 (three digits), day at 13, month at 16 and year at 19
        /// (four digits). The string must therefore hold at least 23 characters, and each field
        /// must be digits. A shorter string makes Substring throw, and non-digits make int.Parse
        /// throw, so nothing is raised or stored.
        /// </summary>
        void SDKContainer_TS_on_com_port_run_time_data_received(object sender, _DGarraRex_VMSEvents_TS_on_com_port_run_time_data_receivedEvent e)
        {
            if (m_camIndex != e.cam_num)
            {
                return;
            }
            int iStartHour = int.Parse(e.start_date_time.Substring(0, 2));
            int iStartMinute = int.Parse(e.start_date_time.Substring(3, 2));
            int iStartSecond = int.Parse(e.start_date_time.Substring(6, 2));
            int iStartMilliSecond = int.Parse(e.start_date_time.Substring(9, 3));
            int iStartDay = int.Parse(e.start_date_time.Substring(13, 2));
            int iStartMonth = int.Parse(e.start_date_time.Substring(16, 2));
            int iStartYear = int.Parse(e.start_date_time.Substring(19, 4));
            DateTime startDateTime = new DateTime(iStartYear, iStartMonth, iStartDay, iStartHour, iStartMinute, iStartSecond, iStartMilliSecond); 
            if (this.m_onComPortRunTimeDataRecievedEvent != null)
            {
                // A camera number outside 0..MAX_NUM_OF_CAMERA-1, or a name list that has not
                // arrived yet, takes the else branch. That branch asks for the names again and
                // still raises the event, with camera 0 and an empty name.
                if (((e.cam_num >= 0) && (e.cam_num < Global.MAX_NUM_OF_CAMERA)) && (m_camNameList != null))
                {
                    // A source_type of 0 is reported as true; any other value is reported as
                    // false.
                    this.m_onComPortRunTimeDataRecievedEvent(m_sdkIndex, (SearchDataInfoTypes)e.type, e.cam_num, m_camNameList[e.cam_num], (e.source_type == 0 ? true : false), startDateTime, e.data);
                }
                else
                {
                    this.GetCamName();
                    this.m_onComPortRunTimeDataRecievedEvent(m_sdkIndex, (SearchDataInfoTypes)e.type, 0, "", (e.source_type == 0 ? true : false), startDateTime, e.data);
                }
            }
            // Keeps the history bounded: once it reaches MAX_COM_PORT_DATA characters it is
            // cleared before the new chunk is added. Its length before an append is therefore
            // always below the limit, and after an append it is below the limit plus one chunk.
            if (m_comPortRunTimeDataHistory.Length >= MAX_COM_PORT_DATA)
            {
                m_comPortRunTimeDataHistory = "";
            }
            m_comPortRunTimeDataHistory += e.data;
        }

        /// <summary>
        /// An empty time string drops the playback event without raising anything. Otherwise the
        /// time is read by fixed offsets: hour 0, minute 3, second 6, day 9, month 12, year 15
        /// (four digits). This layout has no milliseconds, so the string needs at least 19
        /// characters.
        /// </summary>
        void SDKContainer_TS_on_playback_event(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEvent e)
        {
            if (e.datetime == "")
            {
                return;
            }
            int iStartHour = int.Parse(e.datetime.Substring(0, 2));
            int iStartMinute = int.Parse(e.datetime.Substring(3, 2));
            int iStartSecond = int.Parse(e.datetime.Substring(6, 2));
            int iStartDay = int.Parse(e.datetime.Substring(9, 2));
            int iStartMonth = int.Parse(e.datetime.Substring(12, 2));
            int iStartYear = int.Parse(e.datetime.Substring(15, 4));
            DateTime eventTime = new DateTime(iStartYear, iStartMonth, iStartDay, iStartHour, iStartMinute, iStartSecond);

            if (this.OnPlaybackEventStateChangedEvent != null)
            {
                // The event id and state are cast straight to the FenriNia enums, so their
                // numbering must match the control's values.
                this.OnPlaybackEventStateChangedEvent(this, (FenriNia.FenriNia.EventTypes)e.eventid, e.srcID, (FenriNia.FenriNia.EventStatus)(int)e.state, eventTime, this.SDKIndex);
            }
        }

        /// <summary>
        /// The name list arrives as one newline-separated string. Splitting it gives index 0 to the
        /// first camera, and the run-time data handler relies on that order when it looks up names
        /// by cam_num. A null list leaves the previous names in place, but the event is still
        /// raised with them.
        /// </summary>
        void SDKContainer_TS_on_cam_name_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEvent e)
        {
            if (e.cam_name_list != null)
            {
                this.m_camNameList = e.cam_name_list.Split('\n');
            }
            if (this.m_onCamNameReceivedEvent != null)
            {
                this.m_onCamNameReceivedEvent(this, this.m_sdkIndex, m_camNameList);
            }
        }

        /// <summary>
        /// Writes the log type to both the async log and the console, then passes the same number
        /// on as a TraceLogType.
        /// </summary>
        void SDKContainer_TS_on_log_file_finished(object sender, _DGarraRex_VMSEvents_TS_on_log_file_finishedEvent e)
        {
            AsyncLogWriter.logMessage(this, "Log finished, traceLogType="+e.req_log_type);
            Console.WriteLine("Log finished, traceLogType="+e.req_log_type);
            if (this.m_onRemoteLogFinishedEvent != null)
            {
                this.m_onRemoteLogFinishedEvent(this, this.m_sdkIndex, (TraceLogType)e.req_log_type);
            }
        }

        /// <summary>
        /// Rebuilds the playback control's account rights from three bit masks. Bit i of each mask
        /// sets element i of the matching array, and every element is overwritten, so no stale
        /// right survives. Example: a control_mask of 5 (binary 101) sets groupRight[0] and
        /// groupRight[2] to true and groupRight[1] to false. Listeners then receive the same shared
        /// m_garraRexAccountRight object.
        /// </summary>
        void SDKContainer_TS_on_account_info(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEvent e)
        {
            for (int i = 0; i < m_garraRexAccountRight.groupRight.Length; i++)
            {
                if (Convert.ToBoolean(e.control_mask & (1 << i)))
                {
                    m_garraRexAccountRight.groupRight[i] = true;
                }
                else
                {
                    m_garraRexAccountRight.groupRight[i] = false;
                }
            }

            for (int i = 0; i < m_garraRexAccountRight.camMask.Length; i++)
            {
                if (Convert.ToBoolean(e.cam_mask & (1 << i)))
                {
                    m_garraRexAccountRight.camMask[i] = true;
                }
                else
                {
                    m_garraRexAccountRight.camMask[i] = false;
                }            
            }

            for (int i = 0; i < m_garraRexAccountRight.switchMask.Length; i++)
            {
                if (Convert.ToBoolean(e.switch_mask & (1 << i)))
                {
                    m_garraRexAccountRight.switchMask[i] = true;
                }
                else
                {
                    m_garraRexAccountRight.switchMask[i] = false;
                }
            }

            if (this.m_onAccountInfoReceivedEvent != null)
            {
                this.m_onAccountInfoReceivedEvent(this, this.m_sdkIndex, this.m_garraRexAccountRight);
            }
        }

        /// <summary>
        /// Does the same mask decoding for the live control, and also sets the remote idle timeout.
        /// The timeout is taken from the event only when the system supports that feature;
        /// otherwise it is forced to 0.
        /// </summary>
        void SDKContainer_TS_on_account_info(object sender, _DGarraRex_VMSEvents_TS_on_account_infoEvent e)
        {
            if (GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.System.SUP_REMOTE_TIMEOUT)))
            {
                m_garraRexAccountRight.remoteIdleTimeInSec = e.remote_idle_time_in_sec;
            }
            else
            {
                m_garraRexAccountRight.remoteIdleTimeInSec = 0;
            }

            for (int i = 0; i < m_garraRexAccountRight.groupRight.Length; i++)
            {
                if (Convert.ToBoolean(e.control_mask & (1 << i)))
                {
                    m_garraRexAccountRight.groupRight[i] = true;
                }
                else
                {
                    m_garraRexAccountRight.groupRight[i] = false;
                }
            }

            for (int i = 0; i < m_garraRexAccountRight.camMask.Length; i++)
            {
                if (Convert.ToBoolean(e.cam_mask & (1 << i)))
                {
                    m_garraRexAccountRight.camMask[i] = true;
                }
                else
                {
                    m_garraRexAccountRight.camMask[i] = false;
                }
            }

            for (int i = 0; i < m_garraRexAccountRight.switchMask.Length; i++)
            {
                if (Convert.ToBoolean(e.switch_mask & (1 << i)))
                {
                    m_garraRexAccountRight.switchMask[i] = true;
                }
                else
                {
                    m_garraRexAccountRight.switchMask[i] = false;
                }
            }

            if (this.m_onAccountInfoReceivedEvent != null)
            {
                this.m_onAccountInfoReceivedEvent(this, this.m_sdkIndex, this.m_garraRexAccountRight);
            }
        }

        //VMS
        void SDKContainer_TS_on_camera_bcs(object sender, _DGarraRex_VMSEvents_TS_on_camera_bcsEvent e)
        {
            // Brightness, contrast and saturation are sent only when all three strings are
            // non-empty; otherwise the callback is dropped without raising anything.
            if ((e.brightnessStr != "") && (e.constrastStr != "") && (e.saturationStr != ""))
            {
                int[] brightness = new int[Global.MAX_NUM_OF_CAMERA];
                int[] constrast = new int[Global.MAX_NUM_OF_CAMERA];
                int[] saturation = new int[Global.MAX_NUM_OF_CAMERA];
                int brightnessMaxValue = 0;
                int constrastMaxValue = 0;
                int saturationMaxValue = 0;
                int brightnessMinValue = 0;
                int constrastMinValue = 0;
                int saturationMinValue = 0;
                int brightnessDefaultValue = 0;
                int constrastDefaultValue = 0;
                int saturationDefaultValue = 0;
                // Each string holds space-separated values, one per camera. It must split into
                // exactly MAX_NUM_OF_CAMERA + 1 parts, and only the first MAX_NUM_OF_CAMERA are
                // read. With any other count, that whole array stays at zeros. An empty part also
                // leaves its camera at 0, and a non-numeric part makes Convert.ToInt32 throw.
                string[] valueList = e.brightnessStr.Split(' ');

                if (valueList.Length == (Global.MAX_NUM_OF_CAMERA + 1))
                {
                    for (int i = 0; i < brightness.Length; i++)
                    {
                        if (valueList[i] != "")
                        {
                            brightness[i] = Convert.ToInt32(valueList[i]);
                        }
                    }
                }

                valueList = e.constrastStr.Split(' ');
                if (valueList.Length == (Global.MAX_NUM_OF_CAMERA + 1))
                {
                    // The loop bound uses brightness.Length, but all three arrays are built with
                    // the same length, so this also covers every contrast slot.
                    for (int i = 0; i < brightness.Length; i++)
                    {
                        if (valueList[i] != "")
                        {
                            constrast[i] = Convert.ToInt32(valueList[i]);
                        }
                    }
                }

                valueList = e.saturationStr.Split(' ');
                if (valueList.Length == (Global.MAX_NUM_OF_CAMERA + 1))
                {
                    for (int i = 0; i < brightness.Length; i++)
                    {
                        if (valueList[i] != "")
                        {
                            saturation[i] = Convert.ToInt32(valueList[i]);
                        }
                    }
                }


                // The range values start at 0 and are replaced only by non-zero values. A value of
                // zero from the control gives the same 0 either way.
                if (e.brightnessMaxValue != 0)
                {
                    brightnessMaxValue = e.brightnessMaxValue;
                }

                if (e.brightnessMinValue != 0)
                {
                    brightnessMinValue = e.brightnessMinValue;
                }

                if (e.brightnessDefaultValue != 0)
                {
                    brightnessDefaultValue = e.brightnessDefaultValue;
                }

                if (e.constrastMaxValue != 0)
                {
                    constrastMaxValue = e.constrastMaxValue;
                }

                if (e.constrastMinValue != 0)
                {
                    constrastMinValue = e.constrastMinValue;
                }

                if (e.constrastDefaultValue != 0)
                {
                    constrastDefaultValue = e.constrastDefaultValue;
                }

                if (e.saturationMaxValue != 0)
                {
                    saturationMaxValue = e.saturationMaxValue;
                }

                if (e.saturationMinValue != 0)
                {
                    saturationMinValue = e.saturationMinValue;
                }

                if (e.saturationDefaultValue != 0)
                {
                    saturationDefaultValue = e.saturationDefaultValue;
                }

                if (this.m_onVideoBCSReceivedEvent != null)
                {
                    this.m_onVideoBCSReceivedEvent(this, m_sdkIndex, brightness, brightnessMaxValue, brightnessMinValue, brightnessDefaultValue, constrast, constrastMaxValue, constrastMinValue, constrastDefaultValue, saturation, saturationMaxValue, saturationMinValue, saturationDefaultValue);
                }
            }
        }

        /// <summary>
        /// e.accept is passed by reference, so whatever the handler assigns is written back into
        /// the event arguments. With no handler attached, the field keeps the value it arrived
        /// with.
        /// </summary>
        private void SDKContainer_TS_on_footage_extraction_confirm(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEvent e)
        {
            if (this.m_onFootageExtractionConfirmEvent != null)
            {
                this.m_onFootageExtractionConfirmEvent(this, ref e.accept, e.begin_date_time, e.end_date_time, e.size);
            }
        }

        private void SDKContainer_TS_on_footage_progress_info(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEvent e)
        {
            if (this.m_onFootageProgressInfoEvent != null)
            {
                this.m_onFootageProgressInfoEvent(this, e.progress_type, e.progress_percentage, e.downloading_file_name, e.downloading_file_percentage);
            }
        }

        /// <summary>
        /// Logs the request, then returns the container's own array rather than a copy. A caller
        /// that writes to it changes the state that the associated-camera handler maintains.
        /// </summary>
        public Boolean[] GetAssociatedCamList()
        {
            AsyncLogWriter.logMessage(this, "Get Site[" + this.m_siteName + "][" + SDKIndex + "] associated cam");
            return this.m_associatedCamList;
        }

        /// <summary>
        /// Marks every slot as associated, whatever the site's camera count. The handler below
        /// instead limits the "0" case to the site maximum.
        /// </summary>
        public void ResetAssociatedCamList()
        {
            for (int i = 0; i < this.m_associatedCamList.Length; i++)
            {
                this.m_associatedCamList[i] = true;
            }
        }

        /// <summary>
        /// Skips the update when the camera-list string matches the previous one, so repeated
        /// callbacks raise nothing. The string is stored before it is parsed, so a later identical
        /// string is also skipped.
        /// </summary>
        void SDKContainer_TS_on_associated_cam(object sender, _DGarraRex_VMSEvents_TS_on_associated_camEvent e)
        {
            if (m_lastAssociatedCamListNum == e.cam_list)
            {
                return;
            }

            m_lastAssociatedCamListNum = e.cam_list;

            // A list of "0" means every camera up to the site's maximum. Example: with a maximum
            // of 8 and a 16-slot array, slots 0 to 7 become true and slots 8 to 15 become false.
            if (e.cam_list == "0")
            {
                int size = MySiteTreeViewManager.GetMaxNumOfCam(this.m_siteID);
                for (int i = 0; i < this.m_associatedCamList.Length; i++)
                {
                    if (i < size)
                    {
                        this.m_associatedCamList[i] = true;
                    }
                    else
                    {
                        this.m_associatedCamList[i] = false;
                    }
                }
            }
            else
            {
                // Otherwise the string holds 1-based camera numbers separated by spaces. All slots
                // are cleared first, and then only the listed ones are set. Example: "2 5" sets
                // slots 1 and 4. Tokens that are not numbers, or that are outside 1..array length,
                // are ignored.
                string[] associatedCamList = e.cam_list.Split(' ');
                if (associatedCamList.Length > 0)
                {
                    Int32 camNum = 0;

                    for (int i = 0; i < this.m_associatedCamList.Length; i++)
                    {
                        this.m_associatedCamList[i] = false;
                    }

                    for (int i = 0; i < associatedCamList.Length; i++)
                    {
                        if (Int32.TryParse(associatedCamList[i], out camNum)
                            && (camNum >= 1) && (camNum <= this.m_associatedCamList.Length))
                        {
                            this.m_associatedCamList[camNum - 1] = true;
                        }
                    }
                }
            }

            // A disconnected site is only logged here; the flags above are already updated. The
            // state check that follows decides whether listeners are told.
            if (m_isGarraRexSiteConnected == false)
            {
                AsyncLogWriter.logMessage(this, "Site[" + this.m_siteName + "][" + SDKIndex
                                + "][" + SDKIndex + "]skipped, due to not connected");
            }
            // The change is announced only when the last known state is Connected or Live.
            if ((m_lastSDKState == SDKState.Connected) || (m_lastSDKState == SDKState.Live))
            {
                if (m_onAssociatedCamChangedEvent != null)
                {
                    this.m_onAssociatedCamChangedEvent(this);
                }
            }
        }

        /// <summary>
        /// The mouse-leave event is always raised first. If PTZ control is enabled and a PTZ action
        /// has started, the left-up listeners are then called with coordinates (0,0), so they get a
        /// release even though the pointer has left the control.
        /// </summary>
        void SDKContainer_nxm_on_mouse_leave(object sender, EventArgs e)
        {
            if (this.m_onMouseLeaveEvent != null)
            {
                this.m_onMouseLeaveEvent(this, this.m_sdkIndex);
            }

            if (this.GetIsPTZControlEnabled() && m_isPTZStarted)
            {
                if (this.m_onMouseLeftUpEvent != null)
                {
                    this.m_onMouseLeftUpEvent(sender, 0, 0, this.m_sdkIndex);
                }
            }
            
        }

        /// <summary>
        /// A release inside any non-empty OSD icon rectangle is consumed and not passed on. The
        /// edges count as inside, because the comparisons use &gt;= and &lt;=. Every icon is
        /// checked, but one hit is enough to suppress the general left-up event.
        /// </summary>
        void SDKContainer_nxm_on_left_up(object sender, _DGarraRex_VMSEvents_nxm_on_left_upEvent e)
        {
            Boolean bHandle = false;

            for (short i = 0; i < SDKContainer.MAX_NO_OF_ICON; i++)
            {
                if (!m_osdIconRect[i].IsEmpty)
                {
                    if (e.x >= m_osdIconRect[i].Left && e.x <= m_osdIconRect[i].Right && e.y >= m_osdIconRect[i].Top && e.y <= m_osdIconRect[i].Bottom)
                    {
                        bHandle = true;
                    }
                }
            }
            if (!bHandle)
            {
                if (m_onMouseLeftUpEvent != null)
                {
                    m_onMouseLeftUpEvent(this, e.x, e.y, m_sdkIndex);
                }
            }
        }

        /// <summary>
        /// The live and playback controls have different argument types for mouse moves, so both
        /// handlers pass plain coordinates to one shared routine.
        /// </summary>
        void SDKContainer_nxm_on_mouse_move(object sender, _DGarraRex_VMSEvents_nxm_on_mouse_moveEvent e)
        {
            mouse_move_handler(sender, e.x, e.y);
        }

        void SDKContainer_nxm_on_mouse_move_vms(object sender, _DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEvent e)
        {
            mouse_move_handler(sender, e.x, e.y);
        }

        /// <summary>
        /// The icon hit test runs only when an icon mouse-move listener is attached. Without one,
        /// no move is treated as an icon hit, so every move goes to the general move listener. The
        /// loop does not stop at the first hit, so overlapping icons each raise their own event.
        /// </summary>
        void mouse_move_handler(object sender, int x, int y)
        {
            Boolean bHandle = false;

            if (this.m_onOsdIconMouseMoveEvent != null)
            {
                for (short i = 0; i < MAX_NO_OF_ICON; i++)
                {
                    if (!m_osdIconRect[i].IsEmpty)
                    {
                        if (x >= m_osdIconRect[i].Left && x <= m_osdIconRect[i].Right && y >= m_osdIconRect[i].Top && y <= m_osdIconRect[i].Bottom)
                        {
                            bHandle = true;
                            m_isMouseInsideOSDIcon = true;
                            this.m_onOsdIconMouseMoveEvent(sender, m_sdkIndex, (short)m_camIndex, i);
                        }
                    }
                }
            }
            // m_isMouseInsideOSDIcon remembers that the pointer was over an icon. When a later
            // move hits no icon, one icon-leave event is raised and the flag is cleared, so moving
            // around outside the icons does not repeat it.
            if (m_isMouseInsideOSDIcon && (!bHandle))
            {
                m_isMouseInsideOSDIcon = false;
                if (this.m_onOsdIconMouseLeaveEvent != null)
                {
                    this.m_onOsdIconMouseLeaveEvent(sender, m_sdkIndex);
                }
            }

            if (!bHandle)
            {
                if (this.m_onMouseMoveEvent != null)
                {
                    // The coordinates are narrowed to short; values outside the short range would
                    // wrap.
                    this.m_onMouseMoveEvent(this, (short)x, (short)y, m_sdkIndex);
                }
            }
        }

        void SDKContainer_TS_on_security_switch_state_changed(object sender, _DGarraRex_VMSEvents_TS_on_security_switch_state_changedEvent e)
        {
            // A type of 0 is stored as locked; any non-zero type is stored as unlocked. A non-zero
            // is_enabled is stored as enabled.
            m_serverSecuritySwitchStatusSettings.isLocked = !Convert.ToBoolean(e.type);
            m_serverSecuritySwitchStatusSettings.isEnabled = Convert.ToBoolean(e.is_enabled);
            if (this.m_onSecuritySwtichStatusChangedEvent != null)
            {
                this.m_onSecuritySwtichStatusChangedEvent(this, this.SDKIndex, m_serverSecuritySwitchStatusSettings.isLocked, m_serverSecuritySwitchStatusSettings.isEnabled);
            }
        }

        void SDKContainer_TS_on_armed_state_changed(object sender, _DGarraRex_VMSEvents_TS_on_armed_state_changedEvent e)
        {
            // Non-zero values become true. Both flags are kept in m_serverArmDisarmStatusSettings
            // before listeners are told.
            m_serverArmDisarmStatusSettings.isArmed = Convert.ToBoolean(e.is_armed);
            m_serverArmDisarmStatusSettings.isEnabled = Convert.ToBoolean(e.is_enabled);
            if (this.m_onArmStatusChangedEvent != null)
            {
                this.m_onArmStatusChangedEvent(this, this.SDKIndex, m_serverArmDisarmStatusSettings.isArmed, m_serverArmDisarmStatusSettings.isEnabled);
            }
        }

        void SDKContainer_nx_on_switch_changed(object sender, _DGarraRex_VMSEvents_nx_on_switch_changedEvent e)
        {
            Boolean bIsEnabled = false;
            Boolean bIsSwitchOn = false;
            // The switch states are read from the control's 32 switch properties at the time the
            // callback arrives. m_handle must hold that live control, or the cast throws.
            AxGarraRex_VMS garraRexCtrl = (AxGarraRex_VMS)m_handle;

            object[] garraRexSwitches = new Object[] { 
                garraRexCtrl.nx_switch1, garraRexCtrl.nx_switch2, garraRexCtrl.nx_switch3, garraRexCtrl.nx_switch4, 
                garraRexCtrl.nx_switch5, garraRexCtrl.nx_switch6, garraRexCtrl.nx_switch7, garraRexCtrl.nx_switch8,
                garraRexCtrl.nx_switch9, garraRexCtrl.nx_switch10, garraRexCtrl.nx_switch11, garraRexCtrl.nx_switch12,
                garraRexCtrl.nx_switch13, garraRexCtrl.nx_switch14, garraRexCtrl.nx_switch15, garraRexCtrl.nx_switch16,
                garraRexCtrl.nx_switch17, garraRexCtrl.nx_switch18, garraRexCtrl.nx_switch19, garraRexCtrl.nx_switch20,
                garraRexCtrl.nx_switch21, garraRexCtrl.nx_switch22, garraRexCtrl.nx_switch23, garraRexCtrl.nx_switch24,
                garraRexCtrl.nx_switch25, garraRexCtrl.nx_switch26, garraRexCtrl.nx_switch27, garraRexCtrl.nx_switch28,
                garraRexCtrl.nx_switch29, garraRexCtrl.nx_switch30, garraRexCtrl.nx_switch31, garraRexCtrl.nx_switch32
            };

            // A switch id of 0 asks for a full refresh: all switch states are fetched again and no
            // single-switch event is raised.
            if (e.sw_id == 0)
            {
                GetSwitchState(garraRexCtrl);
                return;
            }

            // Valid ids are 1 to 32, which map to array indexes 0 to 31. Negative ids or ids above
            // the array length are dropped.
            if ((e.sw_id < 0) || (e.sw_id > garraRexSwitches.Length))
            {
                return;
            }

            // The state becomes two flags. Feature-disabled or no-switch gives not enabled and
            // off. Switch-off gives enabled and off. Switch-on gives enabled and on. Any other
            // state value keeps both flags false.
            if (((short)garraRexSwitches[e.sw_id - 1]) == (short)NXForm.NX_STATE.FEATURE_DISABLED
                || ((short)garraRexSwitches[e.sw_id - 1]) == (short)NXForm.NX_STATE.BBUS_SWITCH_STATE_NO_SWITCH)
            {
                bIsEnabled = false;
                bIsSwitchOn = false;
            }
            else if (((short)garraRexSwitches[e.sw_id - 1]) == (short)NXForm.NX_STATE.NX_SWITCH_OFF)
            {
                bIsEnabled = true;
                bIsSwitchOn = false;
            }
            else if (((short)garraRexSwitches[e.sw_id - 1]) == (short)NXForm.NX_STATE.NX_SWITCH_ON)
            {
                bIsEnabled = true;
                bIsSwitchOn = true;
            }
            if (this.m_onSwitchStatusChangedEvent != null)
            {
                this.m_onSwitchStatusChangedEvent(this, this.SDKIndex, e.sw_id, bIsEnabled, bIsSwitchOn, this.m_maxNumOfSwitches);
            }
        }

        /// <summary>
        /// Only the first icon containing the point gets an icon left-click event (the loop breaks
        /// on it), and the general left-click is then suppressed. Clicks outside all icons carry
        /// the event's id to the general listener.
        /// </summary>
        void SDKContainer_TS_on_mouse_left_button_down(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEvent e)
        {
            Boolean bHandle = false;

            for (short i = 0; i < SDKContainer.MAX_NO_OF_ICON; i++)
            {
                if (!m_osdIconRect[i].IsEmpty)
                {
                    if (e.x >= m_osdIconRect[i].Left && e.x <= m_osdIconRect[i].Right && e.y >= m_osdIconRect[i].Top && e.y <= m_osdIconRect[i].Bottom)
                    {
                        if (this.m_onOsdIconLeftClickEvent != null)
                        {
                            this.m_onOsdIconLeftClickEvent(sender, m_sdkIndex, (short)m_camIndex, i);
                        }
                        bHandle = true;
                        break;
                    }
                }
            }
            if (!bHandle)
            {
                if (m_onMouseLeftClickEvent != null)
                {
                    m_onMouseLeftClickEvent(this, e.x, e.y, m_sdkIndex, e.id);
                }
            }
        }

        /// <summary>
        /// Right clicks on any OSD icon are swallowed without an icon event; only clicks outside
        /// all icons reach the right-click listener.
        /// </summary>
        void SDKContainer_TS_on_mouse_right_button_down(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEvent e)
        {
            Boolean bHandle = false;

            for (short i = 0; i < SDKContainer.MAX_NO_OF_ICON; i++)
            {
                if (!m_osdIconRect[i].IsEmpty)
                {
                    if (e.x >= m_osdIconRect[i].Left && e.x <= m_osdIconRect[i].Right && e.y >= m_osdIconRect[i].Top && e.y <= m_osdIconRect[i].Bottom)
                    {
                        bHandle = true;
                    }
                }
            }
            if (!bHandle)
            {
                if (m_onMouseRightClickEvent != null)
                {
                    m_onMouseRightClickEvent(this, e.x, e.y, m_sdkIndex, e.id);
                }
            }
        }

        /// <summary>
        /// Double clicks on an icon are swallowed the same way, and only clicks outside all icons
        /// are passed on, with the event id.
        /// </summary>
        void SDKContainer_TS_on_mouse_left_double_click(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEvent e)
        {
            Boolean bHandle = false;

            for (short i = 0; i < SDKContainer.MAX_NO_OF_ICON; i++)
            {
                if (!m_osdIconRect[i].IsEmpty)
                {
                    if (e.x >= m_osdIconRect[i].Left && e.x <= m_osdIconRect[i].Right && e.y >= m_osdIconRect[i].Top && e.y <= m_osdIconRect[i].Bottom)
                    {
                        bHandle = true;
                    }
                }
            }
            if (!bHandle)
            {
                if (OnMouseLeftDoubleClickEvent != null)
                {
                    OnMouseLeftDoubleClickEvent(this, e.x, e.y, m_sdkIndex, e.id);
                }
            }
        }

        /// <summary>
        /// Error codes -8 and -9 are neither logged nor forwarded. Every other code is logged with
        /// the unit type and then narrowed to short for the error event.
        /// </summary>
        void SDKContainer_TS_on_error(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEvent e)
        {
            //Ignore playback command failed error
            if ((e.error_code != -8)
                && (e.error_code != -9))
            {
                AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->SDK[" + SDKIndex
                                    + "]'s Error=" + e.error_code);
                if (this.OnErrorEvent != null)
                {
                    this.OnErrorEvent(this, m_sdkIndex, (short)e.error_code, 0);
                }
            }
        }

        void SDKContainer_TS_on_100_fps_recording_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEvent e)
        {
            // Any non-zero flag becomes true. The raw control is passed as sender, not the
            // container.
            if (this.OnRequested100FrameModeEvent != null)
            {
                this.OnRequested100FrameModeEvent(sender, Convert.ToBoolean(e.is_100_fps_recording));
            }
        }

        /// <summary>
        /// Acts only for the live VMS control, and only while its site is connected. The last rate
        /// sent is cached, so asking for the same rate again makes no call to the control; the
        /// cache changes only after a call is made.
        /// </summary>
        public void SetFrameRate(short frameRate)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    if (m_isGarraRexSiteConnected && (m_lastFrameRate != frameRate))
                    {
                        GarraRexVMSSDK().TS_set_frame_rate(frameRate);
                        m_lastFrameRate = frameRate;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each control type starts live video its own way. The live control selects camera 1. The
        /// playback control starts live unless it is in TVT mode. The TVT path resumes the paused
        /// stream for this container's camera and does nothing while mTvtSdk is null.
        /// </summary>
        public void StartLiveVideo()
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    this.GarraRexVMSSDK().TS_select_cam(1);
                    break;
                case Type.GarraRexVMSPlayback:
                    if (m_isPlaybackTvt == false)
                    {
                        this.GarraRexVMSPlaybackSDK().TS_start_live();
                    }
                    break;
                case Type.TvtSdk:
                    if (this.mTvtSdk != null)
                    {
                        mTvtSdk.pauseLive(this.m_camIndex, false);
                    }
                    break;
                default:
                    break;
            }
        }

        public void SetAllDisplayVideo(bool display)
        {

        }

        /// <summary>
        /// Calls made before the container is initialised are ignored. Only the live VMS control
        /// supports visibility; it takes 1 for visible and 0 for hidden.
        /// </summary>
        public void SetVisible(bool visible)
        {
            if (!this.m_isInited)
            {
                return;
            }
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    this.GarraRexVMSSDK().TS_set_visible(visible ? (short)1 : (short)0);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The reverse of StartLiveVideo. The live control selects camera 0, the playback control
        /// stops live unless it is in TVT mode, and the TVT stream is paused rather than stopped.
        /// </summary>
        public void StopLiveVideo()
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    this.GarraRexVMSSDK().TS_select_cam(0);
                    break;
                case Type.GarraRexVMSPlayback:
                    if (m_isPlaybackTvt == false)
                    {
                        this.GarraRexVMSPlaybackSDK().TS_stop_live();
                    }
                    break;
                case Type.TvtSdk:
                    if (this.mTvtSdk != null)
                    {
                        mTvtSdk.pauseLive(m_camIndex, true);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The state argument must be an object array with a boxed Boolean first and a boxed int
        /// camera number second; any other layout makes the casts throw. mTvtSdk must not be null,
        /// because it is not checked here.
        /// </summary>
        private void StartStopLiveInTVT(Object pSysState)
        {
            object[] args = (object[])pSysState;
            Boolean bIsToStart = (Boolean)args[0];
            int camNum = (int)args[1];

            if (bIsToStart)
            {
                this.mTvtSdk.startLive(camNum);
            }
            else
            {
                this.mTvtSdk.stopLive(camNum);
            }
        }

        /// <summary>
        /// Does nothing when no frame panel is attached, so callers can use it without checking
        /// first.
        /// </summary>
        private void DisplayMessageInFramePanelCtrl(Boolean enabled, String message)
        {
            if (this.m_framePanelCtrl != null)
            {
                this.m_framePanelCtrl.SetDisplayMessage(enabled, message);
            }
        }

        /// <summary>
        /// Every state change is logged only when ShowConnectionStatusInSDK is set. Each of the
        /// four known states then raises its own event, and any other state value is ignored.
        /// </summary>
        void SDKContainer_TS_on_system_state_changed(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEvent e)
        {
            if (ShowConnectionStatusInSDK == true)
            {
                AsyncLogWriter.logMessage(this, m_unitType.ToString() + "->SDK[" + SDKIndex
                               + "]'s Status=" + (SDKState)e.state);
            }
            // On Idle the order matters. The connection flag is cleared first, so calls such as
            // SetFrameRate stop reaching the control. Then the frame panel's icons, overlays and
            // messages are cleared, and the disconnected event is raised. ResetVariables runs
            // last, so handlers still see the container's state as it was before the reset.
            if (e.state == (int)SDKState.Idle)
            {   
                //Disconnect
                this.m_isGarraRexSiteConnected = false;
                this.SetCursor(System.Windows.Forms.Cursors.Default);
                this.IsDisconnectedOnFirstCallBack = true;

                if (this.m_framePanelCtrl != null)
                {
                    this.m_framePanelCtrl.SetPTZIconStatus(false, false);
                    this.m_framePanelCtrl.SetDisplayVideoCommentIcon((GarraRex.Objects.NXR)null, false, -1);
                    this.m_framePanelCtrl.SetDisplayCaptureIcon(false);
                    this.m_framePanelCtrl.SetDisplayDPTZIcon(false);
                    this.m_framePanelCtrl.SetSupportSpotControl(false);
                    this.m_framePanelCtrl.Reset();
                    this.m_framePanelCtrl.ClearOverLayBitMapTable();
                }
                if (this.OnDisconnectedEvent != null)
                {
                    this.OnDisconnectedEvent(this, this.m_sdkIndex);
                }

                this.ResetVariables();
            }
            else if (e.state == (int)SDKState.Connected)
            {
                this.m_isGarraRexSiteConnected = true;
                short isBasicAdminUser = 0;
                // Users who are not basic admins lose the Recording, VideoBackup and SystemSetting
                // rights. This happens before the account-info event, so listeners see the reduced
                // rights, and before the connected event is raised.
                this.GarraRexVMSPlaybackSDK().TS_get_is_basic_admin_user(ref isBasicAdminUser);
                if (isBasicAdminUser == 0)
                {
                    this.m_garraRexAccountRight.groupRight[Convert.ToInt32(GroupRights.Recording)] = false;
                    this.m_garraRexAccountRight.groupRight[Convert.ToInt32(GroupRights.VideoBackup)] = false;
                    this.m_garraRexAccountRight.groupRight[Convert.ToInt32(GroupRights.SystemSetting)] = false;
                }
                if (this.m_onAccountInfoReceivedEvent != null)
                {
                    this.m_onAccountInfoReceivedEvent(this, this.m_sdkIndex, this.m_garraRexAccountRight);
                }
                if (this.OnConnectedEvent != null)
                {
                    this.OnConnectedEvent(this, this.m_sdkIndex);
                }
                if (this.m_framePanelCtrl != null)
                {
                    this.m_framePanelCtrl.SetDisplayCaptureIcon(true);
                }
                // The text coding setting follows the site's UTF-8 flag: "UTF8" when it is set,
                // "-1" when it is not.
                if (m_siteObj.isPosUseUtf8)
                {
                    this.GarraRexVMSPlaybackSDK().TS_set_var("TextCoding", "UTF8");
                }
                else
                {
                    this.GarraRexVMSPlaybackSDK().TS_set_var("TextCoding", "-1");
                }             
            }
            else if (e.state == (int)SDKState.Live)//When switching between sites or changing camList the State will be set
            {
                if (this.OnLiveEvent != null)
                {
                    this.OnLiveEvent(this, this.m_sdkIndex);
                }
            }
            else if (e.state == (int)SDKState.Playback)
            {
                if (this.OnPlaybackEvent != null)
                {
                    this.OnPlaybackEvent(this, this.m_sdkIndex);
                }
            }
        }

        void SDKContainer_TS_on_recording_log_file_generated(object sender, EventArgs e)
        {
            if (this.OnRecordingLogFileGeneratedEvent != null)
            {
                this.OnRecordingLogFileGeneratedEvent(this);
            }
        }

        /// <summary>
        /// Both time strings use the same layout as the playback event: hour 0, minute 3, second 6,
        /// day 9, month 12, year 15. A time equal to the Unix epoch at midnight counts as empty. It
        /// is replaced with the current local time and flagged.
        /// </summary>
        void SDKContainer_TS_on_recording_log_range(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEvent e)
        {
            int iStartHour = int.Parse(e.start_date_time.Substring(0, 2));
            int iStartMinute = int.Parse(e.start_date_time.Substring(3, 2));
            int iStartSecond = int.Parse(e.start_date_time.Substring(6, 2));
            int iStartDay = int.Parse(e.start_date_time.Substring(9, 2));
            int iStartMonth = int.Parse(e.start_date_time.Substring(12, 2));
            int iStartYear = int.Parse(e.start_date_time.Substring(15, 4));
            DateTime startLogTime = new DateTime(iStartYear, iStartMonth, iStartDay, iStartHour, iStartMinute, iStartSecond);
            Boolean isNullStartTime = false;
            Boolean isNullEndTime = false; 
            if ((startLogTime.Year == 1970) 
                && (startLogTime.Month == 1) 
                && (startLogTime.Day == 1) 
                && (startLogTime.Hour == 0) 
                && (startLogTime.Minute == 0) 
                && (startLogTime.Second == 0))
            {
                startLogTime = DateTime.Now;
                isNullStartTime = true;
            }

            int iEndHour = int.Parse(e.end_date_time.Substring(0, 2));
            int iEndMinute = int.Parse(e.end_date_time.Substring(3, 2));
            int iEndSecond = int.Parse(e.end_date_time.Substring(6, 2));
            int iEndDay = int.Parse(e.end_date_time.Substring(9, 2));
            int iEndMonth = int.Parse(e.end_date_time.Substring(12, 2));
            int iEndYear = int.Parse(e.end_date_time.Substring(15, 4));
            DateTime endLogTime = new DateTime(iEndYear, iEndMonth, iEndDay, iEndHour, iEndMinute, iEndSecond);
            if ((endLogTime.Year == 1970) 
                && (endLogTime.Month == 1) 
                && (endLogTime.Day == 1) 
                && (endLogTime.Hour == 0) 
                && (endLogTime.Minute == 0) 
                && (endLogTime.Second == 0))
            {
                endLogTime = DateTime.Now;
                isNullEndTime = true;
            }

            // The last argument is false only when both ends were empty. One real end is enough to
            // pass true, with the empty end replaced by the current time. The raw strings are
            // passed as well.
            if (OnRecordingLogRangeReadyEvent != null)
            {
                if (isNullStartTime == true)
                {
                    if (isNullEndTime == true)
                    {
                        OnRecordingLogRangeReadyEvent(this, startLogTime, endLogTime, e.start_date_time, e.end_date_time, false);
                        return;
                    }
                }
                OnRecordingLogRangeReadyEvent(this, startLogTime, endLogTime, e.start_date_time, e.end_date_time, true);
            }            
        }

        /// <summary>
        /// The live control's right press has no icon hit test and always sends an id of 0.
        /// </summary>
        void SDKContainer_nxm_on_right_down(object sender, _DGarraRex_VMSEvents_nxm_on_right_downEvent e)
        {
            if (m_onMouseRightClickEvent != null)
            {
                m_onMouseRightClickEvent(this, e.x, e.y, m_sdkIndex, 0);
            }
        }

        /// <summary>
        /// A press on the link-button icon is consumed without raising the icon click event. Any
        /// other icon raises it. In both cases the general left-click is suppressed, and only the
        /// first icon that is hit counts.
        /// </summary>
        void SDKContainer_nxm_on_left_down(object sender, _DGarraRex_VMSEvents_nxm_on_left_downEvent e)
        {
            Boolean bHandle = false;

            for (short i = 0; i < SDKContainer.MAX_NO_OF_ICON; i++)
            {
                if (!m_osdIconRect[i].IsEmpty)
                {
                    if (e.x >= m_osdIconRect[i].Left && e.x <= m_osdIconRect[i].Right && e.y >= m_osdIconRect[i].Top && e.y <= m_osdIconRect[i].Bottom)
                    {
                        if (i != (short)OSD_ICON_TYPE.LINK_BUTTON)
                        {
                            if (this.m_onOsdIconLeftClickEvent != null)
                            {
                                this.m_onOsdIconLeftClickEvent(sender, m_sdkIndex, (short)m_camIndex, i);
                            }
                        }
                        bHandle = true;
                        break;
                    }
                }
            }
            if (!bHandle)
            {
                if (m_onMouseLeftClickEvent != null)
                {
                    m_onMouseLeftClickEvent(this, e.x, e.y, m_sdkIndex, 0);
                }
            }
        }

        /// <summary>
        /// While PTZ control is enabled, double clicks are ignored entirely. Otherwise, icon hits
        /// are swallowed and other double clicks are sent with an id of 0.
        /// </summary>
        void SDKContainer_nxm_on_left_double_click(object sender, _DGarraRex_VMSEvents_nxm_on_left_double_clickEvent e)
        {
            if (!m_isPTZControlEnabled)
            {
                Boolean bHandle = false;

                for (short i = 0; i < SDKContainer.MAX_NO_OF_ICON; i++)
                {
                    if (!m_osdIconRect[i].IsEmpty)
                    {
                        if (e.x >= m_osdIconRect[i].Left && e.x <= m_osdIconRect[i].Right && e.y >= m_osdIconRect[i].Top && e.y <= m_osdIconRect[i].Bottom)
                        {
                            bHandle = true;
                        }
                    }
                }
                if (!bHandle)
                {
                    if (OnMouseLeftDoubleClickEvent != null)
                    {
                        OnMouseLeftDoubleClickEvent(this, e.x, e.y, m_sdkIndex, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Drag enter, leave and drop are passed through unchanged, tagged with this container's
        /// index.
        /// </summary>
        void SDKContainer_nxm_on_drag_enter(object sender, _DGarraRex_VMSEvents_nxm_on_drag_enterEvent e)
        {
            if (this.OnMouseDragEnterEvent != null)
            {
                this.OnMouseDragEnterEvent(this, e.message, e.x, e.y, m_sdkIndex);
            }
        }

        void SDKContainer_nxm_on_drag_leave(object sender, EventArgs e)
        {
            if (this.OnMouseDragLeaveEvent != null)
            {
                this.OnMouseDragLeaveEvent(this, m_sdkIndex);
            }
        }

        void SDKContainer_nxm_on_drag_drop(object sender, _DGarraRex_VMSEvents_nxm_on_drag_dropEvent e)
        {
            if (this.OnMouseDragDropEvent != null)
            {
                this.OnMouseDragDropEvent(this, e.message, e.x, e.y, this.m_sdkIndex);
            }
        }
    }
};
