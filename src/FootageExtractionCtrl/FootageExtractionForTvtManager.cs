/*
 * Keeps a list of footage-extraction jobs, each keyed by a recording log (site, camera, start and
 * end time), and mirrors it to an XML file. Callers set the file path first through
 * SetFullDataFilePath, which loads any saved list. After that, every add, update or delete writes
 * the whole list back to that file. All list access goes through one lock object. SerializeData
 * and DeserialzeData take the same lock again, which C# allows on the same thread, so they can be
 * called from inside the locked methods.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace FootageExtractionCtrl
{
    public class FootageExtractionForTvtManager
    {
        /// <summary>
        /// Pattern for 24-hour time followed by day/month/year.
        /// </summary>
        public static string DATE_TIME_FORAMT = "HH:mm:ss dd/MM/yyyy";
        
        /// <summary>
        /// Identifies one recording: site, camera index and time range. The parameterless
        /// constructor is there for XmlSerializer.
        /// </summary>
        [Serializable]
        public class TvtRecLog
        {
            public TvtRecLog() 
            { 
            }

            public TvtRecLog(string siteID, DateTime startDateTime, DateTime endDateTime, int camIdx)
            {
                this.SiteID = siteID;
                this.StartDateTime = startDateTime;
                this.EndDateTime = endDateTime;
                this.CamIdx = camIdx;
            }

            /// <summary>
            /// Two logs match only when all four fields are equal. Dates are compared by DateTime
            /// equality, which compares ticks and ignores Kind.
            /// </summary>
            public bool IsEqual(TvtRecLog log)
            {
                if ((log.SiteID == this.SiteID) && (log.StartDateTime == this.StartDateTime) && (log.EndDateTime == this.EndDateTime) && (log.CamIdx == this.CamIdx))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Joins the fields with underscores in the order site, camera, start ticks, end ticks.
            /// For example, site "S1" and camera 2 give "S1_2_&lt;startTicks&gt;_&lt;endTicks&gt;".
            /// </summary>
            public string toHexCode()
            {
                return this.SiteID + "_" + this.CamIdx + "_" + this.StartDateTime.Ticks.ToString() + "_" + this.EndDateTime.Ticks.ToString();
            }


			public String SiteID;
			public DateTime StartDateTime;
			public DateTime EndDateTime;
			public int CamIdx;			
        }

        /// <summary>
        /// One queued extraction job. Its public fields are what XmlSerializer writes to and reads
        /// from the data file.
        /// </summary>
        [Serializable]
        public class TvtFootageExtractionInfo
        {
            [Serializable]
            public enum TvtFootageExtractionStates
            {
                Waiting,
                Downloading,
                Finished,
                Error,
            }

            [Serializable]
            public enum Errors
            {
                None = 0,
                UnknownError,
            }

            /// <summary>
            /// Compares only RecLogInfo. Jobs that differ in path, state, progress or file name
            /// still count as the same job.
            /// </summary>
            public bool IsEqual(TvtFootageExtractionInfo state)
            {
                if (state.RecLogInfo.IsEqual(this.RecLogInfo))
                    return true;
                else
                    return false;
            }

			public String Path = "";			
			public TvtFootageExtractionStates TvtFootageExtractionState;
			public int ProgressPercentage = 0;
			/// <summary>
			/// Zero converts to Errors.None.
			/// </summary>
			public Errors Error = 0;
			public String FileName = "";
			/// <summary>
			/// Starts as an empty log, so IsEqual can read its fields before a real log is
			/// assigned.
			/// </summary>
			public TvtRecLog RecLogInfo = new TvtRecLog();
        }

        /// <summary>
        /// Search criteria over a set of cameras. This type is not part of the serialized list.
        /// </summary>
        public class TvtRecLogSearch
        {
            public TvtRecLogSearch()
            {
            }

            public TvtRecLogSearch(string siteID, DateTime startDateTime, DateTime endDateTime, List<int> selectedCamList)
            {
                this.SiteID = siteID;
                this.StartDateTime = startDateTime;
                this.EndDateTime = endDateTime;
                this.SelectedCamList = selectedCamList;
            }

			public String SiteID;
			public DateTime StartDateTime;
			public DateTime EndDateTime;
			public List<int> SelectedCamList;			
        }
				
        public enum Error
        {
            None = 0,
            Unknown,
            FileNotFound,
            HDDNotFound,
            TimeOut,
            VideoNotFound,
            TxerBusy,
            ForceTerminate,
        }

        readonly object m_lock = new object();
        private List<TvtFootageExtractionInfo> m_footageExtractionInfoList = new List<TvtFootageExtractionInfo>();

        private string m_fullDataFilePath = "";
        /// <summary>
        /// Built once for List&lt;TvtFootageExtractionInfo&gt; and reused for both saving and
        /// loading.
        /// </summary>
        private XmlSerializer m_xmlSerializer = new XmlSerializer(typeof(List<TvtFootageExtractionInfo>));

        /// <summary>
        /// If an entry already has the same recording log, that entry is replaced in place, so its
        /// position in the queue is kept. Otherwise the info is appended. The finally block saves
        /// the list on either path, including the early return.
        /// </summary>
        public void AddorUpdateExtractionInfo(TvtFootageExtractionInfo info)
        {
            lock (m_lock)
            {
                try
                {
                    for (int i = 0; i < m_footageExtractionInfoList.Count; i++)
                    {
                        if (m_footageExtractionInfoList[i].IsEqual(info))
                        {
                            m_footageExtractionInfoList[i] = info;

                            return;
                        }
                    }

                    m_footageExtractionInfoList.Add(info);
                }
                finally
                {
                    this.SerializeData();
                }
            }
        }

        /// <summary>
        /// Removes only the first entry whose log matches. The file is rewritten even when nothing
        /// matched.
        /// </summary>
        public void DeleteExtractionInfo(TvtRecLog log)
        {
            lock (m_lock)
            {
                try
                {
                    for (int i = 0; i < m_footageExtractionInfoList.Count; i++)
                    {
                        if (m_footageExtractionInfoList[i].RecLogInfo.IsEqual(log))
                        {
                            m_footageExtractionInfoList.RemoveAt(i);

                            break;
                        }
                    }
                }
                finally
                {
                    this.SerializeData();
                }
            }
        }

        public void DeleteExtractionInfo()
        {
            lock (m_lock)
            {

                for (int i = 0; i < m_footageExtractionInfoList.Count; i++)
                {
                    m_footageExtractionInfoList.Clear();
                }

                this.SerializeData();
            }
        }

        /// <summary>
        /// An index at or beyond Count leaves both the list and the file untouched.
        /// </summary>
        public void DeleteExtractionInfoAt(int idx)
        {
            lock (m_lock)
            {
                if (m_footageExtractionInfoList.Count > idx)
                {
                    this.m_footageExtractionInfoList.RemoveAt(idx);
                    this.SerializeData();
                }
            }
        }

        /// <summary>
        /// Returns the stored list object itself, not a copy. A later DeserialzeData assigns a new
        /// list, so a reference taken earlier no longer reflects the manager's contents.
        /// </summary>
        public List<TvtFootageExtractionInfo> GetExtractionInfoList()
        {
            lock (m_lock)
            {
                return this.m_footageExtractionInfoList;
            }
        }

        /// <summary>
        /// Finds the next job to run: the first entry that is Waiting or Downloading, in list
        /// order. Returns -1 if every entry is Finished or Error, or if the list is empty.
        /// </summary>
        public int GetCurrentExtractionIdx()
        {
            lock (m_lock)
            {
                for (int i = 0; i < this.m_footageExtractionInfoList.Count; i++)
                {
                    if (this.m_footageExtractionInfoList[i].TvtFootageExtractionState == TvtFootageExtractionInfo.TvtFootageExtractionStates.Waiting
                        || this.m_footageExtractionInfoList[i].TvtFootageExtractionState == TvtFootageExtractionInfo.TvtFootageExtractionStates.Downloading)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Loads right away and ignores the error result. If the file is missing or cannot be read,
        /// the current in-memory list is kept.
        /// </summary>
        public void SetFullDataFilePath(string fullDataFilePath)
        {
            this.m_fullDataFilePath = fullDataFilePath;

            FootageExtractionForTvtManager.Error error = FootageExtractionForTvtManager.Error.None;
            this.DeserialzeData(ref error);
        }

        /// <summary>
        /// Returns true only after the writer has finished. Any exception from the delete, the open
        /// or the serialization is swallowed and gives false.
        /// </summary>
        public bool SerializeData()
        {
            try
            {
                if (File.Exists(this.m_fullDataFilePath))
                    File.Delete(this.m_fullDataFilePath);

                lock (m_lock)
                {
                    using (TextWriter writer = new StreamWriter(this.m_fullDataFilePath))
                    {
                        this.m_xmlSerializer.Serialize(writer, this.m_footageExtractionInfoList);
                        return true;
                    }
                }
            }
            catch 
            {                                
            }

            return false;
        }

        /// <summary>
        /// A missing file still returns true, with the error set to FileNotFound. The list is
        /// replaced only when deserialization succeeds. On failure the old list stays and the error
        /// is set to Unknown.
        /// </summary>
        public bool DeserialzeData(ref Error error)
        {
            try
            {
                if (File.Exists(this.m_fullDataFilePath))
                {
                    lock (m_lock)
                    {
                        using (Stream stream = File.Open(this.m_fullDataFilePath, FileMode.Open))
                        {
                            this.m_footageExtractionInfoList = (List<TvtFootageExtractionInfo>)m_xmlSerializer.Deserialize(stream);
                            error = Error.None;
                            return true;
                        }
                    }
                }
                else
                {
                    error = Error.FileNotFound;
                    return true;
                }
            }
            catch
            {
                error = Error.Unknown;
                return false;
            }
        }
    }
}
