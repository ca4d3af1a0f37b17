/*
 * Turns typed calls about customers, users, groups, sites, cameras, logs and similar records into
 * named commands. Each public method either builds a new ArrayList of Parameter name/value pairs
 * from its arguments or takes the caller's list, then passes that list with a command string to
 * sendInfoCmd and returns whatever int that call gives back. The private handlers in the event
 * region pass processor notifications on with this instance as the sender. The camera methods are
 * the only ones that touch the file system: they read an image, upload it through upload_Stream
 * when CheckIsLocalAccess returns false, and append a file name and two timestamps before sending.
 */
using System;
using System.Collections;

using System.Collections.Generic;


using System.IO;

using GarraRex.Objects;
using GarraRex.CmsMsg;
using GarraRex.Broadcast;

namespace IC
{
	public partial class VWIC :ICControl
	{
		#region EventProcessor


		/// <summary>
		/// Each handler in this region puts this instance in place of the original sender and
		/// passes the payload on unchanged. Because of the null test, a notification is dropped
		/// without error when the matching field is unset.
		/// </summary>
		private void m_vwresProcessor_OnTxerConnectionReportedEvent(object sender, TxerBroadcastConnObj bconnobj)
		{
			if (mn != null)
			{
				mn(this, bconnobj);
			}
		}

		private void vvresProcessor_OnTxerConnectionUpdatedEvent(object sender, TxerBroadcastConnObj bconnobj)
		{
			if (mk != null)
			{
				mk(this, bconnobj);
			}
		}

		private void vvresProcessor_OnTxerConnectionRemovedEvent(object sender, TxerBroadcastConnObj bconnobj)
		{
			if (mm != null)
			{
				mm(this, bconnobj);
			}
		}

		private void vvresProcessor_OnTxerConnectionReceivedEvent(object sender, TxerBroadcastConnObj bconnobj)
		{
			if (mj != null)
			{
				mj(this, bconnobj);
			}
		}

		/// <summary>
		/// Site and server notifications also carry msg_id, which is passed along untouched with
		/// the array.
		/// </summary>
		private void m_vwresProcessor_OnSiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id)
		{
			if (mq != null)
			{
				mq(this, siteobj, msg_id);
			}
		}

		private void m_vwresProcessor_OnServerReceivedEvent(object sender, ServerObj[] serverobj, int msg_id)
		{
			if (mv != null)
			{
				mv(this, serverobj, msg_id);
			}
		}
		#endregion


		#region Customer Information

		/// <summary>
		/// Most methods below follow this pattern: a new ArrayList per call, one Parameter per
		/// argument, then a single sendInfoCmd call whose int result is returned as is. A null
		/// company_name goes into the Parameter as given, because nothing here checks it.
		/// </summary>
		public int addCustomer(string company_name)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Company", company_name);
			parameters.Add(param);

			return sendInfoCmd("insertCustomer", parameters);
		}
		
		public int getCustomer()
		{
			// An empty list, not null, is passed when a command takes no arguments.
			return sendInfoCmd("getCustomer", new ArrayList());
		}
		/// <summary>
		/// Username and then Password are added as plain Parameter values. Nothing in this method
		/// changes the password before it goes into the list.
		/// </summary>
		public int CheckIsAdminGroupUser(string username, string password)
		{
			ArrayList parameters =new ArrayList();
			Parameter param = new Parameter("Username", username);
			parameters.Add(param);
			param = new Parameter("Password", password);
			parameters.Add(param);
			return sendInfoCmd("checkIsAdminUser", parameters);
		}
        /// <summary>
        /// The caller's list is handed over as is, so the caller decides its keys and their order.
        /// The same list object reaches sendInfoCmd.
        /// </summary>
        public int SendIsManualDisconnect(ArrayList parameters)
        {
            return sendInfoCmd("isManDisconnect", parameters);
        }


        /// <summary>
        /// Company is added before Customer_ID, which is the reverse of the argument order.
        /// </summary>
        public int updateCustomer(string customer_id, string company_name)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Company", company_name);
			parameters.Add(param);
			param = new Parameter("Customer_ID", customer_id);
			parameters.Add(param);

			return sendInfoCmd("updateCustomer", parameters);
		}

		public int deleteCustomer(string customer_id)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Customer_ID", customer_id);
			parameters.Add(param);

			return sendInfoCmd("deleteCustomer", parameters);
		}


		#endregion

		#region User Information

		public int getUser()
		{
			return sendInfoCmd("getUserInfo", new ArrayList());
		}

		



		/// <summary>
		/// insertUser and updateUser take lists the caller has already built. deleteUser differs:
		/// it builds a single User_ID entry itself.
		/// </summary>
		public int insertUser(ArrayList parameters)
		{
			return sendInfoCmd("insertUserInfo", parameters);
		}

        public int updateUser(ArrayList parameters)
        {
            return sendInfoCmd("updateUserInfo", parameters);
        }

		public int deleteUser(string user_id)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("User_ID", user_id);
			parameters.Add(param);

			return sendInfoCmd("deleteUserInfo", parameters);
		}

		#endregion

		#region Right And Control
		public int getRight_Ctrl(string group_id)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Group_ID", group_id);
			parameters.Add(param);

			return sendInfoCmd("getRightCtrl", parameters);
		}

		/// <summary>
		/// Both insert and delete send Right_ID first and Group_ID second, again opposite to the
		/// argument order. If either method changes, keep the two matching.
		/// </summary>
		public int insertRight_Ctrl(string group_id, string right_id)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Right_ID", right_id);
			parameters.Add(param);

			param = new Parameter("Group_ID", group_id);
			parameters.Add(param);

			return sendInfoCmd("insertRightCtrl", parameters);
		}

		public int deleteRight_Ctrl(string group_id, string right_id)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Right_ID", right_id);
			parameters.Add(param);

			param = new Parameter("Group_ID", group_id);
			parameters.Add(param);

			return sendInfoCmd("deleteRightCtrl", parameters);
		}
		#endregion

		#region ContactPerson
		/// <summary>
		/// The contact person methods pass the caller's list straight through. Only
		/// getContactPersonBySite builds its own single Site_ID entry.
		/// </summary>
		public int getContactPerson(ArrayList parameters)
		{
			return sendInfoCmd("getContactPerson", parameters);
		}

		public int updateContactPerson(ArrayList parameters)
		{
			return sendInfoCmd("updateContactPerson", parameters);
		}

		public int addContactPerson(ArrayList parameters)
		{
			return sendInfoCmd("insertContactPerson", parameters);
		}

		public int getContactPersonBySite(string site_id)
		{
			ArrayList parameters =new ArrayList();
			Parameter param = new Parameter("Site_ID", site_id);
			parameters.Add(param);

			return sendInfoCmd("getContactPersonBySite", parameters);

		}

		public int deleteContactPerson(ArrayList parameters)
		{
			return sendInfoCmd("deleteContactPerson", parameters);
		}
		#endregion

        #region SiteContactPerson
        /// <summary>
        /// Site contact person requests use short command names. Apart from the name, each one only
        /// forwards the caller's list.
        /// </summary>
        public int getSiteContactPerson(ArrayList parameters)
        {
            return sendInfoCmd("getSCP", parameters);
        }
        public int addSiteContactPerson(ArrayList parameters)
        {
            return sendInfoCmd("insertSCP", parameters);
        }
        public int updateSiteContactPerson(ArrayList parameters)
        {
            return sendInfoCmd("updateSCP", parameters);
        }
        public int deleteSiteContactPerson(ArrayList parameters)
        {
            return sendInfoCmd("deleteSCP", parameters);
        }
        #endregion SiteContactPerson

        #region Site Matrix
        /// <summary>
        /// SiteMatrixID and nm_id come first. After them comes each object's converted parameter
        /// list, in list order, all flattened into one list. For example, two objects that each
        /// give three entries produce a request of 2 + 6 = 8 entries. An empty list still sends the
        /// two header entries. A null list throws when Count is read.
        /// </summary>
        public int ReplyGetAllSiteEventStatusInAllSiteMatrix(string siteMatrixID, string nm_id, List<SiteMatrixEventStatusObj> list)
        {
            ArrayList parameters = new ArrayList();
            Parameter param = new Parameter("SiteMatrixID", siteMatrixID);
            parameters.Add(param);
            param = new Parameter("nm_id", nm_id);
            parameters.Add(param);
            for (int i = 0; i < list.Count; i++)
            {
                // convertToCmsMsgParameters is called once per object, and every entry it returns
                // is copied into the outgoing list without being filtered.
                ArrayList siteobj = list[i].convertToCmsMsgParameters();
                for (int j = 0; j < siteobj.Count; j++)
                {
                    parameters.Add(siteobj[j]);
                }
            }
            return sendInfoCmd("RGASESIASM", parameters);
        }
        /// <summary>
        /// This has the same layout as the event-status reply, but it carries connection-error
        /// objects and uses its own command string.
        /// </summary>
        public int ReplyGetAllSiteConnectionErrorInAllSiteMatrix(string siteMatrixID, string nm_id, List<SiteMatrixConnectionErrorObj> list)
        {
            ArrayList parameters = new ArrayList();
            Parameter param = new Parameter("SiteMatrixID", siteMatrixID);
            parameters.Add(param);
            param = new Parameter("nm_id", nm_id);
            parameters.Add(param);
            for (int i = 0; i < list.Count; i++)
            {
                ArrayList siteobj = list[i].convertToCmsMsgParameters();
                for (int j = 0; j < siteobj.Count; j++)
                {
                    parameters.Add(siteobj[j]);
                }
            }
            return sendInfoCmd("RGASCEIASM", parameters);
        }
        /// <summary>
        /// This sends a single change. Only SiteMatrixID comes before the object's own entries and
        /// there is no nm_id, so an object giving three entries yields four in total.
        /// </summary>
        public int SendASiteConnectionErrorChangedInASiteMatrix(string siteMatrixID, SiteMatrixConnectionErrorObj obj)
        {
            ArrayList parameters = new ArrayList();
            Parameter param = new Parameter("SiteMatrixID", siteMatrixID);
            parameters.Add(param);
            ArrayList siteobj = obj.convertToCmsMsgParameters();
            for (int i = 0; i < siteobj.Count; i++)
            {
                parameters.Add(siteobj[i]);
            }
            return sendInfoCmd("SASCECIASM", parameters);
        }
        /// <summary>
        /// This mirrors the connection-error change above for an event-status object, with its own
        /// command string.
        /// </summary>
        public int SendASiteEventStatusChangedInASiteMatrix(string siteMatrixID, SiteMatrixEventStatusObj obj)
        {
            ArrayList parameters = new ArrayList();
            Parameter param = new Parameter("SiteMatrixID", siteMatrixID);
            parameters.Add(param);
            ArrayList siteobj = obj.convertToCmsMsgParameters();
            for (int i = 0; i < siteobj.Count; i++)
            {
                parameters.Add(siteobj[i]);
            }
            return sendInfoCmd("SASESCIASM", parameters);
        }
        #endregion

		#region Site

		/// <summary>
		/// The site methods below pass the caller's list on unchanged, except for the ones that
		/// build their own Site_ID or Group_ID entries.
		/// </summary>
		public int addSite(ArrayList parameters)
		{
			return sendInfoCmd("insertSite", parameters);
		}

		public int UpdateSiteCustomer(ArrayList parameters)
		{
			return sendInfoCmd("updateSiteCust", parameters);
		}

		public int updateSite(ArrayList parameters)
		{
			return sendInfoCmd("updateSite", parameters);
		}

		public int deleteSite(ArrayList parameters)
		{
			return sendInfoCmd("deleteSite", parameters);
		}
	
		public int getSite(ArrayList parameters)
		{
			return sendInfoCmd("getSite", parameters);
		}

        /// <summary>
        /// This differs from getSite only in the command name it sends.
        /// </summary>
        public int getIncludeDeletedSite(ArrayList parameters)
        {
            return sendInfoCmd("getFulSiteLis", parameters);
        }

        /// <summary>
        /// The int limit is sent as decimal text under the key SupportOnvif, so 4 becomes "4". The
        /// key does not match the argument name, so keep the key as it is when renaming the
        /// argument.
        /// </summary>
        public int getSiteByGroup(string group_id, int maxNumOfOnvifSiteAllowed)
		{
			ArrayList parameters =new ArrayList();
			Parameter param = new Parameter("Group_ID", group_id);
			parameters.Add(param);
            param = new Parameter("SupportOnvif", maxNumOfOnvifSiteAllowed.ToString());
            parameters.Add(param);

			return sendInfoCmd("getSByGrp", parameters);
		}

		public int getSiteEvent(string siteID)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Site_ID", siteID);
			parameters.Add(param);

			return sendInfoCmd("getSiteEvents", parameters);
		}
		/// <summary>
		/// The query text is sent word for word as a single Query entry. Nothing here parses or
		/// escapes it.
		/// </summary>
		public int getDataByQuery(string query)
		{
			ArrayList parameters = new ArrayList();
			Parameter param =new Parameter("Query",query);
			parameters.Add(param);

			return sendInfoCmd("getDataByQuery", parameters);
		}

        public int getConnectionInfo()
        {
            ArrayList parameters = new ArrayList();
            return sendInfoCmd("getConnInfo", parameters);
        }

        public int getSystemInfo(string query)
        {
            ArrayList parameters = new ArrayList();            
            return sendInfoCmd("getSystemInfo", parameters);
        }
		#endregion

		#region KeyHolder

		/// <summary>
		/// The key holder methods forward the caller's list under their command names.
		/// </summary>
		public int addKeyHolder(ArrayList parameters)
		{
			return sendInfoCmd("insertKeyHolder", parameters);
		}

		public int updateKeyHolder(ArrayList parameters)
		{
			return sendInfoCmd("updateKeyHolder", parameters);
		}
	
		public int getKeyHolder(ArrayList parameters)
		{
			return sendInfoCmd("getKeyHolder", parameters);
		}

		#endregion

		#region Access Control

		public int getAccess_Ctrl(string site_id)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Site_ID", site_id);
			parameters.Add(param);

			return sendInfoCmd("getAccessCtrl", parameters);
		}

		/// <summary>
		/// This uses the same getAccessCtrl command as getAccess_Ctrl. The only difference is the
		/// key, Group_ID instead of Site_ID, so the two requests can be told apart only by that
		/// key.
		/// </summary>
		public int getAccess_CtrlByGroup(string group_id)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Group_ID", group_id);
			parameters.Add(param);

			return sendInfoCmd("getAccessCtrl", parameters);
		}

		/// <summary>
		/// Insert and delete both send Site_ID before Group_ID, matching the argument order.
		/// </summary>
		public int insertAccess_Ctrl(string site_id, string group_id)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Site_ID", site_id);
			parameters.Add(param);

			param = new Parameter("Group_ID", group_id);
			parameters.Add(param);

			return sendInfoCmd("insertAccessCtrl", parameters);
		}

		public int deleteAccess_Ctrl(string site_id, string group_id)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Site_ID", site_id);
			parameters.Add(param);

			param = new Parameter("Group_ID", group_id);
			parameters.Add(param);

			return sendInfoCmd("deleteAccessCtrl", parameters);
		}

		#endregion

		#region Server

		/// <summary>
		/// The site id is sent as the only entry, under Site_ID.
		/// </summary>
		public int getFreeServer(string site_id)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Site_ID", site_id);
			parameters.Add(param);

			return sendInfoCmd("getFreeServer", parameters);
		}

        public int getServer(ArrayList parameters)
        {
            return sendInfoCmd("getServer", parameters);
        }
		#endregion

		#region Authentication
		/// <summary>
		/// The right lookup is keyed only by User_ID and sent as getRight.
		/// </summary>
		public int getUserRight(string user_id)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("User_ID", user_id);
			parameters.Add(param);

			return sendInfoCmd("getRight", parameters);
		}
		#endregion Authentication

		#region alarm image

		/// <summary>
		/// page_num is sent as decimal text, so 2 becomes "2".
		/// </summary>
		public int getAlarmImage(string site_id, Int16 page_num)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Site_ID", site_id);
			parameters.Add(param);
			param = new Parameter("PageNum", page_num.ToString());
			parameters.Add(param);

			return sendInfoCmd("getAlarmImage", parameters);
		}

		public int updateAlarmImage(ArrayList parameters)
		{
			return sendInfoCmd("updateAlarmImage", parameters);
		}


		#endregion

		#region Camera Info

		public int getCameraList(ArrayList parameters)
		{
			return sendInfoCmd("getCamera", parameters);
		}

		/// <summary>
		/// Reads the whole image at uploadingpath into memory. It then fills a CameraObj from the
		/// caller's list to get the site and channel, and builds the reference picture name from
		/// them. The upload runs only for non-local access. The file name and the file's creation
		/// and last-write times are appended to the caller's list either way, so the list grows by
		/// three entries on each call. A missing file makes the FileStream constructor throw before
		/// anything is sent.
		/// </summary>
		public int insertCameraList(string uploadingpath, ArrayList parameters)
		{
			FileInfo pathinfo = new FileInfo(uploadingpath);
			FileStream stream = new FileStream(uploadingpath, FileMode.Open);
			byte[] img_data = new byte[stream.Length];
            stream.Read(img_data, 0, img_data.Length);
			stream.Close();

			CameraObj camobj = new CameraObj();

			// readParameters supplies the SiteID and ChannelID used below. camobj itself is never
			// sent; only the caller's list is.
			camobj.readParameters(parameters);

            // Site ids shorter than eight characters are zero-padded to eight digits, so "123"
            // becomes "00000123". Convert.ToUInt32 throws for non-numeric or negative text, which
            // stops the request here.
            if (camobj.SiteID.Length < 8)
            {
                camobj.SiteID = String.Format("{0:D8}", Convert.ToUInt32(camobj.SiteID));
            }
            
            // The site part is padded again through Convert.ToInt32, so "00000123" stays
            // "00000123". An id longer than eight digits is kept in full, and one above
            // Int32.MaxValue throws.
            string filename = "Reference_pic_site_" + String.Format("{0:D8}", Convert.ToInt32(camobj.SiteID)) + "_cam_" + (camobj.ChannelID + 1) + ".bmp";

            // With local access the bytes read above are not used.
            if (!CheckIsLocalAccess())
            {
                //local connection doesn't need pre-determined, only remote connection need to pre-determined to upload
                upload_Stream(filename, ref img_data);           
            }

			// The file name is added whether or not an upload took place.
			Parameter param = new Parameter("FileName",filename);
            parameters.Add(param);

            // The timestamps come from the local file's metadata. Like every other date in this
            // file, they are formatted with the shared m_formatStr and m_cultureInfo.
            param = new Parameter("FileCreationDate", pathinfo.CreationTime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

            param = new Parameter("FileLastUpdatedDate", pathinfo.LastWriteTime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			return sendInfoCmd("insertCamera", parameters);
		}

		/// <summary>
		/// Unlike insertCameraList, this reads the site and channel straight from fixed positions
		/// in the caller's list: index 0 as the site id and index 2 as the zero-based channel. A
		/// list with fewer than three entries therefore throws on the remote path. With local
		/// access, the name sent is the full local path given in uploadingpath, not the built
		/// reference name.
		/// </summary>
		public int updateCameraList(string uploadingpath, ArrayList parameters)
		{
			
			FileInfo pathinfo = new FileInfo(uploadingpath);
            FileStream stream = new FileStream(uploadingpath, FileMode.Open);
            byte[] img_data = new byte[stream.Length];
            stream.Read(img_data, 0, img_data.Length);
            stream.Close();


            string filename = uploadingpath;

            if (!CheckIsLocalAccess())
            {
                // The padding writes back into the caller's Parameter at index 0, so the caller's
                // list is changed in place; for example, "45" becomes "00000045".
                if (((Parameter)parameters[0]).value.Length < 8)
                {
                    ((Parameter)parameters[0]).value = String.Format("{0:D8}", Convert.ToUInt32(((Parameter)parameters[0]).value));
                }
                // The channel is shifted up by one. For site "00000045" and channel "0" at index
                // 2, the file is named Reference_pic_site_00000045_cam_1.bmp.
                filename = "Reference_pic_site_" + ((Parameter)parameters[0]).value + "_cam_" + (Convert.ToInt32((((Parameter)parameters[2]).value)) + 1) + ".bmp";
                upload_Stream(filename, ref img_data);
          
            }

			// As in the insert, three entries are appended to the caller's list after any upload.
			Parameter param = new Parameter("FileName",filename);
			parameters.Add(param);

			param = new Parameter("FileCreationDate", pathinfo.CreationTime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("FileLastUpdatedDate", pathinfo.LastWriteTime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			return sendInfoCmd("updateCamera", parameters);
		}

		/// <summary>
		/// This overload takes no file. It sends the list unchanged under the same updateCamera
		/// command, with no FileName or timestamp entries added.
		/// </summary>
		public int updateCameraList(ArrayList parameters)
		{
			return sendInfoCmd("updateCamera", parameters);
		}

		public int deleteCameraList(ArrayList parameters)
		{
			return sendInfoCmd("deleteCamera", parameters);
		}

		/// <summary>
		/// The picture request forwards the caller's list under the short command getCamPic.
		/// </summary>
		public int getCameraPicture(ArrayList parameters)
		{
            return sendInfoCmd("getCamPic", parameters);
		}
		#endregion

		#region groups

		public int getGroup()
		{
			return sendInfoCmd("getGroupInfo", new ArrayList());
		}

		/// <summary>
		/// New groups are described only by Group_Name; the id is not supplied here.
		/// </summary>
		public int insertGroup(string group_name)
		{
			ArrayList parameters =new ArrayList();
			Parameter param = new Parameter("Group_Name", group_name);
			parameters.Add(param);

			return sendInfoCmd("insertGroupInfo", parameters);
		}

		/// <summary>
		/// Group_Name is added before Group_ID, the reverse of the argument order.
		/// </summary>
		public int updateGroup(string group_id, string group_name)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Group_Name", group_name);
			parameters.Add(param);

			param = new Parameter("Group_ID", group_id);
			parameters.Add(param);

			return sendInfoCmd("updateGroupInfo", parameters);
		}

		public int deleteGroup(string group_id)
		{
			ArrayList parameters = new ArrayList();
			Parameter param = new Parameter("Group_ID", group_id);
			parameters.Add(param);

			return sendInfoCmd("deleteGroupInfo", parameters);
		}
		#endregion

		#region Current Connected Transmitter
		/// <summary>
		/// No arguments are needed, so an empty list is sent.
		/// </summary>
		public int getCurrentTxers()
		{
			return sendInfoCmd("getCurrentTxers", new ArrayList());
		}
		#endregion

        #region SiteCheck
        /// <summary>
        /// Clearing alerts and starting a manual check both send only User_ID, each under its own
        /// command.
        /// </summary>
        public int clearSiteCheckAlert(string user_id)
        {
            ArrayList parameters = new ArrayList();
            Parameter param = new Parameter("User_ID", user_id);
            parameters.Add(param);

            return sendInfoCmd("clearSiteCheckAlert", parameters);
        }

        public int DoSiteCheckManually(string user_id)
        {
            ArrayList parameters = new ArrayList();
            Parameter param = new Parameter("User_ID", user_id);
            parameters.Add(param);
            return sendInfoCmd("doSiteCheckManually", parameters);
        }
        #endregion

        #region StandbyUnit
        public int GetStandbyUnitSettings()
        {
            return sendInfoCmd("getSUSett", new ArrayList());
        }
        /// <summary>
        /// The flag is sent as lowercase "true" or "false". bool.ToString() would give "True" or
        /// "False" instead.
        /// </summary>
        public int SetStandbyUnitActive(bool active)
        {
            ArrayList parameters = new ArrayList();
            if (active)
            {
                Parameter param = new Parameter("Active", "true");
                parameters.Add(param);
            }
            else
            {
                Parameter param = new Parameter("Active", "false");
                parameters.Add(param);
            }
            return sendInfoCmd("setSUActive", parameters);
        }
        #endregion StandbyUnit

        /// <summary>
        /// The ip argument is sent under the key Name, alongside the component Type.
        /// </summary>
        public int RestartComponent(string componentType, string ip)
        {
            ArrayList parameters = new ArrayList();
            Parameter param = new Parameter("Type", componentType);
            parameters.Add(param);

            param = new Parameter("Name", ip);
            parameters.Add(param);

            return sendInfoCmd("RestartCom", parameters);
        }


		#region Logging

		/// <summary>
		/// The entries go in the order Site_ID, User_ID, ErrorCode, WriterClientID, so client_id,
		/// the first argument, is added last. The Int16 code is sent as decimal text, so -1 becomes
		/// "-1".
		/// </summary>
		public int logError(string client_id, string site_id, string user_id, Int16 errorCode)
		{
			ArrayList parameters = new ArrayList();

			Parameter param = new Parameter("Site_ID", site_id);
			parameters.Add(param);

			param = new Parameter("User_ID", user_id);
			parameters.Add(param);

			param = new Parameter("ErrorCode", errorCode.ToString());
			parameters.Add(param);

			param = new Parameter("WriterClientID", client_id);
			parameters.Add(param);

			return sendInfoCmd("logError", parameters);
		}

        /// <summary>
        /// Software-setting and user-connection logs forward the caller's list unchanged.
        /// </summary>
        public int logSoftwareSetting(ArrayList parameters)
        {
            return sendInfoCmd("logSoftwareSetting", parameters);
        }

        public int logUserConn(ArrayList parameters)
        {
            return sendInfoCmd("logUserConn", parameters);
        }

		/// <summary>
		/// The operation enum is cast to int and sent as its number, so a member whose value is 7
		/// goes out as "7". Renumbering UserOperation changes what is sent.
		/// </summary>
		public int logUserOperation( string client_id, string user_id, UserOperation oper_code, string remarks)
		{
			ArrayList parameters = new ArrayList();

			Parameter param = new Parameter("User_ID", user_id);
			parameters.Add(param);

			param = new Parameter("WriterClientID", client_id);
			parameters.Add(param);

			param = new Parameter("Operation", ((int)oper_code).ToString());
			parameters.Add(param);

			param = new Parameter("Remarks", remarks);
			parameters.Add(param);

			return sendInfoCmd("logUserOp", parameters);
		}
		
		
		/// <summary>
		/// The log queries in this region share one shape: an optional owner key, then PageNum,
		/// StartDateTime, EndDateTime and Filter. Dates are formatted through m_formatStr with
		/// m_cultureInfo as the format provider.
		/// </summary>
		public int getSiteLog(string site_id, Int16 page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			ArrayList parameters = new ArrayList();

			Parameter param = new Parameter("Site_ID", site_id);
			parameters.Add(param);

			param = new Parameter("PageNum", page_num.ToString());
			parameters.Add(param);

			param = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			// Convert.ToInt16 turns the enum into its numeric value, so a filter whose value is 3
			// is sent as "3". An enum value outside the Int16 range throws OverflowException.
			param = new Parameter("Filter", Convert.ToInt16(filter).ToString());
			parameters.Add(param);

			return sendInfoCmd("getSiteLog", parameters);
		}

		/// <summary>
		/// This is the same as getSiteLog, but keyed by Customer_ID and sent as getSiteLogG.
		/// </summary>
		public int getSiteLogWithCustomer(string customer_id, Int16 page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			ArrayList parameters = new ArrayList();

			Parameter param = new Parameter("Customer_ID", customer_id);
			parameters.Add(param);

			param = new Parameter("PageNum", page_num.ToString());
			parameters.Add(param);

			param = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("Filter", Convert.ToInt16(filter).ToString());
			parameters.Add(param);

			return sendInfoCmd("getSiteLogG", parameters);
		}

		/// <summary>
		/// There is no owner key here: the list starts at PageNum and the command is getSiteLogA.
		/// </summary>
		public int getAllSiteLog(Int16 page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			ArrayList parameters = new ArrayList();

			Parameter param = new Parameter("PageNum", page_num.ToString());
			parameters.Add(param);

			param = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("Filter", Convert.ToInt16(filter).ToString());
			parameters.Add(param);

			return sendInfoCmd("getSiteLogA", parameters);
		}

		/// <summary>
		/// The user log queries mirror the site ones, but use UserFilter and keys tied to a user or
		/// a group.
		/// </summary>
		public int getUserLog(string user_id, Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			ArrayList parameters = new ArrayList();

			Parameter param = new Parameter("User_ID", user_id);
			parameters.Add(param);

			param = new Parameter("PageNum", page_num.ToString());
			parameters.Add(param);

			param = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("Filter", Convert.ToInt16(filter).ToString());
			parameters.Add(param);

			return sendInfoCmd("getUserLog", parameters);
		}

		/// <summary>
		/// Keyed by Group_ID and sent as getUserLogG; otherwise the same as getUserLog.
		/// </summary>
		public int getUserLogWithGroup(string group_id, Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			ArrayList parameters = new ArrayList();

			Parameter param = new Parameter("Group_ID", group_id);
			parameters.Add(param);

			param = new Parameter("PageNum", page_num.ToString());
			parameters.Add(param);

			param = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("Filter", Convert.ToInt16(filter).ToString());
			parameters.Add(param);

			return sendInfoCmd("getUserLogG", parameters);
		}

		/// <summary>
		/// There is no owner key here; the command is getUserLogA.
		/// </summary>
		public int getAllUserLog(Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			ArrayList parameters = new ArrayList();

			Parameter param = new Parameter("PageNum", page_num.ToString());
			parameters.Add(param);

			param = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("Filter", Convert.ToInt16(filter).ToString());
			parameters.Add(param);

			return sendInfoCmd("getUserLogA", parameters);
		}

		/// <summary>
		/// Server_ID is added last, after Filter, unlike the other log queries, where the owner key
		/// comes first.
		/// </summary>
		public int getSysLog(string server_id, Int16 page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			ArrayList parameters = new ArrayList();

			Parameter param = new Parameter("PageNum", page_num.ToString());
			parameters.Add(param);

			param = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("Filter", Convert.ToInt16(filter).ToString());
			parameters.Add(param);

			param = new Parameter("Server_ID", server_id);
			parameters.Add(param);


			return sendInfoCmd("getSysLog", parameters);
		}

		/// <summary>
		/// This overload takes no server id and sends getSysLogA with only the four common entries.
		/// </summary>
		public int getSysLog(Int16 page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			ArrayList parameters = new ArrayList();

			Parameter param = new Parameter("PageNum", page_num.ToString());
			parameters.Add(param);

			param = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
			parameters.Add(param);

			param = new Parameter("Filter", Convert.ToInt16(filter).ToString());
			parameters.Add(param);

			return sendInfoCmd("getSysLogA", parameters);
		}


		
		#endregion

	}
}
