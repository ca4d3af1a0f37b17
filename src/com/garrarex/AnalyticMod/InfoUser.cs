/*
 * Holds the user-side configuration of the analytic module: the host control, SDK type, license
 * codes, site and line property collections, callbacks, and per-slot arrays for pause and manual
 * debug counts. The constructor sizes each per-slot array to sixteen entries and creates the
 * collections. init must then run to initialize the data store, line properties and sites with the
 * shared context and to clear the per-slot values. getLicenseFeatureEnables reads a site's license
 * to decide which of five features are on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace com.garrarex.AnalyticMod
{
    class InfoUser
    {
        private Context mContext;

        // public members
        public ContainerControl mParent;
        public string mParentName = "";

        public SdkType mSdkType;
        
        public List<String> mAnayticLicenseRegCodes;
        public SiteInfoCollection mSiteCollection;
        public LinePropCollection mLinePropColletion;
        public OnError mOnError;
        public OnFrameInfo mOnFrameinfo;
        public OnRealTimeCountStat[] mOnRealTimeStatMins;
        public OnRealTimeCountStat[] mOnRealTimeStatSecs;
        public OnRealTimeResult[] mOnRealTimeXmlResults;
        public DataStoreManager mDataStoreManager;
        public OnSystemStateChanged mOnSystemStateChanged;
        public OnCamStateChanged mOnCamStateChanged;
        public Boolean[] mIsSitePause;
        public Boolean[] mDebugManualCountEnabled;
        public Int32[] mDebugManualCountIn;
        public Int32[] mDebugManualCountOut;
        public OnEvent mOnEventCallback;

        // ctor
        public InfoUser(Context context)
        {
            mContext = context;
            mParent = null;
            mParentName = "";
            mSdkType = SdkType.kSdkTypeVMS;
            mAnayticLicenseRegCodes = new List<string>();
            mDataStoreManager = new DataStoreManager();
            mSiteCollection = new SiteInfoCollection();
            mLinePropColletion = new LinePropCollection();
            mOnRealTimeStatMins = new OnRealTimeCountStat[16];
            mOnRealTimeStatSecs = new OnRealTimeCountStat[16];
            mOnRealTimeXmlResults = new OnRealTimeResult[16];
            mIsSitePause = new bool[16];
            mDebugManualCountEnabled = new bool[16];
            mDebugManualCountIn = new int[16];
            mDebugManualCountOut = new int[16];
        }

        public void init()
        {
            mDataStoreManager.init(mContext);
            mLinePropColletion.init(mContext);
            mSiteCollection.init(mContext);
            mLinePropColletion.init(mContext);

            // Resets all sixteen slots, so a repeated init also clears pause flags and manual
            // debug counts.
            for (int i = 0; i < 16; i++)
            {
                mIsSitePause[i] = false;
                mDebugManualCountEnabled[i] = false;
                mDebugManualCountIn[i] = 0;
                mDebugManualCountOut[i] = 0;
            }
        }

        public void reset()
        {
        }

        /// <summary>
        /// Returns five feature flags for the engine's site. A negative license id enables all
        /// five; otherwise the flags are copied from the system license list at that id, which must
        /// be a valid index whose entry holds at least five features.
        /// </summary>
        public Boolean[] getLicenseFeatureEnables(Int32 engId)
        {
            Boolean[] enables = new bool[5];

            SiteInfoItem item = mSiteCollection.getSiteInfoByEngId(engId);
            // item.mLicenseId, a negative value represents trial.
            Int32 licenseIdInSys = item.mLicenseId;
			// For example, license id -1 gives five true flags, while id 2 copies entries 0 to 4
			// of mLicenseInfos[2].mSupFeatures.
			if (licenseIdInSys < 0) 			// all trial version
            {
                for (Int32 i = 0; i < enables.Length; i++)
                {
                    enables[i] = true;
                }
                return enables;
            }
            else // for licenses except trial
            {
                AnalyticLicenseInfo licenseInfo = mContext.mInfoSystem.mLicenseInfos[licenseIdInSys];
                for (Int32 i = 0; i < enables.Length; i++)
                {
                    enables[i] = licenseInfo.mSupFeatures[i];
                }
                return enables;
            }
        }
    }
}
