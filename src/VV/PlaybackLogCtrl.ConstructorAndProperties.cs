/*
 * Sets up the playback log control: it declares the events the host can subscribe to, the drawing
 * resources and state fields shared by the rest of the class, and the constructor that wires the
 * designer-made controls together. The constructor gathers numbered designer controls into indexed
 * arrays, tags each one with its position, and attaches one shared handler per event kind, so a
 * handler reads the sender's Tag to know which slot raised it. One thumbnail control and its popup
 * container are built once and handed to every face detection view and to the range mode UI, so
 * they all share one popup. Thumbnail mode changes are split into two steps: SetReqThumbnailMode
 * stores the mode and UpdatePreferThumbnailModeGUI applies it to the tab control.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using LanreTia.Modules.SuperContextMenu;
using System.Globalization;
using VV.Playback;
using FaceDetectionUI = VV.Playback.PlaybackLogCtrl;

namespace VV
{
    public partial class PlaybackLogCtrl : UserControl
    {
        public event SelectedTnSearchCamIndexChangedEvent OnSelectedTnSearchCamIndexChangedEvent;
        public event HideShowSiteSelectionEvent OnHideShowSiteSelectionEvent;
        public event ChangeThumbnailToMinEvent OnChangeThumbnailToMinEvent;
        public event SaveProductionReportEvent OnSaveProductionReportEvent;
        public event DuplicatedRecSelectionChangedEvent OnDuplicatedRecSelectionChangedEvent;

        /// <summary>
        /// Lock object for m_cahcedImageDictionary; the constructor holds it while filling the
        /// array, so other code touching the dictionaries should take the same lock.
        /// </summary>
        private readonly object m_lockCachedImageDictionary = new object();
        /// <summary>
        /// Holds one timestamp-keyed image dictionary per camera slot, sized by
        /// MAX_NUM_OF_CAM_IN_A_NXR; the constructor fills every slot, so no entry is null once
        /// construction finishes.
        /// </summary>
        private Dictionary<DateTime, Image>[] m_cahcedImageDictionary = new Dictionary<DateTime, Image>[Global.MAX_NUM_OF_CAM_IN_A_NXR];

        /// <summary>
        /// Each view is created, numbered from 1 and docked in the constructor, then added in one
        /// AddRange call to tableLayoutPanelFaceDetection.
        /// </summary>
        private FaceDetectionUI.SmartVideoImageView[] m_faceDetectionImageViewList = new FaceDetectionUI.SmartVideoImageView[FaceDetectionUI.FaceDetectionImageViewManager.MAX_NUM_OF_FACE_DETECTION_IMAGES];

        /// <summary>
        /// The last-range pair starts at -1, which no array index can equal, while the current
        /// range starts at indices 10 to 14.
        /// </summary>
        private int m_tnLastSearchModeDateTimeStartIndex = -1;
        private int m_tnLastSearchModeDateTimeEndIndex = -1;
        private int m_tnSearchModeDateTimeStartIndex = 10;
        private int m_tnSearchModeDateTimeEndIndex = 14;

        private double IMAGE_PREVIEW_RATIO = 1.25;
        private double IMAGE_PREVIEW_RATIO_LARGE_FOR_NXR = 1.5;

        /// <summary>
        /// Field initializers run for each new instance, so every control builds this path again:
        /// common documents folder, then the sureSIGHTVV folder, then POSSearchLog.txt, joined with
        /// the platform separator.
        /// </summary>
        public string REPROT_LOG_PATH = EnvironmentManager.GetCommonDocumentsPath
            () + Path.DirectorySeparatorChar
            + "sureSIGHTVV" + Path.DirectorySeparatorChar +
            "POSSearchLog.txt";

        /// <summary>
        /// Invariant culture keeps date and number text the same whatever regional settings the
        /// machine has.
        /// </summary>
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;

        private List<RemoteDataSearchCtrl.SearchResultItem> m_searchResultItemList = new List<RemoteDataSearchCtrl.SearchResultItem>();

        /// <summary>
        /// Created eagerly, so each control instance owns its own advanced search form from the
        /// start.
        /// </summary>
        private FormAdvancedPlaybackSearch m_formAdvancedPlaybackSearch = new FormAdvancedPlaybackSearch();

        private bool m_isSupportDayLogDisplayMode = true;

        /// <summary>
        /// Unlike IsNeedToDrawSelectedCam, the setter only stores the flag and does not refresh
        /// anything on screen.
        /// </summary>
        public bool IsSupportDayLogDisplayMode
        {
            get { return m_isSupportDayLogDisplayMode; }
            set
            {
                m_isSupportDayLogDisplayMode = value;
            }
        }

        private bool m_isNeedToDrawSelectedCam = false;

        /// <summary>
        /// The setter stores the flag first and then refreshes the cursors at once, so the GUI
        /// always matches the latest value.
        /// </summary>
        public bool IsNeedToDrawSelectedCam
        {
            get { return m_isNeedToDrawSelectedCam; }
            set
            {
                m_isNeedToDrawSelectedCam = value;
                UpdateNeedToDrawSelectedCamGUI();
            }
        }

        /// <summary>
        /// Switches every camera index text box to the hand cursor when the flag is set and back to
        /// the default cursor when it is cleared. Every element of m_cameraIdxTextBox is
        /// dereferenced, so the array must be filled before this runs.
        /// </summary>
        private void UpdateNeedToDrawSelectedCamGUI()
        {
            // When called from another thread after the handle exists, the method runs itself
            // again on the UI thread through a synchronous Invoke and returns. Before the control
            // is created it simply continues on the calling thread.
            if (InvokeRequired && Created)
            {
                Invoke(new MethodInvoker(UpdateNeedToDrawSelectedCamGUI));
                return;
            }

            if (m_isNeedToDrawSelectedCam)
            {
                for (short i = 0; i < m_cameraIdxTextBox.Length; i++)
                {
                    m_cameraIdxTextBox[i].Cursor = Cursors.Hand;
                }
                // The early return keeps the default-cursor loop below from undoing the hand
                // cursors just set.
                return;
            }

            for (short i = 0; i < m_cameraIdxTextBox.Length; i++)
            {
                m_cameraIdxTextBox[i].Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only records the mode; the tabs change only when UpdatePreferThumbnailModeGUI is called
        /// afterwards.
        /// </summary>
        public void SetReqThumbnailMode(PlaybackLogCtrl.ReqThumbnailModes reqThumbnailModes)
        {
            m_preferThumbnailModes = reqThumbnailModes;
        }

        /// <summary>
        /// Maps the stored mode to a tab page. For example, FaceDetectionImageRangeMode selects
        /// tabPageFaceDetectionSearch when m_isSupportFace is true and tabPagePreview when it is
        /// false. A value not listed leaves the current tab as it is.
        /// </summary>
        public void UpdatePreferThumbnailModeGUI()
        {
            switch (m_preferThumbnailModes)
            {
                case PlaybackLogCtrl.ReqThumbnailModes.AllThumbnailModes:
                    tabControlExtraFunction.SelectedTab = tabPagePreview;
                    break;
                case PlaybackLogCtrl.ReqThumbnailModes.ThumbnailSearchMode:
                    tabControlExtraFunction.SelectedTab = tabPageTNSearchMode;
                    break;
                case PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageSingleMode:
                    if (m_isSupportFace)
                    {
                        tabControlExtraFunction.SelectedTab = tabPageFaceDetection;
                    }
                    else
                    {
                        tabControlExtraFunction.SelectedTab = tabPagePreview;
                    }
                    break;
                case PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageRangeMode:
                    if (m_isSupportFace)
                    {
                        tabControlExtraFunction.SelectedTab = tabPageFaceDetectionSearch;
                    }
                    else
                    {
                        tabControlExtraFunction.SelectedTab = tabPagePreview;
                    }
                    break;
                default:
                    break;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // This extended style makes Windows paint the control and all its children
                // bottom-to-top into one double-buffered pass, which cuts flicker across the many
                // child controls.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        private int BAR_HEIGHT_MARGIN = 3;
        private int BUTTOM_MARGIN_TO_BAR = 100;

        /// <summary>
        /// Sized one entry larger than MAX_NUM_OF_RECORDING_LOG.
        /// </summary>
        private Label[] m_datetimeIdxLbl = new Label[Global.MAX_NUM_OF_RECORDING_LOG +
                                                     1];
        /// <summary>
        /// The text boxes are bounded by MAX_NUM_OF_CAMERA, but the search check boxes use the
        /// smaller-scope MAX_NUM_OF_CAM_IN_A_NXR, so the two arrays need not have the same length.
        /// </summary>
        private TextBox[] m_cameraIdxTextBox = new TextBox[Global.MAX_NUM_OF_CAMERA];
        private CheckBox[] m_cameraIdxCheckBoxForSearching = new CheckBox[Global.
            MAX_NUM_OF_CAM_IN_A_NXR];

        /// <summary>
        /// All three selection timestamps start at construction time rather than at
        /// DateTime.MinValue.
        /// </summary>
        private DateTime m_selectedDateTime = DateTime.Now;
        private DateTime m_lastManualSelectedDateTime = DateTime.Now;
        private DateTime m_lastTempManualSelectedDateTime = DateTime.Now;
        private int m_lastTempSelectedDateTimeIndex = -1;

        /// <summary>
        /// The constructor passes this starting mode, cast to int, to SetLogDisplayMode near the
        /// end of setup.
        /// </summary>
        private PlaybackViewManager.LogDisplayMode m_logDisplayMode = PlaybackViewManager.LogDisplayMode.HOUR;

        private int m_maxCamNum = Global.MAX_NUM_OF_CAMERA;
        /// <summary>
        /// The argument only sets the list's capacity; the list starts empty.
        /// </summary>
        private List<int> m_selectedCamIndexList = new List<int>(Global.
            MAX_NUM_OF_MULTI_CAM_PLAYBACK);
        private string m_clickedBookmarkID = "";
        private int m_maxNumOfCamAllowedToSelected = Global.MAX_NUM_OF_CAMERA;
        /// <summary>
        /// Bool arrays default to false, so the constructor sets every entry to true, which lets
        /// every camera be selected at first.
        /// </summary>
        private bool[] m_camAllowedToSelectList = new bool[Global.MAX_NUM_OF_CAMERA];

        private DateTime m_recordingLogRangeStartDateTime = DateTime.Now;
        private DateTime m_recordingLogRangeEndDateTime = DateTime.Now;

        private TORTEVIO.PlaybackThumbnailCtrl m_playbackThumbnailCtrl = new TORTEVIO.PlaybackThumbnailCtrl();

        /// <summary>
        /// One WinForms timer per recording log slot. The constructor gives each one a 1000 ms
        /// interval and a Tag equal to its index, so the one shared Tick handler can tell which
        /// slot fired.
        /// </summary>
        private System.Windows.Forms.Timer[] m_delayTNSearchZoomTimer = new System.Windows.Forms.Timer[
            Global.MAX_NUM_OF_RECORDING_LOG];

        /// <summary>
        /// Fixed at 10 entries, independent of any Global limit.
        /// </summary>
        private DateTime[] m_searchDateTimeRangeInMin = new DateTime[10];
        
        // For Thumbnail Search Mode Drawing
        private Pen m_tnSearchPictureBoxPen = new Pen(Color.FromArgb(200, Color.Red),
            5);
        private short m_currentDiskAvailableForDuplicatedRecDisk = 3; 
        private Pen m_logLinePen = new Pen(SystemColors.ControlDark, 2);
        private Point m_recordingLogTopPos = new Point();
        private Point m_recordingLogButtomPos = new Point();
        private SolidBrush m_recordingLogBGBrush = new SolidBrush(Color.LightGray);
        private Rectangle m_recordingLogBgBar = new Rectangle();
        private Font m_recordingLogEventDrawFont = new Font("Microsoft Sans Serif", 8,
            FontStyle.Bold);
        private Pen m_recordingLogSearchModeDateTimePen = new Pen(Brushes.Orange, 9);
        private SolidBrush m_recordingLogSearchModeDateTimeBrush = new SolidBrush(Color.
            FromArgb(30, SystemColors.ControlDark));
        private SolidBrush m_recordingLogSearchModeDateTimeBrush2 = new SolidBrush(Color.
            FromArgb(30, Color.Orange));
        private SolidBrush m_recordingLogAllThumbnailBrush = new SolidBrush(Color.FromArgb(80, Color.Red));
        private Pen m_recordingLogMouseMoveDownPen = new Pen(Color.FromArgb(120, Color.Black));
        private Pen m_recordingLogButtomPosPen = new Pen(Brushes.Orange);
        private Point m_lastMouseClickPosition = new Point(0, 150);
        private Pen m_recordingLogDateTimePanelLinePen = new Pen(Color.Red, 3);
        private int m_selectSearchCamIndex = -1;
        private Point m_panelMouseDownPosition = new Point(0, 0);
        private Point m_panelMouseMovePosition = new Point(0, 0);
        private DateTime m_panelMouseMoveDateTime = new DateTime();
        private readonly object m_lockImages = new object();
        /// <summary>
        /// Preview timestamps are indexed by playback-section camera slot, while
        /// m_tnSearchModeDateTime is indexed by recording log slot.
        /// </summary>
        private DateTime[] m_previewImageDateTime = new DateTime[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
        private DateTime[] m_tnSearchModeDateTime = new DateTime[Global.MAX_NUM_OF_RECORDING_LOG];
        private Pen m_pictureBoxPreviewPen = new Pen(Brushes.Yellow, 5);
        private bool m_isShowBar = true;
        private int[] m_search10MinsList = new int[] { 4, 12, 24 };
        private int[] m_searchHourList = new int[] { 1, 2, 4, 6, 8, 12, 24 };

        /// <summary>
        /// The order of steps matters: InitializeComponent must come first because every later step
        /// uses designer controls, and translation runs only after all controls and the context
        /// menu exist.
        /// </summary>
        public PlaybackLogCtrl()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer makes the control paint itself
            // in one buffered WM_PAINT pass and skip background erasing, reducing flicker.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // Cloning gives the control its own copies of the ImageList entries at indices 1 to 7,
            // so drawing code can use them without going back to the ImageList.
            m_alarmTamperImg = (Image)recLogImageList.Images[2].Clone();
            m_alarmImg = (Image)recLogImageList.Images[1].Clone();
            m_motionImg = (Image)recLogImageList.Images[3].Clone();
            m_vlImg = (Image)recLogImageList.Images[4].Clone();
            m_sysTamperImg = (Image)recLogImageList.Images[5].Clone();
            m_pfImg = (Image)recLogImageList.Images[6].Clone();
            m_nlImg = (Image)recLogImageList.Images[7].Clone();

            // The flag is set before the assignment because changing SelectedIndex raises
            // SelectedIndexChanged at once, so the handler sees the flag during that event. If the
            // index is already 3, no event fires and the flag stays as it was.
            if (comboBoxFixedTnSearchTime.SelectedIndex != 3)
            {
                m_isNoNeedToUpdateSearchLog = true;
                comboBoxFixedTnSearchTime.SelectedIndex = 3;
            }

            lock (m_lockCachedImageDictionary)
            {
                // Every slot gets an empty dictionary here, so code that looks up cached images
                // never meets a null slot.
                for (int i = 0; i < m_cahcedImageDictionary.Length; i++)
                {
                    m_cahcedImageDictionary[i] = new Dictionary<DateTime, Image>();
                }
            }

            richTextBoxSelectedDateTime.Text = "";

            toolStripButtonEnableMultiCamPlayback.Visible = false;

            // A height of 0 collapses that row of the button panel.
            buttonTableLayoutPanel.RowStyles[1].Height = 0;

            // The GUI build and draw calls run before the preview and search arrays below are
            // filled, so they cannot depend on those arrays.
            InitComponets();
            DrawDateTimeIdxToGUI();
            DrawCameraIdxToGUI();

            // 32 preview boxes paired by position with the 32 select buttons below; both loops
            // give each control its index as its Tag.
            m_previewPictureBox = new PictureBox[] {
        pictureBoxPreview1, pictureBoxPreview2, pictureBoxPreview3,
        pictureBoxPreview4, pictureBoxPreview5, pictureBoxPreview6,
        pictureBoxPreview7, pictureBoxPreview8, pictureBoxPreview9,
        pictureBoxPreview10, pictureBoxPreview11, pictureBoxPreview12,
        pictureBoxPreview13, pictureBoxPreview14, pictureBoxPreview15,
        pictureBoxPreview16, pictureBoxPreview17, pictureBoxPreview18,
        pictureBoxPreview19, pictureBoxPreview20, pictureBoxPreview21,
        pictureBoxPreview22, pictureBoxPreview23, pictureBoxPreview24,
        pictureBoxPreview25, pictureBoxPreview26, pictureBoxPreview27,
        pictureBoxPreview28, pictureBoxPreview29, pictureBoxPreview30,
        pictureBoxPreview31, pictureBoxPreview32};

            m_previewSelectButton = new Button[] {
        btnPreviewImageSelect1, btnPreviewImageSelect2, btnPreviewImageSelect3,
        btnPreviewImageSelect4, btnPreviewImageSelect5, btnPreviewImageSelect6,
        btnPreviewImageSelect7, btnPreviewImageSelect8, btnPreviewImageSelect9,
        btnPreviewImageSelect10, btnPreviewImageSelect11, btnPreviewImageSelect12,
        btnPreviewImageSelect13, btnPreviewImageSelect14, btnPreviewImageSelect15,
        btnPreviewImageSelect16, btnPreviewImageSelect17, btnPreviewImageSelect18,
        btnPreviewImageSelect19, btnPreviewImageSelect20, btnPreviewImageSelect21,
        btnPreviewImageSelect22, btnPreviewImageSelect23, btnPreviewImageSelect24,
        btnPreviewImageSelect25, btnPreviewImageSelect26, btnPreviewImageSelect27,
        btnPreviewImageSelect28, btnPreviewImageSelect29, btnPreviewImageSelect30,
        btnPreviewImageSelect31, btnPreviewImageSelect32};

            // The 24 search picture boxes line up by index with the zoom-in, zoom-out and log
            // button arrays. The setup loop indexes all four using m_tnSearchPictureBox.Length, so
            // they must keep the same length.
            m_tnSearchPictureBox = new PictureBox[] {
        pictureBoxTNSearchImage1, pictureBoxTNSearchImage2,
        pictureBoxTNSearchImage3, pictureBoxTNSearchImage4, pictureBoxTNSearchImage5, 
        pictureBoxTNSearchImage6, pictureBoxTNSearchImage7, pictureBoxTNSearchImage8,
        pictureBoxTNSearchImage9, pictureBoxTNSearchImage10, pictureBoxTNSearchImage11,
        pictureBoxTNSearchImage12, pictureBoxTNSearchImage13, pictureBoxTNSearchImage14,
        pictureBoxTNSearchImage15, pictureBoxTNSearchImage16, pictureBoxTNSearchImage17,
        pictureBoxTNSearchImage18, pictureBoxTNSearchImage19, pictureBoxTNSearchImage20,
        pictureBoxTNSearchImage21, pictureBoxTNSearchImage22, pictureBoxTNSearchImage23,
        pictureBoxTNSearchImage24};
            m_btnTNSearchZoomIn = new Button[] {
        btnTNSearchZoomIn1, btnTNSearchZoomIn2, btnTNSearchZoomIn3,
        btnTNSearchZoomIn4, btnTNSearchZoomIn5, btnTNSearchZoomIn6,
        btnTNSearchZoomIn7, btnTNSearchZoomIn8, btnTNSearchZoomIn9,
        btnTNSearchZoomIn10, btnTNSearchZoomIn11, btnTNSearchZoomIn12,
        btnTNSearchZoomIn13, btnTNSearchZoomIn14, btnTNSearchZoomIn15,
        btnTNSearchZoomIn16, btnTNSearchZoomIn17, btnTNSearchZoomIn18,
        btnTNSearchZoomIn19, btnTNSearchZoomIn20, btnTNSearchZoomIn21,
        btnTNSearchZoomIn22, btnTNSearchZoomIn23, btnTNSearchZoomIn24};
            m_btnTNSearchZoomOut = new Button[] {
        btnTNSearchZoomOut1, btnTNSearchZoomOut2, btnTNSearchZoomOut3,
        btnTNSearchZoomOut4, btnTNSearchZoomOut5, btnTNSearchZoomOut6,
        btnTNSearchZoomOut7, btnTNSearchZoomOut8, btnTNSearchZoomOut9,
        btnTNSearchZoomOut10, btnTNSearchZoomOut11, btnTNSearchZoomOut12,
        btnTNSearchZoomOut13, btnTNSearchZoomOut14, btnTNSearchZoomOut15,
        btnTNSearchZoomOut16, btnTNSearchZoomOut17, btnTNSearchZoomOut18,
        btnTNSearchZoomOut19, btnTNSearchZoomOut20, btnTNSearchZoomOut21,
        btnTNSearchZoomOut22, btnTNSearchZoomOut23, btnTNSearchZoomOut24};
            m_btnTNSearchLog = new Button[] {
        btnTNSearchLog1, btnTNSearchLog2, btnTNSearchLog3, btnTNSearchLog4,
        btnTNSearchLog5, btnTNSearchLog6, btnTNSearchLog7, btnTNSearchLog8,
        btnTNSearchLog9, btnTNSearchLog10, btnTNSearchLog11, btnTNSearchLog12,
        btnTNSearchLog13, btnTNSearchLog14, btnTNSearchLog15, btnTNSearchLog16,
        btnTNSearchLog17, btnTNSearchLog18, btnTNSearchLog19, btnTNSearchLog20,
        btnTNSearchLog21, btnTNSearchLog22, btnTNSearchLog23, btnTNSearchLog24};

            // Select buttons start hidden; each one's Tag is its array position, matching the
            // picture box at the same index.
            for (int i = 0; i < m_previewSelectButton.Length; i++)
            {
                m_previewSelectButton[i].Tag = i;
                m_previewSelectButton[i].Visible = false;
            }
            for (int i = 0; i < m_previewPictureBox.Length; i++)
            {
                m_previewPictureBox[i].BackgroundImageLayout = ImageLayout.Zoom;
                // Zoom layout keeps each image's aspect ratio inside its box; background images
                // start empty.
                m_previewPictureBox[i].BackgroundImage = null;
                m_previewPictureBox[i].Tag = i;
            }

            for (int i = 0; i < m_tnSearchPictureBox.Length; i++)
            {
                m_tnSearchPictureBox[i].BackgroundImageLayout = ImageLayout.Zoom;
                m_tnSearchPictureBox[i].BackgroundImage = null;
                m_tnSearchPictureBox[i].Tag = i;
                // All 24 boxes share these four handlers and are told apart only by the Tag set
                // just above.
                m_tnSearchPictureBox[i].Paint +=
                  new PaintEventHandler(m_tnSearchPictureBox_Paint);
                m_tnSearchPictureBox[i].MouseMove +=
                  new MouseEventHandler(m_tnSearchPictureBox_MouseMove);
                m_tnSearchPictureBox[i].MouseLeave +=
                  new EventHandler(m_tnSearchPictureBox_MouseLeave);
                m_tnSearchPictureBox[i].MouseClick +=
                  new MouseEventHandler(m_tnSearchPictureBox_MouseClick);

                // Zoom and log buttons start hidden and share one Click handler per kind, with the
                // slot again in Tag.
                m_btnTNSearchZoomIn[i].Visible = false;
                m_btnTNSearchZoomIn[i].Tag = i;
                m_btnTNSearchZoomIn[i].Click +=
                  new EventHandler(m_btnTNSearchZoomIn_Click);
                m_btnTNSearchZoomIn[i].MouseMove +=
                  new MouseEventHandler(m_btnTNSearchZoomIn_MouseMove);

                m_btnTNSearchZoomOut[i].Visible = false;
                m_btnTNSearchZoomOut[i].Tag = i;
                m_btnTNSearchZoomOut[i].Click +=
                  new EventHandler(m_btnTNSearchZoomOut_Click);
                m_btnTNSearchZoomOut[i].MouseMove +=
                  new MouseEventHandler(m_btnTNSearchZoomOut_MouseMove);

                m_btnTNSearchLog[i].Visible = false;
                m_btnTNSearchLog[i].Tag = i;
                m_btnTNSearchLog[i].Click +=
                  new EventHandler(m_btnTNSearchLog_Click);
            }

            // The number of timers comes from MAX_NUM_OF_RECORDING_LOG, not from the 24 search
            // boxes.
            for (int i = 0; i < m_delayTNSearchZoomTimer.Length; i++)
            {
                m_delayTNSearchZoomTimer[i] = new System.Windows.Forms.Timer();
                m_delayTNSearchZoomTimer[i].Interval = 1000;
                m_delayTNSearchZoomTimer[i].Tag = i;
                m_delayTNSearchZoomTimer[i].Tick +=
                  new EventHandler(m_delayTNSearchZoomTimer_Tick);
            }

            for (int i = 0; i < m_camAllowedToSelectList.Length; i++)
            {
                m_camAllowedToSelectList[i] = true;
            }

            //TranslateUI
            Text = LangTranslationLib.LangTranslator.Translate(Text);
            // Runs after every control is created so all captions, including the context menu
            // items, are translated together.
            LangTranslationLib.LangTranslator.TranslateAllControls(Controls);
            LangTranslationLib.LangTranslator.TranslateContextMenuStrip(controlContextMenuStrip);

            // Handlers are attached before the thumbnail control is wrapped, and the wrapper must
            // exist before the face detection loop below because each view receives it.
            m_playbackThumbnailCtrl.OnMouseLeaveEvent += m_playbackThumbnailCtrl_OnMouseLeaveEvent;
            m_playbackThumbnailCtrl.OnMouseClickEvent += m_playbackThumbnailCtrl_OnMouseClickEvent;
            m_poperContainerForPlaybackThumbnail = new PoperContainer(m_playbackThumbnailCtrl);

            // Applies the starting HOUR display mode after the GUI arrays and timers exist.
            SetLogDisplayMode((int)m_logDisplayMode);


            #region FaceDetection
            //--------- Face Detection ---------

            faceDetectionFunctionBar.OnLayoutChanged += new FaceDetectionUI.FaceDetectionFunctionBar.LayoutChanged(faceDetectionFunctionBar_OnLayoutChanged);
            // Each function bar notification goes to its own handler on this control.
            faceDetectionFunctionBar.OnBackClicked += new FaceDetectionUI.FaceDetectionFunctionBar.BackClicked(faceDetectionFunctionBar_OnBackClicked);
            faceDetectionFunctionBar.OnFaceDetectionModeChanged += new FaceDetectionUI.FaceDetectionFunctionBar.FaceDetectionModeChanged(faceDetectionFunctionBar_OnFaceDetectionModeChanged);
            faceDetectionFunctionBar.OnSelectedCamChanged += new FaceDetectionUI.FaceDetectionFunctionBar.SelectedCamChanged(faceDetectionFunctionBar_OnSelectedCamChanged);
            faceDetectionFunctionBar.OnFaceFilterChanged += new FaceDetectionUI.FaceDetectionFunctionBar.FaceFilterChanged(faceDetectionFunctionBar_OnFaceFilterChanged);

            // Each view gets a number from 1 upward and the same shared thumbnail control and
            // popup container, and raises search and playback events to common handlers.
            for (int i = 0; i < m_faceDetectionImageViewList.Length; i++)
            {
                m_faceDetectionImageViewList[i] = new FaceDetectionUI.SmartVideoImageView();
                m_faceDetectionImageViewList[i].init(i + 1, m_playbackThumbnailCtrl, m_poperContainerForPlaybackThumbnail);
                m_faceDetectionImageViewList[i].Dock = DockStyle.Fill;
                m_faceDetectionImageViewList[i].OnSearchEvent += new FaceDetectionUI.SmartVideoImageView.SearchEvent(faceDetectionImageViewList_OnSearchEvent);
                m_faceDetectionImageViewList[i].OnPlaybackEvent += new FaceDetectionUI.SmartVideoImageView.PlaybackEvent(faceDetectionImageViewList_OnPlaybackEvent);
            }
            tableLayoutPanelFaceDetection.Controls.AddRange(m_faceDetectionImageViewList);

            // The layout is set to Small and then read back from the bar, so the views follow
            // whatever value the bar actually holds.
            faceDetectionFunctionBar.SetFaceDetectionLayout(FaceDetectionUI.FaceDetectionFunctionBar.FaceDetectionLayout.Small);
            UpdateFaceDetectionLayout(faceDetectionFunctionBar.getFaceDetectionLayout());


            // The range mode UI shares the same thumbnail popup, and its playback event uses the
            // same handler as the single image views, so both modes start playback the same way.
            faceDetectionRangeModeUI.init(m_playbackThumbnailCtrl, m_poperContainerForPlaybackThumbnail);
            faceDetectionRangeModeUI.OnZoomEvent += new FaceDetectionUI.FaceDetectionRangeModeUI.ZoomEvent(faceDetectionRangeModeUI_OnZoomEvent);
            faceDetectionRangeModeUI.OnUpDownEvent += new FaceDetectionUI.FaceDetectionRangeModeUI.UpDownEvent(faceDetectionRangeModeUI_OnUpDownEvent);
            faceDetectionRangeModeUI.OnPlaybackEvent += new FaceDetectionUI.FaceDetectionRangeModeUI.PlaybackEvent(faceDetectionImageViewList_OnPlaybackEvent);
            faceDetectionRangeModeUI.OnSearchEvent += new FaceDetectionUI.FaceDetectionRangeModeUI.SearchEvent(faceDetectionRangeModeUI_OnSearchEvent);
            #endregion

        }
    }
}
