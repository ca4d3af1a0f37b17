/*
 * Stores per-second in and out counts for one key, line id and day in a file named
 * yyyyMMdd_key_lineId.dat under Counting\yyyyMM\, on top of the SerialCtrl base's header and
 * fixed-size item layout. Each second of the day has one 11-byte item holding a state word, the
 * two counts and a checksum byte, so an item's index is its number of seconds since midnight. The
 * header body adds the day as a FILETIME plus the last saved in and out totals, which
 * saveSecCountStat uses to refuse counts that go backwards. Static helpers build the names, list a
 * day's recorded line ids and find a key's latest recorded time.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace com.garrarex.AnalyticMod
{
    class SerialCtrlCountStat : SerialCtrl
    {
        /// <summary>
        /// The file's day as yyyyMMdd. When it is empty, item times count from DateTime.MinValue.
        /// </summary>
        public string mDayStr = "";

        uint mLastIn;
        uint mLastOut;
        /// <summary>
        /// Start and end item indices of runs of existing items, filled lazily by
        /// scanThroughItemExistance: even positions start a run and odd positions end it.
        /// </summary>
        List<int> mItemExistancePos;

        #region init
        /// <summary>
        /// The key, day and line id alone determine the subdirectory and file name, so equal values
        /// always open the same file.
        /// </summary>
        public bool init(Context context, string key, DateTime dateTime, int lineId,
            bool isReadOnly, bool isRemoveIfExist)
        {
            mDayStr = dateTime2DayStr(dateTime);
            string subDir = buildSubDir(dateTime);
            string fileName = buildFileName(key, dateTime, lineId);
            return init(context, subDir, true, fileName, isReadOnly, isRemoveIfExist);
        }

        /// <summary>
        /// Opens a file named directly by subdirectory and file name, passing a null context to the
        /// base init.
        /// </summary>
        public bool init(string subDir, string fileName,
            bool isReadOnly, bool isRemoveIfExist)
        {
            return init(null, subDir, false, fileName, isReadOnly, isRemoveIfExist);
        }

        /// <summary>
        /// True when these values would build the name of the file that is open now.
        /// </summary>
        public bool isEqualProperty(string key, DateTime dateTime, int lineId)
        {
            return mFileName == buildFileName(key, dateTime, lineId);
        }

        #endregion

        #region Static Function
        public static string dateTime2DayStr(DateTime dateTime)
        {
            return dateTime.ToString("yyyyMMdd");
        }

        /// <summary>
        /// Parses yyyyMMdd. A string that is too short, non-numeric or not a valid date gives
        /// DateTime.MinValue instead of throwing.
        /// </summary>
        public static DateTime dayStr2DateTime(string dayStr)
        {
            try
            {
                return new DateTime(int.Parse(dayStr.Substring(0, 4)),
                    int.Parse(dayStr.Substring(4, 2)),
                    int.Parse(dayStr.Substring(6, 2)));
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Adds the line id of each of that day's files for the key, taken after the last '_'
        /// (yyyyMMdd_key_7.dat adds 7). Unparsable suffixes are skipped, ids already in the list
        /// are not added again, and a missing month folder leaves the list unchanged.
        /// </summary>
        public static void searchLineIds(Context context, string key, DateTime dateTime,
            ref List<int> outLineIdList)
        {
            string subDir = buildSubDir(dateTime);
            string dirStr = getFullDir(context, subDir);

            if (!Directory.Exists(dirStr))
            {
                return;
            }

            string searchPattern = dateTime2DayStr(dateTime) + "_" + key + "_*.dat";
            string[] fileNames = Directory.GetFiles(dirStr, searchPattern);
            foreach (string fullFileName in fileNames)
            {
                string fileName = Path.GetFileNameWithoutExtension(fullFileName);
                int idx = fileName.LastIndexOf('_');
                if (idx >= 0)
                {
                    try
                    {
                        int lineId = int.Parse(fileName.Substring(idx + 1));

                        if (!outLineIdList.Contains(lineId))
                        {
                            outLineIdList.Add(lineId);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Picks the latest day by comparing full paths as strings across all month folders. It
        /// then opens each of that day's files for the key and takes the time of its last item
        /// slot, and the greatest of these wins. For example, a file with 3600 items ends at item
        /// 3599, which is 00:59:59. The result is DateTime.MinValue when nothing is found.
        /// </summary>
        public static DateTime findEndTime(Context context, string key)
        {
            DateTime dateTime = DateTime.MinValue;
            string subDir = buildSubDir(DateTime.MinValue);
            string dirStr = getFullDir(context, subDir);

            if (!Directory.Exists(dirStr))
            {
                return dateTime;
            }

            string searchPattern = "*_" + key + "_*.dat";
            DirectoryInfo dirInfo = new DirectoryInfo(dirStr);

            string[] fileNames = Directory.GetFiles(dirStr, searchPattern, SearchOption.AllDirectories);
            if (fileNames == null || fileNames.Length <= 0)
            {
                return DateTime.MinValue;
            }

            string latestFileName = fileNames[0];
            for (int i = 1; i < fileNames.Length; i++)
            {
                if (string.Compare(fileNames[i], latestFileName) > 0)
                {
                    latestFileName = fileNames[i];
                }
            }

            string latestDayStr;
            // The first eight characters of a file name are its yyyyMMdd day.
            latestDayStr = Path.GetFileNameWithoutExtension(latestFileName).Substring(0, 8);
            string[] securedFileNames = Directory.GetFiles(dirStr, latestDayStr + "_" + key + "*.dat", SearchOption.AllDirectories);
            for (int i = 0; i < securedFileNames.Length; i++)
            {
                SerialCtrlCountStat serial = null;
                try
                {
                    string fileName = Path.GetFileNameWithoutExtension(securedFileNames[i]);
                    int idx = fileName.LastIndexOf('_');
                    if (idx < 0)
                    {
                        continue;
                    }

                    int lineId = int.Parse(fileName.Substring(idx + 1));
                    serial = new SerialCtrlCountStat();
                    serial.init(context, key, dayStr2DateTime(latestDayStr), lineId, true, false);
                    int itemIdx = serial.getItemCount() - 1;
                    DateTime tmpDateTime = itemIdx2DateTime(serial.mDayStr, itemIdx);
                    if (tmpDateTime > dateTime)
                    {
                        dateTime = tmpDateTime;
                    }
                }
                catch
                {
                }
                finally
                {
                    // Each file opened here is closed even when reading it fails.
                    if (serial != null && serial.mFileStream != null)
                    {
                        serial.mFileStream.Close();
                    }
                }
            }
            return dateTime;
        }

        /// <summary>
        /// DateTime.MinValue selects the Counting root itself, which lets findEndTime search every
        /// month folder at once.
        /// </summary>
        private static string buildSubDir(DateTime dateTime)
        {
            if (dateTime != DateTime.MinValue)
            {
                string dateDirStr = dateTime.ToString("yyyyMM");
                return "Counting\\" + dateDirStr + "\\";
            }
            else
            {
                return "Counting\\";
            }
        }

        private static string buildFileName(string key, DateTime dateTime, int lineId)
        {
            string dayStr = dateTime2DayStr(dateTime);
            return dayStr + "_" + key + "_" + lineId + ".dat";
        }
        #endregion

        protected override UInt16 getVersion()
        {
            return 100;
        }

        /// <summary>
        /// The three fields take 10 bytes; the 11th is the checksum byte that insertChecksum writes
        /// at item offset + 10.
        /// </summary>
        protected override UInt32 getItemSize()
        {
            // uint for In
            // uint for Out
            // ushort for State
            return 11;
        }

        /// <summary>
        /// 16 extra bytes: an 8-byte FILETIME for the day followed by the two 4-byte last counts.
        /// </summary>
        protected override int getHeaderSize()
        {
            return base.getHeaderSize() + 16;
        }

        /// <summary>
        /// A file shorter than the full header leaves both last counts at zero and keeps mDayStr as
        /// it was. A positive stored FILETIME replaces mDayStr with the day kept in the file.
        /// </summary>
        protected override void loadHeaderBody()
        {
            base.loadHeaderBody();
            int headerSize = getHeaderSize();
            if (this.mFileStream.Length < headerSize)
            {
                mLastIn = 0;
                mLastOut = 0;
                return;
            }

            int offset = base.getHeaderSize() - 1;
            this.mFileStream.Seek(offset, SeekOrigin.Begin);
            long fileTime = read((long)0);
            if (fileTime > 0)
            {
                mDayStr = dateTime2DayStr(DateTime.FromFileTime(fileTime));
            }
            mLastIn = read((uint)0);
            mLastOut = read((uint)0);
        }

        /// <summary>
        /// Writes the FILETIME of midnight on mDayStr (0 when mDayStr is empty) and then the last
        /// counts, in the order loadHeaderBody reads them.
        /// </summary>
        protected override void updateHeaderBody()
        {
            base.updateHeaderBody();
            long fileTime = 0;
            if (mDayStr != "")
            {
                int year = int.Parse(mDayStr.Substring(0, 4));
                int month = int.Parse(mDayStr.Substring(4, 2));
                int day = int.Parse(mDayStr.Substring(6, 2));

                DateTime dateTime = new DateTime(year, month, day);
                fileTime = dateTime.ToFileTime();
            }
            write(fileTime);
            write(mLastIn);
            write(mLastOut);
        }

        /// <summary>
        /// Counts are cumulative, so a value below the last saved in or out count is logged and
        /// refused. Otherwise the item for the time's second of day is written, the last counts are
        /// updated and the header is rewritten; for example, 01:00:05 goes to item 3605.
        /// </summary>
        public bool saveSecCountStat(DateTime dateTime, CountStatItem stat)
        {
            if (stat.mCountIn < mLastIn || stat.mCountOut < mLastOut)
            {
                mContext.mEngLog.log("Error detected during count stat save. Count is smaller than before.");
                return false;
            }

            int itemIdx = dateTime2ItemIdx(dateTime);
            saveCountStat(itemIdx, stat);
            updateLatestCount(stat);
            updateHeader();
            return true;
        }

        public UInt32 getLastInId()
        {
            return mLastIn;
        }

        public UInt32 getLastOutId()
        {
            return mLastOut;
        }

        /// <summary>
        /// Seconds since midnight, from 0 to 86399, ignoring the date: 13:05:07 gives 46800 + 300 +
        /// 7 = 47107.
        /// </summary>
        public static int dateTime2ItemIdx(DateTime dateTime)
        {
            int itemIdx = 0;
            itemIdx += dateTime.Hour * 60 * 60;
            itemIdx += dateTime.Minute * 60;
            itemIdx += dateTime.Second;
            return itemIdx;
        }

        /// <summary>
        /// The inverse of dateTime2ItemIdx: item 47107 gives 13:05:07 on the given day.
        /// </summary>
        public static DateTime itemIdx2DateTime(string dayStr, int itemIdx)
        {
            DateTime dateTime;
            if (dayStr != "")
            {
                dateTime = dayStr2DateTime(dayStr);
            }
            else
            {
                dateTime = DateTime.MinValue;
            }
            dateTime = dateTime.AddSeconds(itemIdx);
            return dateTime;
        }

        /// <summary>
        /// Returns itemIdx itself when it lies inside a run of existing items, otherwise the end of
        /// the last run before it, or -1 when no run starts at or before it. With runs [10,20] and
        /// [30,40], 15 gives 15, 25 gives 20 and 5 gives -1. The run list is built on first use and
        /// is not rebuilt later.
        /// </summary>
        public int findNearestExistItemIdx(int itemIdx)
        {
            if (mItemExistancePos == null)
            {
                scanThroughItemExistance();
            }

            int size;
            size = mItemExistancePos.Count;
            bool isFind;
            isFind = false;
            int i;
            for (i = size - 1; i >= 0; i--)
            {
                if (mItemExistancePos[i] <= itemIdx)
                {
                    isFind = true;
                    break;
                }
            }
            if (!isFind)
            {
                return -1;
            }
            if (i % 2 == 0)
            {
                return itemIdx;
            }
            else
            {
                return mItemExistancePos[i];
            }
        }

        /// <summary>
        /// Reads only each item's 2-byte state and records the first and last index of every run of
        /// initialized items. For items 0 to 5 with states [none, set, set, none, set, set], the
        /// list becomes [1,2,4,5]; a run still open at the end is closed at the last item.
        /// </summary>
        public void scanThroughItemExistance()
        {
            if (this.mFileStream == null)
            {
                this.mContext.mEngLog.log("Error: Cannot scan through file as file stream not inited!");
                return;
            }
            this.mItemExistancePos = new List<int>();

            int itemCount;
            int itemIdx;
            itemCount = getItemCount();

            bool isWorking;
            isWorking = false;

            int headerSize;
            headerSize = getHeaderSize();

            int dataSize;
            // The item size minus the 2-byte state, so each seek lands on the next item's state.
            dataSize = (int)getItemSize() - 2;
            this.mFileStream.Seek(headerSize, SeekOrigin.Begin);
            for (itemIdx = 0; itemIdx < itemCount; itemIdx++)
            {
                // read state only
                CountState state;
                state = (CountState)read((UInt16)0);

                if (!isWorking)
                {
                    if (state != CountState.kNotInited)
                    {
                        this.mItemExistancePos.Add(itemIdx);
                        isWorking = true;
                    }
                }
                else
                {
                    if (state == CountState.kNotInited)
                    {
                        this.mItemExistancePos.Add(itemIdx - 1);
                        isWorking = false;
                    }
                }
                this.mFileStream.Seek(dataSize, SeekOrigin.Current);
            }

            if (isWorking)
            {
                this.mItemExistancePos.Add(itemIdx - 1);
            }
        }

        /// <summary>
        /// A negative index or an uninitialized item gives zero counts and false. An initialized
        /// item is also rejected, with its counts zeroed, when its checksum byte does not match.
        /// </summary>
        public bool readCountStat(int itemIdx, ref CountStatItem stat)
        {
            if (itemIdx < 0)
            {
                stat.mState = CountState.kNotInited;
                stat.mCountIn = stat.mCountOut = 0;
                return false;
            }
            int itemSize = (int)getItemSize();
            // For example, item 3605 starts at header size + 3605 × 11 = header + 39655 bytes.
            int offset = getHeaderSize() + itemIdx * itemSize;
            this.mFileStream.Seek(offset, SeekOrigin.Begin);
            stat.mState = (CountState)read((UInt16)0);
            bool result = (stat.mState != CountState.kNotInited);
            if (result)
            {
                stat.mCountIn = read((UInt32)0);
                stat.mCountOut = read((UInt32)0);
                int dataSize;
                dataSize = itemSize - 1;
                result = verifyChecksum(offset, dataSize, offset + dataSize);
            }
            if (!result)
            {
                stat.mState = CountState.kNotInited;
                stat.mCountIn = 0;
                stat.mCountOut = 0;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the state and both counts, stores a checksum over those 10 bytes in the item's
        /// last byte, and lets the base raise the item count when this index lies past it.
        /// </summary>
        bool saveCountStat(int itemIdx, CountStatItem stat)
        {
            int itemSize = (int)getItemSize();
            int offset = getHeaderSize() + itemIdx * itemSize;
            this.mFileStream.Seek(offset, SeekOrigin.Begin);
            write((UInt16)stat.mState);
            write(stat.mCountIn);
            write(stat.mCountOut);
            int dataSize = itemSize - 1;
            insertChecksum(offset, dataSize, offset + dataSize);
            updateItemCountIfNeeded(itemIdx);
            return true;
        }

        /// <summary>
        /// Adds the stat's counts to those already in the slot and turns an uninitialized slot into
        /// kNormal. Unlike saveCountStat, it leaves the item count untouched.
        /// </summary>
        bool saveAddCountStat(int itemIdx, CountStatItem stat)
        {
            int itemSize = (int)getItemSize();
            int offset = getHeaderSize() + itemIdx * itemSize;
            this.mFileStream.Seek(offset, SeekOrigin.Begin);
            CountState state = (CountState)read((UInt16)0);
            UInt32 curIn = read((UInt32)0);
            UInt32 curOut = read((UInt32)0);
            if (state == CountState.kNotInited)
            {
                state = CountState.kNormal;
            }
            curIn += stat.mCountIn;
            curOut += stat.mCountOut;

            this.mFileStream.Seek(offset, SeekOrigin.Begin);
            write((UInt16)state);
            write(curIn);
            write(curOut);
            int dataSize = itemSize - 1;
            insertChecksum(offset, dataSize, offset + dataSize);

            return true;
        }

        /// <summary>
        /// Keeps the latest cumulative counts, which saveSecCountStat checks the next save against.
        /// </summary>
        private void updateLatestCount(CountStatItem stat)
        {
            if (mLastIn != stat.mCountIn || mLastOut != stat.mCountOut)
            {
                mLastIn = stat.mCountIn;
                mLastOut = stat.mCountOut;
            }
        }
    }
}
