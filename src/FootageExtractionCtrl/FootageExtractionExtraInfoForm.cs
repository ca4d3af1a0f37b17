using System;
using System.Windows.Forms;

namespace FootageExtractionCtrl
{
    /// <summary>
    /// Asks for the text and the file to add to an extracted footage. Yes keeps them, No drops them.
    /// </summary>
    public partial class FootageExtractionExtraInfoForm : Form
    {
        public FootageExtractionExtraInfoForm()
        {
            InitializeComponent();

            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        public string InfoText
        {
            get { return textBoxInfoText.Text; }
        }

        public string FilePath
        {
            get { return textBoxFilePath.Text; }
        }

        private void btnBrowseFile_Click(object sender, EventArgs e)
        {
            if (openFileDialogFile.ShowDialog() == DialogResult.OK)
            {
                textBoxFilePath.Text = openFileDialogFile.FileName;
            }
        }
    }
}
