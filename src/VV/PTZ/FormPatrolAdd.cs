/*
 * A modal dialog for entering up to sixteen patrol points in a grid of three drop-down columns.
 * okButton_Click closes the dialog with OK only when every filled row has all three cells chosen.
 * After that, the caller reads the points with GetValue, which turns the displayed numbers back
 * into indexes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV.PTZ
{
    /// <summary>
    /// Edits the points of one patrol of a TVT recorder's PTZ camera: each row is a preset with
    /// the speed to go there and the time to stay. GetValue gives the chosen list indexes, which
    /// the recorder takes as they are; an MP unit counts presets from 1, as it counts patrols.
    /// </summary>
    public class FormPatrolAdd : Form
    {
        /// <summary>
        /// The grid stops offering its empty new row once the point count reaches this cap.
        /// </summary>
        private const int MaxNumOfPoints = 16;
        private const int NumOfPresets = 128;
        private const int NumOfSpeeds = 8;
        private const int MaxDwellSeconds = 60;

        private readonly DataGridView m_pointGridView = new DataGridView();

        public bool IsMP { get; set; }

        public FormPatrolAdd()
        {
            Text = LangTranslator.Translate("Patrol");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 380);

            m_pointGridView.SetBounds(10, 10, 380, 320);
            m_pointGridView.AllowUserToAddRows = true;
            m_pointGridView.AllowUserToDeleteRows = true;
            m_pointGridView.RowHeadersWidth = 30;
            m_pointGridView.Columns.Add(NewColumn("Preset", NumOfPresets));
            m_pointGridView.Columns.Add(NewColumn("Speed", NumOfSpeeds));
            m_pointGridView.Columns.Add(NewColumn("Time (s)", MaxDwellSeconds));
            // Rows.Count includes the fresh new row that appears after the user starts a point.
            // After the 16th point, the count is 17 and exceeds the cap, so adding is switched
            // off. With 15 points it is 16, so adding stays allowed.
            m_pointGridView.UserAddedRow += delegate { m_pointGridView.AllowUserToAddRows = m_pointGridView.Rows.Count <= MaxNumOfPoints; };
            // Any deletion leaves room below the cap, so the new row is offered again.
            m_pointGridView.UserDeletedRow += delegate { m_pointGridView.AllowUserToAddRows = true; };

            Button okButton = new Button();
            okButton.Text = LangTranslator.Translate("OK");
            okButton.SetBounds(210, 342, 85, 28);
            // OK gets no DialogResult here, so its click handler can keep the dialog open when a
            // row is incomplete.
            okButton.Click += new EventHandler(okButton_Click);
            Button cancelButton = new Button();
            cancelButton.Text = LangTranslator.Translate("Cancel");
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.SetBounds(305, 342, 85, 28);
            CancelButton = cancelButton;

            Controls.AddRange(new Control[] { m_pointGridView, okButton, cancelButton });
        }

        /// <summary>
        /// Items are the strings "1" to count, so cell values are strings. For example, the Speed
        /// column offers "1" to "8".
        /// </summary>
        private static DataGridViewComboBoxColumn NewColumn(string header, int count)
        {
            DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
            column.HeaderText = LangTranslator.Translate(header);
            column.Width = 110;
            for (int i = 1; i <= count; i++)
                column.Items.Add(i.ToString());
            return column;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Commits the combo box still being edited, so its choice is in Value before the rows
            // are checked.
            m_pointGridView.EndEdit();
            foreach (DataGridViewRow row in m_pointGridView.Rows)
            {
                if (row.IsNewRow)
                    continue;
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    if (row.Cells[i].Value == null)
                    {
                        MessageBox.Show(LangTranslator.Translate("Please choose a preset, a speed and a time on every row."), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clears and refills the three lists in row order, one entry per filled row. It relies on
        /// okButton_Click having checked that every cell holds a value.
        /// </summary>
        public void GetValue(ref List<int> presetIdx, ref List<int> dwellSpeedIdx, ref List<int> dwellTimeIdx)
        {
            presetIdx.Clear();
            dwellSpeedIdx.Clear();
            dwellTimeIdx.Clear();
            foreach (DataGridViewRow row in m_pointGridView.Rows)
            {
                if (row.IsNewRow)
                    continue;
                // Preset "5" gives 4, or 5 when IsMP is set.
                presetIdx.Add(Convert.ToInt32(row.Cells[0].Value) - (IsMP ? 0 : 1));
                dwellSpeedIdx.Add(Convert.ToInt32(row.Cells[1].Value) - 1);
                // A time of "10" gives index 9, and speed is reduced the same way.
                dwellTimeIdx.Add(Convert.ToInt32(row.Cells[2].Value) - 1);
            }
        }
    }
}
