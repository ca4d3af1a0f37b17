/*
 * Queues site records to be added to or updated in the database through the VVInfoClient, sending
 * one at a time, and keeps a copy of the sites already stored. AddUpdateSiteToDB fills four
 * queues. AddUpdateNextSite takes the next item, records it as the current add or update, and
 * sends it. The client's insert or update callback then clears that current item and calls
 * AddUpdateNextSite again, while a refused send starts a short timer that does the same. When
 * every queue is empty, the full GarraRex and Onvif item lists are raised through events;
 * separately, a second queue steps through Onvif items for detail requests, holding each as
 * current until a 30-second timer moves on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AxLanveLix;
using IC;
using CommonClass;
using System.Threading;
using System.Timers;
using AxObneTro;
using GarraRex.Objects;
namespace SiteManagementCtrl
{
    /// <summary>
    /// Holds subscriptions to the VVInfoClient insert and update events from construction until
    /// Dispose. Only one add or update is outstanding at a time, because each step waits for a
    /// callback or the retry timer.
    /// </summary>
    public class SiteManager : IDisposable
    {

        VVInfoClient m_ic;
        AxObneTro.AxGarraRex_VMS_PLAYBACK m_garraRexSDK;
        AxLanveLix.AxGarraRexOnvif m_onvifSDK;
        int m_maxOfSite;
        /// <summary>
        /// Supplied by the caller but disposed by Dispose, so the caller should not use it after
        /// this manager is disposed.
        /// </summary>
        SiteInfoRequestManager m_siteInfoRequestManager;
        List<SimpleSiteObject> m_searchedSiteObjs;
        /// <summary>
        /// Copy of the database site list. The constructor fills it and m_ic_OnSiteReceivedEvent
        /// replaces it wholesale; both duplicate-name checks read it.
        /// </summary>
        List<SiteObj> m_siteObjListInDB;
        List<GarraRexSiteItem> m_garraRexSiteItemList;
        List<OnvifSiteItem> m_onvifSiteItemList;
        string m_customerID;
        /// <summary>
        /// The item whose add or update is in flight. AddUpdateNextSite sets at most one of these
        /// four and clears the rest; the VVInfoClient callbacks check which one is non-null to
        /// decide what just completed.
        /// </summary>
        GarraRexSiteItem m_addingGarraRexSiteItem;
        GarraRexSiteItem m_updatingGarraRexSiteItem;
        OnvifSiteItem m_addingOnvifSiteItem;
        OnvifSiteItem m_updatingOnvifSiteItem;
        /// <summary>
        /// Guards replacing and dequeuing m_requstOnvifSiteInfoQ.
        /// </summary>
        private readonly Object m_lockRequestOnvifSiteDetails = new Object();
        OnvifSiteItem m_onvifSiteItemRequestingInfo;

        /// <summary>
        /// Pending work, drained in a fixed order: GarraRex adds, Onvif adds, GarraRex updates,
        /// Onvif updates. An update is sent only once both add queues are empty.
        /// </summary>
        Queue<GarraRexSiteItem> m_addingGarraRexSiteQ = new Queue<GarraRexSiteItem>();
        Queue<GarraRexSiteItem> m_updatingGarraRexSiteQ = new Queue<GarraRexSiteItem>();
        System.Timers.Timer m_addSiteTimer = new System.Timers.Timer();
        Queue<OnvifSiteItem> m_addingOnvifSiteQ = new Queue<OnvifSiteItem>();
        Queue<OnvifSiteItem> m_updatingOnvifSiteQ = new Queue<OnvifSiteItem>();
        /// <summary>
        /// Onvif items waiting for a detail request. RequestDetailOnvifConfig replaces the whole
        /// queue rather than appending to it.
        /// </summary>
        Queue<OnvifSiteItem> m_requstOnvifSiteInfoQ = new Queue<OnvifSiteItem>();
        /// <summary>
        /// Auto-reset is left on, but its handler stops it first. RequestNextSiteInfo restarts it
        /// only when another item was dequeued, so it stops ticking once the queue is empty.
        /// </summary>
        System.Timers.Timer m_requestSiteInfoTimer = new System.Timers.Timer();
        
        /// <summary>
        /// Raised only from AddUpdateNextSite, once all four queues are empty. This class raises
        /// neither OnUpdateGarraRexSiteEvent nor OnUpdateOnvifSiteEvent.
        /// </summary>
        public event UpdateAllGarraRexSiteEvent OnUpdateAllGarraRexSiteEvent;
        public event UpdateGarraRexSiteEvent OnUpdateGarraRexSiteEvent;
        public event UpdateAllOnvifSiteEvent OnUpdateAllOnvifSiteEvent;
        public event UpdateOnvifSiteEvent OnUpdateOnvifSiteEvent;
        public event AddSiteFinishedEvent OnAddSiteFinishedEvent;

        public delegate void UpdateAllGarraRexSiteEvent(List<GarraRexSiteItem> garraRexSiteItemList);
        public delegate void UpdateGarraRexSiteEvent(GarraRexSiteItem garraRexSiteItem);
        public delegate void UpdateAllOnvifSiteEvent(List<OnvifSiteItem> onvifSiteItemList);
        public delegate void UpdateOnvifSiteEvent(OnvifSiteItem onvifSiteItem);
        public delegate void AddSiteFinishedEvent();    

        public AxLanveLix.AxGarraRexOnvif OnvifSDK
        {
            get { return m_onvifSDK; }
        }
        /// <summary>
        /// Returns the live list, so callers see later refreshes, and any change they make affects
        /// the duplicate checks. SiteObjsInDB hands out a new array instead.
        /// </summary>
        public List<SiteObj> GetSiteObjsListInDB()
        {
            return m_siteObjListInDB;
        }
        public SiteObj[] SiteObjsInDB
        {
            get { return m_siteObjListInDB.ToArray(); }
        }
        public int MaxOfSites
        {
            get { return m_maxOfSite; }
        }
        public string CustomerID
        {
            set { m_customerID = value; }
        }
        
        /// <summary>
        /// siteObjList is copied element by element, so later changes to the caller's array do not
        /// alter the stored list; a null array throws at its Length. Subscribing here lets the
        /// insert and update callbacks drive the queue as soon as the first send is made.
        /// </summary>
        public SiteManager(SiteInfoRequestManager siteInfoRequestManager ,VVInfoClient ic,AxObneTro.AxGarraRex_VMS_PLAYBACK garraRexSDK, AxLanveLix.AxGarraRexOnvif onvifSDK, string customerID, int maxOfSites, SiteObj[] siteObjList)
        {
            m_ic = ic;
            m_garraRexSDK = garraRexSDK;
            m_onvifSDK = onvifSDK;
            m_siteInfoRequestManager = siteInfoRequestManager;
            m_customerID = customerID;
            m_maxOfSite = maxOfSites;
            m_searchedSiteObjs = new List<SimpleSiteObject>();
            m_siteObjListInDB = new List<SiteObj>();
            m_garraRexSiteItemList = new List<GarraRexSiteItem>();
            m_onvifSiteItemList = new List<OnvifSiteItem>();                
            m_siteObjListInDB.Clear();

            for (int i = 0; i < siteObjList.Length; i++) {
                m_siteObjListInDB.Add(siteObjList[i]);
            }

            m_ic.OnSiteInsertedEvent += new VVInfoClient.SiteInsertedEvent(m_ic_OnSiteInsertedEvent);
            m_ic.OnSiteUpdatedEvent += new VVInfoClient.SiteUpdatedEvent(m_ic_OnSiteUpdatedEvent);
            // This is a one-shot 200 ms timer (AutoReset false), started when a save is refused and
            // so no database callback will advance the queue. It is stopped whenever one does.
            m_addSiteTimer.Interval = 200;
            m_addSiteTimer.AutoReset = false;
            m_addSiteTimer.Elapsed += new ElapsedEventHandler(m_addSiteTimer_Elapsed);

            // Each Onvif item stays the current detail request for 30 s before the handler moves
            // to the next.
            m_requestSiteInfoTimer.Interval = 30000;
            m_requestSiteInfoTimer.Elapsed += new ElapsedEventHandler(m_requestSiteInfoTimer_Elapsed);
        }

        /// <summary>
        /// No SynchronizingObject is set, so this runs on a thread-pool thread. Stopping first
        /// keeps a further tick from arriving while the next item is chosen.
        /// </summary>
        void m_requestSiteInfoTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            m_requestSiteInfoTimer.Stop();
            RequestNextSiteInfo();

        }
        /// <summary>
        /// Discards any pending detail queue, enqueues the given items in list order and starts on
        /// the first straight away. RequestNextSiteInfo takes the same lock again on the same
        /// thread, which Monitor allows.
        /// </summary>
        public void RequestDetailOnvifConfig(List<OnvifSiteItem> onvifSiteItemList)
        {
            lock (m_lockRequestOnvifSiteDetails)
            {
                m_requstOnvifSiteInfoQ = new Queue<OnvifSiteItem>();
                foreach (OnvifSiteItem osi in onvifSiteItemList)
                {
                    m_requstOnvifSiteInfoQ.Enqueue(osi);
                }
                m_onvifSiteItemRequestingInfo = null;
                RequestNextSiteInfo();
            }
        }
        /// <summary>
        /// Clears the current item even when nothing is left, so after the last item
        /// m_onvifSiteItemRequestingInfo is null and the timer is stopped. Example: with two items
        /// queued, the first becomes current now and the second 30 s later; 30 s after that the
        /// current item becomes null.
        /// </summary>
        private void RequestNextSiteInfo()
        {
            m_onvifSiteItemRequestingInfo = null;
            m_requestSiteInfoTimer.Stop();
            if (m_requstOnvifSiteInfoQ.Count > 0)
            {
                lock (m_lockRequestOnvifSiteDetails)
                {
                    m_onvifSiteItemRequestingInfo = m_requstOnvifSiteInfoQ.Dequeue();
                    m_requestSiteInfoTimer.Start();
                }
            }
        }
        public void RequestDetailOnvifConfig(SiteObj onvifSiteObj)
        {
            int index = SearchOnvifSiteByPhone(onvifSiteObj.Phone);
            if (index != -1)
            {
                OnvifSiteItem onvifSiteItem = m_onvifSiteItemList[index];
            }
        }
        /// <summary>
        /// Linear scan on the exact phone string. It returns the index of the first match or -1, so
        /// later items with the same phone are never found.
        /// </summary>
        int SearchOnvifSiteByPhone(string phone)
        {
            for (int i = 0; i < m_onvifSiteItemList.Count; i++)
            {
                if (m_onvifSiteItemList[i].SiteObj.Phone == phone)
                {
                    return i;
                }
            }
            return -1;
        }

        int SearchGarraRexSiteItemByPhone(string phone)
        {
            for (int i = 0; i < m_garraRexSiteItemList.Count; i++)
            {
                if (m_garraRexSiteItemList[i].SiteObj.Phone == phone)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Ignores the site id and parameters and only checks which current update item is set,
        /// GarraRex first. If neither is set, for example while an add is current, the queue does
        /// not move.
        /// </summary>
        void m_ic_OnSiteUpdatedEvent(object sender, string updated_site_id, System.Collections.ArrayList parameters)
        {
            if (m_updatingGarraRexSiteItem != null)
            {
                m_addSiteTimer.Stop();
                m_updatingGarraRexSiteItem = null;

                AddUpdateNextSite();
            }
            else if (m_updatingOnvifSiteItem != null)
            {
                m_addSiteTimer.Stop();
                m_updatingOnvifSiteItem = null;
                AddUpdateNextSite();
            }
        }



        /// <summary>
        /// Completes the current add. The new id is written to the item before the camera list and
        /// other settings are inserted under it, and then the queue advances. If the item already
        /// carries new_site_id, the event is ignored. An Onvif site always gets a single installed
        /// camera named CAM 1.
        /// </summary>
        void m_ic_OnSiteInsertedEvent(object sender, string new_site_id)
        {
            if (m_addingGarraRexSiteItem != null)
            {
                if (m_addingGarraRexSiteItem.SiteObj.SiteID != new_site_id)
                {
                    m_addingGarraRexSiteItem.SiteObj.SiteID = new_site_id;
                    m_addingGarraRexSiteItem.SiteInfoState = SiteInfoState.AddSiteComplete;
                    m_ic.InsertCameraNameList(new_site_id, m_addingGarraRexSiteItem.CameraNameList, m_addingGarraRexSiteItem.NumOfInstalledCam, m_addingGarraRexSiteItem.CameraInstalled);
                    m_ic.InsertOtherSiteSettings(new_site_id, "1");
                    m_addingGarraRexSiteItem = null;
                    m_addSiteTimer.Stop();
                    AddUpdateNextSite();
                }
                
            }
            else if (m_addingOnvifSiteItem != null)
            {
                if (m_addingOnvifSiteItem.SiteObj.SiteID != new_site_id)
                {
                    m_addingOnvifSiteItem.SiteObj.SiteID = new_site_id;
                    m_addingOnvifSiteItem.SiteInfoState = SiteInfoState.AddSiteComplete;
                    m_ic.InsertCameraNameList(new_site_id, new String[] { "CAM 1" }, 1, new bool[] { true });
                    m_ic.InsertOtherSiteSettings(new_site_id, "1");
                    m_addingOnvifSiteItem = null;
                    m_addSiteTimer.Stop();
                    AddUpdateNextSite();
                }
            }
            
        }



        public List<GarraRexSiteItem> GarraRexSiteItemList
        {
            get { return m_garraRexSiteItemList; }
            set { m_garraRexSiteItemList = value; }
        }
        public List<OnvifSiteItem> OnvifSiteItemList
        {
            get { return m_onvifSiteItemList; }
            set { m_onvifSiteItemList = value; }
        }

        public void test() {
        }



        /// <summary>
        /// Any value other than the four listed maps to String.Empty. Round trip with
        /// ConvertToConnectionType: TCP_HD gives "HD", which maps back to TCP_HD.
        /// </summary>
        public string ConvertConnectionTypeToString(SiteDev_Type connectionType)
        {
            String strConnectionType = String.Empty;
            switch (connectionType)
            {
                case SiteDev_Type.TCP_LAN:
                    strConnectionType = "LAN";
                    break;
                case SiteDev_Type.TCP_Broadband:
                    strConnectionType = "Broadband";
                    break;
                case SiteDev_Type.TCP_NarrowBand:
                    strConnectionType = "Narrowband";
                    break;
                case SiteDev_Type.TCP_HD:
                    strConnectionType = "HD";
                    break;
            }
            return strConnectionType;
        }
        /// <summary>
        /// Matching is exact and case-sensitive, so "lan" falls through to TCP_Broadband. A null
        /// name throws, because Equals is called on it.
        /// </summary>
        public SiteDev_Type ConvertToConnectionType(string connectionTypeName)
        {
            if (connectionTypeName.Equals("LAN"))
                return SiteDev_Type.TCP_LAN;
            else if (connectionTypeName.Equals("Broadband"))
                return SiteDev_Type.TCP_Broadband;
            else if (connectionTypeName.Equals("Narrowband"))
                return SiteDev_Type.TCP_NarrowBand;
            else if (connectionTypeName.Equals("HD"))
                return SiteDev_Type.TCP_HD;
            else
                return SiteDev_Type.TCP_Broadband; //default             
        }

        /// <summary>
        /// Add items get the current customer ID stamped on their SiteObj before queueing, while
        /// update items keep theirs. All four lists must be non-null, since Count is read on each.
        /// Items are appended behind whatever is already queued.
        /// </summary>
        public void AddUpdateSiteToDB(List<GarraRexSiteItem> garraRexSiteItemToAdd, List<OnvifSiteItem> onvifSiteItemToAdd, List<GarraRexSiteItem> garraRexSiteItemToUpdate, List<OnvifSiteItem> onvifSiteItemToUpdate)
        {

            if (garraRexSiteItemToAdd.Count > 0)
            {
                foreach (GarraRexSiteItem tsiToAdd in garraRexSiteItemToAdd)
                {
                    tsiToAdd.SiteObj.CustomerID = m_customerID;
                    m_addingGarraRexSiteQ.Enqueue(tsiToAdd);

                }
            }
            if (onvifSiteItemToAdd.Count > 0)
            {
                foreach (OnvifSiteItem osiToAdd in onvifSiteItemToAdd)
                {
                    osiToAdd.SiteObj.CustomerID = m_customerID;
                    m_addingOnvifSiteQ.Enqueue(osiToAdd);
                }
            }
            if (garraRexSiteItemToUpdate.Count > 0)
            {
                foreach (GarraRexSiteItem tsiToUpdate in garraRexSiteItemToUpdate)
                {
                    m_updatingGarraRexSiteQ.Enqueue(tsiToUpdate);
                }
            }
            if (onvifSiteItemToUpdate.Count > 0)
            {
                foreach (OnvifSiteItem osiToUpdate in onvifSiteItemToUpdate)
                {
                    m_updatingOnvifSiteQ.Enqueue(osiToUpdate);
                }
            }
            
            AddUpdateNextSite();
        }

        /// <summary>
        /// Fires once, 200 ms after a refused send. The refused item was already dequeued and is
        /// not queued again, so this moves straight on to the next item.
        /// </summary>
        void m_addSiteTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            m_addSiteTimer.Stop();
            AddUpdateNextSite();
        }

        /// <summary>
        /// Clears all four current items before choosing, so exactly one is set while a send is
        /// outstanding and none once everything is done. Example: with one GarraRex add and one
        /// Onvif update queued, the add is sent and its insert callback calls back here. The update
        /// is then sent, and after its update callback the three completion events fire.
        /// </summary>
        void AddUpdateNextSite()
        {
            m_addingGarraRexSiteItem = null;
            m_addingOnvifSiteItem = null;
            m_updatingGarraRexSiteItem = null;
            m_updatingOnvifSiteItem = null;
            if (m_addingGarraRexSiteQ.Count > 0)
            {
                m_addingGarraRexSiteItem = m_addingGarraRexSiteQ.Dequeue();
                if (AddSiteToDB(m_addingGarraRexSiteItem.SiteObj) < 0)
                    m_addSiteTimer.Start();
            }
            else if (m_addingOnvifSiteQ.Count > 0)
            {
                m_addingOnvifSiteItem = m_addingOnvifSiteQ.Dequeue();
                // Onvif sites are stored with Dev_Type "0" on both add and update.
                m_addingOnvifSiteItem.SiteObj.Dev_Type = "0";
                int ret = AddSiteToDB(m_addingOnvifSiteItem.SiteObj);
                // A negative result is logged; no insert callback follows it, so the timer moves
                // the queue on.
                if (ret < 0)
                {
                    MelveTix.AsyncLogWriter.logError(this, "Add Next Site call AddSiteToDB, result code:" + ret);
                    m_addSiteTimer.Start();
                }                   
            }
            else if (m_updatingGarraRexSiteQ.Count > 0)
            {
                m_updatingGarraRexSiteItem = m_updatingGarraRexSiteQ.Dequeue();
                if (UpdateSiteToDB(m_updatingGarraRexSiteItem.SiteObj) < 0)
                    m_addSiteTimer.Start();
            }
            else if (m_updatingOnvifSiteQ.Count > 0)
            {
                m_updatingOnvifSiteItem = m_updatingOnvifSiteQ.Dequeue();
                m_updatingOnvifSiteItem.SiteObj.Dev_Type = "0";
                int ret = UpdateSiteToDB(m_updatingOnvifSiteItem.SiteObj);
                if (ret < 0)
                {
                    MelveTix.AsyncLogWriter.logError(this, "Add Next Site call AddSiteToDB, result code:" + ret);
                    m_addSiteTimer.Start();
                }
            }
            else {
                // These run on whichever thread made the final call: the caller's, a VVInfoClient
                // callback's, or the retry timer's.
                if (OnUpdateAllGarraRexSiteEvent != null)
                {
                    OnUpdateAllGarraRexSiteEvent(m_garraRexSiteItemList);
                }
                if (OnUpdateAllOnvifSiteEvent != null)
                {
                    OnUpdateAllOnvifSiteEvent(m_onvifSiteItemList);
                }
                if (OnAddSiteFinishedEvent != null)
                {
                    OnAddSiteFinishedEvent();
                }
            }
        }
        /// <summary>
        /// Logs the operation before the add and returns the client's result unchanged.
        /// AddUpdateNextSite treats any negative value as a refusal.
        /// </summary>
        int AddSiteToDB(SiteObj siteObj)
        {
            m_ic.LogUserOperation(UserOperation.AddSite, siteObj.Name);
            return m_ic.AddSite(siteObj);
          
        }
        /// <summary>
        /// Reads the current update item, so AddUpdateNextSite must set it before calling. The
        /// camera list is written before the site itself, and only UpdateSite's result is returned.
        /// </summary>
        int UpdateSiteToDB(SiteObj siteObj)
        {
            m_ic.LogUserOperation(UserOperation.UpdateSite, siteObj.Name);
            if (m_updatingGarraRexSiteItem != null)
            {
                m_ic.UpdateCameraNameList(siteObj.SiteID, m_updatingGarraRexSiteItem.CameraNameList, m_updatingGarraRexSiteItem.NumOfInstalledCam, m_updatingGarraRexSiteItem.CameraInstalled);
            }
            else if (m_updatingOnvifSiteItem != null)
            {
                m_ic.UpdateCameraNameList(siteObj.SiteID, new String[] { "CAM 1" }, 1, new bool[] { true });
                
            }
            return m_ic.UpdateSite(siteObj);
        }

        /// <summary>
        /// Sends the Onvif item currently being added, not one looked up by phone. A failure is
        /// only logged and does not start the retry timer.
        /// </summary>
        void m_siteInfoRequestManager_OnSetVideoConfigurationReceivedEvent(string phone, bool isSetVideoConfigSuccess)
        {
            if (isSetVideoConfigSuccess)
            {
                int ret = AddSiteToDB(m_addingOnvifSiteItem.SiteObj);
                if (ret < 0)
                {
                    MelveTix.AsyncLogWriter.logError(this, "Add Next Site call AddSiteToDB, result code:" + ret);
                }   
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against the database copy, then the GarraRex list, then the
        /// Onvif list, returning on the first hit. CheckDuplicateNameFromDB checks the database
        /// copy alone.
        /// </summary>
        public bool CheckDuplicateSiteName(string siteName)
        {
            foreach (SiteObj siteObj in m_siteObjListInDB)
            {
                if (siteObj.Name == siteName)
                {
                    return true;
                }
            }

            foreach (GarraRexSiteItem garraRexSiteItem in m_garraRexSiteItemList)
            {
                if (garraRexSiteItem.SiteObj.Name == siteName)
                {
                    return true;
                }
            }

            foreach (OnvifSiteItem onvifSiteItem in m_onvifSiteItemList)
            {
                if (onvifSiteItem.SiteObj.Name == siteName)
                {
                    return true;
                }
            }
            return false;
        }

        public bool CheckDuplicateNameFromDB(string siteName)
        {
            foreach (SiteObj siteObj in m_siteObjListInDB)
            {
                if (siteObj.Name == siteName)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Subscribes to the site-received event and also passes the same handler to GetSite as a
        /// callback. The handler unsubscribes itself on its first call.
        /// </summary>
        private void GetSiteObjFromDB()
        {
            // Get SiteObj from database
            m_ic.OnSiteReceivedEvent += new VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            ReceivedSiteDel siteDel = new ReceivedSiteDel(m_ic_OnSiteReceivedEvent);
            m_ic.GetSite(siteDel);
        }
        private delegate void ReceivedSiteDel(object sender, SiteObj[] siteObjs);
 
        /// <summary>
        /// Removing a newly created delegate detaches the earlier subscription, because delegates
        /// compare equal by target and method. The stored list is then replaced with the received
        /// array.
        /// </summary>
        private void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteobjs)
        {
            m_ic.OnSiteReceivedEvent -= new VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);

            // Save Site Object to a list 
            m_siteObjListInDB.Clear();

            for (int i = 0; i < siteobjs.Length; i++)
            {
                m_siteObjListInDB.Add(siteobjs[i]);
            }
        }

        public static bool CheckIsSupportedSite(string serialNo)
        {
            return true;
        }


        /// <summary>
        /// Detaches the constructor's client subscriptions and both timer handlers, then disposes
        /// the request manager passed in at construction.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
            m_ic.OnSiteInsertedEvent -= new VVInfoClient.SiteInsertedEvent(m_ic_OnSiteInsertedEvent);
            m_ic.OnSiteUpdatedEvent -= new VVInfoClient.SiteUpdatedEvent(m_ic_OnSiteUpdatedEvent);
            m_garraRexSDK = null;
            m_onvifSDK = null;
            m_addSiteTimer.Elapsed -= new ElapsedEventHandler(m_addSiteTimer_Elapsed);
            m_requestSiteInfoTimer.Elapsed -= new ElapsedEventHandler(m_requestSiteInfoTimer_Elapsed);
            m_siteInfoRequestManager.Dispose();
            m_siteInfoRequestManager = null;
        }



    }
}
