/*
 * Public entry point of the module. It builds a MainControl, takes the shared Context from it, and
 * forwards each call either to MainControl or straight to the Context's user, system, setting or
 * report parts. The callback properties and the per-engine register methods only store delegates
 * in the Context's user info, where other code picks them up. Site and line lookups return clones
 * of the stored items, or null when nothing matches, so callers cannot change the stored data
 * through them.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace com.garrarex.AnalyticMod
{
    public class CAnalyticMod
    {
        #region Definition
        public const string kVersion = "1.1.0 (SSight)";
        /// <summary>
        /// Returned by siteGetSize as the number of site slots.
        /// </summary>
        public const int kMaxEngChannel = 16;
        #endregion

        #region Member variable
        MainControl mMainControl;
        Context mContext;
        #endregion

        #region Constructor
        /// <summary>
        /// The Context is the one MainControl created, so this class and MainControl work on the
        /// same shared state.
        /// </summary>
        public CAnalyticMod()
        {
            mMainControl = new MainControl();
            mContext = mMainControl.getContext();
        }
        #endregion

        #region Member Function
        public string getVersion()
        {
            return kVersion;
        }

        /// <summary>
        /// Uses kSdkTypeVMS as the SDK type.
        /// </summary>
        public void init(ContainerControl parent, string parentName)
        {
            init(parent, parentName, SdkType.kSdkTypeVMS);
        }

        /// <summary>
        /// The SDK type is stored in InfoUser before MainControl.init runs, so it is already set
        /// during initialization.
        /// </summary>
        public void init(ContainerControl parent, string parentName, SdkType sdkType)
        {
            this.mContext.mInfoUser.mSdkType = sdkType;
            mMainControl.init(parent, parentName);
        }

        #region Callback Function
        /// <summary>
        /// The setter replaces whatever delegate was stored before in the Context's user info; the
        /// other callback properties below work the same way.
        /// </summary>
        public OnSystemStateChanged onSystemStateChanged
        {
            get
            {
                return mContext.mInfoUser.mOnSystemStateChanged;
            }
            set
            {
                mContext.mInfoUser.mOnSystemStateChanged = value;
            }
        }

        public OnError onError
        {
            get
            {
                return mContext.mInfoUser.mOnError;
            }
            set
            {
                mContext.mInfoUser.mOnError = value;
            }
        }

        public OnCamStateChanged onCamStateChanged
        {
            get
            {
                return mContext.mInfoUser.mOnCamStateChanged;
            }
            set
            {
                mContext.mInfoUser.mOnCamStateChanged = value;
            }
        }

        public OnFrameInfo onFrameInfo
        {
            get
            {
                return mContext.mInfoUser.mOnFrameinfo;
            }
            set
            {
                mContext.mInfoUser.mOnFrameinfo = value;
            }
        }

        public OnEvent onEvent 
        {
            get
            {
                return mContext.mInfoUser.mOnEventCallback;
            }
            set
            {
                mContext.mInfoUser.mOnEventCallback = value;
            }
        }
        #endregion

        #region EventControl
        /// <summary>
        /// Forwards to MainControl, which owns event handling.
        /// </summary>
        public void eventClear()
        {
            mMainControl.eventClear();
        }
        #endregion

        #region RealTimeResult(Stat)
        /// <summary>
        /// Stores one callback per engine id and replaces any earlier callback for that id; the two
        /// methods below do the same for their own tables.
        /// </summary>
        public void realTimeStatMinuteRegister(int engId, OnRealTimeCountStat callback)
        {
            mContext.mInfoUser.mOnRealTimeStatMins[engId] = callback;
        }

        public void realTimeStatSecondRegister(int engId, OnRealTimeCountStat callback)
        {
            mContext.mInfoUser.mOnRealTimeStatSecs[engId] = callback;
        }

        public void realTimeResultRegister(int engId, OnRealTimeResult callback)
        {
            mContext.mInfoUser.mOnRealTimeXmlResults[engId] = callback;
        }
        #endregion

        #region Site
        public bool siteRegister(SiteInfoItem site)
        {
            return mMainControl.siteRegister(site);
        }

        /// <summary>
        /// Forwards to MainControl and returns its success flag.
        /// </summary>
        public bool siteUnregister(int engId)
        {
            return mMainControl.siteUnregister(engId);
        }

        public bool siteSetEnable(int engid,bool isEnable)
        {
            return mMainControl.siteSetEnable(engid,isEnable);
        }

        /// <summary>
        /// Returns a clone, or null when no site has this engine id, so edits made by the caller
        /// never reach the stored collection.
        /// </summary>
        public SiteInfoItem siteGetByEngId(int engId)
        {
            SiteInfoItem siteInfo;
            siteInfo = mContext.mInfoUser.mSiteCollection.getSiteInfoByEngId(engId);
            if (siteInfo != null)
            {
                return siteInfo.clone();
            }

            return null;
        }

        /// <summary>
        /// Same lookup as siteGetByEngId, but for the site's settings; returns a clone or null.
        /// </summary>
        public SiteSettingItem siteSettingGetByEngId(int engId)
        {
            SiteSettingItem siteSetting;
            siteSetting = mContext.mInfoUser.mSiteCollection.getSiteSettingItemByEngId(engId);
            if (siteSetting != null)
            {
                return siteSetting.clone();
            }

            return null;
        }

        /// <summary>
        /// Finds the site by the key that SiteInfoCollection.genKey builds from the serial and
        /// camera id; returns a clone or null.
        /// </summary>
        public SiteInfoItem siteGetBySiteInfo(string serial, int camId)
        {
            string key = SiteInfoCollection.genKey(serial, camId);
            SiteInfoItem siteInfo = mContext.mInfoUser.mSiteCollection.getSiteInfoByKey(key);
            if (siteInfo != null)
            {
                return siteInfo.clone();
            }

            return null;
        }

        public SiteSettingItem siteSettingGetBySiteInfo(string serial, int camId)
        {
            string key = SiteInfoCollection.genKey(serial, camId);
            SiteSettingItem siteSetting = mContext.mInfoUser.mSiteCollection.getSiteSettingByKey(key);
            if (siteSetting != null)
            {
                return siteSetting.clone();
            }

            return null;
        }

        /// <summary>
        /// Sets only the per-engine pause flag in InfoUser.
        /// </summary>
        public void siteSetPause(int engId, bool isPause)
        {
            mContext.mInfoUser.mIsSitePause[engId] = isPause;
        }

        public bool siteGetPause(int engId)
        {
            return mContext.mInfoUser.mIsSitePause[engId];
        }
        #endregion

        #region License
        /// <summary>
        /// The hardware code comes straight from the analytic engine held in system info.
        /// </summary>
        public string licenseGetHwCode()
        {
            return mContext.mInfoSystem.mAnalyticEngine.licenseGetHwCode();
        }

        public AnalyticLicenseInfo licenseRegister(string regCode, int regForFeatureId)
        {
            return mMainControl.licenseRegister(regCode, regForFeatureId);
        }

        /// <summary>
        /// Returns the list MainControl builds; the overload below narrows it by feature id.
        /// </summary>
        public List<AnalyticLicenseInfo> licenseGetLicenseInfoList()
        {
            return mMainControl.licenseGetLicensInfoList();
        }

        public List<AnalyticLicenseInfo> licenseGetLicenseInfoList(int regForfeatureId)
        {
            return mMainControl.licenseGetLicensInfoList(regForfeatureId);
        }

        #endregion

        #region others
        /// <summary>
        /// Always returns the fixed kMaxEngChannel, not the number of sites that are registered.
        /// </summary>
        public int siteGetSize()
        {
            return kMaxEngChannel;
        }

        /// <summary>
        /// Reads the error that system info recorded last.
        /// </summary>
        public ErrorCode getLastError()
        {
            return mContext.mInfoSystem.getLastError();
        }
        #endregion

        #region Setting
        /// <summary>
        /// Setting sessions go to SettingControl: start begins editing an engine, and done or
        /// cancel ends the session.
        /// </summary>
        public bool settingStart(int engId, RenroVex.RenroVex settingUI, bool[] visibles)
        {
            return mContext.mSettingControl.start(engId, settingUI, visibles);
        }

        public bool settingDone()
        {
            return mContext.mSettingControl.done();
        }

        public bool settingCancel()
        {
            return mContext.mSettingControl.cancel();
        }
        #endregion

        #region Report
        /// <summary>
        /// Lists every key that has recorded line properties.
        /// </summary>
        public string[] reportGetAllKeys()
        {
            return SerialCtrlLineProp.getAllRecordedKeys(mContext);
        }

        /// <summary>
        /// Passes isDayAbsolute as false.
        /// </summary>
        public List<CountStatCollection> reportGetCountStat(string key, DateTime beginTime, DateTime endTime, CountStatType type)
        {
            return reportGetCountStat(key, beginTime, endTime, type, false);
        }

        public List<CountStatCollection> reportGetCountStat(string key, DateTime beginTime, DateTime endTime, 
            CountStatType type, bool isDayAbsolute)
        {
            return mContext.mReportControl.getReport(key, beginTime, endTime, type, isDayAbsolute);
        }

        #endregion

        /// <summary>
        /// Shutdown is handed entirely to MainControl.
        /// </summary>
        public void destroy()
        {
            mMainControl.destroy();
        }

        /// <summary>
        /// Static, so it sets the single debug-output delegate shared by every EngLog instance.
        /// </summary>
        public static void setDebugOutput(OnDebugOutput output)
        {
            EngLog.regOutput(output);
        }

        /// <summary>
        /// Returns the last line id that the line-property collection holds for this engine.
        /// </summary>
        public int getLatestLineId(int engId)
        {
            return mContext.mInfoUser.mLinePropColletion.getLastLineId(engId);
        }

        /// <summary>
        /// Scans the engine's line set in order and returns a clone of the first prop with a
        /// matching line id, or null when none matches.
        /// </summary>
        public LineProp getLineProps(int engId, int lineId)
        {
            LinePropSet propSet = mContext.mInfoUser.mLinePropColletion.getLinePropSet(engId);
            for (int i = 0; i < propSet.mLineProps.Count; i++)
            {
                LineProp prop = propSet.mLineProps[i];
                if (prop.mLineId == lineId)
                {
                    return prop.clone();
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the line props stored under the key through a temporary SerialCtrlLineProp, closes
        /// it before returning, and hands back the props as an array.
        /// </summary>
        public LineProp[] getLineProps(string key)
        {
            SerialCtrlLineProp serial = new SerialCtrlLineProp();
            serial.init(this.mContext, key, true, false);
            LinePropSet propSet = serial.getLinePropSet();
            serial.close();
            return propSet.mLineProps.ToArray();
        }

        /// <summary>
        /// Returns the site time that system info keeps for this engine.
        /// </summary>
        public DateTime getSiteDateTime(int engId)
        {
            return mContext.mInfoSystem.mSiteDateTimes[engId];
        }

        /// <summary>
        /// Enabling or disabling manual counting also resets both manual counters of that engine to
        /// zero.
        /// </summary>
        public void debugSetManualCountEnable(int engId, bool isEnable)
        {
            mContext.mInfoUser.mDebugManualCountEnabled[engId] = isEnable;
            mContext.mInfoUser.mDebugManualCountIn[engId] = 0;
            mContext.mInfoUser.mDebugManualCountOut[engId] = 0;
        }

        /// <summary>
        /// Adds to the manual counters whether or not manual counting is enabled; a negative
        /// increment subtracts.
        /// </summary>
        public void debugSetManualCountInc(int engId, int inInc, int outInc)
        {
            mContext.mInfoUser.mDebugManualCountIn[engId] += inInc;
            mContext.mInfoUser.mDebugManualCountOut[engId] += outInc;
        }
        #endregion
    }
}
