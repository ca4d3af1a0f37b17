/*
 * Declares the state of the application's main window, a form derived from RemoteControllerForm
 * that also implements ITopMostControllable. Constants fix layout minimums, check intervals,
 * digital zoom flags and the slots of the POS on-screen settings array. The fields below them hold
 * the form's menus, tool strips, trees, panels and timers; the live, event, playback and dial-back
 * video containers with their view and connection managers; license limits; login and shutdown
 * flags; and references to secondary forms. All of it is instance state shared by the class's
 * methods, and reference fields stay null until assigned, so code that reads a control, manager or
 * delegate has to run after that field has been set. Two GlobalMemoryStatus overloads bind the
 * kernel32 function that reports memory status.
 */
using AxMeldeLin;
using IC;
using ExpandablePanel;
using Nomad.Controls;
using RemoteController;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO.Compression;
using System.Threading;
using System.Timers;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MelveTix;
using LanreTia;
using LanreTia.Modules;
using LanreTia.Modules.SuperContextMenu;
using GarraRex.Objects;
using WelroNo;

using CommonClass;
using PTZCtrl;
using com.garrarex.AnalyticMod;
using SS;
using ProjectGlobal;
using RenroVex;
using GarraRexToolTipWithDayAndNightImagesCtrl;
using System.Windows.Forms.VisualStyles;
using SiteManagementCtrl;
using TORTEVIO;

namespace VV
{
    public partial class MainForm :
        global::RemoteController.RemoteControllerForm,
        ITopMostControllable
    {
        /// <summary>
        /// Seconds to wait between site view change updates.
        /// </summary>
        private const int DEFAULT_UPDATE_SITE_VIEW_CHANGE_TIME_IN_SECOND = 3;
        /// <summary>
        /// Minimum size for the playback site selection panel. It is kept apart from the other
        /// playback minimums so each panel can be tuned alone.
        /// </summary>
        private const int MIN_SIZE_FOR_PLAYBACK_SITE_SELECTION = 400;
        /// <summary>
        /// Minimum for the next playback panel, and the smallest of the three playback minimums at
        /// 180. With site selection at 400 and camera selection at 350, the three add up to 400 +
        /// 180 + 350 = 930. That is the room needed if all three sit in one direction at their
        /// minimums at the same time.
        /// </summary>
        private const int MIN_SIZE_FOR_PLAYBACK_SERACH = 180;
        /// <summary>
        /// Camera selection minimum of 350, between the 180 and 400 beside it. If a minimum asks
        /// for more than its container can give, the layout cannot honour every minimum at once.
        /// </summary>
        private const int MIN_SIZE_FOR_PLAYBACK_CAM_SELECTION = 350;
        /// <summary>
        /// Zero is the default site limit. Code that reads it decides whether zero means no sites
        /// or no limit.
        /// </summary>
        private const int DEFAULT_MAX_OF_SITE = 0;
        /// <summary>
        /// Height of an expandable panel's title bar. Layout code can use it as the collapsed
        /// height.
        /// </summary>
        private const int DEFAULT_EXPANDABLE_PANEL_TITLE_SIZE = 33;
        /// <summary>
        /// Minimum sizes for the live tab panels, one per panel, so shrinking the window cannot
        /// squeeze one panel to nothing.
        /// </summary>
        private const int MIN_SIZE_FOR_LIVE_SELECTION = 300;
        /// <summary>
        /// Site status minimum, the smallest of the four live minimums.
        /// </summary>
        private const int MIN_SIZE_FOR_LIVE_SITE_STATUS = 220;
        private const int MIN_SIZE_FOR_LIVE_GLOBAL_EVENT_STATUS = 280;
        /// <summary>
        /// Audio minimum, the largest live minimum. The four live minimums add to 300 + 220 + 280 +
        /// 320 = 1120, so a window with less space than that along one shared direction cannot give
        /// every live panel its minimum together.
        /// </summary>
        private const int MIN_SIZE_FOR_LIVE_AUDIO = 320;
        private const string VIEWER_KEY = "VIEWER_KEY_PLACEHOLDER";
        /// <summary>
        /// Seconds between system health checks.
        /// </summary>
        private const int DEFAULT_SYSTEM_HEALTH_CHECK_TIME_IN_SECOND = 180;
        /// <summary>
        /// These two are typed short, not int, so they can be passed straight to a call that takes
        /// short arguments without a cast.
        /// </summary>
        private const short IS_DIGITAL_ZOOM_SHOW_ANIMATION = 0;
        /// <summary>
        /// The animation choice is 0 and the border choice is 1. Because the two values differ,
        /// whichever one a call receives tells it which of the two settings is meant.
        /// </summary>
        private const short IS_DIGITAL_ZOOM_SHOW_BORDER = 1;
        /// <summary>
        /// Positions inside m_POSOSDSetting. They run from 0 to 6 with no gaps, so that array needs
        /// at least seven elements. Adding a setting means adding a new index here and growing the
        /// array to match.
        /// </summary>
        private const int POS_FONT_COLOT_INDEX = 0;
        /// <summary>
        /// Every name in this group is a position, including POS_FONT_SIZE, which lacks the _INDEX
        /// suffix. m_POSOSDSetting[POS_FONT_SIZE] reads element 1, the stored font size, not a font
        /// size of 1.
        /// </summary>
        private const int POS_FONT_SIZE = 1;
        private const int POS_TRANSPARENT_INDEX = 2;
        private const int POS_REGION_INDEX = 3;
        private const int POS_TIMEOUT_INDEX = 4;
        private const int POS_SHOW_BG_INDEX = 5;
        /// <summary>
        /// The last position, 6. Reading it from an array shorter than seven elements throws
        /// IndexOutOfRangeException.
        /// </summary>
        private const int POS_SHOW_ON_SNAPSHOT_INDEX = 6;

        /// <summary>
        /// Designer-owned container. Components added to it are disposed along with it when the
        /// form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Reference fields from here on start out null. Any code that touches one of these
        /// controls before it has been created and assigned gets a NullReferenceException, so event
        /// wiring and layout code has to run after creation.
        /// </summary>
        private System.Windows.Forms.Panel liveVideoDisplayPanel;
        /// <summary>
        /// A form can name only one MenuStrip as its MainMenuStrip, and that strip gets the form's
        /// keyboard menu activation.
        /// </summary>
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem systemToolStripMenuItem;
        /// <summary>
        /// When CanOverflow is true, items that do not fit the ToolStrip's width move to its
        /// overflow drop-down. A button hidden from the bar this way is still in the Items
        /// collection.
        /// </summary>
        private System.Windows.Forms.ToolStrip mainToolStrip;
        /// <summary>
        /// A ToolStripButton flips its own Checked state only when CheckOnClick is true. Otherwise
        /// Checked changes only when code sets it, which matters for any pair of buttons meant to
        /// show one active mode.
        /// </summary>
        private System.Windows.Forms.ToolStripButton liveViewToolStripButton;
        private System.Windows.Forms.ToolStripButton playbackViewToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSettings;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDefaultConnectionProfile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorLiveConnectionProfile;
        /// <summary>
        /// SplitterDistance must stay between Panel1MinSize and the container width minus
        /// Panel2MinSize, and setting it outside that range raises an exception. Minimums and
        /// splitter positions therefore have to be changed in an order that keeps them consistent
        /// at every step.
        /// </summary>
        private System.Windows.Forms.SplitContainer leftRightSplitContainer;
        /// <summary>
        /// TabControl raises Selecting before a page change, and setting Cancel there keeps the
        /// current page. SelectedIndexChanged follows once the change is made.
        /// </summary>
        private System.Windows.Forms.TabControl mainControlTabControl;
        private System.Windows.Forms.TabPage liveViewTabPage;
        private System.Windows.Forms.TabControl videoDisplayTabControl;
        private System.Windows.Forms.TabPage liveViewVideoTabPage;
        private System.Windows.Forms.TabPage eventViewVideoTabPage;
        /// <summary>
        /// One of three DbTreeView fields, with playbackViewListTreeView and
        /// liveSiteSelectionTreeViewTreeView. Each is a separate instance, so state such as the
        /// selected node is held per tree.
        /// </summary>
        private Nomad.Controls.DbTreeView liveViewListTreeView;
        /// <summary>
        /// One of six ExpandablePanelCtrl fields; the others are the audio, switch, playback tree,
        /// site status and global event status panels. If all six are collapsed to
        /// DEFAULT_EXPANDABLE_PANEL_TITLE_SIZE, they take 6 x 33 = 198 between them.
        /// </summary>
        private ExpandablePanel.ExpandablePanelCtrl liveViewTreeExpandablePanelCtrl;
        private ExpandablePanel.ExpandablePanelCtrl liveAudioExpandablePanelCtrl;
        /// <summary>
        /// Despite its name this is a ToolStripSplitButton. Clicking its button area raises
        /// ButtonClick, while the arrow opens DropDownItems, so the direct action and the drop-down
        /// choices are handled separately.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton fullScreenToolStripButton;
        private System.Windows.Forms.ListView connectionStatusListView;
        /// <summary>
        /// In a ListView's Details view, subitem n of each row shows under column n, and the item
        /// text counts as column 0. The order in which subitems are added must therefore follow the
        /// order of these numbered columns.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        /// <summary>
        /// A ContextMenuStrip's SourceControl property tells its handlers which control opened it,
        /// so one menu's handlers can check where the click came from.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip liveTreeViewContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addLiveTreeViewGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addLiveTreeViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemSiteManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemAccountManagmenetToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem systemLogoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Panel eventVideoDisplayPanel;
        private System.Windows.Forms.TabPage playbackViewTabPage;
        private System.Windows.Forms.TabPage playbackViewVideoTabPage;
        private System.Windows.Forms.ToolStripMenuItem addACustomerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addANewSiteToolStripMenuItem;
        /// <summary>
        /// Before showing, a ContextMenuStrip raises Opening. Setting Cancel there suppresses the
        /// menu, and items can be shown or hidden to fit the container that was clicked.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip liveVideoPanelContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem liveRemoveCamToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeAllToolStripMenuItem;
        private Nomad.Controls.DbTreeView playbackViewListTreeView;
        private ExpandablePanel.ExpandablePanelCtrl playbackTreeViewExpandablePanelCtrl;
        private System.Windows.Forms.ContextMenuStrip playbackTreeViewContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addBookMarkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteBookMarkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateBookMarkToolStripMenuItem;
        /// <summary>
        /// There are two PlaybackLogCtrl fields, this one and m_playbackLogCtrl. They may hold
        /// different instances, so setting one does not change the other.
        /// </summary>
        private PlaybackLogCtrl playbackLogCtrl;
        private System.Windows.Forms.Panel playbackVideoDisplayPanel;
        private System.Windows.Forms.ToolStripMenuItem editViewGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteViewGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteViewToolStripMenuItem;
        private Nomad.Controls.DbTreeView liveSiteSelectionTreeViewTreeView;
        private System.Windows.Forms.ToolStripMenuItem showInSpotWndToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showViewInPopUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem showViewInFullScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem referencePicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsReferecePictureToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator liveReferencePicToolStripSeparator;
        private System.Windows.Forms.ContextMenuStrip playbackVideoPanelContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackViewInFullScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackViewInPopUpToolStripMenuItem;
        private PlaybackInfoCtrl playbackInfoCtrl;
        /// <summary>
        /// Trees and lists that use an ImageList pick images by index or key. Reordering the images
        /// in a list changes which picture every stored ImageIndex shows.
        /// </summary>
        private System.Windows.Forms.ImageList playbackViewImageList;
        private System.Windows.Forms.ToolStripSeparator playbackVideoPanel2ToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem bookmarkRecLogToolStripMenuItem;
        /// <summary>
        /// One of three ToolTip components, with userRightToolTip and mainToolTip. Each keeps its
        /// own text per control and its own delay settings, so a tip set through one is neither
        /// seen nor replaced by another.
        /// </summary>
        private System.Windows.Forms.ToolTip controlToolTip;
        private System.Windows.Forms.ToolStripMenuItem liveRemoveAllCamOfSiteToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip playbackLogContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem recordingLogPlayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem playbackLogBookmarkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem recordingNXRListToolStripMenuItem;
        private System.Windows.Forms.ImageList liveViewImageList;
        private System.Windows.Forms.ImageList siteSelectionImageList;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ContextMenuStrip connectionStatusContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem connectionStatusDisconnectSiteToolStripMenuItem;
        /// <summary>
        /// FlowLayoutPanel places its children in the order of its Controls collection and wraps
        /// them when WrapContents is true. Reordering controls with SetChildIndex is what moves
        /// them on screen.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel autoViewFlowLayoutPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator playbackVideoPanel1ToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem playbackLogZoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem playbackLogZoomOutToolStripMenuItem;
        /// <summary>
        /// An ImageList draws every image at its single ImageSize, so images needed at another size
        /// have to live in a separate list, such as autoView64ImageList.
        /// </summary>
        private System.Windows.Forms.ImageList autoViewImageList;
        private System.Windows.Forms.ToolStripMenuItem remoteSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsSiteEventToolStripMenuItem;
        private System.Windows.Forms.ImageList globalEventStatusImageList;
        private GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl globalEventIndicatorCtrl;
        private System.Windows.Forms.ToolStripMenuItem connectionStatusClearEventToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip eventVideoViewPanelContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem showEventViewInFullScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showEventViewInPopUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem eventRemoveCamToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventRemoveAllCamOfSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeAllEventViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showEventInSpotWndToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem liveVideoSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteCheckToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteCheckDoNowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteMapViewerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem livePTZEnableToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip liveSpotVideoPanelContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem showLiveSpotInFullScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreLiveSpotViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem liveSpotRemoveCamToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem liveSpotPTZEnableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem liveSpotVideoSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupRecordingLogToolStripMenuItem;
        private AudioCtrl.AudioCtrlEx audioCtrl;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem viewVideoModeToolStripMenuItem;
        /// <summary>
        /// A Forms timer does nothing until Start is called or Enabled is set. Its Tick is
        /// delivered through the message loop, so a long-running handler on the UI thread delays
        /// every pending tick.
        /// </summary>
        private System.Windows.Forms.Timer disconnectAllTimer;
        private ExpandablePanel.ExpandablePanelCtrl liveSwitchExpandablePanelCtrl;
        private SwitchCtrl.SwitchCtrl switchCtrl;
        /// <summary>
        /// Tick cannot run while another UI-thread handler is still running, so checks done here
        /// only ever see state between handlers.
        /// </summary>
        private System.Windows.Forms.Timer winKeyDetectTimer;
        private System.Windows.Forms.ToolTip userRightToolTip;
        private System.Windows.Forms.ToolStripMenuItem systemLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem viewSiteDetailToolStripMenuItem;
        private System.Windows.Forms.Label systemInfoSiteNameLbl;
        private System.Windows.Forms.ImageList recordingStatusImageList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem viewSiteDetailMenuToolStripMenuItem;
        private System.Windows.Forms.ImageList armDisarmAndSecuritySwitchImageList;
        /// <summary>
        /// Setting Checked from code raises CheckedChanged just as a click does, so any
        /// CheckedChanged handler runs for changes made by code as well as by the user.
        /// </summary>
        private System.Windows.Forms.CheckBox armScheduleStatusCheckBox;
        private System.Windows.Forms.CheckBox recordingStatusCheckBox;
        private System.Windows.Forms.ToolStripMenuItem bookmarkPlaybackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bookmarkBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator bookmarkToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem bookmarkLoadLogToolStripMenuItem;
        private EventIndicatorExCtrl.EventIndicatorExCtrl2 playbackEventIndicatorExCtrl;
        private System.Windows.Forms.TabControl playbackTreeViewAndEventTabControl;
        private System.Windows.Forms.TabPage playbackSelectionTreeViewTabPage;
        private System.Windows.Forms.TabPage playbackEventTabPage;
        private System.Windows.Forms.ToolStripMenuItem systemLicenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem viewVideoViewGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem digitalPTZZoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem digitalSpotPTZZoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem playbackViewDigitalPTZZoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem digitalEventPTZZoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteEventStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        /// <summary>
        /// The preset, speed, dwell and patrol submenus hang off this strip through DropDownItems.
        /// Their click handlers receive the clicked item as sender.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ptzContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ptzPresetToolStripMenuItem;
        /// <summary>
        /// Sixteen preset items, numbered 1 to 16 across this field, the next one and ptzPreset3
        /// through ptzPreset16 below. A handler shared by all of them can tell which one was
        /// clicked by comparing sender with these fields.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ptzPreset1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPanSpeedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzDwellTimeToolStripMenuItem;
        /// <summary>
        /// Pan speed has five items: slowest, slow, middle, fast and fastest. Tilt speed and dwell
        /// also have five each. Windows Forms does not make menu items mutually exclusive, so any
        /// one-checked-at-a-time rule within a group has to be kept by unchecking the others in
        /// code.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ptzPanSpeedSlowestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzTiltSpeedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzRecallPatrolToolStripMenuItem;
        /// <summary>
        /// Four recall items, patzRecallPatrol1 to patzRecallPatrol4, plus a stop item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem patzRecallPatrol1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem ptzDisableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzTiltSpeedSlowestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzTiltSpeedSlowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzTiltSpeedMiddleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzTiltSpeedFastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzTiltSpeedFastestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem patzRecallPatrol2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem patzRecallPatrol3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem patzRecallPatrol4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem patzRecallPatrolStopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPanSpeedSlowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPanSpeedMiddleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPanSpeedFastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPanSpeedFastestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzDwellShortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzptzDwellMiddleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzDwellLongToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzDwellLongestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzDwellShortestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset7ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset8ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset9ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset11ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset12ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset13ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset14ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset15ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzPreset16ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem eventPTZEnableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptzAutoPanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pOSOnScreenSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem searchDataToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip siteTreeViewContextMenuStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem searchEventDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem searchLiveSpotDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventVideoSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewLiveSpotSiteDetailMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator showLiveSpotOnScreenSettingsToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem viewEventSiteDetailMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem digitalPTZRestoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem playbackViewDigitalPTZRestoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem digitalEventPTZRestoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem digitalSpotPTZRestoreToolStripMenuItem;
        /// <summary>
        /// Buttons show images and text but keep no checked state. Unlike the CheckBox fields
        /// nearby, any on or off look has to be set by code.
        /// </summary>
        private System.Windows.Forms.Button armDisarmStatusBtn;
        private System.Windows.Forms.Button securitySwitchStatusBtn;
        private System.Windows.Forms.Button siteRemoteSettingBtn;
        private System.Windows.Forms.ToolStripMenuItem patrolSchedulerToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton patrolScheduleEableToolStripBtn;
        private System.Windows.Forms.ToolStripMenuItem showLiveOnScreenHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showLiveSpotOnScreenHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showEventOnScreenHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripMenuItem closeRecordingLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem savePlayBackPictureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem liveSiteSettingMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripMenuItem systemCheckingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventSiteSettingMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem liveSpotSiteSettingMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectAllSitesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteTreeViewSiteSettingsMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem livePlaybackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventPlaybackToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton disconnectAllToolStripButton;
        private System.Windows.Forms.ToolStripSeparator systemLicenseToolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.Panel dialbackPanel;
        private System.Windows.Forms.ToolStripMenuItem liveBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator livePlaybackToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem eventBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator eventPlaybackToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem eventServerLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serverMotionLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serverEventLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serverConnectionLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serverSettingLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serverOperationLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sitePlaybackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteSearchDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        private System.Windows.Forms.ToolStripMenuItem remoteSiteSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenDisplayHistoryToolStripMenuItem;
        /// <summary>
        /// Sixteen camera items, Cam1 to Cam16, each in its own field. A loop over them needs an
        /// array built from these fields, since nothing here groups them.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam7ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam8ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam9ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam11ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam12ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam13ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam14ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam15ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlaybackOnScreenHistoryCam16ToolStripMenuItem;
        private System.Windows.Forms.Panel siteStatusPanel;
        private System.Windows.Forms.ImageList autoView64ImageList;
        private System.Windows.Forms.ToolStripMenuItem liveSiteDisconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem globalVideoQualityToolStripMenuItem;
        /// <summary>
        /// Three menus each carry the same five levels: excellent, good, medium, fair and low. This
        /// one is the global menu, with the site menu and the site event menu below.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem videoQualityExcellentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoQualityGoodToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoQualityMediumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoQualityFairToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoQualityLowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteVideoQualityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteVideoQualityExcellentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteVideoQualityGoodToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteVideoQualityMediumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteVideoQualityFairToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteVideoQualityLowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteEventVideoQualityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteEventVideoQualityExcellentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteEventVideoQualityGoodToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteEventVideoQualityMediumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteEventVideoQualityFairToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteEventVideoQualityLowToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton siteMatrixToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSystemBackup;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSettingImportAndExport;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fullDatabaseBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseImportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseExportToolStripMenuItem;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.ToolStripMenuItem changeVideoModeToolStripMenuItem;
        /// <summary>
        /// Nine mode items. The grid modes multiply out to 2x3 = 6, 3x4 = 12, 5x5 = 25 and 6x6 = 36
        /// cells. The performance mode settings further down are named only up to 16 cameras.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem videoModeFullToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoModeQuadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoModeNineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoModeHexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoModeAutoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoMode2x3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoMode3x4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoMode5x5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoMode6x6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator playbackChangeScreenModeToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem questionnaireToolStripMenuItem;
        /// <summary>
        /// TableLayoutPanel sizes each cell from its RowStyles and ColumnStyles. A child placed
        /// outside the declared rows and columns makes the panel grow according to GrowStyle.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel playbackVideoDisplayTableLayoutPanel;
        private PlaybackCtrl.PlayBackTimeChartCtrl playBackTimeChartCtrl;
        private System.Windows.Forms.Panel playbackSdkPanel;
        private System.Windows.Forms.ToolStripMenuItem showUserManualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showInSiteMatrixToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showEventInSiteMatrixToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteMatrixControlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteMatrixControlMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteMatrixPatrolScheduleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator34;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator35;
        private System.Windows.Forms.TableLayoutPanel liveSelectionTreeViewTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel siteSelectTreeViewControlTableLayoutPanel;
        private System.Windows.Forms.Button quickConnectInTreeViewBtn;
        private System.Windows.Forms.Button searchASiteInTreeBtn;
        private System.Windows.Forms.Button siteManagementInTreeBtn;
        private System.Windows.Forms.Button expandInTreeBtn;
        private System.Windows.Forms.Button shrinkInTreeBtn;
        private System.Windows.Forms.TableLayoutPanel connectionProfileTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel connectionProfileControlTableLayoutPanel;
        private System.Windows.Forms.Button addConnectionProfileGroupInTreeBtn;
        private System.Windows.Forms.Button addConnectionProfileInTreeBtn;
        private System.Windows.Forms.Button CollapseAllConnectionProfileInTreeBtn;
        private System.Windows.Forms.Button expandAllConnectionProfileInTreeBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator36;
        private System.Windows.Forms.ToolStripMenuItem saveCamRefToDBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewCamReferenceImageFromDBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compAuxPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showSiteInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator39;
        private System.Windows.Forms.ToolStripButton siteSettingsToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem recordingStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recordingStatusInEventToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator41;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator42;
        private System.Windows.Forms.TableLayoutPanel liveControlTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel siteStatusAndConnectionTableLayoutPanel;
        private ExpandablePanel.ExpandablePanelCtrl siteStatusExpandablePanelCtrl;
        private ExpandablePanel.ExpandablePanelCtrl globalEventStatusExpandablePanelCtrl;
        private System.Windows.Forms.Panel tempPanel;
        private System.Windows.Forms.TableLayoutPanel playbackControlTableLayoutPanel;
        private System.Windows.Forms.Panel tempPlaybackPanel;
        private System.Windows.Forms.SplitContainer playbackSearchSplitContainer;
        private System.Windows.Forms.ToolStripMenuItem eventSuspensionSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sureRECStatusMonitorToolStripMenuItem;
        /// <summary>
        /// Although it carries the m_ prefix used by the fields further down, this is a menu item
        /// declared with the other controls.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_sureRecSetting;
        private System.Windows.Forms.ToolStripMenuItem eventSuspensionTimeReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventSuspensionSettingsLiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventSuspensionSettingsSpotToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controlPanelToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator43;
        private System.Windows.Forms.ToolStripMenuItem additionalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem a1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem a2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem a3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem a4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem a5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem a6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem a7ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem a8ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem a9ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem a10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemoteSupport;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLive;
        /// <summary>
        /// PictureBox does not dispose the Image it held when Image is replaced, so code that swaps
        /// the logo or banner picture keeps ownership of the old image.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.ToolStripLabel toolStripLabelLogo;
        private System.Windows.Forms.Button btnAddSite;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemStandbySettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator46;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSpotWindows;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEventServer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPopUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonDial;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAudio;
        private System.Windows.Forms.ToolStripMenuItem editSitetoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteSitetoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem directConnectSitetoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem appendConnectSitetoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PeopleCountingSiteSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSetupSite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorEditSite;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxConnectSite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator32;
        /// <summary>
        /// A TabControl's pages are reached through TabPages and SelectedTab. Hiding a page means
        /// removing it from TabPages and adding it back later, because TabPage.Visible does not
        /// hide the tab.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlLiveSelection;
        private System.Windows.Forms.TabPage tabPageSiteList;
        private System.Windows.Forms.TabPage tabPageConnProfileList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemStartUpHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowAddOrConnectSiteHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowPlaybackHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSequentialMode;
        /// <summary>
        /// A ToolStripComboBox reports SelectedIndex -1 when nothing is chosen, so code that reads
        /// a value from it must handle that case first.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxPageSequentialTime;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowAddOnvifSiteHelpAgain;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVideoAnalytics;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLiveShowPeopleCountingLine;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEventShowPeopleCountingLine;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLiveSetupPeopleCountingLine;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEventSetupPeopleCountingLine;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemValueAddedModule;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSiteMap;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVideoCommentHistory;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLiveUpdateCameraImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel panelBanner;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
        private System.Windows.Forms.PictureBox pictureBoxBanner;
        private System.Windows.Forms.Button btnBanner;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripLabel toolStripLabelSelectedSiteName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSiteInfo;
        private System.Windows.Forms.ToolStripButton toolStripButtonSiteArmDisarm;
        private System.Windows.Forms.ToolStripButton toolStripButtonSiteRec;
        private System.Windows.Forms.ToolStripButton toolStripButtonSiteSecuritySwitch;
        private System.Windows.Forms.ComboBox comboBoxSequentialMode;
        private System.Windows.Forms.Panel panelSequential;
        private System.Windows.Forms.ToolStripButton toolStripButtonClearEvents;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.Button btnDPTZ;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDPTZ;
        private System.Windows.Forms.Button btnDZoomIn;
        /// <summary>
        /// Setting Value outside Minimum to Maximum throws ArgumentOutOfRangeException, so a zoom
        /// level has to be clamped to that range before it is shown here.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarDPtz;
        private System.Windows.Forms.Button btnDZoomOut;
        /// <summary>
        /// A NotifyIcon stays in the notification area until Visible is set to false or the icon is
        /// disposed. If neither happens on exit, the icon can linger until the pointer passes over
        /// it.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIconMain;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMain;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLiveSetupIntrusion;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLiveSetupLoitering;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLiveSetupUnattended;
        private System.Windows.Forms.ToolStripMenuItem intrusionDetectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loiteringDetectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem missingUnattendedObjectDetectionToolStripMenuItem;
        private ViewSelectionCtrl.ViewSelectionCtrl viewSelectionCtrl;
        private PlaybackCtrl2.PlaybackCtrl2 playbackCtrl2;
        /// <summary>
        /// Auto, 16:9 and 4:3 for live, repeated below for playback. At a width of 1920, 16:9 gives
        /// 1920 x 9 / 16 = 1080 rows and 4:3 gives 1920 x 3 / 4 = 1440, so the choice changes a
        /// cell's height by a third.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLiveVideoRatio;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVideoRatioAuto;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVideoRatio16To9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVideoRatio4To3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPBVideoRatio;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPBVideoRatioAuto;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPBVideoRatio16To9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPBVideoRatio4To3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSiteProperties;
        /// <summary>
        /// Controls added to a Panel are disposed along with it through its Controls collection.
        /// </summary>
        private System.Windows.Forms.Panel liveVideoAndFacePanel;
        private System.Windows.Forms.Panel playbackVideoAndFacePanel;

        /// <summary>
        /// Culture used to format text shown to the user.
        /// </summary>
        private System.Globalization.CultureInfo m_cultureInfo;
        /// <summary>
        /// Bool fields start false until assigned, so every flag in this run reads as off before
        /// anything sets it.
        /// </summary>
        private bool m_isSureSightBusinessExpired;
        private bool m_isSiteMapEnabled;
        private bool m_isSiteCheckLicenseEnabled;
        private bool m_siteCheckAlerting;
        private bool m_isWaitingForQuickConnect;
        private bool m_siteCheckWrnEvent;
        /// <summary>
        /// The System.Windows.Forms timers here raise Tick on the UI thread, so their handlers may
        /// touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer m_flashingTimer;
        private VV.VideoAnalytics.AnalyticAlarmStatusPage m_analyticAlarmStatusPage;
        /// <summary>
        /// Holds a PoperContainer from the SuperContextMenu module; the field name has no
        /// underscore after the m.
        /// </summary>
        private LanreTia.Modules.SuperContextMenu.PoperContainer mAnalyticAlarmPopupContainer;
        /// <summary>
        /// Int fields start at 0 until assigned, and this one reads 0 until a quick connect stores
        /// an ID in it.
        /// </summary>
        private int m_quickConnNXRID;
        private bool m_isSaveImageToDB;
        private ReferenceImageType m_referenceImageType;
        /// <summary>
        /// A foreach over this generic List throws InvalidOperationException if the list is changed
        /// while the loop is running.
        /// </summary>
        private System.Collections.Generic.List<NXRUpdateStatus> m_nXRStatusList;
        /// <summary>
        /// Apart from the m_ prefix, this shares its name with the ImageList control
        /// armDisarmAndSecuritySwitchImageList, but it is a plain List of Image. Removing or
        /// clearing entries does not dispose the images; whoever owns them must call Dispose.
        /// </summary>
        private System.Collections.Generic.List<System.Drawing.Image> m_armDisarmAndSecuritySwitchImageList;
        /// <summary>
        /// A List of Image, separate from the recordingStatusImageList control; the same Dispose
        /// rule applies.
        /// </summary>
        private System.Collections.Generic.List<System.Drawing.Image> m_recordingStatusImageList;
        /// <summary>
        /// Lock object for starting and stopping dial-back standby. Every path that starts or stops
        /// standby has to take this same object, or the two can interleave.
        /// </summary>
        private object m_lockStartStopDialBackStandby;
        /// <summary>
        /// These lists hold deletions and edits of NXRs, site groups and sites. The names suggest
        /// they are meant for shared access; an ArrayList is only thread-safe through a
        /// synchronized wrapper or an outside lock.
        /// </summary>
        private System.Collections.ArrayList m_nxrToBeDeletedSync;
        private System.Collections.ArrayList m_siteGroupToBeDeletedSync;
        private System.Collections.ArrayList m_siteToBeDeleteSync;
        /// <summary>
        /// ArrayList stores object, so each item read back must be cast, and an item of an
        /// unexpected type makes that cast throw InvalidCastException.
        /// </summary>
        private System.Collections.ArrayList m_siteToBeEditSync;
        private MelveTix.AsyncLogWriterForm m_asyncLogWriterForm;
        private SupportToolForm m_supportToolForm;
        private IC.VVInfoClient m_ic;
        /// <summary>
        /// Live and event views use the same VideoViewManager type but separate fields, while
        /// playback has its own PlaybackViewManager type.
        /// </summary>
        private VideoViewManager m_liveVideoViewManager;
        private VideoViewManager m_eventVideoViewManager;
        private PlaybackViewManager m_playbackViewManager;
        /// <summary>
        /// Three fields of one type, for live, event and dial-back, each assigned on its own.
        /// </summary>
        private ConnectionManager m_liveConnectionManager;
        private ConnectionManager m_eventConnectionManager;
        private ConnectionManager m_dialbackConnectionManager;
        private ConnectionStatusManager m_connectionStatusManager;
        /// <summary>
        /// A form shown with Show is disposed by Windows Forms when it closes, so a reference kept
        /// here must be checked with IsDisposed before it is shown again. A form shown with
        /// ShowDialog is not disposed when it closes.
        /// </summary>
        private SiteManagementForm m_siteManagementForm;
        /// <summary>
        /// Live, event and dial-back each get their own control array and container array. Each
        /// pair is probably indexed the same way, but that is not shown here.
        /// </summary>
        private AxMeldeLin.AxGarraRex_VMS[] m_liveAxGarraRex_VMS;
        /// <summary>
        /// An array's length is fixed once it is created, so a different number of containers means
        /// a new array. A field that has not been assigned is still null, so it must be checked
        /// before its Length is read.
        /// </summary>
        private AxMeldeLin.AxGarraRex_VMS[] m_eventAxGarraRex_VMS;
        private AxMeldeLin.AxGarraRex_VMS[] m_dialbackAxGarraRex_VMS;
        /// <summary>
        /// This is an ActiveX host. AxHost controls have to be created and used on an STA thread,
        /// such as a Windows Forms UI thread started with STAThread.
        /// </summary>
        private AxQuanoVo.AxGarraRex_SLINK_SDK m_axGarraRex_Slink_SDL;
        private VideoViewXml.VideoView m_tempVideoView;
        private SDKContainer[] m_liveSdkContainer;
        private SDKContainer[] m_eventSdkContainer;
        private SDKContainer[] m_dialbackSdkContainer;
        /// <summary>
        /// Playback has a single container, not an array like live, event and dial-back.
        /// </summary>
        private SDKContainer m_playbackSdkContainer;
        /// <summary>
        /// A Panel held as a field rather than declared with the controls above. A control created
        /// in code is disposed with the form only after it has been added to a Controls collection
        /// inside the form.
        /// </summary>
        private System.Windows.Forms.Panel m_liveSpotVideoDisplayPanel;
        /// <summary>
        /// Full-screen menu items are kept in arrays so one mode choice can be applied to every
        /// menu that shows it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem[] m_fullScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] m_fullScreenInLiveContextMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] m_fullScreenInPlaybackContextMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] m_fullScreenInEventContextMenuToolStripMenuItem;
        /// <summary>
        /// ToolStripItem is the base type of menu items, buttons and separators, so these arrays
        /// can mix separators with items. Hiding a group means setting Visible on each entry.
        /// </summary>
        private System.Windows.Forms.ToolStripItem[] m_liveFullScreenToolStripItem;
        private System.Windows.Forms.ToolStripItem[] m_playbackFullScreenToolStripItem;
        private System.Windows.Forms.ToolStripItem[] m_eventFullScreenToolStripItem;
        private CommonClass.SiteTreeViewManager m_siteTreeViewManager;
        private DraggedSDKInfo m_draggedSDKInfo;
        private SelectedSDKInfo m_selectedSDKInfo;
        private SearchPlaybackTimeManager m_searchPlaybackTimeManager;
        private PlaybackLogCtrl m_playbackLogCtrl;
        /// <summary>
        /// MessageBox.Show blocks the calling handler but keeps pumping messages, so timer ticks
        /// and other events still run while the box is open. A flag like this one lets such a
        /// handler avoid opening a second box.
        /// </summary>
        private bool m_isShowingEndOfPlaybackMessageBox;
        private System.Windows.Forms.Timer m_retryStartStandByTimer;
        /// <summary>
        /// Two ints that go with a reference picture request, a count and a container ID, both 0
        /// until assigned.
        /// </summary>
        private int m_requestingReferencePictureNum;
        private int m_requestingReferencePictureSDKID;
        /// <summary>
        /// Button and CheckBox held as fields, apart from the declared controls above.
        /// </summary>
        private System.Windows.Forms.Button m_saveVideoViewBtn;
        private System.Windows.Forms.CheckBox m_autoArrangeViewCheckBox;
        private EventSuspensionMgrForm m_eventSuspensionForm;
        /// <summary>
        /// Each element of a new CheckBox array is null until it is filled, even though the array
        /// itself exists.
        /// </summary>
        private System.Windows.Forms.CheckBox[] m_liveAutoViewModeCheckBox;
        private EventStatusForm m_eventStatusForm;
        private EventServerForm m_eventServerForm;
        private EventAssociatedCamManager m_eventAssociatedCamManager;
        private RemoteEventLogForm m_remoteEventLogForm;
        private FormRemoteTVTN9000Log m_remoteEventLogTVTN9000Form;
        private AlarmSoundController m_alarmSoundController;
        private RemoteVideoSettingsForm m_remoteVideoSettingForm;
        private GlobalConnectionManager m_globalConnectionManager;
        private AudioControlManager m_audioControlManager;
        private VV.SiteMapCtrl.SiteMapViewer m_siteMapViewerForm;
        private SiteMatrixForm m_siteMatrixForm;
        /// <summary>
        /// The text colour and video mode currently applied to the video containers.
        /// </summary>
        private SDKContainer.VideoDisplayTextColor m_currentVideoDisplayTextColor;
        /// <summary>
        /// Set once the GUI has been set up. Work that needs the controls in place can check it
        /// first.
        /// </summary>
        private bool m_isGUIInitialized;
        /// <summary>
        /// These three flags track which login-time requests are still waiting for replies.
        /// </summary>
        private bool m_isRequestingUserRightForLogin;
        private bool m_isRequestingUserSwitchRightForLogin;
        private bool m_isRequestingSystemSettingsForLogin;
        private VV.Recording.NXRStatusMonitorForm m_nxrStatusMonitorForm;
        /// <summary>
        /// Cursors loaded from files or resources hold native handles and can be disposed, but the
        /// shared Cursors instances must not be. Code that disposes an array of cursors has to know
        /// which kind it holds.
        /// </summary>
        private System.Windows.Forms.Cursor[] m_ptzCursor;
        private AboutForm m_aboutfrm;
        private SDKContainer.VideoMode m_currentVideoMode;
        private GlobalEventIndicatorSettingForm m_globalEventIndicatorSettingfrm;
        /// <summary>
        /// Names and paths are kept in two separate arrays. If they are read by a shared index,
        /// both must be sized and ordered together.
        /// </summary>
        private string[] m_preRecordedAudioFileName;
        private string[] m_preRecordedAudioFilePath;
        private bool m_isLoginUserChanged;
        private bool m_isEnabledCamImage;
        private bool m_isAutoStartUpEnabled;
        private VideoViewXml.VideoViewStyles.Style m_defaultLiveVideoView;
        /// <summary>
        /// Dial-back connection timeout as chosen in the system settings form.
        /// </summary>
        private SystemSettingsForm.DialbackConnectionTimeOutTime m_dialbackConnectionTimeOutTime;
        private string m_defaultTempPath;
        private DisconnectAllMode m_currentDisconnectAllMode;
        private AddCurrentVideoViewForm m_addCurrentVideoViewForm;
        private DatabaseUserControlRights m_databaseUserControlRights;
        private SiteUserControlRights m_siteUserControlRights;
        private bool m_isRequestingRecordingInfoForDisplaySettings;
        /// <summary>
        /// Index of the current digital zoom level, not the zoom factor itself.
        /// </summary>
        private int m_currentDigitalZoomLevelIndex;
        /// <summary>
        /// Where the last right-click on a video container happened. A context menu action can use
        /// it after the menu closes.
        /// </summary>
        private System.Drawing.Point m_last_sdk_right_click_pos;
        private bool m_showConnectionStatusInSDK;
        /// <summary>
        /// POS on-screen settings, read with the POS_* indexes above.
        /// </summary>
        private int[] m_POSOSDSetting;
        private PatrolSchedule m_patrolSchedule;
        private OnScreenHistoryForm m_onScreenLiveHistoryForm;
        private OnScreenHistoryForm m_onScreenPlaybackHistoryForm;
        private bool m_isFirstRequestSiteInfo;
        private bool m_isEventSpotWindowsPopupEnabled;
        private bool m_isDontShowPTZTipAgain;
        private bool m_isPTZTipAlreadyShown;
        private LangSelectionForm m_langSelectionForm;
        private bool m_isUserLogined;
        private bool m_isEventServerShowOnEvent;
        private bool m_isEventServerOnTop;
        private bool m_isEventServerListen;
        private bool m_isDialbackEnabled;
        private ErrorMessageDisplayManager m_errorMessageDisplayManager;
        private System.Windows.Forms.Timer m_checkLicenseTimer;
        private SiteVideoQualityManager m_siteVideoQualityManager;
        private TalneRo.TalneRo m_talneRo;
        private bool m_isImportingDatabase;
        private SplashScreenForm m_splashScreenForm;
        private bool m_isShowSiteMapByVideoView;
        /// <summary>
        /// One flag per window or panel, recording that its top-most state was changed. This lets
        /// the ITopMostControllable implementation restore only the ones it changed.
        /// </summary>
        private bool m_changedLiveVideoViewManagerTopMostStatus;
        /// <summary>
        /// Each flag starts false, so until a change is recorded, the restore step has nothing to
        /// put back for that window.
        /// </summary>
        private bool m_changedEventVideoViewManagerTopMostStatus;
        private bool m_changedPlaybackViewManagerTopMostStatus;
        private bool m_changedLiveViewTreeExpandableTopMostStatus;
        private bool m_changedAudioExpandableTopMostStatus;
        private bool m_changedSwitchExpandableTopMostStatus;
        private bool m_changedPlaybackTreeViewExpandableTopMostStatus;
        private bool m_changedEventServerTopMostStatus;
        /// <summary>
        /// Delegate fields are null until assigned, and invoking one while null throws
        /// NullReferenceException, so it must be set before its first call.
        /// </summary>
        private GetSiteCameraImageInfoDel m_getSiteCameraImageInfoDel;
        private bool m_enableShowFaceOnLiveVideo;
        private bool m_enableShowFaceOnPlaybackVideo;
        private bool m_enableShowExtraDebugOnVideo;
        private bool m_enableShowOnlyTriggerOnVideo;
        /// <summary>
        /// Holds one of PlaybackLogCtrl's ReqThumbnailModes values.
        /// </summary>
        private PlaybackLogCtrl.ReqThumbnailModes m_thumbnailMode;
        private bool m_isNeedToRestartBecauseOfNotSupportD3D;
        /// <summary>
        /// These two flags let shutdown code tell a plain close apart from a restart.
        /// </summary>
        private bool m_isClosingApplication;
        private bool m_isRestartingApplication;
        private QuariRoForm m_quariRoForm;
        /// <summary>
        /// Two fields of the same NXRSettingsManager type, this one and the update one below, each
        /// assigned separately.
        /// </summary>
        private CommonClass.NXRSettingsManager m_nxrSettingsManager;
        private CommonClass.NXRSettingsManager m_nxrSettingsManagerForUpdate;
        /// <summary>
        /// Another delegate field; the same null-before-assignment rule applies.
        /// </summary>
        private GetAllNXRSiteRecordingInfoReceivedDel m_getAllNXRSiteRecordingInfoReceivedDel;
        /// <summary>
        /// Live resolution limits, one set for LAN and one for broadband.
        /// </summary>
        private SDKContainer.LiveResolutionLimitSettings m_liveResolutionLimitSettingForLan;
        private SDKContainer.LiveResolutionLimitSettings m_liveResolutionLimitSettingForBB;
        /// <summary>
        /// Performance modes chosen by how many cameras are shown: 1 to 4, 5 to 9, and 10 to 16. A
        /// layout with 6 cameras uses the middle setting.
        /// </summary>
        private SDKContainer.PerformanceModeSettings m_livePerformanceMode1to4Cam;
        /// <summary>
        /// At the edges, 4 cameras use the first setting, 5 and 9 use the middle one, and 10 and 16
        /// use the last. The names give no setting for 0 cameras or for more than 16, such as the
        /// 25 cells of a 5x5 layout.
        /// </summary>
        private SDKContainer.PerformanceModeSettings m_livePerformanceMode5to9Cam;
        private SDKContainer.PerformanceModeSettings m_livePerformanceMode10to16Cam;
        private bool m_isCheckingLicenseExpiry;
        private VV.PTZ.PTZForm m_ptzPanelfrm;
        /// <summary>
        /// Licensed maximums for each feature.
        /// </summary>
        private int m_maxNumOfOnvifSiteAllowed;
        /// <summary>
        /// These int limits start at 0 until assigned. As with DEFAULT_MAX_OF_SITE, the reading
        /// code decides what zero means.
        /// </summary>
        private int m_maxNumOfPeopleCountingCamAllowed;
        private int m_maxNumOfIntrusionDetectionAllowed;
        private int m_maxNumOfLoiteringDetectionAllowed;
        private int m_maxNumOfUnattendedObjDetectionAllowed;
        private int m_maxNumOfTamperDetectionAllowed;
        /// <summary>
        /// Engine counts for each analytics type, kept apart from the licensed maximums above.
        /// </summary>
        private int m_countEngNum;
        private int m_intrusionEngNum;
        private int m_loiteringEngNum;
        private int m_unattendedObjEngNum;
        /// <summary>
        /// Guard flag for a modal form. Showing a modal form still pumps messages, so without a
        /// check like this a timer or event could open the form a second time.
        /// </summary>
        private bool m_isShowingLoginForm;
        private bool m_isNoUserAccount;
        /// <summary>
        /// Starts at 0 until assigned.
        /// </summary>
        private int m_autoLoginUserId;
        private bool m_isShowStartUpTipAgain;
        /// <summary>
        /// A tick value from the last daily report update. The next update is compared against it.
        /// </summary>
        private long m_lastUpdatedDailyReportTick;
        private bool m_isShowingFullScreenHelpInfo;
        /// <summary>
        /// Forms Timer.Interval is in milliseconds and must be greater than zero; setting 0 or less
        /// throws ArgumentOutOfRangeException. A 5-second period would be an Interval of 5000.
        /// </summary>
        private System.Windows.Forms.Timer m_sequentialTimer;
        private System.Windows.Forms.Timer m_reqReferenceImageToDBTimer;
        private SiteCheckReportForm m_siteCheckReportForm;
        private SS.SiteCheckManager m_siteCheckManager;
        private CommonClass.NXRUpdateManager m_nXRUpdateManager;
        private FormVideoAnalyticsSetup m_formVideoAnalyticsSetup;
        private VV.VideoAnalytics.VideoAnalyticsManager m_videoAnalyticsManager;
        private VV.VideoComment.VideoCommentHistoryManager m_videoCommentHistoryManager;
        private VV.VideoComment.VideoCommentManager m_videoCommentManager;
        private bool m_isSetOsdIcon;
        /// <summary>
        /// Three more ActiveX hosts: one of the AxGarraRexOnvif type and two of the
        /// AxGarraRex_VMS_PLAYBACK type. The two playback-type fields can hold separate instances.
        /// </summary>
        private AxLanveLix.AxGarraRexOnvif m_garraRexOnvifSdk;
        private AxObneTro.AxGarraRex_VMS_PLAYBACK m_siteManagementAxGarraRex_VMS_PLAYBACK;
        private AxObneTro.AxGarraRex_VMS_PLAYBACK m_playbackAxGarraRex_VMS;
        private bool m_toggleFlashingClearEvent;
        private UpdateSiteACameraImageDel m_updateSiteACameraImageDel;
        private com.garrarex.AnalyticMod.SystemState m_lastAnalyticModuleSystemState;
        private bool m_isClosedByNotificationIcon;
        /// <summary>
        /// Held as an int rather than an enum, so storing or reading a window state here needs a
        /// cast.
        /// </summary>
        private int m_lastWindowsState;
        /// <summary>
        /// These fields are System.Timers.Timer, not the Forms timer. Elapsed fires on a
        /// thread-pool thread unless SynchronizingObject is set, so a handler that touches controls
        /// must marshal back to the UI thread.
        /// </summary>
        private System.Timers.Timer m_initTimer;
        private CommonClass.CamImageManager m_camImageManager;
        private GetUserGroupIndividualSwitchMonitoringRightDel m_getUserGroupIndividualSwitchMonitoringRightDel;
        private bool m_isShowingSurveyForm;
        /// <summary>
        /// A Process object holds an OS handle. Disposing it releases the handle but does not end
        /// the process, and HasExited tells whether the process is still running.
        /// </summary>
        private System.Diagnostics.Process m_monitorProcess;
        /// <summary>
        /// Keyed by an int ID and holds a uint value for each entry. Adding an existing key with
        /// Add throws, while using the indexer replaces the old value.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, uint> m_siteSwitchDictionary;
        /// <summary>
        /// Calling Stop and then Start on a Forms timer restarts its countdown, which lets repeated
        /// requests collapse into a single Tick. Calling Start on a timer that is already running
        /// does not restart it.
        /// </summary>
        private System.Windows.Forms.Timer m_delayUpdateDisplayIconTimer;
        private bool m_isLiveGlobalAudioStatusChangedDueToPlaybackAudio;
        /// <summary>
        /// Also a System.Timers.Timer, so the same UI-thread rule applies.
        /// </summary>
        private System.Timers.Timer m_lt;
        private VideoViewXml.VideoView m_lastLastVideoView;
        private System.Windows.Forms.Timer m_autoClearEventTimer;
        private bool m_isSkipClearEventConfirm;
        /// <summary>
        /// Another Forms timer. Because its Tick runs on the UI thread, its handler can read the
        /// current selection without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer m_delaySiteSelect;
        private System.Windows.Forms.Timer m_requestGlobalSettingTimer;
        private bool m_isNeedToShowAlertSound;
        private bool m_alertShowSureRecMonitorWhenEventTrigger;
        private VideoViewXml.VideoView m_lastConnectionProfileVideoView;
        private System.Windows.Forms.Timer m_disconnectAllForChangeProfileTimer;
        private bool m_isRequestPlaybackSiteInfo;
        private System.Windows.Forms.Timer m_disconnectLiveTimer;
        private bool m_hasBeenLoginedForOneTime;
        private bool m_isRedialIS;
        private bool m_isNeedToSkipSiteCheckDisconnect;
        private RequestHDDStatusState m_requestHDDStatusState;
        /// <summary>
        /// A second Process field; disposing it releases only the handle and does not stop the
        /// process.
        /// </summary>
        private System.Diagnostics.Process m_remoteSupportingProcess;
        private SpotSequentialManager m_spotSequentialManager;
        private SpotEventManager m_spotEventManager;
        /// <summary>
        /// Subscribing a handler with += twice makes it run twice per event. A flag like this lets
        /// code attach the SizeChanged handler only once.
        /// </summary>
        private bool m_isAddedSizeChangedEvent;

        /// <summary>
        /// Both overloads bind to the same kernel32 entry point. C# picks one by the type of the
        /// ref argument. Whichever struct is passed must have a layout that matches what the native
        /// function writes, or the fields will be read at the wrong offsets.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern bool GlobalMemoryStatus(ref CalroZa.EnvironmentManager.MEMORYSTATUS lpBuffer);
        /// <summary>
        /// Overload resolution picks between the two at compile time by the static type of the ref
        /// argument, not by whether the process is 32- or 64-bit.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern bool GlobalMemoryStatus(ref CalroZa.EnvironmentManager.MEMORYSTATUS64 lpBuffer);
    }
}
