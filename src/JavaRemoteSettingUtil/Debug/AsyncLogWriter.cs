/*
 * Queues log lines from any thread and has one writer thread append them to a monthly file. Start
 * launches that thread, which deletes log files from other months, opens log_<month>_.txt under
 * the given folder, and then about once a second drains the queue under m_lockQueue and flushes.
 * WriteLog ignores messages until the thread has set m_isRunning. Stop clears that flag, so the
 * loop ends and the file is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using System.Windows.Forms;

namespace JavaRemoteSettingUtil.Debug
{
    public class AsyncLogWriter
    {
        private string m_path;
        private Thread m_writeThread;
        /// <summary>
        /// Set true only by the writer thread; set false by Stop or by a startup failure. Read
        /// without a lock.
        /// </summary>
        private bool m_isRunning;

        private Queue<string> m_queue;
        private object m_lockQueue;

        public AsyncLogWriter(string path)
        {
            m_path = path.Trim();

            m_queue = new Queue<string>();
            m_lockQueue = new object();

            // Not started here; Start must be called once.
            m_writeThread = new Thread(flush);
        }

        public void Start()
        {
            m_writeThread.Start();
        }

        public void Stop()
        {
            m_isRunning = false;
        }

        public void WriteLog(string message)
        {
            // Messages logged before the thread is running, after Stop, or after a startup failure
            // are dropped.
            if (!m_isRunning)
                return;

            lock (m_lockQueue)
            {
                m_queue.Enqueue(message);
            }
        }

        private void flush()
        {
            m_isRunning = true;

            try
            {
                DeleteOldLog();
            }
            catch (Exception)
            {
                MessageBox.Show("Cannot Delete Old Logs");
                m_isRunning = false;
                return;
            }

            string path;
            StreamWriter writer;

            try
            {
                if (!Directory.Exists(m_path))
                {
                    Directory.CreateDirectory(m_path);
                }
                // Example: in March the file is log_3_.txt, appended to by every run in that
                // month.
                path = m_path + Path.DirectorySeparatorChar + "log_" + DateTime.Now.Month + "_.txt";
                writer = new StreamWriter(path, true);
            }
            catch (Exception)
            {
                MessageBox.Show("Cannot Create Log Files");
                m_isRunning = false;
                return;
            }

            while (m_isRunning)
            {
                bool flushWriter = false;
                lock (m_lockQueue)
                {
                    // Writes happen while the lock is held, so WriteLog callers wait until the
                    // drain finishes.
                    while (m_queue.Count > 0)
                    {
                        var str = m_queue.Dequeue();
                        writer.WriteLine(DateTime.Now.ToString("yyyyMMdd") + " : " + DateTime.Now.ToShortTimeString() + " : " + str);
                        flushWriter = true;
                    }
                }
                if (flushWriter)
                {
                    writer.Flush();
                }

                // A line can wait about a second before it reaches the file.
                Thread.Sleep(1000);
            }

            writer.Close();
        }

        private void DeleteOldLog()
        {
            if (Directory.Exists(m_path))
            {
                string[] filePathes = Directory.GetFiles(m_path);
                foreach (var filePath in filePathes)
                {
                    var fileName = Path.GetFileName(filePath);

                    if (fileName.Contains("log_"))
                    {
                        // Example: log_3_.txt splits into log, 3 and .txt, so in any month but
                        // March it is deleted. Names not in this three-part form are kept.
                        string[] words = fileName.Split('_');
                        if (words.Length == 3)
                        {
                            int monthNo;
                            var ret = int.TryParse(words[1], out monthNo);
                            if (ret)
                            {
                                if (monthNo != DateTime.Now.Month)
                                {
                                    try
                                    {
                                        // A file that cannot be deleted is skipped silently.
                                        File.Delete(m_path + Path.DirectorySeparatorChar + fileName);
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
