/*
 * Models a site matrix of up to four monitors, each slot holding a name, an enabled flag, a
 * TableMatrixVideoView and a SiteMatrixMonitorPerpoties. ReadDataSetMsg turns the rows of a
 * DataSet's first table into a list of matrices, one per run of rows sharing a SiteMatrixID, with
 * each row filling the next monitor slot. ConvertToCMSMsg writes a matrix as CmsMsg parameters and
 * ReadArrayList reads such a list into a new instance; ConvertMode decides whether randNum and
 * per-monitor geometry are included. Clone and Equals copy and compare the matrix and each slot,
 * while the patrol flag, MSpotGroupId and two dictionaries sit beside their RetrieveStatus
 * objects.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System;
using GarraRex.Objects;
using static GarraRex.CmsMsg;
using IC.ModelSync;
using ProjectGlobal;

namespace GarraRex.Objects
{
    public class TableSiteMatrix : ICloneable,  IEquatable<TableSiteMatrix>
    {
        /// <summary>
        /// Sizes the four per-monitor arrays; the M1 to M4 column and parameter names are spelled
        /// out separately in the readers and writers, so they do not follow a change to this value.
        /// </summary>
        private const int MAX_NO_OF_MON = 4;
        /// <summary>
        /// -1 marks a matrix with no ID yet; ConvertToCMSMsg then leaves SiteMatrixID out, and
        /// ReadDataSetMsg relies on it differing from the first row's ID.
        /// </summary>
        private int m_id;
        private string m_name;
        private int m_monNum;
        private string[] m_mName = new string[MAX_NO_OF_MON];
        private TableMatrixVideoView[] m_mView = new TableMatrixVideoView[MAX_NO_OF_MON];
        private bool[] m_mEnabled = new bool[MAX_NO_OF_MON];
        private int m_clientID;
        private bool m_deleted;
        private string m_reserve3;
        private VideoQuality m_videoQuality;

        /// <summary>
        /// One entry per monitor slot; ReadDataSetMsg and ReadArrayList write each slot's position
        /// and size into it.
        /// </summary>
        private SiteMatrixMonitorPerpoties[] m_monitorProperties = new SiteMatrixMonitorPerpoties[MAX_NO_OF_MON];
        private int m_randNum;

        //IC handler function
        private bool m_isPatrolScheduleRunning;
        /// <summary>
        /// Copied by Clone and compared by Equals, unlike MSpotGroupId and the two dictionaries.
        /// </summary>
        public bool IsPatrolScheduleRunning
        {
            get { return m_isPatrolScheduleRunning; }
            set { m_isPatrolScheduleRunning = value; }
        }
        /// <summary>
        /// Each status object is made per instance from this type and a member name; the patrol
        /// flag's setter does not change it.
        /// </summary>
        private RetrieveStatus m_patrolScheduleRunningRetrieveStatus = new RetrieveStatus(typeof(TableSiteMatrix), "PatrolScheduleRunning");
        public RetrieveStatus PatrolScheduleRunningRetrieveStatus
        {
            get { return m_patrolScheduleRunningRetrieveStatus; }
            set { m_patrolScheduleRunningRetrieveStatus = value; }
        }

        // handle for M-SPOT group id
        int[] m_mSpotGroupId = null;
        /// <summary>
        /// Null until assigned; not copied by Clone or compared by Equals.
        /// </summary>
        public int[] MSpotGroupId
        {
            get
            {
                return m_mSpotGroupId;
            }
            set
            {
                m_mSpotGroupId = value;
            }
        }

        private RetrieveStatus m_mSpotGroupIdRetrieveStatus = new RetrieveStatus(typeof(TableSiteMatrix), "SpotGroupId");
        public RetrieveStatus MSpotGroupIdRetrieveStatus
        {
            get
            {
                return m_mSpotGroupIdRetrieveStatus;
            }
            set
            {
                m_mSpotGroupIdRetrieveStatus = value;
            }
        }

        public int ID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public int MonNum
        {
            get { return m_monNum; }
            set { m_monNum = value; }
        }

        /// <summary>
        /// Clone and Equals index slots 0 to 3 of every per-monitor array, so arrays assigned
        /// through these setters need at least four entries.
        /// </summary>
        public string[] MName
        {
            get { return m_mName; }
            set { m_mName = value; }
        }

        public int ClientID
        {
            get { return m_clientID; }
            set { m_clientID = value; }
        }

        public int RandomNum
        {
            get { return m_randNum; }
            set { m_randNum = value; }
        }

        public bool Deleted
        {
            get { return m_deleted; }
            set { m_deleted = value; }
        }

        public string Reserve3
        {
            get { return m_reserve3; }
            set { m_reserve3 = value; }
        }

        public TableMatrixVideoView[] MView
        {
            get { return m_mView; }
            set { m_mView = value; }
        }

        public bool[] MEnabled
        {
            get { return m_mEnabled; }
            set { m_mEnabled = value; }
        }

        public VideoQuality VideoQuality
        {
            get { return m_videoQuality; }
            set { m_videoQuality = value; }
        }

        public SiteMatrixMonitorPerpoties[] MonitorProperties
        {
            get { return m_monitorProperties; }
            set { m_monitorProperties = value; }
        }

        /// <summary>
        /// ConvertSiteMatrixTableOnly leaves out randNum and all per-monitor geometry; the other
        /// mode adds both.
        /// </summary>
        public enum ConvertMode
        {
           ConvertSiteMatrixTableOnly,
           ConvertSIteMatrixTableAndMonitorPropertiesTable
        }

        /// <summary>
        /// Every view and monitor-properties slot gets a fresh object so the readers can set their
        /// fields without null checks; name entries stay null and enabled flags false. -1 in ID,
        /// MonNum, ClientID and RandomNum marks values ConvertToCMSMsg leaves out.
        /// </summary>
        public TableSiteMatrix()
        {
            m_id = -1;
            m_name = string.Empty;
            m_monNum = -1;
            m_clientID = -1;
            m_randNum = -1;
            m_videoQuality = VideoQuality.Medium;

            for (int i = 0; i < m_mView.Length; i++)
            {
                m_mView[i] = new TableMatrixVideoView();
            }

            for (int i = 0; i < m_monitorProperties.Length; i++)
            {
                m_monitorProperties[i] = new SiteMatrixMonitorPerpoties();
            }
        }

        /// <summary>
        /// Read data from dataset and return a list of TableSiteMatrix
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<TableSiteMatrix> ReadDataSetMsg(DataSet ds)
        {
            // Uses no state of this instance; any TableSiteMatrix can call it.
            List<TableSiteMatrix> siteMatrixList = new List<TableSiteMatrix>();
            // The first object is added at the end only when a row has started it, so a table
            // with zero rows or no SiteMatrixID column returns an empty list.
            TableSiteMatrix objSiteMatrix = new TableSiteMatrix();
            // siteMatrixIndex is -1 until the first row with a SiteMatrixID starts a matrix, then
            // counts the rows read for the current matrix and picks the monitor slot. Rows are
            // grouped only while consecutive: IDs 5, 5, 7 give matrix 5 with slots 0 and 1 filled
            // and matrix 7 with slot 0, while 5, 7, 5 give three matrices.
            int currSiteMatrixID = 0;
            int siteMatrixIndex = -1;
            // Only Tables[0] is read; any further tables are ignored.
            if (ds.Tables.Count > 0)
            {
                for (int rowIndex = 0; rowIndex < ds.Tables[0].Rows.Count; rowIndex++)
                {
                    if (ds.Tables[0].Columns.Contains("SiteMatrixID"))
                    {
                        // Convert.ToInt32 throws InvalidCastException on a DBNull cell, while the
                        // fields read through ToString and TryParse below keep their defaults on
                        // an empty or non-numeric cell.
                        currSiteMatrixID = Convert.ToInt32(ds.Tables[0].Rows[rowIndex]["SiteMatrixID"]);
                        // A new ID closes the current matrix and starts a fresh one. The header
                        // columns are read only from each matrix's first row; later rows
                        // contribute only slot data.
                        if (objSiteMatrix.ID != currSiteMatrixID)
                        {
                            // On the first matrix nothing is added yet; the object made before the
                            // loop becomes that matrix.
                            if (siteMatrixIndex != -1)
                            {
                                siteMatrixList.Add(objSiteMatrix);
                                objSiteMatrix = new TableSiteMatrix();
                            }

                            // The ID is set here so the next row with the same ID stays in this
                            // matrix.
                            objSiteMatrix.ID = currSiteMatrixID;
                            siteMatrixIndex = 0;

                            if (ds.Tables[0].Columns.Contains("ClientID"))
                            {
                                int clientID = -1; 
                                if (Int32.TryParse(ds.Tables[0].Rows[rowIndex]["ClientID"].ToString(), out clientID))
                                {
                                    objSiteMatrix.ClientID = clientID;
                                }
                            }
                            
                            if (ds.Tables[0].Columns.Contains("Name"))
                            {
                                objSiteMatrix.Name = ds.Tables[0].Rows[rowIndex]["Name"].ToString();
                            }

                            if (ds.Tables[0].Columns.Contains("MonNum"))
                            {
                                int monNum = -1;
                                if (Int32.TryParse(ds.Tables[0].Rows[rowIndex]["MonNum"].ToString(), out monNum))
                                {
                                    objSiteMatrix.MonNum = monNum;
                                }
                            }

                            if (ds.Tables[0].Columns.Contains("VideoQuality"))
                            {
                                int val = -1;
                                // Only numbers naming a defined VideoQuality are taken; anything
                                // else keeps the constructor's Medium.
                                if (Int32.TryParse(ds.Tables[0].Rows[rowIndex]["VideoQuality"].ToString(), out val) && Enum.IsDefined(typeof(VideoQuality), val))
                                {
                                    objSiteMatrix.VideoQuality = (VideoQuality)val;
                                }
                            }
                            
                            // Unlike the TryParse fields, these use Convert.ToBoolean, which
                            // throws on a DBNull cell.
                            if (ds.Tables[0].Columns.Contains("M1Enable"))
                            {
                                objSiteMatrix.m_mEnabled[0] = Convert.ToBoolean(ds.Tables[0].Rows[rowIndex]["M1Enable"]);
                            }
                            if (ds.Tables[0].Columns.Contains("M2Enable"))
                            {
                                objSiteMatrix.m_mEnabled[1] = Convert.ToBoolean(ds.Tables[0].Rows[rowIndex]["M2Enable"]);
                            }
                            if (ds.Tables[0].Columns.Contains("M3Enable"))
                            {
                                objSiteMatrix.m_mEnabled[2] = Convert.ToBoolean(ds.Tables[0].Rows[rowIndex]["M3Enable"]);
                            }
                            if (ds.Tables[0].Columns.Contains("M4Enable"))
                            {
                                objSiteMatrix.m_mEnabled[3] = Convert.ToBoolean(ds.Tables[0].Rows[rowIndex]["M4Enable"]);
                            }

                            if (ds.Tables[0].Columns.Contains("M1Name"))
                            {
                                objSiteMatrix.m_mName[0] = ds.Tables[0].Rows[rowIndex]["M1Name"].ToString();
                            }
                            if (ds.Tables[0].Columns.Contains("M2Name"))
                            {
                                objSiteMatrix.m_mName[1] = ds.Tables[0].Rows[rowIndex]["M2Name"].ToString();
                            }
                            if (ds.Tables[0].Columns.Contains("M3Name"))
                            {
                                objSiteMatrix.m_mName[2] = ds.Tables[0].Rows[rowIndex]["M3Name"].ToString();
                            }
                            if (ds.Tables[0].Columns.Contains("M4Name"))
                            {
                                objSiteMatrix.m_mName[3] = ds.Tables[0].Rows[rowIndex]["M4Name"].ToString();
                            }

                            // A view ID cell sets only Node_ID of that slot's view; the slot's
                            // type, style, date and path come from the row whose position matches,
                            // so M1ViewID's view gets the first row's Type and Style.
                            if (ds.Tables[0].Columns.Contains("M1ViewID"))
                            {
                                int viewID = -1;
                                if (Int32.TryParse(ds.Tables[0].Rows[rowIndex]["M1ViewID"].ToString(), out viewID))
                                {
                                    objSiteMatrix.m_mView[0].Node_ID = viewID;
                                }
                            }

                            if (ds.Tables[0].Columns.Contains("M2ViewID"))
                            {
                                int viewID = -1;
                                if (Int32.TryParse(ds.Tables[0].Rows[rowIndex]["M2ViewID"].ToString(), out viewID))
                                {
                                    objSiteMatrix.m_mView[1].Node_ID = viewID;
                                }
                            }

                            if (ds.Tables[0].Columns.Contains("M3ViewID"))
                            {
                                int viewID = -1;
                                if (Int32.TryParse(ds.Tables[0].Rows[rowIndex]["M3ViewID"].ToString(), out viewID))
                                {
                                    objSiteMatrix.m_mView[2].Node_ID = viewID;
                                }
                            }

                            if (ds.Tables[0].Columns.Contains("M4ViewID"))
                            {
                                int viewID = -1;
                                if (Int32.TryParse(ds.Tables[0].Rows[rowIndex]["M4ViewID"].ToString(), out viewID))
                                {
                                    objSiteMatrix.m_mView[3].Node_ID = viewID;
                                }
                            }

                            
                        }

                        // From here on every row, including a matrix's first, fills the slot at
                        // siteMatrixIndex; a fifth row for one ID would index past the four-entry
                        // arrays and throw IndexOutOfRangeException.
                        if (ds.Tables[0].Columns.Contains("Type"))
                        {
                            int val = -1;
                            if (Int32.TryParse(ds.Tables[0].Rows[rowIndex]["Type"].ToString(), out val))
                            {
                                // Type and Style are cast without checking that the number names a
                                // member.
                                objSiteMatrix.m_mView[siteMatrixIndex].NodeType = (VideoViewNodeType)val;
                            }
                        }

                        if (ds.Tables[0].Columns.Contains("Style"))
                        {
                            int val = -1;
                            if (Int32.TryParse(ds.Tables[0].Rows[rowIndex]["Style"].ToString(), out val))
                            {
                                objSiteMatrix.m_mView[siteMatrixIndex].Style = (VideoViewXml.VideoViewStyles.Style)val;
                            }
                        }

                        DateTime value;
                        // A null cell turns into an empty string, fails the parse and leaves
                        // ModifyDate at its default.
                        if (ds.Tables[0].Columns.Contains("ModifyDate") && DateTime.TryParse(ds.Tables[0].Rows[rowIndex]["ModifyDate"].ToString(), out value))
                        {
                            objSiteMatrix.m_mView[siteMatrixIndex].ModifyDate = value;
                        }

                        if (ds.Tables[0].Columns.Contains("FilePath"))
                        {
                            objSiteMatrix.m_mView[siteMatrixIndex].FilePath = ds.Tables[0].Rows[rowIndex]["FilePath"].ToString();
                        }

                        // Geometry goes into MonitorProperties of the same slot; cells that fail
                        // to parse keep the 1024 by 768 size and (0, 0) position.
                        if (ds.Tables[0].Columns.Contains("MatrixCoordinateX"))
                        {
                            int val = -1;
                            if (Int32.TryParse(ds.Tables[0].Rows[rowIndex]["MatrixCoordinateX"].ToString(), out val))
                            {
                                objSiteMatrix.MonitorProperties[siteMatrixIndex].Position.X = val;
                            }
                        }
                        if (ds.Tables[0].Columns.Contains("MatrixCoordinateY"))
                        {
                            int val = -1;
                            if (Int32.TryParse(ds.Tables[0].Rows[rowIndex]["MatrixCoordinateY"].ToString(), out val))
                            {
                                objSiteMatrix.MonitorProperties[siteMatrixIndex].Position.Y = val;
                            }
                        }
                        if (ds.Tables[0].Columns.Contains("MatrixHeight"))
                        {
                            int val = -1;
                            if (Int32.TryParse(ds.Tables[0].Rows[rowIndex]["MatrixHeight"].ToString(), out val))
                            {
                                objSiteMatrix.MonitorProperties[siteMatrixIndex].Size.Height = val;
                            }
                        }
                        if (ds.Tables[0].Columns.Contains("MatrixWidth"))
                        {
                            int val = -1;
                            if (Int32.TryParse(ds.Tables[0].Rows[rowIndex]["MatrixWidth"].ToString(), out val))
                            {
                                objSiteMatrix.MonitorProperties[siteMatrixIndex].Size.Width = val;
                            }
                        }

                        siteMatrixIndex++;
                    }
                }

                // add the current object
                if (siteMatrixIndex != -1)
                {
                    // Without this, the last matrix read would be dropped, since matrices are
                    // otherwise added only when the next ID begins.
                    siteMatrixList.Add(objSiteMatrix);
                }

                return siteMatrixList;
            }
            else
            {
                // A null return means the DataSet had no tables. An empty table returns an empty
                // list.
                return null;
            }
        }

        /// <summary>
        /// Parameters come out in a fixed order: matrix fields, randNum in the full mode, the four
        /// enable flags, the four names, then per monitor its view ID and, in the full mode, X, Y,
        /// width and height. VideoQuality is always sent as its number.
        /// </summary>
        public ArrayList ConvertToCMSMsg(ConvertMode convertMode)
        {
            ArrayList parameters = new ArrayList();
            Parameter parameter;
            if (m_id != -1)
            {
                parameter = new Parameter("SiteMatrixID", m_id.ToString());
                parameters.Add(parameter);
            }
            
            if (m_clientID != -1)
            {
                parameter = new Parameter("ClientID", m_clientID.ToString());
                parameters.Add(parameter);
            }

            if (m_mName != null)
            {
                parameter = new Parameter("Name", Name.ToString());
                parameters.Add(parameter);
            }

            if (m_monNum != -1)
            {
                parameter = new Parameter("MonNum", m_monNum.ToString());
                parameters.Add(parameter);
            }

            parameter = new Parameter("VideoQuality", ((int)m_videoQuality).ToString());
            parameters.Add(parameter);

            if (convertMode == ConvertMode.ConvertSIteMatrixTableAndMonitorPropertiesTable)
            {
                // randNum is added only in the full mode and only once set from its -1 default;
                // ReadArrayList accepts it in either mode.
                if (m_randNum != -1)
                {
                    parameter = new Parameter("randNum", m_randNum.ToString());
                    parameters.Add(parameter);
                }
            }


            // Convert.ToInt32 turns each flag into 1 or 0, the form ReadArrayList converts back.
            parameter = new Parameter("M1Enable", Convert.ToInt32(m_mEnabled[0]).ToString());
            parameters.Add(parameter);
            parameter = new Parameter("M2Enable", Convert.ToInt32(m_mEnabled[1]).ToString());
            parameters.Add(parameter);
            parameter = new Parameter("M3Enable", Convert.ToInt32(m_mEnabled[2]).ToString());
            parameters.Add(parameter);
            parameter = new Parameter("M4Enable", Convert.ToInt32(m_mEnabled[3]).ToString());
            parameters.Add(parameter);

            // A null entry is sent as an empty string. Entries are null until they are assigned,
            // for example on a new matrix with no names set.
            parameter = new Parameter("M1Name", m_mName[0] ?? string.Empty);
            parameters.Add(parameter);
            parameter = new Parameter("M2Name", m_mName[1] ?? string.Empty);
            parameters.Add(parameter);
            parameter = new Parameter("M3Name", m_mName[2] ?? string.Empty);
            parameters.Add(parameter);
            parameter = new Parameter("M4Name", m_mName[3] ?? string.Empty);
            parameters.Add(parameter);

            // The loop runs over MonitorProperties' length and indexes MView by the same i, so
            // both arrays need that many entries; a view ID of 0, the default for a new view, is
            // left out.
            for (int i = 0; i < m_monitorProperties.Length; i++)
            {
                
                if (m_mView[i].Node_ID != 0)
                {
                    if (i == 0)
                    {
                        parameter = new Parameter("M1ViewID", m_mView[i].Node_ID.ToString());
                        parameters.Add(parameter);
                    }
                    else if (i == 1)
                    {
                        parameter = new Parameter("M2ViewID", m_mView[i].Node_ID.ToString());
                        parameters.Add(parameter);
                    }
                    else if (i == 2)
                    {
                        parameter = new Parameter("M3ViewID", m_mView[i].Node_ID.ToString());
                        parameters.Add(parameter);
                    }
                    else if (i == 3)
                    {
                        parameter = new Parameter("M4ViewID", m_mView[i].Node_ID.ToString());
                        parameters.Add(parameter);
                    }
                }

                // ReadArrayList moves to the next monitor on each MatrixHeight, so this X, Y,
                // width, height order is what keeps one monitor's four values together. In the
                // full mode with four monitors this adds 16 parameters.
                if (convertMode == ConvertMode.ConvertSIteMatrixTableAndMonitorPropertiesTable)
                {

                    parameter = new Parameter("MatrixCoordinateX", m_monitorProperties[i].Position.X.ToString());
                    parameters.Add(parameter);
                    parameter = new Parameter("MatrixCoordinateY", m_monitorProperties[i].Position.Y.ToString());
                    parameters.Add(parameter);
                    parameter = new Parameter("MatrixWidth", m_monitorProperties[i].Size.Width.ToString());
                    parameters.Add(parameter);
                    parameter = new Parameter("MatrixHeight", m_monitorProperties[i].Size.Height.ToString());
                    parameters.Add(parameter);
                }
            }

            return parameters;
        }

        /// <summary>
        /// Builds and returns a new matrix and leaves this instance unchanged. Names are matched
        /// exactly and unknown ones skipped; numbers go through Convert.ToInt32, which throws
        /// FormatException on non-numeric text. Enable values are numbers, any non-zero giving
        /// true, and VideoQuality is cast without the defined-value check ReadDataSetMsg applies.
        /// </summary>
        public TableSiteMatrix ReadArrayList(ArrayList list)
        {
            TableSiteMatrix sitematrix = new TableSiteMatrix();
            Parameter parameter;
            // monitorIndex picks the slot for geometry values and advances only after
            // MatrixHeight: X, Y, W, H, X, Y, W, H fills slots 0 and 1. A group without a height
            // lets the next group's values overwrite the same slot, and geometry after the fourth
            // MatrixHeight would index slot 4 and throw IndexOutOfRangeException.
            int monitorIndex = 0;
            for (int i = 0; i < list.Count; i++)
            {
                parameter = (Parameter)list[i];
                if (parameter.name == "SiteMatrixID")
                {
                    sitematrix.m_id = Convert.ToInt32(parameter.value);
                }
                else if (parameter.name == "ClientID")
                {
                    sitematrix.m_clientID = Convert.ToInt32(parameter.value);
                }
                else if (parameter.name == "Name")
                {
                    sitematrix.m_name = parameter.value;
                }
                else if (parameter.name == "MonNum")
                {
                    sitematrix.m_monNum = Convert.ToInt32(parameter.value);
                }
                else if (parameter.name == "VideoQuality")
                {
                    sitematrix.VideoQuality = (VideoQuality)Convert.ToInt32(parameter.value);
                }
                else if (parameter.name == "randNum")
                {
                    sitematrix.m_randNum = Convert.ToInt32(parameter.value);
                }
                else if ((parameter.name == "M1Enable"))
                {
                    sitematrix.m_mEnabled[0] = Convert.ToBoolean(Convert.ToInt32(parameter.value));
                }
                else if ((parameter.name == "M2Enable"))
                {
                    sitematrix.m_mEnabled[1] = Convert.ToBoolean(Convert.ToInt32(parameter.value));
                }
                else if ((parameter.name == "M3Enable"))
                {
                    sitematrix.m_mEnabled[2] = Convert.ToBoolean(Convert.ToInt32(parameter.value));
                }
                else if ((parameter.name == "M4Enable"))
                {
                    sitematrix.m_mEnabled[3] = Convert.ToBoolean(Convert.ToInt32(parameter.value));
                }
                else if (parameter.name == "M1Name")
                {
                    sitematrix.m_mName[0] = parameter.value;
                }
                else if (parameter.name == "M2Name")
                {
                    sitematrix.m_mName[1] = parameter.value;
                }
                else if (parameter.name == "M3Name")
                {
                    sitematrix.m_mName[2] = parameter.value;
                }
                else if (parameter.name == "M4Name")
                {
                    sitematrix.m_mName[3] = parameter.value;
                }
                else if (parameter.name == "M1ViewID")
                {
                    // View IDs set only Node_ID on the slot's view; the rest of each view keeps
                    // its constructor defaults.
                    sitematrix.m_mView[0].Node_ID = Convert.ToInt32(parameter.value);
                }
                else if (parameter.name == "M2ViewID")
                {
                    sitematrix.m_mView[1].Node_ID = Convert.ToInt32(parameter.value);
                }
                else if (parameter.name == "M3ViewID")
                {
                    sitematrix.m_mView[2].Node_ID = Convert.ToInt32(parameter.value);
                }
                else if (parameter.name == "M4ViewID")
                {
                    sitematrix.m_mView[3].Node_ID = Convert.ToInt32(parameter.value);
                }
                else if (parameter.name == "MatrixCoordinateX")
                {
                    sitematrix.m_monitorProperties[monitorIndex].Position.X = Convert.ToInt32(parameter.value);
                }
                else if (parameter.name == "MatrixCoordinateY")
                {
                    sitematrix.m_monitorProperties[monitorIndex].Position.Y = Convert.ToInt32(parameter.value);
                }
                else if (parameter.name == "MatrixWidth")
                {
                    sitematrix.m_monitorProperties[monitorIndex].Size.Width = Convert.ToInt32(parameter.value);
                }
                else if (parameter.name == "MatrixHeight")
                {
                    sitematrix.m_monitorProperties[monitorIndex].Size.Height = Convert.ToInt32(parameter.value);
                    monitorIndex++;
                }
            }
            return sitematrix;
        }

        /// <summary>
        /// Fresh arrays keep the clone's slots separate from this matrix; names are shared strings,
        /// views and monitor properties are cloned, and a null view slot stays null. RandomNum,
        /// MSpotGroupId, both dictionaries and the RetrieveStatus objects keep the new instance's
        /// values.
        /// </summary>
        public object Clone()
        {
            TableSiteMatrix siteMatrix = new TableSiteMatrix();
            siteMatrix.ID = ID;
            siteMatrix.Name = Name;
            siteMatrix.MonNum = MonNum;

            siteMatrix.MName = new string[MAX_NO_OF_MON];
            siteMatrix.MView = new TableMatrixVideoView[MAX_NO_OF_MON];
            siteMatrix.MEnabled = new bool[MAX_NO_OF_MON];
            siteMatrix.MonitorProperties = new SiteMatrixMonitorPerpoties[MAX_NO_OF_MON];
            for (int i = 0; i < MAX_NO_OF_MON; i++)
            {
                siteMatrix.MName[i] = m_mName[i];

                if (MView[i] != null)
                {
                    siteMatrix.MView[i] = (TableMatrixVideoView)MView[i].Clone();
                }

                siteMatrix.MEnabled[i] = MEnabled[i];
                siteMatrix.MonitorProperties[i] = (SiteMatrixMonitorPerpoties)MonitorProperties[i].Clone();
            }

            siteMatrix.ClientID = ClientID;
            siteMatrix.Deleted = Deleted;
            siteMatrix.Reserve3 = Reserve3;
            siteMatrix.IsPatrolScheduleRunning = IsPatrolScheduleRunning;
            
            siteMatrix.VideoQuality = this.VideoQuality;

            return siteMatrix;
            
        }

        /// <summary>
        /// Slots are compared first, names with ordinal string equality and views and monitor
        /// properties through their own Equals, and the first difference returns false. RandomNum,
        /// MSpotGroupId, the dictionaries and the retrieve statuses are not compared, so two
        /// matrices differing only there are equal.
        /// </summary>
        public bool Equals(TableSiteMatrix other)
        {
            

            for (int i = 0; i < MAX_NO_OF_MON; i++)
            {
                if (!(m_mName[i] == other.m_mName[i]) ||
                    !MView[i].Equals(other.MView[i]) ||
                    (MEnabled[i] != other.MEnabled[i]) ||
                    !MonitorProperties[i].Equals(other.MonitorProperties[i]))
                {
                    return false;
                }
            }

            if ((ID != other.ID) ||
                 (Name != other.Name) ||
                !(m_monNum == other.m_monNum) ||
                (ClientID != other.ClientID) ||
                (Deleted != other.Deleted) ||
                (VideoQuality != other.VideoQuality) ||
                (Reserve3 != other.Reserve3) ||
                (m_isPatrolScheduleRunning != other.m_isPatrolScheduleRunning))
            {
                return false;
            }
            
            return true;

        }


        // IC Handler Function
        private Dictionary<string, bool> m_connectionErrorStatusList = new Dictionary<string,bool>();
        /// <summary>
        /// Neither this nor HighestEventStatusList is copied by Clone or compared by Equals; the
        /// setter replaces the dictionary, so references taken earlier keep the old one.
        /// </summary>
        public Dictionary<string, bool> ConnectionErrorStatusList
        {
            get
            {
                return m_connectionErrorStatusList;
            }
            set
            {
                m_connectionErrorStatusList = value;
            }
        }

        // Use to stored the reteive status
        private RetrieveStatus m_connectionErrorStatusRetrieveStatus = new RetrieveStatus(typeof(TableSiteMatrix), "ConnectionErrorStatus");
        public RetrieveStatus ConnectionErrorStatusRetrieveStatus
        {
            get
            {
                return m_connectionErrorStatusRetrieveStatus;
            }
            set
            {
                m_connectionErrorStatusRetrieveStatus = value;
            }
        }
        // Store the highest event for the system
        private Dictionary<string, FenriNia.FenriNia.EventStatus> m_highestEventStatusList = new Dictionary<string, FenriNia.FenriNia.EventStatus>();
        public Dictionary<string, FenriNia.FenriNia.EventStatus> HighestEventStatusList
        {
            get
            {
                return m_highestEventStatusList;
            }
            set
            {
                m_highestEventStatusList = value;
            }
        }

        private RetrieveStatus m_highestEventStatusListRetrieveStatus = new RetrieveStatus(typeof(TableSiteMatrix), "HighestEventStatusList");
        public RetrieveStatus HighestEventStatusListRetrieveStatus
        {
            get
            {
                return m_highestEventStatusListRetrieveStatus;
            }
            set
            {
                m_highestEventStatusListRetrieveStatus = value;
            }
        }
    }

}
