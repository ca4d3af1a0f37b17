/*
 * Keeps the analytic module's on-disk stores under one base folder and hands them to the rest of
 * the module. The constructor builds sixteen per-engine count-stat stores and an empty line-prop
 * cache. init then converts an old site-info file, if there is one, before it opens the current
 * one, so these steps must run in that order. init must also run before any path lookup, because
 * getBasePath reads the user's parent name from the context. License text files, per-key site
 * setting files and analytic XML settings are all resolved against that same base path.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;

namespace com.garrarex.AnalyticMod
{
    class DataStoreManager
    {
        /// <summary>
        /// Set only by init. getBasePath and every store's init depend on it, so init must run
        /// before them.
        /// </summary>
        Context mContext;

        /*Site Info Database*/
        public SerialCtrlSiteInfo mStoreSiteInfo;

        /*Analytic Setting Database*/
        DataStoreAnalyticSetting mStoreAnalyticSetting;

        /// <summary>
        /// Empty means not yet computed; getBasePath fills it once and reuses it afterwards.
        /// </summary>
        string mBasePath = "";

        public const string kSiteInfoFileName = "siteInfo.dat";

        /*LineProp Database*/
        SerialCtrlLineProp[] mStoreLineProps;

        /*CountStat Database*/
        public const string kSiteSettingSubFileName = "siteSetting.dat";
        /// <summary>
        /// One store per engine id from 0 to 15, all created in the constructor and opened by init
        /// with their index.
        /// </summary>
        public DataStoreCountStat[] mStoreCountStats;

        //BsonCtrlSiteSetting
        public DataStore.BsonCtrlSiteSetting mStoreSiteSetting;
        public const string kSiteSettingSubDir = @"AnaSetting\";

        //Constructor
        public DataStoreManager()
        {
            mStoreSiteInfo = new SerialCtrlSiteInfo();
            mStoreAnalyticSetting = new DataStoreAnalyticSetting();
            // Line-prop slots stay null until getStoreLinePropByKey opens one; engine ids index
            // this array directly and so must be below 16.
            mStoreLineProps = new SerialCtrlLineProp[16];
            mStoreCountStats = new DataStoreCountStat[16];

            /*Init mStoreCountStats*/
            for (int i = 0; i < mStoreCountStats.Length; i++)
            {
                mStoreCountStats[i] = new DataStoreCountStat();
            }

            /*Init mStoreSiteSetting*/
            mStoreSiteSetting = new DataStore.BsonCtrlSiteSetting();
        }

        /* 
         * Init DataStore 
         * Read or init File.
         */
        public void init(Context context)
        {
            mContext = context;
            mStoreAnalyticSetting.init(mContext);

            // Runs before mStoreSiteInfo is opened, so the current-layout store below opens the
            // converted file and not the old-layout one.
            updateDatabase();

            /*Load SiteInfo*/
            mStoreSiteInfo.init(mContext, "", true, kSiteInfoFileName, false, false);

            /*Init Dao Count Stat*/
            for (int i = 0; i < mStoreCountStats.Length; i++)
            {
                mStoreCountStats[i].init(mContext, i);
            }      
        }

        /// <summary>
        /// Converts a version-100 site-info file to the current layout. Every readable old record
        /// is copied and gets the counting feature switched on. The old file is renamed to
        /// siteInfo100.dat.old, and a fresh file is written with each item at the slot given by its
        /// engine id. Any other version leaves the file untouched.
        /// </summary>
        public void updateDatabase()
        {
            //Read Version
            ushort version = SerialCtrl.readVersion(mContext, "", true, kSiteInfoFileName);

            if (version == SerialCtrlSiteInfo100.kVersion)
            {
                //Update SiteInfo
                List<SiteInfoItem> siteInfoItems = new List<SiteInfoItem>();

                SerialCtrlSiteInfo100 siteInfo100 = new SerialCtrlSiteInfo100();
                siteInfo100.init(mContext, "", true, kSiteInfoFileName, true, false);

                for (int i = 0, itemCount = siteInfo100.getItemCount(); i < itemCount; i++)
                {
                    SiteInfoItem item = new SiteInfoItem();
                    // Records past the end of the file, or with a failing checksum, return false
                    // and are left out of the migration.
                    if (siteInfo100.loadSiteInfoItem(i, item))
                    {
                        // The old layout has no feature mask, so every migrated site gets counting
                        // enabled.
                        item.mEnabledFeature[SiteSettingItem.kCountingId] = true;
                        siteInfoItems.Add(item);
                    }
                }
                // Closed before the file is renamed below.
                siteInfo100.close();

                // A failed rename is ignored, for example when File.Move finds a backup with that
                // name already in place, and the new file is still created.
                try
                {
                    /*create old version backup siteInfo file*/
                    String fullPath = SerialCtrl.getFullDir(mContext, "");
                    File.Move(fullPath + kSiteInfoFileName, fullPath + "siteInfo100.dat.old");
                }
                catch (Exception) {}

                SerialCtrlSiteInfo siteInfo = new SerialCtrlSiteInfo();
                // Opened writable with the remove-if-exist flag set, so the items go into a fresh
                // current-layout file. If the open fails the saves are skipped, but close still
                // runs.
                if (siteInfo.init(mContext, "", true, kSiteInfoFileName, false, true))
                {
                    for (int i = 0; i < siteInfoItems.Count; i++)
                    {
                        // The slot follows the engine id and not the old record order.
                        siteInfo.saveSiteInfoItem(siteInfoItems[i].mEngId, siteInfoItems[i]);
                    }
                }
                siteInfo.close();

            }//upgrade to old version
        }

        /// <summary>
        /// Reads the machine-wide Common Documents folder from the Explorer Shell Folders registry
        /// key. If the value is missing, Registry.GetValue returns the fallback text given to it,
        /// and that text is returned as the path.
        /// </summary>
        public static string GetCommonDocumentsPath()
        {
            // Declared outside the try so that finally can close whatever key was opened.
            RegistryKey reg = null;
            // Mono's registry drops a key that another thread closes while this one reads it, and the
            // value then reads as empty, so every copy of this read takes the same lock.
            lock (typeof(Registry))
            try
            {
                reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");
                object o = Registry.GetValue(reg.Name, "Common Documents", "No Shared Documents Got!");
                String path = Convert.ToString(o);
                return path;
            }
            finally
            {
                if (reg != null)
                {
                    reg.Close();
                }
            }
        }


        /* 
         * Get Folder [Common Documents] / Analytic-[Parent Name] 
         * For instances : siteInfo.dat, use SerialCtrlSiteInfo
         * Creates the folder if it does not exist.
         */ 
        public string getBasePath()
        {
            // Built once from the common documents folder and the user's parent name. For example,
            // parent name P1 gives <CommonDocs>\GarraRex\Analytic-P1\, and the trailing backslash
            // lets callers append file names directly.
            if (mBasePath == "")
            {
                String commonDocs = GetCommonDocumentsPath();
                mBasePath = String.Format(@"{0}\GarraRex\Analytic-{1}\", commonDocs, mContext.mInfoUser.mParentName);
            } 

            // Checked on every call, so a folder removed while the program runs is created again
            // on the next lookup.
            if (!Directory.Exists(mBasePath))
            {
                Directory.CreateDirectory(mBasePath);
            }

            return mBasePath;
        }

        /*
         * Get LineProp on filename "serial.port_num_of_sites.dat" 
         * Use SerialCtrlLineProp
         */
        public SerialCtrlLineProp getStoreLinePropByKey(int engId, string key)
        {
            // One cached store per engine. A different key closes the cached store and opens the
            // file for the new key, while the same key reuses the store already open.
            if (mStoreLineProps[engId] != null && !mStoreLineProps[engId].isEqualProperty(key))
            {
                mStoreLineProps[engId].close();
                mStoreLineProps[engId] = null;
            }

            if (mStoreLineProps[engId] == null)
            {
                mStoreLineProps[engId] = new SerialCtrlLineProp();
                // Opened writable, without clearing an existing file.
                mStoreLineProps[engId].init(mContext, key, false, false);
            }

            return mStoreLineProps[engId];
        }

        /* 
         * Get license_d.dat or license.dat 
         * For license list reloading
         */
        public void loadLicenseList(ref List<string> licenseList, int regForFeatureId)
        {
            bool isExist = false;
            // The caller's list is always cleared, so it ends up empty when neither file has a
            // non-blank line.
            licenseList.Clear();

            string licenseFileName = getBasePath() + getLicenseFileName(regForFeatureId, 
                                                                        false);
            /*Read normal license*/
            if (File.Exists(licenseFileName))
            {
                string[] licenseLines = File.ReadAllLines(licenseFileName);

                // Only the first line of the normal license file is considered; the demo file
                // below allows up to 16 lines.
                int loopCount = licenseLines.Length < 1 ? licenseLines.Length : 1;

                for (int i = 0; i < loopCount; i++)
                {
                    string license = licenseLines[i].Trim();
                    if (license != "")
                    {
                        // The untrimmed line is stored; trimming only decides whether the line
                        // counts as blank.
                        licenseList.Add(licenseLines[i]);
                        isExist = true;
                    }
                }
            }

            // The demo file is read only when the normal file is missing or its first line is
            // blank.
            if (!isExist)
            {
                /*Read demo license*/
                licenseFileName = getBasePath() + getLicenseFileName(regForFeatureId, 
                                                                     true);
                if (File.Exists(licenseFileName))
                {
                    string[] licenseLines = File.ReadAllLines(licenseFileName);

                    int loopCount = licenseLines.Length < 16 ? licenseLines.Length : 16;

                    for (int i = 0; i < loopCount; i++)
                    {
                        string license = licenseLines[i].Trim();
                        if (license != "")
                        {
                            licenseList.Add(licenseLines[i]);
                        }
                    }
                }
            }
        }

        /* 
         * Write license_d.dat or license.dat. 
         * Use to register an invalid license.
         */
        public void appendLicense(string license, bool isDemoLicense, 
            int regForFeatureId)
        {
            // Demo licenses replace the whole file through CreateText, while normal licenses are
            // appended as one more line.
            string path = getBasePath() + getLicenseFileName(regForFeatureId, 
                                                             isDemoLicense);
            StreamWriter stream;

            if (isDemoLicense)
            {
                stream = File.CreateText(path);
            }
            else
            {
                stream = File.AppendText(path);
            }

            stream.WriteLine(license);
            stream.Close();
        }

        /// <summary>
        /// Maps the counting, intrusion, loitering and unattended-object feature ids to their file
        /// names, with a _d suffix for demo files; any other id gives an empty string.
        /// </summary>
        private String getLicenseFileName(int regForFeatureId, bool isDemo)
        {
            if (isDemo)
            {
                if (regForFeatureId == SiteSettingItem.kCountingId)
                {
                    return "license_d.dat";
                }
                else if (regForFeatureId == SiteSettingItem.kIntrusionId)
                {
                    return "licenseInt_d.dat";
                }
                else if (regForFeatureId == SiteSettingItem.kLoiteringId)
                {
                    return "licenseLoi_d.dat";
                }
                else if (regForFeatureId == SiteSettingItem.kUnattendedObjId)
                {
                    return "licenseUna_d.dat";
                }
            }
            else
            {
                if (regForFeatureId == SiteSettingItem.kCountingId)
                {
                    return "license.dat";
                }
                else if (regForFeatureId == SiteSettingItem.kIntrusionId)
                {
                    return "licenseInt.dat";
                }
                else if (regForFeatureId == SiteSettingItem.kLoiteringId)
                {
                    return "licenseLoi.dat";
                }
                else if (regForFeatureId == SiteSettingItem.kUnattendedObjId)
                {
                    return "licenseUna.dat";
                }
            }

            return "";
        }

        /*
         * New Server Side Storing Setting
         * Use BSON Control
         * For instance : siteSetting.dat 
         */
        private String getSiteSettingPath()
        {
            // The folder comes from the manager held by the context, not from this instance.
            String serverPath = mContext.mInfoUser.mDataStoreManager.getBasePath();
            String settingPath = serverPath + kSiteSettingSubDir;

            return settingPath;
        }

        public bool loadSiteSettingByKey(String key, SiteSettingItem siteSetting)
        {
            String settingPath = this.getSiteSettingPath();
            // For example, key S3 gives <base>AnaSetting\S3_siteSetting.dat.
            String filePath = String.Format("{0}{1}_{2}", settingPath, key, kSiteSettingSubFileName);

            return mStoreSiteSetting.readSiteSettingInfo(filePath, siteSetting);
        }

        public bool saveSiteSettingByKey(String key, SiteSettingItem siteSetting)
        {
            String settingPath = this.getSiteSettingPath();

            // Only saving creates the AnaSetting folder; loading passes the path on even when the
            // folder is missing.
            if (!Directory.Exists(settingPath))
            {
                Directory.CreateDirectory(settingPath);
            }

            String filePath = String.Format("{0}{1}_{2}", settingPath, key, kSiteSettingSubFileName);

            return mStoreSiteSetting.writeSiteSetting(filePath, siteSetting);
        }

        /*Load Config File and Return String*/
        public string loadCountingXmlSetting(String key)
        {
            String fullPath = mStoreAnalyticSetting.getFullPath(key);

            if (File.Exists(fullPath))
            {
                String originXmlStr = mStoreAnalyticSetting.getAnalyticSetting(key);

                //Transform Ori Setting 2 Counting Setting
                List<CountingSetting> lstNewSetting = new List<CountingSetting>();
                DataStoreAnalyticSetting.oldAnalyticSetting2CountingSetting(originXmlStr, ref lstNewSetting);
            }

            // The returned text always comes from getAnalyticSetting, whether or not the settings
            // file exists.
            return mStoreAnalyticSetting.getAnalyticSetting(key);
        }
    }
}
