using System;
using System.Windows.Forms;

namespace JavaRemoteSettingUtil
{
    static class Program
    {
        /// <summary>
        /// VV starts JavaRemoteSettingUtil.exe from its JavaRemoteSettingUtil folder and then sends
        /// its requests to the window titled "Java Remote Setting Ultilties".
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm(Application.StartupPath));
        }
    }
}
