/*
 * Carries out data requests against the SQL Server Compact database open in m_sqlConn: alarm
 * images, camera records and their reference image files, several log tables, user rights and
 * bookmarks. Most methods take a list of CmsMsg.Parameter name/value pairs, have m_sqlBuilder turn
 * it into SQL text for one table, and run it. Read methods fill a DataSet named CMSDATASET,
 * mapping the default table to the database table's name. Most methods that take the request pass
 * failures to ThrowException with it, while the log writers that take no request discard failures.
 * Several methods add or rewrite entries in the caller's list before building SQL, so the list is
 * changed once the call returns.
 */
using System;
using System.IO;

using System.Data.SqlServerCe;
using System.Data;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Threading;
using System.Drawing.Imaging;

using GarraRex;
using GarraRex.Objects;
using GarraRex.DebugTools;
using System.Collections;

using System.Windows.Forms;
using System.Diagnostics;




namespace IC
{
    public partial class RequestProcessor
    {
        /// <summary>
        /// Returns one page of a site's alarm images, newest first, with count set to the number of
        /// rows the site has in total, not the number on the page.
        /// </summary>
        public DataSet getAlarmImage(ArrayList parameters, CmsMsg req, out int count)
        {
            count = 0;
            // Without a PageNum parameter the first page is returned.
            short page = 1;
            DataSet ds = new DataSet("CMSDATASET");
            try
            {
                // A request without a Site_ID parameter leaves @SiteID unset, so the query fails
                // and the error goes to ThrowException.
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM AlarmImage WHERE Site_ID = @SiteID ORDER BY [DateTime] DESC", m_sqlConn);

                foreach (CmsMsg.Parameter p in parameters)
                {
                    switch (p.name)
                    {
                        case "Site_ID":
                            cmd.Parameters.AddWithValue("@SiteID", Convert.ToInt32(p.value));
                            break;

                        case "PageNum":
                            page = Convert.ToInt16(p.value);
                            break;

                        default:
                            break;
                    }
                }

                SqlCeDataAdapter adap;
                using (adap = new SqlCeDataAdapter(cmd))
                {
                    adap.TableMappings.Add("Table", "AlarmImage");
                    // Fill returns the number of rows it added. This is the site's full total,
                    // taken before any paging.
                    count = adap.Fill(ds);
                }

                // SQL Server Compact has no stored procedures: all of the site's images are read,
                // counted, and those outside the page asked for are left out.
                DataTable images = ds.Tables["AlarmImage"];
                // Delete on a freshly filled row only marks it Deleted and leaves it in Rows, so
                // the index i keeps pointing at the same position and no row is skipped. With a
                // page size of 20, for example, page 2 keeps rows 20 to 39 and marks every other
                // row.
                for (int i = 0; i < images.Rows.Count; i++)
                {
                    if (i < (page - 1) * ALARM_IMAGE_PAGE_SIZE || i >= page * ALARM_IMAGE_PAGE_SIZE)
                    {
                        images.Rows[i].Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
            return ds;
        }

        #region AlarmImage
        public void insertAlarmImage(ArrayList parameters, CmsMsg req)
        {
            try
            {
                String command;

                // m_sqlBuilder turns the name/value pairs into an INSERT into AlarmImage. The
                // pairs are written as given, with nothing added.
                command = m_sqlBuilder.insertCommand("AlarmImage", parameters);
                SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }
        public void updateAlarmImage(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet();
            try
            {
                // The UPDATE is keyed on the Image_ID entry of the parameters. The other entries
                // become the columns to set.
                String command = m_sqlBuilder.updateCommand("AlarmImage", "Image_ID", parameters);
                SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn);                
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        public void deleteAlarmImage(ArrayList parameters, CmsMsg req)
        {
            try
            {
                String command = m_sqlBuilder.deleteCommand("AlarmImage", parameters);
                SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        /// <summary>
        /// Has the AsyncCallback shape. If the async state is not a SqlCeCommand, the cast fails
        /// and the exception is only written to the debug log.
        /// </summary>
        private void doUpdate(IAsyncResult result)
        {
            try
            {
                SqlCeCommand command = (SqlCeCommand)result.AsyncState;
            }
            catch (Exception e)
            {
                DebugLog.WriteExceptionLine(this, e);
            }
        }

        #endregion

        #region CameraImage
        /// <summary>
        /// Reads the Camera rows that match the given parameters, as filtered by
        /// m_sqlBuilder.getCommand.
        /// </summary>
        private DataSet getCamera(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet("CMSDATASET");
            try
            {
                string command = m_sqlBuilder.getCommand("Camera", parameters);
                using (SqlCeDataAdapter adap = new SqlCeDataAdapter(command, m_sqlConn))
                {
                    adap.TableMappings.Add("Table", "Camera");
                    adap.Fill(ds);
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
            return ds;
        }

        /// <summary>
        /// Upserts a camera by site and channel. If a row already exists, only its file name, name
        /// and file date are updated; otherwise a row is inserted from the request's own
        /// parameters.
        /// </summary>
        public void insertCamera(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet();

            try
            {
                bool Exist = false;
                CameraObj cam = new CameraObj();
                cam.readParameters(parameters);

                // Pads a short site ID to eight digits, for example "123" becomes "00000123". A
                // non-numeric ID makes Convert.ToUInt32 throw, and the error goes to
                // ThrowException.
                if (cam.SiteID.Length < 8)
                {
                    cam.SiteID = String.Format("{0:D8}", Convert.ToUInt32(cam.SiteID));
                }

                string command = "SELECT * from Camera WHERE Site_ID = @SiteID AND Channel = @Channel";
                SqlCeCommand selectCmd = new SqlCeCommand(command, m_sqlConn);
                // The site ID is bound as a number, so the padding does not change the match:
                // "00000123" and "123" both bind as 123.
                selectCmd.Parameters.AddWithValue("@SiteID", Convert.ToInt64(cam.SiteID));
                selectCmd.Parameters.AddWithValue("@Channel", cam.ChannelID);

                SqlCeDataAdapter adap = new SqlCeDataAdapter(selectCmd);
                adap.TableMappings.Add("Table", "Camera");
                adap.Fill(ds);

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    Exist = true;
                    command = "Update Camera SET FileName= @FileName,Name=@Name,FileLastUpdatedDate=@FileLastUpdatedDate WHERE Site_ID = @SiteID AND Channel = @Channel";
                    SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn);
                    // Null names are stored as empty strings. The date is written in yyyyMMdd
                    // HH:mm:ss form using m_cultureInfo.
                    cmd.Parameters.AddWithValue("@FileName", cam.FileName ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Name", cam.Name ?? string.Empty);
                    cmd.Parameters.AddWithValue("@FileLastUpdatedDate", cam.FileLastUpdatedDate.ToString("yyyyMMdd HH:mm:ss", m_cultureInfo));
                    cmd.Parameters.AddWithValue("@SiteID", Convert.ToInt64(cam.SiteID));
                    cmd.Parameters.AddWithValue("@Channel", cam.ChannelID);
                    cmd.ExecuteNonQuery();
                }

                if (Exist == false)
                {
                    // The INSERT is built from the caller's parameter list, not from the padded
                    // values in cam.
                    command = m_sqlBuilder.insertCommand("Camera", parameters);
                    SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        //Amend the filename to ImageID.
        public ArrayList UpdateCameraImage(ArrayList parameters, CmsMsg req)
        {
            try
            {
                CameraObj cam = new CameraObj();
                SqlCeCommand cmd = new SqlCeCommand();

                cam.readParameters(parameters);

                // File.Exists returns false for null, so Equals is reached only for a non-null
                // name. A missing source file leaves the parameters as they were.
                if ((System.IO.File.Exists(cam.FileName)) && (!cam.FileName.Equals(string.Empty)))
                {
                    // Builds the target folder path as common documents + Camera + site ID,
                    // followed by a separator.
                    string cameraRoot = EnvironmentManager.GetCommonDocumentsPath() + "Camera" + System.IO.Path.DirectorySeparatorChar;
                    string pathToMove = cameraRoot + cam.SiteID + System.IO.Path.DirectorySeparatorChar;

                    // If the site ID would put the target outside the camera root, nothing is
                    // copied and the original parameters are returned.
                    if (!IsPathUnderFolder(pathToMove, cameraRoot))
                    {
                        return parameters;
                    }

                    if (!System.IO.Directory.Exists(pathToMove))
                    {
                        System.IO.Directory.CreateDirectory(pathToMove);
                    }

                    // File.Copy will not overwrite by default, so any earlier RefImage is deleted
                    // first.
                    if (System.IO.File.Exists(pathToMove + "RefImage"))
                    {
                        System.IO.File.Delete(pathToMove + "RefImage");
                    }

                    System.IO.File.Copy(cam.FileName, pathToMove + "RefImage");

                    cam.FileName = "RefImage";

                    // On success the returned parameters come from cam, with FileName replaced by
                    // the fixed name RefImage. Any exception returns the caller's list unchanged.
                    return cam.convertToCmsMsgParameters();
                }               
                
            }
            catch
            {
                return parameters;
            }
            return parameters;
        }

        /// <summary>
        /// Updates a Camera row keyed on Image_ID. When a new image file is given, the file is
        /// copied into the camera's folder as RefImage, and the row is only updated if that copy
        /// was made.
        /// </summary>
        public void updateCamera(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet();
            try
            {
                bool existed = false;

                CameraObj cam = new CameraObj();
                cam.readParameters(parameters);

                // A null FileName throws here, and the error goes to ThrowException.
                if (!cam.FileName.Equals(string.Empty))
                {//Updating the image only

                    ArrayList tp = new ArrayList();
                    // Looks up the camera by Image_ID alone to learn its site and channel, which
                    // the image folder path needs.
                    tp.Add(new CmsMsg.Parameter("Image_ID", cam.ImageID));

                    string command = m_sqlBuilder.getCommand("Camera", tp);

                    SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn);
                    cmd.ExecuteNonQuery();

                    using (SqlCeDataAdapter adap = new SqlCeDataAdapter(command, m_sqlConn))
                    {
                        adap.TableMappings.Add("Table", "Camera");
                        adap.Fill(ds);
                    }

                    // Takes the first matching row. If Image_ID matches nothing, the index throws
                    // and the request fails through ThrowException.
                    DataRow dr = ds.Tables[0].Rows[0];
                    cam.SiteID = dr["Site_ID"].ToString();
                    cam.ChannelID = Convert.ToInt16(dr["Channel"].ToString());
                    int length = cam.SiteID.Length;

                    // Left-pads the site ID with zeros to eight characters, for example "45"
                    // becomes "00000045". IDs that are already eight characters or longer are left
                    // as they are.
                    for (Int16 i = 0; i < 8 - length; i++)
                    {
                        cam.SiteID = "0" + cam.SiteID;
                    }

                    if ((System.IO.File.Exists(cam.FileName)) && (!cam.FileName.Equals(string.Empty)))
                    {
                        // The folder is StorePath/Camera/<site>/<channel>/. Unlike in
                        // UpdateCameraImage, it is not created here and must already exist.
                        string pathToMove = StorePath + "Camera" + System.IO.Path.DirectorySeparatorChar + cam.SiteID + System.IO.Path.DirectorySeparatorChar + cam.ChannelID + System.IO.Path.DirectorySeparatorChar;


                        if (System.IO.Directory.Exists(pathToMove))
                        {
                            existed = true;
                            if (System.IO.File.Exists(pathToMove + "RefImage"))
                            {
                                System.IO.File.Delete(pathToMove + "RefImage");
                            }

                            System.IO.File.Copy(cam.FileName, pathToMove + "RefImage");

                            cam.FileName = "RefImage";

                            // Assigns RefImage to the first parameter named FileName and stops
                            // searching. The UPDATE below is then built from this list.
                            for (int i = 0; i < parameters.Count; i++)
                            {
                                CmsMsg.Parameter pm = (CmsMsg.Parameter)parameters[i];

                                if (pm.name == "FileName")
                                {
                                    pm.value = cam.FileName;
                                    break;
                                }
                            }
                        }
                    }

                    // existed is true only when both the source file and the channel folder exist.
                    // Otherwise no row is written and the request's error message is set to "-16".
                    if (existed)
                    {
                        string command1 = m_sqlBuilder.updateCommand("Camera", "Image_ID", parameters);
                        SqlCeCommand cmd1 = new SqlCeCommand(command1, m_sqlConn);
                        cmd1.ExecuteNonQuery();
                    }
                    else
                    {
                        req.error.error_msg = "-16";
                    }
                }
                else
                {
                     //There are no image update.
                    string command = m_sqlBuilder.updateCommand("Camera", "Image_ID", parameters);
                    // With an empty FileName, the other columns are updated directly and no file
                    // is touched.
                    SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        public void deleteCamera(ArrayList parameters, CmsMsg req)
        {
            try
            {
                string command = m_sqlBuilder.deleteCommand("Camera", parameters);
                SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        /// <summary>
        /// Returns the first matching camera's site ID, file name and channel as a parameter list.
        /// The nm_id argument is not read.
        /// </summary>
        public ArrayList getCameraImage(ArrayList parameters, CmsMsg req, int nm_id)
        {
            ArrayList Cams = new ArrayList();
            DataSet ds = new DataSet();
            try
            {
                CameraObj cam = new CameraObj();
                cam.readParameters(parameters);


                string command = m_sqlBuilder.getCommand("Camera", parameters);

                using (SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn))
                {
                    cmd.ExecuteNonQuery();
                }

                using (SqlCeDataAdapter adap = new SqlCeDataAdapter(command, m_sqlConn))
                {
                    adap.TableMappings.Add("Table", "Camera");
                    adap.Fill(ds);
                }

                // If no row matches, this index throws and the error goes to ThrowException.
                DataRow dr = ds.Tables[0].Rows[0];
                cam.SiteID = dr["Site_ID"].ToString();
                cam.FileName = dr["FileName"].ToString();
                cam.ChannelID = Convert.ToInt16(dr["Channel"].ToString());

                return cam.convertToCmsMsgParameters();
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }

            // Reached only after an exception was passed to ThrowException. In that case an empty
            // list is returned.
            return Cams;
        }
        #endregion

        #region errorLog
        /// <summary>
        /// Writes an ErrorLog row stamped with this machine's current time. The caller's list gains
        /// a CenterDateTime entry, so passing the same list twice would carry two of them.
        /// </summary>
        public void insertErrorLog(ArrayList parameters, CmsMsg req)
        {
            // Keeps only the part of User_ID before the first underscore, for example "12_abc"
            // becomes "12". This runs outside the try, so a failure here reaches the caller rather
            // than ThrowException.
            for (Int16 count = 0; count < parameters.Count; count++)
            {
                CmsMsg.Parameter temp = (CmsMsg.Parameter)parameters[count];
                if (temp.name.Equals("User_ID"))
                {
                    temp.value = temp.value.Split('_')[0];
                }
            }

            // The timestamp uses m_formatStr and m_cultureInfo, as the other log writers do.
            CmsMsg.Parameter CenterDTime = new CmsMsg.Parameter("CenterDateTime", DateTime.Now.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(CenterDTime);

            try
            {
                string command;

                command = m_sqlBuilder.insertCommand("ErrorLog", parameters);
                using (SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
            finally
            {
                // Every call pauses 5 ms after the insert, whether it succeeded or failed.
                Thread.Sleep(5);
            }

        }
        #endregion

        #region eventLog
        /// <summary>
        /// Adds a CenterDateTime entry to the caller's list and inserts an EventLog row. Any
        /// failure is discarded, and the caller is not told.
        /// </summary>
        public void insertEventLog(ArrayList parameters)
        {
            
            try
            {
                CmsMsg.Parameter CenterDTime = new CmsMsg.Parameter("CenterDateTime", DateTime.Now.ToString(m_formatStr, m_cultureInfo));
                parameters.Add(CenterDTime);

                string command;

                command = m_sqlBuilder.insertCommand("EventLog", parameters);
                using (SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
               
            }
            finally
            {
                Thread.Sleep(5);
            }
        }
        #endregion

        #region siteCheckLog
        /// <summary>
        /// Inserts a SiteCheckResult row from the parameters as given, with no timestamp added.
        /// Failures are discarded.
        /// </summary>
        public void insertSiteCheckLog(ArrayList parameters)
        {
            
            try
            {
                string command = m_sqlBuilder.insertCommand("SiteCheckResult", parameters);
                SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn);
                cmd.ExecuteNonQuery();
            }
            catch
            {
                
            }
            finally
            {                
                Thread.Sleep(5);
            }
        }
        #endregion



        /// <summary>
        /// Like insertErrorLog, but writes to User_OpLog, and the User_ID trimming runs inside the
        /// try, so its failures also go to ThrowException.
        /// </summary>
        public void insertUser_OpLog(ArrayList parameters, CmsMsg req)
        {
            
            try
            {
                for (Int16 count = 0; count < parameters.Count; count++)
                {
                    CmsMsg.Parameter temp = (CmsMsg.Parameter)parameters[count];
                    if (temp.name.Equals("User_ID"))
                    {
                        temp.value = temp.value.Split('_')[0];
                    }
                }

                CmsMsg.Parameter CenterDTime = new CmsMsg.Parameter("CenterDateTime", DateTime.Now.ToString(m_formatStr, m_cultureInfo));
                parameters.Add(CenterDTime);

                string command;

                command = m_sqlBuilder.insertCommand("User_OpLog", parameters);
                using (SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
            finally
            {
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Inserts a PeoCountLog row from the parameters as given. Failures are discarded, followed
        /// by the same 5 ms pause.
        /// </summary>
        public void InsertPeopleCountingOperation(ArrayList parameters)
        {
            
            try
            {
                string command;

                command = m_sqlBuilder.insertCommand("PeoCountLog", parameters);
                SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn);
                cmd.ExecuteNonQuery();
            }
            catch 
            {
            }
            finally
            {
                Thread.Sleep(5);
            }
        }

        
        /// <summary>
        /// Turns a UserConnectionObj into a ConnectionLog and inserts it into Conn_OpLog. The
        /// conversions before the try can throw to the caller, but a failed insert is discarded.
        /// </summary>
        public void insertUserConnlog(UserConnectionObj userconnobj)
        {
            
            ConnectionLog userConnLog = new ConnectionLog();
            userConnLog.writerClientID = Convert.ToInt32(userconnobj.clientID);
            userConnLog.centerDateTime = System.DateTime.Now;
            String dtTemp = userconnobj.centerDateTime.ToString();
            // A centerDateTime still at default(DateTime) is found by comparing its text with that
            // of new DateTime().
            if (!dtTemp.Equals(new DateTime().ToString()))
            {
                userConnLog.siteDateTime = userconnobj.centerDateTime;
            }
            // Only the part of the user ID before the first underscore is stored, for example
            // "7_x" becomes 7. A non-numeric prefix throws to the caller.
            Int32 userID = Convert.ToInt32(userconnobj.userID.Split('_')[0]);
            userConnLog.userID = userID;
            // Remarks and site ID are set only when non-empty, so empty strings leave those
            // ConnectionLog fields at their defaults.
            if (!userconnobj.remarks.Equals(""))
            {
                userConnLog.remarks = userconnobj.remarks;
            }
            if (!userconnobj.siteID.Equals(""))
            {
                userConnLog.siteID = Convert.ToInt32(userconnobj.siteID);
            }
            userConnLog.status = (int)userconnobj.state;
            userConnLog.type = (int)userconnobj.type;

            userConnLog.siteDateTime = userconnobj.siteDateTime;

            try
            {
                // Dates are written with m_formatStr through the ConnectionLog's own conversion to
                // parameters.
                string command = m_sqlBuilder.insertCommand("Conn_OpLog", userConnLog.convertToCmsMsgParameters(m_formatStr));
                using (SqlCeCommand cmdForInsert = new SqlCeCommand(command, m_sqlConn))
                {
                    cmdForInsert.ExecuteNonQuery();
                }
            }
            catch
            {
            }
            finally
            {
                Thread.Sleep(5);
            }
        }



        #region advRight
        /// <summary>
        /// Fills RightTable with the rights m_sqlBuilder.getUserRight selects for the first User_ID
        /// parameter. Without one, an empty ID is passed.
        /// </summary>
        private DataSet getRight(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet("CMSDATASET");
            String User_ID = "";
            for (Int16 loop = 0; loop < parameters.Count; loop++)
            {
                CmsMsg.Parameter pa = (CmsMsg.Parameter)parameters[loop];
                if (pa.name.Equals("User_ID"))
                {
                    User_ID = pa.value;
                    break;
                }

            }
            
            try
            {
                string command = m_sqlBuilder.getUserRight(User_ID);

                using (SqlCeDataAdapter adap = new SqlCeDataAdapter(command, m_sqlConn))
                {
                    adap.TableMappings.Add("Table", "RightTable");
                    adap.Fill(ds);
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
            return ds;
        }

        public void insertRight(ArrayList parameters, CmsMsg req)
        {
            try
            {
                String command = m_sqlBuilder.insertCommand("RightTable", parameters);
                SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }
        #endregion

        #region advBookMark
        /// <summary>
        /// Reads BookMark rows that match the parameters, limited to rows whose Deleted column is
        /// 0. The caller's list gains that Deleted entry.
        /// </summary>
        private DataSet getBookMark(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet("CMSDATASET");
            try
            {
                CmsMsg.Parameter tempForDeleted = new CmsMsg.Parameter("Deleted", "0");
                parameters.Add(tempForDeleted);

                string command = m_sqlBuilder.getCommand("BookMark", parameters);

                using (SqlCeDataAdapter adap = new SqlCeDataAdapter(command, m_sqlConn))
                {
                    // A failed fill is only logged, and the DataSet is returned without the
                    // bookmark table. Only a failure while building the command reaches
                    // ThrowException.
                    try
                    {
                        adap.TableMappings.Add("Table", "BookMark");
                        adap.Fill(ds);
                    }
                    catch (Exception e)
                    {
                        DebugLog.WriteExceptionLineEx(this, "ex=" + e.Message, "GetBookmark");
                    }
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
            return ds;
        }

        public void insertBookMark(ArrayList parameters, CmsMsg req)
        {
            try
            {
                // New bookmarks always start with Deleted set to 0, so getBookMark returns them.
                CmsMsg.Parameter tempForDeleted = new CmsMsg.Parameter("Deleted", "0");
                parameters.Add(tempForDeleted);

                String command = m_sqlBuilder.insertCommand("BookMark", parameters);
                SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        public void updateBookMark(ArrayList parameters, CmsMsg req)
        {
            try
            {
                // The UPDATE is keyed on BookMark_ID. The Deleted flag is changed only if the
                // caller passes it.
                String command = m_sqlBuilder.updateCommand("BookMark", "BookMark_ID", parameters);
                SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        /// <summary>
        /// Deletes softly: the row stays and is updated with Deleted set to 1, so getBookMark stops
        /// returning it.
        /// </summary>
        public void DeleteBookMark(ArrayList parameters, CmsMsg req)
        {
            try
            {
                CmsMsg.Parameter tempForDeleted = new CmsMsg.Parameter("Deleted", "1");
                parameters.Add(tempForDeleted);

                String command = m_sqlBuilder.updateCommand("BookMark", "BookMark_ID", parameters);
                SqlCeCommand cmd = new SqlCeCommand(command, m_sqlConn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }
        #endregion

        /// <summary>
        /// Returns 0 when the database file named by the connection already exists, and then adds
        /// nothing. Otherwise it creates the file, runs the table script, then InsertRecord,
        /// returning InsertRecord's non-zero result or 0. Any failure returns -1, with the full
        /// exception text in the request's error message.
        /// </summary>
        public int VerifyDatabaseExists(string connectionString, CmsMsg req)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(connectionString))
                {
                    //if it s a new database --> create db and add tables
                    if (!File.Exists(conn.Database))
                    {
                        using (SqlCeEngine en = new SqlCeEngine(conn.ConnectionString))
                        {
                            en.CreateDatabase();

                            string adddb_file_path = Application.StartupPath;
                            // The script is read from Resources/add table.sql under the
                            // application's startup folder. A missing script fails the call with
                            // -1, after the empty database file has already been created.
                            adddb_file_path += (char)Path.DirectorySeparatorChar + "Resources//add table.sql";

                            StreamReader reader = new StreamReader(adddb_file_path);
                            String statement = reader.ReadToEnd();

                            // Statements are split at every semicolon, so the script must use ';'
                            // only between statements, never inside a literal. Blank pieces, such
                            // as the one after the last semicolon, are skipped.
                            String[] sqlCommands = statement.Split(';');
                            using (SqlCeCommand cmd = new SqlCeCommand())
                            {
                                cmd.Connection = conn;
                                conn.Open();

                                for (int i = 0; i < sqlCommands.Length; i++)
                                {
                                    string query = sqlCommands[i].Trim();
                                    if (!string.IsNullOrEmpty(query))
                                    {
                                        // Each statement is echoed to the console before it runs.
                                        // The statements run in script order, so a table must be
                                        // created before anything that refers to it.
                                        Console.WriteLine(query);
                                        cmd.CommandText = query;
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
                req.error.error_msg = ex.ToString();
                return -1;
            }
            // InsertRecord runs only for a newly created database, on the same connection string,
            // after the creating connection has been disposed.
            int result = InsertRecord(connectionString, req);
            if (result != 0)
            {
                return result;
            }
            return 0;
        }

        private void ShowUpgradeForm()
        {
            // Shows the upgrade form modally, then disposes it and clears the field, so
            // m_formUpgradeDatabase must be assigned again before any further call.
            m_formUpgradeDatabase.ShowDialog();
            m_formUpgradeDatabase.Dispose();
            m_formUpgradeDatabase = null;
        }
    }
}
