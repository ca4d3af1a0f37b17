/*
 * Holds one camera's recording settings and the device connection details that go with them, and
 * moves them between a database result set and a flat list of named parameters. ReadDataSetMsg
 * walks the first table of a DataSet, merges consecutive rows that share a settings ID into one
 * object, and collects the schedule record strings of every row in that group into the object's
 * NXRSiteSchedule. ConvertToCMSMsg goes the other way: it turns one object into CmsMsg.Parameter
 * entries and skips fields still at their -1 or empty-string defaults. Frame rate and resolution
 * travel as enum names, which the two static parsers turn back into values, falling back to
 * Unknown, while most other enums travel as integers.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using IC;

namespace GarraRex.Objects
{
    /// <summary>
    /// The Serializable attribute lets the runtime's formatters copy instances field by field;
    /// NXRSiteSchedule carries the same attribute, which it needs because every instance holds one.
    /// </summary>
    [Serializable()]
    public class NXRSiteRecordingInfo
    {
        /// <summary>
        /// Settings row ID. -1 means not loaded or saved yet, and ConvertToCMSMsg then leaves
        /// NXRSiteRecSettings_ID out; ReadDataSetMsg also reads -1 as no group started yet.
        /// </summary>
        private int m_ID;
        private int m_NXR_ID;
        /// <summary>
        /// The constructor never assigns this, so it starts at 0 rather than the -1 used for the
        /// other indexes, and a fresh object therefore sends SiteCamIndex 0.
        /// </summary>
        private int m_siteCamIndex;
        private int m_siteID;
        private int m_NXRCamIndex;
        private NXRRecordingType m_recordingType;
        /// <summary>
        /// Wraps an integer event mask; it is built from 0 by the constructor and from the
        /// ManualRecType column on read, and it is sent back as ManualEventTypeMask.
        /// </summary>
        private ManualRecEventType m_manualRecordingType;
        private NXRRecordingEnableType m_recEnable;
        private NXRRecordingResolution m_recResolution;
        private NXRRecordingFrameRate m_recFrameRate;
        /// <summary>
        /// Owned schedule that ReadDataSetMsg fills in place through the SiteCamSchedule getter;
        /// replacing it through the setter drops any records already collected.
        /// </summary>
        private NXRSiteSchedule m_siteSchedule;
        private NXRRecordingResolution m_eventRecResolution;
        private NXRRecordingFrameRate m_eventRecFrameRate;
        /// <summary>
        /// Sent only when not -1; because the constructor starts it at 0, it is sent by default.
        /// The motion counterpart below follows the same rule.
        /// </summary>
        private int m_eventRecordingExtention;
        private NXRRecordingResolution m_motionRecResolution;
        private NXRRecordingFrameRate m_motionRecFrameRate;
        private int m_motionRecordingExtention;
        /// <summary>
        /// The four NXR strings start empty, and ConvertToCMSMsg leaves each one out while it stays
        /// empty.
        /// </summary>
        private string m_NXRIP;
        private string m_NXRSerialNum;
        private string m_NXRUserName;
        private string m_NXRPassword;
        private TxerTypes m_txerType;
        private string m_remark1;
        private string m_remark2;
        /// <summary>
        /// ReadDataSetMsg sets this to true when no SiteID was read for a group, meaning SiteID is
        /// still -1; it is sent every time.
        /// </summary>
        private bool m_isSiteIDNull;
        private string m_displayName;
        private SiteType m_siteType;
        private ConnectionModes m_connectionMode;
        private ConnectionModes m_connectionMode2;
        private ResolutionModes m_resolutionMode;
        private string m_configurationName;
        private string m_configurationName2;
        private int m_connectionModePort;
        private string m_videoStream;
        private int m_videoCodec;
        private string m_videoCodecProfile;
        private int m_videoQuality;
        private OnvifOperationModes m_onvifOperationMode;

        /// <summary>
        /// Starts the settings ID, NXR_ID, NXRCamIndex and SiteID at -1 so the conversion methods
        /// can tell unset from set, and the strings at empty so optional parameters are skipped.
        /// The recording fields start at Manual, Disable, Quad and Auto.
        /// </summary>
        public NXRSiteRecordingInfo()
        {
            m_ID = -1;
            m_NXR_ID = -1;
            m_NXRCamIndex = -1;
            m_siteID = -1;
            m_NXRCamIndex = -1;
            m_recordingType = NXRRecordingType.Manual;
            // A mask of 0 is the value sent as ManualRecType until a row or caller supplies
            // another.
            m_manualRecordingType = new ManualRecEventType(0);
            m_recEnable = NXRRecordingEnableType.Disable;
            m_recResolution = NXRRecordingResolution.Quad;
            m_recFrameRate = NXRRecordingFrameRate.Auto;
            m_siteSchedule = new NXRSiteSchedule();
            m_eventRecResolution = NXRRecordingResolution.Quad;
            m_eventRecFrameRate = NXRRecordingFrameRate.Auto;
            m_eventRecordingExtention = 0;
            m_motionRecResolution = NXRRecordingResolution.Quad;
            m_motionRecFrameRate = NXRRecordingFrameRate.Auto;
            m_motionRecordingExtention = 0;
            m_NXRIP = string.Empty;
            m_NXRSerialNum = string.Empty;
            m_NXRUserName = string.Empty;
            m_NXRPassword = string.Empty;
            m_txerType = TxerTypes.Others;
            m_remark1 = string.Empty;
            m_remark2 = string.Empty;
            m_displayName = string.Empty;
            m_isSiteIDNull = false;

            m_siteType = SiteType.GarraRex;
            m_connectionMode = ConnectionModes.TCP;
            m_connectionMode2 = ConnectionModes.TCP;
            m_resolutionMode = ResolutionModes.Auto;
            m_connectionModePort = 554;
            // Both profile names start at OnvifKeyword.DEFAULT_ONVIF_PROFILE_NAME, so
            // ConvertToCMSMsg sends that name unless a row or caller sets another.
            m_configurationName = OnvifKeyword.DEFAULT_ONVIF_PROFILE_NAME;
            m_configurationName2 = OnvifKeyword.DEFAULT_ONVIF_PROFILE_NAME;
            m_videoStream = string.Empty;
            m_videoCodec = 0;
            m_videoCodecProfile = string.Empty;
            m_videoQuality = 0;
            m_onvifOperationMode = OnvifOperationModes.Basic;
        }

        #region "Public Properties"

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public SiteType mySiteType
        {
            get { return m_siteType; }
            set { m_siteType = value; }
        }
        public ConnectionModes ConnectionMode
        {
            get { return m_connectionMode; }
            set { m_connectionMode = value; }
        }
        public ConnectionModes ConnectionMode2
        {
            get { return m_connectionMode2; }
            set { m_connectionMode2 = value; }
        }
        
        public ResolutionModes ResolutionMode
        {
            get { return m_resolutionMode; }
            set { m_resolutionMode = value; }
        }
        public int ConnectionPort
        {
            get { return m_connectionModePort; }
            set { m_connectionModePort = value; }
        }
        public string ConfigurationName
        {
            get { return m_configurationName; }
            set { m_configurationName = value; }
        }

        public string ConfigurationName2
        {
            get { return m_configurationName2; }
            set { m_configurationName2 = value; }
        }

        public string VideoStream
        {
            get { return m_videoStream; }
            set { m_videoStream = value; }
        }
        public int VideoCodec
        {
            get { return m_videoCodec; }
            set { m_videoCodec = value; }
        }
        public string VideoCodecProfile
        {
            get { return m_videoCodecProfile; }
            set { m_videoCodecProfile = value; }
        }
        public int VideoQuality
        {
            get { return m_videoQuality; }
            set { m_videoQuality = value; }
        }
        public OnvifOperationModes OnvifOperationMode
        {
            get { return m_onvifOperationMode; }
            set { m_onvifOperationMode = value; }
        }

        /// <summary>
        /// -1 means unset; ConvertToCMSMsg then omits the NXR_ID parameter.
        /// </summary>
        public int NXR_ID
        {
            get { return m_NXR_ID; }
            set { m_NXR_ID = value; }
        }
        public int SiteCamIndex
        {
            get { return m_siteCamIndex; }
            set { m_siteCamIndex = value; }
        }
        public int SiteID
        {
            get { return m_siteID; }
            set { m_siteID = value; }
        }
        public int NXRCamIndex
        {
            get { return m_NXRCamIndex; }
            set { m_NXRCamIndex = value; }
        }
        public NXRRecordingType RecordingType
        {
            get { return m_recordingType; }
            set { m_recordingType = value; }
        }
        public ManualRecEventType ManualRecordingType
        {
            get { return m_manualRecordingType; }
            set { m_manualRecordingType = value; }
        }
        public NXRRecordingResolution EventRecResolution
        {
            get { return m_eventRecResolution; }
            set { m_eventRecResolution = value; }
        }

        public NXRRecordingFrameRate EventRecFrameRate
        {
            get { return m_eventRecFrameRate; }
            set { m_eventRecFrameRate = value; }
        }
        public int EventRecordingExtention
        {
            get { return m_eventRecordingExtention; }
            set { m_eventRecordingExtention = value; }
        }
        public NXRRecordingResolution MotionRecResolution
        {
            get { return m_motionRecResolution; }
            set { m_motionRecResolution = value; }
        }
        public NXRRecordingFrameRate MotionRecFrameRate
        {
            get { return m_motionRecFrameRate; }
            set { m_motionRecFrameRate = value; }
        }
        public int MotionRecordingExtention
        {
            get { return m_motionRecordingExtention; }
            set { m_motionRecordingExtention = value; }
        }
        public NXRRecordingEnableType RecEnable
        {
            get { return m_recEnable; }
            set { m_recEnable = value; }
        }
        public NXRRecordingResolution RecResolution
        {
            get { return m_recResolution; }
            set { m_recResolution = value; }
        }
        public NXRRecordingFrameRate RecFrameRate
        {
            get { return m_recFrameRate; }
            set { m_recFrameRate = value; }
        }
        /// <summary>
        /// Setting this to null makes ConvertToCMSMsg skip every schedule parameter, but
        /// ReadDataSetMsg never sees that because it always works on fresh objects.
        /// </summary>
        public NXRSiteSchedule SiteCamSchedule
        {
            get { return m_siteSchedule; }
            set { m_siteSchedule = value; }
        }
        public string Remark1
        {
            get { return m_remark1; }
            set { m_remark1 = value; }
        }

        public string DisplayName
        {
            get { return m_displayName; }
            set { m_displayName = value; }
        }

        public string Remark2
        {
            get { return m_remark2; }
            set { m_remark2 = value; }
        }
        public bool IsSiteIDNull
        {
            get { return m_isSiteIDNull; }
            set { m_isSiteIDNull = value; }
        }

        public string NXRIP
        {
            get { return m_NXRIP; }
            set { m_NXRIP = value; }
        }
        public string NXRSerialNum
        {
            get { return m_NXRSerialNum; }
            set { m_NXRSerialNum = value; }
        }
        public string NXRUserName
        {
            get { return m_NXRUserName; }
            set { m_NXRUserName = value; }
        }
        public string NXRPassword
        {
            get { return m_NXRPassword; }
            set { m_NXRPassword = value; }
        }
        public TxerTypes TransmitterType
        {
            get { return m_txerType; }
            set { m_txerType = value; }
        }

        #endregion

        /// <summary>
        /// Builds one object per run of consecutive rows with the same NXRSiteRecSettings_ID in the
        /// first table. Scalar fields come only from the first row of each run, while
        /// NXRScheduleRecord is appended from every row. For IDs 5, 5, 7 with records A, B, C, it
        /// returns two objects: ID 5 with [A, B] and ID 7 with [C]. Rows must arrive grouped by ID,
        /// since 5, 7, 5 yields three objects. It returns null when the DataSet has no tables and
        /// an empty list when the table has no rows; the instance it is called on is not changed.
        /// </summary>
        public System.Collections.Generic.List<NXRSiteRecordingInfo> ReadDataSetMsg(System.Data.DataSet ds)
        {
            System.Collections.Generic.List<NXRSiteRecordingInfo> RecList = new System.Collections.Generic.List<NXRSiteRecordingInfo>();
            // The group being built. Its starting ID of -1 marks that no group has begun, so the
            // first row starts a group without flushing an empty object into the list.
            NXRSiteRecordingInfo SiteModeInfo = new NXRSiteRecordingInfo();
            int id = 0;
            if (ds.Tables.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Without the ID column, no row is grouped or added, so the result is an empty
                    // list even when rows exist.
                    if (ds.Tables[0].Columns.Contains("NXRSiteRecSettings_ID"))
                    {
                        id = Convert.ToInt32(ds.Tables[0].Rows[i]["NXRSiteRecSettings_ID"]);
                        // A changed ID starts a new group. Rows repeating the current ID skip this
                        // block and only contribute their schedule record below.
                        if (SiteModeInfo.ID != id)
                        {
                            // Flushes the previous group before starting the next; IsSiteIDNull
                            // records that the SiteID column was absent or DBNull for that group.
                            if (SiteModeInfo.ID != -1)
                            {
                                if (SiteModeInfo.SiteID == -1)
                                    SiteModeInfo.IsSiteIDNull = true;
                                RecList.Add(SiteModeInfo);
                                SiteModeInfo = new NXRSiteRecordingInfo();
                            }
                            SiteModeInfo.ID = id;
                            // Columns read with no DBNull test, such as NXR_ID, NXRCamIndex,
                            // RecEnable, RecType, TxerType and SiteCamIndex, must hold a value
                            // when present, because Convert.ToInt32 throws InvalidCastException on
                            // DBNull.
                            if (ds.Tables[0].Columns.Contains("NXR_ID"))
                                SiteModeInfo.NXR_ID = Convert.ToInt32(ds.Tables[0].Rows[i]["NXR_ID"]);
                            if (ds.Tables[0].Columns.Contains("NXRCamIndex"))
                                SiteModeInfo.NXRCamIndex = Convert.ToInt32(ds.Tables[0].Rows[i]["NXRCamIndex"]);

                            if (ds.Tables[0].Columns.Contains("RecEnable"))
                                SiteModeInfo.RecEnable = (NXRRecordingEnableType)Convert.ToInt32(ds.Tables[0].Rows[i]["RecEnable"]);
                            if (ds.Tables[0].Columns.Contains("RecType"))
                                SiteModeInfo.RecordingType = (NXRRecordingType)Convert.ToInt32(ds.Tables[0].Rows[i]["RecType"]);
                            if (ds.Tables[0].Columns.Contains("ManualRecType") && ds.Tables[0].Rows[i]["ManualRecType"] != DBNull.Value)
                                SiteModeInfo.ManualRecordingType = new ManualRecEventType(Convert.ToInt32(ds.Tables[0].Rows[i]["ManualRecType"]));
                            // Frame rate and resolution are stored as enum names. Unparsable or
                            // undefined text, including the empty string that DBNull.ToString
                            // gives, becomes Unknown instead of throwing.
                            if (ds.Tables[0].Columns.Contains("RecFrameRate"))
                                SiteModeInfo.RecFrameRate = ConvertStringToFrameRate(ds.Tables[0].Rows[i]["RecFrameRate"].ToString());
                            if (ds.Tables[0].Columns.Contains("RecResolution"))
                                SiteModeInfo.RecResolution = ConvertStringToRecResolution(ds.Tables[0].Rows[i]["RecResolution"].ToString());
                            // The event and motion settings keep their constructor defaults of
                            // Auto, Quad and 0 when their column is DBNull.
                            if (ds.Tables[0].Columns.Contains("OnEventRecFrameRate") && ds.Tables[0].Rows[i]["OnEventRecFrameRate"] != DBNull.Value)
                                SiteModeInfo.EventRecFrameRate = ConvertStringToFrameRate(ds.Tables[0].Rows[i]["OnEventRecFrameRate"].ToString());
                            if (ds.Tables[0].Columns.Contains("OnEventRecResolution") && ds.Tables[0].Rows[i]["OnEventRecResolution"] != DBNull.Value)
                                SiteModeInfo.EventRecResolution = ConvertStringToRecResolution(ds.Tables[0].Rows[i]["OnEventRecResolution"].ToString());
                            if (ds.Tables[0].Columns.Contains("OnEventRecExtention") && ds.Tables[0].Rows[i]["OnEventRecExtention"] != DBNull.Value)
                                SiteModeInfo.EventRecordingExtention = Convert.ToInt32(ds.Tables[0].Rows[i]["OnEventRecExtention"].ToString());
                            if (ds.Tables[0].Columns.Contains("OnMotionRecFrameRate") && ds.Tables[0].Rows[i]["OnMotionRecFrameRate"] != DBNull.Value)
                                SiteModeInfo.MotionRecFrameRate = ConvertStringToFrameRate(ds.Tables[0].Rows[i]["OnMotionRecFrameRate"].ToString());
                            if (ds.Tables[0].Columns.Contains("OnMotionRecResolution") && ds.Tables[0].Rows[i]["OnMotionRecResolution"] != DBNull.Value)
                                SiteModeInfo.MotionRecResolution = ConvertStringToRecResolution(ds.Tables[0].Rows[i]["OnMotionRecResolution"].ToString());
                            if (ds.Tables[0].Columns.Contains("OnMotionRecExtention") && ds.Tables[0].Rows[i]["OnMotionRecExtention"] != DBNull.Value)
                                SiteModeInfo.MotionRecordingExtention = Convert.ToInt32(ds.Tables[0].Rows[i]["OnMotionRecExtention"].ToString());

                            if (ds.Tables[0].Columns.Contains("SiteCamIndex"))
                                SiteModeInfo.SiteCamIndex = Convert.ToInt32(ds.Tables[0].Rows[i]["SiteCamIndex"]);
                            // SiteID stays -1 when the value is DBNull, which later sets
                            // IsSiteIDNull for this group.
                            if (ds.Tables[0].Columns.Contains("SiteID") && ds.Tables[0].Rows[i]["SiteID"] != DBNull.Value)
                                SiteModeInfo.SiteID = Convert.ToInt32(ds.Tables[0].Rows[i]["SiteID"]);
                            
                            if (ds.Tables[0].Columns.Contains("NXRIP") && ds.Tables[0].Rows[i]["NXRIP"] != DBNull.Value)
                                SiteModeInfo.NXRIP = ds.Tables[0].Rows[i]["NXRIP"].ToString();
                            if (ds.Tables[0].Columns.Contains("NXRSerialNum") && ds.Tables[0].Rows[i]["NXRSerialNum"] != DBNull.Value)
                                SiteModeInfo.NXRSerialNum = ds.Tables[0].Rows[i]["NXRSerialNum"].ToString();
                            if (ds.Tables[0].Columns.Contains("NXRUserName") && ds.Tables[0].Rows[i]["NXRUserName"] != DBNull.Value)
                                SiteModeInfo.NXRUserName = ds.Tables[0].Rows[i]["NXRUserName"].ToString();
                            if (ds.Tables[0].Columns.Contains("NXRPassword") && ds.Tables[0].Rows[i]["NXRPassword"] != DBNull.Value)
                                SiteModeInfo.NXRPassword = ds.Tables[0].Rows[i]["NXRPassword"].ToString();
                            if (ds.Tables[0].Columns.Contains("TxerType"))
                                SiteModeInfo.TransmitterType = (TxerTypes)Convert.ToInt32(ds.Tables[0].Rows[i]["TxerType"]);

                            // The remarks have no DBNull test; DBNull.ToString gives an empty
                            // string, which ConvertToCMSMsg then leaves out.
                            if (ds.Tables[0].Columns.Contains("Remark1"))
                                SiteModeInfo.Remark1 = ds.Tables[0].Rows[i]["Remark1"].ToString();
                            if (ds.Tables[0].Columns.Contains("Remark2"))
                                SiteModeInfo.Remark2 = ds.Tables[0].Rows[i]["Remark2"].ToString();
                            // Only the schedule ID comes from the first row of the group; the
                            // record strings are gathered per row after this block.
                            if (ds.Tables[0].Columns.Contains("NXRSchRecord_ID") && !DBNull.Value.Equals(ds.Tables[0].Rows[i]["NXRSchRecord_ID"]))
                                SiteModeInfo.SiteCamSchedule.ID = Convert.ToInt32(ds.Tables[0].Rows[i]["NXRSchRecord_ID"]);

                            if (ds.Tables[0].Columns.Contains("VideoCodec") && !DBNull.Value.Equals(ds.Tables[0].Rows[i]["VideoCodec"]))
                                SiteModeInfo.VideoCodec = Convert.ToInt32(ds.Tables[0].Rows[i]["VideoCodec"].ToString());
                            if (ds.Tables[0].Columns.Contains("VideoCodecProfileName") && !DBNull.Value.Equals(ds.Tables[0].Rows[i]["VideoCodecProfileName"]))
                                SiteModeInfo.VideoCodecProfile = ds.Tables[0].Rows[i]["VideoCodecProfileName"].ToString();
                            if (ds.Tables[0].Columns.Contains("VideoQuality") && !DBNull.Value.Equals(ds.Tables[0].Rows[i]["VideoQuality"]))
                                SiteModeInfo.VideoQuality = Convert.ToInt32(ds.Tables[0].Rows[i]["VideoQuality"].ToString());
                            if (ds.Tables[0].Columns.Contains("VideoStream") && !DBNull.Value.Equals(ds.Tables[0].Rows[i]["VideoStream"]))
                                SiteModeInfo.VideoStream = ds.Tables[0].Rows[i]["VideoStream"].ToString();
                            if (ds.Tables[0].Columns.Contains("ConfigurationName") && !DBNull.Value.Equals(ds.Tables[0].Rows[i]["ConfigurationName"]))
                                SiteModeInfo.ConfigurationName = ds.Tables[0].Rows[i]["ConfigurationName"].ToString();
                            // ConnectionMode and ResolutionMode are stored as integers and cast
                            // straight to the enum, so a number with no matching member is kept as
                            // it is.
                            if (ds.Tables[0].Columns.Contains("ConnectionMode") && !DBNull.Value.Equals(ds.Tables[0].Rows[i]["ConnectionMode"]))
                                SiteModeInfo.ConnectionMode = (ConnectionModes)Convert.ToInt32(ds.Tables[0].Rows[i]["ConnectionMode"].ToString());
                            if (ds.Tables[0].Columns.Contains("ConnectionPort") && !DBNull.Value.Equals(ds.Tables[0].Rows[i]["ConnectionPort"]))
                                SiteModeInfo.ConnectionPort = Convert.ToInt32(ds.Tables[0].Rows[i]["ConnectionPort"].ToString());
                            if (ds.Tables[0].Columns.Contains("ResolutionMode") && !DBNull.Value.Equals(ds.Tables[0].Rows[i]["ResolutionMode"]))
                                SiteModeInfo.ResolutionMode = (ResolutionModes)Convert.ToInt32(ds.Tables[0].Rows[i]["ResolutionMode"].ToString());
                            
                        }
                        // Runs for every row, including repeats of the same ID, so each non-DBNull
                        // row adds one schedule record to the current group in row order.
                        if (ds.Tables[0].Columns.Contains("NXRScheduleRecord") && !DBNull.Value.Equals(ds.Tables[0].Rows[i]["NXRScheduleRecord"]))
                            SiteModeInfo.SiteCamSchedule.NXRScheduleList.Add(ds.Tables[0].Rows[i]["NXRScheduleRecord"].ToString());


                        // The last row flushes the current group, since no later ID change will do
                        // it; with a single row, that row's group is the only entry.
                        if (i == ds.Tables[0].Rows.Count - 1)
                        {
                            if (SiteModeInfo.SiteID == -1)
                                SiteModeInfo.IsSiteIDNull = true;
                            RecList.Add(SiteModeInfo);
                        }
                    }
                }
                return RecList;
            }
            else
                return null;
        }
        /// <summary>
        /// Lists the settings as name/value parameters, using the same names as the DataSet columns
        /// that ReadDataSetMsg reads. IDs, indexes and extensions are left out at -1 and strings at
        /// empty, while the recording, video and connection fields are always sent. For a fresh
        /// object, NXR_ID, NXRCamIndex, NXRSiteRecSettings_ID and SiteID are missing, but
        /// SiteCamIndex 0, both extensions at 0 and IsSiteIDNull False are included.
        /// </summary>
        public ArrayList ConvertToCMSMsg()
        {
            ArrayList list = new ArrayList();
            CmsMsg.Parameter para;
            if (NXR_ID != -1)
            {
                para = new CmsMsg.Parameter("NXR_ID", NXR_ID.ToString());
                list.Add(para);
            }
            if (SiteCamIndex != -1)
            {
                para = new CmsMsg.Parameter("SiteCamIndex", SiteCamIndex.ToString());
                list.Add(para);
            }
            if (NXRCamIndex != -1)
            {
                para = new CmsMsg.Parameter("NXRCamIndex", NXRCamIndex.ToString());
                list.Add(para);
            }
            if (ID != -1)
            {
                para = new CmsMsg.Parameter("NXRSiteRecSettings_ID", ID.ToString());
                list.Add(para);
            }

            // RecEnable, RecType and TxerType go as integers, while the frame rates and
            // resolutions below go as enum names; this matches how ReadDataSetMsg parses each
            // column.
            para = new CmsMsg.Parameter("RecEnable", Convert.ToInt32(RecEnable).ToString());
            list.Add(para);
            para = new CmsMsg.Parameter("RecType", ((int)m_recordingType).ToString());
            list.Add(para);
            // The manual event type travels as its numeric mask, the same integer ReadDataSetMsg
            // hands back to the ManualRecEventType constructor.
            para = new CmsMsg.Parameter("ManualRecType", m_manualRecordingType.ManualEventTypeMask.ToString());
            list.Add(para);

            // An enum's ToString gives the member name, so Auto goes out as "Auto", which
            // ConvertStringToFrameRate reads back.
            para = new CmsMsg.Parameter("RecFrameRate", RecFrameRate.ToString());
            list.Add(para);
            para = new CmsMsg.Parameter("RecResolution", RecResolution.ToString());
            list.Add(para);

            para = new CmsMsg.Parameter("OnEventRecFrameRate", EventRecFrameRate.ToString());
            list.Add(para);
            para = new CmsMsg.Parameter("OnEventRecResolution", EventRecResolution.ToString());
            list.Add(para);

            // Only -1 suppresses the extension; the default of 0 is still sent.
            if (EventRecordingExtention != -1)
            {
                para = new CmsMsg.Parameter("OnEventRecExtention", EventRecordingExtention.ToString());
                list.Add(para);
            }

            para = new CmsMsg.Parameter("OnMotionRecFrameRate", MotionRecFrameRate.ToString());
            list.Add(para);
            para = new CmsMsg.Parameter("OnMotionRecResolution", MotionRecResolution.ToString());
            list.Add(para);

            if (MotionRecordingExtention != -1)
            {
                para = new CmsMsg.Parameter("OnMotionRecExtention", MotionRecordingExtention.ToString());
                list.Add(para);
            }

            // Always sent; bool.ToString gives "True" or "False".
            para = new CmsMsg.Parameter("IsSiteIDNull", IsSiteIDNull.ToString());
            list.Add(para);

            if (SiteID != -1)
            {
                para = new CmsMsg.Parameter("SiteID", SiteID.ToString());
                list.Add(para);
            }
            // The string fields are compared to empty, not to null. A null value passes the test,
            // and the ToString call then throws NullReferenceException, so these fields must stay
            // non-null.
            if (NXRIP != string.Empty)
            {
                para = new CmsMsg.Parameter("NXRIP", NXRIP.ToString());
                list.Add(para);
            }
            if (NXRSerialNum != string.Empty)
            {
                para = new CmsMsg.Parameter("NXRSerialNum", NXRSerialNum.ToString());
                list.Add(para);
            }
            if (NXRUserName != string.Empty)
            {
                para = new CmsMsg.Parameter("NXRUserName", NXRUserName.ToString());
                list.Add(para);
            }
            if (NXRPassword != string.Empty)
            {
                para = new CmsMsg.Parameter("NXRPassword", NXRPassword.ToString());
                list.Add(para);
            }
            para = new CmsMsg.Parameter("TxerType", ((int)TransmitterType).ToString());
            list.Add(para);

            if (Remark1 != string.Empty)
            {
                para = new CmsMsg.Parameter("Remark1", Remark1.ToString());
                list.Add(para);
            }
            if (Remark2 != string.Empty)
            {
                para = new CmsMsg.Parameter("Remark2", Remark2.ToString());
                list.Add(para);
            }

            // The video and connection fields are sent unconditionally, so an empty VideoStream or
            // profile name goes out as an empty value, and a null one throws on ToString.
            para = new CmsMsg.Parameter("VideoCodec", VideoCodec.ToString());
            list.Add(para);
            para = new CmsMsg.Parameter("VideoCodecProfileName", VideoCodecProfile.ToString());
            list.Add(para);
            para = new CmsMsg.Parameter("VideoQuality", VideoQuality.ToString());
            list.Add(para);
            para = new CmsMsg.Parameter("VideoStream", VideoStream.ToString());
            list.Add(para);
            para = new CmsMsg.Parameter("ConfigurationName", ConfigurationName.ToString());
            list.Add(para);
            para = new CmsMsg.Parameter("ConnectionMode", ((int)ConnectionMode).ToString());
            list.Add(para);
            para = new CmsMsg.Parameter("ConnectionPort", ConnectionPort.ToString());
            list.Add(para);
            para = new CmsMsg.Parameter("ResolutionMode", ((int)ResolutionMode).ToString());
            list.Add(para);
            

            // A null schedule skips both the schedule ID and its records.
            if (SiteCamSchedule != null)
            {
                // A schedule ID of -1 is left out, but its records below are still sent.
                if (SiteCamSchedule.ID != -1)
                {
                    para = new CmsMsg.Parameter("NXRSchRecord_ID", SiteCamSchedule.ID.ToString());
                    list.Add(para);
                }

                // Each record becomes its own NXRScheduleRecord parameter, in list order, with the
                // name repeated once per entry; this mirrors the one-record-per-row shape that
                // ReadDataSetMsg reads.
                for (int j = 0; j < SiteCamSchedule.NXRScheduleList.Count; j++)
                {
                    para = new CmsMsg.Parameter("NXRScheduleRecord", SiteCamSchedule.NXRScheduleList[j].ToString());
                    list.Add(para);
                }
            }
            return list;
        }

        /// <summary>
        /// Parses a frame rate name without regard to case, so "auto" and "Auto" both give Auto. A
        /// numeric string with no matching member still parses, and IsDefined then turns it into
        /// Unknown. Empty, null or unmatched text throws inside Enum.Parse and is caught as
        /// Unknown, so the method never throws.
        /// </summary>
        public static NXRRecordingFrameRate ConvertStringToFrameRate(string frameRateStr)
        {
            try
            {
                NXRRecordingFrameRate result = (NXRRecordingFrameRate)Enum.Parse(typeof(NXRRecordingFrameRate), frameRateStr, true);
                if (Enum.IsDefined(typeof(NXRRecordingFrameRate), result))
                    return result;
                else
                    return NXRRecordingFrameRate.Unknown;
            }
            catch
            {
                return NXRRecordingFrameRate.Unknown;
            }
        }

        /// <summary>
        /// Follows the same rules as ConvertStringToFrameRate, applied to resolutions: names match
        /// without regard to case, and undefined numbers, empty, null or unmatched text all give
        /// Unknown with no exception escaping.
        /// </summary>
        public static NXRRecordingResolution ConvertStringToRecResolution(string resolutionStr)
        {
            try
            {
                NXRRecordingResolution result = (NXRRecordingResolution)Enum.Parse(typeof(NXRRecordingResolution), resolutionStr, true);
                if (Enum.IsDefined(typeof(NXRRecordingResolution), result))
                    return result;
                else
                    return NXRRecordingResolution.Unknown;
            }
            catch
            {
                return NXRRecordingResolution.Unknown;
            }
        }
    }

    /// <summary>
    /// The schedule attached to one settings row: an ID plus the raw record strings, which are kept
    /// in arrival order and never parsed here.
    /// </summary>
    [Serializable()]
    public class NXRSiteSchedule
    {
        private int m_id;
        private List<string> m_scheduleList;

        public NXRSiteSchedule()
        {
            // -1 means no schedule row; ConvertToCMSMsg then omits NXRSchRecord_ID but still sends
            // any records.
            m_id = -1;
            // Created here so ReadDataSetMsg can call Add without a null check; the list must stay
            // non-null for that Add and for the Count loop in ConvertToCMSMsg.
            m_scheduleList = new List<string>();
        }

        public int ID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes a caller makes appear in the owning
        /// object's parameters.
        /// </summary>
        public List<string> NXRScheduleList
        {
            get { return m_scheduleList; }
            set { m_scheduleList = value; }
        }
    }
}
