/*
 * Keeps a client-side model of site matrices and their monitors in step with a server reached
 * through VVInfoClient, and tells an ISiteMatrixViewable when to redraw. The public Request
 * methods only mark parts of SiteMatrixModel as not retrieved and make sure a background request
 * thread is running. That thread polls the retrieve states, sends the matching server requests,
 * and ends once a pass finds nothing outstanding. Replies and broadcasts arrive as VVInfoClient
 * events, whose handlers fill the model, mark states retrieved and call OnUpdateView, sometimes
 * through BeginInvoke on the parent control. Monitor-view edits go the other way through a queue
 * that a second thread drains, with an optional debounce, and the matrix table must be loaded
 * before any other state is requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonClass;
using IC;
using IC.ModelSync;
using GarraRex.Objects;
using MelveTix;
using VideoViewXml;
using System.IO;
using System.Drawing;

namespace VV
{
    /// <summary>
    /// Sits between a SiteMatrixModel, the server client m_ic and a view. Callers use the Request,
    /// Update and action methods from the UI. The class owns two worker threads, one pulling state
    /// and one pushing monitor-view edits, and Join must be called at shutdown so that both threads
    /// stop and the client handlers are detached.
    /// </summary>
    public class SiteMatrixMVC
    {
        #region event
        /// <summary>
        /// Signature of DeleteFile, so that deleting a parsed XML file can be posted to the UI
        /// thread with BeginInvoke.
        /// </summary>
        public delegate void DeleteFileDelegate(string fileName);

        /// <summary>
        /// Matches m_ic_OnMatrixVideoViewXMLFileReceivedEvent and is the callback type handed to
        /// RequestMatrixVideoViewFile. The client reports the received source file, the destination
        /// path to copy it to, and the ID that DeserializeXML later matches against Node_ID.
        /// </summary>
        private delegate void VideoViewReceivedDel(object sender, string srcFileName, string destFileName, int ID, int msg_id);

        /// <summary>
        /// Raised when a spot setting reply contains an entry for the current group. It is posted
        /// through m_parent.BeginInvoke so that subscribers run on the UI thread, and only when at
        /// least one subscriber is attached.
        /// </summary>
        public delegate void AssociatedWithSpotEvent();
        public event AssociatedWithSpotEvent OnAssociatedWithSpotEvent;
        #endregion event

        #region private variables
        /// <summary>
        /// POLLING_INTERVAL is the sleep in milliseconds between checks of the queue threads, and
        /// it is also the step of the debounce loop.
        /// </summary>
        private const int POLLING_INTERVAL = 100;
        private const int FAST_POLLING_INTERVAL = 10;

        private const int UPDATE_INTERVAL = 1000; // Update interval for multiple calls in millisecond
        private const int UPDATE_REFRESH_INTERVAL = UPDATE_INTERVAL * 2; // After stoping multiple calls, extend the updating as interval with this value in millisecond

        /// <summary>
        /// RETRIEVE_TIMEOUT is the wait in milliseconds passed to TrySynchronize, and it is also
        /// the retry sleep while the model is unsynced.
        /// </summary>
        private const int RETRIEVE_TIMEOUT = 10; // 10 ms
        /// <summary>
        /// The owning control, used only as the target of BeginInvoke so that view callbacks and
        /// file deletion run on its UI thread. BeginInvoke needs the control's window handle, so
        /// worker-thread code that reaches those calls depends on the control still existing.
        /// </summary>
        private Control m_parent;

        /// <summary>
        /// Monitor views waiting to be written to the server. The queue holds the model's own view
        /// objects, so whatever a view looks like when it is dequeued is what gets sent. It is
        /// guarded by m_lockReadWriteTableMatrixVideoViewUpdateQuery.
        /// </summary>
        private Queue<TableMatrixVideoView> m_tableMatrixVideoViewUpdateQuery = new Queue<TableMatrixVideoView>();
        /// <summary>
        /// Time of the last queued update, which the request loop reads to decide whether to back
        /// off. It starts a day in the past, so the first pass after construction is not held back
        /// by the 2000 ms window.
        /// </summary>
        private DateTime m_tableMatrixVideoViewUpdateEventTimestamp = DateTime.Now.AddDays(-1);

        /// <summary>
        /// Received view XML files waiting to be parsed, guarded by
        /// m_lockReadWriteXmlDeserializeQuery. The file handlers enqueue one item and then call
        /// DeserializeXML, which takes one item off the front.
        /// </summary>
        private Queue<XMLQueryInfo> m_xmlDeserializeQuery = new Queue<XMLQueryInfo>();

        /// <summary>
        /// Receives OnUpdateView, OnModelSyncStatusChanged and OnReferenceImageBoardcasted. Some of
        /// these calls arrive directly on worker or client-event threads and others are marshalled
        /// through m_parent, so the view must cope with both.
        /// </summary>
        private ISiteMatrixViewable m_siteMatrixViewable;
        /// <summary>
        /// The shared state that every method reads and writes. TableSiteMatrix can be null before
        /// the first table reply or after an error acknowledgement, which is why most entry points
        /// check it first.
        /// </summary>
        private SiteMatrixModel m_siteMatrixModel;
        /// <summary>
        /// Compared with each spot setting's GroupID to choose between ThisGroup and OtherGroup,
        /// and to pick SiteMatrixSpotPc and SiteMatrixSpotMon.
        /// </summary>
        private int m_groupId;
        private bool m_isAdminGroupUser;

        ////////////////////////////////////////////////////////////////

        private RetrieveStatus m_tableSiteMatrixRetrieveStatus = new RetrieveStatus(typeof(SiteMatrixForm), "TableSiteMatrix");

        /// <summary>
        /// The server client. Requests go out through it, and every handler in this class is
        /// attached to its events, so the same instance must be used to subscribe and to
        /// unsubscribe.
        /// </summary>
        private VVInfoClient m_ic;
        /// <summary>
        /// Used to classify a panel's site ID in UpdateReferencePicture and to count the cameras of
        /// a patrolled site.
        /// </summary>
        private SiteTreeViewManager m_siteTreeViewManager;

        /// <summary>
        /// Shared parser for received view XML. DeserializeXML and XMLDeserializeThread use it
        /// while holding the XML queue lock.
        /// </summary>
        private VideoViewSerializationManager m_videoViewSerializationManager = new VideoViewSerializationManager();

        /// <summary>
        /// The current request loop thread. StartRequestThread replaces it with a new Thread
        /// whenever it is missing or has finished.
        /// </summary>
        private Thread m_requestQueryThread;
        /// <summary>
        /// The thread that drains the update queue. RequestUpdateTableMatrixVideoView starts it,
        /// and it keeps polling until Join sets its stop flag.
        /// </summary>
        private Thread m_updateQueryThread;

        /// <summary>
        /// Stop flags that Join writes on the caller's thread and the loops read on worker threads.
        /// Because they are volatile, each loop sees the write at its next check. No code in this
        /// class sets them back to false.
        /// </summary>
        private volatile bool _isStoppingRequestTableObjectThread = false;
        private volatile bool _isStoppingXmlDeserializeThread = false;
        private volatile bool _isStoppingUpdateQueryThread = false;

        /// <summary>
        /// Set by RequestUpdateTableMatrixVideoView and consumed, by resetting it to false, in
        /// UpdateTableObjectThread. True asks the update thread to wait for UPDATE_INTERVAL of
        /// quiet before sending, and a new true during that wait restarts it.
        /// </summary>
        private bool m_delayUpdate = false;

        /// <summary>
        /// Created once and reused for every RequestMatrixVideoViewFile call, so all matrix view
        /// replies reach the same handler on this instance.
        /// </summary>
        private VideoViewReceivedDel matrixVideoViewRecvDel;
        /// <summary>
        /// Callback passed to RequestGVideoViewFile for patrol views. It routes the reply to
        /// m_ic_OnPatrolVideoViewXMLFileReceivedEvent.
        /// </summary>
        private VVInfoClient.VideoViewXMLFileReceivedEvent patrolVideoViewRecvDel;
        #endregion private variables

        #region Lock&Sync Variables
        /// <summary>
        /// Guards the XML queue, but it is also held while files are copied, checked and parsed,
        /// and in the table error acknowledgement handler, so those steps run one at a time across
        /// threads.
        /// </summary>
        private readonly object m_lockReadWriteXmlDeserializeQuery = new object();
        /// <summary>
        /// Guards the update queue, and also the check-and-start of the update thread in
        /// RequestUpdateTableMatrixVideoView.
        /// </summary>
        private readonly object m_lockReadWriteTableMatrixVideoViewUpdateQuery = new object();
        /// <summary>
        /// Camera object pool lock. Wherever both pool locks are needed, this one is taken first.
        /// </summary>
        private readonly object m_lockReadWriteCamObjPoolLock = new object();
        private readonly object m_lockReadWriteCamImagePoolLock = new object();
        /// <summary>
        /// Guards each matrix's ConnectionErrorStatusList. RequestAllConnectionErrorStatus and both
        /// connection error handlers take it.
        /// </summary>
        private readonly object m_lockReadWriteConnectionErrorStatusList = new object();
        /// <summary>
        /// Guards each matrix's HighestEventStatusList in RequestAllHighestEventStatusList and in
        /// both event status handlers.
        /// </summary>
        private readonly object m_lockReadWriteHighestEventStatusList = new object();
        #endregion Lock&Sync Variables
        #region local variables
        /// <summary>
        /// Stays true until the first table reply subscribes the broadcast and data handlers. Join
        /// sets it back, so a later table reply subscribes them again.
        /// </summary>
        private bool m_isFirstInit = true;
        /// <summary>
        /// Request Table SiteMatrix From Server
        /// </summary>
        public SiteMatrixMVC(Control parent, ISiteMatrixViewable siteMatrixViewable, SiteMatrixModel siteMatrixModel, int groupId, ref VVInfoClient ic, SiteTreeViewManager siteTreeViewManager)
        {
            // All setup happens in InitializeCustomComponent, which also starts the request
            // thread, so constructing this object begins fetching the table at once.
            InitializeCustomComponent(parent, siteMatrixViewable, siteMatrixModel, groupId, ref ic, siteTreeViewManager);
        }

        #endregion private variables

        /// <summary>
        /// Stores the collaborators, builds the two file-received callbacks, attaches the five
        /// table and acknowledgement handlers, and starts the request loop. The remaining handlers
        /// wait for the first table reply. Calling this again without a Join in between attaches
        /// the five handlers a second time, because each += adds another subscription.
        /// </summary>
        public void InitializeCustomComponent(Control parent, ISiteMatrixViewable siteMatrixViewable, SiteMatrixModel siteMatrixModel, int groupId, ref VVInfoClient ic, SiteTreeViewManager siteTreeViewManager)
        {
            // The delegate is bound to this instance and method, so it is valid even though m_ic
            // is assigned a few lines later.
            matrixVideoViewRecvDel = new VideoViewReceivedDel(m_ic_OnMatrixVideoViewXMLFileReceivedEvent);

            m_parent = parent;
            m_siteMatrixViewable = siteMatrixViewable;
            m_siteMatrixModel = siteMatrixModel;
            m_groupId = groupId;
            // Only the reference value is stored. The ref parameter is not written back, and
            // reassigning the caller's variable later does not change this field.
            m_ic = ic;
            m_siteTreeViewManager = siteTreeViewManager;
            patrolVideoViewRecvDel = new VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnPatrolVideoViewXMLFileReceivedEvent);

            //***********************************************************************************
            //------------------------------------ add event listener START -------------------------------
            //***********************************************************************************	
            m_ic.OnAllOnlineSiteMatrixReceivedEvent += new VVInfoClient.AllOnlineSiteMatrixReceivedEvent(m_ic_OnAllOnlineSiteMatrixReceivedEvent);
            m_ic.OnGetSiteMatrixAckReceivedEvent += new VVInfoClient.GetSiteMatrixAckReceivedEvent(m_ic_OnGetSiteMatrixAckReceivedEvent);
            m_ic.OnGetAllOnlineSiteMatrixAckReceivedEvent += new VVInfoClient.GetAllOnlineSiteMatrixAckReceivedEvent(m_ic_OnGetAllOnlineSiteMatrixAckReceivedEvent);
            m_ic.OnSyncSiteMatrixAckReceivedEvent += new VVInfoClient.SyncSiteMatrixAckReceivedEvent(m_ic_OnSyncSiteMatrixAckReceivedEvent);
            m_ic.OnSiteMatrixUpdatedEvent += new VVInfoClient.SiteMatrixUpdatedEvent(m_ic_OnSiteMatrixUpdatedEvent);

            //***********************************************************************************
            //------------------------------------ add event listener END -------------------------------
            //***********************************************************************************	
            this.StartRequestThread();
        }

        /// <summary>
        /// Only stores the values. The new group ID affects the spot association status at the next
        /// spot setting reply, which RequestAllSpotStatus causes to be fetched again.
        /// </summary>
        public void SetGroup(int groupId, bool isAdminGroupUser)
        {
            m_groupId = groupId;
            m_isAdminGroupUser = isAdminGroupUser;
        }

        /// <summary>
        /// Shuts down in three steps: it stops the request loop, then stops the update loop, then
        /// detaches every client handler. Each join waits up to 5000 ms.
        /// </summary>
        public void Join(int timeout)
        {
            // The flag is set before the join, so the loop sees it on its next pass. After 5000 ms
            // the thread is aborted.
            this._isStoppingRequestTableObjectThread = true;
            // Exceptions from Join or Abort are logged, and shutdown continues with the next step.
            try
            {
                if (this.m_requestQueryThread != null && this.m_requestQueryThread.IsAlive)
                    if (!this.m_requestQueryThread.Join(5000))
                    {
                        this.m_requestQueryThread.Abort();
                    }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }

            // This is set after the request loop has ended. The update loop checks the flag before
            // it starts a drain, so a drain already under way runs to completion. Views still
            // queued at the next check are not sent.
            this._isStoppingUpdateQueryThread = true;
            try
            {
                if (this.m_updateQueryThread != null && this.m_updateQueryThread.IsAlive)
                    if (!this.m_updateQueryThread.Join(5000))
                    {
                        this.m_updateQueryThread.Abort();
                    }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }

            // Detaches the five handlers attached in InitializeCustomComponent. A new delegate
            // built from the same method and instance removes the earlier subscription, because
            // delegate removal compares target and method.
            m_ic.OnAllOnlineSiteMatrixReceivedEvent -= new VVInfoClient.AllOnlineSiteMatrixReceivedEvent(m_ic_OnAllOnlineSiteMatrixReceivedEvent);
            m_ic.OnGetSiteMatrixAckReceivedEvent -= new VVInfoClient.GetSiteMatrixAckReceivedEvent(m_ic_OnGetSiteMatrixAckReceivedEvent);
            m_ic.OnGetAllOnlineSiteMatrixAckReceivedEvent -= new VVInfoClient.GetAllOnlineSiteMatrixAckReceivedEvent(m_ic_OnGetAllOnlineSiteMatrixAckReceivedEvent);
            m_ic.OnSyncSiteMatrixAckReceivedEvent -= new VVInfoClient.SyncSiteMatrixAckReceivedEvent(m_ic_OnSyncSiteMatrixAckReceivedEvent);
            m_ic.OnSiteMatrixUpdatedEvent -= new VVInfoClient.SiteMatrixUpdatedEvent(m_ic_OnSiteMatrixUpdatedEvent);
            // From here on, the handlers attached on the first table reply are detached.
            m_ic.OnVideoViewXMLFileReceivedEvent -= new VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnPatrolVideoViewXMLFileReceivedEvent);
            m_ic.OnMatrixVideoViewXMLFileReceivedEvent -= new VVInfoClient.MatrixVideoViewXMLFileReceivedEvent(m_ic_OnMatrixVideoViewXMLFileReceivedEvent);
            m_ic.OnSiteMatrixSpotSettingReceivedEvent -= new VVInfoClient.SiteMatrixSpotSettingReceivedEvent(m_ic_OnSiteMatrixSpotSettingReceivedEvent);
            m_ic.OnFullScreenModeBroadcastMsgReceivedEvent -= new VVInfoClient.FullScreenModeBroadcastMsgReceivedEvent(m_ic_OnFullScreenModeBroadcastMsgReceivedEvent);
            m_ic.OnXMLUpdatedBroadcastReceivedEvent -= new VVInfoClient.XMLUpdatedBroadcastReceivedEvent(m_ic_OnXMLUpdatedBroadcastReceivedEvent);
            m_ic.OnPatrolScheduleBroadcastMsgReceivedEvent -= new VVInfoClient.PatrolScheduleBroadcastMsgReceivedEvent(m_ic_OnPatrolScheduleBroadcastMsgReceivedEvent);
            m_ic.OnReferencePictureBroadcastReceivedEvent -= new VVInfoClient.ReferencePictureBroadcastReceivedEvent(m_ic_OnReferencePictureBroadcastReceivedEvent);
            m_ic.OnSpotAssociationChangedBroadcastReceivedEvent -= new VVInfoClient.SpotAssociationChangedBroadcastReceivedEvent(m_ic_OnSpotAssociationChangedBroadcastReceivedEvent);
            m_ic.OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent -= new VVInfoClient.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent(m_ic_OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent);
            m_ic.OnASiteConnectionErrorChangedInASiteMatrix -= new VVInfoClient.ASiteConnectionErrorChangedInASiteMatrix(m_ic_OnASiteConnectionErrorChangedInASiteMatrix);
            m_ic.OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent -= new VVInfoClient.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent(m_ic_OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent);
            m_ic.OnASiteEventStatusChangedInASiteMatrix -= new VVInfoClient.ASiteEventStatusChangedInASiteMatrix(m_ic_OnASiteEventStatusChangedInASiteMatrix);
            m_ic.OnCameraObjLogReceivedEvent -= new VVInfoClient.CameraObjLogReceivedEvent(m_ic_OnCameraObjLogReceivedEvent);
            m_ic.OnCameraImageReceivedEvent -= new VVInfoClient.CameraImageReceivedEvent(m_ic_OnCameraImageReceivedEvent);
            // Lets the next table reply attach the broadcast and data handlers again after a
            // restart through InitializeCustomComponent.
            m_isFirstInit = true;
        }

        #region Action APIs

        #region Request API
        /// <summary>
        /// Sync. all variables
        /// </summary>
        public void RequestAll()
        {
            // The table is marked first. The steps after it work on whatever table is currently
            // loaded and return early if there is none, apart from RequestAllSpotStatus, which
            // only marks a model-wide state. Patrol and full-screen states are not reset here.
            RequestTableSiteMatrix();
            RequestAllAssociatedVideoView();
            
            RequestAllSpotStatus();
            RequestAllConnectionErrorStatus();
            RequestAllHighestEventStatusList();

            RequestAllRefImage();
        }

        /// <summary>
        /// Request Site Matrix
        /// <para>Monitor By (PC,Mon) -> Node(ViewViewID)</para>
        /// </summary>
        public void RequestTableSiteMatrix()
        {
            // With the table marked as not retrieved, every later pass of the loop skips the other
            // requests until the GetAllOnlineSiteMatrix reply arrives. The current table stays in
            // place meanwhile.
            m_tableSiteMatrixRetrieveStatus.SetNotRetrieved();

            this.StartRequestThread();
        }
        /// <summary>
        /// Request Monitor-View that assoiated to a (PC,Mon)
        /// </summary>
        public void RequestAssociatedVideoView(int pc, int mon, bool isPrior)
        {
            // pc and mon are 0-based indexes into TableSiteMatrix and MView. There is no null
            // check, so the table must already be loaded.
            if (isPrior)
            {
                // The prior variant lets the request loop fetch this monitor ahead of others that
                // are waiting.
                m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].AssociatedVideoViewRetrieveStatus.SetNotRetrievedPrior();
            }
            else
            {
                m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].AssociatedVideoViewRetrieveStatus.SetNotRetrieved();
            }
            this.StartRequestThread();
        }
        /// <summary>
        /// Request All Monitor-View (By (PC, Mon) -> Node(ViewID))
        /// </summary>
        public void RequestAllAssociatedVideoView()
        {
            // There is nothing to request until the site matrix table has arrived. The thread
            // start at the end of the method is also skipped in that case.
            if (m_siteMatrixModel.TableSiteMatrix == null)
            {
                return;
            }
            // Only enabled monitors are marked. Disabled ones keep their previous state, and the
            // request loop skips them as well.
            for (int i = 0; i < m_siteMatrixModel.TableSiteMatrix.Length; i++)
            {
                for (int j = 0; j < m_siteMatrixModel.TableSiteMatrix[i].MEnabled.Length; j++)
                {
                    if (m_siteMatrixModel.TableSiteMatrix[i].MEnabled[j])
                    {
                        // Each call here also checks the thread, and the thread is started at most
                        // once.
                        RequestAssociatedVideoView(i, j, false);
                    }
                }

            }
            // This start still matters when no monitor is enabled, because the loop above then
            // makes no call.
            this.StartRequestThread();
        }
        /// <summary>
        /// Request Monitor-View that beind patrol
        /// </summary>
        public void RequestPatrolStatus(int pc)
        {
            // The loop sends GetSiteMatrixPatrolScheduleRunningStatus with this matrix's server
            // ID. A patrol scheduler broadcast also marks this state as retrieved.
            m_siteMatrixModel.TableSiteMatrix[pc].PatrolScheduleRunningRetrieveStatus.SetNotRetrieved();
            this.StartRequestThread();
        }

        /// <summary>
        /// Request All Monitor-View that beind patrol
        /// </summary>
        public void RequestAllPatrolStatus()
        {
            // There is no null check here. Calling this before the table arrives throws.
            for (int i = 0; i < m_siteMatrixModel.TableSiteMatrix.Length; i++)
            {
                m_siteMatrixModel.TableSiteMatrix[i].PatrolScheduleRunningRetrieveStatus.SetNotRetrieved();
            }

            this.StartRequestThread();
        }

        public void RequestAllSpotStatus()
        {
            // No table check is needed here. The loop reads this state only after the table is
            // retrieved, and the reply handler builds the spot arrays from the table loaded at
            // that time.
            m_siteMatrixModel.SiteMatrixSpotSettingInfoRetrieveStatus.SetNotRetrieved();

            this.StartRequestThread();
        }

        #region FullScreen
        /// <summary>
        /// Request if has FullScreen
        /// </summary>
        /// <param name="pc"></param>
        /// <param name="mon"></param>
        public void RequestFullScreenStatus(int pc, int mon)
        {
            // mon is the 0-based index. The loop converts it with mon + 1 when it asks the server.
            if (m_siteMatrixModel.TableSiteMatrix == null)
            {
                return;
            }
            m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].FullScreenIndexRetrieveStatus.SetNotRetrieved();

            this.StartRequestThread();
        }

        public void RequestAllFullScreenStatus()
        {
            if (m_siteMatrixModel.TableSiteMatrix == null)
            {
                return;
            }
            // Same walk as RequestAllAssociatedVideoView, but it marks only the full-screen state
            // of enabled monitors.
            for (int i = 0; i < m_siteMatrixModel.TableSiteMatrix.Length; i++)
            {
                for (int j = 0; j < m_siteMatrixModel.TableSiteMatrix[i].MEnabled.Length; j++)
                {
                    if (m_siteMatrixModel.TableSiteMatrix[i].MEnabled[j])
                    {
                        m_siteMatrixModel.TableSiteMatrix[i].MView[j].FullScreenIndexRetrieveStatus.SetNotRetrieved();
                    }
                }
            }

            this.StartRequestThread();
        }
        #endregion FullScreen

        public void RequestAllConnectionErrorStatus()
        {
            if (m_siteMatrixModel.TableSiteMatrix == null)
                return;
            lock (m_lockReadWriteConnectionErrorStatusList)
            {
                for (int i = 0; i < m_siteMatrixModel.TableSiteMatrix.Length; i++)
                {
                    // The list is cleared before it is re-fetched, so stale errors are not shown
                    // while the request is pending. The lock matches the one the reply handlers
                    // take.
                    m_siteMatrixModel.TableSiteMatrix[i].ConnectionErrorStatusList.Clear();
                    m_siteMatrixModel.TableSiteMatrix[i].ConnectionErrorStatusRetrieveStatus.SetNotRetrieved();
                }
            }
            this.StartRequestThread();
        }

        public void RequestAllHighestEventStatusList()
        {
            if (m_siteMatrixModel.TableSiteMatrix == null)
                return;
            // Same pattern as the connection error reset. The list is emptied and marked not
            // retrieved, and the lock is the one both event status handlers take.
            lock (m_lockReadWriteHighestEventStatusList)
            {
                for (int i = 0; i < m_siteMatrixModel.TableSiteMatrix.Length; i++)
                {
                    m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusList.Clear();
                    m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusListRetrieveStatus.SetNotRetrieved();
                }
            }
            this.StartRequestThread();
        }

        /// <summary>
        /// same as RequestCamImage
        /// </summary>
        /// <param name="pc"></param>
        /// <param name="mon"></param>
        public void RequestRefImage(int pc, int mon)
        {
            if (m_siteMatrixModel.TableSiteMatrix == null)
            {
                return;
            }

            // Clearing the camera list makes the loop call GetAllCameraList before any image is
            // examined, because image checks run only once CamObjPool is retrieved.
            lock (m_lockReadWriteCamObjPoolLock)
            {
                m_siteMatrixModel.CamObjPoolRetrieveStatus.SetNotRetrieved();
                m_siteMatrixModel.CamObjPool.Clear();
            }

            // The associated view is used even while a patrol is running. It must be loaded,
            // because the loop below reads its panels outside the try.
            VideoView videoView = m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].AssociatedVideoView;
            lock (m_lockReadWriteCamImagePoolLock)
            {
                // Only panels of the monitor's associated view are reset. Removing a site that is
                // absent is harmless, and any exception is ignored.
                for (int i = 0; i < videoView.VideoPanels.Count; i++)
                {
                    VideoPanel panel = videoView.VideoPanels[i];
                    try
                    {
                        // This removes the whole site entry, so every camera of that site is
                        // dropped, not only the one shown. The request loop calls
                        // TryInsertCamInPool for each camera before reading its state, and that
                        // call is what brings the slots back.
                        m_siteMatrixModel.CamImagePool.Remove(panel.SiteID);
                        m_siteMatrixModel.CamImagePoolRetrieveStatus.Remove(panel.SiteID);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            this.StartRequestThread();
        }

        /// <summary>
        /// Narrower than the panel overload. Only this one channel's image and state are removed,
        /// though the camera list is still cleared and fetched again.
        /// </summary>
        public void RequestRefImage(string siteId, int camIndex)
        {
            if (m_siteMatrixModel.TableSiteMatrix == null)
            {
                return;
            }

            lock (m_lockReadWriteCamObjPoolLock)
            {
                m_siteMatrixModel.CamObjPoolRetrieveStatus.SetNotRetrieved();
                m_siteMatrixModel.CamObjPool.Clear();
            }

            try
            {
                lock (m_lockReadWriteCamImagePoolLock)
                {
                    // Both keys are checked before the removal, so a camera that was never loaded
                    // causes no change.
                    if (m_siteMatrixModel.CamImagePool.ContainsKey(siteId) && m_siteMatrixModel.CamImagePool[siteId].ContainsKey(camIndex))
                        m_siteMatrixModel.CamImagePool[siteId].Remove(camIndex);
                }

                // The state entry is removed after the image entry and outside the image lock. The
                // loop calls TryInsertCamInPool for this camera before it reads the state again.
                if (m_siteMatrixModel.CamImagePoolRetrieveStatus.ContainsKey(siteId) && m_siteMatrixModel.CamImagePoolRetrieveStatus[siteId].ContainsKey(camIndex))
                    m_siteMatrixModel.CamImagePoolRetrieveStatus[siteId].Remove(camIndex);
            }
            catch (Exception)
            {
            }

            this.StartRequestThread();
        }

        /// <summary>
        /// Request reference image of all cam
        /// </summary>
        public void RequestAllRefImage()
        {
            if (m_siteMatrixModel.TableSiteMatrix == null)
            {
                return;
            }

            // Resets everything: the camera list, every image and every image state. The next
            // passes fetch the list and then check each camera that has a file name.
            lock (m_lockReadWriteCamObjPoolLock)
            {
                m_siteMatrixModel.CamObjPool.Clear();
                m_siteMatrixModel.CamObjPoolRetrieveStatus.SetNotRetrieved();
            }

            lock (m_lockReadWriteCamImagePoolLock)
            {
                m_siteMatrixModel.CamImagePool.Clear();
                m_siteMatrixModel.CamImagePoolRetrieveStatus.Clear();
            }

            this.StartRequestThread();
        }

        /// <summary>
        /// retrieve the ref image file of one cam
        /// </summary>
        /// <param name="siteId"></param>
        /// <param name="camIndex"></param>
        public void RequestRefImageFile(string siteId, int camIndex)
        {
            // Unlike RequestRefImage, this keeps the camera list, so the loop goes straight to
            // this camera's image. It reads the image from disk when the local file is current,
            // and requests it from the server otherwise.
            if (m_siteMatrixModel.TableSiteMatrix == null)
            {
                return;
            }

            lock (m_lockReadWriteCamImagePoolLock)
            {
                // The site key must already exist in both pools. The indexer throws if it does
                // not, because unlike the other overload there is no ContainsKey guard.
                if (m_siteMatrixModel.CamImagePool[siteId].ContainsKey(camIndex))
                    m_siteMatrixModel.CamImagePool[siteId].Remove(camIndex);
            }

            if (m_siteMatrixModel.CamImagePoolRetrieveStatus[siteId].ContainsKey(camIndex))
                m_siteMatrixModel.CamImagePoolRetrieveStatus[siteId].Remove(camIndex);

            this.StartRequestThread();
        }

        /// <summary>
        /// retrieve all ref image file
        /// </summary>
        public void RequestRefImageFile() //for refresh button
        {
            // Clears all images but keeps the camera list. Cameras whose local file is up to date
            // are reloaded from disk without a server call.
            if (m_siteMatrixModel.TableSiteMatrix == null)
            {
                return;
            }

            lock (m_lockReadWriteCamImagePoolLock)
            {
                m_siteMatrixModel.CamImagePool.Clear();
                m_siteMatrixModel.CamImagePoolRetrieveStatus.Clear();
            }
            this.StartRequestThread();
        }
        #endregion Request API

        #region Update API
        /// <summary>
        /// Set number of panels on monitor-view
        /// </summary>
        /// <param name="pc"></param>
        public void UpdateTableSiteMatrix(int pc)
        {
            // Sends the model's matrix object in its current state, so the caller must change the
            // model before calling. This method does not reload the local table afterwards.
            TableSiteMatrix tableSiteMatrix = m_siteMatrixModel.TableSiteMatrix[pc];
            m_ic.UpdateSiteMatrix(tableSiteMatrix);
        }

        /// <summary>
        /// Update the Monitor-Veiw attribute togeth with the xml file on the server
        /// </summary>
        /// <param name="pc"></param>
        /// <param name="mon"></param>
        /// <param name="isDelayAllowed"></param>
        public void RequestUpdateTableMatrixVideoView(int pc, int mon, bool isDelayAllowed)
        {
            // The caller edits MView[mon] in the model first, and the queued object carries those
            // edits. No table null check is made.
            TableMatrixVideoView tableMatrixVideoView = m_siteMatrixModel.TableSiteMatrix[pc].MView[mon];
            //Enqueue
            lock (m_lockReadWriteTableMatrixVideoViewUpdateQuery)
            {
                // A view already waiting in the queue is not added again. Its current state is
                // sent when it is dequeued, so repeated edits collapse into one server update.
                if (!m_tableMatrixVideoViewUpdateQuery.Contains(tableMatrixVideoView))
                {
                    m_tableMatrixVideoViewUpdateQuery.Enqueue(tableMatrixVideoView);
                }
                // The liveness check and the start happen inside the queue lock, so two callers of
                // this method cannot both start an update thread.
                if (this.m_updateQueryThread == null || !this.m_updateQueryThread.IsAlive)
                {
                    this.m_updateQueryThread = new Thread(this.UpdateTableObjectThread);
                    this.m_updateQueryThread.Start();
                }
            }
            // This is set after the enqueue so that the update thread's debounce loop sees the
            // newest request and restarts its wait. The timestamp also makes the request loop back
            // off for UPDATE_REFRESH_INTERVAL.
            m_delayUpdate = isDelayAllowed;
            // With isDelayAllowed false, the flag is cleared, so a drain not yet in its delay
            // starts without waiting. A drain already in its delay keeps counting, because only a
            // true value restarts the wait.
            m_tableMatrixVideoViewUpdateEventTimestamp = DateTime.Now;
        }

        /// <summary>
        /// panelIndex refers to the view shown on that monitor: the patrol view while a patrol
        /// runs, otherwise the associated view.
        /// </summary>
        public void UpdateReferencePicture(int selectedPc, int selectedMon, int panelIndex)
        {
            VideoPanel videoPanel;

            if (m_siteMatrixModel.TableSiteMatrix[selectedPc].MView[selectedMon].IsPatrolRunning)
            {
                videoPanel = m_siteMatrixModel.TableSiteMatrix[selectedPc].MView[selectedMon].PatrolVideoView.VideoPanels[panelIndex];
            }
            else
            {
                videoPanel = m_siteMatrixModel.TableSiteMatrix[selectedPc].MView[selectedMon].AssociatedVideoView.VideoPanels[panelIndex];
            }

            // Panels with an empty SiteID have no camera, so there is nothing to send.
            if (videoPanel.SiteID != "")
            {
                // The site type decides whether a reference picture is sent, as the switch below
                // shows.
                SiteType siteType = m_siteTreeViewManager.GetSiteTypeBySiteID(videoPanel.SiteID);
                switch (siteType)
                {
                    case SiteType.PLAY_LIST:
                        break;
                    case SiteType.SITE_MATRIX:
                        break;
                    case SiteType.CAM_VIEW:
                        break;
                    default:
                        // Playlist, site matrix and camera view nodes have no reference picture of
                        // their own, so only plain sites are sent. The site ID must parse as an
                        // integer.
                        m_ic.UpdateReferencePicture(Convert.ToInt32(m_siteMatrixModel.TableSiteMatrix[selectedPc].ID), selectedMon, Convert.ToInt32(videoPanel.SiteID), videoPanel.CamIndex);
                        break;
                }
            }
        }

        #region FullScreen
        /// <summary>
        /// Turn-on FullScreen mode
        /// </summary>
        /// <param name="pc"></param>
        /// <param name="mon"></param>
        /// <param name="fullScreenIndex"></param>
        public void SetFullScreenMode(int pc, int mon, int fullScreenIndex)
        {
            // The server numbers monitors from 1.
            m_ic.SetFullScreenMode(m_siteMatrixModel.TableSiteMatrix[pc].ID, mon+1, fullScreenIndex);
        }

        /// <summary>
        /// Restore to normal mode from FullScreen mode (Turn-off FullScreen mode)
        /// </summary>
        /// <param name="pc"></param>
        /// <param name="mon"></param>
        public void RestoreFullScreenMode(int pc, int mon)
        {
            // Only the request is sent. FullScreenIndex in the model changes when the full-screen
            // broadcast is handled.
            m_ic.RestoreFullScreenMode(m_siteMatrixModel.TableSiteMatrix[pc].ID, mon + 1);
        }
        #endregion FullScreen

        #region SpotAssociation
        /// <summary>
        /// Sends a new spot setting to the server without touching the model. The spot arrays
        /// change only when a spot setting reply is handled, and a spot association broadcast, when
        /// received, causes them to be fetched again.
        /// </summary>
        public void AddSiteMatrixSpotSetting(int siteMatrixId, int nodeId, int groupId)
        {
            SiteMatrixSpotSettingInfo info = new SiteMatrixSpotSettingInfo(siteMatrixId, nodeId, groupId);
            m_ic.AddSiteMatrixSpotSetting(info);
        }

        /// <summary>
        /// Like AddSiteMatrixSpotSetting, this only sends the request.
        /// </summary>
        public void DeleteSiteMatrixSpotSetting(int siteMatrixId, int monId, int groupId)
        {
            m_ic.DeleteSiteMatrixSpotSetting(siteMatrixId, monId, groupId);
        }
        #endregion SpotAssociation
        #region Patrol
        /// <summary>
        /// index is the position in TableSiteMatrix, translated here to the server's matrix ID. The
        /// model's patrol state is updated by the patrol scheduler broadcast, not by this method.
        /// </summary>
        public void StartSiteMatrixPatrolSchedule(int index)
        {
            int siteMatrixID = m_siteMatrixModel.TableSiteMatrix[index].ID;
            m_ic.StartSiteMatrixPatrolSchedule(siteMatrixID);
        }

        public void StopSiteMatrixPatrolSchedule(int index)
        {
            int siteMatrixID = m_siteMatrixModel.TableSiteMatrix[index].ID;
            m_ic.StopSiteMatrixPatrolSchedule(siteMatrixID);
        }
        
        /// <summary>
        /// The matrix ID goes to this client call as a string.
        /// </summary>
        public void UpdateSiteMatrixPatrolEnableSetting(int index, bool isEnable)
        {
            int siteMatrixID = m_siteMatrixModel.TableSiteMatrix[index].ID;
            m_ic.UpdateStieMatrixPatrolEnableSetting(siteMatrixID.ToString(), isEnable);
        }
        #endregion Patrol
        #endregion Update API

        #region Action APIs
        public void StopPatrolAndStartSpotAssociation()
        {
            // The flag is set locally before the server call. SiteMatrixSpotMon is the 0-based
            // MView index stored by the spot handler, and it is passed without the +1 that the
            // full-screen calls add.
            m_siteMatrixModel.IsSpotRunning = true;
            // SiteMatrixSpotPc must be valid (not -1), which means a spot setting for this group
            // was found in the last spot reply.
            m_ic.SetSiteMatrixSpotAssociationChanged(m_siteMatrixModel.TableSiteMatrix[m_siteMatrixModel.SiteMatrixSpotPc].ID, m_siteMatrixModel.SiteMatrixSpotMon);
        }

        public void RestartPatrolAndStopSpotAssociation(int pc, int mon)
        {
            m_siteMatrixModel.IsSpotRunning = false;
            // mon is passed on unchanged, the same way StopPatrolAndStartSpotAssociation passes
            // the spot monitor.
            m_ic.RestoreSiteMatrixSpotAssociationChanged(m_siteMatrixModel.TableSiteMatrix[pc].ID, mon);
        }
        #endregion Action APIs

        #region Private Functions
        
        private void StartRequestThread()
        {
            // At most one request thread runs at a time. Extra calls only mark items as not
            // retrieved, and the running loop picks them up.
            if (this.m_requestQueryThread == null || !this.m_requestQueryThread.IsAlive)
            {
                // Threads created this way are foreground threads, so the loop keeps the process
                // alive until it exits by itself or Join stops it.
                this.m_requestQueryThread = new Thread(this.RequestTableObjectThread);
                this.m_requestQueryThread.Start();
            }
        }

        /// <summary>
        /// Each pass asks TrySynchronize about every tracked retrieve state. Where it reports
        /// NotRetrieved, the pass sends a server request, and it counts Retrieving as still
        /// unsynced. The order is table, connection errors, highest events, spot settings, patrol
        /// status, full screen, and then monitor views with their cameras. Results come back later
        /// through the event handlers, which mark the states retrieved.
        /// </summary>
        private void RequestTableObjectThread()
        {
            while (!this._isStoppingRequestTableObjectThread)
            {
                try
                {
                    // Any NotRetrieved or Retrieving state in the pass sets this, which keeps the
                    // loop running. A pass that leaves it false ends the thread, unless the update
                    // back-off below applies.
                    bool isModelUnsynced = false;
                    #region Request TableSiteMatrix
                    // Everything else depends on the table. While it is not retrieved or is still
                    // retrieving, no other state is requested in this pass.
                    RetrieveStatus.Status tableSiteMatrixRetrieveStatus = m_tableSiteMatrixRetrieveStatus.TrySynchronize(RETRIEVE_TIMEOUT);
                    if (tableSiteMatrixRetrieveStatus == RetrieveStatus.Status.NotRetrieved)
                    {
                        isModelUnsynced = true;
                        // The reply, handled in m_ic_OnAllOnlineSiteMatrixReceivedEvent, replaces
                        // the whole table.
                        m_ic.GetAllOnlineSiteMatrix();
                    }
                    else if (tableSiteMatrixRetrieveStatus == RetrieveStatus.Status.Retrieving)
                    {
                        isModelUnsynced = true;
                    }
                    #endregion Request TableSiteMatrix
                    else if (m_siteMatrixModel.TableSiteMatrix != null)
                    {
                        #region Request ConnectionError
                        // Set when any matrix is NotRetrieved. One request then covers all
                        // matrices, and m_ic_OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent
                        // matches each reply to a matrix by its ID.
                        bool hasNotRetrieved = false;
                        // Matrices are scanned to set the status, but one request fetches errors
                        // for all of them.
                        for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                        {
                            RetrieveStatus.Status highestEventStatusRetrieveStatus = m_siteMatrixModel.TableSiteMatrix[pc].ConnectionErrorStatusRetrieveStatus.TrySynchronize(RETRIEVE_TIMEOUT);
                            if (highestEventStatusRetrieveStatus == RetrieveStatus.Status.NotRetrieved)
                            {
                                hasNotRetrieved = true;
                            }
                            else if (highestEventStatusRetrieveStatus == RetrieveStatus.Status.Retrieving)
                            {
                                isModelUnsynced = true;
                            }
                        }
                        if (hasNotRetrieved)
                        {
                            isModelUnsynced = true;
                            m_ic.GetAllSiteConnectionErrorInAllSiteMatrix();
                        }
                        #endregion Request ConnectionError
                        #region Request HighestEvent
                        // Reused for the highest event states, which follow the same pattern of
                        // one request for all matrices.
                        hasNotRetrieved = false;
                        for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                        {
                            RetrieveStatus.Status highestEventStatusRetrieveStatus = m_siteMatrixModel.TableSiteMatrix[pc].HighestEventStatusListRetrieveStatus.TrySynchronize(RETRIEVE_TIMEOUT);
                            if (highestEventStatusRetrieveStatus == RetrieveStatus.Status.NotRetrieved)
                            {
                                hasNotRetrieved = true;
                            }
                            else if (highestEventStatusRetrieveStatus == RetrieveStatus.Status.Retrieving)
                            {
                                isModelUnsynced = true;
                            }
                        }
                        if (hasNotRetrieved)
                        {
                            isModelUnsynced = true;
                            m_ic.GetAllSiteEventStatusInAllSiteMatrix();
                        }
                        #endregion Request HighestEvent
                        #region Request Spot status
                        // This is one model-wide state, and its reply rebuilds the association
                        // arrays for every matrix.
                        RetrieveStatus.Status spotSettingRetrieveStatus = m_siteMatrixModel.SiteMatrixSpotSettingInfoRetrieveStatus.TrySynchronize(RETRIEVE_TIMEOUT);
                        if (spotSettingRetrieveStatus == RetrieveStatus.Status.NotRetrieved)
                        {
                            isModelUnsynced = true;
                            m_ic.GetSiteMatrixSpotSetting();
                        }
                        else if (spotSettingRetrieveStatus == RetrieveStatus.Status.Retrieving)
                        {
                            isModelUnsynced = true;
                        }
                        #endregion Request Spot status
                        #region Request PatrolStatus
                        for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                        {
                            // Patrol status is requested per matrix, so several requests can go
                            // out in one pass.
                            RetrieveStatus.Status schedulerRunningRetrieveStatus = m_siteMatrixModel.TableSiteMatrix[pc].PatrolScheduleRunningRetrieveStatus.TrySynchronize(RETRIEVE_TIMEOUT);
                            if (schedulerRunningRetrieveStatus == RetrieveStatus.Status.NotRetrieved)
                            {
                                // This check comes after the element has already been dereferenced
                                // above, so it does not protect that access.
                                if (m_siteMatrixModel.TableSiteMatrix[pc] != null)
                                {
                                    isModelUnsynced = true;
                                    m_ic.GetSiteMatrixPatrolScheduleRunningStatus(m_siteMatrixModel.TableSiteMatrix[pc].ID);
                                }
                            }
                            else if (schedulerRunningRetrieveStatus == RetrieveStatus.Status.Retrieving)
                            {
                                isModelUnsynced = true;
                            }
                        }
                        #endregion Request PatrolStatus
                        #region FullScreen
                        for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                        {
                            TableSiteMatrix tableSiteMatrix = m_siteMatrixModel.TableSiteMatrix[pc];
                            for (int mon = 0; mon < tableSiteMatrix.MEnabled.Length; mon++)
                            {
                                TableMatrixVideoView tableMatrixVideoView = tableSiteMatrix.MView[mon];
                                if (tableSiteMatrix.MEnabled[mon])
                                {
                                    // Each enabled monitor with a NotRetrieved full-screen state
                                    // gets its own request, using the server's 1-based monitor
                                    // number.
                                    RetrieveStatus.Status fullScreenIndexRetrieveStatus = tableMatrixVideoView.FullScreenIndexRetrieveStatus.TrySynchronize(RETRIEVE_TIMEOUT);
                                    if (fullScreenIndexRetrieveStatus == RetrieveStatus.Status.NotRetrieved)
                                    {
                                        isModelUnsynced = true;
                                        m_ic.GetFullScreenModeStatus(tableSiteMatrix.ID, mon + 1);
                                    }
                                    else if (fullScreenIndexRetrieveStatus == RetrieveStatus.Status.Retrieving)
                                    {
                                        isModelUnsynced = true;
                                    }
                                }
                            }
                        }
                        #endregion FullScreen
                        #region Request AssociatedVideoView
                        // Becomes true once a view file is requested or already in flight in this
                        // pass. The break below only leaves the current matrix's monitor loop, so
                        // a later matrix is still scanned up to its first NotRetrieved monitor.
                        // For example, if monitors 0 to 2 of one matrix are all NotRetrieved, a
                        // pass requests monitor 0 and stops at monitor 1, and monitor 1 is not
                        // requested while monitor 0 reports Retrieving.
                        bool isUpdatingVideoView = false;
                        for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                        {
                            TableSiteMatrix tableSiteMatrix = m_siteMatrixModel.TableSiteMatrix[pc];
                            for (int mon = 0; mon < tableSiteMatrix.MEnabled.Length; mon++)
                            {
                                TableMatrixVideoView tableMatrixVideoView = tableSiteMatrix.MView[mon];
                                if (tableSiteMatrix.MEnabled[mon])
                                {
                                    // Only one non-prior monitor-view file is requested per pass.
                                    // Once one is in flight, the inner loop stops at the next
                                    // NOT_RETRIEVED monitor. Prior requests still go out, because
                                    // they are checked before this test is reached only when
                                    // isUpdatingVideoView is false.
                                    if (isUpdatingVideoView && tableMatrixVideoView.AssociatedVideoViewRetrieveStatus.IsNotRetrieved())
                                        break;
                                    RetrieveStatus.Status retrieveStatus = tableMatrixVideoView.AssociatedVideoViewRetrieveStatus.TrySynchronize(RETRIEVE_TIMEOUT);
                                    // A PRIOR_NOT_RETRIEVED view is requested even while another
                                    // request is in flight. This lets a view changed by a server
                                    // broadcast jump ahead of the bulk refresh.
                                    if (retrieveStatus == RetrieveStatus.Status.NotRetrievedPrior)
                                    {
                                        isModelUnsynced = true;
                                        isUpdatingVideoView = true;
                                        // The reply goes to matrixVideoViewRecvDel, which copies
                                        // and parses the file and matches it on this Node_ID.
                                        m_ic.RequestMatrixVideoViewFile(tableMatrixVideoView.Node_ID.ToString(), matrixVideoViewRecvDel);
                                    }
                                    else if (retrieveStatus == RetrieveStatus.Status.NotRetrieved)
                                    {
                                        if (!isUpdatingVideoView)
                                        {
                                            isModelUnsynced = true;
                                            isUpdatingVideoView = true;
                                            m_ic.RequestMatrixVideoViewFile(tableMatrixVideoView.Node_ID.ToString(), matrixVideoViewRecvDel);
                                        }
                                    }
                                    else if (retrieveStatus == RetrieveStatus.Status.Retrieving)
                                    {
                                        // A file already in flight also blocks further non-prior
                                        // requests in this pass.
                                        isModelUnsynced = true;
                                        isUpdatingVideoView = true;
                                    }
                                    else
                                    {
                                        #region Request CamObj and its images
                                        // Camera objects and their images are only examined once a
                                        // monitor's associated view is retrieved. The pool is
                                        // global, so it is checked again for every retrieved
                                        // monitor in the same pass.
                                        RetrieveStatus.Status camObjPoolRetrieveStatus = m_siteMatrixModel.CamObjPoolRetrieveStatus.TrySynchronize(RETRIEVE_TIMEOUT);
                                        if (camObjPoolRetrieveStatus == RetrieveStatus.Status.NotRetrieved)
                                        {
                                            isModelUnsynced = true;
                                            // The camera list reply fills CamObjPool. Images are
                                            // checked only on a later pass, once this state
                                            // reports Retrieved.
                                            m_ic.GetAllCameraList();
                                        }
                                        else if (camObjPoolRetrieveStatus == RetrieveStatus.Status.Retrieving)
                                        {
                                            isModelUnsynced = true;
                                        }
                                        else if (camObjPoolRetrieveStatus == RetrieveStatus.Status.Retrieved)
                                        {
                                            // The lock order is the camera object pool first, then
                                            // the image pool. m_ic_OnCameraObjLogReceivedEvent and
                                            // m_ic_OnCameraImageReceivedEvent take the locks in
                                            // the same order, and any new code must keep that
                                            // order to avoid deadlock.
                                            lock (m_lockReadWriteCamObjPoolLock)
                                            {
                                                lock (m_lockReadWriteCamImagePoolLock)
                                                {
                                                    foreach (Dictionary<int, CameraObj> dictionaryToBeTraversed in m_siteMatrixModel.CamObjPool.Values)
                                                    {
                                                        foreach (CameraObj image in dictionaryToBeTraversed.Values)
                                                        {
                                                            if (image == null)
                                                                continue;
                                                            // A camera with no file name has no reference
                                                            // picture, so no image slot is created for it.
                                                            if (image.FileName == "")
                                                                continue;

                                                            // Creates the nested pool slots when they are
                                                            // missing, so the state indexer on the next line has
                                                            // an entry to read.
                                                            m_siteMatrixModel.TryInsertCamInPool(image.SiteID, image.ChannelID);

                                                            RetrieveStatus.Status camImageRetrieveStatus = m_siteMatrixModel.CamImagePoolRetrieveStatus[image.SiteID][image.ChannelID].TrySynchronize(RETRIEVE_TIMEOUT);
                                                            if (camImageRetrieveStatus == RetrieveStatus.Status.NotRetrieved)
                                                            {
                                                                isModelUnsynced = true;
                                                                string destFileName = EnvironmentManager.GetReferencePicPath(Convert.ToInt32(image.SiteID), Convert.ToInt32(image.ChannelID));
                                                                // The image is downloaded only when there is no
                                                                // local copy, or when the server's copy is newer
                                                                // than the file's last write time. Otherwise the
                                                                // cached file on disk is loaded directly.
                                                                if (!File.Exists(destFileName) || image.FileLastUpdatedDate > File.GetLastWriteTime(destFileName))
                                                                    m_ic.GetCameraImage(image.ImageID);
                                                                else
                                                                {
                                                                    // Any bitmap already in this slot is released first,
                                                                    // because the slot is about to be overwritten.
                                                                    if (m_siteMatrixModel.CamImagePool[image.SiteID][image.ChannelID] != null)
                                                                    {
                                                                        m_siteMatrixModel.CamImagePool[image.SiteID][image.ChannelID].Dispose();
                                                                        m_siteMatrixModel.CamImagePool[image.SiteID][image.ChannelID] = null;
                                                                    }

                                                                    Image img = null;
                                                                    // The image is decoded inside the using block. The
                                                                    // image is then stored and used after the stream is
                                                                    // closed.
                                                                    using (FileStream fs = new FileStream(destFileName, FileMode.Open))
                                                                    {
                                                                        using (Image tmp = System.Drawing.Image.FromStream(fs))
                                                                        {
                                                                            // Copying into a new Bitmap detaches the picture
                                                                            // from the stream. An image from Image.FromStream
                                                                            // needs its stream kept open, so without the copy
                                                                            // the stored image could fail once the using block
                                                                            // closes the file.
                                                                            img = new Bitmap(tmp);
                                                                        }
                                                                    }

                                                                    m_siteMatrixModel.CamImagePool[image.SiteID][image.ChannelID] = img;
                                                                    // On this path the state is set directly. On the
                                                                    // server path, m_ic_OnCameraImageReceivedEvent sets
                                                                    // it when the image reply arrives.
                                                                    m_siteMatrixModel.CamImagePoolRetrieveStatus[image.SiteID][image.ChannelID].SetRetrieved();

                                                                    // Posted to the UI thread, because this code runs on
                                                                    // the request thread.
                                                                    m_parent.BeginInvoke(new MethodInvoker(m_siteMatrixViewable.OnUpdateView));
                                                                }
                                                            }
                                                            else if (camImageRetrieveStatus == RetrieveStatus.Status.Retrieving)
                                                            {
                                                                isModelUnsynced = true;
                                                            }
                                                            else
                                                            {
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        #endregion  Request CamObj and its images
                                    }
                                }
                            }
                        }
                        #endregion Request AssociatedVideoView
                    }
                    // The view callback has its own try, so an exception from it does not skip the
                    // sleep-or-exit decision below.
                    try
                    {
                        m_siteMatrixViewable.OnModelSyncStatusChanged(!isModelUnsynced);
                    }
                    catch { }

                    // While an update was queued within the last UPDATE_REFRESH_INTERVAL (2000
                    // ms), the loop backs off for the full interval so requests do not compete
                    // with the pending writes. Otherwise it retries every RETRIEVE_TIMEOUT (10 ms)
                    // while anything is unsynced, and exits once everything is retrieved.
                    if (m_tableMatrixVideoViewUpdateEventTimestamp.AddMilliseconds(UPDATE_REFRESH_INTERVAL).CompareTo(DateTime.Now) > 0)
                    {
                        Thread.Sleep(UPDATE_REFRESH_INTERVAL);
                    }
                    else if (isModelUnsynced)
                    {
                        Thread.Sleep(RETRIEVE_TIMEOUT);
                    }
                    else
                    {
                        // This is the only normal exit of the request loop. A later Request* call
                        // must go through StartRequestThread to start a new thread, because this
                        // thread is then no longer alive.
                        m_parent.BeginInvoke(new MethodInvoker(m_siteMatrixViewable.OnUpdateView));
                        break;
                    }
                }
                catch
                {
                    // Any exception in a pass leads to a 10 ms pause and a fresh pass. The loop
                    // ends only on its stop flag or after a fully synced pass, not on errors.
                    Thread.Sleep(RETRIEVE_TIMEOUT);
                }
            }
        }

        private void StartXMLDeserializeThread()
        {
        }

        /// <summary>
        /// Processes at most one queued file per call. It parses the file, deletes it, and copies
        /// the result into every monitor whose ID matches. It runs on the thread that raised the
        /// file-received event.
        /// </summary>
        private void DeserializeXML()
        {

            // Any exception in this method is swallowed, and the model keeps its previous state
            // for that item.
            try
            {
                XMLQueryInfo info = null;
                lock (m_lockReadWriteXmlDeserializeQuery)
                {
                    // The queue can be empty here, for example when the patrol handler enqueued
                    // nothing, and then the call does nothing.
                    if (m_xmlDeserializeQuery.Count > 0)
                        info = m_xmlDeserializeQuery.Dequeue();
                }
                if (info != null)
                {

                    // An empty file name is skipped without any model change.
                    if (info.m_filename == "")
                        return;

                    VideoView videoView = null;
                    // The existence check and the parse run under the queue lock, so they cannot
                    // overlap a copy in m_ic_OnMatrixVideoViewXMLFileReceivedEvent.
                    lock (m_lockReadWriteXmlDeserializeQuery)
                    {
                        if (!System.IO.File.Exists(info.m_filename))
                            return;
                        videoView = m_videoViewSerializationManager.Deserialize(info.m_filename);
                    }

                    try
                    {
                        // The copied XML is deleted once it has been read, whether or not parsing
                        // succeeded.
                        System.IO.File.Delete(info.m_filename);
                    }
                    catch (Exception)
                    {
                    }

                    // When Deserialize gives null, nothing in the model changes and the monitor's
                    // retrieve state stays as it was.
                    if (videoView == null)
                    {
                        return;
                    }

                    if (m_siteMatrixModel.TableSiteMatrix == null)
                        return;

                    // Monitor views are matched by Node_ID. If several monitors share one ID, all
                    // of them get the same VideoView instance.
                    if (info.m_queryType == XMLQueryInfo.QueryType.SiteMatrixXML)
                    {
                        for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                        {
                            TableSiteMatrix tableSiteMatrix = m_siteMatrixModel.TableSiteMatrix[pc];
                            for (int mon = 0; mon < tableSiteMatrix.MEnabled.Length; mon++)
                            {
                                if (m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].Node_ID == info.m_id)
                                {
                                    // Style is taken from the parsed file, so it matches the view
                                    // assigned next.
                                    m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].Style = videoView.Style;
                                    m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].AssociatedVideoView = videoView;
                                    m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].AssociatedVideoViewRetrieveStatus.SetRetrieved();
                                    // OnUpdateView is called directly here on the callback thread,
                                    // not through BeginInvoke.
                                    m_siteMatrixViewable.OnUpdateView();
                                }
                            }
                        }
                    }
                    else if (info.m_queryType == XMLQueryInfo.QueryType.PatrollingXML)
                    {
                        // Patrol files are matched by PatrolViewViewId, which the patrol view
                        // changed broadcast stores before it requests the file.
                        for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                        {
                            TableSiteMatrix tableSiteMatrix = m_siteMatrixModel.TableSiteMatrix[pc];
                            for (int mon = 0; mon < tableSiteMatrix.MEnabled.Length; mon++)
                            {
                                if (m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].PatrolViewViewId == info.m_id)
                                {
                                    m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].PatrolVideoView = videoView;
                                    m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].PatrolVideoViewRetrieveStatus.SetRetrieved();
                                    m_siteMatrixViewable.OnUpdateView();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Deletes a parsed XML file, and XMLDeserializeThread posts it to the UI thread through
        /// DeleteFileDelegate. Failures are logged, not thrown.
        /// </summary>
        private void DeleteFile(string fileName)
        {
            try
            {
                File.Delete(fileName);
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }
        /// <summary>
        /// A queue-draining form of DeserializeXML. It holds the queue lock while it dequeues,
        /// parses and updates the model, releases the lock briefly around each item, and posts both
        /// file deletion and the view refresh to the UI thread. It polls until
        /// _isStoppingXmlDeserializeThread is set.
        /// </summary>
        private void XMLDeserializeThread()
        {
            while (!this._isStoppingXmlDeserializeThread)
            {
                lock (this.m_lockReadWriteXmlDeserializeQuery)
                {
                    while (this.m_xmlDeserializeQuery.Count > 0 && !this._isStoppingXmlDeserializeThread)
                    {
                        XMLQueryInfo info = this.m_xmlDeserializeQuery.Dequeue();
                        // The lock is released around each item and re-entered before every
                        // continue. This keeps the enclosing lock statement balanced on every
                        // path.
                        System.Threading.Monitor.Exit(this.m_lockReadWriteXmlDeserializeQuery);

                        if (info.m_filename == "")
                        {
                            System.Threading.Monitor.Enter(this.m_lockReadWriteXmlDeserializeQuery);
                            continue;
                        }
                        System.Threading.Monitor.Enter(this.m_lockReadWriteXmlDeserializeQuery);

                        // Exit followed by Enter can let another waiting thread take the lock
                        // before the next item.
                        if (!File.Exists(info.m_filename))
                        {
                            System.Threading.Monitor.Exit(this.m_lockReadWriteXmlDeserializeQuery);
                            System.Threading.Monitor.Enter(this.m_lockReadWriteXmlDeserializeQuery);
                            continue;
                        }
                        VideoView videoView;
                        videoView = m_videoViewSerializationManager.Deserialize(info.m_filename);

                        try
                        {
                            // The deletion is posted rather than done here, so the file can still
                            // exist for a short time after it has been parsed.
                            m_parent.BeginInvoke(new DeleteFileDelegate(DeleteFile), info.m_filename);
                        }
                        catch (Exception)
                        {
                        }
                        System.Threading.Monitor.Exit(m_lockReadWriteXmlDeserializeQuery);

                        if (videoView == null)
                        {
                            System.Threading.Monitor.Enter(m_lockReadWriteXmlDeserializeQuery);
                            continue;
                        }

                        if (m_siteMatrixModel.TableSiteMatrix == null)
                        {
                            System.Threading.Monitor.Enter(m_lockReadWriteXmlDeserializeQuery);
                            continue;
                        }

                        System.Threading.Monitor.Enter(m_lockReadWriteXmlDeserializeQuery);

                        // Model updates run under the queue lock, and the view refresh is posted
                        // to the UI thread.
                        if (info.m_queryType == XMLQueryInfo.QueryType.SiteMatrixXML)
                        {
                            for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                            {
                                TableSiteMatrix tableSiteMatrix = m_siteMatrixModel.TableSiteMatrix[pc];
                                for (int mon = 0; mon < tableSiteMatrix.MEnabled.Length; mon++)
                                {
                                    if (m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].Node_ID == info.m_id)
                                    {
                                        m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].Style = videoView.Style;
                                        m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].AssociatedVideoView = videoView;
                                        m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].AssociatedVideoViewRetrieveStatus.SetRetrieved();
                                        m_parent.BeginInvoke(new MethodInvoker(m_siteMatrixViewable.OnUpdateView));
                                    }
                                }
                            }
                        }
                        else if (info.m_queryType == XMLQueryInfo.QueryType.PatrollingXML)
                        {
                            for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                            {
                                TableSiteMatrix tableSiteMatrix = m_siteMatrixModel.TableSiteMatrix[pc];
                                for (int mon = 0; mon < tableSiteMatrix.MEnabled.Length; mon++)
                                {
                                    if (m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].PatrolViewViewId == info.m_id)
                                    {
                                        m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].PatrolVideoView = videoView;
                                        m_siteMatrixModel.TableSiteMatrix[pc].MView[mon].PatrolVideoViewRetrieveStatus.SetRetrieved();
                                        m_parent.BeginInvoke(new MethodInvoker(m_siteMatrixViewable.OnUpdateView));
                                    }
                                }
                            }

                        }
                    }
                }
                // The XML queue is polled every 100 ms.
                Thread.Sleep(POLLING_INTERVAL);
            }
        }

        /// <summary>
        /// Unlike the request loop, this thread does not end when its queue is empty. It polls
        /// every 100 ms until Join sets the stop flag.
        /// </summary>
        private void UpdateTableObjectThread()
        {
            while (!this._isStoppingUpdateQueryThread)
            {
                lock (this.m_lockReadWriteTableMatrixVideoViewUpdateQuery)
                {
                    if (this.m_tableMatrixVideoViewUpdateQuery.Count > 0 && !this._isStoppingUpdateQueryThread)
                    {
                        // The queue lock is released by hand while the debounce delay sleeps, so
                        // callers can keep enqueueing. It is re-entered before draining, so that
                        // the enclosing lock statement exits a lock this thread holds.
                        System.Threading.Monitor.Exit(this.m_lockReadWriteTableMatrixVideoViewUpdateQuery);

                        int timeCalled = 0;
                        if (m_delayUpdate)
                        {
                            m_delayUpdate = false;
                            // The delay is a debounce. Each new delayed request resets the count,
                            // so the writes run UPDATE_INTERVAL (1000 ms) after the last request.
                            // With POLLING_INTERVAL 100, that is 10 quiet polls.
                            while (timeCalled < UPDATE_INTERVAL)//DELAY
                            {
                                // Worked example: delayed calls at t=0 and t=400 ms. The first
                                // call starts this count. The second sets the flag again, so at
                                // the next check the count drops to 0 and ten more 100 ms sleeps
                                // follow, which puts the send at roughly 1400 to 1500 ms.
                                if (m_delayUpdate)
                                {
                                    m_delayUpdate = false;
                                    timeCalled = 0;
                                }
                                timeCalled += POLLING_INTERVAL;
                                Thread.Sleep(POLLING_INTERVAL);
                            }
                        }
                        {
                            // The lock is re-entered before draining, so callers of
                            // RequestUpdateTableMatrixVideoView wait until the queue has been
                            // emptied.
                            System.Threading.Monitor.Enter(this.m_lockReadWriteTableMatrixVideoViewUpdateQuery);
                            // The whole queue is drained in one pass. Entries are unique, because
                            // RequestUpdateTableMatrixVideoView skips views that are already
                            // queued. A failure on one view is logged, and the rest are still
                            // sent.
                            while (m_tableMatrixVideoViewUpdateQuery.Count > 0)
                            {
                                TableMatrixVideoView tableMatrixVideoView = m_tableMatrixVideoViewUpdateQuery.Dequeue();
                                try
                                {
                                    // A view whose AssociatedVideoView is null is dequeued and
                                    // dropped without a server call.
                                    if (tableMatrixVideoView.AssociatedVideoView != null)
                                    {
                                        //update file
                                        m_ic.UpdateMatrixVideoView(tableMatrixVideoView);

                                        string fileString;
                                        // The whole view is serialised to an XML string, and the
                                        // server receives it together with the monitor's Node_ID
                                        // and Style.
                                        fileString = new VideoViewSerializationManager().Serialize(tableMatrixVideoView.AssociatedVideoView);
                                        m_ic.UpdateMatrixVideoViewFile(fileString, tableMatrixVideoView.Node_ID.ToString(), tableMatrixVideoView.Style);
                                    }
                                }
                                catch (Exception e)
                                {
                                    // A failure on one view is logged, and that view is not queued
                                    // again.
                                    AsyncLogWriter.logCatch(this, e);
                                    continue;
                                }
                            }
                        }
                    }
                }
                // The update queue is polled every 100 ms. The delay loop adds up to
                // UPDATE_INTERVAL on top of that.
                Thread.Sleep(POLLING_INTERVAL);
            }
        }
        #endregion Private Functions
        #region IC Event Handler

        #region SiteMatrix
        #region TableSiteMatrix

        /// <summary>
        /// Handles the table reply. A null list changes nothing and triggers no refresh, so the
        /// table state stays as it was.
        /// </summary>
        private void m_ic_OnAllOnlineSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList)
        {
            if (siteMatrixList != null)
            {
                // A new table replaces all per-monitor retrieve states. The spot association is
                // therefore cleared and marked for re-fetch, because its arrays are sized from
                // this table.
                m_siteMatrixModel.TableSiteMatrix = siteMatrixList.ToArray();
                // With the table marked retrieved, the request loop moves on to the per-matrix and
                // per-monitor states in its next pass.
                m_tableSiteMatrixRetrieveStatus.SetRetrieved();

                m_siteMatrixModel.SiteMatrixSpotAssociationStatus = null;
                m_siteMatrixModel.SiteMatrixSpotSettingInfoRetrieveStatus.SetNotRetrieved();
                // Called directly on the client event's thread, not through BeginInvoke.
                m_siteMatrixViewable.OnUpdateView();

                if (m_isFirstInit)
                {
                    m_isFirstInit = false;

                    // Broadcast and data handlers are subscribed only once, after the first site
                    // matrix list arrives. Later reloads replace the table without adding
                    // duplicate handlers.
                    m_ic.OnVideoViewXMLFileReceivedEvent += new VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnPatrolVideoViewXMLFileReceivedEvent);
                    m_ic.OnMatrixVideoViewXMLFileReceivedEvent += new VVInfoClient.MatrixVideoViewXMLFileReceivedEvent(m_ic_OnMatrixVideoViewXMLFileReceivedEvent);

                    m_ic.OnSiteMatrixSpotSettingReceivedEvent += new VVInfoClient.SiteMatrixSpotSettingReceivedEvent(m_ic_OnSiteMatrixSpotSettingReceivedEvent);

                    m_ic.OnFullScreenModeBroadcastMsgReceivedEvent += new VVInfoClient.FullScreenModeBroadcastMsgReceivedEvent(m_ic_OnFullScreenModeBroadcastMsgReceivedEvent);
                    m_ic.OnXMLUpdatedBroadcastReceivedEvent += new VVInfoClient.XMLUpdatedBroadcastReceivedEvent(m_ic_OnXMLUpdatedBroadcastReceivedEvent);
                    m_ic.OnPatrolScheduleBroadcastMsgReceivedEvent += new VVInfoClient.PatrolScheduleBroadcastMsgReceivedEvent(m_ic_OnPatrolScheduleBroadcastMsgReceivedEvent);
                    m_ic.OnReferencePictureBroadcastReceivedEvent += new VVInfoClient.ReferencePictureBroadcastReceivedEvent(m_ic_OnReferencePictureBroadcastReceivedEvent);
                    m_ic.OnSpotAssociationChangedBroadcastReceivedEvent += new VVInfoClient.SpotAssociationChangedBroadcastReceivedEvent(m_ic_OnSpotAssociationChangedBroadcastReceivedEvent);
                    m_ic.OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent += new VVInfoClient.ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent(m_ic_OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent);
                    m_ic.OnASiteConnectionErrorChangedInASiteMatrix += new VVInfoClient.ASiteConnectionErrorChangedInASiteMatrix(m_ic_OnASiteConnectionErrorChangedInASiteMatrix);
                    m_ic.OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent += new VVInfoClient.ReplyGetAllSiteEventStatusInAllSiteMatrixEvent(m_ic_OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent);
                    m_ic.OnASiteEventStatusChangedInASiteMatrix += new VVInfoClient.ASiteEventStatusChangedInASiteMatrix(m_ic_OnASiteEventStatusChangedInASiteMatrix);
                    m_ic.OnCameraObjLogReceivedEvent += new VVInfoClient.CameraObjLogReceivedEvent(m_ic_OnCameraObjLogReceivedEvent);
                    m_ic.OnCameraImageReceivedEvent += new VVInfoClient.CameraImageReceivedEvent(m_ic_OnCameraImageReceivedEvent);
                }
            }
        }

        /// <summary>
        /// Receives a matrix view file. The source is copied to destFileName, then deleted, and the
        /// copy is queued with the ID that DeserializeXML matches against Node_ID. All of the file
        /// steps run under the XML queue lock.
        /// </summary>
        private void m_ic_OnMatrixVideoViewXMLFileReceivedEvent(object sender, string srcFileName, string destFileName, int ID, int msg_id)
        {
            lock (m_lockReadWriteXmlDeserializeQuery)
            {
                try
                {
                    // Any stale destination file is removed first, because File.Copy without
                    // overwrite throws if the target exists.
                    if (File.Exists(destFileName))
                    {
                        File.Delete(destFileName);
                    }
                    // Checked again, so the copy runs only when no file remains at the
                    // destination.
                    if (!File.Exists(destFileName))
                    {
                        File.Copy(srcFileName, destFileName);
                    }
                }
                catch (Exception e)
                {
                    AsyncLogWriter.logCatch(this, e);
                    return;
                }

                try
                {
                    // Deleting the source is best-effort, and a failure here does not stop the
                    // copy from being parsed.
                    File.Delete(srcFileName);
                }
                catch { }
                // Enqueueing happens only after a successful copy. A failed copy returns early, so
                // the view stays RETRIEVING.
                m_xmlDeserializeQuery.Enqueue(new XMLQueryInfo(XMLQueryInfo.QueryType.SiteMatrixXML, destFileName, ID));
            }
            // The XML is deserialised on this callback's thread, right after enqueueing.
            DeserializeXML();
        }

        /// <summary>
        /// Patrol view replies are not copied. The received file itself is queued, then parsed and
        /// deleted by DeserializeXML. ID must parse as an integer, and a null or empty file name or
        /// ID enqueues nothing.
        /// </summary>
        private void m_ic_OnPatrolVideoViewXMLFileReceivedEvent(object sender, string filename, string ID)
        {
            lock (m_lockReadWriteXmlDeserializeQuery)
            {
                if (!String.IsNullOrEmpty(filename) && !String.IsNullOrEmpty(ID))
                {
                    m_xmlDeserializeQuery.Enqueue(new XMLQueryInfo(XMLQueryInfo.QueryType.PatrollingXML, filename, Convert.ToInt32(ID)));
                }
            }

            // Called even when nothing was enqueued. It then takes any older pending item, or
            // returns.
            DeserializeXML();
        }

        /// <summary>
        /// Rebuilds the spot association arrays from scratch on every reply. It then fills them
        /// from the settings that match a matrix ID and the Node_ID of an enabled monitor.
        /// </summary>
        private void m_ic_OnSiteMatrixSpotSettingReceivedEvent(object sender, SiteMatrixSpotSettingInfo[] siteMatrixSpotSettings)
        {
            if (m_siteMatrixModel.TableSiteMatrix == null)
            {
                return;
            }
            int siteMatrixArrayCount = m_siteMatrixModel.TableSiteMatrix.Length;
            // The association arrays are rebuilt to match the current table shape, with one entry
            // per PC and monitor. Every slot starts as NO_ASSOCIATION with an empty group list.
            m_siteMatrixModel.SiteMatrixSpotAssociationStatus = new SiteMatrixModel.SpotAssociationStatus[siteMatrixArrayCount][];
            m_siteMatrixModel.SiteMatrixSpotAssociationGroupId = new List<int>[siteMatrixArrayCount][];
            for (int i = 0; i < siteMatrixArrayCount; i++)
            {
                int monCount = m_siteMatrixModel.TableSiteMatrix[i].MEnabled.Length;
                m_siteMatrixModel.SiteMatrixSpotAssociationStatus[i] = new SiteMatrixModel.SpotAssociationStatus[monCount];
                m_siteMatrixModel.SiteMatrixSpotAssociationGroupId[i] = new List<int>[monCount];
                for (int j = 0; j < monCount; j++)
                {
                    m_siteMatrixModel.SiteMatrixSpotAssociationStatus[i][j] = SiteMatrixModel.SpotAssociationStatus.None;
                    m_siteMatrixModel.SiteMatrixSpotAssociationGroupId[i][j] = new List<int>();
                }
            }
            // -1 in both fields means that the current group has no spot monitor. It stays -1 when
            // no setting matches this group.
            m_siteMatrixModel.SiteMatrixSpotPc = m_siteMatrixModel.SiteMatrixSpotMon = -1;

            // The state is marked retrieved before the null check, so a reply with no settings
            // still ends the spot request and leaves every monitor at None.
            m_siteMatrixModel.SiteMatrixSpotSettingInfoRetrieveStatus.SetRetrieved();

            if (siteMatrixSpotSettings == null)
            {
                m_siteMatrixViewable.OnUpdateView();
                return;
            }
            for (int i = 0; i < siteMatrixSpotSettings.Length; i++)
            {
                SiteMatrixSpotSettingInfo spotSettingInfo = siteMatrixSpotSettings[i];
                for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                {
                    TableSiteMatrix tableSiteMatrix = m_siteMatrixModel.TableSiteMatrix[pc];
                    if (spotSettingInfo.SiteMatrixID == tableSiteMatrix.ID)
                    {
                        for (int mon = 0; mon < tableSiteMatrix.MEnabled.Length; mon++)
                        {
                            // A setting's MonitorID is compared with the monitor view's Node_ID,
                            // not with the monitor index, and disabled monitors are ignored.
                            if (tableSiteMatrix.MEnabled[mon] && spotSettingInfo.MonitorID == tableSiteMatrix.MView[mon].Node_ID)
                            {
                                // The current group always wins over other groups.
                                // OTHER_GROUP_ASSOCIATED is set only on a monitor that has no
                                // association yet, so the order of the settings does not matter.
                                if (spotSettingInfo.GroupID == m_groupId)
                                {
                                    m_siteMatrixModel.SiteMatrixSpotAssociationStatus[pc][mon] = SiteMatrixModel.SpotAssociationStatus.ThisGroup;
                                }
                                else if (m_siteMatrixModel.SiteMatrixSpotAssociationStatus[pc][mon] == SiteMatrixModel.SpotAssociationStatus.None)
                                {
                                    m_siteMatrixModel.SiteMatrixSpotAssociationStatus[pc][mon] = SiteMatrixModel.SpotAssociationStatus.OtherGroup;
                                }

                                // Every matching group is recorded, including the current one, so
                                // one monitor can list several groups.
                                m_siteMatrixModel.SiteMatrixSpotAssociationGroupId[pc][mon].Add(spotSettingInfo.GroupID);

                                // If several settings match this group, the last one found sets
                                // SiteMatrixSpotPc and SiteMatrixSpotMon, and the event is posted
                                // once for each match while it has subscribers.
                                if (spotSettingInfo.GroupID == m_groupId)
                                {
                                    m_siteMatrixModel.SiteMatrixSpotPc = pc;
                                    m_siteMatrixModel.SiteMatrixSpotMon = mon;
                                    // Posting the event delegate runs every subscriber on the UI
                                    // thread.
                                    if (OnAssociatedWithSpotEvent != null)
                                        m_parent.BeginInvoke(OnAssociatedWithSpotEvent);
                                }
                            }
                        }
                    }
                }
            }

            // Refreshes the view directly on the client event thread once all settings have been
            // applied.
            m_siteMatrixViewable.OnUpdateView();
        }
        #endregion TableSiteMatrix

        #endregion SiteMatrix
        #region VV
        #region GetSiteMatrix
        private void m_ic_OnGetSiteMatrixAckReceivedEvent(object sender, bool isSuccess)
        {
        }

        /// <summary>
        /// Error codes other than -1 and -3 leave the table and its state untouched. The view is
        /// refreshed in every case.
        /// </summary>
        private void m_ic_OnGetAllOnlineSiteMatrixAckReceivedEvent(object sender, int errorCode)
        {
            lock (m_lockReadWriteXmlDeserializeQuery)
            {
                // An error code of -1 leaves the table as not retrieved, so the request loop asks
                // again. An error code of -3 marks it as retrieved with a null table, so the loop
                // stops asking.
                if (errorCode == -1)
                {
                    m_siteMatrixModel.TableSiteMatrix = null;
                    m_tableSiteMatrixRetrieveStatus.SetNotRetrieved();
                }
                else if (errorCode == -3)
                {
                    m_siteMatrixModel.TableSiteMatrix = null;
                    m_tableSiteMatrixRetrieveStatus.SetRetrieved();
                }
            }
            m_siteMatrixViewable.OnUpdateView();
        }
        #endregion GetSiteMatrix
        #region SyncSiteMatrix
        /// <summary>
        /// An acknowledged sync fetches everything again through RequestAll, starting with the
        /// table.
        /// </summary>
        private void m_ic_OnSyncSiteMatrixAckReceivedEvent(object sender, int siteMatrixID, int matrixVideoViewID, int mode)
        {
            RequestAll();
        }
        /// <summary>
        /// A matrix update only reloads the table. Other states are refreshed when their own
        /// requests run.
        /// </summary>
        private void m_ic_OnSiteMatrixUpdatedEvent(object sender, VideoQuality msg)
        {
            RequestTableSiteMatrix();
        }
        #endregion SyncSiteMatrix
        #endregion
        #region BroadcastMsg
        private void m_ic_OnFullScreenModeBroadcastMsgReceivedEvent(object sender, SiteMatrixFullScreenModeMsg msg)
        {
            if (msg.SourceClient is SourceSiteMatrixClientInfoUnit)
            {
                SourceSiteMatrixClientInfoUnit sourceClientInfo = (SourceSiteMatrixClientInfoUnit)msg.SourceClient;
                // This default stays in place when the frame index cannot be read.
                int frameIDOnFullScreenMode = -1;
                try
                {
                    frameIDOnFullScreenMode = msg.frameIDOnFullScreenMode;
                }
                catch { }



                if (m_siteMatrixModel.TableSiteMatrix != null)
                {
                    for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                    {
                        // There is no break, so every matrix entry with this ID is updated.
                        if (m_siteMatrixModel.TableSiteMatrix[pc].ID == sourceClientInfo.SiteMatrixID)
                        {
                            // Broadcast monitor IDs are 1-based, while MView is 0-based. Outgoing
                            // calls add 1 to mon for the same reason.
                            m_siteMatrixModel.TableSiteMatrix[pc].MView[sourceClientInfo.MonitorID - 1].FullScreenIndexRetrieveStatus.SetRetrieved();
                            // Any negative frame index is normalised to -1. If
                            // frameIDOnFullScreenMode could not be read, it also stays at -1.
                            m_siteMatrixModel.TableSiteMatrix[pc].MView[sourceClientInfo.MonitorID - 1].FullScreenIndex = frameIDOnFullScreenMode < 0 ? -1 : frameIDOnFullScreenMode;
                        }
                    }
                }

                // The view is refreshed even when no matrix matched. Broadcasts from other source
                // types are ignored without a refresh.
                m_siteMatrixViewable.OnUpdateView();
            }
        }

        private void m_ic_OnXMLUpdatedBroadcastReceivedEvent(object sender, XMLUpdatedBroadcastMsg msg)
        {
            if (m_siteMatrixModel.TableSiteMatrix != null)
            {
                for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                {
                    // For a matching matrix, the monitor's view is fetched again ahead of others,
                    // together with its full-screen state. MonitorID is 1-based, so 1 is
                    // subtracted to index MView.
                    if (m_siteMatrixModel.TableSiteMatrix[pc].ID == msg.SiteMatrixID)
                    {
                        RequestAssociatedVideoView(pc, msg.MonitorID - 1, true);
                        RequestFullScreenStatus(pc, msg.MonitorID - 1);

                        // Errors and events are refreshed for every matrix, not just the one in
                        // the broadcast.
                        RequestAllConnectionErrorStatus();
                        RequestAllHighestEventStatusList();
                    }
                }
            }
            m_siteMatrixViewable.OnUpdateView();
        }

        /// <summary>
        /// Handles three patrol commands for the matrix named by the broadcast source: scheduler
        /// start or stop, a site shown by the patrol, and a view shown by the patrol.
        /// PatrolVideoViewRetrieveStatus is set by these handlers and by the two XML parsers, and
        /// the request loop does not poll it.
        /// </summary>
        private void m_ic_OnPatrolScheduleBroadcastMsgReceivedEvent(object sender, SiteMatrixPatrolScheduleMsg msg)
        {
            if (msg.SourceClient is SourceSiteMatrixClientInfoUnit)
            {
                SourceSiteMatrixClientInfoUnit sourceClientInfo = (SourceSiteMatrixClientInfoUnit)msg.SourceClient;
                if (msg.BroadcastCmd == BroadcastCommand.BROADCAST_CMD_START_PATROL_SCHEDULER)
                {
                    if (m_siteMatrixModel.TableSiteMatrix != null)
                    {
                        for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                        {
                            if (m_siteMatrixModel.TableSiteMatrix[pc].ID == sourceClientInfo.SiteMatrixID)
                            {
                                // The broadcast itself answers the running-status request, so the
                                // loop stops asking about this matrix.
                                m_siteMatrixModel.TableSiteMatrix[pc].PatrolScheduleRunningRetrieveStatus.SetRetrieved();
                                m_siteMatrixModel.TableSiteMatrix[pc].IsPatrolScheduleRunning = msg.IsRunning;

                                for (int mon = 0; mon < m_siteMatrixModel.TableSiteMatrix[pc].MEnabled.Length; mon++)
                                {
                                    if (m_siteMatrixModel.TableSiteMatrix[pc].MEnabled[mon])
                                    {
                                        TableMatrixVideoView tableMatrixVideoView = m_siteMatrixModel.TableSiteMatrix[pc].MView[mon];
                                        if (msg.IsRunning)
                                        {
                                            //set nothing
                                            tableMatrixVideoView.PatrolVideoView = null;
                                            tableMatrixVideoView.IsPatrolRunning = false;

                                            // While the scheduler runs, each enabled monitor's
                                            // patrol view is reset and the server is asked what it
                                            // shows. mon is passed 0-based in this call.
                                            tableMatrixVideoView.PatrolVideoViewRetrieveStatus.SetNotRetrieved();
                                            //request information
                                            m_ic.GetSiteMatrixPatrolSiteOrViewChanged(sourceClientInfo.SiteMatrixID, mon);
                                        }
                                        else
                                        {
                                            //set nothing
                                            tableMatrixVideoView.PatrolVideoView = null;
                                            tableMatrixVideoView.IsPatrolRunning = false;

                                            tableMatrixVideoView.PatrolVideoViewRetrieveStatus.SetRetrieved();
                                        }
                                    }
                                }
                                // Only the first matrix with this ID is handled.
                                break;
                            }
                        }
                    }
                }

                else if (msg.BroadcastCmd == BroadcastCommand.BROADCAST_CMD_PATROL_SITE_CHANGED)
                {
                    if (m_siteMatrixModel.TableSiteMatrix != null)
                    {
                        for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                        {
                            if (m_siteMatrixModel.TableSiteMatrix[pc].ID == sourceClientInfo.SiteMatrixID && m_siteMatrixModel.TableSiteMatrix[pc].MEnabled[sourceClientInfo.MonitorID - 1])
                            {
                                TableMatrixVideoView tableMatrixVideoView = m_siteMatrixModel.TableSiteMatrix[pc].MView[sourceClientInfo.MonitorID - 1];
                                // A ViewOrSiteID of -1 means the patrol stopped on this monitor.
                                // The patrol view is cleared and the state is marked as retrieved,
                                // so nothing waits on it.
                                if (msg.ViewOrSiteID != -1)
                                {
                                    //generated manually
                                    string siteNodeID = String.Format("{0:D8}", msg.ViewOrSiteID);
                                    // Worked example: a ViewOrSiteID of 42 becomes the node ID
                                    // 00000042. If that site has 3 cameras, a layout with at least
                                    // 3 panels is chosen and panels 0 to 2 get cameras 0 to 2,
                                    // while any further panels keep what the returned layout had.
                                    int numberOfCamera = m_siteTreeViewManager.GetNumOfCameraForSiteNode(siteNodeID);
                                    VideoView oneSiteView;
                                    // A layout is chosen that has at least numberOfCamera panels,
                                    // and panel i is filled with camera i of that single site.
                                    oneSiteView = VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(numberOfCamera);

                                    for (int i = 0; i < numberOfCamera; i++)
                                    {
                                        oneSiteView.VideoPanels[i].SiteID = siteNodeID;
                                        oneSiteView.VideoPanels[i].CamIndex = i;
                                    }

                                    // The locally built view is marked retrieved at once, without
                                    // a server file request.
                                    tableMatrixVideoView.PatrolVideoView = oneSiteView;
                                    tableMatrixVideoView.IsPatrolRunning = true;
                                    tableMatrixVideoView.PatrolVideoViewRetrieveStatus.SetRetrieved();
                                }
                                else
                                {
                                    //set nothing
                                    tableMatrixVideoView.PatrolVideoView = null;
                                    tableMatrixVideoView.IsPatrolRunning = false;

                                    tableMatrixVideoView.PatrolVideoViewRetrieveStatus.SetRetrieved();
                                }

                                break;
                            }
                        }
                    }
                }

                else if (msg.BroadcastCmd == BroadcastCommand.BROADCAST_CMD_PATROL_VIEW_CHANGED)
                {
                    if (m_siteMatrixModel.TableSiteMatrix != null)
                    {
                        for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
                        {
                            if (m_siteMatrixModel.TableSiteMatrix[pc].ID == sourceClientInfo.SiteMatrixID && m_siteMatrixModel.TableSiteMatrix[pc].MEnabled[sourceClientInfo.MonitorID - 1])
                            {
                                TableMatrixVideoView tableMatrixVideoView = m_siteMatrixModel.TableSiteMatrix[pc].MView[sourceClientInfo.MonitorID - 1];
                                if (msg.ViewOrSiteID != -1)
                                {
                                    //request via ic
                                    tableMatrixVideoView.PatrolViewViewId = msg.ViewOrSiteID;
                                    tableMatrixVideoView.IsPatrolRunning = true;
                                    tableMatrixVideoView.PatrolVideoViewRetrieveStatus.SetNotRetrieved();

                                    // The reply reaches m_ic_OnPatrolVideoViewXMLFileReceivedEvent
                                    // through patrolVideoViewRecvDel.
                                    m_ic.RequestGVideoViewFile(msg.ViewOrSiteID.ToString(), patrolVideoViewRecvDel);
                                }
                                else
                                {
                                    //set nothing
                                    tableMatrixVideoView.PatrolVideoView = null;
                                    tableMatrixVideoView.IsPatrolRunning = false;

                                    tableMatrixVideoView.PatrolVideoViewRetrieveStatus.SetRetrieved();
                                }
                                break;
                            }
                        }
                    }
                }
                // Refreshes once after any of the commands, including ones that matched no matrix.
                m_siteMatrixViewable.OnUpdateView();
            }
        }

        /// <summary>
        /// Handles only the camera-image-changed command, and other commands on this event are
        /// ignored.
        /// </summary>
        private void m_ic_OnReferencePictureBroadcastReceivedEvent(object sender, ReferencePictureMsg msg)
        {
            if (msg.BroadcastCmd == BroadcastCommand.BROADCAST_CMD_CAM_IMAGE_CHANGED)
            {
                if (m_siteMatrixModel.TableSiteMatrix == null)
                {
                    return;
                }
                // The site ID is formatted to 8 digits, so 7 becomes 00000007, the same form used
                // for site IDs elsewhere in this class.
                String cameraID = String.Format("{0:D8}", msg.SiteID);
                int camIndex = msg.CamID;

                // This clears the cached image for this camera and the camera list, so both are
                // fetched again.
                RequestRefImage(cameraID, camIndex);
                // Has no effect if the thread that RequestRefImage started is still running.
                StartRequestThread();
                // Tells the view that a reference picture changed, on the client event thread.
                m_siteMatrixViewable.OnReferenceImageBoardcasted();
            }
        }

        /// <summary>
        /// The broadcast's contents are not read. The spot settings are only marked for a new
        /// fetch, and the request loop sends that request.
        /// </summary>
        private void m_ic_OnSpotAssociationChangedBroadcastReceivedEvent(object sender, SiteMatrixSpotAssociationBroadcastMsg msg)
        {
            if (m_siteMatrixModel.TableSiteMatrix == null)
                return;
            RequestAllSpotStatus();
            m_siteMatrixViewable.OnUpdateView();
        }

        /// <summary>
        /// Replaces the connection error list of the matrix whose ID matches as text. For example,
        /// "5" matches ID 5 but "05" matches nothing, because ID.ToString() adds no padding.
        /// </summary>
        private void m_ic_OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent(object sender, String siteMatrixID, List<SiteMatrixConnectionErrorObj> list)
        {
            if (m_siteMatrixModel.TableSiteMatrix == null)
                return;
            for (int i = 0; i < m_siteMatrixModel.TableSiteMatrix.Length; i++)
            {
                if (siteMatrixID == m_siteMatrixModel.TableSiteMatrix[i].ID.ToString())
                {
                    lock (m_lockReadWriteConnectionErrorStatusList)
                    {
                        m_siteMatrixModel.TableSiteMatrix[i].ConnectionErrorStatusRetrieveStatus.SetRetrieved();
                        m_siteMatrixModel.TableSiteMatrix[i].ConnectionErrorStatusList.Clear();
                        foreach (SiteMatrixConnectionErrorObj siteError in list)
                        {
                            // Empty site IDs are skipped, because Convert.ToInt32 on an empty
                            // string would throw.
                            if (siteError.siteID != String.Empty)
                            {
                                // Site IDs are normalised to 8 digits, so 12 becomes 00000012,
                                // which lines the keys up with the highest event list that uses
                                // the same format.
                                siteError.siteID = String.Format("{0:D8}", Convert.ToInt32(siteError.siteID));
                                // If the reply lists a site twice, the first entry wins.
                                if (!m_siteMatrixModel.TableSiteMatrix[i].ConnectionErrorStatusList.ContainsKey(siteError.siteID))
                                {
                                    m_siteMatrixModel.TableSiteMatrix[i].ConnectionErrorStatusList.Add(siteError.siteID, siteError.isConnectionError);
                                }
                                // A connection error for a site that has an event entry clears the
                                // whole event list for this matrix, not just that site's entry.
                                if (siteError.isConnectionError && m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusList.ContainsKey(siteError.siteID))
                                {
                                    m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusList.Clear();
                                }
                            }
                        }
                    }
                }
            }
            m_siteMatrixViewable.OnUpdateView();
        }

        /// <summary>
        /// Replaces the highest event list of the matrix whose ID matches as text. A later
        /// connection error reply or change can clear this list again.
        /// </summary>
        private void m_ic_OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent(object sender, String siteMatrixID, List<SiteMatrixEventStatusObj> list)
        {
            if (m_siteMatrixModel.TableSiteMatrix == null)
                return;
            for (int i = 0; i < m_siteMatrixModel.TableSiteMatrix.Length; i++)
            {
                if (siteMatrixID == m_siteMatrixModel.TableSiteMatrix[i].ID.ToString())
                {
                    lock (m_lockReadWriteHighestEventStatusList)
                    {
                        m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusListRetrieveStatus.SetRetrieved();
                        m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusList.Clear();
                        foreach (SiteMatrixEventStatusObj siteStatus in list)
                        {
                            // As in the connection error reply, empty site IDs are skipped. A
                            // non-numeric siteID throws and aborts the rest of the list.
                            if (siteStatus.siteID == String.Empty)
                                continue;
                            siteStatus.siteID = String.Format("{0:D8}", Convert.ToInt32(siteStatus.siteID));
                            // If a site ID appears twice, its first status is kept.
                            if (!m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusList.ContainsKey(siteStatus.siteID))
                            {
                                m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusList.Add(siteStatus.siteID, siteStatus.highestEventStatus);
                            }
                        }

                    }
                }
            }
            m_siteMatrixViewable.OnUpdateView();
        }

        /// <summary>
        /// Applies one site's connection error change. The site ID is normalised before the lock is
        /// taken, so a non-numeric ID throws before anything changes.
        /// </summary>
        private void m_ic_OnASiteConnectionErrorChangedInASiteMatrix(object sender, String siteMatrixID, SiteMatrixConnectionErrorObj siteMatrixConnectionErrorObj)
        {
            if (m_siteMatrixModel.TableSiteMatrix == null)
                return;
            siteMatrixConnectionErrorObj.siteID = String.Format("{0:D8}", Convert.ToInt32(siteMatrixConnectionErrorObj.siteID));

            for (int i = 0; i < m_siteMatrixModel.TableSiteMatrix.Length; i++)
            {
                if (siteMatrixID == m_siteMatrixModel.TableSiteMatrix[i].ID.ToString())
                {
                    lock (m_lockReadWriteConnectionErrorStatusList)
                    {
                        // A single change also counts as a retrieved list for this matrix, so the
                        // loop stops asking about it.
                        m_siteMatrixModel.TableSiteMatrix[i].ConnectionErrorStatusRetrieveStatus.SetRetrieved();
                        if (m_siteMatrixModel.TableSiteMatrix[i].ConnectionErrorStatusList.ContainsKey(siteMatrixConnectionErrorObj.siteID))
                        {
                            m_siteMatrixModel.TableSiteMatrix[i].ConnectionErrorStatusList[siteMatrixConnectionErrorObj.siteID] = siteMatrixConnectionErrorObj.isConnectionError;
                        }
                        else
                        {
                            m_siteMatrixModel.TableSiteMatrix[i].ConnectionErrorStatusList.Add(siteMatrixConnectionErrorObj.siteID, siteMatrixConnectionErrorObj.isConnectionError);
                        }
                        // As in the full reply, a new error on a site that has an event entry
                        // empties the whole event list of this matrix.
                        if (siteMatrixConnectionErrorObj.isConnectionError && m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusList.ContainsKey(siteMatrixConnectionErrorObj.siteID))
                        {
                            m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusList.Clear();
                        }
                    }
                }
            }

            m_siteMatrixViewable.OnUpdateView();
        }

        /// <summary>
        /// Applies one site's highest event change. It updates the entry if one exists, adds it
        /// otherwise, and marks the list retrieved.
        /// </summary>
        private void m_ic_OnASiteEventStatusChangedInASiteMatrix(object sender, String siteMatrixID, SiteMatrixEventStatusObj siteMatrixEventStatusObj)
        {
            if (m_siteMatrixModel.TableSiteMatrix == null)
                return;
            siteMatrixEventStatusObj.siteID = String.Format("{0:D8}", Convert.ToInt32(siteMatrixEventStatusObj.siteID));

            for (int i = 0; i < m_siteMatrixModel.TableSiteMatrix.Length; i++)
            {
                if (siteMatrixID == m_siteMatrixModel.TableSiteMatrix[i].ID.ToString())
                {
                    lock (m_lockReadWriteHighestEventStatusList)
                    {
                        m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusListRetrieveStatus.SetRetrieved();
                        if (m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusList.ContainsKey(siteMatrixEventStatusObj.siteID))
                        {
                            m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusList[siteMatrixEventStatusObj.siteID] = siteMatrixEventStatusObj.highestEventStatus;

                        }
                        else
                        {
                            m_siteMatrixModel.TableSiteMatrix[i].HighestEventStatusList.Add(siteMatrixEventStatusObj.siteID, siteMatrixEventStatusObj.highestEventStatus);
                        }
                    }
                }
            }
            m_siteMatrixViewable.OnUpdateView();
        }
        #endregion BroadcastMsg

        /// <summary>
        /// Fills CamObjPool from the camera list reply. For each camera, both pool locks are taken
        /// in the shared order.
        /// </summary>
        private void m_ic_OnCameraObjLogReceivedEvent(object sender, CameraObj[] images)
        {
            if (m_siteMatrixModel.TableSiteMatrix == null)
            {
                return;
            }

            // The status is marked as retrieved before the null check, so an empty reply still
            // ends the camera list request.
            m_siteMatrixModel.CamObjPoolRetrieveStatus.SetRetrieved();
            if (images == null)
            {
                return;
            }
            for (int i = 0; i < images.Length; i++)
            {
                // An entry with the same site and channel is overwritten, and entries missing from
                // this reply stay until a Request method clears the pool.
                CameraObj camObj = images[i];
                lock (m_lockReadWriteCamObjPoolLock)
                {
                    lock (m_lockReadWriteCamImagePoolLock)
                    {
                        m_siteMatrixModel.TryInsertCamInPool(camObj.SiteID, camObj.ChannelID);
                        // TryInsertCamInPool runs first so that both nested dictionaries have a
                        // slot for this site and channel before the indexer assigns to it.
                        m_siteMatrixModel.CamObjPool[camObj.SiteID][camObj.ChannelID] = camObj;
                    }
                }
            }

            // One refresh after all cameras are stored, on the client event thread.
            m_siteMatrixViewable.OnUpdateView();
        }

        /// <summary>
        /// Runs after a camera image reply. The cam argument only identifies the camera, and the
        /// picture itself is read from the local reference picture path, so nothing changes if that
        /// file is missing.
        /// </summary>
        private void m_ic_OnCameraImageReceivedEvent(object sender, CameraObj cam)
        {
            if (m_siteMatrixModel.TableSiteMatrix == null)
            {
                return;
            }

            CameraObj camObj = cam;

            for (int pc = 0; pc < m_siteMatrixModel.TableSiteMatrix.Length; pc++)
            {
                TableSiteMatrix tableSiteMatrix = m_siteMatrixModel.TableSiteMatrix[pc];
                for (int mon = 0; mon < tableSiteMatrix.MEnabled.Length; mon++)
                {
                    if (tableSiteMatrix.MEnabled[mon])
                    {
                        TableMatrixVideoView tableMatrixVideoView = tableSiteMatrix.MView[mon];
                        VideoView videoView;
                        // A running, retrieved patrol view takes precedence over the associated
                        // view when looking for panels that show this camera.
                        if (tableMatrixVideoView.PatrolVideoViewRetrieveStatus.IsRetrieved() && tableMatrixVideoView.IsPatrolRunning)
                        {
                            videoView = tableMatrixVideoView.PatrolVideoView;
                        }
                        else if (tableMatrixVideoView.AssociatedVideoViewRetrieveStatus.IsRetrieved())
                        {
                            videoView = tableMatrixVideoView.AssociatedVideoView;
                        }
                        else
                        {
                            continue;
                        }
                        // Every panel in the chosen view that shows this site and channel is
                        // handled, so a camera shown on several monitors is loaded once for each
                        // panel.
                        for (int panelIndex = 0; panelIndex < videoView.VideoPanels.Count; panelIndex++)
                        {
                            VideoPanel videoPanel = videoView.VideoPanels[panelIndex];
                            if (camObj.SiteID == videoPanel.SiteID && camObj.ChannelID == videoPanel.CamIndex)
                            {
                                string destFileName = "";
                                try
                                {
                                    destFileName = EnvironmentManager.GetReferencePicPath(Convert.ToInt32(camObj.SiteID), Convert.ToInt32(camObj.ChannelID));
                                    if (System.IO.File.Exists(destFileName))
                                    {
                                        // The previous bitmap is disposed before it is replaced,
                                        // so the old image's GDI resources are released.
                                        if (m_siteMatrixModel.CamImagePool[videoPanel.SiteID][videoPanel.CamIndex] != null)
                                        {
                                            m_siteMatrixModel.CamImagePool[videoPanel.SiteID][videoPanel.CamIndex].Dispose();
                                            m_siteMatrixModel.CamImagePool[videoPanel.SiteID][videoPanel.CamIndex] = null;
                                        }

                                        Image img = null;
                                        // The file is opened read-only here, while the loop's disk
                                        // path opens it with FileMode.Open only.
                                        using (FileStream stream = new FileStream(destFileName, FileMode.Open, FileAccess.Read))
                                        {
                                            using (Image tmp = Image.FromStream(stream))
                                            {
                                                img = new Bitmap(tmp);
                                            }
                                        }
                                        lock (m_lockReadWriteCamObjPoolLock)
                                        {
                                            lock (m_lockReadWriteCamImagePoolLock)
                                            {
                                                // Every panel that shows the same camera reloads the
                                                // file. The last load wins, and earlier images are
                                                // disposed through the check above.
                                                m_siteMatrixModel.TryInsertCamInPool(videoPanel.SiteID, videoPanel.CamIndex);
                                                m_siteMatrixModel.CamImagePool[videoPanel.SiteID][videoPanel.CamIndex] = img;
                                                // Once the image is marked retrieved, the loop no
                                                // longer counts this camera as unsynced.
                                                m_siteMatrixModel.CamImagePoolRetrieveStatus[videoPanel.SiteID][videoPanel.CamIndex].SetRetrieved();
                                            }
                                        }
                                    }
                                }
                                catch { AsyncLogWriter.logError(this, "Reference Image '" + destFileName + "' not found"); }
                            }
                        }
                    }
                }
            }

            // One refresh after every matching panel has been processed, on the client event
            // thread.
            m_siteMatrixViewable.OnUpdateView();
        }
        #endregion
        #endregion IC Event Handler

        /// <summary>
        /// XMLQueryInfo holds a received view XML file waiting to be parsed, with the Node_ID or
        /// patrol view ID it applies to.
        /// </summary>
        private class XMLQueryInfo
        {
            /// <summary>
            /// Selects what m_id is compared with: Node_ID for SiteMatrixXML, and PatrolViewViewId
            /// for PatrollingXML.
            /// </summary>
            public QueryType m_queryType;
            /// <summary>
            /// Path of the XML file. Both parsers skip an empty path.
            /// </summary>
            public string m_filename;
            public int m_id;

            public XMLQueryInfo(QueryType queryType, string filename, int id)
            {
                m_queryType = queryType;
                m_filename = filename;
                m_id = id;
            }

            public enum QueryType
            {
                SiteMatrixXML = 0,
                PatrollingXML = 1,
            }
        }
}
}
