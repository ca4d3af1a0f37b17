/*
 * Holds one recording schedule template and converts it between database rows and message
 * parameters. ReadDataSetMsg builds new instances from the first table of a DataSet and does not
 * read or change the instance it is called on. ConvertToCMSMsg writes the current instance under
 * the same column names that ReadDataSetMsg reads. Frame rate and resolution are written as enum
 * names and read back through case-insensitive parsing. The values -1, Unknown and the empty
 * string mark a field as unset, and ConvertToCMSMsg omits fields that hold them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using System.IO.Ports;
using System.Windows.Forms;

namespace GarraRex.Objects
{
    public class NXRSiteRecordingTemplateInfo
    {
        private int m_id;
        private string m_name;
        private string m_desc;
        private List<string> m_scheduleList;
        private TxerTypes m_txerType;
        private NXRRecordingFrameRate m_onEventFRate;
        private NXRRecordingResolution m_onEventFSize;
        private int m_onEventRecExt;
        private NXRRecordingFrameRate m_onMotionFRate;
        private NXRRecordingResolution m_onMotionFSize;
        private int m_onMotionRecExt;

        /// <summary>
        /// The defaults are the unset markers that ConvertToCMSMsg checks, so a new template sends
        /// only TxerType (as Others) and its schedule records. The schedule list starts empty
        /// rather than null, so Count can be read without a check.
        /// </summary>
        public NXRSiteRecordingTemplateInfo()
        {
            m_id = -1;
            m_name = String.Empty;
            m_desc = String.Empty;
            m_txerType = TxerTypes.Others;
            m_onEventFRate = NXRRecordingFrameRate.Unknown;
            m_onEventFSize = NXRRecordingResolution.Unknown;
            m_onEventRecExt = -1;
            m_onMotionFRate = NXRRecordingFrameRate.Unknown;
            m_onMotionFSize = NXRRecordingResolution.Unknown;
            m_onMotionRecExt = -1;
            m_scheduleList = new List<string>();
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

        public string Description
        {
            get { return m_desc; }
            set { m_desc = value; }
        }

        public TxerTypes TransmitterType
        {
            get { return m_txerType; }
            set { m_txerType = value; }
        }

        /// <summary>
        /// The setter stores the caller's list reference without copying it, so later changes the
        /// caller makes to that list show up in this template.
        /// </summary>
        public List<string> NXRScheduleList
        {
            get { return m_scheduleList; }
            set { m_scheduleList = value; }
        }

        public NXRRecordingFrameRate OnEventFRate
        {
            get { return m_onEventFRate; }
            set { m_onEventFRate = value; }
        }

        public NXRRecordingResolution OnEventFSize
        {
            get { return m_onEventFSize; }
            set { m_onEventFSize = value; }
        }

        public int OnEventRecExt
        {
            get { return m_onEventRecExt; }
            set { m_onEventRecExt = value; }
        }

        public NXRRecordingFrameRate OnMotionFRate
        {
            get { return m_onMotionFRate; }
            set { m_onMotionFRate = value; }
        }

        public NXRRecordingResolution OnMotionFSize
        {
            get { return m_onMotionFSize; }
            set { m_onMotionFSize = value; }
        }

        public int OnMotionRecExt
        {
            get { return m_onMotionRecExt; }
            set { m_onMotionRecExt = value; }
        }

        /// <summary>
        /// Groups the rows of the first table into templates by NXRScheTemplateID, so rows for one
        /// template must be contiguous or the template is split into several entries. Returns null
        /// when the DataSet has no tables, and an empty list when the table has no rows.
        /// </summary>
        public List<NXRSiteRecordingTemplateInfo> ReadDataSetMsg(DataSet ds)
        {
            // This list is returned even when the table has no rows; only a DataSet with no tables
            // gives null.
            List<NXRSiteRecordingTemplateInfo> templateList = new List<NXRSiteRecordingTemplateInfo>();
            NXRSiteRecordingTemplateInfo template;
            // If the NXRScheTemplateID column is missing, this stays -1 for every row and matches
            // the new template's ID. Header fields are then never read, and all schedule records
            // collect in one template with ID -1.
            int templateId = -1;
            if (ds.Tables.Count > 0)
            {
                // One instance is filled until a row carries a different ID. It is then added to
                // the list and replaced.
                template = new NXRSiteRecordingTemplateInfo();
                // Example: rows with IDs 5, 5, 7. Rows 0 and 1 fill template 5 and give it two
                // schedule records. At row 2 the ID changes, so template 5 is added and template 7
                // starts. The last-row check then adds template 7, so two templates are returned.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    if (ds.Tables[0].Columns.Contains("NXRScheTemplateID"))
                    {
                        // A DBNull in this column makes Convert.ToInt32 throw
                        // InvalidCastException. Nothing here catches it, so it reaches the caller.
                        templateId = Convert.ToInt32(ds.Tables[0].Rows[i]["NXRScheTemplateID"]);
                    }

                    // Header fields are read only from the first row of each template; later rows
                    // with the same ID add schedule records only.
                    if (template.ID != templateId)
                    {
                        // The ID is still -1 only for the first template, which has nothing to
                        // flush yet.
                        if (template.ID != -1)
                        {
                            templateList.Add(template);
                            template = new NXRSiteRecordingTemplateInfo();
                        }

                        template.ID = templateId;

                        if (ds.Tables[0].Columns.Contains("Name"))
                        {
                            template.Name = ds.Tables[0].Rows[i]["Name"].ToString();
                        }
                        if (ds.Tables[0].Columns.Contains("NXRScheTemplateDesc"))
                        {
                            template.Description = ds.Tables[0].Rows[i]["NXRScheTemplateDesc"].ToString();
                        }
                        if (ds.Tables[0].Columns.Contains("TxerType"))
                        {
                            template.TransmitterType = (TxerTypes)Convert.ToInt32(ds.Tables[0].Rows[i]["TxerType"]);
                        }
                        if (ds.Tables[0].Columns.Contains("OnEventRecFrameRate"))
                        {
                            // A DBNull cell turns into an empty string here. The converter cannot
                            // parse that, logs the exception and returns Unknown.
                            template.m_onEventFRate = template.ConvertStringToFrameRate(ds.Tables[0].Rows[i]["OnEventRecFrameRate"].ToString());
                        }
                        if (ds.Tables[0].Columns.Contains("OnEventRecResolution"))
                        {
                            template.m_onEventFSize = template.ConvertStringToRecResolution(ds.Tables[0].Rows[i]["OnEventRecResolution"].ToString());
                        }
                        if (ds.Tables[0].Columns.Contains("OnEventRecExtention"))
                        {
                            // This field goes through ToString before conversion, so a DBNull cell
                            // becomes an empty string. Convert.ToInt32 throws FormatException on
                            // it, and the exception reaches the caller.
                            template.m_onEventRecExt = Convert.ToInt32(ds.Tables[0].Rows[i]["OnEventRecExtention"].ToString());
                        }
                        if (ds.Tables[0].Columns.Contains("OnMotionRecFrameRate"))
                        {
                            template.m_onMotionFRate = template.ConvertStringToFrameRate(ds.Tables[0].Rows[i]["OnMotionRecFrameRate"].ToString());
                        }
                        if (ds.Tables[0].Columns.Contains("OnMotionRecResolution"))
                        {
                            template.m_onMotionFSize = template.ConvertStringToRecResolution(ds.Tables[0].Rows[i]["OnMotionRecResolution"].ToString());
                        }
                        if (ds.Tables[0].Columns.Contains("OnMotionRecExtention"))
                        {
                            template.m_onMotionRecExt = Convert.ToInt32(ds.Tables[0].Rows[i]["OnMotionRecExtention"].ToString());
                        }
                    }

                    if (ds.Tables[0].Columns.Contains("NXRScheduleRecord"))
                    {
                        // Every row adds its record, including the row that started the template.
                        // A DBNull cell is added as an empty string.
                        template.NXRScheduleList.Add(ds.Tables[0].Rows[i]["NXRScheduleRecord"].ToString());
                    }
                    // The last template is flushed after the last row.
                    if (i == ds.Tables[0].Rows.Count - 1)
                    {
                        templateList.Add(template);
                    }
                }
                return templateList;
            }

            // Callers must tell this null apart from an empty list, which means a table with no
            // rows.
            return null;
        }

        /// <summary>
        /// Builds message parameters; -1, Unknown and empty values are omitted, so the reader keeps
        /// its defaults for them. TxerType is always sent as its integer value.
        /// </summary>
        public ArrayList ConvertToCMSMsg()
        {
            ArrayList msgList = new ArrayList();
            CmsMsg.Parameter param;

            if (ID != -1)
            {
                // An ID of -1 is omitted, so a reader keeps its own default for it.
                param = new CmsMsg.Parameter("NXRScheTemplateID", ID.ToString());
                msgList.Add(param);
            }
            if (Name != String.Empty)
            {
                param = new CmsMsg.Parameter("Name", Name);
                msgList.Add(param);
            }
            if (Description != String.Empty)
            {
                param = new CmsMsg.Parameter("NXRScheTemplateDesc", Description);
                msgList.Add(param);
            }

            // Unlike the other fields, TxerType has no unset value and is always written, as its
            // integer value.
            param = new CmsMsg.Parameter("TxerType", ((int)m_txerType).ToString());
            msgList.Add(param);

            if (m_onEventFRate != NXRRecordingFrameRate.Unknown)
            {
                // Enum ToString gives the member name, which ConvertStringToFrameRate parses back
                // by name on the reading side.
                param = new CmsMsg.Parameter("OnEventRecFrameRate", m_onEventFRate.ToString());
                msgList.Add(param);
            }
            if (m_onEventFSize != NXRRecordingResolution.Unknown)
            {
                param = new CmsMsg.Parameter("OnEventRecResolution", m_onEventFSize.ToString());
                msgList.Add(param);
            }
            if (m_onEventRecExt != -1)
            {
                param = new CmsMsg.Parameter("OnEventRecExtention", m_onEventRecExt.ToString());
                msgList.Add(param);
            }
            if (m_onMotionFRate != NXRRecordingFrameRate.Unknown)
            {
                param = new CmsMsg.Parameter("OnMotionRecFrameRate", m_onMotionFRate.ToString());
                msgList.Add(param);
            }
            if (m_onMotionFSize != NXRRecordingResolution.Unknown)
            {
                param = new CmsMsg.Parameter("OnMotionRecResolution", m_onMotionFSize.ToString());
                msgList.Add(param);
            }
            if (m_onMotionRecExt != -1)
            {
                param = new CmsMsg.Parameter("OnMotionRecExtention", m_onMotionRecExt.ToString());
                msgList.Add(param);
            }

            // Each schedule entry is a separate parameter with the same name NXRScheduleRecord, in
            // list order.
            for (int i = 0; i < NXRScheduleList.Count; i++)
            {
                // Entries are written as they stand. A null entry makes ToString throw
                // NullReferenceException, and an empty entry is still sent.
                param = new CmsMsg.Parameter("NXRScheduleRecord", NXRScheduleList[i].ToString());
                msgList.Add(param);
            }
            return msgList;
        }

        /// <summary>
        /// Order-insensitive comparison with equal counts, so it treats duplicates loosely:
        /// ["a","a"] matches ["a","b"] but ["a","b"] does not match ["a","a"].
        /// </summary>
        public bool IsScheduleEquals(List<string> schStr)
        {
            // When the counts differ, the lists are not compared item by item. A null argument
            // throws here.
            if (m_scheduleList.Count != schStr.Count)
            {
                return false;
            }

            foreach (String str1 in m_scheduleList)
            {
                bool isMatch = false;
                // Each item of this template is searched for anywhere in the other list, so order
                // is ignored. Example: ["x","y"] against ["y","x"] returns true.
                foreach (String str2 in schStr)
                {
                    // String.Equals compares ordinally and is case-sensitive, so "Mon" does not
                    // match "mon".
                    if (str1.Equals(str2))
                    {
                        isMatch = true;
                        break;
                    }
                }

                if (!isMatch)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Matches names case-insensitively. A numeric string also parses, so IsDefined turns
        /// numbers outside the enum into Unknown; an empty or unknown name throws and is logged
        /// before Unknown is returned.
        /// </summary>
        private NXRRecordingFrameRate ConvertStringToFrameRate(string frameRateStr)
        {
            try
            {
                // Enum.Parse throws ArgumentNullException on null input. Like every other failure
                // it is caught below, so a null string also gives Unknown.
                NXRRecordingFrameRate eRate = (NXRRecordingFrameRate)Enum.Parse(typeof(NXRRecordingFrameRate), frameRateStr, true);
                if (Enum.IsDefined(typeof(NXRRecordingFrameRate), eRate))
                {
                    return eRate;
                }
                return NXRRecordingFrameRate.Unknown;
            }
            catch (Exception e)
            {
                // The full exception text is logged under the "logCatch" tag, and the caller only
                // sees Unknown.
                DebugTools.DebugLog.WriteExceptionLineEx(this, e.ToString(), "logCatch");
                return NXRRecordingFrameRate.Unknown;
            }
        }

        /// <summary>
        /// Follows the same rules as ConvertStringToFrameRate: names match case-insensitively,
        /// numbers outside the enum give Unknown, and a parse failure is logged before Unknown is
        /// returned.
        /// </summary>
        private NXRRecordingResolution ConvertStringToRecResolution(string resolutionStr)
        {
            try
            {
                NXRRecordingResolution eSize = (NXRRecordingResolution)Enum.Parse(typeof(NXRRecordingResolution), resolutionStr, true);
                if (Enum.IsDefined(typeof(NXRRecordingResolution), eSize))
                {
                    return eSize;
                }
                return NXRRecordingResolution.Unknown;
            }
            catch (Exception e)
            {
                DebugTools.DebugLog.WriteExceptionLineEx(this, e.ToString(), "logCatch");
                return NXRRecordingResolution.Unknown;
            }
        }
    }
}
