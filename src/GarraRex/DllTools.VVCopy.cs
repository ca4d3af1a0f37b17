/*
 * Extends the process PATH so that native DLLs can be found in a subfolder of the entry
 * executable's directory. addEnvPath builds that folder from getExePath and appends it after a
 * semicolon to the current PATH.
 */
using System;
using System.IO;
using System.Reflection;

namespace GarraRex
{
    class DllTools
    {
        public static void addEnvPath(string dllSubPath)
        {
            string dllPath = getExePath();
            dllPath = dllPath + "\\" + dllSubPath;
            string path = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
            path = path + ";" + dllPath;
            Environment.SetEnvironmentVariable("PATH", path);
        }

        public static string getExePath()
        {
            string exeLocation = Assembly.GetEntryAssembly().Location;
            string exeDir = Path.GetDirectoryName(exeLocation);
            return exeDir;
        }
    }
}
