/*
 * Runs a dialog where the rights of each user group to monitor site maps are viewed and edited.
 * The constructor asks the client for sites, site maps and groups. The group reply fills the group
 * list and the full map list, and selecting a group asks for that group's rights. The rights reply
 * fills the left list and m_originalList. The move buttons shift rows between the left list and
 * the list of all maps, and Apply compares the left list with m_originalList to send one update or
 * delete call per changed pair before asking for the rights again. Changing group or pressing
 * Close offers to save pending moves first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GarraRex.Objects;
using MelveTix;

namespace VV.SiteMapCtrl
{
    /// <summary>
    /// mainLSV lists the groups, leftLSV the maps the selected group may monitor, and rightLSV
    /// every known map. The state shared between the asynchronous replies lives in the fields
    /// below, so the handlers depend on the order in which the replies arrive.
    /// </summary>
    public class Access_Rights_Settings : Form
    {
        /// <summary>
        /// Rights last reported by the server for the selected group. Apply diffs against this
        /// list.
        /// </summary>
        private ArrayList m_originalList = new ArrayList();
        /// <summary>
        /// Rebuilt by Apply on each call from the rows the left list shows at that moment, then
        /// compared with m_originalList in both directions.
        /// </summary>
        private ArrayList m_changedList = new ArrayList();
        /// <summary>
        /// Group whose rights the left list currently holds.
        /// </summary>
        private string m_currentGroupID;
        /// <summary>
        /// The dialog does all its server work through the client passed in, and keeps that client
        /// for the life of the form.
        /// </summary>
        public Access_Rights_Settings(IC.VVInfoClient ic)
        {
            // Runs first so the list views and buttons exist before they are cleared, hooked up or
            // disabled below.
            InitializeComponent();
            m_ic = ic;

            // Starts all three lists empty, so nothing shows until the replies arrive.
            mainLSV.Items.Clear();
            leftLSV.Items.Clear();
            rightLSV.Items.Clear();

            // Each of these three handlers removes itself after its first reply, so the site, map
            // and group lists load only once.
            m_ic.OnSiteReceivedEvent += new IC.VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            ReceivedSiteDel receiveDel = new ReceivedSiteDel(m_ic_OnSiteReceivedEvent);
            m_ic.GetSite(receiveDel);

            m_ic.OnSiteMapReceivedEvent += new IC.VVInfoClient.SiteMapReceivedEvent(m_ic_OnSiteMapReceivedEvent);
            m_ic.reqSiteMap();

            m_ic.OnGroupReceivedEvent += new IC.VVInfoClient.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent);
            GroupReceiveDel del = new GroupReceiveDel(m_ic_OnGroupReceivedEvent);
            m_ic.GetGroup(del);

            // The rights handler is attached without a request here. Rights are asked for only
            // once a group is known, from the group reply or a group selection.
            m_ic.OnSiteMapAccessCtrlReceivedEvent += new IC.VVInfoClient.SiteMapAccessCtrlReceivedEvent(m_ic_OnSiteMapAccessCtrlReceivedEvent);

            addlist = new List<SiteGroupStruct>();
            removelist = new List<SiteGroupStruct>();


            // The Apply button stays disabled until a move button is used. Close treats an enabled
            // Apply button as a sign of unsaved changes.
            applyBTN.Enabled = false;

            // Translation runs last, so it also covers the control texts set by
            // InitializeComponent.
            Text = LangTranslationLib.LangTranslator.Translate(Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        private void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteobj)
        {
            m_ic.OnSiteReceivedEvent -= new IC.VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            // Kept for ConvertSiteIDToSiteName, which the map list's selection handler uses to
            // show the site name.
            m_siteObj = siteobj;
        }

        private void m_ic_OnSiteMapReceivedEvent(object sender, SiteMapObj[] db)
        {
            // Stored before anything else, because the group reply and the rights reply both read
            // this array.
            m_siteMapobj = db;
            m_ic.OnSiteMapReceivedEvent -= new IC.VVInfoClient.SiteMapReceivedEvent(m_ic_OnSiteMapReceivedEvent);
        }

        private void m_ic_OnGroupReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id)
        {
            m_ic.OnGroupReceivedEvent -= new IC.VVInfoClient.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent);

            // Kept as parallel arrays, and used again when rows are built and when group ids in a
            // rights reply are looked up.
            this.group_ids = group_ids;
            this.group_names = group_names;

            // Setting this fires byGrpRBN_CheckedChanged, which fills the lists and needs
            // m_siteMapobj to be set already. group_ids must hold at least one entry.
            byGrpRBN.Checked = true;

            // The first group's rights are also asked for here directly, in addition to the
            // request made when the first row was selected.
            m_ic.GetSiteMapAccessCtrlByGroupID(group_ids[0]);
        }


        /// <summary>
        /// One access right, a site map and a group. The default value equality over both string
        /// fields is what Contains relies on in the lists.
        /// </summary>
        public struct SiteGroupStruct
        {
            public string site_id;
            public string group_id;
        }
        /// <summary>
        /// In group mode this rebuilds all three lists. Groups go in the main list, nothing goes in
        /// the left list until the rights reply arrives, and every map goes in the right list.
        /// </summary>
        private void byGrpRBN_CheckedChanged(object sender, EventArgs e)
        {
            if (byGrpRBN.Checked)
            {
                // Columns are cleared as well as items, so running this again does not add a
                // second column header.
                mainLSV.Columns.Clear();
                leftLSV.Columns.Clear();
                rightLSV.Columns.Clear();

                mainLSV.Items.Clear();
                leftLSV.Items.Clear();
                rightLSV.Items.Clear();

                mainLSV.Columns.Add(LangTranslationLib.LangTranslator.Translate("Group"), 150);
                leftLSV.Columns.Add(LangTranslationLib.LangTranslator.Translate("siteMAP"), 150);
                rightLSV.Columns.Add(LangTranslationLib.LangTranslator.Translate("siteMAP"), 150);

                mainlabel.Text = LangTranslationLib.LangTranslator.Translate("Group");
                monitorlabel.Text = LangTranslationLib.LangTranslator.Translate("siteMAP allowed to monitor");
                alllabel.Text = LangTranslationLib.LangTranslator.Translate("All siteMAP");


                // group_names is indexed in step with group_ids. Each row keeps its id in Name,
                // which the rights requests use.
                for (short i = 0; i < group_ids.Length; i++)
                {
                    ListViewItem item = new ListViewItem(group_names[i]);
                    item.Name = group_ids[i];
                    this.mainLSV.Items.Add(item);
                }
                // Selecting the first group fires the selection handlers, which request that
                // group's rights.
                this.mainLSV.Items[0].Selected = true;

                for (short i = 0; i < m_siteMapobj.Length; i++)
                {
                    // Map rows carry the description and site id as subitems 1 and 2, which
                    // rightLSV_SelectedIndexChanged reads.
                    ListViewItem mapItem = new ListViewItem(m_siteMapobj[i].name);
                    mapItem.Name = m_siteMapobj[i].mapID;
                    mapItem.SubItems.Add(m_siteMapobj[i].description);
                    mapItem.SubItems.Add(m_siteMapobj[i].siteID);
                    this.rightLSV.Items.Add(mapItem);
                }
            }
        }

        /// <summary>
        /// Handles the rights reply. It always starts from an empty left list and an empty
        /// m_originalList, so an earlier reply never leaves rows behind.
        /// </summary>
        private void m_ic_OnSiteMapAccessCtrlReceivedEvent(object sender, string[] siteMapID, string[] GroupID)
        {
            m_originalList.Clear();
            leftLSV.Items.Clear();
            // A null map list means the group has no rights. The left list and m_originalList then
            // stay empty.
            if (siteMapID == null)
            {
                return;
            }
            if (byGrpRBN.Checked)
            { 
                // The outer loop runs over m_siteMapobj, so rows follow the map order and each map
                // is added at most once. Ids in the reply that match no known map are skipped.
                // GroupID is indexed in step with siteMapID. Ids are compared as numbers, since
                // the maps' ids are zero-padded to 8 characters and the reply's are not.
                for (int i = 0; i < m_siteMapobj.Length; i++)
                {
                    for (int j = 0; j < siteMapID.Length; j++)
                    {
                        // Convert.ToInt32 throws on text that is not a number, so both ids must be
                        // numeric. For example, a reply id of "42" matches a map id of "00000042",
                        // because both convert to 42.
                        if (Convert.ToInt32(siteMapID[j]) == Convert.ToInt32(m_siteMapobj[i].mapID))
                        {
                            ListViewItem item = new ListViewItem(m_siteMapobj[i].name);
                            item.Name = m_siteMapobj[i].mapID;
                            leftLSV.Items.Add(item);

                            SiteGroupStruct newStruct = new SiteGroupStruct();
                            newStruct.site_id = m_siteMapobj[i].mapID;
                            newStruct.group_id = GroupID[j];
                            m_originalList.Add(newStruct);

                            break;
                        }
                    }
                }
            }
            else
            {
                // In the other mode the rows show group names for the group ids in the reply, and
                // m_originalList is not filled.
                for (short i = 0; i < GroupID.Length; i++)
                {
                    for (short j = 0; j < group_ids.Length; j++)
                    {
                        if (group_ids[j].Equals(GroupID[i]))
                        {
                            ListViewItem item = new ListViewItem(group_names[j]);
                            item.Name = group_ids[j];
                            this.leftLSV.Items.Add(item);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Only reacts when a row becomes selected. The deselection event for the previous row does
        /// nothing.
        /// </summary>
        private void mainLSV_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                // Unsaved moves belong to the previous group, so they are offered for saving
                // before its rows are cleared.
                AskToSaveMoves();
                m_currentGroupID = e.Item.Name;
                leftLSV.Items.Clear();
                // Both modes send the same request, using the selected row's id.
                if (byGrpRBN.Checked)
                {
                    m_ic.GetSiteMapAccessCtrlByGroupID(e.Item.Name);
                }
                else
                {
                    m_ic.GetSiteMapAccessCtrlByGroupID(e.Item.Name);
                }

                // The group whose id is "1" gets all four move buttons disabled, so its rights
                // can't be changed from this dialog.
                if (e.Item.Name == "1")
                {
                    button_to_left.Enabled = false;
                    button_to_right.Enabled = false;
                }
                else
                {
                    button_to_left.Enabled = true;
                    button_to_right.Enabled = true;
                }
                // The move-all buttons simply follow the state of the single-move buttons.
                toLeftAllBtn.Enabled = button_to_left.Enabled;
                toRightAllBtn.Enabled = button_to_right.Enabled;
            }
        }

        //to left
        private void button_to_left_Click(object sender, EventArgs e)
        {
            if (this.rightLSV.Items.Count <= 0)
            {
                return;
            }

            if (rightLSV.SelectedItems.Count <= 0)
            {
                return;
            }

            for (int i = 0; i < leftLSV.Items.Count; i++)
            {
                // Duplicates are found by display text, ignoring case, not by map id.
                if (leftLSV.Items[i].Text.ToUpper().Equals(rightLSV.SelectedItems[0].Text.ToUpper()))
                {
                    return;
                }
            }
            // Checked after the duplicate scan. Without a selected group there is no group id to
            // pair with the map.
            if (mainLSV.SelectedItems.Count <= 0)
            {
                return;
            }
            

            SiteGroupStruct addstruct;
            addstruct = new SiteGroupStruct();

            if (byGrpRBN.Checked)
            {
                addstruct.site_id = rightLSV.SelectedItems[0].Name;
                addstruct.group_id = mainLSV.SelectedItems[0].Name;
            }
            else
            {
                addstruct.site_id = mainLSV.SelectedItems[0].Name;
                addstruct.group_id = rightLSV.SelectedItems[0].Name;
            }

            // Keeps a pending pair from being recorded twice when it is moved more than once.
            if (!addlist.Contains(addstruct))
            {
                addlist.Add(addstruct);
            }

            // The copy keeps the map id in Name, since Apply takes site ids from the left rows'
            // Name.
            ListViewItem item = new ListViewItem(rightLSV.SelectedItems[0].Text);
            item.Name = rightLSV.SelectedItems[0].Name;
            // Subitem 0 of a ListViewItem is its own text. The copy therefore holds the text
            // twice, followed by the description and site id at indices 2 and 3, not at 1 and 2.
            for (short i = 0; i < rightLSV.SelectedItems[0].SubItems.Count; i++)
            {
                item.SubItems.Add(rightLSV.SelectedItems[0].SubItems[i]);
            }
            leftLSV.Items.Add(item);

            applyBTN.Enabled = true;
        }
        
        //to right
        private void button_to_right_Click(object sender, EventArgs e)
        {
            if (this.leftLSV.Items.Count <= 0)
            {
                return;
            }

            if (leftLSV.SelectedItems.Count <= 0)
            {
                return;
            }
            if (mainLSV.SelectedItems.Count <= 0)
            {
                return;
            }

            SiteGroupStruct removestruct;
            removestruct = new SiteGroupStruct();

            if (byGrpRBN.Checked)
            {
                removestruct.site_id = leftLSV.SelectedItems[0].Name;
                removestruct.group_id = mainLSV.SelectedItems[0].Name;
            }
            else
            {
                removestruct.site_id = rightLSV.SelectedItems[0].Name;
                removestruct.group_id = mainLSV.SelectedItems[0].Name;
            }

            // Keeps the same pair from being recorded twice.
            if (!removelist.Contains(removestruct))
            {
                removelist.Add(removestruct);
            }

            // Only the row is removed here. The server is not told until Apply.
            leftLSV.Items.Remove(leftLSV.SelectedItems[0]);

            applyBTN.Enabled = true;
        }
        /// <summary>
        /// A non-empty add or remove list is the sign of unsaved moves. Answering No only
        /// clears those lists, and the left list is refilled from the server reply.
        /// </summary>
        private void AskToSaveMoves()
        {
            if (addlist.Count > 0 || removelist.Count > 0)
            {
                DialogResult dlgRes = MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Site maps allowed to monitor have been changed, do you want to save?"), LangTranslationLib.LangTranslator.Translate("Site Map Right Setting"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgRes == DialogResult.Yes)
                {
                    // At this point m_currentGroupID and the left list still belong to the group
                    // being left, so the save goes to that group.
                    Apply();
                }
                else
                {
                    addlist.Clear();
                    removelist.Clear();
                }
            }
        }

        #region
        /// <summary>
        /// Both selection events on mainLSV call AskToSaveMoves. After an answer of No or a
        /// completed Apply the lists are empty, so the second call does not prompt again. This
        /// handler then greys the selected row and whitens the others. richTextBox_Main is hidden
        /// by the designer.
        /// </summary>
        private void mainLSV_SelectedIndexChanged(object sender, EventArgs e)
        {
            AskToSaveMoves();

            richTextBox_Main.Clear();

            for (short i = 0; i < mainLSV.Items.Count; i++)
            {
                if (mainLSV.Items[i].Selected)
                {
                    mainLSV.Items[i].BackColor = Color.LightGray;
                    if (byGrpRBN.Checked)
                    {
                    }
                }
                else
                {
                    mainLSV.Items[i].BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Only the row colours change here. richTextBox_left is hidden by the designer, so
        /// clearing it has no visible effect.
        /// </summary>
        private void leftLSV_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBox_left.Clear();

            for (short i = 0; i < leftLSV.Items.Count; i++)
            {
                if (leftLSV.Items[i].Selected)
                {
                    leftLSV.Items[i].BackColor = Color.LightGray;
                    if (byGrpRBN.Checked)
                    {
                    }
                }
                else
                {
                    leftLSV.Items[i].BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Shows the description and site name of the selected map in the visible text box below
        /// the map list.
        /// </summary>
        private void rightLSV_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBox_right.Clear();

            for (short i = 0; i < rightLSV.Items.Count; i++)
            {
                if (rightLSV.Items[i].Selected)
                {
                    rightLSV.Items[i].BackColor = Color.LightGray;
                    if (this.byGrpRBN.Checked)
                    {
                        // SubItems[1] is the description and SubItems[2] the site id, as added in
                        // byGrpRBN_CheckedChanged. The id must parse as an integer.
                        richTextBox_right.AppendText(LangTranslationLib.LangTranslator.Translate("Description: ") + rightLSV.Items[i].SubItems[1].Text);
                        richTextBox_right.AppendText("\r\n");
                        // Needs m_siteObj to be set already. With no match, the text shows the
                        // label followed by an empty name.
                        String siteName = ConvertSiteIDToSiteName(Convert.ToInt32(rightLSV.Items[i].SubItems[2].Text));
                        richTextBox_right.AppendText(LangTranslationLib.LangTranslator.Translate("Associated Site: ") + siteName);
                    }
                }
                else
                {
                    rightLSV.Items[i].BackColor = Color.White;
                }
            }
        }
        #endregion
        private void CloseBTN_Click(object sender, EventArgs e)
        {
            // The enabled Apply button is the unsaved-changes flag. Only this button asks before
            // closing, since the FormClosing handler does not prompt.
            if (applyBTN.Enabled)
            {
                DialogResult res = MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Would you like to save the changes?"), LangTranslationLib.LangTranslator.Translate("Site Map Right Setting"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    // Apply catches and logs its own exceptions, so the form still closes if
                    // sending fails.
                    Apply();
                    this.Close();
                }
                else if (res == DialogResult.No)
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Saves the current group's left list straight away, and keeps the dialog open.
        /// </summary>
        private void applyBTN_Click(object sender, EventArgs e)
        {
            Apply();
        }

        /// <summary>
        /// Works from the end state rather than from the recorded moves. For example, if
        /// m_originalList holds maps A and B and the left list shows B and C, then C is sent as an
        /// update and A as a delete, while B is left as it is.
        /// </summary>
        private void Apply()
        {
            try
            {
                // Disabled first because CloseBTN_Click treats an enabled Apply button as unsaved
                // changes. It stays disabled even if an exception below is only logged.
                applyBTN.Enabled = false;


                // Starts empty on every call, so entries from an earlier Apply do not carry over.
                m_changedList.Clear();
                // Builds the intended rights for the selected group from what the left list shows
                // now, one entry per map.
                for (int i = 0; i < leftLSV.Items.Count; i++)
                {
                    SiteGroupStruct inf_SiteGroupStruct;
                    inf_SiteGroupStruct = new SiteGroupStruct();
                    inf_SiteGroupStruct.site_id = leftLSV.Items[i].Name;
                    string tmpSTR = inf_SiteGroupStruct.site_id;
                    // Left-pads the id with zeros to 8 characters, for example "42" becomes
                    // "00000042". The count is fixed from tmpSTR before the loop, and ids of 8 or
                    // more characters are left as they are.
                    for (int j = 0; j < (8 - tmpSTR.Length); j++)
                    {
                        inf_SiteGroupStruct.site_id = "0" + inf_SiteGroupStruct.site_id;
                    }
                    // Every entry uses the group set when the group row was selected, not the
                    // group ids from the reply.
                    inf_SiteGroupStruct.group_id = m_currentGroupID;
                    m_changedList.Add(inf_SiteGroupStruct);
                }
                // Whatever the move buttons recorded is discarded here. The adds and removes sent
                // to the server come only from comparing m_changedList with m_originalList.
                addlist.Clear();
                removelist.Clear();
                foreach (SiteGroupStruct itemStruct in m_changedList)
                {
                    // Contains compares SiteGroupStruct by value, so an entry counts as new only
                    // when both ids differ from every entry in the reply.
                    if (!m_originalList.Contains(itemStruct))
                    {
                        addlist.Add(itemStruct);
                    }
                }

                // Reverse check: a pair from the reply that is no longer on the left becomes a
                // removal.
                foreach (SiteGroupStruct itemStruct in m_originalList)
                {
                    if (!m_changedList.Contains(itemStruct))
                    {
                        removelist.Add(itemStruct);
                    }
                }

                // Additions are sent before deletions, and each pair is its own call, one per list
                // entry.
                for (short i = 0; i < addlist.Count; i++)
                {
                    m_ic.UpdateSiteMapAccessCtrl(addlist[i].site_id, addlist[i].group_id);
                }

                for (short i = 0; i < removelist.Count; i++)
                {
                    m_ic.DeleteSiteMapAccessCtrl(removelist[i].site_id, removelist[i].group_id);
                }
                // Cleared after the calls, so AskToSaveMoves and Close no longer see pending
                // moves.
                addlist.Clear();
                removelist.Clear();

                // Asks the server again for the saved rights, so the reply handler rebuilds
                // m_originalList and the left list from the stored state.
                m_ic.GetSiteMapAccessCtrlByGroupID(m_currentGroupID);
            }
            catch (Exception exp)
            {
                // Any failure is only logged. Calls sent before the failure have already gone to
                // the server.
                AsyncLogWriter.logCatch(this, exp);
            }
        }

        private void Access_Rights_Settings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This is the only reply handler that stays subscribed while the form is open.
            // Removing it stops later replies from reaching this form.
            m_ic.OnSiteMapAccessCtrlReceivedEvent -= new IC.VVInfoClient.SiteMapAccessCtrlReceivedEvent(m_ic_OnSiteMapAccessCtrlReceivedEvent);
        }

        /// <summary>
        /// Moves every map into the left list as a pending grant for the selected group.
        /// </summary>
        private void toLeftAllBtn_Click(object sender, EventArgs e)
        {
            if (this.rightLSV.Items.Count <= 0)
            {
                return;
            }
            if (mainLSV.SelectedItems.Count <= 0)
            {
                return;
            }

            // Every map not already shown on the left is added, matched by text ignoring case.
            // Entries are appended without checking addlist.
            for (int k = 0; k < rightLSV.Items.Count; k++)
            {
                bool existInLeft = false;
                for (int i = 0; i < leftLSV.Items.Count; i++)
                {
                    if (leftLSV.Items[i].Text.ToUpper().Equals(rightLSV.Items[k].Text.ToUpper()))
                    {
                        existInLeft = true;
                        break;
                    }
                }
                if (!existInLeft)
                {
                    SiteGroupStruct addstruct;
                    addstruct = new SiteGroupStruct();

                    if (byGrpRBN.Checked)
                    {
                        addstruct.site_id = rightLSV.Items[k].Name;
                        addstruct.group_id = mainLSV.SelectedItems[0].Name;
                    }
                    else
                    {
                        addstruct.site_id = mainLSV.SelectedItems[0].Name;
                        addstruct.group_id = rightLSV.Items[k].Name;
                    }

                    addlist.Add(addstruct);

                    ListViewItem item = new ListViewItem(rightLSV.Items[k].Text);
                    item.Name = rightLSV.Items[k].Name;
                    for (short i = 0; i < rightLSV.Items[k].SubItems.Count; i++)
                    {
                        item.SubItems.Add(rightLSV.Items[k].SubItems[i]);
                    }
                    leftLSV.Items.Add(item);
                }
            }
            applyBTN.Enabled = true;
        }

        /// <summary>
        /// Moves every left row back out, as pending removals for the selected group.
        /// </summary>
        private void toRightAllBtn_Click(object sender, EventArgs e)
        {
            if (this.leftLSV.Items.Count <= 0)
            {
                return;
            }
            if (mainLSV.SelectedItems.Count <= 0)
            {
                return;
            }

            // Each left entry is recorded for removal before the list is cleared. Apply still
            // derives the real removals from m_originalList.
            for (int i = 0; i < leftLSV.Items.Count; i++)
            {
                SiteGroupStruct removestruct;
                removestruct = new SiteGroupStruct();

                if (byGrpRBN.Checked)
                {
                    removestruct.site_id = leftLSV.Items[i].Name;
                    removestruct.group_id = mainLSV.SelectedItems[0].Name;
                }
                else
                {
                    removestruct.site_id = rightLSV.SelectedItems[0].Name;
                    removestruct.group_id = mainLSV.SelectedItems[0].Name;
                }

                removelist.Add(removestruct);
            }

            // With the left list empty, the next Apply builds an empty m_changedList, so every
            // pair in m_originalList is sent as a delete.
            leftLSV.Items.Clear();

            applyBTN.Enabled = true;
        }

        private void Access_Rights_Settings_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the name of the first site whose numeric id matches. Because the comparison is
        /// numeric, "00000007" and "7" both match 7.
        /// </summary>
        private String ConvertSiteIDToSiteName(int siteID)
        {
            // m_siteObj must have arrived before this is called. If no site matches, an empty
            // string is returned. SiteID must convert to an integer.
            foreach (SiteObj siteobj in m_siteObj)
            {
                if (Convert.ToInt32(siteobj.SiteID) == siteID)
                {
                    return siteobj.Name;
                }
            }

            return "";
        }

        /// <summary>
        /// Set once by the site map reply. It feeds the right list and is the lookup table used to
        /// match ids in the rights reply.
        /// </summary>
        private GarraRex.Objects.SiteMapObj[] m_siteMapobj;
        /// <summary>
        /// Set once by the site reply, and read only by ConvertSiteIDToSiteName.
        /// </summary>
        private GarraRex.Objects.SiteObj[] m_siteObj;

        /// <summary>
        /// Same signature as m_ic_OnGroupReceivedEvent. An instance is passed to GetGroup along
        /// with the event subscription.
        /// </summary>
        private delegate void GroupReceiveDel(object sender, string[] group_ids, string[] group_names, int msg_id);
        /// <summary>
        /// Same signature as m_ic_OnSiteReceivedEvent, and passed to GetSite in the same way.
        /// </summary>
        private delegate void ReceivedSiteDel(object sender, GarraRex.Objects.SiteObj[] siteobj);

        /// <summary>
        /// Parallel to group_names: the id at each index belongs to the name at the same index.
        /// </summary>
        private string[] group_ids;
        private string[] group_names;

        /// <summary>
        /// Pending moves since the last save or discard. Whether either list is empty decides if
        /// AskToSaveMoves prompts, while Apply discards their contents and rebuilds them from the
        /// comparison.
        /// </summary>
        private List<SiteGroupStruct> addlist;
        private List<SiteGroupStruct> removelist;

        /// <summary>
        /// Every request and every reply event in this form goes through this client.
        /// </summary>
        private IC.VVInfoClient m_ic;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        #region 
        protected override void Dispose(bool disposing)
        {
            // components holds only what the designer adds to it. The list views and buttons are
            // released through the form's control collection by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.byGrpRBN = new System.Windows.Forms.RadioButton();
            this.bySiteRBN = new System.Windows.Forms.RadioButton();
            this.mainLSV = new System.Windows.Forms.ListView();
            this.leftLSV = new System.Windows.Forms.ListView();
            this.rightLSV = new System.Windows.Forms.ListView();
            this.button_to_left = new System.Windows.Forms.Button();
            this.button_to_right = new System.Windows.Forms.Button();
            this.toLeftAllBtn = new System.Windows.Forms.Button();
            this.toRightAllBtn = new System.Windows.Forms.Button();
            this.richTextBox_Main = new System.Windows.Forms.RichTextBox();
            this.richTextBox_left = new System.Windows.Forms.RichTextBox();
            this.richTextBox_right = new System.Windows.Forms.RichTextBox();
            this.CloseBTN = new System.Windows.Forms.Button();
            this.applyBTN = new System.Windows.Forms.Button();
            this.mainlabel = new System.Windows.Forms.Label();
            this.monitorlabel = new System.Windows.Forms.Label();
            this.alllabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // byGrpRBN
            // 
            this.byGrpRBN.AutoSize = true;
            this.byGrpRBN.Location = new System.Drawing.Point(26, 15);
            this.byGrpRBN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.byGrpRBN.Name = "byGrpRBN";
            this.byGrpRBN.Size = new System.Drawing.Size(75, 19);
            this.byGrpRBN.TabIndex = 0;
            this.byGrpRBN.TabStop = true;
            this.byGrpRBN.Text = "By Group";
            this.byGrpRBN.UseVisualStyleBackColor = true;
            this.byGrpRBN.Visible = false;
            this.byGrpRBN.CheckedChanged += new System.EventHandler(this.byGrpRBN_CheckedChanged);
            // 
            // bySiteRBN
            // 
            this.bySiteRBN.AutoSize = true;
            this.bySiteRBN.Location = new System.Drawing.Point(125, 15);
            this.bySiteRBN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bySiteRBN.Name = "bySiteRBN";
            this.bySiteRBN.Size = new System.Drawing.Size(62, 19);
            this.bySiteRBN.TabIndex = 1;
            this.bySiteRBN.TabStop = true;
            this.bySiteRBN.Text = "By Site";
            this.bySiteRBN.UseVisualStyleBackColor = true;
            this.bySiteRBN.Visible = false;
            // 
            // mainLSV
            // 
            this.mainLSV.FullRowSelect = true;
            this.mainLSV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.mainLSV.Location = new System.Drawing.Point(26, 66);
            this.mainLSV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.mainLSV.MultiSelect = false;
            this.mainLSV.Name = "mainLSV";
            this.mainLSV.ShowItemToolTips = true;
            this.mainLSV.Size = new System.Drawing.Size(191, 434);
            this.mainLSV.TabIndex = 2;
            this.mainLSV.UseCompatibleStateImageBehavior = false;
            this.mainLSV.View = System.Windows.Forms.View.Details;
            this.mainLSV.SelectedIndexChanged += new System.EventHandler(this.mainLSV_SelectedIndexChanged);
            this.mainLSV.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.mainLSV_ItemSelectionChanged);
            // 
            // leftLSV
            // 
            this.leftLSV.FullRowSelect = true;
            this.leftLSV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.leftLSV.Location = new System.Drawing.Point(278, 66);
            this.leftLSV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.leftLSV.MultiSelect = false;
            this.leftLSV.Name = "leftLSV";
            this.leftLSV.ShowItemToolTips = true;
            this.leftLSV.Size = new System.Drawing.Size(251, 434);
            this.leftLSV.TabIndex = 3;
            this.leftLSV.UseCompatibleStateImageBehavior = false;
            this.leftLSV.View = System.Windows.Forms.View.Details;
            this.leftLSV.SelectedIndexChanged += new System.EventHandler(this.leftLSV_SelectedIndexChanged);
            // 
            // rightLSV
            // 
            this.rightLSV.FullRowSelect = true;
            this.rightLSV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.rightLSV.Location = new System.Drawing.Point(602, 66);
            this.rightLSV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rightLSV.MultiSelect = false;
            this.rightLSV.Name = "rightLSV";
            this.rightLSV.Size = new System.Drawing.Size(251, 370);
            this.rightLSV.TabIndex = 4;
            this.rightLSV.UseCompatibleStateImageBehavior = false;
            this.rightLSV.View = System.Windows.Forms.View.Details;
            this.rightLSV.SelectedIndexChanged += new System.EventHandler(this.rightLSV_SelectedIndexChanged);
            // 
            // button_to_left
            // 
            this.button_to_left.Location = new System.Drawing.Point(537, 164);
            this.button_to_left.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_to_left.Name = "button_to_left";
            this.button_to_left.Size = new System.Drawing.Size(58, 29);
            this.button_to_left.TabIndex = 5;
            this.button_to_left.Text = "<";
            this.button_to_left.UseVisualStyleBackColor = true;
            this.button_to_left.Click += new System.EventHandler(this.button_to_left_Click);
            // 
            // button_to_right
            // 
            this.button_to_right.Location = new System.Drawing.Point(537, 200);
            this.button_to_right.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_to_right.Name = "button_to_right";
            this.button_to_right.Size = new System.Drawing.Size(58, 29);
            this.button_to_right.TabIndex = 6;
            this.button_to_right.Text = ">";
            this.button_to_right.UseVisualStyleBackColor = true;
            this.button_to_right.Click += new System.EventHandler(this.button_to_right_Click);
            // 
            // toLeftAllBtn
            // 
            this.toLeftAllBtn.Location = new System.Drawing.Point(537, 296);
            this.toLeftAllBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toLeftAllBtn.Name = "toLeftAllBtn";
            this.toLeftAllBtn.Size = new System.Drawing.Size(58, 29);
            this.toLeftAllBtn.TabIndex = 15;
            this.toLeftAllBtn.Text = "<<";
            this.toLeftAllBtn.UseVisualStyleBackColor = true;
            this.toLeftAllBtn.Click += new System.EventHandler(this.toLeftAllBtn_Click);
            // 
            // toRightAllBtn
            // 
            this.toRightAllBtn.Location = new System.Drawing.Point(537, 332);
            this.toRightAllBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toRightAllBtn.Name = "toRightAllBtn";
            this.toRightAllBtn.Size = new System.Drawing.Size(58, 29);
            this.toRightAllBtn.TabIndex = 16;
            this.toRightAllBtn.Text = ">>";
            this.toRightAllBtn.UseVisualStyleBackColor = true;
            this.toRightAllBtn.Click += new System.EventHandler(this.toRightAllBtn_Click);
            // 
            // richTextBox_Main
            // 
            this.richTextBox_Main.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.richTextBox_Main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox_Main.Location = new System.Drawing.Point(26, 434);
            this.richTextBox_Main.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.richTextBox_Main.Name = "richTextBox_Main";
            this.richTextBox_Main.Size = new System.Drawing.Size(191, 66);
            this.richTextBox_Main.TabIndex = 7;
            this.richTextBox_Main.Text = "";
            this.richTextBox_Main.Visible = false;
            // 
            // richTextBox_left
            // 
            this.richTextBox_left.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.richTextBox_left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox_left.Location = new System.Drawing.Point(278, 434);
            this.richTextBox_left.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.richTextBox_left.Name = "richTextBox_left";
            this.richTextBox_left.Size = new System.Drawing.Size(251, 66);
            this.richTextBox_left.TabIndex = 8;
            this.richTextBox_left.Text = "";
            this.richTextBox_left.Visible = false;
            // 
            // richTextBox_right
            // 
            this.richTextBox_right.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.richTextBox_right.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox_right.Location = new System.Drawing.Point(602, 434);
            this.richTextBox_right.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.richTextBox_right.Name = "richTextBox_right";
            this.richTextBox_right.Size = new System.Drawing.Size(251, 66);
            this.richTextBox_right.TabIndex = 9;
            this.richTextBox_right.Text = "";
            // 
            // CloseBTN
            // 
            this.CloseBTN.Location = new System.Drawing.Point(766, 509);
            this.CloseBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CloseBTN.Name = "CloseBTN";
            this.CloseBTN.Size = new System.Drawing.Size(87, 29);
            this.CloseBTN.TabIndex = 10;
            this.CloseBTN.Text = "Close";
            this.CloseBTN.UseVisualStyleBackColor = true;
            this.CloseBTN.Click += new System.EventHandler(this.CloseBTN_Click);
            // 
            // applyBTN
            // 
            this.applyBTN.Location = new System.Drawing.Point(661, 510);
            this.applyBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.applyBTN.Name = "applyBTN";
            this.applyBTN.Size = new System.Drawing.Size(87, 29);
            this.applyBTN.TabIndex = 11;
            this.applyBTN.Text = "Apply";
            this.applyBTN.UseVisualStyleBackColor = true;
            this.applyBTN.Click += new System.EventHandler(this.applyBTN_Click);
            // 
            // mainlabel
            // 
            this.mainlabel.AutoSize = true;
            this.mainlabel.Location = new System.Drawing.Point(23, 48);
            this.mainlabel.Name = "mainlabel";
            this.mainlabel.Size = new System.Drawing.Size(0, 15);
            this.mainlabel.TabIndex = 12;
            // 
            // monitorlabel
            // 
            this.monitorlabel.AutoSize = true;
            this.monitorlabel.Location = new System.Drawing.Point(278, 46);
            this.monitorlabel.Name = "monitorlabel";
            this.monitorlabel.Size = new System.Drawing.Size(0, 15);
            this.monitorlabel.TabIndex = 13;
            // 
            // alllabel
            // 
            this.alllabel.AutoSize = true;
            this.alllabel.Location = new System.Drawing.Point(602, 46);
            this.alllabel.Name = "alllabel";
            this.alllabel.Size = new System.Drawing.Size(0, 15);
            this.alllabel.TabIndex = 14;
            // 
            // Access_Rights_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 568);
            this.Controls.Add(this.toRightAllBtn);
            this.Controls.Add(this.toLeftAllBtn);
            this.Controls.Add(this.alllabel);
            this.Controls.Add(this.monitorlabel);
            this.Controls.Add(this.mainlabel);
            this.Controls.Add(this.applyBTN);
            this.Controls.Add(this.CloseBTN);
            this.Controls.Add(this.richTextBox_right);
            this.Controls.Add(this.richTextBox_left);
            this.Controls.Add(this.richTextBox_Main);
            this.Controls.Add(this.button_to_right);
            this.Controls.Add(this.button_to_left);
            this.Controls.Add(this.rightLSV);
            this.Controls.Add(this.leftLSV);
            this.Controls.Add(this.mainLSV);
            this.Controls.Add(this.bySiteRBN);
            this.Controls.Add(this.byGrpRBN);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Access_Rights_Settings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "siteMAP monitoring rights settings";
            this.Shown += new System.EventHandler(this.Access_Rights_Settings_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Access_Rights_Settings_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        /// <summary>
        /// Both radio buttons are hidden by the designer. The only code that sets either one checks
        /// byGrpRBN, in the group reply handler.
        /// </summary>
        private System.Windows.Forms.RadioButton byGrpRBN;
        private System.Windows.Forms.RadioButton bySiteRBN;
        private System.Windows.Forms.ListView mainLSV;
        private System.Windows.Forms.ListView leftLSV;
        private System.Windows.Forms.ListView rightLSV;
        private System.Windows.Forms.Button button_to_left;
        private System.Windows.Forms.Button button_to_right;
        /// <summary>
        /// richTextBox_Main and richTextBox_left are hidden by the designer. Only richTextBox_right
        /// is visible, and only the map selection fills it.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox_Main;
        private System.Windows.Forms.RichTextBox richTextBox_left;
        private System.Windows.Forms.RichTextBox richTextBox_right;
        private System.Windows.Forms.Button CloseBTN;
        /// <summary>
        /// Enabled by any move, and disabled at the start of Apply. Close reads it to decide
        /// whether to ask about saving.
        /// </summary>
        private System.Windows.Forms.Button applyBTN;
        private System.Windows.Forms.Label mainlabel;
        private System.Windows.Forms.Label monitorlabel;
        private System.Windows.Forms.Label alllabel;
        /// <summary>
        /// Enabled and disabled together with button_to_left when a group is selected.
        /// </summary>
        private System.Windows.Forms.Button toLeftAllBtn;
        /// <summary>
        /// Enabled and disabled together with button_to_right when a group is selected.
        /// </summary>
        private System.Windows.Forms.Button toRightAllBtn;
        
        #endregion
    }

}
