/*
 * Dialog that names the current video view layout and chooses a group folder to store it in. The
 * owner must call SetSiteTreeViewManager before showing it, because the Shown handler rebuilds the
 * tree through that manager; SetCurrentViewStyle is optional and only affects the fallback name.
 * On OK the chosen folder's tag and the name go out through OnAddVideoViewEvent. Right-clicking a
 * tagged node offers folder creation through the manager; the owner is expected to call
 * UpdateGroupFolder afterwards to rebuild the tree and re-enable it.
 */
using System;
using System.Windows.Forms;
using GarraRex.Objects;
using VideoViewXml;
using LangTranslationLib;
using MelveTix;

namespace VV
{
    public partial class AddCurrentVideoViewForm : Form
    {
        /// <summary>
        /// nodeTag is the selected tree node's Tag converted to a string, and viewName is the text
        /// box contents as typed.
        /// </summary>
        public delegate void AddVideoViewEvent(object sender, string nodeTag, string viewName);
        /// <summary>
        /// Raised only from okBtn_Click after validation passes; with no subscriber the dialog
        /// still closes with OK.
        /// </summary>
        public event AddVideoViewEvent OnAddVideoViewEvent;

        /// <summary>
        /// Null until SetSiteTreeViewManager runs; every handler that touches the tree dereferences
        /// it.
        /// </summary>
        private CommonClass.SiteTreeViewManager m_siteTreeViewManager;
        private ImageList m_treeViewImageList;
        private ImageList m_videoViewImageList;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The composited extended style makes Windows paint the form and its children
                // double-buffered, which limits flicker while the tree is cleared and rebuilt.
                cp.ExStyle |= 0x02000000;// WS_EX_COMPOSITED   
                return cp;
            }
        }
        /// <summary>
        /// Used for the default name when SetCurrentViewStyle is never called.
        /// </summary>
        private VideoViewStyles.Style m_currrentStyle = VideoViewStyles.Style.view1x1;
        public AddCurrentVideoViewForm()
        {
            InitializeComponent();
            // Translation runs after InitializeComponent because the designer sets the source
            // texts that get translated.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
            LangTranslator.TranslateContextMenuStrip(liveTreeViewContextMenuStrip);
        }

        public void SetSiteTreeViewManager(CommonClass.SiteTreeViewManager siteTreeViewManager, ImageList treeViewImageList, ImageList videoViewImageList)
        {
            m_siteTreeViewManager = siteTreeViewManager;
            m_treeViewImageList = treeViewImageList;
            m_videoViewImageList = videoViewImageList;
            liveViewListTreeView.ImageList = m_treeViewImageList;
            // The count of view styles serves as the image index here, on the root node and after
            // every rebuild, so all of these uses must stay in step.
            liveViewListTreeView.SelectedImageIndex = Convert.ToInt32(VideoViewCollections.GetNumOfViewStyles());
            // Installed here so the later Sort calls order nodes with this comparer.
            liveViewListTreeView.TreeViewNodeSorter = new CommonClass.SiteTreeViewManager.NodeSorter();
        }

        public void SetCurrentViewStyle(VideoViewStyles.Style style)
        {
            m_currrentStyle = style;
        }

        private void AddCurrentVideoViewForm_Shown(object sender, EventArgs e)
        {
            liveViewListTreeView.BeginUpdate();
            // After clearing, at least one top-level node must remain, because Nodes[0] is indexed
            // directly below.
            m_siteTreeViewManager.ClearAllViewNodes(liveViewListTreeView.Nodes);
            liveViewListTreeView.Nodes[0].ImageIndex = Convert.ToInt32(VideoViewCollections.GetNumOfViewStyles());
            liveViewListTreeView.Nodes[0].SelectedImageIndex = Convert.ToInt32(VideoViewCollections.GetNumOfViewStyles());
            // Only a fallback: the loop below replaces it whenever a free ProfileN name exists.
            viewNameTextBox.Text = VideoViewCollections.GetDefaultVideoViewName(m_currrentStyle);
            viewNameTextBox.SelectAll();
            // Add folders
            m_siteTreeViewManager.BuildTreeViewWithFolderNodesOnly(m_siteTreeViewManager.GetGroupVideoViewNodes(), liveViewListTreeView.Nodes[Convert.ToInt32(CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews)], CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews);
            liveViewListTreeView.SelectedImageIndex = Convert.ToInt32(VideoViewCollections.GetNumOfViewStyles());
            liveViewListTreeView.Sort();
            liveViewListTreeView.ExpandAll();
            liveViewListTreeView.Enabled = true;
            // A child folder is preselected because OK rejects the level-0 root.
            if (liveViewListTreeView.Nodes[0].Nodes.Count > 0)
            {
                liveViewListTreeView.SelectedNode = liveViewListTreeView.Nodes[0].Nodes[0];
            }
            liveViewListTreeView.EndUpdate();
            try
            {
                VideoViewNode[] VideoViewNodes = m_siteTreeViewManager.GetGroupVideoViewNodes();
                string stringName = "Profile";
                // Finds the lowest unused number; with nodes named Profile1 and Profile2, numbers
                // 1 and 2 match and the text becomes Profile3. The comparison is exact and
                // case-sensitive.
                for (int profileNumber = 1; profileNumber < 9999999; profileNumber++)
                {
                    bool IsExisting = false;
                    for (int i = 0; i < VideoViewNodes.Length; i++)
                    {
                        if (stringName + profileNumber.ToString() == VideoViewNodes[i].name)
                        {
                            IsExisting = true;
                            break;
                        }
                    }
                    if (!IsExisting)
                    {
                        viewNameTextBox.Text = stringName + profileNumber.ToString();
                        break;
                    }
                }
                viewNameTextBox.SelectAll();
            }
            catch (Exception _ex)
            {
                // On failure the style-based default name stays in the box.
                AsyncLogWriter.logCatch(this, _ex);
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // An empty name or no selection does nothing, and the dialog stays open.
            if (viewNameTextBox.Text != "" && liveViewListTreeView.SelectedNode != null)
            {
                if (!m_siteTreeViewManager.CheckGroupVideoViewNameExist(viewNameTextBox.Text, "0"))
                {
                    // Level 0 is the all-profiles root, so a folder below it must be chosen.
                    if (liveViewListTreeView.SelectedNode.Level == 0)
                    {
                        MessageBox.Show(LangTranslator.Translate("You cannot add the new connection profile to All connection profiles folder"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (OnAddVideoViewEvent != null)
                    {
                        OnAddVideoViewEvent(this, liveViewListTreeView.SelectedNode.Tag.ToString(), viewNameTextBox.Text);
                    }
                    // Setting DialogResult closes the modal dialog.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show(LangTranslator.Translate("Name has been used."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void liveViewListTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                // The clicked node is selected first so addGroupToolStripMenuItem_Click acts on
                // it; untagged nodes get no menu.
                liveViewListTreeView.SelectedNode = e.Node;
                TreeNode node = e.Node;
                if (node.Tag != null)
                {
                    liveTreeViewContextMenuStrip.Show(Control.MousePosition);
                }
            }
        }

        private void addGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddVideoViewFolderForm form = new AddVideoViewFolderForm();
            // The folder dialog receives the existing group nodes only when the selection belongs
            // to the group views tree.
            CommonClass.SiteTreeViewManager.RootViewListTreeViewType rootViewListTreeViewType = m_siteTreeViewManager.GetTreeViewNodeViewType(liveViewListTreeView.SelectedNode.Tag);
            if (rootViewListTreeViewType == CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews)
            {
                form.SetVideoViewNodeList(m_siteTreeViewManager.GetGroupVideoViewNodes());
            }
            if (form.ShowDialog() == DialogResult.OK)
            {
                TreeNode node = liveViewListTreeView.SelectedNode;
                if (m_siteTreeViewManager.IsRootNode(node))
                {
                    if (node.Tag != null)
                    {
                        // On a root node the Tag holds the tree-type enum itself, and the folder
                        // is created under RootNodeIndex.
                        CommonClass.SiteTreeViewManager.RootViewListTreeViewType rootNode = (CommonClass.SiteTreeViewManager.RootViewListTreeViewType)node.Tag;
                        m_siteTreeViewManager.MakeFolder(rootNode, Convert.ToString(CommonClass.SiteTreeViewManager.RootNodeIndex), form.GetFolderName());
                    }
                }
                else
                {
                    if (node.Tag != null)
                    {
                        // The tree stays disabled after a non-root folder is created until
                        // UpdateGroupFolder re-enables it.
                        liveViewListTreeView.Enabled = false;
                        // On a non-root node the view ID taken from its Tag becomes the parent of
                        // the new folder.
                        string tag = m_siteTreeViewManager.GetVideoViewID(node.Tag);
                        CommonClass.SiteTreeViewManager.RootViewListTreeViewType rootViewListTreeViewTypeForSubMenus = m_siteTreeViewManager.GetTreeViewNodeViewType(node.Tag);
                        m_siteTreeViewManager.MakeFolder(rootViewListTreeViewTypeForSubMenus, tag, form.GetFolderName());
                    }
                }
            }
        }

        /// <summary>
        /// Repeats the folder rebuild from the Shown handler without resetting the name, then
        /// re-enables the tree.
        /// </summary>
        public void UpdateGroupFolder()
        {
            liveViewListTreeView.BeginUpdate();
            m_siteTreeViewManager.BuildTreeViewWithFolderNodesOnly(m_siteTreeViewManager.GetGroupVideoViewNodes(), liveViewListTreeView.Nodes[Convert.ToInt32(CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews)], CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews);
            liveViewListTreeView.SelectedImageIndex = Convert.ToInt32(VideoViewCollections.GetNumOfViewStyles());
            liveViewListTreeView.Sort();
            liveViewListTreeView.ExpandAll();
            liveViewListTreeView.EndUpdate();
            liveViewListTreeView.Enabled = true;
        }
    }
}
