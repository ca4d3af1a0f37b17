/*
 * Declares the events, callback delegates, nested helper types and state enums of the partial
 * SiteTreeViewManager class; none of the code here changes any tree. Events carry either no data
 * or the values a listener needs, such as a changed video view with its access rights, or a new id
 * with a flag for its kind. Two IComparer classes order tree nodes and list view rows by text, and
 * CustomerDetail orders itself by company name. The private GetViewState and AddComponentState
 * enums record which request is under way, so a reply can be matched to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CommonClass
{
    public partial class SiteTreeViewManager : IDisposable
    {
        #region declaration of delegation
        public delegate void GetFullLiveTreeViewReceivedEvent();
        public event GetFullLiveTreeViewReceivedEvent OnGetFullLiveTreeViewReceivedEvent;

        public delegate void UpdateSiteObjEvent();
        public event UpdateSiteObjEvent OnUpdateSiteObjEvent;

        /// <summary>
        /// The access-right array is passed as given; its length and the meaning of each slot are
        /// set by the code that raises the event.
        /// </summary>
        public delegate void VideoViewChangedEvent(VideoViewXml.VideoView videoView, bool[] videoViewAccessRight, string videoViewID);
        public event VideoViewChangedEvent OnVideoViewChangedEvent;

        public delegate void AddedLastGroupVideoViewEvent(int id);
        public event AddedLastGroupVideoViewEvent OnAddedLastGroupVideoViewEvent;

        public delegate void GetPlaybackTreeViewReceivedEvent();
        public event GetPlaybackTreeViewReceivedEvent OnGetPlaybackTreeViewReceivedEvent;

        /// <summary>
        /// The isVideoView flag travels with new_id, so a handler knows which kind of item the id
        /// belongs to.
        /// </summary>
        public delegate void RefreshEvent(int new_id, bool isVideoView);
        public event RefreshEvent OnRefreshEvent;
        #endregion
        #region declaration of classes
        /// <summary>
        /// Orders nodes by text. Any non-TreeNode input falls into the catch and returns -1.
        /// </summary>
        public class NodeSorter : IComparer
        {
            public int Compare(object x, object y)
            {
                try
                {
                    TreeNode node1 = x as TreeNode;
                    TreeNode node2 = y as TreeNode;
                    // string.Compare is culture-sensitive here, so "apple" sorts before "Banana"
                    // even though uppercase letters come first in ordinal order.
                    return string.Compare(node1.Text, node2.Text);
                }
                catch
                {
                }
                return -1;
            }
        }

        public static class FileName
        {
            /// <summary>
            /// Both names are relative, with no directory part, and the fields are static but not
            /// readonly, so any code can reassign them at run time.
            /// </summary>
            public static string DataTable = "VideoViewTable.xls";
            public static string VideoViewXMLFolder = "VideoViewXMLFolder";
        }

        public enum NodeTypes
        {
            Group,
            Site
        }

        public enum NodeType
        {
            /// <summary>
            /// None is listed first, so it has value 0 and is what an unset NodeType field holds.
            /// </summary>
            None,
            Folders,
            VideoViews,
            SiteMaps,
            SequentialViews
        }

        public enum SiteNodeTypes
        {
            Customers,
            Sites,
            Cameras
        }
        #endregion
        #region member variable
        /// <summary>
        /// Padding added after some node labels; tree tags are unaffected.
        /// </summary>
        public const string EXTRA_NAME_SPACE = "                    ";
        public enum RootViewListTreeViewType
        {
            GroupViews,
            MyViews
        }

        public enum RootSiteListTreeViewType
        {
            SiteList,
            NXR
        }

        /// <summary>
        /// Image indexes of a site node in the site selection tree: connected with sound, and with
        /// an event sounding.
        /// </summary>
        public enum TREE_DISPLAY_TYPE
        {
            /// <summary>
            /// The explicit values make a cast to int give the image index directly: 2 for sound, 5
            /// for event sound.
            /// </summary>
            CAMERA_DISPLAY_SOUND = 2,
            CAMERA_DISPLAY_EVENT_SOUND = 5
        }

        /// <summary>
        /// A plain holder with no checks; a new instance starts as Customers, id 0, cameraIndex 0
        /// and isSureRecGroup false, since those are the field defaults.
        /// </summary>
        public class SiteNodes
        {
            public SiteNodeTypes siteNodeTypes;
            public int id;
            public int cameraIndex;
            public bool isSureRecGroup;
        }

        public class ListViewItemComparer : IComparer
        {
            private int m_col;
            private System.Windows.Forms.SortOrder m_sortOrder = SortOrder.Ascending;
            public ListViewItemComparer()
            {
                // Column 0 is the item's own text, because SubItems[0] is the main label of a
                // ListViewItem.
                m_col = 0;
            }
            public void SetCol(int column)
            {
                m_col = column;
            }
            public void SetSortOrder(System.Windows.Forms.SortOrder sortOrder)
            {
                m_sortOrder = sortOrder;
            }
            #region IComparer Members

            /// <summary>
            /// Sorts by the text of one column; if a column is missing, the catch returns -1.
            /// </summary>
            public int Compare(object x, object y)
            {
                int returnVal = -1;
                try
                {
                    string text_x = ((ListViewItem)x).SubItems[m_col].Text;
                    string text_y = ((ListViewItem)y).SubItems[m_col].Text;
                    // Only Ascending is tested, so both Descending and None reverse the order;
                    // with Descending, comparing "b" to "a" returns a negative value and "b" comes
                    // first.
                    if (m_sortOrder == SortOrder.Ascending)
                        returnVal = String.Compare(text_x, text_y);
                    else
                        returnVal = String.Compare(text_y, text_x);
                }
                catch
                {
                }
                return returnVal;
            }

            #endregion
        }

        public class CustomerDetail : IComparable
        {
            public string customerID;
            public string companyName;
            public int maxThroughput;

            #region IComparable Members

            /// <summary>
            /// Orders by company name; used by Array.Sort in the customer handler. A null
            /// companyName throws.
            /// </summary>
            public int CompareTo(object obj)
            {
                // A null or non-CustomerDetail argument returns -1, so that object is treated as
                // greater than this customer.
                if (obj is CustomerDetail)
                {
                    return this.companyName.CompareTo((obj as CustomerDetail).companyName);
                }
                else
                {
                    return -1;
                }
            }

            #endregion
        }

        /// <summary>
        /// Tracks which request chain is in progress; each response handler acts only in the state
        /// it expects.
        /// </summary>
        private enum GetViewState
        {
            /// <summary>
            /// None has value 0, the default of the field, meaning no request chain is running.
            /// </summary>
            None,
            GetAutoView,
            GetGroupView,
            GetMyView,
            GetSiteList,
            GetSiteListOnly,
            GetSureREC
        }

        /// <summary>
        /// Remembers the last add request, because the insert reply carries only the new id.
        /// </summary>
        private enum AddComponentState
        {
            /// <summary>
            /// None has value 0, so an unset field means no add request is waiting for a reply.
            /// </summary>
            None,
            ReqAddGroupVideoViewFolder,
            ReqAddGroupVideoView,
            ReqAddLastGroupVideoView
        }

        /// <summary>
        /// Each receive delegate passes the sender plus the received payload: a file name and id
        /// here, and arrays or a list of objects in the three below.
        /// </summary>
        public delegate void GVideoViewReceiveDel(object sender, string filename, string ID);
        public delegate void SiteReceiveDel(object sender, GarraRex.Objects.SiteObj[] siteObj);
        public delegate void CustomerReceiveDel(object sender, List<GarraRex.Objects.CustomerObj> customerObjList);
        public delegate void NXRReceiveDel(object sender, GarraRex.Objects.NXR[] nxrs);
        #endregion
    }
}
