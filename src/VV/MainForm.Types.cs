using System;
using System.Collections.Generic;
using System.Drawing;
using GarraRex.Objects;

namespace VV
{
    /// <summary>
    /// The small types that the MainForm pieces name as their own: which video view a tile
    /// belongs to, what is selected or dragged, and the delegates its cross-thread calls and IC
    /// requests are made with.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// The video view a selected or dragged tile belongs to; NONSDK when no tile is selected.
        /// </summary>
        public enum SDKType
        {
            Live,
            Event,
            NONSDK
        }

        /// <summary>
        /// The video window an icon, zoom or PTZ action is applied to.
        /// </summary>
        public enum sureSIGHTWindowType
        {
            Live,
            Event
        }

        /// <summary>
        /// The connection unit a site selection or a clear-event request is for.
        /// </summary>
        public enum UnitTypes
        {
            Live,
            Event,
            Dialback,
            Playback
        }

        /// <summary>
        /// Indexes into m_digitalZoomLevelPreset; level 0 is no zoom.
        /// </summary>
        private enum DigitalZoomButtonStatus
        {
            DIGITAL_ZOOM_LEVEL0,
            DIGITAL_ZOOM_LEVEL1,
            DIGITAL_ZOOM_LEVEL2,
            DIGITAL_ZOOM_LEVEL3,
            DIGITAL_ZOOM_LEVEL4
        }

        /// <summary>
        /// What the requested reference picture is for: where it came from and where it goes.
        /// </summary>
        private enum ReferenceImageType
        {
            None,
            SaveLiveToDB,
            SaveLiveToDBAsRef,
            SaveLiveToPC,
            SaveEventToDB,
            SaveEventToDBAsRef,
            SaveEventToPC,
            SavePlayBackToPC
        }

        /// <summary>
        /// Why the HDD status of the selected site was last asked for.
        /// </summary>
        private enum RequestHDDStatusState
        {
            None,
            ReqForPictureClick,
            ReqForRecordingInfo
        }

        /// <summary>
        /// What happens once every connection is closed: nothing, or the logout that
        /// disconnectAllTimer_Tick completes.
        /// </summary>
        private enum DisconnectAllMode
        {
            None,
            WaitForLogout
        }

        /// <summary>
        /// The icon a people counting operation log entry is shown with.
        /// </summary>
        public enum LogIconType
        {
            Normal,
            ClearAlarm
        }

        /// <summary>
        /// Icon indexes of the on-screen overlay the video control draws; they follow the
        /// GarraRexOnScreenIcon numbers so the two never meet.
        /// </summary>
        private enum OverlayIconIndex
        {
            ZoomIn = 100,
            ZoomOut,
            ZoomIn_DigitalZoom,
            Zoom_Out_DigitalZoom,
            DigitalPtzUp,
            DigitalPtzDown,
            DigitalPtzLeft,
            DigitalPtzRight,
            Patrol,
            PatrolStop,
            Auto,
            AutoStop,
            ReturnToHome,
            SetHome,
            SDCard_Rec_Norm,
            SDCard_Rec_Alra,
            SDCard_Rec_PreA,
            SDCard_Rec_Man,
            SDCard_Rec_Sche,
            SDCard_Rec_Stop,
            Cam_Full,
            Remote_Config
        }

        /// <summary>
        /// The tile last clicked in the live or event view; the PTZ, zoom and menu actions work on
        /// it.
        /// </summary>
        private struct SelectedSDKInfo
        {
            public int selectedSDKIndex;
            public SDKType selectedSDKType;
        }

        /// <summary>
        /// The tile being dragged from one frame to another.
        /// </summary>
        private struct DraggedSDKInfo
        {
            public bool isDraggingSDK;
            public int draggedSDKIndex;
            public SDKType draggedSDKType;
        }

        private delegate void GetSiteCameraImageInfoDel(List<SiteCameraImageInfo> siteCameraImageInfoList);
        private delegate void GetAllNXRSiteRecordingInfoReceivedDel(object sender, List<NXRSiteRecordingInfo> siteRecordingInfoList);
        private delegate void UpdateSiteACameraImageDel(SiteCameraImageInfo siteCameraImageInfo, bool isSuccess);
        private delegate void GetUserGroupIndividualSwitchMonitoringRightDel(object sender, Dictionary<int, uint> siteSwitchDictionary, int msg_id);
        private delegate void ShowEndOfPlaybackMessageBoxDelegate();
        private delegate void UpdateLiveTreeViewDelegate(string siteID);
        private delegate void UpdatePlaybackThumbnailDel(Image image, DateTime dateTime, int camNum, string siteName, Face.PlaybackFacePanelManager.Types type, object extraInfo);
        private delegate void DrawLiveVideoDelegate(VideoViewXml.VideoView videoView);
    }
}
