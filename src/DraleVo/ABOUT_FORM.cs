/*
 * Shows a fixed-size about dialog with a title, a version caption and a version label; OK, or
 * Enter through AcceptButton, closes it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace DraleVo
{
    /// <summary>
    /// The utility's about box; the caller writes the version into m_version_num.
    /// </summary>
    public class ABOUT_FORM : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private Label m_title;
        private Label m_version_caption;
        /// <summary>
        /// Starts with no text and auto-sizes to whatever is written into it, sitting beside the
        /// caption at x 70.
        /// </summary>
        public Label m_version_num;
        private Button m_ok;

        public ABOUT_FORM()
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
            this.m_title = new System.Windows.Forms.Label();
            this.m_version_caption = new System.Windows.Forms.Label();
            this.m_version_num = new System.Windows.Forms.Label();
            this.m_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_title
            // 
            this.m_title.AutoSize = true;
            this.m_title.Location = new System.Drawing.Point(12, 12);
            this.m_title.Name = "m_title";
            this.m_title.Text = "GarraRex IP Setup Utility";
            // 
            // m_version_caption
            // 
            this.m_version_caption.AutoSize = true;
            this.m_version_caption.Location = new System.Drawing.Point(12, 36);
            this.m_version_caption.Name = "m_version_caption";
            this.m_version_caption.Text = "Version:";
            // 
            // m_version_num
            // 
            this.m_version_num.AutoSize = true;
            this.m_version_num.Location = new System.Drawing.Point(70, 36);
            this.m_version_num.Name = "m_version_num";
            // 
            // m_ok
            // 
            this.m_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_ok.Location = new System.Drawing.Point(157, 60);
            this.m_ok.Name = "m_ok";
            this.m_ok.Size = new System.Drawing.Size(75, 23);
            this.m_ok.Text = "&OK";
            this.m_ok.UseVisualStyleBackColor = true;
            // 
            // ABOUT_FORM
            // 
            this.AcceptButton = this.m_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 95);
            this.Controls.Add(this.m_title);
            this.Controls.Add(this.m_version_caption);
            this.Controls.Add(this.m_version_num);
            this.Controls.Add(this.m_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ABOUT_FORM";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
