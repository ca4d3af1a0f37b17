using System.Collections;
using System.IO;
using GarraRex;
using GarraRex.Objects;

namespace IC
{
    public partial class VVIC : ICControl
    {
        /// <summary>
        /// Turns the acknowledgements of the site map requests into this control's events: the
        /// new map's ID (eight digits, as the maps' folders are named), and the picture, preview
        /// and data file of a map, as the full path of the file in this client's Sitemap folder
        /// for that map (where the request processor keeps it), or an empty path when there is
        /// none.
        /// </summary>
        private void m_vvresProcessor_OnSiteMapAckEvent(object sender, string ackCommand, ArrayList parameters, int msg_id)
        {
            SiteMapObj map = new SiteMapObj();
            switch (ackCommand)
            {
                case "ackaddMap":
                    map.readCmsMsg(parameters);
                    if (OnSiteMapInsertedEvent != null)
                        OnSiteMapInsertedEvent(this, map.mapID.PadLeft(8, '0'), msg_id);
                    break;
                case "ackGeBitmap":
                    map.readCmsMsg(parameters);
                    if (OnSiteMapPictureReceivedEvent != null)
                        OnSiteMapPictureReceivedEvent(this, SiteMapFile(map.mapID, map.pictureFileName), map.mapID);
                    break;
                case "ackGetPre":
                    map.readCmsMsg(parameters);
                    if (OnSiteMapPreviewFileEvent != null)
                        OnSiteMapPreviewFileEvent(this, SiteMapFile(map.mapID, map.previewFileName), map.mapID);
                    break;
                case "ackgetDataFile":
                    map.readCmsMsg(parameters);
                    if (OnSiteMapDataFileEvent != null)
                        OnSiteMapDataFileEvent(this, SiteMapFile(map.mapID, map.dataFileName), map.mapID);
                    break;
            }
        }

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
