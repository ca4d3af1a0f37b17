/*
 * Builds and drives a tree of companies, their sites and optionally each site's cameras, from
 * three arrays handed to SetData, and lets callers select, check, search and custom-draw those
 * nodes. Each node's identity is packed into its Tag as a string: ID, node type number and, for
 * cameras, a slot index, joined with dashes. GetNodeInfo unpacks that string into a NodeInfo, and
 * all selection events, checked-node queries and lookups go through it. The display properties are
 * read while the tree is built, so most changes to them only show after RefreshTreeView or another
 * SetData call. Drawing is owner-drawn so that chosen sites can carry an extra image and some
 * nodes appear greyed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using LanreTia.Modules;

using LangTranslationLib;
using GarraRex.Objects;

namespace LanreTia
{
    public partial class SiteSelectionTreeView : UserControl
    {
        /// <summary>
        /// Separates the parts of a node tag. GetNodeInfo splits on the first character of this
        /// string only, so it has to stay a single character.
        /// </summary>
        private const string TAG_SEPERATOR = "-";

        /// <summary>
        /// Both delegates pass the control itself as sender and a freshly built NodeInfo decoded
        /// from the node's tag.
        /// </summary>
        public delegate void SingleSelectedEvent(object sender, NodeInfo nodeInfo);
        public delegate void DoubleClickedEvent(object sender, NodeInfo nodeInfo);

        /// <summary>
        /// Raised from AfterSelect, which also fires when this control sets SelectedNode itself
        /// (ExpandSiteTreeView, SetSelectedNode, the site combo box), not only on user clicks.
        /// </summary>
        public event SingleSelectedEvent OnSingleSelectedEvent;
        public event DoubleClickedEvent OnDoubleClickedEvent;

        /// <summary>
        /// The last arrays given to SetData, kept so RefreshTreeView can rebuild the same data
        /// after property changes. BuildSiteListNodes and DrawNode read them directly.
        /// </summary>
        private SiteObj[] m_siteObjList;
        private CustomerObj[] m_customerObjList;
        private CameraNameList[] m_cameraNameList;

        /// <summary>
        /// Image drawn in front of chosen site nodes; SetImageBeforeText stores it as 20x20. While
        /// it is null, no extra image is drawn at all.
        /// </summary>
        private Image m_imageBeforeText;
        /// <summary>
        /// Site IDs whose nodes get m_imageBeforeText, compared against the integer ID decoded from
        /// each Sites node tag.
        /// </summary>
        private List<int> m_siteIdListjToShowImageBeforeText;
        
        //
        //Properties
        //
        private bool m_showExtraFunctionBar;
        /// <summary>
        /// Shows or hides the top row with the site combo box and the Expand/Collapse buttons by
        /// changing that table row's absolute height instead of hiding the controls.
        /// </summary>
        public bool ShowExtraFunctionBar
        {
            get { return m_showExtraFunctionBar; }
            set 
            { 
                m_showExtraFunctionBar = value;
                if (!m_showExtraFunctionBar)
                {
                    // A height of 0 leaves the row in the layout but invisible; the tree row is
                    // 100 percent, so it takes the freed space.
                    this.tableLayoutPanelButtom.RowStyles[0].Height = 0;
                }
                else
                {
                    // 25 is the height the row has in the designer, which fits the 22 px buttons
                    // plus their 3 px bottom margin.
                    this.tableLayoutPanelButtom.RowStyles[0].Height = 25;
                }
            }
        }

        private bool m_showAllGroup;
        /// <summary>
        /// Decides whether all companies are placed under one extra "All groups" root node. The
        /// node layout changes only on the next SetData, but ExpandSiteTreeView,
        /// GetSelectedNodeList, SetSelectedNode and the combo handler read this flag at once, so it
        /// must match the tree that is currently built.
        /// </summary>
        public bool ShowAllGroup
        {
            get { return m_showAllGroup; }
            set 
            { 
                m_showAllGroup = value;
                // The same value is also passed to the tree view control itself.
                this.treeViewSiteSelection.ShowAllGroup = value;
            }
        }

        private bool m_showCameras = true;
        /// <summary>
        /// Read while building to decide whether camera nodes are created under sites, and by
        /// GetSelectedNodeList to choose which tree level holds the checked items.
        /// </summary>
        public bool ShowCameras
        {
            get { return m_showCameras; }
            set { m_showCameras = value; }
        }

        private bool m_showCheckBoxs;
        /// <summary>
        /// Turns the tree's check boxes on or off immediately; GetSelectedNodeList reads their
        /// Checked states.
        /// </summary>
        public bool ShowCheckBoxs
        {
            get { return m_showCheckBoxs; }
            set 
            { 
                m_showCheckBoxs = value;
                this.treeViewSiteSelection.CheckBoxes = m_showCheckBoxs;
            }
        }

        private bool m_showCheckBoxTriStates;
        /// <summary>
        /// Passed straight to the tree view control; this class does nothing else with it.
        /// </summary>
        public bool ShowCheckBoxTriStates
        {
            get { return m_showCheckBoxTriStates; }
            set 
            {
                m_showCheckBoxTriStates = value;
                this.treeViewSiteSelection.ShowCheckBoxTriStates = m_showCheckBoxTriStates;
            }
        }

        private bool m_isAllowToSelectCamOnly;
        /// <summary>
        /// Setting this also sets ShowCameras to the same value, so turning it off also stops
        /// camera nodes from being built. DrawNode greys out non-camera nodes while it is true.
        /// </summary>
        public bool IsAllowToSelectCamOnly
        {
            get { return m_isAllowToSelectCamOnly; }
            set 
            {
                m_isAllowToSelectCamOnly = value;
                this.ShowCameras = value;
            }
        }

        private bool m_showONVIFSites = true;
        /// <summary>
        /// When false, sites whose siteType is Onvif are skipped completely: no node, no combo box
        /// entry and no count toward their company's total.
        /// </summary>
        public bool ShowONVIFSites
        {
            get { return m_showONVIFSites; }
            set { m_showONVIFSites = value; }
        }



        /// <summary>
        /// InitializeComponent must run first because the property setters and the lines below use
        /// the designer-created controls.
        /// </summary>
        public SiteSelectionTreeView()
        {
            InitializeComponent();
            // The function bar starts hidden; callers turn it on through ShowExtraFunctionBar.
            this.ShowExtraFunctionBar = false;
            // OwnerDrawText makes the tree raise DrawNode for each node's text, which
            // treeViewSiteSelection_DrawNode uses for greying, outline text and the image before
            // the text.
            this.treeViewSiteSelection.DrawMode = TreeViewDrawMode.OwnerDrawText;
            // Starts as an empty list so DrawNode's Contains check works before
            // SetSiteToShowImageBeforeText is called.
            m_siteIdListjToShowImageBeforeText = new List<int>();
        }

        /// <summary>
        /// Rebuilds the tree from the cached arrays so current property values (cameras, ONVIF
        /// sites, all-groups root) take effect. Before any SetData call all three arrays are null
        /// and the tree stays empty.
        /// </summary>
        public void RefreshTreeView()
        {
            Clear();
            SetData(m_siteObjList, m_customerObjList, m_cameraNameList);
        }

        /// <summary>
        /// Replaces the stored data and rebuilds the whole tree, then expands the company level and
        /// selects the first root node. Any of the arrays may be null only in the ways
        /// BuildSiteListNodes tolerates: a null customer array gives an empty tree.
        /// </summary>
        public void SetData(SiteObj[] siteObjList, CustomerObj[] customerObjList, CameraNameList[] cameraNameList)
        {
            // The combo box is refilled during building; item 0 is always this translated header,
            // so site names start at index 1.
            comboBoxSiteList.Items.Clear();
            comboBoxSiteList.Items.Add(LangTranslator.Translate("Sites list"));

            // The tree is hidden and kept in BeginUpdate while nodes are added so it is not
            // repainted for each node.
            this.treeViewSiteSelection.Visible = false;
            this.treeViewSiteSelection.Nodes.Clear();

            this.treeViewSiteSelection.BeginUpdate();

            // Stored before building because BuildSiteListNodes reads the fields, not the
            // parameters.
            m_siteObjList = siteObjList;
            m_customerObjList = customerObjList;
            m_cameraNameList = cameraNameList;

            // With ShowAllGroup, a single root node holds all companies, so companies are one
            // level deeper; the other methods index through Nodes[0] in that case.
            if (this.ShowAllGroup)
            {
                TreeNode allGroupTnode = new TreeNode(LangTranslator.Translate("All groups"));
                allGroupTnode.SelectedImageIndex = 0;
                // An empty ID gives the tag "-1" (AllSiteGroup is 1), which GetNodeInfo decodes as
                // ID 0 and type AllSiteGroup.
                allGroupTnode.Tag = BuildNodeTag("", NodeTypes.AllSiteGroup, "");
                this.treeViewSiteSelection.Nodes.Add(allGroupTnode);

                // This overload adds companies under the given node without clearing anything
                // first.
                BuildSiteListNodes(allGroupTnode);
            }
            else
            {
                // This overload clears the tree's root nodes before adding companies at the top
                // level.
                BuildSiteListNodes(this.treeViewSiteSelection);
            }
            // Selects the "Sites list" header; the combo's change handler ignores index 0, so this
            // does not move the tree selection.
            this.comboBoxSiteList.SelectedIndex = 0;
            this.treeViewSiteSelection.EndUpdate();

            // Runs after EndUpdate so expanding works on the finished tree. It also selects the
            // first root node, which raises OnSingleSelectedEvent if anyone subscribed.
            ExpandSiteTreeView(ExpandDataTypes.ExpandCompany);
            this.treeViewSiteSelection.Visible = true;
        }

        /// <summary>
        /// Applies one of three expand levels and then selects the first root node if there is one.
        /// ExpandSite opens every level down to cameras; ExpandCompany shows companies with their
        /// sites; NotExpand collapses everything.
        /// </summary>
        public void ExpandSiteTreeView(ExpandDataTypes expandDataType)
        {
            if (expandDataType == ExpandDataTypes.ExpandSite)
            {
                this.treeViewSiteSelection.CollapseAll();
                // Collapsing first resets any earlier partial expansion before opening every node.
                this.treeViewSiteSelection.ExpandAll();
            }
            else if (expandDataType == ExpandDataTypes.ExpandCompany)
            {
                // For ExpandCompany only the root level (or, with the all-groups node, the root
                // and the company level) is opened, so site nodes are visible but camera nodes
                // stay hidden.
                this.treeViewSiteSelection.CollapseAll();
                if (this.ShowAllGroup)
                {
                    // Expects the all-groups root to exist, which SetData guarantees while
                    // ShowAllGroup is on. The root is expanded inside the loop, so if it has no
                    // companies it stays collapsed.
                    for (int i = 0; i < this.treeViewSiteSelection.Nodes[0].Nodes.Count; i++)
                    {
                        this.treeViewSiteSelection.Nodes[0].Expand();
                        this.treeViewSiteSelection.Nodes[0].Nodes[i].Expand();
                    }
                }
                else
                {
                    // Without the all-groups root the top-level nodes are the companies; expanding
                    // each shows its sites.
                    for (int i = 0; i < this.treeViewSiteSelection.Nodes.Count; i++)
                    {
                        this.treeViewSiteSelection.Nodes[i].Expand();
                    }
                }
            }
            else if (expandDataType == ExpandDataTypes.NotExpand)
            {
                this.treeViewSiteSelection.CollapseAll();
            }

            // Selecting the first root raises AfterSelect, so each expand action also reports the
            // first node to OnSingleSelectedEvent subscribers.
            if (this.treeViewSiteSelection.Nodes.Count > 0)
            {
                this.treeViewSiteSelection.SelectedNode = this.treeViewSiteSelection.Nodes[0];
            }
        }

        /// <summary>
        /// Removes only the tree nodes; the cached arrays and combo box items are kept.
        /// </summary>
        public void Clear()
        {
            this.treeViewSiteSelection.Nodes.Clear();
        }

        /// <summary>
        /// Builds company, site and camera nodes under the given parent. Each company gets every
        /// site whose CustomerID equals its ID, and each site gets camera nodes from the first
        /// camera list entry with the same site ID. It also adds every built site's name to the
        /// combo box, so the combo order follows company order, then site order.
        /// </summary>
        public void BuildSiteListNodes(TreeNode treeNode)
        {
            // No customers means no nodes; the site and camera arrays are not touched in that
            // case.
            if (m_customerObjList == null)
            {
                return;
            }

            for (int i = 0; i < m_customerObjList.Length; i++)
            {
                TreeNode companyNode = new TreeNode();
                companyNode.Text = m_customerObjList[i].CompanyName;
                companyNode.Tag = BuildNodeTag(m_customerObjList[i].ID, NodeTypes.Groups, "");
                companyNode.ImageIndex = 0;
                companyNode.SelectedImageIndex = 0;
                companyNode.StateImageIndex = 0;
                treeNode.Nodes.Add(companyNode);
                // Counts only sites actually added, so skipped ONVIF sites are left out of the
                // number shown after the company name.
                int childTotal = 0; // calculate how many child under this group
                for (int j = 0; j < m_siteObjList.Length; j++)
                {
                    // Sites are matched to companies by ID equality, so a site whose CustomerID
                    // matches no company appears nowhere.
                    if (m_customerObjList[i].ID == m_siteObjList[j].CustomerID)
                    {
                        int siteImgIndex = 1;
                        // Image index 1 is the normal site image and 2 the ONVIF image in
                        // imageListSite; camera nodes reuse their site's index.
                        if (m_siteObjList[j].siteType == SiteType.Onvif)
                        {
                            // continue skips this site before its node, combo entry or count is
                            // made.
                            if (!this.ShowONVIFSites)
                                continue;

                            siteImgIndex = 2;
                        }

                        TreeNode siteNode = new TreeNode();
                        siteNode.Text = m_siteObjList[j].Name;
                        // The site ID goes into the tag unchanged; GetNodeInfo later converts it
                        // with Convert.ToInt32, so it has to be an integer string.
                        siteNode.Tag = BuildNodeTag(m_siteObjList[j].SiteID, NodeTypes.Sites, "");
                        siteNode.ToolTipText = LangTranslator.Translate("Site name:") + " " + m_siteObjList[j].Name + "\n"
                         + LangTranslator.Translate("IP:") + " " + m_siteObjList[j].Phone + "\n"
                         + LangTranslator.Translate("Serial no:") + " " + m_siteObjList[j].Serial_Num + "\n"
                         + LangTranslator.Translate("Model:") + " " + m_siteObjList[j].Model + "\n"
                         + LangTranslator.Translate("Address:") + " " + m_siteObjList[j].Address1 + " "
                         + m_siteObjList[j].Address2 + " " + m_siteObjList[j].Address3 + " \n"
                         + LangTranslator.Translate("Remark:") + " " + m_siteObjList[j].remarks;
                        // The combo box item is the bare site name, which
                        // comboBoxSiteList_SelectedIndexChanged later matches against node text.
                        comboBoxSiteList.Items.Add(m_siteObjList[j].Name);

                        // building cameras
                        if (this.ShowCameras)
                        {
                            for (int k = 0; k < m_cameraNameList.Length; k++)
                            {
                                // Both IDs are converted to integers before comparing, so "007"
                                // and "7" match.
                                if (Convert.ToInt32(m_cameraNameList[k].siteID) == Convert.ToInt32(m_siteObjList[j].SiteID))
                                {
                                    // A site with one or no installed cameras gets no camera
                                    // nodes; break also stops looking at later camera entries for
                                    // this site.
                                    if (m_cameraNameList[k].installedCam <= 1)
                                    {
                                        break;
                                    }

                                    // Each slot in cameraIsInstalled is a camera position; l is
                                    // its zero-based index, used in the tag, while the fallback
                                    // name shows l + 1.
                                    for (int l = 0; l < m_cameraNameList[k].cameraIsInstalled.Length; l++)
                                    {
                                        if (m_cameraNameList[k].cameraIsInstalled[l])
                                        {
                                            string cameraName = m_cameraNameList[k].cameraNameList[l];
                                            if (m_cameraNameList[k].cameraIsInstalled[l])
                                            {
                                                TreeNode cameraNode = null;
                                                // An empty name is replaced with the translated
                                                // "Cam" plus the one-based slot number, e.g. slot l
                                                // = 2 becomes "Cam3" with the untranslated text.
                                                if (cameraName == "")
                                                {
                                                    cameraNode = new TreeNode(LangTranslator.Translate("Cam") + Convert.ToString(l + 1));
                                                }
                                                else
                                                {
                                                    cameraNode = new TreeNode(cameraName);
                                                }

                                                // Camera tags carry the site ID plus the slot, e.g.
                                                // site "12", slot 2 gives "12-4-2" (Cameras is 4).
                                                cameraNode.Tag = BuildNodeTag(m_siteObjList[j].SiteID, NodeTypes.Cameras, l.ToString());
                                                cameraNode.ToolTipText = LangTranslator.Translate("Site name:") + " " + m_siteObjList[j].Name + "\n"
                                                               + LangTranslator.Translate("Camera name:") + " " + cameraNode.Text + "\n"
                                                               + LangTranslator.Translate("IP:") + " " + m_siteObjList[j].Phone + "\n"
                                                               + LangTranslator.Translate("Serial no:") + " " + m_siteObjList[j].Serial_Num + "\n"
                                                               + LangTranslator.Translate("Model:") + " " + m_siteObjList[j].Model + "\n"
                                                               + LangTranslator.Translate("Address:") + " " + m_siteObjList[j].Address1 + " "
                                                               + m_siteObjList[j].Address2 + " " + m_siteObjList[j].Address3 + " \n"
                                                               + LangTranslator.Translate("Remark:") + " " + m_siteObjList[j].remarks;

                                                // Installed cameras that are not accessible get a
                                                // node built but never added, so they do not appear.
                                                if (m_cameraNameList[k].cameraIsAccessable[l])
                                                {
                                                    cameraNode.ImageIndex = siteImgIndex;
                                                    cameraNode.SelectedImageIndex = siteImgIndex;
                                                    cameraNode.StateImageIndex = 0;

                                                    siteNode.Nodes.Add(cameraNode);
                                                }
                                            }
                                        }
                                    }
                                    // Only the first camera list entry for this site is used.
                                    break;
                                }
                            }
                        }

                        // Image indexes are set after the camera loop but the node is still
                        // unattached, so the order does not change the result.
                        siteNode.ImageIndex = siteImgIndex;
                        siteNode.SelectedImageIndex = siteImgIndex;
                        siteNode.StateImageIndex = 0;

                        companyNode.Nodes.Add(siteNode);
                        childTotal++;
                    }
                }
                // The count is appended after all sites are added, e.g. a company "North" with
                // three sites shows "North (3)". SetSelectedNode matches by tag, so this text
                // change does not affect lookups.
                companyNode.Text = companyNode.Text + " (" + childTotal + ")";
            }
        }

        /// <summary>
        /// Same building rules as the TreeNode overload, but the companies become root nodes of the
        /// given tree view.
        /// </summary>
        public void BuildSiteListNodes(TreeView treeView)
        {
            // The tree's existing root nodes are removed first, so calling this twice does not
            // duplicate companies; the combo box is not cleared here, only in SetData.
            treeView.Nodes.Clear();

            if (m_customerObjList == null)
            {
                return;
            }

            for (int i = 0; i < m_customerObjList.Length; i++)
            {
                TreeNode companyNode = new TreeNode();
                companyNode.Text = m_customerObjList[i].CompanyName;
                companyNode.Tag = BuildNodeTag(m_customerObjList[i].ID, NodeTypes.Groups, "");
                companyNode.ImageIndex = 0;
                companyNode.SelectedImageIndex = 0;
                companyNode.StateImageIndex = 0;
                treeView.Nodes.Add(companyNode);
                int childTotal = 0; // calculate how many child under this group
                for (int j = 0; j < m_siteObjList.Length; j++)
                {
                    if (m_customerObjList[i].ID == m_siteObjList[j].CustomerID)
                    {
                        int siteImgIndex = 1;
                        if (m_siteObjList[j].siteType == SiteType.Onvif)
                        {
                            if (!this.ShowONVIFSites)
                                continue;

                            siteImgIndex = 2;
                        }

                        TreeNode siteNode = new TreeNode();
                        siteNode.Text = m_siteObjList[j].Name;
                        siteNode.Tag = BuildNodeTag(m_siteObjList[j].SiteID, NodeTypes.Sites, "");
                        siteNode.ToolTipText = LangTranslator.Translate("Site name:") + " " + m_siteObjList[j].Name + "\n"
                         + LangTranslator.Translate("IP:") + " " + m_siteObjList[j].Phone + "\n"
                         + LangTranslator.Translate("Serial no:") + " " + m_siteObjList[j].Serial_Num + "\n"
                         + LangTranslator.Translate("Model:") + " " + m_siteObjList[j].Model + "\n"
                         + LangTranslator.Translate("Address:") + " " + m_siteObjList[j].Address1 + " "
                         + m_siteObjList[j].Address2 + " " + m_siteObjList[j].Address3 + " \n"
                         + LangTranslator.Translate("Remark:") + " " + m_siteObjList[j].remarks;
                        comboBoxSiteList.Items.Add(m_siteObjList[j].Name);

                        // building cameras
                        if (this.ShowCameras)
                        {
                            for (int k = 0; k < m_cameraNameList.Length; k++)
                            {
                                if (Convert.ToInt32(m_cameraNameList[k].siteID) == Convert.ToInt32(m_siteObjList[j].SiteID))
                                {
                                    if (m_cameraNameList[k].installedCam <= 1)
                                    {
                                        break;
                                    }

                                    for (int l = 0; l < m_cameraNameList[k].cameraIsInstalled.Length; l++)
                                    {
                                        if (m_cameraNameList[k].cameraIsInstalled[l])
                                        {
                                            string cameraName = m_cameraNameList[k].cameraNameList[l];
                                            if (m_cameraNameList[k].cameraIsInstalled[l])
                                            {
                                                TreeNode cameraNode = null;
                                                if (cameraName == "")
                                                {
                                                    cameraNode = new TreeNode(LangTranslator.Translate("Cam") + Convert.ToString(l + 1));
                                                }
                                                else
                                                {
                                                    cameraNode = new TreeNode(cameraName);
                                                }

                                                cameraNode.Tag = BuildNodeTag(m_siteObjList[j].SiteID, NodeTypes.Cameras, l.ToString());
                                                cameraNode.ToolTipText = LangTranslator.Translate("Site name:") + " " + m_siteObjList[j].Name + "\n"
                                                               + LangTranslator.Translate("Camera name:") + " " + cameraNode.Text + "\n"
                                                               + LangTranslator.Translate("IP:") + " " + m_siteObjList[j].Phone + "\n"
                                                               + LangTranslator.Translate("Serial no:") + " " + m_siteObjList[j].Serial_Num + "\n"
                                                               + LangTranslator.Translate("Model:") + " " + m_siteObjList[j].Model + "\n"
                                                               + LangTranslator.Translate("Address:") + " " + m_siteObjList[j].Address1 + " "
                                                               + m_siteObjList[j].Address2 + " " + m_siteObjList[j].Address3 + " \n"
                                                               + LangTranslator.Translate("Remark:") + " " + m_siteObjList[j].remarks;

                                                if (m_cameraNameList[k].cameraIsAccessable[l])
                                                {
                                                    cameraNode.ImageIndex = siteImgIndex;
                                                    cameraNode.SelectedImageIndex = siteImgIndex;
                                                    cameraNode.StateImageIndex = 0;

                                                    siteNode.Nodes.Add(cameraNode);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }

                        siteNode.ImageIndex = siteImgIndex;
                        siteNode.SelectedImageIndex = siteImgIndex;
                        siteNode.StateImageIndex = 0;

                        companyNode.Nodes.Add(siteNode);
                        childTotal++;
                    }
                }
                companyNode.Text = companyNode.Text + " (" + childTotal + ")";
            }
        }

        /// <summary>
        /// Packs a node's identity into the string stored in TreeNode.Tag; GetNodeInfo is its
        /// inverse.
        /// </summary>
        private string BuildNodeTag(string ID, NodeTypes noteType, string parameter)
        {
            if (parameter == "")
            {
                // Without a parameter the tag has two parts, e.g. ID "5" with Groups (2) gives
                // "5-2".
                return ID + SiteSelectionTreeView.TAG_SEPERATOR + ((int)noteType).ToString();
            }
            else
            {
                // With a parameter the tag has three parts; only camera nodes use this, passing
                // the slot index.
                return ID + SiteSelectionTreeView.TAG_SEPERATOR + ((int)noteType).ToString() + SiteSelectionTreeView.TAG_SEPERATOR + parameter;
            }
        }

        /// <summary>
        /// Decodes a tag from BuildNodeTag into nodeInfo, resetting all fields first so missing
        /// parts read as None or 0. Parts that are not integer strings make Convert.ToInt32 throw.
        /// </summary>
        private void GetNodeInfo(object tag, ref NodeInfo nodeInfo)
        {
            nodeInfo.NodeType = NodeTypes.None;
            nodeInfo.ID = 0;
            nodeInfo.CamIndex = 0;

            // The tag must have at least two parts, since tokens[1] is read below without a length
            // check; every tag built by BuildNodeTag has two or three.
            string[] tokens = tag.ToString().Split(SiteSelectionTreeView.TAG_SEPERATOR.ToCharArray()[0]);

            // Only camera tags have a third part; for other nodes CamIndex stays 0.
            if (tokens.Length >= 3)
            {
                if (tokens[2] != "")
                {
                    nodeInfo.CamIndex = Convert.ToInt32(tokens[2]);
                }
            }

            // An empty first part, as in the all-groups tag "-1", leaves ID at 0.
            if (tokens[0] != "")
            {
                nodeInfo.ID = Convert.ToInt32(tokens[0]);
            }

            // The number is cast straight to NodeTypes, so it relies on the enum order None=0,
            // AllSiteGroup=1, Groups=2, Sites=3, Cameras=4.
            if (tokens[1] != "")
            {
                nodeInfo.NodeType = (NodeTypes)Convert.ToInt32(tokens[1]);
            }
        }

        /// <summary>
        /// Turns the newly selected node's tag into a NodeInfo for OnSingleSelectedEvent.
        /// </summary>
        private void treeViewSiteSelection_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The tag is only decoded when someone is subscribed.
            if (this.OnSingleSelectedEvent != null)
            {
                NodeInfo nodeInfo = new NodeInfo();
                GetNodeInfo(e.Node.Tag, ref nodeInfo);

                this.OnSingleSelectedEvent(this, nodeInfo);
            }
        }

        /// <summary>
        /// Fills nodeInfo from the currently selected node and returns true, or leaves it as
        /// None/0/0 and returns false when nothing is selected. nodeInfo must be a non-null object
        /// because its fields are written before any check.
        /// </summary>
        public bool GetSelectedNodeInformation(ref NodeInfo nodeInfo)
        {
            nodeInfo.NodeType = NodeTypes.None;
            nodeInfo.ID = 0;
            nodeInfo.CamIndex = 0;

            if (this.treeViewSiteSelection.SelectedNode != null)
            {
                GetNodeInfo(this.treeViewSiteSelection.SelectedNode.Tag, ref nodeInfo);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decoded form of a node tag: which level the node is, the company or site ID, and for
        /// cameras the zero-based slot.
        /// </summary>
        public class NodeInfo
        {
            public SiteSelectionTreeView.NodeTypes NodeType;
            /// <summary>
            /// Company ID for Groups nodes, site ID for Sites and Cameras nodes, 0 for the
            /// all-groups node.
            /// </summary>
            public int ID;
            /// <summary>
            /// Zero-based camera slot; 0 for every node that is not a camera.
            /// </summary>
            public int CamIndex;

            public NodeInfo()
            {
            }

            public NodeInfo(SiteSelectionTreeView.NodeTypes nodeType, int id, int camIndex)
            {
                this.NodeType = nodeType;
                this.ID = id;
                this.CamIndex = camIndex;
            }
        }
        /// <summary>
        /// Collects NodeInfo for checked nodes; the four branches differ only in whether the
        /// all-groups root adds a level and whether cameras are collected. Checked company nodes
        /// and the all-groups node are never returned themselves.
        /// </summary>
        public List<NodeInfo> GetSelectedNodeList()
        {
            List<NodeInfo> selectedNodeList = new List<NodeInfo>();

            // With cameras shown, the result holds checked camera nodes, plus checked sites that
            // have no camera children; a checked site that has cameras adds only its checked
            // cameras.
            if (ShowCameras && ShowAllGroup)
            {
                for (int i = 0; i < this.treeViewSiteSelection.Nodes[0].Nodes.Count; i++)
                {
                    for (int j = 0; j < this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes.Count; j++)
                    {
                        for (int k = 0; k < this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j].Nodes.Count; k++)
                        {
                            if (this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j].Nodes[k].Checked)
                            {
                                NodeInfo nodeInfo = new NodeInfo();
                                GetNodeInfo(this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j].Nodes[k].Tag, ref nodeInfo);
                                selectedNodeList.Add(nodeInfo);
                            }
                        }

                        // checked site without camera nodes
                        if (this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j].Checked
                            && this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j].Nodes.Count == 0)
                        {
                            NodeInfo nodeInfo = new NodeInfo();
                            GetNodeInfo(this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j].Tag, ref nodeInfo);
                            // Site tags have no third part, so CamIndex is already 0; this sets it
                            // again for sites reported without cameras.
                            nodeInfo.CamIndex = 0;
                            selectedNodeList.Add(nodeInfo);
                        }
                    }
                }
            }
            else if (ShowCameras && !ShowAllGroup)
            {
                for (int i = 0; i < this.treeViewSiteSelection.Nodes.Count; i++)
                {
                    for (int j = 0; j < this.treeViewSiteSelection.Nodes[i].Nodes.Count; j++)
                    {
                        for (int k = 0; k < this.treeViewSiteSelection.Nodes[i].Nodes[j].Nodes.Count; k++)
                        {
                            if (this.treeViewSiteSelection.Nodes[i].Nodes[j].Nodes[k].Checked)
                            {
                                NodeInfo nodeInfo = new NodeInfo();
                                GetNodeInfo(this.treeViewSiteSelection.Nodes[i].Nodes[j].Nodes[k].Tag, ref nodeInfo);
                                selectedNodeList.Add(nodeInfo);
                            }
                        }

                        // checked site without camera nodes
                        if (this.treeViewSiteSelection.Nodes[i].Nodes[j].Checked
                            && this.treeViewSiteSelection.Nodes[i].Nodes[j].Nodes.Count == 0)
                        {
                            NodeInfo nodeInfo = new NodeInfo();
                            GetNodeInfo(this.treeViewSiteSelection.Nodes[i].Nodes[j].Tag, ref nodeInfo);
                            nodeInfo.CamIndex = 0;
                            selectedNodeList.Add(nodeInfo);
                        }
                    }
                }
            }
            else if (!ShowCameras && ShowAllGroup)
            {
                // Without cameras only the site level is scanned, so each checked site is reported
                // once.
                for (int i = 0; i < this.treeViewSiteSelection.Nodes[0].Nodes.Count; i++)
                {
                    for (int j = 0; j < this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes.Count; j++)
                    {
                        if (this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j].Checked)
                        {
                            NodeInfo nodeInfo = new NodeInfo();
                            GetNodeInfo(this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j].Tag, ref nodeInfo);
                            selectedNodeList.Add(nodeInfo);
                        }
                    }
                }
            }
            else
            {
                // No all-groups root and no cameras: companies are the root nodes and their
                // checked sites are reported.
                for (int i = 0; i < this.treeViewSiteSelection.Nodes.Count; i++)
                {
                    for (int j = 0; j < this.treeViewSiteSelection.Nodes[i].Nodes.Count; j++)
                    {
                        if (this.treeViewSiteSelection.Nodes[i].Nodes[j].Checked)
                        {
                            NodeInfo nodeInfo = new NodeInfo();
                            GetNodeInfo(this.treeViewSiteSelection.Nodes[i].Nodes[j].Tag, ref nodeInfo);
                            selectedNodeList.Add(nodeInfo);
                        }
                    }
                }
            }

            return selectedNodeList;
        }

        /// <summary>
        /// Same decoding as AfterSelect, but for OnDoubleClickedEvent.
        /// </summary>
        private void treeViewSiteSelection_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (this.OnDoubleClickedEvent != null)
            {
                NodeInfo nodeInfo = new NodeInfo();
                GetNodeInfo(e.Node.Tag, ref nodeInfo);

                this.OnDoubleClickedEvent(this, nodeInfo);
            }
        }

        /// <summary>
        /// Selects the node matching nodeInfo by comparing decoded tags, searching only the level
        /// its type lives on. A None type selects nothing, and nothing changes when no node
        /// matches.
        /// </summary>
        public void SetSelectedNode(NodeInfo nodeInfo)
        {
            // The all-groups node exists only with ShowAllGroup, so the request is ignored
            // otherwise.
            if (nodeInfo.NodeType == NodeTypes.AllSiteGroup)
            {
                if (m_showAllGroup && this.treeViewSiteSelection.Nodes.Count > 0)
                {
                    this.treeViewSiteSelection.SelectedNode = this.treeViewSiteSelection.Nodes[0];
                }
            }
            else if (nodeInfo.NodeType == NodeTypes.Groups
                || nodeInfo.NodeType == NodeTypes.Sites
                || nodeInfo.NodeType == NodeTypes.Cameras)
            {
                // With the all-groups root, companies are Nodes[0].Nodes, so every search path
                // goes one level deeper.
                if (m_showAllGroup)
                {
                    for (int i = 0; i < this.treeViewSiteSelection.Nodes[0].Nodes.Count; i++)
                    {
                        if (nodeInfo.NodeType == NodeTypes.Groups)
                        {
                            if (CheckIsSameNode(this.treeViewSiteSelection.Nodes[0].Nodes[i].Tag, nodeInfo))
                            {
                                this.treeViewSiteSelection.SelectedNode = this.treeViewSiteSelection.Nodes[0].Nodes[i];
                                // break leaves only the innermost loop, so the outer loops keep
                                // scanning; if more than one node has an equal tag, the last one
                                // found stays selected.
                                break;
                            }
                        }
                        else
                        {
                            // Sites and cameras are both reached through each company's children;
                            // cameras one level further.
                            for (int j = 0; j < this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes.Count; j++)
                            {
                                if (nodeInfo.NodeType == NodeTypes.Sites)
                                {
                                    if (CheckIsSameNode(this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j].Tag, nodeInfo))
                                    {
                                        this.treeViewSiteSelection.SelectedNode = this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j];
                                        break;
                                    }
                                }
                                else
                                {
                                    // Camera matches need both site ID and slot, checked by
                                    // CheckIsSameNode.
                                    for (int k = 0; k < this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j].Nodes.Count; k++)
                                    {
                                        if (CheckIsSameNode(this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j].Nodes[k].Tag, nodeInfo))
                                        {
                                            this.treeViewSiteSelection.SelectedNode = this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j].Nodes[k];
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without the all-groups root the same three-level search starts at the root
                    // nodes.
                    for (int i = 0; i < this.treeViewSiteSelection.Nodes.Count; i++)
                    {
                        if (nodeInfo.NodeType == NodeTypes.Groups)
                        {
                            if (CheckIsSameNode(this.treeViewSiteSelection.Nodes[i].Tag, nodeInfo))
                            {
                                this.treeViewSiteSelection.SelectedNode = this.treeViewSiteSelection.Nodes[i];
                                break;
                            }
                        }
                        else
                        {
                            for (int j = 0; j < this.treeViewSiteSelection.Nodes[i].Nodes.Count; j++)
                            {
                                if (nodeInfo.NodeType == NodeTypes.Sites)
                                {
                                    if (CheckIsSameNode(this.treeViewSiteSelection.Nodes[i].Nodes[j].Tag, nodeInfo))
                                    {
                                        this.treeViewSiteSelection.SelectedNode = this.treeViewSiteSelection.Nodes[i].Nodes[j];
                                        break;
                                    }
                                }
                                else
                                {
                                    for (int k = 0; k < this.treeViewSiteSelection.Nodes[i].Nodes[j].Nodes.Count; k++)
                                    {
                                        if (CheckIsSameNode(this.treeViewSiteSelection.Nodes[i].Nodes[j].Nodes[k].Tag, nodeInfo))
                                        {
                                            this.treeViewSiteSelection.SelectedNode = this.treeViewSiteSelection.Nodes[i].Nodes[j].Nodes[k];
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a tag denotes the same node as targetNodeInfo: the types must match,
        /// then IDs, and for cameras the slot too.
        /// </summary>
        private bool CheckIsSameNode(object tag, NodeInfo targetNodeInfo)
        {
            NodeInfo nodeInfo = new NodeInfo();
            GetNodeInfo(tag, ref nodeInfo);

            if (nodeInfo.NodeType == targetNodeInfo.NodeType)
            {
                // There is only one all-groups node, so a matching type is enough.
                if (nodeInfo.NodeType == NodeTypes.AllSiteGroup)
                {
                    return true;
                }
                else if (nodeInfo.NodeType == NodeTypes.Groups)
                {
                    if (targetNodeInfo.ID == nodeInfo.ID)
                    {
                        return true;
                    }
                }
                else if (nodeInfo.NodeType == NodeTypes.Sites)
                {
                    if (targetNodeInfo.ID == nodeInfo.ID)
                    {
                        return true;
                    }
                }
                else if (nodeInfo.NodeType == NodeTypes.Cameras)
                {
                    // Two cameras on one site share the site ID, so the slot index tells them
                    // apart.
                    if (targetNodeInfo.ID == nodeInfo.ID
                        && targetNodeInfo.CamIndex == nodeInfo.CamIndex)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The numeric values of these members are written into node tags, so reordering them would
        /// change how existing tags decode.
        /// </summary>
        public enum NodeTypes
        {
            None,
            AllSiteGroup,
            Groups,
            Sites,
            Cameras
        }
        /// <summary>
        /// Expand levels used by ExpandSiteTreeView; SetData uses ExpandCompany and the two buttons
        /// use ExpandSite and NotExpand.
        /// </summary>
        public enum ExpandDataTypes
        {
            NotExpand,
            ExpandSite,
            ExpandCompany
        }

        /// <summary>
        /// Stores the image drawn before chosen site names, scaled to 20x20 so it fits the 22 px
        /// offset DrawNode leaves. img must not be null, since its Size is read first.
        /// </summary>
        public void SetImageBeforeText(Image img)
        {
            // Any other size, such as 32x32, is replaced with a new 20x20 bitmap from ImgResize; a
            // 20x20 image is stored as given.
            if (img.Size != new Size(20, 20))
            {
                this.m_imageBeforeText = ImgResize(img, new Size(20, 20));
            }
            else
            {
                this.m_imageBeforeText = img;
            }
        }

        /// <summary>
        /// Stores the list reference itself, so later changes by the caller to that list show on
        /// the next repaint. Passing null turns the image off, since DrawNode checks for null.
        /// </summary>
        public void SetSiteToShowImageBeforeText(List<int> siteIdList)
        {
            this.m_siteIdListjToShowImageBeforeText = siteIdList;
        }

        /// <summary>
        /// Returns a new bitmap of the requested size with the whole image stretched into it, so
        /// aspect ratio is not kept; e.g. 40x20 into 20x20 halves only the width.
        /// </summary>
        public Image ImgResize(Image img, Size size)
        {
            int w = img.Width;
            int h = img.Height;
            int towidth = size.Width;
            int toheight = size.Height;

            Bitmap bitmap = new Bitmap(towidth, toheight);
            Graphics g = Graphics.FromImage(bitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // The Graphics is disposed right after drawing; the bitmap returned belongs to the
            // caller.
            g.DrawImage(img, 0, 0, towidth, toheight);
            g.Dispose();

            return bitmap;
        }

        /// <summary>
        /// Draws a node's text (and for chosen sites an image before it), choosing grey text for
        /// nodes that should not be selected and outlined text for the selected node.
        /// </summary>
        private void treeViewSiteSelection_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            int imgOffset = 0;
            // Black by default; replaced with grey below when the node is marked as not
            // selectable.
            Brush selectedFontBrush = new SolidBrush(Color.Black);

            bool notAllowCameraToSelect = false;
            bool drawImageBeforeText = false;
            NodeInfo nodeInfo = new NodeInfo();
            GetNodeInfo(e.Node.Tag, ref nodeInfo);

            // if sites cannot be select 
            if (this.IsAllowToSelectCamOnly && nodeInfo.NodeType != NodeTypes.Cameras)
            {
                // a site with a single camera may be selected,
                // other sites are not allowed to be selected
                for (int k = 0; k < m_cameraNameList.Length; k++)
                {
                    // The last camera entry whose site ID equals this node's ID decides the
                    // colour. Entries with empty site IDs are skipped so Convert.ToInt32 is not
                    // given an empty string.
                    if (!string.IsNullOrEmpty(m_cameraNameList[k].siteID)  && nodeInfo.ID >= 0
                        && Convert.ToInt32(m_cameraNameList[k].siteID) == Convert.ToInt32(nodeInfo.ID))
                    {
                        // Exactly one installed camera means the node is treated as selectable;
                        // any other count, including 0, greys it out.
                        if (m_cameraNameList[k].installedCam == 1)
                        {
                            notAllowCameraToSelect = false;
                        }
                        else
                        {
                            notAllowCameraToSelect = true;
                        }
                    }
                }

                // Nodes with no matching camera entry keep the flag false and stay black.
                if (notAllowCameraToSelect)
                {
                    selectedFontBrush = new SolidBrush(Color.Gray);
                }
            }


            // The image is only considered for Sites nodes whose ID appears in the list, and only
            // when an image has been set.
            if (m_imageBeforeText != null)
            {
                // draw image before text
                int imgWidth = 22;
                if (nodeInfo.NodeType == NodeTypes.Sites)
                {
                    if (m_siteIdListjToShowImageBeforeText != null 
                        && m_siteIdListjToShowImageBeforeText.Contains(Convert.ToInt32(nodeInfo.ID)))
                    {
                        imgOffset = 0 + imgWidth/*20px + 2px Gap*/;
                        drawImageBeforeText = true;                        
                    }
                }
            }

            // The text starts after the image when one is drawn, otherwise at the node's own
            // bounds.
            Point pointText = new Point(e.Bounds.Location.X + imgOffset, e.Bounds.Location.Y);
            // Selected and unselected nodes differ in background colour and in whether the outline
            // text is used.
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                if (drawImageBeforeText)
                {
                    // The filled rectangle is widened by the offset because the text is pushed
                    // right by the image width.
                    e.Graphics.FillRectangle(SystemBrushes.Highlight,
                    new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width + imgOffset, e.Bounds.Height));
                    e.Graphics.DrawImage(m_imageBeforeText, e.Bounds.Location);
                }


                // A selected node that is selectable gets the yellow-halo text; a greyed one is
                // drawn as plain grey text even when selected.
                if (!notAllowCameraToSelect)
                {
                    DrawOutlineText(e.Graphics, e.Node.Text, e.Node.TreeView.Font,
                        pointText, selectedFontBrush);
                }
                else
                {
                    e.Graphics.DrawString(e.Node.Text, e.Node.TreeView.Font,
                        selectedFontBrush, pointText);
                }
            }
            else
            {
                // The tree's own back colour is painted under the image and text so earlier
                // drawing at this spot does not show through.
                if (drawImageBeforeText)
                {
                    e.Graphics.FillRectangle(new SolidBrush(this.treeViewSiteSelection.BackColor),
                       new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width + imgOffset, e.Bounds.Height));
                    e.Graphics.DrawImage(m_imageBeforeText, e.Bounds.Location);
                }                
                
                // Unselected nodes always use plain text in the chosen brush, black or grey.
                e.Graphics.DrawString(e.Node.Text, e.Node.TreeView.Font,
                   selectedFontBrush, pointText);
            }
        }

        /// <summary>
        /// Draws text with a yellow halo: the text outline is widened by a 5 px pen and filled
        /// yellow, then the text itself is filled on top with the given brush.
        /// </summary>
        private void DrawOutlineText(Graphics g, string text, Font font, Point p, Brush brush)
        {
            // This changes the SmoothingMode of the Graphics passed in, so later drawing on that
            // same Graphics also uses it.
            g.SmoothingMode = SmoothingMode.HighQuality;

            using (Pen outline_pen = new Pen(Color.Black, 5))
            {
                outline_pen.LineJoin = LineJoin.Round;
                using (GraphicsPath gp = new GraphicsPath())
                {
                    // The path text is 1.4 times the font size, e.g. 8.25 gives 11.55, and sits 2
                    // px lower than the given point.
                    gp.AddString(text, font.FontFamily, (int)font.Style, (float)(font.Size * 1.4),
                        new Point(p.X, p.Y + 2), StringFormat.GenericTypographic);
                    using (GraphicsPath gp_outline = (GraphicsPath)gp.Clone())
                    {
                        // Widen turns the clone into the area covered by the 5 px round-joined pen
                        // along the outline, which becomes the halo.
                        gp_outline.Widen(outline_pen);
                        g.FillPath(Brushes.Yellow, gp_outline);

                        // The text is filled after the halo so it stays on top of the yellow.
                        g.FillPath(brush, gp);
                    }
                }
            }
        }

        /// <summary>
        /// Opens every level of the tree, cameras included.
        /// </summary>
        private void btnExpand_Click(object sender, EventArgs e)
        {
            ExpandSiteTreeView(ExpandDataTypes.ExpandSite);
        }

        /// <summary>
        /// Collapses all nodes; ExpandSiteTreeView then selects the first root node.
        /// </summary>
        private void btnCollpase_Click(object sender, EventArgs e)
        {
            ExpandSiteTreeView(ExpandDataTypes.NotExpand);
        }

        /// <summary>
        /// Selects the tree node of the site chosen in the combo box, matching by site name.
        /// </summary>
        private void comboBoxSiteList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the "Sites list" header, so choosing it does nothing.
            if (this.comboBoxSiteList.SelectedIndex > 0)
            {
                // find the node of the selected site
                if (this.ShowAllGroup)
                {
                    for (int i = 0; i < this.treeViewSiteSelection.Nodes[0].Nodes.Count; i++)
                    {
                        for (int j = 0; j < this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes.Count; j++)
                        {
                            // Matching is by exact node text, which for sites is the bare name.
                            // break only ends the inner loop, so with duplicate names in several
                            // companies the last company's site stays selected.
                            if (this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j].Text == this.comboBoxSiteList.Items[this.comboBoxSiteList.SelectedIndex].ToString())
                            {
                                this.treeViewSiteSelection.SelectedNode = this.treeViewSiteSelection.Nodes[0].Nodes[i].Nodes[j];

                                break;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.treeViewSiteSelection.Nodes.Count; i++)
                    {
                        for (int j = 0; j < this.treeViewSiteSelection.Nodes[i].Nodes.Count; j++)
                        {
                            if (this.treeViewSiteSelection.Nodes[i].Nodes[j].Text == this.comboBoxSiteList.Items[this.comboBoxSiteList.SelectedIndex].ToString())
                            {
                                this.treeViewSiteSelection.SelectedNode = this.treeViewSiteSelection.Nodes[i].Nodes[j];

                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
