/*
 * Turns a DataSet response into an array of CameraNameList objects, one per row of its
 * CameraNameList table, and delivers the result to subscribers of OnCameraNameListReceivedEvent.
 * It first groups the Cam_ID values of the CameraAccess_Ctrl table under their trimmed Site_ID. It
 * then copies, for each name row, the site ID, the installed count, up to 32 camera names and up
 * to 32 installed and active flags. Last, it marks as accessible each camera slot whose index
 * appears in that site's group. The event is raised at most once per call: with the filled array
 * when the name table has rows, otherwise with null, and a failing number conversion throws out of
 * the method before either.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using GarraRex.Objects;
using System.Data;
using System.Windows.Forms;
using VideoViewXml;

namespace IC
{
    internal partial class VVResProcessor : ResponseProcessor
    {
        /// <summary>
        /// Reads the access table and the Site_ID, InstalledCam, Install and Active columns from
        /// the db argument, but takes the Camera0 to Camera31 names from the CameraNameList table
        /// of the m_dataSet field at the same row index. That table therefore needs at least as
        /// many rows as the one in db. Nothing is returned; the result reaches callers only through
        /// OnCameraNameListReceivedEvent.
        /// </summary>
        private void ConvertToCameraNameList(DataSet db)
        {
            // Only the table count is tested here. Once the set holds any table at all, both
            // CameraAccess_Ctrl and CameraNameList are looked up by name below, so a response is
            // expected to carry both of them together.
            if (db.Tables.Count > 0)
            {
                //**Build Hashtable into a list that siteID index at key
                Dictionary<string, List<int>> siteCamIndex = new Dictionary<string, List<int>>();
                // The whole site-to-camera lookup is built before any name row is read, because
                // the accessibility pass at the end of each name row needs the complete camera
                // list for that row's site, wherever its access rows sit in the table.
                for (int i = 0; i < db.Tables["CameraAccess_Ctrl"].Rows.Count; i++)
                {
                    // The site key is trimmed, as the name-list Site_ID is. The two strings must
                    // therefore match exactly after trimming on both sides.
                    // For example, an access row with "S01 " matches a name row whose
                    // trimmed value is "S01".
                    string accessSiteID = db.Tables["CameraAccess_Ctrl"].Rows[i]["Site_ID"].ToString().Trim();
                    // Cam_ID goes through its string form into Convert.ToInt32. An empty cell,
                    // which is what a DBNull prints as, or non-numeric text throws a
                    // FormatException and ends the method with no event raised.
                    int accessCamID = Convert.ToInt32(db.Tables["CameraAccess_Ctrl"].Rows[i]["Cam_ID"].ToString());

                    // A list is created the first time a site appears, so the Add below always has
                    // a target. For access rows (S01, 3), (S02, 1), (S01, 7) the dictionary ends
                    // as S01 with [3, 7] and S02 with [1].
                    if (!siteCamIndex.ContainsKey(accessSiteID))
                    {
                        // Keys are compared exactly, with case kept, so "s01" and "S01" make two
                        // separate entries.
                        siteCamIndex.Add(accessSiteID, new List<int>());
                    }

                    // A repeated pair of site and camera is stored twice. This does not change the
                    // Contains test used later, so duplicates in the access table are harmless.
                    siteCamIndex[accessSiteID].Add(accessCamID);
                }

                //Convert the Table to the CameraNameList object
                if (db.Tables["CameraNameList"].Rows.Count > 0)
                {
                    // One output object per name row, in row order, so entry idx always describes
                    // row idx of the table, and the array length equals the row count.
                    CameraNameList[] cameraNameList = new CameraNameList[db.Tables["CameraNameList"].Rows.Count];
                    // idx is used both as the output position and as the row index into the name
                    // tables of db and m_dataSet.
                    for (short idx = 0; idx < cameraNameList.Length; idx++)
                    {
                        // Only the object and its name array are created here. The installed,
                        // active and accessible flag arrays are written by index below without
                        // being created in this method, so they must already exist on a new
                        // CameraNameList.
                        cameraNameList[idx] = new CameraNameList();
                        // Each object gets its own name array of MAX_NUM_OF_CAM slots. The Camera
                        // cases below write fixed indexes 0 through 31, so the constant must be at
                        // least 32 whenever those columns are present. Slots whose column is
                        // absent stay null.
                        cameraNameList[idx].cameraNameList = new string[ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM];
                        // The columns the table actually carries drive the copy, so the order of
                        // columns does not matter. A column name matched by no case is ignored,
                        // and a field whose column is missing keeps the value the new object
                        // started with.
                        foreach (DataColumn dc in db.Tables["CameraNameList"].Columns)
                        {
                            // Matching is on the exact column name, with case kept, so a column
                            // called "camera0" or "Install0" falls through unread.
                            switch (dc.ColumnName)
                            {
                                // Trimmed so that it can match the trimmed keys of siteCamIndex in
                                // the accessibility lookup after the switch.
                                case "Site_ID":
                                    cameraNameList[idx].siteID = db.Tables["CameraNameList"].Rows[idx]["Site_ID"].ToString().Trim();
                                    break;
                                // Converted from the cell object itself rather than its string. A
                                // DBNull cell makes Convert.ToInt32 throw InvalidCastException,
                                // and a string cell is parsed as a number.
                                case "InstalledCam":
                                    cameraNameList[idx].installedCam = Convert.ToInt32(db.Tables["CameraNameList"].Rows[idx]["InstalledCam"]);
                                    break;
                                // Name columns map one to one onto slots: CameraN goes to index N.
                                // Each value is trimmed, so a padded cell such as "Lobby  " is
                                // stored as "Lobby", and a DBNull cell becomes an empty string
                                // rather than null.
                                case "Camera0":
                                    cameraNameList[idx].cameraNameList[0] = string.Empty;
                                    // The name comes from the m_dataSet field at row idx, not from
                                    // the db argument, and every CameraN case down to Camera31
                                    // does the same.
                                    cameraNameList[idx].cameraNameList[0] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera0"].ToString().Trim();
                                    break;
                                case "Camera1":
                                    cameraNameList[idx].cameraNameList[1] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera1"].ToString().Trim();
                                    break;
                                case "Camera2":
                                    cameraNameList[idx].cameraNameList[2] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera2"].ToString().Trim();
                                    break;
                                case "Camera3":
                                    cameraNameList[idx].cameraNameList[3] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera3"].ToString().Trim();
                                    break;
                                case "Camera4":
                                    cameraNameList[idx].cameraNameList[4] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera4"].ToString().Trim();
                                    break;
                                case "Camera5":
                                    cameraNameList[idx].cameraNameList[5] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera5"].ToString().Trim();
                                    break;
                                case "Camera6":
                                    cameraNameList[idx].cameraNameList[6] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera6"].ToString().Trim();
                                    break;
                                case "Camera7":
                                    cameraNameList[idx].cameraNameList[7] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera7"].ToString().Trim();
                                    break;
                                case "Camera8":
                                    cameraNameList[idx].cameraNameList[8] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera8"].ToString().Trim();
                                    break;
                                case "Camera9":
                                    cameraNameList[idx].cameraNameList[9] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera9"].ToString().Trim();
                                    break;
                                // From here the suffix has two digits. The case label and the
                                // array index are both written out by hand, so they must be kept
                                // in step when a case is added or changed.
                                case "Camera10":
                                    cameraNameList[idx].cameraNameList[10] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera10"].ToString().Trim();
                                    break;
                                case "Camera11":
                                    cameraNameList[idx].cameraNameList[11] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera11"].ToString().Trim();
                                    break;
                                case "Camera12":
                                    cameraNameList[idx].cameraNameList[12] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera12"].ToString().Trim();
                                    break;
                                case "Camera13":
                                    cameraNameList[idx].cameraNameList[13] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera13"].ToString().Trim();
                                    break;
                                case "Camera14":
                                    cameraNameList[idx].cameraNameList[14] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera14"].ToString().Trim();
                                    break;
                                case "Camera15":
                                    cameraNameList[idx].cameraNameList[15] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera15"].ToString().Trim();
                                    break;
                                case "Camera16":
                                    cameraNameList[idx].cameraNameList[16] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera16"].ToString().Trim();
                                    break;
                                case "Camera17":
                                    cameraNameList[idx].cameraNameList[17] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera17"].ToString().Trim();
                                    break;
                                case "Camera18":
                                    cameraNameList[idx].cameraNameList[18] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera18"].ToString().Trim();
                                    break;
                                case "Camera19":
                                    cameraNameList[idx].cameraNameList[19] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera19"].ToString().Trim();
                                    break;
                                case "Camera20":
                                    cameraNameList[idx].cameraNameList[20] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera20"].ToString().Trim();
                                    break;
                                case "Camera21":
                                    cameraNameList[idx].cameraNameList[21] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera21"].ToString().Trim();
                                    break;
                                case "Camera22":
                                    cameraNameList[idx].cameraNameList[22] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera22"].ToString().Trim();
                                    break;
                                case "Camera23":
                                    cameraNameList[idx].cameraNameList[23] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera23"].ToString().Trim();
                                    break;
                                case "Camera24":
                                    cameraNameList[idx].cameraNameList[24] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera24"].ToString().Trim();
                                    break;
                                case "Camera25":
                                    cameraNameList[idx].cameraNameList[25] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera25"].ToString().Trim();
                                    break;
                                case "Camera26":
                                    cameraNameList[idx].cameraNameList[26] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera26"].ToString().Trim();
                                    break;
                                case "Camera27":
                                    cameraNameList[idx].cameraNameList[27] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera27"].ToString().Trim();
                                    break;
                                case "Camera28":
                                    cameraNameList[idx].cameraNameList[28] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera28"].ToString().Trim();
                                    break;
                                case "Camera29":
                                    cameraNameList[idx].cameraNameList[29] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera29"].ToString().Trim();
                                    break;
                                case "Camera30":
                                    cameraNameList[idx].cameraNameList[30] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera30"].ToString().Trim();
                                    break;
                                // Camera31 is the highest name column handled. A Camera32 column
                                // would fall through the switch unread, even if MAX_NUM_OF_CAM
                                // gave more slots.
                                case "Camera31":
                                    cameraNameList[idx].cameraNameList[31] = m_dataSet.Tables["CameraNameList"].Rows[idx]["Camera31"].ToString().Trim();
                                    break;
                                // Install flags use an inverted sense: a cell value of 0 stores
                                // true and any other integer stores false, so a row with Install_0
                                // of 0 and Install_1 of 1 gives true and false. The cell is parsed
                                // from its string, so an empty or non-numeric cell throws
                                // FormatException.
                                case "Install_0":
                                    // installed is declared in this case and reused by the later
                                    // Install cases. C# allows this because all sections of one
                                    // switch share a single scope, and each case assigns before it
                                    // reads.
                                    string installed = db.Tables["CameraNameList"].Rows[idx]["Install_0"].ToString();
                                    // The value decides only this one slot. InstalledCam is copied
                                    // on its own from its own column, and nothing here checks that
                                    // it agrees with the count of true flags.
                                    cameraNameList[idx].cameraIsInstalled[0] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_1":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_1"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[1] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_2":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_2"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[2] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_3":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_3"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[3] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_4":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_4"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[4] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_5":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_5"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[5] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_6":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_6"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[6] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_7":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_7"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[7] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_8":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_8"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[8] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_9":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_9"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[9] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                // Same rule from index 10 on: the label's number, the cell name
                                // and the array index must all agree, since none is derived from
                                // another.
                                case "Install_10":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_10"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[10] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_11":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_11"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[11] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_12":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_12"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[12] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_13":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_13"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[13] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_14":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_14"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[14] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_15":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_15"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[15] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_16":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_16"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[16] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_17":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_17"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[17] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_18":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_18"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[18] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_19":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_19"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[19] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_20":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_20"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[20] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_21":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_21"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[21] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_22":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_22"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[22] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_23":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_23"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[23] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_24":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_24"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[24] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_25":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_25"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[25] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_26":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_26"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[26] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_27":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_27"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[27] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_28":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_28"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[28] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_29":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_29"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[29] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                case "Install_30":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_30"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[30] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                // Install_31 writes index 31, the last installed slot, so
                                // cameraIsInstalled needs at least 32 entries when this column is
                                // present.
                                case "Install_31":
                                    installed = db.Tables["CameraNameList"].Rows[idx]["Install_31"].ToString();
                                    cameraNameList[idx].cameraIsInstalled[31] = (Convert.ToInt32(installed) == 0) ? true : false;
                                    break;
                                // Active flags use the direct sense, unlike the Install flags:
                                // only a value of 1 stores true, and every other integer, such as
                                // 0 or 2, stores false. An empty cell throws FormatException here
                                // too.
                                case "Active_0":
                                    // active, like installed, is declared once in this case and
                                    // reused by every following Active case.
                                    string active = db.Tables["CameraNameList"].Rows[idx]["Active_0"].ToString();
                                    // A camera can thus be installed (Install 0) and inactive
                                    // (Active 0) at the same time. The two arrays are filled from
                                    // separate columns and never cross-checked.
                                    cameraNameList[idx].cameraIsActive[0] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_1":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_1"].ToString();
                                    cameraNameList[idx].cameraIsActive[1] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_2":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_2"].ToString();
                                    cameraNameList[idx].cameraIsActive[2] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_3":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_3"].ToString();
                                    cameraNameList[idx].cameraIsActive[3] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_4":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_4"].ToString();
                                    cameraNameList[idx].cameraIsActive[4] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_5":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_5"].ToString();
                                    cameraNameList[idx].cameraIsActive[5] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_6":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_6"].ToString();
                                    cameraNameList[idx].cameraIsActive[6] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_7":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_7"].ToString();
                                    cameraNameList[idx].cameraIsActive[7] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_8":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_8"].ToString();
                                    cameraNameList[idx].cameraIsActive[8] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_9":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_9"].ToString();
                                    cameraNameList[idx].cameraIsActive[9] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_10":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_10"].ToString();
                                    cameraNameList[idx].cameraIsActive[10] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_11":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_11"].ToString();
                                    cameraNameList[idx].cameraIsActive[11] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_12":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_12"].ToString();
                                    cameraNameList[idx].cameraIsActive[12] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_13":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_13"].ToString();
                                    cameraNameList[idx].cameraIsActive[13] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_14":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_14"].ToString();
                                    cameraNameList[idx].cameraIsActive[14] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_15":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_15"].ToString();
                                    cameraNameList[idx].cameraIsActive[15] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                // The Active cases from 16 on follow the same pattern and write
                                // only their own slot of cameraIsActive.
                                case "Active_16":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_16"].ToString();
                                    cameraNameList[idx].cameraIsActive[16] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_17":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_17"].ToString();
                                    cameraNameList[idx].cameraIsActive[17] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_18":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_18"].ToString();
                                    cameraNameList[idx].cameraIsActive[18] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_19":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_19"].ToString();
                                    cameraNameList[idx].cameraIsActive[19] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_20":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_20"].ToString();
                                    cameraNameList[idx].cameraIsActive[20] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_21":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_21"].ToString();
                                    cameraNameList[idx].cameraIsActive[21] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_22":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_22"].ToString();
                                    cameraNameList[idx].cameraIsActive[22] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_23":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_23"].ToString();
                                    cameraNameList[idx].cameraIsActive[23] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_24":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_24"].ToString();
                                    cameraNameList[idx].cameraIsActive[24] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_25":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_25"].ToString();
                                    cameraNameList[idx].cameraIsActive[25] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_26":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_26"].ToString();
                                    cameraNameList[idx].cameraIsActive[26] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_27":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_27"].ToString();
                                    cameraNameList[idx].cameraIsActive[27] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_28":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_28"].ToString();
                                    cameraNameList[idx].cameraIsActive[28] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_29":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_29"].ToString();
                                    cameraNameList[idx].cameraIsActive[29] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                case "Active_30":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_30"].ToString();
                                    cameraNameList[idx].cameraIsActive[30] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                                // Last active flag, index 31. This is the same upper bound as the
                                // name and installed columns, so all three per-camera arrays are
                                // filled over indexes 0 to 31 at most.
                                case "Active_31":
                                    active = db.Tables["CameraNameList"].Rows[idx]["Active_31"].ToString();
                                    cameraNameList[idx].cameraIsActive[31] = (Convert.ToInt32(active) == 1) ? true : false;
                                    break;
                            }
                        }
                        //**Set cameraIsAccessable**
                        if (siteCamIndex != null)
                        {
                            // Accessibility is set only after the whole row is copied, because it
                            // needs the trimmed siteID from the Site_ID case. A site with no
                            // access rows skips this block and leaves every accessible flag as it
                            // started.
                            if (siteCamIndex.ContainsKey(cameraNameList[idx].siteID))
                            {
                                // The list holds every Cam_ID gathered for this site across the
                                // entire access table, not just the rows next to this one.
                                List<int> cams = siteCamIndex[cameraNameList[idx].siteID];
                                if (cams.Count > 0)
                                {
                                    // Every slot of cameraIsAccessable is visited, and a slot is
                                    // set true when its index equals one of the site's Cam_ID
                                    // values, so Cam_ID is read as a zero-based camera index. For
                                    // S01 with [3, 7], slots 3 and 7 become true. A Cam_ID outside
                                    // the array, such as 40 or -1, matches no slot and is dropped.
                                    // Unmatched slots are never reset to false.
                                    for (int i = 0; i < cameraNameList[idx].cameraIsAccessable.Length; i++)
                                    {
                                        // List.Contains is a linear search, so each row costs the
                                        // array length times the site's access count. For example,
                                        // 32 slots and 4 access entries make 128 comparisons.
                                        if (cams.Contains(i))
                                            cameraNameList[idx].cameraIsAccessable[i] = true;
                                    }
                                }
                            }
                        }
                    }
                    // With rows present and a subscriber attached, the filled array is delivered
                    // and the method returns here, so the null delivery below is skipped.
                    if (OnCameraNameListReceivedEvent != null)
                    {
                        // The array is handed over as built, one entry per name row in table
                        // order, and the method keeps no reference to it afterward.
                        OnCameraNameListReceivedEvent(this, cameraNameList);
                        return;
                    }
                }
            }
            // Reached when the set has no tables, when the name table has no rows, or when no
            // subscriber was attached at the check above. Subscribers must therefore accept a null
            // list.
            if (OnCameraNameListReceivedEvent != null)
            {
                // Null, not an empty array, is what tells a subscriber that no camera names were
                // converted.
                OnCameraNameListReceivedEvent(this, null);
            }
        }
    }
}
