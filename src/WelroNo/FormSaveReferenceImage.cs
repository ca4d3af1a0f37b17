/*
 * A dialog built in code that stores a reference picture through VVInfoClient. The first
 * constructor starts a new entry and lets the user choose the position and day or night. The
 * second fills those choices from a stored SiteCameraImageInfo and locks them, so only the picture
 * and the remark can change. Browse loads a file scaled to 320x240. Save sends the picture with
 * freshly built information to UpdateSiteACameraImage and waits. The reply arrives through the
 * handler subscribed in Init, which closes the dialog with OK on success or re-enables the buttons
 * on failure. Dispose removes that subscription.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GarraRex.Objects;
using IC;
using LangTranslationLib;

namespace WelroNo
{
    /// <summary>
    /// Saves a reference picture of a camera through IC: a new one for the camera or one of its
    /// presets, by day or by night, or a replacement of a stored one (whose place stays). The
    /// picture is read from a file and kept at 320x240; the dialog closes with OK once IC reports
    /// it saved.
    /// </summary>
    public class FormSaveReferenceImage : Form
    {
        /// <summary>
        /// Every browsed picture is redrawn at exactly this size, whatever its original aspect
        /// ratio.
        /// </summary>
        private const int IMAGE_WIDTH = 320;
        private const int IMAGE_HEIGHT = 240;

        private VVInfoClient m_ic;
        private string m_siteID;
        private int m_camIndex;
        private Image m_image;
        /// <summary>
        /// This single instance is subscribed in Init, passed with each save request and removed in
        /// Dispose, so the same handler is used throughout.
        /// </summary>
        private VVInfoClient.UpdateSiteACameraImageEvent m_updateSiteACameraImageDel;
        /// <summary>
        /// True only between a request that UpdateSiteACameraImage accepted and its reply. Replies
        /// that arrive at any other time are ignored.
        /// </summary>
        private bool m_isSaving;

        private ComboBox comboBoxPosition;
        private ComboBox comboBoxImageType;
        private PictureBox pictureBoxImage;
        private TextBox textBoxRemark;
        private Button buttonBrowse;
        private Button buttonSave;
        private Button buttonCancel;

        /// <summary>
        /// A new picture of the camera, or of one of its first maxNumOfPresetPoint presets.
        /// </summary>
        public FormSaveReferenceImage(VVInfoClient ic, string siteID, int camIndex, string camName, Image image, int maxNumOfPresetPoint)
        {
            Init(ic, siteID, camIndex, camName, image, maxNumOfPresetPoint);
        }

        /// <summary>
        /// Another picture in the place of a stored one.
        /// </summary>
        public FormSaveReferenceImage(VVInfoClient ic, SiteCameraImageInfo siteCameraImageInfo, string camName, Image image, int maxNumOfPresetPoint)
        {
            // The site and camera come from the stored entry rather than from separate arguments.
            Init(ic, siteCameraImageInfo.SiteID, siteCameraImageInfo.CamIndex, camName, image, maxNumOfPresetPoint);
            // Only the preset types carry a preset position. Camera types always map to the
            // "Camera" item at index 0.
            bool isPreset = siteCameraImageInfo.MyCameraImageTypes == CameraImageTypes.PresetDay || siteCameraImageInfo.MyCameraImageTypes == CameraImageTypes.PresetNight;
            // Item N is "Preset N", so the stored index selects that preset directly. Math.Min
            // caps it at the last item: a stored index of 7 with 4 presets (5 items) selects index
            // 4, "Preset 4".
            comboBoxPosition.SelectedIndex = isPreset ? Math.Min(siteCameraImageInfo.CameraImageTypeIndex, comboBoxPosition.Items.Count - 1) : 0;
            comboBoxImageType.SelectedIndex = siteCameraImageInfo.MyCameraImageTypes == CameraImageTypes.CamNight || siteCameraImageInfo.MyCameraImageTypes == CameraImageTypes.PresetNight ? 1 : 0;
            // Both lists are locked so the replacement is saved to the same position and day/night
            // type as the stored picture.
            comboBoxPosition.Enabled = false;
            comboBoxImageType.Enabled = false;
            textBoxRemark.Text = siteCameraImageInfo.Remark;
        }

        /// <summary>
        /// Init is shared by both constructors. It stores the request fields, builds the layout,
        /// and subscribes to the IC reply event when an IC is given.
        /// </summary>
        private void Init(VVInfoClient ic, string siteID, int camIndex, string camName, Image image, int maxNumOfPresetPoint)
        {
            m_ic = ic;
            m_siteID = siteID;
            m_camIndex = camIndex;
            m_image = image;

            this.Text = LangTranslator.Translate("Save reference picture") + " - " + camName;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ClientSize = new Size(520, 300);

            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            comboBoxPosition = new ComboBox();
            comboBoxPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPosition.Items.Add(LangTranslator.Translate("Camera"));
            // With maxNumOfPresetPoint at zero or below, the loop adds nothing and only "Camera"
            // can be chosen.
            for (int preset = 1; preset <= maxNumOfPresetPoint; preset++)
            {
                comboBoxPosition.Items.Add(LangTranslator.Translate("Preset") + " " + preset);
            }
            comboBoxPosition.SelectedIndex = 0;

            comboBoxImageType = new ComboBox();
            comboBoxImageType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxImageType.Items.AddRange(new object[] { LangTranslator.Translate("Day"), LangTranslator.Translate("Night") });
            comboBoxImageType.SelectedIndex = 0;

            textBoxRemark = new TextBox();
            // MaxLength limits only what is typed in the box. A longer remark set from stored
            // information by the second constructor is kept as it is.
            textBoxRemark.MaxLength = 100;

            buttonBrowse = new Button();
            buttonBrowse.Text = LangTranslator.Translate("Browse...");
            buttonBrowse.Click += new EventHandler(buttonBrowse_Click);

            FlowLayoutPanel leftPanel = new FlowLayoutPanel();
            leftPanel.FlowDirection = FlowDirection.TopDown;
            leftPanel.Dock = DockStyle.Fill;
            leftPanel.Controls.Add(NewLabel("Position:"));
            leftPanel.Controls.Add(comboBoxPosition);
            leftPanel.Controls.Add(NewLabel("Day / night:"));
            leftPanel.Controls.Add(comboBoxImageType);
            leftPanel.Controls.Add(NewLabel("Remark:"));
            leftPanel.Controls.Add(textBoxRemark);
            leftPanel.Controls.Add(buttonBrowse);

            pictureBoxImage = new PictureBox();
            pictureBoxImage.Dock = DockStyle.Fill;
            pictureBoxImage.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxImage.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxImage.Image = image;

            buttonSave = new Button();
            buttonSave.Text = LangTranslator.Translate("Save");
            buttonSave.Click += new EventHandler(buttonSave_Click);
            buttonCancel = new Button();
            buttonCancel.Text = LangTranslator.Translate("Cancel");
            buttonCancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
            // With a right-to-left flow, Cancel, added first, sits at the right edge and Save sits
            // to its left.
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Dock = DockStyle.Fill;
            buttonPanel.Controls.Add(buttonCancel);
            buttonPanel.Controls.Add(buttonSave);

            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // The bottom row has a fixed height of 36 pixels for the buttons, and SetColumnSpan
            // below stretches it across both columns.
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableLayoutPanel.Controls.Add(leftPanel, 0, 0);
            tableLayoutPanel.Controls.Add(pictureBoxImage, 1, 0);
            tableLayoutPanel.Controls.Add(buttonPanel, 0, 1);
            tableLayoutPanel.SetColumnSpan(buttonPanel, 2);
            this.Controls.Add(tableLayoutPanel);
            // Enter presses Save, which does not close the dialog; only a successful reply does.
            // Escape presses Cancel, whose DialogResult closes the dialog at once.
            this.AcceptButton = buttonSave;
            this.CancelButton = buttonCancel;

            // The reply of IC goes to the handler whose object sent the request.
            m_updateSiteACameraImageDel = new VVInfoClient.UpdateSiteACameraImageEvent(m_ic_OnUpdateSiteACameraImageEvent);
            if (m_ic != null)
            {
                m_ic.OnUpdateSiteACameraImageEvent += m_updateSiteACameraImageDel;
            }
        }

        private static Label NewLabel(string text)
        {
            Label label = new Label();
            label.Text = LangTranslator.Translate(text);
            label.AutoSize = true;
            return label;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // The first filter offers .jpg, .bmp and .jpeg files. "All Files" lets any file
                // through, and a file that is not an image ends up in the catch block below.
                openFileDialog.Filter = "Image Files|*.jpg;*.bmp;*.jpeg|All Files|*.*";
                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // m_image is replaced only when loading succeeds. On failure, the previous
                    // picture and preview stay as they were.
                    m_image = LoadImage(openFileDialog.FileName);
                    pictureBoxImage.Image = m_image;
                }
                catch (Exception ex)
                {
                    MelveTix.AsyncLogWriter.logCatch(this, ex);
                    MessageBox.Show(LangTranslator.Translate("Invalid file format has been selected, only jpeg and bitmap are supported."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reads a picture file into a 320x240 picture.
        /// </summary>
        private static Image LoadImage(string fileName)
        {
            // The source image is decoded from a read-only stream and copied into a new Bitmap.
            // The stream and the source image are then disposed, so the returned picture keeps no
            // hold on the file. GDI+ requires the stream of an image made with Image.FromStream to
            // stay open for that image's lifetime.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (Image selectedImage = Image.FromStream(fileStream))
            {
                Image image = new Bitmap(IMAGE_WIDTH, IMAGE_HEIGHT);
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    // The whole source is stretched to fill the target. For example, 640x360
                    // becomes 320x240: the width is halved, the height is scaled by two thirds,
                    // and a 16:9 picture becomes 4:3.
                    graphics.DrawImage(selectedImage, 0, 0, IMAGE_WIDTH, IMAGE_HEIGHT);
                }
                return image;
            }
        }

        /// <summary>
        /// The place chosen: the camera's (index 0) or preset N's picture, by day or by night.
        /// </summary>
        private SiteCameraImageInfo GetSiteCameraImageInfo()
        {
            // A new entry is built on every save. Its time stamp is the local time when Save is
            // pressed.
            SiteCameraImageInfo siteCameraImageInfo = new SiteCameraImageInfo();
            siteCameraImageInfo.SiteID = m_siteID;
            siteCameraImageInfo.CamIndex = m_camIndex;
            bool isNight = comboBoxImageType.SelectedIndex == 1;
            // The position's list index is stored as the type index: 0 for the camera and N for
            // Preset N. This matches the lookup in the second constructor.
            siteCameraImageInfo.CameraImageTypeIndex = comboBoxPosition.SelectedIndex;
            if (comboBoxPosition.SelectedIndex == 0)
            {
                siteCameraImageInfo.MyCameraImageTypes = isNight ? CameraImageTypes.CamNight : CameraImageTypes.CamDay;
            }
            else
            {
                siteCameraImageInfo.MyCameraImageTypes = isNight ? CameraImageTypes.PresetNight : CameraImageTypes.PresetDay;
            }
            siteCameraImageInfo.LastUpdatedDateTime = DateTime.Now;
            siteCameraImageInfo.Remark = textBoxRemark.Text;
            return siteCameraImageInfo;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // m_image is the picture passed to the constructor until Browse replaces it. It is
            // null only when neither supplied one.
            if (m_image == null)
            {
                MessageBox.Show(LangTranslator.Translate("Please select a picture."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A negative result means the request was refused and no reply will follow. Any other
            // result means the outcome arrives later through m_ic_OnUpdateSiteACameraImageEvent.
            int result = m_ic.UpdateSiteACameraImage(m_updateSiteACameraImageDel, GetSiteCameraImageInfo(), m_image);
            if (result < 0)
            {
                MessageBox.Show(LangTranslator.Translate("Cannot update reference Image"), LangTranslator.Translate("Update reference image"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_isSaving = true;
            // Save and Browse stay disabled while waiting, so the picture cannot change and no
            // second request can be sent before the reply.
            buttonSave.Enabled = false;
            buttonBrowse.Enabled = false;
        }

        private void m_ic_OnUpdateSiteACameraImageEvent(SiteCameraImageInfo siteCameraImageInfo, bool isSuccess)
        {
            // Replies that arrive when no save is pending are ignored.
            if (!m_isSaving)
            {
                return;
            }
            m_isSaving = false;
            if (isSuccess)
            {
                // Setting DialogResult on a modally shown form closes it and returns OK to the
                // caller.
                DialogResult = DialogResult.OK;
                return;
            }
            // On failure, the choices, remark and picture are kept and the buttons are re-enabled,
            // so Save can be tried again.
            buttonSave.Enabled = true;
            buttonBrowse.Enabled = true;
            MessageBox.Show(LangTranslator.Translate("Cannot update reference Image"), LangTranslator.Translate("Update reference image"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected override void Dispose(bool disposing)
        {
            // The handler is removed so the client no longer calls into, or keeps a reference to,
            // a disposed form.
            if (disposing && m_ic != null)
            {
                m_ic.OnUpdateSiteACameraImageEvent -= m_updateSiteACameraImageDel;
            }
            base.Dispose(disposing);
        }
    }
}
