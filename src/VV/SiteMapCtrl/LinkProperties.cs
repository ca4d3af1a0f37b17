/*
 * Edits a copy of a go-to link in a small fixed dialog and reports the outcome once, when the form
 * closes. SetSiteMapLinkList must run before SetGoToObj, because SetGoToObj looks the link target
 * up in that list. SetSiteShortFont must run after it, because SetGoToObj replaces the working
 * copy. OK writes the controls into the copy and Delete only sets a flag. FormClosing then raises
 * the close event with the copy after OK and with the untouched original otherwise.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;

namespace VV.SiteMapCtrl
{
    /// <summary>
    /// The properties of a go-to link of the site map editor: its name, the site map it opens,
    /// whether it is enabled, its size and whether the site's short form is shown. OK hands the
    /// edited copy back, Cancel the object as it came in, Delete the object with delete set.
    /// </summary>
    public class LinkProperties : Form
    {
        public delegate void PropertyFormCloseEvent(object sender, EventArgs e, bool delete, GoToObj modifyGoTo);
        public event PropertyFormCloseEvent OnPropertyFormCloseEvent;

        private TextBox nameTextBox = new TextBox();
        private ComboBox linkComboBox = new ComboBox();
        private ComboBox enableComboBox = new ComboBox();
        private ComboBox sizeComboBox = new ComboBox();
        private CheckBox defaultNameCheckBox = new CheckBox();
        private Button okBTN = new Button();
        private Button cancelBTN = new Button();
        private Button deleteBTN = new Button();

        /// <summary>
        /// Holds the site maps in the same order as the link combo box items, so a combo index also
        /// indexes this list.
        /// </summary>
        private ArrayList m_siteMapLinkList = new ArrayList();
        /// <summary>
        /// The object as it was handed in; returned when the dialog ends without OK.
        /// </summary>
        private GoToObj m_initialGoTo = new GoToObj();
        /// <summary>
        /// The working copy that OK fills, kept separate so Cancel and Delete leave m_initialGoTo
        /// as given.
        /// </summary>
        private GoToObj m_goTo = new GoToObj();
        /// <summary>
        /// Set by Delete and OK respectively and read only in FormClosing.
        /// </summary>
        private bool m_isDelete;
        private bool m_isOK;

        public LinkProperties()
        {
            Text = LangTranslator.Translate("Link Properties");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(300, 200);
            AddRow(LangTranslator.Translate("Name:"), nameTextBox, 10);
            AddRow(LangTranslator.Translate("Link to:"), linkComboBox, 40);
            AddRow(LangTranslator.Translate("Status:"), enableComboBox, 70);
            AddRow(LangTranslator.Translate("Size:"), sizeComboBox, 100);
            defaultNameCheckBox.SetBounds(100, 128, 190, 22);
            defaultNameCheckBox.Text = LangTranslator.Translate("Show reference");
            linkComboBox.DropDownStyle = enableComboBox.DropDownStyle = sizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            enableComboBox.Items.AddRange(new object[] { LangTranslator.Translate("Enable"), LangTranslator.Translate("Disable") });
            sizeComboBox.Items.AddRange(new object[] { LangTranslator.Translate("Small"), LangTranslator.Translate("Large") });
            okBTN.SetBounds(40, 160, 75, 28);
            okBTN.Text = LangTranslator.Translate("OK");
            okBTN.Click += new EventHandler(okBTN_Click);
            cancelBTN.SetBounds(120, 160, 75, 28);
            cancelBTN.Text = LangTranslator.Translate("Cancel");
            cancelBTN.DialogResult = DialogResult.Cancel;
            deleteBTN.SetBounds(200, 160, 75, 28);
            deleteBTN.Text = LangTranslator.Translate("Delete");
            deleteBTN.Click += new EventHandler(deleteBTN_Click);
            CancelButton = cancelBTN;
            Controls.AddRange(new Control[] { defaultNameCheckBox, okBTN, cancelBTN, deleteBTN });
            FormClosing += new FormClosingEventHandler(LinkProperties_FormClosing);
        }

        /// <summary>
        /// Puts the caption label 3 pixels below the row top so it lines up with the 22-pixel
        /// control at x 100; the rows are 30 pixels apart.
        /// </summary>
        private void AddRow(string caption, Control control, int y)
        {
            Label label = new Label();
            label.SetBounds(10, y + 3, 85, 20);
            label.Text = caption;
            control.SetBounds(100, y, 190, 22);
            Controls.Add(label);
            Controls.Add(control);
        }

        /// <summary>
        /// The site maps a link may open (SiteMapObj items); the first is selected.
        /// </summary>
        public void SetSiteMapLinkList(ArrayList list)
        {
            m_siteMapLinkList = list;
            linkComboBox.Items.Clear();
            foreach (SiteMapObj siteMap in list)
            {
                linkComboBox.Items.Add(siteMap.name);
            }
            if (linkComboBox.Items.Count > 0)
            {
                linkComboBox.SelectedIndex = 0;
            }
        }

        public void SetGoToObj(GoToObj goTo)
        {
            m_initialGoTo = goTo;
            // Copies field by field into a new object, so edits land on the copy and m_initialGoTo
            // stays as given.
            m_goTo = new GoToObj();
            m_goTo.locationX = goTo.locationX;
            m_goTo.locationY = goTo.locationY;
            m_goTo.siteID = goTo.siteID;
            m_goTo.imageID = goTo.imageID;
            m_goTo.active = goTo.active;
            m_goTo.linkTo = goTo.linkTo;
            m_goTo.size = goTo.size;
            m_goTo.siteShortFont = goTo.siteShortFont;
            m_goTo.name = goTo.name;
            m_goTo.showReference = goTo.showReference;

            nameTextBox.Text = goTo.name;
            enableComboBox.SelectedIndex = goTo.active ? 0 : 1;
            // Size 32 shows as Small. Any other size, not only 64, shows as Large and is saved as
            // 64 on OK.
            sizeComboBox.SelectedIndex = goTo.size == 32 ? 0 : 1;
            defaultNameCheckBox.Checked = goTo.showReference;
            // Selects the map whose mapID matches linkTo, and with several matches the last one
            // wins. With no match, the selection stays as SetSiteMapLinkList left it: the first
            // map, or none if the list is empty.
            for (int i = 0; i < m_siteMapLinkList.Count; i++)
            {
                if (((SiteMapObj)m_siteMapLinkList[i]).mapID == goTo.linkTo)
                {
                    linkComboBox.SelectedIndex = i;
                }
            }
        }

        public void SetSiteShortFont(string shortFont)
        {
            m_goTo.siteShortFont = shortFont;
        }

        private void okBTN_Click(object sender, EventArgs e)
        {
            // Only possible when the map list is empty; the dialog then stays open.
            if (linkComboBox.SelectedIndex < 0)
            {
                MessageBox.Show(LangTranslator.Translate("Please select a siteMAP to link to!"));
                return;
            }
            m_goTo.name = nameTextBox.Text;
            m_goTo.linkTo = ((SiteMapObj)m_siteMapLinkList[linkComboBox.SelectedIndex]).mapID;
            // The first status entry, Enable, means active.
            m_goTo.SetEnable(enableComboBox.SelectedIndex == 0);
            m_goTo.size = sizeComboBox.SelectedIndex == 0 ? 32 : 64;
            m_goTo.showReference = defaultNameCheckBox.Checked;
            m_isOK = true;
            // Setting DialogResult closes the modal dialog, which raises FormClosing.
            DialogResult = DialogResult.OK;
        }

        private void deleteBTN_Click(object sender, EventArgs e)
        {
            // m_isOK stays false, so the close event carries the original object with delete set.
            m_isDelete = true;
            DialogResult = DialogResult.OK;
        }

        private void LinkProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Also runs for Cancel, Escape or the window's close box. In those cases both flags
            // are false and the original object is returned.
            if (OnPropertyFormCloseEvent != null)
            {
                OnPropertyFormCloseEvent(this, null, m_isDelete, m_isOK ? m_goTo : m_initialGoTo);
            }
        }
    }
}
