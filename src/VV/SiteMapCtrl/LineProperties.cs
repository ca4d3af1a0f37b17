/*
 * Lets the user edit the width, colour and style or fill of one site-map line or rectangle, with a
 * live preview drawn into the picture box. The constructor fills the width and colour strips.
 * SetLineObj must be called before the form is shown: it loads the starting values and builds the
 * third strip as either line styles or rectangle fills. Each button click updates one m_ field,
 * checks the matching button, redraws the preview and marks the dialog as edited. Closing always
 * raises the close event, with either the current values or those held in m_iniLine, and Delete
 * also raises a delete event for the kind of shape.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using LangTranslationLib;


namespace VV.SiteMapCtrl
{
    public partial class LineProperties : Form
    {
        /// <summary>
        /// Raised by the Delete button when the dialog edits a line; the close event still follows.
        /// </summary>
        public delegate void LineDeleteEvent(object sender);
        public event LineDeleteEvent OnLineDeleteEvent;

        /// <summary>
        /// Raised by the Delete button when the dialog edits a rectangle.
        /// </summary>
        public delegate void RectangeDeleteEvent(object sender);
        public event RectangeDeleteEvent OnRectangeDeleteEvent;

        /// <summary>
        /// Carries a colour index from ChangeColorToIndex, a whole pixel width, and the style or
        /// fill tag.
        /// </summary>
        public delegate void LinePropertiesFormCloseEvent(object sender, int colorIndex, int width, int style);
        public event LinePropertiesFormCloseEvent OnLinePropertiesFormCloseEvent;

        /// <summary>
        /// Hold only the buttons, not the labels, so the selection loops can cast every entry to
        /// ToolStripButton; the strips' Items also contain a label.
        /// </summary>
        private ArrayList toolStrip_Type1Collections = new ArrayList();
        private ArrayList toolStrip_Type2Collections = new ArrayList();
        private ArrayList toolStrip_Type3Collections = new ArrayList();

        /// <summary>
        /// Starting values from SetLineObj, overwritten by OK; the close event reports these
        /// whenever the current edits are not saved.
        /// </summary>
        private LineObj m_iniLine = new LineObj();

        private Color m_color = Color.Black;
        private float m_width;
        /// <summary>
        /// -1 means no fill in rectangle mode; in line mode no drawing case matches it.
        /// </summary>
        private int m_style = -1;
        private bool m_isLine;
        /// <summary>
        /// Set by any width, colour or style click and cleared by the three dialog buttons, so the
        /// save prompt appears only when the form is closed some other way after an edit.
        /// </summary>
        private bool m_isEdit;

        public LineProperties()
        {
            InitializeComponent();

            ToolStripLabel label = new ToolStripLabel(LangTranslator.Translate("Width:"));
            toolStrip_type1.Items.Add(label);

            for (int i = 0; i < imageList_width.Images.Count; i++)
            {
                ToolStripButton tlsBtn = new ToolStripButton();
                tlsBtn.Image = imageList_width.Images[i];
                // The tag is the pen width itself, so buttons 0..4 mean widths 1..5.
                tlsBtn.Tag = i + 1;
                tlsBtn.AutoSize = false;
                tlsBtn.ImageScaling = ToolStripItemImageScaling.None;
                tlsBtn.Size = new System.Drawing.Size(32, 32);
                tlsBtn.Click += new System.EventHandler(widthButton_Click);

                toolStrip_type1.Items.Add(tlsBtn);
                toolStrip_Type1Collections.Add(tlsBtn);
            }

            ToolStripLabel toollbl = new ToolStripLabel(LangTranslator.Translate("Line Color:"));
            toolStrip_Type2.Items.Add(toollbl);

            for (int i = 0; i < imageList_color.Images.Count; i++)
            {
                ToolStripButton tlsBtn = new ToolStripButton();
                tlsBtn.Text = "";
                tlsBtn.Image = imageList_color.Images[i];
                // The tag is the colour index, 0..4, that changeColorIndexToColor understands.
                tlsBtn.Tag = i;
                tlsBtn.AutoSize = false;
                tlsBtn.Size = new System.Drawing.Size(32, 32);

                tlsBtn.Click += new System.EventHandler(colorButton_Click);
                toolStrip_Type2.Items.Add(tlsBtn);
                toolStrip_Type2Collections.Add(tlsBtn);
            }

            this.Text = LangTranslator.Translate(this.Text);
            // Translation runs after all strips are filled so the added labels are included.
            LangTranslator.TranslateAllControls(Controls);
        }

        private void colorButton_Click(object sender, System.EventArgs e)
        {
            ToolStripButton tlsbutton = (ToolStripButton)sender;
            // The index becomes a Color, and SetColor turns it back into an index to pick which
            // button to check.
            int colorIndex = Convert.ToInt32(tlsbutton.Tag.ToString());

            m_color = changeColorIndexToColor(colorIndex);
            SetColor(m_color); m_isEdit = true;
        }

        private void widthButton_Click(object sender, System.EventArgs e)
        {
            ToolStripButton tlsbutton = (ToolStripButton)sender;
            int width = Convert.ToInt32(tlsbutton.Tag.ToString());
            m_width = width;
            SetSelectedSize(width); m_isEdit = true;
        }

        /// <summary>
        /// Checks the single button whose tag equals size; a size with no button leaves every
        /// button unchecked.
        /// </summary>
        private void SetSelectedSize(int size)
        {
            foreach (ToolStripButton tlsbtn in toolStrip_Type1Collections)
            {
                if (Convert.ToInt32(tlsbtn.Tag.ToString()) == size)
                {
                    tlsbtn.Checked = true;
                }
                else
                {
                    tlsbtn.Checked = false;
                }
            }
            DrawImage();
        }

        private void SetSelectedStyle(int style)
        {
            foreach (ToolStripButton tlsbtn in toolStrip_Type3Collections)
            {
                // Convert.ToInt32 on the boxed tag also handles the -1 tag of the no-fill button.
                if (Convert.ToInt32(tlsbtn.Tag) == style)
                {
                    tlsbtn.Checked = true;
                }
                else
                {
                    tlsbtn.Checked = false;
                }
            }

            DrawImage();
        }

        /// <summary>
        /// Refresh repaints the picture box first, wiping the previous preview. The drawing is made
        /// through CreateGraphics and is not kept, so any later repaint erases it.
        /// </summary>
        private void DrawImage()
        {
            pictureBox1.Refresh();
            Graphics graphics = pictureBox1.CreateGraphics();
            Pen pen = new Pen(m_color, m_width);

            if (m_isLine)
            {
                // Style 2 and 3 are dashed and 0 and 1 solid; the next switch draws 0 and 2 as
                // plain lines and 1 and 3 as arrows, so 3 is a dashed arrow.
                switch (m_style)
                {
                    case 3:
                    case 2:
                        pen.DashStyle = DashStyle.Dash;
                        break;
                }
                switch (m_style)
                {
                    case 0:
                    case 2:
                        graphics.DrawLine(pen, new Point(80, 30), new Point(180, 30));
                        break;
                    case 3:
                    case 1:
                        Brush brush = new SolidBrush(pen.Color);
                        // The arrow head grows with the pen: width 3 gives size 11. The 30 degree
                        // angle is converted to radians, about 0.524.
                        ArrowRenderer arrow = new ArrowRenderer(8f+ m_width, (float)(30.0 * Math.PI / 180.0), true);
                        arrow.SetThetaInDegrees(90f);
                        arrow.DrawArrow(graphics, pen, brush, 80, 30, 180, 30);
                        brush.Dispose();
                        Console.WriteLine("DrawArrow");
                        break;
                }

            }
            else
            {
                graphics.DrawRectangle(pen, new Rectangle(100, 10, 50, 50));
                // Style -1 draws only the outline.
                if (m_style != -1)
                {
                    SolidBrush brush = new SolidBrush(Color.FromArgb(100, Color.White));

                    // The cases follow the same index order as ChangeColorToIndex: 0 black, 1
                    // green, 2 yellow, 3 blue, 4 red. Alpha 50 of 255 keeps the fill see-through;
                    // any other style keeps the white brush with alpha 100.
                    switch (m_style)
                    {
                        case 0:
                            brush = new SolidBrush(Color.FromArgb(50, Color.Black));
                            break;
                        case 3:
                            brush = new SolidBrush(Color.FromArgb(50, Color.Blue));
                            break;
                        case 1:
                            brush = new SolidBrush(Color.FromArgb(50, Color.Green));
                            break;
                        case 4:
                            brush = new SolidBrush(Color.FromArgb(50, Color.Red));
                            break;
                        case 2:
                            brush = new SolidBrush(Color.FromArgb(50, Color.Yellow));
                            break;
                    }
                    graphics.FillRectangle(brush, new Rectangle(100, 10, 50, 50));
                    brush.Dispose();
                }
            }
            graphics.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Casts the index to SiteMapEditor.LineColor; a value matching no case falls back to
        /// black.
        /// </summary>
        private System.Drawing.Color changeColorIndexToColor(int color)
        {
            switch ((SiteMapEditor.LineColor)color)
            {
                case SiteMapEditor.LineColor.BLACK:
                    return System.Drawing.Color.Black;

                case SiteMapEditor.LineColor.BLUE:
                    return System.Drawing.Color.Blue;

                case SiteMapEditor.LineColor.RED:
                    return System.Drawing.Color.Red;

                case SiteMapEditor.LineColor.YELLOW:
                    return System.Drawing.Color.Yellow;

                case SiteMapEditor.LineColor.GREEN:
                    return System.Drawing.Color.Green;

                default:
                    return System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Every colour stored in m_color comes from changeColorIndexToColor or the Black default,
        /// so these named-colour comparisons match. Any other colour maps to 0.
        /// </summary>
        private int ChangeColorToIndex(System.Drawing.Color color)
        {
            if (color == Color.Black) return 0;
            if (color == Color.Blue) return 3;
            if (color == Color.Red) return 4;
            if (color == Color.Yellow) return 2;
            if (color == Color.Green) return 1;

            return 0;
        }

        private void SetColor(Color color)
        {
            int colorIndex = ChangeColorToIndex(color);
            foreach (ToolStripButton tlsbtn in toolStrip_Type2Collections)
            {
                if (Convert.ToInt32(tlsbtn.Tag.ToString()) == colorIndex)
                {
                    tlsbtn.Checked = true;
                }
                else
                {
                    tlsbtn.Checked = false;
                }
            }
            DrawImage();
        }

        /// <summary>
        /// Fields are set before SetColor and SetSelectedSize because both redraw the preview from
        /// them.
        /// </summary>
        public void SetLineObj(int width, int color, int style, bool isLine)
        {
            m_iniLine.color = color;
            m_iniLine.Width = width;
            m_iniLine.style = style;

            m_isLine = isLine;
            m_color = changeColorIndexToColor(color);
            m_width = width;
            m_style = style;

            SetColor(m_color);
            SetSelectedSize(width);

            if (isLine)
            {
                this.Text = "Line Properties";
                // Clearing also removes the placeholder button that the designer placed in this
                // strip.
                toolStrip_type3.Items.Clear();

                ToolStripLabel label = new ToolStripLabel("Style:");
                toolStrip_type3.Items.Add(label);
                toolStrip_Type3Collections.Clear();

                for (int i = 0; i < imageList_lineStyle.Images.Count; i++)
                {
                    ToolStripButton tlsBtn = new ToolStripButton();
                    tlsBtn.Text = "";
                    tlsBtn.Image = imageList_lineStyle.Images[i];
                    tlsBtn.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                    // Tags 0..3 are the style cases that DrawImage handles.
                    tlsBtn.Tag = i;
                    tlsBtn.AutoSize = false;
                    tlsBtn.Size = new System.Drawing.Size(32, 32);
                    tlsBtn.Click += new System.EventHandler(styleButton_Click);
                    toolStrip_type3.Items.Add(tlsBtn);
                    toolStrip_Type3Collections.Add(tlsBtn);
                }
            }
            else
            {
                this.Text = "Rectangle Properties";
                toolStrip_type3.Items.Clear();
                toolStrip_Type3Collections.Clear();

                ToolStripLabel label = new ToolStripLabel("Fill:");
                toolStrip_type3.Items.Add(label);

                for (int i = 0; i < imageList_brush.Images.Count; i++)
                {
                    ToolStripButton tlsBtn = new ToolStripButton();
                    tlsBtn.Text = "";
                    tlsBtn.Image = imageList_brush.Images[i];
                    // The first fill button gets -1 (no fill) and the other five get fill indexes
                    // 0..4.
                    tlsBtn.Tag = i - 1;
                    tlsBtn.AutoSize = false;
                    tlsBtn.Size = new System.Drawing.Size(32, 32);

                    tlsBtn.Click += new System.EventHandler(styleButton_Click);
                    toolStrip_type3.Items.Add(tlsBtn);
                    toolStrip_Type3Collections.Add(tlsBtn);
                }
            }

            // If the starting style has no button, none is checked.
            SetSelectedStyle(style);
        }

        private void styleButton_Click(object sender, System.EventArgs e)
        {
            ToolStripButton tlsbtn = (ToolStripButton)sender;

            // Store the tag as the new style or fill, then mark the dialog as edited.
            m_style = Convert.ToInt32(tlsbtn.Tag);
            SetSelectedStyle(m_style); m_isEdit = true;
        }

        /// <summary>
        /// Copies the current values into m_iniLine so the close event, which takes the unedited
        /// path because m_isEdit is cleared, reports them without a prompt.
        /// </summary>
        private void button_ok_Click(object sender, System.EventArgs e)
        {
            m_iniLine.color = ChangeColorToIndex(m_color);
            // The width always comes from an integer tag or argument, so the cast drops nothing.
            m_iniLine.Width = (int)m_width;
            m_iniLine.style = m_style;
            m_isEdit = false; this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Leaves m_iniLine untouched, so the close event reports the starting values; the dialog
        /// result is OK here too.
        /// </summary>
        private void button_cancel_Click(object sender, System.EventArgs e)
        {
            m_isEdit = false; this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// After the delete event, closing raises the close event as well, with the values held in
        /// m_iniLine.
        /// </summary>
        private void button_dele_Click(object sender, System.EventArgs e)
        {
            if (m_isLine)
            {
                if (OnLineDeleteEvent != null)
                    OnLineDeleteEvent.Invoke(this);
            }
            else
            {
                if (OnRectangeDeleteEvent != null)
                    OnRectangeDeleteEvent.Invoke(this);
            }
            // Setting DialogResult closes the form when it was shown with ShowDialog.
            m_isEdit = false; this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The close itself is never cancelled. Yes sends the current values; No, or no edit, falls
        /// through and sends m_iniLine.
        /// </summary>
        private void TextProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_isEdit == true)
            {
                string Str = LangTranslator.Translate("Would you like to save the changes?");
                string strCaption = LangTranslator.Translate("siteMAP editor");
                if (MessageBox.Show(Str, strCaption,
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (OnLinePropertiesFormCloseEvent != null)
                        OnLinePropertiesFormCloseEvent.Invoke(this, ChangeColorToIndex(m_color), (int)m_width, m_style);
                    return;
                }
            }
            if (OnLinePropertiesFormCloseEvent != null)
                OnLinePropertiesFormCloseEvent.Invoke(this, m_iniLine.color, m_iniLine.Width, m_iniLine.style); ;
        }

        /// <summary>
        /// Draws again once the form is visible, because earlier previews from SetLineObj were
        /// drawn before that and are not kept.
        /// </summary>
        private void LineProperties_Shown(object sender, EventArgs e)
        {
            DrawImage();
        }
    }
}
