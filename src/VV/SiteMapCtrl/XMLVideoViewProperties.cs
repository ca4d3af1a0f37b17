/*
 * Edit dialog for one video view marker. SetVideoViewObj copies the incoming object into a working
 * copy, fills the controls and then attaches change handlers; each handler updates the working
 * copy and redraws the preview. OK and Delete validate through SaveBeforeClose. On closing, the
 * dialog offers to save if the copy differs from the original, raises
 * OnVideoViewPropertyCloseEvent with the delete flag and the resulting object, and detaches the
 * handlers. Inactive image indices sit m_imageCount slots after the active ones.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;
using System.Collections;

namespace VV.SiteMapCtrl
{
    internal partial class XMLVideoViewProperties : Form
    {
        /// <summary>
        /// delete is true when the dialog closed through Delete. vv is the edited copy, or the
        /// caller's original object when the edits were discarded.
        /// </summary>
        public delegate void VideoViewPropertyCloseEvent(object sender, EventArgs e, bool delete, XMLVideoViewObj vv);
        public event VideoViewPropertyCloseEvent OnVideoViewPropertyCloseEvent;

        private SiteMapManager m_siteMapManager;
        private bool m_isDelete = false;
        /// <summary>
        /// m_iniObj is set to the caller's object reference. m_newObj gets a field-by-field copy,
        /// so edits leave the original untouched until the close event hands one of them back.
        /// </summary>
        private XMLVideoViewObj m_iniObj = new XMLVideoViewObj();
        private XMLVideoViewObj m_newObj = new XMLVideoViewObj();
        /// <summary>
        /// Number of active images. For example, with 17 images an inactive view showing image 3
        /// stores imageID 20.
        /// </summary>
        private int m_imageCount;
        /// <summary>
        /// Stays true until OK or Cancel succeeds, so FormClosing prompts only when the window is
        /// closed another way.
        /// </summary>
        private bool m_isRequest = true;
        private const string SEPERATOR_CHAR = "-";

        public XMLVideoViewProperties(
            SiteMapManager manager,
            ImageList videoViewImageList,
            ImageList bigVideoViewImageList)
        {
            InitializeComponent();

            m_siteMapManager = manager;
            m_imageCount = videoViewImageList.Images.Count;

            // Replaces the designer's image lists with the caller's, so image counts and indices
            // follow the caller's lists.
            largeImageList = bigVideoViewImageList;
            smallImageList = videoViewImageList;
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);


        }

        /// <summary>
        /// Each item is cast to VideoViewNode, so an item of any other type throws
        /// InvalidCastException.
        /// </summary>
        public void SetViewNameList(System.Collections.ArrayList viewName)
        {
            viewNameComboBox.Items.Clear();
            
            
            foreach (VideoViewNode node in viewName)
            {
                viewNameComboBox.Items.Add(node.name);
            }

        }

        /// <summary>
        /// Looks the id up as a group view name. It runs after the list is filled, so the text can
        /// match an existing entry of the drop-down list.
        /// </summary>
        private void SetViewName(int id)
        {

            
            string name = m_siteMapManager.ConvertGroupVideoViewIDToName(id.ToString());
            viewNameComboBox.Text = name;
        }

        /// <summary>
        /// 32 selects Small; any other value selects Large.
        /// </summary>
        private void SetSize(int size)
        {
            if (size == 32)
            {
                sizeComboBox.SelectedIndex = 0;
            }
            else
            {
                sizeComboBox.SelectedIndex = 1;
            }
        }

        public void SetVideoViewObj(XMLVideoViewObj view)
        {
            int index = 0;
            m_iniObj = view;
            m_newObj.shortForm = view.shortForm;
            m_newObj.imageID = view.imageID;
            m_newObj.name = view.name;
            m_newObj.showReference = view.showReference;
            m_newObj.size = view.size;
            m_newObj.viewID = view.viewID;
            m_newObj.viewType = view.viewType;
            m_newObj.active = view.active;
            defaultNameCheckBox.Checked = view.showReference;

            // Only group views fill the name list; for other view types the combo keeps whatever
            // it already holds.
            if (view.viewType == XMLVideoViewObj.ViewType.GROUP_VIEW)
            {
                SetViewNameList(m_siteMapManager.GetGroupVideoViewList());
            }
            SetViewName(view.viewID);
            SetSize(view.size);
            // Maps imageID back to a small-list position. For example, inactive imageID 20 with 17
            // images gives index 3.
            if (!view.active)
            {
                index = view.imageID - m_imageCount;
            }
            else
            {
                index = view.imageID;
            }
            nameTextBox.Text = view.name;
             
            // Adds one menu item per small image, tagged with its position so the click handler
            // can recover the index.
            for (int i = 0; i < smallImageList.Images.Count; i++)
            {
                ToolStripMenuItem m = new ToolStripMenuItem();
                m.Tag = i;
                m.Size = new Size(25, 25);
                m.Image = smallImageList.Images[i];
                m.ImageScaling = ToolStripItemImageScaling.None;
                imageTypeToolStripDropDownButton.DropDownItems.Add(m);  
                  
            }
            imageTypeToolStripDropDownButton.Image =
                smallImageList.Images[index];
            // The handlers are attached only after the controls are filled. Otherwise setting the
            // initial view would fire viewNameComboBox_SelectedIndexChanged and overwrite the name
            // text and m_newObj.
            imageTypeToolStripDropDownButton.DropDownItemClicked +=
               new ToolStripItemClickedEventHandler(type_toolStripDropDownButton_DropDownItemClicked);
            

            viewNameComboBox.SelectedIndexChanged += new EventHandler(viewNameComboBox_SelectedIndexChanged);
            sizeComboBox.SelectedIndexChanged += new EventHandler(sizeComboBox_SelectedIndexChanged);
            nameTextBox.TextChanged += new EventHandler(nameTextBox_TextChanged);
            DrawImage(); 
             
        }

        /// <summary>
        /// Reads the index back from the tag. The index is stored as is for an active view, or
        /// shifted by m_imageCount for an inactive one.
        /// </summary>
        private void type_toolStripDropDownButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem item = e.ClickedItem;

            int index = Convert.ToInt32(item.Tag.ToString());
            imageTypeToolStripDropDownButton.Image = smallImageList.Images[index];
            if (m_newObj.active)
            {
                m_newObj.imageID = index;
            }
            else
            {
                m_newObj.imageID = index + m_imageCount;
            }

            DrawImage();
        }

        private void Properties_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A failed save cancels the close and returns before the event is raised. Answering No
            // discards the edits.
            if (m_isRequest)
            {
                if (CheckEditOrNot())
                {
                    DialogResult ret = MessageBox.Show(LangTranslator.Translate("Would you like to save the changes?"),
                        LangTranslator.Translate("Video Server Properties"), MessageBoxButtons.YesNo);
                    if (ret == DialogResult.Yes)
                    {
                        if (!SaveBeforeClose())
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        // From here m_newObj refers to the caller's own object rather than the
                        // copy.
                        m_newObj = m_iniObj;
                    }
                }
            }
            // Raised on every completed close, including Cancel. The handlers are detached
            // afterwards.
            if (OnVideoViewPropertyCloseEvent != null)
            {
                OnVideoViewPropertyCloseEvent(this, null, m_isDelete, m_newObj);
            }
            imageTypeToolStripDropDownButton.DropDownItemClicked -= new ToolStripItemClickedEventHandler(type_toolStripDropDownButton_DropDownItemClicked);
            viewNameComboBox.SelectedIndexChanged -= new EventHandler(viewNameComboBox_SelectedIndexChanged);
            sizeComboBox.SelectedIndexChanged -= new EventHandler(sizeComboBox_SelectedIndexChanged);
            nameTextBox.TextChanged -= new EventHandler(nameTextBox_TextChanged);
        }

        private void comboBox_enable_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Mirrors SetSize: Small stores 32 and Large stores 64.
        /// </summary>
        private void sizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sizeComboBox.SelectedIndex == 0)
            {
                m_newObj.size = 32;
            }
            else
            {
                m_newObj.size = 64;
            }
            DrawImage();
        }

        private void viewNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An id of 0 leaves viewID and the name unchanged. Otherwise, setting nameTextBox.Text
            // fires nameTextBox_TextChanged, which also updates m_newObj.name.
            int id = m_siteMapManager.ConvertVideoViewNameToID((int)m_newObj.viewType,viewNameComboBox.Text);
            if (id != 0)
            {
                m_newObj.viewID = id;
                nameTextBox.Text = viewNameComboBox.Text;
            }
            DrawImage();
        }

        /// <summary>
        /// Setting DialogResult closes the modal form. Because m_isRequest is already false,
        /// FormClosing then skips the save prompt.
        /// </summary>
        private void okBTN_Click(object sender, EventArgs e)
        {
            if (SaveBeforeClose())
            {
                m_isRequest = false;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// An empty name passes only when the reference code is shown or the user confirms it. A
        /// view must be selected in every case.
        /// </summary>
        private bool SaveBeforeClose()
        {
            if (nameTextBox.Text == string.Empty && !defaultNameCheckBox.Checked)
            {
                DialogResult ret = MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Component has empty name, do you want to continue?"),
                       LangTranslationLib.LangTranslator.Translate("Properties Form"), MessageBoxButtons.YesNo);
                if (ret != DialogResult.Yes)
                {
                    return false;
                }
            }
            if (viewNameComboBox.SelectedIndex < 0)
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please select a view!"));
                return false;
            }
            return true;
        }
             
        /// <summary>
        /// Restores the original object, so the close event reports it unchanged.
        /// </summary>
        private void cancelBTN_Click(object sender, EventArgs e)
        {
            m_isRequest = false;
            m_newObj = m_iniObj;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

        }
                
        /// <summary>
        /// Clears the box, then draws the large image at imageID, scaled to a size-by-size square
        /// at y = 15, with the label at the top. For example, name "Lobby", shortForm "GV ", viewID
        /// 4 and showReference on give "Lobby(GV-4)". The drawing uses CreateGraphics, so a later
        /// repaint of the box erases it.
        /// </summary>
        private void DrawImage()
        {
            string name = string.Empty;

            previewPictureBox.Refresh();
            Graphics g = previewPictureBox.CreateGraphics();
            Rectangle rect = new Rectangle(0, 15, m_newObj.size, m_newObj.size);
            g.DrawImage(
                largeImageList.Images[m_newObj.imageID],
                rect);
            Font font = new Font(FontFamily.GenericSerif, 10);
            Brush brush = new SolidBrush(Color.Black);
            name = m_newObj.name;
            if (m_newObj.showReference)
            {
                name = name + "(" + m_newObj.shortForm.Trim() + SEPERATOR_CHAR + m_newObj.viewID.ToString() + ")";
            }
            g.DrawString(name, font, brush, 0, 0);
            g.Dispose();
        }

        private void Properties_Shown(object sender, EventArgs e)
        {
            // Translates again and draws the first preview once the form is on screen.
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
            DrawImage();
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            m_isDelete = true;
            okBTN_Click(sender, e);
        }

        private void nameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                okBTN_Click(this, null);
            }
        }

        private void defaultNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_newObj.showReference = defaultNameCheckBox.Checked;
            DrawImage();
        }

        /// <summary>
        /// Compares only the fields the dialog edits; shortForm and viewType are not compared.
        /// </summary>
        private bool CheckEditOrNot()
        {
            if (m_newObj.name != m_iniObj.name)
            {
                return true;
            }
            if (m_newObj.active != m_iniObj.active)
            {
                return true;
            }
            if (m_newObj.imageID != m_iniObj.imageID)
            {
                return true;
            }
            if (m_newObj.showReference != m_iniObj.showReference)
            {
                return true;
            }
            if (m_newObj.size != m_iniObj.size)
            {
                return true;
            }
            if (m_newObj.viewID != m_iniObj.viewID)
            {
                return true;
            }
            return false;
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            m_newObj.name = nameTextBox.Text;
            DrawImage();
        }

        /// <summary>
        /// Sets the delete flag, then reuses OK's validation. If validation fails the form stays
        /// open, and the flag stays set.
        /// </summary>
        private void button_delete_Click_1(object sender, EventArgs e)
        {
            m_isDelete = true;
            okBTN_Click(sender, e);
        }
    }
}
