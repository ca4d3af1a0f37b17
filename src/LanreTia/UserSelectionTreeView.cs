/*
 * Shows a tree of user groups with their users beneath, optionally under one "All groups" root,
 * and reports selection and double-click to subscribers as NodeInfo values. SetData stores the
 * user and group arrays, turns the groups into UserGroupObj entries, builds nodes through one of
 * the BuildSiteListNodes overloads and expands the group level; RefreshTreeView rebuilds from the
 * stored arrays. Every node carries a string tag of its ID and integer node type, written by
 * BuildNodeTag and parsed back by GetNodeInfo, and all lookups, events and drawing rely on it.
 * ShowAllGroup decides whether lookups start at Nodes[0] or at the top level, so it must match the
 * tree that is currently built. Node text is owner-drawn, with an optional icon before chosen user
 * nodes and outlined text for the selected node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace LanreTia
{
    public partial class UserSelectionTreeView : UserControl
    {
        /// <summary>
        /// Tags are split on the first character of this string, so an ID that contains it would be
        /// parsed into the wrong parts.
        /// </summary>
        private const string TAG_SEPERATOR = "-";

        #region Delegate and Enumerator

        /// <summary>
        /// Raised from the AfterSelect handler with the parsed tag of the newly selected node.
        /// </summary>
        public delegate void SingleSelectedEvent(object sender, NodeInfo nodeInfo);
        public event SingleSelectedEvent OnSingleSelectedEvent;

        /// <summary>
        /// Raised when a node is double-clicked, with that node's parsed tag.
        /// </summary>
        public delegate void DoubleClickedEvent(object sender, NodeInfo nodeInfo);
        public event DoubleClickedEvent OnDoubleClickedEvent;

        /// <summary>
        /// Filled in place by GetNodeInfo from a node tag; the All groups root parses to type
        /// AllUserGroup with ID -1.
        /// </summary>
        public class NodeInfo
        {

            public NodeTypes NodeType;
            public int ID;

            public NodeInfo(){}
            /// <summary>
            /// Sets the type and ID only.
            /// </summary>
            public NodeInfo(NodeTypes nodeType, int id, int camIndex)
            {
                NodeType = nodeType;
                ID = id;
            }
        }

        /// <summary>
        /// The integer value of each member is written into node tags and converted back on
        /// parsing, so tags and this enum must stay in step.
        /// </summary>
        public enum NodeTypes
        {
            None = 0,
            AllUserGroup = 1,
            UserGroup = 2,
            User = 3
         
        }

        /// <summary>
        /// NotExpand collapses everything, ExpandSite expands every level, and ExpandCompany opens
        /// the root and the group nodes.
        /// </summary>
        public enum ExpandDataTypes
        {
            NotExpand = 0,
            ExpandSite = 1,
            ExpandCompany = 2
        }

        #endregion

        /// <summary>
        /// Kept so RefreshTreeView can rebuild; BuildSiteListNodes scans all of it once for each
        /// group.
        /// </summary>
        private GarraRex.Objects.UserInfoObj[] m_userInfoList;
        /// <summary>
        /// Derived from m_groupID and m_groupName by GetUserGroupObj on each SetData call.
        /// </summary>
        private List<UserGroupObj> m_userGroupObjList;
        private string[] m_groupID;
        private string[] m_groupName;
        private bool m_showAllGroup;
        private bool m_showCheckBoxs;
        private bool m_showCheckBoxTriStates;
         
        /// <summary>
        /// Set Show all group
        /// </summary>
        public bool ShowAllGroup
        {
            // Only trees built after this is set get the root node, while ExpandSiteTreeView,
            // GetSelectedNodeList and SetSelectedNode read it straight away, so rebuild the tree
            // after changing it.
            set
            {
                m_showAllGroup = value;
                this.treeViewSiteSelection.ShowAllGroup = value;
            }
            get
            {
                return m_showAllGroup;
            }
        }

        public bool ShowCheckBoxs
        {
            // Passed straight to the tree view, so checkboxes appear on every node, groups and
            // root included.
            set
            {
                m_showCheckBoxs = value;
                this.treeViewSiteSelection.CheckBoxes = m_showCheckBoxs;
            }
            get
            {
                return m_showCheckBoxs;
            }
        }

        public bool ShowCheckBoxTriStates
        {
            set
            {
                m_showCheckBoxTriStates = value;
                this.treeViewSiteSelection.ShowCheckBoxTriStates = m_showCheckBoxTriStates;
            }
            get
            {
                return m_showCheckBoxTriStates;
            }
        }

        public UserSelectionTreeView()
        {
            InitializeComponent();

            // Owner-drawn text makes the tree raise DrawNode for each node, which is where the
            // icon and outlined selection text are painted.
            treeViewSiteSelection.DrawMode = TreeViewDrawMode.OwnerDrawText;
            // Starts as an empty list, so DrawNode finds no matching user IDs until
            // SetSiteToShowImageBeforeText replaces it.
            m_siteIdListjToShowImageBeforeText = new List<int>();
        }

        /// <summary>
        /// Needs an earlier SetData call, because GetUserGroupObj reads the length of the stored
        /// group ID array. Clear comes first because the All groups branch of SetData adds its root
        /// without clearing.
        /// </summary>
        public void RefreshTreeView()
        {
            Clear();
            SetData(m_userInfoList, m_groupID, m_groupName);
        }

        #region Function
        /// <summary>
        /// Convert group id & group name from string list to object list
        /// </summary>
        /// <param name="groupID">String type of group ID</param>
        /// <param name="groupName">String type of group name"</param>
        /// <returns>UserGroupObj list</returns>
        public List<UserGroupObj> GetUserGroupObj(string[] groupID, string[] groupName)
        {
            // Pairs the two arrays by index, so groupName must be at least as long as groupID; any
            // extra names are ignored. For example, IDs {"1","2"} and names {"A","B"} give two
            // objects whose CompanyName is "A" and "B".
            List<UserGroupObj> userGroupObjList = new List<UserGroupObj>();

            for (int i = 0; i < groupID.Length; i++)
            {
                UserGroupObj tmpGrouoObj = new UserGroupObj();

                tmpGrouoObj.GroupID = groupID[i];
                tmpGrouoObj.CompanyName = groupName[i];

                userGroupObjList.Add(tmpGrouoObj);
            }

            return userGroupObjList;
        }

        /// <summary>
        /// Set all the information to the server list tree view
        /// </summary>
        /// <param name="userInfoObjList">UserInfoObj list</param>
        public void SetData(GarraRex.Objects.UserInfoObj[] userInfoObjList, string[] groupID, string[] groupName)
        {
            // Hiding the tree and suspending painting keeps it from redrawing once for each node
            // added.
            this.treeViewSiteSelection.Visible = false;
            this.treeViewSiteSelection.BeginUpdate();


            m_groupID = groupID;
            m_groupName = groupName;

            m_userInfoList = userInfoObjList;
            m_userGroupObjList = GetUserGroupObj(groupID, groupName);
            // The root tag is built from an empty ID, giving "-1", which GetNodeInfo reads back as
            // AllUserGroup with ID -1.
            if (ShowAllGroup == true)
            {
                TreeNode AllGroupsNode = new TreeNode(LangTranslationLib.LangTranslator.Translate("All groups"));
                AllGroupsNode.SelectedImageIndex = 0;
                AllGroupsNode.Tag = BuildNodeTag("", NodeTypes.AllUserGroup, "");
                this.treeViewSiteSelection.Nodes.Add(AllGroupsNode);

                BuildSiteListNodes(AllGroupsNode);
            }
            else
            {
                // This overload clears the tree's nodes before building, while the root branch
                // above adds onto whatever nodes already exist.
                BuildSiteListNodes(this.treeViewSiteSelection);
            }

            // Leaves users visible under each group and, when present, opens the root.
            ExpandSiteTreeView(ExpandDataTypes.ExpandCompany);

            this.treeViewSiteSelection.EndUpdate();
            this.treeViewSiteSelection.Visible = true; 
        }

        /// <summary>
        /// Expand the tree view
        /// </summary>
        /// <param name="expandDataType">Expand the tree view by the data type - site or company</param>
        public void ExpandSiteTreeView(ExpandDataTypes expandDataType)
        {
            if (expandDataType == ExpandDataTypes.ExpandSite )
            {
                treeViewSiteSelection.ExpandAll();
            }
            else if (expandDataType == ExpandDataTypes.ExpandCompany)
            {
                if (ShowAllGroup)
                {
                    // Reads Nodes[0], so this needs the root that SetData adds when ShowAllGroup
                    // is true. The root is expanded inside the loop, so it opens only when it has
                    // at least one group.
                    for (int i = 0; i < treeViewSiteSelection.Nodes[0].Nodes.Count; i++)
                    {
                        treeViewSiteSelection.Nodes[0].Expand();
                        treeViewSiteSelection.Nodes[0].Nodes[i].Expand();
                    }
                }
                else
                {
                    for (int i = 0; i < treeViewSiteSelection.Nodes.Count; i++)
                    {
                        treeViewSiteSelection.Nodes[i].Expand();
                    }
                }
            }
            else if (expandDataType == ExpandDataTypes.NotExpand)
            {
                treeViewSiteSelection.CollapseAll();
            }
        }

        public void Clear()
        {
            // Drops every node but keeps the stored arrays, so RefreshTreeView can still rebuild.
            treeViewSiteSelection.Nodes.Clear();
        }

        /// <summary>
        /// Build the group and user data in to the list tree view
        /// </summary>
        /// <param name="treeNode">TreeNode for building up the group data</param>
        public void BuildSiteListNodes(TreeNode treeNode)
        {
            // Adds one node per group and, under it, each user whose group_id equals that group's
            // GroupID. Users that match no group get no node, and a group with no users still
            // appears with a count of 0.
            if (m_userGroupObjList != null)
            {
                for (int siteCount = 0; siteCount < m_userGroupObjList.Count; siteCount++)
                {
                    TreeNode siteTreeNode = new TreeNode();
                    siteTreeNode.Text = m_userGroupObjList[siteCount].CompanyName;
                    siteTreeNode.Tag = BuildNodeTag(m_userGroupObjList[siteCount].GroupID, NodeTypes.UserGroup, "");
                    siteTreeNode.ImageIndex = 0;
                    siteTreeNode.SelectedImageIndex = 0;
                    treeNode.Nodes.Add(siteTreeNode);
                    int nodeCount = 0;
                    // Needs m_userInfoList to be set whenever the group list is, since its length
                    // is read without a null check.
                    for (int camIndex = 0; camIndex < m_userInfoList.Length; camIndex++)
                    {
                        if (m_userGroupObjList[siteCount].GroupID == m_userInfoList[camIndex].group_id)
                        {
                            int imgType = 1;
                            TreeNode camTreeNode = new TreeNode();
                            camTreeNode.Text = m_userInfoList[camIndex].user_name;
                            camTreeNode.Tag = BuildNodeTag(m_userInfoList[camIndex].user_id, NodeTypes.User, "");
                            camTreeNode.ImageIndex = imgType;
                            camTreeNode.SelectedImageIndex = imgType;
                            // Users take image 1 and groups image 0, which are the second and
                            // first entries of the designer's image list.
                            camTreeNode.StateImageIndex = 0;
                            nodeCount++;
                            siteTreeNode.Nodes.Add(camTreeNode);
                        }
                    }
                    // The count is added to the text after the users are added, so a group with
                    // three users named "Sales" shows "Sales (3)". DrawNode paints this suffixed
                    // text.
                    siteTreeNode.Text = siteTreeNode.Text + " (" + nodeCount + ")";
                }
            }
        }

        /// <summary>
        /// Build the group and user data in to the list tree view
        /// </summary>
        /// <param name="treeView">TreeView for building up the group data</param>
        public void BuildSiteListNodes(TreeView treeView)
        {
            // Does the same as the TreeNode overload but puts the group nodes at the top level,
            // and clears the tree first.
            treeView.Nodes.Clear();

            if (m_userGroupObjList != null)
            {
                for (int siteCount = 0; siteCount < m_userGroupObjList.Count; siteCount++)
                {
                    TreeNode siteTreeNode = new TreeNode();
                    siteTreeNode.Text = m_userGroupObjList[siteCount].CompanyName;
                    siteTreeNode.Tag = BuildNodeTag(m_userGroupObjList[siteCount].GroupID, NodeTypes.UserGroup, "");
                    siteTreeNode.ImageIndex = 0;
                    siteTreeNode.SelectedImageIndex = 0;
                    treeView.Nodes.Add(siteTreeNode);
                    int nodeCount = 0;
                    for (int camIndex = 0; camIndex < m_userInfoList.Length; camIndex++)
                    {
                        if (m_userGroupObjList[siteCount].GroupID == m_userInfoList[camIndex].group_id)
                        {
                            int imgType = 1;

                            TreeNode camTreeNode = new TreeNode();
                            camTreeNode.Text = m_userInfoList[camIndex].user_name;
                            camTreeNode.Tag = BuildNodeTag(m_userInfoList[camIndex].user_id, NodeTypes.User, "");
                            camTreeNode.ImageIndex = imgType;
                            camTreeNode.SelectedImageIndex = imgType;
                            camTreeNode.StateImageIndex = 0;
                            nodeCount++;
                            siteTreeNode.Nodes.Add(camTreeNode);
                        }
                    }
                    siteTreeNode.Text = siteTreeNode.Text + " (" + nodeCount + ")";
                }
            }
        }

        /// <summary>
        /// Produces "ID-type" or "ID-type-parameter". For example, user "42" becomes "42-3", and
        /// every caller shown passes an empty parameter, so no third part is written.
        /// </summary>
        private string BuildNodeTag(string ID, NodeTypes noteType, string parameter)
        {
            if (parameter == "")
                return ID + TAG_SEPERATOR + ((int)noteType).ToString();
            else
                return ID + TAG_SEPERATOR + ((int)noteType).ToString() + TAG_SEPERATOR + parameter;
        }
        /// <summary>
        /// Resets to None and -1 first, so an empty ID part leaves ID at -1. The tag must have at
        /// least two parts, which every tag from BuildNodeTag has, and any third part is ignored.
        /// "42-3" parses to ID 42 and type User.
        /// </summary>
        private void GetNodeInfo(object tag, ref NodeInfo nodeInfo)
        {
            nodeInfo.NodeType = NodeTypes.None;
            nodeInfo.ID = -1;

            string[] tmpGroup = tag.ToString().Split(TAG_SEPERATOR.ToCharArray()[0]);

            if (tmpGroup[0] != "")
            {
                // Convert.ToInt32 needs the ID part to be an integer string, so group and user IDs
                // must be numeric.
                nodeInfo.ID = Convert.ToInt32(tmpGroup[0]);
            }

            if (tmpGroup[1] != "")
            {
                nodeInfo.NodeType = (NodeTypes)Convert.ToInt32(tmpGroup[1]);
            }
        }
        #endregion


        #region Event Listener

        /// <summary>
        /// One node of the TreeView is selected
        /// </summary>
        /// <param name="sender">TreeView</param>
        /// <param name="e">Information of mouse and tree node to be clicked</param>
        private void treeViewSiteSelection_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The tag is parsed only when a handler is attached.
            if (OnSingleSelectedEvent != null)
            {
                NodeInfo nodeInfo = new NodeInfo();
                GetNodeInfo(e.Node.Tag, ref nodeInfo);

                OnSingleSelectedEvent(this, nodeInfo);
            }
        }
        #endregion

        #region Get method
        public bool GetSelectedNodeInformation(ref NodeInfo nodeInfo)
        {
            // Returns false with type None and ID 0 when nothing is selected. When a node is
            // selected, GetNodeInfo replaces these values, so the root reports ID -1.
            nodeInfo.NodeType = NodeTypes.None;
            nodeInfo.ID = 0;

            if (treeViewSiteSelection.SelectedNode != null)
            {
                GetNodeInfo(treeViewSiteSelection.SelectedNode.Tag, ref nodeInfo);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get all the node list of the checked users
        /// </summary>
        /// <returns>The node list of the checked users</returns>
        public List<NodeInfo> GetSelectedNodeList()
        {
            // Walks exactly two levels, groups and then their users, so a checked group or root
            // node is not returned itself, only checked user nodes. Results follow the tree's
            // group order and then its user order.
            List<NodeInfo> nodeList = new List<NodeInfo>();
            if (ShowAllGroup)
            {
                // Reads Nodes[0], so the tree must have been built with the root.
                for (int groupIndex = 0; groupIndex < treeViewSiteSelection.Nodes[0].Nodes.Count; groupIndex++)
                {
                    for (int userIndex = 0; userIndex < treeViewSiteSelection.Nodes[0].Nodes[groupIndex].Nodes.Count; userIndex++)
                    {
                        if (treeViewSiteSelection.Nodes[0].Nodes[groupIndex].Nodes[userIndex].Checked == true)
                        {
                            NodeInfo nodeInfo = new NodeInfo();
                            GetNodeInfo(treeViewSiteSelection.Nodes[0].Nodes[groupIndex].Nodes[userIndex].Tag, ref nodeInfo);
                            nodeList.Add(nodeInfo);
                        }
                    }
                }
            }
            else
            {
                for (int groupIndex = 0; groupIndex < treeViewSiteSelection.Nodes.Count; groupIndex++)
                {
                    for (int userIndex = 0; userIndex < treeViewSiteSelection.Nodes[groupIndex].Nodes.Count; userIndex++)
                    {
                        if (treeViewSiteSelection.Nodes[groupIndex].Nodes[userIndex].Checked == true)
                        {
                            NodeInfo nodeInfo = new NodeInfo();
                            GetNodeInfo(treeViewSiteSelection.Nodes[groupIndex].Nodes[userIndex].Tag, ref nodeInfo);
                            nodeList.Add(nodeInfo);
                        }
                    }
                }
            }
            

            return nodeList;
        }

        #region Event Listener
        private void treeViewSiteSelection_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            // The tag is parsed only when a handler is attached, the same as for selection.
            if (OnDoubleClickedEvent != null)
            {
                NodeInfo nodeInfo = new NodeInfo();
                GetNodeInfo(e.Node.Tag, ref nodeInfo);
                OnDoubleClickedEvent(this, nodeInfo);
            }
        }
        #endregion
        #endregion

        #region Set method
        /// <summary>
        /// Selected the node on the list
        /// </summary>
        /// <param name="nodeInfo">The information of the node to be selected</param>
        public void SetSelectedNode(NodeInfo nodeInfo)
        {
            // The root is selected only when it is shown and the tree has nodes; for any other
            // type that matches no node, the selection stays as it was.
            if (nodeInfo.NodeType == NodeTypes.AllUserGroup)
            {
                if (m_showAllGroup)
                {
                    if (treeViewSiteSelection.Nodes.Count > 0)
                    {
                        treeViewSiteSelection.SelectedNode = treeViewSiteSelection.Nodes[0];
                    }
                }
            }
            else if (nodeInfo.NodeType == NodeTypes.UserGroup || nodeInfo.NodeType == NodeTypes.User)
            {
                //finding ALL groups
                if (m_showAllGroup)
                {
                    for (int siteCount = 0; siteCount < treeViewSiteSelection.Nodes[0].Nodes.Count; siteCount++)
                    {
                        //group level
                        if (nodeInfo.NodeType == NodeTypes.UserGroup)
                        {
                            // A group match returns at once, so the first group with that ID is
                            // selected.
                            if (CheckIsSameNode(treeViewSiteSelection.Nodes[0].Nodes[siteCount].Tag, nodeInfo) == true)
                            {
                                treeViewSiteSelection.SelectedNode = treeViewSiteSelection.Nodes[0].Nodes[siteCount];
                                return;
                            }
                        }
                        else
                        {
                            //user level
                            for (int camCount = 0; camCount < treeViewSiteSelection.Nodes[0].Nodes[siteCount].Nodes.Count; camCount++)
                            {
                                if (nodeInfo.NodeType == NodeTypes.User)
                                {
                                    // A break leaves only the user loop, so the scan goes on
                                    // through later groups, and a later node with the same user ID
                                    // would replace the selection.
                                    if (CheckIsSameNode(treeViewSiteSelection.Nodes[0].Nodes[siteCount].Nodes[camCount].Tag, nodeInfo) == true)
                                    {
                                        treeViewSiteSelection.SelectedNode = treeViewSiteSelection.Nodes[0].Nodes[siteCount].Nodes[camCount];
                                        break;
                                    }
                                }
                                else //task level
                                {
                                    for (int taskCount = 0; taskCount < treeViewSiteSelection.Nodes[0].Nodes[siteCount].Nodes[camCount].Nodes.Count; taskCount++)
                                    {
                                        if (CheckIsSameNode(treeViewSiteSelection.Nodes[0].Nodes[siteCount].Nodes[camCount].Nodes[taskCount].Tag, nodeInfo) == true)
                                        {
                                            treeViewSiteSelection.SelectedNode = treeViewSiteSelection.Nodes[0].Nodes[siteCount].Nodes[camCount].Nodes[taskCount];
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else //NOT finding ALL groups
                {
                    for (int siteCount = 0; siteCount < treeViewSiteSelection.Nodes.Count; siteCount++)
                    {
                        if (nodeInfo.NodeType == NodeTypes.UserGroup)
                        {
                            if (CheckIsSameNode(treeViewSiteSelection.Nodes[siteCount].Tag, nodeInfo) == true)
                            {
                                treeViewSiteSelection.SelectedNode = treeViewSiteSelection.Nodes[siteCount];
                                return;
                            }
                        }
                        else
                        {
                            for (int camCount = 0; camCount < treeViewSiteSelection.Nodes[siteCount].Nodes.Count; camCount++)
                            {
                                if (nodeInfo.NodeType == NodeTypes.User)
                                {
                                    if (CheckIsSameNode(treeViewSiteSelection.Nodes[siteCount].Nodes[camCount].Tag, nodeInfo) == true)
                                    {
                                        treeViewSiteSelection.SelectedNode = treeViewSiteSelection.Nodes[siteCount].Nodes[camCount];
                                        break;
                                    }
                                }
                                else
                                {
                                    for (int taskCount = 0; taskCount < treeViewSiteSelection.Nodes[siteCount].Nodes[camCount].Nodes.Count; taskCount++)
                                    {
                                        if (CheckIsSameNode(treeViewSiteSelection.Nodes[siteCount].Nodes[camCount].Nodes[taskCount].Tag, nodeInfo) == true)
                                        {
                                            treeViewSiteSelection.SelectedNode = treeViewSiteSelection.Nodes[siteCount].Nodes[camCount].Nodes[taskCount];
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
        /// Node types must match first. The root then matches whatever the ID, groups and users
        /// match by ID, and None never matches.
        /// </summary>
        private bool CheckIsSameNode(object tag, NodeInfo targetNodeInfo)
        {
            NodeInfo nodeInfo = new NodeInfo();

            GetNodeInfo(tag, ref nodeInfo);

            if (nodeInfo.NodeType == targetNodeInfo.NodeType)
            {
                if (nodeInfo.NodeType == NodeTypes.AllUserGroup)
                    return true;
                else if (nodeInfo.NodeType == NodeTypes.UserGroup)
                {
                    if (targetNodeInfo.ID == nodeInfo.ID)
                        return true;

                }
                else if (nodeInfo.NodeType == NodeTypes.User)
                {
                    if (targetNodeInfo.ID == nodeInfo.ID)
                        return true;

                }
            }

            return false;
        }
       
        public void SetImageBeforeText(Image img)
        {
            // A non-20x20 image is stretched to 20x20 by ImgResize, while a 20x20 image is stored
            // as the same reference. The argument must not be null, because its Size is read.
            if (img.Size != new Size(20, 20))
            {
                m_imageBeforeText = ImgResize(img, new Size(20, 20));
            }
            else
            {
                m_imageBeforeText = img;
            }
        }

        /// <summary>
        /// The list is stored, not copied, and DrawNode checks the IDs of user nodes against it, so
        /// later changes to the caller's list show on the next repaint. Null is allowed and turns
        /// the icons off.
        /// </summary>
        public void SetSiteToShowImageBeforeText(List<int> siteIdList)
        {
            m_siteIdListjToShowImageBeforeText = siteIdList;
        }

        /// <summary>
        /// Null means no icon, so DrawNode draws every node's text at its normal position.
        /// </summary>
        private Image m_imageBeforeText;
        private List<int> m_siteIdListjToShowImageBeforeText;
        #endregion

        #region Images resize
        public Image ImgResize(Image img, Size size)
        {
            // The image is stretched to the exact size without keeping its aspect ratio, so a
            // 32x16 image becomes 20x20. The caller owns the returned bitmap.
            int newWidth = size.Width;
            int newHeight = size.Height;

            Bitmap newImage = new Bitmap(newWidth, newHeight);

            Graphics g = Graphics.FromImage(newImage);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            //DrawImage(Image,X,Y,Width,Height)
            g.DrawImage(img, 0, 0, newWidth, newHeight);
            g.Dispose();

            return (newImage);
        }
        #endregion

        #region Draw node
        /// <summary>
        /// Runs for every node because the constructor set OwnerDrawText.
        /// </summary>
        private void treeViewSiteSelection_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            int imageSize = 0;

            int imageShiftForPlanograph = 0;

            Brush brush = new SolidBrush(Color.Black);

            bool isDrawBK = false;
            bool isMouseHovering = false;

            NodeInfo nodeInfo = new NodeInfo();

            GetNodeInfo(e.Node.Tag, ref nodeInfo);

            NodeTypes nodeType = nodeInfo.NodeType;


            // The icon takes 22 pixels, its 20-pixel width plus a gap. Only user nodes whose ID is
            // in the list get the shift, so for bounds at X 40 their text starts at X 62.
            if (m_imageBeforeText != null)
            {
                imageShiftForPlanograph = 22;

                if ((nodeType == NodeTypes.User) &&
                    (m_siteIdListjToShowImageBeforeText != null) &&
                    (m_siteIdListjToShowImageBeforeText.Contains(Convert.ToInt32(nodeInfo.ID))))
                {
                    imageSize += ((imageShiftForPlanograph));

                    // This flag marks that the icon is painted for this node.
                    isMouseHovering = true;
                }
            }


            // Nodes without the icon keep a shift of zero, so their text starts at the tree's own
            // text position.
            Point p = new Point(e.Bounds.Location.X + imageSize, e.Bounds.Location.Y);

            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                if (isMouseHovering == true)
                {
                    // The filled area is widened by the icon's 22 pixels, so the highlight covers
                    // both the icon and the shifted text.
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width + imageSize, e.Bounds.Height));
                    e.Graphics.DrawImage(m_imageBeforeText, e.Bounds.Location);
                }

                // Selected nodes get the outlined style from DrawOutlineText.
                if (isDrawBK == false)
                    DrawOutlineText(e.Graphics, e.Node.Text, e.Node.TreeView.Font, p, brush);
                else
                    e.Graphics.DrawString(e.Node.Text, e.Node.TreeView.Font, brush, p);
            }
            else
            {
                if (isMouseHovering == true)
                {
                    // Fills with the tree's background colour before drawing the icon, so the
                    // wider area is clean under the icon and the shifted text.
                    e.Graphics.FillRectangle(new SolidBrush(treeViewSiteSelection.BackColor), new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width + imageSize, e.Bounds.Height));
                    e.Graphics.DrawImage(m_imageBeforeText, e.Bounds.Location);
                }

                e.Graphics.DrawString(e.Node.Text, e.Node.TreeView.Font, brush, p);
            }
        }
        #endregion

        #region Other methods
        /// <summary>
        /// Builds a path of the text at 1.4 times the font size, 2 pixels lower. A copy is widened
        /// with a 5-pixel round-joined pen and filled yellow, then the original path is filled with
        /// the brush on top, which gives dark text with a yellow halo. An 8.25 size font is drawn
        /// at 11.55.
        /// </summary>
        private void DrawOutlineText(Graphics g, string text, Font font, Point p, Brush brush)
        {
            // This setting stays on the shared Graphics for the rest of the paint call.
            g.SmoothingMode = SmoothingMode.HighQuality;

            using (Pen outlinePen = new Pen(Color.Black, 5))
            {
                outlinePen.LineJoin = LineJoin.Round;
                using (GraphicsPath gp = new GraphicsPath())
                {
                    gp.AddString(text, font.FontFamily, (int)font.Style, (float)(font.Size * 1.4), new Point(p.X, p.Y + 2),
                        StringFormat.GenericTypographic);
                    using (GraphicsPath innerpath = (GraphicsPath)gp.Clone())
                    {
                        // The copy is widened so the unwidened original can still be filled as the
                        // inner text.
                        innerpath.Widen(outlinePen);
                        g.FillPath(Brushes.Yellow, innerpath);
                        g.FillPath(brush, gp);
                    }

                }
            }
        }
        #endregion


    }
}
