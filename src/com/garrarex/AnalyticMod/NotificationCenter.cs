/*
 * Queues notifications that can be posted from any thread and delivers them through the callbacks
 * held by the InfoUser. Each post enqueues a typed item under a lock on the queue, then asks
 * mParent to run process later through BeginInvoke. process takes items off the queue in the order
 * they were posted and casts each argument array to the layout its type code expects before
 * calling the matching callback. The queue lock and the context's mIsDestroy flag are the state
 * shared between posters and the delivery loop.
 */
using System;
using System.Collections.Generic;

namespace com.garrarex.AnalyticMod
{
    class NotificationCenter
    {
        /// <summary>
        /// An Item pairs a type code with its raw argument array; each case in process reads the
        /// slots by position.
        /// </summary>
        private struct Item
        {
            public int mType;
            public object[] mArgs;
        }

        /// <summary>
        /// Each code selects one case in process and fixes the argument layout that case needs; for
        /// example, kTypeOnErrorChanged expects (int, ErrorCode).
        /// </summary>
        public const int kTypeOnSystemStateChanged = 0;
        public const int kTypeOnErrorChanged = 1;
        public const int kTypeOnCamStateChanged = 2;
        public const int kTypeOnFrameInfo = 3;
        public const int kTypeOnRealTimeStatMin = 4;
        public const int kTypeOnRealTimeStatSec = 5;

        private Context mContext;
        private Queue<Item> mQueue;
        private InfoUser mInfoUser;
        private OnProcess mOnProcess;

        private delegate void OnProcess();

        public NotificationCenter(Context context)
        {
            this.mContext = context;
            this.mQueue = new Queue<Item>();

            this.mInfoUser = this.mContext.mInfoUser;

            // The delegate is built once and reused for every BeginInvoke, so post does not
            // allocate a new one on each call.
            this.mOnProcess = new OnProcess(this.process);
        }

        ~NotificationCenter()
        {

        }

        public void post(int type, params object[] args)
        {
            // With no parent there is nowhere to schedule delivery, so the notification is dropped
            // instead of queued.
            if (this.mInfoUser.mParent == null)
            {
                return;
            }

            lock (this.mQueue)
            {
                // Once destroy is flagged, new posts are discarded so that nothing more is
                // scheduled.
                if (this.mContext.mInfoSystem.mIsDestroy)
                {
                    return;
                }

                Item item = new Item();
                item.mType = type;
                item.mArgs = args;

                this.mQueue.Enqueue(item);

                // Each post schedules one process call, but a single call empties the whole queue,
                // so later scheduled calls can find it empty and return at once.
                this.mInfoUser.mParent.BeginInvoke(this.mOnProcess);
            }
        }

        private void process()
        {
            // The loop runs until the queue is empty or destroy is flagged; items left at destroy
            // time stay in the queue.
            while (true)
            {
                // The lock is held while each callback runs, so a post from another thread waits
                // until that callback returns.
                lock (this.mQueue)
                {
                    if (this.mQueue.Count <= 0)
                    {
                        break;
                    }

                    if (this.mContext.mInfoSystem.mIsDestroy)
                    {
                        break;
                    }

                    Item item = this.mQueue.Dequeue();

                    // An item with an unknown type code is dequeued and ignored.
                    switch (item.mType)
                    {
                        case kTypeOnSystemStateChanged:
                            {
                                if (this.mInfoUser.mOnSystemStateChanged != null)
                                {
                                    this.mInfoUser.mOnSystemStateChanged((SystemState)item.mArgs[0]);
                                }
                            }
                            break;
                        case kTypeOnErrorChanged:
                            {
                                if (this.mInfoUser.mOnError != null)
                                {
                                    this.mInfoUser.mOnError((int)item.mArgs[0], (ErrorCode)item.mArgs[1]);
                                }
                            }
                            break;
                        case kTypeOnCamStateChanged:
                            {
                                if (this.mInfoUser.mOnCamStateChanged != null)
                                {
                                    // Unboxing needs the exact type, so slot 1 must hold a boxed
                                    // short; a boxed int there throws InvalidCastException.
                                    this.mInfoUser.mOnCamStateChanged((int)item.mArgs[0], new CamState((short)item.mArgs[1], (AnalyticState)item.mArgs[2]));
                                }
                            }
                            break;
                        case kTypeOnFrameInfo:
                            {
                                if (this.mInfoUser.mOnFrameinfo != null)
                                {
                                    this.mInfoUser.mOnFrameinfo((int)item.mArgs[0], (float)item.mArgs[1], (int)item.mArgs[2], (int)item.mArgs[3]);
                                }
                            }
                            break;
                        case kTypeOnRealTimeStatMin:
                            {
                                // The channel indexes the per-channel callback array, so a channel
                                // outside that array throws when the item is delivered.
                                int channel = (int)item.mArgs[0];
                                if (this.mInfoUser.mOnRealTimeStatMins[channel] != null)
                                {
                                    this.mInfoUser.mOnRealTimeStatMins[channel](channel, (List<CountStatCollection>)item.mArgs[1]);
                                }
                            }
                            break;
                        case kTypeOnRealTimeStatSec:
                            {
                                int channel = (int)item.mArgs[0];
                                if (this.mInfoUser.mOnRealTimeStatSecs[channel] != null)
                                {
                                    this.mInfoUser.mOnRealTimeStatSecs[channel](channel, (List<CountStatCollection>)item.mArgs[1]);
                                }
                            }
                            break;
                    }
                }
            }
        }
    }
}
