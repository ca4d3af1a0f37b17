/*
 * Holds one frame of analytic output: tracked objects with their box and trail, per-counter in and
 * out totals, triggered events and a tamper flag, all gathered in a ResultCollection. Coordinates
 * in a collection are relative to mBasedValue, 65535 by 65535 by default. setBasedValue rescales
 * every tracked object when that base changes. clone and copy rebuild each list so a snapshot
 * survives while the source is reset and refilled, except that events keep pointing at their
 * original TObject.
 */
using System;
using System.Collections.Generic;

namespace com.garrarex.AnalyticMod
{
    public class TObject
    {
        public int mId = -1;
        public float mHeight = 0;
        public float mArea = 0;
        public int mSpeed = 0;
        public List<System.Drawing.Point> mTrack = new List<System.Drawing.Point>();
        public System.Drawing.Rectangle mRect;
        public int mClassId = -2;

        /// <summary>
        /// Point and Rectangle are value types, so adding them copies them, and the clone gets its
        /// own track list.
        /// </summary>
        public TObject clone()
        {
            TObject obj = new TObject();
            obj.mId = mId;
            obj.mHeight = mHeight;
            obj.mArea = mArea;
            obj.mSpeed = mSpeed;
            obj.mRect = mRect;
            obj.mClassId = mClassId;
            for (int i = 0; i < mTrack.Count; i++)
            {
                obj.mTrack.Add(mTrack[i]);
            }

            return obj;
        }

        /// <summary>
        /// Scales the box and the track from one base size to another, truncating each result. For
        /// example, x 32768 going from base width 65535 to 1920 gives 960. The old base must have a
        /// nonzero width and height.
        /// </summary>
        public void changeBasedValue(System.Drawing.Size oldBasedValue, System.Drawing.Size newBasedValue)
        {
            float wScale = (float)newBasedValue.Width / oldBasedValue.Width;
            float hScale = (float)newBasedValue.Height / oldBasedValue.Height;

            int left = (int)(mRect.X * wScale);
            int top = (int)(mRect.Y * hScale);
            int w = (int)(mRect.Width * wScale);
            int h = (int)(mRect.Height * hScale);

            mRect = new System.Drawing.Rectangle(left, top, w, h);

            for (int j = 0; j < mTrack.Count; j++)
            {
                System.Drawing.Point pt = mTrack[j];
                pt.X = (int)(pt.X * wScale);
                pt.Y = (int)(pt.Y * hScale);
                // Point is a struct, so the changed copy has to be written back into the list.
                mTrack[j] = pt;
            }
        }
    }

    public class CountStatRawItem
    {
        // -- Counting data --
        public int mId;
        public uint mInCount;
        public uint mOutCount;

        public CountStatRawItem clone()
        {
            CountStatRawItem item = new CountStatRawItem();
            item.mId = mId;
            item.mInCount = mInCount;
            item.mOutCount = mOutCount;

            return item;
        }
    }

    public class ResultCollection
    {
        public DateTime mTime;
        public int mStatus;

        public List<CountStatRawItem> mCounterResults = new List<CountStatRawItem>();
        public List<EventItem> mEvents = new List<EventItem>();
        public bool mTamperEvent = false;

        public List<TObject> mTObjs = new List<TObject>();
        /// <summary>
        /// The base size that mTObjs coordinates are expressed in; reset restores this default.
        /// </summary>
        public System.Drawing.Size mBasedValue = new System.Drawing.Size(65535, 65535);
        
        /// <summary>
        /// mStatus is left unchanged here; copy sets it right after calling this.
        /// </summary>
        public void reset()
        {
            mTime = DateTime.MinValue;
            mCounterResults.Clear();
            mEvents.Clear();
            mTamperEvent = false;
            mTObjs.Clear();
            mBasedValue.Width = mBasedValue.Height = 65535;
        }

        /// <summary>
        /// Counter results, events and tracked objects are cloned one by one. Each cloned event
        /// still shares mTObj with its source event, so it does not point into this collection's
        /// mTObjs.
        /// </summary>
        public void copy(ResultCollection result)
        {
            reset();
            mTime = result.mTime;
            mStatus = result.mStatus;
            foreach(CountStatRawItem item in result.mCounterResults)
            {
                mCounterResults.Add(item.clone());
            }
            foreach (EventItem item in result.mEvents)
            {
                mEvents.Add(item.clone());
            }
            mTamperEvent = result.mTamperEvent;
            foreach (TObject tObj in result.mTObjs)
            {
                mTObjs.Add(tObj.clone());
            }
            // Copied as is, which matches the copied object coordinates since they were not
            // rescaled.
            mBasedValue = result.mBasedValue;
        }

        public ResultCollection clone()
        {
            ResultCollection result = new ResultCollection();
            result.copy(this);

            return result;
        }

        /// <summary>
        /// Linear search that returns the first result with that id, or null.
        /// </summary>
        public CountStatRawItem findCountingResultById(int id)
        {
            for(int i = 0; i < mCounterResults.Count; i++)
            {
                if(mCounterResults[i].mId == id)
                {
                    return mCounterResults[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first match or null, the same result getTrackObj gives.
        /// </summary>
        public TObject findTObjByObjId(int id)
        {
            for (int i = 0; i < mTObjs.Count; i++)
            {
                if (mTObjs[i].mId == id)
                {
                    return mTObjs[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing when the size is unchanged, so repeated calls with the same base leave
        /// coordinates alone; only mTObjs are rescaled.
        /// </summary>
        public void setBasedValue(System.Drawing.Size newBasedValue)
        {
            if(newBasedValue != mBasedValue)
            {
                System.Drawing.Size oldBasedValue = mBasedValue;
                for (int i = 0; i < mTObjs.Count; i++)
                {
                    TObject tObj = mTObjs[i];
                    tObj.changeBasedValue(oldBasedValue, newBasedValue);
                }

                mBasedValue = newBasedValue;
            }
        }

        public TObject getTrackObj(int objId)
        {
            foreach (TObject item in mTObjs)
            {
                if(item.mId == objId)
                {
                    return item;
                }
            }

            return null;
        }
    }

    public class EventItem
    {
        public DateTime mLastTriggerTime = DateTime.MinValue;
        public int mObjId; // sdk object Id
        public int mFeatureId; // intrusion id, Loitering id, counting id, UnattendedObj id, ..
        public int mEventId; // event id
        public EventState mState;
        public TObject mTObj;

        public EventItem clone()
        {
            EventItem item = new EventItem();
            item.copy(this);

            return item;
        }

        public void copy(EventItem item)
        {
            mObjId = item.mObjId;
            mFeatureId = item.mFeatureId;
            mEventId = item.mEventId;
            mState = item.mState;
            mLastTriggerTime = item.mLastTriggerTime;
            // Reference copy: both events then refer to the same TObject.
            mTObj = item.mTObj;
        }

        public void changeBasedValue(System.Drawing.Size oldBasedValue, System.Drawing.Size newBasedValue)
        {
            
        }
    }
}
