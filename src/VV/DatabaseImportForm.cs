/*
 * Lets the user pick a backup folder, checks it and then hands the import to whoever subscribes to
 * OnStartImportDatabaseEvent. selectFolderBTN_Click puts the chosen folder into the read-only text
 * box, and that text is what okBTN_Click, StartImportProcess and CheckVersion read. okBTN_Click
 * refuses folders holding vms.bak, asks for confirmation and compares versions with CheckVersion.
 * StartImportProcess then copies the live VMS.sdf to a timestamped file before raising the event.
 * CheckVersion stores the backup's version string in VersionOfBackup, which the error message
 * shows.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VV
{
    public partial class DatabaseImportForm : Form
    {
        /// <summary>
        /// Formats the timestamp in backup file names the same way whatever the user's regional
        /// settings are.
        /// </summary>
        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        /// <summary>
        /// Starting folder of the browse dialog; it stays the Desktop unless SetDefaultPath
        /// replaces it.
        /// </summary>
        private String m_defaultPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
        private IC.VVInfoClient m_ic;
        /// <summary>
        /// StartImportProcess passes, in order, the live VMS.sdf path, the VMS.sdf inside the
        /// chosen folder, and the chosen folder itself.
        /// </summary>
        public delegate void StartImportDatabaseEvent(object sender, String databasePath, String databaseBackupPath, String backupPath);
        /// <summary>
        /// Raised only after the safety copy of the live database succeeds; with no handler
        /// attached, nothing happens after the copy.
        /// </summary>
        public event StartImportDatabaseEvent OnStartImportDatabaseEvent = null;

        /// <summary>
        /// Holds the text after the first colon of the first line of info.txt, once CheckVersion
        /// has read it.
        /// </summary>
        public String VersionOfBackup = String.Empty;
        private string m_folderName = String.Empty;

        public DatabaseImportForm(IC.VVInfoClient ic)
        {
            InitializeComponent();
            // Translation runs after InitializeComponent because the controls and their texts must
            // already exist.
            this.Text = LangTranslationLib.LangTranslator.Translate (this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
            m_ic = ic;
        }

        /// <summary>
        /// Affects only dialogs opened after the call, since selectFolderBTN_Click reads
        /// m_defaultPath each time.
        /// </summary>
        public void SetDefaultPath(string path)
        {
            m_defaultPath = path;
        }

        private void selectFolderBTN_Click(object sender, EventArgs e)
        {
            this.openFolderBrowserDialog.SelectedPath = m_defaultPath;
            if (this.openFolderBrowserDialog.ShowDialog() == DialogResult.OK && Directory.Exists(this.openFolderBrowserDialog.SelectedPath))
            {
                m_folderName = this.openFolderBrowserDialog.SelectedPath;
                this.folderNametextBox.Text = m_folderName;
            }
        }

        private void okBTN_Click(object sender, EventArgs e)
        {
            // The text box is read-only, so it is empty until a folder is picked, and nothing
            // happens before that.
            if (folderNametextBox.Text != "" && Directory.Exists(folderNametextBox.Text))
            {
                // A vms.bak file marks the backup as coming from the Pro edition, so it is
                // rejected before the user is asked to confirm.
                if (System.IO.File.Exists(folderNametextBox.Text + @"\vms.bak") == true)
                {
                    MessageBox.Show("The Pro version database cannot be imported to the " + Global.SOFTWARE_SUB_NAME + " version software.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Are you sure to import a new database?") + "\n" +
                    "-" + LangTranslationLib.LangTranslator.Translate("All the data in the current database will be deleted") + "\n" +
                    "-" + LangTranslationLib.LangTranslator.Translate("Restart software is required"),
                    LangTranslationLib.LangTranslator.Translate("Database import"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // CheckVersion also returns false when info.txt is missing or cannot be
                    // parsed, and that case shows this same message.
                    if (CheckVersion())
                    {
                        MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please wait for the import to be finished and do not close the windows."),
                            LangTranslationLib.LangTranslator.Translate("Database import"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Marquee style is used because the import reports no progress amount.
                        toolStripProgressBar.Style = ProgressBarStyle.Marquee;
                        cancelBTN.Enabled = true;
                        okBTN.Enabled = false;
                        StartImportProcess();
                    }
                    else
                    {
                        MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Cannot import database, because the imported database version is higher than the current database") + Environment.NewLine + LangTranslationLib.LangTranslator.Translate("Current version: ") + Global.SOFTWARE_VERSION + Environment.NewLine + LangTranslationLib.LangTranslator.Translate("Import  version: ") + VersionOfBackup,
                            LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cancelBTN.Enabled = false;
                        okBTN.Enabled = true;
                    }
                }
            }
        }

        void StartImportProcess()
        {
            try
            {
                String backUpFileName = "";
                String backUpPathWithoutFileName = "";

                String backupPathName = folderNametextBox.Text + Path.DirectorySeparatorChar + "VMS.sdf";

                if (System.IO.File.Exists(backupPathName) == false)
                {
                    MessageBox.Show(LangTranslationLib.LangTranslator.Translate("No database file is in the selected path."),
                        LangTranslationLib.LangTranslator.Translate("Database import"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Only the Lite and Business models get a base folder. For other models both paths
                // begin with the separator alone, so they resolve from the root of the current
                // drive.
                if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Lite || Global.SoftwareModel == Global.SOFTWARE_MODEL.Business)
                {
                    backUpFileName = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV";
                    backUpPathWithoutFileName = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV";
                }

                backUpFileName += Path.DirectorySeparatorChar + "VMS.sdf";
                // With base B, the live file is B\VMS.sdf and the copy is
                // B\VMS_BackupyyyyMMdd_HHmmss.sdf. The timestamp goes down to the second.
                backUpPathWithoutFileName += Path.DirectorySeparatorChar + "VMS_Backup" + DateTime.Now.ToString("yyyyMMdd_HHmmss", m_cultureInfo) + ".sdf";

                // File.Copy does not overwrite, so an existing target or a missing source throws.
                // The catch block then handles it, and the event is not raised.
                System.IO.File.Copy(backUpFileName, backUpPathWithoutFileName);
                if (OnStartImportDatabaseEvent != null)
                {
                    OnStartImportDatabaseEvent(this, backUpFileName, backupPathName, folderNametextBox.Text);
                }
            }
            catch (Exception exp)
            {
                MelveTix.AsyncLogWriter.logCatch(this, exp);
                // Puts the progress bar and buttons back to their pre-import state so the user can
                // try again.
                toolStripProgressBar.Style = ProgressBarStyle.Blocks;
                cancelBTN.Enabled = false;
                okBTN.Enabled = true;
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Cannot import database") + Environment.NewLine + exp.Message,
                    LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DatabaseImportForm_Shown(object sender, EventArgs e)
        {
        }

        private Boolean CheckVersion()
        {
            try
            {
                // The first line of info.txt is expected to hold a label, a colon and a dotted
                // version.
                TextReader reader = new StreamReader(folderNametextBox.Text + Path.DirectorySeparatorChar + "info.txt");
                char[] dotDelimiter = { '.' };
                char[] colonDelimiter = { ':' };

                String[] currentVersionArray = Global.SOFTWARE_VERSION.Split(dotDelimiter, StringSplitOptions.RemoveEmptyEntries);
                String data = String.Empty;

                data = reader.ReadLine();
                // A line without a colon leaves no element at index 1, which throws and makes the
                // method return false.
                String[] backupVersionVersionString = data.Split(colonDelimiter, StringSplitOptions.RemoveEmptyEntries);
                VersionOfBackup = backupVersionVersionString[1];

                String[] backupVersion = backupVersionVersionString[1].Split(dotDelimiter, StringSplitOptions.RemoveEmptyEntries);

                // Compares the first three parts numerically, starting with the most significant.
                // With current 2.5.1 and backup 2.4.9, the first parts are equal and 5 > 4 gives
                // true. With backup 2.6.0 it gives false. Equal versions finish the loop and give
                // true. Fewer than three parts throws.
                for(int i = 0;i<3;i++)
                {
                    if (Convert.ToInt32(currentVersionArray[i]) < Convert.ToInt32(backupVersion[i]))
                    {
                        return false;
                    }
                    else if (Convert.ToInt32(currentVersionArray[i]) > Convert.ToInt32(backupVersion[i]))
                    {
                        return true;
                    }
                }

                return true;
            }
            catch (Exception exp)
            {
                MelveTix.AsyncLogWriter.logCatch(this, exp);
            }

            // Reached only after an exception, so any read or parse failure blocks the import.
            return false;
        }
    }
}
