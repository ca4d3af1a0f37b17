/*
 * Extends this process's PATH with a subfolder of the entry executable's directory: getExePath
 * supplies the directory, and addEnvPath joins the subpath to it and appends the result.
 */
using System;
using System.Reflection;
using System.IO;

namespace GarraRex
{
    class DllTools
    {
        public static void addEnvPath(string dllSubPath)
        {
            string path = DllTools.getExePath();
            path += "\\" + dllSubPath;
            string nullableEnvPath = Environment.GetEnvironmentVariable("PATH");
            string envPath = nullableEnvPath ?? string.Empty;  
            // A missing PATH counts as empty, so the new value then starts with a semicolon.
            envPath += ";" + path;
            Environment.SetEnvironmentVariable("PATH", envPath);
        }

        public static string getExePath()
        {
            string exeFullName = Assembly.GetEntryAssembly().Location;
            string exePath = System.IO.Path.GetDirectoryName(exeFullName);
            return exePath;
        }
    }
}
