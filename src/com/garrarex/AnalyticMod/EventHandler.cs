/*
 * Tracks analytic event states for up to 16 engines and turns state changes into user callbacks
 * and external alarm outputs. Each engine owns an EventMatrix of 5 features × 3 event ids; every
 * cell keeps the state seen on the previous update and the current one. updateNewEvents runs one
 * cycle: it promotes last cycle's kTriggering cells to kTriggered, marks this cycle's triggering
 * events, reports each feature with any changed cell, drives the alarm outputs, then copies
 * current states to old for the next comparison. A cell that has left kNormal returns to it only
 * through clearEvent. Separately, preProcessEvent merges raw results into a per-engine group,
 * holds each event for up to 5 seconds after its last report and applies calibration class
 * filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace com.garrarex.AnalyticMod
{
    class EventHandler
    {
        /// <summary>
        /// Context, site data and the event callback all come from the context passed to init, so
        /// init must run before any other method.
        /// </summary>
        private Context mContext;
        private InfoUser mInfoUser;
        private InfoSystem mInfoSystem;

        /// <summary>
        /// Indexed directly by engine id, so every engId passed in must be 0–15, the same 16 ids
        /// processExtAlarm scans.
        /// </summary>
        private EventMatrix[] mEventMatrixes = new EventMatrix[16];

        public void init(Context context)
        {
            mContext = context;
            mInfoUser = mContext.mInfoUser;
            mInfoSystem = mContext.mInfoSystem;
            for( int i=0; i<mEventMatrixes.Length; ++i )
            {
                mEventMatrixes[i] = new EventMatrix();
            }
            // Calls the private overload, which resets every matrix without firing any callback.
            this.clearEvent();
        }

        private void clearEvent()
        {
            for( int i=0; i<mEventMatrixes.Length; ++i )
            {
                mEventMatrixes[i].clearEvent();
            }
        }

        /// <summary>
        /// Clears one engine and reports kNormal for all five features, including ones that were
        /// already normal. Nothing is reported when there is no callback or no site is mapped to
        /// engId.
        /// </summary>
        public void clearEvent( int engId )
        {
            // This resets only the matrix of engId.
            mEventMatrixes[engId].clearEvent();

            SiteInfoItem siteInfoItem = mInfoUser.mSiteCollection.getSiteInfoByEngId( engId );
            if( mInfoUser.mOnEventCallback != null && siteInfoItem != null )
            {
                // Feature ids start at 0 here, matching triggerChangedEvents.
                for( int featureId=0; featureId<kMaxFeatureIdNum; ++featureId )
                {
                    mInfoUser.mOnEventCallback( engId, siteInfoItem.mSerial, siteInfoItem.mCamId, featureId, EventState.kNormal, DateTime.Now );
                }
            }
        }


        /// <summary>
        /// Rewrites every configured alarm output from the current states, whether or not any cell
        /// changed since the last update.
        /// </summary>
        public void reflushExtAlarm()
        {
            processExtAlarm( true );
        }


        /// <summary>
        /// To determine events can be trigger or not, and set those trigger event to EventState.kTriggering
        /// Based on old EventState and this event state, we can know event state is in triggerring, triggered or normal.
        /// If processed event count is above 0, trigger onEventChanged callback.
        /// Finally, refresh old event state to EventState.
        /// </summary>
        /// <param name="engId"></param>
        public void updateNewEvents( int engId, List<EventItem> newEvents, DateTime time )
        {
            EventMatrix eventMatrix = mEventMatrixes[engId];

            // Promotion runs before this cycle's events are applied, so a cell that triggers again
            // returns to kTriggering. Example cell: call 1 gets an event (old Normal, new
            // Triggering: changed); call 2 gets none (new Triggered, old Triggering: changed);
            // call 3 gets none (Triggered vs Triggered: unchanged).
            eventMatrix.resetEventStates(); // If ture, set state from Triggering to Triggered.

            // trigger TriggeringStatus
            foreach( EventItem eventItem in newEvents )
            {
                // Only kTriggering items are applied. The feature id must be 0–4 and the event id
                // 0–2. A feature id of 5 gives index 15, past the 15-cell array. Event id 3 with
                // feature 0 lands on feature 1's first cell.
                if( eventItem.mState == EventState.kTriggering )
                {
                    int idx = EventMatrix.calcIdx( eventItem.mFeatureId, eventItem.mEventId );
                    eventMatrix.mEventInfos[idx].mEventState = EventState.kTriggering;
                    // This timestamp is what getSummaryEvent later reports as the feature's latest
                    // time.
                    eventMatrix.mEventInfos[idx].mDateTime = time;
                }
            }

            // Loop per feath id, if there have difference between old and curr in any event id, trigger it.
            triggerChangedEvents( engId );

            // Must run before the old states are synced, because it finds changes by comparing old
            // and current states; after the sync no cell counts as changed. It scans all 16
            // engines, not only engId.
            processExtAlarm( false );

            // new event state will save as event old state in next loop.
            mEventMatrixes[engId].syncEventStatesToOld();
        }

        /// <summary>
        /// Loop per feath id, if there have difference between old and curr in any event id, trigger it.
        /// </summary>
        /// <param name="engId"></param>
        private void triggerChangedEvents( int engId )
        {
            EventMatrix eventMatrix = mEventMatrixes[engId];

            // Fires at most one callback per feature per update, even when several of its three
            // cells changed; the inner loop stops at the first changed cell.
            for( int featId=0; featId<kMaxFeatureIdNum; ++featId )
            {
                bool isChanged = false;

                for( int eventId=0; eventId < kMaxEventIdNum; ++eventId )
                {
                    int idx = EventMatrix.calcIdx( featId, eventId );

                    if( eventMatrix.mEventInfos[idx].isChanged() )
                    {
                        isChanged = true;
                        break;
                    }
                }

                // Trigger feature event changed
                if( isChanged )
                {
                    if( mInfoUser.mOnEventCallback != null )
                    {
                        SiteInfoItem siteInfoItem = mInfoUser.mSiteCollection.getSiteInfoByEngId( engId );
                        if( siteInfoItem != null )
                        {
                            string serial = siteInfoItem.mSerial;
                            int camId = siteInfoItem.mCamId;
                            // Stays DateTime.MinValue if none of the feature's cells has ever been
                            // stamped.
                            DateTime dateTime = DateTime.MinValue;

                            EventState eventState = eventMatrix.getSummaryEvent( featId, ref dateTime );

                            mInfoUser.mOnEventCallback( engId, serial, camId, featId, eventState, dateTime );
                        }
                    }
                }
            }

        }
        /// <summary>
        /// For trigger external alarm, 
        /// host app need init ext alarm as kNormalClose 
        /// </summary>
        /// <param name="engId"></param>
        public void initExtAlarm( int engId )
        {
            // Collects the distinct alarm numbers of enabled features that have a non-negative
            // alarm number. It writes each one with the same arguments processExtAlarm uses when
            // no contributing cell is triggering.
            List<int> alarmNums = new List<int>();
            SiteInfoItem siteInfoItem = mInfoUser.mSiteCollection.getSiteInfoByEngId( engId );
            SiteSettingItem setting = mInfoUser.mSiteCollection.getSiteSettingItemByEngId( engId );
            int i;
            for( i = 0; i < kMaxFeatureIdNum; i++ )
            {
                // If the site or its setting is missing, the list stays empty and the loop at the
                // end sends nothing to the SDK.
                if( siteInfoItem != null && setting != null && siteInfoItem.mEnabledFeature[i] && setting.mActionSetting[i].mActionExtAlarmNum >= 0 )
                {
                    int alarm = setting.mActionSetting[i].mActionExtAlarmNum;
                    if( !alarmNums.Contains( alarm ) )
                    {
                        alarmNums.Add( alarm );
                    }
                }
            }

            SdkWrapper sdk = mInfoSystem.mSdkList[engId];
            foreach( int n in alarmNums )
            {
                sdk.setAlarmNormalState( n, 1, 0 );
            }
        }

        /// <summary>
        /// Trigger external alarm
        /// </summary>
        /// <param name="isForceTrigger"></param>
        private void processExtAlarm( bool isForceTrigger )
        {
            // Loop all Setting, use a Dictionary to store channelId - AlarmNum set. ( i.e. Key:123, Value{1,2,3} )
            Dictionary<string, List<int>> alarmItems = new Dictionary<string, List<int>>();
            // The upper bound of 16 matches the size of mEventMatrixes.
            for( int engId = 0; engId < 16; ++engId )
            {
                SiteInfoItem siteInfoItem = mInfoUser.mSiteCollection.getSiteInfoByEngId( engId );
                SiteSettingItem siteSettingItem = mInfoUser.mSiteCollection.getSiteSettingItemByEngId( engId );

                for( int featId = 0; featId < kMaxFeatureIdNum; ++featId )
                {
                    if( siteInfoItem!=null && siteSettingItem != null && siteInfoItem.mEnabledFeature[featId] && 
                        siteSettingItem.mActionSetting[featId].mActionExtAlarmNum >= 0 )
                    {
                        int alarmNum = siteSettingItem.mActionSetting[featId].mActionExtAlarmNum;

                        // Engines or features that share a site serial and alarm number fall under
                        // one key, so they drive one output together. Example: serial "S1" with
                        // alarm 2 gives "S1_2".
                        string serial = string.Format( "{0}_{1}", siteInfoItem.mSerial, alarmNum );

                        List<int> o = null;
                        if( alarmItems.ContainsKey( serial ) )
                        {
                            o = alarmItems[serial];
                        }
                        else
                        {
                            o = new List<int>();
                            alarmItems.Add( serial, o );
                        }
                        // Decoding with / and % below only works while featId stays under 100;
                        // feature ids here are 0–4.
                        int n = engId * 100 + featId; // i.e. 302 = engId:3, featId:2

                        o.Add( n );
                    }
                }
            }

            // Trigger
            foreach( KeyValuePair<string, List<int>> pair in alarmItems )
            {
                string key = pair.Key;
                List<int> nums = pair.Value;

                // Recovers the serial and the alarm number from the key built above.
                string[] ary = key.Split( '_' );
                string serial = ary[0];
                int alarmNum = int.Parse( ary[1] );

                bool needTrigger = false;   // flag for try to trigger alarm
                bool hasEvent = false;      // flag for trigger or keep alarm

                foreach( int n in nums )
                {
                    int engId = n / 100;
                    int featId = n % 100;

                    EventMatrix o = mEventMatrixes[engId];

                    for( int eventId=0; eventId<kMaxEventIdNum; ++eventId )
                    {
                        int idx = EventMatrix.calcIdx( featId, eventId );

                        if( o.mEventInfos[idx].mEventState == EventState.kTriggering )
                        {
                            needTrigger = true; // has event situation.
                        }

                        if( o.mEventInfos[idx].isChanged() )
                        {
                            hasEvent = true; // event changed;
                        }
                    }
                }

                // If has event situation, trigger alarm
                if( hasEvent || isForceTrigger )
                {
                    SiteInfoItem siteInfoItem = mInfoUser.mSiteCollection.getSiteInfoBySerial( serial );
                    if( siteInfoItem != null )
                    {
                        // The SDK is picked from the site found by serial, not from the engine ids
                        // in the group.
                        SdkWrapper sdk = mInfoSystem.mSdkList[siteInfoItem.mEngId];
                        sdk.setAlarmNormalState( alarmNum, 1, needTrigger? 1 : 0 );
                    }
                }
            }
        }

        /// <summary>
        /// Debounces raw events per engine. Keys have the form objId_featureId_eventId. A key
        /// already present keeps its stored item and only its last trigger time is refreshed. A new
        /// key stores the incoming item as it is.
        /// </summary>
        public void preProcessEvent( int engId, ResultCollection resultCollection )
        {
            // This group lives in mInfoSystem and persists across calls, so an event keeps
            // appearing in results until 5 seconds pass without a report.
            Dictionary<string, EventItem> eventGroup = mInfoSystem.mEventGroups[engId];
            List<EventItem> eventItems = resultCollection.mEvents;

            DateTime time = DateTime.Now;

            //
            // Merge resultCollection to eventGroup
            // ==================================

            foreach( EventItem eventItem in eventItems )
            {
                string key = this.getEventItemKey( eventItem );

                if( eventGroup.ContainsKey( key ) )
                {
                    eventGroup[key].mLastTriggerTime = time;
                }
                else
                {
                    eventGroup.Add( key, eventItem );
                }
            }

            //
            // If event not triggered 5 secs, remove it form eventGroup.
            // ==================================

            {
                // Keys are collected first and removed afterwards, because removing from a
                // Dictionary during its enumeration throws InvalidOperationException.
                List<string> removeKeys = new List<string>();
                foreach( KeyValuePair<string, EventItem> pair in eventGroup )
                {
                    double gapSec = time.Subtract( pair.Value.mLastTriggerTime ).TotalSeconds;
                    // Example: last trigger at 10:00:00 and now 10:00:05.5 gives a gap of 5.5,
                    // which is removed; a gap of exactly 5 is kept.
                    if( gapSec > 5 ) // over 5 secs
                    {
                        removeKeys.Add( pair.Key );
                    }
                }
                foreach( string removeKey in removeKeys )
                {
                    eventGroup.Remove( removeKey );
                }
            }

            //
            // Write result
            // ==================================

            {
                // The caller's list is replaced in place with the group's contents, so the caller
                // sees the debounced set rather than what it passed in.
                resultCollection.mEvents.Clear();

                SiteSettingItem siteSettingItem = mInfoUser.mSiteCollection.getSiteSettingItemByEngId( engId );
                // With calibration on, items whose class has filtering enabled are dropped;
                // classes with no calibration entry pass through.
                if( siteSettingItem.mCalibration.mEnabled )
                {
                    foreach( EventItem eventItem in eventGroup.Values )
                    {
                        int classId = eventItem.mTObj.mClassId;
                        ClassObj calibClass = siteSettingItem.mCalibration.getClassObj( classId );
                        if( calibClass == null || !calibClass.mFilterEnabled )
                        {
                            resultCollection.mEvents.Add( eventItem );
                        }
                    }
                }
                else
                {
                    foreach( EventItem eventItem in eventGroup.Values )
                    {
                        resultCollection.mEvents.Add( eventItem );
                    }
                }
            }
        }

        /// <summary>
        /// Example: object 12, feature 1, event 0 gives "12_1_0".
        /// </summary>
        public string getEventItemKey( EventItem eventItem )
        {
            return string.Format( "{0}_{1}_{2}", eventItem.mObjId, eventItem.mFeatureId, eventItem.mEventId );
        }

        /// <summary>
        /// Together these size each matrix at 15 cells; calcIdx and every loop depend on them.
        /// </summary>
        private static int kMaxEventIdNum = 3;
        private static int kMaxFeatureIdNum = 5;
        /// <summary>
        /// One cell's state on the previous update and on the current one, plus the time it last
        /// became kTriggering.
        /// </summary>
        class EventInfo
        {
            public EventState mOldEventState;
            public EventState mEventState;
            public DateTime mDateTime;

            public void clearEvent()
            {
                this.mOldEventState = EventState.kNormal;
                this.mEventState = EventState.kNormal;
                this.mDateTime = DateTime.MinValue;
            }

            public bool isChanged()
            {
                return ( this.mOldEventState == this.mEventState ) ? false : true;
            }
        }

        /// <summary>
        /// Flat, feature-major cell storage for one engine; the three cells of a feature are
        /// adjacent.
        /// </summary>
        class EventMatrix
        {
            public EventInfo[] mEventInfos = new EventInfo[kMaxEventIdNum * kMaxFeatureIdNum];

            public EventMatrix()
            {
                for( int i=0; i<mEventInfos.Length; ++i )
                {
                    mEventInfos[i] = new EventInfo();
                }
            }

            public void clearEvent()
            {
                for( int i=0; i<mEventInfos.Length; ++i )
                {
                    mEventInfos[i].clearEvent();
                }
            }
            /// <summary>
            /// Steps a cell out of kTriggering after a single update unless a new event re-marks
            /// it.
            /// </summary>
            public void resetEventStates()
            {
                for( int i=0; i<mEventInfos.Length; ++i )
                {
                    if( mEventInfos[i].mEventState == EventState.kTriggering )
                    {
                        mEventInfos[i].mEventState = EventState.kTriggered;
                    }
                }
            }
            /// <summary>
            /// Closes a cycle: the states just set become the baseline for the next isChanged
            /// check.
            /// </summary>
            public void syncEventStatesToOld()
            {
                for( int i=0; i<mEventInfos.Length; ++i )
                {
                    mEventInfos[i].mOldEventState = mEventInfos[i].mEventState;
                }
            }

            /// <summary>
            /// No bounds check. Example: feature 3, event 2 gives 3*3+2 = 11.
            /// </summary>
            public static int calcIdx( int featureId, int eventId )
            {
                return featureId*kMaxEventIdNum + eventId;
            }

            /// <summary>
            /// Summary all event of the feature.
            /// </summary>
            /// <param name="featureId"></param>
            /// <param name="dateTime"></param>
            /// <returns></returns>
            public EventState getSummaryEvent( int featureId, ref DateTime dateTime )
            {
                // The feature's cells run from this index to index + 2.
                int idx = EventMatrix.calcIdx( featureId, 0 );
                EventState oEvent = EventState.kNormal;
                DateTime oDate = DateTime.MinValue;
                
                for( int i=0; i<kMaxEventIdNum; ++i )
                {
                    int j = idx+i;
                    // Priority is kTriggering over kTriggered over kNormal. Example: [Triggered,
                    // Normal, Triggering] yields Triggering.
                    if( mEventInfos[j].mEventState == EventState.kTriggering )
                    {
                        oEvent = EventState.kTriggering;
                    }
                    else if( mEventInfos[j].mEventState == EventState.kTriggered )
                    {
                        if( oEvent == EventState.kNormal )
                        {
                            oEvent = EventState.kTriggered;
                        }
                    }

                    // The latest stamp is taken across all three cells, whatever their state.
                    if( mEventInfos[j].mDateTime.CompareTo( oDate ) > 0 )
                    {
                        oDate = mEventInfos[j].mDateTime;
                    }
                }
                dateTime = oDate;
                return oEvent;
            }
        }
    }
}
