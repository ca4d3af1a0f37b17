/*
 * A snapshot dialog. The caller sets the temp folder, the image with its caption, and a suggested
 * name before showing it. Save checks the name, writes the image as a .bmp, writes the trimmed
 * name back, and closes with OK so the caller can read it with GetPictureName. If writing fails,
 * the error is logged and the dialog stays open. IsSaveToDB is only stored here for the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using LangTranslationLib;
using MelveTix;

namespace VV
{
    /// <summary>
    /// Shows a snapshot with its site, camera and on-screen data. Save writes it as a bitmap
    /// named by the picture name box into the temp folder and closes with OK.
    /// </summary>
    public class PictureViewerForm : Form
    {
        /// <summary>
        /// SetTempPath is expected to be called before Save, because the save folder is taken from
        /// here.
        /// </summary>
        private string m_tempPath = string.Empty;
        private Image m_image;

        private PictureBox pictureBox;
        private Label infoLabel;
        private TextBox pictureNameTextBox;
        private Button saveButton;
        private Button closeButton;

        public PictureViewerForm()
        {
            InitializeComponent();
            // The English texts set in InitializeComponent act as keys and are replaced with their
            // translations here.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Set when the snapshot is being taken as the camera's reference image for the database.
        /// </summary>
        public bool IsSaveToDB { get; set; }

        public void SetTempPath(string path)
        {
            m_tempPath = path;
        }

        public void SetSaveBtnEnable(bool enable)
        {
            saveButton.Enabled = enable;
        }

        public void ImportPicture(Image image, string siteName, string camName, string osdString)
        {
            m_image = image;
            pictureBox.Image = image;
            // On-screen data follows two spaces only when present, for example "Site - Cam"
            // without it.
            infoLabel.Text = siteName + " - " + camName + (string.IsNullOrEmpty(osdString) ? string.Empty : "  " + osdString);
        }

        public void SetPictureName(string name)
        {
            pictureNameTextBox.Text = name;
        }

        public string GetPictureName()
        {
            return pictureNameTextBox.Text;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.pictureBox = new PictureBox();
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox.Location = new Point(12, 12);
            this.pictureBox.Size = new Size(640, 360);
            this.pictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.infoLabel = new Label();
            this.infoLabel.Location = new Point(12, 380);
            this.infoLabel.Size = new Size(640, 20);
            this.infoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.pictureNameTextBox = new TextBox();
            this.pictureNameTextBox.Location = new Point(12, 408);
            this.pictureNameTextBox.Size = new Size(440, 20);
            this.pictureNameTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.saveButton = new Button();
            this.saveButton.Text = "Save";
            this.saveButton.Location = new Point(462, 404);
            this.saveButton.Size = new Size(90, 28);
            this.saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);

            this.closeButton = new Button();
            this.closeButton.Text = "Close";
            this.closeButton.Location = new Point(562, 404);
            this.closeButton.Size = new Size(90, 28);
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.DialogResult = DialogResult.Cancel;

            // Sized before its anchored controls are added, which keep their distances to its edges.
            this.ClientSize = new Size(664, 444);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.pictureNameTextBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.closeButton);
            this.CancelButton = this.closeButton;
            this.Name = "PictureViewerForm";
            this.Text = "Snapshot";
            this.ResumeLayout(false);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            string name = pictureNameTextBox.Text.Trim();
            // Rejects a missing image, a name that is blank after trimming, or a name containing
            // characters not allowed in file names, such as a path separator.
            if (m_image == null || name == string.Empty || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show(LangTranslator.Translate("Please enter a valid picture name"), LangTranslator.Translate("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Creates the folder if needed, so a first save into a new folder works.
                Directory.CreateDirectory(m_tempPath);
                // The name "front" is written as front.bmp inside m_tempPath.
                m_image.Save(m_tempPath + Path.DirectorySeparatorChar + name + ".bmp", ImageFormat.Bmp);
                // Writes the trimmed name back, so GetPictureName matches the file that was saved.
                pictureNameTextBox.Text = name;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any failure while creating the folder or saving is logged, and the dialog stays
                // open for another try.
                AsyncLogWriter.logCatch(this, ex);
                MessageBox.Show(LangTranslator.Translate("Cannot save the picture"), LangTranslator.Translate("Save"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
