using System;
using System.Windows.Forms;
using System.Drawing;

namespace SS
{
    /// <summary>
    /// 디버깅용 Form
    /// </summary>
    public class AskDebugPasswordForm : Form
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Input uses the system password character. With no control box, the OK button is the only
        /// way to close; Enter also presses it.
        /// </summary>
        private TextBox passwordTextBox;
        private Button okBtn;

        public AskDebugPasswordForm()
        {
            InitializeComponent();
        }


        private void okBtn_Click(object sender, EventArgs e)
        {
            // Exact, case-sensitive comparison. Both branches set DialogResult, so any click
            // closes a modal dialog; wrong text gives Cancel, not another try.
            if (passwordTextBox.Text == "Super2")
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(12, 12);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(174, 22);
            this.passwordTextBox.TabIndex = 0;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(12, 40);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(174, 28);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "&OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // AskDebugPasswordForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(199, 80);
            this.ControlBox = false;
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.passwordTextBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AskDebugPasswordForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Debug";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
