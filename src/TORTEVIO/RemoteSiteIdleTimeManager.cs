/*
 * Runs one countdown per remote site and raises OnTimerElaspedEvent with the site ID when that
 * countdown ends without local input. Callers register, change or remove a site's timeout through
 * UpdateSiteIdleTime and the Remove methods, and each registered site gets a SiteIdleTime with a
 * one-shot timer. While at least one site is registered, a one-second polling timer reads the
 * system's last-input tick through GetLastInputInfo and restarts every countdown whenever that
 * tick changes. The dictionary is shared with timer threads, so every access goes through m_lock,
 * and IdleCheckHandle is called after each change to start or stop the poller.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Runtime.InteropServices;
using MelveTix;



namespace TORTEVIO
{
    /// <summary>
    /// 控制遠端最後一次操作，達到指定的時間就發出自動切連線至本機的命令
    /// </summary>
    public class RemoteSiteIdleTimeManager
    {
        /// <summary>
        /// Raised on a timer thread after the expired site has been removed, so a handler that
        /// wants further countdowns must register the site again.
        /// </summary>
        public delegate void TimerElaspedEvent(int siteID);
        public event TimerElaspedEvent OnTimerElaspedEvent;
        private Dictionary<int, SiteIdleTime> m_siteRemoteIdleTimeDic = new Dictionary<int, SiteIdleTime>();
        /// <summary>
        /// The last input tick seen. It starts at 0, so the first poll after a site is added
        /// normally counts as input and restarts all countdowns.
        /// </summary>
        private uint m_lastInputTime;
        readonly object m_lock = new object();
        /// <summary>
        /// One-shot poller: AutoReset is off and each elapsed handler re-arms it through
        /// IdleCheckHandle, so polls never overlap.
        /// </summary>
        private Timer m_idleCheckTimer = new Timer();
  
        [StructLayout(LayoutKind.Sequential)]
        internal struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }

        [DllImport("User32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        public RemoteSiteIdleTimeManager()
        {
            this.m_idleCheckTimer.AutoReset = false;
            this.m_idleCheckTimer.Interval = 1000;
            this.m_idleCheckTimer.Elapsed += new ElapsedEventHandler(m_idleCheckTimer_Elapsed);
        }

        void m_idleCheckTimer_Elapsed(object sender, ElapsedEventArgs e)
        {          
           this.m_idleCheckTimer.Stop();
            try
            {
                LASTINPUTINFO plii = new LASTINPUTINFO();
                // The native call expects cbSize set to the struct size, which is 8 bytes for two
                // uints.
                plii.cbSize = (uint)Marshal.SizeOf(plii);
                if (
                    GetLastInputInfo(ref plii)
                    && this.m_lastInputTime != plii.dwTime
                    )
                {
                    this.m_lastInputTime = plii.dwTime;
                    //remote operate detected
                    this.ResetAllSiteIdleTime();
                }
            }
            finally
            {
                // Placed in finally so the poller is re-armed even if the native call throws, as
                // long as sites remain.
                this.IdleCheckHandle();               
            }
        }

        private void ResetAllSiteIdleTime()
        {
            try
            {
                lock (m_lock)
                {
                    foreach (var siteIdleTime in this.m_siteRemoteIdleTimeDic.Values)
                    {
                        // Start stops and restarts the timer, so each countdown begins again from
                        // its full length.
                        siteIdleTime.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Unknown IDs are ignored; a known site's countdown restarts from its full length.
        /// </summary>
        public void ResetSiteIdleTime(int siteID)
        {
            try
            {
                lock (m_lock)
                {
                    if (this.m_siteRemoteIdleTimeDic.ContainsKey(siteID))
                    {
                        this.m_siteRemoteIdleTimeDic[siteID].Stop();
                        this.m_siteRemoteIdleTimeDic[siteID].Start();
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void IdleCheckHandle()
        {
            try
            {
                
                // Also called from inside locked methods; the C# lock is re-entrant on the same
                // thread, so the nested lock does not block.
                lock (m_lock)
                {
                    if (this.m_siteRemoteIdleTimeDic.Count > 0)
                    {
                        if (!this.m_idleCheckTimer.Enabled)
                        {
                            this.m_idleCheckTimer.Start();
                        }
                    }
                    else
                    {
                        this.m_idleCheckTimer.Stop();
                    }
                }                
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }
        /// <summary>
        /// A timeout of 0 removes the site. A known site gets the new length and restarts. An
        /// unknown site gets a new SiteIdleTime subscribed to siteIdleTime_OnTimerElaspedEvent.
        /// Example: UpdateSiteIdleTime(5, 30) starts a 30000 ms countdown for site 5. A negative
        /// timeout makes the timer's Interval setter throw, and the exception is logged.
        /// </summary>
        public void UpdateSiteIdleTime(int siteID, int remoteIdleTimeInSec)
        {
            try
            {
                SiteIdleTime newSiteIdleTime;
           
                lock (m_lock)
                {
                    if (remoteIdleTimeInSec == 0)
                    {
                        //set non exist alarm will be ignore
                        this.RemoveSiteIdleTime(siteID);
                    }
                    else if (this.m_siteRemoteIdleTimeDic.ContainsKey(siteID))
                    {
                        //updating
                        var siteIdleTime = this.m_siteRemoteIdleTimeDic[siteID];
                        siteIdleTime.RemoteIdleTimeInSec = remoteIdleTimeInSec;
                        this.m_siteRemoteIdleTimeDic[siteID] = siteIdleTime;
                        siteIdleTime.Start();
                    }
                    else
                    {
                        newSiteIdleTime = new SiteIdleTime();
                        newSiteIdleTime.SiteID = siteID;                      
                        newSiteIdleTime.RemoteIdleTimeInSec = remoteIdleTimeInSec;
                        newSiteIdleTime.OnTimerElaspedEvent += new SiteIdleTime.TimerElaspedEvent(siteIdleTime_OnTimerElaspedEvent);
                        this.m_siteRemoteIdleTimeDic.Add(siteID, newSiteIdleTime);
                        newSiteIdleTime.Start();
                    }
                    this.IdleCheckHandle();                    
                }
 
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }

        }

        /// <summary>
        /// The site ID is read and the entry removed under the lock, and the event is then raised
        /// outside it, so subscribers do not run while m_lock is held.
        /// </summary>
        void siteIdleTime_OnTimerElaspedEvent(object sender)
        {
            try
            {
                int siteID = 0;
                lock (m_lock)
                {
                    SiteIdleTime siteIdleTime = (SiteIdleTime)sender;
                    siteID = siteIdleTime.SiteID;
                    this.RemoveSiteIdleTime(siteIdleTime.SiteID);
                }
                if (this.OnTimerElaspedEvent != null)
                {
                    this.OnTimerElaspedEvent(siteID);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }

            
        }

        public void RemoveAllSiteIdleTime()
        {
            try
            {
                lock (m_lock)
                {
                    // Each timer is stopped and unsubscribed before the dictionary is cleared. The
                    // poller then stops because no sites remain.
                    foreach (SiteIdleTime siteIdleTime  in this.m_siteRemoteIdleTimeDic .Values )
                    {
                        siteIdleTime.Stop();
                        siteIdleTime.OnTimerElaspedEvent -= new SiteIdleTime.TimerElaspedEvent(siteIdleTime_OnTimerElaspedEvent);
                    }
                    this.m_siteRemoteIdleTimeDic.Clear();
                    this.IdleCheckHandle();          
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void RemoveSiteIdleTime(int siteID)
        {
            try
            {
                lock (m_lock)
                {
                    if (this.m_siteRemoteIdleTimeDic.ContainsKey(siteID))
                    {
                        this.m_siteRemoteIdleTimeDic[siteID].Stop();
                        this.m_siteRemoteIdleTimeDic[siteID].OnTimerElaspedEvent -= new SiteIdleTime.TimerElaspedEvent(siteIdleTime_OnTimerElaspedEvent);
                        this.m_siteRemoteIdleTimeDic.Remove(siteID);
                    }
                    // Called even when the ID was unknown, so the poller still stops if the
                    // dictionary is empty.
                    this.IdleCheckHandle();
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }

        }


        

        /// <summary>
        /// One site's countdown. SiteID and RemoteIdleTimeInSec must be set before Start, because
        /// Start reads the length. The timer fires once and reports this object as sender.
        /// </summary>
        public class SiteIdleTime
        {
            public delegate void TimerElaspedEvent(object sender);
            public event TimerElaspedEvent OnTimerElaspedEvent;
            public int SiteID;
            public int RemoteIdleTimeInSec;
            public Timer m_timer = new Timer();
            public SiteIdleTime()
            {
                this.m_timer.AutoReset = false;
                this.m_timer.Elapsed += new ElapsedEventHandler(m_timer_Elapsed);
                this.m_timer.Stop();
            }

            void m_timer_Elapsed(object sender, ElapsedEventArgs e)
            {
                this.m_timer.Stop();
                if (this.OnTimerElaspedEvent != null)
                {
                    this.OnTimerElaspedEvent(this);
                }
            }

            public void Start()
            {
                this.m_timer.Stop();
                // Converts seconds to milliseconds, e.g. 30 gives 30000. Interval is set while the
                // timer is stopped, so the new length takes effect from this Start.
                this.m_timer.Interval = this.RemoteIdleTimeInSec * 1000 ;
                this.m_timer.Start();
            }

            public void Stop()
            {
                this.m_timer.Stop();
            }

            

            
        }


    }
}
