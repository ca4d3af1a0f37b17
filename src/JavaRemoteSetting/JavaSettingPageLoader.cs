/*
 * Loads a Java-based remote settings page for a transmitter site, either from the site itself or
 * from a local cache of installed setting packages, and then opens it. The constructor wires the
 * updater, controller and progress dialog, then copies the installed packages into the cache on a
 * background thread. After SetSiteInfo, AsyncExecute runs a chain of callbacks. It tries the
 * site's page first, and falls back to the cached default or latest version for the model.
 * ProcessRetrievedSettingHtml then fills in a generated page, downloads missing files if needed,
 * patches the script file and raises openSettingPageEvent. Shared fields such as m_modelName,
 * m_destPath and m_lastDestPath carry state between these steps and across runs.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.IO;
using LangTranslationLib;
using JavaRemoteSettingUtil;
using CalroZa.ExtendKeyFunction;

namespace JavaRemoteSetting
{
	public class JavaSettingPageLoader
	{
		public delegate void LogMessageHandler(object sender, string text);
		public delegate void AsyncExceptionHandler(Exception e);
		/// <summary>
		/// requireReload is true when the page must be loaded fresh, and false only when an already
		/// running Java session was reconnected to the site (see OpenSettingPageThread).
		/// </summary>
		public delegate void OpenSettingPage(object sender, string address, CONTAINER_MODE containerMode, bool requireReload);

		/// <summary>
		/// Seed for EncryptWithKey when the user and password are put into the page query
		/// parameters, and for the password sent by OpenSettingPageThread.
		/// </summary>
		public const int PWD_ENCRYPT_KEY = 81;
		/// <summary>
		/// Seed used in both directions for tx_reg.ini, so GenTxRegFile can decrypt what it wrote
		/// earlier.
		/// </summary>
		private const int TX_REG_ENCRYPT_KEY = 88;

		public const string CONN_TYPE_STR_LAN = "LAN";
		public const string CONN_TYPE_STR_BROADBAND = "BROADBAND";
		public const string CONN_TYPE_STR_NARROWBAND = "NARROWBAND";

		/// <summary>
		/// Model folder used when the cache has no folder for the site's model; the substitution
		/// persists in m_modelName.
		/// </summary>
		public const string DEFAULT_JAVA_MODEL = "vtc";
		/// <summary>
		/// Per-model file read by FindDefaultJavaVersion for its "default=" line, and copied into
		/// the cache by CopyInstalledJavaToCache.
		/// </summary>
		public const string MODEL_SPECIFIC_METADATA_FILE = "metadata.dat";
		public const string MODEL_SPECIFIC_METADATA_TAG_DEFAULT_VERSION = "default";
		/// <summary>
		/// Together with the minor value these give the threshold 1*1000+5 = 1005 in
		/// JavaVersionTesting.
		/// </summary>
		public const int MIN_JAVA_VERSION_REQUIRED_MAJOR = 1;
		public const int MIN_JAVA_VERSION_REQUIRED_MINOR = 5;

		public const string REMOTE_SETTING_EXE = "RemoteSetting.exe";
		public const string REMOTE_SETTING_EXE_NAME = "RemoteSetting";
		public const string REMOTE_SETTING_FORM_CAPTION = "Site Settings";
		public const string JAVA_SCRIPT_FILE = "CX_Java.js";
		/// <summary>
		/// Scratch copy that WorkAroundSettingPageJsFile reads from while it rewrites the real
		/// script file; it is deleted afterwards.
		/// </summary>
		public const string TEMP_JAVA_SCRIPT_FILE = "TEMP_CX_Java.js";

		/// <summary>
		/// Stored under CX_Java\System in the parent of the user's Personal folder, encrypted with
		/// TX_REG_ENCRYPT_KEY.
		/// </summary>
		public const string TX_REG_FILE = "tx_reg.ini";

		/// <summary>
		/// Used as the Invoke target for every logMessageEvent and openSettingPageEvent call, so
		/// those handlers run on this control's thread.
		/// </summary>
		private Control m_parent;
		/// <summary>
		/// Cache root, laid out as root\model\version\files; also the destination of
		/// CopyInstalledJavaToCache.
		/// </summary>
		private string m_localPath ;
		private string m_defaultJavaPath;

		private string m_ptzPath;

		/// <summary>
		/// Changed during a run: it is replaced by the default model when the cache lacks it, or by
		/// the series the page requires. Only SetSiteInfo resets it.
		/// </summary>
		private string m_modelName ;
		private string m_serialNum ;
		private string m_user ;
		private string m_pwd ;
		private string m_url ;
		private int m_port;
		private int m_connType;
		private int m_secMode;
		private string m_regCode;
		private bool m_isSupportWebJavaSetting;
		private bool m_isNXRSerialNoMode;
		
		/// <summary>
		/// Set in ProcessRetrievedSettingHtml before any download starts, because
		/// javaUpdater_UpdateFilesCompleted reads it to find the script and GenSetting.html.
		/// </summary>
		private string m_destPath;
		private string m_lang = "ENG001";
		private CONTAINER_MODE m_containerMode = CONTAINER_MODE.BROWSER;

		private ProgressDialog m_progressDialog;
		private JavaSettingPageUpdater m_javaUpdater;

		private JavaSettingPageController m_javaController;

		/// <summary>
		/// Set only by the background copy thread once the cache is complete; until then
		/// AsyncExecute returns without doing anything.
		/// </summary>
		private bool m_isCacheInited = false;
		private bool m_isSiteInfoSet = false;

		/// <summary>
		/// Hands the page path to OpenSettingPageThread, which takes no arguments.
		/// </summary>
		private string m_threadPathToOpen;

		private string m_lastDestPath = "";	//用来判断目的地址是否改变了，连接的端口也一样

		/// <summary>
		/// The cache copy runs asynchronously, so a caller cannot use AsyncExecute at once. If the
		/// installed package path is missing, the failure is reported through HandleAsyncException
		/// from that thread.
		/// </summary>
		public JavaSettingPageLoader(Control parent, string cachePath, string defaultJavaPath, string ptzPath)
		{
			m_parent = parent;
			m_localPath = cachePath;
			m_defaultJavaPath = defaultJavaPath;

			m_ptzPath = ptzPath;
		
			m_javaUpdater = new JavaSettingPageUpdater(m_parent);
			m_javaUpdater.logMessageEvent += new JavaSettingPageUpdater.LogMessageHandler(HandleLogMessage);
			m_javaUpdater.asyncExceptionEvent +=new JavaSettingPageUpdater.AsyncExceptionHandler(HandleAsyncException);
			m_javaUpdater.updateProgressChangedEvent += new JavaSettingPageUpdater.UpdateProgressChangedEventHandler(javaUpdater_UpdateFilesProgressChanged);
			m_javaUpdater.updateCompletedEvent += new JavaSettingPageUpdater.UpdateCompletedEventHandler(javaUpdater_UpdateFilesCompleted);
			m_javaUpdater.settingPageRetrievedEvent += new JavaSettingPageUpdater.SettingPageRetrievedEventHandler(RemoteSettingPageRetrieved);
		
			m_progressDialog = new ProgressDialog(m_parent);
			m_progressDialog.ProgressCancelEvent += new ProgressDialog.ProgressCancelEventHandler(m_progressDialog_CancelUpdateFiles);
			m_progressDialog.CreateControl();

			m_javaController = new JavaSettingPageController();
			m_javaController.logMessageEvent += new JavaSettingPageController.LogMessageHandler(HandleLogMessage);


			// Started last, after the dialog and all handlers exist, because a failure in the
			// thread goes through HandleAsyncException, which uses m_progressDialog and the
			// events.
			Thread extractJavaThread = new Thread(new ThreadStart(CopyInstalledJavaToCache));
			extractJavaThread.Start();
		}

		public void Close()
		{
			m_javaController.Close();
		}

		/// <summary>
		/// Returns the second dot-separated field of the registry version, e.g. "1.8" gives 8. It
		/// returns 0 when Java is not found or the version has only one field. int.Parse throws if
		/// that field is not numeric.
		/// </summary>
		public static int GetJavaMajorVersion()
		{
			string currentVersion = GetJavaVersion();

			int javaMajorVersion = 0;

			if (currentVersion.Trim().Equals(""))
			{
				return 0;
			}
			else	
			{
				string[] versions = currentVersion.Split('.');
				if (versions.Length >= 2)
				{
					javaMajorVersion = int.Parse(versions[1]);
					return javaMajorVersion;
				}
			}
			return 0;
		}

		/// <summary>
		/// Compares major*1000+minor against the required 1.5. Absent Java counts as 0 and always
		/// fails; on failure the download form is shown only if requested.
		/// </summary>
		public static bool JavaVersionTesting(Control parent, bool needToShowDownloadJavaForm)
		{
			string currentVersion = GetJavaVersion();

			int mainVer = 0;
			int subVer = 0;

			if (!currentVersion.Trim().Equals(""))
			{
				string[] versions = currentVersion.Split('.');
				mainVer = int.Parse(versions[0]);
				subVer = 0;
				if (versions.Length > 1)
				{
					subVer = int.Parse(versions[1]);
				}
			}

			// Example: "1.8" gives 1008, which is at least 1005 and passes; "1.4" gives 1004 and
			// fails.
			int currentValue = (mainVer * 1000) + subVer;
			int requiredValue = (MIN_JAVA_VERSION_REQUIRED_MAJOR * 1000) + MIN_JAVA_VERSION_REQUIRED_MINOR;

			if (currentValue >= requiredValue)
			{
				return true;
			}
			else
			{
				if (currentVersion.Trim().Equals(""))
				{
					currentVersion = LangTranslator.Translate("Not Installed");
				}

				if (needToShowDownloadJavaForm)
				{
					// Shown modeless with the parent as owner; the method returns false without
					// waiting for the form.
					DownloadJavaForm dijf = new DownloadJavaForm(MIN_JAVA_VERSION_REQUIRED_MAJOR + "." + MIN_JAVA_VERSION_REQUIRED_MINOR, currentVersion);
					dijf.Show(parent);
				}

			}

			return false;
		}

		/// <summary>
		/// Reads CurrentVersion, then JavaHome under the subkey of that version name. Any exception
		/// is swallowed and whatever was read so far is returned, so "" means not found.
		/// </summary>
		public static string GetJavaHome()
		{
			string registryKey = "";
			string javaHome = "";

			try
			{
				ExtendedRegistry localMachine32 = null;
				if (localMachine32 == null)
				{
					localMachine32 = ExtendedRegistry.LocalMachine32;
				}
				if (localMachine32 != null)
				{
					registryKey = (string)localMachine32.GetValue(@"SOFTWARE\JavaSoft\Java Runtime Environment", "CurrentVersion", "");
					javaHome = (string)localMachine32.GetValue(@"SOFTWARE\JavaSoft\Java Runtime Environment\" + registryKey, "JavaHome", "");

					// A JavaHome that points to a missing folder is treated the same as no entry.
					if (!Directory.Exists(javaHome))
					{
						javaHome = "";
					}

					if (registryKey == "")
					{
						return javaHome;
					}
				}
			}
			catch
			{
			}

			return javaHome;
		}

		/// <summary>
		/// Returns the CurrentVersion string only when its JavaHome folder exists; otherwise it
		/// returns "", which the version checks read as not installed.
		/// </summary>
		public static string GetJavaVersion()
		{
			string registryKey = "";

			try
			{
				ExtendedRegistry localMachine32 = null;
				if (localMachine32 == null)
				{
					localMachine32 = ExtendedRegistry.LocalMachine32;
				}
				if (localMachine32 != null)
				{
					registryKey = (string)localMachine32.GetValue(@"SOFTWARE\JavaSoft\Java Runtime Environment", "CurrentVersion", "");
					string javaHome = (string)localMachine32.GetValue(@"SOFTWARE\JavaSoft\Java Runtime Environment\" + registryKey, "JavaHome", "");

					if (!Directory.Exists(javaHome))
					{
						registryKey = "";
					}

					if (registryKey == "")
					{
						return registryKey;
					}
				}
			}
			catch
			{	
			}

			return registryKey;
		}

		/// <summary>
		/// Must be called before AsyncExecute; it also undoes any earlier model substitution,
		/// because m_modelName is overwritten here.
		/// </summary>
		public void SetSiteInfo(string modelName, string serialNum, string user, string pwd, string url, int port, int connType, int secMode, string regCode, bool isSupportWebJavaSetting, bool isNXRSerialNoMode, string lang)
		{
			m_modelName = modelName;
			m_serialNum = serialNum;
			m_user = user;
			m_pwd = pwd;
			m_url = url;
			m_port = port;
			m_connType = connType;
			m_secMode = secMode;
			m_regCode = regCode;
			m_isSupportWebJavaSetting = isSupportWebJavaSetting;
			m_isNXRSerialNoMode = isNXRSerialNoMode;
			m_lang = lang;

			m_isSiteInfoSet = true;
		}

		public void DisconnectSite(string ip, int port)
		{
			HandleLogMessage(this, "DisconnectSite=" + ip +":"+ Convert.ToString(port));
			m_javaUpdater.DisconnectSite(ip, port);
		}

		public enum CONTAINER_MODE { BROWSER, DIALOG, APPLICATION };
		/// <summary>
		/// Entry point of the chain; it returns at once while retrieval continues through updater
		/// callbacks. The mode is kept in m_containerMode and decides whether the page is generated
		/// and how it is reopened.
		/// </summary>
		public void AsyncExecute(CONTAINER_MODE mode)
		{
			if (!m_isCacheInited)
			{
				return;
			}

			if (!m_isSiteInfoSet)
			{
				HandleAsyncException(new Exception("Site Info not set"));
			}

			try
			{
				HandleLogMessage(this, "------------------------------------");
				HandleLogMessage(this, "------------------------------------");

				m_containerMode = mode;

				m_progressDialog.Caption = LangTranslator.Translate("Retrieving transmitter info...");
				m_progressDialog.Message = LangTranslator.Translate("Please wait while retrieving transmitter info...");
				m_progressDialog.Progress = 0;
				m_progressDialog.AutoShow();
				// Cancel stays disabled while only the page is fetched; RemoteSettingPageRetrieved
				// enables it only when a file download may follow.
				m_progressDialog.IsCancelEnable = false;

				if (m_isSupportWebJavaSetting)
				{
					HandleLogMessage(this, "Web Java Setting Supported : '" + m_modelName + "' , '" + m_url + ":" + m_port + "'");
					AsyncTryRetrieveRemoteSettingPage();
				}
				else
				{
					HandleLogMessage(this, "Web Java Setting Not Supported : '" + m_modelName + "' , '" + m_url + ":" + m_port + "'");
					AsyncTryRetrieveDefaultSettingPage();
				}
			}
			catch (Exception ex)
			{
				HandleAsyncException(ex);
			}
		}

		public bool HasTcpConnectionToJava()
		{
			return m_javaController.IsConnectedToJava;
		}

		public void DisconnectJavaFromSite()
		{
			m_javaController.DisconnectJavaFromSite();
		}

		#region Private Functions

		//
		// STATE 1 : 从URL尝试获得metadata 信息
		//

		void AsyncTryRetrieveRemoteSettingPage()
		{
			HandleLogMessage(this, "Retrieving setting page from remote");
		
			// Assigned with "=" rather than "+=" so that only the remote handler receives this
			// retrieval's result, replacing whichever handler a previous state installed.
			m_javaUpdater.settingPageRetrievedEvent = new JavaSettingPageUpdater.SettingPageRetrievedEventHandler(RemoteSettingPageRetrieved);
			// Points the updater at the site address (url:port) instead of a local folder.
			m_javaUpdater.ChangeLocation(m_localPath, m_url + ":" + m_port, m_serialNum);
			m_javaUpdater.AsyncRetrieveSettingPage(m_serialNum, m_isNXRSerialNoMode, m_lang);
		}


		void RemoteSettingPageRetrieved(bool isSettingPageAvaliable)
		{
			try
			{
				if (isSettingPageAvaliable)
				{
					HandleLogMessage(this, "Setting page retrieved");

					String requiredSeries;
					String requiredVersion;
					string [] mustFilePath;

					// A true result means the page carries model-specific metadata and can be
					// cached. Otherwise the page is ignored and the cached default version is
					// used.
					bool isUseModelSpecificMetaData = m_javaUpdater.GetSettingPageInfo(out requiredSeries, out requiredVersion, out mustFilePath);

					if (isUseModelSpecificMetaData)
					{
						HandleLogMessage(this, "Required Series : " + requiredSeries);
						HandleLogMessage(this, "Required Version : " + requiredVersion);

						m_progressDialog.IsCancelEnable = true;
						m_progressDialog.Caption = LangTranslator.Translate("Updating files...");
						m_progressDialog.Message = LangTranslator.Translate("Please wait while updating files...");

						//不需要在匹配版本了。
						ProcessRetrievedSettingHtml(false);
					}
					else
					{
						HandleLogMessage(this, "Setting page do not support caching, use default version for this model in cache");
						m_progressDialog.IsCancelEnable = false;

						AsyncTryRetrieveDefaultSettingPage();
					}
				}
				else
				{
					HandleLogMessage(this, "Setting page not retrieved");
					m_progressDialog.IsCancelEnable = false;

					AsyncTryRetrieveDefaultSettingPage();
				}
			}
			catch (Exception ex)
			{
				HandleAsyncException(ex);
			}
		}

		//
		// STATE 2 : 尝试在本地缓存中搜索
		//

		void AsyncTryRetrieveDefaultSettingPage()
		{
			HandleLogMessage(this, "Retrieving setting page from cache '" + m_localPath + "'");

			// Missing model folder: the default model is used from here on, including in the paths
			// built by later steps.
			if (!Directory.Exists(m_localPath + Path.DirectorySeparatorChar + m_modelName))
			{
				HandleLogMessage(this, "Not find in cache for this model, use default model 'vtc'");
				
				
				m_modelName = DEFAULT_JAVA_MODEL;			
			}

			string defaultVersion = FindDefaultJavaVersion(m_localPath, m_modelName);

			HandleLogMessage(this, "Default version in cache is '" + defaultVersion + "'");

			// Fallback order is the metadata default, then the latest version folder found by the
			// updater. If both are empty, the run ends with an error.
			if (defaultVersion == "")
			{
				HandleLogMessage(this, "Invalid default version, use latest version instead");

				defaultVersion = JavaSettingPageUpdater.FindLatestJavaVersion(m_localPath, m_modelName);

				HandleLogMessage(this, "Latest version in cache is '" + defaultVersion + "'");

				if (defaultVersion == "")
				{
					HandleAsyncException(new Exception("Transmitter do not support remote java setting. Local java setting is not installed"));
					return;
				}
			}

			// Example: cache root C:\cache, model vtc, version 2.1 gives C:\cache\vtc\2.1.
			string path = m_localPath + Path.DirectorySeparatorChar + m_modelName + Path.DirectorySeparatorChar + defaultVersion;

			// Replaces the remote handler so the cached page's result goes to
			// DefaultSettingPageRetrieved.
			m_javaUpdater.settingPageRetrievedEvent = new JavaSettingPageUpdater.SettingPageRetrievedEventHandler(DefaultSettingPageRetrieved);
			m_javaUpdater.ChangeLocation(m_localPath, path, m_serialNum);
			m_javaUpdater.AsyncRetrieveSettingPage(m_serialNum, m_isNXRSerialNoMode, m_lang);
		}

		void DefaultSettingPageRetrieved(bool isSettingPageAvaliable)
		{
			try
			{
				if (isSettingPageAvaliable)
				{
					HandleLogMessage(this, "Setting page retrieved");
					m_progressDialog.AutoHide();

					// true makes ProcessRetrievedSettingHtml skip the download branch, so the
					// dialog can be hidden here.
					ProcessRetrievedSettingHtml(true);
				}
				else
				{
					HandleLogMessage(this, "Setting page not retrieved");
					
					HandleAsyncException(new Exception("Transmitter do not support remote java setting. Local java setting is not installed"));
				}
			}
			catch (Exception ex)
			{
				HandleAsyncException(ex);
			}
		}

		//
		// STATE 3 : 使用一个设置页面更新（或不更新）所有相关的文件
		//

		void ProcessRetrievedSettingHtml(bool isUseLocalSettingPage)
		{
			try
			{
				//如果存在注册码，就把内容写进去。
				if (m_regCode.Trim() != "")
				{
					GenTxRegFile();

				}


				String requiredSeries;
				String requiredVersion;
				string[] mustFilePath;
				// Reads the info of whichever page the updater retrieved last, whether remote or
				// cached.
				m_javaUpdater.GetSettingPageInfo(out requiredSeries, out requiredVersion, out mustFilePath);

				//如果返回了系列名，需要进行模块名字的转换
				string backupModelName = m_modelName;
				// A non-empty series from the page replaces the model name. backupModelName keeps
				// the old one in case the update branch below must restore it.
				if (requiredSeries != null && requiredSeries != "")
				{
					HandleLogMessage(this, "Changed m_modelName=" + m_modelName + " to " + requiredSeries);
					m_modelName = requiredSeries;
				}

				string versionBefore = requiredVersion;
                string [] retPath = null;
                // The updater may pick a different, suitable version. When it also returns a file
                // list, that list replaces the page's list.
                requiredVersion = m_javaUpdater.GetSuitableVersion(m_modelName, requiredVersion, out retPath);
                if (retPath != null)
                {
                    mustFilePath = retPath;
                }
				 

				HandleLogMessage(this, "VersionBefore=" + versionBefore + ",GetSuitableVersion=" + requiredVersion);

				m_destPath = string.Concat(m_localPath, Path.DirectorySeparatorChar, m_modelName, Path.DirectorySeparatorChar, requiredVersion);
				HandleLogMessage(this, "m_destPath=" + m_destPath);

                //如果变化了，就连接。
                //否则不需要连接
                bool isNeedReconnect = false;
                int port = m_javaController.FindFreePortForJava();
                // Java is reconnected only when the target folder differs from the previous run.
                // The first run always connects, because m_lastDestPath starts as "".
                if (m_destPath != m_lastDestPath)
                {
                    isNeedReconnect = true;
                    m_javaController.ConnectToJava(port);
                }

                m_lastDestPath = m_destPath;

				Hashtable queryParams = new Hashtable();
				// Parameters used by GenTargetSettingPage. The user and password are sent as hex
				// from EncryptWithKey, and some values are ints, so the Hashtable holds mixed
				// types.
				queryParams.Add("codebase", null);
				queryParams.Add("user", EncryptWithKey(PWD_ENCRYPT_KEY, m_user));
				queryParams.Add("pwd", EncryptWithKey(PWD_ENCRYPT_KEY, m_pwd));
				queryParams.Add("url", m_url);
				queryParams.Add("port", m_port.ToString());
				queryParams.Add("con_type", ConnTypeToConnTypeStr(m_connType));

				queryParams.Add("s_mode", m_secMode);
				queryParams.Add("ptz_path", m_ptzPath);
				// The serial number is sent only in NXR serial-number mode, matching the
				// web.conf_<serial> URL used in WorkAroundSettingPageJsFile.
				if (m_isNXRSerialNoMode)
				{
					queryParams.Add("serial_no", m_serialNum);
					queryParams.Add("send_serial_no", "1");
				}
				queryParams.Add("lang", m_lang);


				queryParams.Add("remote_server_port", port);


				HandleLogMessage(this, "Generating setting page with parameters");
				// In APPLICATION mode no GenSetting.html is generated.
				if (m_containerMode != JavaSettingPageLoader.CONTAINER_MODE.APPLICATION)
				{
					m_javaUpdater.GenTargetSettingPage(m_destPath, queryParams);
				}

				bool isFileMissingFound = m_javaUpdater.IsUpdateRequired(m_modelName, requiredVersion, mustFilePath);
				// Files are downloaded only for a remotely retrieved page; a cached page is opened
				// as it is, even if files are missing.
				if (!isUseLocalSettingPage && isFileMissingFound)
				{
					//如果确认缺少文件，并且不是同一个目录的情况下，替换成正确的目录，再次生成一边java设置页面
					if (isFileMissingFound && versionBefore != requiredVersion)
					{
						HandleLogMessage(this, "File missing and not in the different folder.");
						requiredVersion = versionBefore;
						m_modelName = backupModelName;

						m_destPath = string.Concat(m_localPath, Path.DirectorySeparatorChar, m_modelName, Path.DirectorySeparatorChar, requiredVersion);
						if (m_containerMode != JavaSettingPageLoader.CONTAINER_MODE.APPLICATION)
						{
                            //二次生成的key和之前的一致，但是m_destpath变了。
							m_javaUpdater.GenTargetSettingPage(m_destPath, queryParams);
						}
					}

					// Runs asynchronously; javaUpdater_UpdateFilesCompleted later patches the
					// script and opens the page with isPathChanged true.
					m_javaUpdater.AsyncUpdateAllFile(m_modelName, requiredVersion, mustFilePath, false);
				}
				else
				{

					HandleLogMessage(this, "No need to update java content file");
					m_progressDialog.AutoHide();

					WorkAroundSettingPageJsFile(m_destPath + Path.DirectorySeparatorChar + JAVA_SCRIPT_FILE);
					// Treated as a changed path when Java was reconnected above or the controller
					// has no connection, so a new page load is requested.
					HandleOpenSettingPage(m_destPath + Path.DirectorySeparatorChar + "GenSetting.html", isNeedReconnect || (!m_javaController.IsConnectedToJava));
					
				}
			}
			catch (Exception ex)
			{
				HandleAsyncException(ex);
			}
		}

		/// <summary>
		/// Hides the dialog, logs and shows the translated message, then raises asyncExceptionEvent
		/// directly on the calling thread, which may be a background thread.
		/// </summary>
		void HandleAsyncException(Exception e)
		{
			m_progressDialog.AutoHide();
			HandleLogMessage(this, "Exception : " + e.Message);
			HandleLogMessage(this, "Stack Trace : " + e.StackTrace);
			MessageBox.Show(LangTranslator.Translate(e.Message), LangTranslator.Translate("Error"));

			if (asyncExceptionEvent != null)
				asyncExceptionEvent(e);
		}

		/// <summary>
		/// Writes to the console, then marshals logMessageEvent to m_parent's thread with Invoke,
		/// which waits for the handler to finish.
		/// </summary>
		void HandleLogMessage(object sender, string text)
		{
			Console.WriteLine(text);

			if (logMessageEvent != null)
				m_parent.Invoke(logMessageEvent, new object[] { sender, text });
		}

		/// <summary>
		/// In DIALOG mode, when the path is unchanged, Java is reconnected to the site on a new
		/// thread and the page is reopened without a reload. In all other cases the page is opened
		/// at once with reload true.
		/// </summary>
		void HandleOpenSettingPage(string path, Boolean isPathChanged)
		{
			if (openSettingPageEvent != null)
			{
				if (!isPathChanged && m_containerMode == CONTAINER_MODE.DIALOG)
				{
					HandleLogMessage(this, "Reconnect java to site");

					m_threadPathToOpen = path;
					Thread thread = new Thread(new ThreadStart(OpenSettingPageThread));
					thread.Start();
				}
				else
				{
					HandleLogMessage(this, "No java to reconnect");

					//Java has been connected to new library path
					m_parent.Invoke(openSettingPageEvent, new object[] { this, path, m_containerMode, true });
				}
			}
		}

		void OpenSettingPageThread()
		{
			//Reconnect java to new site
			string encodedpwd = "#" + JavaSettingPageLoader.EncryptWithKey(JavaSettingPageLoader.PWD_ENCRYPT_KEY, m_pwd);
		
			Boolean connectJava = m_javaController.ConnectJavaToSite(m_url + ":" + m_port,
				m_user,
				encodedpwd);

			if (connectJava)
			{
				// Successful reconnect: reopen without reload; otherwise the page is reloaded.
				m_parent.Invoke(openSettingPageEvent, new object[] { this, m_threadPathToOpen, m_containerMode, false });
			}
			else
			{
				m_parent.Invoke(openSettingPageEvent, new object[] { this, m_threadPathToOpen, m_containerMode, true });
			}
		}

		/// <summary>
		/// Returns true when the updater accepted the cancel, and false after showing the error.
		/// </summary>
		private bool m_progressDialog_CancelUpdateFiles()
		{
			try
			{
				m_javaUpdater.CancelUpdate();
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(LangTranslator.Translate(ex.Message), LangTranslator.Translate("Error"));
			}
			return false;
		}

		private void javaUpdater_UpdateFilesProgressChanged(int progress)
		{
			m_progressDialog.Progress = progress;
		}

		private void javaUpdater_UpdateFilesCompleted()
		{
			HandleLogMessage(this, "Update completed");
			m_progressDialog.AutoHide();

			WorkAroundSettingPageJsFile(m_destPath + Path.DirectorySeparatorChar + JAVA_SCRIPT_FILE);
			HandleOpenSettingPage(m_destPath + Path.DirectorySeparatorChar + "GenSetting.html", true);
		}

		/// <summary>
		/// Returns "" when the model folder or its metadata file is missing, or when no line
		/// matches. If several lines match, the last one wins.
		/// </summary>
		private string FindDefaultJavaVersion(string localPath, string model)
		{
			if (!Directory.Exists(localPath + Path.DirectorySeparatorChar + model))
			{
				return "";
			}

			string metaDataFile = localPath + Path.DirectorySeparatorChar + model + Path.DirectorySeparatorChar + MODEL_SPECIFIC_METADATA_FILE;
			if (!File.Exists(metaDataFile))
			{
				return "";
			}

			StreamReader sr = new StreamReader(metaDataFile);

			string defaultVersion = "";

			while (!sr.EndOfStream)
			{
				string line = sr.ReadLine();
				line = line.Trim().ToLower();
				// Lines are trimmed and lowercased first, e.g. "DEFAULT=V2.1" gives "v2.1".
				// "default = 2.1" does not match, because of the space before "=".
				if (line.StartsWith(@"default="))
				{
					defaultVersion = line.Replace("default=", "");
					defaultVersion = defaultVersion.Trim();
				}
			}
			sr.Close();

			return defaultVersion;
		}

		/// <summary>
		/// Adds the site's serial and registration code to tx_reg.ini, creating the folder when
		/// needed. The method returns without writing when the parent of the Personal folder does
		/// not exist.
		/// </summary>
		private void GenTxRegFile()
		{
			string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			DirectoryInfo dir = Directory.GetParent(path);
			if (!dir.Exists)
			{
				return;
			}

			string regFilePath = dir.FullName + Path.DirectorySeparatorChar + "CX_Java" + Path.DirectorySeparatorChar + "System";

			path = regFilePath + Path.DirectorySeparatorChar + TX_REG_FILE;

			if (!Directory.Exists(regFilePath))
			{
				Directory.CreateDirectory(regFilePath);
			}

			string plain_content = "";

			if (File.Exists(path))
			{

				StreamReader sr = new StreamReader(path);
				plain_content = sr.ReadToEnd();
				// The whole file is decrypted as one string, because every character's key depends
				// on all the characters before it.
				plain_content = DecryptWithKey(TX_REG_ENCRYPT_KEY, plain_content);

				sr.Close();
			}

			// Entries are "serial,regcode" ended by a NUL character, e.g. "S1,R9\0"; an identical
			// entry already in the file is not added again.
			string new_line = m_serialNum + "," + m_regCode + '\0';

			if (!plain_content.Contains(new_line))
			{
				StreamWriter sw = new StreamWriter(path, false);

				plain_content += new_line;
				// The full content is encrypted again from the start and the file is overwritten.
				// Encrypting only the new entry would restart the key sequence and could not be
				// decrypted together with the rest.
				plain_content = EncryptWithKey(TX_REG_ENCRYPT_KEY, plain_content);

				sw.Write(plain_content);

				sw.Close();
			}
		}

		/// <summary>
		/// Rewrites each "var property_cmd" line of the page script so it points at the site's
		/// web.conf (web.conf_&lt;serial&gt; in NXR mode). Lines marked //NO_SURESIGHT_REPLACEMENT
		/// are left alone; a missing file is skipped silently.
		/// </summary>
		private void WorkAroundSettingPageJsFile(string jsPath)
		{

			StreamReader sr = null;
			StreamWriter sw = null;

			string tempFile = jsPath.Replace(JAVA_SCRIPT_FILE, TEMP_JAVA_SCRIPT_FILE);

			if (File.Exists(jsPath))
			{
				try
				{
					HandleLogMessage(this, "Working around with .js file");

					// The original is copied first because it is overwritten while being read;
					// reading comes from the temp copy.
					File.Copy(jsPath, tempFile, true);

					sr = new StreamReader(tempFile);
					sw = new StreamWriter(jsPath);

					while (!sr.EndOfStream)
					{
						string line = sr.ReadLine();
						if (line.Contains("var property_cmd") && !line.Contains("//NO_SURESIGHT_REPLACEMENT"))
						{
							if (m_isNXRSerialNoMode)
							{
								line = "var property_cmd = \"http://" + m_url + ":" + m_port + "/web.conf_" + m_serialNum + ";\"";
							}
							else
							{
								line = "var property_cmd = \"http://" + m_url + ":" + m_port + "/web.conf;\"";
							}
						}
						sw.WriteLine(line);
					}
				}
				catch (Exception ex)
				{
					// Errors are reported but the page is still opened by the caller; both streams
					// are closed before the temp copy is deleted, and a failed delete is ignored.
					HandleAsyncException(ex);
				}
				finally
				{
					if (sr != null)
					{
						sr.Close();
					}
					if (sw != null)
					{
						sw.Close();
					}
					try
					{
						File.Delete(tempFile);
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Mirrors defaultJavaPath\model\version\files into the cache, copying only what is absent
		/// so cached or updated files are never overwritten. It runs on the constructor's thread
		/// and sets m_isCacheInited only when every model is copied.
		/// </summary>
		private void CopyInstalledJavaToCache()
		{
			try
			{
				if (System.IO.Directory.Exists(m_defaultJavaPath))
				{
					if (!System.IO.Directory.Exists(m_localPath))
					{
						System.IO.Directory.CreateDirectory(m_localPath);
					}

					string[] arrModelPath = System.IO.Directory.GetDirectories(m_defaultJavaPath);

					foreach (string modelPath in arrModelPath)
					{
						string modelName = System.IO.Path.GetFileName(modelPath);
						string filePath = m_localPath + System.IO.Path.DirectorySeparatorChar + modelName;
						if (!System.IO.Directory.Exists(filePath))
						{
							System.IO.Directory.CreateDirectory(filePath);
						}

						string metaDataFile = modelPath + System.IO.Path.DirectorySeparatorChar + MODEL_SPECIFIC_METADATA_FILE;
						string metaDataLocal = filePath + System.IO.Path.DirectorySeparatorChar + MODEL_SPECIFIC_METADATA_FILE;
						if (!System.IO.File.Exists(metaDataLocal))
						{
							// A model folder without metadata.dat makes File.Copy throw, which
							// stops the copy and leaves the cache uninitialised.
							System.IO.File.Copy(metaDataFile, metaDataLocal, false);
						}

						string[] arrVersionPath = System.IO.Directory.GetDirectories(modelPath);
						foreach (string versionPath in arrVersionPath)
						{
							string version = System.IO.Path.GetFileName(versionPath);
							string localVersionPath = filePath + System.IO.Path.DirectorySeparatorChar + version;
							if (!System.IO.Directory.Exists(localVersionPath))
							{
								System.IO.Directory.CreateDirectory(localVersionPath);
							}

							// Only the files directly in each version folder are copied;
							// subfolders are not mirrored.
							string[] localFileNameList = System.IO.Directory.GetFiles(versionPath);
							for (int i = 0; i < localFileNameList.Length; i++)
							{
								string fileName = System.IO.Path.GetFileName(localFileNameList[i]);
								string localFilePath = localVersionPath + System.IO.Path.DirectorySeparatorChar + fileName;
								if (!System.IO.File.Exists(localFilePath))
								{
									System.IO.File.Copy(localFileNameList[i], localFilePath, false);
								}
							}
						}
					}
					m_isCacheInited = true;
				}
				else
				{
					// Goes to the catch below, so the missing package is reported through
					// HandleAsyncException.
					throw new Exception("Local java setting is not installed, path is " + m_defaultJavaPath);
				}
			}
			catch (Exception ex)
			{
				HandleAsyncException(ex);
			}
		}

		//
		// Helper Functions
		//

        public static string ConnTypeToConnTypeStr(int connType)
        {
            // Any value other than LAN, BROADBAND or NARROWBAND throws;
            // ProcessRetrievedSettingHtml catches this and ends the run.
            switch (connType)
            {
                case (int)RemoteConnectionDialog.CONN_TYPE.LAN:
                    return CONN_TYPE_STR_LAN;
                case (int)RemoteConnectionDialog.CONN_TYPE.BROADBAND:
                    return CONN_TYPE_STR_BROADBAND;
                case (int)RemoteConnectionDialog.CONN_TYPE.NARROWBAND:
                    return CONN_TYPE_STR_NARROWBAND;
                default:
                    throw new Exception("Unsupported Connection Type");
            }
        }

		//用于编码密码，生成连接字符的。
		public static string EncryptWithKey(int ext_key, string in_string)
		{
			int i;
			int ext_key_local = ext_key;
			string out_string = "";

			// Each input character becomes two uppercase hex digits, so the output is twice as
			// long, and an empty input gives "".
			for (i = 0; i < in_string.Length; i++)
			{
				// The key advances before each character, so the same character encodes
				// differently at each position. Example with key 81: 81*137-0-17 = 11080, 11080>>3
				// = 1385, low byte 0x69, and 'A' (0x41) XOR 0x69 = 0x28, so "A" gives "28".
				ext_key_local = (ext_key_local * 137 - (ext_key_local>>24) - 17);
				// Both casts keep only the low byte, so a character above 255 loses its high bits,
				// and the int arithmetic wraps in an unchecked context.
				byte temp = (Byte)((byte)(ext_key_local>>3) ^ (Byte)in_string.Substring(i, 1).ToCharArray()[0]);
				out_string += String.Format("{0:X2}", temp);
			}

			return out_string;
		}

		/// <summary>
		/// Reverses EncryptWithKey with the same seed: it reads two hex digits per step, advances
		/// the key the same way and XORs back. An odd-length input makes Substring throw.
		/// </summary>
		private static string DecryptWithKey(int ext_key, string in_string)
		{
			int i;
			Int32 temp_int;
			int ext_key_local = ext_key;
			string out_string = "";

			for (i = 0; i < in_string.Length; i+=2)
			{
                temp_int = Convert.ToInt32(in_string.Substring(i, 2), 16);
				ext_key_local = (ext_key_local * 137 - (ext_key_local >> 24) - 17);
				byte temp = (Byte)((byte)(ext_key_local >> 3) ^ (Byte)temp_int);

				out_string += (char)temp;
			}

			return out_string;
		}

		#endregion



		/// <summary>
		/// Public delegate fields rather than events. Log and open-page handlers are called on
		/// m_parent's thread; the exception handler is called on whatever thread failed.
		/// </summary>
		public AsyncExceptionHandler asyncExceptionEvent;
		public LogMessageHandler logMessageEvent;
		public OpenSettingPage openSettingPageEvent;
	}
}
