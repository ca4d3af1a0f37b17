/*
 * Edits one camera on a site map through a dialog whose handlers change a working copy, m_camera,
 * while m_initialCameraObj keeps the object the caller passed in. Callers must call
 * SetSiteNameList before SetCameraObj, because SetCameraObj selects the site by searching the
 * stored lists. Every control change writes into m_camera and redraws the preview with DrawImage.
 * Image indexes 0 to 10 are enabled icons, and adding 11 gives the dim disabled version of the
 * same icon in imageList_Camera. On closing, the form may offer to save, then raises
 * OnCameraPropertyCloseEvent once with the delete flag and either m_camera or the initial object,
 * and detaches the handlers it attached.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using VV.SiteMapCtrl;
using LangTranslationLib;

namespace VV.SiteMapCtrl
{
    partial class cameraProperties : Form
    {
        /// <summary>
        /// Raised from FormClosing; delete is true only after the Delete button, and modifyCam is
        /// either the edited copy or the untouched initial object.
        /// </summary>
        public delegate void CameraPropertyCloseEvent(object sender, EventArgs e, bool delete, XMLCameraObj modifyCam);
        public event CameraPropertyCloseEvent OnCameraPropertyCloseEvent;
        /// <summary>
        /// Raised with the combo's text each time the site selection changes, before the camera
        /// list is reloaded.
        /// </summary>
        public delegate void SiteNameChangeEvent(object sender, EventArgs e, string siteName);
        public event SiteNameChangeEvent OnSiteNameChangeEvent;
        /// <summary>
        /// Goes between the site short text and the camera ID in the preview label's reference
        /// suffix.
        /// </summary>
        private string separatorChar = "-";
        /// <summary>
        /// Parallel to m_SiteIDList: the name at index i belongs to the ID at index i, and
        /// SaveBeforeClose reads an ID using the combo's selected index, so combo order must match
        /// this list.
        /// </summary>
        private ArrayList m_SiteNameList = new ArrayList();
        private ArrayList m_SiteIDList = new ArrayList();
        private XMLCameraObj m_camera=new XMLCameraObj();
        /// <summary>
        /// Holds the caller's object itself, not a copy; it is the object reported back when
        /// changes are discarded.
        /// </summary>
        private XMLCameraObj m_initialCameraObj = new XMLCameraObj();
        /// <summary>
        /// Stays true until OK or Cancel handles the close itself; while it is true, FormClosing
        /// asks about unsaved edits.
        /// </summary>
        private bool m_isRequest = true;
        private bool m_isDelete = false;
        private SiteMapManager m_siteMapManager;

        // constructor
        public cameraProperties(SiteMapManager manager)
        {            
            InitializeComponent();
            m_siteMapManager = manager;
            // Preselects "True"; this runs before the change handler is attached, so nothing
            // fires.
            comboBox_enable.SelectedIndex = 0;

            // language translation
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);

        }
        // method
        public void SetSiteNameList(ArrayList nameList, ArrayList idList)
        {
            m_SiteNameList = nameList;
            m_SiteIDList = idList;
            siteNameComboBox.Items.Clear();
            foreach (string siteName in nameList)
            {
                siteNameComboBox.Items.Add(siteName);                
            }
        }

        public void SetIDList(ArrayList idList, int id)
        {
        }

        /// <summary>
        /// Linear search with no break, so if an ID appears twice the last matching name wins; when
        /// nothing matches, the combo keeps its current selection.
        /// </summary>
        private void SetSiteName(int id)
        {
		    for (int i=0; i<m_SiteNameList.Count; i++)
		    {
                int siteIDFromList = (int)m_SiteIDList[i];
                if (id == siteIDFromList)
                {
                    siteNameComboBox.Text = (string)m_SiteNameList[i];
                }
            }
        }
        /// <summary>
        /// Only 32 maps to Small; any other value shows Large, but m_camera.size keeps its value
        /// until the user changes the combo (a size of 48 stays 48).
        /// </summary>
        private void SetSize(int size)
        {
            if (size == 32)
                sizeComboBox.SelectedIndex = 0;
            else
                sizeComboBox.SelectedIndex = 1;
        }
        private void SetEnable(bool enable)
        {
            if (enable)
                comboBox_enable.SelectedIndex = 0;
            else
                comboBox_enable.SelectedIndex = 1;
        }
        /// <summary>
        /// Changes the text used inside the reference suffix, not the camera name, and redraws the
        /// preview.
        /// </summary>
        public void SetCameraName(string name) {
            m_camera.siteShortFont = name;
            DrawImage();
		}
        public void SetCameraObj(XMLCameraObj camera)
        {
            int i = 0;

            // temporary keep initial data
            m_initialCameraObj = camera;

            // initialize variable
            m_camera.siteShortFont = camera.siteShortFont;
            m_camera.active = camera.active;
            m_camera.siteID = camera.siteID;
            // The working copy never starts as deleted; deletion is reported through m_isDelete
            // instead.
            m_camera.delete = false;
            m_camera.imageID = camera.imageID;
            m_camera.size = camera.size;
            m_camera.cameraID = camera.cameraID;

            // display GUI
            nameTextBox.Text = camera.cameraName;
            // Copying the name keeps the working copy equal to the initial object, so
            // CheckEditOrNot reports no edit yet.
            m_camera.cameraName = camera.cameraName;
            
            // add site name
            defaultNameCheckBox.Checked = camera.showReference;
            m_camera.showReference  = camera.showReference;

            // These setters run before the SelectedIndexChanged handlers are attached, so filling
            // the form does not reload cameras or shift imageID.
            SetEnable(m_camera.active);
            SetSiteName(m_camera.siteID);
            SetSize(m_camera.size);

            // Items are appended without clearing, here and in the type menu below, so the method
            // expects one call per form instance.
            ArrayList cameraList = m_siteMapManager.GetCameraList(camera.siteID.ToString());

            foreach (string cameraName in cameraList)         
			{
			    comboBox_cameraID.Items.Add(cameraName);
			}

            comboBox_cameraID.Text = m_siteMapManager.GetCameraName(camera.siteID.ToString(), camera.cameraID);

            // add toolStripDrop Down button
            if (!m_camera.active)
                i = m_camera.imageID - 11;
            else
                i = m_camera.imageID;

            // One menu item per small icon, 11 in all, with Tag holding the index the click
            // handler reads back.
            for (int j = 0; j < imageList_smallCam.Images.Count; j++)
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();

                toolStripMenuItem.Tag = j;
                toolStripMenuItem.Size = new Size(25, 25);
                toolStripMenuItem.Image = imageList_smallCam.Images[j];
                toolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;

                camtype_toolStripDropDownButton.DropDownItems.Add(toolStripMenuItem);
            }

            // For a disabled camera with imageID 13, i is 2: the button shows small icon 2 and
            // imageID is set back to 13, so the value is unchanged.
            camtype_toolStripDropDownButton.Image = imageList_smallCam.Images[i];
            if (!m_camera.active)
                m_camera.imageID = i + 11;
            else
                m_camera.imageID = i;
            // add event handler
            camtype_toolStripDropDownButton.DropDownItemClicked += new ToolStripItemClickedEventHandler(type_toolStripDropDownButton_DropDownItemClicked);

            // Attached only after the controls are filled; FormClosing detaches the same set.
            comboBox_cameraID.SelectedIndexChanged += new System.EventHandler(comboBox_cameraID_SelectedIndexChanged);
            comboBox_enable.SelectedIndexChanged += new System.EventHandler(comboBox_enable_SelectedIndexChanged);
            siteNameComboBox.SelectedIndexChanged += new System.EventHandler(siteNameComboBox_SelectedIndexChanged);
            sizeComboBox.SelectedIndexChanged += new System.EventHandler(sizeComboBox_SelectedIndexChanged);
            // Every edit of the name box goes to camNameComboBox_MouseLeave, which updates the
            // working name and redraws.
            nameTextBox.TextChanged += new EventHandler(camNameComboBox_MouseLeave);

            DrawImage();
        }

        /// <summary>
        /// The Tag is the small-icon index 0 to 10; picking index 4 while the camera is disabled
        /// stores 15, the dim version of that icon.
        /// </summary>
        private void type_toolStripDropDownButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // type selection
            ToolStripItem clickedItem = e.ClickedItem;  // get Menu Item
            int index = Convert.ToInt32(clickedItem.Tag.ToString());   // get Menu Item Tag to index
            camtype_toolStripDropDownButton.Image = imageList_smallCam.Images[index];
            // determine active or not, to get index
            if (m_camera.active == true)
                m_camera.imageID = index;
            else
                m_camera.imageID = index + 11;
            DrawImage();
        }

        /// <summary>
        /// OK and Cancel clear m_isRequest first, so only a close by other means, such as the title
        /// bar, reaches the save prompt.
        /// </summary>
        private void cameraProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool saved = false;
            if (m_isRequest && CheckEditOrNot())
            {
                DialogResult result = MessageBox.Show(LangTranslator.Translate("Would you like to save the changes?"), LangTranslator.Translate("Camera Properties"), MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // A failed save, such as no site selected, cancels the close so the user can
                    // correct the form.
                    if (!SaveBeforeClose())
                    {
                        e.Cancel = true;
                        return;
                    }
                    saved = true;
                }
                else
                    m_camera = m_initialCameraObj;
            }
             // A user close reports the initial object, unless the changes were saved above.
             if (e.CloseReason == CloseReason.UserClosing && !saved)
            {
                m_camera = m_initialCameraObj;
            }   
	        if (OnCameraPropertyCloseEvent != null)                
                OnCameraPropertyCloseEvent(this, null, m_isDelete, m_camera);
            // remove event handler
            camtype_toolStripDropDownButton.DropDownItemClicked -= new ToolStripItemClickedEventHandler(type_toolStripDropDownButton_DropDownItemClicked);

            // Removing a new delegate instance works because delegates compare equal by target and
            // method.
            comboBox_cameraID.SelectedIndexChanged -= new System.EventHandler(comboBox_cameraID_SelectedIndexChanged);
            comboBox_enable.SelectedIndexChanged -= new System.EventHandler(comboBox_enable_SelectedIndexChanged);
            siteNameComboBox.SelectedIndexChanged -= new System.EventHandler(siteNameComboBox_SelectedIndexChanged);
            sizeComboBox.SelectedIndexChanged -= new System.EventHandler(sizeComboBox_SelectedIndexChanged);
            nameTextBox.TextChanged -= new EventHandler(camNameComboBox_MouseLeave);
        }

        /// <summary>
        /// The 11 offset is applied only when the state really flips, so selecting the same value
        /// twice cannot shift imageID out of range: an enabled imageID of 2 becomes 13 on False and
        /// 2 again on True.
        /// </summary>
        private void comboBox_enable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_enable.SelectedIndex == 0)
            {
                if (m_camera.active == false)
                {
                    m_camera.active = true;
                    m_camera.imageID = m_camera.imageID - 11;

                    DrawImage(); // Change when enable status change
                }
            }

            else if (m_camera.active == true)
            {
                if (comboBox_enable.SelectedIndex == 1)
                {
                    m_camera.active = false;
                    m_camera.imageID = m_camera.imageID + 11;
                    DrawImage(); // Change when enable status change
                }
            }
        }

        /// <summary>
        /// Index 0 gives 32 pixels and any other index gives 64; DrawImage uses this value as both
        /// width and height.
        /// </summary>
        private void sizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sizeComboBox.SelectedIndex == 0)
                m_camera.size = 32;
            else
                m_camera.size = 64;

            DrawImage(); // Change when Size chage
        }

        private void siteNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {	
		 
            if (OnSiteNameChangeEvent != null)
                OnSiteNameChangeEvent(sender, e, siteNameComboBox.Text);
		    // Converts the manager's result for this name to the working site ID before the camera
		    // list for that site is fetched.
		    m_camera.siteID = Convert.ToInt32(m_siteMapManager.ConvertSiteNameToSiteID(siteNameComboBox.Text));

            comboBox_cameraID.Items.Clear();
            ArrayList cameraList = m_siteMapManager.GetCameraList(m_camera.siteID.ToString());
		
            foreach (string cameraName in cameraList)         
			{
  			    comboBox_cameraID.Items.Add(cameraName);
			}
            // Selecting the first camera fires comboBox_cameraID_SelectedIndexChanged, which
            // replaces the camera ID and the name box text; a site with no cameras leaves both as
            // they were.
            if (comboBox_cameraID.Items.Count > 0)
                comboBox_cameraID.SelectedIndex = 0;
        }


        /// <summary>
        /// The form closes only if the save passes; m_isRequest is cleared so FormClosing does not
        /// ask again.
        /// </summary>
        private void okBTN_Click(object sender, EventArgs e)
        {
            if (SaveBeforeClose() == true)
            {
                m_isRequest = false;
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// An empty name is accepted when the reference suffix is on or the user confirms it. The
        /// active flag is written before the site check, so a failed site check still leaves
        /// m_camera.active updated.
        /// </summary>
        private bool SaveBeforeClose()
        {
            if (nameTextBox.Text == string.Empty && defaultNameCheckBox.Checked == false)
            {
                DialogResult result = MessageBox.Show(LangTranslator.Translate("Component has empty name, do you want to continue?"), LangTranslator.Translate("Properties Form"), MessageBoxButtons.YesNo);
                if (result != DialogResult.Yes)
                {
                    return false;
                    
                }
            }
            if (comboBox_enable.SelectedIndex == 0)
                m_camera.active = true;
            else                   
                m_camera.active = false;
            if (siteNameComboBox.SelectedIndex < 0)
                {
                    MessageBox.Show( LangTranslator.Translate("Please select a site!"));
                    return false;
                }
            // Reads the ID from the parallel list by combo position, not from the displayed name.
            m_camera.siteID = (int)m_SiteIDList[siteNameComboBox.SelectedIndex];
            m_camera.cameraName = nameTextBox.Text;

            return true;
        }

        /// <summary>
        /// Points m_camera at the initial object, so FormClosing reports the caller's unchanged
        /// object and CheckEditOrNot would find no edits.
        /// </summary>
        private void cancelBTN_Click(object sender, EventArgs e)
        {
             m_isRequest = false;
            m_camera = m_initialCameraObj;
            DialogResult = DialogResult.OK;
            
        }

        /// <summary>
        /// This method is called to draw image for preview image
        /// </summary>
        private void DrawImage()
        {
            // Draws straight onto the picture box through CreateGraphics, so the picture is not
            // kept across repaints. It is redrawn on Shown and after every change, and Refresh
            // first clears the old drawing.
            string camNameString = string.Empty;
            try
            {
                // Refresh
                previewPictureBox.Refresh();
                Graphics graph = previewPictureBox.CreateGraphics();

                // The icon sits 15 pixels down so the label drawn at the top-left does not cover
                // it.
                Rectangle camImage = new Rectangle(0, 15, m_camera.size, m_camera.size);
                graph.DrawImage(imageList_Camera.Images[m_camera.imageID], camImage);

                // paint Text
                Font fontString = new Font(FontFamily.GenericSerif, 10); // draw site name
                Brush textBrush = new SolidBrush(Color.Black);
                camNameString = m_camera.cameraName;
                // A name of "Gate" with siteShortFont " A1 " and cameraID 3 gives "Gate(A1-3)".
                if (m_camera.showReference)
                    camNameString = camNameString + "(" + m_camera.siteShortFont.Trim() + separatorChar +
                                   m_camera.cameraID + ")";
                graph.DrawString(camNameString, fontString, textBrush, 0, 0);

                // release
                graph.Dispose();
           }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writing nameTextBox.Text also fires the TextChanged handler, so the name is set and the
        /// preview is drawn a second time.
        /// </summary>
        private void comboBox_cameraID_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            m_camera.cameraID = m_siteMapManager.GetCameraIdByName(m_camera.siteID.ToString(),comboBox_cameraID.Text);
            m_camera.cameraName = comboBox_cameraID.Text;
            nameTextBox.Text = comboBox_cameraID.Text;
            DrawImage();
        }

        private void camNameComboBox_MouseLeave(object sender, EventArgs e)
        {
            m_camera.cameraName = nameTextBox.Text;
            DrawImage();
        }

        /// <summary>
        /// Drawing done before the form is visible is lost, so the preview is drawn again once it
        /// appears.
        /// </summary>
        private void cameraProperties_Shown(object sender, EventArgs e)
        {
            DrawImage();
        }

        /// <summary>
        /// Takes the cancel path with the delete flag set, so the close event carries delete true
        /// and the initial object.
        /// </summary>
        private void button_delete_Click(object sender, EventArgs e)
        {
            m_isDelete = true;
            this.cancelBTN_Click(sender, e);
        }

        /// <summary>
        /// Enter in the name box acts like OK, including its validation prompts.
        /// </summary>
        private void nameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                okBTN_Click(this, null);

        }

        private void defaultNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_camera.showReference = defaultNameCheckBox.Checked;
            DrawImage();

        }

        /// <summary>
        /// Returns true on the first differing field. siteShortFont is not compared, and once
        /// m_camera is the initial object itself every check is equal.
        /// </summary>
        private bool CheckEditOrNot()
        {
            // check camera name
            if (m_camera.cameraName != m_initialCameraObj.cameraName)
                return true;
            // check camera id
            if (m_initialCameraObj.cameraID != m_camera.cameraID)
                return true;
            //check enable
            if (m_camera.active != m_initialCameraObj.active)
                return true;
            //check image id
            if (m_initialCameraObj.imageID != m_camera.imageID)
                return true;
            // check display reference
            if (m_camera.showReference != m_initialCameraObj.showReference)
                return true;
            // check camera size
            if (m_initialCameraObj.size != m_camera.size)
                return true;
            // check site id
            if (m_camera.siteID != m_initialCameraObj.siteID)
                return true;
            return  false;
        }
    }
}
