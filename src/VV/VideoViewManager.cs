/*
 * Lays out a fixed set of video frames inside a docked buffer panel and keeps their live streams
 * in step with what is on screen. Each FramePanelCtrl is built around the SDKContainer at the same
 * array index. The current VideoView gives a percentage rectangle per slot, and ReDrawVideoView
 * turns these into pixel sizes and locations, hides frames no slot uses, and starts or stops
 * containers once SetIsReady(true) has been called. Mouse, drag, PTZ, OSD and analytics events
 * from frames and containers are mapped back to a frame index and slot, then re-raised to this
 * class's subscribers. Other methods push OSD, recording, PTZ and event icons to the containers of
 * slots showing a given site. The buffer panel can also move into a pop-up or full-screen window,
 * where resize redraws are delayed through a UI timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CommonClass;
using LangTranslationLib;
using ProjectGlobal;
using FenriNia;
using PopUpPanelCtrlEx;
using VideoViewXml;
using MelveTix;
using System.Threading;
using EventTypes = FenriNia.FenriNia.EventTypes;

namespace VV
{
    /// <summary>
    /// Owns one FramePanelCtrl per SDKContainer, with matching indexes, and lays them out inside a
    /// buffer panel according to the current VideoView. Frame events are re-raised with this
    /// manager as sender, and streams are started or stopped to match which slots are visible.
    /// </summary>
    class VideoViewManager:IDisposable
    {
        /// <summary>
        /// Read when the pop-up title prefix is chosen, when the constructor decides whether the
        /// spot-window option is offered, and by the UnitType setter, which turns off ROI support
        /// on every frame for Event.
        /// </summary>
        public enum UnitTypes
        {
            Live,
            Event
        };

        /// <summary>
        /// The delegates below define the events this manager raises. Most take this manager as
        /// sender and an SDK index that is the frame's position in m_framePanelCtrl, which is also
        /// the index of its container in m_sdkContainer.
        /// </summary>
        public delegate void CaptureEvent(object sender, int sdkIndex);
        public delegate void ClearEvent(object sender, string siteID);
        public delegate void CloseROIEvent(object sender, int sdkIndex);
        public delegate void DPTZZoomLevelChangedEvent(object sender, int sdkIndex, short camIndex, int zoomLevelValue, int windowsWidth, int windowsHeight);
        public delegate void DragDropOnFrameEvent(object sender, int sdkIndex, int frameIndex, string message);
        public delegate void DragEnterOnFrameEvent(object sender, int sdkIndex, string message);
        public delegate void DragLeaveOnFrameEvent(object sender, int sdkIndex);
        public delegate void FullScreenStatusChangedEvent(object sender, bool isFullScreen, Screen screen);
        public delegate void MouseLeaveEvent(object sender, int sdkIndex, string siteID, int camIndex);
        /// <summary>
        /// isPTZControl is the container's PTZ-control state at the moment of the click, read from
        /// GetIsPTZControlEnabled on the container paired with the clicked frame.
        /// </summary>
        public delegate void MouseLeftClickEvent(object sender, short x, short y, int sdkIndex, string siteID, int camIndex, bool isPTZControl);
        public delegate void MouseLeftDoubleClickEvent(object sender, short x, short y, int sdkIndex);
        public delegate void MouseLeftUpEvent(object sender, short x, short y, int sdkIndex, string siteID, int camIndex, bool isPTZControl);
        public delegate void MouseMoveEvent(object sender, int sdkIndex, string siteID, int camIndex);
        public delegate void MouseRightClickEvent(object sender, short x, short y, int sdkIndex);
        public delegate void MouseWheelEvent(object sender, int sdkIndex, short x, short y, int mouseDelta, int zoomLevelValue, int windowsWidth, int windowsHeight);
        public delegate void OsdIconLeftClickEvent(object sender, int sdkIndex, short camIndex, short iconIndex);
        public delegate void OsdIconMouseLeaveEvent(object sender, int sdkIndex);
        public delegate void OsdIconMouseMoveEvent(object sender, int sdkIndex, short camIndex, short iconIndex);
        public delegate void OsdLinkClickedEvent(object sender, int sdkIndex, string type, string str);
        public delegate void PTZHandlePositionChangedEvent(object sender, int sdkIndex, string siteID, int camIndex, int width, int height, short x, short y, bool isPTZStarted);
        public delegate void PTZPanelClickEvent(object sender, int sdkIndex);
        /// <summary>
        /// Takes only the parent panel given to the constructor. No sender is passed, unlike every
        /// other delegate declared here.
        /// </summary>
        public delegate void PopUpFormExCloseEvent(Panel panel);
        public delegate void PtzPresetControlBtnClickEvent(object sender, string siteID, int camIndex, int sdkIndex, short presetIndex);
        /// <summary>
        /// The rectangle, window size and pressed ROI index are passed through from the frame
        /// unchanged. The ref flag lets the subscriber's answer flow back to the frame that raised
        /// the event.
        /// </summary>
        public delegate void ROIOthersEvent(object sender, int sdkIndex, string siteID, int camIndex, FramePanelCtrl.RectangleZoomRatioF roiZoomRectRatio, int windowsWidth, int windowsHeight, int roiMousedDownedIdx, ref bool isFreeWindowsAvailable);
        public delegate void ShowSpotEvent(object sender, bool show);
        public delegate void SirenEvent(object sender, string siteID);
        public delegate void SiteSelectedEvent(object sender, string siteID);
        public delegate void SizeChangedEvent(object sender, int sdkIndex);
        /// <summary>
        /// newVideoViewStyle carries the redraw's prevStyleDifferent flag, not a style value. It is
        /// true only when the redraw hid the buffer panel because the style changed, and false for
        /// size-change and same-style passes.
        /// </summary>
        public delegate void VideoViewUpdatedEvent(object sender, VideoView newVideoView, bool newVideoViewStyle);

        /// <summary>
        /// Value type, so List.Contains compares siteID and camIndex field by field. Used to tell
        /// whether a site/camera pair is still shown in some other visible slot.
        /// </summary>
        private struct SiteCamInfo
        {
            /// <summary>
            /// Holds the site ID already converted to int, so site strings "007" and "7" produce
            /// equal keys.
            /// </summary>
            public int siteID;
            /// <summary>
            /// Camera index as stored in the slot or container. No offset is applied, unlike the
            /// PTZ preset event.
            /// </summary>
            public int camIndex;
        }

        /// <summary>
        /// Right-edge icon layout, in pixels. The rightmost icon sits 42 px in from the frame's
        /// right edge, and each further icon moves 30 px left.
        /// </summary>
        private const int DEFAULT_LEFT_MARGIN_TO_ICON = 42;
        private const int DEFAULT_LEFT_ICON_SIZE = 30;
        /// <summary>
        /// Delay for coalescing resize redraws while the view is in the pop-up or full-screen
        /// window. The name says "min second", but Timer.Interval is in milliseconds.
        /// </summary>
        private const int DEFAULT_DELAY_REFRESH_TIME_IN_MIN_SECOND = 100;

        /// <summary>
        /// Each handler below checks its event for null before raising it, so an event with no
        /// subscribers is simply skipped.
        /// </summary>
        public event PopUpFormExCloseEvent OnPopUpFormExCloseEvent;
        public event MouseLeftDoubleClickEvent OnMouseLeftDoubleClickEvent;
        public event MouseRightClickEvent OnMouseRightClickEvent;
        public event DragEnterOnFrameEvent OnDragEnterOnFrameEvent;
        public event DragDropOnFrameEvent OnDragDropOnFrameEvent;
        public event DragLeaveOnFrameEvent OnDragLeaveOnFrameEvent;
        public event SiteSelectedEvent OnSiteSelectedEvent;
        public event MouseLeftClickEvent OnMouseLeftClickEvent;
        public event MouseLeftUpEvent OnMouseLeftUpEvent;
        public event MouseLeaveEvent OnMouseLeaveEvent;
        public event MouseMoveEvent OnMouseMoveEvent;
        public event SizeChangedEvent OnSizeChangedEvent;
        public event PTZHandlePositionChangedEvent OnPTZHandlePositionChangedEvent;
        /// <summary>
        /// Raised at the end of every ReDrawVideoView that completes, whether triggered by
        /// DrawVideoView, Refresh, ShowStatusBar, the constructor or a resize.
        /// </summary>
        public event VideoViewUpdatedEvent OnVideoViewUpdatedEvent;
        /// <summary>
        /// Raised by ShowMainScreen, ShowPopUpScreen, ShowFullScreenInSpecifiedMonitor and the
        /// pop-up's own full-screen callback. The first two always pass false and a null screen.
        /// </summary>
        public event FullScreenStatusChangedEvent OnFullScreenStatusChangedEvent;
        public event OsdIconMouseMoveEvent OnOsdIconMouseMoveEvent;
        public event OsdIconMouseLeaveEvent OnOsdIconMouseLeaveEvent;
        /// <summary>
        /// Also raised for DPTZ and PTZ icon clicks coming from frames. In those cases, and for
        /// container icon clicks, the sender is the frame or container rather than this manager.
        /// </summary>
        public event OsdIconLeftClickEvent OnOsdIconLeftClickEvent;
        public event PTZPanelClickEvent OnPTZPanelClickEvent;
        public event PtzPresetControlBtnClickEvent OnPtzPresetControlBtnClickEvent;
        public event OsdLinkClickedEvent OnOsdLinkClickedEvent;
        public event ShowSpotEvent OnShowSpotEvent;
        public event CaptureEvent OnCaptureEvent;
        public event ClearEvent OnClearEvent;
        public event SirenEvent OnSirenEvent;
        public event DPTZZoomLevelChangedEvent OnDPTZZoomLevelChangedEvent;
        public event MouseWheelEvent OnMouseWheelEvent;
        public event ROIOthersEvent OnROIOthersEvent;
        public event CloseROIEvent OnCloseROIEvent;

        /// <summary>
        /// System.Windows.Forms.Timer ticks on the UI thread, so the delayed Refresh can touch
        /// controls directly.
        /// </summary>
        private System.Windows.Forms.Timer m_refreshTimer = new System.Windows.Forms.Timer();

        private Object m_mappingTableReadWriteLock = new Object();

        /// <summary>
        /// Created with the manager and used for both the pop-up and the full-screen modes. The
        /// buffer panel is moved into it by AddControl and taken back out by RemoveControl when the
        /// window closes.
        /// </summary>
        private PopUpPanelCtrlEx.PopUpPanelEx m_popUpPanelEx = new PopUpPanelCtrlEx.PopUpPanelEx();
        /// <summary>
        /// Starts as the 2x2 view, but the constructor replaces it with a clone of the default view
        /// before the first redraw.
        /// </summary>
        private VideoView m_baseVideoView = VideoViewCollections.GetVideoView(VideoViewStyles.Style.view2x2);
        /// <summary>
        /// The 17 to 64 camera modes start as Balance. The 1 to 16 camera modes keep their enum
        /// default until SetPerformanceMode is called.
        /// </summary>
        private SDKContainer.PerformanceModeSettings m_livePerformanceMode17to25Cam = SDKContainer.PerformanceModeSettings.Balance;
        private SDKContainer.PerformanceModeSettings m_livePerformanceMode26to36Cam = SDKContainer.PerformanceModeSettings.Balance;
        private SDKContainer.PerformanceModeSettings m_livePerformanceMode37to64Cam = SDKContainer.PerformanceModeSettings.Balance;
        /// <summary>
        /// Set while the buffer panel is hosted by the pop-up or full-screen window, and cleared by
        /// ShowMainScreen. While set, size changes go through m_refreshTimer instead of redrawing
        /// at once.
        /// </summary>
        private bool m_needToDelayRefresh = false;
        /// <summary>
        /// Makes the next ReDrawVideoView hide the buffer panel while it relayouts. ReDrawVideoView
        /// shows the panel again and clears this flag.
        /// </summary>
        private bool m_isSizeChanged = false;
        private bool m_showStatusBarInVideoView = false;

        /// <summary>
        /// Supplied by the caller and never resized. Its length fixes m_numOfFrame and the size of
        /// the frame array.
        /// </summary>
        private SDKContainer[] m_sdkContainer;
        /// <summary>
        /// Outer host panel. Its SizeChanged drives redraws, and its Width and Height scale every
        /// slot's pixel size and location.
        /// </summary>
        private Panel m_videoDisplayPanel;
        /// <summary>
        /// Inner panel holding every frame and dummy tile. Its Size is what
        /// GetContainerAlignedVideoPanels aligns against, and it is the single control moved into
        /// the pop-up window.
        /// </summary>
        private Panel m_videoDisplayBufferPanel;
        /// <summary>
        /// Private clone of the last view passed to DrawVideoView, or the default view at start.
        /// Every lookup from SDK index to slot, site and camera reads from this object.
        /// </summary>
        private VideoView m_currentView;
        /// <summary>
        /// Read in SetDisplayEventIcon to find the analytics engine ID for a slot's site and
        /// camera.
        /// </summary>
        private VV.VideoAnalytics.VideoAnalyticsManager m_videoAnalyticManager;
        /// <summary>
        /// Frame i wraps m_sdkContainer[i]. Event handlers identify the raising frame by reference
        /// comparison against this array, so the array position is the frame's SDK index.
        /// </summary>
        private FramePanelCtrl[] m_framePanelCtrl;
        /// <summary>
        /// Placeholder tiles for layout slots whose SDKIndex has no real frame. At most 8 are
        /// available per redraw.
        /// </summary>
        private DummyFramePanelCtrl[] m_dummyFramePanelCtrl;
        /// <summary>
        /// Set once from sdkContainer.Length in the constructor, and used there to size the frame
        /// array.
        /// </summary>
        int m_numOfFrame = 0;
        private UnitTypes m_unitType;
        private CommonClass.SiteTreeViewManager m_siteTreeViewManager;
        /// <summary>
        /// Until SetIsReady(true) is called, layout still happens but no stream is ever started or
        /// stopped.
        /// </summary>
        private bool m_isReady = false;
        /// <summary>
        /// Passed to the pop-up together with the buffer panel when either window mode opens, and
        /// handed to OnPopUpFormExCloseEvent subscribers when the pop-up closes.
        /// </summary>
        private Panel m_parentPanel;
        /// <summary>
        /// Compared with the current style to decide whether a redraw hides the panel and which
        /// relayout order to use.
        /// </summary>
        private VideoViewStyles.Style m_prevVideoViewStyle;
        private SDKContainer.PerformanceModeSettings m_livePerformanceMode1to4Cam;
        private SDKContainer.PerformanceModeSettings m_livePerformanceMode5to9Cam;
        private SDKContainer.PerformanceModeSettings m_livePerformanceMode10to16Cam;
        /// <summary>
        /// Next free dummy panel. It is reset to 0 at the start of every redraw.
        /// </summary>
        private int m_currentDummyFramePanelIndex = 0;

        public UnitTypes UnitType
        {
            get
            {
                return m_unitType;
            }
            // Switching to Event disables ROI on every frame. The constructor assigns m_unitType
            // directly, so it does not apply this step.
            set
            {
                // The new value is stored before the loop. Setting Live afterwards does not
                // re-enable ROI on the frames, because only the Event case touches them.
                m_unitType = value;
                if (m_unitType == UnitTypes.Event)
                {
                    for (int i = 0; i < m_framePanelCtrl.Length; i++)
                    {
                        m_framePanelCtrl[i].SetSupportROI(false);
                    }
                }
            }
        }

        /// <summary>
        /// sdkContainer fixes the number of frames for the life of this object, and frame i is
        /// always bound to sdkContainer[i]. Every index-based lookup below relies on that pairing.
        /// </summary>
        public VideoViewManager(Panel videoDisplayPanel, 
                                SDKContainer[] sdkContainer,
                                VideoViewStyles.Style defaultVideoView, 
                                UnitTypes unitType, 
                                CommonClass.SiteTreeViewManager siteTreeViewManager, 
                                VV.VideoComment.VideoCommentHistoryManager videoCommentHistoryManager, 
                                VV.VideoAnalytics.VideoAnalyticsManager videoAnalysticManager, 
                                Panel parentPanel)
        {
            // Kept for the analytics engine lookup in SetDisplayEventIcon. The same manager is
            // also handed to each frame further down.
            m_videoAnalyticManager = videoAnalysticManager;
            m_parentPanel = parentPanel;

            // The frame count equals the container count, and neither array is resized afterwards.
            // Every index-based guard in this class compares against one of these two equal
            // lengths.
            m_numOfFrame = sdkContainer.Length;
            m_framePanelCtrl = new FramePanelCtrl[m_numOfFrame];
            // Eight dummy tiles are created once here and reused by every redraw, never recreated.
            m_dummyFramePanelCtrl = new DummyFramePanelCtrl[8];
            m_videoDisplayPanel = videoDisplayPanel;
            m_sdkContainer = sdkContainer;
            m_siteTreeViewManager = siteTreeViewManager;

            // Assigned directly rather than through UnitType, because at this point
            // m_framePanelCtrl holds only nulls and the setter's Event branch would call
            // SetSupportROI on each entry.
            m_unitType = unitType;

            // The timer is created stopped. Only m_videoDisplayPanel_SizeChanged starts it.
            m_refreshTimer.Interval = DEFAULT_DELAY_REFRESH_TIME_IN_MIN_SECOND;
            // Each tick runs m_refreshTimer_Tick, which performs one resize redraw and then stops
            // the timer again.
            m_refreshTimer.Tick += new EventHandler(m_refreshTimer_Tick);
            m_refreshTimer.Stop();

            // All frames live in this inner docked panel rather than directly in
            // m_videoDisplayPanel. That lets the whole grid be hidden during relayout, or moved
            // into the pop-up window as one control.
            m_videoDisplayBufferPanel = new Panel();
            // Added to the display panel before Dock is set. With DockStyle.Fill the buffer panel
            // follows the display panel's client area while it is hosted there.
            m_videoDisplayPanel.Controls.Add(m_videoDisplayBufferPanel);
            m_videoDisplayBufferPanel.Dock = DockStyle.Fill;

            for (int i = 0; i < m_dummyFramePanelCtrl.Length; i++)
            {
                // Dummy tiles get no SDK container and no event wiring. They are only sized,
                // placed and shown by the increasing-mode layout in ReDrawVideoView.
                m_dummyFramePanelCtrl[i] = new DummyFramePanelCtrl();
            }

            // Subscribe to each frame and to its SDK container. The handlers find the frame's
            // index by comparing the sender with m_framePanelCtrl entries.
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                // PutSDKToFramePanel below binds frame i to container i. The index pairing that
                // every handler relies on is established in this loop.
                m_framePanelCtrl[i] = new FramePanelCtrl();
                m_framePanelCtrl[i].SetVideoCommentHistoryManager(videoCommentHistoryManager);
                m_framePanelCtrl[i].SetSiteTreeViewManager(siteTreeViewManager);
                m_framePanelCtrl[i].SetVideoAnalysticManager(videoAnalysticManager);
                m_framePanelCtrl[i].PutSDKToFramePanel(m_sdkContainer[i]);
                m_framePanelCtrl[i].OnClearEvent += new FramePanelCtrl.ClearEvent(VideoViewManager_OnClearEvent);
                m_framePanelCtrl[i].OnSirenEvent += new FramePanelCtrl.SirenEvent(VideoViewManager_OnSirenEvent);
                m_framePanelCtrl[i].OnMouseLeftDoubleClickEvent += new FramePanelCtrl.MouseLeftDoubleClickEvent(VideoViewManager_OnMouseLeftDoubleClickEvent);
                m_framePanelCtrl[i].OnMouseLeftClickEvent += new FramePanelCtrl.MouseLeftClickEvent(VideoViewManager_OnMouseLeftClickEvent);
                m_framePanelCtrl[i].OnMouseRightClickEvent += new FramePanelCtrl.MouseRightClickEvent(VideoViewManager_OnMouseRightClickEvent);
                m_framePanelCtrl[i].OnMouseLeftUpEvent += new FramePanelCtrl.MouseLeftUpEvent(VideoViewManager_OnMouseLeftUpEvent);
                m_framePanelCtrl[i].OnMouseLeaveEvent += new FramePanelCtrl.MouseLeaveEvent(VideoViewManager_OnMouseLeaveEvent);
                m_framePanelCtrl[i].OnMouseDragEnterEvent += new FramePanelCtrl.MouseDragEnterEvent(VideoViewManager_OnMouseDragEnterEvent);
                m_framePanelCtrl[i].OnMouseDragLeaveEvent += new FramePanelCtrl.MouseDragLeaveEvent(VideoViewManager_OnMouseDragLeaveEvent);
                m_framePanelCtrl[i].OnMouseDragDropEvent += new FramePanelCtrl.MouseDragDropEvent(VideoViewManager_OnMouseDragDropEvent);
                m_framePanelCtrl[i].OnMouseMoveEvent += new FramePanelCtrl.MouseMoveEvent(VideoViewManager_OnMouseMoveEvent);
                // The standard Control.SizeChanged of each frame is forwarded as
                // OnSizeChangedEvent with the frame's index. ReDrawVideoView sets frame sizes, so
                // one relayout can raise this for many frames.
                m_framePanelCtrl[i].SizeChanged += new EventHandler(VideoViewManager_SizeChanged);
                m_framePanelCtrl[i].OnPTZClickEvent += new FramePanelCtrl.PTZClickEvent(VideoViewManager_OnPTZClickEvent);
                m_framePanelCtrl[i].OnPTZPanelClickEvent += new FramePanelCtrl.PTZPanelClickEvent(VideoViewManager_OnPTZPanelClickEvent);
                m_framePanelCtrl[i].OnPtzPresetControlBtnClickEvent += new FramePanelCtrl.PtzPresetControlBtnClickEvent(VideoViewManager_OnPtzPresetControlBtnClickEvent);
                m_framePanelCtrl[i].OnCaptureEvent += new FramePanelCtrl.CaptureEvent(VideoViewManager_OnCaptureEvent);
                m_framePanelCtrl[i].OnCloseROIEvent += new FramePanelCtrl.CloseROIEvent(VideoViewManager_OnCloseROIEvent);                
                // These four OSD events come from the container, not the frame. Their sdkIndex
                // argument is whatever the container itself reports.
                m_sdkContainer[i].OnOsdIconMouseMoveEvent += new SDKContainer.OsdIconMouseMoveEvent(VideoViewManager_OnOsdIconMouseMoveEvent);
                m_sdkContainer[i].OnOsdIconMouseLeaveEvent += new SDKContainer.OsdIconMouseLeaveEvent(VideoViewManager_OnOsdIconMouseLeaveEvent);
                m_sdkContainer[i].OnOsdIconLeftClickEvent += new SDKContainer.OsdIconLeftClickEvent(VideoViewManager_OnOsdIconLeftClickEvent);
                m_sdkContainer[i].OnOsdLinkClickedEvent += new SDKContainer.OsdLinkClickedEvent(VideoViewManager_OnOsdLinkClickedEvent);
                // DPTZ icon clicks are routed to the same OsdIconLeftClickEvent outlet as PTZ
                // clicks and container OSD icon clicks.
                m_framePanelCtrl[i].OnDPTZClickEvent += new FramePanelCtrl.DPTZClickEvent(VideoViewManager_OnDPTZClickEvent);
                m_framePanelCtrl[i].OnDPTZZoomLevelChangedEvent += new FramePanelCtrl.DPTZZoomLevelChangedEvent(VideoViewManager_OnDPTZZoomLevelChangedEvent);
                m_framePanelCtrl[i].OnMouseWheelEvent += new FramePanelCtrl.MouseWheelEvent(VideoViewManager_OnMouseWheelEvent);
                m_framePanelCtrl[i].OnROIOthersEvent += new FramePanelCtrl.ROIOthersEvent(VideoViewManager_OnROIOthersEvent);
            }

            for (int i = 0; i < m_sdkContainer.Length; i++)
            {
                // Analytics status changes from any container are matched to frames by site and
                // camera in the handler, not by the container's index.
                m_sdkContainer[i].OnVAEventStatusChanged += new SDKContainer.VAEventStatusChanged(VideoViewManager_OnVAEventStatusChanged);
            }

            // Real frames are added before the dummy frames, so they come first in the buffer
            // panel's Controls order.
            m_videoDisplayBufferPanel.Controls.AddRange(m_framePanelCtrl);
            m_videoDisplayBufferPanel.Controls.AddRange(m_dummyFramePanelCtrl);

            // Subscribed once the frames and dummy tiles are in the buffer panel, so any later
            // resize of the host panel can relayout them.
            m_videoDisplayPanel.SizeChanged += new EventHandler(m_videoDisplayPanel_SizeChanged);

            // Close, full-screen and spot callbacks from the pop-up window come back to this
            // manager through these three handlers.
            m_popUpPanelEx.OnPopUpFormExCloseEvent += new PopUpPanelEx.PopUpFormExCloseEvent(m_popUpPanelEx_OnPopUpFormExCloseEvent);
            m_popUpPanelEx.OnFullScreenEvent += new PopUpPanelEx.FullScreenEvent(m_popUpPanelEx_OnFullScreenEvent);
            m_popUpPanelEx.OnShowSpotEvent += new PopUpPanelCtrlEx.PopUpPanelEx.ShowSpotEvent(m_popUpPanelEx_OnShowSpotEvent);

            // The spot-window option is offered in the pop-up only for event units.
            if (m_unitType == UnitTypes.Live)
            {
                // Live units hide the spot-window option. Any other UnitTypes value would leave
                // the pop-up's own setting unchanged.
                m_popUpPanelEx.ShowSpotWindowsOption(false);
            }
            else if (m_unitType == UnitTypes.Event)
            {
                m_popUpPanelEx.ShowSpotWindowsOption(true);
            }

            // Seed the previous style with something different from the default. That way the
            // first ReDrawVideoView counts as a style change and hides the panel during its first
            // layout. A default of view4x4 counts as changed anyway.
            m_currentView = VideoViewCollections.GetVideoView(defaultVideoView);
            if (defaultVideoView == VideoViewStyles.Style.view4x4)
            {
                m_prevVideoViewStyle = VideoViewStyles.Style.view2x2;
            }
            else
            {
                m_prevVideoViewStyle = VideoViewStyles.Style.view4x4;
            }
            
            // The base view is a separate clone, so later edits to m_currentView do not alter it.
            m_baseVideoView = (VideoView)m_currentView.Clone();
            // This first redraw always runs before SetIsReady can be called, so it sizes, places
            // and hides frames but starts and stops no stream.
            ReDrawVideoView();
        }

        /// <summary>
        /// Forwards a video analytics status to every frame showing this site and camera. Site IDs
        /// are compared as integers, so "007" matches "7", and a non-numeric ID throws
        /// FormatException. The same integer matching is used throughout this class.
        /// </summary>
        void VideoViewManager_OnVAEventStatusChanged(object sender, string siteID, int camIdx, byte vaType, int vaTiggeringStatus)
        {
            // Every container is checked, whether or not its frame is visible, so a hidden frame
            // still receives the latest analytics status.
            for (int i = 0; i < m_sdkContainer.Length; i++)
            {
                // The checks are evaluated left to right, so containers with no site are skipped
                // before any conversion is attempted.
                if (!String.IsNullOrEmpty(m_sdkContainer[i].SiteID) &&
                      Convert.ToInt32(m_sdkContainer[i].SiteID) == Convert.ToInt32(siteID) &&
                      m_sdkContainer[i].CamIndex == camIdx)
                {
                    // More than one frame can be updated when the same site and camera are
                    // assigned to several containers.
                    m_framePanelCtrl[i].setVAEventStatus(vaType, vaTiggeringStatus);
                }
            }
        }

        void VideoViewManager_OnCloseROIEvent(object sender, int sdkIndex)
        {
            if (OnCloseROIEvent != null)
            {
                // Forwarded with this manager as sender. The SDK index comes from the frame
                // unchanged.
                OnCloseROIEvent(this, sdkIndex);
            }
        }

        /// <summary>
        /// isFreeWindowsAvailable is passed by ref, so whatever the subscriber sets comes back to
        /// the raising frame.
        /// </summary>
        void VideoViewManager_OnROIOthersEvent(object sender, int sdkIndex, String siteID, int camIndex, FramePanelCtrl.RectangleZoomRatioF roiZoomRectRatio, int windowsWidth, int windowsHeight, int roiMousedDownedIdx, ref bool isFreeWindowsAvailable)
        {
            if (OnROIOthersEvent != null)
            {
                OnROIOthersEvent(this, sdkIndex, siteID, camIndex, roiZoomRectRatio, windowsWidth, windowsHeight, roiMousedDownedIdx, ref isFreeWindowsAvailable);
            }
        }

        void VideoViewManager_OnMouseWheelEvent(object sender, int sdkIndex, short x, short y, int mouseDelta, int zoomLevelValue, int windowsWidth, int windowsHeight)
        {
            if (OnMouseWheelEvent != null)
            {
                // Zoom level and window size are passed through exactly as the frame computed
                // them. Nothing is looked up in the view.
                OnMouseWheelEvent(this, sdkIndex, x, y, mouseDelta, zoomLevelValue, windowsWidth, windowsHeight);
            }
        }

        void VideoViewManager_OnSirenEvent(object sender, string siteID)
        {
            if (OnSirenEvent != null)
            {
                // A site-level action: only the site ID is forwarded, with no frame or slot index
                // attached.
                OnSirenEvent(this, siteID);
            }
        }

        void VideoViewManager_OnClearEvent(object sender, string siteID)
        {
            if (OnClearEvent != null)
            {
                // Same pattern as the siren event. The site ID from the frame is passed on
                // unchanged with this manager as sender.
                OnClearEvent(this, siteID);
            }
        }

        void VideoViewManager_OnCaptureEvent(object sender, int sdkIndex)
        {
            if (OnCaptureEvent != null)
            {
                // Only the SDK index is forwarded. The subscriber must look up site and camera
                // itself, for example through GetCamIDFromSDKIndex.
                OnCaptureEvent(this, sdkIndex);
            }
        }

        /// <summary>
        /// Maps the clicked frame to its slot and raises the event once for every slot that uses
        /// this SDK index and has a site. The camera index is passed one-based, as CamIndex + 1,
        /// unlike the other mouse events.
        /// </summary>
        void VideoViewManager_OnPtzPresetControlBtnClickEvent(object sender, int sdkIndex, short presetIndex)
        {
            // The sender is compared by reference, so only frames owned by this manager can match.
            // A frame's position i is its SDK index.
            for(int i=0; i<m_framePanelCtrl.Length; i++)
            {
                if((FramePanelCtrl)sender == m_framePanelCtrl[i])
                {
                    for (int j = 0; j < m_currentView.Count; j++)
                    {
                        // Slots are chosen by the frame's array index i. The sdkIndex argument
                        // from the frame is only passed through in the raised event.
                        if (m_currentView.VideoPanels[j].SDKIndex == i)
                        {
                            if (m_currentView.VideoPanels[j].SiteID != "")
                            {
                                if (OnPtzPresetControlBtnClickEvent != null)
                                {
                                    OnPtzPresetControlBtnClickEvent(this, m_currentView.VideoPanels[j].SiteID, m_currentView.VideoPanels[j].CamIndex + 1, sdkIndex, presetIndex);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The camera index supplied by the frame is dropped. Subscribers receive only the SDK
        /// index.
        /// </summary>
        void VideoViewManager_OnPTZPanelClickEvent(object sender, int sdkIndex, short camIndex)
        {
            if (OnPTZPanelClickEvent != null)
            {
                OnPTZPanelClickEvent(this, sdkIndex);
            }
        }

        /// <summary>
        /// DPTZ and PTZ icon clicks are re-raised as OsdIconLeftClickEvent. They keep the original
        /// sender instead of this manager.
        /// </summary>
        void VideoViewManager_OnDPTZClickEvent(object sender, int sdkIndex, short camIndex, short iconIndex)
        {
            if (OnOsdIconLeftClickEvent != null)
            {
                // The frame is kept as sender here. Subscribers of OsdIconLeftClickEvent may
                // therefore receive a FramePanelCtrl or an SDKContainer as sender, depending on
                // where the click came from.
                OnOsdIconLeftClickEvent(sender, sdkIndex, camIndex, iconIndex);
            }
        }

        void VideoViewManager_OnDPTZZoomLevelChangedEvent(object sender, int sdkIndex, short camIndex, int zoomLevelValue, int windowsWidth, int windowsHeight)
        {
            if (OnDPTZZoomLevelChangedEvent != null)
            {
                // Forwarded with this manager as sender. Window width and height are the frame's
                // own values, so subscribers can relate the zoom level to the tile's pixel size.
                OnDPTZZoomLevelChangedEvent(this, sdkIndex, camIndex, zoomLevelValue, windowsWidth, windowsHeight);
            }
        }

        void VideoViewManager_OnPTZClickEvent(object sender, int sdkIndex, short camIndex, short iconIndex)
        {
            if (OnOsdIconLeftClickEvent != null)
            {
                OnOsdIconLeftClickEvent(sender, sdkIndex, camIndex, iconIndex);
            }
        }

        public void SetBufferedPanelVisible(bool isVisible)
        {
            // Shows or hides every frame at once. ReDrawVideoView also changes this property
            // during size and style passes, so a later redraw can undo a manual hide.
            m_videoDisplayBufferPanel.Visible = isVisible;
        }

        void VideoViewManager_OnOsdIconMouseLeaveEvent(object sender, int sdkIndex)
        {
            if (OnOsdIconMouseLeaveEvent != null)
            {
                // Only the SDK index is forwarded. Any per-frame icon state is reset separately
                // through OsdIconLeave.
                OnOsdIconMouseLeaveEvent(this, sdkIndex);
            }
        }

        /// <summary>
        /// Spot toggle from the pop-up window, re-raised with this manager as sender.
        /// </summary>
        void m_popUpPanelEx_OnShowSpotEvent(bool show)
        {
            if (OnShowSpotEvent != null)
            {
                // The pop-up supplies no sender, so this manager becomes the sender of the
                // re-raised event.
                OnShowSpotEvent(this, show);
            }
        }

        void VideoViewManager_OnOsdIconMouseMoveEvent(object sender, int sdkIndex, short camIndex, short iconIndex)
        {
            if (OnOsdIconMouseMoveEvent != null)
            {
                // Unlike the icon left-click, this move event is re-raised with this manager as
                // sender.
                OnOsdIconMouseMoveEvent(this, sdkIndex, camIndex, iconIndex);
            }
        }

        /// <summary>
        /// Keeps the SDKContainer as sender, unlike most events here, which pass this.
        /// </summary>
        void VideoViewManager_OnOsdIconLeftClickEvent(object sender, int sdkIndex, short camIndex, short iconIndex)
        {
            if (OnOsdIconLeftClickEvent != null)
            {
                OnOsdIconLeftClickEvent(sender, sdkIndex, camIndex, iconIndex);
            }
        }

        void VideoViewManager_OnOsdLinkClickedEvent(object sender, int sdkIndex, String type, String str)
        {
            if (OnOsdLinkClickedEvent != null)
            {
                // Like the container icon click, the link event keeps the container as sender. The
                // type and text strings are passed through unchanged.
                OnOsdLinkClickedEvent(sender, sdkIndex, type, str);
            }
        }

        /// <summary>
        /// Only the first slot bound to this SDK index is considered. Tiles without a site raise
        /// nothing.
        /// </summary>
        void VideoViewManager_OnMouseLeaveEvent(object sender)
        {
            // This handler receives no pointer coordinates, so only the slot's site and camera are
            // reported.
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                if ((FramePanelCtrl)sender == m_framePanelCtrl[i])
                {
                    for (int j = 0; j < m_currentView.Count; j++)
                    {
                        if (m_currentView.VideoPanels[j].SDKIndex == i)
                        {
                            if (m_currentView.VideoPanels[j].SiteID != "")
                            {
                                if (OnMouseLeaveEvent != null)
                                {
                                    // The frame index i is passed as the SDK index. It equals the
                                    // slot's SDKIndex because of the match just above.
                                    OnMouseLeaveEvent(this, i, m_currentView.VideoPanels[j].SiteID, m_currentView.VideoPanels[j].CamIndex);
                                }
                            }

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the PTZ-control flag as it is at mouse-up, so the subscriber can tell a PTZ drag
        /// end from a plain click.
        /// </summary>
        void VideoViewManager_OnMouseLeftUpEvent(object sender, short x, short y)
        {
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                if ((FramePanelCtrl)sender == m_framePanelCtrl[i])
                {
                    for (int j = 0; j < m_currentView.Count; j++)
                    {
                        if (m_currentView.VideoPanels[j].SDKIndex == i)
                        {
                            if (m_currentView.VideoPanels[j].SiteID != "")
                            {
                                if (OnMouseLeftUpEvent != null)
                                {
                                    // The PTZ flag is read from the container at index i, the
                                    // container paired with the frame that raised the event.
                                    OnMouseLeftUpEvent(this, x, y, i, m_currentView.VideoPanels[j].SiteID, m_currentView.VideoPanels[j].CamIndex, m_sdkContainer[i].GetIsPTZControlEnabled());
                                }
                            }

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports both the frame index (i) and the slot index (j) of the first slot bound to that
        /// frame. If no slot uses the frame, the drop is silently ignored.
        /// </summary>
        void VideoViewManager_OnMouseDragDropEvent(object sender, String message, long x, long y)
        {
            // The drop coordinates x and y from the frame are not forwarded. Only the frame index,
            // the slot index and the dragged message are.
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                if ((FramePanelCtrl)sender == m_framePanelCtrl[i])
                {
                    for (int j = 0; j < m_currentView.Count; j++)
                    {
                        if (m_currentView.VideoPanels[j].SDKIndex == i)
                        {
                            if (OnDragDropOnFrameEvent != null)
                            {
                                // For example, with frame 3 placed in slot 5 and no earlier slot
                                // using index 3, this raises (this, 3, 5, message).
                                OnDragDropOnFrameEvent(this, i, j, message);
                            }
                            return;
                        }
                    }
                    // A frame that no slot uses returns here without scanning the remaining
                    // frames.
                    return;
                }
            }
        }

        void VideoViewManager_OnMouseDragLeaveEvent(object sender)
        {
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                if ((FramePanelCtrl)sender == m_framePanelCtrl[i])
                {
                    if (OnDragLeaveOnFrameEvent != null)
                    {
                        // Drag enter and leave report only the frame index, so no slot lookup is
                        // needed. Each stops at the first matching frame.
                        OnDragLeaveOnFrameEvent(this, i);
                    }
                    return;
                }
            }
        }

        void VideoViewManager_OnMouseDragEnterEvent(object sender, String message, long x, long y)
        {
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                if ((FramePanelCtrl)sender == m_framePanelCtrl[i])
                {
                    if (OnDragEnterOnFrameEvent != null)
                    {
                        OnDragEnterOnFrameEvent(this, i, message);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Selection is exclusive: the clicked frame is selected and every other frame is
        /// deselected within the same loop. The right-click event fires even for an empty tile, but
        /// the site-selected event fires only when the tile has a site.
        /// </summary>
        void VideoViewManager_OnMouseRightClickEvent(object sender, short x, short y)
        {
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                if ((FramePanelCtrl)sender == m_framePanelCtrl[i])
                {
                    // The clicked frame is marked selected before its events fire. Frames later in
                    // the array are only deselected after those events, as the loop reaches them.
                    m_framePanelCtrl[i].SetSelected(true);

                    if (OnMouseRightClickEvent != null)
                    {
                        // Raised before OnSiteSelectedEvent, whatever the slot holds, and even if
                        // no slot uses this frame.
                        OnMouseRightClickEvent(this, x, y, i);
                    }

                    for (int j = 0; j < m_currentView.Count; j++)
                    {
                        if (m_currentView.VideoPanels[j].SDKIndex == i)
                        {
                            if (m_currentView.VideoPanels[j].SiteID != "")
                            {
                                if (OnSiteSelectedEvent != null)
                                {
                                    OnSiteSelectedEvent(this, m_currentView.VideoPanels[j].SiteID);
                                }
                            }

                            break;
                        }
                    }
                }
                else
                {
                    m_framePanelCtrl[i].SetSelected(false);
                }
            }
        }

        /// <summary>
        /// With PTZ control enabled on the container, mouse moves become PTZ handle updates
        /// carrying the frame size and pointer position. Otherwise they are reported as plain mouse
        /// moves. Tiles without a site raise neither.
        /// </summary>
        void VideoViewManager_OnMouseMoveEvent(object sender, short x, short y)
        {
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                if ((FramePanelCtrl)sender == m_framePanelCtrl[i])
                {
                    for (int j = 0; j < m_currentView.Count; j++)
                    {
                        if (m_currentView.VideoPanels[j].SDKIndex == i)
                        {
                            if (m_currentView.VideoPanels[j].SiteID != "")
                            {
                                // The subscriber check comes first. With no PTZ subscriber, moves
                                // fall through to the plain mouse-move event even while PTZ
                                // control is enabled on the container.
                                if (OnPTZHandlePositionChangedEvent != null && 
                                    m_sdkContainer[i].GetIsPTZControlEnabled())
                                {
                                    // The slot's SDKIndex equals i at this point, so the size
                                    // passed is that of the frame the pointer is over.
                                    OnPTZHandlePositionChangedEvent(this, m_currentView.VideoPanels[j].SDKIndex, m_currentView.VideoPanels[j].SiteID, m_currentView.VideoPanels[j].CamIndex, m_framePanelCtrl[i].Width, m_framePanelCtrl[i].Height, x, y, m_sdkContainer[i].IsPTZStarted);
                                }
                                else
                                {
                                    if (OnMouseMoveEvent != null)
                                    {
                                        OnMouseMoveEvent(this, m_currentView.VideoPanels[j].SDKIndex, m_currentView.VideoPanels[j].SiteID, m_currentView.VideoPanels[j].CamIndex);
                                    }
                                }
                            }

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every frame raises this whenever its size changes, including each resize made by
        /// ReDrawVideoView, so one relayout can produce many of these events.
        /// </summary>
        void VideoViewManager_SizeChanged(object sender, EventArgs args)
        {
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                if ((FramePanelCtrl)sender == m_framePanelCtrl[i])
                {
                    if (OnSizeChangedEvent != null)
                    {
                        // There is no break, so the loop continues over the remaining frames, but
                        // at most one frame can match the sender.
                        OnSizeChangedEvent(this, i);
                    }
                }
            }
        }

        /// <summary>
        /// Selects the clicked frame and deselects all others. The site-selected event is raised
        /// after the loop, once, and only when the tile has a site. The left-click event itself
        /// fires even for an empty site ID.
        /// </summary>
        void VideoViewManager_OnMouseLeftClickEvent(object sender, short x, short y)
        {
            // Starts empty, so an unmatched sender, or a frame no slot uses, raises no site
            // selection.
            string siteID = "";
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                if ((FramePanelCtrl)sender == m_framePanelCtrl[i])
                {
                    for (int j = 0; j < m_currentView.Count; j++)
                    {
                        if (m_currentView.VideoPanels[j].SDKIndex == i)
                        {
                            // Only the first slot bound to this frame supplies the site. The value
                            // is kept so the site-selected event can be raised after all frames
                            // have been re-selected.
                            siteID = m_currentView.VideoPanels[j].SiteID;
                            if (OnMouseLeftClickEvent != null)
                            {
                                OnMouseLeftClickEvent(this, x, y, i, m_currentView.VideoPanels[j].SiteID, m_currentView.VideoPanels[j].CamIndex, m_sdkContainer[i].GetIsPTZControlEnabled());
                            }
                            break;
                        }
                    }
                    // The frame is selected even when no slot uses it, so selection does not
                    // depend on the view.
                    m_framePanelCtrl[i].SetSelected(true);
                }
                else
                {
                    m_framePanelCtrl[i].SetSelected(false);
                }
            }

            if(siteID != "")
            {
                if (OnSiteSelectedEvent != null)
                {
                    OnSiteSelectedEvent(this, siteID);
                }
            }
        }

        void VideoViewManager_OnMouseLeftDoubleClickEvent(object sender, short x, short y)
        {
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                if ((FramePanelCtrl)sender == m_framePanelCtrl[i])
                {
                    if (OnMouseLeftDoubleClickEvent != null)
                    {
                        // Only the frame index and coordinates are forwarded. No site or camera
                        // lookup happens for double clicks.
                        OnMouseLeftDoubleClickEvent(this, x, y, i);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Takes the buffer panel back out of the pop-up window before notifying listeners with the
        /// parent panel.
        /// </summary>
        void m_popUpPanelEx_OnPopUpFormExCloseEvent()
        {
            // m_needToDelayRefresh is not reset here. It is cleared only by ShowMainScreen, so
            // resizes stay deferred until that call.
            m_popUpPanelEx.RemoveControl();
            if (OnPopUpFormExCloseEvent != null)
            {
                OnPopUpFormExCloseEvent(m_parentPanel);
            }
        }

        /// <summary>
        /// Back to the main window, so size changes redraw immediately again.
        /// </summary>
        public void ShowMainScreen()
        {
            m_needToDelayRefresh = false;

            // Listeners receive false and a null screen whichever mode, pop-up or full screen, was
            // active before.
            m_popUpPanelEx.ShowMainScreen();
            if (OnFullScreenStatusChangedEvent != null)
            {
                OnFullScreenStatusChangedEvent(this, false, null);
            }
        }

        /// <summary>
        /// Stops after a single refresh, so one burst of size changes yields at most one redraw per
        /// interval.
        /// </summary>
        void m_refreshTimer_Tick(object sender, EventArgs e)
        {
            // Marks the pass as a resize, so ReDrawVideoView hides the buffer panel during
            // relayout and shows it again afterwards.
            m_isSizeChanged = true;
            Refresh();
            m_refreshTimer.Stop();
        }

        /// <summary>
        /// Inside the pop-up or full-screen window, redraws are deferred by 100 ms so a drag-resize
        /// does not relayout on every step.
        /// </summary>
        void m_videoDisplayPanel_SizeChanged(object sender, EventArgs e)
        {
            if (m_needToDelayRefresh)
            {
                // While redraws are deferred, each size change only enables the timer. The redraw
                // itself happens on its next tick.
                m_refreshTimer.Start();
            }
            else
            {
                // In the main window every size change runs a full relayout at once, hidden behind
                // the buffer panel's Visible flag.
                m_isSizeChanged = true;
                Refresh();
            }
        }

        /// <summary>
        /// Only the reference is swapped. The buffer panel, the SizeChanged subscription and the
        /// parent control stay attached to the old panel.
        /// </summary>
        public void SetVideoDisplayPanel(ref Panel videoDisplayPanel)
        {
            m_videoDisplayPanel = videoDisplayPanel;
        }

        /// <summary>
        /// Removes every frame and dummy frame from the buffer panel. Nothing here adds them back.
        /// </summary>
        public void ClearVideoView()
        {
            m_videoDisplayBufferPanel.Controls.Clear();
        }

        /// <summary>
        /// Returns a clone, so callers cannot change the layout without going through
        /// DrawVideoView.
        /// </summary>
        public VideoView GetCurrentVideoView()
        {
            return (VideoView)m_currentView.Clone();
        }

        public void SetBaseVideoView(VideoView view)
        {
            // Cloned on the way in, so later changes to the caller's object do not reach the
            // stored base view.
            m_baseVideoView = (VideoView)view.Clone();
        }

        /// <summary>
        /// Returns the stored instance itself, not a copy.
        /// </summary>
        public VideoView GetBaseVideoView()
        {
            return m_baseVideoView;
        }

        /// <summary>
        /// One frame rate is computed for the whole view and pushed to every container, visible or
        /// not.
        /// </summary>
        void UpdateFrameRate(VideoView view)
        {
            if (m_unitType == UnitTypes.Live || m_unitType == UnitTypes.Event)
            {
                int slotCount = VideoViewCollections.GetNumOfSlotInAVideoView(view.Style);

                // All six performance modes are passed with the view. Which mode applies to this
                // view is decided inside GetFrameRate.
                short frameRate = SDKContainer.GetFrameRate(this, view, m_livePerformanceMode1to4Cam, m_livePerformanceMode5to9Cam, m_livePerformanceMode10to16Cam, m_livePerformanceMode17to25Cam, m_livePerformanceMode26to36Cam, m_livePerformanceMode37to64Cam);
                for (int i = 0; i < m_sdkContainer.Length; i++)
                {
                    // Hidden containers receive the same rate, so a container that becomes visible
                    // later already has it.
                    m_sdkContainer[i].SetFrameRate(frameRate);
                }
            }
        }

        /// <summary>
        /// Stored only. The new modes take effect on the next DrawVideoView, through
        /// UpdateFrameRate.
        /// </summary>
        public void SetPerformanceMode(SDKContainer.PerformanceModeSettings livePerformanceMode1to4Cam, SDKContainer.PerformanceModeSettings livePerformanceMode5to9Cam, SDKContainer.PerformanceModeSettings livePerformanceMode10to16Cam, SDKContainer.PerformanceModeSettings livePerformanceMode17to25Cam, SDKContainer.PerformanceModeSettings livePerformanceMode26to36Cam, SDKContainer.PerformanceModeSettings livePerformanceMode37to64Cam)
        {
            m_livePerformanceMode1to4Cam = livePerformanceMode1to4Cam;
            m_livePerformanceMode5to9Cam = livePerformanceMode5to9Cam;
            m_livePerformanceMode10to16Cam = livePerformanceMode10to16Cam;
            m_livePerformanceMode17to25Cam = livePerformanceMode17to25Cam;
            m_livePerformanceMode26to36Cam = livePerformanceMode26to36Cam;
            m_livePerformanceMode37to64Cam = livePerformanceMode37to64Cam;
        }

        /// <summary>
        /// Frame rate is updated before the layout. The view is cloned, so later changes to the
        /// caller's object are ignored until DrawVideoView is called again.
        /// </summary>
        public void DrawVideoView(VideoView view)
        {
            UpdateFrameRate(view);

            // In either branch the outgoing style is recorded as previous and a clone of the new
            // view is installed, so ReDrawVideoView compares the old style against the new one.
            if (view.Count != m_currentView.Count || view.Style != m_currentView.Style || (view.Style == VideoViewStyles.Style.view4x4 && view.Style == m_currentView.Style))
            {
                m_prevVideoViewStyle = m_currentView.Style;
                m_currentView = (VideoView)view.Clone();
                ReDrawVideoView();
            }
            else
            {
                m_prevVideoViewStyle = m_currentView.Style;
                m_currentView = (VideoView)view.Clone();
                ReDrawVideoView();
            }
        }

        /// <summary>
        /// Sets previous style to current style, so a plain refresh does not hide the panel unless
        /// a size change or v4x4 is involved.
        /// </summary>
        public void Refresh()
        {
            m_prevVideoViewStyle = m_currentView.Style;
            ReDrawVideoView();
        }

        /// <summary>
        /// A null screen is ignored. Otherwise the buffer panel moves into the pop-up window and
        /// resizes are deferred from then on.
        /// </summary>
        public void ShowFullScreenInSpecifiedMonitor(Screen screen, bool show)
        {
            if (screen == null)
            {
                return;
            }

            m_needToDelayRefresh = true;

            // The buffer panel moves as one control together with all frames and dummy tiles
            // inside it. m_parentPanel is passed along with it.
            m_popUpPanelEx.AddControl(m_parentPanel, (Control)m_videoDisplayBufferPanel);
            m_popUpPanelEx.ShowFullScreenInSpecifiedMonitor(screen, show);

            if (OnFullScreenStatusChangedEvent != null)
            {
                OnFullScreenStatusChangedEvent(this, show, screen);   
            }
        }
        
        /// <summary>
        /// Entering or leaving full screen clears the selection on every frame.
        /// </summary>
        void m_popUpPanelEx_OnFullScreenEvent(bool show, Screen screen)
        {
            // Listeners are told before selection is cleared, so they can still read the selected
            // frame while handling the change.
            if (OnFullScreenStatusChangedEvent != null)
            {
                OnFullScreenStatusChangedEvent(this, show, screen);
            }

            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                m_framePanelCtrl[i].SetSelected(false);
            }
        }

        /// <summary>
        /// Listeners are told it is not full screen. The screen argument is null.
        /// </summary>
        public void ShowPopUpScreen()
        {
            m_needToDelayRefresh = true;

            // Uses the same AddControl step as ShowFullScreenInSpecifiedMonitor before showing the
            // pop-up, so both modes host the buffer panel the same way.
            m_popUpPanelEx.AddControl(m_parentPanel, (Control)m_videoDisplayBufferPanel);
            m_popUpPanelEx.ShowPopUpScreen();

            if (OnFullScreenStatusChangedEvent != null)
            {
                OnFullScreenStatusChangedEvent(this, false, null);
            }
        }

        /// <summary>
        /// Only the flag is stored, then the view is relaid out.
        /// </summary>
        public void ShowStatusBar(bool show)
        {
            m_showStatusBarInVideoView = show;
            Refresh();
        }

        public void SetAllDisplayVideo(bool display)
        {
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                // The loop is bounded by the frame count, which equals the container count, so
                // every container is reached.
                m_sdkContainer[i].SetAllDisplayVideo(display);
            }
        }

        /// <summary>
        /// Turning display off stops every container. Turning it on repeats the visibility and
        /// stream pass of ReDrawVideoView without moving any controls.
        /// </summary>
        public void SetDisplayVideo(bool display)
        {
            if (!display)
            {
                for (int i = 0; i < m_framePanelCtrl.Length; i++)
                {
                    // Stops every container unconditionally, even before SetIsReady(true), unlike
                    // the display-on path, which is gated by m_isReady.
                    m_sdkContainer[i].StopLiveVideo();
                }
            }
            else
            {
                // m_currentView is used directly, not cloned. Slot sizes use m_videoDisplayPanel
                // while alignment uses the buffer panel size.
                VideoView model = m_currentView;
                bool[] camDisplayList = new bool[m_framePanelCtrl.Length];
                for (int i = 0; i < m_framePanelCtrl.Length; i++)
                {
                    camDisplayList[i] = false;
                }
                
                VideoPanelCollections videoViewModelSet = model.GetContainerAlignedVideoPanels(m_videoDisplayBufferPanel.Size);

                for (int i = 0; i < videoViewModelSet.Count; i++)
                {
                        int index = videoViewModelSet[i].SDKIndex;
                        // A slot whose pixel width or height rounds to 0 counts as not shown, so
                        // its stream may be stopped.
                        Size newSize = new Size(Convert.ToInt32(m_videoDisplayPanel.Width * (videoViewModelSet[i].EndXPercent - videoViewModelSet[i].StartXPercent)),
                            Convert.ToInt32(m_videoDisplayPanel.Height * (videoViewModelSet[i].EndYPercent - videoViewModelSet[i].StartYPercent)));
                        if (newSize.Width > 0 && newSize.Height > 0)
                        {
                            // SDK indexes beyond the frame array belong to dummy slots and are not
                            // marked, since there is no container to start.
                            if (index < camDisplayList.Length)
                            {
                                camDisplayList[index] = true;
                            }
                        }
                }

                // Same stream rule as ReDrawVideoView. A container is stopped only when its frame
                // is hidden and its site/camera pair is not visible in any other slot. Every
                // visible frame is started, whatever its previous state.
                if (m_isReady)
                {
                    List<SiteCamInfo> activeSiteCamList = new List<SiteCamInfo>();
                    // Collects the distinct site/camera pairs still on screen, using the same int
                    // conversion as the container keys built below.
                    for (int i = 0; i < model.Count; i++)
                    {
                        if (!String.IsNullOrEmpty(model.VideoPanels[i].SiteID) &&
                            model.VideoPanels[i].SDKIndex < camDisplayList.Length &&
                            camDisplayList[model.VideoPanels[i].SDKIndex])
                        {
                            SiteCamInfo siteCamInfo;
                            siteCamInfo.siteID = Convert.ToInt32(model.VideoPanels[i].SiteID);
                            siteCamInfo.camIndex = model.VideoPanels[i].CamIndex;
                            if (!activeSiteCamList.Contains(siteCamInfo))
                            {
                                activeSiteCamList.Add(siteCamInfo);
                            }
                        }
                    }

                    for (int i = 0; i < m_sdkContainer.Length; i++)
                    {
                        SiteCamInfo siteCamInfo;
                        // An empty SiteID leaves the key as 0/0. Such containers fail the
                        // IsNullOrEmpty test below and are never stopped here.
                        siteCamInfo.siteID = 0;
                        siteCamInfo.camIndex = 0;
                        if (!String.IsNullOrEmpty(m_sdkContainer[i].SiteID))
                        {
                            siteCamInfo.siteID = Convert.ToInt32(m_sdkContainer[i].SiteID);
                            siteCamInfo.camIndex = m_sdkContainer[i].CamIndex;
                        }

                        // Example: container 2 is hidden but holds site 7 camera 1, while the
                        // visible slot of container 5 also shows 7/1. Container 2 is then not
                        // stopped, and container 5 is started.
                        if (!camDisplayList[i] && !String.IsNullOrEmpty(m_sdkContainer[i].SiteID) && !activeSiteCamList.Contains(siteCamInfo))
                        {
                            m_sdkContainer[i].StopLiveVideo();
                        }
                        else if (camDisplayList[i])
                        {
                            // StartLiveVideo is called again for visible containers that are
                            // already running. No previous state is consulted.
                            m_sdkContainer[i].StartLiveVideo();
                        }
                    }
                }
            }
        }
        
        #region DrawVideoView related functions

        /// <summary>
        /// Relayout and stream control for m_currentView. Any exception, including a non-numeric
        /// site ID, is logged and the rest of the pass is skipped. In that case the buffer panel
        /// may stay hidden.
        /// </summary>
        void ReDrawVideoView()
        {
            try
            {
                // model is the same object as m_currentView, not a copy. This pass only reads it.
                VideoView model = m_currentView;
                // Records whether the style branch hid the panel, so the end of the pass can show
                // it again and report the flag to subscribers.
                bool prevStyleDifferent = false;

                // Hide the whole grid while many controls move, to avoid visible flicker. v4x4 is
                // always treated as a style change.
                if (m_isSizeChanged)
                {
                    // A resize pass hides the panel even when the style is unchanged, and leaves
                    // prevStyleDifferent false.
                    m_videoDisplayBufferPanel.Visible = false;
                }
                else if (m_prevVideoViewStyle != m_currentView.Style || (m_currentView.Style == VideoViewStyles.Style.view4x4 && m_currentView.Style == m_prevVideoViewStyle))
                {
                    prevStyleDifferent = true;
                    m_videoDisplayBufferPanel.Visible = false;
                }

                // The pop-up title shows the view name with a translated prefix that depends on
                // the unit type.
                if (m_unitType == UnitTypes.Live)
                {
                    // LangTranslator.Translate supplies the localised prefix. The view's Name is
                    // appended as it is.
                    m_popUpPanelEx.SetTitle(LangTranslator.Translate("Sites") + ": " + model.Name);
                }
                else if (m_unitType == UnitTypes.Event)
                {
                    m_popUpPanelEx.SetTitle(LangTranslator.Translate("Spot view") + ": " + model.Name);
                }

                // Dummy tiles are handed out again from scratch on every redraw.
                m_currentDummyFramePanelIndex = 0;
                // All dummy tiles are hidden first. Only the increasing-mode loop shows the ones
                // it places in this pass.
                for (int i = 0; i < m_dummyFramePanelCtrl.Length; i++)
                {
                    m_dummyFramePanelCtrl[i].Visible = false;
                }

                // An entry becomes true only for frames with a slot of positive pixel size. The
                // array then drives both frame visibility and the stream pass.
                bool[] camDisplayList = new bool[m_framePanelCtrl.Length];
                for (int i = 0; i < camDisplayList.Length; i++)
                {
                    camDisplayList[i] = false;
                }

                // Style enum order decides the sequence. With a larger or equal style, frames are
                // resized before streams change. With a smaller style, streams are updated first
                // and frames resized after.
                bool increasingMode = false;
                if (m_prevVideoViewStyle <= m_currentView.Style)
                {
                    increasingMode = true; 
                }

                VideoPanelCollections videoViewModelSet = model.GetContainerAlignedVideoPanels(m_videoDisplayBufferPanel.Size);

                if (increasingMode)
                {
                    for (int i = 0; i < videoViewModelSet.Count; i++)
                    {
                        // index is the frame this slot shows. Several slots may carry the same
                        // index.
                        int index = videoViewModelSet[i].SDKIndex;
                        // Slot size comes from the percentage span times the display panel size.
                        // For example, 0.25 to 0.5 of 800 px gives a 200 px width.
                        float width = (float)(m_videoDisplayPanel.Width * (videoViewModelSet[i].EndXPercent - videoViewModelSet[i].StartXPercent));
                        float height = (float)(m_videoDisplayPanel.Height * (videoViewModelSet[i].EndYPercent - videoViewModelSet[i].StartYPercent));

                        // The float test skips empty spans, and the int test after rounding
                        // catches very thin ones. For example, a span giving 0.4 px passes the
                        // first test but rounds to 0 and fails the second.
                        if (width > 0 && height > 0)
                        {
                            Size newSize = new Size(Convert.ToInt32(width), Convert.ToInt32(height));
                            if (newSize.Width > 0 && newSize.Height > 0)
                            {
                                // An SDK index beyond the frame array gets a dummy placeholder
                                // tile instead. More than 8 such slots in one view would overrun
                                // m_dummyFramePanelCtrl.
                                if (index < m_framePanelCtrl.Length)
                                {
                                    // Size and location are set only when they change, to avoid
                                    // needless re-layout of each frame.
                                    if (newSize.Width != m_framePanelCtrl[index].Size.Width ||
                                        newSize.Height != m_framePanelCtrl[index].Size.Height)
                                    {
                                        m_framePanelCtrl[index].Size = newSize;
                                        // Applied only when the size changes, so a spot flag
                                        // change on a same-sized slot is not pushed.
                                        m_framePanelCtrl[index].SetIsSpot(videoViewModelSet[i].IsSpot);
                                    }

                                    // Location uses the start percentages of the same display
                                    // panel. For example, StartXPercent 0.25 of an 800 px panel
                                    // places the frame at x = 200.
                                    Point newLocation = new Point(Convert.ToInt32(videoViewModelSet[i].StartXPercent * m_videoDisplayPanel.Width),
                                                                    Convert.ToInt32(videoViewModelSet[i].StartYPercent * m_videoDisplayPanel.Height));
                                    if (newLocation.X != m_framePanelCtrl[index].Location.X ||
                                        newLocation.Y != m_framePanelCtrl[index].Location.Y)
                                    {
                                        m_framePanelCtrl[index].Location = newLocation;
                                    }
                                    // Marked after placement. If two slots use the same index, the
                                    // frame ends up at the later slot's location.
                                    camDisplayList[index] = true;
                                }
                                else
                                {
                                    // Dummy tiles are handed out in slot order, each slot without
                                    // a real frame taking the next free tile.
                                    if (newSize.Width != m_dummyFramePanelCtrl[m_currentDummyFramePanelIndex].Size.Width ||
                                        newSize.Height != m_dummyFramePanelCtrl[m_currentDummyFramePanelIndex].Size.Height)
                                    {
                                        m_dummyFramePanelCtrl[m_currentDummyFramePanelIndex].Size = newSize;
                                    }

                                    Point newLocation = new Point(Convert.ToInt32(videoViewModelSet[i].StartXPercent * m_videoDisplayPanel.Width),
                                                                    Convert.ToInt32(videoViewModelSet[i].StartYPercent * m_videoDisplayPanel.Height));
                                    if (newLocation.X != m_dummyFramePanelCtrl[m_currentDummyFramePanelIndex].Location.X ||
                                        newLocation.Y != m_dummyFramePanelCtrl[m_currentDummyFramePanelIndex].Location.Y)
                                    {
                                        m_dummyFramePanelCtrl[m_currentDummyFramePanelIndex].Location = newLocation;
                                    }
                                    m_dummyFramePanelCtrl[m_currentDummyFramePanelIndex].Visible = true;
                                    // Moves to the next free tile. The counter resets to 0 at the
                                    // start of every redraw.
                                    m_currentDummyFramePanelIndex++;
                                }
                            }
                        }
                    }

                    // Stream pass for increasing mode, run after the frames are already placed.
                    if (m_isReady)
                    {
                        // Built after every frame has been placed, so it reflects visibility as
                        // decided in this pass.
                        List<SiteCamInfo> activeSiteCamList = new List<SiteCamInfo>();
                        for (int i = 0; i < model.Count; i++)
                        {
                            if (!String.IsNullOrEmpty(model.VideoPanels[i].SiteID) &&
                                model.VideoPanels[i].SDKIndex < camDisplayList.Length &&
                                camDisplayList[model.VideoPanels[i].SDKIndex])
                            {
                                SiteCamInfo siteCamInfo;
                                siteCamInfo.siteID = Convert.ToInt32(model.VideoPanels[i].SiteID);
                                siteCamInfo.camIndex = model.VideoPanels[i].CamIndex;
                                if (!activeSiteCamList.Contains(siteCamInfo))
                                {
                                    activeSiteCamList.Add(siteCamInfo);
                                }
                            }
                        }

                        for (int i = 0; i < m_sdkContainer.Length; i++)
                        {
                            SiteCamInfo siteCamInfo;
                            siteCamInfo.siteID = 0;
                            siteCamInfo.camIndex = 0;
                            if (!String.IsNullOrEmpty(m_sdkContainer[i].SiteID))
                            {
                                siteCamInfo.siteID = Convert.ToInt32(m_sdkContainer[i].SiteID);
                                siteCamInfo.camIndex = m_sdkContainer[i].CamIndex;
                            }

                            if (!camDisplayList[i] && !String.IsNullOrEmpty(m_sdkContainer[i].SiteID) && !activeSiteCamList.Contains(siteCamInfo))
                            {
                                m_sdkContainer[i].StopLiveVideo();
                            }
                            else if (camDisplayList[i])
                            {
                                // A visible frame's container is started even if another container
                                // already streams the same site and camera.
                                m_sdkContainer[i].StartLiveVideo();
                            }
                        }
                    }
                }
                else
                {
                    // Decreasing mode, first pass: only decide which frames stay visible. This
                    // lets streams be stopped before the remaining frames grow.
                    for (int i = 0; i < videoViewModelSet.Count; i++)
                    {
                        // In this first pass sizes are computed only to test for a positive area.
                        // No control is moved yet.
                        int index = videoViewModelSet[i].SDKIndex;
                        Size newSize = new Size(Convert.ToInt32(m_videoDisplayPanel.Width * (videoViewModelSet[i].EndXPercent - videoViewModelSet[i].StartXPercent)),
                            Convert.ToInt32(m_videoDisplayPanel.Height * (videoViewModelSet[i].EndYPercent - videoViewModelSet[i].StartYPercent)));
                        if (newSize.Width > 0 && newSize.Height > 0)
                        {
                            // Slots with an index beyond the frame array are skipped here and stay
                            // unmarked.
                            if (index < camDisplayList.Length)
                            {
                                camDisplayList[index] = true;
                            }
                        }
                    }

                    if (m_isReady)
                    {
                        List<SiteCamInfo> activeSiteCamList = new List<SiteCamInfo>();
                        for (int i = 0; i < model.Count; i++)
                        {
                            if (!String.IsNullOrEmpty(model.VideoPanels[i].SiteID) && 
                                model.VideoPanels[i].SDKIndex < camDisplayList.Length && 
                                camDisplayList[model.VideoPanels[i].SDKIndex])
                            {
                                SiteCamInfo siteCamInfo;
                                siteCamInfo.siteID = Convert.ToInt32(model.VideoPanels[i].SiteID);
                                siteCamInfo.camIndex = model.VideoPanels[i].CamIndex;
                                if (!activeSiteCamList.Contains(siteCamInfo))
                                {
                                    activeSiteCamList.Add(siteCamInfo);
                                }
                            }
                        }
                            
                        for (int i = 0; i < m_sdkContainer.Length; i++)
                        {
                            SiteCamInfo siteCamInfo;
                            siteCamInfo.siteID = 0;
                            siteCamInfo.camIndex = 0;
                            if (!String.IsNullOrEmpty(m_sdkContainer[i].SiteID))
                            {
                                siteCamInfo.siteID = Convert.ToInt32(m_sdkContainer[i].SiteID);
                                siteCamInfo.camIndex = m_sdkContainer[i].CamIndex;
                            }

                            if (!camDisplayList[i] && !String.IsNullOrEmpty(m_sdkContainer[i].SiteID) && !activeSiteCamList.Contains(siteCamInfo))
                            {
                                m_sdkContainer[i].StopLiveVideo();
                            }
                            else if (camDisplayList[i])
                            {
                                m_sdkContainer[i].StartLiveVideo();
                            }
                        }
                    }

                    // Decreasing mode, second pass: resize and move the frames that stay. No dummy
                    // tiles are placed in this mode.
                    for (int i = 0; i < videoViewModelSet.Count; i++)
                    {
                        int index = videoViewModelSet[i].SDKIndex;
                        // Uses the same rounding as the first pass, so the frames resized here are
                        // exactly those marked visible there.
                        Size newSize = new Size(Convert.ToInt32(m_videoDisplayPanel.Width * (videoViewModelSet[i].EndXPercent - videoViewModelSet[i].StartXPercent)),
                            Convert.ToInt32(m_videoDisplayPanel.Height * (videoViewModelSet[i].EndYPercent - videoViewModelSet[i].StartYPercent)));
                        if (newSize.Width > 0 && newSize.Height > 0)
                        {
                            if (index < m_framePanelCtrl.Length)
                            {
                                if (newSize.Width != m_framePanelCtrl[index].Size.Width ||
                                    newSize.Height != m_framePanelCtrl[index].Size.Height)
                                {
                                    m_framePanelCtrl[index].Size = newSize;
                                    //must be in the end to prevent reposition of OSD icons and flickering
                                    m_framePanelCtrl[index].SetIsSpot(videoViewModelSet[i].IsSpot);
                                }

                                Point newLocation = new Point(Convert.ToInt32(videoViewModelSet[i].StartXPercent * m_videoDisplayPanel.Width),
                                                                Convert.ToInt32(videoViewModelSet[i].StartYPercent * m_videoDisplayPanel.Height));
                                if (newLocation.X != m_framePanelCtrl[index].Location.X ||
                                    newLocation.Y != m_framePanelCtrl[index].Location.Y)
                                {
                                    m_framePanelCtrl[index].Location = newLocation;
                                }
                                camDisplayList[index] = true;
                            }
                        }
                    }
                }

                // Frames not marked visible in this pass are hidden, and their containers are told
                // they are not visible.
                for (int i = 0; i < m_framePanelCtrl.Length; i++)
                {
                    // Dummy tiles are not touched here. Their visibility was settled earlier in
                    // the pass.
                    m_framePanelCtrl[i].Visible = camDisplayList[i];
                    // The container is told its visibility even before SetIsReady(true), unlike
                    // the start and stop calls.
                    m_sdkContainer[i].SetVisible(camDisplayList[i]);
                }

                // The panel is shown again only if this pass hid it. A size-change pass also
                // clears the flag here.
                if (m_isSizeChanged)
                {
                    // Shown before the update event below, so subscribers already see the panel
                    // visible.
                    m_videoDisplayBufferPanel.Visible = true;
                    m_isSizeChanged = false;
                }
                else if (prevStyleDifferent)
                {
                    m_videoDisplayBufferPanel.Visible = true;
                }

                // prevStyleDifferent is false whenever the pass was triggered by a size change,
                // even if the style also differs.
                if (OnVideoViewUpdatedEvent != null)
                {
                    // m_currentView itself is passed, not a clone, so subscribers receive the live
                    // view object.
                    OnVideoViewUpdatedEvent(this, m_currentView, prevStyleDifferent);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so callers such as the constructor,
                // Refresh and the timer tick never see it.
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Only an upper bound check is made. A negative index still throws.
        /// </summary>
        public void SetSDKSelected(int sdkIndex, bool selected)
        {
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                m_framePanelCtrl[sdkIndex].SetSelected(selected);
            }
        }

        public void SetSDKConnectionError(int sdkIndex, bool isError)
        {
            // Same upper-bound-only check as SetSDKSelected, with the frame array length as bound.
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                m_framePanelCtrl[sdkIndex].SetConnectionError(isError);
            }
        }

        public void SetFrameDragged(int frameIndex, bool dragged)
        {
            // frameIndex uses the same numbering as sdkIndex elsewhere: a position in the frame
            // array.
            if (frameIndex < m_framePanelCtrl.Length)
            {
                m_framePanelCtrl[frameIndex].SetDragged(dragged);
            }
        }

        /// <summary>
        /// The pop-up methods from here on delegate directly to m_popUpPanelEx and keep no state in
        /// this manager.
        /// </summary>
        public PopUpPanelEx.DisplayStatus GetDisplayStatus()
        {
            return m_popUpPanelEx.GetDisplayStatus();
        }

        public Point GetPopUpLocation()
        {
            return m_popUpPanelEx.GetPopUpLocation();
        }

        public Screen GetPopUpScreen()
        {
            return m_popUpPanelEx.GetPopUpScreen();
        }

        public void SetPopUpLocation(Point location)
        {
            m_popUpPanelEx.SetPopUpLocation(location);
        }

        public void SetPopUpSize(Size size)
        {
            m_popUpPanelEx.SetPopUpSize(size);
        }

        public Size GetPopUpSize()
        {
            return m_popUpPanelEx.GetPopUpSize();
        }

        /// <summary>
        /// OSD settings reach only the containers used by the current view's slots. A container
        /// that joins the view later keeps its old settings until they are set again.
        /// </summary>
        public void SetDisplayText(bool enabled, SDKContainer.VideoDisplayTextColor color)
        {
            for (int i = 0; i < m_currentView.Count; i++)
            {
                // Dummy slots have no container and are skipped. A container used by two slots
                // receives the setting twice.
                if (m_currentView.VideoPanels[i].SDKIndex < m_sdkContainer.Length)
                {
                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayText(enabled, color);
                }
            }
        }

        /// <summary>
        /// Like SetDisplayText, this and the OSD setters that follow reach only containers of slots
        /// in the current view.
        /// </summary>
        public void SetOSDTransparancyValue(int value)
        {
            for (int i = 0; i < m_currentView.Count; i++)
            {
                if (m_currentView.VideoPanels[i].SDKIndex < m_sdkContainer.Length)
                {
                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetOSDTransparancyValue(value);
                }
            }
        }

        public void SetOSDBgTransparancyValue(int value)
        {
            for (int i = 0; i < m_currentView.Count; i++)
            {
                if (m_currentView.VideoPanels[i].SDKIndex < m_sdkContainer.Length)
                {
                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetOSDBgTransparancyValue(value);
                }
            }
        }

        public void SetOSDShowOnSnapshotValue(int value)
        {
            for (int i = 0; i < m_currentView.Count; i++)
            {
                if (m_currentView.VideoPanels[i].SDKIndex < m_sdkContainer.Length)
                {
                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetOSDShowOnSnapshotValue(value);
                }
            }
        }

        public void SetOSDColor(int id)
        {
            for (int i = 0; i < m_currentView.Count; i++)
            {
                if (m_currentView.VideoPanels[i].SDKIndex < m_sdkContainer.Length)
                {
                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetOSDColor(id);
                }
            }
        }

        public void SetOSDEnable(bool enable)
        {
            for (int i = 0; i < m_currentView.Count; i++)
            {
                if (m_currentView.VideoPanels[i].SDKIndex < m_sdkContainer.Length)
                {
                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetOSDEnable(enable);
                }
            }
        }

        public void SetOSDFontSize(int id)
        {
            for (int i = 0; i < m_currentView.Count; i++)
            {
                if (m_currentView.VideoPanels[i].SDKIndex < m_sdkContainer.Length)
                {
                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetOSDFontSize(id);
                }
            }
        }

        public void SetOSDTextRegion(int region)
        {
            for (int i = 0; i < m_currentView.Count; i++)
            {
                if (m_currentView.VideoPanels[i].SDKIndex < m_sdkContainer.Length)
                {
                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetOSDTextRegion(region);
                }
            }
        }

        public void SetOSDMessageTimeOut(int timeOut)
        {
            for (int i = 0; i < m_currentView.Count; i++)
            {
                if (m_currentView.VideoPanels[i].SDKIndex < m_sdkContainer.Length)
                {
                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetOSDMessageTimeOut(timeOut);
                }
            }
        }

        public void SetLiveVideoResolutionLimit(SDKContainer.LiveResolutionLimitSettings lan, SDKContainer.LiveResolutionLimitSettings bb, SDKContainer.LiveResolutionLimitSettings nb)
        {
            for (int i = 0; i < m_currentView.Count; i++)
            {
                if (m_currentView.VideoPanels[i].SDKIndex < m_sdkContainer.Length)
                {
                    // The three limit settings are passed to each container in the order received.
                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetLiveResolutionLimitSettings(lan, bb, nb);
                }
            }
        }

        /// <summary>
        /// Hides all six recording icons at the top-left position (0, 2) for every slot with a
        /// site. The SD icons are not touched here.
        /// </summary>
        public void ResetRecIcon()
        {
            // The same position that SetDisplayRecIcon uses for every recording icon.
            int xPos = 0;
            int yPos = 2;

            for (int i = 0; i < m_currentView.Count; i++)
            {
                // Slots without a site and dummy slots are skipped, so their containers keep their
                // icon state.
                if (!String.IsNullOrEmpty(m_currentView.VideoPanels[i].SiteID) &&
                    m_currentView.VideoPanels[i].SDKIndex < m_sdkContainer.Length)
                {
                    int camIndex = m_currentView.VideoPanels[i].CamIndex;
                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                }
            }
        }

        /// <summary>
        /// Updates the comment icon on every slot showing this site and camera. Several slots may
        /// match.
        /// </summary>
        public void SetDisplayVideoCommentIcon(GarraRex.Objects.NXR nxr, String siteID, int camIndex, bool display, int nxrCamIndex)
        {
            // Site IDs are compared as integers. A non-numeric siteID argument throws
            // FormatException here, and this method has no catch.
            for (int i = 0; i < m_currentView.Count; i++)
            {
                if (!String.IsNullOrEmpty(m_currentView.VideoPanels[i].SiteID) &&
                    Convert.ToInt32(m_currentView.VideoPanels[i].SiteID) == Convert.ToInt32(siteID) &&
                    m_currentView.VideoPanels[i].CamIndex == camIndex &&
                    m_currentView.VideoPanels[i].SDKIndex < m_framePanelCtrl.Length)
                {
                    // nxr and nxrCamIndex go to the frame unchanged. camIndex is used only for
                    // matching.
                    m_framePanelCtrl[m_currentView.VideoPanels[i].SDKIndex].SetDisplayVideoCommentIcon(nxr, display, nxrCamIndex);
                }
            }
        }
        
        /// <summary>
        /// Calls every frame, including frames that no slot of the current view uses.
        /// </summary>
        public void ReloadPresetVideoCommentGui()
        {
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                if (null != m_framePanelCtrl[i])
                {
                    m_framePanelCtrl[i].ReloadPresetVideoCommentGui();
                }
            }
        }

        /// <summary>
        /// Picks one recording icon per matching slot and hides the others. recordingMediaMask
        /// bits: 1 means external, 2 means internal, 4 or 8 means preset. A mask of 0 leaves all
        /// three false. camList is indexed by CamIndex, so it must cover every camera index in the
        /// view.
        /// </summary>
        public void SetDisplayRecIcon(string siteID, bool[] camList, bool isRecording, bool isScheduledRecordingMode, bool isSupportExternalRecStatus, ushort recordingMediaMask, bool isBuiltInSDForRecording)
        {
            try
            {
                if (siteID != "")
                {
                    bool isInternalRecordingBitSet = false;
                    bool isPresetRecordingBitSet = false;

                    bool isExternalRecBitSet = false;

                    // For example, mask 6 sets both internal and preset. Preset wins in the
                    // external-status branch, and internal wins in the other branch.
                    if (recordingMediaMask != 0)
                    {
                        // Example: mask 1 sets only external, mask 8 sets only preset, and mask 9
                        // sets external and preset.
                        isExternalRecBitSet = (recordingMediaMask & 1) > 0;
                        isPresetRecordingBitSet = ((recordingMediaMask & 4) > 0) || ((recordingMediaMask & 8) > 0);
                        isInternalRecordingBitSet = (recordingMediaMask & 2) > 0;
                    }

                    int xPos = 0;
                    int yPos = 2;

                    //check is any camera is recording
                    bool isAnyCamRecording = false;
                    // If no camera in camList is recording but isRecording is true, every camera
                    // of the site is drawn as recording. This applies in the external-status
                    // branch only.
                    for (int i = 0; i < camList.Length; i++)
                    {
                        if (camList[i])
                        {
                            isAnyCamRecording = true;
                            break;
                        }
                    }

                    for (int i = 0; i < m_currentView.Count; i++)
                    {
                        // camIndex indexes camList directly. A camera index past the end of
                        // camList throws, and the catch below then ends the update for all
                        // remaining slots.
                        int camIndex = m_currentView.VideoPanels[i].CamIndex;
                        if (!String.IsNullOrEmpty(m_currentView.VideoPanels[i].SiteID) && Convert.ToInt32(m_currentView.VideoPanels[i].SiteID) == Convert.ToInt32(siteID) &&
                            m_currentView.VideoPanels[i].SDKIndex < m_sdkContainer.Length)
                        {
                            // External-status sites use this precedence: preset, then internal,
                            // then scheduled, then the default sure-rec icon. On icons are used
                            // when recording, off icons otherwise.
                            if (isSupportExternalRecStatus)
                            {

                                if ((isRecording && camList[camIndex]) || (isRecording && !isAnyCamRecording))
                                {
                                    // While recording, preset shows the sure-rec on icon and
                                    // internal shows the SD on icon. A preset site therefore looks
                                    // the same as the default case.
                                    if (isPresetRecordingBitSet)
                                    {
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                    }
                                    else if (isInternalRecordingBitSet)
                                    {
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                    }
                                    else if (isScheduledRecordingMode)
                                    {
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);
                                        
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                    }
                                    else
                                    {
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                    }
                                }
                                else if (isPresetRecordingBitSet)
                                {
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                }
                                else if (isInternalRecordingBitSet)
                                {
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                }
                                else if (isScheduledRecordingMode)
                                {
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                }
                                else
                                {
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                }
                            }
                            else
                            {
                                // Other sites use this precedence when recording: scheduled, then
                                // external, then internal, then plain rec. When not recording it
                                // is scheduled, then external, then internal, then rec-off.
                                if (isRecording && camList[camIndex])
                                {
                                    if (isScheduledRecordingMode)
                                    {
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                    }
                                    else if (isExternalRecBitSet)
                                    {
                                        // External media shows the plain rec-on icon. The preset
                                        // bit is not considered anywhere in this branch.
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                    }
                                    else if (isInternalRecordingBitSet)
                                    {
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);
                                        
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                    }
                                    else
                                    {
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                        m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                    }
                                }
                                else if (isScheduledRecordingMode)
                                {
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                }
                                else if (isExternalRecBitSet)
                                {
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);
                                    
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                }
                                else if (isInternalRecordingBitSet)
                                {
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);
                                    
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                }
                                else
                                {
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.recOff32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, camIndex, xPos, yPos);

                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, camIndex, xPos, yPos);
                                    m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, camIndex, xPos, yPos);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Shows the enabled or plain PTZ icon at (0, 52) according to the container's current
        /// PTZ-control state. Unsupported cameras get both icons hidden. An empty site ID does
        /// nothing.
        /// </summary>
        public void SetDisplayPTZIcon(string siteID, int camIndex, bool isSupported)
        {
            try
            {
                if (siteID == "")
                {
                    return;
                }
                int xPos = 0;
                int yPos = 52;

                if (isSupported)
                {
                    for (int i = 0; i < m_currentView.Count; i++)
                    {
                        if (!String.IsNullOrEmpty(m_currentView.VideoPanels[i].SiteID) && Convert.ToInt32(m_currentView.VideoPanels[i].SiteID) == Convert.ToInt32(siteID) && m_currentView.VideoPanels[i].CamIndex == camIndex &&
                            m_currentView.VideoPanels[i].SDKIndex < m_sdkContainer.Length)
                        {
                            // Each matching container's own PTZ state is read, so two slots
                            // showing the same camera can show different PTZ icons.
                            bool enabled = m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].GetIsPTZControlEnabled();
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(enabled, SDKContainer.GarraRexOnScreenIcon.ptz32x32_enabled, camIndex, xPos, yPos);
                            // For a supported camera exactly one of the two PTZ icons is visible.
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(!enabled, SDKContainer.GarraRexOnScreenIcon.ptz32x32, camIndex, xPos, yPos);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < m_currentView.Count; i++)
                    {
                        if (!String.IsNullOrEmpty(m_currentView.VideoPanels[i].SiteID) && Convert.ToInt32(m_currentView.VideoPanels[i].SiteID) == Convert.ToInt32(siteID) && m_currentView.VideoPanels[i].CamIndex == camIndex &&
                            m_currentView.VideoPanels[i].SDKIndex < m_sdkContainer.Length)
                        {
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.ptz32x32_enabled, camIndex, xPos, yPos);
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.ptz32x32, camIndex, xPos, yPos);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }
        
        /// <summary>
        /// Does nothing.
        /// </summary>
        public void RefreshOverLay(String siteID)
        {
        }

        /// <summary>
        /// These index straight into the frame array without a bounds check.
        /// </summary>
        public void SetDPTZLevel(int sdkIndex, int level)
        {
            m_framePanelCtrl[sdkIndex].SetDPTZLevel(level);
        }

        public void SetEnableShowDigitalPTZIcon(bool enabled)
        {
            // Sets the status flag on every frame, whether or not the view uses it.
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                m_framePanelCtrl[i].SetDisplayDPTZStatusIcon(enabled);
            }
        }

        public void SetDisplayDigitalPTZIcon(int sdkIndex, bool isEnabled, bool isZoomed = false)
        {
            // Both the status flag and the icon itself take the same value.
            m_framePanelCtrl[sdkIndex].SetDisplayDPTZStatusIcon(isEnabled);
            m_framePanelCtrl[sdkIndex].SetDisplayDPTZIcon(isEnabled);
        }

        public int GetDPTZLevel(int sdkIndex)
        {
            return m_framePanelCtrl[sdkIndex].GetDPTZLevel();
        }

        public bool GetIsEnabledExternalCamSpotControl(int sdkIndex)
        {
            return m_framePanelCtrl[sdkIndex].GetIsEnabledExternalCamSpotControl();
        }

        public bool GetIsSupportExternalCamSpotControl(int sdkIndex)
        {
            return m_framePanelCtrl[sdkIndex].GetIsSupportExternalCamSpotControl();
        }

        public bool GetIsEnabledDigitalPTZ(int sdkIndex)
        {
            return m_framePanelCtrl[sdkIndex].GetIsEnabledDigitalPTZ();
        }

        public bool GetIsEnabledDigitalRectZoom(int sdkIndex)
        {
            return m_framePanelCtrl[sdkIndex].GetIsEnabledDigitalRectZoom();
        }

        public bool GetIsDigitalRectZoomSrc(int sdkIndex)
        {
            return m_framePanelCtrl[sdkIndex].GetIsDigitalRectZoomSrc();
        }

        public bool GetIsDigitalZoomed(int sdkIndex)
        {
            return m_framePanelCtrl[sdkIndex].GetIsDigitalZoomed();
        }

        /// <summary>
        /// Sets hasOtherTriggeringEvents if any entry of this event type is in a triggering state,
        /// and hasOtherTriggeredEvents for triggered states. Both flags are raised only if the site
        /// appears somewhere in the current view. Flags are only ever set, never cleared, so they
        /// accumulate over several calls.
        /// </summary>
        void CheckHasEvent(FenriNia.FenriNia.EventMatrix[][] eventMatrix, String siteID, FenriNia.FenriNia.EventTypes onScreenEventType, ref bool hasOtherTriggeringEvents, ref bool hasOtherTriggeredEvents)
        {
            // onScreenEventType is cast to int to select the row. An empty row leaves both flags
            // unchanged.
            for (int i = 0; i < eventMatrix[(int)onScreenEventType].Length; i++)
            {
                if (eventMatrix[(int)onScreenEventType][i].status == FenriNia.FenriNia.EventStatus.Triggering ||
                    eventMatrix[(int)onScreenEventType][i].status == FenriNia.FenriNia.EventStatus.TriggeringAndTampered ||
                    eventMatrix[(int)onScreenEventType][i].status == FenriNia.FenriNia.EventStatus.TriggeringAndTampering ||
                    eventMatrix[(int)onScreenEventType][i].status == FenriNia.FenriNia.EventStatus.Triggering ||
                    eventMatrix[(int)onScreenEventType][i].status == FenriNia.FenriNia.EventStatus.Triggering)
                {
                    // This inner loop only checks whether the site appears anywhere in the view.
                    // It does not depend on the event entry.
                    for (int j = 0; j < m_currentView.Count; j++)
                    {
                        if (!String.IsNullOrEmpty(m_currentView.VideoPanels[j].SiteID) && Convert.ToInt32(m_currentView.VideoPanels[j].SiteID) == Convert.ToInt32(siteID))
                        {
                            hasOtherTriggeringEvents = true;
                            break;
                        }
                    }
                }
                else if (eventMatrix[(int)onScreenEventType][i].status == FenriNia.FenriNia.EventStatus.Triggered ||
                    eventMatrix[(int)onScreenEventType][i].status == FenriNia.FenriNia.EventStatus.TriggeredAndTampered ||
                    eventMatrix[(int)onScreenEventType][i].status == FenriNia.FenriNia.EventStatus.TriggeredAndTampering)
                {
                    for (int j = 0; j < m_currentView.Count; j++)
                    {
                        if (!String.IsNullOrEmpty(m_currentView.VideoPanels[j].SiteID) && Convert.ToInt32(m_currentView.VideoPanels[j].SiteID) == Convert.ToInt32(siteID))
                        {
                            hasOtherTriggeredEvents = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the alarm, motion, video-loss, "other event" and analytics icons along the
        /// top-right of each tile for this site. Icons are laid out right to left: alarm, then
        /// motion, then video loss. A non-empty site ID is required.
        /// </summary>
        public void SetDisplayEventIcon(FenriNia.FenriNia.EventMatrix[][] eventMatrix, FenriNia.FenriNia.EventMatrix[][][] fullAnalyticEventMatrix, String siteID)
        {
            if (!String.IsNullOrEmpty(siteID))
            {
                // Alarm state is one pair of flags for the whole site, not one per camera.
                bool hasViewedAlarmTriggering = false;
                bool hasViewedAlarmTriggered = false;

                // Motion and video-loss state is kept per camera, indexed by event matrix entry.
                // The matrix must not have more entries than MAX_NUM_OF_CAMERA, and tile CamIndex
                // values index these arrays.
                bool[] hasViewedMotionTriggering = new bool[Global.MAX_NUM_OF_CAMERA];
                bool[] hasViewedMotionTriggered = new bool[Global.MAX_NUM_OF_CAMERA];
                bool[] hasViewedVLTriggering = new bool[Global.MAX_NUM_OF_CAMERA];
                bool[] hasViewedVLTriggered = new bool[Global.MAX_NUM_OF_CAMERA];
                bool hasOtherTriggeringEvents = false;
                bool hasOtherTriggeredEvents = false;
                EventTypes eventType;

                eventType = EventTypes.Alarm;
                // Entry i here is an alarm input. Whether the site is on screen decides the flag,
                // and the input number is not stored.
                for (int i = 0; i < eventMatrix[(int)eventType].Length; i++)
                {
                    if (eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.Triggering ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.TriggeringAndTampered ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.TriggeringAndTampering ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.Triggering ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.Triggering)
                    {
                        for (int j = 0; j < m_currentView.Count; j++)
                        {
                            if (!String.IsNullOrEmpty(m_currentView.VideoPanels[j].SiteID) && Convert.ToInt32(m_currentView.VideoPanels[j].SiteID) == Convert.ToInt32(siteID))
                            {
                                hasViewedAlarmTriggering = true;
                                break;
                            }
                        }
                    }
                    else if (eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.Triggered ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.TriggeredAndTampered ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.TriggeredAndTampering)
                    {
                        for (int j = 0; j < m_currentView.Count; j++)
                        {
                            if (!String.IsNullOrEmpty(m_currentView.VideoPanels[j].SiteID) && Convert.ToInt32(m_currentView.VideoPanels[j].SiteID) == Convert.ToInt32(siteID))
                            {
                                hasViewedAlarmTriggered = true;
                            }
                        }
                    }

                    // Once any alarm input is triggering, the scan stops. Triggered state for
                    // later inputs is then not recorded, which does not matter because triggering
                    // takes precedence.
                    if (hasViewedAlarmTriggering)
                    {
                        break;
                    }
                }

                eventType = EventTypes.Motion;
                // Motion entries are indexed by camera, so entry i sets the flags for camera i.
                for (int i = 0; i < eventMatrix[(int)eventType].Length; i++)
                {
                    if (eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.Triggering ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.TriggeringAndTampered ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.TriggeringAndTampering ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.Triggering ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.Triggering)
                    {
                        for (int j = 0; j < m_currentView.Count; j++)
                        {
                            if (!String.IsNullOrEmpty(m_currentView.VideoPanels[j].SiteID) && Convert.ToInt32(m_currentView.VideoPanels[j].SiteID) == Convert.ToInt32(siteID))
                            {
                                // For example, entry 2 triggering with the site on screen sets
                                // hasViewedMotionTriggering[2], which is later read for a tile
                                // whose CamIndex is 2.
                                hasViewedMotionTriggering[i] = true;
                                break;
                            }
                        }
                    }
                    else if (eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.Triggered ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.TriggeredAndTampered ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.TriggeredAndTampering)
                    {
                        for (int j = 0; j < m_currentView.Count; j++)
                        {
                            if (!String.IsNullOrEmpty(m_currentView.VideoPanels[j].SiteID) && Convert.ToInt32(m_currentView.VideoPanels[j].SiteID) == Convert.ToInt32(siteID))
                            {
                                hasViewedMotionTriggered[i] = true;
                            }
                        }
                    }
                }

                eventType = EventTypes.VideoLoss;
                // Video loss follows the same per-camera pattern as motion, with no early exit
                // from the entry loop.
                for (int i = 0; i < eventMatrix[(int)eventType].Length; i++)
                {
                    if (eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.Triggering ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.TriggeringAndTampered ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.TriggeringAndTampering ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.Triggering ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.Triggering)
                    {
                        for (int j = 0; j < m_currentView.Count; j++)
                        {
                            if (!String.IsNullOrEmpty(m_currentView.VideoPanels[j].SiteID) && Convert.ToInt32(m_currentView.VideoPanels[j].SiteID) == Convert.ToInt32(siteID))
                            {
                                hasViewedVLTriggering[i] = true;
                                break;
                            }
                        }
                    }
                    else if (eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.Triggered ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.TriggeredAndTampered ||
                        eventMatrix[(int)eventType][i].status == FenriNia.FenriNia.EventStatus.TriggeredAndTampering)
                    {
                        for (int j = 0; j < m_currentView.Count; j++)
                        {
                            if (!String.IsNullOrEmpty(m_currentView.VideoPanels[j].SiteID) && Convert.ToInt32(m_currentView.VideoPanels[j].SiteID) == Convert.ToInt32(siteID))
                            {
                                hasViewedVLTriggered[i] = true;
                            }
                        }
                    }
                }

                //check if tere is triggering/triggered events other than alarm, motion or blinking icons
                CheckHasEvent(eventMatrix, siteID, EventTypes.SystemTamper, ref hasOtherTriggeringEvents, ref hasOtherTriggeredEvents);
                // The chain stops at the first type found triggering. Triggered flags set by the
                // types checked before it remain set.
                if (!hasOtherTriggeringEvents)
                {
                    CheckHasEvent(eventMatrix, siteID, EventTypes.GuardExpired1, ref hasOtherTriggeringEvents, ref hasOtherTriggeredEvents);
                    if (!hasOtherTriggeringEvents)
                    {
                        CheckHasEvent(eventMatrix, siteID, EventTypes.ArmDisarmTamper, ref hasOtherTriggeringEvents, ref hasOtherTriggeredEvents);
                        if (!hasOtherTriggeringEvents)
                        {
                            CheckHasEvent(eventMatrix, siteID, EventTypes.GuardExpired2, ref hasOtherTriggeringEvents, ref hasOtherTriggeredEvents);
                            if (!hasOtherTriggeringEvents)
                            {
                                CheckHasEvent(eventMatrix, siteID, EventTypes.PowerFailure, ref hasOtherTriggeringEvents, ref hasOtherTriggeredEvents);
                                if (!hasOtherTriggeringEvents)
                                {
                                    CheckHasEvent(eventMatrix, siteID, EventTypes.SystemFailure, ref hasOtherTriggeringEvents, ref hasOtherTriggeredEvents);
                                    if (!hasOtherTriggeringEvents)
                                    {
                                        CheckHasEvent(eventMatrix, siteID, EventTypes.Schedule, ref hasOtherTriggeringEvents, ref hasOtherTriggeredEvents);
                                        if (!hasOtherTriggeringEvents)
                                        {
                                            CheckHasEvent(eventMatrix, siteID, EventTypes.HardDisk, ref hasOtherTriggeringEvents, ref hasOtherTriggeredEvents);
                                            if (!hasOtherTriggeringEvents)
                                            {
                                                CheckHasEvent(eventMatrix, siteID, EventTypes.NetworkLoss, ref hasOtherTriggeringEvents, ref hasOtherTriggeredEvents);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Only slots whose SDK index has a real frame are drawn. Dummy slots are skipped.
                for (int i = 0; i < m_currentView.Count; i++)
                {
                    if (m_currentView.VideoPanels[i].SDKIndex >= m_framePanelCtrl.Length)
                    {
                        continue;
                    }

                    // Icon positions are computed from the frame's current pixel width, so they
                    // match the last layout.
                    Size frameSize = m_framePanelCtrl[m_currentView.VideoPanels[i].SDKIndex].Size;
                    int camIndex = m_currentView.VideoPanels[i].CamIndex;
                    int xPos;

                    if (!String.IsNullOrEmpty(m_currentView.VideoPanels[i].SiteID) && Convert.ToInt32(m_currentView.VideoPanels[i].SiteID) == Convert.ToInt32(siteID) && m_currentView.VideoPanels[i].SDKIndex < m_framePanelCtrl.Length)
                    {
                        xPos = 0;
                        // With no "other" triggering event, the individual icons are drawn.
                        // Otherwise only the blinking global icon is shown, at the rightmost
                        // position.
                        if (!hasOtherTriggeringEvents)
                        {
                            if (hasViewedAlarmTriggering || hasViewedAlarmTriggered)
                            {
                                // Video-loss position for a 320 px frame: 320 - (42 + 30 + 30) =
                                // 218 with both alarm and motion, 248 with one of them, and 278
                                // with neither.
                                if (hasViewedMotionTriggering[camIndex] || hasViewedMotionTriggered[camIndex])
                                {
                                    xPos = frameSize.Width - (DEFAULT_LEFT_MARGIN_TO_ICON + DEFAULT_LEFT_ICON_SIZE + DEFAULT_LEFT_ICON_SIZE);
                                }
                                else
                                {
                                    if (hasViewedAlarmTriggering || hasViewedAlarmTriggered || hasViewedMotionTriggering[camIndex] || hasViewedMotionTriggered[camIndex])
                                    {
                                        xPos = frameSize.Width - (DEFAULT_LEFT_MARGIN_TO_ICON + DEFAULT_LEFT_ICON_SIZE);
                                    }
                                    else
                                    {
                                        xPos = frameSize.Width - DEFAULT_LEFT_MARGIN_TO_ICON;
                                    }
                                }
                            }
                            else
                            {
                                if (hasViewedAlarmTriggering || hasViewedAlarmTriggered || hasViewedMotionTriggering[camIndex] || hasViewedMotionTriggered[camIndex])
                                {
                                    xPos = frameSize.Width - (DEFAULT_LEFT_MARGIN_TO_ICON + DEFAULT_LEFT_ICON_SIZE);
                                }
                                else
                                {
                                    xPos = frameSize.Width - DEFAULT_LEFT_MARGIN_TO_ICON;
                                }
                            }

                            // Triggering takes precedence over triggered, and only one icon of the
                            // pair is shown. Both are hidden when the camera has no video-loss
                            // event.
                            if (hasViewedVLTriggering[camIndex])
                            {
                                // The extra true argument is passed only with the triggering icon
                                // of each pair.
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.vlTriggering32x32, camIndex, xPos,
                                    5, true);
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.vlTriggered32x32, camIndex, xPos,
                                    5);
                            }
                            else if (hasViewedVLTriggered[camIndex])
                            {
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.vlTriggering32x32, camIndex, xPos,
                                    5);
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.vlTriggered32x32, camIndex, xPos,
                                    5);
                            }
                            else
                            {
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.vlTriggering32x32, camIndex, xPos,
                                    5);
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.vlTriggered32x32, camIndex, xPos,
                                    5);
                            }

                            // Motion sits one slot left of the alarm when an alarm is shown. For a
                            // 320 px frame that is 248, otherwise 278.
                            if (hasViewedAlarmTriggering || hasViewedAlarmTriggered)
                            {
                                xPos = frameSize.Width - (DEFAULT_LEFT_MARGIN_TO_ICON + DEFAULT_LEFT_ICON_SIZE);
                            }
                            else
                            {
                                xPos = frameSize.Width - DEFAULT_LEFT_MARGIN_TO_ICON;
                            }

                            // Motion follows the same rule: triggering over triggered, and both
                            // hidden when neither applies.
                            if (hasViewedMotionTriggering[camIndex])
                            {
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.motionTriggering32x32, camIndex, xPos,
                                    5, true);
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.motionTriggered32x32, camIndex, xPos,
                                    5);
                            }
                            else if (hasViewedMotionTriggered[camIndex])
                            {
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.motionTriggering32x32, camIndex, xPos,
                                    5);
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.motionTriggered32x32, camIndex, xPos,
                                    5);
                            }
                            else
                            {
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.motionTriggering32x32, camIndex, xPos,
                                    5);
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.motionTriggered32x32, camIndex, xPos,
                                    5);
                            }

                            // The alarm always takes the rightmost position, 278 on a 320 px
                            // frame.
                            xPos = frameSize.Width - DEFAULT_LEFT_MARGIN_TO_ICON;
                            if (hasViewedAlarmTriggering)
                            {
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.alarmTriggering32x32, camIndex, xPos,
                                    8, true);
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.alarmTriggered32x32, camIndex, xPos,
                                    8);
                            }
                            else if (hasViewedAlarmTriggered)
                            {
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.alarmTriggering32x32, camIndex, xPos,
                                    8);
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.alarmTriggered32x32, camIndex, xPos,
                                    8);
                            }
                            else
                            {
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.alarmTriggering32x32, camIndex, xPos,
                                    8);
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.alarmTriggered32x32, camIndex, xPos,
                                    8);
                            }
                            // If only "other" events are in triggered state, the global triggered
                            // icon replaces the alarm, motion and video-loss icons. It is drawn
                            // only if no alarm, motion or video-loss event is triggering.
                            if (!hasViewedAlarmTriggering && !hasViewedMotionTriggering[camIndex] && !hasViewedVLTriggering[camIndex] && hasOtherTriggeredEvents != false)
                            {
                                xPos = frameSize.Width - DEFAULT_LEFT_MARGIN_TO_ICON;
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.globalTriggering32x32, camIndex, xPos,
                                    8, false);
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.globalTriggered32x32, camIndex, xPos,
                                    8);

                                // These hide calls pass the current xPos, which is the rightmost
                                // position, not each icon's own position.
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.alarmTriggered32x32, camIndex, xPos,
                                    5);
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.alarmTriggering32x32, camIndex, xPos,
                                    5);

                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.motionTriggered32x32, camIndex, xPos,
                                    5);
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.motionTriggering32x32, camIndex, xPos,
                                    5);

                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.vlTriggering32x32, camIndex, xPos,
                                    5);
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.vlTriggered32x32, camIndex, xPos,
                                    5);
                            }
                            else
                            {
                                // Otherwise both global icons are hidden, leaving the individual
                                // icons drawn above.
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.globalTriggering32x32, camIndex, xPos,
                                    8);
                                m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.globalTriggered32x32, camIndex, xPos,
                                    8);
                            }
                        }
                        else
                        {
                            xPos = frameSize.Width - DEFAULT_LEFT_MARGIN_TO_ICON;
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.globalTriggering32x32, camIndex, xPos,
                                8, true);
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.globalTriggered32x32, camIndex, xPos,
                                8);
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.alarmTriggered32x32, camIndex, xPos,
                                5);
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.alarmTriggering32x32, camIndex, xPos,
                                5);

                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.motionTriggered32x32, camIndex, xPos,
                                5);
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.motionTriggering32x32, camIndex, xPos,
                                5);

                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.vlTriggering32x32, camIndex, xPos,
                                5);
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.vlTriggered32x32, camIndex, xPos,
                                5);
                        }
                    }

                    // Analytics icons are handled for every slot with an analytics engine, not
                    // only slots of this site. The site ID is normalised through int so "007"
                    // looks up as "7".
                    String model = m_currentView.VideoPanels[i].SiteID;
                    if (!String.IsNullOrEmpty(model))
                    {
                        model = Convert.ToInt32(model).ToString();
                    }
                    int cameraID = m_currentView.VideoPanels[i].CamIndex;
                    // -1 means no engine. It stays -1 for slots without a site, which skips the
                    // analytics block.
                    int engID = -1;
                    if (!String.IsNullOrEmpty(model))
                    {
                        // The lookup uses the normalised site string and the slot's camera index.
                        engID = m_videoAnalyticManager.GetEngIDBySiteInfo(model, cameraID);
                    }
                    if (engID >= 0)
                    {
                        // The engine ID is used directly as an index into fullAnalyticEventMatrix.
                        // Only element [0] of each analytics event type is examined.
                        FenriNia.FenriNia.EventMatrix[][] analyticEventMatrix = fullAnalyticEventMatrix[engID];

                        // If one event type is freezing and another unfreezing, hasFreeze wins,
                        // because it is tested first below.
                        bool hasFreeze = false;
                        bool hasUnfreeze = false;
                        // Each row is one analytics event type. Every row must hold at least one
                        // entry, because element [0] is read.
                        for (int j = 0; j < analyticEventMatrix.Length; j++)
                        {
                            FenriNia.FenriNia.EventStatus status = analyticEventMatrix[j][0].status;
                            if (status == FenriNia.FenriNia.EventStatus.Triggering ||
                                status == FenriNia.FenriNia.EventStatus.TriggeringAndTampered)
                            {
                                hasFreeze = true;
                            }
                            else if (status == FenriNia.FenriNia.EventStatus.Triggered ||
                                status == FenriNia.FenriNia.EventStatus.TriggeredAndTampering)
                            {
                                hasUnfreeze = true;
                            }
                        }

                        // The analytics icon goes left of the icons already shown. For example,
                        // with alarm and motion shown on a 320 px frame: 320 - (42 + 30 * 2) =
                        // 218. While an "other" event is triggering the count stays 0, so the icon
                        // goes to 278.
                        int extraItemCount = 0;
                        xPos = 0;
                        if (!hasOtherTriggeringEvents)
                        {
                            if (hasViewedVLTriggered[cameraID] || hasViewedVLTriggering[cameraID])
                            {
                                extraItemCount++;
                            }

                            if (hasViewedAlarmTriggering || hasViewedAlarmTriggered)
                            {
                                extraItemCount++;
                            }

                            if (hasViewedMotionTriggering[cameraID] || hasViewedMotionTriggered[cameraID])
                            {
                                extraItemCount++;
                            }
                        }

                        xPos = frameSize.Width - (DEFAULT_LEFT_MARGIN_TO_ICON + (DEFAULT_LEFT_ICON_SIZE * extraItemCount));

                        if (hasFreeze)
                        {
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.analyticTriggering32x32, camIndex, xPos,
                                8, true);
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.analyticTriggered32x32, camIndex, xPos,
                                8);
                        }
                        else if (hasUnfreeze)
                        {
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.analyticTriggering32x32, camIndex, xPos,
                                8, true);
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(true, SDKContainer.GarraRexOnScreenIcon.analyticTriggered32x32, camIndex, xPos,
                                8);
                        }
                        else
                        {
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.analyticTriggering32x32, camIndex, xPos,
                                8, true);
                            m_sdkContainer[m_currentView.VideoPanels[i].SDKIndex].SetDisplayOSDIcon(false, SDKContainer.GarraRexOnScreenIcon.analyticTriggered32x32, camIndex, xPos,
                                8);
                        }
                    }
                }
            }
        }

        public Size GetFrameSize(int sdkIndex)
        {
            // No bounds check. An index outside the frame array throws.
            return m_framePanelCtrl[sdkIndex].Size;
        }

        public void SetDZoomFocus(int sdkIndex)
        {
            m_framePanelCtrl[sdkIndex].SetDZoomFocus();
        }

        public void SetCursor(int sdkIndex, Cursor cursor)
        {
            // Guarded against the container count, which equals the frame count.
            if (sdkIndex < m_sdkContainer.Length)
            {
                m_sdkContainer[sdkIndex].SetCursor(cursor);
            }
        }

        public void SetShowSpotSettingEnabled(bool enabled)
        {
            m_popUpPanelEx.SetShowSpotSettingEnabled(enabled);
        }

        public void SetTopMost(bool topMost)
        {
            m_popUpPanelEx.SetTopMost(topMost);
        }

        public bool GetTopMost()
        {
            return m_popUpPanelEx.GetTopMost();
        }

        /// <summary>
        /// Also gates every StartLiveVideo/StopLiveVideo call made by the redraw paths.
        /// </summary>
        public void SetIsReady(bool isReady)
        {
            // Nothing is redrawn here. Streams start or stop on the next DrawVideoView, Refresh,
            // ShowStatusBar or SetDisplayVideo(true).
            m_isReady = isReady;

            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                m_framePanelCtrl[i].SetIsReady(isReady);
            }
        }

        public void ShowPeopleCountingLine(int sdkIndex, bool show)
        {
            // Like SetSDKSelected, an index at or above the frame count is ignored.
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                m_framePanelCtrl[sdkIndex].ShowPeopleCountingLine(show);
            }
        }

        public void ShowPeopleCountingLineHistory(int sdkIndex, bool show)
        {
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                m_framePanelCtrl[sdkIndex].ShowPeopleCountingLineHistory(show);
            }
        }

        public void ShowPeopleCountingLineHistory(bool show)
        {
            // This overload applies the setting to every frame, whether or not the view uses it.
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                m_framePanelCtrl[i].ShowPeopleCountingLineHistory(show);
            }
        }

        public void RefreshAnalyticOverlay()
        {
            // Refreshes every frame's overlay, including frames not shown in the current view.
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                m_framePanelCtrl[i].RefreshAnalyticOverlay();
            }
        }

        /// <summary>
        /// Returns the camera index of the first slot bound to sdkIndex, or -1 if none. The ushort
        /// cast turns a negative CamIndex into a large positive value, so -1 only ever means "not
        /// found".
        /// </summary>
        public int GetCamIDFromSDKIndex(int sdkIndex)
        {
            // Slots are scanned in order, so the first match wins when several slots share an SDK
            // index.
            for (int i = 0; i < m_currentView.Count; i++)
            {
                if (m_currentView.VideoPanels[i].SDKIndex == sdkIndex)
                {
                    return (ushort)(m_currentView.VideoPanels[i].CamIndex);
                }
            }

            return -1;
        }

        #endregion

        public void SetVideoCommentManager(VV.VideoComment.VideoCommentManager videoCommentManager)
        {
            // Every frame receives the same manager instance.
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                m_framePanelCtrl[i].SetVideoCommentManager(videoCommentManager);
            }
        }

        /// <summary>
        /// Sets the status-icon flag on every frame, then the icon itself only on frames whose slot
        /// has a site.
        /// </summary>
        public void SetShowVideoCommentIcon(bool show)
        {
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                m_framePanelCtrl[i].SetDisplayVideoCommentStatusIcon(show);
            }

            for (int i = 0; i < m_currentView.Count; i++)
            {
                int camIndex = m_currentView.VideoPanels[i].CamIndex;
                if (!String.IsNullOrEmpty(m_currentView.VideoPanels[i].SiteID) && m_currentView.VideoPanels[i].SDKIndex < m_framePanelCtrl.Length)
                {
                    m_framePanelCtrl[m_currentView.VideoPanels[i].SDKIndex].SetDisplayVideoCommentIcon(show);
                }
            }
        }

        public void SetShowSpotControlIcon(bool show)
        {
            // Every frame gets the flag first. Frames whose slot has a site then receive the same
            // call a second time.
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                m_framePanelCtrl[i].SetDisplaySpotControlStatusIcon(show);
            }

            for (int i = 0; i < m_currentView.Count; i++)
            {
                int camIndex = m_currentView.VideoPanels[i].CamIndex;
                if (!String.IsNullOrEmpty(m_currentView.VideoPanels[i].SiteID) && m_currentView.VideoPanels[i].SDKIndex < m_framePanelCtrl.Length)
                {
                    m_framePanelCtrl[m_currentView.VideoPanels[i].SDKIndex].SetDisplaySpotControlStatusIcon(show);
                }
            }
        }

        public void SetShowCaptureIcon(bool show)
        {
            // Sets the capture status flag on every frame. The capture icon itself is set only
            // through the slot loop below.
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                m_framePanelCtrl[i].SetDisplayCaptureStatusIcon(show);
            }

            for (int i = 0; i < m_currentView.Count; i++)
            {
                int camIndex = m_currentView.VideoPanels[i].CamIndex;
                if (!String.IsNullOrEmpty(m_currentView.VideoPanels[i].SiteID) && m_currentView.VideoPanels[i].SDKIndex < m_framePanelCtrl.Length)
                {
                    m_framePanelCtrl[m_currentView.VideoPanels[i].SDKIndex].SetDisplayCaptureIcon(show);
                }
            }
        }

        /// <summary>
        /// Analytics display is set on every frame and container, whether or not it is in the
        /// current view.
        /// </summary>
        public void SetShowAnalyticInfoOnVideo(bool show, bool showOnlyTrigger)
        {
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                m_framePanelCtrl[i].SetDisplayAnalyticInfoOnVideo(show);
                m_sdkContainer[i].SetShowObjectOnVideo(show, showOnlyTrigger);
            }
        }

        public void SetShowObjectDebugInfoOnVideo(bool show)
        {
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                // The loop is bounded by the frame count, which matches the container count.
                m_sdkContainer[i].SetShowObjectDebugOnVideo(show);
            }
        }

        public void SetOSDEventSetting(bool enableShowEventIconOnVideo, bool enableEventFlashingOnVideo)
        {
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                // Container and frame receive the same two flags, the container first.
                m_sdkContainer[i].SetOSDEventSetting(enableShowEventIconOnVideo, enableEventFlashingOnVideo);
                m_framePanelCtrl[i].SetOSDEventSetting(enableShowEventIconOnVideo, enableEventFlashingOnVideo);
            }
        }

        public void SetShowSubtypeOnVideo(int mask)
        {
            for (int i = 0; i < m_framePanelCtrl.Length; i++)
            {
                // Applied to every container, visible or not, so a container that joins the view
                // later already has the mask.
                m_sdkContainer[i].SetShowSubtypeOnVideo(mask);
            }
        }

        public void SetShowFaceOnVideo(bool show)
        {
            for (int i = 0; i < m_sdkContainer.Length; i++)
            {
                // Bounded by the container count directly. The result is the same, since both
                // arrays have equal length.
                m_sdkContainer[i].SetShowFaceOnVideo(show);
            }
        }

        public void SetAlarmSensorName(int sdkIndex, String[] nameList)
        {
            // Like the other per-frame setters here, indexes at or above the frame count are
            // silently ignored.
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                m_framePanelCtrl[sdkIndex].SetAlarmSensorName(nameList);
            }
        }

        public void SetCamName(int sdkIndex, String[] nameList)
        {
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                m_framePanelCtrl[sdkIndex].SetCamName(nameList);
            }
        }

        public void IsAllowClearEvent(int sdkIndex, bool isAllowedClear, bool isAllowedSiren)
        {
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                m_framePanelCtrl[sdkIndex].IsAllowClearEvent(isAllowedClear, isAllowedSiren);
            }
        }

        public void UpdateEventStatus(int sdkIndex, FenriNia.FenriNia.EventMatrix[][] eventMatrix, FenriNia.FenriNia.EventMatrix[][] analyticEventMatrix, bool[] analyticEventFeatureEnables)
        {
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                // Both matrices and the feature flags go to the frame unchanged. Nothing is
                // matched against the view here.
                m_framePanelCtrl[sdkIndex].UpdateEventStatus(eventMatrix, analyticEventMatrix, analyticEventFeatureEnables);
            }
        }

        public void SetIsStopSequentialTemp(int sdkIndex, bool stopped)
        {
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                m_framePanelCtrl[sdkIndex].SetIsStopSequentialTemp(stopped);
            }
        }

        public void SetIsStopSequentialEnabled(int sdkIndex, bool enabled)
        {
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                m_framePanelCtrl[sdkIndex].SetIsStopSequentialEnabled(enabled);
            }
        }

        public bool GetIsStopSequentialTemp(int sdkIndex)
        {
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                return m_framePanelCtrl[sdkIndex].GetIsStopSequentialTemp();
            }

            // An out-of-range index reports false instead of throwing.
            return false;
        }

        public void OsdIconLeave(int sdkIndex)
        {
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                m_framePanelCtrl[sdkIndex].OsdIconLeave();
            }
        }

        public void OsdIconMouseMove(SDKContainer.GarraRexOnScreenIcon iconType, int sdkIndex)
        {
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                // The icon type is forwarded to the frame. Leaving is handled separately through
                // OsdIconLeave.
                m_framePanelCtrl[sdkIndex].OsdIconMouseMove(iconType);
            }
        }

        public void ResetROI(int sdkIndex)
        {
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                m_framePanelCtrl[sdkIndex].ResetROI();
            }
        }

        public void SetRoiInfo(int sdkIndex, ROIManager.ROIInfo roiInfo)
        {
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                // A single ROI entry for one frame. SetRoiInfoList passes a whole list instead.
                m_framePanelCtrl[sdkIndex].SetRoiInfo(roiInfo);
            }
        }

        public void SetRoiInfoList(int sdkIndex, List<ROIManager.ROIInfo> roiInfoList)
        {
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                m_framePanelCtrl[sdkIndex].SetRoiInfoList(roiInfoList);
            }
        }

        public void SetShowROIZoomGUI(int sdkIndex, bool show)
        {
            if (sdkIndex < m_framePanelCtrl.Length)
            {
                m_framePanelCtrl[sdkIndex].SetShowROIZoomGUI(show);
            }
        }

        
        /// <summary>
        /// Only the pop-up panel is disposed. The frames, the timer and the event subscriptions are
        /// left as they are.
        /// </summary>
        public void Dispose()
        {
            m_popUpPanelEx.Dispose();
        }
    }
}
