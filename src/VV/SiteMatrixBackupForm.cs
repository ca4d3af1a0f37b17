/*
 * Builds a grid that pairs each monitor from an imported patrol schedule file with a target
 * monitor on this system, then writes each choice back into the monitor objects. buildGridView
 * must run before the form is shown. It flattens every siteMATRIX's monitor names into one list of
 * targets, fills a combo box column with their texts after a leading "(Do not import)", and
 * preselects the target whose siteMATRIX and monitor names equal the file's. The OK handler turns
 * each row's chosen text back into a target by its position in that list, then copies the target's
 * ID, monitor index and names into the object of the same row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Maps the monitors of an imported siteMATRIX patrol schedule file onto the siteMATRIX
    /// monitors of this system. Each row is a monitor of the file with its schedules; the last
    /// column picks the monitor to import them to, preset to the one of the same names. On OK
    /// every monitor object takes the chosen siteMATRIX and 0-based monitor, or -1 for both when
    /// it is not imported.
    /// </summary>
    public class SiteMatrixBackupForm : Form
    {
        private DataGridView monitorGridView = new DataGridView();
        private Button okBTN = new Button();
        private Button cancelBTN = new Button();

        /// <summary>
        /// The objects edited in place on OK. Row i of the grid shows m_monitorObjs[i], because
        /// rows are added in this list's order and the user can't add or delete rows.
        /// </summary>
        private List<SiteMatrixMonitorObj> m_monitorObjs = new List<SiteMatrixMonitorObj>();
        /// <summary>
        /// The choices of the last column after "do not import": siteMATRIX index and monitor.
        /// </summary>
        private List<TableSiteMatrix> m_siteMatrixList = new List<TableSiteMatrix>();
        /// <summary>
        /// Entry t is the target behind combo text t + 1 of m_targetNames. Key is the index into
        /// m_siteMatrixList and Value the 0-based index into its MName.
        /// </summary>
        private List<KeyValuePair<int, int>> m_targets = new List<KeyValuePair<int, int>>();
        /// <summary>
        /// Combo texts, with "(Do not import)" at index 0, so every other index is one more than
        /// its m_targets entry.
        /// </summary>
        private List<string> m_targetNames = new List<string>();

        public SiteMatrixBackupForm()
        {
            Text = LangTranslator.Translate("Import siteMATRIX patrol schedule");
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 360);
            monitorGridView.SetBounds(10, 10, 620, 300);
            monitorGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            monitorGridView.AllowUserToAddRows = false;
            monitorGridView.AllowUserToDeleteRows = false;
            monitorGridView.RowHeadersVisible = false;
            monitorGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            okBTN.SetBounds(460, 320, 80, 28);
            okBTN.Text = LangTranslator.Translate("OK");
            okBTN.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okBTN.Click += new EventHandler(okBTN_Click);
            cancelBTN.SetBounds(550, 320, 80, 28);
            cancelBTN.Text = LangTranslator.Translate("Cancel");
            cancelBTN.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelBTN.DialogResult = DialogResult.Cancel;
            CancelButton = cancelBTN;
            Controls.AddRange(new Control[] { monitorGridView, okBTN, cancelBTN });
        }

        public void buildGridView(List<SiteMatrixMonitorObj> monitorObjs, List<TableSiteMatrix> siteMatrixList)
        {
            m_monitorObjs = monitorObjs;
            m_siteMatrixList = siteMatrixList;
            m_targets.Clear();
            m_targetNames.Clear();
            m_targetNames.Add(LangTranslator.Translate("(Do not import)"));
            for (int i = 0; i < siteMatrixList.Count; i++)
            {
                // A siteMATRIX with a null MName gives no targets. Example: A with monitors m1, m2
                // and B with n1 yield targets (0,0), (0,1), (1,0) and texts "(Do not import)", "A
                // - m1", "A - m2", "B - n1".
                string[] monitorNames = siteMatrixList[i].MName ?? new string[0];
                for (int mon = 0; mon < monitorNames.Length; mon++)
                {
                    m_targets.Add(new KeyValuePair<int, int>(i, mon));
                    m_targetNames.Add(siteMatrixList[i].Name + " - " + monitorNames[mon]);
                }
            }

            monitorGridView.Columns.Clear();
            monitorGridView.Columns.Add("siteMatrix", LangTranslator.Translate("siteMATRIX in file"));
            monitorGridView.Columns.Add("monitor", LangTranslator.Translate("Monitor in file"));
            monitorGridView.Columns.Add("schedules", LangTranslator.Translate("Patrol schedules"));
            DataGridViewComboBoxColumn targetColumn = new DataGridViewComboBoxColumn();
            targetColumn.Name = "target";
            targetColumn.HeaderText = LangTranslator.Translate("Import to");
            targetColumn.Items.AddRange(m_targetNames.ToArray());
            monitorGridView.Columns.Add(targetColumn);
            // Only the last column, the combo box, stays editable.
            for (int c = 0; c < 3; c++)
            {
                monitorGridView.Columns[c].ReadOnly = true;
            }

            foreach (SiteMatrixMonitorObj monitorObj in monitorObjs)
            {
                // 0 means "(Do not import)" when no target matches. The first target whose
                // siteMATRIX name and monitor name both equal the file's wins, so with A - m2
                // matching, t is 1 and the row shows text 2.
                int choice = 0;
                for (int t = 0; t < m_targets.Count; t++)
                {
                    TableSiteMatrix siteMatrix = siteMatrixList[m_targets[t].Key];
                    if (siteMatrix.Name == monitorObj.PrevSiteMatrixName && siteMatrix.MName[m_targets[t].Value] == monitorObj.PrevMonitorName)
                    {
                        choice = t + 1;
                        break;
                    }
                }
                // The cell's value is the text itself, so it must be one of the column's items.
                monitorGridView.Rows.Add(monitorObj.PrevSiteMatrixName, monitorObj.PrevMonitorName, string.Join(", ", monitorObj.PatrolScheduleName.ToArray()), m_targetNames[choice]);
            }
        }

        private void okBTN_Click(object sender, EventArgs e)
        {
            // Commits a combo cell that is still being edited, so the value read below is the
            // user's last pick.
            monitorGridView.EndEdit();
            for (int i = 0; i < m_monitorObjs.Count; i++)
            {
                // Maps the text back to its position. An empty cell converts to an empty string
                // and gives -1, which leaves the monitor out just as 0 does. If two targets share
                // a text, IndexOf returns the first.
                int choice = m_targetNames.IndexOf(Convert.ToString(monitorGridView.Rows[i].Cells["target"].Value));
                if (choice > 0)
                {
                    KeyValuePair<int, int> target = m_targets[choice - 1];
                    m_monitorObjs[i].SiteMatrixID = m_siteMatrixList[target.Key].ID;
                    m_monitorObjs[i].MonitorID = target.Value;
                    m_monitorObjs[i].SiteMatrixName = m_siteMatrixList[target.Key].Name;
                    m_monitorObjs[i].MonitorName = m_siteMatrixList[target.Key].MName[target.Value];
                }
                else
                {
                    // -1 for both marks the monitor as not imported. Its SiteMatrixName and
                    // MonitorName are left as they were.
                    m_monitorObjs[i].SiteMatrixID = -1;
                    m_monitorObjs[i].MonitorID = -1;
                }
            }
            // Setting DialogResult closes the form when it is shown modally. Cancel closes through
            // the button's own DialogResult without touching the objects.
            DialogResult = DialogResult.OK;
        }
    }
}
