/*
 * Measures frames per second for up to 16 engines, each with its own counter slot indexed by
 * engine id. updateFrame counts frames and keeps the latest size, while calcFrameRate turns the
 * count into a rate and posts it through the context's notification center. A timer also calls
 * calcFrameRate for every slot, so a rate is still posted when frames stop arriving. Each slot is
 * locked while it is read or changed, and because C# locks are reentrant, updateFrame can call
 * calcFrameRate while it already holds the same lock.
 */
using System;
using System.Threading;
using System.Timers;

namespace com.garrarex.AnalyticMod
{
	class FrameRateMeasure
	{
        class FrameInfo
        {
            public int mFrameNum;
            public int mW;
            public int mH;
            public DateTime mLastTime;
            public float mFrameRate;

            public void reset() {
                mFrameNum = 0;
                mW = mH = 0;
                mLastTime = DateTime.MinValue;
                mFrameRate = 0;
            }
        }

        private const int kRefreshRate = 5;
        Context mContext;
        FrameInfo[] mFrameInfos = new FrameInfo[16];
        public OnFrameInfo mOnFrameInfoInternal;
        System.Timers.Timer mTimer = new System.Timers.Timer();

        public FrameRateMeasure(Context context) {
            this.mContext = context;

            for (int i = 0; i < mFrameInfos.Length; i++)
            {
                mFrameInfos[i] = new FrameInfo();
            }

            mTimer.Elapsed += new ElapsedEventHandler(mTimer_Elapsed);
            // 5 * 1000 + 3000 gives an 8000 ms timer interval, while calcFrameRate is asked to
            // post only after more than 5 seconds.
            mTimer.Interval = kRefreshRate * 1000 + 3000;
            mTimer.Enabled = true;
        }

        void mTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            for (int i = 0; i < mFrameInfos.Length; i++)
            {
                calcFrameRate(i, false, kRefreshRate);
            }
        }

        public void reset() {
            for (int i = 0; i < mFrameInfos.Length; i++)
            {
                mFrameInfos[i] = new FrameInfo();
                mFrameInfos[i].reset();
            }
        }

        public void updateFrame(int engId, int w, int h) {            
            // engId must be 0 to 15; any other value throws IndexOutOfRangeException.
            FrameInfo fi = mFrameInfos[engId];

            lock (fi) //critical section of code
            {
                calcFrameRate(engId, false, kRefreshRate);

                //update frame info
                fi.mFrameNum++;
                fi.mW = w;
                fi.mH = h;
            }
        }

        /// <summary>
        /// isForce posts a rate immediately, whatever time has passed. The rate is the frames
        /// counted divided by the total seconds elapsed since the last post.
        /// </summary>
        public void calcFrameRate(int engId, bool isForce, int secMonitor) {
            FrameInfo fi = mFrameInfos[engId];
            
            //calc frame rate
            lock (fi) //critical section of code
            {
                // mLastTime starts at DateTime.MinValue, so the first call sees an enormous span
                // and at once posts a rate near zero.
                TimeSpan ts = DateTime.Now - fi.mLastTime;
                
                if (isForce || ts.TotalSeconds > secMonitor)
                {
                    // For example, 150 frames counted over 6 seconds gives 25.0.
                    fi.mFrameRate = (float)fi.mFrameNum / (float)ts.TotalSeconds;
                    fi.mFrameNum = 0;
                    fi.mLastTime = DateTime.Now;

                    mContext.mNotificationCenter.post(NotificationCenter.kTypeOnFrameInfo, new object[] { engId, fi.mFrameRate, fi.mW, fi.mH });
                }
            }
        }

        /// <summary>
        /// Read without the lock; returns the rate from the last post, or zero before any post.
        /// </summary>
        public float getFrameRate(int engId) {
            return mFrameInfos[engId].mFrameRate;
        }
	}
}
