/*
 * Keeps a most-recent-first list of used comment texts and a fixed array of preset comments. Each
 * is stored with BinaryFormatter in its own file under the directory given to the constructor. The
 * constructor loads both files, and every save overwrites the whole file. One lock serialises all
 * file reads and writes. Read and write errors are logged and swallowed, so callers keep working
 * with whatever is in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using MelveTix;

namespace VV.VideoComment
{
    public class VideoCommentHistoryManager
    {
        public const int MAX_NUM_OF_HISTORY = 10;
        public const int MAX_NUM_OF_PRESET_COMMENT = 6;
        private const string HISTORY_FILE_NAME = "VideoCommentHistory.dat";
        private const string PRESET_COMMENT_FILE_NAME = "PresetCommentData.dat";
        private readonly object m_lockDataFileReadWrite = new object();
        private List<string> m_historyList = new List<string>();
        private string[] m_presetComment = new string[MAX_NUM_OF_PRESET_COMMENT];
        private string m_hisotryDataFileFullPath = "";
        private string m_presetVideoCommentDataFileFullPath = "";

        /// <summary>
        /// Limits deserialization to List&lt;string&gt;, string[] and string. Returning null lets
        /// the formatter resolve those types as usual, while any other type name throws, and the
        /// loaders catch and log that.
        /// </summary>
        private sealed class StringDataBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(List<string>).FullName || typeName == typeof(string[]).FullName || typeName == typeof(string).FullName)
                {
                    return null;
                }
                throw new SerializationException("Unexpected type in data file: " + typeName);
            }
        }

        public VideoCommentHistoryManager(string filePath)
        {
            m_hisotryDataFileFullPath = filePath + Path.DirectorySeparatorChar + HISTORY_FILE_NAME;
            m_presetVideoCommentDataFileFullPath = filePath + Path.DirectorySeparatorChar + PRESET_COMMENT_FILE_NAME;
            m_historyList = GetHistory();
            m_presetComment = GetPresetComment();
        }

        /// <summary>
        /// Returns the manager's own list, not a copy. If the file is missing or unreadable, the
        /// in-memory list is returned unchanged, which is empty on first load.
        /// </summary>
        public List<string> GetHistory()
        {
            try
            {
                lock (m_lockDataFileReadWrite)
                {
                    if (File.Exists(m_hisotryDataFileFullPath))
                    {
                        using (Stream stream = File.Open(m_hisotryDataFileFullPath, System.IO.FileMode.Open))
                        {
                            BinaryFormatter bin = new BinaryFormatter();
                            bin.Binder = new StringDataBinder();
                            m_historyList = (List<string>)bin.Deserialize(stream);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            return m_historyList;
        }

        public void AddHistory(string newHistory)
        {
            // Empty text and exact, case-sensitive duplicates are ignored, so using an old comment
            // again does not move it to the front.
            if (newHistory == "")
            {
                return;
            }

            for (int i = 0; i < m_historyList.Count; i++)
            {
                if (m_historyList[i] == newHistory)
                {
                    return;
                }
            }
            // The newest entry goes to index 0, and the last entry is dropped once the count
            // reaches MAX_NUM_OF_HISTORY, before the file is rewritten.
            m_historyList.Insert(0, newHistory);
            if (m_historyList.Count >= MAX_NUM_OF_HISTORY)
            {
                m_historyList.RemoveAt(m_historyList.Count - 1);
            }
            SaveHistory();
        }

        public void SaveHistory()
        {
            try
            {
                lock (m_lockDataFileReadWrite)
                {
                    // FileMode.Create replaces any existing file, so the file holds only the
                    // current list.
                    using (Stream stream = File.Open(m_hisotryDataFileFullPath, System.IO.FileMode.Create))
                    {
                        BinaryFormatter bin = new BinaryFormatter();
                        bin.Serialize(stream, m_historyList);
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void SavePresetComment(string[] comment)
        {
            try
            {
                lock (m_lockDataFileReadWrite)
                {
                    // The caller's array is stored by reference and kept even if the write below
                    // fails.
                    m_presetComment = comment;
                    using (Stream stream = File.Open(m_presetVideoCommentDataFileFullPath, System.IO.FileMode.Create))
                    {
                        BinaryFormatter bin = new BinaryFormatter();
                        bin.Serialize(stream, m_presetComment);
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Without a file this returns the initial array of MAX_NUM_OF_PRESET_COMMENT null entries;
        /// like GetHistory, it returns the stored array itself.
        /// </summary>
        public string[] GetPresetComment()
        {
            try
            {
                lock (m_lockDataFileReadWrite)
                {
                    if (File.Exists(m_presetVideoCommentDataFileFullPath))
                    {
                        using (Stream stream = File.Open(m_presetVideoCommentDataFileFullPath, System.IO.FileMode.Open))
                        {
                            BinaryFormatter bin = new BinaryFormatter();
                            bin.Binder = new StringDataBinder();
                            m_presetComment = (string[])bin.Deserialize(stream);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            return m_presetComment;
        }
    }
}
