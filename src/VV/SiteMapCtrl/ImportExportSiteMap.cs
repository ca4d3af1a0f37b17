/*
 * Exports the server's site maps to a folder and imports such a folder back as new site maps.
 * Export fetches a fresh site-map list, writes a comma-separated table, asks m_ic for each map's
 * picture, preview and data file, then copies them into one subfolder per map. Import reads that
 * table, skips names already present, queues the rest in m_NewSiteMap, adds them one at a time and
 * then uploads their files. Both jobs run on a BackgroundWorker that polls the volatile ready flag
 * and the shared m_pictureCount counter, which m_ic event handlers advance. Each job must
 * re-subscribe the site-map handler before requesting, because the handler removes itself after
 * one reply.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MelveTix;
using GarraRex.Objects;
using sureSight.VideoView;

namespace VV.SiteMapCtrl
{
    public partial class ImportExportSiteMap : Form
    {
        /// <summary>
        /// Written into the table's T1001 line on export; on import the third field of that line
        /// must equal it exactly or the import stops with ERR_IMPORT_FILE_IS_WRONG_VERSION.
        /// </summary>
        private const string VERSION = "1.00.00"; 
        /// <summary>
        /// Names of the files inside an export folder: the table sits at the folder root, and
        /// picture, preview and data file sit in a subfolder named after the map's ID.
        /// </summary>
        public static class FileName
        {
            public const string mapTable="SiteMapTable";
            public const string picture="Picture";
            public const string preview="Preview";
            public const string dataFile = "DataFile";
        }

        /// <summary>
        /// Result of the last import run, stored in m_importError by the worker and turned into a
        /// message box by m_importThread_RunWorkerCompleted.
        /// </summary>
        public enum ImportError
        { 
            ERR_NONE,
            /// <summary>
            /// Set by the import's outer catch when reading or processing fails, and by
            /// ConvertExportDataFile when a data file cannot be loaded.
            /// </summary>
            ERR_CANNOT_OPEN_FILE,
            ERR_INCORRECT_LINE_LENGTH,
            /// <summary>
            /// Set when the first table line does not match the expected 25-character header.
            /// </summary>
            ERR_IMPORT_FILE_IS_INCORRECT,
            ERR_IMPORT_FILE_IS_WRONG_VERSION,
            ERR_IMPORT_FILE_FORMATE_IS_INCORRECT,
            /// <summary>
            /// Set when the folder chosen for import has no SiteMapTable file.
            /// </summary>
            ERR_CANNOT_FIND_TABLE,
           
        }

        /// <summary>
        /// Has the same signature as m_ic_OnSiteReceivedEvent so that handler can be handed to
        /// m_ic.GetSite in the constructor.
        /// </summary>
        private delegate void ReceivedSiteDel(object sender, GarraRex.Objects.SiteObj[] siteobj);

        /// <summary>
        /// Invariant culture keeps the timestamp in the suggested export name formatted the same on
        /// every machine.
        /// </summary>
        System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Replaced with a new worker on each export click; FormClosing checks IsBusy on whichever
        /// instance is current.
        /// </summary>
        private BackgroundWorker m_exportThread = new BackgroundWorker();
        private BackgroundWorker m_importThread = new BackgroundWorker();
        private Panel panel1;
        private Label label1;
        private Panel panel2;
        private Label label2;
        private ProgressBar importExportProgressBar;
        private Button importBTN;
        private Button openFileBTN;
        private TextBox textBox1;
        private Button exportBTN;

        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;

        /// <summary>
        /// Export target folder or import source folder, read by the worker threads; volatile
        /// because the UI thread writes it and the workers read it.
        /// </summary>
        private volatile string m_fileName = string.Empty;

        /// <summary>
        /// Set only by m_ic_OnSiteMapReceivedEvent after m_siteMapobj has been assigned; both
        /// workers poll it every 250 ms before touching m_siteMapobj.
        /// </summary>
        private volatile bool m_isSiteMapObjReady;
        /// <summary>
        /// Maps as last received from m_ic; export writes them out and edits their descriptions,
        /// site IDs and file names in place.
        /// </summary>
        private GarraRex.Objects.SiteMapObj[] m_siteMapobj;
        /// <summary>
        /// Sites from the GetSite reply, used to translate between site IDs and serial numbers;
        /// null until that reply arrives.
        /// </summary>
        private GarraRex.Objects.SiteObj[] m_siteObj;

        /// <summary>
        /// Progress counter shared with event handlers: export counts picture replies, import
        /// counts insert confirmations. Reset to 0 before each run and compared with a loop index
        /// to make each request wait for its reply.
        /// </summary>
        private int m_pictureCount;

        /// <summary>
        /// Maps parsed from the import table in file order; m_ic_OnSiteMapInsertedEvent relies on
        /// this order to match each new server ID to its entry.
        /// </summary>
        private ArrayList m_NewSiteMap = new ArrayList();

        private ImportError m_importError;
        /// <summary>
        /// New map IDs in the order the insert confirmations arrived; its Count, minus one, indexes
        /// m_NewSiteMap.
        /// </summary>
        private ArrayList m_insertSiteMapID = new ArrayList();
        /// <summary>
        /// Serializes m_ic_OnSiteMapInsertedEvent so the check-add-index sequence on
        /// m_insertSiteMapID is not interleaved.
        /// </summary>
        private object m_lockSiteMapInsertedEvent = new object();

        PictureBox pictureBox1;
        PictureBox pictureBox2;
        IC.VVInfoClient m_ic;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two-section layout (export on top, import below) and wires the button clicks
        /// and the form's Shown and FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportExportSiteMap));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.importExportProgressBar = new System.Windows.Forms.ProgressBar();
            this.importBTN = new System.Windows.Forms.Button();
            this.openFileBTN = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.exportBTN = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.Location = new System.Drawing.Point(86, 201);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(303, 2);
            this.panel1.TabIndex = 45;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(86, 179);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 15);
            this.label1.TabIndex = 44;
            this.label1.Text = "Import site map from folder:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel2.Location = new System.Drawing.Point(86, 52);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(303, 2);
            this.panel2.TabIndex = 43;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(86, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(168, 15);
            this.label2.TabIndex = 42;
            this.label2.Text = "Export siteMAP to folder:";
            // 
            // importExportProgressBar
            // 
            this.importExportProgressBar.ForeColor = System.Drawing.Color.Blue;
            this.importExportProgressBar.Location = new System.Drawing.Point(86, 365);
            this.importExportProgressBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.importExportProgressBar.Name = "importExportProgressBar";
            this.importExportProgressBar.Size = new System.Drawing.Size(313, 26);
            this.importExportProgressBar.Step = 1;
            this.importExportProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.importExportProgressBar.TabIndex = 41;
            // 
            // importBTN
            // 
            this.importBTN.Location = new System.Drawing.Point(311, 296);
            this.importBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.importBTN.Name = "importBTN";
            this.importBTN.Size = new System.Drawing.Size(87, 29);
            this.importBTN.TabIndex = 40;
            this.importBTN.Text = "Import";
            this.importBTN.UseVisualStyleBackColor = true;
            this.importBTN.Click += new System.EventHandler(this.importBTN_Click);
            // 
            // openFileBTN
            // 
            this.openFileBTN.Location = new System.Drawing.Point(366, 242);
            this.openFileBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.openFileBTN.Name = "openFileBTN";
            this.openFileBTN.Size = new System.Drawing.Size(33, 29);
            this.openFileBTN.TabIndex = 39;
            this.openFileBTN.Text = "...";
            this.openFileBTN.UseVisualStyleBackColor = true;
            this.openFileBTN.Click += new System.EventHandler(this.openFileBTN_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(160, 244);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(199, 21);
            this.textBox1.TabIndex = 38;
            // 
            // exportBTN
            // 
            this.exportBTN.Location = new System.Drawing.Point(311, 80);
            this.exportBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.exportBTN.Name = "exportBTN";
            this.exportBTN.Size = new System.Drawing.Size(87, 29);
            this.exportBTN.TabIndex = 37;
            this.exportBTN.Text = "Export";
            this.exportBTN.UseVisualStyleBackColor = true;
            this.exportBTN.Click += new System.EventHandler(this.exportBTN_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.AddExtension = false;
            this.saveFileDialog1.Filter = "All files (*.*)|*.*";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "*.csv";
            this.openFileDialog1.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(14, 15);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(65, 66);
            this.pictureBox1.TabIndex = 46;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox2.Location = new System.Drawing.Point(14, 160);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(65, 66);
            this.pictureBox2.TabIndex = 47;
            this.pictureBox2.TabStop = false;
            // 
            // ImportExportSiteMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 424);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.importExportProgressBar);
            this.Controls.Add(this.importBTN);
            this.Controls.Add(this.openFileBTN);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.exportBTN);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ImportExportSiteMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import export siteMAP";
            this.Shown += new System.EventHandler(this.ImportExportSiteMap_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportExportSiteMap_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Starts both lookups at once: the site list and the site-map list arrive through their
        /// events and fill m_siteObj and m_siteMapobj. Export can only pass its empty-list check
        /// once the site-map reply has arrived, since m_siteMapobj is null until then.
        /// </summary>
        public ImportExportSiteMap(IC.VVInfoClient ic)
        {
            m_ic = ic;
            InitializeComponent();

            // The handler is both subscribed to the event and passed to GetSite as a delegate; it
            // unsubscribes itself on its first call.
            m_ic.OnSiteReceivedEvent += new IC.VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            ReceivedSiteDel info = new ReceivedSiteDel(m_ic_OnSiteReceivedEvent);
            this.m_ic.GetSite(info);

            m_ic.OnSiteMapReceivedEvent += new IC.VVInfoClient.SiteMapReceivedEvent(m_ic_OnSiteMapReceivedEvent);
            m_ic.reqSiteMap();

            // Control texts are translated after InitializeComponent has set them.
            Text = LangTranslationLib.LangTranslator.Translate(Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(Controls);
        }

        /// <summary>
        /// Unsubscribes first, so the site list is stored once per subscription.
        /// </summary>
        private void m_ic_OnSiteReceivedEvent(object sender, GarraRex.Objects.SiteObj[] siteobj)
        {
            m_ic.OnSiteReceivedEvent -= new IC.VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            m_siteObj = siteobj;

        }

        /// <summary>
        /// One-shot handler: it unsubscribes itself, so each caller that wants a fresh list
        /// (constructor, export click, import worker) subscribes again before calling reqSiteMap.
        /// </summary>
        void m_ic_OnSiteMapReceivedEvent(object sender, GarraRex.Objects.SiteMapObj[] ds)
        {
            AsyncLogWriter.logMessage(this, "Set site map obj");

            m_ic.OnSiteMapReceivedEvent -= new IC.VVInfoClient.SiteMapReceivedEvent(m_ic_OnSiteMapReceivedEvent);

            // A null result becomes an empty array, so m_siteMapobj is never null once
            // m_isSiteMapObjReady is set.
            m_siteMapobj = ds; 
            if (m_siteMapobj == null)
            {
                m_siteMapobj = new GarraRex.Objects.SiteMapObj[0];
            }
            // Set last so a worker that sees true also sees the assigned array.
            m_isSiteMapObjReady = true;
        }

        /// <summary>
        /// Export button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportBTN_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread: checks there is something to export, asks for a target, then
            // re-requests the map list and hands the rest to the export worker.
            try
            {
                // Before the constructor's site-map reply arrives, m_siteMapobj is null, so this
                // check throws and the catch only logs.
                if (m_siteMapobj.Length < 1)
                {
                  AutoHideMessageBox dlg = new AutoHideMessageBox(Location, Size, LangTranslationLib.LangTranslator.Translate("Export siteMap"),
                       LangTranslationLib.LangTranslator.Translate("There is no siteMAP exists!"), 5, false);
                    dlg.Show();
                    return;
                }

                // Suggested name is "ExportSiteMap_" followed by the current time as
                // year-month-day_hour-minute-second; it becomes a folder name, since ExportSiteMap
                // creates a directory from it.
                saveFileDialog1.FileName = "ExportSiteMap_" + DateTime.Now.ToString("yyyyMMdd_HHmmss", m_cultureInfo);
                DialogResult dr = saveFileDialog1.ShowDialog();
                // Cleared so that cancelling the dialog leaves it empty and the worker below is
                // not started.
                m_fileName = string.Empty;
                if (dr == DialogResult.OK)
                {
                    AsyncLogWriter.logMessage(this, "Request site map now");
                    // The list is fetched again so the export uses current data; clearing the
                    // array and the ready flag before the request makes the worker wait for this
                    // new reply rather than the old one.
                    m_ic.OnSiteMapReceivedEvent += new IC.VVInfoClient.SiteMapReceivedEvent(m_ic_OnSiteMapReceivedEvent);
                    m_siteMapobj = null;
                    m_isSiteMapObjReady = false;
                    m_ic.reqSiteMap();

                    m_fileName = saveFileDialog1.FileName;
                    m_ic.LogUserOperation(GarraRex.Objects.UserOperation.ExportSiteMap);

                    
                }
                // Only reached with a name when the dialog returned OK; the buttons stay disabled
                // until m_exportThread_RunWorkerCompleted re-enables them.
                if (m_fileName != "")
                {
                    importExportProgressBar.Style = ProgressBarStyle.Marquee;
                    exportBTN.Enabled = false;
                    importBTN.Enabled = false;

                    m_exportThread = new BackgroundWorker();
                    m_exportThread.DoWork += new DoWorkEventHandler(m_exportThread_DoWork);
                    m_exportThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_exportThread_RunWorkerCompleted);
                    AsyncLogWriter.logMessage(this, "Before enter m_exportThread.RunWorkerAsync()");
                    if (!m_exportThread.IsBusy)
                    {
                       m_exportThread.RunWorkerAsync();
                    }
                    else
                    {
                        AsyncLogWriter.logMessage(this, "m_exportThread is busy");
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread after the export worker ends, whether or not the export succeeded,
        /// so the success message is shown even when errors were only logged.
        /// </summary>
        private void m_exportThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {

                AsyncLogWriter.logMessage(this, "Export thread finished.");
                // Removes the three file handlers that ExportSiteMap subscribed, so later replies
                // from m_ic no longer touch m_siteMapobj.
                m_ic.OnSiteMapPictureReceivedEvent -= new IC.VVInfoClient.SiteMapPictureReceivedEvent(m_ic_OnFileEvent);
                m_ic.OnSiteMapPreviewFileEvent -= new IC.VVInfoClient.SiteMapPreviewFileEvent(m_ic_OnSiteMapPreviewFileEvent);
                m_ic.OnSiteMapDataFileEvent -= new IC.VVInfoClient.SiteMapDataFileEvent(m_ic_OnSiteMapDataFileEvent);

                importExportProgressBar.Style = ProgressBarStyle.Continuous;
                exportBTN.Enabled = true;
                importBTN.Enabled = true;
              

                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("siteMAP has been exported to the following path:") + " "+m_fileName+"!",
                   LangTranslationLib.LangTranslator.Translate("Export siteMAP"), MessageBoxButtons.OK);
                
            }
            catch( Exception ex)
            { AsyncLogWriter.logCatch(this, ex); }
        }
        /// <summary>
        /// Polls every 250 ms until the fresh site-map reply requested by exportBTN_Click sets the
        /// ready flag, then runs the export on this background thread.
        /// </summary>
        private void m_exportThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                AsyncLogWriter.logMessage(this, "Import thread running");
                bool bwait =false;
                while (!bwait)
                {
                    System.Threading.Thread.Sleep(250);
                    if (m_isSiteMapObjReady)
                    {
                        bwait = true;
                    }
                }

                ExportSiteMap(m_fileName);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// export sitemap to the specified path
        /// </summary>
        /// <param name="fileName"></param>
        private void ExportSiteMap(string fileName)
        {
            try
            {
                AsyncLogWriter.logMessage(this, "Enter export site map=" + fileName);
                string path = fileName;
                // The name chosen in the save dialog is used as a directory; CreateDirectory does
                // nothing if it already exists.
                Directory.CreateDirectory(path);
                WriteTableToFile(fileName + Path.DirectorySeparatorChar +ImportExportSiteMap.FileName.mapTable);

                // These handlers record the local file names reported by m_ic onto the matching
                // SiteMapObj; only the picture handler advances m_pictureCount.
                m_ic.OnSiteMapPictureReceivedEvent += new IC.VVInfoClient.SiteMapPictureReceivedEvent(m_ic_OnFileEvent);
                m_ic.OnSiteMapPreviewFileEvent += new IC.VVInfoClient.SiteMapPreviewFileEvent(m_ic_OnSiteMapPreviewFileEvent);
                m_ic.OnSiteMapDataFileEvent += new IC.VVInfoClient.SiteMapDataFileEvent(m_ic_OnSiteMapDataFileEvent);
                m_pictureCount = 0;
                int i=0;
                foreach (GarraRex.Objects.SiteMapObj pSiteMapobj in m_siteMapobj)
                {
                    AsyncLogWriter.logMessage(this, "Get map");
                    // Three requests per map; the wait below tracks only the picture reply.
                    m_ic.GetSiteMapDataFile(pSiteMapobj.mapID);
                    m_ic.GetSiteMapPreview(pSiteMapobj.mapID);
                    m_ic.GetSiteMapImage(pSiteMapobj.mapID);
                    i++;
              
                    // Blocks until the picture reply for this map has been counted. Example: after
                    // the third map i is 3, so the loop sleeps in 10 ms steps until m_pictureCount
                    // reaches 3.
                    while (i> m_pictureCount)
                    { System.Threading.Thread.Sleep(10); }

                }
                // By now m_pictureCount is at least the number of maps, so the wait at the start
                // of WriteDataToFile passes at once.
                WriteDataToFile(fileName);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Stores the reported data-file name on the map with that ID; a name equal to the stored
        /// one or an unknown ID changes nothing. It does not count toward m_pictureCount.
        /// </summary>
        private void m_ic_OnSiteMapDataFileEvent(object sender, string filename, string mapID)
        {

            foreach (GarraRex.Objects.SiteMapObj siteMapobj in m_siteMapobj)
            {
                if (siteMapobj.mapID == mapID)
                {
                    if (siteMapobj.dataFileName == filename)
                    {
                        return;
                    }
                    else
                    {
                        siteMapobj.dataFileName = filename;

                        return;
                    }

                }
            }
        }

        /// <summary>
        /// Same lookup as the data-file handler, storing the preview file name instead.
        /// </summary>
        void m_ic_OnSiteMapPreviewFileEvent(object sender, string filename, string mapID)
        {
            foreach (GarraRex.Objects.SiteMapObj siteMapobj in m_siteMapobj)
            {
                if (siteMapobj.mapID == mapID)
                {
                    if (siteMapobj.previewFileName == filename)
                    {
                        return;
                    }
                    else
                    {
                        siteMapobj.previewFileName = filename;

                        return;
                    }

                }
            }
        }

        /// <summary>
        /// Records the picture file name and advances m_pictureCount, which releases the per-map
        /// wait in ExportSiteMap. The count only moves when the name differs from the stored one or
        /// is empty; an unknown ID changes nothing.
        /// </summary>
        private void m_ic_OnFileEvent(object sender, string filename, string mapID)
        {
            try
            {
                foreach (GarraRex.Objects.SiteMapObj siteMapobj in m_siteMapobj)
                {
                    if (siteMapobj.mapID == mapID)
                    {
                        if ((siteMapobj.pictureFileName != filename) || filename == string.Empty)
                        {
                            siteMapobj.pictureFileName = filename;
                            m_pictureCount++;
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// wirte import/export siteMap table to file with the specified path
        /// </summary>
        /// <param name="tablePath">table file path</param>
        /// 
        public void WriteTableToFile(string tablePath)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(tablePath, false, Encoding.Unicode))
                {
                    string strHead = string.Empty;


                    strHead += "T1000,1,Version,***end***";
                    writer.WriteLine(strHead);
                    strHead = "";
                    strHead += "T1001,1,";
                    strHead += VERSION;
                    strHead += ",***end***";

                    writer.WriteLine(strHead);

                    writer.WriteLine();

                    strHead = "";
                    strHead += "T2000,5,";
                    strHead += "Name,ID,Description,Type,AssociateSite";
                    strHead += "***end***";
                    writer.WriteLine(strHead);

                    // Each row looks like T2001,5,name,mapID,description,type,serial,***end***;
                    // the import reads field 1 (5) and expects ***end*** at index 2 + 5 = 7.
                    for (short i = 0; i < m_siteMapobj.Length; i++)
                    {
                        writer.Write("T2001,5,");
                        writer.Write(m_siteMapobj[i].name.TrimEnd());
                        writer.Write(',');

                        writer.Write(m_siteMapobj[i].mapID);
                        writer.Write(',');
                        // Commas in the description become '^' so the row keeps its field count;
                        // the import turns them back. The array entry itself is changed, not just
                        // the written text.
                        m_siteMapobj[i].description = m_siteMapobj[i].description.Replace(',', '^');
                        writer.Write(m_siteMapobj[i].description.TrimEnd());
                        writer.Write(',');

                        writer.Write(m_siteMapobj[i].type);
                        writer.Write(',');

                        // The site ID is replaced in the array by that site's serial number (empty
                        // when it is 0 or not found), so the import can match the site on another
                        // server where IDs differ.
                        m_siteMapobj[i].siteID = GetSerialNoBySiteID(m_siteMapobj[i].siteID);
                        writer.Write(m_siteMapobj[i].siteID);
                        writer.Write(',');

                        writer.Write("***end***");
                        writer.WriteLine();
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Copies each map's received files into a subfolder named by its mapID, then rewrites the
        /// copied data file so that site references use serial numbers.
        /// </summary>
        private void WriteDataToFile(string fileName)
        {
            try
            {
                //waiting all pictures receiving;
                bool bwait = false;
                // Spins without sleeping until every picture reply has been counted; after
                // ExportSiteMap's per-map waits this is already true.
                while (!bwait)
                {
                    if (m_pictureCount >= m_siteMapobj.Length)
                    {
                        bwait = true;
                    }
                }

                foreach (GarraRex.Objects.SiteMapObj pSiteMapobj in m_siteMapobj)
                {
                    string filePath = fileName + Path.DirectorySeparatorChar + pSiteMapobj.mapID;
                    if (!Directory.Exists(filePath))
                    {
                        Directory.CreateDirectory(filePath);
                    }
                    // Names that are empty or point to missing files are skipped, so a map can end
                    // up with only some of its three files; File.Copy overwrites files from an
                    // earlier export into the same folder.
                    if (File.Exists(pSiteMapobj.pictureFileName))
                    {
                        File.Copy(pSiteMapobj.pictureFileName, filePath + Path.DirectorySeparatorChar + ImportExportSiteMap.FileName.picture, true);
                    }
                    if (File.Exists(pSiteMapobj.previewFileName))
                    {
                        File.Copy(pSiteMapobj.previewFileName, filePath + Path.DirectorySeparatorChar + ImportExportSiteMap.FileName.preview, true);
                    }
                    if (File.Exists(pSiteMapobj.dataFileName))
                    {
                        File.Copy(pSiteMapobj.dataFileName, filePath + Path.DirectorySeparatorChar + ImportExportSiteMap.FileName.dataFile, true);
                        // The conversion edits the copy in the export folder, never the source
                        // file m_ic reported.
                        ConvertExportDataFile(filePath + Path.DirectorySeparatorChar + ImportExportSiteMap.FileName.dataFile);
                    }
                    System.Threading.Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Open file button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openFileBTN_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dr = folderBrowserDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    textBox1.Text = folderBrowserDialog1.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }


        /// <summary>
        /// Turns a numeric site ID into that site's serial number. Returns "" when the ID is 0,
        /// does not parse, matches no site, or m_siteObj is still null (the loop then throws and
        /// the outer catch returns "").
        /// </summary>
        private string GetSerialNoBySiteID(string id)
        {
            try
            {
                int siteid = 0;
                try
                {
                    siteid = Convert.ToInt32(id);
                }
                catch
                {
                    siteid = 0;
                }
                // Example: "12" parses to 12 and returns the serial of the site whose SiteID
                // converts to 12; "abc" becomes 0 and returns "".
                if (siteid == 0) { return ""; }
                foreach (GarraRex.Objects.SiteObj siteTemp in m_siteObj)
                {
                    if (Convert.ToInt32(siteTemp.SiteID) == siteid)
                    {
                        return siteTemp.Serial_Num;
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Returns the name of the map whose ID has the same integer value, so "0042" and "42"
        /// match; "", 0, unparseable IDs or no match give "".
        /// </summary>
        private string GetSiteMapNameBySiteMapID(string id)
        {
            try
            {
                if (Convert.ToInt32(id) == 0) return "";

                foreach (GarraRex.Objects.SiteMapObj siteMapTemp in m_siteMapobj)
                {
                    if (Convert.ToInt32(siteMapTemp.mapID) == Convert.ToInt32(id))
                    {
                        return siteMapTemp.name;
                    }
                }
                return "";

            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// Inverse of GetSerialNoBySiteID: compares trimmed, upper-cased serials, so " ab1" matches
        /// "AB1". Returns 0 when the serial is empty, m_siteObj is null, or nothing matches.
        /// </summary>
        private int GetSiteIDBySerialNo(string serialNo)
        {
            if (serialNo == "") { return 0; }
            if (m_siteObj != null)
            {
                foreach (GarraRex.Objects.SiteObj siteTemp in m_siteObj)
                {
                    if (siteTemp.Serial_Num.Trim().ToUpper() == serialNo.Trim().ToUpper())
                    {
                        return Convert.ToInt32(siteTemp.SiteID);
                    }
                }
            }
            return 0;

        }

        /// <summary>
        /// Finds a map ID by name among the server's maps first, then among the maps queued in this
        /// import. For queued maps the returned ID is the new server ID once
        /// m_ic_OnSiteMapInsertedEvent has replaced it; before that it is the ID from the table.
        /// </summary>
        private string GetSiteMapIDBySiteMapName(string name)
        {
            try
            {
                if (name == "")
                {
                    return "";
                }
                foreach (GarraRex.Objects.SiteMapObj siteMapTemp in m_siteMapobj)
                {
                    if (siteMapTemp.name.TrimEnd() == name.TrimEnd())
                    {
                        return siteMapTemp.mapID;
                    }
                }
                foreach (GarraRex.Objects.SiteMapObj siteMapTemp in m_NewSiteMap)
                {
                    if (siteMapTemp.name.TrimEnd() == name.TrimEnd())
                    {
                        return siteMapTemp.mapID;
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Import button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importBTN_Click(object sender, EventArgs e)
        {

            // A missing folder makes the click do nothing; the check for the table file is left to
            // the worker.
            if (Directory.Exists(textBox1.Text))
            {
                importExportProgressBar.Style = ProgressBarStyle.Marquee;

                exportBTN.Enabled = false;
                importBTN.Enabled = false;
                // The worker builds the per-map file paths from m_fileName but reads the table
                // path from textBox1.Text directly.
                m_fileName = textBox1.Text;
                m_importThread = new BackgroundWorker();
                m_importThread.DoWork += new DoWorkEventHandler(m_importThread_DoWork);
                m_importThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_importThread_RunWorkerCompleted);
                if (!m_importThread.IsBusy)
                {
                    // The import operation is logged only when the worker is actually started.
                    m_ic.LogUserOperation(GarraRex.Objects.UserOperation.ImportSiteMap);
                    m_importThread.RunWorkerAsync();
                }
                else
                {
                    AsyncLogWriter.logMessage(this, "Import thread busy");
                }
            }
        }

        /// <summary>
        /// Maps the worker's m_importError to a message. Codes without a case here,
        /// ERR_INCORRECT_LINE_LENGTH and ERR_IMPORT_FILE_IS_INCORRECT, leave the buffer empty and
        /// no box is shown; the buttons are re-enabled in every case.
        /// </summary>
        private void m_importThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                string strMessageBoxBuffer = string.Empty;
                switch(m_importError)
                {
                    case ImportError.ERR_NONE:
                        strMessageBoxBuffer = LangTranslationLib.LangTranslator.Translate("Import successfully!");
                        break;
                    case ImportError.ERR_CANNOT_OPEN_FILE:
                        strMessageBoxBuffer = LangTranslationLib.LangTranslator.Translate("Some files cannot open, the site maps information may not be completed!");
                        break;
                    case ImportError.ERR_CANNOT_FIND_TABLE:
                        strMessageBoxBuffer = LangTranslationLib.LangTranslator.Translate("Cannot find siteMAP table file!");
                        break;
                    case ImportError.ERR_IMPORT_FILE_FORMATE_IS_INCORRECT:
                        strMessageBoxBuffer = LangTranslationLib.LangTranslator.Translate("Wrong import folder!");
                        break;
                    case ImportError.ERR_IMPORT_FILE_IS_WRONG_VERSION:
                        strMessageBoxBuffer = LangTranslationLib.LangTranslator.Translate("Wrong version");
                        break;
                    default: break;
                }

                if (strMessageBoxBuffer != string.Empty)
                {
                    MessageBox.Show(strMessageBoxBuffer,
                        LangTranslationLib.LangTranslator.Translate("Import siteMAP"), MessageBoxButtons.OK);
                }

                importExportProgressBar.Style = ProgressBarStyle.Continuous;
                exportBTN.Enabled = true;
                importBTN.Enabled = true;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Runs the whole import on the worker thread in these steps: find the table, fetch the
        /// current maps, parse and filter the rows, add each map and wait for its confirmation,
        /// wait for all confirmations, then convert and upload the data files. Errors are reported
        /// only through m_importError.
        /// </summary>
        private void m_importThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (!File.Exists(textBox1.Text + Path.DirectorySeparatorChar + ImportExportSiteMap.FileName.mapTable))
                {
                    m_importError=ImportError.ERR_CANNOT_FIND_TABLE;
                    return;
                }

                // Same re-request as the export: the one-shot handler is subscribed again, old
                // data cleared, and the loop below polls every 250 ms until the new list is
                // stored.
                m_ic.OnSiteMapReceivedEvent += new IC.VVInfoClient.SiteMapReceivedEvent(m_ic_OnSiteMapReceivedEvent);
                m_siteMapobj = null;
                m_NewSiteMap.Clear();
                m_isSiteMapObjReady = false;
                m_ic.reqSiteMap();
                bool bWait = false;
                m_pictureCount = 0;

                while (!bWait)
                {
                    System.Threading.Thread.Sleep(250);
                    if (m_isSiteMapObjReady)
                    {
                        bWait = true;
                    }
                }
                
                // Subscribed before any AddSiteMap call so no insert confirmation is missed.
                m_ic.OnSiteMapInsertedEvent += new IC.VVInfoClient.SiteMapInsertedEvent(m_ic_OnSiteMapInsertedEvent);
                try
                {
                    using (StreamReader reader = new StreamReader(textBox1.Text+Path.DirectorySeparatorChar+ImportExportSiteMap.FileName.mapTable, Encoding.Default))
                    {
                        // Reset here, so any exception from this point on turns into
                        // ERR_CANNOT_OPEN_FILE through the catch below.
                        m_importError = ImportError.ERR_NONE;
                        string buffer = reader.ReadLine();
                        // The expected header "T1000,1,Version,***end***" is exactly 25
                        // characters; a shorter first line makes Substring throw, which also ends
                        // in ERR_CANNOT_OPEN_FILE.
                        buffer = buffer.Substring(0, 25);

                        bool bEqual = buffer.Equals("T1000,1,Version,***end***");
                        m_insertSiteMapID = new ArrayList();
                        ArrayList newSiteMapNames = new ArrayList();
                        if(bEqual==false)
                        {
                            m_importError = ImportError.ERR_IMPORT_FILE_IS_INCORRECT;
                            return;
                        }

                        buffer = reader.ReadLine();
                        string[] strArray = buffer.Split(',');
                        // In "T1001,1,1.00.00,***end***" split on commas, index 2 holds the
                        // version.
                        bEqual = strArray[2].Equals(VERSION);
                        if (bEqual == false)
                        {
                            m_importError = ImportError.ERR_IMPORT_FILE_IS_WRONG_VERSION;
                            return;
                        }
                        // Skips everything up to and including the first empty line. With the
                        // exported layout that is the blank line after the version, so the next
                        // read returns the T2000 column line, which the row loop ignores because
                        // it is not T2001.
                        do
                        {
                            buffer = reader.ReadLine();
                        } while (buffer != "" && buffer != null);

                        while ((buffer = reader.ReadLine()) != null)
                        {
                            string siteMapname;
                            bool siteMapRepeat = false;
                            strArray = buffer.Split(',');
                            bEqual = strArray[0].Equals("T2001");
                            if (bEqual == true)
                            {
                                // Field 1 holds the field count, so ***end*** must sit at index 2
                                // + count; for 5 fields that is index 7. Rows that fail this or
                                // are not T2001 are skipped without an error; a missing index
                                // throws and ends the import.
                                int noStart = 2;
                                noStart += Convert.ToInt32(strArray[1]);
                                bEqual = strArray[noStart].Equals("***end***");

                                if (bEqual == true)
                                {
                                    int noIndex = 1;
                                    // Pre-increment makes the index 2, the name field; the later
                                    // ++noIndex calls read ID, description, type and serial at
                                    // indexes 3 to 6.
                                    siteMapname = strArray[++noIndex];
                                    //check repeat siteMapname
                                    ///check in siteMapobj
                                    if (m_siteMapobj == null)
                                    {
                                        // A name already present on the server or already accepted
                                        // earlier in this file marks the row as a repeat, and the
                                        // row is skipped. Names are compared after trimming
                                        // trailing spaces.
                                        siteMapRepeat = false;
                                    }
                                    else
                                    {
                                        for (int i = 0; i < m_siteMapobj.Length; i++)
                                        {
                                            if (m_siteMapobj[i].name.TrimEnd() == siteMapname.TrimEnd())
                                            {
                                                siteMapRepeat = true;
                                                break;
                                            }
                                        }

                                        ///check in new add siteMap
                                        foreach (string strName in newSiteMapNames)
                                        {
                                            if (strName.TrimEnd() == siteMapname.TrimEnd())
                                            {
                                                siteMapRepeat = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (siteMapRepeat == false)
                                    {
                                        newSiteMapNames.Add(siteMapname);
                                        // Only rows with new names get here; the name is recorded
                                        // first so later rows with the same name are treated as
                                        // repeats.
                                        GarraRex.Objects.SiteMapObj mapInfo = new GarraRex.Objects.SiteMapObj();
                                        mapInfo.name = siteMapname;
                                        mapInfo.mapID = strArray[++noIndex];
                                        mapInfo.description = strArray[++noIndex];
                                        mapInfo.description = mapInfo.description.Replace('^', ',');
                                        mapInfo.type = Convert.ToInt32(strArray[++noIndex]);
                                        // The serial from the file becomes a local site ID, or "0"
                                        // when no local site has that serial.
                                        mapInfo.siteID = GetSiteIDBySerialNo(strArray[++noIndex]).ToString();
                                        // The ID is left-padded with zeros to 8 characters to
                                        // build the subfolder name: "42" needs 8 - 2 = 6 zeros and
                                        // gives "00000042"; IDs of 8 or more characters are used
                                        // unchanged.
                                        string strMapId = mapInfo.mapID.ToString();
                                        for (int i = 0; i < (8 - mapInfo.mapID.ToString().Length); i++)
                                        {
                                            strMapId = "0" + strMapId;
                                        }
                                        mapInfo.previewFileName = m_fileName + Path.DirectorySeparatorChar + strMapId + Path.DirectorySeparatorChar + ImportExportSiteMap.FileName.preview;
                                        mapInfo.pictureFileName = m_fileName + Path.DirectorySeparatorChar + strMapId + Path.DirectorySeparatorChar+ImportExportSiteMap.FileName.picture;
                                        mapInfo.dataFileName = m_fileName + Path.DirectorySeparatorChar + strMapId + Path.DirectorySeparatorChar + ImportExportSiteMap.FileName.dataFile;
                                        // A placeholder date; m_ic_OnSiteMapInsertedEvent sets the
                                        // real time once the server confirms the insert.
                                        mapInfo.CreateDate = new DateTime();

                                        ///check repeat type in original siteMapObj
                                        ///check repeat type inlastly new added siteMapObj
                                        
                                        if (mapInfo.type == 1)
                                        {
                                            //check which siteMapobj have assigned the type 
                                            foreach (GarraRex.Objects.SiteMapObj siteMap in m_siteMapobj)
                                            {
                                                // An imported map keeps type 1 only if no server map
                                                // and no map already queued in this import has type
                                                // 1; otherwise it is demoted to 0.
                                                if (siteMap.type == 1)
                                                {
                                                    mapInfo.type =0;
                                                }
                                            }
                                            //check which siteMapobj have assigned the type 
                                            foreach (GarraRex.Objects.SiteMapObj siteMap in m_NewSiteMap)
                                            {
                                                if (siteMap.type == 1)
                                                {
                                                    mapInfo.type = 0;
                                                }
                                            }
                                        }
                                        //check repeat associated site map repeat

                                        if (Convert.ToInt32(mapInfo.siteID) != 0)
                                        {
                                            //check original siteMap object
                                            foreach (GarraRex.Objects.SiteMapObj siteMap in m_siteMapobj)
                                            {
                                                // A site already linked to a server map or to a
                                                // queued map is not linked again: the new map's site
                                                // ID becomes "0", which also skips
                                                // UpdateSiteMapIDinSiteTable later.
                                                if (Convert.ToInt32(siteMap.siteID) == Convert.ToInt32(mapInfo.siteID))
                                                {
                                                    mapInfo.siteID = "0";
                                                }
                                            }
                                            //check last added siteMap object
                                            foreach (GarraRex.Objects.SiteMapObj siteMap in m_NewSiteMap)
                                            {
                                                if (Convert.ToInt32(siteMap.siteID) == Convert.ToInt32(mapInfo.siteID))
                                                {
                                                    mapInfo.siteID = "0";
                                                }
                                            }
                                        }

                                        m_NewSiteMap.Add(mapInfo);
                                    }
                                }
                            }
                        }

                        //wait until all pictures are uploaded!

                        int mapIndex = 0;
                        // Adds the maps one at a time in list order and waits until each insert is
                        // confirmed. This keeps confirmations in the same order as m_NewSiteMap,
                        // which m_ic_OnSiteMapInsertedEvent relies on. Example: after the second
                        // AddSiteMap, mapIndex is 2 and the loop sleeps until m_pictureCount
                        // reaches 2.
                        foreach (GarraRex.Objects.SiteMapObj mapInfo in m_NewSiteMap)
                        {
                            m_ic.AddSiteMap(
                                    mapInfo.pictureFileName, mapInfo.siteID, mapInfo.videoViewID,
                                mapInfo.videoViewType, mapInfo.type, mapInfo.name, mapInfo.description);
                            mapIndex++;
                            while (mapIndex > m_pictureCount)
                            {
                                System.Threading.Thread.Sleep(10);
                            }
                        }
                        //waiting until all pictures upload successfully

                        bWait = false;
                        // Spins without sleeping until every queued map has been confirmed; after
                        // the loop above this already holds.
                        while (!bWait)
                        {
                            if (m_pictureCount >= m_NewSiteMap.Count)
                            {
                                bWait = true;
                            }
                        }

                        // Data files are handled after all maps exist, so go-to links by name can
                        // resolve to the new map IDs.
                        mapIndex = 0;
                        foreach (GarraRex.Objects.SiteMapObj mapInfo in m_NewSiteMap)
                        {
                            if (File.Exists(mapInfo.dataFileName))
                            {
                                ConvertImportDataFile(mapInfo.dataFileName);
                                // ConvertImportDataFile saves to the given path plus "DataFile",
                                // so the upload uses that converted file; mapInfo.mapID is now the
                                // server's new ID.
                                m_ic.UpdateSiteMapDataFile(mapInfo.dataFileName + ImportExportSiteMap.FileName.dataFile, mapInfo.mapID);
                            }
                            mapIndex++;
                            // Pauses 100 ms after every tenth map, for example after the 10th and
                            // the 20th.
                            if (mapIndex % 10 == 0)
                            {
                                System.Threading.Thread.Sleep(100);
                            }
                        }
                       
                        m_importError = ImportError.ERR_NONE;
                        m_ic.OnSiteMapInsertedEvent -= new IC.VVInfoClient.SiteMapInsertedEvent(m_ic_OnSiteMapInsertedEvent);
                    }
                }
                catch
                {
                    // Keeps an error already recorded and otherwise reports ERR_CANNOT_OPEN_FILE
                    // for any failure while reading or processing.
                    if (m_importError == ImportError.ERR_NONE)
                    {
                        m_importError = ImportError.ERR_CANNOT_OPEN_FILE;
                    }

                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Handles each insert confirmation. A repeated ID is ignored; a new one is paired with the
        /// m_NewSiteMap entry at the same position (the first confirmation with entry 0). The
        /// handler then sets access control to "1", uploads the picture and preview if their files
        /// exist, links the site, and stores the new ID. Finally it advances m_pictureCount, which
        /// releases the wait in the import worker.
        /// </summary>
        void m_ic_OnSiteMapInsertedEvent(object sender, string new_map_id)
        {
            lock (m_lockSiteMapInsertedEvent)
            {
                try
                {
                    if (m_insertSiteMapID.Contains(new_map_id)) return;
                    m_ic.UpdateSiteMapAccessCtrl(new_map_id, "1");
                    m_insertSiteMapID.Add(new_map_id);

                    // Count - 1 is the position of this ID, added just above, so the n-th distinct
                    // confirmation pairs with the n-th queued map.
                    GarraRex.Objects.SiteMapObj mapInfo = (GarraRex.Objects.SiteMapObj)m_NewSiteMap[m_insertSiteMapID.Count - 1];
                    if (System.IO.File.Exists(mapInfo.pictureFileName))
                    {
                        m_ic.UpdateSiteMapImage(mapInfo.pictureFileName, new_map_id);
                    }
                    if (System.IO.File.Exists(mapInfo.previewFileName))
                    {
                        m_ic.UpdateSiteMapPreview(mapInfo.previewFileName, new_map_id);
                    }
                    if (Convert.ToInt32(mapInfo.siteID) != 0)
                    {
                        m_ic.UpdateSiteMapIDinSiteTable(mapInfo.siteID, new_map_id);
                    }
                    mapInfo.CreateDate = System.DateTime.Now;
                    // Replacing the table ID with the server's ID lets GetSiteMapIDBySiteMapName
                    // and the data-file upload use the new map.
                    mapInfo.mapID = new_map_id;

                    m_pictureCount++;
                }
                catch (Exception ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                }
            }
        }

        /// <summary>
        /// convert export site map data file to local site map id's data file
        /// </summary>
        /// <param name="filename"></param>
        private void ConvertExportDataFile(string filename)
        {
            try
            {
                DataFileObj dataobj;
                try
                {
                    dataobj = ObjectXMLSerializer<DataFileObj>.Load(filename, new Type[] { typeof(DataFileObj), typeof(SensorObj) });
                }
                catch
                {
                    m_importError = ImportError.ERR_CANNOT_OPEN_FILE;
                    return;
                }

                try
                {
                    foreach (XMLCameraObj cameraInfobuffer in dataobj.cameras)
                    {
                        try
                        {
                            // Values of one character or less, such as "S" alone, are left
                            // unchanged; a null value throws and is cleared to "" by the catch.
                            if (cameraInfobuffer.siteShortFont.Length > 1)
                                cameraInfobuffer.siteShortFont = GetSerialNoBySiteID(cameraInfobuffer.siteShortFont.Substring(1));
                            
                        }
                        catch
                        {
                            cameraInfobuffer.siteShortFont = "";

                        }
                    }

                    foreach (SwitchObj switchInfoBuffer in dataobj.switches)
                    {
                        try
                        {
                            if (switchInfoBuffer.siteShortFont.Length > 1)
                                switchInfoBuffer.siteShortFont = GetSerialNoBySiteID(switchInfoBuffer.siteShortFont.Substring(1));
                            
                           
                        }
                        catch
                        {
                            switchInfoBuffer.siteShortFont = "";

                        }
                    }

                    foreach (SensorObj sensorInfoBuffer in dataobj.sensors)
                    {
                        try
                        {
                            if (sensorInfoBuffer.siteShortFont.Length > 1)
                                sensorInfoBuffer.siteShortFont = GetSerialNoBySiteID(sensorInfoBuffer.siteShortFont.Substring(1));
                            
                        }
                        catch
                        {
                            sensorInfoBuffer.siteShortFont = "";

                        }
                    }

                    foreach (SensorObj sensorInfoBuffer in dataobj.globalSensor)
                    {
                        try
                        {
                            if (sensorInfoBuffer.siteShortFont.Length > 1)
                                sensorInfoBuffer.siteShortFont = GetSerialNoBySiteID(sensorInfoBuffer.siteShortFont.Substring(1));
                            
                        }
                        catch
                        {
                            sensorInfoBuffer.siteShortFont = "";

                        }
                    }

                    foreach (AudioObj audioInfo in dataobj.audios)
                    {
                        try
                        {
                            if (audioInfo.siteShortFont.Length > 1)
                                audioInfo.siteShortFont = GetSerialNoBySiteID(audioInfo.siteShortFont.Substring(1));
                            
                        }
                        catch
                        {
                            audioInfo.siteShortFont = "";

                        }
                    }


                    foreach (SensorObj motionSensorInfoBuffer in dataobj.motions)
                    {
                        try
                        {
                            if (motionSensorInfoBuffer.siteShortFont.Length > 1)
                                motionSensorInfoBuffer.siteShortFont = GetSerialNoBySiteID(motionSensorInfoBuffer.siteShortFont.Substring(1));
                            
                        }
                        catch
                        {
                            motionSensorInfoBuffer.siteShortFont = "";

                        }
                    }


                    foreach (SensorObj indicatorInfoBuffer in dataobj.globalIndicators)
                    {
                        ArrayList alerObjArrayList = new ArrayList();
                        // Global indicators keep numeric site IDs in alarmList; each is turned
                        // into a serial string, and a site that is not found becomes "".
                        foreach (int serialNochar in indicatorInfoBuffer.alarmList)
                        {
                            alerObjArrayList.Add(GetSerialNoBySiteID(serialNochar.ToString()));
                        }
                        indicatorInfoBuffer.alarmList = alerObjArrayList;
                        if (indicatorInfoBuffer.siteID.ToString() != "")
                        {
                            // The indicator's siteID is treated as a map ID here: its map's name
                            // is put into siteShortFont so the import can look the map up by name.
                            indicatorInfoBuffer.siteShortFont = GetSiteMapNameBySiteMapID(indicatorInfoBuffer.siteID.ToString());
                        }
                    }

                    foreach (SensorObj transmitterInfoBuffer in dataobj.transmitters)
                    {
                        try
                        {
                            if (transmitterInfoBuffer.siteShortFont.Length > 1)
                                transmitterInfoBuffer.siteShortFont = GetSerialNoBySiteID(transmitterInfoBuffer.siteShortFont.Substring(1));
                            
                        }
                        catch
                        {
                            transmitterInfoBuffer.siteShortFont = "";

                        }
                    }

                    // The extra type list lets the serializer handle the SensorObj entries; the
                    // fallback below saves without it.
                    ObjectXMLSerializer<DataFileObj>.Save(dataobj, filename, new Type[] { typeof(DataFileObj), typeof(SensorObj) });

                }
                catch
                {

                    dataobj = new DataFileObj();
                    ObjectXMLSerializer<DataFileObj>.Save(dataobj, filename);

                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// convert import site map data file to local site map id's data file
        /// </summary>
        /// <param name="filename"></param>
        private void ConvertImportDataFile(string filename)
        {
            try
            {
                DataFileObj dataobj = ObjectXMLSerializer<DataFileObj>.Load(filename, new Type[] { typeof(DataFileObj), typeof(SensorObj) });

                foreach (XMLCameraObj cameraInfobuffer in dataobj.cameras)
                {
                    // The old site ID is kept to find this camera's preset points before the
                    // camera's site ID is replaced.
                    int siteIndex=cameraInfobuffer.siteID;
                    cameraInfobuffer.siteID = GetSiteIDBySerialNo(cameraInfobuffer.siteShortFont);
                    if (cameraInfobuffer.siteID != 0)
                    {
                        cameraInfobuffer.siteShortFont = "S" + cameraInfobuffer.siteID.ToString();
                    }
                    else
                    {
                        cameraInfobuffer.siteShortFont = string.Empty;
                    }

                    // A preset point that has the camera's old site ID and the same camera ID
                    // takes the camera's new site ID; points for unmatched cameras keep their old
                    // IDs.
                    foreach (PresetPointObj ppBuffer in dataobj.presetPoints)
                    {
                        if ((ppBuffer.siteID == siteIndex) && (ppBuffer.cameraID == cameraInfobuffer.cameraID))
                        {
                               ppBuffer.siteID = cameraInfobuffer.siteID;
                        }
                    }
                }

                foreach (SwitchObj switchInfoBuffer in dataobj.switches)
                {
                    switchInfoBuffer.siteID = GetSiteIDBySerialNo(switchInfoBuffer.siteShortFont);
                    if (switchInfoBuffer.siteID != 0)
                    {
                        switchInfoBuffer.siteShortFont = "S" + switchInfoBuffer.siteID.ToString();
                    }
                    else
                    {
                        switchInfoBuffer.siteShortFont = string.Empty;
                    }
                }

                foreach (SensorObj sensorInfoBuffer in dataobj.sensors)
                {
                    sensorInfoBuffer.siteID = GetSiteIDBySerialNo(sensorInfoBuffer.siteShortFont);
                    if (sensorInfoBuffer.siteID != 0)
                    {
                        sensorInfoBuffer.siteShortFont = "S" + sensorInfoBuffer.siteID.ToString();
                    }
                    else
                    {
                        sensorInfoBuffer.siteShortFont = string.Empty;
                    }
                }

                foreach (SensorObj sensorInfoBuffer in dataobj.globalSensor)
                {
                    sensorInfoBuffer.siteID = GetSiteIDBySerialNo(sensorInfoBuffer.siteShortFont);
                    if (sensorInfoBuffer.siteID != 0)
                    {
                        sensorInfoBuffer.siteShortFont = "S" + sensorInfoBuffer.siteID.ToString();
                    }
                    else
                    {
                        sensorInfoBuffer.siteShortFont = string.Empty;
                    }
                }

                foreach (AudioObj audioInfo in dataobj.audios)
                {
                    audioInfo.siteID = GetSiteIDBySerialNo(audioInfo.siteShortFont);
                    if (audioInfo.siteID != 0)
                    {
                        audioInfo.siteShortFont = "S" + audioInfo.siteID.ToString();
                    }
                    else
                    {
                        audioInfo.siteShortFont = string.Empty;
                    }
                }

                foreach (GoToObj goTobuffer in dataobj.goTos)
                {
                    // Go-to items hold a map name in siteShortFont; the link becomes that map's
                    // ID. When no map has that name, both the link and the name are cleared.
                    goTobuffer.linkTo = GetSiteMapIDBySiteMapName(goTobuffer.siteShortFont);
                    if (goTobuffer.linkTo == "")
                    {
                        goTobuffer.siteShortFont = string.Empty;
                    }
                }

                foreach (SensorObj motionSensorInfoBuffer in dataobj.motions)
                {
                    motionSensorInfoBuffer.siteID = GetSiteIDBySerialNo(motionSensorInfoBuffer.siteShortFont);
                    if (motionSensorInfoBuffer.siteID != 0)
                    {
                        motionSensorInfoBuffer.siteShortFont = "S" + motionSensorInfoBuffer.siteID.ToString();
                    }
                    else
                    {
                        motionSensorInfoBuffer.siteShortFont = string.Empty;
                    }
                }

                foreach (SensorObj transmitterInfoBuffer in dataobj.transmitters)
                {
                    transmitterInfoBuffer.siteID = GetSiteIDBySerialNo(transmitterInfoBuffer.siteShortFont);
                    if (transmitterInfoBuffer.siteID != 0)
                    {
                        transmitterInfoBuffer.siteShortFont = "S" + transmitterInfoBuffer.siteID.ToString();
                    }
                    else
                    {
                        transmitterInfoBuffer.siteShortFont = string.Empty;
                    }
                }

                foreach (SensorObj indicatorInfoBuffer in dataobj.globalIndicators)
                {
                    ArrayList alerObjArrayList = new ArrayList();
                    foreach (string serialNo in indicatorInfoBuffer.alarmList)
                    {
                        // alarmList holds serial strings after export; each becomes a local site
                        // ID, or 0 when not found.
                        alerObjArrayList.Add(GetSiteIDBySerialNo(serialNo));
                    }
                    indicatorInfoBuffer.alarmList = alerObjArrayList;

                    try
                    {
                        if (indicatorInfoBuffer.siteShortFont == "")
                        {
                            indicatorInfoBuffer.siteID = 0;
                        }
                        else
                        {
                            // The map name stored by the export is turned back into a map ID; an
                            // unknown name gives "", whose conversion throws and leaves the ID at
                            // 0.
                            indicatorInfoBuffer.siteID = Convert.ToInt32(GetSiteMapIDBySiteMapName(indicatorInfoBuffer.siteShortFont)); 
                        }
                    }
                    catch
                    {
                         indicatorInfoBuffer.siteID = 0;
                    }

                    // After conversion every global indicator carries this fixed label rather than
                    // a map name.
                    indicatorInfoBuffer.siteShortFont = "Group Indicator";
                }

                // The converted copy goes to a separate file so the source DataFile is not
                // overwritten; an old copy from an earlier run is deleted first.
                string path = filename + "DataFile";

                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                ObjectXMLSerializer<DataFileObj>.Save(dataobj, path, new Type[] { typeof(DataFileObj), typeof(SensorObj) });

            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

       /// <summary>
       /// While an import runs, closing asks first: Yes unsubscribes the insert handler and
       /// disposes the worker, No cancels the close. A running export is disposed without asking
       /// after its file handlers are unsubscribed.
       /// </summary>
       private void ImportExportSiteMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            try
            {
                if (m_importThread.IsBusy)
                {
                    if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Processing..., close this form will cause data lost! Would you like to stop the process?"), 
                            LangTranslationLib.LangTranslator.Translate("Import Site Map"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        m_ic.OnSiteMapInsertedEvent -= new IC.VVInfoClient.SiteMapInsertedEvent(m_ic_OnSiteMapInsertedEvent);
                        m_importThread.Dispose();

                    }
                    else
                    {
                        e.Cancel = true;
                    }

                }


                if (m_exportThread.IsBusy)
                {
                    m_ic.OnSiteMapPictureReceivedEvent -= new IC.VVInfoClient.SiteMapPictureReceivedEvent(m_ic_OnFileEvent);
                    m_ic.OnSiteMapPreviewFileEvent -= new IC.VVInfoClient.SiteMapPreviewFileEvent(m_ic_OnSiteMapPreviewFileEvent);
                    m_ic.OnSiteMapDataFileEvent -= new IC.VVInfoClient.SiteMapDataFileEvent(m_ic_OnSiteMapDataFileEvent);
                    m_exportThread.Dispose();
                }
                // Sets the form's result to OK whenever this line is reached, whichever of the
                // branches above ran.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void ImportExportSiteMap_Shown(object sender, EventArgs e)
        {
        }
    }

}
