/*
 * Wraps a lower-level client object, m_ic. The public methods check their arguments and login
 * state, build parameter lists and pass requests on. The private m_ic_ handlers turn m_ic
 * callbacks into this object's own events. Request methods that take a Delegate store it in
 * m_delegateHash under the returned message ID; the customer, server, site and empty-reply
 * handlers look that ID up, call the subscriber whose Target matches, and remove the entry.
 * Session state is held in shared flags: m_ic_OnLogin sets m_connected, m_ic_OnUserLoginEvent sets
 * m_userLoggedIn, m_userID and m_groupID, and m_ic_OnDisconnected clears both flags, so callers
 * must run Connect, then a login call, then the guarded queries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using GarraRex;
using static GarraRex.CmsMsg;
using GarraRex.DebugTools;
using GarraRex.Objects;
using CalroZa;
namespace IC
{
    /// <summary>
    /// 處理客戶端與伺服端之間的連線,負責通知客戶端連線狀況.
    /// </summary>
    public partial class VVInfoClient
    {
        #region IC function and event function

        /// <summary>
        /// Re-raises the view list reply as this object's event, with this wrapper as sender
        /// instead of m_ic; nothing happens when no handler is attached. The forwarders down to the
        /// matrix schedule setting handler follow the same pattern and pass the payload on without
        /// filtering it.
        /// </summary>
        private void m_ic_OnViewListReceivedEvent(object sender,DataSet ds,int msg_id)
        {
            if (this.OnViewListReceivedEvent != null)
            {
                this.OnViewListReceivedEvent(this, ds, msg_id);
            }
        }
        /// <summary>
        /// msg_id is passed through unchanged and m_delegateHash is not consulted, so a subscriber
        /// that needs to pair this reply with its request has to compare msg_id with the ID the
        /// request method returned.
        /// </summary>
        private void m_ic_OnSiteListReceivedEvent(object sender,DataSet ds,int msg_id)
        {
            if (this.OnSiteListReceivedEvent != null)
            {
                this.OnSiteListReceivedEvent(this, ds, msg_id);
            }
        }
        private void m_ic_OnPatrolGroupEnableReceivedEvent(object sender, bool isPatrolEnable)
        { 
            if(this.OnPatrolGroupEnableReceivedEvent!=null)
            { 
                this.OnPatrolGroupEnableReceivedEvent(this,isPatrolEnable);
            }
        }
        private void m_ic_OnSupporToolSQLDataReceivedEvent(object sender, DataSet ds)
        {
            if (OnSupportToolSQLDataReceivedEvent != null)
            {
                OnSupportToolSQLDataReceivedEvent(this, ds);
            }
        }
        private void m_ic_OnToBeDeletedPatrolScheduleByViewReceivedEvent(object sender, string[] toBeDeletedSchedule)
        {
            if ( OnToBeDeletedPatrolScheduleByViewReceivedEvent != null )
            {
                OnToBeDeletedPatrolScheduleByViewReceivedEvent(this,toBeDeletedSchedule);
            }
        }

        private void m_ic_OnToBeDeletedPatrolScheduleBySiteReceivedEvent(object sender, string[] toBeDeletedSchedule)
        {
            if (OnToBeDeletedPatrolScheduleBySiteReceivedEvent != null)
            {
                OnToBeDeletedPatrolScheduleBySiteReceivedEvent(this, toBeDeletedSchedule);
            }
        }

        /// <summary>
        /// Carries no payload, only the sender, so handlers must request fresh schedule data if
        /// they need it.
        /// </summary>
        private void m_ic_OnAlteredPatrolScheduleEvent(object sender)
        {
            if (OnAlteredPatrolScheduleEvent != null)
            {
                OnAlteredPatrolScheduleEvent(this);
            }
        }

        private void m_ic_OnSiteMatrixPatrolViewListReceivedEvent(object sender, MonitorPatrolSchedule monitorPatrolSch)
        {
            if (OnSiteMatrixPatrolViewListReceivedEvent != null)
            {
                OnSiteMatrixPatrolViewListReceivedEvent(this,monitorPatrolSch);
            }
        }

        private void m_ic_OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent(object sender, List<SiteMatrixPatrolScheduleSetting> smPatrolScheduleEnableList)
        {
            if (OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent != null)
            {
                OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent(this,smPatrolScheduleEnableList);
            }
        }
        /// <summary>
        /// Looks a site up by serial number without a login check, unlike most site queries below.
        /// The delegate is stored in m_delegateHash under the returned ID only when that ID is
        /// positive, and any other value is handed back with nothing stored. For the reply to reach
        /// the delegate, its Target must also be subscribed to the matching reply event, because
        /// routing compares Target objects, not methods.
        /// </summary>
        public int GetSiteBySerialNum(String serial_num, Delegate del)
        {
            // Null and empty serial numbers are both rejected before any parameter list is built.
            if (serial_num == null || serial_num==string.Empty) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (del == null) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            ArrayList arrPara = new ArrayList();
            arrPara.Add(new Parameter("Serial_Num", serial_num));
            // Sends the serial under the "Serial_Num" parameter name through the same getSite call
            // that GetAllSites, GetSiteByCustomer and GetSiteById use, each with its own filter.
            int msgID = m_ic.getSite(arrPara);
            if (msgID > 0)
                m_delegateHash.Add(msgID, del);
            return msgID;
        }

        /// <summary>
        /// No login check; it uses the same positive-ID registration rule as GetSiteBySerialNum.
        /// </summary>
        public int GetSiteMatrixLostList(Delegate del)
        {
            if (del == null) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            int msgID = m_ic.GetSiteMatrixLostList();
            if (msgID > 0)
                m_delegateHash.Add(msgID, del);
            return msgID;
        }

        /// <summary>
        /// These pass-throughs call m_ic with no argument or login check, and the int returned is
        /// whatever m_ic returns.
        /// </summary>
        public int GetSiteMatrixLostStatus()
        {
            return m_ic.GetSiteMatrixLostStatus();
        }
        public int ClearSiteMatrixLost()
        {
            return m_ic.ClearSiteMatrixLost();
        }

        public int GetStandbyUnitSettings()
        {
            return m_ic.GetStandbyUnitSettings();
        }

        public int SetStandbyUnitActive(bool active)
        {
            return m_ic.SetStandbyUnitActive(active);
        }

        public int RestartComponent(String componentType, String ip)
        {
            if (componentType == null || ip == string.Empty) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            return m_ic.RestartComponent(componentType, ip);
        }
        /// <summary>
        /// Both site check commands identify the acting user by m_userID, as set by
        /// m_ic_OnUserLoginEvent. Logged-out callers get eUSER_NOT_LOGIN and nothing is sent.
        /// </summary>
        public int ClearSiteCheckAlert()
        {
            if (m_userLoggedIn)
                return m_ic.clearSiteCheckAlert(m_userID);
            else
                return (int)(IC.ReturnCode.eUSER_NOT_LOGIN);
        }

        public int DoSiteCheckManually()
        {
            if (m_userLoggedIn)
                return m_ic.DoSiteCheckManually(m_userID);
            else
                return (int)(IC.ReturnCode.eUSER_NOT_LOGIN);
        }

        /// <summary>
        /// Routes a customer reply to the one subscriber of OnCustomerReceivedEvent whose target object is the one that
        /// made the request. Matching is by Target, so any handler method on that object qualifies,
        /// and only the first match is invoked. After it runs, the pending entry is removed so a
        /// later reply with the same ID finds nothing.
        /// </summary>
        private void m_ic_OnCustomerReceivedEvent(object sender,List<CustomerObj> customerObjList,int msg_id)
        {
            Delegate[] delegateArr= this.OnCustomerReceivedEvent.GetInvocationList();
            Delegate target;
            Object[] parameters;
            foreach (Delegate d in delegateArr) {
                // The pending delegate is looked up again on each pass, always under the same
                // msg_id. If the entry is missing, the loop stops at the first subscriber with a
                // warning and calls nobody.
                target = (Delegate)m_delegateHash[msg_id];
                if (target != null)
                {
                    if (d.Target.Equals(target.Target))
                    {
                        // The subscriber receives only (sender, list), without msg_id, so the
                        // m_delegateHash lookup is the only thing that ties this reply to its
                        // request.
                        parameters = new object[2];
                        parameters[0] = this;
                        parameters[1] = customerObjList;
                        d.DynamicInvoke(parameters);
                        // The entry is removed only after DynamicInvoke returns, and this method
                        // has no catch. A handler that throws therefore leaves the entry
                        // registered and sends the exception back to the caller of this event.
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    DebugLog.WriteWarningLine(this, "Shouldn't be null!");
                    break;
                }
            }
        }
        private void m_ic_OnUserRightEvent(object sender, int[] rights)
        {
            if (this.OnUserRightEvent != null)
            {
                this.OnUserRightEvent(this, rights);
            }
        }
        /// <summary>
        /// Records the identity before raising OnUserLoginEvent, so its handlers, and every later
        /// request, already see m_userLoggedIn as true and the new IDs. m_groupID decides which
        /// sites GetSite asks for. m_userID is sent with site check, server disconnect and right
        /// requests.
        /// </summary>
        private void m_ic_OnUserLoginEvent(object sender, string user_id,string group_id)
        {
            m_userLoggedIn = true;
            m_userID = user_id;
            m_groupID = group_id;
            DebugLog.WriteLine(this,"User ID: " + user_id + "Group ID: " + group_id);
            if (this.OnUserLoginEvent != null)
            {
                this.OnUserLoginEvent(this, user_id, group_id);
            }
        }
        /// <summary>
        /// Routes an empty reply by msg_id with the same Target match as customer replies. The
        /// chosen handler gets only this object as its argument. Any exception, including one
        /// thrown by the handler inside DynamicInvoke, is caught and logged, so nothing propagates
        /// back to m_ic.
        /// </summary>
        private void m_ic_OnGetNothingEvent(object sender,int msg_id)
        {
            try
            {
                Delegate[] delegateArr = this.OnGetNothingEvent.GetInvocationList();
                Delegate target;
                Object[] parameters;
                foreach (Delegate d in delegateArr)
                {
                    target = (Delegate)m_delegateHash[msg_id];
                    if (target != null)
                    {
                        if (d.Target.Equals(target.Target))
                        {
                            parameters = new object[1];
                            parameters[0] = this;
                            d.DynamicInvoke(parameters);
                            m_delegateHash.Remove(msg_id);
                            break;
                        }
                    }
                    else
                    {
                        // The message ID is appended to the warning so that an unregistered reply
                        // can be matched to the request that produced it.
                        DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex.ToString());
            }
        }
        /// <summary>
        /// Routes a site array by msg_id. For example, if a request registered a delegate on object
        /// A under ID 42, only a subscriber whose Target is A receives the array, and entry 42 is
        /// then removed. Other subscribers on the same event are skipped for this reply. Exceptions
        /// are logged and swallowed, as in the empty-reply handler.
        /// </summary>
        private void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteobj,int msg_id)
        {
            try
            {
                Delegate[] delegateArr = this.OnSiteReceivedEvent.GetInvocationList();
                Delegate target;
                Object[] parameters;
                foreach (Delegate d in delegateArr)
                {
                    target = (Delegate)m_delegateHash[msg_id];
                    if (target != null)
                    {
                        if (d.Target.Equals(target.Target))
                        {
                            parameters = new object[2];
                            parameters[0] = this;
                            parameters[1] = siteobj;
                            d.DynamicInvoke(parameters);
                            m_delegateHash.Remove(msg_id);
                            break;
                        }
                    }
                    else
                    {
                        DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex.ToString());
            }
        }
        /// <summary>
        /// 判斷是否連線中.
        /// </summary>
        /// <returns>True if connecting, False otherwise.</returns>
        public bool IsConnected()
        {
            // In local database mode there is no server link to query, so this reports true
            // whatever m_ic holds. Otherwise it returns m_ic.m_Connected, which m_ic_OnError
            // clears on eCONNECT_TO_OUTMID_FAILED; the class's own m_connected flag is not
            // consulted.
            if (m_localAccess)
                return true;
            else
                return m_ic.m_Connected;
        }
        /// <summary>
        /// Uses the same Target-based routing as the customer handler for server arrays. It has no
        /// try block, so an exception thrown by the chosen handler reaches whoever raised this
        /// callback.
        /// </summary>
        private void m_ic_OnServerReceivedEvent(object sender, ServerObj[] serverobj, int msg_id)
        {
            Delegate[] delegateArr= this.OnServerReceivedEvent.GetInvocationList();
            Delegate target;
            Object[] parameters;
            foreach (Delegate d in delegateArr)
            {
                target = (Delegate)m_delegateHash[msg_id];
                if (target != null)
                {
                    if (d.Target.Equals(target.Target))
                    {
                        parameters = new object[2];
                        parameters[0] = this;
                        parameters[1] = serverobj;
                        d.DynamicInvoke(parameters);
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    break;
                }
            }           
        }
        private void m_ic_OnTxerConnectionReportedEvent(object sender, TxerBroadcastConnObj bconnobj)
        {
            if (this.OnTxerConnectionReportedEvent != null)
            {
                this.OnTxerConnectionReportedEvent(this, bconnobj);
            }
        }
        /// <summary>
        /// The message text is treated as a numeric code when Helper.IsInteger accepts it; any
        /// other text becomes eUNKNOWN_ERROR. All of this, including the flag changes, runs only
        /// when OnErrorReceivedEvent has a subscriber.
        /// </summary>
        private void m_ic_OnError(object sender, string message)
        {
            int errorCode = 0;
            if (this.OnErrorReceivedEvent != null)
            {
                if (Helper.IsInteger(message))
                {
                    // Convert.ToInt16 limits codes to the range -32768 to 32767; a numeric message
                    // outside that range makes it throw OverflowException.
                    errorCode = Convert.ToInt16(message);
                    // Authentication failure and eCONNECT_TO_INMID_FAILED clear m_connected, so
                    // the next Connect call issues m_ic.Connect again. eCONNECT_TO_OUTMID_FAILED
                    // clears m_ic.m_Connected instead: IsConnected then reports false while
                    // m_connected stays set.
                    if ((errorCode == (int)IC.ReturnCode.eAUTHENTICATION_FAILED) ||
                        (errorCode == (int)IC.ReturnCode.eCONNECT_TO_INMID_FAILED))
                    {
                        this.m_connected = false;
                    }
                    else if (errorCode == (int)IC.ReturnCode.eCONNECT_TO_OUTMID_FAILED)
                    {
                        this.m_ic.m_Connected = false;
                    }
                }
                else
                {
                    errorCode = (int)IC.ReturnCode.eUNKNOWN_ERROR;
                }
                // For example, the message "abc" fails IsInteger, becomes eUNKNOWN_ERROR, and
                // subscribers receive that code together with the text ParseErrorCode gives for
                // it.
                string msg = Helper.ParseErrorCode(errorCode);
                this.OnErrorReceivedEvent(this, errorCode, msg);
            }

        }
        /// <summary>
        /// Does nothing; m_connected is set in m_ic_OnLogin, not on this callback.
        /// </summary>
        private void m_ic_OnConnected(object sender)
        {
        }
        /// <summary>
        /// Reports the drop as eCONNECT_SERVER_FAILED through the error event, then clears both
        /// flags. After that, Connect will reconnect, and login-guarded methods return
        /// eUSER_NOT_LOGIN until a new login event arrives. Pending entries in m_delegateHash are
        /// not cleared here.
        /// </summary>
        private void m_ic_OnDisconnected(object sender)
        {
            if (this.OnErrorReceivedEvent != null)
            {

                this.OnErrorReceivedEvent(this, (int)IC.ReturnCode.eCONNECT_SERVER_FAILED,
                    Helper.ParseErrorCode((int)IC.ReturnCode.eCONNECT_SERVER_FAILED));
            }
            m_connected = false;
            m_userLoggedIn = false;
        }
        private void m_ic_OnLogin(object sender)
        {
            // Setting m_connected on this callback is what lets Disconnect act, and what makes
            // Connect refuse with eSVC_HAS_BEEN_START.
            m_connected = true;
            // "NULL" is the string sentinel for an unassigned client ID. The ID is read from the
            // local machine registry value named after m_clientType plus "ClientID". A missing
            // value leaves "NULL", so the lookup repeats on the next login; a missing key falls
            // back to "1".
            if (m_clientID.Equals("NULL"))
            {
                using (RegistryKey hostKey = Registry.LocalMachine.OpenSubKey("Software\\sureSIGHT\\IC"))
                {
                    if (hostKey != null)
                        m_clientID = (string)hostKey.GetValue(m_clientType + "ClientID", "NULL");
                    else
                        m_clientID = "1";
                }
            }
            // OnConnected is raised only after the client ID is settled, so its handlers see the
            // final m_clientID.
            if (OnConnected != null)
            {
                OnConnected(this);
            }
        }
        #endregion
        #region access function

        /// <summary>
        /// Packs one site check outcome into a SiteCheckObj and sends it through logTxerConn. No
        /// login is required. Only the site ID is validated, and model, firmware and times are sent
        /// as given.
        /// </summary>
        public int LogSiteCheckResult(string site_id, int siteCheckResult, int times,DateTime scheduleTime, DateTime sitechecktime,
                                        string modelNum,string firmwareVersion)
        {
            if (site_id == null || site_id == string.Empty) 
                return (int)(IC.ReturnCode.eINVALID_PARAMETER);

            SiteCheckObj siteCheck = new SiteCheckObj();
            siteCheck.dialResult = siteCheckResult;
            siteCheck.dialTimes = times;
            siteCheck.siteID = site_id;
            siteCheck.scheduleTime = scheduleTime;
            siteCheck.centerDateTime = sitechecktime;
            siteCheck.modelNum = modelNum;
            siteCheck.firmwareVersion = firmwareVersion;
            return m_ic.logTxerConn(siteCheck.convertToCmsMsgParameters());
        }
        /// <summary>
        /// 連到server端,讓客戶端取得訊息.
        /// </summary>
        /// <param name="ip">server ip</param>
        /// <param name="port">server port</param>
        /// <returns>0 if success,otherwise non-zero and error string available.</returns>
        public int Connect(string ip, int port)
        {
            // Validation runs before Init, so an invalid ip returns eINVALID_PARAMETER and leaves
            // the object uninitialized.
            if (ip == null || ip.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            // After Disconnect clears m_init, this runs Init again with the stored client type
            // before m_ic is used.
            if (!m_init)
                Init(m_clientType);
            // A return of 0 means the connect request was issued, not that the link is up.
            // m_connected becomes true only in m_ic_OnLogin, so a second Connect before that
            // callback issues another m_ic.Connect.
            if (!m_connected)
            {
                m_ic.Connect(ip, port);
                this.connectIP = ip;
                this.connectPort = port;
                // Clearing connectDatabase and m_localAccess moves IsConnected from local mode to
                // reading m_ic.m_Connected.
                this.connectDatabase = string.Empty;
                m_localAccess = false;
                return 0;
            }
            return (int)IC.ReturnCode.eSVC_HAS_BEEN_START;
        }
        public int Disconnect()
        {
            // Acts only after m_ic_OnLogin has set m_connected; otherwise it returns -1 and
            // changes nothing.
            if (m_connected)
            {
                // The local database is closed before m_ic is disconnected and disposed.
                DisconnectLocalDatabase();
                m_ic.Disconnect();
                m_ic.Dispose();
                // With m_init false, the next Connect calls Init. Clearing m_delegateHash drops
                // every pending request, so replies that arrive later find no delegate and only
                // log a warning.
                m_init = false;
                m_delegateHash.Clear();
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// 取得此User的UserID.
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <returns>if success,return user's ID,otherwise return null.</returns>
        public string GetUserID()
        {
            // Returns whatever m_ic_OnUserLoginEvent last stored; it becomes "" after UserLogout.
            return m_userID;
        }

        /// <summary>
        /// 以user name 和密碼login到server端.
        /// </summary>
        /// <param name="user_name">user name</param>
        /// <param name="password">password</param>
        /// <returns>0 if sucess,otherwise non-zero and error string available.</returns>
        public int UserLogin(string user_name, string password)
        {
            // Name and password must both be non-empty. A call made while already logged in
            // returns eUSER_LOGGED_IN and sends nothing.
            if (user_name == null || user_name.Equals(string.Empty)) return ((int)IC.ReturnCode.eINVALID_PARAMETER);
            if (password == null || password.Equals(string.Empty)) return ((int)IC.ReturnCode.eINVALID_PARAMETER);
            if (!m_userLoggedIn)
            {
                UserInfoObj userobj = new UserInfoObj();
                Encryption enc = new Encryption();
                // Only the encrypted forms go into the message; the plain values are kept in
                // connectUserName and connectUserPassword.
                userobj.user_name = enc.Encrypt(user_name);
                userobj.password = enc.Encrypt(password);
                userobj.isSpecialUser = 0;

                this.connectUserName = user_name;
                this.connectUserPassword = password;
                // The value returned is the userlogin result, not proof of login. m_userLoggedIn
                // turns true only when m_ic_OnUserLoginEvent arrives.
                return m_ic.userlogin(userobj.convertToCmsMsgParameters());
            }
            else return ((int)IC.ReturnCode.eUSER_LOGGED_IN);
        }
        /// <summary>
        /// Logs in with the fixed administrator account flagged isSpecialUser = 1, and records
        /// those fixed credentials as the connection user.
        /// </summary>
        public int SpecialUserLogin()
        {
            if (!m_userLoggedIn)
            {
                Encryption enc = new Encryption();
                UserInfoObj userobj = new UserInfoObj();
                userobj.user_name = enc.Encrypt("administrator");
                userobj.password = enc.Encrypt("<special-user-password>");
                userobj.isSpecialUser = 1;

                this.connectUserName = "administrator";
                this.connectUserPassword = "<special-user-password>";
                return m_ic.userlogin(userobj.convertToCmsMsgParameters());
            }
            else return ((int)IC.ReturnCode.eUSER_LOGGED_IN);
        }

        /// <summary>
        /// Sends the same fixed account but sets autoLoginUserId and leaves isSpecialUser unset
        /// here. The stored connection user name and password become empty strings.
        /// </summary>
        public int AutoUserLogin(int autoLoginUserID)
        {
            if (!m_userLoggedIn)
            {
                Encryption enc = new Encryption();
                UserInfoObj userobj = new UserInfoObj();
                userobj.user_name = enc.Encrypt("administrator");
                userobj.password = enc.Encrypt("<special-user-password>");
                userobj.autoLoginUserId = autoLoginUserID;

                this.connectUserName = "";
                this.connectUserPassword = "";
                return m_ic.userlogin(userobj.convertToCmsMsgParameters());
            }
            else return ((int)IC.ReturnCode.eUSER_LOGGED_IN);
        }
        /// <summary>
        /// 把user在sever那端設成logout.
        /// Calling UserLogin before calling this function.
        /// </summary>
        public int UserLogout()
        {
            // Clears the IDs and closes the local database and the m_ic link, but this method does
            // not reset m_userLoggedIn; in the code shown, only m_ic_OnDisconnected clears it.
            // Unlike Disconnect, m_ic is not disposed and m_init stays true.
            if (m_userLoggedIn)
            {
                m_userID = "";
                m_groupID = "";
                DisconnectLocalDatabase();
                m_ic.Disconnect();
                return 0;
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }
        /// <summary>
        /// 取得目前發動表頭連到server端.
        /// Calling UserLogin before calling this function.
        /// </summary>
        public int GetCurrentTxerConnections()
        {
            // The result comes straight from getCurrentTxers once the login guard passes.
            if (m_userLoggedIn)
            {
                return m_ic.getCurrentTxers();
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }
        /// <summary>
        /// 取得空閒的server.
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <param name="del">delegate method for processing the retrieved server </param>
        public int GetFreeServer(Delegate del, string site_id)
        {
            // Both argument checks run before the login check, so a bad argument returns
            // eINVALID_PARAMETER even when logged out.
            if (del == null) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (site_id == null || site_id.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                int msgID=m_ic.getFreeServer(site_id);
                if (msgID > 0)
                    m_delegateHash.Add(msgID, del);
                return msgID;
            }
            else return ((int)IC.ReturnCode.eUSER_NOT_LOGIN);
        }
        /// <summary>
        /// No login check; lock_value goes straight to locktxer.
        /// </summary>
        public int LockSite(string site_id, bool lock_value)
        {
            if (site_id == null || site_id.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
                return m_ic.locktxer(site_id, lock_value);
        }
        /// <summary>
        /// 斷開發動表頭和server的連線
        /// </summary>
        /// <param name="site_id">use GetSiteById to get site_id</param>
        public int DisconnectTxFromServer(string site_id)
        {
            if (site_id == null || site_id.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
                // Sends the current m_userID with the request and has no login check, so after
                // UserLogout the user ID sent is "".
                return m_ic.disconnectFromServer(site_id, m_userID);
        }
        /// <summary>
        /// 取得Server資訊
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <param name="del">delegate method for processing the retrieved server </param>
        public int GetServer(Delegate del)
        {
            if (del == null) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                // An empty parameter list asks for servers without a filter, whereas GetServerByID
                // sends a ServerObj that carries only the ID.
                int msgID = m_ic.getServer(new ArrayList());
                if (msgID > 0)
                    m_delegateHash.Add(msgID, del);
                return msgID;
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }
        /// <summary>
        /// 依server ID 取得Server資訊
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <param name="del">delegate method for processing the retrieved server</param>
        public int GetServerByID(Delegate del,string server_id)
        {
            if (del == null) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            // server_id is not validated; a null or empty ID is copied into the ServerObj as
            // given.
            ServerObj serverobj = new ServerObj();
            serverobj.ServerID = server_id;
            if (m_userLoggedIn)
            {
                int msgID = m_ic.getServer(serverobj.convertToCmsMsgParameters());
                if (msgID > 0)
                    m_delegateHash.Add(msgID, del);
                return msgID;
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        public int ClearASiteEventInASiteMatrix(int siteMatrixID, string siteID)
        { 
            // Login is checked before siteID, so a logged-out caller gets eUSER_NOT_LOGIN even
            // when siteID is empty.
            if(!m_userLoggedIn)  return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
            if(String.IsNullOrEmpty(siteID)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            return m_ic.ClearASiteEventInASiteMatrix(siteMatrixID, siteID);
        }

        public int ClearASiteConnectionErrorInASiteMatrix(int siteMatrixID, string siteID)
        {
            // This variant has no login check; only the site ID is validated.
            if(String.IsNullOrEmpty(siteID)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            return m_ic.ClearASiteConnectionErrorInASiteMatrix(siteMatrixID, siteID);
        }

        public int GetAllSiteConnectionErrorInAllSiteMatrix()
        {
            if(!m_userLoggedIn)  return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
            return m_ic.GetAllSiteConnectionErrorInAllSiteMatrix();
        }

        public int GetAllSiteEventStatusInAllSiteMatrix()
        {
            if(!m_userLoggedIn)  return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
            return m_ic.GetAllSiteEventStatusInAllSiteMatrix();
        }

        public int ShowMonitorIdentityInSiteMatrix(int type)
        {
            if (!m_userLoggedIn) return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
            // Accepts 0 through 16 inclusive: 16 is sent, while 17 or -1 returns
            // eINVALID_PARAMETER.
            if (type < 0 || type > 16) return (int)IC.ReturnCode.eINVALID_PARAMETER; //Range:0~16

            return m_ic.ShowMonitorIdentityInSiteMatrix(type);          
        }
        /// <summary>
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <param name="del">delegate</param>
        public int GetNothing(Delegate del)
        {
            // Uses the same registration rule as the site queries; the reply is routed by
            // m_ic_OnGetNothingEvent only if the delegate's Target also subscribes to
            // OnGetNothingEvent.
            if (del == null) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                int msgID = m_ic.GetNothing();
                if (msgID > 0)
                    m_delegateHash.Add(msgID, del);
                return msgID;
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }
        /// <summary>
        /// 取user所隸屬的group中的monitoring sites,通常於user login to the server後再呼叫.
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <param name="del">delegate method for processing the retrieved site</param>
        public int GetSite(Delegate del)
        {
            if (del == null) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                // m_groupID comes from the login event and selects the group's sites.
                // m_maxNumOfOnvifSiteAllowed is passed along, and false turns the sureRecV3 filter
                // off, which the overload below lets the caller choose.
                int msgID = m_ic.getSiteByGroup(m_groupID, m_maxNumOfOnvifSiteAllowed, false);
                if (msgID > 0)
                    m_delegateHash.Add(msgID, del);
                return msgID;
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetSite(Delegate del, bool isFilterSureRecV3Type)
        {
            if (del == null) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                int msgID = m_ic.getSiteByGroup(m_groupID, m_maxNumOfOnvifSiteAllowed, isFilterSureRecV3Type);
                if (msgID > 0)
                    m_delegateHash.Add(msgID, del);
                return msgID;
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// These three site calls have no argument or login check; siteID goes to m_ic unchanged.
        /// </summary>
        public int GetSiteEvent(string siteID)
        {
            return m_ic.getSiteEvent(siteID);
        }

        public int GetSiteCheckResult(string siteID)
        {
            return m_ic.GetSiteCheckResult(siteID);
        }

        public int ClearSiteCheckEvent(string siteID)
        {
            return m_ic.ClearSiteCheckEvent(siteID);
        }

        /// <summary>
        /// Only the delegate is required. The query string is not examined here and no login is
        /// needed.
        /// </summary>
        public int GetDataByQuery(Delegate del, string query)
        {
            if (del == null) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            int msgID = m_ic.getDataByQuery(query);
            if (msgID > 0)
                m_delegateHash.Add(msgID, del);
            return msgID;
        }

        /// <summary>
        /// Uses the same registration as GetDataByQuery, with the query passed to getSystemInfo.
        /// </summary>
        public int GetSystemInfo(Delegate del, string query)
        {
                if (del == null) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
                int msgID = m_ic.getSystemInfo(query);
                if (msgID > 0)
                    m_delegateHash.Add(msgID, del);
                return msgID;
        }

        /// <summary>
        /// There is no delegate, so nothing is registered and the reply can only arrive through a
        /// forwarded event.
        /// </summary>
        public int GetConnectionInfo()
        {
            return m_ic.getConnectionInfo();
        }

        /// <summary>
        /// 取得Server上的所有site.
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <param name="del">delegate method for processing the retrieved site</param>
        public int GetAllSites(Delegate del)
        {
            // The empty parameter list means getSite receives no filter, whereas
            // GetSiteByCustomer, GetSiteById and GetSiteBySerialNum each add one named Parameter.
            if (del == null) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                int msgID = m_ic.getSite(new ArrayList());
                if (msgID > 0)
                    m_delegateHash.Add(msgID, del);
                return msgID;
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// 取得Server上的所有site.
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <param name="del">delegate method for processing the retrieved site</param>
        public int GetIncludeDeletedSite(Delegate del)
        {
            if (del == null) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                // Uses the same unfiltered request as GetAllSites, but through
                // getIncludeDeletedSite.
                int msgID = m_ic.getIncludeDeletedSite(new ArrayList());
                if (msgID > 0)
                    m_delegateHash.Add(msgID, del);
                return msgID;
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// 依用戶名稱取得屬於此用的所有site.
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <param name="del">delegate method for processing the retrieved site</param>
        public int GetSiteByCustomer(Delegate del, string customer_id)
        {
            if (del == null) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (customer_id == null || customer_id.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                ArrayList arrPara = new ArrayList();
                // The customer ID is sent under the "Customer_ID" parameter name.
                arrPara.Add(new Parameter("Customer_ID", customer_id));
                int msgID = m_ic.getSite(arrPara);
                if (msgID > 0)
                    m_delegateHash.Add(msgID, del);
                return msgID;
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }
        /// <summary>
        /// 依site id 取得屬於此user的site.
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <param name="del">delegate method for processing the retrieved site</param>
        public int GetSiteById(Delegate del, string site_id)
        {
            // Any exception while building or registering the request is logged and turned into a
            // return value of 0, which is not one of the ReturnCode values used elsewhere in this
            // method.
            try
            {
                if (del == null) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
                if (site_id == null || site_id.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
                if (m_userLoggedIn)
                {
                    SiteObj siteobj = new SiteObj();
                    siteobj.SiteID = site_id;
                    ArrayList arrPara = new ArrayList();
                    // The filter is sent under "Site_ID".
                    arrPara.Add(new Parameter("Site_ID", site_id));
                    int msgID = m_ic.getSite(arrPara);
                    if (msgID > 0)
                        m_delegateHash.Add(msgID, del);
                    return msgID;
                }
                else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return 0;
            }
        }

        /// <summary>
        /// 刪除site資料.
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <param name="site_id">use GetSiteById to get site_id</param>
        public int DeleteSite(string site_id)
        {
            if (site_id == null || site_id.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                // The SiteObj passed to deleteSite has only SiteID set.
                SiteObj siteobj = new SiteObj();
                siteobj.SiteID = site_id;
                return m_ic.deleteSite(siteobj.convertToCmsMsgParameters());
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// 下Delete All sites的命令
        /// </summary>
        public int DeleteAllSite()
        {
            // Sends a single marker parameter, "delAllSite" with an empty value, instead of a list
            // of IDs.
            if (m_userLoggedIn)
            {
                ArrayList arrPara = new ArrayList();
                Parameter para = new Parameter("delAllSite", string.Empty);
                arrPara.Add(para);
                return m_ic.deleteAllSite(arrPara);
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <param name="site">site object</param>
        public int AddSite(SiteObj site)
        {
            // This changes the caller's SiteObj in place (siteType, Dev_Type, Reg_code, Phone,
            // Phone2, Serial_Num, DisplayVRatio), even when a later check fails. Type inference
            // runs first, and only for non-sureREC sites: an ONVIF-style serial makes the site
            // Onvif and an MQ-style serial makes it GarraRexMQOnvif. The type chosen here decides
            // which validation branch applies below.
            if (site.siteType != SiteType.sureREC)
            {
                if (Helper.IsONVIFSerialNo(site.Serial_Num))
                {
                    site.siteType = SiteType.Onvif;
                }
                else if (Helper.IsMQSerialNo(site.Serial_Num))
                {
                    site.siteType = SiteType.GarraRexMQOnvif;
                }
            }

            //Force Dev_Type to 0 if it's empty
            try
            {
                // A null or empty Dev_Type becomes "0" before any type-specific check reads it.
                // Exceptions from this step are ignored.
                if (string.IsNullOrEmpty(site.Dev_Type))
                    site.Dev_Type = "0";
            }
            catch
            {
            }

            // sureREC and GarraRex sites must carry a serial number and a password, and an empty
            // registration code defaults to "0". Each failure returns its own ReturnCode, so the
            // caller can tell which field is missing.
            if (site.siteType == SiteType.sureREC)
            {
                if (site.Serial_Num == string.Empty)
                {
                    return (int)(IC.ReturnCode.eSITE_WITHOUT_SERIAL_NO);
                }
                if (site.Reg_code == string.Empty) site.Reg_code = "0";
                if (site.Password == string.Empty)
                {
                    return (int)(IC.ReturnCode.eSITE_WITHOUT_PASSWORD);
                }
                if (site.Dev_Type.Equals(string.Empty))
                {
                    return (int)(IC.ReturnCode.eSITE_WITHOUT_DEVTYPE);
                }
            }
            else if (site.siteType == SiteType.GarraRex)
            {
                int port = 0;
                string ip = string.Empty;
                // Phone and Phone2 are rewritten as "ip:port" when
                // ConvertGarraRexIpOrDdnsStringToIPAndPort accepts them; a string it rejects is
                // kept as typed. ip and port are shared by both calls, and their values are used
                // only after a successful conversion.
                if (CalroZa.EnvironmentManager.ConvertGarraRexIpOrDdnsStringToIPAndPort(site.Phone, ref ip, ref port))
                {
                    site.Phone = ip + ":" + port;
                }
                if (CalroZa.EnvironmentManager.ConvertGarraRexIpOrDdnsStringToIPAndPort(site.Phone2, ref ip, ref port))
                {
                    site.Phone2 = ip + ":" + port;
                }

                if (site.Serial_Num == string.Empty)
                {
                    return (int)(IC.ReturnCode.eSITE_WITHOUT_SERIAL_NO);
                }
                if (site.Reg_code == string.Empty) site.Reg_code = "0";
                if (site.Password == string.Empty)
                {
                    return (int)(IC.ReturnCode.eSITE_WITHOUT_PASSWORD);
                }
                if (site.Dev_Type.Equals(string.Empty))
                {
                    return (int)(IC.ReturnCode.eSITE_WITHOUT_DEVTYPE);
                }
            }
            else if (site.siteType == SiteType.Onvif || site.siteType ==SiteType.GarraRexMPOnvif || site.siteType==SiteType.GarraRexMQOnvif)
            {
                int port = 0;
                string ip = string.Empty;
                // Onvif-family sites normalize only Phone, using the Onvif converter. They receive
                // a generated serial when none was entered, so they never fail for a missing
                // serial number.
                if (CalroZa.EnvironmentManager.ConvertOnvifIpOrDdnsStringToIPAndPort(site.Phone, ref ip, ref port))
                {
                    site.Phone = ip + ":" + port;
                }

                if (site.Serial_Num == string.Empty)
                {
                    site.Serial_Num = GetOnvifDefaultSerialNum();
                }
            }

            //Check and correct the TVT SDK's DisplayVRatio issue
            try
            {
                //Force to 16:9
                if (Helper.IsTVTSdkSerialNo(site.Serial_Num))
                    site.DisplayVRatio = DisplayVideoRatio.R16To9;
            }
            catch
            {
            }
            
            // These three checks apply to every site type. The login check comes last, so
            // validation errors are returned, and defaults are written into the passed object,
            // even when logged out.
            if (site.Name == string.Empty)
            {
                return (int)(IC.ReturnCode.eSITE_WITHOUT_SITENAME);
            }

            if (site.Phone == string.Empty)
            {
                return (int)(IC.ReturnCode.eSITE_WITHOUT_IP);
            }

            if (site.CustomerID == string.Empty)
            {
                return (int)(IC.ReturnCode.eSITE_WITHOUT_CUSTOMER);
            }
            if (m_userLoggedIn)
            {
                return m_ic.addSite(site.convertToCmsMsgParameters());
            }
            return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }



        /// <summary>
        /// Builds a serial from the current local time as an approximate millisecond count,
        /// counting every year as 365 days and every month as 30 days, and returns it in uppercase
        /// hexadecimal. Each term reads DateTime.Now separately.
        /// </summary>
        private string GetOnvifDefaultSerialNum()
        {
            long val = 0;

            // The L suffixes make each product 64-bit; the year term alone is far beyond int
            // range. As a worked example, 1 hour, 2 minutes, 3 seconds and 4 ms add 3,600,000 +
            // 120,000 + 3,000 + 4 = 3,723,004 to the year, month and day terms.
            val += DateTime.Now.Year * 365 * 24 * 3600000L;
            val += DateTime.Now.Month * 30 * 24 * 3600000L;
            val += DateTime.Now.Day * 24 * 3600000L;
            val += DateTime.Now.Hour * 3600000L;
            val += DateTime.Now.Minute * 60L * 1000L;
            val += DateTime.Now.Second * 1000L;
            val += DateTime.Now.Millisecond;

            // "X" gives uppercase hex without leading zeros, for example 255 becomes "FF". Two
            // calls that read the same time components produce the same string.
            return val.ToString("X");
        }

        /// <summary>
        /// 更新site的customer id.
        /// Calling UserLogin before calling this function.
        /// </summary>
        public int UpdateSiteCustomer(string siteID, string customerID)
        {
            // Both IDs are required before the login check.
            if (siteID == null || siteID.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (customerID == null || customerID.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                // The site and the new customer are sent as two named parameters, "Site_ID" and
                // "Customer_ID", in that order.
                ArrayList arrPara = new ArrayList();
                Parameter para = new Parameter("Site_ID", siteID);
                arrPara.Add(para);
                para = new Parameter("Customer_ID", customerID);
                arrPara.Add(para);
                return m_ic.UpdateSiteCustomer(arrPara);
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }
        /// <summary>
        /// 更新site詳細資料.
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <param name="site_id">use GetSiteById to get site_id</param>
        public int UpdateSite(
            string ref_code, string model, string serial_num, string reg_code,
            string name, int security_mode, string phone, string phone2, string password, string userName, string site_act,
            string dev_type, string address1, string address2, string address3, string city, string state,
            string zip, string country, string site_id, string picture, string remarks, bool isSupportLocalREC)
        {
            // The serial number and site ID are required, and an empty reg_code becomes "0". The
            // site ID check comes after the address conversions, but those conversions change only
            // local copies.
            if (serial_num == null || serial_num.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);

            string ip = "";
            // ip starts at "" and port at 1024, and both are shared by the two conversions. phone
            // and phone2 are rewritten only when a conversion reports success.
            int port = 1024;
            if (CalroZa.EnvironmentManager.ConvertGarraRexIpOrDdnsStringToIPAndPort(phone, ref ip, ref port))
            {
                phone = ip + ":" + port;
            }
            if (CalroZa.EnvironmentManager.ConvertGarraRexIpOrDdnsStringToIPAndPort(phone2, ref ip, ref port))
            {
                phone2 = ip + ":" + port;
            }

            //check reg_code,site_id not empty
            if (reg_code == null || reg_code.Equals(string.Empty)) reg_code = "0";
            if (site_id == null || site_id.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                SiteObj siteobj = new SiteObj();
                siteobj.Ref_Code = ref_code;
                siteobj.Model = model;
                siteobj.Serial_Num = serial_num;
                siteobj.Reg_code = reg_code;
                siteobj.Name = name;
                siteobj.Security_mode = security_mode;
                siteobj.Phone = phone;
                // This overload encrypts the password before sending; UpdateSite(SiteObj) sends
                // siteObj.Password exactly as the caller set it.
                Encryption enc = new Encryption();
                siteobj.Password = enc.Encrypt(password);
                siteobj.Site_Act = site_act;
                siteobj.Dev_Type = dev_type;
                siteobj.Address1 = address1;
                siteobj.Address2 = address2;
                siteobj.Address3 = address3;
                siteobj.City = city;
                siteobj.State = state;
                siteobj.ZipCode = zip;
                siteobj.Country = country;
                siteobj.SiteID = site_id;
                siteobj.Picture = picture;
                siteobj.remarks = remarks;
                siteobj.Phone2 = phone2;
                siteobj.userName = userName;
                siteobj.isSupportHDD = isSupportLocalREC;
                return m_ic.updateSite(siteobj.convertToCmsMsgParameters());
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        public int UpdateSiteDisplayVideoRatio(string siteID,DisplayVideoRatio displayVideoRatio)
        {
            return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// 更新site詳細資料.
        /// Calling UserLogin before calling this function.
        /// </summary>
        public int UpdateSite(SiteObj siteObj)
        {
            //check serial_num,reg_code,site_id not empty

            string ip = "";
            int port = 0;

            // Only GarraRex sites get address normalization and the serial/reg_code checks. Every
            // type must carry a site ID.
            if (siteObj.siteType == SiteType.GarraRex)
            {
                if (CalroZa.EnvironmentManager.ConvertGarraRexIpOrDdnsStringToIPAndPort(siteObj.Phone, ref ip, ref port))
                {
                    siteObj.Phone = ip + ":" + port;
                }
                if (CalroZa.EnvironmentManager.ConvertGarraRexIpOrDdnsStringToIPAndPort(siteObj.Phone2, ref ip, ref port))
                {
                    siteObj.Phone2 = ip + ":" + port;
                }
                // For GarraRex sites, Serial_Num and Reg_code are read with Equals and so must be
                // non-null; SiteID below has the same requirement for every type.
                if (siteObj.Serial_Num.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
                if (siteObj.Reg_code.Equals(string.Empty)) siteObj.Reg_code = "0";
            }

            if (siteObj.SiteID.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                // The caller's object is sent after the in-place changes, so the normalized Phone,
                // Phone2 and Reg_code remain visible to the caller afterwards.
                return m_ic.updateSite(siteObj.convertToCmsMsgParameters());
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        ///add site contact person to database
        ///Calling UserLogin before calling this function.
        /// </summary>
        public int AddSiteContactPerson(
            string firstname, string lastname, string title, string job,
            string email, string phone1, string phone2, string fax, string site_id)
        {
            // Nothing is validated here; once logged in, every field, including site_id, is copied
            // into the contact object as given.
            if (m_userLoggedIn)
            {
                SiteContactPersonObj contactobj = new SiteContactPersonObj();
                contactobj.FirstName = firstname;
                contactobj.LastName = lastname;
                contactobj.Title = title;
                contactobj.Job = job;
                contactobj.Email = email;
                contactobj.Phone1 = phone1;
                contactobj.Phone2 = phone2;
                contactobj.Fax = fax;
                contactobj.SiteId = site_id;
                return m_ic.addSiteContactPerson(contactobj.convertToCmsMsgParameters());
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// update site contact person to database
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <param name="person_id">use GetSiteContactPerson to get person_id</param>
        public int UpdateSiteContactPerson(
            string firstname, string lastname, string title, string job,
            string email, string phone1, string phone2, string fax, string person_id)
        {
            if (m_userLoggedIn)
            {
                // Mirrors AddSiteContactPerson, but the record is identified by PersonId instead
                // of SiteId.
                SiteContactPersonObj contactobj = new SiteContactPersonObj();
                contactobj.FirstName = firstname;
                contactobj.LastName = lastname;
                contactobj.Title = title;
                contactobj.Job = job;
                contactobj.Email = email;
                contactobj.Phone1 = phone1;
                contactobj.Phone2 = phone2;
                contactobj.Fax = fax;
                contactobj.PersonId = person_id;
                return m_ic.updateSiteContactPerson(contactobj.convertToCmsMsgParameters());
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// 刪除聯絡人.
        /// Calling UserLogin before calling this function.
        /// </summary>
        /// <param name="person_id">use GetSiteContactPerson to get person_id</param>
        public int DeleteSiteContactPerson(string person_id)
        {
            if (person_id == null || person_id.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);

            if (m_userLoggedIn)
            {
                // Only PersonId is set, so the delete is keyed on the person alone.
                SiteContactPersonObj perobj = new SiteContactPersonObj();
                perobj.PersonId = person_id;
                return m_ic.deleteSiteContactPerson(perobj.convertToCmsMsgParameters());
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }
        /// <summary>
        /// 依site id取得該site的所有聯絡人資訊.
        /// </summary>
        /// <param name="site_id">use GetSiteById to get site_id</param>
        public int GetSiteContactPerson(string site_id)
        {
            if (site_id == null || site_id.Equals(String.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                // Filters contact people by site ID. The overload without arguments sends an empty
                // list and so fetches them without a site filter.
                SiteContactPersonObj persobj = new SiteContactPersonObj();
                persobj.SiteId = site_id;
                return m_ic.getSiteContactPerson(persobj.convertToCmsMsgParameters());
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetSiteContactPerson()
        {
            if (m_userLoggedIn)
            {
                return m_ic.getSiteContactPerson(new ArrayList());
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetRight()
        {
            if (m_userLoggedIn)
            {
                // Only the part before the first underscore is sent. For example, an m_userID of
                // "12_7" sends "12", and an ID with no underscore is sent whole.
                string[] userid = m_userID.Split('_');
                return m_ic.getUserRight(userid[0]);
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }
        /// <summary>
        /// 以user id取得此user所能擁有的權限.
        /// </summary>
        /// <param name="user_id">使用者id</param>
        public int GetRight(string user_id)
        {
            if (user_id == null || user_id.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                // Uses the same split on the given ID, so "admin_2" sends "admin".
                string[] userid = user_id.Split('_');
                return m_ic.getUserRight(userid[0]);
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetRight_Ctrl(string group_id)
        {
            if (group_id == null || group_id.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                // The group ID is passed to getRight_Ctrl only after the non-empty and login
                // checks.
                return m_ic.getRight_Ctrl(group_id);
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetAccess_Ctrl(string site_id)
        {
            if (site_id == null || site_id.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                // These access queries key on a site ID here and on a group ID in the method
                // below, with the same check order: argument first, login second.
                return m_ic.getAccess_Ctrl(site_id);
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetAccess_CtrlByGroup(string group_id)
        {
            if (group_id == null || group_id.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                return m_ic.getAccess_CtrlByGroup(group_id);
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        public int AddAccess_Ctrl(string site_id,string group_id)
        {
            // Group is validated before site; both failures return the same eINVALID_PARAMETER, so
            // the caller cannot tell which one was empty.
            if (group_id == null || group_id.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (site_id == null || site_id.Equals(string.Empty)) return (int)(IC.ReturnCode.eINVALID_PARAMETER);
            if (m_userLoggedIn)
            {
                return m_ic.insertAccess_Ctrl(site_id, group_id);
            }
            else return (int)IC.ReturnCode.eUSER_NOT_LOGIN;
        }

        #endregion
    }
}
