/*
 * Builds the response processor for this control and relays its callbacks to the control's own
 * fields. InitResProcessor makes sure a folder named after m_clientType exists under the common
 * documents path, creates one VWResProcessor held in both m_resProcessor and m_vwresProcessor,
 * attaches the handlers below and gives the processor that folder as its start-up path. Most
 * handlers re-raise their data on a field of this control, with this as sender, after a null
 * check. The site matrix patrol handlers share m_monitorPatrolSchList: a schedule is stored first,
 * then view lists and site lists that arrive later are merged into it before nh gets it and it is
 * removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Windows.Forms;
using GarraRex.Framework.Global;
using GarraRex.Framework.Database;
using GarraRex.Exception;
using GarraRex.Protocol;
using GarraRex.Framework.Global.LogClient;
using GarraRex.IC;
using GarraRex.SysComponents;
using GarraRex.Objects;

namespace IC
{
    public partial class VWIC : ICControl
    {
        #region initial processor

        /// <summary>
        /// Creates the processor and attaches every handler, so it must run before any response can
        /// reach this control. The folder is prepared first because the same path is later handed
        /// to SetStartUpPath.
        /// </summary>
        private void InitResProcessor()
        {
            // handle directory for common documents
            if (!Directory.Exists(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + m_clientType))
            {
                // Full access is granted only in the branch that has just created the folder, so a
                // folder that already exists keeps whatever rights it has.
                Directory.CreateDirectory(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + m_clientType);
                // The same folder path is built inline here, at SetStartUpPath and in
                // vvresProcessor_OnFileEvent, so a change to the layout must be made in each
                // place.
                EnvironmentManager.ChangeDirectoryToFullAccessRightToEveryone(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + m_clientType);
            }


            // A single processor instance is created here, and both fields point at it from this
            // line on.
            m_resProcessor = new VWResProcessor();

            // The cast cannot fail, because m_resProcessor was assigned a VWResProcessor one line
            // above; the typed field reaches the events that the base type lacks.
            m_vwresProcessor = (VWResProcessor)m_resProcessor;
            // These three broadcast-style events are wired before the base-class events; since the
            // subscriptions only register delegates, their order among themselves does not affect
            // which handler runs for which event.
            m_vwresProcessor.OnTxerConnectionReportedEvent += new VWResProcessor.TxerConnectionReportedEvent(m_vwresProcessor_OnTxerConnectionReportedEvent);
            m_vwresProcessor.OnTxerBroadcastEventEvent += new VWResProcessor.TxerBroadcastEventEvent(m_vwresProcessor_OnTxerBroadcastEventEvent);
            m_vwresProcessor.OnSiteCheckBroadcastEvent += new VWResProcessor.SiteCheckBroadcastEvent(m_vwresProcessor_OnSiteCheckBroadcastEvent);

            // Events declared on ResponseProcessor are attached through m_resProcessor, but it is
            // the same object as m_vwresProcessor, so either field would reach the same event.
            m_resProcessor.OnErrorReceivedEvent += new ResponseProcessor.ErrorReceivedEvent(m_resProcessor_OnErrorReceivedEvent);
            m_resProcessor.OnNetworkManagerConnectedEvent += new ResponseProcessor.NetworkManagerConnectedEvent(m_resProcessor_OnNetworkManagerConnectedEvent);
            m_resProcessor.OnClientRegisteredEvent += new ResponseProcessor.ClientRegisteredEvent(m_resProcessor_OnRegisterEvent);
            m_resProcessor.OnClientLoginedEvent += new ResponseProcessor.ClientLoginedEvent(m_resProcessor_OnLoginEvent);
            // OnAckEvent uses the ResponseProcessor delegate type yet is reached through
            // m_vwresProcessor; both fields name the same instance.
            m_vwresProcessor.OnAckEvent += new ResponseProcessor.AckEvent(m_vwresProcessor_OnAckEvent);
            m_vwresProcessor.OnServerReceivedEvent += new VWResProcessor.ServerReceivedEvent(this.m_vwresProcessor_OnServerReceivedEvent);
            m_vwresProcessor.OnSiteReceivedEvent += new VWResProcessor.SiteReceivedEvent(this.m_vwresProcessor_OnSiteReceivedEvent);
            m_vwresProcessor.OnUserRightEvent += new GarraRex.SysComponents.VWResProcessor.UserRightEvent(this.m_vwresProcessor_OnUserRightEvent);
            m_vwresProcessor.OnCustomerReceivedEvent += new VWResProcessor.CustomerReceivedEvent(m_vwresProcessor_OnCustomerReceivedEvent);
            m_vwresProcessor.OnContactPersonReceivedEvent += new VWResProcessor.ContactPersonReceivedEvent(m_vwresProcessor_OnContactPersonReceivedEvent);
            m_vwresProcessor.OnSiteContactPersonReceivedEvent += new VWResProcessor.SiteContactPersonReceivedEvent(m_vwresProcessor_OnSiteContactPersonReceivedEvent);
            m_vwresProcessor.OnKeyHolderReceivedEvent += new VWResProcessor.KeyHolderReceivedEvent(m_vwresProcessor_OnKeyHolderReceivedEvent);
            m_vwresProcessor.OnContactPersonReceivedWithCompany += new VWResProcessor.ContactPersonReceivedWithCompanyEvent(m_vwresProcessor_OnContactPersonReceivedWithCompany);
            m_vwresProcessor.OnGroupReceivedEvent += new VWResProcessor.GroupInfoReceivedEvent(m_vwresProcessor_OnGroupReceivedEvent);
            m_vwresProcessor.OnAccessCtrlReceivedEvent += new VWResProcessor.AccessCtrlReceivedEvent(m_vwresProcessor_OnAccessCtrlReceivedEvent);
            m_vwresProcessor.OnDataByQueryReceivedEvent += new VWResProcessor.DataByQueryReceivedEvent(m_vwresProcessor_OnDataByQueryReceivedEvent);
            m_vwresProcessor.OnUserInfoReceivedEvent += new VWResProcessor.UserInfoReceivedEvent(m_vwresProcessor_OnUserInfoReceivedEvent);
            m_vwresProcessor.OnTxerReadyEvent += new VWResProcessor.TxerReadyEvent(m_vwresProcessor_OnTxerReadyEvent);
            m_vwresProcessor.OnTxerErrorEvent += new VWResProcessor.TxerErrorEvent(m_vwresProcessor_OnTxerErrorEvent);
            m_vwresProcessor.OnTxerRefreshEvent += new VWResProcessor.TxerRefreshEvent(m_vwresProcessor_OnTxerRefreshEvent);
            m_vwresProcessor.OnDataSetEvent += new VWResProcessor.DataSetEvent(m_vwresProcessor_OnDataSetEvent);
            m_vwresProcessor.OnAlarmImageLogReceivedEvent += new VWResProcessor.AlarmImageLogReceivedEvent(m_vwresProcessor_OnAlarmImageLogReceivedEvent);
            m_vwresProcessor.OnNewAlarmImageLogReceivedEvent += new VWResProcessor.NewAlarmImageLogReceivedEvent(m_vwresProcessor_OnNewAlarmImageLogReceivedEvent);
            m_vwresProcessor.OnReportEvent += new VWResProcessor.ReportEvent(m_vwresProcessor_OnReportEvent);
            m_vwresProcessor.OnCameraObjLogReceivedEvent += new VWResProcessor.CameraObjLogReceivedEvent(m_vwresProcessor_OnCameraObjLogReceivedEvent);
            m_vwresProcessor.OnSystemSettingsReceivedEvent += new VWResProcessor.SystemSettingsReceivedEvent(m_vwresProcessor_OnSystemSettingsReceivedEvent);
            m_vwresProcessor.OnUpdateSysStatusEvent +=new VWResProcessor.UpdateSysStatusEvent(m_vwresProcessor_OnUpdateSysStatusEvent);
            // The start-up path equals the folder created at the top of this method, so that
            // folder exists before the processor is given it.
            m_vwresProcessor.SetStartUpPath(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + m_clientType);
            m_vwresProcessor.OnSiteCheckDataSetEvent += new VWResProcessor.SiteCheckDataSetEvent(m_vwresProcessor_OnSiteCheckDataSetEvent);
            m_vwresProcessor.OnSiteCheckListRecievedEvent += new VWResProcessor.SiteCheckListReceivedEvent(m_vwresProcessor_OnSiteCheckListRecievedEvent);
            m_vwresProcessor.OnIncludeDeletedSiteReceivedEvent += new VWResProcessor.IncludeDeletedSiteReceivedEvent(m_vwresProcessor_OnIncludeDeletedSiteReceivedEvent);
            m_vwresProcessor.OnSiteMapReceivedEvent +=new VWResProcessor.SiteMapReceivedEvent(m_vwresProcessor_OnSiteMapReceivedEvent);
            m_vwresProcessor.OnDefaultSiteMapReceivedEvent += new VWResProcessor.DefaultSiteMapReceivedEvent(m_vwresProcessor_OnDefaultSiteMapReceivedEvent);
            m_vwresProcessor.OnUpdateDBSyncErrorEvent += new VWResProcessor.UpdateDBSyncErrorEvent(m_vwresProcessor_OnUpdateDBSyncErrorEvent);
            m_vwresProcessor.OnSiteMapAccessCtrlReceivedEvent += new VWResProcessor.SiteMapAccessCtrlReceivedEvent(m_vwresProcessor_OnSiteMapAccessCtrlReceivedEvent);
            m_vwresProcessor.OnGroupVideoViewReceivedEvent +=new VWResProcessor.GroupVideoViewReceivedEvent(m_vwresProcessor_OnGroupVideoViewReceivedEvent);
            m_vwresProcessor.OnMyVideoViewReceivedEvent += new VWResProcessor.MyVideoViewReceivedEvent(m_vwresProcessor_OnMyVideoViewReceivedEvent);
            m_vwresProcessor.OnVideoViewTreeViewReceivedEvent += new VWResProcessor.VideoViewTreeViewReceivedEvent(m_vwresProcessor_OnVideoViewTreeViewReceivedEvent);
            m_vwresProcessor.OnISNetworkStatusCheckingEvent += new ResponseProcessor.ISNetworkStatusCheckingEvent(m_vwresProcessor_OnISNetworkStatusCheckingEvent);
            m_vwresProcessor.OnLocalDatabaseConnectedEvent += new ResponseProcessor.LocalDatabaseConnectedEvent(m_vwresProcessor_OnLocalDatabaseConnectedEvent);
            // This handler carries an m_requestProcessor prefix, but it is attached here to
            // m_vwresProcessor like the rest.
            m_vwresProcessor.OnCameraNameListReceivedEvent +=new VWResProcessor.CameraNameListReceivedEvent(m_requestProcessor_OnCameraNameListReceivedEvent);
            m_vwresProcessor.OnBookMarkReceivedEvent +=new VWResProcessor.BookMarkReceivedEvent(m_vwresProcessor_OnBookMarkReceivedEvent);
            m_vwresProcessor.OnNXRReceivedEvent += new VWResProcessor.NXRReceivedEvent(m_vwresProcessor_OnNXRReceivedEvent);
            m_vwresProcessor.OnNXRRecSettingReceivedEvent += new VWResProcessor.NXRRecSettingReceivedEvent(m_vwresProcessor_OnNXRRecSettingReceivedEvent);
            m_vwresProcessor.OnEventSettingReceivedEvent += new GarraRex.SysComponents.VWResProcessor.EventSettingReceivedEvent(m_vwresProcessor_OnEventSettingReceivedEvent);
            m_vwresProcessor.OnCameraAccessRightReceivedEvent += new GarraRex.SysComponents.VWResProcessor.CameraAccessRightReceivedEvent(m_vwresProcessor_OnCameraAccessRightReceivedEvent);
            m_vwresProcessor.OnPatrolScheduleReceivedEvent += new GarraRex.SysComponents.VWResProcessor.PatrolScheduleReceivedEvent(m_vwresProcessor_OnPatrolScheduleReceivedEvent);
            // The patrol schedule events from here on feed the patrol handlers, including the ones
            // that build up m_monitorPatrolSchList.
            m_vwresProcessor.OnPatrolScheduleIDReceivedEvent += new GarraRex.SysComponents.VWResProcessor.PatrolScheduleIDReceivedEvent(m_vwresProcessor_OnPatrolScheduleIDReceivedEvent);            
            m_vwresProcessor.OnViewListReceivedEvent += new GarraRex.SysComponents.VWResProcessor.ViewListReceivedEvent(m_vwresProcessor_OnViewListReceivedEvent);            
            m_vwresProcessor.OnPatrolGroupEnableReceivedEvent += new GarraRex.SysComponents.VWResProcessor.PatrolGroupEnableReceivedEvent(m_vwresProcessor_OnPatrolGroupEnableReceivedEvent);
            m_vwresProcessor.OnSupportToolSQLDataReceivedEvent += new GarraRex.SysComponents.VWResProcessor.SupportToolSQLDataReceivedEvent(m_vwresProcessor_OnSupportToolSQLDataReceivedEvent);
            m_vwresProcessor.OnToBeDeletedPatrolScheduleByViewReceivedEvent += new GarraRex.SysComponents.VWResProcessor.ToBeDeletedPatrolScheduleByViewReceivedEvent(m_vwresProcessor_OnToBeDeletedPatrolScheduleByViewReceivedEvent);
            m_vwresProcessor.OnToBeDeletedPatrolScheduleBySiteReceivedEvent +=new GarraRex.SysComponents.VWResProcessor.ToBeDeletedPatrolScheduleBySiteReceivedEvent(m_vwresProcessor_OnToBeDeletedPatrolScheduleBySiteReceivedEvent);
            m_vwresProcessor.OnSiteMatrixReceivedEvent += new GarraRex.SysComponents.VWResProcessor.SiteMatrixReceivedEvent(m_vwresProcessor_OnSiteMatrixReceivedEvent);
            m_vwresProcessor.OnSiteMatrixCountReceivedEvent += new GarraRex.SysComponents.VWResProcessor.SiteMatrixCountReceivedEvent(m_vwresProcessor_OnSiteMatrixCountReceivedEvent);
            m_vwresProcessor.OnMatrixVideoViewReceivedEvent += new GarraRex.SysComponents.VWResProcessor.MatrixVideoViewReceivedEvent(m_vwresProcessor_OnMatrixVideoViewReceivedEvent);
            m_vwresProcessor.OnAllSiteMatrixReceivedEvent += new GarraRex.SysComponents.VWResProcessor.AllSiteMatrixReceivedEvent(m_vwresProcessor_OnAllSiteMatrixReceivedEvent);
            // The next three subscriptions cooperate: the schedule handler stores an entry, and
            // the view list and site list handlers fill it in through m_monitorPatrolSchList.
            m_vwresProcessor.OnSiteMatrixPatrolScheduleReceivedEvent += new GarraRex.SysComponents.VWResProcessor.SiteMatrixPatrolScheduleReceivedEvent(m_vwresProcessor_OnSiteMatrixPatrolScheduleReceivedEvent);
            m_vwresProcessor.OnSiteMatrixPatrolViewListReceivedEvent += new GarraRex.SysComponents.VWResProcessor.SiteMatrixPatrolViewListReceivedEvent(m_vwresProcessor_OnSiteMatrixPatrolViewListReceivedEvent);
            m_vwresProcessor.OnSiteMatrixPatrolSiteListReceivedEvent += new GarraRex.SysComponents.VWResProcessor.SiteMatrixPatrolSiteListReceivedEvent(m_vwresProcessor_OnSiteMatrixPatrolSiteListReceivedEvent);            
            m_vwresProcessor.OnNumofCamReceivedEvent += new GarraRex.SysComponents.VWResProcessor.NumofCamReceivedEvent(m_vwresProcessor_OnNumofCamReceivedEvent);
            m_vwresProcessor.OnSiteMatrixPatrolScheduleEnableSettingReceivedEvent += new GarraRex.SysComponents.VWResProcessor.SiteMatrixPatrolScheduleEnableSettingReceivedEvent(m_vwresProcessor_OnSiteMatrixPatrolScheduleEnableSettingReceivedEvent);    
        }

        /// <summary>
        /// Runs on each network status check reported by the processor and calls
        /// ResetConnectionRetryCountAndTimer with no other work.
        /// </summary>
        private void m_vwresProcessor_OnISNetworkStatusCheckingEvent(object sender)
        {
            ResetConnectionRetryCountAndTimer();
        }

        private void m_vwresProcessor_OnCameraAccessRightReceivedEvent(object sender, string[] siteID, int[] camID, String[] groupID)
        {
            // Passes the three parallel arrays to qa unchanged, with this as the sender in place
            // of the processor.
            if (qa != null)
                qa(this, siteID, camID, groupID);
        }
        private void m_vwresProcessor_OnEventSettingReceivedEvent(object sender, GarraRex.Objects.EventSettingObj[] eventSettings, int msg_id)
        {
            // The msg_id received with the settings is handed on to pz, so a receiver can pair the
            // reply with its request.
            if (pz != null)
                pz(this, eventSettings, msg_id);
        }

        #endregion

        #region NXR info

        private void m_vwresProcessor_OnNXRRecSettingReceivedEvent(object sender, GarraRex.Objects.NXRRecSetting[] nxrSettings)
        {
            // Forwards the recording settings array to px as received.
            if (px != null)
                px(this, nxrSettings);
        }

        private void m_vwresProcessor_OnNXRReceivedEvent(object sender, NXR[] nxrs)
        {
            // Forwards the NXR array to pw with this as sender.
            if (pw != null)
                pw(this,nxrs);
        }

        #endregion

        #region BookMark info
        private void m_vwresProcessor_OnBookMarkReceivedEvent(object sender, BookMarkObj[] bookMarks)
        {
            // Forwards the bookmark array to pv unchanged.
            if (pv != null)
                pv(this, bookMarks);
        }

        #endregion

        #region Camera info
        private void m_requestProcessor_OnCameraNameListReceivedEvent(object sender, CameraNameList[] list)
        {
            // Forwards the camera name list to pu with this as sender.
            if (pu != null)
                pu(this, list);
        }
        #endregion

        #region Event Handle

        private void m_vwresProcessor_OnLocalDatabaseConnectedEvent(object sender)
        {
            // Unlike the other handlers, this one calls OnLocalDatabaseConnected directly, with no
            // null check and without passing the sender.
            OnLocalDatabaseConnected();
        }


        private void m_vwresProcessor_OnMyVideoViewReceivedEvent(object sender, VideoViewNode[] ds)
        {
            // Forwards the personal video view nodes to pq.
            if (pq != null)
                pq(this, ds);
        }

        private void m_vwresProcessor_OnVideoViewTreeViewReceivedEvent(object sender, TreeView treeView, bool isGroup)
        {
            // Passes the TreeView built by the processor together with isGroup, which separates
            // group views from personal ones, on to pt.
            if (pt != null)
                pt(this, treeView, isGroup);
        }

        private void m_vwresProcessor_OnGroupVideoViewReceivedEvent(object sender, VideoViewNode []ds)
        {
            // Forwards the group video view nodes to pp.
            if (pp != null)
                pp(this, ds);
        }

        private void m_vwresProcessor_OnSiteMapAccessCtrlReceivedEvent(object sender, string[] siteMapID, string[] GroupID)
        {
            // siteMapID and GroupID are passed on as separate parallel arrays.
            if (pn != null)
                pn(this, siteMapID, GroupID);
        }

        private void m_vwresProcessor_OnUpdateDBSyncErrorEvent(object sender, string errorCode)
        {
            // Forwards the error code string to ph with this as sender.
            if (ph != null)
                ph(this, errorCode);
        }

        private void m_vwresProcessor_OnDefaultSiteMapReceivedEvent(object sender, DataSet ds)
        {
            // Forwards the default site map DataSet to pm.
            if (pm != null)
                pm(this, ds);
        }

        private void m_vwresProcessor_OnSiteMapReceivedEvent(object sender, SiteMapObj[] ds)
        {
            // This handler passes on sender, which is the processor, where the others here pass
            // this.
            if (pj != null)
                pj(sender, ds);
        }

        private void m_vwresProcessor_OnIncludeDeletedSiteReceivedEvent(object sender, GarraRex.Objects.SiteObj[] siteobj, int msg_id)
        {
            // The site array may include deleted sites; it goes to mr with its msg_id.
            if (mr != null)
                mr(this, siteobj, msg_id);
        }

        private void m_vwresProcessor_OnSiteCheckListRecievedEvent(object sender, string cmd, System.Data.DataSet ds)
        {
            // Only the DataSet is handed to mt.
            if (mt != null)
                mt(this, ds);
        }

        private void m_vwresProcessor_OnSiteCheckDataSetEvent(object sender, string cmd, System.Data.DataSet ds)
        {
            // Both cmd and ds go to ot, so a receiver can tell which command produced the DataSet.
            if (ot != null)
                ot(this, cmd, ds);
        }

        private void m_vwresProcessor_OnSiteCheckBroadcastEvent(object sender, GarraRex.Objects.SiteCheckObj sitecheckobj)
        {
            // Forwards a single site check object, not an array, to mp.
            if (mp != null)
                mp(this, sitecheckobj);
        }

        private void m_vwresProcessor_OnTxerBroadcastEventEvent(object sender, GarraRex.Objects.TxerBroadcastEventObj bEvtObj)
        {
            // Forwards one broadcast event object to mo with this as sender.
            if (mo != null)
                mo(this, bEvtObj);
        }

        private void m_vwresProcessor_OnDataByQueryReceivedEvent(object sender, string colString, string[] dataString, int msg_id)
        {
            // colString and dataString reach ol as received, with the msg_id of the query.
            if (ol != null)
                ol(this, colString, dataString, msg_id);
        }

        private void m_vwresProcessor_OnUpdateSysStatusEvent(object sender)
        {
            if (pb != null)
            {
                // Carries no data; pb receives only this.
                pb(this);
            }
        }

        private void m_vwresProcessor_OnSystemSettingsReceivedEvent(object sender, SystemSettings[] settings, int msg_id)
        {
            if (pa != null)
            {
                // Only the settings array is handed to pa.
                pa(this, settings);
            }
        }

        private void m_vwresProcessor_OnCameraObjLogReceivedEvent(object sender, CameraObj[] images, int msg_id)
        {
            if (oz != null)
            {
                // Only the camera object array reaches oz.
                oz(this, images);
            }
        }

        private void vvresProcessor_OnFileEvent(object sender, string filename)
        {
            // The full path joins the common documents path, m_clientType and filename with the
            // platform separator; for a root R, client type T and file f on Windows this gives
            // R\T\f, the same folder set up in InitResProcessor.
            string fulladdr = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + m_clientType + Path.DirectorySeparatorChar + filename;
            if (oy != null)
            {
                // oy receives the expanded path, not the bare file name.
                oy(this, fulladdr);
            }
        }

        private void m_vwresProcessor_OnReportEvent(object sender, string filename)
        {
            if (ow != null)
            {
                // Unlike the file handler above, the report file name is passed to ow as received,
                // without a folder prefix.
                ow(this, filename);
            }
        }

        private void m_vwresProcessor_OnNewAlarmImageLogReceivedEvent(object sender, AlarmImage image)
        {
            if (ov != null)
            {
                // A single new alarm image is forwarded to ov, while the handler below forwards
                // whole logs.
                ov(this, image);
            }
        }


        private void m_vwresProcessor_OnAlarmImageLogReceivedEvent(object sender, AlarmImage[] image, int msg_id)
        {
            if (ou != null)
            {
                // Forwards the alarm image array together with its msg_id to ou.
                ou(this, image, msg_id);
            }
        }


        private void m_vwresProcessor_OnDataSetEvent(object sender, string cmd, System.Data.DataSet ds)
        {
            // Forwards cmd and ds together to os so receivers can branch on the command.
            if (os != null)
                os(this, cmd, ds);
        }

        private void m_vwresProcessor_OnTxerRefreshEvent(object sender, string server_id)
        {
            // oq is invoked with this alone.
            if (oq != null)
                oq(this);
        }

        private void m_vwresProcessor_OnTxerErrorEvent(object sender, string site_id, string site_name, short errorCode)
        {
            // Passes the site id, site name and short error code on to op.
            if (op != null)
                op(this, site_id, site_name, errorCode);
        }

        private void m_vwresProcessor_OnTxerReadyEvent(object sender, string server_id, string site_id, string ip, short port)
        {
            // Forwards the server id, site id, ip string and port to oo in the order received.
            if (oo != null)
                oo(this, server_id, site_id, ip, port);
        }

        /// <summary>
        /// Like most handlers here, this one calls its listener only when one is attached.
        /// </summary>
        private void m_vwresProcessor_OnUserInfoReceivedEvent(object sender, GarraRex.Objects.UserInfoObj[] users, int msg_id)
        {
            // Forwards the user array with its msg_id to om.
            if (om != null)
                om(this, users, msg_id);
        }

        /// <summary>
        /// This handler also checks for a listener before calling it.
        /// </summary>
        private void m_vwresProcessor_OnAccessCtrlReceivedEvent(object sender, string[] site_ids, string[] group_ids, int msg_id)
        {
            // site_ids and group_ids arrive as parallel arrays and go to ok unchanged.
            if (ok != null)
                ok(this, site_ids, group_ids, msg_id);
        }

        private void m_vwresProcessor_OnGroupReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id)
        {
            // group_ids and group_names are passed to oj as parallel arrays with the msg_id.
            if (oj != null)
                oj(this, group_ids, group_names, msg_id);
        }

        private void m_vwresProcessor_OnContactPersonReceivedWithCompany(object sender, GarraRex.Objects.ContactPersonObj[] contactpersonobj, string company, int msg_id)
        {
            // The company string travels with the contact array to oi.
            if (oi != null)
                oi(this, contactpersonobj, company, msg_id);
        }

        private void m_vwresProcessor_OnKeyHolderReceivedEvent(object sender, GarraRex.Objects.KeyHolderObj[] keyholderobj, int msg_id)
        {
            // Forwards the key holder array and msg_id to oc.
            if (oc != null)
                oc(this, keyholderobj, msg_id);

        }

        private void m_vwresProcessor_OnSiteContactPersonReceivedEvent(object sender, GarraRex.Objects.SiteContactPersonObj[] contactpersonobj, int msg_id)
        {
            // Forwards the site contact array and msg_id to mx.
            if (mx != null)
                mx(this, contactpersonobj, msg_id);
        }

        private void m_vwresProcessor_OnPatrolScheduleReceivedEvent(object sender, System.Data.DataSet ds, int msg_id)
        {
            // Forwards the patrol schedule DataSet and msg_id to my.
            if (my != null)
                my(this, ds, msg_id);
        }

        private void m_vwresProcessor_OnPatrolScheduleIDReceivedEvent(object sender, string newPatrolScheduleID)
        {
            // Hands the new schedule id string to mz as received.
            if (mz != null)
                mz(this, newPatrolScheduleID);
        }

        private void m_vwresProcessor_OnViewListReceivedEvent(object sender, System.Data.DataSet ds, int msg_id)
        {
            // Forwards the view list DataSet and msg_id to na.
            if (na != null)
                na(this, ds, msg_id);
        }

        private void m_vwresProcessor_OnPatrolGroupEnableReceivedEvent(object sender, bool isPatrolEnable)
        {
            if (nk != null)
            {
                // Passes the single enable flag to nk.
                nk(this, isPatrolEnable);
            }
        }

        private void m_vwresProcessor_OnSupportToolSQLDataReceivedEvent(object sender, DataSet ds)
        {
            if (nl != null)
            {
                // Forwards the support tool DataSet to nl.
                nl(this, ds);
            }
        }

        private void m_vwresProcessor_OnToBeDeletedPatrolScheduleByViewReceivedEvent(object sender, string[] toBeDeletedSchedule)
        {
            if (nm != null)
            {
                // Passes the ids of schedules to be deleted by view to nm.
                nm(this, toBeDeletedSchedule);
            }
        }

        private void m_vwresProcessor_OnToBeDeletedPatrolScheduleBySiteReceivedEvent(object sender, string[] toBeDeletedSchedule)
        {
            if (nn != null)
            {
                // Same shape as the view-based handler above, but nn receives the site-based list.
                nn(this, toBeDeletedSchedule);
            }
        }
        private void m_vwresProcessor_OnSiteMatrixReceivedEvent(object sender, TableSiteMatrix siteMatrix)
        {
            if (np != null)
            {
                // Forwards one site matrix to np.
                np(this, siteMatrix);
            }
        }

        private void m_vwresProcessor_OnAllSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList)
        {
            if (nq != null)
            {
                // Forwards the whole site matrix list to nq in one call.
                nq(this, siteMatrixList);
            }
        }

        private void m_vwresProcessor_OnSiteMatrixCountReceivedEvent(object sender, int count)
        {
            if (nr != null)
            {
                // Passes the count to nr with this as sender.
                nr(this, count);
            }
        }
        private void m_vwresProcessor_OnMatrixVideoViewReceivedEvent(object sender, DataSet ds)
        {
            // Forwards the matrix video view DataSet to no.
            if (no != null)
                no(this, ds);
        }

        private void m_vwresProcessor_OnSiteMatrixPatrolScheduleReceivedEvent(object sender, MonitorPatrolSchedule monitorPatrolSch)
        {
            // A null schedule means there is nothing to merge, so nh is told at once with null; a
            // non-null one starts the merge sequence.
            if (monitorPatrolSch != null)
            {
                Console.WriteLine("get site matrix patrol view list");
                // The entry is stored before GetAllViewListByPatrolSchedule is called, so the view
                // list reply can find it in m_monitorPatrolSchList.
                m_monitorPatrolSchList.Add(monitorPatrolSch);
                GetAllViewListByPatrolSchedule(monitorPatrolSch);
            }
            else
            {
                // When nh is null the null case produces no call and no console line.
                if (nh != null)
                {
                    Console.WriteLine("no patrol schedule for the monitor");
                    nh(this, null);
                }
            }
        }

        private void m_vwresProcessor_OnSiteMatrixPatrolViewListReceivedEvent(object sender, MonitorPatrolSchedule monitorPatrolSch)
        {
            // Merges incoming view lists into stored entries by schedule id; each incoming
            // schedule is identified by the PatrolScheduleID of the first entry of its
            // patrolViewList, so every incoming view list needs at least one entry.
            if (monitorPatrolSch != null)
            {

                // For each stored schedule j, the incoming schedules are scanned; with stored ids
                // A, B and incoming lists led by B then A, j for A matches the second incoming
                // list, leaving only B, which j for B then matches at index 0.
                for (int i = 0; i < m_monitorPatrolSchList.Count; i++)
                {
                    for (int j = 0; j < m_monitorPatrolSchList[i].PatrolScheduleList.Count; j++)
                    {
                        for (int k = 0; k < monitorPatrolSch.PatrolScheduleList.Count; k++)
                        {
                            if (m_monitorPatrolSchList[i].PatrolScheduleList[j].ID == monitorPatrolSch.PatrolScheduleList[k].patrolViewList[0].PatrolScheduleID)
                            {
                                m_monitorPatrolSchList[i].PatrolScheduleList[j].patrolViewList = monitorPatrolSch.PatrolScheduleList[k].patrolViewList;                                
                                // Removing the match keeps it from being assigned to a second
                                // stored schedule and shortens later scans.
                                monitorPatrolSch.PatrolScheduleList.Remove(monitorPatrolSch.PatrolScheduleList[k]);
                                // Leaving the k loop right after the removal is needed, because
                                // the removal shifts later items down and continuing would skip
                                // one.
                                break;
                            }
                        }
                    }
                }
            }                       
        }

        private void m_vwresProcessor_OnSiteMatrixPatrolSiteListReceivedEvent(object sender, List<PatrolList> sitelist)
        {
            // Holds the index of the stored entry handed to nh at the end; it stays 0 when
            // sitelist is null or nothing matches, so in those cases the first stored entry is the
            // one passed on.
            int patrolScheduleListIndex = 0;
            if (sitelist != null)
            {
                for (int j = 0; j < m_monitorPatrolSchList.Count; j++)
                {                    
                    // Rechecked for each stored entry because matches remove items from sitelist;
                    // once it is empty, the remaining entries are skipped.
                    if (sitelist != null && sitelist.Count > 0)
                    {
                        for (int k = 0; k < m_monitorPatrolSchList[j].PatrolScheduleList.Count; k++)
                        {
                            for (int i = 0; i < sitelist.Count; i++)
                            {
                                // As with view lists, a site list is identified by the
                                // PatrolScheduleID of its first patrolSiteList entry, so each
                                // incoming list needs at least one entry.
                                if (m_monitorPatrolSchList[j].PatrolScheduleList[k].ID == sitelist[i].patrolSiteList[0].PatrolScheduleID)
                                {
                                    m_monitorPatrolSchList[j].PatrolScheduleList[k].patrolSiteList = sitelist[i].patrolSiteList;
                                    sitelist.Remove(sitelist[i]);
                                    // Records the last stored entry that received a site list;
                                    // with entries M0 and M1 where only M1 matches, the index
                                    // becomes 1, nh gets M1 and M0 stays stored.
                                    patrolScheduleListIndex = j;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            if (nh != null)
            {
                // nh is called before RemoveAt, because removing first would shift the list and
                // the index would then name the next entry.
                nh(this, m_monitorPatrolSchList[patrolScheduleListIndex]);
                // The entry is removed only when nh is attached; otherwise it stays in
                // m_monitorPatrolSchList.
                m_monitorPatrolSchList.RemoveAt(patrolScheduleListIndex);
            }           
        }

        private void m_vwresProcessor_OnNumofCamReceivedEvent(object sender, int siteID, int numOfCams)
        {
            if (ni != null)
            {
                // Passes the site id and camera count to ni.
                ni(this, siteID, numOfCams);
            }
        }

        private void m_vwresProcessor_OnSiteMatrixPatrolScheduleEnableSettingReceivedEvent(object sender, bool[] smPatrolScheduleEnableList)
        {
            if (nj != null)
            {
                // Forwards the array of enable flags to nj in one call.
                nj(this, smPatrolScheduleEnableList);
            }
        }

        private void m_vwresProcessor_OnContactPersonReceivedEvent(object sender, GarraRex.Objects.ContactPersonObj[] contactpersonobj, int msg_id)
        {
            // Forwards the contact array and msg_id to mw.
            if (mw != null)
                mw(this, contactpersonobj, msg_id);
        }

        private void m_vwresProcessor_OnCustomerReceivedEvent(object sender, List<GarraRex.Objects.CustomerObj> customerObjList, int msg_id)
        {
            // Customers arrive as a List rather than an array and reach oh as received.
            if (oh != null)
                oh(this, customerObjList, msg_id);
        }

        private void m_vwresProcessor_OnUserRightEvent(object sender, int[] rights)
        {
            // Forwards the rights array to og with this as sender.
            if (og != null)
                og(this, rights);
        }
        #endregion
    }
}
