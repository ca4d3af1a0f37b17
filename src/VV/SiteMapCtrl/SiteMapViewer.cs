/*
 * Holds the state of a site map viewer form: fixed drawing values and component type codes, flags
 * for hover, playback, loading and pending requests, and a set of delegate-typed events. The query
 * events pass out or ref parameters, so the form gets status by raising them and reading back what
 * a handler wrote. The click events carry only input parameters and report user actions outward.
 * Setting IsShowPreviewImage stores the flag and then refreshes the GUI, and the remaining fields
 * are the controls, image lists and timers of the form.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using IC;
using GarraRexToolTipWithDayAndNightImagesCtrl;

namespace VV.SiteMapCtrl
{
    partial class SiteMapViewer : Form
    {
        #region Constants

        /// <summary>
        /// 128 lies midway in the 0 to 255 range of a System.Drawing colour channel.
        /// </summary>
        private const int SEMI_TRANSPARENT_COLOR_VALUE = 128;

        private const int DISABLE_CROSS_LINE_WIDTH = 5;

        /// <summary>
        /// A fixed cap, so raising it lengthens any tip text built up to this count.
        /// </summary>
        private const int MAX_NUM_OF_SITE_TO_SHOW_IN_GROUP_INDICATOR_TIPS = 20;

        /// <summary>
        /// The three type codes are distinct but not consecutive (1, 10, 11), so they cannot double
        /// as indexes into a three-element array.
        /// </summary>
        private const int SENSOR_TYPE = 10;
        private const int SWITCH_TYPE = 1;
        private const int CAMERA_TYPE = 11;

        /// <summary>
        /// Held as a one-character string rather than a char.
        /// </summary>
        private const string SEPERATOR_CHAR = "-";

        /// <summary>
        /// Expressed in seconds, so an API that takes milliseconds needs 10 * 1000 = 10000.
        /// </summary>
        private const int DEFAULT_GET_DATA_TIME_OUT_TIME_IN_SECOND = 10;
        #endregion
        Image m_backGroupImage;

        int m_siteMapID;

        Graphics m_graphics;

        SiteMapEditor.ObjectIndex m_componentType;

        SiteMapTableForm m_siteMapTable;

        bool m_isPTZEnable = false;
        bool m_showHistoryAlways;
        bool m_isArmEnable = false;
        private bool m_siteCheckWrnEvent = false;

        int m_waveFileSelectedIndex;
        /// <summary>
        /// One hover flag per picture box, so each box tracks its own state.
        /// </summary>
        private bool m_isPictureBox1MouseHover;
        private bool m_isPictureBox2MouseHover;
        private bool m_isPictureBox3MouseHover;
        bool m_isPlayback;
        /// <summary>
        /// Stays null until assigned, so readers must allow for a null array.
        /// </summary>
        private string[] m_accessableSiteMap;
        private bool m_showDefaultLogined = false;
        private bool m_isFunctionEnabled;
        private bool m_isFixSiteMap;
        private bool m_isDrawingSiteMapToolTip;
        private bool m_isStandbyUnit = false;
        private SiteMapManager m_siteMapManager;
        private bool m_isInitializeStatus;
        private int m_requestAssociatedID;
        /// <summary>
        /// File requests and site map data requests are tracked by separate flags, so one can be
        /// pending while the other is not.
        /// </summary>
        private bool m_isRequestingFileEvent;
        private bool m_isRequestingSiteMapDataEvent;
        int m_gobalRetryCount = 0;
        #region Delegate to Event


        #region Switch, Sensor , Camera
        /// <summary>
        /// Returns void and has no out or ref parameter, so a handler sends nothing back through
        /// this event.
        /// </summary>
        public delegate void GetHighestEventStatus(string siteID);
        public event GetHighestEventStatus OnGetHighestEventStatus;

        /// <summary>
        /// A handler must assign the out array before returning, and as a jagged array each row may
        /// have its own length.
        /// </summary>
        public delegate void GetSiteEventMatrix(object sender, string siteID, out FenriNia.FenriNia.EventMatrix[][] eventMatrix);
        public event GetSiteEventMatrix OnGetSiteEventMatrix;

        /// <summary>
        /// Yields a single matrix for one event type and event source, unlike OnGetSiteEventMatrix,
        /// which yields a whole site's matrices.
        /// </summary>
        public delegate void GetEventStatus(object sender, out FenriNia.FenriNia.EventMatrix eventMatrix, FenriNia.FenriNia.EventTypes eventType, int eventSource);
        public event GetEventStatus OnGetEventStatus;

        /// <summary>
        /// siteID is an int here, but a string in OnGetHighestEventStatus and OnSiteConnectEvent.
        /// </summary>
        public delegate void CameraButtonClick(object sender, int siteID, short camNum);
        public event CameraButtonClick OnCameraButtonClick;

        public delegate void SiteConnectEvent(object sender, string siteID);
        public event SiteConnectEvent OnSiteConnectEvent;

        /// <summary>
        /// Passes the switch's new checked state along with its id, so a handler need not read it
        /// back from the form.
        /// </summary>
        public delegate void SwitchClickEvent(object sender, int siteID, short switchID, bool isChecked);
        public event SwitchClickEvent OnSwitchClickEvent;

        public delegate void PresetPointClickEvent(object sender, int siteID, int cameraID, int presetPointID);
        public event PresetPointClickEvent OnPresetPointClickEvent;

        /// <summary>
        /// Handlers return data through ref and out parameters. If several handlers are attached, the value
        /// from the last one to run is the one the caller sees. If no handler is attached, raising
        /// the event without a null check throws NullReferenceException.
        /// </summary>
        public delegate void GetIsPTZCameraList(object sender, int siteID, int cameraID, ref bool isPTZ);
        public event GetIsPTZCameraList OnGetIsPTZCamera;

        public delegate void ClearAlarmEvent(object sender, int siteID);
        public event ClearAlarmEvent OnClearAlarmEvent;

        public delegate void ClearSiteCheckEvent(object sender, string siteID);
        public event ClearSiteCheckEvent OnClearSiteCheckEvent;

        public delegate void ClearAllSiteCheckEvent(object sender);
        public event ClearAllSiteCheckEvent OnClearAllSiteCheckEvent;

        #endregion

        #region PA

        public delegate void AudioReceptionClickEvent(object sender, Point mousePoint, int siteID, int channelIdx);
        public event AudioReceptionClickEvent OnAudioReceptionClickEvent;

        /// <summary>
        /// All three results are out parameters, so every handler must set each of them before
        /// returning.
        /// </summary>
        public delegate void GetPAStatusEvent(object sender, out bool isPlaying, out int selectedIndex, out bool isStreaming, int siteID);
        public event GetPAStatusEvent OnGetPAStatusEvent;

        public delegate void PAClickEvent(object sender, int selectIndex, int siteID, bool isPlaying, int pa_channel);
        public event PAClickEvent OnPAClickEvent;
        #endregion

        #region video view


        public delegate void VideoViewClickEvent(object sender, int viewType, int viewID);
        public event VideoViewClickEvent OnVideoViewClickEvent;

        #endregion

        #region getStatus

        /// <summary>
        /// Both arrays are passed by ref, so a handler may fill them in place or replace them with
        /// new arrays of another length, and the caller sees either result.
        /// </summary>
        public delegate void GetSwitchStatusEvent(object sender, string siteID, ref bool[] isEnable, ref bool[] isChecked); // get switch status
        public event GetSwitchStatusEvent OnGetSwitchStatusEvent;

        /// <summary>
        /// Because the flag is passed by ref, its incoming value is what the caller keeps when a
        /// handler leaves it untouched.
        /// </summary>
        public delegate void GetArmDisarmStatus(object sender, string siteID, ref bool isArmed);
        public event GetArmDisarmStatus OnGetArmDisarmStatus;



        public delegate void GetIsCameraConnected(object sender, string siteID, int camId, ref bool isConnected);
        public event GetIsCameraConnected OnGetIsCameraConnected;



        /// <summary>
        /// The ref flag comes before siteID here, the reverse of the order in OnGetArmDisarmStatus
        /// and OnGetIsCameraConnected.
        /// </summary>
        public delegate void GetIsAllowAudioControl(object sender, ref bool isEnable, string siteID);
        public event GetIsAllowAudioControl OnGetIsAllowAudioControl;

        public delegate void GetIsAllowPTZControl(object sender, ref bool isEnable, string siteID);
        public event GetIsAllowPTZControl OnGetIsAllowPTZControl;
        #endregion

        #endregion
        /// <summary>
        /// The setter refreshes the GUI on every assignment, even when the value does not change.
        /// </summary>
        public bool IsShowPreviewImage
        {
            get
            {
                return m_isShowPreviewImage;
            }
            set
            {
                m_isShowPreviewImage = value;
                UpdateShowPreviewImageGUI();
            }
        }

        /// <summary>
        /// Only stores the flag. Unlike IsShowPreviewImage, nothing is redrawn at this point.
        /// </summary>
        public void SetSiteCheckWrnEvent(bool siteCheckWrnEvent)
        {
            m_siteCheckWrnEvent = siteCheckWrnEvent;
        }

        // a delegate use to getSiteCameraInfoList 
        public delegate void GetSiteCameraImageInfoDel(System.Collections.Generic.List<GarraRex.Objects.SiteCameraImageInfo> siteCameraImageInfoList);
        /// <summary>
        /// A callback that receives the whole list of camera image infos at once.
        /// </summary>
        GetSiteCameraImageInfoDel m_getSiteCameraImageInfoDel;

        // a delegate use to get the image data of a camera
        public delegate void GetSiteACameraImageDataDel(GarraRex.Objects.SiteCameraImageInfo siteCameraImageInfo, Image image);
        /// <summary>
        /// Takes the image info and the image, so one delegate instance serves every camera of a
        /// site.
        /// </summary>
        GetSiteACameraImageDataDel m_getSiteACameraImageDataDel;

        IC.VVInfoClient m_ic;
        GarraRexToolTipWithDayAndNightImages m_dayAndNightImageToolTip;
        /// <summary>
        /// Drawing goes to an off-screen buffer first, and Render then copies it to the target in
        /// one step, which avoids visible flicker.
        /// </summary>
        BufferedGraphics m_drawingRectBuffer;

        bool m_isLoadData;

        DataFileObj m_dataFileObj;

        int m_numOfSiteCameraImageInfoListReceived;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler can touch controls
        /// without Invoke.
        /// </summary>
        System.Windows.Forms.Timer m_showMapTimer;

        AudioCtrl.AudioCtrlEx m_audioControl;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList_Audio;
        private System.Windows.Forms.ImageList imageList_Sensor;
        private System.Windows.Forms.ImageList imageList_others;
        private System.Windows.Forms.ImageList imageList_Camera;
        private System.Windows.Forms.PictureBox SiteMapPictureBox;
        private System.Windows.Forms.Timer alarmFlashingTimer;
        private System.Windows.Forms.ImageList imageList_Switch;
        private System.Windows.Forms.GroupBox historyGroupBox;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList imageList_small;
        private System.Windows.Forms.ToolStrip toolStrip_main;
        private System.Windows.Forms.ToolStripComboBox siteShortFormToolStripComboBox;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton historyToolStripButton;
        private System.Windows.Forms.ToolStripButton siteMapTableToolStripButton;
        private System.Windows.Forms.ToolStripButton deafultMapToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ImageList imageList_presetP;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageList_PA;
        private System.Windows.Forms.ToolStripLabel siteMapNameToolStripLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ImageList imageList_transmitterLabel;
        private System.Windows.Forms.ImageList imageList_globalIndicator;
        private System.Windows.Forms.ToolStripButton fixSiteMapToolStripButton;
        private System.Windows.Forms.ImageList imageList_motion;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// Two separate ToolTip components, so each can keep its own delay and display settings.
        /// </summary>
        private System.Windows.Forms.ToolTip siteMapToolTip;
        private System.Windows.Forms.ToolStripButton refreshToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ImageList imageList_videoView;
        /// <summary>
        /// Read alongside IsShowPreviewImage, whose setter refreshes the preview-image GUI.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonShowPreviewImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    }
}
