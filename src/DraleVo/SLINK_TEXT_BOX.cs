/*
 * A bordered control holds two borderless text boxes separated by a dot label, and reads and
 * writes them as one dotted string through Text. The key handlers keep dots out of the boxes and
 * move focus between them, so typing behaves like one field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DraleVo
{
    public class SLINK_TEXT_BOX : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.Label label2;

		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox m_box1;
        private System.Windows.Forms.TextBox m_box2;

		public SLINK_TEXT_BOX()
		{
			// 此為 Windows Form 設計工具所需的呼叫。
			InitializeComponent();
		}

        /// <summary>
        /// Splits on '.' into at most five parts and keeps the first two. "ab.cd.ef" sets "ab" and
        /// "cd" and drops "ef", while text without a dot leaves the second box empty. Reading
        /// always joins the boxes with a dot, so a control set to "" reads back as ".".
        /// </summary>
        public override string Text
        {
            set
            {
                if(value != "" && value != null)
	            {
                    String[] ip = new String[5];
                    ip = value.ToString().Split(".".ToCharArray(), 5);
		            m_box1.Text = ip[0];
		            m_box2.Text = ip.Length > 1 ? ip[1] : "";
	            }
	            else
	            {
		            m_box1.Text = "";
		            m_box2.Text = "";
	            }
            }
            get
            {
	            return m_box1.Text + "." + m_box2.Text;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region 元件設計工具產生的程式碼
       
        /// <summary>
        /// 此為設計工具所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.label2 = new System.Windows.Forms.Label();
            this.m_box1 = new System.Windows.Forms.TextBox();
            this.m_box2 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(48, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = ".";
            // 
            // m_box1
            // 
            this.m_box1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_box1.Location = new System.Drawing.Point(1, 1);
            this.m_box1.MaxLength = 8;
            this.m_box1.Name = "m_box1";
            this.m_box1.Size = new System.Drawing.Size(48, 13);
            this.m_box1.TabIndex = 5;
            this.m_box1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_box1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_box1_KeyPress);
            // 
            // m_box2
            // 
            this.m_box2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_box2.Location = new System.Drawing.Point(56, 1);
            this.m_box2.MaxLength = 8;
            this.m_box2.Name = "m_box2";
            this.m_box2.Size = new System.Drawing.Size(48, 13);
            this.m_box2.TabIndex = 4;
            this.m_box2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_box2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_box2_KeyPress);
            // 
            // SLINK_TEXT_BOX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.m_box1);
            this.Controls.Add(this.m_box2);
            this.Controls.Add(this.label2);
            this.Name = "SLINK_TEXT_BOX";
            this.Size = new System.Drawing.Size(105, 17);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// A typed dot is swallowed and moves focus to the second box.
        /// </summary>
        private void m_box1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if(e.KeyChar == '.')
            {
                m_box2.Select();
                e.Handled = true;
            }
        }

        /// <summary>
        /// A dot is swallowed here too. Backspace (character 8) in an already empty second box
        /// moves focus back to the first box, and that keystroke is not marked handled.
        /// </summary>
        private void m_box2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
	        if(e.KeyChar == '.')
	        {
                e.Handled = true;
	        }
	        if(e.KeyChar == 8 && m_box2.Text.Length <= 0)
	        {
                m_box1.Select();
	        }
        }
    }
}
