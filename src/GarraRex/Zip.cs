/*
 * Wraps GZip compression of single files. Compress reads the whole input into memory, writes it
 * through a GZipStream into the target file and then deletes the input. Decompress streams the
 * archive out in fixed chunks and then deletes the archive. Both methods log any exception through
 * DebugLog and return normally, so callers get no failure signal.
 */
using System;
using System.IO.Compression;
using System.IO;
using GarraRex.DebugTools;
namespace GarraRex
{
    public class Zip
    {
        /// <summary>
        /// Chunk buffer for Decompress, created on first use and kept for later calls on the same
        /// instance; Compress does not use it.
        /// </summary>
        private byte[] buffer;

        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="filein">压缩前的文件名</param>
        /// <param name="filezip">压缩后的文件名</param>
        public void Compress(string filein, string filezip)
        {
            try
            {
                byte[] ba;
                using (FileStream stmIn = new FileStream(filein,
                        FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The array is sized to the whole file, so memory use grows with the input
                    // size.
                    ba = new byte[stmIn.Length];
                    stmIn.Read(ba, 0, ba.Length);
                    using (FileStream stmOut = new FileStream(filezip,
                        FileMode.Create, FileAccess.Write))
                    {
                        // Passing true leaves stmOut open when the gzip stream is disposed; the
                        // outer using still closes the file after the gzip footer has been
                        // flushed.
                        using (GZipStream zipStm = new GZipStream(stmOut,
                            CompressionMode.Compress, true))
                        {
                            zipStm.Write(ba, 0, ba.Length);
                        }
                    }
                    ba = null;
                }
                // This point is reached only when no exception occurred above, so the source file
                // is removed only after the compressed copy was written.
                if (System.IO.File.Exists(filein))
                {
                    System.IO.File.Delete(filein);
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLineEx(this, "filein=" + filein + ",filezip=" + filezip + ",ex=" + ex.Message, "Compress");
            }

        }
        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="filezip">压缩后的文件名</param>
        /// <param name="fileout">解压后的文件名</param>
        public void Decompress(string filezip, string fileout)
        {
            try
            {
                using (FileStream stmIn = new FileStream(filezip, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (GZipStream zipStm = new GZipStream(stmIn, CompressionMode.Decompress, true))
                {
                    if (buffer == null || buffer.Length < 4096)
                        buffer = new byte[4096];

                    using (FileStream stmOut = new FileStream(fileout, FileMode.Create))
                    {
                        while (true)
                        {
                            // A zero-byte read marks the end of the decompressed data; for
                            // example, a 10000-byte output can arrive as reads of 4096, 4096 and
                            // 1808, then 0.
                            int bytesRead = zipStm.Read(buffer, 0, buffer.Length);
                            if (bytesRead == 0)
                                break;
                            stmOut.Write(buffer, 0, bytesRead);
                        }
                    }

                } if (System.IO.File.Exists(filezip))
                {
                    // As in Compress, the input is deleted only when decompression finished
                    // without an exception.
                    System.IO.File.Delete(filezip);
                }
            }
            catch (Exception ex)
            {
                GarraRex.DebugTools.DebugLog.WriteExceptionLine(this, ex.Message);
                GarraRex.DebugTools.DebugLog.WriteExceptionLine(this, ex.StackTrace);
            }

        }
    }
}
