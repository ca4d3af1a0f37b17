/*
 * Dialog that edits one sensor or motion indicator object and hands the result back to its owner
 * when it closes. The owner fills the site and ID lists, can switch the form to motion mode, then
 * passes the object to SetSensorObj. SetSensorObj copies the object's fields into a working
 * object, sets the controls, and only then hooks the change handlers. Each handler updates the
 * working object and calls DrawImage to repaint the preview icon and label. OK validates and
 * commits through SaveBeforeClose, and Cancel and Delete restore the initial object; closing any
 * other way asks to save when CheckEditOrNot finds a difference. FormClosing raises
 * OnPropertyFormCloseEvent with the delete flag and the resulting object, then unhooks the
 * handlers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VV
{
	/// <summary>
	/// Summary description for Properties.
	/// </summary>
	public class SensorProperties : System.Windows.Forms.Form
	{        
		private System.Windows.Forms.PictureBox previewPictureBox;
		private System.Windows.Forms.ComboBox comboBox_ID;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button cancelBTN;
		private System.Windows.Forms.Button okBTN;
		private System.Windows.Forms.ComboBox sizeComboBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label_type;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.ComboBox siteNameComboBox;
		private System.Windows.Forms.ComboBox comboBox_enable;
		/// <summary>
		/// Ten type icons that fill the type drop-down and its button; the last four select a
		/// special type.
		/// </summary>
		private System.Windows.Forms.ImageList imageList_Sensor;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.CheckBox defaultNameCheckBox;
        /// <summary>
        /// Twenty preview icons: 0 to 9 are the active images and 10 to 19 are the same images
        /// dimmed, so an inactive sensor's imageID is its type index plus SENSOR_TYPE (10).
        /// </summary>
        private System.Windows.Forms.ImageList imageList_largeSensor;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton type_toolStripDropDownButton;
        /// <summary>
        /// Two preview icons for motion mode, index 0 active and 1 dim, which matches a SENSOR_TYPE
        /// of 1.
        /// </summary>
        private System.Windows.Forms.ImageList imageList_motion;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Raised from FormClosing with a null EventArgs, the delete flag and the object the owner
        /// should keep, either the edited one or the initial one.
        /// </summary>
        public event PropertyFormCloseEvent OnPropertyFormCloseEvent;
        public delegate void PropertyFormCloseEvent(object sender, EventArgs e, bool delete, SensorObj newSensor);

        /// <summary>
        /// Raised whenever the site selection changes, carrying the selected site's display text.
        /// </summary>
        public event SiteNameChangeEvent OnSiteNameChangeEvent;
        public delegate void SiteNameChangeEvent(object sender, EventArgs e, string siteName);
        
        /// <summary>
        /// Offset between an active image index and its dim counterpart: 10 for sensors, and
        /// SetMotionProperties sets it to 1.
        /// </summary>
        private int SENSOR_TYPE = 10;
        /// <summary>
        /// Joins the site short text and the ID or special-type code in the preview label.
        /// </summary>
        private string separatorChar = "-";
        /// <summary>
        /// Parallel lists: the name at position i belongs to the ID at position i in m_SiteIDList.
        /// </summary>
        private ArrayList m_SiteNameList = new ArrayList();
        private ArrayList m_SiteIDList = new ArrayList();
        /// <summary>
        /// Working copy that the controls change and that is returned on save.
        /// </summary>
        private SensorObj m_sensor = new SensorObj();
        /// <summary>
        /// Object passed to SetSensorObj. It is the baseline for change detection, the fallback
        /// site ID, and the result when edits are discarded.
        /// </summary>
        private SensorObj m_initialSensorObj = new SensorObj();
        /// <summary>
        /// Stays true until OK, Cancel or Delete completes; while it is true, closing the form
        /// prompts or reverts instead of keeping edits silently.
        /// </summary>
        private bool m_isRequest = true;
        /// <summary>
        /// Set only by the Delete button and passed on to the close event.
        /// </summary>
        private bool m_isDelete;
        private bool m_isMotion;

        public SensorProperties()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Defaults to the "True" entry until SetEnable runs; the ID list starts as 1 to 16
			// until SetIDList replaces it.
			comboBox_enable.SelectedIndex = 0;
            for (int i = 1; i <= 16; i++)
            {
                comboBox_ID.Items.Add(i);
            }

            // Captions are translated once here, so the texts that SetMotionProperties sets later
            // are not passed through the translator.
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
		}

        /// <summary>
        /// Keeps both lists for SetSiteName and GetSitID, which index them in step, so the two must
        /// have the same length and order. Only the names go into the combo box, which keeps its
        /// item index equal to the list index.
        /// </summary>
        public void SetSiteNameList( ArrayList nameList, ArrayList idList )
        {
            m_SiteNameList = nameList;
            m_SiteIDList = idList;

            siteNameComboBox.Items.Clear();
            foreach (string item in nameList)
                siteNameComboBox.Items.Add(item);
        }

        /// <summary>
        /// Select the site whose ID matches the given one
        /// </summary>
        /// <param name="id"></param>
        public void SetSiteName( int id )
        {
            // Scans every entry without stopping, so with duplicate IDs the last matching name
            // wins; with no match the selection is left as it was. This needs SetSiteNameList to
            // have run first, or the list is empty.
            for (int i = 0; i < m_SiteNameList.Count; ++i)
            {
                int nId = (int)m_SiteIDList[i];
                if (id == nId)
                    siteNameComboBox.Text = (string)m_SiteNameList[i];
            }
        }

        /// <summary>
        /// Fills the ID choices with the given IDs plus the object's own ID. Example: idList {3, 7}
        /// with id 5 gives 3, 5, 7. An id of -1 adds nothing, and a null list gives 1 to 16.
        /// Non-positive values are dropped and the first item is selected.
        /// </summary>
        public void SetIDList(ArrayList idList, int id)  
        {
            ArrayList list = new ArrayList();
            comboBox_ID.Items.Clear();
            if (idList != null) 
            {
                foreach (int _id in idList)
                {
                    list.Add(_id);
                }

                if (id != -1) 
                {
                    list.Add(id);
                    // Sorting happens only when an ID is added; otherwise the given order is kept
                    // as is.
                    list.Sort();
                }
            }
            else
            {
                for (int i = 1; i <= 16; i++)
                {
                    list.Add(i);
                }
            }

            foreach (int _id in list)
            {
                if(_id > 0)
                    comboBox_ID.Items.Add(_id);
            }

            if (comboBox_ID.Items.Count > 0)
                comboBox_ID.SelectedIndex = 0;
        }

        /// <summary>
        /// Only 32 maps to Small (index 0); any other value, including 64, selects Large. Once
        /// handlers are hooked, this also updates m_sensor.size through the size handler.
        /// </summary>
        public void SetSize(int size)
        {
            if ( size == 32 )
                sizeComboBox.SelectedIndex = 0;
            else
                sizeComboBox.SelectedIndex = 1;
        }

        public void SetEnable(bool enable)
        {
            if (enable == true)
                comboBox_enable.SelectedIndex = 0;
            else
                comboBox_enable.SelectedIndex = 1;
        }

        /// <summary>
        /// Changes the short site text used in the reference label and repaints; the site combo box
        /// is not touched.
        /// </summary>
        public void SetSiteShortFont(string name)
        {            
            m_sensor.siteShortFont = name;
            DrawImage();
        }

        /// <summary>
        /// set the string to show in the fields
        /// </summary>
        /// <param name="s"></param>
        public void SetSensorObj(SensorObj s)
        {
            int index = 0;
            // Call this after SetSiteNameList and SetMotionProperties. SetSiteName needs the site
            // lists, and the index computed below subtracts SENSOR_TYPE, so a dim motion image (1)
            // would become -9 with the sensor offset.
            m_initialSensorObj = s;

            m_sensor.siteShortFont = s.siteShortFont;
            m_sensor.active = s.active;
            m_sensor.siteID = s.siteID;
            m_sensor.imageID = s.imageID;
            m_sensor.size = s.size;
            m_sensor.sensorID = s.sensorID;
            defaultNameCheckBox.Checked = s.showReference;
            nameTextBox.Text = s.name;
            m_sensor.name = s.name;
            m_sensor.showReference = s.showReference;
            // These setters run before the handlers are attached at the end, so they only set the
            // controls; they do not shift imageID or raise the site event.
            SetEnable(s.active);
            SetSiteName(s.siteID);
            SetSize(s.size);


            // Converts the stored imageID back to an index in the ten-image type list; for
            // example, inactive imageID 13 gives index 3.
            index = m_sensor.imageID;
            if (m_sensor.active == false)
                index -= SENSOR_TYPE;

            // The drop-down is rebuilt on each call. Each item's Tag holds its image index, which
            // the click handler reads back.
            type_toolStripDropDownButton.DropDown.Items.Clear();
            for (int i = 0; i < imageList_Sensor.Images.Count; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Tag = i;
                item.Size = new Size(25, 25);
                item.Image = imageList_Sensor.Images[i];   
                item.ImageScaling = ToolStripItemImageScaling.None;
                type_toolStripDropDownButton.DropDownItems.Add(item);
            }
            type_toolStripDropDownButton.Image = imageList_Sensor.Images[index];
            type_toolStripDropDownButton.DropDownItemClicked += new ToolStripItemClickedEventHandler(type_toolStripDropDownButton_DropDownItemClicked);
            m_sensor.specialType = s.specialType;
            // Special types carry no selectable ID, so the ID box is disabled and SaveBeforeClose
            // leaves sensorID unchanged.
            if (m_sensor.specialType != SensorObj.SpecialType.NONE)
                comboBox_ID.Enabled = false;
            else
                comboBox_ID.Text = m_sensor.sensorID.ToString();
            // Handlers are attached only now so that the setup above does not write back into
            // m_sensor; FormClosing removes them again.
            comboBox_ID.SelectedIndexChanged += comboBox_ID_SelectedIndexChanged;
            comboBox_enable.SelectedIndexChanged += comboBox_enable_SelectedIndexChanged;
            siteNameComboBox.SelectedIndexChanged += siteNameComboBox_SelectedIndexChanged;
            sizeComboBox.SelectedIndexChanged += sizeComboBox_SelectedIndexChanged;
            // Despite the handler's name, it runs on TextChanged, so the working name and preview
            // follow every keystroke.
            nameTextBox.TextChanged += comboBox_Name_MouseLeave;
            DrawImage();
        }

        private void sizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the two entries back to pixel sizes, Small to 32 and Large to 64, which
            // DrawImage uses as the icon's width and height.
            if (sizeComboBox.SelectedIndex == 0)
                m_sensor.size = 32;
            else
                m_sensor.size = 64;
            DrawImage();
        }

        private void siteNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OnSiteNameChangeEvent != null)
                OnSiteNameChangeEvent(sender, e, siteNameComboBox.Text);
        }

        /// <summary>
        /// Click combobox_enable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_enable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each branch checks the current active flag, so the offset is applied only on a real
            // change. Example with SENSOR_TYPE 10: active imageID 3 switched to False becomes 13,
            // and switched back to True becomes 3 again.
            if (comboBox_enable.SelectedIndex == 0 && m_sensor.active == false)
            {
                m_sensor.active = true;
                m_sensor.imageID -= SENSOR_TYPE;                               
                DrawImage();
                return;
            }

            if (m_sensor.active == true && comboBox_enable.SelectedIndex == 1)
            {
                m_sensor.active = false;
                m_sensor.imageID += SENSOR_TYPE;                
                DrawImage();
            }                        
        }

        private void type_toolStripDropDownButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem item = e.ClickedItem;
            // Tag holds the item's image index, set in SetSensorObj.
            int clickedIndex = Convert.ToInt32(item.Tag.ToString());
            type_toolStripDropDownButton.Image = imageList_Sensor.Images[clickedIndex];
            // Keeps the offset rule: an inactive object stores the dim index, which is
            // clickedIndex plus SENSOR_TYPE.
            if (m_sensor.active == true)
                m_sensor.imageID = clickedIndex;
            else
                m_sensor.imageID = clickedIndex + SENSOR_TYPE;


            // The last four images are special types numbered from 1. With ten images, index 6
            // gives 1 and index 9 gives 4; lower indices reset the type to NONE and re-enable the
            // ID box.
            if (clickedIndex >= imageList_Sensor.Images.Count - 4)
            {
                comboBox_ID.Enabled = false;
                m_sensor.specialType = (SensorObj.SpecialType)(clickedIndex - (imageList_Sensor.Images.Count - 4) + 1);
            }
            else
            {
                comboBox_ID.Enabled = true;
                m_sensor.specialType = SensorObj.SpecialType.NONE;
            }
            DrawImage();
        }

        /// <summary>
        /// If user did not save the changes of this form, then it will close this form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Properties_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only while no button has finished the dialog and the working
            // object differs from the initial one.
            if (m_isRequest && CheckEditOrNot() == true)
            {
                DialogResult result;

                // Check if the editor is properties or motion, If properties is editted, motion also is.
                if(m_isMotion==false)
                    result=System.Windows.Forms.MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Would you like to save the changes?"), LangTranslationLib.LangTranslator.Translate("Sensor Properties"), MessageBoxButtons.YesNo);
                else
                    result=System.Windows.Forms.MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Would you like to save the changes?"), LangTranslationLib.LangTranslator.Translate("Motion Properties"), MessageBoxButtons.YesNo);


                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // If validation fails, the close is cancelled and the form stays open with the
                    // edits.
                    if (SaveBeforeClose() == false)
                    {
                        e.Cancel = true;
                        return;
                    } 
                    // Clearing the flag keeps the check below from reverting the saved edits.
                    m_isRequest = false;
                }
                else
                {
                    // Answering No discards the edits.
                    m_sensor = m_initialSensorObj;
                }
            }


            // A close with reason UserClosing reports the initial object unless the edits were
            // saved above.
            if (m_isRequest && e.CloseReason == CloseReason.UserClosing)
                m_sensor = m_initialSensorObj;

            // The owner receives m_sensor, which by now is either the committed working copy or
            // the initial object.
            if (OnPropertyFormCloseEvent != null)
                OnPropertyFormCloseEvent(this, null, m_isDelete, m_sensor);


            // Removes the subscriptions added in SetSensorObj so that control changes during
            // teardown do not touch m_sensor.
            comboBox_ID.SelectedIndexChanged -= comboBox_ID_SelectedIndexChanged;
            comboBox_enable.SelectedIndexChanged -= comboBox_enable_SelectedIndexChanged;
            siteNameComboBox.SelectedIndexChanged -= siteNameComboBox_SelectedIndexChanged;
            sizeComboBox.SelectedIndexChanged -= sizeComboBox_SelectedIndexChanged;
            nameTextBox.TextChanged -= comboBox_Name_MouseLeave;
        }

        private void okBTN_Click(object sender, EventArgs e)
        {
            // On failed validation the form stays open. On success the flag is cleared before
            // DialogResult is set, because setting DialogResult closes a modal form and
            // FormClosing must not revert the edits.
            if (SaveBeforeClose() == true)
            {
                m_isRequest = false;
                DialogResult = DialogResult.OK;
            }                
        }

        /// <summary>
        /// Verify if the user entered valid input
        /// </summary>
        /// <returns></returns>
        bool SaveBeforeClose()
        {
            // Checks run in order: an ID is required only while the ID box is enabled, an empty
            // name without a reference code needs confirmation, and a site must be chosen. Any
            // failure returns false without changing m_sensor.
            if (comboBox_ID.Enabled == true && comboBox_ID.SelectedIndex < 0)
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please select a sensor ID!"), LangTranslationLib.LangTranslator.Translate("Properties Form"), MessageBoxButtons.OK);                
                return false;
            }

            if (nameTextBox.Text == string.Empty && defaultNameCheckBox.Checked == false)
                if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Component has empty name, do you want to continue?"), LangTranslationLib.LangTranslator.Translate("Properties Form"), MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                    return false;            

            if (siteNameComboBox.SelectedIndex < 0)
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please select a site!"));
                return false;
            }

            // Commits the control values; size, image and reference flag were already written by
            // the change handlers.
            m_sensor.active = comboBox_enable.SelectedIndex == 0 ? true : false;            
            m_sensor.siteID = GetSitID(siteNameComboBox.Text);            
            m_sensor.name = nameTextBox.Text;

            // Special types keep their stored sensorID.
            if (comboBox_ID.Enabled == true)
                m_sensor.sensorID = Convert.ToInt32(comboBox_ID.Text);

            return true;
        }
        private void cancelBTN_Click(object sender, EventArgs e)
        {            
            // Discards the edits; FormClosing then reports the initial object without prompting,
            // because m_isRequest is false.
            m_sensor = m_initialSensorObj;
            m_isRequest = false;
            this.DialogResult = DialogResult.OK;
        }
                    
        /// <summary>
        /// Draw the image according to the settings in the form
        /// </summary>
        private void DrawImage()
        {
            // Any exception while drawing, such as an image index outside the list, is swallowed,
            // and the preview may be left partly drawn.
            try
            {
                string showstring = string.Empty;
                // A drawing made with CreateGraphics is not kept by the control, so the preview is
                // drawn again on Shown and after every change; Refresh first clears the previous
                // drawing.
                System.Drawing.Graphics graphics = this.previewPictureBox.CreateGraphics();
                this.previewPictureBox.Refresh();

                // The icon sits 15 pixels down, below the text line drawn at the top, and is
                // scaled to an m_sensor.size square (32 or 64).
                Rectangle destRect = new Rectangle(0 // Dest LocationX
                                                   , 15 // Dest LocationY
                                                   , m_sensor.size
                                                   , m_sensor.size);

                // imageID indexes the 20-image list for sensors or the 2-image list for motion
                // objects.
                if (m_isMotion == false)
                    graphics.DrawImage(imageList_largeSensor.Images[m_sensor.imageID], destRect);
                else
                    graphics.DrawImage(imageList_motion.Images[m_sensor.imageID], destRect);

                Font font = new Font(FontFamily.GenericSerif, 10);
                Brush textBrush = new SolidBrush(Color.Black);

                // Indexed by the special type value; entry 0 is not reached here, because NONE
                // takes the first branch.
                string[] spetype = { "AD", "PF", "ST", "SW", "NL" };
                if (m_sensor.specialType == SensorObj.SpecialType.NONE)
                {
                    showstring = m_sensor.name;
                    // Example: name "Door", short text "A " and ID 3 give "Door(A-3)"; with
                    // special type 1, the other branch gives "Door(A-PF)".
                    if (m_sensor.showReference == true)
                        showstring += "(" + m_sensor.siteShortFont.Trim() + separatorChar + m_sensor.sensorID.ToString() + ")";
                }
                else
                {

                    showstring = m_sensor.name;

                    if (m_sensor.showReference == true)
                        showstring += "(" + m_sensor.siteShortFont.Trim() + separatorChar + spetype[(int)m_sensor.specialType] + ")";
                }

                // Draw String
                graphics.DrawString(showstring, font, textBrush, 0, 0);
                graphics.Dispose();
            }

            catch
            {
            }
        }

        /// <summary>
        /// comboBox_ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ID_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Keeps the ID in the label current; the drop-down list style limits the text to the
            // listed numbers.
            m_sensor.sensorID = Convert.ToInt32(comboBox_ID.Text);
            DrawImage();
        }

        /// <summary>
        /// comboBox_Name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Name_MouseLeave(object sender, System.EventArgs e)
        {
            m_sensor.name = nameTextBox.Text;
            DrawImage();
        }

        /// <summary>
        /// Matches names ignoring surrounding spaces and returns the ID at the same position; if no
        /// site matches, the initial object's site ID is kept.
        /// </summary>
        private int GetSitID(string name)
        {
            for (int i = 0; i < m_SiteNameList.Count; ++i)
            {
                string strName = (string)m_SiteNameList[i];
                if (strName.Trim().Equals(name.Trim()))
                    return (int)m_SiteIDList[i];
            }

            // If not found
            return this.m_initialSensorObj.siteID;
        }

        /// <summary>
        /// When the window is created, show the contents
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SensorProperties_Shown(object sender, EventArgs e)
        {
            // Draws the preview once the window is visible, since the DrawImage calls made during
            // setup run before the form is shown.
            DrawImage();
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            // The flag must be set before the cancel path closes the form, because FormClosing
            // passes it to the close event together with the initial object.
            m_isDelete = true;            
            cancelBTN_Click(sender, e);
        }

        private void nameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the name box acts as OK; okBTN_Click does not use the null EventArgs.
            if (e.KeyChar == '\r')
                okBTN_Click(this, null);
        }

        private void defaultNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox controls whether the reference code follows the name, both in the
            // preview and in the saved object.
            m_sensor.showReference = defaultNameCheckBox.Checked;
            DrawImage();
        }


        /// <summary>
        /// Check if user edit the info, if not, the program will fast close the dialog
        /// </summary>
        private bool CheckEditOrNot()
        {
            // Compares seven fields. siteShortFont and specialType are not compared, but any type
            // change also changes imageID.
            if (m_sensor.name != m_initialSensorObj.name)
                return true;
            if (m_sensor.sensorID != m_initialSensorObj.sensorID)
                return true;
            if (m_sensor.active != m_initialSensorObj.active)
                return true;
            if (m_sensor.imageID != m_initialSensorObj.imageID)
                return true;
            if (m_sensor.showReference != m_initialSensorObj.showReference)
                return true;
            if (m_sensor.size != m_initialSensorObj.size)
                return true;
            if (m_sensor.siteID != m_initialSensorObj.siteID)
                return true;
            return false;
        }

        /// <summary>
        /// Switch the form to edit a motion indicator instead of a sensor
        /// </summary>
        /// <param name="isMotion"></param>
        public void SetMotionProperties(bool isMotion)
        {
            // Call this before SetSensorObj, which relies on SENSOR_TYPE being 1 for the two-image
            // motion list. Motion mode also hides the type selector, so the image stays as passed
            // in.
            this.m_isMotion = isMotion;
            if (m_isMotion==true)
            {
                this.Text="Motion Properties";
                this.nameLabel.Text = "Motion Name";
                this.SENSOR_TYPE = 1;
                // then hide the type tool strip dropdown button
                this.label_type.Visible = false;
                this.toolStrip1.Visible = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only when called from Dispose() rather than from a
            // finalizer.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SensorProperties));
            this.comboBox_ID = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.cancelBTN = new System.Windows.Forms.Button();
            this.okBTN = new System.Windows.Forms.Button();
            this.sizeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.imageList_Sensor = new System.Windows.Forms.ImageList(this.components);
            this.label_type = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.siteNameComboBox = new System.Windows.Forms.ComboBox();
            this.comboBox_enable = new System.Windows.Forms.ComboBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.button_delete = new System.Windows.Forms.Button();
            this.defaultNameCheckBox = new System.Windows.Forms.CheckBox();
            this.imageList_largeSensor = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.type_toolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.imageList_motion = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_ID
            // 
            this.comboBox_ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_ID.FormattingEnabled = true;
            this.comboBox_ID.Location = new System.Drawing.Point(123, 122);
            this.comboBox_ID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_ID.Name = "comboBox_ID";
            this.comboBox_ID.Size = new System.Drawing.Size(137, 23);
            this.comboBox_ID.TabIndex = 43;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 15);
            this.label6.TabIndex = 42;
            this.label6.Text = "Sensor ID";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.previewPictureBox);
            this.groupBox2.Location = new System.Drawing.Point(282, 55);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(128, 115);
            this.groupBox2.TabIndex = 41;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Preview";
            // 
            // previewPictureBox
            // 
            this.previewPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewPictureBox.Location = new System.Drawing.Point(3, 18);
            this.previewPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new System.Drawing.Size(122, 93);
            this.previewPictureBox.TabIndex = 22;
            this.previewPictureBox.TabStop = false;
            // 
            // cancelBTN
            // 
            this.cancelBTN.Location = new System.Drawing.Point(236, 278);
            this.cancelBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelBTN.Name = "cancelBTN";
            this.cancelBTN.Size = new System.Drawing.Size(79, 26);
            this.cancelBTN.TabIndex = 40;
            this.cancelBTN.Text = "Cancel";
            this.cancelBTN.UseVisualStyleBackColor = true;
            this.cancelBTN.Click += new System.EventHandler(this.cancelBTN_Click);
            // 
            // okBTN
            // 
            this.okBTN.Location = new System.Drawing.Point(322, 278);
            this.okBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.okBTN.Name = "okBTN";
            this.okBTN.Size = new System.Drawing.Size(79, 26);
            this.okBTN.TabIndex = 0;
            this.okBTN.Text = "OK";
            this.okBTN.UseVisualStyleBackColor = true;
            this.okBTN.Click += new System.EventHandler(this.okBTN_Click);
            // 
            // sizeComboBox
            // 
            this.sizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sizeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.sizeComboBox.FormattingEnabled = true;
            this.sizeComboBox.Items.AddRange(new object[] {
            "Small",
            "Large"});
            this.sizeComboBox.Location = new System.Drawing.Point(124, 157);
            this.sizeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sizeComboBox.Name = "sizeComboBox";
            this.sizeComboBox.Size = new System.Drawing.Size(137, 23);
            this.sizeComboBox.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 161);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 15);
            this.label1.TabIndex = 37;
            this.label1.Text = "Size";
            // 
            // imageList_Sensor
            // 
            this.imageList_Sensor.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Sensor.ImageStream")));
            this.imageList_Sensor.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Sensor.Images.SetKeyName(0, "AlarmSensor_deepgreen.png");
            this.imageList_Sensor.Images.SetKeyName(1, "AlarmSensor_ENTRY_deepgreen.png");
            this.imageList_Sensor.Images.SetKeyName(2, "AlarmSensor_EXIT_deepgreen.png");
            this.imageList_Sensor.Images.SetKeyName(3, "AlarmSensor_FIRE_deepgreen.png");
            this.imageList_Sensor.Images.SetKeyName(4, "AlarmSensor_PIR_deepgreen.png");
            this.imageList_Sensor.Images.SetKeyName(5, "Arm_deepgreen.png");
            this.imageList_Sensor.Images.SetKeyName(6, "pf_green.png");
            this.imageList_Sensor.Images.SetKeyName(7, "temper_green.png");
            this.imageList_Sensor.Images.SetKeyName(8, "lock_green.png");
            this.imageList_Sensor.Images.SetKeyName(9, "network_loss_green.png");
            // 
            // label_type
            // 
            this.label_type.AutoSize = true;
            this.label_type.Location = new System.Drawing.Point(12, 20);
            this.label_type.Name = "label_type";
            this.label_type.Size = new System.Drawing.Size(33, 15);
            this.label_type.TabIndex = 35;
            this.label_type.Text = "Type";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 232);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 15);
            this.label4.TabIndex = 28;
            this.label4.Text = "Site Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 198);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 15);
            this.label3.TabIndex = 27;
            this.label3.Text = "Enable";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 90);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(83, 15);
            this.nameLabel.TabIndex = 26;
            this.nameLabel.Text = "Sensor Name";
            // 
            // siteNameComboBox
            // 
            this.siteNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.siteNameComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.siteNameComboBox.FormattingEnabled = true;
            this.siteNameComboBox.Location = new System.Drawing.Point(124, 228);
            this.siteNameComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.siteNameComboBox.Name = "siteNameComboBox";
            this.siteNameComboBox.Size = new System.Drawing.Size(283, 23);
            this.siteNameComboBox.TabIndex = 32;
            // 
            // comboBox_enable
            // 
            this.comboBox_enable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_enable.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_enable.FormattingEnabled = true;
            this.comboBox_enable.Items.AddRange(new object[] {
            "True",
            "False"});
            this.comboBox_enable.Location = new System.Drawing.Point(124, 194);
            this.comboBox_enable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_enable.Name = "comboBox_enable";
            this.comboBox_enable.Size = new System.Drawing.Size(137, 23);
            this.comboBox_enable.TabIndex = 31;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(123, 86);
            this.nameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nameTextBox.MaxLength = 10;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(136, 21);
            this.nameTextBox.TabIndex = 44;
            this.nameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nameTextBox_KeyPress);
            // 
            // button_delete
            // 
            this.button_delete.Location = new System.Drawing.Point(152, 278);
            this.button_delete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(79, 26);
            this.button_delete.TabIndex = 45;
            this.button_delete.Text = "Delete";
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // defaultNameCheckBox
            // 
            this.defaultNameCheckBox.AutoSize = true;
            this.defaultNameCheckBox.Location = new System.Drawing.Point(12, 60);
            this.defaultNameCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.defaultNameCheckBox.Name = "defaultNameCheckBox";
            this.defaultNameCheckBox.Size = new System.Drawing.Size(195, 19);
            this.defaultNameCheckBox.TabIndex = 79;
            this.defaultNameCheckBox.Text = "Use reference code after name";
            this.defaultNameCheckBox.UseVisualStyleBackColor = true;
            this.defaultNameCheckBox.CheckedChanged += new System.EventHandler(this.defaultNameCheckBox_CheckedChanged);
            // 
            // imageList_largeSensor
            // 
            this.imageList_largeSensor.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_largeSensor.ImageStream")));
            this.imageList_largeSensor.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_largeSensor.Images.SetKeyName(0, "AlarmSensor_deepgreen.png");
            this.imageList_largeSensor.Images.SetKeyName(1, "AlarmSensor_ENTRY_deepgreen.png");
            this.imageList_largeSensor.Images.SetKeyName(2, "AlarmSensor_EXIT_deepgreen.png");
            this.imageList_largeSensor.Images.SetKeyName(3, "AlarmSensor_FIRE_deepgreen.png");
            this.imageList_largeSensor.Images.SetKeyName(4, "AlarmSensor_PIR_deepgreen.png");
            this.imageList_largeSensor.Images.SetKeyName(5, "Arm_deepgreen.png");
            this.imageList_largeSensor.Images.SetKeyName(6, "pf_green.png");
            this.imageList_largeSensor.Images.SetKeyName(7, "temper_green.png");
            this.imageList_largeSensor.Images.SetKeyName(8, "lock_green.png");
            this.imageList_largeSensor.Images.SetKeyName(9, "network_loss_green.png");
            this.imageList_largeSensor.Images.SetKeyName(10, "AlarmSensor_dim.png");
            this.imageList_largeSensor.Images.SetKeyName(11, "AlarmSensor_ENTRY_dim.png");
            this.imageList_largeSensor.Images.SetKeyName(12, "AlarmSensor_EXIT_dim.png");
            this.imageList_largeSensor.Images.SetKeyName(13, "AlarmSensor_FIRE_dim.png");
            this.imageList_largeSensor.Images.SetKeyName(14, "AlarmSensor_PIR_dim.png");
            this.imageList_largeSensor.Images.SetKeyName(15, "Arm_dim.png");
            this.imageList_largeSensor.Images.SetKeyName(16, "pf_dim.png");
            this.imageList_largeSensor.Images.SetKeyName(17, "temper_dim.png");
            this.imageList_largeSensor.Images.SetKeyName(18, "lock_dim.png");
            this.imageList_largeSensor.Images.SetKeyName(19, "network_loss_dim.png");
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.type_toolStripDropDownButton});
            this.toolStrip1.Location = new System.Drawing.Point(124, 10);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(136, 46);
            this.toolStrip1.TabIndex = 34;
            // 
            // type_toolStripDropDownButton
            // 
            this.type_toolStripDropDownButton.AutoSize = false;
            this.type_toolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.type_toolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.type_toolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.type_toolStripDropDownButton.Name = "type_toolStripDropDownButton";
            this.type_toolStripDropDownButton.Size = new System.Drawing.Size(43, 40);
            // 
            // imageList_motion
            // 
            this.imageList_motion.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_motion.ImageStream")));
            this.imageList_motion.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_motion.Images.SetKeyName(0, "motion_indicator_deepgreen.png");
            this.imageList_motion.Images.SetKeyName(1, "motion_indicator_dim.png");
            // 
            // SensorProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 319);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.defaultNameCheckBox);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.comboBox_ID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cancelBTN);
            this.Controls.Add(this.okBTN);
            this.Controls.Add(this.sizeComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_type);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.siteNameComboBox);
            this.Controls.Add(this.comboBox_enable);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SensorProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Sensor properties";
            this.Shown += new System.EventHandler(this.SensorProperties_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Properties_FormClosing);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
