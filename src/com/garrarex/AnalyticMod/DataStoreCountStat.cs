/*
 * Turns cumulative in and out counts from the SDK, for up to three count lines of one engine, into
 * stored per-second records plus per-second and per-minute notifications. Each incoming round goes
 * through feedCountStat. If the number of lines, the key, the date or a line id changes, open
 * periods are flushed, the store lines are reopened and the round is dropped. A count lower than a
 * store's last value also drops the round. Otherwise a finished second is written to the stores
 * and posted, a finished minute is posted, and both period accumulators take in the round. init
 * must run before feedCountStat, and getAndUpdateLastId re-seeds both accumulators from the
 * stores.
 */
using System;
using System.Collections.Generic;


namespace com.garrarex.AnalyticMod
{
    class DataStoreCountStat
    {
        /// <summary>
        /// One line's counters within a period: the B values are the cumulative counts at the
        /// period start and the E values are the latest cumulative counts. Their difference is the
        /// period count; for example, B 120 and E 127 report 7.
        /// </summary>
        private class StatLine
        {
            public UInt32 mInCountB;
            public UInt32 mInCountE;
            public UInt32 mOutCountB;
            public UInt32 mOutCountE;
            public CountState mState;

            /// <summary>
            /// -1 marks a slot that is not in use.
            /// </summary>
            public Int32 mLineId;

            public StatLine()
            {
                reset();
            }

            public void reset()
            {
                mState = CountState.kNotInited;
                mInCountB = mInCountE = 0;
                mOutCountB = mOutCountE = 0;
                mLineId = -1;
            }

            /// <summary>
            /// Carries the cumulative E values rather than the period difference; this is what the
            /// per-second store receives.
            /// </summary>
            public CountStatItem ToCountStatItem()
            {
                return new CountStatItem()
                {
                    mCountIn = mInCountE,
                    mCountOut = mOutCountE,
                    mState = mState
                };
            }
        }

        /// <summary>
        /// One period accumulator (a second or a minute) with a slot per line. mFirstTime is the
        /// time of the period's first round, and DateTime.MinValue means no period is open.
        /// </summary>
        private class Stats
        {
            public String mKey;
            public DateTime mFirstTime;
            public StatLine[] mVals;

            public Stats()
            {
                // Fixed at three slots, matching mStoreLines, so a round may carry at most three
                // results.
                mVals = new StatLine[3];
                for (Int32 i = 0; i < mVals.Length; i++)
                {
                    mVals[i] = new StatLine();
                }
            }

            public Boolean isInited()
            {
                return !(mFirstTime == DateTime.MinValue);
            }

            /// <summary>
            /// Closes the period, so the next round opens a new one. Each slot's begin counters
            /// move up to its end counters, so the next period counts on from where this one
            /// stopped.
            /// </summary>
            public void setComplete()
            {
                mFirstTime = DateTime.MinValue;
                for (Int32 i = 0; i < mVals.Length; i++)
                {
                    StatLine val = mVals[i];
                    val.mInCountB = val.mInCountE;
                    val.mOutCountB = val.mOutCountE;
                }
            }

            /// <summary>
            /// Returns one collection per active slot, each holding a single item with counts of E
            /// minus B. Its begin and end times are mFirstTime rounded to the period type by
            /// ReportControl.
            /// </summary>
            public List<CountStatCollection> getListCountStat(CountStatType type)
            {
                List<CountStatCollection> statResults = new List<CountStatCollection>();
                for (Int32 i = 0; i < mVals.Length; i++)
                {
                    StatLine stat = mVals[i];
                    if (stat.mState != CountState.kNotInited)
                    {
                        CountStatCollection colsRes = default(CountStatCollection);
                        colsRes.mId = stat.mLineId;
                        colsRes.mBeginTime = ReportControl.roundBeginDateTime(mFirstTime, type);
                        colsRes.mEndTime = ReportControl.roundEndDateTime(mFirstTime, type);
                        colsRes.mType = type;
                        colsRes.mItems = new List<CountStatItem>();
                        CountStatItem res = default(CountStatItem);
                        res.mState = stat.mState;
                        res.mCountIn = stat.mInCountE - stat.mInCountB;
                        res.mCountOut = stat.mOutCountE - stat.mOutCountB;
                        colsRes.mItems.Add(res);
                        statResults.Add(colsRes);
                    }
                }
                return statResults;
            }
        }

        // attributions
        private Context mContext;
        /// <summary>
        /// Engine index, used to read the low frame rate flag and passed with every notification.
        /// </summary>
        private Int32 mEngId;
        /// <summary>
        /// Open store per line slot; feedCountStat fills slots from index 0 up, so open stores are
        /// contiguous.
        /// </summary>
        private SerialCtrlCountStat[] mStoreLines = new SerialCtrlCountStat[3];
        /// <summary>
        /// Number of lines the open stores were prepared for; it starts at 0 and is compared with
        /// each round's result count to detect a layout change.
        /// </summary>
        private Int32 mStoreLineNum;

        /// <summary>
        /// Accumulators for the current second and the current minute; the minute one is only
        /// posted, never written to a store.
        /// </summary>
        Stats mStatsSec = new Stats();
        Stats mStatsMin = new Stats();

        // ctor
        public DataStoreCountStat()
        {
        }

        public void init(Context context, Int32 engId)
        {
            mContext = context;
            mEngId = engId;
        }

        /// <summary>
        /// Opens a store for the slot when none exists, or when the existing one was opened for a
        /// different key, date or line id, closing the old one first. Returns true when a new store
        /// was opened and false when the current one already matches.
        /// </summary>
        private bool prepareStoreLine(int lineIdx, String key, DateTime dateTime, int lineId, bool isRemoveIfExist)
        {
            if (mStoreLines[lineIdx] == null)
            {
                mStoreLines[lineIdx] = new SerialCtrlCountStat();
                mStoreLines[lineIdx].init(mContext, key, dateTime, lineId, false, isRemoveIfExist);
                return true;
            }
            else if (!mStoreLines[lineIdx].isEqualProperty(key, dateTime, lineId))
            {
                mStoreLines[lineIdx].close();
                mStoreLines[lineIdx] = new SerialCtrlCountStat();
                mStoreLines[lineIdx].init(mContext, key, dateTime, lineId, false, isRemoveIfExist);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Leaves the slot null, so prepareStoreLine will open a fresh store there.
        /// </summary>
        private void closeStoreLine(int lineIdx)
        {
            if (mStoreLines[lineIdx] != null)
            {
                mStoreLines[lineIdx].close();
                mStoreLines[lineIdx] = null;
            }
        }

        // To sdk
        public void getAndUpdateLastId(List<UInt32> lastIns, List<UInt32> lastOuts)
        {
            // Ends both open periods without writing or notifying, so their pending counts are
            // dropped and the next round starts new periods.
            mStatsSec.setComplete();
            mStatsMin.setComplete();

            // Appends one entry per open store in slot order, and sets both begin and end counters
            // of that slot in both accumulators to the store's last ids, so the next periods count
            // from them. Slots without a store add nothing to the lists.
            for (Int32 i = 0; i < mStoreLines.Length; i++)
            {
                if (mStoreLines[i] != null)
                {
                    UInt32 curInId = mStoreLines[i].getLastInId();
                    UInt32 curOutId = mStoreLines[i].getLastOutId();

                    lastIns.Add(curInId);
                    lastOuts.Add(curOutId);

                    mStatsSec.mVals[i].mInCountB = mStatsSec.mVals[i].mInCountE = curInId;
                    mStatsSec.mVals[i].mOutCountB = mStatsSec.mVals[i].mOutCountE = curOutId;
                    mStatsMin.mVals[i].mInCountB = mStatsMin.mVals[i].mInCountE = curInId;
                    mStatsMin.mVals[i].mOutCountB = mStatsMin.mVals[i].mOutCountE = curOutId;
                }
            }
        }

        // From sdk
        public Boolean feedCountStat(
            String key,
            DateTime dateTime,
            List<CountStatRawItem> countResults)
        {
            // The flag array is indexed by engine id; a low frame rate marks this round's items
            // kLowFrameRate instead of kNormal.
            Boolean isLowFrameRate = mContext.mInfoSystem.mLowFrameRateFlags[mEngId];
            CountState countState = CountState.kNormal;
            if (isLowFrameRate)
            {
                countState = CountState.kLowFrameRate;
            }

            Int32 countResultNum = countResults.Count;
            Boolean isChanged = false;
            // A different number of lines, or any slot whose store is missing or was opened for
            // another key, date or line id, counts as a layout change.
            if (mStoreLineNum != countResultNum)
            {
                isChanged = true;
            }
            else
            {
                for (int i = 0; i < mStoreLineNum; i++)
                {
                    if (mStoreLines[i] == null || !mStoreLines[i].isEqualProperty(key, dateTime, countResults[i].mId))
                    {
                        isChanged = true;
                        break;
                    }
                }
            }

            if (isChanged)
            {
                // Open periods are flushed with isForce, so counts gathered under the old layout
                // are still written and posted before the stores close.
                if (mStatsSec.isInited())
                {
                    checkAndWriteDbForSec(dateTime, true);
                }

                if (mStatsMin.isInited())
                {
                    checkAndNotifyForMin(dateTime, true);
                }

                for (int i = 0; i < mStoreLines.Length; i++)
                {
                    if (mStoreLines[i] != null)
                    {
                        closeStoreLine(i);
                    }
                }

                for (int i = 0; i < countResultNum; i++)
                {
                    bool isRemoveIfExist = false;
                    // Reopened stores get the flag only for times from 00:00:00 to 00:00:30
                    // inclusive; for example, 00:00:30 sets it and 00:00:31 does not.
                    if (dateTime.Hour == 0 && dateTime.Minute == 0 && dateTime.Second <= 30)
                    {
                        isRemoveIfExist = true;
                    }

                    prepareStoreLine(i, key, dateTime, countResults[i].mId, isRemoveIfExist);
                }
                
                // Recorded so the next round can compare its line count against it.
                mStoreLineNum = countResultNum;
            }

            // do not proceed to accept this round's data if some exceptions detelcted.
            if (!isChanged)
            {
                // Every slot up to the result count has an open store here, because the property
                // check above passed for each index. A raw count below the store's last id stops
                // the round.
                for (int i = 0; i < countResults.Count; i++)
                {
                    CountStatRawItem raw = countResults[i];
                    if ((raw.mInCount < mStoreLines[i].getLastInId()) ||
                        (raw.mOutCount < mStoreLines[i].getLastOutId()))
                    {
                        mContext.mEngLog.log("Count reverse detected!");
                        isChanged = true;
                        break;
                    }
                }
            }

            // A layout change or a reversed count returns true and leaves both accumulators
            // untouched for this round.
            if (isChanged)
            {
                return true;
            }

            // write data to database and update to listview
            checkAndWriteDbForSec(dateTime, false);
            // This runs after the flush on purpose. If the second rolled over, the flush just
            // closed the period, and this call opens a new one at dateTime with this round's
            // counts; otherwise it extends the current period.
            updateStats(key, dateTime, countResults, countState, mStatsSec);

            // statistics & notify using last minites' data
            checkAndNotifyForMin(dateTime, false);
            // Same flush-then-update order for the minute accumulator.
            updateStats(key, dateTime, countResults, countState, mStatsMin);

            // false means the round was accepted into both accumulators.
            return false;
        }

        List<CountStatCollection> countStatRaw2CountStat(
            DateTime time,
            Dictionary<UInt16, UInt16> id2LineIdMap,
            CountStatRawCollection raw,
            CountState state)
        {
            List<CountStatCollection> final = new List<CountStatCollection>();

            return final;
        }

        /// <summary>
        /// Acts only once a round with a different time of day arrives, or when forced. Each active
        /// slot with an open store saves its cumulative counts, stamped with the period's first
        /// time. Notification 5 then carries the per-second differences, and the period is closed.
        /// </summary>
        public void checkAndWriteDbForSec(DateTime newTime, Boolean isForce)
        {
            if (mStatsSec.isInited())
            {
                if (isStatCompleteSec(mStatsSec, newTime) || isForce)
                {
                    String date = SerialCtrlCountStat.dateTime2DayStr(mStatsSec.mFirstTime);
                    for (Int32 i = 0; i < mStatsSec.mVals.Length; i++)
                    {
                        if (mStatsSec.mVals[i].mState != CountState.kNotInited)
                        {
                            if (mStoreLines[i] != null)
                            {
                                mStoreLines[i].saveSecCountStat(mStatsSec.mFirstTime, mStatsSec.mVals[i].ToCountStatItem());
                            }
                        }
                    }

                    List<CountStatCollection> list = mStatsSec.getListCountStat(CountStatType.k1Sec);
                    mContext.mNotificationCenter.post(5, mEngId, list);
                    mStatsSec.setComplete();
                }
            }
        }

        /// <summary>
        /// Minute counterpart: posts notification 4 with per-minute differences when the hour or
        /// minute has moved on, or when forced, and writes nothing to the stores.
        /// </summary>
        public void checkAndNotifyForMin(DateTime newTime, Boolean isForce)
        {
            if (mStatsMin.isInited())
            {
                if (isStatCompleteMin(mStatsMin, newTime) || isForce)
                {
                    List<CountStatCollection> list = mStatsMin.getListCountStat(CountStatType.k1Min);
                    mContext.mNotificationCenter.post(4, mEngId, list);
                    mStatsMin.setComplete();
                }
            }
        }

        /// <summary>
        /// When no period is open, starts one from this round: key, time, line ids, state and end
        /// counters, with slots beyond the round's count marked unused. Begin counters are left
        /// alone, so they keep the values from the last setComplete or getAndUpdateLastId. When a
        /// period is open, only active slots take the new end counters.
        /// </summary>
        void updateStats(
            String key,
            DateTime newTime,
            List<CountStatRawItem> countResults,
            CountState countState,
            Stats outStats)
        {
            if (outStats.isInited())
            {
                Int32 countResultNum = countResults.Count;
                for (Int32 i = 0; i < countResultNum; i++)
                {
                    CountStatRawItem result = countResults[i];
                    if (outStats.mVals[i].mState != CountState.kNotInited)
                    {
                        // Only kNormal is replaced, so once any round in the period has a low
                        // frame rate, the slot stays marked for the rest of that period.
                        if (outStats.mVals[i].mState == CountState.kNormal)
                        {
                            outStats.mVals[i].mState = countState;
                        }
                        outStats.mVals[i].mInCountE = result.mInCount;
                        outStats.mVals[i].mOutCountE = result.mOutCount;
                    }
                }
            }
            else
            {
                outStats.mKey = key;
                outStats.mFirstTime = newTime;

                Int32 countResultNum = countResults.Count;
                for (Int32 i = 0; i < countResultNum; i++)
                {
                    outStats.mVals[i].mLineId = countResults[i].mId;

                    CountStatRawItem result = countResults[i];
                    outStats.mVals[i].mState = countState;
                    outStats.mVals[i].mInCountE = result.mInCount;
                    outStats.mVals[i].mOutCountE = result.mOutCount;
                }
                for (Int32 i = countResultNum; i < outStats.mVals.Length; i++)
                {
                    outStats.mVals[i].mState = CountState.kNotInited;
                    outStats.mVals[i].mLineId = -1;
                }
            }
        }

        /// <summary>
        /// Compares only hour, minute and second. For a period started at 10:15:07, a round at
        /// 10:15:07 continues it and one at 10:15:08 completes it.
        /// </summary>
        Boolean isStatCompleteSec(Stats stat, DateTime newTime)
        {
            if (newTime.Second != stat.mFirstTime.Second ||
                newTime.Minute != stat.mFirstTime.Minute ||
                newTime.Hour != stat.mFirstTime.Hour
                )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// For a period started at 10:15:07, rounds up to 10:15:59 continue it and one at 10:16:00
        /// completes it.
        /// </summary>
        Boolean isStatCompleteMin(Stats stat, DateTime newTime)
        {
            if (newTime.Minute != stat.mFirstTime.Minute ||
                newTime.Hour != stat.mFirstTime.Hour
                )
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
