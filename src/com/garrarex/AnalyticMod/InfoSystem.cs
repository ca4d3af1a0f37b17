/*
 * Holds the shared runtime state for up to 16 engine slots, indexed by engine id. That state
 * covers SDK wrappers, camera states, counters, event groups and video sizes, plus the license
 * list and the system-wide error and state. The constructor allocates the arrays, and init must
 * run before any setCamState call or event-group use, because it fills the per-slot CamState
 * objects and dictionaries. The setters change the stored state and then post to the context's
 * NotificationCenter. The state and camera setters post only when the value actually differs, so
 * listeners see changes, not repeats.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using AxMeldeLin;
using AxCybeNix;
using GarraRex_SDK;

namespace com.garrarex.AnalyticMod
{
    class InfoSystem
    {
        private OnDestroy mOnDestroyHandlers;
        /// <summary>
        /// Custom add/remove lock on this instance so handlers can be attached or detached from
        /// different threads without losing an update to the delegate.
        /// </summary>
        public event OnDestroy mOnDestroyEvent
        {
            add { lock (this) { mOnDestroyHandlers += value; } }
            remove { lock (this) { mOnDestroyHandlers -= value; } }
        }

        private Context mContext;

        public SdkWrapper[] mSdkList;
        public CamState[] mCamStates;
        public uint[] mSdksLostConnectionCounter;
        public int[] mFrameRateWarningCounters;
        public bool[] mLowFrameRateFlags;

        public AnalyticEngineWrapper mAnalyticEngine;
        public TSUT mTsut;

        /// <summary>
        /// Per-slot video width and height; the 16 here matches the slot count used in the
        /// constructor.
        /// </summary>
        public int[] mVideoW = new int[16], mVideoH = new int[16];
        public ErrorCode mLastError;
        public SystemState mSystemState;

        public Dictionary<string, EventItem>[] mEventGroups = new Dictionary<string,EventItem>[16];

        public List<AnalyticLicenseInfo> mLicenseInfos;

        public bool mIsDestroy = false;

        public Queue<Action> mActionQueue;

        public FrameRateMeasure mFrameRateMeasure;
        public DateTime[] mSiteDateTimes;

        public bool mHasLicense;

        public InfoSystem (Context context)
        {
            mContext = context;
            mSdkList = new SdkWrapper[16];
            mCamStates = new CamState[16];
            mSdksLostConnectionCounter = new uint[16];
            mFrameRateWarningCounters = new int[16];
            mLowFrameRateFlags = new bool[16];
            mAnalyticEngine = new AnalyticEngineWrapper ();
            mTsut = new TSUT ();
            mLicenseInfos = new List<AnalyticLicenseInfo> ();
            mActionQueue = new Queue<Action> ();
            mFrameRateMeasure = new FrameRateMeasure (mContext);
            mSiteDateTimes = new DateTime[16];
        }

        public void init ()
        {
            for (int i = 0; i < 16; i ++) {
                mCamStates[i] = new CamState ();
                mSdksLostConnectionCounter[i] = 0;
                mEventGroups[i] = new Dictionary<string,EventItem>();
            }
        }

        /// <summary>
        /// Sums mEngineNum across all licenses and caches whether any engines are licensed. An
        /// empty list gives 0 and sets mHasLicense false.
        /// </summary>
        public int updateTotalEngineNum ()
        {
            int totalEngineNum = 0;
            foreach (AnalyticLicenseInfo info in mLicenseInfos) {
                totalEngineNum += info.mEngineNum;
            }
            mHasLicense = (totalEngineNum > 0) ? true : false;
            return totalEngineNum;
        }

        public void setErrorCode (ErrorCode errCode, bool isNotify)
        {
            // Uses engine id -1 to mark the error as not tied to one engine.
            setErrorCode (-1, errCode, isNotify);
        }

        public void setErrorCode (int engId, ErrorCode errCode, bool isNotify)
        {
            // The error is stored even when isNotify is false, so getLastError still reports it.
            mLastError = errCode;
            if (isNotify) {
                mContext.mNotificationCenter.post (NotificationCenter.kTypeOnErrorChanged, new object[]{engId, errCode});
            }
        }

        public void setSystemState (SystemState state)
        {
            if (mSystemState != state) {
                mSystemState = state;
                mContext.mNotificationCenter.post (NotificationCenter.kTypeOnSystemStateChanged, new object[]{state});
            }
        }

        public void setCamState (int engId, short sdkCamState, AnalyticState analyticState)
        {
            // Compares both parts at once; a change in either part stores both and posts a single
            // notification.
            if (!mCamStates[engId].isEqual (sdkCamState, analyticState)) {
                mCamStates[engId].set (sdkCamState, analyticState);
                mContext.mNotificationCenter.post (NotificationCenter.kTypeOnCamStateChanged, new object[]{engId, sdkCamState, analyticState});
            }
        }

        public void setCamState (int engId, short sdkCamState)
        {
            CamState camState = mCamStates[engId];
            if (camState.mSdkCamState != sdkCamState) {
                camState.mSdkCamState = sdkCamState;
                // The notification carries the full pair, with the unchanged analytic state
                // alongside the new SDK state.
                mContext.mNotificationCenter.post (NotificationCenter.kTypeOnCamStateChanged, new object[]{engId, camState.mSdkCamState, camState.mAnalyticState});
            }
        }

        public void setCamState (int engId, AnalyticState analyticState)
        {
            CamState camState = mCamStates[engId];
            if (camState.mAnalyticState != analyticState) {
                camState.mAnalyticState = analyticState;
                mContext.mNotificationCenter.post (NotificationCenter.kTypeOnCamStateChanged, new object[]{engId, camState.mSdkCamState, camState.mAnalyticState});
            }
        }

        public void performDestroy ()
        {
            // Handlers run before mIsDestroy is set, so code they call still sees the object as
            // live.
            if (mOnDestroyHandlers != null) {
                mOnDestroyHandlers ();
            }
            mIsDestroy = true;
        }

        /// <summary>
        /// Reads and resets in one step: a second call with no new error returns kNoError.
        /// </summary>
        public ErrorCode getLastError ()
        {
            ErrorCode ret = mLastError;
            mLastError = ErrorCode.kNoError;
            return ret;
        }

        /// <summary>
        /// Returns the index of the first license that has a free engine (mEngineNum &gt; mUsedNum)
        /// and supports every feature enabled in enables, or -1. A disabled feature needs no
        /// support. For example, with only counting enabled, license 0 at 2 of 2 used is skipped,
        /// and license 1 at 0 of 1 used with counting support returns 1. enables must be long
        /// enough for every SiteSettingItem feature id.
        /// </summary>
        public int findAvailableLicenseId (bool[] enables)
        {
            bool enable_Counting = enables[SiteSettingItem.kCountingId];
            bool enable_Intrusion = enables[SiteSettingItem.kIntrusionId];
            bool enable_Loitering = enables[SiteSettingItem.kLoiteringId];
            bool enable_UnattendedObj = enables[SiteSettingItem.kUnattendedObjId];
            bool enable_Tamper = enables[SiteSettingItem.kTamperId];

            for (int i = 0; i < mLicenseInfos.Count; i ++) {
                AnalyticLicenseInfo info = mLicenseInfos[i];
                if (info.mEngineNum > info.mUsedNum) {
                    if ((info.mSupFeatures[SiteSettingItem.kCountingId] || ! enable_Counting)
                        && (info.mSupFeatures[SiteSettingItem.kIntrusionId] || ! enable_Intrusion)
                        && (info.mSupFeatures[SiteSettingItem.kLoiteringId] || ! enable_Loitering)
                        && (info.mSupFeatures[SiteSettingItem.kUnattendedObjId] || ! enable_UnattendedObj)
                        && (info.mSupFeatures[SiteSettingItem.kTamperId] || ! enable_Tamper))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }
    }
}
