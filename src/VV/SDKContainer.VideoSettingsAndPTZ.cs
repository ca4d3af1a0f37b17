using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RemoteController;

using CommonClass;
using MelveTix;


#region DEF_VID_SET

#if SLINK_CONTROLLER
using QuariRo;
#endif
#endregion
namespace VV
{ 
    public partial class SDKContainer
    {
        #region DEF_VID_SET
        private void SDKContainer_TS_on_external_cam_properties_with_cam_id_feature_id_received(object sender, AxMeldeLin._DGarraRex_VMSEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent e)
        {
            if (m_stateForCameraPropertiesForPTZ == PTZCameraPropertiesState.Requesting && e.feature_id == 19)
            {
                if (m_framePanelCtrl != null)
                {
                    m_framePanelCtrl.SetDisplayDPTZIcon(true);
                }
                m_stateForCameraPropertiesForPTZ = PTZCameraPropertiesState.Obtained;
                if (m_framePanelCtrl != null)
                    m_framePanelCtrl.setIsFinishCamPropertiesEventReceived();
                if (m_stateForCameraPropertiesForSpotControl == CameraPropertiesStateSpotControl.NoRequest)
                {
                    m_stateForCameraPropertiesForSpotControl = CameraPropertiesStateSpotControl.Requesting;
                    GarraRexVMSSDK().TS_req_external_camera_properties_with_cam_id_feature_id((ushort)m_camIndex, (ushort)57);
                }
            }
            else if (m_stateForCameraPropertiesForSpotControl == CameraPropertiesStateSpotControl.Requesting && e.feature_id == 57)
            {
                bool support = (GarraRexVMSSDK().TS_get_external_cam_feature_status((short)e.cam_id, (short)e.feature_id, (short)0) == 1 ? true : false);
                if (m_framePanelCtrl != null)
                    m_framePanelCtrl.SetSupportSpotControl(support);
                m_stateForCameraPropertiesForSpotControl = CameraPropertiesStateSpotControl.Obtained;
            }

            if (m_isRequestingVideoInfoForVideoSettings)
            {
                m_isRequestingVideoInfoForVideoSettings = false;
                if (m_onRequestExternalCamPropertiesReceivedEvent != null)
                    m_onRequestExternalCamPropertiesReceivedEvent(sender);
            }
        }

        public void SetExternalCamSpotControl(short camId, short mode, short operationId, Int64 x, Int64 y)
        {
            //|SPOT MODE|operation_id|x position|y position
            GarraRexVMSSDK().TS_set_external_cam_spot_control(camId,mode,operationId,(int)x,(int)y);
        }

        private void SDKContainer_TS_on_set_pa_setting_ack(object sender, AxMeldeLin._DGarraRex_VMSEvents_TS_on_set_pa_setting_ackEvent e)
        {
            if (m_onSetPASettingAck != null)
            {
                m_onSetPASettingAck(this, m_sdkIndex, e.is_success == 0 ? true : false);
            }
        }

        private void SDKContainer_TS_on_pa_setting_received(object sender, AxMeldeLin._DGarraRex_VMSEvents_TS_on_pa_setting_receivedEvent e)
        {
            m_currentAudioSetting.isSupportMultiPA = true;
            if (m_onPAChannelReceivedEvent != null)
                m_onPAChannelReceivedEvent(this, m_sdkIndex, e.max_pa_channel, e.select_pa_channel);
        }

        /// <summary>
        ///  Set video setting for RVC camera only, not support non-RVC camera.
        /// </summary>
        /// <param name="videoSettingsType"></param>
        /// <param name="camID"></param>
        /// <param name="value"></param>
        public void SetVideoSettings(VideoSettings.VideoSettingsTypes videoSettingsType, int camID, int value)
        {
            camID += 1;
            if (videoSettingsType == VideoSettings.VideoSettingsTypes.SensUpFeature)
            {
                GarraRexVMSSDK().TS_set_video_sense_up_feature_ex((ushort)camID, (ushort)value);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.AutoIrisSensitivity)
            {
                GarraRexVMSSDK().TS_set_video_auto_iris_sensitivity_ex((ushort)camID, (ushort)value);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.Brightness)
            {
                GarraRexVMSSDK().TS_set_video_brightness_ex((ushort)camID, (ushort)value);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.Contrast)
            {
                GarraRexVMSSDK().TS_set_video_contrast_ex((ushort)camID, (ushort)value);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.Saturation)
            {
                GarraRexVMSSDK().TS_set_video_saturation_ex((ushort)camID, (ushort)value);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.DayNightMode)
            {
                GarraRexVMSSDK().TS_set_daynight_control_ex((ushort)camID, (ushort)value);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.Exposure)
            {
                GarraRexVMSSDK().TS_set_video_exposure_ex((ushort)camID, (ushort)value);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.FlickerLessControl)
            {
                GarraRexVMSSDK().TS_set_flickerless_control_ex((ushort)camID, (ushort)value);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.IrisControl)
            {
                GarraRexVMSSDK().TS_set_iris_control_ex((ushort)camID, (ushort)value);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.Mirroring)
            {
                GarraRexVMSSDK().TS_set_mirror_control_ex((ushort)camID, (ushort)value);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.Sharpness)
            {
                GarraRexVMSSDK().TS_set_video_sharpness_ex((ushort)camID, (ushort)value);
            }
            else if (videoSettingsType == VideoSettings.VideoSettingsTypes.WhiteBalance)
            {
                GarraRexVMSSDK().TS_set_white_balance_ex((ushort)camID, (ushort)value);
            }
        }

        public void RequestExternalCamPropertiesForVideoSettingsEvent(int camIndex)
        {
            m_isRequestingVideoInfoForVideoSettings = true;
            GarraRexVMSSDK().TS_req_external_camera_properties_with_cam_id_feature_id((ushort)camIndex, (ushort)255);
        }
        #endregion

        public void SaveChangedSettings()
        {
            if (m_sdkType == Type.GarraRexVMS)
            {
                GarraRexVMSSDK().TS_save_change();
            }
        }

        public bool GetIsPTZAutoPanStarted(){return m_isPTZAutoPanStarted;}

        public void SetPTZToPatrol(int camIndex, int patrolID, bool start, PTZDwellLevel dWellLevel)
        {
            short ret = -1;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    if (start)
                    {
                        ret = GarraRexVMSSDK().nxp_patrol_start((short)(camIndex + 1), Convert.ToInt16(patrolID), (short)dWellLevel);
                        if (ret < 0)
                        {
                            MelveTix.AsyncLogWriter.logMessage(this, "Cannot patrol="+ret,
                                MelveTix.AsyncLogWriter.DebugFilterTypes.PTZ, MelveTix.AsyncLogWriter.DebugFilterLevels.ERROR);
                        }
                    }
                    else
                    {
                        GarraRexVMSSDK().nxp_patrol_stop((short)(camIndex + 1));
                    }
                    break;
                case Type.TvtSdk:
                    TvtSdkPackList.TvtPack pack = GetTvtPack(m_tvtSdkPackList);
                    if (pack != null)
                    {
                        int returnCode = pack.mTvtSdk.callPTZPatrol(camIndex, start ? 22 : 23, start ? patrolID - 1 : patrolID);

                        if (returnCode < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "callPTZPatrol-kPtzPatrolRun,  resultCode=" + returnCode);
                        }
                    }
                    break;
            }
        }

        public void GetPTZSupportFeature(int camIndex, int type,int subCode, int subType , ref bool supportFeature)
        {            
            try
            {
                if (m_sdkType == Type.GarraRexVMS)
                {
                    supportFeature = true;
                    short returnValue = GarraRexVMSSDK().TS_get_ptz_is_support((short)type, (short)subCode, (short)subType);

                    if (returnValue == 1)
                    {
                        supportFeature = true;
                    }
                    else
                        supportFeature = false;
                }
            }
            catch
            {
                supportFeature = true;
            }
        }

        public void SetPTZToIris(int camIndex, bool isIrisOpen, bool start)
        {
            if (m_sdkType == Type.GarraRexVMS)
            {
                if (start)
                {
                    GarraRexVMSSDK().nxp_iris_start((short)(camIndex + 1), Convert.ToInt16(isIrisOpen ? 0 : 1));
                }
                else
                {
                    GarraRexVMSSDK().nxp_iris_stop((short)(camIndex + 1));
                }
            }
            else if (m_sdkType == Type.TvtSdk)
            {

                TvtSdkPackList.TvtPack tvtPack = GetTvtPack(m_tvtSdkPackList);
                if (tvtPack != null)
                {
                    if (start)
                    {
                        int returnCode = tvtPack.mTvtSdk.setPTZContol(camIndex, isIrisOpen ? 13 : 14, 4);
                        if (returnCode < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "isIrisOpen="+isIrisOpen+",returnCode="+returnCode);
                        }
                    }
                    else
                    {
                        tvtPack.mTvtSdk.setPTZContol(camIndex, 0, 4);
                    }
                }
            }
        }

        public void SetPTZToFocus(int camIndex , bool isFocusNear , bool start )
        {
            if (this.m_sdkType == Type.GarraRexVMS)
            {
                if (start)
                {
                    GarraRexVMSSDK().nxp_focus_start((short)(camIndex + 1), Convert.ToInt16(isFocusNear ? 0 : 1));
                }
                else
                {
                    GarraRexVMSSDK().nxp_focus_stop((short)(camIndex + 1));
                }
            }
            else if (m_sdkType == Type.TvtSdk)
            {

                TvtSdkPackList.TvtPack tvtPack = GetTvtPack(m_tvtSdkPackList);
                if (tvtPack != null)
                {
                    if (start)
                    {
                        int returnCode = tvtPack.mTvtSdk.setPTZContol(camIndex, isFocusNear ? 9 : 10, 4);
                        if (returnCode < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "isFocusNear=" + isFocusNear + ",returnCode=" + returnCode);
                        }
                    }
                    else
                    {
                        tvtPack.mTvtSdk.setPTZContol(camIndex, 0, 4);
                    }
                }
            }
        }

        public void SetPTZToTour(int camIndex, bool start, PTZSpeed ptzSpeed)
        {
            if (m_sdkType == Type.TvtSdk)
            {
                TvtSdkPackList.TvtPack tvtPack = GetTvtPack(m_tvtSdkPackList);
                if (tvtPack != null)
                {                   
                    tvtPack.mTvtSdk.setPTZTrack(camIndex, start ? 25 : 26);
                }
            }
        }

        public void SetTvtProgramPatrol(int camIndex , int comboBoxJNPatrolIndex , List<int> presetIdx , List<int> dwellSpeedIdx , List<int> dwellTimeIdx)
        {
            if (m_sdkType == Type.TvtSdk)
            {
                TvtSdkPackList.TvtPack tvtPack = GetTvtPack(m_tvtSdkPackList);
                if (tvtPack != null)
                {             
                    int returnCode = 0;
                    if (GetIsMPUsingTvtSdk())
                    {
                        returnCode = tvtPack.mTvtSdk.setPTZPatrol(camIndex, comboBoxJNPatrolIndex + 1, presetIdx.ToArray(), dwellSpeedIdx.ToArray(), dwellTimeIdx.ToArray(), presetIdx.Count);
                    }
                    else
                    {
                        returnCode = tvtPack.mTvtSdk.setPTZPatrol(camIndex, comboBoxJNPatrolIndex, presetIdx.ToArray(), dwellSpeedIdx.ToArray(), dwellTimeIdx.ToArray(), presetIdx.Count);
                    }
                    if (returnCode < 0)
                    {
                        MelveTix.AsyncLogWriter.logError(this, "setPTZPatrol, returnCode=" + returnCode);
                    }
                }
            }
        }

        public void SetPTZToAutoPan(int camIndex, bool start, PTZSpeed ptzSpeed)
        {
            if (m_sdkType == Type.GarraRexVMS)
            {
                m_isPTZAutoPanStarted = start;
                if (start)
                {
                    GarraRexVMSSDK().nxp_auto_pan_start((short)(camIndex + 1), (short)ptzSpeed);
                }
                else
                {
                    GarraRexVMSSDK().nxp_auto_pan_stop((short)(camIndex + 1));
                }
            }
            else if (m_sdkType == Type.TvtSdk)
            {
                TvtSdkPackList.TvtPack tvtPack = GetTvtPack(m_tvtSdkPackList);
                if (tvtPack != null)
                {
                    tvtPack.mTvtSdk.callPTZAutoScan(camIndex, start ? 29 : 30);
                }
            }
        } 

        public void SetPTZToZoomInOrOut(int camIndex, bool isZoomIn, bool start)
        {
            short ret = 0;
            m_isPTZStarted = start;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    if (start)
                    {
                        ret = GarraRexVMSSDK().nxp_zoom_start((short)(camIndex + 1), (short)(isZoomIn ? 0 : 1));
                        if (ret < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "Cannot set ptz to zoomin or out=" + ret,
                                MelveTix.AsyncLogWriter.DebugFilterTypes.PTZ, MelveTix.AsyncLogWriter.DebugFilterLevels.ERROR);
                            return;
                        }
                    }
                    else
                    {
                        GarraRexVMSSDK().nxp_zoom_stop((short)(camIndex + 1));
                    }
                    break;
                case Type.GarraRexOnvif:
                    m_onvifInterfaceManagerEx.SetPTZToZoomInOrOut(start, isZoomIn, CommonClass.DllInterface.PTZSpeed.Fast);
                    break;
                case Type.MPClient:
                    m_mpClientManager.SetPTZToZoomInOrOut(start, isZoomIn, CommonClass.DllInterface.PTZSpeed.Fast);
                    break;
                case Type.TvtSdk:
                    TvtSdkPackList.TvtPack tvtPack = GetTvtPack(m_tvtSdkPackList);
                    if (tvtPack != null)
                    {
                        if (start)
                        {
                            ret = (short)tvtPack.mTvtSdk.setPTZContol(camIndex, isZoomIn ? 11 : 12, 4);
                        }
                        else
                        {
                            ret = (short)tvtPack.mTvtSdk.setPTZContol(camIndex, 0, 4);
                        }

                        if (ret < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "Cannot set TVT ptz to zoomin or out=" + ret,
                                MelveTix.AsyncLogWriter.DebugFilterTypes.PTZ, MelveTix.AsyncLogWriter.DebugFilterLevels.ERROR);
                        }
                    }
                    break;
            } 
        }
  

        public int ConvertPTZSpeedToTvtPTZSpeed(PTZSpeed speed)
        {
            int ret = 4;
            switch (speed)
            {
                case PTZSpeed.VerySlow://Speed 1
                    ret = 1;
                    break;
                case PTZSpeed.Slow://Speed 3
                    ret = 3;
                    break;
                case PTZSpeed.Medium://Speed 4
                    ret = 4;
                    break;
                case PTZSpeed.Fast://Speed 6
                    ret = 6;
                    break;
                case PTZSpeed.VeryFast://Speed 8
                    ret = 8;
                    break;
            }
            return ret;
        }


        public void SetPTZToADirection(int camIndex, PTZCursorType type, PTZSpeed speed)
        {
            m_isPTZStarted = true;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    GarraRexVMSSDK().nxp_pan_tilt_start((short)(camIndex + 1), (short)type, (short)speed);
                    break;
                case Type.GarraRexVMSPlayback:
                    break;
                case Type.GarraRexOnvif:
                    m_onvifInterfaceManagerEx.SetPTZToADirection((CommonClass.DllInterface.PTZPanTiltType)type, (CommonClass.DllInterface.PTZSpeed)speed);
                    break;
                case Type.TvtSdk:
                    TvtSdkPackList.TvtPack tvtPack = GetTvtPack(m_tvtSdkPackList);
                    if (tvtPack != null)
                    {
                        int command = 1;

                        switch (type)
                        {
                            case PTZCursorType.Left:
                                command = 1;
                                m_tvtSdkPackList.mDisplayMod.panVideo(0.1f * 1, 0);
                                break;
                            case PTZCursorType.Right:
                                command = 2;
                                m_tvtSdkPackList.mDisplayMod.panVideo(-0.1f * 1, 0);
                                break;
                            case PTZCursorType.Top:
                                command = 3;
                                m_tvtSdkPackList.mDisplayMod.panVideo(0, 0.1f * 1);
                                break;
                            case PTZCursorType.Down:
                                command = 4;
                                m_tvtSdkPackList.mDisplayMod.panVideo(0, -0.1f * 1);
                                break;
                            case PTZCursorType.LeftUp:
                                command = 5;
                                break;
                            case PTZCursorType.LeftDown:
                                command = 6;
                                break;
                            case PTZCursorType.RightUp:
                                command = 7;
                                break;
                            case PTZCursorType.RightDown:
                                command = 8;
                                break;
                        }
                        
                        int returnCode = tvtPack.mTvtSdk.setPTZContol(camIndex, command, ConvertPTZSpeedToTvtPTZSpeed(speed));
                        if (returnCode < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "setPTZContol PTZ, error=" + returnCode,
                MelveTix.AsyncLogWriter.DebugFilterTypes.PTZ, MelveTix.AsyncLogWriter.DebugFilterLevels.ERROR);
                        }
                    }
                    break;
                case Type.MPClient:
                    m_mpClientManager.SetPTZToADirection((CommonClass.DllInterface.PTZPanTiltType)type, (CommonClass.DllInterface.PTZSpeed)speed);
                    break;
            }
        }

        public void SetPTZStop(int camIndex)
        {
            m_isPTZStarted = false;
            switch (m_sdkType)
            {
                default:
                    break;
                case Type.GarraRexVMS:
                    GarraRexVMSSDK().nxp_pan_tilt_stop((short)(camIndex + 1));
                    break;
                case Type.GarraRexOnvif:
                    m_onvifInterfaceManagerEx.SetPTZStop();
                    break;
                case Type.MPClient:
                    m_mpClientManager.SetPTZStop();
                    break;
                case Type.TvtSdk:
                    TvtSdkPackList.TvtPack tvtPack = GetTvtPack(m_tvtSdkPackList);
                    if (tvtPack != null)
                    {
                        int returnCode = tvtPack.mTvtSdk.setPTZContol(camIndex, 0, 4);
                        if (returnCode < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "setPTZContol kPtzStop, error="+returnCode,
                MelveTix.AsyncLogWriter.DebugFilterTypes.PTZ, MelveTix.AsyncLogWriter.DebugFilterLevels.ERROR);
                        }
                    }
                    break;
                case Type.GarraRexVMSPlayback:
                    break;
            }
        }
        private void GetPTZStatus(ref short status, ref string protocolCode)
        {
            if (m_sdkType == Type.GarraRexVMS)
            {
                GarraRexVMSSDK().nxp_get_ptz_status(ref status, ref protocolCode);
            }
        }

        public void GetPTZState(int camIdx,ref bool isSupported)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    {
                        short status = -1;
                        string protocolCode = "NO PTZ DRIVER";
                        bool isChecked = false;

                        GetPTZStatus(ref status, ref  protocolCode);
                        if (status == -2)
                        {
                            return;
                        }
                        else if (status == -1)
                        {
                            return;
                        }


                        short state = -1;
                        GarraRexVMSSDK().nxp_get_ptz_cam_state((short)camIdx, ref state);
                        if (state == 0)
                            isChecked = true;
                        else
                            isChecked = false;
                        isSupported = isChecked;
                    }
                    break;
                case Type.GarraRexOnvif:
                    isSupported = m_isDllSupportPTZCam;
                    break;
                case Type.MPClient:
                    isSupported = m_isDllSupportPTZCam;
                    break;
                case Type.TvtSdk:
                    {
                        isSupported = true;
                    }
                    break;
                case Type.GarraRexVMSPlayback:
                    break;
                default:
                    break;
            }
        }

        #region DEF_P_P_AUX_CTRL
        public void SetPTZAuxSetting(int camIdx, int auxIdx, bool isMouseUp)
        {
            switch (m_sdkType)
            {
                default:
                    break;
                case Type.GarraRexVMS:
                    {
                        GarraRexVMSSDK().TS_ptz_aux_cmd_send((short)camIdx, (short)auxIdx, Convert.ToInt16(!isMouseUp));
                    }
                    break;
                case Type.TvtSdk:
                    if (auxIdx == 1)
                    {
                        if (GetIsMPUsingTvtSdk())
                        {
                            PresetPointClick(camIdx, 95, PresetControlTypes.Recall);
                        }
                        else
                        {
                            PresetPointClick(camIdx, 57, PresetControlTypes.Recall);
                        }
                    }
                    break;
            }
        }

        public void GetPTZAuxName(int camIdx, int auxIdx, ref string name)
        {
            GarraRexVMSSDK().TS_get_ptz_aux_name((short)camIdx, (short)auxIdx, ref name);
        }
        #endregion

        public void ChangeSwitchStatus(int switchID, bool isCheck)
        {
            switch (m_sdkType)
            {
                default:
                    break;
                case Type.GarraRexVMS:
                    {
                        switch (switchID)
                        {
                            default:
                                break;
                            case 1:
                                GarraRexVMSSDK().nx_switch1 = isCheck ? (short)1 : (short)0;
                                break;
                            case 2:
                                GarraRexVMSSDK().nx_switch2 = isCheck ? (short)1 : (short)0;
                                break;
                            case 3:
                                GarraRexVMSSDK().nx_switch3 = isCheck ? (short)1 : (short)0;
                                break;
                            case 4:
                                GarraRexVMSSDK().nx_switch4 = isCheck ? (short)1 : (short)0;
                                break;
                            case 5:
                                GarraRexVMSSDK().nx_switch5 = isCheck ? (short)1 : (short)0;
                                break;
                            case 6:
                                GarraRexVMSSDK().nx_switch6 = isCheck ? (short)1 : (short)0;
                                break;
                            case 7:
                                GarraRexVMSSDK().nx_switch7 = isCheck ? (short)1 : (short)0;
                                break;
                            case 8:
                                GarraRexVMSSDK().nx_switch8 = isCheck ? (short)1 : (short)0;
                                break;
                            case 9:
                                GarraRexVMSSDK().nx_switch9 = isCheck ? (short)1 : (short)0;
                                break;
                            case 10:
                                GarraRexVMSSDK().nx_switch10 = isCheck ? (short)1 : (short)0;
                                break;
                            case 11:
                                GarraRexVMSSDK().nx_switch11 = isCheck ? (short)1 : (short)0;
                                break;
                            case 12:
                                GarraRexVMSSDK().nx_switch12 = isCheck ? (short)1 : (short)0;
                                break;
                            case 13:
                                GarraRexVMSSDK().nx_switch13 = isCheck ? (short)1 : (short)0;
                                break;
                            case 14:
                                GarraRexVMSSDK().nx_switch14 = isCheck ? (short)1 : (short)0;
                                break;
                            case 15:
                                GarraRexVMSSDK().nx_switch15 = isCheck ? (short)1 : (short)0;
                                break;
                            case 16:
                                GarraRexVMSSDK().nx_switch16 = isCheck ? (short)1 : (short)0;
                                break;
                            case 17:
                                GarraRexVMSSDK().nx_switch17 = isCheck ? (short)1 : (short)0;
                                break;
                            case 18:
                                GarraRexVMSSDK().nx_switch18 = isCheck ? (short)1 : (short)0;
                                break;
                            case 19:
                                GarraRexVMSSDK().nx_switch19 = isCheck ? (short)1 : (short)0;
                                break;
                            case 20:
                                GarraRexVMSSDK().nx_switch20 = isCheck ? (short)1 : (short)0;
                                break;
                            case 21:
                                GarraRexVMSSDK().nx_switch21 = isCheck ? (short)1 : (short)0;
                                break;
                            case 22:
                                GarraRexVMSSDK().nx_switch22 = isCheck ? (short)1 : (short)0;
                                break;
                            case 23:
                                GarraRexVMSSDK().nx_switch23 = isCheck ? (short)1 : (short)0;
                                break;
                            case 24:
                                GarraRexVMSSDK().nx_switch24 = isCheck ? (short)1 : (short)0;
                                break;
                            case 25:
                                GarraRexVMSSDK().nx_switch25 = isCheck ? (short)1 : (short)0;
                                break;
                            case 26:
                                GarraRexVMSSDK().nx_switch26 = isCheck ? (short)1 : (short)0;
                                break;
                            case 27:
                                GarraRexVMSSDK().nx_switch27 = isCheck ? (short)1 : (short)0;
                                break;
                            case 28:
                                GarraRexVMSSDK().nx_switch28 = isCheck ? (short)1 : (short)0;
                                break;
                            case 29:
                                GarraRexVMSSDK().nx_switch29 = isCheck ? (short)1 : (short)0;
                                break;
                            case 30:
                                GarraRexVMSSDK().nx_switch30 = isCheck ? (short)1 : (short)0;
                                break;
                            case 31:
                                GarraRexVMSSDK().nx_switch31 = isCheck ? (short)1 : (short)0;
                                break;
                            case 32:
                                GarraRexVMSSDK().nx_switch32 = isCheck ? (short)1 : (short)0;
                                break;
                        }

                    }
                    break;
                case Type.GarraRexOnvif:
                    {
                        m_onvifInterfaceManagerEx.SetRelayStatus(switchID - 1, isCheck);
                    }
                    break;
                case Type.MPClient:
                    {
                        m_mpClientManager.SetRelayStatus(switchID - 1, isCheck);
                    }
                    break;
                case Type.TvtSdk:
                    {
                        TvtSdkPackList.TvtPack tvtPack = GetTvtPack(m_tvtSdkPackList);
                        if (tvtPack != null)
                        {
                            tvtPack.mTvtSdk.setManualAlarm(switchID, isCheck);
                        }
                    }
                    break;
                case Type.GarraRexVMSPlayback:
                    break;
            }
        }

        /// <summary>
        /// RVC only, not support non-RVC camera
        /// </summary>
        /// <param name="featureCode"></param>
        /// <returns></returns>
        public bool GetIsSupportFeature(int featureCode)
        {
            try
            {
                short value = 0;
                switch (m_sdkType)
                {
                    case Type.GarraRexVMS:
                        GarraRexVMSSDK().TS_get_is_support_feature(featureCode, ref value);
                        return Convert.ToBoolean(value);
                    case Type.GarraRexVMSPlayback:
                        GarraRexVMSPlaybackSDK().TS_get_is_support_feature(featureCode, ref value);
                        return Convert.ToBoolean(value);
                    default:
                        break;
                }
            }
            catch
            {
            }
            return false;
        }
        #region DEF_ALARM_AND_RLY_CTRL
        private int GetMaxNumOfSwitches(AxMeldeLin.AxGarraRex_VMS handle)
        {
            //0 is not supported
            //1 is supported
            short supportState = 0;

            handle.TS_get_is_support_feature(FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.Support32RelayChannel), ref supportState);
            if (Convert.ToBoolean(supportState))
                return 32;
            handle.TS_get_is_support_feature(FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.Support16RelayChannel), ref supportState);
            if (Convert.ToBoolean(supportState))
                return 16;
            handle.TS_get_is_support_feature(FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.Support12RelayChannel), ref supportState);
            if (Convert.ToBoolean(supportState))
                return 12;
            handle.TS_get_is_support_feature(FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.Support9RelayChannel), ref supportState);
            if (Convert.ToBoolean(supportState))
                return 9;
            handle.TS_get_is_support_feature(FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.Support8RelayChannel), ref supportState);
            if (Convert.ToBoolean(supportState))
                return 8;
            handle.TS_get_is_support_feature(FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.Support6RelayChannel), ref supportState);
            if (Convert.ToBoolean(supportState))
                return 6;
            handle.TS_get_is_support_feature(FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.Support4RelayChannel), ref supportState);
            if (Convert.ToBoolean(supportState))
                return 4;
            handle.TS_get_is_support_feature(FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.Support2RelayChannel), ref supportState);
            if (Convert.ToBoolean(supportState))
                return 2;
            handle.TS_get_is_support_feature(FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.Support1RelayChannel), ref supportState);
            if (Convert.ToBoolean(supportState))
                return 1;

            return 0;
        }
        #endregion
    }
}
