/*
 * Handles acknowledgement messages from the server. m_vwresProcessor_OnAckEvent receives an ack
 * command name, an ArrayList of Parameter name/value pairs and a message id. It picks a branch by
 * comparing the command string, turns the parameters into values or objects, and raises the
 * matching event. For commands that deliver a file, the file is expected to already sit in
 * TEMP_DIR under the common documents path and the m_clientType folder. IsInClientFolder checks
 * that both the temp path and the target path resolve inside the expected folders before the file
 * is moved, and the final path is then reported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using GarraRex;
using GarraRex.Components;
using GarraRex.DebugTools;
using GarraRex.Definations.GlobalDef;
using GarraRex.Objects;
using Views;
using Parameter = GarraRex.CmsMsg.Parameter;
namespace IC
{
	public partial class VWIC : IC.ICControl
	{
		/// <summary>
		/// Returns true only when path, once resolved to a full path, lies under &lt;common
		/// documents&gt;/&lt;m_clientType&gt;/&lt;folder&gt;/. The file handlers below call it
		/// twice per file: once for the temp source and once for the destination. A name holding
		/// ".." segments that climb out of the folder therefore fails the check.
		/// </summary>
		private bool IsInClientFolder(string folder, string path)
		{
			try
			{
				// Trailing separators are trimmed and exactly one is added back. Because of that,
				// the prefix test matches only real children of the folder. For example, the base
				// "…\Camera\" does not match a sibling path "…\CameraOld\x.jpg", which it would if
				// the base had no trailing separator.
				string baseDir = Path.GetFullPath(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
				// Path.GetFullPath resolves "." and ".." segments before the prefix test. The
				// comparison ignores case, so "camera" and "Camera" count as the same folder.
				return Path.GetFullPath(path).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
			}
			catch (Exception)
			{
				// Any exception while building or resolving either path, such as invalid path
				// characters, counts as "not inside". The caller then takes its fallback branch
				// instead of copying.
				return false;
			}
		}

		/// <summary>
		/// Event handler for the response processor's ack event. ackCommand selects the branch, and
		/// parameters holds Parameter objects whose name and value fields are strings. msg_id is
		/// passed through to the events that take it, so callers can match a reply to a request.
		/// Most branches raise their event only when a handler is attached; otherwise they do
		/// nothing.
		/// </summary>
		private void m_vwresProcessor_OnAckEvent(object sender, string ackCommand, ArrayList parameters, int msg_id)
		{
			// Log-style commands are matched by suffix, so any command ending in Log, LogA or LogG
			// shares this branch. If such a command arrives with no parameters, this block is
			// skipped and the command is checked against the remaining names below.
			if (ackCommand.EndsWith("Log") || ackCommand.EndsWith("LogA") || ackCommand.EndsWith("LogG") || ackCommand.Equals("ackgetAlarmImage"))
			{
				if (parameters.Count > 0)
				{
					int LostSite = 0;
					int AllSite = 0;
					// Parameters are read in order. Order matters for LostSite and AllSite:
					// OnLostConnection fires when AllSite is seen, using whatever LostSite value
					// was read earlier. With LostSite=3 before AllSite=10, the event gets (3, 10).
					// If AllSite comes first, the event gets (0, 10).
					for (int i = 0; i < parameters.Count; i++)
					{
						Parameter parameter = (Parameter)parameters[i];
						// Each CountP parameter raises OnLogFormatChange with its integer value.
						// Several CountP entries raise the event several times.
						if (parameter.name.Equals("CountP"))
						{
							int logCount = Convert.ToInt32(parameter.value);
							if (OnLogFormatChange != null)
							{
								OnLogFormatChange(this, logCount);
							}
							continue;
						}
						if (parameter.name.Equals("Error"))
						{
							if (OnResultError != null)
							{
								OnResultError(this, parameter.value);
							}
							continue;
						}
						// LostSite is only stored here. It is reported later, when the AllSite
						// parameter is read.
						if (parameter.name.Equals("LostSite"))
						{
							LostSite = Convert.ToInt32(parameter.value);
							continue;
						}
						if (parameter.name.Equals("AllSite"))
						{
							AllSite = Convert.ToInt32(parameter.value);
							if (OnLostConnection != null)
							{
								OnLostConnection(this, LostSite, AllSite);
							}
							continue;
						}
					}
					// Once a log-style ack with parameters has been handled, no other branch runs.
					return;
				}
			}
			// Only the first parameter is checked. The event fires only when its name is VSExist
			// and its value is exactly "False", with a capital F. The error code is passed to
			// OnResultError as a string.
			if (ackCommand == "connecttxer")
			{
				if (parameters.Count > 0)
				{
					Parameter t_concase = (Parameter)parameters[0];
					if (t_concase.name.Equals("VSExist") && t_concase.value.Equals("False") && OnResultError != null)
					{
						OnResultError(this, (-18).ToString());
					}
				}
				return;
			}
			// Login reply. A reply with exactly one parameter is treated as a failed login: an
			// error code is reported through OnResultError and the connection is closed. Any other
			// reply is parsed for ids and flags, which then drive OnFinishLogin, OnLogin and
			// OnUnregisterWarning.
			if (ackCommand == "ackuserlogin")
			{
				if (parameters.Count == 1)
				{
					DebugLog.WriteWarningLine(this, "Login failed");
					OnResultError(this, (-8).ToString());
					Disconnect();
					return;
				}
				string UserID = "";
				string GroupID = "";
				bool IsAdmin = false;
				bool Registered = false;
				bool RightCID = false;
				// NotSameCID starts as true and becomes false only when a NotSameCID parameter
				// with value "false" is present. The other flags start false and become true only
				// on the exact lowercase value "true", so "True" leaves them false.
				bool NotSameCID = true;
				string dbversion = string.Empty;
				// Parameters whose names match none of the checks are ignored. A repeated User_ID,
				// Group_ID or DBVsersion parameter overwrites the earlier value, so the last one
				// wins.
				for (short i = 0; i < parameters.Count; i += 1)
				{
					Parameter t_Param = (Parameter)parameters[(int)i];
					if (t_Param.name.Equals("User_ID"))
					{
						UserID = t_Param.value;
					}
					else
					{
						if (t_Param.name.Equals("Group_ID"))
						{
							GroupID = t_Param.value;
							continue;
						}
						if (t_Param.name.Equals("DBVsersion"))
						{
							dbversion = t_Param.value;
							continue;
						}
						// The parameter named Exist with value "true" sets IsAdmin. IsAdmin in
						// turn makes the code below report an error code through OnResultError
						// before the login events fire.
						if (t_Param.name.Equals("Exist"))
						{
							if (t_Param.value.Equals("true"))
							{
								IsAdmin = true;
								continue;
							}
							continue;
						}
						else if (t_Param.name.Equals("RightCID"))
						{
							if (t_Param.value.Equals("true"))
							{
								RightCID = true;
								continue;
							}
							continue;
						}
						else
						{
							if (t_Param.name.Equals("Registered"))
							{
								if (t_Param.value.Equals("true"))
								{
									Registered = true;
								}
							}
							else if (t_Param.name.Equals("NotSameCID") && t_Param.value.Equals("false"))
							{
								NotSameCID = false;
							}
							continue;
						}
					}
				}
				// The order of the following calls is fixed. The optional error comes first, then
				// OnFinishLogin with the parsed ids, and then the CID-dependent events.
				// OnFinishLogin and OnLogin are invoked without a null check, so they assume
				// subscribers are attached.
				if (IsAdmin)
				{
					OnResultError(this, (-10).ToString());
				}
				this.OnFinishLogin(this, UserID, GroupID);
				// When RightCID is true, OnLogin receives the Registered flag and
				// OnUnregisterWarning receives NotSameCID. When RightCID is false, OnLogin is not
				// raised and OnUnregisterWarning receives false.
				if (RightCID)
				{
					this.OnLogin(this, Registered);
					this.OnUnregisterWarning(this, NotSameCID);
					return;
				}
				this.OnUnregisterWarning(this, RightCID);
				return;
			}
			else if (ackCommand == "ackgetFreeServer")
			{
				if (this.evnt_ackgetFreeServer != null)
				{
					CmsMsg cmsMsg = new CmsMsg();
					// The raw parameter list is wrapped in a CmsMsg so that ServerObj.readCmsMsg
					// can read it. The result is always a one-element array, or null when the
					// reply carries no parameters.
					cmsMsg.body.parameters = parameters;
					if (parameters.Count > 0)
					{
						ServerObj[] list = new ServerObj[1];
						list[0] = new ServerObj();
						list[0].readCmsMsg(cmsMsg);
						this.evnt_ackgetFreeServer(this, list, msg_id);
						return;
					}
					this.evnt_ackgetFreeServer(this, null, msg_id);
					return;
				}
			}
			else
			{
				if (ackCommand == "ackinsertSite")
				{
					// The new site id is taken from the second parameter, and nothing happens
					// unless exactly two parameters arrived. The id is left-padded with zeros to
					// eight characters. For example, "123" runs the loop 8-3=5 times and gives
					// "00000123". A value of eight or more characters is passed through unchanged.
					if (this.evnt_ackinsertSite != null && parameters.Count == 2)
					{
						Parameter t_Param = (Parameter)parameters[1];
						string SiteID = "";
						for (short i = 0; i < 8 - t_Param.value.Length; i += 1)
						{
							SiteID += "0";
						}
						SiteID += t_Param.value;
						this.evnt_ackinsertSite(this, SiteID, msg_id);
						return;
					}
					return;
				}
				else if (ackCommand == "ackgetCamPic")
				{
					// The camera picture reply names a file that is expected in TEMP_DIR. The site
					// id is zero-padded to eight characters first, because the padded id names the
					// destination folder Camera/<SiteID>/.
					CameraObj cam = new CameraObj();
					cam.readParameters(parameters);
					string SiteID = "";
					for (int i = 0; i < 8 - cam.SiteID.Length; i++)
					{
						SiteID += "0";
					}
					cam.SiteID = SiteID + cam.SiteID;
					string strTempFilePath = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + cam.FileName;
					// The copy happens only if three things hold: the temp file exists, the temp
					// path stays inside TEMP_DIR, and the destination stays inside Camera.
					// Otherwise the else branch looks for a copy already saved in the Camera
					// folder.
					if (File.Exists(strTempFilePath) && IsInClientFolder(IC.ICControl.TEMP_DIR, strTempFilePath) && IsInClientFolder("Camera", EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "Camera" + Path.DirectorySeparatorChar + cam.SiteID + Path.DirectorySeparatorChar + cam.FileName))
					{
						string strDestDir = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "Camera" + Path.DirectorySeparatorChar + cam.SiteID + Path.DirectorySeparatorChar;
						if (!Directory.Exists(strDestDir))
						{
							Directory.CreateDirectory(strDestDir);
						}
						// Unlike the Sitemap and view branches, an existing picture at the
						// destination is deleted first. The newly received file therefore replaces
						// it, and File.Copy does not fail on an existing target.
						if (File.Exists(strDestDir + cam.FileName))
						{
							File.Delete(strDestDir + cam.FileName);
						}
						// The move is done as a copy followed by a delete of the temp file. This
						// runs whether or not evnt_ackgetCamPic has a subscriber.
						File.Copy(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + cam.FileName, strDestDir + cam.FileName);
						File.Delete(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + cam.FileName);
						if (this.evnt_ackgetCamPic != null)
						{
							this.evnt_ackgetCamPic(this, strDestDir + cam.FileName);
							return;
						}
					}
					else
					{
						// Fallback when the temp file is missing or a path fails the folder check.
						// The previously stored picture for this site is reported if it exists,
						// and an empty string is reported otherwise.
						string strDestDir2 = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "Camera" + Path.DirectorySeparatorChar + cam.SiteID + Path.DirectorySeparatorChar;
						if (this.evnt_ackgetCamPic != null)
						{
							if (File.Exists(strDestDir2 + cam.FileName))
							{
								this.evnt_ackgetCamPic(this, strDestDir2 + cam.FileName);
								return;
							}
							this.evnt_ackgetCamPic(this, "");
						}
					}
					return;
				}
				// SystemInfoObj.readCmsMsg is given the parameter list directly. The object is
				// built even when no handler is attached.
				if (ackCommand == "ackgetSystemInfo")
				{
					SystemInfoObj sysinfo = new SystemInfoObj();
					sysinfo.readCmsMsg(parameters);
					if (this.evnt_ackgetSystemInfo != null)
					{
						this.evnt_ackgetSystemInfo(this, sysinfo);
						return;
					}
					return;
				}
				else if (ackCommand == "ackaddMap")
				{
					// Same rule as ackinsertSite: exactly two parameters are required, and the
					// second one is padded to eight characters. For example, "42" becomes
					// "00000042".
					if (this.evnt_ackaddMap != null && parameters.Count == 2)
					{
						Parameter t_Param = (Parameter)parameters[1];
						string MapID = "";
						for (short i = 0; i < 8 - t_Param.value.Length; i += 1)
						{
							MapID += "0";
						}
						MapID += t_Param.value;
						this.evnt_ackaddMap(this, MapID, msg_id);
						return;
					}
					return;
				}
				else
				{
					// The map picture named by pictureFileName is moved from TEMP_DIR into
					// Sitemap/<mapID>/. The mapID is used as read from the parameters, without
					// zero padding.
					if (ackCommand == "ackGeBitmap")
					{
						SiteMapObj mapinfo = new SiteMapObj();
						mapinfo.readCmsMsg(parameters);
						string strTempFilePath2 = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + mapinfo.pictureFileName;
						// The destination for the folder check is built with "/" separators after
						// "Sitemap". IsInClientFolder still compares correctly because GetFullPath
						// normalises separators before the prefix test.
						if (File.Exists(strTempFilePath2) && IsInClientFolder(IC.ICControl.TEMP_DIR, strTempFilePath2) && IsInClientFolder("Sitemap", EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "Sitemap/" + mapinfo.mapID + "/" + mapinfo.pictureFileName))
						{
							string strDestDir3 = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "Sitemap/" + mapinfo.mapID + "/";
							if (!Directory.Exists(strDestDir3))
							{
								Directory.CreateDirectory(strDestDir3);
							}
							// If the map folder already holds a file with this name, that file is
							// kept and the received temp copy is only deleted. The reported path
							// then points to the older file.
							if (!File.Exists(strDestDir3 + mapinfo.pictureFileName))
							{
								File.Copy(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + mapinfo.pictureFileName, strDestDir3 + mapinfo.pictureFileName);
							}
							File.Delete(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + mapinfo.pictureFileName);
							if (this.evnt_ackGetBitmap != null)
							{
								this.evnt_ackGetBitmap(this, strDestDir3 + mapinfo.pictureFileName, mapinfo.mapID);
								return;
							}
						}
						else
						{
							// Fallback: File.Exists is given the bare pictureFileName, which is
							// resolved against the process's current directory. That name is
							// reported when it exists, and an empty string otherwise, always
							// together with mapID.
							if (this.evnt_ackGetBitmap != null)
							{
								if (File.Exists(mapinfo.pictureFileName))
								{
									this.evnt_ackGetBitmap(this, mapinfo.pictureFileName, mapinfo.mapID);
									return;
								}
								this.evnt_ackGetBitmap(this, string.Empty, mapinfo.mapID);
							}
						}
					}
					else
					{
						// Same flow as ackGeBitmap, but for previewFileName. The result is
						// reported through evnt_ackGetPre, with the same keep-existing rule in
						// Sitemap/<mapID>/.
						if (ackCommand == "ackGetPre")
						{
							SiteMapObj mapinfo2 = new SiteMapObj();
							mapinfo2.readCmsMsg(parameters);
							string strTempFilePath3 = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + mapinfo2.previewFileName;
							if (File.Exists(strTempFilePath3) && IsInClientFolder(IC.ICControl.TEMP_DIR, strTempFilePath3) && IsInClientFolder("Sitemap", EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "Sitemap/" + mapinfo2.mapID + "/" + mapinfo2.previewFileName))
							{
								string strDestDir4 = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "Sitemap/" + mapinfo2.mapID + "/";
								if (!Directory.Exists(strDestDir4))
								{
									Directory.CreateDirectory(strDestDir4);
								}
								if (!File.Exists(strDestDir4 + mapinfo2.previewFileName))
								{
									File.Copy(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + mapinfo2.previewFileName, strDestDir4 + mapinfo2.previewFileName);
								}
								File.Delete(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + mapinfo2.previewFileName);
								if (this.evnt_ackGetPre != null)
								{
									this.evnt_ackGetPre(this, strDestDir4 + mapinfo2.previewFileName, mapinfo2.mapID);
									return;
								}
							}
							else
							{
								if (this.evnt_ackGetPre != null)
								{
									if (File.Exists(mapinfo2.previewFileName))
									{
										this.evnt_ackGetPre(this, mapinfo2.previewFileName, mapinfo2.mapID);
										return;
									}
									this.evnt_ackGetPre(this, string.Empty, mapinfo2.mapID);
								}
							}
						}
						else
						{
							// Same flow again for dataFileName. The data file lands in
							// Sitemap/<mapID>/ and is reported through evnt_ackgetDataFile.
							if (ackCommand == "ackgetDataFile")
							{
								SiteMapObj mapinfo3 = new SiteMapObj();
								mapinfo3.readCmsMsg(parameters);
								string strTempFilePath4 = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + mapinfo3.dataFileName;
								if (File.Exists(strTempFilePath4) && IsInClientFolder(IC.ICControl.TEMP_DIR, strTempFilePath4) && IsInClientFolder("Sitemap", EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "Sitemap/" + mapinfo3.mapID + "/" + mapinfo3.dataFileName))
								{
									string strDestDir5 = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "Sitemap/" + mapinfo3.mapID + "/";
									if (!Directory.Exists(strDestDir5))
									{
										Directory.CreateDirectory(strDestDir5);
									}
									if (!File.Exists(strDestDir5 + mapinfo3.dataFileName))
									{
										File.Copy(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + mapinfo3.dataFileName, strDestDir5 + mapinfo3.dataFileName);
									}
									File.Delete(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + mapinfo3.dataFileName);
									if (this.evnt_ackgetDataFile != null)
									{
										this.evnt_ackgetDataFile(this, strDestDir5 + mapinfo3.dataFileName, mapinfo3.mapID);
										return;
									}
								}
								else
								{
									if (this.evnt_ackgetDataFile != null)
									{
										if (File.Exists(mapinfo3.dataFileName))
										{
											this.evnt_ackgetDataFile(this, mapinfo3.dataFileName, mapinfo3.mapID);
											return;
										}
										this.evnt_ackgetDataFile(this, string.Empty, mapinfo3.mapID);
									}
								}
							}
							else
							{
								// Every parameter's value is copied into a plain string list, in
								// order; names are dropped.
								if (ackCommand == "ackgetConnInfo")
								{
									ArrayList strParameters = new ArrayList(parameters.Count);
									// A failed cast inside the loop is caught silently. The values
									// collected up to that point are still delivered to
									// evnt_ackgetConnInfo.
									try
									{
										string strTemp = "";
										for (int i = 0; i < parameters.Count; i++)
										{
											Parameter t_Param = (Parameter)parameters[i];
											strTemp = t_Param.value;
											strParameters.Add(strTemp);
										}
									}
									catch
									{
									}
									if (this.evnt_ackgetConnInfo != null)
									{
										this.evnt_ackgetConnInfo(this, strParameters);
										return;
									}
								}
								else
								{
									if (ackCommand == "ackgetSUSett")
									{
										bool showTrackBal = false;
										bool showPlayBtn = false;
										// Exactly two parameters are expected: the first sets
										// showTrackBal and the second sets showPlayBtn. Only the
										// lowercase string "true" counts as true. With any other
										// count, both flags stay false and are still reported.
										if (parameters.Count == 2)
										{
											Parameter t_Param = (Parameter)parameters[0];
											showTrackBal = (Convert.ToString(t_Param.value) == "true");
											t_Param = (Parameter)parameters[1];
											showPlayBtn = (Convert.ToString(t_Param.value) == "true");
										}
										if (this.evnt_ackgetSUSett != null)
										{
											this.evnt_ackgetSUSett(this, showTrackBal, showPlayBtn);
											return;
										}
									}
									else
									{
										if (ackCommand == "ackgetSiteEvents")
										{
											ArrayList events = new ArrayList(parameters.Count);
											string str = "";
											// With exactly two parameters, the first value becomes
											// str. The second value is a comma-separated list with
											// all spaces removed: "E1, E2" becomes "E1,E2" and
											// produces two RXEventObj. An empty second value, or
											// any other parameter count, gives an empty event
											// list.
											if (parameters.Count == 2)
											{
												Parameter t_Param = (Parameter)parameters[0];
												str = t_Param.value;
												t_Param = (Parameter)parameters[1];
												if (t_Param.value != "")
												{
													string[] eventTexts = t_Param.value.Replace(" ", "").Split(new char[]
													{
														','
													});
													for (int i = 0; i < eventTexts.Length; i++)
													{
														RXEventObj siteEvent = new RXEventObj();
														siteEvent.readFromString(eventTexts[i]);
														events.Add(siteEvent);
													}
												}
											}
											if (this.evnt_ackGetSiteEvents != null)
											{
												this.evnt_ackGetSiteEvents(this, str, events);
												return;
											}
										}
										else
										{
											if (ackCommand == "ackaddGTreeNode")
											{
												// Exactly three parameters are required. The second
												// one is padded to an eight-character id. The third
												// is read but does not affect the event, which
												// always receives the _UNKNOWN_ style and true.
												if (this.evnt_ackaddGTreeNode != null && parameters.Count == 3)
												{
													Parameter t_Param = (Parameter)parameters[1];
													string strID = "";
													for (short i = 0; i < 8 - t_Param.value.Length; i += 1)
													{
														strID += "0";
													}
													strID += t_Param.value;
													t_Param = (Parameter)parameters[2];
													this.evnt_ackaddGTreeNode(this, strID, VideoViewXml.VideoViewStyles.Style._UNKNOWN_, true);
													return;
												}
											}
											else
											{
												if (ackCommand == "ackaddMyTreeNode")
												{
													// Parsed like ackaddGTreeNode and raised through the
													// same evnt_ackaddGTreeNode event. The only
													// difference is the final argument, which is false
													// here instead of true.
													if (this.evnt_ackaddGTreeNode != null && parameters.Count == 3)
													{
														Parameter t_Param = (Parameter)parameters[1];
														string strID = "";
														for (short i = 0; i < 8 - t_Param.value.Length; i += 1)
														{
															strID += "0";
														}
														strID += t_Param.value;
														t_Param = (Parameter)parameters[2];
														VideoViewXml.VideoViewStyles.Style style0 = VideoViewXml.VideoViewStyles.Style._UNKNOWN_;
														this.evnt_ackaddGTreeNode(this, strID, style0, false);
														return;
													}
												}
												else
												{
													// The view file named by node.filePath is moved from
													// TEMP_DIR into GroupVideoView/<style>/. The style
													// folder name is the ToString() of
													// node.videoViewStyle.
													if (ackCommand == "ackReqGViewFile")
													{
														VideoViewNode node = new VideoViewNode();
														node.readCmsMsg(parameters);
														string strTempFilePath5 = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + node.filePath;
														// If the destination folder already holds a file
														// with this name, that file is kept and the temp
														// copy is deleted. When the checks fail, the bare
														// filePath is tested against the current directory,
														// and that name or an empty string is reported
														// together with node.ID and msg_id.
														if (File.Exists(strTempFilePath5) && IsInClientFolder(IC.ICControl.TEMP_DIR, strTempFilePath5) && IsInClientFolder("GroupVideoView", EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "GroupVideoView" + Path.DirectorySeparatorChar + node.videoViewStyle.ToString() + "/" + node.filePath))
														{
															string strDestDir6 = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "GroupVideoView" + Path.DirectorySeparatorChar + node.videoViewStyle.ToString() + "/";
															if (!Directory.Exists(strDestDir6))
															{
																Directory.CreateDirectory(strDestDir6);
															}
															if (!File.Exists(strDestDir6 + node.filePath))
															{
																File.Copy(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + node.filePath, strDestDir6 + node.filePath);
															}
															File.Delete(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + node.filePath);
															if (this.evnt_ackReqGViewFile != null)
															{
																this.evnt_ackReqGViewFile(this, strDestDir6 + node.filePath, node.ID, msg_id);
																return;
															}
														}
														else
														{
															if (this.evnt_ackReqGViewFile != null)
															{
																if (File.Exists(node.filePath))
																{
																	this.evnt_ackReqGViewFile(this, node.filePath, node.ID, msg_id);
																	return;
																}
																this.evnt_ackReqGViewFile(this, string.Empty, node.ID, msg_id);
															}
														}
													}
													else
													{
														// Same move as ackReqGViewFile, but into
														// MyVideoView/<style>/. The result is raised through
														// evnt_ackReqGViewFile, with the id taken from
														// node.GetMyNodeID() instead of node.ID.
														if (ackCommand == "ackReqMyViewFile")
														{
															VideoViewNode node = new VideoViewNode();
															node.readCmsMsg(parameters);
															string strTempFilePath5 = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + node.filePath;
															if (File.Exists(strTempFilePath5) && IsInClientFolder(IC.ICControl.TEMP_DIR, strTempFilePath5) && IsInClientFolder("MyVideoView", EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "MyVideoView" + Path.DirectorySeparatorChar + node.videoViewStyle.ToString() + "/" + node.filePath))
															{
																string strDestDir7 = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "MyVideoView" + Path.DirectorySeparatorChar + node.videoViewStyle.ToString() + "/";
																if (!Directory.Exists(strDestDir7))
																{
																	Directory.CreateDirectory(strDestDir7);
																}
																if (!File.Exists(strDestDir7 + node.filePath))
																{
																	File.Copy(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + node.filePath, strDestDir7 + node.filePath);
																}
																File.Delete(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + node.filePath);
																if (this.evnt_ackReqGViewFile != null)
																{
																	this.evnt_ackReqGViewFile(this, strDestDir7 + node.filePath, node.GetMyNodeID(), msg_id);
																	return;
																}
															}
															else
															{
																if (this.evnt_ackReqGViewFile != null)
																{
																	if (File.Exists(node.filePath))
																	{
																		this.evnt_ackReqGViewFile(this, node.filePath, node.GetMyNodeID(), msg_id);
																		return;
																	}
																	this.evnt_ackReqGViewFile(this, string.Empty, node.GetMyNodeID(), msg_id);
																}
															}
														}
														else
														{
															// More than two parameters are required. NXRName and
															// NXR_ID are found by name, and a missing one is
															// reported as an empty string. With two or fewer
															// parameters, no event is raised.
															if (ackCommand == "ackaddNXR")
															{
																if (this.evnt_ackaddNXR != null)
																{
																	string strName = string.Empty;
																	string strNXR = string.Empty;
																	if (parameters.Count > 2)
																	{
																		foreach (Parameter nxrParameter in parameters)
																		{
																			if (nxrParameter.name.Equals("NXRName"))
																			{
																				strName = nxrParameter.value;
																			}
																			else
																			{
																				if (nxrParameter.name.Equals("NXR_ID"))
																				{
																					strNXR = nxrParameter.value;
																				}
																			}
																		}
																		this.evnt_ackaddNXR(this, strNXR, strName);
																		return;
																	}
																}
															}
															else
															{
																if (ackCommand == "ackaddMVideoView")
																{
																	if (this.evnt_ackaddMVideoView != null)
																	{
																		// Only the first parameter is read, and it is
																		// converted to an integer. A non-numeric value makes
																		// Convert.ToInt32 throw out of this handler.
																		this.evnt_ackaddMVideoView(this, Convert.ToInt32(((Parameter)parameters[0]).value));
																		return;
																	}
																}
																else
																{
																	if (ackCommand == "ackdelMVideoView")
																	{
																		if (this.evnt_ackdelMVideoView != null)
																		{
																			// The first value is parsed as an integer and then
																			// turned into a bool. "0" gives false and any other
																			// integer gives true, so "2" gives true. The same
																			// conversion is used by the other boolean acks
																			// below.
																			this.evnt_ackdelMVideoView(this, Convert.ToBoolean(Convert.ToInt32(((Parameter)parameters[0]).value)));
																			return;
																		}
																	}
																	else
																	{
																		if (ackCommand == "ackupMVideoView")
																		{
																			if (this.evnt_ackupMVideoView != null)
																			{
																				this.evnt_ackupMVideoView(this, Convert.ToBoolean(Convert.ToInt32(((Parameter)parameters[0]).value)));
																				return;
																			}
																		}
																		else
																		{
																			if (ackCommand == "ackaddSiteMatrix")
																			{
																				if (this.evnt_ackaddSiteMatrix != null)
																				{
																					this.evnt_ackaddSiteMatrix(this, Convert.ToInt32(((Parameter)parameters[0]).value));
																					return;
																				}
																			}
																			else
																			{
																				if (ackCommand == "ackdelSiteMatrix")
																				{
																					if (this.evnt_ackdelSiteMatrix != null)
																					{
																						this.evnt_ackdelSiteMatrix(this, Convert.ToBoolean(Convert.ToInt32(((Parameter)parameters[0]).value)));
																						return;
																					}
																				}
																				else
																				{
																					if (ackCommand == "ackupSiteMatrix")
																					{
																						if (this.evnt_ackupSiteMatrix != null)
																						{
																							this.evnt_ackupSiteMatrix(this, Convert.ToInt32(((Parameter)parameters[0]).value));
																							return;
																						}
																					}
																					else
																					{
																						if (ackCommand == "ackgetSiteMatrix")
																						{
																							if (this.evnt_ackgetSiteMatrix != null)
																							{
																								this.evnt_ackgetSiteMatrix(this, Convert.ToBoolean(Convert.ToInt32(((Parameter)parameters[0]).value)));
																								return;
																							}
																						}
																						else
																						{
																							if (ackCommand == "ackcheckMVVName")
																							{
																								if (this.evnt_ackcheckMVVName != null)
																								{
																									this.evnt_ackcheckMVVName(this, Convert.ToBoolean(Convert.ToInt32(((Parameter)parameters[0]).value)));
																									return;
																								}
																							}
																							else
																							{
																								if (ackCommand == "acksyncSiteMatrix")
																								{
																									if (this.evnt_acksyncSiteMatrix != null)
																									{
																										// The first three parameter values, in order, are
																										// converted to integers and passed as the three
																										// event arguments.
																										this.evnt_acksyncSiteMatrix(this, Convert.ToInt32(((Parameter)parameters[0]).value), Convert.ToInt32(((Parameter)parameters[1]).value), Convert.ToInt32(((Parameter)parameters[2]).value));
																										return;
																									}
																								}
																								else
																								{
																									// The matrix view file is moved from TEMP_DIR into
																									// MatrixVideoView/<Style>/ and reported together
																									// with Node_ID and msg_id.
																									if (ackCommand == "ackgetMVVFile")
																									{
																										TableMatrixVideoView cMVV = new TableMatrixVideoView();
																										cMVV.readCmsMsg(parameters);
																										string strTempFilePath6 = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + cMVV.FilePath;
																										if (File.Exists(strTempFilePath6) && IsInClientFolder(IC.ICControl.TEMP_DIR, strTempFilePath6) && IsInClientFolder("MatrixVideoView", EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "MatrixVideoView" + Path.DirectorySeparatorChar + cMVV.Style.ToString() + "/" + cMVV.FilePath))
																										{
																											string strDestDir8 = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + "MatrixVideoView" + Path.DirectorySeparatorChar + cMVV.Style.ToString() + "/";
																											if (!Directory.Exists(strDestDir8))
																											{
																												Directory.CreateDirectory(strDestDir8);
																											}
																											// As in the camera branch, an existing destination
																											// file is deleted before the copy. The check that
																											// follows therefore always finds the name free, so
																											// the received file always replaces the stored one.
																											if (File.Exists(strDestDir8 + cMVV.FilePath))
																											{
																												File.Delete(strDestDir8 + cMVV.FilePath);
																											}
																											if (!File.Exists(strDestDir8 + cMVV.FilePath))
																											{
																												File.Copy(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + cMVV.FilePath, strDestDir8 + cMVV.FilePath);
																											}
																											File.Delete(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + this.m_clientType + Path.DirectorySeparatorChar + IC.ICControl.TEMP_DIR + cMVV.FilePath);
																											if (this.evnt_ackgetMVVFile != null)
																											{
																												this.evnt_ackgetMVVFile(this, strDestDir8 + cMVV.FilePath, cMVV.Node_ID, msg_id);
																												return;
																											}
																										}
																										else
																										{
																											// Fallback: the bare FilePath is tested against the
																											// current directory. That name or an empty string is
																											// reported.
																											if (this.evnt_ackgetMVVFile != null)
																											{
																												if (File.Exists(cMVV.FilePath))
																												{
																													this.evnt_ackgetMVVFile(this, cMVV.FilePath, cMVV.Node_ID, msg_id);
																													return;
																												}
																												this.evnt_ackgetMVVFile(this, string.Empty, cMVV.Node_ID, msg_id);
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// This second chain is reached only when none of the branches above returned. That
				// happens for names not matched above, and also for matched names whose event had
				// no subscriber; the latter match none of these names and simply fall out.
				if (ackCommand == "ackbcMsg")
				{
					if (this.evnt_ackbcMsg != null)
					{
						this.evnt_ackbcMsg(this, parameters);
						return;
					}
				}
				else
				{
					if (ackCommand == "ackshowMIDISM")
					{
						int ID = 0;
						// Only the last parameter from index 2 onward decides ID. With fewer than
						// three parameters, ID stays 0. The value of each element is handed to
						// Convert.ToInt32.
						for (int i = 2; i < parameters.Count; i++)
						{
							ID = Convert.ToInt32(((Parameter)parameters[i]).value);
						}
						if (this.evnt_ackshowMIDISM != null)
						{
							this.evnt_ackshowMIDISM(this, ID);
							return;
						}
					}
					else
					{
						if (ackCommand == "ackRGASESIASM")
						{
							if (this.evnt_ackRGASESIASM != null)
							{
								string strID = ((Parameter)parameters[0]).value;
								List<SiteMatrixEventStatusObj> statusList = new List<SiteMatrixEventStatusObj>();
								// Index 0 supplies the id and index 1 is skipped. From index 2,
								// each pass reads two parameters: the i++ inside the body plus the
								// loop's own increment advance i by two. So entries 2 and 3, then
								// 4 and 5, each build one status object.
								for (int i = 2; i < parameters.Count; i++)
								{
									SiteMatrixEventStatusObj cEventStatusTmp = new SiteMatrixEventStatusObj();
									ArrayList statusParams = new ArrayList();
									statusParams.Add(parameters[i++]);
									statusParams.Add(parameters[i]);
									cEventStatusTmp.readParameters(statusParams);
									statusList.Add(cEventStatusTmp);
								}
								this.evnt_ackRGASESIASM(this, strID, statusList);
								return;
							}
						}
						else
						{
							if (ackCommand == "ackRGASCEIASM")
							{
								if (this.evnt_ackRGASCEIASM != null)
								{
									// Same pairing as ackRGASESIASM. The id comes from index 0,
									// and each pair of parameters from index 2 onward is read into
									// one SiteMatrixConnectionErrorObj.
									string strID = ((Parameter)parameters[0]).value;
									List<SiteMatrixConnectionErrorObj> errorList = new List<SiteMatrixConnectionErrorObj>();
									for (int i = 2; i < parameters.Count; i++)
									{
										SiteMatrixConnectionErrorObj cNetErrorTmp = new SiteMatrixConnectionErrorObj();
										ArrayList errorParams = new ArrayList();
										errorParams.Add(parameters[i++]);
										errorParams.Add(parameters[i]);
										cNetErrorTmp.readParameters(errorParams);
										errorList.Add(cNetErrorTmp);
									}
									this.evnt_ackRGASCEIASM(this, strID, errorList);
									return;
								}
							}
							else
							{
								if (ackCommand == "ackclrSEInSM")
								{
									if (this.evnt_ackclrSEInSM != null)
									{
										// Only the second parameter's value is passed on; the
										// first is ignored. ackclrSCEInSM below follows the same
										// rule.
										this.evnt_ackclrSEInSM(this, ((Parameter)parameters[1]).value);
										return;
									}
								}
								else
								{
									if (ackCommand == "ackclrSCEInSM")
									{
										if (this.evnt_ackclrSCEInSM != null)
										{
											this.evnt_ackclrSCEInSM(this, ((Parameter)parameters[1]).value);
											return;
										}
									}
									else
									{
										if (ackCommand == "ackgetASCEIASM")
										{
											if (this.evnt_ackgetASCEIASM != null)
											{
												// Only the first parameter's value is passed on, as
												// a string. ackgetASESIASM below follows the same
												// rule.
												this.evnt_ackgetASCEIASM(this, ((Parameter)parameters[0]).value);
												return;
											}
										}
										else
										{
											if (ackCommand == "ackgetASESIASM")
											{
												if (this.evnt_ackgetASESIASM != null)
												{
													this.evnt_ackgetASESIASM(this, ((Parameter)parameters[0]).value);
													return;
												}
											}
											else
											{
												if (ackCommand == "ackcheckIsAdminUser")
												{
													if (this.evnt_ackcheckIsAdminUser != null)
													{
														bool isAdmin = false;
														// The last parameter named IsInAdminGroup decides
														// the result, and only the exact value "true"
														// counts. If no such parameter exists, false is
														// reported.
														foreach (Parameter adminParameter in parameters)
														{
															if (adminParameter.name.Equals("IsInAdminGroup"))
															{
																isAdmin = (adminParameter.value == "true");
															}
														}
														this.evnt_ackcheckIsAdminUser(this, isAdmin);
														return;
													}
												}
												else
												{
													// This command carries no data. The event fires with
													// only the sender.
													if (ackCommand == "ackHDisConn" && this.evnt_ackHDisConn != null)
													{
														this.evnt_ackHDisConn(this);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
