/*
 * Hosts a matrix of monitor views next to two tree views that act as drag sources: connection
 * profiles above and sites below. User actions raised by the embedded SiteMatrixPanel are routed
 * to a SiteMatrixMVC controller, and the controller's results return through the
 * ISiteMatrixViewable callbacks into a shared SiteMatrixModel, which the panel redraws from. Model
 * updates are debounced by a 2-second timer, and the panel stays disabled until the first update
 * is applied. Spot view requests are stored under a lock and applied by a 100 ms polling timer
 * once the target monitor's video view has been retrieved; a 300 ms timer animates the status
 * text. Window geometry lives in a caller-owned WindowInfo, and closing only hides the form unless
 * CloseForm was called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VideoViewXml;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Xml.Serialization;

using GarraRex.Objects;
using ModelSync = IC.ModelSync;
using IC;
using CommonClass;
using FenriNia;
using LangTranslationLib;
using MelveTix;


namespace VV
{
    public partial class SiteMatrixForm : Form, ISiteMatrixViewable
    {
        /// <summary>
        /// Signature of the event raised after the user confirms clearing one site's connection
        /// error; it carries the site ID and the siteMATRIX ID taken from the model.
        /// </summary>
        public delegate void ClearSiteConnectionErrorEvent(string siteID, int siteMatrixID);

        /// <summary>
        /// Signature of the event raised after the user confirms clearing one site's event; it
        /// carries the site ID and the siteMATRIX ID.
        /// </summary>
        public delegate void ClearSiteEventEvent(string siteID, int siteMatrixID);

        /// <summary>
        /// Window layout state that outlives the form: the constructor keeps the caller's instance,
        /// Load applies it, minimizeBtn_Click flips its panel flag, and FormClosing writes the
        /// current geometry back into it, so the caller's object sees every change.
        /// </summary>
        public class WindowInfo
        {
            /// <summary>
            /// Default client size used when the caller's WindowInfo has never been saved.
            /// </summary>
            public System.Drawing.Size size = new System.Drawing.Size(760, 490);
            public System.Drawing.Point location;
            /// <summary>
            /// Default height of the upper (connection profile) pane of the horizontal split,
            /// applied in Load.
            /// </summary>
            public int leftPanelSplitterDistance = 178;
            /// <summary>
            /// True while the left tree column is shown at full width; when false, Load collapses
            /// the column by calling the minimize handler.
            /// </summary>
            public bool isLeftPanelMaximized = true;
            public FormWindowState windowState;
            public SiteMatrixPanel.DisplayMode displayMode;

            public WindowInfo()
            {
            }
        }

        private delegate void SetModelSyncStatusThreadSafeDelegate(bool enabled);

        public delegate void ShowSiteInSpotWindowEvent(string siteID);

        public delegate void SiteMatrixEventSoundStatusChanged(bool isTrigger);

        /// <summary>
        /// Parent control: used for the topmost toggling around dialogs and as the thread on which
        /// the clear and spot events are raised with BeginInvoke.
        /// </summary>
        private Control m_parent = null;
        private int m_groupId;
        private bool m_isAdminGroupUser;
        
        private SiteTreeViewManager m_siteTreeViewManager;

        private ImageList m_videoViewImageList;
        private ImageList m_siteImageList;

        private WindowInfo m_winInfo;

        private SiteMatrixMVC m_siteMatrixMVC;
        private SiteMatrixModel m_siteMatrixModel;
        private SiteMatrixPanel m_siteMatrixPanel;

        /// <summary>
        /// Set only by CloseForm; FormClosing cancels every close that happens while this is false,
        /// so the form is hidden rather than disposed.
        /// </summary>
        private bool m_isCloseFormManually;

        /// <summary>
        /// Base text for the animated status label; the tick handler appends a dot suffix to it.
        /// </summary>
        private string m_runningStatusMessage = "";
        /// <summary>
        /// Cycles 0 to 3 in runningStatusMessageTimer_Tick to choose the dot suffix;
        /// StopRunningStatusMessage resets it to 0.
        /// </summary>
        private int m_runningStatusMessageTimerTick;
        /// <summary>
        /// Whether the "clear spot view" link is shown next to the status text; it is true only for
        /// the spot message.
        /// </summary>
        private bool m_isShowClearForRunningStatus;

        /// <summary>
        /// Guards m_lastSpotVideoView between ChangeSpotVideoView, which may be called by other
        /// code, and the spot timer tick that consumes it.
        /// </summary>
        private object m_lockReadWriteChangeSpotVideoViewThread = new object();
        /// <summary>
        /// Latest requested spot view. Null, or a single panel with an empty site ID, means return
        /// to the view that was shown before the spot.
        /// </summary>
        private VideoView m_lastSpotVideoView = null;
        /// <summary>
        /// Clone of the monitor's view taken when the spot is first applied. It is kept across
        /// later spot changes and cleared when restored, so a restore always returns the view from
        /// before the first spot.
        /// </summary>
        private VideoView m_videoViewBeforeSpot = null;
        /// <summary>
        /// Monitor position that the current spot was applied to, remembered so a restore targets
        /// the same cell even if the model's spot position changes afterwards.
        /// </summary>
        private int m_lastSpotPc;
        private int m_lastSpotMon;

        /// <summary>
        /// Translated once, when the type is initialized, so a later language switch does not
        /// change these two status texts.
        /// </summary>
        private static string MSG_PATROL_SCHEDULER_RUNNING = LangTranslator.Translate("The monitor is running patrol schedule");
        private static string MSG_SPOT_EVENT_ACTIVE = LangTranslator.Translate("Showing spot view");

        /// <summary>
        /// Debounce timer for model updates; OnUpdateView restarts it and its tick applies the
        /// model to the panel once.
        /// </summary>
        private System.Windows.Forms.Timer m_updateViewTimer = new System.Windows.Forms.Timer();

        public event ClearSiteEventEvent OnClearSiteEventEvent;

        public event ClearSiteConnectionErrorEvent OnClearSiteConnectionErrorEvent;

        public event ShowSiteInSpotWindowEvent OnShowSiteInSpotWindowEvent;

        public event SiteMatrixMVC.AssociatedWithSpotEvent OnAssociatedWithSpotEvent;

        public event SiteMatrixEventSoundStatusChanged OnSiteMatrixEventSoundStatusChanged;

        private IC.VVInfoClient m_ic = null;

        /// <summary>
        /// Polling timer that applies a queued spot change; it is enabled by ChangeSpotVideoView
        /// and turns itself off only after the change has been applied.
        /// </summary>
        private System.Windows.Forms.Timer m_changeSpotVideoViewTimer;

        /// <summary>
        /// Spot polling period in milliseconds.
        /// </summary>
        private const int POLLING_INTERVAL = 100;
        /// <summary>
        /// Auto-hide value passed to AutoHideMessageBox for panel message boxes.
        /// </summary>
        private const int MSG_BOX_AUTO_HIDE = 5;

        /// <summary>
        /// Builds the designer controls first, then the timers, then forces the handle into
        /// existence before the custom components are created. WindowInfo is stored by reference
        /// and read later in Load. Translation runs last so that it also reaches the panel added by
        /// InitializeCustomComponent.
        /// </summary>
        public SiteMatrixForm(System.Windows.Forms.Control parent, int groupId, bool isAdminGroupUser, ref IC.VVInfoClient ic, short videoMode, System.Windows.Forms.ImageList autoViewImageList, ref WindowInfo winInfo, SiteTreeViewManager siteTreeViewManager, ImageList videoViewImageList, ImageList siteImageList)
        {
            InitializeComponent();

            m_ic = ic;

            // A 2000 ms delay: every OnUpdateView call within that window restarts the countdown,
            // so a burst of model updates causes one redraw.
            m_updateViewTimer.Interval = 2000;
            m_updateViewTimer.Tick += new EventHandler(m_updateViewTimer_Tick);
            m_updateViewTimer.Stop();

            //必須要先建立起來, 因為首次 import translation需要該畫面上的控件, 否則會破壞 resource
            CreateControl();
            CreateHandle();
            
            InitializeCustomComponent(parent, groupId, isAdminGroupUser, ref ic, videoMode, autoViewImageList, siteTreeViewManager, videoViewImageList, siteImageList);

            m_winInfo = winInfo;
            
            // The form title and then every child control are run through the translator; the
            // panel added in InitializeCustomComponent is already in Controls at this point.
            this.Text = LangTranslator.Translate(this.Text);

            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Runs once per debounce period: it stops itself, pushes the model into the panel, enables
        /// the panel (it starts disabled and FormClosing disables it again), then refreshes the
        /// reference-image button and the status text from the same model state.
        /// </summary>
        private void m_updateViewTimer_Tick(object sender, EventArgs e)
        {
            m_updateViewTimer.Stop();

            try
            {
                // The model is passed by ref, so the panel works on this form's model instance.
                m_siteMatrixPanel.UpdateTableObject(ref m_siteMatrixModel);
                m_siteMatrixPanel.Enabled = true;

                m_siteMatrixPanel.RefreshUI();
                RefreshUpdateReferenceImageBtnEnableStatus();
                RefreshRunningStatusMessage();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        #region Implement ISiteMatrixViewable members
        /// <summary>
        /// Asks the controller to re-request all data; the results arrive later through
        /// OnUpdateView.
        /// </summary>
        public void RefreshSiteMatrixInfo()
        {
            m_siteMatrixMVC.RequestAll();
        }

        /// <summary>
        /// Besides the data refresh, this asks the tree manager for the full live tree, and the
        /// answer comes back in m_siteTreeViewManager_OnGetFullLiveTreeViewReceivedEvent, which
        /// rebuilds both trees.
        /// </summary>
        public void RefreshGUI()
        {
            m_siteMatrixMVC.RequestAll();
            m_siteTreeViewManager.GetFullLiveTreeView();
        }

        public void NoticeSdkDragging(string noticeMessage)
        {
            m_siteMatrixPanel.NoticeSdkDragging(noticeMessage);
        }

        /// <summary>
        /// The group is stored here for later dialogs and is also pushed to both the controller and
        /// the panel so that all three agree.
        /// </summary>
        public void SetGroup(int groupId, bool isAdminGroupUser)
        {
            m_groupId = groupId;
            m_isAdminGroupUser = isAdminGroupUser;
            m_siteMatrixMVC.SetGroup(groupId, isAdminGroupUser);
            m_siteMatrixPanel.SetGroup(groupId, isAdminGroupUser);
        }
        public void ChangeVideoView(int pc, int mon, VideoView vv)
        {
            m_siteMatrixPanel.ChangeVideoView(pc, mon, vv);
        }

        public void ChangeVideoView(VideoView vv)
        {
            m_siteMatrixPanel.ChangeVideoView(vv);
        }

        /// <summary>
        /// Queues a spot view instead of applying it directly. The request is ignored unless the
        /// spot settings have been retrieved and a spot position (pc and mon both 0 or higher) is
        /// configured. Several calls before the next 100 ms tick keep only the last view; null
        /// queues a restore.
        /// </summary>
        public void ChangeSpotVideoView(VideoView vv)
        {
            try
            {
                if (this.m_siteMatrixModel.SiteMatrixSpotSettingInfoRetrieveStatus.IsRetrieved() && m_siteMatrixModel.SiteMatrixSpotPc >= 0 && m_siteMatrixModel.SiteMatrixSpotMon >= 0)
                {
                    lock (m_lockReadWriteChangeSpotVideoViewThread)
                    {
                        m_lastSpotVideoView = vv;
                    }
                    // Enabling the timer here defers the work to the UI thread's tick, where it
                    // can wait for the target monitor's view to be retrieved.
                    m_changeSpotVideoViewTimer.Enabled = true;
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// A null view takes the restore branch of m_changeSpotVideoViewTimer_Tick.
        /// </summary>
        public void RestoreFromSpotVideoView()
        {
            ChangeSpotVideoView(null);
        }

        /// <summary>
        /// For each enabled monitor of each siteMATRIX whose video view has been retrieved, finds
        /// the first panel whose site has a non-Normal highest event status in that matrix and asks
        /// the client to clear it. The break limits this to one clear call per monitor. Example: 2
        /// matrices with 4 enabled monitors each, 3 of which show an eventful site, gives 3 clear
        /// calls and 3 user-operation log entries.
        /// </summary>
        public void ClearAllEventsInSiteMatrix()
        {
            try
            {
                if (m_siteMatrixModel.TableSiteMatrix != null)
                {
                    for (int i = 0; i < m_siteMatrixModel.TableSiteMatrix.Length; i++)
                    {
                        // MEnabled and MView are indexed together by monitor, so j addresses the
                        // same monitor in both.
                        for (int j = 0; j < m_siteMatrixModel.TableSiteMatrix[i].MEnabled.Length; j++)
                        {
                            if (m_siteMatrixModel.TableSiteMatrix[i].MEnabled[j])
                            {
                                bool isUserLog = false;

                                if (m_siteMatrixModel.TableSiteMatrix[i].MView[j].AssociatedVideoViewRetrieveStatus.IsRetrieved())
                                {
                                    VideoView vv = m_siteMatrixModel.TableSiteMatrix[i].MView[j].AssociatedVideoView;

                                    for (int k = 0; k < vv.Count; k++)
                                    {
                                        VideoPanel vp = vv.VideoPanels[k];
                                        // The status list belongs to matrix i, so the same site
                                        // can have different states in different matrices.
                                        if (m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusListRetrieveStatus.IsRetrieved() &&
                                            m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusList.ContainsKey(vp.SiteID) &&
                                            m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusList[vp.SiteID] != FenriNia.FenriNia.EventStatus.Normal)
                                        {
                                            m_ic.ClearASiteEventInASiteMatrix(m_siteMatrixModel.TableSiteMatrix[i].ID, vp.SiteID);
                                            isUserLog = true;
                                            break;
                                        }
                                    }
                                }

                                // One user-operation log entry is written per monitor where a
                                // clear was sent, not one for the whole sweep.
                                if (isUserLog)
                                {
                                    m_ic.LogUserOperation(UserOperation.ClearSiteMatrixEvent);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// Same sweep as ClearAllEventsInSiteMatrix, but it selects the first panel whose site is
        /// flagged true in that matrix's connection error list and sends a connection-error clear,
        /// with at most one clear and one log entry per monitor.
        /// </summary>
        public void ClearAllConnectionErrorsInSiteMatrix()
        {
            try
            {
                if (m_siteMatrixModel.TableSiteMatrix != null)
                {
                    for (int i = 0; i < m_siteMatrixModel.TableSiteMatrix.Length; i++)
                    {
                        for (int j = 0; j < m_siteMatrixModel.TableSiteMatrix[i].MEnabled.Length; j++)
                        {
                            if (m_siteMatrixModel.TableSiteMatrix[i].MEnabled[j])
                            {
                                bool isUserLog = false;

                                if (m_siteMatrixModel.TableSiteMatrix[i].MView[j].AssociatedVideoViewRetrieveStatus.IsRetrieved())
                                {
                                    VideoView vv = m_siteMatrixModel.TableSiteMatrix[i].MView[j].AssociatedVideoView;

                                    for (int k = 0; k < vv.Count; k++)
                                    {
                                        VideoPanel vp = vv.VideoPanels[k];
                                        if (m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusListRetrieveStatus.IsRetrieved() &&
                                            m_siteMatrixModel.TableSiteMatrix[i].ConnectionErrorStatusList.ContainsKey(vp.SiteID) &&
                                            m_siteMatrixModel.TableSiteMatrix[i].ConnectionErrorStatusList[vp.SiteID])
                                        {
                                            m_ic.ClearASiteConnectionErrorInASiteMatrix(m_siteMatrixModel.TableSiteMatrix[i].ID, vp.SiteID);
                                            isUserLog = true;
                                            break;
                                        }
                                    }
                                }

                                if (isUserLog)
                                {
                                    m_ic.LogUserOperation(UserOperation.ClearSiteMatrixConnectionError);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Sets the manual-close flag before closing so FormClosing allows the close instead of
        /// only hiding the form.
        /// </summary>
        public void CloseForm()
        {
            m_isCloseFormManually = true;
            this.Close();
        }

        #region ISiteMatrixViewable Members


        /// <summary>
        /// Stop then Start restarts the 2-second countdown even when it is already running.
        /// Example: calls at 0 ms, 500 ms and 1500 ms lead to one tick at about 3500 ms.
        /// </summary>
        public void OnUpdateView()
        {
            m_updateViewTimer.Stop();
            m_updateViewTimer.Start();
        }

        /// <summary>
        /// Can be called off the UI thread: in that case it re-posts itself with BeginInvoke on the
        /// refresh button's thread and returns at once. The refresh button is enabled only while
        /// isFinished is true, so a new full request cannot start during a sync.
        /// </summary>
        public void OnModelSyncStatusChanged(bool isFinished)
        {
            try
            {
                if (this.refreshBtn.InvokeRequired)
                {
                    this.refreshBtn.BeginInvoke(new SetModelSyncStatusThreadSafeDelegate(this.OnModelSyncStatusChanged), new object[] { isFinished });
                }
                else
                {
                    this.refreshBtn.Enabled = isFinished;
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// Clears the label text, including "Updating camera reference image..." set by the
        /// single-panel update path.
        /// </summary>
        public void OnReferenceImageBoardcasted()
        {
            lblMessage.Text = "";
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Wires the shared tree manager, the image lists, the model, the controller and the panel.
        /// Order matters: the model must exist before the controller and panel that use it, and the
        /// panel's events must be subscribed before it is added to the layout.
        /// </summary>
        private void InitializeCustomComponent(Control parent, int groupId, bool isAdminGroupUser, ref IC.VVInfoClient ic, short videoMode, ImageList autoViewImageList, SiteTreeViewManager siteTreeViewManager, ImageList videoViewImageList, ImageList siteImageList)
        {
            m_parent = parent;
            m_groupId = groupId;
            m_isAdminGroupUser = isAdminGroupUser;
            m_siteTreeViewManager = siteTreeViewManager;
            m_siteTreeViewManager.OnGetFullLiveTreeViewReceivedEvent += new SiteTreeViewManager.GetFullLiveTreeViewReceivedEvent(m_siteTreeViewManager_OnGetFullLiveTreeViewReceivedEvent);

            m_videoViewImageList = videoViewImageList;
            m_siteImageList = siteImageList;

            this.videoViewTreeView.ImageList = m_videoViewImageList;
            // The connection profile tree uses the last image in the list as its default icon;
            // with an empty list this index would be -1.
            this.videoViewTreeView.ImageIndex = m_videoViewImageList.Images.Count - 1;
            this.videoViewTreeView.SelectedImageIndex = this.videoViewTreeView.ImageIndex;
            this.videoViewTreeView.TreeViewNodeSorter = new SiteTreeViewManager.NodeSorter();

            this.siteTreeView.ImageList = m_siteImageList;
            this.siteTreeView.ImageIndex = 0;
            this.siteTreeView.SelectedImageIndex = 0;

            // Attaches to the static retry hook only when it has no handler yet, so constructing
            // further forms does not stack handlers.
            if (ModelSync.RetrieveStatus.OnRetryEvent == null)
            {
                ModelSync.RetrieveStatus.OnRetryEvent += new ModelSync.RetrieveStatus.OnRetry(RetrieveStatus_OnRetryEvent);
            }

            m_siteMatrixModel = new SiteMatrixModel();
            // The controller receives this form as its view, so its results come back through the
            // ISiteMatrixViewable methods above.
            m_siteMatrixMVC = new SiteMatrixMVC(parent, this, this.m_siteMatrixModel, groupId, ref ic, siteTreeViewManager);
            m_siteMatrixMVC.OnAssociatedWithSpotEvent += new SiteMatrixMVC.AssociatedWithSpotEvent(m_siteMatrixMVC_OnAssociatedWithSpotEvent);

            m_siteMatrixPanel = new SiteMatrixPanel(this, groupId, ref ic, autoViewImageList, siteTreeViewManager);
            m_siteMatrixPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_siteMatrixPanel.Location = new System.Drawing.Point(0, 0);
            m_siteMatrixPanel.Name = "siteMatrixPanel1";
            m_siteMatrixPanel.Size = new System.Drawing.Size(533, 380);
            m_siteMatrixPanel.TabIndex = 0;
            // Disabled until the first debounced update has filled it from the model.
            m_siteMatrixPanel.Enabled = false;
            m_siteMatrixPanel.OnTableObjectPcModifiedEvent += new SiteMatrixPanel.TableObjectPcModifiedEvent(m_siteMatrixPanel_OnTableObjectPcModifiedEvent);
            m_siteMatrixPanel.OnTableObjectMonModifiedEvent += new SiteMatrixPanel.TableObjectMonModifiedEvent(m_siteMatrixPanel_OnTableObjectMonModifiedEvent);
            m_siteMatrixPanel.OnSelectMonEvent += new SiteMatrixPanel.SelectMonEvent(this.m_siteMatrixPanel_OnSelectMonEvent);
            m_siteMatrixPanel.OnVideoQualityChanged += new SiteMatrixPanel.VideoQualityChanged(this.m_siteMatrixPanel_OnVideoQualityChanged);
            m_siteMatrixPanel.OnPatrolButtonClick += new SiteMatrixPanel.PatrolButtonClick(this.m_siteMatrixPanel_OnPatrolButtonClick);
            m_siteMatrixPanel.OnAssociateWithSpotEvent += new SiteMatrixPanel.AssociateWithSpotEvent(this.m_siteMatrixPanel_OnAssociateWithSpotEvent);
            m_siteMatrixPanel.OnCamFullScreenStatusChangeEvent += new SiteMatrixPanel.CamFullScreenStatusChangeEvent(this.m_siteMatrixPanel_OnCamFullScreenStatusChangeEvent);
            m_siteMatrixPanel.OnNoOfConnectionChangedEvent += new SiteMatrixPanel.NoOfConnectionChangedEvent(this.m_siteMatrixPanel_OnNoOfConnectionChangedEvent);
            m_siteMatrixPanel.OnErrorStatusChangedEvent += new SiteMatrixPanel.ErrorStatusChangedEvent(this.m_siteMatrixPanel_OnErrorStatusChangedEvent);
            m_siteMatrixPanel.OnShowMessageEvent += new SiteMatrixPanel.ShowMessageEvent(this.m_siteMatrixPanel_OnShowMessageEvent);
            m_siteMatrixPanel.OnShowMessageBoxEvent += new SiteMatrixPanel.ShowMessageBoxEvent(this.m_siteMatrixPanel_OnShowMessageBoxEvent);
            m_siteMatrixPanel.OnShowInSpotWindowEvent += new SiteMatrixPanel.ShowInSpotWindowEvent(this.m_siteMatrixPanel_OnShowInSpotWindowEvent);
            m_siteMatrixPanel.OnClearSiteEventEvent += new SiteMatrixPanel.ClearSiteEventEvent(this.m_siteMatrixPanel_OnClearSiteEventEvent);
            m_siteMatrixPanel.OnClearSiteConnectionErrorEvent += new SiteMatrixPanel.ClearSiteConnectionErrorEvent(this.m_siteMatrixPanel_OnClearSiteConnectionErrorEvent);
            m_siteMatrixPanel.OnUpdateCamRefImageEvent += new SiteMatrixPanel.UpdateCamRefImageEvent(m_siteMatrixPanel_OnUpdateCamRefImageEvent);

            // Column 1 of the data layout is the percentage column, so the panel takes all the
            // width left over by the tree column.
            this.dataTableLayoutPanel.Controls.Add(m_siteMatrixPanel, 1, 0);

            // Created here but not enabled; only ChangeSpotVideoView starts it.
            m_changeSpotVideoViewTimer = new System.Windows.Forms.Timer();
            m_changeSpotVideoViewTimer.Interval = POLLING_INTERVAL;
            m_changeSpotVideoViewTimer.Tick += new EventHandler(m_changeSpotVideoViewTimer_Tick);
        }

        /// <summary>
        /// Sets the text and link flag that the next 300 ms tick shows. The tick counter is not
        /// reset here, so the dot animation continues from where it was.
        /// </summary>
        private void StartRunningStatusMessage(string msg, bool isShowClear)
        {
            runningStatusMessageTimer.Enabled = true;
            m_runningStatusMessage = msg;
            m_isShowClearForRunningStatus = isShowClear;
        }

        /// <summary>
        /// Fully resets the status area right away: counter, timer, text, label and clear-spot
        /// link.
        /// </summary>
        private void StopRunningStatusMessage()
        {
            m_runningStatusMessageTimerTick = 0;
            this.runningStatusMessageTimer.Enabled = false;
            m_runningStatusMessage = "";
            this.lblMessage.Text = "";
            m_isShowClearForRunningStatus = false;
            this.linkClearSpotView.Visible = false;
        }

        /// <summary>
        /// Enables "update all reference images" only when the selected monitor's view is retrieved
        /// and at least one of its panels has a site assigned. While the model has no table, the
        /// button keeps its current state. Both indexes are bounds-checked before use.
        /// </summary>
        private void RefreshUpdateReferenceImageBtnEnableStatus()
        {
            try
            {
                if (m_siteMatrixModel.TableSiteMatrix == null)
                {
                    return;
                }
                int currentSelectedPc = m_siteMatrixPanel.GetSelectedPc();
                int currentSelectedMon = m_siteMatrixPanel.GetSelectedMon();
                bool isEnabled = false;
                if (currentSelectedPc < m_siteMatrixModel.TableSiteMatrix.Length && currentSelectedMon < m_siteMatrixModel.TableSiteMatrix[currentSelectedPc].MView.Length)
                {
                    if (m_siteMatrixModel.TableSiteMatrix[currentSelectedPc].MView[currentSelectedMon].AssociatedVideoViewRetrieveStatus.IsRetrieved())
                    {
                        VideoView vv = m_siteMatrixModel.TableSiteMatrix[currentSelectedPc].MView[currentSelectedMon].AssociatedVideoView;
                        for (int i = 0; i < vv.Count; i++)
                        {
                            if (vv.VideoPanels[i].SiteID != "")
                            {
                                isEnabled = true;
                            }
                        }
                    }
                }
                this.updateAllReferenceImageBtn.Enabled = isEnabled;
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }


        /// <summary>
        /// Chooses the status text for the selected monitor. A running spot on that exact cell wins
        /// and shows the clear link. Otherwise a running patrol on the cell shows the patrol text
        /// without the link, and anything else clears the status area.
        /// </summary>
        private void RefreshRunningStatusMessage()
        {
            try
            {
                int currentSelectedPc = m_siteMatrixPanel.GetSelectedPc();
                int currentSelectedMon = m_siteMatrixPanel.GetSelectedMon();

                if (m_siteMatrixModel.IsSpotRunning && m_siteMatrixModel.SiteMatrixSpotPc == currentSelectedPc && m_siteMatrixModel.SiteMatrixSpotMon == currentSelectedMon)
                {
                    StartRunningStatusMessage(MSG_SPOT_EVENT_ACTIVE, true);
                }
                else if (m_siteMatrixModel.TableSiteMatrix != null && m_siteMatrixModel.TableSiteMatrix.Length > currentSelectedPc &&
                            m_siteMatrixModel.TableSiteMatrix[currentSelectedPc].MView[currentSelectedMon].PatrolVideoViewRetrieveStatus.IsRetrieved() &&
                            m_siteMatrixModel.TableSiteMatrix[currentSelectedPc].MView[currentSelectedMon].IsPatrolRunning)
                {
                    StartRunningStatusMessage(MSG_PATROL_SCHEDULER_RUNNING, false);
                }
                else
                {
                    StopRunningStatusMessage();
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// Switches topmost off for the parent's windows before a modal dialog and back on
        /// afterwards; each dialog in this class calls it with false before showing and true after
        /// closing. Parents that do not implement ITopMostControllable are left untouched.
        /// </summary>
        private void SetParentTopMostStatus(bool isEnableTopMost)
        {
            try
            {
                if (m_parent is ITopMostControllable)
                {
                    if (isEnableTopMost)
                    {
                        ((ITopMostControllable)m_parent).EnableAllTopMost();
                    }
                    else
                    {
                        ((ITopMostControllable)m_parent).DisableAllTopMost();
                    }
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// Requests a reference picture update for every panel with a site in the monitor currently
        /// selected in the panel. The pc and mon given by a caller are not used; the selection is
        /// read here.
        /// </summary>
        private void UpdateAllReferenceImage()
        {
            try
            {
                if (m_siteMatrixModel.TableSiteMatrix != null)
                {
                    int currentSelectedPc = m_siteMatrixPanel.GetSelectedPc();
                    int currentSelectedMon = m_siteMatrixPanel.GetSelectedMon();
                    if (m_siteMatrixModel.TableSiteMatrix[currentSelectedPc].MView[currentSelectedMon].AssociatedVideoViewRetrieveStatus.IsRetrieved())
                    {
                        VideoView vv = m_siteMatrixModel.TableSiteMatrix[currentSelectedPc].MView[currentSelectedMon].AssociatedVideoView;
                        for (int i = 0; i < vv.Count; i++)
                        {
                            if (vv.VideoPanels[i].SiteID != "")
                            {
                                m_siteMatrixMVC.UpdateReferencePicture(currentSelectedPc, currentSelectedMon, i);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }
        #endregion

        #region Private - Event Hand
        /// <summary>
        /// Applies a queued spot change on the UI thread while holding the lock. It returns early,
        /// leaving the timer running, until the target monitor's video view has been retrieved, so
        /// the change is retried every 100 ms. In both branches the timer is switched off just
        /// before the change is applied.
        /// </summary>
        private void m_changeSpotVideoViewTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                lock (m_lockReadWriteChangeSpotVideoViewThread)
                {
                    if (m_siteMatrixModel.TableSiteMatrix == null)
                    {
                        return;
                    }
                    // A view with a single panel and an empty site ID counts as a restore request,
                    // the same as null.
                    if (m_lastSpotVideoView == null || (m_lastSpotVideoView.VideoPanels.Count == 1 && m_lastSpotVideoView.VideoPanels[0].SiteID == ""))
                    {
                        // Restore needs a saved view; it returns the remembered cell to its
                        // pre-spot view, clears the saved copy and has the controller restart the
                        // patrol.
                        if (m_videoViewBeforeSpot != null)
                        {
                            TableSiteMatrix tableSiteMatrix = m_siteMatrixModel.TableSiteMatrix[m_lastSpotPc];

                            TableMatrixVideoView tableMatrixVideoView = tableSiteMatrix.MView[m_lastSpotMon];
                            if (!tableMatrixVideoView.AssociatedVideoViewRetrieveStatus.IsRetrieved())
                            {
                                return;
                            }
                            m_changeSpotVideoViewTimer.Enabled = false;

                            m_siteMatrixPanel.ChangeVideoView(m_lastSpotPc, m_lastSpotMon, m_videoViewBeforeSpot);
                            m_videoViewBeforeSpot = null;
                            m_siteMatrixMVC.RestartPatrolAndStopSpotAssociation(m_lastSpotPc, m_lastSpotMon);
                        }
                    }
                    else
                    {
                        // Spot branch: the target cell comes from the model's current spot
                        // position, not from the view being applied.
                        TableSiteMatrix tableSiteMatrix = m_siteMatrixModel.TableSiteMatrix[m_siteMatrixModel.SiteMatrixSpotPc];

                        TableMatrixVideoView tableMatrixVideoView = tableSiteMatrix.MView[m_siteMatrixModel.SiteMatrixSpotMon];
                        if (!tableMatrixVideoView.AssociatedVideoViewRetrieveStatus.IsRetrieved())
                        {
                            return;
                        }
                        m_changeSpotVideoViewTimer.Enabled = false;

                        m_siteMatrixMVC.StopPatrolAndStartSpotAssociation();
                        // Only the first spot saves the original view, so a chain of spot changes
                        // still restores to what was shown before the first spot.
                        if (m_videoViewBeforeSpot == null)
                        {
                            // A clone is kept because the panel's view for this cell is replaced
                            // two lines below.
                            m_videoViewBeforeSpot = (VideoView)m_siteMatrixModel.TableSiteMatrix[m_siteMatrixModel.SiteMatrixSpotPc].MView[m_siteMatrixModel.SiteMatrixSpotMon].AssociatedVideoView.Clone();
                        }
                        m_lastSpotPc = m_siteMatrixModel.SiteMatrixSpotPc;
                        m_lastSpotMon = m_siteMatrixModel.SiteMatrixSpotMon;
                        m_siteMatrixPanel.ChangeVideoView(m_siteMatrixModel.SiteMatrixSpotPc, m_siteMatrixModel.SiteMatrixSpotMon, m_lastSpotVideoView);
                        // Selecting the spot cell makes RefreshRunningStatusMessage, called right
                        // after, find the spot on the selected cell and show the spot message.
                        m_siteMatrixPanel.SelectPc(m_siteMatrixModel.SiteMatrixSpotPc);
                        m_siteMatrixPanel.SelectMon(m_siteMatrixModel.SiteMatrixSpotMon);
                    }
                    RefreshRunningStatusMessage();
                }
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }

        }

        private void RetrieveStatus_OnRetryEvent(Type parentType, string name)
        {
        }

        /// <summary>
        /// Forwards the controller's spot-association notice to this form's subscribers, if any.
        /// </summary>
        private void m_siteMatrixMVC_OnAssociatedWithSpotEvent()
        {
            if (OnAssociatedWithSpotEvent != null)
            {
                OnAssociatedWithSpotEvent();
            }
        }

        /// <summary>
        /// Rebuilds both trees from the tree manager's data. The connection profile tree gets one
        /// root node with the group's views under it, is sorted and then expanded. The site tree is
        /// rebuilt by the manager and its top-level folders are expanded. BeginUpdate and EndUpdate
        /// stop the trees from redrawing during the rebuild.
        /// </summary>
        private void m_siteTreeViewManager_OnGetFullLiveTreeViewReceivedEvent()
        {
            try
            {
                VideoViewNode[] vvNodeStyle = new VideoViewNode[VideoViewCollections.GetNumOfViewStyles()];
                for (int i = 0; i < vvNodeStyle.Length; i++)
                {
                    vvNodeStyle[i] = new VideoViewNode();
                    vvNodeStyle[i].parentID = Convert.ToString(0);
                    vvNodeStyle[i].name = ((VideoViewStyles.Style)i).ToString();
                    vvNodeStyle[i].ID = Convert.ToString(i);
                }

                videoViewTreeView.BeginUpdate();

                videoViewTreeView.Nodes.Clear();

                videoViewTreeView.Nodes.Add("All connection profiles");

                // The root is found by converting the GroupViews value to an index, so that value
                // has to match the position of the root node added just above.
                m_siteTreeViewManager.BuildTreeViewNodes(m_siteTreeViewManager.GetGroupVideoViewNodes(), videoViewTreeView.Nodes[Convert.ToInt32(SiteTreeViewManager.RootViewListTreeViewType.GroupViews)], SiteTreeViewManager.RootViewListTreeViewType.GroupViews);
                videoViewTreeView.Sort();
                videoViewTreeView.EndUpdate();

                // Expanding after EndUpdate lets the tree lay out the sorted nodes first.
                videoViewTreeView.Nodes[Convert.ToInt32(SiteTreeViewManager.RootViewListTreeViewType.GroupViews)].ExpandAll();

                siteTreeView.BeginUpdate();
                siteTreeView.Nodes.Clear();
                m_siteTreeViewManager.BuildSiteListNodes(siteTreeView);
                ExpandAllNodesInSiteFolder();
                siteTreeView.EndUpdate();
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }



        /// <summary>
        /// Pushes the whole matrix row for this pc to the controller; the isDelayAllowed flag is
        /// not passed on here, unlike the monitor variant below.
        /// </summary>
        private void m_siteMatrixPanel_OnTableObjectPcModifiedEvent(int pc, bool isDelayAllowed)
        {
            Console.WriteLine("Update : pc(" + pc +")");
            m_siteMatrixMVC.UpdateTableSiteMatrix(pc);
        }

        private void m_siteMatrixPanel_OnTableObjectMonModifiedEvent(int pc, int mon, bool isDelayAllowed)
        {
            m_siteMatrixMVC.RequestUpdateTableMatrixVideoView(pc, mon, isDelayAllowed);
        }

        /// <summary>
        /// On selection, fetches the monitor's video view if it is not loaded yet, then refreshes
        /// the reference-image button and the status text for the new selection.
        /// </summary>
        private void m_siteMatrixPanel_OnSelectMonEvent(int pc, int mon)
        {
            try
            {
                if (!m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].AssociatedVideoViewRetrieveStatus.IsRetrieved())
                {
                    m_siteMatrixMVC.RequestAssociatedVideoView(pc, mon, true);
                }
                RefreshUpdateReferenceImageBtnEnableStatus();
                RefreshRunningStatusMessage();
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }


        /// <summary>
        /// The model is updated at once so the UI reflects the change, and the whole row is then
        /// sent through the controller.
        /// </summary>
        private void m_siteMatrixPanel_OnVideoQualityChanged(object sender, int pc, VideoQuality videoQuality)
        {
            m_siteMatrixModel.TableSiteMatrix[pc].VideoQuality = videoQuality;
            m_siteMatrixMVC.UpdateTableSiteMatrix(pc);
        }

        /// <summary>
        /// Asks for confirmation according to the current patrol state. After a Yes it starts or
        /// stops the schedule and then stores the matching enabled setting, so the saved setting
        /// follows the action.
        /// </summary>
        private void m_siteMatrixPanel_OnPatrolButtonClick(int index)
        {
            try
            {
                SetParentTopMostStatus(false);
                if (m_siteMatrixModel.TableSiteMatrix[index].IsPatrolScheduleRunning)
                {
                    if (MessageBox.Show(this, LangTranslator.Translate("Stop siteMATRIX patrol scheduler?"), LangTranslator.Translate("Confirm"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        m_siteMatrixMVC.StopSiteMatrixPatrolSchedule(index);
                        m_siteMatrixMVC.UpdateSiteMatrixPatrolEnableSetting(index, false);
                    }
                }
                else
                {
                    if (MessageBox.Show(this, LangTranslator.Translate("Start siteMATRIX patrol scheduler?"), LangTranslator.Translate("Confirm"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        m_siteMatrixMVC.StartSiteMatrixPatrolSchedule(index);
                        m_siteMatrixMVC.UpdateSiteMatrixPatrolEnableSetting(index, true);
                    }
                }
                SetParentTopMostStatus(true);
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }


        /// <summary>
        /// Opens the spot setting dialog for one monitor, seeded with the groups already associated
        /// with it, each marked as associated. On OK every entry in the dictionary becomes an add
        /// or a delete call, so entries the dialog unmarks are removed. A group ID listed twice
        /// would make Dictionary.Add throw, which the catch logs.
        /// </summary>
        private void m_siteMatrixPanel_OnAssociateWithSpotEvent(int pc, int mon, bool isAssociateWithSpot)
        {
            try
            {
                TableSiteMatrix tableSiteMatrix = m_siteMatrixModel.TableSiteMatrix[pc];

                TableMatrixVideoView tableMatrixVideoView = tableSiteMatrix.MView[mon];

                int siteMatrixID = tableSiteMatrix.ID;
                int siteMatrixMonID = tableMatrixVideoView.Node_ID;


                List<int> groupIds = m_siteMatrixModel.SiteMatrixSpotAssociationGroupId[pc][mon];
                Dictionary<int, SiteMatrixSpotSettingForm.SpotAssoInfo> spotAssoInfos = new Dictionary<int, SiteMatrixSpotSettingForm.SpotAssoInfo>();
                foreach (int groupId in groupIds)
                {
                    spotAssoInfos.Add(groupId, new SiteMatrixSpotSettingForm.SpotAssoInfo(groupId, "", true));
                }

                // The dictionary is handed to the dialog and read back after it closes; the dialog
                // works on this same instance.
                using (SiteMatrixSpotSettingForm frm = new SiteMatrixSpotSettingForm(ref m_ic, m_groupId, m_isAdminGroupUser, tableSiteMatrix.Name, tableSiteMatrix.MName[mon], spotAssoInfos))
                {
                    SetParentTopMostStatus(false);
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        foreach (SiteMatrixSpotSettingForm.SpotAssoInfo spotAssoInfo in spotAssoInfos.Values)
                        {
                            if (spotAssoInfo.m_groupIsAsso)
                            {
                                m_siteMatrixMVC.AddSiteMatrixSpotSetting(siteMatrixID, siteMatrixMonID, spotAssoInfo.m_groupId);
                            }
                            else
                            {
                                m_siteMatrixMVC.DeleteSiteMatrixSpotSetting(siteMatrixID, siteMatrixMonID, spotAssoInfo.m_groupId);
                            }
                        }
                    }
                    SetParentTopMostStatus(true);
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// A fullScreenIndex of -1 means leave full screen; any other value is the panel index to
        /// show full screen.
        /// </summary>
        private void m_siteMatrixPanel_OnCamFullScreenStatusChangeEvent(int pc, int mon, int fullScreenIndex)
        {
            try
            {
                if (fullScreenIndex == -1)
                {
                    m_siteMatrixMVC.RestoreFullScreenMode(pc, mon);
                }
                else
                {
                    m_siteMatrixMVC.SetFullScreenMode(pc, mon, fullScreenIndex);
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// Example: 3 connections give "siteMATRIX (Connected : 3)" before the pieces are
        /// translated.
        /// </summary>
        private void m_siteMatrixPanel_OnNoOfConnectionChangedEvent(int noOfConnection)
        {
            this.Text = LangTranslator.Translate("siteMATRIX") + " (" + LangTranslator.Translate("Connected") + " : " + noOfConnection + ")";
        }

        /// <summary>
        /// Re-raises the panel's error state as the sound-status event, with true while an error is
        /// present.
        /// </summary>
        private void m_siteMatrixPanel_OnErrorStatusChangedEvent(bool hasError)
        {
            if (OnSiteMatrixEventSoundStatusChanged != null)
            {
                OnSiteMatrixEventSoundStatusChanged(hasError);
            }
        }

        /// <summary>
        /// Only calls made on the UI thread update the label; calls from other threads are dropped
        /// without a message.
        /// </summary>
        private void m_siteMatrixPanel_OnShowMessageEvent(string message)
        {
            if (!this.InvokeRequired)
            {
                lblMessage.Text = LangTranslator.Translate(message);
            }
        }

        /// <summary>
        /// Shows the panel's message in an auto-hiding dialog placed using this form's location and
        /// size, with topmost switched off while it is open.
        /// </summary>
        private void m_siteMatrixPanel_OnShowMessageBoxEvent(string title, string message)
        {
            SetParentTopMostStatus(false);
            AutoHideMessageBox frmMsg = new AutoHideMessageBox(this.Location, this.Size, LangTranslator.Translate(title), LangTranslator.Translate(message), MSG_BOX_AUTO_HIDE, false);
            frmMsg.ShowDialog(this);
            SetParentTopMostStatus(true);
        }

        /// <summary>
        /// Runs only when someone subscribes and a site ID is given. After a Yes it raises the
        /// event on the parent's thread with BeginInvoke, passing the matrix ID looked up from pc,
        /// so the handler runs after this method returns.
        /// </summary>
        private void m_siteMatrixPanel_OnClearSiteEventEvent(int pc, int mon, int panelIndex, string siteId)
        {
            try
            {
                if (OnClearSiteEventEvent != null && siteId != null)
                {
                    SetParentTopMostStatus(false);
                    if (MessageBox.Show(LangTranslator.Translate("Are you sure to clear the site event?"), LangTranslator.Translate("Clear event"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        m_parent.BeginInvoke(OnClearSiteEventEvent, new object[] { siteId, m_siteMatrixModel.TableSiteMatrix[pc].ID });
                    }
                    SetParentTopMostStatus(true);
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// Same confirm-then-BeginInvoke flow as the site event clear, for connection errors.
        /// </summary>
        private void m_siteMatrixPanel_OnClearSiteConnectionErrorEvent(int pc, int mon, int panelIndex, string siteId)
        {
            try
            {
                if (OnClearSiteConnectionErrorEvent != null && siteId != null)
                {
                    SetParentTopMostStatus(false);
                    if (MessageBox.Show(LangTranslator.Translate("Are you sure to clear the site connection error?"), LangTranslator.Translate("Clear event"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        m_parent.BeginInvoke(OnClearSiteConnectionErrorEvent, new object[] { siteId, m_siteMatrixModel.TableSiteMatrix[pc].ID });
                    }
                    SetParentTopMostStatus(true);
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// Resolves the site ID from the monitor's associated view and the panel index, then raises
        /// the event asynchronously on the parent's thread.
        /// </summary>
        private void m_siteMatrixPanel_OnShowInSpotWindowEvent(int pc, int mon, int panelIndex)
        {
            if (OnShowSiteInSpotWindowEvent != null)
            {
                string siteId = m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].AssociatedVideoView.VideoPanels[panelIndex].SiteID;
                if (siteId != null)
                {
                    m_parent.BeginInvoke(OnShowSiteInSpotWindowEvent, new object[] { siteId });
                }
            }
        }

        /// <summary>
        /// A panel index of 0 or more updates one panel and shows a progress text that
        /// OnReferenceImageBoardcasted later clears; a negative index updates every panel of the
        /// currently selected monitor.
        /// </summary>
        private void m_siteMatrixPanel_OnUpdateCamRefImageEvent(int selectedPc, int selectedMon, int panelIndex)
        {
            if (panelIndex >= 0)
            {
                m_siteMatrixPanel_OnShowMessageEvent("Updating camera reference image...");
                m_siteMatrixMVC.UpdateReferencePicture(selectedPc, selectedMon, panelIndex);
            }
            else
            {
                UpdateAllReferenceImage();
            }
        }

        /// <summary>
        /// Every 300 ms it appends a four-character suffix so the label keeps the same width: tick
        /// 0 gives "    ", 1 gives " .  ", 2 gives " .. " and 3 gives " ...". The counter then
        /// wraps to 0, so one cycle takes 1.2 seconds. Link visibility is refreshed on each tick.
        /// </summary>
        private void runningStatusMessageTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (m_runningStatusMessageTimerTick == 4)
                {
                    m_runningStatusMessageTimerTick = 0;
                }
                string point = "";
                if (m_runningStatusMessageTimerTick == 0)
                {
                    point = "    ";
                }
                else if (m_runningStatusMessageTimerTick == 1)
                {
                    point = " .  ";
                }
                else if (m_runningStatusMessageTimerTick == 2)
                {
                    point = " .. ";
                }
                else if (m_runningStatusMessageTimerTick == 3)
                {
                    point = " ...";
                }
                m_runningStatusMessageTimerTick++;
                lblMessage.Text = m_runningStatusMessage + point;
                linkClearSpotView.Visible = m_isShowClearForRunningStatus;
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }

        }

        /// <summary>
        /// A Yes queues a restore through the spot timer, the same path as
        /// RestoreFromSpotVideoView.
        /// </summary>
        private void linkClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetParentTopMostStatus(false);
            if (MessageBox.Show(LangTranslator.Translate("Clear spot view?"), LangTranslator.Translate("Confirm"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ChangeSpotVideoView(null);
            }
            SetParentTopMostStatus(true);
        }


        /// <summary>
        /// Applies the saved WindowInfo once the form loads. A collapsed left column is reproduced
        /// by calling the minimize click handler, which also flips the saved flag.
        /// </summary>
        private void SiteMatrixForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.Size = m_winInfo.size;
                this.Location = m_winInfo.location;
                this.WindowState = m_winInfo.windowState;
                this.splitContainer.SplitterDistance = m_winInfo.leftPanelSplitterDistance;
                this.m_siteMatrixPanel.SetDisplayMode(m_winInfo.displayMode);

                if (!m_winInfo.isLeftPanelMaximized)
                {
                    this.minimizeBtn_Click(minimizeTreeBtn, e);
                }
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }
        }

        /// <summary>
        /// Runs on every close attempt. It disables and closes the panel and saves the layout into
        /// WindowInfo, then hides the form. Size and location are saved only when not maximized, so
        /// the normal bounds survive. Unless CloseForm was used, the close is cancelled and the
        /// form stays alive hidden; otherwise it waits up to 5000 ms for the controller to finish.
        /// </summary>
        private void SiteMatrixForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                m_siteMatrixPanel.Enabled = false;
                m_siteMatrixPanel.CloseSiteMatrixPanel();

                if (this.WindowState != FormWindowState.Maximized)
                {
                    m_winInfo.size = this.Size;
                    m_winInfo.location = this.Location;
                }
                m_winInfo.windowState = this.WindowState;
                m_winInfo.leftPanelSplitterDistance = this.splitContainer.SplitterDistance;
                m_winInfo.displayMode = m_siteMatrixPanel.GetDisplayMode();

                this.Visible = false;

                if (!m_isCloseFormManually)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                    m_siteMatrixMVC.Join(5 * 1000);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Showing the form again starts a debounced update, which re-enables the panel that
        /// FormClosing disabled.
        /// </summary>
        private void SiteMatrixForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                OnUpdateView();
            }
        }

        private void refreshBtn_Click(object sender, EventArgs e)
        {
            m_siteMatrixMVC.RequestAll();
        }

        /// <summary>
        /// Goes through FormClosing, so this only hides the form unless CloseForm was used earlier.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void showAllIdentityBtn_Click(object sender, EventArgs e)
        {
            m_ic.ShowMonitorIdentityInSiteMatrix(0);
        }

        private void updateAllReferenceImageBtn_Click(object sender, EventArgs e)
        {
            UpdateAllReferenceImage();
        }

        /// <summary>
        /// Centres the button vertically: with a panel 600 high and a button 514 high, Top becomes
        /// 43.
        /// </summary>
        private void MinimizePanel_Resize(object sender, EventArgs e)
        {
            this.minimizeTreeBtn.Top = (this.minimizeTreePanel.Height - this.minimizeTreeBtn.Height) / 2;
        }

        /// <summary>
        /// Toggles the tree column between 258 and 14 pixels, swapping the button image to match,
        /// flips the saved flag and then redraws the matrix panel at once so it fills the new
        /// width.
        /// </summary>
        private void minimizeBtn_Click(object sender, EventArgs e)
        {
            // Any width above 14 counts as expanded, so the first click from the designer's 258
            // collapses the column.
            if (this.dataTableLayoutPanel.ColumnStyles[0].Width > 14)
            {
                this.dataTableLayoutPanel.ColumnStyles[0].Width = 14;
                this.minimizeTreeBtn.ImageIndex = 1;
            }
            else
            {
                this.dataTableLayoutPanel.ColumnStyles[0].Width = 258;
                this.minimizeTreeBtn.ImageIndex = 0;
            }
            m_winInfo.isLeftPanelMaximized = !m_winInfo.isLeftPanelMaximized;
            this.videoViewTreeView.Focus();
            this.m_siteMatrixPanel.RefreshViewSynchroniously();
        }

        /// <summary>
        /// Hands dragging to the tree manager; the matrix panel is the expected drop target.
        /// </summary>
        private void videoViewTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            m_siteTreeViewManager.DoVideoViewDragDrop(this.videoViewTreeView, e);
        }

        private void siteTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            m_siteTreeViewManager.DoSiteDragDrop(this.siteTreeView, e);
        }

        private void searchASiteInTreeBtn_Click(object sender, EventArgs e)
        {
            ShowSearchSite();
        }

        private void expandInTreeBtn_Click(object sender, EventArgs e)
        {
            ExpandAllNodesInSiteFolder();
        }

        private void shrinkInTreeBtn_Click(object sender, EventArgs e)
        {
            CollapseAllNodesInSiteFolder();
        }

        /// <summary>
        /// Expands only the top-level folders; deeper nodes keep their state.
        /// </summary>
        private void ExpandAllNodesInSiteFolder()
        {
            for (int i = 0; i < siteTreeView.Nodes.Count; i++)
            {
                siteTreeView.Nodes[i].Expand();
            }
        }

        private void CollapseAllNodesInSiteFolder()
        {
            for (int i = 0; i < siteTreeView.Nodes.Count; i++)
            {
                siteTreeView.Nodes[i].Collapse();
            }
        }

        /// <summary>
        /// The dialog reports a chosen site through its event while it is open; the using block
        /// disposes it afterwards.
        /// </summary>
        private void ShowSearchSite()
        {
            using (SearchASiteForm frm = new SearchASiteForm(m_siteTreeViewManager.GetSiteObjs(), ""))
            {
                frm.OnSelectSiteEvent += new SearchASiteForm.SelectSiteEvent(frm_OnSelectSiteEvent);
                frm.ShowDialog(this);
            }
        }

        private void frm_OnSelectSiteEvent(object sender, string siteID)
        {
            UpdateSelectedSiteInLiveSelectionTreeView(siteID);
        }

        /// <summary>
        /// Searches the second level of the site tree, the sites inside folders, comparing IDs as
        /// integers. A non-numeric ID throws FormatException, which is caught and logged. An empty
        /// or null ID does nothing.
        /// </summary>
        private void UpdateSelectedSiteInLiveSelectionTreeView(string siteID)
        {
            try
            {
                if (!String.IsNullOrEmpty(siteID))
                {
                    for (int i = 0; i < siteTreeView.Nodes.Count; i++)
                    {
                        for (int j = 0; j < siteTreeView.Nodes[i].Nodes.Count; j++)
                        {
                            if (Convert.ToInt32(m_siteTreeViewManager.GetVideoViewID(siteTreeView.Nodes[i].Nodes[j].Tag)) == Convert.ToInt32(siteID))
                            {
                                siteTreeView.SelectedNode = siteTreeView.Nodes[i].Nodes[j];
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// Draws a yellow halo around black text: the glyph path, built at 1.4 times the font size
        /// and 2 pixels lower, is widened by a 5-pixel round-joined pen and filled yellow, and then
        /// the original path is filled black on top. For a 9-point font the path size is 12.6.
        /// </summary>
        private void DrawOutlineText(Graphics g, String text, Font font, Point p)
        {
            try
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                using (Pen p1 = new Pen(Color.Black, 5.0f))
                {
                    p1.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;

                    using (System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        gp.AddString(text, font.FontFamily,
                            (int)font.Style, (float)(font.Size * 1.4),
                            new Point(p.X, p.Y+2), StringFormat.GenericTypographic);

                        // The widen step runs on a clone because Widen changes the path in place
                        // and the untouched outline is still needed for the black fill.
                        using (System.Drawing.Drawing2D.GraphicsPath gpClone = (System.Drawing.Drawing2D.GraphicsPath)gp.Clone())
                        {
                            gpClone.Widen(p1);
                            g.FillPath(Brushes.Yellow, gpClone);
                            g.FillPath(Brushes.Black, gp);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// The trees use OwnerDrawText, so only the text is painted here: selected nodes get the
        /// outlined style and all others plain black text at the node bounds.
        /// </summary>
        private void siteTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                DrawOutlineText(e.Graphics, e.Node.Text, e.Node.TreeView.Font, e.Bounds.Location);
                return;
            }
            e.Graphics.DrawString(e.Node.Text, e.Node.TreeView.Font, Brushes.Black, e.Bounds.Location);
        }

        /// <summary>
        /// Same drawing rule as the site tree, for connection profile nodes.
        /// </summary>
        private void videoViewTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                DrawOutlineText(e.Graphics, e.Node.Text, e.Node.TreeView.Font, e.Bounds.Location);
                return;
            }
            e.Graphics.DrawString(e.Node.Text, e.Node.TreeView.Font, Brushes.Black, e.Bounds.Location);
        }

        /// <summary>
        /// Keeps the single root open but collapses each of its direct children, leaving the
        /// profile list visible with one level showing.
        /// </summary>
        private void shrinkInConnectionProfileBtn_Click(object sender, EventArgs e)
        {
            if (videoViewTreeView.Nodes.Count > 0)
            {
                videoViewTreeView.Nodes[0].Expand();
                for (int i = 0; i < videoViewTreeView.Nodes[0].Nodes.Count; i++)
                {
                    videoViewTreeView.Nodes[0].Nodes[i].Collapse();
                }
            }
        }

        /// <summary>
        /// Unlike the shrink button, this opens every level of the tree.
        /// </summary>
        private void expandInConnectionProfileBtn_Click(object sender, EventArgs e)
        {
            videoViewTreeView.ExpandAll();
        }
        #endregion

    }
}
