using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VV
{
    /// <summary>
    /// The drop-down list of recent video comments under the comment box: a click on an entry
    /// raises OnSelectedEvent with its text.
    /// </summary>
    public class ContextMenuVideoCommentHistory : UserControl
    {
        public delegate void SelectedEvent(object sender, string text);
        public event SelectedEvent OnSelectedEvent;

        private readonly ListBox m_listBox = new ListBox();

        public ContextMenuVideoCommentHistory()
        {
            m_listBox.Dock = DockStyle.Fill;
            m_listBox.BorderStyle = BorderStyle.None;
            m_listBox.IntegralHeight = false;
            m_listBox.Click += new EventHandler(m_listBox_Click);
            Controls.Add(m_listBox);
            Size = new Size(320, 150);
        }

        /// <summary>
        /// Shows the comments, newest first as the history keeps them.
        /// </summary>
        public void SetHistory(List<string> history)
        {
            m_listBox.BeginUpdate();
            m_listBox.Items.Clear();
            if (history != null)
            {
                foreach (string comment in history)
                    m_listBox.Items.Add(comment);
            }
            m_listBox.EndUpdate();
        }

        private void m_listBox_Click(object sender, EventArgs e)
        {
            if (m_listBox.SelectedItem != null && OnSelectedEvent != null)
            {
                OnSelectedEvent(this, m_listBox.SelectedItem.ToString());
            }
        }
    }
}
