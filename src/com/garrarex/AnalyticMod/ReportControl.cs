/*
 * Builds in/out count reports for one key over a time range, one collection per line id. getReport
 * fills in a missing end from stored data and a missing begin nine periods earlier, rounds both
 * ends to whole buckets, gathers the line ids stored on each day of the range, and reads each
 * line. readLine walks the range one calendar day at a time through readLineOfDay, which opens
 * that day's records through SerialCtrlCountStat and emits one item per tick. Each item is either
 * the record at the tick or the difference between the nearest records around it. Week and month
 * reports are read as days and then folded by convertCountStatTypeFromDay.
 */
using System;
using System.Collections.Generic;

namespace com.garrarex.AnalyticMod
{
    class ReportControl
    {
        private Context mContext;
        public ReportControl( Context context )
        {
            mContext = context;
        }

        /// <summary>
        /// DateTime.MinValue or MaxValue for either end means "not given". Returns null when no end
        /// time can be found or the range is empty or reversed.
        /// </summary>
        public List<CountStatCollection> getReport( string key, DateTime beginTime, DateTime endTime, CountStatType type, bool isDayAbsolute )
        {
            if( endTime == DateTime.MinValue || endTime == DateTime.MaxValue )
            {
                // If the store has nothing for the key and this returns MinValue, the check below
                // returns null.
                endTime = SerialCtrlCountStat.findEndTime( mContext, key );
                roundBeginDateTime( endTime, type );
            }
            if( endTime != DateTime.MinValue )
            {
                if( beginTime == DateTime.MinValue || beginTime == DateTime.MaxValue )
                {
                    try
                    {
                        // The default begin lies nine units before the end; after rounding this
                        // gives ten buckets. Example k1Hr: end 15:20 gives begin 06:20, rounded to
                        // 06:00–15:59:59, which is ten hours. A type with no case here leaves
                        // begin at MinValue, so the result is null.
                        switch( type )
                        {
                            case CountStatType.k1Sec:
                                beginTime = endTime.AddSeconds( -9 );
                                break;
                            case CountStatType.k1Min:
                                beginTime = endTime.AddMinutes( -9 );
                                break;
                            case CountStatType.k1Hr:
                                beginTime = endTime.AddHours( -9 );
                                break;
                            case CountStatType.k1Day:
                                beginTime = endTime.AddDays( -9 );
                                break;
                            case CountStatType.k1Week:
                                beginTime = endTime.AddDays( -9 * 7 );
                                break;
                            case CountStatType.k1Month:
                                beginTime = endTime.AddMonths( -9 );
                                break;
                        }
                    }
                    catch
                    {
                        // AddSeconds, AddMonths and the other Add methods throw
                        // ArgumentOutOfRangeException when the result would fall before
                        // DateTime.MinValue; begin is then marked missing so null is returned.
                        beginTime = DateTime.MinValue;
                    }
                }
            }
            if( endTime == DateTime.MinValue || beginTime == DateTime.MinValue || beginTime > endTime )
            {
                return null;
            }
            
            // Begin goes down to the start of its bucket and end up to the bucket's last second,
            // so both ends are inclusive.
            beginTime = roundBeginDateTime( beginTime, type );
            endTime = roundEndDateTime( endTime, type );

            List<CountStatCollection> results = new List<CountStatCollection>();

            // Line ids are searched on each calendar day from the begin day to the end day
            // inclusive. Sorting orders the results by line id.
            DateTime realBeginTime = roundBeginDateTime( beginTime, CountStatType.k1Day );
            DateTime realEndTime = roundBeginDateTime( endTime, CountStatType.k1Day );
            List<int> lineIds = new List<int>();
            for( DateTime time=realBeginTime; time <= realEndTime; time = time.AddDays( 1 ) )
            {
                    SerialCtrlCountStat.searchLineIds( mContext, key, time, ref lineIds );
            }
            lineIds.Sort();

            for( int idx=0; idx < lineIds.Count; ++idx )
            {
                int lineId = lineIds[idx];

                CountStatCollection result = new CountStatCollection();
                readLine( key, beginTime, endTime, type, lineId, ref result, isDayAbsolute );
                results.Add( result );
            }
            return results;
        }

        /// <summary>
        /// Splits the range into day chunks. The first chunk starts at beginTime, later chunks
        /// start at midnight, and the last is clipped to endTime. Example k1Hr from 3 Mar 10:00 to
        /// 4 Mar 02:59:59: 14 ticks, then 3 ticks, 17 items in all.
        /// </summary>
        private void readLine( string key, DateTime beginTime, DateTime endTime, CountStatType type, int lineId, ref CountStatCollection outResult, bool isDayAbsolute )
        {
            DateTime loopTime = beginTime;
            DateTime loopEndTime = roundEndDateTime( loopTime, CountStatType.k1Day );
            // Week and month have no per-tick reading of their own, so their data are read per day
            // and folded afterwards.
            CountStatType rawType = type; // read and compose data by day type
            switch( rawType )
            {
                case CountStatType.k1Week:
                case CountStatType.k1Month:
                    rawType = CountStatType.k1Day;
                    break;
            }
            while( loopTime <= endTime )
            {
                if( loopEndTime > endTime ) loopEndTime = endTime;

                readLineOfDay( key, loopTime, loopEndTime, rawType, lineId, ref outResult, isDayAbsolute );

                // Moves to the next midnight, so only the first chunk can start mid-day.
                loopTime = roundBeginDateTime( loopTime.AddDays( 1 ), CountStatType.k1Day );
                loopEndTime = roundEndDateTime( loopTime, CountStatType.k1Day );
            }

            // Convert to 1 hr / 1 day / 1 month ...etc type
            if( type != rawType )
            {
                convertCountStatTypeFromDay( type, ref outResult );
            }
        }

        /// <summary>
        /// Expects a daily collection and leaves the input untouched (only logging) otherwise.
        /// </summary>
        private void convertCountStatTypeFromDay( CountStatType tarType, ref CountStatCollection outResult )
        {
            if( outResult.mType != CountStatType.k1Day )
            {
                mContext.mEngLog.log( "Change count stat type error! Input must be in day type." );
                return;
            }

            // Groups every 7 daily items counted from the first item, not by calendar week. A full
            // group is always added. A trailing partial group is added only if one of its days was
            // initialized. Example: 10 days give a 7-day item, then a 3-day item.
            if( tarType == CountStatType.k1Week )
            {
                List<CountStatItem> srcItems = outResult.mItems;
                int itemCount = srcItems.Count;

                List<CountStatItem> newItems = new List<CountStatItem>();
                CountStatItem tarItem = new CountStatItem();
                for( int i=0; i<itemCount; ++i )
                {
                    // A group becomes kNormal as soon as any day in it is initialized; counts from
                    // every day are added regardless of state.
                    if( tarItem.mState == CountState.kNotInited && srcItems[i].mState != CountState.kNotInited )
                    {
                        tarItem.mState = CountState.kNormal;
                    }
                    tarItem.mCountIn += srcItems[i].mCountIn;
                    tarItem.mCountOut += srcItems[i].mCountOut;

                    if( ((i + 1) % 7) == 0 )
                    {
                        newItems.Add( tarItem );
                        tarItem = new CountStatItem();
                    }
                }

                if( tarItem.mState != CountState.kNotInited )
                {
                    newItems.Add( tarItem );
                }

                outResult.mItems = newItems;
                outResult.mType = tarType;
            }
            else if( tarType == CountStatType.k1Month )
            {
                // Walks calendar dates from the collection's begin, one per daily item, and closes
                // a group on the last day of each month. Example: begin 30 Jan gives a 2-day
                // January item, then February items.
                List<CountStatItem> srcItems = outResult.mItems;
                int itemCount = srcItems.Count;

                List<CountStatItem> newItems = new List<CountStatItem>();
                CountStatItem tarItem = new CountStatItem();
                DateTime loopTime = outResult.mBeginTime;
                // For k1Month this is 23:59:59 on the last day of the month.
                DateTime loopTimeEnd = roundEndDateTime( outResult.mBeginTime, CountStatType.k1Month );
                for( int i=0; i<itemCount; ++i )
                {
                    if( tarItem.mState == CountState.kNotInited && srcItems[i].mState != CountState.kNotInited )
                    {
                        tarItem.mState = CountState.kNormal;
                    }
                    tarItem.mCountIn += srcItems[i].mCountIn;
                    tarItem.mCountOut += srcItems[i].mCountOut;

                    if(loopTime.Day >= loopTimeEnd.Day )
                    {
                        newItems.Add( tarItem );
                        tarItem = new CountStatItem();

                        loopTime = loopTime.AddDays( 1 );
                        loopTimeEnd = roundEndDateTime( loopTime, CountStatType.k1Month );
                    }
                    else
                    {
                        loopTime = loopTime.AddDays( 1 );
                    }
                }

                if( tarItem.mState != CountState.kNotInited )
                {
                    newItems.Add( tarItem );
                }
                outResult.mItems = newItems;
                outResult.mType = tarType;
            }
        }

        private void readLineOfDay( string key, DateTime dayBeginTime, DateTime dayEndTime, CountStatType type, int lineId, ref CountStatCollection outResult, bool isDayAbsolute )
        {
            // inter is the index step per tick: 1, 60, 3600 or 86400 for second, minute, hour or
            // day. ticks is the number of buckets in this chunk.
            int inter = getInterval( type );
            int ticks = getTicks( dayBeginTime, dayEndTime, type );

            SerialCtrlCountStat reader = new SerialCtrlCountStat();

            // MinValue marks an unset bound; each chunk widens the collection's bounds to cover
            // itself.
            if( outResult.mBeginTime == DateTime.MinValue || dayBeginTime < outResult.mBeginTime )
            {
                outResult.mBeginTime = dayBeginTime;
            }
            if( outResult.mEndTime == DateTime.MinValue || dayEndTime > outResult.mEndTime )
            {
                outResult.mEndTime = dayEndTime;
            }
            outResult.mId = lineId;
            outResult.mType = type;
            if( outResult.mItems == null )
            {
                outResult.mItems = new List<CountStatItem>();
            }
            
            // When the day cannot be opened, default items are appended instead, so the item count
            // still matches the number of ticks in the range.
            if( reader.init( mContext, key, dayBeginTime, lineId, true, false ) )
            {
                int beginIdx = SerialCtrlCountStat.dateTime2ItemIdx( dayBeginTime );
                CountStatItem nearBeginItem = new CountStatItem();
                CountStatItem nearEndItem = new CountStatItem();

                // Each tick starts inter indices after the previous one, beginning at the index of
                // the chunk's start time.
                int curIdx = beginIdx;
                for( int i=0; i<ticks; ++i )
                {
                    CountStatItem retItem = new CountStatItem();

                    // The tick's value is computed from the nearest existing record before the
                    // tick and the nearest one at or before its last index. The fore record is
                    // used only if it lies inside the tick. Both near items are kept across ticks,
                    // so a tick with no new record reuses the previous one.
                    if( !isDayAbsolute ) // Diff between isDayAbsolute = false
                    {
                        int backIdx = curIdx - 1;
                        int foreIdx = curIdx + inter - 1;

                        backIdx = reader.findNearestExistItemIdx( backIdx );
                        if( backIdx >= 0 )
                        {
                            reader.readCountStat( backIdx, ref nearBeginItem );
                        }
                        foreIdx = reader.findNearestExistItemIdx( foreIdx );
                        if( foreIdx >= curIdx )
                        {
                            reader.readCountStat( foreIdx, ref nearEndItem );
                        }


                        // Both records missing, or only the end one missing, gives kNotInited with
                        // zero counts. Only the end present gives its counts as they are. Both
                        // present gives the difference.
                        if( nearBeginItem.mState == CountState.kNotInited && nearEndItem.mState == CountState.kNotInited )
                        {
                            retItem.mState = CountState.kNotInited;
                            retItem.mCountIn = retItem.mCountOut = 0;
                        }
                        else if( nearBeginItem.mState == CountState.kNotInited && nearEndItem.mState != CountState.kNotInited )
                        {
                            setItemStat( nearBeginItem, nearEndItem, type, ref retItem );
                            retItem.mCountIn = nearEndItem.mCountIn;
                            retItem.mCountOut = nearEndItem.mCountOut;
                        }
                        else if( nearBeginItem.mState != CountState.kNotInited && nearEndItem.mState == CountState.kNotInited )
                        {
                            retItem.mState = CountState.kNotInited;
                            retItem.mCountIn = retItem.mCountOut = 0;
                        }
                        else
                        {
                            setItemStat( nearBeginItem, nearEndItem, type, ref retItem );

                            uint beginCount, endCount;
                            beginCount = nearBeginItem.mCountIn;
                            endCount = nearEndItem.mCountIn;
                            // Example: begin 120, end 135 gives 15. When the end is not larger,
                            // the count keeps retItem's initial value.
                            if( endCount > beginCount )
                            {
                                retItem.mCountIn = endCount - beginCount;
                            }

                            beginCount = nearBeginItem.mCountOut;
                            endCount = nearEndItem.mCountOut;
                            if( endCount > beginCount )
                            {
                                retItem.mCountOut = endCount - beginCount;
                            }
                        }
                    }
                    else
                    {
                        // In absolute mode each tick takes the single record at its first index.
                        reader.readCountStat( curIdx, ref retItem );
                    }
                    

                    outResult.mItems.Add( retItem );
                    curIdx += inter;
                }

                reader.close();
            }
            else
            {
                // init mItems is not inited datetime
                for( int i=0; i<ticks; ++i )
                {
                    CountStatItem retItem = new CountStatItem();
                    outResult.mItems.Add( retItem );
                }
            }
        }

        /// <summary>
        /// Per-second items copy the end record's state; every coarser type reports kNormal.
        /// </summary>
        private void setItemStat( CountStatItem beginItem, CountStatItem endItem, CountStatType type, ref CountStatItem result )
        {
            if( type == CountStatType.k1Sec )
            {
                result.mState = endItem.mState;
            }
            else
            {
                result.mState = CountState.kNormal;
            }
        }

        private static int getInterval( CountStatType type )
        {
            int interval = 1;
            if( type == CountStatType.k1Sec )
            {
                interval = 1 * 1;
            }
            else if( type == CountStatType.k1Min )
            {
                interval = 60 * 1;
            }
            else if( type == CountStatType.k1Hr )
            {
                interval = 60 * 60 * 1;
            }
            else if( type == CountStatType.k1Day )
            {
                interval = 60 * 60 * 24;
            }
            return interval;
        }

        /// <summary>
        /// Gives the last second of the bucket. Example k1Hr: 14:25:37 becomes 14:59:59. For
        /// k1Month, 15 Feb becomes the last day of February at 23:59:59. For k1Sec the time is
        /// returned unchanged.
        /// </summary>
        public static DateTime roundEndDateTime( DateTime time, CountStatType type )
        {
            switch( type )
            {
                case CountStatType.k1Month:
                    time = new DateTime( time.Year, time.Month, 1, 0, 0, 0 );
                    time = time.AddMonths( 1 );
                    break;

                case CountStatType.k1Day:
                case CountStatType.k1Week:
                    time = new DateTime( time.Year, time.Month, time.Day, 0, 0, 0 );
                    time = time.AddDays( 1 );
                    break;
                case CountStatType.k1Hr:
                    time = new DateTime( time.Year, time.Month, time.Day, time.Hour, 0, 0 );
                    time = time.AddHours( 1 );
                    break;
                case CountStatType.k1Min:
                    time = new DateTime( time.Year, time.Month, time.Day, time.Hour, time.Minute, 0 );
                    time = time.AddMinutes( 1 );
                    break;
            }
            if( type != CountStatType.k1Sec )
            {
                time = time.AddSeconds( -1 );
            }
            return time;
        }

        /// <summary>
        /// Truncates to the bucket start; k1Week truncates to the day. The new DateTime values have
        /// Kind Unspecified.
        /// </summary>
        public static DateTime roundBeginDateTime( DateTime time, CountStatType type )
        {
            switch( type )
            {
                case CountStatType.k1Month:
                    time = new DateTime( time.Year, time.Month, 1 );
                    break;
                case CountStatType.k1Day:
                case CountStatType.k1Week:
                    time = new DateTime( time.Year, time.Month, time.Day );
                    break;
                case CountStatType.k1Hr:
                    time = new DateTime( time.Year, time.Month, time.Day, time.Hour, 0, 0 );
                    break;
                case CountStatType.k1Min:
                    time = new DateTime( time.Year, time.Month, time.Day, time.Hour, time.Minute, 0 );
                    break;
                case CountStatType.k1Sec:
                    time = new DateTime( time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second );
                    break;
            }
            return time;
        }

        /// <summary>
        /// Counts whole buckets from the rounded begin to end, plus one. Example k1Hr: 10:00 to
        /// 23:59:59 is 13.9997 hours, so 13 + 1 = 14. Week and month have no case here and always
        /// give 1.
        /// </summary>
        public static int getTicks( DateTime beginTime, DateTime endTime, CountStatType type )
        {
            DateTime rBeginTime = roundBeginDateTime( beginTime, type );

            TimeSpan span = endTime - rBeginTime;
            double totalSpan = 0;
            switch( type )
            {
                case CountStatType.k1Day:
                    totalSpan = span.TotalDays;
                    break;
                case CountStatType.k1Hr:
                    totalSpan = span.TotalHours;
                    break;
                case CountStatType.k1Min:
                    totalSpan = span.TotalMinutes;
                    break;
                case CountStatType.k1Sec:
                    totalSpan = span.TotalSeconds;
                    break;
            }
            return (int)totalSpan + 1;
        }
    }
}
