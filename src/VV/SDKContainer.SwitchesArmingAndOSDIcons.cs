/*
 * Reports relay state, sends PTZ preset, wiper, washer and patrol commands, reads and sets arm and
 * disarm state, controls drag-and-drop permission, and shows or hides on-screen icons. It does
 * this for several camera back ends. Each public method switches on m_sdkType and calls
 * GarraRexVMSSDK(), GarraRexVMSPlaybackSDK(), m_onvifInterfaceManagerEx, m_mpClientManager or a
 * pack from m_tvtSdkPackList. Types without a branch do nothing or return a fixed default. Results
 * reach callers through ref parameters, return values, the m_onSwitchStatusChangedEvent and
 * OnPresetPointEvent callbacks, and cached fields such as m_serverArmDisarmStatusSettings and
 * m_osdIconRect. SetIsPTZControlEnabled drives SetAllowDragAndDrop, and SetDisplayOSDIcon records
 * which icon groups were shown so that it can filter later hide requests.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelveTix;
using ProjectGlobal;
using TELREVEX;

namespace VV
{
    public partial class SDKContainer
    {
        /// <summary>
        /// Result code from the overlay icon calls that the icon methods treat as expected and do
        /// not log; any other negative code is logged as an error.
        /// </summary>
        private const short NxErrorNoPermission = -6;

        #region Public Function
        /// <summary>
        /// Reports every relay to the m_onSwitchStatusChangedEvent callback as (index from 1, state, active, count). A raw
        /// value of -2 or -1 maps to state=false and active=false, 0 to state=true and
        /// active=false, and 1 to state=true and active=true.
        /// </summary>
        private void GetSwitchState(AxMeldeLin.AxGarraRex_VMS handle)
        {
            bool state, active;
            int iswitch;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    // Both start false, so a raw nx_switch1 value outside -2 to 1 reports
                    // state=false and active=false.
                    state = false;
                    active = false;
                    if (handle.nx_switch1 == (short)-2 || handle.nx_switch1 == (short)-1)
                    {
                        state = false;
                        active = false;
                    }
                    else if (handle.nx_switch1 == (short)0)
                    {
                        state = true;
                        active = false;
                    }
                    else if (handle.nx_switch1 == (short)1)
                    {
                        state = true;
                        active = true;
                    }
                    // Relay 1 is reported here before the feature check. In the 32-relay path
                    // below, nx_switch1 is read again, so relay 1 is reported a second time.
                    if (m_onSwitchStatusChangedEvent != null)
                        m_onSwitchStatusChangedEvent(this, SDKIndex, 1, state, active, m_maxNumOfSwitches);
                    // Starts at 0, so a feature query that leaves it untouched reads as no
                    // expansion; any non-zero answer counts as true.
                    short hasExpansion = 0;
                    handle.TS_get_is_support_feature(FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.Support1RelayChannel), ref hasExpansion);
                    if (Convert.ToBoolean(hasExpansion))
                    {
                        if (m_onSwitchStatusChangedEvent != null)
                        {
                            // When the feature is present, relays 2 to 4 are reported with fixed
                            // false/false values without reading nx_switch2 to nx_switch4. The
                            // callback then receives four reports in total.
                            m_onSwitchStatusChangedEvent(this, SDKIndex, 2, false, false, m_maxNumOfSwitches);
                            m_onSwitchStatusChangedEvent(this, SDKIndex, 3, false, false, m_maxNumOfSwitches);
                            m_onSwitchStatusChangedEvent(this, SDKIndex, 4, false, false, m_maxNumOfSwitches);
                        }
                    }
                    else
                    {
                        // Boxes the 32 raw values so one loop can map them. The (short) casts
                        // below unbox, so they succeed only while each nx_switchN is a short.
                        object[] switchSt = {handle.nx_switch1,handle.nx_switch2,handle.nx_switch3,handle.nx_switch4,handle.nx_switch5,handle.nx_switch6,handle.nx_switch7,handle.nx_switch8,
                                            handle.nx_switch9,handle.nx_switch10,handle.nx_switch11,handle.nx_switch12,handle.nx_switch13,handle.nx_switch14,handle.nx_switch15,handle.nx_switch16,
                                            handle.nx_switch17,handle.nx_switch18,handle.nx_switch19,handle.nx_switch20,handle.nx_switch21,handle.nx_switch22,handle.nx_switch23,handle.nx_switch24,
                                            handle.nx_switch25,handle.nx_switch26,handle.nx_switch27,handle.nx_switch28,handle.nx_switch29,handle.nx_switch30,handle.nx_switch31,handle.nx_switch32};
                        // Reports 32 relays whatever m_maxNumOfSwitches holds; that field is only
                        // passed as the count argument. state and active carry over between
                        // iterations, so an entry outside -2 to 1 repeats the previous values.
                        // Example: raw values {1, 5} report relay 2 as true/true.
                        for (iswitch = 0; iswitch < switchSt.Length; iswitch++)
                        {
                            if ((short)switchSt[iswitch] == (short)-2 || (short)switchSt[iswitch] == (short)-1)
                            {
                                state = false;
                                active = false;
                            }
                            else if ((short)switchSt[iswitch] == (short)0)
                            {
                                state = true;
                                active = false;
                            }
                            else if ((short)switchSt[iswitch] == (short)1)
                            {
                                state = true;
                                active = true;
                            }
                            if (m_onSwitchStatusChangedEvent != null)
                                m_onSwitchStatusChangedEvent(this, SDKIndex, iswitch + 1, state, active, m_maxNumOfSwitches);
                        }
                    }

                    break;
                case Type.GarraRexOnvif:
                    // Queries each relay with a 0-based index and reports it 1-based. An
                    // m_maxNumOfSwitches of 0 or less yields no callbacks.
                    for (iswitch = 0; iswitch < m_maxNumOfSwitches; iswitch++)
                    {
                        state = m_onvifInterfaceManagerEx.GetRelayEnableStatus(iswitch);
                        active = m_onvifInterfaceManagerEx.GetRelayActiveStatus(iswitch);
                        if (m_onSwitchStatusChangedEvent != null)
                            m_onSwitchStatusChangedEvent(this, SDKIndex, iswitch + 1, state, active, m_maxNumOfSwitches);
                    }
                    break;
                case Type.MPClient:
                    // Same pattern as the ONVIF branch, with m_mpClientManager as the source.
                    for (iswitch = 0; iswitch < m_maxNumOfSwitches; iswitch++)
                    {
                        state = m_mpClientManager.GetRelayEnableStatus(iswitch);
                        active = m_mpClientManager.GetRelayActiveStatus(iswitch);
                        if (m_onSwitchStatusChangedEvent != null)
                            m_onSwitchStatusChangedEvent(this, SDKIndex, iswitch + 1, state, active, m_maxNumOfSwitches);
                    }
                    break;
                case Type.TvtSdk:
                    // GetTvtPack can return null; both the count refresh and the per-relay read
                    // check for that.
                    TvtSdkPackList.TvtPack tvtp = this.GetTvtPack(this.m_tvtSdkPackList);
                    // The count is replaced by the device's sensor output size only while it still
                    // equals Global.MAX_NUM_OF_SWITCH. The new value stays in the field, so later
                    // calls skip the query unless the device reported that same number.
                    if (m_maxNumOfSwitches == Global.MAX_NUM_OF_SWITCH && tvtp != null)
                        m_maxNumOfSwitches = tvtp.mTvtSdk.getTotalSensorOutputSize();
                    for (iswitch = 0; iswitch < m_maxNumOfSwitches; iswitch++)
                    {
                            
                        // Every TVT relay is reported as enabled, and only the active flag comes
                        // from the SDK. Without a pack, each relay is reported enabled but
                        // inactive.
                        state = true;
                        active = false;
                        if (tvtp != null)
                            active = tvtp.mTvtSdk.GetRelayActiveStatus(iswitch);
                        if (m_onSwitchStatusChangedEvent != null)
                            m_onSwitchStatusChangedEvent(this, SDKIndex, iswitch + 1, state, active, m_maxNumOfSwitches);
                    }

                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Every supported SDK type passes the GarraRexVMSSDK() handle. The handle is only read in
        /// the GarraRexVMS branch of GetSwitchState.
        /// </summary>
        public void GetIniSwitchesState()
        {
            // GarraRexVMSPlayback and any type without a case here report no relays.
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    GetSwitchState(this.GarraRexVMSSDK());
                    break;
                case Type.GarraRexOnvif:
                    GetSwitchState(this.GarraRexVMSSDK());
                    break;
                case Type.MPClient:
                    GetSwitchState(this.GarraRexVMSSDK());
                    break;
                case Type.TvtSdk:
                    GetSwitchState(this.GarraRexVMSSDK());
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Sends a preset recall or program to the active back end; only the TVT branch also
        /// handles Remove. In the GarraRexVMS branch, Convert.ToInt16 throws OverflowException for
        /// camId or presetID outside the short range.
        /// </summary>
        public void PresetPointClick(int camId, int presetID, PresetControlTypes presetControlType)
        {
            // Stays 0 when no call matches the control type. For example, Remove on GarraRexVMS
            // neither logs nor raises OnPresetPointEvent.
            int resultCode = 0;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    if (presetControlType == PresetControlTypes.Recall)//Control PTZ
                        resultCode = (int)GarraRexVMSSDK().TS_recall_preset(System.Convert.ToInt16(camId), System.Convert.ToInt16(presetID));
                    else if (presetControlType == PresetControlTypes.Set)//Program PTZ
                    {
                        resultCode = (int)GarraRexVMSSDK().nxp_program_preset(System.Convert.ToInt16(camId), System.Convert.ToInt16(presetID));
                    }
                    // Any negative result is logged for both Recall and Set, but only Set reports
                    // it to the caller.
                    if (resultCode < 0)
                        MelveTix.AsyncLogWriter.logError(this, "reset ptz preset point fail", MelveTix.AsyncLogWriter.DebugFilterTypes.PTZ, MelveTix.AsyncLogWriter.DebugFilterLevels.ERROR);
                    // Only Set reports completion through OnPresetPointEvent. Recall gives the caller no result.
                    if (presetControlType == PresetControlTypes.Set)
                        if (OnPresetPointEvent != null)
                            OnPresetPointEvent(this, this.m_sdkIndex, (resultCode < 0 ? false : true), PresetControlTypes.Set);
                    break;
                case Type.GarraRexOnvif:
                    // These calls return nothing, so resultCode stays 0 and OnPresetPointEvent always reports
                    // success.
                    resultCode = 0;
                    // The preset number is shifted to 0-based for the ONVIF manager, so preset 1
                    // becomes 0; the camera id is not passed.
                    if (presetControlType == PresetControlTypes.Recall)//Control PTZ
                        m_onvifInterfaceManagerEx.SetPTZPresetSet(presetID - 1);
                    else if (presetControlType == PresetControlTypes.Set)//Program PTZ
                        m_onvifInterfaceManagerEx.SetPTZPresetRecall(presetID - 1);
                    if (presetControlType == PresetControlTypes.Set)
                        if (OnPresetPointEvent != null)
                            OnPresetPointEvent(this, this.m_sdkIndex, (resultCode < 0 ? false : true), PresetControlTypes.Set);
                    break;
                case Type.MPClient:
                    resultCode = 0;
                    // MPClient mirrors the ONVIF branch, including the 0-based preset and the
                    // fixed success result reported for Set.
                    if (presetControlType == PresetControlTypes.Recall)//Control PTZ
                        m_mpClientManager.SetPTZPresetSet(presetID - 1);
                    else if (presetControlType == PresetControlTypes.Set)//Program PTZ
                        m_mpClientManager.SetPTZPresetRecall(presetID - 1);
                    if (presetControlType == PresetControlTypes.Set)
                        if (OnPresetPointEvent != null)
                            OnPresetPointEvent(this, this.m_sdkIndex, (resultCode < 0 ? false : true), PresetControlTypes.Set);
                    break;
                // The camera is converted to 0-based (camId 1 becomes 0). The preset stays 1-based
                // when GetIsMPUsingTvtSdk() is true and becomes 0-based otherwise. Set does not
                // notify OnPresetPointEvent in this branch.
                case Type.TvtSdk:
                    TvtSdkPackList.TvtPack tvtp = this.GetTvtPack(this.m_tvtSdkPackList);
                    // Without a TVT pack, nothing is sent, logged or reported.
                    if (tvtp != null)
                    {
                        if (presetControlType == PresetControlTypes.Recall)
                        {
                            // Example: camId 2 and presetID 5 send camera 1 with preset 5 when
                            // GetIsMPUsingTvtSdk() is true, or camera 1 with preset 4 otherwise.
                            if (GetIsMPUsingTvtSdk() == true)
                                resultCode = tvtp.mTvtSdk.setPTZPreset(camId - 1, (int)PtzControlType.kPtzPresetGo, presetID);
                            else
                                resultCode = tvtp.mTvtSdk.setPTZPreset(camId - 1, (int)PtzControlType.kPtzPresetGo, presetID - 1);
                            if (resultCode < 0)
                                MelveTix.AsyncLogWriter.logError(this, "Tvt " + "kPtzPresetGo, resultCode=" + resultCode);
                        }
                        else if (presetControlType == PresetControlTypes.Set)
                        {
                            if (GetIsMPUsingTvtSdk() == true)
                                resultCode = tvtp.mTvtSdk.setPTZPreset(camId - 1, (int)PtzControlType.kPtzPresetSet, presetID);
                            else
                                resultCode = tvtp.mTvtSdk.setPTZPreset(camId - 1, (int)PtzControlType.kPtzPresetSet, presetID - 1);

                            if (resultCode < 0)
                                MelveTix.AsyncLogWriter.logError(this, "Tvt " + "kPtzPresetSet, resultCode=" + resultCode);

                        }
                        else if (presetControlType == PresetControlTypes.Remove)
                        {
                            // Delete is sent only in this branch; the other back ends take no
                            // action for Remove.
                            if (GetIsMPUsingTvtSdk() == true)
                                resultCode = tvtp.mTvtSdk.setPTZPreset(camId - 1, (int)PtzControlType.kPtzPresetDel, presetID);
                            else
                                resultCode = tvtp.mTvtSdk.setPTZPreset(camId - 1, (int)PtzControlType.kPtzPresetDel, presetID - 1);
                            if (resultCode < 0)
                                MelveTix.AsyncLogWriter.logError(this, "Tvt " + "kPtzPresetDel, resultCode=" + resultCode);

                        }
                    }
                    break;
                default:
                    break;
            }
        }
        //----------------------------Arm/Disarm option-----------------------------
        public void GetArmDisarmStatus(ref bool is_armed)
        {
            // Only GarraRexVMS reads the switch. For other back ends, is_armed keeps whatever
            // value the caller passed in.
            short hard_switch, hardware_switch_enable;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    hard_switch = 0;
                    hardware_switch_enable = 0;
                    GarraRexVMSSDK().TS_get_arm_disarm_status(ref hard_switch, ref hardware_switch_enable);
                    // When the hardware switch is not enabled, armed is reported whatever
                    // hard_switch says. Example: hard_switch 0 with enable 0 gives true, while
                    // hard_switch 0 with enable 1 gives false.
                    if (Convert.ToBoolean(hardware_switch_enable))
                    {
                        is_armed = Convert.ToBoolean(hard_switch);
                    }
                    else
                        is_armed = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Unlike the one-argument overload, this returns the raw switch position and enable flag
        /// separately, with no fallback to armed. Other back ends leave both refs and the cache
        /// unchanged.
        /// </summary>
        public void GetArmDisarmStatus(ref bool isArmed, ref bool isEnabled)
        {
            short hard_switch, hardware_switch_enable;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    hard_switch = 0;
                    hardware_switch_enable = 0;
                    GarraRexVMSSDK().TS_get_arm_disarm_status(ref hard_switch, ref hardware_switch_enable);
                    isArmed = Convert.ToBoolean(hard_switch);
                    isEnabled = Convert.ToBoolean(hardware_switch_enable);
                    // Caches the last values read so that other code can use them without another
                    // SDK call.
                    m_serverArmDisarmStatusSettings.isArmed = isArmed;
                    m_serverArmDisarmStatusSettings.isEnabled = isEnabled;
                    break;
                default:
                    break;
            }
        }
        public void GetSecuritySwitchStatus(ref bool isLocked, ref bool isEnabled)
        {
            short hard_switch, hardware_switch_enable;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    hard_switch = 0;
                    hardware_switch_enable = 0;
                    GarraRexVMSSDK().TS_get_security_switch_status(ref hard_switch, ref hardware_switch_enable);
                    // The security switch is inverted: a hard_switch of 0 means locked, and any
                    // non-zero value means unlocked.
                    isLocked = !Convert.ToBoolean(hard_switch);
                    isEnabled = Convert.ToBoolean(hardware_switch_enable);
                    // The cache holds the last read values and is left as it was for back ends
                    // other than GarraRexVMS.
                    m_serverSecuritySwitchStatusSettings.isLocked = isLocked;
                    m_serverSecuritySwitchStatusSettings.isEnabled = isEnabled;
                    break;
                default:
                    break;
            }
        }
        public ArmDisarmMode GetArmDisarmMode()
        {
            short mode;
            int resultCode;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    mode = 0;
                    resultCode = 0;
                    // On a negative result, the error is logged and mode stays 0. The method then
                    // returns ArmDisarmMode cast from 0, and the caller cannot tell this from a
                    // real mode 0.
                    resultCode = (int)GarraRexVMSSDK().TS_get_arm_mode(ref mode);
                    if (resultCode < 0)
                        AsyncLogWriter.logError(this, "Error in TS_get_arm_mode, resultCode=" + resultCode);
                    return (ArmDisarmMode)mode;
                default:
                    // Back ends other than GarraRexVMS report Hardware mode without querying
                    // anything.
                    return ArmDisarmMode.Hardware;
            }
        }
        public bool GetArmScheduledEnabled()
        {
            short scheduleMode;
            int resultCode;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    scheduleMode = 0;
                    resultCode = 0;
                    // A failed read is logged and leaves scheduleMode at 0, so the method returns
                    // false, the same answer other back ends get.
                    resultCode = (int)GarraRexVMSSDK().TS_get_arm_schedule_state(ref scheduleMode);
                    if (resultCode < 0)
                        AsyncLogWriter.logError(this, "Error in TS_get_arm_schedule_state, resultCode=" + resultCode);
                    return Convert.ToBoolean(scheduleMode);
                default:
                    return false;
            }
        }
        public void DownloadPTZDriver(string local_path)
        {
            short resultCode;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    resultCode = 0;
                    AsyncLogWriter.logMessage(this, "Download PTZ driver from=" + local_path);
                    // The path is recorded before the download runs, so it is kept even when
                    // TS_download_ptz_driver returns a negative code.
                    m_lastDownloadedPTZDriverName = local_path;
                    resultCode = GarraRexVMSSDK().TS_download_ptz_driver(local_path);
                    if (resultCode < 0)
                        AsyncLogWriter.logError(this, "Error in DownloadPTZDriver, resultCode=" + resultCode);
                    break;
                default:
                    break;
            }
        }
        public void SetArmScheduledEnabled(bool enabled)
        {
            short resultCode;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    resultCode = 0;
                    // Convert.ToInt16 maps true to 1 and false to 0. Failures are only logged, and
                    // the caller receives no result.
                    resultCode = GarraRexVMSSDK().TS_set_arm_schedule_state(Convert.ToInt16(enabled));
                    if (resultCode < 0)
                        AsyncLogWriter.logError(this, "Error in SetArmScheduledEnabled, resultCode=" + resultCode);
                    break;
                default:
                    break;
            }
        }
        public void SetSoftwareArmStatus(bool isArmed)
        {
            short resultCode;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    resultCode = 0;
                    // As with the schedule setter, a negative result is logged, not returned.
                    resultCode = GarraRexVMSSDK().TS_set_software_arm_state(Convert.ToInt16(isArmed));
                    if (resultCode < 0)
                        AsyncLogWriter.logError(this, "Error in SetSoftwareArmStatus, resultCode=" + resultCode);
                    break;
                default:
                    break;
            }
        }
        //-----------------------------Drag n Drop--------------------------------
        public short AllowDragAndDrop
        {
            // Holds 1 when dropping is allowed and 0 otherwise. Setting the property directly
            // changes only the field and does not reach the SDK handle.
            get { return m_allowDragAndDrop; }
            set { m_allowDragAndDrop = value; }
        }
        public void SetAllowDragAndDrop(bool allow)
        {
            // Dropping is allowed only when requested and PTZ control is off: allow=true while PTZ
            // control is enabled still yields 0.
            short val = System.Convert.ToInt16((allow == true && m_isPTZControlEnabled == false ? 1 : 0));
            // The handle is written only when the value changes, so repeated calls with the same
            // outcome do nothing. For GarraRexVMSPlayback the field changes but no handle is
            // written.
            if (AllowDragAndDrop != val)
            {
                AllowDragAndDrop = val;
                switch (m_sdkType)
                {
                    case Type.GarraRexVMS:
                        GarraRexVMSSDK().nxm_allow_drop = AllowDragAndDrop;
                        break;
                    // TvtSdk, GarraRexOnvif and MPClient also write through the GarraRexVMSSDK()
                    // handle.
                    case Type.TvtSdk:
                        GarraRexVMSSDK().nxm_allow_drop = AllowDragAndDrop;
                        break;
                    case Type.GarraRexVMSPlayback:
                        break;
                    case Type.GarraRexOnvif:
                        GarraRexVMSSDK().nxm_allow_drop = AllowDragAndDrop;
                        break;
                    case Type.MPClient:
                        GarraRexVMSSDK().nxm_allow_drop = AllowDragAndDrop;
                        break;
                    default:
                        break;
                }
            }
        }
        //--------------------------Analog PTZ--------------------------------
        public bool GetIsPTZControlEnabled()
        {
            return m_isPTZControlEnabled;
        }
        public void SetIsPTZControlEnabled(bool enabled)
        {
            // The field must be set before SetAllowDragAndDrop runs because that method reads it.
            // Disabling PTZ control can re-allow dropping only once this field is already false.
            m_isPTZControlEnabled = enabled;
            SetAllowDragAndDrop(!enabled);
            // Turning PTZ control off also clears m_isPTZStarted; turning it on leaves
            // m_isPTZStarted as it was.
            if (enabled == false)
                m_isPTZStarted = false;
        }
        public void SetPTZWiper(int camIndex, bool start)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    // camIndex is 0-based and the SDK camera number is 1-based, so index 0 becomes
                    // camera 1. The (short) cast does not throw in the default unchecked context;
                    // values outside the short range wrap.
                    if (start)
                        GarraRexVMSSDK().TS_wiper_start((short)(camIndex + 1));
                    else
                        GarraRexVMSSDK().TS_wiper_stop((short)(camIndex + 1));
                    break;
                default:
                    break;
            }
        }
        public void SetPTZAddPatrol(int camIndex, int preset)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    // The camera is shifted to 1-based while preset passes through unchanged. Both
                    // go through (short) casts.
                    GarraRexVMSSDK().TS_add_patrol((short)(camIndex + 1), (short)preset);
                    break;
                default:
                    break;
            }
        }
        public void SetPTZDeletePatrol(int camIndex, int preset)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    // Uses the same camera numbering and casts as SetPTZAddPatrol.
                    GarraRexVMSSDK().TS_del_patrol((short)(camIndex + 1), (short)preset);
                    break;
                default:
                    break;
            }
        }
        public void SetPTZWasher(int camIndex, bool start)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    // Same 1-based camera numbering as SetPTZWiper.
                    if (start)
                        GarraRexVMSSDK().TS_washer_start((short)(camIndex + 1));
                    else
                        GarraRexVMSSDK().TS_washer_stop((short)(camIndex + 1));
                    break;
                default:
                    break;
            }
        }
        //-------------------On Screen Icons---------------------
        public void SetDisplayOSDIconList(GarraRexOnScreenIcon iconType,string location)
        {
            short resultCode=0;
            // Live and TVT use the live handle, playback uses the playback handle, and ONVIF or
            // unlisted types set nothing. The icon type is converted with Convert.ToInt16, which
            // throws for values outside the short range.
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    resultCode = GarraRexVMSSDK().TS_set_overlay_icon_list(System.Convert.ToInt16(iconType), location);
                    if (resultCode < 0 && resultCode != NxErrorNoPermission)
                        MelveTix.AsyncLogWriter.logError(this, "Error setting icon=" + resultCode);
                    break;
                case Type.GarraRexVMSPlayback:
                    resultCode = GarraRexVMSPlaybackSDK().TS_set_overlay_icon_list(System.Convert.ToInt16(iconType), location);
                    if (resultCode < 0 && resultCode != NxErrorNoPermission)
                        MelveTix.AsyncLogWriter.logError(this, "Error setting icon=" + resultCode);
                    break;
                case Type.TvtSdk:
                    resultCode = GarraRexVMSSDK().TS_set_overlay_icon_list(System.Convert.ToInt16(iconType), location);
                    if (resultCode < 0 && resultCode != NxErrorNoPermission)
                        MelveTix.AsyncLogWriter.logError(this, "Error setting icon=" + resultCode);
                    break;
                case Type.GarraRexOnvif:
                    break;
                default:
                    break;
            }
        }
        public void SetTVTDisaplyOSDIconPath(string path)
        {
            // With no TVT pack list, the path is dropped without any log.
            if (m_tvtSdkPackList != null)
                m_tvtSdkPackList.setIconPath(path);
        }
        /// <summary>
        /// Shows or hides one icon on one camera. Event icons (alarm, motion, vl, analytic, global)
        /// appear only while m_enableShowEventIconOnVideo is set, and their triggering flag also
        /// needs m_enableEventFlashingOnVideo. PTZ icons go to m_framePanelCtrl instead of the
        /// video overlay. Showing an icon sets its group's m_has flag, and a hide request for a
        /// group whose flag was never set makes no disable call.
        /// </summary>
        public void SetDisplayOSDIcon(bool visible, GarraRexOnScreenIcon iconType, int camIndex, int x, int y, bool isTriggering = false)
        {
            if (m_sdkType == Type.GarraRexVMS || m_sdkType == Type.GarraRexVMSPlayback || m_sdkType==Type.TvtSdk)
            {
                short resultCode = 0;
                if (visible)
                {
                    // needNewLocation marks event icons, which go through the show and flash
                    // settings below; other icons are enabled with isTriggering as given.
                    bool needNewLocation = false;
                    if (iconType == GarraRexOnScreenIcon.alarmTriggered32x32 || iconType == GarraRexOnScreenIcon.alarmTriggering32x32)
                    {
                        m_hasAlarmEventIcon = true;
                        needNewLocation = true;
                    }
                    else if (iconType == GarraRexOnScreenIcon.motionTriggered32x32 || iconType == GarraRexOnScreenIcon.motionTriggering32x32)
                    {
                        m_hasMotionEventIcon = true;
                        needNewLocation = true;
                    }
                    else if (iconType == GarraRexOnScreenIcon.vlTriggered32x32 || iconType == GarraRexOnScreenIcon.vlTriggering32x32)
                    {
                        m_hasVlEventIcon = true;
                        needNewLocation = true;
                    }
                    else if (iconType == GarraRexOnScreenIcon.analyticTriggered32x32 || iconType == GarraRexOnScreenIcon.analyticTriggering32x32)
                    {
                        // Analytic icons set m_hasVlEventIcon, the same flag as vl icons. Showing
                        // either group therefore lets hide requests for both groups through.
                        m_hasVlEventIcon = true;
                        needNewLocation = true;
                    }
                    else if (iconType == GarraRexOnScreenIcon.globalTriggered32x32 || iconType == GarraRexOnScreenIcon.globalTriggering32x32)
                    {
                        m_hasGlobalEventIcon = true;
                        needNewLocation = true;
                    }
                    else if (iconType == GarraRexOnScreenIcon.ptz32x32 || iconType == GarraRexOnScreenIcon.ptz32x32_enabled)
                    {
                        // PTZ icons never reach the overlay call or m_osdIconRect. The status goes
                        // to m_framePanelCtrl, marked enabled or not by icon type, and the method
                        // returns.
                        m_hasAnalogPTZIcon = true;
                        if (iconType == GarraRexOnScreenIcon.ptz32x32)
                        {
                            if (m_framePanelCtrl != null)
                                m_framePanelCtrl.SetPTZIconStatus(visible, false);
                        }
                        else if (iconType == GarraRexOnScreenIcon.ptz32x32_enabled)
                        {
                            if (m_framePanelCtrl != null)
                                m_framePanelCtrl.SetPTZIconStatus(visible, true);
                        }
                        return;
                    }
                    else if (iconType == GarraRexOnScreenIcon.digitalPtzZoomIn32x32 || iconType == GarraRexOnScreenIcon.digitalPtzRestore32x32)
                    {
                        // Digital PTZ and recording icons only record their flag and then take the
                        // plain enable path.
                        m_hasDigitialPTZIcon = true;
                    }
                    else if (iconType == GarraRexOnScreenIcon.recOn32x32 || iconType == GarraRexOnScreenIcon.recOff32x32 || iconType == GarraRexOnScreenIcon.recOnSc32x32 || iconType == GarraRexOnScreenIcon.recOffSc32x32 || iconType == GarraRexOnScreenIcon.sureRecOn32x32 || iconType == GarraRexOnScreenIcon.sureRecOff32x32 || iconType == GarraRexOnScreenIcon.sdRecOn32x32 || iconType == GarraRexOnScreenIcon.sdRecOff32x32)
                    {
                        m_hasRecordingStatusIcon = true;
                    }
                    if (needNewLocation == false)
                    {
                        // camIndex is shifted to 1-based, and the icon type fills both the second
                        // and third arguments. Convert.ToInt16 throws OverflowException if
                        // camIndex + 1, x or y is outside the short range.
                        if (this.m_sdkType == Type.GarraRexVMS)
                            resultCode = GarraRexVMSSDK().TS_enable_overlay_icon(System.Convert.ToInt16(camIndex + 1), System.Convert.ToInt16(iconType), System.Convert.ToInt16(iconType), System.Convert.ToInt16(x), System.Convert.ToInt16(y), isTriggering);
                        else if (this.m_sdkType == Type.GarraRexVMSPlayback)
                            resultCode = GarraRexVMSPlaybackSDK().TS_enable_overlay_icon(System.Convert.ToInt16(camIndex + 1), System.Convert.ToInt16(iconType), System.Convert.ToInt16(iconType), System.Convert.ToInt16(x), System.Convert.ToInt16(y), isTriggering);
                        else if (this.m_sdkType == Type.TvtSdk)
                            m_tvtSdkPackList.setIsEnableIcon(visible, iconType, camIndex, x, y, isTriggering);

                    }
                    else
                    {
                        // When event icons are turned off, a show request disables the icon
                        // instead, so a previously shown event icon is removed.
                        if (m_enableShowEventIconOnVideo)
                        {
                            // The triggering argument is true only when both isTriggering and
                            // m_enableEventFlashingOnVideo are true. For example,
                            // isTriggering=true with flashing off passes false.
                            if (this.m_sdkType == Type.GarraRexVMS)
                                resultCode = GarraRexVMSSDK().TS_enable_overlay_icon(System.Convert.ToInt16(camIndex + 1), System.Convert.ToInt16(iconType), System.Convert.ToInt16(iconType), System.Convert.ToInt16(x), System.Convert.ToInt16(y), isTriggering && m_enableEventFlashingOnVideo);
                            else if (this.m_sdkType == Type.GarraRexVMSPlayback)
                                resultCode = GarraRexVMSPlaybackSDK().TS_enable_overlay_icon(System.Convert.ToInt16(camIndex + 1), System.Convert.ToInt16(iconType), System.Convert.ToInt16(iconType), System.Convert.ToInt16(x), System.Convert.ToInt16(y), isTriggering && m_enableEventFlashingOnVideo);
                            else if (this.m_sdkType == Type.TvtSdk)
                                m_tvtSdkPackList.setIsEnableIcon(visible, iconType, camIndex, x, y, isTriggering && m_enableEventFlashingOnVideo);
                        }
                        else
                        {
                            if (this.m_sdkType == Type.GarraRexVMS)
                                resultCode = GarraRexVMSSDK().TS_disable_overlay_icon(System.Convert.ToInt16(camIndex + 1), System.Convert.ToInt16(iconType));
                            else if (this.m_sdkType == Type.GarraRexVMSPlayback)
                                resultCode = GarraRexVMSPlaybackSDK().TS_disable_overlay_icon(System.Convert.ToInt16(camIndex + 1), System.Convert.ToInt16(iconType));
                            else if (this.m_sdkType == Type.TvtSdk)
                                m_tvtSdkPackList.setIsEnableIcon(false, iconType, camIndex, x, y, isTriggering && m_enableEventFlashingOnVideo);
                        }
                    }
                    // The rectangle is stored at (x, y) with a fixed 24 by 24 size, even when the
                    // icon was just disabled because event icons are off. m_osdIconRect is indexed
                    // by the icon type's numeric value.
                    m_osdIconRect[System.Convert.ToInt16(iconType)].X = x;
                    m_osdIconRect[System.Convert.ToInt16(iconType)].Y = y;
                    m_osdIconRect[System.Convert.ToInt16(iconType)].Width = 24;
                    m_osdIconRect[System.Convert.ToInt16(iconType)].Height = 24;
                    if (resultCode < 0 && resultCode != NxErrorNoPermission)
                        MelveTix.AsyncLogWriter.logError(this, "Error setting icon=" + resultCode);
                }
                else
                {
                    // needFilter stays true unless the icon belongs to a group whose m_has flag
                    // was never set, and then no disable call is made. This method never clears
                    // the flags, so once a group has been shown, every later hide request for it
                    // goes through.
                    bool needFilter = true;
                    if (m_hasAlarmEventIcon == false)
                    {
                        if (iconType == GarraRexOnScreenIcon.alarmTriggered32x32 || iconType == GarraRexOnScreenIcon.alarmTriggering32x32)
                            needFilter = false;
                    }
                    if (m_hasMotionEventIcon == false)
                    {
                        if (iconType == GarraRexOnScreenIcon.motionTriggered32x32 || iconType == GarraRexOnScreenIcon.motionTriggering32x32)
                            needFilter = false;
                    }
                    if (m_hasVlEventIcon == false)
                    {
                        if (iconType == GarraRexOnScreenIcon.vlTriggered32x32 || iconType == GarraRexOnScreenIcon.vlTriggering32x32)
                            needFilter = false;
                    }
                    if (m_hasVlEventIcon == false)
                    {
                        if (iconType == GarraRexOnScreenIcon.analyticTriggered32x32 || iconType == GarraRexOnScreenIcon.analyticTriggering32x32)
                            needFilter = false;
                    }
                    if (m_hasGlobalEventIcon == false)
                    {
                        if (iconType == GarraRexOnScreenIcon.globalTriggered32x32 || iconType == GarraRexOnScreenIcon.globalTriggering32x32)
                            needFilter = false;
                    }
                    if (m_hasAnalogPTZIcon == false)
                    {
                        // A hide request for a PTZ icon goes to m_framePanelCtrl only when no PTZ
                        // icon was ever shown. Once m_hasAnalogPTZIcon is set, the request falls
                        // through to the overlay disable call and the rectangle reset.
                        if (iconType == GarraRexOnScreenIcon.ptz32x32 || iconType == GarraRexOnScreenIcon.ptz32x32_enabled)
                        {
                            needFilter = false;
                            if (m_framePanelCtrl != null)
                                m_framePanelCtrl.SetPTZIconStatus(false, false);
                            return;
                        }
                    }
                    if (m_hasDigitialPTZIcon == false)
                    {
                        if (iconType == GarraRexOnScreenIcon.digitalPtzRestore32x32 || iconType == GarraRexOnScreenIcon.digitalPtzZoomIn32x32)
                        {
                            needFilter = false;
                        }
                    }
                    if (m_hasRecordingStatusIcon == false)
                    {
                        if (iconType == GarraRexOnScreenIcon.recOn32x32 || iconType == GarraRexOnScreenIcon.recOff32x32 || iconType == GarraRexOnScreenIcon.recOnSc32x32 || iconType == GarraRexOnScreenIcon.recOffSc32x32 || iconType == GarraRexOnScreenIcon.sureRecOn32x32 || iconType == GarraRexOnScreenIcon.sureRecOff32x32 || iconType == GarraRexOnScreenIcon.sdRecOn32x32 || iconType == GarraRexOnScreenIcon.sdRecOff32x32)
                        {
                            needFilter = false;
                        }
                    }
                    if (needFilter)
                    {
                        // The TVT call passes visible, which is false on this path, so the pack
                        // list disables the icon.
                        if (this.m_sdkType == Type.GarraRexVMS)
                            resultCode = GarraRexVMSSDK().TS_disable_overlay_icon(System.Convert.ToInt16(camIndex + 1), System.Convert.ToInt16(iconType));
                        else if (this.m_sdkType == Type.GarraRexVMSPlayback)
                            resultCode = GarraRexVMSPlaybackSDK().TS_disable_overlay_icon(System.Convert.ToInt16(camIndex + 1), System.Convert.ToInt16(iconType));
                        else if (this.m_sdkType == Type.TvtSdk)
                            m_tvtSdkPackList.setIsEnableIcon(visible, iconType, camIndex, x, y, isTriggering && m_enableEventFlashingOnVideo);

                    }
                    // The rectangle is cleared to zero even when the disable call was skipped, so
                    // m_osdIconRect shows the icon as hidden either way.
                    m_osdIconRect[System.Convert.ToInt16(iconType)].X = 0;
                    m_osdIconRect[System.Convert.ToInt16(iconType)].Y = 0;
                    m_osdIconRect[System.Convert.ToInt16(iconType)].Width = 0;
                    m_osdIconRect[System.Convert.ToInt16(iconType)].Height = 0;
                    if (resultCode < 0 && resultCode != NxErrorNoPermission)
                        MelveTix.AsyncLogWriter.logError(this, "Error setting icon=" + resultCode);
                }
            }
            else if (m_sdkType == Type.GarraRexOnvif)
            {
                // For ONVIF, only showing a PTZ icon has any effect; hide requests and all other
                // icon types are ignored.
                if (visible)
                    if (iconType == GarraRexOnScreenIcon.ptz32x32)
                    {
                        if (m_framePanelCtrl != null)
                            m_framePanelCtrl.SetPTZIconStatus(visible, false);
                    }
                    else if (iconType == GarraRexOnScreenIcon.ptz32x32_enabled)
                    {
                        if (m_framePanelCtrl != null)
                            m_framePanelCtrl.SetPTZIconStatus(visible, true);
                    }
            }
            else if (m_sdkType == Type.MPClient)
            {
                // MPClient handles icons the same way as ONVIF: only showing a PTZ icon updates
                // m_framePanelCtrl.
                if (visible)
                {
                    if (iconType == GarraRexOnScreenIcon.ptz32x32)
                    {
                        if (m_framePanelCtrl != null)
                            m_framePanelCtrl.SetPTZIconStatus(visible, false);
                    }
                    else if (iconType == GarraRexOnScreenIcon.ptz32x32_enabled)
                    {
                        if (m_framePanelCtrl != null)
                            m_framePanelCtrl.SetPTZIconStatus(visible, true);
                    }
                }
            }
        }
        #endregion
    }
}
