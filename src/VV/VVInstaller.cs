/*
 * Runs as a custom installer action for the application setup. On install it opens a timestamped
 * log in a shared documents folder and records the install folder in the registry. It then
 * re-registers a fixed set of ActiveX controls and filter DLLs from the system folder with
 * regsvr32, requests demo licenses for three license types, copies bundled support files into
 * shared folders, widens folder permissions and writes several registry values. After the setup
 * engine commits, the Committed handler precompiles the main executable with ngen. Failures in
 * ActiveX registration, license setup and data folder preparation abort the install; most other
 * steps log or swallow their errors.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.Win32;

using CalroZa.ExtendKeyFunction;

namespace VV
{
    /// <summary>
    /// RunInstaller(true) lets the setup engine or installutil find this class and call Install,
    /// Commit and Uninstall on it.
    /// </summary>
    [RunInstaller(true)]
    public class VVInstaller : Installer
    {
        /// <summary>
        /// Tool that the ActiveX steps launch. The /s switch suppresses its dialog boxes, and /u
        /// unregisters instead of registering.
        /// </summary>
        private const string REGISTER_ACTIVEX_PROGRAME_NAME = "regsvr32.exe";
        private const string VMS_SDK_NAME = "GarraRex_VMS.ocx";
        private const string VMS_PRO_SDK_NAME = "GarraRex_VMS_PRO.ocx";
        private const string VMS_PLAYBACK_SDK_NAME = "GarraRex_VMS_PLAYBACK.ocx";
        private const string VMS_PRO_PLAYBACK_SDK_NAME = "GarraRex_VMS_PRO_PLAYBACK.ocx";
        private const string VMS_SLINK_SDK_NAME = "GarraRex_SLINK_SDK.ocx";
        private const string VMS_SLINK_PRO_SDK_NAME = "GarraRex_SLINK_PRO_SDK.ocx";
        private const string VMS_UPNP_SDK_NAME = "GarraRex_UPnP_SDK.ocx";
        private const string VMS_UPNP_PRO_SDK_NAME = "GarraRex_UPnP_PRO_SDK.ocx";
        private const string VMS_ONVIF_SDK_NAME = "GarraRexOnvif.ocx";
        private const string VMS_ONVIF_AV_SOURCE_FILTER_NAME = "AVSourceFilter.dll";
        private const string VMS_ONVIF_INFTEE_FILTER_NAME = "InfTee.dll";

        private const string ACTIVEX_FOLDER_NAME = "GarraRexActiveXSureSightLB_1.53.12";
        private const string ACTIVEX_FOLDER_NAME_FOR_GARRAREX = "GarraRex";
        private const string ACTIVEX_FOLDER_NAME_FOR_ONVIF = "Onvif";

        /// <summary>
        /// Created by InitializeComponent and released in Dispose(true).
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Log file and writer shared by Install, Uninstall and every helper that calls WriteToLog.
        /// The writer stays null if opening the log failed, and logging then does nothing. CloseLog
        /// closes it but does not reset the field.
        /// </summary>
        private FileInfo m_logFileInfo;
        private StreamWriter m_logWriter;

        /// <summary>
        /// Releases the component container only on explicit disposal, then lets the base Installer
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Must run before anything uses components, so the constructor calls it first.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        /// <summary>
        /// Shared data folder for the install and uninstall logs: the common documents path plus
        /// the application folder name. As a field initializer it is evaluated once per instance,
        /// before the constructor body runs, so EnvironmentManager must already work at that point.
        /// </summary>
        string APPLICATION_DRIVE = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV";

        /// <summary>
        /// Hooks VVInstaller_Committed to the Committed event. Native image generation therefore
        /// runs only after the whole install transaction has committed, not during Install, where a
        /// rollback could still follow.
        /// </summary>
        public VVInstaller()
        {
            InitializeComponent();

            this.Committed += new InstallEventHandler(VVInstaller_Committed);
        }

        /*
         * This override will only be called under situations when the custom actions are performed.
         * Can't depend on this override to determine exactly what to restore.
         * Use savedState dictionary to reverse actions performed that's all!
         * */
        public override void Commit(System.Collections.IDictionary savedState)
        {
            // The base implementation raises Committing and Committed. Without this call,
            // VVInstaller_Committed would not run.
            base.Commit(savedState);
        }

        /// <summary>
        /// Precompiles the installed executable into a native image with the runtime's ngen tool.
        /// The tool path is the current runtime directory, which already ends with a separator,
        /// plus ngen.exe. If either the tool or the executable is missing, nothing happens. Every
        /// exception is swallowed, so a failure here never fails or rolls back an install that has
        /// already committed.
        /// </summary>
        private void VVInstaller_Committed(object sender, InstallEventArgs e)
        {
            try
            {
                string ngenexepath = RuntimeEnvironment.GetRuntimeDirectory() + "ngen.exe";
                if (File.Exists(ngenexepath))
                {
                    string targetDir = "";
                    // assemblyPath is the full path of this installer assembly, and its folder
                    // part is the install folder. If the parameter is absent, targetDir stays
                    // empty and the check below looks for the executable at the root of the
                    // current drive.
                    if ((Context.Parameters["assemblyPath"] != null) && (Context.Parameters["assemblyPath"] != string.Empty))
                    {
                        string fullname = Context.Parameters["assemblyPath"];
                        // Keeps everything before the last separator. For example, a value ending
                        // in \App\VV.dll gives a targetDir ending in \App. A value with no
                        // separator makes LastIndexOf return -1 and Substring throw, and the outer
                        // catch absorbs that.
                        targetDir = fullname.Substring(0, fullname.LastIndexOf(Path.DirectorySeparatorChar));
                    }
                    if (File.Exists(targetDir + Path.DirectorySeparatorChar + "sureSIGHTVV.exe"))
                    {
                        ProcessStartInfo info = new ProcessStartInfo();
                        info.FileName = ngenexepath;
                        // The path is quoted so that an install folder with spaces reaches ngen as
                        // one argument.
                        info.Arguments = "install \"" + targetDir + Path.DirectorySeparatorChar + "sureSIGHTVV.exe\"";
                        info.WindowStyle = ProcessWindowStyle.Hidden;

                        Process runngen = Process.Start(info);
                        // Waits at most 300000 ms, which is five minutes. On timeout the handler
                        // returns and ngen keeps running by itself.
                        runngen.WaitForExit(300000);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows a modal message box that stays above the setup UI and returns the button chosen.
        /// The owner is a 1x1 form placed 10 pixels past the bottom-right corner of the whole
        /// virtual screen, so it is shown but lies off every monitor. Showing and focusing it, then
        /// making it TopMost, brings the owned message box to the front. The form is disposed once
        /// the user answers.
        /// </summary>
        private DialogResult ShowTopMostMessageBox(string message, string title, MessageBoxButtons button, MessageBoxIcon icon, MessageBoxDefaultButton defaultBtn)
        {
            Form temp = new Form();
            temp.Size = new System.Drawing.Size(1, 1);
            temp.StartPosition = FormStartPosition.Manual;
            System.Drawing.Rectangle rect = SystemInformation.VirtualScreen;
            temp.Location = new System.Drawing.Point(rect.Right + 10, rect.Bottom + 10);
            temp.Show();
            temp.Focus();
            temp.BringToFront();
            // TopMost is set after Show so that the already visible owner window is raised above
            // other top-level windows before the box opens.
            temp.TopMost = true;
            DialogResult result = MessageBox.Show(temp, message, title, button, icon, defaultBtn);
            temp.Dispose();
            return result;
        }

        /// <summary>
        /// Runs the install steps in a fixed order: log, install path, ActiveX re-registration,
        /// licenses, file copies, folder permissions, registry values and error reporting settings.
        /// base.Install runs first so the standard installer work is done before any custom step.
        /// An InstallException from the ActiveX or license sections makes the setup engine roll the
        /// install back.
        /// </summary>
        public override void Install(System.Collections.IDictionary stateSaver)
        {
            base.Install(stateSaver);

            #region Install Log
            try
            {
                // The folder is created when missing, and its permissions are widened in both
                // branches. A folder left from an earlier install with narrower rights is
                // therefore opened up before the log is created in it.
                if (!Directory.Exists(APPLICATION_DRIVE))
                {
                    Directory.CreateDirectory(APPLICATION_DRIVE);
                    EnvironmentManager.ChangeDirectoryToFullAccessRightToEveryone(APPLICATION_DRIVE);
                }
                else
                {
                    EnvironmentManager.ChangeDirectoryToFullAccessRightToEveryone(APPLICATION_DRIVE);
                }
                //-------------------------------------------------------------
                //  Delete old log file
                //-------------------------------------------------------------
                string logFile = APPLICATION_DRIVE + Path.DirectorySeparatorChar + "InstallLog" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
                // The name carries a timestamp from year down to second. A file with that exact
                // name can exist only if another run started within the same second, and then it
                // is replaced.
                if (File.Exists(logFile))
                {
                    File.Delete(logFile);
                }

                // The ONVIF settings file in the shared folder is deleted on every install, so the
                // application starts with a new ONVIF configuration afterwards.
                string fileDir = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + Global.ONVIF_SETTING_FILE_NAME;
                if (File.Exists(fileDir))
                {
                    File.Delete(fileDir);
                }

                // AutoFlush makes each WriteToLog line reach the disk at once, so the log stays
                // readable even if the install aborts before CloseLog. Any failure in this block
                // leaves m_logWriter null, and the install goes on without a log.
                m_logFileInfo = new FileInfo(logFile);
                m_logWriter = m_logFileInfo.CreateText();
                m_logWriter.AutoFlush = true;
            }
            catch
            {
            }
            // Written after the try so it is attempted even when the log could not be opened;
            // WriteToLog then does nothing.
            WriteToLog("Begin");
            #endregion

            ///////////////////////////////////////////////////////////////
            //  Start unregister and upgrade ActiveX Codes
            ///////////////////////////////////////////////////////////////
            string installedPath = "";
            // The install folder is found the same way as in VVInstaller_Committed and is then
            // stored in the registry. This code is not inside a try, so a value without a
            // separator makes Substring throw and the exception leaves Install.
            if ((Context.Parameters["assemblyPath"] != null) && (Context.Parameters["assemblyPath"] != string.Empty))
            {
                string fullname = Context.Parameters["assemblyPath"];
                installedPath = fullname.Substring(0, fullname.LastIndexOf(Path.DirectorySeparatorChar));
                SaveInstallationPath(installedPath);
            }
            // Only logs whether the updater executable is present. A missing file does not stop
            // the install.
            if (File.Exists(installedPath + Path.DirectorySeparatorChar + "InsUpd.exe"))
            {
                WriteToLog("Exist=" + installedPath + Path.DirectorySeparatorChar + "InsUpd.exe");
            }
            else
            {
                WriteToLog("Error->Not Exist=" + installedPath + Path.DirectorySeparatorChar + "InsUpd.exe");
            }

            // Find the path of the system folder (\windows\system32)
            string sd = Environment.GetFolderPath(Environment.SpecialFolder.System);
            // Each control is first unregistered and then registered again. The unregister call
            // has its own try, so a failure to start it is only logged. The register call has no
            // try of its own, so for the four SDK controls an exception there reaches the outer
            // catch and aborts the install.
            try
            {
                #region Unreg old ActiveX
                Process p = null;

                // The numbered log entries mark which of the four SDK controls was being handled
                // if the install stops here.
                WriteToLog("Upgrade SDK 1");
                try
                {
                    // Quotes keep the system folder path as one argument. Only an exception from
                    // starting the process is caught. The tool's exit code is not read, so an
                    // unregister that runs but does nothing is not noticed.
                    p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/s /u \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_GARRAREX + Path.DirectorySeparatorChar + VMS_SDK_NAME + "\"");
                    p.WaitForExit();
                }
                catch (Exception ex)
                {
                    WriteToLog(ex.Message);
                }
                // WaitForExit without a timeout blocks until registration finishes, so the
                // controls are registered strictly one after another.
                p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/s \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_GARRAREX + Path.DirectorySeparatorChar + VMS_SDK_NAME + "\"");
                p.WaitForExit();

                WriteToLog("Upgrade SDK 2");
                try
                {
                    p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/s /u \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_GARRAREX + Path.DirectorySeparatorChar + VMS_PLAYBACK_SDK_NAME + "\"");
                    p.WaitForExit();
                }
                catch (Exception ex)
                {
                    WriteToLog(ex.Message);
                }
                p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/s \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_GARRAREX + Path.DirectorySeparatorChar + VMS_PLAYBACK_SDK_NAME + "\"");
                p.WaitForExit();

                WriteToLog("Upgrade SDK 3");
                try
                {
                    p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/s /u \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_GARRAREX + Path.DirectorySeparatorChar + VMS_SLINK_SDK_NAME + "\"");
                    p.WaitForExit();
                }
                catch (Exception ex)
                {
                    WriteToLog(ex.Message);
                }
                p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/s \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_GARRAREX + Path.DirectorySeparatorChar + VMS_SLINK_SDK_NAME + "\"");
                p.WaitForExit();

                WriteToLog("Upgrade SDK 4");
                try
                {
                    p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/s /u \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_GARRAREX + Path.DirectorySeparatorChar + VMS_UPNP_SDK_NAME + "\"");
                    p.WaitForExit();
                }
                catch (Exception ex)
                {
                    WriteToLog(ex.Message);
                }
                p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/s \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_GARRAREX + Path.DirectorySeparatorChar + VMS_UPNP_SDK_NAME + "\"");
                p.WaitForExit();

                // The ONVIF filters and control each have their own outer try. Any failure with
                // them, including the register call, is only logged, and the remaining steps
                // continue.
                try
                {
                    WriteToLog("Upgrade Onvif SDK-AVSource");
                    try
                    {
                        // Builds <system folder>\ACTIVEX_FOLDER_NAME\Onvif\AVSourceFilter.dll, in
                        // the ONVIF subfolder rather than the SDK subfolder used above.
                        p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/s /u \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_ONVIF + Path.DirectorySeparatorChar + VMS_ONVIF_AV_SOURCE_FILTER_NAME + "\"");
                        p.WaitForExit();
                    }
                    catch (Exception ex)
                    {
                        WriteToLog(ex.Message);
                    }
                    p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/s \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_ONVIF + Path.DirectorySeparatorChar + VMS_ONVIF_AV_SOURCE_FILTER_NAME + "\"");
                    p.WaitForExit();

                }
                catch (Exception aa)
                {
                    WriteToLog("Upgrade Onvif SDK-AVSource error=" + aa.Message);
                }

                try
                {
                    WriteToLog("Upgrade Onvif InfTee.dll");
                    try
                    {
                        p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/s /u \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_ONVIF + Path.DirectorySeparatorChar + VMS_ONVIF_INFTEE_FILTER_NAME + "\"");
                        p.WaitForExit();
                    }
                    catch (Exception ex)
                    {
                        WriteToLog(ex.Message);
                    }
                    p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/s \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_ONVIF + Path.DirectorySeparatorChar + VMS_ONVIF_INFTEE_FILTER_NAME + "\"");
                    p.WaitForExit();

                }
                catch (Exception aa)
                {
                    WriteToLog("Upgrade Onvif InfTee.dll error=" + aa.Message);
                }

                try
                {
                    // The ONVIF control is registered last, after the two filter DLLs.
                    WriteToLog("Upgrade Onvif GarraRex");
                    try
                    {
                        p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/s /u \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_ONVIF + Path.DirectorySeparatorChar + VMS_ONVIF_SDK_NAME + "\"");
                        p.WaitForExit();
                    }
                    catch (Exception ex)
                    {
                        WriteToLog(ex.Message);
                    }
                    p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/s \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_ONVIF + Path.DirectorySeparatorChar + VMS_ONVIF_SDK_NAME + "\"");
                    p.WaitForExit();
                }
                catch (Exception aa)
                {
                    WriteToLog("Upgrade Onvif GarraRex error=" + aa.Message);
                }
                #endregion
            }
            catch (Exception ex2)
            {
                WriteToLog("Reg activeX error=" + ex2.Message);
                throw new InstallException("Reg activeX error=" + ex2.Message);
            }

            #region License setup
            try
            {
                // The hardware ID is saved once. Then, for each of the three license types, the
                // manager is switched with SetLicenseType, and a demo license is requested only if
                // that type is not already registered. An existing registration is therefore left
                // alone on reinstall.
                LicenseManager licenseMng = new LicenseManager(installedPath);
                licenseMng.SaveHardwareID();
                licenseMng.SetLicenseType(LicenseManager.LicenseType.SiteMap);

                if (!licenseMng.IsRegistered())
                {
                    WriteToLog("Add siteMAP demo license");
                    int nErrCode = 0;
                    string errMsg = "";
                    // RunAsDemoVersion reports failure through its return value and the two ref
                    // arguments, and such a failure is only logged. An exception from any license
                    // call instead aborts the install through the catch below.
                    if (licenseMng.RunAsDemoVersion(ref nErrCode, ref errMsg))
                    {
                        WriteToLog("End add siteMAP demo license");
                    }
                    else
                    {
                        WriteToLog("Error->End add siteMAP demo license, errorCode=" + nErrCode + ",Error=" + errMsg);
                    }
                }
                // SetLicenseType must come before IsRegistered, because IsRegistered and
                // RunAsDemoVersion act on whichever type was set last.
                licenseMng.SetLicenseType(LicenseManager.LicenseType.SiteCheck);
                if (!licenseMng.IsRegistered())
                {
                    WriteToLog("Add siteCHECK demo license");
                    int nErrCode = 0;
                    string errMsg = "";
                    if (licenseMng.RunAsDemoVersion(ref nErrCode, ref errMsg))
                    {
                        WriteToLog("End add siteCHECK demo license");
                    }
                    else
                    {
                        WriteToLog("Error->End add siteCHECK demo license, errorCode=" + nErrCode + ",Error=" + errMsg);
                    }
                }
                licenseMng.SetLicenseType(LicenseManager.LicenseType.SureSightLite);
                if (!licenseMng.IsRegistered())
                {
                    WriteToLog("Add sureSIGHT lite demo license");
                    int nErrCode = 0;
                    string errMsg = "";
                    if (licenseMng.RunAsDemoVersion(ref nErrCode, ref errMsg))
                    {
                        WriteToLog("End add sureSIGHT lite demo license");
                    }
                    else
                    {
                        WriteToLog("Error->End add sureSIGHT lite demo license, errorCode=" + nErrCode + ",Error=" + errMsg);
                    }
                }
            }
            catch (Exception aa)
            {
                WriteToLog("Install license error=" + aa.Message);
                throw new InstallException("Install license error=" + aa.Message);
            }
            #endregion

            // These three copies swallow their own errors, so a missing source folder never stops
            // the install. UpdateDataFolder has no try, so a permission failure there propagates
            // out of Install.
            WritePTZToCommonPath(installedPath);
            WriteJavaSettingFileToCommonPath(installedPath);
            WriteJavaNetToCommonPath(installedPath);
            UpdateDataFolder();
            UpdateRegistry();
            DisableCrashReportChecking();
            WriteToLog("Finished");
            // Reached only when every earlier step returned normally.
            CloseLog();
        }

        /// <summary>
        /// Writes three DWORD values under the Windows Error Reporting key in the 64-bit machine
        /// registry view. ExtendedRegistry.LocalMachine64 is read again before each write, and a
        /// null result skips only that write. Any exception is logged and swallowed, so these
        /// settings never stop the install.
        /// </summary>
        private void DisableCrashReportChecking()
        {
            try
            {
                WriteToLog("DisableCrashReportChecking");
                ExtendedRegistry exReg;
                exReg = ExtendedRegistry.LocalMachine64;
                if (exReg != null)
                {
                    exReg.SetValue(@"SOFTWARE\Microsoft\Windows\Windows Error Reporting", "ForceQueue", "1", ExtendedRegistry.ValueKind.DWord);
                }
                exReg = ExtendedRegistry.LocalMachine64;
                if (exReg != null)
                {
                    // DefaultConsent lives in the Consent subkey, while the other two values sit
                    // directly on the Windows Error Reporting key.
                    exReg.SetValue(@"SOFTWARE\Microsoft\Windows\Windows Error Reporting\Consent", "DefaultConsent", "1", ExtendedRegistry.ValueKind.DWord);
                }
                exReg = ExtendedRegistry.LocalMachine64;
                if (exReg != null)
                {
                    exReg.SetValue(@"SOFTWARE\Microsoft\Windows\Windows Error Reporting", "DontShowUI", "1", ExtendedRegistry.ValueKind.DWord);
                }
            }
            catch (Exception ex)
            {
                WriteToLog(ex.Message);
            }
        }

        /// <summary>
        /// Stores ShowPlaybackLogAgainHelp as the string "true" under the settings key, creating
        /// the key if needed. Registry.CurrentUser is the hive of whichever account runs the
        /// installer. Errors are swallowed.
        /// </summary>
        private void UpdateRegistry()
        {
            #region Add new registry setting for new version
            try
            {
                // Add new registry setting for new verion
                using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH))
                {
                    if (k != null)
                    {
                        k.SetValue("ShowPlaybackLogAgainHelp", "true");
                    }
                }
            }
            catch
            { }
            #endregion
        }

        /// <summary>
        /// Makes sure the application data folder and the license folder exist under the common
        /// documents path. It grants everyone full access to both, whether they were just created
        /// or already existed. There is no try here, so an exception escapes to Install.
        /// </summary>
        private void UpdateDataFolder()
        {
            // Change permission for the data and license folders
            if (!Directory.Exists(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV"))
            {
                Directory.CreateDirectory(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV");
                EnvironmentManager.ChangeDirectoryToFullAccessRightToEveryone(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV");
            }
            else
            {
                EnvironmentManager.ChangeDirectoryToFullAccessRightToEveryone(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV");
            }
            if (!Directory.Exists(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTLicense"))
            {
                Directory.CreateDirectory(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTLicense");
                EnvironmentManager.ChangeDirectoryToFullAccessRightToEveryone(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTLicense");
            }
            else
            {
                EnvironmentManager.ChangeDirectoryToFullAccessRightToEveryone(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTLicense");
            }
        }

        /// <summary>
        /// Copies the default remote-setting folder from the install folder into
        /// JavaRemoteSettingUtil\JavaRemoteSetting under the common documents path, inside the
        /// folder named by ACTIVEX_FOLDER_NAME_FOR_GARRAREX. Nothing happens if the source folder
        /// is missing. Any error, including one from CopyAll, is swallowed without a log entry.
        /// </summary>
        private void WriteJavaSettingFileToCommonPath(string installedPath)
        {
            try
            {
                WriteToLog("WriteJavaSettingFileToCommonPath,installedPath=" + installedPath);
                string oldVVPath = installedPath + Path.DirectorySeparatorChar + "JavaRemoteSettingUtil" + Path.DirectorySeparatorChar + "JavaRemoteSetting" + Path.DirectorySeparatorChar + "Default";
                string newVVPath = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_GARRAREX + Path.DirectorySeparatorChar + "JavaRemoteSettingUtil" + Path.DirectorySeparatorChar + "JavaRemoteSetting";
                WriteToLog("oldVVPath=" + oldVVPath);
                if (Directory.Exists(oldVVPath))
                {
                    if (!Directory.Exists(newVVPath))
                    {
                        Directory.CreateDirectory(newVVPath);
                    }
                    EnvironmentManager.CopyAll(new DirectoryInfo(oldVVPath), new DirectoryInfo(newVVPath));
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Copies the PTZ_Driver and Log files shipped in the install folder's SDK folder into the
        /// same layout under the shared data folder. Only files directly inside each folder are
        /// copied, and existing targets are overwritten. Errors go to AsyncLogWriter.logCatch
        /// instead of the install log.
        /// </summary>
        private void WritePTZToCommonPath(string installedPath)
        {
            try
            {
                WriteToLog("WritePTZToCommonPath,installedPath=" + installedPath);
                string Log = "Log";
                // Both paths end with a separator, so subfolder names such as PTZ_Driver can be
                // appended directly.
                string oldVVPath = installedPath + Path.DirectorySeparatorChar + "GarraRex_SDK" + Path.DirectorySeparatorChar;
                WriteToLog("oldVVPath=" + oldVVPath);
                string newVVPath = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "GarraRex_SDK" + Path.DirectorySeparatorChar;
                WriteToLog("newVVPath=" + newVVPath);
                
                if (Directory.Exists(oldVVPath))
                {
                    if (!Directory.Exists(newVVPath))
                    {
                        Directory.CreateDirectory(newVVPath);
                    }
                    // A target subfolder is created only when the matching source subfolder
                    // exists.
                    if (Directory.Exists(oldVVPath + "PTZ_Driver") && !Directory.Exists(newVVPath + "PTZ_Driver"))
                    {
                        Directory.CreateDirectory(newVVPath + "PTZ_Driver");
                    }
                    if (Directory.Exists(oldVVPath + Log) && !Directory.Exists(newVVPath + Log))
                    {
                        Directory.CreateDirectory(newVVPath + Log);
                    }

                    DirectoryInfo folder = null;
                    FileInfo[] files = null;

                    if (Directory.Exists(oldVVPath + "PTZ_Driver"))
                    {
                        folder = new DirectoryInfo(oldVVPath + "PTZ_Driver");
                        files = folder.GetFiles();
                        for (int i = 0; i < files.Length; i++)
                        {
                            File.Copy(files[i].FullName, newVVPath + "PTZ_Driver" + Path.DirectorySeparatorChar + files[i].Name, true);
                            FileInfo fi = new FileInfo(newVVPath + "PTZ_Driver" + Path.DirectorySeparatorChar + files[i].Name);
                            // Resets the copy's attributes to Normal, which clears a read-only or
                            // hidden flag carried over from the installed file so the application
                            // can later overwrite it.
                            fi.Attributes = FileAttributes.Normal;
                        }
                    }
                    if (Directory.Exists(oldVVPath + Log))
                    {
                        folder = new DirectoryInfo(oldVVPath + Log);
                        files = folder.GetFiles();
                        for (int i = 0; i < files.Length; i++)
                        {
                            File.Copy(files[i].FullName, newVVPath + Log + Path.DirectorySeparatorChar + files[i].Name, true);
                            FileInfo fi = new FileInfo(newVVPath + Log + Path.DirectorySeparatorChar + files[i].Name);
                            fi.Attributes = FileAttributes.Normal;
                        }
                    }
                }
            }
            catch (Exception aa)
            {
                MelveTix.AsyncLogWriter.logCatch(this, aa);
            }
        }

        /// <summary>
        /// Copies the files directly inside the install folder's Java_to_.NET folder into the
        /// shared data folder, overwriting existing ones. Subfolders are not copied, and file
        /// attributes are kept. Errors go to AsyncLogWriter.logCatch.
        /// </summary>
        private void WriteJavaNetToCommonPath(string installedPath)
        {
            try
            {
                WriteToLog("WriteJavaNetToCommonPath,installedPath=" + installedPath);
                string oldVVPath = installedPath + Path.DirectorySeparatorChar + "JavaRemoteSettingUtil" + Path.DirectorySeparatorChar + "Java_to_.NET" + Path.DirectorySeparatorChar;
                WriteToLog("oldVVPath=" + oldVVPath);
                string newVVPath = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "Java_to_.NET" + Path.DirectorySeparatorChar;
                WriteToLog("newVVPath=" + newVVPath);

                if (Directory.Exists(oldVVPath))
                {
                    if (!Directory.Exists(newVVPath))
                    {
                        Directory.CreateDirectory(newVVPath);
                    }

                    DirectoryInfo folder = null;
                    FileInfo[] files = null;

                    if (Directory.Exists(oldVVPath))
                    {
                        folder = new DirectoryInfo(oldVVPath);
                        files = folder.GetFiles();
                        for (int i = 0; i < files.Length; i++)
                        {
                            // newVVPath already ends with a separator, so only the file name is
                            // appended.
                            File.Copy(files[i].FullName, newVVPath + files[i].Name, true);
                        }
                    }
                }
            }
            catch (Exception aa)
            {
                MelveTix.AsyncLogWriter.logCatch(this, aa);
            }
        }

        /// <summary>
        /// Offers to remove data left by an earlier install, with a scope that depends on the
        /// software model. Lite and Business can remove the local database file and the per-user
        /// settings; Professional can remove only the settings. Any other model does nothing. Each
        /// removal needs two Yes answers, and every box defaults to No, so pressing Enter keeps the
        /// data.
        /// </summary>
        private void DeleteOldSettings()
        {
            #region 2. Delete old settings
            if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Lite || Global.SoftwareModel == Global.SOFTWARE_MODEL.Business)
            {
                

                #region Delete own databaes
                try
                {
                    string dataFileName = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "VMS.sdf";
                    WriteToLog("DataFilePath=" + dataFileName);

                    // The && chain short-circuits. The prompts appear only if the database file
                    // exists, and the second prompt appears only after a Yes to the first.
                    if (File.Exists(dataFileName) &&
                        ShowTopMostMessageBox("Do you want to remove your old database?\n\nIt including your site, account information...etc", "Database", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes &&
                        ShowTopMostMessageBox("Warning! Your old database will be removed, are you sure?", "Database", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        WriteToLog("Going to remove own database now");
                        if (File.Exists(dataFileName))
                        {
                            // Before deletion, the database is copied to a VMS_ file stamped down
                            // to the second.
                            string dataFileName2 = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "VMS_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".sdf";
                            try
                            {
                                File.Copy(dataFileName, dataFileName2, true);
                                WriteToLog("Backup database to " + dataFileName2);
                            }
                            catch (Exception aa)
                            {
                                WriteToLog("Backup database to " + dataFileName2 + ", is error=" + aa.Message);
                            }

                            // Runs even when the backup copy above failed, because that failure is
                            // only logged.
                            File.Delete(dataFileName);
                            WriteToLog("Removed own database");
                        }
                    }
                }
                catch (Exception aa)
                {
                    WriteToLog("Error=" + aa.Message);
                }
                #endregion

                // Settings removal is asked separately from database removal, so the user can keep
                // one and drop the other.
                if (ShowTopMostMessageBox("Do you want to remove your old settings for sureSIGHT?\n\nIt including the saved windows position, On screen display color...etc", "Per user settings", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes &&
                    ShowTopMostMessageBox("Warning! Your old settings will be removed, are you sure?", "Per user settings", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    #region Remove registry
                    try
                    {
                        WriteToLog("Going to remove registry1 now");
                        // Deletes every subkey tree under the main settings key. The key itself
                        // and any values directly on it stay in place.
                        using (RegistryKey sk = Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH_MAIN, true))
                        {
                            if (sk != null)
                            {
                                string[] keys = sk.GetSubKeyNames();
                                for (int i = 0; i < keys.Length; i++)
                                {
                                    sk.DeleteSubKeyTree(keys[i]);
                                }
                            }
                        }
                        WriteToLog("Removed registry1");
                    }
                    catch (Exception ex)
                    {
                        WriteToLog("Error=" + ex.Message);
                    }
                    #endregion

                    #region Remove startup file
                    try
                    {
                        WriteToLog("Going to remove registry2 now");
                        using (RegistryKey sk = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true))
                        {
                            if (sk != null)
                            {
                                // Removes the application's value from the current user's Run key
                                // so it no longer starts at logon. Passing false keeps a missing
                                // value from throwing.
                                sk.DeleteValue("sureSIGHTVV", false);
                            }
                        }
                        WriteToLog("Removed registry2");
                    }
                    catch (Exception ex)
                    {
                        WriteToLog("Error=" + ex.Message);
                    }
                    #endregion
                }
            }
            else if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional)
            {
                // Same two-step settings removal as in the Lite and Business branch, without the
                // database prompt.
                if (ShowTopMostMessageBox("Do you want to remove your old settings for sureSIGHT?\n\nIt including the saved windows position, On screen display color...etc", "Per user settings", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes &&
                    ShowTopMostMessageBox("Warning! Your old settings will be removed, are you sure?", "Per user settings", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    #region Remove registry
                    try
                    {
                        WriteToLog("Going to remove registry1 now");
                        using (RegistryKey sk = Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH_MAIN, true))
                        {
                            if (sk != null)
                            {
                                string[] keys = sk.GetSubKeyNames();
                                for (int i = 0; i < keys.Length; i++)
                                {
                                    sk.DeleteSubKeyTree(keys[i]);
                                }
                            }
                        }
                        WriteToLog("Removed registry1");
                    }
                    catch (Exception ex)
                    {
                        WriteToLog("Error=" + ex.Message);
                    }
                    #endregion

                    #region Remove startup file
                    try
                    {
                        WriteToLog("Going to remove registry2 now");
                        using (RegistryKey sk = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true))
                        {
                            if (sk != null)
                            {
                                sk.DeleteValue("sureSIGHTVV", false);
                            }
                        }
                        WriteToLog("Removed registry2");
                    }
                    catch (Exception ex)
                    {
                        WriteToLog("Error=" + ex.Message);
                    }
                    #endregion
                }
            }
            #endregion
        }

        /// <summary>
        /// Write a log to log output window and file output stream.
        /// </summary>
        /// <param name="log">Require to write string.</param>
        private void WriteToLog(string log)
        {
            // Each line is prefixed with the current short date and time in the local culture's
            // format. A write failure closes the log. Later writes to the closed writer throw and
            // are caught here too, so from then on lines are dropped.
            try
            {
                if (m_logWriter != null)
                {
                    m_logWriter.WriteLine(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + "->" + log);
                }
            }
            catch
            {
                CloseLog();
            }
        }

        /// <summary>
        /// Close the log file output stream.
        /// </summary>
        private void CloseLog()
        {
            try
            {
                // Close flushes and releases the log file. m_logWriter keeps its reference
                // afterwards.
                if (m_logWriter != null)
                {
                    m_logWriter.Close();
                }
            }
            catch (Exception ex)
            {
                WriteToLog(ex.ToString());
            }
        }

        /// <summary>
        /// Unregisters the ONVIF control with regsvr32 and then deletes its file from the system
        /// folder, but only if that file exists. The delete follows WaitForExit, so the control is
        /// no longer registered when its file is removed. Errors at each level are logged and
        /// swallowed, so this never throws.
        /// </summary>
        private void DeleteOldFiles()
        {
            // Find the path of the system folder (\windows\system32)
            string sd = Environment.GetFolderPath(Environment.SpecialFolder.System);

            try
            {
                WriteToLog("SystemFolderPath=" + sd);
                // sd is empty when the system folder cannot be resolved, and then nothing is
                // attempted.
                if (sd != "")
                {
                    try
                    {
                        #region Unreg old ActiveX
                        if (File.Exists(sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_ONVIF + Path.DirectorySeparatorChar + VMS_ONVIF_SDK_NAME))
                        {
                            try
                            {
                                WriteToLog("Unreg Onvif GarraRex");
                                Process p = Process.Start(REGISTER_ACTIVEX_PROGRAME_NAME, "/u /s \"" + sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_ONVIF + Path.DirectorySeparatorChar + VMS_ONVIF_SDK_NAME + "\"");
                                p.WaitForExit();
                                File.Delete(sd + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME + Path.DirectorySeparatorChar + ACTIVEX_FOLDER_NAME_FOR_ONVIF + Path.DirectorySeparatorChar + VMS_ONVIF_SDK_NAME);
                            }
                            catch (Exception ex)
                            {
                                WriteToLog("Unreg Onvif GarraRex error=" + ex.Message);
                            }
                        }
                        #endregion
                        // Logged whether or not the ONVIF file was present, as long as no
                        // exception escaped.
                        WriteToLog("Can delete all");
                    }
                    catch (Exception ex)
                    {
                        WriteToLog("Cannot delete Error=" + ex.Message);
                    }
                }
            }
            catch (Exception aa)
            {
                WriteToLog("Cannot delete Error2=" + aa.Message);
            }
        }

        /// <summary>
        /// Uninstall sureSIGHT SDK.
        /// </summary>
        /// <param name="savedState"></param>
        public override void Uninstall(IDictionary savedState)
        {
            // The base uninstall runs first. Apart from writing a log, this override does no
            // custom work. Registered controls, registry values and copied files are left as they
            // are.
            base.Uninstall(savedState);

            #region Uninstall Log
            try
            {
                // Same folder preparation as in Install, so the uninstall log can be written even
                // if the shared folder was removed in the meantime.
                if (!Directory.Exists(APPLICATION_DRIVE))
                {
                    Directory.CreateDirectory(APPLICATION_DRIVE);
                    EnvironmentManager.ChangeDirectoryToFullAccessRightToEveryone(APPLICATION_DRIVE);
                }
                else
                {
                    EnvironmentManager.ChangeDirectoryToFullAccessRightToEveryone(APPLICATION_DRIVE);
                }
                // Named like the install log but with an UninstallLog prefix, so both kinds of log
                // collect side by side in the shared folder.
                string logFile = APPLICATION_DRIVE + Path.DirectorySeparatorChar + "UninstallLog" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
                if (File.Exists(logFile))
                {
                    File.Delete(logFile);
                }
                m_logFileInfo = new FileInfo(logFile);
                m_logWriter = m_logFileInfo.CreateText();
                m_logWriter.AutoFlush = true;
            }
            catch
            {
            }
            WriteToLog("Begin");
            WriteToLog("Finished");
            CloseLog();
            #endregion
        }

        /// <summary>
        /// Write path into registry.
        /// </summary>
        /// <param name="path">Destination path to write what user choose.</param>
        private void SaveInstallationPath(string path)
        {
            // Writes the install folder as the InstalledPath value under the settings key in the
            // machine hive, creating the key if needed. Errors are swallowed silently, so a
            // failure leaves no trace beyond the log line written before it.
            try
            {
                WriteToLog("SaveInstallationPath=" + path);
                using (RegistryKey regkey = Registry.LocalMachine.CreateSubKey(Global.SETTINGS_REGISTRY_PATH))
                {
                    if (regkey != null)
                    {
                        regkey.SetValue("InstalledPath", path);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
