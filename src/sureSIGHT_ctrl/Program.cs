using System;
using System.Windows.Forms;

namespace sureSIGHT_ctrl
{
    static class Program
    {
        /// <summary>
        /// Takes "action=playback url=... start_time=... cam=... silent=true" and sends the request
        /// to the window titled sureSIGHT.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new sureSIGHT_ctrl(args));
        }
    }
}
