/*
 * Carries one queued request, made of an action type code and a payload, from the thread that
 * posts it to the thread that carries it out. When it is built with an event, the poster can block
 * in waitForActionDone until the worker calls signalDone. The wait also ends early once the system
 * is flagged as destroyed.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace com.garrarex.AnalyticMod
{
    class Action
    {
        public const int kTypeIdle = 0;
        public const int kTypeDisconnect = 1;
        public const int kTypeConnect = 2;
        public const int kTypeReconnect = 3;

        public const int kTypeUpdateSiteInfo = 4;
        public const int kTypeRemoveSiteInfo = 5;

        Context mContext;

        public int mType;
        public object mObj;
        public bool mResult;
        ManualResetEvent mDoneEvent;
        public Action(Context context, int type, object obj, bool hasEvent)
        {
            mContext = context;
            mType = type;
            mObj = obj;
            if (hasEvent)
            {
                mDoneEvent = new ManualResetEvent(false);
            }
        }

        /// <summary>
        /// Waits in 500 ms slices so that a shutdown is noticed. It gives up and returns false
        /// after 11 timeouts (about 5.5 s), and it returns false at once when the action was
        /// created without an event.
        /// </summary>
        public bool waitForActionDone()
        {
            if (mDoneEvent == null)
            {
                return false;
            }

            int count;
            count = 0;
            while (!mContext.mInfoSystem.mIsDestroy)
            {
                if (mDoneEvent.WaitOne(500))
                {
                    return true;
                }
                count++;
                if (count > 10)
                {
                    return false;
                }
            }
            return false;
        }

        public void signalDone()
        {
            if (mDoneEvent != null)
            {
                mDoneEvent.Set();
            }
        }
    }
}
