/*
 * Declares the instance state of a WinForms UserControl: private layout and count constants, the
 * public events a host can subscribe to, and private fields for recording-log data, bookmarks,
 * selection indices, thumbnail modes, option flags and icon images. It also declares the
 * designer-style child controls and four int properties for the TN search-mode start and end
 * indices. All of this is per-instance state shared by every member of the partial class, and
 * nothing here assigns it except the field initializer for m_forceToMultiCamSupport and the
 * property setters. Until other code assigns them, ints read 0, bools read false, and every
 * reference field, including each array, image, dictionary and child control, reads null. As with
 * any WinForms control, the members should be used from the thread that created the control's
 * handle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using MelveTix;
using LanreTia;
using VV.Playback;
using SS;
using CommonClass;
using LangTranslationLib;
using LanreTia.Modules.SuperContextMenu;
using GarraRex.Objects;
using System.Xml.Serialization;
using RenroVex;
using WelroNo;


namespace VV
{
    public partial class PlaybackLogCtrl : UserControl
    {
        /// <summary>
        /// A private const is substituted by the compiler at each use inside this class, so
        /// changing 240 here changes every use at once, and nothing outside the class depends on
        /// the value.
        /// </summary>
        private const int MAX_NUM_OF_CACHED_IMAGE_PER_CAM = 240;
        /// <summary>
        /// The default start index of 10 and end index of 14 are four index steps apart (14 - 10 =
        /// 4), and the start lies below the end, so an ordered start/end pair built from these two
        /// defaults is already valid.
        /// </summary>
        private const int DEFAULT_SEARCH_MODE_DATE_TIME_START_INDEX = 10;
        private const int DEFAULT_SEARCH_MODE_DATE_TIME_END_INDEX = 14;
        /// <summary>
        /// A plain int constant with no unit in its type. A value like 50 means something only
        /// where a drawing or layout call reads it.
        /// </summary>
        private const int DEFAULT_MENU_HEIGHT = 50;
        /// <summary>
        /// Because this is an int, any division by it truncates toward zero. For example, 100 / 8
        /// yields 12 and drops the remainder of 4, so spacing derived from it may leave a few spare
        /// pixels at the end.
        /// </summary>
        private const int NUM_OF_DATETIME_TO_SHOW = 8;
        /// <summary>
        /// The margin and width constants from here to IMAGE_ICON_SIZE are plain ints that carry no
        /// unit in their type. Their effect depends only on the code that reads them, so check each
        /// use before changing one.
        /// </summary>
        private const int TOP_MARGIN_FROM_DATETIME_TO_BAR = 4;
        private const int LEFT_MARGIN_TO_BAR = 4;
        private const int TOP_MARGIN_FROM_TITLE_TO_DATETIME = 55;
        private const int LEFT_MARGIN_TO_DATETIME = 100;
        private const int CAMERA_NAME_WIDTH = 115;
        private const int LEFT_MARGIN_TO_CAMERA = 1;
        private const int SELECTED_LINE_WIDTH = 3;
        private const int LEFT_MARGIN_TO_RECORDING_LOG = 25;
        private const int IMAGE_ICON_SIZE = 25;
        /// <summary>
        /// This is the only field in the class with an explicit initializer. Its value, false,
        /// matches what a bool field would hold anyway, so the initializer changes nothing at
        /// construction.
        /// </summary>
        private bool m_forceToMultiCamSupport = false;

        /// <summary>
        /// Events the host (PlaybackViewManager) subscribes to; their delegate types stand in
        /// PlaybackLogCtrl.EventsAndFields.cs.
        /// </summary>
        public event ChangeLogDisplayModeEvent OnChangeLogDisplayModeEvent;

        /// <summary>
        /// Every event from here to OnThumnailModeChangedEvent is a field-like event, so it is null
        /// while nothing subscribes. Code raising it must check for null or use ?.Invoke, or it
        /// throws NullReferenceException.
        /// </summary>
        public event ChangeSelectedDateTimeEvent OnChangeSelectedDateTimeEvent;

        public event FaceDetectionFunctionBarBackClickedEvent OnFaceDetectionFunctionBarBackClickedEvent;

        public event PlaybackSelectedDateTimeEvent OnPlaybackSelectedDateTimeEvent;

        public event BackupSelectedDateTimeEvent OnBackupSelectedDateTimeEvent;

        public event MouseRightClickEvent OnMouseRightClickEvent;

        public event BookmarkClickedEvent OnBookmarkClickedEvent;

        public event GoToLogDateTimeEvent OnGoToLogDateTimeEvent;

        public event TnSearchModeRangeChangedEvent OnTnSearchModeRangeChangedEvent;

        public event TnFaceDetectionImageSearchModeChangedEvent OnTnFaceDetectionImageSearchModeChangedEvent;

        public event GoToLogStartEvent OnGoToLogStartEvent;

        public event GoToLogEndEvent OnGoToLogEndEvent;

        public event LogZoomOutEvent OnLogZoomOutEvent;

        public event LogZoomInEvent OnLogZoomInEvent;

        public event GoToLogPreviousEvent OnGoToLogPreviousEvent;

        public event GoToLogNextEvent OnGoToLogNextEvent;

        public event SectionChangedEvent OnSectionChangedEvent;

        public event CamSelectionChangedEvent OnCamSelectionChangedEvent;

        public event CloseRecordingLogEvent OnCloseRecordingLogEvent;

        public event BackupVideoEvent OnBackupVideoEvent;

        public event MultiCamSelectionChangedEvent OnMultiCamSelectionChangedEvent;

        public event MultiCamModeChangedEvent OnMultiCamModeChangedEvent;

        public event SearchStartEvent OnSearchStartEvent;

        public event SearchStartPlayBack OnSearchStartPlayBack;

        public event ThumnailModeChangedEvent OnThumnailModeChangedEvent;






        /// <summary>
        /// Declared through its namespace-qualified type name and null until assigned. Any member
        /// that calls through it must run after assignment.
        /// </summary>
        private AxObneTro.AxGarraRex_VMS_PLAYBACK m_playbackAxGarraRex_VMS;

        // Extracted recording information
        private RecordingLog[] m_recordingLog;
        /// <summary>
        /// GarraRex.Objects is also imported by a using directive, so this qualified name and a
        /// bare BookMarkObj refer to the same type. The array itself stays null until assigned.
        /// </summary>
        private GarraRex.Objects.BookMarkObj[] m_bookmarkObj;
        /// <summary>
        /// The int fields m_maxSite through m_selectedTnSearchCamIndex start at 0. Before any
        /// assignment, each reads as index 0, the first entry, rather than as a "nothing selected"
        /// marker such as -1.
        /// </summary>
        private int m_maxSite;
        private int m_selectedDateTimeIndex;
        private int m_currentSelectedSection;
        private int m_selectedCamIndex;
        private int m_selectedTnSearchCamIndex;
        /// <summary>
        /// Null until assigned, so code reading it earlier must handle null as well as an empty
        /// array.
        /// </summary>
        private string[] m_selectedCamNameList;
        private bool m_isMouseOnBookmark;

        /// <summary>
        /// Once allocated with new bool[n], every entry starts false. Only entries explicitly set
        /// to true read as true, and an index at or beyond n throws IndexOutOfRangeException.
        /// </summary>
        private bool[] m_cameraMonitorRight;

        // Preview
        private LanreTia.Modules.SuperContextMenu.PoperContainer m_poperContainerForPlaybackThumbnail;
        /// <summary>
        /// The arrays from here to m_btnTNSearchLog hold references to existing controls, not
        /// copies. Changing an element's properties through the array changes the control on
        /// screen, and each array is null until built.
        /// </summary>
        private PictureBox[] m_previewPictureBox;
        private Button[] m_previewSelectButton;
        // Tn search mode
        private PictureBox[] m_tnSearchPictureBox;
        private Button[] m_btnTNSearchZoomIn;
        private Button[] m_btnTNSearchZoomOut;
        private Button[] m_btnTNSearchLog;

        /// <summary>
        /// Two fields of the same type, so one value can be kept while the other is changed.
        /// Neither has an initializer, so both start at their type's default value.
        /// </summary>
        private ReqThumbnailModes m_reqThumbnailModes;
        private ReqThumbnailModes m_preferThumbnailModes;

        private bool m_isPreviewImageRatio4To3;

        /// <summary>
        /// Null until a dictionary is created. Once created, reading a missing int key through the
        /// indexer throws KeyNotFoundException, while TryGetValue returns false instead.
        /// </summary>
        private Dictionary<int, Image> m_defaultImageDictionary;

        /// <summary>
        /// The Image fields down to m_nlImg are null until loaded. Image implements IDisposable, so
        /// each holds a native GDI+ resource for as long as the object lives.
        /// </summary>
        private Image m_alarmImg;
        private Image m_alarmTamperImg;
        private Image m_motionImg;
        private Image m_vlImg;
        private Image m_sysTamperImg;
        private Image m_pfImg;
        private Image m_nlImg;

        private bool m_isZoomedInMin;
        /// <summary>
        /// When this array is allocated, each element starts as DateTime.MinValue. A range that has
        /// not been filled in therefore looks like the earliest possible time rather than null.
        /// </summary>
        private DateTime[] m_searchedRecordingLogRange;

        private bool m_isLoadProductionReport;
        private bool m_isSupportDuplicatedRecordingLog;
        /// <summary>
        /// Like the other bool flags in this block, it starts false and has no synchronization. It
        /// only reads consistently when every read and write happens on the UI thread.
        /// </summary>
        private bool m_isUpdatingRecordingLogBarPanel;
        private string[] m_nxrCamName;
        /// <summary>
        /// m_isNXR, m_isTvt and m_is32CamGarraRex are independent bools. Nothing in their
        /// declarations stops more than one of them from being true at the same time.
        /// </summary>
        private bool m_isNXR;
        private bool m_isTvt;
        private bool m_is32CamGarraRex;
        /// <summary>
        /// m_lastX and m_lastY both start at 0, so before the first assignment they describe the
        /// point (0, 0).
        /// </summary>
        private int m_lastX;
        private int m_lastY;

        private bool m_isTempChangeDateTime;

        /// <summary>
        /// Each of the m_isSupport flags starts false, so a member that tests one sees false until
        /// other code sets it true.
        /// </summary>
        private bool m_isSupportPOS;
        private bool m_isSupportVideoComment;
        private bool m_isSupportPreview;
        private bool m_isSupportFace;
        private bool m_isSupportPosUseUtf;

        private bool m_isSelectSearchOption;

        // Panel for adjusting bar
        private bool m_isPanelMouseDown;
        /// <summary>
        /// Three ints that all start at 0. When start and end are both 0, any difference taken
        /// between them is 0 as well.
        /// </summary>
        private int m_panelMouseMoveStartIndex;
        private int m_panelMouseMoveEndIndex;
        private int m_panelMoveDifferent;

        /// <summary>
        /// Three separate bools with no shared guard, so any combination of them can be true at
        /// once unless the code that sets them keeps them consistent.
        /// </summary>
        private bool m_tnSearchModeDateTimeStartIndexSelected;
        private bool m_tnSearchModeDateTimeEndIndexSelected;
        private bool m_tnSearchModeDateTimeRangeSelected;

        private bool m_isForceToUse16Ratio9Thumbnail;

        /// <summary>
        /// An int counter starting at 0. In C#'s default unchecked context, incrementing past
        /// int.MaxValue wraps to int.MinValue instead of throwing.
        /// </summary>
        private int m_faceDetectionImageReceivedCount;
        private bool m_isSkipKeyDown;
        /// <summary>
        /// Starts false, like the two flags beside it.
        /// </summary>
        private bool m_bypassRepaint;
        private bool m_isNoNeedToUpdateSearchLog;

        /// <summary>
        /// The container WinForms designer code uses to track non-visual components such as
        /// tooltips, image lists and context menus. It stays null until created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The child control fields from here to faceDetectionRangeModeUI are null until created
        /// and added. Any handler or property that touches them must run after that, or it throws
        /// NullReferenceException.
        /// </summary>
        private TableLayoutPanel mainTableLayoutPanel;
        private Panel displayPanel;
        private Panel menuPanel;
        private Panel siteTitlePanel;
        private TableLayoutPanel buttonTableLayoutPanel;
        private Label siteTitlelbl;
        private TableLayoutPanel recordingLogTableLayoutPanel;
        /// <summary>
        /// Three panels declared with a custom panel type rather than Panel. Only the members of
        /// that type decide how they paint.
        /// </summary>
        private DoubleBufferedPanel recordingLogBarPanel;
        private DoubleBufferedPanel recordingLogDateTimePanel;
        private DoubleBufferedPanel recordingLogCameraPanel;
        private ToolStrip menuToolStrip;
        private Button previousLogBtn;
        private Button nextLogBtn;
        /// <summary>
        /// Three separate ToolTip components, each keeping its own text per control, so text set on
        /// one does not appear through the others.
        /// </summary>
        private System.Windows.Forms.ToolTip recordingLogToolTip;
        private ImageList recLogImageList;
        private Panel nxrFunctionPanel;
        private Label label3;
        /// <summary>
        /// A WinForms ComboBox reports SelectedIndex as -1 when nothing is selected, so code that
        /// indexes an array with it must handle -1.
        /// </summary>
        private ComboBox selectedCamComboBox;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Four separate CheckBoxes. Each Checked value changes independently, and nothing in the
        /// declarations makes them exclusive.
        /// </summary>
        private CheckBox nxrSec4CheckBox;
        private CheckBox nxrSec3CheckBox;
        private CheckBox nxrSec2CheckBox;
        private CheckBox nxrSec1CheckBox;
        private Label label4;
        private Panel panel1;
        private PictureBox alarmPictureBox;
        private PictureBox systemTamperPictureBox;
        private PictureBox powerFailurePictureBox;
        private PictureBox videoLossPictureBox;
        private PictureBox motionPictureBox;
        private Label label5;
        private PictureBox pictureBox6;
        private PictureBox audioPictureBox;
        private System.Windows.Forms.ToolTip logToolTip;
        private PictureBox bookmarkPictureBox;
        private PictureBox recordingPictureBox;
        private PictureBox guardExpiredPictureBox;
        private Label label6;
        private ToolStripButton closeRecordingLogToolStripButton;
        /// <summary>
        /// A ContextMenuStrip and the menu items under it. An item's Click handler fires only after
        /// the menu has been shown and the item chosen.
        /// </summary>
        private ContextMenuStrip controlContextMenuStrip;
        private ToolStripMenuItem zoomInToolStripMenuItem;
        private ToolStripMenuItem zoomOutToolStripMenuItem;
        private ToolStripMenuItem playbackVideoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem cancelMenuToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem backupVideoToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTipCamName;
        /// <summary>
        /// A ToolStripButton toggles its Checked state on click only when CheckOnClick is true.
        /// Otherwise its Checked state changes only when code sets it.
        /// </summary>
        private ToolStripButton toolStripButtonEnableMultiCamPlayback;
        private Panel panelExtraFunction;
        private TabControl tabControlExtraFunction;
        private TabPage tabPagePreview;
        private SplitContainer splitContainer1;
        private Button downCamBtn;
        private Button upCamBtn;
        /// <summary>
        /// A DateTimePicker throws ArgumentOutOfRangeException when Value is set outside its
        /// MinDate to MaxDate range.
        /// </summary>
        private DateTimePicker dateTimePickerSelectedDateTime;
        private TableLayoutPanel tableLayoutPanelPreview;
        /// <summary>
        /// The preview controls are declared in no numeric order, and the order of field
        /// declarations has no effect at run time.
        /// </summary>
        private PictureBox pictureBoxPreview7;
        private PictureBox pictureBoxPreview6;
        private PictureBox pictureBoxPreview5;
        private PictureBox pictureBoxPreview4;
        private PictureBox pictureBoxPreview3;
        private PictureBox pictureBoxPreview2;
        private PictureBox pictureBoxPreview1;
        private PictureBox pictureBoxPreview16;
        private PictureBox pictureBoxPreview15;
        private PictureBox pictureBoxPreview14;
        private PictureBox pictureBoxPreview13;
        private PictureBox pictureBoxPreview12;
        private PictureBox pictureBoxPreview11;
        private PictureBox pictureBoxPreview10;
        private PictureBox pictureBoxPreview9;
        private PictureBox pictureBoxPreview8;
        private Button btnBackup;
        private Button btnLogZoomOut;
        private Button btnLogZoomIn;
        private Button btnLogPlay;
        private Button btnPrevious;
        private Button btnNext;
        private DateTimePicker dateTimePickerLog;
        private Button btnAdvancedSearch;
        private RichTextBox richTextBoxSelectedDateTime;
        private Button btnReload;
        private Panel panelLoading;
        /// <summary>
        /// Setting ProgressBar.Value outside the Minimum to Maximum range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private ProgressBar progressBar1;
        private Panel panelPreviewImage1;
        private Panel panelPreviewImage16;
        private Panel panelPreviewImage15;
        private Panel panelPreviewImage14;
        private Panel panelPreviewImage13;
        private Panel panelPreviewImage12;
        private Panel panelPreviewImage11;
        private Panel panelPreviewImage10;
        private Panel panelPreviewImage9;
        private Panel panelPreviewImage8;
        private Panel panelPreviewImage7;
        private Panel panelPreviewImage6;
        private Panel panelPreviewImage5;
        private Panel panelPreviewImage4;
        private Panel panelPreviewImage3;
        private Panel panelPreviewImage2;
        private Button btnPreviewImageSelect1;
        private Button btnPreviewImageSelect16;
        private Button btnPreviewImageSelect15;
        private Button btnPreviewImageSelect14;
        private Button btnPreviewImageSelect13;
        private Button btnPreviewImageSelect12;
        private Button btnPreviewImageSelect11;
        private Button btnPreviewImageSelect10;
        private Button btnPreviewImageSelect9;
        private Button btnPreviewImageSelect8;
        private Button btnPreviewImageSelect7;
        private Button btnPreviewImageSelect6;
        private Button btnPreviewImageSelect5;
        private Button btnPreviewImageSelect4;
        private Button btnPreviewImageSelect3;
        private Button btnPreviewImageSelect2;
        private Button btnDeselectAll;
        private Panel panelLeft;
        private TabPage tabPageTNSearchMode;
        private TableLayoutPanel tableLayoutPanelTNSearchMode;
        /// <summary>
        /// The TN search panels, picture boxes and zoom buttons are each numbered 1 to 24, but
        /// declared in mixed order.
        /// </summary>
        private Panel panelTNSearchImage16;
        private PictureBox pictureBoxTNSearchImage16;
        private Panel panelTNSearchImage15;
        private PictureBox pictureBoxTNSearchImage15;
        private Panel panelTNSearchImage14;
        private PictureBox pictureBoxTNSearchImage14;
        private Panel panelTNSearchImage13;
        private PictureBox pictureBoxTNSearchImage13;
        private Panel panelTNSearchImage12;
        private PictureBox pictureBoxTNSearchImage12;
        private Panel panelTNSearchImage11;
        private PictureBox pictureBoxTNSearchImage11;
        private Panel panelTNSearchImage10;
        private PictureBox pictureBoxTNSearchImage10;
        private Panel panelTNSearchImage9;
        private PictureBox pictureBoxTNSearchImage9;
        private Panel panelTNSearchImage8;
        private PictureBox pictureBoxTNSearchImage8;
        private Panel panelTNSearchImage7;
        private PictureBox pictureBoxTNSearchImage7;
        private Panel panelTNSearchImage6;
        private PictureBox pictureBoxTNSearchImage6;
        private Panel panelTNSearchImage5;
        private PictureBox pictureBoxTNSearchImage5;
        private Panel panelTNSearchImage4;
        private PictureBox pictureBoxTNSearchImage4;
        private Panel panelTNSearchImage3;
        private PictureBox pictureBoxTNSearchImage3;
        private Panel panelTNSearchImage2;
        private PictureBox pictureBoxTNSearchImage2;
        private Panel panelTNSearchImage1;
        private Button btnTNSearchZoomIn1;
        private PictureBox pictureBoxTNSearchImage1;
        private Panel panelTNSearchImage19;
        private PictureBox pictureBoxTNSearchImage19;
        private Panel panelTNSearchImage20;
        private PictureBox pictureBoxTNSearchImage20;
        private Panel panelTNSearchImage17;
        private PictureBox pictureBoxTNSearchImage17;
        private Panel panelTNSearchImage18;
        private PictureBox pictureBoxTNSearchImage18;
        private Panel panelTNSearchImage23;
        private PictureBox pictureBoxTNSearchImage23;
        private Panel panelTNSearchImage24;
        private PictureBox pictureBoxTNSearchImage24;
        private Panel panelTNSearchImage21;
        private PictureBox pictureBoxTNSearchImage21;
        private Panel panelTNSearchImage22;
        private PictureBox pictureBoxTNSearchImage22;
        private Button btnTNSearchZoomOut1;
        private Button btnTNSearchZoomOut19;
        private Button btnTNSearchZoomIn19;
        private Button btnTNSearchZoomOut20;
        private Button btnTNSearchZoomIn20;
        private Button btnTNSearchZoomOut17;
        private Button btnTNSearchZoomIn17;
        private Button btnTNSearchZoomOut18;
        private Button btnTNSearchZoomIn18;
        private Button btnTNSearchZoomOut23;
        private Button btnTNSearchZoomIn23;
        private Button btnTNSearchZoomOut24;
        private Button btnTNSearchZoomIn24;
        private Button btnTNSearchZoomOut21;
        private Button btnTNSearchZoomIn21;
        private Button btnTNSearchZoomOut22;
        private Button btnTNSearchZoomIn22;
        private Button btnTNSearchZoomOut16;
        private Button btnTNSearchZoomIn16;
        private Button btnTNSearchZoomOut15;
        private Button btnTNSearchZoomIn15;
        private Button btnTNSearchZoomOut14;
        private Button btnTNSearchZoomIn14;
        private Button btnTNSearchZoomOut13;
        private Button btnTNSearchZoomIn13;
        private Button btnTNSearchZoomOut12;
        private Button btnTNSearchZoomIn12;
        private Button btnTNSearchZoomOut11;
        private Button btnTNSearchZoomIn11;
        private Button btnTNSearchZoomOut10;
        private Button btnTNSearchZoomIn10;
        private Button btnTNSearchZoomOut9;
        private Button btnTNSearchZoomIn9;
        private Button btnTNSearchZoomOut8;
        private Button btnTNSearchZoomIn8;
        private Button btnTNSearchZoomOut7;
        private Button btnTNSearchZoomIn7;
        private Button btnTNSearchZoomOut6;
        private Button btnTNSearchZoomIn6;
        private Button btnTNSearchZoomOut5;
        private Button btnTNSearchZoomIn5;
        private Button btnTNSearchZoomOut4;
        private Button btnTNSearchZoomIn4;
        private Button btnTNSearchZoomOut3;
        private Button btnTNSearchZoomIn3;
        private Button btnTNSearchZoomOut2;
        private Button btnTNSearchZoomIn2;
        private Button btnTNSearchDown;
        private Button btnTNSearchUp;
        private Button btnTnPrevious;
        private Button btnTnNext;
        private Button btnTnSearchWide;
        private Button btnTnSearchFine;
        private ImageList imageListExtraFunction;
        private TableLayoutPanel tableLayoutPanelNavigationTools;
        /// <summary>
        /// Written with its namespace so this name always means the WinForms MonthCalendar,
        /// whatever the imported namespaces also contain.
        /// </summary>
        private System.Windows.Forms.MonthCalendar monthCalendarDateSelection;
        private Button btnHideShowSiteSelection;
        private Button btnTnSearchSizeAll;
        private ComboBox comboBoxFixedTnSearchTime;
        private Label lblTnSearchLbl;
        private Label lblNormalFixedLbl;
        private ComboBox comboBoxNormalTnFixedTime;
        private TableLayoutPanel tableLayoutPanelTn;
        private Button btnTNSearchLog1;
        private Button btnTNSearchLog19;
        private Button btnTNSearchLog20;
        private Button btnTNSearchLog17;
        private Button btnTNSearchLog18;
        private Button btnTNSearchLog23;
        private Button btnTNSearchLog24;
        private Button btnTNSearchLog21;
        private Button btnTNSearchLog22;
        private Button btnTNSearchLog16;
        private Button btnTNSearchLog15;
        private Button btnTNSearchLog14;
        private Button btnTNSearchLog13;
        private Button btnTNSearchLog12;
        private Button btnTNSearchLog11;
        private Button btnTNSearchLog10;
        private Button btnTNSearchLog9;
        private Button btnTNSearchLog8;
        private Button btnTNSearchLog7;
        private Button btnTNSearchLog6;
        private Button btnTNSearchLog5;
        private Button btnTNSearchLog4;
        private Button btnTNSearchLog3;
        private Button btnTNSearchLog2;
        private Panel panelTimeSelection;
        private Label label7;
        /// <summary>
        /// NumericUpDown.Value is a decimal that stays within the control's Minimum and Maximum.
        /// Code that needs an int hour or minute must convert it, and setting a value outside that
        /// range throws ArgumentOutOfRangeException.
        /// </summary>
        private NumericUpDown numericUpDownSearchMin;
        private NumericUpDown numericUpDownSearchHour;
        private Label label11;
        private Button btnLoadSelectedDateTime;
        private Button btnSaveProductionReport;
        private Button btnGoToBegin;
        private Label lblNxrSection;
        private Label lblDuplicatedRecLbl;
        /// <summary>
        /// The ComboBox reports SelectedIndex as -1 until an item is chosen.
        /// </summary>
        private ComboBox comboBoxDuplicatedRecSelection;
        private Panel panelDuplicatedRec;
        private Panel panelPreviewImage17;
        private Button btnPreviewImageSelect17;
        private PictureBox pictureBoxPreview17;
        private Panel panelPreviewImage27;
        private Button btnPreviewImageSelect27;
        private PictureBox pictureBoxPreview27;
        private Panel panelPreviewImage28;
        private Button btnPreviewImageSelect28;
        private PictureBox pictureBoxPreview28;
        private Panel panelPreviewImage25;
        private Button btnPreviewImageSelect25;
        private PictureBox pictureBoxPreview25;
        private Panel panelPreviewImage26;
        private Button btnPreviewImageSelect26;
        private PictureBox pictureBoxPreview26;
        private Panel panelPreviewImage31;
        private Button btnPreviewImageSelect31;
        private PictureBox pictureBoxPreview31;
        private Panel panelPreviewImage32;
        private Button btnPreviewImageSelect32;
        private PictureBox pictureBoxPreview32;
        private Panel panelPreviewImage29;
        private Button btnPreviewImageSelect29;
        private PictureBox pictureBoxPreview29;
        private Panel panelPreviewImage20;
        private Button btnPreviewImageSelect20;
        private PictureBox pictureBoxPreview20;
        private Panel panelPreviewImage21;
        private Button btnPreviewImageSelect21;
        private PictureBox pictureBoxPreview21;
        private Panel panelPreviewImage18;
        private Button btnPreviewImageSelect18;
        private PictureBox pictureBoxPreview18;
        private Panel panelPreviewImage19;
        private Button btnPreviewImageSelect19;
        private PictureBox pictureBoxPreview19;
        private Panel panelPreviewImage30;
        private Button btnPreviewImageSelect30;
        private PictureBox pictureBoxPreview30;
        private Panel panelPreviewImage23;
        private Button btnPreviewImageSelect23;
        private PictureBox pictureBoxPreview23;
        private Panel panelPreviewImage22;
        private Button btnPreviewImageSelect22;
        private PictureBox pictureBoxPreview22;
        private Panel panelPreviewImage24;
        private Button btnPreviewImageSelect24;
        private PictureBox pictureBoxPreview24;
        private TabPage tabPageFaceDetection;
        private TableLayoutPanel tableLayoutPanelFaceDetection;
        /// <summary>
        /// The global:: prefix starts name lookup at the root namespace. The field's type therefore
        /// resolves inside VV.Playback.PlaybackLogCtrl, not inside this class VV.PlaybackLogCtrl.
        /// </summary>
        private global::VV.Playback.PlaybackLogCtrl.FaceDetectionFunctionBar faceDetectionFunctionBar;
        private TabPage tabPageFaceDetectionSearch;
        /// <summary>
        /// Uses the same global:: qualification as faceDetectionFunctionBar above, so it also
        /// resolves through VV.Playback.
        /// </summary>
        private global::VV.Playback.PlaybackLogCtrl.FaceDetectionRangeModeUI faceDetectionRangeModeUI;

        #region public properties
        /// <summary>
        /// A pass-through property with no validation. Any int, including a negative one or one
        /// above TnLastSearchModeDateTimeEndIndex, is stored as given, and the setter neither
        /// raises an event nor repaints.
        /// </summary>
        public int TnLastSearchModeDateTimeStartIndex
        {
            get
            {
                return m_tnLastSearchModeDateTimeStartIndex;
            }
            set
            {
                m_tnLastSearchModeDateTimeStartIndex = value;
            }
        }

        /// <summary>
        /// Stores any int unchanged. Nothing here checks that this end index is not below
        /// TnLastSearchModeDateTimeStartIndex, so callers must keep the pair ordered.
        /// </summary>
        public int TnLastSearchModeDateTimeEndIndex
        {
            get
            {
                return m_tnLastSearchModeDateTimeEndIndex;
            }
            set
            {
                m_tnLastSearchModeDateTimeEndIndex = value;
            }
        }

        /// <summary>
        /// A plain getter and setter over the backing field. Setting it fires none of the control's
        /// events and redraws nothing, so a caller that needs the display updated must trigger that
        /// separately.
        /// </summary>
        public int TnSearchModeDateTimeStartIndex
        {
            get
            {
                return m_tnSearchModeDateTimeStartIndex;
            }
            set
            {
                m_tnSearchModeDateTimeStartIndex = value;
            }
        }

        /// <summary>
        /// Accepts any int, just like TnSearchModeDateTimeStartIndex. Nothing here clamps the value
        /// or compares it with the start index, so a pair like start 14 and end 10 is stored
        /// exactly as given.
        /// </summary>
        public int TnSearchModeDateTimeEndIndex
        {
            get
            {
                return m_tnSearchModeDateTimeEndIndex;
            }
            set
            {
                m_tnSearchModeDateTimeEndIndex = value;
            }
        }
        #endregion
    }
}
