using System.Collections;
using System.IO;
using GarraRex;
using GarraRex.Objects;

namespace IC
{
    public partial class VVIC : ICControl
    {
        /// <summary>
        /// The map an acknowledgement of a site map request describes.
        /// </summary>
        private static SiteMapObj SiteMapOf(ArrayList parameters)
        {
            SiteMapObj map = new SiteMapObj();
            map.readCmsMsg(parameters);
            return map;
        }

        /// <summary>
        /// A map's picture, preview or data file, as the full path of the file in this client's
        /// Sitemap folder for that map (where the request processor keeps it), or an empty path
        /// when there is none.
        /// </summary>
        private string SiteMapFile(string mapID, string fileName)
        {
            if (fileName == null || fileName.Trim() == string.Empty)
                return string.Empty;
            string file = EnvironmentManager.GetTempFilePath(m_clientType) + "Sitemap" + Path.DirectorySeparatorChar + mapID + Path.DirectorySeparatorChar + Path.GetFileName(fileName);
            if (File.Exists(file))
                return file;
            return File.Exists(fileName) ? fileName : string.Empty;
        }
    }
}
