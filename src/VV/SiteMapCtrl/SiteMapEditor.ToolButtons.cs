/*
 * Handles the site map editor's toolbar. Clicking a component tool (camera, preset point, line,
 * rectangle, text, video view, sensor, switch, PA or speaker) prepares a "current" object of that
 * kind and adds option buttons to toolStrip_type1, such as type, style, width, colour, fill or
 * size. Clicking an option button makes its group act like radio buttons by unchecking every
 * button in the group's shared collection (toolStrip_Type1Collections, toolStrip_Type2Collections
 * or toolstrip_type3Collections) and checking itself. It then copies the button's Tag or Name into
 * the current object. In Add mode most handlers create or change an object only while
 * m_componentCount is below MAX_COMPONENTS_NO, and otherwise set m_componentType to NONE,
 * sometimes showing an auto-hiding message. In Edit mode they change the existing current object,
 * and most of them do so only when m_componentType already matches their kind.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using LangTranslationLib;
using ProjectGlobal;


namespace VV.SiteMapCtrl
{
    public partial class SiteMapEditor : Form
    {
        #region Private function

        #region Cam
        /// <summary>
        /// Camera type button handler, with the type buttons in toolStrip_Type1Collections acting
        /// as one radio group. In Add mode, and only below the component limit, it starts a fresh
        /// XMLCameraObj whose image id is parsed from the button's Tag. In Edit mode it changes
        /// only an existing camera, and it reads the id from the button's Name rather than its Tag.
        /// </summary>
        private void NewCam_Click(object sender, EventArgs e)
        {
            // The cast assumes the handler is attached only to ToolStripButtons; any other sender
            // throws InvalidCastException before anything changes.
            ToolStripButton curButton = (ToolStripButton)sender;
            foreach (ToolStripButton eachButton in toolStrip_Type1Collections)
            {
                eachButton.Checked = false;
            }
            // The check state is updated before the mode test, so the clicked button shows as
            // selected even when the limit is reached or the mode is neither Add nor Edit.
            curButton.Checked = true;
            if (m_editMode == EditMode.Add)
            {
                // Example: if the limit were 50 and 50 components already existed, the else branch
                // runs and no camera is created.
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    m_componentType = ObjectIndex.CAMERA;
                    m_currentCameraObj = new XMLCameraObj();
                    // Tag goes through ToString so that both a boxed int and a numeric string
                    // parse; a non-numeric Tag throws FormatException.
                    m_currentCameraObj.imageID = Convert.ToInt32(curButton.Tag.ToString());
                }
                else
                {
                    // Resetting the type to NONE means no component kind stays selected after a
                    // refused add.
                    m_componentType = ObjectIndex.NONE;
                    m_componentFullMessageBox = new AutoHideMessageBox(Location, Size, LangTranslator.Translate("siteMAP editor")
                                        , LangTranslator.Translate("Maximum components number is achieved!"), 5, false);
                    m_componentFullMessageBox.Show();
                }
            }
            else if (m_editMode == EditMode.Edit)
            {
                if (m_componentType == ObjectIndex.CAMERA)
                {
                    // Edit mode needs the button's Name to hold the numeric image id, because
                    // Convert.ToInt32 throws on any other text.
                    m_currentCameraObj.imageID = Convert.ToInt32(curButton.Name);
                }
            }
        }
        #endregion

        #region Preset
        /// <summary>
        /// Preset point tool. It prepares a preset point with image 0, then appends a "Type:" label
        /// and one pre-checked button that uses the preset toolbar image and routes clicks to
        /// presetPoint_Click.
        /// </summary>
        private void toolStripButton_preset_Click(object sender, EventArgs e)
        {
            if (m_editMode == EditMode.Add)
            {
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    m_componentType = ObjectIndex.PRESET_POINT;
                    m_currentPresetP = new PresetPointObj();
                    // Preset points use only image id 0, which matches the Tag of the single type
                    // button built below.
                    m_currentPresetP.imageID = 0;
                }
                else
                {
                    m_componentType = ObjectIndex.NONE;
                    m_componentFullMessageBox = new AutoHideMessageBox(Location, Size, LangTranslator.Translate("siteMAP editor")
                                        , LangTranslator.Translate("Maximum components number is achieved!"), 5, false);
                    m_componentFullMessageBox.Show();
                    // Returning here skips building the type button, so at the limit the option
                    // strip gets no preset controls.
                    return;
                }

            }
            else if (m_editMode == EditMode.Edit)
            {
                // Edit mode forces the kind to PRESET_POINT and changes m_currentPresetP in place,
                // so that object must already exist or a NullReferenceException follows.
                m_componentType = ObjectIndex.PRESET_POINT;
                m_currentPresetP.imageID = 0;
            }
            
            // The label and button are appended; this method does not clear items already on
            // toolStrip_type1.
            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslator.Translate("Type:")));
            ToolStripButton type = new ToolStripButton();
            type.Image = presetToolStripButton.Image;
            type.ImageScaling = ToolStripItemImageScaling.None;
            type.Tag = 0;
            type.AutoSize = false;
            type.Size = new Size(36, 37);
            type.Checked = true;
            type.Click += new EventHandler(presetPoint_Click);
            toolStrip_type1.Items.Add(type);

        }
        /// <summary>
        /// Handles clicks on the single preset type button. In Add mode below the limit it replaces
        /// m_currentPresetP with a fresh preset point, and in Edit mode it does nothing. With only
        /// one button and CheckOnClick left at its default of false, no check bookkeeping is
        /// needed.
        /// </summary>
        private void presetPoint_Click(object sender, EventArgs e)
        {

            if (m_editMode == EditMode.Add)
            {
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    m_componentType = ObjectIndex.PRESET_POINT;
                    m_currentPresetP = new PresetPointObj();
                    m_currentPresetP.imageID = 0;
                }
                else
                {
                    m_componentType = ObjectIndex.NONE;
                    m_componentFullMessageBox = new AutoHideMessageBox(Location, Size, LangTranslator.Translate("siteMAP editor")
                                        , LangTranslator.Translate("Maximum components number is achieved"), 5, false);
                    m_componentFullMessageBox.Show();
                }
            }
        }
        #endregion

        #region Line
        /// <summary>
        /// Line tool. In every mode it starts a new LineObj seeded from the current colour index
        /// and width, then builds three radio groups on toolStrip_type1: Style, Width and Color.
        /// Each group's collection is cleared before it is refilled, so the option handlers toggle
        /// only these buttons. The first button of each group starts checked.
        /// </summary>
        private void toolStripButton_line_Click(object sender, EventArgs e)
        {
            m_currentLine = new LineObj();
            // The colour is kept on the line as a plain int index, the same form that the colour
            // buttons' Tags and ChangeColorIndexToColor use.
            m_currentLine.color = (int)m_colorIndex;
            m_currentLine.Width = m_width;

            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslator.Translate("Style:")));

            // toolstrip_type3Collections holds the style buttons and is what StyleButton_Click
            // iterates.
            toolstrip_type3Collections.Clear();
            for (int i = 0; i < imageList_lineStyle.Images.Count; i++)
			{
                ToolStripButton lineStyle = new ToolStripButton();
                lineStyle.Image = imageList_lineStyle.Images[i];
                // Style images are scaled to fit the 32x32 button, while the width and colour
                // images use ImageScaling.None and are drawn at their own size.
                lineStyle.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                // The style Tag is the 0-based image index; StyleButton_Click copies it into
                // m_currentLine.style.
                lineStyle.Tag = i;
                lineStyle.AutoSize = false;
                lineStyle.Size = new Size(32, 32);
                lineStyle.Click += new EventHandler(StyleButton_Click);
                toolStrip_type1.Items.Add(lineStyle);
                toolstrip_type3Collections.Add(lineStyle);
                if (i == 0)
                {
                    lineStyle.Checked = true;
                }
			}

            ToolStripLabel lineWidthLabel = new ToolStripLabel();
            lineWidthLabel.Text = LangTranslator.Translate("Width:");
            toolStrip_type1.Items.Add(lineWidthLabel);

            

            toolStrip_Type1Collections.Clear();
            for (int i = 0; i < imageList_width.Images.Count; i++)
            {
                ToolStripButton width = new ToolStripButton();
                width.Image = imageList_width.Images[i];
                width.ImageScaling = ToolStripItemImageScaling.None;
                // Width Tags are 1-based: the first width image means width 1 and the third means
                // width 3, and LineWidthButton_Click stores that number in m_currentLine.Width.
                width.Tag = i + 1;
                width.AutoSize = false;
                width.Size = new Size(32, 32);
                width.Click += new EventHandler(LineWidthButton_Click);
                toolStrip_type1.Items.Add(width);
                toolStrip_Type1Collections.Add(width);

                // Set the default value for the widthbutton
                if (i == 0)
                {
                    width.Checked = true;
                }

            }

            // The lineWidthLabel variable is reused here for the Color label.
            lineWidthLabel = new ToolStripLabel();
            lineWidthLabel.Text = LangTranslator.Translate("Color:");
            toolStrip_type1.Items.Add(lineWidthLabel);

            toolStrip_Type2Collections.Clear();
            for (int i = 0; i < imageList_color.Images.Count; i++)
            {
                ToolStripButton line_color = new ToolStripButton();
                line_color.Image = imageList_color.Images[i];
                line_color.ImageScaling = ToolStripItemImageScaling.None;
                // Colour Tags are 0-based indices that ChangeColorIndexToColor casts to LineColor,
                // so image i shows the right swatch only if it matches LineColor value i.
                line_color.Tag = i ;
                line_color.AutoSize = false;
                line_color.Size = new Size(32, 32);
                line_color.Click += new EventHandler(LineColorButton_Click);
                toolStrip_type1.Items.Add(line_color);
                toolStrip_Type2Collections.Add(line_color);

                if (i == 0)
                {
                    line_color.Checked = true;
                }

            }
        }

        /// <summary>
        /// Line style option handler. Unlike the rectangle and text handlers, it checks the
        /// component limit first in any edit mode and returns with a message. It then makes the
        /// style buttons a radio group and stores the clicked Tag as the line style.
        /// </summary>
        private void StyleButton_Click(object sender, EventArgs e)
        {
            if (m_componentCount >= MAX_COMPONENTS_NO)
            {
                m_componentType = ObjectIndex.NONE;
                // m_title and m_componentFull supply the message text here, where other handlers
                // translate it inline.
                m_componentFullMessageBox = new AutoHideMessageBox(Location, Size, m_title, m_componentFull, 5, false);
                m_componentFullMessageBox.Show();
                return;
            }

            ToolStripButton curButton = (ToolStripButton)sender;
            foreach (ToolStripButton eachButton in toolstrip_type3Collections)
            {
                if (eachButton == curButton)
                {
                    eachButton.Checked = true;
                }
                else
                {
                    eachButton.Checked = false;
                }
            }


            // The style, width and colour handlers share m_isNew. Whichever runs while it is false
            // creates a fresh line and sets the flag true, so later option clicks change that same
            // line instead of starting another one.
            if (m_isNew == false)
            {
                m_componentType = ObjectIndex.LINE;
                m_isNew = true;
                // m_isRightClick is cleared whenever a fresh line is started from an option
                // button.
                m_isRightClick = false;
                m_currentLine = new LineObj();
                m_currentLine.color = (int)m_colorIndex;   
            }
            
            // Convert.ToInt32 unboxes the int Tag directly; for example, the third style button
            // (Tag 2) gives style 2.
            m_currentLine.style = Convert.ToInt32(curButton.Tag);
            

        }

        /// <summary>
        /// Line width option handler. It uses the same limit guard and m_isNew logic as
        /// StyleButton_Click, but the radio group is toolStrip_Type1Collections.
        /// </summary>
        private void LineWidthButton_Click(object sender, EventArgs e)
        {
            if (m_componentCount >= MAX_COMPONENTS_NO)
            {
                m_componentType = ObjectIndex.NONE;
                m_componentFullMessageBox = new AutoHideMessageBox(Location, Size, m_title, m_componentFull, 5, false);
                m_componentFullMessageBox.Show();
                return;
            }
                foreach (ToolStripButton eachButton in toolStrip_Type1Collections)
                {
                    eachButton.Checked = false;
                }
                ToolStripButton curButton =(ToolStripButton) sender;
                curButton.Checked = true;
                // A line created here gets the colour index but keeps LineObj's own width until
                // the next statement sets it from the Tag.
                if (m_isNew == false)
                {
                    m_componentType = ObjectIndex.LINE;
                    m_isNew = true;
                    m_isRightClick = false;
                    m_currentLine = new LineObj();
                    m_currentLine.color = (int)m_colorIndex;
                }
                // Example: clicking the second width button (Tag 2) sets m_currentLine.Width to 2.
                m_currentLine.Width = Convert.ToInt32(curButton.Tag.ToString());

        }

        /// <summary>
        /// Line colour option handler. A fresh line started here is seeded with m_width instead of
        /// the colour index, because the clicked colour overwrites color straight afterwards.
        /// </summary>
        private void LineColorButton_Click(object sender, EventArgs e)
        {
            if (m_componentCount >= MAX_COMPONENTS_NO)
            {
                m_componentType = ObjectIndex.NONE;
                m_componentFullMessageBox = new AutoHideMessageBox(Location, Size, m_title, m_componentFull, 5, false);
                m_componentFullMessageBox.Show();
                return;
            }
            {
                foreach (ToolStripButton eachButton in toolStrip_Type2Collections)
                {
                    eachButton.Checked = false;
                }
                ToolStripButton curButton = (ToolStripButton)sender;
                curButton.Checked = true;
                if (m_isNew == false)
                {
                    m_currentLine = new LineObj();
                    

                    m_isNew = true;
                    m_isRightClick = false;
                    m_currentLine.Width = m_width;
                    m_componentType = ObjectIndex.LINE;
                }
                // The stored value is the 0-based colour index, not a Color; drawing code turns it
                // into a Color through ChangeColorIndexToColor.
                m_currentLine.color = Convert.ToInt32(curButton.Tag.ToString());
            }

        }

        /// <summary>
        /// Maps a stored colour index to a drawing Color through the LineColor enum. Any value
        /// outside the five listed members, such as a negative index, falls through to black, so a
        /// bad index never throws here.
        /// </summary>
        private Color ChangeColorIndexToColor(int color)
        {
            switch ((LineColor)color)
            {
                case LineColor.BLACK:
                    return Color.Black;
                case LineColor.BLUE:
                    return Color.Blue;
                case LineColor.RED:
                    return Color.Red;
                case LineColor.YELLOW:
                    return Color.Yellow;
                case LineColor.GREEN:
                    return Color.Green;
                default:
                    return Color.Black;
            }
        }

        /// <summary>
        /// Maps a Color back to a fixed index: black 0, green 1, yellow 2, blue 3, red 4, and any
        /// other colour 0. System.Drawing.Color equality also compares how the colour was made, so
        /// Color.FromArgb(255, 0, 0) is not equal to Color.Red and returns 0. A round trip through
        /// ChangeColorIndexToColor gives back the same colour only if LineColor numbers its members
        /// this way.
        /// </summary>
        private int ChangeColorToIndex(Color color)
        {
            if (color == Color.Black)
            {
                return 0;
            }
            else if (color == Color.Blue)
            {
                return 3;
            }
            else if (color == Color.Red)
            {
                return 4;
            }
            else if (color == Color.Yellow)
            {
                return 2;
            }
            else if (color == Color.Green)
            {
                return 1;
            }
            return 0;
        }
        #endregion

        #region Rectangle
        /// <summary>
        /// Rectangle tool. In Add mode it starts a rectangle, stored as a LineObj, from the current
        /// colour index and width; in Edit mode it refreshes those two values on an existing
        /// rectangle. It then appends three groups: Width (Tags 1-based), Line Color (Tags 0-based)
        /// and Fill (Tags starting at -1).
        /// </summary>
        private void toolStripButton_Rec_Click(object sender, EventArgs e)
        {
            if (m_editMode == EditMode.Add)
            {
                m_componentType = ObjectIndex.RECT;
                m_currentRect = new LineObj();
                m_currentRect.color = (int)m_colorIndex;
                m_currentRect.Width = m_width;
                // The style -1 equals the Tag of the first Fill button (0 - 1), which is the one
                // checked by default, so the starting style agrees with the checked button.
                m_currentRect.style = -1;
            }
            else if (m_editMode == EditMode.Edit)
            {
                if (m_componentType == ObjectIndex.RECT)
                {
                    m_currentRect.color = (int)m_colorIndex;
                    m_currentRect.Width = m_width;
                }
            }

            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslator.Translate("Width:")));

            for (int i = 0; i < imageList_width.Images.Count; i++)
            {
                ToolStripButton width = new ToolStripButton();
                width.Image = imageList_width.Images[i];
                width.ImageScaling = ToolStripItemImageScaling.None;
                width.AutoSize = false;
                width.Size = new Size(32, 32);
                // As with lines, the width Tag is image index plus one; RectWidthButton_Click
                // writes it to m_currentRect.Width.
                width.Tag = i + 1;
                width.Click += new EventHandler(RectWidthButton_Click);
                toolStrip_type1.Items.Add(width);
                toolStrip_Type1Collections.Add(width);
                // Set the default value for the widthbutton
                if (i == 0)
                {
                    width.Checked = true;
                }

            }

            // Only the colour collection is cleared here; the width and fill buttons are appended
            // to whatever toolStrip_Type1Collections and toolstrip_type3Collections already hold.
            toolStrip_Type2Collections.Clear();
            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslator.Translate("Line Color:")));

            for (int i = 0; i < imageList_color.Images.Count; i++)
            {
                ToolStripButton rect_color = new ToolStripButton();
                rect_color.ImageScaling = ToolStripItemImageScaling.None;
                rect_color.AutoSize = false;
                rect_color.Image = imageList_color.Images[i];
                rect_color.Tag = i;
                rect_color.Size = new Size(32, 32);
                rect_color.Click += new EventHandler(RectColorButton_Click);
                toolStrip_type1.Items.Add(rect_color);
                toolStrip_Type2Collections.Add(rect_color);

                if (i == 0)
                {
                    rect_color.Checked = true;
                }

            }

            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslator.Translate("Fill:")));

            for (int i = 0; i < imageList_brush.Images.Count; i++)
            {
                ToolStripButton rect_color = new ToolStripButton();
                rect_color.ImageScaling = ToolStripItemImageScaling.None;
                rect_color.AutoSize = false;
                rect_color.Image = imageList_brush.Images[i];
                // Fill Tags run -1, 0, 1, ... across imageList_brush, and RectBrushButton_Click
                // copies them into the rectangle's style.
                rect_color.Tag = i - 1;
                rect_color.Size = new Size(33, 32);
                rect_color.Click += new EventHandler(RectBrushButton_Click);
                toolStrip_type1.Items.Add(rect_color);
                toolstrip_type3Collections.Add(rect_color);

                if (i == 0)
                {
                    rect_color.Checked = true;
                }
            }

        }

        /// <summary>
        /// Fill option handler, using toolstrip_type3Collections as its radio group. In Add mode
        /// below the limit it marks the pending kind as RECT and stores the Tag as style; at the
        /// limit it sets NONE without showing a message. It relies on m_currentRect having been
        /// created by the rectangle tool.
        /// </summary>
        private void RectBrushButton_Click(object sender, EventArgs e)
        {
            foreach (ToolStripButton eachButton in toolstrip_type3Collections)
            {
                eachButton.Checked = false;
            }
            ToolStripButton curButton = (ToolStripButton)sender;
            curButton.Checked = true;
            if (m_editMode == EditMode.Add)
            {
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    // m_isRightClick is cleared on every accepted rectangle option click, as in
                    // the line handlers.
                    m_isRightClick = false;
                    m_componentType = ObjectIndex.RECT;
                    m_currentRect.style = Convert.ToInt32(curButton.Tag.ToString());
                }
                else
                {
                    m_componentType = ObjectIndex.NONE;
                }
            }
            else if (m_editMode == EditMode.Edit)
            {
                if (m_componentType == ObjectIndex.RECT)
                {
                    m_currentRect.style = Convert.ToInt32(curButton.Tag.ToString());
                }
            }
        }

        /// <summary>
        /// Rectangle width option handler. It unchecks the Type1 group, checks the sender, and
        /// writes the 1-based Tag to m_currentRect.Width under the same Add-limit and Edit-kind
        /// rules as the fill handler.
        /// </summary>
        private void RectWidthButton_Click(object sender, EventArgs e)
        {
            
            foreach (ToolStripButton eachButton in toolStrip_Type1Collections)
            {
                eachButton.Checked = false;
            }
            ToolStripButton curButton = (ToolStripButton)sender;
            curButton.Checked = true;
            if (m_editMode == EditMode.Add)
            {
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    m_isRightClick = false;
                    m_componentType = ObjectIndex.RECT;
                    m_currentRect.Width = Convert.ToInt32(curButton.Tag.ToString());
                }
                else
                {
                    m_componentType = ObjectIndex.NONE;
                }
            }
            else if (m_editMode == EditMode.Edit)
            {
                if (m_componentType == ObjectIndex.RECT)
                {
                    m_currentRect.Width = Convert.ToInt32(curButton.Tag.ToString());
                }
            }

        }

        /// <summary>
        /// Rectangle border colour option handler. It works like the width handler but uses the
        /// Type2 group and stores the 0-based colour index in m_currentRect.color.
        /// </summary>
        private void RectColorButton_Click(object sender, EventArgs e)
        {
           
                foreach (ToolStripButton eachButton in toolStrip_Type2Collections)
                {
                    eachButton.Checked = false;
                }
                ToolStripButton curButton = (ToolStripButton)sender;
                curButton.Checked = true;
                if (m_editMode == EditMode.Add)
                {
                    if (m_componentCount < MAX_COMPONENTS_NO)
                    {
                        m_isRightClick = false;
                        m_componentType = ObjectIndex.RECT;
                        m_currentRect.color = Convert.ToInt32(curButton.Tag.ToString());
                    }
                    else
                    {
                        m_componentType = ObjectIndex.NONE;
                    }
                }
                else if (m_editMode == EditMode.Edit)
                {
                    if (m_componentType == ObjectIndex.RECT)
                    {
                        m_currentRect.color = Convert.ToInt32(curButton.Tag.ToString());
                    }
                }
            

        }

        #endregion

        #region Text
        /// <summary>
        /// Text tool. In Add mode the pending text component is a new Label with an 8-point regular
        /// font and the current m_color. It then builds a Size group of five "A" buttons, each
        /// drawn in its own point size, and a Color group from imageList_color.
        /// </summary>
        private void toolStripButton_Text_Click(object sender, EventArgs e)
        {

            if (m_editMode == EditMode.Add)
            {
                m_currentText = new Label();
                m_currentText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                m_currentText.ForeColor = m_color;
            }

            ToolStripLabel size_label = new ToolStripLabel(LangTranslator.Translate("Size:"));
            toolStrip_type1.Items.Add(size_label);

            toolStrip_Type1Collections.Clear();
            // The five sizes are i = 0..4, giving 8, 10, 12, 14 and 16 points.
            for (int i = 0; i < 5; i++)
            {
                ToolStripButton width = new ToolStripButton();
                width.Text = "A";
                width.Font = new Font("Microsoft Sans Serif", 8F + i * 2f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // The Tag is the point size itself (for example, i = 3 gives 14); it is also shown
                // as the tooltip and read back by TextButton_Click.
                width.Tag = 8 + i * 2;
                width.ToolTipText = width.Tag.ToString();
                width.AutoSize = false;
                width.Size = new Size(32, 32);
                width.Click += new EventHandler(TextButton_Click);
                toolStrip_type1.Items.Add(width);
                toolStrip_Type1Collections.Add(width);

                // Set the default value for the widthbutton
                if (i == 0)
                {
                    width.Checked = true;
                }

            }

            ToolStripLabel color = new ToolStripLabel(LangTranslator.Translate("Color:"));
            toolStrip_type1.Items.Add(color);

            toolStrip_Type2Collections.Clear();
            for (int i = 0; i < imageList_color.Images.Count; i++)
            {
                ToolStripButton rect_color = new ToolStripButton();
                // The text is emptied so the colour buttons show only their swatch image.
                rect_color.Text = "";
                rect_color.Image = imageList_color.Images[i];
                rect_color.ImageScaling = ToolStripItemImageScaling.None;
                rect_color.Tag = i;
                rect_color.AutoSize = false;
                rect_color.Size = new Size(32, 32);
                rect_color.Click += new EventHandler(TextColorButton_Click);
                toolStrip_type1.Items.Add(rect_color);
                toolStrip_Type2Collections.Add(rect_color);

                if (i == 0)
                {
                    rect_color.Checked = true;
                }
            }
        }

        /// <summary>
        /// Text colour option handler. It turns the button's colour index into a Color through
        /// ChangeColorIndexToColor and applies it to m_currentText.ForeColor. An index LineColor
        /// does not cover ends up black.
        /// </summary>
        private void TextColorButton_Click(object sender, EventArgs e)
        {
            ToolStripButton curButton = (ToolStripButton)sender;
            foreach (ToolStripButton eachButton in toolStrip_Type2Collections)
            {
                eachButton.Checked = false;
            }
            curButton.Checked = true;
            if (m_editMode == EditMode.Add)
            {
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    m_isRightClick = false;
                    m_componentType = ObjectIndex.TEXT;
                    m_currentText.ForeColor = ChangeColorIndexToColor(Convert.ToInt32(curButton.Tag.ToString()));
                }
                else
                {
                    m_componentType = ObjectIndex.NONE;
                }
            }
            else if (m_editMode == EditMode.Edit)
            {
                if (m_componentType == ObjectIndex.TEXT)
                {
                    m_currentText.ForeColor = ChangeColorIndexToColor(Convert.ToInt32(curButton.Tag.ToString()));
                }
            }
        }

        /// <summary>
        /// Text size option handler. It builds a new Font at the point size stored in the Tag,
        /// under the same Add-limit and Edit-kind rules.
        /// </summary>
        private void TextButton_Click(object sender, EventArgs e)
        {
            ToolStripButton curButton = (ToolStripButton)sender;
            foreach (ToolStripButton eachButton in toolStrip_Type1Collections)
            {
                eachButton.Checked = false;
            }
            curButton.Checked = true;
            // The size is parsed before the mode checks, so a non-numeric Tag throws even when
            // nothing would be changed.
            int size = Convert.ToInt32(curButton.Tag.ToString());

            if (m_editMode == EditMode.Add)
            {
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    m_componentType = ObjectIndex.TEXT;
                    m_isRightClick = false;
                    m_currentText.Font = new System.Drawing.Font("Microsoft Sans Serif", size * 1f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
                else
                {
                    m_componentType = ObjectIndex.NONE;
                }
            }
            else if (m_editMode == EditMode.Edit)
            {
                if (m_componentType == ObjectIndex.TEXT)
                {
                    m_currentText.Font = new System.Drawing.Font("Microsoft Sans Serif", size * 1f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
            }
        }
        #endregion

        #region GlobalIndicator
        /// <summary>
        /// Not an event handler, since it takes no arguments, so it is called directly. In Add mode
        /// below the limit it prepares a new video view object with image 0 but leaves
        /// m_componentType as it is. It then shows the video view group box and its tree whatever
        /// the mode or count.
        /// </summary>
        private void videoViewToolStripButton_Click()
        {
            if (m_editMode == EditMode.Add)
            {
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    m_currentXMLVideoViewObj = new XMLVideoViewObj();
                    m_currentXMLVideoViewObj.imageID = 0;
                }
            }
            videoViewGroupBox.Visible = true;
            ShowVideoViewTree();
        }
        #endregion

        #region Sensor
        /// <summary>
        /// Sensor tool. At the limit in Add mode it returns silently before touching the toolbar.
        /// Otherwise it clears toolStrip_type1 and toolStrip_Type1Collections and builds one type
        /// button per imageList_smallSensor image, with the first one checked.
        /// </summary>
        private void toolStripButton_Sensor_Click(object sender, EventArgs e)
        {

            if (m_editMode == EditMode.Add)
            {
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    m_componentType = ObjectIndex.SENSOR;
                    m_currentSensorObj = new SensorObj();
                    m_currentSensorObj.imageID = 0;

                }
                else
                {
                    m_componentType = ObjectIndex.NONE;
                    return;
                }

            }
            else if (m_editMode == EditMode.Edit)
            {
                if (m_componentType == ObjectIndex.SENSOR)
                {
                    // Edit mode resets only the image of an existing sensor; the site short form
                    // below is still written to m_currentSensorObj, which must exist in both
                    // modes.
                    m_currentSensorObj.imageID = 0;
                }
            }

            toolStrip_type1.Items.Clear();
            toolStrip_Type1Collections.Clear();

            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslator.Translate("Type:")));

            // These five tooltips belong to images 5 to 9 (index i - 5 gives 0..4), so the image
            // list can hold at most ten images for the lookup below to stay in range.
            string[] toolTipText = new string[5]{   LangTranslator.Translate("Arm Disarm Tamper"),
                                                    LangTranslator.Translate("Power Failure"), 
                                                    LangTranslator.Translate("System Tamper"),
                                                    LangTranslator.Translate("Security Switch Tamper"),
                                                    LangTranslator.Translate("Network Loss")};


            m_currentSensorObj.siteShortFont = GetSiteShortForm(m_siteID);
            // ArrayList.Sort uses the default comparer, so every element must be comparable with
            // the others (for example, all ints) or Sort throws InvalidOperationException.
            ArrayList usedSensorIndex = GetSensorIndexArrayList(m_siteID);
            usedSensorIndex.Sort();

            for (int i = 0; i < imageList_smallSensor.Images.Count; i++)
            {
                ToolStripButton type = new ToolStripButton();

                type.BackgroundImageLayout = ImageLayout.Stretch;
                // Tag and Name both carry the image index; NewSensorButton_Click reads the Tag to
                // choose a special type and the Name to set the image id.
                type.Tag = i;
                type.Name = i.ToString();
                type.Size = new Size(36, 37);
                type.AutoSize = false;

                type.ImageScaling = ToolStripItemImageScaling.None;
                type.Font = new Font("Microsoft Sans Serif", 7F);

                if (i >= 5)
                {
                    type.ToolTipText = toolTipText[i-5];
                }

                type.Image = imageList_smallSensor.Images[i];
                type.ImageScaling = ToolStripItemImageScaling.None;
                type.Click += new EventHandler(NewSensorButton_Click);
                toolStrip_type1.Items.Add(type);
                toolStrip_Type1Collections.Add(type);

                if (i == 0)
                {
                    type.Checked = true;
                }
            }

        }

        /// <summary>
        /// Sensor type option handler. In Add mode below the limit it replaces m_currentSensorObj
        /// with a fresh sensor whose image id comes from the button Name. In Edit mode it changes
        /// only the image of an existing sensor.
        /// </summary>
        private void NewSensorButton_Click(object sender, EventArgs e)
        {
            foreach (ToolStripButton eachButton in toolStrip_Type1Collections)
            {
                eachButton.Checked = false;
            }
            ToolStripButton curButton = (ToolStripButton)sender;
            curButton.Checked = true;

            if (m_editMode == EditMode.Add)
            {
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    m_componentType = ObjectIndex.SENSOR;
                    m_currentSensorObj = new SensorObj();
                    int imageIndex = Convert.ToInt32(curButton.Tag.ToString());
                    // Indices 5 and up are special sensors: for example, button 7 gives
                    // SpecialType value 2. Indices 0 to 4 leave specialType at the SensorObj
                    // default.
                    if (imageIndex >= 5)
                    {
                        m_currentSensorObj.specialType = (SensorObj.SpecialType)(imageIndex - 5);
                    }

                    m_currentSensorObj.imageID = Convert.ToInt32(curButton.Name);

                }
                else
                {
                    m_componentType = ObjectIndex.NONE;
                }
            }
            else if (m_editMode == EditMode.Edit)
            {
                if (m_componentType == ObjectIndex.SENSOR)
                {
                    m_currentSensorObj.imageID = Convert.ToInt32(curButton.Name);
                }
            }

        }

        #endregion

        #region Switch
        /// <summary>
        /// Switch tool. In Add mode it always starts a switch with image 0, and the limit is
        /// checked only later in NewSwitchButton_Click. It builds one pre-checked type button with
        /// Name "0" and no Tag.
        /// </summary>
        private void toolStripButton_Switch_Click(object sender, EventArgs e)
        {

            if (m_editMode == EditMode.Add)
            {
                m_currentSwitchObj = new SwitchObj();
                m_currentSwitchObj.imageID = 0;
                m_componentType = ObjectIndex.SWITCH;
            }
            else if (m_editMode == EditMode.Edit)
            {
                if (m_componentType == ObjectIndex.SWITCH)
                {
                    m_currentSwitchObj.imageID = 0;
                }
            }

            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslator.Translate("Type:")));

            toolStrip_Type1Collections.Clear();
            ToolStripButton type = new ToolStripButton();
            type.BackgroundImageLayout = ImageLayout.Stretch;
            // Name "0" is what NewSwitchButton_Click parses into imageID, so it matches the image
            // given to a new switch above.
            type.Name = "0";
            type.Size = new Size(36, 37);
            type.AutoSize = false;
            type.Image = switchToolStripButton.Image;
            type.ImageScaling = ToolStripItemImageScaling.None;
            type.Click += new EventHandler(NewSwitchButton_Click);
            toolStrip_type1.Items.Add(type);

            toolStrip_Type1Collections.Add(type);
            type.Checked = true;
        }

        /// <summary>
        /// Switch type option handler, using toolStrip_Type1Collections as its radio group. In Add
        /// mode below the limit it starts a fresh switch; in Edit mode it updates an existing
        /// switch's image from the button Name.
        /// </summary>
        private void NewSwitchButton_Click(object sender, EventArgs e)
        {
            foreach (ToolStripButton eachButton in toolStrip_Type1Collections)
            {
                eachButton.Checked = false;
            }
            ToolStripButton curButton = (ToolStripButton)sender;
            curButton.Checked = true;

            if (m_editMode == EditMode.Add)
            {
                if (m_componentCount < MAX_COMPONENTS_NO)
                {
                    m_componentType = ObjectIndex.SWITCH;
                    m_currentSwitchObj = new SwitchObj();
                    m_currentSwitchObj.imageID = Convert.ToInt32(curButton.Name);
                }
                else
                {
                    m_componentType = ObjectIndex.NONE;
                }
            }
            else if (m_editMode == EditMode.Edit)
            {
                if (m_componentType == ObjectIndex.SWITCH)
                {
                    m_currentSwitchObj.imageID = Convert.ToInt32(curButton.Name);
                }
            }
        }
        #endregion

        #region PA
        /// <summary>
        /// PA tool. In Add mode it prepares an audio object with type 1 and image 0. Unlike most
        /// tools it clears toolStrip_type1 first, then adds a "Type:" label and one pre-checked
        /// button wired to PA_Click.
        /// </summary>
        private void toolStripButton_PA_Click(object sender, EventArgs e)
        {
            if (m_editMode == EditMode.Add)
            {
                m_componentType = ObjectIndex.PA;
                m_currentAudioObj = new AudioObj();
                m_currentAudioObj.imageID = 0;
                m_currentAudioObj.type = 1;
            }

            toolStrip_type1.Items.Clear();
            ToolStripButton type = new ToolStripButton();
            type.Image = pAToolStripButton.Image;
            type.ImageScaling = ToolStripItemImageScaling.None;
            type.Tag = 0;
            type.AutoSize = false;
            type.Size = new Size(36, 37);
            type.Click += new EventHandler(PA_Click);
            // With CheckOnClick set, each click toggles the button, so a second click leaves it
            // unchecked even though PA_Click still runs.
            type.CheckOnClick = true;
            type.Checked = true;
            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslator.Translate("Type:")));
            toolStrip_type1.Items.Add(type);

        }

        /// <summary>
        /// PA option handler. It tests the limit before the mode: below the limit only Add mode
        /// replaces the audio object with a fresh PA (type 1, image 0). At the limit the kind
        /// becomes NONE in any mode, with no message.
        /// </summary>
        private void PA_Click(object sender, EventArgs e)
        {
            if (m_componentCount < MAX_COMPONENTS_NO)
            {
                if (m_editMode == EditMode.Add)
                {
                    m_componentType = ObjectIndex.PA;
                    m_currentAudioObj = new AudioObj();
                    m_currentAudioObj.imageID = 0;
                    m_currentAudioObj.type = 1;
                }
            }
            else
            {
                m_componentType = ObjectIndex.NONE;
            }

        }
        #endregion

        #region Speaker
        /// <summary>
        /// Speaker tool. In Add mode it prepares an audio object with type 2 and image 2. It
        /// appends a "Type:" label and one pre-checked, toggle-on-click button with Tag 2, wired to
        /// Audio_Click, without clearing the strip first.
        /// </summary>
        private void toolStripButton_speaker_Click(object sender, EventArgs e)
        {
            if (m_editMode == EditMode.Add)
            {
                m_currentAudioObj = new AudioObj();
                m_componentType = ObjectIndex.SPEAKER;
                m_currentAudioObj.imageID = 2;
                m_currentAudioObj.type = 2;
            }

            ToolStripButton type = new ToolStripButton();
            type.Image = speakerToolStripButton.Image;
            type.ImageScaling = ToolStripItemImageScaling.None;
            type.Tag = 2;
            type.AutoSize = false;
            type.Size = new Size(36, 37);
            type.Click += new EventHandler(Audio_Click);
            type.CheckOnClick = true;
            type.Checked = true;
            toolStrip_type1.Items.Add(new ToolStripLabel(LangTranslator.Translate("Type:")));
            toolStrip_type1.Items.Add(type);
        }

        /// <summary>
        /// Speaker option handler. It mirrors PA_Click with the speaker values (type 2, image 2),
        /// and at the limit it also shows the auto-hiding "component full" message.
        /// </summary>
        private void Audio_Click(object sender, EventArgs e)
        {
            if (m_componentCount < MAX_COMPONENTS_NO)
            {
                if (m_editMode == EditMode.Add)
                {
                    m_componentType = ObjectIndex.SPEAKER;
                    m_currentAudioObj = new AudioObj();
                    m_currentAudioObj.imageID = 2;
                    m_currentAudioObj.type = 2;
                }
            }
            else
            {
                m_componentType = ObjectIndex.NONE;
                m_componentFullMessageBox = new AutoHideMessageBox(Location, Size, m_title, m_componentFull, 5, false);
                m_componentFullMessageBox.Show();
            }
        }
        #endregion

        private void contextMenuStrip_audio_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        #endregion
        
    }
}
