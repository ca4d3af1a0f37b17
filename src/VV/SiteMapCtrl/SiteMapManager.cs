/*
 * Gives site-map screens one object for asking a VVInfoClient for site maps, their preview and
 * background pictures, data files, custom images and video-view XML. It also translates between
 * the IDs and names of sites, cameras, customers and group video views. The constructor and
 * Refresh copy sites, camera lists, customers and group video-view nodes from a
 * SiteTreeViewManager into fields, and every lookup searches those copies. Each request attaches a
 * private handler to the matching client event and then calls the client. When the reply arrives,
 * the handler detaches itself (or, for previews, when the last pending one arrives) and re-raises
 * the result through this class's own events. Dispose detaches the handlers that the constructor
 * and the video-view XML requests leave attached.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using IC;
using CommonClass;

using VideoViewXml;
using GarraRex.Objects;

namespace VV.SiteMapCtrl
{
	public class SiteMapManager
	{
		/// <summary>
		/// Signatures of the events this class raises; each carries the received file path or
		/// object together with the ID of the map or view it belongs to.
		/// </summary>
		public delegate void SiteMapReceivedEvent(object sender, SiteMapObj [] list);
		public delegate void SiteMapInsertEvent(object sender, string newID);
		public delegate void BackgroundPicReceivedEvent(object sender, string file, string id);
		public delegate void PreviewPicReceivedEvent(object sender, string file, string id);
		public delegate void DataFileReceivedEvent(object sender, string file, string id);
		public delegate void VideoViewNodeFileReceivedEvent(object sender, VideoView vv, string id);
		public delegate void SiteMapCustomImageDataFileEvent(object sender, string filename, string mapID, int index);
		/// <summary>
		/// Used for the reply callback handed to RequestGVideoViewFile; the constructor binds it to
		/// m_ic_OnVideoViewXMLFileReceivedEvent.
		/// </summary>
		public delegate void GVideoViewReceiveDel(object sender, string filename, string ID);
		
		/// <summary>
		/// Backing fields of the public events below; the client handlers read them directly and
		/// raise them only when they are not null.
		/// </summary>
		private BackgroundPicReceivedEvent m_backgroundPicReceived = null;
		private PreviewPicReceivedEvent m_previewPicReceived = null;
		private DataFileReceivedEvent m_dataFileReceived = null;
		private VideoViewNodeFileReceivedEvent m_videoViewNodeFileReceived = null;
		private SiteMapReceivedEvent m_siteMapReceived = null;
		private SiteMapInsertEvent m_siteMapInsert = null;
		private GVideoViewReceiveDel gVideoViewRecvDel;
		private SiteMapCustomImageDataFileEvent m_siteMapCustomImageDataFile = null;
		/// <summary>
		/// Number of preview requests sent and not yet answered, changed only through Interlocked;
		/// the client preview handler is attached exactly while this is above zero.
		/// </summary>
		private int m_pendingPreviewRequests = 0;

		/// <summary>
		/// Every event below uses this same lock-free add and remove; removing the last subscriber
		/// makes Delegate.Remove return null, which is why the raise sites test for null.
		/// </summary>
		public event BackgroundPicReceivedEvent OnBackgroundPicReceivedEvent
		{
			add
			{
				BackgroundPicReceivedEvent expected;
				BackgroundPicReceivedEvent observed = this.m_backgroundPicReceived;
				do
				{
					expected = observed;
					// Lock-free add: the new chain is published only if the field still holds the
					// expected snapshot, so a subscriber added at the same moment on another
					// thread is kept. Otherwise the loop retries with the newer value.
					observed = System.Threading.Interlocked.CompareExchange<BackgroundPicReceivedEvent>(ref this.m_backgroundPicReceived, (BackgroundPicReceivedEvent)System.Delegate.Combine(expected, value), observed);
				}
				while (!object.ReferenceEquals(observed, expected));
			}
			// Same retry loop as add; removing a handler that is not in the chain leaves the chain
			// unchanged.
			remove
			{
				BackgroundPicReceivedEvent expected;
				BackgroundPicReceivedEvent observed = this.m_backgroundPicReceived;
				do
				{
					expected = observed;
					observed = System.Threading.Interlocked.CompareExchange<BackgroundPicReceivedEvent>(ref this.m_backgroundPicReceived, (BackgroundPicReceivedEvent)System.Delegate.Remove(expected, value), observed);
				}
				while (!object.ReferenceEquals(observed, expected));
			}
		}

		public event PreviewPicReceivedEvent OnPreviewPicReceivedEvent
		{
			add
			{
				PreviewPicReceivedEvent expected;
				PreviewPicReceivedEvent observed = this.m_previewPicReceived;
				do
				{
					expected = observed;
					observed = System.Threading.Interlocked.CompareExchange<PreviewPicReceivedEvent>(ref this.m_previewPicReceived, (PreviewPicReceivedEvent)System.Delegate.Combine(expected, value), observed);
				}
				while (!object.ReferenceEquals(observed, expected));
			}
			remove
			{
				PreviewPicReceivedEvent expected;
				PreviewPicReceivedEvent observed = this.m_previewPicReceived;
				do
				{
					expected = observed;
					observed = System.Threading.Interlocked.CompareExchange<PreviewPicReceivedEvent>(ref this.m_previewPicReceived, (PreviewPicReceivedEvent)System.Delegate.Remove(expected, value), observed);
				}
				while (!object.ReferenceEquals(observed, expected));
			}
		}

		public event DataFileReceivedEvent OnDataFileReceivedEvent
		{
			add
			{
				DataFileReceivedEvent expected;
				DataFileReceivedEvent observed = this.m_dataFileReceived;
				do
				{
					expected = observed;
					observed = System.Threading.Interlocked.CompareExchange<DataFileReceivedEvent>(ref this.m_dataFileReceived, (DataFileReceivedEvent)System.Delegate.Combine(expected, value), observed);
				}
				while (!object.ReferenceEquals(observed, expected));
			}
			remove
			{
				DataFileReceivedEvent expected;
				DataFileReceivedEvent observed = this.m_dataFileReceived;
				do
				{
					expected = observed;
					observed = System.Threading.Interlocked.CompareExchange<DataFileReceivedEvent>(ref this.m_dataFileReceived, (DataFileReceivedEvent)System.Delegate.Remove(expected, value), observed);
				}
				while (!object.ReferenceEquals(observed, expected));
			}
		}

		public event VideoViewNodeFileReceivedEvent OnVideoViewNodeFileReceivedEvent
		{
			add
			{
				VideoViewNodeFileReceivedEvent expected;
				VideoViewNodeFileReceivedEvent observed = this.m_videoViewNodeFileReceived;
				do
				{
					expected = observed;
					observed = System.Threading.Interlocked.CompareExchange<VideoViewNodeFileReceivedEvent>(ref this.m_videoViewNodeFileReceived, (VideoViewNodeFileReceivedEvent)System.Delegate.Combine(expected, value), observed);
				}
				while (!object.ReferenceEquals(observed, expected));
			}
			remove
			{
				VideoViewNodeFileReceivedEvent expected;
				VideoViewNodeFileReceivedEvent observed = this.m_videoViewNodeFileReceived;
				do
				{
					expected = observed;
					observed = System.Threading.Interlocked.CompareExchange<VideoViewNodeFileReceivedEvent>(ref this.m_videoViewNodeFileReceived, (VideoViewNodeFileReceivedEvent)System.Delegate.Remove(expected, value), observed);
				}
				while (!object.ReferenceEquals(observed, expected));
			}
		}

		public event SiteMapReceivedEvent OnSiteMapReceivedEvent
		{
			add
			{
				SiteMapReceivedEvent expected;
				SiteMapReceivedEvent observed = this.m_siteMapReceived;
				do
				{
					expected = observed;
					observed = System.Threading.Interlocked.CompareExchange<SiteMapReceivedEvent>(ref this.m_siteMapReceived, (SiteMapReceivedEvent)System.Delegate.Combine(expected, value), observed);
				}
				while (!object.ReferenceEquals(observed, expected));
			}
			remove
			{
				SiteMapReceivedEvent expected;
				SiteMapReceivedEvent observed = this.m_siteMapReceived;
				do
				{
					expected = observed;
					observed = System.Threading.Interlocked.CompareExchange<SiteMapReceivedEvent>(ref this.m_siteMapReceived, (SiteMapReceivedEvent)System.Delegate.Remove(expected, value), observed);
				}
				while (!object.ReferenceEquals(observed, expected));
			}
		}

		public event SiteMapInsertEvent OnSiteMapInsertEvent
		{
			add
			{
				SiteMapInsertEvent expected;
				SiteMapInsertEvent observed = this.m_siteMapInsert;
				do
				{
					expected = observed;
					observed = System.Threading.Interlocked.CompareExchange<SiteMapInsertEvent>(ref this.m_siteMapInsert, (SiteMapInsertEvent)System.Delegate.Combine(expected, value), observed);
				}
				while (!object.ReferenceEquals(observed, expected));
			}
			remove
			{
				SiteMapInsertEvent expected;
				SiteMapInsertEvent observed = this.m_siteMapInsert;
				do
				{
					expected = observed;
					observed = System.Threading.Interlocked.CompareExchange<SiteMapInsertEvent>(ref this.m_siteMapInsert, (SiteMapInsertEvent)System.Delegate.Remove(expected, value), observed);
				}
				while (!object.ReferenceEquals(observed, expected));
			}
		}

		public event SiteMapCustomImageDataFileEvent OnSiteMapCustomImageDataFileEvent
		{
			add
			{
				SiteMapCustomImageDataFileEvent expected;
				SiteMapCustomImageDataFileEvent observed = this.m_siteMapCustomImageDataFile;
				do
				{
					expected = observed;
					observed = System.Threading.Interlocked.CompareExchange<SiteMapCustomImageDataFileEvent>(ref this.m_siteMapCustomImageDataFile, (SiteMapCustomImageDataFileEvent)System.Delegate.Combine(expected, value), observed);
				}
				while (!object.ReferenceEquals(observed, expected));
			}
			remove
			{
				SiteMapCustomImageDataFileEvent expected;
				SiteMapCustomImageDataFileEvent observed = this.m_siteMapCustomImageDataFile;
				do
				{
					expected = observed;
					observed = System.Threading.Interlocked.CompareExchange<SiteMapCustomImageDataFileEvent>(ref this.m_siteMapCustomImageDataFile, (SiteMapCustomImageDataFileEvent)System.Delegate.Remove(expected, value), observed);
				}
				while (!object.ReferenceEquals(observed, expected));
			}
		}

				


		/// <summary>
		/// m_siteMapObj stays null until the first site-map reply, so
		/// GetAssociatedSiteIDBySiteMapID needs GetSiteMap to have completed first.
		/// </summary>
		public SiteObj [] m_siteObj = null;
		public SiteMapObj [] m_siteMapObj = null;
		public VVInfoClient m_ic = null;
		/// <summary>
		/// Holds only VideoView-type group nodes. The list instance is never replaced, only cleared
		/// and refilled, so callers of the getters see updates made by Refresh.
		/// </summary>
		private ArrayList m_GlobalVideoViews = new ArrayList();
		/// <summary>
		/// m_customerID and m_customerName are filled side by side, so equal indexes describe the
		/// same customer.
		/// </summary>
		private ArrayList m_customerID = new ArrayList();
		private ArrayList m_customerName = new ArrayList();
		private CommonClass.SiteTreeViewManager m_siteTreeViewManager = null;
		/// <summary>
		/// Per-site camera names with installed and accessible flags, read by GetCameraList and
		/// GetCameraIdByName.
		/// </summary>
		private CameraNameList [] m_cameraList = null;

		private VideoViewSerializationManager m_deserializeManager = new VideoViewSerializationManager();

		/// <summary>
		/// Snapshots data from the tree manager and attaches the two client events that stay
		/// subscribed until Dispose; the per-request events are attached later by the Request
		/// methods.
		/// </summary>
		public SiteMapManager(VVInfoClient ic, SiteTreeViewManager manager)
		{
			m_ic = ic;

			m_siteTreeViewManager = manager;

			m_siteObj = m_siteTreeViewManager.GetSiteObjs();
			m_cameraList = m_siteTreeViewManager.GetCameraNameList();

			// Get Customers

			SiteTreeViewManager.CustomerDetail [] customers = m_siteTreeViewManager.GetCustomers();
			// Clearing before filling keeps the two customer lists the same length; a null
			// customer array leaves both empty.
			m_customerID.Clear();
			m_customerName.Clear();
			if (customers != null)
			{
				foreach (SiteTreeViewManager.CustomerDetail customer in customers)
				{
					m_customerID.Add(customer.customerID);
					m_customerName.Add(customer.companyName);
				}
			}



			// Get Global video view nodes

			VideoViewNode [] videoViewNodeList = m_siteTreeViewManager.GetGroupVideoViewNodes();
			
			m_GlobalVideoViews.Clear();

			if (videoViewNodeList != null)
			{
				foreach (VideoViewNode node in videoViewNodeList)
				{
					// Nodes of any other type are skipped, so name and ID lookups only ever match
					// actual video views.
					if (node.type == VideoViewNodeType.VideoView)
					{				
						m_GlobalVideoViews.Add(node);
					}
				}
			}

			m_ic.OnSiteMapInsertedEvent += new VVInfoClient.SiteMapInsertedEvent(m_ic_OnSiteMapInsertedEvent);
			m_ic.OnSiteMapCustomImageDataFileEvent += new VVInfoClient.SiteMapCustomImageDataFileEvent(m_ic_OnSiteMapCustomImageDataFileEvent);
			// Created once so every RequestGroupVideoViewXMLFile call passes the same delegate
			// instance.
			this.gVideoViewRecvDel = new GVideoViewReceiveDel(this.m_ic_OnVideoViewXMLFileReceivedEvent);
		}


		/// <summary>
		/// Pass-through to the client; the resulting file comes back through
		/// OnSiteMapCustomImageDataFileEvent.
		/// </summary>
		public void UpdateSiteMapCustomImages(string uploadingPath, int index, string mapID)
		{
			m_ic.UpdateSiteMapCustomImages(uploadingPath, index, mapID);
		}

		public void GetSiteMapCustomImagesFiles(int index, string image_id)
		{
			m_ic.GetSiteMapCustomImagesFiles(index, image_id);
		}

		/// <summary>
		/// Relays with this object as sender, while the preview, picture, data-file and site-map
		/// relays pass on the client's sender.
		/// </summary>
		private void m_ic_OnSiteMapCustomImageDataFileEvent(object sender, string filename, string mapID, int index)
		{
			if (m_siteMapCustomImageDataFile != null)
				m_siteMapCustomImageDataFile(this, filename, mapID, index);
		}

		public string GetVideoViewID(object tag)
		{
			return m_siteTreeViewManager.GetVideoViewID(tag);
		}

		/// <summary>
		/// Only group views are checked; any other tree type gives false.
		/// </summary>
		public bool IsVideoViewNode(SiteTreeViewManager.RootViewListTreeViewType viewType, string videoViewID)
		{
			if (viewType == SiteTreeViewManager.RootViewListTreeViewType.GroupViews)
				return m_siteTreeViewManager.IsVideoViewNode(viewType, videoViewID);

			return false;
		}

		/// <summary>
		/// For any type other than GroupViews, the node is left untouched.
		/// </summary>
		public void BuildTreeViewNodes(TreeNode treeViewNode, SiteTreeViewManager.RootViewListTreeViewType treeType)
		{
			if (treeType == SiteTreeViewManager.RootViewListTreeViewType.GroupViews)
				m_siteTreeViewManager.BuildTreeViewNodes(m_siteTreeViewManager.GetGroupVideoViewNodes(), treeViewNode, treeType);
		}

		/// <summary>
		/// Reached both through the client event and through the reply delegate. An empty filename
		/// still raises the event with a null VideoView, so subscribers learn which ID failed;
		/// otherwise the file is deserialized first.
		/// </summary>
		private void m_ic_OnVideoViewXMLFileReceivedEvent(object sender, string filename, string ID)
		{
			if (filename != string.Empty)
			{
				VideoView vv = m_deserializeManager.Deserialize(filename);
				
				if (m_videoViewNodeFileReceived != null)
					m_videoViewNodeFileReceived(this, vv, ID);
			}
			else
			{
				if (m_videoViewNodeFileReceived != null)
					m_videoViewNodeFileReceived(this, null, ID);
			}
		}
        private void m_ic_OnSiteMapPreviewFileEvent(object sender, string filename, string mapID)
		{
			// The handler is attached once in RequestPreviewImage while requests are outstanding
			// and detached when the last outstanding reply arrives, so each reply fires it once.
			if (Interlocked.Decrement(ref m_pendingPreviewRequests) == 0)
				m_ic.OnSiteMapPreviewFileEvent -= new VVInfoClient.SiteMapPreviewFileEvent(m_ic_OnSiteMapPreviewFileEvent);

			if (m_previewPicReceived != null)
				m_previewPicReceived(sender, filename, mapID);
		}

		/// <summary>
		/// Removes one attached copy before raising, so each RequestBackgroundImage call pairs with
		/// one reply.
		/// </summary>
		private void m_ic_OnSiteMapPictureReceivedEvent(object sender, string filename, string mapID)
		{
			m_ic.OnSiteMapPictureReceivedEvent -= new VVInfoClient.SiteMapPictureReceivedEvent(m_ic_OnSiteMapPictureReceivedEvent);

			if (m_backgroundPicReceived != null)
				m_backgroundPicReceived(sender, filename, mapID);
		}

		/// <summary>
		/// Same one-shot pattern as the picture handler, paired with RequestDataFile.
		/// </summary>
		private void m_ic_OnSiteMapDataFileEvent(object sender, string filename, string mapID)
		{
			m_ic.OnSiteMapDataFileEvent -= new VVInfoClient.SiteMapDataFileEvent(m_ic_OnSiteMapDataFileEvent);
			
			if (m_dataFileReceived != null)
				m_dataFileReceived(sender, filename, mapID);
		}

		private void m_ic_OnSiteMapInsertedEvent(object sender, string new_site_id)
		{
			if (m_siteMapInsert != null)
				m_siteMapInsert(this, new_site_id);
		}

		/// <summary>
		/// Stores the array before raising, so subscribers can already call
		/// GetAssociatedSiteIDBySiteMapID from inside the event.
		/// </summary>
		private void m_ic_OnSiteMapReceivedEvent(object sender, SiteMapObj [] ds)
		{
			m_ic.OnSiteMapReceivedEvent -= new VVInfoClient.SiteMapReceivedEvent(m_ic_OnSiteMapReceivedEvent);
			
			m_siteMapObj = ds;

			if (m_siteMapReceived != null)
				m_siteMapReceived(sender, m_siteMapObj);
		}

		/// <summary>
		/// The handler is attached before the request is sent, so a reply arriving during
		/// reqSiteMap is not lost.
		/// </summary>
		public void GetSiteMap()
		{
			m_ic.OnSiteMapReceivedEvent += new VVInfoClient.SiteMapReceivedEvent(m_ic_OnSiteMapReceivedEvent);
			m_ic.reqSiteMap();
		}

		public void RequestPreviewImage(string siteMapID)
		{
			// Example: two requests raise the counter to 1 (handler attached) and then 2. The
			// first reply drops it to 1 and keeps the handler; the second drops it to 0 and
			// detaches it.
			if (Interlocked.Increment(ref m_pendingPreviewRequests) == 1)
				m_ic.OnSiteMapPreviewFileEvent += new VVInfoClient.SiteMapPreviewFileEvent(m_ic_OnSiteMapPreviewFileEvent);
			m_ic.GetSiteMapPreview(siteMapID);
		}

		/// <summary>
		/// Attaches one more copy of the one-shot picture handler per call before asking for the
		/// image.
		/// </summary>
		public void RequestBackgroundImage(string siteMapID)
		{
			m_ic.OnSiteMapPictureReceivedEvent += new VVInfoClient.SiteMapPictureReceivedEvent(m_ic_OnSiteMapPictureReceivedEvent);
			m_ic.GetSiteMapImage(siteMapID);
		}

		public void RequestDataFile(string siteMapID)
		{
			m_ic.OnSiteMapDataFileEvent += new VVInfoClient.SiteMapDataFileEvent(m_ic_OnSiteMapDataFileEvent);
			m_ic.GetSiteMapDataFile(siteMapID);
		}

		public void RequestGroupVideoViewXMLFile(string viewID)
		{
			// At most one copy of this handler is attached to the client event; it is removed in
			// Dispose. The same method is also passed as the reply delegate.
			m_ic.OnVideoViewXMLFileReceivedEvent -= new VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
			m_ic.OnVideoViewXMLFileReceivedEvent += new VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
			m_ic.RequestGVideoViewFile(viewID, this.gVideoViewRecvDel);
		}

		public void RequestMyVideoViewXMLFile(string viewID)
		{
			// At most one copy is attached, as in RequestGroupVideoViewXMLFile.
			m_ic.OnVideoViewXMLFileReceivedEvent -= new VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
			m_ic.OnVideoViewXMLFileReceivedEvent += new VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
			m_ic.RequestMyVideoViewFile(viewID);
		}

		/// <summary>
		/// The type argument is not used; both directions resolve against group video views only.
		/// </summary>
		public string ConvertVideoViewIDToName(int type, string id)
		{
			return ConvertGroupVideoViewIDToName(id);
		}

		public int ConvertVideoViewNameToID(int type, string name)
		{
			return ConvertGroupVideoViewNameToID(name);
		}

		/// <summary>
		/// IDs are compared as integers, so "07" matches "7"; an empty id or no match returns "",
		/// and Convert.ToInt32 throws FormatException on non-numeric text.
		/// </summary>
		public string ConvertGroupVideoViewIDToName(string id)
		{
			if (id != string.Empty && m_GlobalVideoViews != null)
			{
				foreach (VideoViewNode vv in m_GlobalVideoViews)
				{					
					if (System.Convert.ToInt32(vv.ID) == System.Convert.ToInt32(id))
						return vv.name;
				}
			}

			return "";
		}

		/// <summary>
		/// Same numeric match as the group-view lookup; a null site array, an empty ID or no match
		/// gives "".
		/// </summary>
		public string ConvertSiteIDToSiteName(string siteID)
		{
			if (m_siteObj != null && siteID != "")
			{
				foreach(SiteObj so in m_siteObj)
				{
					if (System.Convert.ToInt32(so.SiteID) == System.Convert.ToInt32(siteID))
						return so.Name;
				}
			}

			return "";
		}

		/// <summary>
		/// There is no break, so the last site whose trimmed name matches wins, and 0 means no
		/// match; m_siteObj must be non-null.
		/// </summary>
		public int ConvertSiteNameToSiteID(string name)
		{
			int siteId = 0;

			foreach(SiteObj so in m_siteObj)
			{
				if(so.Name.Trim().Equals(name.Trim()))
					siteId = Convert.ToInt32(so.SiteID);
			}

			return siteId;
		}

		/// <summary>
		/// Only trailing spaces are ignored here, unlike the site lookup, which trims both ends;
		/// the last match wins, and an empty name or no match gives 0.
		/// </summary>
		public int ConvertGroupVideoViewNameToID(string name)
		{
			int viewId = 0;

			if (name != "")
			{
				foreach (VideoViewNode vv in m_GlobalVideoViews)
				{
					if (vv.name.TrimEnd().Equals(name.TrimEnd()))
						viewId = System.Convert.ToInt32(vv.ID);
				}
			}

			return viewId;
		}

		public ArrayList GetGroupVideoViewList()
		{
			return m_GlobalVideoViews;
		}

		public SiteObj [] GetSiteObj()
		{
			return m_siteObj;
		}

		public ArrayList GetCustoemrIDList()
		{
			return m_customerID;
		}

		public ArrayList GetCustoemrNameList()
		{
			return m_customerName;
		}

		public NXR [] GetNXRList()
		{
			return m_siteTreeViewManager.GetNXRObject();
		}

		/// <summary>
		/// Callers pass 1-based camera numbers, while the tree manager takes 0-based ones: camera 3
		/// becomes index 2, matching the i + 1 returned by GetCameraIdByName.
		/// </summary>
		public string GetCameraName(string siteID, int camId)
		{
			camId--;
			return m_siteTreeViewManager.GetCameraName(siteID, camId);
		}

		/// <summary>
		/// Only the first list whose site ID matches numerically is used. Of its first installedCam
		/// slots, only those both installed and accessible are returned; e.g. installedCam 4 with
		/// slot 2 not accessible yields names for slots 0, 1 and 3.
		/// </summary>
		public ArrayList GetCameraList(string siteID)
		{
			ArrayList listNameList = new ArrayList();

			foreach (CameraNameList list in m_cameraList)
			{
				if (this.CompareTwoString(siteID, list.siteID))
				{
					for (int camera = 0 ; camera < list.installedCam ; camera++)
					{
						string camName = list.cameraNameList[camera];
						if (list.cameraIsInstalled[camera] && list.cameraIsAccessable[camera])
						{
							listNameList.Add(camName);
						}
					}
					break;
				}
			}
			return listNameList;
		}

		/// <summary>
		/// Returns the 1-based position of an exact, case-sensitive name match, or -1. No loop
		/// breaks, so the last match across all matching site lists wins.
		/// </summary>
		public int GetCameraIdByName(string siteID, string name)
		{
			int id = -1;
			foreach(CameraNameList list in m_cameraList)
			{
				if (this.CompareTwoString(siteID, list.siteID))
				{
					for (int i = 0; i < list.cameraNameList.Length; i++)
					{
						if (name.Equals(list.cameraNameList[i]))
							id = i + 1;
					}
				}
			}
			return id;
		}

		/// <summary>
		/// Numeric ID match through CompareTwoString; returns null when no site matches.
		/// </summary>
		public SiteObj GetSiteObjByID(string id)
		{
			foreach (SiteObj site in m_siteObj)
			{
				if (this.CompareTwoString(id, site.SiteID))
					return site;
			}

			return null;
		}

        /// <summary>
        /// Map IDs are compared after trimming trailing spaces; "0" is returned when none matches.
        /// </summary>
        public string GetAssociatedSiteIDBySiteMapID(string id)
        {
            foreach (SiteMapObj site in m_siteMapObj)
            {
                if (site.mapID.TrimEnd() == id.TrimEnd())
                    return site.siteID;
            }

            return "0";
        }

        public void UpdateSiteMapAccessCtrl(string newId, string value)
        {
            m_ic.UpdateSiteMapAccessCtrl(newId, value);
        }

		/// <summary>
		/// Both strings must be non-empty; &amp;&amp; short-circuits, so empty input returns false
		/// without conversion. Otherwise "5" and "05" compare equal, and non-numeric text throws
		/// FormatException.
		/// </summary>
		public bool CompareTwoString(string str1, string str2)
		{
			if (str1 != string.Empty
				&& str2 != string.Empty
				&& Convert.ToInt32(str1) == Convert.ToInt32(str2))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Removes the constructor's two subscriptions and the video-view XML handler; handlers
		/// attached for picture, data-file, site-map or preview requests still waiting for a reply
		/// stay attached.
		/// </summary>
		public void Dispose()
		{
			m_ic.OnSiteMapInsertedEvent -= new VVInfoClient.SiteMapInsertedEvent(m_ic_OnSiteMapInsertedEvent);
			m_ic.OnSiteMapCustomImageDataFileEvent -= new VVInfoClient.SiteMapCustomImageDataFileEvent(m_ic_OnSiteMapCustomImageDataFileEvent);
			m_ic.OnVideoViewXMLFileReceivedEvent -= new VVInfoClient.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
		}

		/// <summary>
		/// Repeats the constructor's data load without touching event subscriptions. The site and
		/// camera arrays are replaced, while the three lists are cleared and refilled in place.
		/// </summary>
		public void Refresh()
		{
			m_siteObj = m_siteTreeViewManager.GetSiteObjs();
			m_cameraList = m_siteTreeViewManager.GetCameraNameList();

			// Get Customers

			SiteTreeViewManager.CustomerDetail [] customers = m_siteTreeViewManager.GetCustomers();
			m_customerID.Clear();
			m_customerName.Clear();
			if (customers != null)
			{
				foreach(SiteTreeViewManager.CustomerDetail customer in customers)
				{
					m_customerID.Add(customer.customerID);
					m_customerName.Add(customer.companyName);
				}
			}

			// Get Global video view nodes

			VideoViewNode [] videoViewNodeList = m_siteTreeViewManager.GetGroupVideoViewNodes();
			
			m_GlobalVideoViews.Clear();

			if (videoViewNodeList != null)
			{
				foreach(VideoViewNode node in videoViewNodeList)
				{
					if (node.type == VideoViewNodeType.VideoView)
					{				
						m_GlobalVideoViews.Add(node);
					}
				}
			}
		}

		/// <summary>
		/// Only GROUP_VIEW is looked up; other types and unknown IDs return 0.
		/// </summary>
		public int GetVideoViewStyle(XMLVideoViewObj.ViewType type, string id)
		{
			if (type == XMLVideoViewObj.ViewType.GROUP_VIEW)
			{
				foreach (VideoViewNode node in m_GlobalVideoViews)
				{
					if (CompareTwoString(node.ID, id))
						return (int)node.videoViewStyle;
				}
			}

			return 0;
		}
	}
}
