/*
 * Keeps one record per analytic engine: each SiteInfoItem holds a sensor server or NAS camera's
 * identity, credentials and feature switches. SiteInfoCollection indexes these records by engine
 * id in 16-slot arrays and by a "serial_camId" key in a dictionary. Items loaded by init and items
 * given to setSiteInfo both pass through importSiteInfo. importSiteInfo evicts the slot's previous
 * occupant, reloads that slot's SiteSettingItem by key and updates the key map. Line properties
 * are initialised per engine id only after import, so the settings exist before
 * updateLinePropFromSiteSetting reads them.
 */
using System;
using System.Collections.Generic;

namespace com.garrarex.AnalyticMod
{
    public class SiteInfoItem
    {
        public int mEngId;
        // sensor server
        public string mSerial;
        public string mRegCode;
        public int mCamId;

        // NAS
        public int mLicenseId = -1;
        public string mUrl;
        public string mPwd;
        public string mUserName;

        public bool mEnabled;
        /// <summary>
        /// Indexed by the SiteSettingItem feature ids such as kCountingId; the constructor gives it
        /// length kFeatureCnt.
        /// </summary>
        public bool[] mEnabledFeature;

        /// <summary>
        /// A new item has every feature off and mEnabled false, so isNoneEnabledFeature reports
        /// true until flags are set.
        /// </summary>
        public SiteInfoItem()
        {
            mEnabledFeature = new bool[SiteSettingItem.kFeatureCnt];
            for (int i = 0; i < mEnabledFeature.Length; i++)
            {
                mEnabledFeature[i] = false;
            }
        }

        /// <summary>
        /// Fills every field for a newly configured site; it always marks the item enabled and
        /// resets mLicenseId to -1, whatever was there before.
        /// </summary>
        public void setData(int engId, string serial, string regCode, int camId, string url, string userName, string pwd,
            bool enableCounting, bool enableIntrusion, bool enableLoitering, bool enableUnattendedObj, bool enableTamper)
        {
            mEngId = engId;
            mSerial = serial;
            mRegCode = regCode;
            mCamId = camId;
            mUrl = url;
            mUserName = userName;
            mPwd = pwd;
            mEnabled = true;
            mLicenseId = -1;
            mEnabledFeature[SiteSettingItem.kCountingId] = enableCounting;
            mEnabledFeature[SiteSettingItem.kIntrusionId] = enableIntrusion;
            mEnabledFeature[SiteSettingItem.kLoiteringId] = enableLoitering;
            mEnabledFeature[SiteSettingItem.kUnattendedObjId] = enableUnattendedObj;
            mEnabledFeature[SiteSettingItem.kTamperId] = enableTamper;
        }

        /// <summary>
        /// Same key SiteInfoCollection uses for its map; for example, serial "AB12" with camera 3
        /// gives "AB12_3".
        /// </summary>
        public string getKey()
        {
            return SiteInfoCollection.genKey(mSerial, mCamId);
        }

        /// <summary>
        /// Feature flags are copied into this item's own array, so the two items never share it and
        /// later edits to one do not show in the other.
        /// </summary>
        public void set(SiteInfoItem item)
        {
            mEngId = item.mEngId;
            mSerial = item.mSerial;
            mRegCode = item.mRegCode;
            mCamId = item.mCamId;
            mUrl = item.mUrl;
            mPwd = item.mPwd;
            mUserName = item.mUserName;
            mEnabled = item.mEnabled;
            mLicenseId = item.mLicenseId;
            Array.Copy(item.mEnabledFeature, mEnabledFeature, mEnabledFeature.Length);
        }

        public SiteInfoItem clone()
        {
            SiteInfoItem newItem = new SiteInfoItem();
            newItem.set(this);
            return newItem;
        }

        /// <summary>
        /// mEnabled and mLicenseId are not compared, so items that differ only there count as
        /// equal. The loop reads item's feature array up to this item's length, which matches for
        /// arrays built by the constructor.
        /// </summary>
        public bool isEqual(SiteInfoItem item)
        {
            for(int i = 0; i < mEnabledFeature.Length; i++)
            {
                if(item.mEnabledFeature[i] != mEnabledFeature[i])
                {
                    return false;
                }
            }

            return mEngId == item.mEngId &&
                    mSerial == item.mSerial &&
                    mRegCode == item.mRegCode &&
                    mCamId == item.mCamId &&
                    mUrl == item.mUrl &&
                    mPwd == item.mPwd &&
                    mUserName == item.mUserName;
        }

        /// <summary>
        /// Bit 0 is the master enable and bit i+1 is feature i. For example, mask 5 (binary 101)
        /// sets mEnabled and feature 1 and clears the rest. getEnableMask builds the same layout,
        /// so the two round-trip while the features fit in the seven bits above bit 0.
        /// </summary>
        public void setEnableMask(byte enableMask)
        {
            mEnabled = ((enableMask & 1) == 0) ? false : true;
            for (int i = 0; i < SiteSettingItem.kFeatureCnt; i++)
            {
                mEnabledFeature[i] = ((enableMask & (1 << (i + 1))) == 0) ? false : true;
            }
        }

        public byte getEnableMask()
        {
            byte enableMask = 0;
            enableMask |= (byte)(mEnabled ? 1 : 0);
            for (int i = 0; i < SiteSettingItem.kFeatureCnt; i++)
            {
                enableMask |= (byte)(mEnabledFeature[i] ? (1 << (i + 1)) : 0);
            }

            return enableMask;
        }

        /// <summary>
        /// True when every feature flag is off, regardless of mEnabled; init skips stored items in
        /// this state.
        /// </summary>
        public bool isNoneEnabledFeature()
        {
            for (int i = 0; i < mEnabledFeature.Length; i++)
            {
                if(mEnabledFeature[i])
                {
                    return false;
                }
            }

            return true;
        }
    }

    class SiteInfoCollection
    {
        Context mContext;
        InfoUser mInfoUser;
        /// <summary>
        /// The slot index is the engine id, so every mEngId passed in must lie in 0..15; a null
        /// slot means no site is assigned.
        /// </summary>
        SiteInfoItem[] mSiteInfos = new SiteInfoItem[16];

        /// <summary>
        /// Parallel to mSiteInfos: slot engId holds that engine's settings, created on its first
        /// import and reused afterwards.
        /// </summary>
        SiteSettingItem[] mSiteSettings = new SiteSettingItem[16];
        /// <summary>
        /// Holds entries only for items currently in mSiteInfos; removeItemByIdx drops the entry
        /// when a slot is cleared.
        /// </summary>
        Dictionary<string, SiteInfoItem> mKey2SiteInfoMap = new Dictionary<string, SiteInfoItem>();

        public SiteInfoCollection()
        {
        }

        /// <summary>
        /// Must run before the other methods, because it sets mContext and mInfoUser, which they
        /// dereference.
        /// </summary>
        public void init(Context context)
        {
            mContext = context;
            mInfoUser = mContext.mInfoUser;

            EngLog engLog = context.mEngLog;

            SerialCtrlSiteInfo storeSiteInfo = context.mInfoUser.mDataStoreManager.mStoreSiteInfo;
            LinePropCollection linePropCollection = context.mInfoUser.mLinePropColletion;

            int maxCount = storeSiteInfo.getItemCount();

            int loadedSite = 0;
            for(int engId = 0; engId < maxCount; engId++)
            {
                SiteInfoItem item = new SiteInfoItem();
                storeSiteInfo.loadSiteInfoItem(engId, item);

                // Stored slots with an empty serial (the state removeItemByIdx saves) or with no
                // feature switched on are not loaded.
                if(item.mSerial == "" || item.isNoneEnabledFeature())
                {
                    continue;
                }

                string key = item.getKey();

                // Import first: it creates and fills mSiteSettings for this engine id, which the
                // two line-property calls below read.
                importSiteInfo(item);

                linePropCollection.initLineProp(item.mEngId, key);

                // load site setting from db
                SiteSettingItem settingItem = mSiteSettings[item.mEngId];
                linePropCollection.updateLinePropFromSiteSetting(item.mEngId, settingItem);
                loadedSite++;
            }
            engLog.log("Info site loaded. Size = {0}", loadedSite);
        }

        /// <summary>
        /// String concatenation treats a null serial as empty, so null and "" produce the same key.
        /// </summary>
        public static string genKey(string serial, int camId)
        {
            return "" + serial + "_" + camId;
        }

        /// <summary>
        /// False for an empty slot as well as for a disabled item.
        /// </summary>
        public bool isEnabled(int engId)
        {
            if(mSiteInfos[engId] != null && mSiteInfos[engId].mEnabled)
            {
                return true;
            }
            
            return false;
        }

        // ------ getter ------
        public SiteInfoItem getSiteInfoByEngId(int engId)
        {
            return mSiteInfos[engId];
        }

        public SiteSettingItem getSiteSettingItemByEngId(int engId)
        {
            return mSiteSettings[engId];
        }

        /// <summary>
        /// Returns the slot capacity, 16, not the number of occupied slots; empty slots hold null.
        /// </summary>
        public int getSiteInfoCount()
        {
            return mSiteInfos.Length;
        }
        // ------ getter ------



        public SiteInfoItem getSiteInfoByKey(string key)
        {
            // A Dictionary lookup throws on a null key; the catch turns that into a null result.
            try
            {
                if (mKey2SiteInfoMap.ContainsKey(key))
                {
                    return mKey2SiteInfoMap[key];
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Several cameras can share a serial; the match with the lowest engine id is returned.
        /// </summary>
        public SiteInfoItem getSiteInfoBySerial(string serial)
        {
            for (int engId = 0; engId < mSiteInfos.Length; engId++)
            {
                if (mSiteInfos[engId] != null && mSiteInfos[engId].mSerial == serial)
                {
                    return mSiteInfos[engId];
                }
            }
            return null;
        }

        public SiteSettingItem getSiteSettingByKey(string key)
        {
            SiteInfoItem siteInfo = getSiteInfoByKey(key);
            if (siteInfo == null)
            {
                return null;
            }

            int engId = siteInfo.mEngId;
            SiteSettingItem setting = mSiteSettings[engId];
            return setting;
        }

        /// <summary>
        /// Updates memory first, then persists the item and re-initialises its line properties; it
        /// always returns true.
        /// </summary>
        public bool setSiteInfo(SiteInfoItem siteInfo)
        {
            importSiteInfo(siteInfo);
            storeSiteInfo(siteInfo);

            updateAndStoreLinePropToDb(siteInfo);

            return true;
        }

        /// <summary>
        /// An occupied slot is evicted through removeItemByIdx, which also blanks and saves the old
        /// item and drops its line properties, before the new item takes the slot.
        /// </summary>
        void importSiteInfo(SiteInfoItem siteInfo)
        {
            int engId = siteInfo.mEngId;
            if (mSiteInfos[engId] != null)
            {
                removeItemByIdx(engId);
            }

            mSiteInfos[engId] = siteInfo;

            string key = siteInfo.getKey();

            SiteSettingItem setting = mSiteSettings[engId];
            if (setting == null)
            {
                setting = mSiteSettings[engId] = new SiteSettingItem();
            }
            // Reset before loading so that values from a previous occupant do not carry over into
            // this site.
            setting.reset();
            mInfoUser.mDataStoreManager.loadSiteSettingByKey(key, setting);

            // import key2siteinfo map
            if (mKey2SiteInfoMap.ContainsKey(key))
            {
                // Removing first lets a duplicate key replace the earlier entry, since
                // Dictionary.Add throws on an existing key.
                mKey2SiteInfoMap.Remove(key);
            }
            mKey2SiteInfoMap.Add(key, siteInfo);
        }

        void storeSiteInfo(SiteInfoItem item)
        {
            mInfoUser.mDataStoreManager.mStoreSiteInfo.saveSiteInfoItem(item.mEngId, item);
        }

        /// <summary>
        /// Delegates entirely to initLineProp with the item's engine id and key.
        /// </summary>
        void updateAndStoreLinePropToDb(SiteInfoItem item)
        {
            LinePropCollection linePropCollection = mContext.mInfoUser.mLinePropColletion;
            linePropCollection.initLineProp(item.mEngId, item.getKey());
        }

        /// <summary>
        /// Returns false when the slot is empty; otherwise re-initialises that site's line
        /// properties and returns true.
        /// </summary>
        public bool setItemXmlSetting(int engId, string xmlSetting)
        {
            SiteInfoItem siteInfo = mSiteInfos[engId];
            if (siteInfo == null)
            {
                return false;
            }

            DataStoreManager mgr = mContext.mInfoUser.mDataStoreManager;
            updateAndStoreLinePropToDb(siteInfo);

            return true;
        }

        /// <summary>
        /// Replaces the in-memory setting object for the slot, then saves it under the site's key
        /// and returns the store's result. The slot must hold a site, because its key is needed.
        /// </summary>
        public bool setSiteSetting(int engId, SiteSettingItem newSetting)
        {
            SiteInfoItem siteInfo = mSiteInfos[engId];
            string key = siteInfo.getKey();

            mSiteSettings[engId] = newSetting;
            return mContext.mInfoUser.mDataStoreManager.saveSiteSettingByKey(key, newSetting);
        }

        public bool isKeyExist(string key)
        {
            return mKey2SiteInfoMap.ContainsKey(key);
        }

        /// <summary>
        /// Blanking serial and registration code before saving makes the stored slot look empty, so
        /// the next init skips it. Line properties for the engine id are removed even when the slot
        /// was already empty.
        /// </summary>
        public void removeItemByIdx(int engId)
        {
            SiteInfoItem siteInfo = getSiteInfoByEngId(engId);
            if (siteInfo != null)
            {
                mKey2SiteInfoMap.Remove(siteInfo.getKey());
                mSiteInfos[siteInfo.mEngId] = null;

                siteInfo.mSerial = "";
                siteInfo.mRegCode = "";
                siteInfo.mLicenseId = -1;

                mContext.mInfoUser.mDataStoreManager.mStoreSiteInfo.saveSiteInfoItem(engId, siteInfo);
            }
            LinePropCollection linePropCollection = mContext.mInfoUser.mLinePropColletion;
            linePropCollection.removeByEngId(engId);
        }
    }
}
