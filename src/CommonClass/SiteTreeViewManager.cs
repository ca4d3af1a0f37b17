/*
 * Caches the customer, site, camera-name, recorder, bookmark and group-view lists that arrive
 * through client events, and builds WinForms tree nodes from them for the live, playback and
 * layout trees. Requests are chained: GetFullLiveTreeView walks group views, customers, camera
 * names, recorders and then sites, and each reply handler checks m_getViewState before it requests
 * the next list. GetPlaybackSiteList walks recorders and then bookmarks, using
 * m_isGettingPlaybackList to mark the request. Layout adds go through m_addComponentState and
 * m_newVideoView until the insert reply brings the new id, and then the layout is uploaded. Every
 * node tag is a '-'-joined string of tree type, id and flags, and the parsing, lookup and
 * drag-drop helpers read those fields back by position. A lock-guarded dictionary records, for
 * each site and camera, which of the site's two addresses to connect to.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;
using System.IO;
using GarraRex.Objects;
using MelveTix;
using VideoViewXml;
using LangTranslationLib;
using EnvironmentManager = CalroZa.EnvironmentManager;

namespace CommonClass
{
    public partial class SiteTreeViewManager : IDisposable
    {
        /// <summary>
        /// Node tags are built by joining fields with this separator, and every parser in this
        /// class splits on '-' directly, so changing it breaks GetVideoViewID, GetSiteID,
        /// GetCamIndex and the drag-drop parsers.
        /// </summary>
        public static string TagSeparator = "-";
        /// <summary>
        /// Prefix that marks a drag-drop string as produced by this class;
        /// IsCorrectVMSDragDropMessage checks for it, and the parsers expect it as the first '-'
        /// field.
        /// </summary>
        public static string TreeNodeString = "VMSTreeNode";
        /// <summary>
        /// Id returned for the root when a tag has no id field, so a parent id of 0 in the view
        /// tree means a top-level item.
        /// </summary>
        public static int RootNodeIndex = 0;
        /// <summary>
        /// Fourth tag field that marks an SD card playback node; IsSDCardPlayback compares against
        /// this exact text.
        /// </summary>
        private const string SD_CARD_TAG_KEY_WORD = "SDCard";

        #region declaration of member variable
        /// <summary>
        /// The client that raises every reply event handled here and receives every request. It is
        /// assigned once in the constructor, and the same instance is unsubscribed in Dispose, so
        /// it must not be swapped while the manager is alive.
        /// </summary>
        private IC.VVInfoClient m_ic;
        /// <summary>
        /// Flat list of group-view folders and layouts, with each node's parent held in its
        /// parentID string. It stays null until the first accepted group-view reply, and
        /// GetVideoViewNameByID is the only lookup that checks it for null before looping over it.
        /// </summary>
        private VideoViewNode[] m_groupVideoViewNodes;
        /// <summary>
        /// Site list from the latest site reply. It is replaced as a whole and kept sorted. The
        /// entries are shared objects: GetSiteObjectBySiteID, UpdateSiteVideoRatio and the address
        /// helpers all read or change these same instances.
        /// </summary>
        private SiteObj[] m_siteObj;
        /// <summary>
        /// One entry per site, matched by siteID parsed as an integer. Inside an entry, the
        /// installed, accessible, active and name arrays are indexed by the real camera index, so
        /// the builders expect all of them to be at least as long as cameraIsInstalled.
        /// </summary>
        private CameraNameList[] m_cameraNameList;
        /// <summary>
        /// Bookmarks from the latest bookmark reply. The playback builders put playbackType 0 under
        /// sites and playbackType 1 under recorders, and they match each bookmark's siteID against
        /// the site id or the recorder id.
        /// </summary>
        private BookMarkObj[] m_bookMarks;
        /// <summary>
        /// Recorder list. It is null until the first recorder reply and is fetched whole again
        /// after every recorder insert, update or delete. The tree builders check it for null;
        /// GetNXRName does not.
        /// </summary>
        private NXR[] m_nxrList;
        /// <summary>
        /// Layout waiting for the server to return an id. AddVideoView and AddLastVideoView store
        /// it, and the insert handler uploads it under the new id. It is kept after the upload, so
        /// it stays the pending layout until the next add replaces it.
        /// </summary>
        private VideoViewXml.VideoView m_newVideoView;
        /// <summary>
        /// Customer objects in company-name order, the same order as m_customerDetail. It is null
        /// until the customer step of the full-tree chain finishes without an exception.
        /// </summary>
        private CustomerObj[] m_customerObjList;
        /// <summary>
        /// Sorted customer copies that every site builder walks. Their order is the order of the
        /// customer nodes, and BuildSiteListNodes and BuildPlaybackSiteListNodes use that to find a
        /// customer's node by the same index.
        /// </summary>
        private CustomerDetail[] m_customerDetail;
        private SiteReceiveDel m_siteRecvDel;
        private CustomerReceiveDel m_customerRecvDel;
        /// <summary>
        /// Single slot that says which reply the class is waiting for; it can track only one
        /// request at a time. GetFullLiveTreeView and RequestVideoView both set GetGroupView, so
        /// whichever arrives first while it is set, a group-view list or a layout file, consumes
        /// that state.
        /// </summary>
        private GetViewState m_getViewState;
        /// <summary>
        /// Selects what the insert handler does with the next insert reply. It is set just before
        /// each add request and never reset, so an insert reply arriving later still follows the
        /// last add that was requested.
        /// </summary>
        private AddComponentState m_addComponentState;
        private GVideoViewReceiveDel gVideoViewRecvDel;
        /// <summary>
        /// Used only to deserialize downloaded layout files. The paths that serialize create their
        /// own manager on each call.
        /// </summary>
        private VideoViewSerializationManager m_videoViewSerializationManager = new VideoViewSerializationManager();
        /// <summary>
        /// True from GetPlaybackSiteList until the bookmark reply arrives. While it is set, every
        /// recorder reply also requests bookmarks, including replies caused by recorder insert,
        /// update or delete acks.
        /// </summary>
        private bool m_isGettingPlaybackList = false;
        /// <summary>
        /// Set and read only through SetIsAdminGroupUser and GetIsAdminGroupUser; nothing else in
        /// this class uses the value.
        /// </summary>
        private bool m_isAdminGroupUser = false;
        /// <summary>
        /// Group id sent with every AddGroupTreeNode and AddMyTreeNode request. It stays empty
        /// until GroupID or SetGroupID writes it, and both write this same field.
        /// </summary>
        private string m_groupID = "";
        /// <summary>
        /// Written through UserID; no method in this class reads it.
        /// </summary>
        private string m_userID = "";
        /// <summary>
        /// Write-only, with the same effect as SetGroupID.
        /// </summary>
        public string GroupID
        {
            set { m_groupID = value; }
        }
        /// <summary>
        /// Write-only; the value is stored in m_userID and nothing here reads it back.
        /// </summary>
        public string UserID
        {
            set { m_userID = value; }
        }
        /// <summary>
        /// Live-view layouts whose camera count exceeds this limit are left out of the view tree
        /// and are not opened. The default of 64 applies until the setter is called.
        /// </summary>
        private int m_maxNumOfCamAllowedInLiveViewBasedOnLicense = 64;
        /// <summary>
        /// Write-only and not range-checked. With a value of 0 or less, every non-spot layout is
        /// refused when it is opened, and BuildTreeViewNodes hides every layout that counts at
        /// least one camera.
        /// </summary>
        public int MaxNumOfCamAllowedInLiveViewBasedOnLicense
        {
            set { m_maxNumOfCamAllowedInLiveViewBasedOnLicense = value; }
        }
        private NXRReceiveDel m_nxrRecvDel;
        /// <summary>
        /// These labels are translated once when the manager is constructed, so tooltips keep the
        /// language that was active at that moment even if the language changes later.
        /// </summary>
        private string SiteName = LangTranslator.Translate("Site name:");
        private string CamName = LangTranslator.Translate("Camera name:");
        private string IP = LangTranslator.Translate("IP:");
        private string IP2 = LangTranslator.Translate("IP2:");
        private string SerialNum = LangTranslator.Translate("Serial no:");
        private string Model = LangTranslator.Translate("Model:");
        private string Address = LangTranslator.Translate("Address:");
        private string Remark = LangTranslator.Translate("Remark:");
        private string AutoNat = LangTranslator.Translate("P2P:");
        /// <summary>
        /// One buffer shared by all the tooltip code. Each use sets Length to 0 first and copies
        /// the text out with ToString before the next node, so two builders must not run at the
        /// same time or their text mixes.
        /// </summary>
        private StringBuilder m_nodeTipBuilder = new StringBuilder();
        /// <summary>
        /// Returned by GetThroughput when the recorder is not found, its id cannot be parsed, or
        /// its throughput type matches no known case.
        /// </summary>
        const GarraRex.Objects.NXR.ThroughputList DEFAULT_THROUGH_PUT_WHEN_ERROR_OCCUR = GarraRex.Objects.NXR.ThroughputList._3Mbps;
        #endregion

        #region constructor
        /// <summary>
        /// Subscribes to the client events for the whole lifetime of this object; Dispose removes
        /// most of these subscriptions, so it must be called to stop callbacks reaching a discarded
        /// manager.
        /// </summary>
        public SiteTreeViewManager(IC.VVInfoClient ic)
        {
            // There is no null check; a null client makes the first subscription below throw
            // NullReferenceException.
            m_ic = ic;
            // The response handlers below form a chain driven by m_getViewState: group view ->
            // customers -> camera names -> NXR -> sites -> OnGetFullLiveTreeViewReceivedEvent.
            m_ic.OnVideoViewXMLFileReceivedEvent += new IC.VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
            // Insert replies carry the id the server gives a new node, which
            // m_ic_OnGroupVideoViewInsertedEvent needs to finish an add.
            m_ic.OnGroupVideoViewInsertedEvent += new IC.VVInfoClient.GroupVideoViewInsertedEvent(m_ic_OnGroupVideoViewInsertedEvent);
            m_ic.OnCustomerReceivedEvent += new IC.VVInfoClient.CustomerReceivedEvent(m_ic_OnCustomerReceivedEvent);
            m_ic.OnGroupVideoViewReceivedEvent += new IC.VVInfoClient.GroupVideoViewReceivedEvent(m_ic_OnGroupVideoViewReceivedEvent);
            m_ic.OnSiteReceivedEvent += new IC.VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            m_ic.OnNXRReceivedEvent += new IC.VVInfoClient.NXRReceivedEvent(m_ic_OnNXRReceivedEvent);
            m_ic.OnBookMarkReceivedEvent += new IC.VVInfoClient.BookMarkReceivedEvent(m_ic_OnBookMarkReceivedEvent);
            // GetAllCameraNameList takes no callback, so this subscription is the only way its
            // reply reaches the chain.
            m_ic.OnCameraNameListReceivedEvent += new IC.VVInfoClient.CameraNameListReceivedEvent(m_ic_OnCameraNameListReceivedEvent);
            // These three NXR handlers are not removed in Dispose.
            m_ic.OnNXRUpdatedAck += new IC.VVInfoClient.NXRUpdatedAck(m_ic_OnNXRUpdatedAck);
            m_ic.OnNXRInsertEvent += new IC.VVInfoClient.NXRInsertEvent(m_ic_OnNXRInsertEvent);
            m_ic.OnNXRDeletedAck += new IC.VVInfoClient.NXRDeletedAck(m_ic_OnNXRDeletedAck);
            // These delegates are passed to the client request calls, so each reply goes to the
            // same handler as its event subscription.
            gVideoViewRecvDel = new GVideoViewReceiveDel(m_ic_OnVideoViewXMLFileReceivedEvent);
            m_siteRecvDel = new SiteReceiveDel(m_ic_OnSiteReceivedEvent);
            m_customerRecvDel = new CustomerReceiveDel(m_ic_OnCustomerReceivedEvent);
            m_nxrRecvDel = new NXRReceiveDel(m_ic_OnNXRReceivedEvent);
        }
        #endregion

        #region receive FULL TREE VIEW message from server
        #region ONVIF

        /// <summary>
        /// Any change to the recorder list triggers a full refetch, so m_nxrList always reflects
        /// the server state rather than a local patch.
        /// </summary>
        void m_ic_OnNXRDeletedAck(object sender)
        {
            // The reply goes through m_ic_OnNXRReceivedEvent, which also moves on any chain in
            // progress. An ack that arrives while the state is GetSiteList therefore requests
            // sites again, and one that arrives while a playback request is pending requests
            // bookmarks.
            m_ic.GetAllNXR(m_nxrRecvDel);
        }

        /// <summary>
        /// newID and nxr_name are not used; the whole list is fetched again instead of adding the
        /// single recorder.
        /// </summary>
        void m_ic_OnNXRInsertEvent(object sender, string newID, string nxr_name)
        {
            m_ic.GetAllNXR(m_nxrRecvDel);
        }

        void m_ic_OnNXRUpdatedAck(object sender)
        {
            m_ic.GetAllNXR(m_nxrRecvDel);
        }

        /// <summary>
        /// This is step three of the full-tree chain. Lists that arrive in any other state are
        /// ignored, so a stray reply cannot overwrite the cache in the middle of a request.
        /// </summary>
        void m_ic_OnCameraNameListReceivedEvent(object sender, CameraNameList[] listsObjs)
        {
            if (m_getViewState == GetViewState.GetSiteList)
            {
                AsyncLogWriter.logMessage(this, "m_ic_OnCameraNameListReceivedEvent");
                // The whole array is replaced, so the camera flags that the builders and the panel
                // access check read come from this latest reply.
                m_cameraNameList = listsObjs;

                AsyncLogWriter.logMessage(this, "GetSite");
                // The next step fetches recorders; m_ic_OnNXRReceivedEvent then requests sites
                // while the state is still GetSiteList.
                m_ic.GetAllNXR(m_nxrRecvDel);
            }
        }

        /// <summary>
        /// Refreshes only the site list. The GetSiteListOnly state makes the site handler raise
        /// OnUpdateSiteObjEvent instead of the full-tree event.
        /// </summary>
        public void UpdateSiteObj()
        {
            // This overwrites whatever state is in progress. If the full-tree chain is still
            // waiting for group views, customers, camera names or recorders, those replies are
            // then ignored, and that chain never raises its event.
            m_getViewState = GetViewState.GetSiteListOnly;
            m_ic.GetSite(m_siteRecvDel);
        }

        /// <summary>
        /// Returns a deep copy, so callers can change it without touching the cache.
        /// </summary>
        public CustomerObj[] GetCustomersObjs()
        {
            // DeepClone copies the cached array after sorting, so the copy is also in company-name
            // order.
            return (CustomerObj[])(EnvironmentManager.DeepClone(m_customerObjList));
        }

        /// <summary>
        /// Ids are compared as integers, so "007" matches "7". Throws if m_customerObjList is still
        /// null or if either id is not numeric.
        /// </summary>
        public CustomerObj GetCustomersObjsByID(string id)
        {
            for (int i = 0; i < m_customerObjList.Length; i++)
            {
                // Convert.ToInt32(id) is parsed again on each pass, so with an empty list a
                // non-numeric id is never parsed, and null is returned instead of an exception.
                if (Convert.ToInt32(m_customerObjList[i].ID) == Convert.ToInt32(id))
                {
                    return m_customerObjList[i];
                }
            }

            // Also returned when no id matches, so callers must check for null.
            return null;
        }

        /// <summary>
        /// This is step two of the full-tree chain, reached only after the group views have
        /// arrived.
        /// </summary>
        void m_ic_OnCustomerReceivedEvent(object sender, List<CustomerObj> customerObjList)
        {
            if (m_getViewState == GetViewState.GetSiteList)
            {
                // Any failure in copying or sorting goes to the catch below and leaves the state
                // at GetSiteList.
                try
                {
                    AsyncLogWriter.logMessage(this, "GetLiveVideoView m_ic_OnCustomerReceivedEvent");

                    // CustomerDetail is a flat copy that the tree builders use; it sorts by
                    // company name through its CompareTo method.
                    m_customerDetail = new CustomerDetail[customerObjList.Count];
                    for (int i = 0; i < customerObjList.Count; i++)
                    {
                        m_customerDetail[i] = new CustomerDetail();
                        // Ids are kept as strings. The site builders compare customerID with a
                        // site's CustomerID by string equality, so "7" and "007" do not pair
                        // there, unlike the integer comparisons used for site and recorder ids.
                        m_customerDetail[i].customerID = customerObjList[i].ID;
                        m_customerDetail[i].companyName = customerObjList[i].CompanyName;
                        m_customerDetail[i].maxThroughput = customerObjList[i].MaxThroughPut;
                    }
                    // Both arrays are sorted by company name, so customer nodes appear
                    // alphabetically and the two arrays keep the same order.
                    Array.Sort(m_customerDetail);
                    // Throws if a CompanyName is null; the catch below then stops the chain, and
                    // no full-tree event is raised.
                    customerObjList.Sort(delegate(CustomerObj c1, CustomerObj c2) { return c1.CompanyName.CompareTo(c2.CompanyName); });
                    // Converted only after sorting, so m_customerObjList and m_customerDetail
                    // share one index order.
                    m_customerObjList = customerObjList.ToArray();

                    AsyncLogWriter.logMessage(this, "GetAllCameraNameList");
                    // The state is still GetSiteList, which the camera-name handler requires
                    // before it continues the chain.
                    m_ic.GetAllCameraNameList();
                }
                catch (Exception ex)
                {
                    // The state is not reset here; it stays GetSiteList, so a camera-name or
                    // recorder reply that arrives later still moves the chain on from that step.
                    AsyncLogWriter.logCatch(this, ex);
                }
            }
        }

        /// <summary>
        /// Updates the cached site and pushes it to the server. An unknown site id does nothing,
        /// and any exception is swallowed.
        /// </summary>
        public void UpdateSiteVideoRatio(string siteID, DisplayVideoRatio newDisplayVideoRatio)
        {
            try
            {
                SiteObj siteObj = this.GetSiteObjectBySiteID(siteID);
                if (siteObj != null)
                {
                    // This edits the cached object in place, so GetSiteDisplayVideoRatio returns
                    // the new ratio even if the server update below fails.
                    siteObj.DisplayVRatio = newDisplayVideoRatio;
                    // The outcome of the server call is not checked, and any exception from it is
                    // swallowed by the empty catch.
                    m_ic.UpdateSite(siteObj);
                }
            }
            catch { }
        }

        /// <summary>
        /// Falls back to SiteDisplayVRatio when the site is unknown or the lookup throws.
        /// </summary>
        public DisplayVideoRatio GetSiteDisplayVideoRatio(string siteID)
        {
            try
            {
                SiteObj siteObj = this.GetSiteObjectBySiteID(siteID);
                if (siteObj != null)
                {
                    return siteObj.DisplayVRatio;
                }
            }
            catch { }
            // Returned for an unknown site id, an empty id, or when the lookup throws on a
            // non-numeric id.
            return DisplayVideoRatio.Auto;
        }

        /// <summary>
        /// Sites are sorted before caching, so every builder lists them in SiteObj's comparison
        /// order.
        /// </summary>
        void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteobj)
        {
            // The array the client passed is sorted in place before it becomes the cache.
            Array.Sort(siteobj);
            // Trees already built keep their old nodes; they show the new sites only after a
            // builder runs again.
            m_siteObj = siteobj;
            // The final step of either request chain; it raises the event that matches the request
            // in flight.
            switch (m_getViewState)
            {
                case GetViewState.GetSiteList:
                    AsyncLogWriter.logMessage(this, "m_ic_OnSiteReceivedEvent");
                    // The null check lets the chain finish and reset the state below even when
                    // nobody has subscribed.
                    if (OnGetFullLiveTreeViewReceivedEvent != null)
                        OnGetFullLiveTreeViewReceivedEvent();
                    break;
                // Only UpdateSiteObj sets this state.
                case GetViewState.GetSiteListOnly:
                    if (OnUpdateSiteObjEvent != null)
                        OnUpdateSiteObjEvent();
                    break;
            }
            // Reset, so a later unsolicited site list updates the cache without raising any event.
            m_getViewState = GetViewState.None;
        }

        /// <summary>
        /// This is step one of the full-tree chain, started by GetFullLiveTreeView.
        /// </summary>
        void m_ic_OnGroupVideoViewReceivedEvent(object sender, VideoViewNode[] videoViewNodes)
        {
            // Logged before the state check, so lists that are ignored are logged as well.
            AsyncLogWriter.logMessage(this, "m_ic_OnGroupVideoViewReceivedEvent");

            if (m_getViewState == GetViewState.GetGroupView)
            {
                // The cache changes only for a requested list. Group-view lists that arrive in any
                // other state are dropped, and the old list stays.
                m_groupVideoViewNodes = videoViewNodes;
                // Moves to GetSiteList before requesting customers, because the customer handler
                // ignores replies in any other state.
                m_getViewState = GetViewState.GetSiteList;
                AsyncLogWriter.logMessage(this, "Request customer info");
                // The delegate sends the reply to m_ic_OnCustomerReceivedEvent, the same handler
                // that the event subscription uses.
                m_ic.GetCustomer(m_customerRecvDel);
            }
        }

        /// <summary>
        /// Serializes the layout and overwrites the server file for an existing view id. A null
        /// layout does nothing.
        /// </summary>
        public void UpdateLastVideoView(string id, VideoViewXml.VideoView newVideoView)
        {
            if (newVideoView != null)
            {
                // A new serializer is made for each call, separate from the shared one used for
                // deserializing.
                VideoViewSerializationManager serializationManager = new VideoViewSerializationManager();
                string xmlFileString = serializationManager.Serialize(newVideoView);
                // The id is passed as given. There is no check that it exists in
                // m_groupVideoViewNodes, and the cached node list is not changed here.
                int result = m_ic.UpdateGVideoViewFile(xmlFileString, id, newVideoView.Style);
                // A negative return means failure; it is only logged, and no event is raised.
                if (result < 0)
                {
                    AsyncLogWriter.logError(this, "Cannot update group video view file");
                }
            }
        }

        /// <summary>
        /// The server assigns the new id here. What happens next depends on the last add request,
        /// so a second add sent before this reply overwrites m_addComponentState and
        /// m_newVideoView.
        /// </summary>
        void m_ic_OnGroupVideoViewInsertedEvent(object sender, string new_id)
        {
            // Any other state value, including the initial one, ignores the reply.
            switch (m_addComponentState)
            {
                case AddComponentState.ReqAddGroupVideoViewFolder:
                    // Inside this case the comparison passed to the handler is always false, so
                    // handlers receive false for a folder. Convert.ToInt32(new_id) has no try
                    // around it, so a non-numeric id throws back to whatever raised the event.
                    if (OnRefreshEvent != null)
                        OnRefreshEvent(Convert.ToInt32(new_id), (m_addComponentState == AddComponentState.ReqAddGroupVideoView));
                    break;
                case AddComponentState.ReqAddGroupVideoView:
                    // A new layout node exists on the server but has no content yet, so the
                    // pending layout is uploaded under the new id.
                    if (m_newVideoView != null)
                    {
                        VideoViewSerializationManager serializationManager = new VideoViewSerializationManager();
                        string xmlFileString = serializationManager.Serialize(m_newVideoView);
                        int result = m_ic.UpdateGVideoViewFile(xmlFileString, new_id, m_newVideoView.Style);
                        if (result < 0)
                        {
                            AsyncLogWriter.logError(this, "Cannot update group video view file");
                        }
                    }

                    // Here the comparison is always true, so handlers receive true for a new
                    // layout, even when the upload above failed and was only logged.
                    if (OnRefreshEvent != null)
                        OnRefreshEvent(Convert.ToInt32(new_id), (m_addComponentState == AddComponentState.ReqAddGroupVideoView));
                    break;
                // An auto-detected "last" view takes the same upload path but raises its own
                // event.
                case AddComponentState.ReqAddLastGroupVideoView:
                    if (m_newVideoView != null)
                    {
                        VideoViewSerializationManager serializationManager = new VideoViewSerializationManager();
                        string xmlFileString = serializationManager.Serialize(m_newVideoView);
                        int result = m_ic.UpdateGVideoViewFile(xmlFileString, new_id, m_newVideoView.Style);
                        if (result < 0)
                        {
                            AsyncLogWriter.logError(this, "Cannot update group video view file");
                        }
                    }

                    // Raised even when the upload above failed; the failure is only logged.
                    if (OnAddedLastGroupVideoViewEvent != null)
                        OnAddedLastGroupVideoViewEvent(Convert.ToInt32(new_id));
                    break;
            }
        }

        /// <summary>
        /// Handles a downloaded layout file only while a group view request is in progress. The
        /// state is cleared before use, so later files are ignored until another RequestVideoView.
        /// </summary>
        void m_ic_OnVideoViewXMLFileReceivedEvent(object sender, string filename, string ID)
        {
            try
            {
                // An empty name goes to the else branch below; the state is checked only for named
                // files.
                if (filename != "")
                {
                    if (m_getViewState == GetViewState.GetGroupView)
                    {
                        // Deserialize reads the layout from the downloaded file path given in
                        // filename.
                        VideoViewXml.VideoView view = m_videoViewSerializationManager.Deserialize(filename);
                        AsyncLogWriter.logMessage(this, view.Name);

                        m_getViewState = GetViewState.None;

                        // Spot layouts always open. Other layouts open only if their slot count is
                        // within the license limit; otherwise no event is raised at all.
                        if ((!view.IsSpot && VideoViewCollections.GetVideoView(view.Style).Count <= m_maxNumOfCamAllowedInLiveViewBasedOnLicense) || view.IsSpot)
                        {
                            // access[i] stays false unless panel i's camera is found, installed
                            // for this user, and active.
                            bool[] access = new bool[view.Count];

                            // Before the camera lists arrive, every access flag stays false, but
                            // the panels keep their site ids and the event below still fires.
                            if (m_cameraNameList != null)
                            {
                                // view.Count panels are read, so VideoPanels must hold at least
                                // that many entries.
                                for (int i = 0; i < view.Count; i++)
                                {
                                    for (int j = 0; j < m_cameraNameList.Length; j++)
                                    {
                                        // Panels with no site are left empty, and their access
                                        // stays false.
                                        if (!string.IsNullOrEmpty(view.VideoPanels[i].SiteID))
                                        {
                                            // The first camera list with a matching site id
                                            // decides the result; break stops the search for this
                                            // panel.
                                            if (Convert.ToInt32(m_cameraNameList[j].siteID) == Convert.ToInt32(view.VideoPanels[i].SiteID))
                                            {
                                                // CamIndex indexes the flag arrays directly. An
                                                // index past their length throws, the catch below
                                                // logs it, and no event is raised for this layout.
                                                if (m_cameraNameList[j].cameraIsAccessable[view.VideoPanels[i].CamIndex] && m_cameraNameList[j].cameraIsActive[view.VideoPanels[i].CamIndex])
                                                {
                                                    access[i] = true;

                                                    if (GetSiteObjectBySiteID(view.VideoPanels[i].SiteID) == null)
                                                    {
                                                        // The camera is accessible but its site is not in
                                                        // the cached site list, so the panel is cleared and
                                                        // access stays true.
                                                        view.VideoPanels[i].SiteID = "";
                                                    }
                                                }
                                                else
                                                {
                                                    // Inaccessible or inactive cameras are removed from
                                                    // the panel, so the viewer does not try to connect.
                                                    view.VideoPanels[i].SiteID = "";
                                                }
                                                // Stops at the first site match and moves to the
                                                // next panel.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // Handlers get the changed layout, the per-panel access flags, and the
                            // server id.
                            if (OnVideoViewChangedEvent != null)
                                OnVideoViewChangedEvent(view, access, ID);
                        }
                    }
                }
                else
                {
                    AsyncLogWriter.logError(this, "Video view with file name empty");
                    // An empty file name raises the event with nulls so the UI can leave its
                    // loading state.
                    if (OnVideoViewChangedEvent != null)
                        OnVideoViewChangedEvent(null, null, "");
                }
            }
            catch (Exception ex)
            {
                // If Deserialize throws, the state is still GetGroupView, so a later file is still
                // accepted. After a successful deserialize the state is already None, and an
                // exception in the access loop means no event at all.
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public VideoViewNode[] GetGroupVideoViewNodes()
        {
            // Returns the cached array itself, so changes made by callers change the cache, and it
            // is null before the first group-view reply.
            return m_groupVideoViewNodes;
        }

        /// <summary>
        /// Keeps nodes whose style enum value is at most the given style. This relies on the enum
        /// order following layout size; folders are included only if their style value also passes.
        /// </summary>
        public VideoViewNode[] GetGroupVideoViewNodesWithSpecifiedView(VideoViewStyles.Style style)
        {
            List<VideoViewNode> views = new List<VideoViewNode>();
            // number always equals views.Count, because both grow together.
            int number = 0;
            // GetLength(0) is the plain length of this one-dimensional array; a null cache throws
            // here.
            for (int i = 0; i < m_groupVideoViewNodes.GetLength(0); i++)
            {
                if (m_groupVideoViewNodes[i].videoViewStyle <= style)
                {
                    views.Add(m_groupVideoViewNodes[i]);
                    number++;
                }
            }
            VideoViewNode[] viewNodes = new VideoViewNode[number];
            views.CopyTo(viewNodes);
            return viewNodes;
        }

        /// <summary>
        /// The first character of the tag is the tree type. Tags that are not in this form fall
        /// back to GroupViews after logging.
        /// </summary>
        public RootViewListTreeViewType GetTreeViewNodeViewType(object tag)
        {
            try
            {
                // Only one digit is read, so the enum must stay below 10 values.
                return (RootViewListTreeViewType)Convert.ToInt32(Convert.ToString(tag).Substring(0, 1));
            }
            catch (Exception ex)
            {
                // A null tag becomes an empty string through Convert.ToString, Substring then
                // throws, and GroupViews is returned. A tag such as "12-3" is read as type 1.
                AsyncLogWriter.logCatch(this, ex);
                return RootViewListTreeViewType.GroupViews;
            }
        }

        /// <summary>
        /// This is the same single-digit scheme as the view tags, but for site-list tags.
        /// </summary>
        public RootSiteListTreeViewType GetTreeSiteNodeViewType(object tag)
        {
            try
            {
                // For a site tag "0-7-1" this reads 0. Only the first character counts, so a
                // two-digit type cannot be read back.
                return (RootSiteListTreeViewType)Convert.ToInt32(Convert.ToString(tag).Substring(0, 1));
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                // A null or empty tag ends here, because Convert.ToString gives an empty string
                // and Substring(0, 1) throws.
                return RootSiteListTreeViewType.SiteList;
            }
        }

        /// <summary>
        /// Get Video View ID if exist (Node with index=0 as root)
        /// </summary>
        public string GetVideoViewID2(object tag)
        {
            try
            {
                // This parser splits on '_', unlike the '-' tags built in this class. Tags without
                // '_' return the root id.
                string[] strTag = Convert.ToString(tag).Split(new char[] { '_' });
                // For "3_15" this returns "15". With more '_' fields, such as "a_b_c", only the
                // second field, "b", is returned.
                if (strTag.Length >= 2)
                {
                    return strTag[1];
                }
                else
                {
                    return Convert.ToString(SiteTreeViewManager.RootNodeIndex);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                return Convert.ToString(SiteTreeViewManager.RootNodeIndex);
            }
        }

        /// <summary>
        /// Returns the second '-' field of tags such as "0-15"; if there is no such field, it
        /// returns the root id "0".
        /// </summary>
        public string GetVideoViewID(object tag)
        {
            try
            {
                // For a camera tag "0-7-3-0" the split gives 0, 7, 3 and 0, and "7", the site id,
                // is returned. DoSiteDragDrop, GetTreeNodeBySiteID and CheckChildNodes rely on the
                // id being the second field in both layout and site tags.
                string[] strTag = Convert.ToString(tag).Split(new char[] { '-' });
                if (strTag.Length >= 2)
                {
                    return strTag[1];
                }
                else
                {
                    // A tag with no separator, such as the integer root tag from
                    // ClearAllViewNodes, maps to the root.
                    return Convert.ToString(RootNodeIndex);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                return Convert.ToString(RootNodeIndex);
            }
        }

        /// <summary>
        /// NODE VIEW SITE
        /// </summary>
        public bool GetSureRecIDAndSectionInCam(object tag, ref string id, ref int sectionID)
        {
            try
            {
                // This cast throws for non-string tags, which are logged and return false without
                // setting the out values.
                string tagString = (string)tag;
                // Only the cast can throw before this point; Split always gives at least one
                // field.
                string[] strTag = tagString.Split(new char[] { '-' });
                if (strTag.Length >= 4)
                {
                    // id is written before the fourth field is parsed. For an SD card tag
                    // "0-7-0-SDCard" the parse then throws, false is returned, and id is already
                    // "7".
                    id = strTag[1];
                    // For a camera tag "0-7-3-0" the section is the trailing 0, not the camera
                    // index 3.
                    sectionID = Convert.ToInt32(strTag[3]);
                    return true;
                }
                else
                {
                    // Tags with fewer than four fields, such as customer and site tags, reset both
                    // outputs.
                    id = "";
                    sectionID = 0;
                    return false;
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                // Reached on a non-string tag or a non-numeric fourth field. id may already be
                // set, and sectionID keeps whatever the caller passed in.
                return false;
            }
        }

        /// <summary>
        /// Returns the second field of a tag, or "0" when the tag has only one field.
        /// </summary>
        public string GetSiteID(object tag)
        {
            try
            {
                // These are the same fields GetVideoViewID reads: "0-7-0" gives "7", and a null
                // tag becomes "" and gives "0".
                string[] strTag = Convert.ToString(tag).Split(new char[] { '-' });
                if (strTag.Length >= 2)
                {
                    return strTag[1];
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            return Convert.ToString(RootNodeIndex);
        }

        /// <summary>
        /// Returns the third field as a camera index. For a camera tag such as "0-12-3-0" it
        /// returns 3. Short tags return 0, so they cannot be told apart from the first camera.
        /// </summary>
        public int GetCamIndex(object tag)
        {
            try
            {
                string[] strTag = Convert.ToString(tag).Split(new char[] { '-' });
                // For site tags built with the sureREC flag, the third field is that flag, not a
                // camera index.
                if (strTag.Length >= 3)
                {
                    // A non-numeric third field throws; the catch logs it, and 0 is returned.
                    return Convert.ToInt32(strTag[2]);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            return 0;
        }

        public void SetGroupID(string groupID)
        {
            // Writes the same field as the GroupID setter.
            m_groupID = groupID;
        }

        /// <summary>
        /// Starts the full live-tree chain. All replies are matched only through m_getViewState, so
        /// starting another request before it finishes breaks the chain.
        /// </summary>
        public void GetFullLiveTreeView()
        {
            AsyncLogWriter.logMessage(this, "GetFullLiveTreeView");
            // Set before the request, so the reply finds the state GetGroupView whenever it
            // arrives.
            m_getViewState = GetViewState.GetGroupView;
            // No callback is passed; the reply arrives only through the group-view event
            // subscribed in the constructor.
            m_ic.requestGroupTree();
        }

        /// <summary>
        /// Rebuilds only the folder hierarchy, leaving out layouts. Parents are handled in the
        /// order they first appear, over several passes, so a folder whose parent has not been
        /// placed yet is retried on a later pass.
        /// </summary>
        public void BuildTreeViewWithFolderNodesOnly(VideoViewNode[] videoViewNodes, TreeNode treeViewNode, RootViewListTreeViewType treeType)
        {
            TreeNode findNode;
            // The target is cleared first, so any earlier nodes under it, including layouts, are
            // removed.
            treeViewNode.Nodes.Clear();

            // Distinct parent ids in the order they are first seen in videoViewNodes. Every node's
            // parent is listed, including parents whose children are all layouts.
            List<int> parentIDs = new List<int>();
            for (int i = 0; i < videoViewNodes.Length; i++)
            {
                try
                {
                    // Nodes with a non-numeric parent id are skipped silently.
                    int parentID = Convert.ToInt32(videoViewNodes[i].parentID);
                    if (!parentIDs.Contains(parentID))
                    {
                        parentIDs.Add(parentID);
                    }
                }
                catch { }
            }
            // Parents whose children have already been attached. Later passes skip them, so
            // folders are not added twice.
            List<int> placedIDs = new List<int>();
            // One pass per distinct parent id. Each pass can place parents whose folder node was
            // made in an earlier pass, so nested folders resolve even when the chain is as deep as
            // the number of parents.
            for (int pass = 0; pass < parentIDs.Count; pass++)
            for (int i = 0; i < parentIDs.Count; i++)
            {
                if (placedIDs.Contains(parentIDs[i])) continue;
                // GetChildeNodes always returns a list, possibly empty, so this check always
                // passes.
                List<VideoViewNode> childNodes = GetChildeNodes(parentIDs[i].ToString(), videoViewNodes);
                if (childNodes != null)
                {
                    findNode = null;
                    // Only the top-level nodes and the subtrees below them are searched;
                    // treeViewNode itself is not compared.
                    for (int j = 0; j < treeViewNode.Nodes.Count; j++)
                    {
                        // Looks up the tree node of the parent folder among the nodes already
                        // built, searching depth-first.
                        if (Convert.ToInt32(GetVideoViewID(treeViewNode.Nodes[j].Tag)) == parentIDs[i])
                        {
                            findNode = treeViewNode.Nodes[j];
                            break;
                        }
                        else if (treeViewNode.Nodes[j].Nodes.Count > 0)
                        {
                            findNode = CheckChildNodes(parentIDs[i], treeViewNode.Nodes[j]);
                            if (findNode != null)
                            {
                                break;
                            }
                        }
                    }
                    // Parent 0 is the root and is placed with findNode still null. Any other
                    // parent waits for a later pass until its folder node exists.
                    if (findNode == null && parentIDs[i] != 0) continue;
                    placedIDs.Add(parentIDs[i]);
                    for (int j = 0; j < childNodes.Count; j++)
                    {
                        TreeNode node = new TreeNode(childNodes[j].name);
                        // The tag is "<tree type>-<id>", which GetVideoViewID reads back on later
                        // passes when this folder becomes a parent.
                        node.Tag = BuildViewNodeTag(childNodes[j].ID, treeType);

                        // Only folders become nodes; layouts under a folder are not added by this
                        // method.
                        if (childNodes[j].type == VideoViewNodeType.Folder)
                        {
                            node.ImageIndex = Convert.ToInt32(VideoViewCollections.GetNumOfViewStyles());
                            node.SelectedImageIndex = Convert.ToInt32(VideoViewCollections.GetNumOfViewStyles());

                            // Because of the continue above, findNode is null here only for parent
                            // 0, so every child that reaches this branch has parent 0.
                            if (findNode == null)
                            {
                                // A child is attached to the top level only if its parent is 0.
                                if (Convert.ToInt32(childNodes[j].parentID) == 0)
                                {
                                    treeViewNode.Nodes.Add(node);
                                }
                            }
                            else
                            {
                                findNode.Nodes.Add(node);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the folder and layout tree. It keeps looping over parent ids until every parent
        /// has been resolved, so children whose folder is created on a later pass still get
        /// attached.
        /// </summary>
        public void BuildTreeViewNodes(VideoViewNode[] videoViewNodes, TreeNode treeViewNode, RootViewListTreeViewType treeType)
        {
            TreeNode findNode;
            // The target is cleared first, so earlier nodes, including layouts hidden by the
            // license check on a previous build, are dropped.
            treeViewNode.Nodes.Clear();

            List<int> parentIDs = new List<int>();
            // Number of parent ids not yet resolved; the do-while below ends when it reaches 0.
            int count = 0;
            for (int i = 0; i < videoViewNodes.Length; i++)
            {
                try
                {
                    // Auto "last view" nodes (LastVideoView) are kept off the tree completely.
                    if (videoViewNodes[i].type != VideoViewNodeType.LastVideoView)
                    {
                        // Parent ids are collected only from nodes that are not LastVideoView, so
                        // a parent that has only such children is never listed.
                        int parentID = Convert.ToInt32(videoViewNodes[i].parentID);
                        if (!parentIDs.Contains(parentID))
                        {
                            parentIDs.Add(parentID);
                        }
                    }
                }
                catch { }
            }
            count = parentIDs.Count;

            // An empty or all-LastVideoView list makes count 0; the do-while still runs its body once
            // and then stops.
            Debug.Assert(parentIDs.Count > 0, "View tree operational error!");

            do
            {
                for (int i = 0; i < parentIDs.Count; i++)
                {
                    // The id is copied first, because the Remove below shifts later entries down.
                    int parentID = parentIDs[i];
                    // Stays true unless a child's parent folder is not built yet; in that case the
                    // parent id is kept for another pass.
                    bool needRemoveFolder = true;
                    // Returns children of every type, including LastVideoView nodes, which are
                    // handled separately further down.
                    List<VideoViewNode> childNodes = GetChildeNodes(parentID.ToString(), videoViewNodes);
                    if (childNodes != null)
                    {
                        findNode = null;
                        // The parent's folder is searched among the nodes already attached, first
                        // at the top level and then depth-first below each of them.
                        for (int j = 0; j < treeViewNode.Nodes.Count; j++)
                        {
                            if (Convert.ToInt32(GetVideoViewID(treeViewNode.Nodes[j].Tag)) == parentID)
                            {
                                findNode = treeViewNode.Nodes[j];
                                break;
                            }
                            else if (treeViewNode.Nodes[j].Nodes.Count > 0)
                            {
                                findNode = CheckChildNodes(parentID, treeViewNode.Nodes[j]);
                                if (findNode != null)
                                {
                                    break;
                                }
                            }
                        }
                        // Every child is re-added on each pass in which its parent is retried, so
                        // a folder that resolves late can end up with duplicate child nodes.
                        for (int j = 0; j < childNodes.Count; j++)
                        {
                            TreeNode node = new TreeNode(childNodes[j].name);
                            node.Tag = BuildViewNodeTag(childNodes[j].ID, treeType);
                            // True means the layout is left out of the tree because of the license
                            // limit.
                            bool bShowByMaximumCamInLicense = false;
                            if (childNodes[j].type == VideoViewNodeType.Folder)
                            {
                                // Folders use the image right after the last layout-style image.
                                node.ImageIndex = VideoViewCollections.GetNumOfViewStyles();
                                node.SelectedImageIndex = VideoViewCollections.GetNumOfViewStyles();
                            }
                            else if (childNodes[j].type != VideoViewNodeType.LastVideoView)
                            {
                                // The layout's image index equals its style enum value, so the
                                // image list must follow the enum order.
                                node.ImageIndex = (int)childNodes[j].videoViewStyle;
                                node.SelectedImageIndex = (int)childNodes[j].videoViewStyle;
                                // The tooltip shows the node name and the style's default name,
                                // both with translated labels.
                                node.ToolTipText = LangTranslator.Translate("Profile name:") + " " + childNodes[j].name +
                                    "\n" + LangTranslator.Translate("View style:") + " " +
                                    VideoViewCollections.GetDefaultVideoViewName(childNodes[j].videoViewStyle);

                                // The style template gives the slot count; for example a spot
                                // template with 10 slots counts as 9 cameras below.
                                VideoViewXml.VideoView currVideoView = VideoViewCollections.GetVideoView(childNodes[j].videoViewStyle);
                                // For spot layouts, one slot is not counted as a camera against
                                // the license.
                                int camCount = currVideoView.Count;
                                if (currVideoView.IsSpot)
                                    camCount--;

                                // Layouts above the licensed camera count are hidden, but their
                                // folder counts as resolved.
                                if (camCount > m_maxNumOfCamAllowedInLiveViewBasedOnLicense)
                                {
                                    bShowByMaximumCamInLicense = true;
                                }
                            }

                            // GetChildeNodes does not filter by type, so LastVideoView children
                            // reach this point and are never attached.
                            if (childNodes[j].type != VideoViewNodeType.LastVideoView)
                            {
                                if (findNode == null)
                                {
                                    if (Convert.ToInt32(childNodes[j].parentID) == 0)
                                    {
                                        // A layout hidden by the license still leaves
                                        // needRemoveFolder true, so its parent counts as resolved.
                                        if (!bShowByMaximumCamInLicense)
                                            treeViewNode.Nodes.Add(node);
                                    }
                                    else
                                    {
                                        // The parent folder is not in the tree yet; the id is kept
                                        // so the loop tries again after more folders exist.
                                        needRemoveFolder = false;
                                    }
                                }
                                else if (!bShowByMaximumCamInLicense)
                                    findNode.Nodes.Add(node);
                            }
                            else
                            {
                                // This also overrides a false that an earlier sibling set in the
                                // same pass, so the parent id is then removed.
                                needRemoveFolder = true;
                            }
                        }
                    }
                    if (needRemoveFolder)
                    {
                        // Removing from parentIDs during the for loop shifts later items down and
                        // skips the next one; the outer do-while picks it up on a later pass.
                        parentIDs.Remove(parentID);
                        // count follows the removals, so it reaches 0 only after every listed
                        // parent id has been removed.
                        count--;
                    }
                }
            } while (count > 0);
        }
        /// <summary>
        /// Ids are compared as integers; a node whose parentID does not parse is skipped.
        /// </summary>
        private List<VideoViewNode> GetChildeNodes(string parentID, VideoViewNode[] videoViews)
        {
            // A new list is built on each call, so the result is never null.
            List<VideoViewNode> childNodes = new List<VideoViewNode>();
            for (int i = 0; i < videoViews.Length; i++)
            {
                try
                {
                    if (Convert.ToInt32(videoViews[i].parentID) == Convert.ToInt32(parentID))
                    {
                        childNodes.Add(videoViews[i]);
                    }
                }
                catch { }
            }
            return childNodes;
        }

        /// <summary>
        /// Depth-first search of the nodes below parenetNode; it returns the first node whose tag
        /// id equals id, or null.
        /// </summary>
        private TreeNode CheckChildNodes(int id, TreeNode parenetNode)
        {
            TreeNode findNode = null;
            for (int i = 0; i < parenetNode.Nodes.Count; i++)
            {
                // id is already an int, so its conversion gives the same value. Each child's tag
                // is read with GetVideoViewID, so an untagged child counts as id 0.
                if (Convert.ToInt32(GetVideoViewID(parenetNode.Nodes[i].Tag)) == Convert.ToInt32(id))
                {
                    findNode = parenetNode.Nodes[i];
                    return findNode;
                }
                else if (parenetNode.Nodes[i].Nodes.Count > 0)
                {
                    // Recursion depth equals the depth of the subtree.
                    findNode = CheckChildNodes(id, parenetNode.Nodes[i]);
                    if (findNode != null)
                    {
                        return findNode;
                    }
                }
            }
            return findNode;
        }

        /// <summary>
        /// For example GroupViews with id "15" gives "0-15".
        /// </summary>
        private string BuildViewNodeTag(string videoViewNodeID, RootViewListTreeViewType treeType)
        {
            // The tree type is written as its integer value, so it must stay a single digit for
            // GetTreeViewNodeViewType to read it back.
            return Convert.ToString(Convert.ToInt32(treeType)) + TagSeparator + videoViewNodeID;
        }

        /// <summary>
        /// For example "0-7-0-SDCard". With four fields, IsSDCardPlayback and
        /// GetIsSureRECSiteOrGroup read the fourth field.
        /// </summary>
        private string BuildSiteNodeTag(string videoViewNodeID, RootSiteListTreeViewType treeType, bool isSureRECSiteOrGroup, string detailType)
        {
            string strSureRec = isSureRECSiteOrGroup ? "1" : "0";
            return Convert.ToString(Convert.ToInt32(treeType)) + TagSeparator + videoViewNodeID + TagSeparator + strSureRec + TagSeparator + detailType;
        }

        /// <summary>
        /// For example "0-7-1" for a sureREC recorder with id 7. GetIsSureRECSiteOrGroup reads the
        /// third field as the flag.
        /// </summary>
        private string BuildSiteNodeTag(string videoViewNodeID, RootSiteListTreeViewType treeType, bool isSureRECSiteOrGroup)
        {
            string strSureRec = isSureRECSiteOrGroup ? "1" : "0";
            return Convert.ToString(Convert.ToInt32(treeType)) + TagSeparator + videoViewNodeID + TagSeparator + strSureRec;
        }

        /// <summary>
        /// For example site 7, camera 3 gives "0-7-3-0". The trailing "0" makes four fields, the
        /// same count as the SD card tag.
        /// </summary>
        private string BuildSiteCamNodeTag(string videoViewNodeID, int camIndex, RootSiteListTreeViewType treeType)
        {
            return Convert.ToString(Convert.ToInt32(treeType)) + TagSeparator + videoViewNodeID + TagSeparator +
                camIndex + TagSeparator + "0";
        }

        /// <summary>
        /// Only group views can be requested. The file arrives through
        /// m_ic_OnVideoViewXMLFileReceivedEvent, which needs the GetGroupView state set here.
        /// </summary>
        public void RequestVideoView(RootViewListTreeViewType treeType, string videoViewID)
        {
            // Any tree type other than GroupViews does nothing and leaves the state as it was.
            switch (treeType)
            {
                case RootViewListTreeViewType.GroupViews:
                    m_getViewState = GetViewState.GetGroupView;
                    // The delegate sends the file to the same handler as the event subscription.
                    m_ic.RequestGVideoViewFile(videoViewID, gVideoViewRecvDel);
                    break;
            }
        }

        /// <summary>
        /// The MyViews branch sets the layout add state, not the folder state, so its insert reply
        /// takes the layout path with whatever m_newVideoView was left pending.
        /// </summary>
        public void MakeFolder(RootViewListTreeViewType treeType, string videoViewID, string folderName)
        {
            switch (treeType)
            {
                case RootViewListTreeViewType.GroupViews:
                    m_addComponentState = AddComponentState.ReqAddGroupVideoViewFolder;
                    // The return value is not checked here, unlike the layout adds.
                    m_ic.AddGroupTreeNode(folderName, VideoViewNodeType.Folder, videoViewID, m_groupID);
                    break;
                case RootViewListTreeViewType.MyViews:
                    m_addComponentState = AddComponentState.ReqAddGroupVideoView;
                    // The MyViews request goes through AddMyTreeNode with the same group id, but
                    // its reply follows the layout path in the insert handler.
                    m_ic.AddMyTreeNode(folderName, VideoViewNodeType.Folder, videoViewID, m_groupID);
                    break;
            }
        }

        /// <summary>
        /// Add last video view which is auto detected
        /// </summary>
        public void AddLastVideoView(RootViewListTreeViewType treeType, VideoViewXml.VideoView newVideoView)
        {
            switch (treeType)
            {
                case RootViewListTreeViewType.GroupViews:
                    // Stored before the request, so the insert handler finds it whenever the reply
                    // comes.
                    m_newVideoView = newVideoView;
                    m_addComponentState = AddComponentState.ReqAddLastGroupVideoView;
                    // The node is always created as a LastVideoView under parent id "1", whatever
                    // tree position the caller has.
                    int result = m_ic.AddGroupTreeNode(newVideoView.Name, VideoViewNodeType.LastVideoView, "1", m_groupID);
                    // On failure the pending layout and the add state stay set, so the next insert
                    // reply of any origin uploads this layout.
                    if (result < 0)
                    {
                        AsyncLogWriter.logError(this, "Cannot add video view of video view ID");
                    }
                    break;
            }
        }

        /// <summary>
        /// Creates the node now and uploads newVideoView once the server returns the new id; the
        /// layout is kept in m_newVideoView until then.
        /// </summary>
        public void AddVideoView(RootViewListTreeViewType treeType, string videoViewID, VideoViewXml.VideoView newVideoView)
        {
            switch (treeType)
            {
                case RootViewListTreeViewType.GroupViews:
                    m_newVideoView = newVideoView;
                    m_addComponentState = AddComponentState.ReqAddGroupVideoView;
                    // videoViewID becomes the parent id of the new node.
                    int result = m_ic.AddGroupTreeNode(newVideoView.Name, VideoViewNodeType.VideoView, videoViewID, m_groupID);
                    // On failure the pending layout and the layout add state stay set for the next
                    // insert reply.
                    if (result < 0)
                    {
                        AsyncLogWriter.logError(this, "Cannot add video view of video view ID");
                    }
                    break;
            }
        }

        /// <summary>
        /// The single root node is at index 0, which must equal GroupViews for this indexing to
        /// hold. Its tag is an int, which GetVideoViewID maps to the root id.
        /// </summary>
        public void ClearAllViewNodes(TreeNodeCollection treeNodeCollection)
        {
            treeNodeCollection.Clear();
            // The root text is not passed through LangTranslator, unlike the other labels.
            treeNodeCollection.Add("All connection profiles");
            treeNodeCollection[Convert.ToInt32(RootViewListTreeViewType.GroupViews)].Tag = Convert.ToInt32(RootViewListTreeViewType.GroupViews);
        }

        public bool IsRootNode(TreeNode treeNode)
        {
            // True for every top-level node, including customer and recorder nodes in the site
            // trees.
            if (treeNode.Parent == null)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Based on depth only: level 0 is a customer, level 1 a site, level 2 a camera. This holds
        /// only for the site trees built here.
        /// </summary>
        public bool IsCompanyNode(TreeNode treeNode)
        {
            // Recorder nodes are also at level 0 in the site trees, so they count as company nodes
            // here.
            if (treeNode.Level == 0)
            {
                return true;
            }
            return false;
        }

        public bool IsSiteNode(TreeNode treeNode)
        {
            // Level 1 holds both customer sites and recorder sites, so both count as site nodes.
            if (treeNode.Level == 1)
            {
                return true;
            }
            return false;
        }

        public bool IsCameraNode(TreeNode treeNode)
        {
            // Single-camera sites have no level-2 children in the full trees, so their camera is
            // reached only through the site node.
            if (treeNode.Level == 2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only for a VideoView layout node. An unknown id, or a tree type other than GroupViews,
        /// gives false.
        /// </summary>
        public bool IsVideoViewNode(RootViewListTreeViewType viewType, string videoViewID)
        {
            switch (viewType)
            {
                case RootViewListTreeViewType.GroupViews:
                    // Throws if the group views have not been received yet.
                    for (int i = 0; i < m_groupVideoViewNodes.Length; i++)
                    {
                        // Stops at the first node with this id; any later node with the same id is
                        // not checked.
                        if (Convert.ToInt32(m_groupVideoViewNodes[i].ID) == Convert.ToInt32(videoViewID))
                        {
                            if (m_groupVideoViewNodes[i].type == VideoViewNodeType.VideoView)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// True only for an auto "last view" node, stored with type LastVideoView.
        /// </summary>
        public bool IsLastVideoViewNode(RootViewListTreeViewType viewType, string videoViewID)
        {
            switch (viewType)
            {
                case RootViewListTreeViewType.GroupViews:
                    for (int i = 0; i < m_groupVideoViewNodes.Length; i++)
                    {
                        // Like IsVideoViewNode, this throws before the group views arrive and on
                        // non-numeric ids.
                        if (Convert.ToInt32(m_groupVideoViewNodes[i].ID) == Convert.ToInt32(videoViewID))
                        {
                            if (m_groupVideoViewNodes[i].type == VideoViewNodeType.LastVideoView)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Return parent ID of the video view node with the given ID
        /// </summary>
        public string GetParentVideoViewGroupID(RootViewListTreeViewType viewType, string videoViewID)
        {
            switch (viewType)
            {
                case RootViewListTreeViewType.GroupViews:
                    for (int i = 0; i < m_groupVideoViewNodes.Length; i++)
                    {
                        if (Convert.ToInt32(m_groupVideoViewNodes[i].ID) == Convert.ToInt32(videoViewID))
                        {
                            // Returns the parentID text as stored; an unknown id returns "".
                            return m_groupVideoViewNodes[i].parentID;
                        }
                    }
                    break;
            }
            return "";
        }

        /// <summary>
        /// Update video view or group parent ID, example down to folder.
        /// </summary>
        public void UpdateVideoViewOrGroupParent(RootViewListTreeViewType viewType, string srcID, string newParentID)
        {
            switch (viewType)
            {
                case RootViewListTreeViewType.GroupViews:
                    for (int i = 0; i < m_groupVideoViewNodes.Length; i++)
                    {
                        if (Convert.ToInt32(m_groupVideoViewNodes[i].ID) == Convert.ToInt32(srcID))
                        {
                            // Name, type and group id are sent unchanged, and only the parent
                            // changes. m_groupVideoViewNodes is not updated here, so lookups see
                            // the old parent until a group-view list is accepted again.
                            m_ic.UpdateGroupTreeNode(srcID, m_groupVideoViewNodes[i].name, m_groupVideoViewNodes[i].type, newParentID, m_groupVideoViewNodes[i].groupID);
                            break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// A node with type Folder is a folder.
        /// </summary>
        public bool IsVideoViewGroupNode(RootViewListTreeViewType viewType, string videoViewID)
        {
            switch (viewType)
            {
                case RootViewListTreeViewType.GroupViews:
                    for (int i = 0; i < m_groupVideoViewNodes.Length; i++)
                    {
                        if (Convert.ToInt32(m_groupVideoViewNodes[i].ID) == Convert.ToInt32(videoViewID))
                        {
                            if (m_groupVideoViewNodes[i].type == VideoViewNodeType.Folder)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    break;
            }
            return false;
        }
        #endregion
        #endregion

        #region receive LIVE SITE LIST from server
        /// <summary>
        /// This is the single-camera variant: only sites whose camera list has exactly one
        /// installed camera are listed, and sureREC sites are skipped.
        /// </summary>
        public void BuildNXSiteListNodes(TreeNode treeNode)
        {
            treeNode.Nodes.Clear();
            // Needs the full chain to have finished; m_customerDetail, m_siteObj and
            // m_cameraNameList must all be set.
            for (int i = 0; i < m_customerDetail.Length; i++)
            {
                TreeNode node = new TreeNode();
                node.Text = m_customerDetail[i].companyName;
                // Customer nodes get the three-field tag with flag 0, so GetIsSureRECSiteOrGroup
                // returns false for them.
                node.Tag = BuildSiteNodeTag(m_customerDetail[i].customerID, RootSiteListTreeViewType.SiteList, false);
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                treeNode.Nodes.Add(node);
                for (int j = 0; j < m_siteObj.Length; j++)
                {
                    if (m_siteObj[j].siteType != SiteType.sureREC)
                    {
                        // Customer ids are matched as strings here, exactly as stored.
                        if (m_customerDetail[i].customerID == m_siteObj[j].CustomerID)
                        {
                            for (int k = 0; k < m_cameraNameList.Length; k++)
                            {
                                // Site ids are matched as integers. A non-numeric id in either
                                // list throws, since no try surrounds the builders.
                                if (Convert.ToInt32(m_cameraNameList[k].siteID) == Convert.ToInt32(m_siteObj[j].SiteID))
                                {
                                    // Sites without a camera list, or with a count other than 1,
                                    // are left out, but the customer node is added regardless, so
                                    // it may stay empty.
                                    if (m_cameraNameList[k].installedCam == 1)
                                    {
                                        TreeNode siteNode = new TreeNode();
                                        siteNode.Text = m_siteObj[j].Name;
                                        siteNode.Tag = BuildSiteNodeTag(m_siteObj[j].SiteID, RootSiteListTreeViewType.SiteList, false);

                                        // One shared builder is reused for each tooltip, so it is
                                        // cleared first and its text copied out before the next
                                        // node.
                                        m_nodeTipBuilder.Length = 0;
                                        m_nodeTipBuilder.Append(SiteName + ' ');
                                        m_nodeTipBuilder.Append(m_siteObj[j].Name);
                                        m_nodeTipBuilder.Append('\n');
                                        m_nodeTipBuilder.Append(IP + ' ');
                                        m_nodeTipBuilder.Append(m_siteObj[j].Phone);
                                        m_nodeTipBuilder.Append('\n');
                                        m_nodeTipBuilder.Append(IP2 + ' ');
                                        m_nodeTipBuilder.Append(m_siteObj[j].Phone2);
                                        m_nodeTipBuilder.Append('\n');
                                        m_nodeTipBuilder.Append(SerialNum + ' ');
                                        m_nodeTipBuilder.Append(m_siteObj[j].Serial_Num);
                                        m_nodeTipBuilder.Append('\n');
                                        m_nodeTipBuilder.Append(Model + ' ');
                                        m_nodeTipBuilder.Append(m_siteObj[j].Model);

                                        siteNode.ToolTipText = m_nodeTipBuilder.ToString();
                                        node.Nodes.Add(siteNode);
                                    }
                                    // Only the first camera list with this site id is checked.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists customer sites of type GarraRex with exactly one camera, and then recorders
        /// that support live streaming together with their sureREC sites.
        /// </summary>
        public void BuildNXSiteOnlyListNodes(TreeView treeView)
        {
            treeView.Nodes.Clear();
            for (int i = 0; i < m_customerDetail.Length; i++)
            {
                TreeNode node = new TreeNode();
                node.Text = m_customerDetail[i].companyName;
                node.Tag = BuildSiteNodeTag(m_customerDetail[i].customerID, RootSiteListTreeViewType.SiteList, false);
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                treeView.Nodes.Add(node);
                for (int j = 0; j < m_siteObj.Length; j++)
                {
                    if (m_siteObj[j].siteType != SiteType.sureREC)
                    {
                        // Computed for every non-sureREC site before the customer match.
                        // GetSelectionCamImage(1, ...) gives 7 for Onvif and SitePana sites and 1
                        // otherwise.
                        int imageIndex = GetSelectionCamImage(1, m_siteObj[j].siteType);
                        if (m_customerDetail[i].customerID == m_siteObj[j].CustomerID)
                        {
                            TreeNode siteNode = new TreeNode();
                            siteNode.Text = m_siteObj[j].Name;
                            siteNode.Tag = BuildSiteNodeTag(m_siteObj[j].SiteID, RootSiteListTreeViewType.SiteList, false);

                            m_nodeTipBuilder.Length = 0;
                            m_nodeTipBuilder.Append(SiteName + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Name);
                            m_nodeTipBuilder.Append('\n');
                            // P2P sites show their P2P code instead of the two addresses.
                            if (m_siteObj[j].ConnectionType == SiteObj.ConnectionTypes.AutoNAT ||
                                m_siteObj[j].ConnectionType == SiteObj.ConnectionTypes.AutoNAT2)
                            {
                                m_nodeTipBuilder.Append(AutoNat + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].AutoNATCode);
                                m_nodeTipBuilder.Append('\n');
                            }
                            else
                            {
                                m_nodeTipBuilder.Append(IP + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].Phone);
                                m_nodeTipBuilder.Append('\n');
                                m_nodeTipBuilder.Append(IP2 + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].Phone2);
                                m_nodeTipBuilder.Append('\n');
                            }
                            m_nodeTipBuilder.Append(SerialNum + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Serial_Num);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Model + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Model);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Address + ' ');
                            // The address block starts on a new line and uses \r\n between its
                            // three lines, while the other tooltip lines use \n.
                            m_nodeTipBuilder.Append("\r\n" +
                                m_siteObj[j].Address1 + "\r\n" +
                                m_siteObj[j].Address2 + "\r\n" +
                                m_siteObj[j].Address3);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Remark + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].remarks);

                            siteNode.ToolTipText = m_nodeTipBuilder.ToString();
                            // The loop does not stop at the first match; a duplicate camera list
                            // for the same site would add the same node twice and throw.
                            for (int k = 0; k < m_cameraNameList.Length; k++)
                            {
                                if (Convert.ToInt32(m_cameraNameList[k].siteID) == Convert.ToInt32(m_siteObj[j].SiteID))
                                {
                                    // Only SiteType.GarraRex sites pass, so imageIndex is always 1
                                    // here.
                                    if (m_cameraNameList[k].installedCam == 1 && m_siteObj[j].siteType == SiteType.GarraRex)
                                    {
                                        siteNode.ImageIndex = imageIndex;
                                        siteNode.SelectedImageIndex = imageIndex;
                                        node.Nodes.Add(siteNode);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // In these trees, recorders are top-level nodes beside the customers; a sureREC site's
            // CustomerID holds its recorder id.
            if (m_nxrList != null)
            {
                for (int k = 0; k < m_nxrList.Length; k++)
                {
                    // Recorders without live streaming get no node, and their sites are left out
                    // as well.
                    if (m_nxrList[k].isSupportLiveStream)
                    {
                        TreeNode nxrNode = new TreeNode();
                        nxrNode.Text = m_nxrList[k].name;
                        // Recorder nodes use the three-field tag with flag 1, which
                        // GetIsSureRECSiteOrGroup and GetDraggedSiteNode read as a recorder group.
                        nxrNode.Tag = BuildSiteNodeTag(m_nxrList[k].ID, RootSiteListTreeViewType.SiteList, true);
                        // Image 13 is the recorder icon in the tree's image list.
                        nxrNode.ImageIndex = 13;
                        nxrNode.SelectedImageIndex = 13;
                        nxrNode.ToolTipText = LangTranslator.Translate("sureREC name:") + " " + m_nxrList[k].name +
                            "\n" + LangTranslator.Translate("IP:") + " " + m_nxrList[k].IP +
                            "\n" + LangTranslator.Translate("Max cameras:") + " " + m_nxrList[k].maxCamera;
                        treeView.Nodes.Add(nxrNode);

                        for (int j = 0; j < m_siteObj.Length; j++)
                        {
                            if (m_siteObj[j].siteType == SiteType.sureREC)
                            {
                                // A sureREC site belongs to the recorder whose id equals the
                                // site's CustomerID, compared as integers.
                                if (Convert.ToInt32(m_nxrList[k].ID) == Convert.ToInt32(m_siteObj[j].CustomerID))
                                {
                                    int imageIndex = GetSelectionCamImage(1, m_siteObj[j].siteType);
                                    TreeNode siteNode = new TreeNode();
                                    siteNode.Text = m_siteObj[j].Name;
                                    siteNode.Tag = BuildSiteNodeTag(m_siteObj[j].SiteID, RootSiteListTreeViewType.SiteList, true);
                                    // Recorder sites get a two-line tooltip without addresses.
                                    siteNode.ToolTipText = SiteName + " " + m_siteObj[j].Name +
                                        "\n" + SerialNum + " " + m_siteObj[j].Serial_Num;
                                    siteNode.ImageIndex = imageIndex;
                                    siteNode.SelectedImageIndex = imageIndex;
                                    nxrNode.Nodes.Add(siteNode);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the TreeNode version of the single-camera site list, without the recorder
        /// section, and with site image 1 fixed.
        /// </summary>
        public void BuildNXSiteOnlyListNodes(TreeNode treeNode)
        {
            // Only treeNode's children are cleared; the node itself is kept.
            treeNode.Nodes.Clear();
            for (int i = 0; i < m_customerDetail.Length; i++)
            {
                TreeNode node = new TreeNode();
                node.Text = m_customerDetail[i].companyName;
                node.Tag = BuildSiteNodeTag(m_customerDetail[i].customerID, RootSiteListTreeViewType.SiteList, false);
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                treeNode.Nodes.Add(node);
                for (int j = 0; j < m_siteObj.Length; j++)
                {
                    if (m_siteObj[j].siteType != SiteType.sureREC)
                    {
                        if (m_customerDetail[i].customerID == m_siteObj[j].CustomerID)
                        {
                            TreeNode siteNode = new TreeNode();
                            siteNode.Text = m_siteObj[j].Name;
                            siteNode.Tag = BuildSiteNodeTag(m_siteObj[j].SiteID, RootSiteListTreeViewType.SiteList, false);

                            m_nodeTipBuilder.Length = 0;
                            m_nodeTipBuilder.Append(SiteName + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Name);
                            m_nodeTipBuilder.Append('\n');
                            if (m_siteObj[j].ConnectionType == SiteObj.ConnectionTypes.AutoNAT ||
                                m_siteObj[j].ConnectionType == SiteObj.ConnectionTypes.AutoNAT2)
                            {
                                m_nodeTipBuilder.Append(AutoNat + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].AutoNATCode);
                                m_nodeTipBuilder.Append('\n');
                            }
                            else
                            {
                                m_nodeTipBuilder.Append(IP + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].Phone);
                                m_nodeTipBuilder.Append('\n');
                                m_nodeTipBuilder.Append(IP2 + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].Phone2);
                                m_nodeTipBuilder.Append('\n');
                            }
                            m_nodeTipBuilder.Append(SerialNum + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Serial_Num);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Model + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Model);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Address + ' ');
                            m_nodeTipBuilder.Append("\r\n" +
                                m_siteObj[j].Address1 + "\r\n" +
                                m_siteObj[j].Address2 + "\r\n" +
                                m_siteObj[j].Address3);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Remark + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].remarks);

                            siteNode.ToolTipText = m_nodeTipBuilder.ToString();
                            // As in the TreeView version, this loop does not stop at the first
                            // matching camera list.
                            for (int k = 0; k < m_cameraNameList.Length; k++)
                            {
                                if (Convert.ToInt32(m_cameraNameList[k].siteID) == Convert.ToInt32(m_siteObj[j].SiteID))
                                {
                                    if (m_cameraNameList[k].installedCam == 1 && m_siteObj[j].siteType == SiteType.GarraRex)
                                    {
                                        // The image is fixed at 1; only SiteType.GarraRex sites
                                        // are added here, which GetSelectionCamImage would also
                                        // map to 1.
                                        siteNode.ImageIndex = 1;
                                        siteNode.SelectedImageIndex = 1;
                                        node.Nodes.Add(siteNode);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists every site regardless of cameras; cameras are not added as child nodes.
        /// </summary>
        public void BuildSiteListNodesWithNoCam(TreeView treeView)
        {
            treeView.Nodes.Clear();
            for (int i = 0; i < m_customerDetail.Length; i++)
            {
                TreeNode node = new TreeNode();
                node.Text = m_customerDetail[i].companyName;
                node.Tag = BuildSiteNodeTag(m_customerDetail[i].customerID, RootSiteListTreeViewType.SiteList, false);
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                treeView.Nodes.Add(node);
                for (int j = 0; j < m_siteObj.Length; j++)
                {
                    if (m_siteObj[j].siteType != SiteType.sureREC)
                    {
                        if (m_customerDetail[i].customerID == m_siteObj[j].CustomerID)
                        {
                            // 1 for most site types, and 7 for Onvif and SitePana sites.
                            int imageIndex = GetSelectionCamImage(1, m_siteObj[j].siteType);
                            TreeNode siteNode = new TreeNode();
                            siteNode.Text = m_siteObj[j].Name;
                            siteNode.Tag = BuildSiteNodeTag(m_siteObj[j].SiteID, RootSiteListTreeViewType.SiteList, false);

                            m_nodeTipBuilder.Length = 0;
                            m_nodeTipBuilder.Append(SiteName + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Name);
                            m_nodeTipBuilder.Append('\n');
                            if (m_siteObj[j].ConnectionType == SiteObj.ConnectionTypes.AutoNAT ||
                                m_siteObj[j].ConnectionType == SiteObj.ConnectionTypes.AutoNAT2)
                            {
                                m_nodeTipBuilder.Append(AutoNat + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].AutoNATCode);
                                m_nodeTipBuilder.Append('\n');
                            }
                            else
                            {
                                m_nodeTipBuilder.Append(IP + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].Phone);
                                m_nodeTipBuilder.Append('\n');
                                m_nodeTipBuilder.Append(IP2 + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].Phone2);
                                m_nodeTipBuilder.Append('\n');
                            }
                            m_nodeTipBuilder.Append(SerialNum + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Serial_Num);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Model + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Model);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Address + ' ');
                            m_nodeTipBuilder.Append("\r\n" +
                                m_siteObj[j].Address1 + "\r\n" +
                                m_siteObj[j].Address2 + "\r\n" +
                                m_siteObj[j].Address3);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Remark + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].remarks);

                            siteNode.ToolTipText = m_nodeTipBuilder.ToString();
                            siteNode.ImageIndex = imageIndex;
                            siteNode.SelectedImageIndex = imageIndex;
                            // Every non-sureREC site of the customer is added, whatever its camera
                            // count.
                            node.Nodes.Add(siteNode);
                        }
                    }
                }
            }
            // Recorders are appended after all the customers, so the customer nodes keep indexes 0
            // to Count-1.
            if (m_nxrList != null)
            {
                for (int k = 0; k < m_nxrList.Length; k++)
                {
                    if (m_nxrList[k].isSupportLiveStream)
                    {
                        TreeNode nxrNode = new TreeNode();
                        nxrNode.Text = m_nxrList[k].name;
                        nxrNode.Tag = BuildSiteNodeTag(m_nxrList[k].ID, RootSiteListTreeViewType.SiteList, true);
                        nxrNode.ImageIndex = 13;
                        nxrNode.SelectedImageIndex = 13;
                        nxrNode.ToolTipText = LangTranslator.Translate("sureREC name:") + " " + m_nxrList[k].name +
                            "\n" + LangTranslator.Translate("IP:") + " " + m_nxrList[k].IP +
                            "\n" + LangTranslator.Translate("Max cameras:") + " " + m_nxrList[k].maxCamera;
                        treeView.Nodes.Add(nxrNode);

                        for (int j = 0; j < m_siteObj.Length; j++)
                        {
                            if (m_siteObj[j].siteType == SiteType.sureREC)
                            {
                                if (Convert.ToInt32(m_nxrList[k].ID) == Convert.ToInt32(m_siteObj[j].CustomerID))
                                {
                                    int imageIndex = GetSelectionCamImage(1, m_siteObj[j].siteType);
                                    TreeNode siteNode = new TreeNode();
                                    siteNode.Text = m_siteObj[j].Name;
                                    siteNode.Tag = BuildSiteNodeTag(m_siteObj[j].SiteID, RootSiteListTreeViewType.SiteList, true);
                                    siteNode.ToolTipText = SiteName + " " + m_siteObj[j].Name +
                                        "\n" + SerialNum + " " + m_siteObj[j].Serial_Num;
                                    siteNode.ImageIndex = imageIndex;
                                    siteNode.SelectedImageIndex = imageIndex;
                                    nxrNode.Nodes.Add(siteNode);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the TreeNode version of BuildSiteListNodesWithNoCam.
        /// </summary>
        public void BuildSiteListNodesWithNoCam(TreeNode treeNode)
        {
            treeNode.Nodes.Clear();
            for (int i = 0; i < m_customerDetail.Length; i++)
            {
                TreeNode node = new TreeNode();
                node.Text = m_customerDetail[i].companyName;
                node.Tag = BuildSiteNodeTag(m_customerDetail[i].customerID, RootSiteListTreeViewType.SiteList, false);
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                treeNode.Nodes.Add(node);
                for (int j = 0; j < m_siteObj.Length; j++)
                {
                    if (m_siteObj[j].siteType != SiteType.sureREC)
                    {
                        if (m_customerDetail[i].customerID == m_siteObj[j].CustomerID)
                        {
                            // As in the TreeView version, 7 for Onvif and SitePana sites and 1
                            // otherwise.
                            int imageIndex = GetSelectionCamImage(1, m_siteObj[j].siteType);
                            TreeNode siteNode = new TreeNode();
                            siteNode.Text = m_siteObj[j].Name;
                            siteNode.Tag = BuildSiteNodeTag(m_siteObj[j].SiteID, RootSiteListTreeViewType.SiteList, false);

                            m_nodeTipBuilder.Length = 0;
                            m_nodeTipBuilder.Append(SiteName + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Name);
                            m_nodeTipBuilder.Append('\n');
                            if (m_siteObj[j].ConnectionType == SiteObj.ConnectionTypes.AutoNAT ||
                                m_siteObj[j].ConnectionType == SiteObj.ConnectionTypes.AutoNAT2)
                            {
                                m_nodeTipBuilder.Append(AutoNat + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].AutoNATCode);
                                m_nodeTipBuilder.Append('\n');
                            }
                            else
                            {
                                m_nodeTipBuilder.Append(IP + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].Phone);
                                m_nodeTipBuilder.Append('\n');
                                m_nodeTipBuilder.Append(IP2 + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].Phone2);
                                m_nodeTipBuilder.Append('\n');
                            }
                            m_nodeTipBuilder.Append(SerialNum + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Serial_Num);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Model + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Model);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Address + ' ');
                            m_nodeTipBuilder.Append("\r\n" +
                                m_siteObj[j].Address1 + "\r\n" +
                                m_siteObj[j].Address2 + "\r\n" +
                                m_siteObj[j].Address3);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Remark + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].remarks);

                            siteNode.ToolTipText = m_nodeTipBuilder.ToString();
                            siteNode.ImageIndex = imageIndex;
                            siteNode.SelectedImageIndex = imageIndex;
                            node.Nodes.Add(siteNode);
                        }
                    }
                }
            }
            // Recorder nodes are appended under treeNode after the customers.
            if (m_nxrList != null)
            {
                for (int k = 0; k < m_nxrList.Length; k++)
                {
                    if (m_nxrList[k].isSupportLiveStream)
                    {
                        TreeNode nxrNode = new TreeNode();
                        nxrNode.Text = m_nxrList[k].name;
                        nxrNode.Tag = BuildSiteNodeTag(m_nxrList[k].ID, RootSiteListTreeViewType.SiteList, true);
                        nxrNode.ImageIndex = 13;
                        nxrNode.SelectedImageIndex = 13;
                        nxrNode.ToolTipText = LangTranslator.Translate("sureREC name:") + " " + m_nxrList[k].name +
                            "\n" + LangTranslator.Translate("IP:") + " " + m_nxrList[k].IP +
                            "\n" + LangTranslator.Translate("Max cameras:") + " " + m_nxrList[k].maxCamera;
                        treeNode.Nodes.Add(nxrNode);

                        for (int j = 0; j < m_siteObj.Length; j++)
                        {
                            if (m_siteObj[j].siteType == SiteType.sureREC)
                            {
                                if (Convert.ToInt32(m_nxrList[k].ID) == Convert.ToInt32(m_siteObj[j].CustomerID))
                                {
                                    int imageIndex = GetSelectionCamImage(1, m_siteObj[j].siteType);
                                    TreeNode siteNode = new TreeNode();
                                    siteNode.Text = m_siteObj[j].Name;
                                    siteNode.Tag = BuildSiteNodeTag(m_siteObj[j].SiteID, RootSiteListTreeViewType.SiteList, true);
                                    siteNode.ToolTipText = SiteName + " " + m_siteObj[j].Name +
                                        "\n" + SerialNum + " " + m_siteObj[j].Serial_Num;
                                    siteNode.ImageIndex = imageIndex;
                                    siteNode.SelectedImageIndex = imageIndex;
                                    nxrNode.Nodes.Add(siteNode);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first, it returns the deepest first folder (type 0) it finds. Nodes with a null
        /// tag are skipped.
        /// </summary>
        public bool GetFirstFolderInTreeView(TreeNode treeNode, out TreeNode outTreeNode)
        {
            for (int i = 0; i < treeNode.Nodes.Count; i++)
            {
                if (treeNode.Nodes[i].Nodes.Count > 0)
                {
                    // Children are searched before the node itself, so a folder nested inside
                    // another folder is returned ahead of its parent.
                    if (GetFirstFolderInTreeView(treeNode.Nodes[i], out outTreeNode))
                    {
                        return true;
                    }
                }
                // Untagged nodes are skipped. GetGroupVideoViewType reads the tag as a layout tag
                // and looks the id up in m_groupVideoViewNodes, which must already be loaded.
                if (treeNode.Nodes[i].Tag != null)
                {
                    // -1 from an unknown id does not match 0, so such nodes are skipped.
                    if (GetGroupVideoViewType(treeNode.Nodes[i].Tag) == 0)
                    {
                        outTreeNode = treeNode.Nodes[i];
                        return true;
                    }
                }
            }
            // An out parameter must be assigned on every path, so it is set to null before
            // returning false.
            outTreeNode = null;
            return false;
        }

        /// <summary>
        /// Lists cameras 0..installedCam-1 for one site as top-level nodes tagged with their
        /// integer index. installedCam is used as a count here, not as the installed flags.
        /// </summary>
        public void BuildCamSelectionNodes(string siteID, TreeView treeView)
        {
            // An empty id returns before the clear, so the view keeps its current nodes.
            if (siteID == "") return;
            treeView.Nodes.Clear();
            // The outer loop skips every site but the requested one, whose details the tooltip
            // shows.
            SiteObj site = GetSiteObjectBySiteID(siteID);
            for (int i = 0; i < m_siteObj.Length; i++)
            {
                // Compared by reference with the object found above. For an unknown site the
                // lookup gives null, no entry matches, and the view stays empty.
                if (m_siteObj[i] != site) continue;
                for (int j = 0; j < m_cameraNameList.Length; j++)
                {
                    if (Convert.ToInt32(m_cameraNameList[j].siteID) == Convert.ToInt32(siteID))
                    {
                        for (int k = 0; k < m_cameraNameList[j].installedCam; k++)
                        {
                            // cameraNameList must hold at least installedCam names.
                            string camName = m_cameraNameList[j].cameraNameList[k];
                            TreeNode camNode = null;
                            // An unnamed camera at index 0 is shown as the translated "Cam" text
                            // followed by 1.
                            if (camName == "")
                            {
                                camNode = new TreeNode(LangTranslator.Translate("Cam") + Convert.ToString(k + 1));
                            }
                            else
                            {
                                camNode = new TreeNode(camName);
                            }
                            // The tag is the plain camera index, not a '-' string, so the tag
                            // parsers read it as a single field.
                            camNode.Tag = k;
                            m_nodeTipBuilder.Length = 0;
                            m_nodeTipBuilder.Append(SiteName + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[i].Name);
                            m_nodeTipBuilder.Append(" - ");
                            m_nodeTipBuilder.Append(camNode.Text);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(IP + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[i].Phone);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(IP2 + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[i].Phone2);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(SerialNum + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[i].Serial_Num);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Model + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[i].Model);
                            camNode.ToolTipText = m_nodeTipBuilder.ToString();
                            camNode.ImageIndex = 0;
                            camNode.SelectedImageIndex = 0;
                            treeView.Nodes.Add(camNode);
                        }
                        // Returns after the first camera list with this site id.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Lists only installed, accessible and active cameras. Each node gets the site tag, not a
        /// camera tag, and the tooltip shows the requested site.
        /// </summary>
        public void BuildCamSelectionNodes(string siteID, TreeNode treeNode)
        {
            if (siteID == "") return;
            treeNode.Nodes.Clear();
            SiteObj site = GetSiteObjectBySiteID(siteID);
            for (int i = 0; i < m_siteObj.Length; i++)
            {
                if (m_siteObj[i] != site) continue;
                for (int j = 0; j < m_cameraNameList.Length; j++)
                {
                    if (Convert.ToInt32(m_cameraNameList[j].siteID) == Convert.ToInt32(siteID))
                    {
                        // Walks every flag, so an installed camera beyond installedCam is still
                        // listed.
                        for (int k = 0; k < m_cameraNameList[j].cameraIsInstalled.Length; k++)
                        {
                            if (m_cameraNameList[j].cameraIsInstalled[k])
                            {
                                string camName = m_cameraNameList[j].cameraNameList[k];
                                if (m_cameraNameList[j].cameraIsInstalled[k])
                                {
                                    TreeNode camNode = null;
                                    if (camName == "")
                                    {
                                        camNode = new TreeNode(LangTranslator.Translate("Cam") + Convert.ToString(k + 1));
                                    }
                                    else
                                    {
                                        camNode = new TreeNode(camName);
                                    }
                                    // Cameras are added in index order with the same filter that
                                    // GetActualCameraIndex counts, so a node's position maps back
                                    // to its camera index through that method.
                                    camNode.Tag = BuildSiteNodeTag(siteID, RootSiteListTreeViewType.SiteList, false);
                                    m_nodeTipBuilder.Length = 0;
                                    m_nodeTipBuilder.Append(SiteName + ' ');
                                    m_nodeTipBuilder.Append(m_siteObj[i].Name);
                                    m_nodeTipBuilder.Append(" - ");
                                    m_nodeTipBuilder.Append(camNode.Text);
                                    m_nodeTipBuilder.Append('\n');
                                    m_nodeTipBuilder.Append(IP + ' ');
                                    m_nodeTipBuilder.Append(m_siteObj[i].Phone);
                                    m_nodeTipBuilder.Append('\n');
                                    m_nodeTipBuilder.Append(IP2 + ' ');
                                    m_nodeTipBuilder.Append(m_siteObj[i].Phone2);
                                    m_nodeTipBuilder.Append('\n');
                                    m_nodeTipBuilder.Append(SerialNum + ' ');
                                    m_nodeTipBuilder.Append(m_siteObj[i].Serial_Num);
                                    m_nodeTipBuilder.Append('\n');
                                    m_nodeTipBuilder.Append(Model + ' ');
                                    m_nodeTipBuilder.Append(m_siteObj[i].Model);
                                    camNode.ToolTipText = m_nodeTipBuilder.ToString();

                                    if (m_cameraNameList[j].cameraIsAccessable[k] && m_cameraNameList[j].cameraIsActive[k])
                                    {
                                        camNode.ImageIndex = 0;
                                        camNode.SelectedImageIndex = 0;
                                        treeNode.Nodes.Add(camNode);
                                    }
                                }
                            }
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// True when the site's camera list reports exactly one installed camera.
        /// </summary>
        public bool IsSingleCamSite(string siteID)
        {
            for (int j = 0; j < m_cameraNameList.Length; j++)
            {
                // Unlike most lookups here, there is no break, so a later camera list for the same
                // site with a count of 1 also returns true.
                if (Convert.ToInt32(m_cameraNameList[j].siteID) == Convert.ToInt32(siteID))
                {
                    if (m_cameraNameList[j].installedCam == 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the full live tree: customers, their sites and cameras, and then recorders with
        /// their sureREC sites and cameras.
        /// </summary>
        public void BuildSiteListNodes(TreeView treeView)
        {
            // Customer nodes are built into an array first and added together below.
            TreeNode[] nodes = new TreeNode[m_customerDetail.Length];
            treeView.Nodes.Clear();
            for (int i = 0; i < m_customerDetail.Length; i++)
            {
                TreeNode node = new TreeNode();
                node.Text = m_customerDetail[i].companyName;
                node.Tag = BuildSiteNodeTag(m_customerDetail[i].customerID, RootSiteListTreeViewType.SiteList, false);
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                nodes[i] = node;
            }
            // Customer nodes are added in m_customerDetail order, so treeView.Nodes[j] below
            // matches m_customerDetail[j]. This holds only while the view is empty apart from
            // them.
            treeView.Nodes.AddRange(nodes);

            // Sites are walked in sorted site order, and each one is placed under the customer
            // with the same string id.
            for (int i = 0; i < m_siteObj.Length; i++)
            {
                if (m_siteObj[i].siteType != SiteType.sureREC)
                {
                    for (int j = 0; j < m_customerDetail.Length; j++)
                    {
                        if (m_customerDetail[j].customerID == m_siteObj[i].CustomerID)
                        {
                            int imageIndex = GetSelectionCamImage(1, m_siteObj[i].siteType);
                            TreeNode siteNode = new TreeNode();
                            // Site and camera labels are padded with spaces, and GetTxerType and
                            // the tag lookups ignore the text. Callers that compare node text must
                            // trim it.
                            siteNode.Text = m_siteObj[i].Name + SiteTreeViewManager.EXTRA_NAME_SPACE;
                            siteNode.Tag = BuildSiteNodeTag(m_siteObj[i].SiteID, RootSiteListTreeViewType.SiteList, false);

                            m_nodeTipBuilder.Length = 0;
                            m_nodeTipBuilder.Append(SiteName + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[i].Name);
                            m_nodeTipBuilder.Append('\n');
                            if (m_siteObj[i].ConnectionType == SiteObj.ConnectionTypes.AutoNAT ||
                                m_siteObj[i].ConnectionType == SiteObj.ConnectionTypes.AutoNAT2)
                            {
                                m_nodeTipBuilder.Append(AutoNat + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[i].AutoNATCode);
                                m_nodeTipBuilder.Append('\n');
                            }
                            else
                            {
                                m_nodeTipBuilder.Append(IP + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[i].Phone);
                                m_nodeTipBuilder.Append('\n');
                                m_nodeTipBuilder.Append(IP2 + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[i].Phone2);
                                m_nodeTipBuilder.Append('\n');
                            }
                            m_nodeTipBuilder.Append(SerialNum + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[i].Serial_Num);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Model + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[i].Model);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Address + ' ');
                            m_nodeTipBuilder.Append("\r\n" +
                                m_siteObj[i].Address1 + "\r\n" +
                                m_siteObj[i].Address2 + "\r\n" +
                                m_siteObj[i].Address3);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Remark + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[i].remarks);

                            siteNode.ToolTipText = m_nodeTipBuilder.ToString();
                            for (int k = 0; k < m_cameraNameList.Length; k++)
                            {
                                if (Convert.ToInt32(m_cameraNameList[k].siteID) == Convert.ToInt32(m_siteObj[i].SiteID))
                                {
                                    // Single-camera sites get no camera children; the site node
                                    // itself stands for the camera.
                                    if (m_cameraNameList[k].installedCam > 1)
                                    {
                                        // The accessible, active and name arrays are indexed with
                                        // l, so they must be at least as long as
                                        // cameraIsInstalled.
                                        for (int l = 0; l < m_cameraNameList[k].cameraIsInstalled.Length; l++)
                                        {
                                            if (m_cameraNameList[k].cameraIsInstalled[l])
                                            {
                                                string camName = m_cameraNameList[k].cameraNameList[l];
                                                if (m_cameraNameList[k].cameraIsInstalled[l])
                                                {
                                                    TreeNode camNode = null;
                                                    if (camName == "")
                                                    {
                                                        // For an unnamed camera at index 2, the text is the
                                                        // translated "Cam" plus 3, followed by the padding.
                                                        camNode = new TreeNode(LangTranslator.Translate("Cam") + Convert.ToString(l + 1) + SiteTreeViewManager.EXTRA_NAME_SPACE);
                                                    }
                                                    else
                                                    {
                                                        camNode = new TreeNode(camName + SiteTreeViewManager.EXTRA_NAME_SPACE);
                                                    }
                                                    // The tag keeps the real camera index l, so hidden
                                                    // cameras leave gaps that GetActualCameraIndex maps.
                                                    camNode.Tag = BuildSiteCamNodeTag(m_siteObj[i].SiteID, l, RootSiteListTreeViewType.SiteList);
                                                    m_nodeTipBuilder.Length = 0;
                                                    m_nodeTipBuilder.Append(SiteName + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[i].Name);
                                                    m_nodeTipBuilder.Append(" - ");
                                                    m_nodeTipBuilder.Append(camNode.Text);
                                                    m_nodeTipBuilder.Append('\n');
                                                    m_nodeTipBuilder.Append(IP + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[i].Phone);
                                                    m_nodeTipBuilder.Append('\n');
                                                    m_nodeTipBuilder.Append(IP2 + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[i].Phone2);
                                                    m_nodeTipBuilder.Append('\n');
                                                    m_nodeTipBuilder.Append(SerialNum + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[i].Serial_Num);
                                                    m_nodeTipBuilder.Append('\n');
                                                    m_nodeTipBuilder.Append(Model + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[i].Model);
                                                    camNode.ToolTipText = m_nodeTipBuilder.ToString();

                                                    // Inaccessible or inactive cameras are left out. The
                                                    // position of a child node is then not its camera
                                                    // index.
                                                    if (m_cameraNameList[k].cameraIsAccessable[l] && m_cameraNameList[k].cameraIsActive[l])
                                                    {
                                                        camNode.ImageIndex = imageIndex;
                                                        camNode.SelectedImageIndex = imageIndex;
                                                        siteNode.Nodes.Add(camNode);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Stops after the first camera list with this site id, whether
                                    // or not any cameras were added.
                                    break;
                                }
                            }
                            // The site node uses the same image as its cameras.
                            siteNode.ImageIndex = imageIndex;
                            siteNode.SelectedImageIndex = imageIndex;
                            treeView.Nodes[j].Nodes.Add(siteNode);
                        }
                    }
                }
            }

            // Recorder nodes are added after the customers, so they do not shift the customer
            // indexes used above.
            if (m_nxrList != null)
            {
                for (int i = 0; i < m_nxrList.Length; i++)
                {
                    if (m_nxrList[i].isSupportLiveStream)
                    {
                        TreeNode nxrNode = new TreeNode();
                        nxrNode.Text = m_nxrList[i].name;
                        nxrNode.Tag = BuildSiteNodeTag(m_nxrList[i].ID, RootSiteListTreeViewType.SiteList, true);
                        nxrNode.ImageIndex = 13;
                        nxrNode.SelectedImageIndex = 13;
                        nxrNode.ToolTipText = LangTranslator.Translate("sureREC name:") + " " + m_nxrList[i].name +
                            "\n" + LangTranslator.Translate("IP:") + " " + m_nxrList[i].IP +
                            "\n" + LangTranslator.Translate("Max cameras:") + " " + m_nxrList[i].maxCamera;
                        treeView.Nodes.Add(nxrNode);

                        // Recorder sites are collected and added in one AddRange.
                        List<TreeNode> nxrSiteNodes = new List<TreeNode>();
                        for (int j = 0; j < m_siteObj.Length; j++)
                        {
                            if (m_siteObj[j].siteType == SiteType.sureREC)
                            {
                                if (Convert.ToInt32(m_nxrList[i].ID) == Convert.ToInt32(m_siteObj[j].CustomerID))
                                {
                                    int imageIndex = GetSelectionCamImage(1, m_siteObj[j].siteType);
                                    TreeNode siteNode = new TreeNode();
                                    // Recorder site and camera names are not padded, unlike the
                                    // customer sites above.
                                    siteNode.Text = m_siteObj[j].Name;
                                    siteNode.Tag = BuildSiteNodeTag(m_siteObj[j].SiteID, RootSiteListTreeViewType.SiteList, true);
                                    siteNode.ToolTipText = SiteName + " " + m_siteObj[j].Name +
                                        "\n" + SerialNum + " " + m_siteObj[j].Serial_Num;

                                    for (int k = 0; k < m_cameraNameList.Length; k++)
                                    {
                                        if (Convert.ToInt32(m_cameraNameList[k].siteID) == Convert.ToInt32(m_siteObj[j].SiteID))
                                        {
                                            if (m_cameraNameList[k].installedCam > 1)
                                            {
                                                for (int l = 0; l < m_cameraNameList[k].cameraIsInstalled.Length; l++)
                                                {
                                                    if (m_cameraNameList[k].cameraIsInstalled[l])
                                                    {
                                                        string camName = m_cameraNameList[k].cameraNameList[l];
                                                        if (m_cameraNameList[k].cameraIsInstalled[l])
                                                        {
                                                            TreeNode camNode = null;
                                                            if (camName == "")
                                                            {
                                                                camNode = new TreeNode(LangTranslator.Translate("Cam") + Convert.ToString(l + 1));
                                                            }
                                                            else
                                                            {
                                                                camNode = new TreeNode(camName);
                                                            }
                                                            camNode.Tag = BuildSiteCamNodeTag(m_siteObj[j].SiteID, l, RootSiteListTreeViewType.SiteList);
                                                            m_nodeTipBuilder.Length = 0;
                                                            m_nodeTipBuilder.Append(SiteName + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Name);
                                                            m_nodeTipBuilder.Append(" - ");
                                                            m_nodeTipBuilder.Append(camNode.Text);
                                                            m_nodeTipBuilder.Append('\n');
                                                            m_nodeTipBuilder.Append(IP + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Phone);
                                                            m_nodeTipBuilder.Append('\n');
                                                            m_nodeTipBuilder.Append(IP2 + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Phone2);
                                                            m_nodeTipBuilder.Append('\n');
                                                            m_nodeTipBuilder.Append(SerialNum + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Serial_Num);
                                                            m_nodeTipBuilder.Append('\n');
                                                            m_nodeTipBuilder.Append(Model + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Model);
                                                            camNode.ToolTipText = m_nodeTipBuilder.ToString();

                                                            if (m_cameraNameList[k].cameraIsAccessable[l] && m_cameraNameList[k].cameraIsActive[l])
                                                            {
                                                                camNode.ImageIndex = imageIndex;
                                                                camNode.SelectedImageIndex = imageIndex;
                                                                siteNode.Nodes.Add(camNode);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    }
                                    siteNode.ImageIndex = imageIndex;
                                    siteNode.SelectedImageIndex = imageIndex;
                                    nxrSiteNodes.Add(siteNode);
                                }
                            }
                        }
                        nxrNode.Nodes.AddRange(nxrSiteNodes.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// This is the same as BuildSiteListNodes without text padding; it adds each site directly
        /// under its customer node.
        /// </summary>
        public void BuildSiteListNodesWithCamIndex(TreeView treeView)
        {
            treeView.Nodes.Clear();
            for (int i = 0; i < m_customerDetail.Length; i++)
            {
                TreeNode node = new TreeNode();
                node.Text = m_customerDetail[i].companyName;
                node.Tag = BuildSiteNodeTag(m_customerDetail[i].customerID, RootSiteListTreeViewType.SiteList, false);
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                treeView.Nodes.Add(node);
                for (int j = 0; j < m_siteObj.Length; j++)
                {
                    if (m_siteObj[j].siteType != SiteType.sureREC)
                    {
                        if (m_customerDetail[i].customerID == m_siteObj[j].CustomerID)
                        {
                            int imageIndex = GetSelectionCamImage(1, m_siteObj[j].siteType);
                            TreeNode siteNode = new TreeNode();
                            // No padding is added to site names in this variant.
                            siteNode.Text = m_siteObj[j].Name;
                            siteNode.Tag = BuildSiteNodeTag(m_siteObj[j].SiteID, RootSiteListTreeViewType.SiteList, false);

                            m_nodeTipBuilder.Length = 0;
                            m_nodeTipBuilder.Append(SiteName + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Name);
                            m_nodeTipBuilder.Append('\n');
                            if (m_siteObj[j].ConnectionType == SiteObj.ConnectionTypes.AutoNAT ||
                                m_siteObj[j].ConnectionType == SiteObj.ConnectionTypes.AutoNAT2)
                            {
                                m_nodeTipBuilder.Append(AutoNat + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].AutoNATCode);
                                m_nodeTipBuilder.Append('\n');
                            }
                            else
                            {
                                m_nodeTipBuilder.Append(IP + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].Phone);
                                m_nodeTipBuilder.Append('\n');
                                m_nodeTipBuilder.Append(IP2 + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].Phone2);
                                m_nodeTipBuilder.Append('\n');
                            }
                            m_nodeTipBuilder.Append(SerialNum + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Serial_Num);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Model + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Model);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Address + ' ');
                            m_nodeTipBuilder.Append("\r\n" +
                                m_siteObj[j].Address1 + "\r\n" +
                                m_siteObj[j].Address2 + "\r\n" +
                                m_siteObj[j].Address3);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Remark + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].remarks);

                            siteNode.ToolTipText = m_nodeTipBuilder.ToString();
                            for (int k = 0; k < m_cameraNameList.Length; k++)
                            {
                                if (Convert.ToInt32(m_cameraNameList[k].siteID) == Convert.ToInt32(m_siteObj[j].SiteID))
                                {
                                    if (m_cameraNameList[k].installedCam > 1)
                                    {
                                        for (int l = 0; l < m_cameraNameList[k].cameraIsInstalled.Length; l++)
                                        {
                                            if (m_cameraNameList[k].cameraIsInstalled[l])
                                            {
                                                string camName = m_cameraNameList[k].cameraNameList[l];
                                                if (m_cameraNameList[k].cameraIsInstalled[l])
                                                {
                                                    TreeNode camNode = null;
                                                    if (camName == "")
                                                    {
                                                        camNode = new TreeNode(LangTranslator.Translate("Cam") + Convert.ToString(l + 1));
                                                    }
                                                    else
                                                    {
                                                        camNode = new TreeNode(camName);
                                                    }
                                                    // The tag keeps the real index l, as in the other
                                                    // builders.
                                                    camNode.Tag = BuildSiteCamNodeTag(m_siteObj[j].SiteID, l, RootSiteListTreeViewType.SiteList);
                                                    m_nodeTipBuilder.Length = 0;
                                                    m_nodeTipBuilder.Append(SiteName + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[j].Name);
                                                    m_nodeTipBuilder.Append(" - ");
                                                    m_nodeTipBuilder.Append(camNode.Text);
                                                    m_nodeTipBuilder.Append('\n');
                                                    m_nodeTipBuilder.Append(IP + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[j].Phone);
                                                    m_nodeTipBuilder.Append('\n');
                                                    m_nodeTipBuilder.Append(IP2 + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[j].Phone2);
                                                    m_nodeTipBuilder.Append('\n');
                                                    m_nodeTipBuilder.Append(SerialNum + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[j].Serial_Num);
                                                    m_nodeTipBuilder.Append('\n');
                                                    m_nodeTipBuilder.Append(Model + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[j].Model);
                                                    camNode.ToolTipText = m_nodeTipBuilder.ToString();
                                                    if (m_cameraNameList[k].cameraIsAccessable[l] && m_cameraNameList[k].cameraIsActive[l])
                                                    {
                                                        camNode.ImageIndex = imageIndex;
                                                        camNode.SelectedImageIndex = imageIndex;
                                                        siteNode.Nodes.Add(camNode);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                            siteNode.ImageIndex = imageIndex;
                            siteNode.SelectedImageIndex = imageIndex;
                            node.Nodes.Add(siteNode);
                        }
                    }
                }
            }

            if (m_nxrList != null)
            {
                for (int i = 0; i < m_nxrList.Length; i++)
                {
                    if (m_nxrList[i].isSupportLiveStream)
                    {
                        TreeNode nxrNode = new TreeNode();
                        nxrNode.Text = m_nxrList[i].name;
                        nxrNode.Tag = BuildSiteNodeTag(m_nxrList[i].ID, RootSiteListTreeViewType.SiteList, true);
                        nxrNode.ImageIndex = 13;
                        nxrNode.SelectedImageIndex = 13;
                        nxrNode.ToolTipText = LangTranslator.Translate("sureREC name:") + " " + m_nxrList[i].name +
                            "\n" + LangTranslator.Translate("IP:") + " " + m_nxrList[i].IP +
                            "\n" + LangTranslator.Translate("Max cameras:") + " " + m_nxrList[i].maxCamera;
                        treeView.Nodes.Add(nxrNode);

                        for (int j = 0; j < m_siteObj.Length; j++)
                        {
                            if (m_siteObj[j].siteType == SiteType.sureREC)
                            {
                                if (Convert.ToInt32(m_nxrList[i].ID) == Convert.ToInt32(m_siteObj[j].CustomerID))
                                {
                                    int imageIndex = GetSelectionCamImage(1, m_siteObj[j].siteType);
                                    TreeNode siteNode = new TreeNode();
                                    siteNode.Text = m_siteObj[j].Name;
                                    siteNode.Tag = BuildSiteNodeTag(m_siteObj[j].SiteID, RootSiteListTreeViewType.SiteList, true);
                                    siteNode.ToolTipText = SiteName + " " + m_siteObj[j].Name +
                                        "\n" + SerialNum + " " + m_siteObj[j].Serial_Num;

                                    for (int k = 0; k < m_cameraNameList.Length; k++)
                                    {
                                        if (Convert.ToInt32(m_cameraNameList[k].siteID) == Convert.ToInt32(m_siteObj[j].SiteID))
                                        {
                                            if (m_cameraNameList[k].installedCam > 1)
                                            {
                                                for (int l = 0; l < m_cameraNameList[k].cameraIsInstalled.Length; l++)
                                                {
                                                    if (m_cameraNameList[k].cameraIsInstalled[l])
                                                    {
                                                        string camName = m_cameraNameList[k].cameraNameList[l];
                                                        if (m_cameraNameList[k].cameraIsInstalled[l])
                                                        {
                                                            TreeNode camNode = null;
                                                            if (camName == "")
                                                            {
                                                                camNode = new TreeNode(LangTranslator.Translate("Cam") + Convert.ToString(l + 1));
                                                            }
                                                            else
                                                            {
                                                                camNode = new TreeNode(camName);
                                                            }
                                                            camNode.Tag = BuildSiteCamNodeTag(m_siteObj[j].SiteID, l, RootSiteListTreeViewType.SiteList);
                                                            m_nodeTipBuilder.Length = 0;
                                                            m_nodeTipBuilder.Append(SiteName + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Name);
                                                            m_nodeTipBuilder.Append(" - ");
                                                            m_nodeTipBuilder.Append(camNode.Text);
                                                            m_nodeTipBuilder.Append('\n');
                                                            m_nodeTipBuilder.Append(IP + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Phone);
                                                            m_nodeTipBuilder.Append('\n');
                                                            m_nodeTipBuilder.Append(IP2 + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Phone2);
                                                            m_nodeTipBuilder.Append('\n');
                                                            m_nodeTipBuilder.Append(SerialNum + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Serial_Num);
                                                            m_nodeTipBuilder.Append('\n');
                                                            m_nodeTipBuilder.Append(Model + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Model);
                                                            camNode.ToolTipText = m_nodeTipBuilder.ToString();

                                                            if (m_cameraNameList[k].cameraIsAccessable[l] && m_cameraNameList[k].cameraIsActive[l])
                                                            {
                                                                camNode.ImageIndex = imageIndex;
                                                                camNode.SelectedImageIndex = imageIndex;
                                                                siteNode.Nodes.Add(camNode);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    }
                                    siteNode.ImageIndex = imageIndex;
                                    siteNode.SelectedImageIndex = imageIndex;
                                    nxrNode.Nodes.Add(siteNode);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each site gets 32 fixed "Switch" children tagged with the numeric site id. The switch
        /// index, 0-31, is in Name. Returns site id -&gt; site node.
        /// </summary>
        public Dictionary<int, TreeNode> BuildSiteListNodesWithSwitchOption(TreeNode treeNode)
        {
            // Keyed by integer site id.
            Dictionary<int, TreeNode> siteNodeWithSwitchDictionary = new Dictionary<int, TreeNode>();
            treeNode.Nodes.Clear();
            for (int i = 0; i < m_customerDetail.Length; i++)
            {
                TreeNode node = new TreeNode();
                node.Text = m_customerDetail[i].companyName;
                node.Tag = BuildSiteNodeTag(m_customerDetail[i].customerID, RootSiteListTreeViewType.SiteList, false);
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                treeNode.Nodes.Add(node);
                // Only customer sites are listed; there are no camera children and no recorder
                // section.
                for (int j = 0; j < m_siteObj.Length; j++)
                {
                    if (m_siteObj[j].siteType != SiteType.sureREC)
                    {
                        if (m_customerDetail[i].customerID == m_siteObj[j].CustomerID)
                        {
                            int imageIndex = GetSelectionCamImage(1, m_siteObj[j].siteType);
                            TreeNode siteNode = new TreeNode();
                            siteNode.Text = m_siteObj[j].Name + SiteTreeViewManager.EXTRA_NAME_SPACE;
                            siteNode.Tag = BuildSiteNodeTag(m_siteObj[j].SiteID, RootSiteListTreeViewType.SiteList, false);

                            m_nodeTipBuilder.Length = 0;
                            m_nodeTipBuilder.Append(SiteName + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Name);
                            m_nodeTipBuilder.Append('\n');
                            if (m_siteObj[j].ConnectionType == SiteObj.ConnectionTypes.AutoNAT ||
                                m_siteObj[j].ConnectionType == SiteObj.ConnectionTypes.AutoNAT2)
                            {
                                m_nodeTipBuilder.Append(AutoNat + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].AutoNATCode);
                                m_nodeTipBuilder.Append('\n');
                            }
                            else
                            {
                                m_nodeTipBuilder.Append(IP + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].Phone);
                                m_nodeTipBuilder.Append('\n');
                                m_nodeTipBuilder.Append(IP2 + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].Phone2);
                                m_nodeTipBuilder.Append('\n');
                            }
                            m_nodeTipBuilder.Append(SerialNum + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Serial_Num);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Model + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Model);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Address + ' ');
                            m_nodeTipBuilder.Append("\r\n" +
                                m_siteObj[j].Address1 + "\r\n" +
                                m_siteObj[j].Address2 + "\r\n" +
                                m_siteObj[j].Address3);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Remark + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].remarks);

                            siteNode.ToolTipText = m_nodeTipBuilder.ToString();
                            // Every site gets the same number of switch nodes, whatever its camera
                            // count.
                            for (int switchIdx = 0; switchIdx < ProjectGlobal.ProjectGlobal.MAX_NUM_OF_SWITCH; switchIdx++)
                            {
                                // The label counts from 1, so index 0 shows "Switch 1".
                                TreeNode switchNode = new TreeNode(LangTranslator.Translate("Switch") + " " + (switchIdx + 1).ToString());
                                switchNode.Name = switchIdx.ToString();
                                // The tag is the integer site id, not a '-' string, so GetSiteID
                                // on a switch node returns "0"; callers must read the site id from
                                // the tag as an int.
                                switchNode.Tag = Convert.ToInt32(m_siteObj[j].SiteID);
                                siteNode.Nodes.Add(switchNode);
                            }
                            siteNode.ImageIndex = imageIndex;
                            siteNode.SelectedImageIndex = imageIndex;
                            node.Nodes.Add(siteNode);

                            // Throws ArgumentException if two sites share an id.
                            siteNodeWithSwitchDictionary.Add(Convert.ToInt32(m_siteObj[j].SiteID), siteNode);
                        }
                    }
                }
            }
            return siteNodeWithSwitchDictionary;
        }

        /// <summary>
        /// This is the TreeNode version of BuildSiteListNodes.
        /// </summary>
        public void BuildSiteListNodes(TreeNode treeNode)
        {
            treeNode.Nodes.Clear();
            for (int i = 0; i < m_customerDetail.Length; i++)
            {
                TreeNode node = new TreeNode();
                node.Text = m_customerDetail[i].companyName;
                node.Tag = BuildSiteNodeTag(m_customerDetail[i].customerID, RootSiteListTreeViewType.SiteList, false);
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                treeNode.Nodes.Add(node);
                for (int j = 0; j < m_siteObj.Length; j++)
                {
                    if (m_siteObj[j].siteType != SiteType.sureREC)
                    {
                        if (m_customerDetail[i].customerID == m_siteObj[j].CustomerID)
                        {
                            int imageIndex = GetSelectionCamImage(1, m_siteObj[j].siteType);
                            TreeNode siteNode = new TreeNode();
                            // Site and camera texts are padded here, as in the TreeView version.
                            siteNode.Text = m_siteObj[j].Name + SiteTreeViewManager.EXTRA_NAME_SPACE;
                            siteNode.Tag = BuildSiteNodeTag(m_siteObj[j].SiteID, RootSiteListTreeViewType.SiteList, false);

                            m_nodeTipBuilder.Length = 0;
                            m_nodeTipBuilder.Append(SiteName + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Name);
                            m_nodeTipBuilder.Append('\n');
                            if (m_siteObj[j].ConnectionType == SiteObj.ConnectionTypes.AutoNAT ||
                                m_siteObj[j].ConnectionType == SiteObj.ConnectionTypes.AutoNAT2)
                            {
                                m_nodeTipBuilder.Append(AutoNat + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].AutoNATCode);
                                m_nodeTipBuilder.Append('\n');
                            }
                            else
                            {
                                m_nodeTipBuilder.Append(IP + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].Phone);
                                m_nodeTipBuilder.Append('\n');
                                m_nodeTipBuilder.Append(IP2 + ' ');
                                m_nodeTipBuilder.Append(m_siteObj[j].Phone2);
                                m_nodeTipBuilder.Append('\n');
                            }
                            m_nodeTipBuilder.Append(SerialNum + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Serial_Num);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Model + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].Model);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Address + ' ');
                            m_nodeTipBuilder.Append("\r\n" +
                                m_siteObj[j].Address1 + "\r\n" +
                                m_siteObj[j].Address2 + "\r\n" +
                                m_siteObj[j].Address3);
                            m_nodeTipBuilder.Append('\n');
                            m_nodeTipBuilder.Append(Remark + ' ');
                            m_nodeTipBuilder.Append(m_siteObj[j].remarks);

                            siteNode.ToolTipText = m_nodeTipBuilder.ToString();
                            for (int k = 0; k < m_cameraNameList.Length; k++)
                            {
                                if (Convert.ToInt32(m_cameraNameList[k].siteID) == Convert.ToInt32(m_siteObj[j].SiteID))
                                {
                                    if (m_cameraNameList[k].installedCam > 1)
                                    {
                                        for (int l = 0; l < m_cameraNameList[k].cameraIsInstalled.Length; l++)
                                        {
                                            if (m_cameraNameList[k].cameraIsInstalled[l])
                                            {
                                                string camName = m_cameraNameList[k].cameraNameList[l];
                                                if (m_cameraNameList[k].cameraIsInstalled[l])
                                                {
                                                    TreeNode camNode = null;
                                                    if (camName == "")
                                                    {
                                                        camNode = new TreeNode(LangTranslator.Translate("Cam") + Convert.ToString(l + 1) + SiteTreeViewManager.EXTRA_NAME_SPACE);
                                                    }
                                                    else
                                                    {
                                                        camNode = new TreeNode(camName + SiteTreeViewManager.EXTRA_NAME_SPACE);
                                                    }
                                                    camNode.Tag = BuildSiteCamNodeTag(m_siteObj[j].SiteID, l, RootSiteListTreeViewType.SiteList);
                                                    m_nodeTipBuilder.Length = 0;
                                                    m_nodeTipBuilder.Append(SiteName + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[j].Name);
                                                    m_nodeTipBuilder.Append(" - ");
                                                    m_nodeTipBuilder.Append(camNode.Text);
                                                    m_nodeTipBuilder.Append('\n');
                                                    m_nodeTipBuilder.Append(IP + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[j].Phone);
                                                    m_nodeTipBuilder.Append('\n');
                                                    m_nodeTipBuilder.Append(IP2 + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[j].Phone2);
                                                    m_nodeTipBuilder.Append('\n');
                                                    m_nodeTipBuilder.Append(SerialNum + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[j].Serial_Num);
                                                    m_nodeTipBuilder.Append('\n');
                                                    m_nodeTipBuilder.Append(Model + ' ');
                                                    m_nodeTipBuilder.Append(m_siteObj[j].Model);
                                                    camNode.ToolTipText = m_nodeTipBuilder.ToString();

                                                    if (m_cameraNameList[k].cameraIsAccessable[l] && m_cameraNameList[k].cameraIsActive[l])
                                                    {
                                                        camNode.ImageIndex = imageIndex;
                                                        camNode.SelectedImageIndex = imageIndex;
                                                        siteNode.Nodes.Add(camNode);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                            siteNode.ImageIndex = imageIndex;
                            siteNode.SelectedImageIndex = imageIndex;
                            node.Nodes.Add(siteNode);
                        }
                    }
                }
            }

            if (m_nxrList != null)
            {
                for (int i = 0; i < m_nxrList.Length; i++)
                {
                    if (m_nxrList[i].isSupportLiveStream)
                    {
                        TreeNode nxrNode = new TreeNode();
                        nxrNode.Text = m_nxrList[i].name;
                        nxrNode.Tag = BuildSiteNodeTag(m_nxrList[i].ID, RootSiteListTreeViewType.SiteList, true);
                        nxrNode.ImageIndex = 13;
                        nxrNode.SelectedImageIndex = 13;
                        nxrNode.ToolTipText = LangTranslator.Translate("sureREC name:") + " " + m_nxrList[i].name +
                            "\n" + LangTranslator.Translate("IP:") + " " + m_nxrList[i].IP +
                            "\n" + LangTranslator.Translate("Max cameras:") + " " + m_nxrList[i].maxCamera;
                        treeNode.Nodes.Add(nxrNode);

                        for (int j = 0; j < m_siteObj.Length; j++)
                        {
                            if (m_siteObj[j].siteType == SiteType.sureREC)
                            {
                                if (Convert.ToInt32(m_nxrList[i].ID) == Convert.ToInt32(m_siteObj[j].CustomerID))
                                {
                                    int imageIndex = GetSelectionCamImage(1, m_siteObj[j].siteType);
                                    TreeNode siteNode = new TreeNode();
                                    siteNode.Text = m_siteObj[j].Name;
                                    siteNode.Tag = BuildSiteNodeTag(m_siteObj[j].SiteID, RootSiteListTreeViewType.SiteList, true);
                                    siteNode.ToolTipText = SiteName + " " + m_siteObj[j].Name +
                                        "\n" + SerialNum + " " + m_siteObj[j].Serial_Num;

                                    for (int k = 0; k < m_cameraNameList.Length; k++)
                                    {
                                        if (Convert.ToInt32(m_cameraNameList[k].siteID) == Convert.ToInt32(m_siteObj[j].SiteID))
                                        {
                                            if (m_cameraNameList[k].installedCam > 1)
                                            {
                                                for (int l = 0; l < m_cameraNameList[k].cameraIsInstalled.Length; l++)
                                                {
                                                    if (m_cameraNameList[k].cameraIsInstalled[l])
                                                    {
                                                        string camName = m_cameraNameList[k].cameraNameList[l];
                                                        if (m_cameraNameList[k].cameraIsInstalled[l])
                                                        {
                                                            TreeNode camNode = null;
                                                            if (camName == "")
                                                            {
                                                                camNode = new TreeNode(LangTranslator.Translate("Cam") + Convert.ToString(l + 1));
                                                            }
                                                            else
                                                            {
                                                                camNode = new TreeNode(camName);
                                                            }
                                                            camNode.Tag = BuildSiteCamNodeTag(m_siteObj[j].SiteID, l, RootSiteListTreeViewType.SiteList);
                                                            m_nodeTipBuilder.Length = 0;
                                                            m_nodeTipBuilder.Append(SiteName + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Name);
                                                            m_nodeTipBuilder.Append(" - ");
                                                            m_nodeTipBuilder.Append(camNode.Text);
                                                            m_nodeTipBuilder.Append('\n');
                                                            m_nodeTipBuilder.Append(IP + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Phone);
                                                            m_nodeTipBuilder.Append('\n');
                                                            m_nodeTipBuilder.Append(IP2 + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Phone2);
                                                            m_nodeTipBuilder.Append('\n');
                                                            m_nodeTipBuilder.Append(SerialNum + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Serial_Num);
                                                            m_nodeTipBuilder.Append('\n');
                                                            m_nodeTipBuilder.Append(Model + ' ');
                                                            m_nodeTipBuilder.Append(m_siteObj[j].Model);
                                                            camNode.ToolTipText = m_nodeTipBuilder.ToString();

                                                            if (m_cameraNameList[k].cameraIsAccessable[l] && m_cameraNameList[k].cameraIsActive[l])
                                                            {
                                                                camNode.ImageIndex = imageIndex;
                                                                camNode.SelectedImageIndex = imageIndex;
                                                                siteNode.Nodes.Add(camNode);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    }
                                    siteNode.ImageIndex = imageIndex;
                                    siteNode.SelectedImageIndex = imageIndex;
                                    nxrNode.Nodes.Add(siteNode);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unknown sites count as GarraRex. The parameter is a site id despite its name.
        /// </summary>
        public SiteType GetSiteTypeBySiteID(string serialNo)
        {
            SiteObj siteObj = GetSiteObjectBySiteID(serialNo);
            if (siteObj != null)
            {
                return siteObj.siteType;
            }
            return SiteType.GarraRex;
        }

        /// <summary>
        /// Get image index based on site type (ONVIF or Direct like NeXtether)
        /// </summary>
        public int GetSelectionCamImage(int orignalIndex, SiteType siteType)
        {
            // For example orignalIndex 1 gives 7 for Onvif and SitePana sites; SiteSurevision and
            // other types keep 1.
            if (siteType == SiteType.Onvif ||
                siteType == SiteType.SitePana)
            {
                return orignalIndex + 6;
            }
            return orignalIndex;
        }

        public GarraRex.Objects.NXR GetNXRObjectByNXRID(string nxrID)
        {
            // Empty ids and recorders with empty ids are skipped, so they do not reach
            // Convert.ToInt32.
            if (nxrID != "" && m_nxrList != null)
            {
                for (int i = 0; i < m_nxrList.Length; i++)
                {
                    // Entries with empty ids are skipped before parsing, but a non-numeric nxrID
                    // still throws once a non-empty entry is compared.
                    if (m_nxrList[i].ID != "" && Convert.ToInt32(m_nxrList[i].ID) == Convert.ToInt32(nxrID))
                    {
                        return m_nxrList[i];
                    }
                }
            }
            return null;
        }

        public GarraRex.Objects.NXR[] GetNXRObject()
        {
            // Returns the cached array itself, or null before the first recorder reply.
            return m_nxrList;
        }

        /// <summary>
        /// Returns the cached object itself, not a copy. Changes to it change every tree built
        /// later.
        /// </summary>
        public SiteObj GetSiteObjectBySiteID(string siteID)
        {
            if (siteID != "" && m_siteObj != null)
            {
                for (int i = 0; i < m_siteObj.Length; i++)
                {
                    // Null entries and empty ids are skipped before parsing. The first match in
                    // sorted order wins.
                    if (m_siteObj[i] != null && m_siteObj[i].SiteID != "" && Convert.ToInt32(m_siteObj[i].SiteID) == Convert.ToInt32(siteID))
                    {
                        return m_siteObj[i];
                    }
                }
            }
            return null;
        }

        public SiteObj GetSiteObjectBySerialNumber(string serialNum)
        {
            if (serialNum != "" && m_siteObj != null)
            {
                for (int i = 0; i < m_siteObj.Length; i++)
                {
                    // Exact, case-sensitive match on the serial number. Entries are not checked
                    // for null here, unlike in the id lookup.
                    if (m_siteObj[i].SiteID != "" && m_siteObj[i].Serial_Num == serialNum)
                    {
                        return m_siteObj[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// With the filter set, sureREC sites with the same serial number are skipped and the first
        /// other site is returned.
        /// </summary>
        public SiteObj GetSiteObjectBySerialNumber(string serialNum, bool isFilterSureRecV3Type)
        {
            if (serialNum != "" && m_siteObj != null)
            {
                for (int i = 0; i < m_siteObj.Length; i++)
                {
                    if (isFilterSureRecV3Type)
                    {
                        if (m_siteObj[i].SiteID != "" && m_siteObj[i].Serial_Num == serialNum && m_siteObj[i].siteType != SiteType.sureREC)
                        {
                            return m_siteObj[i];
                        }
                    }
                    else
                    {
                        if (m_siteObj[i].SiteID != "" && m_siteObj[i].Serial_Num == serialNum)
                        {
                            return m_siteObj[i];
                        }
                    }
                }
            }
            return null;
        }

        public SiteObj GetSiteObjectByPhone(string ip)
        {
            if (ip != "" && m_siteObj != null)
            {
                for (int i = 0; i < m_siteObj.Length; i++)
                {
                    // Only the first address, Phone, is compared, so a site reachable only at
                    // Phone2 is not found.
                    if (m_siteObj[i] != null && m_siteObj[i].Phone != "" && m_siteObj[i].Phone == ip)
                    {
                        return m_siteObj[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// With the filter set, sureREC sites with the same address are skipped.
        /// </summary>
        public SiteObj GetSiteObjectByPhone(string ip, bool isFilterSureRecV3Type)
        {
            if (ip != "" && m_siteObj != null)
            {
                for (int i = 0; i < m_siteObj.Length; i++)
                {
                    if (!isFilterSureRecV3Type)
                    {
                        if (m_siteObj[i] != null && m_siteObj[i].Phone != "" && m_siteObj[i].Phone == ip)
                        {
                            return m_siteObj[i];
                        }
                    }
                    else
                    {
                        if (m_siteObj[i] != null && m_siteObj[i].Phone != "" && m_siteObj[i].Phone == ip && m_siteObj[i].siteType != SiteType.sureREC)
                        {
                            return m_siteObj[i];
                        }
                    }
                }
            }
            return null;
        }

        public bool IsCorrectVMSDragDropMessage(string message)
        {
            // The length check keeps Substring from throwing on short messages: "VMSTreeNode-0-15"
            // passes, and "VMS" does not.
            if (message.Length >= TreeNodeString.Length)
            {
                if (message.Substring(0, TreeNodeString.Length) == TreeNodeString)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Expects "VMSTreeNode-&lt;type&gt;-&lt;id&gt;", exactly three '-' fields. The prefix
        /// itself is not checked here.
        /// </summary>
        public bool TryVMSDragDropVideoView(string message, ref string videoViewID)
        {
            if (message.Length >= TreeNodeString.Length)
            {
                // For "VMSTreeNode-0-15" this gives three fields and returns "15". Site drag
                // strings have at least six fields and are rejected.
                string[] cmd = message.Split(TagSeparator.ToCharArray());
                if (cmd.Length == 3)
                {
                    videoViewID = cmd[2];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Parses the string from DoSiteDragDrop: prefix, level, then the tag fields, with the
        /// camera index last.
        /// </summary>
        public SiteNodes GetDraggedSiteNode(string message)
        {
            // A recorder node at level 0 with tag "0-5-1" arrives as "VMSTreeNode-0-0-5-1-0",
            // which gives level 0, id 5 and a fifth field of 1, so it is read as a recorder group.
            // Non-numeric fields throw, since nothing here catches.
            string[] cmd = message.Split(TagSeparator.ToCharArray());
            if (cmd.Length < 5)
            {
                return null;
            }

            SiteNodes site = new SiteNodes();
            // The node level decides the kind: 0 customer, 1 site, 2 camera. Any other level keeps
            // the enum default, Customers.
            switch (Convert.ToInt32(cmd[1]))
            {
                case 0:
                    site.siteNodeTypes = SiteNodeTypes.Customers;
                    break;
                case 1:
                    site.siteNodeTypes = SiteNodeTypes.Sites;
                    break;
                case 2:
                    site.siteNodeTypes = SiteNodeTypes.Cameras;
                    break;
            }
            // With a three-field tag, cmd[4] is the sureREC flag, not the camera index, and the
            // real camera index is in cmd[5].
            site.cameraIndex = Convert.ToInt32(cmd[4]);
            // The fourth field is the id from the node's tag: the customer, recorder or site id,
            // or for a camera its site id.
            site.id = Convert.ToInt32(cmd[3]);

            // For a customer-level drag the fifth field is the tag's sureREC flag, so a value of 1
            // marks a recorder group.
            if (site.siteNodeTypes == SiteNodeTypes.Customers && site.cameraIndex == 1)
            {
                site.isSureRecGroup = true;
            }
            else
            {
                site.isSureRecGroup = false;
            }
            return site;
        }

        /// <summary>
        /// The two filters combine with AND; setting both returns nothing.
        /// </summary>
        public List<string> GetSiteIDListOfAGroupID(int groupID, bool isFilterSureRecV3Type, bool isFilterNonSureRECV3Type)
        {
            List<string> siteIDList = new List<string>();
            // CustomerID is parsed for every site. For sureREC sites it holds the recorder id, so
            // groupID can also be a recorder id.
            for (int i = 0; i < m_siteObj.Length; i++)
            {
                if (Convert.ToInt32(m_siteObj[i].CustomerID) == groupID)
                {
                    // With the first filter set, sureREC sites are dropped.
                    if (!isFilterSureRecV3Type || m_siteObj[i].siteType != SiteType.sureREC)
                    {
                        // With the second filter set, only sureREC sites are kept.
                        if (!isFilterNonSureRECV3Type || m_siteObj[i].siteType == SiteType.sureREC)
                        {
                            siteIDList.Add(m_siteObj[i].SiteID);
                        }
                    }
                }
            }
            return siteIDList;
        }

        public List<string> GetSiteIDListOfAGroupID(int groupID)
        {
            List<string> siteIDList = new List<string>();
            for (int i = 0; i < m_siteObj.Length; i++)
            {
                if (Convert.ToInt32(m_siteObj[i].CustomerID) == groupID)
                {
                    siteIDList.Add(m_siteObj[i].SiteID);
                }
            }
            return siteIDList;
        }

        /// <summary>
        /// Counts cameras that are installed, accessible and active. Unknown sites give 0.
        /// </summary>
        public int GetNumOfCameraForSiteNode(string siteID)
        {
            int camCount = 0;
            // Only the first camera list for the site is counted, because of the break below.
            for (int i = 0; i < m_cameraNameList.Length; i++)
            {
                if (Convert.ToInt32(m_cameraNameList[i].siteID) == Convert.ToInt32(siteID))
                {
                    for (int j = 0; j < m_cameraNameList[i].cameraIsInstalled.Length; j++)
                    {
                        if (m_cameraNameList[i].cameraIsInstalled[j] && m_cameraNameList[i].cameraIsAccessable[j] && m_cameraNameList[i].cameraIsActive[j])
                        {
                            camCount++;
                        }
                    }
                    break;
                }
            }
            return camCount;
        }

        public bool GetIsONVIFSite(string siteID)
        {
            if (siteID != string.Empty)
            {
                for (int i = 0; i < m_siteObj.Length; i++)
                {
                    // Only SiteType.Onvif counts; SitePana and SiteSurevision sites return false.
                    if (Convert.ToInt32(m_siteObj[i].SiteID) == Convert.ToInt32(siteID))
                    {
                        return m_siteObj[i].siteType == SiteType.Onvif;
                    }
                }
            }
            return false;
        }

        public string GetSiteName(string siteID)
        {
            if (siteID != string.Empty)
            {
                for (int i = 0; i < m_siteObj.Length; i++)
                {
                    if (Convert.ToInt32(m_siteObj[i].SiteID) == Convert.ToInt32(siteID))
                    {
                        return m_siteObj[i].Name;
                    }
                }
            }
            return "";
        }

        public string GetNXRName(string nxrID)
        {
            // There is no null check, so a call before the first recorder reply throws.
            for (int i = 0; i < m_nxrList.Length; i++)
            {
                if (Convert.ToInt32(m_nxrList[i].ID) == Convert.ToInt32(nxrID))
                {
                    return m_nxrList[i].name;
                }
            }
            return "";
        }

        /// <summary>
        /// Returns a MAX_NUM_OF_CAM array; entries not filled stay null. Unknown sites give all
        /// nulls.
        /// </summary>
        public string[] GetCameraName(string siteID)
        {
            // A camera list longer than MAX_NUM_OF_CAM makes the copy below throw
            // IndexOutOfRangeException.
            string[] cameraName = new string[ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM];
            for (int i = 0; i < m_cameraNameList.Length; i++)
            {
                if (Convert.ToInt32(m_cameraNameList[i].siteID) == Convert.ToInt32(siteID))
                {
                    for (int j = 0; j < m_cameraNameList[i].cameraNameList.Length; j++)
                    {
                        cameraName[j] = m_cameraNameList[i].cameraNameList[j];
                    }
                    break;
                }
            }
            return cameraName;
        }

        public string GetCameraName(string siteID, int cameraIndex)
        {
            if (siteID == "")
                return "";

            // The range check uses MAX_NUM_OF_CAM, so a site list shorter than that still throws
            // for a high index.
            if (cameraIndex < 0 || cameraIndex >= ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM)
                return "";

            for (int i = 0; i < m_cameraNameList.Length; i++)
            {
                if (Convert.ToInt32(m_cameraNameList[i].siteID) == Convert.ToInt32(siteID))
                {
                    return m_cameraNameList[i].cameraNameList[cameraIndex];
                }
            }
            return "";
        }

        public string GetPhonoeBySiteID(string siteID)
        {
            if (siteID == "")
                return "";

            for (int i = 0; i < m_siteObj.Length; i++)
            {
                // Returns only the first address, Phone.
                if (Convert.ToInt32(m_siteObj[i].SiteID) == Convert.ToInt32(siteID))
                {
                    return m_siteObj[i].Phone;
                }
            }

            return "";
        }

        /// <summary>
        /// Maps the position of a visible child node to the real camera index, skipping hidden
        /// cameras. For example, if only cameras 0, 2 and 5 are usable, position 2 gives 5. Returns
        /// -1 if out of range or not found.
        /// </summary>
        public int GetActualCameraIndex(string siteID, int nodeIndex)
        {
            int countActualActive = 0;

            if (siteID == "")
                return -1;

            if (nodeIndex < 0 || nodeIndex >= ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM)
                return -1;

            for (int i = 0; i < m_cameraNameList.Length; i++)
            {
                if (Convert.ToInt32(m_cameraNameList[i].siteID) == Convert.ToInt32(siteID))
                {
                    for (int j = 0; j < m_cameraNameList[i].cameraIsInstalled.Length; j++)
                    {
                        if (m_cameraNameList[i].cameraIsInstalled[j] && m_cameraNameList[i].cameraIsAccessable[j] && m_cameraNameList[i].cameraIsActive[j])
                        {
                            if (countActualActive == nodeIndex)
                            {
                                return j;
                            }
                            countActualActive++;
                        }
                    }
                    break;
                }
            }
            return -1;
        }

        /// <summary>
        /// This is the reverse of GetActualCameraIndex. It returns 0 when the camera is not found,
        /// which cannot be told apart from the first camera.
        /// </summary>
        public int GetCameraIndexFromActualCameraIndex(string siteID, int actualCamIndex)
        {
            int countActualActive = 0;
            // There is no break after the matching list, so a second list with the same site id is
            // also scanned, and its count starts where the first one stopped.
            for (int i = 0; i < m_cameraNameList.Length; i++)
            {
                if (Convert.ToInt32(m_cameraNameList[i].siteID) == Convert.ToInt32(siteID))
                {
                    for (int j = 0; j < m_cameraNameList[i].cameraIsInstalled.Length; j++)
                    {
                        if (m_cameraNameList[i].cameraIsInstalled[j] && m_cameraNameList[i].cameraIsAccessable[j] && m_cameraNameList[i].cameraIsActive[j])
                        {
                            if (j == actualCamIndex)
                            {
                                return countActualActive;
                            }
                            countActualActive++;
                        }
                    }
                }
            }
            return 0;
        }
        #endregion

        #region receive PLAYBACK SITE LIST from server

        /// <summary>
        /// Playback chain: recorders, then bookmarks, then OnGetPlaybackTreeViewReceivedEvent. The
        /// flag marks the request as in progress.
        /// </summary>
        public void GetPlaybackSiteList()
        {
            // Set before the request, because the recorder handler checks it when the reply
            // arrives.
            m_isGettingPlaybackList = true;
            // Uses the same recorder delegate as the full-tree chain, so both chains meet in
            // m_ic_OnNXRReceivedEvent.
            m_ic.GetAllNXR(m_nxrRecvDel);
        }

        /// <summary>
        /// Serves both chains. During a full-tree request it continues with sites; during a
        /// playback request it continues with bookmarks.
        /// </summary>
        void m_ic_OnNXRReceivedEvent(object sender, NXR[] nxrs)
        {
            // Replaced on every reply, whether or not a request is pending.
            m_nxrList = nxrs;

            // Both checks can hold at once; then sites and bookmarks are both requested.
            if (m_getViewState == GetViewState.GetSiteList)
            {
                m_ic.GetSite(m_siteRecvDel);
            }

            if (m_isGettingPlaybackList)
            {
                m_ic.GetAllBookMarkList();
            }
        }

        void m_ic_OnBookMarkReceivedEvent(object sender, BookMarkObj[] bookMarks)
        {
            // The cache is always replaced; the event is raised only for a pending playback
            // request, and the flag clears so it fires once.
            m_bookMarks = bookMarks;
            if (m_isGettingPlaybackList)
            {
                m_isGettingPlaybackList = false;
                if (OnGetPlaybackTreeViewReceivedEvent != null)
                    OnGetPlaybackTreeViewReceivedEvent();
            }
        }

        /// <summary>
        /// Appends recorder nodes with their bookmarks of type 1 without clearing treeNode first.
        /// </summary>
        public void BuildPlaybackNXRListNodes(TreeNode treeNode)
        {
            // Nothing is added before the first recorder reply.
            if (m_nxrList == null) return;

            for (int i = 0; i < m_nxrList.Length; i++)
            {
                TreeNode nxrNode = new TreeNode();
                // The recorder name is padded like the site names in the playback tree.
                nxrNode.Text = m_nxrList[i].name + EXTRA_NAME_SPACE;
                // The recorder tag uses the NXR tree type with flag 1.
                nxrNode.Tag = BuildSiteNodeTag(m_nxrList[i].ID, RootSiteListTreeViewType.NXR, true);
                // This tooltip adds the recorder port after its address, separated by a colon.
                nxrNode.ToolTipText =
                    LangTranslator.Translate("Site name:") + " " + m_nxrList[i].name +
                    "\n" + LangTranslator.Translate("IP:") + " " + m_nxrList[i].IP + ":" + m_nxrList[i].port +
                    "\n" + LangTranslator.Translate("Max cameras:") + " " + m_nxrList[i].maxCamera;

                if (m_bookMarks != null)
                {
                    for (int j = 0; j < m_bookMarks.Length; j++)
                    {
                        // Only recorder bookmarks, type 1, whose siteID equals this recorder's id
                        // are attached.
                        if (m_bookMarks[j].playbackType == 1)
                        {
                            if (Convert.ToInt32(m_bookMarks[j].siteID) == Convert.ToInt32(m_nxrList[i].ID))
                            {
                                TreeNode bookmarkNode;
                                if (m_bookMarks[j].name != "")
                                {
                                    bookmarkNode = new TreeNode(m_bookMarks[j].name);
                                }
                                else
                                {
                                    bookmarkNode = new TreeNode(LangTranslator.Translate("Bookmark"));
                                }
                                bookmarkNode.ToolTipText =
                                    LangTranslator.Translate("sureREC name:") + " " + m_nxrList[i].name +
                                    "\n" + LangTranslator.Translate("Bookmark name:") + " " + m_bookMarks[j].name +
                                    "\n" + LangTranslator.Translate("Start datetime:") + " " + m_bookMarks[j].startTime +
                                    "\n" + LangTranslator.Translate("Remark:") + " " + m_bookMarks[j].remark;

                                // The bookmark tag has three fields with flag 1. IsSureRecBookmark
                                // relies on that field count.
                                bookmarkNode.Tag = BuildSiteNodeTag(m_bookMarks[j].ID, RootSiteListTreeViewType.NXR, true);
                                bookmarkNode.ImageIndex = 2;
                                bookmarkNode.SelectedImageIndex = 2;
                                nxrNode.Nodes.Add(bookmarkNode);
                            }
                        }
                    }
                }
                // Recorder nodes get image 3 and bookmarks image 2.
                nxrNode.ImageIndex = 3;
                nxrNode.SelectedImageIndex = 3;
                treeNode.Nodes.Add(nxrNode);
            }
        }

        /// <summary>
        /// Appends customers and sites that support playback, leaving out ONVIF, sureREC, Panasonic
        /// and Surevision types. treeNode is not cleared, so index j below assumes it started
        /// empty.
        /// </summary>
        public void BuildPlaybackSiteListNodes(TreeNode treeNode)
        {
            // m_customerDetail must be set; a call before the customer step throws here.
            TreeNode[] nodes = new TreeNode[m_customerDetail.Length];
            for (int i = 0; i < m_customerDetail.Length; i++)
            {
                TreeNode node = new TreeNode();
                node.Text = m_customerDetail[i].companyName;
                node.Tag = BuildSiteNodeTag(m_customerDetail[i].customerID, RootSiteListTreeViewType.SiteList, false);
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                nodes[i] = node;
            }
            treeNode.Nodes.AddRange(nodes);

            for (int i = 0; i < m_siteObj.Length; i++)
            {
                if (m_siteObj[i].siteType != SiteType.Onvif)
                {
                    if (m_siteObj[i].siteType != SiteType.sureREC)
                    {
                        if (m_siteObj[i].siteType != SiteType.SitePana)
                        {
                            if (m_siteObj[i].siteType != SiteType.SiteSurevision)
                            {
                                for (int j = 0; j < m_customerDetail.Length; j++)
                                {
                                    // Customer ids are matched as strings, as in the live trees.
                                    if (m_customerDetail[j].customerID == m_siteObj[i].CustomerID)
                                    {
                                        TreeNode siteNode = new TreeNode();
                                        m_nodeTipBuilder.Length = 0;
                                        m_nodeTipBuilder.Append(SiteName + ' ');
                                        m_nodeTipBuilder.Append(m_siteObj[i].Name);
                                        m_nodeTipBuilder.Append('\n');
                                        if (m_siteObj[i].ConnectionType == SiteObj.ConnectionTypes.AutoNAT ||
                                            m_siteObj[i].ConnectionType == SiteObj.ConnectionTypes.AutoNAT2)
                                        {
                                            m_nodeTipBuilder.Append(AutoNat + ' ');
                                            m_nodeTipBuilder.Append(m_siteObj[i].AutoNATCode);
                                            m_nodeTipBuilder.Append('\n');
                                        }
                                        else
                                        {
                                            m_nodeTipBuilder.Append(IP + ' ');
                                            m_nodeTipBuilder.Append(m_siteObj[i].Phone);
                                            m_nodeTipBuilder.Append('\n');
                                            m_nodeTipBuilder.Append(IP2 + ' ');
                                            m_nodeTipBuilder.Append(m_siteObj[i].Phone2);
                                            m_nodeTipBuilder.Append('\n');
                                        }
                                        m_nodeTipBuilder.Append(SerialNum + ' ');
                                        m_nodeTipBuilder.Append(m_siteObj[i].Serial_Num);
                                        m_nodeTipBuilder.Append('\n');
                                        m_nodeTipBuilder.Append(Model + ' ');
                                        m_nodeTipBuilder.Append(m_siteObj[i].Model);
                                        m_nodeTipBuilder.Append('\n');
                                        m_nodeTipBuilder.Append(Address + ' ');
                                        m_nodeTipBuilder.Append("\r\n" +
                                            m_siteObj[i].Address1 + "\r\n" +
                                            m_siteObj[i].Address2 + "\r\n" +
                                            m_siteObj[i].Address3);
                                        m_nodeTipBuilder.Append('\n');
                                        m_nodeTipBuilder.Append(Remark + ' ');
                                        m_nodeTipBuilder.Append(m_siteObj[i].remarks);

                                        siteNode.ToolTipText = m_nodeTipBuilder.ToString();

                                        siteNode.Tag = BuildSiteNodeTag(m_siteObj[i].SiteID, RootSiteListTreeViewType.SiteList, false);

                                        // The SD card child gets a four-field tag ending in
                                        // SDCard, so IsSDCardPlayback can tell it apart.
                                        if (m_siteObj[i].isSupportSD)
                                        {
                                            // Added before any bookmark, so the SD card node is
                                            // always the site's first child.
                                            TreeNode sdNode = new TreeNode(LangTranslator.Translate("SD card"));
                                            sdNode.Tag = BuildSiteNodeTag(m_siteObj[i].SiteID, RootSiteListTreeViewType.SiteList, false, SD_CARD_TAG_KEY_WORD);
                                            sdNode.ImageIndex = 4;
                                            sdNode.SelectedImageIndex = 4;
                                            siteNode.Nodes.Add(sdNode);
                                        }

                                        if (m_bookMarks != null)
                                        {
                                            for (int k = 0; k < m_bookMarks.Length; k++)
                                            {
                                                // Site bookmarks are type 0; recorder bookmarks
                                                // (type 1) go under recorder nodes.
                                                if (m_bookMarks[k].playbackType == 0)
                                                {
                                                    if (Convert.ToInt32(m_bookMarks[k].siteID) == Convert.ToInt32(m_siteObj[i].SiteID))
                                                    {
                                                        TreeNode bookmarkNode;
                                                        if (m_bookMarks[k].name != "")
                                                        {
                                                            bookmarkNode = new TreeNode(m_bookMarks[k].name);
                                                        }
                                                        else
                                                        {
                                                            // The fallback name here is the literal text
                                                            // "Bookmark", not translated as in the recorder
                                                            // version.
                                                            bookmarkNode = new TreeNode("Bookmark");
                                                        }
                                                        bookmarkNode.ToolTipText =
                                                            LangTranslator.Translate("Site name:") + " " + m_siteObj[i].Name +
                                                            "\n" + LangTranslator.Translate("Bookmark name:") + " " + m_bookMarks[k].name +
                                                            "\n" + LangTranslator.Translate("Start datetime:") + " " + m_bookMarks[k].startTime +
                                                            "\n" + LangTranslator.Translate("Remark:") + " " + m_bookMarks[k].remark;

                                                        // Here the bookmark tag also has three fields, so
                                                        // IsSureRecBookmark counts it as a recorder bookmark
                                                        // too.
                                                        bookmarkNode.Tag = BuildSiteNodeTag(m_bookMarks[k].ID, RootSiteListTreeViewType.SiteList, false);
                                                        bookmarkNode.ImageIndex = 2;
                                                        bookmarkNode.SelectedImageIndex = 2;
                                                        siteNode.Nodes.Add(bookmarkNode);
                                                    }
                                                }
                                            }
                                        }
                                        // The text is set after the children; site names are
                                        // padded here too.
                                        siteNode.Text = m_siteObj[i].Name + EXTRA_NAME_SPACE;
                                        // Playback site nodes use image 1 for every site type.
                                        siteNode.ImageIndex = 1;
                                        siteNode.SelectedImageIndex = 1;
                                        treeNode.Nodes[j].Nodes.Add(siteNode);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null, not an empty array, when there are no matches or no bookmarks. Ids are
        /// compared across both playback types.
        /// </summary>
        public BookMarkObj[] GetBookMarkBySiteID(string siteID)
        {
            if (m_bookMarks != null)
            {
                // Two passes: count first, then fill an array of exactly that size.
                int count = 0;
                for (int i = 0; i < m_bookMarks.Length; i++)
                {
                    if (Convert.ToInt32(m_bookMarks[i].siteID) == Convert.ToInt32(siteID))
                    {
                        count++;
                    }
                }
                if (count > 0)
                {
                    BookMarkObj[] bks = new BookMarkObj[count];

                    int k = 0;
                    for (int i = 0; i < m_bookMarks.Length; i++)
                    {
                        if (Convert.ToInt32(m_bookMarks[i].siteID) == Convert.ToInt32(siteID))
                        {
                            bks[k++] = m_bookMarks[i];
                        }
                    }
                    return bks;
                }
            }
            return null;
        }

        public BookMarkObj[] GetBookMark()
        {
            // Returns the cached array itself, or null before the first bookmark reply.
            return m_bookMarks;
        }

        public BookMarkObj GetBookMarkByID(string id)
        {
            // There is no null check, so this throws before the first bookmark reply.
            for (int i = 0; i < m_bookMarks.Length; i++)
            {
                if (Convert.ToInt32(m_bookMarks[i].ID) == Convert.ToInt32(id))
                {
                    return m_bookMarks[i];
                }
            }
            return null;
        }

        public VideoViewNode GetGroupVideoViewNodeByID(object tag)
        {
            // The tag is read as a layout tag, so a tag without '-' gives the root id "0".
            string id = GetVideoViewID(tag);
            for (int i = 0; i < m_groupVideoViewNodes.Length; i++)
            {
                if (Convert.ToInt32(m_groupVideoViewNodes[i].ID) == Convert.ToInt32(id))
                {
                    return m_groupVideoViewNodes[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the node type as an int, or -1 for an unknown id. GetFirstFolderInTreeView
        /// treats 0 as a folder.
        /// </summary>
        public int GetGroupVideoViewType(object tag)
        {
            string id = GetVideoViewID(tag);
            for (int i = 0; i < m_groupVideoViewNodes.Length; i++)
            {
                if (Convert.ToInt32(m_groupVideoViewNodes[i].ID) == Convert.ToInt32(id))
                {
                    return (int)m_groupVideoViewNodes[i].type;
                }
            }
            return -1;
        }

        /// <summary>
        /// Sends the node metadata and then the layout file. Tags whose type cannot be parsed fall
        /// back to GroupViews.
        /// </summary>
        public void UpdateGroupVideoView(object tag, VideoViewNode node, VideoViewXml.VideoView view)
        {
            switch (this.GetTreeViewNodeViewType(tag))
            {
                case RootViewListTreeViewType.GroupViews:
                    // Node metadata is sent before the file, and neither return value is checked.
                    m_ic.UpdateGroupTreeNode(node.ID, node.name, node.type, node.parentID, node.groupID);
                    VideoViewSerializationManager serializationManager = new VideoViewSerializationManager();
                    string xmlFileString = serializationManager.Serialize(view);
                    m_ic.UpdateGVideoViewFile(xmlFileString, node.ID, view.Style);
                    break;
                case RootViewListTreeViewType.MyViews:
                    m_ic.UpdateMyTreeNode(node.ID, node.name, node.type, node.parentID, node.groupID);
                    // Switch sections share one scope, so this case reuses the variables declared
                    // in the GroupViews case.
                    serializationManager = new VideoViewSerializationManager();
                    xmlFileString = serializationManager.Serialize(view);
                    m_ic.UpdateMyVideoViewFile(xmlFileString, node.ID, view.Style);
                    break;
            }
        }

        /// <summary>
        /// The comparison ignores trailing spaces and is case-sensitive. The current view's own
        /// name does not count as a clash.
        /// </summary>
        public bool CheckGroupVideoViewNameExist(string newName, string currentVideoViewID)
        {
            for (int i = 0; i < m_groupVideoViewNodes.Length; i++)
            {
                // A node with a null name throws here.
                if (m_groupVideoViewNodes[i].name.TrimEnd().Equals(newName.TrimEnd()))
                {
                    // A matching name on another id returns true; a match on currentVideoViewID
                    // itself is passed over and the search goes on.
                    if (Convert.ToInt32(m_groupVideoViewNodes[i].ID) != Convert.ToInt32(currentVideoViewID))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Only three-field tags hold a bookmark id; any other tag gives "0".
        /// </summary>
        public string GetBookmarkIndexFromTag(object tag)
        {
            // The cast throws for a non-string tag, and nothing here catches it. For "0-25-1" this
            // returns "25".
            string tagString = (string)tag;
            string[] strTag = tagString.Split(new char[] { '-' });
            if (strTag.Length == 3)
            {
                return strTag[1];
            }
            else
            {
                return "0";
            }
        }

        public bool IsSDCardPlayback(object tag)
        {
            string tagString = (string)tag;
            string[] strTag = tagString.Split(new char[] { '-' });
            // Only four-field tags can be SD card tags; camera tags also have four fields but end
            // in "0".
            if (strTag.Length == 4)
            {
                if (strTag[3] == SD_CARD_TAG_KEY_WORD)
                    return true;
                else
                    return false;
            }
            return false;
        }

        public bool IsSureRecBookmark(object tag)
        {
            string tagString = (string)tag;
            string[] strTag = tagString.Split(new char[] { '-' });
            // Any three-field tag returns true, including customer, site and recorder tags, not
            // only bookmarks.
            if (strTag.Length == 3)
            {
                return true;
            }
            return false;
        }
        #endregion

        public string GetVideoViewNameByID(string id)
        {
            if (m_groupVideoViewNodes != null)
            {
                for (int i = 0; i < m_groupVideoViewNodes.Length; i++)
                {
                    // A non-numeric id throws, as does a non-numeric node id.
                    if (Convert.ToInt32(m_groupVideoViewNodes[i].ID) == Convert.ToInt32(id))
                    {
                        return m_groupVideoViewNodes[i].name;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// DoDragDrop blocks until the drop ends, so the node is dragged first and the tagged
        /// string second, as a separate drag.
        /// </summary>
        public void DoVideoViewDragDrop(TreeView sender, ItemDragEventArgs e)
        {
            TreeNode node = (TreeNode)(e.Item);
            if (node != null)
            {
                // The node object is offered first, for drop targets that expect a TreeNode.
                sender.DoDragDrop(node, DragDropEffects.Move);
                // For example a view tag "0-15" gives "VMSTreeNode-0-15", which is the three-field
                // form TryVMSDragDropVideoView accepts.
                string dataStr = TreeNodeString + TagSeparator + node.Tag;
                sender.DoDragDrop(dataStr, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Only site-list nodes can be dragged. Camera nodes at level 2 carry the real camera
        /// index, mapped from their position among the visible children.
        /// </summary>
        public void DoSiteDragDrop(TreeView sender, ItemDragEventArgs e)
        {
            TreeNode node = (TreeNode)(e.Item);
            if (node != null)
            {
                if (node.Tag != null)
                {
                    // For site and camera tags the second field is the site id; for customer and
                    // recorder tags it is their own id.
                    string videoViewID = GetVideoViewID(node.Tag);
                    RootSiteListTreeViewType curTreeType = GetTreeSiteNodeViewType(node.Tag);
                    switch (curTreeType)
                    {
                        case RootSiteListTreeViewType.SiteList:
                            // Customers and sites send camera index 0.
                            int camIndex = 0;
                            if (node.Level == 2)
                            {
                                camIndex = GetActualCameraIndex(Convert.ToString(videoViewID), node.Index);
                            }
                            // For example a camera node "0-7-3-0" at level 2 gives
                            // "VMSTreeNode-2-0-7-3-0-3".
                            string dataStr = TreeNodeString + TagSeparator + node.Level + TagSeparator + node.Tag + TagSeparator + camIndex;
                            sender.DoDragDrop(dataStr, DragDropEffects.Move);
                            break;
                    }
                }
            }
        }

        #region Disposable
        public void Dispose()
        {
            // A new delegate instance removes the earlier one, because delegates compare equal by
            // target and method.
            m_ic.OnVideoViewXMLFileReceivedEvent -= new IC.VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
            m_ic.OnGroupVideoViewInsertedEvent -= new IC.VVInfoClient.GroupVideoViewInsertedEvent(m_ic_OnGroupVideoViewInsertedEvent);
            m_ic.OnCustomerReceivedEvent -= new IC.VVInfoClient.CustomerReceivedEvent(m_ic_OnCustomerReceivedEvent);
            m_ic.OnGroupVideoViewReceivedEvent -= new IC.VVInfoClient.GroupVideoViewReceivedEvent(m_ic_OnGroupVideoViewReceivedEvent);
            m_ic.OnSiteReceivedEvent -= new IC.VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            m_ic.OnNXRReceivedEvent -= new IC.VVInfoClient.NXRReceivedEvent(m_ic_OnNXRReceivedEvent);
            m_ic.OnBookMarkReceivedEvent -= new IC.VVInfoClient.BookMarkReceivedEvent(m_ic_OnBookMarkReceivedEvent);
            m_ic.OnCameraNameListReceivedEvent -= new IC.VVInfoClient.CameraNameListReceivedEvent(m_ic_OnCameraNameListReceivedEvent);
        }
        #endregion

        public SiteObj[] GetSiteObjs()
        {
            // Callers get a deep copy; GetSiteObjectBySiteID hands out the live objects.
            return (SiteObj[])(EnvironmentManager.DeepClone(m_siteObj));
        }

        /// <summary>
        /// The argument is ignored; sureREC sites are always filtered out.
        /// </summary>
        public SiteObj[] GetSiteObjs(bool isFilterSureRecV3Type)
        {
            // The copy is filtered, so the returned sites are copies and the cache is not touched.
            SiteObj[] sites = (SiteObj[])(EnvironmentManager.DeepClone(m_siteObj));
            List<SiteObj> sList = new List<SiteObj>();
            for (int i = 0; i < sites.Length; i++)
            {
                if (sites[i].siteType != SiteType.sureREC)
                {
                    sList.Add(sites[i]);
                }
            }
            return sList.ToArray();
        }

        /// <summary>
        /// Builds fresh CustomerObj instances from the sorted details, so their order is by company
        /// name.
        /// </summary>
        public List<CustomerObj> CustomerObjList()
        {
            // GetCustomers returns the live sorted array; before the customer step it is null, and
            // Length throws below.
            CustomerDetail[] cus = GetCustomers();
            List<CustomerObj> cusObjList = new List<CustomerObj>();
            for (int i = 0; i < cus.Length; i++)
            {
                CustomerObj cusObj = new CustomerObj();
                cusObj.CompanyName = cus[i].companyName;
                cusObj.ID = cus[i].customerID;
                cusObj.MaxThroughPut = cus[i].maxThroughput;
                cusObjList.Add(cusObj);
            }
            return cusObjList;
        }

        public CustomerDetail[] GetCustomers()
        {
            return m_customerDetail;
        }

        public string GetCompanyByCustomerId(string customerId)
        {
            for (int i = 0; i < m_customerDetail.Length; i++)
            {
                // Exact string comparison, unlike the integer id checks elsewhere.
                if (m_customerDetail[i].customerID.Equals(customerId))
                {
                    return m_customerDetail[i].companyName;
                }
            }
            return string.Empty;
        }

        public CameraNameList[] GetCameraNameList()
        {
            return (CameraNameList[])EnvironmentManager.DeepClone(m_cameraNameList);
        }

        public string[] GetCameraNameList(string siteID)
        {
            if (!string.IsNullOrEmpty(siteID))
            {
                for (int i = 0; i < m_cameraNameList.Length; i++)
                {
                    if (Convert.ToInt32(m_cameraNameList[i].siteID) == Convert.ToInt32(siteID))
                    {
                        // Returns the cached array itself, so changes made by the caller reach
                        // later trees.
                        return m_cameraNameList[i].cameraNameList;
                    }
                }
            }
            return null;
        }

        public bool[] GetCameraActiveList(string siteID)
        {
            if (!string.IsNullOrEmpty(siteID))
            {
                for (int i = 0; i < m_cameraNameList.Length; i++)
                {
                    if (Convert.ToInt32(m_cameraNameList[i].siteID) == Convert.ToInt32(siteID))
                    {
                        // Returns the live flag array, or null for an unknown or empty id.
                        return m_cameraNameList[i].cameraIsActive;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the installed camera count, or MAX_NUM_OF_CAM when the site is unknown or the id
        /// is empty.
        /// </summary>
        public int GetMaxNumOfCam(string siteID)
        {
            if (!string.IsNullOrEmpty(siteID))
            {
                for (int i = 0; i < m_cameraNameList.Length; i++)
                {
                    if (Convert.ToInt32(m_cameraNameList[i].siteID) == Convert.ToInt32(siteID))
                    {
                        // This is the count field, not the length of the flag arrays.
                        return m_cameraNameList[i].installedCam;
                    }
                }
            }
            return ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM;
        }

        public bool[] GetCameraAccessRight(string siteID)
        {
            // Unknown sites leave every entry false.
            bool[] accessRight = new bool[ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM];
            for (int i = 0; i < m_cameraNameList.Length; i++)
            {
                if (Convert.ToInt32(m_cameraNameList[i].siteID) == Convert.ToInt32(siteID))
                {
                    for (int j = 0; j < m_cameraNameList[i].cameraIsAccessable.Length; j++)
                    {
                        // A flag array longer than MAX_NUM_OF_CAM throws here.
                        accessRight[j] = m_cameraNameList[i].cameraIsAccessable[j];
                    }
                    break;
                }
            }
            return accessRight;
        }

        public TreeNode GetTreeNodeByVideoViewID(int id, TreeNode parentNode)
        {
            for (int i = 0; i < parentNode.Nodes.Count; i++)
            {
                // Tags are read with GetVideoViewID, so untagged nodes and the int-tagged root
                // count as id 0.
                if (Convert.ToInt32(GetVideoViewID(parentNode.Nodes[i].Tag)) == id)
                {
                    return parentNode.Nodes[i];
                }
                else if (parentNode.Nodes[i].Nodes.Count > 0)
                {
                    TreeNode findNode = GetTreeNodeByVideoViewID(id, parentNode.Nodes[i]);
                    if (findNode != null)
                    {
                        return findNode;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Migrates old layout files on disk. When a layout of one of three styles has no file
        /// under its own style folder, the file found in another style folder is rewritten to
        /// view4x4 and uploaded again. Returns true if any file was uploaded.
        /// </summary>
        public bool CheckGroupVideoView()
        {
            bool isUpdate = false;
            try
            {
                string oldVVFilePath = "";
                string newVVFilePath = "";

                string vvCustomizedPath = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV";
                // Copies go to a staging folder and not the source path, because the uploaded copy
                // must keep the old file in place.
                string tempXmlExportFolder = vvCustomizedPath + Path.DirectorySeparatorChar + "TempImport" + Path.DirectorySeparatorChar;
                string copyXmlExportFolder = vvCustomizedPath + Path.DirectorySeparatorChar + "GroupVideoView" + Path.DirectorySeparatorChar + "view4x4" + Path.DirectorySeparatorChar;

                AsyncLogWriter.logMessage(this, "CheckGroupVideoView, filePath=" + vvCustomizedPath);

                // The staging folder is created on the first call, and later calls reuse it.
                if (!Directory.Exists(tempXmlExportFolder))
                {
                    Directory.CreateDirectory(tempXmlExportFolder);
                }

                // A null group-view cache throws here; the catch logs it, and false is returned.
                for (int i = 0; i < m_groupVideoViewNodes.Length; i++)
                {
                    if (m_groupVideoViewNodes[i].videoViewStyle == VideoViewStyles.Style.view1b10m)
                    {
                        // For example, a view1b10m layout with id 15 is looked for under
                        // GroupVideoView, view1b10m, 15 in the common documents folder, and if it
                        // is missing, under GroupVideoView, view1b12m, 15.
                        oldVVFilePath = vvCustomizedPath + Path.DirectorySeparatorChar + "GroupVideoView" + Path.DirectorySeparatorChar + m_groupVideoViewNodes[i].videoViewStyle.ToString() + Path.DirectorySeparatorChar + m_groupVideoViewNodes[i].ID;

                        if (!File.Exists(oldVVFilePath))
                        {
                            newVVFilePath = vvCustomizedPath + Path.DirectorySeparatorChar + "GroupVideoView" + Path.DirectorySeparatorChar + "view1b12m" + Path.DirectorySeparatorChar + m_groupVideoViewNodes[i].ID;
                            if (File.Exists(newVVFilePath))
                            {
                                // This edits the source file in place before copying it, so the
                                // local file is also changed to view4x4.
                                ReplaceInFile(newVVFilePath, "Style=\"view1b12m\"", "Style=\"view4x4\"");

                                // true overwrites an earlier staged copy with the same id.
                                File.Copy(newVVFilePath, tempXmlExportFolder + m_groupVideoViewNodes[i].ID, true);
                                // The staged copy is uploaded under the node's own id with style
                                // view4x4, whatever style the node has in the cache.
                                m_ic.UpdateGVideoViewFile(tempXmlExportFolder + m_groupVideoViewNodes[i].ID, m_groupVideoViewNodes[i].ID, VideoViewStyles.Style.view4x4);
                                isUpdate = true;
                            }
                        }
                    }
                    else if (m_groupVideoViewNodes[i].videoViewStyle == VideoViewStyles.Style.view1b12m)
                    {
                        oldVVFilePath = vvCustomizedPath + Path.DirectorySeparatorChar + "GroupVideoView" + Path.DirectorySeparatorChar + m_groupVideoViewNodes[i].videoViewStyle.ToString() + Path.DirectorySeparatorChar + m_groupVideoViewNodes[i].ID;

                        if (!File.Exists(oldVVFilePath))
                        {
                            newVVFilePath = vvCustomizedPath + Path.DirectorySeparatorChar + "GroupVideoView" + Path.DirectorySeparatorChar + "view3x5" + Path.DirectorySeparatorChar + m_groupVideoViewNodes[i].ID;
                            if (File.Exists(newVVFilePath))
                            {
                                ReplaceInFile(newVVFilePath, "Style=\"view3x5\"", "Style=\"view4x4\"");

                                File.Copy(newVVFilePath, tempXmlExportFolder + m_groupVideoViewNodes[i].ID, true);
                                m_ic.UpdateGVideoViewFile(tempXmlExportFolder + m_groupVideoViewNodes[i].ID, m_groupVideoViewNodes[i].ID, VideoViewStyles.Style.view4x4);
                                isUpdate = true;
                            }
                        }
                    }
                    else if (m_groupVideoViewNodes[i].videoViewStyle == VideoViewStyles.Style.view5x5)
                    {
                        oldVVFilePath = vvCustomizedPath + Path.DirectorySeparatorChar + "GroupVideoView" + Path.DirectorySeparatorChar + m_groupVideoViewNodes[i].videoViewStyle.ToString() + Path.DirectorySeparatorChar + m_groupVideoViewNodes[i].ID;

                        if (!File.Exists(oldVVFilePath))
                        {
                            newVVFilePath = vvCustomizedPath + Path.DirectorySeparatorChar + "GroupVideoView" + Path.DirectorySeparatorChar + "view4x4" + Path.DirectorySeparatorChar + m_groupVideoViewNodes[i].ID;
                            if (File.Exists(newVVFilePath))
                            {
                                // This branch uploads the file unchanged, because its style text
                                // is already view4x4.
                                File.Copy(newVVFilePath, tempXmlExportFolder + m_groupVideoViewNodes[i].ID, true);
                                m_ic.UpdateGVideoViewFile(tempXmlExportFolder + m_groupVideoViewNodes[i].ID, m_groupVideoViewNodes[i].ID, VideoViewStyles.Style.view4x4);
                                isUpdate = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }

            return isUpdate;
        }

        /// <summary>
        /// searchText is a regular expression, so its characters are read as regex syntax. The file
        /// is rewritten with StreamWriter's default encoding.
        /// </summary>
        private void ReplaceInFile(string filePath, string searchText, string replaceText)
        {
            string content = "";
            // The reader is closed before the writer opens the same path.
            using (StreamReader reader = new StreamReader(filePath))
            {
                content = reader.ReadToEnd();
            }

            // The patterns used here hold only letters, digits, '=' and quotes, which have no
            // special meaning in a regular expression, so they match literally.
            content = System.Text.RegularExpressions.Regex.Replace(content, searchText, replaceText);

            // StreamWriter(path) overwrites the file from the start.
            using (StreamWriter writer = new StreamWriter(filePath))
            {
                writer.Write(content);
            }
        }

        /// <summary>
        /// Searches only level 1, the site nodes under customers or recorders, comparing the second
        /// tag field with id.
        /// </summary>
        public TreeNode GetTreeNodeBySiteID(int id, TreeView parentNode)
        {
            // Customer and recorder nodes at level 0 are not compared.
            for (int i = 0; i < parentNode.Nodes.Count; i++)
            {
                for (int j = 0; j < parentNode.Nodes[i].Nodes.Count; j++)
                {
                    if (Convert.ToInt32(GetVideoViewID(parentNode.Nodes[i].Nodes[j].Tag)) == id)
                    {
                        return parentNode.Nodes[i].Nodes[j];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Searches only level 2, the camera nodes. Camera tags hold the site id in the second
        /// field, so this returns the first camera of that site.
        /// </summary>
        public TreeNode GetTreeNodeWithAllSiteBySiteID(int id, TreeView parentNode)
        {
            for (int i = 0; i < parentNode.Nodes.Count; i++)
            {
                for (int j = 0; j < parentNode.Nodes[i].Nodes.Count; j++)
                {
                    for (int k = 0; k < parentNode.Nodes[i].Nodes[j].Nodes.Count; k++)
                    {
                        if (Convert.ToInt32(GetVideoViewID(parentNode.Nodes[i].Nodes[j].Nodes[k].Tag)) == id)
                        {
                            return parentNode.Nodes[i].Nodes[j].Nodes[k];
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// For GarraRex sites, the kind of device is taken from the serial number prefix.
        /// Unknown sites give Others, sureREC gives TxerCloud, and other types give ONVIF.
        /// </summary>
        public TxerTypes GetTxerTypeBySiteID(string siteID)
        {
            SiteObj site = this.GetSiteObjectBySiteID(siteID);
            // Every branch below assigns type, so this starting value is never returned.
            TxerTypes type = TxerTypes.TxerCloud;
            if (site != null)
            {
                string serialNum = site.Serial_Num;
                if (site.siteType == SiteType.GarraRex)
                {
                    // Throws if the serial number is shorter than three characters or null.
                    if (serialNum.Substring(0, 3).Equals("VTC"))
                    {
                        type = TxerTypes.TxerVTC;
                    }
                    else if (serialNum.Substring(0, 3).Equals("CXS"))
                    {
                        type = TxerTypes.CX;
                    }
                    else if (serialNum.Substring(0, 3).Equals("NXS"))
                    {
                        type = TxerTypes.NX;
                    }
                    else if (serialNum.Substring(0, 3).Equals("MXS"))
                    {
                        type = TxerTypes.MX;
                    }
                    else if (serialNum.Substring(0, 3).Equals("GXS"))
                    {
                        type = TxerTypes.GX;
                    }
                    else if (serialNum.Substring(0, 3).Equals("RXS"))
                    {
                        type = TxerTypes.RXS;
                    }
                    else if (serialNum.Substring(0, 3).Equals("MXC"))
                    {
                        type = TxerTypes.MXC;
                    }
                    else if (serialNum.Contains(Global.TVT_SERIAL_KEYWORDS_JN) ||
                        serialNum.Contains(Global.TVT_SERIAL_KEYWORDS_KN) ||
                        serialNum.Contains(Global.TVT_SERIAL_KEYWORDS_MP) ||
                        serialNum.Contains(Global.TVT_SERIAL_KEYWORDS_VN))
                    {
                        type = TxerTypes.Tvt;
                    }
                    else
                    {
                        type = TxerTypes.Others;
                    }
                }
                else if (site.siteType == SiteType.sureREC)
                {
                    type = TxerTypes.TxerCloud;
                }
                else
                {
                    // Any other site type, such as Onvif or SitePana, counts as ONVIF here, while
                    // the static version gives SitePana its own type.
                    type = TxerTypes.ONVIF;
                }
            }
            else
            {
                type = TxerTypes.Others;
            }
            return type;
        }

        /// <summary>
        /// This static version has fewer prefixes than GetTxerTypeBySiteID and no TVT check, and
        /// types it does not list give TxerCloud.
        /// </summary>
        public static TxerTypes GetTxerTypeBySerialNum(GarraRex.Objects.SiteType siteType, string serialNo)
        {
            // sureREC and any type not listed keep this starting value.
            TxerTypes type = TxerTypes.TxerCloud;
            if (siteType == SiteType.GarraRex)
            {
                // Serial numbers shorter than three characters throw.
                if (serialNo.Substring(0, 3) == "VTC")
                {
                    type = TxerTypes.TxerVTC;
                }
                else if (serialNo.Substring(0, 3) == "CXS")
                {
                    type = TxerTypes.CX;
                }
                else if (serialNo.Substring(0, 3) == "NXS")
                {
                    type = TxerTypes.NX;
                }
                else if (serialNo.Substring(0, 3) == "MXS")
                {
                    type = TxerTypes.MX;
                }
                else if (serialNo.Substring(0, 3) == "GXS")
                {
                    type = TxerTypes.GX;
                }
                else
                {
                    type = TxerTypes.Others;
                }
            }
            else if (siteType == SiteType.Onvif)
            {
                type = TxerTypes.ONVIF;
            }
            else if (siteType == SiteType.SitePana)
            {
                type = TxerTypes.TxerPanasonic;
            }
            else if (siteType == SiteType.SiteSurevision)
            {
                type = TxerTypes.ONVIF;
            }
            return type;
        }

        /// <summary>
        /// This ignores site type; serial numbers shorter than three characters throw.
        /// </summary>
        public static TxerTypes GetTxerTypeBySerialNum(string serialNo)
        {
            TxerTypes type = TxerTypes.TxerCloud;
            if (serialNo.Substring(0, 3) == "VTC")
            {
                type = TxerTypes.TxerVTC;
            }
            else if (serialNo.Substring(0, 3) == "CXS")
            {
                type = TxerTypes.CX;
            }
            else if (serialNo.Substring(0, 3) == "NXS")
            {
                type = TxerTypes.NX;
            }
            else if (serialNo.Substring(0, 3) == "MXS")
            {
                type = TxerTypes.MX;
            }
            else if (serialNo.Substring(0, 3) == "GXS")
            {
                type = TxerTypes.GX;
            }
            else if (serialNo.Substring(0, 3) == "RXS")
            {
                type = TxerTypes.RXS;
            }
            else if (serialNo.Substring(0, 3) == "MXC")
            {
                type = TxerTypes.MXC;
            }
            else
            {
                type = TxerTypes.Others;
            }
            return type;
        }

        public void SetIsAdminGroupUser(bool isAdminGroupUser)
        {
            m_isAdminGroupUser = isAdminGroupUser;
        }

        public bool GetIsAdminGroupUser()
        {
            return m_isAdminGroupUser;
        }

        private void ChangeEditSiteStatus()
        {
        }

        #region sureREC v3 or earlier common site presentation

        /// <summary>
        /// The first tag field read as NodeTypes. Untagged nodes count as Site.
        /// </summary>
        public static NodeTypes GetNodeTypes(TreeNode node)
        {
            // For a tag "3-7-0" this returns (NodeTypes)3; a non-numeric first field throws.
            if (node.Tag != null)
            {
                return (NodeTypes)(Convert.ToInt32((node.Tag.ToString().Split('-'))[0]));
            }
            return NodeTypes.Site;
        }

        /// <summary>
        /// Throws if a tag has no '-' field or the field is not numeric; the ListViewItem version
        /// catches that and returns 0.
        /// </summary>
        public static int GetNodeID(TreeNode node)
        {
            if (node.Tag != null)
            {
                return Convert.ToInt32((node.Tag.ToString().Split('-'))[1]);
            }
            return 0;
        }

        public static int GetNodeID(ListViewItem item)
        {
            try
            {
                if (item.Tag != null)
                {
                    return Convert.ToInt32((item.Tag.ToString().Split('-'))[1]);
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
                // This also covers a tag without '-', where index 1 is out of range.
                return 0;
            }
        }

        /// <summary>
        /// Returns the recorder's throughput for its active connection type, falling back to the
        /// default when needed.
        /// </summary>
        public GarraRex.Objects.NXR.ThroughputList GetThroughput(string nxrID)
        {
            try
            {
                // A null recorder list throws NullReferenceException, which the catch turns into
                // the default.
                for (int i = 0; i < m_nxrList.Length; i++)
                {
                    // nxrID is parsed on every pass; a non-numeric value throws and gives the
                    // default.
                    if (Convert.ToInt32(nxrID) == Convert.ToInt32(m_nxrList[i].ID))
                    {
                        if (m_nxrList[i].throughputType == GarraRex.Objects.NXR.ThroughputType.Broadband)
                        {
                            return m_nxrList[i].broadbandThroughput;
                        }
                        else if (m_nxrList[i].throughputType == GarraRex.Objects.NXR.ThroughputType.Narrow)
                        {
                            return m_nxrList[i].narrowbandThroughput;
                        }
                        else if (m_nxrList[i].throughputType == GarraRex.Objects.NXR.ThroughputType.LAN)
                        {
                            return m_nxrList[i].lanThroughput;
                        }
                    }
                }
            }
            catch
            {
                return DEFAULT_THROUGH_PUT_WHEN_ERROR_OCCUR;
            }
            return DEFAULT_THROUGH_PUT_WHEN_ERROR_OCCUR;
        }

        /// <summary>
        /// check if a site or a customer is sureREC 3 or an ordinary one by tag.
        /// </summary>
        public bool GetIsSureRECSiteOrGroup(object tag)
        {
            // A null tag becomes an empty string and returns false.
            string tagString = Convert.ToString(tag);
            string[] strTag = tagString.Split(new char[] { '-' });
            // For a site tag "0-7-1" the third field is "1", and true is returned.
            if (strTag.Length == 3)
            {
                if (strTag[2] == "1")
                    return true;
                else
                    return false;
            }
            else if (strTag.Length == 4)
            {
                if (strTag[3] == "1")
                    return true;
                else
                    return false;
            }
            return false;
        }
        #endregion
        #region BackSocket connection failed record
        /// <summary>
        /// Called after a connection to one camera fails: switches that camera between the two
        /// addresses. It switches only if the other address is not empty.
        /// </summary>
        public void SetConnectionFailedForASite(string siteID, int camIdx)
        {
            if (string.IsNullOrEmpty(siteID))
                return;

            // Unknown sites are ignored, and no switch is recorded.
            SiteObj siteObj = GetSiteObjectBySiteID(siteID);
            if (siteObj != null)
            {
                // The check and the switch are done under one lock so parallel failures cannot
                // switch twice in a row.
                lock (m_lockSiteAndUrl)
                {
                    // No entry yet counts as index 0, so a first failure moves to Phone2 if it is
                    // set; with an empty Phone2 the index stays 0.
                    if (GetSuitablePhoneIdxForASite(siteID, camIdx) == 0)
                    {
                        if (!string.IsNullOrEmpty(siteObj.Phone2))
                        {
                            SetSuitablePhoneIdxForASite(siteID, camIdx, 1);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(siteObj.Phone))
                        {
                            SetSuitablePhoneIdxForASite(siteID, camIdx, 0);
                        }
                    }
                }
            }
        }

        private string GetPhoneForASite(string siteID, int phoneIdx)
        {
            SiteObj siteObj = GetSiteObjectBySiteID(siteID);
            if (siteObj != null)
            {
                // This lock is re-entered from GetSuitablePhoneForASite; Monitor is re-entrant on
                // the same thread.
                lock (m_lockSiteAndUrl)
                {
                    if (phoneIdx == 0)
                    {
                        return siteObj.Phone;
                    }
                    else
                    {
                        return siteObj.Phone2;
                    }
                }
            }
            return "";
        }

        private void SetSuitablePhoneIdxForASite(string siteID, int camIdx, int phoneIdx)
        {
            lock (m_lockSiteAndUrl)
            {
                // A non-numeric id throws inside the lock, and the lock statement still releases
                // the monitor.
                int intSiteID = Convert.ToInt32(siteID);
                // Keys use the integer site id, so "007" and "7" share an entry. For example site
                // 7, camera 2 gives "7_2".
                string key = intSiteID.ToString() + "_" + camIdx;

                if (!m_siteAndUrlDict.ContainsKey(key))
                {
                    m_siteAndUrlDict.Add(key, phoneIdx);
                }
                else
                {
                    m_siteAndUrlDict[key] = phoneIdx;
                }
            }
        }

        private int GetSuitablePhoneIdxForASite(string siteID, int camIdx)
        {
            lock (m_lockSiteAndUrl)
            {
                int intSiteID = Convert.ToInt32(siteID);
                string key = intSiteID.ToString() + "_" + camIdx;

                if (m_siteAndUrlDict.ContainsKey(key))
                {
                    return m_siteAndUrlDict[key];
                }
            }
            // No entry means the first address (index 0).
            return 0;
        }

        /// <summary>
        /// Returns the address to use for one camera: the first one until a failure switches it.
        /// The first call records index 0 for the key.
        /// </summary>
        public string GetSuitablePhoneForASite(string siteID, int camIdx)
        {
            // Unknown sites return "" without creating an entry.
            SiteObj siteObj = GetSiteObjectBySiteID(siteID);
            if (siteObj != null)
            {
                lock (m_lockSiteAndUrl)
                {
                    int intSiteID = Convert.ToInt32(siteID);
                    string key = intSiteID.ToString() + "_" + camIdx;
                    if (!m_siteAndUrlDict.ContainsKey(key))
                    {
                        // The first call records index 0 and returns Phone directly.
                        m_siteAndUrlDict.Add(key, 0);
                        return siteObj.Phone;
                    }
                    else
                    {
                        int phoneIdx = m_siteAndUrlDict[key];
                        // GetPhoneForASite looks the site up again and takes the same lock.
                        return GetPhoneForASite(siteID, phoneIdx);
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Guards m_siteAndUrlDict and the reads of the site addresses in the address helpers.
        /// </summary>
        private readonly object m_lockSiteAndUrl = new object();
        /// <summary>
        /// Keys are "siteID_camIdx", values are the address index (0 Phone, 1 Phone2). Access is
        /// guarded by m_lockSiteAndUrl.
        /// </summary>
        private Dictionary<string, int> m_siteAndUrlDict = new Dictionary<string, int>();
        #endregion
    }
}
