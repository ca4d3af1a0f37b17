using System;
using System.Drawing;
using System.Windows.Forms;

namespace JavaRemoteSetting
{
    /// <summary>
    /// Shows the loader's progress while the setting page is retrieved and its files updated. The
    /// loader shows and hides it from its worker threads too, so AutoShow and AutoHide run on the
    /// parent's thread. Cancel, or closing the window, asks ProgressCancelEvent, and the dialog
    /// hides only when that agrees.
    /// </summary>
    public class ProgressDialog : Form
    {
        public delegate bool ProgressCancelEventHandler();
        public event ProgressCancelEventHandler ProgressCancelEvent;

        private readonly Control m_parent;
        private readonly Label m_messageLabel = new Label();
        private readonly ProgressBar m_progressBar = new ProgressBar();
        private readonly Button m_cancelButton = new Button();

        public ProgressDialog(Control parent)
        {
            m_parent = parent;

            m_messageLabel.SetBounds(12, 12, 360, 36);
            m_progressBar.SetBounds(12, 52, 360, 23);
            m_cancelButton.SetBounds(297, 84, 75, 27);
            m_cancelButton.Text = "Cancel";
            m_cancelButton.Click += new EventHandler(m_cancelButton_Click);
            Controls.AddRange(new Control[] { m_messageLabel, m_progressBar, m_cancelButton });

            ClientSize = new Size(384, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += new FormClosingEventHandler(ProgressDialog_FormClosing);
        }

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public string Message
        {
            get { return m_messageLabel.Text; }
            set { m_messageLabel.Text = value; }
        }

        public int Progress
        {
            get { return m_progressBar.Value; }
            set { m_progressBar.Value = Math.Max(m_progressBar.Minimum, Math.Min(m_progressBar.Maximum, value)); }
        }

        public bool IsCancelEnable
        {
            get { return m_cancelButton.Enabled; }
            set { m_cancelButton.Enabled = value; }
        }

        public void AutoShow()
        {
            OnParentThread(delegate { Show(); BringToFront(); });
        }

        public void AutoHide()
        {
            OnParentThread(Hide);
        }

        private void OnParentThread(MethodInvoker action)
        {
            if (m_parent.InvokeRequired)
            {
                m_parent.Invoke(action);
            }
            else
            {
                action();
            }
        }

        private bool AskCancel()
        {
            return IsCancelEnable && ProgressCancelEvent != null && ProgressCancelEvent();
        }

        private void m_cancelButton_Click(object sender, EventArgs e)
        {
            if (AskCancel())
            {
                Hide();
            }
        }

        private void ProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            e.Cancel = true;
            if (AskCancel())
            {
                Hide();
            }
        }
    }
}
