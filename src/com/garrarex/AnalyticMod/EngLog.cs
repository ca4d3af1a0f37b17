/*
 * Offers two logging routes. log formats a timestamped line and posts it to the debug-output
 * delegate registered through regOutput, on the parent control's UI thread; it does nothing until
 * a delegate is registered, and it needs mInfoUser.mParent to be set. debug appends to debug.log
 * in the data store's Log folder and rolls the file over once it passes 20 MB. Every exception
 * inside debug is swallowed, so it never throws to the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;


namespace com.garrarex.AnalyticMod
{
    class EngLog
    {
        Context mContext;
        ASCIIEncoding mEncoding = new ASCIIEncoding();
        private static OnDebugOutput mOnDebugOutput;

        public EngLog(Context context)
        {
            this.mContext = context;
        }

        public static void regOutput(OnDebugOutput output)
        {
            mOnDebugOutput = output;
        }

        public void log(string format, params object[] args)
        {
            if (mOnDebugOutput != null)
            {
                string message = DateTime.Now.ToString("HH:mm:ss") + "  " + string.Format(format, args) + Environment.NewLine;
                ContainerControl parent;
                parent = mContext.mInfoUser.mParent;
                // BeginInvoke queues the call on the parent control's UI thread without waiting,
                // so log can be called from worker threads.
                parent.BeginInvoke(mOnDebugOutput, message);
            }
        }

        /// <summary>
        /// Appends "Log" straight onto the base path without adding a separator.
        /// </summary>
        private string getDir()
        {
            string path;
            path = mContext.mInfoUser.mDataStoreManager.getBasePath();
            path += "Log";
            return path;
        }

        public void debug(string format, params object[] args)
        {
            try
            {

                string filedirStr;
                filedirStr = getDir();
                if (!Directory.Exists(filedirStr))
                {
                    Directory.CreateDirectory(filedirStr);
                }

                string filenameStr = filedirStr + "\\debug.log";
                string logStr = DateTime.Now.ToString() + "  " + string.Format(format, args) + Environment.NewLine;
                FileInfo fi;
                fi = new FileInfo(filenameStr);
                // Past 20 MB (20,971,520 bytes), the current log is renamed to debug1.log and
                // replaces any older backup, so at most two log files exist.
                if (fi.Exists && fi.Length > 1024 * 1024 * 20)
                {
                    string bakupFileStr = filedirStr + "\\debug1.log";
                    if (File.Exists(bakupFileStr))
                    {
                        File.Delete(bakupFileStr);
                    }
                    File.Move(filenameStr, bakupFileStr);
                }

                File.AppendAllText(filenameStr, logStr);

            }
            catch (Exception)
            {

            }
        }
    }
}
