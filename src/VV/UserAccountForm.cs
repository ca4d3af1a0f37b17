/*
 * Runs the user account dialog. It loads groups, users and their rights through the VVInfoClient,
 * and lets an operator add, rename and delete groups and users, edit group operation rights, and
 * grant each group camera, site map and switch monitoring rights. Almost every change goes out as
 * a request on m_ic, and then Init or a fresh Get request reloads the view; the reply events
 * subscribed in User_Account_Load repaint the controls. The tabs share m_currentGroupID, which
 * each reply handler sets to the group it loaded and the apply and leave paths write to. Changing
 * auto-login or account support sets IsRestartRequired and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarraRex.Objects;
using System.Runtime.InteropServices;
using System.Threading;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using IC;
using LangTranslationLib;
using MelveTix;
using CalroZa;
using CommonClass;
using Encryption = CommonClass.Encryption;
namespace VV
{
    internal partial class UserAccountForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// The images of userImageList that the group and user nodes of grpTRV show.
        /// </summary>
        private enum ImageIndex { Group, User }

        /// <summary>
        /// SiteMapObj.type: the one default map is 1, the others 0.
        /// </summary>
        private enum e_siteMap_Type { NORMAL_MAP, DEFAULT_MAP }

        /// <summary>
        /// Names the form protects. Nodes with these names cannot be renamed or deleted, and a
        /// group named Administrator never gets its rights list unlocked.
        /// </summary>
        private const string ADMINISTRATOR_GROUP = "Administrator";
        private const string ADMINISTRATOR_USER = "administrator";
        /// <summary>
        /// Name of the node to select after the next user reply. newGrpBTN_Click and
        /// newuserBTN_Click set these to the name they just requested, and
        /// vvic_OnUserInfoReceivedEvent matches node text against them while m_addAccountStatus
        /// asks for it.
        /// </summary>
        private string m_lastLoadedGroup = ADMINISTRATOR_GROUP;
        private string m_lastLoadedUser = ADMINISTRATOR_USER;
        /// <summary>
        /// One camera right as received and sent: the site id as text, the camera index within the
        /// site (0 for a site without cameras, as GetChildNodeCheckedStatus builds it), and the
        /// group holding the right.
        /// </summary>
        public struct AccessRightStruct
        {
            public String site_id;
            public int camIdx;
            public string group_id;
        };

        /// <summary>
        /// Records what the last add button requested so the next user reply can select the new
        /// node; vvic_OnUserInfoReceivedEvent sets it back to AAS_NONE once it finds that node.
        /// </summary>
        private enum AddAccountStatus : int
        {
            AAS_NONE = 0,
            ADS_GROUP = 1,
            ADS_USER = 2,
        }

        /// <summary>
        /// Callback signatures for client requests. Init passes a GroupReceiveDel to GetGroup, and
        /// User_Account_Load stores the two switch monitoring delegates, which are passed with
        /// every switch request so the replies reach the handlers below.
        /// </summary>
        private delegate void CustomerReceiveDel(object sender, string[] customer_ids, string[] company_names);
        private delegate void GetUserGroupIndividualSwitchMonitoringRightDel(object sender, Dictionary<int, uint> siteSwitchDictionary, int msg_id);
        private delegate void GroupReceiveDel(object sender, string[] group_ids, string[] group_names, int msg_id);
        private delegate void SiteReceiveDel(object sender, SiteObj[] siteobj);
        private delegate void UpdateUserGroupIndividualSwitchMonitoringRightEventDel(object sender);

        /// <summary>
        /// Snapshots of the group name, user name and password taken by rightPAN_Enter;
        /// rightPAN_Leave compares the current text with them to decide whether to offer saving.
        /// </summary>
        string tempgGrpnameTXB = "";
        string tempNameTXB = "";
        string tempPasswordTXB = "";
        /// <summary>
        /// Camera rights of the current group as last loaded, and the set collected from the
        /// checked tree nodes; ApplyAccessRightSetting sends the difference between the two lists.
        /// </summary>
        private List<AccessRightStruct> m_originalAccessRigth = new List<AccessRightStruct>();
        private List<AccessRightStruct> m_updateAccessRight = new List<AccessRightStruct>();
        /// <summary>
        /// Group whose rights the camera, site map and switch tabs show. The reply and selection
        /// handlers overwrite it, and the apply paths send changes for it. It is compared as a
        /// number with 1, and that group's trees and lists stay disabled.
        /// </summary>
        private string m_currentGroupID = "1"; // administrator group

        /// <param name="isNoUserAccount"> The distinction is that if a person intentionally disables user account management. </param>
        public UserAccountForm(IC.VVInfoClient ic, CommonClass.SiteTreeViewManager manager, bool isNoUserAccount, int autoLoginUserId)
        {
            // InitializeComponent has to run first because every following line sets properties on
            // the controls it creates.
            InitializeComponent();

            m_autoLoginUserId = autoLoginUserId;

            // With account support off, the whole tab area is locked. The auto-login box is
            // checked only when support is on and the stored id is positive, so autoLoginUserId 0
            // leaves it unchecked.
            tabCtrl.Enabled = !isNoUserAccount;
            checkBoxEnabledAutoLogin.Enabled = !isNoUserAccount;
            checkBoxEnabledAutoLogin.Checked = !isNoUserAccount && autoLoginUserId > 0;
            checkBoxSupportUserAccount.Visible = true;
            checkBoxSupportUserAccount.Checked = !isNoUserAccount;

            // One saved state per row of userOpLSV, which holds eight operations; rightPAN_Enter
            // and rightPAN_Leave index both by the same position.
            tempUserOpLSV = new bool[8];
            m_ic = ic;
            m_siteTreeViewManager = manager;
            // The site objects are read once here. The site and switch trees are later built
            // through the same manager.
            m_siteobj = m_siteTreeViewManager.GetSiteObjs();

            // The node sorter orders grpTRV each time Sort is called after a reload, and the list
            // view sorter is the one sitemapListView_ColumnClick reconfigures.
            grpTRV.TreeViewNodeSorter = new CommonClass.SiteTreeViewManager.NodeSorter();
            this.sitemapListView.ListViewItemSorter = this.m_siteListViewSorter;
            // ItemCheck fires before an item's state changes and carries the new state in
            // e.NewValue, which userOpLSV_ItemCheck records.
            userOpLSV.ItemCheck += new ItemCheckEventHandler(userOpLSV_ItemCheck);
            check = new List<int>();
            uncheck = new List<int>();
            for (int i = 0; i < tempUserOpLSV.Length; i++)
            {
                tempUserOpLSV[i] = false;
            }
            // Requests the site map list. The reply is kept by m_ic_OnSiteMapReceivedEvent and
            // printed by PrintSiteMapList.
            m_ic.reqSiteMap();

            //Translations for help
            mainToolTip.ToolTipTitle = LangTranslator.Translate(mainToolTip.ToolTipTitle);
            //Translations for form and its controls
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
            
            // The context menu is not in the form's Controls collection, so its item texts need a
            // separate translation call.
            LangTranslator.TranslateContextMenuStrip(userAccountContextMenuStrip);
            
        }

        /// <summary>
        /// Records each toggle of an operation right as a row index, checks in check and unchecks
        /// in uncheck, so a row toggled back and forth appears in both lists. rightApplyBTN_Click
        /// cancels such pairs before sending anything. Nothing is recorded while change is false,
        /// which Init sets until the next rights reply arrives.
        /// </summary>
        void userOpLSV_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (change)
            {
                if (e.NewValue == CheckState.Checked)
                {
                    check.Add(e.Index);
                }
                else if (e.NewValue == CheckState.Unchecked)
                {
                    uncheck.Add(e.Index);
                }
            }
        }

        ////Load      
        private void User_Account_Load(object sender, EventArgs e)
        {
            // Subscribes to the client's reply events before Init sends its first requests, so the
            // group and user replies have handlers; UserAccountForm_FormClosing removes the same
            // handlers.
            m_ic.OnGroupReceivedEvent += new IC.VVInfoClient.GroupInfoReceivedEvent(vvic_OnGroupReceivedEvent);
            m_ic.OnUserInfoReceivedEvent += new IC.VVInfoClient.UserInfoReceivedEvent(vvic_OnUserInfoReceivedEvent);
            m_ic.OnUserRightEvent += new IC.VVInfoClient.UserRightEvent(vvic_OnUserRightEvent);
            m_ic.OnCameraAccessRightReceivedEvent += new IC.VVInfoClient.CameraAccessRightReceivedEvent(m_ic_OnCameraAccessRightReceivedEvent);
            m_ic.OnSiteMapAccessCtrlReceivedEvent += new IC.VVInfoClient.SiteMapAccessCtrlReceivedEvent(m_ic_OnSiteMapAccessCtrlReceivedEvent);
            m_ic.OnSiteMapReceivedEvent += new IC.VVInfoClient.SiteMapReceivedEvent(m_ic_OnSiteMapReceivedEvent);
            m_ic.OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent += new VVInfoClient.GetUserGroupIndividualSwitchMonitoringRightReceivedEvent(m_ic_OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent);
            // The stored delegates point at the same methods as the event subscriptions and are
            // passed with each switch monitoring request.
            m_getUserGroupIndividualSwitchMonitoringRightDel = new GetUserGroupIndividualSwitchMonitoringRightDel(this.m_ic_OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent);
            m_ic.OnUpdateUserGroupIndividualSwitchMonitoringRightEvent += new VVInfoClient.UpdateUserGroupIndividualSwitchMonitoringRightEvent(m_ic_OnUpdateUserGroupIndividualSwitchMonitoringRightEvent);
            m_updateUserGroupIndividualSwitchMonitoringRightEventDel = new UpdateUserGroupIndividualSwitchMonitoringRightEventDel(this.m_ic_OnUpdateUserGroupIndividualSwitchMonitoringRightEvent);


            // Init clears the account tab and requests groups and users.
            Init();
        }

        /// <summary>
        /// Runs after a switch monitoring update is acknowledged. The pending changes are dropped
        /// and the tree is locked while the current group's saved masks are fetched again, so the
        /// tree shows what the client now holds.
        /// </summary>
        void m_ic_OnUpdateUserGroupIndividualSwitchMonitoringRightEvent(object sender)
        {
            this.m_siteSwitchDictionaryNew.Clear();
            this.siteSwitchMaskChanged.Clear();
            myTreeViewSwitchAllowed.Enabled = false;
            m_ic.GetUserGroupIndividualSwitchMonitoringRight(m_getUserGroupIndividualSwitchMonitoringRightDel, Convert.ToInt32(this.m_currentGroupID));
        }

        /// <summary>
        /// Shows a group's switch monitoring masks. Each value is a bit mask for a site id, and bit
        /// u sets the check of child u of that site's node; mask 5 checks switches 0 and 2 and
        /// clears the rest. Sites without a node in m_siteSwitchMonitoringRightTreeNodeDict are
        /// skipped. The received dictionary becomes the baseline that myTreeViewSwitchAllowed_Leave
        /// compares against.
        /// </summary>
        void m_ic_OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent(object sender, Dictionary<int, uint> siteSwitchDictionary, int msg_id)
        {
            this.m_siteSwitchDictionaryOld = siteSwitchDictionary;

            // BeginUpdate with EndUpdate in finally stops a repaint for every check, and drawing
            // resumes even if a node lookup throws.
            this.myTreeViewSwitchAllowed.BeginUpdate();
            try
            {
                uint switchAllowed;
                foreach (int siteId in siteSwitchDictionary.Keys)
                {
                    switchAllowed = siteSwitchDictionary[siteId];
                    for (int u = 0; u < Global.MAX_NUM_OF_SWITCH_ALLOW_FOR_MONITORING_RIGHT; u++)
                    {
                        if (this.m_siteSwitchMonitoringRightTreeNodeDict.ContainsKey(siteId))
                        {
                            m_siteSwitchMonitoringRightTreeNodeDict[siteId].Nodes[u].Checked = ((switchAllowed & (1 << u)) != 0);
                        }
                    }
                }
                // Expands the root and each of its direct children so every site's switches are
                // visible.
                this.myTreeViewSwitchAllowed.Nodes[0].Expand();
                for (int h = 0; h < myTreeViewSwitchAllowed.Nodes[0].Nodes.Count; h++)
                {
                    this.myTreeViewSwitchAllowed.Nodes[0].Nodes[h].Expand();
                }
            }
            finally
            {
                this.myTreeViewSwitchAllowed.EndUpdate();
            }
            this.myTreeViewSwitchAllowed.Refresh();// if nor refreshed updated is not visible in UI
            // For group 1 the tree stays disabled, so its switches cannot be changed and
            // myTreeViewSwitchAllowed_AfterCheck records nothing. Other groups get the tree and
            // Apply enabled.
            if (Convert.ToInt32(this.m_currentGroupID) != 1)
            {
                applyBTN.Enabled = true;
                myTreeViewSwitchAllowed.Enabled = true;
            }
            else
            {
                applyBTN.Enabled = false;
            }
        }

        ////Function
        private void Init()
        {
            //textbox
            grpTRV.Nodes.Clear();
            // Clears the edit fields before fresh data is requested; the tree is emptied too
            // because vvic_OnGroupReceivedEvent only adds nodes.
            grpnameTXB.Text = "";
            nameTXB.Text = "";
            passwordTXB.Text = "";

            //GroupBox
            groupGBX.Enabled = false;
            // Both edit boxes stay disabled until a node is selected, which happens in
            // vvic_OnUserInfoReceivedEvent once the user list arrives.
            UserGBX.Enabled = false;

            //GroupAccount
            GroupReceiveDel del = new GroupReceiveDel(this.vvic_OnGroupReceivedEvent);
            // Groups are requested before users because vvic_OnUserInfoReceivedEvent places each
            // user under an existing group node found by its id.
            m_ic.GetGroup(del);
            m_ic.GetUser();
            // While change is false, userOpLSV_ItemCheck records nothing; vvic_OnUserRightEvent
            // sets it true again after loading a group's rights.
            change = false;
        }


        /// <summary>
        /// Fills userOpLSV from 1-based right numbers: right r checks row r-1, so {1, 3} checks the
        /// connection profiles and playback rows. Every box is cleared first, so rights missing
        /// from the reply show unchecked.
        /// </summary>
        private void vvic_OnUserRightEvent(object sender, int[] rights)
        {
            // Marks that a rights reply has arrived, which lets a later user reply move focus to
            // the group name box.
            this.m_userRightReceived = true;
            
            userOpLSV.Items[0].Checked = false;//CONNECT
            userOpLSV.Items[1].Checked = false;//AUDIO
            userOpLSV.Items[2].Checked = false;//PLAYBACK
            userOpLSV.Items[3].Checked = false;//PTZ
            userOpLSV.Items[4].Checked = false;//EXPORT
            userOpLSV.Items[5].Checked = false;//SERVER
            userOpLSV.Items[6].Checked = false;//SYSTEM
            userOpLSV.Items[7].Checked = false;//SWITCH
            
            for (short i = 0; i < rights.Length; i++)
            {
                userOpLSV.Items[rights[i] - 1].Checked = true;
            }
            
            // The check lists are replaced after the boxes are set, so toggles recorded while
            // loading are dropped and only later clicks count.
            change = true;
            check = new List<int>();
            uncheck = new List<int>();
            
            // The list was locked when the group was selected. It is unlocked here only for groups
            // other than Administrator, so the Administrator group's rights cannot be edited.
            if (!grpnameTXB.Text.Equals(ADMINISTRATOR_GROUP))
                userOpLSV.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the user nodes and the auto-login list from a user reply, then chooses which
        /// node to select. Each user goes under the group node whose Name equals its group_id; when
        /// no node matches, j keeps 0 and the user is placed under the first node.
        /// </summary>
        private void vvic_OnUserInfoReceivedEvent(object sender, UserInfoObj[] users, int msg_id)
        {
            // The array is kept for grpTRV_AfterSelect, the new-user name search and the
            // auto-login handlers, which all index it.
            this.users = users;
            this.comboBoxAutoLoginUserList.Items.Clear();
            grpTRV.BeginUpdate();
            for (short i = 0; i < users.Length; i++)
            {
                short j = 0;

                for (short m = 0; m < grpTRV.Nodes.Count; m++)
                {
                    if (grpTRV.Nodes[m].Name.Equals(users[i].group_id))
                    {
                        j = m;
                    }
                }

                grpTRV.Nodes[j].Nodes.Add(users[i].user_id, users[i].user_name);
                grpTRV.Nodes[j].Nodes[users[i].user_id].Tag = "User";
                grpTRV.Nodes[j].Nodes[users[i].user_id].ImageIndex = (int)ImageIndex.User;
                grpTRV.Nodes[j].Nodes[users[i].user_id].SelectedImageIndex = (int)ImageIndex.User;


                // Users are added to the combo box in array order, so combo index i is users[i];
                // groupAccountTAB_Leave relies on this when it reads the chosen user's id.
                this.comboBoxAutoLoginUserList.Items.Add(users[i].user_name);
            }
            // The first user is selected by default. A stored auto-login user is then preselected
            // by matching its numeric id; if no id is stored or it is not found, the first user
            // stays selected.
            this.comboBoxAutoLoginUserList.SelectedIndex = 0;
            if (m_autoLoginUserId > 0)
            {
                for (int i = 0; i < this.users.Length; i++)
                {
                    if (Convert.ToInt32(this.users[i].user_id) == this.m_autoLoginUserId)
                    {
                        if (i < this.comboBoxAutoLoginUserList.Items.Count)
                        {
                            this.comboBoxAutoLoginUserList.SelectedIndex = i;
                        }
                        break;
                    }
                }
            }

            // Sorting uses the node sorter set in the constructor and happens before selection, so
            // the positions searched below are the sorted ones.
            grpTRV.Sort();
            for (short k = 0; k < grpTRV.Nodes.Count; k++)
                grpTRV.Nodes[k].ExpandAll();

            grpTRV.EndUpdate();

            //select the group or user that has just been added
            for (int i = 0; i < grpTRV.Nodes.Count; i++)
            {
                // For ADS_GROUP, each group node's text is matched against m_lastLoadedGroup. For
                // ADS_USER, every group's children are searched for m_lastLoadedUser. The matching
                // node is selected and its name box focused.
                if (m_addAccountStatus == AddAccountStatus.ADS_GROUP)
                {
                    if (grpTRV.Nodes[i].Text.Equals(m_lastLoadedGroup))
                    {
                        m_addAccountStatus = AddAccountStatus.AAS_NONE;
                        grpTRV.SelectedNode = grpTRV.Nodes[i];
                        grpnameTXB.Focus();
                        break;
                    }
                }
                else if (m_addAccountStatus == AddAccountStatus.ADS_USER)
                {
                    for (int j = 0; j < grpTRV.Nodes[i].Nodes.Count; j++)
                    {
                        if (grpTRV.Nodes[i].Nodes[j].Text.Equals(m_lastLoadedUser))
                        {
                            m_addAccountStatus = AddAccountStatus.AAS_NONE;
                            grpTRV.SelectedNode = grpTRV.Nodes[i].Nodes[j];
                            nameTXB.Focus();
                            return;
                        }
                    }
                }
                else //just fresh form or not required
                {
                    // Without a pending add, the loop stops on its first pass and selects the
                    // first sorted group. Setting SelectedNode raises grpTRV_AfterSelect, which
                    // requests that group's rights.
                    grpTRV.SelectedNode = grpTRV.Nodes[0];
                    if (this.m_userRightReceived)
                    {
                        grpnameTXB.Focus();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Builds the group nodes of grpTRV and the group lists of the three rights tabs from one
        /// reply. Every node and item gets the group id as its Name, so later lookups and requests
        /// use the id rather than the display text. The id and name arrays are kept as parallel
        /// arrays for PrintGroupsToListView and the new-group name search.
        /// </summary>
        void vvic_OnGroupReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id)
        {
            this.m_groupIDs = group_ids;
            this.m_groupNames = group_names;

            groupLSV.BeginUpdate();
            sitemapGrouplistView.BeginUpdate();
            listViewSwitchMonitoringRightGroup.BeginUpdate();
            groupLSV.Items.Clear();
            sitemapGrouplistView.Items.Clear();
            listViewSwitchMonitoringRightGroup.Items.Clear();
            grpTRV.BeginUpdate();
            for (short i = 0; i < group_ids.Length; i++)
            {
                grpTRV.Nodes.Add(group_ids[i], group_names[i]);
                // The Tag string tells grpTRV_AfterSelect whether a node is a group or a user.
                grpTRV.Nodes[group_ids[i]].Tag = "Group";
                grpTRV.Nodes[group_ids[i]].ImageIndex = (int)ImageIndex.Group;
                grpTRV.Nodes[group_ids[i]].SelectedImageIndex = (int)ImageIndex.Group;

                ListViewItem item = new ListViewItem(group_names[i]);
                item.Name = group_ids[i];
                groupLSV.Items.Add(item);

                item = new ListViewItem(group_names[i]);
                item.Name = group_ids[i];
                sitemapGrouplistView.Items.Add(item);

                item = new ListViewItem(group_names[i]);
                item.Name = group_ids[i];
                this.listViewSwitchMonitoringRightGroup.Items.Add(item);
            }

            grpTRV.Sort();
            grpTRV.EndUpdate();

            // Selecting the first item raises each list's selection handler, but those handlers
            // load rights only while their own tab is shown.
            groupLSV.Items[0].Selected = true;
            sitemapGrouplistView.Items[0].Selected = true;
            this.listViewSwitchMonitoringRightGroup.Items[0].Selected = true;
            groupLSV.EndUpdate();

            sitemapGrouplistView.EndUpdate();
            this.listViewSwitchMonitoringRightGroup.EndUpdate();
        }

        /// <summary>
        /// Resets the background of a node and all its descendants to white; grpTRV_AfterSelect
        /// runs it over every root so only the new selection keeps the gray highlight.
        /// </summary>
        void ColorRecursive(TreeNode treeNode)
        {
            // operate on the node first
            treeNode.BackColor = Color.White;          
            foreach (TreeNode childTreeNode in treeNode.Nodes)
            {
                // recursive call for child nodes
                ColorRecursive(childTreeNode);
            }
        }

        /// <summary>
        /// State shared by the handlers. users holds the last user reply, selectednode is the node
        /// last raised by AfterSelect and the target of add, delete and apply, and change gates the
        /// toggles recorded in check and uncheck.
        /// </summary>
        private AddAccountStatus m_addAccountStatus;
        private UserInfoObj[] users;
        TreeNode selectednode;
        bool change;
        private List<int> check;
        private List<int> uncheck;
        /// <summary>
        /// m_siteobj comes from the manager at construction. m_groupIDs and m_groupNames come from
        /// the last group reply, where index i names group i in both arrays.
        /// </summary>
        private SiteObj[] m_siteobj;
        string[] m_groupIDs;
        string[] m_groupNames;
        bool[] tempUserOpLSV;
        private IC.VVInfoClient m_ic;
        private SiteTreeViewManager m_siteTreeViewManager;
        private bool m_userRightReceived;
        /// <summary>
        /// Site map ids the current group held when loaded, and the ids checked in the list;
        /// ApplySitemapAccessRight sends the difference between them.
        /// </summary>
        private string[] m_originalSiteMapRight;
        private List<string> m_newSiteMapRight;
        private SiteMapObj[] m_siteMapObj;
        private CommonClass.SiteTreeViewManager.ListViewItemComparer m_siteListViewSorter = new CommonClass.SiteTreeViewManager.ListViewItemComparer();
        /// <summary>
        /// Id of the stored auto-login user, 0 or less when there is none; groupAccountTAB_Leave
        /// compares the dialog's choice with it.
        /// </summary>
        private int m_autoLoginUserId;
        private GetUserGroupIndividualSwitchMonitoringRightDel m_getUserGroupIndividualSwitchMonitoringRightDel;
        private UpdateUserGroupIndividualSwitchMonitoringRightEventDel m_updateUserGroupIndividualSwitchMonitoringRightEventDel;
        /// <summary>
        /// Holds site ids and its switch Monitoring right mask with respect to user group
        /// </summary>
        private Dictionary<int, uint> m_siteSwitchDictionaryOld;
        /// <summary>
        /// Maps a site id to its site node in myTreeViewSwitchAllowed, as returned when the tree is
        /// built; a site node's children are its switches in bit order.
        /// </summary>
        private Dictionary<int, TreeNode> m_siteSwitchMonitoringRightTreeNodeDict;
        /// <summary>
        /// Holds site ids whose switch monitoring right mask has been changed
        /// </summary>
        private List<int> siteSwitchMaskChanged = new List<int>();
        /// <summary>
        /// Masks waiting to be sent, keyed by site id; a site is added only when its new mask
        /// differs from m_siteSwitchDictionaryOld.
        /// </summary>
        private Dictionary<int, uint> m_siteSwitchDictionaryNew = new Dictionary<int, uint>();
        /// <summary>
        /// Set when account support or auto-login is changed, and read by the opener through
        /// IsRestartRequired.
        /// </summary>
        private bool m_isRestartRequired = false;

        /// <summary>
        /// Loads the selected node into the edit area. A group node requests its rights, fills the
        /// group name and unlocks groupGBX; a user node requests the user's rights, fills name and
        /// password and unlocks UserGBX. The add and delete buttons are switched to match, and each
        /// context menu item is shown only while its button is enabled.
        /// </summary>
        void grpTRV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The add, delete and apply handlers act on selectednode, so it has to follow every
            // selection.
            selectednode = e.Node;
            foreach (TreeNode node in grpTRV.Nodes)
            {
                ColorRecursive(node);
            }
            grpTRV.SelectedNode.BackColor = Color.LightGray;
            string username;
            short k;
            if (e.Node.Tag.Equals("Group"))
            {
                // The rights list stays locked until vvic_OnUserRightEvent has filled it for this
                // group.
                userOpLSV.Enabled = false;
                m_ic.GetRight_Ctrl(e.Node.Name);
                nameTXB.Text = "";
                passwordTXB.Text = "";
                grpnameTXB.Text = e.Node.Text;
                groupGBX.Enabled = true;
                UserGBX.Enabled = false;

                newuserBTN.Enabled = true;
                deluserBTN.Enabled = false;
                this.newUserToolStripMenuItem.Visible = this.newuserBTN.Enabled;
                this.delUserToolStripMenuItem.Visible = this.deluserBTN.Enabled;
                
                // The Administrator group keeps its name and cannot be deleted. Any other group
                // can be deleted only when it has no user nodes, so a group with one user shows no
                // delete entry.
                if(grpnameTXB.Text.Equals(ADMINISTRATOR_GROUP))
                {
                    grpnameTXB.Enabled = false;
                    delGrpBTN.Enabled = false;
                    this.delGroupToolStripMenuItem.Visible = this.delGrpBTN.Enabled;
                }
                else
                {
                    grpnameTXB.Enabled = true;
                    if (e.Node.Nodes.Count > 0)
                        delGrpBTN.Enabled = false;
                    else
                        delGrpBTN.Enabled = true;
                    this.delGroupToolStripMenuItem.Visible = this.delGrpBTN.Enabled;
                }
            }
            else if (e.Node.Tag.Equals("User"))
            {
                m_ic.GetRight(e.Node.Name);
                // The parent node is the user's group, so its name is shown in the group box.
                grpnameTXB.Text = e.Node.Parent.Text;
                groupGBX.Enabled = false;
                UserGBX.Enabled = true;

                newuserBTN.Enabled = false;
                deluserBTN.Enabled = true;
                this.newUserToolStripMenuItem.Visible = this.newuserBTN.Enabled;
                this.delUserToolStripMenuItem.Visible = this.deluserBTN.Enabled;

                // The user is found by display name, not id. Each match overwrites the fields, and
                // the confirm box gets the same password so an unchanged user passes the match
                // check on apply.
                username = selectednode.Text;
                for (k = 0; k < users.Length; k++)
                {
                    if (users[k].user_name.Equals(username))
                    {
                        nameTXB.Text = users[k].user_name;
                        passwordTXB.Text = users[k].password;
                        confirmPwdTXB.Text = users[k].password;
                    }
                }
                // The administrator account cannot be renamed or deleted.
                if (nameTXB.Text.Equals(ADMINISTRATOR_USER))
                {
                    nameTXB.Enabled = false;
                    deluserBTN.Enabled = false;
                    this.delUserToolStripMenuItem.Visible = this.deluserBTN.Enabled;
                }
                else
                {
                    nameTXB.Enabled = true;
                    deluserBTN.Enabled = true;
                    this.delUserToolStripMenuItem.Visible = this.deluserBTN.Enabled;
                }

                // No group can be deleted while a user node is selected.
                delGrpBTN.Enabled = false;
                this.delGroupToolStripMenuItem.Visible = this.delGrpBTN.Enabled;
            }

            // The separator is shown only when at least one delete entry is visible.
            if (this.delGrpBTN.Enabled || this.deluserBTN.Enabled)
                userAccountToolStripSeparator.Visible = true;
            else
                userAccountToolStripSeparator.Visible = false;
        }


        /// <summary>
        /// Add group.
        /// </summary>
        private void newGrpBTN_Click(object sender, EventArgs e)
        {
            // Picks the first free name "New Group n", counting from 1: with "New Group 1" and
            // "New Group 2" taken it requests "New Group 3". The search stops after 999 has been
            // tried.
            string newGroupName = "New Group ";
            bool isExist = true;
            int index = 1;
            while (isExist)
            {
                isExist = false;
                newGroupName = "New Group ";
                newGroupName += index.ToString();

                for (short i = 0; i < m_groupIDs.Length; i++)
                {
                    if (m_groupNames[i].Equals(newGroupName))
                    {
                        isExist = true;
                        break;
                    }
                }
                index++;
                if (index == 1000)
                    break;
            }
            // The status and name tell the next user reply to select and focus the new group; Init
            // then reloads groups and users.
            m_addAccountStatus = AddAccountStatus.ADS_GROUP;
            m_lastLoadedGroup = newGroupName;
            m_ic.LogUserOperation(UserOperation.AddGroup);
            m_ic.AddGroup(newGroupName);
            Init();
        }

        /// <summary>
        /// Add user.
        /// </summary>
        private void newuserBTN_Click(object sender, EventArgs e)
        {
            // grpID is the Name of the selected node. It holds a group id because this button is
            // enabled only while a group node is selected.
            string grpID = selectednode.Name;
            string newUserName = "New User ";
            bool isExist = true;
            int index = 1;

            // The name search compares against users of every group, so "New User n" is unique
            // across the whole tree.
            while (isExist)
            {
                isExist = false;
                newUserName = "New User ";
                newUserName += index.ToString();

                for (short i = 0; i < users.Length; i++)
                {
                    if (users[i].user_name.Equals(newUserName))
                    {
                        isExist = true;
                        break;
                    }
                }
                index++;
                if (index == 1000)
                    break;
            }
            m_addAccountStatus = AddAccountStatus.ADS_USER;
            m_lastLoadedUser = newUserName;
            m_ic.LogUserOperation(UserOperation.AddUser);
            // The new user gets a random initial password, which the operator can replace in the
            // user box.
            m_ic.AddUser(newUserName, GenerateInitialPassword(), grpID);
            nameTXB.Focus();
            Init();
        }

        /// <summary>
        /// Builds a ten-character password by taking one character from each entry of sets, so it
        /// always holds upper case, lower case, digits and special characters. Each position uses
        /// one random byte modulo the set size: a byte of 30 on the 24-letter upper set gives index
        /// 6, which is 'G'.
        /// </summary>
        private static string GenerateInitialPassword()
        {
            const string upper = "ABCDEFGHJKLMNPQRSTUVWXYZ";
            const string lower = "abcdefghijkmnopqrstuvwxyz";
            const string digits = "23456789";
            const string special = "@#$%";
            string[] sets = { upper, lower, digits, special, upper, lower, digits, special, upper, lower };
            byte[] buf = new byte[sets.Length];
            // RNGCryptoServiceProvider fills the buffer with one random byte per position and is
            // disposed after this single call.
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(buf);
            }
            char[] chars = new char[sets.Length];
            for (int i = 0; i < sets.Length; i++)
            {
                chars[i] = sets[i][buf[i] % sets[i].Length];
            }
            return new string(chars);
        }

        /// <summary>
        /// Delete Group
        /// </summary>
        private void delGrpBTN_Click(object sender, EventArgs e)
        {
            // Deletes the selected group after a Yes/No prompt that names it. The log entry and
            // request go out only on Yes, and Init then reloads. The button is enabled only for
            // non-Administrator groups without users.
            string grpID = selectednode.Name;
            DialogResult result = MessageBox.Show(LangTranslator.Translate("Do you want to delete") + " '" + selectednode.Text + "' ?", LangTranslator.Translate("Delete group"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                m_ic.LogUserOperation(UserOperation.DeleteGroup);
                m_ic.DeleteGroup(grpID);
                Init();
            }

        }

        /// <summary>
        /// Delete User
        /// </summary>
        private void deluserBTN_Click(object sender, EventArgs e)
        {
            // Deletes the selected user after a Yes/No prompt that names it; the button is never
            // enabled for the administrator account.
            string usrID = selectednode.Name;
            DialogResult result = MessageBox.Show(LangTranslator.Translate("Do you want to delete") + " '" + selectednode.Text + "' ?", LangTranslator.Translate("Delete user"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                m_ic.LogUserOperation(UserOperation.DeleteUser);
                m_ic.DeleteUser(usrID);
                Init();
            }
        }

        /// <summary>
        /// Applies the edits of the shown tab. On the account tab, the enabled box, groupGBX or
        /// UserGBX, decides whether a group or a user is saved. On the camera and site map tabs,
        /// the checked state is collected and its difference from the loaded rights is sent. The
        /// switch tab has no branch here; its changes are sent from myTreeViewSwitchAllowed_Leave.
        /// </summary>
        private void rightApplyBTN_Click(object sender, EventArgs e)
        {

            if (tabCtrl.SelectedTab == groupAccountTAB)
            {
                if (groupGBX.Enabled)
                {
                    if (!grpnameTXB.Text.Equals(""))
                    {
                        // The duplicate check ignores case and is skipped when the new name equals
                        // the node's own name apart from case. Renaming "ops" to "OPS" passes,
                        // while "Ops" already used by another group is refused.
                        if (!grpTRV.SelectedNode.Text.ToUpper().Equals(grpnameTXB.Text.ToUpper()))
                        {
                            for (int i = 0; i < grpTRV.Nodes.Count; i++)
                            {
                                if (grpTRV.Nodes[i].Text.ToUpper().Equals(grpnameTXB.Text.ToUpper()))
                                {
                                    MessageBox.Show(LangTranslator.Translate("Group name") + " \"" + grpnameTXB.Text + "\" " + LangTranslator.Translate("has been used."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    grpnameTXB.Focus();
                                    return;
                                }
                            }
                        }
                        //update group name
                        this.m_ic.UpdateGroup(selectednode.Name, grpnameTXB.Text);
                        this.m_ic.LogUserOperation(UserOperation.UpdatedGroupName, grpnameTXB.Text);

                        //update group right
                        List<int> temp = new List<int>();
                        // Cancels toggles that put a row back where it started: each check entry
                        // with a matching uncheck entry is dropped from both lists. With check [2,
                        // 5] and uncheck [2], index 2 is dropped and only row 5, Recording, is
                        // added. Positions are removed from check in reverse so earlier removals
                        // do not shift later ones.
                        for (short i = 0; i < check.Count; i++)
                        {
                            for (short j = 0; j < uncheck.Count; j++)
                            {
                                if (check[i] == uncheck[j])
                                {
                                    temp.Add(i);
                                    uncheck.RemoveAt(j);
                                    break;
                                }
                            }
                        }
                        for (int i = temp.Count - 1; i >= 0; i--)
                        {
                            check.RemoveAt(temp[i]);
                        }
                        // The remaining rows are converted by convertToUserRight and sent as add
                        // or delete requests for the group id in selectednode.Name.
                        for (short i = 0; i < check.Count; i++)
                        {
                            this.m_ic.AddRight_Ctrl(selectednode.Name, (int)convertToUserRight(check[i]));
                        }
                        for (short i = 0; i < uncheck.Count; i++)
                        {
                            this.m_ic.DeleteRight_Ctrl(selectednode.Name, (int)convertToUserRight(uncheck[i]));
                        }
                        this.m_ic.LogUserOperation(UserOperation.UpdatedGroupAccessRight);
                        Init();
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("Group name cannot be empty!"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        grpnameTXB.Focus();
                    }
                }
                else if (UserGBX.Enabled)
                {
                    // User checks run in this order: password not empty, name not empty, password
                    // at least 8 characters, password format, confirmation equal. The first
                    // failure shows its message, focuses the box and stops.
                    if (passwordTXB.Text.Equals(""))
                    {
                        MessageBox.Show(LangTranslator.Translate("User password cannot be empty!"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        passwordTXB.Focus();
                        return;
                    }
                    if (nameTXB.Text.Equals(""))
                    {
                        MessageBox.Show(LangTranslator.Translate("User name cannot be empty!"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        nameTXB.Focus();
                        return;
                    }

                    if (passwordTXB.Text.Length < 8)
                    {
                        MessageBox.Show(LangTranslator.Translate("User password must be at least 8 characters."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        passwordTXB.Focus();
                        return;
                    }

                    if (EnvironmentManager.CheckPasswordFormat(passwordTXB.Text) == false)
                    {
                        MessageBox.Show(LangTranslator.Translate("User password must include capital letters, small letters, numbers and special characters."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        passwordTXB.Focus();
                        return;
                    }

                    if (!passwordTXB.Text.Equals(confirmPwdTXB.Text))
                    {
                        MessageBox.Show(LangTranslator.Translate("User passwords do not match!"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        passwordTXB.Focus();
                        return;
                    }

                    // A user name must be unique across all groups, ignoring case, unless it
                    // equals the selected user's own name in another case.
                    if (!grpTRV.SelectedNode.Text.ToUpper().Equals(nameTXB.Text.ToUpper()))
                    {
                        for (int i = 0; i < grpTRV.Nodes.Count; i++)
                        {
                            for (int j = 0; j < grpTRV.Nodes[i].Nodes.Count; j++)
                            {
                                if (grpTRV.Nodes[i].Nodes[j].Text.ToUpper().Equals(nameTXB.Text.ToUpper()))
                                {
                                    MessageBox.Show(LangTranslator.Translate("Username") + " '\"" + nameTXB.Text + "'" + LangTranslator.Translate(" has been used."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    nameTXB.Focus();
                                    return;
                                }

                            }
                        }
                    }
                    this.m_ic.LogUserOperation(UserOperation.UpdatedUser);
                    // The user is saved under the selected node's id with its parent group's id,
                    // and Init then reloads the tree.
                    this.m_ic.UpdateUser(selectednode.Name, nameTXB.Text, passwordTXB.Text, selectednode.Parent.Name);
                    Init();
                }
            }
            else if (tabCtrl.SelectedTab == accessRightTAB)
            {
                // The tree state is collected into m_updateAccessRight before
                // ApplyAccessRightSetting compares it with the loaded rights.
                GetUpdateCameraAccessList();
                ApplyAccessRightSetting(); 

            }
            else if (tabCtrl.SelectedTab == siteMapTabPage)
            {
                // The checked map ids are collected before ApplySitemapAccessRight compares them
                // with the loaded ones.
                GetNewSiteMapAccessRight();            
                ApplySitemapAccessRight();
            }
        }

        /// <summary>
        /// Maps a row of userOpLSV to a UserRight, rows 0 to 7 in the order the list holds them;
        /// any other index gives default(UserRight).
        /// </summary>
        private UserRight convertToUserRight(int index)
        {
            UserRight userRight = default(UserRight);

            switch (index)
            {
                case 0:
                    userRight = UserRight.VideoView;
                    break;
                case 1:
                    userRight = UserRight.AudioMonitoring;
                    break;
                case 2:
                    userRight = UserRight.Playback;
                    break;
                case 3:
                    userRight = UserRight.PTZ;
                    break;
                case 4:
                    userRight = UserRight.VideoBackup;
                    break;
                case 5:
                    userRight = UserRight.Recording;
                    break;
                case 6:
                    userRight = UserRight.SystemSetting;
                    break;
                case 7:
                    userRight = UserRight.SwitchControl;
                    break;
            }
            return userRight;
        }


        /// Close button
        private void CloseBTN_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which removes the client event handlers.
            Close();
        }

        // Changing color of groupBox
        private void groupGBX_EnabledChanged(object sender, EventArgs e)
        {
            // The enabled edit box gets a white background so the active one stands out.
            if (groupGBX.Enabled)
                groupGBX.BackColor = Color.White;
            else
                groupGBX.BackColor = Color.Transparent;
        }

        // Changing color of UserGroupBox
        private void UserGBX_EnabledChanged(object sender, EventArgs e)
        {
            if (UserGBX.Enabled)
                UserGBX.BackColor = Color.White;
            else
                UserGBX.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Removes each handler added in User_Account_Load. A new delegate for the same instance
        /// method compares equal to the subscribed one, so -= removes it. Without this, the client
        /// passed in from outside would keep calling into the closed form.
        /// </summary>
        private void UserAccountForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_ic.OnGroupReceivedEvent -= new IC.VVInfoClient.GroupInfoReceivedEvent(vvic_OnGroupReceivedEvent);
            m_ic.OnUserInfoReceivedEvent -= new IC.VVInfoClient.UserInfoReceivedEvent(vvic_OnUserInfoReceivedEvent);
            m_ic.OnUserRightEvent -= new IC.VVInfoClient.UserRightEvent(vvic_OnUserRightEvent);
            m_ic.OnCameraAccessRightReceivedEvent -= new IC.VVInfoClient.CameraAccessRightReceivedEvent(m_ic_OnCameraAccessRightReceivedEvent);
            m_ic.OnSiteMapAccessCtrlReceivedEvent -= new IC.VVInfoClient.SiteMapAccessCtrlReceivedEvent(m_ic_OnSiteMapAccessCtrlReceivedEvent);
            m_ic.OnSiteMapReceivedEvent -= new IC.VVInfoClient.SiteMapReceivedEvent(m_ic_OnSiteMapReceivedEvent);
            m_ic.OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent -= new VVInfoClient.GetUserGroupIndividualSwitchMonitoringRightReceivedEvent(m_ic_OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent);
            m_ic.OnUpdateUserGroupIndividualSwitchMonitoringRightEvent -= new VVInfoClient.UpdateUserGroupIndividualSwitchMonitoringRightEvent(m_ic_OnUpdateUserGroupIndividualSwitchMonitoringRightEvent);
        }

        /// <summary>
        /// A right click selects the node first, so the context menu actions work on the clicked
        /// node through selectednode.
        /// </summary>
        private void grpTRV_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Select the clicked node
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                grpTRV.SelectedNode = e.Node;
        }
        /// <summary>
        /// The menu items call the button handlers, so both paths share the same checks and
        /// requests.
        /// </summary>
        private void newGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newGrpBTN_Click(this, e);
        }

        private void newUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newuserBTN_Click(this, e);
        }

        private void delGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            delGrpBTN_Click(this, e);
        }

        private void delUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deluserBTN_Click(this, e);
        }

        /// <summary>
        /// Rejects characters outside letters, digits and the listed punctuation in the group name,
        /// user name and password boxes; empty text is accepted. On a mismatch the last character
        /// is removed and the caret moved to the end, so typing "ab!" leaves "ab". Setting Text
        /// raises this handler again with the shortened text.
        /// </summary>
        private void userIDTXB_TextChanged(object sender, EventArgs e)
        {
            TextBox sdr = (TextBox)sender;
            if (sdr.Text != "")
            {

                string RegEx = @"^[#*0-9A-Z_a-z_@() .,;:~///-]+$";
                Match M = Regex.Match(sdr.Text, RegEx);
                if (!M.Success)
                {
                    MessageBox.Show(LangTranslator.Translate("Invalid character!") + "\n" + LangTranslator.Translate("Please enter A-Z,a-z,0-9,/ # @ () * - ~ : ; , . _ space only"), LangTranslator.Translate("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (sdr.Text.Length > 0)
                    {
                        sdr.Text = sdr.Text.Substring(0, sdr.Text.Length - 1);
                        sdr.SelectionStart = sdr.Text.Length;
                        sdr.Focus();
                    }

                }
            }
        }

        /// <summary>
        /// Calls the apply handler with null arguments, which it never reads.
        /// </summary>
        void AskForSavingSettings()
        {
            if (MessageBox.Show(LangTranslator.Translate("Settings have been changed, do you want to save the settings?"), LangTranslator.Translate("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                rightApplyBTN_Click(this, null);
            }
        }

        /// <summary>
        /// Takes a snapshot of the rights checkboxes and texts when focus enters the edit panel.
        /// </summary>
        private void rightPAN_Enter(object sender, EventArgs e)
        {
            for (int i = 0; i < userOpLSV.Items.Count; i++)
            {
                this.tempUserOpLSV[i] = userOpLSV.Items[i].Checked;
            }
            this.tempgGrpnameTXB = grpnameTXB.Text;
            this.tempNameTXB = this.nameTXB.Text;
            this.tempPasswordTXB = this.passwordTXB.Text;
        }

        /// <summary>
        /// On leaving the panel, any difference from the snapshot taken on entry brings up the save
        /// prompt. The snapshots are refreshed before asking, so leaving again without further
        /// edits asks nothing.
        /// </summary>
        private void rightPAN_Leave(object sender, EventArgs e)
        {
            bool edited = false;
            if (this.tempgGrpnameTXB != this.grpnameTXB.Text)
            {
                edited = true;
            }
            this.tempgGrpnameTXB = grpnameTXB.Text;
            if (!edited && this.tempNameTXB != this.nameTXB.Text)
            {
                edited = true;
            }
            this.tempNameTXB = this.nameTXB.Text;
            if (!edited && this.tempPasswordTXB != this.passwordTXB.Text)
            {
                edited = true;
            }
            this.tempPasswordTXB = this.passwordTXB.Text;

            if (!edited)
            {
                for (int i = 0; i < userOpLSV.Items.Count; i++)
                {
                    if (this.tempUserOpLSV[i] != userOpLSV.Items[i].Checked)
                    {
                        edited = true; 
                        break;
                    }
                }
            }
            for (int i = 0; i < userOpLSV.Items.Count; i++)
            {
                this.tempUserOpLSV[i] = userOpLSV.Items[i].Checked;
            }
            if (edited)
            {
                AskForSavingSettings();
            }
        }

        private void UserAccountForm_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ItemSelectionChanged also fires for the item losing selection, so only a newly selected
        /// item on the shown camera tab requests rights; for group "1" Apply is disabled.
        /// </summary>
        private void grpLSV2_ItemSelectionChanged_1(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (tabCtrl.SelectedTab == accessRightTAB && e.IsSelected)
            {
                m_ic.GetCameraAccess_CtrlByGroup(e.Item.Name);
                if (e.Item.Name == "1")
                {
                    this.applyBTN.Enabled = false;
                }
            }
        }
        
        /// <summary>
        /// Rebuilds the full site tree, keeps the received rights as the baseline and checks them
        /// in the tree. siteID, camID and groupID are parallel arrays. When siteID is null, the
        /// group id is taken from the selected list item. The tree is enabled only for groups other
        /// than 1.
        /// </summary>
        private void m_ic_OnCameraAccessRightReceivedEvent(object sender, string[] siteID, int[] camID, string[] groupID)
        {
            m_originalAccessRigth.Clear();
            PrintAllCameraToSiteTreeView();
           
            if (siteID != null)
            {
                m_currentGroupID = groupID[0];
                for (int i = 0; i < siteID.Length; i++)
                {
                    AccessRightStruct accessRight = new AccessRightStruct();
                    accessRight.site_id = siteID[i];
                    accessRight.group_id = groupID[i];
                    accessRight.camIdx = camID[i];

                    m_originalAccessRigth.Add(accessRight);
                }
            }
            else
            {
                m_currentGroupID = groupLSV.SelectedItems[0].Name;
            }
                        
            PrintAccessRightToSiteTreeView();
            if (Convert.ToInt32(this.m_currentGroupID) != 1)
            {
                this.applyBTN.Enabled = true;
                siteTreeView.Enabled = true;
            }
            else
            {
                siteTreeView.Enabled = false;
            }
        }
         /// <summary>
        /// Print all user group to group List View
        /// </summary>
        private void PrintGroupsToListView(System.Windows.Forms.ListView groupListView)
        {
            // Refills the list from the stored arrays and selects the first item, which raises the
            // list's selection handler.
            groupListView.BeginUpdate();
            groupListView.Items.Clear();
            for (int i = 0; i < m_groupIDs.Length; i++)
            {
                ListViewItem item = new ListViewItem(m_groupNames[i]);
                item.Name = m_groupIDs[i];
                groupListView.Items.Add(item);
            }
            groupListView.Items[0].Selected = true;
            groupListView.EndUpdate();
        }



        /// <summary>
        /// Checks tree nodes for the rights in m_originalAccessRigth. For a site with cameras, when
        /// a camera node's GetCamIndex equals camIdx, the child at the position
        /// GetCameraIndexFromActualCameraIndex returns is checked. A site without cameras is
        /// checked for a right with camIdx 0. Checks set by code carry TreeViewAction.Unknown, so
        /// siteTreeView_AfterCheck does not spread them.
        /// </summary>
        private void PrintAccessRightToSiteTreeView()
        {
            TreeNode tempNode;
            int j;
            foreach (AccessRightStruct info in this.m_originalAccessRigth)
            {
                tempNode = this.m_siteTreeViewManager.GetTreeNodeWithAllSiteBySiteID(Convert.ToInt32(info.site_id), this.siteTreeView);
                if (tempNode != null)
                {
                    if (tempNode.Nodes.Count > 0)
                    {
                        for (j = 0; j < tempNode.Nodes.Count; j++)
                        {
                            if (this.m_siteTreeViewManager.GetCamIndex(tempNode.Nodes[j].Tag) == info.camIdx)
                            {
                                tempNode.Nodes[m_siteTreeViewManager.GetCameraIndexFromActualCameraIndex(info.site_id, info.camIdx)].Checked = true;
                            }
                        }
                    }
                    else if (tempNode.Nodes.Count == 0 && info.camIdx == 0)
                    {
                        tempNode.Checked = true;
                    }
                }
            }
            siteTreeView.BeginUpdate();
            siteTreeView.ExpandAll();
            // The root is set from its children through GetChildNodeCheck, which also sets every
            // inner node on the way.
            this.siteTreeView.Nodes[0].Checked = this.GetChildNodeCheck(this.siteTreeView.Nodes[0]);
            this.siteTreeView.Nodes[0].EnsureVisible();
            siteTreeView.EndUpdate();
        }


        /// <summary>
        /// Update check status of  parent Node 
        /// </summary>
        private bool GetChildNodeCheck(TreeNode parentNode)
        {
            // Returns whether every node below parentNode is checked, setting each inner child
            // from its own children on the way down. A parent that is already checked returns true
            // without looking further. A site with one checked and one unchecked camera becomes
            // unchecked, and so the root does too.
            Boolean retBool = true;
           
            if (parentNode.Checked)
            { }
            else
                for (int i = 0; i < parentNode.Nodes.Count; i++)
                {
                    if (parentNode.Nodes[i].Nodes.Count > 0)
                    {
                        
                        parentNode.Nodes[i].Checked=GetChildNodeCheck(parentNode.Nodes[i]);

                        if (!parentNode.Nodes[i].Checked)
                        { retBool = false; }
                    }
                    else
                    {
                        if (!parentNode.Nodes[i].Checked)
                        { retBool = false; }
                    }
                }
                
            return retBool;
        }
       
        /// <summary>
        /// Update parent node when user check parent node
        /// </summary>
        private void ParentNodeCheckedChange(TreeNode parentNode)
       {
           // Copies a node's check state to all its descendants, so checking a site checks every
           // camera under it.
           for (int i = 0; i < parentNode.Nodes.Count; i++)
           {
               parentNode.Nodes[i].Checked = parentNode.Checked;
               if (parentNode.Nodes[i].Nodes.Count > 0)
               {
                   ParentNodeCheckedChange(parentNode.Nodes[i]);
               }
           }
       }
        /// <summary>
        /// Recursively Check status of all parent node when user check parent node.
        /// </summary>
        private void ChildNodeCheckedChanged(TreeNode childNode)
        {
            // Walks up from a changed node. An unchecked child unchecks its parent, and a checked
            // child checks the parent only when all its siblings are checked; the walk continues
            // to the root. Checking the last unchecked camera of a site therefore checks the site.
            if (childNode.Parent != null)
            {
                TreeNode parentNode = childNode.Parent;
                if (!childNode.Checked && parentNode.Checked)
                {
                    //If child node uncheck and parent node check, set parent node uncheck
                    parentNode.Checked = childNode.Checked;
                }
                else if (childNode.Checked)
                {
                    bool isChecked = true;
                    foreach (TreeNode node in parentNode.Nodes)
                    {
                        //If found uncheck child node,then parent node shoulb be uncheck and terminate loop
                        if (!node.Checked)
                        {
                            isChecked = false;
                            break;
                        }
                    }
                    parentNode.Checked = isChecked;
                }
                ChildNodeCheckedChanged(parentNode);
            }
        }

        /// <summary>
        /// Builds a fresh "All Sites" root with every site and camera from the manager, which drops
        /// any earlier checks.
        /// </summary>
        private void PrintAllCameraToSiteTreeView()
        {
            siteTreeView.BeginUpdate();

            siteTreeView.Nodes.Clear();
            TreeNode parentNode = new TreeNode("All Sites");
            m_siteTreeViewManager.BuildSiteListNodes(parentNode);
            this.siteTreeView.Nodes.Add(parentNode);
            parentNode.EnsureVisible();

            siteTreeView.EndUpdate();
        }

        /// <summary>
        /// Builds the switch tree and keeps the map from site id to node that the masks handler
        /// uses. It has to run before a group's masks arrive, which is why
        /// tabCtrl_SelectedIndexChanged calls it before selecting a group.
        /// </summary>
        private void BuildSiteListWithSwitch()
        {
            this.myTreeViewSwitchAllowed.BeginUpdate();
           

            this.myTreeViewSwitchAllowed.Nodes.Clear();
            TreeNode parentNode = new TreeNode("All Sites");
            m_siteSwitchMonitoringRightTreeNodeDict = this.m_siteTreeViewManager.BuildSiteListNodesWithSwitchOption(parentNode);
            this.myTreeViewSwitchAllowed.Nodes.Add(parentNode);
            myTreeViewSwitchAllowed.Nodes[0].Expand();

            for (int h = 0; h < myTreeViewSwitchAllowed.Nodes[0].Nodes.Count; h++)
            {

                myTreeViewSwitchAllowed.Nodes[0].Nodes[h].Expand();

            }

            parentNode.EnsureVisible();

            this.myTreeViewSwitchAllowed.EndUpdate();
        }

        private void AddCheckChangedEvent(TreeNode parentNode)
        {
            if (parentNode.Nodes.Count > 0)
            {
                for (int i = 0; i < parentNode.Nodes.Count; i++)
                {
                    AddCheckChangedEvent(parentNode.Nodes[i]);
                }
            }
        }

        private void siteTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only user clicks spread. Checks set by code carry TreeViewAction.Unknown, and
            // skipping them keeps the parent and child updates below from re-entering this handler
            // for every node they change.
            if (e.Action != TreeViewAction.Unknown)
            {
                ParentNodeCheckedChange(e.Node);
                ChildNodeCheckedChanged(e.Node);
            }
        
        }
        /// <summary>
        /// Sends the difference between the collected and loaded camera rights, matching entries by
        /// numeric site id and camera index. With loaded {(5,1), (5,2)} and collected {(5,2),
        /// (7,0)} it adds (7,0) and deletes (5,1). Adds use m_currentGroupID and deletes use the
        /// group id stored with the old right. The rights are then requested again so the reply
        /// handler repaints the tree; an exception is logged and ends the work.
        /// </summary>
        private void ApplyAccessRightSetting()
        {
            try
            {
                bool isFound;
                List<AccessRightStruct> addingList = new List<AccessRightStruct>();//to be add access right 
                List<AccessRightStruct> deletedList = new List<AccessRightStruct>();//to be delete access right

                foreach (AccessRightStruct newRight in m_updateAccessRight)
                {
                    isFound = false;
                    foreach (AccessRightStruct oldRight in m_originalAccessRigth)
                    {
                        if (Convert.ToInt32(oldRight.site_id)==Convert.ToInt32(newRight.site_id) && oldRight.camIdx == newRight.camIdx)
                        {                        
                            isFound = true;
                            break;
                        }                            
                    }
                    if (isFound == false)
                        addingList.Add(newRight);
                }

                foreach (AccessRightStruct oldRight in m_originalAccessRigth)
                {
                    isFound = false;
                    foreach (AccessRightStruct newRight in m_updateAccessRight)
                    {
                        if (Convert.ToInt32(oldRight.site_id) == Convert.ToInt32(newRight.site_id) && oldRight.camIdx == newRight.camIdx)
                        {
                            isFound = true;
                            break;
                        }
                    }
                    if (isFound == false)//not found in updated list 
                        deletedList.Add(oldRight);
                }

                //update adding camera access 
                for (short i = 0; i < addingList.Count; i++)
                {
                    m_ic.AddCameraAccess_Ctrl(addingList[i].site_id, m_currentGroupID, addingList[i].camIdx); 
                }
                //update deleted camera access
                for (short i = 0; i < deletedList.Count; i++)
                {
                    m_ic.DeleteCameraAccess_Ctrl(deletedList[i].site_id, deletedList[i].group_id, deletedList[i].camIdx);
                }

                //update log
                m_ic.LogUserOperation(UserOperation.UpdatedSiteMonRight);

                //reload access right
                m_ic.GetCameraAccess_CtrlByGroup(m_currentGroupID);
             }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void GetUpdateCameraAccessList()
        {
            // Rebuilds m_updateAccessRight from the checked leaves below the root.
            m_updateAccessRight.Clear();
            GetChildNodeCheckedStatus(ref m_updateAccessRight, siteTreeView.Nodes[0]);
        }

        /// <summary>
        /// Collects the checked cameras and sites below the node as access rights.
        /// </summary>
        private void GetChildNodeCheckedStatus(ref List<AccessRightStruct> accessRightList, TreeNode parentNode)
        {
            // Only leaves are recorded; inner nodes are walked. A checked leaf at level 3 is a
            // camera, stored with the actual camera index computed from its position i and with
            // its parent's site id. A checked leaf at level 2 is a site without cameras, stored
            // with camera index 0.
            for (int i = 0; i < parentNode.Nodes.Count; i++)
            {
                if (parentNode.Nodes[i].Nodes.Count > 0)
                {
                    GetChildNodeCheckedStatus(ref accessRightList, parentNode.Nodes[i]);
                }
                else
                {
                    if (parentNode.Nodes[i].Checked)
                    {
                        AccessRightStruct accessRight = new AccessRightStruct();
                        if (parentNode.Nodes[i].Level == 3)
                        {
                            accessRight.camIdx = this.m_siteTreeViewManager.GetActualCameraIndex(this.m_siteTreeViewManager.GetSiteID(parentNode.Nodes[i].Tag), i);
                            accessRight.site_id = this.m_siteTreeViewManager.GetSiteID(parentNode.Tag);
                        }
                        else if (parentNode.Nodes[i].Level == 2)//site has no camera 
                        {
                            accessRight.camIdx = 0;
                            accessRight.site_id = this.m_siteTreeViewManager.GetSiteID(parentNode.Nodes[i].Tag);
                        }
                        accessRightList.Add(accessRight);
                    }
                }
            }
        }
        
        /// <summary>
        /// Loads the first group when a rights tab is shown: selecting item 0 raises that list's
        /// selection handler, which now passes its tab check. The site map tab refills its group
        /// list first, and the switch tab rebuilds its tree first so the node map exists when the
        /// masks arrive.
        /// </summary>
        private void tabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabCtrl.SelectedTab == groupAccountTAB)
            {
                // Apply is enabled again on the account tab because the rights tabs disable it for
                // group 1.
                this.applyBTN.Enabled = true;
            }
            else if (tabCtrl.SelectedTab == accessRightTAB)
            {
                groupLSV.Items[0].Selected = true;
            } 
            else if (tabCtrl.SelectedTab == siteMapTabPage)
            {
                PrintGroupsToListView(sitemapGrouplistView);
            }
            else if (tabCtrl.SelectedTab == this.tabPageSwitchMonitoringRight)
            {
                this.BuildSiteListWithSwitch();
                listViewSwitchMonitoringRightGroup.Items[0].Selected = true;

            }
        }


        private void groupLSV_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by the camera and site map group lists: the selected item is drawn gray and
            // all others in the window color.
            ListView lsvSender = (ListView)sender;
            for (int i = 0; i < lsvSender.Items.Count; i++)
            {
                if (lsvSender.Items[i].Selected)
                {
                    lsvSender.Items[i].BackColor = Color.LightGray;
                    
                }
                else
                {
                    lsvSender.Items[i].BackColor = SystemColors.Window;
                }
            }
        }

        private void sitemapGrouplistView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Only a newly selected item on the shown site map tab sets the current group and
            // requests its maps; for group "1" Apply is disabled.
            if (this.tabCtrl.SelectedTab == siteMapTabPage && e.IsSelected)
            {
                this.m_currentGroupID = e.Item.Name;
                m_ic.GetSiteMapAccessCtrlByGroupID(e.Item.Name);
                if (e.Item.Name == "1")
                {
                    this.applyBTN.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the site map list, keeps the received ids as the baseline and checks them.
        /// Apply is disabled first and enabled again only for groups other than 1, whose list also
        /// stays disabled. When GroupID is null, the group id comes from the selected group item.
        /// </summary>
        void m_ic_OnSiteMapAccessCtrlReceivedEvent(object sender, string[] siteMapID, string[] GroupID)
        {
            applyBTN.Enabled = false;
            PrintSiteMapList();
            this.m_originalSiteMapRight = siteMapID;
            if (GroupID != null)
            {
                this.m_currentGroupID = GroupID[0];
            }
            else
            {
                this.m_currentGroupID = sitemapGrouplistView.SelectedItems[0].Name;
            }

            UpdateSiteMapAccessRight();
            if (Convert.ToInt32(this.m_currentGroupID) != 1)
            {
                this.applyBTN.Enabled = true;
                sitemapListView.Enabled = true;
            }
            else
            {
                sitemapListView.Enabled = false;
            }
        }

        void m_ic_OnSiteMapReceivedEvent(object sender, SiteMapObj[] ds)
        {
            // Keeps the site map list requested in the constructor for PrintSiteMapList.
            m_siteMapObj = ds;
        }

        private void GetNewSiteMapAccessRight()
        {
          // Collects the map ids of the checked items; PrintSiteMapList stores each item's map id
          // in its Tag.
          m_newSiteMapRight = new List<string>();
          foreach (ListViewItem item in sitemapListView.Items)
          {
              if (item.Checked)
              {
                  m_newSiteMapRight.Add(item.Tag.ToString());
              }
          }
        }
      
        /// <summary>
        /// Checks every item whose map id equals one of the loaded ids. Both sides are compared as
        /// numbers, so "07" and "7" match.
        /// </summary>
        private void UpdateSiteMapAccessRight()
        {
            if (m_originalSiteMapRight != null)
            {
                foreach (string site_map_id in m_originalSiteMapRight)
                {
                    foreach (ListViewItem item in sitemapListView.Items)
                    {
                        if (Convert.ToInt32(item.Tag) == Convert.ToInt32(site_map_id))
                        {
                            item.Checked = true;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Lists each known site map with its description, and puts "Default map" in the type
        /// column for the default map or a single space otherwise. The list is sorted with the
        /// comparer set in the constructor. With no map list, a message is shown and the list stays
        /// empty.
        /// </summary>
        private void PrintSiteMapList()
        {
            sitemapListView.BeginUpdate();
            sitemapListView.Items.Clear();
            if (m_siteMapObj != null)
            {
                foreach (SiteMapObj siteMapObj in m_siteMapObj)
                {
                    ListViewItem item = new ListViewItem(siteMapObj.name);
                    item.Tag = siteMapObj.mapID;
                    item.SubItems.Add(siteMapObj.description);                    
                    if (siteMapObj.type == (int)e_siteMap_Type.DEFAULT_MAP)
                    {
                        item.SubItems.Add("Default map");
                    }
                    else
                    {
                        item.SubItems.Add(" ");
                    }
                    sitemapListView.Items.Add(item);
                }
                sitemapListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            else
            {
                MessageBox.Show(LangTranslator.Translate("No sitemap exist!"));
            }
            sitemapListView.Sort();
            sitemapListView.EndUpdate();
        }
  
        /// <summary>
        /// Sends the difference between checked and loaded site map ids for m_currentGroupID,
        /// comparing ids as numbers. With loaded {"1", "2"} and checked {"2", "4"} it adds 4 and
        /// deletes 1. When nothing was loaded, every checked id is added. The rights are then
        /// requested again to refresh the list.
        /// </summary>
        private void ApplySitemapAccessRight()
        {
            List<string> addingList = new List<string>();//to be add access right 
            List<string> deletedList = new List<string>();//to be delete access right
            if (m_originalSiteMapRight != null)
            {
                bool isFound;

                foreach (string oldRight in m_originalSiteMapRight)
                {
                    isFound = false;
                    foreach (string newRight in m_newSiteMapRight)
                    {
                        if (Convert.ToInt32(oldRight) == Convert.ToInt32(newRight))
                        {
                            isFound = true;
                            break;
                        }
                    }
                    if (!isFound)
                        deletedList.Add(oldRight);
                }

                foreach (string newRight in m_newSiteMapRight)
                {
                    isFound = false;
                    foreach (string oldRight in m_originalSiteMapRight)
                    {
                        if (Convert.ToInt32(newRight) == Convert.ToInt32(oldRight))
                        {
                            isFound = true;
                            break;
                        }
                    }
                    if (!isFound)
                        addingList.Add(newRight);
                }
            }
            else
            {
                addingList = m_newSiteMapRight;
            }
            //update adding sitemap access 
            foreach (string site_map_id in addingList)
            {
                m_ic.UpdateSiteMapAccessCtrl(site_map_id, m_currentGroupID);
            }
            //update deleted sitemap access
            foreach (string site_map_id in deletedList)
            {
                m_ic.DeleteSiteMapAccessCtrl(site_map_id, m_currentGroupID);
            }

            m_ic.GetSiteMapAccessCtrlByGroupID(m_currentGroupID);
        }

        private void siteTreeView_Leave(object sender, EventArgs e)
        {
            // On leaving the camera tree the checked state is collected, and the save prompt
            // appears whenever at least one camera or site is checked.
            GetUpdateCameraAccessList();
            if (m_updateAccessRight.Count > 0)
            {
            if (MessageBox.Show(LangTranslator.Translate("Settings have been changed, do you want to save the settings?"), LangTranslator.Translate("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ApplyAccessRightSetting();
                }
            }
        }

        private void sitemapListView_Leave(object sender, EventArgs e)
        {
            
            // Compares the checked map ids with the loaded ones: a different count, or a different
            // id string at any position, counts as a change. When nothing was loaded, no prompt is
            // shown.
            GetNewSiteMapAccessRight();
            bool isModified = false;

            if (this.m_originalSiteMapRight != null)
            {
                if (this.m_newSiteMapRight == null)
                {
                    isModified = true;
                }
                else if (this.m_originalSiteMapRight.Length != this.m_newSiteMapRight.Count)
                {
                    isModified = true;
                }
                else
                {
                    for (int i = 0; i < m_originalSiteMapRight.Length; i++)
                    {
                        if (!this.m_originalSiteMapRight[i].Equals(this.m_newSiteMapRight[i]))
                        {
                            isModified = true;
                            break;
                        }
                    }
                }
            }

            if (isModified)
            {
                if (MessageBox.Show(LangTranslator.Translate("Settings have been changed, do you want to save the settings?"), LangTranslator.Translate("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ApplySitemapAccessRight();
                }
            }
        }

        private void sitemapListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A header click sets the sort column and flips the order between Ascending and
            // Descending; from any other state, such as None, the first click gives Ascending. The
            // comparer reads the same column and order when Sort runs.
            m_siteListViewSorter.SetCol(e.Column);
            if (sitemapListView.Sorting == SortOrder.Ascending) { sitemapListView.Sorting = SortOrder.Descending; }
            else { sitemapListView.Sorting = SortOrder.Ascending; }
            m_siteListViewSorter.SetSortOrder(sitemapListView.Sorting);
            sitemapListView.Sort();

        }

        /// <summary>
        /// Tells the opener whether account support or auto-login was changed in this dialog.
        /// </summary>
        public bool IsRestartRequired
        {
            get { return m_isRestartRequired; }
            set { m_isRestartRequired = value; }
        }

        /// <summary>
        /// By the time Click fires, the box already shows its new state. On Yes the tabs are
        /// locked, the restart flag is set, the stored auto-login user is reset to an encrypted
        /// "0", the auto-login flag is written from the box state, and the dialog result is set to
        /// Cancel, which closes the form when it is shown as a dialog. On No the box is set back.
        /// </summary>
        private void checkBoxSupportUserAccount_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LangTranslator.Translate("Are you sure to change user account support settings? (Restart is required)"), LangTranslator.Translate("Confirm"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.tabCtrl.Enabled = false;
                m_isRestartRequired = true;
                if (this.checkBoxSupportUserAccount.Checked)
                {
                    this.m_ic.LogUserOperation(UserOperation.DisableUserAccountSupport);
                }
                else
                {
                    this.m_ic.LogUserOperation(UserOperation.EnableUserAccountSupport);
                }
                Encryption encryption = new Encryption();
                this.m_ic.UpdateSystemSettings("Auth", "AutoLoginUserID", encryption.Encrypt("0"));
                this.m_ic.UpdateSystemSettings("Auth", "AutoLogin", this.checkBoxSupportUserAccount.Checked ? encryption.Encrypt("False") : encryption.Encrypt("True"));
                System.Threading.Thread.Sleep(200);
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                this.checkBoxSupportUserAccount.Checked = !this.checkBoxSupportUserAccount.Checked;
            }
        }

        private void checkBoxEnabledAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            // The user list can be used only while auto-login is checked.
            this.comboBoxAutoLoginUserList.Enabled = this.checkBoxEnabledAutoLogin.Checked;
        }

        /// <summary>
        /// On leaving the account tab, checks whether the auto-login choice differs from the stored
        /// id: turned on with none stored, turned off with one stored, or another user picked. A
        /// stored id of 4 with the combo on a user whose id is 7 counts as a change. On Yes, the
        /// chosen user's id (or "0" when off) is written encrypted and the dialog closes with
        /// Cancel. On No, the combo returns to the stored user, or the box is unchecked when none
        /// is stored.
        /// </summary>
        private void groupAccountTAB_Leave(object sender, EventArgs e)
        {
            bool hasChange = false;
            if (this.checkBoxEnabledAutoLogin.Checked && this.m_autoLoginUserId == 0)
            {
                hasChange = true;
            }
            else if (!this.checkBoxEnabledAutoLogin.Checked && this.m_autoLoginUserId != 0)
            {
                hasChange = true;
            }
            else if (this.checkBoxEnabledAutoLogin.Checked && this.comboBoxAutoLoginUserList.SelectedIndex != -1
                && this.m_autoLoginUserId != Convert.ToInt32(this.users[this.comboBoxAutoLoginUserList.SelectedIndex].user_id))
            {
                hasChange = true;
            }
            if (hasChange)
            {
                if (MessageBox.Show(LangTranslator.Translate("Are you sure to change auto login settings? (Restart is required)"), LangTranslator.Translate("Confirm"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.tabCtrl.Enabled = false;
                    m_isRestartRequired = true;
                    if (this.checkBoxEnabledAutoLogin.Checked)
                    {
                        this.m_ic.LogUserOperation(UserOperation.EnableAutoLogin);
                    }
                    else
                    {
                        this.m_ic.LogUserOperation(UserOperation.DisablAutoLogin);
                    }
                    Encryption encryption = new Encryption();
                    if (this.checkBoxEnabledAutoLogin.Checked)
                    {
                        this.m_ic.UpdateSystemSettings("Auth", "AutoLoginUserID", encryption.Encrypt(this.users[this.comboBoxAutoLoginUserList.SelectedIndex].user_id));
                    }
                    else
                    {
                        this.m_ic.UpdateSystemSettings("Auth", "AutoLoginUserID", encryption.Encrypt("0"));
                    }
                    System.Threading.Thread.Sleep(200);
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
                else
                {
                    if (this.m_autoLoginUserId > 0)
                    {
                        for (int i = 0; i < this.users.Length; i++)
                        {
                            if (Convert.ToInt32(this.users[i].user_id) == this.m_autoLoginUserId)
                            {
                                this.comboBoxAutoLoginUserList.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        this.checkBoxEnabledAutoLogin.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Loads one group's switch masks. Pending changes are dropped and the tree is disabled,
        /// which also keeps myTreeViewSwitchAllowed_AfterCheck from recording the checks the reply
        /// sets. The request carries the stored delegate so the reply reaches the masks handler.
        /// </summary>
        private void listViewSwitchMonitoringRightGroup_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (this.tabCtrl.SelectedTab == this.tabPageSwitchMonitoringRight && e.IsSelected)
            {
                //reset stored values for temporary changes to switch monitoring right.
                this.m_siteSwitchDictionaryNew.Clear();
                this.siteSwitchMaskChanged.Clear();
                //until all the site switch mask updates on the screen the site switch mask updates are not obtained(not synchronized with user).
                this.myTreeViewSwitchAllowed.Enabled = false;
                this.m_currentGroupID = e.Item.Name;
                this.m_ic.GetUserGroupIndividualSwitchMonitoringRight(m_getUserGroupIndividualSwitchMonitoringRightDel, Convert.ToInt32 (e.Item.Name));
                if (e.Item.Name == "1")
                {
                    this.applyBTN.Enabled = false;
                }
            }
        }



        private void myTreeViewSwitchAllowed_Leave(object sender, EventArgs e)
        {
            // Offers to save when any site recorded by AfterCheck now has a mask that differs from
            // the loaded one. The mask is rebuilt from the site's switch nodes, with bit u for
            // child u. On Yes, each differing mask goes into m_siteSwitchDictionaryNew with a log
            // line per site, and one update request sends them all; the update reply then reloads
            // the masks.
            bool isModified = false;
            if (this.siteSwitchMaskChanged.Count > 0)
            {
                for (int h = 0; h < this.siteSwitchMaskChanged.Count; h++)
                {
                    TreeNode siteNode = m_siteSwitchMonitoringRightTreeNodeDict[this.siteSwitchMaskChanged[h]];
                    int updatedSwitchAllowed = 0;
                    for (int u = 0; u < siteNode.Nodes.Count; u++)
                    {
                        if (siteNode.Nodes[u].Checked)
                        {
                            updatedSwitchAllowed |= ((int)Math.Pow(2, u));
                        }
                    }
                    if (m_siteSwitchDictionaryOld[this.siteSwitchMaskChanged[h]] != updatedSwitchAllowed)
                    {
                        isModified = true;
                    }
                }
            }
            if (isModified)
            {
                if (MessageBox.Show(LangTranslator.Translate("Settings have been changed, do you want to save the settings?"), LangTranslator.Translate("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    for (int h = 0; h < this.siteSwitchMaskChanged.Count; h++)
                    {
                        TreeNode siteNode = m_siteSwitchMonitoringRightTreeNodeDict[this.siteSwitchMaskChanged[h]];
                        uint updatedSwitchAllowed = 0;
                        // log lists each switch position, 1-based and followed by a comma, with an
                        // empty slot for each unchecked switch: three switches with the first and
                        // third checked give "1,,3,".
                        string log = "";
                        for (int u = 0; u < siteNode.Nodes.Count; u++)
                        {
                            if (siteNode.Nodes[u].Checked)
                            {
                                updatedSwitchAllowed |= ((uint)1 << u);
                                log += (u+1) + "," ;
                            }
                            else
                            {
                                log += "," ;
                            }
                        }
                        if (this.m_siteSwitchDictionaryOld[this.siteSwitchMaskChanged[h]] != updatedSwitchAllowed)
                        {
                            if (!m_siteSwitchDictionaryNew.ContainsKey(this.siteSwitchMaskChanged[h]))
                            {
                                m_siteSwitchDictionaryNew.Add(this.siteSwitchMaskChanged[h], updatedSwitchAllowed);
                            }
                            else
                            {
                                m_siteSwitchDictionaryNew[this.siteSwitchMaskChanged[h]] = updatedSwitchAllowed;
                            }
                            this.m_ic.LogUserOperation(UserOperation.UpdatedSwitchMask, this.listViewSwitchMonitoringRightGroup.SelectedItems[0].Text + ":" + this.m_siteTreeViewManager.GetSiteName( siteSwitchMaskChanged[h].ToString() ) + "->" + log);
                        }
                    }
                    if (m_siteSwitchDictionaryNew.Count > 0)
                    {
                        this.m_ic.UpdateUserGroupIndividualSwitchMonitoringRight(m_updateUserGroupIndividualSwitchMonitoringRightEventDel, Convert.ToInt32(m_currentGroupID), m_siteSwitchDictionaryNew);
                    }
                }
            }
        }


        private void myTreeViewSwitchAllowed_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Records the site id of a changed switch node only while the tree is enabled, which
            // is after a group's masks have loaded and only for groups other than 1. Each site id
            // is kept once.
            if (this.myTreeViewSwitchAllowed.Enabled)
            {
                if (e.Node.Level == 3)
                {
                    //site id stored as tag at level 3
                    if (!this.siteSwitchMaskChanged.Contains((int)e.Node.Tag))
                    {
                        this.siteSwitchMaskChanged.Add((int)e.Node.Tag);
                    }
                }
            }

        }
          

       
    }
}
