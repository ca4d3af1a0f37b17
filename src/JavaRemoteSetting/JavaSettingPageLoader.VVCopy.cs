/*
 * Loads a device's Java-based setting page and opens it in a browser or in a dialog.
 * AsyncUpdateAndExe first copies the installed default pages into the cache folder. It then asks a
 * JavaSettingPageUpdater for the page from the transmitter at url:port, and falls back to the
 * newest cached version for the model when the remote page is missing or unsupported. Once a page
 * is found, UpdateJavaSetting may write a registration entry, generates GenSetting.html with
 * encoded credentials, may download newer files, patches the JavaScript file and opens the result.
 * Steps are chained through updater events, and failures end in AsyncExceptionEvent, which hides
 * the progress dialog and shows a message box.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using LangTranslationLib;

namespace JavaRemoteSetting
{
    class JavaSettingPageLoader : RemoteController.RemoteControllerForm
    {
        /// <summary>
        /// Selects how OpenSettingPage shows the result: BROWSER hands the address to
        /// VV.EnvironmentManager.OpenWithBrowser, and DIALOG passes it with the reload flag to
        /// OpenWithRemoteSetting.
        /// </summary>
        public enum CONTAINER_MODE
        {
            BROWSER = 0,
            DIALOG = 1
        }

        /// <summary>
        /// Seed for EncryptWithKey when encoding the user name and password passed to the generated
        /// page.
        /// </summary>
        private const int PWD_ENCRYPT_KEY = 0x51;
        /// <summary>
        /// Seed used to both decrypt and re-encrypt tx_reg.ini; it must match the seed the file was
        /// written with, or the decrypted text will not match.
        /// </summary>
        private const int TX_REG_ENCRYPT_KEY = 0x58;

        public const string CONN_TYPE_STR_LAN = "LAN";
        public const string CONN_TYPE_STR_BROADBAND = "BROADBAND";
        public const string CONN_TYPE_STR_NARROWBAND = "NARROWBAND";

        public const string DEFAULT_JAVA_MODEL = "vtc";
        public const int MIN_JAVA_VERSION_REQUIRED_MAJOR = 1;
        public const int MIN_JAVA_VERSION_REQUIRED_MINOR = 6;

        public const string REMOTE_SETTING_EXE = "RemoteSetting.exe";
        public const string REMOTE_SETTING_EXE_NAME = "RemoteSetting";
        public const string REMOTE_SETTING_FORM_CAPTION = "Site Settings";

        public const string JAVA_SCRIPT_FILE = "CX_Java.js";
        public const string TEMP_JAVA_SCRIPT_FILE = "TEMP_CX_Java.js";

        public const string TX_REG_FILE = "tx_reg.ini";

        private Control m_parent;
        private string m_localPath;
        private string m_defaultJavaPath;
        private string m_modelName;
        private string m_serialNum;
        private string m_user;
        private string m_pwd;
        private string m_url;
        private int m_port;
        private int m_connType;
        private int m_secMode;
        private string m_regCode;
        private string m_ptzPath;
        private bool m_isSupportWebJavaSetting;

        /// <summary>
        /// Static, so it remembers the address of the previous loader across instances; the
        /// constructor compares against it to decide m_need_reload.
        /// </summary>
        private static string m_last_url;
        private static int m_last_port;

        /// <summary>
        /// Passed to OpenSettingPage; it is true only when url or port differs from the previous
        /// loader's.
        /// </summary>
        private bool m_need_reload;

        /// <summary>
        /// Folder of the generated page, set in UpdateJavaSetting; javaUpdater_UpdateFilesCompleted
        /// and settingForm_LoadingCompleted read it later, so it must be set before the
        /// asynchronous update finishes.
        /// </summary>
        private string m_destPath;
        private CONTAINER_MODE m_containerMode;

        private VV.ProgressDialog m_progressDialog;
        /// <summary>
        /// Replaced for each retrieval attempt; its events drive the next step, and the cancel
        /// handler calls CancelUpdate on it.
        /// </summary>
        private JavaSettingPageUpdater m_javaUpdater;

        public JavaSettingPageLoader(Control parent, bool isSupportWebJavaSetting, string cachePath, string defaultJavaPath, string modelName, string serialNum, string user, string pwd,
                                     string url, int port, int connType, int secMode, string regCode, string ptzPath)
        {
            m_parent = parent;
            m_localPath = cachePath;
            m_defaultJavaPath = defaultJavaPath;
            m_modelName = modelName;
            m_serialNum = serialNum;
            m_user = user;
            m_pwd = pwd;
            m_url = url;
            m_port = port;
            m_connType = connType;
            m_secMode = secMode;
            m_regCode = regCode;
            m_ptzPath = ptzPath;
            m_isSupportWebJavaSetting = isSupportWebJavaSetting;

            //Changing parameters for the same url and port would not reload the page
            if (m_last_url != url || m_last_port != port)
            {
                m_need_reload = true;
            }
            else
            {
                m_need_reload = false;
            }
            m_last_url = url;
            m_last_port = port;

            // Created here but shown only in AsyncUpdateAndExe; its cancel event is wired once for
            // the loader's lifetime.
            m_progressDialog = new VV.ProgressDialog(m_parent, LangTranslator.Translate("Retrieving Transmitter Info..."),
                                                            LangTranslator.Translate("Please wait while retrieving transmitter info..."));
            m_progressDialog.ProgressCancelEvent += new VV.ProgressDialog.ProgressCancelEventHandler(m_progressDialog_CancelUpdateFiles);
        }

        /// <summary>
        /// Returns true when the installed Java runtime is at least
        /// MIN_JAVA_VERSION_REQUIRED_MAJOR.MIN_JAVA_VERSION_REQUIRED_MINOR; otherwise it can show
        /// DownloadJavaForm and returns false.
        /// </summary>
        public static bool JavaVersionTesting(Control parent, bool needToShowDownloadJavaForm)
        {
            string javaVersion = GetJavaVersion();

            int javaMajor = 0;
            int javaMinor = 0;

            // An empty version leaves major and minor at 0, so the score is 0 and the check fails.
            if (!javaVersion.Trim().Equals(""))
            {
                String[] splitted = javaVersion.Split(new char[] { '.' });
                // Only the first two dot-separated parts count, and each must be a plain integer
                // or int.Parse throws; "1.8.0_201" yields 1 and 8.
                javaMajor = int.Parse(splitted[0]);
                javaMinor = 0;
                if (splitted.Length > 1)
                {
                    javaMinor = int.Parse(splitted[1]);
                }
            }

            // Scores versions as major*1000+minor: "1.8" gives 1008, which passes against the
            // required 1006, while "1.5" gives 1005 and fails; the score assumes a minor value
            // below 1000.
            int current_java_version = (javaMajor * 1000) + javaMinor;
            int required_java_version = (MIN_JAVA_VERSION_REQUIRED_MAJOR * 1000) + MIN_JAVA_VERSION_REQUIRED_MINOR;

            if (current_java_version >= required_java_version)
            {
                return true;
            }

            if (javaVersion.Trim().Equals(""))
            {
                javaVersion = LangTranslationLib.LangTranslator.Translate("Not Installed");
            }

            if (needToShowDownloadJavaForm)
            {
                DownloadJavaForm form = new DownloadJavaForm(MIN_JAVA_VERSION_REQUIRED_MAJOR + "." + MIN_JAVA_VERSION_REQUIRED_MINOR, javaVersion);
                form.Show(parent);
            }

            return false;
        }

        /// <summary>
        /// Reads CurrentVersion from the Java Runtime Environment registry key, first in the 64-bit
        /// view and then in the 32-bit view. A version counts only if its JavaHome folder exists;
        /// any failure returns an empty string.
        /// </summary>
        public static string GetJavaVersion()
        {
            string CurrentVersion = "";
            try
            {
                ExtendedRegistry key = null;
                key = ExtendedRegistry.LocalMachine64;
                if (key != null)
                {
                    CurrentVersion = (string)key.GetValue(@"SOFTWARE\JavaSoft\Java Runtime Environment", "CurrentVersion", "");
                    string home = (string)key.GetValue(@"SOFTWARE\JavaSoft\Java Runtime Environment\" + CurrentVersion, "JavaHome", "");
                    // A registry entry whose JavaHome folder is gone is treated as not installed,
                    // which makes the 32-bit view get tried next.
                    if (!Directory.Exists(home))
                    {
                        CurrentVersion = "";
                    }
                    if (CurrentVersion == "")
                    {
                        key = ExtendedRegistry.LocalMachine32;
                        if (key != null)
                        {
                            CurrentVersion = (string)key.GetValue(@"SOFTWARE\JavaSoft\Java Runtime Environment", "CurrentVersion", "");
                            home = (string)key.GetValue(@"SOFTWARE\JavaSoft\Java Runtime Environment\" + CurrentVersion, "JavaHome", "");
                            if (!Directory.Exists(home))
                            {
                                CurrentVersion = "";
                            }
                        }
                    }
                }
            }
            catch { }

            return CurrentVersion;
        }

        /// <summary>
        /// Entry point: records the container mode, shows the progress dialog with cancel disabled,
        /// refreshes the cache and starts the remote or the local retrieval. The actual opening
        /// happens later in event handlers.
        /// </summary>
        public void AsyncUpdateAndExe(CONTAINER_MODE mode)
        {
            try
            {
                m_containerMode = mode;

                m_progressDialog.Show();
                m_progressDialog.IsCancelEnable = false;

                // Throws when the default Java folder is missing; the catch below reports it, and
                // no retrieval starts.
                CopyFromDefaultToCache(m_defaultJavaPath, m_localPath);

                if (m_isSupportWebJavaSetting)
                {
                    LogMessageEvent(this, "Web Java Setting Supported : '" + m_modelName + "' , '" + m_url + ":" + m_port + "'");
                    AsyncTryRetrieveRemoteSettingPage();
                }
                else
                {
                    LogMessageEvent(this, "Web Java Setting Not Supported : '" + m_modelName + "' , '" + m_url + ":" + m_port + "'");
                    AsyncTryRetrieveDefaultSettingPage();
                }
            }
            catch (Exception e)
            {
                AsyncExceptionEvent(e);
            }
        }

        /// <summary>
        /// Points a new updater at url:port and subscribes progress and completion handlers too,
        /// because only this path can start a file update.
        /// </summary>
        private void AsyncTryRetrieveRemoteSettingPage()
        {
            LogMessageEvent(this, "Retrieving setting page from remote");

            m_javaUpdater = new JavaSettingPageUpdater(m_parent, m_localPath, m_url + ":" + m_port);

            m_javaUpdater.logMessageEvent += new JavaSettingPageUpdater.LogMessageHandler(LogMessageEvent);
            m_javaUpdater.asyncExceptionEvent += new JavaSettingPageUpdater.AsyncExceptionHandler(AsyncExceptionEvent);
            m_javaUpdater.updateProgressChangedEvent += new JavaSettingPageUpdater.UpdateProgressChangedEventHandler(javaUpdater_UpdateFilesProgressChanged);
            m_javaUpdater.updateCompletedEvent += new JavaSettingPageUpdater.UpdateCompletedEventHandler(javaUpdater_UpdateFilesCompleted);
            m_javaUpdater.settingPageRetrievedEvent += new JavaSettingPageUpdater.SettingPageRetrievedEventHandler(RemoteSettingPageRetrieved);

            m_javaUpdater.AsyncRetrieveSettingPage();
        }

        /// <summary>
        /// A remote page enables cancelling, because the next step may download files; without a
        /// remote page the local cache is tried instead.
        /// </summary>
        private void RemoteSettingPageRetrieved(bool isSettingPageAvaliable)
        {
            try
            {
                if (isSettingPageAvaliable)
                {
                    LogMessageEvent(this, "Setting page retrieved");

                    m_progressDialog.IsCancelEnable = true;
                    m_progressDialog.Caption = LangTranslationLib.LangTranslator.Translate("Updating Files...");
                    m_progressDialog.Message = LangTranslationLib.LangTranslator.Translate("Please wait while updating files...");

                    UpdateJavaSetting(false);
                }
                else
                {
                    LogMessageEvent(this, "Setting page not retrieved");
                    m_progressDialog.IsCancelEnable = false;

                    AsyncTryRetrieveDefaultSettingPage();
                }
            }
            catch (Exception e)
            {
                AsyncExceptionEvent(e);
            }
        }

        /// <summary>
        /// Looks for the newest cached version of the model's page. When the model has no cache
        /// folder, it switches m_modelName to DEFAULT_JAVA_MODEL, which also changes the m_destPath
        /// built later.
        /// </summary>
        private void AsyncTryRetrieveDefaultSettingPage()
        {
            LogMessageEvent(this, "Retrieving setting page from cache '" + m_localPath + "'");

            if (!Directory.Exists(m_localPath + Path.DirectorySeparatorChar + m_modelName))
            {
                LogMessageEvent(this, "Not find in cache for this model, use default model 'vtc'");
                m_modelName = DEFAULT_JAVA_MODEL;
            }

            string settingPageVersion = JavaSettingPageUpdater.FindLatestJavaVersion(m_localPath, m_modelName);

            LogMessageEvent(this, "Latest version in cache is '" + settingPageVersion + "'");

            // An empty version means no cached page exists for the model, so the chain stops with
            // an error.
            if (settingPageVersion == "")
            {
                AsyncExceptionEvent(new Exception("Transmitter do not support remote java setting. Local java setting is not installed"));
                return;
            }

            m_javaUpdater = null;

            string javaSettingPageFolder = m_localPath + Path.DirectorySeparatorChar + m_modelName + Path.DirectorySeparatorChar + settingPageVersion;
            // This updater reads from the cached version folder instead of the device; no progress
            // or completion handlers are attached, because UpdateJavaSetting(true) never starts an
            // update.
            m_javaUpdater = new JavaSettingPageUpdater(m_parent, m_localPath, javaSettingPageFolder);

            m_javaUpdater.logMessageEvent += new JavaSettingPageUpdater.LogMessageHandler(LogMessageEvent);
            m_javaUpdater.asyncExceptionEvent += new JavaSettingPageUpdater.AsyncExceptionHandler(AsyncExceptionEvent);
            m_javaUpdater.settingPageRetrievedEvent += new JavaSettingPageUpdater.SettingPageRetrievedEventHandler(DefaultSettingPageRetrieved);

            m_javaUpdater.AsyncRetrieveSettingPage();
        }

        private void DefaultSettingPageRetrieved(bool isSettingPageAvaliable)
        {
            try
            {
                if (isSettingPageAvaliable)
                {
                    LogMessageEvent(this, "Setting page retrieved");

                    // The dialog is closed before generating, since local pages need no download.
                    m_progressDialog.CloseDialog();

                    UpdateJavaSetting(true);
                }
                else
                {
                    LogMessageEvent(this, "Setting page not retrieved");

                    AsyncExceptionEvent(new Exception("Transmitter do not support remote java setting. Local java setting is not installed"));
                }
            }
            catch (Exception e)
            {
                AsyncExceptionEvent(e);
            }
        }

        /// <summary>
        /// Generates and opens the page. isUseLocalSettingPage true forbids a file update, so a
        /// cached page is opened straight away.
        /// </summary>
        private void UpdateJavaSetting(bool isUseLocalSettingPage)
        {
            try
            {
                // A registration entry is written only when a non-blank registration code was
                // given.
                if(m_regCode.Trim() != "")
                {
                    GenTxRegFile();
                }

                string requiredVersion;
                string[] allowedDigestChange;
                // False means the page cannot be generated locally, so the device's own
                // Setting.html is opened instead.
                bool isGenAvaliable = m_javaUpdater.GetSettingPageInfo(out requiredVersion, out allowedDigestChange);

                if (isGenAvaliable)
                {
                    LogMessageEvent(this, "Required Version : " + requiredVersion);
                }
                else
                {
                    LogMessageEvent(this, "Setting page do not support caching, opening setting page remotely");

                    m_progressDialog.CloseDialog();

                    string settingPageLink = "";
                    if (!m_url.Contains("http://"))
                    {
                        settingPageLink = "http://";
                    }
                    settingPageLink += m_url + ":" + m_port + "/Setting.html";

                    OpenSettingPage(settingPageLink, m_need_reload);
                    return;
                }

                // Output goes to cache/model/requiredVersion, which is the version the page asked
                // for, not necessarily the one retrieved.
                m_destPath = m_localPath + Path.DirectorySeparatorChar + m_modelName + Path.DirectorySeparatorChar + requiredVersion;

                Hashtable parameters = new Hashtable();

                // The user name and password are passed hex-encoded with PWD_ENCRYPT_KEY; s_mode
                // is stored as an int while port is converted to a string first.
                parameters.Add("codebase", null);
                parameters.Add("user", EncryptWithKey(PWD_ENCRYPT_KEY, m_user));
                parameters.Add("pwd", EncryptWithKey(PWD_ENCRYPT_KEY, m_pwd));
                parameters.Add("url", m_url);
                parameters.Add("port", m_port.ToString());
                // Throws for an unknown connection type, which ends in the catch below before
                // anything is generated.
                parameters.Add("con_type", ConnTypeToConnTypeStr(m_connType));
                parameters.Add("s_mode", m_secMode);
                parameters.Add("ptz_path", m_ptzPath);

                LogMessageEvent(this, "Generating setting page with parameters");

                m_javaUpdater.GenTargetSettingPage(m_destPath, parameters);

                if (!isUseLocalSettingPage && m_javaUpdater.IsUpdateRequired(m_modelName, requiredVersion, allowedDigestChange))
                {
                    // Runs asynchronously; opening the page then happens in
                    // javaUpdater_UpdateFilesCompleted.
                    m_javaUpdater.AsyncUpdateAllFile(m_modelName, requiredVersion, allowedDigestChange, false);
                }
                else
                {
                    LogMessageEvent(this, "No need to update java content file");

                    m_progressDialog.CloseDialog();

                    // Patching must come before opening so that the page reads the corrected
                    // command address.
                    WorkAroundSettingPageJsFile(m_destPath + Path.DirectorySeparatorChar + JAVA_SCRIPT_FILE);
                    OpenSettingPage(m_destPath + Path.DirectorySeparatorChar + "GenSetting.html", m_need_reload);
                }
            }
            catch (Exception e)
            {
                AsyncExceptionEvent(e);
            }
        }

        /// <summary>
        /// Common end of every failure path: hides rather than closes the dialog, logs, and shows
        /// the translated message.
        /// </summary>
        private void AsyncExceptionEvent(Exception e)
        {
            m_progressDialog.Hide();
            LogMessageEvent(this, "Exception : " + e.Message);
            MessageBox.Show(LangTranslationLib.LangTranslator.Translate(e.Message), LangTranslationLib.LangTranslator.Translate("Error"));
        }

        /// <summary>
        /// Log output goes to the console only.
        /// </summary>
        private void LogMessageEvent(object sender, string text)
        {
            Console.WriteLine(text);
        }

        /// <summary>
        /// Returns true when CancelUpdate did not throw; on an exception it shows the error and
        /// returns false.
        /// </summary>
        private bool m_progressDialog_CancelUpdateFiles()	//it can be both click on "X" button and "Cancel" button
        {
            try
            {
                m_javaUpdater.CancelUpdate();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate(ex.Message), LangTranslationLib.LangTranslator.Translate("Error"));
            }
            return false;
        }

        private void javaUpdater_UpdateFilesProgressChanged(int progress)
        {
            m_progressDialog.Progress = progress;
        }

        /// <summary>
        /// Finishes the remote update path the same way UpdateJavaSetting does when no update is
        /// needed, then drops the updater.
        /// </summary>
        private void javaUpdater_UpdateFilesCompleted()
        {
            LogMessageEvent(this, "Update completed");

            m_progressDialog.CloseDialog();

            WorkAroundSettingPageJsFile(m_destPath + Path.DirectorySeparatorChar + JAVA_SCRIPT_FILE);
            OpenSettingPage(m_destPath + Path.DirectorySeparatorChar + "GenSetting.html", m_need_reload);

            m_javaUpdater = null;
        }

        /// <summary>
        /// Errors, including an unknown container mode, are reported through AsyncExceptionEvent
        /// rather than thrown to the caller.
        /// </summary>
        private void OpenSettingPage(string address, bool needReload)
        {
            try
            {
                LogMessageEvent(this, "Opening setting page : " + address);

                if (m_containerMode == CONTAINER_MODE.BROWSER)
                {
                    VV.EnvironmentManager.OpenWithBrowser(address);
                }
                else if (m_containerMode == CONTAINER_MODE.DIALOG)
                {
                    VV.EnvironmentManager.OpenWithRemoteSetting(m_parent, address, needReload);
                }
                else
                {
                    throw new Exception("Cannot open setting page. Unsupported container mode");
                }
            }
            catch (Exception e)
            {
                AsyncExceptionEvent(e);
            }
        }

        /// <summary>
        /// Adds "serial,regCode" plus a NUL terminator to CX_JAVA/System/tx_reg.ini beside the
        /// Personal folder. It skips the write when the exact entry is already in the decrypted
        /// text.
        /// </summary>
        private void GenTxRegFile()
        {
            string txRegFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            DirectoryInfo parent = Directory.GetParent(txRegFile);
            // Returns quietly when the Personal folder's parent is missing; a missing
            // CX_JAVA/System folder instead makes the writer throw, and UpdateJavaSetting's catch
            // reports that.
            if (!parent.Exists)
            {
                return;
            }
            txRegFile = parent.FullName + Path.DirectorySeparatorChar + "CX_JAVA" + Path.DirectorySeparatorChar + "System" + Path.DirectorySeparatorChar + TX_REG_FILE;

            string txRegData = "";
            if (File.Exists(txRegFile))
            {
                StreamReader txRegReader = new StreamReader(txRegFile);
                txRegData = txRegReader.ReadToEnd();
                txRegData = DecryptWithKey(TX_REG_ENCRYPT_KEY, txRegData);
                txRegReader.Close();
            }

            string txRegEnrty = m_serialNum + "," + m_regCode + "\0";

            if (!txRegData.Contains(txRegEnrty))
            {
                StreamWriter txRegWriter = new StreamWriter(txRegFile, false);

                // The whole file is rewritten, because the key stream depends on character
                // position and cannot continue from the end of the old text.
                txRegData += txRegEnrty;
                txRegData = EncryptWithKey(TX_REG_ENCRYPT_KEY, txRegData);

                txRegWriter.Write(txRegData);
                txRegWriter.Close();
            }
        }

        /// <summary>
        /// Rewrites the JavaScript file line by line from a temporary copy. Each line containing
        /// "var property_cmd" is replaced unless it carries the //NO_SURESIGHT_REPLACEMENT marker.
        /// </summary>
        private void WorkAroundSettingPageJsFile(string jsPath)
        {
            StreamReader reader = null;
            StreamWriter writer = null;

            string tempPath = jsPath.Replace(JAVA_SCRIPT_FILE, TEMP_JAVA_SCRIPT_FILE);

            try
            {
                LogMessageEvent(this, "Working around with .js file");

                File.Copy(jsPath, tempPath, true);

                reader = new StreamReader(tempPath);
                writer = new StreamWriter(jsPath);

                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();

                    if ((line.Contains("var property_cmd")) && (!line.Contains("//NO_SURESIGHT_REPLACEMENT")))
                    {
                        line = "var property_cmd = \"http://" + m_url + ":" + m_port + "/web.conf;\"";
                    }

                    writer.WriteLine(line);
                }
            }
            catch (Exception ex)
            {
                // The error is reported but not rethrown, so the caller still goes on to open the
                // page.
                AsyncExceptionEvent(ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (writer != null)
                {
                    writer.Close();
                }

                // The temporary copy is removed even after a failure; errors while deleting it are
                // ignored.
                try
                {
                    File.Delete(tempPath);
                }
                catch { }
            }
        }

        /// <summary>
        /// Deletes the generated GenSetting.html from m_destPath if present and ignores any error.
        /// </summary>
        private void settingForm_LoadingCompleted()
        {
            try
            {
                if (File.Exists(m_destPath + Path.DirectorySeparatorChar + "GenSetting.html"))
                {
                    File.Delete(m_destPath + Path.DirectorySeparatorChar + "GenSetting.html");
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirrors defaultJavaPath/model/version/files into the cache. It copies only files the
        /// cache lacks and never overwrites existing ones, so cached or updated files are kept;
        /// folders below the version level are not copied.
        /// </summary>
        private void CopyFromDefaultToCache(string defaultJavaPath, string cachePath)
        {
            if (!Directory.Exists(defaultJavaPath))
            {
                throw new Exception("Local java setting is not installed");
            }
            if (!Directory.Exists(cachePath))
            {
                Directory.CreateDirectory(cachePath);
            }

            string[] models = Directory.GetDirectories(defaultJavaPath);
            foreach (string model in models)
            {
                string cacheModelPath = cachePath + Path.DirectorySeparatorChar + Path.GetFileName(model);
                if (!Directory.Exists(cacheModelPath))
                {
                    Directory.CreateDirectory(cacheModelPath);
                }

                string[] versions = Directory.GetDirectories(model);
                foreach (string version in versions)
                {
                    string cacheVersionPath = cacheModelPath + Path.DirectorySeparatorChar + Path.GetFileName(version);
                    if (!Directory.Exists(cacheVersionPath))
                    {
                        Directory.CreateDirectory(cacheVersionPath);
                    }

                    string[] files = Directory.GetFiles(version);
                    for (int i = 0; i < files.Length; ++i)
                    {
                        string fileName = Path.GetFileName(files[i]);
                        string cacheFile = cacheVersionPath + Path.DirectorySeparatorChar + fileName;

                        if (!File.Exists(cacheFile))
                        {
                            File.Copy(files[i], cacheFile, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the LinkInfo.LINK_INTERFACE value to the string the page expects; any other value
        /// throws.
        /// </summary>
        private string ConnTypeToConnTypeStr(int connType)
        {
            switch (connType)
            {
                case (int)LinkInfo.LINK_INTERFACE.LAN:
                    return CONN_TYPE_STR_LAN;
                case (int)LinkInfo.LINK_INTERFACE.BROADBAND:
                    return CONN_TYPE_STR_BROADBAND;
                case (int)LinkInfo.LINK_INTERFACE.NARROWBAND:
                    return CONN_TYPE_STR_NARROWBAND;
                default:
                    throw new Exception("Unsupported Connection Type");
            }
        }

        /// <summary>
        /// Each character is XORed with bits of a key that is stepped before every character, then
        /// written as two hex digits, so the output is twice the input length. Only the low 8 bits
        /// of each character take part.
        /// </summary>
        private static string EncryptWithKey(int ext_key, string in_string)
        {
            int key, i;
            byte ck;
            string out_string = "";

            key = ext_key;
            for (i = 0; i < in_string.Length; i++)
            {
                key = key * 137 - (key >> 24) - 17;
                ck = (byte)((key >> 3) ^ (byte)(in_string.Substring(i, 1)).ToCharArray()[0]);
                out_string += string.Format("{0:X2}", ck);
            }

            return out_string;
        }

        /// <summary>
        /// Reverses EncryptWithKey: it reads two hex digits at a time and steps the key the same
        /// way, so decoding must start from the same seed at the first character.
        /// </summary>
        private static string DecryptWithKey(int ext_key, string in_string)
        {
            int key, i, t;
            byte y;
            string out_string = "", p;

            key = ext_key;
            for (i = 0; i < in_string.Length; i += 2)
            {
                t = Convert.ToInt32(in_string.Substring(i, 2), 16);
                key = key * 137 - (key >> 24) - 17;
                y = (byte)((key >> 3) ^ t);
                p = "" + (char)y;
                out_string += p;
            }

            return out_string;
        }
    }//End of Class
}
