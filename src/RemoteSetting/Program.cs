using System;
using System.Windows.Forms;

namespace RemoteSetting
{
    static class Program
    {
        /// <summary>
        /// VV starts RemoteSetting.exe with "&lt;pid&gt; &lt;x&gt; &lt;y&gt;" and then sends it BrowseAddress.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new BrowserForm(args));
        }
    }
}
