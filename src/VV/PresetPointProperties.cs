/*
 * Dialog that edits a copy of one preset point and shows a live preview of its icon and label. The
 * owner calls SetCamObjArrayList, then SetSiteNameList, then SetPresetPointObj, since each step
 * reads what the one before it filled. Control handlers write into the working copy m_preset and
 * redraw. On closing, the form either keeps those edits or reverts to the object it was given. It
 * then raises OnPropertyFormCloseEvent with the result and a delete flag.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV
{
    public partial class PresetPointProperties : Form
    {
        /// <summary>
        /// Signature of the close notification: delete tells whether the Delete button led to the
        /// close, and modifyPreset is either the edited copy or the original object.
        /// </summary>
        public delegate void PropertyFormCloseEvent(object sender, EventArgs e, bool delete, PresetPointObj modifyPreset);

        /// <summary>
        /// Raised from Properties_FormClosing each time the form closes, whatever closed it.
        /// </summary>
        public event PropertyFormCloseEvent OnPropertyFormCloseEvent;

        private string separatorChar = "-";

        /// <summary>
        /// Parallel to m_SiteIDList: entry i of each list describes the same site, and entry i is
        /// also the item at index i of siteNameComboBox.
        /// </summary>
        ArrayList m_SiteNameList = new ArrayList();
        ArrayList m_SiteIDList = new ArrayList();

        /// <summary>
        /// Working copy that the handlers change; it is a separate object, so edits do not touch
        /// the caller's preset until it is handed back through the close event.
        /// </summary>
        PresetPointObj m_preset = new PresetPointObj();
        /// <summary>
        /// The caller's own object, kept by reference; cancel and discard paths put it back into
        /// m_preset.
        /// </summary>
        PresetPointObj m_initialPresetObj = new PresetPointObj();

        ArrayList m_camObjList = new ArrayList(); // camera objects for each site, so we can display the camera name
        /// <summary>
        /// Holds the cameras in the same order as camNameComboBox.Items, so a selected index in the
        /// combo box maps directly to a camera object in SaveBeforeClose.
        /// </summary>
        ArrayList m_availableCamList = new ArrayList();

        /// <summary>
        /// Set to false only by a successful OK or Cancel, which skips the save prompt and the
        /// revert in Properties_FormClosing.
        /// </summary>
        bool m_isRequest = true; // check for modifications when the form is closed

        bool m_isDelete = false; // request for delete the object

        public PresetPointProperties()
        {
            InitializeComponent();

            // Index 0 is "True", so a new form starts out enabled.
            this.comboBox_enable.SelectedIndex = 0;

            // Items are boxed ints 1 to 16; SetPresetPointObj picks one by writing its text, and
            // comboBox_ID_SelectedIndexChanged converts the text back to an int.
            for (int i = 1; i <= 16; ++i)
            {
                this.comboBox_ID.Items.Add(i);
            }

            //add multi-language support
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Keeps only the sites that have at least one camera in m_camObjList, with no duplicates,
        /// ordered by first camera appearance. Example: cameras on sites 5, 2 and 5 give [5, 2].
        /// idList is read with indexes from nameList, so both lists must be the same length.
        /// </summary>
        public void SetSiteNameList(ArrayList nameList, ArrayList idList)
        {
            m_SiteIDList.Clear();
            m_SiteNameList.Clear();

            foreach (XMLCameraObj camObj in m_camObjList)
            {
                for (int i = 0; i < nameList.Count; i++)
                {
                    if ((int)idList[i] == camObj.siteID)
                    {
                        if (m_SiteIDList.Contains(camObj.siteID) == false)
                        {
                            m_SiteIDList.Add((int)idList[i]);
                            m_SiteNameList.Add((string)nameList[i]);
                        }

                        // A camera matches at most one site, so the search for that camera stops
                        // at the first id match.
                        break;
                    }
                }
            }

            camNameComboBox.Items.Clear();
            foreach (string name in m_SiteNameList)
            {
                this.siteNameComboBox.Items.Add(name);

            }

        }

        /// <summary>
        /// siteNameComboBox handlers are not attached yet when SetPresetPointObj calls this, so the
        /// camera list for the site is filled here directly.
        /// </summary>
        public void SetSiteName(int id)
        {
            for (int i = 0; i < m_SiteNameList.Count; i++)
            {
                int siteID = (int)m_SiteIDList[i];
                if (id == siteID)
                {
                    siteNameComboBox.SelectedIndex = i;
                    this.SetCamNameComboBox(id);
                    break;
                }

            }
            // If no site matches id, or the site has no cameras, the combo box falls back to
            // listing every camera.
            if (camNameComboBox.Items.Count < 1)
            {
                this.SetCamNameComboBox();
            }

        }


        public void SetSize(int size)
        {
            // Uses the same mapping as sizeComboBox_SelectedIndexChanged: 32 becomes Small, and
            // any other value becomes Large, which is saved back as 64.
            if (size == 32)
            {
                this.sizeComboBox.SelectedIndex = 0;
            }
            else
            {
                this.sizeComboBox.SelectedIndex = 1;
            }
        }


        public void SetEnable(bool enable)
        {
            if (enable)
            {
                this.comboBox_enable.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_enable.SelectedIndex = 1;
            }

        }

        /// <summary>
        /// The combo box is a DropDownList, so setting Text only selects an item whose text
        /// matches; an empty name leaves the current selection as it is.
        /// </summary>
        private void SetCameraName(String name)
        {
            if (name != "")
            {
                this.camNameComboBox.Text = name.Trim();
            }

        }

        public void SetCamObjArrayList(ArrayList camList)
        {
            m_camObjList = camList;
        }

        /// <summary>
        /// Shows the cameras of one site, using the camera name or, when that is empty, the site
        /// short font plus the separator and camera id. For example, "HQ" and 5 give "HQ-5". It
        /// then selects the first entry, which fires camNameComboBox_SelectedIndexChanged once
        /// handlers are attached.
        /// </summary>
        private void SetCamNameComboBox(int siteID)
        {
            this.camNameComboBox.Items.Clear();
            this.m_availableCamList.Clear();
            string camName;
            foreach (XMLCameraObj camObj in m_camObjList)
            {
                if (camObj.siteID == siteID)
                {
                    if (camObj.cameraName != "")
                    {
                        camName = camObj.cameraName;
                    }
                    else
                    {
                        camName = camObj.siteShortFont + separatorChar + camObj.cameraID;
                    }
                    camNameComboBox.Items.Add(camName);
                    m_availableCamList.Add(camObj);
                }
            }
            if (camNameComboBox.Items.Count > 0)
            {
                camNameComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lists every camera and makes no selection. With showReference set, a name like "Gate"
        /// and reference "HQ" with id 5 becomes "Gate(HQ-5)". An empty result is shown as
        /// "EmptyNameCamera".
        /// </summary>
        private void SetCamNameComboBox()
        {
            camNameComboBox.Items.Clear();
            this.m_availableCamList.Clear();
            string camName;
            foreach (XMLCameraObj camObj in m_camObjList)
            {
                if (!camObj.showReference)
                {
                    camName = camObj.cameraName;
                }
                else
                {
                    camName = camObj.cameraName + "(" + camObj.siteShortFont + separatorChar + camObj.cameraID + ")";
                }
                if (camName == string.Empty)
                {
                    camName = "EmptyNameCamera";
                }
                camNameComboBox.Items.Add(camName);
                m_availableCamList.Add(camObj);

            }

        }

        /// <summary>
        /// Loads the controls from s first and only then attaches the change handlers. This way the
        /// initial values do not fire the handlers, and the copied fields do not get rewritten.
        /// </summary>
        public void SetPresetPointObj(PresetPointObj s)
        {
            m_initialPresetObj = s;

            m_preset.active = s.active;
            m_preset.imageID = s.imageID;
            m_preset.size = s.size;
            m_preset.id = s.id;
            m_preset.cameraName = s.cameraName;
            m_preset.cameraID = s.cameraID;

            this.comboBox_ID.Text = s.id.ToString().Trim();

            m_preset.showReference = s.showReference;
            m_preset.name = s.name;
            this.nameTextBox.Text = s.name;
            // defaultNameCheckBox's handler is wired in the designer, so this line already writes
            // showReference and redraws.
            this.defaultNameCheckBox.Checked = s.showReference;

            SetEnable(s.active);
            SetSiteName(s.siteID);
            SetSize(s.size);
            SetCameraName(s.cameraName);

            this.comboBox_enable.SelectedIndexChanged += new EventHandler(comboBox_enable_SelectedIndexChanged);
            this.camNameComboBox.SelectedIndexChanged += new EventHandler(camNameComboBox_SelectedIndexChanged);
            this.sizeComboBox.SelectedIndexChanged += new EventHandler(sizeComboBox_SelectedIndexChanged);
            this.nameTextBox.TextChanged += new EventHandler(nameTextBox_MouseLeave);
            this.comboBox_ID.SelectedIndexChanged += new EventHandler(this.comboBox_ID_SelectedIndexChanged);
            this.siteNameComboBox.SelectedIndexChanged += new EventHandler(siteNameComboBox_SelectedIndexChanged);

            DrawImage();
        }

        private void siteNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Turns the chosen site name back into its id through the parallel site lists.
            int siteIndex = GetSitID(siteNameComboBox.Text);
            SetCamNameComboBox(siteIndex);
        }

        private void comboBox_ID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: choosing the item 7 sets the text "7", so id becomes 7.
            this.m_preset.id = Convert.ToInt32(this.comboBox_ID.Text);
            DrawImage();
        }

        private void sizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sizeComboBox.SelectedIndex == 0)
            {
                m_preset.size = 32;
            }
            else
            {
                m_preset.size = 64;
            }

            DrawImage();

        }

        private void camNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_preset.cameraName = camNameComboBox.Text;

            DrawImage();
        }

        private void comboBox_enable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // imageID moves by one between the two icons in imageList_presetP, index 0 and the dim
            // index 1. For example, an active preset with imageID 0 set to False becomes inactive
            // with imageID 1. The active check keeps the index from shifting twice.
            if ((comboBox_enable.SelectedIndex == 0 && m_preset.active == false))
            {
                m_preset.active = true;
                m_preset.imageID -= 1;

                DrawImage();
                return;
            }
            if ((m_preset.active == true && comboBox_enable.SelectedIndex == 1))
            {
                m_preset.active = false;
                m_preset.imageID += 1;

                DrawImage();
                return;
            }
        }

        private void Properties_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only when the form is closed by something other than OK or Cancel and
            // CheckEditOrNot finds a change. Answering Yes runs the same validation as OK and
            // cancels the close if it fails. Answering No reverts to the original.
            if (m_isRequest)
            {
                // m_isRequest means form not closed by pressing buttond ok or cancel
                if (CheckEditOrNot()== true)
                {
                    DialogResult rst = System.Windows.Forms.MessageBox.Show(LangTranslator.Translate("Would you like to save the changes?"), LangTranslator.Translate("Preset Point Properties"), MessageBoxButtons.YesNo);
                    if (rst == DialogResult.Yes)
                    {
                        if (SaveBeforeClose() == false)
                        {
                            e.Cancel = true;
                            return;
                        }
                        m_isRequest = false;
                    }
                    else
                    {
                        m_preset = m_initialPresetObj;
                    }
                }
            }

            // Also reverts a user close that had no detected edits, or whose edits were declined,
            // so the event then carries the original object.
            if (m_isRequest && e.CloseReason == CloseReason.UserClosing)
            {
                // reset the value
                m_preset = m_initialPresetObj;
            }

            // Subscribers get the delete flag together with either the edited copy or the original
            // object.
            if (OnPropertyFormCloseEvent != null)
            {
                OnPropertyFormCloseEvent(this, null, m_isDelete, m_preset);
            }
            this.comboBox_enable.SelectedIndexChanged -= new EventHandler(comboBox_enable_SelectedIndexChanged);
            this.camNameComboBox.SelectedIndexChanged -= new EventHandler(camNameComboBox_SelectedIndexChanged);
            this.sizeComboBox.SelectedIndexChanged -= new EventHandler(sizeComboBox_SelectedIndexChanged);
            this.comboBox_ID.SelectedIndexChanged -= new EventHandler(this.comboBox_ID_SelectedIndexChanged);
            this.nameTextBox.TextChanged -= new EventHandler(nameTextBox_MouseLeave);

        }

        private void okBTN_Click(object sender, EventArgs e)
        {

            bool okToContinue = SaveBeforeClose();
            if (okToContinue == true)
            {
                m_isRequest = false;
                // Setting DialogResult closes the form, which runs Properties_FormClosing with
                // m_isRequest already false.
                DialogResult = DialogResult.OK;
            }

        }

        /// <summary>
        /// An empty name is accepted if showReference is checked or the user confirms it. A camera
        /// must be selected, and its site, id and name (or the short font plus id) are copied into
        /// m_preset.
        /// </summary>
        private bool SaveBeforeClose()
        {
            if (this.nameTextBox.Text == string.Empty && this.defaultNameCheckBox.Checked == false)
            {
                if (System.Windows.Forms.MessageBox.Show(LangTranslator.Translate("Component has empty name, do you want to continue?"), LangTranslator.Translate("Properties Form"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return false;
                }
            }
            this.m_preset.active = (comboBox_enable.SelectedIndex == 0) ? true : false;
            if (this.camNameComboBox.SelectedIndex >= 0)
            {
                // This only works because m_availableCamList is filled in the same order as the
                // combo box items.
                XMLCameraObj camObj = (XMLCameraObj)m_availableCamList[camNameComboBox.SelectedIndex];

                m_preset.siteID = camObj.siteID;
                m_preset.cameraID = camObj.cameraID;
                m_preset.name = this.nameTextBox.Text;

                if (camObj.cameraName == string.Empty)
                {
                    m_preset.cameraName = camObj.siteShortFont + separatorChar + camObj.cameraID;
                }
                else
                {
                    m_preset.cameraName = camObj.cameraName;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(LangTranslator.Translate("Please select a camera!"));
                return false;
            }

            return true;
        }

        private void cancelBTN_Click(object sender, EventArgs e)
        {
            m_preset = m_initialPresetObj;
            m_isRequest = false;
            // Closes with OK rather than Cancel; the owner tells the two apart by the preset in
            // the close event, which here is the original object.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Draws straight onto the picture box with CreateGraphics, after Refresh clears the
        /// earlier drawing. The label goes at y 0 and a square icon of the preset size at y 15.
        /// With showReference, the name "Gate", camera "HQ-5" and id 3 give "Gate(HQ-5-3)". Any
        /// exception, such as an imageID outside the image list, means no preview is drawn.
        /// </summary>
        private void DrawImage()
        {
            try
            {
                string cameraName = string.Empty;
                System.Drawing.Graphics graphicspreviewPictureBox = previewPictureBox.CreateGraphics();
                previewPictureBox.Refresh();

                Rectangle mRect = new Rectangle(0, 15, m_preset.size, m_preset.size);
                graphicspreviewPictureBox.DrawImage(this.imageList_presetP.Images[m_preset.imageID], mRect);

                Font drawFont = new Font(FontFamily.GenericSerif, 10);
                Brush drawBrush = new SolidBrush(Color.Black);

                cameraName = m_preset.name;

                if (m_preset.showReference == true)
                {
                    cameraName = cameraName + "(" + m_preset.cameraName + separatorChar + m_preset.id + ")";
                }

                graphicspreviewPictureBox.DrawString(cameraName, drawFont, drawBrush, 0, 0);// adds notation as the text label for the picture (camera)
                graphicspreviewPictureBox.Dispose();
            }
            catch
            {
            }

        }

        private void nameTextBox_MouseLeave(object sender, EventArgs e)
        {
            m_preset.name = this.nameTextBox.Text;
            DrawImage();
        }

        private int GetSitID(string name)
        {
            for (int i = 0; i < m_SiteNameList.Count; i++)
            {
                string temp = (string)m_SiteNameList[i];
                if (temp.Trim().Equals(name.Trim()) == true)
                {
                    return (int)m_SiteIDList[i];
                }
            }
            // A name that matches no site returns the original preset's cameraID instead of a site
            // id.
            return m_initialPresetObj.cameraID;
        }

        private void PresetPointProperties_Shown(object sender, EventArgs e)
        {
            // Drawing before Shown would be lost, because the picture box is not visible yet.
            this.DrawImage();
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            m_isDelete = true;
            // Delete goes through the OK path, so it closes only if SaveBeforeClose succeeds, and
            // the close event then reports delete as true.
            this.okBTN_Click(sender, e);
        }

        private void nameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the name box works like OK; okBTN_Click ignores its arguments, so null is
            // passed.
            if (e.KeyChar == '\r')
            {
                this.okBTN_Click(this, null);
            }
        }

        private void defaultNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.m_preset.showReference = this.defaultNameCheckBox.Checked;
            DrawImage();
        }

        /// <summary>
        /// Counts a change only in name, cameraName, active, size or showReference; changes to id,
        /// siteID or cameraID alone do not bring up the save prompt.
        /// </summary>
        private bool CheckEditOrNot()
        {
            if (this.m_preset.name != this.m_initialPresetObj.name)
            {
                return true;
            }
            if (this.m_preset.cameraName != this.m_initialPresetObj.cameraName)
            {
                return true;
            }
            if (this.m_preset.active != m_initialPresetObj.active)
            {
                return true;
            }
            if (this.m_preset.size != m_initialPresetObj.size)
            {
                return true;
            }
            if (this.m_initialPresetObj.showReference != m_preset.showReference)
            {
                return true;
            }
            return false;
        }
    }
}
