/*
 * Packs a folder tree into a zip archive and unpacks an archive into a folder, using SharpZipLib
 * streams. ZipFiles asks GenerateFileList for a depth-first list of file paths, plus marker paths
 * ending in "/" for empty leaf folders. It then writes each path as an entry named relative to the
 * folder's parent, storing the data uncompressed. UnZipFiles reads the entries in order and writes
 * each file under the output folder once its resolved path is shown to stay inside it. It can also
 * delete the archive afterwards.
 */
using System;
using System.Collections;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace FolderZipper
{
    public static class ZipUtil
    {
        #region ZipFile
        /// <summary>
        ///  Zip整個目錄
        /// </summary>
        /// <param name="inputFolderPath">欲壓縮之路徑 e.g. c:\school</param>
        /// <param name="outputPathAndFile">壓縮後之路徑及檔名 e.g. c:\school.zip</param>
        /// <param name="password">設定壓縮檔之密碼</param>
        public static void ZipFiles(string inputFolderPath, string outputPathAndFile, string password)
        {
            ArrayList fileList = GenerateFileList(inputFolderPath);
            // Entry names keep the input folder's own name. For "C:\data\school" the parent
            // "C:\data" has 7 characters, plus one for the separator gives 8, so
            // "C:\data\school\a.txt" becomes "school\a.txt".
            int TrimLength = (Directory.GetParent(inputFolderPath).ToString()).Length;
            TrimLength += 1;

            using (ZipOutputStream s = new ZipOutputStream(File.Create(outputPathAndFile)))
            {
                if (password != null && password != string.Empty)
                {
                    s.Password = password;
                }
                // Level 0 stores entries without compression.
                s.SetLevel(0);

                ZipEntry entry;

                foreach (string file in fileList)
                {
                    entry = new ZipEntry(file.Remove(0, TrimLength));

                    s.PutNextEntry(entry);

                    // A marker entry for an empty folder carries only its name ending in "/",
                    // which makes it a directory entry with no data.
                    if (!file.EndsWith("/"))
                    {
                        byte[] buffer = File.ReadAllBytes(file);
                        s.Write(buffer, 0, buffer.Length);
                    }
                }
                s.Finish();
            }
        }

        /// <summary>
        ///  遞迴 null目錄也會被Zip
        /// </summary>
        /// <param name="Dir"></param>
        /// <returns></returns>
        private static ArrayList GenerateFileList(string Dir)
        {
            ArrayList fils = new ArrayList();
            // Only files clear Empty. A folder with no files but with subfolders gets no entry of
            // its own, because the entries below it already name it.
            bool Empty = true;
            foreach (string file in Directory.GetFiles(Dir)) //add the files 
            {
                fils.Add(file);
                Empty = false;
            }

            if (Empty)
            {
                if (Directory.GetDirectories(Dir).Length == 0)
                {
                    //to make sure that the directory doesn't contains any sub directories.
                    fils.Add(Dir + "/"); //this will include empty directories that don't contains other directories or files
                }
            }

            // This folder's files come before those of its subfolders, and each subfolder is
            // listed fully before the next one.
            foreach (string dirs in Directory.GetDirectories(Dir)) //recursive to do the same thing on all sub-directories
            {
                foreach (object obj in GenerateFileList(dirs))
                    fils.Add(obj);
            }
            return fils; // return file list
        }
        #endregion ZipFile

        #region UnZipFile
        /// <summary>
        /// 單一ZIP解壓縮
        /// </summary>
        /// <param name="zipPathAndFile">來源ZIP</param>
        /// <param name="outputFolder">解壓縮目的路徑</param>
        /// <param name="deleteZipFile">是否解壓縮完後刪除原來ZIP檔</param>
        /// <param name="password">解壓縮之密碼</param>
        public static void UnZipFiles(string zipPathAndFile, string outputFolder, string password, bool deleteZipFile)
        {
            ZipInputStream s = new ZipInputStream(File.OpenRead(zipPathAndFile));
            if (password != null && password != string.Empty)
            {
                s.Password = password;
            }

            ZipEntry theEntry;
            while ((theEntry = s.GetNextEntry()) != null)
            {
                string directoryName = outputFolder;
                // Directory entries such as "school/empty/" have an empty file name and are
                // skipped below. So are entries whose name contains ".ini" anywhere.
                string fileName = Path.GetFileName(theEntry.Name);
                // basePath always ends with a backslash, so an output folder "C:\out" does not
                // accept paths under "C:\out2".
                string basePath = Path.GetFullPath(directoryName + "\\");
                if (!basePath.EndsWith("\\"))
                {
                    basePath += "\\";
                }

                // create directory 建立解壓縮目的的資料夾
                if (directoryName != "")
                {
                    Directory.CreateDirectory(directoryName);
                }

                if (fileName != String.Empty && theEntry.Name.IndexOf(".ini") < 0)
                {
                    // The entry's stored path is kept below the output folder. A space right after
                    // a backslash is removed, so "out\ a.txt" becomes "out\a.txt".
                    string fullFileName = directoryName + "\\" + theEntry.Name;
                    fullFileName = fullFileName.Replace("\\ ", "\\");
                    // An entry named "..\x.txt" resolves beside the output folder, fails the
                    // prefix test and is skipped.
                    if (!Path.GetFullPath(fullFileName).StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    {
                        // entries must stay inside the output folder
                        continue;
                    }
                    string fullDirectoryName = Path.GetDirectoryName(fullFileName);

                    if (!Directory.Exists(fullDirectoryName))
                        Directory.CreateDirectory(fullDirectoryName);

                    FileStream streamWriter = File.Create(fullFileName);

                    int size = 2048;
                    byte[] data = new byte[2048];
                    while (true)
                    {
                        // Read returns bytes of the current entry only, 2048 at most, and returns
                        // 0 at the entry's end, which ends this copy.
                        size = s.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            streamWriter.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }

                    streamWriter.Close();

                }
            }
            s.Close();
            // The archive stream is closed first, so the file is no longer held open when it is
            // deleted.
            if (deleteZipFile)
            {
                File.Delete(zipPathAndFile);
            }
        }
        #endregion UnZipFile
    }
}
