/*
 * Collects an export folder, a file name and a page selection, then raises OnStartExportEvent for
 * a subscriber to do the export. Callers set the write-only properties before showing the form,
 * and ExportLogForm_Shown copies them into the controls. Once Start is accepted, the buttons and
 * text boxes are disabled and the progress bar switches to marquee. Close requests other than
 * application exit or Windows shutdown are cancelled, and the form is hidden instead, so the same
 * instance can be shown again.
 */
using System;
using System.IO;
using LangTranslationLib;

namespace VV 
{
    public partial class ExportLogForm  : System.Windows.Forms.Form
    {
        public enum PageSelected
        {
            All,
            Current,
            Custom
        }

        /// <summary>
        /// startPage and endPage are meaningful only when pageSelected is Custom. filePath is the
        /// full folder, name and .csv path.
        /// </summary>
        public delegate void StartExportEvent(object sender, PageSelected pageSelected, int startPage, int endPage, string filePath);

        /// <summary>
        /// Raised only from startBtn_Click. With no subscriber, Start just disables the form.
        /// </summary>
        public event StartExportEvent OnStartExportEvent;

        private const string EXCEL_EXTENSION = ".csv";

        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;

        private string m_filterType = "";
        public string FilterType
        {
            set { m_filterType = value; }
        }

        private string m_startDateTime = "";
        public string StartDateTime
        {
            set { m_startDateTime = value; }
        }

        private string m_endDateTime = "";
        public string EndDateTime
        {
            set { m_endDateTime = value; }
        }

        private string m_option = "";
        public string Option
        {
            set { m_option = value; }
        }

        /// <summary>
        /// Updated only for Custom exports. For All or Current they keep their previous values,
        /// which are 1 on a new form.
        /// </summary>
        private int m_startPage = 1;
        private int m_endPage = 1;

        private string m_filePath = "";
        private string m_lastFilePath = "";
        public string LastFilePath
        {
            set { m_lastFilePath = value; }
        }

        private int m_maxNumOfPage = 1;
        public int MaxNumOfPage
        {
            set { m_maxNumOfPage = value; }
        }

        private PageSelected m_pageSelected;

        public ExportLogForm()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Page limits come from MaxNumOfPage. The default file name joins start time, end time,
        /// filter and option with underscores, then adds a 14-digit yyyyMMddHHmmss timestamp
        /// formatted with the invariant culture so its digits don't depend on locale.
        /// </summary>
        private void ExportLogForm_Shown(object sender, EventArgs e)
        {
            EnableGUI(true);

            progressBar.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
            startPageNumericUpDown.Maximum = m_maxNumOfPage;
            endPageNumericUpDown.Maximum = m_maxNumOfPage;

            filePathTextBox.Text = m_lastFilePath;
            fileNameTextBox.Text = m_startDateTime + "_" + m_endDateTime + "_" + m_filterType + "_" + m_option + "_" +
                DateTime.Now.ToString("yyyyMMddHHmmss", m_cultureInfo); 
            
            Text = LangTranslator.Translate(Text);
            LangTranslator.TranslateAllControls(Controls);
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Setting DialogResult asks the form to close, and ExportLogForm_FormClosing turns
            // that into hiding.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void EnableGUI(bool enabled)
        {
            cancelBtn.Enabled = enabled;
            startBtn.Enabled = enabled;
            filePathTextBox.Enabled = enabled;
            fileNameTextBox.Enabled = enabled;
        }

        private void startBtn_Click(object sender, EventArgs e)
        {
            // Only an empty name is rejected. Whitespace or characters that are invalid in paths
            // pass through to the export path.
            if (fileNameTextBox.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(
                    LangTranslator.Translate("File name is empty"),
                    LangTranslator.Translate("Error"), 
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // Checked whichever radio button is selected, even though the range is used only for
            // Custom.
            if (startPageNumericUpDown.Value > endPageNumericUpDown.Value)
            {
                System.Windows.Forms.MessageBox.Show(
                    LangTranslator.Translate("Start page is larger than end page"),
                    LangTranslator.Translate("Error"), 
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            
            EnableGUI(false);
            progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;

            // For example, folder C:\Logs and name run1 give C:\Logs\run1.csv on Windows. An empty
            // folder gives a path starting with the separator.
            m_filePath = filePathTextBox.Text + Path.DirectorySeparatorChar + fileNameTextBox.Text + EXCEL_EXTENSION;

            if (allPagesRadioButton.Checked)
            {
                m_pageSelected = PageSelected.All;
            }
            else if (currentPageRadioButton.Checked)
            {
                m_pageSelected = PageSelected.Current;
            }
            else
            {
                m_pageSelected = PageSelected.Custom;

                m_startPage = (int)startPageNumericUpDown.Value;
                m_endPage = (int)endPageNumericUpDown.Value;
            }

            if (OnStartExportEvent != null)
            {
                OnStartExportEvent(this, m_pageSelected, m_startPage, m_endPage, m_filePath);
            }            
        }

        private void ExportLogForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Cancel is true for every reason except ApplicationExitCall and WindowsShutDown, so
            // user or code closes only hide the form.
            e.Cancel = e.CloseReason != System.Windows.Forms.CloseReason.ApplicationExitCall && e.CloseReason != System.Windows.Forms.CloseReason.WindowsShutDown;

            // Resets the marquee so the next showing starts with a static bar.
            progressBar.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
            Visible = false;
        }

        private void btnBroswe_Click(object sender, EventArgs e)
        {
            // Starts the browser at the current folder, and keeps the old folder if the user
            // cancels.
            folderBrowserDialog.SelectedPath = filePathTextBox.Text;

            System.Windows.Forms.DialogResult dlgResult = folderBrowserDialog.ShowDialog();
            if (dlgResult == System.Windows.Forms.DialogResult.OK)
            {
                filePathTextBox.Text = folderBrowserDialog.SelectedPath;
            }
        }
    }
}
