/*
 * Handles site-map, camera-list, system-settings and host-status requests for RequestProcessor.
 * Each handler turns an ArrayList of CmsMsg.Parameter entries into SQL through m_sqlBuilder and
 * runs it on the shared m_sqlConn. Site-map file handlers pad the map ID to eight digits and use
 * it as a subfolder of StorePath plus "Sitemap". Before creating a directory or copying a file,
 * IsPathUnderFolder checks that the built path stays below that folder. Request handlers pass
 * exceptions to ThrowException with the request, while the status getters log through DebugLog and
 * return a fallback value.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Collections;
using System.IO;
using System.Diagnostics;
using GarraRex;
using GarraRex.Objects;
using GarraRex.DebugTools;

namespace IC
{
    public partial class RequestProcessor
    {
        /// <summary>
        /// Copies the picture named in the request into the map's folder, saved under the data file
        /// name. Only the file system is touched; no database row is updated. If pictureFileName is
        /// empty, the preview file name is used instead. If both are empty, nothing is copied and
        /// no error is set.
        /// </summary>
        public void updateSiteMapCustomImages(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet();

            try
            {
                bool isSucceed = false;

                SiteMapObj siteMap = new SiteMapObj();
                siteMap.readCmsMsg(parameters);

                if (siteMap.pictureFileName.Equals(string.Empty) && !siteMap.previewFileName.Equals(string.Empty))
                {
                    siteMap.pictureFileName = siteMap.previewFileName;
                }

                String dataFileName = siteMap.dataFileName;
                String[] dataFileNameParts = siteMap.pictureFileName.Split('_');

                if (!siteMap.pictureFileName.Equals(string.Empty))
                {                   
                    // Left-pads mapID with zeros to eight characters, so "42" becomes "00000042".
                    // The length is read once before the loop, so an ID of eight or more
                    // characters gives a zero or negative count and stays as it is.
                    int siteMapLength = siteMap.mapID.Length;
                    for (int i = 0; i < (8 - siteMapLength); i++)
                    {
                        siteMap.mapID = "0" + siteMap.mapID;
                    }

                    // A source file that does not exist skips the folder work, leaving isSucceed
                    // false so the error text is set below.
                    if (File.Exists(siteMap.pictureFileName) && !siteMap.pictureFileName.Equals(string.Empty))
                    {
                        string siteMapPath = StorePath + "Sitemap" + Path.DirectorySeparatorChar + siteMap.mapID + Path.DirectorySeparatorChar;
                        // Both the map folder and the target file must resolve strictly below the
                        // Sitemap folder. A mapID or dataFileName whose ".." segments climb out
                        // makes isValidPath false, so no directory is created and nothing is
                        // copied.
                        bool isValidPath = IsPathUnderFolder(siteMapPath, StorePath + "Sitemap")
                            && IsPathUnderFolder(siteMapPath + dataFileName, siteMapPath);
                        if (isValidPath && !Directory.Exists(siteMapPath))
                        {
                            Directory.CreateDirectory(siteMapPath);
                        }
                        // Checked again after creation, so success only counts when the folder
                        // really exists on disk.
                        if (isValidPath && Directory.Exists(siteMapPath))
                        {
                            isSucceed = true;

                            // When the source already is the target path, the copy is skipped,
                            // because deleting the target first would remove the source itself.
                            if (siteMap.pictureFileName != siteMapPath + dataFileName)
                            {
                                if (File.Exists(siteMapPath + dataFileName))
                                {
                                    // File.Copy without the overwrite flag throws if the target
                                    // exists, so any existing target is deleted first.
                                    File.Delete(siteMapPath + dataFileName);
                                }
                                File.Copy(siteMap.pictureFileName, siteMapPath + dataFileName);
                            }
                        }
                    }

                    // Reached when the source is missing, the path check failed or the folder
                    // could not be made. The failure is reported by writing the code into
                    // req.error.error_msg, not by throwing.
                    if (!isSucceed)
                    {
                        req.error.error_msg = (-16).ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception from reading the parameters or from file I/O is handed to
                // ThrowException together with the request.
                ThrowException(ex, req);
            }
        }

        /// <summary>
        /// Stores an uploaded data file as "datafile" in the map's folder, then updates the SiteMap
        /// row through updateCommand, with SiteMap_ID as the key column. After a successful copy,
        /// the parameters are rebuilt from siteMap so the row records the fixed name "datafile"
        /// instead of the source path. With an empty dataFileName, no file work is done and the
        /// update runs with the parameters as given.
        /// </summary>
        public void updateSiteMapDataFile(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet();

            try
            {
                bool isSucceed = false;

                SiteMapObj siteMap = new SiteMapObj();
                siteMap.readCmsMsg(parameters);

                if (!siteMap.dataFileName.Equals(string.Empty))
                {
                    String dataFileName = siteMap.dataFileName;
                    String[] dataFileNameParts = siteMap.dataFileName.Split('_');

                    int siteMapLength = siteMap.mapID.Length;
                    for (short i = 0; i < (8 - siteMapLength); i++)
                    {
                        siteMap.mapID = "0" + siteMap.mapID;
                    }

                    // A data file name that does not exist on disk skips both the copy and the
                    // database update, and the error text is set below.
                    if (File.Exists(siteMap.dataFileName) && !siteMap.dataFileName.Equals(string.Empty))
                    {
                        string siteMapPath = StorePath + "Sitemap" + Path.DirectorySeparatorChar + siteMap.mapID + Path.DirectorySeparatorChar;
                        // Only the folder is checked here, because the target name is the fixed
                        // "datafile".
                        bool isValidPath = IsPathUnderFolder(siteMapPath, StorePath + "Sitemap");
                        if (isValidPath && !Directory.Exists(siteMapPath))
                        {
                            Directory.CreateDirectory(siteMapPath);
                        }
                        if (isValidPath && Directory.Exists(siteMapPath))
                        {
                            isSucceed = true;
                            
                            if (File.Exists(siteMapPath + "datafile"))
                            {
                                File.Delete(siteMapPath + "datafile");
                            }
                            File.Copy(siteMap.dataFileName, siteMapPath + "datafile");
                        }

                        // These two lines also run when the path check failed. In that case
                        // isSucceed stays false, so the rebuilt parameters are never sent to the
                        // database.
                        siteMap.dataFileName = "datafile";
                        parameters = siteMap.convertToCmsMsgParameters();
                    }

                    // The row is only updated after a successful copy. A missing source or a
                    // rejected path leaves the row unchanged and sets the error text instead.
                    if (isSucceed)
                    {
                        string cmdStr = m_sqlBuilder.updateCommand("SiteMap", "SiteMap_ID", parameters);
                        SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn);

                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        req.error.error_msg = (-16).ToString();
                    }
                }
                else
                {
                    // With no data file name, the request is a plain field update and this branch
                    // never sets an error.
                    string cmdStr = m_sqlBuilder.updateCommand("SiteMap", "SiteMap_ID", parameters);
                    SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn);

                    cmd.ExecuteNonQuery();

                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        /// <summary>
        /// Inserts a SiteMap row with Deleted forced to 0. It then reads the SiteMap table back and
        /// returns it, so the caller can find the new row in the result. If the insert or the read
        /// fails, the empty DataSet is returned after ThrowException.
        /// </summary>
        public DataSet addSiteMap(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet();

            try
            {

                CmsMsg.Parameter parameter;

                // Appending changes the caller's list as well, so the Deleted flag becomes one of
                // the inserted columns.
                parameter = new CmsMsg.Parameter("Deleted", "0");
                parameters.Add(parameter);

                string cmdStr = m_sqlBuilder.insertCommand("SiteMap", parameters);
                SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn);
                cmd.ExecuteNonQuery();
                // An empty filter list is passed, so the read-back is not limited to the inserted
                // row.
                cmdStr = m_sqlBuilder.getCommand("SiteMap", new ArrayList(), "SiteMap_ID");
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmdStr, m_sqlConn))
                {
                    // Mapping "Table" names the filled table SiteMap, so callers can look it up by
                    // that name.
                    da.TableMappings.Add("Table", "SiteMap");
                    da.Fill(ds);
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
            return ds;
        }

        /// <summary>
        /// Returns the SiteMap rows that getCommand selects from the request parameters, with
        /// Deleted set to 0 added to them. This pairs with DeleteSiteMap, which sets Deleted to 1.
        /// The result is one SiteMap table inside a DataSet named CMSDATASET, and it stays empty if
        /// the query fails.
        /// </summary>
        public DataSet getSiteMap(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet("CMSDATASET");

            try
            {
                CmsMsg.Parameter parameter;

                parameter = new CmsMsg.Parameter("Deleted", "0");
                parameters.Add(parameter);

                string cmdStr = m_sqlBuilder.getCommand("SiteMap", parameters);
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmdStr, m_sqlConn))
                {
                    da.TableMappings.Add("Table", "SiteMap");
                    da.Fill(ds);
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
            return ds;
        }

        /// <summary>
        /// Updates SiteMap fields through updateCommand with SiteMap_ID as the key column; no files
        /// are touched.
        /// </summary>
        public void UpdateSiteMapInfo(ArrayList parameters, CmsMsg req)
        {
            try
            {
                string cmdStr = m_sqlBuilder.updateCommand("SiteMap", "SiteMap_ID", parameters);
                SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn);

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        /// <summary>
        /// Soft-deletes a map by updating its Deleted column to 1 instead of removing the row. The
        /// map's folder and files under StorePath are left in place.
        /// </summary>
        public void DeleteSiteMap(ArrayList parameters, CmsMsg req)
        {
            try
            {
                // Set Deleted state to True
                CmsMsg.Parameter parameter;

                parameter = new CmsMsg.Parameter("Deleted", "1");
                parameters.Add(parameter);
                
                string cmdStr = m_sqlBuilder.updateCommand("SiteMap", "SiteMap_ID", parameters);
                SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn);

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }
        /// <summary>
        /// Looks up the site map matching the parameters and returns its fields as parameters.
        /// isBitmap chooses whether the picture or the preview file name is filled in. A stored
        /// name containing a backslash is rebased onto the map's folder by keeping only its file
        /// name. With no matching row, the empty list is returned.
        /// </summary>
        public ArrayList getSiteMapImage(ArrayList parameters, CmsMsg req, int nm_id, bool isBitmap)
        {
            ArrayList siteMapParamList = new ArrayList();
            DataSet ds = new DataSet();
            string fullPath = string.Empty;

            try
            {
                SiteMapObj siteMap = new SiteMapObj();
                siteMap.readCmsMsg(parameters);

                string cmdStr = m_sqlBuilder.getCommand("SiteMap", parameters);

                SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn);
                cmd.ExecuteNonQuery();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmdStr, m_sqlConn))
                {
                    da.TableMappings.Add("Table", "SiteMap");
                    da.Fill(ds);
                }

                // Only the first matching row is used.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];

                    // The folder is derived from the ID in the stored row, not from the request,
                    // before padding to eight digits.
                    siteMap.mapID = dr["SiteMap_ID"].ToString();

                    string fileName = string.Empty;

                    int siteMapLength = siteMap.mapID.Length;
                    for (short i = 0; i < (8 - siteMapLength); i++)
                    {
                        siteMap.mapID = "0" + siteMap.mapID;
                    }


                    String siteMapPath = StorePath + "Sitemap" + Path.DirectorySeparatorChar + siteMap.mapID + Path.DirectorySeparatorChar;
                    if (isBitmap)
                    {
                        siteMap.pictureFileName = dr["PictureFileName"].ToString();
                        // For example, "C:\old\map.bmp" becomes the Sitemap folder for 00000042
                        // plus "map.bmp". A name without a backslash, such as "map.bmp", is
                        // returned unchanged.
                        if (siteMap.pictureFileName.IndexOf('\\') >= 0)
                        {
                            siteMap.pictureFileName = siteMapPath + Path.GetFileName(siteMap.pictureFileName);
                        }
                        fileName = siteMap.pictureFileName;
                    }
                    else
                    {
                        siteMap.previewFileName = dr["PreviewFileName"].ToString();
                        if (siteMap.previewFileName.IndexOf('\\') >= 0)
                        {
                            siteMap.previewFileName = siteMapPath + Path.GetFileName(siteMap.previewFileName);
                            
                        }
                        fileName = siteMap.previewFileName;
                    }
                    // The returned parameters carry every field of siteMap, including the file
                    // name set just above.
                    siteMapParamList = siteMap.convertToCmsMsgParameters();
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
            return siteMapParamList;
        }

        /// <summary>
        /// Performs the same lookup and rebasing as getSiteMapImage, but for the DataFileName
        /// column. There is no row-count check, so an empty result makes Rows[0] throw. That
        /// exception goes to ThrowException, and the still-empty list is returned.
        /// </summary>
        public ArrayList getSiteMapDataFile(ArrayList parameters, CmsMsg req, int nm_id)
        {
            ArrayList siteMapParamList = new ArrayList();
            DataSet ds = new DataSet();
            string fullPath = string.Empty;

            try
            {
                SiteMapObj siteMap = new SiteMapObj();
                siteMap.readCmsMsg(parameters);

                string cmdStr = m_sqlBuilder.getCommand("SiteMap", parameters);

                SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn);
                cmd.ExecuteNonQuery();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmdStr, m_sqlConn))
                {
                    da.TableMappings.Add("Table", "SiteMap");
                    da.Fill(ds);
                }
                
                DataRow dr = ds.Tables[0].Rows[0];

                siteMap.mapID = dr["SiteMap_ID"].ToString();

                int siteMapLength = siteMap.mapID.Length;
                for (short i = 0; i < (8 - siteMapLength); i++)
                {
                    siteMap.mapID = "0" + siteMap.mapID;
                }

                String siteMapPath = StorePath + "Sitemap" + Path.DirectorySeparatorChar + siteMap.mapID + Path.DirectorySeparatorChar;

                siteMap.dataFileName = dr["DataFileName"].ToString();
                // The name is rebased only when it contains a backslash; a bare name such as
                // "datafile" is returned as stored.
                if (siteMap.dataFileName.IndexOf('\\') >= 0)
                {                    
                    siteMap.dataFileName = siteMapPath + Path.GetFileName(siteMap.dataFileName);                        
                }

                siteMapParamList = siteMap.convertToCmsMsgParameters();
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }            
            return siteMapParamList;
        }

        /// <summary>
        /// Pads the requested map ID and makes sure its folder exists under the Sitemap folder. It
        /// then returns the request's own fields back as parameters, with mapID now padded. No
        /// database query is made here.
        /// </summary>
        public ArrayList getSiteMapCustomImage(ArrayList parameters, CmsMsg req, int nm_id)
        {
            ArrayList siteMapParamList = new ArrayList();
            DataSet ds = new DataSet();
            string fullPath = string.Empty;

            try
            {
                SiteMapObj siteMap = new SiteMapObj();
                siteMap.readCmsMsg(parameters);

                String name = SITE_MAP_CUSTOM_IMAGE_NAME + siteMap.name.ToString();

                int siteMapLength = siteMap.mapID.Length;
                for (short i = 0; i < (8 - siteMapLength); i++)
                {
                    siteMap.mapID = "0" + siteMap.mapID;
                }

                String siteMapPath = StorePath + "Sitemap" + Path.DirectorySeparatorChar + siteMap.mapID + Path.DirectorySeparatorChar;
                // The folder is created only when it lies below the Sitemap folder. A path that
                // fails the check is skipped silently, and the parameters are still returned with
                // no error set.
                if (IsPathUnderFolder(siteMapPath, StorePath + "Sitemap") && !Directory.Exists(siteMapPath))
                {
                    Directory.CreateDirectory(siteMapPath);
                }

                siteMapParamList = siteMap.convertToCmsMsgParameters();
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
            return siteMapParamList;
        }

        /// <summary>
        /// Resolves both paths with Path.GetFullPath so ".." segments are collapsed before
        /// comparing. The path must then start with the folder plus a trailing separator, ignoring
        /// case, and be strictly longer. With folder C:\Store\Sitemap, C:\Store\Sitemap\00000042\
        /// passes, C:\Store\SitemapX\ fails, and C:\Store\Sitemap\ itself fails the length test.
        /// </summary>
        private static bool IsPathUnderFolder(string path, string folder)
        {
            string fullPath = Path.GetFullPath(path);
            string fullFolder = Path.GetFullPath(folder);
            // Adding the separator stops a sibling folder whose name merely begins with the same
            // text from counting as inside.
            if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullFolder += Path.DirectorySeparatorChar;
            }
            return fullPath.Length > fullFolder.Length
                && fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Adds one SiteMapAccess_Ctrl row built from the parameters through insertCommand; no
        /// existing row is changed.
        /// </summary>
        public void UpdateSiteMapAccessTable(ArrayList parameters, CmsMsg req)
        {
            try
            {
                string cmdStr = m_sqlBuilder.insertCommand("SiteMapAccess_Ctrl", parameters);
                SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn);

                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        /// <summary>
        /// Removes the SiteMapAccess_Ctrl rows that deleteCommand selects from the parameters; the
        /// command is disposed after running.
        /// </summary>
        public void DeleteSiteMapAccessTable(ArrayList parameters, CmsMsg req)
        {
            
            try
            {
                
                string cmdStr = m_sqlBuilder.deleteCommand("SiteMapAccess_Ctrl", parameters);

                using (SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn))
                {
                    cmd.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        /// <summary>
        /// Returns the SiteMapAccess_Ctrl rows that getCommand selects from the given parameters,
        /// as a table of that name inside CMSDATASET.
        /// </summary>
        public DataSet GetSiteMapAccessCtrlByGroupID(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet("CMSDATASET");

            try
            {                
                string cmdStr = m_sqlBuilder.getCommand("SiteMapAccess_Ctrl", parameters);

                using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmdStr, m_sqlConn))
                {
                    da.TableMappings.Add("Table", "SiteMapAccess_Ctrl");
                    da.Fill(ds);
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
            return ds;
        }

        /// <summary>
        /// Takes the first Group_ID parameter and fills two tables into one DataSet: CameraNameList
        /// from GetCameraByGroup and CameraAccess_Ctrl from GetCameraAccessRight. If no Group_ID is
        /// sent, the empty string is passed to both builders.
        /// </summary>
        private DataSet getCameraNameList(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet("CMSDATASET");

            try
            {
                string groupId = "";
                for (short i = 0; i < parameters.Count; i++)
                {
                    CmsMsg.Parameter parameter = (CmsMsg.Parameter)parameters[i];
                    if (parameter.name.Equals("Group_ID"))
                    {
                        groupId = parameter.value;
                        break;
                    }
                }

                string cmdStr = m_sqlBuilder.GetCameraByGroup(groupId);

                using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmdStr, m_sqlConn))
                {
                    da.TableMappings.Add("Table", "CameraNameList");
                    da.Fill(ds);
                }

                cmdStr = m_sqlBuilder.GetCameraAccessRight(groupId);

                using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmdStr, m_sqlConn))
                {
                    da.TableMappings.Add("Table", "CameraAccess_Ctrl");
                    da.Fill(ds);
                }               
                
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
            return ds;
        }

        /// <summary>
        /// Inserts a CameraNameList row, then reads the same parameters into a CameraNameList
        /// object. It calls insertDefaultAdminCameraRight once per installed camera, with indexes 0
        /// to installedCam minus 1. For installedCam 4 that is 0, 1, 2 and 3, and zero or less adds
        /// none. The inserted row stays if a later call throws.
        /// </summary>
        public void insertCameraNameList(ArrayList parameters, CmsMsg req)
        {
            try
            {
                string cmdStr = m_sqlBuilder.insertCommand("CameraNameList", parameters);
                // The generated SQL is logged before it runs.
                DebugLog.WriteLineEx(this, "cmd1=" + cmdStr, "insertCameraNameList");

                using (SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn))
                {
                    cmd.ExecuteNonQuery();
                }

                CameraNameList cameraName = new CameraNameList();
                cameraName.readCmsMsg(parameters);

                for (int i = 0; i < cameraName.installedCam; i++)
                {
                    insertDefaultAdminCameraRight(cameraName.siteID, i);
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        /// <summary>
        /// Updates the CameraNameList row through updateCommand with Site_ID as the key column,
        /// building the same command as updateCameraNameList.
        /// </summary>
        public void UpdateCameraActiveList(ArrayList parameters, CmsMsg req)
        {
            try
            {
                string cmdStr = m_sqlBuilder.updateCommand("CameraNameList", "Site_ID", parameters);
                using (SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        public void updateCameraNameList(ArrayList parameters, CmsMsg req)
        {
            try
            {
                string cmdStr = m_sqlBuilder.updateCommand("CameraNameList", "Site_ID", parameters);
                using (SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        /// <summary>
        /// Updates a site's CameraNameList row and keeps CameraAccess_Ctrl in step when
        /// InstalledCam changes. When the count differs from the stored one, rows of every group
        /// other than groupId are deleted for the site. groupId then gains rows for the new camera
        /// indexes or loses those at or above the new count. The CameraNameList row is updated
        /// last, whether or not the count changed.
        /// </summary>
        public void updateCameraNameListWithUserRight(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet("CMSDATASET");

            try
            {

                string groupId = "1";

                string siteID = string.Empty;
                string installCam = string.Empty;

                // If Site_ID or InstalledCam appears more than once, the last value is kept. A
                // missing one leaves an empty string, which Convert.ToInt32 rejects with a
                // FormatException that goes to ThrowException before anything is written.
                for (int i = 0; i < parameters.Count; i++)
                {
                    if (((CmsMsg.Parameter)parameters[i]).name == "Site_ID")
                    {
                        siteID = ((CmsMsg.Parameter)parameters[i]).value;
                    }
                    else if (((CmsMsg.Parameter)parameters[i]).name == "InstalledCam")
                    {
                        installCam = ((CmsMsg.Parameter)parameters[i]).value;
                    }
                }


                string cmdStr = "SELECT InstalledCam FROM CameraNameList WHERE Site_ID = @siteID";

                SqlCeDataAdapter da = new SqlCeDataAdapter(cmdStr, m_sqlConn);
                da.SelectCommand.Parameters.AddWithValue("@siteID", Convert.ToInt32(siteID));
                da.TableMappings.Add("Table", "CameraNameList");
                da.Fill(ds);


                // Reads the stored count before the update. With no row for the site, Rows[0]
                // throws and nothing is changed.
                int originalCpunt = Convert.ToInt32(ds.Tables["CameraNameList"].Rows[0].ItemArray[0].ToString());
                int currentCount = Convert.ToInt32(installCam);


                if (originalCpunt != currentCount)
                {
                    cmdStr = "DELETE FROM CameraAccess_Ctrl WHERE Site_ID = @siteID AND Group_ID !=" + groupId;
                    SqlCeCommand cmda = new SqlCeCommand(cmdStr, m_sqlConn);
                    cmda.Parameters.AddWithValue("@siteID", Convert.ToInt32(siteID));
                    cmda.ExecuteNonQuery();
                    cmda.Dispose();
                    cmda = null;


                    // Growth example: stored 4 and new 6 insert Cam_ID 4 and 5 for groupId,
                    // leaving its rows for 0 to 3 in place.
                    if (currentCount > originalCpunt)
                    {
                        for (int i = originalCpunt; i < currentCount; i++)
                        {
                            ArrayList tempParams = new ArrayList();
                            CmsMsg.Parameter parameter = new CmsMsg.Parameter("Site_ID", siteID);
                            tempParams.Add(parameter);
                            parameter = new CmsMsg.Parameter("Group_ID", groupId);
                            tempParams.Add(parameter);
                            parameter = new CmsMsg.Parameter("Cam_ID", i.ToString());
                            tempParams.Add(parameter);
                            cmdStr = m_sqlBuilder.insertCommand("CameraAccess_Ctrl", tempParams);
                            SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn);
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();
                            cmd = null;
                        }
                    }
                    else
                    {
                        // Shrink example: stored 6 and new 4 delete groupId's rows with Cam_ID
                        // greater than 3, keeping 0 to 3.
                        cmdStr = "DELETE FROM CameraAccess_Ctrl WHERE Site_ID = @siteID AND Group_ID=" + groupId + " AND Cam_ID>" + (currentCount - 1);
                        SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn);
                        cmd.Parameters.AddWithValue("@siteID", Convert.ToInt32(siteID));
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        cmd = null;
                    }
                }

                // When the count is unchanged, this is the only statement that runs, and no access
                // rows are touched.
                cmdStr = m_sqlBuilder.updateCommand("CameraNameList", "Site_ID", parameters);
                using (SqlCeCommand cmd1 = new SqlCeCommand(cmdStr, m_sqlConn))
                {
                    cmd1.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        /// <summary>
        /// Returns the SystemSettings rows that getCommand selects from the parameters, as a table
        /// of that name inside CMSDATASET.
        /// </summary>
        private DataSet getSysSettings(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet("CMSDATASET");

            try
            {
                string cmdStr = m_sqlBuilder.getCommand("SystemSettings", parameters);

                using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmdStr, m_sqlConn))
                {
                    da.TableMappings.Add("Table", "SystemSettings");
                    da.Fill(ds);
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
            return ds;
        }

        /// <summary>
        /// Adds a SystemSettings row built from the parameters through insertCommand.
        /// </summary>
        public void insertSysSettings(ArrayList parameters, CmsMsg req)
        {
            try
            {
              
                string cmdStr = m_sqlBuilder.insertCommand("SystemSettings", parameters);

                using (SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        /// <summary>
        /// Type is passed to updateCommand as the key column, so the setting to change is picked by
        /// its Type value.
        /// </summary>
        public void updateSysSettings(ArrayList parameters, CmsMsg req)
        {
            try
            {
                string cmdStr = m_sqlBuilder.updateCommand("SystemSettings", "Type", parameters);
                using (SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        /// <summary>
        /// Removes the SystemSettings rows that deleteCommand selects from the parameters.
        /// </summary>
        public void deleteSysSettings(ArrayList parameters, CmsMsg req)
        {
            try
            {
                string cmdStr = m_sqlBuilder.deleteCommand("SystemSettings", parameters);
                using (SqlCeCommand cmd = new SqlCeCommand(cmdStr, m_sqlConn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        /// <summary>
        /// Lists every fixed drive as its root plus free space in whole megabytes, for example "C:\
        /// [20480 MB] D:\ [512 MB] " with a trailing space. Removable and network drives are
        /// skipped. Integer division by 1024 twice drops any fraction. Any exception is logged and
        /// replaced by a fixed message.
        /// </summary>
        public string GetHDDFreeSpaceString()
        {
            try
            {
                string strList = "";
                DriveInfo[] allDrives = DriveInfo.GetDrives();
                for (int i = 0; i < allDrives.Length; i++)
                {
                    if (allDrives[i].DriveType == DriveType.Fixed)
                    {
                        strList = strList + allDrives[i].RootDirectory.ToString() + " [" + (allDrives[i].AvailableFreeSpace / 1024 / 1024).ToString() + " MB] ";
                    }
                }
                return strList;

            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return "Error in getting free disk space!";
            }
        }

        /// <summary>
        /// The first NextValue of this rate counter has no earlier sample to compare with, so its
        /// result is discarded. The one-second sleep provides the second sample, which makes the
        /// call block for about a second. The result is total processor time in percent, or 0 if
        /// the counter cannot be read.
        /// </summary>
        public float GetCurrentCPUUsage()
        {
            try
            {
                PerformanceCounter cpuCounter = new System.Diagnostics.PerformanceCounter();
                cpuCounter.CategoryName = "Processor";
                cpuCounter.CounterName = "% Processor Time";
                cpuCounter.InstanceName = "_Total";
                cpuCounter.NextValue();
                System.Threading.Thread.Sleep(1000);
                return cpuCounter.NextValue();
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return 0;
            }
        }

        /// <summary>
        /// Returns the peak working set of the current process in whole megabytes, using integer
        /// division. Any failure is logged and gives 0.
        /// </summary>
        public long GetMaximumMemoryUsageOfThisApplication()
        {
            try
            {
                Process thisProc = Process.GetCurrentProcess();
                if (thisProc != null)
                    return thisProc.PeakWorkingSet64 / 1024 / 1024;
                else
                    return 0;
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return 0;
            }
        }

        /// <summary>
        /// Reads the Memory category's Available MBytes counter once, since it reports an instant
        /// value and needs no earlier sample. Any failure is logged and gives 0.
        /// </summary>
        public float GetFreeMemoryInThisPC()
        {
            try
            {
                PerformanceCounter ramCounter = new PerformanceCounter("Memory", "Available MBytes");
                return ramCounter.NextValue();
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return 0;
            }
        }

        /// <summary>
        /// Returns Environment.OSVersion.VersionString, or "Unknown OS" when it is null or reading
        /// it throws.
        /// </summary>
        public string GetSystemOperatingSystem()
        {
            try
            {
                OperatingSystem operatimgSystem = Environment.OSVersion;
                if (operatimgSystem != null)
                {
                    return operatimgSystem.VersionString;

                }
                else
                {
                    return "Unknown OS";
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return "Unknown OS";
            }

        }

        /// <summary>
        /// Returns the current process's start time in local time. On failure it returns the
        /// current time, so the process appears to have just started.
        /// </summary>
        public DateTime GetISStartUpTime()
        {
            try
            {
                Process thisProc = Process.GetCurrentProcess();
                return thisProc.StartTime;

            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Boot time is the current time minus the System Up Time counter, read in seconds. The
        /// first NextValue is discarded and the second is used. For example, 7200 seconds read at
        /// 10:00 gives 08:00. Any failure returns the current time.
        /// </summary>
        public DateTime GetPCStartUpTime()
        {
            try
            {
                PerformanceCounter upTime = new PerformanceCounter("System", "System Up Time");
                upTime.NextValue();
                TimeSpan uptimeSpan = TimeSpan.FromSeconds(upTime.NextValue());
                DateTime systemBootUpTime = DateTime.Now;
                return systemBootUpTime.AddHours(-uptimeSpan.TotalHours);
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return DateTime.Now;
            }
        }
        /// <summary>
        /// Reads the Version table with no filters and returns the trimmed DBVersion of its first
        /// row. It returns an empty string when the table has no rows or the query throws.
        /// </summary>
        private string GetDatabaseVersion()
        {
            DataSet ds = new DataSet();

            try
            {
                string cmdStr = m_sqlBuilder.getCommand("Version", new ArrayList());
                SqlCeCommand cmdSql = new SqlCeCommand(cmdStr, m_sqlConn);

                SqlCeDataAdapter adapt = new SqlCeDataAdapter(cmdSql);
                using (adapt)
                {
                    adapt.Fill(ds);
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds.Tables[0].Rows[0]["DBVersion"].ToString().Trim();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return string.Empty;
            }


        }

        public double GetDatabaseSize()
        {
            return 0.0;
        }

        public double GetDatabaseSpaceAvailable()
        {
            return 0.0;
        }

        public double GetDatabaseDataSpaceUsage()
        {
            return 0.0;
        }
        public DateTime GetLastBackupDate()
        {
            return DateTime.Now;

        }
        public bool CheckDatabaseTables()
        {
            return true;
        }
    }
}
