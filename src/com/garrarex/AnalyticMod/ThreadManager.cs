/*
 * Runs queued tasks one at a time, in the order they were added, on a single thread started in the
 * constructor. add enqueues under a lock and sets the event; the loop resets the event when the
 * queue is empty, waits, then dequeues one item and runs it outside the lock so new tasks can be
 * added meanwhile. close is also hooked to the system destroy event and to the finalizer. It stops
 * the loop once the current task returns, and tasks still queued are dropped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace com.garrarex.AnalyticMod
{
    class ThreadManager
    {
        public delegate void Task(string tag, object arg);

        Context mContext;

        Thread mThread;
        ManualResetEvent mWaitEvent = new ManualResetEvent(false);
        Queue<TaskItem> mTaskList = new Queue<TaskItem>();
        bool mIsLoop;
        bool mIsBusy;

        struct TaskItem
        {
            public Task mTask;
            public object mArg;
            public string mTag;
        }

        public ThreadManager(Context context)
        {
            mContext = context;
            mThread = new Thread(loop);
            mThread.Name = "ThreadManager";
            mIsLoop = true;
            mThread.Start();
            mContext.mInfoSystem.mOnDestroyEvent += new OnDestroy(close);
        }

        ~ThreadManager()
        {
            close();
        }

        public void close()
        {
            mIsLoop = false;
            mWaitEvent.Set();
        }

        /// <summary>
        /// True only while a task body is running; the flag is read without a lock.
        /// </summary>
        public bool isBusy()
        {
            return mIsBusy;
        }

        public void add(Task task, string tag, object arg)
        {
            TaskItem item;
            item = new TaskItem();
            item.mTask = task;
            item.mTag = tag;
            item.mArg = arg;
            lock (mTaskList)
            {
                mTaskList.Enqueue(item);
                mWaitEvent.Set();
            }
        }

        void loop(object arg)
        {
            while (mIsLoop)
            {
                lock (mTaskList)
                {
                    if (mTaskList.Count <= 0)
                    {
                        // Resetting under the same lock that add uses means a task enqueued around
                        // the check is never missed, because add sets the event after enqueueing.
                        mWaitEvent.Reset();
                    }
                }
                mWaitEvent.WaitOne();

                if (!mIsLoop)
                {
                    return;
                }

                TaskItem item;
                lock (mTaskList)
                {
                    // Covers a wake with an empty queue; continue goes back to the reset-and-wait
                    // step.
                    if (mTaskList.Count <= 0)
                    {
                        continue;
                    }
                    item = mTaskList.Dequeue();
                }

                mIsBusy = true;

                item.mTask(item.mTag, item.mArg);

                mIsBusy = false;
            }
        }

        
    }
}
