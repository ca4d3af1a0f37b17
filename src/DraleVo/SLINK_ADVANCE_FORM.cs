/*
 * A dialog edits two sureLINK domain strings through public text boxes that the caller fills
 * before showing it and reads after it closes. Load snapshots both values and clears the accept
 * flag, and OK sets the flag. On close, any exit without OK, including Cancel or the window's
 * close button, writes the snapshot back. The caller therefore sees either the edited text or the
 * original.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DraleVo
{
    public class SLINK_ADVANCE_FORM : System.Windows.Forms.Form
    {
	    private System.ComponentModel.IContainer components = null;

        public TextBox  m_slink_domain2_ebox;
        public TextBox  m_slink_domain1_ebox;
        private Label   m_slink_domain2_caption;
        private Label   m_slink_domain1_caption;
        private Button  m_ok;
        private Button  m_cancel;

        private string  m_ori_domain1 = "";
        private string  m_ori_domain2 = "";
        private bool    m_is_accept = false;

        public SLINK_ADVANCE_FORM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Whatever the boxes hold when the form loads becomes the value restored on cancel.
        /// </summary>
        public void clear()
        {
            m_slink_domain1_ebox.Text = "";
            m_slink_domain2_ebox.Text = "";
        }

        protected override void Dispose( bool disposing )
        {
		    if(disposing && components != null)
            {
			    components.Dispose();
		    }
		    base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.m_slink_domain2_ebox = new System.Windows.Forms.TextBox();
            this.m_slink_domain1_ebox = new System.Windows.Forms.TextBox();
            this.m_slink_domain2_caption = new System.Windows.Forms.Label();
            this.m_slink_domain1_caption = new System.Windows.Forms.Label();
            this.m_ok = new System.Windows.Forms.Button();
            this.m_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_slink_domain2_ebox
            // 
            this.m_slink_domain2_ebox.Location = new System.Drawing.Point(106, 41);
            this.m_slink_domain2_ebox.MaxLength = 255;
            this.m_slink_domain2_ebox.Name = "m_slink_domain2_ebox";
            this.m_slink_domain2_ebox.Size = new System.Drawing.Size(156, 20);
            this.m_slink_domain2_ebox.TabIndex = 22;
            // 
            // m_slink_domain1_ebox
            // 
            this.m_slink_domain1_ebox.Location = new System.Drawing.Point(106, 15);
            this.m_slink_domain1_ebox.MaxLength = 255;
            this.m_slink_domain1_ebox.Name = "m_slink_domain1_ebox";
            this.m_slink_domain1_ebox.Size = new System.Drawing.Size(156, 20);
            this.m_slink_domain1_ebox.TabIndex = 21;
            // 
            // m_slink_domain2_caption
            // 
            this.m_slink_domain2_caption.AutoSize = true;
            this.m_slink_domain2_caption.Location = new System.Drawing.Point(16, 44);
            this.m_slink_domain2_caption.Name = "m_slink_domain2_caption";
            this.m_slink_domain2_caption.Size = new System.Drawing.Size(52, 13);
            this.m_slink_domain2_caption.TabIndex = 20;
            this.m_slink_domain2_caption.Text = "Domain2:";
            // 
            // m_slink_domain1_caption
            // 
            this.m_slink_domain1_caption.AutoSize = true;
            this.m_slink_domain1_caption.Location = new System.Drawing.Point(16, 18);
            this.m_slink_domain1_caption.Name = "m_slink_domain1_caption";
            this.m_slink_domain1_caption.Size = new System.Drawing.Size(52, 13);
            this.m_slink_domain1_caption.TabIndex = 19;
            this.m_slink_domain1_caption.Text = "Domain1:";
            // 
            // m_ok
            // 
            this.m_ok.Location = new System.Drawing.Point(187, 68);
            this.m_ok.Name = "m_ok";
            this.m_ok.Size = new System.Drawing.Size(75, 23);
            this.m_ok.TabIndex = 23;
            this.m_ok.Text = "&OK";
            this.m_ok.UseVisualStyleBackColor = true;
            this.m_ok.Click += new System.EventHandler(this.m_ok_Click);
            // 
            // m_cancel
            // 
            this.m_cancel.Location = new System.Drawing.Point(106, 68);
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.Size = new System.Drawing.Size(75, 23);
            this.m_cancel.TabIndex = 24;
            this.m_cancel.Text = "&Cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            this.m_cancel.Click += new System.EventHandler(this.m_cancel_Click);
            // 
            // SLINK_ADVANCE_FORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 103);
            this.Controls.Add(this.m_cancel);
            this.Controls.Add(this.m_ok);
            this.Controls.Add(this.m_slink_domain2_ebox);
            this.Controls.Add(this.m_slink_domain1_ebox);
            this.Controls.Add(this.m_slink_domain2_caption);
            this.Controls.Add(this.m_slink_domain1_caption);
            this.Name = "SLINK_ADVANCE_FORM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "sureLINK Advance Setting";
            this.Load += new System.EventHandler(this.SLINK_ADVANCE_FORM_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SLINK_ADVANCE_FORM_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void m_ok_Click(object sender, System.EventArgs e)
        {
            m_is_accept = true;
            Close();
        }

        private void SLINK_ADVANCE_FORM_Load(object sender, System.EventArgs e)
        {
            m_ori_domain1   = m_slink_domain1_ebox.Text;
            m_ori_domain2   = m_slink_domain2_ebox.Text;
            m_is_accept     = false;
        }

        private void m_cancel_Click(object sender, System.EventArgs e)
        {
            m_is_accept = false;
            Close();
        }

        /// <summary>
        /// Runs after every close path, so the accept flag alone decides whether the edits survive.
        /// </summary>
        private void SLINK_ADVANCE_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(!m_is_accept)
            {
                m_slink_domain1_ebox.Text = m_ori_domain1;
                m_slink_domain2_ebox.Text = m_ori_domain2;
            }
        }
    }
}
