/*
 * Handles the main window's menu, tool-bar, tree, tray and context-menu commands, and the
 * callbacks of its helper managers and forms, turning each one into calls on the shared managers:
 * m_ic, the site tree manager, the live, event, dial-back and global connection managers, and the
 * live, event and playback view managers. Most dialogs are wrapped the same way: DisableAllTopMost
 * runs before a modal ShowDialog(this) and EnableAllTopMost runs after it, so floating top-most
 * windows do not cover the dialog. Several small dialogs are built in code with NewDialogForm and
 * AddDialogButtons, and their controls are read only when ShowDialog returns OK. Callbacks that
 * can arrive off the UI thread re-post themselves with BeginInvoke before they touch any control.
 * Settings that are read only at start-up, such as the video mode or an import, are saved first
 * and then followed by RestartApplication.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonClass;
using GarraRex.Objects;
using LangTranslationLib;
using MelveTix;
using PopUpPanelCtrlEx;
using VideoViewXml;

namespace VV
{
    using com.garrarex.AnalyticMod;
    using VV.VideoAnalytics;

    /// <summary>
    /// The handlers the designer pieces wire and the helpers the other pieces call that no piece
    /// held: menu and tool-bar commands, the tray icon, the site tree, the video view context
    /// menus, and the replies of the analytics, aux port, support tool, site map and video
    /// comment helpers.
    /// </summary>
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable
    {
        #region Tray icon

        /// <summary>
        /// A double click on the tray icon and the tray menu's Show item restore the window in the
        /// same way.
        /// </summary>
        private void notifyIconMain_DoubleClick(object sender, EventArgs e)
        {
            RestoreFromTray();
        }

        private void toolStripMenuItemShow_Click(object sender, EventArgs e)
        {
            RestoreFromTray();
        }

        /// <summary>
        /// Brings the window back in the state it had when it was sent to the tray (see
        /// MainForm_FormClosing).
        /// </summary>
        private void RestoreFromTray()
        {
            // The window is made visible first, so the state change and the activation below act
            // on a shown window.
            Visible = true;
            if (WindowState == FormWindowState.Minimized)
            {
                // m_lastWindowsState holds the state the window had before it was minimized. A
                // stored Minimized falls back to Normal, so the window never reopens minimized.
                // For example, a stored Maximized restores the window maximized, and a stored
                // Minimized gives Normal.
                FormWindowState lastState = (FormWindowState)m_lastWindowsState;
                WindowState = lastState == FormWindowState.Minimized ? FormWindowState.Normal : lastState;
            }
            BringToFront();
            Activate();
        }

        /// <summary>
        /// Exit from the tray menu: the close then goes through the normal exit confirmation
        /// instead of being turned into a minimize.
        /// </summary>
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            // The flag is set before Close, so the closing handler can tell that the request came
            // from the tray menu. RestoreFromTray runs first so the exit confirmation appears over
            // a visible window.
            m_isClosedByNotificationIcon = true;
            RestoreFromTray();
            Close();
        }

        #endregion

        #region System menu

        private void systemLogoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A chosen logout never logs in again on its own.
            m_isRedialIS = false;
            LogoutSystem();
        }

        private void systemAccountManagmenetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Top-most windows are lowered for as long as the modal dialog is open and raised
            // again once it returns.
            DisableAllTopMost();
            // A new dialog is built on each click; the using block disposes it after ShowDialog
            // returns.
            using (UserAccountForm form = new UserAccountForm(m_ic, m_siteTreeViewManager, m_isNoUserAccount, m_autoLoginUserId))
            {
                form.ShowDialog(this);
            }
            EnableAllTopMost();
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableAllTopMost();
            using (SystemExportForm form = new SystemExportForm(m_ic))
            {
                // The export form receives the current sites, camera name lists and group views
                // from the tree manager before it opens.
                form.SetSiteObjs(m_siteTreeViewManager.GetSiteObjs());
                form.SetCameraNameList(m_siteTreeViewManager.GetCameraNameList());
                form.SetGroupVideoView(m_siteTreeViewManager.GetGroupVideoViewNodes());
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Only an export that ends with OK is written to the user operation log.
                    m_ic.LogUserOperation(UserOperation.SystemExport);
                }
            }
            EnableAllTopMost();
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // false selects the exported-settings source; the other import kind passes true.
            ImportSettings(false);
        }

        /// <summary>
        /// Imports sites, views, accounts and schedules exported before, or the sites of a WX-30
        /// installation. An import changes the database under every open view, so the program
        /// restarts afterwards.
        /// </summary>
        private void ImportSettings(bool isImportFromWX30)
        {
            // Stays false when the dialog is cancelled or throws, so neither the log entry nor the
            // restart happens.
            bool isImported = false;
            DisableAllTopMost();
            try
            {
                using (SystemImportForm form = new SystemImportForm(m_ic, m_siteManagementAxGarraRex_VMS_PLAYBACK, "sureSIGHTVV", m_slinkManager))
                {
                    form.SetSiteObjs(m_siteTreeViewManager.GetSiteObjs());
                    form.SetCameraNameList(m_siteTreeViewManager.GetCameraNameList());
                    form.SetGroupVideoView(m_siteTreeViewManager.GetGroupVideoViewNodes());
                    // One form serves both import kinds; this flag tells it which source to read.
                    form.IsImportFromWX30(isImportFromWX30);
                    isImported = form.ShowDialog(this) == DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            // Runs after the catch, so top-most windows come back even when the import form fails.
            EnableAllTopMost();

            if (isImported)
            {
                // The logged operation follows the import kind.
                m_ic.LogUserOperation(isImportFromWX30 ? UserOperation.ImportWX30Sites : UserOperation.SystemImport);
                ShowMessageEx(LangTranslator.Translate("Restart sureSIGHT is required to take effect."), LangTranslator.Translate("Import"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The restart happens only after the user has closed the information message.
                RestartApplication();
            }
        }

        /// <summary>
        /// Chooses how video is drawn. The SDK controls take the mode when they are created, so a
        /// change is saved and the program restarts.
        /// </summary>
        private void viewVideoModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // modes and names are parallel arrays: names[i] labels modes[i], so both arrays must
            // keep the same length and order.
            SDKContainer.VideoMode[] modes = new SDKContainer.VideoMode[] { SDKContainer.VideoMode.Direct3D_CPU_Decode, SDKContainer.VideoMode.Direct3D_HW_Decode, SDKContainer.VideoMode.Direct3D_HW_Decode_Only_On_HD, SDKContainer.VideoMode.GDI_Display };
            string[] names = new string[] { "Direct3D", "Direct3D (HW)", "Direct3D (HW, HD only)", "GDI" };

            SDKContainer.VideoMode selectedMode = m_currentVideoMode;
            DisableAllTopMost();
            // The client height grows with the number of choices. For the four modes it is 40 + 4
            // × 26 + 40 = 184 pixels, which puts the buttons at 184 − 34 = 150.
            using (Form form = NewDialogForm(LangTranslator.Translate("Video mode"), new Size(260, 40 + modes.Length * 26 + 40)))
            {
                RadioButton[] radioButtons = new RadioButton[modes.Length];
                for (int i = 0; i < modes.Length; i++)
                {
                    radioButtons[i] = new RadioButton();
                    radioButtons[i].Text = LangTranslator.Translate(names[i]);
                    // Radio buttons stack 26 pixels apart from y = 16, giving 16, 42, 68 and 94.
                    radioButtons[i].Location = new Point(20, 16 + i * 26);
                    radioButtons[i].AutoSize = true;
                    // The current mode starts checked. If it is not in the list, no button is
                    // checked and selectedMode stays unchanged unless the user picks one.
                    radioButtons[i].Checked = modes[i] == m_currentVideoMode;
                    form.Controls.Add(radioButtons[i]);
                }
                AddDialogButtons(form, "OK", form.ClientSize.Height - 34);

                // On Cancel, selectedMode keeps the current mode, so the block below does nothing.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    for (int i = 0; i < modes.Length; i++)
                    {
                        if (radioButtons[i].Checked)
                        {
                            selectedMode = modes[i];
                        }
                    }
                }
            }
            EnableAllTopMost();

            // Only a real change is saved; picking the mode already in use neither saves nor asks
            // to restart.
            if (selectedMode != m_currentVideoMode)
            {
                m_currentVideoMode = selectedMode;
                // The new mode is saved before the question, so answering No still applies it at
                // the next start.
                SaveSettings();
                if (ShowMessageEx(LangTranslator.Translate("Restart sureSIGHT is required to take effect.") + "\n" + LangTranslator.Translate("Restart now?"), LangTranslator.Translate("Video mode"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    RestartApplication();
                }
            }
        }

        /// <summary>
        /// Turns the sound of every site on or off. The item toggles itself: callers that want a
        /// given state set Checked to the opposite first.
        /// </summary>
        private void toolStripMenuItemAudio_Click(object sender, EventArgs e)
        {
            // The menu item's check state is the source of truth, and the audio control follows
            // it.
            toolStripMenuItemAudio.Checked = !toolStripMenuItemAudio.Checked;
            audioCtrl.GlobalAudioEnabled = toolStripMenuItemAudio.Checked;
            // The change is logged only when m_ic exists and a user is logged in; the setting is
            // saved either way.
            if (m_ic != null && m_isUserLogined)
            {
                m_ic.LogUserOperation(toolStripMenuItemAudio.Checked ? UserOperation.AudioOn : UserOperation.AudioOff);
            }
            SaveSettings();
        }

        private void toolStripMenuItemEventServer_Click(object sender, EventArgs e)
        {
            // A minimized form would stay minimized after Show, so it is set back to Normal first.
            if (m_eventServerForm.WindowState == FormWindowState.Minimized)
            {
                m_eventServerForm.WindowState = FormWindowState.Normal;
            }
            m_eventServerForm.Show();
            m_eventServerForm.BringToFront();
            m_eventServerForm.Activate();
        }

        private void btnBanner_Click(object sender, EventArgs e)
        {
            try
            {
                // The banner manager works in a folder under the common documents path.
                VV.WebInfo.WebBannerManager webBannerManager = new VV.WebInfo.WebBannerManager(m_commonDocumentsPath + Path.DirectorySeparatorChar + "sureSIGHTVV");
                // GetInformationThread runs on a thread-pool thread with the manager as its state,
                // which keeps the work off the UI thread.
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(GetInformationThread), webBannerManager);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// The left column resizes with the tab control; its expandable panels are laid out again.
        /// </summary>
        private void mainControlTabControl_SizeChanged(object sender, EventArgs e)
        {
            // Size changes raised before m_isGUIInitialized is set are ignored; the expandable
            // panels are laid out only after initialization.
            if (!m_isGUIInitialized)
            {
                return;
            }
            UpdateLiveViewExpandablePanelSize();
            UpdatePlaybackViewExpandablePanelSize();
        }

        #endregion

        #region siteCHECK and siteMAP

        private void siteCheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A single report form is kept and reused. It is rebuilt only when it is missing or
            // disposed, and only a rebuilt form receives the licence, schedule and alerting state
            // set here.
            if (m_siteCheckReportForm == null || m_siteCheckReportForm.IsDisposed)
            {
                m_siteCheckReportForm = new SiteCheckReportForm(m_ic, m_siteTreeViewManager);
                m_siteCheckReportForm.SetDoSiteCheckEnable(m_isSiteCheckLicenseEnabled && m_scheduledSiteCheckSettings.enabled);
                m_siteCheckReportForm.SetIsAlerting(m_siteCheckAlerting, true);
            }
            if (!m_siteCheckReportForm.Visible)
            {
                // Show(this) makes the main window the owner. A form that is already visible is
                // only brought forward.
                m_siteCheckReportForm.Show(this);
            }
            m_siteCheckReportForm.BringToFront();
            m_siteCheckReportForm.Activate();
        }

        private void siteCheckDoNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoSiteCheckManually();
        }

        /// <summary>
        /// siteMAP is a licensed function: without the licence the menu item stays disabled and
        /// nothing opens.
        /// </summary>
        private void sitemapManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!m_isSiteMapEnabled)
            {
                return;
            }

            DisableAllTopMost();
            using (VV.SiteMapCtrl.SiteMapForm form = new VV.SiteMapCtrl.SiteMapForm(m_ic, m_siteTreeViewManager, autoViewImageList, autoView64ImageList))
            {
                form.ShowDialog(this);
            }
            EnableAllTopMost();

            // After the editor closes, the viewer reloads its data so the edits appear there.
            m_siteMapViewerForm.UpdateSiteMapViewerData();
        }

        private void sitemapViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!m_isSiteMapEnabled)
            {
                return;
            }
            // Uses the long-lived m_siteMapViewerForm rather than a new dialog.
            m_siteMapViewerForm.ShowSiteMapViewerForm();
        }

        #endregion

        #region Remote site menu

        /// <summary>
        /// A site's event settings are part of its remote settings page.
        /// </summary>
        private void settingsSiteEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            remoteSiteSettingsToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The sureREC list is the recorder page of the site management form.
        /// </summary>
        private void recordingNXRListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSiteManagementForm(SITE_MANAGEMENT_SUREREC_PAGE);
        }

        /// <summary>
        /// Page of the site management form that lists the sureREC recorders; page 0 lists the
        /// sites.
        /// </summary>
        private const int SITE_MANAGEMENT_SUREREC_PAGE = 1;

        private void toolStripMenuItemVideoCommentHistory_Click(object sender, EventArgs e)
        {
            // May return null or fewer entries than there are boxes; any missing entry shows as an
            // empty box.
            string[] comments = m_videoCommentHistoryManager.GetPresetComment();
            TextBox[] textBoxes = new TextBox[VV.VideoComment.VideoCommentHistoryManager.MAX_NUM_OF_PRESET_COMMENT];

            DisableAllTopMost();
            // The height is 20 + n × 30 + 44 for n boxes, so the rows at 30-pixel steps fit above
            // the buttons placed 34 pixels from the bottom.
            using (Form form = NewDialogForm(LangTranslator.Translate("Preset video comment"), new Size(420, 20 + textBoxes.Length * 30 + 44)))
            {
                for (int i = 0; i < textBoxes.Length; i++)
                {
                    Label label = new Label();
                    label.Text = (i + 1).ToString() + ":";
                    label.AutoSize = true;
                    // The label sits 4 pixels lower than its box so their text lines up on the
                    // same 30-pixel row.
                    label.Location = new Point(12, 18 + i * 30);
                    textBoxes[i] = new TextBox();
                    textBoxes[i].Location = new Point(40, 14 + i * 30);
                    textBoxes[i].Width = 366;
                    textBoxes[i].Text = (comments != null && i < comments.Length) ? comments[i] : "";
                    form.Controls.Add(label);
                    form.Controls.Add(textBoxes[i]);
                }
                AddDialogButtons(form, "OK", form.ClientSize.Height - 34);

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    string[] newComments = new string[textBoxes.Length];
                    for (int i = 0; i < textBoxes.Length; i++)
                    {
                        // Entries are trimmed; a box that is emptied is saved as an empty string.
                        newComments[i] = textBoxes[i].Text.Trim();
                    }
                    m_videoCommentHistoryManager.SavePresetComment(newComments);
                    // The live, event and playback managers reload their preset comment menus so
                    // the new texts appear at once.
                    m_liveVideoViewManager.ReloadPresetVideoCommentGui();
                    m_eventVideoViewManager.ReloadPresetVideoCommentGui();
                    m_playbackViewManager.ReloadPresetVideoCommentGui();
                }
            }
            EnableAllTopMost();
        }

        #endregion

        #region Site tool bar

        /// <summary>
        /// The toolbar's arm button stands for the arm button, or, while the site arms by its
        /// schedule, for the arm-schedule box (as UpdateArmDisarmStatus shows it).
        /// </summary>
        private void toolStripButtonSiteArmDisarm_Click(object sender, EventArgs e)
        {
            // The target control depends on the selected site's arm mode as it is at the moment of
            // the click.
            if (m_globalConnectionManager.GetArmDisarmMode(m_connectionStatusManager.SelectedSiteID) == SDKContainer.ArmDisarmMode.Schedule)
                armScheduleStatusCheckBox_Click(sender, e);
            else
                armDisarmStatusBtn_Click(sender, e);
        }

        private void toolStripButtonSiteRec_Click(object sender, EventArgs e)
        {
            // Asks for the recording information of the site selected in the connection list.
            GetRecordingInfoDisplay(m_connectionStatusManager.SelectedSiteID);
        }

        /// <summary>
        /// The HDD status that a click on the recording status asked for: the site's recording
        /// info is asked for next, and its reply opens the start or stop prompt.
        /// </summary>
        private void m_globalConnectionManager_OnHDDStateChangedEvent(object sender, string siteID, SDKContainer.HDDStatus state)
        {
            // Acts only while a recording-info request is pending; other HDD state changes are
            // ignored here.
            if (m_requestHDDStatusState != RequestHDDStatusState.ReqForRecordingInfo)
                return;
            // The state is reset before the request is sent, so a later HDD event does not start a
            // second request.
            m_requestHDDStatusState = RequestHDDStatusState.None;
            // Marks the coming recording-info reply as one that was asked for by this display
            // path.
            m_isRequestingRecordingInfoForDisplaySettings = true;
            m_globalConnectionManager.RequestRecordingInfo(siteID);
        }

        /// <summary>
        /// The button shows while some site has an event; it opens the event list on the first
        /// site with a triggered event.
        /// </summary>
        private void toolStripButtonClearEvents_Click(object sender, EventArgs e)
        {
            // Passing the live button with a null EventArgs switches to the live view. The global
            // event and site status panels are then expanded.
            liveViewToolStripButton_Click(liveViewToolStripButton, null);
            globalEventStatusExpandablePanelCtrl.Expanded = true;
            siteStatusExpandablePanelCtrl.Expanded = true;
        }

        /// <summary>
        /// While an alarm is being triggered the events button blinks between its two images.
        /// </summary>
        private void m_flashingTimer_Tick(object sender, EventArgs e)
        {
            // The lock keeps the flag flip and the image change together against other code that
            // locks m_lockImage.
            lock (m_lockImage)
            {
                m_isFlashingImageOn = !m_isFlashingImageOn;
                // Alternates on each tick: the on state shows Warning_48x48 and the off state
                // shows warning3_48x48.
                toolStripButtonClearEvents.Image = m_isFlashingImageOn ? global::VV.Properties.Resources.Warning_48x48 : global::VV.Properties.Resources.warning3_48x48;
            }
        }

        /// <summary>
        /// Records which of the two warning images is shown; it is flipped on every timer tick.
        /// </summary>
        private bool m_isFlashingImageOn;

        private void globalEventIndicatorCtrl_OnEventStatusIconClickedEvent(object sender, GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.GlobalEventTypes globalEventType)
        {
            // Each kind of global event opens the window that lists that kind.
            switch (globalEventType)
            {
                case GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.GlobalEventTypes.SiteMatrixLost:
                case GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.GlobalEventTypes.SiteMatrixEvent:
                    siteMatrixToolStripButton_Click(this, EventArgs.Empty);
                    break;
                case GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.GlobalEventTypes.SureRecEvent:
                    sureRECStatusMonitorToolStripMenuItem_Click(this, EventArgs.Empty);
                    break;
                case GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.GlobalEventTypes.SiteCheckEvent:
                    siteCheckToolStripMenuItem_Click(this, EventArgs.Empty);
                    break;
                case GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.GlobalEventTypes.VideoAnalytic:
                    showAnalyticEventView();
                    break;
                case GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.GlobalEventTypes.CPUUsage:
                case GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.GlobalEventTypes.MemoryTooLow:
                    // Events of this computer have no site to select.
                    break;
                default:
                    // Any other event type selects, in the connection list, the site that has that
                    // event.
                    m_connectionStatusManager.SetSelectedSiteToASpecifiedEvent(globalEventType);
                    siteStatusExpandablePanelCtrl.Expanded = true;
                    break;
            }
        }

        #endregion

        #region Connection list

        private void connectionStatusClearEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens when no site is selected.
            string siteID = m_connectionStatusManager.SelectedSiteID;
            if (!string.IsNullOrEmpty(siteID))
            {
                m_globalConnectionManager.ClearEvent(siteID);
            }
        }

        /// <summary>
        /// Closes every live, event and dial-back connection of the selected site, asking first
        /// when the site has a pending event.
        /// </summary>
        private void connectionStatusDisconnectSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string siteID = m_connectionStatusManager.SelectedSiteID;
            if (string.IsNullOrEmpty(siteID))
            {
                return;
            }

            // Any status other than Normal and Triggered leads to a confirmation; any answer other
            // than Yes keeps the connections open.
            FenriNia.FenriNia.EventStatus status = m_globalConnectionManager.GetCurrentHighestEventStatusInASite(siteID);
            if (status != FenriNia.FenriNia.EventStatus.Normal && status != FenriNia.FenriNia.EventStatus.Triggered)
            {
                if (ShowMessageEx(LangTranslator.Translate("Are you sure to disconnect") + " '" + m_siteTreeViewManager.GetSiteName(siteID) + "' " + LangTranslator.Translate("when there are events triggered?"), LangTranslator.Translate("Disconnect site"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            // Events are cleared first. Then the live, event and dial-back connections close, and
            // the site's status in the tree is refreshed last.
            m_globalConnectionManager.ClearEvent(siteID);
            m_liveConnectionManager.DisconnectSiteBySiteID(siteID);
            m_eventConnectionManager.DisconnectSiteBySiteID(siteID);
            m_dialbackConnectionManager.DisconnectSiteBySiteID(siteID);
            UpdateSiteSelectionTreeViewStatus(siteID);
        }

        private void connectionStatusListView_DoubleClick(object sender, EventArgs e)
        {
            string siteID = m_connectionStatusManager.SelectedSiteID;
            if (!string.IsNullOrEmpty(siteID))
            {
                // A double click in the connection list selects the same site in the live site
                // tree.
                SetSelectedSiteInSiteSelectionTreeView(liveSiteSelectionTreeViewTreeView, siteID);
            }
        }

        #endregion

        #region Site tree

        /// <summary>
        /// A double click on a site, a camera or a sureREC group connects it in place of the
        /// current live view; code that calls this with null arguments asks the same for the
        /// selected node. A double click on an ordinary group only expands or collapses it.
        /// </summary>
        private void liveSiteSelectionTreeViewTreeView_DoubleClick(object sender, EventArgs e)
        {
            // A real double click (non-null e) connects only when
            // m_liveSiteSelectionTreeViewTreeViewDoubleClick allows it; a call with a null e
            // always goes through.
            if (e != null && !m_liveSiteSelectionTreeViewTreeViewDoubleClick)
            {
                return;
            }
            // true replaces the live view instead of adding to it.
            ConnectFromLiveSiteSelectionTreeViewTreeView(true, liveSiteSelectionTreeViewTreeView.SelectedNode);
        }

        private void liveSiteSelectionTreeViewTreeView_MouseLeave(object sender, EventArgs e)
        {
            // The hover tooltip is hidden when the pointer leaves the tree, so it does not stay
            // over other controls.
            mainToolTip.Hide(liveSiteSelectionTreeViewTreeView);
        }

        /// <summary>
        /// Shows the site's name, address and serial number over a site node.
        /// </summary>
        private void liveSiteSelectionTreeViewTreeView_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            try
            {
                // Group nodes and nodes without a tag get no tooltip.
                if (e.Node == null || e.Node.Tag == null || m_siteTreeViewManager.IsRootNode(e.Node))
                {
                    return;
                }
                string siteID = m_siteTreeViewManager.GetVideoViewID(e.Node.Tag);
                SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                if (siteObj == null)
                {
                    return;
                }
                string tipText = siteObj.Name;
                // The phone and serial lines are added only when they are set, each on its own
                // line.
                if (!string.IsNullOrEmpty(siteObj.Phone))
                {
                    tipText += "\n" + siteObj.Phone;
                }
                if (!string.IsNullOrEmpty(siteObj.Serial_Num))
                {
                    tipText += "\n" + siteObj.Serial_Num;
                }
                Point point = liveSiteSelectionTreeViewTreeView.PointToClient(Cursor.Position);
                // The tooltip is shown 16 pixels right of and below the pointer, for 5000 ms.
                mainToolTip.Show(tipText, liveSiteSelectionTreeViewTreeView, point.X + 16, point.Y + 16, 5000);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Connects what a node of the site tree stands for: every camera of the sites of a
        /// group, every camera of a site, or one camera. isDirect replaces the live view with a
        /// view sized for them; otherwise they are added to the cameras already shown. The number
        /// of cameras is limited by the licence.
        /// </summary>
        private void ConnectFromLiveSiteSelectionTreeViewTreeView(bool isDirect, TreeNode node)
        {
            try
            {
                if (node == null || node.Tag == null)
                {
                    return;
                }

                List<RequestSDKConnection> requests = new List<RequestSDKConnection>();
                // For a root node the ID is a group ID; for any other node it is a site ID.
                string nodeID = m_siteTreeViewManager.GetVideoViewID(node.Tag);
                if (m_siteTreeViewManager.IsRootNode(node))
                {
                    bool isSureREC = m_siteTreeViewManager.GetIsSureRECSiteOrGroup(node.Tag);
                    // The group ID must parse as an integer; otherwise the catch below logs the
                    // exception and nothing connects. isSureREC sets one of the two boolean
                    // filters and clears the other.
                    List<string> siteIDList = m_siteTreeViewManager.GetSiteIDListOfAGroupID(Convert.ToInt32(nodeID), !isSureREC, isSureREC);
                    foreach (string siteID in siteIDList)
                    {
                        AddCameraRequests(requests, siteID, -1);
                    }
                }
                else if (node.Level == 2)
                {
                    // Level-2 nodes are cameras. node.Index is the camera's position under its
                    // site and is mapped to the actual camera index.
                    AddCameraRequests(requests, nodeID, m_siteTreeViewManager.GetActualCameraIndex(nodeID, node.Index));
                }
                else
                {
                    // Any other node is a site, so all of its cameras are requested.
                    AddCameraRequests(requests, nodeID, -1);
                }

                // A site or group with no active cameras leaves the view unchanged.
                if (requests.Count == 0)
                {
                    return;
                }

                VideoView view;
                bool isFull = false;
                if (isDirect)
                {
                    // Example: with a licence of 16 and 20 requests, the last 4 are dropped, 16
                    // remain, and the warning shows at the end.
                    if (requests.Count > m_maxNumOfCamAllowedInLiveViewBasedOnLicense)
                    {
                        isFull = true;
                        requests.RemoveRange(m_maxNumOfCamAllowedInLiveViewBasedOnLicense, requests.Count - m_maxNumOfCamAllowedInLiveViewBasedOnLicense);
                    }
                    // The chosen predefined view is sized for the remaining count. The loop fills
                    // panels in order and stops at whichever count runs out first.
                    view = VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(requests.Count);
                    for (int i = 0; i < requests.Count && i < view.Count; i++)
                    {
                        view.VideoPanels[i].SiteID = requests[i].SiteID;
                        view.VideoPanels[i].CamIndex = requests[i].CamIndex;
                    }
                    // The connection manager connects the panels and returns the view that is
                    // drawn below.
                    view = m_liveConnectionManager.ChangeConnectionBasedOnPredefinedVideoView(view);
                }
                else
                {
                    // The appended panels get their site and camera from the connections made for them.
                    view = m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_liveConnectionManager.AppendConnectionToTheView(m_liveVideoViewManager.GetCurrentVideoView(), requests, m_maxNumOfCamAllowedInLiveViewBasedOnLicense, ref isFull, false));
                }

                // After drawing, the view style buttons and the frame rate follow the new view,
                // and the live view is brought forward.
                m_liveVideoViewManager.DrawVideoView(view);
                UpdateLiveAutoViewCheckBoxSelection(view.Style);
                UpdateFrameRate(view);
                liveViewToolStripButton_Click(liveViewToolStripButton, null);

                if (isFull)
                {
                    // The warning box does not block; it is passed 5 as its timeout argument.
                    AutoHideMessageBox messageBox = new AutoHideMessageBox(Location, Size, LangTranslator.Translate("Warning"), LangTranslator.Translate("Your license only allowed to view maximum") + " " + m_maxNumOfCamAllowedInLiveViewBasedOnLicense + " " + LangTranslator.Translate("camera(s)."), 5, false);
                    messageBox.Show();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, not shown to the user.
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Adds a request for one camera of a site, or for each of its cameras when camIndex is -1.
        /// </summary>
        private void AddCameraRequests(List<RequestSDKConnection> requests, string siteID, int camIndex)
        {
            // A non-negative index asks for that one camera only.
            if (camIndex >= 0)
            {
                RequestSDKConnection request = new RequestSDKConnection();
                request.SiteID = siteID;
                request.CamIndex = camIndex;
                requests.Add(request);
                return;
            }

            // Walks list positions from 0 and stops at the first position that has no actual
            // camera. Example: a site whose listed cameras map to 0, 2 and 5 gives three requests
            // and stops at position 3.
            for (int i = 0; i < Global.MAX_NUM_OF_CAMERA; i++)
            {
                int actualCamIndex = m_siteTreeViewManager.GetActualCameraIndex(siteID, i);
                if (actualCamIndex == -1)
                {
                    break;
                }
                RequestSDKConnection request = new RequestSDKConnection();
                request.SiteID = siteID;
                request.CamIndex = actualCamIndex;
                requests.Add(request);
            }
        }

        /// <summary>
        /// Marks the panels of the view that show the site as selected and the others as not
        /// selected; an empty siteID clears the selection. Only the live and event views have
        /// selectable panels.
        /// </summary>
        private void SelectASite(UnitTypes unitType, VideoView videoView, string siteID)
        {
            if (videoView == null)
            {
                // A null view changes nothing.
                return;
            }

            VideoViewManager videoViewManager;
            ConnectionManager connectionManager;
            if (unitType == UnitTypes.Live)
            {
                videoViewManager = m_liveVideoViewManager;
                connectionManager = m_liveConnectionManager;
            }
            else if (unitType == UnitTypes.Event)
            {
                videoViewManager = m_eventVideoViewManager;
                connectionManager = m_eventConnectionManager;
            }
            else
            {
                // Playback and any other unit type have no panel selection.
                return;
            }

            // Panel site IDs are refreshed from the SDK controls first, so they match what each
            // panel is actually connected to.
            videoView = connectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(videoView);
            for (int i = 0; i < videoView.Count; i++)
            {
                // IDs are compared as integers, so "07" and "7" match. An empty siteID, or a panel
                // with no site, is unselected.
                bool isSelected = siteID != "" && videoView.VideoPanels[i].SiteID != "" && Convert.ToInt32(videoView.VideoPanels[i].SiteID) == Convert.ToInt32(siteID);
                videoViewManager.SetSDKSelected(videoView.VideoPanels[i].SDKIndex, isSelected);
            }
        }

        /// <summary>
        /// Selects the live panel of a camera, as a click on it would.
        /// </summary>
        private void SelectACam(string siteID, int camIndex)
        {
            // A camera that is not shown in the live view (an index below 0) leaves the selection
            // as it is.
            int sdkIndex = m_liveConnectionManager.GetFirstSDKFromSiteIDAndCamNum(siteID, camIndex);
            if (sdkIndex < 0)
            {
                return;
            }

            VideoView videoView = m_liveVideoViewManager.GetCurrentVideoView();
            for (int i = 0; i < videoView.Count; i++)
            {
                // Exactly one panel ends up selected: the one whose SDK index matches.
                m_liveVideoViewManager.SetSDKSelected(videoView.VideoPanels[i].SDKIndex, videoView.VideoPanels[i].SDKIndex == sdkIndex);
            }
            // The selection is recorded so that the live context-menu actions act on this panel.
            m_selectedSDKInfo.selectedSDKIndex = sdkIndex;
            m_selectedSDKInfo.selectedSDKType = SDKType.Live;
        }

        /// <summary>
        /// Transmitters of this make have no video analytics, people counting or switches.
        /// </summary>
        private void GUIForTVTSite(string siteID)
        {
            toolStripMenuItemVideoAnalytics.Visible = false;
            toolStripMenuItemLiveSetupPeopleCountingLine.Visible = false;
            toolStripMenuItemEventSetupPeopleCountingLine.Visible = false;
            // An empty siteID means there are no switches; otherwise the site's switch count
            // decides.
            bool hasSwitches = siteID != "" && m_globalConnectionManager.GetMaxNumOfSwitches(Convert.ToInt32(siteID)) > 0;
            // The switch control also needs the user's switch right, but the panel that holds it
            // follows only the switch count.
            switchCtrl.Visible = hasSwitches && m_databaseUserControlRights.IsAllowSwitch();
            liveSwitchExpandablePanelCtrl.Visible = hasSwitches;
        }

        /// <summary>
        /// The site tree's "Edit active cameras": which cameras of the site are installed, and so
        /// shown in the tree and connected.
        /// </summary>
        private void toolStripMenuItemSiteProperties_Click(object sender, EventArgs e)
        {
            TreeNode node = liveSiteSelectionTreeViewTreeView.SelectedNode;
            if (node == null || node.Tag == null)
            {
                return;
            }
            // For a group node, every site of the group is edited in turn.
            if (m_siteTreeViewManager.IsRootNode(node))
            {
                string groupID = m_siteTreeViewManager.GetVideoViewID(node.Tag);
                foreach (string siteID in m_siteTreeViewManager.GetSiteIDListOfAGroupID(Convert.ToInt32(groupID), true, false))
                {
                    if (!EditActiveCameras(siteID))
                    {
                        // Cancelling one site's dialog skips the remaining sites of the group.
                        break;
                    }
                }
            }
            else
            {
                EditActiveCameras(m_siteTreeViewManager.GetVideoViewID(node.Tag));
            }
        }

        /// <summary>
        /// Returns false when the user cancelled.
        /// </summary>
        private bool EditActiveCameras(string siteID)
        {
            CameraNameList cameraNameList = null;
            CameraNameList[] lists = m_siteTreeViewManager.GetCameraNameList();
            if (lists != null)
            {
                foreach (CameraNameList list in lists)
                {
                    // Site IDs are matched as integers; entries with a null or empty ID are
                    // skipped.
                    if (list != null && list.siteID != null && list.siteID != "" && Convert.ToInt32(list.siteID) == Convert.ToInt32(siteID))
                    {
                        cameraNameList = list;
                        break;
                    }
                }
            }
            // A site without a camera name list shows no dialog and returns true, so the group
            // loop moves on to the next site.
            if (cameraNameList == null || cameraNameList.cameraNameList == null)
            {
                return true;
            }

            bool isOK = false;
            DisableAllTopMost();
            // The 320×360 client area holds a 300×300 list at (10,10) and the buttons at y = 322.
            using (Form form = NewDialogForm(m_siteTreeViewManager.GetSiteName(siteID) + " - " + LangTranslator.Translate("Active cameras"), new Size(320, 360)))
            {
                CheckedListBox checkedListBox = new CheckedListBox();
                checkedListBox.CheckOnClick = true;
                checkedListBox.SetBounds(10, 10, 300, 300);
                for (int i = 0; i < cameraNameList.cameraNameList.Length; i++)
                {
                    // A camera missing from cameraIsInstalled (a null or shorter array) starts
                    // unchecked.
                    bool isInstalled = cameraNameList.cameraIsInstalled != null && i < cameraNameList.cameraIsInstalled.Length && cameraNameList.cameraIsInstalled[i];
                    // Items read "1. name", numbered from 1.
                    checkedListBox.Items.Add((i + 1) + ". " + cameraNameList.cameraNameList[i], isInstalled);
                }
                form.Controls.Add(checkedListBox);
                AddDialogButtons(form, "OK", 322);

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    isOK = true;
                    // One flag per camera, in list order, and numOfInstalled counts the checked
                    // ones. Both go to the database together with the unchanged names.
                    bool[] installed = new bool[cameraNameList.cameraNameList.Length];
                    int numOfInstalled = 0;
                    for (int i = 0; i < installed.Length; i++)
                    {
                        installed[i] = checkedListBox.GetItemChecked(i);
                        if (installed[i])
                        {
                            numOfInstalled++;
                        }
                    }
                    m_ic.LogUserOperation(UserOperation.UpdateSite, m_siteTreeViewManager.GetSiteName(siteID));
                    m_ic.UpdateCameraNameListForEditSite(siteID, cameraNameList.cameraNameList, numOfInstalled, installed);
                    // The live tree is reloaded from the database so it reflects the new active
                    // cameras.
                    GetLiveTreeViewFromDatabase();
                }
            }
            EnableAllTopMost();
            return isOK;
        }

        /// <summary>
        /// The site tree's "Update reference images": a reference image is taken from each live
        /// camera of the selected site (every connected site for a group) and saved to the
        /// database, one at a time by m_reqReferenceImageToDBTimer.
        /// </summary>
        private void toolStripMenuItemLiveUpdateCameraImage_Click(object sender, EventArgs e)
        {
            TreeNode node = liveSiteSelectionTreeViewTreeView.SelectedNode;
            // A site node limits the request to that site. A group node or no selection gives an
            // empty ID, which takes every connected live panel.
            string selectedSiteID = (node != null && node.Tag != null && !m_siteTreeViewManager.IsRootNode(node)) ? m_siteTreeViewManager.GetVideoViewID(node.Tag) : "";

            // Panels are refreshed from the SDK controls so their SiteID and CamIndex match the
            // live connections.
            VideoView videoView = m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_liveVideoViewManager.GetCurrentVideoView());
            int numOfRequest = 0;
            // The list is shared with m_reqReferenceImageToDBTimer, so entries are added under
            // m_lockGetReferenceImageTimer.
            lock (m_lockGetReferenceImageTimer)
            {
                for (int i = 0; i < videoView.Count; i++)
                {
                    VideoPanel panel = videoView.VideoPanels[i];
                    // Empty panels and cameras that are not connected in live view are skipped.
                    if (panel.SiteID == "" || !m_liveConnectionManager.GetIsACamConnected(panel.SiteID, panel.CamIndex))
                    {
                        continue;
                    }
                    if (selectedSiteID != "" && Convert.ToInt32(panel.SiteID) != Convert.ToInt32(selectedSiteID))
                    {
                        continue;
                    }
                    WelroNo.GarraRexCameraImageViewerManager.SiteCamInfo siteCamInfo = new WelroNo.GarraRexCameraImageViewerManager.SiteCamInfo();
                    siteCamInfo.sdkIndex = panel.SDKIndex;
                    siteCamInfo.siteID = panel.SiteID;
                    siteCamInfo.camIndex = panel.CamIndex;
                    m_getReferenceImageToDBAsRefList.Add(siteCamInfo);
                    numOfRequest++;
                }
            }

            if (numOfRequest == 0)
            {
                ShowMessageEx(LangTranslator.Translate("Connect the cameras in live view first."), LangTranslator.Translate("Camera image"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The timer starts only when at least one request has been queued.
            m_reqReferenceImageToDBTimer.Start();
        }

        #endregion

        #region Live and event video menus

        private void liveVideoSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowRemoteVideoSettings(m_liveConnectionManager);
        }

        private void showViewInFullScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same item toggles: a view already in full screen goes back to the main window.
            if (m_liveVideoViewManager.GetDisplayStatus() != PopUpPanelEx.DisplayStatus.FullScreen)
            {
                ShowFullScreenInCurrentView();
            }
            else
            {
                m_liveVideoViewManager.ShowMainScreen();
            }
        }

        private void showViewInPopUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A floating view goes back to the main window; any other state pops the view out.
            if (m_liveVideoViewManager.GetDisplayStatus() != PopUpPanelEx.DisplayStatus.Floating)
            {
                m_liveVideoViewManager.ShowPopUpScreen();
            }
            else
            {
                m_liveVideoViewManager.ShowMainScreen();
            }
        }

        /// <summary>
        /// Full screen on the monitor that holds this window; the monitor sub-items choose
        /// another. A second click brings the event view back into its pop-up window.
        /// </summary>
        private void showEventViewInFullScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_eventVideoViewManager.GetDisplayStatus() != PopUpPanelEx.DisplayStatus.FullScreen)
            {
                m_eventVideoViewManager.ShowFullScreenInSpecifiedMonitor(Screen.FromControl(this), true);
            }
            else
            {
                m_eventVideoViewManager.ShowPopUpScreen();
            }
        }

        private void showEventViewInPopUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_eventVideoViewManager.ShowPopUpScreen();
        }

        private void liveRemoveAllCamOfSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The site comes from the panel the context menu was opened on; an empty ID means that
            // panel shows nothing.
            string siteID = m_liveConnectionManager.GetSiteIDFromSDK(m_selectedSDKInfo.selectedSDKIndex);
            if (siteID == "")
            {
                return;
            }
            // When live view holds every connection of the site, the site's events go with it.
            if (m_globalConnectionManager.GetNumOfConnection(siteID) == m_liveConnectionManager.GetNumOfConnection(siteID))
            {
                m_globalConnectionManager.ClearEvent(siteID);
            }
            // Every live panel of that site is closed through the chosen panel's SDK index.
            m_liveConnectionManager.DisconnectSiteBySDK(m_selectedSDKInfo.selectedSDKIndex);
        }

        /// <summary>
        /// While the pointer is on "Remove site", the panels that would close are marked.
        /// </summary>
        private void liveRemoveAllCamOfSiteToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            SelectASite(UnitTypes.Live, m_liveVideoViewManager.GetCurrentVideoView(), m_liveConnectionManager.GetSiteIDFromSDK(m_selectedSDKInfo.selectedSDKIndex));
        }

        private void liveRemoveAllCamOfSiteToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            SelectASite(UnitTypes.Live, m_liveVideoViewManager.GetCurrentVideoView(), "");
            // On leaving, only the panel the menu was opened on is selected again.
            m_liveVideoViewManager.SetSDKSelected(m_selectedSDKInfo.selectedSDKIndex, true);
        }

        private void eventRemoveCamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the chosen panel's camera is closed.
            m_eventConnectionManager.DisconnectCamBySDK(m_selectedSDKInfo.selectedSDKIndex);
        }

        private void eventRemoveAllCamOfSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every event-view panel of the chosen panel's site is closed.
            m_eventConnectionManager.DisconnectSiteBySDK(m_selectedSDKInfo.selectedSDKIndex);
        }

        private void removeAllEventViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Events held only by the event view are cleared first; then every event-view
            // connection closes.
            ClearSiteEventOnlyInEventView();
            m_eventConnectionManager.DisconnectAll();
        }

        private void toolStripMenuItemVideoRatioAuto_Click(object sender, EventArgs e)
        {
            // Each ratio item passes its own value to the shared method.
            SetLiveSiteVideoRatio(DisplayVideoRatio.Auto);
        }

        private void toolStripMenuItemVideoRatio16To9_Click(object sender, EventArgs e)
        {
            SetLiveSiteVideoRatio(DisplayVideoRatio.R16To9);
        }

        private void toolStripMenuItemVideoRatio4To3_Click(object sender, EventArgs e)
        {
            SetLiveSiteVideoRatio(DisplayVideoRatio.R4To3);
        }

        /// <summary>
        /// The ratio is stored with the site and applied to its live and event connections.
        /// </summary>
        private void SetLiveSiteVideoRatio(DisplayVideoRatio ratio)
        {
            string siteID = m_liveConnectionManager.GetSiteIDFromSDK(m_selectedSDKInfo.selectedSDKIndex);
            if (siteID == "")
            {
                return;
            }
            // The ratio is stored with the site in the tree manager and pushed to the site's open
            // live and event connections.
            m_siteTreeViewManager.UpdateSiteVideoRatio(siteID, ratio);
            m_liveConnectionManager.UpdateSiteVideoRatio(siteID, ratio);
            m_eventConnectionManager.UpdateSiteVideoRatio(siteID, ratio);
            // The three items act as a radio group.
            toolStripMenuItemVideoRatioAuto.Checked = ratio == DisplayVideoRatio.Auto;
            toolStripMenuItemVideoRatio16To9.Checked = ratio == DisplayVideoRatio.R16To9;
            toolStripMenuItemVideoRatio4To3.Checked = ratio == DisplayVideoRatio.R4To3;
        }

        /// <summary>
        /// The five dwell items stand for the five dwell levels, shortest first.
        /// </summary>
        private void ptzDwellLongestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Order matters: an item's position in this array is cast to PTZDwellLevel, so the
            // shortest is 0 and the longest is 4. Example: clicking the middle item gives level 2.
            ToolStripMenuItem[] menuItems = new ToolStripMenuItem[] { ptzDwellShortestToolStripMenuItem, ptzDwellShortToolStripMenuItem, ptzptzDwellMiddleToolStripMenuItem, ptzDwellLongToolStripMenuItem, ptzDwellLongestToolStripMenuItem };
            for (int i = 0; i < menuItems.Length; i++)
            {
                // Only the clicked item stays checked.
                menuItems[i].Checked = sender == menuItems[i];
                if (menuItems[i].Checked)
                {
                    m_currentLivePTZDewellLevel = (SDKContainer.PTZDwellLevel)i;
                    // An open PTZ panel receives the new level at once.
                    if (m_ptzPanelfrm != null)
                    {
                        m_ptzPanelfrm.SetDwellValue(m_currentLivePTZDewellLevel);
                    }
                }
            }
        }

        #endregion

        #region Auto view buttons and sequence

        /// <summary>
        /// A view style button: the live view takes that style with the connected cameras in it.
        /// Pressing the current style again (the sequence timer does it) shows the next page of
        /// cameras.
        /// </summary>
        private void m_liveAutoViewModeCheckBox_Click(object sender, EventArgs e)
        {
            // The check box's position in m_liveAutoViewModeCheckBox is also its style value; a
            // sender outside the array is ignored.
            int index = Array.IndexOf(m_liveAutoViewModeCheckBox, sender as CheckBox);
            if (index < 0)
            {
                return;
            }

            try
            {
                VideoViewStyles.Style style = (VideoViewStyles.Style)index;
                // The buttons are updated before the view is built, so the chosen style shows
                // checked even if building the view throws.
                UpdateLiveAutoViewCheckBoxSelection(style);

                // A view of that style is filled with the connected sites, grouped, before it is
                // drawn.
                VideoView videoView = m_liveConnectionManager.GetVideoViewArrangeByConnectedSiteWithGroups(VideoViewCollections.GetVideoView(style));
                m_liveVideoViewManager.DrawVideoView(videoView);
                UpdateFrameRate(videoView);

                // Sequencing is offered only for spot views and for views of 1, 4, 8, 9 or 16
                // panels; a 6-panel view, for example, disables it.
                panelSequential.Enabled = videoView.IsSpot || videoView.Count == 1 || videoView.Count == 4 || videoView.Count == 8 || videoView.Count == 9 || videoView.Count == 16;
                // The view can be saved only while the live view has at least one connection.
                m_saveVideoViewBtn.Enabled = m_liveConnectionManager.GetNumOfConnection() > 0;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Saves the live view as a connection profile in the folder the user picks.
        /// </summary>
        private void m_saveVideoViewBtn_Click(object sender, EventArgs e)
        {
            // The view as it is at the moment of the click is kept in m_tempVideoView, and the
            // form's style is taken from it.
            m_tempVideoView = m_liveVideoViewManager.GetCurrentVideoView();
            // The form is created once and reused. Its event handler is attached only when the
            // form is created, so reuse never subscribes it twice.
            if (m_addCurrentVideoViewForm == null || m_addCurrentVideoViewForm.IsDisposed)
            {
                m_addCurrentVideoViewForm = new AddCurrentVideoViewForm();
                m_addCurrentVideoViewForm.SetSiteTreeViewManager(m_siteTreeViewManager, liveViewImageList, autoViewImageList);
                m_addCurrentVideoViewForm.OnAddVideoViewEvent += m_addCurrentVideoViewForm_OnAddVideoViewEvent;
            }
            m_addCurrentVideoViewForm.SetCurrentViewStyle(m_tempVideoView.Style);

            DisableAllTopMost();
            // ShowDialog does not dispose the form when it closes, which is what lets the same
            // instance open again.
            m_addCurrentVideoViewForm.ShowDialog(this);
            EnableAllTopMost();
        }

        /// <summary>
        /// The sequence combo box beside the view buttons and the one in the menu choose the same
        /// interval; the menu one runs the timer.
        /// </summary>
        private void comboBoxSequentialMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBoxSequentialMode.SelectedIndex;
            // The index is copied only when the menu combo has that entry and its selection
            // differs, so an out-of-range or equal index changes nothing.
            if (index >= 0 && index < toolStripComboBoxPageSequentialTime.Items.Count && toolStripComboBoxPageSequentialTime.SelectedIndex != index)
            {
                toolStripComboBoxPageSequentialTime.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Lets every panel of the live view take part in the sequence again.
        /// </summary>
        private void ResetCurrentVideoVideoSeqentialTemp()
        {
            // Does nothing while m_liveVideoViewManager has not been created yet.
            if (m_liveVideoViewManager == null)
            {
                return;
            }
            VideoView videoView = m_liveVideoViewManager.GetCurrentVideoView();
            for (int i = 0; i < videoView.Count; i++)
            {
                // Clears each panel's temporary sequence stop.
                m_liveVideoViewManager.SetIsStopSequentialTemp(videoView.VideoPanels[i].SDKIndex, false);
            }
        }

        /// <summary>
        /// "Add connection profile" beside the profile tree.
        /// </summary>
        private void m_assistantForm_OnCreateProfileEvent()
        {
            addLiveTreeViewToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        #endregion

        #region Playback menus

        /// <summary>
        /// The playback log menu items forward directly to the playback view manager.
        /// </summary>
        private void recordingLogPlayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_playbackViewManager.StartPlayback();
        }

        private void playbackLogZoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_playbackViewManager.ZoomIn();
        }

        private void playbackLogZoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_playbackViewManager.ZoomOut();
        }

        private void showPlaybackViewInPopUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_playbackViewManager.ShowPopUpScreen();
        }

        private void bookmarkRecLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_playbackViewManager.AddBookmark();
        }

        private void backupRecordingLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_playbackViewManager.BackupVideo();
        }

        /// <summary>
        /// The three playback ratio items share this handler; the ratio is stored with the site
        /// being played back.
        /// </summary>
        private void toolStripMenuItemPBVideoRatio_Click(object sender, EventArgs e)
        {
            // Auto is the default, so both the Auto item and any other sender give Auto.
            DisplayVideoRatio ratio = DisplayVideoRatio.Auto;
            if (sender == toolStripMenuItemPBVideoRatio16To9)
            {
                ratio = DisplayVideoRatio.R16To9;
            }
            else if (sender == toolStripMenuItemPBVideoRatio4To3)
            {
                ratio = DisplayVideoRatio.R4To3;
            }

            string siteID = m_playbackViewManager.GetCurrentConnectedSiteID();
            // Without a connected site, only the player's ratio changes and nothing is stored.
            if (!string.IsNullOrEmpty(siteID))
            {
                m_siteTreeViewManager.UpdateSiteVideoRatio(siteID, ratio);
            }
            m_playbackViewManager.UpdateSiteVideoRatio(ratio);
            toolStripMenuItemPBVideoRatioAuto.Checked = ratio == DisplayVideoRatio.Auto;
            toolStripMenuItemPBVideoRatio16To9.Checked = ratio == DisplayVideoRatio.R16To9;
            toolStripMenuItemPBVideoRatio4To3.Checked = ratio == DisplayVideoRatio.R4To3;
        }

        /// <summary>
        /// A playback started from another view (m_isShowInPlaybackViewRequired) brings the
        /// playback view forward once its log is loaded.
        /// </summary>
        private void m_playbackViewManager_OnSwitchToPlaybackViewRequiredEvent()
        {
            if (m_isShowInPlaybackViewRequired)
            {
                // The flag is cleared first, so only the playback that asked for it switches the
                // view.
                m_isShowInPlaybackViewRequired = false;
                // Passing the playback button as the sender switches to the playback view.
                liveViewToolStripButton_Click(playbackViewToolStripButton, null);
            }
        }

        private void m_playbackViewManager_OnBookmarkClickedEvent(string bookmarkListString, bool isNeedToPlayback)
        {
            // Only a bookmark that needs playing switches to the playback view.
            if (isNeedToPlayback)
            {
                liveViewToolStripButton_Click(playbackViewToolStripButton, null);
            }
        }

        #endregion

        #region Reference images

        /// <summary>
        /// Returns null when the bytes are not an image. The image is copied so it does not
        /// depend on the stream staying open.
        /// </summary>
        private Image byteArrayToImage(byte[] byteArrayIn)
        {
            try
            {
                // A null array makes MemoryStream throw, and the catch turns that into null as
                // well.
                using (MemoryStream memoryStream = new MemoryStream(byteArrayIn))
                using (Image image = Image.FromStream(memoryStream))
                {
                    // new Bitmap draws a copy; the stream and the decoded image are disposed when
                    // the using blocks end.
                    return new Bitmap(image);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Shows a reference picture loaded from the database into its file.
        /// </summary>
        private void LoadReferencePicture(CameraObj cam)
        {
            try
            {
                // A missing camera, an empty path and an absent file all lead to the same message.
                if (cam == null || string.IsNullOrEmpty(cam.FilePath) || !File.Exists(cam.FilePath))
                {
                    ShowMessageEx(LangTranslator.Translate("No reference picture for this camera has been saved to the database."), LangTranslator.Translate("Camera image"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Image image = byteArrayToImage(File.ReadAllBytes(cam.FilePath));
                if (image == null)
                {
                    // File contents that cannot be decoded show nothing.
                    return;
                }

                string siteName = m_siteTreeViewManager.GetSiteName(cam.SiteID);
                DisableAllTopMost();
                using (PictureViewerForm form = new PictureViewerForm())
                {
                    form.SetTempPath(m_defaultTempPath);
                    form.SetSaveBtnEnable(true);
                    form.StartPosition = FormStartPosition.CenterScreen;
                    // The viewer receives the site name, the camera name and the file's last
                    // update time formatted as yyyy/MM/dd HH:mm:ss.
                    form.ImportPicture(image, siteName, cam.Name, cam.FileLastUpdatedDate.ToString("yyyy/MM/dd HH:mm:ss"));
                    form.ShowDialog(this);
                }
                EnableAllTopMost();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Asks whether to save a captured frame as the camera's reference image, and as which
        /// kind; the save reply arrives at m_ic_OnUpdateSiteACameraImageEvent.
        /// </summary>
        private void ShowFormSaveReferenceImage(Image image, string siteID, int camIndex, string camName)
        {
            DisableAllTopMost();
            // The width is the image width, but at least 320, plus 20; the height adds 70 for the
            // type box and buttons. Example: a 640×480 frame gives 660×550.
            using (Form form = NewDialogForm(m_siteTreeViewManager.GetSiteName(siteID) + " - " + camName, new Size(Math.Max(image.Width, 320) + 20, image.Height + 70)))
            {
                PictureBox pictureBox = new PictureBox();
                pictureBox.SetBounds(10, 10, image.Width, image.Height);
                pictureBox.Image = image;
                ComboBox typeComboBox = new ComboBox();
                typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                typeComboBox.SetBounds(10, image.Height + 30, 140, 24);
                // Every CameraImageTypes value is offered, and CamDay is preselected.
                foreach (CameraImageTypes type in Enum.GetValues(typeof(CameraImageTypes)))
                {
                    typeComboBox.Items.Add(type);
                }
                typeComboBox.SelectedItem = CameraImageTypes.CamDay;
                form.Controls.Add(pictureBox);
                form.Controls.Add(typeComboBox);
                // Save and Cancel sit on the type box's row, at y = image height + 30.
                AddDialogButtons(form, "Save", image.Height + 30);

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    SiteCameraImageInfo siteCameraImageInfo = new SiteCameraImageInfo();
                    siteCameraImageInfo.CameraImageTypeIndex = 0;
                    siteCameraImageInfo.MyCameraImageTypes = (CameraImageTypes)typeComboBox.SelectedItem;
                    siteCameraImageInfo.LastUpdatedDateTime = DateTime.Now;
                    siteCameraImageInfo.CamIndex = camIndex;
                    siteCameraImageInfo.SiteID = siteID;
                    // The frame and its info are sent together with m_updateSiteACameraImageDel,
                    // which receives the result.
                    m_ic.UpdateSiteACameraImage(m_updateSiteACameraImageDel, siteCameraImageInfo, image);
                }
            }
            EnableAllTopMost();
        }

        /// <summary>
        /// A fixed dialog, centred on the main window, for the handlers that build their own.
        /// </summary>
        private static Form NewDialogForm(string text, Size clientSize)
        {
            // The caller owns and disposes the form. It is meant for ShowDialog(this), which makes
            // CenterParent centre it on the main window.
            Form form = new Form();
            form.Text = text;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.ShowInTaskbar = false;
            form.ClientSize = clientSize;
            return form;
        }

        /// <summary>
        /// The dialog's accept button (which answers OK) and Cancel button, side by side at its
        /// right edge, at height y.
        /// </summary>
        private static void AddDialogButtons(Form form, string acceptText, int y)
        {
            Button acceptButton = new Button();
            acceptButton.Text = LangTranslator.Translate(acceptText);
            acceptButton.DialogResult = DialogResult.OK;
            // The two buttons stand 85 pixels apart from the right edge. On a 260-wide dialog the
            // accept button is at x = 90 and Cancel at x = 175.
            acceptButton.Location = new Point(form.ClientSize.Width - 170, y);
            Button cancelButton = new Button();
            cancelButton.Text = LangTranslator.Translate("Cancel");
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(form.ClientSize.Width - 85, y);
            form.Controls.Add(acceptButton);
            form.Controls.Add(cancelButton);
            // Enter presses the accept button and Esc presses Cancel; each button's DialogResult
            // closes the modal form.
            form.AcceptButton = acceptButton;
            form.CancelButton = cancelButton;
        }

        #endregion

        #region Video analytics

        private void m_videoAnalyticsManager_OnErrorEvent(int engId, ErrorCode errorCode)
        {
            // When raised off the UI thread, the handler re-posts itself with the same arguments
            // and returns.
            if (InvokeRequired)
            {
                BeginInvoke(new VideoAnalyticsManager.ErrorEvent(m_videoAnalyticsManager_OnErrorEvent), new object[] { engId, errorCode });
                return;
            }
            string serial = "";
            // The serial stays empty and the camera stays −1 when the engine is not known.
            int camId = -1;
            VideoAnalyticsManager.SiteInfoExItem item = m_videoAnalyticsManager.GetSiteInfoExItem(engId);
            if (item != null && item.SiteInfo != null)
            {
                serial = item.SiteInfo.mSerial;
                camId = item.SiteInfo.mCamId;
            }
            AsyncLogWriter.logError(this, "Video analytics error, engId=" + engId + ",serial=" + serial + ",cam=" + camId + ",error=" + errorCode);
        }

        /// <summary>
        /// The analytics module reports its state; once logged in, the licence display follows
        /// it.
        /// </summary>
        private void m_videoAnalyticsManager_OnSystemStateChangedEvent(SystemState systemState)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new VideoAnalyticsManager.SystemStateChangedEvent(m_videoAnalyticsManager_OnSystemStateChangedEvent), new object[] { systemState });
                return;
            }
            AsyncLogWriter.logMessage(this, "Video analytics state=" + systemState);
            // Before login, the state is only logged.
            if (m_isUserLogined)
            {
                UpdateLicenseGUI();
            }
        }

        /// <summary>
        /// Sets up one analytic feature on the selected live camera, within the licensed number
        /// of cameras for that feature.
        /// </summary>
        private void setupAnalytic(int featureId)
        {
            try
            {
                string siteID = "";
                int camID = 0;
                // The site and camera come from the selected live panel; an empty site means no
                // panel is selected.
                m_liveConnectionManager.GetSiteIDAndCamIDFromSDK(m_selectedSDKInfo.selectedSDKIndex, ref siteID, ref camID);
                if (siteID == "")
                {
                    return;
                }

                int maxAllowed = GetMaxNumOfAnalyticCamAllowed(featureId);
                int engID = m_videoAnalyticsManager.GetEngIDBySiteInfo(siteID, camID, featureId);
                // A non-negative engine ID means this camera already has the feature set up.
                bool isSiteHasBeenSetup = engID >= 0;
                string featureName = FormVideoAnalyticsSetup.featureId2FeatureName(featureId);

                // A feature with no licensed cameras, or an unknown feature, gets 0 and shows the
                // error.
                if (maxAllowed <= 0)
                {
                    ShowMessageEx(LangTranslator.Translate("You have no video analytic license registered."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Only a new setup counts against the limit, so an existing one can still be
                // edited when the limit is reached. Example: with a limit of 2 and two cameras set
                // up, a third camera is refused and the analytics management opens instead.
                if (!isSiteHasBeenSetup && m_videoAnalyticsManager.GetSpecificSiteInfoExItemList(featureId).Count >= maxAllowed)
                {
                    ShowMessageEx(LangTranslator.Translate("Your license only allowed to set maximum") + " " + maxAllowed + " " + LangTranslator.Translate("camera(s) to do") + " " + featureName + ".", LangTranslator.Translate("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    toolStripMenuItemVideoAnalytics_Click(this, null);
                    return;
                }

                // One flag per feature, with only the chosen feature set.
                bool[] userRegisteredInitialItem = new bool[SiteSettingItem.kFeatureCnt];
                userRegisteredInitialItem[featureId] = true;

                DisableAllTopMost();
                using (FormVideoAnalysticPeopleCountingWizard wizard = new FormVideoAnalysticPeopleCountingWizard(m_videoAnalyticsManager, m_siteTreeViewManager, m_ic, isSiteHasBeenSetup, userRegisteredInitialItem, featureName, FormVideoAnalyticsSetup.featureId2RegionName(featureId), featureId))
                {
                    // The wizard can open a site's remote settings page through this callback.
                    wizard.mOnLoadSettingPageBySiteIdCallback += LoadSiteRemoteSettingPageBySiteId;
                    wizard.SelectedSiteID = siteID;
                    wizard.SelectedCamID = camID;
                    wizard.EngID = engID;
                    wizard.ShowDialog();
                }
                EnableAllTopMost();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private int GetMaxNumOfAnalyticCamAllowed(int featureId)
        {
            // Maps each feature to its licensed camera count; any other ID allows 0.
            if (featureId == SiteSettingItem.kCountingId)
            {
                return m_maxNumOfPeopleCountingCamAllowed;
            }
            if (featureId == SiteSettingItem.kIntrusionId)
            {
                return m_maxNumOfIntrusionDetectionAllowed;
            }
            if (featureId == SiteSettingItem.kLoiteringId)
            {
                return m_maxNumOfLoiteringDetectionAllowed;
            }
            if (featureId == SiteSettingItem.kUnattendedObjId)
            {
                return m_maxNumOfUnattendedObjDetectionAllowed;
            }
            if (featureId == SiteSettingItem.kTamperId)
            {
                return m_maxNumOfTamperDetectionAllowed;
            }
            return 0;
        }

        private void onAnalyticAlarmViewVideo(string siteID, int camId)
        {
            // The alarm pop-up closes before the view changes.
            mAnalyticAlarmPopupContainer.Hide();
            AutoFitToAllConnectedLiveSiteForQuickConnect(siteID, camId);
        }

        private void onAnalyticAlarmViewPlayback(string siteID, int camId, DateTime time)
        {
            mAnalyticAlarmPopupContainer.Hide();
            // Set before playback starts, so the playback view comes forward once the log is
            // loaded.
            m_isShowInPlaybackViewRequired = true;
            // The playback tree selects the site first; then playback starts at the alarm time on
            // that camera.
            UpdateSelectedSiteInPlaybackSelectionTreeView(siteID);
            m_playbackViewManager.StartPlaybackByDateTimeAndSpecifiedCam(siteID, camId, time, false);
        }

        private void onAnalyticAlarmViewSetting(string siteID, int engId, int camId)
        {
            mAnalyticAlarmPopupContainer.Hide();
            // Opens the analytics settings; the site, engine and camera are not passed on.
            toolStripMenuItemVideoAnalytics_Click(this, null);
        }

        #endregion

        #region Replies of the helper forms

        /// <summary>
        /// While the PA file settings of the audio panel are open, the top-most windows step back.
        /// </summary>
        private void audioCtrl_OnAddSettingsClickedEvent(object sender, bool addClicked)
        {
            // Each open (true) is matched by a close (false) that raises the windows again.
            if (addClicked)
            {
                DisableAllTopMost();
            }
            else
            {
                EnableAllTopMost();
            }
        }

        private void m_quariRoForm_OnAuxPortStatusChangedEvent(object sender, QuariRo.QuariRo.GarraRexAuxPortStatus status)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new QuariRoForm.AuxPortStatusChangedEvent(m_quariRoForm_OnAuxPortStatusChangedEvent), new object[] { sender, status });
                return;
            }
            AsyncLogWriter.logMessage(this, "Computer aux port status=" + status);
            // Every change is logged, but a closed port is announced only to a logged-in user.
            if (status == QuariRo.QuariRo.GarraRexAuxPortStatus.Closed && m_isUserLogined)
            {
                AutoHideMessageBox messageBox = new AutoHideMessageBox(Location, Size, LangTranslator.Translate("Computer aux port"), LangTranslator.Translate("Computer aux port is disconnected"), 5, false);
                messageBox.Show();
            }
        }

        /// <summary>
        /// A keyboard on the aux port addresses cameras by number: 0 is the selected live camera,
        /// n is the camera in the n-th panel of the live view. The reply is that camera's site
        /// and the PTZ address its transmitter uses.
        /// </summary>
        private void m_quariRoForm_OnGetActualPTZIDEvent(object sender, byte addressValue, ref string siteID, ref byte actualPTZID)
        {
            try
            {
                string foundSiteID = "";
                int camIndex = 0;
                // Example: 0 uses the selected live panel, and 3 reads panel index 2 of the
                // refreshed live view.
                if (addressValue == 0)
                {
                    m_liveConnectionManager.GetSiteIDAndCamIDFromSDK(m_selectedSDKInfo.selectedSDKIndex, ref foundSiteID, ref camIndex);
                }
                else
                {
                    VideoView videoView = m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_liveVideoViewManager.GetCurrentVideoView());
                    // An address beyond the panel count leaves the site empty, so siteID and
                    // actualPTZID keep their incoming values.
                    if (addressValue <= videoView.Count)
                    {
                        foundSiteID = videoView.VideoPanels[addressValue - 1].SiteID;
                        camIndex = videoView.VideoPanels[addressValue - 1].CamIndex;
                    }
                }
                if (foundSiteID == "")
                {
                    return;
                }

                int[] ptzIDs = m_globalConnectionManager.GetPTZID(foundSiteID);
                siteID = foundSiteID;
                // The site's PTZ ID table gives the address. Without the table, or without an
                // entry for this camera, it falls back to camera index + 1; for example, camera 0
                // gives 1.
                actualPTZID = (ptzIDs != null && camIndex < ptzIDs.Length) ? (byte)ptzIDs[camIndex] : (byte)(camIndex + 1);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// The support tool's test broadcast: the other clients are told the site information
        /// changed, which makes them reload it.
        /// </summary>
        private void m_supportToolForm_OnShowBroadcastMsgFormEvent(object sender)
        {
            // A negative result is treated as an error and shown with its value; otherwise "Sent"
            // is shown.
            int result = m_ic.BroadcastSiteInfoChanged();
            ShowMessageEx(LangTranslator.Translate("Broadcast message") + ": " + (result < 0 ? LangTranslator.Translate("Error") + " " + result : LangTranslator.Translate("Sent")), LangTranslator.Translate("Support tool"), MessageBoxButtons.OK, result < 0 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }

        private void m_supportToolForm_OnUpdateNXREvent(object sender)
        {
            m_nXRUpdateManager.StartUpdateNXR(false);
        }

        private void m_supportToolForm_OnUpdateNXRStatusEvent(object sender)
        {
            sureRECStatusMonitorToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void m_retryStartStandByTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so each start of it leads to a single retry.
            m_retryStartStandByTimer.Stop();
            // The retry happens only while dial-back is still enabled and the user is still logged
            // in.
            if (m_isDialbackEnabled && m_isUserLogined)
            {
                StartDialbackStandby(false);
            }
        }

        /// <summary>
        /// Ensures the sureLINK resolver control exists; it is created once, hidden, beside the
        /// other hidden SDK controls.
        /// </summary>
        private void AddSlinkSDK()
        {
            // Repeated calls return at once, so only one control is ever created.
            if (m_axGarraRex_Slink_SDL != null)
            {
                return;
            }
            m_axGarraRex_Slink_SDL = new AxQuanoVo.AxGarraRex_SLINK_SDK();
            ((System.ComponentModel.ISupportInitialize)m_axGarraRex_Slink_SDL).BeginInit();
            // Properties are set between BeginInit and EndInit, as ISupportInitialize expects.
            m_axGarraRex_Slink_SDL.Name = "m_axGarraRex_Slink_SDL";
            m_axGarraRex_Slink_SDL.Visible = false;
            // The control is parented to dialbackPanel but stays hidden.
            dialbackPanel.Controls.Add(m_axGarraRex_Slink_SDL);
            ((System.ComponentModel.ISupportInitialize)m_axGarraRex_Slink_SDL).EndInit();
        }

        #endregion

        #region Site map viewer

        private void m_siteMapViewerForm_OnGetSiteEventMatrix(object sender, string siteID, out FenriNia.FenriNia.EventMatrix[][] eventMatrix)
        {
            // Answered synchronously through the out parameter.
            eventMatrix = m_globalConnectionManager.GetEventMatrix(siteID);
        }

        /// <summary>
        /// Whether the map's camera (numbered from 1, as GetIsPTZCamera takes it) has PTZ.
        /// </summary>
        private void m_siteMapViewerForm_OnGetPTZCameraList(object sender, int siteID, int cameraID, ref bool isPTZ)
        {
            // The map's integer site ID is converted to the string form the global manager takes.
            m_globalConnectionManager.GetIsPTZCamera(siteID.ToString(), cameraID, ref isPTZ);
        }

        private void m_siteMapViewerForm_OnPresetPointClickEvent(object sender, int siteID, int camIndex, int presetPointID)
        {
            // A click on a map preset point recalls that preset on the camera.
            m_globalConnectionManager.PresetPointClickEvent(siteID.ToString(), camIndex, presetPointID, SDKContainer.PresetControlTypes.Recall);
        }

        /// <summary>
        /// Switch indexes from the map start at 0, as in the switch panel.
        /// </summary>
        private void m_siteMapViewerForm_OnSwitchClickEvent(object sender, int siteID, short switchIndex, bool isChecked)
        {
            // Example: map switch 0 goes to SwitchClickEvent as 1, while the user log receives the
            // unchanged 0.
            m_globalConnectionManager.SwitchClickEvent(siteID.ToString(), switchIndex + 1, isChecked);
            SaveSwitchCtrlUserLog(siteID.ToString(), switchIndex, isChecked);
        }

        private void m_siteMapViewerForm_OnVideoViewClickEvent(object sender, int siteID, int videoViewID)
        {
            // Only IDs that the tree knows as group views are opened; any other ID is ignored.
            if (m_siteTreeViewManager.IsVideoViewNode(SiteTreeViewManager.RootViewListTreeViewType.GroupViews, videoViewID.ToString()))
            {
                // The tree manager opens the view, and then the live view is brought forward.
                m_siteTreeViewManager.RequestVideoView(SiteTreeViewManager.RootViewListTreeViewType.GroupViews, videoViewID.ToString());
                liveViewToolStripButton_Click(liveViewToolStripButton, null);
            }
        }

        #endregion

        #region Video comments

        /// <summary>
        /// A sureREC that takes video comments records this camera of the site: the comment icon
        /// shows on it.
        /// </summary>
        private void m_videoCommentManager_OnSearchNXRForASiteEvent(object sender, NXR nxr, string siteID, int camIndex, int nxrCamIndex, GlobalConnectionManager.UnitTypes uType, int sdkIndex)
        {
            if (InvokeRequired)
            {
                // Re-posted to the UI thread with a MethodInvoker that captures all the arguments.
                BeginInvoke(new MethodInvoker(delegate { m_videoCommentManager_OnSearchNXRForASiteEvent(sender, nxr, siteID, camIndex, nxrCamIndex, uType, sdkIndex); }));
                return;
            }
            // The list holds each site only once.
            if (!m_supportVideoCommentSiteList.Contains(siteID))
            {
                m_supportVideoCommentSiteList.Add(siteID);
            }
            // The icon shows only when m_enableVideoCommentIcon is set; otherwise both the live
            // and event panels are told to hide it.
            bool display = m_enableVideoCommentIcon;
            m_liveVideoViewManager.SetDisplayVideoCommentIcon(nxr, siteID, camIndex, display, nxrCamIndex);
            m_eventVideoViewManager.SetDisplayVideoCommentIcon(nxr, siteID, camIndex, display, nxrCamIndex);
        }

        private void m_videoCommentManager_OnSendVideoCommentFailedEvent(object sender, NXR nxr, string comment)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { m_videoCommentManager_OnSendVideoCommentFailedEvent(sender, nxr, comment); }));
                return;
            }
            // Names the recorder and repeats the comment that could not be sent; the box does not
            // block.
            AutoHideMessageBox messageBox = new AutoHideMessageBox(Location, Size, LangTranslator.Translate("Video comment"), nxr.name + ": " + LangTranslator.Translate("Cannot send the video comment.") + " " + comment, 5, false);
            messageBox.Show();
        }

        #endregion
    }
}
