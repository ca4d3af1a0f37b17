/*
 * Shared context that creates the module's parts (log, user and system info, notification center,
 * worker thread, setting and report control) and hands each one this object so they can reach one
 * another. Its static helpers parse SDK date strings, test for demo licenses, copy raw 24-bit
 * pixels into a Bitmap, and add a directory to PATH.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;


namespace com.garrarex.AnalyticMod
{
    class Context
    {
        public const int kEngIdSystem = -1;
        public const int kMaxCam = 16;
        public const UInt16 kUShortUnAssigned = UInt16.MaxValue;

        public InfoSystem mInfoSystem;
        public InfoUser mInfoUser;

        public EngLog mEngLog;
        public NotificationCenter mNotificationCenter;
        public ThreadManager mThreadManager;

        public SettingControl mSettingControl;

        public ReportControl mReportControl;

        /// <summary>
        /// The kind of connection MainControl opens to a site for its frames (nxc_connect_type).
        /// </summary>
        public enum ConnectType
        {
            kAgent = 0
        }

        public Context()
        {
            mEngLog = new EngLog(this);
            mInfoUser = new InfoUser(this);
            mInfoSystem = new InfoSystem(this);
            mNotificationCenter = new NotificationCenter(this);
            // Must come after mInfoSystem, because the ThreadManager constructor subscribes to
            // mInfoSystem.mOnDestroyEvent.
            mThreadManager = new ThreadManager(this);
            mSettingControl = new SettingControl(this);
            mReportControl = new ReportControl(this);
        }

        /// <summary>
        /// Sets the parent control and its name before InfoUser.init, then initializes system info
        /// and setting control in that order.
        /// </summary>
        public void init(ContainerControl parent, string parentName)
        {
            mInfoUser.mParent = parent;
            mInfoUser.mParentName = parentName;
            mInfoUser.init();
            mInfoSystem.init();
            mSettingControl.init();
        }

        /// <summary>
        /// Splits on ':', ' ' and '/' and reads hh:mm:ss:fff followed by dd/MM/yyyy, so fields 0 to
        /// 3 are the time and 4 to 6 the date. Fewer than seven fields give DateTime.Now; a
        /// non-numeric field throws from Convert.ToInt32.
        /// </summary>
        public static DateTime parseSdkDateTime(string dateTimeStr)
        {
            string[] items = dateTimeStr.Split(':', ' ', '/');
            if (items.Length < 7)
            {
                return DateTime.Now;
            }
            DateTime dateTime = new DateTime(
                Convert.ToInt32(items[6]),      //year
                Convert.ToInt32(items[5]),      //month
                Convert.ToInt32(items[4]),      //day

                Convert.ToInt32(items[0]),      //hour
                Convert.ToInt32(items[1]),      //minute
                Convert.ToInt32(items[2]),      //second
                Convert.ToInt32(items[3]) );    //milisecond
            
            return dateTime;
        }

        /// <summary>
        /// A license counts as a demo when its description contains "(Exp:"; a null mDesc throws.
        /// </summary>
        public static bool isDemoLicense(AnalyticLicenseInfo licenseInfo)
        {
            if (licenseInfo.mDesc.Contains("(Exp:"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a w×h 24-bit bitmap from tightly packed pixel rows. UnlockBits runs in finally,
        /// so the bitmap is unlocked even when a copy fails.
        /// </summary>
        public static Image byteArrayToImage(byte[] byteArray, int bufSize, int w, int h)
        {
            Bitmap bmp = new Bitmap(w, h);
            BitmapData bmpData = bmp.LockBits(
                new Rectangle(0, 0, w, h),
                ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb); 

            try
            {
                // Copies w*3 bytes per row into the padded stride, so byteArray must hold at
                // least w*h*3 bytes.
                for (int row = 0; row < h; row++)
                {
                    Marshal.Copy(byteArray, row * w * 3,
                        new IntPtr(bmpData.Scan0.ToInt64() + (long)row * bmpData.Stride), w * 3);
                }

            }
            finally
            {
                bmp.UnlockBits(bmpData);
            }
            return bmp;
        }

        /// <summary>
        /// Appends the path to this process's PATH only, with a ';' separator; when PATH is unset,
        /// the result starts with ';'.
        /// </summary>
        public static void AddEnvironmentPath(string path)
        {
            // 首先取出现有的环境变量
            string pathVar = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
            // 添加新的路径
            pathVar = pathVar + ";" + path;
            // 利用API设置新的环境变量
            Environment.SetEnvironmentVariable("PATH", pathVar);
        } 
    }
}
