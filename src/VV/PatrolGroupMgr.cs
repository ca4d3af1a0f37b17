/*
 * The constructor works on a copy of the given schedule and keeps the original node lists as the
 * base for comparison. BuildTrees fills both trees through SiteTreeViewManager, then
 * ShowPatrolSchedule pushes the copy into the controls and ticks its nodes. Before the dialog is
 * shown, SetDateTimeRange and SetWeekday can overwrite parts of the copy and redisplay it.
 * okBTN_Click checks the input, writes it back into the copy, and works out which nodes to add and
 * remove.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;
using GarraRex.Objects;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Adds or edits one patrol schedule: its name, weekdays, start and end time, how long each
    /// view or site is shown, and the group views and sites it goes through. On OK m_patrolSchedule
    /// holds the input and m_insertList / m_deleteList the view and site nodes to add and to
    /// remove: for a new schedule every chosen node, for a stored one the difference from what it
    /// held. A schedule of a running patrol is shown read-only. The caller checks the name and the
    /// time slot, and opens the dialog again with the rejected input and its ERROR_MASK.
    /// </summary>
    public class PatrolGroupMgr : Form
    {
        /// <summary>
        /// Flags are combined with bitwise OR. The constructor tests the running state first, then
        /// the name, then the time slot, so a mask of 3 shows only the name message.
        /// </summary>
        public enum ERROR_MASK
        {
            INVALID_GROUP_NAME = 1,
            INVALID_TIME_SLOT = 2
        }

        private const int NO_OF_WEEKDAY = 7;

        public PatrolList m_patrolSchedule;
        /// <summary>
        /// Both lists are replaced on each successful OK and stay empty until then.
        /// </summary>
        public List<PatrolNode> m_insertList = new List<PatrolNode>();
        public List<PatrolNode> m_deleteList = new List<PatrolNode>();

        private SiteTreeViewManager m_siteTreeViewManager;
        /// <summary>
        /// Kept as the caller's own lists, not copies, so okBTN_Click can diff the final ticks
        /// against what the schedule held.
        /// </summary>
        private List<PatrolNode> m_storedViewList;
        private List<PatrolNode> m_storedSiteList;

        private TextBox nameTextBox = new TextBox();
        private CheckBox[] weekdayCheckBoxes = new CheckBox[NO_OF_WEEKDAY];
        private DateTimePicker startTimePicker = new DateTimePicker();
        private DateTimePicker endTimePicker = new DateTimePicker();
        private CheckBox endOfDayCheckBox = new CheckBox();
        private NumericUpDown viewIntervalUpDown = new NumericUpDown();
        private CheckBox eventPriorityCheckBox = new CheckBox();
        private TreeView viewTreeView = new TreeView();
        private TreeView siteTreeView = new TreeView();
        private Label errorLabel = new Label();
        private Button okBTN = new Button();
        private Button cancelBTN = new Button();

        /// <summary>
        /// Opens an empty schedule that is not running and has no error to show.
        /// </summary>
        public PatrolGroupMgr(SiteTreeViewManager siteTreeViewManager, ImageList viewImageList, ImageList siteImageList)
            : this(siteTreeViewManager, new PatrolList(), viewImageList, siteImageList, false, 0)
        {
        }

        public PatrolGroupMgr(SiteTreeViewManager siteTreeViewManager, PatrolList patrolSchedule, ImageList viewImageList, ImageList siteImageList, bool isRunning, int errorMask)
        {
            m_siteTreeViewManager = siteTreeViewManager;
            m_storedViewList = patrolSchedule.patrolViewList;
            m_storedSiteList = patrolSchedule.patrolSiteList;
            // Editing a copy leaves the caller's schedule unchanged if the dialog is cancelled.
            // Its node lists are new lists holding the same PatrolNode objects.
            m_patrolSchedule = CopyPatrolList(patrolSchedule);

            // Must run before ShowPatrolSchedule, which clamps viewInterval to the 1 to 3600 range
            // set there and ticks nodes in trees whose check boxes are switched on there.
            InitializeComponent();
            viewTreeView.ImageList = viewImageList;
            siteTreeView.ImageList = siteImageList;
            BuildTrees();
            ShowPatrolSchedule();

            if (isRunning)
            {
                foreach (Control control in Controls)
                {
                    // Disables every direct child except Cancel, including the labels and the
                    // weekday boxes, so the schedule can be viewed but not changed.
                    control.Enabled = control == cancelBTN;
                }
                errorLabel.Text = LangTranslator.Translate("The patrol is running, stop it to edit this schedule.");
            }
            else if ((errorMask & (int)ERROR_MASK.INVALID_GROUP_NAME) != 0)
            {
                errorLabel.Text = LangTranslator.Translate("This patrol name is used already, please enter another one.");
                nameTextBox.BackColor = Color.MistyRose;
            }
            else if ((errorMask & (int)ERROR_MASK.INVALID_TIME_SLOT) != 0)
            {
                errorLabel.Text = LangTranslator.Translate("The time overlaps another patrol, please change it.");
                startTimePicker.CalendarMonthBackground = endTimePicker.CalendarMonthBackground = Color.MistyRose;
            }
        }

        /// <summary>
        /// Lays every control out at fixed coordinates. Weekday box i, from Mon at 0 to Sun at 6,
        /// is the one tied to bit i of the day mask.
        /// </summary>
        private void InitializeComponent()
        {
            Text = LangTranslator.Translate("Patrol schedule");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 470);

            AddLabel(LangTranslator.Translate("Name:"), 10, 13);
            nameTextBox.SetBounds(120, 10, 430, 22);

            AddLabel(LangTranslator.Translate("Days:"), 10, 43);
            string[] dayNames = { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" };
            for (int i = 0; i < NO_OF_WEEKDAY; i++)
            {
                weekdayCheckBoxes[i] = new CheckBox();
                weekdayCheckBoxes[i].SetBounds(120 + i * 62, 40, 60, 22);
                weekdayCheckBoxes[i].Text = LangTranslator.Translate(dayNames[i]);
                Controls.Add(weekdayCheckBoxes[i]);
            }

            AddLabel(LangTranslator.Translate("Time:"), 10, 73);
            startTimePicker.SetBounds(120, 70, 90, 22);
            endTimePicker.SetBounds(230, 70, 90, 22);
            foreach (DateTimePicker picker in new DateTimePicker[] { startTimePicker, endTimePicker })
            {
                picker.Format = DateTimePickerFormat.Custom;
                picker.CustomFormat = "HH:mm";
                picker.ShowUpDown = true;
            }
            endOfDayCheckBox.SetBounds(335, 70, 200, 22);
            endOfDayCheckBox.Text = LangTranslator.Translate("to the end of the day (24:00)");
            endOfDayCheckBox.CheckedChanged += new EventHandler(endOfDayCheckBox_CheckedChanged);

            AddLabel(LangTranslator.Translate("Show each for (s):"), 10, 103);
            viewIntervalUpDown.SetBounds(120, 100, 90, 22);
            viewIntervalUpDown.Minimum = 1;
            viewIntervalUpDown.Maximum = 3600;
            eventPriorityCheckBox.SetBounds(230, 100, 300, 22);
            eventPriorityCheckBox.Text = LangTranslator.Translate("Events take priority over the patrol");

            AddLabel(LangTranslator.Translate("Views:"), 10, 133);
            viewTreeView.SetBounds(10, 153, 265, 230);
            AddLabel(LangTranslator.Translate("Sites:"), 285, 133);
            siteTreeView.SetBounds(285, 153, 265, 230);
            viewTreeView.CheckBoxes = siteTreeView.CheckBoxes = true;

            errorLabel.SetBounds(10, 390, 540, 34);
            errorLabel.ForeColor = Color.Red;

            okBTN.SetBounds(380, 430, 80, 28);
            okBTN.Text = LangTranslator.Translate("OK");
            okBTN.Click += new EventHandler(okBTN_Click);
            cancelBTN.SetBounds(470, 430, 80, 28);
            cancelBTN.Text = LangTranslator.Translate("Cancel");
            cancelBTN.DialogResult = DialogResult.Cancel;
            CancelButton = cancelBTN;

            Controls.AddRange(new Control[] { nameTextBox, startTimePicker, endTimePicker, endOfDayCheckBox, viewIntervalUpDown,
                eventPriorityCheckBox, viewTreeView, siteTreeView, errorLabel, okBTN, cancelBTN });
        }

        private void AddLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.SetBounds(x, y, 110, 20);
            label.Text = text;
            Controls.Add(label);
        }

        /// <summary>
        /// Copies field by field. A field added to PatrolList but not copied here would come back
        /// with PatrolList's default value.
        /// </summary>
        private static PatrolList CopyPatrolList(PatrolList source)
        {
            PatrolList copy = new PatrolList();
            copy.ID = source.ID;
            copy.desc = source.desc;
            copy.startTime = source.startTime;
            copy.endTime = source.endTime;
            copy.creatTime = source.creatTime;
            copy.viewInterval = source.viewInterval;
            copy.patrolInterval = source.patrolInterval;
            copy.eventPriority = source.eventPriority;
            copy.day = source.day;
            copy.patrolViewList = new List<PatrolNode>(source.patrolViewList);
            copy.patrolSiteList = new List<PatrolNode>(source.patrolSiteList);
            copy.count = source.count;
            copy.groupID = source.groupID;
            copy.siteMatrixID = source.siteMatrixID;
            copy.monitorID = source.monitorID;
            return copy;
        }

        /// <summary>
        /// The group views as the tree manager lists them, and the sites under their customers.
        /// </summary>
        private void BuildTrees()
        {
            // Clearing first keeps a repeated build from doubling the view tree.
            viewTreeView.Nodes.Clear();
            // Every group view hangs below this one root, so view nodes sit at level 1 or deeper.
            TreeNode rootNode = viewTreeView.Nodes.Add(LangTranslator.Translate("All connection profiles"));
            m_siteTreeViewManager.BuildTreeViewNodes(m_siteTreeViewManager.GetGroupVideoViewNodes(), rootNode, SiteTreeViewManager.RootViewListTreeViewType.GroupViews);
            m_siteTreeViewManager.BuildSiteListNodesWithNoCam(siteTreeView);
        }

        private void ShowPatrolSchedule()
        {
            nameTextBox.Text = m_patrolSchedule.desc;
            for (int i = 0; i < NO_OF_WEEKDAY; i++)
            {
                // A day mask of 5 (binary 101) ticks Mon and Wed.
                weekdayCheckBoxes[i].Checked = (m_patrolSchedule.day & (1 << i)) != 0;
            }
            // Only the hour and minute are carried over, placed on today's date, because the
            // picker shows time alone.
            startTimePicker.Value = DateTime.Today.AddHours(m_patrolSchedule.startTime.Hour).AddMinutes(m_patrolSchedule.startTime.Minute);
            // A stored end of 23:59 stands for the end of the day.
            endOfDayCheckBox.Checked = m_patrolSchedule.endTime.Hour == 23 && m_patrolSchedule.endTime.Minute == 59;
            // At end of day the picker still shows 23:59; the end-of-day box disables it.
            endTimePicker.Value = DateTime.Today.AddHours(m_patrolSchedule.endTime.Hour).AddMinutes(m_patrolSchedule.endTime.Minute);
            // Clamps the stored interval into the picker's range, so a stored 0 shows as 1 and is
            // saved as 1 on OK.
            viewIntervalUpDown.Value = Math.Max(viewIntervalUpDown.Minimum, Math.Min(viewIntervalUpDown.Maximum, m_patrolSchedule.viewInterval));
            eventPriorityCheckBox.Checked = m_patrolSchedule.eventPriority != 0;
            CheckNodes(viewTreeView.Nodes, m_patrolSchedule.patrolViewList, false);
            CheckNodes(siteTreeView.Nodes, m_patrolSchedule.patrolSiteList, true);
        }

        private void CheckNodes(TreeNodeCollection nodes, List<PatrolNode> patrolNodes, bool isSite)
        {
            foreach (TreeNode node in nodes)
            {
                string id;
                if (IsPatrolNode(node, isSite, out id))
                {
                    // Matching is by NodeID only. Nodes missing from the list are unticked, so
                    // each redisplay resets the ticks to the schedule's lists.
                    node.Checked = patrolNodes.Exists(delegate(PatrolNode p) { return p.NodeID == id; });
                }
                CheckNodes(node.Nodes, patrolNodes, isSite);
            }
        }

        /// <summary>
        /// A site is a node under a customer; a view is a node the tree manager calls a view,
        /// not a folder. The ID is the second field of the node's tag.
        /// </summary>
        private bool IsPatrolNode(TreeNode node, bool isSite, out string id)
        {
            // Called for every node, including folders and the root. The id is used only when this
            // method returns true.
            id = m_siteTreeViewManager.GetVideoViewID(node.Tag);
            if (isSite)
            {
                // Any child of a top-level node counts as a site, whatever its id. Deeper nodes
                // never do.
                return node.Level == 1;
            }
            // A view needs a tag and an ID that the manager recognises as a group view, so folders
            // and the root are skipped.
            return node.Tag != null && m_siteTreeViewManager.IsVideoViewNode(SiteTreeViewManager.RootViewListTreeViewType.GroupViews, id);
        }

        /// <summary>
        /// Walks depth first, so the collected order follows the tree. A ticked folder adds nothing
        /// itself; only its ticked views or sites count.
        /// </summary>
        private void CollectCheckedNodes(TreeNodeCollection nodes, bool isSite, List<PatrolNode> patrolNodes)
        {
            foreach (TreeNode node in nodes)
            {
                string id;
                if (node.Checked && IsPatrolNode(node, isSite, out id))
                {
                    PatrolNode patrolNode = new PatrolNode(m_patrolSchedule.ID, id, isSite);
                    // The display name is taken from the node's text, trimmed.
                    patrolNode.Name = node.Text.Trim();
                    patrolNodes.Add(patrolNode);
                }
                CollectCheckedNodes(node.Nodes, isSite, patrolNodes);
            }
        }

        /// <summary>
        /// The range dragged on the weekly graph, on whole units of unitInMin minutes; an end of
        /// 00:00 means the end of the day.
        /// </summary>
        public void SetDateTimeRange(DateTime startDateTime, DateTime endDateTime, int unitInMin)
        {
            // A unit below 1 is treated as 1, so the rounding below never divides by zero.
            int unit = Math.Max(unitInMin, 1);
            // Start 09:47 with a 15-minute unit gives 47 / 15 * 15 = 45, so 09:45. The fixed date
            // matches okBTN_Click, so times compare by time of day alone.
            m_patrolSchedule.startTime = new DateTime(2009, 1, 1, startDateTime.Hour, startDateTime.Minute / unit * unit, 0);
            if (endDateTime.Hour == 0 && endDateTime.Minute == 0)
            {
                // An end of 00:00 is stored as 23:59, which ShowPatrolSchedule reads back as end
                // of day.
                m_patrolSchedule.endTime = new DateTime(2009, 1, 1, 23, 59, 0);
            }
            else
            {
                // The end is rounded down as well, so 10:10 with a 15-minute unit becomes 10:00.
                m_patrolSchedule.endTime = new DateTime(2009, 1, 1, endDateTime.Hour, endDateTime.Minute / unit * unit, 0);
            }
            ShowPatrolSchedule();
        }

        public void SetWeekday(WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY weekDay)
        {
            // Replaces the whole mask with a single day. The enum's numeric value is used as the
            // bit index, which ShowPatrolSchedule maps to a weekday box.
            m_patrolSchedule.day = 1 << (int)weekDay;
            ShowPatrolSchedule();
        }

        public void ExpandAllTree()
        {
            viewTreeView.ExpandAll();
            siteTreeView.ExpandAll();
        }

        private void endOfDayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The disabled picker keeps its value; okBTN_Click ignores it while the box is ticked.
            endTimePicker.Enabled = !endOfDayCheckBox.Checked;
        }

        private void okBTN_Click(object sender, EventArgs e)
        {
            int day = 0;
            for (int i = 0; i < NO_OF_WEEKDAY; i++)
            {
                if (weekdayCheckBoxes[i].Checked)
                {
                    day |= 1 << i;
                }
            }
            // The fixed date matches SetDateTimeRange, so start and end compare by time of day
            // only.
            DateTime startTime = new DateTime(2009, 1, 1, startTimePicker.Value.Hour, startTimePicker.Value.Minute, 0);
            // End of day is stored as 23:59, so a start of 23:59 with end of day fails the check
            // below.
            DateTime endTime = endOfDayCheckBox.Checked ? new DateTime(2009, 1, 1, 23, 59, 0) : new DateTime(2009, 1, 1, endTimePicker.Value.Hour, endTimePicker.Value.Minute, 0);
            List<PatrolNode> viewList = new List<PatrolNode>();
            List<PatrolNode> siteList = new List<PatrolNode>();
            CollectCheckedNodes(viewTreeView.Nodes, false, viewList);
            CollectCheckedNodes(siteTreeView.Nodes, true, siteList);

            // The first failed check shows its message and keeps the dialog open. m_patrolSchedule
            // is not touched until every check passes.
            if (nameTextBox.Text.Trim() == string.Empty)
            {
                errorLabel.Text = LangTranslator.Translate("Please enter the patrol name.");
                return;
            }
            if (day == 0)
            {
                errorLabel.Text = LangTranslator.Translate("Please choose at least one day.");
                return;
            }
            // Equal times are rejected, so 08:00 to 08:00 fails.
            if (endTime <= startTime)
            {
                errorLabel.Text = LangTranslator.Translate("The end time must be later than the start time.");
                return;
            }
            if (viewList.Count + siteList.Count == 0)
            {
                errorLabel.Text = LangTranslator.Translate("Please choose at least one view or site.");
                return;
            }

            m_patrolSchedule.desc = nameTextBox.Text.Trim();
            m_patrolSchedule.day = day;
            m_patrolSchedule.startTime = startTime;
            m_patrolSchedule.endTime = endTime;
            m_patrolSchedule.viewInterval = (int)viewIntervalUpDown.Value;
            m_patrolSchedule.eventPriority = eventPriorityCheckBox.Checked ? 1 : 0;
            m_patrolSchedule.patrolViewList = viewList;
            m_patrolSchedule.patrolSiteList = siteList;

            // Rebuilt on each OK, so the lists reflect only the final ticks.
            m_insertList = new List<PatrolNode>();
            m_deleteList = new List<PatrolNode>();
            // An empty ID marks a schedule not yet stored, so every ticked node is new and nothing
            // is deleted.
            if (m_patrolSchedule.ID == string.Empty)
            {
                m_insertList.AddRange(viewList);
                m_insertList.AddRange(siteList);
            }
            else
            {
                // Stored {A, B} with ticked {B, C} gives insert C and delete A; B lands in neither
                // list.
                AddDifference(viewList, m_storedViewList, m_insertList);
                AddDifference(siteList, m_storedSiteList, m_insertList);
                AddDifference(m_storedViewList, viewList, m_deleteList);
                AddDifference(m_storedSiteList, siteList, m_deleteList);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Adds to result the nodes of from whose ID stands nowhere in other.
        /// </summary>
        private static void AddDifference(List<PatrolNode> from, List<PatrolNode> other, List<PatrolNode> result)
        {
            // Compares by NodeID only, and views and sites are diffed separately. Duplicates in
            // from are each added.
            foreach (PatrolNode node in from)
            {
                if (!other.Exists(delegate(PatrolNode o) { return o.NodeID == node.NodeID; }))
                {
                    result.Add(node);
                }
            }
        }
    }
}
