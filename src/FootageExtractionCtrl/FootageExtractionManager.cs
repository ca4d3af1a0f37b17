/*
 * Keeps an in-memory list of footage extraction schedules for one site and saves it as XML in a
 * per-serial-number folder under a data repository. SetDataRepositoryPath must run first, because
 * SetSiteSerialNo builds its folder from that path and then clears the list and reloads it from
 * the site's data file through DeserialzeData. Callers then read and change entries by index and
 * call SerializeData to write the whole list back. Every list access except the clear in
 * SetSiteSerialNo takes the same lock object.
 */
namespace FootageExtractionCtrl
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using ProjectGlobal;

    public class FootageExtractionManager
    {
        /// <summary>
        /// Negative codes report a failed backup and non-negative codes report its stage, so a
        /// caller can tell the two apart with a sign test alone.
        /// </summary>
        public const int BACKUP_ERROR_TIMEOUT = -1;
        public const int BACKUP_ERROR_FORCE_TERMINATION = -2;
        public const int BACKUP_ERROR_TX_BUSY = -3;
        public const int BACKUP_ERROR_UNKNOWN = -4;
        public const int BACKUP_ERROR_DISK_FULL = -5;
        public const int BACKUP_PREPARING = 0;
        public const int BACKUP_DOWNLOADING = 1;
        public const int BACKUP_FINISH = 2;
        private const string DEFAULT_FOOTAGE_EXTRACTION_LIST_FOLDER_NAME = "FootageExtractionList";
        private string m_dataFileName = "Schedule.dat";
        /// <summary>
        /// Guards m_footageExtractionInfoList, including when the field is replaced with a freshly
        /// loaded list in DeserialzeData.
        /// </summary>
        private readonly object m_lockFootageExtractionInfoList = new object();
        private string m_dataRepositoryPath = "";
        private string m_currentSerialNo = "";
        private bool m_supportResumeFootageExtraction;
        /// <summary>
        /// Built once per instance for List&lt;FootageExtractionInfo&gt; and shared by load and
        /// save, so both read and write the same XML shape.
        /// </summary>
        private XmlSerializer m_xmlSerializer = new XmlSerializer(typeof(List<FootageExtractionInfo>));
        private List<FootageExtractionInfo> m_footageExtractionInfoList;

        public FootageExtractionManager()
        {
            this.m_footageExtractionInfoList = new List<FootageExtractionInfo>();
        }

        public bool SupportResumeFootageExtraction
        {
            get
            {
                return this.m_supportResumeFootageExtraction;
            }
            set
            {
                this.m_supportResumeFootageExtraction = value;
            }
        }

        /// <summary>
        /// The list stores a clone, so later changes to the caller's object do not reach the
        /// schedule. FootageExtractionInfo does not override Equals, so Contains compares
        /// references. It finds only objects that already sit in the list, such as those from
        /// GetAFootageExtractionInfo. A null CamSelectionList makes Clone throw before the check.
        /// </summary>
        public bool AddAFootageExtractionInfo(FootageExtractionInfo info)
        {
            lock (this.m_lockFootageExtractionInfoList)
            {
                FootageExtractionInfo item = (FootageExtractionInfo) info.Clone();
                if (!this.m_footageExtractionInfoList.Contains(info))
                {
                    this.m_footageExtractionInfoList.Add(item);
                    return true;
                }
            }
            return false;
        }

        public void ClearFootageExtractionInfo()
        {
            lock (this.m_lockFootageExtractionInfoList)
            {
                this.m_footageExtractionInfoList.Clear();
            }
        }

        /// <summary>
        /// Returns true both when the file loads, with Error.None, and when no file exists, with
        /// Error.FileNotFound. Any exception gives false and Error.Unknown. If Deserialize throws,
        /// the current list is left as it was because the field is assigned only afterwards.
        /// </summary>
        public bool DeserialzeData(ref Error error)
        {
            try
            {
                if (File.Exists(this.GetFullDataFilePath()))
                {
                    lock (this.m_lockFootageExtractionInfoList)
                    {
                        using (Stream stream = File.Open(this.GetFullDataFilePath(), FileMode.Open))
                        {
                            this.m_footageExtractionInfoList = (List<FootageExtractionInfo>) this.m_xmlSerializer.Deserialize(stream);
                            // Loaded percentages are not trusted: a stored 130 becomes 100 and -5
                            // becomes 0.
                            this.CorrectLoadedFootageExtractionInfoList(this.m_footageExtractionInfoList);
                            error = Error.None;
                            return true;
                        }
                    }
                }
                error = Error.FileNotFound;
                return true;
            }
            catch
            {
            }
            error = Error.Unknown;
            return false;
        }

        private void CorrectLoadedFootageExtractionInfoList(List<FootageExtractionInfo> footageExtractionInfoList)
        {
            for (int i = 0; i < footageExtractionInfoList.Count; i++)
            {
                footageExtractionInfoList[i].DownloadingPercentageIndividualFile = this.GetValueInRange(footageExtractionInfoList[i].DownloadingPercentageIndividualFile, 0, 100);
                footageExtractionInfoList[i].DownloadingPercentageOverall = this.GetValueInRange(footageExtractionInfoList[i].DownloadingPercentageOverall, 0, 100);
            }
        }

        /// <summary>
        /// Returns the stored object itself, so changing its fields changes the schedule. An index
        /// at or past Count gives a new instance with default fields, whose CamSelectionList is
        /// null. A negative index passes the check and the list indexer throws.
        /// </summary>
        public FootageExtractionInfo GetAFootageExtractionInfo(int scheduleIndex)
        {
            lock (this.m_lockFootageExtractionInfoList)
            {
                if (scheduleIndex < this.m_footageExtractionInfoList.Count)
                {
                    return this.m_footageExtractionInfoList[scheduleIndex];
                }
            }
            return new FootageExtractionInfo();
        }

        /// <summary>
        /// Hands out the live list, not a copy. The lock covers only fetching the reference, so
        /// callers that enumerate it do so outside the lock.
        /// </summary>
        public List<FootageExtractionInfo> GetFootageExtractionInfoList()
        {
            lock (this.m_lockFootageExtractionInfoList)
            {
                return this.m_footageExtractionInfoList;
            }
        }

        /// <summary>
        /// For example, repository "D", serial "S1" and file "Schedule.dat" give
        /// D/FootageExtractionList/S1/Schedule.dat, using the platform's separator.
        /// </summary>
        public string GetFullDataFilePath()
        {
            return (string.Concat(new object[] { this.m_dataRepositoryPath, Path.DirectorySeparatorChar, "FootageExtractionList", Path.DirectorySeparatorChar, this.m_currentSerialNo, Path.DirectorySeparatorChar, this.m_dataFileName }));
        }

        /// <summary>
        /// An entry counts as mid-run in any state except Waiting (also WaitingForStart),
        /// GotExtractionInfo and Finished. An empty list gives false.
        /// </summary>
        public bool GetIsAnyIncompletedFootageExtractionSchedule()
        {
            lock (this.m_lockFootageExtractionInfoList)
            {
                for (int i = 0; i < this.m_footageExtractionInfoList.Count; i++)
                {
                    if (((this.m_footageExtractionInfoList[i].ExtractionLastState != FootageExtractionState.Waiting) && (this.m_footageExtractionInfoList[i].ExtractionLastState != FootageExtractionState.GotExtractionInfo)) && (this.m_footageExtractionInfoList[i].ExtractionLastState != FootageExtractionState.Finished))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Each bool becomes 1 or 0, so the check fails only for a camera that is selected (1) but
        /// not accessible (0). cameraAccessList must be at least as long as every CamSelectionList,
        /// or indexing throws. Clone pads those arrays to at least MAX_NUM_OF_CAM. An empty
        /// schedule list gives true.
        /// </summary>
        public bool GetIsUserHasAllExtractingCameraRight(bool[] cameraAccessList)
        {
            lock (this.m_lockFootageExtractionInfoList)
            {
                for (int i = 0; i < this.m_footageExtractionInfoList.Count; i++)
                {
                    for (int j = 0; j < this.m_footageExtractionInfoList[i].CamSelectionList.Length; j++)
                    {
                        if (Convert.ToInt32(this.m_footageExtractionInfoList[i].CamSelectionList[j]) > Convert.ToInt32(cameraAccessList[j]))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Unlike GetIsAnyIncompletedFootageExtractionSchedule, this also counts Waiting entries as
        /// incomplete. The result is 0 both when entry 0 is unfinished and when there is no
        /// unfinished entry or no entry at all, so callers cannot tell these apart from the value
        /// alone.
        /// </summary>
        public int GetIncompletedFootageExtractionScheduleIndex()
        {
            lock (this.m_lockFootageExtractionInfoList)
            {
                for (int i = 0; i < this.m_footageExtractionInfoList.Count; i++)
                {
                    if (this.m_footageExtractionInfoList[i].ExtractionLastState != FootageExtractionState.Finished)
                    {
                        return i;
                    }
                }
            }
            return 0;
        }

        public int GetNumberOfFootageExtractionInfo()
        {
            lock (this.m_lockFootageExtractionInfoList)
            {
                return this.m_footageExtractionInfoList.Count;
            }
        }

        /// <summary>
        /// Bounds are inclusive, and minValue is tested first. For 0..100, the value 100 stays 100
        /// and 101 becomes 100.
        /// </summary>
        public int GetValueInRange(int value, int minValue, int maxValue)
        {
            if (value < minValue)
            {
                return minValue;
            }
            if (value > maxValue)
            {
                return maxValue;
            }
            return value;
        }

        /// <summary>
        /// Clears memory and deletes the file under one lock, so the list cannot be saved between
        /// the two steps. An exception from File.Delete reaches the caller.
        /// </summary>
        public void RemoveAllSchedule()
        {
            lock (this.m_lockFootageExtractionInfoList)
            {
                this.m_footageExtractionInfoList.Clear();
                if (File.Exists(this.GetFullDataFilePath()))
                {
                    File.Delete(this.GetFullDataFilePath());
                }
            }
        }

        /// <summary>
        /// Out-of-range high indexes are ignored. A negative index passes the check and RemoveAt
        /// throws.
        /// </summary>
        public void RemoveFootageExtractionInfoAt(int index)
        {
            lock (this.m_lockFootageExtractionInfoList)
            {
                if (index < this.m_footageExtractionInfoList.Count)
                {
                    this.m_footageExtractionInfoList.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Writes the whole list, replacing any existing file. The site folder must already exist,
        /// which SetSiteSerialNo ensures, or the StreamWriter throws. Any exception, including one
        /// from the delete, gives false.
        /// </summary>
        public bool SerializeData()
        {
            try
            {
                if (File.Exists(this.GetFullDataFilePath()))
                {
                    File.Delete(this.GetFullDataFilePath());
                }
                lock (this.m_lockFootageExtractionInfoList)
                {
                    using (TextWriter writer = new StreamWriter(this.GetFullDataFilePath()))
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
        /// Creates only the shared FootageExtractionList folder. The per-site subfolder is created
        /// later by SetSiteSerialNo.
        /// </summary>
        public void SetDataRepositoryPath(string dataReposityPath, string dataFileName)
        {
            this.m_dataRepositoryPath = dataReposityPath;
            this.m_dataFileName = dataFileName;
            if (!Directory.Exists(this.m_dataRepositoryPath + Path.DirectorySeparatorChar + "FootageExtractionList"))
            {
                Directory.CreateDirectory(this.m_dataRepositoryPath + Path.DirectorySeparatorChar + "FootageExtractionList");
            }
        }

        /// <summary>
        /// The list is emptied before loading, so a missing or unreadable data file leaves the new
        /// site with no schedules. The load's error code is discarded.
        /// </summary>
        public void SetSiteSerialNo(string serialNo)
        {
            this.m_footageExtractionInfoList.Clear();
            this.m_currentSerialNo = serialNo;
            if (!Directory.Exists(this.m_dataRepositoryPath + Path.DirectorySeparatorChar + "FootageExtractionList" + Path.DirectorySeparatorChar + this.m_currentSerialNo))
            {
                Directory.CreateDirectory(this.m_dataRepositoryPath + Path.DirectorySeparatorChar + "FootageExtractionList" + Path.DirectorySeparatorChar + this.m_currentSerialNo);
            }
            Error error = Error.None;
            this.DeserialzeData(ref error);
        }

        /// <summary>
        /// Returns false for an index at or past Count. A negative index throws from the list
        /// indexer.
        /// </summary>
        public bool SetStateOfASchedule(int scheduleIndex, FootageExtractionState state)
        {
            lock (this.m_lockFootageExtractionInfoList)
            {
                if (scheduleIndex < this.m_footageExtractionInfoList.Count)
                {
                    FootageExtractionInfo info = this.m_footageExtractionInfoList[scheduleIndex];
                    info.ExtractionLastState = state;
                    this.m_footageExtractionInfoList[scheduleIndex] = info;
                    return true;
                }
                return false;
            }
        }

        public void SetStateOfAllSchedule(FootageExtractionState state)
        {
            lock (this.m_lockFootageExtractionInfoList)
            {
                for (int i = 0; i < this.m_footageExtractionInfoList.Count; i++)
                {
                    FootageExtractionInfo info = this.m_footageExtractionInfoList[i];
                    info.ExtractionLastState = state;
                    this.m_footageExtractionInfoList[i] = info;
                }
            }
        }

        /// <summary>
        /// Changes only entries that are currently in requiredState. For example, (InProgress,
        /// Waiting) moves every InProgress entry back to Waiting and leaves Finished entries alone.
        /// </summary>
        public void SetStateOfAllSchedule(FootageExtractionState requiredState, FootageExtractionState state)
        {
            lock (this.m_lockFootageExtractionInfoList)
            {
                for (int i = 0; i < this.m_footageExtractionInfoList.Count; i++)
                {
                    FootageExtractionInfo info = this.m_footageExtractionInfoList[i];
                    if (info.ExtractionLastState == requiredState)
                    {
                        info.ExtractionLastState = state;
                        this.m_footageExtractionInfoList[i] = info;
                    }
                }
            }
        }

        /// <summary>
        /// The clone is made before the index check, so an argument with a null CamSelectionList
        /// throws even when the index is out of range. A stored clone keeps later edits by the
        /// caller out of the list.
        /// </summary>
        public bool UpdateAFootageExtractionInfoAt(int index, FootageExtractionInfo info)
        {
            lock (this.m_lockFootageExtractionInfoList)
            {
                FootageExtractionInfo info2 = (FootageExtractionInfo) info.Clone();
                if (index < this.m_footageExtractionInfoList.Count)
                {
                    this.m_footageExtractionInfoList[index] = info2;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// XmlSerializer writes these public fields as the schedule file's contents, so renaming or
        /// removing a field changes which data an existing file loads into.
        /// </summary>
        [Serializable]
        public class FootageExtractionInfo : ICloneable
        {
            public string SiteID;
            public string SiteName;
            public string SerialNo;
            public bool SupportPasswordProtection;
            public string Password;
            public DateTime ExtractionStartDateTime;
            public DateTime ExtractionEndDateTime;
            public DateTime SearchStartDateTime;
            public DateTime SearchEndDateTime;
            public bool[] CamSelectionList;
            public FootageExtractionMode ExtractionMode;
            public uint ExtractionSizeInMB;
            public uint SearchSizeInMB;
            public string ExtractionTargetFullPath;
            public string BatchFileFullPath;
            public string ExtractionExtraInfoText;
            public string ExtractionExtraInfoAttachedFilePath;
            public FootageExtractionState ExtractionLastState;
            public bool IsBatchMode;
            public int DownloadingPercentageIndividualFile;
            public int DownloadingPercentageOverall;
            public string DownloadingFileName;
            public bool IsNeedToConvertToAviFormat;
            public int DiskIdx;
            public int FrameInSecond;

            public object Clone()
            {
                // MemberwiseClone copies every field. Strings and DateTime values need nothing
                // more, so only the array is rebuilt below.
                FootageExtractionInfo info = (FootageExtractionInfo) base.MemberwiseClone();
                // The new array has at least MAX_NUM_OF_CAM entries, and as many as the source
                // when that is longer (the control keeps one per check box). A null source array
                // throws.
                info.CamSelectionList = new bool[Math.Max(ProjectGlobal.MAX_NUM_OF_CAM, this.CamSelectionList.Length)];
                for (int i = 0; i < this.CamSelectionList.Length; i++)
                {
                    info.CamSelectionList[i] = this.CamSelectionList[i];
                }
                return info;
            }
        }

        /// <summary>
        /// Within this class, DeserialzeData sets only None, Unknown and FileNotFound.
        /// </summary>
        public enum Error
        {
            None,
            Unknown,
            FileNotFound,
            HDDNotFound,
            TimeOut,
            VideoNotFound,
            TxerBusy,
            ForceTerminate
        }

        public enum FootageExtractionMode
        {
            AllCam,
            SelectedCam,
            Quick
        }

        public enum FootageExtractionState
        {
            Waiting,
            /// <summary>
            /// Shares value 0 with Waiting, so both names pass the same state checks and
            /// WaitingWhenScheduleStarted is 1.
            /// </summary>
            WaitingForStart = Waiting,
            WaitingWhenScheduleStarted,
            GettingExtractionInfo,
            GotExtractionInfo,
            Preparing,
            InProgress,
            Finalizing,
            Finished,
            Converting
        }
    }
}
