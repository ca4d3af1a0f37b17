/*
 * Exports and imports video view trees: export writes a tab-separated node table plus one XML file
 * per video view into a chosen folder, and import reads them back and recreates the nodes through
 * the shared client. Export and Import each start a BackgroundWorker whose DoWork runs the whole
 * job on a worker thread, then RunWorkerCompleted raises the matching finished event carrying the
 * error code cast to short. Every request to the client is answered by a callback, so the worker
 * sets a flag, sends the request, and sleeps in a loop until the callback flips the flag. The node
 * list, site list, group or user name list and error code are fields shared by both jobs, so one
 * instance should run only one job at a time.
 */
using System;
using System.IO;
using System.ComponentModel;
using VideoViewXml;
using GarraRex.Objects;
using System.Collections.Generic;

namespace VV
{
    /// <summary>
    /// Holds all job state in instance fields; Export and Import overwrite the path, sites, node
    /// list and error code at their start.
    /// </summary>
    internal class VideoViewImportExport : IDisposable
    {
        #region Version Number

        /// <summary>
        /// 1.00.00 - Initial VideoView Import/export
        /// 
        /// </summary>
        public static string Version = "1.00.00";
        #endregion

        /// <summary>
        /// Names of the items created under the export folder: the table file and the subfolder
        /// holding one XML file per video view, each named by the node ID.
        /// </summary>
        public static class FileName
        {
            public static string DataTable = "VideoViewTable.xls";
            public static string VideoViewXMLFolder = "VideoViewXMLFolder";
        }

        #region event

        /// <summary>
        /// The argument is SiteAccountExportManager.ErrorMessage cast to short, so ERR_NONE reports
        /// success.
        /// </summary>
        public delegate void VideoViewImportFinishedEvent(short errorMsg);
        public event VideoViewImportFinishedEvent OnVideoViewImportFinishedEvent;

        public delegate void VideoViewExportFinishedEvent(short errorMsg);
        public event VideoViewExportFinishedEvent OnVideoViewExportFinishedEvent;
        #endregion

        #region members
       

        /// <summary>
        /// The caller's own list, assigned by reference in Export and Import; AddNewVideView clears
        /// and refills it with the tree fetched from the client.
        /// </summary>
        List<VideoViewNode> m_videoViewNodes = null;
        /// <summary>
        /// Nodes parsed from the table during import that are not already present by name.
        /// </summary>
        List<VideoViewNode> m_newVideoViewNodes = new List<VideoViewNode>();
        VideoViewSerializationManager m_serilizeManager = new VideoViewSerializationManager();
        /// <summary>
        /// Starts true and is set only by Export, so Import runs with whatever value the last
        /// Export left.
        /// </summary>
        bool m_isGroupVideoViewProcess = true;
        string m_filePath = string.Empty;
        SiteObj[] m_siteObj = null;
        /// <summary>
        /// Id and name pairs filled by either the group fetch or the user fetch; export maps group
        /// IDs to names and import maps names back to IDs.
        /// </summary>
        List<GroupUserNameList> m_groupUserNameList = new List<GroupUserNameList>();

        private IC.VVInfoClient m_ic;
        public delegate void GVideoViewReceiveDel(object sender, string filename, string ID);
        public delegate void GroupReceivedDel(object sender, string[] group_ids, string[] group_names, int msg_id);
        /// <summary>
        /// Kept in a field so the delegate handed to the client stays referenced while the request
        /// is pending.
        /// </summary>
        GVideoViewReceiveDel m_gDel = null;
        GroupReceivedDel m_groupDel = null;
        

        /// <summary>
        /// Set by the XML file callback; GetVideoViewXMLFiles polls it once per requested file.
        /// </summary>
        bool m_getXMlFileCallback = false;
        /// <summary>
        /// Shared flag for the group, user, insert and tree callbacks; each waiting loop clears it
        /// before sending its request.
        /// </summary>
        bool m_getCallback = false;


        BackgroundWorker m_exportWorker = null;
        BackgroundWorker m_importWorker = null;

        /// <summary>
        /// Reported by both finished events; several catch blocks only set ERR_PROCESS_FAIL when no
        /// earlier, more specific code was recorded.
        /// </summary>
        SiteAccountExportManager.ErrorMessage m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_NONE;
        #endregion

        #region constructor
 

        public VideoViewImportExport(IC.VVInfoClient ic)
        {
            m_ic = ic;
        }
        #endregion
        #region public interface
        /// <summary>
        /// Removes the export handlers and disposes a worker only while that worker is still busy;
        /// an idle worker is left as it is.
        /// </summary>
        public void Dispose()
        {
            if (m_exportWorker != null && m_exportWorker.IsBusy)
            {
                m_ic.OnGroupVideoViewInsertedEvent -=new IC.VVInfoClient.GroupVideoViewInsertedEvent(m_ic_OnGroupVideoViewInsertedEvent);
                m_ic.OnVideoViewXMLFileReceivedEvent -=new IC.VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);

                m_exportWorker.Dispose();
            }
            if (m_importWorker != null && m_importWorker.IsBusy)
            {
                m_importWorker.Dispose();
            }


        }
        /// <summary>
        /// Treats fileName as a folder: the table and the XML subfolder are created beneath it once
        /// the worker runs.
        /// </summary>
        public void Export(string fileName, List<VideoViewNode> vvNodes, bool isGroupVideoView, SiteObj[] siteObj)
        {
            try
            {
                m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_NONE;
                m_isGroupVideoViewProcess = isGroupVideoView;
                m_filePath = fileName;

                m_siteObj = siteObj;

                m_videoViewNodes = vvNodes;

                // A plain file at the chosen path is removed, because the path is later used as a
                // directory root.
                if (File.Exists(m_filePath)) { File.Delete(m_filePath); }
                

                m_exportWorker = new BackgroundWorker();
                m_exportWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(m_exportWorker_DoWork);
                m_exportWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(m_exportWorker_RunWorkerCompleted);

                // A newly created worker is never busy, so this always starts the job.
                if (!m_exportWorker.IsBusy)
                {
                    m_exportWorker.RunWorkerAsync();
                }

            }
            catch (Exception ex)
            {
                // Only setup failures land here; errors on the worker thread are handled in
                // DoWork.
                MelveTix.AsyncLogWriter.logCatch(this, ex);

                if (m_errorCode == SiteAccountExportManager.ErrorMessage.ERR_NONE)
                {
                    m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread: it fetches the group or user names first, so
        /// GetGroupNameByGroupID can resolve names while the table is written.
        /// </summary>
        void m_exportWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                if (m_isGroupVideoViewProcess)
                {
                    GetGroupNameList();
                }
                else
                {
                    GetUserNameList();
                }


                // The && short-circuits, so the table is written only after all XML files arrived,
                // and the XML copies are made only if the table succeeded.
                if (GetVideoViewXMLFiles() && WriteDataToTable(m_filePath + Path.DirectorySeparatorChar + FileName.DataTable))
                {
                    WriteDateToFile(m_filePath);
                }
            }
            catch (Exception ex)
            {
                if (m_errorCode == SiteAccountExportManager.ErrorMessage.ERR_NONE)
                {
                    m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
                }
                // The rethrown exception goes to the worker's completed arguments, which the
                // completed handler does not read; m_errorCode carries the result.
                throw ex;
            }
        }

        /// <summary>
        /// Subscribes the handler, sends the request with the same handler as a delegate, and
        /// blocks until m_ic_OnGroupReceivedEvent sets m_getCallback.
        /// </summary>
        private void GetGroupNameList()
        {
            m_getCallback = false;
            m_ic.OnGroupReceivedEvent +=new IC.VVInfoClient.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent); 
            m_groupDel = new GroupReceivedDel(m_ic_OnGroupReceivedEvent);

            m_ic.GetGroup(m_groupDel);
            while (!m_getCallback)
            {
                System.Threading.Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Unsubscribes itself, so later group events from the client do not rebuild the list.
        /// </summary>
        void m_ic_OnGroupReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id)
        {
            m_groupUserNameList.Clear();
            m_ic.OnGroupReceivedEvent -= new IC.VVInfoClient.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent); 
            // Reads group_names at the same index as group_ids, so the two arrays must have equal
            // length.
            for (int i = 0; i < group_ids.Length; i++)
            {
                GroupUserNameList tempObj = new GroupUserNameList();
                tempObj.id = group_ids[i];
                tempObj.name = group_names[i];

                m_groupUserNameList.Add(tempObj); 
            }

            m_getCallback = true;
        }

        /// <summary>
        /// Same wait pattern as GetGroupNameList, but for user accounts, used when exporting
        /// non-group views.
        /// </summary>
        private void GetUserNameList()
        {
            m_getCallback = false;
            m_ic.OnUserInfoReceivedEvent +=new IC.VVInfoClient.UserInfoReceivedEvent(m_ic_OnUserInfoReceivedEvent);
       
            m_ic.GetUser();

            while (!m_getCallback)
            {
                System.Threading.Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Fills the same id and name list as the group callback, taking user_id and user_name.
        /// </summary>
        void m_ic_OnUserInfoReceivedEvent(object sender, UserInfoObj[] users, int msg_id)
        {
            m_ic.OnUserInfoReceivedEvent -=new IC.VVInfoClient.UserInfoReceivedEvent(m_ic_OnUserInfoReceivedEvent);
            m_groupUserNameList.Clear();
            for (int i = 0; i < users.Length; i++)
            {
                GroupUserNameList tempObj = new GroupUserNameList();
                tempObj.id = users[i].user_id;
                tempObj.name = users[i].user_name;

                m_groupUserNameList.Add(tempObj); 
            }

            m_getCallback = true;
        }

        /// <summary>
        /// Runs after DoWork ends, whether it succeeded or threw, and detaches the handlers
        /// attached during export before reporting.
        /// </summary>
        void m_exportWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            m_ic.OnGroupVideoViewInsertedEvent -= new IC.VVInfoClient.GroupVideoViewInsertedEvent(m_ic_OnGroupVideoViewInsertedEvent);
            m_ic.OnVideoViewXMLFileReceivedEvent -= new IC.VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
            if (OnVideoViewExportFinishedEvent != null)
            {
                // 回應 Export 成功或失敗
                OnVideoViewExportFinishedEvent((short)m_errorCode);
            }
          
        }

        /// <summary>
        /// Requests the XML file of each VideoView node one at a time, waiting for each reply
        /// before the next request; folder nodes are skipped. For a user export no files are
        /// requested and every filePath keeps its existing value.
        /// </summary>
        private bool GetVideoViewXMLFiles()
        {
            try
            {
                m_ic.OnVideoViewXMLFileReceivedEvent +=new IC.VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
                if (m_isGroupVideoViewProcess)
                {
                    //only export group videoviews.
                    m_gDel = new GVideoViewReceiveDel(m_ic_OnVideoViewXMLFileReceivedEvent);
                    for (int i = 0; i < m_videoViewNodes.Count; i++)
                    {
                        if (m_videoViewNodes[i].type == VideoViewNodeType.VideoView)
                        {
                            // Cleared first so a node whose request fails leaves no stale path for
                            // WriteDateToFile to copy.
                            m_videoViewNodes[i].filePath = string.Empty;
                            m_getXMlFileCallback = false;
                            m_ic.RequestGVideoViewFile(m_videoViewNodes[i].ID, m_gDel);
                            // Returns only when the callback matches this node's ID; a reply for
                            // another ID leaves the flag false and the wait continues.
                            while (!m_getXMlFileCallback)
                            {
                                System.Threading.Thread.Sleep(10);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e);
                m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies each received XML file into the export subfolder, named by node ID, then rewrites
        /// its site references in place.
        /// </summary>
        private void WriteDateToFile(string path)
        {
            try
            {
                string videoViewFolder = path + Path.DirectorySeparatorChar + FileName.VideoViewXMLFolder;
                if (!Directory.Exists(videoViewFolder))
                {
                    Directory.CreateDirectory(videoViewFolder);
                }

                // write each VideoView xml file
                for (int i = 0; i < m_videoViewNodes.Count; i++)
                {
                    // Nodes with an empty or missing filePath are skipped, so folders and
                    // unanswered views get no XML file.
                    if (File.Exists(m_videoViewNodes[i].filePath))
                    {
                        string sourceDirectory = videoViewFolder + Path.DirectorySeparatorChar + m_videoViewNodes[i].ID;
                        File.Copy(m_videoViewNodes[i].filePath, sourceDirectory, true);

                        // Runs on the copy, so the client's received file keeps its original site
                        // IDs.
                        ConverExportFile(sourceDirectory);
                    }
                }
            }
            catch (Exception e)
            {
                //change to cannot open file.
                m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_CANNOT_OPEN_FILE;
                throw e;
            }
        }

        /// <summary>
        /// Replaces each panel's SiteID with that site's serial number, so the file can be matched
        /// to sites on another system at import.
        /// </summary>
        private void ConverExportFile(string fileName)
        {
            try 
            {
                VideoView videoView = m_serilizeManager.Deserialize(fileName);
                for (int i = 0; i < videoView.Count; i++)
                {
                    videoView.VideoPanels[i].SiteID = GetSiteSerialNumberBySiteID(videoView.VideoPanels[i].SiteID);
                }



                m_serilizeManager.Serialize(videoView, fileName);
            }
            catch (Exception e)
            {
                // If reading or rewriting fails, the copy is overwritten with an empty VideoView,
                // so each listed view still has a file to import.
                MelveTix.AsyncLogWriter.logCatch(this, e);
                // some problem may occur here, so write a view which no any content inside first
                VideoView videoView = new VideoView();
                m_serilizeManager.Serialize(videoView, fileName);
            }
        }
       

        /// <summary>
        /// Writes a Unicode table where every row is tag, field count, fields and an end marker.
        /// For a node named Lobby with ID 12, type 1 and style 3 the row reads T2001, 6, Lobby, 12,
        /// 1, 3, parent name, group name, ***end***, separated by tabs.
        /// </summary>
        private bool WriteDataToTable(string filePath)
        {


            try
            {
                using (StreamWriter sw = new StreamWriter(filePath, false, System.Text.Encoding.Unicode))
                {
                    // Row T1000 is the fixed header that GetNewVideView compares whole, and row
                    // T1001 carries Version in the third cell.
                    sw.WriteLine("T1000\t1\tVersion\t***end***");
                    System.Text.StringBuilder sb = new System.Text.StringBuilder("T1001\t1\t");
                    sb.Append(Version + "\t***end***");
                    sw.WriteLine(sb);
                    sw.WriteLine("");
                    // T2000 names the six columns of the T2001 rows that follow; import skips it
                    // because it only reads T2001 rows.
                    sb = new System.Text.StringBuilder("T2000\t6\t");
                    sb.Append("Name\tNodeID\tNodeType\tStyle\tParentName\tGoupName\t***end***");
                    sw.WriteLine(sb);

                    //start to serialize the VideoViewNode
                    for (int i = 0; i < m_videoViewNodes.Count; i++)
                    {
                        sw.Write("T2001\t6\t");
                        sw.Write(m_videoViewNodes[i].name);
                        sw.Write('\t');
                        sw.Write(m_videoViewNodes[i].ID);
                        sw.Write('\t');
                        // Type and style are written as their integer enum values and cast back on
                        // import.
                        int temp = (int)m_videoViewNodes[i].type;
                        sw.Write(temp.ToString());
                        sw.Write('\t');
                        temp = (int)m_videoViewNodes[i].videoViewStyle;
                        sw.Write(temp.ToString());
                        sw.Write('\t');
                        // Writes the parent's name rather than its ID, because new IDs are
                        // assigned on import; a parent not in the list yields an empty cell.
                        sw.Write(GetVideoViewNameById(m_videoViewNodes[i].parentID));
                        sw.Write('\t');
                        // Writes the group name, or "Administrator" when the group ID is not in
                        // the fetched list.
                        sw.Write(GetGroupNameByGroupID(m_videoViewNodes[i].groupID));
                        sw.Write('\t');
                        sw.WriteLine("***end***");
                    }
                }
            }
            catch (System.IO.IOException ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
                m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_CANNOT_OPEN_FILE;

                MelveTix.AsyncLogWriter.logCatch(this, ex);
                return false;
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
                m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
                return false;
            }
            return true;
           
        }

        /// <summary>
        /// Matches the reply to a node by numeric ID, stores the received path and releases the
        /// wait in GetVideoViewXMLFiles.
        /// </summary>
        void m_ic_OnVideoViewXMLFileReceivedEvent(object sender, string filename, string ID)
        {
            for (int i = 0; i < m_videoViewNodes.Count; i++)
            {
                if (CompareTwoStringID(ID, m_videoViewNodes[i].ID))
                {
                    m_videoViewNodes[i].filePath = filename;
                    m_getXMlFileCallback = true;
                }
            }
        }

        /// <summary>
        /// Compares IDs as integers, so "007" equals "7"; an empty string on either side gives
        /// false, and a non-numeric ID throws FormatException.
        /// </summary>
        private bool CompareTwoStringID(string d1, string d2)
        {
            //convert int first
            if (d1 != "" && d2 != "" && Convert.ToInt32(d1) == Convert.ToInt32(d2))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Linear search by numeric ID; returns an empty string when no node matches.
        /// </summary>
        private string GetVideoViewNameById(string id)
        {
            foreach (VideoViewNode videoViewNode in m_videoViewNodes)
            {
                if (CompareTwoStringID(videoViewNode.ID, id))
                {
                    return videoViewNode.name;
                }
            }
            return "";
        }

        private string GetGroupNameByGroupID(string id)
        {
            foreach (GroupUserNameList info in m_groupUserNameList)
            {
                if (CompareTwoStringID(id, info.id))
                {
                    return info.name;
                }
            }
            return "Administrator";
        }

        /// <summary>
        /// Reverse of GetSiteSerialNumberBySiteID, matching serial numbers case-insensitively; an
        /// empty serial or no site list gives an empty site ID.
        /// </summary>
        private string GetSiteIDBySerialNumber(string seriNo)
        {
            if (seriNo != "" && m_siteObj != null)
            {
                foreach (SiteObj site in m_siteObj)
                {
                    if (site.Serial_Num.ToUpper() == seriNo.ToUpper())
                    {
                        return site.SiteID;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Returns an empty string when no site list was supplied or no site matches, so such
        /// panels carry an empty SiteID.
        /// </summary>
        private string GetSiteSerialNumberBySiteID(string id)
        {
            if (m_siteObj != null)
            {
                foreach (SiteObj site in m_siteObj)
                {
                    if (CompareTwoStringID(site.SiteID, id))
                    {
                        return site.Serial_Num;
                    }
                }
            }

            return "";
        }

        #region Import
        /// <summary>
        /// Expects filenPath to be a folder laid out by Export, with the table and XML subfolder
        /// directly inside it.
        /// </summary>
        public void Import(string filenPath, SiteObj[] sites, List<VideoViewNode> vvNodes)
        {
            try
            {
                m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_NONE;
                m_filePath = filenPath;
                m_siteObj = sites ;
                m_videoViewNodes = vvNodes;

                m_importWorker = new BackgroundWorker();
                m_importWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(m_importWorker_DoWork);
                m_importWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(m_importWorker_RunWorkerCompleted);

                if (!m_importWorker.IsBusy)
                {
                    m_importWorker.RunWorkerAsync();
                }

            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);

                if (m_errorCode == SiteAccountExportManager.ErrorMessage.ERR_NONE)
                {
                    m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
                }
            }


        }

        /// <summary>
        /// Reports only m_errorCode; the worker's own completed arguments are not read.
        /// </summary>
        void m_importWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (OnVideoViewImportFinishedEvent != null)
            {
                // 回應 
                OnVideoViewImportFinishedEvent((short)m_errorCode);
            }
        }

        /// <summary>
        /// Unlike the export worker, this one logs and swallows exceptions, so the finished event
        /// always carries the code.
        /// </summary>
        void m_importWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // The group names are needed before parsing, because GetGroupIDByName turns the
                // table's group names back into IDs.
                if (m_isGroupVideoViewProcess)
                {
                    GetGroupNameList();
                }
                // Nodes are created only when the whole table parsed without error.
                if (GetNewVideView(m_filePath + Path.DirectorySeparatorChar + FileName.DataTable))
                {
                    AddNewVideView();
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);

                if (m_errorCode == SiteAccountExportManager.ErrorMessage.ERR_NONE)
                {
                    m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
                }
            }
        }

        /// <summary>
        /// Parses the table into m_newVideoViewNodes and returns false with an error code set when
        /// the file is missing, unreadable, malformed or from another version.
        /// </summary>
        private bool GetNewVideView(String fileName)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_CANNOT_FIND_TABLE;
                    return false;
                }

                m_newVideoViewNodes = new List<VideoViewNode>();

                using (StreamReader sr = new StreamReader(fileName))
                {
                    string line = sr.ReadLine();

                    // An empty file yields null here; the resulting exception is caught below and
                    // reported as an incorrect format.
                    if (!line.Equals("T1000\t1\tVersion\t***end***"))
                    {
                        m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_FORMATE_IS_INCORRECT;
                        return false;
                    }
                    line = sr.ReadLine();
                    string[] details = line.Split('\t');

                    // The second row splits into tag, count, version and end marker, so the
                    // version sits at index 2.
                    if (!details[2].Equals(Version))
                    {
                        m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_IS_WRONG_VERSION;
                        return false;
                    }

                    // Blank rows are skipped, and rows with tags other than T2001, including the
                    // T2000 column row, are ignored.
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line != string.Empty)
                        {
                            details = line.Split('\t');
                            bool end = false;

                            if (details[0] == "T2001")
                            {
                                // With count 6 the marker is expected at index 2 + 6 = 8, just
                                // after the six fields; a row without it is dropped silently.
                                int endIndex = 2 + Convert.ToInt32(details[1]);
                                end = details[endIndex].Equals("***end***");

                                if (end)
                                {
                                    string name = details[2];
                                    // Rows whose name already exists in the current tree or
                                    // earlier in this table are dropped, so the first row with a
                                    // name wins.
                                    if (!CheckExistance(name))
                                    {
                                        int count = 2;
                                        int temp = 0;
                                        VideoViewNode videoViewNode = new VideoViewNode();

                                        videoViewNode.name = details[count++];
                                        // This is the exporting system's ID, used only to locate
                                        // the node's XML file in the import folder.
                                        videoViewNode.ID = details[count++];
                                        temp = Convert.ToInt32(details[count++]);
                                        videoViewNode.type = (VideoViewNodeType)temp;
                                        temp = Convert.ToInt32(details[count++]);
                                        videoViewNode.videoViewStyle = (VideoViewStyles.Style)temp;
                                        // Holds the parent's name as written on export;
                                        // AddNewVideView resolves it to a new ID after the tree is
                                        // refreshed.
                                        videoViewNode.parentID = details[count++];
                                        videoViewNode.groupID = GetGroupIDByName(details[count++]);
                                        m_newVideoViewNodes.Add(videoViewNode);
                                    }

                                }
                            }
                        }
                    }


                }

            }
            catch (System.IO.IOException ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
                m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_CANNOT_OPEN_FILE;

                MelveTix.AsyncLogWriter.logCatch(this, ex);
                return false;
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
                m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_FORMATE_IS_INCORRECT;

                MelveTix.AsyncLogWriter.logCatch(this, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rewrites the whole file after a regular expression replace, so searchText is a pattern;
        /// the writer uses StreamWriter's default encoding, not the file's original one.
        /// </summary>
        public static void ReplaceInFile(string filePath, string searchText, string replaceText)
        {
            string content = "";
            using(StreamReader reader = new StreamReader(filePath))
            {
                content = reader.ReadToEnd();
            }

            content = System.Text.RegularExpressions.Regex.Replace(content, searchText, replaceText);
            
            using (StreamWriter writer = new StreamWriter(filePath))
            {
                writer.Write(content);
            }
        }

        

        /// <summary>
        /// Runs only for group imports: it inserts every new node at the top level, refreshes the
        /// tree to learn the assigned IDs, then moves each node under its parent and uploads its
        /// converted XML file.
        /// </summary>
        private void AddNewVideView()
        {
            if (m_isGroupVideoViewProcess)
            {
                m_ic.OnGroupVideoViewInsertedEvent +=new IC.VVInfoClient.GroupVideoViewInsertedEvent(m_ic_OnGroupVideoViewInsertedEvent);

                foreach (VideoViewNode videoViewNode in m_newVideoViewNodes)
                {
                    m_getCallback = false;
                    // Each node is first created under parent "0", because its real parent may not
                    // exist yet; the insert callback releases the wait.
                    m_ic.AddGroupTreeNode(videoViewNode.name, videoViewNode.type, "0", videoViewNode.groupID);
                    while (!m_getCallback)
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }

                // Fetching the whole tree replaces m_videoViewNodes, so the name lookups below see
                // the newly assigned IDs.
                m_ic.OnGroupVideoViewReceivedEvent +=new IC.VVInfoClient.GroupVideoViewReceivedEvent(m_ic_OnGroupVideoViewReceivedEvent); 
                m_getCallback = false;
                m_ic.requestGroupTree();
                while (!m_getCallback)
                {
                    System.Threading.Thread.Sleep(10);
                }
                String parentID = "";
                String id = "";
                

                

                foreach (VideoViewNode videoViewNode in m_newVideoViewNodes)
                {
                    // A parent name that matches no node, including an empty one, resolves to "0",
                    // keeping the node at the top level.
                    parentID = GetVideoViewIDByName(videoViewNode.parentID);

                    // Lookup is by name, which works because CheckExistance kept names unique
                    // among imported nodes and against the tree before import.
                    id = GetVideoViewIDByName(videoViewNode.name);
                    m_ic.UpdateGroupTreeNode(id, videoViewNode.name, videoViewNode.type, parentID, videoViewNode.groupID);

                    if (videoViewNode.type == VideoViewNodeType.VideoView
                        && id != "")
                    {
                        // The XML file is found by the old ID from the table, since Export named
                        // each file after the node ID.
                        string temp = m_filePath + Path.DirectorySeparatorChar + FileName.VideoViewXMLFolder
                            + Path.DirectorySeparatorChar + videoViewNode.ID;

                        if (File.Exists(temp))
                        {
                            try
                            {
                                #region Patch fix import file
                                // fix some videoview style issue temporarily
                                String sourceDirectory = "";
                                // Works on a copy under the common documents folder, so the import
                                // folder itself is never modified.
                                sourceDirectory = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "TempImport";
                                if (!Directory.Exists(sourceDirectory))
                                {
                                    Directory.CreateDirectory(sourceDirectory);
                                }
                                String sourceFileName = sourceDirectory + Path.DirectorySeparatorChar + videoViewNode.ID;
                                System.IO.File.Copy(temp, sourceFileName, true);

                                // From here temp names the copy; if the copy fails, the exception
                                // skips this and the original file is converted unchanged.
                                temp = sourceFileName;

                                String text = "";
                                using (StreamReader reader = new StreamReader(temp))
                                {
                                    text = reader.ReadToEnd();
                                }
                                // Takes the text between the first Style=" and the first " Name="
                                // as the current style; if either is absent the Substring throws
                                // and the catch below logs it.
                                int OldStyleIndex = text.IndexOf("Style=\"");
                                int OldStyleEndIndex = text.IndexOf("\" Name=\"");
                                int styleStringLength = "Style=\"".Length;
                                String oldStyle = text.Substring(OldStyleIndex + styleStringLength, OldStyleEndIndex - OldStyleIndex - styleStringLength);

                                String newStyle = "";
                                // Maps the listed style names to replacement names; a style not
                                // listed leaves newStyle empty and the file untouched.
                                if (oldStyle == "view3b4m")
                                {
                                    newStyle = "view2b4m";
                                }
                                else if (oldStyle == "view1b7m")
                                {
                                    newStyle = "view3x3";
                                }
                                else if (oldStyle == "view2b8m")
                                {
                                    newStyle = "view1b11m";
                                }
                                else if (oldStyle == "view4x3")
                                {
                                    newStyle = "view4x4";
                                }
                                else if (oldStyle == "view1b12m")
                                {
                                    newStyle = "view4x4";
                                }
                                else if (oldStyle == "view3x5")
                                {
                                    newStyle = "view4x4";
                                }
                                else if (oldStyle == "view3x3")
                                {
                                    newStyle = "view3x4";
                                }
                                else if (oldStyle == "view8x6")
                                {
                                    newStyle = "view7x7";
                                }

                                if (newStyle != "")
                                {
                                    MelveTix.AsyncLogWriter.logMessage(this, "AddNewVideView: Replace " + oldStyle + " to " + newStyle);
                                    // Both patterns include the quotes, so only the attribute's
                                    // value is changed, not other text containing the same style
                                    // name.
                                    ReplaceInFile(temp, "Style=\"" + oldStyle + "\"", "Style=\"" + newStyle + "\"");
                                }

                                // Checked against the style read before replacement, so view1b12m,
                                // rewritten to view4x4 in the file, still matches its own branch
                                // here and gives the node view5x5.
                                if (oldStyle == "view4x4" && videoViewNode.videoViewStyle != VideoViewStyles.Style.view5x5)
                                {
                                    videoViewNode.videoViewStyle = VideoViewStyles.Style.view5x5;
                                }
                                else if(oldStyle == "view5x5" && videoViewNode.videoViewStyle != VideoViewStyles.Style.view6x6)
                                {
                                    videoViewNode.videoViewStyle = VideoViewStyles.Style.view6x6;
                                }
                                else if (oldStyle == "view6x6" && videoViewNode.videoViewStyle != VideoViewStyles.Style.view7x7)
                                {
                                    videoViewNode.videoViewStyle = VideoViewStyles.Style.view7x7;
                                }
                                else if (oldStyle == "view7x7" && videoViewNode.videoViewStyle != VideoViewStyles.Style.view8x8)
                                {
                                    videoViewNode.videoViewStyle = VideoViewStyles.Style.view8x8;
                                }
                                else if (oldStyle == "view1b12m")
                                {
                                    videoViewNode.videoViewStyle = VideoViewStyles.Style.view5x5;
                                }
                                else if (oldStyle == "view3x5")
                                {
                                    videoViewNode.videoViewStyle = VideoViewStyles.Style.view5x5;
                                }
                                #endregion
                            }
                            catch (System.Exception ex)
                            {
                                MelveTix.AsyncLogWriter.logCatch(this, ex);
                            }

                            // The converted file is written next to the copy with Import appended
                            // and uploaded under the node's new ID and possibly adjusted style.
                            String convertedFileName = temp + "Import";
                            ConvertImportFile(temp, convertedFileName);
                            m_ic.UpdateGVideoViewFile(convertedFileName, id, videoViewNode.videoViewStyle);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverse of ConverExportFile: maps each panel's serial number back to a local site ID and
        /// writes the result to resultPath, leaving fileName unchanged.
        /// </summary>
        private void ConvertImportFile(string fileName,string resultPath)
        {
            try
            {
                VideoView videoView = m_serilizeManager.Deserialize(fileName);
                for (int i = 0; i < videoView.Count; i++)
                {
                    videoView.VideoPanels[i].SiteID = GetSiteIDBySerialNumber(videoView.VideoPanels[i].SiteID);
                }
                
                m_serilizeManager.Serialize(videoView, resultPath);
            }
            catch (Exception e)
            {
                m_errorCode = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
                MelveTix.AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// Unsubscribes itself and replaces the contents of the shared node list, which is also the
        /// list the caller passed to Import.
        /// </summary>
        void m_ic_OnGroupVideoViewReceivedEvent(object sender, VideoViewNode[] videoViewNodes)
        {
            m_ic.OnGroupVideoViewReceivedEvent -=new IC.VVInfoClient.GroupVideoViewReceivedEvent(m_ic_OnGroupVideoViewReceivedEvent);
            m_videoViewNodes.Clear();
            foreach (VideoViewNode videoViewNode in videoViewNodes)
            {
                m_videoViewNodes.Add(videoViewNode);
            }
            m_getCallback = true;
        }

        /// <summary>
        /// Only releases the wait in AddNewVideView; the new ID is not used, since IDs are read
        /// back by name after the tree refresh.
        /// </summary>
        void m_ic_OnGroupVideoViewInsertedEvent(object sender, string new_id)
        {
            m_getCallback = true;
        }

        /// <summary>
        /// Names are compared exactly, case included.
        /// </summary>
        private bool CheckExistance(string name)
        {
            foreach (VideoViewNode videoViewNode in m_videoViewNodes)
            {
                if (videoViewNode.name == name)
                {
                    return true;
                }
            }

            foreach (VideoViewNode videoViewNode in m_newVideoViewNodes)
            {
                if (videoViewNode.name == name)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns "0" when no node has the name, the same parent value used for top-level inserts.
        /// </summary>
        private String GetVideoViewIDByName(String name)
        {
            foreach (VideoViewNode videoViewNode in m_videoViewNodes)
            {
                if (videoViewNode.name == name)
                {
                    return videoViewNode.ID;
                }
            }
            return "0";
        }

        /// <summary>
        /// Exact, case-sensitive match; an unknown name falls back to group ID "1".
        /// </summary>
        private string GetGroupIDByName(string name)
        {
            foreach (GroupUserNameList info in m_groupUserNameList)
            {
                if (info.name.Equals(name))
                {
                    return info.id;
                }
            }
            return "1";
        }

        /// <summary>
        /// Plain id and name pair; both start as empty strings.
        /// </summary>
        private class GroupUserNameList
        {
            public string name;
            public string id;
            public GroupUserNameList()
            {
                name = "";
                id = "";
            }
        }
        #endregion

        #endregion
    }
}
