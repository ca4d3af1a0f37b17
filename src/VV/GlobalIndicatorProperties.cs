/*
 * Lets the user edit a copy of a group indicator's SensorObj and reports the result when the
 * dialog closes; the editable values are name, show-reference flag, size, enabled state, linked
 * site map and the set of alarm sites checked in an All/customer/site tree. The caller fills the
 * tree with PrintAllSites and supplies the site name/ID lists and map links before calling
 * SetGlobalIndicatorObj. That method copies fields into a working object, sets the controls and
 * only then attaches the change handlers, which update the working object and redraw the preview.
 * When a visible form closes, it compares the working object with the initial one and may offer to
 * save. It then raises OngIndicatorPropertyCloseEvent and, except on application exit or Windows
 * shutdown, cancels the close and hides the form so the instance can be reused.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CommonClass;
using GarraRex.Objects;

namespace VV
{
    public partial class GlobalIndicatorProperties : Form
    {
        #region Event
        /// <summary>
        /// delete is true after the Delete button; modifygIndicator is the saved working object, or
        /// the caller's original object when edits were discarded.
        /// </summary>
        public delegate void gIndicatorPropertyCloseEvent(object sender,bool delete,SensorObj modifygIndicator);
        public event gIndicatorPropertyCloseEvent OngIndicatorPropertyCloseEvent;
        #endregion

        #region Private Variable

        /// <summary>
        /// Parallel lists: the name at index i belongs to the ID at the same index, which is how
        /// GetSitID resolves a tree node's text.
        /// </summary>
        ArrayList m_SiteNameList = new ArrayList();
        ArrayList m_SiteIDList = new ArrayList();
        /// <summary>
        /// Holds SiteMapObj items, used to convert between a map's name and its mapID.
        /// </summary>
        ArrayList m_SiteMapLinkList = new ArrayList();

        /// <summary>
        /// Working copy that the change handlers edit; the caller's object is not touched until the
        /// form closes.
        /// </summary>
        private SensorObj m_gIndicator = new SensorObj();
       
        /// <summary>
        /// Reference to the caller's own object, kept for change detection and returned when edits
        /// are discarded.
        /// </summary>
        private SensorObj m_initialgIndicator = new SensorObj();

        /// <summary>
        /// Site IDs taken from the incoming object at load time; m_newAlarmList is rebuilt from the
        /// tree's checked site nodes by GetAlarmList.
        /// </summary>
        private ArrayList m_alarmList = new ArrayList();
        private ArrayList m_newAlarmList = new ArrayList();

        /// <summary>
        /// While true, closing the form asks whether to save; OK and Cancel clear it so their own
        /// close skips the prompt.
        /// </summary>
        private bool m_isRequest = true;
        private bool m_isDelete;
        private object m_lockTreeViewAfterCheck = new object();

        #endregion


        #region Constructor
        public GlobalIndicatorProperties()
        {
            InitializeComponent();
            // Runs before any handler is attached, so it does not alter a working object.
            enableComboBox.SelectedIndex = 0;
            // Must be set before PrintAllSites, whose Sort call uses this comparer.
            this.treeView1.TreeViewNodeSorter = new CommonClass.SiteTreeViewManager.NodeSorter();

            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }
        #endregion

        #region Public method
        /// <summary>
        /// Any size other than 32 shows as "Large"; sizeComboBox_SelectedIndexChanged maps back
        /// only to 32 or 64, so a size of 48 would become 64 if the selection changes.
        /// </summary>
        private void SetSize(int size)
        {
            if (size == 32)
            {
                sizeComboBox.SelectedIndex = 0;
            }
            else
            {
                sizeComboBox.SelectedIndex = 1;
            }
        }

        private void SetEnable(bool enable)
        {
            if (enable)
            {
                enableComboBox.SelectedIndex = 0;
            }
            else
            {
                enableComboBox.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Requires the tree to be filled first, because SetAlarmList indexes Nodes[0]. Each call
        /// attaches the handlers once, and they are detached only in Properties_FormClosing, so
        /// every call should be paired with a close.
        /// </summary>
        public void SetGlobalIndicatorObj(SensorObj gIndicator)
        {
            m_initialgIndicator = new SensorObj();
            m_gIndicator = new SensorObj();
            m_alarmList = new ArrayList();
            m_newAlarmList = new ArrayList();
            m_isRequest = true;
            m_isDelete = false;

            // Other fields are copied one by one below, so edits to m_gIndicator do not reach the
            // caller's object.
            m_initialgIndicator = gIndicator;
            // Copied element by element so the original list survives edits to the tree and can be
            // compared later.
            foreach (int siteID in gIndicator.alarmList)
            {
                m_alarmList.Add(siteID);
            }

            m_gIndicator.siteShortFont = gIndicator.siteShortFont;
            m_gIndicator.active = gIndicator.active;
            m_gIndicator.siteID = gIndicator.siteID;
            m_gIndicator.imageID = gIndicator.imageID;
            m_gIndicator.size = gIndicator.size;

            nameTextBox.Text = gIndicator.name;
            m_gIndicator.name = gIndicator.name;

            defaultNameCheckBox.Checked = gIndicator.showReference;
            m_gIndicator.showReference = gIndicator.showReference;

         
            // SetLink matches the numeric siteID against each map's mapID; if nothing matches, the
            // combo keeps the selection made by SetSiteMapLinkList.
            SetLink(m_gIndicator.siteID.ToString());

            SetEnable(gIndicator.active);
            SetSize(gIndicator.size);
            SetAlarmList();

            // The handlers are attached only after the controls are filled, so the assignments
            // above do not write back into m_gIndicator or redraw.
            enableComboBox.SelectedIndexChanged += new EventHandler(comboBox_enable_SelectedIndexChanged);
            sizeComboBox.SelectedIndexChanged += new EventHandler(sizeComboBox_SelectedIndexChanged);
            // Every keystroke in the name box copies the text into the working object and redraws
            // the preview.
            nameTextBox.TextChanged += new EventHandler(camNameComboBox_MouseLeave);
            linkComboBox.SelectedIndexChanged += new EventHandler(comboBox_Link_SelectedIndexChanged);
            treeView1.AfterCheck += new TreeViewEventHandler(treeView1_AfterCheck);

            DrawImage();
        }
        #endregion

        #region Event: Properties
        private void Properties_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Visible)
            {
                // The prompt appears only if closing was not started by OK or Cancel and something
                // differs from the initial object.
                if (m_isRequest && CheckEditOrNot())
                {
                    DialogResult result = MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Would you like to save the changes?"), LangTranslationLib.LangTranslator.Translate("Group Indicator Properties"), MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        // A failed validation cancels the close and returns before the handlers
                        // are detached, so the form stays open and fully wired.
                        if (!SaveBeforeClose())
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        // Reverting points the working object at the caller's object and restores
                        // its alarm list to the copy taken at load.
                        m_gIndicator = m_initialgIndicator;
                        m_gIndicator.alarmList = m_alarmList;
                    }
                }

                else if (e.CloseReason == CloseReason.UserClosing)
                {
                    // With nothing to save, a user close (for example the title-bar button) also
                    // reports the caller's unchanged object.
                    m_gIndicator = m_initialgIndicator;
                    m_gIndicator.alarmList = m_alarmList;
                }

                if (OngIndicatorPropertyCloseEvent != null)
                {
                    OngIndicatorPropertyCloseEvent(this, m_isDelete, m_gIndicator);
                }
            }
            // The form is hidden instead of closed for every reason except application exit and
            // Windows shutdown, so the same instance can be shown again.
            e.Cancel = e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown;

            // Removal with a fresh delegate works because delegates compare equal by target and
            // method.
            enableComboBox.SelectedIndexChanged -= new EventHandler(comboBox_enable_SelectedIndexChanged);
            sizeComboBox.SelectedIndexChanged -= new EventHandler(sizeComboBox_SelectedIndexChanged);
            nameTextBox.TextChanged -= new EventHandler(camNameComboBox_MouseLeave);
            linkComboBox.SelectedIndexChanged -= new EventHandler(comboBox_Link_SelectedIndexChanged);
            treeView1.AfterCheck -= new TreeViewEventHandler(treeView1_AfterCheck);

            treeView1.Nodes[0].Collapse();
            this.Visible = false;
        }

        private void comboBox_enable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The current active flag guards each branch, so reselecting the same value does not
            // shift imageID twice. For example, imageID 0 while active becomes 1 when disabled and
            // returns to 0 when re-enabled, matching the image list's order of keys.
            if (enableComboBox.SelectedIndex == 0 && !m_gIndicator.active)
            {
                m_gIndicator.active = true;
                m_gIndicator.imageID = m_gIndicator.imageID - 1;
                DrawImage();
            }
            else if (m_gIndicator.active && enableComboBox.SelectedIndex == 1)
            {
                m_gIndicator.active = false;
                m_gIndicator.imageID = m_gIndicator.imageID + 1;
                DrawImage();
            }
        }

        private void sizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 ("Small") gives 32 pixels and index 1 ("Large") gives 64; DrawImage uses
            // this as the square's side.
            if (sizeComboBox.SelectedIndex == 0)
                m_gIndicator.size = 32;
            else
                m_gIndicator.size = 64;
            DrawImage();
        }

        private void okBTN_Click(object sender, EventArgs e)
        {
            // DialogResult is set only after validation succeeds, and m_isRequest is cleared first
            // so FormClosing reports the saved object without asking again.
            if (SaveBeforeClose())
            {
                m_isRequest = false;
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Checks run in order: an empty name needs confirmation unless the reference code will be
        /// shown, at least one site must be checked, and a map link must be selected. The name,
        /// siteID and alarm list are written only after all checks pass.
        /// </summary>
        private bool SaveBeforeClose()
        {
            if (this.nameTextBox.Text == string.Empty && !defaultNameCheckBox.Checked)
            {
                if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Component has empty name, do you want to continue?"), LangTranslationLib.LangTranslator.Translate("Properties Form"), MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                {
                    return false;
                }
            }

            m_gIndicator.active = (enableComboBox.SelectedIndex == 0);

            GetAlarmList();
            if (m_newAlarmList.Count < 1)
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please select a site!"));
                return false;
            }

            if (linkComboBox.SelectedItem == null)
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please select a link!"));
                return false;
            }


            m_gIndicator.name = nameTextBox.Text;
            // Yields 0 when the selected text matches no map name.
            m_gIndicator.siteID = ConvertMapNameToMapID(linkComboBox.Text);

            m_gIndicator.alarmList = m_newAlarmList;

            return true;
        }

        private void cancelBTN_Click(object sender, EventArgs e)
        {
            // Pointing m_gIndicator at the initial object discards all edits; setting DialogResult
            // then closes the form, and FormClosing reports that object.
            m_isRequest = false;
            m_gIndicator = m_initialgIndicator;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Refresh clears the box first, then the icon and caption are painted straight onto it
        /// with CreateGraphics. The drawing is not kept, which is why Properties_Shown draws again.
        /// For size 64 the icon fills the rectangle (0,15,64,64) below the caption at y=0; with
        /// showReference set, the caption becomes the name followed by the trimmed siteShortFont in
        /// brackets.
        /// </summary>
        private void DrawImage()
        {
            System.Drawing.Image image;
            string name = string.Empty;
            previewPictureBox.Refresh();
            System.Drawing.Graphics graphics = previewPictureBox.CreateGraphics();
            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(0, 15, m_gIndicator.size, m_gIndicator.size);

            // imageID must be a valid index into the two-image list.
            image = imageList_globalIndicator.Images[m_gIndicator.imageID];

            graphics.DrawImage(image, rectangle);

            Font font = new Font(FontFamily.GenericSerif, 10f);
            Brush brush = new SolidBrush(Color.Black);

            name = m_gIndicator.name;
            if (m_gIndicator.showReference)
            {
                name = name + "(" + m_gIndicator.siteShortFont.Trim() + ")";
            }
            graphics.DrawString(name, font, brush, 0, 0);
            graphics.Dispose();
        }

        private void camNameComboBox_MouseLeave(object sender, EventArgs e)
        {
            m_gIndicator.name = nameTextBox.Text;
            DrawImage();
        }

        private void Properties_Shown(object sender, EventArgs e)
        {
            DrawImage();
        }

        private void deleteBTN_Click(object sender, EventArgs e)
        {
            // Delete works like Cancel but sets the flag, so the close event reports delete=true
            // with the caller's unchanged object.
            m_isDelete = true;
            this.cancelBTN_Click(sender, e);
        }

        private void nameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter goes through the same validation and close path as the OK button.
            if (e.KeyChar.Equals((char)Keys.Return))
            {
                this.okBTN_Click(this, null);
            }
        }

        private void defaultNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_gIndicator.showReference = defaultNameCheckBox.Checked;
            DrawImage();
        }

        /// <summary>
        /// Compares fields one by one and stops at the first difference. It then rebuilds
        /// m_newAlarmList from the tree and compares the two lists as sets: old {3,5} and new {5,3}
        /// count as unchanged, while new {3,7} counts as changed.
        /// </summary>
        private bool CheckEditOrNot()
        {
            if(this.m_gIndicator.name != m_initialgIndicator.name)
            {
                return true;
            }

            if (m_gIndicator.active != m_initialgIndicator.active)
            {
                return true;
            }

            if (m_initialgIndicator.imageID != m_gIndicator.imageID)
            {
                return true;
            }

            if (m_gIndicator.showReference != m_initialgIndicator.showReference)
            {
                return true;
            }

            if (m_initialgIndicator.size != m_gIndicator.size)
            {
                return true;
            }

            if (m_initialgIndicator.siteID != m_gIndicator.siteID)
            {
                return true;
            }

            this.GetAlarmList();
            if (m_alarmList.Count != m_newAlarmList.Count)
            {
                return true;
            }
            foreach (object siteID in m_newAlarmList)
            {
                if (!m_alarmList.Contains(siteID))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Event Camera Site Tree
        /// <summary>
        /// The tree has three levels: root, then customers, then sites. Site nodes whose ID is in
        /// m_alarmList are checked, and customers that contain one are expanded. Customer and root
        /// checks are then recomputed from the bottom up. The AfterCheck handler is not attached
        /// here, so these assignments do not cascade.
        /// </summary>
        private void SetAlarmList()
        {
            treeView1.Nodes[0].Checked = false;
            foreach (TreeNode node in treeView1.Nodes[0].Nodes)
            {
                
                node.Checked = false;
                foreach (TreeNode siteNode in node.Nodes)
                {
                    
                    int sitID = GetSitID(siteNode.Text);
                    if (m_alarmList.Contains(sitID))
                    {
                        siteNode.Checked = true;
                        node.Expand();
                    }
                    else
                    {
                        siteNode.Checked = false;
                    }
                }
                ResetParaentNode(node);
            }
            ResetParaentNode(treeView1.Nodes[0]);
            this.treeView1.Nodes[0].Expand(); 

            Console.WriteLine("set alarm list count: {0}", m_alarmList.Count);
        }

        /// <summary>
        /// Only site-level nodes count; the checks on customers and the root are ignored. Site
        /// names unknown to GetSitID add ID 0.
        /// </summary>
        private void GetAlarmList()
        {
            m_newAlarmList.Clear();
            foreach (TreeNode node in treeView1.Nodes[0].Nodes)
            {
                foreach (TreeNode siteNode in node.Nodes)
                {
                    int siteID = GetSitID(siteNode.Text);
                    if (siteNode.Checked)
                    {
                        m_newAlarmList.Add(siteID);
                    }
                }
            }
            Console.WriteLine("get alarm list {0}",m_newAlarmList.Count);
        }

        /// <summary>
        /// Check changes made in code arrive as TreeViewAction.Unknown and are skipped, so the
        /// cascading assignments below do not recurse. For example, if a customer has sites A and B
        /// and A is already checked, checking B checks the customer, and the root too if every
        /// customer is checked.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            lock (m_lockTreeViewAfterCheck)
            {
                TreeNode node = e.Node;
                Console.WriteLine("node {0} check{1}", e.Node.Name, e.Node.Checked);
                if (e.Action != TreeViewAction.Unknown)
                {
                    // Every node built by PrintAllSites carries one of the tags "All", "Customer"
                    // or "Site" that these branches test.
                    if (e.Node.Tag.Equals("All"))
                    {
                        foreach (TreeNode n in node.Nodes)
                        {
                            n.Checked = e.Node.Checked;
                            ResetTreeViewCheckBox(n, node.Checked);
                        }
                    }
                    else if (e.Node.Tag.Equals("Customer"))
                    {
                        ResetTreeViewCheckBox(node, node.Checked);
                        if (!node.Checked)
                        {
                            // Unchecking a customer means not all customers are checked, so the
                            // root is cleared.
                            node.Parent.Checked = false;
                        }
                        else
                        {
                            ResetParaentNode(node.Parent);
                        }
                    }
                    else if (e.Node.Tag.Equals("Site") && !node.Checked)
                    {
                        node.Parent.Checked = false;
                        if (this.treeView1.Nodes[0].Checked)
                        {
                            this.treeView1.Nodes[0].Checked = false;
                        }
                    }
                    else if (e.Node.Tag.Equals("Site") && node.Checked)
                    {
                        
                        ResetParaentNode(node.Parent);
                        ResetParaentNode(treeView1.Nodes[0]);
                      
                    }
                }
            }
        }
        /// <summary>
        /// A parent becomes checked only if every direct child is checked; a node with no children
        /// is left unchanged. For example, three children with one unchecked give false. The parent
        /// is assigned only when its state differs, which avoids needless AfterCheck events.
        /// </summary>
        private void ResetParaentNode(TreeNode parentnode)
        {
            if (parentnode.Nodes.Count == 0)
                return;

            bool isCheck = true;
            foreach (TreeNode childNode in parentnode.Nodes)
            {
                if (!childNode.Checked)
                {
                    isCheck = false;
                    break;
                }
            }
            if (isCheck != parentnode.Checked)
            {
                parentnode.Checked = isCheck;
            }
        }
        /// <summary>
        /// Sets only the direct children, one level deep.
        /// </summary>
        private void ResetTreeViewCheckBox(TreeNode node, bool check)
        {
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode childNode in node.Nodes)
                {
                    if (childNode.Checked != check)
                    {
                        childNode.Checked = check;
                    }
                }
            }
        }

        /// <summary>
        /// company_names and customer_ids are matched by index; a site joins the customer whose ID
        /// equals its CustomerID. Site nodes keep the SiteID in Name and the display name in Text,
        /// and GetSitID later resolves the ID from that Text. Nothing is added when company_names
        /// is null.
        /// </summary>
        public void PrintAllSites(GarraRex.Objects.SiteObj[] siteobj, ArrayList customer_ids, ArrayList company_names)
        {
            if (company_names != null)
            {
                #region All
                TreeNode allSitesNode = new TreeNode("All Sites");
                allSitesNode.Tag = "All";

                for (short j = 0; j < company_names.Count; j++)
                {
                    #region Company/Customer
                    TreeNode customerNode = new TreeNode((string)company_names[j]);
                    customerNode.Name = (string)customer_ids[j];
                    customerNode.Tag = "Customer";
                    for (short i = 0; i < siteobj.Length; i++)
                    {
                        if (siteobj[i].CustomerID.Equals(customerNode.Name))
                        {
                            #region Site
                            TreeNode siteNode = new TreeNode(siteobj[i].Name);

                            siteNode.Name = siteobj[i].SiteID;
                            siteNode.Tag = "Site";
                            customerNode.Nodes.Add(siteNode);
                            #endregion
                        }
                    }
                    allSitesNode.Nodes.Add(customerNode);
                    ResetParaentNode(customerNode);
                    #endregion
                }

                ResetParaentNode(allSitesNode);
                #endregion

                // The root added here is the Nodes[0] that the other methods use.
                treeView1.Nodes.Add(allSitesNode);
                this.treeView1.Sort();
                this.treeView1.ExpandAll();

            }
        }

        /// <summary>
        /// The ID list must hold boxed ints in the same order as the names, because GetSitID casts
        /// each entry to int.
        /// </summary>
        public void SetSiteNameList(System.Collections.ArrayList nameList, System.Collections.ArrayList idList)
        {
            m_SiteNameList = nameList;
            m_SiteIDList = idList;
        }

        /// <summary>
        /// Linear search by trimmed name; the first match wins and 0 is returned when none matches.
        /// </summary>
        private int GetSitID(string name) 
        {
            for(int i = 0; i < m_SiteNameList.Count; i++)
            {
                string siteName = (string)m_SiteNameList[i];
                if (siteName.Trim().Equals(name.Trim()))
                {
                    return (int)m_SiteIDList[i];
                }
            }
            return 0;
        }
        #endregion

        #region Site map
        /// <summary>
        /// The combo is sorted, so its item order can differ from the list order. Selecting index 0
        /// picks the alphabetically first map as a default.
        /// </summary>
        public void SetSiteMapLinkList(System.Collections.ArrayList list)
        {
            m_SiteMapLinkList = list;
            this.linkComboBox.Items.Clear();
            foreach (SiteMapObj so in list)
            {
                linkComboBox.Items.Add(so.name);
            }

            if (linkComboBox.Items.Count > 0)
            {
                linkComboBox.SelectedIndex = 0;
            }   
        }

        /// <summary>
        /// Finds the map whose mapID equals the given ID, then selects the combo item with that
        /// map's name. If no map or item matches, the current selection stays.
        /// </summary>
        private void SetLink(string link)
        {
            if (link == string.Empty)
            {
                linkComboBox.SelectedIndex = 0;
                m_gIndicator.siteID = ConvertMapNameToMapID(linkComboBox.Text);
            }
            else
            {
                for(int i = 0; i < m_SiteMapLinkList.Count; i++)
                {
                    SiteMapObj so = (SiteMapObj)m_SiteMapLinkList[i];
                    if (Convert.ToInt32(so.mapID) == Convert.ToInt32(link))
                    {
                        for (int j = 0; j < linkComboBox.Items.Count; j++)
                        {
                            if (linkComboBox.Items[j].ToString() == so.name)
                            {
                                linkComboBox.SelectedItem = linkComboBox.Items[j];
                                Console.WriteLine("set site map id {0}", linkComboBox.Text);
                                return;
                            }
                        }
                        break;
                    }
                }
            }
        }
        private void comboBox_Link_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps siteID in step with the chosen map name so that the save check sees the
            // change.
            m_gIndicator.siteID = ConvertMapNameToMapID(linkComboBox.Text);
            DrawImage();
        }
        #endregion

        #region Convert Method
        /// <summary>
        /// An ID of -1 yields an empty name, as does an ID that matches no map.
        /// </summary>
        private string ConvertMapIDToMapName(string id)
        {
            if (Convert.ToInt32(id) != -1)
            {
                foreach(SiteMapObj so in m_SiteMapLinkList)
                {
                    if (Convert.ToInt32(so.mapID) == Convert.ToInt32(id))
                    {
                        return so.name;
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Names are compared without trailing whitespace; the first match wins and 0 is returned
        /// when none matches.
        /// </summary>
        private int ConvertMapNameToMapID(string name)
        {
            foreach (SiteMapObj so in m_SiteMapLinkList)
            {
                if (so.name.TrimEnd().Equals(name.TrimEnd()))
                {
                    return Convert.ToInt32(so.mapID);
                }
            }
            return 0;
        }
        #endregion  


    }
}
