using System;
using System.Drawing;
using System.Windows.Forms;

namespace IC
{
    /// <summary>
    /// The window that RequestProcessor shows on its own thread while UpdateDatabaseTables alters
    /// an older database; the upgrading thread calls Finish when the last step is done.
    /// </summary>
    public class FormUpgradeDatabase : Form
    {
        private bool m_finished;

        public FormUpgradeDatabase()
        {
            Text = "Upgrading Database";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ClientSize = new Size(320, 60);
            Controls.Add(new Label { Text = "Upgrading the database, please wait...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }

        /// <summary>
        /// Closes the window from any thread; before it is shown, it closes as soon as it is.
        /// </summary>
        public void Finish()
        {
            m_finished = true;
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)Close);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (m_finished)
            {
                Close();
            }
        }
    }
}
