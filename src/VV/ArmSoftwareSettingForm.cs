/*
 * Dialog that shows an arm or disarm choice through two radio buttons. GUISetting loads the site's
 * current state and GetIsEnable reads back the choice. The picture beside the buttons follows
 * whichever one is checked.
 */
using System;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Arms or disarms a site whose arm mode is software. The image shows the chosen state
    /// (images of the main form's arm image list: 1 armed, 0 disarmed).
    /// </summary>
    public class ArmSoftwareSettingForm : Form
    {
        private const int ARMED_IMAGE_INDEX = 1;
        private const int DISARMED_IMAGE_INDEX = 0;

        private ImageList m_imageList;
        private PictureBox statePictureBox;
        private RadioButton armRadioButton;
        private RadioButton disarmRadioButton;
        private Button okButton;
        private Button cancelButton;

        public ArmSoftwareSettingForm(ImageList imageList)
        {
            m_imageList = imageList;
            InitializeComponent();
            // Translation runs after InitializeComponent because that method sets the English
            // texts.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Shows the site's current state.
        /// </summary>
        public void GUISetting(bool isEnable)
        {
            // Setting either radio button raises the arm button's CheckedChanged, which already
            // updates the image. The explicit call also covers the case where nothing changes.
            armRadioButton.Checked = isEnable;
            disarmRadioButton.Checked = !isEnable;
            UpdateImage();
        }

        public bool GetIsEnable()
        {
            return armRadioButton.Checked;
        }

        /// <summary>
        /// Only the arm button subscribes to CheckedChanged. Because the two buttons toggle
        /// together, its event fires on every switch.
        /// </summary>
        private void InitializeComponent()
        {
            this.statePictureBox = new PictureBox();
            this.statePictureBox.Location = new System.Drawing.Point(12, 12);
            this.statePictureBox.Size = new System.Drawing.Size(48, 48);
            this.statePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

            this.armRadioButton = new RadioButton();
            this.armRadioButton.Text = "Arm";
            this.armRadioButton.Location = new System.Drawing.Point(75, 12);
            this.armRadioButton.Size = new System.Drawing.Size(150, 22);
            this.armRadioButton.CheckedChanged += delegate { UpdateImage(); };

            this.disarmRadioButton = new RadioButton();
            this.disarmRadioButton.Text = "Disarm";
            this.disarmRadioButton.Location = new System.Drawing.Point(75, 38);
            this.disarmRadioButton.Size = new System.Drawing.Size(150, 22);

            this.okButton = new Button();
            this.okButton.Text = "OK";
            this.okButton.Location = new System.Drawing.Point(40, 75);
            this.okButton.Size = new System.Drawing.Size(90, 28);
            this.okButton.DialogResult = DialogResult.OK;

            this.cancelButton = new Button();
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Location = new System.Drawing.Point(140, 75);
            this.cancelButton.Size = new System.Drawing.Size(90, 28);
            this.cancelButton.DialogResult = DialogResult.Cancel;

            this.Controls.Add(this.statePictureBox);
            this.Controls.Add(this.armRadioButton);
            this.Controls.Add(this.disarmRadioButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(242, 115);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ArmSoftwareSettingForm";
            this.Text = "Arm / disarm";
        }

        private void UpdateImage()
        {
            int index = armRadioButton.Checked ? ARMED_IMAGE_INDEX : DISARMED_IMAGE_INDEX;
            // If the image list is missing or too short, the previous image stays.
            if (m_imageList != null && index < m_imageList.Images.Count)
            {
                statePictureBox.Image = m_imageList.Images[index];
            }
        }
    }
}
