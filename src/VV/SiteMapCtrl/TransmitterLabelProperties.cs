/*
 * Edits the placement object of one transmitter label in a small fixed dialog that builds its own
 * controls in code. The caller fills the site list, then passes the label, and listens for the
 * close event. The label's fields are copied into a working object that the buttons change, while
 * the caller's object is left as it came in. Every way of closing the form raises the event once,
 * which carries the delete flag and one of the two objects.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV.SiteMapCtrl
{
    /// <summary>
    /// The properties of a transmitter label of the site map editor: its site, name, product
    /// picture (the index in the editor's transmitter label images), whether it is enabled, its
    /// size and whether the site's short form is shown. OK hands the edited copy back, Cancel the
    /// object as it came in, Delete the object with delete set.
    /// </summary>
    public class TransmitterLabelProperties : Form
    {
        /// <summary>
        /// The EventArgs argument is always null when this is raised.
        /// </summary>
        public delegate void TXLabelPropertyCloseEvent(object sender, EventArgs e, bool delete, SensorObj modifyTXLabel);
        public event TXLabelPropertyCloseEvent OnTXLabelPropertyCloseEvent;

        private ComboBox siteNameComboBox = new ComboBox();
        private TextBox nameTextBox = new TextBox();
        private ComboBox productComboBox = new ComboBox();
        private ComboBox enableComboBox = new ComboBox();
        private ComboBox sizeComboBox = new ComboBox();
        private CheckBox defaultNameCheckBox = new CheckBox();
        private Button okBTN = new Button();
        private Button cancelBTN = new Button();
        private Button deleteBTN = new Button();

        /// <summary>
        /// These are replaced by reference in SetSiteNameList, so the caller's lists are the ones
        /// looked up later.
        /// </summary>
        private ArrayList m_siteNameList = new ArrayList();
        private ArrayList m_siteIDList = new ArrayList();
        /// <summary>
        /// The object the caller passed in. This form never writes to it.
        /// </summary>
        private SensorObj m_initialTXLabel = new SensorObj();
        /// <summary>
        /// The working copy that okBTN_Click fills from the controls.
        /// </summary>
        private SensorObj m_txLabel = new SensorObj();
        /// <summary>
        /// Both flags are set only by their buttons, so Cancel or the window's close box leaves
        /// both false.
        /// </summary>
        private bool m_isDelete;
        private bool m_isOK;

        public TransmitterLabelProperties()
        {
            Text = LangTranslator.Translate("Transmitter Label Properties");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            // Manual placement means the caller is expected to set Location before showing the
            // dialog.
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(300, 230);
            AddRow(LangTranslator.Translate("Site:"), siteNameComboBox, 10);
            AddRow(LangTranslator.Translate("Name:"), nameTextBox, 40);
            AddRow(LangTranslator.Translate("Product:"), productComboBox, 70);
            AddRow(LangTranslator.Translate("Status:"), enableComboBox, 100);
            AddRow(LangTranslator.Translate("Size:"), sizeComboBox, 130);
            defaultNameCheckBox.SetBounds(100, 158, 190, 22);
            defaultNameCheckBox.Text = LangTranslator.Translate("Show reference");
            siteNameComboBox.DropDownStyle = productComboBox.DropDownStyle = enableComboBox.DropDownStyle = sizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            productComboBox.Items.AddRange(new object[] { "RX", "NX", "CX", "MX", "GX" });
            enableComboBox.Items.AddRange(new object[] { LangTranslator.Translate("Enable"), LangTranslator.Translate("Disable") });
            sizeComboBox.Items.AddRange(new object[] { LangTranslator.Translate("Small"), LangTranslator.Translate("Large") });
            okBTN.SetBounds(40, 190, 75, 28);
            okBTN.Text = LangTranslator.Translate("OK");
            okBTN.Click += new EventHandler(okBTN_Click);
            cancelBTN.SetBounds(120, 190, 75, 28);
            cancelBTN.Text = LangTranslator.Translate("Cancel");
            // Cancel closes the dialog through its DialogResult alone, without a click handler, so
            // no fields are written.
            cancelBTN.DialogResult = DialogResult.Cancel;
            deleteBTN.SetBounds(200, 190, 75, 28);
            deleteBTN.Text = LangTranslator.Translate("Delete");
            deleteBTN.Click += new EventHandler(deleteBTN_Click);
            CancelButton = cancelBTN;
            Controls.AddRange(new Control[] { defaultNameCheckBox, okBTN, cancelBTN, deleteBTN });
            FormClosing += new FormClosingEventHandler(TransmitterLabelProperties_FormClosing);
        }

        /// <summary>
        /// Each row puts the caption 3 pixels below the control's top so the text lines up with the
        /// control. Rows are 30 pixels apart.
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
        /// Parallel lists: the site ID at index i belongs to the name at index i.
        /// </summary>
        public void SetSiteNameList(ArrayList nameList, ArrayList idList)
        {
            // Call this before SetTXLabelObj, which looks up the label's site ID in these lists.
            m_siteNameList = nameList;
            m_siteIDList = idList;
            siteNameComboBox.Items.Clear();
            foreach (string siteName in nameList)
            {
                siteNameComboBox.Items.Add(siteName);
            }
        }

        public void SetTXLabelObj(SensorObj txLabel)
        {
            m_initialTXLabel = txLabel;
            m_txLabel = new SensorObj();
            m_txLabel.locationX = txLabel.locationX;
            m_txLabel.locationY = txLabel.locationY;
            m_txLabel.siteID = txLabel.siteID;
            m_txLabel.siteShortFont = txLabel.siteShortFont;
            m_txLabel.active = txLabel.active;
            m_txLabel.imageID = txLabel.imageID;
            m_txLabel.size = txLabel.size;
            m_txLabel.name = txLabel.name;
            m_txLabel.showReference = txLabel.showReference;

            nameTextBox.Text = txLabel.name;
            // An imageID outside the five products leaves the product unselected, and OK then
            // stores 0 through Math.Max.
            if (txLabel.imageID >= 0 && txLabel.imageID < productComboBox.Items.Count)
            {
                productComboBox.SelectedIndex = txLabel.imageID;
            }
            enableComboBox.SelectedIndex = txLabel.active ? 0 : 1;
            // Any size other than 32 shows as Large and is saved as 64. For example, 48 becomes 64
            // after OK.
            sizeComboBox.SelectedIndex = txLabel.size == 32 ? 0 : 1;
            defaultNameCheckBox.Checked = txLabel.showReference;
            // A site ID missing from the list gives -1, which leaves no site selected, so OK then
            // asks for a site.
            siteNameComboBox.SelectedIndex = m_siteIDList.IndexOf(txLabel.siteID);
        }

        private void okBTN_Click(object sender, EventArgs e)
        {
            if (siteNameComboBox.SelectedIndex < 0)
            {
                MessageBox.Show(LangTranslator.Translate("Please select a site!"));
                return;
            }
            // The unboxing cast only succeeds if the ID list holds boxed ints.
            int siteID = (int)m_siteIDList[siteNameComboBox.SelectedIndex];
            if (siteID != m_txLabel.siteID)
            {
                // A site new to the label takes the short form the editor gives a new site.
                m_txLabel.siteID = siteID;
                // For example, choosing site 7 gives "S7". Keeping the same site keeps the label's
                // existing short form.
                m_txLabel.siteShortFont = "S" + siteID;
            }
            m_txLabel.name = nameTextBox.Text;
            m_txLabel.imageID = Math.Max(productComboBox.SelectedIndex, 0);
            m_txLabel.active = enableComboBox.SelectedIndex == 0;
            m_txLabel.size = sizeComboBox.SelectedIndex == 0 ? 32 : 64;
            m_txLabel.showReference = defaultNameCheckBox.Checked;
            m_isOK = true;
            // Setting DialogResult on a form shown with ShowDialog closes it, which runs the
            // FormClosing handler.
            DialogResult = DialogResult.OK;
        }

        private void deleteBTN_Click(object sender, EventArgs e)
        {
            // m_isOK stays false here, so the event reports delete with the caller's original
            // object.
            m_isDelete = true;
            DialogResult = DialogResult.OK;
        }

        private void TransmitterLabelProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (OnTXLabelPropertyCloseEvent != null)
            {
                // Only after OK is the edited copy handed back. Otherwise the caller's untouched
                // object goes back.
                OnTXLabelPropertyCloseEvent(this, null, m_isDelete, m_isOK ? m_txLabel : m_initialTXLabel);
            }
        }
    }
}
