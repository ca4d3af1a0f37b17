#if QT_GUI_LIB
using QtCSharp;
#else
using System;
using System.Windows;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Collections;
using static GarraRex.CmsMsg;
using GarraRex.Objects;
using GarraRex.DebugTools;
using VideoViewXml;
#endif

namespace IC
{
    public partial class VVInfoClient
    {
        /// <summary>
        /// Gets the all system log.
        /// </summary>
        /// <param name="page_num">The page_num.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="startdatetime">The startdatetime.</param>
        /// <param name="enddatetime">The enddatetime.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int GetAllSystemLog(short page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime)
        {

            return m_ic.getSysLog(page_num, filter, startdatetime, enddatetime);
            
        }

        /// <summary>
        /// Gets the report site log.
        /// </summary>
        /// <param name="site_id">The site_id.</param>
        /// <param name="page_num">The page_num.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="startdatetime">The startdatetime.</param>
        /// <param name="enddatetime">The enddatetime.</param>
        /// <param name="extension">The extension.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        /// <remarks>The event logs recorded by the specified site will be written to a file.</remarks>
        public int GetReportSiteLog(string site_id, short page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            if (site_id == null || site_id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
           
            return m_ic.repSiteLog(site_id, page_num, filter, startdatetime, enddatetime, extension);
        }

        /// <summary>
        /// Gets the report site log with customer.
        /// </summary>
        /// <param name="customer_id">The customer_id.</param>
        /// <param name="page_num">The page_num.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="startdatetime">The startdatetime.</param>
        /// <param name="enddatetime">The enddatetime.</param>
        /// <param name="extension">The extension.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        /// <remarks>The event logs recorded by the sites of the customer will be written to a file.</remarks>
        public int GetReportSiteLogWithCustomer(string customer_id, short page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            if (customer_id == null || customer_id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }

            return m_ic.repSiteLogWithCustomer(customer_id, page_num, filter, startdatetime, enddatetime, extension);
        }

        /// <summary>
        /// Gets the report all site log.
        /// </summary>
        /// <param name="page_num">The page_num.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="startdatetime">The startdatetime.</param>
        /// <param name="enddatetime">The enddatetime.</param>
        /// <param name="extension">The extension.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        /// <remarks>All event logs recorded by all sites will be written to a file.</remarks>
        public int GetReportAllSiteLog(short page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            return m_ic.repAllSiteLog(page_num, filter, startdatetime, enddatetime, extension);
        }

        /// <summary>
        /// Gets the report user log.
        /// </summary>
        /// <param name="user_id">The user_id.</param>
        /// <param name="page_num">The page_num.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="startdatetime">The startdatetime.</param>
        /// <param name="enddatetime">The enddatetime.</param>
        /// <param name="extension">The extension.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        /// <remarks>The event logs of the specified user will be written to a file.</remarks>
        public int GetReportUserLog(string user_id, short page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            if (user_id == null || user_id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            
            return m_ic.repUserLog(user_id, page_num, filter, startdatetime, enddatetime, extension);
        }

        /// <summary>
        /// Gets the report user log with group.
        /// </summary>
        /// <param name="group_id">The group_id.</param>
        /// <param name="page_num">The page_num.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="startdatetime">The startdatetime.</param>
        /// <param name="enddatetime">The enddatetime.</param>
        /// <param name="extension">The extension.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        /// <remarks>The event logs of the group will be written to a file.</remarks>
        public int GetReportUserLogWithGroup(string group_id, short page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            if (group_id == null || group_id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }

            return m_ic.repUserLogWithGroup(group_id, page_num, filter, startdatetime, enddatetime, extension);
        }

        /// <summary>
        /// Gets the report all user log.
        /// </summary>
        /// <param name="page_num">The page_num.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="startdatetime">The startdatetime.</param>
        /// <param name="enddatetime">The enddatetime.</param>
        /// <param name="extension">The extension.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        /// <remarks>All event logs will be written to a file.</remarks>
        public int GetReportAllUserLog(short page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            return m_ic.repAllUserLog(page_num, filter, startdatetime, enddatetime, extension);
        }

        /// <summary>
        /// Gets the report system log.
        /// </summary>
        /// <param name="server_id">The server_id.</param>
        /// <param name="page_num">The page_num.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="startdatetime">The startdatetime.</param>
        /// <param name="enddatetime">The enddatetime.</param>
        /// <param name="extension">The extension.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        /// <remarks>The event logs of the specified server will be written to a file.</remarks>
        public int GetReportSystemLog(string server_id, short page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            return m_ic.repSysLog(server_id, page_num, filter, startdatetime, enddatetime, extension);
        }

        /// <summary>
        /// Gets the report all system log.
        /// </summary>
        /// <param name="page_num">The page_num.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="startdatetime">The startdatetime.</param>
        /// <param name="enddatetime">The enddatetime.</param>
        /// <param name="extension">The extension.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        /// <remarks>All event logs will be written to a file.</remarks>
        public int GetReportAllSystemLog(short page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
        {
            return m_ic.repSysLog(page_num, filter, startdatetime, enddatetime, extension);
        }

        /// <summary>
        /// Gets the site check log.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="checktime">The checktime.</param>
        /// <param name="pagenum">The pagenum.</param>
        /// <param name="pagesize">The pagesize.</param>
        /// <returns></returns>
        public int GetSiteCheckLog(short filter, String checktime, int pagenum, int pagesize)
        {
            return m_ic.getSiteCheckLog(filter, checktime, pagenum, pagesize);
        }

        /// <summary>
        /// Gets the report site check log.
        /// </summary>
        /// <param name="startdatetime">The startdatetime.</param>
        /// <param name="enddatetime">The enddatetime.</param>
        /// <param name="ext">The ext.</param>
        /// <returns></returns>
        public int getReportSiteCheckLog(DateTime startdatetime, DateTime enddatetime, string ext)
        {
            return m_ic.repSiteCheckLog(startdatetime, enddatetime, ext);
        }

        /// <summary>
        /// Gets the site check list.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns></returns>
        public int GetSiteCheckList(int filter)
        {
            return m_ic.getSiteCheckList(filter);
        }

        /// <summary>
        /// Gets the alarm image.
        /// </summary>
        /// <param name="site_id">The site_id.</param>
        /// <param name="page_num">The page_num.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int GetAlarmImage(string site_id, short page_num)
        {
            AlarmImage alarmImage = new AlarmImage();
            alarmImage.siteID = site_id;
            return m_ic.getAlarmImage(site_id, page_num);
        }

        /// <summary>
        /// Marks the alarm image as read.
        /// </summary>
        /// <param name="image_id">The image_id.</param>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int MarkAlarmImageAsRead(string image_id)
        {
            if (image_id == null || image_id.Equals(string.Empty))
            {
                return VVInfoClientErrCode.InvalidRequest;
            }
            if (m_userLoggedIn)
            {
                AlarmImage alarmImage = new AlarmImage();
                alarmImage.AlarmImageID = image_id;
                alarmImage.status = AlarmImageStatus.Read;
                return m_ic.updateAlarmImage(alarmImage.convertToCmsMsgParameters());
            }
            else
            {
                return VVInfoClientErrCode.NotLogin;
            }
        }

        /// <summary>
        /// Gets the system settings.
        /// </summary>
        /// <returns>
        /// 	<c>1</c> If success.<br></br>
        /// 	or a standard error code
        /// </returns>
        public int GetSystemSettings()
        {
            ArrayList ariParams = new ArrayList();
            return m_ic.getSysSettings(ariParams);
        }

        /// <summary>
        /// Adds the system settings.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="type">The type.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public int AddSystemSettings(string category, string type, string value)
        {
            SystemSettings sysSettings = new SystemSettings();
            sysSettings.category = category;
            sysSettings.type = type;
            sysSettings.value = value;
            return m_ic.insertSysSettings(sysSettings.convertToCmsMsgParameters());
        }

        /// <summary>
        /// Updates the system settings.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="type">The type.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public int UpdateSystemSettings(string category, string type, string value)
        {
            SystemSettings sysSettings = new SystemSettings();
            sysSettings.category = category;
            sysSettings.type = type;
            sysSettings.value = value;
            return m_ic.updateSysSettings(sysSettings.convertToCmsMsgParameters());
        }

        /// <summary>
        /// Removes the system settings.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public int RemoveSystemSettings(string category, string type)
        {
            SystemSettings sysSettings = new SystemSettings();
            sysSettings.category = category;
            sysSettings.type = type;
            return m_ic.deleteSysSettings(sysSettings.convertToCmsMsgParameters());
        }

        /// <summary>
        /// Release all source in the class
        /// </summary>
        public void Dispose()
        {
            DebugLog.Close();
            m_ic.Dispose();
        }
    }
}
