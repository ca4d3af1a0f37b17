/*
 * Runs an AsyncLogWriter's WriteLog loop on its own thread, forwards filter and path settings to
 * that writer, and re-raises its update event with this wrapper as sender. Run starts the thread;
 * Stop asks the writer to stop, waits, then disposes it.
 */
using System.Threading;

namespace MelveTix
{
    public class AsyncLogWriterThread
    {
        private Thread m_workerThread;
        private AsyncLogWriter m_asynLogWriter;

        public delegate void UpdateAsyncLogWriterForm(object sender, string message);
        public event UpdateAsyncLogWriterForm OnUpdateAsyncLogWriterForm;

        public AsyncLogWriterThread()
        {
            m_asynLogWriter = new AsyncLogWriter();
            m_workerThread = new Thread(m_asynLogWriter.WriteLog);
            m_asynLogWriter.OnUpdateAsyncLogWriterForm += new AsyncLogWriter.UpdateAsyncLogWriterForm(asynLogWriter_OnUpdateAsyncLogWriterForm);
        }
        public void SetLogPath(string path)
        {
            m_asynLogWriter.SetLogPath(path);
        }
        public void SetDebugFilterTypes(AsyncLogWriter.DebugFilterTypes type, bool needToFilter)
        {
            m_asynLogWriter.SetDebugFilterTypes(type, needToFilter);
        }
        public void SetDebugFilterLevel(AsyncLogWriter.DebugFilterLevels level)
        {
            m_asynLogWriter.SetDebugFilterLevel(level);
        }

        public int GetFilterMask()
        {
            return m_asynLogWriter.GetFilterMask();
        }

        public int GetFilterLevel()
        {
            return m_asynLogWriter.GetFilterLevel();
        }

        private void asynLogWriter_OnUpdateAsyncLogWriterForm(object sender, string message)
        {
            // Checked because no subscriber may be attached; the handler runs on whatever thread
            // the writer raises from.
            if (OnUpdateAsyncLogWriterForm != null)
            {
                OnUpdateAsyncLogWriterForm(this, message);
            }
        }

        public void Run()
        {
            // A Thread can be started only once, so a second Run call throws.
            m_workerThread.Start();
        }

        public void Stop()
        {
            m_asynLogWriter.RequestStop();
            try
            {
                // Join returns false if the thread is still alive after 5000 ms, and only then is
                // it aborted.
                if (!m_workerThread.Join(5000))
                {
                    m_workerThread.Abort();
                }
            }
            catch { }
            // Reached even when Join or Abort threw, since the catch above swallows every
            // exception.
            m_asynLogWriter.Dispose();
        }
    }
}
