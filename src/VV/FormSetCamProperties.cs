/*
 * A dialog for choosing which cameras of one site are active by checking nodes in a tree. The
 * constructor builds the nodes through SiteTreeViewManager and pre-checks them from that site's
 * current active list. The select-all and deselect-all buttons only change check marks. The Update
 * button validates the choice, asks for confirmation, logs the chosen camera numbers, sends the
 * new list through m_ic and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using CommonClass;

namespace VV
{
    public partial class FormSetCamProperties : Form
    {
        private IC.VVInfoClient m_ic;
        private String m_siteID = "";

        public FormSetCamProperties(String siteID, IC.VVInfoClient ic, CommonClass.SiteTreeViewManager siteTreeViewManager)
        {
            InitializeComponent();

            Text = LangTranslationLib.LangTranslator.Translate(Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);

            m_siteID = siteID;
            m_ic = ic;

            siteTreeViewManager.BuildCamSelectionNodes(siteID, treeViewSite);

            // Node i is matched to entry i of the list. Nodes beyond the list's length, or every
            // node when the list is null, keep their default check state.
            bool[] camera_active_list = siteTreeViewManager.GetCameraActiveList(siteID);
            if (camera_active_list != null)
            {
                for (int i = 0; i < treeViewSite.Nodes.Count; i++)
                {
                    if (camera_active_list.Length > i)
                    {
                        treeViewSite.Nodes[i].Checked = camera_active_list[i];
                    }
                }
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            int number_of_active_cams = 0;

            for (int i = 0; i < treeViewSite.Nodes.Count; i++)
            {
                if (treeViewSite.Nodes[i].Checked)
                {
                    number_of_active_cams++;
                }
            }

            // At least one checked node is required; with none, an error is shown and the dialog
            // stays open.
            if (number_of_active_cams <= 0)
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("You should have at least one active camera"),
                    LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            String strCamerIndex = "";
            if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Are you sure to update active cameras?"),
                LangTranslationLib.LangTranslator.Translate("Confirm"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Entries start true, so cameras without a node stay active, and only unchecked
                // nodes set their entry false. With 3 nodes and the second unchecked, indices 0
                // and 2 stay true, index 1 becomes false, and strCamerIndex becomes "1,3,".
                bool[] camera_active_list = new bool[Global.MAX_NUM_OF_CAMERA];
                for (int j = 0; j < camera_active_list.Length; j++)
                {
                    camera_active_list[j] = true;
                }

                for (int i = 0; i < treeViewSite.Nodes.Count; i++)
                {
                    if (treeViewSite.Nodes[i].Checked == false)
                    {
                        camera_active_list[i] = false;
                    }
                    else
                    {
                        String strTemp = Convert.ToString(i + 1);
                        strCamerIndex += (strTemp + ",");
                    }
                }
                
                // The logged text lists the checked cameras 1-based, each followed by a comma.
                m_ic.LogUserOperation(GarraRex.Objects.UserOperation.UpdatedActiveCam, strCamerIndex);

                m_ic.UpdateCameraActiveList(m_siteID, camera_active_list);
                // Setting DialogResult closes the modal dialog with OK. Answering No leaves the
                // dialog open with the check marks kept.
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnSelectAllActiveCam_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < treeViewSite.Nodes.Count; i++)
            {
                treeViewSite.Nodes[i].Checked = true;
            }
        }

        private void btnDeselectAllActiveCam_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < treeViewSite.Nodes.Count; i++)
            {
                treeViewSite.Nodes[i].Checked = false;
            }
        }
    }
}
