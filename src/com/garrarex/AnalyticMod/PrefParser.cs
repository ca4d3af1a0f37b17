/*
 * Keeps string key/value settings in memory and persists them as a text file with one "key:value"
 * per line. setFile makes sure the directory and file exist and remembers where they are.
 * loadFromFile and save then read and rewrite that whole file. loadFromString parses text the same
 * way without touching disk. Typed setValue/getValue overloads store everything as text and
 * convert on read, falling back to the caller's default when a key is missing or its text does not
 * parse.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace com.garrarex.AnalyticMod {
    class PrefParser {
        private string mFname;
        private string mPath;
        /// <summary>
        /// Only the first occurrence splits a line, so values may contain this character but keys
        /// may not.
        /// </summary>
        private const string kSeperator = ":";
        private Dictionary<string, string> mDictionary = new Dictionary<string, string>();

        /// <summary>
        /// Construction and settings
        /// </summary>
        public PrefParser() {
            // Every new instance starts with an entry under the empty key, and save writes it out
            // as a bare ":" line; parseLines skips that line again because its separator sits at
            // index 0.
            setValue("", "");
        }

        /// <summary>
        /// Clear the content
        /// </summary>
        public void clear() {
            mDictionary.Clear();
        }

        /// <summary>
        /// Read from file and save into dictionary
        /// </summary>
        public bool setFile(string path, string fname) {
            try {
                if(!Directory.Exists(path)) {
                    DirectoryInfo di = Directory.CreateDirectory(path);
                    if(di == null || di.Exists == false) {
                        return false;
                    }
                }
                // The path and name are joined directly, so path must already end with a directory
                // separator.
                string fullName = path + fname;
                if(!File.Exists(fullName)) {
                    // A missing file is created empty so a later loadFromFile reads zero lines
                    // instead of failing.
                    FileStream fs = File.Create(fullName);
                    if(fs == null) {
                        return false;
                    }
                    fs.Close();
                }
            }catch(Exception){
                return false;
            }
            // The location is stored only after both checks succeed; loadFromFile and save use
            // whatever setFile last stored.
            mFname = fname;
            mPath = path;
            return true;
        }
        public bool loadFromFile() {
            // The dictionary is emptied first, so the file fully replaces the current entries,
            // including the constructor's empty-key entry.
            mDictionary.Clear();
            try{
                string[] lines = File.ReadAllLines(mPath + mFname);
                return parseLines(lines);
            }catch(Exception){
                return false;
            }
        }
        public bool loadFromString(string input) {
            if(input == null) {
                return false;
            }
            // Unlike loadFromFile, the dictionary is not cleared here, so loaded keys join the
            // existing entries.
            string[] lines = input.Split(new char[]{'\n'});
            parseLines(lines);
            return true;
        }


        private bool parseLines(string[] lines) {
            try {
                for(int i=0; i < lines.Length; ++i) {
                    string line = lines[i];
                    int seperateIdx = line.IndexOf(kSeperator);
                    // Lines with no separator, or with the separator first (an empty key), are
                    // skipped.
                    if(seperateIdx <= 0)
                        continue;
                    string key = line.Substring(0, seperateIdx);
                    // For "name:a:b" the key is "name" and the value is "a:b".
                    string val = line.Substring(seperateIdx + 1);
                    // Add throws on a key that is already present; the catch then returns false
                    // and the remaining lines are not parsed.
                    mDictionary.Add(key, val);
                }
            }catch(Exception){
                return false;
            }
            return true;
        }

        /// <summary>
        /// Save the dictionary values into file
        /// </summary>
        public bool save() {
            try{
                string[] lines = new string[mDictionary.Count];
                int count = 0;
                foreach(KeyValuePair<string, string> pair in mDictionary) {
                    lines[count] = pair.Key + kSeperator + pair.Value;
                    ++count;
                }
                File.WriteAllLines(mPath + mFname, lines);
            }catch(Exception){
                return false;
            }
            return true;
        }

        /// <summary>
        /// Setting functions
        /// </summary>
        public void setValue(string type, string value) {
            try {
                // Indexer assignment inserts a new key or replaces the value of an existing one.
                mDictionary[type] = value;
            }catch(Exception){
                mDictionary.Add(type, value);
            }
        }
        public void setValue(string type, int value) {
            setValue(type, value.ToString());
        }
        public void setValue(string type, bool value) {
            setValue(type, value? "true" : "false");
        }
        public void setValue(string type, DateTime value) {
            setValue(type, value.ToString());
        }

        /// <summary>
        /// Getting functions
        /// </summary>
        public string getValue(string type, string def) {
            try {
                if(!mDictionary.ContainsKey(type))
                    return def;
                return mDictionary[type];
            }catch(Exception){
                return def;
            }
        }
        public int getValue(string type, int def) {
            try {
                if(!mDictionary.ContainsKey(type))
                    return def;
                // Text that is not a valid integer makes Parse throw, and the catch returns def.
                return Int32.Parse(mDictionary[type]);
            }catch(Exception){
                return def;
            }
        }
        public bool getValue(string type, bool def) {
            try {
                if(!mDictionary.ContainsKey(type))
                    return def;
                // Only the exact text "true" gives true; any other stored text gives false, not
                // def.
                return mDictionary[type] == "true";
            }catch(Exception){
                return def;
            }
        }
        public DateTime getValue(string type, DateTime def) {
            try {
                if(!mDictionary.ContainsKey(type))
                    return def;
                string val = mDictionary[type];
                // Both the write side and this parse use the current culture's date format, so a
                // round trip depends on that culture staying the same.
                return DateTime.Parse(val);
            }catch(Exception){
                return def;
            }
        }
    }
}
