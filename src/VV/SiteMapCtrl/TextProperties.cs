/*
 * Lets the user edit a Label's text, font size and color in a small dialog. The constructor fills
 * two tool strips with size buttons and color buttons. SetTextObj then binds a label and copies
 * its look into textBox, which holds every edit until OK copies it back. Cancel and Delete reset
 * textBox from the label so the FormClosing check finds nothing changed, while any other close
 * compares the two and offers to save. Callers learn of deletion and closing through the two
 * events, and can store a start point and read it back for positioning.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace VV.SiteMapCtrl
{
    public partial class TextProperties : Form
    {
        /// <summary>
        /// Raised by the Delete button before the dialog resets and closes; the form itself does
        /// not remove the label.
        /// </summary>
        public delegate void TextDeleteEvent(object sender);
        public event TextDeleteEvent OnTextDeleteEvent;

        /// <summary>
        /// Raised from FormClosing on every close path, after any save prompt has been answered.
        /// </summary>
        public delegate void TextPropertiesFormCloseEvent(object sender);
        public event TextPropertiesFormCloseEvent OnTextPropertiesFormCloseEvent;

        /// <summary>
        /// Hold the size and color buttons so SetSelectedSize and SetColor can tick one and untick
        /// the rest without walking the strips, whose first item is a text label.
        /// </summary>
        ArrayList toolStrip_Type1Collections = new ArrayList();
        ArrayList toolStrip_Type2Collections = new ArrayList();
        /// <summary>
        /// Starts as a blank Label so the button and closing handlers have an object to read before
        /// SetTextObj binds the real one.
        /// </summary>
        private System.Windows.Forms.Label m_label = new Label();
        /// <summary>
        /// Only stored and returned here; the form's StartPosition is Manual, so placement is left
        /// to the caller.
        /// </summary>
        Point m_iniPoint = new Point();

        public TextProperties()
        {
            InitializeComponent();


            ToolStripLabel toolStripLabel = new ToolStripLabel(LangTranslationLib.LangTranslator.Translate("Size:"));
            toolStrip_type1.Items.Add(toolStripLabel);

            // Five size buttons with Tags 8, 10, 12, 14 and 16; each shows an "A" drawn at its own
            // size, and textButton_Click reads the point size back from the Tag.
            for (int i = 0; i < 5; i++)
            {
                ToolStripButton toolStripButton = new ToolStripButton();
                toolStripButton.Text = "A";
                toolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8 + i * 2, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                toolStripButton.Tag = 8 + i * 2;
                toolStripButton.ToolTipText = toolStripButton.Tag.ToString();
                toolStripButton.AutoSize = true;
                toolStripButton.Click += new EventHandler(textButton_Click);
                toolStrip_type1.Items.Add(toolStripButton);
                toolStrip_Type1Collections.Add(toolStripButton);
            }

            toolStrip_Type2.Items.Add(new ToolStripLabel(LangTranslationLib.LangTranslator.Translate("Color:")));
            // One button per image, with the image index as Tag; colorButton_Click turns that
            // index into a Color.
            for (int i = 0; i < imageList_color.Images.Count; i++)
            {
                ToolStripButton toolStripButton = new ToolStripButton();
                toolStripButton.Text = "";
                toolStripButton.Image = imageList_color.Images[i];
                toolStripButton.Tag = i;
                toolStripButton.AutoSize = false;
                toolStripButton.Size = new Size(32, 32);
                toolStripButton.Click += new EventHandler(colorButton_Click);
                toolStrip_Type2.Items.Add(toolStripButton);
                toolStrip_Type2Collections.Add(toolStripButton);
            }
            
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Sets the text color from the clicked button's index, then re-ticks the button that
        /// matches the resulting color.
        /// </summary>
        void colorButton_Click(object sender, EventArgs e)
        {
            ToolStripButton toolStripButton = (ToolStripButton)sender;
            int color = Convert.ToInt32(toolStripButton.Tag.ToString());
            textBox.ForeColor = changeColorIndexToColor(color);
            SetColor(textBox.ForeColor);
        }

        /// <summary>
        /// Replaces the textBox font with a new regular Microsoft Sans Serif font of the tagged
        /// size, so a bold style or other font family on the label is not kept.
        /// </summary>
        void textButton_Click(object sender, EventArgs e)
        {
            ToolStripButton toolStripButton = (ToolStripButton)sender;
            int size = Convert.ToInt32(toolStripButton.Tag.ToString());
            textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", size * 1.0f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            SetSelectedSize(size);
        }
        /// <summary>
        /// Ticks only the button whose Tag equals size; a size outside 8 to 16 in steps of 2, such
        /// as 9, leaves every button unticked.
        /// </summary>
        void SetSelectedSize(int size)
        {
            foreach (ToolStripButton toolStripButton in toolStrip_Type1Collections)
            {
                if (Convert.ToInt32(toolStripButton.Tag.ToString()) == size)
                {
                    toolStripButton.Checked = true;
                }
                else
                {
                    toolStripButton.Checked = false;
                }
            }
        }
        /// <summary>
        /// Any index outside the five listed cases falls back to black.
        /// </summary>
        System.Drawing.Color changeColorIndexToColor(int color)
        {
            switch((SiteMapEditor.LineColor)color)
            {
                case SiteMapEditor.LineColor.BLACK :
                    return Color.Black;
                   
                case SiteMapEditor.LineColor.BLUE :
                    return Color.Blue;
                  
                case SiteMapEditor.LineColor.RED :
                    return Color.Red;

                case SiteMapEditor.LineColor.YELLOW :
                    return Color.Yellow;
                   
                case SiteMapEditor.LineColor.GREEN :
                    return Color.Green;
                    
                default :
                    return Color.Black;

            }
        }
        public void SetInitializePosition(Point point)
        {
            m_iniPoint = point;
        }
        /// <summary>
        /// Maps the five named colors to button Tags (black 0, green 1, yellow 2, blue 3, red 4).
        /// Any other color returns 0, including one with the same ARGB value but no name, because
        /// Color equality also compares names.
        /// </summary>
        int ChangeColorToIndex(System.Drawing.Color color)
        {
            if (color == Color.Black)
            {
                return 0;
            }
            if (color == Color.Blue)
            {
                return 3;
            }
            if (color == Color.Red)
            {
                return 4;
            }
            if (color == Color.Yellow)
            {
                return 2;
            }
            if (color == Color.Green)
            {
                return 1;
            }
            return 0;
        }
        void SetColor(Color color)
        {
            int iColor = ChangeColorToIndex(color);
            foreach (ToolStripButton toolStripButton in toolStrip_Type2Collections)
            {
                if (Convert.ToInt32(toolStripButton.Tag.ToString()) == iColor)
                {
                    toolStripButton.Checked = true;
                }
                else
                {
                    toolStripButton.Checked = false;
                }
            }
        }

        /// <summary>
        /// Binds the label to edit. The size passed on is the font size truncated to int, so a 9.75
        /// point font ticks no button. For a new label, Cancel and Delete are hidden and the text
        /// box starts empty, while color and size still come from the label.
        /// </summary>
        public void SetTextObj(Label label, bool isNew)
        {
            m_label = label;
            textBox.ForeColor = label.ForeColor;
            textBox.Font = label.Font;
            textBox.Text = label.Text;

            SetColor(label.ForeColor);
            SetSelectedSize((int)label.Font.Size);
            textBox.Focus();

            if (isNew)
            {
                button_cancel.Visible = false;
                button_dele.Visible = false;
                textBox.Text = string.Empty;
            }
            else
            {
                button_cancel.Visible = true;
                button_dele.Visible = true;
            }
        }

        /// <summary>
        /// An empty text is rejected with a message and the dialog stays open. Otherwise the edits
        /// go to the label before DialogResult is set, so the FormClosing comparison finds no
        /// change and does not prompt.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            if (textBox.Text == string.Empty)
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Text is empty!"), LangTranslationLib.LangTranslator.Translate("Text properties"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBox.Focus();
                return;
            }

            m_label.Font = textBox.Font;
            m_label.ForeColor = textBox.ForeColor;
            m_label.Text = textBox.Text;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Undoes the edits by copying the label back into textBox, which keeps FormClosing from
        /// prompting; the dialog still returns OK.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            textBox.Font = m_label.Font;
            textBox.ForeColor = m_label.ForeColor;
            textBox.Text = m_label.Text;
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Subscribers are told first, then textBox is reset as for Cancel so that closing does not
        /// ask to save.
        /// </summary>
        private void button_dele_Click(object sender, EventArgs e)
        {
            if (OnTextDeleteEvent != null)
            {
                OnTextDeleteEvent(this);
            }
            textBox.Font = m_label.Font;
            textBox.ForeColor = m_label.ForeColor;
            textBox.Text = m_label.Text;
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Runs on every close, including the title bar close box. Any difference between textBox
        /// and the label brings up a yes/no prompt, and Yes copies the edits to the label.
        /// </summary>
        private void TextProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (textBox.Font != m_label.Font
                || textBox.ForeColor != m_label.ForeColor
                || textBox.Text != m_label.Text)
            {
                if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Would you like to save the changes?"), LangTranslationLib.LangTranslator.Translate("Text properties"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    m_label.Font = textBox.Font;
                    m_label.ForeColor = textBox.ForeColor;
                    m_label.Text = textBox.Text;
                }
            }
            if (OnTextPropertiesFormCloseEvent != null)
            {
                OnTextPropertiesFormCloseEvent(this);
            }
        }

        /// <summary>
        /// Enter acts as OK, and Handled stops the multiline box from inserting a line break.
        /// button_ok_Click does not read the sender or the null arguments.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                button_ok_Click(this, null);
            }
        }
        public Point GetIniPoint()
        {
            return m_iniPoint;
        }

        /// <summary>
        /// Moves focus to the text box once the window is visible, because a Focus call made before
        /// then has no effect. It then repeats the translation done in the constructor.
        /// </summary>
        private void TextProperties_Shown(object sender, EventArgs e)
        {
            textBox.Focus();

            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }
    }
}
