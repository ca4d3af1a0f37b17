/*
 * Wraps the Windows profile API to read and write one INI file whose path is fixed at
 * construction.
 */
using System.Runtime.InteropServices;
using System.Text;
namespace IniFileNameSpace
{
    partial class IniFile
    {
        public string m_path;

        // 引入用来读写INI的两个API函数
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        //类的构造函数，传递INI文件名

        public IniFile(string INIFilePath)
        {
            this.m_path = INIFilePath;
        }

        // 写INI文件
        public void IniFileSetItem(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.m_path);
        }

        // 读INI文件
        public string IniFileGetItem(string Section, string Key,ref int ItemLength)
        {
                // Reads at most 254 characters plus the terminator, returns "" when the section or
                // key is missing, and never sets ItemLength.
                StringBuilder temp = new StringBuilder(255);
                GetPrivateProfileString(Section, Key, "", temp, 255, this.m_path);
                return temp.ToString();
        }
    }
}
