/*
 * Handles requests that read and write the local SQL Server Compact store for video view layouts,
 * contact persons, user accounts, user groups, per-site switch masks and site map images. Almost
 * every method asks the shared m_sqlBuilder for SQL built from a list of CmsMsg.Parameter
 * name/value pairs, runs it on the shared connection m_sqlConn, and hands any failure to
 * ThrowException together with the request. Users, groups and video views are soft-deleted by
 * adding a Deleted = 1 parameter to an update, while reads add Deleted = 0 so those rows drop out.
 * The video view and site map methods also keep files under StorePath. DeleteVideoView and
 * DeleteVideoViewSubNode call each other to remove a whole node tree depth first.
 */
namespace IC
{
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GarraRex;
using GarraRex.DebugTools;
using GarraRex.Objects;
using VideoViewXml;
using ProjectGlobal;

public partial class RequestProcessor
{

		#region Function Implement
        /// <summary>Get video view xml file</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        /// <param name="nm_id"></param>
        /// <param name="tableName"></param>
        /// <returns>parameters</returns>
        public ArrayList getVideoViewXMLFile(ArrayList parameters, CmsMsg req, int nm_id, string tableName)
		{
            // Stays an empty list unless a matching row is found and converted, so callers get an
            // empty list both for "no match" and for a caught error.
            ArrayList parameters2 = new ArrayList();
			DataSet ds = new DataSet();
			
			try
			{
				// build video view node
				VideoViewNode node = new VideoViewNode();
				// The node starts with whatever the request carries; the ID and style read from
				// the database below overwrite those fields.
				node.readCmsMsg(parameters);

				// build command
				string strSql = m_sqlBuilder.getCommand(tableName, parameters);

				// create command object
				SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
				cmd.ExecuteNonQuery();

				// create data adapter
				using (SqlCeDataAdapter adpt = new SqlCeDataAdapter(strSql, m_sqlConn))
				{
					// using table mapping
					adpt.TableMappings.Add("Table", tableName);
					// The mapping names the filled table after tableName, but the code below reads
					// it as Tables[0], and only its first row counts.
					adpt.Fill(ds);
				}

				if (ds.Tables[0].Rows.Count > 0)
				{
					DataRow row = ds.Tables[0].Rows[0];

					// GroupVideoView rows are keyed by Node_ID and every other table by MyNode_ID;
					// DeleteVideoView and DeleteVideoViewSubNode make the same split.
					if (tableName == "GroupVideoView")
					{
						node.ID = row["Node_ID"].ToString();
					}
					else
					{
						node.SetMyNodeID(row["MyNode_ID"].ToString());
					}

					string strVideoViewStyle = row["Style"].ToString();

					// A row with an empty Style gets no file path; the node is still converted and
					// returned with just its ID.
					if (strVideoViewStyle != "")
					{
						node.videoViewStyle = (VideoViewStyles.Style)Convert.ToInt32(strVideoViewStyle);
						string userPath = "";
						// Left-pads the ID with zeros to eight characters to form the file name,
						// e.g. "123" has length 3, so the loop runs 5 times and gives "00000123";
						// an ID of eight or more characters is left as is.
						int size = node.ID.Length;
						for (short i = 0; i < (8 - size); i++)
						{
							node.ID = ("0" + node.ID);
						}
						try
						{
							string str = "";
							// Picks the name of the template folder that holds the starting file
							// for this style; a style not listed here leaves str empty, so the
							// template path then has an empty folder segment.
							if (node.videoViewStyle == VideoViewStyles.Style.Style2x2)
							{
								str = "view3b4m";
							}
							else if (node.videoViewStyle == VideoViewStyles.Style.Style3x3)
							{
								str = "view1b7m";
							}
							else if (node.videoViewStyle == VideoViewStyles.Style.Style3x3_IR)
							{
								str = "view3x3";
							}
							else if (node.videoViewStyle == VideoViewStyles.Style.Style3x3P)
							{
								str = "view2b8m";
							}
							else if (node.videoViewStyle == VideoViewStyles.Style.Style4x4)
							{
								str = "view4x3";
							}
							else if (node.videoViewStyle == VideoViewStyles.Style.Style4x4P)
							{
								str = "view1b12m";
							}
							else if (node.videoViewStyle == VideoViewStyles.Style.Style4x4_IR)
							{
								str = "view3x5";
							}
							else if (node.videoViewStyle == VideoViewStyles.Style.Style5x5)
							{
								str = "view4x4";
							}
							else if (node.videoViewStyle == VideoViewStyles.Style.Style5x5_IR)
							{
								str = "view5x5";
							}
							else if (node.videoViewStyle == VideoViewStyles.Style.Style6x6)
							{
								str = "view6x6";
							}
							else if (node.videoViewStyle == VideoViewStyles.Style.Style8x6)
							{
								str = "view8x6";
							}
							else if (node.videoViewStyle == VideoViewStyles.Style.Style7x7_IR)
							{
								str = "view7x7";
							}

							// The working copy lives in a folder named after the enum member
							// itself (string concatenation uses the enum name, e.g. Style2x2),
							// separate from the template folder chosen above.
							userPath = StorePath + tableName + Path.DirectorySeparatorChar + node.videoViewStyle + Path.DirectorySeparatorChar;
							// The copy is made only once; an existing copy is reused as is, so
							// later changes to the template never reach it.
							if (!File.Exists(userPath + node.ID))
							{
								//user dir not exist, so create first
								if (!Directory.Exists(userPath))
								{
									Directory.CreateDirectory(userPath);
								}
								string oriPath = StorePath + tableName + Path.DirectorySeparatorChar + str + Path.DirectorySeparatorChar + node.ID;
								if (File.Exists(oriPath))
								{
									File.Copy(oriPath, userPath + node.ID);
									// The copy still names the template in its Style attribute, so
									// that text is rewritten to the enum name to match the folder
									// it now sits in.
									ReplaceInFile(userPath + node.ID, "Style=\"" + str + "\"", "Style=\"" + node.videoViewStyle + "\"");
								}
							}
						}
						catch (Exception exception1)
						{
							// A file-system failure is only logged; userPath is rebuilt so the
							// node still gets a path, even though the file may not exist.
							DebugLog.WriteExceptionLineEx(this, exception1.Message, "getVideoViewXMLFile");
							userPath = StorePath + tableName + Path.DirectorySeparatorChar + node.videoViewStyle + Path.DirectorySeparatorChar;
						}
						// Set whether or not a file was found or copied; callers get a path, not a
						// promise that the file exists.
						node.filePath = userPath + node.ID;

					}

                    parameters2 = node.convertToCmsMsgParameters();

				}
			}
			catch (Exception exception2)
			{
				// Any database or conversion failure ends here, and parameters2 stays the empty
				// list created above.
				ThrowException(exception2, req);
			}
            return parameters2;

		}
			
		/// <summary>
		/// Replace any searched text with desired string.
		/// </summary>
		/// <param name="filePath">File Name with path</param>
		/// <param name="searchText">Search string</param>
		/// <param name="replaceText">Replace string</param>
		public static void ReplaceInFile(string filePath, string searchText, string replaceText)
		{
			string orgText="";
			// Reads the whole file into memory and closes the reader before the writer opens the
			// same path, so the file is never open twice at once.
			using (StreamReader reader = new StreamReader(filePath)) 
			{
				orgText = reader.ReadToEnd();
			}
			// searchText is used as a regular expression pattern, not as literal text, and every
			// match in the file is replaced.
			orgText = Regex.Replace(orgText, searchText, replaceText);
			using (StreamWriter writer = new StreamWriter(filePath)) 
			{
				writer.Write(orgText);
			}
		}


        /// <summary>Delete video view by ID</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        /// <param name="tableName"></param>
        public void DeleteVideoView(ArrayList parameters, CmsMsg req, string tableName)
		{
			try
			{
				VideoViewNode node = new VideoViewNode();
				DataSet ds = new DataSet();

				// The rows matching the request are read before the Deleted flag is added to
				// parameters, so this query uses only the caller's own filters.
				string strSql = m_sqlBuilder.getCommand(tableName, parameters);

				// create command object
				SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
				cmd.ExecuteNonQuery();

				using (SqlCeDataAdapter adpt = new SqlCeDataAdapter(strSql, m_sqlConn))
				{
					// using table mapping
					adpt.TableMappings.Add("Table", tableName);
					adpt.Fill(ds);
				}

                // build update command
                CmsMsg.Parameter p = new CmsMsg.Parameter("Deleted", "1");
                // Appends to the caller's list, so the caller's parameters also carry Deleted = 1
                // after this call.
                parameters.Add(p);

                // The soft delete is an update keyed on the same column that identifies the node,
                // Node_ID for GroupVideoView and MyNode_ID elsewhere.
                if (tableName == "GroupVideoView")
                {
                    strSql = m_sqlBuilder.updateCommand(tableName, "Node_ID", parameters);
                }
                else
                {
                    strSql = m_sqlBuilder.updateCommand(tableName, "MyNode_ID", parameters);
                }

				// create command object
				cmd = new SqlCeCommand(strSql, m_sqlConn);
				cmd.ExecuteNonQuery();
				// next, delete subnodes
				if (ds.Tables[0].Rows.Count > 0)
				{
					// Only the first row read before the update drives the file removal and the
					// descent into children.
					DataRow row = ds.Tables[0].Rows[0];

					if (tableName == "GroupVideoView")
					{
						node.ID = row["Node_ID"].ToString();
					}
					else
					{
						node.SetMyNodeID(row["MyNode_ID"].ToString());
					}

					int type = Convert.ToInt32(row["NodeType"]);
					node.type = (VideoViewNodeType)type;

					// Only nodes with a stored style have a layout file to remove.
					if (row["Style"].ToString() != string.Empty)
					{
						int style = Convert.ToInt32(row["Style"]);
						node.videoViewStyle = (VideoViewStyles.Style)style;

						// Pads to eight digits exactly as getVideoViewXMLFile does, so the name
						// matches the file that method created.
						int size = node.ID.Length;
						for (short i = 0; i < (8 - size); i++)
						{
							node.ID = ("0" + node.ID);
						}
						// The path is built from tableName and the style name without the
						// StorePath prefix that getVideoViewXMLFile uses.
						string filePath = tableName + Path.DirectorySeparatorChar + node.videoViewStyle + Path.DirectorySeparatorChar + node.ID;
						if (File.Exists(filePath))
						{
							File.Delete(filePath);
						}
					}

					// Children are found by this node's ID as their ParentID; each child goes back
					// through DeleteVideoView, so the whole subtree is soft-deleted depth first.
					if (tableName == "GroupVideoView")
					{
						DeleteVideoViewSubNode(node.ID, req, tableName);
					}
					else
					{
						DeleteVideoViewSubNode(node.GetMyNodeID(), req, tableName);
					}
				}
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
		}

        /// <summary>Delete sub node</summary>
        /// <param name="parentID"></param>
        /// <param name="req"></param>
        /// <param name="tableName"></param>
        private void DeleteVideoViewSubNode(string parentID, CmsMsg req, string tableName)
		{
			// A single node object is reused for every child row; only its ID field is reset per
			// row before it is converted to parameters.
			VideoViewNode node = new VideoViewNode();
			DataSet ds = new DataSet();

			ArrayList parameters = new ArrayList();
			CmsMsg.Parameter p;

			// Children are matched by ParentID, and only ones not yet deleted are selected.
			p = new CmsMsg.Parameter("ParentID", parentID);
			parameters.Add(p);
			// Because DeleteVideoView marks a node deleted before it descends, this Deleted = 0
			// filter keeps a node that has already been handled from being picked up again.
			p = new CmsMsg.Parameter("Deleted", "0");
			parameters.Add(p);

			// build command
			string strSql = m_sqlBuilder.getCommand(tableName, parameters);

			// create command object
			SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
			cmd.ExecuteNonQuery();

			using (SqlCeDataAdapter adpt = new SqlCeDataAdapter(strSql, m_sqlConn))
			{
				// using table mapping
				adpt.TableMappings.Add("Table", tableName);
				adpt.Fill(ds);
			}

			// An empty result ends the recursion for this branch.
			for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
			{
				DataRow row = ds.Tables[0].Rows[i];

				if (tableName.Equals("GroupVideoView"))
				{
					node.ID = row["Node_ID"].ToString();
				}
				else
				{
					node.SetMyNodeID(row["MyNode_ID"].ToString());
				}

                // The parameters from convertToCmsMsgParameters become the filter for the
                // recursive DeleteVideoView call on that child.
                parameters = node.convertToCmsMsgParameters();

				// delete node and all its subnodes
				DeleteVideoView(parameters, req, tableName);
			}
		}

        /// <summary>Get contact person</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        private DataSet getContactPerson(ArrayList parameters, CmsMsg req)
		{
			// The DataSet name and the "ContactPerson" table mapping set how the result is
			// labelled for the caller; on error the empty DataSet is still returned after
			// ThrowException.
			DataSet ds = new DataSet("CMSDATASET");

			try
			{
				// build command
				string strSql = m_sqlBuilder.getCommand("ContactPerson", parameters);

				using (SqlCeDataAdapter adpt = new SqlCeDataAdapter(strSql, m_sqlConn))
				{
					// using table mapping
					adpt.TableMappings.Add("Table", "ContactPerson");
					adpt.Fill(ds);
				}
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
			return ds;
		}

        /// <summary>Insert contact person</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        public void insertContactPerson(ArrayList parameters, CmsMsg req)
		{
			try
			{
				// Runs the builder's insert statement for ContactPerson directly; no Deleted flag
				// is added here, unlike the UserInfo and GroupInfo inserts.
				string strSql = m_sqlBuilder.insertCommand("ContactPerson", parameters);

				SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
				cmd.ExecuteNonQuery();
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
		}

        /// <summary>Update contact person</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        public void updateContactPerson(ArrayList parameters, CmsMsg req)
		{
			try
			{
				// Person_ID is passed as the key column for the builder's update statement.
				string strSql = m_sqlBuilder.updateCommand("ContactPerson", "Person_ID", parameters);

				SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
				cmd.ExecuteNonQuery();
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
		}

        /// <summary>Delete contact person</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        public void deleteContactPerson(ArrayList parameters, CmsMsg req)
		{
			try
			{
				// Unlike UserInfo and GroupInfo, which are marked deleted through updateCommand,
				// contact persons go through the builder's deleteCommand.
				string strSql = m_sqlBuilder.deleteCommand("ContactPerson", parameters);

				// create command object
				SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
				cmd.ExecuteNonQuery();
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
		}

        /// <summary>Get contact person by site</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        public DataSet getContactPersonBySite(ArrayList parameters, CmsMsg req)
		{
			DataSet ds = new DataSet("CMSDATASET");
			
			string StrWhere = "";

			// Takes the first Site_ID parameter only; if there is none, an empty string is passed
			// to the builder.
			for (short i = 0; i < parameters.Count; i++)
			{
				CmsMsg.Parameter p = (CmsMsg.Parameter)parameters[i];
				if (p.name.Equals("Site_ID"))
				{
					StrWhere = p.value;
					break;
				}
			}

			try
			{
				// build command
				string strSql = m_sqlBuilder.getContactPersonBySite(StrWhere);

				using (SqlCeDataAdapter adpt = new SqlCeDataAdapter(strSql, m_sqlConn))
				{
					// using table mapping
					adpt.TableMappings.Add("Table", "ContactPerson");
					adpt.Fill(ds);
				}
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
			return ds;
		}

        /// <summary>Get site contact person</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        private DataSet getSiteContactPerson(ArrayList parameters, CmsMsg req)
		{
			DataSet ds = new DataSet("CMSDATASET");

			try
			{
				// build command
				string strSql = m_sqlBuilder.getCommand("SiteContactPerson", parameters);

				using (SqlCeDataAdapter adpt = new SqlCeDataAdapter(strSql, m_sqlConn))
				{
					// using table mapping
					adpt.TableMappings.Add("Table", "SiteContactPerson");
					adpt.Fill(ds);
				}
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
			return ds;
		}

        /// <summary>Insert site contact person</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        public void insertSiteContactPerson(ArrayList parameters, CmsMsg req)
		{
			try
			{
				string strSql = m_sqlBuilder.insertCommand("SiteContactPerson", parameters);

				// Here the command is disposed by the using block; the other methods leave their
				// commands to be collected.
				using (SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn))
				{
					cmd.ExecuteNonQuery();
				}
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
		}

        /// <summary>Update site contact person</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        public void updateSiteContactPerson(ArrayList parameters, CmsMsg req)
		{
			try
			{
				// Site contact persons are also keyed by Person_ID.
				string strSql = m_sqlBuilder.updateCommand("SiteContactPerson", "Person_ID", parameters);

				using (SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn))
				{
					cmd.ExecuteNonQuery();
				}
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
		}

        /// <summary>Delete site contact person</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        public void deleteSiteContactPerson(ArrayList parameters, CmsMsg req)
		{
			try
			{
				string strSql = m_sqlBuilder.deleteCommand("SiteContactPerson", parameters);

				SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
				cmd.ExecuteNonQuery();
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
		}

        /// <summary>Check is admin group user</summary>
        /// <param name="usernameIn"></param>
        /// <param name="passwordIn"></param>
        /// <returns></returns>
        public bool CheckIsAdminGroupUser(string usernameIn, string passwordIn)
		{
			DataSet ds = new DataSet("CMSDATASET");

			try
			{
				// The user name and password are bound as parameters, and the query itself already
				// requires Group_ID '1' and a row that is not deleted.
				string strSql =
					"select * from UserInfo where User_Name = @User_Name" +
					" and User_Password = @User_Password and Group_ID = '1'" + 
					" and Deleted = '0'";

				SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
				// A null argument becomes an empty string for the bound parameter, but the
				// comparisons below still use the original argument.
				cmd.Parameters.AddWithValue("@User_Name", usernameIn ?? string.Empty);
				cmd.Parameters.AddWithValue("@User_Password", passwordIn ?? string.Empty);

				using (SqlCeDataAdapter adpt = new SqlCeDataAdapter(cmd))
				{
					// using table mapping
					adpt.TableMappings.Add("Table", "UserInfo");
					adpt.Fill(ds);
				}
			}
			catch (Exception exception1)
			{
				// Errors are only logged, not passed on; the DataSet is then empty and the method
				// returns false.
				DebugLog.WriteExceptionLine(this, exception1);
			}
			// The stored values are trimmed and compared exactly and case-sensitively with the
			// untrimmed input, so input with extra spaces is rejected even if the query matched.
			if (
				(ds.Tables["UserInfo"] != null)
				&& (ds.Tables["UserInfo"].Rows.Count > 0)
			    && ds.Tables["UserInfo"].Rows[0]["User_Name"].ToString().Trim().Equals(usernameIn) 
				&& ds.Tables["UserInfo"].Rows[0]["User_Password"].ToString().Trim().Equals(passwordIn)
				)
			{
				// Repeats the Group_ID '1' condition from the query, so true needs both the query
				// and this check to pass.
				if (ds.Tables["UserInfo"].Rows[0]["Group_ID"].ToString().Trim().Equals("1"))
				{
					return true;
				}
				return false;
			}
			return false;
		}
        
        /// <summary>Get user info</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        private DataSet getUserInfo(ArrayList parameters, CmsMsg req)
		{
			DataSet ds = new DataSet("CMSDATASET");

			try
			{
                // Adds Deleted = 0 to the caller's list, so soft-deleted users are left out and
                // the caller's list keeps the extra parameter.
                CmsMsg.Parameter p = new CmsMsg.Parameter("Deleted", "0");
				parameters.Add(p);
				// set not deleted

				// build command
				string strSql = m_sqlBuilder.getCommand("UserInfo", parameters);

				using (SqlCeDataAdapter adpt = new SqlCeDataAdapter(strSql, m_sqlConn))
				{
					// using table mapping
					adpt.TableMappings.Add("Table", "UserInfo");
					adpt.Fill(ds);
				}
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
			return ds;
		}

        /// <summary>Insert user info</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        /// <returns>DataSet</returns>
        public DataSet insertUserInfo(ArrayList parameters, CmsMsg req)
		{
			// The returned DataSet is always empty; only the insert's side effect matters.
			DataSet ds = new DataSet();
			try
			{
				CmsMsg.Parameter p = new CmsMsg.Parameter("Deleted", "0");
				parameters.Add(p);
				// add not deleted

				string strSql = m_sqlBuilder.insertCommand("UserInfo", parameters);

				SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
				cmd.ExecuteNonQuery();
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
			return ds;
		}

        /// <summary>Update user info</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        public void updateUserInfo(ArrayList parameters, CmsMsg req)
		{
			try
			{
				// User_ID is the key column for the update.
				string strSql = m_sqlBuilder.updateCommand("UserInfo", "User_ID", parameters);

				// create command object
				SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
				cmd.ExecuteNonQuery();
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
		}

        /// <summary>Delete userinfo</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        public void deleteUserInfo(ArrayList parameters, CmsMsg req)
		{
			try
			{
				// Soft delete: the row stays and only gets Deleted = 1, which getUserInfo then
				// filters out.
				CmsMsg.Parameter p = new CmsMsg.Parameter("Deleted", "1");
				parameters.Add(p);
				// set deleted status to true

				string strSql = m_sqlBuilder.updateCommand("UserInfo", "User_ID", parameters);

				// create command object
				SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
				cmd.ExecuteNonQuery();
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
		}

        /// <summary>Update user group individual switchmonitoring right</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        private void UpdateUserGroupIndividualSwitchMonitoringRight(ArrayList parameters, CmsMsg req)
		{
			try
			{
				// Expects Group_ID somewhere before Num, then Num, then pairs Site_ID_n and
				// Switch_Mask_n in order. Example: Group_ID=2, Num=2, Site_ID_0=5,
				// Switch_Mask_0=255, Site_ID_1=7, Switch_Mask_1=3 sets the masks for sites 5 and
				// 7.
				string groupID = "";
				int siteCount = 0;
				Dictionary<Int32, UInt32> SiteandSwitchMask = new Dictionary<Int32, UInt32>(); 
				CmsMsg.Parameter p;
				int paramIndex = 0;

				for (short i = 0; i < parameters.Count; i++)
				{
					p = (CmsMsg.Parameter)parameters[i];
					if (p.name.Equals("Group_ID"))
					{
						groupID = p.value;
					}
					else if (p.name.Equals("Num"))
					{
						// Stops scanning at Num; a Group_ID that comes after Num is never read,
						// and groupID stays empty.
						siteCount = Convert.ToInt32(p.value);
						paramIndex = i + 1;
						break;
					}
				}

				int siteID = 0;
				UInt32 switchmask = 0;
				for (int ix = 0; ix < siteCount; ix++)
				{
					siteID = 0;
					switchmask = 0;

					// Pairs are read by position from just after Num; if a name does not match the
					// expected index, the site ID or the mask stays 0 for that pair.
					p = (CmsMsg.Parameter)parameters[paramIndex];
					if (p.name.Equals("Site_ID_" + ix.ToString()))
					{
						siteID = Convert.ToInt32(p.value);
					}
					p = (CmsMsg.Parameter)parameters[paramIndex + 1];
					if (p.name.Equals("Switch_Mask_" + ix.ToString()))
					{
						switchmask = Convert.ToUInt32(p.value);
					}

					// A repeated site ID keeps the last mask given for it, so each site is updated
					// once.
					if (!SiteandSwitchMask.ContainsKey(siteID))
					{
						SiteandSwitchMask.Add(siteID, switchmask);
					}
					else
					{
						SiteandSwitchMask[siteID] = switchmask;
					}

					paramIndex += 2;
				}

				string strSql = "";
				UInt32 m;
				foreach (Int32 site in SiteandSwitchMask.Keys)
				{
					m = SiteandSwitchMask[site];
					try
					{
						// Only existing rows are updated; a site with no row for this group is not
						// added.
						strSql = "UPDATE UserGroupIndividualSwitchMonitoringRightTable SET Switch_Mask = '"
							+ m.ToString() + "' WHERE Site_ID = '" + site.ToString()
							+ "' AND Group_ID = @Group_ID";
					SqlCeCommand cmd2 = new SqlCeCommand(strSql, this.m_sqlConn);
					cmd2.Parameters.AddWithValue("@Group_ID", groupID ?? string.Empty);
					// Each site's update has its own try, so one failing update does not stop the
					// rest, and its error is dropped without a report.
					cmd2.ExecuteNonQuery();
						
					
					}
					catch { }
				}
				
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
		} 
				
        /// <summary>Get user group indivicual switchmonitoring right</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        /// <returns>DataSet</returns>
        private DataSet GetUserGroupIndividualSwitchMonitoringRight(ArrayList parameters, CmsMsg req)
		{
			// Only the first Group_ID parameter is used; with none, the query runs with an empty
			// group ID.
			string groupID = "";
			for (short i = 0; i < parameters.Count; i++)
			{
				CmsMsg.Parameter p = (CmsMsg.Parameter)parameters[i];
				if (p.name.Equals("Group_ID"))
				{
					groupID = p.value;
					break;
				}

			}

			DataSet ds = new DataSet("CMSDATASET");

			try
			{
				// build command
				string strSql = "SELECT A.Site_ID, A.Switch_Mask FROM " +
					"UserGroupIndividualSwitchMonitoringRightTable AS A,Site AS B WHERE A.Group_ID = @Group_ID" +
					" AND A.Site_ID = B.Site_ID AND B.Deleted= '0'";

				// Joins on Site so that masks for sites marked deleted are not returned.
				SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
				cmd.Parameters.AddWithValue("@Group_ID", groupID ?? string.Empty);

				using (SqlCeDataAdapter adpt = new SqlCeDataAdapter(cmd))
				{
					// using table mapping
					adpt.TableMappings.Add("Table", "GroupInfo");
					// The result table is mapped under the name "GroupInfo", not under the rights
					// table's own name.
					adpt.Fill(ds);
				}
				
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
			return ds;
		}
		
        /// <summary>Get groupinfo</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        private DataSet getGroupInfo(ArrayList parameters, CmsMsg req)
		{
			DataSet ds = new DataSet("CMSDATASET");

			try
			{
				// Adds Deleted = 0 to the caller's list so soft-deleted groups are left out.
				CmsMsg.Parameter p = new CmsMsg.Parameter("Deleted", "0");
				parameters.Add(p);
				// set not deleted

				// build command
				string strSql = m_sqlBuilder.getCommand("GroupInfo", parameters);

				using (SqlCeDataAdapter adpt = new SqlCeDataAdapter(strSql, m_sqlConn))
				{
					// using table mapping
					adpt.TableMappings.Add("Table", "GroupInfo");
					adpt.Fill(ds);
				}
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
			return ds;
		}

        /// <summary>Insert groupinfo</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        public void insertGroupInfo(ArrayList parameters, CmsMsg req)
		{
			try
			{
				// A new group starts as not deleted.
				CmsMsg.Parameter p = new CmsMsg.Parameter("Deleted", "0");
				parameters.Add(p);
				// add not deleted

				string strSql = m_sqlBuilder.insertCommand("GroupInfo", parameters);

				SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
				cmd.ExecuteNonQuery();

				DataSet ds = new DataSet("CMSDATASET");

				// The highest Group_ID is taken to be the group just inserted, which depends on
				// new groups getting the largest ID.
				strSql = "SELECT Group_ID FROM GroupInfo ORDER BY Group_ID DESC";

				SqlCeDataAdapter adpt = new SqlCeDataAdapter(strSql, m_sqlConn);
				
				adpt.Fill(ds);

				// Fill adds a table when the query runs, so this check passes even when no group
				// row comes back.
				if (ds.Tables.Count > 0)
				{
					string newGroupId = ds.Tables[0].Rows[0].ItemArray[0].ToString();
					DataSet prt = new DataSet("CMSDATASET");
					// Reads every Site row, with no Deleted filter, so even deleted sites get a
					// rights row.
					strSql = "SELECT Site_ID FROM Site";
					SqlCeDataAdapter adpt2 = new SqlCeDataAdapter(strSql, m_sqlConn);
					adpt2.Fill(prt);
					for (int i = 0; i < prt.Tables[0].Rows.Count; i++)
					{
						// Each site gets a rights row for the new group with the fixed mask 65535,
						// which UpdateUserGroupIndividualSwitchMonitoringRight can later change.
						strSql = "INSERT INTO UserGroupIndividualSwitchMonitoringRightTable(Site_ID,Group_ID,Switch_Mask) VALUES ('"
							+ prt.Tables[0].Rows[i].ItemArray[0].ToString() + "','" + newGroupId +
							"','65535')";
						cmd = new SqlCeCommand(strSql, m_sqlConn);
						cmd.ExecuteNonQuery();
					}
				}

			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
		}

        /// <summary>Update groupinfo</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        public void updateGroupInfo(ArrayList parameters, CmsMsg req)
		{
			try
			{
				string strSql = m_sqlBuilder.updateCommand("GroupInfo", "Group_ID", parameters);

				SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
				cmd.ExecuteNonQuery();
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
		}

        /// <summary>Delete group info</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        public void deleteGroupInfo(ArrayList parameters, CmsMsg req)
		{
			try
			{
				// Soft delete of the group row; the group's rows in
				// UserGroupIndividualSwitchMonitoringRightTable are left in place.
				CmsMsg.Parameter p = new CmsMsg.Parameter("Deleted", "1");
				parameters.Add(p);
				// set deleted status to true

				string strSql = m_sqlBuilder.updateCommand("GroupInfo", "Group_ID", parameters);

				SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
				cmd.ExecuteNonQuery();
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
		}

        /// <summary>Update sitemap image</summary>
        /// <param name="parameters"></param>
        /// <param name="req"></param>
        /// <param name="fileName"></param>
        public void updateSiteMapImage(ArrayList parameters, CmsMsg req, string fileName)
		{
			DataSet ds = new DataSet();
			try
			{
				// Tells "a picture was given and copied" apart from "a picture was given but not
				// copied"; only the second sets the error code.
				bool isPictureCopied = false;
				SiteMapObj map = new SiteMapObj();
				map.readCmsMsg(parameters);

				// A preview file name stands in when no picture file name is given.
				if (map.pictureFileName.Equals(string.Empty) && (!map.previewFileName.Equals(string.Empty)))
				{
					map.pictureFileName = map.previewFileName;
				}
				if (!map.pictureFileName.Equals(string.Empty))
				{
					// Pads the map ID to eight digits for its folder name, e.g. "42" becomes
					// "00000042".
					int size = map.mapID.Length;
					for (short i = 0; i < (8 - size); i++)
					{
						map.mapID = ("0" + map.mapID);
					}
					// The source must be an existing file; if it is missing, nothing is copied and
					// the error code is set below.
					if (File.Exists(map.pictureFileName) && !map.pictureFileName.Equals(string.Empty))
					{
						string tPath = StorePath + "Sitemap" + Path.DirectorySeparatorChar + map.mapID + Path.DirectorySeparatorChar;
						// fileName must be a bare name with no directory part, and the combined
						// target must resolve inside StorePath/Sitemap; otherwise no folder is
						// made and nothing is copied.
						bool targetInSitemap = fileName != null
							&& Path.GetFileName(fileName) == fileName
							&& IsPathInsideFolder(StorePath + "Sitemap", tPath + fileName);
						if (targetInSitemap && !Directory.Exists(tPath))
						{
							Directory.CreateDirectory(tPath);
						}

						if (targetInSitemap && Directory.Exists(tPath))
						{
							isPictureCopied = true;
							// An existing file with the same name is removed first, because
							// File.Copy is called without overwrite.
							if (File.Exists(tPath + fileName))
							{
								File.Delete(tPath + fileName);
							}

							File.Copy(map.pictureFileName, tPath + fileName);


						}
						// Only the first PictureFileName or PreviewFileName parameter in list
						// order is rewritten to fileName, so the stored row names the copied file
						// rather than the source path.
						foreach (CmsMsg.Parameter p in parameters)
						{
							if (p.name.Equals("PictureFileName"))
							{
								p.value = fileName;
								break;
							}
							else if (p.name.Equals("PreviewFileName"))
							{
								p.value = fileName;
								break;
							}
						}
					}
					// The SiteMap row is updated only when the copy happened.
					if (isPictureCopied)
					{
					string strSql = m_sqlBuilder.updateCommand("SiteMap", "SiteMap_ID", parameters);
					SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
					cmd.ExecuteNonQuery();
				}
				else
				{
						// The request is marked with this error code instead of throwing, and the
						// row is not updated.
						req.error.error_msg = (-16).ToString();
				}
				}
				else
				{
					// With no picture or preview name, the row is updated from the parameters
					// without touching any file.
					string strSql = m_sqlBuilder.updateCommand("SiteMap", "SiteMap_ID", parameters);
					SqlCeCommand cmd = new SqlCeCommand(strSql, m_sqlConn);
					cmd.ExecuteNonQuery();
				}
			}
			catch (Exception exception1)
			{
				ThrowException(exception1, req);
			}
		}

		/// <summary>
		/// Resolves both paths to full form and checks that the path starts with the folder,
		/// ignoring case.
		/// </summary>
		private static bool IsPathInsideFolder(string folder, string path)
		{
			string root = Path.GetFullPath(folder);
			// The trailing separator stops a sibling with a longer name from passing, e.g. root
			// C:\store\Sitemap\ rejects C:\store\SitemapX\a.jpg.
			if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				root += Path.DirectorySeparatorChar;
			}
			// GetFullPath folds ".." segments first, so a name that climbs out of the folder
			// resolves outside the root and fails the check.
			return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}
		#endregion

}

}
