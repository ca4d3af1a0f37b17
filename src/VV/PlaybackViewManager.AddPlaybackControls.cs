/*
 * Connects the playback view manager to the window's playback controls and services, and holds
 * several of the handlers those controls call back into. AddPlaybackControls stores every passed
 * control and manager in a field, gives the timers their intervals while leaving them stopped, and
 * resets the per-display zoom, overlay, camera and recording-log arrays. It then attaches handlers
 * to events from the SDK container, the log control, the search-time manager, the time chart, the
 * view selector and the info client. The handlers further down work on that shared field state:
 * the face-detection pair keeps the search face id, camera number and thumbnail camera flags in
 * step, and the double-click handler switches between one camera and the saved layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using QuanoVo;
using MeldeLin;
using ProjectGlobal;
using PopUpPanelCtrlEx;
using PlaybackCtrl;
using MelveTix;
using CommonClass;
using FenriNia;
using WelroNo;
using CalroZa;
using System.Threading;
using System.IO;
using AxObneTro;
using VV.VideoComment;

namespace VV
{
    public partial class PlaybackViewManager
    {
        /// <summary>
        /// Nearly every parameter is dereferenced right away, through subscriptions, Length or
        /// BringToFront, so a null one throws NullReferenceException partway through and leaves the
        /// earlier fields set and the earlier handlers attached. Handlers are added with +=, so a
        /// second call attaches each one again, and every event would then run its handler twice.
        /// The button, label and panel arrays may be empty, in which case their loops do nothing.
        /// </summary>
        public void AddPlaybackControls(TableLayoutPanel playbackVideoDisplayTableLayoutPanel,
                                        Panel playbackSdkPanel,
                                        PlaybackInfoCtrl playbackInfoCtrl,
                                        PlaybackLogCtrl playbackLogCtrl,
                                        SDKContainer sdkContainer,
                                        SearchPlaybackTimeManager searchPlaybackTimeManager,
                                        SiteTreeViewManager siteTreeViewManager,
                                        TreeView playbackViewListTreeView,
                                        EventIndicatorExCtrl.EventIndicatorExCtrl2 playbackEventIndicatorCtrl,
                                        PlaybackCtrl2.PlaybackCtrl2 playbackCtrl,
                                        PlayBackTimeChartCtrl playbackTimeChartCtrl,
                                        IC.VVInfoClient ic,
                                        NXRSettingsManager nxrSettingsManager,
                                        Button[] btnDPTZ,
                                        Cursor dPtzCursor,
                                        Dictionary<int, Image> defaultImageDictionary,
                                        Button[] btnROILocal,
                                        Panel[] playbackDisplayPanel,
                                        ViewSelectionCtrl.ViewSelectionCtrl viewSelectionCtrl,
                                        VideoCommentHistoryManager videoCommentHistoryManager,
                                        VideoCommentManager videoCommentManager,
                                        Button[] btnCapture,
                                        Button[] btnFishEyeNo,
                                        Label[] informationLbl)
        {
            // The arguments go into fields first because most of the subscriptions and init calls
            // below reach the objects through these fields rather than the parameters.
            m_videoCommentHistoryManager = videoCommentHistoryManager;
            m_videoCommentManager = videoCommentManager;
            m_nxrSettingsManager = nxrSettingsManager;
            m_ic = ic;

            //Displays
            m_playbackVideoDisplayTableLayoutPanel = playbackVideoDisplayTableLayoutPanel;
            m_playbackSdkPanel = playbackSdkPanel;

            m_viewSelectionCtrl = viewSelectionCtrl;

            //PlaybackInfoCtrl
            m_playbackInfoCtrl = playbackInfoCtrl;

            //PlaybackLogCtrl
            m_playbackLogCtrl = playbackLogCtrl;

            //SDK Container
            m_sdkContainer = sdkContainer;
            // The container's own Handle becomes its DisplayHandle, and that same Handle is handed
            // to the log control further down.
            this.m_sdkContainer.DisplayHandle = sdkContainer.Handle;

            m_searchPlaybackTimeManager = searchPlaybackTimeManager;
            m_siteTreeViewManager = siteTreeViewManager;
            m_playbackEventIndicatorExCtrl = playbackEventIndicatorCtrl;
            m_playbackViewListTreeView = playbackViewListTreeView;

            m_playbackCtrl = playbackCtrl;
            m_playbackTimeChartCtrl = playbackTimeChartCtrl;

            m_btnDPTZ = btnDPTZ;
            m_dPtzCursor = dPtzCursor;

            m_defaultImageDictionary = defaultImageDictionary;

            m_btnROILocal = btnROILocal;
            m_playbackDisplayPanel = playbackDisplayPanel;

            m_btnCapture = btnCapture;
            m_btnFishEyeNo = btnFishEyeNo;

            m_informationLbl = informationLbl;

            // Auto-redial starts idle. The timer ticks every 20000 ms (20 s) once started, but it
            // is stopped here, and the info control is told not to show auto-redial.
            m_redialTimer.Interval = 20000;
            m_redialTimer.Stop();
            m_playbackInfoCtrl.SetShowAutoRedial(false);

            m_redialTimer.Tick += new EventHandler(m_redialTimer_Tick);

            //init frame overlay managers
            for (int i = 0; i < m_frameOverlayManager.Length; i++)
                m_frameOverlayManager[i] = new FrameOverLayManager();

            //init ROI zoom in rectangles
            for (int i = 0; i < m_isZoomInRect.Length; i++)
            {
                // Each display slot i starts with no zoom rectangle: the flag is off, there are
                // three zeroed ratio sets and three unused flags. The same i indexes
                // m_zoomRectRatioList and m_zoomRectRatioUsed, so both must be at least as long as
                // m_isZoomInRect, or this throws IndexOutOfRangeException. The overlay loop above
                // likewise gives every slot a fresh FrameOverLayManager.
                m_isZoomInRect[i] = false;

                // A new three-entry array replaces whatever the slot held, so any earlier zoom
                // ratios are dropped rather than carried over.
                m_zoomRectRatioList[i] = new FramePanelCtrl.RectangleZoomRatioF[3];
                for (int j = 0; j < m_zoomRectRatioList[i].Length; j++)
                {
                    // Left, right, top and bottom are all set to 0f, the same starting value for
                    // all three entries of every slot.
                    m_zoomRectRatioList[i][j].LeftRatio = 0f;
                    m_zoomRectRatioList[i][j].RightRatio = 0f;
                    m_zoomRectRatioList[i][j].TopRatio = 0f;
                    m_zoomRectRatioList[i][j].BottomRatio = 0f;
                }

                // One used flag matches each of the three ratio entries by index j.
                m_zoomRectRatioUsed[i] = new bool[3];
                for (int j = 0; j < m_zoomRectRatioUsed[i].Length; j++)
                    m_zoomRectRatioUsed[i][j] = false;
            }

            //init btnDPTZ
            for (int i = 0; i < m_btnDPTZ.Length; i++)
            {
                // All DPTZ buttons share one click handler, which gets the clicked button only
                // through its sender argument.
                m_btnDPTZ[i].Click += new EventHandler(m_btnDPTZ_Click);
                // BringToFront moves a control to the top of its parent's z-order. Among controls
                // that share a parent, those raised later in this method end up on top, and the
                // display panels are raised last.
                m_btnDPTZ[i].BringToFront();
            }

            //init btnCapture
            for (int i = 0; i < m_btnCapture.Length; i++)
            {
                // The capture buttons follow the same pattern: one shared click handler, each
                // button raised to the front.
                m_btnCapture[i].Click += new EventHandler(m_btnCapture_Click);
                m_btnCapture[i].BringToFront();
            }

            //init btnFishEyeNo
            for (int i = 0; i < m_btnFishEyeNo.Length; i++)
            {
                m_btnFishEyeNo[i].Click += new EventHandler(m_btnFishEyeNo_Click);
                m_btnFishEyeNo[i].BringToFront();
            }

            //bring information label to the front
            for (int i = 0; i < m_informationLbl.Length; i++)
                m_informationLbl[i].BringToFront();

            //Init btnROILocal
            for (int i = 0; i < m_btnROILocal.Length; i++)
            {
                m_btnROILocal[i].BringToFront();
                // The ROI buttons are raised before their handler is attached; the order makes no
                // difference to either step.
                m_btnROILocal[i].Click += new EventHandler(m_btnROILocal_Click);
            }

            //Init playbackDisplayPanel
            for (int i = 0; i < m_playbackDisplayPanel.Length; i++)
            {
                // Every display panel feeds the same three mouse handlers, so a press, move and
                // release on one panel reach them in that order, with that panel as sender.
                m_playbackDisplayPanel[i].MouseMove += new MouseEventHandler(m_playbackDisplayPanel_MouseMove);
                m_playbackDisplayPanel[i].MouseDown += new MouseEventHandler(m_playbackDisplayPanel_MouseDown);
                m_playbackDisplayPanel[i].MouseUp += new MouseEventHandler(m_playbackDisplayPanel_MouseUp);
                m_playbackDisplayPanel[i].BringToFront();
            }

            // The ROI action timer gets its 3000 ms interval and its Tick handler, but nothing
            // here starts it.
            m_roiRecActionTimer.Tick += new EventHandler(m_roiRecActionTimer_Tick);
            m_roiRecActionTimer.Interval = 3000;

            this.m_playbackSdkPanel.MouseWheel += new MouseEventHandler(m_playbackSdkPanel_MouseWheel);

            // m_keepAliveTimer is a System.Timers.Timer. Unless it has a SynchronizingObject, its
            // Elapsed handler runs on a thread-pool thread rather than the UI thread. Its interval
            // and start are not set here.
            this.m_keepAliveTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_keepAliveTimer_Elapsed);

            // EventManager is given only this one SDK container. m_videoAnalyticsManager is not
            // assigned in this method, so EventManager receives whatever that field holds at this
            // point. The three bool flags are passed as fixed values.
            m_eventManager = new EventManager(new SDKContainer[] { this.m_sdkContainer }, m_siteTreeViewManager, m_videoAnalyticsManager, false, true, false);
            m_eventManager.OnEventStatusPacketDataReceiveEvent += new EventManager.EventStatusPacketDataReceiveEvent(m_eventManager_OnEventStatusPacketDataReceiveEvent);
            // The info control's cancel actions, for loading and for auto-redial, come back to
            // this manager through these two handlers.
            m_playbackInfoCtrl.OnCancelLoadingEvent += new PlaybackInfoCtrl.CancelLoadingEvent(m_playbackInfoCtrl_OnCancelLoadingEvent);
            m_playbackInfoCtrl.OnCancelAutoRedialEvent += new PlaybackInfoCtrl.CancelAutoRedialEvent(m_playbackInfoCtrl_OnCancelAutoRedialEvent);

            m_playbackEventIndicatorExCtrl.Init(Global.MAX_NUM_OF_SENSOR,
                                                4,
                                                2,
                                                8);

            // The extraction form is created hidden and pointed at Schedule.dat in a fixed
            // subfolder of the common documents path. The folder path is joined with the
            // platform's directory separator.
            m_remoteFootageExtractionWithResumeForm = new FootageExtractionWithResumeForm(false, m_ic);
            m_remoteFootageExtractionWithResumeForm.SetDataRepositoryPath(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV", "Schedule.dat");
            m_remoteFootageExtractionWithResumeForm.Visible = false;
            // Schedule additions and extraction stops on the hidden form are reported back through
            // these two handlers.
            m_remoteFootageExtractionWithResumeForm.OnAddScheduleEvent += new FootageExtractionWithResumeForm.AddScheduleEvent(m_remoteFootageExtractionWithResumeForm_OnAddScheduleEvent);
            m_remoteFootageExtractionWithResumeForm.OnFootageExtractionStoppedEvent += new FootageExtractionWithResumeForm.FootageExtractionStoppedEvent(m_remoteFootageExtractionWithResumeForm_OnFootageExtractionStoppedEvent);

            // Every camera slot starts out marked installed.
            for (int i = 0; i < m_camIsInstalled.Length; i++)
            {
                m_camIsInstalled[i] = true;
            }

            // These handlers are attached through the parameter, which is the same object already
            // stored in m_playbackViewListTreeView.
            playbackViewListTreeView.DoubleClick += new EventHandler(playbackViewListTreeView_DoubleClick);
            playbackViewListTreeView.BeforeCollapse += new TreeViewCancelEventHandler(playbackViewListTreeView_BeforeCollapse);

            // Requests raised from the search panel come back to this manager through these
            // handlers: recording log, playback, bookmark, backup, and the four audio events
            // below.
            m_searchPlaybackTimeManager.OnRequestRecordingLogEvent += new SearchPlaybackTimeManager.RequestRecordingLogEvent(m_searchPlaybackTimeManager_OnRequestRecordingLogEvent);
            m_searchPlaybackTimeManager.OnRequestPlaybackEvent += new SearchPlaybackTimeManager.RequestPlaybackEvent(m_searchPlaybackTimeManager_OnRequestPlaybackEvent);
            m_searchPlaybackTimeManager.OnAddBookMarkEvent += new SearchPlaybackTimeManager.AddBookMarkEvent(m_searchPlaybackTimeManager_OnAddBookMarkEvent);
            m_searchPlaybackTimeManager.OnRequestBackupEvent += new SearchPlaybackTimeManager.RequestBackupEvent(m_searchPlaybackTimeManager_OnRequestBackupEvent);

            m_searchPlaybackTimeManager.OnAudioEnabledEvent += new SearchPlaybackTimeManager.AudioEnabledEvent(m_searchPlaybackTimeManager_OnAudioEnabledEvent);
            m_searchPlaybackTimeManager.OnAudioChannelSelectedEvent += new SearchPlaybackTimeManager.AudioChannelSelectedEvent(m_searchPlaybackTimeManager_OnAudioChannelSelectedEvent);
            m_searchPlaybackTimeManager.OnAudioMutedEvent += new SearchPlaybackTimeManager.AudioMutedEvent(m_searchPlaybackTimeManager_OnAudioMutedEvent);
            m_searchPlaybackTimeManager.OnGetAudioReceptionLevelEvent += new SearchPlaybackTimeManager.GetAudioReceptionLevelEvent(m_searchPlaybackTimeManager_OnGetAudioReceptionLevelEvent);


            // From here on, each SDK container notification this view reacts to gets its handler.
            // If a line is removed, that notification is simply ignored from then on, with no
            // error.
            m_sdkContainer.OnDisconnectedEvent += new SDKContainer.DisconnectedEvent(m_sdkContainer_OnDisconnectedEvent);
            m_sdkContainer.OnConnectedEvent += new SDKContainer.ConnectedEvent(m_sdkContainer_OnConnectedEvent);
            m_sdkContainer.OnRecordingLogRangeReadyEvent += new SDKContainer.RecordingLogRangeReadyEvent(m_sdkContainer_OnRecordingLogRangeReadyEvent);
            m_sdkContainer.OnRequested100FrameModeEvent += new SDKContainer.Requested100FrameModeEvent(m_sdkContainer_OnRequested100FrameModeEvent);
            m_sdkContainer.OnRecordingLogFileGeneratedEvent += new SDKContainer.RecordingLogFileGeneratedEvent(m_sdkContainer_OnRecordingLogFileGeneratedEvent);
            m_sdkContainer.OnErrorEvent += new SDKContainer.ErrorEvent(m_sdkContainer_OnErrorEvent);
            m_sdkContainer.OnPlaybackEvent += new SDKContainer.PlaybackEvent(m_sdkContainer_OnPlaybackEvent);
            m_sdkContainer.OnMouseRightClickEvent += new SDKContainer.MouseRightClickEvent(m_sdkContainer_OnMouseRightClickEvent);
            m_sdkContainer.OnMouseLeftClickEvent += new SDKContainer.MouseLeftClickEvent(m_sdkContainer_OnMouseLeftClickEvent);
            m_sdkContainer.OnMouseLeftDoubleClickEvent += new SDKContainer.MouseLeftDoubleClickEvent(m_sdkContainer_OnMouseLeftDoubleClickEvent);
            m_sdkContainer.OnMouseMoveEvent +=new SDKContainer.MouseMoveEvent(m_sdkContainer_OnMouseMoveEvent);
            m_sdkContainer.OnMouseLeftUpEvent += new SDKContainer.MouseLeftUpEvent(m_sdkContainer_OnMouseLeftUpEvent);
            m_sdkContainer.OnFootageProgressInfoEvent += new SDKContainer.FootageProgressInfoEvent(m_sdkContainer_OnFootageProgressInfoEvent);
            m_sdkContainer.OnFootageExtractionConfirmEvent += new SDKContainer.FootageExtractionConfirmEvent(m_sdkContainer_OnFootageExtractionConfirmEvent);
            m_sdkContainer.OnAccountInfoReceivedEvent += new SDKContainer.AccountInfoReceivedEvent(m_sdkContainer_OnAccountInfoReceivedEvent);
            m_sdkContainer.OnCamNameReceivedEvent += new SDKContainer.CamNameReceivedEvent(m_sdkContainer_OnCamNameReceivedEvent);
            m_sdkContainer.OnOsdIconMouseMoveEvent += new SDKContainer.OsdIconMouseMoveEvent(m_sdkContainer_OnOsdIconMouseMoveEvent);
            m_sdkContainer.OnOsdIconMouseLeaveEvent += new SDKContainer.OsdIconMouseLeaveEvent(m_sdkContainer_OnOsdIconMouseLeaveEvent);
            m_sdkContainer.OnOsdLinkClickedEvent += new SDKContainer.OsdLinkClickedEvent(m_sdkContainer_OnOsdLinkClickedEvent);
            m_sdkContainer.OnComPortRunTimeDataRecievedEvent += new SDKContainer.ComPortRunTimeDataRecievedEvent(m_sdkContainer_OnComPortRunTimeDataRecievedEvent);
            m_sdkContainer.OnFootagePasswordProtectionEnableSettingEvent += new SDKContainer.FootagePasswordProtectionEnableSettingEvent(m_sdkContainer_OnFootagePasswordProtectionEnableSettingEvent);
            m_sdkContainer.OnSearchComPortDataReceivedEvent += new SDKContainer.SearchComPortDataReceivedEvent(m_sdkContainer_OnSearchComPortDataReceivedEvent);
            m_sdkContainer.OnSureLinkExtraInfoEvent += new SDKContainer.SureLinkExtraInfoEvent(m_sdkContainer_OnSureLinkExtraInfoEvent);
            m_sdkContainer.OnRequestPlaybackThumbnailEvent += new SDKContainer.RequestPlaybackThumbnailEvent(m_sdkContainer_OnRequestPlaybackThumbnailEvent);
            m_sdkContainer.OnPlaybackThumbnailReceivedEvent += new SDKContainer.PlaybackThumbnailReceivedEvent(m_sdkContainer_OnPlaybackThumbnailReceivedEvent);
            m_sdkContainer.OnRequestPlaybackThumbnailEndedEvent += new SDKContainer.RequestPlaybackThumbnailEndedEvent(m_sdkContainer_OnRequestPlaybackThumbnailEndedEvent);
            m_sdkContainer.OnRequestCurrentDuplicatedRecDiskEvent += new SDKContainer.RequestCurrentDuplicatedRecDiskEvent(m_sdkContainer_OnRequestCurrentDuplicatedRecDiskEvent);
            m_sdkContainer.OnTvtMouseDoubleClickedEvent += new SDKContainer.TvtMouseDoubleClickedEvent(m_sdkContainer_OnTvtMouseDoubleClickedEvent);
            // Both TVT events bind to a method named m_sdkContainer_OnTvtBackupStatus. C# overload
            // resolution picks the overload whose parameters match each delegate, so search status
            // reaches the overload that adds results, and backup status reaches the one that
            // updates progress.
            m_sdkContainer.OnTvtSearchStatus += new SDKContainer.TvtSearchStatus(m_sdkContainer_OnTvtBackupStatus);
            m_sdkContainer.OnTvtBackupStatus += new SDKContainer.TvtBackupStatus(m_sdkContainer_OnTvtBackupStatus);
            m_sdkContainer.OnAssociatedFishEyeEvent += new SDKContainer.AssociatedFishEyeEvent(m_sdkContainer_OnAssociatedFishEyeEvent);

            // The log control's navigation, zoom, selection, thumbnail, search and backup actions
            // are all routed to handlers of this manager.
            m_playbackLogCtrl.OnChangeLogDisplayModeEvent += new PlaybackLogCtrl.ChangeLogDisplayModeEvent(m_playbackLogCtrl_OnChangeLogDisplayModeEvent);
            m_playbackLogCtrl.OnChangeSelectedDateTimeEvent += new PlaybackLogCtrl.ChangeSelectedDateTimeEvent(m_playbackLogCtrl_OnChangeSelectedDateTimeEvent);
            m_playbackLogCtrl.OnFaceDetectionFunctionBarBackClickedEvent += new PlaybackLogCtrl.FaceDetectionFunctionBarBackClickedEvent(m_playbackLogCtrl_OnFaceDetectionFunctionBarBackClickedEvent);
            m_playbackLogCtrl.OnGoToLogStartEvent += new PlaybackLogCtrl.GoToLogStartEvent(m_playbackLogCtrl_OnGoToLogStartEvent);
            m_playbackLogCtrl.OnGoToLogDateTimeEvent += new PlaybackLogCtrl.GoToLogDateTimeEvent(m_playbackLogCtrl_OnGoToLogDateTimeEvent);
            m_playbackLogCtrl.OnGoToLogEndEvent += new PlaybackLogCtrl.GoToLogEndEvent(m_playbackLogCtrl_OnGoToLogEndEvent);
            m_playbackLogCtrl.OnLogZoomInEvent += new PlaybackLogCtrl.LogZoomInEvent(m_playbackLogCtrl_OnLogZoomInEvent);
            m_playbackLogCtrl.OnLogZoomOutEvent += new PlaybackLogCtrl.LogZoomOutEvent(m_playbackLogCtrl_OnLogZoomOutEvent);
            m_playbackLogCtrl.OnPlaybackSelectedDateTimeEvent += new PlaybackLogCtrl.PlaybackSelectedDateTimeEvent(m_playbackLogCtrl_OnPlaybackSelectedDateTimeEvent);
            m_playbackLogCtrl.OnBackupSelectedDateTimeEvent += new PlaybackLogCtrl.BackupSelectedDateTimeEvent(m_playbackLogCtrl_OnBackupSelectedDateTimeEvent);
            m_playbackLogCtrl.OnMouseRightClickEvent += new PlaybackLogCtrl.MouseRightClickEvent(m_playbackLogCtrl_OnMouseRightClickEvent);
            m_playbackLogCtrl.OnGoToLogPreviousEvent += new PlaybackLogCtrl.GoToLogPreviousEvent(m_playbackLogCtrl_OnGoToLogPreviousEvent);
            m_playbackLogCtrl.OnGoToLogNextEvent += new PlaybackLogCtrl.GoToLogNextEvent(m_playbackLogCtrl_OnGoToLogNextEvent);
            m_playbackLogCtrl.OnSectionChangedEvent += new PlaybackLogCtrl.SectionChangedEvent(m_playbackLogCtrl_OnSectionChangedEvent);
            m_playbackLogCtrl.OnCamSelectionChangedEvent += new PlaybackLogCtrl.CamSelectionChangedEvent(m_playbackLogCtrl_OnCamSelectionChangedEvent);
            m_playbackLogCtrl.OnMultiCamSelectionChangedEvent += new PlaybackLogCtrl.MultiCamSelectionChangedEvent(m_playbackLogCtrl_OnMultiCamSelectionChangedEvent);
            m_playbackLogCtrl.OnCloseRecordingLogEvent += new PlaybackLogCtrl.CloseRecordingLogEvent(m_playbackLogCtrl_OnCloseRecordingLogEvent);
            m_playbackLogCtrl.OnBookmarkClickedEvent += new PlaybackLogCtrl.BookmarkClickedEvent(m_playbackLogCtrl_OnBookmarkClickedEvent);
            m_playbackLogCtrl.OnBackupVideoEvent += new PlaybackLogCtrl.BackupVideoEvent(m_playbackLogCtrl_OnBackupVideoEvent);
            m_playbackLogCtrl.OnMultiCamModeChangedEvent += new PlaybackLogCtrl.MultiCamModeChangedEvent(m_playbackLogCtrl_OnMultiCamModeChangedEvent);
            m_playbackLogCtrl.OnSearchStartEvent += new PlaybackLogCtrl.SearchStartEvent(m_playbackLogCtrl_OnSearchStartEvent);
            m_playbackLogCtrl.OnSearchStartPlayBack += new PlaybackLogCtrl.SearchStartPlayBack(m_playbackLogCtrl_OnSearchStartPlayBack);
                        m_playbackLogCtrl.OnThumnailModeChangedEvent += new PlaybackLogCtrl.ThumnailModeChangedEvent(m_playbackLogCtrl_OnThumnailModeChangedEvent);
            m_playbackLogCtrl.OnSelectedTnSearchCamIndexChangedEvent += new PlaybackLogCtrl.SelectedTnSearchCamIndexChangedEvent(m_playbackLogCtrl_OnSelectedTnSearchCamIndexChangedEvent);
            m_playbackLogCtrl.OnTnSearchModeRangeChangedEvent += new PlaybackLogCtrl.TnSearchModeRangeChangedEvent(m_playbackLogCtrl_OnTnSearchModeRangeChangedEvent);
            m_playbackLogCtrl.OnHideShowSiteSelectionEvent += new PlaybackLogCtrl.HideShowSiteSelectionEvent(m_playbackLogCtrl_OnHideShowSiteSelectionEvent);
            m_playbackLogCtrl.OnTnFaceDetectionImageSearchModeChangedEvent += new PlaybackLogCtrl.TnFaceDetectionImageSearchModeChangedEvent(m_playbackLogCtrl_OnTnFaceDetectionImageSearchModeChangedEvent);
            m_playbackLogCtrl.OnChangeThumbnailToMinEvent += new PlaybackLogCtrl.ChangeThumbnailToMinEvent(m_playbackLogCtrl_OnChangeThumbnailToMinEvent);
            m_playbackLogCtrl.OnSaveProductionReportEvent += new PlaybackLogCtrl.SaveProductionReportEvent(m_playbackLogCtrl_OnSaveProductionReportEvent);
            m_playbackLogCtrl.OnDuplicatedRecSelectionChangedEvent += new PlaybackLogCtrl.DuplicatedRecSelectionChangedEvent(m_playbackLogCtrl_OnDuplicatedRecSelectionChangedEvent);

            // State changes of the playback control (play, pause and so on, as that control
            // defines them) arrive here.
            m_playbackCtrl.OnStateChangedEvent += new PlaybackCtrl2.PlaybackCtrl2.StateChangedEvent(m_playbackCtrl_OnStateChangedEvent);

            // Time chart changes, dock clicks and mouse moves are handled by this manager.
            m_playbackTimeChartCtrl.OnTimeChangeEvent += new PlayBackTimeChartCtrl.TimeChangedEvent(m_playbackTimeChartCtrl_OnTimeChangeEvent);
            m_playbackTimeChartCtrl.OnDockClick += new EventHandler(m_playbackTimeChartCtrl_OnDockClick);
            m_playbackTimeChartCtrl.OnMouseMove+=new MouseEventHandler(m_playbackTimeChartCtrl_OnMouseMove);

            // A timer is created only while the field is still null, so an existing one is reused.
            // The Tick handler is added either way, so reuse after an earlier call attaches it a
            // second time.
            if (m_playbackTimeChartHideTimer == null)
                m_playbackTimeChartHideTimer = new System.Windows.Forms.Timer();

            m_playbackTimeChartHideTimer.Tick += new EventHandler(m_playbackTimeChartHideTimer_Tick);
            // The hide timer ticks every 1000 ms once started and is left stopped.
            m_playbackTimeChartHideTimer.Interval = 1000;
            m_playbackTimeChartHideTimer.Stop();

            // Same reuse rule as the hide timer, with a 2000 ms interval, also left stopped.
            if (m_playbackTimeChartTimer == null)
                m_playbackTimeChartTimer = new System.Windows.Forms.Timer();

            m_playbackTimeChartTimer.Tick += new EventHandler(m_playbackTimeChartTimer_Tick);
            m_playbackTimeChartTimer.Interval = 2000;
            m_playbackTimeChartTimer.Stop();

            // Full-screen requests and closing of the pop-up panel are handled here.
            m_popUpPanelEx.OnFullScreenEvent += new PopUpPanelEx.FullScreenEvent(m_popUpPanelEx_OnFullScreenEvent);
            m_popUpPanelEx.OnPopUpFormExCloseEvent += new PopUpPanelEx.PopUpFormExCloseEvent(m_popUpPanelEx_OnPopUpFormExCloseEvent);

            // Size changes of the SDK panel and view selection changes both reach this manager.
            this.m_playbackSdkPanel.SizeChanged += new EventHandler(m_playbackSdkPanel_SizeChanged);
            m_viewSelectionCtrl.OnSelectionChangedEvent += new ViewSelectionCtrl.ViewSelectionCtrl.SelectionChangedEvent(m_viewSelectionCtrl_OnSelectionChangedEvent);

            // Replies from the info client for NXR id lookups, site recording info and delete
            // acknowledgements are subscribed here.
            this.m_ic.OnGetNXRIDbySiteIDReceived += new IC.VVInfoClient.GetNXRIDbySiteIDReceived(m_ic_OnGetNXRIDbySiteIDReceived);
            this.m_ic.OnGetNXRIDbySiteSerialNoReceived += new IC.VVInfoClient.GetNXRIDbySiteSerialNoReceived(m_ic_OnGetNXRIDbySiteSerialNoReceived);
            this.m_ic.OnGetNXRSiteRecordingInfoReceivedEvent += new IC.VVInfoClient.GetNXRSiteRecordingInfoReceivedEvent(m_ic_OnGetNXRSiteRecordingInfoReceivedEvent);
            this.m_ic.OnDeleteAllNXRSiteRecordingInfoAck += new IC.VVInfoClient.DeleteAllNXRSiteRecordingInfoAck(m_ic_OnDeleteAllNXRSiteRecordingInfoAck);

            // Separate delegate instances for the same three reply handlers are kept in fields,
            // apart from the event subscriptions above, so they can be passed wherever a delegate
            // of those types is needed.
            this.m_getNXRSiteRecordingInfoReceivedDel = new GetNXRSiteRecordingInfoReceivedDel(m_ic_OnGetNXRSiteRecordingInfoReceivedEvent);
            this.m_getNXRIDbySiteIDReceivedDel = new GetNXRIDbySiteIDReceivedDel(m_ic_OnGetNXRIDbySiteIDReceived);
            this.m_getNXRIDbySiteSerialNoReceivedDel = new GetNXRIDbySiteSerialNoReceivedDel(m_ic_OnGetNXRIDbySiteSerialNoReceived);

            // Updates after the NXR settings manager writes all recording info to the database
            // arrive here.
            this.m_nxrSettingsManager.OnPostUpdateAllRecordingInfoFromSureRecToDBEvent += new NXRSettingsManager.PostUpdateAllRecordingInfoFromSureRecToDBEvent(m_nxrSettingsManager_OnPostUpdateAllRecordingInfoFromSureRecToDBEvent);

            for (int i = 0; i < m_recordingLog.Length; i++)
            {
                // Each log starts as an empty range at the current time. DateTime.Now is read
                // twice, so end can differ from start by a tick or so, for example start
                // 10:00:00.000 and end 10:00:00.001.
                m_recordingLog[i] = new RecordingLog();
                m_recordingLog[i].startDateTime = DateTime.Now;
                m_recordingLog[i].endDateTime = DateTime.Now;
            }
            // The log control gets these placeholder logs before the SDK control is attached to
            // it, so it has a log array from the start.
            m_playbackLogCtrl.UpdateRecordingLog(m_recordingLog);
            // The container's Handle is cast to the playback SDK control type. If the object is of
            // another type, the cast throws InvalidCastException.
            m_playbackLogCtrl.AddPlaybackVideoSDK((AxGarraRex_VMS_PLAYBACK)sdkContainer.Handle);

            // Both log delay timers get 500 ms and a null Tag, so no value from an earlier call is
            // left for their tick handlers. Both stay stopped.
            m_delayLoadLogTimer.Interval = 500; // miliseconds
            m_delayLoadLogTimer.Tick += new EventHandler(m_delayLoadLogTimer_Tick);
            m_delayLoadLogTimer.Stop();
            m_delayLoadLogTimer.Tag = null;

            m_delayZoomLogTimer.Interval = 500; // miliseconds
            m_delayZoomLogTimer.Tick += new EventHandler(m_delayZoomLogTimer_Tick);
            m_delayZoomLogTimer.Stop();
            m_delayZoomLogTimer.Tag = null;

            // The thumbnail delay timer uses 100 ms and is left stopped; its Tag is not touched.
            m_delayGetPlaybackThumbnailTimer.Interval = 100; // miliseconds
            m_delayGetPlaybackThumbnailTimer.Tick += new EventHandler(m_delayGetPlaybackThumbnailTimer_Tick);
            m_delayGetPlaybackThumbnailTimer.Stop();

            // The log control gets the same image dictionary that was stored in
            // m_defaultImageDictionary above.
            m_playbackLogCtrl.SetDefaultImage(m_defaultImageDictionary);


            // The last subscription: idle-time expiry for the remote site.
            m_remoteSiteIdleTimeManager.OnTimerElaspedEvent += new TORTEVIO.RemoteSiteIdleTimeManager.TimerElaspedEvent(m_remoteSiteIdleTimeManager_OnTimerElaspedEvent);
        }

        /// <summary>
        /// Leaving face-detection search resets the face id and camera to 0 and flags every camera
        /// again for thumbnail requests. The array returned by the helper becomes the new
        /// m_lastGetPlaybackThumbnailCamList.
        /// </summary>
        void m_playbackLogCtrl_OnFaceDetectionFunctionBarBackClickedEvent()
        {
            m_faceDetectionSearchFaceId = 0;
            m_faceDetectionSearchCamNum = 0;
            m_lastGetPlaybackThumbnailCamList = CalroZa.EnvironmentManager.SetboolArrayToSameValue(m_lastGetPlaybackThumbnailCamList, true);
        }

        /// <summary>
        /// Narrows thumbnail fetching to one camera for a face search. camNum is 1-based: camNum 3
        /// sets index 2 to true, while camNum 0 or a camNum above the array length throws
        /// IndexOutOfRangeException. The log control's request mode then picks the fetch.
        /// All-thumbnails mode and single face-image mode start a thumbnail request, and range mode
        /// starts a face-image range request. Any other mode only keeps the updated fields.
        /// selectedDateTime is not used.
        /// </summary>
        void m_playbackLogCtrl_OnTnFaceDetectionImageSearchModeChangedEvent(DateTime selectedDateTime, int camNum, uint faceId)
        {
            m_faceDetectionSearchFaceId = faceId;
            m_faceDetectionSearchCamNum = camNum;
            CalroZa.EnvironmentManager.SetboolArrayToSameValue(m_lastGetPlaybackThumbnailCamList, false);
            m_lastGetPlaybackThumbnailCamList[camNum - 1] = true;

            if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.AllThumbnailModes
                ||
                m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageSingleMode)
            {
                StartGetPlaybackThumbnail();
            }
            else if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageRangeMode)
            {
                StartGetFaceImageForRangeMode();
            }
        }

        /// <summary>
        /// Passes the SDK's fish-eye association for camId on to the icon display; sender and
        /// sdkIndex are not used.
        /// </summary>
        void m_sdkContainer_OnAssociatedFishEyeEvent(object sender, int sdkIndex, int camId, bool isAssociated)
        {
            SetDisplayFishEyeIcon(camId, isAssociated);
        }

        /// <summary>
        /// Backup progress is forwarded only while m_footageExtracionForTvtForm exists. When the
        /// form is null, the update is dropped.
        /// </summary>
        void m_sdkContainer_OnTvtBackupStatus(object sender, FootageExtractionCtrl.FootageExtractionForTvtManager.TvtFootageExtractionInfo.TvtFootageExtractionStates status, int progress)
        {
            if (m_footageExtracionForTvtForm != null)
                m_footageExtracionForTvtForm.UpdateExtractionStatus(status, progress);
        }

        /// <summary>
        /// Search results reach the same form through AddSearchedResult, and status is not used.
        /// Results that arrive while the form is null are lost.
        /// </summary>
        void m_sdkContainer_OnTvtBackupStatus(object sender, PlaybackTvtManager.TvtSearchProgressStatus status, List<FootageExtractionCtrl.FootageExtractionForTvtManager.TvtRecLog> tvtRecLog)
        {
            if (m_footageExtracionForTvtForm != null)
                m_footageExtracionForTvtForm.AddSearchedResult(tvtRecLog);
        }

        /// <summary>
        /// Double-click switches between one camera and the saved layout. Example: in a 2x2 view
        /// showing cameras at indices 0 to 3, a double-click on idx 2 saves that list and the 2x2
        /// mode, then shows only index 2 in 1x1. A second double-click finds 1x1 with the saved
        /// mode not 1x1, so it restores the 2x2 list and mode. If the saved mode is also 1x1, the
        /// else branch runs instead and narrows to idx again.
        /// </summary>
        void m_sdkContainer_OnTvtMouseDoubleClickedEvent(object sender, int idx)
        {
            try
            {
                if (m_currScreenView == ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1 && m_lastScreenMode != ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1) // switch back to original screen mode
                {
                    // Clones are passed, so the control gets its own arrays, and later changes to
                    // the control's lists do not alter m_lastSelectedCamList.
                    m_viewSelectionCtrl.SetCamViewingList((bool[])m_lastSelectedCamList.Clone(), false);
                    m_viewSelectionCtrl.SetCamSelectedList((bool[])m_lastSelectedCamList.Clone(), false);
                    m_viewSelectionCtrl.SetSelectedView(m_lastScreenMode, true);
                }
                else
                {
                    // The current viewing list and view are saved as copies before narrowing, so
                    // the next double-click can restore them.
                    m_lastSelectedCamList = (bool[])m_viewSelectionCtrl.GetCamViewingList().Clone();
                    m_lastScreenMode = m_currScreenView;
                    // m_camIsSelected and the viewing list are both cleared in place and only idx
                    // is set, so idx must be a valid index for both arrays.
                    CalroZa.EnvironmentManager.SetboolArrayToSameValue(m_camIsSelected, false);
                    m_camIsSelected[idx] = true;
                    // The viewing list is changed through the array that GetCamViewingList
                    // returns, not through a setter, before the 1x1 view is selected.
                    CalroZa.EnvironmentManager.SetboolArrayToSameValue(m_viewSelectionCtrl.GetCamViewingList(), false);
                    m_viewSelectionCtrl.GetCamViewingList()[idx] = true;
                    m_viewSelectionCtrl.SetSelectedView(ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1, true);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown. If idx is out of range, the saved list,
                // the saved mode and the cleared m_camIsSelected stay as they were at the moment
                // it threw.
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        void m_playbackLogCtrl_OnDuplicatedRecSelectionChangedEvent(object sender, int selectedDiskIdx)
        {
            // A disk selection is sent to the SDK only when the connected unit reports support for
            // duplicate-recording playback; otherwise it is ignored. The second argument is always
            // passed as 0.
            if (m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SUP_DUPLICATE_REC_PLAYBACK)))
            {
                m_sdkContainer.SetSelectedDuplicatedRecDisk(selectedDiskIdx, 0);
            }
        }
    }
}
