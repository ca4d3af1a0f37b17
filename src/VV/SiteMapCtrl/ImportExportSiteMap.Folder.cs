using System.IO;

namespace VV.SiteMapCtrl
{
    /// <summary>
    /// The export and import of this form run for a folder given by the caller, with no dialog
    /// and no message, on the caller's thread: the system export and import (SitemapImportExport)
    /// take the site maps this way.
    /// </summary>
    public partial class ImportExportSiteMap
    {
        internal void ExportToFolder(string folderName)
        {
            m_ic.OnSiteMapReceivedEvent += new IC.VVInfoClient.SiteMapReceivedEvent(m_ic_OnSiteMapReceivedEvent);
            m_siteMapobj = null;
            m_isSiteMapObjReady = false;
            m_ic.reqSiteMap();
            m_fileName = folderName;
            m_exportThread_DoWork(this, null);
            m_ic.OnSiteMapPictureReceivedEvent -= new IC.VVInfoClient.SiteMapPictureReceivedEvent(m_ic_OnFileEvent);
            m_ic.OnSiteMapPreviewFileEvent -= new IC.VVInfoClient.SiteMapPreviewFileEvent(m_ic_OnSiteMapPreviewFileEvent);
            m_ic.OnSiteMapDataFileEvent -= new IC.VVInfoClient.SiteMapDataFileEvent(m_ic_OnSiteMapDataFileEvent);
        }

        /// <summary>
        /// The folder goes into the folder box, which the import reads, before the import runs.
        /// </summary>
        internal void SetImportFolder(string folderName)
        {
            textBox1.Text = folderName;
            m_fileName = folderName;
        }

        internal ImportError ImportFromFolder()
        {
            m_importError = ImportError.ERR_NONE;
            m_importThread_DoWork(this, null);
            return m_importError;
        }
    }
}
