/*
 * Runs one WinForms video tile that hosts an SDK video container and re-raises its mouse, drag and
 * button input as this control's own events. It also stacks overlay bitmaps into one raw buffer
 * that DisplayOverLay pushes to the SDK custom layer. The overlays are rectangle borders,
 * people-counting lines and history, and analytic drawings. Rectangle zoom is a small state
 * machine: a qualifying left click starts a rectangle, drag and move events grow it, and release
 * keeps or drops it. The two buttons that follow either zoom locally through ZoomInRect or hand
 * the ratios to listeners. Digital PTZ, spot control and PTZ presets share visibility flags and
 * timers that hide controls after mouse inactivity, and one lock guards overlay state across UI
 * timers, analytics callbacks and a thread-pool timer. PutSDKToFramePanel has to run before most
 * members, since nearly every path reads m_sdkContainer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.garrarex.AnalyticMod;
using LanreTia.Modules.SuperContextMenu;
using System.Drawing;
using AxMeldeLin;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using FenriNia;
using GarraRex;
using CommonClass;
using GarraRex.Objects;
using VV.ImageProcessing;
using VV.Properties;
using VV.VideoAnalytics;
using VV.VideoComment;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Timers;
using EventHandler = System.EventHandler;

namespace VV
{
    /// <summary>
    /// One video tile. It hosts the SDK video and draws overlays for rectangle zoom, people
    /// counting and analytics. It also carries its own PTZ, DPTZ, fisheye, snapshot, comment and
    /// spot controls. Most child controls are created on first use, so code must check for null
    /// before touching them.
    /// </summary>
    public partial class FramePanelCtrl : UserControl
    {
        /// <summary>
        /// Sizes both slot arrays below. A tile can be the source of at most three shared
        /// rectangles. Once all three slots are used, a left click no longer starts a new
        /// rectangle, because the click handler compares the used count with this value.
        /// </summary>
        public const int MAX_NUM_OF_ROI_PER_CAM = 3;
        private const int ICON_SIZE = 20;
        private const int DEFAULT_BORDER_SIZE = 2;
        private const int DEFAULT_CLOSE_PTZ_PRESET_CONTROL_TIME_IN_MIN_SECOND = 3000;
        private const int DEFAULT_CLOSE_PTZ_PRESET_CONTROL_TIME_WHEN_LEAVE_IN_MIN_SECOND = 3000;

        public enum Status
        {
            None,
            Connected,
            Error,
        }

        /// <summary>
        /// Three semi-transparent colours, one per slot, matching MAX_NUM_OF_ROI_PER_CAM in length.
        /// It is public and static so other classes can read it. OverlayROI and the delayed ROI
        /// redraw in this class draw with ConvertSiteToColor instead of this table.
        /// </summary>
        public static Color[] RoiColorList = new Color[3]
        {
            Color.FromArgb(200, Color.Green),
            Color.FromArgb(200, Color.Pink),
            Color.FromArgb(200, Color.Orange)
        };

        /// <summary>
        /// Screen pixels within this control, used while a rectangle is being drawn.
        /// </summary>
        public struct RectangleZoom
        {
            /// <summary>
            /// Left and Top are written at mouse-down and Right and Bottom by the move handler, so
            /// between the press and the first move Right and Bottom still hold 0.
            /// </summary>
            public int Left;
            public int Right;
            public int Top;
            public int Bottom;
        }

        /// <summary>
        /// Set by a left click that starts a rectangle. Cleared by release, drop, drag-leave, the
        /// 1.5 s timer tick, ResetROI, SetRoiInfo and the share button. Together with
        /// m_isRoiMouseDragged it decides whether mouse moves extend the rectangle.
        /// </summary>
        private bool m_isRoiMouseDowned = false;
        /// <summary>
        /// Slot picked at mouse-down by GetFirstFreeZoomRectRatioIndex. btnROILocal_Click writes
        /// the rectangle into this slot, and btnROIOthers_Click passes it to listeners. The timer
        /// tick and ResetROI put it back to 0.
        /// </summary>
        private int m_roiMousedDownedRectIdx;
        /// <summary>
        /// Screen-pixel rectangle of the drag in progress, relative to this control and not to the
        /// letterboxed video. All four sides at 0 means nothing is being drawn.
        /// </summary>
        private RectangleZoom m_drawingZoomRect = new RectangleZoom();
        /// <summary>
        /// True from ZoomInRect until ResetROI. While it is set, clicks start no new rectangle, the
        /// wheel does not zoom, the DPTZ slider panel stays hidden, and isAnalyticDraw returns
        /// false.
        /// </summary>
        private bool m_isZoomInRect = false;
        /// <summary>
        /// Set by the drag-enter event, and only while a press is active. The move handler extends
        /// the rectangle only when this and m_isRoiMouseDowned are both set.
        /// </summary>
        private bool m_isRoiMouseDragged = false;

        /// <summary>
        /// Rectangles in 0..1 ratios of the video that this tile is a source for, indexed by slot.
        /// An entry counts only while the matching m_zoomRectRatioUsed flag is true. Cleared flags
        /// leave stale values here that are simply not drawn.
        /// </summary>
        private RectangleZoomRatioF[] m_zoomRectRatioList = new RectangleZoomRatioF[MAX_NUM_OF_ROI_PER_CAM];
        /// <summary>
        /// Slot occupancy. GetNumOfZoomRectRatio, GetFirstFreeZoomRectRatioIndex and IsROIZoomSrc
        /// all read it, and OverlayROI draws only the slots marked true.
        /// </summary>
        private bool[] m_zoomRectRatioUsed = new bool[MAX_NUM_OF_ROI_PER_CAM];

        /// <summary>
        /// A WinForms timer, so its Tick runs on the UI thread. The constructor sets its interval
        /// to 1500 ms, and each finished rectangle restarts it.
        /// </summary>
        private System.Windows.Forms.Timer m_roiRecActionTimer = new System.Windows.Forms.Timer();

        private Color m_borderColor = Color.FromArgb(0, 1, 1);

        /// <summary>
        /// Docked child that receives the GarraRex VMS control. The 2 px padding of this control
        /// around it is the only part of this control's BackColor that stays visible, and that is
        /// what forms the tile border.
        /// </summary>
        private Panel m_sdkPanel;

        /// <summary>
        /// Permission for the capture icon. When false, SetDisplayCaptureIcon hides the button
        /// whatever its display argument is. Changing the flag alone does not touch the button.
        /// </summary>
        private bool m_needToDisplayCaptureIcon = true;
        /// <summary>
        /// Permission for the comment icon, read by both SetDisplayVideoCommentIcon overloads and
        /// by SetDisplayVideoCommentIconTrue, which hides the toggle when this is false.
        /// </summary>
        private bool m_needToDisplayVideoCommentIcon = true;
        /// <summary>
        /// Permission for the spot-control icon. btnSpotControl is shown only when spot control is
        /// supported and this flag is true.
        /// </summary>
        private bool m_isNeedToDisplaySpotControlIcon = true;
        /// <summary>
        /// Permission for the DPTZ icon. When false, SetDisplayDPTZIcon hides btnDPTZ, which in
        /// turn switches digital PTZ off.
        /// </summary>
        private bool m_needToDisplayDPTZIcon = true;
        /// <summary>
        /// Every overlay bitmap is 640 wide. The height is 480 for 4:3 or 360 for 16:9, chosen by
        /// GetOverlayImageResolution from the stream's ratio.
        /// </summary>
        public const int OVERLAY_IMAGE_WIDTH = 640;
        public const int OVERLAY_IMAGE_HEIGHT_4_TO_3 = 480;
        public const int OVERLAY_IMAGE_HEIGHT_16_TO_9 = 360;

        /// <summary>
        /// Raised by the alarm pop-up's clear button with the container's SiteID, after the pop-up
        /// has been hidden.
        /// </summary>
        public delegate void ClearEvent(object sender, string siteID);

        private ClearEvent m_clearEvent;

        public event ClearEvent OnClearEvent
        {
            // Synchronized add and remove lock on this instance, so concurrent subscribers cannot
            // lose each other's handler. Every event below uses the same pattern. Raisers read the
            // field without the lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_clearEvent = (ClearEvent)Delegate.Combine(m_clearEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_clearEvent = (ClearEvent)Delegate.Remove(m_clearEvent, value);
            }
        }

        /// <summary>
        /// Raised by the alarm pop-up's siren button with the container's SiteID, after the pop-up
        /// has been hidden.
        /// </summary>
        public delegate void SirenEvent(object sender, string siteID);

        private SirenEvent m_sirenEvent;

        public event SirenEvent OnSirenEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_sirenEvent = (SirenEvent)Delegate.Combine(m_sirenEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_sirenEvent = (SirenEvent)Delegate.Remove(m_sirenEvent, value);
            }
        }

        /// <summary>
        /// The SDK container already delivers short coordinates. The handler below forwards them as
        /// they are and drops the SDK and camera indexes.
        /// </summary>
        public delegate void MouseLeftDoubleClickEvent(object sender,
            short x, short y );

        private MouseLeftDoubleClickEvent m_mouseLeftDoubleClickEvent;

        public event MouseLeftDoubleClickEvent OnMouseLeftDoubleClickEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_mouseLeftDoubleClickEvent = (MouseLeftDoubleClickEvent)
                    Delegate.Combine(m_mouseLeftDoubleClickEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_mouseLeftDoubleClickEvent = (MouseLeftDoubleClickEvent)
                    Delegate.Remove(m_mouseLeftDoubleClickEvent, value);
            }
        }

        /// <summary>
        /// Raised for every SDK left click, before this control decides whether the click starts a
        /// rectangle. Listeners therefore see the click even when no rectangle begins.
        /// </summary>
        public delegate void MouseLeftClickEvent(object sender, 
            short x, short y);

        private MouseLeftClickEvent m_mouseLeftClickEvent;

        public event MouseLeftClickEvent OnMouseLeftClickEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_mouseLeftClickEvent = (MouseLeftClickEvent)
                    Delegate.Combine(m_mouseLeftClickEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_mouseLeftClickEvent = (MouseLeftClickEvent)
                    Delegate.Remove(m_mouseLeftClickEvent, value);
            }
        }

        /// <summary>
        /// Forwarded from the SDK container without the SDK and camera indexes. This control itself
        /// does nothing else on a right click.
        /// </summary>
        public delegate void MouseRightClickEvent(object sender,
            short x, short y);

        private MouseRightClickEvent m_mouseRightClickEvent;

        public event MouseRightClickEvent OnMouseRightClickEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_mouseRightClickEvent = (MouseRightClickEvent)
                    Delegate.Combine(m_mouseRightClickEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_mouseRightClickEvent = (MouseRightClickEvent)
                    Delegate.Remove(m_mouseRightClickEvent, value);
            }
        }

        /// <summary>
        /// Raised for every SDK move, including repeated positions. The show-controls and rectangle
        /// logic run only when the position has actually changed.
        /// </summary>
        public delegate void MouseMoveEvent(object sender,
            short x, short y);

        private MouseMoveEvent m_mouseMoveEvent;

        public event MouseMoveEvent OnMouseMoveEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_mouseMoveEvent = (MouseMoveEvent)
                    Delegate.Combine(m_mouseMoveEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_mouseMoveEvent = (MouseMoveEvent)
                    Delegate.Remove(m_mouseMoveEvent, value);
            }
        }

        /// <summary>
        /// Raised after the rectangle handling in the left-up handler, so listeners see the ROI
        /// buttons already placed or the rectangle already discarded.
        /// </summary>
        public delegate void MouseLeftUpEvent(object sender,
            short x, short y);

        private MouseLeftUpEvent m_mouseLeftUpEvent;

        public event MouseLeftUpEvent OnMouseLeftUpEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_mouseLeftUpEvent = (MouseLeftUpEvent)
                    Delegate.Combine(m_mouseLeftUpEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_mouseLeftUpEvent = (MouseLeftUpEvent)
                    Delegate.Remove(m_mouseLeftUpEvent, value);
            }
        }

        /// <summary>
        /// Raised before the 3 s hide timer restarts.
        /// </summary>
        public delegate void MouseLeaveEvent(object sender);

        private MouseLeaveEvent m_mouseLeaveEvent;

        public event MouseLeaveEvent OnMouseLeaveEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_mouseLeaveEvent = (MouseLeaveEvent)
                    Delegate.Combine(m_mouseLeaveEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_mouseLeaveEvent = (MouseLeaveEvent)
                    Delegate.Remove(m_mouseLeaveEvent, value);
            }
        }

        /// <summary>
        /// The SDK reports drag coordinates as long. The handler also marks an active rectangle
        /// press as dragged before forwarding.
        /// </summary>
        public delegate void MouseDragEnterEvent(object sender,
            string message, long x, long y);

        private MouseDragEnterEvent m_mouseDragEnterEvent;

        public event MouseDragEnterEvent OnMouseDragEnterEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_mouseDragEnterEvent = (MouseDragEnterEvent)
                    Delegate.Combine(m_mouseDragEnterEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_mouseDragEnterEvent = (MouseDragEnterEvent)
                    Delegate.Remove(m_mouseDragEnterEvent, value);
            }
        }

        /// <summary>
        /// Raised after any rectangle being drawn has been discarded.
        /// </summary>
        public delegate void MouseDragLeaveEvent(object sender);

        private MouseDragLeaveEvent m_mouseDragLeaveEvent;

        public event MouseDragLeaveEvent OnMouseDragLeaveEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_mouseDragLeaveEvent = (MouseDragLeaveEvent)
                    Delegate.Combine(m_mouseDragLeaveEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_mouseDragLeaveEvent = (MouseDragLeaveEvent)
                    Delegate.Remove(m_mouseDragLeaveEvent, value);
            }
        }

        /// <summary>
        /// Raised after the drop has finished or discarded the rectangle, in the same way as a
        /// left-up.
        /// </summary>
        public delegate void MouseDragDropEvent(object sender,
            string message, long x, long y);

        private MouseDragDropEvent m_mouseDragDropEvent;

        public event MouseDragDropEvent OnMouseDragDropEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_mouseDragDropEvent = (MouseDragDropEvent)
                    Delegate.Combine(m_mouseDragDropEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_mouseDragDropEvent = (MouseDragDropEvent)
                    Delegate.Remove(m_mouseDragDropEvent, value);
            }
        }

        /// <summary>
        /// btnAPTZ_Click raises this with icon index 2, after it has turned DPTZ off when DPTZ was
        /// on.
        /// </summary>
        public delegate void PTZClickEvent(object sender,
            int sdkIndex, short camIndex, short iconIndex);
        
        private PTZClickEvent m_ptzClickEvent;

        public event PTZClickEvent OnPTZClickEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ptzClickEvent = (PTZClickEvent)
                    Delegate.Combine(m_ptzClickEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ptzClickEvent = (PTZClickEvent)
                    Delegate.Remove(m_ptzClickEvent, value);
            }
        }

        /// <summary>
        /// Raised only from btnDPTZ_Click, after the DPTZ flag and GUI are updated, so handlers see
        /// the new state.
        /// </summary>
        public delegate void DPTZClickEvent(object sender,
            int sdkIndex, short camIndex, short iconIndex);

        private DPTZClickEvent m_dptzClickEvent;

        public event DPTZClickEvent OnDPTZClickEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_dptzClickEvent = (DPTZClickEvent)
                    Delegate.Combine(m_dptzClickEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_dptzClickEvent = (DPTZClickEvent)
                    Delegate.Remove(m_dptzClickEvent, value);
            }
        }

        /// <summary>
        /// Raised by btnPtzPanel with the container's SDK and camera indexes.
        /// </summary>
        public delegate void PTZPanelClickEvent(object sender,
            int sdkIndex, short camIndex);

        private PTZPanelClickEvent m_ptzPanelClickEvent;

        public event PTZPanelClickEvent OnPTZPanelClickEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ptzPanelClickEvent = (PTZPanelClickEvent)
                    Delegate.Combine(m_ptzPanelClickEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ptzPanelClickEvent = (PTZPanelClickEvent)
                    Delegate.Remove(m_ptzPanelClickEvent, value);
            }
        }

        /// <summary>
        /// presetIndex is 1–16, taken from the position of the clicked strip button plus one.
        /// </summary>
        public delegate void PtzPresetControlBtnClickEvent(object sender,
            int sdkIndex, short presetIndex);

        private PtzPresetControlBtnClickEvent m_ptzPresetControlBtnClickEvent;

        public event PtzPresetControlBtnClickEvent OnPtzPresetControlBtnClickEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ptzPresetControlBtnClickEvent = (PtzPresetControlBtnClickEvent)
                    Delegate.Combine(m_ptzPresetControlBtnClickEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ptzPresetControlBtnClickEvent = (PtzPresetControlBtnClickEvent)
                    Delegate.Remove(m_ptzPresetControlBtnClickEvent, value);
            }
        }

        /// <summary>
        /// Raised by btnCapture with the SDK index only. The capture itself is left to the
        /// listener.
        /// </summary>
        public delegate void CaptureEvent(object sender, int sdkIndex);

        private CaptureEvent m_captureEvent;

        public event CaptureEvent OnCaptureEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_captureEvent = (CaptureEvent)
                    Delegate.Combine(m_captureEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_captureEvent = (CaptureEvent)
                    Delegate.Remove(m_captureEvent, value);
            }
        }

        /// <summary>
        /// Carries the slider level 0–4 and this control's current size. It is raised by
        /// trackBarDPtz_ValueChanged only for changes not made through SetDPTZLevel.
        /// </summary>
        public delegate void DPTZZoomLevelChangedEvent(object sender,
            int sdkIndex, short camIndex, int zoomLevelValue, int windowsWidth, int windowsHeight);

        private DPTZZoomLevelChangedEvent m_dptzZoomLevelChangedEvent;

        public event DPTZZoomLevelChangedEvent OnDPTZZoomLevelChangedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_dptzZoomLevelChangedEvent = (DPTZZoomLevelChangedEvent)
                    Delegate.Combine(m_dptzZoomLevelChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_dptzZoomLevelChangedEvent = (DPTZZoomLevelChangedEvent)
                    Delegate.Remove(m_dptzZoomLevelChangedEvent, value);
            }
        }

        /// <summary>
        /// Raised by the wheel handler after the slider has moved, so zoomLevelValue is already the
        /// new level. The coordinates are the wheel position cast to short.
        /// </summary>
        public delegate void MouseWheelEvent(object sender, int sdkIndex, short x, short y, int mouseDelta, int zoomLevelValue, int windowsWidth, int windowsHeight);

        private MouseWheelEvent m_mouseWheelEvent;

        public event MouseWheelEvent OnMouseWheelEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_mouseWheelEvent = (MouseWheelEvent)
                    Delegate.Combine(m_mouseWheelEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_mouseWheelEvent = (MouseWheelEvent)
                    Delegate.Remove(m_mouseWheelEvent, value);
            }
        }

        /// <summary>
        /// The ref flag starts false in btnROIOthers_Click. A handler sets it true when another
        /// window takes the region. With several handlers, each receives the value left by the
        /// previous one, so any true result sticks unless a later handler resets it.
        /// </summary>
        public delegate void ROIOthersEvent(object sender, int sdkIndex, 
            string siteID, int camIndex,
            RectangleZoomRatioF roiZoomRectRatio,
            int windowsWidth, int windowsHeight, int roiMousedDownedIdx, ref bool isFreeWindowsAvailable);

        private ROIOthersEvent m_roiOthersEvent;

        public event ROIOthersEvent OnROIOthersEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_roiOthersEvent = (ROIOthersEvent)
                    Delegate.Combine(m_roiOthersEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_roiOthersEvent = (ROIOthersEvent)
                    Delegate.Remove(m_roiOthersEvent, value);
            }
        }

        /// <summary>
        /// Raised by btnCloseROI with the SDK index. This control changes no ROI state when it
        /// fires.
        /// </summary>
        public delegate void CloseROIEvent(object sender, int sdkIndex);

        private CloseROIEvent m_closeROIEvent;

        public event CloseROIEvent OnCloseROIEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_closeROIEvent = (CloseROIEvent)
                    Delegate.Combine(m_closeROIEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_closeROIEvent = (CloseROIEvent)
                    Delegate.Remove(m_closeROIEvent, value);
            }
        }

        /// <summary>
        /// Created on first use by InitAutoShowControlTimer. The slider and value-change paths
        /// restart it only when it already exists.
        /// </summary>
        System.Windows.Forms.Timer m_autoShowControlTimer = null;
        /// <summary>
        /// Set by PutSDKToFramePanel. Most handlers and setters read it without a null check, so
        /// the tile has to be given a container before it is used.
        /// </summary>
        public SDKContainer m_sdkContainer;
        /// <summary>
        /// Created with its pop-up container by CreateAlarmInfoCtrl, the first time an alarm setter
        /// or UpdateEventStatus runs.
        /// </summary>
        AlarmInfoCtrl m_alarmInfoCtrl;
        PoperContainer m_poperContainerForAlarmInfoCtrl;
        /// <summary>
        /// Digital PTZ toggle. It excludes spot control, is forced on by ZoomInRect, and is forced
        /// off when btnDPTZ ends up hidden in SetDisplayDPTZIcon.
        /// </summary>
        private bool m_isDPtzEnabled;
        /// <summary>
        /// Cached slider level, updated on every ValueChanged. It lets GetDPTZLevel and
        /// isAnalyticDraw work before the slider exists, when it is 0.
        /// </summary>
        private int m_trackBarDPtzValue = 0;
        private Button btnAPTZ;
        private bool m_supportSpotControl;
        private Button btnSpotControl;
        /// <summary>
        /// Holds the overlay bitmaps keyed by layer type. DisplayOverLay composites whatever it
        /// holds. Created in the constructor, before any drawing can run.
        /// </summary>
        FrameOverLayManager m_frameOverlayManager;
        /// <summary>
        /// Debounce timer for resizes, created on the first real size change after
        /// SetIsReady(true).
        /// </summary>
        private System.Windows.Forms.Timer m_delayResizeChangedTimer;
        /// <summary>
        /// Renders analytic settings and results to a bitmap. Created once in updateAnalyticOverlay
        /// and reused for every later frame.
        /// </summary>
        RenroVex.UdpDataPresentPanel m_udpDataPresentPanel;
        VideoAnalyticsManager m_videoAnalysticManager;
        /// <summary>
        /// Guards the overlay layers and analytic drawing. It is taken from WinForms timers, event
        /// handlers and the System.Timers ROI timer. Monitor is re-entrant, so nested use on one
        /// thread is allowed.
        /// </summary>
        readonly object m_lockUDPOjbect = new object();
        /// <summary>
        /// Passed as the flashing flag by the per-second stats handler, so the newest history cell
        /// blinks only while it is true.
        /// </summary>
        bool m_isFlashingPeopleCountingHistoryLastData = false;
        /// <summary>
        /// Last cached stats list for this camera. The resize tick redraws the history graph from
        /// it without asking the analytics manager again.
        /// </summary>
        List<CountStatCollection> m_countStatCollectionInHistory = new List<CountStatCollection>();
        /// <summary>
        /// While false, AddPeopleCountingHistoryGraphToOverLay returns at once. It is set only by
        /// ShowPeopleCountingLineHistory when an analytic site exists for this camera.
        /// </summary>
        bool m_isShowPeopleCountingHistory = false;

        /// <summary>
        /// While false, AddPeopleCountingLineToOverLay returns at once. The 20 s timeout and
        /// ClearOverLayBitMapTable both set it back to false.
        /// </summary>
        bool m_isShowPeopleCountingLine = false;
        /// <summary>
        /// WinForms timer created by the first AddPeopleCountingLineToOverLay that gets past the
        /// flag check. Its tick removes the line layer.
        /// </summary>
        System.Windows.Forms.Timer m_showPeopleCountingLineTimeOutTimer = null;
        /// <summary>
        /// The history graph is a 200 x 75 box in overlay pixels, placed against the right edge and
        /// 40 px from the top.
        /// </summary>
        const int PEOPLE_COUNTING_HISTORY_WIDTH = 200;
        const int PEOPLE_COUNTING_HISTORY_HEIGHT = 75;
        const int PEOPLE_COUNITNG_HISTORY_TOP_MARGIN = 40;
        /// <summary>
        /// Seconds the counting lines stay after the last AddPeopleCountingLineToOverLay. The timer
        /// interval is this times 1000.
        /// </summary>
        const int DEFAULT_SHOW_PEOPLE_COUNTING_LINE_TIME_IN_SECOND = 20;
        VideoCommentManager m_videoCommentManager;
        /// <summary>
        /// Frame time taken when the comment box opens. A sent comment carries this time, not the
        /// time of sending.
        /// </summary>
        DateTime m_lastSiteDateTime = DateTime.MinValue;
        /// <summary>
        /// Resolves the tile's SiteID to a site object whose Serial_Num links this tile to analytic
        /// results and stats.
        /// </summary>
        SiteTreeViewManager m_siteTreeViewManager;
        /// <summary>
        /// Destination of sent comments. Every call to the three-argument
        /// SetDisplayVideoCommentIcon sets it, including the constructor's call with null, so
        /// comments are dropped until a real NXR is given.
        /// </summary>
        GarraRex.Objects.NXR m_currentNXR;
        int m_currentNXRCamIndex;
        /// <summary>
        /// Desired visibility of the status label. It is written before marshalling, so the
        /// UI-thread step reads whatever value is latest when it runs.
        /// </summary>
        private bool m_enableDisplayMessage = false;
        /// <summary>
        /// Y position shared by btnAPTZ and btnSpotControl, which are placed at the same point. The
        /// comment toggle is placed 60 px below it.
        /// </summary>
        const int APTZ_POSTION = 42;
        /// <summary>
        /// Marks a slider change made by code. trackBarDPtz_ValueChanged reads it and clears it,
        /// and UpdateDPTZGUI clears it before resetting the slider to 0.
        /// </summary>
        bool m_isManualChangedTrackBarDPtz = false;
        /// <summary>
        /// Read by btnDPTZ_Click to decide whether the analog PTZ click has to run first to switch
        /// analog PTZ off.
        /// </summary>
        private bool m_isPTZEnabled;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The four designer buttons are created in InitializeComponent. Unlike the lazily built
        /// controls, they are not null after construction, so setters use them without checks.
        /// </summary>
        private System.Windows.Forms.Button btnPtzPanel;
        private System.Windows.Forms.Button btnDPTZ;
        private System.Windows.Forms.Button btnFishEyeNo;
        private System.Windows.Forms.Button btnFishEyePTZEnabled;

        /// <summary>
        /// Sets up the tile before any container is attached. InitializeComponent runs first so
        /// btnDPTZ and btnPtzPanel exist for later setters, and m_sdkContainer stays null until
        /// PutSDKToFramePanel.
        /// </summary>
        public FramePanelCtrl()
        {
            InitializeComponent();
            // A one-shot timer: each SetRoiInfo restarts it for a single elapse.
            m_tempRoiInfoTimer.AutoReset = false;
            // Elapsed runs on a thread-pool thread, because no SynchronizingObject is set.
            m_tempRoiInfoTimer.Elapsed += m_tempRoiInfoTimer_Elapsed;
            // The handler ignores resizes until SetIsReady(true), so layout passes during
            // construction do no overlay work.
            this.SizeChanged += FramePanelCtrl_SizeChanged;
            m_roiRecActionTimer.Tick += m_roiRecActionTimer_Tick;
            // 1.5 s window after a rectangle is finished. If neither ROI button is used in that
            // time, the tick clears the rectangle and the buttons.
            m_roiRecActionTimer.Interval = 1500;
            // WinForms delivers MouseWheel to the focused control, so wheel zoom needs this tile
            // to have focus; SetDZoomFocus gives it.
            this.MouseWheel += FramePanelCtrl_MouseWheel;
            // Must exist before anything draws. OverlayROI, the history graph and DisplayOverLay
            // all use it without a null check.
            m_frameOverlayManager = new FrameOverLayManager();

            // With display false this only records no NXR and camera index -1. It does not read
            // m_sdkContainer, which is still null here.
            SetDisplayVideoCommentIcon(null, false, -1);
            // The 2 px padding is the border width. The docked SDK panel fills everything inside
            // it.
            this.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            m_sdkPanel = new Panel();
            m_sdkPanel.Padding = Padding.Empty;
            m_sdkPanel.Margin = Padding.Empty;
            m_sdkPanel.Dock = DockStyle.Fill;
            m_sdkPanel.BackColor = SystemColors.Control;
            this.Controls.Add(m_sdkPanel);
            // m_isSpot is still false here, so this applies the initial DimGray border.
            SetSelected(false);
            m_trackBarDPtzValue = 0;
        }

        /// <summary>
        /// Decides whether btnROIOthers is shown for a finished rectangle. It defaults to true.
        /// </summary>
        bool m_isSupportROI = true;

        /// <summary>
        /// Affects only rectangles finished after the call. Buttons already on screen keep their
        /// visibility.
        /// </summary>
        public void SetSupportROI(bool enabled)
        {
            m_isSupportROI = enabled;
        }

        /// <summary>
        /// A rectangle with all four sides at 0 is the "nothing being drawn" state.
        /// </summary>
        bool GetIsDrawingRoiRect()
        {
            if (m_drawingZoomRect.Left != 0 || m_drawingZoomRect.Right != 0 || m_drawingZoomRect.Top != 0 || m_drawingZoomRect.Bottom != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns to the all-zero "nothing drawn" state. OverlayROI must run afterwards for the
        /// rectangle to leave the screen.
        /// </summary>
        void ResetDrawingRoiRect()
        {
            m_drawingZoomRect.Left = 0;
            m_drawingZoomRect.Right = 0;
            m_drawingZoomRect.Top = 0;
            m_drawingZoomRect.Bottom = 0;
        }

        /// <summary>
        /// Both ROI buttons are always created together. A non-null btnROILocal therefore means
        /// btnROIOthers exists too, and the visibility code relies on that.
        /// </summary>
        void CreateROIBtn()
        {
            if (btnROIOthers == null)
            {
                btnROIOthers = new Button();
                btnROILocal = new Button();
                // 
                // btnROIOthers
                // 
                this.btnROIOthers.BackgroundImage = global::VV.Properties.Resources.plus;
                this.btnROIOthers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                this.btnROIOthers.Location = new System.Drawing.Point(132, 118);
                this.btnROIOthers.Margin = new System.Windows.Forms.Padding(0);
                this.btnROIOthers.Name = "btnROIOthers";
                this.btnROIOthers.Size = new System.Drawing.Size(30, 30);
                this.btnROIOthers.TabIndex = 14;
                this.btnROIOthers.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.btnROIOthers.UseVisualStyleBackColor = true;
                this.btnROIOthers.Visible = false;
                this.btnROIOthers.Click += new System.EventHandler(this.btnROIOthers_Click);

                // 
                // btnROILocal
                // 
                this.btnROILocal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                this.btnROILocal.Image = global::VV.Properties.Resources._1245749534_zoom_in;
                this.btnROILocal.Location = new System.Drawing.Point(162, 118);
                this.btnROILocal.Margin = new System.Windows.Forms.Padding(0);
                this.btnROILocal.Name = "btnROILocal";
                this.btnROILocal.Size = new System.Drawing.Size(30, 30);
                this.btnROILocal.TabIndex = 15;
                this.btnROILocal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.btnROILocal.UseVisualStyleBackColor = true;
                this.btnROILocal.Visible = false;
                this.btnROILocal.Click += new System.EventHandler(this.btnROILocal_Click);
                // Added as direct children of this control, not of the SDK panel. BringToFront
                // keeps them above the video panel and the earlier children.
                this.Controls.Add(btnROILocal);
                this.Controls.Add(btnROIOthers);
                btnROILocal.BringToFront();
                btnROIOthers.BringToFront();
            }
        }

        private Button btnROIOthers;
        private Button btnROILocal;
        /// <summary>
        /// Fires 1.5 s after a valid rectangle. It drops the drawing and the buttons and puts the
        /// slot index back to 0.
        /// </summary>
        void m_roiRecActionTimer_Tick(object sender, EventArgs e)
        {
            // Stops first so this runs once per finished rectangle. The next finished rectangle
            // starts the timer again.
            m_roiRecActionTimer.Stop();
            ResetDrawingRoiRect();

            m_isRoiMouseDowned = false;
            if (btnROILocal != null)
            {
                btnROILocal.Visible = false;
                btnROIOthers.Visible = false;
            }

            // Redraws the ROI layer without the drawing. Used slots are drawn again.
            OverlayROI();
            m_roiMousedDownedRectIdx = 0;
        }

        /// <summary>
        /// Builds the DPTZ bar once: zoom-out, a 0–4 slider and zoom-in, docked at the bottom.
        /// Moving over the bar keeps it visible.
        /// </summary>
        void CreateDPTZCtrl()
        {
            // Callers reach this from the wheel, move, value-change and UpdateDPTZGUI paths and
            // then use tableLayoutPanelDPTZ directly, so it must return with the panel created.
            if (tableLayoutPanelDPTZ == null)
            {
                tableLayoutPanelDPTZ = new System.Windows.Forms.TableLayoutPanel();
                trackBarDPtz = new System.Windows.Forms.TrackBar();
                btnDZoomIn = new System.Windows.Forms.Button();
                btnDZoomOut = new System.Windows.Forms.Button();

                // tableLayoutPanelDPTZ
                // 
                this.tableLayoutPanelDPTZ.BackColor = SystemColors.Control;
                this.tableLayoutPanelDPTZ.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
                this.tableLayoutPanelDPTZ.ColumnCount = 3;
                this.tableLayoutPanelDPTZ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
                this.tableLayoutPanelDPTZ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tableLayoutPanelDPTZ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
                // Zoom-out sits in column 0, the slider in column 1 and zoom-in in column 2. The
                // outer columns are 22 px and the slider takes the rest.
                this.tableLayoutPanelDPTZ.Controls.Add(this.btnDZoomIn, 2, 0);
                this.tableLayoutPanelDPTZ.Controls.Add(this.trackBarDPtz, 1, 0);
                this.tableLayoutPanelDPTZ.Controls.Add(this.btnDZoomOut, 0, 0);
                // Docked at the bottom, so it spans the tile's width whatever its size. The
                // Location and Size below are then only initial values.
                this.tableLayoutPanelDPTZ.Dock = DockStyle.Bottom;
                this.tableLayoutPanelDPTZ.Location = new System.Drawing.Point(0, 264);
                this.tableLayoutPanelDPTZ.Margin = new System.Windows.Forms.Padding(0);
                this.tableLayoutPanelDPTZ.Name = "tableLayoutPanelDPTZ";
                this.tableLayoutPanelDPTZ.RowCount = 1;
                this.tableLayoutPanelDPTZ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tableLayoutPanelDPTZ.Size = new System.Drawing.Size(418, 24);
                this.tableLayoutPanelDPTZ.TabIndex = 13;
                this.tableLayoutPanelDPTZ.Visible = false;
                // The panel and the slider both use this handler, so hovering either part keeps
                // the bar visible and restarts the hide timer.
                this.tableLayoutPanelDPTZ.MouseMove += new System.Windows.Forms.MouseEventHandler(tableLayoutPanelDPTZ_MouseMove);
                this.Controls.Add(tableLayoutPanelDPTZ);
                tableLayoutPanelDPTZ.BringToFront();

                // 
                // btnDZoomIn
                // 
                this.btnDZoomIn.BackgroundImage = global::VV.Properties.Resources._1245749534_zoom_in;
                this.btnDZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                this.btnDZoomIn.Dock = DockStyle.Fill;
                this.btnDZoomIn.Location = new System.Drawing.Point(395, 1);
                this.btnDZoomIn.Margin = new System.Windows.Forms.Padding(0);
                this.btnDZoomIn.Name = "btnDZoomIn";
                this.btnDZoomIn.Size = new System.Drawing.Size(22, 22);
                this.btnDZoomIn.TabIndex = 4;
                this.btnDZoomIn.UseVisualStyleBackColor = true;
                this.btnDZoomIn.Click += new System.EventHandler(this.btnDZoomIn_Click);
                // 
                // trackBarDPtz
                // 
                this.trackBarDPtz.Dock = DockStyle.Fill;
                // With LargeChange 1, clicking the track moves one level at a time, the same step
                // as the buttons and the wheel.
                this.trackBarDPtz.LargeChange = 1;
                this.trackBarDPtz.Location = new System.Drawing.Point(24, 1);
                this.trackBarDPtz.Margin = new System.Windows.Forms.Padding(0);
                // The range is the default Minimum 0 up to 4, which bounds the wheel and button
                // steps and the level sent to listeners.
                this.trackBarDPtz.Maximum = 4;
                this.trackBarDPtz.Name = "trackBarDPtz";
                this.trackBarDPtz.Size = new System.Drawing.Size(370, 22);
                this.trackBarDPtz.TabIndex = 1;
                this.trackBarDPtz.TickStyle = System.Windows.Forms.TickStyle.None;
                // Value changes from dragging, the buttons or SetDPTZLevel all come through this
                // one handler.
                this.trackBarDPtz.ValueChanged += new System.EventHandler(this.trackBarDPtz_ValueChanged);
                this.trackBarDPtz.MouseMove += new System.Windows.Forms.MouseEventHandler(tableLayoutPanelDPTZ_MouseMove);
                // 
                // btnDZoomOut
                // 
                this.btnDZoomOut.BackgroundImage = global::VV.Properties.Resources._1245749574_zoom_out;
                this.btnDZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                this.btnDZoomOut.Dock = DockStyle.Fill;
                this.btnDZoomOut.Location = new System.Drawing.Point(1, 1);
                this.btnDZoomOut.Margin = new System.Windows.Forms.Padding(0);
                this.btnDZoomOut.Name = "btnDZoomOut";
                this.btnDZoomOut.Size = new System.Drawing.Size(22, 22);
                this.btnDZoomOut.TabIndex = 3;
                this.btnDZoomOut.UseVisualStyleBackColor = true;
                this.btnDZoomOut.Click += new System.EventHandler(this.btnDZoomOut_Click);
            }
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDPTZ;
        private System.Windows.Forms.TrackBar trackBarDPtz;
        private System.Windows.Forms.Button btnDZoomIn;
        private System.Windows.Forms.Button btnDZoomOut;

        /// <summary>
        /// Wheel zoom runs only in DPTZ mode without rectangle zoom, and stays within the slider
        /// range 0–4. SetDPTZLevel suppresses OnDPTZZoomLevelChangedEvent, so this wheel event
        /// alone carries the new level to listeners. A delta of 0 is handled as zoom out.
        /// </summary>
        void FramePanelCtrl_MouseWheel(object sender, MouseEventArgs e)
        {
            // Example: at level 2 a wheel-up sets 3 and raises the event with value 3. At level 4
            // a further wheel-up changes nothing and raises nothing.
            if (m_isDPtzEnabled && !m_isZoomInRect)
            {
                CreateDPTZCtrl();
                // The bar is shown even when the step is rejected at either end of the range.
                tableLayoutPanelDPTZ.Visible = true;

                if (e.Delta > 0)
                {
                    if (trackBarDPtz.Value + 1 <= trackBarDPtz.Maximum)
                    {
                        SetDPTZLevel(trackBarDPtz.Value + 1);
                        if (m_mouseWheelEvent != null)
                        {
                            // m_sdkContainer must be set. The SDK index identifies which video the
                            // listener should zoom.
                            m_mouseWheelEvent(this, m_sdkContainer.SDKIndex, (short)e.X, (short)e.Y, e.Delta, trackBarDPtz.Value, Width, Height);
                        }
                    }
                }
                else
                {
                    if (trackBarDPtz.Value - 1 >= trackBarDPtz.Minimum)
                    {
                        SetDPTZLevel(trackBarDPtz.Value - 1);
                        if (m_mouseWheelEvent != null)
                        {
                            m_mouseWheelEvent(this, m_sdkContainer.SDKIndex, (short)e.X, (short)e.Y, e.Delta, trackBarDPtz.Value, Width, Height);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The pop-up container is created with the alarm control, so it exists whenever the
        /// control raises these events.
        /// </summary>
        void m_alarmInfoCtrl_OnCloseClickEvent(object sender)
        {
            m_poperContainerForAlarmInfoCtrl.Hide();
        }

        void m_alarmInfoCtrl_OnSirenClickEvent(object sender)
        {
            m_poperContainerForAlarmInfoCtrl.Hide();
            if (m_sirenEvent != null)
            {
                // Passes the container's SiteID so listeners know which site the siren is for.
                m_sirenEvent(this, m_sdkContainer.SiteID);
            }
        }
        
        void m_alarmInfoCtrl_OnClearClickEvent(object sender)
        {
            m_poperContainerForAlarmInfoCtrl.Hide();
            if (m_clearEvent != null)
            {
                // Same pattern as the siren button. The pop-up closes before listeners run.
                m_clearEvent(this, m_sdkContainer.SiteID);
            }
        }

        /// <summary>
        /// Sends the comment only when an NXR is set. It uses UTF-8 and the frame time captured
        /// when the box opened. The box and editor close whether or not anything was sent.
        /// </summary>
        void videoCommentMainCtrl_OnSendCommentEvent(object sender, string comment)
        {
            // The packet is filled before the NXR check. With no NXR it is built and then not
            // sent.
            GarraRex.NetworkManager.ServerPacketManager.DataStorageProtocol sendData = new GarraRex.NetworkManager.ServerPacketManager.DataStorageProtocol();
            sendData.CamIndex = m_currentNXRCamIndex;
            sendData.Data = comment;
            sendData.SiteDateTime = m_lastSiteDateTime;
            // Tags the packet as a comment, so the receiving side stores it as comment data for
            // this camera and frame time.
            sendData.SearchDataInfoType = GarraRex.NetworkManager.ServerPacketManager.SearchDataInfoTypes.Comment;

            if (m_currentNXR != null)
            {
                sendData.DataEncoding = Encoding.UTF8;
                m_videoCommentManager.SendVideoComment(m_currentNXR, sendData);
            }
            if (checkBoxVideoComment != null)
            {
                checkBoxVideoComment.Checked = false;
            }
            if (videoCommentMainCtrl != null)
            {
                videoCommentMainCtrl.Visible = false;
            }
        }

        /// <summary>
        /// Runs 20 s after the last AddPeopleCountingLineToOverLay. It takes the overlay lock
        /// because analytics callbacks and the ROI timer change the same layers.
        /// </summary>
        void m_showPeopleCountingLineTimeOutTimer_Tick(object sender, EventArgs e)
        {
            lock (m_lockUDPOjbect)
            {
                // Removes only the line layer. The history graph and ROI layers stay.
                m_frameOverlayManager.RemoveBitmapFromOverLayBitMapTable(FrameOverLayManager.OverLayBitMapTypes.PeopleCountingLine);
                DisplayOverLay();
                m_showPeopleCountingLineTimeOutTimer.Stop();
                // Later AddPeopleCountingLineToOverLay calls do nothing until
                // ShowPeopleCountingLine(true) sets this again.
                m_isShowPeopleCountingLine = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread 250 ms after the last real resize. Each layer is redrawn only if
        /// its own flag is on.
        /// </summary>
        private void m_delayResizeChangedTimer_Tick(object sender, EventArgs e)
        {
            m_delayResizeChangedTimer.Stop();
            // Also restarts the 20 s line timeout, so a resize extends how long the lines stay.
            AddPeopleCountingLineToOverLay();
            // Redraws from the cached list, without highlight or flashing.
            AddPeopleCountingHistoryGraphToOverLay(m_countStatCollectionInHistory, false, false);
            DisplayOverLay();
        }

        private Button btnCloseROI;

        void CreateBtnCloseROI()
        {
            if (btnCloseROI == null)
            {
                btnCloseROI = new Button();
                // 
                // btnCloseROI
                // 
                this.btnCloseROI.Anchor = ((AnchorStyles)(AnchorStyles.Right));
                this.btnCloseROI.BackgroundImage = global::VV.Properties.Resources._1245750749_mail_delete_small;
                this.btnCloseROI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                this.btnCloseROI.Cursor = System.Windows.Forms.Cursors.Hand;
                // Overwritten before the button is shown: SetRoiInfo pins it to the right edge at
                // y 35.
                this.btnCloseROI.Location = new System.Drawing.Point(390, 30);
                this.btnCloseROI.Margin = new System.Windows.Forms.Padding(0);
                this.btnCloseROI.Name = "btnCloseROI";
                this.btnCloseROI.Size = new System.Drawing.Size(20, 20);
                this.btnCloseROI.TabIndex = 16;
                this.btnCloseROI.UseVisualStyleBackColor = true;
                this.btnCloseROI.Visible = false;
                this.btnCloseROI.Click += new System.EventHandler(this.btnCloseROI_Click);

                this.Controls.Add(btnCloseROI);
                btnCloseROI.BringToFront();
            }
        }


        /// <summary>
        /// Starts at -1 so the first real size always counts as a change. ClearOverLayBitMapTable
        /// sets both back to -1.
        /// </summary>
        int m_lastWidth = -1;
        int m_lastHeight = -1;
        /// <summary>
        /// Rebuilds the size-dependent overlays once, 250 ms after the last real size change, and
        /// only when some layer exists. Changes are ignored until SetIsReady(true). The close-ROI
        /// button is re-pinned to the right edge at y 35.
        /// </summary>
        private void FramePanelCtrl_SizeChanged(object sender, EventArgs e)
        {
            // Before SetIsReady(true), sizes are not even recorded, so the first size after that
            // counts as a change.
            if (m_isReady)
            {
                if (m_lastWidth != this.Width || m_lastHeight != this.Height)
                {
                    m_lastWidth = this.Width;
                    m_lastHeight = this.Height;
                    if (m_delayResizeChangedTimer == null)
                    {
                        // Created stopped. The Stop and Start below run on every change.
                        m_delayResizeChangedTimer = new System.Windows.Forms.Timer();
                        m_delayResizeChangedTimer.Interval = 250;
                        m_delayResizeChangedTimer.Tick += new EventHandler(m_delayResizeChangedTimer_Tick);
                        m_delayResizeChangedTimer.Stop();
                    }

                    m_delayResizeChangedTimer.Stop();
                    // With no layers, the timer stays stopped, so a rebuild scheduled by an
                    // earlier size is dropped.
                    if (m_frameOverlayManager != null
                        && m_frameOverlayManager.m_overLayBitMapTable != null
                        && m_frameOverlayManager.m_overLayBitMapTable.Count > 0)
                    {
                        m_delayResizeChangedTimer.Start();
                    }

                    // The close button is created only by SetRoiInfo, so this is skipped until a
                    // shared region has been shown.
                    if (btnCloseROI != null)
                        btnCloseROI.Location = new Point(this.Width - btnCloseROI.Width, 35);

                }
            }
        }

        public void SetShowLogo(bool show)
        {
        }

        /// <summary>
        /// Creates the 3 s hide timer once, stopped. Callers set Interval and restart it
        /// themselves.
        /// </summary>
        void InitAutoShowControlTimer()
        {
            if (m_autoShowControlTimer == null)
            {
                m_autoShowControlTimer = new System.Windows.Forms.Timer();
                m_autoShowControlTimer.Interval = 3000;
                m_autoShowControlTimer.Stop();
                m_autoShowControlTimer.Tick += new EventHandler(m_autoShowControlTimer_Tick);
            }
        }
        /// <summary>
        /// Hides the preset strip and ROI buttons. The DPTZ slider is not hidden here.
        /// </summary>
        void m_autoShowControlTimer_Tick(object sender, EventArgs e)
        {
            // Sets the same 3000 ms that every restart path uses.
            m_autoShowControlTimer.Interval = 3000;
            m_autoShowControlTimer.Stop();
            if (m_flowLayoutPanelPtzControl != null)
            {
                m_flowLayoutPanelPtzControl.Visible = false;
            }

            if (btnROILocal != null)
            {
                btnROILocal.Visible = false;
                btnROIOthers.Visible = false;
            }
        }

        System.Windows.Forms.FlowLayoutPanel m_flowLayoutPanelPtzControl;

        /// <summary>
        /// Builds the preset strip once with the preset icon first. CreatePtzControl then appends
        /// the 16 numbered buttons after it.
        /// </summary>
        void CreateFlowLayoutPanelPtzControl()
        {
            if (m_flowLayoutPanelPtzControl == null)
            {
                m_flowLayoutPanelPtzControl = new System.Windows.Forms.FlowLayoutPanel();
                m_flowLayoutPanelPtzControl.BackColor = System.Drawing.SystemColors.Control;
                m_flowLayoutPanelPtzControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                m_flowLayoutPanelPtzControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                // The icon is created here only if nothing has created it before, so it is added
                // to the strip once.
                if (pictureBoxPtzIcon == null)
                {
                    pictureBoxPtzIcon = new System.Windows.Forms.PictureBox();
                    pictureBoxPtzIcon.BackgroundImage = global::VV.Properties.Resources.preset_small;
                    pictureBoxPtzIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                    pictureBoxPtzIcon.Location = new System.Drawing.Point(0, 0);
                    pictureBoxPtzIcon.Margin = new System.Windows.Forms.Padding(0);
                    pictureBoxPtzIcon.Name = "pictureBoxPtzIcon";
                    pictureBoxPtzIcon.Size = new System.Drawing.Size(20, 20);
                    pictureBoxPtzIcon.TabIndex = 0;
                    pictureBoxPtzIcon.TabStop = false;
                }

                m_flowLayoutPanelPtzControl.Controls.Add(pictureBoxPtzIcon);
                // Dock Bottom is only the starting layout. CalculatePtzControlSize switches Dock
                // to None and sets the bounds by hand.
                m_flowLayoutPanelPtzControl.Dock = DockStyle.Bottom;
                m_flowLayoutPanelPtzControl.Location = new System.Drawing.Point(0, 333);
                m_flowLayoutPanelPtzControl.Margin = new System.Windows.Forms.Padding(0);
                m_flowLayoutPanelPtzControl.Name = "m_flowLayoutPanelPtzControl";
                m_flowLayoutPanelPtzControl.Size = new System.Drawing.Size(418, 27);
                m_flowLayoutPanelPtzControl.TabIndex = 4;
                m_flowLayoutPanelPtzControl.Visible = false;
                // Hovering the strip recomputes its size and keeps it visible.
                m_flowLayoutPanelPtzControl.MouseMove += new System.Windows.Forms.MouseEventHandler(m_flowLayoutPanelPtzControl_MouseMove);

                this.Controls.Add(m_flowLayoutPanelPtzControl);
                m_flowLayoutPanelPtzControl.BringToFront();
            }
        }

        /// <summary>
        /// The preset-panel button shows only when PTZ is both enabled and selected. m_isPTZEnabled
        /// follows the selection, not the enabled state.
        /// </summary>
        public void SetPTZIconStatus(bool enabled,bool isSelected)
        {
            // Example: enabled true and isSelected false shows btnAPTZ with the plain image, hides
            // btnPtzPanel and the strip, and leaves m_isPTZEnabled false.
            if (enabled)
            {
                // btnAPTZ is created only when PTZ is enabled. When disabled, it is hidden only if
                // it already exists.
                CreateAPTZ();
            }
            if (btnAPTZ != null)
            {
                btnAPTZ.Visible = enabled;
            }
            btnPtzPanel.Visible = enabled == true ? isSelected : false;
            m_isPTZEnabled = isSelected;
             if (btnAPTZ != null)
            {
                // The selected image marks analog PTZ as active on the icon.
                btnAPTZ.BackgroundImage = isSelected ? global::VV.Properties.Resources.ptz_noBack_Selected : global::VV.Properties.Resources.ptz_noBack;
            }

            if (enabled)
            {
            if (isSelected)
            {
                
                // CreatePtzControl builds the buttons and the strip. Size is then worked out for
                // the current width, and the later create call is a no-op when the strip already
                // exists.
                CreatePtzControl();
                CalculatePtzControlSize();
                CreateFlowLayoutPanelPtzControl();
                m_flowLayoutPanelPtzControl.Visible = true;

                }
            }

            // Covers both the disabled and the unselected case, so the strip never stays visible
            // without an active PTZ selection.
            if (!enabled || !isSelected)
            {
                if (m_flowLayoutPanelPtzControl != null)
                {
                    m_flowLayoutPanelPtzControl.Visible = false;
                }
            }
        }

        /// <summary>
        /// The border is this control's BackColor showing through the 2 px padding around the
        /// docked SDK panel. The starting colour (0,1,1) matches none of the colours used, so the
        /// first call always applies.
        /// </summary>
        void SetBorderPanelColor(Color color)
        {
            // Comparing first avoids a repaint when the colour is unchanged.
            if (m_borderColor != color)
            {
                m_borderColor = color;
                this.BackColor = m_borderColor;
            }
        }

        /// <summary>
        /// Wires the container's mouse, drag and fisheye events to this tile. Handlers are added on
        /// every call. A recorder control's container (live and event tiles) is hosted as a child
        /// control filling the panel, so the tile shows the control and its window's input.
        /// </summary>
        public void PutSDKToFramePanel(SDKContainer sdkContainer)
        {
            // Event handlers are attached on every call with nothing detached, so each tile must
            // be given a container once.
            m_sdkContainer = sdkContainer;
            m_sdkContainer.DisplayHandle = sdkContainer.Handle;
            // Gives the container a reference back to this tile.
            m_sdkContainer.FramePanel = this;
            m_sdkContainer.OnMouseLeftDoubleClickEvent += m_sdkContainer_OnMouseLeftDoubleClickEvent;
            m_sdkContainer.OnMouseLeftClickEvent += m_sdkContainer_OnMouseLeftClickEvent;
            m_sdkContainer.OnMouseRightClickEvent += m_sdkContainer_OnMouseRightClickEvent;
            m_sdkContainer.OnMouseLeftUpEvent += m_sdkContainer_OnMouseLeftUpEvent;
            m_sdkContainer.OnMouseLeaveEvent += m_sdkContainer_OnMouseLeaveEvent;
            m_sdkContainer.OnDisplayModuleMouseEvent += m_sdkContainer_OnDisplayModuleMouseEvent;

            m_sdkContainer.OnMouseDragEnterEvent += m_sdkContainer_OnMouseDragEnterEvent;
            m_sdkContainer.OnMouseDragLeaveEvent += m_sdkContainer_OnMouseDragLeaveEvent;
            m_sdkContainer.OnMouseDragDropEvent += m_sdkContainer_OnMouseDragDropEvent;
            m_sdkContainer.OnMouseMoveEvent += m_sdkContainer_OnMouseMoveEvent;

            // A fisheye association from the container shows or hides btnFishEyeNo through
            // SetDisplayFishEyeIcon.
            m_sdkContainer.OnAssociatedFishEyeEvent += m_sdkContainer_OnAssociatedFishEyeEvent;

            if (sdkContainer.SDKType == SDKContainer.Type.GarraRexVMS)
            {
                ((AxGarraRex_VMS)sdkContainer.Handle).Dock = DockStyle.Fill;
                m_sdkPanel.Controls.Add((AxGarraRex_VMS)sdkContainer.Handle);
            }
        }

        /// <summary>
        /// Handles raw display-module mouse actions for pan. Action 0 records the press point,
        /// actions 1 and 10 end the press, and action 9 pans by the movement while pressed. Only
        /// TvtSdk and GarraRexOnvif containers pan. The press point is updated after each step, so
        /// every call sends only the movement since the previous one. Example: a 42 px drag on a
        /// 420 px wide panel pans by 0.1.
        /// </summary>
        void m_sdkContainer_OnDisplayModuleMouseEvent(object sender, int sdkIndex, int mouseAction, int x, int y)
        {
            // Action 0 resets the reference point, so the first move after a press pans by 0 if it
            // lands on the press point.
            if (mouseAction == 0)
            {
                m_isMouseDowned = true;
                m_lastClickX = x;
                m_lastClickY = y;
            }
            else if (mouseAction == 10 || mouseAction == 1)
            {
                m_isMouseDowned = false;
            }
            else if (mouseAction == 9 && m_isMouseDowned)
            {
                if (m_sdkContainer.SDKType == SDKContainer.Type.TvtSdk
                    || m_sdkContainer.SDKType == SDKContainer.Type.GarraRexOnvif)
                {
                    int changedX = x - m_lastClickX;
                    int changedY = y - m_lastClickY;

                    // Dividing by this control's size, not the video's, means letterbox bars do
                    // not change the pan scale.
                    float panXRatio = (float)changedX /(float)this.Width;
                    float panYRatio= (float)changedY/(float)this.Height;
                    m_sdkContainer.PanVideo(panXRatio,panYRatio);

                    m_lastClickX = x;
                    m_lastClickY = y;
                }
            }
        }

        /// <summary>
        /// Restarts the 3 s timer that hides the preset strip and ROI buttons once the mouse
        /// leaves.
        /// </summary>
        void m_sdkContainer_OnMouseLeaveEvent(object sender, int sdkIndex)
        {
            // Listeners are told first. The hide timer then restarts, so the controls stay for 3 s
            // after leaving.
            if (m_mouseLeaveEvent != null)
            {
                m_mouseLeaveEvent(this);
            }

            InitAutoShowControlTimer();
            m_autoShowControlTimer.Interval = 3000;
            m_autoShowControlTimer.Stop();
            m_autoShowControlTimer.Start();
        }

        /// <summary>
        /// Finds where the video sits inside this control when it is letterboxed to the overlay
        /// aspect ratio. Only 4:3 and 16:9 can come out, since the ratio comes from
        /// GetOverlayImageResolution. Example: a 418x390 panel with a 16:9 overlay gives 390*1.78 =
        /// 693 &gt; 418. So the video is 418x235, centred with a top offset of (390-235)/2 = 77.
        /// </summary>
        void GetVideoSize(ref int videoXToScreen, ref int videoYToScreen, ref int videoW, ref int videoH)
        {
            // Both reads and writes go through the ref parameters, which are zeroed before the
            // result is computed.
            short videoNaturalWidth = 0;
            short videoNaturalHeight = 0;
            GetOverlayImageResolution(ref videoNaturalWidth, ref videoNaturalHeight);
            // The ratio is 640/360 ≈ 1.778 or 640/480 ≈ 1.333.
            float ratio = ((float)videoNaturalWidth / (float)videoNaturalHeight);

            videoXToScreen = 0;
            videoYToScreen = 0;
            videoW = 0;
            videoH = 0;
            // Full height is tried first: width = height × ratio. Example: 800x390 at 4:3 gives
            // 520 ≤ 800, so the video is 520x390 with a left offset of (800-520)/2 = 140.
            videoW = (int)(this.Height * ratio);
            if (videoW <= this.Width)
            {
                videoH = this.Height;
                videoXToScreen = (this.Width - videoW) / 2;
            }
            else
            {
                videoW = this.Width;
                // The width-limited branch. Height is width / ratio, truncated, and the video is
                // centred vertically.
                videoH = (int)(this.Width / ratio);
                videoYToScreen = (this.Height - videoH) / 2;
            }
        }

        /// <summary>
        /// Ends a rectangle drag. A rectangle more than 10 px in both directions is kept and gets
        /// its buttons; anything smaller is discarded. A drag up or to the left gives a negative
        /// width or height, so it is always discarded. The plain left-up event is raised in every
        /// case, after the ROI handling.
        /// </summary>
        void m_sdkContainer_OnMouseLeftUpEvent(object sender,
            short x, short y, int sdkIndex)
        {
            if (m_isRoiMouseDowned || m_isRoiMouseDragged)
            {
                m_isRoiMouseDowned = false;
                // dr is a copy of the struct, so the size test and the placement below use the
                // rectangle as it was at release.
                RectangleZoom dr = m_drawingZoomRect;

                if ((dr.Right - dr.Left > 10) && (dr.Bottom - dr.Top) > 10)
                {
                    // Redraws with the final rectangle before the buttons appear, so the border
                    // and buttons show together.
                    OverlayROI();

                    CreateROIBtn();

                    int width = btnROILocal.Width + btnROIOthers.Width;
                    int height = btnROILocal.Height;

                    // The two 30x30 buttons sit below the bottom-right corner of the rectangle.
                    // They move left to x 0 if that corner is closer than 60 px to the left edge.
                    // They move above the bottom edge if they would drop below the control.
                    if (dr.Right - width >= 0 && dr.Bottom + height <= this.Height)
                    {
                        btnROIOthers.Location = new Point(dr.Right - width, dr.Bottom);
                    }
                    else if (dr.Right - width < 0 && dr.Bottom + height <= this.Height)
                    {
                        btnROIOthers.Location = new Point(0, dr.Bottom);
                    }
                    else if (dr.Right - width >= 0 && dr.Bottom + height > this.Height)
                    {
                        btnROIOthers.Location = new Point(dr.Right - width, dr.Bottom - height);
                    }
                    else if (dr.Right - width < 0 && dr.Bottom + height > this.Height)
                    {
                        btnROIOthers.Location = new Point(0, dr.Bottom - height);
                    }

                    // btnROILocal always sits directly right of btnROIOthers at the same y, even
                    // when btnROIOthers is hidden.
                    btnROILocal.Location = new Point(btnROIOthers.Location.X + btnROIOthers.Width, btnROIOthers.Location.Y);

                    btnROILocal.Visible = true;

                    // btnROIOthers shows only when ROI sharing is supported. btnROILocal is
                    // disabled while this tile already serves as a source for any slot.
                    btnROIOthers.Visible = m_isSupportROI;

                    btnROILocal.Enabled = !IsROIZoomSrc();

                    // Restarts the 1.5 s window. If neither button is used by then, the rectangle
                    // and buttons are cleared.
                    m_roiRecActionTimer.Stop();
                    m_roiRecActionTimer.Start();
                }
                else
                {
                    ResetDrawingRoiRect();
                    OverlayROI();
                }
            }

            if (m_mouseLeftUpEvent != null)
            {
                m_mouseLeftUpEvent(this, x, y);
            }
        }

        private bool IsROIZoomSrc()
        {
            // Same answer as GetIsDigitalRectZoomSrc. It returns as soon as one used slot is
            // found.
            for (int i = 0; i < m_zoomRectRatioUsed.Length; i++)
            {
                if (m_zoomRectRatioUsed[i])
                {
                    return true;
                }
            }

            return false;
        }

        void m_sdkContainer_OnMouseMoveEvent(object sender, short x,  short y,  int sdkIndex)
        {
            if (m_mouseMoveEvent != null)
            {
                m_mouseMoveEvent(this, x, y);
            }

            // The SDK can repeat the same position. Only a real move reshows the controls and
            // restarts the 3 s auto-hide.
            if (!(m_lastX == x && m_lastY == y))
            {
                // btnPtzPanel is visible only for an enabled and selected PTZ camera, so the strip
                // reappears only then.
                if (btnPtzPanel.Visible)
                {
                    // Sizing runs before showing, so the strip appears already at the size that
                    // suits the current width.
                    CalculatePtzControlSize();
                    if (m_flowLayoutPanelPtzControl != null)
                    {
                        m_flowLayoutPanelPtzControl.Visible = true;
                    }
                }
                if (m_isDPtzEnabled && !m_isZoomInRect)
                {
                    CreateDPTZCtrl();
                    tableLayoutPanelDPTZ.Visible = true;
                }

                // Recorded before the rectangle update, so a repeated position is still filtered
                // even if drawing is rejected below.
                m_lastX = x;
                m_lastY = y;

                InitAutoShowControlTimer();
                m_autoShowControlTimer.Interval = 3000;
                m_autoShowControlTimer.Stop();
                m_autoShowControlTimer.Start();

                // Only the right and bottom edges follow the mouse, and only inside the video's
                // right and bottom limits. Drawing needs both the pressed and dragged flags. The
                // dragged flag is set by the drag-enter event.
                if (m_isRoiMouseDowned && m_isRoiMouseDragged)
                {
                    int videoXToScreen = 0;
                    int videoYToScreen = 0;
                    int videoW = 0;
                    int videoH = 0;
                    // Letterbox offsets are recomputed on every move, so a resize during the drag
                    // still uses the current video area.
                    GetVideoSize(ref videoXToScreen, ref videoYToScreen, ref videoW, ref videoH);
                    if (x < videoXToScreen + videoW && y < videoYToScreen + videoH)
                    {
                        m_drawingZoomRect.Right = x;
                        m_drawingZoomRect.Bottom = y;
                        OverlayROI();
                    }
                }
            }
        }

        /// <summary>
        /// Creates the alarm control and its pop-up together and wires the three buttons. Later
        /// calls do nothing.
        /// </summary>
        void CreateAlarmInfoCtrl()
        {
            if (m_alarmInfoCtrl == null)
            {
                m_alarmInfoCtrl = new AlarmInfoCtrl();
                m_poperContainerForAlarmInfoCtrl = new PoperContainer(m_alarmInfoCtrl);
                m_alarmInfoCtrl.OnClearClickEvent += m_alarmInfoCtrl_OnClearClickEvent;
                m_alarmInfoCtrl.OnCloseClickEvent += m_alarmInfoCtrl_OnCloseClickEvent;
                m_alarmInfoCtrl.OnSirenClickEvent += m_alarmInfoCtrl_OnSirenClickEvent;
            }
        }

        /// <summary>
        /// The alarm setters below share one pattern: create the pop-up if needed, then pass the
        /// container's SiteID with the data. So m_sdkContainer must be set.
        /// </summary>
        public void SetAlarmSensorName(string[] nameList)
        {
            CreateAlarmInfoCtrl();
            m_alarmInfoCtrl.SetAlarmSensorName(m_sdkContainer.SiteID, nameList);
        }

        public void SetCamName(string[] nameList)
        {
            CreateAlarmInfoCtrl();
            m_alarmInfoCtrl.SetCameraName(m_sdkContainer.SiteID, nameList);
        }

        public void IsAllowClearEvent(bool isAllowedClear, bool isAllowedSiren)
        {
            CreateAlarmInfoCtrl();
            m_alarmInfoCtrl.IsAllowClearEvent(m_sdkContainer.SiteID, isAllowedClear, isAllowedSiren);
        }

        /// <summary>
        /// Two event matrices and a per-feature enable array, passed on unchanged with the site ID.
        /// </summary>
        public void UpdateEventStatus(FenriNia.FenriNia.EventMatrix[][] eventMatrix,
            FenriNia.FenriNia.EventMatrix[][] analyticEventMatrix,
                bool[] analyticEventFeatureEnables)
        {
            CreateAlarmInfoCtrl();
            m_alarmInfoCtrl.UpdateEventStatus(m_sdkContainer.SiteID, eventMatrix, analyticEventMatrix, analyticEventFeatureEnables);
        }

        /// <summary>
        /// The pop-up exists only after one of the alarm setters or UpdateEventStatus has run,
        /// since they create it.
        /// </summary>
        public void OsdIconMouseMove(SDKContainer.GarraRexOnScreenIcon iconType)
        {
            // Placed 30 px from the right edge at the same 40 px top margin as the history graph.
            // The icon type is not used for placement.
            m_poperContainerForAlarmInfoCtrl.Show(this, new Point(this.Width - 30, PEOPLE_COUNITNG_HISTORY_TOP_MARGIN));
        }

        public void OsdIconLeave()
        {
            // Like OsdIconMouseMove, this needs the pop-up to exist already.
            m_poperContainerForAlarmInfoCtrl.Hide();
        }

        /// <summary>
        /// Same end-of-drag handling as the left-up handler, but it also clears the dragged flag.
        /// Keep the two in step.
        /// </summary>
        void m_sdkContainer_OnMouseDragDropEvent(object sender, string message,
            long x, long y, int sdkIndex)
        {
            if (m_isRoiMouseDowned || m_isRoiMouseDragged)
            {
                m_isRoiMouseDowned = false;
                // Unlike the left-up handler, the dragged flag is cleared here as well, so the
                // next press starts fresh.
                m_isRoiMouseDragged = false;
                RectangleZoom dr = m_drawingZoomRect;

                if ((dr.Right - dr.Left > 10) && (dr.Bottom - dr.Top) > 10)
                {
                    OverlayROI();

                    CreateROIBtn();

                    int width = btnROILocal.Width + btnROIOthers.Width;
                    int height = btnROILocal.Height;

                    // The same four placement cases as the left-up handler: beside or above the
                    // bottom edge, and at the right corner or at x 0.
                    if (dr.Right - width >= 0 && dr.Bottom + height <= this.Height)
                    {
                        btnROIOthers.Location = new Point(dr.Right - width, dr.Bottom);
                    }
                    else if (dr.Right - width < 0 && dr.Bottom + height <= this.Height)
                    {
                        btnROIOthers.Location = new Point(0, dr.Bottom);
                    }
                    else if (dr.Right - width >= 0 && dr.Bottom + height > this.Height)
                    {
                        btnROIOthers.Location = new Point(dr.Right - width, dr.Bottom - height);
                    }
                    else if (dr.Right - width < 0 && dr.Bottom + height > this.Height)
                    {
                        btnROIOthers.Location = new Point(0, dr.Bottom - height);
                    }

                    btnROILocal.Location = new Point(btnROIOthers.Location.X + btnROIOthers.Width, btnROIOthers.Location.Y);

                    btnROILocal.Visible = true;

                    btnROIOthers.Visible = m_isSupportROI;

                    // While this tile is a source for any slot, the local zoom button stays
                    // disabled and only sharing is offered.
                    btnROILocal.Enabled = !IsROIZoomSrc();

                    m_roiRecActionTimer.Stop();
                    m_roiRecActionTimer.Start();
                }
                else
                {
                    ResetDrawingRoiRect();
                    OverlayROI();
                }
            }

            if (m_mouseDragDropEvent != null)
            {
                m_mouseDragDropEvent(this, message, x, y);
            }
        }

        /// <summary>
        /// A drag leaving the video discards the rectangle being drawn.
        /// </summary>
        void m_sdkContainer_OnMouseDragLeaveEvent(object sender, int sdkIndex)
        {
            if (m_isRoiMouseDowned || m_isRoiMouseDragged)
            {
                // Discards the partial rectangle and both press flags before the redraw.
                ResetDrawingRoiRect();
                m_isRoiMouseDowned = false;
                m_isRoiMouseDragged = false;

                // The redraw removes the partial rectangle. Used slots are drawn again.
                OverlayROI();
            }

            if (m_mouseDragLeaveEvent != null)
            {
                m_mouseDragLeaveEvent(this);
            }
        }

        void m_sdkContainer_OnMouseDragEnterEvent(object sender, string message,
            long x, long y, int sdkIndex)
        {
            // A drag that enters without a valid rectangle press leaves the ROI state alone, so
            // ordinary drags do not draw.
            if (m_isRoiMouseDowned)
            {
                m_isRoiMouseDragged = true;
            }

            if (m_mouseDragEnterEvent != null)
            {
                m_mouseDragEnterEvent(this, message, x, y);
            }
        }

        void m_sdkContainer_OnMouseRightClickEvent(object sender,
            short x, short y, int sdkIndex, short camIndex)
        {
            // Forwarded without the SDK and camera indexes. A right click does not cancel a
            // rectangle.
            if (m_mouseRightClickEvent != null)
            {
                m_mouseRightClickEvent(this, x, y);
            }
        }

        /// <summary>
        /// Counts the used slots, from 0 to 3.
        /// </summary>
        private int GetNumOfZoomRectRatio()
        {
            int count = 0;
            for (int i = 0; i < m_zoomRectRatioUsed.Length; i++)
            {
                if (m_zoomRectRatioUsed[i])
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Returns the lowest unused slot, or -1 when all three are used. Example: slots used
        /// {true, false, true} gives 1.
        /// </summary>
        private int GetFirstFreeZoomRectRatioIndex()
        {
            for (int i = 0; i < m_zoomRectRatioUsed.Length; i++)
            {
                if (!m_zoomRectRatioUsed[i])
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Starts a rectangle only when all of these hold: no DPTZ, a Tvt SDK container, no
        /// rectangle zoom, and fewer than 3 used slots. So GetFirstFreeZoomRectRatioIndex cannot
        /// return -1 here. The press must be strictly right of and below the letterbox offset. With
        /// no offset, a click at x 0 or y 0 does not start one.
        /// </summary>
        void m_sdkContainer_OnMouseLeftClickEvent(object sender,
            short x, short y, int sdkIndex, short camIndex)
        {
            // Listeners are told before any rectangle state changes.
            if (m_mouseLeftClickEvent != null)
            {
                m_mouseLeftClickEvent(this, x, y);
            }

            if (!m_isDPtzEnabled
                && m_sdkContainer.SDKType == SDKContainer.Type.TvtSdk && !m_isZoomInRect
                && GetNumOfZoomRectRatio() < MAX_NUM_OF_ROI_PER_CAM)
            {
                int videoXToScreen = 0;
                int videoYToScreen = 0;
                int videoW = 0;
                int videoH = 0;
                GetVideoSize(ref videoXToScreen, ref videoYToScreen, ref videoW, ref videoH);

                if (x > videoXToScreen && y > videoYToScreen)
                {
                    m_isRoiMouseDowned = true;
                    // Hides the buttons from an earlier rectangle whose 1.5 s window has not ended
                    // yet.
                    if(btnROILocal!=null)
                    {
                        btnROILocal.Visible = false;
                        btnROIOthers.Visible = false;
                    }

                    m_roiMousedDownedRectIdx = GetFirstFreeZoomRectRatioIndex();

                    // Only the top-left corner is set here. The move handler fills in Right and
                    // Bottom.
                    m_drawingZoomRect.Left = x;
                    m_drawingZoomRect.Top = y;
                }
            }
        }

        void m_sdkContainer_OnMouseLeftDoubleClickEvent(object sender,
            short x, short y, int sdkIndex, short camIndex)
        {
            // Forwarded without the SDK and camera indexes. Double clicks do not affect rectangle
            // drawing.
            if (m_mouseLeftDoubleClickEvent != null)
            {
                m_mouseLeftDoubleClickEvent(this, x, y);
            }
        }

        /// <summary>
        /// Adds the given button as a child control. The caller's reference is not reassigned.
        /// </summary>
        public void PutButtonForTesting(ref Button button)
        {
            this.Controls.Add(button);
        }

        /// <summary>
        /// A spot tile keeps its spot border colour, so selection and error colouring are skipped
        /// for it.
        /// </summary>
        public void SetSelected(bool selected)
        {
            if (m_isSpot)
            {
                return;
            }
            if (selected)
            {
                // Yellow marks the selected tile. Unselected tiles return to DimGray.
                SetBorderPanelColor(Color.Yellow);
            }
            else
            {
                SetBorderPanelColor(Color.DimGray);
            }
        }

        private System.Windows.Forms.CheckBox checkBoxSequentialStop;

        void CreateCheckBoxSequentialStop()
        {
            if (checkBoxSequentialStop == null)
            {
                checkBoxSequentialStop = new System.Windows.Forms.CheckBox();
                // 
                // checkBoxSequentialStop
                // 
                this.checkBoxSequentialStop.Appearance = System.Windows.Forms.Appearance.Button;
                // With AutoCheck off, clicking does not toggle Checked.
                // checkBoxSequentialStop_Click sets it to match the flag.
                this.checkBoxSequentialStop.AutoCheck = false;
                this.checkBoxSequentialStop.BackColor = System.Drawing.SystemColors.Control;
                this.checkBoxSequentialStop.BackgroundImage = global::VV.Properties.Resources._1245750749_mail_delete_small;
                this.checkBoxSequentialStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                this.checkBoxSequentialStop.Location = new System.Drawing.Point(1, 122);
                this.checkBoxSequentialStop.Margin = new System.Windows.Forms.Padding(0);
                this.checkBoxSequentialStop.Name = "checkBoxSequentialStop";
                this.checkBoxSequentialStop.Size = new System.Drawing.Size(20, 20);
                this.checkBoxSequentialStop.TabIndex = 11;
                this.checkBoxSequentialStop.UseVisualStyleBackColor = false;
                this.checkBoxSequentialStop.Visible = false;
                // Click drives the state and CheckedChanged drives the colour, so setting Checked
                // from code also updates the colour.
                this.checkBoxSequentialStop.Click += new System.EventHandler(this.checkBoxSequentialStop_Click);
                this.checkBoxSequentialStop.CheckedChanged += new System.EventHandler(this.checkBoxSequentialStop_CheckedChanged);

                this.Controls.Add(checkBoxSequentialStop);
                checkBoxSequentialStop.BringToFront();
            }
        }

        private bool m_isSpot;
        /// <summary>
        /// Border colour for spot tiles. While m_isSpot is set, selection and error colouring leave
        /// it alone.
        /// </summary>
        public static Color DEFAULT_SPOT_COLOR = Color.FromArgb(126, 82, 240);
        /// <summary>
        /// Both branches apply the same padding and button positions. They differ only in the
        /// border colour and in clearing the temporary sequential stop.
        /// </summary>
        public void SetIsSpot(bool isSpot)
        {
            m_isSpot = isSpot;
            if (isSpot)
            {
                // The sequential-stop toggle is created only for spot tiles. For others it is only
                // hidden, if it exists.
                CreateCheckBoxSequentialStop();
            }
            if (checkBoxSequentialStop != null)
            {
                checkBoxSequentialStop.Visible = isSpot;
            }

            if (isSpot)
            {
                this.Padding = new Padding(2,2,2,2);
                this.btnPtzPanel.Location = new System.Drawing.Point(1, 62);
                if (btnAPTZ != null)
                {
                    this.btnAPTZ.Location = new System.Drawing.Point(1, APTZ_POSTION);
                }
                // SetBorderPanelColor does not check m_isSpot, so the spot colour is applied here
                // even though SetSelected would skip it.
                SetBorderPanelColor(DEFAULT_SPOT_COLOR);
            }
            else
            {
                // Leaving spot mode drops any temporary sequential stop, so a reused tile does not
                // keep it.
                SetIsStopSequentialTemp(false);

                this.Padding = new Padding(2, 2, 2, 2);
                this.btnPtzPanel.Location = new System.Drawing.Point(1, 62);
                if (btnAPTZ != null)
                {
                    this.btnAPTZ.Location = new System.Drawing.Point(1, APTZ_POSTION);
                }
                SetBorderPanelColor(Color.DimGray);
            }
        }

        /// <summary>
        /// Red marks an error. Clearing the error returns to DimGray even if the tile is selected.
        /// </summary>
        public void SetConnectionError(bool isError)
        {
            if (m_isSpot)
            {
                return;
            }
            if (isError)
            {
                SetBorderPanelColor(Color.Red);
            }
            else
            {
                SetBorderPanelColor(Color.DimGray);
            }
        }

        public void SetDragged(bool dragged)
        {
            if (m_isSpot)
            {
                return;
            }
        }

        /// <summary>
        /// m_isReady gates resize handling. m_isSpotControlEnabled is the spot-control toggle,
        /// changed by the spot button or SetSpotControlIconStatus.
        /// </summary>
        private bool m_isReady, m_isSpotControlEnabled;

        public void SetIsReady(bool isReady)
        {
            m_isReady = isReady;
        }

        private void btnSpotControl_Click(object sender, EventArgs e)
        {
            // Toggles spot control locally. Turning it on also switches DPTZ off through
            // UpdateSpotControlGUI.
            m_isSpotControlEnabled = !m_isSpotControlEnabled;
            UpdateSpotControlGUI();
        }

        /// <summary>
        /// Runs the DPTZ click first when DPTZ is on. Then it raises the PTZ event with icon index
        /// 2.
        /// </summary>
        private void btnAPTZ_Click(object sender, EventArgs e)
        {
            if (m_isDPtzEnabled)
            {
                // m_isPTZEnabled is cleared around the call so btnDPTZ_Click does not call back
                // into this handler. It is restored afterwards.
                bool isPTZEnabled = m_isPTZEnabled;
                m_isPTZEnabled = false;
                // DPTZ is on at this point, so this click toggles it off and raises the DPTZ event
                // with the off index.
                btnDPTZ_Click(this, null);
                m_isPTZEnabled = isPTZEnabled;
            }
            if (m_ptzClickEvent != null)
            {
                m_ptzClickEvent(this, m_sdkContainer.SDKIndex
                    , (short)m_sdkContainer.CamIndex, 2);
            }
        }

        /// <summary>
        /// Both fields are set before marshalling. The UI thread shows the latest values at the
        /// time it runs.
        /// </summary>
        public void SetDisplayMessage(bool enabled, string message)
        {
            // BeginInvoke returns at once, so a caller on another thread does not wait for the
            // label to change.
            m_enableDisplayMessage = enabled;
            m_displayMessage = message;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(SetDisplayMessageInMainThread));
            }
            else
            {
                SetDisplayMessageInMainThread();
            }
        }

        private string m_displayMessage = "";

        private Label gradientCaptionStatus;

        void CreateDisplayMessage()
        {
            if (gradientCaptionStatus==null)
            {
                gradientCaptionStatus = new Label();

                // gradientCaptionStatus
                // 
                this.gradientCaptionStatus.BackColor = System.Drawing.Color.Lime;
                // Dock Bottom overrides the Location and width set below. The label spans the
                // bottom of the tile.
                this.gradientCaptionStatus.Dock = DockStyle.Bottom;
                this.gradientCaptionStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                this.gradientCaptionStatus.ForeColor = System.Drawing.SystemColors.ControlText;
                this.gradientCaptionStatus.Location = new System.Drawing.Point(0, OVERLAY_IMAGE_HEIGHT_16_TO_9);
                this.gradientCaptionStatus.Name = "gradientCaptionStatus";
                this.gradientCaptionStatus.Size = new System.Drawing.Size(418, 30);
                this.gradientCaptionStatus.TabIndex = 2;
                // The translated starting text is replaced on the first
                // SetDisplayMessageInMainThread.
                this.gradientCaptionStatus.Text = LangTranslationLib.LangTranslator.Translate("Connecting...");
                this.gradientCaptionStatus.Visible = false;

                this.Controls.Add(gradientCaptionStatus);
                gradientCaptionStatus.BringToFront();
            }
        }

        /// <summary>
        /// The label is created only when a message is to be shown, so a hide request never creates
        /// it.
        /// </summary>
        void SetDisplayMessageInMainThread()
        {
            if (m_enableDisplayMessage)
            {
                CreateDisplayMessage();
            }
            if (gradientCaptionStatus != null)
            {
                gradientCaptionStatus.Visible = m_enableDisplayMessage;
                // The text is updated even while hidden, so the next show starts with the latest
                // message.
                gradientCaptionStatus.Text = m_displayMessage;
            }
        }

        private void btnPtzPanel_Click(object sender, EventArgs e)
        {
            if (m_ptzPanelClickEvent != null)
            {
                // The camera index is narrowed to short for the event, like the other PTZ events.
                m_ptzPanelClickEvent(this, m_sdkContainer.SDKIndex,
                    (short)m_sdkContainer.CamIndex);
            }
        }

        private void m_flowLayoutPanelPtzControl_MouseMove(object sender, MouseEventArgs e)
        {

            // Resizes before showing, so the strip fits the current tile width while hovered.
            CalculatePtzControlSize();
            if (m_flowLayoutPanelPtzControl != null)
            {
                m_flowLayoutPanelPtzControl.Visible = true;
            }
        }

        /// <summary>
        /// Lays out the preset strip by control width. At 480 px or more it is a full-width bar 26
        /// high. From 240 to 479 px it takes the bottom-left third of the width, 50 high. Below 240
        /// px it is a third of the width and height, or height 0 when it would reach btnAPTZ.
        /// Example: at height 150 with btnAPTZ at 42+20, a 50 px strip starts at 100 and fits.
        /// </summary>
        void CalculatePtzControlSize()
        {

            if (m_flowLayoutPanelPtzControl != null)
            {
                // Dock None lets the manual bounds below take effect. The strip was created docked
                // at the bottom.
                m_flowLayoutPanelPtzControl.Dock = DockStyle.None;
                // The 480 px threshold reuses OVERLAY_IMAGE_HEIGHT_4_TO_3 as a width limit.
                if (this.Width >= OVERLAY_IMAGE_HEIGHT_4_TO_3)
                {
                    m_flowLayoutPanelPtzControl.Height = 26;
                    m_flowLayoutPanelPtzControl.Width = this.Width;
                    m_flowLayoutPanelPtzControl.Left = 0;
                    m_flowLayoutPanelPtzControl.Top = this.Height - m_flowLayoutPanelPtzControl.Height;
                }
                else if (this.Width >= 240)
                {
                    m_flowLayoutPanelPtzControl.Height = 50;
                    // Example: a 300 px wide tile gets a 100 px wide, 50 px high strip at its
                    // bottom-left corner.
                    m_flowLayoutPanelPtzControl.Width = this.Width/3;
                    m_flowLayoutPanelPtzControl.Left = 0;
                    m_flowLayoutPanelPtzControl.Top = this.Height - m_flowLayoutPanelPtzControl.Height;
                }
                else
                {
                    // Without btnAPTZ the narrow case leaves the strip's earlier bounds unchanged.
                    if (btnAPTZ != null)
                    {
                        if (this.Height - ((this.Height / 3)) < btnAPTZ.Top + btnAPTZ.Height)
                        {
                            m_flowLayoutPanelPtzControl.Height = 0;
                            return;
                        }
                        m_flowLayoutPanelPtzControl.Height = this.Height / 3;
                        m_flowLayoutPanelPtzControl.Width = this.Width/3;
                        m_flowLayoutPanelPtzControl.Left = 0;
                        m_flowLayoutPanelPtzControl.Top = this.Height - m_flowLayoutPanelPtzControl.Height;
                    }
                }
            }
        }

        System.Windows.Forms.Button[] m_ptzControlBtnList;
        /// <summary>
        /// The preset strip holds the icon and 16 buttons numbered 1–16. The strip is created on
        /// the first pass of the loop.
        /// </summary>
        void CreatePtzControl()
        {
            // Runs once: the null test on the array guards all 16 buttons.
            if (m_ptzControlBtnList == null)
            {
                { 
                m_ptzControlBtnList = new System.Windows.Forms.Button[16];
                for (int j = 0; j < m_ptzControlBtnList.Length; j++)
                {
                    m_ptzControlBtnList[j] = new System.Windows.Forms.Button();
                    m_ptzControlBtnList[j].Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    // FlowLayoutPanel places its children itself, so this Location is replaced by
                    // the flow order. The margins 2 px left and top set the spacing.
                    m_ptzControlBtnList[j].Location = new System.Drawing.Point(2, 2);
                    m_ptzControlBtnList[j].Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
                    m_ptzControlBtnList[j].Name = "btnPtzControl" + (j + 1).ToString();
                    // 28 x 20 px each. At 480 px or more, about 15 fit per row after the 20 px
                    // icon.
                    m_ptzControlBtnList[j].Size = new System.Drawing.Size(PTZ_BUTTON_WIDTH, 20);
                    m_ptzControlBtnList[j].TabIndex = 0;
                    m_ptzControlBtnList[j].Text = (j + 1).ToString();
                    m_ptzControlBtnList[j].UseVisualStyleBackColor = true;
                    // Hovering any preset button keeps the strip visible, like hovering the strip
                    // itself.
                    m_ptzControlBtnList[j].MouseMove += new System.Windows.Forms.MouseEventHandler(m_flowLayoutPanelPtzControl_MouseMove);
                    // All 16 share one click handler, which finds the index from the sender.
                    m_ptzControlBtnList[j].Click += new System.EventHandler(m_ptzControlBtnList_Click);

                    CreateFlowLayoutPanelPtzControl();
                    m_flowLayoutPanelPtzControl.Controls.Add(m_ptzControlBtnList[j]);
                }
            }
            }
        }
        const int PTZ_BUTTON_WIDTH = 28;
        const int PTZ_BUTTON_HEIGHT = 20;
        const int MAX_NUM_OF_PTZ_BUTTON = 16;
        /// <summary>
        /// Preset numbers sent are 1-based: the first of the 16 buttons sends preset 1.
        /// </summary>
        private void m_ptzControlBtnList_Click(object sender, EventArgs e)
        {
            // Finds the sender's index by reference. A click from any other control sends nothing.
            for (short i = 0; i < m_ptzControlBtnList.Length; i++)
            {
                if ((Object)sender == m_ptzControlBtnList[i])
                {
                    if (m_ptzPresetControlBtnClickEvent != null)
                    {
                        m_ptzPresetControlBtnClickEvent(this, m_sdkContainer.SDKIndex, (short)(i + 1));
                    }
                    break;
                }
            }
        }

        System.Windows.Forms.PictureBox pictureBoxPtzIcon;

        /// <summary>
        /// Press state for display-module panning. It is separate from the rectangle press flag.
        /// </summary>
        bool m_isMouseDowned;
        /// <summary>
        /// -9999 lies far from any real coordinate, so the first move counts as a change.
        /// </summary>
        private int m_lastX = -9999;
        private int m_lastY = -9999;
        /// <summary>
        /// Panning reference point. Each pan step moves it to the latest position.
        /// </summary>
        private int m_lastClickX = -9999;
        private int m_lastClickY = -9999;
        /// <summary>
        /// Subscribes on every non-null call, so calling twice with the same manager adds each
        /// handler twice.
        /// </summary>
        public void SetVideoAnalysticManager(VideoAnalyticsManager videoAnalysticManager)
        {
            m_videoAnalysticManager = videoAnalysticManager;
            if (m_videoAnalysticManager != null)
            {
                m_videoAnalysticManager.OnRealTimeMinCountStatReceivedEvent += m_videoAnalysticManager_OnRealTimeMinCountStatReceivedEvent;
                m_videoAnalysticManager.OnRealTimeSecCountStatReceivedEvent += m_videoAnalysticManager_OnRealTimeSecCountStatReceivedEvent;
                m_videoAnalysticManager.OnRealTimeResultEvent += m_videoAnalysticManager_OnRealTimeResultEvent;
            }
        }

        /// <summary>
        /// Needs m_siteTreeViewManager and m_sdkContainer set. The site object found is
        /// dereferenced directly.
        /// </summary>
        private String getCurSerial() {
            return m_siteTreeViewManager.GetSiteObjectBySiteID(m_sdkContainer.SiteID).Serial_Num;
        }

        private int getCurCamId()
        {
            // Camera index of the container, compared with the analytic site's camera ID.
            return m_sdkContainer.CamIndex;
        }

        /// <summary>
        /// Draws only when analytic drawing applies and the result's serial and camera match this
        /// tile. Any exception is logged, not rethrown.
        /// </summary>
        void m_videoAnalysticManager_OnRealTimeResultEvent(object sender, int engId, ResultCollection result)
        {
            try
            {
                // A negative engine ID is ignored without any lookup.
                if (engId >= 0)
                {
                    SiteInfoItem siteInfoItem = m_videoAnalysticManager.GetSiteInfoItemByEngID(engId);
                    bool isAnalyticDraw = this.isAnalyticDraw();

                    if (isAnalyticDraw && siteInfoItem != null
                            && m_siteTreeViewManager != null
                            && m_sdkContainer != null
                            && m_siteTreeViewManager != null
                            && !string.IsNullOrEmpty(m_sdkContainer.SiteID)
                            && m_siteTreeViewManager.GetSiteObjectBySiteID(m_sdkContainer.SiteID).Serial_Num != null
                            && siteInfoItem.mSerial == m_siteTreeViewManager.GetSiteObjectBySiteID(m_sdkContainer.SiteID).Serial_Num
                            && siteInfoItem.mCamId == m_sdkContainer.CamIndex)
                    {
                        // updateAnalyticOverlay takes the same lock itself. The nested lock below
                        // is allowed because Monitor is re-entrant.
                        updateAnalyticOverlay(result);
                        lock (m_lockUDPOjbect)
                        {
                            DisplayOverLay();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// A tile with an empty SiteID has no site to match, so stats are ignored. An empty list
        /// leaves the graph as it was. Unlike the per-minute update, this path passes the flashing
        /// flag.
        /// </summary>
        void m_videoAnalysticManager_OnRealTimeSecCountStatReceivedEvent(SiteInfoItem siteInfoItem, List<CountStatCollection> countStatCollection)
        {
            try
            {
                if ((m_sdkContainer != null && m_sdkContainer.SiteID == ""))
                {
                    return;
                }

                if (m_siteTreeViewManager.GetSiteObjectBySiteID(m_sdkContainer.SiteID).Serial_Num == siteInfoItem.mSerial
                        && m_sdkContainer.CamIndex == siteInfoItem.mCamId)
                {
                    if (countStatCollection.Count > 0)
                    {
                        // Replaces the tile's cache with the manager's cached list for this serial
                        // and camera, which the resize tick redraws later.
                        m_countStatCollectionInHistory = m_videoAnalysticManager.GetRealTimeCachedResult(new VideoAnalyticsManager.VideoAnalysticReportKey(siteInfoItem.mSerial, siteInfoItem.mCamId));
                        AddPeopleCountingHistoryGraphToOverLay(m_countStatCollectionInHistory, false, m_isFlashingPeopleCountingHistoryLastData);
                        // Pushes the new graph at once. The history layer is replaced, not added
                        // to.
                        DisplayOverLay();
                    }
                }
            }
            catch (Exception e)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// Always redraws from the cache for a matching site and camera, without flashing.
        /// </summary>
        void m_videoAnalysticManager_OnRealTimeMinCountStatReceivedEvent(SiteInfoItem siteInfoItem, List<CountStatCollection> countStatCollection)
        {
            try
            {
                if ((m_sdkContainer != null && m_sdkContainer.SiteID == ""))
                {
                    return;
                }

                if (m_siteTreeViewManager.GetSiteObjectBySiteID(m_sdkContainer.SiteID).Serial_Num == siteInfoItem.mSerial
                        && m_sdkContainer.CamIndex == siteInfoItem.mCamId)
                {

                    // Reloads the cache even for an empty list, unlike the per-second handler.
                    m_countStatCollectionInHistory = m_videoAnalysticManager.GetRealTimeCachedResult(new VideoAnalyticsManager.VideoAnalysticReportKey(siteInfoItem.mSerial, siteInfoItem.mCamId));
                    AddPeopleCountingHistoryGraphToOverLay(m_countStatCollectionInHistory, false, false);
                    DisplayOverLay();
                }
            }
            catch (Exception e)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// Maps the tile's SiteID and camera to an engine ID, then to the site info item. Callers
        /// treat null as no analytics for this camera.
        /// </summary>
        SiteInfoItem GetSiteInfoItemInPeopleCounting()
        {
            SiteInfoItem siteInfoItem = m_videoAnalysticManager.GetSiteInfoItemByEngID(
                        m_videoAnalysticManager.GetEngIDBySiteInfo(m_sdkContainer.SiteID, m_sdkContainer.CamIndex));
            return siteInfoItem;
        }



        /// <summary>
        /// Maps a rectangle given in overlay pixels to screen pixels using the same letterbox rules
        /// as GetVideoSize, then hit-tests the mouse. Example: a 640x480 overlay on a 418x390 panel
        /// gives a 418x313 video at y offset 38, so overlay X 320 lands at screen X 209. Any
        /// exception is logged and treated as a miss.
        /// </summary>
        private bool IsMousePositionOnObjectInOverlay(int mouseX,int mouseY,Rectangle objectRect, short overlayImageW, short overlayImageH)
        {
            try
            {
                // Uses the given overlay size rather than GetOverlayImageResolution, so the caller
                // decides which overlay the rectangle belongs to.
                double ratio = (double)overlayImageW / (double)overlayImageH;
                int videoXToScreen = 0;
                int videoYToScreen = 0;
                int videoW = 0;
                int videoH = 0;
                videoW = (int)(this.Height * ratio);
                if (videoW <= this.Width)
                {
                    videoH = this.Height;
                    videoXToScreen = (this.Width - videoW) / 2;
                }
                else
                {
                    videoW = this.Width;
                    videoH = (int)((double)this.Width / ratio);
                    videoYToScreen = (this.Height - videoH) / 2;
                }

                // Left and top edges are scaled first. Width and height come from the scaled right
                // and bottom edges, so the two truncations do not add up.
                int x = (int)((double)videoW * ((double)objectRect.X / (double)overlayImageW) + videoXToScreen);
                int y = (int)((double)videoH * ((double)objectRect.Y / (double)overlayImageH) + videoYToScreen);
                int w = (int)((double)videoW * ((double)(objectRect.X + objectRect.Width) / (double)overlayImageW) + videoXToScreen - x);
                int h = (int)((double)videoH * ((double)(objectRect.Y + objectRect.Height) / (double)overlayImageH) + videoYToScreen - y);

                Rectangle matchRect = new Rectangle(x, y, w, h);
                // Rectangle.Contains includes the left and top edges and excludes the right and
                // bottom ones.
                if (matchRect.Contains(new Point(mouseX, mouseY)))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
            return false;
        }

        /// <summary>
        /// Renders the people-counting bar graph into a full overlay-sized bitmap at the top right:
        /// x = overlay width - 200, y = 40. The result replaces the PeopleCountingHistory layer. It
        /// does nothing while the history view is off. The caller still has to call DisplayOverLay.
        /// </summary>
        public void AddPeopleCountingHistoryGraphToOverLay(List<CountStatCollection> dataListIn, bool isHighlighted, bool isFlashingLastData)
        {
            if (m_isShowPeopleCountingHistory == false)
            {
                return;
            }

            short overlayImageW = 0;
            short overlayImageH = 0;
            // The graph's position depends on the overlay width: 440 for both the 640x480 and
            // 640x360 overlays.
            GetOverlayImageResolution(ref overlayImageW, ref overlayImageH);

            // false selects bar cells and true a line graph. The bar branch is the one that runs.
            bool showInLine = false;
            // Number of cells drawn. Bars and lines both read the first 10 items of the summed
            // collection.
            int maxCellNumber = 10;

            // Starts at the largest 16-bit value so any real count lowers it. The axis ignores it
            // anyway, since minCount is reset to 0 below.
            uint minCount = 65535;
            uint maxCount = 0;
            uint countRange = 0;
            uint averageCount = 0;

            // Counts the non-zero in and out values separately, so the average is taken over
            // active values only.
            uint averageCountTotalTime = 0;

            // Works on a copy of the first collection, so summing the other collections into it
            // never changes the caller's cached data.
            List<CountStatCollection> dataList = new List<CountStatCollection>();
            if (dataListIn != null && dataListIn.Count > 0)
            {
                #region copy
                CountStatCollection statCopy = new CountStatCollection();
                CountStatItem statItem = new CountStatItem();
                // Header fields are copied as they are. Only the items are summed below.
                statCopy.mBeginTime = dataListIn[0].mBeginTime;
                statCopy.mEndTime = dataListIn[0].mEndTime;
                statCopy.mId = dataListIn[0].mId;
                statCopy.mType = dataListIn[0].mType;
                statCopy.mItems = new List<CountStatItem>();
                for (int i = 0; i < dataListIn[0].mItems.Count; i++)
                {
                    statItem.mCountIn = dataListIn[0].mItems[i].mCountIn;
                    statItem.mCountOut = dataListIn[0].mItems[i].mCountOut;
                    statItem.mState = dataListIn[0].mItems[i].mState;
                    statCopy.mItems.Add(statItem);
                }
                dataList.Add(statCopy);
                #endregion
            }

            if (dataListIn != null && dataListIn.Count > 0)
            {
                #region Average From One Item
                // Adds every later collection item by item into the copy. Each later collection
                // must have no more items than the first, or the index into dataList[0] fails.
                for (int i = 1; i < dataListIn.Count; i++)
                {
                    for (int j = 0; j < dataListIn[i].mItems.Count; j++)
                    {
                        CountStatItem tmpCountStatItem = dataList[0].mItems[j];
                        tmpCountStatItem.mCountIn += dataListIn[i].mItems[j].mCountIn;
                        tmpCountStatItem.mCountOut += dataListIn[i].mItems[j].mCountOut;
                        dataList[0].mItems[j] = tmpCountStatItem;
                    }
                }

                // The scale top is the larger of the highest in/out value and twice the average of
                // the non-zero values. Example: values with a maximum of 8 whose 8 non-zero
                // entries total 40 average 5, so the top becomes 10. With a maximum of 12 the top
                // stays 12.
                int calTgtId = 0;
                // Sum of all in and out values in the summed collection, used for the average.
                uint totalCount = 0;
                for (int j = 0; j < dataList[calTgtId].mItems.Count; j++)
                {
                    totalCount += dataList[calTgtId].mItems[j].mCountIn;
                    totalCount += dataList[calTgtId].mItems[j].mCountOut;
                    if (dataList[calTgtId].mItems[j].mCountIn != 0)
                    {
                        averageCountTotalTime++;
                    }
                    if (dataList[calTgtId].mItems[j].mCountOut != 0)
                    {
                        averageCountTotalTime++;
                    }
                    if (dataList[calTgtId].mItems[j].mCountIn < minCount)
                    {
                        minCount = dataList[calTgtId].mItems[j].mCountIn;
                    }
                    if (dataList[calTgtId].mItems[j].mCountIn > maxCount)
                    {
                        maxCount = dataList[calTgtId].mItems[j].mCountIn;
                    }

                    if (dataList[calTgtId].mItems[j].mCountOut < minCount)
                    {
                        minCount = dataList[calTgtId].mItems[j].mCountOut;
                    }
                    if (dataList[calTgtId].mItems[j].mCountOut > maxCount)
                    {
                        maxCount = dataList[calTgtId].mItems[j].mCountOut;
                    }
                }

                // Integer division. Example: 41 over 8 non-zero values gives 5.
                if(averageCountTotalTime>0)
                averageCount = totalCount / averageCountTotalTime;

                // Doubling the average keeps a single spike from flattening the other bars.
                if (averageCount * 2 > maxCount)
                {
                    maxCount = averageCount*2;
                    minCount = 0;
                }
                #endregion
            }
            else
            {
                // With no data the range becomes 10 below, so the empty graph still draws its
                // axes.
                minCount = 0;
                maxCount = 0;
                countRange = 0;
            }

            // The axis always starts at 0. A range of 0 (no data, or all zeros) becomes 10 so the
            // bar scale never divides by zero.
            minCount = 0;
            // The range is just the top, since the minimum is 0.
            countRange = maxCount - minCount;
            if (countRange == 0)
                countRange = 10;
            // Geometry in overlay pixels: 5 px inner border, 3 px gap before each cell, and 8 px
            // per bar.
            int borderLength = 5;
            int vAxisLen = 3;
            Color inColor = Color.Green;
            Color outColor = Color.Blue;
            int offset = 0;
            int width = 0;
            int height = 0;
            width = PEOPLE_COUNTING_HISTORY_WIDTH;
            height = PEOPLE_COUNTING_HISTORY_HEIGHT;

            int penThickness = 4;
            int cellLength = 8;

            int firstCellHeight;


            // Right-aligned: 640 - 200 = 440 for both overlay heights.
            int x = overlayImageW - width;
            int y = PEOPLE_COUNITNG_HISTORY_TOP_MARGIN;
            // Plot height is 75 - 2*5 = 65 px.
            firstCellHeight = height - borderLength - borderLength;

            // A full overlay-sized bitmap, transparent outside the drawn box, so it lines up with
            // the other layers when composited.
            Bitmap bitmap = new Bitmap(overlayImageW, overlayImageH);
            // Semi-transparent yellow 4 px pen for both axes.
            Pen p = new Pen(Color.FromArgb(180, Color.Yellow), penThickness);

            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The highlight fills the whole 200x75 box behind the axes.
                if (isHighlighted)
                {
                    g.FillRectangle(new SolidBrush(Color.FromArgb(90, Color.Yellow)), x, y ,width, height);
                }

                // The vertical axis runs up from the bottom-left corner with an arrowhead at its
                // top. The horizontal axis runs right from the same corner.
                p.StartCap = LineCap.Round;
                p.EndCap = LineCap.ArrowAnchor;
                g.DrawLine(p, new Point(x + borderLength, y + height - borderLength), new Point(x + borderLength, y + borderLength));

                g.DrawLine(p, new Point(x + borderLength, y + height - borderLength), new Point(x + width - borderLength, y + height - borderLength));

                int startX, startY, endX, endY, barHeight;

                if (dataList != null && dataList.Count > 0)
                {
                    if (showInLine == false)
                    {
                        // Alpha 180 lets the video show through the bars.
                        SolidBrush allInBrush = new SolidBrush(Color.FromArgb(180, inColor));
                        SolidBrush allOutBrush = new SolidBrush(Color.FromArgb(180, outColor));

                        // Draws exactly 10 cells, so the first collection must hold at least 10
                        // items. Each cell is a 3 px gap plus an 8 px in-bar and an 8 px out-bar,
                        // 19 px in all. The last cell starts at x + 5 + 3 + 171 = x + 179 and ends
                        // at x + 195, inside the 200 px box.
                        for (int idx = 0; idx < maxCellNumber; idx++)
                        {
                            if (idx + 1 == maxCellNumber)
                            {
                                // When flashing is requested, the last cell's brushes are fully
                                // transparent. Alternating calls therefore make the newest value
                                // blink.
                                if (isFlashingLastData)
                                {
                                    allInBrush = new SolidBrush(Color.FromArgb(0, inColor));
                                    allOutBrush = new SolidBrush(Color.FromArgb(0, outColor));
                                }
                            }

                            // Example: cell 0 starts at x + 8, which is 448 on the overlay, and
                            // cell 1 at x + 27.
                            startX = x + borderLength + vAxisLen + (vAxisLen + cellLength * 2) * idx;
                            // Bar height is count * 65 / range, capped at 65. Example: count 6
                            // with range 12 gives 32 px, drawn upward from the baseline.
                            barHeight = (int)((double)dataList[0].mItems[idx].mCountIn * ((double)firstCellHeight / (double)countRange));

                            if (barHeight > firstCellHeight)
                                barHeight = firstCellHeight;

                            // Bars grow up from the baseline. Example: a 32 px bar starts at 40 +
                            // 5 + 33 = 78.
                            startY = y + borderLength + (firstCellHeight - barHeight);
                            g.FillRectangle(allInBrush, startX, startY, cellLength, barHeight);


                            // The out bar sits directly right of the in bar, 8 px further along.
                            startX = x + borderLength + vAxisLen + (vAxisLen + cellLength * 2) * idx + cellLength;
                            barHeight = (int)((double)dataList[0].mItems[idx].mCountOut * ((double)firstCellHeight / (double)countRange));
                            if (barHeight > firstCellHeight)
                                barHeight = firstCellHeight;

                            startY = y + borderLength + (firstCellHeight - barHeight);
                            g.FillRectangle(allOutBrush, startX, startY, cellLength, barHeight);
                        }
                    }
                    else
                    {
                        // Line mode joins consecutive in values and consecutive out values with 9
                        // segments across the first 10 items.
                        Pen pIn = new Pen(Color.FromArgb(180, inColor), penThickness);
                        pIn.StartCap = LineCap.Round;
                        pIn.EndCap = LineCap.Round;
                        Pen pOut = new Pen(Color.FromArgb(180, outColor), penThickness);
                        pOut.StartCap = LineCap.Round;
                        pOut.EndCap = LineCap.Round;

                        for (int idx = 1; idx < maxCellNumber; idx++)
                        {
                            startX = x + borderLength + vAxisLen + (vAxisLen + cellLength * 2) * (idx - 1);
                            startY = (int)((double)dataList[0].mItems[idx - 1].mCountIn * ((double)firstCellHeight / (double)countRange));
                            startY = y + borderLength + (firstCellHeight - startY);
                            endX = x + borderLength + vAxisLen + (vAxisLen + cellLength * 2) * idx;
                            endY = (int)((double)dataList[0].mItems[idx].mCountIn * ((double)firstCellHeight / (double)countRange));
                            endY = y + borderLength + (firstCellHeight - endY);
                            g.DrawLine(pIn, startX, startY, endX, endY);


                            startX = x + borderLength + vAxisLen + (vAxisLen + cellLength * 2) * (idx - 1);
                            startY = (int)((double)dataList[0].mItems[idx - 1].mCountOut * ((double)firstCellHeight / (double)countRange));
                            startY = y + borderLength + (firstCellHeight - startY);
                            endX = x + borderLength + vAxisLen + (vAxisLen + cellLength * 2) * idx;
                            endY = (int)((double)dataList[0].mItems[idx].mCountOut * ((double)firstCellHeight / (double)countRange));
                            endY = y + borderLength + (firstCellHeight - endY);
                            g.DrawLine(pOut, startX, startY, endX, endY);
                        }
                    }
                }
            }
            // Replaces the history layer. Drawing the new bitmap is left to the caller's
            // DisplayOverLay.
            m_frameOverlayManager.AddBitmapToOverLayBitMapTable(FrameOverLayManager.OverLayBitMapTypes.PeopleCountingHistory, bitmap);
        }

        /// <summary>
        /// Redraws the counting lines and restarts the 20 s (20,000 ms) timer that removes them.
        /// Each call extends the display. The lock is re-entrant, so callers already holding
        /// m_lockUDPOjbect can call this. With an empty SiteID only the timer is restarted.
        /// </summary>
        private void AddPeopleCountingLineToOverLay()
        {
            lock (m_lockUDPOjbect)
            {
                if (m_isShowPeopleCountingLine == false)
                {
                    return;
                }

                // updateAnalyticOverlay needs a site to resolve the serial, so it is skipped for
                // an empty SiteID.
                if (m_sdkContainer.SiteID != "")
                    updateAnalyticOverlay(null);

                if (m_showPeopleCountingLineTimeOutTimer == null)
                {
                    m_showPeopleCountingLineTimeOutTimer = new System.Windows.Forms.Timer();
                    m_showPeopleCountingLineTimeOutTimer.Interval =
                        (int)(DEFAULT_SHOW_PEOPLE_COUNTING_LINE_TIME_IN_SECOND * 1000f);
                    m_showPeopleCountingLineTimeOutTimer.Stop();
                    m_showPeopleCountingLineTimeOutTimer.Tick += new EventHandler(
                        m_showPeopleCountingLineTimeOutTimer_Tick);
                }
                // Restarting on every call means the lines stay 20 s after the most recent call.
                m_showPeopleCountingLineTimeOutTimer.Stop();
                m_showPeopleCountingLineTimeOutTimer.Start();
            }
        }

        /// <summary>
        /// Turning the lines off stops only new drawing. The existing line layer stays until the
        /// timeout or a clear removes it.
        /// </summary>
        public void ShowPeopleCountingLine(bool isShowPeopleCountingLine)
        {
            lock (m_lockUDPOjbect)
            {
                m_isShowPeopleCountingLine = isShowPeopleCountingLine;
                AddPeopleCountingLineToOverLay();
                DisplayOverLay();
            }
        }

        /// <summary>
        /// With no analytic site for this camera, both people-counting layers are removed and the
        /// history flag keeps its old value. Otherwise the cache is loaded before it is read. The
        /// overlay is refreshed in both cases.
        /// </summary>
        public void ShowPeopleCountingLineHistory(bool isShowPeopleCountingHistory)
        {
            SiteInfoItem siteInfoItem = GetSiteInfoItemInPeopleCounting();
            if (siteInfoItem != null)
            {
                // Loading fills the manager's cache for this serial and camera before it is read
                // on the next line.
                m_videoAnalysticManager.LoadRealTimeCachedResultList(
                    new VideoAnalyticsManager.VideoAnalysticReportKey(
                        siteInfoItem.mSerial, siteInfoItem.mCamId));
                m_isShowPeopleCountingHistory = isShowPeopleCountingHistory;
                m_countStatCollectionInHistory = m_videoAnalysticManager.GetRealTimeCachedResult(new VideoAnalyticsManager.VideoAnalysticReportKey(siteInfoItem.mSerial, siteInfoItem.mCamId));
                // Draws only if the history flag just set is true. Otherwise the old history
                // layer, if any, is left as it was.
                AddPeopleCountingHistoryGraphToOverLay(m_countStatCollectionInHistory, false, false);
            }
            else
            {
                m_frameOverlayManager.RemoveBitmapFromOverLayBitMapTable(FrameOverLayManager.OverLayBitMapTypes.PeopleCountingLine);
                m_frameOverlayManager.RemoveBitmapFromOverLayBitMapTable(FrameOverLayManager.OverLayBitMapTypes.PeopleCountingHistory);
            }

            DisplayOverLay();
        }

        /// <summary>
        /// Removes the line layer when analytic drawing no longer applies, for example while the
        /// DPTZ level is above 0. It does not redraw the layer when drawing applies again.
        /// </summary>
        public void RefreshAnalyticOverlay()
        {
            bool isAnalyticDraw = this.isAnalyticDraw();
            if(!isAnalyticDraw){
                m_frameOverlayManager.RemoveBitmapFromOverLayBitMapTable(
                            FrameOverLayManager.OverLayBitMapTypes.PeopleCountingLine);
            }
            DisplayOverLay();
        }

        /// <summary>
        /// Analytic drawing is off while the picture is digitally zoomed, that is, with a non-zero
        /// slider level or a rectangle zoom.
        /// </summary>
        private bool isAnalyticDraw(){
            SiteInfoItem siteInfoItem = GetSiteInfoItemInPeopleCounting();
            bool analyticEnable = false;
            if (siteInfoItem != null)
            {
                for (int i = 0; i < siteInfoItem.mEnabledFeature.Length; i++)
                {
                    analyticEnable = true;
                    break;
                }
            }
            // Any non-zero slider level counts as zoomed.
            bool dptzEnable = this.GetDPTZLevel() == 0 ? false : true;
            bool rectZoomEnable = this.GetIsEnabledDigitalRectZoom();
            return analyticEnable && !dptzEnable && !rectZoomEnable;
        }


        /// <summary>
        /// Overlay bitmaps are never drawn at stream resolution. They are always 640 wide and
        /// either 360 or 480 high, and the SDK stretches them with VideoFit. The stream ratio is
        /// compared after rounding to one decimal, and 16/9 gives "1.8". So 1280x720 or 1920x1080
        /// map to 640x360, while 704x576 (1.2) or any unknown size (0) map to 640x480. Both sides
        /// are formatted in the same culture, so the decimal separator does not affect the match.
        /// </summary>
        public void GetOverlayImageResolution(ref short w, ref short h)
        {
            w = 0;
            h = 0;
            // w and h are zeroed first, so a container that leaves them untouched falls to the
            // 640x480 default.
            m_sdkContainer.GetStreamingResolution(m_sdkContainer.CamIndex, ref w, ref h);
            if (w == 0 || h == 0)
            {
                w = OVERLAY_IMAGE_WIDTH;
                h = OVERLAY_IMAGE_HEIGHT_4_TO_3;
                return;
            }
            
            double ratio = (double)w / (double)h;
            if (ratio.ToString("0.0") == (((double)16 / (double)9).ToString("0.0")))
            {
                w = OVERLAY_IMAGE_WIDTH;
                h = OVERLAY_IMAGE_HEIGHT_16_TO_9;
            } else 
            {
                w = OVERLAY_IMAGE_WIDTH;
                h = OVERLAY_IMAGE_HEIGHT_4_TO_3;
            }
        }

        /// <summary>
        /// Gives each site and camera pair a fixed border colour. siteID must parse as Int32; null
        /// or empty counts as 0. Example: site 7, camera 1 gives R 70, G 27, B 210.
        /// </summary>
        Color ConvertSiteToColor(string siteID, int camID)
        {
            int siteIdInt = 0;
            if (!string.IsNullOrEmpty(siteID))
            {
                // Convert.ToInt32 throws FormatException for non-numeric text.
                siteIdInt = Convert.ToInt32(siteID);
            }
            // Each channel stays within 0–254 because of the % 255.
            return Color.FromArgb(255, siteIdInt * 10 % 255, (siteIdInt + camID * 20) % 255, (siteIdInt * camID * 30) % 255);
        }

        /// <summary>
        /// Rebuilds the whole ROI layer. It draws every used source slot, plus the rectangle being
        /// drawn if there is one, and always ends with DisplayOverLay. All borders use the site and
        /// camera colour.
        /// </summary>
        void OverlayROI()
        {
            lock (m_lockUDPOjbect)
            {
                short overlayImageW = 0;
                short overlayImageH = 0;
                // One resolution lookup serves both the saved slots and the rectangle being drawn,
                // so they share a coordinate space.
                GetOverlayImageResolution(ref overlayImageW, ref overlayImageH);
                Bitmap bitmap = new Bitmap(overlayImageW, overlayImageH);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    for (int i = 0; i < m_zoomRectRatioList.Length; i++)
                    {
                        if (m_zoomRectRatioUsed[i])
                        {
                            RectangleZoomRatioF dr = m_zoomRectRatioList[i];
                            RectangleZoom drr = new RectangleZoom();
                            // Ratio to overlay pixels. Example: LeftRatio 0.25 on a 640-wide
                            // overlay gives x 160.
                            drr.Left = (int)(overlayImageW * dr.LeftRatio);
                            drr.Top = (int)(overlayImageH * (dr.TopRatio));
                            drr.Right = (int)(overlayImageW * dr.RightRatio);
                            drr.Bottom = (int)(overlayImageH * (dr.BottomRatio));
                            Rectangle rect = new Rectangle();
                            rect.X = drr.Left;
                            rect.Y = drr.Top;
                            rect.Width = drr.Right - drr.Left;
                            rect.Height = drr.Bottom - drr.Top;

                            // Draw site color border
                            graphics.DrawRectangle(
                                new Pen(ConvertSiteToColor(m_sdkContainer.SiteID, m_sdkContainer.CamIndex), 3.0f), rect);
                        }
                    }

                    // The rectangle being drawn is held in screen pixels. It is turned into video
                    // ratios with the letterbox offsets, then into overlay pixels. Example, in the
                    // 418x390 16:9 layout above: mouse (100,120) becomes ratios (0.239, 0.183),
                    // which is overlay point (153, 65).
                    if (m_roiMousedDownedRectIdx != -1 && GetIsDrawingRoiRect())
                    {
                        // Repeats GetVideoSize's letterbox arithmetic using the resolution already
                        // fetched above.
                        float ratio = ((float)overlayImageW / (float)overlayImageH);
                        int videoXToScreen = 0;
                        int videoYToScreen = 0;
                        int videoW = 0;
                        int videoH = 0;
                        videoW = (int)(this.Height * ratio);
                        if (videoW <= this.Width)
                        {
                            videoH = this.Height;
                            videoXToScreen = (this.Width - videoW) / 2;
                        }
                        else
                        {
                            videoW = this.Width;
                            videoH = (int)(this.Width / ratio);
                            videoYToScreen = (this.Height - videoH) / 2;
                        }
                        // A point left of or above the video gives a negative ratio, which places
                        // the border edge outside the overlay.
                        float rectLeftRatio = ((float)(m_drawingZoomRect.Left - videoXToScreen) / (float)videoW);
                        float rectTopRatio = (float)(m_drawingZoomRect.Top - videoYToScreen) / (float)videoH;
                        float rectRightRatio = ((float)(m_drawingZoomRect.Right - videoXToScreen) / (float)videoW);
                        float rectBottomRatio = (float)(m_drawingZoomRect.Bottom - videoYToScreen) / (float)videoH;
                        RectangleZoom drr = new RectangleZoom();
                        drr.Left = (int)(overlayImageW * rectLeftRatio);
                        drr.Top = (int)(overlayImageH * (rectTopRatio));
                        drr.Right = (int)(overlayImageW * rectRightRatio);
                        drr.Bottom = (int)(overlayImageH * (rectBottomRatio));
                        Rectangle rect = new Rectangle();
                        rect.X = drr.Left;
                        rect.Y = drr.Top;
                        rect.Width = drr.Right - drr.Left;
                        rect.Height = drr.Bottom - drr.Top;
                        // Draw site color border
                        graphics.DrawRectangle(
                            new Pen(ConvertSiteToColor(m_sdkContainer.SiteID, m_sdkContainer.CamIndex), 3.0f), rect);
                    }
                }

                // Replaces the ROI layer with the new bitmap, whether or not anything was drawn on
                // it.
                m_frameOverlayManager.AddBitmapToOverLayBitMapTable(FrameOverLayManager.OverLayBitMapTypes.ROI, bitmap);
                // Pushed while the lock is still held, so no other overlay change can land between
                // the layer update and the display.
                DisplayOverLay();
            }

        }


        /// <summary>
        /// Renders the analytic settings into the PeopleCountingLine layer at overlay resolution.
        /// With a null result, only the settings (lines) are redrawn, without new results. The
        /// presentation panel is created once and reused. The current site must be found in the
        /// site tree for getCurSerial.
        /// </summary>
        private void updateAnalyticOverlay(ResultCollection result)
        {            
            lock (m_lockUDPOjbect)
            {
                short overlayImageW = 0;
                short overlayImageH = 0;
                GetOverlayImageResolution(ref overlayImageW, ref overlayImageH);


                if (m_udpDataPresentPanel == null)
                {
                    m_udpDataPresentPanel = new RenroVex.UdpDataPresentPanel();
                    // One-time set-up: runtime mode, drawing into a bitmap, and shapes that cannot
                    // be dragged.
                    m_udpDataPresentPanel.initIndependent();
                    m_udpDataPresentPanel.setMode(RenroVex.Info.kModeRuntime);
                    m_udpDataPresentPanel.IsDrawOnBitmap = true;
                    m_udpDataPresentPanel.IsDrawingMovable = false;
                }

                // Counting values are switched on every call, whatever state the panel was left
                // in.
                m_udpDataPresentPanel.IsShowCountingValue = true;

                {
                    string curSerial = getCurSerial();
                    int curCamId = getCurCamId();

                    SiteInfoItem siteInfoItem =
                        m_videoAnalysticManager.m_analyticMod.siteGetBySiteInfo(curSerial, curCamId);
                    SiteSettingItem siteSettingItem =
                        m_videoAnalysticManager.m_analyticMod.siteSettingGetBySiteInfo(curSerial, curCamId);

                    m_udpDataPresentPanel.SetSetting(siteSettingItem, siteInfoItem.mEnabledFeature);
                    // With a null result, the panel keeps whatever result it last received.
                    if (result != null)
                        m_udpDataPresentPanel.SetResult(result);
                    // Rendered at overlay resolution so it lines up with the other layers.
                    Bitmap bitmap = m_udpDataPresentPanel.ConvertUdpPresentationToBitmap(overlayImageW, overlayImageH);
                    {
                        // Replaces the line layer. The caller decides when to display it.
                        m_frameOverlayManager.AddBitmapToOverLayBitMapTable(
                            FrameOverLayManager.OverLayBitMapTypes.PeopleCountingLine, bitmap);
                    }
                }

            }
        }

        /// <summary>
        /// Putting the bitmap count back to 0 means the next DisplayOverLay will not send a clear
        /// just because layers are gone.
        /// </summary>
        public void Reset()
        {
            // ResetROI does not redraw, and no OverlayROI follows here, so an old ROI layer stays
            // in the overlay table.
            ResetROI();

            // Hides the DPTZ icon, which also switches DPTZ off and puts the slider back to 0.
            SetDisplayDPTZIcon(false);

            // Only hides the fisheye icon. m_fishEyeMode and the container's fisheye mode keep
            // their values.
            SetDisplayFishEyeIcon(false);
            m_lastBitmapCount = 0;
            if (m_vaManager != null)
            {
                // Stops analytic processing only if a VA manager was created earlier.
                m_vaManager.startVA(false);
            }
        }

        /// <summary>
        /// Setting the last size to -1 makes the next SizeChanged count as a change even at the
        /// same size.
        /// </summary>
        public void ClearOverLayBitMapTable()
        {
            lock (m_lockUDPOjbect)
            {
                if (m_showPeopleCountingLineTimeOutTimer != null)
                {
                    // Stopped so a pending timeout cannot remove a layer from the freshly cleared
                    // table later.
                    m_showPeopleCountingLineTimeOutTimer.Stop();
                }
                m_lastHeight = -1;
                m_lastWidth = -1;
                m_frameOverlayManager.ClearOverLayBitMapTable();
                // New lines need ShowPeopleCountingLine(true) again after a clear.
                m_isShowPeopleCountingLine = false;
            }
        }

        private int m_lastBitmapCount = 0;
        private byte[] m_overlayBuffer;
        /// <summary>
        /// Pushes the composite of all overlay layers to the SDK custom layer. The layer is cleared
        /// only on the change from some bitmaps to none. m_lastBitmapCount remembers the previous
        /// count for that test. When layers exist but compositing yields nothing, a blank
        /// control-sized bitmap is sent.
        /// </summary>
        public void DisplayOverLay()
        {
            try
            {
                // Only the change from some layers to none clears. When the count was 0 and stays
                // 0, nothing is sent.
                if (m_lastBitmapCount > 0 && m_frameOverlayManager.GetBitmapCount() == 0)
                {
                    m_sdkContainer.ClearCustomLayer((short)m_sdkContainer.CamIndex);
                }
                else
                {
                    if (m_frameOverlayManager != null
                        && m_frameOverlayManager.m_overLayBitMapTable != null
                        && m_frameOverlayManager.m_overLayBitMapTable.Count > 0)
                    {
                        // The composite is a new bitmap and is disposed after sending.
                        Bitmap bitmap = m_frameOverlayManager.CombinAllBitmaps();
                        if (bitmap == null)
                            bitmap = new Bitmap(Width, Height);
                        // The raw buffer is 4 bytes per pixel and is reused until the bitmap size
                        // changes. Example: 640x360 needs 921,600 bytes.
                        if (m_overlayBuffer == null || bitmap.Width * bitmap.Height * 4 != m_overlayBuffer.Length)
                        {
                            m_overlayBuffer = new byte[bitmap.Width * bitmap.Height * 4];
                        }
                        // Fills the reused buffer from the bitmap, 4 bytes per pixel.
                        ImageProcessing.ImageProcessing.ConvertBitmapToRawBuffer(bitmap, m_overlayBuffer);
                        // Sends the buffer with the bitmap's own size. VideoFit lets the SDK scale
                        // it to the video area.
                        m_sdkContainer.SetCustomLayer((short)m_sdkContainer.CamIndex, m_overlayBuffer,
                            (short)bitmap.Width, (short)bitmap.Height, SDKContainer.CustomLayerOrienModes.VideoFit);
                        bitmap.Dispose();
                    }
                }
                // If an exception is thrown before this line, m_lastBitmapCount keeps its old
                // value. Nothing is reported, and the next call tries the same update again.
                m_lastBitmapCount = m_frameOverlayManager.GetBitmapCount();
            }

         
            catch
            {
            }
            
        }


        void CreateVideoCommentMainCtrl()
        {
            if (videoCommentMainCtrl == null)
            {
                // Created on the first check of the comment toggle and reused afterwards.
                videoCommentMainCtrl = new VideoCommentMainCtrl();
                //
                // videoCommentMainCtrl
                // 
                this.videoCommentMainCtrl.Dock = DockStyle.Bottom;
                this.videoCommentMainCtrl.Location = new System.Drawing.Point(0, 288);
                this.videoCommentMainCtrl.Margin = new System.Windows.Forms.Padding(0);
                this.videoCommentMainCtrl.Name = "videoCommentMainCtrl";
                this.videoCommentMainCtrl.Size = new System.Drawing.Size(418, 45);
                this.videoCommentMainCtrl.TabIndex = 8;
                this.videoCommentMainCtrl.Visible = false;
                // Sending from the editor closes the toggle and the editor through the handler
                // above.
                this.videoCommentMainCtrl.OnSendCommentEvent += new VideoCommentMainCtrl.SendCommentEvent(this.videoCommentMainCtrl_OnSendCommentEvent);
                this.Controls.Add(this.videoCommentMainCtrl);
                // The managers are passed only at creation, so managers set later are not
                // forwarded to an existing editor.
                videoCommentMainCtrl.SetVideoCommentHistoryManager(m_videoCommentHistoryManager);
                videoCommentMainCtrl.SetVideoCommentManager(m_videoCommentManager);

                videoCommentMainCtrl.BringToFront();
            }
        }
        VV.VideoComment.VideoCommentHistoryManager m_videoCommentHistoryManager;
        public void SetVideoCommentHistoryManager(VV.VideoComment.VideoCommentHistoryManager videoCommentHistoryManager)
        {
            m_videoCommentHistoryManager = videoCommentHistoryManager;
        }

        public void SetVideoCommentManager(VV.VideoComment.VideoCommentManager videoCommentManager)
        {
            m_videoCommentManager = videoCommentManager;
        }

        public void SetSiteTreeViewManager(SiteTreeViewManager siteTreeViewManager)
        {
            m_siteTreeViewManager = siteTreeViewManager;
        }

        /// <summary>
        /// Only stores the permission. The icon changes on the next SetDisplayVideoCommentIcon
        /// call.
        /// </summary>
        public void SetDisplayVideoCommentStatusIcon(bool display)
        {
            m_needToDisplayVideoCommentIcon = display;
        }

        /// <summary>
        /// Only stores the permission. The button changes on the next SetDisplayCaptureIcon call.
        /// </summary>
        public void SetDisplayCaptureStatusIcon(bool display)
        {
            m_needToDisplayCaptureIcon = display;
        }

        bool m_needToDisplayAnalyticInfoOnVideo = true;
        /// <summary>
        /// Forwards only on a change, and only to an existing VA manager. GetVAManager applies the
        /// stored value when it creates one.
        /// </summary>
        public void SetDisplayAnalyticInfoOnVideo(bool display)
        {
            if (m_needToDisplayAnalyticInfoOnVideo != display)
            {
                m_needToDisplayAnalyticInfoOnVideo = display;
                if (m_vaManager != null)
                {
                    m_vaManager.setDisplayVADrawing(m_needToDisplayAnalyticInfoOnVideo);
                }
            } 
        }


        /// <summary>
        /// Turning permission off hides the icon at once and switches DPTZ off. Turning it on shows
        /// nothing until SetDisplayDPTZIcon(true).
        /// </summary>
        public void SetDisplayDPTZStatusIcon(bool display)
        {
            m_needToDisplayDPTZIcon = display;
            if (!display)
            {
                SetDisplayDPTZIcon(display);
            }
        }

        /// <summary>
        /// Does nothing before the slider is created. Setting the same level raises no
        /// ValueChanged. Otherwise the change is flagged so listeners are not told.
        /// </summary>
        public void SetDPTZLevel(int level)
        {
            if (trackBarDPtz != null)
            {
                if (trackBarDPtz.Value != level)
                {
                    m_isManualChangedTrackBarDPtz = true;
                    // TrackBar throws ArgumentOutOfRangeException for a value outside 0–4. The
                    // assignment raises ValueChanged at once, and that handler clears the flag.
                    trackBarDPtz.Value = level;
                }
            }
        }

        /// <summary>
        /// Reapplies spot visibility at once, so a changed permission takes effect without another
        /// call.
        /// </summary>
        public void SetDisplaySpotControlStatusIcon(bool display)
        {
            m_isNeedToDisplaySpotControlIcon = display;
            UpdateSpotControlGUI();
        }

        public void SetSupportSpotControl(bool supportSpotControl)
        {
           
            // Support controls whether the button exists and is shown. Without support it is
            // hidden and its highlight removed.
            m_supportSpotControl = supportSpotControl;
            UpdateSpotControlGUI();
        }

        /// <summary>
        /// Creates btnSpotControl once, hidden, at the same point as btnAPTZ. UpdateSpotControlGUI
        /// decides whether it is shown.
        /// </summary>
        void CreateSpotControl() {
            if (btnSpotControl == null)
            {
                btnSpotControl = new Button();
                this.btnSpotControl.BackgroundImage = global::VV.Properties.Resources.temp3_20x20;
                this.btnSpotControl.BackgroundImageLayout = ImageLayout.Zoom;
                this.btnSpotControl.Cursor = Cursors.Hand;
                this.btnSpotControl.Location = new System.Drawing.Point(1, APTZ_POSTION);
                this.btnSpotControl.Margin = new System.Windows.Forms.Padding(0);
                this.btnSpotControl.Name = "btnSpotControl";
                this.btnSpotControl.Size = new System.Drawing.Size(20, 20);
                this.btnSpotControl.TabIndex = 0;
                this.btnSpotControl.UseVisualStyleBackColor = true;
                this.btnSpotControl.Visible = false;
                // A click toggles spot control and reapplies the GUI.
                this.btnSpotControl.Click += new EventHandler(btnSpotControl_Click);
                this.Controls.Add(btnSpotControl);
                btnSpotControl.BringToFront();
            }
        }
        /// <summary>
        /// Creates btnAPTZ once, hidden and with the plain image. SetPTZIconStatus shows it and
        /// swaps the image.
        /// </summary>
        private void CreateAPTZ() {
            if (btnAPTZ == null)
            {
                btnAPTZ = new Button();
                this.btnAPTZ.BackgroundImage = global::VV.Properties.Resources.ptz_noBack;
                this.btnAPTZ.BackgroundImageLayout = ImageLayout.Zoom;
                this.btnAPTZ.Cursor = Cursors.Hand;
                this.btnAPTZ.Location = new System.Drawing.Point(1, APTZ_POSTION);
                this.btnAPTZ.Margin = new System.Windows.Forms.Padding(0);
                this.btnAPTZ.Name = "btnAPTZ";
                this.btnAPTZ.Size = new System.Drawing.Size(20, 20);
                this.btnAPTZ.TabIndex = 0;
                this.btnAPTZ.UseVisualStyleBackColor = true;
                this.btnAPTZ.Visible = false;
                this.btnAPTZ.Click += new EventHandler(btnAPTZ_Click);
                this.Controls.Add(btnAPTZ);
                btnAPTZ.BringToFront();
            }
            

        }

        /// <summary>
        /// Turning spot control on forces DPTZ off. The reverse is done in UpdateDPTZGUI.
        /// </summary>
        void UpdateSpotControlGUI()
        {
            if (m_supportSpotControl)
            {
                CreateSpotControl();
            }
            if (btnSpotControl != null)
            {
                // Shown only when spot control is supported and the icon is permitted.
                btnSpotControl.Visible = m_supportSpotControl && m_isNeedToDisplaySpotControlIcon;
            }
            if (btnSpotControl != null)
            {
                // Yellow marks spot control as active. This also requires support, so an
                // unsupported tile never highlights.
                btnSpotControl.BackColor = m_supportSpotControl && m_isSpotControlEnabled ? Color.Yellow : SystemColors.Control;
            }

            if (m_isSpotControlEnabled)
            {
                m_isDPtzEnabled = false;
                UpdateDPTZGUI();
            }
        }


        /// <summary>
        /// Only isSelected is stored, as the spot-control state.
        /// </summary>
        public void SetSpotControlIconStatus(bool enabled,bool isSelected)
        {
            m_isSpotControlEnabled = isSelected;
            UpdateSpotControlGUI();
        }
        /// <summary>
        /// Spot-control state as last toggled or set.
        /// </summary>
        public bool GetIsEnabledExternalCamSpotControl() {
            return m_isSpotControlEnabled;
        }
        /// <summary>
        /// Support flag from SetSupportSpotControl.
        /// </summary>
        public bool GetIsSupportExternalCamSpotControl()
        {
            return m_supportSpotControl;
        }

        /// <summary>
        /// btnDPTZ is kept hidden while the ROI close button is visible. Visible reads false
        /// whenever this control itself is not shown. Then DPTZ is switched off even when display
        /// is true.
        /// </summary>
        public void SetDisplayDPTZIcon(bool display)
        {
            if (m_needToDisplayDPTZIcon)
            {
                if (btnCloseROI != null)
                {
                    btnDPTZ.Visible = display && !btnCloseROI.Visible;
                }
                else
                {
                    btnDPTZ.Visible = display;
                }
            }
            else
            {
                btnDPTZ.Visible = false;
            }
            // Reads back Visible, so a tile that is not itself shown ends with DPTZ off.
            if (!btnDPTZ.Visible)
            {
                m_isDPtzEnabled = false;
                // UpdateDPTZGUI resets the slider and icon to match the off state.
                UpdateDPTZGUI();
            }
        }

        /// <summary>
        /// Applies the DPTZ flag to the icon and the slider panel. When the flag is off, the
        /// code-change marker is cleared before Value goes to 0. So a non-zero level going to 0 is
        /// reported through OnDPTZZoomLevelChangedEvent. DPTZ and spot control exclude each other.
        /// Each update clears the other flag before calling the other update, so the mutual calls
        /// stop after one round.
        /// </summary>
        void UpdateDPTZGUI()
        {
            // The icon image reflects the flag. The slider panel follows below.
            if (m_isDPtzEnabled)
            {
                btnDPTZ.BackgroundImage = global::VV.Properties.Resources.zoom_in_selected;
            }
            else
            {
                btnDPTZ.BackgroundImage = global::VV.Properties.Resources._1245749534_zoom_in;
                m_isManualChangedTrackBarDPtz = false;
            }

            if (!m_isDPtzEnabled && trackBarDPtz != null)
            {
                // Resets to 0 only when DPTZ is off. The marker cleared above lets this change
                // reach listeners.
                trackBarDPtz.Value = 0;
            }

            // The panel is created only when it can be shown, so turning DPTZ off never creates
            // it.
            if (m_isDPtzEnabled && !m_isZoomInRect)
            {
                CreateDPTZCtrl();
            }
            if (tableLayoutPanelDPTZ != null)
            {
                // During rectangle zoom the slider stays hidden even with DPTZ on.
                tableLayoutPanelDPTZ.Visible = m_isDPtzEnabled && !m_isZoomInRect;
            }

            if (m_isDPtzEnabled)
            {
                m_isSpotControlEnabled = false;
                UpdateSpotControlGUI();
            }
        }

        private System.Windows.Forms.CheckBox checkBoxVideoComment;
        VideoCommentMainCtrl videoCommentMainCtrl;
        /// <summary>
        /// Creates the comment toggle once, hidden. Its position is recomputed each time it is
        /// shown.
        /// </summary>
        void CreateCheckBoxVideoComment()
        {
            if (checkBoxVideoComment == null)
            {
                checkBoxVideoComment = new System.Windows.Forms.CheckBox();
                // 
                // checkBoxVideoComment
                // 
                this.checkBoxVideoComment.Appearance = System.Windows.Forms.Appearance.Button;
                this.checkBoxVideoComment.AutoCheck = false;
                this.checkBoxVideoComment.BackgroundImage = global::VV.Properties.Resources.Text;
                this.checkBoxVideoComment.BackgroundImageLayout = ImageLayout.Zoom;
                // SetDisplayVideoCommentIconTrue moves it to x 3 at the same y when it is shown.
                this.checkBoxVideoComment.Location = new System.Drawing.Point(1, 102);
                this.checkBoxVideoComment.Margin = new System.Windows.Forms.Padding(0);
                this.checkBoxVideoComment.Name = "checkBoxVideoComment";
                this.checkBoxVideoComment.Size = new System.Drawing.Size(20, 20);
                this.checkBoxVideoComment.TabIndex = 7;
                this.checkBoxVideoComment.UseVisualStyleBackColor = true;
                this.checkBoxVideoComment.Visible = false;
                this.checkBoxVideoComment.Click += new EventHandler(checkBoxVideoComment_Click);

                this.Controls.Add(checkBoxVideoComment);
                checkBoxVideoComment.BringToFront();
            }
        }

        /// <summary>
        /// Unlike the three-argument overload, this keeps the comment target, skips the
        /// container-state check and runs on the calling thread.
        /// </summary>
        public void SetDisplayVideoCommentIcon(bool display)
        {
            if (m_needToDisplayVideoCommentIcon)
            {
                if (display)
                {
                    CreateCheckBoxVideoComment();
                }

                if (checkBoxVideoComment != null)
                {
                    checkBoxVideoComment.Visible = display;
                }
            }
            else
            {
                if (checkBoxVideoComment != null)
                {
                    checkBoxVideoComment.Visible = false;
                }
            }
  
        }

        private System.Windows.Forms.Button btnCapture;
        /// <summary>
        /// Creates the capture button once, hidden, below the preset-panel button.
        /// </summary>
        void CreateCaptureBtn()
        {
            if (btnCapture == null)
            {
                btnCapture = new System.Windows.Forms.Button();
                // 
                // btnCapture
                // 
                this.btnCapture.BackgroundImage = global::VV.Properties.Resources._1247803945_Picture_small;
                this.btnCapture.BackgroundImageLayout = ImageLayout.Center;
                this.btnCapture.Cursor = System.Windows.Forms.Cursors.Hand;
                // y 82 places it between the preset-panel button at 62 and the comment toggle at
                // 102.
                this.btnCapture.Location = new System.Drawing.Point(1, 82);
                this.btnCapture.Margin = new System.Windows.Forms.Padding(0);
                this.btnCapture.Name = "btnCapture";
                this.btnCapture.Size = new System.Drawing.Size(20, 20);
                this.btnCapture.TabIndex = 9;
                this.btnCapture.UseVisualStyleBackColor = true;
                this.btnCapture.Visible = false;
                this.btnCapture.Click += new EventHandler(btnCapture_Click);

                this.Controls.Add(btnCapture);
                btnCapture.BringToFront();
            }
        }

        /// <summary>
        /// A hide request never creates the button. The permission flag overrides a show request.
        /// </summary>
        public void SetDisplayCaptureIcon(bool display)
        {
            if (m_needToDisplayCaptureIcon)
            {
                if (display)
                {
                    CreateCaptureBtn();
                }
                if (btnCapture != null)
                {
                    btnCapture.Visible = display;
                }
            } else
            {
                if (btnCapture != null)
                {
                    btnCapture.Visible = false;
                }
            }
        }

        /// <summary>
        /// Stores the NXR and camera for comments first. A request to show is then ignored while
        /// the container state is None. Work from other threads is queued with BeginInvoke.
        /// </summary>
        public void SetDisplayVideoCommentIcon(GarraRex.Objects.NXR nxr, bool display, int nxrCamIndex)
        {
            m_currentNXR = nxr;
            m_currentNXRCamIndex = nxrCamIndex;
            if (display)
            {
                // Only a show request is dropped for an idle container. A hide request always
                // proceeds.
                if (m_sdkContainer.GetState() == SDKContainer.SDKState.Idle)
                {
                    return;
                }
            }
            
            // The decision is made here and the chosen method is queued. BeginInvoke does not wait
            // for it to run.
            if (this.InvokeRequired)
            {
                if (display)
                {
                    {
                        this.BeginInvoke(new MethodInvoker(SetDisplayVideoCommentIconTrue));
                    }
                }
                else
                {
                    this.BeginInvoke(new MethodInvoker(SetDisplayVideoCommentIconFalse));
                }
                return;
            }

            if (display)
            {
                SetDisplayVideoCommentIconTrue();
            }
            else
            {
                SetDisplayVideoCommentIconFalse();
            }
        }

        void SetDisplayVideoCommentIconTrue()
        {
            // Without permission the toggle is not created. The null check below then returns
            // early.
            if (m_needToDisplayVideoCommentIcon)
            {
                CreateCheckBoxVideoComment();
            }
            if (checkBoxVideoComment == null)
            {
                return;
            }
            checkBoxVideoComment.Visible = m_needToDisplayVideoCommentIcon;

            // 42 + 60 places the box at y 102, below the capture button at 82.
            int checkPosY = APTZ_POSTION;
            {
                checkPosY += 60;
            }

            // x 3, while the other icons sit at x 1.
            checkBoxVideoComment.Location = new Point(3, checkPosY);
        }

        void SetDisplayVideoCommentIconFalse()
        {
            if (checkBoxVideoComment != null)
            {
                // Hiding the toggle also unchecks it, so it reappears unchecked.
                checkBoxVideoComment.Visible = false; 
                checkBoxVideoComment.Checked = false;

                if (checkBoxVideoComment.Checked)
                {
                    CreateVideoCommentMainCtrl();
                }

                // Hides the editor together with the toggle.
                if (videoCommentMainCtrl != null)
                {
                    videoCommentMainCtrl.Visible = checkBoxVideoComment.Checked;
                }
            }
        }

        /// <summary>
        /// AutoCheck is off, so the click toggles Checked itself. Opening the box records the
        /// current frame time, and the comment is bookmarked at that time rather than when it is
        /// sent.
        /// </summary>
        private void checkBoxVideoComment_Click(object sender, EventArgs e)
        {
            // AutoCheck is off, so this toggle is the only way a click changes the state.
            checkBoxVideoComment.Checked = !checkBoxVideoComment.Checked;
            if (checkBoxVideoComment.Checked)
            {
                CreateVideoCommentMainCtrl();
            }

            // Unchecking also finds the editor, because only checking sets Checked true and
            // checking creates it.
            videoCommentMainCtrl.Visible = checkBoxVideoComment.Checked;

            if (checkBoxVideoComment.Checked)
            {
                // m_sdkContainer must be set. The time is taken once, on opening.
                m_lastSiteDateTime = m_sdkContainer.GetCurrentFrameDateTime();
            }
        }

        /// <summary>
        /// Only an existing editor reloads. Preset comments load on creation otherwise.
        /// </summary>
        public void ReloadPresetVideoCommentGui()
        {
            if (videoCommentMainCtrl != null)
            {
                videoCommentMainCtrl.ReloadPresetVideoCommentGui();
            }
        }

        void btnCapture_Click(object sender, EventArgs e)
        {
            // Only the SDK index is sent. Listeners resolve the camera.
            if (m_captureEvent != null)
            {
                m_captureEvent(this, m_sdkContainer.SDKIndex);
            }
        }

        /// <summary>
        /// Temporary stop flag for sequential display. Spot tiles toggle it with their check box.
        /// </summary>
        private bool m_isStopSequentialTemp = false;

        public bool GetIsStopSequentialTemp()
        {
            return m_isStopSequentialTemp;
        }

        public void SetIsStopSequentialTemp(bool isStopped)
        {
            m_isStopSequentialTemp = isStopped;
            if (checkBoxSequentialStop != null)
            {
                // Setting Checked raises CheckedChanged, which updates the colour.
                checkBoxSequentialStop.Checked = m_isStopSequentialTemp;
            }
        }

        /// <summary>
        /// Showing creates the toggle if needed. Hiding leaves it created.
        /// </summary>
        public void SetIsStopSequentialEnabled(bool enabled)
        {
            if (enabled)
            {
                CreateCheckBoxSequentialStop();
            }
            if (checkBoxSequentialStop != null)
            {
                checkBoxSequentialStop.Visible = enabled;
            }
        }

        /// <summary>
        /// AutoCheck is off, so the check state is set here to match the flag before it is toggled.
        /// </summary>
        void checkBoxSequentialStop_Click(object sender, EventArgs e)
        {
            if (m_isStopSequentialTemp)
            {
                checkBoxSequentialStop.Checked = false;
            } else
            {
                checkBoxSequentialStop.Checked = true;
            }

            // The flag flips after Checked is set to its new value, so the two agree.
            m_isStopSequentialTemp = !m_isStopSequentialTemp;
        }

        void checkBoxSequentialStop_CheckedChanged(object sender, EventArgs e)
        {
            // Yellow while checked, the standard control colour otherwise.
            checkBoxSequentialStop.BackColor = checkBoxSequentialStop.Checked ? Color.Yellow : SystemColors.Control;
        }

        /// <summary>
        /// The other PTZ mode's click handler runs first, then any rectangle state is dropped
        /// before the toggle. The icon index sent is 14 when DPTZ turns on and 13 when it turns
        /// off. Quad decode is turned off while DPTZ is on.
        /// </summary>
        void btnDPTZ_Click(object sender, EventArgs e)
        {

            if (m_isPTZEnabled)
            {
                bool isDPtzEnabled = m_isDPtzEnabled;
                m_isDPtzEnabled = false;
                btnAPTZ_Click(this, null);
                m_isDPtzEnabled = isDPtzEnabled;
            }
            // ResetROI does not redraw, so OverlayROI follows to clear the ROI layer of slots and
            // the drawing.
            ResetROI();
            OverlayROI();
            // Toggled after the reset, so rectangle zoom is always left when DPTZ changes.
            m_isDPtzEnabled = !m_isDPtzEnabled;
            UpdateDPTZGUI();
            if (m_dptzClickEvent != null)
            {
                m_dptzClickEvent(this, m_sdkContainer.SDKIndex, (short)m_sdkContainer.CamIndex, m_isDPtzEnabled ? (short)14 : (short)13);
            }

            m_sdkContainer.EnableQuadDecode(!m_isDPtzEnabled);
        }
        /// <summary>
        /// m_isManualChangedTrackBarDPtz marks a change made by code through SetDPTZLevel. Those
        /// changes skip the panel reshow and OnDPTZZoomLevelChangedEvent. Slider drags and the zoom
        /// buttons raise the event. The flag is cleared after every change, so it covers one change
        /// only.
        /// </summary>
        void trackBarDPtz_ValueChanged(object sender, EventArgs e)
        {

            if (!m_isManualChangedTrackBarDPtz)
            {
                CreateDPTZCtrl();
                // Changes from the user reshow the slider.
                tableLayoutPanelDPTZ.Visible = true;

                // Restarts the hide timer only if it already exists.
                if (m_autoShowControlTimer != null)
                {
                    m_autoShowControlTimer.Stop();
                    m_autoShowControlTimer.Start();
                }

                if (m_dptzZoomLevelChangedEvent != null)
                {
                    m_dptzZoomLevelChangedEvent(this, m_sdkContainer.SDKIndex, (short)m_sdkContainer.CamIndex, trackBarDPtz.Value, this.Width, this.Height);
                }
            }

            // Cached for every change, whether it came from code or the user.
            m_trackBarDPtzValue = trackBarDPtz.Value;
            m_isManualChangedTrackBarDPtz = false;
        }
        /// <summary>
        /// A cached level that stays readable before the slider exists. It is updated on every
        /// slider change.
        /// </summary>
        public int GetDPTZLevel()
        {
            // The cache is 0 until the slider first changes.
            return m_trackBarDPtzValue;
        }

        public bool GetIsEnabledDigitalPTZ()
        {
            return m_isDPtzEnabled;
        }

        public bool GetIsEnabledDigitalRectZoom()
        {
            return m_isZoomInRect;
        }

        /// <summary>
        /// Same answer as IsROIZoomSrc, through the slot count.
        /// </summary>
        public bool GetIsDigitalRectZoomSrc()
        {
            if (GetNumOfZoomRectRatio() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// False until the slider is created.
        /// </summary>
        public bool GetIsDigitalZoomed()
        {
            // Reads the live slider, not the cached level.
            if (trackBarDPtz == null)
            {
                return false;
            }

            if (trackBarDPtz.Value == 0)
            {
                return false;
            }

            return true;
        }

        void tableLayoutPanelDPTZ_MouseMove(object sender, MouseEventArgs e)
        {
            // The panel exists here because only its own controls call this handler.
            tableLayoutPanelDPTZ.Visible = true;

            if (m_autoShowControlTimer != null)
            {
                // Restarting the timer here also delays the hiding of the preset strip and ROI
                // buttons.
                m_autoShowControlTimer.Stop();
                m_autoShowControlTimer.Start();
            }
        }

        void btnDZoomIn_Click(object sender, EventArgs e)
        {
            if (trackBarDPtz != null)
            {
                if (trackBarDPtz.Value + 1 <= trackBarDPtz.Maximum)
                {
                    // Changing Value raises ValueChanged, which reports the level because the
                    // code-change marker is not set.
                    trackBarDPtz.Value += 1;
                }
            }
        }

        void btnDZoomOut_Click(object sender, EventArgs e)
        {
            if (trackBarDPtz != null)
            {
                if (trackBarDPtz.Value - 1 >= trackBarDPtz.Minimum)
                {
                    // Same as zoom-in: the bounds check keeps Value inside 0–4 and the change
                    // reaches listeners.
                    trackBarDPtz.Value -= 1;
                }
            }
        }

        /// <summary>
        /// Focus lets this control receive MouseWheel, which drives wheel zoom.
        /// </summary>
        public void SetDZoomFocus()
        {
            this.Focus();
        }

        /// <summary>
        /// Turns the screen rectangle into video ratios using GetVideoSize. Example in the 418x390
        /// 16:9 layout: Right 300 gives 300/418 = 0.718, and Bottom 250 gives (250-77)/235 = 0.736.
        /// </summary>
        RectangleZoomRatioF GetRectFromDrawingZoomRect()
        {
            int videoXToScreen = 0;
            int videoYToScreen = 0;
            int videoW = 0;
            int videoH = 0;
            GetVideoSize(ref videoXToScreen, ref videoYToScreen, ref videoW, ref videoH);

            float rectLeftRatio = (float)(m_drawingZoomRect.Left - videoXToScreen) / (float)videoW;
            float rectTopRatio = (float)(m_drawingZoomRect.Top - videoYToScreen) / (float)videoH;
            float rectRightRatio = (float)(m_drawingZoomRect.Right - videoXToScreen) / (float)videoW;
            float rectBottomRatio = (float)(m_drawingZoomRect.Bottom - videoYToScreen) / (float)videoH;

            RectangleZoomRatioF drr = new RectangleZoomRatioF();
            drr.LeftRatio = rectLeftRatio;
            drr.TopRatio = rectTopRatio;
            drr.RightRatio = rectRightRatio;
            drr.BottomRatio = rectBottomRatio;

            return drr;
        }

        /// <summary>
        /// The rectangle is stored in the slot chosen at mouse-down before zooming.
        /// </summary>
        void btnROILocal_Click(object sender, EventArgs e)
        {
            RectangleZoomRatioF drr = GetRectFromDrawingZoomRect();

            m_zoomRectRatioUsed[m_roiMousedDownedRectIdx] = true;
            m_zoomRectRatioList[m_roiMousedDownedRectIdx] = drr;
            // The current control size is passed as the window size for the SDK zoom.
            ZoomInRect(drr, Width, Height);
        }

        void ClearZoomRectRatioUsed()
        {
            for (int i = 0; i < m_zoomRectRatioUsed.Length; i++)
            {
                m_zoomRectRatioUsed[i] = false;
            }
        }

        public void SetShowROIZoomGUI(bool show)
        {
        }

        /// <summary>
        /// Each ZoomedRoiIndex must be between 0 and MAX_NUM_OF_ROI_PER_CAM - 1. Slots missing from
        /// the list are cleared first, so the list replaces the previous set.
        /// </summary>
        public void SetRoiInfoList(List<ROIManager.ROIInfo> roiInfoList)
        {
            // Clearing first makes the list the complete new set, so slots missing from it are
            // dropped.
            ClearZoomRectRatioUsed();
            for (int i = 0; i < roiInfoList.Count; i++)
            {
                // The ratio is stored as given. No aspect adjustment happens until a zoom.
                m_zoomRectRatioList[roiInfoList[i].ZoomedRoiIndex] = roiInfoList[i].ZoomRatio;
                m_zoomRectRatioUsed[roiInfoList[i].ZoomedRoiIndex] = true;
            }
            // Redraws the ROI layer with the new set at once.
            OverlayROI();
        }

        /// <summary>
        /// Shows a region chosen elsewhere on this tile. The in-progress drawing is cancelled and
        /// the close button is shown in place of the DPTZ icon. A clone of the info is kept for the
        /// delayed border redraw. The 50 ms one-shot timer lets the SDK zoom take effect before
        /// that redraw.
        /// </summary>
        public void SetRoiInfo(ROIManager.ROIInfo roIInfo)
        {
            ResetDrawingRoiRect();
            m_isRoiMouseDowned = false;
            m_isRoiMouseDragged = false;

            CreateBtnCloseROI();
            // Placed against the right edge at y 35, the same rule the resize handler applies.
            btnCloseROI.Location = new Point(this.Width - btnCloseROI.Width, 35);
            btnCloseROI.Visible = true;
 
            // ZoomInRect below turns DPTZ on but keeps the slider hidden, since m_isZoomInRect is
            // then set.
            btnDPTZ.Visible = false;

            // The clone keeps later changes by the caller from reaching the delayed redraw, which
            // rewrites this copy's ratios.
            m_tempRoiInfo = roIInfo.Clone();


            ZoomInRect(roIInfo.ZoomRatio,
                Width, Height);

            m_tempRoiInfoTimer.Interval = 50;
            m_tempRoiInfoTimer.Stop();
            m_tempRoiInfoTimer.Start();
        }

        /// <summary>
        /// Widens a ratio rectangle so its pixel shape matches the video's aspect ratio, after
        /// first growing every side by padding. At most one direction grows. A rectangle that is
        /// too flat gets taller, and one that is too narrow gets wider. Both tests use sizes
        /// measured before either change, so they cannot both pass. Growth is split equally between
        /// the two sides. If that would cross 0 or 1, the rectangle is pinned to that edge and
        /// grown the other way instead. Example with padding 0 on 1920x1080: 0.4–0.6 by 0.4–0.5 is
        /// 384x108 px and needs 216 px of height. So 0.05 is added above and below, giving
        /// 0.35–0.55, which is 384x216 = 16:9.
        /// </summary>
        public static RectangleZoomRatioF ConvertRoiToAspectRatio(double padding,
            RectangleZoomRatioF zoomRatio, short videoWidth, short videoHeight)
        {
                double roiLeft = zoomRatio.LeftRatio;
                double roiRight = zoomRatio.RightRatio;
                double roiTop = zoomRatio.TopRatio;
                double roiBottom = zoomRatio.BottomRatio;
                // Padding grows all four sides before the aspect test, so a padded side may
                // already cross 0 or 1.
                roiLeft -= padding;
                roiRight += padding;
                roiTop -= padding;
                roiBottom += padding;

                short max_width = videoWidth;
                short max_height = videoHeight;
                double roiHeight = (roiBottom - roiTop) * max_height;
                double roiWidth = (roiRight - roiLeft) * max_width;
                // Example: 1920x1080 gives about 1.778.
                double max_ratio = (double)max_width / (double)max_height;
                // roiNeedHeight is the pixel width that matches roiHeight at the video ratio.
                // roiNeedWidth is the pixel height that matches roiWidth. Each is compared with
                // the opposite measured side.
                double roiNeedHeight = roiHeight * max_ratio;
                double roiNeedWidth = roiWidth / max_ratio;
                // Too flat: the measured height is less than the height its width needs.
                if (roiHeight < roiNeedWidth)
                {
                    double neededHeight = roiNeedWidth - roiHeight;
                    double vertical16Radio = neededHeight / max_height;
                    // Pinned at the top, the new height is taken in full from the top edge. The
                    // extra half is not split, so the rectangle keeps the required ratio.
                    if (roiTop - vertical16Radio / 2 < 0)
                    {
                        roiTop = 0;
                        // Example with padding 0 on 1920x1080: 0.4–0.6 by 0.0–0.1 needs 216 px of
                        // height, so the top pins at 0 and the bottom becomes 216/1080 = 0.2.
                        roiBottom = roiNeedWidth / max_height;
                    }
                    else if (roiBottom + vertical16Radio / 2 > 1)
                    {
                        // The same case pinned at the bottom edge: the full new height is taken
                        // upward from 1.
                        roiTop = 1 - roiNeedWidth / max_height;
                        roiBottom = 1;
                    }
                    else
                    {
                        roiTop -= vertical16Radio / 2;
                        roiBottom += vertical16Radio / 2;
                    }
                }
                // Too narrow: the measured width is less than the width its height needs.
                if (roiWidth < roiNeedHeight)
                {
                    double neededWidth = roiNeedHeight - roiWidth;
                    double horizontal16Radio = neededWidth / max_width;
                    if (roiLeft - horizontal16Radio / 2 < 0)
                    {
                        roiLeft = 0;
                        roiRight = roiNeedHeight / max_width;
                    }
                    else if (roiRight + horizontal16Radio / 2 > 1)
                    {
                        roiLeft = 1 - roiNeedHeight / max_width;
                        roiRight = 1;
                    }
                    else
                    {
                        // Example with padding 0 on 1920x1080: 0.40–0.45 by 0.4–0.6 is 96x216 px
                        // and needs 384 px of width. So 0.075 is added each side, giving
                        // 0.325–0.525.
                        roiLeft -= horizontal16Radio / 2;
                        roiRight += horizontal16Radio / 2;
                    }
                }

                // Values are narrowed back to float for RectangleZoomRatioF.
                RectangleZoomRatioF zoomRatioNew = new RectangleZoomRatioF();
                zoomRatioNew.LeftRatio = (float)roiLeft;
                zoomRatioNew.RightRatio = (float)roiRight;
                zoomRatioNew.TopRatio = (float)roiTop;
                zoomRatioNew.BottomRatio = (float)roiBottom;


            return zoomRatioNew;
        }


       

        /// <summary>
        /// A System.Timers timer, so SetRoiInfo can start it and Elapsed runs off the UI thread.
        /// </summary>
        System.Timers.Timer m_tempRoiInfoTimer = new System.Timers.Timer(); 

        /// <summary>
        /// The delayed second step of SetRoiInfo. No SynchronizingObject is set, so Elapsed runs on
        /// a thread-pool thread; the work is done under m_lockUDPOjbect. It redraws the selected
        /// region inside the zoomed view, so the border shows the user's own rectangle rather than
        /// the widened one sent to the SDK.
        /// </summary>
        void m_tempRoiInfoTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopped at once. AutoReset is already false, so the stop is for clarity of state.
            m_tempRoiInfoTimer.Stop();
            {
                lock (m_lockUDPOjbect)
                {
                    ROIManager.ROIInfo roiInfoClone = m_tempRoiInfo.Clone();

                    // Calculate new ROI ratio relative to the new video player
                    short overlayImageW = 0;
                    short overlayImageH = 0;
                    // The overlay size decides where the border is drawn in the zoomed view.
                    GetOverlayImageResolution(ref overlayImageW, ref overlayImageH);

                    short videoWidth = 0;
                    short videoHeight = 0;
                    // The stream size must match what ZoomInRect used, or the recomputed window
                    // will differ from the SDK's.
                    m_sdkContainer.GetStreamingResolution((short)m_sdkContainer.CamIndex, ref videoWidth, ref videoHeight);
                    
                    // Uses the same padding and aspect expansion as ZoomInRect, so the rectangle
                    // computed here is the window the SDK is actually showing.
                    RectangleZoomRatioF newRoiZoomRatio = ConvertRoiToAspectRatio(0.002,
                        m_tempRoiInfo.ZoomRatio, videoWidth, videoHeight);
                    double roiLeft = newRoiZoomRatio.LeftRatio;
                    double roiTop = newRoiZoomRatio.TopRatio;
                    double roiRight = newRoiZoomRatio.RightRatio;
                    double roiBottom = newRoiZoomRatio.BottomRatio;

                    // Re-expresses the original rectangle relative to the zoom window. Each edge
                    // is measured from the window's left or top edge, then divided by the window
                    // size. Example: a window of 0.39–0.61 (width 0.22) and an original 0.40–0.60
                    // give left (0.40-0.39)/0.22 = 0.045 and right (0.60-0.39)/0.22 = 0.955.
                    float rPaddingLeft = (float)(m_tempRoiInfo.ZoomRatio.LeftRatio - roiLeft);
                    float rPaddingRight = (float)(m_tempRoiInfo.ZoomRatio.RightRatio - roiLeft);
                    float rPaddingTop = (float)(m_tempRoiInfo.ZoomRatio.TopRatio - roiTop);
                    float rPaddingBottom = (float)(m_tempRoiInfo.ZoomRatio.BottomRatio - roiTop);

                    // The window's size in ratios of the full video, used as the divisor for all
                    // four edges.
                    float roiWidth = (float)(roiRight - roiLeft);
                    float roiHeight = (float)(roiBottom - roiTop);

                    // This writes into m_tempRoiInfo itself, so a second elapse without a new
                    // SetRoiInfo would remap already-remapped values.
                    m_tempRoiInfo.m_zoomRatio.LeftRatio = rPaddingLeft / roiWidth;
                    m_tempRoiInfo.m_zoomRatio.RightRatio = rPaddingRight / roiWidth;
                    m_tempRoiInfo.m_zoomRatio.TopRatio = rPaddingTop / roiHeight;
                    m_tempRoiInfo.m_zoomRatio.BottomRatio = rPaddingBottom / roiHeight;

                    // A fresh overlay-sized bitmap holding only this one border.
                    Bitmap bitmap = new Bitmap(overlayImageW, overlayImageH);
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        RectangleZoomRatioF dr = m_tempRoiInfo.ZoomRatio;
                        RectangleZoom drr = new RectangleZoom();
                        drr.Left = (int)(overlayImageW * dr.LeftRatio);
                        drr.Top = (int)(overlayImageH * (dr.TopRatio));
                        drr.Right = (int)(overlayImageW * dr.RightRatio);
                        drr.Bottom = (int)(overlayImageH * (dr.BottomRatio));
                        Rectangle rect = new Rectangle();
                        rect.X = drr.Left;
                        rect.Y = drr.Top;
                        rect.Width = drr.Right - drr.Left;
                        rect.Height = drr.Bottom - drr.Top;

                        // Draw site color border
                        graphics.DrawRectangle(
                            new Pen(ConvertSiteToColor(m_sdkContainer.SiteID, m_sdkContainer.CamIndex), 3.0f), rect);
                    }

                        // Replaces the ROI layer and displays it while still holding the lock.
                        m_frameOverlayManager.AddBitmapToOverLayBitMapTable(FrameOverLayManager.OverLayBitMapTypes.ROI, bitmap);
                        DisplayOverLay();
                    
                }
            }
        }

        public string GetSiteID()
        {
            // m_sdkContainer must be set.
            return m_sdkContainer.SiteID;
        }

        /// <summary>
        /// Zoom into a rectangle relative to the stream resolution
        /// </summary>
        /// <param name="roiRect"></param>
        /// <param name="windowsWidth"></param>
        /// <param name="windowsHeight"></param>
        void ZoomInRect(RectangleZoomRatioF roiRect, int windowsWidth, int windowsHeight)
        {
            // Clears all slots: once zoomed, this tile no longer counts as a source for any
            // rectangle.
            ClearZoomRectRatioUsed();

            lock (m_lockUDPOjbect)
            {
                // The old ROI borders are removed so they are not drawn over the zoomed video.
                m_frameOverlayManager.RemoveBitmapFromOverLayBitMapTable(FrameOverLayManager.OverLayBitMapTypes.ROI);
                DisplayOverLay();
            }

            {
                if (btnROILocal != null)
                {
                    btnROILocal.Visible = false;
                    btnROIOthers.Visible = false;

                }
                // Set before UpdateDPTZGUI so the slider panel stays hidden during rectangle zoom.
                m_isZoomInRect = true;
            
                short videoWidth = 0;
                short videoHeight = 0;
                m_sdkContainer.GetStreamingResolution(m_sdkContainer.CamIndex, ref videoWidth, ref videoHeight);
                // The 0.002 padding adds about 4 px on each side of a 1920-wide stream before the
                // rectangle is widened to the stream's aspect ratio.
                RectangleZoomRatioF newRoiZoomRatio = ConvertRoiToAspectRatio(0.002, 
                    roiRect, videoWidth, videoHeight);

                // The SDK receives the padded, aspect-corrected window together with the window
                // size in pixels.
                m_sdkContainer.SetPcRectDigitalZoom((short)m_sdkContainer.CamIndex,
                    newRoiZoomRatio.LeftRatio,
                    newRoiZoomRatio.TopRatio,
                    newRoiZoomRatio.RightRatio,
                    newRoiZoomRatio.BottomRatio,
                    windowsWidth, windowsHeight);
            }

            // Show Digital PTZ icon
            m_isDPtzEnabled = true;
            UpdateDPTZGUI();
        }

        /// <summary>
        /// Clone of the last shared region, written only by SetRoiInfo and rewritten by the delayed
        /// redraw.
        /// </summary>
        private ROIManager.ROIInfo m_tempRoiInfo;

        /// <summary>
        /// The rectangle and slot index are taken before the drawing state is reset. Listeners
        /// report through the ref flag whether another window took the region. If none did, or
        /// there are no listeners, the drawing is cleared again.
        /// </summary>
        void btnROIOthers_Click(object sender, EventArgs e)
        {
            btnROIOthers.Visible = false;
            btnROILocal.Visible = false;
            RectangleZoomRatioF drr = GetRectFromDrawingZoomRect();
            // Copied before the reset, which does not change the index but clears the drawing the
            // rectangle came from.
            int roiMousedDownedRectIdx = m_roiMousedDownedRectIdx;
            ResetDrawingRoiRect();
            m_isRoiMouseDowned = false;
            m_isRoiMouseDragged = false;
            OverlayROI();

            bool isFreeWindowsAvailable = false;
            // Stopped so the 1.5 s tick cannot clear state while listeners handle the event.
            m_roiRecActionTimer.Stop();

            if (m_roiOthersEvent != null)
            {
                m_roiOthersEvent(this, m_sdkContainer.SDKIndex, m_sdkContainer.SiteID, m_sdkContainer.CamIndex,
                    drr, Width, Height, roiMousedDownedRectIdx, ref isFreeWindowsAvailable);
            }

            // Clears again, in case a handler started a new drawing on this tile.
            if (!isFreeWindowsAvailable)
            {
                ResetDrawingRoiRect();
                m_isRoiMouseDowned = false;
                m_isRoiMouseDragged = false;
                OverlayROI();
            }
        }

        /// <summary>
        /// Clears all rectangle and zoom flags under the overlay lock. The ROI layer is not redrawn
        /// here; callers follow with OverlayROI when needed.
        /// </summary>
        public void ResetROI()
        {
            lock (m_lockUDPOjbect)
            {
                if (btnCloseROI != null)
                {
                    btnCloseROI.Visible = false;
                }
                if (btnROILocal != null)
                {
                    btnROILocal.Visible = false;
                    btnROIOthers.Visible = false;
                }

                ResetDrawingRoiRect();
                m_isZoomInRect = false;
                m_isRoiMouseDowned = false;
                m_isRoiMouseDragged = false;
                // Slot index back to 0 and all slots cleared, so the next rectangle starts from
                // slot 0.
                m_roiMousedDownedRectIdx = 0;
                ClearZoomRectRatioUsed();
            }
        }

        void btnCloseROI_Click(object sender, EventArgs e)
        {
            // Only raises the event. This handler changes no ROI state itself.
            if (m_closeROIEvent != null)
            {
                m_closeROIEvent(this, m_sdkContainer.SDKIndex);
            }
        }

        void m_sdkContainer_OnAssociatedFishEyeEvent(object sender, 
            int sdkIndex, int camId, bool isAssociated)
        {
            // The icon follows the container's association. The mode is not changed here.
            SetDisplayFishEyeIcon(isAssociated);
        }

        void btnFishEyeEnabled_Click(object sender, EventArgs e)
        {
            // Sets PTZ mode directly, whatever the current mode is.
            UpdateFishEyeModeAfterSelect(SDKContainer.FishEyeMode.PTZ);
        }

        /// <summary>
        /// Toggles between No and PTZ; from DualView it goes to No.
        /// </summary>
        void btnFishEyeNo_Click(object sender, EventArgs e)
        {
            if (m_fishEyeMode != SDKContainer.FishEyeMode.No)
            {
                UpdateFishEyeModeAfterSelect(SDKContainer.FishEyeMode.No);
            }
            else {
                UpdateFishEyeModeAfterSelect(SDKContainer.FishEyeMode.PTZ);
            }
        }

        /// <summary>
        /// PTZ and DualView share the selected image. No alone uses the plain one.
        /// </summary>
        void UpdateFishEyeGUI()
        {
            switch (m_fishEyeMode)
            {
                case SDKContainer.FishEyeMode.No:
                    btnFishEyeNo.BackgroundImage = Properties.Resources.fisheye_new_20x20;
                    break;
                case SDKContainer.FishEyeMode.PTZ:
                    btnFishEyeNo.BackgroundImage = Properties.Resources.fisheye_new_selected_20x20;
                    break;
                case SDKContainer.FishEyeMode.DualView:
                    btnFishEyeNo.BackgroundImage = Properties.Resources.fisheye_new_selected_20x20;
                    break;

            }
        }

        /// <summary>
        /// Latest requested fisheye icon visibility, read by the UI-thread step.
        /// </summary>
        private bool m_isNeedToDisplayFishEye = false;
        /// <summary>
        /// Unlike the other cross-thread setters, this blocks with Invoke until the UI thread has
        /// applied the change.
        /// </summary>
        public void SetDisplayFishEyeIcon(bool display)
        {
            // Stored before marshalling so the UI-thread method reads it.
            m_isNeedToDisplayFishEye = display;
            if (!this.InvokeRequired)
            {
                btnFishEyeNo.Visible = display;
            }
            else {
                // The call blocks until the UI thread has run the method.
                this.Invoke(new MethodInvoker(SetDisplayFishEyeIconInMainThread));
            }

        }

        void SetDisplayFishEyeIconInMainThread()
        {
            btnFishEyeNo.Visible = m_isNeedToDisplayFishEye;
        }

        /// <summary>
        /// The tile starts with fisheye off. Reset does not change this.
        /// </summary>
        private SDKContainer.FishEyeMode m_fishEyeMode = SDKContainer.FishEyeMode.No;

        /// <summary>
        /// Quad decode is off whenever any fisheye mode is active.
        /// </summary>
        void UpdateFishEyeModeAfterSelect(SDKContainer.FishEyeMode mode)
        {
            m_fishEyeMode = mode;
            UpdateFishEyeGUI();
            bool isFisheyeEnabled = false;
            if (m_fishEyeMode != SDKContainer.FishEyeMode.No)
            {
                isFisheyeEnabled = true;
            }
            // Quad decode is switched before the mode is sent to the container.
            m_sdkContainer.EnableQuadDecode(!isFisheyeEnabled);
            m_sdkContainer.SetFishEyeMode(m_sdkContainer.CamIndex,m_fishEyeMode);
        }

        #region Virtual Analytic
        /// <summary>
        /// Created on first use by GetVAManager. Reset and SetDisplayAnalyticInfoOnVideo check for
        /// null instead of creating it.
        /// </summary>
        VAManager m_vaManager;

        /// <summary>
        /// Creates the VA manager if needed, so OSD settings can be given before any analytic area.
        /// </summary>
        public void SetOSDEventSetting(bool enableShowEventIconOnVideo, bool enableEventFlashingOnVideo)
        {
            VAManager vaManager = GetVAManager();
            vaManager.SetOSDEventSetting(enableShowEventIconOnVideo, enableEventFlashingOnVideo);

        }


        /// <summary>
        /// Created on first use. It draws into this tile's overlay manager and asks for a repaint
        /// through OnDrawVAEvent.
        /// </summary>
        public VAManager GetVAManager()
        {
            if (m_vaManager == null)
            {
                m_vaManager = new VAManager(this, m_frameOverlayManager);
                m_vaManager.OnDrawVAEvent += m_vaManager_OnDrawVAEvent;
                // Applies the stored display choice, so a choice made before creation is not lost.
                m_vaManager.setDisplayVADrawing(m_needToDisplayAnalyticInfoOnVideo);
            }
            return m_vaManager;
        }

        /// <summary>
        /// Redraws the overlay on the manager's request, without taking the overlay lock here.
        /// </summary>
        void m_vaManager_OnDrawVAEvent(object sender)
        {
            DisplayOverLay();
        }

        /// <summary>
        /// Each of these creates the VA manager on first use, so they can be called in any order.
        /// </summary>
        public void addIntrusionAreaToList(AnalyticAreaInfo analyticAreaInfo)
        {
            VAManager vaManager = GetVAManager();
            vaManager.addIntrusionAreaToList(analyticAreaInfo);
        }

        public void addMissingObjectAreaToList(AnalyticAreaInfo analyticAreaInfo)
        {
            VAManager vaManager = GetVAManager();

            vaManager.addMissingObjectAreaToList(analyticAreaInfo);

        }

        public void addLineCrossingLineToList(LineCrossingLineInfo lineCrossingLineInfo)
        {
            VAManager vaManager = GetVAManager();
            vaManager.addLineCrossingLineToList(lineCrossingLineInfo);
        }

        public void setIsFinishCamPropertiesEventReceived()
        {
            VAManager vaManager = GetVAManager();
            // Starts analytics once camera properties are known. Reset stops them again.
            vaManager.startVA(true);
        }

        /// <summary>
        /// Passes the raw type byte and status on to the manager unchanged.
        /// </summary>
        public void setVAEventStatus(byte vaType, long status)
        {
            VAManager vaManager = GetVAManager();
            vaManager.setTriggeringStatus(vaType, status);
        }

        /// <summary>
        /// Enables or disables one analytic type on the manager.
        /// </summary>
        public void setVAEnabled(VAManager.AnalyticTypes vaType, bool enabled)
        {
            VAManager vaManager = GetVAManager();
            vaManager.setVAEnabled(vaType, enabled);
        }
        #endregion

        /// <summary>
        /// Disposes the designer container when there is one. base.Dispose disposes the child
        /// controls, including the lazily created ones added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four designer buttons, all hidden, at x 1 down the left edge: DPTZ at y 22,
        /// preset panel at 62, fisheye at 122 and fisheye PTZ at 142. The tile starts at 418x390.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnFishEyePTZEnabled = new System.Windows.Forms.Button();
            this.btnFishEyeNo = new System.Windows.Forms.Button();
            this.btnDPTZ = new System.Windows.Forms.Button();
            this.btnPtzPanel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnFishEyePTZEnabled
            // 
            this.btnFishEyePTZEnabled.BackgroundImage = global::VV.Properties.Resources.fisheye_ptz_new_20x20;
            this.btnFishEyePTZEnabled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFishEyePTZEnabled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFishEyePTZEnabled.FlatAppearance.BorderSize = 0;
            this.btnFishEyePTZEnabled.Location = new System.Drawing.Point(1, 142);
            this.btnFishEyePTZEnabled.Margin = new System.Windows.Forms.Padding(0);
            this.btnFishEyePTZEnabled.Name = "btnFishEyePTZEnabled";
            this.btnFishEyePTZEnabled.Size = new System.Drawing.Size(20, 20);
            this.btnFishEyePTZEnabled.TabIndex = 14;
            this.btnFishEyePTZEnabled.UseVisualStyleBackColor = true;
            this.btnFishEyePTZEnabled.Visible = false;
            this.btnFishEyePTZEnabled.Click += new System.EventHandler(this.btnFishEyeEnabled_Click);
            // 
            // btnFishEyeNo
            // 
            this.btnFishEyeNo.BackgroundImage = global::VV.Properties.Resources.fisheye_new_selected_20x20;
            this.btnFishEyeNo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFishEyeNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFishEyeNo.FlatAppearance.BorderSize = 0;
            this.btnFishEyeNo.Location = new System.Drawing.Point(1, 122);
            this.btnFishEyeNo.Margin = new System.Windows.Forms.Padding(0);
            this.btnFishEyeNo.Name = "btnFishEyeNo";
            this.btnFishEyeNo.Size = new System.Drawing.Size(20, 20);
            this.btnFishEyeNo.TabIndex = 13;
            this.btnFishEyeNo.UseVisualStyleBackColor = true;
            this.btnFishEyeNo.Visible = false;
            this.btnFishEyeNo.Click += new System.EventHandler(this.btnFishEyeNo_Click);
            // 
            // btnDPTZ
            // 
            this.btnDPTZ.BackgroundImage = global::VV.Properties.Resources._1245749534_zoom_in;
            this.btnDPTZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDPTZ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDPTZ.Location = new System.Drawing.Point(1, 22);
            this.btnDPTZ.Margin = new System.Windows.Forms.Padding(0);
            this.btnDPTZ.Name = "btnDPTZ";
            this.btnDPTZ.Size = new System.Drawing.Size(20, 20);
            this.btnDPTZ.TabIndex = 12;
            this.btnDPTZ.UseVisualStyleBackColor = true;
            this.btnDPTZ.Visible = false;
            this.btnDPTZ.Click += new System.EventHandler(this.btnDPTZ_Click);
            // 
            // btnPtzPanel
            // 
            this.btnPtzPanel.BackgroundImage = global::VV.Properties.Resources.preset_small;
            this.btnPtzPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPtzPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPtzPanel.Location = new System.Drawing.Point(1, 62);
            this.btnPtzPanel.Margin = new System.Windows.Forms.Padding(0);
            this.btnPtzPanel.Name = "btnPtzPanel";
            this.btnPtzPanel.Size = new System.Drawing.Size(20, 20);
            this.btnPtzPanel.TabIndex = 3;
            this.btnPtzPanel.UseVisualStyleBackColor = true;
            this.btnPtzPanel.Visible = false;
            this.btnPtzPanel.Click += new System.EventHandler(this.btnPtzPanel_Click);
            // 
            // FramePanelCtrl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.btnFishEyePTZEnabled);
            this.Controls.Add(this.btnFishEyeNo);
            this.Controls.Add(this.btnDPTZ);
            this.Controls.Add(this.btnPtzPanel);
            this.Name = "FramePanelCtrl";
            this.Size = new System.Drawing.Size(418, 390);
            this.ResumeLayout(false);

        }
    }
}
