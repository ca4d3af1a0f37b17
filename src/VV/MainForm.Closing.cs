/*
 * Saves window placement to the per-user registry, sends full-screen menu clicks to the right
 * video view manager, sizes the rows of the collapsible side panels, runs the close sequence, and
 * handles the live view tree's menus and double-click. Closing takes two passes. FormClosing
 * cancels every close request except one made while m_isClosingApplication is already set. The
 * branches that accept an exit set that flag and call LogoutSystem instead of letting the form
 * close. Only a later FormClosing that finds the flag set lets the close through and runs
 * CloseApplicationHandle. FormClosed then destroys the analytics manager that
 * CloseApplicationHandle closed.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using System.Resources;

using RemoteController;
using IC;
using MelveTix;
using RenroVex;
using CommonClass;
using VV.PTZ;
using GarraRex.Objects;
using LangTranslationLib;
using VV.VideoAnalytics;
using com.garrarex.AnalyticMod;
using VV.VideoComment;

namespace VV
{
    public partial class MainForm
    {
        /// <summary>
        /// Writes three subkeys under Global.SETTINGS_REGISTRY_PATH: MainForm, EventServer and
        /// LiveViewGroup. CreateSubKey opens a subkey that already exists and creates it otherwise.
        /// Numbers are stored as decimal strings through ToString, so whatever reads them back has
        /// to parse them.
        /// </summary>
        private void SaveliveVideoViewPosition()
        {
            // main form, skipped while full screen hides it: under Mono with a window manager the
            // hidden form reports the manager's default bounds, not those it had
            RegistryKey mainFormConfigRegKey = Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH + Path.DirectorySeparatorChar + "MainForm");
            if (mainFormConfigRegKey != null && this.Visible)
            {
                // Location and state are skipped while minimized, so a restore does not reuse the
                // minimized position. Size is saved in any state.
                if (this.WindowState != FormWindowState.Minimized)
                {
                    // A form at X = 120, Y = 40 is written as the strings "120" and "40".
                    mainFormConfigRegKey.SetValue("Xcoordinate", this.Location.X.ToString(), RegistryValueKind.String);
                    mainFormConfigRegKey.SetValue("Ycoordinate", this.Location.Y.ToString(), RegistryValueKind.String);
                    // Stored as the enum name, such as "Normal" or "Maximized". It is never
                    // "Minimized" here because of the check above.
                    mainFormConfigRegKey.SetValue("WindowState", this.WindowState.ToString(), RegistryValueKind.String);
                }
                // Width and Height are still written while minimized, so they come from whatever
                // size the form reports in that state.
                mainFormConfigRegKey.SetValue("Width", this.Width.ToString(), RegistryValueKind.String);
                mainFormConfigRegKey.SetValue("Height", this.Height.ToString(), RegistryValueKind.String);                
            }

            // eventserver form
            RegistryKey eventFormConfigRegKey = Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH + Path.DirectorySeparatorChar + "EventServer");
            // Unlike the main form, the event server form's location and size are written whether
            // or not it is visible.
            if (eventFormConfigRegKey != null)
            {
                eventFormConfigRegKey.SetValue("Xcoordinate", this.m_eventServerForm.Location.X.ToString(), RegistryValueKind.String);
                eventFormConfigRegKey.SetValue("Ycoordinate", this.m_eventServerForm.Location.Y.ToString(), RegistryValueKind.String);
                eventFormConfigRegKey.SetValue("Height", this.m_eventServerForm.Height.ToString(), RegistryValueKind.String);
                eventFormConfigRegKey.SetValue("Width", this.m_eventServerForm.Width.ToString(), RegistryValueKind.String);
                // A hidden event server form is recorded as "Minimized" rather than its real
                // WindowState, so a hidden form is stored the same way as a minimized one.
                if (this.m_eventServerForm.Visible)
                {
                    eventFormConfigRegKey.SetValue("WindowState", this.m_eventServerForm.WindowState.ToString(), RegistryValueKind.String); 
                }
                else
                {
                    eventFormConfigRegKey.SetValue("WindowState", FormWindowState.Minimized.ToString(), RegistryValueKind.String); 
                }
            }

            // The live view group values come from the live video view manager's pop-up rather
            // than from a form, so they describe the detached video area.
            RegistryKey configRegKey = Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH + Path.DirectorySeparatorChar + "LiveViewGroup");
            if (configRegKey != null)
            {
                configRegKey.SetValue("Xcoordinate", this.m_liveVideoViewManager.GetPopUpLocation().X.ToString(), RegistryValueKind.String);
                configRegKey.SetValue("Ycoordinate", this.m_liveVideoViewManager.GetPopUpLocation().Y.ToString(), RegistryValueKind.String);
                configRegKey.SetValue("Height", this.m_liveVideoViewManager.GetPopUpSize().Height.ToString(), RegistryValueKind.String);
                configRegKey.SetValue("Width", this.m_liveVideoViewManager.GetPopUpSize().Width.ToString(), RegistryValueKind.String);
                // The display status is passed without a RegistryValueKind, unlike the other
                // values in this method, so the registry API chooses how it is stored.
                configRegKey.SetValue("WindowState", this.m_liveVideoViewManager.GetDisplayStatus());
            }
        }

        /// <summary>
        /// The position of the clicked item in its menu array picks the monitor: item i means
        /// Screen.AllScreens[i]. The loop runs over m_fullScreenToolStripMenuItem.Length and uses
        /// the same i in all four item arrays and in screens, so these must be indexed in step.
        /// </summary>
        private void m_fullScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Screen[] screens = Screen.AllScreens;
            for (int i = 0; i < m_fullScreenToolStripMenuItem.Length; i++)
            {
                // For the main menu item, the target depends on the selected tab: live or
                // playback. On any other tab the item matches but nothing happens, and the break
                // below ends the loop.
                if (m_fullScreenToolStripMenuItem[i] == (ToolStripMenuItem)sender)
                {
                    if (this.mainControlTabControl.SelectedTab == this.liveViewTabPage)
                    {
                        m_liveVideoViewManager.ShowFullScreenInSpecifiedMonitor(screens[i], true);
                        break;
                    }
                    else if (this.mainControlTabControl.SelectedTab == this.playbackViewTabPage)
                    {
                        m_playbackViewManager.ShowFullScreenInSpecifiedMonitor(screens[i], true);
                        break;
                    }
                    break;
                }
                else if (m_fullScreenInLiveContextMenuToolStripMenuItem[i] == (ToolStripMenuItem)sender)
                {
                    m_liveVideoViewManager.ShowFullScreenInSpecifiedMonitor(screens[i], true);
                    break;
                }
                else if (m_fullScreenInPlaybackContextMenuToolStripMenuItem[i] == (ToolStripMenuItem)sender)
                {
                    m_playbackViewManager.ShowFullScreenInSpecifiedMonitor(screens[i], true);
                    break;
                }
                else if (m_fullScreenInEventContextMenuToolStripMenuItem[i] == (ToolStripMenuItem)sender)
                {
                    m_eventVideoViewManager.ShowFullScreenInSpecifiedMonitor(screens[i], true);
                    break;
                }
            }
        }


        /// <summary>
        /// Sets the height of each row of the live control table from its panel's Expanded flag. An
        /// expanded panel gets its MIN_SIZE constant and a collapsed one gets
        /// DEFAULT_EXPANDABLE_PANEL_TITLE_SIZE, so only the title bar shows. Suspending layout
        /// applies all five changes in one pass. Any exception is logged and not thrown.
        /// </summary>
        private void UpdateLiveViewExpandablePanelSize()
        {
            try
            {
                this.liveControlTableLayoutPanel.SuspendLayout();
                // Rows 1 to 4 only have Height changed and keep whatever SizeType they already
                // have. Row 0 is the only row whose SizeType is switched.
                if (this.siteStatusExpandablePanelCtrl.Expanded)
                {
                    this.liveControlTableLayoutPanel.RowStyles[1].Height = MIN_SIZE_FOR_LIVE_SITE_STATUS;
                }
                else
                {
                    this.liveControlTableLayoutPanel.RowStyles[1].Height = DEFAULT_EXPANDABLE_PANEL_TITLE_SIZE;
                }
                if (this.globalEventStatusExpandablePanelCtrl.Expanded)
                {
                    this.liveControlTableLayoutPanel.RowStyles[2].Height = MIN_SIZE_FOR_LIVE_GLOBAL_EVENT_STATUS;
                }
                else
                {
                    this.liveControlTableLayoutPanel.RowStyles[2].Height = DEFAULT_EXPANDABLE_PANEL_TITLE_SIZE;
                }
                if (this.liveAudioExpandablePanelCtrl.Expanded)
                {
                    this.liveControlTableLayoutPanel.RowStyles[3].Height = MIN_SIZE_FOR_LIVE_AUDIO;
                }
                else
                {
                    this.liveControlTableLayoutPanel.RowStyles[3].Height = DEFAULT_EXPANDABLE_PANEL_TITLE_SIZE;
                }
                if (this.liveSwitchExpandablePanelCtrl.Expanded)
                {
                    this.liveControlTableLayoutPanel.RowStyles[4].Height = MIN_SIZE_FOR_LIVE_SWITCH;
                }
                else
                {
                    this.liveControlTableLayoutPanel.RowStyles[4].Height = DEFAULT_EXPANDABLE_PANEL_TITLE_SIZE;
                }
                // When expanded, the tree row becomes Percent 100, so it takes whatever height the
                // other rows leave. For example, with a 600 px panel and rows 1 to 4 all collapsed
                // to title size T, row 0 gets 600 − 4T.
                if (this.liveViewTreeExpandablePanelCtrl.Expanded)
                {
                    this.liveControlTableLayoutPanel.RowStyles[0].SizeType = SizeType.Percent;
                    this.liveControlTableLayoutPanel.RowStyles[0].Height = 100;
                }
                else
                {
                    this.liveControlTableLayoutPanel.RowStyles[0].SizeType = SizeType.Absolute;
                    this.liveControlTableLayoutPanel.RowStyles[0].Height = DEFAULT_EXPANDABLE_PANEL_TITLE_SIZE;
                }
                this.liveControlTableLayoutPanel.ResumeLayout(true);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Only row 0, the playback tree, is managed, with the same Percent 100 or title-height
        /// rule as the live tree row. Each property is assigned only when it differs, so unchanged
        /// values are not written again.
        /// </summary>
        private void UpdatePlaybackViewExpandablePanelSize()
        {
            try
            {
                this.playbackControlTableLayoutPanel.SuspendLayout();
                if (this.playbackTreeViewExpandablePanelCtrl.Expanded)
                {
                    if (this.playbackControlTableLayoutPanel.RowStyles[0].SizeType != SizeType.Percent)
                        this.playbackControlTableLayoutPanel.RowStyles[0].SizeType = SizeType.Percent;
                    if (this.playbackControlTableLayoutPanel.RowStyles[0].Height != 100)
                        this.playbackControlTableLayoutPanel.RowStyles[0].Height = 100;
                }
                else
                {
                    if (this.playbackControlTableLayoutPanel.RowStyles[0].SizeType != SizeType.Absolute)
                        this.playbackControlTableLayoutPanel.RowStyles[0].SizeType = SizeType.Absolute;
                    if (this.playbackControlTableLayoutPanel.RowStyles[0].Height != DEFAULT_EXPANDABLE_PANEL_TITLE_SIZE)
                        this.playbackControlTableLayoutPanel.RowStyles[0].Height = DEFAULT_EXPANDABLE_PANEL_TITLE_SIZE;
                }

                this.playbackControlTableLayoutPanel.ResumeLayout(true);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }


        /// <summary>
        /// Ignores isExpanded and recomputes every row from the panels' current Expanded flags, so
        /// calling it more than once gives the same layout.
        /// </summary>
        private void liveViewTreeExpandablePanelCtrl_OnExpandStatusChangedEvent(object sender, bool isExpanded)
        {
            UpdateLiveViewExpandablePanelSize();
        }


        /// <summary>
        /// The video panel is moved back from the pop-up into the live tab. The main form is made
        /// visible again, back at the bounds saved before full screen hid it, and the size handler
        /// is called directly to lay the panel out.
        /// </summary>
        private void m_liveVideoViewManager_OnPopUpFormExCloseEvent(Panel panel)
        {
            // Read before Visible is set to true below, because it is the only record of whether
            // the form was hidden and needs its saved settings reloaded.
            bool wasHidden = !this.Visible;
            // The buffered panel is hidden first, and then the returned panel is added to the tab
            // page and raised to the top of its z-order, so it is drawn above the tab's other
            // children.
            this.m_liveVideoViewManager.SetBufferedPanelVisible(false);
            this.liveViewVideoTabPage.Controls.Add(panel);
            panel.BringToFront();
            this.Refresh();
            this.Visible = true;
            // LoadFormSetting runs only when the form had been hidden, so a form that stayed
            // visible keeps its current bounds.
            if (wasHidden)
                LoadFormSetting();
            // The size handler is called with null EventArgs, so it must not read its argument.
            this.liveFaceParentPanel_SizeChanged(this, null);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after the close has gone through. The analytics manager has already had Close
            // called in CloseApplicationHandle, so Destroy comes after Close.
            m_videoAnalyticsManager.Destroy();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Signalled before any branch, so the event is set even when the close is cancelled.
            m_autoResetEventInitGUI.Set();
            // Minimize-to-taskbar branch. It runs when people counting is licensed, analytics has
            // a valid license, at least one site is enabled, and the close came neither from the
            // tray icon nor from the application's own shutdown.
            if (m_maxNumOfPeopleCountingCamAllowed > 0 && m_videoAnalyticsManager.GetSystemState() != SystemState.kNoValidLicense && m_videoAnalyticsManager.GetIsAnySiteEnabled()
                    && !m_isClosedByNotificationIcon && !m_isClosingApplication && !m_isClosingApplication)
            {
                ShowMessageEx("sureSIGHT " + LangTranslator.Translate("will be shown in the taskbar and still running."),
                        LangTranslator.Translate("Notification"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                // The close is cancelled and the form is minimized instead, so the application
                // keeps running.
                e.Cancel = true;
                // The current state is kept as an int before minimizing overwrites it.
                this.m_lastWindowsState = (int)this.WindowState;
                this.WindowState = FormWindowState.Minimized;
                // The balloon tip is shown with a timeout of 10000 ms.
                this.notifyIconMain.ShowBalloonTip(10000, "sureSIGHT", LangTranslator.Translate("Double click this icon to show the main control."), ToolTipIcon.Info);
            }
            else if (m_isClosingApplication)
            {
                // This is the only branch that lets the form close: Cancel is false and the full
                // teardown runs.
                AsyncLogWriter.logStatus(this, "Form closing,FormClosingEventArgs,CloseReason=" + e.CloseReason.ToString());
                AsyncLogWriter.logMessage(this, "Form closing,m_isClosingApplication=" + m_isClosingApplication + ",m_needToAskForDisconnectionConfirmation=" + m_needToAskForDisconnectionConfirmation);
                e.Cancel = false;
                CloseApplicationHandle();
            }
            else if (m_needToAskForDisconnectionConfirmation)
            {
                // Confirmation branch. If any analytics feature is licensed, the license is valid
                // and a site is enabled, the FormConfirmExit dialog is shown. Otherwise a plain
                // Yes/No message box is shown.
                DialogResult result = DialogResult.None;

                if ((m_maxNumOfPeopleCountingCamAllowed > 0 || m_maxNumOfIntrusionDetectionAllowed > 0
                    || m_maxNumOfLoiteringDetectionAllowed > 0 || m_maxNumOfUnattendedObjDetectionAllowed > 0)
                    && m_videoAnalyticsManager.GetSystemState() != SystemState.kNoValidLicense && m_videoAnalyticsManager.GetIsAnySiteEnabled())
                {
                    // A minimized form is set to Maximized, not to its earlier state, so the modal
                    // dialog has a visible owner.
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        this.WindowState = FormWindowState.Maximized;
                    }
                    this.BringToFront();
                    using (FormConfirmExit formConfirmExit = new FormConfirmExit(m_ic, m_isNoUserAccount))
                    {
                        result = formConfirmExit.ShowDialog(this);                        
                    }

                    // Only Cancel keeps the application open. Any other result from the dialog
                    // goes on to logout.
                    if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        // Even after the user confirms, this close request is cancelled. The flags
                        // are set so that the next FormClosing takes the m_isClosingApplication
                        // branch, and LogoutSystem starts the logout.
                        e.Cancel = true;
                        m_isClosingApplication = true;
                        m_needToAskForDisconnectionConfirmation = false;
                        m_isRedialIS = false;
                        LogoutSystem();
                    }
                }
                else
                {
                    result = ShowMessageEx(LangTranslator.Translate("Are you sure to exit") + " sureSIGHT " + Global.SOFTWARE_SUB_NAME + "?",
                        LangTranslator.Translate("Exit"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                    // Same logout path as the confirm-dialog branch, and it also logs an
                    // ExitSoftware operation after LogoutSystem.
                    if (result == DialogResult.Yes)
                    {
                        e.Cancel = true;
                        m_isClosingApplication = true;
                        m_needToAskForDisconnectionConfirmation = false;
                        m_isRedialIS = false;
                        LogoutSystem();
                        m_ic.LogUserOperation(UserOperation.ExitSoftware, string.Empty);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                // No confirmation is needed here, so this goes straight to the same logout path
                // without asking.
                e.Cancel = true;
                m_isClosingApplication = true;
                m_needToAskForDisconnectionConfirmation = false;
                m_isRedialIS = false;
                LogoutSystem();
            }
        }

        /// <summary>
        /// Tears the application down in a fixed order: timers and helper processes first, then
        /// forms and managers, then connections, then the log writer and playback SDK last. The
        /// outer catch swallows everything, so an exception in any step skips every step after it,
        /// with nothing logged.
        /// </summary>
        private void CloseApplicationHandle()
        {
            try
            {
                // UpdateWatchDogTimer(true) runs right after the timer is stopped.
                m_watchDogTimer.Stop();
                UpdateWatchDogTimer(true);

                // kill monitor process.                
                try
                {
                    // Kept in its own try so that a failed Kill, such as on a process that has
                    // already exited, does not stop the rest of the teardown.
                    if (m_monitorProcess != null)
                        m_monitorProcess.Kill();
                }
                catch { }

                // The tray icon is hidden so it does not stay in the notification area after exit.
                this.notifyIconMain.Visible = false;
                AsyncLogWriter.logStatus(this, "Close application");

                if (m_nXRUpdateManager != null)
                {
                    m_nXRUpdateManager.CloseHandle();
                }
                m_videoAnalyticsManager.Close();
                if (m_formVideoAnalyticsSetup != null)
                {
                    // The handler is unsubscribed before Dispose. Removing it with a new delegate
                    // instance works because delegates compare equal by target and method.
                    m_formVideoAnalyticsSetup.OnStatisticReportEvent -= new FormVideoAnalyticsSetup.StatisticReportEvent(setupForm_OnStatisticReportEvent);
                    m_formVideoAnalyticsSetup.Dispose();
                }
                if (m_eventServerForm != null)
                {
                    m_eventServerForm.CloseApp();
                }
                if (m_videoCommentManager != null)
                {
                    m_videoCommentManager.Close();
                }
                
                m_isClosingApplication = true;

                if (m_siteCheckManager != null)
                    m_siteCheckManager.Reset();

                // force closing, no ask question.
                if (m_sequentialTimer != null)
                    m_sequentialTimer.Stop();
                if (m_reqReferenceImageToDBTimer != null)
                    m_reqReferenceImageToDBTimer.Stop();
                if (m_playbackViewManager != null)
                    m_playbackViewManager.Close();
                disconnectAllTimer.Stop();

                // close ptz control panel
                if (m_ptzPanelfrm != null)
                    m_ptzPanelfrm.CloseForm();

                // Close NXR Status monitor dialog
                if (m_nxrStatusMonitorForm != null)
                {
                    // Each NXR form or manager is closed, disposed and then set to null, so a
                    // repeated call skips it.
                    m_nxrStatusMonitorForm.CloseForm();
                    m_nxrStatusMonitorForm.Dispose();
                    m_nxrStatusMonitorForm = null;
                }

                if (m_nxrSettingsManager != null)
                {
                    m_nxrSettingsManager.Close();
                    m_nxrSettingsManager.Dispose();
                    m_nxrSettingsManager = null;
                }

                if (m_nxrSettingsManagerForUpdate != null)
                {
                    m_nxrSettingsManagerForUpdate.Close();
                    m_nxrSettingsManagerForUpdate.Dispose();
                    m_nxrSettingsManagerForUpdate = null;
                }

                try
                {
                    // The remote-control request is in its own try, so a failure does not stop the
                    // teardown.
                    RC_request_method("Java Remote Setting Ultilties", "RealClose", new string[] { "0" });
                }
                catch { }

                if (m_patrolSchedule != null && m_patrolSchedule.IsRunning)
                    StopPatrolSchedule();
                if (m_siteMatrixForm != null)
                    m_siteMatrixForm.CloseForm();

                // The shutdown operation is logged only while connected and logged in. The UI
                // thread then blocks for one second before the connection is torn down below.
                if (m_ic != null && m_ic.IsConnected() && m_isUserLogined)
                {
                    m_ic.LogUserOperation(UserOperation.ShutdownSoftware);
                    System.Threading.Thread.Sleep(1000);
                }

                // PreClose runs before DisconnectAll on the same manager, and live connections are
                // dropped before playback connections.
                if (m_globalConnectionManager != null)
                    m_globalConnectionManager.PreClose();
                // disconnect all key frame-only connections.
                if (m_globalConnectionManager != null)
                    m_globalConnectionManager.DisconnectAll();
                if (m_playbackViewManager != null)
                    m_playbackViewManager.DisconnectAll();
                
                System.Threading.Thread.Sleep(10);

                // Any view manager whose panel is in a pop-up or full screen is moved back to the
                // main screen before it is disposed below.
                if (m_liveVideoViewManager != null && m_liveVideoViewManager.GetDisplayStatus() != PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen)
                    m_liveVideoViewManager.ShowMainScreen();
                if (m_eventVideoViewManager != null && m_eventVideoViewManager.GetDisplayStatus() != PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen)
                    m_eventVideoViewManager.ShowMainScreen();
                if (m_playbackViewManager != null && m_playbackViewManager.GetDisplayStatus() != PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen)
                    m_playbackViewManager.ShowMainScreen();

                // Connection managers are disposed before the view managers, and m_ic is
                // disconnected and disposed after both.
                if (m_liveConnectionManager != null)
                    m_liveConnectionManager.Dispose();
                if (m_eventConnectionManager != null)
                    m_eventConnectionManager.Dispose();
                if (m_dialbackConnectionManager != null)
                    m_dialbackConnectionManager.Dispose();

                if (m_liveVideoViewManager != null)
                    m_liveVideoViewManager.Dispose();
                if (m_eventVideoViewManager != null)
                    m_eventVideoViewManager.Dispose();
                
                if (m_ic != null)
                {
                    m_ic.Disconnect();
                    m_ic.Dispose();

                    // Set to null so that null checks on m_ic treat the connection as gone.
                    m_ic = null;
                }


                // log writer
                if (m_asyncLogWriterForm != null)
                {
                    // The log writer form is hidden, its writer is stopped, and then the form is
                    // closed.
                    m_asyncLogWriterForm.Visible = false;
                    m_asyncLogWriterForm.StopLogWriter();
                    m_asyncLogWriterForm.Close();
                }

                // playback SDK
                if (m_siteManagementAxGarraRex_VMS_PLAYBACK != null)
                    m_siteManagementAxGarraRex_VMS_PLAYBACK.TS_release_ctrl();
                if (m_playbackSdkContainer != null)
                    m_playbackSdkContainer.Close();
            }
            catch { }
        }

        private void liveViewListTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Ignored while a patrol schedule is running. The right-clicked node is selected first
            // so that the context menu handlers act on it, and the menu is shown only for nodes
            // that have a Tag.
            if (this.CheckPatrolScheduleIsRunning() == false && e.Button.Equals(MouseButtons.Right))
            {
                liveViewListTreeView.SelectedNode = e.Node;
                TreeNode node = e.Node;
                if (node.Tag != null)
                {
                    this.liveTreeViewContextMenuStrip.Show(System.Windows.Forms.Control.MousePosition);
                }
            }
        }

        private void addLiveTreeViewGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no selection, the first top-level node is used as the parent.
            if (this.liveViewListTreeView.SelectedNode == null)
                this.liveViewListTreeView.SelectedNode = this.liveViewListTreeView.Nodes[0];
            // Check the selected node is not a child of connection profile.
            if (m_siteTreeViewManager.IsVideoViewNode(SiteTreeViewManager.RootViewListTreeViewType.GroupViews,
                    m_siteTreeViewManager.GetVideoViewID(this.liveViewListTreeView.SelectedNode.Tag)) == true)
            {
                // Folders can only be added to a root or a folder. A node that is a GroupViews
                // video view is rejected.
                MessageBox.Show(LangTranslator.Translate("Cannot add on a connection profile"),
                                    LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Load an validate the form
                using (AddVideoViewFolderForm addlvf = new AddVideoViewFolderForm())
                {
                    SiteTreeViewManager.RootViewListTreeViewType viewType = m_siteTreeViewManager.GetTreeViewNodeViewType(this.liveViewListTreeView.SelectedNode.Tag);
                    // Get the list of node
                    if (viewType == SiteTreeViewManager.RootViewListTreeViewType.GroupViews)
                    {
                        // The existing group view nodes are given to the dialog only for
                        // GroupViews. Other view types open it without a list.
                        addlvf.SetVideoViewNodeList(m_siteTreeViewManager.GetGroupVideoViewNodes());
                    }
                    // Topmost windows are turned off around the modal dialog and turned back on
                    // after it, whatever the result.
                    DisableAllTopMost();

                    if (addlvf.ShowDialog(this) == DialogResult.OK)
                    {
                        TreeNode addInNode = this.liveViewListTreeView.SelectedNode;
                        // If it is root node
                        // Add to the final RootVideoView
                        if (m_siteTreeViewManager.IsRootNode(addInNode))
                        {
                            // For a root node the Tag is cast straight to the view type, and the
                            // parent ID is SiteTreeViewManager.RootNodeIndex as a string.
                            if (addInNode.Tag != null)
                            {
                                SiteTreeViewManager.RootViewListTreeViewType rootViewType = (SiteTreeViewManager.RootViewListTreeViewType)addInNode.Tag;
                                m_ic.LogUserOperation(UserOperation.AddVideoViewGroup);
                                m_siteTreeViewManager.MakeFolder(rootViewType, System.Convert.ToString(SiteTreeViewManager.RootNodeIndex), addlvf.GetFolderName());
                            }
                        }
                        // If it is folder
                        // Add to the wished group folder
                        else
                        {
                            // For a folder, the view type and the parent ID both come from its Tag
                            // through the tree view manager.
                            if (addInNode.Tag != null)
                            {
                                this.liveViewListTreeView.Enabled = false;
                                string VideoViewID = m_siteTreeViewManager.GetVideoViewID(addInNode.Tag);
                                SiteTreeViewManager.RootViewListTreeViewType v_viewType = m_siteTreeViewManager.GetTreeViewNodeViewType(addInNode.Tag);
                                m_ic.LogUserOperation(UserOperation.AddVideoViewGroup);
                                m_siteTreeViewManager.MakeFolder(v_viewType, VideoViewID, addlvf.GetFolderName());
                            }
                        }
                    }
                    EnableAllTopMost();
                }
            }
        }


        /// <summary>
        /// Adds a video view only under a GroupViews node. Any other selection does nothing.
        /// Exceptions are logged and not thrown.
        /// </summary>
        private void addLiveTreeViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.liveViewListTreeView.SelectedNode != null)
                {
                    SiteTreeViewManager.RootViewListTreeViewType viewType = m_siteTreeViewManager.GetTreeViewNodeViewType(this.liveViewListTreeView.SelectedNode.Tag);
                    // Load an validate the form
                    if (viewType == SiteTreeViewManager.RootViewListTreeViewType.GroupViews)
                    {
                        DisableAllTopMost();
                        // The dialog is limited by m_maxNumOfCamAllowedInLiveViewBasedOnLicense
                        // and gets both the default and the site preview image dictionaries.
                        using (AddVideoViewForm addlvf = new AddVideoViewForm(ref m_ic, this.autoViewImageList, m_maxNumOfCamAllowedInLiveViewBasedOnLicense))
                        {
                            addlvf.SetPreviewImageDictionary(this.m_camImageManager.DefaultImageDictionary, this.m_camImageManager.SiteCamImageDictionary);
                            if (addlvf.ShowDialog(this) == DialogResult.OK)
                            {
                                TreeNode addInNode = this.liveViewListTreeView.SelectedNode;

                                VideoViewXml.VideoView newVideoView = addlvf.GetNewVideoView();
                                // The selected node's ID becomes the parent of the new view,
                                // whether that node is a root or a folder.
                                string VideoViewID = m_siteTreeViewManager.GetVideoViewID(addInNode.Tag);

                                m_ic.LogUserOperation(UserOperation.AddVideoView);

                                // The shared ROI manager is attached before the view is added to
                                // the tree.
                                newVideoView.RoiManager = m_roiManager;
                                m_siteTreeViewManager.AddVideoView(SiteTreeViewManager.RootViewListTreeViewType.GroupViews, VideoViewID, newVideoView);
                            }
                        }
                        EnableAllTopMost();
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }



        /// <summary>
        /// Ignored while a patrol schedule runs. Root nodes and nodes without a Tag are skipped.
        /// </summary>
        private void liveViewListTreeView_DoubleClick(object sender, EventArgs e)
        {
            if (this.CheckPatrolScheduleIsRunning() == false)
            {
                TreeNode selectedNode = liveViewListTreeView.SelectedNode;
                if (selectedNode != null && !m_siteTreeViewManager.IsRootNode(selectedNode) && selectedNode.Tag != null)
                {
                    string videoViewID = m_siteTreeViewManager.GetVideoViewID(selectedNode.Tag);
                    SiteTreeViewManager.RootViewListTreeViewType viewType = m_siteTreeViewManager.GetTreeViewNodeViewType(selectedNode.Tag);

                    switch (viewType)
                    {
                        case SiteTreeViewManager.RootViewListTreeViewType.GroupViews:
                            {
                                // Only a GroupViews node whose ID names a video view, not a
                                // folder, requests the view. Other view types fall through to the
                                // default case and do nothing.
                                if (m_siteTreeViewManager.IsVideoViewNode(viewType, videoViewID) == true)
                                {
                                    m_siteTreeViewManager.RequestVideoView(viewType, videoViewID);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }
}
