/*
 * Handles menu and toolbar actions of the main form, owner-draws three tree views, and routes
 * auxiliary-port data and event-suspension changes to the global connection manager. Each modal
 * dialog opened from a menu is wrapped in DisableAllTopMost and EnableAllTopMost, and most
 * settings actions first check a database-level right and then a per-site group right. The three
 * DrawNode handlers share one pattern: clear the row to white, draw an optional icon just after
 * the end of the node text, then draw outlined text whose colours depend on selection and, in the
 * site tree, on connection state. The status monitor form and the event suspension form are kept
 * in fields and reused until they are disposed or closed, and the handlers that clear those fields
 * let the next call build a fresh instance.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CalroZa;
using ExpandablePanel;
using CommonClass;
using IC;
using static VV.SDKContainer;
using GarraRex.Objects;


#region fixCodeAnalysis
#pragma warning disable 1591
#endregion

namespace VV
{
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable
	{	
        private void m_ic_OnCameraImageReceivedEvent(object sender, CameraObj cam)
        {
            // Removing the handler before doing anything else makes it fire once per subscription,
            // so any code that asks for a camera image has to subscribe again for the next one.
            m_ic.OnCameraImageReceivedEvent -= new IC.VVInfoClient.CameraImageReceivedEvent(m_ic_OnCameraImageReceivedEvent);
            // Only an exact empty string counts as "no picture" here; any other value, null
            // included, goes on to LoadReferencePicture.
            if (cam.FilePath == String.Empty)
            {
                ShowMessageEx(LangTranslationLib.LangTranslator.Translate("No reference picture for this camera has been saved to the database."),
                    LangTranslationLib.LangTranslator.Translate("Camera image"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                MelveTix.AsyncLogWriter.logMessage(this, "Cannot load the camera image from database - SiteID:" + cam.SiteID + " Cam Name:" + cam.Name);
            }
            else
            {
                LoadReferencePicture(cam);
            }
        }

        private void compAuxPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Top-most is switched off for the time the modal dialog is open and restored after it
            // closes, on both OK and cancel; the confirmation message appears only on OK.
            DisableAllTopMost();
            if (m_quariRoForm.ShowDialog() == DialogResult.OK)
            {
                ShowMessageEx(LangTranslationLib.LangTranslator.Translate("Computer aux port settings is updated."), LangTranslationLib.LangTranslator.Translate("Computer aux port settings"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            EnableAllTopMost();
        }

        private void m_quariRoForm_OnDataReceivedEvent(object sender, string siteID, byte[] readBytes, double timeDifferent)
        {
            // A non-empty site ID from the port form is forwarded as is; an empty or null one
            // means the data belongs to whichever site sits in the currently selected video panel.
            if (!String.IsNullOrEmpty(siteID))
            {
                m_globalConnectionManager.SendAuxPortData(siteID, readBytes, timeDifferent);
            }
            else
            {
                // The selected SDK index and type decide the target: the live view is the default,
                // and it is replaced by the event view only when the selected type is Event.
                int index = m_selectedSDKInfo.selectedSDKIndex;
                SDKType type = m_selectedSDKInfo.selectedSDKType;
                VideoViewXml.VideoView tempVideoView = m_liveVideoViewManager.GetCurrentVideoView();
                if (type == SDKType.Event)
                {
                    tempVideoView = m_eventVideoViewManager.GetCurrentVideoView();
                }
                // The first panel whose SDKIndex equals the selected index supplies the site, and
                // the break limits this to one send. For example, with index 3 and panels whose
                // SDKIndex values are 1, 3, 3, only the second panel's site receives the bytes; if
                // no panel matches, nothing is sent.
                for (int j = 0; j < tempVideoView.Count; j++)
                {
                    if (index == tempVideoView.VideoPanels[j].SDKIndex)
                    {
                        siteID = tempVideoView.VideoPanels[j].SiteID;
                        m_globalConnectionManager.SendAuxPortData(siteID, readBytes, timeDifferent);
                        break;
                    }
                }
            }
        }

        #region Customer Technical Support
        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableAllTopMost();
            // The using block disposes the support-files form as soon as its modal dialog returns.
            using (GenerateSupportFilesForm supportFilesForm = new GenerateSupportFilesForm(m_ic))
            {
                supportFilesForm.ShowDialog();
            }
            EnableAllTopMost();
        }
        #endregion

        #region Site Info

        /// <summary>
        /// Both try blocks log exceptions instead of letting them escape the menu handler; the
        /// inner one covers the site lookup and the detail dialog, the outer one the tree access.
        /// </summary>
        private void showSiteInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectedNode = liveSiteSelectionTreeViewTreeView.SelectedNode;
                // Root nodes and nodes without a Tag are skipped silently, as is a site ID for
                // which no site object is found.
                if (selectedNode != null && !m_siteTreeViewManager.IsRootNode(selectedNode) && selectedNode.Tag != null)
                {
                    String currentSiteID = m_siteTreeViewManager.GetVideoViewID(selectedNode.Tag);

                    try
                    {
                        SiteObj selectedSiteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(currentSiteID);
                        if (selectedSiteObj != null)
                        {
                            using (ViewSiteDetailForm viewSiteDetailForm = new ViewSiteDetailForm(m_ic, selectedSiteObj, m_siteTreeViewManager))
                            {
                                viewSiteDetailForm.ShowDialog(this);
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        MelveTix.AsyncLogWriter.logCatch(this,ex);
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        
        #endregion

        #region Site Manager
        private void siteSettingsToolStripButton_Click(object sender, EventArgs e)
        {
            DisableAllTopMost();          
            // The remote settings page runs between the top-most toggles, so top-most windows stay
            // off until it returns.
            LoadCurrentSiteRemoteSettingPage();           
            EnableAllTopMost();
        }

        #endregion

        private void recordingStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both the database recording right and the site's Recording group right are needed.
            // When the database right is missing, the administrator message is shown even if the
            // group right is also missing; the site-named message appears only when the database
            // right is present.
            if (m_databaseUserControlRights.IsAllowRecording()
                && m_siteUserControlRights.GetGroupRight(m_connectionStatusManager.SelectedSiteID, GroupRights.Recording))
            {
                GetRecordingInfoDisplay(m_connectionStatusManager.SelectedSiteID);
            }
            else
            {
                if (!m_databaseUserControlRights.IsAllowRecording())
                {
                    ShowMessageEx(LangTranslationLib.LangTranslator.Translate("sureSIGHT") + "-" +
                    LangTranslationLib.LangTranslator.Translate("System administrator right is needed. You can switch to admin account to use this function."),
                    LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    ShowMessageEx(m_siteTreeViewManager.GetSiteName(m_connectionStatusManager.SelectedSiteID)
                    + "-" + LangTranslationLib.LangTranslator.Translate("Control right is needed."), 
                    LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void liveSiteSelectionTreeViewTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // While the double-click flag is set, collapse events reporting the Collapse action
            // are cancelled; events with any other action still pass.
            if (m_liveSiteSelectionTreeViewTreeViewDoubleClick && e.Action == TreeViewAction.Collapse)
            {
                e.Cancel = true;
            }
        }

        private void liveSiteSelectionTreeViewTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Mirrors the collapse guard: while the double-click flag is set, expand events
            // reporting the Expand action are cancelled.
            if (m_liveSiteSelectionTreeViewTreeViewDoubleClick && e.Action == TreeViewAction.Expand)
            {
                e.Cancel = true;
            }
        }

        private void liveSiteSelectionTreeViewTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Hidden nodes and nodes with empty bounds are not painted at all, so nothing further
            // in this handler runs for them.
            if (!e.Node.IsVisible)
            {
                return;
            }

            Rectangle tempRect = e.Node.Bounds;

            if (tempRect.IsEmpty)
            {
                return;
            }

            // The whole row is cleared to white first; every later fill and the icon are painted
            // on top of it, in order.
            e.Graphics.FillRectangle(Brushes.White, e.Bounds);

            int j = 0;
            // The icon size starts at m_defaultMargin and is widened by 4 for the transmitter
            // types in the switch; for example, a margin of 16 gives 20. Any other type keeps the
            // plain margin.
            int iconWidthAndHeight = m_defaultMargin;
            String currentSiteId = "";
            bool isSite = false;
            if (m_siteTreeViewManager.IsSiteNode(e.Node))
            {   
                isSite = true;

                currentSiteId = m_siteTreeViewManager.GetVideoViewID(e.Node.Tag);
                
                // Icons are drawn only for site nodes whose site type is Site; other site types
                // skip straight to the text step.
                if (m_siteTreeViewManager.GetSiteTypeBySiteID(currentSiteId) == SiteType.Site)
                {
                    #region Site
                    TxerTypes type = m_siteTreeViewManager.GetTxerTypeBySiteID(currentSiteId);
                    switch (type)
                    {
                        case TxerTypes.OVT:
                        case TxerTypes.OVTS:
                            // Both case groups in this switch give the same width of
                            // m_defaultMargin + 4.
                            iconWidthAndHeight = m_defaultMargin + 2 + 2;//Theoretically, this should be the middle.It Increases the right coordinate by two points and the bottom coordinate by two points, and it decreases the left coordinate by two points and the top coordinate by two points.
                            break;
                        case TxerTypes.NVT:
                        case TxerTypes.NVT_S:
                            iconWidthAndHeight = m_defaultMargin + 2 + 2;  //Theoretically, this should be the middle.It Increases the right coordinate by two points and the bottom coordinate by two points, and it decreases the left coordinate by two points and the top coordinate by two points.
                            break;
                    }
                    bool containsInNewIdList = false;
                    // The Count test short-circuits, so Contains is evaluated only when the
                    // new-site list has entries; site IDs are converted to int because the list
                    // and image dictionaries are keyed by int.
                    if (m_newSiteIdList.Count != 0 && m_newSiteIdList.Contains(Convert.ToInt32(currentSiteId)))
                    {
                        containsInNewIdList = true;
                    }
                    if (containsInNewIdList || m_camImageManager.DefaultImageDictionary.ContainsKey(Convert.ToInt32(currentSiteId)))
                    {
                        Image tempImage = null;
                        // A new site without a stored default image gets a copy of the _new
                        // resource and an icon as wide as the tree's ItemHeight; a new site with a
                        // stored image, and any site that is not new, uses the dictionary entry.
                        if (containsInNewIdList)
                        {
                            if (!m_camImageManager.DefaultImageDictionary.ContainsKey(Convert.ToInt32(currentSiteId)))
                            {
                                tempImage = (Image)VV.Properties.Resources._new.Clone();
                                // For example, with ItemHeight 24 the icon is drawn 24 pixels wide
                                // and 23 pixels tall.
                                iconWidthAndHeight = ((TreeView)sender).ItemHeight;
                            }
                            else
                            {
                                tempImage = m_camImageManager.DefaultImageDictionary[Convert.ToInt32(currentSiteId)];
                            }
                        }
                        else
                        {
                            tempImage = m_camImageManager.DefaultImageDictionary[Convert.ToInt32(currentSiteId)];
                        }

                        if (tempImage != null)
                        {
                            j += iconWidthAndHeight;

                            SizeF tSize11 = e.Graphics.MeasureString(e.Node.Text, e.Node.TreeView.Font);
                            // The selection highlight spans the text plus the icon width; for text
                            // 80 pixels wide and a 20-pixel icon the yellow band is 100 pixels.
                            if ((e.State & TreeNodeStates.Selected) != 0)
                            {
                                e.Graphics.FillRectangle(Brushes.Yellow, new Rectangle(e.Bounds.X, e.Bounds.Y, (int)tSize11.Width + iconWidthAndHeight, e.Bounds.Height));
                            }

                            // The lime fill for new sites is painted after the yellow one over the
                            // same span, so a new site shows lime even when selected.
                            if (containsInNewIdList)
                            {
                                e.Graphics.FillRectangle(Brushes.Lime, new Rectangle(e.Bounds.X, e.Bounds.Y, (int)tSize11.Width + iconWidthAndHeight, e.Bounds.Height));
                            }

                            // The icon starts where the text ends: with Bounds.X 30 and text width
                            // 80 it is placed at x 110. The later text fills cover only the text
                            // width, so they do not paint over it.
                            e.Graphics.DrawImage(tempImage, new Rectangle(e.Bounds.X + (int)tSize11.Width, e.Bounds.Y, iconWidthAndHeight, ((TreeView)sender).ItemHeight - 1));
                        }
                    }
                    #endregion
                }
            }
            else if (m_siteTreeViewManager.IsCameraNode(e.Node))
            {
                // For camera nodes the Tag gives both the site ID and the camera index used to
                // find the camera's own image.
                currentSiteId = m_siteTreeViewManager.GetVideoViewID(e.Node.Tag);

                int camIndex = m_siteTreeViewManager.GetCamIndex(e.Node.Tag);

                TxerTypes type = m_siteTreeViewManager.GetTxerTypeBySiteID(currentSiteId);
                switch (type)
                {
                    case TxerTypes.OVT:
                    case TxerTypes.OVTS:
                        iconWidthAndHeight = m_defaultMargin + 2 + 2;//Theoretically, this should be the middle.It Increases the right coordinate by two points and the bottom coordinate by two points, and it decreases the left coordinate by two points and the top coordinate by two points.
                        break;
                    case TxerTypes.NVT:
                    case TxerTypes.NVT_S:
                        iconWidthAndHeight = m_defaultMargin + 2 + 2;  //Theoretically, this should be the middle.It Increases the right coordinate by two points and the bottom coordinate by two points, and it decreases the left coordinate by two points and the top coordinate by two points.
                        break;
                }

                if (m_camImageManager.SiteCamImageDictionary.ContainsKey(Convert.ToInt32(currentSiteId)))
                {
                    // The first entry whose camIndex matches is used; if its image is null the
                    // search stops with no icon drawn, and a site missing from the dictionary also
                    // gets no icon.
                    for (int i = 0; i < m_camImageManager.SiteCamImageDictionary[Convert.ToInt32(currentSiteId)].Count; i++)
                    {
                        if (m_camImageManager.SiteCamImageDictionary[Convert.ToInt32(currentSiteId)][i].camIndex == camIndex)
                        {
                            Image tempImage = m_camImageManager.SiteCamImageDictionary[Convert.ToInt32(currentSiteId)][i].camImage;

                            if (tempImage == null)
                            {
                                break;
                            }

                            j += iconWidthAndHeight;

                            SizeF tSize11 = e.Graphics.MeasureString(e.Node.Text, e.Node.TreeView.Font);
                            if ((e.State & TreeNodeStates.Selected) != 0)
                            {
                                e.Graphics.FillRectangle(Brushes.Yellow, new Rectangle(e.Bounds.X, e.Bounds.Y, (int)tSize11.Width + iconWidthAndHeight, e.Bounds.Height));
                            }
                            e.Graphics.DrawImage(tempImage, new Rectangle(e.Bounds.X + (int)tSize11.Width, e.Bounds.Y, iconWidthAndHeight, ((TreeView)sender).ItemHeight - 1));

                            break;
                        }
                    }
                }
            }

            SizeF tSize = e.Graphics.MeasureString(e.Node.Text, e.Node.TreeView.Font);
            // The text is centred vertically in the node: for a node 20 pixels high and text 14
            // pixels high, it starts 3 pixels below the top.
            Point textPoint = new Point(e.Bounds.Location.X, (int)(e.Bounds.Location.Y + (e.Node.Bounds.Height / 2 - tSize.Height / 2)));
            Rectangle textBound = e.Node.Bounds;
            Brush textBrush = Brushes.Black;
            // Nodes that are neither site nor camera reach this point with an empty site ID and
            // isSite false, so their connection state is read through the camera query.
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                SizeF fillSize = e.Graphics.MeasureString(e.Node.Text, e.Node.TreeView.Font);
                // Selected rows use swapped colour pairs: connected ones get a yellow fill with a
                // yellow and green text outline, others a green fill with green and yellow. Both
                // branches return so the unselected text step below does not draw over them.
                if ((isSite && m_globalConnectionManager.GetIsASiteConnected(currentSiteId))
                    || (!isSite && m_globalConnectionManager.GetIsACamInSiteConnected(currentSiteId, m_siteTreeViewManager.GetCamIndex(e.Node.Tag))))
                {
                    #region Site is connected
                    e.Graphics.FillRectangle(Brushes.Yellow, new Rectangle(e.Bounds.X, e.Bounds.Y, (int)fillSize.Width, e.Bounds.Height));
                    CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, e.Node.Text, e.Node.TreeView.Font, textPoint, Brushes.Yellow, Brushes.Green);
                    return;
                    #endregion
                }
                else
                {
                    #region Other Site
                    e.Graphics.FillRectangle(Brushes.Green, new Rectangle(e.Bounds.X, e.Bounds.Y, (int)fillSize.Width, e.Bounds.Height));
                    CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, e.Node.Text, e.Node.TreeView.Font, textPoint, Brushes.Green, Brushes.Yellow);
                    return;
                    #endregion
                }
            }

            #region Draw Text
            SizeF tSize1 = e.Graphics.MeasureString(e.Node.Text, e.Node.TreeView.Font);

            // Unselected connected nodes get a yellow band under the text only; unconnected ones
            // keep the white row with white and black outlined text.
            if ((isSite && m_globalConnectionManager.GetIsASiteConnected(currentSiteId))
                    || (!isSite && m_globalConnectionManager.GetIsACamInSiteConnected(currentSiteId, m_siteTreeViewManager.GetCamIndex(e.Node.Tag))))
            {
                e.Graphics.FillRectangle(Brushes.Yellow, new Rectangle(e.Bounds.X, e.Bounds.Y, (int)tSize1.Width, e.Bounds.Height));
                CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, e.Node.Text, e.Node.TreeView.Font, textPoint, Brushes.Yellow, Brushes.Black);
            }
            else
            {
                CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, e.Node.Text, e.Node.TreeView.Font, textPoint, Brushes.White, Brushes.Black);
            }
            #endregion
        }


        private void liveViewListTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (!e.Node.IsVisible)
            {
                return;
            }
            Rectangle bounds = e.Node.Bounds;

            if (bounds.IsEmpty)
            {
                return;
            }

            e.Graphics.FillRectangle(Brushes.White, e.Bounds);

            int j = 0;
            // The default-profile icon takes a fixed 22 pixels at the start of the row, unlike the
            // margin-based icon size in the other two trees.
            int iconWidthAndHeight = 22;

            string currentSiteId = m_siteTreeViewManager.GetVideoViewID(e.Node.Tag);
            bool isDefaultProfileSite = false;

            // Only the node whose ID equals m_defaultLiveConnectionProfileId gets the icon and a
            // text shift. For example, with Bounds.X 10 its text starts at x 32, while other nodes
            // start at x 10. The value -1, set when the profile is cleared, leaves every node
            // without the icon.
            if (Convert.ToInt32(currentSiteId) == m_defaultLiveConnectionProfileId)
            {
                j += iconWidthAndHeight;
                isDefaultProfileSite = true;
            }

            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                SizeF tSize = e.Graphics.MeasureString(e.Node.Text, e.Node.TreeView.Font);
                // The green selection band is widened by the same shift, so it also covers the
                // icon area.
                e.Graphics.FillRectangle(Brushes.Green, new Rectangle(e.Bounds.X, e.Bounds.Y, (int)tSize.Width + j, e.Bounds.Height));
                CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, e.Node.Text, e.Node.TreeView.Font, new Point(e.Bounds.X + j, e.Bounds.Y + 5), Brushes.Green, Brushes.Yellow);
                if (isDefaultProfileSite)
                {
                    // The icon is drawn at its own size at the row's top-left corner, after the
                    // fill and text, so the selection colour does not hide it.
                    e.Graphics.DrawImage(VV.Properties.Resources._1346982432_camera_test, e.Bounds.Location);
                }
            }
            else
            {
                SizeF tSize = e.Graphics.MeasureString(e.Node.Text, e.Node.TreeView.Font);

                // Unselected rows draw only the outlined text, 5 pixels below the top, shifted
                // past the icon when there is one.
                CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, e.Node.Text, e.Node.TreeView.Font, new Point(e.Bounds.X + j, e.Bounds.Y + 5), Brushes.White, Brushes.Black);
                if (isDefaultProfileSite)
                {
                    e.Graphics.DrawImage(VV.Properties.Resources._1346982432_camera_test, e.Bounds.Location);
                }
            }
        }

        private void playbackViewListTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (!e.Node.IsVisible)
            {
                return;
            }

            Rectangle tempRect = e.Node.Bounds;

            if (tempRect.IsEmpty)
            {
                return;
            }

            e.Graphics.FillRectangle(Brushes.White, e.Bounds);

            int j = 0;
            int iconWidthAndHeight = m_defaultMargin;
            String currentSiteId = "";
            // An icon is drawn only for nodes exactly two levels below the first root node. For
            // example, a node under root 0, then a group, qualifies; the same depth under root 1
            // does not, and neither does a direct child of root 0.
            if (e.Node.Parent != null &&
                e.Node.Parent.Parent != null &&
                e.Node.Parent.Parent.Index == 0 &&
                e.Node.Parent.Parent.Level == 0)
            {
                currentSiteId = m_siteTreeViewManager.GetVideoViewID(e.Node.Tag);
                TxerTypes type = m_siteTreeViewManager.GetTxerTypeBySiteID(currentSiteId);
                switch (type)
                {
                    case TxerTypes.OVT:
                    case TxerTypes.OVTS:
                        iconWidthAndHeight = m_defaultMargin + 2 + 2;//Theoretically, this should be the middle.It Increases the right coordinate by two points and the bottom coordinate by two points, and it decreases the left coordinate by two points and the top coordinate by two points.
                        break;
                    case TxerTypes.NVT:
                    case TxerTypes.NVT_S:
                        iconWidthAndHeight = m_defaultMargin + 2 + 2;//Theoretically, this should be the middle.It Increases the right coordinate by two points and the bottom coordinate by two points, and it decreases the left coordinate by two points and the top coordinate by two points.
                        break;
                }
                // Only the default image dictionary is consulted here; unlike the site tree, there
                // is no new-site highlight or fallback image.
                if (m_camImageManager.DefaultImageDictionary.ContainsKey(Convert.ToInt32(currentSiteId)))
                {
                    Image tempImage = m_camImageManager.DefaultImageDictionary[Convert.ToInt32(currentSiteId)];
                    if (tempImage != null)
                    {

                        j += iconWidthAndHeight;
                        SizeF tSize11 = e.Graphics.MeasureString(e.Node.Text, e.Node.TreeView.Font);
                        if ((e.State & TreeNodeStates.Selected) != 0)
                        {

                            e.Graphics.FillRectangle(Brushes.Yellow, new Rectangle(e.Bounds.X, e.Bounds.Y, (int)tSize11.Width + iconWidthAndHeight, e.Bounds.Height));
                        }
                        // As in the site tree, the icon is placed right after the text and is
                        // ItemHeight - 1 pixels tall.
                        e.Graphics.DrawImage(tempImage, new Rectangle(e.Bounds.X + (int)tSize11.Width, e.Bounds.Y, iconWidthAndHeight, ((TreeView)sender).ItemHeight - 1));
                    }
                }
            }

            // Text is drawn at a fixed 5 pixels below the row top instead of being centred.
            Point textPoint = new Point(e.Bounds.Location.X, e.Bounds.Location.Y + 5);
            Rectangle textBound = e.Node.Bounds;
            // A selected row gets a green band over the text width only and returns before the
            // normal text drawing.
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                SizeF tSize = e.Graphics.MeasureString(e.Node.Text, e.Node.TreeView.Font);
                e.Graphics.FillRectangle(Brushes.Green, new Rectangle(e.Bounds.X, e.Bounds.Y, (int)tSize.Width, e.Bounds.Height));
                CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, e.Node.Text, e.Node.TreeView.Font, textPoint, Brushes.Green, Brushes.Yellow);
                return;
            }

            #region Draw Text
            SizeF tSize1 = e.Graphics.MeasureString(e.Node.Text, e.Node.TreeView.Font);

            CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, e.Node.Text, e.Node.TreeView.Font, textPoint, Brushes.White, Brushes.Black);
            #endregion
        }

        private void eventSuspensionSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This is one of three menu handlers that open the same event-suspension flow.
            ShowEventSuspensionSetupForm();
        }

        #region SureRec
        /// <summary>
        /// The form is created only when the field is null, wired to the three error and help
        /// events and to Disposed, left hidden, and started; a second call while the form exists
        /// does nothing.
        /// </summary>
        private void InitSureRecStatusMonitorForm()
        {
            if (m_nxrStatusMonitorForm == null)
            {
                m_nxrStatusMonitorForm = new Recording.NXRStatusMonitorForm(m_siteTreeViewManager.GetNXRObject(), m_siteTreeViewManager, m_ic, m_slinkManager);

                m_nxrStatusMonitorForm.OnNXRRecordingError += new Recording.NXRStatusMonitorForm.NXRSiteRecordingError(m_nxrStatusMonitorForm_OnNXRRecordingError);
                m_nxrStatusMonitorForm.OnSiteErrorHelpClickEvent += new Recording.NXRStatusMonitorForm.SiteErrorHelpClickEvent(m_nxrStatusMonitorForm_OnSiteErrorHelpClickEvent);
                m_nxrStatusMonitorForm.OnSystemErrorHelpClickEvent += new Recording.NXRStatusMonitorForm.SystemErrorHelpClickEvent(m_nxrStatusMonitorForm_OnSystemErrorHelpClickEvent);
                m_nxrStatusMonitorForm.Disposed += new EventHandler(m_nxrStatusMonitorForm_Disposed);
                m_nxrStatusMonitorForm.Visible = false;
                // Start is called here while the form is hidden; the menu handler below creates
                // the form without calling Start or hooking Disposed.
                m_nxrStatusMonitorForm.Start();

            }
        }

        private void m_nxrStatusMonitorForm_Disposed(object sender, EventArgs e)
        {
            // Removing the handlers and clearing the field lets the next init or menu click build
            // and wire a new form.
            m_nxrStatusMonitorForm.OnNXRRecordingError -= new Recording.NXRStatusMonitorForm.NXRSiteRecordingError(m_nxrStatusMonitorForm_OnNXRRecordingError);
            m_nxrStatusMonitorForm.OnSiteErrorHelpClickEvent -= new Recording.NXRStatusMonitorForm.SiteErrorHelpClickEvent(m_nxrStatusMonitorForm_OnSiteErrorHelpClickEvent);
            m_nxrStatusMonitorForm.OnSystemErrorHelpClickEvent -= new Recording.NXRStatusMonitorForm.SystemErrorHelpClickEvent(m_nxrStatusMonitorForm_OnSystemErrorHelpClickEvent);
            m_nxrStatusMonitorForm = null;
        }

        private void CloseSureRecStatusMonitorForm()
        {
            // Nothing happens when no form exists; otherwise the close flag is set before
            // CloseForm is called, in that order.
            if (m_nxrStatusMonitorForm != null)
            {
                m_nxrStatusMonitorForm.SetFormCloseFlag(true);
                m_nxrStatusMonitorForm.CloseForm();
            }
        }

        private void sureRECStatusMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_nxrStatusMonitorForm == null)
            {
                m_nxrStatusMonitorForm = new Recording.NXRStatusMonitorForm(m_siteTreeViewManager.GetNXRObject(), m_siteTreeViewManager, m_ic, m_slinkManager);

                m_nxrStatusMonitorForm.OnNXRRecordingError += new Recording.NXRStatusMonitorForm.NXRSiteRecordingError(m_nxrStatusMonitorForm_OnNXRRecordingError);
                m_nxrStatusMonitorForm.OnSiteErrorHelpClickEvent += new Recording.NXRStatusMonitorForm.SiteErrorHelpClickEvent(m_nxrStatusMonitorForm_OnSiteErrorHelpClickEvent);
                m_nxrStatusMonitorForm.OnSystemErrorHelpClickEvent += new Recording.NXRStatusMonitorForm.SystemErrorHelpClickEvent(m_nxrStatusMonitorForm_OnSystemErrorHelpClickEvent);
            }
            else
            {
                // An existing form is made visible again instead of being recreated, so it keeps
                // its state between openings.
                m_nxrStatusMonitorForm.Visible = true;
            }

            // A minimized form is restored before Show, BringToFront and Activate, so it ends up
            // in front of the main form.
            if (m_nxrStatusMonitorForm.WindowState == FormWindowState.Minimized)
            {
                m_nxrStatusMonitorForm.WindowState = FormWindowState.Normal;
            }
            m_nxrStatusMonitorForm.Show();
            m_nxrStatusMonitorForm.BringToFront();
            m_nxrStatusMonitorForm.Activate();
        }

        private void m_nxrStatusMonitorForm_OnSystemErrorHelpClickEvent(object sender, string nxrID)
        {
            // Both help clicks call menu handlers directly with null event arguments, so those
            // handlers must not read e.
            recordingNXRListToolStripMenuItem_Click(this, null);
        }

        private void m_nxrStatusMonitorForm_OnSiteErrorHelpClickEvent(object sender, string nxrID)
        {
            m_sureRecSetting_Click(this, null);
        }

        private void m_nxrStatusMonitorForm_OnNXRRecordingError(object sender, bool isError, NXRStatusMonitorUnit.NXRStatusMonitorStatus status)
        {
            // A system error sets the indicator with false as the second argument and a site error
            // with true; any other status clears it with false, false, whatever isError says.
            if (status == NXRStatusMonitorUnit.NXRStatusMonitorStatus.SystemError)
            {
                globalEventIndicatorCtrl.SetIsSureRecEvent(isError, false);
            }
            else if (status == NXRStatusMonitorUnit.NXRStatusMonitorStatus.SiteError)
            {
                globalEventIndicatorCtrl.SetIsSureRecEvent(isError, true);
            }
            else
            {
                globalEventIndicatorCtrl.SetIsSureRecEvent(false, false);
            }
        }

        private void m_sureRecSetting_Click(object sender, EventArgs e)
        {
            // Only the database settings right is checked here; there is no per-site right check
            // before the settings frame opens.
            if (m_databaseUserControlRights.IsAllowSettings())
            {
                // The data container must hold the tree manager and the NXR settings manager
                // before SF_init receives it, and SF_init runs before the modal dialog is shown.
                sureRECSetting.DataContainer dc = new sureRECSetting.DataContainer();
                dc.DC_setSiteTreeViewManager(m_siteTreeViewManager);
                dc.DC_setNxrSettingManager(m_nxrSettingsManager, m_ic);

                using (sureRECSetting.SureRecMainFrame sRec = new sureRECSetting.SureRecMainFrame(m_talneRo))
                {
                    // While the frame is open, its list-setting request opens the NXR list through
                    // sRecMain_m_onCallSureRecListSetting.
                    sRec.m_onCallSureRecListSetting += new sureRECSetting.SureRecMainFrame.OnCallSureRecListSetting(sRecMain_m_onCallSureRecListSetting);

                    sRec.SF_init(dc);
                    sRec.ShowDialog();

                    // GetSiteObjs runs only after the modal dialog has closed and before the frame
                    // is disposed.
                    m_siteTreeViewManager.GetSiteObjs();
                }
            }
            else
            {
                ShowMessageEx(LangTranslationLib.LangTranslator.Translate("sureSIGHT") + "-" +
                LangTranslationLib.LangTranslator.Translate("System administrator right is needed. You can switch to admin account to use this function."),
                LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void sRecMain_m_onCallSureRecListSetting(sureRECSetting.SureRecMainFrame sender)
        {
            recordingNXRListToolStripMenuItem_Click(this, null);
        }
        #endregion


        #region Event Suspension

        /// <summary>
        /// The steps run in a fixed order: a selected site is required, its suspension setting is
        /// requested, firmware support is checked, then both the database settings right and the
        /// site's SystemSetting group right. Each failed step ends the flow, and all but the first
        /// show a message.
        /// </summary>
        private void ShowEventSuspensionSetupForm()
        {
            if (String.IsNullOrEmpty(m_connectionStatusManager.SelectedSiteID))
            {
                return;
            }

            int siteID = Convert.ToInt32(m_connectionStatusManager.SelectedSiteID);

            // The setting request is made before the support check, so it is sent even for sites
            // whose firmware turns out not to support suspension.
            m_globalConnectionManager.GetEventSuspensionSetting(siteID);
            if (!CheckEventSuspensionSupport())
            {
                return;
            }

            if (!m_databaseUserControlRights.IsAllowSettings() || !m_siteUserControlRights.GetGroupRight(siteID.ToString(), SDKContainer.GroupRights.SystemSetting))
            {
                MessageBox.Show(m_siteTreeViewManager.GetSiteName(m_connectionStatusManager.SelectedSiteID)
                    + "-" + LangTranslationLib.LangTranslator.Translate("Control right is needed."), LangTranslationLib.LangTranslator.Translate("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The form is made once and reused; its sensor and camera lists and its event matrix
            // are set for the newly selected site each time it is shown.
            if (m_eventSuspensionForm == null)
            {
                m_eventSuspensionForm = new EventSuspensionMgrForm(m_ic);

                m_eventSuspensionForm.OnUpdateEventSuspensionSettingEvent += new EventSuspensionMgrForm.UpdateEventSuspensionSettingEvent(m_eventSuspensionForm_OnUpdateEventSuspensionSettingEvent);
                m_eventSuspensionForm.VisibleChanged += new EventHandler(m_eventSuspensionForm_VisibleChanged);
            }
            m_eventSuspensionForm.SetSensorList(m_globalConnectionManager.GetAlarmSensorName(siteID));

            CameraNameList[] cameraNameLists = m_siteTreeViewManager.GetCameraNameList();

            // There is no break, so if several entries share the site ID, the last one's camera
            // names and installed flags are the ones left on the form; with no match, the form
            // keeps the lists from its previous use.
            for (int i = 0; i < cameraNameLists.Length; i++)
            {
                if (Convert.ToInt32(cameraNameLists[i].siteID) == siteID)
                {
                    m_eventSuspensionForm.SetCameraNameList(cameraNameLists[i].cameraNameList);
                    m_eventSuspensionForm.SetInstalledCam(cameraNameLists[i].cameraIsInstalled);
                }
            }
            // The event matrix is reset for this site on every showing, along with the sensor list
            // set above.
            m_eventSuspensionForm.ResetEventMatrix(m_globalConnectionManager.GetEventMatrix(siteID.ToString()), siteID);
            DisableAllTopMost();
            m_eventSuspensionForm.ShowDialog();
            EnableAllTopMost();
        }

        void m_eventSuspensionForm_VisibleChanged(object sender, EventArgs e)
        {
            // Whenever the suspension form becomes hidden, the main form is shown again.
            if (!m_eventSuspensionForm.Visible)
            {
                this.Show();
            }
        }

        /// <summary>
        /// Mode 0 adds the given settings and mode 1 removes them; any other mode is ignored. The
        /// event, sensor and time arrays are passed through as received.
        /// </summary>
        void m_eventSuspensionForm_OnUpdateEventSuspensionSettingEvent(int siteID, int mode, int numOfEvent, int[] eventIDArray, int[] sensorIDArray, int[] suspensionTimeArray)
        {
            if (mode == 0)
            {
                m_globalConnectionManager.AddEventSuspensionSettings(siteID, eventIDArray, sensorIDArray, suspensionTimeArray);
            }
            else if (mode == 1)
            {
                m_globalConnectionManager.RemoveEventSuspensionSettings(siteID, eventIDArray, sensorIDArray, suspensionTimeArray);
            }
        }

        private bool CheckEventSuspensionSupport()
        {
            // Support is read for the currently selected site by feature code; when it is missing,
            // a warning is shown before false is returned, so callers only need to stop.
            bool isSupportEventSuspension = m_globalConnectionManager.GetIsSupportFeature(m_connectionStatusManager.SelectedSiteID, FeatureList.GetFeatureCode(FeatureList.System.SupportEventSuspension));
            if (!isSupportEventSuspension)
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Firmware does not support this function. You can upgrade latest firmware to support it."), LangTranslationLib.LangTranslator.Translate("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return isSupportEventSuspension;
        }

        private void eventSuspensionTimeReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report form is shown modally and disposed when it closes.
            using (EventSuspensionReportForm eventSuspensionReportForm = new EventSuspensionReportForm(m_ic))
            {
                eventSuspensionReportForm.ShowDialog();
            }
        }

        private void eventSuspensionSettingsLiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowEventSuspensionSetupForm();
        }

        private void CloseEventSuspensionForm()
        {
            // The field is cleared after Close, so the next ShowEventSuspensionSetupForm builds a
            // new form and subscribes its handlers again; top-most is restored only when a form
            // existed.
            if (m_eventSuspensionForm != null)
            {
                m_eventSuspensionForm.Close();
                m_eventSuspensionForm = null;
                EnableAllTopMost();
            }
        }

        private void eventSuspensionSettingsSpotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowEventSuspensionSetupForm();
        }

        private void toolStripMenuItemDefaultConnectionProfile_Click(object sender, EventArgs e)
        {
            // SelectedNode must not be null here; only nodes whose view type is GroupViews can
            // become the default profile, and any other type returns before anything is logged or
            // changed.
            CommonClass.SiteTreeViewManager.RootViewListTreeViewType type = m_siteTreeViewManager.GetTreeViewNodeViewType(liveViewListTreeView.SelectedNode.Tag);
            if (type != CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews)
            {
                return;
            }

            m_ic.LogUserOperation(UserOperation.SetDefaultConnectionProfile);
            // The menu item's Checked state is read, not changed, here. Unchecked means the
            // selected node's ID becomes the default profile; checked means the default is cleared
            // to -1.
            if (!toolStripMenuItemDefaultConnectionProfile.Checked)
            {
                String siteId = m_siteTreeViewManager.GetVideoViewID(liveViewListTreeView.SelectedNode.Tag);
                m_defaultLiveConnectionProfileId = Convert.ToInt32(siteId);
            }
            else
            {
                m_defaultLiveConnectionProfileId = -1;
            }
            // The new value is saved, and the list is repainted so liveViewListTreeView_DrawNode
            // moves the icon to the new default node or removes it.
            SaveSettings();
            liveViewListTreeView.Refresh();
        }
        #endregion

    }
}
