using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GarraRex.Objects;

namespace IC
{
    partial class VVResProcessor : ResponseProcessor
    {
        /// <summary>
        /// Turns the "SiteMapAccess_Ctrl" reply into two parallel arrays, entry i of each
        /// describing one row: the map and the group that may see it. Both are null when the
        /// reply has no rows (no map is open to the group).
        /// </summary>
        private void ConvertToSiteMapAccessCtrl(DataSet db)
        {
            DataRow[] rows = Rows("SiteMapAccess_Ctrl").ToArray();
            string[] siteMapIDs = rows.Length > 0 ? rows.Select(r => r["SiteMap_ID"].ToString().Trim()).ToArray() : null;
            string[] groupIDs = rows.Length > 0 ? rows.Select(r => r["Group_ID"].ToString().Trim()).ToArray() : null;
            if (OnSiteMapAccessCtrlReceivedEvent != null)
            {
                OnSiteMapAccessCtrlReceivedEvent(this, siteMapIDs, groupIDs);
            }
        }

        /// <summary>
        /// Turns the "SiteCameraImageInfo" reply (the reference images stored for a site's
        /// cameras) into its objects, in the order the reply holds them; an empty list when the
        /// site has none.
        /// </summary>
        private void ConvertToSiteCameraImageInfo(int msg_id)
        {
            List<SiteCameraImageInfo> list = Rows("SiteCameraImageInfo").Select(r => new SiteCameraImageInfo
            {
                SiteID = r["SiteID"].ToString(),
                CamIndex = Convert.ToInt32(r["CamIndex"]),
                MyCameraImageTypes = (CameraImageTypes)Convert.ToInt32(r["Types"]),
                CameraImageTypeIndex = Convert.ToInt32(r["SubTypeIndex"]),
                LastUpdatedDateTime = Convert.ToDateTime(r["LastUpdatedDateTime"]),
                Remark = r.Table.Columns.Contains("Remark") ? r["Remark"].ToString() : string.Empty
            }).ToList();
            if (OnGetSiteCameraImageInfoEvent != null)
            {
                OnGetSiteCameraImageInfoEvent(list, msg_id);
            }
        }
    }
}
