using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using MelveTix;
using CalroZa;

namespace VV
{
    /// <summary>
    /// This class manages the instances of SDKContainer.
    /// </summary>
    public partial class ConnectionManager : IDisposable
    {
        #region Access to event manager

        //This function clears the event from the specified site.
        public void ClearEvent(int sdkIndex)
        {
            // Only sites whose highest event status is above Normal are cleared. This keeps a
            // clear-alarm operation from being logged when no alarm is active.
            if (sdkIndex != Global.SDK_INDEX_NOT_FOUND && m_eventManager.GetHighestEventStatus(sdkIndex) != FenriNia.FenriNia.EventStatus.Normal) //Cant clear if there is no alarm
            {
                // The user operation is logged before the clear is sent to the container, so the
                // audit entry exists even if the clear fails.
                m_ic.LogUserOperation(GarraRex.Objects.UserOperation.ClearAlarm, m_siteTreeViewManager.GetSiteName(m_sdkContainer[sdkIndex].SiteID));
                AsyncLogWriter.logMessage(this, Convert.ToString(m_unitType) + "->SDK[" + sdkIndex.ToString() + "]" + " Clear event");
                m_sdkContainer[sdkIndex].ClearEvent();
            }
        }

        //This function returns the index following the specified index.
        public int GetSDKIndexOfNextSiteWithSpecifiedEvent(FenriNia.FenriNia.EventTypes eventType,int currentIdx)
        {            
          // This steps to the next index without regard to eventType, and without bounds or
          // wraparound.
          return currentIdx+1;
        }

        #endregion

        #region Access to SDK

        /// <summary>
        /// This function returns true if feature is supported by specified SDK container.
        /// </summary>
        /// <param name="sdkIndex">Specified SDK container index.</param>
        /// <param name="featureCode">Specified feature number.</param>
        /// <returns></returns>
        public bool GetIsSupportFeature(int sdkIndex, Int32 featureCode)
        {
            bool isSupported = false;

            if (sdkIndex != Global.SDK_INDEX_NOT_FOUND)
            {
                isSupported = m_sdkContainer[sdkIndex].GetIsSupportFeature(featureCode);  //For checking the various Features supported 
            }

            return isSupported;
        }

        /// <summary>
        /// This function returns the Video Settings.
        /// </summary>
        /// <param name="videoSettingsType">Specified VideoSettings type.</param>
        /// <param name="sdkIndex">Specified SDK container index.</param>
        /// <param name="camIndex">Specified camera index.</param>
        /// <returns></returns>
        public VideoSettings GetVideoSettings(VideoSettings.VideoSettingsTypes videoSettingsType, int sdkIndex, ushort camIndex)
        {
            VideoSettings videoSettings = new VideoSettings(VideoSettings.VideoSettingsTypes.None);

            if (sdkIndex != Global.SDK_INDEX_NOT_FOUND)
            {
                videoSettings = m_sdkContainer[sdkIndex].GetVideoSettings(videoSettingsType, camIndex);
            }

            return videoSettings;
        }

        /// <summary>
        /// This function is for SET Video Settings
        /// </summary>
        /// <param name="sdkIndex"></param>
        /// <param name="videoSettingsType"></param>
        /// <param name="value"></param>
        public void SetVideoSettings(int sdkIndex, VideoSettings.VideoSettingsTypes videoSettingsType, int camID, int value)
        {
            if (sdkIndex != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIndex].SetVideoSettings(videoSettingsType, camID, value);
            }
        }

        /// <summary>
        /// Requests the external camera properties for video settings.
        /// </summary>
        /// <param name="sdkIndex"></param>
        /// <param name="camID"></param>
        public void RequestExternalCamPropertiesEvent(int sdkIndex, int camID)
        {
            if (sdkIndex != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIndex].RequestExternalCamPropertiesForVideoSettingsEvent(camID);
            }
        }

        /// <summary>
        /// Save changed settings for current camera.
        /// </summary>
        /// <param name="sdkIndex">The Sdk Index.</param>
        public void SaveChangedSettings(int sdkIndex)
        {
            if (sdkIndex != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIndex].SaveChangedSettings();
            }
        }

		/// <summary>
		/// Trigger Switch Status
		/// </summary>
		/// <param name="sdkIdx"></param>
		/// <param name="switchID"></param>
		/// <param name="isCheck"></param>
		public void SwitchClickEvent(int sdkIdx, int switchID, bool isCheck)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].ChangeSwitchStatus(switchID, isCheck);
            }
        }

        public void ReloadPTZDriver(string siteID)
        {
            // Monitor.Enter and Exit in try/finally work the same way as lock here. The
            // mapping-table lock is released even if an ID conversion throws.
            Monitor.Enter(m_lockMappingTableReadWrite);

            try
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection sdkConnection = m_sdkConnectionInfoList[i];

                    // Site IDs are compared as integers, so "007" and "7" match. A non-numeric ID
                    // throws out of the loop.
                    if (!string.IsNullOrEmpty(sdkConnection.CurrentSiteID) && sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connected
                        && ((Convert.ToInt32(sdkConnection.CurrentSiteID) == Convert.ToInt32(siteID))))
                    {
                        // Every connected container showing this site reloads its driver, not only
                        // the first one found.
                        m_sdkContainer[sdkConnection.SDKIndex].ReloadPTZDriver();
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lockMappingTableReadWrite);
            }
        }

        /// <summary>
        /// This function checks whether all PTZ cameras on specified sdk need PTZ manual control buttons control.
        /// </summary>
        /// <param name="sdkIdx">Specified SDK container index.</param>
        /// <param name="isSupported">Whether it's supported</param>
        public void GetIsPTZCamera(int sdkIdx, int camIdx, ref bool isSupported)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].GetPTZState(camIdx, ref isSupported);   //For checking the PTZ Supported or not
            }
        }

        /// <summary>
        /// Switch Status value
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="siteID"></param>
        public void GetSwitchStatus(int sdkIdx, string siteID)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].GetIniSwitchesState();
            }
        }

        /// <summary>
        /// Specifies that the operator has selected the preset point.
        /// </summary>
        /// <param name="sdkIdx">Specified SDK container index.</param>
        /// <param name="camIdx">Specified camera index.</param>
        /// <param name="presetId">Specified preset id.</param>
        public void PresetPointClickEvent(int sdkIdx, int camIdx, int presetId, SDKContainer.PresetControlTypes presetControlType)
        {
            //Invoke SDK function to move specified camera to specified preset location

            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].PresetPointClick(camIdx, presetId, presetControlType);
            }
        }

        /// <summary>
        /// This function returns the arm/dis-arm status.
        /// </summary>
        /// <param name="sdkIdx">Specified SDK index.</param>
        /// <param name="is_armed">Arm/dis-arm status.</param>
        public void GetArmDisArmStatus(int sdkIdx, ref bool is_armed)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].GetArmDisarmStatus(ref is_armed);
            }
        }

		/// <summary>
		/// This function returns the arm/dis-arm status and enabled.
		/// </summary>
		/// <param name="sdkIdx"></param>
		/// <param name="isArmed"></param>
		/// <param name="isEnabled"></param>
		public void GetArmDisArmStatus(int sdkIdx, ref bool isArmed, ref bool isEnabled)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].GetArmDisarmStatus(ref isArmed, ref isEnabled);
            }
        }

		/// <summary>
		/// This function returns the security switch status.
		/// </summary>
		/// <param name="sdkIdx"></param>
		/// <param name="isLocked"></param>
		/// <param name="isEnabled"></param>
		public void GetSecuritySwitchStatus(int sdkIdx, ref bool isLocked, ref bool isEnabled)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].GetSecuritySwitchStatus(ref isLocked, ref isEnabled);
            }
        }

		/// <summary>
		/// This function returns the arm disarm mode.
		/// </summary>
		/// <param name="sdkIdx"></param>
		/// <returns></returns>
		public SDKContainer.ArmDisarmMode GetArmDisarmMode(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIdx].GetArmDisarmMode();
            }

            // An unknown index reports hardware mode as its default.
            return SDKContainer.ArmDisarmMode.Hardware; //return SDKContainer.ArmDisarmMode.Hardware for default invalid sdkIdx.
        }

        /// <summary>
        /// This function returns arm disarm scheduled enabled
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <returns></returns>
        public bool GetArmScheduledEnabled(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIdx].GetArmScheduledEnabled();
            }

            return false;
        }

        /// <summary>
        /// This function sets the arm disarm scheduled enabled.
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="isEnabled"></param>
        public void SetArmScheduledEnabled(int sdkIdx, bool isEnabled)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetArmScheduledEnabled(isEnabled);
            }
        }


		public void DownloadPTZDriver(int sdkIdx, string local_path)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].DownloadPTZDriver(local_path);
            }

        }
        /// <summary>
        /// This function constructs the global request, and puts it into task queue.
        /// </summary>
        /// <param name="sdkIdx">Specified SDK container index.</param>
       public void GlobalRequest(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].GlobalRequest();
            }
        }

        /// <summary>
        /// This function sets the frame rate.
        /// If UnitType is Live, the frame rate must be set to all sdk.
        /// For the other unit types, it should not be set to all sdk.
        /// </summary>
        /// <param name="frameRate">Specified the frame rate value.</param>
        public void setFrameRate(int frameRate)
        {
            // Under the other unit types the frame rate is left untouched, because it must not be
            // pushed to every container.
            if (m_unitType == UnitTypes.Live)
            {
                for (int i = 0; i < m_sdkContainer.Length; i++)
                {
                    // Here every slot of the container array is dereferenced, so all slots must be
                    // populated when the unit type is Live.
                    m_sdkContainer[i].SetFrameRate((short)frameRate);
                }
            }
        }

        /// <summary>
        /// This function sets the temporary throughput rate.
        /// </summary>
        /// <param name="throughput">The temporary throughput rate.</param>
        public void SetTempThroughput(int sdkIdx,int throughput)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetTempThroughput(throughput);
            }
        }

        /// <summary>
        /// This function sets the software arm status. 
        /// The requirement of 117XST. 
        /// </summary>
        /// <param name="sdkIdx">Specified the SDK Index.</param>
        /// <param name="isArmed">Specified the arm status.</param>
        public void SetSoftwareArmStatus(int sdkIdx, bool isArmed)
        {

            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetSoftwareArmStatus(isArmed);
            }
        }

        /// <summary>
        /// This function sends the command to stop the PTZ operation.
        /// </summary>
        /// <param name="sdkIdx"></param>
        public void SetPTZStop(int sdkIdx, int camIndex)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetPTZStop(camIndex);
            }
        }

        /// <summary>
        /// This function sets PTZ auxiliaries.
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="camIdx"></param>
        /// <param name="auxIdx"></param>
        /// <param name="isMouseUp"></param>
        public void SetPTZAuxSetting(int sdkIdx, int camIdx, int auxIdx, bool isMouseUp)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetPTZAuxSetting(camIdx, auxIdx, isMouseUp);
            }
        }

        public void GetPTZAuxName(int sdkIdx, int camIdx, int auxIdx, ref string name)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].GetPTZAuxName(camIdx, auxIdx, ref name);
            }
        }

        /// <summary>
        /// This function controls the PTZToPatrol.
        /// Start or Stop individual patrol resources can be controlled.
        /// Individual patrol are performed in its status position and turns off the existing position to turn on new position.
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="camIndex"></param>
        /// <param name="patrolID"></param>
        /// <param name="start"></param>
        /// <param name="dWellLevel"></param>
        public void SetPTZToPatrol(int sdkIdx, int camIndex, int patrolID, bool start, SDKContainer.PTZDwellLevel dWellLevel)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetPTZToPatrol(camIndex, patrolID, start, dWellLevel);
            }
        }

        /// <summary>
        /// Gets the Current Action
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="camIndex"></param>
        /// <param name="type"></param>
        /// <param name="subCode"></param>
        /// <param name="subType"></param>
        /// <param name="featureSupport"></param>
        public void GetPTZSupportFeature(int sdkIdx, int camIndex, int type, int subCode, int subType, ref bool featureSupport)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].GetPTZSupportFeature(camIndex, type, subCode, subType, ref featureSupport);
            }
        }

        /// <summary>
        /// Controls the PTZ Iris
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="isIrisOpen"></param>
        /// <param name="start"></param>
        public void SetPTZToIris(int sdkIdx, int camIndex, bool isIrisOpen, bool start)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetPTZToIris(camIndex, isIrisOpen, start);
            }
        }

        /// <summary>
        /// Controls the PTZ Focus.
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="isFocusNear"></param>
        /// <param name="start"></param>
        public void SetPTZToFocus(int sdkIdx, int camIndex, bool isFocusNear, bool start)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetPTZToFocus(camIndex, isFocusNear, start);
            }
        }

        public void SetPTZToAutoPan(int sdkIdx, int camIndex, bool start, SDKContainer.PTZSpeed ptzSpeed)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetPTZToAutoPan(camIndex, start, ptzSpeed);
            }
        }

            public void SetPTZToTour(int sdkIdx, int camIndex, bool start, SDKContainer.PTZSpeed ptzSpeed)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetPTZToTour(camIndex, start, ptzSpeed);
            }
        }

        public void SetTvtProgramPatrol(int sdkIdx, int camIndex,int comboBoxJNPatrolIndex,List<int> presetIdx, List<int> dwellSpeedIdx, List<int> dwellTimeIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetTvtProgramPatrol(camIndex, comboBoxJNPatrolIndex, presetIdx, dwellSpeedIdx, dwellTimeIdx);
            }
        }

        /// <summary>
        /// This function sets PTZ to a direction.
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="camIndex"></param>
        /// <param name="ptzDirection"></param>
        /// <param name="ptzSpeed"></param>
        public void SetPTZToADirection(int sdkIdx, int camIndex, SDKContainer.PTZCursorType ptzDirection, SDKContainer.PTZSpeed ptzSpeed)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetPTZToADirection(camIndex, ptzDirection, ptzSpeed);
            }
        }

		/// <summary>
		/// This function controls the PTZ Zoom In / Out.
		/// </summary>
		/// <param name="sdkIdx"></param>
		/// <param name="isZoomIn"></param>
		/// <param name="start"></param>
		public void SetPTZToZoomInOrOut(int sdkIdx, int camIndex, bool isZoomIn, bool start)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetPTZToZoomInOrOut(camIndex, isZoomIn, start);
            }
        }

		/// <summary>
		/// This function checks if PTZ Auto Pan has started.
		/// </summary>
		/// <param name="sdkIndex"></param>
		/// <returns></returns>
		public bool GetIsPTZAutoPanStarted(int sdkIndex)
        {
            if (sdkIndex != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIndex].GetIsPTZAutoPanStarted();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This function check if PTZ control is enabled.
        /// </summary>
        /// <param name="sdkIndex"></param>
        /// <returns></returns>
        public bool GetIsPTZControlEnabled(int sdkIndex)
        {
            if (sdkIndex != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIndex].GetIsPTZControlEnabled();
            }
            else
            {
                return false;
            }
        }

        public SDKContainer.Type GetSDKType(int sdkIndex)
        {
            if (sdkIndex != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIndex].SDKType;
            }
            else
            {
                // An unknown index reports the GarraRexVMS type.
                return SDKContainer.Type.GarraRexVMS;
            }
        }

        /// <summary>
        /// This function sets the Enable Status of PTZ Auto pan Control.
        /// </summary>
        /// <param name="sdkIndex"></param>
        /// <param name="enabled"></param>
        public void SetIsPTZControlEnabled(int sdkIndex, bool enabled)
        {
            if (sdkIndex != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIndex].SetIsPTZControlEnabled(enabled);
            }
        }

        /// <summary>
        /// This function returns whether video settings is supported or not.
        /// </summary>
        /// <param name="sdkIndex"></param>
        /// <returns></returns>
        public bool GetIsSupportVideoSettings(int sdkIndex)
        {
            if (sdkIndex != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIndex].GetIsSupportVideoSettings();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This function returns whether it is in 100 frame mode or not.
        /// </summary>
        /// <param name="sdkIndex">Specified sdk container index.</param>
        /// <returns></returns>
        public bool GetIs100FrameModeRecording(int sdkIndex)
        {
            if (sdkIndex != Global.SDK_INDEX_NOT_FOUND)
            {
                // The container's answer is discarded, so any valid index reports true.
                m_sdkContainer[sdkIndex].GetIs100FrameModeRecording();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This function judges if a SDKContainer which watching specified site's camera is established connection.
        /// </summary>
        /// <param name="siteID">Specified site id.</param>
        /// <param name="camIndex">Specified camera index.</param>
        /// <returns>A established SDK container has been found. Return true, or return false.</returns>
        public bool GetIsACamInSiteConnected(string siteID, int camIndex)
        {
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection sdkConnection = m_sdkConnectionInfoList[i];

                    // An empty site ID on either side is skipped before the integer conversion,
                    // which would throw on an empty string. A null siteID is not guarded.
                    if (sdkConnection.CurrentSiteID != "" && siteID != ""
                        && Convert.ToInt32(sdkConnection.CurrentSiteID) == Convert.ToInt32(siteID)
                        && sdkConnection.CurrentCamIndex == camIndex
                        && sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connected)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// This function sets PA Start
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="start"></param>
        public bool SetPAStart(int sdkIdx, bool start, short pa_channel)
        {

            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIdx].SetPAStart(start, pa_channel);
            }
            else
            {
                return false;
            }


        }

        /// <summary>
        /// This function starts the PA wav.
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="filePath"></param>
        public bool SetPAWavStart(int sdkIdx, string filePath, short pa_channel)
        {

            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIdx].SetPAWavStart(filePath, pa_channel);
            }
            else
            {
                return false;
            }


        }

        /// <summary>
        /// This PA wav stop
        /// </summary>
        /// <param name="sdkIdx"></param>
        public bool SetPAWavStop(int sdkIdx)
        {

            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIdx].SetPAWavStop();
            }
            else
            {
                return false;
            }


        }

        /// <summary>
        /// This function sets Audio reception start
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="start"></param>
        public bool SetAudioReceptionStart(int sdkIdx, bool start)
        {

            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIdx].SetAudioReceptionStart(start);
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// This function sets Audio Reception Channel
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="channelIndex"></param>
        public void SetAudioReceptionChannel(int sdkIdx, int channelIndex)
        {

            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetAudioReceptionChannel((short)channelIndex);
            }


        }

        /// <summary>
        /// This function sets Audio Reception Mute.
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="isMuted"></param>
        public void SetAudioReceptionMuted(int sdkIdx, bool isMuted)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetAudioReceptionMuted(isMuted);
            }
        }

        /// <summary>
        /// This funtion sets Audio Reception Volume.
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="value"></param>
        public void SetAudioReceptionVol(int sdkIdx, int value)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetAudioReceptionVol((short)value);
            }
        }

        /// <summary>
        /// This function returns Audio Setting
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <returns></returns>
        public SDKContainer.AudioSettings GetAudioSettings(int sdkIdx)
        {

            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIdx].GetAudioSettings();
            }
            else
            {
                // An unknown index gets default audio settings instead of null.
                return new SDKContainer.AudioSettings();
            }


        }

        /// <summary>
        /// This function sets PA Settings
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="channel"></param>
        public void SetPASettings(int sdkIdx, int channel)
        {
            // There is no index check here, so the caller must pass a valid SDK index.
            m_sdkContainer[sdkIdx].SetPASettings(channel);
        }

        /// <summary>
        /// This function verifies if multiple PA is supported
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <returns></returns>
        public bool GetIsSupportMultiPA(int sdkIdx)
        {
            // There is no index check here, so the caller must pass a valid SDK index.
            return m_sdkContainer[sdkIdx].GetIsSupportMultiPA();
        }

        /// <summary>
        /// This function returns audio recepetion level.
        /// </summary>
        /// <returns></returns>
        public int GetAudioReceptionLevel(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIdx].GetAudioReceptionLevel();
            }
            else
                return 1;
        }

        /// <summary>
        /// This function returns PA Level.
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <returns></returns>
        public int GetPALevel(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIdx].GetPALevel();
            }
            else
                return 1;
        }

        /// <summary>
        /// This function requests for remote log.
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="traceLogType"></param>
        /// <param name="pageNum"></param>
        /// <param name="filePath"></param>
        /// <param name="filterStartDT"></param>
        /// <param name="filterEndDT"></param>
        /// <param name="filterBitmask"></param>
        /// <param name="filterText"></param>
        /// <param name="maxRecordPerPage"></param>
        public void RequestRemoteLog(int sdkIdx, SDKContainer.TraceLogType traceLogType,
            short pageNum, string filePath, DateTime filterStartDT, DateTime filterEndDT, int filterBitmask,
            string filterText, int maxRecordPerPage)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].RequestRemoteLog(traceLogType, pageNum, filePath, filterStartDT, filterEndDT, filterBitmask,
                    filterText, maxRecordPerPage);
            }
        }

        /// <summary>
        /// This function requests remote log for TVT models.
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="logType"></param>
        /// <param name="pageNum"></param>
        /// <param name="filePath"></param>
        /// <param name="startDateTime"></param>
        /// <param name="endDateTime"></param>
        public void RequestRemoteLogForTVTN9000(int sdkIdx, FormRemoteTVTN9000Log.N9000LogTypes logType,
            short pageNum, string filePath, DateTime startDateTime, DateTime endDateTime)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].RequestRemoteLogForTVTN9000(logType, pageNum, filePath, startDateTime, endDateTime);
            }
        }

        /// <summary>
        /// This function calls sdk API to request HDD Status.
        /// </summary>
        public void RequestHDDStatus(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].RequestHDDStatus();
            }

        }

        /// <summary>
        /// This function requests the recording information with delay.
        /// </summary>
        /// <param name="sdkIdx"></param>
        public void RequestRecordingInfoDelay(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].RequestRecordingInfoDelay();
            }
            else
            {
                AsyncLogWriter.logError(this, "Cannot request recording info");
            }
        }

        /// <summary>
        /// This function requests the recording information.
        /// </summary>
        /// <param name="sdkIdx"></param>
        public void RequestRecordingInfo(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].RequestRecordingInfo();
            }
            else
            {
                AsyncLogWriter.logError(this, "Cannot request recording info");
            }
        }
		/// <summary>
		/// This function load the recording information.
		/// </summary>
		/// <param name="sdkIdx"></param>
		public void LoadRecordingInfo(int sdkIdx)
		{
			if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
			{
				m_sdkContainer[sdkIdx].LoadRecordingInfo();
			}
		}

        /// <summary>
        /// This function returns the recording information;
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <returns></returns>
        public SDKContainer.ServerRecordingSettings GetRecordingInfo(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIdx].GetRecordingInfo();
            }
            else
            {
                // An unknown index gets empty recording settings instead of null.
                return new SDKContainer.ServerRecordingSettings();
            }
        }

        /// <summary>
        /// This function sends the load arm/dis-arm status request.
        /// </summary>
        /// <param name="sdkIdx"></param>
        public void LoadArmDisarmStatusInfo(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].LoadArmDisarmStatusInfo();
            }
        }

        /// <summary>
        /// This function sends the load security switch status request.
        /// </summary>
        /// <param name="sdkIdx"></param>
        public void LoadSecuritySwitchStatusInfo(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].LoadSecuritySwitchStatusInfo();
            }
        }

        /// <summary>
        /// This function calls sdk API to start recording.
        /// </summary>
        /// <param name="sdkIdx">Specifies the sdk index</param>
        /// <param name="camRecordingEnabled">This bool array stores whether the recording of each camera is enabled.</param>
        public void StartRecording(int sdkIdx, bool[] camRecordingEnabled)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].StartRecording(camRecordingEnabled);
            }
        }

        /// <summary>
        /// This function calls sdk API to start schedule recording.
        /// </summary>
        /// <param name="sdkIdx">Specifies the sdk index</param>
        public void StartScheduledRecording(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].StartScheduledRecording();
            }
        }

        /// <summary>
        /// This function calls sdk API to stop schedule recording.
        /// </summary>
        /// <param name="sdkIdx">Specifies the sdk index</param>
        public void StopScheduledRecording(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].StopScheduledRecording();
            }
        }

        /// <summary>
        /// This function calls sdk API to stop recording.
        /// </summary>
        public void StopRecording(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].StopRecording();
            }
        }

        /// <summary>
        /// This function sets the spot control if external camera is supported Analox digital PTZ position spotting.
        /// </summary>
        /// <param name="sdkIdx">Specified the sdk index.</param>
        /// <param name="camId">Specified the camera index.</param>
        /// <param name="mode">
        /// 0: If the digital zoom has been set 100% <br />
        /// 1: Drag rubber band on the video dome camera <br/>
        /// 2: Click the place at which you we move the camera for 32pbs. <br/> 
        /// 3: This is a parameter to null setup. <br/>
        /// 4: This is a parameter to null removal image control. <br/>
        /// </param>
        /// <param name="operationId">Specified the operationId.</param>
        /// <param name="x">The request front edge stop section center coordinate X lower left (0.0) is made (200.200) lastly. </param>
        /// <param name="y">The request front edge stop section center coordinate Y lower left (0.0) is made (200.200) lastly.</param>
        public void SetExternalCamSpotControl(int sdkIdx, short camId, short mode, short operationId, long x, long y)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetExternalCamSpotControl(camId,mode,operationId,x,y);
            }
        }

        /// <summary>
        /// Calculate the most suitable digital zoom type which satisfy the set zoom ratio for current camera.
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="camIndex"></param>
        /// <param name="nextZoomRatio"></param>
        public void CalcSuitableDigitalZoomMode(int sdkIdx, int camIndex, int nextZoomRatio)
        {
            Byte[] zoomSupportTable = new Byte[8];
            // This indexes the container array without checking for SDK_INDEX_NOT_FOUND, so
            // callers must pass a valid index.
            if (this.m_sdkContainer[sdkIdx].GetIsSupportGXDigitalPTZ(camIndex, ref zoomSupportTable))
            {
                // The requested ratio arrives as a percent, so 250 is compared as 2.5. MX zoom is
                // chosen only when the camera supports at least that ratio at its current
                // resolution; otherwise zoom falls back to the PC side.
                if (this.GetSuitableMaxMxZoomRatio(sdkIdx, camIndex) >= (Convert.ToDouble(nextZoomRatio) / 100))
                {
                    this.CurrentDigitalZoomMode[sdkIdx] = DigitalZoomMode.MxZoom;
                    return;
                }
            }
            // PC-side zoom is the default for cameras without GX digital PTZ support, and for
            // ratios beyond what the camera supports.
            this.CurrentDigitalZoomMode[sdkIdx] = DigitalZoomMode.PcZoom;
        }

        /// <summary>
        /// This function get digital zoom current zoom ratio.
        /// </summary>
        /// <param name="sdkIdx">The specified sdk index.</param>
        /// <returns></returns>
        public short GetDigitalZoom(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                // The mode last chosen by CalcSuitableDigitalZoomMode decides which zoom path
                // reads and writes the ratio. The two paths must stay paired for each SDK index.
                if (this.CurrentDigitalZoomMode[sdkIdx] == DigitalZoomMode.MxZoom)
                {
                    short center_x_percent = 0;
                    short center_y_percent = 0;
                    // The ratio starts at 100 percent (no zoom), so that value is what gets
                    // returned if the container leaves it untouched.
                    short ratio_percent = 100;
                    GetMxDigitalZoom(sdkIdx, ref center_x_percent, ref center_y_percent, ref ratio_percent);
                    return ratio_percent;
                }
                else
                {
                    return GetPcDigitalZoom(sdkIdx);
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// This function converts the pixel value on the screen to the zoom ratio to.
        /// The specified screen cooridinate is supposed to be the center position of screen after digital zoom.
        /// </summary> 
        /// <param name="sdkIdx">The specified sdk index.</param>
        /// <param name="screen_x_pixel">the screen x coordinate pixel</param>
        /// <param name="screen_y_pixel">the screen y coordinate pixel</param>
        /// <param name="screen_x_ratio">the screen x coordinate ratio</param>
        /// <param name="screen_y_ratio">the screen y coordinate ratio</param>
        /// <param name="video_x_ratio">the video x coordinate ratio</param>
        /// <param name="video_y_ratio">the video y coordinate ratio</param>
        public void ConvertCamPixelIntoRatio(int sdkIdx, short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                if (this.CurrentDigitalZoomMode[sdkIdx] == DigitalZoomMode.MxZoom)
                {
                    ConvertMxPixelIntoRatio(sdkIdx, screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_ratio, ref video_y_ratio);
                }
                else
                {
                    ConvertPcCamPixelIntoRatio(sdkIdx, screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_ratio, ref video_y_ratio);
                }
            }
        }

        /// <summary>
        /// This function sets digital zoom.
        /// </summary>
        /// <param name="sdkIdx">The specified sdk index.</param>
        /// <param name="center_x_ratio">Specified center point x ratio.</param>
        /// <param name="center_y_ratio">Specified center point y ratio.</param>
        /// <param name="dest_x_ratio">Specified destination point x ratio.</param>
        /// <param name="dest_y_ratio">Specified destination point y ratio.</param>
        /// <param name="ratio_percent">Specified zoom ratio percent.</param>
        /// <param name="is_animated">Specified animated or not.</param>
        /// <param name="is_show_border">Whether the border is shown or not.</param>
        public short SetDigitalZoom(int sdkIdx, double center_x_ratio, double center_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent, short is_animated, short is_show_border)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                if (this.CurrentDigitalZoomMode[sdkIdx] == DigitalZoomMode.MxZoom)
                {
                    SetMxDigitalZoom(sdkIdx, center_x_ratio, center_y_ratio, dest_x_ratio, dest_y_ratio, ratio_percent);
                }
                else
                {
                    SetPcDigitalZoom(sdkIdx, center_x_ratio, center_y_ratio, dest_x_ratio, dest_y_ratio, ratio_percent, is_animated, is_show_border);
                }
            }
            // The result is 0 whichever path runs, including for an unknown index.
            return 0;
        }

        #region PC_SIDE_DIGITAL_ZOOM
        /// <summary>
        /// This function gets current digital zoom ratio.
        /// </summary>
        /// <param name="sdkIdx">The specified sdk index.</param>
        /// <returns></returns>
        public short GetPcDigitalZoom(int sdkIdx)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIdx].GetPcDigitalZoom();
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// This function sets the pc side digital zoom.
        /// </summary>
        /// <param name="sdkIdx">The specified sdk index.</param>
        /// <param name="center_x_ratio">The center x ratio.</param>
        /// <param name="center_y_ratio">The center y ratio.</param>
        /// <param name="dest_x_ratio">The destination x ratio.</param>
        /// <param name="dest_y_ratio">The destination y ratio.</param>
        /// <param name="ratio_percent">The ratio percent of the window.</param>
        /// <param name="is_animated">Whether the operation is animated or not.</param>
        /// <param name="is_show_border">Whether the border is shown.</param>
        public void SetPcDigitalZoom(int sdkIdx, double center_x_ratio, double center_y_ratio, double dest_x_ratio, double dest_y_ratio,
            short ratio_percent, short is_animated, short is_show_border)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetPcDigitalZoom(center_x_ratio, center_y_ratio, dest_x_ratio, dest_y_ratio,
                    ratio_percent, is_animated, is_show_border);
            }
        }

        /// <summary>
        /// This function converts the screen coordinates to current camera coordinates.
        /// Specified screen coordinates is supposed as the center position of screen after stopping digital zoom.
        /// </summary>
        /// <param name="sdkIdx">The specified sdk index.</param>
        /// <param name="screen_x_pixel">The screen x pixel.</param>
        /// <param name="screen_y_pixel">The screen y pixel.</param>
        /// <param name="screen_x_ratio">The screen x ratio.</param>
        /// <param name="screen_y_ratio">The screen y ratio.</param>
        /// <param name="video_x_ratio">The video x ratio.</param>
        /// <param name="video_y_ratio">The video y ratio.</param>
        public void ConvertPcCamPixelIntoRatio(int sdkIdx, short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].ConvertPcCamPixelIntoRatio(screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_ratio, ref video_y_ratio);
            }
        }
        #endregion

        #region MX10_DIGITAL_ZOOM
        /// <summary>
        /// This function gets current digital zoom ratio of MX10.
        /// </summary>
        /// <param name="sdkIdx">The specified sdk index.</param>
        /// <param name="center_x_percent">the center x percent.</param>
        /// <param name="center_y_percent">the center y percent.</param>
        /// <param name="ratio_percent">the ratio percent.</param>
        public short GetMxDigitalZoom(int sdkIdx, ref short center_x_percent, ref short center_y_percent, ref short ratio_percent)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIdx].GetMxDigitalZoom(ref center_x_percent, ref center_y_percent, ref ratio_percent);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// This function sets digital zoom.
        /// </summary>
        /// <param name="sdkIdx">The specified sdk index.</param>
        /// <param name="center_x_ratio">Specified center point x ratio.</param>
        /// <param name="center_y_ratio">Specified center point y ratio.</param>
        /// <param name="dest_x_ratio">Specified destination point x ratio.</param>
        /// <param name="dest_y_ratio">Specified destination point y ratio.</param>
        /// <param name="ratio_percent">Specified zoom ratio percent.</param>
        public void SetMxDigitalZoom(int sdkIdx, double center_x_ratio, double center_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetMxDigitalZoom(center_x_ratio, center_y_ratio, dest_x_ratio, dest_y_ratio, ratio_percent);
            }
        }

        /// <summary>
        /// This function converts the screen coordinates to current camera coordinates.
        /// Specified screen coordinates is supposed as the center position of screen after stopping digital zoom.
        /// </summary>
        /// <param name="sdkIdx">The specified sdk index.</param>
        /// <param name="screen_x_pixel">the screen x in pixel.</param>
        /// <param name="screen_y_pixel">the screen y in pixel.</param>
        /// <param name="screen_x_ratio">the screen x in ratio.</param>
        /// <param name="screen_y_ratio">the screen y in ratio.</param>
        /// <param name="video_x_ratio">the video x in ratio.</param>
        /// <param name="video_y_ratio">the video y in ratio.</param>
        public void ConvertMxPixelIntoRatio(int sdkIdx, short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                short video_x_percent = 100;
                short video_y_percent = 100;
                m_sdkContainer[sdkIdx].ConvertMxPixelIntoRatio(screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_percent, ref video_y_percent);
                // The container reports video coordinates on a 0-128 scale rather than 0-100.
                // Dividing by 128 maps them onto 0.0-1.0, so 64 becomes 0.5.
                video_x_ratio = video_x_percent / 128.0;
                video_y_ratio = video_y_percent / 128.0;
            }
        }

        /// <summary>
        /// This function loads the most suitable mx zoom ratio which is max between specified rate and supported mx zoom ratio.
        /// </summary>
        /// <param name="sdkIdx">The specified sdk index.</param>
        /// <param name="camIndex">The specified cam index.</param>
        /// <returns></returns>
        public int GetSuitableMaxMxZoomRatio(int sdkIdx, int camIndex)
        {
            Byte[] zoomSupportTable = new Byte[8];

            //Get zoom support table.
            if (!m_sdkContainer[sdkIdx].GetIsSupportGXDigitalPTZ(camIndex, ref zoomSupportTable))
            {
                return 1;
            }

            if (zoomSupportTable == null)
            {
                return 1;
            }

            Global.RES_MODE mode = m_sdkContainer[sdkIdx].GetStreamingResolutionMode(camIndex);
            int resOffset = 8;
            // Resolution modes below 8 have no entry in the zoom support table, so only the 1x
            // ratio is reported for them. For example, mode 10 reads table entry 2, and a mode
            // below 8 returns 1.
            if ((int)mode < resOffset)
            {
                return 1;
            }
            // The table has 8 entries, so this index is only in range for modes 8 through 15.
            int index = (int)mode - resOffset;
            int ratio = 1;
            int mxZoomRatio = 1;

            // Candidate ratios are 1, 2, 4, ... 128. The largest one that does not exceed the
            // table entry for this resolution is kept. For example, an entry of 5 gives 4, and an
            // entry of 0 leaves the result at 1.
            for (int i = 0; i < 8; i++)
            {
                if (zoomSupportTable[index] >= ratio)
                {
                    mxZoomRatio = ratio;
                }
                ratio *= 2;
            }

            return mxZoomRatio;
        }
        #endregion

		/// <summary>
		/// This function sets OSD transparancy value.
		/// </summary>
		/// <param name="sdkIdx"></param>
		/// <param name="value"></param>
		public void SetOSDTransparancyValue(int sdkIdx, int value)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetOSDTransparancyValue(value);
            }
        }

		/// <summary>
		/// This function sets OSD color.
		/// </summary>
		/// <param name="sdkIdx"></param>
		/// <param name="id"></param>
		public void SetOSDColor(int sdkIdx, int id)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetOSDColor(id);
            }
        }

		/// <summary>
		/// This function sets OSD enable.
		/// </summary>
		/// <param name="sdkIdx"></param>
		/// <param name="enable"></param>
		public void SetOSDEnable(int sdkIdx, bool enable)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetOSDEnable(enable);
            }
        }

		/// <summary>
		/// This function sets OSD font size enum.
		/// </summary>
		/// <param name="sdkIdx"></param>
		/// <param name="id"></param>
		public void SetOSDFontSize(int sdkIdx, int id)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetOSDFontSize(id);
            }
        }

		/// <summary>
		/// This function sets OSD text region.
		/// </summary>
		/// <param name="sdkIdx"></param>
		/// <param name="region"></param>
		public void SetOSDTextRegion(int sdkIdx, int region)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetOSDTextRegion(region);
            }
        }

		/// <summary>
		/// This function sets OSD Message timeOut.
		/// </summary>
		/// <param name="sdkIdx"></param>
		/// <param name="timeOut"></param>
		public void SetOSDMessageTimeOut(int sdkIdx, int timeOut)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                m_sdkContainer[sdkIdx].SetOSDMessageTimeOut(timeOut);
            }
        }

        /// <summary>
        /// Search COM Port Data
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="dataType"></param>
        /// <param name="startDateTime"></param>
        /// <param name="endDateTime"></param>
        /// <param name="keyword"></param>
        /// <param name="camMask"></param>
        /// <param name="searchFilterOption"></param>
        /// <param name="resultPath"></param>
        /// <returns></returns>
        public bool SearchComPortData(int sdkIdx, SDKContainer.SearchDataInfoTypes dataType, DateTime startDateTime, DateTime endDateTime, string keyword,
        UInt16 camMask, SDKContainer.SearchComPortDataOptions searchFilterOption, string resultPath)
        {
            if (sdkIdx != Global.SDK_INDEX_NOT_FOUND)
            {
                return m_sdkContainer[sdkIdx].SearchComPortData(dataType, startDateTime, endDateTime, keyword, camMask, searchFilterOption, resultPath);
            }
            return false;
        }

        /// <summary>
        /// Returns a Com Port Run Time Data History
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <returns></returns>
        public string GetComPortRunTimeDataHistory(int sdkIdx)
        {
            // The COM port history methods below index the array directly, so each needs a valid
            // SDK index.
            return m_sdkContainer[sdkIdx].GetComPortRunTimeDataHistory();
        }

        /// <summary>   
        /// Clear Run Time Data Info
        /// </summary>
        /// <param name="sdkIdx"></param>
        public void ClearComPortRunTimeDataHistory(int sdkIdx)
        {
            m_sdkContainer[sdkIdx].ClearComPortRunTimeDataHistory();
        }

        /// <summary>
        /// This function cut the specified data history.
        /// </summary>
        /// <param name="cutData">The specified data.</param>
        public void CutComPortRunTimeDataHistory(int sdkIdx, string cutData)
        {
            m_sdkContainer[sdkIdx].CutComPortRunTimeDataHistory(cutData);
        }

        /// <summary>
        /// This function set com port run time enabled.
        /// </summary>
        /// <param name="enabled">Specified com port run time enabled.</param>
        public void SetComPortRunTimeEnabled(int sdkIdx, bool enabled)
        {
            m_sdkContainer[sdkIdx].SetComPortRunTimeEnabled(enabled);
        }

        /// <summary>
        /// Get Current Connected IP And Port
        /// </summary>
        /// <param name="sdkIdx"></param>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public void GetCurrConnectedIpAndPort(int sdkIdx, ref string ip, ref int port)
        {
            // There is no index check here, so the caller must pass a valid SDK index.
            m_sdkContainer[sdkIdx].GetCurrConnectedIpAndPort(ref ip, ref port);
        }

        /// <summary>
        /// This function gets the site id from sdk index.
        /// </summary>
        /// <param name="sdkIndex">Specifies the sdk index</param>
        public string GetSiteIDFromSDK(int sdkIndex)
        {
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection sdkConnection = m_sdkConnectionInfoList[i];
                    if (sdkConnection.SDKIndex == sdkIndex)
                    {
                        return sdkConnection.CurrentSiteID;
                    }
                }
                // An unknown index gives an empty site ID rather than null.
                return "";
            }
        }

        /// <summary>
        /// This function gets the SDK Index from Site ID and cam index.
        /// </summary>
        /// <param name="siteID"></param>
        /// <param name="camIdx"></param>
        /// <returns></returns>
        public List<int> GetSdkListFromSiteIDAndCamID(string siteID, int camIdx)
        {
            List<int> sdkList = new List<int>();

            // Both null and empty site IDs yield an empty list without taking the lock.
            if (siteID != "" && siteID != null)
            {
                try
                {
                    // A non-numeric site ID throws here. The exception is logged and an empty list
                    // is returned.
                    int i_siteID = Convert.ToInt32(siteID);

                    lock (m_lockMappingTableReadWrite)
                    {
                        for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                        {
                            SDKConnection sdkConnection = m_sdkConnectionInfoList[i];

                            if (sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connected
                                && (Convert.ToInt32(sdkConnection.CurrentSiteID) == i_siteID) && sdkConnection.CurrentCamIndex == camIdx
                                && !sdkList.Contains(sdkConnection.SDKIndex))
                            {
                                sdkList.Add(sdkConnection.SDKIndex);
                            }
                        }
                    }
                }
                catch(Exception e)
                {
                    AsyncLogWriter.logCatch(this, e);
                }
            }

            return sdkList;
        }

        public void GetSiteIDAndCamIDFromSDK(int sdkIndex, ref string siteID, ref int camIndex)
        {
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection sdkConnection = m_sdkConnectionInfoList[i];
                    if (sdkConnection.SDKIndex == sdkIndex)
                    {
                        siteID = sdkConnection.CurrentSiteID;
                        camIndex = sdkConnection.CurrentCamIndex;
                        // Only the first matching entry is used. If nothing matches, the ref
                        // arguments keep their incoming values.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This function start dialback standby
        /// </summary>
        /// <param name="sdkIndex">Specified sdk index.</param>
        /// <param name="port">Specified port.</param>
        public bool StartDialbackStandby(int sdkIndex, int port)
        {
            lock (m_lockMappingTableReadWrite)
            {
                // This null check covers a slot with no container yet. Indexing with
                // SDK_INDEX_NOT_FOUND is not guarded.
                if (m_sdkContainer[sdkIndex] != null)
                {
                    AsyncLogWriter.logMessage(this, "Start standby on sdkIndex=" + sdkIndex + ",Port=" + port);
                    return m_sdkContainer[sdkIndex].StartDialbackStandby(port);
                }
                return false;
            }
        }

        /// <summary>
        /// This function stop dialback standby
        /// </summary>
        public void StopDialbackStandby()
        {
            lock (m_lockMappingTableReadWrite)
            {
                // Standby is stopped on every allocated container, and empty slots are skipped.
                for (int i = 0; i < m_sdkContainer.Length; i++)
                {
                    if (m_sdkContainer[i] != null)
                    {
                        m_sdkContainer[i].StopDialbackStandby();
                    }
                }
            }
        }

        /// <summary>
        /// This function returns the SDKIndex of Selected Site based on camIdx FormCameraSetting.cs
        /// </summary>
        /// <param name="siteID"></param>
        /// <param name="camIndex"></param>
        /// <returns></returns>
        public int GetFirstSDKFromSiteIDAndCamNum(string siteID, int camIndex)
        {
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection sdkConnection = m_sdkConnectionInfoList[i];

                    // A match needs the connection to be connected with no request pending, which is
                    // stricter than GetIsACamInSiteConnected.
                    if (sdkConnection.CurrentSiteID != "" 
                        && Convert.ToInt32(sdkConnection.CurrentSiteID) == Convert.ToInt32(siteID) && sdkConnection.CurrentCamIndex == camIndex
                        && sdkConnection.CurrentConnectionState == SDKConnection.ConnectionState.Connected
                        && sdkConnection.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.None)
                    {
                        return sdkConnection.SDKIndex;
                    }
                }
                // When nothing matches, the not-found marker is returned.
                return Global.SDK_INDEX_NOT_FOUND;
            }
        }

        #endregion


        /// <summary>
        /// This function sets video quality.
        /// </summary>
        /// <param name="sdkIndex">The sdk index</param>
        /// <param name="videoQuality">The video Quality object</param>
        public void SetVideoQuality(int sdkIndex, SDKContainer.VideoQuality videoQuality)
        {
            try
            {
                // The null check skips slots with no container. Any exception from the container
                // is logged and not rethrown.
                if (sdkIndex != Global.SDK_INDEX_NOT_FOUND && this.m_sdkContainer[sdkIndex] != null)
                {
                    this.m_sdkContainer[sdkIndex].SetVideoQuality(videoQuality);
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }
    }//end of ConnectionManager
}
