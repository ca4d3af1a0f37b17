/*
 * Keeps a site tree in step with the shared site information. RebuidTreeView builds one gray
 * StvNode per site, in site-name order, along with an index from SSUIN to each node's list
 * position. UpdateTreeNode then reattaches those nodes under a parent tree node, setting colours,
 * icons, tooltips and a cause-of-disconnection text from the info client. Camera and switch names
 * arrive through AddCameraNumberInfo and AddSwitchNumberInfo and are stored per site ID for later
 * lookup by number. Two private loaders read a fixed-column notation file through LineReader and
 * add camera or switch child nodes under a site node. m_eventShareManager is set only in
 * RebuidTreeView, so the lookups that use it without a null check need RebuidTreeView or
 * RefreshSiteList to have run first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using IC;
using MelveTix;
using LanreTia.Modules.SuperTreeView;

namespace CommonClass {
    public partial class SiteTreeViewManager {

        #region private readonly Variable

        /// <summary>
        /// UpdateTreeNode holds this lock both while it clears m_causeOfDisconnectionHashTable and
        /// around each insertion into it.
        /// </summary>
        private readonly object m_causeOfDisconnectionHashTableLockObject = new object();

        #endregion

        #region private Variable

        // Site TreeView
        private List<StvNode> m_siteStvNodeList = new List<StvNode>();
        /// <summary>
        /// Maps a site to its position in m_siteStvNodeList; both collections are rebuilt together
        /// in RebuidTreeView.
        /// </summary>
        private Dictionary<SSUIN, int> m_siteStvNodeIndex = new Dictionary<SSUIN, int>();
        /// <summary>
        /// GetDisabledSSUList hands this out by reference, so callers see and change this same list
        /// rather than a copy.
        /// </summary>
        private List<SSUIN> m_disabledSSUIN = new List<SSUIN>();

        /// <summary>
        /// LoadLocalNotation and LoadLocalSwitchNotation fill this table with keys made of the site
        /// text, a dash and a number, each mapped to the TreeNode built for it. GetSSUByTag and
        /// GetIsSupportedByTag read it with the same kind of key.
        /// </summary>
        private Hashtable m_siteTreeViewHashTable = new Hashtable();

        // Cause of disconnection
        private Hashtable m_causeOfDisconnectionHashTable = new Hashtable();

        //camera information
        private Dictionary<string, int> m_cameraInfoIndexTable = new Dictionary<string, int>();
        /// <summary>
        /// Camera lists are keyed by a dense index given out in order of first sight of a site ID,
        /// not by the site ID itself.
        /// </summary>
        private Dictionary<int, List<CameraNumberInfo>> m_cameraInfoTable = new Dictionary<int, List<CameraNumberInfo>>();
        /// <summary>
        /// Works like m_cameraInfoIndexTable for switches: it maps a site ID to a dense index given
        /// out in order of first sight.
        /// </summary>
        private Dictionary<string, int> m_switchInfoIndexTable = new Dictionary<string, int>();
        /// <summary>
        /// Maps that dense index to the switches recorded for the site, in the order they arrived.
        /// </summary>
        private Dictionary<int, List<SwitchNumberInfo>> m_switchInfoTable = new Dictionary<int, List<SwitchNumberInfo>>();

        /// <summary>
        /// Keyed by the site ID passed to GetSwitchNameBySwitchNo. Each value holds the 16 values
        /// from the last configuration load, in the order cam0, cam1, sw0 to sw7, sens0 to sens3,
        /// nom0, account. Every call overwrites the entry for its site.
        /// </summary>
        Dictionary<int, int[]> m_siteCameraInfo = new Dictionary<int, int[]>();
        #endregion

        #region SiteList

        /// <summary>
        /// Pairs a camera number with its display name. GetCamNameByCamNo searches a site's list of
        /// these by CameraNum and returns the first match.
        /// </summary>
        public class CameraNumberInfo {
            public int CameraNum;
            public string CameraName;

            public CameraNumberInfo(int cameraNum, string cameraName) {
                this.CameraName = cameraName;
                this.CameraNum = cameraNum;
            }
        }

        /// <summary>
        /// Pairs a switch number with its name, as stored by AddSwitchNumberInfo.
        /// </summary>
        public class SwitchNumberInfo {
            public int SwitchNum;
            public string SwitchName;

            public SwitchNumberInfo(int switchNum, string switchName) {
                this.SwitchName = switchName;
                this.SwitchNum = switchNum;
            }
        }

        /// <summary>
        /// Non-generic comparer that orders TreeNode objects by the text of their Tag.
        /// </summary>
        public class NodeSorter : IComparer {

            //Compare
            public int Compare(object x, object y) {
                // The casts use "as", so any argument that is not a TreeNode becomes null, and the
                // Tag access below then throws a NullReferenceException.
                TreeNode tx = x as TreeNode;
                TreeNode ty = y as TreeNode;

                // Both nodes must have a non-null Tag. The order comes from the site-tag
                // comparison of the Tag text.
                return tx.Tag.ToString().SiteTagCompareTo( ty.Tag.ToString() );
            }
        }

        #region public constant
        #endregion
        #region private constant
        #endregion

        #region SecondCounters
        public int SSC_MAX_WAIT_FOR_HOME_PAGE_RECV = 5;//wait for HomePage recv
        #endregion

        #region Detail Class
        #region ClientSocket
        public class ClientSocket_TimingParameters {
            /// <summary>
            /// 300 seconds, which is five minutes. Each instance carries its own writable copy.
            /// </summary>
            public int WAITING_TIME_OUT_SEC = 300;
        }
        #endregion
        #endregion
        #endregion
        /// <summary>
        /// Holds the site nodes that UpdateTreeNode places under the parent node. Every node stored
        /// here needs m_siteInfo set, and its Ssuin must be present in m_siteStvNodeIndex from the
        /// latest rebuild.
        /// </summary>
        public Dictionary<int, StvNode> m_siteStvNodeTable = new Dictionary<int, StvNode>();

        public int[] m_cameraIndex = new int[128];

        /// <summary>
        /// RebuidTreeView fetches this lazily from RCIEventShareManager.getGlobalSiteInfoManager.
        /// UpdateTreeNode returns early while it is null, but the other lookup methods dereference
        /// it directly.
        /// </summary>
        RCIEventShareManager m_eventShareManager;

        /// <summary>
        /// Supplies connection status, the live camera count, settings flags, last-update times and
        /// configuration loads for each site.
        /// </summary>
        private IC.VVInfoClient m_ic;

        /// <summary>
        /// On a null client the error is logged and m_ic stays null. The object is still
        /// constructed, so any later method that calls m_ic throws a NullReferenceException.
        /// </summary>
        public SiteTreeViewManager(IC.VVInfoClient ic) {
            if (ic == null)
            {
                AsyncLogWriter.logError(this, "IC Virtualizer is not initialize!");
                return;
            }

            m_ic = ic;
        }

        #region construct Tree

        /// <summary>
        /// Clears and refills both m_siteStvNodeIndex and m_siteStvNodeList, keeping each index
        /// equal to its node's list position. For example, sites sorted as "Alpha", "Beta" get
        /// indexes 0 and 1. Dictionary.Add throws if the sorted list holds the same Ssuin twice.
        /// Every rebuild creates new StvNode objects inside the same list instance, so nodes handed
        /// out before a rebuild are no longer the ones in the list.
        /// </summary>
        public void RebuidTreeView() {
            int i = 0;
            StvNode siteNode;

            if (m_eventShareManager == null)
            {
                // Resolved once and then reused by every later rebuild and lookup.
                m_eventShareManager = RCIEventShareManager.getGlobalSiteInfoManager();
            }

            m_siteStvNodeIndex.Clear();
            m_siteStvNodeList.Clear();
            // Nodes are added in site-name order, and each index recorded here is that node's
            // position in the list.
            foreach (SiteInfoManager.SiteInfo siteInfo in m_eventShareManager.m_siteInfoManager.GetSortListBySiteName(true))
            {
                // The node's identity and text come from the m_siteInfo set on the next lines.
                siteNode = new StvNode(siteInfo.Ssuin);
                siteNode.m_siteInfo = siteInfo;
                siteNode.Text = siteNode.m_siteInfo.SiteName;
                siteNode.Name = siteInfo.SiteId;
                // Every site starts gray. UpdateTreeNode turns enabled sites black.
                siteNode.ForeColor = Color.Gray;               
                
                m_siteStvNodeIndex.Add(siteInfo.Ssuin, i);
                m_siteStvNodeList.Add(siteNode);
                i++;
            }
        }

        public void RefreshSiteList() {
            // Requests the info client's site list from 0 up to the maximum before the tree is
            // rebuilt from the shared manager.
            m_ic.VVInfoClientGetUSiteInfoList( 0, Global.VIEWER_MAX_NUM_OF_SITE );
            RebuidTreeView();
        }

        #endregion

        /// <summary>
        /// Finds the site's stored node through m_siteIdonlyMap by SSUPart, then maps that node's
        /// Ssuin through m_siteStvNodeIndex to the node in the current list. If a site is in the
        /// map but missing from the index, as before any rebuild, the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public void GetLocalSiteInfo( SSUIN ssuin, int camNum, out StvNode siteNode ) {
            int index;
            StvNode nodeRef;
            if ( m_eventShareManager.m_siteInfoManager.m_siteIdonlyMap.TryGetValue( ssuin.SSUPart, out nodeRef ) )
            {
                // When the site ID is not in the map, a blank node is returned rather than null.
                index = m_siteStvNodeIndex[nodeRef.m_siteInfo.Ssuin];
                siteNode = m_siteStvNodeList[index];
            } else {
                siteNode = new StvNode();
            }
        }

        /// <summary>
        /// Returns the live list, not a copy. A later RebuidTreeView clears and refills this same
        /// instance.
        /// </summary>
        public List<StvNode> GetliteNodeReference() {
            return m_siteStvNodeList;
        }

        public List<SSUIN> GetDisabledSSUList() {
            return m_disabledSSUIN;
        }

        /// <summary>
        /// Rebuilds the children of parentNode from m_siteStvNodeTable. For each site it takes the
        /// matching rebuilt node, keeps its SEM node (or a fresh one), and chooses colour and icons
        /// from IsNodeEnabled and the client's connection state. It then fills in the tooltip and
        /// records the cause-of-disconnection text. Enabled sites get black text; disabled sites
        /// get gray text, unavailable icons and an empty cause text. The method does nothing until
        /// RebuidTreeView has set m_eventShareManager.
        /// </summary>
        public void UpdateTreeNode( TreeNode parentNode, Point mouseLocation ) {
            if ( m_eventShareManager == null ) {
                return;
            }

            int index;
            StvNode oldNode;

            // The disconnection table is cleared and refilled with one entry per site, matching
            // the rebuilt child nodes.
            parentNode.Nodes.Clear();

            lock (m_causeOfDisconnectionHashTableLockObject)
            {
                m_causeOfDisconnectionHashTable.Clear();
            }

            foreach (KeyValuePair<int, StvNode> nodes in m_siteStvNodeTable)
            {
                oldNode = nodes.Value;
                // Every node in m_siteStvNodeTable must have an index entry; otherwise the lookup
                // throws.
                index = m_siteStvNodeIndex[oldNode.m_siteInfo.Ssuin];
                // A fresh TreeNode is the fallback when the list node has no SEM. IsNodeEnabled
                // therefore always gets a non-null node, and after this pass no listed node has a
                // null SEM.
                TreeNode node = new TreeNode();
                if (m_siteStvNodeList[index].SEM != null)
                {
                    node = m_siteStvNodeList[index].SEM;
                }

                // newNode is the same object as the list entry, so every setting made through it
                // changes the node added to parentNode on the next line.
                StvNode newNode = m_siteStvNodeList[index];
                newNode.SEM = node;
                parentNode.Nodes.Add(m_siteStvNodeList[index]);

                // Convert.ToInt32 throws FormatException on a non-numeric SiteId. The number
                // serves as the node Name, in the tooltip and as the key of the disconnection
                // table.
                int siteId = Convert.ToInt32(m_siteStvNodeList[index].m_siteInfo.SiteId);
                string causeOfDisconnection = "";

                if (IsNodeEnabled(node))
                {              
                    // The text comes from the node in m_siteStvNodeTable, so the displayed name
                    // follows that table rather than the rebuilt SiteName.
                    newNode.Text = oldNode.Text;
                    newNode.ForeColor = Color.Black;
                    newNode.Name = siteId.ToString();

                    // Shown as unavailable when either this site or the client itself is not
                    // connected to ICS.
                    if( m_ic.ICIsTheSiteConnectedWithICS( oldNode.m_siteInfo.Ssuin ) == false || m_ic.ICWasTheSiteConnectedWithICS() == false ) {
                        newNode.NormalImageIndex = Global.TREE_VIEW_ICON_SITE_NOT_AVAILABLE;
                        newNode.SelectedImageIndex = Global.TREE_VIEW_ICON_SITE_NOT_AVAILABLE;

                        causeOfDisconnection = LangTranslationLib.LangTranslator.Translate( "Disconnected with ICS" );
                    } else {
                        // The analytic icon is used only when the site is connected; a connected
                        // site without analytic support gets the plain site icon.
                        if ( oldNode.IsAnalyticSupport == true ) {
                            newNode.NormalImageIndex = VideoAnalytics.Global.TREE_VIEW_ICON_SITE_ANALYTIC_CAPABLE;
                            newNode.SelectedImageIndex = VideoAnalytics.Global.TREE_VIEW_ICON_SITE_ANALYTIC_CAPABLE;
                        } else {
                            newNode.NormalImageIndex = Global.TREE_VIEW_ICON_SITE;
                            newNode.SelectedImageIndex = Global.TREE_VIEW_ICON_SITE;
                        }

                        // Connected, enabled sites also receive a message, so every enabled site
                        // has a non-empty cause text.
                        causeOfDisconnection = LangTranslationLib.LangTranslator.Translate( "Discovering site... Please Wait" );
                    }
                }
                else
                {
                    // For disabled sites no connection check is made and causeOfDisconnection
                    // stays empty.
                    newNode.Text = oldNode.Text;
                    newNode.ForeColor = Color.Gray;
                    newNode.Name = siteId.ToString();
                    if (oldNode.IsAnalyticSupport == true)
                    {
                        newNode.NormalImageIndex = VideoAnalytics.Global.TREE_VIEW_ICON_SITE_ANALYTIC_CAPABLE_NOT_AVAILABLE;
                        newNode.SelectedImageIndex = VideoAnalytics.Global.TREE_VIEW_ICON_SITE_ANALYTIC_CAPABLE_NOT_AVAILABLE;
                    }
                    else
                    {
                        newNode.NormalImageIndex = Global.TREE_VIEW_ICON_SITE_NOT_AVAILABLE;
                        newNode.SelectedImageIndex = Global.TREE_VIEW_ICON_SITE_NOT_AVAILABLE;
                    }
                }

                string dynamicPort = "";
                string subnetIpAddress = "";
                m_eventShareManager.m_siteInfoManager.GetDynamicPortAndSubnetIpAddress( siteId, out dynamicPort, out subnetIpAddress );
                // The external-address line is added only when the dynamic port is non-blank after
                // Trim. For example, port "8080" produces a new line with "External Address: ",
                // the subnet address, a colon and 8080.
                string extAddress = ( dynamicPort.Trim() == "" ? "" : "\nExternal Address: " + subnetIpAddress + ":" + dynamicPort );
                // Whole hours since the last settings change.
                int lastSettingChangedTimeInHour = ( int )( DateTime.Now - m_ic.GetSiteLastSettingUpdatedDateTime( oldNode.m_siteInfo.Ssuin ) ).TotalHours;
                int numOfCamCanBeShownInLive = m_ic.ICGetSiteNumberOfCameraInLive( oldNode.m_siteInfo.Ssuin );
                // A value of 0 from the client is shown as "(Auto)"; any other value is shown as
                // is.
                string strNumOfCamCanBeShownInLive = ( numOfCamCanBeShownInLive == 0 ? "(Auto)" : numOfCamCanBeShownInLive.ToString() );
                // One child node is left out of the camera count.
                string numOfCameraInNotation = ( oldNode.Nodes.Count - 1 ).ToString();
                // The setting flag shows "Fail" for 0, "Success" for 1 and "Unknown" for anything
                // else, and it is fetched from the client twice. The last-update part shows hours
                // up to 24, such as "5 hr ago". Past 24 it shows days rounded up: 49 hours gives
                // Ceiling(49 / 24) = 3, shown as "3 days ago".
                newNode.ToolTip = "Site ID: " + siteId + (string.IsNullOrEmpty(newNode.m_siteInfo.Alias)?"":  "\nAlias: " + newNode.m_siteInfo.Alias) + "\nOnline: " +( IsNodeEnabled(node)==true ?"Yes":"No")+ "\nCluster: " + newNode.m_siteInfo.Cluster
                    + "\nOS ver: " + m_eventShareManager.m_siteInfoManager.GetOsVersionBySiteId( siteId ) + "\nApp ver: " + m_eventShareManager.m_siteInfoManager.GetAppVersionBySiteId( siteId ) + extAddress
                    + "\nCam / In Live: " + numOfCameraInNotation + " / " + strNumOfCamCanBeShownInLive
                    + "\nSetting Flag: " + (m_ic.GetSiteSettingFlag(newNode.m_siteInfo.SiteId) == 0?"Fail":(m_ic.GetSiteSettingFlag(newNode.m_siteInfo.SiteId) == 1?"Success":"Unknown"))
                    + "\nLast Update Settings: " + ( ( lastSettingChangedTimeInHour <= 24 ) ? lastSettingChangedTimeInHour + " hr ago" :
                    Math.Ceiling( ( double )lastSettingChangedTimeInHour / 24 ) + " day" + ( lastSettingChangedTimeInHour == 24 ? "" : "s" ) + " ago" );

                lock (m_causeOfDisconnectionHashTableLockObject)
                {
                    // Add throws on a duplicate site ID, so each site may appear only once in
                    // m_siteStvNodeTable.
                    m_causeOfDisconnectionHashTable.Add(siteId, causeOfDisconnection);
                }
            }
        }

        /// <summary>
        /// The key ssuin is an int into m_siteIdonlyMap; keys not in the map are ignored without
        /// error. Camera lists are grouped by the site's SiteId through a dense index. For example,
        /// site "7" seen first gets 0, site "12" next gets 1, and a later camera for "7" reuses 0.
        /// </summary>
        public void AddCameraNumberInfo( int ssuin, int camNum, string camName ) {
            int index;
            if ( m_eventShareManager.m_siteInfoManager.m_siteIdonlyMap.ContainsKey( ssuin ) == false ) { return; }
            string id = m_eventShareManager.m_siteInfoManager.m_siteIdonlyMap[ssuin].m_siteInfo.SiteId;
            if ( m_cameraInfoIndexTable.ContainsKey( id ) == true ) {
                index = m_cameraInfoIndexTable[id];
            } else {
                // New indexes are the current count, giving 0, 1, 2 and so on with no gaps.
                index = m_cameraInfoIndexTable.Count;
                m_cameraInfoIndexTable.Add( id, index );
            }

            if ( m_cameraInfoTable.ContainsKey( index ) == true ) {
                // A camera number added twice is stored twice; duplicates are not checked.
                m_cameraInfoTable[index].Add( new CameraNumberInfo( camNum, camName ) );
            } else {
                List<CameraNumberInfo> cameraNumberInfo = new List<CameraNumberInfo>();
                cameraNumberInfo.Add( new CameraNumberInfo( camNum, camName ) );
                m_cameraInfoTable.Add( index, cameraNumberInfo );
            }
        }

        /// <summary>
        /// Works like AddCameraNumberInfo but fills the switch tables. A switch number added twice
        /// is also stored twice.
        /// </summary>
        public void AddSwitchNumberInfo( int ssuin, int switchNum, string switchName ) {
            int index;
            if ( m_eventShareManager.m_siteInfoManager.m_siteIdonlyMap.ContainsKey( ssuin ) == false ) { return; }
            string id = m_eventShareManager.m_siteInfoManager.m_siteIdonlyMap[ssuin].m_siteInfo.SiteId;
            if ( m_switchInfoIndexTable.ContainsKey( id ) == true ) {
                index = m_switchInfoIndexTable[id];
            } else {
                index = m_switchInfoIndexTable.Count;
                m_switchInfoIndexTable.Add( id, index );
            }

            if ( m_switchInfoTable.ContainsKey( index ) == true ) {
                m_switchInfoTable[index].Add( new SwitchNumberInfo( switchNum, switchName ) );
            } else {
                List<SwitchNumberInfo> switchNumberInfo = new List<SwitchNumberInfo>();
                switchNumberInfo.Add( new SwitchNumberInfo( switchNum, switchName ) );
                m_switchInfoTable.Add( index, switchNumberInfo );
            }
        }

        public void UpdateAnalyticSiteNodeStatus( CommonClass.SSUIN ssuin ) {
        }

        /// <summary>
        /// Parses the tag as an int, looks up that site and returns its SiteId as an int. A
        /// non-numeric tag, a key missing from the map or a non-numeric SiteId throws.
        /// </summary>
        public int FindSSUNOfCamNameByTag(string strTag)
        {
            return Convert.ToInt32(m_eventShareManager.m_siteInfoManager.m_siteIdonlyMap[Convert.ToInt32(strTag)].m_siteInfo.SiteId);
        }

        /// <summary>
        /// Returns the name of the first camera whose number matches. It returns the empty string
        /// when the site ID has no index, the index has no list, or no camera matches. A strSiteNo
        /// missing from m_siteIdonlyMap throws KeyNotFoundException.
        /// </summary>
        public string GetCamNameByCamNo( int strSiteNo , int camNo) {
            string id = m_eventShareManager.m_siteInfoManager.m_siteIdonlyMap[strSiteNo].m_siteInfo.SiteId;
            if ( m_cameraInfoIndexTable.ContainsKey( id ) == true ) {
                int index = m_cameraInfoIndexTable[id];
                if ( m_cameraInfoTable.ContainsKey( index ) == true ) {
                    for ( int i = 0; i < m_cameraInfoTable[index].Count; i++ ) {
                        if ( m_cameraInfoTable[index][i].CameraNum == camNo ) {
                            return m_cameraInfoTable[index][i].CameraName;
                        }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Returns the stored list itself when one exists, so callers that change it change the
        /// cached names. Otherwise a new empty list is returned. An SSUPart missing from the map
        /// throws.
        /// </summary>
        public List<CameraNumberInfo> GetCameraNameList( SSUIN ssuin ) {
            int index;
            string id = m_eventShareManager.m_siteInfoManager.m_siteIdonlyMap[ssuin.SSUPart].m_siteInfo.SiteId;

            if ( m_cameraInfoIndexTable.ContainsKey( id ) == true ) {
                index = m_cameraInfoIndexTable[id];
                if ( m_cameraInfoTable.ContainsKey( index ) == true ) {
                    return m_cameraInfoTable[index];
                } else {
                    return new List<CameraNumberInfo>();
                }
            }
            return new List<CameraNumberInfo>();
        }

        /// <summary>
        /// Returns the configured value of the switch for the alarm number, as text. If siteId is
        /// not in m_siteIdonlyMap, the result is the empty string.
        /// </summary>
        public string GetSwitchNameBySwitchNo( int siteId , int switchNo) {
            // Dividing by 100 drops the last two digits, the port. For example, 305 gives alarm 3,
            // which maps to sw2.
            switchNo = switchNo/100; //last 2 digit defined switch port no, first no is alarm number
            StvNode nodeRef = null;
            if (m_eventShareManager.m_siteInfoManager.m_siteIdonlyMap.TryGetValue(siteId, out nodeRef))
            {
                CommonClass.SSUIN refSSU = nodeRef.m_siteInfo.Ssuin;
                int cam0, cam1, sw0, sw1, sw2, sw3, sw4, sw5, sw6, sw7, sens0, sens1, sens2, sens3, nom0, account;

                // The configuration is loaded from the client on every call; the cache below is
                // written here but never read back by this method.
                m_ic.LoadSiteCameraSwitchSensorConfiguration(refSSU, out cam0,out cam1,out sw0,out sw1,out sw2,out sw3,out sw4,out sw5,out sw6,out sw7,out sens0,out sens1,out sens2,out sens3,out nom0, out account );

                int[] temps = {cam0,cam1,sw0,sw1,sw2,sw3,sw4,sw5,sw6,sw7,sens0,sens1,sens2,sens3,nom0,account};
                // The latest configuration read is cached for each site as an array in argument
                // order.
                m_siteCameraInfo[siteId] = temps;

                // Alarm numbers 1 to 8 map to sw0 to sw7; any other number gives the empty string.
                switch (switchNo)
                {
                    case 1: return sw0.ToString();
                    case 2: return sw1.ToString();
                    case 3: return sw2.ToString();
                    case 4: return sw3.ToString();
                    case 5: return sw4.ToString();
                    case 6: return sw5.ToString();
                    case 7: return sw6.ToString();
                    case 8: return sw7.ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// Hashtable returns null for a missing tag, and the cast and member access then throw.
        /// </summary>
        public int GetSSUByTag( string tag ) {
            return ( ( SSUIN )( m_siteTreeViewHashTable[tag] ) ).SSUPart;
        }

        public bool GetIsSupportedByTag( string tag ) {
            // Camera number 13 is treated as not supported.
            return ( ( ( ( SSUIN )( m_siteTreeViewHashTable[tag] ) ).CameraNum != 13 ) );
        }

        /// <summary>
        /// Reads the whole notation file into one string, splits it into ';'-separated records and
        /// adds a camera child node for each record whose site part matches ssuNum. Because that
        /// site part is a 4-character substring, only a ssuNum whose text is exactly four
        /// characters long can ever match. The analytic flag decides whether records with a "---"
        /// name are read at all.
        /// </summary>
        private void LoadLocalNotation(SSUIN ssuNum, ref StvNode siteNode)
        {
            string hardware = "";
            string[] data;
            int dataIndex;

            // The one-argument constructor leaves reset false, so DataAvailable here is a plain
            // end-of-file test.
            LineReader flnotation = new LineReader(Global.LocalCamSwitchNotation);

            string strFull = "";
            String notations;
            if ( VideoAnalytics.Global.IsAnalyticAndCountingExpiryDateOK == true ) {
                //this is for analytic data
                while (flnotation.DataAvailable())
                {
                    if ((notations = flnotation.ReadLine()) != null)
                    {
                        if (notations.Length > 0)
                        {
                            // Lines are joined with no separator, so a record can continue across
                            // a line break. Record boundaries come from the ';' split below, not
                            // from the line breaks.
                            strFull = strFull + notations;
                        }
                    }
                }
            } else {
                //this is for normal data
                while ( flnotation.DataAvailable() ) {
                    if ( ( notations = flnotation.ReadLine() ) != null ) {
                        if ( notations.Length > 0 ) {
                            // In normal mode, records whose name field starts with "---" at column
                            // 17 are skipped.
                            if ( notations.Substring( 17, 3 ) != "---" ) {
                                strFull = strFull + notations;
                            }
                        }
                    }
                }
            }

            data = strFull.Split( ';' );
            for ( int i = 0; i < data.Length; i++ ) {
                string fullstr = data[i];
                string[] datastr = new string[3];
                if ( fullstr.Length > 0 ) {
                    // Fixed-column record: columns 12-15 hold the site part, 17-44 the name
                    // (padded with '-') and 50-51 the camera number. Shorter records throw.
                    datastr[0] = fullstr.Substring( 12, 4 );
                    datastr[1] = fullstr.Substring( 17, 28 );
                    datastr[2] = fullstr.Substring( 45, 1 );
                    if ( datastr[0] == ssuNum.ToString() ) {
                        // The hardware text runs from column 53 to the next comma; a record with
                        // no comma there throws.
                        hardware = fullstr.Substring( 53, fullstr.IndexOf( ',', 53 ) - 53 );
                        // For site "1234" with "05" at columns 50-51, the key is "1234-05" and the
                        // Tag is the integer 5.
                        string cam = ssuNum.ToString() + "-" + fullstr.Substring( 50, 2 );
                        dataIndex = int.Parse( fullstr.Substring( 50, 2 ) );
                        string saveName = datastr[1].TrimEnd( '-' );

                        TreeNode node = new TreeNode();
                        node.Name = cam;
                        node.ImageIndex = node.SelectedImageIndex = Global.TREE_VIEW_ICON_CAMERA;
                        node.Tag = dataIndex;
                        // The name is the 28-character field with trailing '-' removed. An empty
                        // result or "---" falls back to "NXR" for index 0 and "Camera[n]"
                        // otherwise, such as "Camera[5]".
                        if ( saveName.Length > 0 && saveName != "---" ) {
                            node.Text = saveName;
                            node.ForeColor = Color.Gray;
                        } else {
                            if ( dataIndex == 0 ) {
                                node.Text = "NXR";
                            } else {
                                node.Text = "Camera" + "[" + dataIndex + "]";
                            }

                            node.ForeColor = Color.Gray;
                        }

                        // The site node turns black only when some record's key equals the site
                        // text, a dash and Global.NVR_CAMERA0_INDEX.
                        if ( cam == ( ssuNum.ToString() + "-" + Global.NVR_CAMERA0_INDEX ) ) {
                            siteNode.ForeColor = Color.Black;
                        }

                        siteNode.Nodes.Add( node );
                        // Hashtable.Add throws if the same camera key is loaded twice.
                        this.m_siteTreeViewHashTable.Add( cam, node );
                    } else {
                        continue;
                    }
                }
            }

            flnotation.Close();
        }

        /// <summary>
        /// In analytic mode this parses ';'-separated records the way the camera loader does, but
        /// with its own columns, and adds one switch node per matching record. In normal mode it
        /// reads line by line and adds at most one switch node, taken from the first matching line
        /// with a non-zero switch count.
        /// </summary>
        private void LoadLocalSwitchNotation(SSUIN ssuNum, ref StvNode siteNode)
        {
            TreeNode node;
            LineReader flnotation = new LineReader(Global.LocalCamSwitchNotation);
            int dataIndex;
            String notations;
            string[] data;

            if (VideoAnalytics.Global.IsAnalyticAndCountingExpiryDateOK == true)
            {
                string strFull = "";
                //this is for analytic data
                while (flnotation.DataAvailable())
                {
                    if ((notations = flnotation.ReadLine()) != null)
                    {
                        if (notations.Length > 0)
                        {
                            strFull = strFull + notations;
                        }
                    }
                }

                data = strFull.Split(';');
                for (int i = 0; i < data.Length; i++)
                {
                    string fullstr = data[i];
                    string[] datastr = new string[3];
                    if (fullstr.Length > 0)
                    {
                        datastr[0] = fullstr.Substring(12, 4);
                        // In analytic mode the switch layout differs: the name is at column 24 and
                        // the switch number at 49-50.
                        datastr[1] = fullstr.Substring(24, 28);
                        datastr[2] = fullstr.Substring(52, 1);
                        if (datastr[0] == ssuNum.ToString())
                        {
                            string switches = ssuNum.ToString() + "-" + fullstr.Substring(49, 2);
                            dataIndex = int.Parse(fullstr.Substring(49, 2));
                            node = new TreeNode();
                            node.ImageIndex = node.SelectedImageIndex = Global.TREE_VIEW_ICON_SWITCH_OTHER;
                            node.Name = switches;
                            node.Tag = dataIndex;
                            // If the first 27 characters of the name field equal the literal of
                            // three dashes followed by spaces, the node is named "Switch[n]".
                            // Otherwise the field with trailing dashes removed is used.
                            if (!datastr[1].Substring(0, 27).Equals("---                         "))
                            {
                                node.Text = datastr[1].TrimEnd('-');
                                node.ForeColor = Color.Gray;
                            }
                            else
                            {
                                node.Text = "Switch" + "[" + dataIndex + "]";
                                node.ForeColor = Color.Gray;
                            }

                            siteNode.Nodes.Add(node);
                            this.m_siteTreeViewHashTable.Add(switches, node);
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }
            else
            {
                //this is for normal data
                //First check if has switch, if no switch do not create switch
                while (flnotation.DataAvailable())
                {
                    if ((notations = flnotation.ReadLine()) != null)
                    {
                        int availableSwitch = 0;
                        // In normal mode, the line is matched on the site part found at column 47.
                        // Only the first matching line with a switch count above 0 is used; then
                        // the loop stops.
                        if (notations.Substring(47, Math.Min(notations.Trim().Length - 47, 4)) == ssuNum.ToString())
                        {
                            // Column 12 holds a single-digit switch count. A count of 0 skips the
                            // line and reading continues. A count of 3 for site "1234" gives the
                            // key "1234-3" and the Tag 3.
                            if ((availableSwitch = int.Parse(notations.Substring(12, 1))) > 0)
                            {
                                string switches = ssuNum.ToString() + "-" + availableSwitch;
                                dataIndex = int.Parse(notations.Substring(12, 1));
                                node = new TreeNode();
                                node.ImageIndex = node.SelectedImageIndex = Global.TREE_VIEW_ICON_SWITCH_OTHER;
                                node.Name = switches;
                                node.Tag = dataIndex;
                                if (!notations.Substring(16, 27).Equals("---                         "))
                                {
                                    node.Text = notations.Substring(16, 27).TrimEnd('-');
                                    node.ForeColor = Color.Gray;
                                }
                                else
                                {
                                    node.Text = "Switch" + "[" + dataIndex + "]";
                                    node.ForeColor = Color.Gray;
                                }
                                siteNode.Nodes.Add(node);
                                this.m_siteTreeViewHashTable.Add(switches, node);
                                // Stops at the first switch added, so later matching lines are
                                // never read.
                                break;
                            }
                        }
                    }
                }
            }
            flnotation.Close();
        }

        #region Detail Class
        #region LineReader

        /// <summary>
        /// With reset set, lines are queued in blocks of 16 and DataAvailable reports whether
        /// adjacent lines in a block differ. Without reset it reports whether any data remains.
        /// </summary>
        public class LineReader : System.IO.StreamReader {
            /// <summary>
            /// Block size. In reset mode, DataAvailable evaluates only on every 16th call and
            /// returns false on all the others.
            /// </summary>
            private const int COUNT = 16;
            /// <summary>
            /// The one-argument constructor leaves reset false and stack null; the queue is used
            /// only when reset is true.
            /// </summary>
            private bool reset;
            private int stackCount;
            private System.Collections.Queue stack;

            public LineReader( String path )
                : base( path ) {
            }

            public LineReader( String path, bool reset )
                : base( path ) {
                this.reset = reset;
                this.stackCount = 0;
                this.stack = new System.Collections.Queue();
            }

            /// <summary>
            /// In reset mode the result is true only on the 16th, 32nd, and later multiples of 16
            /// calls, and only when ProcessData finds a change. All other calls return false even
            /// while lines remain, so a loop that stops on false ends after the first call.
            /// </summary>
            public bool DataAvailable() {
                bool isAvailable = false;

                if ( this.reset == false ) {
                    if ( this.Peek() != -1 ) {
                        isAvailable = true;
                    }

                    return isAvailable;
                } else {
                    // Always push line into queue
                    if ( this.Peek() != -1 ) {
                        this.stack.Enqueue( this.ReadLine() );
                    } else {
                        //after file EOF no push anymore
                    }
                    // The count goes up even after end of file, so a final block is still
                    // processed once 16 calls have been made.
                    ++this.stackCount;
                    if ( this.stackCount == COUNT ) {
                        isAvailable = this.ProcessData();
                        this.stackCount -= COUNT;
                    }
                    return isAvailable;
                }
            }

            /// <summary>
            /// Compares each queued line with the next. Two empty lines in a row are skipped. An
            /// empty line followed by a non-empty one counts as a change, and so does any non-empty
            /// line followed by a different line, including an empty one. For example, "A", "A", ""
            /// gives no change at the first pair and a change at the second, so the result is true.
            /// </summary>
            private bool ProcessData() {
                bool isDataChanged = false;
                for ( int i = 0; i < COUNT && this.stack.Count > 1; i++ ) {
                    String previousData = this.stack.Dequeue() as String;
                    // Peek compares each line with the next one; the loop stops at the last
                    // line, so Peek never meets an empty queue.
                    String currentData = this.stack.Peek() as String;
                    if ( String.IsNullOrEmpty( previousData ) && String.IsNullOrEmpty( currentData ) ) {
                        continue;
                    } else if ( String.IsNullOrEmpty( previousData ) && String.IsNullOrEmpty( currentData ) == false ) {
                        isDataChanged = true;
                        // Drops the entries after the change. The loop after the for statement
                        // empties whatever remains either way.
                        for ( int j = i + 1; j < COUNT && this.stack.Count > 0; j++ ) {
                            this.stack.Dequeue();
                        }
                        break;
                    } else if ( previousData.Equals( currentData ) == false ) {
                        isDataChanged = true;
                        for ( int j = i + 1; j < COUNT && this.stack.Count > 0; j++ ) {
                            this.stack.Dequeue();
                        }
                        break;
                    }
                }
                // Empties the queue so the next block starts fresh. The last line of one block is
                // therefore never compared with the first line of the next.
                while ( this.stack.Count > 0 ) {
                    this.stack.Dequeue();
                }
                return isDataChanged;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// A tree node that carries a SiteInfo. Equality compares SiteId, hashing uses the numeric
        /// SiteId when it parses and the Text otherwise, and ordering uses the site-tag comparison
        /// of Text.
        /// </summary>
        public class StvNode:STvNode, IComparable<StvNode>
        {
            public SiteInfoManager.SiteInfo m_siteInfo;

            /// <summary>
            /// Both constructors set up a node the same way: empty name and description, checkbox
            /// shown, and a new empty SiteInfo.
            /// </summary>
            public StvNode() {
                this.Name = "";
                this.m_siteInfo = new SiteInfoManager.SiteInfo();
                this.description = "";
                this.CheckBox = true;
            }

            public StvNode(SSUIN ssuIn) {
                this.Name = "";
                this.m_siteInfo = new SiteInfoManager.SiteInfo();
                this.description = "";
                this.CheckBox = true;
            }

            /// <summary>
            /// Sites with a numeric ID hash by that ID, in line with Equals, which compares SiteId.
            /// Otherwise the display text is used.
            /// </summary>
            public override int GetHashCode() {
                int tmp = 0;
                if(System.Int32.TryParse(this.m_siteInfo.SiteId, out tmp)) {
                    return tmp.GetHashCode();
                }
                return this.Text.GetHashCode();
            }

            /// <summary>
            /// Only objects whose runtime type is exactly StvNode can be equal. Two nodes whose
            /// m_siteInfo are both null are equal, and one null against one non-null is not.
            /// Otherwise the SiteId strings are compared with String.Equals, which throws if this
            /// node's SiteId is null.
            /// </summary>
            public override bool Equals( object obj ) {
                if ( obj == null ) {
                    return this == null;
                }

                if ( obj.GetType() != typeof( StvNode ) ) {
                    return false;
                }

                StvNode item = ( StvNode )obj;
                if ( this.m_siteInfo == null || item.m_siteInfo == null ) {
                    return this.m_siteInfo == item.m_siteInfo;
                }

                return this.m_siteInfo.SiteId.Equals(item.m_siteInfo.SiteId);
            }

            public int CompareTo( StvNode other ) {
                // A node with empty text compares as equal to any other node.
                if ( other == null || other.Text == null || other.Text.Length == 0 ) {
                    return 0;
                }
                return this.Text.SiteTagCompareTo(other.Text);
            }

            public SSUIN ssuNum {
                get {
                    // Parses the SSUIN text as unsigned; empty or non-numeric text throws.
                    return new SSUIN(uint.Parse(this.m_siteInfo.SSUIN));
                }
            }
        }
    }
}
