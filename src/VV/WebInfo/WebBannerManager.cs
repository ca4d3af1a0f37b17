/*
 * Downloads banner images and their info file into a local advertisement folder, then shows them
 * in turn through an event. GetInfo starts a chain: it fetches the info file from the first
 * server, falls back to the second on error, and parses the file into BannerInfo entries. When the
 * version is new, the completion handler downloads each image one after another on the single
 * WebClient. When the chain ends, HandleAdvertisement raises OnDisplayAdvertisementEvent, and a
 * Windows Forms timer calls it again after each banner's period. These steps share the banner
 * list, the display index, the download counter and the state.
 */
using System;
using System.ComponentModel;
using System.Timers;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Threading;
using MelveTix;


namespace VV.WebInfo
{
    class WebBannerManager
    {
        /// <summary>
        /// The info file has this name both on the server and in the temp folder, so a fresh
        /// download overwrites the cached copy at the same path.
        /// </summary>
        const string InfoFileName = "AppAds.link";
        const string SERVER_1 = @"http://www.adserver1.example";
        const string SERVER_2 = @"http://www.adserver2.example";
        const string ADV_FOLDER = "advertisement";

        #region Event Delegates
        /// <summary>
        /// Subscribers get the full local image path and its link; two empty strings mean there is
        /// no banner to show.
        /// </summary>
        public delegate void DisplayAdvertisementEvent(string imagePath, string imageLink);
        public event DisplayAdvertisementEvent OnDisplayAdvertisementEvent;
        #endregion Event Delegates

        #region Public

        /// <summary>
        /// One banner entry parsed from a line of the info file; Version and Type are copied into
        /// every entry from the file's first two lines.
        /// </summary>
        public class BannerInfo
        {
            public string Version = "";
            public string Type = "";
            public string FileName = "";
            /// <summary>
            /// Display period in seconds, used when the line has no period key; it becomes the
            /// timer interval in milliseconds, so 300 gives 300000.
            /// </summary>
            public int DisplayInSecond = 300;
            /// <summary>
            /// MaxValue means the banner never expires when no expire key is given.
            /// </summary>
            public DateTime ExpireDateTime = DateTime.MaxValue;
            public string Link = "";
        }

        #endregion Public


        #region Private

        #region Variables
        private WebClient m_wb = new WebClient();
        private string m_tempPath = "";
        /// <summary>
        /// Base URL used by GetData; GetInfo switches it between the two servers.
        /// </summary>
        private string m_serverPath = SERVER_1;
        /// <summary>
        /// Current banners, loaded from the cached info file or from a newer download; an empty
        /// list makes HandleAdvertisement raise the empty event.
        /// </summary>
        private List<BannerInfo>  m_lastBannerInfoList = new List<BannerInfo>();
        /// <summary>
        /// Tells the completion handler whether the finished download was an info file from server
        /// 1, an info file from server 2, or an image.
        /// </summary>
        private enum States { None, GettingInfoServer1, GettingInfoServer2, GetFiles};
        private States m_state = States.None;
        private System.Windows.Forms.Timer m_updateAdvTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Index of the next image to download while in GetFiles; GetInfo resets it to zero.
        /// </summary>
        private int m_numberOfDataGot = 0;
        /// <summary>
        /// Index of the banner HandleAdvertisement shows next; it wraps to zero after the last
        /// entry.
        /// </summary>
        private int m_currentDisplayImageIndex = 0;

        #endregion Variables


        #endregion Private



        public WebBannerManager(string tempPath)
        {
            // Everything is stored in an advertisement subfolder of the given path.
            m_tempPath = tempPath + System.IO.Path.DirectorySeparatorChar + ADV_FOLDER;

            m_wb.DownloadFileCompleted += new AsyncCompletedEventHandler(m_wb_DownloadFileCompleted);
            m_updateAdvTimer.Tick += new EventHandler(m_updateAdvTimer_Tick);
            // HandleAdvertisement replaces this interval with a banner period before the timer is
            // ever started.
            m_updateAdvTimer.Interval = 300;
            m_updateAdvTimer.Stop();
        }

        private void m_updateAdvTimer_Tick(object sender, EventArgs e)
        {
            HandleAdvertisement();
        }
        
        /// <summary>
        /// Moves the download chain forward after each WebClient completion; most branches end in
        /// another download or in HandleAdvertisement.
        /// </summary>
        private void m_wb_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (m_state ==  States.GettingInfoServer1 || m_state ==  States.GettingInfoServer2)
                {
                    if (!e.Cancelled && e.Error == null)
                    {
                        if (File.Exists(m_tempPath + System.IO.Path.DirectorySeparatorChar  + InfoFileName ))
                        {
                            List<BannerInfo> bannerInfoList = ConvertFileToBannerInfoList(m_tempPath + System.IO.Path.DirectorySeparatorChar + InfoFileName);
                            if (bannerInfoList.Count > 0)
                            {
                                // The new file has replaced the cached one on disk, so its version
                                // is compared with the list GetInfo loaded beforehand. An empty
                                // cache, including one cleared because an image was missing,
                                // counts as new.
                                if (m_lastBannerInfoList.Count == 0
                                    || (m_lastBannerInfoList.Count > 0 && bannerInfoList[0].Version != m_lastBannerInfoList[0].Version))
                                {
                                    m_lastBannerInfoList = bannerInfoList;
                                    m_currentDisplayImageIndex = 0;
                                    
                                    //get files
                                    if (m_lastBannerInfoList.Count > 0)
                                    {
                                        m_state = States.GetFiles;
                                        // m_numberOfDataGot was reset to zero by GetInfo, so the
                                        // first listed image is fetched first.
                                        GetData(m_serverPath, m_lastBannerInfoList[m_numberOfDataGot].FileName);
                                    }
                                    else
                                    {
                                        HandleAdvertisement();
                                    }
                                }
                                else
                                {
                                    // Same version: the images already on disk are shown without
                                    // downloading them again.
                                    HandleAdvertisement();
                                }
                            }
                            else
                            {
                                HandleAdvertisement();
                            }
                        }


                    }
                    else
                    {
                        //error
                        if (m_state == States.GettingInfoServer1)
                        {
                            // Server 1 failed, so the same request is repeated against server 2.
                            GetInfo(false);
                        }
                        else if (m_state == States.GettingInfoServer2)
                        {
                            // Both servers failed, so whatever list is cached is shown.
                            HandleAdvertisement();
                        }
                    }
                }
                else if (m_state == States.GetFiles && !e.Cancelled)
                {
                    // Failed image downloads are counted too, so one bad file does not stop the
                    // chain; HandleAdvertisement later skips images that are missing on disk.
                    m_numberOfDataGot++;    
                    if (m_numberOfDataGot >=m_lastBannerInfoList.Count )
                    {
                        HandleAdvertisement();
                    }
                    else
                    {
                        //get next file
                        GetData(m_serverPath, m_lastBannerInfoList[m_numberOfDataGot].FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception still ends in a display call, so the banner area is updated.
                AsyncLogWriter.logCatch(this, ex);
                HandleAdvertisement();
            }
        }

        private void GetData(string path, string fileName)
        {
            // The folder is created on demand before the WebClient writes into it.
            if (!Directory.Exists(m_tempPath + System.IO.Path.DirectorySeparatorChar ))
            {
                Directory.CreateDirectory(m_tempPath + System.IO.Path.DirectorySeparatorChar);
            }
            // The file is saved under the temp folder with the same name it has on the server.
            m_wb.DownloadFileAsync(new Uri(m_serverPath + "//advertisement//" + fileName), m_tempPath + System.IO.Path.DirectorySeparatorChar + fileName);
        }
         
        /// <summary>
        /// use GetData
        /// </summary>
        /// <param name="isFirstServer"></param>
        public void GetInfo(bool isFirstServer)
        {
            // Each run restarts the image counter for a possible new download chain.
            m_numberOfDataGot = 0;
            if (isFirstServer)
            {
                // Rebuilt from the cached info file so the downloaded version can be compared with
                // it later.
                m_lastBannerInfoList.Clear();
                try
                {
                    if (File.Exists(m_tempPath + System.IO.Path.DirectorySeparatorChar + InfoFileName))
                    {
                        m_lastBannerInfoList = ConvertFileToBannerInfoList(m_tempPath + System.IO.Path.DirectorySeparatorChar + InfoFileName);

                        // If any listed image is missing on disk, the cached info file and the
                        // list are dropped; the next download then looks new and every image is
                        // fetched again.
                        bool deleteInfoFile = false;
                        for (int i = 0; i < m_lastBannerInfoList.Count; i++)
                        {
                            if (! File.Exists(m_tempPath + System.IO.Path.DirectorySeparatorChar + m_lastBannerInfoList[i].FileName))
                            {
                                deleteInfoFile = true;
                                break;
                            }
                        }
                        
                        if (deleteInfoFile)
                        {
                            File.Delete(m_tempPath + System.IO.Path.DirectorySeparatorChar + InfoFileName);
                            m_lastBannerInfoList.Clear();
                        }
                        
                    }
                }
                catch (Exception ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                    m_lastBannerInfoList.Clear();
                }
                m_state = States.GettingInfoServer1;
                m_serverPath = SERVER_1;
            }
            else
            {
                // The fallback keeps the list loaded by the earlier first-server call.
                m_state = States.GettingInfoServer2;
                m_serverPath = SERVER_2;
            }
           

            GetData(m_serverPath, InfoFileName);

        }

        /// <summary>
        /// Parses the info file in the temp folder. The first line holds a 7-character prefix and
        /// then an integer version, the second holds a 5-character prefix and then the type, and
        /// each later line holds one banner. Any failure returns an empty list rather than a
        /// partial one.
        /// </summary>
        private List<BannerInfo> ConvertFileToBannerInfoList(string path)
        {
            List<BannerInfo> bannerInfoList = new List<BannerInfo>();
            try
            {
                string[] lines = File.ReadAllLines(m_tempPath + System.IO.Path.DirectorySeparatorChar + InfoFileName);

                string version = "";
                string type = "";
                if (lines.Length >= 3)
                {
                    version = lines[0].Substring(7, lines[0].Length - 7);
                    int tempVersion = 0;
                    // A version that is not an integer rejects the whole file.
                    if (!Int32.TryParse(version, out tempVersion))
                    {
                        bannerInfoList.Clear();
                        return bannerInfoList;
                    }
                    
                    type = lines[1].Substring(5, lines[1].Length - 5);
                                     
                    for (int i = 2; i < lines.Length; i++)
                    {
                        BannerInfo bannerInfo = new BannerInfo();
                        bannerInfo.Version = version;
                        bannerInfo.Type = type;

                        string[] args = lines[i].Split(',');
                        foreach (string str in args)
                        {
                            // Only the text between the first and second '=' is used as the value.
                            string[] keyValuePair = str.Split('=');
                            if (keyValuePair.Length >= 2)
                            {
                                string key = keyValuePair[0].Trim(' ');
                                if (key == "ad" + (i - 1) + ":url")
                                {
                                    bannerInfo.FileName = keyValuePair[1].Trim(' ');
                                }
                                else if (key == "period")
                                {
                                    // A non-numeric period throws, and the catch below returns an
                                    // empty list.
                                    bannerInfo.DisplayInSecond = Convert.ToInt32( keyValuePair[1].Trim(' '));
                                }
                                else if (key == "expire")
                                {
                                    // The date is read by position: characters 0-3 give the year,
                                    // 5-6 the month and 8-9 the day, with the time at midnight;
                                    // malformed text throws and empties the list.
                                    bannerInfo.ExpireDateTime = new DateTime( Convert.ToInt32(keyValuePair[1].Trim(' ').Substring(0,4)),
                                        Convert.ToInt32(keyValuePair[1].Trim(' ').Substring(5, 2)),
                                        Convert.ToInt32(keyValuePair[1].Trim(' ').Substring(8, 2)) , 0, 0, 0); // Time not included
                                }
                                else if (key == "link")
                                {
                                    bannerInfo.Link = keyValuePair[1].Trim(' ');
                                }
                            }
                        }

                        // A file name that resolves outside the temp folder rejects the whole
                        // file, so no download or display can use such a path; an entry with no
                        // name is still added.
                        if (bannerInfo.FileName.Length > 0 && !IsInsideTempFolder(bannerInfo.FileName))
                        {
                            bannerInfoList.Clear();
                            return bannerInfoList;
                        }

                        bannerInfoList.Add(bannerInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                bannerInfoList.Clear();
            }

            return bannerInfoList;
        }

        /// <summary>
        /// Resolves both paths and accepts the name only if its full path starts with the folder
        /// path and is longer. A name like ../x.png resolves into the parent folder and returns
        /// false, and a name that resolves to the folder itself fails the length test.
        /// </summary>
        private bool IsInsideTempFolder(string fileName)
        {
            string basePath = Path.GetFullPath(m_tempPath + Path.DirectorySeparatorChar);
            string fullPath = Path.GetFullPath(m_tempPath + Path.DirectorySeparatorChar + fileName);
            return fullPath.Length > basePath.Length
                && fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Shows the banner at m_currentDisplayImageIndex and schedules the next call through the
        /// timer. Expired or missing banners are skipped and the picture stays as it is, except
        /// that an expired first banner clears it.
        /// </summary>
        private void HandleAdvertisement()
        {
            if (m_lastBannerInfoList.Count == 0)
            {
                if (OnDisplayAdvertisementEvent != null)
                {
                    OnDisplayAdvertisementEvent ("", "");
                }
            }
            else if (m_currentDisplayImageIndex == 0)
            {
                //first time to display
                if (m_lastBannerInfoList[m_currentDisplayImageIndex].ExpireDateTime < DateTime.Now)
                {
                    //ads is expired
                    if (OnDisplayAdvertisementEvent != null)
                    {
                        OnDisplayAdvertisementEvent("", "");
                    }
                }
                else if (File.Exists(m_tempPath + Path.DirectorySeparatorChar + m_lastBannerInfoList[m_currentDisplayImageIndex].FileName))
                {
                    if (OnDisplayAdvertisementEvent != null)
                    {
                        OnDisplayAdvertisementEvent(m_tempPath + Path.DirectorySeparatorChar + m_lastBannerInfoList[m_currentDisplayImageIndex].FileName, m_lastBannerInfoList[m_currentDisplayImageIndex].Link);
                    }


                }
                // With one banner the timer stops, so that banner stays on screen until the next
                // GetInfo; with more, the shown banner's own period sets how long it stays.
                if (m_lastBannerInfoList.Count > 1)
                {
                    // A period of 20 gives 20000 ms; calling Stop and then Start restarts the
                    // count from now.
                    m_updateAdvTimer.Interval = m_lastBannerInfoList[m_currentDisplayImageIndex].DisplayInSecond * 1000;
                    m_updateAdvTimer.Stop();
                    m_updateAdvTimer.Start();
                }
                else // only display one advertisement
                {
                    m_updateAdvTimer.Stop();
                }

                // With three banners the index runs 0, 1, 2 and then back to 0.
                m_currentDisplayImageIndex++;
                if (m_currentDisplayImageIndex >= m_lastBannerInfoList.Count)
                {
                    //start from 0 again
                    m_currentDisplayImageIndex = 0;
                }
            }
            else // display the next images
            {
                // Later banners are shown only if they are unexpired and present on disk;
                // otherwise the event is not raised and the previous image stays.
                if (m_lastBannerInfoList[m_currentDisplayImageIndex].ExpireDateTime >= DateTime.Now
                    && File.Exists(m_tempPath + Path.DirectorySeparatorChar + m_lastBannerInfoList[m_currentDisplayImageIndex].FileName))
                {
                    if (OnDisplayAdvertisementEvent != null)
                    {
                        OnDisplayAdvertisementEvent(m_tempPath + Path.DirectorySeparatorChar + m_lastBannerInfoList[m_currentDisplayImageIndex].FileName, m_lastBannerInfoList[m_currentDisplayImageIndex].Link);
                    }


                }

                // The timer is rescheduled with this banner's period even when the banner was
                // skipped.
                m_updateAdvTimer.Interval = m_lastBannerInfoList[m_currentDisplayImageIndex].DisplayInSecond * 1000;
                m_updateAdvTimer.Stop();
                m_updateAdvTimer.Start();

                m_currentDisplayImageIndex++;
                if (m_currentDisplayImageIndex >= m_lastBannerInfoList.Count)
                {
                    //start from 0 again
                    m_currentDisplayImageIndex = 0;
                }
            }
        }
    }
}
