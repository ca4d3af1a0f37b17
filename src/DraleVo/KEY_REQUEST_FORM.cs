/*
 * Collects a masked entry of up to 64 characters. The OK button sets no DialogResult and closes
 * the form itself, so acceptance is reported only through m_is_ok.
 */
using System;
using System.Windows.Forms;

namespace DraleVo
{
    /// <summary>
    /// Asks for a code or password before a request goes to a camera. Callers set m_msg, m_label
    /// and Text, show the dialog and read m_is_ok and m_code.Text. With m_required_confirm the OK
    /// button asks once more before it accepts.
    /// </summary>
    public class KEY_REQUEST_FORM : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public Label m_msg;
        public Label m_label;
        public TextBox m_code;
        private Button m_ok;
        private Button m_cancel;

        /// <summary>
        /// Stays false if the dialog is cancelled, closed from its title bar, or the confirmation
        /// is declined.
        /// </summary>
        public bool m_is_ok = false;
        public bool m_required_confirm = false;

        public KEY_REQUEST_FORM()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_msg = new System.Windows.Forms.Label();
            this.m_label = new System.Windows.Forms.Label();
            this.m_code = new System.Windows.Forms.TextBox();
            this.m_ok = new System.Windows.Forms.Button();
            this.m_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_msg
            // 
            this.m_msg.Location = new System.Drawing.Point(12, 9);
            this.m_msg.Name = "m_msg";
            this.m_msg.Size = new System.Drawing.Size(300, 30);
            this.m_msg.TabIndex = 0;
            // 
            // m_label
            // 
            this.m_label.AutoSize = true;
            this.m_label.Location = new System.Drawing.Point(12, 47);
            this.m_label.Name = "m_label";
            this.m_label.Size = new System.Drawing.Size(56, 13);
            this.m_label.TabIndex = 1;
            this.m_label.Text = "Code:";
            // 
            // m_code
            // 
            this.m_code.Location = new System.Drawing.Point(100, 44);
            this.m_code.MaxLength = 64;
            this.m_code.Name = "m_code";
            this.m_code.PasswordChar = '*';
            this.m_code.Size = new System.Drawing.Size(212, 20);
            this.m_code.TabIndex = 2;
            // 
            // m_ok
            // 
            this.m_ok.Location = new System.Drawing.Point(156, 76);
            this.m_ok.Name = "m_ok";
            this.m_ok.Size = new System.Drawing.Size(75, 23);
            this.m_ok.TabIndex = 3;
            this.m_ok.Text = "&OK";
            this.m_ok.UseVisualStyleBackColor = true;
            this.m_ok.Click += new System.EventHandler(this.m_ok_Click);
            // 
            // m_cancel
            // 
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancel.Location = new System.Drawing.Point(237, 76);
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.Size = new System.Drawing.Size(75, 23);
            this.m_cancel.TabIndex = 4;
            this.m_cancel.Text = "&Cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            // 
            // KEY_REQUEST_FORM
            // 
            this.AcceptButton = this.m_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancel;
            this.ClientSize = new System.Drawing.Size(324, 111);
            this.Controls.Add(this.m_msg);
            this.Controls.Add(this.m_label);
            this.Controls.Add(this.m_code);
            this.Controls.Add(this.m_ok);
            this.Controls.Add(this.m_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KEY_REQUEST_FORM";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void m_ok_Click(object sender, EventArgs e)
        {
            if (m_required_confirm)
            {
                // Declining returns without closing, so the entry stays and the user can confirm
                // again or cancel.
                if (MessageBox.Show(m_msg.Text + "\nContinue?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return;
                }
            }
            // Set before Close so the caller sees it once ShowDialog returns.
            m_is_ok = true;
            Close();
        }
    }
}
