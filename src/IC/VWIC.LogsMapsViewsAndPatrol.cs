/*
 * Turns calls for logs, settings, site maps, views, local records, camera access, patrol and
 * matrix data into named requests sent through sendInfoCmd, and each method returns that call's
 * int result. Most methods forward an ArrayList of Parameter entries that the caller has filled,
 * under a fixed command name. The others build the list from typed arguments, turning dates into
 * text with the shared m_formatStr and m_cultureInfo fields and enum filters into numbers. The
 * file-update methods read a local file into memory. Only when CheckIsLocalAccess returns false do
 * they upload the bytes with upload_Stream under a generated timestamped name, and then they
 * append the stored name and file dates to the caller's own list before sending.
 * connectToLocalDatabase runs IniLocalDatabase before it sends its command.
 */
using System;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Collections;
using System.Security.Cryptography;
using System.Data.SqlServerCe;
using GarraRex.CmsMsg;
using GarraRex.Objects;
using LanguageTranslation;
using VideoView;
using GarraRex.Errorcode.CMS;

namespace IC
{
    public partial class VWIC : ICControl
    {
        //---- log function
        
        //LogList
        public int repSiteLog(string site_id, short page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime,string extension)
        {
            // Builds six entries in a fixed order (Site_ID, PageNum, StartDateTime, EndDateTime,
            // Filter, FileType) and returns whatever int sendInfoCmd yields. No argument is
            // checked here, so a null site_id or extension goes into its Parameter as it is.
            ArrayList ar = new ArrayList();
            Parameter p;

            p = new Parameter("Site_ID", site_id);
            ar.Add(p);

            // PageNum is the short as plain decimal text, so page 2 becomes "2".
            p = new Parameter("PageNum", page_num.ToString());
            ar.Add(p);

            // Both bounds are formatted with the shared m_formatStr and m_cultureInfo fields.
            // Changing either field changes the text of every DateTime this class sends, including
            // the upload dates further down.
            p = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            // The enum is converted to its numeric Int16 value and then to text, so the receiver
            // gets a number rather than a member name. A value outside the Int16 range would make
            // Convert.ToInt16 throw OverflowException before anything is sent.
            p = new Parameter("Filter", Convert.ToInt16(filter).ToString());
            ar.Add(p);

            // The extension is forwarded exactly as the caller passed it.
            p = new Parameter("FileType", extension);
            ar.Add(p);

            return this.sendInfoCmd("repSiteLog", ar);
        }

        public int repSiteLogWithCustomer(string customer_id, short page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // Same entries and order as repSiteLog, but with Customer_ID in place of Site_ID, and
            // sent under its own command name.
            ArrayList ar = new ArrayList();
            Parameter p;

            p = new Parameter("Customer_ID", customer_id);
            ar.Add(p);

            p = new Parameter("PageNum", page_num.ToString());
            ar.Add(p);

            p = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("Filter", Convert.ToInt16(filter).ToString());
            ar.Add(p);

            p = new Parameter("FileType", extension);
            ar.Add(p);

            return this.sendInfoCmd("repSiteLogG", ar);
        }

        public int repAllSiteLog(short page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // With no ID entry the list has five items, starting at PageNum; only the command name
            // separates this request from the per-site ones.
            ArrayList ar = new ArrayList();
            Parameter p;

            p = new Parameter("PageNum", page_num.ToString());
            ar.Add(p);

            p = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("Filter", Convert.ToInt16(filter).ToString());
            ar.Add(p);

            p = new Parameter("FileType", extension);
            ar.Add(p);

            return this.sendInfoCmd("repSiteLogA", ar);
        }


        public int repUserLog(string user_id, short page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // Follows the site log pattern for users, taking a UserFilter, with User_ID as the
            // first of six entries.
            ArrayList ar = new ArrayList();
            Parameter p;

            p = new Parameter("User_ID", user_id);
            ar.Add(p);

            p = new Parameter("PageNum", page_num.ToString());
            ar.Add(p);

            p = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            // The UserFilter is sent as its numeric value, exactly as SiteFilter is above.
            p = new Parameter("Filter", Convert.ToInt16(filter).ToString());
            ar.Add(p);

            p = new Parameter("FileType", extension);
            ar.Add(p);

            return this.sendInfoCmd("repUserLog", ar);
        }

        public int repUserLogWithGroup(string group_id, short page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // Group_ID takes the place of User_ID. Apart from that and the command name, this
            // request is identical to repUserLog.
            ArrayList ar = new ArrayList();
            Parameter p;

            p = new Parameter("Group_ID", group_id);
            ar.Add(p);

            p = new Parameter("PageNum", page_num.ToString());
            ar.Add(p);

            p = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("Filter", Convert.ToInt16(filter).ToString());
            ar.Add(p);

            p = new Parameter("FileType", extension);
            ar.Add(p);

            return this.sendInfoCmd("repUserLogG", ar);
        }

        public int repAllUserLog(short page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // Five entries and no user or group ID, matching repAllSiteLog in shape.
            ArrayList ar = new ArrayList();
            Parameter p;


            p = new Parameter("PageNum", page_num.ToString());
            ar.Add(p);

            p = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("Filter", Convert.ToInt16(filter).ToString());
            ar.Add(p);

            p = new Parameter("FileType", extension);
            ar.Add(p);

            return this.sendInfoCmd("repUserLogA", ar);
        }


        public int repSysLog(string server_id, short page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // Unlike the site and user variants, the ID here is added after Filter. Server_ID is
            // therefore the fifth of six entries, and FileType is still last.
            ArrayList ar = new ArrayList();
            Parameter p;

            p = new Parameter("PageNum", page_num.ToString());
            ar.Add(p);

            p = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("Filter", Convert.ToInt16(filter).ToString());
            ar.Add(p);

            p = new Parameter("Server_ID", server_id);
            ar.Add(p);

            p = new Parameter("FileType", extension);
            ar.Add(p);

            return this.sendInfoCmd("repSysLog", ar);
        }

        public int repSysLog(short page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // This overload has no server_id parameter: it leaves out the Server_ID entry and
            // sends a different command name, so the two overloads differ in command as well as in
            // list length.
            ArrayList ar = new ArrayList();
            Parameter p;


            p = new Parameter("PageNum", page_num.ToString());
            ar.Add(p);

            p = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("Filter", Convert.ToInt16(filter).ToString());
            ar.Add(p);

            p = new Parameter("FileType", extension);
            ar.Add(p);

            return this.sendInfoCmd("repSysLogA", ar);
        }

        //---- System setting function
       
        public int getSysSettings(ArrayList parameters)
        {
            // The system-setting methods pass the caller's list straight to sendInfoCmd with their
            // command name. Which entries are present is decided entirely by the caller; none are
            // added here.
            return this.sendInfoCmd("getSysSet", parameters);
        }

        public int insertSysSettings(ArrayList parameters)
        {
            return this.sendInfoCmd("insertSysSet", parameters);
           
        }

        public int deleteSysSettings(ArrayList parameters)
        {
            return this.sendInfoCmd("deleteSysSet", parameters);
           
        }

        public int updateSysSettings(ArrayList parameters)
        {
            return this.sendInfoCmd("updateSysSet", parameters);
                      
        }

        public int userlogin(ArrayList parameters)
        {
            // The login request carries only what the caller put in parameters; this method adds
            // nothing.
            return this.sendInfoCmd("userlogin", parameters);
        }

        public int disconnectFromServer(string site_id, string user_id)
        {
            // User_ID is added before Site_ID, the reverse of the argument order.
            ArrayList ar = new ArrayList();
            Parameter p;

            p = new Parameter("User_ID", user_id);
            ar.Add(p);

            p = new Parameter("Site_ID", site_id);
            ar.Add(p);

            return this.sendInfoCmd("disconnectserver", ar);
        }

        public int locktxer(string site_id, bool lock_value)
        {
            ArrayList ar = new ArrayList();
            Parameter p;

            p = new Parameter("Site_ID", site_id);
            ar.Add(p);

            // bool.ToString() yields "True" or "False", and that is the exact text of the Lock
            // entry.
            p = new Parameter("Lock", lock_value.ToString());
            ar.Add(p);

            return this.sendInfoCmd("locktxer", ar);
        }

        public int getSiteCheckLog(short filter, string checktime, int pagenum, int pagesize)
        {
            ArrayList ar = new ArrayList();
            Parameter p;

            // The short filter is sent as plain number text, for example 1 becomes "1"; here it is
            // a raw number, not an enum as in the log methods.
            p = new Parameter("Filter", filter.ToString());
            ar.Add(p);

            // checktime is passed as the caller wrote it, without m_formatStr, so its format is
            // whatever the caller chose, unlike the DateTime bounds elsewhere in this class.
            p = new Parameter("ScheduleTime", checktime);
            ar.Add(p);

            p = new Parameter("PageNum", pagenum.ToString());
            ar.Add(p);

            p = new Parameter("PageSize", pagesize.ToString());
            ar.Add(p);

            return this.sendInfoCmd("getSiteCheckLog", ar);
        }

        public int getSiteCheckList(int filter)
        {
            // The int filter becomes decimal text under the same Filter key that getSiteCheckLog
            // uses.
            ArrayList ar = new ArrayList();
            Parameter p;
            p = new Parameter("Filter", filter.ToString());
            ar.Add(p);

            return this.sendInfoCmd("getSiteCheLis", ar);

        }

        public int repSiteCheckLog(DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // The date range and file type come first, and PageNum is appended last.
            ArrayList ar = new ArrayList();
            Parameter p;

            p = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            ar.Add(p);

            p = new Parameter("FileType", extension);
            ar.Add(p);

            // PageNum is fixed at 0 on every call, so the caller has no way to choose a page for
            // this report.
            int pagenum = 0;

            p = new Parameter("PageNum", pagenum.ToString());
            ar.Add(p);

            return this.sendInfoCmd("repSiteCheckLog", ar);
        }

                        
        public int UpdateOtherSiteSettings(ArrayList parameters)
        {
            return this.sendInfoCmd("upOthSett", parameters);
        }

        public int addOtherSiteSettings(string site_id, string siteCheck)
        {
            // Builds a two-entry list, Site_ID then SiteCheck, with both values taken as given.
            ArrayList ar = new ArrayList();
            Parameter p;

            p = new Parameter("Site_ID", site_id);
            ar.Add(p);

            p = new Parameter("SiteCheck", siteCheck);
            ar.Add(p);

            return this.sendInfoCmd("insOthSett", ar);
        }

        //---- Site Map
        public int RequestSiteMapList()
        {
            // Sends an empty list, so the request carries nothing but the command name.
            return this.sendInfoCmd("reqSiteMap", new ArrayList());
        }
        public int RequestDefaultSiteMap(ArrayList arrayList)
        {
            // The caller's list is forwarded exactly as it is, empty or not.
            return this.sendInfoCmd("getDefaulMap", arrayList);
        }
        public int insertSiteMap(string uploadingpath, ArrayList parameters)
        {

            return this.sendInfoCmd("addMap", parameters);
        }


        public int updateSiteMapImage(string uploadingpath, ArrayList parameters)
        {
            // The file uploads share one sequence: read the whole file, choose the stored name,
            // upload the bytes only for remote access, then append the name and dates to the
            // caller's list and send. FileMode.Open throws FileNotFoundException for a missing
            // path, before anything is uploaded or sent.
            FileInfo fileinfo = new FileInfo(uploadingpath);
            FileStream fstream = new FileStream(uploadingpath, System.IO.FileMode.Open);
            // The buffer is sized to the file's full length, so the whole file is held in memory
            // at once.
            byte[] buff = new byte[fstream.Length];
            fstream.Read(buff, 0, buff.Length);
            fstream.Close();
            // For local access the stored name is the local path itself, and no bytes are
            // uploaded.
            string filename = uploadingpath;
            if (this.CheckIsLocalAccess() == false)
            {
                // The remote name is a prefix plus the current time down to milliseconds. hh is
                // the 12-hour clock, so a call at 14:05:09.123 yields "02_05_09_123" at the end,
                // and the name carries no AM/PM marker.
                filename = "bitmap_" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff", m_cultureInfo);
                // The pause comes after the name is taken, so a following call on the same thread
                // reads the clock at least 5 ms later.
                System.Threading.Thread.Sleep(5);
                // The bytes are uploaded before the command goes out, and the command then refers
                // to them by the generated name.
                this.upload_Stream(filename, ref buff);
            }
            // These three entries are added to the caller's own list. Reusing the same list for a
            // second call therefore sends PictureFileName, CreateDate and ModifyDate twice.
            Parameter p = new Parameter("PictureFileName", filename);
            parameters.Add(p);
            // CreateDate and ModifyDate describe the local file, not the time of upload, and use
            // the shared date format.
            p = new Parameter("CreateDate", fileinfo.CreationTime.ToString(m_formatStr,m_cultureInfo));
            parameters.Add(p);
            p = new Parameter("ModifyDate", fileinfo.LastWriteTime.ToString(m_formatStr,m_cultureInfo));
            parameters.Add(p);

            return this.sendInfoCmd("updBitmap", parameters);
        }

        public int updateSiteMapPreview(string uploadingpath, ArrayList parameters)
        {
            // Same sequence as updateSiteMapImage, except for the preview_ prefix and the
            // PreviewFileName key.
            FileInfo fileinfo = new FileInfo(uploadingpath);
            FileStream fstream =new FileStream(uploadingpath, System.IO.FileMode.Open);
            byte[] buff = new byte[fstream.Length];
            fstream.Read(buff, 0, buff.Length);
            fstream.Close();
            string filename = uploadingpath;
            if (this.CheckIsLocalAccess() == false)
            {
                filename = "preview_" +DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff", m_cultureInfo);
                System.Threading.Thread.Sleep(5);
                this.upload_Stream(filename, ref buff);
            }
            // Appended to the caller's list, just as in the image upload, so the list grows by
            // three entries per call.
            Parameter p = new Parameter("PreviewFileName", filename);
            parameters.Add(p);
            p = new Parameter("CreateDate", fileinfo.CreationTime.ToString(m_formatStr,m_cultureInfo));
            parameters.Add(p);
            p = new Parameter("ModifyDate", fileinfo.LastWriteTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(p);

            return this.sendInfoCmd("upPreview", parameters);
        }

        public int updateSiteMapDataFile(string uploadingpath, ArrayList parameters)
        {
            // Same sequence again, with a dataFile_ prefix; the stored name is sent as
            // DataFileName.
            FileInfo fileinfo = new FileInfo(uploadingpath);
            FileStream fstream = new FileStream(uploadingpath, System.IO.FileMode.Open);
            byte[] buff = new byte[fstream.Length];
            fstream.Read(buff, 0, buff.Length);
            fstream.Close();
            string filename = uploadingpath;
            if (this.CheckIsLocalAccess() == false)
            {
                filename = "dataFile_" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff", m_cultureInfo);
                System.Threading.Thread.Sleep(5);

                this.upload_Stream(filename, ref buff);
            }

            Parameter p = new Parameter("DataFileName", filename);
            parameters.Add(p);

            // Both dates come from the FileInfo created before the file was read.
            p = new Parameter("CreateDate", fileinfo.CreationTime.ToString(m_formatStr,m_cultureInfo));
            parameters.Add(p);

            p = new Parameter("ModifyDate", fileinfo.LastWriteTime.ToString(m_formatStr,m_cultureInfo));
            parameters.Add(p);

            return this.sendInfoCmd("UpDataFile", parameters);
        }

        public int updateSiteMapInfo(ArrayList parameters)
        {
            return this.sendInfoCmd("updateMapInfo", parameters);

         }

        public int deleteSiteMap(ArrayList parameters)
        {
            return this.sendInfoCmd("deleSiteMap", parameters);
        }
        public int getSiteMapPicture(ArrayList parameters)
        {
            // The picture, preview and data-file getters differ only in their command name; every
            // selection value comes from the caller's list.
            return this.sendInfoCmd("GeBitmap", parameters);
        }

        public int getSiteMapPreview(ArrayList parameters)
        {
            return this.sendInfoCmd("GetPre", parameters);
        }


        public int getSiteMapDataFile(ArrayList parameters)
        {
            return this.sendInfoCmd("getDataFile", parameters);
        }

        public int reqSiteShortForm(ArrayList parameters)
        {
            return this.sendInfoCmd("reqShortForm", parameters);
        }

        public int reqSiteMapAccessCtrlByGroupID(ArrayList parameters)
        {
            // Here the group selection travels inside the caller's list, whereas
            // getCameraAccess_CtrlByGroup builds a Group_ID entry itself.
            return this.sendInfoCmd("reqMapByGroup", parameters);

        }

        public int UpdateSiteMapAccessTable(ArrayList parameters)
        {
            return this.sendInfoCmd("updaMapAccess", parameters);
        }

        public int DeleteSiteMapAccessRecord(ArrayList parameters)
        {
            return this.sendInfoCmd("deleMapRecord", parameters);
        }

        //----------- Group Node Management  Function-------------------- 
        public int RequestGroupVideoViewList(ArrayList parameters, bool localAccess)
        {
            return this.sendInfoCmd("ReqGVideoView", parameters);
        }

        public int insertGroupNode(ArrayList parameters)
        {
            return this.sendInfoCmd("addGTreeNode", parameters);            
        }

        public int updateGroupViewXMLFile(string uploadingpath, ArrayList parameters, string ID)
        {

            // Same read-then-maybe-upload sequence as the site map uploads, but only FilePath and
            // ModifyDate are appended, with no CreateDate.
            FileInfo fileinfo = new FileInfo(uploadingpath);
            FileStream fstream =new FileStream(uploadingpath, System.IO.FileMode.Open);
            byte[] buff = new byte[fstream.Length];
            fstream.Read(buff, 0, buff.Length);
            fstream.Close();
            string filename = uploadingpath;
            if (this.CheckIsLocalAccess() == false)
            {
                // ID.ToString() on a null ID throws NullReferenceException, but only on the remote
                // path, because local access never reads ID. For example, ID "7" at 09:30:00.250
                // gives a name starting "7_" and ending "09_30_00_250".
                filename = ID.ToString() + "_" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff", m_cultureInfo);
                System.Threading.Thread.Sleep(5);
                this.upload_Stream(filename, ref buff);
            }

            // FilePath holds the local path for local access, or the generated upload name
            // otherwise.
            Parameter p = new Parameter("FilePath", filename);
            parameters.Add(p);
            p = new Parameter("ModifyDate", fileinfo.LastWriteTime.ToString(m_formatStr,m_cultureInfo));
            parameters.Add(p);

            return this.sendInfoCmd("updGViewFile", parameters);
        }

        public int deleteGroupNode(ArrayList parameters)
        {
            return this.sendInfoCmd("deleteGNode", parameters);            
        }

        public int requestGroupViewXMLFile(ArrayList parameters)
        {
            return this.sendInfoCmd("ReqGViewFile", parameters);
        }

        public int updateGroupNode(ArrayList parameters)
        {
            return this.sendInfoCmd("updGNode", parameters);
        }

        //------------------ My Node Management  Function------------------
        public int RequestMyVideoViewList(ArrayList parameter)
        {
            return this.sendInfoCmd("ReqMyVideoView", parameter);
   
        }

        public int insertMyNode(ArrayList parameters)
        {
            return this.sendInfoCmd("addMyTreeNode", parameters);
        }

        public int updateMyVideoViewXMLFile(string uploadingpath, ArrayList parameters, string ID)
        {
            // Same steps as updateGroupViewXMLFile, with the same ID-based naming, so a group view
            // and a personal view with the same ID get names with the same prefix; only the
            // command name differs.
            FileInfo fileinfo = new FileInfo(uploadingpath);
            FileStream fstream =new FileStream(uploadingpath, System.IO.FileMode.Open);
            byte[] buff = new byte[fstream.Length];
            fstream.Read(buff, 0, buff.Length);
            fstream.Close();
            string filename = uploadingpath;
            if (this.CheckIsLocalAccess() == false)
            {
                filename = ID.ToString() + "_" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff", m_cultureInfo);
                System.Threading.Thread.Sleep(5);
                this.upload_Stream(filename, ref buff);
            }
            Parameter p = new Parameter("FilePath", filename);
            parameters.Add(p);

            p = new Parameter("ModifyDate", fileinfo.LastWriteTime.ToString(m_formatStr,m_cultureInfo));
            parameters.Add(p);

            return this.sendInfoCmd("updMyViewFile", parameters);
        }

        public int deleteMyNode(ArrayList parameters)
        {
            return this.sendInfoCmd("deleteMyNode", parameters);
        }

        public int requestMyVideoViewXMLFile(ArrayList parameters)
        {
           return this.sendInfoCmd("ReqMyViewFile", parameters); 
       }

        public int updateMyNode(ArrayList parameters)
        {
            return this.sendInfoCmd("updMyNode", parameters);
        }

        //----------------- Local Database Management Function---------------------
        //Local Databse Connection
        public int connectToLocalDatabase(ArrayList parameter)
        {
            // The local database is initialised from the same list before the command is sent; if
            // IniLocalDatabase throws, no command goes out.
            this.IniLocalDatabase(parameter);
            return this.sendInfoCmd("conSQLCE", parameter);
            
        }

        public void disconnectLocalDatabase()
        {
            // Closes only the local-access connection, and no command is sent.
            this.disconnectLocalAccess();
        }

        public int addCameraNameList(ArrayList parameters)
        {
            // The camera name, bookmark, NXR and event setting methods below each pair the
            // caller's list with their own command name and add no entries.
            return this.sendInfoCmd("addCamList", parameters);
        }

        public int updateCameraNameList(ArrayList parameters)
        {
            return this.sendInfoCmd("updCamList", parameters);
        }

        public int getCameraNameList(ArrayList parameters)
        {
            return this.sendInfoCmd("getCamList", parameters);
        }

        public int addBookMark(ArrayList parameters)
        {
            return this.sendInfoCmd("addBookMark", parameters);
        }

        public int updateBookMark(ArrayList parameters)
        {
            return this.sendInfoCmd("modiBookMark", parameters);
        }

        public int getBookMark(ArrayList parameters)
        {
            return this.sendInfoCmd("getBookMark", parameters);
        }

        public int deleteBookMark(ArrayList parameters)
        {
            return this.sendInfoCmd("DelBookMark", parameters);
        }

        public int addNXR(ArrayList parameters)
        {
            return this.sendInfoCmd("addNXR", parameters);
        }


        public int updateNXR(ArrayList parameters)
        {
            return this.sendInfoCmd("UpNXR", parameters);
        }

        public int getNXR(ArrayList parameters)
        {
            return this.sendInfoCmd("ReqNXR", parameters);
        }

        public int deleteNXR(ArrayList parameters)
        {
            return this.sendInfoCmd("deleNXR", parameters);
        }

        public int addNXRRecSetting(ArrayList parameters)
        {
            return this.sendInfoCmd("addNXRSetting", parameters);
        }

        public int updateNXRRecSetting(ArrayList parameters)
        {
            return this.sendInfoCmd("upNXRSetting", parameters);
        }

        public int getNXRRecSetting(ArrayList parameters)
        {
            return this.sendInfoCmd("reqNXRRecByNXR", parameters);
        }

        public int deleteNXRRecSetting(ArrayList parameters)
        {
            return this.sendInfoCmd("deleNXRSetting", parameters);
        }


        public int addEventSetting(ArrayList parameters)
        {
            return this.sendInfoCmd("addEventSetting", parameters);
        }

        public int getEventSettingRecord(ArrayList parameters)
        {
            return this.sendInfoCmd("reqEventSetting", parameters);
        }

        public int deleteEventSettingRecord(ArrayList parameters)
        {
            return this.sendInfoCmd("delEventSetting", parameters);
        }

        //---------------ICCameraAccessControl ------------------
        public int getCameraAccess_CtrlByGroup(string group_id)
        {
            // A single-entry list with Group_ID taken as given.
            ArrayList ar = new ArrayList();
            Parameter p;

            p = new Parameter("Group_ID", group_id);
            ar.Add(p);

            return this.sendInfoCmd("getCamAccess", ar);
        }

        public int insertCameraAccess_Ctrl(string site_id, string group_id, int camId)
        {
            // The entries run Site_ID, Cam_ID, Group_ID, which differs from the argument order of
            // site, group, camera. camId is sent as decimal text, so 12 becomes "12".
            ArrayList ar = new ArrayList();
            Parameter p;
         
            p = new Parameter("Site_ID", site_id);
            ar.Add(p);

            p = new Parameter("Cam_ID", camId.ToString());
            ar.Add(p);

            p = new Parameter("Group_ID", group_id);
            ar.Add(p);

            return this.sendInfoCmd("addCamAccess", ar);
        }

        public int deleteCameraAccess_Ctrl(string site_id, string group_id, int camID)
        {
            ArrayList ar = new ArrayList();
            Parameter p;

            // Same three entries in the same order as insertCameraAccess_Ctrl, so a delete built
            // from the insert's values produces a matching list.
            p = new Parameter("Site_ID", site_id);
            ar.Add(p);

            p = new Parameter("Cam_ID", camID.ToString());
            ar.Add(p);

            p = new Parameter("Group_ID", group_id);
            ar.Add(p);

            return this.sendInfoCmd("delCamAccess", ar);
        }

        //------------------Patrol------------------

        public int AddPatrolSchedule(ArrayList parameters)
        {
            // The patrol schedule, view list and enable-setting methods forward the caller's list
            // under their own command names.
            return this.sendInfoCmd("addPatrolSch", parameters);
        }
        public int DelPatrolSchedule(ArrayList parameters)
        {
            return this.sendInfoCmd("delPatrolSch", parameters);
        }
        public int UpdatePatrolSchedule(ArrayList parameters)
        {
            return this.sendInfoCmd("upPatrolSch", parameters);
        }
        public int GetPatrolSchedule(ArrayList parameters)
        {
            return this.sendInfoCmd("getPatrolSch", parameters);
        }

        public int GetBiggestPatrolScheduleID(ArrayList parameters)
        {
            return this.sendInfoCmd("getBPSchID", parameters);
        }

        public int GetViewList(ArrayList parameters)
        {
            return this.sendInfoCmd("getViewList", parameters);
        }
        public int GetSiteList(ArrayList parameters)
        {
            return this.sendInfoCmd("getSiteList", parameters);
        }
        public int AddViewList(ArrayList parameters)
        {
            return this.sendInfoCmd("addViewList", parameters);
        }
        public int DelViewList(ArrayList parameters)
        {
            return this.sendInfoCmd("delViewList", parameters);
        }

        public int GetPatrolEnableSetting(ArrayList parameters)
        {
            return this.sendInfoCmd("getPEnable", parameters);
        }
        public int AddPatrolEnableSetting(ArrayList parameters)
        {
            return this.sendInfoCmd("addPEnable", parameters);
        }
        public int DelPatrolEnableSetting(ArrayList parameters)
        {
            return this.sendInfoCmd("delPEnable", parameters);
        }
        public int UpdatePatrolEnableSetting(ArrayList parameters)
        {
            return this.sendInfoCmd("updaPEnable", parameters);
        }

        public int GetToBeDeletedPatrolScheduleBySite(ArrayList parameters)
        {
            // The by-site and by-view lookups differ only in command name; the site or view to
            // match comes from the caller's list.
            return this.sendInfoCmd("getDelPSBySite", parameters);
        }
        public int GetToBeDeletedPatrolScheduleByView(ArrayList parameters)
        {
            return this.sendInfoCmd("getDelPSByView", parameters);
        }

        public int DelPatrolViewListByViewID(ArrayList parameters)
        {
            return this.sendInfoCmd("delPViewLBVID", parameters);
        }



        //Video Matrix

        public int GetMatrixVideoView(ArrayList parameters)
        {
            // The matrix view and site matrix methods likewise forward the caller's list unchanged
            // in content.
            return this.sendInfoCmd("getMVideoView", parameters);
        }

        public int AddMatrixVideoView(ArrayList parameters)
        {
            return this.sendInfoCmd("addMVideoView", parameters);
        }
        public int UpdateMatrixVideoView(ArrayList parameters)
        {
            return this.sendInfoCmd("upMVideoView", parameters);
        }
        public int DeleteMatrixVideoView(ArrayList parameters)
        {
            return this.sendInfoCmd("delMVideoView", parameters);
        }

        public int GetSiteMatrix(ArrayList parameters)
        {
            return this.sendInfoCmd("getSiteMatrix", parameters);
        }

        public int GetAllSiteMatrix(ArrayList parameters)
        {
            return this.sendInfoCmd("getAllSM", parameters);
        }
        public int GetSiteMatrixCount(ArrayList parameters)
        {
            return this.sendInfoCmd("getSMCount", parameters);
        }
        public int AddSiteMatrix(ArrayList parameters)
        {
            return this.sendInfoCmd("addSiteMatrix", parameters);
        }
        public int UpdateSiteMatrix(ArrayList parameters)
        {
            return this.sendInfoCmd("upSiteMatrix", parameters);
        }

        public int DeleteSiteMatrix(ArrayList parameters)
        {
            return this.sendInfoCmd("delSiteMatrix", parameters);
        }

        public int CheckIsNotDuplicatedName(ArrayList parameters)
        {
            return this.sendInfoCmd("checkMVVName", parameters);
        }

        public int RequestMatrixVideoViewXMLFile(ArrayList parameters)
        {
            return this.sendInfoCmd("getMVVFile", parameters);
        }
        public int updateMatrixViewXMLFile(string uploadingpath, ArrayList parameters, string ID)
        {
            // Same sequence as the other view uploads, except that the remote name's prefix is ID
            // parsed as an int and zero-padded.
            FileInfo fileinfo = new FileInfo(uploadingpath);
            FileStream fstream =new FileStream(uploadingpath, System.IO.FileMode.Open);
            byte[] buff = new byte[fstream.Length];
            fstream.Read(buff, 0, buff.Length);
            fstream.Close();
            string filename = uploadingpath;
            if (this.CheckIsLocalAccess() == false)
            {
                // ID "42" gives a prefix of "00000042", an ID longer than eight digits keeps all
                // its digits, a non-numeric ID throws FormatException, and a null ID converts to
                // 0, giving "00000000". This conversion runs only on the remote path.
                filename = string.Format("{0:D8}", Convert.ToInt32(ID)) + "_" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff", m_cultureInfo);
                System.Threading.Thread.Sleep(5);
                this.upload_Stream(filename, ref buff);
            }
            // FilePath is the local path for local access, or the padded generated name for remote
            // access.
            Parameter p = new Parameter("FilePath", filename);
            parameters.Add(p);
            p = new Parameter("ModifyDate", fileinfo.LastWriteTime.ToString(m_formatStr,m_cultureInfo));
            parameters.Add(p);

            return this.sendInfoCmd("upMVVFile", parameters);
        }

        public int GetResultSupportToolSQL(ArrayList parameters)
        {
            // The caller's list is forwarded under this command name, and this method adds no
            // entries.
            return this.sendInfoCmd("getResultSupT", parameters);
        }
    }
}
