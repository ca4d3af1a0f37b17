/*
 * Creates the main form's runtime objects and handles a few small UI events. InitializeObject
 * builds timers, three ActiveX video controls docked or placed into their panels, manager objects,
 * secondary forms with their event subscriptions, and fixed-size setting arrays.
 * AutoArrangeLiveView picks a view layout from the live connection count and applies it through
 * the view-style checkbox click handler. It indexes m_liveAutoViewModeCheckBox, which
 * InitializeObject sizes to one slot per view style. The other handlers set a menu item's enabled
 * state from a result list, or fill a caller's sensor-name array.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Media;
using LanreTia;
using MelveTix;
using System.Xml.Serialization;
using AxObneTro;
using GarraRex.Objects;
using System.Drawing;
using TORTEVIO;

namespace VV
{
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable
    {
        /// <summary>
        /// Asks the view collection for the view that fits the current number of live connections,
        /// then calls the style checkbox's click handler directly, so the layout change follows the
        /// same path as a user click. Any exception is logged and not rethrown, which leaves the
        /// current layout as it was.
        /// </summary>
        private void AutoArrangeLiveView()
        {
            try
            {
                VideoViewXml.VideoView videoView = VideoViewXml.VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(m_liveConnectionManager.GetNumOfConnection());
                // The view's Style enum value is cast to an int and used as the index into the
                // checkbox array.
                m_liveAutoViewModeCheckBox_Click(m_liveAutoViewModeCheckBox[(int)(videoView.Style)], null);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// The checkbox works as a push button: it is unchecked on every click, so it never stays
        /// checked, and then the layout is arranged.
        /// </summary>
        private void m_autoArrangeViewCheckBox_Click(object sender, EventArgs e)
        {
            m_autoArrangeViewCheckBox.Checked = false;
            AutoArrangeLiveView();
        }

        /// <summary>
        /// Enables the reference-image menu item only when at least one image info came back; an
        /// empty list disables it.
        /// </summary>
        private void m_ic_OnGetSiteCameraImageInfoEvent(List<SiteCameraImageInfo> siteCameraImageInfoList)
        {
            if (siteCameraImageInfoList.Count == 0)
            {
                this.viewCamReferenceImageFromDBToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.viewCamReferenceImageFromDBToolStripMenuItem.Enabled = true;
            }
        }

        void m_connectionStatusManager_OnGetAlarmSensorNameEvent(object sender, int siteID, ref string[] sensorNameList)
        {
            // The ref array is replaced with the global manager's names for siteID, so whatever
            // the caller passed in is discarded.
            sensorNameList = m_globalConnectionManager.GetAlarmSensorName(siteID);
        }

        void InitializeObject()
        {
            // This System.Timers.Timer raises Elapsed on a thread-pool thread rather than the UI
            // thread, every 50 ms. It is not started here.
            m_initTimer = new System.Timers.Timer();
            m_initTimer.Interval = 50;
            m_initTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_initTimer_Elapsed);

            // Each ActiveX control's properties are set between BeginInit and EndInit, so the
            // control takes them as one batch. This one fills dialbackPanel.
            m_garraRexOnvifSdk = new AxLanveLix.AxGarraRexOnvif();
            ((System.ComponentModel.ISupportInitialize)(this.m_garraRexOnvifSdk)).BeginInit();
            this.dialbackPanel.Controls.Add(this.m_garraRexOnvifSdk);
            this.m_garraRexOnvifSdk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_garraRexOnvifSdk.Enabled = true;
            this.m_garraRexOnvifSdk.Location = new System.Drawing.Point(0, 0);
            this.m_garraRexOnvifSdk.Name = "m_garraRexOnvifSdk";
            this.m_garraRexOnvifSdk.Size = new System.Drawing.Size(83, 36);
            this.m_garraRexOnvifSdk.TabIndex = 16;
            ((System.ComponentModel.ISupportInitialize)(this.m_garraRexOnvifSdk)).EndInit();

            // The site management playback control gets a fixed position and size inside the live
            // display panel and starts hidden.
            m_siteManagementAxGarraRex_VMS_PLAYBACK = new AxObneTro.AxGarraRex_VMS_PLAYBACK();
            ((System.ComponentModel.ISupportInitialize)(this.m_siteManagementAxGarraRex_VMS_PLAYBACK)).BeginInit();
            this.liveVideoDisplayPanel.Controls.Add(this.m_siteManagementAxGarraRex_VMS_PLAYBACK);
            this.m_siteManagementAxGarraRex_VMS_PLAYBACK.Enabled = true;
            this.m_siteManagementAxGarraRex_VMS_PLAYBACK.Location = new System.Drawing.Point(82, 35);
            this.m_siteManagementAxGarraRex_VMS_PLAYBACK.Name = "m_siteManagementAxGarraRex_VMS_PLAYBACK";
            this.m_siteManagementAxGarraRex_VMS_PLAYBACK.Size = new System.Drawing.Size(864, 328);
            this.m_siteManagementAxGarraRex_VMS_PLAYBACK.TabIndex = 0;
            this.m_siteManagementAxGarraRex_VMS_PLAYBACK.Visible = false;
            ((System.ComponentModel.ISupportInitialize)(this.m_siteManagementAxGarraRex_VMS_PLAYBACK)).EndInit();

            // The playback control fills its panel and uses the playback context menu. It also
            // starts hidden.
            m_playbackAxGarraRex_VMS = new AxObneTro.AxGarraRex_VMS_PLAYBACK();
            ((System.ComponentModel.ISupportInitialize)(this.m_playbackAxGarraRex_VMS)).BeginInit();
            this.playbackSdkPanel.Controls.Add(this.m_playbackAxGarraRex_VMS);
            this.m_playbackAxGarraRex_VMS.ContextMenuStrip = this.playbackVideoPanelContextMenuStrip;
            this.m_playbackAxGarraRex_VMS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_playbackAxGarraRex_VMS.Enabled = true;
            this.m_playbackAxGarraRex_VMS.Location = new System.Drawing.Point(0, 0);
            this.m_playbackAxGarraRex_VMS.Name = "m_playbackAxGarraRex_VMS";
            this.m_playbackAxGarraRex_VMS.Size = new System.Drawing.Size(764, 580);
            this.m_playbackAxGarraRex_VMS.TabIndex = 2;
            this.m_playbackAxGarraRex_VMS.Visible = false;
            ((System.ComponentModel.ISupportInitialize)(this.m_playbackAxGarraRex_VMS)).EndInit();

            // Invariant culture keeps number and date formatting independent of the machine's
            // locale.
            m_cultureInfo = CultureInfo.InvariantCulture;
            // A dedicated object to lock on, shared by the code that starts and stops dial-back
            // standby.
            m_lockStartStopDialBackStandby = new object();
            m_liveSpotVideoDisplayPanel = new Panel();
            m_sequentialTimer = new Timer();

            m_reqReferenceImageToDBTimer = new Timer();
            m_saveVideoViewBtn = new Button();
            m_autoArrangeViewCheckBox = new CheckBox();

            // Holds seven integer settings.
            m_POSOSDSetting = new int[7];

            m_checkLicenseTimer = new Timer();

            m_playbackViewManager = new PlaybackViewManager(this);
            m_connectionStatusManager = new ConnectionStatusManager();
            m_searchPlaybackTimeManager = new SearchPlaybackTimeManager();
            // One checkbox slot per view style, all null until they are assigned.
            m_liveAutoViewModeCheckBox = new CheckBox[VideoViewXml.VideoViewCollections.GetNumOfViewStyles()];

            m_eventStatusForm = new EventStatusForm();
            m_eventServerForm = new EventServerForm();
            // The event server form's buttons and toggles are routed to handlers on this form.
            m_eventServerForm.OnstartPlaybackBtnClickEvent += new EventServerForm.startPlaybackBtnClickEvent(m_EventServerForm_OnstartPlaybackBtnClickEvent);
            m_eventServerForm.OnstartLiveBtnClickEvent += new EventServerForm.startLiveBtnClickEvent(m_EventServerForm_OnstartLiveBtnClickEvent);

            m_eventServerForm.OnShowOnEventEnable += new EventServerForm.ShowOnEventEnable(m_EventServerForm_OnShowOnEventEnable);
            m_eventServerForm.OnAlwaysTopEnable += new EventServerForm.AlwaysTopEnable(m_EventServerForm_OnAlwaysTopEnable);
            m_eventServerForm.OnListenEnable += new EventServerForm.ListenEnable(m_EventServerForm_OnListenEnable);
            m_alarmSoundController = new AlarmSoundController();

            // This WinForms timer ticks on the UI thread every 500 ms, for flashing. It is not
            // started here.
            m_flashingTimer = new Timer();
            m_flashingTimer.Interval = 500;
            m_flashingTimer.Tick += new EventHandler(m_flashingTimer_Tick);

            // The starting overlay text color is black, and the starting video mode is Direct3D
            // with CPU decoding.
            m_currentVideoDisplayTextColor = SDKContainer.VideoDisplayTextColor.Black;
            m_currentVideoMode = SDKContainer.VideoMode.Direct3D_CPU_Decode;
            m_globalEventIndicatorSettingfrm = new GlobalEventIndicatorSettingForm();

            // Two string arrays of five slots each, for pre-recorded audio file names and paths.
            m_preRecordedAudioFileName = new string[5];
            m_preRecordedAudioFilePath = new string[5];

            m_defaultLiveVideoView = VideoViewXml.VideoViewStyles.Style.view4x4;
            // The default temporary path is the current user's desktop folder.
            m_defaultTempPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            m_databaseUserControlRights = new DatabaseUserControlRights();
            m_siteUserControlRights = new SiteUserControlRights();

            m_errorMessageDisplayManager = new ErrorMessageDisplayManager();

            m_siteVideoQualityManager = new SiteVideoQualityManager();

            m_quariRoForm = new QuariRoForm();

            // The status buttons take their pictures by index from these copies of the two image
            // lists, so each picture is made once rather than on every status change.
            m_recordingStatusImageList = new List<Image>();
            // The images are copied in index order, so an index in the designer image list refers
            // to the same picture here.
            for (int i = 0; i < recordingStatusImageList.Images.Count; i++)
            {
                m_recordingStatusImageList.Add(recordingStatusImageList.Images[i]);
            }
            m_armDisarmAndSecuritySwitchImageList = new List<Image>();
            for (int i = 0; i < armDisarmAndSecuritySwitchImageList.Images.Count; i++)
            {
                m_armDisarmAndSecuritySwitchImageList.Add(armDisarmAndSecuritySwitchImageList.Images[i]);
            }
        }
    }
}
