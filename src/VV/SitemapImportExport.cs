using System;
using System.Collections.Generic;
using System.ComponentModel;
using GarraRex.Objects;
using VV.SiteMapCtrl;

namespace VV
{
    /// <summary>
    /// The siteMAP part of the system export and import: the site map form's own export and
    /// import (ImportExportSiteMap) run for the system's backup folder on a background worker,
    /// and the result comes back as a SiteAccountExportManager.ErrorMessage code. The form keeps
    /// its own lists of sites and maps, read from the database when it is made.
    /// </summary>
    class SitemapImportExport : IDisposable
    {
        public delegate void SiteMapExportFinishedEvent(short errorMsg);
        public event SiteMapExportFinishedEvent OnSiteMapExportFinishedEvent;

        public delegate void SiteMapImportFinishedEvent(short errorMsg);
        public event SiteMapImportFinishedEvent OnSiteMapImportFinishedEvent;

        private ImportExportSiteMap m_siteMapForm;
        private BackgroundWorker m_worker = new BackgroundWorker();
        private string m_folderName;
        private bool m_isExport;
        private SiteAccountExportManager.ErrorMessage m_errorMsg;

        public SitemapImportExport(IC.VVInfoClient ic)
        {
            m_siteMapForm = new ImportExportSiteMap(ic);
            m_worker.DoWork += new DoWorkEventHandler(m_worker_DoWork);
            m_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_worker_RunWorkerCompleted);
        }

        public void exportBTN_Click(string folderName, SiteObj[] siteObj, List<VideoViewNode> groupVideoViewNodes)
        {
            m_folderName = folderName;
            m_isExport = true;
            m_worker.RunWorkerAsync();
        }

        public void importBTN_Click(string folderName, List<VideoViewNode> groupVideoViewNodes, SiteObj[] siteObj)
        {
            m_folderName = folderName;
            m_isExport = false;
            m_siteMapForm.SetImportFolder(folderName);
            m_worker.RunWorkerAsync();
        }

        private void m_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_NONE;
                if (m_isExport)
                {
                    m_siteMapForm.ExportToFolder(m_folderName);
                }
                else
                {
                    m_errorMsg = (SiteAccountExportManager.ErrorMessage)Enum.Parse(typeof(SiteAccountExportManager.ErrorMessage), m_siteMapForm.ImportFromFolder().ToString());
                }
            }
            catch (ArgumentException)
            {
                // ERR_INCORRECT_LINE_LENGTH, which the system's codes have no name for
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_FORMATE_IS_INCORRECT;
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
            }
        }

        private void m_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_isExport && OnSiteMapExportFinishedEvent != null)
            {
                OnSiteMapExportFinishedEvent((short)m_errorMsg);
            }
            else if (!m_isExport && OnSiteMapImportFinishedEvent != null)
            {
                OnSiteMapImportFinishedEvent((short)m_errorMsg);
            }
        }

        public void Dispose()
        {
            m_siteMapForm.Dispose();
            m_worker.Dispose();
        }
    }
}
