using System.Collections.Generic;
using System.IO;

namespace IniFileNameSpace
{
    /// <summary>
    /// The forms in which VV, CommonClass and TalneRo call the INI file: by value, and the list of
    /// sections.
    /// </summary>
    partial class IniFile
    {
        public void IniWriteValue(string Section, string Key, string Value)
        {
            IniFileSetItem(Section, Key, Value);
        }

        public string IniReadValue(string Section, string Key)
        {
            int itemLength = 0;
            return IniFileGetItem(Section, Key, ref itemLength);
        }

        /// <summary>
        /// The names of the "[section]" lines of the file, in file order.
        /// </summary>
        public string[] IniReadSectionNames(string filePath)
        {
            List<string> sectionNames = new List<string>();
            foreach (string line in File.ReadAllLines(filePath))
            {
                string trimmed = line.Trim();
                if (trimmed.Length > 2 && trimmed[0] == '[' && trimmed[trimmed.Length - 1] == ']')
                {
                    sectionNames.Add(trimmed.Substring(1, trimmed.Length - 2));
                }
            }
            return sectionNames.ToArray();
        }
    }
}
