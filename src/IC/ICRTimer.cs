/*
 * Wraps a System.Timers.Timer as a timeout for one outstanding CmsMsg request. The caller stores
 * the request, sets the interval and starts the timer; on expiry it receives OnElapsed with this
 * wrapper as sender and can fetch the request back from it. retry_count is a public counter that
 * the caller maintains.
 */
using System.Timers;

using GarraRex;

namespace IC
{
    public class ICRTimer
    {
        private System.Timers.Timer timeout_timer = null;
        public int retry_count;
        private CmsMsg msg;

        public delegate void ElapsedEvent(object sender, ElapsedEventArgs e);
        public event ElapsedEvent OnElapsed;

        #region Constructor
        public ICRTimer()
        {
            this.retry_count = 0;
            this.timeout_timer = new System.Timers.Timer();
            this.timeout_timer.Enabled = false;
            this.timeout_timer.Elapsed += new ElapsedEventHandler(timeout_timer_Elapsed);
        }

        void timeout_timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (this.OnElapsed != null)
                this.OnElapsed(this, e);
        }
        #endregion

        #region Methods

        public void Start()
        {
            this.timeout_timer.Start();
        }

        public void Stop()
        {
            this.timeout_timer.Stop();
        }

        /// <summary>
        /// The value is in milliseconds and must be positive. The timer keeps firing every interval
        /// until Stop is called, because AutoReset stays at its default of true.
        /// </summary>
        public void SetTimeOut(int timeout)
        {
            this.timeout_timer.Interval = timeout;
        }

        public void SetCmsRequest(CmsMsg req)
        {
            this.msg = req;
        }

        public CmsMsg GetCmsRequest()
        {
            return this.msg;
        }

        #endregion
    }
}
