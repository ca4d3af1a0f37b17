/*
 * Keeps a text file in memory as a list of "key=value" lines and gives typed access to them.
 * Subclasses call readFile to load a file or clear to start empty. They then read values by line
 * index, usually found first with findKeyIdx, and add lines with appendKeyValue. writeFile saves
 * the whole list back in order. Values are stored as text, so each getter parses the line again on
 * every call.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace com.garrarex.AnalyticMod.DataStore
{
    class BsonCtrl
    {
        /// <summary>
        /// One entry per file line, in file order. Indexes returned by findKeyIdx are positions in
        /// this list.
        /// </summary>
        protected List<string> mRawLines = new List<string>();

        /// <summary>
        /// Returns the first line that begins with key followed by "=", or -1. For example, key
        /// "cam" matches "cam=3" but not "camera=3" or " cam=3".
        /// </summary>
        public int findKeyIdx(string key) 
        {
            key += "=";
            for (int i = 0; i < mRawLines.Count; i ++) {
                if (mRawLines[i].IndexOf (key) == 0) {
                    return i;
                }
            }
            return -1;
        }

        protected void clear () {
            mRawLines.Clear ();
        }

        protected bool readFile (string path)
        {
            try {
                // Cleared before the existence check, so a missing or unreadable file leaves the
                // store empty rather than holding stale lines.
                mRawLines.Clear ();
                if (! File.Exists(path)) {
                    return false;
                }
                string[] rawLines = File.ReadAllLines (path);
                mRawLines.AddRange (rawLines);
            } catch (Exception) {
                return false;
            }
            return true;
        }

        protected bool writeFile (string path)
        {
            try {
                // The parent directory is created only when the file is new. GetDirectoryName is
                // empty for a bare file name, and nothing is created in that case.
                if (! File.Exists(path)) {
                    string fullPath = Path.GetDirectoryName (path);
                    if (! string.IsNullOrEmpty(fullPath) && ! Directory.Exists(fullPath)) {
                        Directory.CreateDirectory (fullPath); 
                    }
                }
                File.WriteAllLines (path, mRawLines.ToArray ());
            } catch (Exception) {
                return false;
            }
            return true;
        }

        // values
        public string getValueByIdx(int idx, string def)
        {
            // An out-of-range index, including the -1 from findKeyIdx, falls back to def. The
            // other overloads below follow the same pattern.
            if (idx < 0 || idx >= mRawLines.Count) {
                return def;
            }
            string key = "";
            string val = "";
            bool ret = parseLine(mRawLines[idx], ref key, ref val);
            if (! ret) {
                return def;
            }
            return val;
        }

        public int getValueByIdx(int idx, int def)
        {
            if (idx < 0 || idx >= mRawLines.Count) {
                return def;
            }
            string key = "";
            string val = "";
            bool ret = parseLine(mRawLines[idx], ref key, ref val);
            if (! ret) {
                return def;
            }
            // A non-numeric value makes Convert.ToInt32 throw a FormatException; only a missing
            // line or a line without "=" yields def.
            return Convert.ToInt32(val);
        }

        public float getValueByIdx(int idx, float def)
        {
            if (idx < 0 || idx >= mRawLines.Count) {
                return def;
            }
            string key = "";
            string val = "";
            bool ret = parseLine(mRawLines[idx], ref key, ref val);
            if (! ret) {
                return def;
            }
            return (float)Convert.ToDouble(val);
        }

        public bool getValueByIdx(int idx, bool def)
        {
            if (idx < 0 || idx >= mRawLines.Count) {
                return def;
            }
            string key = "";
            string val = "";
            bool ret = parseLine(mRawLines[idx], ref key, ref val);
            if (! ret) {
                return def;
            }
            // Only the exact text "0" reads as false. "1", "false" and an empty value all read as
            // true.
            return val != "0";
        }

        public int[] getValueByIdx(int idx, int[] def)
        {
            if (idx < 0 || idx >= mRawLines.Count) {
                return def;
            }
            string key = "";
            string val = "";
            bool ret = parseLine(mRawLines[idx], ref key, ref val);
            if (! ret) {
                return def;
            }

            // "1,2,3" becomes {1,2,3}. An empty value splits into one empty string, which
            // Convert.ToInt32 rejects with a FormatException.
            string[] arrStrs = val.Split(',');
            List<int> arrInts = new List<int> ();
            for (int i = 0; i < arrStrs.Length; i ++) {
                arrInts.Add (Convert.ToInt32 (arrStrs[i]));
            }
            return arrInts.ToArray ();
        }

        public void appendKeyValue (string key, object val)
        {
            string line = key + "=" + val.ToString ();
            mRawLines.Add (line);
        }

        /// <summary>
        /// A bool argument binds here rather than to the object overload, and it is written as
        /// "1"/"0" to match the bool getter.
        /// </summary>
        public void appendKeyValue (string key, bool val)
        {
            string line = key + "=" + (val ? "1" : "0");
            mRawLines.Add (line);
        }

        public int getTotalLineNumber ()
        {
            return mRawLines.Count;
        }

        /// <summary>
        /// Splits at the first "=", so "a=b=c" gives key "a" and value "b=c". A line starting with
        /// "=" gives an empty key.
        /// </summary>
        private bool parseLine (string line, ref string key, ref string val)
        {
            int splIdx = -1;
            splIdx = line.IndexOf ("=");
            if (splIdx < 0) {
                return false;
            }
            key = line.Substring (0, splIdx);
            val = line.Substring (splIdx + 1);
            return true;
        }
    }
}
