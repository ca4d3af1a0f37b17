/*
 * Serializes URL resolution through one GarraRexSureLink. resolve only queues a request; process
 * starts at most one at a time; onResolveDone passes the result to that request's callback and
 * clears the busy flag so the next request can start. containUrl and getQueueLen let a caller
 * route and schedule work based on what is still waiting.
 */
using System;
using System.Collections.Generic;
using CommonClass;
using System.Collections;

namespace CommonClass
{
    /// <summary>
    /// Runs one request at a time through its own GarraRexSureLink, queuing the others in arrival
    /// order.
    /// </summary>
    class SlinkEng
    {
        /// <summary>
        /// False while a request is in flight. process sets it, onResolveDone resets it, and the
        /// manager's timer checks it before calling process.
        /// </summary>
        public bool mIsSlinkReady = true;
        public GarraRexSureLink mSlink = new GarraRexSureLink();

        /// <summary>
        /// The request now being resolved, kept so onResolveDone knows which URL and callback to
        /// report.
        /// </summary>
        private ReqInfo mCurReqInfo = null;
        private GarraRexSureLink.OnResolveDone mOnResolveDoneCallback;
        private Queue mReqQueue = new Queue();

        public SlinkEng()
        {
            mOnResolveDoneCallback = onResolveDone;
        }

        public void Dispose()
        {
            mSlink.Dispose();
        }

        /// <summary>
        /// Only enqueues under the queue lock; nothing runs until a later process call.
        /// </summary>
        public void resolve(string url, OnSlinkResolveDone callback)
        {
            lock (mReqQueue) {
                mReqQueue.Enqueue(new ReqInfo(url, callback));
            }
        }

        public void process()
        {
            lock (mReqQueue) {
                if (mReqQueue.Count > 0) {
                    if (mIsSlinkReady) {
                        // Cleared before the resolve call, so later process calls skip dispatch
                        // until onResolveDone sets it back.
                        mIsSlinkReady = false;
                        mCurReqInfo = (ReqInfo)mReqQueue.Dequeue();
                        mSlink.resolve(mCurReqInfo.mUrl, mOnResolveDoneCallback);
                    }
                    else {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Searches waiting requests only; the in-flight request in mCurReqInfo is not checked.
        /// </summary>
        public bool containUrl(string url)
        {
            lock (mReqQueue) {
                foreach (ReqInfo reqInfo in mReqQueue) {
                    if (reqInfo.mUrl == url) {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Counts waiting requests only, so an engine with one request in flight and nothing queued
        /// reports 0.
        /// </summary>
        public int getQueueLen()
        {
            return mReqQueue.Count;
        }

        private void onResolveDone(int slinkLastError, int urlType, string ip, int port, long user)
        {
            // With no current request, a completion only resets the busy flag.
            if (mCurReqInfo != null) {
                mCurReqInfo.mCallback(mSlink, mCurReqInfo.mUrl, slinkLastError, urlType, ip, port);
                mCurReqInfo = null;
            }

            mIsSlinkReady = true;
        }

        private class ReqInfo
        {
            public OnSlinkResolveDone mCallback;
            public String mUrl;

            public ReqInfo(String url, OnSlinkResolveDone callback)
            {
                mCallback = callback;
                mUrl = url;
            }
        }
    }
}
