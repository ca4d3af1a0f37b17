/*
 * Lays out four borderless boxes, 31 pixels apart, with dot labels between them, and exposes them
 * as one dotted string through Text. Setting Text splits the string across the boxes, and getting
 * it joins them back. A single KeyPress handler, shared by every box, filters input and moves
 * focus between boxes.
 */
using System;
using System.Windows.Forms;

namespace DraleVo
{
    /// <summary>
    /// An IPv4 address entry: four boxes of up to three digits with dots between them, built like
    /// SLINK_TEXT_BOX. Text joins the four parts with dots and reads "" while all four are empty,
    /// so callers can tell an empty field from an entered one.
    /// </summary>
    public class IPTextBox : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox[] m_boxes;
        private System.Windows.Forms.Label[] m_dots;
        private System.Windows.Forms.ToolTip m_toolTip;
        private string m_toolTipText = "";

        public IPTextBox()
        {
            InitializeComponent();
        }

        public override string Text
        {
            set
            {
                // Splitting into at most four parts keeps any extra dots in the last box. For
                // example, "192.168.1.20.7" gives 192, 168, 1 and "20.7". A null value clears all
                // four boxes.
                string[] ip = (value == null) ? new string[0] : value.Split(".".ToCharArray(), 4);
                for (int i = 0; i < m_boxes.Length; i++)
                {
                    // A shorter string, such as "10.0.1", leaves the remaining boxes empty.
                    m_boxes[i].Text = (i < ip.Length) ? ip[i] : "";
                }
            }
            get
            {
                if (m_boxes[0].Text == "" && m_boxes[1].Text == "" && m_boxes[2].Text == "" && m_boxes[3].Text == "")
                {
                    return "";
                }
                // Partly filled fields keep their empty parts. For example, boxes 10, empty, 1 and
                // empty read "10..1.".
                return m_boxes[0].Text + "." + m_boxes[1].Text + "." + m_boxes[2].Text + "." + m_boxes[3].Text;
            }
        }

        public string ToolTipText
        {
            get { return m_toolTipText; }
            set
            {
                m_toolTipText = value;
                // The tip is set on each of the four boxes, so hovering any box shows it; the dot
                // labels get none.
                foreach (TextBox box in m_boxes)
                {
                    m_toolTip.SetToolTip(box, value);
                }
            }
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
            this.components = new System.ComponentModel.Container();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_boxes = new System.Windows.Forms.TextBox[4];
            this.m_dots = new System.Windows.Forms.Label[3];
            this.SuspendLayout();
            for (int i = 0; i < 4; i++)
            {
                TextBox box = new System.Windows.Forms.TextBox();
                box.BorderStyle = System.Windows.Forms.BorderStyle.None;
                box.Location = new System.Drawing.Point(1 + i * 31, 1);
                box.MaxLength = 3;
                box.Name = "m_box" + (i + 1);
                box.Size = new System.Drawing.Size(24, 13);
                box.TabIndex = i;
                box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                box.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_box_KeyPress);
                this.m_boxes[i] = box;
                this.Controls.Add(box);
            }
            for (int i = 0; i < 3; i++)
            {
                Label dot = new System.Windows.Forms.Label();
                dot.AutoSize = true;
                dot.Location = new System.Drawing.Point(24 + i * 31, 0);
                dot.Name = "m_dot" + (i + 1);
                dot.Text = ".";
                this.m_dots[i] = dot;
                this.Controls.Add(dot);
            }
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "IPTextBox";
            this.Size = new System.Drawing.Size(128, 18);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only digits and editing keys go in. A typed '.' moves to the next box and is swallowed;
        /// Backspace in an empty box moves back to the previous one.
        /// </summary>
        private void m_box_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The sender's position among the boxes picks the neighbour to move to.
            int index = Array.IndexOf(m_boxes, sender);
            if (e.KeyChar == '.')
            {
                // In the last box, a dot is swallowed without moving focus.
                if (index < m_boxes.Length - 1)
                {
                    m_boxes[index + 1].Select();
                }
                e.Handled = true;
            }
            else if (e.KeyChar == 8)
            {
                // Character 8 is Backspace. It is never marked handled, so in a non-empty box it
                // deletes as usual; only an empty box passes focus back.
                if (m_boxes[index].Text.Length <= 0 && index > 0)
                {
                    m_boxes[index - 1].Select();
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                // Control characters other than Backspace also pass through unfiltered.
                e.Handled = true;
            }
        }
    }
}
