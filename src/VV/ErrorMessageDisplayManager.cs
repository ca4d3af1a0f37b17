/*
 * Tracks which site IDs have an error message showing, in two lists behind one shared lock: a
 * permanent list changed only by explicit add and remove, and a temporary list that a timer
 * empties. Adding an ID not yet in the temporary list starts the timer. When the timer fires, it
 * stops itself and clears the whole temporary list at once, rather than dropping each ID after its
 * own delay.
 */
using System.Collections.Generic;
using System.Timers;


namespace VV
{
    class ErrorMessageDisplayManager
    {
        
        const int DEFAULT_CHECKING_TIME_IN_SECOND = 10;
        
        object m_lockDisplayingErrorMessageList = new object();
        List<string> m_displayingErrorMessageList = new List<string>();
        List<string> m_displayingErrorMessageForeverList = new List<string>();

        /// <summary>
        /// The interval is 10 × 1000 = 10000 ms. Elapsed is raised on a thread-pool thread, which
        /// is why its handler takes the same lock as the callers.
        /// </summary>
        Timer m_removeTimer = new Timer(DEFAULT_CHECKING_TIME_IN_SECOND * 1000);

        public ErrorMessageDisplayManager()
        {
            m_removeTimer.Elapsed += new ElapsedEventHandler(m_removeTimer_Elapsed);
            // Keeps the timer idle until the first temporary ID is added.
            m_removeTimer.Stop();
        }

        public void AddErrorMessageDisplayForever(string siteID)
        {
            lock (m_lockDisplayingErrorMessageList)
            {
                // Duplicates are skipped, so one Remove call always takes an ID out.
                if (!m_displayingErrorMessageForeverList.Contains(siteID))
                {
                    m_displayingErrorMessageForeverList.Add(siteID);
                }
            }
        }

        public void RemoveErrorMessageDisplayForever(string siteID)
        {
            lock (m_lockDisplayingErrorMessageList)
            {
                if (m_displayingErrorMessageForeverList.Contains(siteID))
                {
                    m_displayingErrorMessageForeverList.Remove(siteID);
                }
            }
        }

        public bool CheckIsDisplayingErrorMessageForever(string siteID)
        {
            lock (m_lockDisplayingErrorMessageList)
            {
                if (m_displayingErrorMessageForeverList.Contains(siteID))
                {
                    return true;
                }
            }

            return false;
        }

        public void AddErrorMessageDisplay(string siteID)
        {
            bool startRemoveTimer = false;
            lock (m_lockDisplayingErrorMessageList)
            {
                if (!m_displayingErrorMessageList.Contains(siteID))
                {
                    // Only an ID that is not already listed starts the timer. Repeat adds of the
                    // same ID never call Start.
                    startRemoveTimer = true;
                    m_displayingErrorMessageList.Add(siteID);
                }
            }

            if (startRemoveTimer)
            {
                m_removeTimer.Start();
            }
        }

        public bool CheckIsDisplayingAnyErrorMessage()
        {
            lock (m_lockDisplayingErrorMessageList)
            {
                if (m_displayingErrorMessageList.Count > 0)
                {
                    return true;
                }
            }

            return false;
        }

        public bool CheckIsDisplayingErrorMessage(string siteID)
        {
            lock (m_lockDisplayingErrorMessageList)
            {
                if (m_displayingErrorMessageList.Contains(siteID))
                {
                    return true;
                }
            }

            return false;
        }

        void m_removeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (m_lockDisplayingErrorMessageList)
            {
                // Stopping before clearing makes the timer fire once per Start. A later new ID
                // starts it again.
                m_removeTimer.Stop();
                m_displayingErrorMessageList.Clear();
            }
        }
    }
}
