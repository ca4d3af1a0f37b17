/*
 * Lets the user pick a server recording type, manual or scheduled, and, for manual recording,
 * which cameras of one site record. The constructor fills a checkable tree with one root node
 * whose children are the site's cameras, built by SiteTreeViewManager. Tree position i maps to an
 * actual camera index through GetActualCameraIndex. The caller reads and writes the choices
 * through GetSelectedCam, SetSelectedCam and the recording-type methods.
 * m_isAllowManualRecordingCamSelection, read by most methods, decides whether the tree can be
 * edited in manual mode, and okBtn_Click decides whether OK closes the dialog.
 */
using System;
using System.Windows.Forms;
using CommonClass;

namespace VV
{
    public partial class RemoteRecordingSettingsForm : Form
    {
        /// <summary>
        /// Length of the array GetSelectedCam returns; every index that GetActualCameraIndex yields
        /// must be below it, or the array write throws IndexOutOfRangeException.
        /// </summary>
        private int MAX_NUM_OF_CAM = ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM;

        SiteTreeViewManager m_siteTreeViewManager;
        /// <summary>
        /// Site whose cameras fill the tree; it is passed back to GetActualCameraIndex so that tree
        /// positions map to this site's camera indices.
        /// </summary>
        string m_siteID = "";

        /// <summary>
        /// When false, the tree stays disabled in manual mode and SetSelectedCam checks every
        /// camera instead of applying the caller's selection; the constructor and the Shown handler
        /// clear it for a one-camera site.
        /// </summary>
        bool m_isAllowManualRecordingCamSelection = true;

        /// <summary>
        /// Returns an array indexed by actual camera index, not by tree position; cameras absent
        /// from the tree stay false. Example: if tree child 0 maps to camera 3 and is checked,
        /// result[3] is true.
        /// </summary>
        public bool[] GetSelectedCam()
        {
            bool[] camSelction = new bool[MAX_NUM_OF_CAM];
            for (int i = 0; i < camSelectionTreeView.Nodes[0].Nodes.Count; i++)
            {
                    camSelction[m_siteTreeViewManager.GetActualCameraIndex(m_siteID, i)] = camSelectionTreeView.Nodes[0].Nodes[i].Checked;
                
            }

            return camSelction;
        }

        public SDKContainer.ServerRecordingType GetServerRecordingType()
        {
            if (manualRecRadioButton.Checked)
                return SDKContainer.ServerRecordingType.ManualRecording;
            else if (scheduledRecRadioButton.Checked)
                return SDKContainer.ServerRecordingType.ScheduleRecording;

            // Reached only if neither radio button is checked, so callers still get manual as a
            // defined default.
            return SDKContainer.ServerRecordingType.ManualRecording;
        }

        public void SetServerRecordingType(SDKContainer.ServerRecordingType type)
        {
            if (type == SDKContainer.ServerRecordingType.ManualRecording)
            {
                manualRecRadioButton.Checked = true;
                // In manual mode the tree is editable only when camera selection is allowed.
                camSelectionTreeView.Enabled = m_isAllowManualRecordingCamSelection;
            }
            else if (type == SDKContainer.ServerRecordingType.ScheduleRecording)
            {
                scheduledRecRadioButton.Checked = true;
                manualRecRadioButton.Checked = false;
                // Scheduled recording takes no camera choice, so the tree is locked.
                camSelectionTreeView.Enabled = false;
            }
        }

        /// <summary>
        /// camSelection is indexed by actual camera index and must hold every index the tree maps
        /// to. Nodes are only ever checked here, never unchecked, so the call adds to whatever the
        /// tree already shows.
        /// </summary>
        public void SetSelectedCam(bool[] camSelection)
        {
            if (m_isAllowManualRecordingCamSelection)
            {
                int selectedCamCount = 0;
                for (int i = 0; i < camSelectionTreeView.Nodes[0].Nodes.Count; i++)
                {
                    int viewIndex = 0;
                    viewIndex = m_siteTreeViewManager.GetActualCameraIndex(m_siteID, i);

                    if (camSelection[viewIndex])
                    {
                        camSelectionTreeView.Nodes[0].Nodes[i].Checked = true;
                        selectedCamCount++;
                    }
                }
                // selectedCamCount counts only cameras checked by this call, so the root is
                // checked when all children were selected, e.g. 4 of 4; otherwise the root keeps
                // its state.
                if (selectedCamCount == camSelectionTreeView.Nodes[0].Nodes.Count)
                    camSelectionTreeView.Nodes[0].Checked = true;
            }
            else
            {
                // Selection is not allowed, so every camera is forced on whatever camSelection
                // says.
                for (int i = 0; i < camSelectionTreeView.Nodes[0].Nodes.Count; i++)
                {
                    int viewIndex = 0;
                    viewIndex = m_siteTreeViewManager.GetActualCameraIndex(m_siteID, i);

                    camSelectionTreeView.Nodes[0].Nodes[i].Checked = true;
                }
                camSelectionTreeView.Nodes[0].Checked = true;
            }
        }

        public void CheckScheduleRecordingFeature(bool success)
        {
            if (!success)
            {
                // Without the schedule feature its button is hidden and manual recording is
                // forced.
                scheduledRecRadioButton.Visible = false;
                manualRecRadioButton.Checked = true;
                camSelectionTreeView.Enabled = m_isAllowManualRecordingCamSelection;
            }
            else
            {
                scheduledRecRadioButton.Visible = true;
                // The tree is locked here; manualRecRadioButton_CheckedChanged re-enables it when
                // the manual button becomes checked.
                camSelectionTreeView.Enabled = false;
            }
        }

        public void CheckIsAllowManualRecordingCamSelection(bool allowed)
        {
            // Takes effect on the tree at once, whatever the current recording type, and later
            // everywhere the flag is read.
            m_isAllowManualRecordingCamSelection = allowed;
            camSelectionTreeView.Enabled = allowed;
        }

        public RemoteRecordingSettingsForm(string siteID, SiteTreeViewManager siteTreeViewManager, bool is100fps)
        {
            InitializeComponent();

            m_siteTreeViewManager = siteTreeViewManager;
            // BeginUpdate and EndUpdate suppress repainting while nodes are added and expanded.
            camSelectionTreeView.BeginUpdate();
            TreeNode siteNode = new TreeNode("All cameras");
            // The children of siteNode become the camera nodes that every other method walks
            // through Nodes[0].
            m_siteTreeViewManager.BuildCamSelectionNodes(siteID, siteNode);
            camSelectionTreeView.Nodes.Add(siteNode);
            m_siteID = siteID;


            // A site with a single camera gets it pre-checked, and camera selection is turned off.
            if (camSelectionTreeView.Nodes[0].Nodes.Count == 1)
            {
                siteNode.Checked = true;
                siteNode.Nodes[0].Checked = true;
                m_isAllowManualRecordingCamSelection = false;
            }

            camSelectionTreeView.ExpandAll();
            camSelectionTreeView.EndUpdate();
        }

        private void RemoteRecordingSettingsForm_Shown(object sender, EventArgs e)
        {
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(Controls);

            camSelectionTreeView.Refresh();
            // Set in code, so AfterCheck sees TreeViewAction.Unknown and does not cascade; the
            // children keep their own check state.
            camSelectionTreeView.Nodes[0].Checked = true;

            if (camSelectionTreeView.Nodes[0].Nodes.Count == 1)
            {
                m_isAllowManualRecordingCamSelection = false;

                //如果只有一個Cam就不需要讓User去選了
                camSelectionTreeView.Nodes[0].Checked = true;
                camSelectionTreeView.Nodes[0].Nodes[0].Checked = true;
                // The tree is disabled here, while the constructor only cleared the flag.
                camSelectionTreeView.Enabled = false;
            }
        }

        private void camSelectionTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Check changes made in code arrive with TreeViewAction.Unknown and are skipped, so
            // the cascading below does not re-enter this handler for every node it touches.
            if (e.Action != TreeViewAction.Unknown)
            {
                // First push the new state down to all descendants, then fix up the ancestors.
                ParentNodeCheckedChange(e.Node);
                ChildNodeCheckedChanged(e.Node);
            }
        }

        /// <summary>
        /// Copies the node's state to every descendant, depth first; on a leaf nothing happens.
        /// </summary>
        private void ParentNodeCheckedChange(TreeNode parentNode)
        {
            for (int i = 0; i < parentNode.Nodes.Count; i++)
            {
                parentNode.Nodes[i].Checked = parentNode.Checked;
                if (parentNode.Nodes[i].Nodes.Count > 0)
                    ParentNodeCheckedChange(parentNode.Nodes[i]);
            }
        }

        /// <summary>
        /// Walks up from the node to the root. Unchecking a child unchecks a checked parent, and
        /// checking a child checks the parent only if all its siblings are checked. Example: under
        /// a root with cameras A, B and C, where A and B are checked, checking C checks the root,
        /// and unchecking A then clears it.
        /// </summary>
        private void ChildNodeCheckedChanged(TreeNode childNode)
        {
            if (childNode.Parent != null)
            {
                TreeNode parentNode = childNode.Parent;
                if (!childNode.Checked && parentNode.Checked)
                {
                    parentNode.Checked = childNode.Checked;
                }
                else if (childNode.Checked)
                {
                    bool bAllNodeChecked = true;
                    foreach (TreeNode brotherNode in parentNode.Nodes)
                    {
                        if (!brotherNode.Checked)
                        {
                            bAllNodeChecked = false;
                            break;
                        }
                    }
                    parentNode.Checked = bAllNodeChecked;
                }

                // Recurses so that each level above is updated too; it stops at the node with no
                // parent.
                ChildNodeCheckedChanged(parentNode);
            }
        }

        /// <summary>
        /// okBtn has no DialogResult set in the designer, so the dialog closes only when this
        /// handler assigns one.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            bool anyCameraSelected = false;
            for (int i = 0; i < camSelectionTreeView.Nodes[0].Nodes.Count; i++)
			{
                if (camSelectionTreeView.Nodes[0].Nodes[i].Checked)
                {
                    anyCameraSelected = true;
                    break;
                }
			}

            if (GetServerRecordingType() == SDKContainer.ServerRecordingType.ManualRecording)
            {
                // Manual recording with no camera checked is rejected, and the dialog stays open.
                if (!anyCameraSelected)
                {
                    MessageBox.Show(LangTranslationLib.LangTranslator.Translate("At least one of the camera should be selected in manual recording"), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DialogResult = DialogResult.OK;
            }
            else if (GetServerRecordingType() == SDKContainer.ServerRecordingType.ScheduleRecording)
            {
                // Scheduled recording is accepted without looking at the camera selection.
                DialogResult = DialogResult.OK;
            }
        }

        private void scheduledRecRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Standard style shows the chosen button raised, and the unchosen one returns to Flat.
            if (scheduledRecRadioButton.Checked)
            {
                camSelectionTreeView.Enabled = false;
                scheduledRecRadioButton.FlatStyle = FlatStyle.Standard;
            }
            else
                scheduledRecRadioButton.FlatStyle = FlatStyle.Flat;
        }

        private void manualRecRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (manualRecRadioButton.Checked)
            {
                camSelectionTreeView.Enabled = m_isAllowManualRecordingCamSelection;
                manualRecRadioButton.FlatStyle = FlatStyle.Standard;
            }
            else
                manualRecRadioButton.FlatStyle = FlatStyle.Flat;
        }

        private void schRechelpBtn_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Global.HelpFilePath);
        }

        /// <summary>
        /// The labels act as larger click targets; checking the button here fires its
        /// CheckedChanged handler.
        /// </summary>
        private void manualRecLbl_Click(object sender, EventArgs e)
        {
            manualRecRadioButton.Checked = true;
        }

        private void schRecLbl_Click(object sender, EventArgs e)
        {
            scheduledRecRadioButton.Checked = true;
        }
    }
}
