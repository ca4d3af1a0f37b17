/*
 * Switches the main window between its live and playback views and handles the site-management
 * actions reached from its menus, buttons and view-list tree. Leaving playback for live starts a
 * 20-second timer that calls DisconnectAll on the playback manager, and returning to playback
 * stops that timer. Before each modal dialog, DisableAllTopMost records which windows were
 * top-most and clears them, and EnableAllTopMost restores only those. The two calls must be made
 * in pairs, because the recorded flags are shared fields. Deleting or editing a site that is not
 * connected takes effect at once. For a connected site, the site is disconnected and its integer
 * ID is queued in a lock-guarded list instead.
 */
#region Using Directive

using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using RemoteController;
using CommonClass;
using System.Collections;
using GarraRex;
using GarraRex.Objects;
using System.Drawing;

using LangTranslationLib;

using MelveTix;
using EventStatusCtrl;
using System.Linq;
using Microsoft.Win32;
using SwitchCtrl;
#endregion 

namespace VV
{
    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {
        /// <summary>
        /// The live and playback toolbar buttons share this handler, and the sender decides the
        /// direction. Only one of the two buttons is visible at a time, so a click from the hidden
        /// one is ignored.
        /// </summary>
        private void liveViewToolStripButton_Click(object sender, EventArgs e)
        {
            if (sender == liveViewToolStripButton)
            { 
                if (!liveViewToolStripButton.Visible)
                {
                    return;
                }
            }
            else if (sender == playbackViewToolStripButton)
            {
                if (!playbackViewToolStripButton.Visible)
                {
                    return;
                }
            }

            // Switching to live view: the site toolbar items get their normal sizes back, the tabs
            // move to live, and the playback connections are scheduled to be dropped.
            if (sender == liveViewToolStripButton)
            {
                m_liveVideoViewManager.SetDisplayVideo(true);

                // The site toolbar items are never hidden through Visible. The playback branch
                // shrinks them to 0x0 with AutoSize off, and this branch gives them back these
                // fixed sizes.
                disconnectAllToolStripButton.AutoSize = true;
                disconnectAllToolStripButton.Size = new Size(52, 52);

                toolStripSeparatorSiteInfo.AutoSize = false;
                toolStripSeparatorSiteInfo.Size = new Size(6, 55);

                toolStripLabelSelectedSiteName.AutoSize = true;
                toolStripLabelSelectedSiteName.Size = new Size(66, 52);

                toolStripButtonSiteRec.AutoSize = true;
                toolStripButtonSiteRec.Size = new Size(44, 52);

                siteSettingsToolStripButton.AutoSize = true;
                siteSettingsToolStripButton.Size = new Size(44, 52);

                toolStripButtonSiteArmDisarm.AutoSize = true;
                toolStripButtonSiteArmDisarm.Size = new Size(44, 52);

                toolStripButtonSiteSecuritySwitch.AutoSize = true;
                toolStripButtonSiteSecuritySwitch.Size = new Size(44, 52);

                // The button visibility is swapped here, so the toolbar only ever offers the view
                // the user is not in.
                this.mainControlTabControl.SelectedTab = liveViewTabPage;
                liveViewToolStripButton.Visible = false;
                playbackViewToolStripButton.Visible = true;

                this.videoDisplayTabControl.SelectedTab = liveViewVideoTabPage;
                if (this.m_liveVideoViewManager != null)
                {
                    this.m_liveVideoViewManager.SetAllDisplayVideo(true);
                }
                // This block runs only when both managers exist and they are not both full screen.
                if ((this.m_playbackViewManager != null) && (this.m_liveVideoViewManager != null) && ((this.m_playbackViewManager.GetDisplayStatus() != PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen) || (this.m_liveVideoViewManager.GetDisplayStatus() != PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen)))
                {
                    m_liveVideoViewManager.SetDisplayVideo(true);

                    if (!m_playbackViewManager.GetIsFootageExtractionFormShowing())
                    {
                        // The timer is created on first use and reused after that. Its 20000 ms
                        // interval is how long playback connections survive after the user leaves
                        // the playback view.
                        if (m_disconnectLiveTimer == null)
                        {
                            m_disconnectLiveTimer = new Timer();
                            m_disconnectLiveTimer.Interval = 20000;
                            m_disconnectLiveTimer.Tick += new EventHandler(m_disconnectLiveTimer_Tick);
                        }

                        // Stopping before starting restarts the countdown. Switching to live at
                        // t=0 and again at t=15 s means the disconnect fires at t=35 s, not t=20
                        // s.
                        m_disconnectLiveTimer.Stop();
                        m_disconnectLiveTimer.Start();
                    }
                }

                // If live sits on the main screen while playback is full screen on the monitor
                // that holds the form, the two swap: playback returns to the main screen and live
                // takes that monitor. For example, a screen at X=0 with Width=1920 and the form at
                // X=500 gives 600, which lies in [0,1920], so they swap.
                if (mainControlTabControl.SelectedTab == liveViewTabPage)
                    if (m_liveVideoViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen)
                        if (m_playbackViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen)
                        {
                            Screen sc = this.m_topToolInFullScreen.GetScreen();
                            if (sc != null)
                                if (sc.Bounds.X <= Location.X + 100)
                                    if (sc.Bounds.X + sc.Bounds.Width >= Location.X + 100)
                                    {
                                        this.m_playbackViewManager.ShowMainScreen();
                                        this.m_liveVideoViewManager.ShowFullScreenInSpecifiedMonitor(this.m_topToolInFullScreen.GetScreen(), true);
                                    }
                        }
            }
            else if (sender == playbackViewToolStripButton)
            {
                // Switching to playback stops the pending disconnect, so the playback connections
                // kept during the 20-second window stay open.
                if (m_disconnectLiveTimer != null)
                {
                    m_disconnectLiveTimer.Stop();
                }

                // In production builds, the report start time is set to 25 minutes before now. The
                // screen area under the form, extended 500 pixels below it, is captured as the
                // live image for the production report.
                if (ProjectGlobal.ProjectGlobal.IS_PRODUCTION_VER)
                {
                    m_playbackViewManager.ProductionReportStartTime = DateTime.Now.AddMinutes(-25);

                    Rectangle screenRectangle = this.Bounds;
                    Rectangle bounds = new Rectangle(screenRectangle.X, this.Bounds.Y, this.Bounds.Width, this.Bounds.Height + 500);

                    // The bitmap is handed to m_productionInfo.LiveImage and is not disposed here.
                    // Only the Graphics object is released by the using block.
                    Bitmap screenshot = new Bitmap(bounds.Width, bounds.Height);
                    using (Graphics fromImage = Graphics.FromImage(screenshot))
                    {
                        fromImage.CopyFromScreen(new Point(bounds.Left, bounds.Top), Point.Empty, bounds.Size);
                    }
                    m_productionInfo.LiveImage = screenshot;
                    m_playbackViewManager.IsLoadProductionReport = true;
                }

                // Each site toolbar item is collapsed to 0x0 with AutoSize off, so it takes no
                // space in playback view. The live branch undoes this.
                disconnectAllToolStripButton.AutoSize = false;
                disconnectAllToolStripButton.Size = new Size(0, 0);

                toolStripSeparatorSiteInfo.AutoSize = false;
                toolStripSeparatorSiteInfo.Size = new Size(0, 0);

                toolStripLabelSelectedSiteName.AutoSize = false;
                toolStripLabelSelectedSiteName.Size = new Size(0, 0);

                toolStripButtonSiteRec.AutoSize = false;
                toolStripButtonSiteRec.Size = new Size(0, 0);

                siteSettingsToolStripButton.AutoSize = false;
                siteSettingsToolStripButton.Size = new Size(0, 0);

                toolStripButtonSiteArmDisarm.AutoSize = false;
                toolStripButtonSiteArmDisarm.Size = new Size(0, 0);

                toolStripButtonSiteSecuritySwitch.AutoSize = false;
                toolStripButtonSiteSecuritySwitch.Size = new Size(0, 0);

                this.mainControlTabControl.SelectedTab = playbackViewTabPage;
                liveViewToolStripButton.Visible = true;
                playbackViewToolStripButton.Visible = false;
                this.videoDisplayTabControl.SelectedTab = playbackViewVideoTabPage;

                // The current digital-PTZ and capture icon settings are pushed to playback on
                // every switch, so changes made while in live view apply here too.
                this.m_playbackViewManager.SetEnableDigitalPTZ(m_enableShowDigitalPTZIcon);
                this.m_playbackViewManager.SetEnableCapture(m_enableShowCaptureIcon);

                // The playback log is reloaded unless the footage extraction form is open. The
                // same check guards starting the disconnect timer in the live branch.
                if (!m_playbackViewManager.GetIsFootageExtractionFormShowing())
                {
                    m_playbackViewManager.ReloadLogIfConnected();
                }
                if (this.m_liveVideoViewManager != null)
                {
                    this.m_liveVideoViewManager.SetAllDisplayVideo(false);
                }

                // When both views are on the main screen, live video display is switched off,
                // since only playback is shown there.
                if ((this.m_playbackViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen) && (this.m_liveVideoViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen))
                {
                    this.m_liveVideoViewManager.SetDisplayVideo(false);
                }
                // The first clause is implied by the rest. The block runs exactly when playback is
                // on the main screen and live is either on the main screen or full screen.
                if (((this.m_playbackViewManager.GetDisplayStatus() != PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen) || (this.m_liveVideoViewManager.GetDisplayStatus() != PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen)) && ((this.m_playbackViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen) && (this.m_liveVideoViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen) || (this.m_playbackViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen) && (this.m_liveVideoViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen)))
                {
                    this.m_liveVideoViewManager.SetDisplayVideo(false);

                    // A log load starts automatically only when these all hold: at least one site
                    // is connected, playback has no site of its own, playback was not started from
                    // outside, and the selected site is an IpDecoderCast site.
                    if ((this.m_connectionStatusManager.GetNumOfSiteIsConnected() >= 1) && !this.m_playbackViewManager.GetIsAnySiteConnected() && !m_playbackViewManager.GetIsPlaybackByOutSide())
                    {
                        try
                        {
                            SiteObj smSite = m_siteTreeViewManager.GetSiteObjectBySiteID(m_connectionStatusManager.SelectedSiteID);
                            if (smSite != null && smSite.siteType == SiteType.IpDecoderCast)
                            {
                                UpdateSelectedSiteInPlaybackSelectionTreeView(m_connectionStatusManager.SelectedSiteID); // this will help display the new selected site in playback screen immediately
                                // The selected site ID from the connection status manager is used
                                // for both the tree selection and the log load, so the two show
                                // the same site.
                                m_playbackViewManager.StartLoadLog(m_connectionStatusManager.SelectedSiteID, 0);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure here is logged, and the view switch still finishes.
                            AsyncLogWriter.logCatch(this, ex);
                        }
                    }
                }

                // This mirrors the swap in the live branch. When live is full screen on the form's
                // monitor, it returns to the main screen and playback goes full screen there,
                // using the same Location.X + 100 containment test.
                if (mainControlTabControl.SelectedTab == playbackViewTabPage)
                    if (m_playbackViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen)
                        if (m_liveVideoViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen)
                        {
                            Screen sc = this.m_topToolInFullScreen.GetScreen();
                            if (sc != null)
                                if (sc.Bounds.X <= Location.X+100)
                                    if (sc.Bounds.X + sc.Bounds.Width >= Location.X+100)
                                    {
                                        this.m_liveVideoViewManager.ShowMainScreen();
                                        this.m_playbackViewManager.ShowFullScreenInSpecifiedMonitor(this.m_topToolInFullScreen.GetScreen(), true);
                                    }
                        }
            }
        }

        /// <summary>
        /// The timer stops itself first, so each Start gives exactly one DisconnectAll on playback.
        /// </summary>
        private void m_disconnectLiveTimer_Tick(object sender, EventArgs e)
        {
            m_disconnectLiveTimer.Stop();
            m_playbackViewManager.DisconnectAll();
        }

        private void systemExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag is set before Close so that it is already true when the form's closing
            // events run during Close.
            m_isClosedByNotificationIcon = true;            
            Close();
        }

        private void addACustomerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is modal and disposed by the using block. The live tree is reloaded from
            // the database only when the user confirms with OK.
            using (New_customer_Form frm = new New_customer_Form(m_ic))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    GetLiveTreeViewFromDatabase();
                }
            }
        }

        #region ITopMostControllable Members

        /// <summary>
        /// Each window or panel that is top-most has its top-most state turned off and is recorded
        /// in a flag, so EnableAllTopMost can restore exactly that set.
        /// </summary>
        public void DisableAllTopMost()
        {
            #region Store the previous top most status
            // All flags are reset first, so a record left from an earlier call cannot restore a
            // window that is not top-most now.
            m_changedLiveVideoViewManagerTopMostStatus = false;
            m_changedEventVideoViewManagerTopMostStatus = false;
            m_changedPlaybackViewManagerTopMostStatus = false;

            m_changedLiveViewTreeExpandableTopMostStatus = false;
            m_changedAudioExpandableTopMostStatus = false;
            m_changedSwitchExpandableTopMostStatus = false;
            m_changedPlaybackTreeViewExpandableTopMostStatus = false;
            #endregion

            #region Disable Top Most
            // A flag becomes true only when the object exists and was top-most, which is why
            // EnableAllTopMost can call these objects without null checks.
            if (m_liveVideoViewManager != null && m_liveVideoViewManager.GetTopMost())
            {
                m_changedLiveVideoViewManagerTopMostStatus = true;
                m_liveVideoViewManager.SetTopMost(false);
            }

            if (m_eventVideoViewManager != null && m_eventVideoViewManager.GetTopMost())
            {
                m_changedEventVideoViewManagerTopMostStatus = true;
                m_eventVideoViewManager.SetTopMost(false);
            }

            if (m_playbackViewManager != null && m_playbackViewManager.GetTopMost())
            {
                m_changedPlaybackViewManagerTopMostStatus = true;
                m_playbackViewManager.SetTopMost(false);
            }

            if (liveViewTreeExpandablePanelCtrl != null && liveViewTreeExpandablePanelCtrl.GetTopMost())
            {
                m_changedLiveViewTreeExpandableTopMostStatus = true;
                liveViewTreeExpandablePanelCtrl.SetTopMost(false);
            }

            if (liveAudioExpandablePanelCtrl != null && liveAudioExpandablePanelCtrl.GetTopMost())
            {
                m_changedAudioExpandableTopMostStatus = true;
                liveAudioExpandablePanelCtrl.SetTopMost(false);
            }

            if (liveSwitchExpandablePanelCtrl != null && liveSwitchExpandablePanelCtrl.GetTopMost())
            {
                m_changedSwitchExpandableTopMostStatus = true;
                liveSwitchExpandablePanelCtrl.SetTopMost(false);
            }

            if (playbackTreeViewExpandablePanelCtrl != null && playbackTreeViewExpandablePanelCtrl.GetTopMost())
            {
                m_changedPlaybackTreeViewExpandableTopMostStatus = true;
                playbackTreeViewExpandablePanelCtrl.SetTopMost(false);
            }

            // The event server form is not queried. Its recorded state is copied from
            // m_isEventServerOnTop, and its top-most state is turned off only when that is true.
            m_changedEventServerTopMostStatus = m_isEventServerOnTop;
            if (m_changedEventServerTopMostStatus)
            {
                m_eventServerForm.SetAlwaysOnTop(false);
            }
            #endregion
        }

        /// <summary>
        /// Only the items flagged by the latest DisableAllTopMost are made top-most again. The
        /// flags are not cleared here, so a second call re-applies the same set.
        /// </summary>
        public void EnableAllTopMost()
        {
            #region Continue..
            if (m_changedLiveVideoViewManagerTopMostStatus)
            {
                m_liveVideoViewManager.SetTopMost(true);
            }

            if (m_changedEventVideoViewManagerTopMostStatus)
            {
                m_eventVideoViewManager.SetTopMost(true);
            }

            if (m_changedPlaybackViewManagerTopMostStatus)
            {
                m_playbackViewManager.SetTopMost(true);
            }

            if (m_changedLiveViewTreeExpandableTopMostStatus)
            {
                liveViewTreeExpandablePanelCtrl.SetTopMost(true);
            }

            if (m_changedAudioExpandableTopMostStatus)
            {
                liveAudioExpandablePanelCtrl.SetTopMost(true);
            }

            if (m_changedSwitchExpandableTopMostStatus)
            {
                liveSwitchExpandablePanelCtrl.SetTopMost(true);
            }

            if (m_changedPlaybackTreeViewExpandableTopMostStatus)
            {
                playbackTreeViewExpandablePanelCtrl.SetTopMost(true);
            }

            if (m_changedEventServerTopMostStatus)
            {
                m_eventServerForm.SetAlwaysOnTop(true);
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// Page 0 opens the site list.
        /// </summary>
        private void systemSiteManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSiteManagementForm(0);
        }

        /// <summary>
        /// Opens the site management form on the given page: 0 lists the sites,
        /// SITE_MANAGEMENT_SUREREC_PAGE the sureREC recorders.
        /// </summary>
        private void ShowSiteManagementForm(int selectedPage)
        {
            // Only connected sites go into the table, keyed by SiteID with the value true, so a
            // missing key means not connected. Hashtable.Add throws if two sites share a SiteID.
            Hashtable connectedStatusHashtable = new Hashtable();
            SiteObj[] siteObjs = this.m_siteTreeViewManager.GetSiteObjs();
            int length = siteObjs.Length;
            for (int i = 0; i < length; i++)
            {
                if (this.m_globalConnectionManager.GetIsASiteConnected(siteObjs[i].SiteID))
                {
                    connectedStatusHashtable.Add(siteObjs[i].SiteID, true);
                }
            }
            // Top-most is dropped while the modal dialog is open and restored at the end of the
            // method, after the form has been disposed.
            DisableAllTopMost();
            
            // The form is kept in m_siteManagementForm while it is open, so EditOnvifSiteBySiteID
            // can call Init on it after an edit. The field is set back to null once the using
            // block disposes the form.
            using (this.m_siteManagementForm = new SiteManagementForm(this.m_ic, this.m_siteManagementAxGarraRex_VMS_PLAYBACK, this.m_garraRexOnvifSdk, connectedStatusHashtable, this.m_siteTreeViewManager, this.m_nxrSettingsManager, selectedPage, this.m_maxNumOfOnvifSiteAllowed, this.m_isShowAddingOnvifSiteHelpAgain, this.m_nXRUpdateManager, this.m_slinkManager))
            {
                // The preview image dictionaries are passed in before the dialog opens.
                m_siteManagementForm.SetPreviewImageDictionary(m_camImageManager.DefaultImageDictionary, m_camImageManager.SiteCamImageDictionary);
                // While the dialog runs, its delete and edit requests are routed to
                // DeleteSiteBySiteID and EditOnvifSiteBySiteID. Both handlers are unsubscribed
                // before the form is disposed.
                m_siteManagementForm.OnSiteToBeDeletedEvent += new SiteManagementForm.SiteToBeDeletedEvent(frm_OnSiteToBeDeletedEvent);
                m_siteManagementForm.OnSiteToBeEditEvent += new SiteManagementForm.SiteToBeEditEvent(m_siteManagementForm_OnSiteToBeEditEvent);
                m_siteManagementForm.IsShowSureRecRecordingWizard = m_isShowSureRecRecordingWizard;

                m_siteManagementForm.ShowDialog(this);

                //  site management need to update back the change
                //  because of the fact that site management are removing sites... within the site management
                m_isShowAddingOnvifSiteHelpAgain = m_siteManagementForm.IsShowAddingOnvifSiteHelpAgain;
                // The live tree is reloaded from the database only if the form reports changed
                // settings.
                if (m_siteManagementForm.GetIsChangedSettings())
                {
                    GetLiveTreeViewFromDatabase();
                }
                m_siteManagementForm.OnSiteToBeDeletedEvent -= new SiteManagementForm.SiteToBeDeletedEvent(frm_OnSiteToBeDeletedEvent);
                m_siteManagementForm.OnSiteToBeEditEvent -= new SiteManagementForm.SiteToBeEditEvent(m_siteManagementForm_OnSiteToBeEditEvent);
            }
            m_siteManagementForm = null;
            EnableAllTopMost();

        }

        /// <summary>
        /// Forwards an edit request from the site management form.
        /// </summary>
        void m_siteManagementForm_OnSiteToBeEditEvent(object sender, string siteID)
        {
            EditOnvifSiteBySiteID(siteID);
        }

        /// <summary>
        /// Forwards a delete request from the site management form.
        /// </summary>
        void frm_OnSiteToBeDeletedEvent(object sender, string siteID)
        {
            DeleteSiteBySiteID(siteID);
        }

        /// <summary>
        /// Queues a group ID, converted to int, for deletion. The list is created lazily outside
        /// the lock, and a duplicate ID is added only once. Convert.ToInt32 throws FormatException
        /// for a non-numeric ID.
        /// </summary>
        private void DeleteGroupByGroupID(string groupID)
        {
            if (m_siteGroupToBeDeletedSync == null)
            {
                m_siteGroupToBeDeletedSync = new ArrayList();
            }

            bool lockTaken = false;
            try
            {
                // Monitor.Enter with a ref lockTaken ensures Exit runs only if the lock was
                // actually acquired, even when an exception interrupts Enter.
                System.Threading.Monitor.Enter(m_siteGroupToBeDeletedSync.SyncRoot, ref lockTaken);

                if (!m_siteGroupToBeDeletedSync.Contains(Convert.ToInt32(groupID)))
                {
                    m_siteGroupToBeDeletedSync.Add(Convert.ToInt32(groupID));
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(m_siteGroupToBeDeletedSync.SyncRoot);
            }
        }

        /// <summary>
        /// A site that is not connected is deleted from the database at once and the tree is
        /// rebuilt. A connected site is disconnected from the live, event and dialback managers and
        /// queued in m_siteToBeDeleteSync, and it is not deleted here.
        /// </summary>
        private void DeleteSiteBySiteID(string siteID)
        {
            SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);

            #region //  Cause of Flow Analysis
            // The counter is filled by reference by the video analytics check and is not read
            // afterwards.
            int counter = -1;
            // If the site is used by video analytics, the user must confirm with Yes. Any other
            // answer returns before the operation is logged or anything is changed.
            if (m_videoAnalyticsManager.CheckIsSiteInVideoAnalytics(siteID, ref counter))
                if (MessageBox.Show(LangTranslator.Translate("Delete") + " " + siteObj.Name + " " + LangTranslator.Translate("will stop it from doing Flow Analysis, are you sure?"), LangTranslator.Translate("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            #endregion

            // The operation is logged before the site is deleted or queued.
            m_ic.LogUserOperation(UserOperation.DelSite, siteObj.Name);

            if (m_globalConnectionManager.GetIsASiteConnected(siteID))
            {
                m_liveConnectionManager.DisconnectSiteBySiteID(siteID);
                m_eventConnectionManager.DisconnectSiteBySiteID(siteID);
                m_dialbackConnectionManager.DisconnectSiteBySiteID(siteID);
                // The pending-delete list is created on first use. Its lock guards the
                // check-then-add, so the same int ID is never queued twice.
                if (m_siteToBeDeleteSync == null)
                {
                    m_siteToBeDeleteSync = new ArrayList();
                }

                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(m_siteToBeDeleteSync.SyncRoot, ref lockTaken);
                    if (!m_siteToBeDeleteSync.Contains(Convert.ToInt32(siteID)))
                    {
                        m_siteToBeDeleteSync.Add(Convert.ToInt32(siteID));
                    }
                }
                finally
                {
                    if (lockTaken)
                        System.Threading.Monitor.Exit(m_siteToBeDeleteSync.SyncRoot);
                }
            }
            else
            {
                m_ic.DeleteSite(siteID);
                GetLiveTreeViewFromDatabase();
            }
        }

        /// <summary>
        /// Editing a connected site requires disconnecting it first. If the user agrees, the site
        /// is disconnected and queued in m_siteToBeEditSync, and no edit form opens now. Declining
        /// returns with nothing changed.
        /// </summary>
        private void EditOnvifSiteBySiteID(string siteID)
        {
            if (m_globalConnectionManager.GetIsASiteConnected(siteID))
            {
                if (MessageBox.Show(
                    LangTranslator.Translate("Site must be disconnected before editing site information"),
                    LangTranslator.Translate("Disconnect site"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    m_liveConnectionManager.DisconnectSiteBySiteID(siteID);
                    m_eventConnectionManager.DisconnectSiteBySiteID(siteID);
                    m_dialbackConnectionManager.DisconnectSiteBySiteID(siteID);
                    // This follows the same lazy-create and locked, duplicate-free add as the
                    // delete queue, with the site ID converted to int.
                    if (m_siteToBeEditSync == null)
                    {
                        m_siteToBeEditSync = new ArrayList();
                    }

                    bool lockTaken = false;
                    try
                    {
                        System.Threading.Monitor.Enter(m_siteToBeEditSync.SyncRoot, ref lockTaken);
                        if (!m_siteToBeEditSync.Contains(Convert.ToInt32(siteID)))
                        {
                            m_siteToBeEditSync.Add(Convert.ToInt32(siteID));
                        }
                    }
                    finally
                    {
                        if (lockTaken)
                            System.Threading.Monitor.Exit(m_siteToBeEditSync.SyncRoot);
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                // For a site that is not connected, the edit form gets the site, a list of all
                // current sites and the settings registry path.
                SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);

                SiteObj[] sites = m_siteTreeViewManager.GetSiteObjs();

                List<SiteObj> list_Sites = new List<SiteObj>(sites);

                SiteManagementCtrl.OnvifSiteEditForm frm = new SiteManagementCtrl.OnvifSiteEditForm(m_talneRo, siteObj, list_Sites, Global.SETTINGS_REGISTRY_PATH);

                using (frm)
                {
                    // The form is shown without an owner. Nothing is saved unless it returns OK.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // On OK, the update is logged, written to the database, and the live tree
                        // is rebuilt. If the site management dialog is open, it is re-initialised
                        // so its list shows the edited site.
                        m_ic.LogUserOperation(UserOperation.UpdateSite, frm.OnvifSiteItem.SiteObj.Name);
                        m_ic.UpdateSite(frm.OnvifSiteItem.SiteObj);

                        GetLiveTreeViewFromDatabase();

                        if (m_siteManagementForm != null)
                        {
                            m_siteManagementForm.Init();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps MessageBox with top-most toggling so that top-most windows cannot cover the box.
        /// The message box's result is returned unchanged.
        /// </summary>
        private DialogResult ShowMessageEx(string text, string caption, MessageBoxButtons messageBoxButton, MessageBoxIcon messageBoxIcon)
        {
            DisableAllTopMost();
            DialogResult result = MessageBox.Show(this, text, caption, messageBoxButton, messageBoxIcon);
            EnableAllTopMost();

            return result;
        }

        public void DisconnectASite()
        {
        }

        /// <summary>
        /// Disconnects the camera in the selected SDK slot. If that is the site's only connection
        /// (count 1), the site's events are cleared first, because this disconnect removes its last
        /// one. An empty site ID skips the clearing.
        /// </summary>
        private void liveVideoDisconnectCamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string defaultSelectedSDKSiteID = m_liveConnectionManager.GetSiteIDFromSDK(m_selectedSDKInfo.selectedSDKIndex);
            if ((defaultSelectedSDKSiteID != "") && (m_globalConnectionManager.GetNumOfConnection(defaultSelectedSDKSiteID) == 1))
            {
                m_globalConnectionManager.ClearEvent(defaultSelectedSDKSiteID);
            }

            m_liveConnectionManager.DisconnectCamBySDK(m_selectedSDKInfo.selectedSDKIndex);

        }

        /// <summary>
        /// A drop is handled in one of three ways. A TreeNode reorders video views and groups. A
        /// string other than "GarraRexSDK" is a site or group dragged from the site tree. Anything
        /// else is an SDK video window being dragged out to disconnect it.
        /// </summary>
        private void liveViewListTreeView_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                // Reordering needs the video view right. Without it, a warning is shown and
                // nothing moves.
                if (m_databaseUserControlRights.IsAllowVideoView())
                {
                    TreeNode draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
                    TreeNode targetNode = liveViewListTreeView.GetNodeAt(liveViewListTreeView.PointToClient(new Point(e.X, e.Y)));

                    if (draggedNode != null && targetNode != null)
                    {
                        #region extended sureREC feature(offline-gallery), cant be deleted or dragdroped at all
                        // Root nodes are the fixed top-level entries and cannot be moved.
                        if (m_siteTreeViewManager.IsRootNode(draggedNode))
                        { 
                            return; 
                        }
                        #endregion
                        // The node Tag holds the list type as a boxed int, so it is unboxed to int
                        // before the cast to RootViewListTreeViewType.
                        string draggedViewID = m_siteTreeViewManager.GetVideoViewID((CommonClass.SiteTreeViewManager.RootViewListTreeViewType)(int)draggedNode.Tag);
                        // A target group ID of "0" means the target is a root node. The same value
                        // is then used as the parent ID when a group is moved to the root.
                        string targetGroupID = "0";
                        if (!m_siteTreeViewManager.IsRootNode(targetNode))
                            targetGroupID = m_siteTreeViewManager.GetVideoViewID((CommonClass.SiteTreeViewManager.RootViewListTreeViewType)(int)targetNode.Tag);

                        //to root, is videoview
                        if (m_siteTreeViewManager.IsRootNode(targetNode) && m_siteTreeViewManager.IsVideoViewNode((SiteTreeViewManager.RootViewListTreeViewType)(int)draggedNode.Tag, draggedViewID))
                            return;

                        //to root, is group
                        if (draggedNode != targetNode && m_siteTreeViewManager.IsRootNode(targetNode) && m_siteTreeViewManager.IsVideoViewGroupNode((SiteTreeViewManager.RootViewListTreeViewType)(int)draggedNode.Tag, draggedViewID))
                        {
                            // A group dropped onto a root node gets parent "0", and the tree is
                            // reloaded from the database. A plain video view dropped on a root
                            // returns just above without changes.
                            m_siteTreeViewManager.UpdateVideoViewOrGroupParent((SiteTreeViewManager.RootViewListTreeViewType)(int)draggedNode.Tag, draggedViewID, targetGroupID);
                            GetLiveTreeViewFromDatabase();
                            return;
                        }

                        //to group, vv/vg
                        if (draggedNode != targetNode && m_siteTreeViewManager.IsVideoViewGroupNode(CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews, targetGroupID)
                            && Convert.ToInt32(m_siteTreeViewManager.GetParentVideoViewGroupID((SiteTreeViewManager.RootViewListTreeViewType)(int)draggedNode.Tag, draggedViewID)) != Convert.ToInt32(targetGroupID)
                            && Convert.ToInt32(m_siteTreeViewManager.GetParentVideoViewGroupID((SiteTreeViewManager.RootViewListTreeViewType)(int)draggedNode.Tag, targetGroupID)) != Convert.ToInt32(draggedViewID))
                        {
                            // A view or group moves into a target group only when these all hold:
                            // the target is a group, the dragged item's parent is not already that
                            // group, and the target's parent is not the dragged item. The last
                            // check stops a group being placed inside its own child.
                            m_siteTreeViewManager.UpdateVideoViewOrGroupParent((SiteTreeViewManager.RootViewListTreeViewType)(int)draggedNode.Tag, draggedViewID, targetGroupID);
                            GetLiveTreeViewFromDatabase();
                            return;
                        }
                    }
                }
                else
                {
                    // The warning goes through ShowMessageEx, so top-most windows cannot hide it.
                    ShowMessageEx(LangTranslator.Translate("Control right is needed."), LangTranslator.Translate("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else if (e.Data.GetDataPresent(typeof(string)) && ((string)e.Data.GetData(typeof(string))) != "GarraRexSDK")
            {//Site or Group dragging to liveViewListTreeView
                // Only admin-group users can drag sites. For other users the drop does nothing,
                // with no message.
                if (m_databaseUserControlRights.IsAdminGroupUser())
                {
                    string draggedNode = (string)e.Data.GetData(typeof(string));
                    string sureRECVideoViewID = "";
                    // TryVMSDragDropVideoView gets the first chance at the dragged string. If it
                    // handles the drop, the method stops.
                    if (m_siteTreeViewManager.TryVMSDragDropVideoView(draggedNode, ref sureRECVideoViewID))
                    {
                        return;
                    }
                    SiteTreeViewManager.SiteNodes draggedDKeyValuePair = m_siteTreeViewManager.GetDraggedSiteNode(draggedNode);
                    TreeNode targetNode = liveSiteSelectionTreeViewTreeView.GetNodeAt(liveSiteSelectionTreeViewTreeView.PointToClient(new Point(e.X, e.Y)));

                    if (draggedDKeyValuePair != null && draggedDKeyValuePair.siteNodeTypes == SiteTreeViewManager.SiteNodeTypes.Sites)
                    {
                        SiteObj sobj = m_siteTreeViewManager.GetSiteObjectBySiteID(draggedDKeyValuePair.id.ToString());

                        // A sureREC site cannot be regrouped, so an error is shown and the drop
                        // ends.
                        if (sobj != null && sobj.siteType == SiteType.sureREC)
                        {
                            MessageBox.Show(LangTranslator.Translate("Cannot edit sureREC site/Group"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    //to group
                    if (draggedDKeyValuePair != null && targetNode != null && draggedDKeyValuePair.siteNodeTypes == SiteTreeViewManager.SiteNodeTypes.Sites && targetNode.Level == 0)
                    {
                        // Only a site dropped on a top-level node is regrouped. If the target is
                        // not a sureREC site or group, the site's customer is set to the node's ID
                        // and the live tree is rebuilt. A sureREC target is refused with an error,
                        // shown with top-most turned off.
                        if (!m_siteTreeViewManager.GetIsSureRECSiteOrGroup(targetNode.Tag))
                        {
                            m_ic.UpdateSiteCustomer(draggedDKeyValuePair.id.ToString(), CommonClass.SiteTreeViewManager.GetNodeID(targetNode).ToString());
                            m_siteTreeViewManager.GetFullLiveTreeView();
                            return;
                        }
                        else
                        {
                            DisableAllTopMost();
                            MessageBox.Show(LangTranslator.Translate("Cannot edit sureREC site/Group"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            EnableAllTopMost();
                            return;
                        }
                    }
                }
            }
            else
            {
                // An SDK window dragged onto the tree is disconnected. As in the menu disconnect,
                // the site's events are cleared first when this is its only connection. The drag
                // state is then reset, with -1 marking no dragged slot.
                string draggedSiteID = "";
                switch (m_draggedSDKInfo.draggedSDKType)
                {
                    case SDKType.Live:
                        draggedSiteID = m_liveConnectionManager.GetSiteIDFromSDK(m_draggedSDKInfo.draggedSDKIndex);
                        if ((draggedSiteID != "") && (m_globalConnectionManager.GetNumOfConnection(draggedSiteID) == 1))
                        {
                            m_globalConnectionManager.ClearEvent(draggedSiteID);
                        }
                        m_liveConnectionManager.DisconnectCamBySDK(m_draggedSDKInfo.draggedSDKIndex);
                        m_draggedSDKInfo.isDraggingSDK = false;
                        m_draggedSDKInfo.draggedSDKIndex = -1;
                        break;
                    case SDKType.Event:
                        draggedSiteID = m_eventConnectionManager.GetSiteIDFromSDK(m_draggedSDKInfo.draggedSDKIndex);
                        if ((draggedSiteID != "") && (m_globalConnectionManager.GetNumOfConnection(draggedSiteID) == 1))
                        {
                            m_globalConnectionManager.ClearEvent(draggedSiteID);
                        }
                        m_eventConnectionManager.DisconnectCamBySDK(m_draggedSDKInfo.draggedSDKIndex);
                        m_draggedSDKInfo.isDraggingSDK = false;
                        m_draggedSDKInfo.draggedSDKIndex = -1;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// If any site has a triggered event, disconnecting needs confirmation, and declining
        /// leaves everything connected. Otherwise, events are cleared and all sites are
        /// disconnected at once. Exceptions are logged and not rethrown.
        /// </summary>
        private void removeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_globalConnectionManager.IsAnySitesHasEventFromAllConnection())
                {
                    if (this.ShowMessageEx(LangTranslator.Translate("Are you sure to disconnect all the sites when there are events triggered?"), LangTranslator.Translate("Disconnect all"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        m_globalConnectionManager.ClearAllSitesEvent();
                        m_globalConnectionManager.DisconnectAll();
                    }
                }
                else
                {
                    m_globalConnectionManager.ClearAllSitesEvent();
                    m_globalConnectionManager.DisconnectAll();
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Shows the event video view manager's pop-up screen.
        /// </summary>
        private void liveSpotWindowsToolStripButton_Click(object sender, EventArgs e)
        {
            m_eventVideoViewManager.ShowPopUpScreen();
        }
    }
}
