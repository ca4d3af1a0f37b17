/*
 * Runs one live editing session of a site's analytic settings in a RenroVex settings UI. start
 * binds the UI to an engine and subscribes to its change event. Each change is converted to XML
 * with the site's feature mask and pushed straight to the analytic engine. done stores the edited
 * setting in the site collection, while cancel pushes the stored setting back to the engine. mLock
 * serialises these steps with the frame feed, and the system destroy event cancels an open
 * session.
 */
using RenroVex;
using System.Drawing;

namespace com.garrarex.AnalyticMod
{
    class SettingControl
    {
        Context mContext;
        InfoSystem mInfoSystem;
        InfoUser mInfoUser;

        RenroVex.RenroVex mSettingUi;
        int mEngId;
        RenroVex.RenroVex.UdpXmlSettingsChangedEvent mOnSettingChangeCallback;
        bool[] mVisibles;

        /// <summary>
        /// Guards mSettingUi and mEngId across the UI change callback, frame feeding and the end of
        /// a session.
        /// </summary>
        object mLock = new object();

        public SettingControl(Context context)
        {
            mContext = context;
            mInfoSystem = mContext.mInfoSystem;
            mInfoUser = mContext.mInfoUser;

            mSettingUi = null;
            // Created once and kept, so the same delegate instance is added in start and removed
            // in cleanUp.
            mOnSettingChangeCallback = new RenroVex.RenroVex.UdpXmlSettingsChangedEvent(onSettingChanged);
        }

        public void init()
        {
            // Must be called for destroy to cancel a session. cleanUp removes this handler, so
            // after a session ends it is attached again only by another init call.
            mContext.mInfoSystem.mOnDestroyEvent += new OnDestroy(destroy);
        }

        void destroy()
        {
            cancel();
        }

        public bool start(int engId, RenroVex.RenroVex settingUi, bool[] visibles)
        {
            SiteInfoCollection siteCollection = mInfoUser.mSiteCollection;
            SiteInfoItem siteInfoItem = siteCollection.getSiteInfoByEngId(engId);
            SiteSettingItem siteSetting = siteCollection.getSiteSettingItemByEngId(engId);

            // A missing or disabled site sets kSiteNotInit and leaves no session open.
            if (siteInfoItem == null || !siteInfoItem.mEnabled)
            {
                mInfoSystem.setErrorCode(ErrorCode.kSiteNotInit, false);
                return false;
            }

            mVisibles = visibles;
            mSettingUi = settingUi;
            mSettingUi.SetEngId(engId);
            mEngId = engId;

            mSettingUi.OnUdpXmlSettingsChangedEvent += mOnSettingChangeCallback;

            int videoW = mInfoSystem.mVideoW[engId];
            int videoH = mInfoSystem.mVideoH[engId];

            if (videoW <= 0) videoW = 640;
            if (videoH <= 0) videoH = 360;

            int maxLineId = mInfoUser.mLinePropColletion.getLastLineId(engId);
            // The UI gets the highest line id recorded for this engine.
            mSettingUi.SetMaxZoneID(maxLineId);

            mSettingUi.SetSetting(siteSetting, mVisibles);

            return true;
        }

        public void updateTamperSetting(TamperSetting setting)
        {
            // Needs an open session: the setting object is taken from the UI and changed in place
            // before it is pushed.
            SiteSettingItem siteSetting = mSettingUi.GetCurrentSetting();
            siteSetting.mTamerSetting = setting.clone();
            onSettingChanged(this);
        }

        void onSettingChanged(object sender)
        {
            lock (mLock)
            {
                mContext.mEngLog.log("Setting changed");

                // A clone is converted, so the XML reflects a snapshot of the UI state.
                SiteSettingItem siteSetting = mSettingUi.GetCurrentSetting().clone();
                SiteInfoItem siteInfoItem = mContext.mInfoUser.mSiteCollection.getSiteInfoByEngId(mEngId);
                bool[] enableMask = siteInfoItem.mEnabledFeature;
                string xml = SiteSettingItemConverter.settingToXml(siteSetting, enableMask);
                mContext.mInfoSystem.mAnalyticEngine.setSetting(mEngId, xml, xml.Length);
            }
        }

        public bool done()
        {
            
            lock (mLock)
            {
                // With no open session, nothing is stored and false is returned.
                if (mSettingUi == null)
                    return false;

                SiteInfoCollection siteCollection = mInfoUser.mSiteCollection;
                SiteSettingItem siteSetting = mSettingUi.GetCurrentSetting();
                siteSetting.setBasedValue(new Size(65535, 65535));
                // Only done writes the edited setting to the site collection; every change before
                // this reached the engine alone.
                siteCollection.setSiteSetting(mEngId, siteSetting);

                bool doneStatus = true;
                cleanUp();

                return doneStatus;
            }
        }

        public bool cancel()
        {   
            lock (mLock)
            {
                if (mSettingUi == null)
                    return false;

                SiteInfoCollection siteCollection = mInfoUser.mSiteCollection;
                SiteSettingItem siteSetting = siteCollection.getSiteSettingItemByEngId(mEngId);
                SiteInfoItem siteInfoItem = siteCollection.getSiteInfoByEngId(mEngId);
                bool[] enableMask = siteInfoItem.mEnabledFeature;
                string xml = SiteSettingItemConverter.settingToXml(siteSetting, enableMask);
                // The engine gets back the setting kept in the site collection, which undoes
                // changes that were only sent live.
                mContext.mInfoSystem.mAnalyticEngine.setSetting(mEngId, xml, xml.Length); //Retrieve setting from datastore
                cleanUp();
                return true;
            }
        }

        void cleanUp()
        {
            if (mSettingUi == null)
                return;

            mSettingUi.OnUdpXmlSettingsChangedEvent -= mOnSettingChangeCallback;
            mSettingUi = null;
            // -1 matches no engine id, so isOnSetting and feedImageDate treat no engine as being
            // edited.
            mEngId = -1;
            // Removing a new delegate for the same method detaches the handler added in init,
            // because delegates compare by target and method.
            mContext.mInfoSystem.mOnDestroyEvent -= new OnDestroy(destroy);
        }

        public void feedImageDate(int engId, Image img, ResultCollection resultCollection)
        {
            lock (mLock)
            {

                // Frames for other engines, or frames arriving with no open session, are dropped.
                if (mSettingUi != null && engId == mEngId)
                {
                    mSettingUi.UpdateUdpImage(img);
                    mSettingUi.UpdateUdpResult(resultCollection);
                }
            }
        }

        public bool isOnSetting(int engId)
        {
            bool isOnSetting;
            // Both fields are read under the lock, so they come from the same session state.
            lock (mLock)
            {
                isOnSetting = mSettingUi != null && mEngId == engId;
            }
            return isOnSetting;
        }
    }
}
