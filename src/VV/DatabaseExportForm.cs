/*
 * Copies a full backup of the application's data into a new, timestamped folder the user picks.
 * Showing the form creates a default backup folder under the desktop or the path set through
 * SetDefaultPath, and the folder button can replace it with one under another chosen directory.
 * Export checks that the database file exists, disables the inputs and hands the copy to a
 * BackgroundWorker. The copy writes into whatever path folderNametextBox holds, so that text box
 * is the state shared by the UI handlers and the worker. On close, the current backup folder is
 * deleted only if it is still empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IC;
using System.IO;
using MelveTix;
using System.Globalization;

namespace VV
{
    public partial class DatabaseExportForm : Form
    {

        private IC.VVInfoClient m_ic;
        /// <summary>
        /// Invariant culture keeps the digits of the folder timestamp the same whatever the user's
        /// regional settings are.
        /// </summary>
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        /// <summary>
        /// Default parent of the backup folder; replaced by SetDefaultPath and used both for the
        /// folder created on Shown and as the starting point of the folder browser.
        /// </summary>
        private string m_defaultPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        /**
        * @brief private string folderName - full path to store database.
        *
        * @see    string folderName
        */
        private string m_folderName = String.Empty;
        /// <summary>
        /// One worker per form; the export button is disabled while it runs, so RunWorkerAsync is
        /// not called again while it is busy.
        /// </summary>
        private BackgroundWorker m_exportThread = new BackgroundWorker();
        public DatabaseExportForm(IC.VVInfoClient ic)
        {
            InitializeComponent();
            m_exportThread.DoWork += new DoWorkEventHandler(m_exportThread_DoWork);
            m_exportThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_exportThread_RunWorkerCompleted);

            // Forms
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);

            //All the label and button caption 
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);

            m_ic = ic;
        }
        /**
        * @brief public void SetDefaultPath(String path) - Set Default path to save database file.
        *
        * @param[out]		string	m_defaultPath path to save database file
        * @see              selectFolderBTN_Click,string m_defaultPath
        */
        public void SetDefaultPath(String path)
        {
            // Only affects the initial folder if called before the form is shown, because
            // DatabaseExportForm_Shown builds m_folderName from this value.
            m_defaultPath = path;
        }
        /**
        * @brief private void selectFolderBTN_Click(object sender, EventArgs e)
        *
        * @param[in]		sender -
        * @param[in]		e -
        * @param[out]		string	m_folderName - full path
        * @see              private string folderName;
        */
        private void selectFolderBTN_Click(object sender, EventArgs e)
        {
            // Opens the browser at the default parent, not at the folder currently shown in the
            // text box.
            openFolderBrowserDialog.SelectedPath = m_defaultPath;

            if (openFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // A cancelled dialog or a path that no longer exists leaves the previous
                // m_folderName and text box unchanged.
                if (Directory.Exists(openFolderBrowserDialog.SelectedPath))
                {
                    // The suffix is "yyyyMMdd_HHmmss": 8 date digits, an underscore and 6 time
                    // digits, so two backups started in different seconds get distinct folders.
                    m_folderName = openFolderBrowserDialog.SelectedPath + Path.DirectorySeparatorChar + "sureSIGHT_FullBackup" + DateTime.Now.ToString("yyyyMMdd_HHmmss", m_cultureInfo);
                    if (!Directory.Exists(m_folderName))
                        Directory.CreateDirectory(m_folderName);
                    folderNametextBox.Text = m_folderName;
                }
            }
        }
        /**
        * @brief private void exportBTN_Click(object sender, EventArgs e)
        *
        * @param[in]		sender -
        * @param[in]		e -
        */
        private void exportBTN_Click(object sender, EventArgs e)
        {
            try
            {
                String VVDbPath = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV";
                // This notice is shown before the file check below, so it also appears when the
                // database is missing.
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please wait for the database backup to be finished, it may take a few minutes to finish."), LangTranslationLib.LangTranslator.Translate("Database backup"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                String sourceDatabasePath = VVDbPath + Path.DirectorySeparatorChar + "VMS.sdf";

                // Checked here so the UI is only locked when there is something to copy; DoWork
                // checks again before copying.
                if (File.Exists(sourceDatabasePath))
                {
                    // Disabling the inputs keeps the path from changing during the copy and blocks
                    // a second RunWorkerAsync; RunWorkerCompleted re-enables them on both
                    // outcomes.
                    ChangeUIEnableProperty(false);
                    toolStripProgressBar.Style = ProgressBarStyle.Marquee;
                    //Export Database
                    m_ic.LogUserOperation(GarraRex.Objects.UserOperation.ExportFullDatabase);

                    m_exportThread.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Cannot find the database file"), LangTranslationLib.LangTranslator.Translate("Database backup"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Covers failures before the worker starts, such as the path lookup or the logging
                // call; errors inside DoWork surface in RunWorkerCompleted instead.
                AsyncLogWriter.logCatch(this, ex);
                MessageBox.Show(ex.Message);
            }
        }

        /**
        * @brief private void ChangeUIEnableProperty(Boolean enable)
        *
        * @param[in]		enable - enable control 
        */
        private void ChangeUIEnableProperty(Boolean enable)
        {
            folderNametextBox.Enabled = enable;
            exportBTN.Enabled = enable;
            selectFolderBTN.Enabled = enable;
        }

        private void DatabaseExportForm_Shown(object sender, EventArgs e)
        {
            // Runs each time the form is shown, creating a fresh timestamped folder right away so
            // the text box always holds an existing target.
            m_folderName = m_defaultPath + Path.DirectorySeparatorChar + "sureSIGHT_FullBackup" + DateTime.Now.ToString("yyyyMMdd_HHmmss", m_cultureInfo);
            if (!Directory.Exists(m_folderName))
                Directory.CreateDirectory(m_folderName);
            folderNametextBox.Text = m_folderName;
        }

        private void m_exportThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // Switches the progress bar back from the marquee set at export start.
            toolStripProgressBar.Style = ProgressBarStyle.Blocks;
            // An exception thrown in DoWork arrives here as e.Error; the dialog stays open with
            // the inputs enabled so the user can retry.
            if (e.Error != null)
            {
                AsyncLogWriter.logCatch(this, e.Error);
                MessageBox.Show(e.Error.Message, LangTranslationLib.LangTranslator.Translate("Database backup"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                ChangeUIEnableProperty(true);
                return;
            }
                    MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Full database has been backed up to ") + folderNametextBox.Text, LangTranslationLib.LangTranslator.Translate("Database backup"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ChangeUIEnableProperty(true);

                    // Setting DialogResult closes the modal dialog, which triggers FormClosing;
                    // the folder now holds files, so it is kept.
                    DialogResult = DialogResult.OK;
        }

        private void m_exportThread_DoWork(object sender, DoWorkEventArgs e)
        {
            String VVDbPath = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV";
               
            // All destination paths are built from folderNametextBox.Text, so the copy goes to the
            // folder last shown to the user.
            String newDatabasePath = folderNametextBox.Text + Path.DirectorySeparatorChar + "VMS.sdf";
            String sourceDatabasePath = VVDbPath + Path.DirectorySeparatorChar + "VMS.sdf";

            if (File.Exists(sourceDatabasePath))
            {
                // Overwrite is true, so a VMS.sdf already in the target folder is replaced rather
                // than causing an error.
                File.Copy(sourceDatabasePath, newDatabasePath, true);

                //Write info.txt
                TextWriter textWriter = new StreamWriter(folderNametextBox.Text + Path.DirectorySeparatorChar + "info.txt");
                // DateTime.Now is concatenated with the current culture's format, unlike the
                // invariant-culture folder name.
                string versionInfo = "Version:" + Global.SOFTWARE_VERSION + Environment.NewLine + "DateTime:" + DateTime.Now;
                textWriter.WriteLine(versionInfo);
                textWriter.Close();

                DirectoryInfo sourceFolder = null;
                DirectoryInfo descFolder = null;
                //Backup GroupVideoView
                string sourcePath = VVDbPath + Path.DirectorySeparatorChar + "GroupVideoView";
                string destPath = folderNametextBox.Text + Path.DirectorySeparatorChar + "GroupVideoView";
                // Each optional subfolder is copied only when it exists at the source; a missing
                // one is skipped without error, and its target is created first so CopyAll has a
                // destination.
                if (Directory.Exists(sourcePath))
                {
                    if (!Directory.Exists(destPath))
                        Directory.CreateDirectory(destPath);
                    sourceFolder = new DirectoryInfo(sourcePath);
                    descFolder = new DirectoryInfo(destPath);
                    EnvironmentManager.CopyAll(sourceFolder, descFolder);

                }

                //Backup SiteMap
                sourcePath = VVDbPath + Path.DirectorySeparatorChar + "Sitemap";
                destPath = folderNametextBox.Text + Path.DirectorySeparatorChar + "Sitemap";
                if (Directory.Exists(sourcePath))
                {
                    if (!Directory.Exists(destPath))
                        Directory.CreateDirectory(destPath);
                    sourceFolder = new DirectoryInfo(sourcePath);
                    descFolder = new DirectoryInfo(destPath);

                    EnvironmentManager.CopyAll(sourceFolder, descFolder);

                }

                //Backup Temp
                sourcePath = VVDbPath + Path.DirectorySeparatorChar + "temp";
                destPath = folderNametextBox.Text + Path.DirectorySeparatorChar + "temp";
                if (Directory.Exists(sourcePath))
                {
                    if (!Directory.Exists(destPath))
                        Directory.CreateDirectory(destPath);
                    sourceFolder = new DirectoryInfo(sourcePath);
                    descFolder = new DirectoryInfo(destPath);
                    EnvironmentManager.CopyAll(sourceFolder, descFolder);

                }

                //Backup Camera folder
                sourcePath = VVDbPath + Path.DirectorySeparatorChar + "Camera";
                destPath = folderNametextBox.Text + Path.DirectorySeparatorChar + "Camera";
                if (Directory.Exists(sourcePath))
                {
                    if (!Directory.Exists(destPath))
                        Directory.CreateDirectory(destPath);
                    sourceFolder = new DirectoryInfo(sourcePath);
                    descFolder = new DirectoryInfo(destPath);
                    EnvironmentManager.CopyAll(sourceFolder, descFolder);
                }

                //Backup Analytic-sureSIGHTVV
                VVDbPath = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "GarraRex"; ;
                // VVDbPath now points to a different base folder under the common documents path,
                // but the copy still lands in the same backup folder.
                sourcePath = VVDbPath + Path.DirectorySeparatorChar + "Analytic-sureSIGHTVV";
                destPath = folderNametextBox.Text + Path.DirectorySeparatorChar + "Analytic-sureSIGHTVV";
                if (Directory.Exists(sourcePath))
                {
                    if (!Directory.Exists(destPath))
                        Directory.CreateDirectory(destPath);
                    sourceFolder = new DirectoryInfo(sourcePath);
                    descFolder = new DirectoryInfo(destPath);
                    EnvironmentManager.CopyAll(sourceFolder, descFolder);

                }

            }
        }

        private void DatabaseExportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Called for every close, including Cancel and after a successful export; only the
                // folder currently in m_folderName is checked.
                if (Directory.Exists(m_folderName))
                {
                    DirectoryInfo folder = new DirectoryInfo(m_folderName);
                    // Any file or subfolder means a backup was written, so the folder is kept.
                    if (folder.GetDirectories().Length > 0 || folder.GetFiles().Length > 0)
                    {
                        return;
                    }
                    // Reached only for an empty folder, for example when the form is closed
                    // without exporting.
                    Directory.Delete(m_folderName, true);
                }
            }
            catch (Exception ex)
            {
                // A failed cleanup is logged but does not stop the form from closing.
                AsyncLogWriter.logCatch(this, ex);
            }
        }
    }
}
