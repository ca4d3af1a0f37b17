/*
 * Restores the size, position, pop-up, expansion and maximized state of the main window's floating
 * panels and site map viewer from per-user registry keys. It also routes bookmark menu commands
 * from the playback tree to the playback manager, and turns license queries into fields the rest
 * of the form reads. LoadLicenseSettings and CheckLicenseExpiry fill the license flags and limits
 * (site map, site check, camera and ONVIF site counts), and LoadAnalyticSettings fills the
 * analytics counts. UpdateLicenseGUI only reads those fields, so it has to run after a load to
 * show current state. The license dialog handler closes that loop by reloading and then refreshing
 * once the dialog closes, unless a restart is required.
 */
using System;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;
using Microsoft.Win32;
using AxMeldeLin;
using System.Drawing;
using FenriNia;
using VV.Playback;
using CommonClass;
using TORTEVIO;

namespace VV
{
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable
    {
        /// <summary>
        /// Reads one registry subkey per window under the settings path plus "PopUp", in a fixed
        /// order: site map viewer, playback tree, site status, global event, live switch, live
        /// audio, live view. A missing subkey (OpenSubKey returns null) leaves that window
        /// untouched. Missing numeric values become 0 through Convert.ToInt32(null), and missing
        /// IsPopUp, AlwayOnTop and IsExpand values default to "true". A value that cannot be
        /// converted throws; the outer catch logs it, and every window after the failing one keeps
        /// its current layout.
        /// </summary>
        public void LoadPopUpSetting()
        {
            // Layout is suspended on the live view panel and the auto view panel for the whole
            // restore, so the many size, pop-up and expand changes don't each trigger a relayout.
            // The matching ResumeLayout calls sit after the catch, so they run on both the success
            // path and the logged-failure path.
            liveViewTreeExpandablePanelCtrl.SuspendLayout();
            autoViewFlowLayoutPanel.SuspendLayout();
            try
            {
                RegistryKey key;
                // Opened read-only (false). Each key is disposed in its own finally before the
                // variable is reused for the next subkey, so an exception inside one block still
                // releases that handle.
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "SiteMap", false);
                try
                {
                    if (key != null)
                    {
                        // For example, Width "800" and Height "600" give an 800x600 form. If only
                        // one of the two is stored, the other becomes 0.
                        System.Drawing.Size size = new System.Drawing.Size(Convert.ToInt32(key.GetValue("Width")), Convert.ToInt32(key.GetValue("Height")));
                        m_siteMapViewerForm.Size = size;

                        System.Drawing.Point point = new System.Drawing.Point(Convert.ToInt32(key.GetValue("Xcoordinate")), Convert.ToInt32(key.GetValue("Ycoordinate")));
                        m_siteMapViewerForm.Location = point;

                        // Only the exact string "Maximized" changes the state. Any other stored
                        // text, or no value at all, leaves the current window state as it is; it
                        // is never forced back to Normal.
                        if (Convert.ToString(key.GetValue("WindowState")) == "Maximized")
                        {
                            m_siteMapViewerForm.WindowState = FormWindowState.Maximized;
                        }
                    }
                }
                finally
                {
                    if (key != null)
                    {
                        key.Dispose();
                    }
                }
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "PlayBackView", false);
                try
                {
                    if (key != null)
                    {
                        System.Drawing.Size size = new System.Drawing.Size(Convert.ToInt32(key.GetValue("Width")), Convert.ToInt32(key.GetValue("Height")));
                        // The size is applied whether or not the panel is popped out. The stored
                        // coordinates and the always-on-top flag are used only on the pop-up path,
                        // after PopUp has been called. The playback panel has no IsExpand
                        // handling, unlike the panels below.
                        playbackTreeViewExpandablePanelCtrl.SetSize(size);
                        // The comparison is case-sensitive text equality on the stored value's
                        // ToString, so "True" or "1" count as not popped up.
                        if (key.GetValue("IsPopUp", "true").ToString() == "true")
                        {
                            playbackTreeViewExpandablePanelCtrl.PopUp();

                            // Coordinates are read only for a popped-up panel; missing ones place
                            // it at 0,0.
                            System.Drawing.Point point = new System.Drawing.Point(Convert.ToInt32(key.GetValue("Xcoordinate")), Convert.ToInt32(key.GetValue("Ycoordinate")));
                            playbackTreeViewExpandablePanelCtrl.SetPosition(point);

                            // The flag is only ever turned on here. A stored "false" does not call
                            // SetAlwayOnTop(false), so the panel keeps whatever topmost state it
                            // already had.
                            if (key.GetValue("AlwayOnTop", "true").ToString() == "true")
                            {
                                playbackTreeViewExpandablePanelCtrl.SetAlwayOnTop(true);
                            }
                        }

                        if (Convert.ToString(key.GetValue("WindowState")) == "Maximized")
                        {
                            playbackTreeViewExpandablePanelCtrl.SetDisplayStatus(FormWindowState.Maximized);
                        }
                    }
                }
                finally
                {
                    if (key != null)
                    {
                        key.Dispose();
                    }
                }
                // From here on each panel follows the playback panel's steps and also restores its
                // expanded state from IsExpand.
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "SiteStatus", false);
                try
                {
                    if (key != null)
                    {
                        System.Drawing.Size size = new System.Drawing.Size(Convert.ToInt32(key.GetValue("Width")), Convert.ToInt32(key.GetValue("Height")));
                        siteStatusExpandablePanelCtrl.SetSize(size);
                        if (key.GetValue("IsPopUp", "true").ToString() == "true")
                        {
                            siteStatusExpandablePanelCtrl.PopUp();

                            System.Drawing.Point point = new System.Drawing.Point(Convert.ToInt32(key.GetValue("Xcoordinate")), Convert.ToInt32(key.GetValue("Ycoordinate")));
                            siteStatusExpandablePanelCtrl.SetPosition(point);

                            if (key.GetValue("AlwayOnTop", "true").ToString() == "true")
                            {
                                siteStatusExpandablePanelCtrl.SetAlwayOnTop(true);
                            }
                        }

                        // ExpandCtrl is called only when the stored state differs from the current
                        // Expanded value, so a panel already in the wanted state is not toggled
                        // again. A missing IsExpand value means expanded.
                        if (key.GetValue("IsExpand", "true").ToString() == "true")
                        {
                            if (!siteStatusExpandablePanelCtrl.Expanded)
                            {
                                siteStatusExpandablePanelCtrl.ExpandCtrl(true);
                            }
                        }
                        else
                        {
                            if (siteStatusExpandablePanelCtrl.Expanded)
                            {
                                siteStatusExpandablePanelCtrl.ExpandCtrl(false);
                            }
                        }

                        if (Convert.ToString(key.GetValue("WindowState")) == "Maximized")
                        {
                            siteStatusExpandablePanelCtrl.SetDisplayStatus(FormWindowState.Maximized);
                        }
                    }
                }
                finally
                {
                    if (key != null)
                    {
                        key.Dispose();
                    }
                }
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "GlobalEvent", false);
                try
                {
                    if (key != null)
                    {
                        System.Drawing.Size size = new System.Drawing.Size(Convert.ToInt32(key.GetValue("Width")), Convert.ToInt32(key.GetValue("Height")));
                        globalEventStatusExpandablePanelCtrl.SetSize(size);
                        if (key.GetValue("IsPopUp", "true").ToString() == "true")
                        {
                            globalEventStatusExpandablePanelCtrl.PopUp();

                            System.Drawing.Point point = new System.Drawing.Point(Convert.ToInt32(key.GetValue("Xcoordinate")), Convert.ToInt32(key.GetValue("Ycoordinate")));
                            globalEventStatusExpandablePanelCtrl.SetPosition(point);

                            if (key.GetValue("AlwayOnTop", "true").ToString() == "true")
                            {
                                globalEventStatusExpandablePanelCtrl.SetAlwayOnTop(true);
                            }
                        }

                        if (key.GetValue("IsExpand", "true").ToString() == "true")
                        {
                            if (!globalEventStatusExpandablePanelCtrl.Expanded)
                            {
                                globalEventStatusExpandablePanelCtrl.ExpandCtrl(true);
                            }
                        }
                        else
                        {
                            if (globalEventStatusExpandablePanelCtrl.Expanded)
                            {
                                globalEventStatusExpandablePanelCtrl.ExpandCtrl(false);
                            }
                        }

                        if (Convert.ToString(key.GetValue("WindowState")) == "Maximized")
                        {
                            globalEventStatusExpandablePanelCtrl.SetDisplayStatus(FormWindowState.Maximized);
                        }
                    }
                }
                finally
                {
                    if (key != null)
                    {
                        key.Dispose();
                    }
                }
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "LiveSwitch", false);
                try
                {
                    if (key != null)
                    {
                        System.Drawing.Size size = new System.Drawing.Size(Convert.ToInt32(key.GetValue("Width")), Convert.ToInt32(key.GetValue("Height")));
                        liveSwitchExpandablePanelCtrl.SetSize(size);
                        if (key.GetValue("IsPopUp", "true").ToString() == "true")
                        {
                            liveSwitchExpandablePanelCtrl.PopUp();

                            System.Drawing.Point point = new System.Drawing.Point(Convert.ToInt32(key.GetValue("Xcoordinate")), Convert.ToInt32(key.GetValue("Ycoordinate")));
                            liveSwitchExpandablePanelCtrl.SetPosition(point);

                            if (key.GetValue("AlwayOnTop", "true").ToString() == "true")
                            {
                                liveSwitchExpandablePanelCtrl.SetAlwayOnTop(true);
                            }
                        }

                        if (key.GetValue("IsExpand", "true").ToString() == "true")
                        {
                            if (!liveSwitchExpandablePanelCtrl.Expanded)
                            {
                                liveSwitchExpandablePanelCtrl.ExpandCtrl(true);
                            }
                        }
                        else
                        {
                            if (liveSwitchExpandablePanelCtrl.Expanded)
                            {
                                liveSwitchExpandablePanelCtrl.ExpandCtrl(false);
                            }
                        }

                        if (Convert.ToString(key.GetValue("WindowState")) == "Maximized")
                        {
                            liveSwitchExpandablePanelCtrl.SetDisplayStatus(FormWindowState.Maximized);
                        }
                    }
                }
                finally
                {
                    if (key != null)
                    {
                        key.Dispose();
                    }
                }
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "LiveAudio", false);
                try
                {
                    if (key != null)
                    {
                        System.Drawing.Size size = new System.Drawing.Size(Convert.ToInt32(key.GetValue("Width")), Convert.ToInt32(key.GetValue("Height")));
                        liveAudioExpandablePanelCtrl.SetSize(size);
                        if (key.GetValue("IsPopUp", "true").ToString() == "true")
                        {
                            liveAudioExpandablePanelCtrl.PopUp();
                            System.Drawing.Point point = new System.Drawing.Point(Convert.ToInt32(key.GetValue("Xcoordinate")), Convert.ToInt32(key.GetValue("Ycoordinate")));
                            liveAudioExpandablePanelCtrl.SetPosition(point);

                            if (key.GetValue("AlwayOnTop", "true").ToString() == "true")
                            {
                                liveAudioExpandablePanelCtrl.SetAlwayOnTop(true);
                            }
                        }
                        if (key.GetValue("IsExpand", "true").ToString() == "true")
                        {
                            if (!liveAudioExpandablePanelCtrl.Expanded)
                            {
                                liveAudioExpandablePanelCtrl.ExpandCtrl(true);
                            }
                        }
                        else
                        {
                            if (liveAudioExpandablePanelCtrl.Expanded)
                            {
                                liveAudioExpandablePanelCtrl.ExpandCtrl(false);
                            }
                        }
                        if (Convert.ToString(key.GetValue("WindowState")) == "Maximized")
                        {
                            liveAudioExpandablePanelCtrl.SetDisplayStatus(FormWindowState.Maximized);
                        }
                    }
                }
                finally
                {
                    if (key != null)
                    {
                        key.Dispose();
                    }
                }
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "LiveView", false);
                try
                {
                    if (key != null)
                    {
                        System.Drawing.Size size = new System.Drawing.Size(Convert.ToInt32(key.GetValue("Width")), Convert.ToInt32(key.GetValue("Height")));
                        liveViewTreeExpandablePanelCtrl.SetSize(size);
                        if (key.GetValue("IsPopUp", "true").ToString() == "true")
                        {
                            liveViewTreeExpandablePanelCtrl.PopUp();
                            System.Drawing.Point point = new System.Drawing.Point(Convert.ToInt32(key.GetValue("Xcoordinate")), Convert.ToInt32(key.GetValue("Ycoordinate")));
                            liveViewTreeExpandablePanelCtrl.SetPosition(point);

                            if (key.GetValue("AlwayOnTop", "true").ToString() == "true")
                            {
                                liveViewTreeExpandablePanelCtrl.SetAlwayOnTop(true);
                            }
                        }
                        if (key.GetValue("IsExpand", "true").ToString() == "true")
                        {
                            if (!liveViewTreeExpandablePanelCtrl.Expanded)
                            {
                                liveViewTreeExpandablePanelCtrl.ExpandCtrl(true);
                            }
                        }
                        else
                        {
                            if (liveViewTreeExpandablePanelCtrl.Expanded)
                            {
                                liveViewTreeExpandablePanelCtrl.ExpandCtrl(false);
                            }
                        }
                        if (Convert.ToString(key.GetValue("WindowState")) == "Maximized")
                        {
                            liveViewTreeExpandablePanelCtrl.SetDisplayStatus(FormWindowState.Maximized);
                        }
                    }
                }
                finally
                {
                    if (key != null)
                    {
                        key.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so a bad registry value does not stop the
                // caller. The layout resume below still runs.
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
            liveViewTreeExpandablePanelCtrl.ResumeLayout(true);
            autoViewFlowLayoutPanel.ResumeLayout(true);
        }

        private void bookmarkPlaybackToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The selected tree node's Tag is mapped to a video view ID by the site tree manager,
            // and that ID is what the playback manager starts from. The backup and load-log
            // handlers below use the same lookup.
            string videoViewID = m_siteTreeViewManager.GetVideoViewID(playbackViewListTreeView.SelectedNode.Tag);
            m_playbackViewManager.StartPlaybackByBookmark(videoViewID);

        }

        private void bookmarkBackupToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string videoViewID = m_siteTreeViewManager.GetVideoViewID(playbackViewListTreeView.SelectedNode.Tag);
            m_playbackViewManager.StartBackupByBookmark(videoViewID);
        }

        private void bookmarkLoadLogToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string videoViewID = m_siteTreeViewManager.GetVideoViewID(playbackViewListTreeView.SelectedNode.Tag);
            // The playback selection tree is moved to the bookmark's site before the log load
            // starts.
            UpdateSelectedSiteInPlaybackSelectionTreeView(videoViewID);
            m_playbackViewManager.StartLoadLogByBookmark(videoViewID);
        }
        
        private void systemLicenseToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Topmost handling is switched off before any message box or dialog is shown, so
            // popped-out always-on-top panels don't sit over them. EnableAllTopMost is called
            // again only on the path that reaches the end of the method, not after the logout
            // return.
            DisableAllTopMost();
            // A non-admin user is refused and logged out only when m_autoLoginUserId is nonzero.
            // When m_autoLoginUserId is 0, a non-admin still gets the dialog, but SetAllowEdit
            // receives false below.
            if (!m_databaseUserControlRights.IsAdminGroupUser() &&
                m_autoLoginUserId != 0)
            {
                // Both the text and the caption go through LangTranslator before display.
                ShowMessageEx(LangTranslationLib.LangTranslator.Translate("Please login with admin group user."), LangTranslationLib.LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // m_isRedialIS is cleared before LogoutSystem runs.
                m_isRedialIS = false;
                LogoutSystem();
                return;
            }

            // The dialog is modal with the main form as owner. The using block disposes it only
            // after the decision below has been made from its IsRestartRequired result.
            using (LicenseListForm x = new LicenseListForm())
            {
                x.SetOnvifSDK(m_garraRexOnvifSdk);
                x.SetVideoAnalyticsManager(m_videoAnalyticsManager);
                x.SetAllowEdit(m_databaseUserControlRights.IsAdminGroupUser());
                x.ShowDialog(this);

                // A restart replaces the in-process reload. Otherwise the license fields are read
                // again and the menus and limits are refreshed from them, in that order, since
                // UpdateLicenseGUI only reads the fields.
                if (x.IsRestartRequired)
                {
                    ShowMessageEx(LangTranslationLib.LangTranslator.Translate("Restart sureSIGHT is required to take effect."), LangTranslationLib.LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RestartApplication();
                }
                else
                {
                    LoadLicenseSettings();
                    UpdateLicenseGUI();
                }
            }
            EnableAllTopMost();
        }
        private void UpdateLicenseGUI()
        {
            // Site map management needs both the license and an admin-group user, while the viewer
            // needs only the license. The site check command uses the non-short-circuit & on two
            // bools, which gives the same result as && here but evaluates both sides.
            siteMapToolStripMenuItem.Enabled = m_isSiteMapEnabled && m_databaseUserControlRights.IsAdminGroupUser();
            siteMapViewerToolStripMenuItem.Enabled = m_isSiteMapEnabled;
            siteCheckDoNowToolStripMenuItem.Enabled = m_isSiteCheckLicenseEnabled & m_scheduledSiteCheckSettings.enabled;

            // The site check manager and the site map viewer are only updated when non-null.
            if (m_siteCheckManager != null)
            {
                m_siteCheckManager.SetSiteCheckLicense(m_isSiteCheckLicenseEnabled);
            }

            if (m_siteMapViewerForm != null)
            {
                m_siteMapViewerForm.SetFunctionEnabled(m_isSiteMapEnabled);
            }

            // Besides receiving the flag through SetFunctionEnabled, the viewer is hidden when the
            // site map license is off.
            if (m_isSiteMapEnabled == false && m_siteMapViewerForm != null)
            {
                m_siteMapViewerForm.Visible = false;
            }

            // The camera limit computed by the license load is copied into the site tree manager
            // on every refresh.
            m_siteTreeViewManager.MaxNumOfCamAllowedInLiveViewBasedOnLicense = m_maxNumOfCamAllowedInLiveViewBasedOnLicense;
        }
        #region License related functions
        /// <summary>
        /// This function is to load the licence settings according to the license manager
        /// </summary>
        private void LoadLicenseSettings()
        {
            // One LicenseManager rooted at the application start-up folder serves every query.
            // SetLicenseType selects which license the following calls read, so each group must
            // set its type first.
            LicenseManager licenseManager = new LicenseManager(Application.StartupPath);
            licenseManager.SetShowDebug(true);

            Boolean isRegistered;
            int expiryRemainingDate;
            
            licenseManager.SetLicenseType(LicenseManager.LicenseType.SiteMap);
            // When CheckIsLicenseRegDateDemaged returns true, the feature is disabled and its menu
            // caption is left unchanged. Otherwise the feature is enabled when it is registered or
            // has at least one remaining day.
            if (licenseManager.CheckIsLicenseRegDateDemaged())
            {
                m_isSiteMapEnabled = false;
            }
            else
            {
                isRegistered = licenseManager.IsRegistered();
                expiryRemainingDate = licenseManager.GetExpiryDateRemaining();
                if (isRegistered || expiryRemainingDate > 0)
                {
                    m_isSiteMapEnabled = true;
                }
                else
                {
                    m_isSiteMapEnabled = false;
                }
                // The caption is reset to the base text before any suffix is added, so repeated
                // loads do not stack suffixes. For an unregistered license with 12 days left, the
                // caption gets " (Demo version: 12 day(s) left)". With 0 or fewer days it gets the
                // Expired suffix. A registered license gets no suffix, whatever its remaining
                // days.
                siteMapToolStripMenuItem.Text = LangTranslationLib.LangTranslator.Translate("si&teMAP management");
                if (!isRegistered
                    && expiryRemainingDate > 0)
                {
                    siteMapToolStripMenuItem.Text += " (" + LangTranslationLib.LangTranslator.Translate("Demo version") + ": " + expiryRemainingDate + " " + LangTranslationLib.LangTranslator.Translate("day(s) left)");
                }
                else if (!isRegistered
                    && expiryRemainingDate <= 0) //reach expiry date
                {
                    siteMapToolStripMenuItem.Text += " (" + LangTranslationLib.LangTranslator.Translate("Demo version") + ":  " + LangTranslationLib.LangTranslator.Translate("Expired") + ")";
                }
            }

            // The same rules as the site map block apply to the site check license and its report
            // menu caption.
            licenseManager.SetLicenseType(LicenseManager.LicenseType.SiteCheck);
            if (licenseManager.CheckIsLicenseRegDateDemaged())
            {
                m_isSiteCheckLicenseEnabled = false;
            }
            else
            {
                isRegistered = licenseManager.IsRegistered();
                expiryRemainingDate = licenseManager.GetExpiryDateRemaining();
                if (isRegistered || expiryRemainingDate > 0)
                {
                    m_isSiteCheckLicenseEnabled = true;
                }
                else
                {
                    m_isSiteCheckLicenseEnabled = false;
                }
                siteCheckToolStripMenuItem.Text = LangTranslationLib.LangTranslator.Translate("siteCHECK report...");
                if (!isRegistered
                    && expiryRemainingDate > 0)
                {
                    siteCheckToolStripMenuItem.Text += " (" + LangTranslationLib.LangTranslator.Translate("Demo version") + ": " + expiryRemainingDate + " " + LangTranslationLib.LangTranslator.Translate("day(s) left)");
                }
                else if (!isRegistered
                    && expiryRemainingDate <= 0) //reach expiry date
                {
                    siteCheckToolStripMenuItem.Text += " (" + LangTranslationLib.LangTranslator.Translate("Demo version") + ":  " + LangTranslationLib.LangTranslator.Translate("Expired") + ")";
                }
            }

            if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Business || Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional)
            {
                licenseManager.SetLicenseType(LicenseManager.LicenseType.SureSightLite);
                if (licenseManager.CheckIsLicenseRegDateDemaged())
                {
                    m_isSureSightBusinessExpired = true;
                    m_maxNumOfCamAllowedInLiveViewBasedOnLicense = 36;
                }
                else if (licenseManager.IsRegistered() || licenseManager.GetExpiryDateRemaining() > 0)
                {
                    m_isSureSightBusinessExpired = false;
                    m_maxNumOfCamAllowedInLiveViewBasedOnLicense = 36;
                }
                else
                {
                    m_isSureSightBusinessExpired = true;
                    m_maxNumOfCamAllowedInLiveViewBasedOnLicense = 36;
                }
            }
            m_isSureSightBusinessExpired = false;
            m_maxNumOfCamAllowedInLiveViewBasedOnLicense = 36;

            // The ONVIF site limit is reloaded at the end of every license load.
            LoadOnvifLicenseSettings();
        }
        private void LoadAnalyticSettings()
        {
            // All four counts start at 0 because each is built up with += from separate license
            // types.
            m_maxNumOfPeopleCountingCamAllowed = 0;
            m_maxNumOfIntrusionDetectionAllowed = 0;
            m_maxNumOfLoiteringDetectionAllowed = 0;
            m_maxNumOfUnattendedObjDetectionAllowed = 0;

            LicenseManager licenseManager = new LicenseManager(Application.StartupPath);
            licenseManager.SetShowDebug(true);

            //Routine to get the license
            // 1)	Load license for 1CAM, add to license count
            // 2)	Load license for 4CAM, add up to license count (4 times)
            // 3)	If license = 0, load license for demo, add 1 if the demo license is valid
            licenseManager.SetLicenseType(LicenseManager.LicenseType.PeopleCounting1Cam);
            // Each one-camera license adds 1 and each four-camera license adds 4. For example, 2
            // one-camera licenses and 1 four-camera license give 2 + 4 = 6.
            m_maxNumOfPeopleCountingCamAllowed += licenseManager.GetNumOfRegisteredLicense();

            licenseManager.SetLicenseType(LicenseManager.LicenseType.PeopleCounting4Cams);
            m_maxNumOfPeopleCountingCamAllowed += licenseManager.GetNumOfRegisteredLicense() * 4;
            // The demo is checked only when no paid license was found. GetLicenseDemoPeriod takes
            // the start date by ref and may overwrite it. A demo grants exactly 1 camera, and only
            // when the demo license is registered and IsLicenseDemoExpired reports false for that
            // start date.
            if (m_maxNumOfPeopleCountingCamAllowed == 0)
            {
                //Demo License
                DateTime licenseDemostartDate = DateTime.Now;
                if (m_videoAnalyticsManager.GetLicenseDemoPeriod(ref licenseDemostartDate, com.garrarex.AnalyticMod.SiteSettingItem.kCountingId))
                {
                    licenseManager.SetLicenseType(LicenseManager.LicenseType.PeopleCountingDemo);
                    if (licenseManager.IsRegistered() && !m_videoAnalyticsManager.IsLicenseDemoExpired(licenseDemostartDate))
                    {
                        m_maxNumOfPeopleCountingCamAllowed = 1;
                    }
                }
            }
            // The engine count comes from the analytics manager for each analytic type and is kept
            // apart from the license count. Both are handed to the manager below.
            m_countEngNum = m_videoAnalyticsManager.GetTotalNumOfChannelAllowedInLicense(com.garrarex.AnalyticMod.SiteSettingItem.kCountingId);

            //Routine to get the license
            // 1)	Load license for 1CAM, add to license count
            // 2)	Load license for 4CAM, add up to license count (4 times)
            // 3)	If license = 0, load license for demo, add 1 if the demo license is valid
            licenseManager.SetLicenseType(LicenseManager.LicenseType.Intrusion1Cam);
            m_maxNumOfIntrusionDetectionAllowed += licenseManager.GetNumOfRegisteredLicense();

            licenseManager.SetLicenseType(LicenseManager.LicenseType.Intrusion4Cams);
            m_maxNumOfIntrusionDetectionAllowed += licenseManager.GetNumOfRegisteredLicense() * 4;
            if (m_maxNumOfIntrusionDetectionAllowed == 0)
            {
                //Demo License
                DateTime licenseDemostartDate = DateTime.Now;
                if (m_videoAnalyticsManager.GetLicenseDemoPeriod(ref licenseDemostartDate, com.garrarex.AnalyticMod.SiteSettingItem.kIntrusionId))
                {
                    licenseManager.SetLicenseType(LicenseManager.LicenseType.IntrusionDemo);
                    if (licenseManager.IsRegistered() && !m_videoAnalyticsManager.IsLicenseDemoExpired(licenseDemostartDate))
                    {
                        m_maxNumOfIntrusionDetectionAllowed = 1;
                    }
                }
            }
            m_intrusionEngNum = m_videoAnalyticsManager.GetTotalNumOfChannelAllowedInLicense(com.garrarex.AnalyticMod.SiteSettingItem.kIntrusionId);
            
            // Loitering and unattended object detection follow the same sequence as counting and
            // intrusion: one-camera licenses, then four-camera licenses, then the demo.
            licenseManager.SetLicenseType(LicenseManager.LicenseType.Loitering1Cam);
            m_maxNumOfLoiteringDetectionAllowed += licenseManager.GetNumOfRegisteredLicense();

            licenseManager.SetLicenseType(LicenseManager.LicenseType.Loitering4Cams);
            m_maxNumOfLoiteringDetectionAllowed += licenseManager.GetNumOfRegisteredLicense() * 4;
            if (m_maxNumOfLoiteringDetectionAllowed == 0)
            {
                //Demo License
                DateTime licenseDemostartDate = DateTime.Now;
                if (m_videoAnalyticsManager.GetLicenseDemoPeriod(ref licenseDemostartDate, com.garrarex.AnalyticMod.SiteSettingItem.kLoiteringId))
                {
                    licenseManager.SetLicenseType(LicenseManager.LicenseType.LoiteringDemo);
                    if (licenseManager.IsRegistered() && !m_videoAnalyticsManager.IsLicenseDemoExpired(licenseDemostartDate))
                    {
                        m_maxNumOfLoiteringDetectionAllowed = 1;
                    }
                }
            }
            m_loiteringEngNum = m_videoAnalyticsManager.GetTotalNumOfChannelAllowedInLicense(com.garrarex.AnalyticMod.SiteSettingItem.kLoiteringId);

            licenseManager.SetLicenseType(LicenseManager.LicenseType.UnattendedObj1Cam);
            m_maxNumOfUnattendedObjDetectionAllowed += licenseManager.GetNumOfRegisteredLicense();

            licenseManager.SetLicenseType(LicenseManager.LicenseType.UnattendedObj4Cam);
            m_maxNumOfUnattendedObjDetectionAllowed += licenseManager.GetNumOfRegisteredLicense() * 4;
            if (m_maxNumOfUnattendedObjDetectionAllowed == 0)
            {
                //Demo License
                DateTime licenseDemostartDate = DateTime.Now;
                if (m_videoAnalyticsManager.GetLicenseDemoPeriod(ref licenseDemostartDate, com.garrarex.AnalyticMod.SiteSettingItem.kUnattendedObjId))
                {
                    licenseManager.SetLicenseType(LicenseManager.LicenseType.UnattendedObjDemo);
                    if (licenseManager.IsRegistered() && !m_videoAnalyticsManager.IsLicenseDemoExpired(licenseDemostartDate))
                    {
                        m_maxNumOfUnattendedObjDetectionAllowed = 1;
                    }
                }
            }
            m_unattendedObjEngNum = m_videoAnalyticsManager.GetTotalNumOfChannelAllowedInLicense(com.garrarex.AnalyticMod.SiteSettingItem.kUnattendedObjId);
            
            // The computed license counts and engine numbers are written into the analytics
            // manager's fields and logged, one line per analytic type.
            if (m_videoAnalyticsManager != null)
            {
                m_videoAnalyticsManager.m_countingLicenseNum = m_maxNumOfPeopleCountingCamAllowed;
                m_videoAnalyticsManager.m_intrusionLicenseNum = m_maxNumOfIntrusionDetectionAllowed;
                m_videoAnalyticsManager.m_loiteringLicenseNum = m_maxNumOfLoiteringDetectionAllowed;
                m_videoAnalyticsManager.m_unattendedObjLicenseNum = m_maxNumOfUnattendedObjDetectionAllowed;

                m_videoAnalyticsManager.m_countingEngNum = m_countEngNum;
                m_videoAnalyticsManager.m_intrusionEngNum = m_intrusionEngNum;
                m_videoAnalyticsManager.m_loiteringEngNum = m_loiteringEngNum;
                m_videoAnalyticsManager.m_unattendedObjEngNum = m_unattendedObjEngNum;

                MelveTix.AsyncLogWriter.logMessage(this, "Counting License = " + m_maxNumOfPeopleCountingCamAllowed + ",engine = " + m_countEngNum);
                MelveTix.AsyncLogWriter.logMessage(this, "Intrusion License = " + m_maxNumOfIntrusionDetectionAllowed + ",engine = " + m_intrusionEngNum);
                MelveTix.AsyncLogWriter.logMessage(this, "Loitering License = " + m_maxNumOfLoiteringDetectionAllowed + ",engine = " + m_loiteringEngNum);
                MelveTix.AsyncLogWriter.logMessage(this, "UnattendedObjDetection License = " + m_maxNumOfUnattendedObjDetectionAllowed + ",engine = " + m_unattendedObjEngNum);
            }
            
        }
        /// <summary>
        /// Each registered four-site ONVIF license allows 4 sites, so 3 licenses give 12.
        /// </summary>
        private void LoadOnvifLicenseSettings()
        {
            LicenseManager licenseManager = new LicenseManager(Application.StartupPath);
            licenseManager.SetShowDebug(true);

            licenseManager.SetLicenseType(LicenseManager.LicenseType.SureSightOnvif4Site);
            m_maxNumOfOnvifSiteAllowed = licenseManager.GetNumOfRegisteredLicense() * 4;
            // With no paid license, the demo allows 4 sites when CheckIsLicenseRegDateDemaged is
            // false and the demo is registered or has days remaining. Otherwise the count stays 0.
            if (m_maxNumOfOnvifSiteAllowed == 0)
            {
                //no valid onvif key, check demo
                licenseManager.SetLicenseType(LicenseManager.LicenseType.SureSightOnvifDemo);
                bool isRegisterDateDamaged = licenseManager.CheckIsLicenseRegDateDemaged();
                if (!isRegisterDateDamaged)
                {
                    bool isOnvifDemoRegistered = licenseManager.IsRegistered();
                    int onvifDemoRemainingDate = licenseManager.GetExpiryDateRemaining();
                    // The demo's registration state and remaining days are logged before the
                    // decision, including when they end up granting nothing.
                    MelveTix.AsyncLogWriter.logMessage(this, "isOnvifDemoRegistered=" + isOnvifDemoRegistered + ",onvifDemoRemainingDate=" + onvifDemoRemainingDate);
                    if (isOnvifDemoRegistered || onvifDemoRemainingDate > 0)
                    {
                        m_maxNumOfOnvifSiteAllowed = 4;
                    }
                }
            }
            // The result is copied to m_ic.MaxNumOfOnvifSiteAllowed as well as kept in the field.
            m_ic.MaxNumOfOnvifSiteAllowed = m_maxNumOfOnvifSiteAllowed;
        }

        /// <summary>
        /// Recomputes the same license flags as LoadLicenseSettings but leaves menu captions alone,
        /// optionally reloads the ONVIF site limit, always reloads the analytics counts, and then
        /// refreshes the GUI. The m_isCheckingLicenseExpiry flag makes a call that arrives while
        /// another is still running return at once without doing anything.
        /// </summary>
        private void CheckLicenseExpiry(bool needToCheckOnvifLicense)
        {
            if (m_isCheckingLicenseExpiry)
            {
                return;
            }
            m_isCheckingLicenseExpiry = true;
            // The finally clears the busy flag even when a license query throws, so later checks
            // are not blocked. In that case the exception propagates and the GUI refresh below is
            // skipped.
            try
            {
                LicenseManager licenseManager = new LicenseManager(Application.StartupPath);
                licenseManager.SetShowDebug(true);

                // Site map and site check use the same enable rule as LoadLicenseSettings:
                // disabled when CheckIsLicenseRegDateDemaged returns true, enabled when registered
                // or when at least one day remains.
                licenseManager.SetLicenseType(LicenseManager.LicenseType.SiteMap);

                if (licenseManager.CheckIsLicenseRegDateDemaged())
                {
                    m_isSiteMapEnabled = false;
                }
                else
                {
                    Boolean isRegistered = licenseManager.IsRegistered();
                    int expiryRemainingDate = licenseManager.GetExpiryDateRemaining();
                    if (isRegistered || expiryRemainingDate > 0)
                    {
                        m_isSiteMapEnabled = true;

                    }
                    else
                    {
                        m_isSiteMapEnabled = false;
                    }
                }

                licenseManager.SetLicenseType(LicenseManager.LicenseType.SiteCheck);
                if (licenseManager.CheckIsLicenseRegDateDemaged())
                {
                    m_isSiteCheckLicenseEnabled = false;
                }
                else
                {
                    bool isRegistered = licenseManager.IsRegistered();
                    int expiryRemainingDate = licenseManager.GetExpiryDateRemaining();
                    if (isRegistered || expiryRemainingDate > 0)
                    {
                        m_isSiteCheckLicenseEnabled = true;
                    }
                    else
                    {
                        m_isSiteCheckLicenseEnabled = false;
                    }
                }

                if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Business || Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional)
                {
                    licenseManager.SetLicenseType(LicenseManager.LicenseType.SureSightLite);
                    if (licenseManager.CheckIsLicenseRegDateDemaged())
                    {
                        m_isSureSightBusinessExpired = true;
                        m_maxNumOfCamAllowedInLiveViewBasedOnLicense = 36;
                    }
                    else if (licenseManager.IsRegistered() || licenseManager.GetExpiryDateRemaining() > 0)
                    {
                        m_isSureSightBusinessExpired = false;
                        m_maxNumOfCamAllowedInLiveViewBasedOnLicense = 36;
                    }
                    else
                    {
                        if (!m_isSureSightBusinessExpired)
                        {
                            m_isSureSightBusinessExpired = true;
                            m_maxNumOfCamAllowedInLiveViewBasedOnLicense = 36;
                        }
                    }
                    m_isSureSightBusinessExpired = false;
                    m_maxNumOfCamAllowedInLiveViewBasedOnLicense = 36;
                }
                m_isSureSightBusinessExpired = false;
                m_maxNumOfCamAllowedInLiveViewBasedOnLicense = 36;

                // Passing false keeps the current ONVIF limit. The analytics counts are reloaded
                // on every call.
                if (needToCheckOnvifLicense == true)
                {
                    LoadOnvifLicenseSettings();
                }
                //Analytic License
                LoadAnalyticSettings();
            }
            finally
            {
                m_isCheckingLicenseExpiry = false;
            }
            //update gui
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(UpdateLicenseGUI));
            }
            else
            {
                UpdateLicenseGUI();
            }
        }
        #endregion
    }
}
