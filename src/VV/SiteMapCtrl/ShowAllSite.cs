/*
 * Lets the user pick a site, either from a flat list of short forms or from a tree of customer and
 * NXR groups holding sites, and reports each pick by raising OnSelectSiteEvent with the site ID.
 * SetSiteIDSiteNameList must be called before SetListView, because list items are built by
 * matching short forms against those stored lists; SetTreeView fills the tree on its own. When the
 * user closes the window it is hidden rather than closed, so the same instance can be shown again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LangTranslationLib;
using GarraRex.Objects;
using VV.SiteMapCtrl;


namespace VV.SiteMapCtrl
{
    public partial class ShowAllSite : Form
    {
        /// <summary>
        /// Parallel lists: the name at index i belongs to the ID at index i. SetListView unboxes
        /// the IDs as int.
        /// </summary>
        ArrayList m_SiteIDList = new ArrayList();
        ArrayList m_siteNameList = new ArrayList();
        public event SelectSiteEvent OnSelectSiteEvent;
       
        public delegate void SelectSiteEvent(object sender,int siteID);
        
        public ShowAllSite()
        {
            InitializeComponent();
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }
        /// <summary>
        /// not to close 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowAllSite_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes are turned into a hide; other close reasons go ahead
            // normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Visible = false;
            }
        }
        /// <summary>
        /// For setting Site ID and Site Name
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        public void SetSiteIDSiteNameList(ArrayList id, ArrayList name)
        {
             // The caller's lists are kept by reference, so later changes to them appear in the
             // next SetListView.
             m_siteNameList = name;
             m_SiteIDList = id;
        }

        /// <summary>
        /// Builds one root per customer (Name = customer ID, Tag "customer"), then one per NXR
        /// (Name = its name, Tag = the NXR). Each site goes under the first matching root and is
        /// labelled with its numeric ID, e.g. "Lobby" with ID "7" becomes "Lobby (S7)". Sites with
        /// no match are left out. Existing nodes are not cleared, so each call adds to the tree.
        /// </summary>
        public void SetTreeView(SiteObj[] siteObj, ArrayList customerID, ArrayList customerName, NXR[] nxrList)
        {
            List<TreeNode> customerNodeList = new List<TreeNode>();
            for (int i = 0; i < customerName.Count; i++)
            {
                TreeNode customerNode = new TreeNode((string)customerName[i]);
                customerNode.Name = (string)customerID[i];
                customerNode.Tag = "customer"; // only for differring sites and customer in node
                customerNodeList.Add(customerNode);
            }

            if (nxrList != null)
            {
                for (int i = 0; i < nxrList.Length; i++)
                {
                    TreeNode customerNode = new TreeNode(nxrList[i].name);
                    customerNode.Name = nxrList[i].name;
                    customerNode.Tag = nxrList[i];
                    customerNodeList.Add(customerNode);
                }
            }

            for (int i = 0; i < siteObj.Length; i++)
            {
                for (int j = 0; j < customerNodeList.Count; j++)
                {
                    // sureREC sites match only NXR roots, by comparing the NXR ID with the site's
                    // CustomerID as integers. All other sites match any root whose Name equals the
                    // CustomerID string.
                    if (siteObj[i].siteType == SiteType.sureREC)
                    {
                        if (customerNodeList[j].Tag == null || !(customerNodeList[j].Tag is NXR))
                            continue ;
                        if (Convert.ToInt32(siteObj[i].CustomerID) != Convert.ToInt32(((NXR)customerNodeList[j].Tag).ID))
                            continue;

                        TreeNode node = new TreeNode(siteObj[i].Name + " (S" + Convert.ToInt32(siteObj[i].SiteID) + ")");
                        node.Tag = "Site";
                        node.Name = siteObj[i].SiteID;
                        customerNodeList[j].Nodes.Add(node);
                        break;
                    }
                    else if (siteObj[i].CustomerID == customerNodeList[j].Name)
                    {
                        TreeNode node = new TreeNode(siteObj[i].Name + " (S" + Convert.ToInt32(siteObj[i].SiteID) + ")");
                        node.Tag = "Site";
                        node.Name = siteObj[i].SiteID;
                        customerNodeList[j].Nodes.Add(node);
                        break;
                    }
                }
            }
            // BeginUpdate and EndUpdate stop the tree from redrawing after every added root.
            siteListTreeView.BeginUpdate();
            for (int i = 0; i < customerNodeList.Count; i++)
            {
                siteListTreeView.Nodes.Add(customerNodeList[i]);
            }
            siteListTreeView.EndUpdate();
        }

        public void SetListView(ArrayList m_SiteShortFormList)
        {
            //Read site ShortForm
            shortFormListView.Items.Clear();
            // Each short form becomes "shortForm: name" with the site ID in Tag, e.g. "LB" for ID
            // 7 named "Lobby" gives "LB: Lobby". Short forms whose ID is not in m_SiteIDList are
            // skipped.
            foreach (SiteMapEditor.SiteShortForm siteSF in m_SiteShortFormList)
            {
                for (int i = 0; i < m_SiteIDList.Count; i++)
                {
                    if ((int)m_SiteIDList[i] == siteSF.site_ID)
                    {
                        string item = siteSF.shortForm + ": " + (string)m_siteNameList[i];
                        ListViewItem itemNew = new ListViewItem(item);
                        itemNew.Tag = siteSF.site_ID;
                        shortFormListView.Items.Add(itemNew);
                        break;
                    }
                    
                }
            }
        }

        private void siteListTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only nodes tagged "Site" react. The event fires only if a handler is attached and
            // the node has a parent, which every site node built by SetTreeView has.
            if (siteListTreeView.SelectedNode.Tag.ToString() == "Site")
            {
                if (OnSelectSiteEvent != null)
                {
                    if (siteListTreeView.SelectedNode.Parent != null)
                    {
                        OnSelectSiteEvent(this, Convert.ToInt32(siteListTreeView.SelectedNode.Name));
                    }
                }
                // TreeNode.ToString returns "TreeNode: " followed by the text. Dropping nine
                // characters leaves the text with a leading space, e.g. " Lobby (S7)".
                string name = siteListTreeView.SelectedNode.ToString().Substring(9);
                selectedSiteTtextBox.Text = name;
            }
        }

        public void SetLableText(string name)
        {
            selectedSiteTtextBox.Text = name;
        }

        private void siteListTreeView_DoubleClick(object sender, EventArgs e)
        {
            if (siteListTreeView.SelectedNode.Tag.ToString() == "Site")
            {
                if (OnSelectSiteEvent != null)
                {
                    if (siteListTreeView.SelectedNode.Parent != null)
                    {
                        OnSelectSiteEvent(this, Convert.ToInt32(siteListTreeView.SelectedNode.Name));
                    }
                }
                // The form hides after a site double-click even when no handler is attached.
                this.Visible = false;
            }
        }

        private void shortFormListView_Click(object sender, EventArgs e)
        {
            if (shortFormListView.SelectedItems[0] != null)
            {
                // The text after the first colon is shown, e.g. " Lobby" from "LB: Lobby". The ID
                // comes from Tag, not from the text.
                string[] item = shortFormListView.SelectedItems[0].Text.Split(':');
                selectedSiteTtextBox.Text = item[1];
                if (OnSelectSiteEvent != null)
                {
                    OnSelectSiteEvent(this, Convert.ToInt32(shortFormListView.SelectedItems[0].Tag));
                }
            }
        }

        private void ShowAllSite_Shown(object sender, EventArgs e)
        {
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        public void SetLocation(System.Drawing.Point ownerLocation, System.Drawing.Size ownerSize)
        {

            // Manual placement is needed, or the designer's CenterParent setting would override
            // Location. For example, with the owner at (100, 50) and size 800×600, and this form
            // 533 wide, X = 100 + 267/2 = 233 using integer division.
            StartPosition = FormStartPosition.Manual;
            Location = new Point(ownerLocation.X + (ownerSize.Width - Width) / 2,
                                          ownerLocation.Y + (ownerSize.Height - Height) / 2);
        }
           
    }
}
