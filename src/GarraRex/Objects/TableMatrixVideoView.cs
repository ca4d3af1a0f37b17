/*
 * Holds one matrix video view node with its id, name, type, style, file path, modify date and
 * parent and group ids, plus an associated video view, a patrol video view and flags, several
 * paired with a RetrieveStatus. Assigning AssociatedVideoView keeps its status in step, marking it
 * retrieved for a view and not retrieved for null. readCmsMsg fills the fields from CmsMsg name
 * and value parameters, and convertToCmsMsgParameters builds such a list back, leaving out fields
 * still at their unset values. Clone copies the node and deep-copies both attached views through
 * their own Clone, and Equals compares the same fields.
 */
using System.Collections;
using System;
using GarraRex.Objects;
using IC.ModelSync;

namespace GarraRex.Objects
{
    public class TableMatrixVideoView :ICloneable , IEquatable<TableMatrixVideoView>
    {
        /// <summary>
        /// This class will handle the setting of Matrix VideoView table
        /// </summary>
        public int Node_ID;
        public string NodeName = string.Empty;
        public VideoViewNodeType NodeType = VideoViewNodeType.NONE;
        public string FilePath = string.Empty;
        /// <summary>
        /// Used only when writing ModifyDate: four-digit year, two-digit month and day, a space,
        /// then 24-hour time; the invariant culture keeps this text the same whatever the machine's
        /// regional settings.
        /// </summary>
        string format = "yyyyMMdd HH:mm:ss";
        System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        
        public VideoViewXml.VideoViewStyles.Style Style;
        public DateTime ModifyDate;
        public int ParentID;
        public int GroupID;
        public Boolean Deleted;

        // Use to store the associated Video View, it is using for the case this maitrix is MSpot
        private VideoViewXml.VideoView m_associatedVideoView = null;
        /// <summary>
        /// Each assignment goes through AssociatedVideoViewRetrieveStatus, so a null view leaves
        /// the status not retrieved and any other view marks it retrieved.
        /// </summary>
        public VideoViewXml.VideoView AssociatedVideoView
        {
            get
            {
                return m_associatedVideoView;
            }
            set
            {
                if (value == null)
                {
                    m_associatedVideoView = null;
                    AssociatedVideoViewRetrieveStatus.SetNotRetrieved();
                }
                else
                {
                    m_associatedVideoView = value;
                    AssociatedVideoViewRetrieveStatus.SetRetrieved();
                }
            }
        }
        private RetrieveStatus m_associatedVideoViewRetrieveStatus = new RetrieveStatus(typeof(TableMatrixVideoView), "AssociatedVideoView");
        /// <summary>
        /// The AssociatedVideoView setter calls through this property, so replacing the object with
        /// null makes that setter throw NullReferenceException.
        /// </summary>
        public RetrieveStatus AssociatedVideoViewRetrieveStatus
        {
            get
            {
                return m_associatedVideoViewRetrieveStatus;
            }
            set
            {
                m_associatedVideoViewRetrieveStatus = value;
            }
        }

        /// <summary>
        /// -1 is the value before any index is assigned; its setter leaves
        /// FullScreenIndexRetrieveStatus unchanged.
        /// </summary>
        private int m_fullScreenIndex = -1;
        public int FullScreenIndex
        {
            get { return m_fullScreenIndex; }
            set { m_fullScreenIndex = value; }
        }
        private RetrieveStatus m_fullScreenIndexRetrieveStatus = new RetrieveStatus(typeof(TableMatrixVideoView), "FullScreenIndex");
        public RetrieveStatus FullScreenIndexRetrieveStatus
        {
            get
            {
                return m_fullScreenIndexRetrieveStatus;
            }
            set
            {
                m_fullScreenIndexRetrieveStatus = value;
            }
        }

        /// <summary>
        /// PatrolViewViewId and IsPatrolRunning take no part in Clone, Equals or the CmsMsg
        /// methods, so a clone starts with 0 and false.
        /// </summary>
        private int m_patrolViewViewId = 0;
        public int PatrolViewViewId
        {
            get { return m_patrolViewViewId; }
            set { m_patrolViewViewId = value; }
        }

        /// <summary>
        /// Its setter does not touch PatrolVideoViewRetrieveStatus; that status changes only when
        /// called on directly.
        /// </summary>
        private VideoViewXml.VideoView m_patrolVideoView;
        public VideoViewXml.VideoView PatrolVideoView
        {
            get { return m_patrolVideoView; }
            set { m_patrolVideoView = value; }
        }

        private bool m_isPatrolRunning;
        public bool IsPatrolRunning
        {
            get { return m_isPatrolRunning; }
            set { m_isPatrolRunning = value; }
        }

        private RetrieveStatus m_patrolVideoViewRetrieveStatus = new RetrieveStatus(typeof(TableMatrixVideoView), "PatrolVideoView");
        public RetrieveStatus PatrolVideoViewRetrieveStatus
        {
            get
            {
                return m_patrolVideoViewRetrieveStatus;
            }
            set
            {
                m_patrolVideoViewRetrieveStatus = value;
            }
        }

        /// <summary>
        /// Field initializers run before this body, so the status object exists when
        /// SetNotRetrieved is called; a new node therefore starts with its associated view marked
        /// not retrieved.
        /// </summary>
        public TableMatrixVideoView()
        {
            m_associatedVideoView = null;
            AssociatedVideoViewRetrieveStatus.SetNotRetrieved();
            
        }

        /// <summary>
        /// Scalars and strings are assigned as they are; the two views are copied only when
        /// present, and assigning the associated view through its property marks the clone's status
        /// retrieved, while a source with none keeps the constructor's not-retrieved state.
        /// </summary>
        public object Clone()
        {
            TableMatrixVideoView newMatrixVideoView = new TableMatrixVideoView();
            newMatrixVideoView.Node_ID = this.Node_ID;
            newMatrixVideoView.NodeName = this.NodeName;
            newMatrixVideoView.NodeType = this.NodeType;
            newMatrixVideoView.Style = this.Style;
            newMatrixVideoView.ModifyDate = this.ModifyDate;
            newMatrixVideoView.FilePath = this.FilePath;
            newMatrixVideoView.ParentID = this.ParentID;
            newMatrixVideoView.GroupID = this.GroupID;
            newMatrixVideoView.Deleted = this.Deleted;
            if (this.AssociatedVideoView != null)
            {
                newMatrixVideoView.AssociatedVideoView = (VideoViewXml.VideoView)this.AssociatedVideoView.Clone();
            }
            newMatrixVideoView.FullScreenIndex = this.FullScreenIndex;

            if (this.PatrolVideoView != null)
            {
                newMatrixVideoView.PatrolVideoView = (VideoViewXml.VideoView)this.PatrolVideoView.Clone();
            }
            return newMatrixVideoView;
        }
        /// <summary>
        /// Each attached view matches when both are null or both are set and their Equals agrees.
        /// ModifyDate uses DateTime equality, which compares ticks only, so equal times with a
        /// different Kind still match.
        /// </summary>
        public bool Equals(TableMatrixVideoView other)
        {

            if (Node_ID == other.Node_ID &&
                NodeName == other.NodeName &&
                NodeType == other.NodeType &&
                Style == other.Style &&
                ModifyDate == other.ModifyDate &&
                FilePath == other.FilePath &&
                ParentID == other.ParentID &&
                GroupID == other.GroupID &&
                Deleted == other.Deleted &&
                ((this.AssociatedVideoView == null && other.AssociatedVideoView == null) || (this.AssociatedVideoView != null && other.AssociatedVideoView != null && this.AssociatedVideoView.Equals(other.AssociatedVideoView))) &&
                FullScreenIndex == other.FullScreenIndex &&
                ((this.PatrolVideoView == null && other.PatrolVideoView == null) || (this.PatrolVideoView != null && other.PatrolVideoView != null && this.PatrolVideoView.Equals(other.PatrolVideoView))))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Rows are handled in list order, so a later duplicate name overwrites an earlier one, and
        /// names not listed are ignored. Numeric values go through Convert.ToInt32, which throws
        /// FormatException on non-numeric text, leaving fields from earlier rows already set.
        /// </summary>
        public void readCmsMsg(ArrayList parameters)
        {
            for (Int16 i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter row = (CmsMsg.Parameter)parameters[i];
                // This check stands apart from the chain below, so both MatrixVideoViewID, the
                // name convertToCmsMsgParameters writes, and Node_ID set the same field.
                if (row.name.Equals("MatrixVideoViewID") || row.name.Equals("Node_ID"))
                {
                    Node_ID = Convert.ToInt32(row.value);
                }
                if (row.name.Equals("FilePath") || row.name.Equals("FilePath"))
                {
                    FilePath = row.value;
                }
                else if (row.name.Equals("ModifyDate"))
                {
                    ModifyDate = Helper.ParseDateTime(row.value);
                }
                else if (row.name.Equals("Name"))
                {
                    NodeName = row.value;
                }
                else if (row.name.Equals("ParentID"))
                {
                    ParentID = Convert.ToInt32(row.value);
                }
                else if (row.name.Equals("Style") || row.name.Equals("Style"))
                {

                    Int32 styleInt = Convert.ToInt32(row.value);
                    // The cast accepts any integer, including values with no named Style member.
                    Style = (VideoViewXml.VideoViewStyles.Style)styleInt;
                }
                else if (row.name.Equals("GroupID"))
                {
                    GroupID = Convert.ToInt32(row.value);
                }
                else if (row.name.Equals("Type"))
                {
                    // As with Style, any integer is cast without a range check.
                    Int32 typeInt = Convert.ToInt32(row.value);
                    NodeType = (VideoViewNodeType)typeInt;
                }
                
            }
        }

        /// <summary>
        /// Fields at their unset values are left out: an empty FilePath or Name, a default
        /// ModifyDate, ParentID or GroupID of 0, Style -1 and NodeType NONE. Deleted and the
        /// attached views are never sent, and each name is added at most once in a fixed order.
        /// </summary>
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter parameter;

            if (!FilePath.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("FilePath", FilePath);
                parameters.Add(parameter);
            }
            if (!ModifyDate.Equals(default(DateTime)))
            {
                parameter = new CmsMsg.Parameter("ModifyDate", ModifyDate.ToString(format, m_cultureInfo));
                parameters.Add(parameter);
            }
             
            if (!Node_ID.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("MatrixVideoViewID", Node_ID.ToString());
                parameters.Add(parameter);
            }
            if (!ParentID.Equals(0))
            {
                parameter = new CmsMsg.Parameter("ParentID", ParentID.ToString());
                parameters.Add(parameter);
            }
            if (!NodeName.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Name", NodeName);
                parameters.Add(parameter);
            }

            // A new node's Style is the enum's zero value, not -1, so it is sent as "0" unless set
            // to -1.
            if ((int)Style != -1)
            {
                parameter = new CmsMsg.Parameter("Style", Convert.ToString((int)Style));
                parameters.Add(parameter);
            }

            if (!GroupID.Equals(0))
            {
                parameter = new CmsMsg.Parameter("GroupID", GroupID.ToString());
                parameters.Add(parameter);
            }
            if (NodeType != VideoViewNodeType.NONE)
            {

                parameter = new CmsMsg.Parameter("Type", Convert.ToString((int)NodeType));
                parameters.Add(parameter);
            }

            return parameters;
        }
    }
}
