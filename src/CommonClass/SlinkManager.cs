/*
 * Spreads URL resolution requests across up to 16 SlinkEng instances and drives them from a timer.
 * resolve picks an engine while holding the engine-list lock, queues the request there, and starts
 * the timer. Each tick calls process on every engine that has waiting requests and is not busy.
 * Cache settings are kept in fields so engines created later get the same settings as existing
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CommonClass
{
    /// <summary>
    /// Receives the GarraRexSureLink that did the work, the URL, its error code, URL type, and the
    /// resolved ip and port.
    /// </summary>
    public delegate void OnSlinkResolveDone(GarraRexSureLink slinkEng, string url, int slinkLastError, int urlType, string ip, int port);

    public class SlinkManager
    {
        /// <summary>
        /// Upper bound on engines; once it is reached, new requests go to the engine with the
        /// shortest queue.
        /// </summary>
        private const int kMaxSlinkEng = 16;

        private System.Timers.Timer mRunTimer = new System.Timers.Timer();
        private List<SlinkEng> mSlinkEngList = new List<SlinkEng>();
        /// <summary>
        /// Copied into every engine, including those created later in resolve, so all engines share
        /// the same cache settings.
        /// </summary>
        private bool mIsUseCache = true;
        private bool mIsUseCacheInstance = true;

        public SlinkManager()
        {
            init();
        }

        /// <summary>
        /// One engine is created up front and engines are never removed, so updateSerial and
        /// clearCache always find engine 0.
        /// </summary>
        private void init()
        {
            SlinkEng slinkEng = new SlinkEng();

            slinkEng.mSlink.setIsUseCache(mIsUseCache);
            slinkEng.mSlink.setIsUseCacheInstance(mIsUseCacheInstance);
            mSlinkEngList.Add(slinkEng);

            // Interval is in milliseconds. The timer is first enabled by resolve and is not
            // stopped anywhere in this class.
            mRunTimer.Interval = 0.001;
            mRunTimer.Elapsed += new System.Timers.ElapsedEventHandler(mRunTimer_Elapsed);
        }

        public void resolve(string url, OnSlinkResolveDone callback)
        {
            lock (mSlinkEngList) {
                SlinkEng mostSameUrlSlinkEng = null;

                // Engines are tried in this order: one already queuing this URL, so repeats of a
                // URL wait on the same engine; then one with an empty queue; then a new engine
                // while fewer than 16 exist; otherwise the one with the shortest queue.
                if (mostSameUrlSlinkEng == null) {
                    mostSameUrlSlinkEng = getSameUrlSlinkEng(url);
                }

                if (mostSameUrlSlinkEng == null) {
                    mostSameUrlSlinkEng = getFreeSlinkEng();
                }

                if (mostSameUrlSlinkEng == null) {
                    if (mSlinkEngList.Count < kMaxSlinkEng) {
                        mostSameUrlSlinkEng = new SlinkEng();

                        mostSameUrlSlinkEng.mSlink.setIsUseCache(mIsUseCache);
                        mostSameUrlSlinkEng.mSlink.setIsUseCacheInstance(mIsUseCacheInstance);
                        mSlinkEngList.Add(mostSameUrlSlinkEng);
                    }
                    else {
                        mostSameUrlSlinkEng = getMostFreeSlinkEng();
                    }
                }

                mostSameUrlSlinkEng.resolve(url, callback);

                if (!mRunTimer.Enabled) {
                    mRunTimer.Enabled = true;
                    mRunTimer.Start();
                }
            }
        }

        public void setIsUseCache(bool isUse)
        {
            lock (mSlinkEngList) {
                mIsUseCache = isUse;
                for (int i = 0; i < mSlinkEngList.Count; i++) {
                    mSlinkEngList[i].mSlink.setIsUseCache(isUse);
                }
            }
        }

        public void setIsUseCacheInstance(bool isUse)
        {
            lock (mSlinkEngList) {
                mIsUseCacheInstance = isUse;
                for (int i = 0; i < mSlinkEngList.Count; i++) {
                    mSlinkEngList[i].mSlink.setIsUseCacheInstance(isUse);
                }
            }
        }

        public void updateSerial(string slink, string serial)
        {
            lock (mSlinkEngList) {
                if (mSlinkEngList.Count > 0)
                {
                    mSlinkEngList[0].mSlink.updateSerial(slink, serial);
                }
            }
        }

        public void clearCache()
        {
            lock (mSlinkEngList) {
                if (mSlinkEngList.Count > 0) {
                    mSlinkEngList[0].mSlink.clearCache();
                }
            }
        }

        public int getEngNum()
        {
            return mSlinkEngList.Count;
        }

        /// <summary>
        /// Returns the first engine whose waiting queue holds the URL, or null if none does.
        /// </summary>
        private SlinkEng getSameUrlSlinkEng(string url)
        {
            SlinkEng retSlinkEng = null;

            lock (mSlinkEngList) {
                for (int i = 0; i < mSlinkEngList.Count; i++) {
                    bool isSameUrl = mSlinkEngList[i].containUrl(url);

                    if (isSameUrl) {
                        retSlinkEng = mSlinkEngList[i];
                        break;
                    }
                }
            }

            return retSlinkEng;
        }

        /// <summary>
        /// Strict less-than keeps the earliest engine on ties, so queue lengths 2, 0, 0 pick the
        /// second engine. Starting at int.MaxValue means any non-empty list returns an engine.
        /// </summary>
        private SlinkEng getMostFreeSlinkEng()
        {
            SlinkEng retSlinkEng = null;
            int retFreeQueueNum = int.MaxValue;

            lock (mSlinkEngList) {
                for (int i = 0; i < mSlinkEngList.Count; i++) {
                    int queueNum = mSlinkEngList[i].getQueueLen();

                    if (queueNum < retFreeQueueNum) {
                        retFreeQueueNum = queueNum;
                        retSlinkEng = mSlinkEngList[i];
                    }
                }
            }

            return retSlinkEng;
        }

        /// <summary>
        /// Because getQueueLen ignores the in-flight request, an engine that is busy but has
        /// nothing waiting still counts as free here.
        /// </summary>
        private SlinkEng getFreeSlinkEng()
        {
            SlinkEng retSlinkEng = null;

            lock (mSlinkEngList) {
                for (int i = 0; i < mSlinkEngList.Count; i++) {
                    int queueNum = mSlinkEngList[i].getQueueLen();

                    if (queueNum == 0) {
                        retSlinkEng = mSlinkEngList[i];
                        break;
                    }
                }
            }

            return retSlinkEng;
        }

        /// <summary>
        /// Holding the list lock keeps resolve from adding engines during the loop. Engines are
        /// polled in list order, and each starts at most one request per tick.
        /// </summary>
        private void mRunTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (mSlinkEngList) {
                for (int i = 0; i < mSlinkEngList.Count; i++) {
                    SlinkEng slinkEng = mSlinkEngList[i];
                    int queueNum = slinkEng.getQueueLen();

                    if (queueNum > 0 && slinkEng.mIsSlinkReady) {
                        slinkEng.process();
                    }
                }
            }
        }
    }
}
