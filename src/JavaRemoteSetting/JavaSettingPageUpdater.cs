/*
 * Fetches a setting HTML page into a hidden TEMP folder under a local cache and reads the version
 * and content-file list from a comment in it. It also writes a customised copy with parameter
 * values substituted and downloads the listed content files into a per-model, per-version cache
 * folder. Calls follow this order: ChangeLocation (or the three-argument constructor), then
 * AsyncRetrieveSettingPage, then, after settingPageRetrievedEvent reports true,
 * GetSettingPageInfo, GenTargetSettingPage or AsyncUpdateAllFile. Work runs on worker threads, and
 * results reach the caller through the public delegate fields, run on the parent control's thread.
 * AsyncFileUpdater downloads one file at a time, and each completion starts the next.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace JavaRemoteSetting
{
    public class JavaSettingPageUpdater
    {
        public delegate void AsyncExceptionHandler(Exception e);
        public delegate void LogMessageHandler(Object sender, String text );
        public delegate void SettingPageRetrievedEventHandler(bool isSettingPageAvaliable);
        public delegate void UpdateProgressChangedEventHandler(int progress);
        public delegate void UpdateCompletedEventHandler();

        /// <summary>
        /// Lines between these markers in the fetched page form the only region
        /// GenTargetSettingPage edits. The marker lines themselves are written out blank.
        /// </summary>
        private const string HTML_REPLACEMENT_SECTION_OPEN = "<!--Start-->";
        private const string HTML_REPLACEMENT_SECTION_CLOSE = "<!--End-->";
        private const string HTML_COMMENT_OPEN = "<!--";
        private const string HTML_COMMENT_CLOSE = "-->";
        /// <summary>
        /// Keys that ReadSettingPageInfo looks up, in lowercase, in the page's info comment.
        /// </summary>
        private const string KEY_VERSION = "version";
        private const string KEY_CONTENT = "content";
        private const string KEY_SERIES = "series";
        public const string LOCAL_TEMP_FOLDER = "TEMP";
        public const string REMOTE_SETTING_PAGE = "Setting.html";
        public const string LOCAL_SETTING_PAGE_GEN = "GenSetting.html";
        public const string LOCAL_SETTING_PAGE_ORG = "OrgSetting.html";

        /// <summary>
        /// Control whose Invoke runs the handlers on its UI thread and blocks the worker until each
        /// handler returns.
        /// </summary>
        private Control m_parent;
        private WebClient m_webClient;
        /// <summary>
        /// The current content download. Each AsyncUpdateAllFile call replaces it, so CancelUpdate
        /// and DisconnectSite act on the latest one.
        /// </summary>
        private AsyncFileUpdater m_fileUpdater;

        private string m_localPath;
        private string m_remotePath;
        /// <summary>
        /// Written on the retrieval thread and checked by GetSettingPageInfo and
        /// GenTargetSettingPage, which throw while it is false. It is false again from the start of
        /// each retrieval.
        /// </summary>
        private bool m_isSettingPageRetrieved;
        /// <summary>
        /// Counts errors passed to RaiseAsyncException. AsyncUpdateAllFile resets it, and
        /// DownloadFileCompleted does nothing while it is above zero.
        /// </summary>
        private int m_asyncExceptionCount;
        /// <summary>
        /// The invariant culture keeps lowercasing of keys the same whatever the system locale is.
        /// </summary>
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;

        /// <summary>
        /// The caller assigns these fields directly. Workers run them through m_parent.Invoke, so
        /// the parent control needs a window handle when a worker reports.
        /// </summary>
        public SettingPageRetrievedEventHandler settingPageRetrievedEvent;
        public UpdateProgressChangedEventHandler updateProgressChangedEvent;
        public UpdateCompletedEventHandler updateCompletedEvent;
        public AsyncExceptionHandler asyncExceptionEvent;
        public LogMessageHandler logMessageEvent;


        public JavaSettingPageUpdater(Control parent, string localPath, string remotePath) : this(parent)
        {
            ChangeLocation(localPath, remotePath);
        }

        public JavaSettingPageUpdater(Control parent)
        {
            m_webClient = new WebClient();
            m_parent = parent;
        }

        /// <summary>
        /// Points the updater at a cache folder and at the place the setting page comes from: a
        /// site's address (ip:port) or a local folder. The transmitter's serial number takes no
        /// part in the page's location (see AsyncRetrieveSettingPage).
        /// </summary>
        public void ChangeLocation(string localPath, string remotePath, string serialNum = null)
        {
            this.m_localPath = localPath;
            this.m_remotePath = remotePath;

            if (m_remotePath.Contains(Path.DirectorySeparatorChar.ToString()))
            {
                this.m_remotePath = this.m_remotePath.Replace(Path.DirectorySeparatorChar, '/');
                if (!this.m_remotePath.Contains("file:///"))
                {
                    // A path that starts at the root ("/srv/...") keeps three slashes in all.
                    this.m_remotePath = "file:///" + this.m_remotePath.TrimStart('/');
                }
            }
            else
            {
                if (!this.m_remotePath.Contains("http://"))
                {
                    this.m_remotePath = "http://" + this.m_remotePath;
                }
            }
        }

        public static String FindLatestJavaVersion(String localPath, String model)
        {
            // Only subfolders of localPath/model are considered. Names with fewer than three
            // dot-separated parts are ignored, and parts after the third play no role.
            if (!Directory.Exists(localPath + Path.DirectorySeparatorChar + model))
            {
                return "";
            }
            String[] files = Directory.GetDirectories(localPath + Path.DirectorySeparatorChar + model);
            int[] largestVer = { 0, 0, 0 };
            String latestVerStr = "";
            foreach (String file in files)
            {
                String fileName = Path.GetFileName(file);
                String[] fileVerArry = fileName.Split('.');
                if (fileVerArry.Length >= 3)
                {
                    int[] fileVer = new int[3];
                    for (int i = 0; i < 3; i++)
                    {
                        try
                        {
                            // A part that is not a number counts as 0, so "1.2.beta" ranks as
                            // 1.2.0.
                            fileVer[i] = Int32.Parse(fileVerArry[i]);
                        }
                        catch (Exception)
                        {
                            fileVer[i] = 0;
                        }
                    }
                    // Parts are weighted 1000000, 1000 and 1, so "1.8.25" scores 1008025 and beats
                    // "1.7.300" at 1007300. The test is strict: on a tie the first folder listed
                    // is kept, and a folder scoring 0, such as "0.0.0", is never chosen.
                    if (fileVer[0] * 1000000 + fileVer[1] * 1000 + fileVer[2] > largestVer[0] * 1000000 + largestVer[1] * 1000 + largestVer[2])
                    {
                        largestVer[0] = fileVer[0];
                        largestVer[1] = fileVer[1];
                        largestVer[2] = fileVer[2];
                        latestVerStr = fileName;
                    }
                }
            }
            return latestVerStr;
        }

        private void RaiseAsyncException(Exception e)
        {
            // Every caller checks asyncExceptionEvent first, so errors are counted only when a
            // handler is registered.
            m_asyncExceptionCount++;
            if (asyncExceptionEvent != null)
            {
                m_parent.Invoke(asyncExceptionEvent, new object[] { e });
            }
        }

        /// <summary>
        /// The page is the same for every transmitter and language: they reach the applet as the
        /// page's parameters (serial_no, lang), not through the page's address.
        /// </summary>
        public void AsyncRetrieveSettingPage(string serialNum, bool isNXRSerialNoMode, string lang)
        {
            AsyncRetrieveSettingPage();
        }

        public void AsyncRetrieveSettingPage()
        {
            // A new thread is a foreground thread, so the process stays alive until the download
            // ends. The result arrives only through settingPageRetrievedEvent.
            Thread thread = new Thread(new ThreadStart(RetrieveSettingPageThread));
            thread.Start();
        }

        private void RetrieveSettingPageThread()
        {
            RetrieveSettingPage();
        }

        private bool RetrieveSettingPage()
        {
            // Cleared first, so the page-reading methods refuse the previous page while this one
            // is being fetched.
            m_isSettingPageRetrieved = false;
            string destPath = m_localPath + Path.DirectorySeparatorChar + LOCAL_TEMP_FOLDER;

            //check dest path if it does not exist, create it
            try
            {
                if (!Directory.Exists(destPath))
                {
                    Directory.CreateDirectory(destPath);
                }
                DirectoryInfo rootDirInfo = new DirectoryInfo(destPath);
                if ((rootDirInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                {
                    rootDirInfo.Attributes |= FileAttributes.Hidden;	//set hidden attributes
                }
            }
            catch (Exception)
            {
                // On this and the next early return settingPageRetrievedEvent is not raised. The
                // caller hears only through asyncExceptionEvent, if one is set.
                if (asyncExceptionEvent != null)
                {
                    RaiseAsyncException(new Exception("Error creating temp directory"));
                }
                return false;
            }

            try
            {
                //if original setting page is exist in local, delete it
                if (File.Exists(destPath + Path.DirectorySeparatorChar + LOCAL_SETTING_PAGE_ORG))
                {
                    // The old copy is removed so that a failed download cannot leave a page from
                    // an earlier location in TEMP.
                    File.Delete(destPath + Path.DirectorySeparatorChar + LOCAL_SETTING_PAGE_ORG);
                }
            }
            catch (Exception)
            {
                if (asyncExceptionEvent != null)
                {
                    RaiseAsyncException(new Exception("Temp file is locked"));
                }
                return false;
            }

            try
            {
                m_webClient.DownloadFile(m_remotePath + "/" + REMOTE_SETTING_PAGE, destPath + Path.DirectorySeparatorChar + LOCAL_SETTING_PAGE_ORG);
                m_isSettingPageRetrieved = true;
            }
            catch (Exception)
            {
                // A failed download is not raised as an async exception. It is reported only as
                // false through settingPageRetrievedEvent.
                m_isSettingPageRetrieved = false;
            }

            if (settingPageRetrievedEvent != null)
            {
                m_parent.Invoke(new SettingPageRetrievedEventHandler(settingPageRetrievedEvent), new object[] { m_isSettingPageRetrieved });
            }
            return m_isSettingPageRetrieved;
        }

        public bool GetSettingPageInfo(out string version, out string[] fileList)
        {
            string series;
            // This overload reads the series and drops it.
            return GetSettingPageInfo(out series, out version, out fileList);
        }

        /// <summary>
        /// Reads the comment of the retrieved page that names its version and content files, and
        /// the series of models it belongs to when the comment names one ("series:"). False when
        /// the page has no such comment.
        /// </summary>
        public bool GetSettingPageInfo(out string series, out string version, out string[] fileList)
        {
            if (!m_isSettingPageRetrieved)
            {
                throw new Exception("Setting Page Not Retrieved");
            }
            string destPath = m_localPath + Path.DirectorySeparatorChar + LOCAL_TEMP_FOLDER;
            return ReadSettingPageInfo(destPath + Path.DirectorySeparatorChar + LOCAL_SETTING_PAGE_ORG, out series, out version, out fileList);
        }

        /// <summary>
        /// The version to open for a page that asks for version: that version when the cache holds
        /// it, else the latest version the cache holds for the model, with the content files its
        /// cached page lists. With neither, the version asked for and no list.
        /// </summary>
        public string GetSuitableVersion(string model, string version, out string[] fileList)
        {
            fileList = null;
            string modelPath = m_localPath + Path.DirectorySeparatorChar + model;
            // Example: the cache holds model/1.2.0 and model/1.3.0 and the page asks for 1.4.0.
            // Since 1.4.0 is absent, 1.3.0 is returned with the list from
            // model/1.3.0/Setting.html, the copy AsyncUpdateAllFile writes into every version
            // folder. fileList stays null when that copy is missing.
            string latestVersion = FindLatestJavaVersion(m_localPath, model);
            if (Directory.Exists(modelPath + Path.DirectorySeparatorChar + version) || latestVersion == "")
            {
                return version;
            }
            string series, cachedVersion;
            string cachedPage = modelPath + Path.DirectorySeparatorChar + latestVersion + Path.DirectorySeparatorChar + REMOTE_SETTING_PAGE;
            if (File.Exists(cachedPage))
            {
                ReadSettingPageInfo(cachedPage, out series, out cachedVersion, out fileList);
            }
            return latestVersion;
        }

        /// <summary>
        /// A site that disconnects can no longer serve the files being updated from it, so an
        /// update from that site is cancelled.
        /// </summary>
        public void DisconnectSite(string ip, int port)
        {
            if (m_fileUpdater != null && m_remotePath == "http://" + ip + ":" + port)
            {
                try
                {
                    m_fileUpdater.Cancel();
                }
                catch (Exception e)
                {
                    // "Download is not started": the update had already ended.
                    logMessageEvent?.Invoke(this, e.Message);
                }
            }
        }

        /// <summary>
        /// Every line is scanned to the end, so when several comment lines carry both keys the last
        /// one wins. "&lt;!--" and "--&gt;" must both be on the same line.
        /// </summary>
        private bool ReadSettingPageInfo(string pagePath, out string series, out string version, out string[] fileList)
        {
            //extract html
            bool result = false;
            series = null;
            version = null;
            fileList = null;

            StreamReader htmlSr = new StreamReader(pagePath);

            while (!htmlSr.EndOfStream)
            {
                string line = htmlSr.ReadLine();
                if (line.Contains(HTML_COMMENT_OPEN) && line.Contains(HTML_COMMENT_CLOSE))
                {
                    line = line.Replace(HTML_COMMENT_OPEN, "");
                    line = line.Replace(HTML_COMMENT_CLOSE, "");
                    // The keys are found anywhere in the lowercased text, so the page may write
                    // them in any case. ParseLine lowercases keys, not values.
                    if (line.ToLower(m_cultureInfo).Contains(KEY_VERSION) && line.ToLower(m_cultureInfo).Contains(KEY_CONTENT))
                    {
                        // For "<!-- version: 1.2.3 content: a.jar, b.jar -->" ParseLine gives
                        // version "1.2.3" and content "a.jar, b.jar", which is split below into
                        // "a.jar" and "b.jar". A key named twice on the line makes ParseLine
                        // throw.
                        Hashtable lineHt = ParseLine(line, ':');
                        version = (string)lineHt[KEY_VERSION];
                        // Hashtable returns null for a missing key, so series is null when the
                        // comment names none.
                        series = (string)lineHt[KEY_SERIES];
                        string[] targetFile = ((string)lineHt[KEY_CONTENT]).Split(',');
                        for (int i = 0; i < targetFile.Length; i++)
                        {
                            targetFile[i] = targetFile[i].Trim();
                        }
                        fileList = targetFile;
                        result = true;
                    }
                }
            }
            htmlSr.Close();
            return result;
        }

        public void GenTargetSettingPage(String destPath, Hashtable hReplaceList)
        {
            if (!m_isSettingPageRetrieved)
            {
                throw new Exception("Setting Page Not Retrieved");
            }
            // The generated page must land inside the local cache folder. IsInsideFolder resolves
            // ".." before it compares.
            if (!IsInsideFolder(m_localPath, destPath))
            {
                throw new Exception("Invalid setting page folder '" + destPath + "'.");
            }
            string tempPath = m_localPath + Path.DirectorySeparatorChar + LOCAL_TEMP_FOLDER;
            StreamReader htmlSr = new StreamReader(tempPath + Path.DirectorySeparatorChar + LOCAL_SETTING_PAGE_ORG);

            try
            {
                if (!Directory.Exists(destPath))
                {
                    Directory.CreateDirectory(destPath);
                }
            }
            catch (Exception)
            {
                throw new Exception("Error Creating Java Setting Directory");
            }

            try
            {
                //if setting page is exist in local, delete it
                if (File.Exists(destPath + Path.DirectorySeparatorChar + LOCAL_SETTING_PAGE_GEN))
                {
                    File.Delete(destPath + Path.DirectorySeparatorChar + LOCAL_SETTING_PAGE_GEN);
                }
            }
            catch (Exception)
            {
                throw new Exception("Setting Page is locked");
            }

            StreamWriter htmlSw = new StreamWriter(destPath + Path.DirectorySeparatorChar + LOCAL_SETTING_PAGE_GEN);

            // True between the Start and End markers. Lines outside them are copied unchanged.
            bool replaceSectionFlag = false;
            while (!htmlSr.EndOfStream)
            {
                String line = htmlSr.ReadLine();

                if (line.Contains(HTML_REPLACEMENT_SECTION_OPEN))
                {
                    replaceSectionFlag = true;
                    line = "";
                }
                else if (line.Contains(HTML_REPLACEMENT_SECTION_CLOSE))
                {
                    replaceSectionFlag = false;
                    line = "";
                }
                else if (line.Contains(HTML_COMMENT_OPEN) || line.Contains(HTML_COMMENT_CLOSE))
                {
                    //remove comment section only
                    if (replaceSectionFlag)
                    {
                        // Comment lines are blanked only inside the section. Outside it they are
                        // copied as they are.
                        line = "";
                    }
                }
                else if (replaceSectionFlag)
                {
                    // A parameter tag is recognised when ParseLine on '=' yields both name and
                    // value. For <param name="lang" value="en"> it yields name "lang" and value
                    // "en". With "lang" mapped to "fr", the quoted text after "value" is replaced,
                    // giving <param name="lang" value="fr">.
                    Hashtable lineHt = ParseLine(line, '=');
                    if (lineHt.ContainsKey("name") && lineHt.ContainsKey("value"))
                    {
                        foreach (DictionaryEntry pair in hReplaceList)
                        {
                            // The key is lowercased but the page's name is compared as written, so
                            // only lowercase names in the page match. A null replacement value
                            // writes the line blank, which drops the parameter.
                            if (((string)lineHt["name"]).Equals(pair.Key.ToString().ToLower(m_cultureInfo)))
                            {
                                // valS0 and valS1 are the quotes around the first "value" in the
                                // line. When they are not found, an exception naming the key stops
                                // the whole generation.
                                int valStart = line.ToLower(m_cultureInfo).IndexOf("value");
                                int valS0 = line.ToLower(m_cultureInfo).IndexOf("\"", valStart);
                                int valS1 = line.ToLower(m_cultureInfo).IndexOf("\"", valS0 + 1);
                                if (valStart >= 0 && valS0 >= 0 && valS1 >= 0)
                                {
                                    if (pair.Value != null)
                                    {
                                        line = line.Substring(0, valS0) + "\"" + pair.Value.ToString() + "\"" + line.Substring(valS1 + 1);
                                    }
                                    else
                                    {
                                        line = "";
                                    }
                                }
                                else
                                {
                                    throw new Exception("Error Parsing key '" + pair.Key.ToString() + "'.");
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other line in the section is searched for each key's text, ignoring
                        // case, and the first quoted string after it is replaced. For example,
                        // with "width" mapped to "640", width="320" becomes width="640".
                        foreach (DictionaryEntry pair in hReplaceList)
                        {
                            int strStart = 0;

                            strStart = line.ToLower(m_cultureInfo).IndexOf(pair.Key.ToString().ToLower());
                            if (strStart >= 0)
                            {
                                int strS0 = 0;
                                int strS1 = 0;
                                strS0 = line.IndexOf("\"", strStart);
                                if (strS0 >= 0)
                                {
                                    strS1 = line.IndexOf("\"", strS0 + 1);
                                }
                                if (strS0 >= 0 && strS1 >= 0 && strS1 > strS0)
                                {
                                    if (pair.Value != null)
                                    {
                                        line = line.Substring(0, strS0) + "\"" + pair.Value.ToString() + "\"" + line.Substring(strS1 + 1);
                                    }
                                    else
                                    {
                                        line = "";
                                    }
                                }
                                else
                                {
                                    throw new Exception("Error Parsing key '" + pair.Key.ToString() + "'.");
                                }
                            }
                        }
                    }
                }

                // Every input line gives one output line, blanked lines included, so the generated
                // page keeps the original's line count.
                htmlSw.WriteLine(line);

            }
            htmlSr.Close();
            htmlSw.Close();
            FileInfo htmlFi = new FileInfo(destPath + Path.DirectorySeparatorChar + LOCAL_SETTING_PAGE_GEN);
            if ((htmlFi.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
            {
                htmlFi.Attributes |= FileAttributes.Hidden;	//set hidden attributes
            }
        }

        public bool IsUpdateRequired(string model, string version, string[] fileList)
        {
            // Only the presence of the version folder and of each listed file is checked, not
            // their contents.
            string destPath = m_localPath + Path.DirectorySeparatorChar + model + Path.DirectorySeparatorChar + version;
            //check destination path
            if (!Directory.Exists(destPath))
            {
                return true;
            }
            else
            {
                for (int i = 0; i < fileList.Length; i++)
                {
                    if (!File.Exists(destPath + Path.DirectorySeparatorChar + fileList[i]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void AsyncUpdateAllFile(string model, string version, string[] fileList, bool isReplaceExist)
        {
            string remotePath = m_remotePath;
            // Trimmed before the folder path is built, so " 1.2.3" and "1.2.3" share one cache
            // folder.
            version = version.Trim();
            // The downloader appends file names to remotePath directly, so remotePath is made to
            // end with a separator.
            if (remotePath.Contains(Path.DirectorySeparatorChar.ToString()))
            {
                if (!remotePath.Substring(remotePath.Length - 1, 1).Equals(Path.DirectorySeparatorChar))
                {
                    remotePath = remotePath + Path.DirectorySeparatorChar;
                }
            }
            else
            {
                if (!remotePath.Substring(remotePath.Length - 1, 1).Equals("/"))
                {
                    remotePath = remotePath + "/";
                }
            }
            string destPath = m_localPath + Path.DirectorySeparatorChar + model + Path.DirectorySeparatorChar + version;

            // A version such as "..\other" would resolve outside localPath/model and is rejected
            // before any folder is made. Each content file name is checked the same way against
            // the version folder.
            if (!IsInsideFolder(m_localPath + Path.DirectorySeparatorChar + model, destPath))
            {
                throw new Exception("Invalid version '" + version + "'.");
            }

            if (fileList != null)
            {
                foreach (string file in fileList)
                {
                    if (!IsInsideFolder(destPath, destPath + Path.DirectorySeparatorChar + file))
                    {
                        throw new Exception("Invalid content file name '" + file + "'.");
                    }
                }
            }

            //check dest path if it does not exist, create it
            try
            {
                if (!Directory.Exists(destPath))
                {
                    Directory.CreateDirectory(destPath);
                }
            }
            catch (Exception)
            {
                throw new Exception("Error Creating Java Cache Directory");
            }
            // The fetched page is stored with the version as Setting.html, where
            // GetSuitableVersion later reads its file list. It is copied before any content file
            // arrives, and File.Copy throws if TEMP holds no page.
            File.Copy(m_localPath + Path.DirectorySeparatorChar + LOCAL_TEMP_FOLDER + Path.DirectorySeparatorChar + LOCAL_SETTING_PAGE_ORG, destPath + Path.DirectorySeparatorChar + REMOTE_SETTING_PAGE,true);

            // Reset so that an error from an earlier update does not keep this update's completion
            // handler from moving on to the next file.
            m_asyncExceptionCount = 0;
            m_fileUpdater = new AsyncFileUpdater(this, destPath, remotePath, fileList, isReplaceExist);
            m_fileUpdater.Start();
        }

        public void CancelUpdate()
        {
            // AsyncFileUpdater.Cancel throws "Download is not started" when the latest update's
            // download is not running.
            m_fileUpdater.Cancel();
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // Appending the separator before resolving makes basePath end in one, so a folder
            // "cache" does not contain "cache2\x". The comparison ignores case.
            string basePath = Path.GetFullPath(folder + Path.DirectorySeparatorChar);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Splits the line on assignIden and pairs each piece with the next one. The key is the
        /// last word of the left piece, lowercased. The value is the right piece up to its last
        /// space, or up to '&gt;' or its end when it has no space. Quotes are removed from both,
        /// and Hashtable.Add throws if a key appears twice.
        /// </summary>
        private Hashtable ParseLine(string line, char assignIden)
        {
            Hashtable result = new Hashtable();

            string[] parts = line.Split(assignIden);
            for (int i = 0; i < parts.Length - 1; i++)
            {
                string key = parts[i].Trim();
                string val = parts[i + 1].Trim();
                int keyPoint = key.LastIndexOf(" ") + 1;
                if (keyPoint <= 0)
                {
                    keyPoint = 0;
                }
                int valPoint = val.LastIndexOf(" ");
                // Spaces that follow a comma are stepped over. In "a.jar, b.jar" the last space,
                // at 6, follows a comma; the search moves left, finds none, and the whole text is
                // kept.
                while (valPoint > 0 && val[valPoint - 1] == ',')
                {
                    valPoint = val.LastIndexOf(" ", valPoint - 1);
                }
                if (valPoint < 0)
                {
                    valPoint = val.IndexOf(">");
                    if (valPoint < 0)
                    {
                        valPoint = val.Length;
                    }
                }

                key = key.Substring(keyPoint).ToLower(m_cultureInfo).Trim();
                val = val.Substring(0, valPoint);
                key = key.Replace("'", "").Replace("\"", "");
                val = val.Replace("'", "").Replace("\"", "");
                result.Add(key, val);
            }

            return result;
        }

        /// <summary>
        /// Fetches fileList into localPath from remotePath one file at a time. m_currentFileIndex
        /// marks the file in progress and is advanced only by the skip loop and the completion
        /// handler.
        /// </summary>
        private class AsyncFileUpdater
        {
            public AsyncFileUpdater(JavaSettingPageUpdater parent, string localPath, string remotePath, string[] fileList, bool isReplaceExist)
            {
                m_thisLock = new Object();
                m_webClient = new WebClient();
                m_webClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(DownloadProgressChangedEvent);
                m_webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(DownloadFileCompleted);

                m_parent = parent;
                m_localPath = localPath;
                m_remotePath = remotePath;
                m_fileList = fileList;
                m_isReplaceExist = isReplaceExist;
            }

            public void Start()
            {
                // An updater runs only once and a second Start throws, so AsyncUpdateAllFile makes
                // a new one each time.
                if (!m_isDownloadStarted)
                {
                    m_parent.logMessageEvent(this, "Start updating file");
                    m_isDownloadStarted = true;
                    m_downloadThread = new Thread(new ThreadStart(AsyncUpdateNextFile));
                    m_downloadThread.Start();
                }
                else
                {
                    throw new Exception("Download is already started");
                }
            }

            public void Cancel()
            {
                if (m_isDownloadStarted)
                {
                    // Cleared first, so the progress and completion handlers ignore the cancelled
                    // download's callbacks. The loop below then waits until the client has
                    // stopped.
                    m_isDownloadStarted = false;
                    m_webClient.CancelAsync();
                    while (m_webClient.IsBusy) { }

                    //clean files
                    for (int i = 0; i < m_fileList.Length; i++)
                    {
                        try
                        {
                            // Every listed file is deleted, including any that were already in the
                            // folder before this update.
                            if (File.Exists(m_localPath + Path.DirectorySeparatorChar + m_fileList[i]))
                            {
                                m_parent.logMessageEvent(this, "Cleaning File :" + m_fileList[i]);
                                File.Delete(m_localPath + Path.DirectorySeparatorChar + m_fileList[i]);
                                m_parent.logMessageEvent(this, "OK");
                            }
                        }
                        catch (Exception)
                        {
                            m_downloadThread = null;
                            throw new Exception("Revert update fail. Cache files is locked");
                        }

                    }
                    m_downloadThread = null;
                }
                else
                {
                    throw new Exception("Download is not started");
                }
            }

            private JavaSettingPageUpdater m_parent;
            private Object m_thisLock;
            private WebClient m_webClient;
            private Thread m_downloadThread;
            private string m_localPath;
            private string m_remotePath;
            private string[] m_fileList;
            private bool m_isReplaceExist;

            private int m_currentFileIndex;
            private bool m_isDownloadStarted;

            /// <summary>
            /// Runs first on the thread that Start creates, then again from DownloadFileCompleted.
            /// The lock keeps two calls from using the index and the client at the same time.
            /// </summary>
            private void AsyncUpdateNextFile()
            {
                lock (m_thisLock)
                {
                    // With isReplaceExist the current file is deleted and fetched again. A locked
                    // file is reported and ends the update.
                    if (m_isReplaceExist)
                    {
                        try
                        {
                            //delete existing files
                            if (File.Exists(m_localPath + Path.DirectorySeparatorChar + m_fileList[m_currentFileIndex]))
                            {
                                m_parent.logMessageEvent(this, "Deleting File :" + m_fileList[m_currentFileIndex]);
                                File.Delete(m_localPath + Path.DirectorySeparatorChar + m_fileList[m_currentFileIndex]);
                            }
                        }
                        catch (Exception)
                        {
                            if (m_parent.asyncExceptionEvent != null)
                            {
                                m_parent.RaiseAsyncException(new Exception("Replaceing file failed. Cache files is locked"));
                            }
                            return;
                        }
                    }
                    else
                    {
                        // Otherwise existing files are skipped. With four files of which the first
                        // two exist, the index moves to 1 (progress 25) and 2 (progress 50), and
                        // file 2 is downloaded. If all remaining files exist, completion is raised
                        // without any download.
                        while (File.Exists(m_localPath + Path.DirectorySeparatorChar + m_fileList[m_currentFileIndex]))
                        {
                            m_parent.logMessageEvent(this, "Skipping File : " + m_fileList[m_currentFileIndex]);

                            m_currentFileIndex++;
                            int progress = (int)((double)m_currentFileIndex / m_fileList.Length * 100);
                            if (m_parent.updateProgressChangedEvent != null)
                            {
                                m_parent.m_parent.Invoke(m_parent.updateProgressChangedEvent, new object[] { progress });
                            }
                            if (m_currentFileIndex > m_fileList.Length - 1)
                            {
                                //download complete
                                if (m_parent.updateCompletedEvent != null)
                                {
                                    m_parent.m_parent.Invoke(m_parent.updateCompletedEvent);
                                }
                                return;
                            }
                        }
                    }

                    //download files
                    try
                    {
                        // A WebClient runs one operation at a time and throws when asked for
                        // another, so this waits until the previous download has fully ended.
                        while (m_webClient.IsBusy) { }
                        m_parent.logMessageEvent(this, "Downloading File :" + m_fileList[m_currentFileIndex]);
                        m_webClient.DownloadFileAsync(new Uri(m_remotePath + m_fileList[m_currentFileIndex]), m_localPath + Path.DirectorySeparatorChar + m_fileList[m_currentFileIndex]);
                    }
                    catch (Exception)
                    {
                        if (m_parent.asyncExceptionEvent != null)
                        {
                            m_parent.RaiseAsyncException(new Exception("Error Retrieving Setting Page Content Files"));
                        }
                    }
                }
            }

            private void DownloadProgressChangedEvent(object sender, System.Net.DownloadProgressChangedEventArgs e)
            {
                if (m_isDownloadStarted && e.ProgressPercentage != 100)
                {
                    // Overall percent is the share of finished files plus this file's share. With
                    // four files, index 1 and the file half done, that is 25 + 50/4 = 37.5, shown
                    // as 37. A report of 100 is ignored, which leaves DownloadFileCompleted to
                    // report the finished step.
                    int progress = (int)((double)m_currentFileIndex / m_fileList.Length * 100 + (double)e.ProgressPercentage / m_fileList.Length);
                    if (m_parent.updateProgressChangedEvent != null)
                    {
                        m_parent.m_parent.Invoke(m_parent.updateProgressChangedEvent, new object[] { progress });
                    }
                }
            }

            private void DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
            {
                //if in exception, do nothing
                if (m_parent.m_asyncExceptionCount > 0)
                {
                    // Once any error has been reported since AsyncUpdateAllFile, later completions
                    // do nothing and no further file is started.
                    return;
                }

                try
                {
                    // A cancelled download ends here with no error or progress, because Cancel
                    // cleared m_isDownloadStarted.
                    if (m_isDownloadStarted)
                    {
                        if (e.Error != null)
                        {
                            // The catch below passes the wrapped failure to RaiseAsyncException.
                            // The raised count then stops any further completion from continuing.
                            throw new Exception("Error Retrieving Setting Page Content Files", e.Error);
                        }
                        // After file index 2 of 4 the progress is 3/4*100 = 75; after the last
                        // file it is 100.
                        int progress = (int)((double)(m_currentFileIndex + 1) / m_fileList.Length * 100);
                        if (m_parent.updateProgressChangedEvent != null)
                        {
                            m_parent.m_parent.Invoke(m_parent.updateProgressChangedEvent, new object[] { progress });
                        }

                        Console.WriteLine("Downloaded : " + m_fileList[m_currentFileIndex]);

                        if (m_currentFileIndex < m_fileList.Length - 1)
                        {
                            // The next file starts only from inside this handler, so the files are
                            // fetched strictly in list order.
                            m_currentFileIndex++;
                            AsyncUpdateNextFile();
                        }
                        else
                        {
                            //download complete
                            if (m_parent.updateCompletedEvent != null)
                            {
                                m_isDownloadStarted = false;
                                m_parent.m_parent.Invoke(m_parent.updateCompletedEvent);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    if (m_parent.asyncExceptionEvent != null)
                    {
                        m_parent.RaiseAsyncException(ex);
                    }
                }
            }
        }
    }
}
