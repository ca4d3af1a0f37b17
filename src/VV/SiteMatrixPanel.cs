using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using IC;
using VideoViewXml;
using GarraRex.Objects;
using System.Threading;
using MelveTix;
using WelroNo;
using CommonClass;

namespace VV
{
    /// <summary>
    /// Notifications go out in two ways. Some handlers are invoked directly on the calling thread.
    /// Others are posted with BeginInvoke on the parent control passed to the constructor, so that
    /// parent needs a window handle before such events fire.
    /// </summary>
    public class SiteMatrixPanel : UserControl
    {
        public delegate void ShowMessageEvent(string message);
        public delegate void ShowMessageBoxEvent(string title, string message);
        public delegate void VideoQualityChanged(object sender, int pc, VideoQuality videoQuality);
        /// <summary>
        /// isDelayAllowed is passed straight through from OnTableObjectModified. It is true for
        /// single-camera removals, monitor layout swaps and saving a map arrangement, and false for
        /// layout-style changes, slot drops, site or all-camera disconnects and copied layouts.
        /// </summary>
        public delegate void TableObjectPcModifiedEvent(int pc, bool isDelayAllowed);
        public delegate void TableObjectMonModifiedEvent(int pc, int mon, bool isDelayAllowed);
        public delegate void SelectMonEvent(int pc, int mon);
        public delegate void PatrolButtonClick(int pc);
        /// <summary>
        /// fullScreenIndex is the slot to show full screen, or -1 to leave full screen; the
        /// double-click handler computes it.
        /// </summary>
        public delegate void CamFullScreenStatusChangeEvent(int pc, int mon, int fullScreenIndex);
        /// <summary>
        /// From the spot button isAssociated is always false. From the spot menu it is the negation
        /// of the monitor's current same-group spot flag, so the menu toggles association.
        /// </summary>
        public delegate void AssociateWithSpotEvent(int pc, int mon, bool isAssociated);
        /// <summary>
        /// Posted to the parent only when the all-PC connection total differs from the previous
        /// recount.
        /// </summary>
        public delegate void NoOfConnectionChangedEvent(int noOfConnection);
        public delegate void ErrorStatusChangedEvent(bool hasError);
        public delegate void ClearSiteEventEvent(int pc, int mon, int panelIndex, string siteId);
        public delegate void ClearSiteConnectionErrorEvent(int pc, int mon, int panelIndex, string siteId);
        public delegate void ShowInSpotWindowEvent(int pc, int mon, int panelIndex);
        /// <summary>
        /// The last argument is a slot index, or -1 when every camera on the monitor should be
        /// updated.
        /// </summary>
        public delegate void UpdateCamRefImageEvent(int m_selectedPc, int m_selectedMon, int index);
        /// <summary>
        /// Largest layout style offered. Larger styles are refused because m_videoViewCtrlList
        /// holds only this style's slot count.
        /// </summary>
        public static VideoViewStyles.Style MAX_VIDEO_VIEW_PER_MON = VideoViewStyles.Style.view4x5;
        /// <summary>
        /// Drag payload for a slot of this panel. It records the PC, monitor and slot as they were
        /// at mouse down, so the drop can swap with that exact panel even if the selection has
        /// changed meanwhile.
        /// </summary>
        private class DragSourceInfo
        {
            public int m_pc;
            public int m_mon;
            public int m_index;
            public DragSourceInfo(int pc, int mon, int index)
            {
                m_pc = pc;
                m_mon = mon;
                m_index = index;
            }
        }

        /// <summary>
        /// Drag payload for a whole monitor layout. Because it is a separate type, the selector
        /// drag handlers can tell a monitor drag from a slot drag with GetDataPresent.
        /// </summary>
        private class DragSourceInfoMon
        {
            public int m_pc;
            public int m_mon;
            public DragSourceInfoMon(int pc, int mon)
            {
                m_pc = pc;
                m_mon = mon;
            }
        }

        /// <summary>
        /// Only Normal allows a monitor's slots to be dragged, edited or used as a drag source. The
        /// other states still display a layout.
        /// </summary>
        private enum MonStatus
        {
            Loading,
            Normal,
            SpotRunning,
            PatrolRunning
        }

        /// <summary>
        /// Chooses which of the tree panel or the map panel fills the top half; SetDisplayMode
        /// applies it.
        /// </summary>
        public enum DisplayMode
        {
            Tree,
            Map
        }

        /// <summary>
        /// Milliseconds to wait for m_lockUpdateTable. On timeout the guarded work is skipped
        /// without an error.
        /// </summary>
        private const int TIME_OUT = 3000;
        /// <summary>
        /// Upper bounds of the tree and map selector arrays; the table may hold fewer PCs.
        /// </summary>
        private const int MAX_NO_OF_PC = 5;
        private const int MAX_NO_OF_MON = 4;
        /// <summary>
        /// Static initializers run in textual order, so this line must stay after
        /// MAX_VIDEO_VIEW_PER_MON and before MAX_NO_OF_CONNECTED_CAM_PER_PC, which read it. It also
        /// sets how many slot controls the panel creates.
        /// </summary>
        private static int MAX_NO_OF_CAM = VideoViewCollections.GetNumOfSlotInAVideoView(MAX_VIDEO_VIEW_PER_MON);
        /// <summary>
        /// The per-PC cap is four monitors' worth of slots in the largest allowed layout.
        /// </summary>
        private static int MAX_NO_OF_CONNECTED_CAM_PER_PC = MAX_NO_OF_CAM * 4;
        /// <summary>
        /// Instance initializers run before the constructor body, so this message is translated
        /// once at construction with the limit embedded as a number.
        /// </summary>
        private string MAX_CONN_REACH_MSG = LangTranslationLib.LangTranslator.Translate("You can connect at most ") + MAX_NO_OF_CONNECTED_CAM_PER_PC + " " + LangTranslationLib.LangTranslator.Translate("cameras or sites");
        private string MAX_CAM_NO_REACH_MSG = LangTranslationLib.LangTranslator.Translate("You can connect at most ") + MAX_NO_OF_CAM + " " + LangTranslationLib.LangTranslator.Translate("cameras per monitor");
        /// <summary>
        /// Default map selector size. SyncToMapMon also uses it, plus a 20 px gap, as the
        /// horizontal step when it places monitors that have no stored position.
        /// </summary>
        private const int DEFAULT_MAP_MON_WIDTH = 45;
        private const int DEFAULT_MAP_MON_HEIGHT = 40;

        /// <summary>
        /// Pen for the connector lines that treePanel_Paint draws between the selected PC and its
        /// enabled monitors.
        /// </summary>
        private Pen TREE_PEN = new Pen(Color.Black, 2);

        private System.ComponentModel.IContainer components;

        private Panel pcFlowLayoutPanelFrame;
        private ContextMenuStrip monCheckBoxContextMenuStrip;
        private Label lblPcTitle;
        private Panel videoViewPanelFrame;
        private DoubleBufferedPanel videoViewPanel;
        private FlowLayoutPanel pcFlowLayoutPanel;
        private ContextMenuStrip videoViewCtrlContextMenuStrip;
        private ToolStripMenuItem disconnectOneMenuItem;
        private ToolStripMenuItem disconnectSiteMenuItem;
        private ToolStripMenuItem disconnectAllCamMenuItem;
        private ToolStripMenuItem clearEventToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Timer eventFlashTimer;
        private ToolStripMenuItem showInSpotToolStripMenuItem;
        private ToolStripMenuItem updateCamRefImageRoolStripMenuItem;
        private ToolStripMenuItem updateAllCamRefImageRoolStripMenuItem;

        private SplitContainer topDownSplitContainer;
        private Panel pcMonTreePanel;
        private Panel treePanelFrame;
        private DoubleBufferedPanel treePanel;
        private Label lblPlaceHolder;
        private Panel monFlowLayoutPanelFrame;
        private FlowLayoutPanel monFlowLayoutPanel;
        private Label lblMonTitle;
        private Panel modeSelectPanel;
        private Panel pcMonMapPanel;
        private Panel mapMonPanel;
        private Panel propertiesPanel;
        private Button treeModeBtn;
        private Button mapModeBtn;
        private Button arrangeMonBtn;
        private GroupBox propertiesGroupBox;
        private GroupBox mapMonGroupBox;
        private GroupBox groupBox1;
        private Button spotBtn;
        private Button videoViewBtn;
        private ImageList spotImageList;
        private Label propertiesPcLbl;
        private Button patrolBtn;
        private ImageList patrolImageList;
        private Label propertiesMonLbl;
        private ToolTip mainToolTip;
        private Label m_noTreePcLbl;
        private Label m_noTreeMonLbl;
        private Label m_noMapMonLbl;
        /// <summary>
        /// Index into m_tableSiteMatrix of the PC whose monitors and slots are shown. Many handlers
        /// index the table with it without a bounds check; SyncToTreePc clamps it when the table
        /// shrinks.
        /// </summary>
        private int m_selectedPc;
        /// <summary>
        /// Monitor index within the selected PC. SelectMon sets it together with the tree and map
        /// check state.
        /// </summary>
        private int m_selectedMon;

        /// <summary>
        /// Sized with literals that must match MAX_NO_OF_PC and MAX_NO_OF_MON.
        /// </summary>
        private PcSelector[] m_treePcCheckBox = new PcSelector[5];
        private MonSelector[] m_treeMonCheckBox = new MonSelector[4];
        /// <summary>
        /// Rows are created in InitCustomComponent, one MonSelector per PC and monitor pair.
        /// </summary>
        private MonSelector[][] m_mapMonCheckBox = new MonSelector[5][];
        /// <summary>
        /// All slot controls exist for the panel's lifetime. DrawVideoViewPanel only resizes, shows
        /// or hides them, and each one's Tag holds its slot index.
        /// </summary>
        private SiteMatrixVideoViewCtrl[] m_videoViewCtrlList = new SiteMatrixVideoViewCtrl[MAX_NO_OF_CAM];
        /// <summary>
        /// Flips on every flash tick; flagged selectors copy it to alternate their highlight.
        /// </summary>
        private bool m_eventFlashTimerState = true;

        /// <summary>
        /// Sum over all PCs from the last SyncConnectionAndEventInfo pass. A change in it is what
        /// raises OnNoOfConnectionChangedEvent.
        /// </summary>
        private int m_allPcConnectionNo = 0;
        /// <summary>
        /// Connections per PC, indexed like the table. Drag-over and drop read these to compute how
        /// many empty slots may still be filled.
        /// </summary>
        private int[] m_pcConnectionNo = new int[5];
        /// <summary>
        /// Per-monitor connection counts. The context menu reads the selected entry to decide
        /// whether the disconnect-all and update-all-images items apply.
        /// </summary>
        private int[][] m_monConnectionNo = new int[5][];

        /// <summary>
        /// Alarm total from the previous pass. SyncConnectionAndEventInfo compares against it so
        /// that flashing and the error event react only to transitions.
        /// </summary>
        private int m_allPcErrorCnt = 0;
        private bool[] m_pcHasError = new bool[5];
        private bool[][] m_monHasError = new bool[5][];


        private DisplayMode m_displayMode;
        /// <summary>
        /// Set while the arrange button is in its save state. Map selectors then move instead of
        /// starting layout drags or selecting.
        /// </summary>
        private bool m_isMapArranging = false;
        /// <summary>
        /// True between a map selector press and release in arrange mode.
        /// </summary>
        private bool m_isMapDragging = false;
        /// <summary>
        /// Press point inside the selector; -1, -1 means no arrange drag is in progress.
        /// </summary>
        private Point m_lastMapDraggingPosition = new Point(-1, -1);

        /// <summary>
        /// Besides the table, the model supplies the spot association status, whether spot is
        /// running and the camera image pool that DrawVideoView reads.
        /// </summary>
        private GarraRex.Objects.SiteMatrixModel m_siteMatrixModel;
        private TableSiteMatrix[] m_tableSiteMatrixBackup; // backup of object for comparison
        private TableSiteMatrix[] m_tableSiteMatrix; // pointer to m_siteMatrixModel.TableSiteMatrix

        private UserControl m_this;
        /// <summary>
        /// Target of every BeginInvoke in this control.
        /// </summary>
        private Control m_parent;
        private int m_groupId = 0;
        private bool m_isAdminGroupUser = false;
        private IC.VVInfoClient m_ic;
        /// <summary>
        /// Together with the next field, this remembers the last laid-out size and style so
        /// DrawVideoViewPanel can skip repeated layout. The NONE start value makes the first call
        /// lay out unless the shown style is NONE.
        /// </summary>
        private Size m_videoViewPanelPreSize = new Size(0, 0);
        private VideoViewStyles.Style m_videoViewPanelPreStyle = VideoViewStyles.Style.NONE;
        /// <summary>
        /// Indexed by layout style number; index 0 doubles as the image for monitors without a
        /// layout.
        /// </summary>
        private List<Image> m_autoViewImageList;
        /// <summary>
        /// Debounce timer behind RequestSyncToView, set to 500 ms in the constructor.
        /// </summary>
        private System.Windows.Forms.Timer m_updateSyncToViewTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Guards m_tableSiteMatrix and its contents. Waits are limited by TIME_OUT, and Monitor
        /// locks are reentrant, so helpers called while it is held can take it again.
        /// </summary>
        private readonly object m_lockUpdateTable = new object();
        /// <summary>
        /// Guards swapping videoViewBtn.Image in SyncToMapMonProperties.
        /// </summary>
        private readonly object m_lockImage = new object();


        #region *** DRAG AND DROP VARIABLES ***
        /// <summary>
        /// Payload captured at a tree or map selector press, used if the pointer then moves far
        /// enough to start a drag.
        /// </summary>
        private DragSourceInfoMon m_dragSourceInfoMonSelector;
        /// <summary>
        /// The selector being pressed. MouseMove starts a drag only while the event comes from this
        /// same selector, and release or drop clears it.
        /// </summary>
        private MonSelector m_dragSourceMonSelector;
        private Point m_lastDragPositionMonSelector;
        /// <summary>
        /// Payload captured at a left press on a slot, consumed by the drag started in the slot
        /// MouseMove handler.
        /// </summary>
        private DragSourceInfo m_dragSourceInfo;
        private SiteMatrixVideoViewCtrl m_dragSource;
        private Point m_lastDragPosition;
        private SiteTreeViewManager m_siteTreeViewManager;
        /// <summary>
        /// Site and camera announced by NoticeSdkDragging; a drop carrying the SDK marker string
        /// writes these into the target slot.
        /// </summary>
        private string m_lastDraggedSdkSiteId;
        private int m_lastDraggedSdkCamIndex;
        /// <summary>
        /// Set by a group-layout drop and cleared by the reply handler or by the watch thread. The
        /// watch thread polls it from another thread.
        /// </summary>
        private bool m_isWaitingXMLForDroppedTarget = false;
        /// <summary>
        /// PC and monitor captured at the group drop, which the reply handler passes to
        /// ChangeVideoView.
        /// </summary>
        private int m_droppedPc;
        private int m_droppedMon;
        #endregion

        public event VideoQualityChanged OnVideoQualityChanged;
        /// <summary>
        /// Invoked synchronously from OnTableObjectModified while m_lockUpdateTable is held, once
        /// per changed PC row.
        /// </summary>
        public TableObjectPcModifiedEvent OnTableObjectPcModifiedEvent;
        /// <summary>
        /// Invoked synchronously, also under m_lockUpdateTable, once per enabled monitor whose view
        /// differs from the backup.
        /// </summary>
        public TableObjectMonModifiedEvent OnTableObjectMonModifiedEvent;
        /// <summary>
        /// Invoked directly at the end of every SelectMon with the new PC and monitor.
        /// </summary>
        public SelectMonEvent OnSelectMonEvent;
        public PatrolButtonClick OnPatrolButtonClick;
        public CamFullScreenStatusChangeEvent OnCamFullScreenStatusChangeEvent;
        public AssociateWithSpotEvent OnAssociateWithSpotEvent;
        public NoOfConnectionChangedEvent OnNoOfConnectionChangedEvent;
        public ErrorStatusChangedEvent OnErrorStatusChangedEvent;
        public event ClearSiteEventEvent OnClearSiteEventEvent;
        public event ClearSiteConnectionErrorEvent OnClearSiteConnectionErrorEvent;
        /// <summary>
        /// Usually posted through OnShowMessage, but drag leave and drop invoke it directly with an
        /// empty string to clear the message.
        /// </summary>
        public ShowMessageEvent OnShowMessageEvent;
        public ShowMessageBoxEvent OnShowMessageBoxEvent;
        public event ShowInSpotWindowEvent OnShowInSpotWindowEvent;
        public event UpdateCamRefImageEvent OnUpdateCamRefImageEvent;

        #region ** DELIGATES FOR SYNC **
        /// <summary>
        /// Handed to RequestGVideoViewFile so that the reply for a tree drop reaches
        /// m_ic_OnVideoViewXMLFileReceivedEvent.
        /// </summary>
        private IC.VVInfoClient.VideoViewXMLFileReceivedEvent videoViewRecvDel;
        #endregion

        /// <summary>
        /// Only objects registered in components are disposed here; the debounce timer is created
        /// outside components and is stopped by CloseSiteMatrixPanel.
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
        /// Builds the fixed child controls: the PC and monitor tree frames, the map and properties
        /// panels, the slot area and its context menu, the flash timer and the mode buttons. The
        /// mode-select panel starts hidden, and the selectors and slot controls are added later by
        /// InitCustomComponent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteMatrixPanel));
            pcFlowLayoutPanelFrame = new System.Windows.Forms.Panel();
            pcFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            lblPcTitle = new System.Windows.Forms.Label();
            monCheckBoxContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            videoViewPanelFrame = new System.Windows.Forms.Panel();
            videoViewPanel = new VV.DoubleBufferedPanel();
            videoViewCtrlContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            clearEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            showInSpotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            updateCamRefImageRoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            updateAllCamRefImageRoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            disconnectOneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            disconnectSiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            disconnectAllCamMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            eventFlashTimer = new System.Windows.Forms.Timer(components);
            topDownSplitContainer = new System.Windows.Forms.SplitContainer();
            pcMonMapPanel = new System.Windows.Forms.Panel();
            mapMonGroupBox = new System.Windows.Forms.GroupBox();
            mapMonPanel = new System.Windows.Forms.Panel();
            propertiesPanel = new System.Windows.Forms.Panel();
            propertiesGroupBox = new System.Windows.Forms.GroupBox();
            propertiesMonLbl = new System.Windows.Forms.Label();
            patrolBtn = new System.Windows.Forms.Button();
            patrolImageList = new System.Windows.Forms.ImageList(components);
            propertiesPcLbl = new System.Windows.Forms.Label();
            videoViewBtn = new System.Windows.Forms.Button();
            spotBtn = new System.Windows.Forms.Button();
            spotImageList = new System.Windows.Forms.ImageList(components);
            arrangeMonBtn = new System.Windows.Forms.Button();
            pcMonTreePanel = new System.Windows.Forms.Panel();
            monFlowLayoutPanelFrame = new System.Windows.Forms.Panel();
            monFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            lblMonTitle = new System.Windows.Forms.Label();
            treePanelFrame = new System.Windows.Forms.Panel();
            treePanel = new VV.DoubleBufferedPanel();
            lblPlaceHolder = new System.Windows.Forms.Label();
            modeSelectPanel = new System.Windows.Forms.Panel();
            groupBox1 = new System.Windows.Forms.GroupBox();
            mapModeBtn = new System.Windows.Forms.Button();
            treeModeBtn = new System.Windows.Forms.Button();
            mainToolTip = new System.Windows.Forms.ToolTip(components);
            this.pcFlowLayoutPanelFrame.SuspendLayout();
            this.videoViewPanelFrame.SuspendLayout();
            this.videoViewCtrlContextMenuStrip.SuspendLayout();
            this.topDownSplitContainer.Panel1.SuspendLayout();
            this.topDownSplitContainer.Panel2.SuspendLayout();
            this.topDownSplitContainer.SuspendLayout();
            this.pcMonMapPanel.SuspendLayout();
            this.mapMonGroupBox.SuspendLayout();
            this.propertiesPanel.SuspendLayout();
            this.propertiesGroupBox.SuspendLayout();
            this.pcMonTreePanel.SuspendLayout();
            this.monFlowLayoutPanelFrame.SuspendLayout();
            this.treePanelFrame.SuspendLayout();
            this.modeSelectPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcFlowLayoutPanelFrame
            // 
            this.pcFlowLayoutPanelFrame.Controls.Add(this.pcFlowLayoutPanel);
            this.pcFlowLayoutPanelFrame.Controls.Add(this.lblPcTitle);
            this.pcFlowLayoutPanelFrame.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcFlowLayoutPanelFrame.Location = new System.Drawing.Point(0, 0);
            this.pcFlowLayoutPanelFrame.Name = "pcFlowLayoutPanelFrame";
            this.pcFlowLayoutPanelFrame.Size = new System.Drawing.Size(231, 54);
            this.pcFlowLayoutPanelFrame.TabIndex = 4;
            // 
            // pcFlowLayoutPanel
            // 
            this.pcFlowLayoutPanel.AutoScroll = true;
            this.pcFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.pcFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcFlowLayoutPanel.Location = new System.Drawing.Point(68, 0);
            this.pcFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            this.pcFlowLayoutPanel.Name = "pcFlowLayoutPanel";
            this.pcFlowLayoutPanel.Size = new System.Drawing.Size(163, 54);
            this.pcFlowLayoutPanel.TabIndex = 3;
            // 
            // lblPcTitle
            // 
            this.lblPcTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblPcTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPcTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPcTitle.Image = global::VV.Properties.Resources._1263607413_systemtray;
            this.lblPcTitle.Location = new System.Drawing.Point(0, 0);
            this.lblPcTitle.Name = "lblPcTitle";
            this.lblPcTitle.Size = new System.Drawing.Size(68, 54);
            this.lblPcTitle.TabIndex = 2;
            this.lblPcTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // monCheckBoxContextMenuStrip
            // 
            this.monCheckBoxContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monCheckBoxContextMenuStrip.Name = "contextMenuStrip1";
            this.monCheckBoxContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // videoViewPanelFrame
            // 
            this.videoViewPanelFrame.AutoSize = true;
            this.videoViewPanelFrame.BackColor = System.Drawing.SystemColors.Control;
            this.videoViewPanelFrame.Controls.Add(this.videoViewPanel);
            this.videoViewPanelFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoViewPanelFrame.Location = new System.Drawing.Point(0, 0);
            this.videoViewPanelFrame.Name = "videoViewPanelFrame";
            this.videoViewPanelFrame.Padding = new System.Windows.Forms.Padding(2);
            this.videoViewPanelFrame.Size = new System.Drawing.Size(745, 296);
            this.videoViewPanelFrame.TabIndex = 15;
            // 
            // videoViewPanel
            // 
            this.videoViewPanel.AutoSize = true;
            this.videoViewPanel.BackColor = System.Drawing.SystemColors.Control;
            this.videoViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoViewPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.videoViewPanel.Location = new System.Drawing.Point(2, 2);
            this.videoViewPanel.Margin = new System.Windows.Forms.Padding(0);
            this.videoViewPanel.Name = "videoViewPanel";
            this.videoViewPanel.Size = new System.Drawing.Size(741, 292);
            this.videoViewPanel.TabIndex = 9;
            this.videoViewPanel.Resize += new System.EventHandler(this.videoViewPanel_Resize);
            // 
            // videoViewCtrlContextMenuStrip
            // 
            this.videoViewCtrlContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoViewCtrlContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearEventToolStripMenuItem,
            this.showInSpotToolStripMenuItem,
            this.updateCamRefImageRoolStripMenuItem,
            this.updateAllCamRefImageRoolStripMenuItem,
            this.toolStripSeparator1,
            this.disconnectOneMenuItem,
            this.disconnectSiteMenuItem,
            this.disconnectAllCamMenuItem});
            this.videoViewCtrlContextMenuStrip.Name = "videoViewCtrlContextMenuStrip";
            this.videoViewCtrlContextMenuStrip.Size = new System.Drawing.Size(316, 178);
            this.videoViewCtrlContextMenuStrip.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.videoViewCtrlContextMenuStrip_Closed);
            // 
            // clearEventToolStripMenuItem
            // 
            this.clearEventToolStripMenuItem.Image = global::VV.Properties.Resources.alarm;
            this.clearEventToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.clearEventToolStripMenuItem.Name = "clearEventToolStripMenuItem";
            this.clearEventToolStripMenuItem.Size = new System.Drawing.Size(315, 24);
            this.clearEventToolStripMenuItem.Text = "Clear event";
            this.clearEventToolStripMenuItem.Click += new System.EventHandler(this.clearEventToolStripMenuItem_Click);
            // 
            // showInSpotToolStripMenuItem
            // 
            this.showInSpotToolStripMenuItem.Image = global::VV.Properties.Resources._1245729973_Spotlight_small;
            this.showInSpotToolStripMenuItem.Name = "showInSpotToolStripMenuItem";
            this.showInSpotToolStripMenuItem.Size = new System.Drawing.Size(315, 24);
            this.showInSpotToolStripMenuItem.Text = "Show selected site in spot window";
            this.showInSpotToolStripMenuItem.Click += new System.EventHandler(this.showInSpotToolStripMenuItem_Click);
            // 
            // updateCamRefImageRoolStripMenuItem
            // 
            this.updateCamRefImageRoolStripMenuItem.Image = global::VV.Properties.Resources.picture_small;
            this.updateCamRefImageRoolStripMenuItem.Name = "updateCamRefImageRoolStripMenuItem";
            this.updateCamRefImageRoolStripMenuItem.Size = new System.Drawing.Size(315, 24);
            this.updateCamRefImageRoolStripMenuItem.Text = "&Update selected camera reference image";
            this.updateCamRefImageRoolStripMenuItem.Click += new System.EventHandler(this.updateCamRefImageRoolStripMenuItem_Click);
            // 
            // updateAllCamRefImageRoolStripMenuItem
            // 
            this.updateAllCamRefImageRoolStripMenuItem.Image = global::VV.Properties.Resources.picture_small;
            this.updateAllCamRefImageRoolStripMenuItem.Name = "updateAllCamRefImageRoolStripMenuItem";
            this.updateAllCamRefImageRoolStripMenuItem.Size = new System.Drawing.Size(315, 24);
            this.updateAllCamRefImageRoolStripMenuItem.Text = "Update all cameras reference image";
            this.updateAllCamRefImageRoolStripMenuItem.Click += new System.EventHandler(this.updateAllCamRefImageRoolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(312, 6);
            // 
            // disconnectOneMenuItem
            // 
            this.disconnectOneMenuItem.Image = global::VV.Properties.Resources.dom_small;
            this.disconnectOneMenuItem.Name = "disconnectOneMenuItem";
            this.disconnectOneMenuItem.Size = new System.Drawing.Size(315, 24);
            this.disconnectOneMenuItem.Text = "Disconnect selected &camera";
            this.disconnectOneMenuItem.MouseEnter += new System.EventHandler(this.DisconnectOneMenuItem_MouseEnter);
            this.disconnectOneMenuItem.Click += new System.EventHandler(this.DisconnectOneMenuItem_Click);
            // 
            // disconnectSiteMenuItem
            // 
            this.disconnectSiteMenuItem.Image = global::VV.Properties.Resources.dom_small;
            this.disconnectSiteMenuItem.Name = "disconnectSiteMenuItem";
            this.disconnectSiteMenuItem.Size = new System.Drawing.Size(315, 24);
            this.disconnectSiteMenuItem.Text = "Disconnect selected &site";
            this.disconnectSiteMenuItem.MouseEnter += new System.EventHandler(this.DisconnectSiteMenuItem_MouseEnter);
            this.disconnectSiteMenuItem.Click += new System.EventHandler(this.DisconnectSiteMenuItem_Click);
            // 
            // disconnectAllCamMenuItem
            // 
            this.disconnectAllCamMenuItem.Image = global::VV.Properties.Resources._1245750749_mail_delete_small;
            this.disconnectAllCamMenuItem.Name = "disconnectAllCamMenuItem";
            this.disconnectAllCamMenuItem.Size = new System.Drawing.Size(315, 24);
            this.disconnectAllCamMenuItem.Text = "Disconnect &all sites";
            this.disconnectAllCamMenuItem.MouseEnter += new System.EventHandler(this.DisconnectAllCamMenuItem_MouseEnter);
            this.disconnectAllCamMenuItem.Click += new System.EventHandler(this.DisconnectAllCamMenuItem_Click);
            // 
            // eventFlashTimer
            // 
            this.eventFlashTimer.Interval = 500;
            this.eventFlashTimer.Tag = "";
            this.eventFlashTimer.Tick += new System.EventHandler(this.eventFlashTimer_Tick);
            // 
            // topDownSplitContainer
            // 
            this.topDownSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topDownSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.topDownSplitContainer.IsSplitterFixed = true;
            this.topDownSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.topDownSplitContainer.Name = "topDownSplitContainer";
            this.topDownSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // topDownSplitContainer.Panel1
            // 
            this.topDownSplitContainer.Panel1.Controls.Add(this.pcMonMapPanel);
            this.topDownSplitContainer.Panel1.Controls.Add(this.pcMonTreePanel);
            this.topDownSplitContainer.Panel1.Controls.Add(this.modeSelectPanel);
            // 
            // topDownSplitContainer.Panel2
            // 
            this.topDownSplitContainer.Panel2.Controls.Add(this.videoViewPanelFrame);
            this.topDownSplitContainer.Size = new System.Drawing.Size(745, 430);
            this.topDownSplitContainer.SplitterDistance = 130;
            this.topDownSplitContainer.TabIndex = 16;
            // 
            // pcMonMapPanel
            // 
            this.pcMonMapPanel.Controls.Add(this.mapMonGroupBox);
            this.pcMonMapPanel.Controls.Add(this.propertiesPanel);
            this.pcMonMapPanel.Location = new System.Drawing.Point(347, 3);
            this.pcMonMapPanel.Name = "pcMonMapPanel";
            this.pcMonMapPanel.Size = new System.Drawing.Size(365, 137);
            this.pcMonMapPanel.TabIndex = 18;
            // 
            // mapMonGroupBox
            // 
            this.mapMonGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mapMonGroupBox.Controls.Add(this.mapMonPanel);
            this.mapMonGroupBox.Location = new System.Drawing.Point(3, 3);
            this.mapMonGroupBox.Name = "mapMonGroupBox";
            this.mapMonGroupBox.Size = new System.Drawing.Size(222, 130);
            this.mapMonGroupBox.TabIndex = 0;
            this.mapMonGroupBox.TabStop = false;
            // 
            // mapMonPanel
            // 
            this.mapMonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mapMonPanel.AutoScroll = true;
            this.mapMonPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mapMonPanel.Location = new System.Drawing.Point(4, 12);
            this.mapMonPanel.Name = "mapMonPanel";
            this.mapMonPanel.Padding = new System.Windows.Forms.Padding(3);
            this.mapMonPanel.Size = new System.Drawing.Size(214, 113);
            this.mapMonPanel.TabIndex = 2;
            // 
            // propertiesPanel
            // 
            this.propertiesPanel.Controls.Add(this.propertiesGroupBox);
            this.propertiesPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.propertiesPanel.Location = new System.Drawing.Point(227, 0);
            this.propertiesPanel.Name = "propertiesPanel";
            this.propertiesPanel.Size = new System.Drawing.Size(138, 137);
            this.propertiesPanel.TabIndex = 1;
            // 
            // propertiesGroupBox
            // 
            this.propertiesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertiesGroupBox.Controls.Add(this.propertiesMonLbl);
            this.propertiesGroupBox.Controls.Add(this.patrolBtn);
            this.propertiesGroupBox.Controls.Add(this.propertiesPcLbl);
            this.propertiesGroupBox.Controls.Add(this.videoViewBtn);
            this.propertiesGroupBox.Controls.Add(this.spotBtn);
            this.propertiesGroupBox.Controls.Add(this.arrangeMonBtn);
            this.propertiesGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.propertiesGroupBox.Location = new System.Drawing.Point(4, 3);
            this.propertiesGroupBox.Name = "propertiesGroupBox";
            this.propertiesGroupBox.Size = new System.Drawing.Size(131, 130);
            this.propertiesGroupBox.TabIndex = 2;
            this.propertiesGroupBox.TabStop = false;
            // 
            // propertiesMonLbl
            // 
            this.propertiesMonLbl.AutoSize = true;
            this.propertiesMonLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.propertiesMonLbl.Location = new System.Drawing.Point(15, 73);
            this.propertiesMonLbl.Name = "propertiesMonLbl";
            this.propertiesMonLbl.Size = new System.Drawing.Size(31, 12);
            this.propertiesMonLbl.TabIndex = 10;
            this.propertiesMonLbl.Text = "MON";
            // 
            // patrolBtn
            // 
            this.patrolBtn.BackColor = System.Drawing.SystemColors.Control;
            this.patrolBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.patrolBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.patrolBtn.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.patrolBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.patrolBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.patrolBtn.ImageIndex = 0;
            this.patrolBtn.ImageList = this.patrolImageList;
            this.patrolBtn.Location = new System.Drawing.Point(17, 91);
            this.patrolBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.patrolBtn.Name = "patrolBtn";
            this.patrolBtn.Size = new System.Drawing.Size(26, 26);
            this.patrolBtn.TabIndex = 9;
            this.patrolBtn.UseVisualStyleBackColor = false;
            // 
            // patrolImageList
            // 
            this.patrolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("patrolImageList.ImageStream")));
            this.patrolImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.patrolImageList.Images.SetKeyName(0, "siteMATRIX_onSchedule.png");
            this.patrolImageList.Images.SetKeyName(1, "siteMATRIX_onSchedule_active.png");
            // 
            // propertiesPcLbl
            // 
            this.propertiesPcLbl.AutoSize = true;
            this.propertiesPcLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.propertiesPcLbl.Location = new System.Drawing.Point(15, 60);
            this.propertiesPcLbl.Name = "propertiesPcLbl";
            this.propertiesPcLbl.Size = new System.Drawing.Size(20, 12);
            this.propertiesPcLbl.TabIndex = 8;
            this.propertiesPcLbl.Text = "PC";
            // 
            // videoViewBtn
            // 
            this.videoViewBtn.AllowDrop = true;
            this.videoViewBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.videoViewBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.videoViewBtn.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.videoViewBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.videoViewBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.videoViewBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoViewBtn.Location = new System.Drawing.Point(87, 91);
            this.videoViewBtn.Margin = new System.Windows.Forms.Padding(0);
            this.videoViewBtn.Name = "videoViewBtn";
            this.videoViewBtn.Size = new System.Drawing.Size(26, 26);
            this.videoViewBtn.TabIndex = 7;
            this.videoViewBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.videoViewBtn.UseVisualStyleBackColor = true;
            // 
            // spotBtn
            // 
            this.spotBtn.AllowDrop = true;
            this.spotBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.spotBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.spotBtn.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.spotBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.spotBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.spotBtn.ImageIndex = 0;
            this.spotBtn.ImageList = this.spotImageList;
            this.spotBtn.Location = new System.Drawing.Point(52, 91);
            this.spotBtn.Margin = new System.Windows.Forms.Padding(0);
            this.spotBtn.Name = "spotBtn";
            this.spotBtn.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.spotBtn.Size = new System.Drawing.Size(26, 26);
            this.spotBtn.TabIndex = 6;
            this.spotBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.spotBtn.UseVisualStyleBackColor = true;
            // 
            // spotImageList
            // 
            this.spotImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("spotImageList.ImageStream")));
            this.spotImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.spotImageList.Images.SetKeyName(0, "1245729973_Spotlight_small.png");
            this.spotImageList.Images.SetKeyName(1, "1245729973_Spotlight_small_active.png");
            // 
            // arrangeMonBtn
            // 
            this.arrangeMonBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrangeMonBtn.Location = new System.Drawing.Point(16, 15);
            this.arrangeMonBtn.Name = "arrangeMonBtn";
            this.arrangeMonBtn.Size = new System.Drawing.Size(97, 39);
            this.arrangeMonBtn.TabIndex = 1;
            this.arrangeMonBtn.Text = "Rearrange Monitors";
            this.arrangeMonBtn.UseVisualStyleBackColor = true;
            this.arrangeMonBtn.Click += new System.EventHandler(this.arrangeMonBtn_Click);
            // 
            // pcMonTreePanel
            // 
            this.pcMonTreePanel.Controls.Add(this.monFlowLayoutPanelFrame);
            this.pcMonTreePanel.Controls.Add(this.treePanelFrame);
            this.pcMonTreePanel.Controls.Add(this.pcFlowLayoutPanelFrame);
            this.pcMonTreePanel.Location = new System.Drawing.Point(96, 3);
            this.pcMonTreePanel.Name = "pcMonTreePanel";
            this.pcMonTreePanel.Size = new System.Drawing.Size(231, 137);
            this.pcMonTreePanel.TabIndex = 17;
            // 
            // monFlowLayoutPanelFrame
            // 
            this.monFlowLayoutPanelFrame.Controls.Add(this.monFlowLayoutPanel);
            this.monFlowLayoutPanelFrame.Controls.Add(this.lblMonTitle);
            this.monFlowLayoutPanelFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monFlowLayoutPanelFrame.Location = new System.Drawing.Point(0, 74);
            this.monFlowLayoutPanelFrame.Name = "monFlowLayoutPanelFrame";
            this.monFlowLayoutPanelFrame.Size = new System.Drawing.Size(231, 63);
            this.monFlowLayoutPanelFrame.TabIndex = 15;
            // 
            // monFlowLayoutPanel
            // 
            this.monFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.monFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monFlowLayoutPanel.Location = new System.Drawing.Point(68, 0);
            this.monFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            this.monFlowLayoutPanel.Name = "monFlowLayoutPanel";
            this.monFlowLayoutPanel.Size = new System.Drawing.Size(163, 63);
            this.monFlowLayoutPanel.TabIndex = 4;
            // 
            // lblMonTitle
            // 
            this.lblMonTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblMonTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMonTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonTitle.Image = global::VV.Properties.Resources._1263607771_multiple_monitors;
            this.lblMonTitle.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblMonTitle.Location = new System.Drawing.Point(0, 0);
            this.lblMonTitle.Name = "lblMonTitle";
            this.lblMonTitle.Size = new System.Drawing.Size(68, 63);
            this.lblMonTitle.TabIndex = 3;
            this.lblMonTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // treePanelFrame
            // 
            this.treePanelFrame.Controls.Add(this.treePanel);
            this.treePanelFrame.Controls.Add(this.lblPlaceHolder);
            this.treePanelFrame.Dock = System.Windows.Forms.DockStyle.Top;
            this.treePanelFrame.Location = new System.Drawing.Point(0, 54);
            this.treePanelFrame.Name = "treePanelFrame";
            this.treePanelFrame.Size = new System.Drawing.Size(231, 20);
            this.treePanelFrame.TabIndex = 14;
            // 
            // treePanel
            // 
            this.treePanel.BackColor = System.Drawing.SystemColors.Control;
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePanel.Location = new System.Drawing.Point(68, 0);
            this.treePanel.Name = "treePanel";
            this.treePanel.Size = new System.Drawing.Size(163, 20);
            this.treePanel.TabIndex = 3;
            this.treePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.treePanel_Paint);
            // 
            // lblPlaceHolder
            // 
            this.lblPlaceHolder.BackColor = System.Drawing.Color.Transparent;
            this.lblPlaceHolder.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPlaceHolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlaceHolder.Location = new System.Drawing.Point(0, 0);
            this.lblPlaceHolder.Name = "lblPlaceHolder";
            this.lblPlaceHolder.Size = new System.Drawing.Size(68, 20);
            this.lblPlaceHolder.TabIndex = 2;
            this.lblPlaceHolder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // modeSelectPanel
            // 
            this.modeSelectPanel.BackColor = System.Drawing.SystemColors.Control;
            this.modeSelectPanel.Controls.Add(this.groupBox1);
            this.modeSelectPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.modeSelectPanel.Location = new System.Drawing.Point(0, 0);
            this.modeSelectPanel.Name = "modeSelectPanel";
            this.modeSelectPanel.Size = new System.Drawing.Size(84, 130);
            this.modeSelectPanel.TabIndex = 0;
            this.modeSelectPanel.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.mapModeBtn);
            this.groupBox1.Controls.Add(this.treeModeBtn);
            this.groupBox1.Location = new System.Drawing.Point(2, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(78, 123);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // mapModeBtn
            // 
            this.mapModeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mapModeBtn.Location = new System.Drawing.Point(7, 71);
            this.mapModeBtn.Name = "mapModeBtn";
            this.mapModeBtn.Size = new System.Drawing.Size(64, 50);
            this.mapModeBtn.TabIndex = 1;
            this.mapModeBtn.Text = "Map";
            this.mapModeBtn.UseVisualStyleBackColor = true;
            this.mapModeBtn.Click += new System.EventHandler(this.mapModeBtn_Click);
            // 
            // treeModeBtn
            // 
            this.treeModeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeModeBtn.Location = new System.Drawing.Point(7, 15);
            this.treeModeBtn.Name = "treeModeBtn";
            this.treeModeBtn.Size = new System.Drawing.Size(64, 50);
            this.treeModeBtn.TabIndex = 0;
            this.treeModeBtn.Text = "Tree";
            this.treeModeBtn.UseVisualStyleBackColor = true;
            this.treeModeBtn.Click += new System.EventHandler(this.treeModeBtn_Click);
            // 
            // mainToolTip
            // 
            this.mainToolTip.AutomaticDelay = 100;
            this.mainToolTip.AutoPopDelay = 60000;
            this.mainToolTip.InitialDelay = 500;
            this.mainToolTip.ReshowDelay = 20;
            // 
            // SiteMatrixPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.topDownSplitContainer);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SiteMatrixPanel";
            this.Size = new System.Drawing.Size(745, 430);
            this.pcFlowLayoutPanelFrame.ResumeLayout(false);
            this.videoViewPanelFrame.ResumeLayout(false);
            this.videoViewPanelFrame.PerformLayout();
            this.videoViewCtrlContextMenuStrip.ResumeLayout(false);
            this.topDownSplitContainer.Panel1.ResumeLayout(false);
            this.topDownSplitContainer.Panel2.ResumeLayout(false);
            this.topDownSplitContainer.Panel2.PerformLayout();
            this.topDownSplitContainer.ResumeLayout(false);
            this.pcMonMapPanel.ResumeLayout(false);
            this.mapMonGroupBox.ResumeLayout(false);
            this.propertiesPanel.ResumeLayout(false);
            this.propertiesGroupBox.ResumeLayout(false);
            this.propertiesGroupBox.PerformLayout();
            this.pcMonTreePanel.ResumeLayout(false);
            this.monFlowLayoutPanelFrame.ResumeLayout(false);
            this.treePanelFrame.ResumeLayout(false);
            this.modeSelectPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region ==== METHODS ====

        /// <summary>
        /// InitializeComponent must run first, because InitCustomComponent adds runtime controls
        /// into the panels it creates. Translation runs after both, so it covers the menu items
        /// built at runtime.
        /// </summary>
        public SiteMatrixPanel(Control parent, int groupId, ref IC.VVInfoClient ic, ImageList autoViewImageList, CommonClass.SiteTreeViewManager siteTreeViewManager)
        {
            InitializeComponent();
            m_this = this;
            m_parent = parent;
            m_groupId = groupId;
            m_ic = ic;

            // Each image of the supplied list is copied into a plain list so it can be indexed by
            // style number during syncs.
            m_autoViewImageList = new List<Image>();
            for (int i = 0; i < autoViewImageList.Images.Count; i++)
            {
                m_autoViewImageList.Add(autoViewImageList.Images[i]);
            }

            // Stopped right after wiring, so the first refresh happens only when RequestSyncToView
            // starts it.
            m_updateSyncToViewTimer.Interval = 500;
            m_updateSyncToViewTimer.Tick += new EventHandler(m_updateSyncToViewTimer_Tick);
            m_updateSyncToViewTimer.Stop();

            m_siteTreeViewManager = siteTreeViewManager;

            // Kept so it can be passed to RequestGVideoViewFile on tree drops. The subscription
            // below uses a separate delegate instance for the same handler.
            videoViewRecvDel = new IC.VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
            m_ic.OnVideoViewXMLFileReceivedEvent += new IC.VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);

            // Per-monitor counters are 5 by 4 jagged arrays, the same bounds as MAX_NO_OF_PC and
            // MAX_NO_OF_MON.
            for (int i = 0; i < 5; i++)
            {
                // Each PC row holds one counter and one error flag per monitor.
                m_monConnectionNo[i] = new int[4];
                m_monHasError[i] = new bool[4];
            }

            InitCustomComponent();

            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
            LangTranslationLib.LangTranslator.TranslateContextMenuStrip(this.monCheckBoxContextMenuStrip);
            LangTranslationLib.LangTranslator.TranslateContextMenuStrip(this.videoViewCtrlContextMenuStrip);
        }

        /// <summary>
        /// One-shot: the timer stops itself, so each burst of RequestSyncToView calls yields
        /// exactly one SyncToView.
        /// </summary>
        private void m_updateSyncToViewTimer_Tick(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Timer).Stop();
            SyncToView();
        }
        
        // SERVICE
        public void SetGroup(int groupId, bool isAdminGroupUser)
        {
            m_groupId = groupId;

            m_isAdminGroupUser = isAdminGroupUser;
        } // end of SetGroup

        // SERVICE
        public void ChangeVideoView(int pc, int mon, VideoView sourceVideoView)
        {
            // Copies the source layout's occupied slots onto the given monitor within the per-PC
            // connection limit. A missing table or target layout is reported as another user
            // operating.
            if (m_tableSiteMatrix == null)
            {
                OnShowMessageBox(LangTranslationLib.LangTranslator.Translate("Error"), LangTranslationLib.LangTranslator.Translate("Another user is operating siteMATRIX, please try again later."));
                return;
            }

            // pc and mon are used as table indexes without a bounds check; an out-of-range value
            // throws here.
            VideoView targetVideoView = m_tableSiteMatrix[pc].MView[mon].AssociatedVideoView;

            if (targetVideoView == null)
            {
                OnShowMessageBox(LangTranslationLib.LangTranslator.Translate("Error"), LangTranslationLib.LangTranslator.Translate("Another user is operating siteMATRIX, please try again later."));
                return;
            }

            // A null source is ignored silently, after the two table checks above.
            if (sourceVideoView == null)
            {
                return;
            }

            // Larger styles have more slots than m_videoViewCtrlList holds.
            if (sourceVideoView.Style > MAX_VIDEO_VIEW_PER_MON)
            {
                OnShowMessageBox(LangTranslationLib.LangTranslator.Translate("Warning"), LangTranslationLib.LangTranslator.Translate("Max") + " " + MAX_NO_OF_CAM + " " + LangTranslationLib.LangTranslator.Translate("cameras can be shown, please use a smaller view."));
                return;
            }

            // The table entry's Style changes here, before the limit computation; the target
            // layout's own Style follows below.
            m_tableSiteMatrix[pc].MView[mon].Style = sourceVideoView.Style;

            // Counts the occupied target slots, which are the connections this copy will replace.
            int targetConn = 0;
            for (int i = 0; i < targetVideoView.Count; i++)
            {
                if (targetVideoView.VideoPanels[i].SiteID != "")
                {
                    targetConn++;
                }
            }

            // Counts the occupied source slots, which are the connections the copy would bring.
            int newConnTotal = 0;
            for (int i = 0; i < sourceVideoView.Count; i++)
            {
                if (sourceVideoView.VideoPanels[i].SiteID != "")
                {
                    newConnTotal++;
                }
            }

            // Becomes true only when the per-PC limit cuts the copy short; it triggers the limit
            // warning at the end.
            bool isChangeVideoViewSuccess = false;
            int lastIndex = 0;
            // When the added connections exceed what the PC has left, only that many occupied
            // source slots are copied. Example: target has 2, source has 8 and 3 are free, so
            // lastIndex = 2 + 3 = 5 and the first 5 occupied source slots are copied. The free
            // count is read for m_selectedPc.
            if (newConnTotal > targetConn && (newConnTotal - targetConn) > (MAX_NO_OF_CONNECTED_CAM_PER_PC - m_pcConnectionNo[m_selectedPc]))
            {
                lastIndex = targetConn + (MAX_NO_OF_CONNECTED_CAM_PER_PC - m_pcConnectionNo[m_selectedPc]);
                isChangeVideoViewSuccess = true;
            }
            else
            {
                // When within the limit, lastIndex is at least the number of occupied source
                // slots, so the copy loop never stops early.
                lastIndex = sourceVideoView.VideoPanels.Count;
            }

            targetVideoView.Style = sourceVideoView.Style;
            // Panels restart from a clone of the style's default layout, so slots that are empty
            // in the source end up empty in the target.
            targetVideoView.VideoPanels = (VideoPanelCollections)VideoViewCollections.GetVideoView(sourceVideoView.Style).VideoPanels.Clone();
            int index = 0;

            for (int i = 0; i < targetVideoView.VideoPanels.Count; i++)
            {
                // Occupied source slots keep their slot index; index counts the copied ones up to
                // lastIndex.
                if (sourceVideoView.VideoPanels.m_videoPanel[i].SiteID != "")
                {
                    if(index >= lastIndex)
                        break;
                    targetVideoView.VideoPanels.m_videoPanel[i].SiteID = sourceVideoView.VideoPanels.m_videoPanel[i].SiteID;
                    targetVideoView.VideoPanels.m_videoPanel[i].CamIndex = sourceVideoView.VideoPanels.m_videoPanel[i].CamIndex;
                    index++;
                }
            }
            targetVideoView = null;

            // The UI refresh runs first and the diff after it, so the change events see the fully
            // copied layout.
            RefreshUI();
            OnTableObjectModified(false);
            if (isChangeVideoViewSuccess)
            {
                OnShowMessageBox("Warning", MAX_CONN_REACH_MSG);
            }
        }

        // SERVICE
        public void ChangeVideoView(VideoView vv)
        {
            // Convenience overload for the current selection.
            ChangeVideoView(m_selectedPc, m_selectedMon, vv);
        } // end of ChangeVideoView

        private void InitCustomComponent()
        {
            // Tree mode is the starting mode; it also sets the enabled state of the mode buttons.
            SetDisplayMode(DisplayMode.Tree);

            /* TREE */
            // PC
            m_noTreePcLbl = new Label();
            m_noTreePcLbl.Size = new Size(200, 54);
            m_noTreePcLbl.TextAlign = ContentAlignment.MiddleLeft;
            m_noTreePcLbl.ForeColor = Color.Red;
            m_noTreePcLbl.Text = LangTranslationLib.LangTranslator.Translate("No siteMATRIX is on the network");
            // The "none" label is added before the selectors, so in the flow layout it comes first
            // while visible.
            pcFlowLayoutPanel.Controls.Add(m_noTreePcLbl);

            for (int i = 0; i < MAX_NO_OF_PC; i++)
            {
                // Selectors start hidden; SyncToTreePc shows one for each non-null table row.
                m_treePcCheckBox[i] = new PcSelector();
                m_treePcCheckBox[i].Visible = false;
                // Tag holds the PC index that the click, quality and drag-over handlers read back.
                m_treePcCheckBox[i].Tag = i;
                m_treePcCheckBox[i].Cursor = Cursors.Hand;
                m_treePcCheckBox[i].DragOver += new DragEventHandler(m_treePcCheckBox_DragOver);
                m_treePcCheckBox[i].Click += new EventHandler(m_treePcCheckBox_Click);
                m_treePcCheckBox[i].OnVideoQualityChanged += new PcSelector.VideoQualityChanged(m_treePcCheckBox_OnVideoQualityChanged);
                m_treePcCheckBox[i].PatrolBtnClick += new EventHandler(m_treePcCheckBox_PatrolBtnClick);
            }
            // Index 0 starts checked, matching the default of 0 for m_selectedPc and
            // m_selectedMon.
            m_treePcCheckBox[0].Checked = true;
            // Added after the label so flow order matches PC index order.
            pcFlowLayoutPanel.Controls.AddRange(m_treePcCheckBox);


            // MON
            m_noTreeMonLbl = new Label();
            m_noTreeMonLbl.Size = new Size(200, 54);
            m_noTreeMonLbl.TextAlign = ContentAlignment.MiddleLeft;
            m_noTreeMonLbl.Text = "";
            // The monitor "none" label has no text; it only keeps the row's space when no monitor
            // is shown.
            monFlowLayoutPanel.Controls.Add(m_noTreeMonLbl);

            for (int i = 0; i < MAX_NO_OF_MON; i++)
            {
                m_treeMonCheckBox[i] = new MonSelector();
                m_treeMonCheckBox[i].Visible = false;
                m_treeMonCheckBox[i].Tag = i;
                m_treeMonCheckBox[i].Cursor = Cursors.Hand;
                m_treeMonCheckBox[i].MouseDown += new MouseEventHandler(m_treeMonCheckBox_MouseDown);
                m_treeMonCheckBox[i].MouseUp += new MouseEventHandler(m_treeMonCheckBox_MouseUp);
                m_treeMonCheckBox[i].MouseMove += new MouseEventHandler(m_treeMonCheckBox_MouseMove);
                m_treeMonCheckBox[i].DragOver += new DragEventHandler(m_treeMonCheckBox_DragOver);
                m_treeMonCheckBox[i].DragLeave += new EventHandler(m_treeMonCheckBox_DragLeave);
                m_treeMonCheckBox[i].DragDrop += new DragEventHandler(m_treeMonCheckBox_DragDrop);
                m_treeMonCheckBox[i].Click += new EventHandler(m_treeMonCheckBox_Click);
                // Right-clicking a tree monitor opens the layout-style menu, whose items apply to
                // the selected monitor.
                m_treeMonCheckBox[i].ContextMenuStrip = monCheckBoxContextMenuStrip;
                m_treeMonCheckBox[i].VideoViewStyleClick += new EventHandler(m_treeMonCheckBox_VideoViewStyleClick);
                m_treeMonCheckBox[i].AssociateWithSpotBtnClick += new EventHandler(m_treeMonCheckBox_AssociateWithSpotBtnClick);
                m_treeMonCheckBox[i].AssociateWithSpotMenuClick += new EventHandler(m_treeMonCheckBox_AssociateWithSpotMenuClick);
            }
            m_treeMonCheckBox[0].Checked = true;
            monFlowLayoutPanel.Controls.AddRange(m_treeMonCheckBox);

            // no MAP mon panel
            m_noMapMonLbl = new Label();
            m_noMapMonLbl.Size = new Size(200, 54);
            m_noMapMonLbl.TextAlign = ContentAlignment.MiddleLeft;
            m_noMapMonLbl.ForeColor = Color.Red;
            m_noMapMonLbl.Text = LangTranslationLib.LangTranslator.Translate("No siteMATRIX is on the network");
            mapMonPanel.Controls.Add(m_noMapMonLbl);

            /* MAP */
            // Map panel
            for (int i = 0; i < MAX_NO_OF_PC; i++)
            {
                m_mapMonCheckBox[i] = new MonSelector[MAX_NO_OF_MON];
                for (int j = 0; j < MAX_NO_OF_MON; j++)
                {
                    m_mapMonCheckBox[i][j] = new MonSelector();
                    // Map selectors start visible; SyncToMapMon hides those for missing PCs or
                    // disabled monitors.
                    m_mapMonCheckBox[i][j].Visible = true;
                    // Tag packs both indexes as i * MAX_NO_OF_PC + j, and the map and properties
                    // handlers decode it with / 5 and % 5. Both limits must stay at or below 5 for
                    // the round trip to hold. Example: i = 1, j = 2 gives 7.
                    m_mapMonCheckBox[i][j].Tag = i * MAX_NO_OF_PC + j;
                    m_mapMonCheckBox[i][j].Cursor = Cursors.Hand;
                    // Map selectors hide their own spot and layout controls; the properties group
                    // box shows them for the selected monitor instead.
                    m_mapMonCheckBox[i][j].IsSpotVisible = false;
                    m_mapMonCheckBox[i][j].IsVideoViewBtnVisible = false;
                    m_mapMonCheckBox[i][j].Width = DEFAULT_MAP_MON_WIDTH;
                    m_mapMonCheckBox[i][j].Height = DEFAULT_MAP_MON_HEIGHT;
                    m_mapMonCheckBox[i][j].MouseDown += new MouseEventHandler(m_mapMonCheckBox_MouseDown);
                    m_mapMonCheckBox[i][j].MouseUp += new MouseEventHandler(m_mapMonCheckBox_MouseUp);
                    m_mapMonCheckBox[i][j].MouseMove += new MouseEventHandler(m_mapMonCheckBox_MouseMove);
                    m_mapMonCheckBox[i][j].Click += new EventHandler(m_mapMonCheckBox_Click);
                }
                // The map panel has no flow layout, so each selector's position comes from the
                // table through SetPropertiesToMonSelector.
                mapMonPanel.Controls.AddRange(m_mapMonCheckBox[i]);
            }

            // Properties Panel
            m_mapMonCheckBox[0][0].Checked = true;
            patrolBtn.Click += new EventHandler(patrolBtn_Click);
            spotBtn.Click += new EventHandler(spotBtn_Click);
            videoViewBtn.MouseUp += new MouseEventHandler(videoViewBtn_MouseUp);
            // The properties layout button shares the style menu with the tree selectors; its
            // left-click handler shows the same menu below it.
            videoViewBtn.ContextMenuStrip = monCheckBoxContextMenuStrip;


            /* video view container */
            for (int i = 0; i < MAX_NO_OF_CAM; i++)
            {
                // Every slot control starts hidden and Empty; DrawVideoViewPanel reveals as many
                // as the current layout needs.
                m_videoViewCtrlList[i] = new SiteMatrixVideoViewCtrl();
                m_videoViewCtrlList[i].Visible = false;
                m_videoViewCtrlList[i].BorderStyle = BorderStyle.None;
                m_videoViewCtrlList[i].ContextMenuStrip = videoViewCtrlContextMenuStrip;
                m_videoViewCtrlList[i].OnDragDropEvent += new SiteMatrixVideoViewCtrl.DragDropEvent(m_videoViewCtrlList_OnDragDropEvent);
                m_videoViewCtrlList[i].OnDragOverEvent += new SiteMatrixVideoViewCtrl.DragOverEvent(m_videoViewCtrlList_OnDragOverEvent);
                m_videoViewCtrlList[i].OnDragLeaveEvent += new SiteMatrixVideoViewCtrl.DragLeaveEvent(m_videoViewCtrlList_OnDragLeaveEvent);
                m_videoViewCtrlList[i].OnMouseDownEvent += new SiteMatrixVideoViewCtrl.MouseDownEvent(m_videoViewCtrlList_OnMouseDownEvent);
                m_videoViewCtrlList[i].OnMouseUpEvent += new SiteMatrixVideoViewCtrl.MouseUpEvent(m_videoViewCtrlList_OnMouseUpEvent);
                m_videoViewCtrlList[i].OnMouseMoveEvent += new SiteMatrixVideoViewCtrl.MouseMoveEvent(m_videoViewCtrlList_OnMouseMoveEvent);
                m_videoViewCtrlList[i].OnMouseDoubleClickEvent += new SiteMatrixVideoViewCtrl.MouseDoubleClickEvent(m_videoViewCtrlList_OnMouseDoubleClickEvent);
                m_videoViewCtrlList[i].OnMouseHoverEvent += new SiteMatrixVideoViewCtrl.MouseHoverEvent(m_videoViewCtrlList_OnMouseHoverEvent);
                m_videoViewCtrlList[i].OnRemoveEvent += new SiteMatrixVideoViewCtrl.RemoveEvent(m_videoViewCtrlList_OnRemoveEvent);
                m_videoViewCtrlList[i].OnEventBtnClickEvent += new EventHandler(m_videoViewCtrlList_OnEventBtnClickEvent);
                m_videoViewCtrlList[i].SetText(SiteMatrixVideoViewCtrl.EMPTY_SLOT_STRING);
                // Slot index read back by every slot handler and, via the context menu strip's
                // Tag, by the menu item handlers.
                m_videoViewCtrlList[i].Tag = i;
                m_videoViewCtrlList[i].SetState(SiteMatrixVideoViewCtrl.State.Empty);

                m_videoViewCtrlList[i].ToolTipText = LangTranslationLib.LangTranslator.Translate("Drag to swap cameras") + "\n" 
                    + LangTranslationLib.LangTranslator.Translate("Double click for Full screen/Normal screen mode");
            }
            videoViewPanel.Controls.AddRange(m_videoViewCtrlList);
            // Only styles up to MAX_VIDEO_VIEW_PER_MON get a menu entry; each entry's tag carries
            // its style number.
            for (int i = 0; i < VideoViewCollections.GetNumOfViewStyles(); i++)
            {
                if (i <= (int)MAX_VIDEO_VIEW_PER_MON)
                {
                    string viewName = VideoViewCollections.GetDefaultVideoViewName((VideoViewStyles.Style)i);
                    // Menu icons come from the same style-indexed image list the selectors use.
                    ToolStripMenuItem menuItem = new ToolStripMenuItem(viewName, m_autoViewImageList[i]);
                    menuItem.Tag = i;
                    menuItem.Click += new EventHandler(monCheckBoxContextMenuStripItem_Click);
                    menuItem.ToolTipText = VideoViewCollections.GetDefaultVideoViewName((VideoViewStyles.Style)i);
                    monCheckBoxContextMenuStrip.Items.Add(menuItem);
                }
            }

        } // end of InitCustomComponent

        #region ==== UPDATE TABLE ====
        /// <summary>
        /// Keeps the model and its TableSiteMatrix array as given; the panel edits that array in
        /// place. The backup taken here is what OnTableObjectModified compares against. If the lock
        /// is not obtained within TIME_OUT, the new model is ignored but the tree and map still
        /// resync.
        /// </summary>
        public void UpdateTableObject(ref GarraRex.Objects.SiteMatrixModel siteMatrixObj)
        {
            if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
            {
                try
                {
                    m_siteMatrixModel = siteMatrixObj;
                    // The array reference is kept, not copied, so edits made here change the
                    // caller's model directly.
                    m_tableSiteMatrix = siteMatrixObj.TableSiteMatrix;

                    // The backup is taken inside the lock right after the swap, so the next diff
                    // compares against the newly received state.
                    BackupObject();
                }
                finally
                {
                    Monitor.Exit(m_lockUpdateTable);
                }
            }

            // Only the PC row and the map are resynced here. The monitor row and slots wait for
            // RefreshUI or a selection change, and this method does not request a view sync.
            SyncToTreePc();
            SyncToMapMon();
        } // end of UpdateTableObject

        /// <summary>
        /// Order matters: the PC row may clamp the selected PC first, the monitor row may then move
        /// the selected monitor, and the properties and map follow that final selection before the
        /// slots are redrawn.
        /// </summary>
        public void RefreshUI()
        {
            SyncToTreePc();
            SyncToTreeMon();
            SyncToMapMonProperties();
            SyncToMapMon();
            RequestSyncToView();
        } // end of RefreshUI

        /// <summary>
        /// Bypasses the 500 ms debounce and redraws the slots at once.
        /// </summary>
        public void RefreshViewSynchroniously()
        {
            SyncToView();
        } //end of RefreshViewSynchroniously

        /// <summary>
        /// index is not range-checked; it must name an existing selector.
        /// </summary>
        public void SelectPc(int index)
        {
            for (int i = 0; i < MAX_NO_OF_PC; i++)
            {
                // Clears every PC selector first, so exactly one stays checked.
                m_treePcCheckBox[i].Checked = false;
            }

            m_treePcCheckBox[index].Checked = true;
            m_selectedPc = index;

            // The monitor row is rebuilt for the new PC before SelectMon reads it.
            SyncToTreeMon();
            // Switching PC always resets the selection to monitor 0.
            SelectMon(0);
            RequestSyncToView();
        } // end of SelectPc

        /// <summary>
        /// index is not range-checked. Both the tree row and the whole map are unchecked, then one
        /// selector in each is checked.
        /// </summary>
        public void SelectMon(int index)
        {
            for (int i = 0; i < MAX_NO_OF_MON; i++)
            {
                m_treeMonCheckBox[i].Checked = false;
            }

            m_treeMonCheckBox[index].Checked = true;

            // one monitor can only be selected
            for (int i = 0; i < MAX_NO_OF_PC; i++)
            {
                for (int j = 0; j < MAX_NO_OF_MON; j++)
                {
                    m_mapMonCheckBox[i][j].Checked = false;
                }
            }
            // Uses m_selectedPc, so the PC must be selected before the monitor.
            m_mapMonCheckBox[m_selectedPc][index].Checked = true;
            m_selectedMon = index;

            SyncToMapMonProperties();
            RequestSyncToView();

            // notify others
            if(OnSelectMonEvent != null)
                OnSelectMonEvent.Invoke(m_selectedPc, m_selectedMon);
        } // end of SelectMon

        public int GetSelectedPc()
        {
            return m_selectedPc;
        }

        public int GetSelectedMon()
        {
            return m_selectedMon;
        }

        public void NoticeSdkDragging(string noticeMessage)
        {
            // Expects a site id and a camera index separated by the first character of
            // TagSeparator; a later SDK drop uses both. If the index does not parse, the site id
            // is still replaced but the previous camera index is kept.
            string[] tokens = noticeMessage.Split(SiteTreeViewManager.TagSeparator[0]);
            // A message with fewer than two tokens is ignored and the previous site and camera are
            // kept.
            if (tokens.Length >= 2)
            {
                m_lastDraggedSdkSiteId = tokens[0];
                try
                {
                    m_lastDraggedSdkCamIndex = Convert.ToInt32(tokens[1]);
                }
                catch (Exception)
                {
                    AsyncLogWriter.logError(this, "Cannot decode notice message");
                }
            }
        }

        /// <summary>
        /// The shown panel is docked to fill, the other is hidden, and the button for the current
        /// mode is disabled, so pressing it again is impossible.
        /// </summary>
        public void SetDisplayMode(DisplayMode displayMode)
        {
            m_displayMode = displayMode;
            if (displayMode == DisplayMode.Tree)
            {
                pcMonTreePanel.Visible = true;
                pcMonTreePanel.Dock = DockStyle.Fill;
                pcMonMapPanel.Visible = false;

                treeModeBtn.Enabled = false;
                mapModeBtn.Enabled = true;
            }
            else
            {
                pcMonMapPanel.Visible = true;
                pcMonMapPanel.Dock = DockStyle.Fill;
                pcMonTreePanel.Visible = false;

                treeModeBtn.Enabled = true;
                mapModeBtn.Enabled = false;
            }
        }
        /// <summary>
        /// Lets the host restore the mode.
        /// </summary>
        public DisplayMode GetDisplayMode()
        {
            return m_displayMode;
        }
        #endregion

        /// <summary>
        /// Only the debounce timer is stopped here; the flash timer and the client subscription are
        /// left as they are.
        /// </summary>
        public void CloseSiteMatrixPanel()
        {
            // Stops a pending debounced refresh, so SyncToView does not run after closing.
            m_updateSyncToViewTimer.Stop();
        } // end of CloseSiteMatrixPanel
        #endregion

        #region *** PRIVATE METHODS ***
        /// <summary>
        /// Clones each PC row so later edits can be detected. The backup has MAX_NO_OF_PC slots,
        /// and a null table leaves the backup null.
        /// </summary>
        private void BackupObject()
        {
            // Cleared first, so a null table leaves no stale backup.
            m_tableSiteMatrixBackup = null; // reset

            if (m_tableSiteMatrix == null)
            {
                return;
            }

            m_tableSiteMatrixBackup = new TableSiteMatrix[MAX_NO_OF_PC];

            for (int i = 0; i < m_tableSiteMatrix.Length; i++)
            {
                // Entries past the table's length stay null.
                m_tableSiteMatrixBackup[i] = (TableSiteMatrix)m_tableSiteMatrix[i].Clone();
            }
        }
        /// <summary>
        /// Shows one PC selector per non-null table row with its name, quality and patrol state. A
        /// hidden control skips the work, and any exception is logged instead of being thrown.
        /// </summary>
        private void SyncToTreePc()
        {
            try
            {
                if (!this.Visible)
                {
                    return;
                }

                // On a lock timeout only the connector repaint below runs.
                if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
                {
                    try
                    {
                        if (m_tableSiteMatrix == null)
                        {
                            for (int i = 0; i < MAX_NO_OF_PC; i++)
                            {
                                m_treePcCheckBox[i].Visible = false;
                            }
                            m_noTreePcLbl.Visible = true;
                        }
                        else
                        {
                            // A selected index past the end of the table is clamped to the last PC
                            // and reselected. Monitor locks are reentrant, so SelectPc can take
                            // the lock again here.
                            if (m_selectedPc + 1 > m_tableSiteMatrix.Length)
                            {
                                // fix selected pc index here
                                m_selectedPc = m_tableSiteMatrix.Length - 1;
                                SelectPc(m_selectedPc);
                            }

                            int noOfSiteMatrix = 0;
                            for (int i = 0; i < MAX_NO_OF_PC; i++)
                            {
                                // Rows past the table or null rows hide their selector, so gaps in
                                // the table leave gaps in the row.
                                if (i >= m_tableSiteMatrix.Length || m_tableSiteMatrix[i] == null)
                                {
                                    m_treePcCheckBox[i].Visible = false;
                                }
                                else
                                {
                                    noOfSiteMatrix++;
                                    m_treePcCheckBox[i].Visible = true;
                                    m_treePcCheckBox[i].PcName = m_tableSiteMatrix[i].Name;
                                    // The quality enum is passed to the selector as its integer
                                    // value.
                                    m_treePcCheckBox[i].VideoQuality = (int) m_tableSiteMatrix[i].VideoQuality;
                                    // Patrol is shown only once the running status has been
                                    // retrieved.
                                    m_treePcCheckBox[i].IsPatrolling = 
                                        (m_tableSiteMatrix[i].PatrolScheduleRunningRetrieveStatus.IsRetrieved() &&   m_tableSiteMatrix[i].IsPatrolScheduleRunning);
                                    m_treePcCheckBox[i].Enabled = true;
                                }
                            }

                            // The red "none" label appears when the table exists but has no usable
                            // row.
                            m_noTreePcLbl.Visible = noOfSiteMatrix <= 0;
                        }
                    }
                    finally
                    {
                        Monitor.Exit(m_lockUpdateTable);
                    }
                }

                // Invalidated even when the lock was not obtained, so connectors are redrawn from
                // the current selector positions.
                treePanel.Invalidate();
            }
            catch (Exception exc)
            {
                AsyncLogWriter.logCatch(this, exc);
            }
        } // end of SyncToTreePc

        /// <summary>
        /// Rebuilds the monitor row for the selected PC and moves the selection off a disabled
        /// monitor. A hidden control skips the work.
        /// </summary>
        private void SyncToTreeMon()
        {
            try
            {
                if (!this.Visible)
                {
                    return;
                }

                if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
                {
                    try
                    {
                        if (m_tableSiteMatrix == null)
                        {
                            // The lock is released for the layout work and re-entered in the
                            // finally below, so the outer finally's Exit still matches an Enter on
                            // this early return.
                            Monitor.Exit(m_lockUpdateTable);
                            try
                            {
                                monFlowLayoutPanel.SuspendLayout();
                                for (int i = 0; i < MAX_NO_OF_MON; i++)
                                {
                                    m_treeMonCheckBox[i].Visible = false;
                                }
                                m_noTreeMonLbl.Visible = true;
                                monFlowLayoutPanel.ResumeLayout();
                            }
                            finally
                            {
                                Monitor.Enter(m_lockUpdateTable);
                            }
                            return;
                        }

                        // Assumes m_selectedPc is in range; SyncToTreePc clamps it first in
                        // RefreshUI.
                        TableSiteMatrix currentPcTable = m_tableSiteMatrix[m_selectedPc];
                        // The selected PC's row is read while the lock is held. The lock is then
                        // dropped for the selector updates and re-entered before MEnabled is read
                        // from that row.
                        Monitor.Exit(m_lockUpdateTable);
                        try
                        {
                            monFlowLayoutPanel.SuspendLayout();
                            // update mon checkbox
                            int noOfMon = 0;
                            for (int i = 0; i < MAX_NO_OF_MON; i++)
                            {
                                // Passing false leaves tree selector positions to the flow layout.
                                bool result = SetPropertiesToMonSelector(m_selectedPc, i, m_treeMonCheckBox[i], false);
                                if (result)
                                {
                                    noOfMon++;
                                }
                            }
                            m_noTreeMonLbl.Visible = noOfMon <= 0;
                            monFlowLayoutPanel.ResumeLayout();
                        }
                        finally
                        {
                            // Re-entering keeps Enter and Exit balanced for the outer finally. If
                            // the selected monitor is disabled, the first enabled one is selected
                            // instead. Nothing changes when none is enabled.
                            Monitor.Enter(m_lockUpdateTable);
                        }

                        // MEnabled is indexed with the selected monitor, so it must have at least
                        // m_selectedMon + 1 entries.
                        if (!currentPcTable.MEnabled[m_selectedMon]) // if current MON is disabled, select another one
                        {
                            for (int i = 0; i < currentPcTable.MEnabled.Length; i++)
                            {
                                if (currentPcTable.MEnabled[i])
                                {
                                    m_selectedMon = i;
                                    // SelectMon re-enters m_lockUpdateTable through its helpers,
                                    // which the reentrant lock allows.
                                    SelectMon(m_selectedMon);
                                    break;
                                }
                            }
                        }

                    }
                    finally
                    {
                        Monitor.Exit(m_lockUpdateTable);
                    }
                }

                treePanel.Invalidate();
            }
            catch (Exception exc)
            {
                AsyncLogWriter.logCatch(this, exc);
            }
        } // end of SyncToTreeMon

        /// <summary>
        /// Shows every enabled monitor of every PC on the map, first giving positions to monitors
        /// without one. A hidden control skips the work.
        /// </summary>
        private void SyncToMapMon()
        {
            try
            {
                if (!this.Visible)
                {
                    return;
                }

                if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
                {
                    try
                    {
                        if (m_tableSiteMatrix == null)
                        {
                            mapMonPanel.SuspendLayout();
                            for (int i = 0; i < MAX_NO_OF_PC; i++)
                            {
                                for (int j = 0; j < MAX_NO_OF_MON; j++)
                                {
                                    m_mapMonCheckBox[i][j].Visible = false;
                                }
                            }
                            m_noMapMonLbl.Visible = true;
                            mapMonPanel.ResumeLayout();
                            return;
                        }

                        // Monitors without a stored position (negative X or Y) are placed below
                        // the placed ones. y starts 60 px under the largest non-negative Y among
                        // enabled monitors; for example, a lowest placed Y of 120 gives 180. With
                        // none placed, y stays 0.
                        int x = 0, y = 0;
                        bool isYExist = false;
                        for (int i = 0; i < m_tableSiteMatrix.Length; i++)
                        {
                            // Only enabled monitors take part, both in the Y scan and in
                            // placement.
                            for (int j = 0; j < m_tableSiteMatrix[i].MEnabled.Length; j++)
                            {
                                if (m_tableSiteMatrix[i].MEnabled[j])
                                {
                                    SiteMatrixMonitorPerpoties p = m_tableSiteMatrix[i].MonitorProperties[j];
                                    if (p.Position.Y >= y)
                                    {
                                        y = p.Position.Y;
                                        isYExist = true;
                                    }
                                }
                            }
                        }
                        if (isYExist)
                        {
                            y += 60;
                        }

                        for (int i = 0; i < m_tableSiteMatrix.Length; i++)
                        {
                            for (int j = 0; j < m_tableSiteMatrix[i].MEnabled.Length; j++)
                            {
                                if (m_tableSiteMatrix[i].MEnabled[j])
                                {
                                    SiteMatrixMonitorPerpoties p = m_tableSiteMatrix[i].MonitorProperties[j];
                                    if (p.Position.X < 0 || p.Position.Y < 0)
                                    {
                                        p.Position.X = x;
                                        p.Position.Y = y;
                                        // Placement advances 65 px. At a panel width of 214 the x
                                        // values go 0, 65, 130, after which 195 + 65 = 260 reaches
                                        // the edge and a new row starts, so three monitors fit per
                                        // row.
                                        x += DEFAULT_MAP_MON_WIDTH + 20;
                                        // When the next position would reach the panel edge (45 px
                                        // selector width plus a 20 px margin), y moves down
                                        // another 60 px and x returns to 0.
                                        if (x + DEFAULT_MAP_MON_WIDTH + 20 >= mapMonPanel.Width)
                                        {
                                            y += 60;
                                            x = 0;
                                        }
                                    }
                                }
                            }
                        }

                        // The second pass reuses isYExist to record whether any selector had an
                        // enabled monitor with a layout.
                        mapMonPanel.SuspendLayout();
                        isYExist = false;
                        for (int i = 0; i < MAX_NO_OF_PC; i++)
                        {
                            for (int j = 0; j < MAX_NO_OF_MON; j++)
                            {
                                // Passing true also copies the stored map position onto the
                                // selector.
                                bool result = SetPropertiesToMonSelector(i, j, m_mapMonCheckBox[i][j], true);
                                if (result)
                                {
                                    isYExist = true;
                                }
                            }
                        }
                        // The "none" label shows only when no selector had an enabled monitor with
                        // a non-NIL layout.
                        m_noMapMonLbl.Visible = !isYExist;
                        mapMonPanel.ResumeLayout();
                    }
                    finally
                    {
                        Monitor.Exit(m_lockUpdateTable);
                    }
                }
            }
            catch (Exception exc)
            {
                AsyncLogWriter.logCatch(this, exc);
            }
        } // end of SyncToMap

        /// <summary>
        /// Fills the properties box from the selected monitor. Unlike the other syncs it does not
        /// check visibility, so it also runs while the control is hidden.
        /// </summary>
        private void SyncToMapMonProperties()
        {
            try
            {
                // Shows the flags and image that SetPropertiesToMonSelector last set on this
                // selector.
                MonSelector currentCheckBox = m_mapMonCheckBox[m_selectedPc][m_selectedMon];

                if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
                {
                    try
                    {
                        if (m_tableSiteMatrix == null)
                        {
                            propertiesGroupBox.Enabled = false;
                        }
                        else
                        {
                            propertiesGroupBox.Enabled = true;
                            TableSiteMatrix currentPc = m_tableSiteMatrix[m_selectedPc];
                            // Header labels show the PC name and the selected monitor's name.
                            propertiesPcLbl.Text = currentPc.Name;
                            propertiesMonLbl.Text = currentPc.MName[m_selectedMon];
                            bool isPatrolling = (currentPc.PatrolScheduleRunningRetrieveStatus.IsRetrieved()
                                && currentPc.IsPatrolScheduleRunning);
                            // Image index 1 is the active variant in both image lists.
                            patrolBtn.ImageIndex = isPatrolling ? 1 : 0;
                            // The spot flag is taken from the map selector's IsSpotThisGroup,
                            // which SetPropertiesToMonSelector fills from the spot status.
                            spotBtn.ImageIndex = currentCheckBox.IsSpotThisGroup ? 1 : 0;
                            
                            // The button gets its own clone of the selector's image and the
                            // previous clone is disposed, so the selector's image is never
                            // disposed here.
                            bool isImageLock = false;
                            try
                            {
                                Monitor.Enter(m_lockImage, ref isImageLock);
                                if (videoViewBtn.Image != null)
                                {
                                    videoViewBtn.Image.Dispose();
                                    videoViewBtn.Image = null;
                                }
                                if (currentCheckBox.VideoViewImage != null)
                                {
                                    videoViewBtn.Image = (Image)currentCheckBox.VideoViewImage.Clone();
                                }
                            }
                            finally
                            {
                                if (isImageLock)
                                    Monitor.Exit(m_lockImage);
                            }
                            
                            // The layout button follows the map selector, which is enabled only in
                            // Normal state with a retrieved layout.
                            videoViewBtn.Enabled = currentCheckBox.VideoViewBtnEnabled;

                            // Same pc * MAX_NO_OF_PC + mon packing as the map selectors.
                            // patrolBtn_Click and spotBtn_Click decode it with / 5 and % 5.
                            patrolBtn.Tag = m_selectedPc * MAX_NO_OF_PC + m_selectedMon;
                            spotBtn.Tag = m_selectedPc * MAX_NO_OF_PC + m_selectedMon;
                            videoViewBtn.Tag = m_selectedPc * MAX_NO_OF_PC + m_selectedMon;
                        }
                    }
                    finally
                    {
                        Monitor.Exit(m_lockUpdateTable);
                    }
                }
            }
            catch (Exception exc)
            {
                AsyncLogWriter.logCatch(this, exc);
            }
        } // end of SyncToMapMonProperties

        /// <summary>
        /// Updates one selector from the table. Returns true only for an enabled monitor with a
        /// non-NIL layout; a PC index past the table or a disabled monitor hides the selector.
        /// Exceptions such as a null table are swallowed, and the result so far is returned.
        /// </summary>
        private bool SetPropertiesToMonSelector(int pc, int mon, MonSelector monSelector, bool isUpdatePosition)
        {
            bool isUpdateSuccess = false;

            try
            {
                if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
                {
                    try
                    {
                        // pc past the table hides the selector, which covers map rows for PCs that
                        // are not present.
                        if (pc + 1 > m_tableSiteMatrix.Length || !m_tableSiteMatrix[pc].MEnabled[mon])
                        {
                            monSelector.Visible = false;
                            return false;
                        }

                        TableSiteMatrix pcTable = m_tableSiteMatrix[pc];
                        // Always true at this point, because disabled monitors returned above.
                        monSelector.Visible = pcTable.MEnabled[mon];
                        monSelector.MonName = pcTable.MName[mon];

                        if (pcTable.MView[mon] == null || pcTable.MView[mon].Style == VideoViewStyles.Style.NONE || !pcTable.MEnabled[mon])
                        {
                            monSelector.Enabled = false;
                            // A monitor without a layout shows the style-0 image and has both spot
                            // flags cleared.
                            monSelector.VideoViewImage = m_autoViewImageList[0];
                            monSelector.IsSpot = false;
                            monSelector.IsSpotThisGroup = false;
                            isUpdateSuccess = false;
                        }
                        else
                        {
                            monSelector.Enabled = true;

                            bool isSpot = false;
                            // Spot flags stay false until the spot settings have been retrieved.
                            if (m_siteMatrixModel.SiteMatrixSpotSettingInfoRetrieveStatus.IsRetrieved())
                            {
                                // The spot status is indexed by PC and then monitor, in the same
                                // order as the table.
                                isSpot = m_siteMatrixModel.SiteMatrixSpotAssociationStatus[pc][mon] != SiteMatrixModel.SpotAssociationStatus.None;
                            }
                            bool isSpotInGroup = (m_siteMatrixModel.SiteMatrixSpotSettingInfoRetrieveStatus.IsRetrieved()
                                && m_siteMatrixModel.SiteMatrixSpotAssociationStatus[pc][mon] == SiteMatrixModel.SpotAssociationStatus.ThisGroup);

                            // GetMonStatus takes the already held lock again.
                            MonStatus monStatus = GetMonStatus(pc, mon);
                            // The layout button is enabled only in Normal state and once the
                            // associated layout has been retrieved.
                            monSelector.VideoViewBtnEnabled = monStatus == MonStatus.Normal 
                                && pcTable.MView[mon].AssociatedVideoViewRetrieveStatus.IsRetrieved();
                            // m_autoViewImageList is indexed by style, so it must hold an image
                            // for every style up to MAX_VIDEO_VIEW_PER_MON.
                            monSelector.VideoViewImage = m_autoViewImageList[(int)pcTable.MView[mon].Style];
                            monSelector.IsSpot = isSpot;
                            monSelector.IsSpotThisGroup = isSpotInGroup;
                            isUpdateSuccess = true;
                        }

                        // Only map selectors are positioned here; tree selectors flow.
                        if (isUpdatePosition)
                        {
                            Point mapPosition = pcTable.MonitorProperties[mon].Position;
                            monSelector.Left = mapPosition.X;
                            monSelector.Top = mapPosition.Y;
                        }
                    }
                    finally
                    {
                        Monitor.Exit(m_lockUpdateTable);
                    }
                }
            }
            catch (Exception)
            {
            }

            return isUpdateSuccess;
        } // end of SetPropertiesToMonSelector

        // PRIMARY UPDATE VIEW
        private void SyncToView()
        {
            DrawVideoView();
            SyncConnectionAndEventInfo();
        } // end of SyncToView

        /// <summary>
        /// Restarting the timer debounces refreshes. Any number of requests within 500 ms collapse
        /// into one SyncToView, which runs 500 ms after the last request.
        /// </summary>
        private void RequestSyncToView()
        {
            m_updateSyncToViewTimer.Stop();
            m_updateSyncToViewTimer.Start();
        }


        /// <summary>
        /// Lays out the selected monitor's slots and fills each slot's text, state, full-screen,
        /// error, alarm and image. A single empty or loading slot is shown when there is no table,
        /// no enabled monitor, or patrol data is still pending.
        /// </summary>
        private void DrawVideoView()
        {
            try
            {
                if (!this.Visible)
                {
                    return;
                }

                if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
                {
                    try
                    {
                        // A null table or a selected PC with no enabled monitor shows one disabled
                        // empty slot.
                        if (m_tableSiteMatrix == null || GetSelectedPcNoOfEnabledMon() <= 0)
                        {
                            VideoView emptyVideoView = VideoViewCollections.GetVideoView(VideoViewStyles.Style.view1x1);
                            DrawVideoViewPanel(emptyVideoView);
                            // Disabling slot 0 keeps the placeholder from being dragged or dropped
                            // on.
                            m_videoViewCtrlList[0].Enabled = false;
                            m_videoViewCtrlList[0].SetText(SiteMatrixVideoViewCtrl.EMPTY_SLOT_STRING);
                            m_videoViewCtrlList[0].SetState(SiteMatrixVideoViewCtrl.State.Empty);
                            m_videoViewCtrlList[0].IsOnFullScreen = false;
                            m_videoViewCtrlList[0].IsConnectionError = false;
                            m_videoViewCtrlList[0].IsTriggered = false;
                            m_videoViewCtrlList[0].CamImage = null;
                            return;
                        }
                    }
                    finally
                    {
                        Monitor.Exit(m_lockUpdateTable);
                    }
                }

                // Taken outside the lock block because GetSelectedVideoView acquires the lock
                // itself.
                VideoView selectedVideoView = GetSelectedVideoView();

                if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
                {
                    try
                    {
                        // A missing layout or unretrieved patrol data shows a disabled loading
                        // placeholder instead.
                        if (selectedVideoView == null
                            || !m_tableSiteMatrix[m_selectedPc].PatrolScheduleRunningRetrieveStatus.IsRetrieved()
                            || !m_tableSiteMatrix[m_selectedPc].MView[m_selectedMon].PatrolVideoViewRetrieveStatus.IsRetrieved())
                        {
                            VideoView emptyVideoView = VideoViewCollections.GetVideoView(VideoViewStyles.Style.view1x1);
                            DrawVideoViewPanel(emptyVideoView);
                            m_videoViewCtrlList[0].Enabled = false;
                            m_videoViewCtrlList[0].SetText(SiteMatrixVideoViewCtrl.LOADING_STRING);
                            m_videoViewCtrlList[0].SetState(SiteMatrixVideoViewCtrl.State.Empty);
                            m_videoViewCtrlList[0].IsOnFullScreen = false;
                            m_videoViewCtrlList[0].IsConnectionError = false;
                            m_videoViewCtrlList[0].IsTriggered = false;
                            m_videoViewCtrlList[0].CamImage = null;
                            return;
                        }

                        if (selectedVideoView.Style == VideoViewStyles.Style.NONE)
                        {
                            // Load dummy video view
                            VideoView emptyVideoView = VideoViewCollections.GetVideoView(VideoViewStyles.Style.view1x1);
                            DrawVideoViewPanel(emptyVideoView);
                            // A NIL style shows one placeholder slot and disables the whole panel.
                            videoViewPanel.Enabled = false;

                            m_videoViewCtrlList[0].SetText(SiteMatrixVideoViewCtrl.EMPTY_SLOT_STRING);
                            m_videoViewCtrlList[0].SetState(SiteMatrixVideoViewCtrl.State.Empty);
                            m_videoViewCtrlList[0].IsOnFullScreen = false;
                            m_videoViewCtrlList[0].IsConnectionError = false;
                            m_videoViewCtrlList[0].IsTriggered = false;
                            m_videoViewCtrlList[0].CamImage = null;
                        }
                        else
                        {
                            videoViewPanel.Enabled = true;
                            MonStatus monStatus = GetMonStatus(m_selectedPc, m_selectedMon);
                            bool isEnable = false;
                            if (monStatus == MonStatus.Loading)
                            {
                                VideoView emptyVideoView = VideoViewCollections.GetVideoView(VideoViewStyles.Style.view1x1);
                                DrawVideoViewPanel(emptyVideoView);

                                m_videoViewCtrlList[0].Enabled = false;
                                m_videoViewCtrlList[0].SetText(SiteMatrixVideoViewCtrl.LOADING_STRING);
                                m_videoViewCtrlList[0].SetState(SiteMatrixVideoViewCtrl.State.Empty);
                                m_videoViewCtrlList[0].IsOnFullScreen = false;
                                m_videoViewCtrlList[0].IsConnectionError = false;
                                m_videoViewCtrlList[0].IsTriggered = false;
                                m_videoViewCtrlList[0].CamImage = null;
                                return;
                            }
                            else if (monStatus == MonStatus.SpotRunning)
                            {
                                // Re-read under the lock, which GetSelectedVideoView takes again.
                                selectedVideoView = GetSelectedVideoView();
                                DrawVideoViewPanel(selectedVideoView);
                                // During spot the layout is shown but isEnable stays false, so its
                                // slots cannot be dragged or edited.
                                isEnable = false;
                            }
                            else if (monStatus == MonStatus.PatrolRunning)
                            {
                                // Patrol shows the patrol layout instead of the associated one,
                                // and its slots stay disabled.
                                TableMatrixVideoView tableMatrixVideoView = m_siteMatrixModel.TableSiteMatrix[m_selectedPc].MView[m_selectedMon];
                                // This reads the model's table, which is the same array that
                                // m_tableSiteMatrix refers to after UpdateTableObject.
                                selectedVideoView = tableMatrixVideoView.PatrolVideoView;
                                DrawVideoViewPanel(selectedVideoView);
                            }
                            else
                            {
                                selectedVideoView = GetSelectedVideoView();
                                DrawVideoViewPanel(selectedVideoView);
                                isEnable = true;
                            }

                            // Only the layout's active slots are enabled or disabled; hidden
                            // controls keep their previous state.
                            for (int i = 0; i < selectedVideoView.Count; i++)
                            {
                                m_videoViewCtrlList[i].Enabled = isEnable;
                            }

                            for (int i = 0; i < selectedVideoView.Count; i++)
                            {
                                if (!(selectedVideoView.VideoPanels[i].SiteID == ""))
                                {
                                    SiteObj config;
                                    bool[] camAccessRight = null;
                                    try
                                    {
                                        // Lookup failures are treated as an unknown site.
                                        config = m_siteTreeViewManager.GetSiteObjectBySiteID(selectedVideoView.VideoPanels[i].SiteID);

                                        // Access rights are indexed by camera index, so the check
                                        // below reads the slot's CamIndex entry.
                                        camAccessRight = m_siteTreeViewManager.GetCameraAccessRight(selectedVideoView.VideoPanels[i].SiteID);
                                    }
                                    catch (Exception)
                                    {
                                        config = null;
                                    }

                                    // A slot is drawn normally only if its site is still known and
                                    // the user has access to that camera index. Otherwise it shows
                                    // the removed text but keeps the HasSite state.
                                    if (config != null && camAccessRight[selectedVideoView.VideoPanels[i].CamIndex]) // handle inconsistency between live view and monitor
                                    {
                                        string camName = m_siteTreeViewManager.GetCameraName(selectedVideoView.VideoPanels[i].SiteID, selectedVideoView.VideoPanels[i].CamIndex);
                                        // update text
                                        if (config.siteType == SiteType.sureREC)
                                        {
                                            NXR nxr = m_siteTreeViewManager.GetNXRObjectByNXRID(config.CustomerID);
                                            if (nxr != null)
                                            {
                                                m_videoViewCtrlList[i].SetText(nxr.name, config.Name, camName);
                                            }
                                            else
                                            {
                                                m_videoViewCtrlList[i].SetText("", config.Name, camName);
                                            }
                                        }
                                        else
                                        {
                                            CustomerObj customer = null;
                                            customer = m_siteTreeViewManager.GetCustomersObjsByID(config.CustomerID);
                                            if (customer != null)
                                            {
                                                m_videoViewCtrlList[i].SetText(customer.CompanyName, config.Name, camName);
                                            }
                                            else
                                            {
                                                m_videoViewCtrlList[i].SetText("", config.Name, camName);
                                            }
                                        }
                                        
                                        // update state
                                        m_videoViewCtrlList[i].SetState(SiteMatrixVideoViewCtrl.State.HasSite);

                                        // update full screen status
                                        TableMatrixVideoView tableMatrixVideoView = m_tableSiteMatrix[m_selectedPc].MView[m_selectedMon];
                                        // The full-screen mark is set only once the index has been
                                        // retrieved and it equals this slot; a negative index
                                        // means no slot is full screen.
                                        if (tableMatrixVideoView.FullScreenIndexRetrieveStatus.IsRetrieved()
                                            && tableMatrixVideoView.FullScreenIndex >= 0 
                                            && tableMatrixVideoView.FullScreenIndex == i)
                                        {
                                            m_videoViewCtrlList[i].IsOnFullScreen = true;
                                        }
                                        else
                                        {
                                            m_videoViewCtrlList[i].IsOnFullScreen = false;
                                        }

                                        // The connection-error flag, like the alarm flag after it,
                                        // counts only once its list has been retrieved and holds
                                        // this site.
                                        m_videoViewCtrlList[i].IsConnectionError = m_tableSiteMatrix[m_selectedPc].ConnectionErrorStatusRetrieveStatus.IsRetrieved()
                                            && m_tableSiteMatrix[m_selectedPc].ConnectionErrorStatusList.ContainsKey(config.SiteID)
                                            && m_tableSiteMatrix[m_selectedPc].ConnectionErrorStatusList[config.SiteID];
                                        m_videoViewCtrlList[i].IsTriggered = m_tableSiteMatrix[m_selectedPc].HighestEventStatusListRetrieveStatus.IsRetrieved()
                                            && m_tableSiteMatrix[m_selectedPc].HighestEventStatusList.ContainsKey(config.SiteID)
                                            && m_tableSiteMatrix[m_selectedPc].HighestEventStatusList[config.SiteID] != FenriNia.FenriNia.EventStatus.Normal;

                                        // update cam image
                                        Image camImage = null;
                                        // The image is looked up in the model's pool by site id,
                                        // then by camera index; a missing entry gives a null
                                        // image.
                                        if (m_siteMatrixModel.CamImagePool.ContainsKey(selectedVideoView.VideoPanels[i].SiteID))
                                        {
                                            Dictionary<int, Image> camIndexPair = m_siteMatrixModel.CamImagePool[selectedVideoView.VideoPanels[i].SiteID];
                                            if (camIndexPair.ContainsKey(selectedVideoView.VideoPanels[i].CamIndex))
                                            {
                                                camImage = camIndexPair[selectedVideoView.VideoPanels[i].CamIndex];
                                            }
                                        }
                                        
                                        m_videoViewCtrlList[i].CamImage = camImage;
                                    }
                                    else
                                    {
                                        // Invalid ID, reset
                                        m_videoViewCtrlList[i].SetText("", SiteMatrixVideoViewCtrl.REMOVED_STRING_1, SiteMatrixVideoViewCtrl.REMOVED_STRING_2);
                                        // The state stays HasSite, so the slot is still handled as
                                        // occupied by highlighting and the remove action.
                                        m_videoViewCtrlList[i].SetState(SiteMatrixVideoViewCtrl.State.HasSite);
                                        m_videoViewCtrlList[i].IsOnFullScreen = false;
                                        m_videoViewCtrlList[i].IsConnectionError = false;
                                        m_videoViewCtrlList[i].IsTriggered = false;
                                        m_videoViewCtrlList[i].CamImage = null;
                                    }
                                }
                                else
                                {
                                    // Empty slot
                                    m_videoViewCtrlList[i].SetText(SiteMatrixVideoViewCtrl.EMPTY_SLOT_STRING);
                                    m_videoViewCtrlList[i].SetState(SiteMatrixVideoViewCtrl.State.Empty);
                                    m_videoViewCtrlList[i].IsOnFullScreen = false;
                                    m_videoViewCtrlList[i].IsConnectionError = false;
                                    m_videoViewCtrlList[i].IsTriggered = false;
                                    m_videoViewCtrlList[i].CamImage = null;
                                }
                            }    
                        }


                    }
                    finally
                    {
                        Monitor.Exit(m_lockUpdateTable);
                    }
                }
            }
            catch (Exception exc)
            {
                AsyncLogWriter.logCatch(this, exc);
            }
        } // end of DrawVideoView

        /// <summary>
        /// Positions the slot controls for a layout at the current panel size. Cell contents are
        /// left to the caller.
        /// </summary>
        private void DrawVideoViewPanel(VideoView view)
        {
            if (!this.Visible)
            {
                return;
            }

            // Relayout is skipped when neither the panel size nor the layout style has changed
            // since the last call; both are recorded before laying out. Slot contents are still
            // updated by the caller.
            if (m_videoViewPanelPreSize.Equals(videoViewPanel.Size) && m_videoViewPanelPreStyle == view.Style)
            {
                return;
            }
            else
            {
                m_videoViewPanelPreSize.Width = videoViewPanel.Width;
                m_videoViewPanelPreSize.Height = videoViewPanel.Height;
                m_videoViewPanelPreStyle = view.Style;
            }

            // The layout supplies slot rectangles as start and end fractions of the container,
            // adapted to the panel size.
            VideoPanelCollections newVideoPanels = view.GetContainerAlignedVideoPanels(videoViewPanel.Size);

            int videoViewPanelWidth = videoViewPanel.Width;
            int videoViewPanelHeight = videoViewPanel.Height;

            videoViewPanel.SuspendLayout();

            // Every control is visited, so controls past a smaller layout are hidden rather than
            // left showing.
            for (int i = 0; i < MAX_NO_OF_CAM; i++)
            {
                SiteMatrixVideoViewCtrl viewCtrl = m_videoViewCtrlList[i];

                if (i < newVideoPanels.Count)
                {
                    VideoPanel newVideoPanel = newVideoPanels[i];

                    // Slot size is the panel size times the slot's percentage span, rounded by
                    // Convert.ToInt32 with .5 going to the even neighbour. Example: width 741 with
                    // a span of 0.5 to 1.0 gives 370.5, which becomes 370.
                    Size newSize = new Size(
                        Convert.ToInt32(videoViewPanelWidth * (newVideoPanel.EndXPercent - newVideoPanel.StartXPercent)),
                        Convert.ToInt32(videoViewPanelHeight * (newVideoPanel.EndYPercent - newVideoPanel.StartYPercent)));

                    // A slot that rounds to zero width or height keeps its previous size, location
                    // and visibility.
                    if (newSize.Width > 0 && newSize.Height > 0)
                    {
                        viewCtrl.Size = newSize;

                        // Location uses the same banker's rounding as the size, so neighbouring
                        // slots may overlap or leave a one-pixel gap.
                        viewCtrl.Location = new Point(
                        Convert.ToInt32(newVideoPanel.StartXPercent * videoViewPanelWidth),
                        Convert.ToInt32(newVideoPanel.StartYPercent * videoViewPanelHeight));

                        viewCtrl.Visible = true;
                    }
                }
                else
                {
                    // Controls past the layout's slot count are hidden; all MAX_NO_OF_CAM controls
                    // always exist.
                    viewCtrl.Visible = false;
                }
            }

            videoViewPanel.ResumeLayout();
        } // end of DrawVideoViewPanel

        // SERVICE
        private void SyncConnectionAndEventInfo()
        {
            try
            {
                // Recounts connections and alarms for every PC and enabled monitor into
                // m_monConnectionNo, m_pcConnectionNo and the error arrays, which the drag limits
                // and menus read.
                int totalConn = 0;
                int totalAlarm = 0;

                if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
                {
                    try
                    {
                        if (m_tableSiteMatrix != null)
                        {
                            for (int i = 0; i < m_tableSiteMatrix.Length; i++)
                            {
                                // Rows are iterated to the table length; PC entries past it keep
                                // their earlier counts and flags.
                                TableSiteMatrix mS = m_tableSiteMatrix[i];
                                int pcConnectionNo = 0;
                                int pcAlarmCounter = 0;
                                for (int j = 0; j < mS.MEnabled.Length; j++) // count source on this monitor
                                {
                                    if (mS.MEnabled[j])
                                    {
                                        TableMatrixVideoView tableMatrixVideoView = mS.MView[j];

                                        int monConnectionNo = 0;
                                        int monAlarmCounter = 0;

                                        // The status decides which layout is counted, so a
                                        // patrolling monitor counts its patrol cameras.
                                        MonStatus monStatus = GetMonStatus(i, j);
                                        VideoView videoViewToCount;
                                        // A patrolling monitor is counted by its patrol layout,
                                        // the others by their associated layout.
                                        if (monStatus == MonStatus.PatrolRunning)
                                        {
                                            videoViewToCount = tableMatrixVideoView.PatrolVideoView;
                                        }
                                        else
                                        {
                                            videoViewToCount = tableMatrixVideoView.AssociatedVideoView;
                                        }

                                        if (videoViewToCount != null)
                                        {
                                            for (int k = 0; k < videoViewToCount.Count; k++) // count connection
                                            {
                                                VideoPanel vsInstance = videoViewToCount.VideoPanels[k];
                                                // check connection
                                                if (!(vsInstance.SiteID == ""))
                                                {
                                                    SiteObj config;
                                                    try
                                                    {
                                                        // Lookup failures count as an unknown site.
                                                        config = m_siteTreeViewManager.GetSiteObjectBySiteID(vsInstance.SiteID);
                                                    }
                                                    catch (Exception)
                                                    {
                                                        config = null;
                                                    }
                                                    // Slots whose site is no longer known are not
                                                    // counted as connections.
                                                    if (config != null)
                                                    {
                                                        monConnectionNo++;

                                                        // A slot adds to the alarm count when its site has a
                                                        // connection error or a non-NORMAL highest event.
                                                        // Each list counts only once it has been retrieved.
                                                        if ((mS.ConnectionErrorStatusRetrieveStatus.IsRetrieved() && mS.ConnectionErrorStatusList.ContainsKey(vsInstance.SiteID) && mS.ConnectionErrorStatusList[vsInstance.SiteID])
                                                            || (mS.HighestEventStatusListRetrieveStatus.IsRetrieved() && mS.HighestEventStatusList.ContainsKey(vsInstance.SiteID) && mS.HighestEventStatusList[vsInstance.SiteID] != FenriNia.FenriNia.EventStatus.Normal))
                                                        {
                                                            monAlarmCounter++;
                                                        }
                                                    }
                                                }
                                            }
                                        }


                                        // Only the selected PC's monitor selectors get per-monitor
                                        // text here; map selectors of other PCs keep their last
                                        // values.
                                        if (i == m_selectedPc)
                                        {
                                            // Tree selectors show the count of the selected PC's
                                            // monitors, which are the ones they represent.
                                            m_treeMonCheckBox[j].ConnStatusString = monConnectionNo.ToString();
                                            m_treeMonCheckBox[j].IsShowNotification = monAlarmCounter > 0;

                                            m_mapMonCheckBox[i][j].ConnStatusString = monConnectionNo.ToString();
                                            m_mapMonCheckBox[i][j].IsShowNotification = monAlarmCounter > 0;
                                        }

                                        // Stored for every PC and enabled monitor, selected or
                                        // not; disabled monitors keep their previous values.
                                        m_monConnectionNo[i][j] = monConnectionNo;
                                        pcConnectionNo += monConnectionNo;
                                        m_monHasError[i][j] = monAlarmCounter > 0;
                                        pcAlarmCounter += monAlarmCounter;
                                    }
                                }

                                // Shown as used/limit, for example 5 connections gives "5/"
                                // followed by MAX_NO_OF_CONNECTED_CAM_PER_PC.
                                m_treePcCheckBox[i].ConnStatusString = pcConnectionNo + "/" + MAX_NO_OF_CONNECTED_CAM_PER_PC;
                                // This per-PC total is what the drag-over and drop limits subtract
                                // from MAX_NO_OF_CONNECTED_CAM_PER_PC.
                                m_pcConnectionNo[i] = pcConnectionNo;
                                totalConn += pcConnectionNo;
                                m_treePcCheckBox[i].IsShowNotification = pcAlarmCounter > 0;
                                m_pcHasError[i] = pcAlarmCounter > 0;
                                totalAlarm += pcAlarmCounter;
                            }
                        }

                        // Only a change in the overall connection total is posted; the stored
                        // total is updated either way.
                        bool isdifferent = m_allPcConnectionNo != totalConn;
                        m_allPcConnectionNo = totalConn;

                        // The lock is dropped while the events are posted to the parent and
                        // re-entered in the inner finally, so the outer Exit stays balanced.
                        Monitor.Exit(m_lockUpdateTable);
                        try
                        {
                            if (isdifferent
                                && OnNoOfConnectionChangedEvent != null)
                            {
                                // Posted to the parent's thread with the new total.
                                m_parent.BeginInvoke(OnNoOfConnectionChangedEvent, new object[] { m_allPcConnectionNo });
                            }

                            // Flashing and the error event fire only on transitions. Going from no
                            // alarms to some starts the timer and reports true; going from some to
                            // none stops it and reports false. Steady states post nothing because
                            // m_allPcErrorCnt holds the previous total.
                            if (totalAlarm > 0 && m_allPcErrorCnt == 0)
                            {
                                // Enabling the flash timer starts the 500 ms toggling in
                                // eventFlashTimer_Tick.
                                eventFlashTimer.Enabled = true;
                                if (OnErrorStatusChangedEvent != null)
                                {
                                    m_parent.BeginInvoke(OnErrorStatusChangedEvent, new object[] { true });
                                }
                            }
                            else if (totalAlarm == 0 && m_allPcErrorCnt > 0)
                            {
                                // The selectors' flash state is not reset here; it keeps its last
                                // value.
                                eventFlashTimer.Enabled = false;
                                if (OnErrorStatusChangedEvent != null)
                                {
                                    m_parent.BeginInvoke(OnErrorStatusChangedEvent, new object[] { false });
                                }
                            }
                        }
                        finally
                        {
                            Monitor.Enter(m_lockUpdateTable);
                        }
                        
                    }
                    finally
                    {
                        Monitor.Exit(m_lockUpdateTable);
                    }
                }

                // Stored after the comparison above, so the next call compares against this pass's
                // total. If the lock was not obtained within TIME_OUT, totalAlarm is still 0 at
                // this point.
                m_allPcErrorCnt = totalAlarm;
                
            }
            catch (Exception exc)
            {
                AsyncLogWriter.logCatch(this, exc);
            }
        } // end of SyncConnectionAndEventInfo

        /// <summary>
        /// Returns null when the table is missing or the lock is not obtained within TIME_OUT.
        /// </summary>
        private VideoView GetSelectedVideoView()
        {
            try
            {
                if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
                {
                    try
                    {
                        if (m_tableSiteMatrix == null)
                        {
                            return null;
                        }
                        // An out-of-range selection throws here; the exception is logged and null
                        // is returned.
                        return m_tableSiteMatrix[m_selectedPc].MView[m_selectedMon].AssociatedVideoView;
                    }
                    finally
                    {
                        Monitor.Exit(m_lockUpdateTable);
                    }
                }
            }
            catch (Exception exc)
            {
                AsyncLogWriter.logCatch(this, exc);
            }

            return null;
        } // end of GetSelectedVideoView

        /// <summary>
        /// Returns the selected PC's live monitor view array, or null for a missing table, a lock
        /// timeout or an exception.
        /// </summary>
        private TableMatrixVideoView[] GetSelectedPcTableMatrixVideoView()
        {
            try
            {
                if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
                {
                    try
                    {
                        if (m_tableSiteMatrix == null)
                        {
                            return null;
                        }
                        return m_tableSiteMatrix[m_selectedPc].MView;
                    }
                    finally
                    {
                        Monitor.Exit(m_lockUpdateTable);
                    }
                }
            }
            catch (Exception exc)
            {
                AsyncLogWriter.logCatch(this, exc);
            }

            return null;
        } // end of GetSelectedPcTableMatrixVideoView

        /// <summary>
        /// Writes into the selected monitor. On a lock timeout nothing is written, and a null table
        /// throws inside, where the exception is logged.
        /// </summary>
        private void SetSelectedVideoView(VideoView videoView)
        {
            try
            {
                if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
                {
                    try
                    {
                        m_tableSiteMatrix[m_selectedPc].MView[m_selectedMon].AssociatedVideoView = videoView;
                    }
                    finally
                    {
                        Monitor.Exit(m_lockUpdateTable);
                    }
                }
            }
            catch (Exception exc)
            {
                AsyncLogWriter.logCatch(this, exc);
            }
        } // end of SetSelectedVideoView

        /// <summary>
        /// Derives a monitor's state from the shared table and the spot model. Callers decide from
        /// it whether dragging and editing are allowed and which layout to show.
        /// </summary>
        private MonStatus GetMonStatus(int pc, int mon)
        {
            try
            {
                if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
                {
                    try
                    {
                        // Patrol counts only when both the PC schedule and this monitor's patrol
                        // are running.
                        bool pcIsPatrol = m_tableSiteMatrix[pc].IsPatrolScheduleRunning;
                        bool isSpot = !m_siteMatrixModel.SiteMatrixSpotSettingInfoRetrieveStatus.IsRetrieved()
                            || m_siteMatrixModel.SiteMatrixSpotAssociationStatus[pc][mon] != SiteMatrixModel.SpotAssociationStatus.None;
                        bool monIsPatrol = m_tableSiteMatrix[pc].MView[mon].IsPatrolRunning;
                        // Precedence is Loading while patrol data has not arrived, then
                        // SpotRunning, then PatrolRunning, otherwise Normal. Before spot settings
                        // are retrieved, the monitor counts as spot-associated, so a running spot
                        // shows it as SpotRunning.
                        if (!m_tableSiteMatrix[pc].PatrolScheduleRunningRetrieveStatus.IsRetrieved()
                            || !m_tableSiteMatrix[pc].MView[mon].PatrolVideoViewRetrieveStatus.IsRetrieved())
                        {
                            return MonStatus.Loading;
                        }
                        else if (isSpot && m_siteMatrixModel.IsSpotRunning) // spot
                        {
                            return MonStatus.SpotRunning;
                        }
                        else if (pcIsPatrol && monIsPatrol) // patrol
                        {
                            return MonStatus.PatrolRunning;
                        }
                        else // normal
                        {
                            return MonStatus.Normal;
                        }
                    }
                    finally
                    {
                        Monitor.Exit(m_lockUpdateTable);
                    }
                }
            }
            catch (Exception exc)
            {
                AsyncLogWriter.logCatch(this, exc);
            }
            // Reached on a lock timeout or an exception, for example a null table; callers then
            // treat the monitor as Normal.
            return MonStatus.Normal;
        } // end of GetMonStatus

        /// <summary>
        /// Counts the enabled monitors of the selected PC. A null table throws inside and is
        /// logged, giving 0, as does a lock timeout.
        /// </summary>
        private int GetSelectedPcNoOfEnabledMon()
        {
            int result = 0;
            try
            {
                if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
                {
                    try
                    {
                        for (int i = 0; i < m_tableSiteMatrix[m_selectedPc].MEnabled.Length; i++)
                        {
                            if (m_tableSiteMatrix[m_selectedPc].MEnabled[i])
                            {
                                result++;
                            }
                        }
                    }
                    finally
                    {
                        Monitor.Exit(m_lockUpdateTable);
                    }
                }
            }
            catch (Exception exc)
            {
                AsyncLogWriter.logCatch(this, exc);
            }
            return result;
        } // end of GetSelectedPcNoOfEnabledMon

        /// <summary>
        /// Empties one slot of the selected monitor's layout. A null layout throws inside and is
        /// logged, and then nothing is refreshed or reported.
        /// </summary>
        private void RemoveCamera(int index)
        {
            try
            {
                VideoView associatedVideoView = GetSelectedVideoView();
                associatedVideoView.VideoPanels[index].SiteID = "";
                // CamIndex returns to 0 alongside the empty SiteID, the same pair that marks an
                // empty slot elsewhere.
                associatedVideoView.VideoPanels[index].CamIndex = 0;
                RefreshUI();
                OnTableObjectModified(true);
            }
            catch (Exception exc)
            {
                AsyncLogWriter.logCatch(this, exc);
            }
        } // end of RemoveCamera

        /// <summary>
        /// Marks one slot as selected, keeping empty slots visually empty, and lets every other
        /// control recompute its own state.
        /// </summary>
        private void HighLightCamera(int index)
        {
            for (int i = 0; i < m_videoViewCtrlList.Length; i++)
            {
                if (i == index)
                {
                    if (m_videoViewCtrlList[index].GetState() == SiteMatrixVideoViewCtrl.State.Empty
                       || m_videoViewCtrlList[index].GetState() == SiteMatrixVideoViewCtrl.State.DraggingEmpty
                       || m_videoViewCtrlList[index].GetState() == SiteMatrixVideoViewCtrl.State.SelectedEmpty)
                    {
                        m_videoViewCtrlList[index].SetState(SiteMatrixVideoViewCtrl.State.SelectedEmpty);
                    }
                    else
                    {
                        m_videoViewCtrlList[index].SetState(SiteMatrixVideoViewCtrl.State.SelectedSite);
                    }
                }
                else
                {
                    m_videoViewCtrlList[i].AutoSetState();
                }
            }
        } // end of HighLightCamera

        /// <summary>
        /// Empties the slots of one site, or of all sites when siteId is empty, and reports the
        /// change without delay. There is no try here, so a null layout throws to the caller.
        /// </summary>
        private void RemoveCameraForSite(string siteId)
        {
            VideoView associatedVideoView = GetSelectedVideoView();
            for (int i = 0; i < associatedVideoView.VideoPanels.Count; i++)
            {
                // An empty siteId clears every slot.
                if (associatedVideoView.VideoPanels[i].SiteID == siteId || siteId == "")
                {
                    associatedVideoView.VideoPanels[i].SiteID = "";
                    associatedVideoView.VideoPanels[i].CamIndex = 0;
                }
            }
            RefreshUI();
            OnTableObjectModified(false);
        } // end of RemoveCameraForSite

        /// <summary>
        /// Previews what a site or all-site disconnect would remove.
        /// </summary>
        private void HighLightCameraForSite(string siteId)
        {
            VideoView associatedVideoView = GetSelectedVideoView();
            for (int i = 0; i < associatedVideoView.VideoPanels.Count; i++)
            {
                // An empty siteId highlights every occupied slot, which previews disconnecting
                // all.
                if(associatedVideoView.VideoPanels[i].SiteID != "" && (associatedVideoView.VideoPanels[i].SiteID == siteId || siteId == ""))
                {
                    m_videoViewCtrlList[i].SetState(SiteMatrixVideoViewCtrl.State.SelectedSite);
                }
                else
                {
                    m_videoViewCtrlList[i].AutoSetState();
                }
            }
        } // end of HighLightCameraForSite

        /// <summary>
        /// Restores every active slot's automatic state, for example after the context menu closes.
        /// </summary>
        private void UnHighLightAllCamera()
        {
            VideoView associatedVideoView = GetSelectedVideoView();
            if (associatedVideoView == null)
            {
                return;
            }
            for (int i = 0; i < associatedVideoView.VideoPanels.Count; i++)
            {
                m_videoViewCtrlList[i].AutoSetState();
            }
        } // end of UnHighLightAllCamera

        /// <summary>
        /// Compares each PC row and each enabled monitor's view with the backup and raises the
        /// matching event for each difference. The backup is refreshed only when a handler was
        /// invoked, so with no subscribers the differences stay pending until one is attached.
        /// </summary>
        private void OnTableObjectModified(bool isDelayAllowed)
        {
            // Set only when a handler actually ran, so differences found without subscribers do
            // not refresh the backup.
            bool isModified = false;

            if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
            {
                try
                {
                    // Expects both the table and the backup to be non-null and of matching length.
                    for (int i = 0; i < m_tableSiteMatrix.Length; i++)
                    {
                        // Each row is compared with its backup through Equals.
                        if (!m_tableSiteMatrix[i].Equals(m_tableSiteMatrixBackup[i]))
                        {
                            if (OnTableObjectPcModifiedEvent != null)
                            {
                                OnTableObjectPcModifiedEvent.Invoke(i, isDelayAllowed);
                                isModified = true;
                            }
                        }

                        for (int j = 0; j < m_tableSiteMatrix[i].MEnabled.Length; j++)
                        {
                            // Disabled monitors are skipped, so changes on them raise no monitor
                            // event.
                            if (!m_tableSiteMatrix[i].MEnabled[j])
                            {
                                continue;
                            }

                            TableMatrixVideoView vv = m_tableSiteMatrix[i].MView[j];
                            TableMatrixVideoView vvOld = m_tableSiteMatrixBackup[i].MView[j];

                            if (!vv.Equals(vvOld))
                            {
                                if (OnTableObjectMonModifiedEvent != null)
                                {
                                    OnTableObjectMonModifiedEvent.Invoke(i, j, isDelayAllowed);
                                    isModified = true;
                                }
                            }

                        }
                    }

                    if (isModified)
                    {
                        // Re-taken inside the lock, so the next diff reports only later edits.
                        BackupObject();
                    }
                }
                finally
                {
                    Monitor.Exit(m_lockUpdateTable);
                }
            }
        } // end of OnTableObjectModified

        /// <summary>
        /// Posted to the parent, so the call returns before the message is shown; nothing happens
        /// without a subscriber.
        /// </summary>
        private void OnShowMessage(string message)
        {
            if (OnShowMessageEvent != null)
            {
                m_parent.BeginInvoke(OnShowMessageEvent, new object[] { message });
            }
        }

        /// <summary>
        /// Posted with BeginInvoke on the parent, so it runs on the parent's thread even when
        /// raised from the request watch thread. It returns before the box is shown.
        /// </summary>
        private void OnShowMessageBox(string title, string message)
        {
            if (OnShowMessageBoxEvent != null)
            {
                m_parent.BeginInvoke(OnShowMessageBoxEvent, new object[] { title, message });
            }
        }
        #endregion

        #region *** THREADS ***
        /// <summary>
        /// Watches a group layout request by polling the flag every 100 ms, 20 times, about 2
        /// seconds in all. If the reply handler has not cleared the flag by then, this clears it
        /// and posts an error box.
        /// </summary>
        private void CheckXMLRecvThread()
        {
            // Runs on its own thread, started by the tree drop handler.
            int i = 0;
            while (i < 20)
            {
                Thread.Sleep(100);
                i++;
                // The loop ends early as soon as the flag is cleared, usually by the reply handler
                // after it has applied the layout.
                if (!m_isWaitingXMLForDroppedTarget)
                {
                    return;
                }
            }

            if (m_isWaitingXMLForDroppedTarget)
            {
                m_isWaitingXMLForDroppedTarget = false;
                OnShowMessageBox(LangTranslationLib.LangTranslator.Translate("Error"), 
                    LangTranslationLib.LangTranslator.Translate("Cannot retrieve video view"));
            }
        }
        #endregion

        #region *** SYNC EVENT HANDLERS ***
        /// <summary>
        /// Loads a group layout from the received file and copies it onto the monitor captured at
        /// drop time.
        /// </summary>
        private void m_ic_OnVideoViewXMLFileReceivedEvent(object sender, String filename, String ID)
        {
            VideoViewSerializationManager manager = new VideoViewSerializationManager();
            VideoView vv = manager.Deserialize(filename);
            // A file that does not deserialize leaves the flag set, so the watch thread clears it
            // and shows its error after about two seconds.
            if (vv == null)
            {
                return;
            }
            for (int i = 0; i < vv.VideoPanels.Count; i++)
            {
                VideoPanel vp = vv.VideoPanels[i];
                if (vp.SiteID != "")
                {
                    // Site ids are padded to 8 digits, matching the "{0:D8}" ids used for tree
                    // drops. Example: "123" becomes "00000123". A non-numeric id throws here.
                    vp.SiteID = string.Format("{0:D8}", Convert.ToInt32(vp.SiteID));
                }
            }

            // Applies to the monitor recorded at drop time, not the current selection.
            ChangeVideoView(m_droppedPc, m_droppedMon, vv);

            // Cleared only after the layout has been applied, which also tells the watch thread to
            // stop.
            m_isWaitingXMLForDroppedTarget = false;
        }
        #endregion

        #region ==== EVENT HANDLERS ====
        /// <summary>
        /// Connector lines depend on selector positions, so a resize triggers a repaint.
        /// </summary>
        private void treePanel_Resize(object sender, EventArgs e)
        {
            treePanel.Invalidate();
        }

        /// <summary>
        /// Draws the tree connectors. It returns without drawing for a missing table, an
        /// out-of-range selection or a PC with no enabled monitor, and draws nothing on a lock
        /// timeout.
        /// </summary>
        private void treePanel_Paint(object sender, PaintEventArgs e)
        {
            if (Monitor.TryEnter(m_lockUpdateTable, TIME_OUT))
            {
                try
                {
                    if (m_tableSiteMatrix == null)
                    {
                        return;
                    }
                    if (m_selectedPc + 1 > m_tableSiteMatrix.Length)
                    {
                        return;
                    }
                    // The enabled-monitor count re-enters the lock held here.
                    if (!(GetSelectedPcNoOfEnabledMon() > 0))
                    {
                        return;
                    }
                    TableSiteMatrix t = m_tableSiteMatrix[m_selectedPc];


                    // Draws the connector: a stub under the selected PC, a bar at y 10 out to the
                    // first and last enabled monitors, and a stub above each enabled monitor.
                    int x1 = m_treePcCheckBox[m_selectedPc].Left + m_treePcCheckBox[m_selectedPc].Width / 2;
                    // Vertical stub from the top edge down to y 11, centred under the selected PC
                    // selector.
                    e.Graphics.DrawLine(TREE_PEN, x1, 0, x1, 11);

                    // Despite their names, y1 and y2 hold x coordinates: the centers of the first
                    // and last enabled monitor selectors. Zero means none was found.
                    int y1 = 0;
                    int y2 = 0;
                    for (int i = 0; i < MAX_NO_OF_MON; i++)
                    {
                        if (t.MEnabled[i])
                        {
                            int x2 = m_treeMonCheckBox[i].Left + m_treeMonCheckBox[i].Width / 2;
                            if (y1 == 0)
                            {
                                y1 = x2;
                            }
                            else
                            {
                                y2 = x2;
                            }
                            // Each enabled monitor gets a stub from y 9 to the bottom edge at y
                            // 20.
                            e.Graphics.DrawLine(TREE_PEN, x2, 9, x2, 20);
                        }
                    }

                    if (y1 > 0)
                    {
                        // The horizontal bar is drawn as two segments from the PC centre, one to
                        // the first enabled monitor and one to the last, so it spans both sides
                        // when the PC sits between them.
                        e.Graphics.DrawLine(TREE_PEN, x1, 10, y1, 10);
                        if (y2 > 0)
                        {
                            e.Graphics.DrawLine(TREE_PEN, x1, 10, y2, 10);
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(m_lockUpdateTable);
                }
            }
        }

        /// <summary>
        /// Resizing the slot area only schedules a redraw; the size check in DrawVideoViewPanel
        /// then relays out the slots.
        /// </summary>
        private void videoViewPanel_Resize(object sender, EventArgs e)
        {
            RequestSyncToView();
        }

        #region ---- Tree View ----
        /// <summary>
        /// Moving focus to the title label takes it off the clicked selector.
        /// </summary>
        void m_treePcCheckBox_Click(object sender, EventArgs e)
        {
            PcSelector ptr = (PcSelector)sender;
            int pcIndex = Convert.ToInt32(ptr.Tag);

            SelectPc(pcIndex);
            lblPcTitle.Focus();
        } // end of m_treePcCheckBox_Click

        /// <summary>
        /// Forwards a quality change on a PC selector with that selector's PC index.
        /// </summary>
        private void m_treePcCheckBox_OnVideoQualityChanged(object sender, int videoQuality)
        {
            PcSelector ptr = (PcSelector)sender;
            int pcIndex = Convert.ToInt32(ptr.Tag);

            if (OnVideoQualityChanged != null)
            {
                OnVideoQualityChanged.Invoke(this, pcIndex, (VideoQuality)videoQuality);
            }
        } // end of m_treePcCheckBox_OnVideoQualityChanged

        /// <summary>
        /// The sender is the selector's inner button, whose Tag carries the PC index.
        /// </summary>
        private void m_treePcCheckBox_PatrolBtnClick(object sender, EventArgs e)
        {
            Button ptr = (Button)sender;
            int pcIndex = Convert.ToInt32(ptr.Tag);

            if(OnPatrolButtonClick != null)
            {
                OnPatrolButtonClick.Invoke(pcIndex);
            }
        } // end of m_treePcCheckBox_PatrolBtnClick

        private void m_treePcCheckBox_DragOver(object sender, DragEventArgs e)
        {
            PcSelector ptr = (PcSelector)sender;
            int tag = Convert.ToInt32(ptr.Tag);
            // Hovering a PC during any drag selects it, so the user can switch PC before dropping
            // on a slot; the PC selector accepts nothing itself.
            SelectPc(tag);

            e.Effect = DragDropEffects.None;
        } // end of m_treePcCheckBox_DragOver

        void monCheckBoxContextMenuStripItem_Click(object sender, EventArgs e)
        {
            // Each menu item's Tag holds the style number set in InitCustomComponent.
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            int style = Convert.ToInt32(menuItem.Tag);

            VideoViewStyles.Style currentStyle = (VideoViewStyles.Style)style;

            // Choosing the current style does nothing, so the slot arrangement is kept.
            if (m_tableSiteMatrix[m_selectedPc].MView[m_selectedMon].Style == currentStyle)
            {
                return;
            }

            // The table entry's Style changes first, and the new layout replaces the view
            // afterwards.
            m_tableSiteMatrix[m_selectedPc].MView[m_selectedMon].Style = currentStyle;
            VideoView oldVV = GetSelectedVideoView();
            // A fresh default layout of the chosen style receives the packed slots.
            VideoView newVV = VideoViewCollections.GetVideoView(currentStyle);
            int dstIndex = 0;
            // Occupied slots are packed into the new layout from its first slot, in their old
            // order; any that do not fit are dropped. Example: sites in slots 1 and 3, switched to
            // a one-slot style, keep only the site from slot 1. Slots with an empty SDKIndex are
            // skipped as well.
            for (int i = 0; i < oldVV.Count; i++)
            {
                if (!(oldVV.VideoPanels[i].SiteID == "") && newVV.Count > dstIndex)
                {
                    if (!oldVV.VideoPanels[i].SDKIndex.Equals(""))
                    {
                        newVV.VideoPanels[dstIndex].SiteID = oldVV.VideoPanels[i].SiteID;
                        newVV.VideoPanels[dstIndex].CamIndex = oldVV.VideoPanels[i].CamIndex;
                        dstIndex++;
                    }
                }
            }
            // The new layout replaces the selected monitor's view, then the UI refreshes and the
            // change is reported without delay.
            SetSelectedVideoView(newVV);
            RefreshUI();
            OnTableObjectModified(false);
        } // end of monCheckBoxContextMenuStripItem_Click

        /// <summary>
        /// Selects the clicked monitor of the current PC and moves focus off the selector.
        /// </summary>
        void m_treeMonCheckBox_Click(object sender, EventArgs e)
        {
            MonSelector ptr = (MonSelector)sender;
            int monIndex = Convert.ToInt32(ptr.Tag);

            SelectMon(monIndex);
            lblPcTitle.Focus();
        } // end of m_treeMonCheckBox_Click

        /// <summary>
        /// Only selects the monitor; the style itself is picked from the shared menu items.
        /// </summary>
        void m_treeMonCheckBox_VideoViewStyleClick(object sender, EventArgs e)
        {
            MonSelector ptr = (MonSelector)sender;
            int monIndex = Convert.ToInt32(ptr.Tag);
            
            SelectMon(monIndex);
        } // end of m_treeMonCheckBox_VideoViewStyleClick

        /// <summary>
        /// The spot button always asks for association to be cleared.
        /// </summary>
        void m_treeMonCheckBox_AssociateWithSpotBtnClick(object sender, EventArgs e)
        {
            MonSelector ptr = (MonSelector)sender;
            int monIndex = Convert.ToInt32(ptr.Tag);

            if (OnAssociateWithSpotEvent != null)
            {
                OnAssociateWithSpotEvent.Invoke(m_selectedPc, monIndex, false);
            }
        } // end of m_treeMonCheckBox_AssociateWithSpotBtnClick

        /// <summary>
        /// The menu asks for the opposite of the current same-group association.
        /// </summary>
        void m_treeMonCheckBox_AssociateWithSpotMenuClick(object sender, EventArgs e)
        {
            MonSelector ptr = (MonSelector)sender;
            int monIndex = Convert.ToInt32(ptr.Tag);

            if (OnAssociateWithSpotEvent != null)
            {
                bool isAssociatedInSameGroup = ptr.IsSpotThisGroup;
                OnAssociateWithSpotEvent.Invoke(m_selectedPc, monIndex, !isAssociatedInSameGroup);
            }
        } // end of m_treeMonCheckBox_AssociateWithSpotMenuClick

        void m_treeMonCheckBox_MouseDown(object sender, MouseEventArgs e)
        {
            MonSelector ptr = (MonSelector)sender;
            int monIndex = Convert.ToInt32(ptr.Tag);

            // Only a monitor in Normal state can start a layout drag.
            MonStatus monStatus = GetMonStatus(m_selectedPc, monIndex);
            if (monStatus != MonStatus.Normal)
            {
                return;
            }

            // These are kept until release or drop; the move handler starts the drag from them.
            m_dragSourceMonSelector = ptr;
            m_lastDragPositionMonSelector = e.Location;
            m_dragSourceInfoMonSelector = new DragSourceInfoMon(m_selectedPc, monIndex);
        } // end of m_treeMonCheckBox_MouseDown

        /// <summary>
        /// Clearing the drag source stops later moves from starting a drag after release.
        /// </summary>
        void m_treeMonCheckBox_MouseUp(object sender, MouseEventArgs e)
        {
            m_dragSourceMonSelector = null;
            foreach (MonSelector treeMonCheckBox in m_treeMonCheckBox)
            {
                treeMonCheckBox.BorderColor = SystemColors.ControlDarkDark;
            }
        }

        void m_treeMonCheckBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_dragSourceMonSelector == (MonSelector)sender)
            {
                // The drag starts once the pointer moves 10 px or more on either axis from the
                // press, so a plain click still selects.
                if (Math.Abs(e.X - m_lastDragPositionMonSelector.X) >= 10 || Math.Abs(e.Y - m_lastDragPositionMonSelector.Y) >= 10)
                {
                    DoDragDrop(m_dragSourceInfoMonSelector, DragDropEffects.Move);
                }
            }
        } // end of m_treeMonCheckBox_MouseMove

        void m_treeMonCheckBox_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DragSourceInfoMon)))
            {
                DragSourceInfoMon sourceInfo = (DragSourceInfoMon)e.Data.GetData(typeof(DragSourceInfoMon));
                MonSelector ptr = (MonSelector)sender;
                int targetIndex = Convert.ToInt32(ptr.Tag);

                // The target's status is checked on each drag-over, so the target must also be in
                // Normal state.
                MonStatus monStatus = GetMonStatus(m_selectedPc, targetIndex);
                if (monStatus != MonStatus.Normal)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                for (int i = 0; i < m_treeMonCheckBox.Length; i++)
                {
                    // The source border is blue and the target red; the rest are reset. A drop
                    // onto the source itself or onto a non-Normal target is refused.
                    if (sourceInfo.m_pc == m_selectedPc && sourceInfo.m_mon == i) // blue
                    {
                        m_treeMonCheckBox[i].BorderColor = Color.Blue;
                        m_treeMonCheckBox[i].BorderSize = 2;
                    }
                    else if (i == targetIndex) // red
                    {
                        m_treeMonCheckBox[i].BorderColor = Color.Red;
                        m_treeMonCheckBox[i].BorderSize = 2;
                    }
                    else
                    {
                        m_treeMonCheckBox[i].BorderColor = SystemColors.ControlDarkDark;
                        m_treeMonCheckBox[i].BorderSize = 1;
                    }
                }

                if (sourceInfo.m_pc == m_selectedPc && sourceInfo.m_mon == targetIndex)
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            else // in case uploadbutton->cameraview
            {
                // Other payloads select the hovered monitor, so the user can pick a monitor
                // mid-drag; the selector itself refuses the drop.
                MonSelector ptr = (MonSelector)sender;
                int tag = Convert.ToInt32(ptr.Tag);
                SelectMon(tag);
                
                e.Effect = DragDropEffects.None;
            }

        } // end of m_treeMonCheckBox_DragOver

        void m_treeMonCheckBox_DragLeave(object sender, EventArgs e)
        {
            for (int i = 0; i < m_treeMonCheckBox.Length; i++)
            {
                if (m_treeMonCheckBox[i] != m_dragSourceMonSelector)
                {
                    m_treeMonCheckBox[i].BorderColor = SystemColors.ControlDarkDark;
                    m_treeMonCheckBox[i].BorderSize = 1;
                }
            }
        } // end of m_treeMonCheckBox_DragLeave

        /// <summary>
        /// Swaps the layouts of the dragged monitor and the target monitor of the selected PC, then
        /// reports the change with delay allowed.
        /// </summary>
        void m_treeMonCheckBox_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DragSourceInfoMon)))
            {
                foreach (MonSelector treeMonCheckBox in m_treeMonCheckBox)
                {
                    treeMonCheckBox.BorderColor = SystemColors.ControlDarkDark;
                    treeMonCheckBox.BorderSize = 1;
                }
                // Clearing the drag source here ends the selector drag.
                m_dragSourceMonSelector = null;

                MonSelector ptr = (MonSelector)sender;
                DragSourceInfoMon sourceInfo = (DragSourceInfoMon)e.Data.GetData(typeof(DragSourceInfoMon));

                // The source may be on another PC, since map drags record their own PC, while the
                // target is always on the selected PC.
                TableMatrixVideoView sourceTableView = m_tableSiteMatrix[sourceInfo.m_pc].MView[sourceInfo.m_mon];
                // The target monitor index comes from the selector's Tag.
                TableMatrixVideoView targetTableView = m_tableSiteMatrix[m_selectedPc].MView[Convert.ToInt32(ptr.Tag)];

                // Swaps through clones: the target's layout is saved, a clone of the source goes
                // to the target, then the saved layout goes to the source. Each Style follows its
                // new layout.
                VideoView targetVideoView = (VideoView)targetTableView.AssociatedVideoView.Clone();
                targetTableView.AssociatedVideoView = (VideoView)sourceTableView.AssociatedVideoView.Clone();
                targetTableView.Style = targetTableView.AssociatedVideoView.Style;
                sourceTableView.AssociatedVideoView = targetVideoView;
                sourceTableView.Style = sourceTableView.AssociatedVideoView.Style;

                // RefreshUI comes before the diff, so both swapped monitors are found changed and
                // each raises its own event.
                RefreshUI();
                OnTableObjectModified(true);
            }
        } // end of m_treeMonCheckBox_DragDrop
        #endregion

        #region ---- Map Panel ----
        void m_mapMonCheckBox_MouseDown(object sender, MouseEventArgs e)
        {
            MonSelector ptr = (MonSelector)sender;
            int tag = Convert.ToInt32(ptr.Tag);
            // Map selector tags pack pc * MAX_NO_OF_PC + mon, but this decodes them with a literal
            // 5. The two agree only while MAX_NO_OF_PC is 5 and the monitor index stays below 5.
            // Example: pc 2, mon 3 gives tag 13, and 13 / 5 = 2, 13 % 5 = 3.
            int pcIndex = tag / 5;
            int monIndex = tag % 5;

            // In arrange mode a press starts moving the selector instead of a layout drag.
            if (m_isMapArranging)
            {
                m_isMapDragging = true;
                m_lastMapDraggingPosition.X = e.X;
                m_lastMapDraggingPosition.Y = e.Y;
                return;
            }

            MonStatus monStatus = GetMonStatus(pcIndex, monIndex);
            if (monStatus != MonStatus.Normal)
            {
                return;
            }
            m_dragSourceMonSelector = ptr;
            m_lastDragPositionMonSelector = e.Location;
            m_dragSourceInfoMonSelector = new DragSourceInfoMon(pcIndex, monIndex);
        } // end of m_mapMonCheckBox_MouseDown

        /// <summary>
        /// Ends an arrange move, or in normal mode clears the pending layout drag.
        /// </summary>
        void m_mapMonCheckBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_isMapArranging)
            {
                m_isMapDragging = false;
                m_lastMapDraggingPosition.X = -1;
                m_lastMapDraggingPosition.Y = -1;
                return;
            }
            m_dragSourceMonSelector = null;
            // Drag highlighting is drawn only on tree selectors, so those are the ones reset.
            foreach (MonSelector treeMonCheckBox in m_treeMonCheckBox)
            {
                treeMonCheckBox.BorderColor = SystemColors.ControlDarkDark;
            }
        } // end of m_mapMonCheckBox_MouseUp

        private void m_mapMonCheckBox_MouseMove(object sender, MouseEventArgs e)
        {
            MonSelector ptr = (MonSelector)sender;
            int tag = Convert.ToInt32(ptr.Tag);
            int pcIndex = tag / 5;
            int monIndex = tag % 5;

            if (m_isMapArranging)
            {
                if (m_isMapDragging)
                {
                    // e holds coordinates relative to the selector, which moves with the pointer,
                    // so subtracting the fixed press point gives the displacement since the last
                    // move.
                    int moveX = e.X - m_lastMapDraggingPosition.X;
                    int moveY = e.Y - m_lastMapDraggingPosition.Y;

                    MonSelector ctrl = (MonSelector)sender;
                    ctrl.SuspendLayout();
                    // Positions are clamped at 0 on the left and top. Each move writes the
                    // position into the table, and it is reported when arranging ends.
                    if (ctrl.Left + moveX < 0)
                        ctrl.Left = 0;
                    else
                        ctrl.Left += moveX;

                    if (ctrl.Top + moveY < 0)
                        ctrl.Top = 0;
                    else
                        ctrl.Top = ctrl.Top + moveY;

                    m_tableSiteMatrix[pcIndex].MonitorProperties[monIndex].Position.X = ctrl.Left;
                    m_tableSiteMatrix[pcIndex].MonitorProperties[monIndex].Position.Y = ctrl.Top;
                    ctrl.ResumeLayout();
                }
            }
            else if (m_dragSourceMonSelector == (MonSelector)sender)
            {
                if (Math.Abs(e.X - m_lastDragPositionMonSelector.X) >= 10 || Math.Abs(e.Y - m_lastDragPositionMonSelector.Y) >= 10)
                {
                    DoDragDrop(m_dragSourceInfoMonSelector, DragDropEffects.Move);
                }
            }
        } // end of m_mapMonCheckBox_MouseMove

        /// <summary>
        /// While arranging, clicks neither select nor refocus.
        /// </summary>
        void m_mapMonCheckBox_Click(object sender, EventArgs e)
        {
            if (!m_isMapArranging)
            {
                CheckBox ptr = (CheckBox)sender;
                int tag = Convert.ToInt32(ptr.Tag);
                int pcIndex = tag / 5;
                int monIndex = tag % 5;

                // SelectPc must come first: it resets the monitor to 0, and SelectMon checks the
                // map selector at m_selectedPc.
                SelectPc(pcIndex);
                SelectMon(monIndex);
                lblPcTitle.Focus();
            }
        } // end of m_mapMonCheckBox_Click

        /// <summary>
        /// Only the PC part of the packed tag is used, since patrol is per PC.
        /// </summary>
        void patrolBtn_Click(object sender, EventArgs e)
        {
            Control ptr = (Control)sender;
            int tag = Convert.ToInt32(ptr.Tag);
            int pcIndex = tag / 5;

            if (OnPatrolButtonClick != null)
            {
                OnPatrolButtonClick.Invoke(pcIndex);
            }
        } // end of patrolBtn_Click

        /// <summary>
        /// Like the tree spot button, this always asks for association to be cleared, here for the
        /// monitor packed in the tag.
        /// </summary>
        void spotBtn_Click(object sender, EventArgs e)
        {
            Control ptr = (Control)sender;
            int tag = Convert.ToInt32(ptr.Tag);
            int pcIndex = tag / 5;
            int monIndex = tag % 5;

            if (OnAssociateWithSpotEvent != null)
            {
                OnAssociateWithSpotEvent.Invoke(pcIndex, monIndex, false);
            }
        } // end of spotBtn_Click

        /// <summary>
        /// A left release opens the style menu just below the button; a right click opens the same
        /// menu through ContextMenuStrip.
        /// </summary>
        void videoViewBtn_MouseUp(object sender, MouseEventArgs e)
        {
            Control ptr = (Control)sender;
            int tag = Convert.ToInt32(ptr.Tag);

            if (e.Button == MouseButtons.Left)
            {
                Rectangle p = videoViewBtn.RectangleToScreen(videoViewBtn.ClientRectangle);
                videoViewBtn.ContextMenuStrip.Show(p.Left, p.Top + videoViewBtn.Height);
            }
        } // end of videoViewBtn_MouseUp
        #endregion

        private void treeModeBtn_Click(object sender, EventArgs e)
        {
            // Arranging is ended first, so the moved positions are reported before the mode
            // switches.
            if (m_isMapArranging)
            {
                arrangeMonBtn_Click(sender, e);
            }
            SetDisplayMode(DisplayMode.Tree);
        }

        /// <summary>
        /// Ends arranging first, as in the tree mode handler.
        /// </summary>
        private void mapModeBtn_Click(object sender, EventArgs e)
        {
            if (m_isMapArranging)
            {
                arrangeMonBtn_Click(sender, e);
            }
            SetDisplayMode(DisplayMode.Map);
        }

        private void arrangeMonBtn_Click(object sender, EventArgs e)
        {
            // Leaving arrange mode reports the moved positions through OnTableObjectModified
            // before the button text reverts.
            m_isMapArranging = !m_isMapArranging;
            if (m_isMapArranging)
            {
                arrangeMonBtn.Text = LangTranslationLib.LangTranslator.Translate("Save");
            }
            else
            {
                OnTableObjectModified(true);
                arrangeMonBtn.Text = LangTranslationLib.LangTranslator.Translate("Rearrange Monitors");
            }
            // Every map selector switches between a move cursor in arrange mode and a hand cursor
            // otherwise.
            for (int i = 0; i < MAX_NO_OF_PC; i++)
            {
                for (int j = 0; j < MAX_NO_OF_MON; j++)
                {
                    m_mapMonCheckBox[i][j].IsMove = m_isMapArranging;
                    m_mapMonCheckBox[i][j].Cursor = m_isMapArranging ? Cursors.SizeAll : Cursors.Hand;
                }
            }
        }

        #region ---- video view control ----
        /// <summary>
        /// A left press records a slot-drag candidate and highlights the slot. Any other button
        /// prepares the slot context menu's items for the clicked slot.
        /// </summary>
        private void m_videoViewCtrlList_OnMouseDownEvent(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                m_dragSource = (SiteMatrixVideoViewCtrl)sender;
                // The source records the current selection and the slot's index from its Tag.
                m_dragSourceInfo = new DragSourceInfo(m_selectedPc, m_selectedMon, Convert.ToInt32(m_dragSource.Tag));
                m_lastDragPosition = e.Location;

                if (m_dragSource.GetState() == SiteMatrixVideoViewCtrl.State.Empty
                    || m_dragSource.GetState() == SiteMatrixVideoViewCtrl.State.SelectedEmpty
                    || m_dragSource.GetState() == SiteMatrixVideoViewCtrl.State.DraggingEmpty)
                {
                    m_dragSource.SetState(SiteMatrixVideoViewCtrl.State.SelectedEmpty);
                }
                else
                {
                    m_dragSource.SetState(SiteMatrixVideoViewCtrl.State.SelectedSite);
                }

                // All other controls, including hidden ones, recompute their state so that only
                // the pressed slot stays highlighted.
                for (int i = 0; i < m_videoViewCtrlList.Length; i++)
                {
                    if (m_videoViewCtrlList[i] != m_dragSource)
                    {
                        m_videoViewCtrlList[i].AutoSetState();
                    }
                }


            }
            else
            {
                // With no table every item is disabled; the menu still opens.
                if (m_tableSiteMatrix == null)
                {
                    clearEventToolStripMenuItem.Enabled = false;
                    showInSpotToolStripMenuItem.Enabled = false;
                    updateCamRefImageRoolStripMenuItem.Enabled = false;
                    updateAllCamRefImageRoolStripMenuItem.Enabled = false;
                    disconnectOneMenuItem.Enabled = false;
                    disconnectSiteMenuItem.Enabled = false;
                    disconnectAllCamMenuItem.Enabled = false;
                    return;
                }

                // The clicked slot index is stored on the strip, so the menu handlers read it back
                // through Owner.Tag.
                videoViewCtrlContextMenuStrip.Tag = ((Control)sender).Tag;

                // The stored Tag is converted back to the slot index.
                int camIndex = Convert.ToInt32(videoViewCtrlContextMenuStrip.Tag.ToString());

                VideoView tempVideoView;
                MonStatus monStatus = GetMonStatus(m_selectedPc, m_selectedMon);
                // In patrol the patrol layout decides which items apply.
                if (monStatus == MonStatus.PatrolRunning)
                {
                    tempVideoView = m_siteMatrixModel.TableSiteMatrix[m_selectedPc].MView[m_selectedMon].PatrolVideoView;
                }
                else
                {
                    tempVideoView = GetSelectedVideoView();
                }

                if (tempVideoView == null)
                {
                    clearEventToolStripMenuItem.Enabled = false;
                    showInSpotToolStripMenuItem.Enabled = false;
                    updateCamRefImageRoolStripMenuItem.Enabled = false;
                    updateAllCamRefImageRoolStripMenuItem.Enabled = false;
                    disconnectOneMenuItem.Enabled = false;
                    disconnectSiteMenuItem.Enabled = false;
                    disconnectAllCamMenuItem.Enabled = false;
                    return;
                }

                // The clicked slot's site, from the layout that is currently shown.
                string siteId = tempVideoView.VideoPanels[camIndex].SiteID;
                // Clear event is offered when that site's highest event in the selected PC is not
                // Normal.
                if (m_tableSiteMatrix[m_selectedPc].HighestEventStatusList.ContainsKey(siteId)
                    && m_tableSiteMatrix[m_selectedPc].HighestEventStatusList[siteId] != FenriNia.FenriNia.EventStatus.Normal)
                {
                    clearEventToolStripMenuItem.Enabled = true;
                }
                else
                {
                    clearEventToolStripMenuItem.Enabled = false;
                }

                bool hasSite = tempVideoView.VideoPanels[camIndex].SiteID != "";
                updateCamRefImageRoolStripMenuItem.Enabled = hasSite;
                // Update-all needs at least one connection counted on the selected monitor by the
                // last recount.
                updateAllCamRefImageRoolStripMenuItem.Enabled = m_monConnectionNo[m_selectedPc][m_selectedMon] > 0;
                // Editing items need an enabled slot, which DrawVideoView grants only in Normal
                // state; the reference image items do not.
                if (m_videoViewCtrlList[camIndex].Enabled)
                {
                    showInSpotToolStripMenuItem.Enabled = hasSite;
                    disconnectOneMenuItem.Enabled = hasSite;
                    disconnectSiteMenuItem.Enabled = hasSite;
                    disconnectAllCamMenuItem.Enabled = m_monConnectionNo[m_selectedPc][m_selectedMon] != 0;
                }
                else
                {
                    showInSpotToolStripMenuItem.Enabled = false;
                    disconnectOneMenuItem.Enabled = false;
                    disconnectSiteMenuItem.Enabled = false;
                    disconnectAllCamMenuItem.Enabled = false;
                }
            }
        } // end of m_videoViewCtrlList_OnMouseDownEvent

        /// <summary>
        /// Releasing without a drag drops the candidate, so a later move does not start one.
        /// </summary>
        private void m_videoViewCtrlList_OnMouseUpEvent(object sender, MouseEventArgs e)
        {
            m_dragSource = null;
            m_dragSourceInfo = null;
        }

        private void m_videoViewCtrlList_OnMouseMoveEvent(object sender, MouseEventArgs e)
        {
            if (m_dragSource != null)
            {
                // Same 10 px threshold as the selector drags.
                if (Math.Abs(e.X - m_lastDragPosition.X) >= 10 || Math.Abs(e.Y - m_lastDragPosition.Y) >= 10)
                {
                    for (int i = 0; i < m_videoViewCtrlList.Length; i++)
                    {
                        if (m_videoViewCtrlList[i] != m_dragSource)
                        {
                            m_videoViewCtrlList[i].AutoSetState();
                        }
                    }
                    // DoDragDrop blocks until the drag ends, so the drop handler has already run
                    // when it returns.
                    DoDragDrop(m_dragSourceInfo, DragDropEffects.Move);
                }
            }
        } // end of m_videoViewCtrlList_OnMouseMoveEvent

        /// <summary>
        /// Decides whether to accept by payload type: a TreeNode is a group layout, a String is the
        /// SDK marker or a dragged site-tree node, and DragSourceInfo is a slot from this panel.
        /// Any other payload, or no layout, is refused.
        /// </summary>
        private void m_videoViewCtrlList_OnDragOverEvent(object sender, DragEventArgs e)
        {
            SiteMatrixVideoViewCtrl targetCtrl = (SiteMatrixVideoViewCtrl)sender;
            // All checks read the selected monitor's associated layout, even when patrol shows
            // another layout.
            VideoView videoView = GetSelectedVideoView();
            if (videoView != null)
            {
                int index = Convert.ToInt32(targetCtrl.Tag);
                // The hovered slot's panel, used for the per-PC limit checks.
                VideoPanel videoPanel = videoView.VideoPanels[index];
                // from tree
                if (e.Data.GetDataPresent(typeof(TreeNode)))
                {
                    // While a group request is pending, further group drops are refused.
                    if (m_isWaitingXMLForDroppedTarget)
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                    TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
                    VideoViewNode groupNode = m_siteTreeViewManager.GetGroupVideoViewNodeByID(node.Tag);
                    // Group layouts larger than MAX_VIDEO_VIEW_PER_MON are refused before any file
                    // is requested.
                    if (groupNode.videoViewStyle > MAX_VIDEO_VIEW_PER_MON)
                    {
                        OnShowMessage(MAX_CAM_NO_REACH_MSG);
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                    // A group drop replaces the whole monitor, so the whole frame is highlighted
                    // rather than one slot.
                    videoViewPanelFrame.BackColor = Color.Yellow;
                    e.Effect = DragDropEffects.Move;
                }
                else if (e.Data.GetDataPresent(typeof(String)))
                {
                    // String payloads are either the SDK marker or a site-tree node key that the
                    // tree manager resolves.
                    string str = e.Data.GetData(typeof(String)).ToString();
                    // from SDK
                    if (str == "GarraRexSDK")
                    {
                        // An occupied target gets replaced, so only a drop onto an empty slot is
                        // checked against the per-PC limit.
                        if (videoPanel.SiteID.Equals("") && m_pcConnectionNo[m_selectedPc] >= MAX_NO_OF_CONNECTED_CAM_PER_PC)
                        {
                            OnShowMessage(MAX_CONN_REACH_MSG);
                            e.Effect = DragDropEffects.None;
                            return;
                        }

                        // Only the target slot is highlighted; an SDK drop fills one slot.
                        targetCtrl.BackColor = Color.Yellow;
                        e.Effect = DragDropEffects.Move;
                    }
                    else // can be camera/site/group
                    {
                        SiteTreeViewManager.SiteNodes draggedNode = m_siteTreeViewManager.GetDraggedSiteNode(str);
                        // camera
                        if (draggedNode.siteNodeTypes == SiteTreeViewManager.SiteNodeTypes.Cameras)
                        {
                            if (videoPanel.SiteID == "" && m_pcConnectionNo[m_selectedPc] >= MAX_NO_OF_CONNECTED_CAM_PER_PC)
                            {
                                OnShowMessage(MAX_CONN_REACH_MSG);
                                e.Effect = DragDropEffects.None;
                                return;
                            }

                            // Previews a multi-camera drop by highlighting slots from the target
                            // onward, one per camera of the site. Empty slots beyond the PC's
                            // remaining capacity are skipped without using a camera. Example: 3
                            // free and all slots empty, dropping on slot 2, highlights slots 2, 3
                            // and 4 but not 5 onward.
                            string siteId = string.Format("{0:D8}", draggedNode.id);
                            // The site's camera count limits how many slots the preview marks.
                            int numOfCamBySiteId = m_siteTreeViewManager.GetNumOfCameraForSiteNode(siteId);
                            int counter = 0;
                            int emptySlotCount = 0;
                            for (int i = 0; i < videoView.Count; i++)
                            {
                                if (i < index)
                                {
                                    m_videoViewCtrlList[i].AutoSetState();
                                }
                                else
                                {
                                    if (!(videoView.VideoPanels[i].SiteID != ""))
                                    {
                                        emptySlotCount++;
                                        if (emptySlotCount > MAX_NO_OF_CONNECTED_CAM_PER_PC - m_pcConnectionNo[m_selectedPc])
                                        {
                                            OnShowMessage(MAX_CONN_REACH_MSG);
                                            m_videoViewCtrlList[i].AutoSetState();
                                            continue;
                                        }
                                    }
                                    // Once every camera has a slot, the remaining slots return to
                                    // their normal state.
                                    if (counter >= numOfCamBySiteId)
                                    {
                                        m_videoViewCtrlList[i].AutoSetState();
                                    }
                                    else
                                    {
                                        counter++;
                                        if (videoView.VideoPanels[i].SiteID == "")
                                        {
                                            m_videoViewCtrlList[i].SetState(SiteMatrixVideoViewCtrl.State.SelectedEmpty);
                                        }
                                        else
                                        {
                                            m_videoViewCtrlList[i].SetState(SiteMatrixVideoViewCtrl.State.SelectedSite);
                                        }
                                    }
                                }
                            }
                            e.Effect = DragDropEffects.Move;
                        }
                        else if (draggedNode.siteNodeTypes == SiteTreeViewManager.SiteNodeTypes.Sites)
                        {
                            if (videoPanel.SiteID.Equals("") && m_pcConnectionNo[m_selectedPc] >= MAX_NO_OF_CONNECTED_CAM_PER_PC)
                            {
                                OnShowMessage(MAX_CONN_REACH_MSG);
                                e.Effect = DragDropEffects.None;
                                return;
                            }

                            // A site node fills exactly the target slot.
                            targetCtrl.BackColor = Color.Yellow;
                            e.Effect = DragDropEffects.Move;
                        }
                        else if (draggedNode.siteNodeTypes == SiteTreeViewManager.SiteNodeTypes.Customers)
                        {
                            if (videoPanel.SiteID == "" && m_pcConnectionNo[m_selectedPc] >= MAX_NO_OF_CONNECTED_CAM_PER_PC)
                            {
                                OnShowMessage(MAX_CONN_REACH_MSG);
                                e.Effect = DragDropEffects.None;
                                return;
                            }

                            List<string> sites = null;
                            // The group flag picks which site list to use. The drop handler makes
                            // the same choice, so the preview matches what the drop fills.
                            if (draggedNode.isSureRecGroup)
                            {
                                sites = m_siteTreeViewManager.GetSiteIDListOfAGroupID(draggedNode.id, false, true);
                            }
                            else
                            {
                                sites = m_siteTreeViewManager.GetSiteIDListOfAGroupID(draggedNode.id, true, false);
                            }
                            int numOfCamera = 0;
                            // The highlight is redrawn after each site with the running camera
                            // total, so the last pass reflects the whole group.
                            for (int j = 0; j < sites.Count; j++)
                            {
                                // numOfCamera is cumulative across sites, so each pass marks more
                                // slots from the target onward.
                                numOfCamera += m_siteTreeViewManager.GetNumOfCameraForSiteNode(sites[j]);
                                int counter = 0;
                                int counter2 = 0;
                                for (int i = 0; i < videoView.Count; i++)
                                {
                                    if (i < index)
                                    {
                                        m_videoViewCtrlList[i].AutoSetState();
                                    }
                                    else
                                    {
                                        if (!(videoView.VideoPanels[i].SiteID != ""))
                                        {
                                            counter2++;
                                            if (counter2 > MAX_NO_OF_CONNECTED_CAM_PER_PC - m_pcConnectionNo[m_selectedPc])
                                            {
                                                OnShowMessage(MAX_CONN_REACH_MSG);
                                                m_videoViewCtrlList[i].AutoSetState();
                                                continue;
                                            }
                                        }

                                        if (counter >= numOfCamera)
                                        {
                                            m_videoViewCtrlList[i].AutoSetState();
                                        }
                                        else
                                        {
                                            counter++;
                                            if (videoView.VideoPanels[i].SiteID == "")
                                            {
                                                m_videoViewCtrlList[i].SetState(SiteMatrixVideoViewCtrl.State.SelectedEmpty);
                                            }
                                            else
                                            {
                                                m_videoViewCtrlList[i].SetState(SiteMatrixVideoViewCtrl.State.SelectedSite);
                                            }
                                        }
                                    }
                                }
                            }
                            e.Effect = DragDropEffects.Move;
                        }
                    }
                }
                // from inner view
                else if (e.Data.GetDataPresent(typeof(DragSourceInfo)))
                {
                    DragSourceInfo dsInfo = (DragSourceInfo)e.Data.GetData(typeof(DragSourceInfo));
                    // A slot dragged within the same monitor keeps its source marked as being
                    // dragged.
                    if (dsInfo.m_pc == m_selectedPc && dsInfo.m_mon == m_selectedMon) // same monitor
                    {
                        SiteMatrixVideoViewCtrl ctrl = m_videoViewCtrlList[dsInfo.m_index];
                        if (ctrl.GetState() != SiteMatrixVideoViewCtrl.State.DraggingEmpty
                           && ctrl.GetState() != SiteMatrixVideoViewCtrl.State.DraggingSelectedSite)
                        {
                            if (ctrl.GetState() == SiteMatrixVideoViewCtrl.State.Empty
                                || ctrl.GetState() == SiteMatrixVideoViewCtrl.State.SelectedEmpty
                                || ctrl.GetState() == SiteMatrixVideoViewCtrl.State.DraggingEmpty)
                            {
                                ctrl.SetState(SiteMatrixVideoViewCtrl.State.DraggingEmpty);
                            }
                            else
                            {
                                ctrl.SetState(SiteMatrixVideoViewCtrl.State.DraggingSelectedSite);
                            }
                        }
                    }

                    // The hovered target switches to its selected variant; other states are left
                    // unchanged.
                    if (targetCtrl.GetState() == SiteMatrixVideoViewCtrl.State.Empty)
                    {
                        targetCtrl.SetState(SiteMatrixVideoViewCtrl.State.SelectedEmpty);
                    }
                    else if (targetCtrl.GetState() == SiteMatrixVideoViewCtrl.State.HasSite)
                    {
                        targetCtrl.SetState(SiteMatrixVideoViewCtrl.State.SelectedSite);
                    }
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        } // end of m_videoViewCtrlList_OnDragOverEvent

        /// <summary>
        /// Clears the drag candidate and all drop highlights except the dragging marks, then
        /// empties the message line.
        /// </summary>
        private void m_videoViewCtrlList_OnDragLeaveEvent(object sender, EventArgs e)
        {
            m_dragSource = null;
            m_dragSourceInfo = null;

            videoViewPanelFrame.BackColor = SystemColors.Control;
            for (int i = 0; i < m_videoViewCtrlList.Length; i++)
            {
                SiteMatrixVideoViewCtrl ctrl = m_videoViewCtrlList[i];
                // Controls in a dragging state keep it, so the picked-up slot stays marked.
                if(ctrl.GetState() != SiteMatrixVideoViewCtrl.State.DraggingSelectedSite && ctrl.GetState() != SiteMatrixVideoViewCtrl.State.DraggingEmpty)
                {
                    ctrl.AutoSetState();
                }
            }
            OnShowMessageEvent.Invoke("");
        } // end of m_videoViewCtrlList_OnDragLeaveEvent

        /// <summary>
        /// Counts ONVIF sites in the associated layouts of one PC's enabled monitors. Each slot
        /// counts, so a site in two slots counts twice.
        /// </summary>
        private int GetNumOfONVIFSiteHasBeenConnectedInAllMonitorOfSpecifiedPc(int pcIndex)
        {
            int counter = 0;
            // Nothing in this control calls this method.
            if (m_tableSiteMatrix != null && m_tableSiteMatrix[pcIndex] != null)
            {
                for (int i = 0; i < m_tableSiteMatrix[pcIndex].MView.Length; i++)
                {
                    if (m_tableSiteMatrix[pcIndex].MEnabled[i])
                    {
                        VideoView videoView = m_tableSiteMatrix[pcIndex].MView[i].AssociatedVideoView;
                        for (int j = 0; j < videoView.Count; j++)
                        {
                            if (!string.IsNullOrEmpty(videoView.VideoPanels[j].SiteID) &&
                                m_siteTreeViewManager.GetIsONVIFSite(videoView.VideoPanels[j].SiteID))
                            {
                                counter++;
                            }
                        }
                    }
                }
            }
            return counter;
        } // end of GetNumOfONVIFSiteHasBeenConnectedInAllMonitorOfSpecifiedPc

        /// <summary>
        /// The first slot from index on that a dropped camera may take: an occupied slot, or an
        /// empty one while the PC has free connections left; videoView.Count when none is left.
        /// </summary>
        private static int NextDropSlot(VideoView videoView, int index, int freeSlot)
        {
            // Example: freeSlot 0, slot 4 empty and slot 5 occupied, start at 4 gives 5, so the
            // camera overwrites slot 5.
            while (index < videoView.Count && videoView.VideoPanels[index].SiteID == "" && freeSlot <= 0)
            {
                index++;
            }
            return index;
        }

        /// <summary>
        /// Applies a drop by payload type, in the same order as drag-over: group layout, SDK or
        /// tree string, then an inner slot swap.
        /// </summary>
        private void m_videoViewCtrlList_OnDragDropEvent(object sender, DragEventArgs e)
        {            
            // from tree
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                // Clears the yellow frame set during drag-over.
                videoViewPanelFrame.BackColor = SystemColors.Control;
                TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
                VideoViewNode groupNode = m_siteTreeViewManager.GetGroupVideoViewNodeByID(node.Tag);

                // While this flag is set, drag-over refuses further tree drops. The reply handler
                // or the watch thread clears it.
                m_isWaitingXMLForDroppedTarget = true;
                // The drop target is captured now, so the reply applies to this monitor even if
                // the selection changes in the meantime.
                m_droppedPc = m_selectedPc;
                m_droppedMon = m_selectedMon;
                Thread recvThread = new Thread(CheckXMLRecvThread);
                recvThread.Start();
                // The request is answered later; the view is replaced only when the reply handler
                // runs.
                m_ic.RequestGVideoViewFile(groupNode.ID, videoViewRecvDel);
            }
            // from SDK
            else if (e.Data.GetDataPresent(typeof(String)))
            {
                SiteMatrixVideoViewCtrl targetCtrl = (SiteMatrixVideoViewCtrl)sender;
                // Resets the back colour that was set to yellow during drag-over.
                targetCtrl.BackColor = SystemColors.ControlText;
                VideoView videoView = GetSelectedVideoView();
                int i = Convert.ToInt32(targetCtrl.Tag);
                // The string payload is either the SDK marker or a tree node key.
                string data = e.Data.GetData(typeof(String)).ToString();
                // from SDK
                if (data == "GarraRexSDK")
                {
                    // The string payload is only a marker; the site and camera come from the last
                    // NoticeSdkDragging call. An occupied target slot is overwritten.
                    VideoPanel videoPanel = videoView.VideoPanels[i];
                    videoPanel.SiteID = m_lastDraggedSdkSiteId;
                    videoPanel.CamIndex = m_lastDraggedSdkCamIndex;
                }
                // can be camera/site/group
                else
                {
                    int numOfCameraForSpecifiedGroup = 0;
                    SiteTreeViewManager.SiteNodes draggedNode = m_siteTreeViewManager.GetDraggedSiteNode(data);
                    int myIndex = i;
                    if (draggedNode.siteNodeTypes == SiteTreeViewManager.SiteNodeTypes.Cameras)
                    {
                        string siteId = string.Format("{0:D8}", draggedNode.id);
                        numOfCameraForSpecifiedGroup = m_siteTreeViewManager.GetNumOfCameraForSiteNode(siteId);
                        // Fills consecutive slots from the target, one per camera, overwriting
                        // occupied slots. Empty slots beyond the PC's remaining capacity are
                        // skipped. Filling stops at an index of -1 or at the last slot.
                        int freeSlot = MAX_NO_OF_CONNECTED_CAM_PER_PC - m_pcConnectionNo[m_selectedPc];
                        for (int j = 0; j < numOfCameraForSpecifiedGroup; j++)
                        {
                            int actualIndex = m_siteTreeViewManager.GetActualCameraIndex(siteId, j);
                            if (actualIndex == -1)
                            {
                                break;
                            }
                            // Skips empty slots that would exceed the limit; occupied slots are
                            // overwritten without using capacity.
                            myIndex = NextDropSlot(videoView, myIndex, freeSlot);
                            if (myIndex >= videoView.Count)
                            {
                                break;
                            }
                            // Only filling an empty slot uses up a free connection.
                            if (videoView.VideoPanels[myIndex].SiteID == "")
                            {
                                freeSlot--;
                            }
                            videoView.VideoPanels[myIndex].SiteID = Convert.ToString(siteId);
                            videoView.VideoPanels[myIndex].CamIndex = actualIndex;
                            myIndex++;
                            if (myIndex >= videoView.Count)
                            {
                                break;
                            }
                        }
                    }
                    else if (draggedNode.siteNodeTypes == SiteTreeViewManager.SiteNodeTypes.Sites)
                    {
                        VideoPanel videoPanel = videoView.VideoPanels[i];
                        // Site ids are padded to 8 digits, the same form used for camera drops.
                        videoPanel.SiteID = string.Format("{0:D8}", draggedNode.id);
                        // A site node places one camera, its own cameraIndex, in the target slot.
                        videoPanel.CamIndex = draggedNode.cameraIndex;
                    }
                    else if (draggedNode.siteNodeTypes == SiteTreeViewManager.SiteNodeTypes.Customers)
                    {
                        List<string> sites = null;
                        if (draggedNode.isSureRecGroup)
                        {
                            sites = m_siteTreeViewManager.GetSiteIDListOfAGroupID(draggedNode.id, false, true);
                        }
                        else
                        {
                            sites = m_siteTreeViewManager.GetSiteIDListOfAGroupID(draggedNode.id, true, false);
                        }
                        // k walks the group's sites, and i carries the next slot across sites.
                        int k = 0;
                        numOfCameraForSpecifiedGroup = 0;
                        // Group sites are placed in list order, each camera in the next slot.
                        // Empty slots beyond the PC's remaining capacity are skipped, and filling
                        // stops at the end of the view.
                        int freeSlot = MAX_NO_OF_CONNECTED_CAM_PER_PC - m_pcConnectionNo[m_selectedPc];
                        while (k < sites.Count)
                        {
                            numOfCameraForSpecifiedGroup = m_siteTreeViewManager.GetNumOfCameraForSiteNode(sites[k]);
                            for (int j = 0; j < numOfCameraForSpecifiedGroup; j++)
                            {
                                int actualIndex = m_siteTreeViewManager.GetActualCameraIndex(sites[k], j);
                                if (actualIndex == -1)
                                {
                                    break;
                                }
                                i = NextDropSlot(videoView, i, freeSlot);
                                if (i >= videoView.Count)
                                {
                                    break;
                                }
                                if (videoView.VideoPanels[i].SiteID == "")
                                {
                                    freeSlot--;
                                }
                                videoView.VideoPanels[i].SiteID = Convert.ToString(sites[k]);
                                videoView.VideoPanels[i].CamIndex = actualIndex;
                                i++;
                                if (i >= videoView.Count)
                                {
                                    break;
                                }
                            }
                            // The outer loop also stops once the layout is full.
                            if (i >= videoView.Count)
                            {
                                break;
                            }
                            k++;
                        }
                    }
                }
            }
            // from inner window
            else if (e.Data.GetDataPresent(typeof(DragSourceInfo)))
            {
                DragSourceInfo sourceInfo = (DragSourceInfo)e.Data.GetData(typeof(DragSourceInfo));
                // Swaps the panel recorded at mouse down with the target in the selected view;
                // both keep their slot positions.
                VideoPanel sourceVideoPanel = m_tableSiteMatrix[sourceInfo.m_pc].MView[sourceInfo.m_mon].AssociatedVideoView.VideoPanels[sourceInfo.m_index];
                SiteMatrixVideoViewCtrl target = (SiteMatrixVideoViewCtrl)sender;
                int targetIndex = Convert.ToInt32(target.Tag);
                // same monitor, same position
                if (sourceInfo.m_pc == m_selectedPc && sourceInfo.m_mon == m_selectedMon && sourceInfo.m_index == targetIndex)
                {
                    // Dropping a slot on itself changes nothing, and the refresh and change
                    // notification are skipped.
                    return;
                }
                VideoView targetVideoView = GetSelectedVideoView();
                // The target's values are saved first, so the swap writes both panels without
                // losing either.
                string tempSiteId = targetVideoView.VideoPanels[targetIndex].SiteID;
                int tempCamIndex = targetVideoView.VideoPanels[targetIndex].CamIndex;
                targetVideoView.VideoPanels[targetIndex].SiteID = sourceVideoPanel.SiteID;
                targetVideoView.VideoPanels[targetIndex].CamIndex = sourceVideoPanel.CamIndex;
                sourceVideoPanel.SiteID = tempSiteId;
                sourceVideoPanel.CamIndex = tempCamIndex;
            }
            // Drag state is cleared after every drop.
            m_dragSource = null;
            m_dragSourceInfo = null;

            // Every other drop, including a pending group request, refreshes the view and diffs
            // the table against the backup.
            RefreshUI();
            OnTableObjectModified(false);
            OnShowMessageEvent.Invoke("");
            Focus();
        } // end of m_videoViewCtrlList_OnDragDropEvent

        /// <summary>
        /// Toggles full screen for the double-clicked slot when it holds a site.
        /// </summary>
        private void m_videoViewCtrlList_OnMouseDoubleClickEvent(Object sender, MouseEventArgs e)
        {
            try
            {
                Control ptr = (Control)sender;
                int tag = Convert.ToInt32(ptr.Tag);
                
                if (m_tableSiteMatrix == null)
                {
                    return;
                }

                // Reads the selected monitor's table entry for the patrol flag and the full-screen
                // index.
                TableMatrixVideoView tableMatrixVideoView = m_tableSiteMatrix[m_selectedPc].MView[m_selectedMon];

                VideoView associatedVideoView;
                // The patrol layout is used only when it has been retrieved and patrol is running.
                if (tableMatrixVideoView.PatrolVideoViewRetrieveStatus.IsRetrieved()
                    && tableMatrixVideoView.IsPatrolRunning)
                {
                    associatedVideoView = tableMatrixVideoView.PatrolVideoView;
                }
                else
                {
                    associatedVideoView = GetSelectedVideoView();
                }

                // A double-click toggles full screen for occupied slots. The current full-screen
                // index sends -1 and any other slot sends its own index. Nothing is sent until the
                // current index has been retrieved.
                if (associatedVideoView.VideoPanels[tag].SiteID != "")
                {
                    int fullScreenStatus;
                    if (tableMatrixVideoView.FullScreenIndexRetrieveStatus.IsRetrieved())
                    {
                        if (tableMatrixVideoView.FullScreenIndex == tag)
                        {
                            fullScreenStatus = -1;
                        }
                        else
                        {
                            fullScreenStatus = tag;
                        }
                    }
                    else
                    {
                        return;
                    }

                    if (OnCamFullScreenStatusChangeEvent != null)
                    {
                        OnCamFullScreenStatusChangeEvent.Invoke(m_selectedPc, m_selectedMon, fullScreenStatus);
                    }
                }
            }
            catch (Exception exc)
            {
                AsyncLogWriter.logCatch(this, exc);
            }
        }

        private void m_videoViewCtrlList_OnMouseHoverEvent(object sender, EventArgs e)
        {
            SiteMatrixVideoViewCtrl ctrl = (SiteMatrixVideoViewCtrl)sender;
            // The hovered slot shows its remove button.
            ctrl.ShowRemoveButton();

            if (m_siteMatrixModel == null || m_siteMatrixModel.TableSiteMatrix == null || GetSelectedVideoView() == null)
            {
                return;
            }

            // Hides the remove buttons on the other active slots only; the loop stops after the
            // layout's slot count.
            int numOfActiveSlot = GetSelectedVideoView().Count;
            int counter = 0;
            foreach (SiteMatrixVideoViewCtrl ctrl2 in m_videoViewCtrlList)
            {
                counter++;
                if (ctrl2 != sender)
                {
                    ctrl2.HideRemoveButton();
                }

                if (counter >= numOfActiveSlot)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// A slot's remove button disconnects that slot, reporting with delay allowed.
        /// </summary>
        private void m_videoViewCtrlList_OnRemoveEvent(object sender)
        {
            Control ptr = (Control)sender;
            int tag = Convert.ToInt32(ptr.Tag);

            RemoveCamera(tag);
        }

        // SERVICE
        private void m_videoViewCtrlList_OnEventBtnClickEvent(object sender, EventArgs e)
        {
            Control ptr = (Control)sender;
            int tag = Convert.ToInt32(ptr.Tag);

            // Patrol changes which layout supplies the site id for the slot.
            MonStatus monStatus = GetMonStatus(m_selectedPc, m_selectedMon);
            string siteId = "";
            if (monStatus == MonStatus.PatrolRunning)
            {
                siteId = m_siteMatrixModel.TableSiteMatrix[m_selectedPc].MView[m_selectedMon].PatrolVideoView.VideoPanels[tag].SiteID;
            }
            else
            {
                siteId = m_siteMatrixModel.TableSiteMatrix[m_selectedPc].MView[m_selectedMon].AssociatedVideoView.VideoPanels[tag].SiteID;
            }

            // A triggered event takes precedence; a connection error is cleared only when no event
            // is flagged.
            if (m_videoViewCtrlList[tag].IsTriggered)
            {
                if (OnClearSiteEventEvent != null)
                {
                    OnClearSiteEventEvent.Invoke(m_selectedPc, m_selectedMon, tag, siteId);
                }
            }
            else if (m_videoViewCtrlList[tag].IsConnectionError)
            {
                if (OnClearSiteConnectionErrorEvent != null)
                {
                    OnClearSiteConnectionErrorEvent.Invoke(m_selectedPc, m_selectedMon, tag, siteId);
                }
            }
        } // end of m_videoViewCtrlList_OnEventBtnClickEvent
        #endregion

        #region ---- Remove button ----
        /// <summary>
        /// The owner is the slot context menu strip, whose Tag holds the slot index set at right
        /// press.
        /// </summary>
        private void DisconnectOneMenuItem_MouseEnter(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            int tag = Convert.ToInt32(((Control)menuItem.Owner).Tag);

            HighLightCamera(tag);
        }

        /// <summary>
        /// Posted to the parent with the selected monitor and the slot index.
        /// </summary>
        private void updateCamRefImageRoolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            int tag = Convert.ToInt32(((Control)menuItem.Owner).Tag);

            if (OnUpdateCamRefImageEvent != null)
                m_parent.BeginInvoke(OnUpdateCamRefImageEvent, new object[]{m_selectedPc, m_selectedMon, tag});
        }

        /// <summary>
        /// Sends -1 as the slot index to mean every camera of the selected monitor.
        /// </summary>
        private void updateAllCamRefImageRoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OnUpdateCamRefImageEvent != null)
                m_parent.BeginInvoke(OnUpdateCamRefImageEvent, new object[] { m_selectedPc, m_selectedMon, -1 });
        }

        /// <summary>
        /// Same removal path as the slot's remove button.
        /// </summary>
        private void DisconnectOneMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            int tag = Convert.ToInt32(((Control)menuItem.Owner).Tag);

            RemoveCamera(tag);
        }

        /// <summary>
        /// Highlights every slot of the clicked slot's site before the disconnect is chosen.
        /// </summary>
        private void DisconnectSiteMenuItem_MouseEnter(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            int tag = Convert.ToInt32(((Control)menuItem.Owner).Tag);

            string siteId = GetSelectedVideoView().VideoPanels[tag].SiteID;
            HighLightCameraForSite(siteId);
        }

        /// <summary>
        /// Disconnects every slot of the clicked slot's site on the selected monitor.
        /// </summary>
        private void DisconnectSiteMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            int tag = Convert.ToInt32(((Control)menuItem.Owner).Tag);

            string siteId = GetSelectedVideoView().VideoPanels[tag].SiteID;
            RemoveCameraForSite(siteId);
        }

        /// <summary>
        /// An empty site id previews disconnecting every occupied slot.
        /// </summary>
        private void DisconnectAllCamMenuItem_MouseEnter(object sender, EventArgs e)
        {
            HighLightCameraForSite("");
        }

        /// <summary>
        /// An empty site id clears every slot of the selected monitor.
        /// </summary>
        private void DisconnectAllCamMenuItem_Click(object sender, EventArgs e)
        {
            RemoveCameraForSite("");
        }

        /// <summary>
        /// Reuses the event-button handler with the clicked slot's control as sender.
        /// </summary>
        private void clearEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            int tag = Convert.ToInt32(((Control)menuItem.Owner).Tag);

            m_videoViewCtrlList_OnEventBtnClickEvent(m_videoViewCtrlList[tag], e);
        }

        /// <summary>
        /// Asks the host to show the clicked slot in the spot window.
        /// </summary>
        private void showInSpotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            int tag = Convert.ToInt32(((Control)menuItem.Owner).Tag);

            if (OnShowInSpotWindowEvent != null)
            {
                OnShowInSpotWindowEvent.Invoke(m_selectedPc, m_selectedMon, tag);
            }
        }

        /// <summary>
        /// Closing the menu undoes any highlight shown while hovering the items.
        /// </summary>
        private void videoViewCtrlContextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            UnHighLightAllCamera();
        }
        #endregion
        private void eventFlashTimer_Tick(object sender, EventArgs e)
        {
            // Only selectors of the current display mode flash, and only those flagged by
            // SyncConnectionAndEventInfo. The shared state alternates on every 500 ms tick.
            if (m_displayMode == DisplayMode.Tree)
            {
                for (int i = 0; i < m_treePcCheckBox.Length; i++)
                {
                    if (m_treePcCheckBox[i].IsShowNotification)
                    {
                        m_treePcCheckBox[i].IsFlashStatusOn = m_eventFlashTimerState;
                    }
                }

                for (int i = 0; i < m_treeMonCheckBox.Length; i++)
                {
                    if (m_treeMonCheckBox[i].IsShowNotification)
                    {
                        m_treeMonCheckBox[i].IsFlashStatusOn = m_eventFlashTimerState;
                    }
                }
            }
            else
            {
                for (int i = 0; i < MAX_NO_OF_PC; i++)
                {
                    for (int j = 0; j < MAX_NO_OF_MON; j++)
                    {
                        if (m_mapMonCheckBox[i][j].IsShowNotification)
                        {
                            m_mapMonCheckBox[i][j].IsFlashStatusOn = m_eventFlashTimerState;
                        }
                    }
                }
            }
            // Toggled once per tick after the current mode's selectors are updated, so they
            // alternate together.
            m_eventFlashTimerState = !m_eventFlashTimerState;
        }
        #endregion
    }
}
