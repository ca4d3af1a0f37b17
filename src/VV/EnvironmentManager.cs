/*
 * Gathers static helpers for a Windows Forms client. They build paths under the shared Common
 * Documents folder, check the OS version, UAC and admin rights, and launch the browser, external
 * programs or an elevated copy of the app. They also copy folders recursively, kill child
 * processes, convert dates and event types to text, normalise addresses and make grayscale images.
 * The path helpers all go through GetCommonDocumentsPath, so they share its registry lock.
 * OpenWithRemoteSetting and its timer handler share the static timer, address and reload flag: the
 * first arms the timer, and the handler polls for the settings window and then forwards the
 * request.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Drawing;
using Microsoft.Win32;
using RemoteController;
using MelveTix;
using System.Globalization;
using GarraRex.Objects;
using LangTranslationLib;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using Version = System.Version;

namespace VV
{
 internal class EnvironmentManager
 {
  /// <summary>
  /// The World SID is translated to an NTAccount so the access rule names the Everyone group by the
  /// name the system's language gives it; acct is built from sid, so these initialisers must keep
  /// this order.
  /// </summary>
  private static SecurityIdentifier sid = new SecurityIdentifier (WellKnownSidType.WorldSid, null);

  private static NTAccount acct = sid.Translate (typeof (NTAccount)) as NTAccount;

  private static string strEveryoneAccount = acct.ToString ();

  public const string REG_WOW6432_PATH = "Wow6432Node";

  /// <summary>
  /// IPAddress.TryParse accepts both IPv4 and IPv6 text; the parsed value is discarded and only
  /// success is returned.
  /// </summary>
  public static bool IsValidIP (string addrString)
  {
   System.Net.IPAddress paddr;
   return System.Net.IPAddress.TryParse (addrString, out paddr);
  }

  /// <summary>
  /// Returns false without trying when the path is empty or GetIsAdmin says the process is not an
  /// administrator, and also when reading or writing the ACL throws.
  /// </summary>
  public static bool ChangeDirectoryToFullAccessRightToEveryone(string path)
  {
   try
   {
    if (!String.IsNullOrEmpty(path) && GetIsAdmin())
    {
     DirectorySecurity ds = Directory.GetAccessControl(path);

     // ContainerInherit plus ObjectInherit with PropagationFlags.None makes the full-control rule
     // apply to this folder and to every file and subfolder beneath it.
     ds.AddAccessRule(new FileSystemAccessRule(acct, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
      PropagationFlags.None, AccessControlType.Allow));
	
	 Directory.SetAccessControl(path, ds);
    }
    else
    {
	 return false;
    }
   }
   catch
   {
    return false;
   }
   return true;
   }

  public static string GetCommonDocumentsPath()
  {
   RegistryKey rk = null;
   // Mono's registry drops a key that another thread closes while this one reads it, and the
   // value then reads as empty, so every copy of this read takes the same lock.
   lock (typeof(Registry))
   try
   {
    rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");

    // Registry.GetValue needs a full key name, which rk.Name supplies with its HKEY_LOCAL_MACHINE
    // prefix; if the value is absent, the fallback text is returned and becomes the start of every
    // path built from it.
    object commonDocuments = Registry.GetValue(rk.Name, "Common Documents", "No Shared Documents Got!");

    return Convert.ToString(commonDocuments);
   }
   finally
   {
    if (rk != null)
    {
     rk.Close();
    }
   }
}

  public static bool IsUACEnabled()
  {
   try
   {
    // Only major version 6 and above are checked, so older systems fall through to false;
    // EnableLUA must equal exactly 1, so a missing value, read as 0, also counts as off.
    if (Environment.OSVersion.Version.Major > 5) 
        { 
            const string keySystem = "Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System"; 
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(keySystem, false)) 
            { 
                // On Vista, a non-existant key means 'false' 
                if (regKey != null && 
                    Convert.ToInt32(regKey.GetValue("EnableLUA", 0)) == 1) 
                { 
                    return true; 
                 }
            }
            return false;
        }
}
   catch
   {
   // never mind about this error, assume UAC is off
   }
   return false;
  }
  /// <summary>
  /// Appends the given subfolder and a trailing separator so callers can add a file name directly.
  /// </summary>
  public static string GetTempFilePath(string type)
  {
   return GetCommonDocumentsPath () + Path.DirectorySeparatorChar + type +  Path.DirectorySeparatorChar;
  }

  public static string GetReferencePicPath(int siteID, int channelID)
  {
   // siteID is zero-padded to 8 digits, and the file number is channelID + 1. siteID 42 with
   // channelID 0 gives ...\mireRio\Camera\00000042\Reference_pic_site_00000042_cam_1.bmp.
   return GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "mireRio" + Path.DirectorySeparatorChar + "Camera" + Path.DirectorySeparatorChar + string.Format("{0:D8}", siteID) + Path.DirectorySeparatorChar + 
    "Reference_pic_site_" + string.Format("{0:D8}", siteID) + "_cam_" + Convert.ToString(channelID + 1) + ".bmp";
  }

  public static string GetReferencePicDirectory()
  {
   return GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "mireRio" + Path.DirectorySeparatorChar + "Camera";
  }

  /// <summary>
  /// Same folder as the overload above, plus the 8-digit site number and a trailing separator,
  /// matching the folder GetReferencePicPath uses.
  /// </summary>
  public static string GetReferencePicDirectory(int siteID)
  {
   return GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "mireRio" + Path.DirectorySeparatorChar + "Camera" + Path.DirectorySeparatorChar + string.Format("{0:D8}", siteID) + Path.DirectorySeparatorChar ;
  }

  public static bool GetIsAdmin()
  {
   // if we haven't checked, check now
   try
   {
    // The role check runs once per process; later calls return the cached m_isAdmin, so a change
    // of rights while running is not seen.
    if (!m_isCheckedAdmin)
    {
     WindowsIdentity id = WindowsIdentity.GetCurrent();
     WindowsPrincipal p = new WindowsPrincipal(id);
     m_isAdmin = p.IsInRole(WindowsBuiltInRole.Administrator);
     m_isCheckedAdmin = true;
     return m_isAdmin;
    }
    else
     return m_isAdmin;
   }
   catch
   {
   // eat it, just assume the user is an admin
   }
   return true;
   }

  internal const int BCM_FIRST = 0x1600; //Normal button
  /// <summary>
  /// 0x1600 + 0x0C gives 0x160C, the button message that shows or hides the UAC shield icon.
  /// </summary>
  internal const int BCM_SETSHIELD = (BCM_FIRST + 0x000C); //Elevated button

  [DllImport("user32", CharSet = CharSet.Auto)]
  public static extern uint SendMessage(IntPtr hWnd, uint msg, uint wParam, uint lParam);

  public static void AddShieldToButton(Button b)
  {
    // The shield is drawn by the native button, so the style must be System first; a non-zero
    // lParam, here all bits set, turns the icon on.
    b.FlatStyle = FlatStyle.System;
    SendMessage(b.Handle, BCM_SETSHIELD, 0, 0xFFFFFFFF);
  }

  /// <summary>
  /// Called with information class 0 by TerminateChildProcesses to read each process's parent id.
  /// </summary>
  [DllImport("ntdll.dll")]
  private static extern int NtQueryInformationProcess(IntPtr hProcess, int processInformationClass,
   ref PROCESS_BASIC_INFORMATION processBasicInformation, uint processInformationLength, out uint returnLength);

  public static void OpenWithBrowser(string path)
  {
   // Reads the command registered for the http scheme and splits it on double quotes; for
   // "C:\Apps\b.exe" -url "%1" the first piece, C:\Apps\b.exe, is taken as the executable and the
   // path is passed to it in quotes.
   string key = @"http\shell\open\command";
   RegistryKey k = Registry.ClassesRoot.OpenSubKey(key, false);
   string browser = (string)k.GetValue(null, null);
   char[] quoted = {'"'};
   string[] arr = browser.Trim().Split(quoted, StringSplitOptions.RemoveEmptyEntries);
   if (arr.Length >= 1)
   {
    browser = arr[0].Trim(); 
    Process.Start (browser, "\"" + path + "\"");
   }
  }

  public const string REMOTE_SETTING_EXE = "RemoteSetting.exe";
  public const string REMOTE_SETTING_EXE_NAME = "RemoteSetting";
  public const string REMOTE_SETTING_FORM_CAPTION = "Site Settings";

  private static int m_sendMsgToRemoteSettingTimerTimeout = 50;
  private static Timer m_sendMsgToRemoteSettingTimer = new Timer();
  private static string m_address;
  private static bool m_needReload;

  public static void OpenWithRemoteSetting(Control parent, string address, bool needReload)
  {
   // RemoteSetting is started only when no process with that name exists, with this process's id
   // and the parent's centre point as arguments; WaitForInputIdle blocks until its message loop is
   // ready, and a failed start returns without arming the timer.
   Process[] processes = Process.GetProcessesByName(REMOTE_SETTING_EXE_NAME);

   if (processes.Length == 0)
   {
    int x = parent.Left + parent.Width/2;
    int y = parent.Top + parent.Height/2;

    ProcessStartInfo ps = new ProcessStartInfo();
    ps.UseShellExecute = true;
    ps.WorkingDirectory = Application.StartupPath;
    ps.FileName = REMOTE_SETTING_EXE;
    ps.Arguments = Process.GetCurrentProcess().Id.ToString() + " " + x + " " + y;

    try
    {
     Process p = Process.Start(ps);
     if (p != null)
      p.WaitForInputIdle();
    }
    catch
    {
     return;
    }
   }

   // Arms the shared timer: 50 remaining ticks at 100 ms give the settings window about five
   // seconds to appear, and Tag holds the parent so the handler can recompute its centre.
   m_sendMsgToRemoteSettingTimerTimeout = 50;
   m_address = address;
   m_needReload = needReload;
   m_sendMsgToRemoteSettingTimer.Interval = 100;
   m_sendMsgToRemoteSettingTimer.Tag = parent;
   m_sendMsgToRemoteSettingTimer.Tick += new EventHandler(m_sendMsgToRemoteSettingTimer_Tick);
   m_sendMsgToRemoteSettingTimer.Enabled = true;
  }

  /// <summary>
  /// When the countdown reaches zero, this stops the timer, detaches itself and throws a translated
  /// error from the tick; otherwise it looks for a top-level window with the settings caption and
  /// waits for the next tick if none is found.
  /// </summary>
  private static void m_sendMsgToRemoteSettingTimer_Tick(object sender, EventArgs e)
  {
   Timer timer = (Timer)sender;
   if (m_sendMsgToRemoteSettingTimerTimeout <= 0)
   {
    timer.Enabled = false;
    // A new delegate to the same static method compares equal, so this removes the handler
    // attached in OpenWithRemoteSetting.
    m_sendMsgToRemoteSettingTimer.Tick -= new EventHandler(m_sendMsgToRemoteSettingTimer_Tick);
    throw new Exception(LangTranslator.Translate("Site settings cannot be started"));
   }
   m_sendMsgToRemoteSettingTimerTimeout--;

   int wnd = Win32.FindWindow(null, REMOTE_SETTING_FORM_CAPTION);
   if (wnd == 0)
    return;

   Control parent = (Control)m_sendMsgToRemoteSettingTimer.Tag;

   string x = Convert.ToString(parent.Left + parent.Width/2);
   string y = Convert.ToString(parent.Top + parent.Height/2);

   // Once the window exists, a BrowseAddress request carries the caption, the address, the reload
   // flag as text and the parent's current centre; the timer is then stopped and the handler
   // removed, so the next call starts fresh.
   RemoteControllerForm rcf = new RemoteControllerForm();
   rcf.RC_request_method(REMOTE_SETTING_FORM_CAPTION, "BrowseAddress", new string[]{REMOTE_SETTING_FORM_CAPTION, m_address, m_needReload.ToString(), x, y});
   timer.Enabled = false;
   m_sendMsgToRemoteSettingTimer.Tick -= new EventHandler(m_sendMsgToRemoteSettingTimer_Tick);
  }

  public static void OpenWithPredefinedApp(string pathAndArgs)
  {
   pathAndArgs = pathAndArgs.Trim ();
   // An odd count of double quotes means an unclosed quote, and the input is rejected with a
   // message box.
   int quota = 0;
   for (int i=0; i<pathAndArgs.Length; i++)
   {
    if (pathAndArgs[i] == '"')
     quota ++;
   }

   if (quota % 2 != 0)
   {
    MessageBox.Show(LangTranslator.Translate("Invalid path and arguments"), LangTranslator.Translate("Error"));
    return;
   }

   char[] quoted;

   // A leading quote splits on quotes, so "C:\Tools\x.exe" -v gives path C:\Tools\x.exe and args "
   // -v"; otherwise it splits at the first space, so x.exe -v gives x.exe and -v, and the count of
   // 2 keeps the rest together as arguments.
   if (pathAndArgs.StartsWith("\""))
    quoted = new char[]{'"'};
   else
    quoted = new char[]{' '};

   string[] arr = pathAndArgs.Split(quoted, 2, StringSplitOptions.RemoveEmptyEntries);
   string path = arr[0];
   string args = "";
   if (arr.Length > 1)
    args = arr[1];
   OpenWithPredefinedApp(path, args);
  }

  /// <summary>
  /// Windows 7 reports version 6.1, so any major version above 6, or 6 with a minor version above
  /// 0, passes, while 6.0 does not.
  /// </summary>
  public static bool IsWindowsSevenOrAbove()
  {
   try
   {
	   OperatingSystem os = Environment.OSVersion;
	  Version version = os.Version;

		if (os.Platform == PlatformID.Win32NT && (version.Major > 6 || (version.Major == 6 && version.Minor > 0)))
		{
			return true;
		}
		return false;
	   }
   catch
   {
   }
   return false;
  }

  /// <summary>
  /// Any NT version with major 6 or higher passes, starting at 6.0.
  /// </summary>
  public static bool IsWindowsVistaOrAbove()
  {
   try
   {
	   OperatingSystem os = Environment.OSVersion;
	   Version version = os.Version;

		if (os.Platform == PlatformID.Win32NT && version.Major >= 6)
		{
			return true;
		}
		return false;
	   }
   catch
   {
   }
   return false;
  }

  /// <summary>
  /// Matches NT versions 5.1 and 5.2; 5.0 is excluded by Minor &gt; 0.
  /// </summary>
  public static bool IsWindowsXP()
  {
   try
   {
	   OperatingSystem os = Environment.OSVersion;
	   Version version = os.Version;

		if (os.Platform == PlatformID.Win32NT && version.Major == 5 && version.Minor > 0)
		{
			return true;
		}
		return false;
	   }
   catch
   {
   }
   return false;
  }

  public static void OpenWithPredefinedApp(string path, string args)
  {
   // The extension is lowercased with the invariant culture; only .exe and .bat files are started
   // directly, and only if they exist, otherwise nothing happens, while any other path, including
   // a URL, goes to the default browser.
   string fileType = Path.GetExtension(path).ToLower(GetDefaultCulture());
   if (fileType.Equals(".exe") || fileType.Equals(".bat"))
   {
    if (File.Exists(path)) 
    {
     Process p = new Process ();
     p.StartInfo.FileName = path;
     // Arguments are set only when they contain more than whitespace.
     if (!args.Trim ().Equals (""))
      p.StartInfo.Arguments = args;
     p.Start ();
    }
   }
   else
   {
    OpenWithBrowser(path);
   }
  }

  /// <summary>
  /// The runas verb with UseShellExecute asks Windows to start this executable elevated; if the
  /// start fails or the prompt is refused, Process.Start throws and this instance keeps running, so
  /// it exits only after a successful start.
  /// </summary>
  internal static void RestartElevated()
  {
   ProcessStartInfo startInfo = new ProcessStartInfo();
   startInfo.UseShellExecute = true;
   startInfo.WorkingDirectory = Environment.CurrentDirectory;
   startInfo.FileName = Application.ExecutablePath;
   startInfo.Verb = "runas";

   try
   {
    Process p = Process.Start(startInfo);
   }
   catch
   {
    return;
   }

   Application.Exit();
  }

  /// <summary>
  /// Copies every file, overwriting existing ones, and then recurses into each subfolder.
  /// </summary>
  public static void CopyAll(DirectoryInfo source, DirectoryInfo target)
  {
   if (!Directory.Exists(target.FullName)) 
   {
    Directory.CreateDirectory(target.FullName); 
   }

   foreach (FileInfo fi in source.GetFiles())
   {
    fi.CopyTo(System.IO.Path.Combine(target.ToString(), fi.Name), true);
   }

   foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
   {
    DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
    try
    {
     // A subfolder whose name has exactly seven characters and starts with Snap, such as Snap123,
     // is skipped, but CreateSubdirectory has already run, so it appears empty in the target.
     if (Path.GetFileName(nextTargetSubDir.FullName).Length  == 7 && Path.GetFileName(nextTargetSubDir.FullName).Substring(0, 4) == "Snap")
      continue;
     CopyAll(diSourceSubDir, nextTargetSubDir);
    }
    catch
    {
     // If the recursive copy throws, it is tried once more, and a second failure propagates to the
     // caller.
     CopyAll(diSourceSubDir, nextTargetSubDir);
    }
   }
  }

  public static void CopyAll(DirectoryInfo source, DirectoryInfo target, bool notCopyHiddenFolder)
  {
   if (!Directory.Exists(target.FullName)) 
   {
    Directory.CreateDirectory(target.FullName); 
   }

   foreach (FileInfo fi in source.GetFiles())
   {
    fi.CopyTo(System.IO.Path.Combine(target.ToString(), fi.Name), true);
   }

   foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
   {
    // With notCopyHiddenFolder true, subfolders carrying the Hidden attribute are neither created
    // nor copied; files are copied whatever their attributes.
    if (notCopyHiddenFolder == false || (notCopyHiddenFolder && (diSourceSubDir.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden))
    {
     DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
     CopyAll(diSourceSubDir, nextTargetSubDir, notCopyHiddenFolder);
    }
   }
  }

  public static void TerminateChildProcesses()
  {
   int ParentProcessID = Process.GetCurrentProcess().Id;
   TerminateChildProcesses(ParentProcessID);
  }

  /// <summary>
  /// Looks at every running process and kills those whose parent id equals processID, matching
  /// direct children only; processes whose handle cannot be opened, or that exit during the loop,
  /// throw and are passed over by the empty catch.
  /// </summary>
  public static void TerminateChildProcesses(int processID)
  {
   Process[] processes = Process.GetProcesses();
   foreach (Process tP in processes)
   {
    PROCESS_BASIC_INFORMATION pbi = new PROCESS_BASIC_INFORMATION();
    try
    {
     uint uiTemp = 0;
     int size = Marshal.SizeOf(pbi);
     // Class 0 fills pbi with the basic information block, and the size argument tells the call
     // how large the buffer is.
     NtQueryInformationProcess(tP.Handle, 0, ref pbi, (uint)size, out uiTemp);
     if ((int)pbi.InheritedFromUniqueProcessId == processID)
     {
      tP.Kill();
     }
    }
    catch (Exception)
    {
    }
   }
  }

  public static bool Is64BitSystem()
  {
   // IntPtr is 8 bytes only in a 64-bit process, so a 32-bit build running on 64-bit Windows gets
   // false.
   return IntPtr.Size == 8;
  }

  public static CultureInfo GetDefaultCulture()
  {
   return m_cultureInfo;
  }

  /// <summary>
  /// Serialises the graph with the shared BinaryFormatter into memory and reads it back; every type
  /// in the graph must be serializable or Serialize throws, and null returns null.
  /// </summary>
  public static object DeepClone(object obj)
  {
   if (null == obj) return null;
   object dupObj = null;
   using (MemoryStream ms = new MemoryStream())
   {
    m_bf.Serialize(ms, obj);
    ms.Position = 0;
    dupObj = (m_bf.Deserialize(ms));
    ms.Close();
   }
   return dupObj;
  }

  public static bool ConvertSDKDateTimeStringToDateTime(string inputValue, out DateTime dateTime)
  {
   // Expects day, month and four-digit year followed by a 24-hour time, parsed with the invariant
   // culture; on failure the out value is set to the current time and false is returned.
   if (DateTime.TryParseExact(inputValue, "dd/MM/yyyy HH:mm:ss", m_cultureInfo, 
    DateTimeStyles.None, out dateTime))
   {
    return true;
   }

   dateTime = DateTime.Now;
   return false;
  }

  public static System.DateTime ConvertDateTimeStringToDateTime(string inputValue, string dateTimeFormat, out bool canConvert)
  {
   DateTime dt = DateTime.Now;
   // On failure TryParseExact sets dt to DateTime.MinValue, replacing the current time assigned
   // above, so that is what is returned.
   if (DateTime.TryParseExact(inputValue, dateTimeFormat, m_cultureInfo, DateTimeStyles.None, out dt))
   {
    canConvert = true;
   }
   else
   {
	   canConvert = false;
   }

   return dt;
  }

  public static System.DateTime ConvertDateTimeStringToDateTime(string inputValue, string dateTimeFormat)
  {
      try
      {
          // The text 001-01-01 is treated as no date and gives the current time, as does any parse
          // failure.
          if (inputValue == "001-01-01")
              return DateTime.Now;

          return System.DateTime.ParseExact(inputValue, dateTimeFormat, m_cultureInfo, DateTimeStyles.None);
      }
   catch
      {
          return System.DateTime.Now;
      }
  }

  public static string CovertDateTimeToSDKDateTimeString(DateTime inputValue)
  {
   return inputValue.ToString("dd/MM/yyyy HH:mm:ss", m_cultureInfo);
  }

  public static string CovertDateTimeToDateTimeString(DateTime inputValue, string dateTimeFormat)
  {
   try
   {
    // An invalid format string makes ToString throw, and the fallback is the current time in the
    // thread culture's default format.
    return inputValue.ToString(dateTimeFormat, m_cultureInfo);
   }
   catch
   {
    return DateTime.Now.ToString();
   }
  }

  public static string ConvertEventTypeToString(SensorType type)
  {
   string value = "";

   // HardDisk maps to Disk and HardDiskExist to Disk Fault; any type without a case has its enum
   // name translated.
   switch (type)
   {
        case SensorType.Alarm:
      value = LangTranslator.Translate("Alarm");
      break;
      case SensorType.ArmDisarmTamper:
      value = LangTranslator.Translate("Arm Disarm Tamper");
      break;
      case SensorType.GuardExpired:
      value = LangTranslator.Translate("Guard Expired");
      break;
    case SensorType.HardDisk:
      value = LangTranslator.Translate("Disk");
      break;
    case SensorType.HardDiskExist:
      value = LangTranslator.Translate("Disk Fault");
      break;
    case SensorType.Motion:
      value = LangTranslator.Translate("Motion");
      break;
    case SensorType.PowerFailure:
      value = LangTranslator.Translate("Power Failure");
      break;
    case SensorType.Restart:
      value = LangTranslator.Translate("Restart");
      break;
    case SensorType.Schedule:
      value = LangTranslator.Translate("Schedule");
      break;
    case SensorType.SecuritySwitchTamper:
      value = LangTranslator.Translate("Security Switch Tamper");
      break;
    case SensorType.SystemFailure:
      value = LangTranslator.Translate("System Failure");
      break;
    case SensorType.SystemTamper:
      value = LangTranslator.Translate("System Tamper");
      break;
    case SensorType.VideoLoss:
      value = LangTranslator.Translate("Video Loss");
      break;
    case SensorType.NetworkLoss:
      value = LangTranslator.Translate("Network Loss");
      break;
    default:
      value = LangTranslator.Translate(type.ToString());
      break;
   }
   return value;
  }

  public static string ReformatPhone(string phone)
  {
   if (phone != "")
   {
    phone = phone.Replace (" ", "");
    phone = phone.Replace ("http://", "");
    phone = phone.Replace ("https://", "");
    phone = phone.TrimEnd (new char[]{'/'});
    if (phone.IndexOf ("port") >= 0)
    {
     if (IsValidIP (phone.Substring (0, phone.IndexOf ("port"))))
      phone = phone.Substring (0, phone.IndexOf ("port")) + ":" + phone.Substring (phone.IndexOf ("port") + 4, phone.Length - phone.IndexOf ("port") - 4);
    }
    else if (phone.IndexOf (":") < 0 && IsValidIP (phone))
    {
     phone = phone +  ":"+ Global.DEFAULT_CONNECTION_PORT.ToString();
    }
   }

   return phone;
  }

/// <summary>
/// x and y are screen coordinates converted to the tree's client area; with Height 300, Y 280 gives
/// dist_bottom 20, which is under 50, and shows the next node, while Y 30 gives 270, which is over
/// 250, and shows the previous one.
/// </summary>
public static void ScrollTreeViewWhenDragAndDrog(object sender, int x, int y)
{
    try
    {
        TreeView tv = sender as TreeView;
        if (tv != null)
        {
            Point treeViewPoint = tv.PointToClient(new Point(x, y));
            int dist_bottom = tv.Height - treeViewPoint.Y;

            Console.WriteLine(dist_bottom);

            if (dist_bottom < 50 && dist_bottom > 0)
            {
                TreeNode tfNode = tv.GetNodeAt(treeViewPoint.X, treeViewPoint.Y);
                if (tfNode != null && tfNode.NextVisibleNode != null)
                    tfNode.NextVisibleNode.EnsureVisible();                
            }

            if (dist_bottom > tv.Height-50 && dist_bottom < tv.Height)
            {
                TreeNode tfNode = tv.GetNodeAt(treeViewPoint.X, treeViewPoint.Y);
                if (tfNode != null && tfNode.PrevVisibleNode != null)
                    tfNode.PrevVisibleNode.EnsureVisible();
            }
        }
    }
    catch
    {
    }
}

  /// <summary>
  /// Each output R, G and B is 0.299·R + 0.587·G + 0.114·B of the source, the standard luma
  /// weights, with alpha kept, so pure red at 255 becomes about 76 in all three channels; the
  /// returned bitmap keeps the source size and pixel format and belongs to the caller.
  /// </summary>
  public static Image ConvertToGrayscale(Image image)
  {
   // Create a blank bitmap the same size as original
   Bitmap newBitmap = new Bitmap (image.Width, image.Height, image.PixelFormat);

   // Create Imaging attributes to change aspects of the recoloring of the graph
   ImageAttributes attributes = new ImageAttributes ();

   // Create the grayscale ColorMatrix
   // The goal here is to provide the 5 x 5 matrix to the class.  We use new float[] for this.
   // Next we pass this into the ColorMatrix class's construction to initialize it
   // We finally tell our attributes file to recolor based off of this ColorMatrix
   // This changes it from full color to GrayScale via ClrMtx object.
   ColorMatrix clrMtx = new ColorMatrix (new float[][]   
    {  new float[]{0.299f, 0.299f, 0.299f, 0, 0},     
    new float[]{0.587f, 0.587f, 0.587f, 0, 0},     
    new float[]{0.114f, 0.114f, 0.114f, 0, 0},     
    new float[]{    0,     0,     0, 1, 0},     
    new float[]{    0,     0,     0, 0, 1}    }); 

   attributes.SetColorMatrix (clrMtx);

   // Create graphics for the new bitmap from the old one
   Graphics graph = Graphics.FromImage (newBitmap);
   try
   {
    // filter file with the attributes and assign it to the new bitmap
    graph.DrawImage(image,   new Rectangle(0, 0, newBitmap.Width,   newBitmap.Height),  0,  0, newBitmap.Width,   newBitmap.Height, GraphicsUnit.Pixel,    attributes);
   }
   finally
   {
    if (graph != null)
     graph.Dispose();
   }
   return newBitmap;
  }

  public static bool CheckPasswordFormat(string password)
  {
   // The lookaheads require a digit, a lowercase letter, an uppercase letter and one of @ # $ % in
   // a run of 8 to 10 characters; the pattern has no ^ or $ anchors, so it can match inside a
   // longer string. Abcdef1@ passes, while abcdef1@ fails for lack of an uppercase letter.
   if (Regex.IsMatch(password, "((?=.*\\d)(?=.*[a-z])(?=.*[A-Z])(?=.*[@#$%]).{8,10})"))
   {
    return true;
   }
   else
   {
    return false;
   }
  }

  /// <summary>
  /// Every field is pointer-sized, giving 48 bytes in a 64-bit process and 24 in a 32-bit one; the
  /// native call fills the fields by position, so their order must stay, and
  /// InheritedFromUniqueProcessId holds the parent's id.
  /// </summary>
  private struct PROCESS_BASIC_INFORMATION
  {
   public IntPtr ExitStatus;
   public IntPtr PebBaseAddress;
   public IntPtr AffinityMask;
   public IntPtr BasePriority;
   public IntPtr UniqueProcessId;
   public IntPtr InheritedFromUniqueProcessId;
  }

  /// <summary>
  /// All the date parsing and formatting above use this culture, so results don't depend on the
  /// user's regional settings.
  /// </summary>
  private static  CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
  private static System.Runtime.Serialization.Formatters.Binary.BinaryFormatter m_bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
  /// <summary>
  /// GetIsAdmin's cache: m_isAdmin means something only once m_isCheckedAdmin is true.
  /// </summary>
  private static bool m_isCheckedAdmin = false;
  private static bool m_isAdmin = false;
 }
}
