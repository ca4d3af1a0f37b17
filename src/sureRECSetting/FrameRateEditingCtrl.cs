using System;
using System.Windows.Forms;

namespace sureRECSetting
{
    /// <summary>
    /// The drop-down a frame rate or frame size cell is edited with: the cell fills the items and
    /// the text, and the choice made goes back to the cell as text.
    /// </summary>
    public class FrameRateEditingCtrl : ComboBox, IDataGridViewEditingControl
    {
        private DataGridView m_dataGridView;
        private bool m_valueChanged;
        private int m_rowIndex;

        public FrameRateEditingCtrl()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = value as string; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex
        {
            get { return m_rowIndex; }
            set { m_rowIndex = value; }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // The arrow keys move through the list instead of leaving the cell.
            switch (key & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Home:
                case Keys.End:
                case Keys.PageUp:
                case Keys.PageDown:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public DataGridView EditingControlDataGridView
        {
            get { return m_dataGridView; }
            set { m_dataGridView = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return m_valueChanged; }
            set { m_valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Tells the grid the cell is dirty, so the choice is committed when the cell is left.
            m_valueChanged = true;
            if (m_dataGridView != null)
            {
                m_dataGridView.NotifyCurrentCellDirty(true);
            }
            base.OnSelectedIndexChanged(e);
        }
    }
}
