/*
 * Builds and sends video-centre request commands: log queries and log reports, system settings,
 * login and disconnection, sender locking, site checklists, site maps, group and personal video
 * views, camera lists, bookmarks and NXR entries. Each public method either forwards a
 * caller-built ArrayList of Parameter objects or builds one from typed arguments. It then hands a
 * short command name and that list to sendInfoCmd and returns the int result unchanged. DateTime
 * arguments are formatted with the shared m_formatStr and m_cultureInfo, and enum filters travel
 * as their numeric value in text. The file-update methods read a local file, and when
 * CheckIsLocalAccess returns false they upload its bytes under a timestamped name through
 * upload_Stream before the command that names the file is sent.
 */
using System;
using System.Collections;
using static GarraRex.CmsMsg;
using System.IO;
using GarraRex.Objects;
using System.Threading;
using System.Data.SqlServerCe;
using VideoViewXml;
using System.Windows.Forms;
using System.Data.Common;
namespace IC
{
    /// <summary>
    /// 视频中心类
    /// </summary>
    public partial class VVIC : ICControl
    {
        #region log信息请求

        /// <summary>
        /// 用户log查询
        /// </summary>
        /// <param name="user_id">用户ID</param>
        /// <param name="page_num">页号</param>
        /// <param name="filter">过滤方式</param>
        /// <param name="startdatetime">开始时间</param>
        /// <param name="enddatetime">结束时间</param>
        /// <returns>命令执行结果</returns>
        public int getUserLog(string user_id, Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            // The list is filled in a fixed order (User_ID, PageNum, StartDateTime, EndDateTime,
            // Filter) and handed to sendInfoCmd in that order under the command name getUserLog;
            // the int it returns comes back to the caller untouched.
            ArrayList parameter = new ArrayList();

            Parameter tempPara = new Parameter("User_ID", user_id);
            parameter.Add(tempPara);

            // The Int16 page number is sent as plain decimal text, so page 3 becomes "3"; nothing
            // here rejects zero or a negative value, which would go out with its minus sign.
            tempPara = new Parameter("PageNum", page_num.ToString());
            parameter.Add(tempPara);

            // Both bounds use the instance's m_formatStr and m_cultureInfo, so every log query and
            // report in this file sends dates in one layout; no check is made that the start comes
            // before the end.
            tempPara = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);
           
            // Convert.ToInt16 turns the enum into its underlying number, so a filter member whose
            // value is 2 is sent as "2" rather than by name; a value outside the Int16 range would
            // throw OverflowException before anything is sent.
            tempPara = new Parameter("Filter", Convert.ToInt16(filter).ToString());

            parameter.Add(tempPara);
            return sendInfoCmd("getUserLog", parameter);
        }

        /// <summary>
        /// 用户组log查询
        /// </summary>
        /// <param name="group_id">组名</param>
        /// <param name="page_num">页号</param>
        /// <param name="filter">过滤方式</param>
        /// <param name="startdatetime">开始时间</param>
        /// <param name="enddatetime">结束时间</param>
        /// <returns>命令执行结果</returns>
        public int getUserLogWithGroup(string group_id, Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            // Same five-entry layout as getUserLog, with Group_ID in the first slot and the
            // command name getUserLogG.
            ArrayList parameter = new ArrayList();

            Parameter tempPara = new Parameter("Group_ID", group_id);
            parameter.Add(tempPara);

            tempPara = new Parameter("PageNum", page_num.ToString());
            parameter.Add(tempPara);

            tempPara = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            // The end date is built here but only added on the next line, before Filter is
            // created; the resulting list order still matches the other user queries.
            tempPara = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            
            parameter.Add(tempPara);
            tempPara = new Parameter("Filter", Convert.ToInt16(filter).ToString());

            parameter.Add(tempPara);
            return sendInfoCmd("getUserLogG",parameter);
        }

        /// <summary>
        /// 所有用户log查询
        /// </summary>
        /// <param name="page_num">页号</param>
        /// <param name="filter">过滤方式</param>
        /// <param name="startdatetime">开始时间</param>
        /// <param name="enddatetime">结束时间</param>
        /// <returns>命令执行结果</returns>
        public int getAllUserLog(Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            // With no identifier the list starts at PageNum and holds four entries, sent as
            // getUserLogA.
            ArrayList parameter = new ArrayList();

            Parameter tempPara = new Parameter("PageNum", page_num.ToString());
            parameter.Add(tempPara);

            tempPara = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("Filter", Convert.ToInt16(filter).ToString());

            parameter.Add(tempPara);
             return sendInfoCmd("getUserLogA", parameter);

        }


        /// <summary>
        /// 系统log查询
        /// </summary>
        /// <param name="server_id">服务器ID</param>
        /// <param name="page_num">页号</param>
        /// <param name="filter">过滤方式</param>
        /// <param name="startdatetime">开始时间</param>
        /// <param name="enddatetime">结束时间</param>
        /// <returns>命令执行结果</returns>
        public int getSysLog(string server_id, Int16 page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            // Unlike the user queries, the identifier is not first: the order here is PageNum,
            // StartDateTime, EndDateTime, Filter, Server_ID.
            ArrayList parameter = new ArrayList();

            Parameter tempPara = new Parameter("PageNum", page_num.ToString());
            parameter.Add(tempPara);

            tempPara = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("Filter", Convert.ToInt16(filter).ToString());

            parameter.Add(tempPara);

            // Server_ID is added after Filter, so anything reading these entries by position must
            // expect it fifth.
            tempPara = new Parameter("Server_ID", server_id);

            parameter.Add(tempPara);

            return sendInfoCmd("getSysLog", parameter);


        }

        /// <summary>
        /// 系统log查询
        /// </summary>
        /// <param name="page_num">页号</param>
        /// <param name="filter">过滤方式</param>
        /// <param name="startdatetime">开始时间</param>
        /// <param name="enddatetime">结束时间</param>
        /// <returns>命令执行结果</returns>
        public int getSysLog(Int16 page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            // This overload sends the first four entries of the server overload without Server_ID
            // and switches the command to getSysLogA.
            ArrayList parameter = new ArrayList();

            Parameter tempPara = new Parameter("PageNum", page_num.ToString());
            parameter.Add(tempPara);

            tempPara = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("Filter", Convert.ToInt16(filter).ToString());

            parameter.Add(tempPara);

            return sendInfoCmd("getSysLogA", parameter);


        }

        /// <summary>
        /// 报表客户站点log查询
        /// </summary>
        /// <param name="site_id">站点ID</param>
        /// <param name="page_num">页号</param>
        /// <param name="filter">过滤方式</param>
        /// <param name="startdatetime">开始时间</param>
        /// <param name="enddatetime">结束时间</param>
        /// <returns>命令执行结果</returns>
        public int repSiteLog(string site_id, Int16 page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // Each report method mirrors its log query and appends a trailing FileType entry, so
            // this list has six entries: Site_ID, PageNum, StartDateTime, EndDateTime, Filter,
            // FileType.
            ArrayList parameter = new ArrayList();

            Parameter tempPara = new Parameter("Site_ID", site_id);
            parameter.Add(tempPara);

            tempPara = new Parameter("PageNum", page_num.ToString());
            parameter.Add(tempPara);

            tempPara = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("Filter", Convert.ToInt16(filter).ToString());

            parameter.Add(tempPara);

            // extension goes out verbatim; no check is made of its form or of empty text.
            tempPara = new Parameter("FileType", extension);
            parameter.Add(tempPara);
            return sendInfoCmd("repSiteLog", parameter);


        }


        /// <summary>
        /// 报表客户log查询
        /// </summary>
        /// <param name="customer_id">客户ID</param>
        /// <param name="page_num">页号</param>
        /// <param name="filter">过滤方式</param>
        /// <param name="startdatetime">开始时间</param>
        /// <param name="enddatetime">结束时间</param>
        /// <returns>命令执行结果</returns>
        public int repSiteLogWithCustomer(string customer_id, Int16 page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // Customer_ID takes the first slot, otherwise identical to repSiteLog, sent as
            // repSiteLogG.
            ArrayList parameter = new ArrayList();

            Parameter tempPara = new Parameter("Customer_ID", customer_id);
            parameter.Add(tempPara);

            tempPara = new Parameter("PageNum", page_num.ToString());
            parameter.Add(tempPara);

            tempPara = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("Filter", Convert.ToInt16(filter).ToString());

            parameter.Add(tempPara);

            tempPara = new Parameter("FileType", extension);
            parameter.Add(tempPara);

            return sendInfoCmd("repSiteLogG", parameter);


        }


        /// <summary>
        /// 报表所有客户log查询
        /// </summary>
        /// <param name="page_num">页号</param>
        /// <param name="filter">过滤方式</param>
        /// <param name="startdatetime">开始时间</param>
        /// <param name="enddatetime">结束时间</param>
        /// <returns>命令执行结果</returns>
        public int repAllSiteLog(Int16 page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // Without an identifier the report list has five entries ending in FileType, sent as
            // repSiteLogA.
            ArrayList parameter = new ArrayList();

            Parameter tempPara = new Parameter("PageNum", page_num.ToString());
            parameter.Add(tempPara);

            tempPara = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("Filter", Convert.ToInt16(filter).ToString());

            parameter.Add(tempPara);

            tempPara = new Parameter("FileType", extension);
            parameter.Add(tempPara);

            return sendInfoCmd("repSiteLogA", parameter);


        }


        /// <summary>
        /// 报表用户log查询
        /// </summary>
        /// <param name="user_id">用户ID</param>
        /// <param name="page_num">页号</param>
        /// <param name="filter">过滤方式</param>
        /// <param name="startdatetime">开始时间</param>
        /// <param name="enddatetime">结束时间</param>
        /// <returns>命令执行结果</returns>
        public int repUserLog(string user_id, Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // Same layout as repSiteLog but with User_ID and a UserFilter, sent as repUserLog.
            ArrayList parameter = new ArrayList();

            Parameter tempPara = new Parameter("User_ID", user_id);
            parameter.Add(tempPara);

            tempPara = new Parameter("PageNum", page_num.ToString());
            parameter.Add(tempPara);

            tempPara = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("Filter", Convert.ToInt16(filter).ToString());

            parameter.Add(tempPara);

            tempPara = new Parameter("FileType", extension);
            parameter.Add(tempPara);
            return sendInfoCmd("repUserLog", parameter);


        }


        /// <summary>
        /// 报表客户组log查询
        /// </summary>
        /// <param name="group_id">客户组ID</param>
        /// <param name="page_num">页号</param>
        /// <param name="filter">过滤方式</param>
        /// <param name="startdatetime">开始时间</param>
        /// <param name="enddatetime">结束时间</param>
        /// <returns>命令执行结果</returns>
        public int repUserLogWithGroup(string group_id, Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // Group_ID first, then the usual page, date, filter and FileType entries, sent as
            // repUserLogG.
            ArrayList parameter = new ArrayList();

            Parameter tempPara = new Parameter("Group_ID", group_id);
            parameter.Add(tempPara);

            tempPara = new Parameter("PageNum", page_num.ToString());
            parameter.Add(tempPara);

            tempPara = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("Filter", Convert.ToInt16(filter).ToString());

            parameter.Add(tempPara);

            tempPara = new Parameter("FileType", extension);
            parameter.Add(tempPara);
            return sendInfoCmd("repUserLogG", parameter);


        }


        /// <summary>
        /// 报表所有用户log查询
        /// </summary>
        /// <param name="page_num">页号</param>
        /// <param name="filter">过滤方式</param>
        /// <param name="startdatetime">开始时间</param>
        /// <param name="enddatetime">结束时间</param>
        /// <returns>命令执行结果</returns>
        public int repAllUserLog(Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // Five entries with no identifier, sent as repUserLogA.
            ArrayList parameter = new ArrayList();

            Parameter tempPara = new Parameter("PageNum", page_num.ToString());
            parameter.Add(tempPara);

            tempPara = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("Filter", Convert.ToInt16(filter).ToString());

            parameter.Add(tempPara);

            tempPara = new Parameter("FileType", extension);
            parameter.Add(tempPara);

            return sendInfoCmd("repUserLogA", parameter);


        }


        /// <summary>
        /// 报表系统log查询
        /// </summary>
        /// <param name="server_id">服务器ID</param>
        /// <param name="page_num">页号</param>
        /// <param name="filter">过滤方式</param>
        /// <param name="startdatetime">开始时间</param>
        /// <param name="enddatetime">结束时间</param>
        /// <returns>命令执行结果</returns>
        public int repSysLog(string server_id, Int16 page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // Order here is PageNum, StartDateTime, EndDateTime, Filter, Server_ID, FileType, so
            // FileType stays last while Server_ID sits between Filter and it.
            ArrayList parameter = new ArrayList();

            Parameter tempPara = new Parameter("PageNum", page_num.ToString());
            parameter.Add(tempPara);

            tempPara = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("Filter", Convert.ToInt16(filter).ToString());
            parameter.Add(tempPara);

            tempPara = new Parameter("Server_ID", server_id);

            parameter.Add(tempPara);

            tempPara = new Parameter("FileType", extension);
            parameter.Add(tempPara);

            return sendInfoCmd("repSysLog", parameter);


        }

        /// <summary>
        /// 报表系统log查询
        /// </summary>
        /// <param name="page_num">页号</param>
        /// <param name="filter">过滤方式</param>
        /// <param name="startdatetime">开始时间</param>
        /// <param name="enddatetime">结束时间</param>
        /// <returns>命令执行结果</returns>
        public int repSysLog(Int16 page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // Server-less report overload: five entries ending in FileType, sent as repSysLogA.
            ArrayList parameter = new ArrayList();

            Parameter tempPara = new Parameter("PageNum", page_num.ToString());
            parameter.Add(tempPara);

            tempPara = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);

            tempPara = new Parameter("Filter", Convert.ToInt16(filter).ToString());

            parameter.Add(tempPara);
            tempPara = new Parameter("FileType", extension);
            parameter.Add(tempPara);

            return sendInfoCmd("repSysLogA", parameter);


        }
        #endregion

        /// <summary>
        /// 获取系统设置
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int getSysSettings(ArrayList parameters)
        {
            // Pure pass-through: the caller builds every Parameter, and this method adds nothing
            // and validates nothing before sendInfoCmd.
            return sendInfoCmd("getSysSet", parameters);
        }

        /// <summary>
        /// 保存系统设置
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int insertSysSettings(ArrayList parameters)
        {
            // Sent as insertSysSet with the caller's list as given.
            return sendInfoCmd("insertSysSet", parameters);
        }

        /// <summary>
        /// 删除系统设置
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int deleteSysSettings(ArrayList parameters)
        {
            // Sent as deleteSysSet with the caller's list as given.
            return sendInfoCmd("deleteSysSet", parameters);
        }

        /// <summary>
        /// 更新系统设置
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int updateSysSettings(ArrayList parameters)
        {
            // Sent as updateSysSet with the caller's list as given.
            return sendInfoCmd("updateSysSet", parameters);

        }

        /// <summary>
        /// 登陆
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int userlogin(ArrayList parameters)
        {
            // The caller supplies all login entries; this method only picks the command name
            // userlogin.
            return sendInfoCmd("userlogin", parameters);
        }


        /// <summary>
        /// 断开视频中心
        /// </summary>
        /// <param name="site_id"></param>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public int disconnectFromServer(string site_id, string user_id)
        {
            // User_ID is added before Site_ID, the reverse of the argument order.
            ArrayList parameter = new ArrayList();
            Parameter tempPara = new Parameter("User_ID", user_id);
            parameter.Add(tempPara);
            tempPara = new Parameter("Site_ID", site_id);
            parameter.Add(tempPara);

            return sendInfoCmd("disconnectserver", parameter);
        }

        /// <summary>
        /// 锁定或不锁定发送器
        /// </summary>
        /// <param name="site_id"></param>
        /// <param name="lock_value"></param>
        /// <returns></returns>
        public int locktxer(string site_id, bool lock_value)
        {
            ArrayList parameter = new ArrayList();
            Parameter tempPara = new Parameter("Site_ID", site_id);
            parameter.Add(tempPara);
            // bool.ToString yields "True" or "False" with a capital first letter, and that text is
            // what the Lock entry carries.
            tempPara = new Parameter("Lock", lock_value.ToString());
            parameter.Add(tempPara);

            return sendInfoCmd("locktxer", parameter);
        }
        
        /// <summary>
        /// 获得站点检查表日志
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="checktime"></param>
        /// <param name="pagenum"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public int getSiteCheckLog(Int16 filter, string checktime, int pagenum, int pagesize)
        {
            // The Int16 filter is written as decimal text, like the enum filters above but without
            // any enum conversion.
            ArrayList parameter = new ArrayList();
            Parameter tempPara = new Parameter("Filter", filter.ToString());
            parameter.Add(tempPara);

            // checktime is sent unchanged under the key ScheduleTime; unlike the DateTime
            // arguments elsewhere, no formatting or parsing happens here.
            tempPara = new Parameter("ScheduleTime", checktime);
            parameter.Add(tempPara);

            // pagenum and pagesize are int, so they can exceed the Int16 range of the log query
            // page numbers.
            tempPara = new Parameter("PageNum", pagenum.ToString());
            parameter.Add(tempPara);
            tempPara = new Parameter("PageSize", pagesize.ToString());
            parameter.Add(tempPara);
            return sendInfoCmd("getSiteCheckLog", parameter);
        }

        /// <summary>
        /// 获得站点检查表信息列表
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public int getSiteCheckList(int filter)
        {
            // A single Filter entry holding the int as decimal text, sent as getSiteCheLis.
            ArrayList parameter = new ArrayList();
            Parameter tempPara = new Parameter("Filter", filter.ToString());
            parameter.Add(tempPara);
            return sendInfoCmd("getSiteCheLis", parameter);

        }
        /// <summary>
        /// 获得站点网络类型信息列表
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public int getSiteNetworkTypeList(int filter)
        {
            // Same single-entry form as getSiteCheckList, sent as getSNT.
            ArrayList parameter = new ArrayList();
            Parameter tempPara = new Parameter("Filter", filter.ToString());
            parameter.Add(tempPara);
            return sendInfoCmd("getSNT", parameter);
        }
        /// <summary>
        /// 站点检查日志报表
        /// </summary>
        /// <param name="startdatetime"></param>
        /// <param name="enddatetime"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        public int repSiteCheckLog(DateTime startdatetime, DateTime enddatetime, string extension)
        {
            // Order here is StartDateTime, EndDateTime, FileType, then PageNum last, unlike the
            // log reports, where PageNum comes before the dates.
            ArrayList parameter = new ArrayList();
            Parameter tempPara = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);
            tempPara = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameter.Add(tempPara);
            tempPara = new Parameter("FileType", extension);
            parameter.Add(tempPara);
            // The page number is fixed at 0, so a caller of this report cannot choose a page.
            int pagenum = 0;
            tempPara = new Parameter("PageNum", pagenum.ToString());
            parameter.Add(tempPara);
            return sendInfoCmd("repSiteCheckLog", parameter);
        }

        /// <summary>
        /// 更新其他站点检查表信息
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int UpdateOtherSiteSettings(ArrayList parameters)
        {
            // Caller-built list forwarded as upOthSett.
            return sendInfoCmd("upOthSett", parameters);
        }
        /// <summary>
        /// 添加或更新站点检查表
        /// </summary>
        /// <param name="site_id"></param>
        /// <param name="siteCheck"></param>
        /// <returns></returns>
        public int addOtherSiteSettings(string site_id, string siteCheck)
        {
            // Two entries, Site_ID then SiteCheck, both taken as given and sent as insOthSett.
            ArrayList parameter = new ArrayList();

            Parameter tempPara = new Parameter("Site_ID", site_id);
            parameter.Add(tempPara);
            tempPara = new Parameter("SiteCheck", siteCheck);
            parameter.Add(tempPara);


            return sendInfoCmd("insOthSett", parameter);
        }

        /// <summary>
        /// 请求站点地图列表
        /// </summary>
        /// <returns>请求的执行结果</returns>
        public int RequestSiteMapList()
        {
            // A fresh empty list is passed, so the reqSiteMap command carries no parameters.
            return sendInfoCmd("reqSiteMap", new ArrayList());
        }

        /// <summary>
        /// 请求默认站点地图
        /// </summary>
        /// <returns>请求的执行结果</returns>
        public int RequestDefaultSiteMap(ArrayList arrayList)
        {
            // Caller-built list forwarded as getDefaulMap.
            return sendInfoCmd("getDefaulMap", arrayList);
        }

        /// <summary>
        /// 新建站点地图版本
        /// </summary>
        /// <param name="uploadingpath"></param>
        /// <param name="parameters"></param>
        /// <returns>新建的执行结果</returns>
        public int insertSiteMap(string uploadingpath, ArrayList parameters)
        {
            // Sends addMap with the caller's list exactly as given; no file is read or uploaded
            // here.
            return sendInfoCmd("addMap", parameters);
        }

        /// <summary>
        /// 更新站点地图版本图片
        /// </summary>
        /// <param name="uploadingpath"></param>
        /// <param name="parameters"></param>
        /// <returns>更新的执行结果</returns>
        public int updateSiteMapImage(string uploadingpath, ArrayList parameters)
        {
            // FileInfo is captured so CreationTime and LastWriteTime can be sent below; a missing
            // file makes the FileStream constructor throw before any command is built.
            FileInfo currentFile = new FileInfo(uploadingpath);
            // Opened read-only with FileShare.Read, so other readers may keep the file open while
            // it is copied.
            FileStream m_pFileStream = new FileStream(uploadingpath, FileMode.Open, FileAccess.Read, FileShare.Read);
            // The whole file goes into one byte array sized from the stream length, so memory use
            // grows with file size.
            Byte[] content = new Byte[m_pFileStream.Length];
            m_pFileStream.Read(content, 0, content.Length);
            m_pFileStream.Close();

            // In local mode the full local path itself is the name sent, and the bytes just read
            // are not uploaded.
            string filename = uploadingpath;
            // CheckIsLocalAccess chooses between sending the path as it is and uploading the bytes
            // under a generated name.
            if (!CheckIsLocalAccess())
            {
                // The name is "bitmap_" plus the current time as
                // year_month_day_hour_minute_second_millisecond with a 12-hour hh, so a call at
                // 14:05:09.123 ends in "_02_05_09_123".
                filename = "bitmap_" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff", m_cultureInfo);
                // The 5 ms pause spaces out successive calls on this thread so their millisecond
                // timestamps, and therefore their generated names, are less likely to match.
                Thread.Sleep(5);
                // The upload happens before sendInfoCmd, so by the time PictureFileName names the
                // file, its bytes have already been passed to upload_Stream.
                upload_Stream(filename, ref content);
            }

            // These entries are appended to the caller's own list, so reusing one list for two
            // calls would carry two sets of PictureFileName, CreateDate and ModifyDate.
            Parameter para = new Parameter("PictureFileName", filename);
            parameters.Add(para);

            // Creation and last-write times of the local file, formatted the same way as the log
            // dates.
            para = new Parameter("CreateDate", currentFile.CreationTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(para);

            para = new Parameter("ModifyDate", currentFile.LastWriteTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(para);

            return sendInfoCmd("updBitmap", parameters);
        }

        /// <summary>
        /// 更新站点地图版本预览图片
        /// </summary>
        /// <param name="uploadingpath"></param>
        /// <param name="parameters"></param>
        /// <returns>更新的执行结果</returns>
        public int updateSiteMapPreview(string uploadingpath, ArrayList parameters)
        {
            // Same read-then-maybe-upload flow as updateSiteMapImage, differing only in the
            // prefix, the key PreviewFileName and the command upPreview.
            FileInfo currentFile = new FileInfo(uploadingpath);
            FileStream m_pFileStream = new FileStream(uploadingpath, FileMode.Open, FileAccess.Read, FileShare.Read);
            Byte[] content = new Byte[m_pFileStream.Length];
            m_pFileStream.Read(content, 0, content.Length);
            m_pFileStream.Close();

            string filename = uploadingpath;
            if (!CheckIsLocalAccess())
            {
                // Remote names for previews start with "preview_" followed by the same timestamp
                // layout.
                filename = "preview_" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff", m_cultureInfo);
                Thread.Sleep(5);
                upload_Stream(filename, ref content);
            }

            Parameter para = new Parameter("PreviewFileName", filename);
            parameters.Add(para);
            para = new Parameter("CreateDate", currentFile.CreationTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(para);
            para = new Parameter("ModifyDate", currentFile.LastWriteTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(para);

            return sendInfoCmd("upPreview", parameters);
        }

        /// <summary>
        /// 更新站点地图版本个性化图片
        /// </summary>
        /// <param name="uploadingpath"></param>
        /// <param name="index"></param>
        /// <param name="parameters"></param>
        /// <returns>更新的执行结果</returns>
        public int UpdateSiteMapCustomImages(string uploadingpath, int index, ArrayList parameters)
        {
            // Same file handling as the other site map uploads; the index is what tells several
            // custom images apart.
            FileInfo currentFile = new FileInfo(uploadingpath);
            FileStream m_pFileStream = new FileStream(uploadingpath, FileMode.Open, FileAccess.Read, FileShare.Read);
            Byte[] content = new Byte[m_pFileStream.Length];
            m_pFileStream.Read(content, 0, content.Length);
            m_pFileStream.Close();

            string filename = uploadingpath;
            if (!CheckIsLocalAccess())
            {
                // The index sits before the timestamp: with index 2 the name is
                // SITE_MAP_CUSTOM_IMAGE_NAME followed by "2_" and the time text.
                filename = SITE_MAP_CUSTOM_IMAGE_NAME + index.ToString() + "_" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff", m_cultureInfo);
                Thread.Sleep(5);
                upload_Stream(filename, ref content);
            }

            Parameter para;
            // Local mode adds an extra DataFileName entry holding the prefix plus index with no
            // timestamp, placed before PreviewFileName; remote mode sends no DataFileName.
            if (CheckIsLocalAccess())
            {
                para = new Parameter("DataFileName", SITE_MAP_CUSTOM_IMAGE_NAME + index.ToString());
                parameters.Add(para);
            }
            // Holds the full local path in local mode, or the generated and uploaded name
            // otherwise.
            para = new Parameter("PreviewFileName", filename);
            parameters.Add(para);
            para = new Parameter("CreateDate", currentFile.CreationTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(para);
            para = new Parameter("ModifyDate", currentFile.LastWriteTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(para);


            // The list now ends with PreviewFileName, CreateDate and ModifyDate, preceded in local
            // mode by DataFileName, and is sent as upSMCImage.
            return sendInfoCmd("upSMCImage", parameters);
        }

        /// <summary>
        /// 更新站点地图版本的data.txt文件
        /// </summary>
        /// <param name="uploadingpath"></param>
        /// <param name="parameters"></param>
        /// <returns>更新的执行结果</returns>
        public int updateSiteMapDataFile(string uploadingpath, ArrayList parameters)
        {
            // Same flow for the map data file: the name goes out under DataFileName with remote
            // prefix "dataFile_" and the command UpDataFile.
            FileInfo currentFile = new FileInfo(uploadingpath);
            FileStream m_pFileStream = new FileStream(uploadingpath, FileMode.Open, FileAccess.Read, FileShare.Read);
            Byte[] content = new Byte[m_pFileStream.Length];
            m_pFileStream.Read(content, 0, content.Length);
            m_pFileStream.Close();

            string filename = uploadingpath;
            if (!CheckIsLocalAccess())
            {
                filename = "dataFile_" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff", m_cultureInfo);
                Thread.Sleep(5);
                upload_Stream(filename, ref content);
            }

            Parameter para = new Parameter("DataFileName", filename);
            parameters.Add(para);
            para = new Parameter("CreateDate", currentFile.CreationTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(para);
            para = new Parameter("ModifyDate", currentFile.LastWriteTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(para);

            return sendInfoCmd("UpDataFile", parameters);
        }

        /// <summary>
        /// 更新站点地图版本信息
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>更新的执行结果</returns>
        public int updateSiteMapInfo(ArrayList parameters)
        {
            // Caller-built list forwarded as updateMapInfo.
            return sendInfoCmd("updateMapInfo", parameters);
        }

        /// <summary>
        /// 删除站点地图版本信息
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>删除的执行结果</returns>
        public int deleteSiteMap(ArrayList parameters)
        {
            // Caller-built list forwarded as deleSiteMap.
            return sendInfoCmd("deleSiteMap", parameters);
        }

        /// <summary>
        /// 请求站点地图图片文件
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>请求的执行结果</returns>
        public int getSiteMapPicture(ArrayList parameters)
        {
            // Requests the map picture with GeBitmap; any file content comes back only through
            // whatever handles the response, not through this return value.
            return sendInfoCmd("GeBitmap", parameters);
        }

        /// <summary>
        /// 请求站点地图预览图片文件
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int getSiteMapPreview(ArrayList parameters)
        {
            // Caller-built list forwarded as GetPre.
            return sendInfoCmd("GetPre", parameters);
        }

        /// <summary>
        /// 请求站点地图数据文件
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>请求的执行结果</returns>
        public int getSiteMapDataFile(ArrayList parameters)
        {
            // Caller-built list forwarded as getDataFile.
            return sendInfoCmd("getDataFile", parameters);
        }

        /// <summary>
        /// 请求站点地图个性化图片文件
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>请求的执行结果</returns>
        public int GetSiteMapCustomImagesFiles(ArrayList parameters)
        {
            // Caller-built list forwarded as getSMCImg.
            return sendInfoCmd("getSMCImg", parameters);
        }
        
        /// <summary>
        /// 请求站点简短信息
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>请求的执行结果</returns>
        public int reqSiteShortForm(ArrayList parameters)
        {
            // Caller-built list forwarded as reqShortForm.
            return sendInfoCmd("reqShortForm", parameters);
        }

        /// <summary>
        /// 根据组ID请求站点地图的权限访问表
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>请求的执行结果</returns>
        public int reqSiteMapAccessCtrlByGroupID(ArrayList parameters)
        {
            // The caller supplies the group identifier in the list; the command is reqMapByGroup.
            return sendInfoCmd("reqMapByGroup", parameters);
        }
      
        /// <summary>
        /// 更新站点地图的权限访问表记录
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>更新的执行结果</returns>
        public int UpdateSiteMapAccessTable(ArrayList parameters)
        {
            // Caller-built list forwarded as updaMapAccess.
            return sendInfoCmd("updaMapAccess", parameters);
        }
        
        /// <summary>
        /// 删除站点地图的权限访问表记录
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>删除的执行结果</returns>
        public int DeleteSiteMapAccessRecord(ArrayList parameters)
        {
            // Caller-built list forwarded as deleMapRecord.
            return sendInfoCmd("deleMapRecord", parameters);
        }

        /// <summary>
        /// 请求组视频视图列表
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="localAccess"></param>
        /// <returns>请求的执行结果</returns>
        public int RequestGroupVideoViewList(ArrayList parameters, bool localAccess)
        {
            // Sends ReqGVideoView with the caller's list as given.
            return sendInfoCmd("ReqGVideoView", parameters);
        }

        /// <summary>
        /// 新建组视频视图记录
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>新建的执行结果</returns>
        public int insertGroupNode(ArrayList parameters)
        {
            // Caller-built list forwarded as addGTreeNode.
            return sendInfoCmd("addGTreeNode", parameters);
        }

        /// <summary>
        /// 更新组视频视图文件
        /// </summary>
        /// <param name="uploadingpath"></param>
        /// <param name="parameters"></param>
        /// <param name="ID"></param>
        /// <returns>更新的执行结果</returns>
        public int updateGroupViewXMLFile(string uploadingpath, ArrayList parameters, string ID)
        {
            // The file is captured for its LastWriteTime, which is the only date sent for view
            // files.
            FileInfo currentFile = new FileInfo(uploadingpath);
            // Unlike the site map uploads, FileStream(path, FileMode.Open) asks for read and write
            // access, so a read-only file, or one another process holds open for writing, makes
            // this throw.
            FileStream m_pFileStream = new FileStream(uploadingpath, FileMode.Open);
            Byte[] content = new Byte[m_pFileStream.Length];
            m_pFileStream.Read(content, 0, content.Length);
            m_pFileStream.Close();

            string filename = uploadingpath;
            if (!CheckIsLocalAccess())
            {
                // The generated name is the ID, an underscore and the timestamp, with no type
                // prefix; a null ID throws here before anything is uploaded.
                filename = ID.ToString() + "_" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff", m_cultureInfo);
                Thread.Sleep(5);
                upload_Stream(filename, ref content);
            }

            // Only FilePath and ModifyDate are appended to the caller's list; no creation date is
            // sent.
            Parameter para = new Parameter("FilePath", filename);
            parameters.Add(para);
            para = new Parameter("ModifyDate", currentFile.LastWriteTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(para);

            return sendInfoCmd("updGViewFile", parameters);
        }

        /// <summary>
        /// 删除组视频视图记录
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>删除的执行结果</returns>
        public int deleteGroupNode(ArrayList parameters)
        {
            // Caller-built list forwarded as deleteGNode.
            return sendInfoCmd("deleteGNode", parameters);
        }

        /// <summary>
        /// 请求组视频视图文件
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>请求的执行结果</returns>
        public int requestGroupViewXMLFile(ArrayList parameters)
        {
            // Caller-built list forwarded as ReqGViewFile.
            return sendInfoCmd("ReqGViewFile", parameters);
        }
        
        /// <summary>
        /// 更新组视频视图名称
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>更新的执行结果</returns>
        public int updateGroupNode(ArrayList parameters)
        {
            // Caller-built list forwarded as updGNode.
            return sendInfoCmd("updGNode", parameters);
        }

        /// <summary>
        /// 请求我的视频视图列表
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>请求的执行结果</returns>
        public int RequestMyVideoViewList(ArrayList parameter)
        {
            // Caller-built list forwarded as ReqMyVideoView.
            return sendInfoCmd("ReqMyVideoView", parameter);
        }

        /// <summary>
        /// 新建我的视频视图记录
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>更新的执行结果</returns>
        public int insertMyNode(ArrayList parameters)
        {
            // Caller-built list forwarded as addMyTreeNode.
            return sendInfoCmd("addMyTreeNode", parameters);
        }

        /// <summary>
        /// 更新我的视频视图文件
        /// </summary>
        /// <param name="uploadingpath"></param>
        /// <param name="parameters"></param>
        /// <param name="ID"></param>
        /// <returns>更新的执行结果</returns>
        public int updateMyVideoViewXMLFile(string uploadingpath, ArrayList parameters, string ID)
        {
            // Same steps as updateGroupViewXMLFile, including the read-write open, ID-based naming
            // and FilePath/ModifyDate entries, but sent as updMyViewFile.
            FileInfo currentFile = new FileInfo(uploadingpath);
            FileStream m_pFileStream = new FileStream(uploadingpath, FileMode.Open);
            Byte[] content = new Byte[m_pFileStream.Length];
            m_pFileStream.Read(content, 0, content.Length);
            m_pFileStream.Close();

            string filename = uploadingpath;
            if (!CheckIsLocalAccess())
            {
                // Name is the ID, an underscore and the 12-hour timestamp text, the same form as
                // for group views.
                filename = ID.ToString() + "_" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff", m_cultureInfo);
                Thread.Sleep(5);
                upload_Stream(filename, ref content);
            }

            Parameter para = new Parameter("FilePath", filename);
            parameters.Add(para);
            para = new Parameter("ModifyDate", currentFile.LastWriteTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(para);

            return sendInfoCmd("updMyViewFile", parameters);
        }
        
        /// <summary>
        /// 删除我的视频视图记录
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>删除的执行结果</returns>
        public int deleteMyNode(ArrayList parameters)
        {
            // Caller-built list forwarded as deleteMyNode.
            return sendInfoCmd("deleteMyNode", parameters);
        }

        /// <summary>
        /// 请求我的视频视图文件
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>请求的执行结果</returns>
        public int requestMyVideoViewXMLFile(ArrayList parameters)
        {
            // Caller-built list forwarded as ReqMyViewFile.
            return sendInfoCmd("ReqMyViewFile", parameters);
        }

        /// <summary>
        /// 更新我的视频视图名称
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>更新的执行结果</returns>
        public int updateMyNode(ArrayList parameters)
        {
            // Caller-built list forwarded as updMyNode.
            return sendInfoCmd("updMyNode", parameters);
        }
        
        /// <summary>
        /// 连接本地数据源
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int connectToLocalDatabase(ArrayList parameter)
        {
            // IniLocalDatabase receives the same list before the conSQLCE command is sent, so its
            // work comes first, and an exception from it stops the command from going out.
            IniLocalDatabase(parameter);
            return sendInfoCmd("conSQLCE", parameter);
        }

        /// <summary>
        /// 断开本地数据源
        /// </summary>
        public void disconnectLocalDatabase()
        {
            // Delegates to disconnectLocalAccess and returns nothing, so unlike the other methods
            // no command result reaches the caller.
            disconnectLocalAccess();
        }


        /// <summary>
        /// Caller-built list forwarded as addCamList.
        /// </summary>
        public int addCameraNameList(ArrayList parameters)
        {
            return sendInfoCmd("addCamList", parameters);
        }

        /// <summary>
        /// Caller-built list forwarded as UpdCamActL.
        /// </summary>
        public int UpdateCameraActiveList(ArrayList parameters)
        {
            return sendInfoCmd("UpdCamActL", parameters);
        }

        /// <summary>
        /// Caller-built list forwarded as updCamList.
        /// </summary>
        public int updateCameraNameList(ArrayList parameters)
        {
            return sendInfoCmd("updCamList", parameters);
        }

        /// <summary>
        /// Sent as updCamListWR, a different command name from updateCameraNameList, with the same
        /// kind of caller-built list.
        /// </summary>
        public int updateCameraNameListForEditSite(ArrayList parameters)
        {
            return sendInfoCmd("updCamListWR", parameters);
        }

        /// <summary>
        /// Caller-built list forwarded as getCamList.
        /// </summary>
        public int getCameraNameList(ArrayList parameters)
        {
            return sendInfoCmd("getCamList", parameters);
        }

        /// <summary>
        /// 添加bookmark
        /// </summary>
        /// <param name="parameters"> site_id,index, name</param>
        /// <returns></returns>
        public int addBookMark(ArrayList parameters)
        {
            // The list is forwarded unchanged, so the caller is responsible for supplying the
            // entries in the form the command takes.
            return sendInfoCmd("addBookMark", parameters);
        }

        /// <summary>
        ///修改bookmark
        /// </summary>
        /// <param name="parameters">site_id,index, name</param>
        /// <returns></returns>
        public int updateBookMark(ArrayList parameters)
        {
            // The command name here is modiBookMark, not a name matching the method.
            return sendInfoCmd("modiBookMark", parameters);
        }

        /// <summary>
        /// 获得某个站点下的所有bookmark，
        /// </summary>
        /// <param name="parameters">site_id</param>
        /// <returns></returns>
        public int getBookMark(ArrayList parameters)
        {
            // Caller-built list forwarded as getBookMark.
            return sendInfoCmd("getBookMark", parameters);
        }
        
        /// <summary>
        /// Caller-built list forwarded as DelBookMark.
        /// </summary>
        public int deleteBookMark(ArrayList parameters)
        {
            return sendInfoCmd("DelBookMark", parameters);
        }

        /// <summary>
        /// 添加nxr
        /// </summary>
        /// <param name="parameters"> site_id,index, name</param>
        /// <returns></returns>
        public int addNXR(ArrayList parameters)
        {
            // Caller-built list forwarded as addNXR, with no checks here.
            return sendInfoCmd("addNXR", parameters);
        }

        /// <summary>
        ///修改nxr
        /// </summary>
        /// <param name="parameters">site_id,index, name</param>
        /// <returns></returns>
        public int updateNXR(ArrayList parameters)
        {
            // The command name here is UpNXR.
            return sendInfoCmd("UpNXR", parameters);
        }

        /// <summary>
        /// 获得某个站点下的所有nxr，
        /// </summary>
        /// <param name="parameters">site_id</param>
        /// <returns></returns>
        public int getNXR(ArrayList parameters)
        {
            // The command name here is ReqNXR.
            return sendInfoCmd("ReqNXR", parameters);
        }

        /// <summary>
        /// Takes the same kind of list as getNXR but sends it as ReqNXRDel.
        /// </summary>
        public int getNXRWithDelegate(ArrayList parameters)
        {
            return sendInfoCmd("ReqNXRDel", parameters);
        }


        public int deleteNXR(ArrayList parameters)
        {
            // Caller-built list forwarded as deleNXR.
            return sendInfoCmd("deleNXR", parameters);
        }
    }
}
