/*
 * A dialog that creates a site map or edits an existing one, building its controls in code.
 * Callers supply the sites, the existing maps and the group views, and then optionally the map to
 * edit. The site and view lists must come before SetSiteMapObj, because it searches them and they
 * reset the selection. Save checks the input, copies it into m_siteMapObj and sends it through
 * m_siteMapManager.m_ic. An edited map is finished at once. A new map disables both buttons and
 * waits for the manager's insert event, which brings the new ID; the handler then uploads the
 * picture, sets access, links the site, and either closes the dialog or raises the editor event.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;

namespace VV.SiteMapCtrl
{
    /// <summary>
    /// Creates a site map (name, description, background picture, associated site and view) or
    /// edits the information of one. OK saves it through the client; "siteMAP editor" saves it
    /// too and then asks the owner to open it in the editor, once a new map has its ID.
    /// </summary>
    public class NewSiteMapForm : Form
    {
        /// <summary>
        /// Handlers get the saved map, which after an insert carries the ID the client returned, so
        /// they can open it in the editor.
        /// </summary>
        public delegate void SiteMapEditorButtonClick(object sender, EventArgs e, SiteMapObj siteMapObj);
        public event SiteMapEditorButtonClick OnSiteMapEditorButtonClick;

        private TextBox nameTextBox = new TextBox();
        private TextBox descriptionTextBox = new TextBox();
        private TextBox pictureTextBox = new TextBox();
        private Button browseBTN = new Button();
        private ComboBox siteComboBox = new ComboBox();
        private ComboBox videoViewComboBox = new ComboBox();
        private Button okBTN = new Button();
        private Button editorBTN = new Button();
        private Button cancelBTN = new Button();
        private OpenFileDialog openFileDialog = new OpenFileDialog();

        /// <summary>
        /// Gives access to the client through m_ic, which every save uses, and raises the insert
        /// event that finishes the save of a new map.
        /// </summary>
        private SiteMapManager m_siteMapManager;
        private SiteObj[] m_siteObjList = new SiteObj[0];
        /// <summary>
        /// Compared by reference in Save, so the map being edited must be the same object as its
        /// entry here to be skipped in the name check.
        /// </summary>
        private ArrayList m_siteMapList = new ArrayList();
        private ArrayList m_videoViewList = new ArrayList();
        /// <summary>
        /// The map being saved. SetSiteMapObj replaces it with the caller's object, so Save writes
        /// the edited values straight into that object.
        /// </summary>
        private SiteMapObj m_siteMapObj = new SiteMapObj();
        private bool m_isNew = true;
        /// <summary>
        /// Set only by the editor button on a new map, and cleared by the insert handler just
        /// before the editor is asked for.
        /// </summary>
        private bool m_openEditorWhenInserted;

        public NewSiteMapForm(SiteMapManager manager)
        {
            m_siteMapManager = manager;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 230);
            // Rows sit 30 pixels apart; AddRow puts each caption at x 10 and its control at x 120.
            AddRow(LangTranslator.Translate("Name:"), nameTextBox, 10, 290);
            AddRow(LangTranslator.Translate("Description:"), descriptionTextBox, 40, 290);
            // The picture box is narrower (120 + 210 = 330) to leave room for Browse at x 335.
            AddRow(LangTranslator.Translate("Picture:"), pictureTextBox, 70, 210);
            browseBTN.SetBounds(335, 69, 75, 24);
            browseBTN.Text = LangTranslator.Translate("Browse...");
            browseBTN.Click += new EventHandler(browseBTN_Click);
            AddRow(LangTranslator.Translate("Associated site:"), siteComboBox, 100, 290);
            AddRow(LangTranslator.Translate("Associated view:"), videoViewComboBox, 130, 290);
            // Read-only, so a path only gets in through the file dialog; Save still checks that
            // the file exists.
            pictureTextBox.ReadOnly = true;
            // DropDownList keeps SelectedIndex on a listed entry, so index 0 is always None and
            // index n is list item n - 1.
            siteComboBox.DropDownStyle = videoViewComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            openFileDialog.Filter = "Image files (*.jpg;*.jpeg;*.bmp;*.png;*.gif)|*.jpg;*.jpeg;*.bmp;*.png;*.gif";
            okBTN.SetBounds(90, 185, 100, 30);
            okBTN.Text = LangTranslator.Translate("OK");
            okBTN.Click += new EventHandler(okBTN_Click);
            editorBTN.SetBounds(200, 185, 100, 30);
            editorBTN.Text = LangTranslator.Translate("siteMAP editor");
            editorBTN.Click += new EventHandler(editorBTN_Click);
            cancelBTN.SetBounds(310, 185, 100, 30);
            cancelBTN.Text = LangTranslator.Translate("Cancel");
            // Cancel closes the dialog through its DialogResult, and through CancelButton it also
            // answers the Esc key.
            cancelBTN.DialogResult = DialogResult.Cancel;
            CancelButton = cancelBTN;
            Controls.AddRange(new Control[] { browseBTN, okBTN, editorBTN, cancelBTN });
            // The form listens for inserts for as long as it is open; the FormClosed handler
            // removes the subscription.
            m_siteMapManager.OnSiteMapInsertEvent += new SiteMapManager.SiteMapInsertEvent(m_siteMapManager_OnSiteMapInsertEvent);
            FormClosed += new FormClosedEventHandler(NewSiteMapForm_FormClosed);
            // Defaults to a new map. Callers editing a map call IsNewOrEdit(false), which changes
            // the title and drops the picture requirement.
            IsNewOrEdit(true);
        }

        private void AddRow(string caption, Control control, int y, int width)
        {
            Label label = new Label();
            // The label is moved down 3 pixels so its text lines up with the 22-pixel-high control
            // beside it.
            label.SetBounds(10, y + 3, 105, 20);
            label.Text = caption;
            control.SetBounds(120, y, width, 22);
            Controls.Add(label);
            Controls.Add(control);
        }

        /// <summary>
        /// The sites a map may be associated with; the first entry stands for none.
        /// </summary>
        public void SetSiteMapObjList(SiteObj[] siteObjList)
        {
            // A null list becomes empty, so the loops here, in SetSiteMapObj and in Save can index
            // it without checks.
            m_siteObjList = siteObjList ?? new SiteObj[0];
            siteComboBox.Items.Clear();
            siteComboBox.Items.Add(LangTranslator.Translate("None"));
            foreach (SiteObj site in m_siteObjList)
            {
                siteComboBox.Items.Add(site.Name);
            }
            // Resets the choice to None, so these lists must be set before SetSiteMapObj selects
            // the map's own site and view.
            siteComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The site maps that stand, so that a name is given once only.
        /// </summary>
        public void SetSiteMapObjList(ArrayList siteMapList)
        {
            m_siteMapList = siteMapList;
        }

        /// <summary>
        /// The group views (VideoViewNode items) a map may be associated with; the first entry
        /// stands for none.
        /// </summary>
        public void SetVideoViewObjList(ArrayList videoViewList)
        {
            m_videoViewList = videoViewList ?? new ArrayList();
            videoViewComboBox.Items.Clear();
            videoViewComboBox.Items.Add(LangTranslator.Translate("None"));
            foreach (VideoViewNode node in m_videoViewList)
            {
                videoViewComboBox.Items.Add(node.name);
            }
            videoViewComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// A new map needs a picture; an edited one keeps its picture unless another is chosen.
        /// </summary>
        public void IsNewOrEdit(bool isNew)
        {
            m_isNew = isNew;
            Text = LangTranslator.Translate(isNew ? "New siteMAP" : "siteMAP information");
        }

        public void SetSiteMapObj(SiteMapObj siteMapObj)
        {
            m_siteMapObj = siteMapObj;
            nameTextBox.Text = siteMapObj.name;
            descriptionTextBox.Text = siteMapObj.description;
            for (int i = 0; i < m_siteObjList.Length; i++)
            {
                // IDs are compared as integers, so "07" matches "7", and a blank siteID is skipped
                // before Convert.ToInt32 could throw. Example: with sites of ID 3 and 7 and a
                // siteID of 7, the match is at i = 1, which selects combo entry 2. With no match
                // the combo stays on None.
                if (siteMapObj.siteID != null && siteMapObj.siteID.Trim() != string.Empty && Convert.ToInt32(m_siteObjList[i].SiteID) == Convert.ToInt32(siteMapObj.siteID))
                {
                    siteComboBox.SelectedIndex = i + 1;
                }
            }
            for (int i = 0; i < m_videoViewList.Count; i++)
            {
                // View IDs are compared as exact strings, and i + 1 again skips the None entry.
                if (siteMapObj.videoViewID != null && ((VideoViewNode)m_videoViewList[i]).ID == siteMapObj.videoViewID)
                {
                    videoViewComboBox.SelectedIndex = i + 1;
                }
            }
        }

        private void browseBTN_Click(object sender, EventArgs e)
        {
            // Cancelling the file dialog keeps the previous path.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                pictureTextBox.Text = openFileDialog.FileName;
            }
        }

        private void okBTN_Click(object sender, EventArgs e)
        {
            // Save shows its own message on bad input, so the dialog just stays open.
            if (!Save())
            {
                return;
            }
            // Disabling both buttons blocks a second AddSiteMap. It is also the sign the insert
            // handler checks before it accepts an ID.
            if (m_isNew)
            {
                // The dialog closes once the client tells the new map's ID.
                okBTN.Enabled = editorBTN.Enabled = false;
            }
            else
            {
                // Setting DialogResult closes the modal dialog with OK.
                DialogResult = DialogResult.OK;
            }
        }

        private void editorBTN_Click(object sender, EventArgs e)
        {
            if (!Save())
            {
                return;
            }
            if (m_isNew)
            {
                // The editor opens once the client tells the new map's ID.
                m_openEditorWhenInserted = true;
                okBTN.Enabled = editorBTN.Enabled = false;
            }
            else
            {
                // An existing map already has its ID, so the editor can be asked for at once.
                OpenEditor();
            }
        }

        private void OpenEditor()
        {
            // The event is raised before the dialog closes, with m_siteMapObj holding the saved
            // values and the map's ID.
            if (OnSiteMapEditorButtonClick != null)
            {
                OnSiteMapEditorButtonClick(this, EventArgs.Empty, m_siteMapObj);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Checks the input and sends the map to the client: a new map with its picture, an
        /// edited one with its information and, if one was chosen, its new picture.
        /// </summary>
        private bool Save()
        {
            // The trimmed name is both the one checked and the one stored.
            string name = nameTextBox.Text.Trim();
            if (name == string.Empty)
            {
                MessageBox.Show(LangTranslator.Translate("Please enter the siteMAP name!"), Text);
                return false;
            }
            foreach (SiteMapObj map in m_siteMapList)
            {
                // Skips the map being edited by reference and compares trimmed names
                // case-sensitively; maps with no name never clash.
                if (map != m_siteMapObj && map.name != null && map.name.Trim().Equals(name))
                {
                    MessageBox.Show(LangTranslator.Translate("This siteMAP name is used already!"), Text);
                    return false;
                }
            }
            // Only a new map needs an existing file. When editing, an empty or missing path just
            // keeps the stored picture.
            if (m_isNew && !File.Exists(pictureTextBox.Text))
            {
                MessageBox.Show(LangTranslator.Translate("Please select a picture for the siteMAP!"), Text);
                return false;
            }

            // Kept before siteID is overwritten, so the old site's link can be cleared below.
            string oldSiteID = m_siteMapObj.siteID;
            m_siteMapObj.name = name;
            m_siteMapObj.description = descriptionTextBox.Text;
            // Index 0 is None and stores "0"; any other index maps back one place, so combo index
            // 2 gives m_siteObjList[1].SiteID.
            m_siteMapObj.siteID = siteComboBox.SelectedIndex > 0 ? m_siteObjList[siteComboBox.SelectedIndex - 1].SiteID : "0";
            m_siteMapObj.videoViewID = videoViewComboBox.SelectedIndex > 0 ? ((VideoViewNode)m_videoViewList[videoViewComboBox.SelectedIndex - 1]).ID : "0";
            // Every map saved here is given the group view type, whichever view was chosen.
            m_siteMapObj.videoViewType = (int)XMLVideoViewObj.ViewType.GROUP_VIEW;

            if (m_isNew)
            {
                // The new map has no ID yet, so nothing more is done here until the client's
                // insert event supplies it.
                m_siteMapManager.m_ic.AddSiteMap(pictureTextBox.Text, m_siteMapObj.siteID, m_siteMapObj.videoViewID, m_siteMapObj.videoViewType, m_siteMapObj.type, m_siteMapObj.name, m_siteMapObj.description);
            }
            else
            {
                m_siteMapManager.m_ic.UpdateSiteMapInfo(m_siteMapObj.mapID, m_siteMapObj.siteID, m_siteMapObj.videoViewID, m_siteMapObj.videoViewType, m_siteMapObj.type, m_siteMapObj.name, m_siteMapObj.description);
                if (File.Exists(pictureTextBox.Text))
                {
                    m_siteMapManager.m_ic.UpdateSiteMapImage(pictureTextBox.Text, m_siteMapObj.mapID);
                }
                // A site points at the map it is associated with, as deleting a map undoes.
                if (oldSiteID != m_siteMapObj.siteID)
                {
                    // Example: moving a map from site 3 to site 5 sets site 3's link to "-1" and
                    // site 5's link to the map's ID. Moving from None ("0") to a site only sets
                    // the new link.
                    if (oldSiteID != null && oldSiteID != string.Empty && Convert.ToInt32(oldSiteID) > 0)
                    {
                        m_siteMapManager.m_ic.UpdateSiteMapIDinSiteTable(oldSiteID, "-1");
                    }
                    // A siteID of "0" (None) links no site; Convert.ToInt32 expects siteID to be
                    // numeric.
                    if (Convert.ToInt32(m_siteMapObj.siteID) > 0)
                    {
                        m_siteMapManager.m_ic.UpdateSiteMapIDinSiteTable(m_siteMapObj.siteID, m_siteMapObj.mapID);
                    }
                }
            }
            return true;
        }

        private void m_siteMapManager_OnSiteMapInsertEvent(object sender, string newID)
        {
            // The event can arrive off the UI thread, so it is posted again to the form's thread
            // with the same arguments before any control is touched.
            if (InvokeRequired)
            {
                BeginInvoke(new SiteMapManager.SiteMapInsertEvent(m_siteMapManager_OnSiteMapInsertEvent), sender, newID);
                return;
            }
            // Accepted only while this is a new map whose save disabled the OK button, and while
            // the form still exists; inserts at any other time are ignored.
            if (!m_isNew || IsDisposed || okBTN.Enabled)
            {
                return;
            }
            // Stored first so the site link and the editor event below use the new ID.
            m_siteMapObj.mapID = newID;
            // The client adds the map without its picture: the picture follows under the new ID.
            m_siteMapManager.m_ic.UpdateSiteMapImage(pictureTextBox.Text, newID);
            // A new map is open to the administrator group, as an imported one is.
            m_siteMapManager.UpdateSiteMapAccessCtrl(newID, "1");
            // Links the chosen site to the new map, as an edit does; None ("0") is skipped.
            if (Convert.ToInt32(m_siteMapObj.siteID) > 0)
            {
                m_siteMapManager.m_ic.UpdateSiteMapIDinSiteTable(m_siteMapObj.siteID, newID);
            }
            if (m_openEditorWhenInserted)
            {
                // Cleared before OpenEditor, so a later insert cannot open the editor again.
                m_openEditorWhenInserted = false;
                OpenEditor();
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void NewSiteMapForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate for the same method and target matches the one added in the
            // constructor. Removing it stops the manager from calling a closed form.
            m_siteMapManager.OnSiteMapInsertEvent -= new SiteMapManager.SiteMapInsertEvent(m_siteMapManager_OnSiteMapInsertEvent);
        }
    }
}
