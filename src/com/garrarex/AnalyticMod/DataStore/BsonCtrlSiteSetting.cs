/*
 * Converts a SiteSettingItem to and from a file of dotted keys, using the key store inherited from
 * BsonCtrl. Each key is built by buildKey from a category name, an optional entry index and field
 * names, for example "loitering.3.zone.node.0". readSiteSettingInfo loads the file, resets the
 * target and fills its lists and sub-objects, ending each list at the first entry whose required
 * keys are absent. writeSiteSetting clears the store, appends the same keys from the in-memory
 * object and saves them. readZone, readCountingCalibration and readAction, with their write
 * counterparts, hold the key layout shared by several categories, which keeps both directions
 * symmetrical.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;


namespace com.garrarex.AnalyticMod.DataStore
{
    /// <summary>
    /// Keeps no state of its own beyond the inherited store, and each public method calls clear()
    /// before touching it.
    /// </summary>
    class BsonCtrlSiteSetting : BsonCtrl
    {
        /// <summary>
        /// Category names form the first segment of every key; the reader and writer share these
        /// constants, so changing one changes the file layout in both directions.
        /// </summary>
        const string kCounting = "counting";
        const string kIntrusion = "intrusion";
        const string kLoitering = "loitering";
        const string kUnattendedObj = "unattendedObj";
        const string kTamper = "tamper";
        const string kCalibration = "calibration";
        const string kClassObj = "classObj";

        /// <summary>
        /// Field-name segments placed after the category and index; kL, kR, kT and kD are the four
        /// segments that follow kCountCalibration.
        /// </summary>
        const string kId = "id";
        const string kZone = "zone";
        const string kShadow = "shadow";
        const string kColor = "color";
        const string kName = "name";
        const string kType = "type";
        const string kTime = "time";
        const string kEnable = "enable";
        const string kDuration = "duration";
        const string kScnArea = "scnarea";
        const string kSupLightOnOff = "suplightonoff";
        const string kNode = "node";
        const string kCountCalibration = "CountCalibration";
        const string kL = "L";
        const string kR = "R";
        const string kT = "T";
        const string kD = "D";
        const string kActionExtAlarmNum = "actionExtAlarmNum";
        const string kActionBuzzer = "actionBuzzer";
        const string kHeight = "height";
        const string kFov = "fov";
        const string kPan = "pan";
        const string kTilt = "tilt";
        const string kRoll = "roll";
        const string kAreaLowTh = "areaLowTh";
        const string kAreaHighTh = "areaHighTh";
        const string kSpeedLowTh = "speedLowTh";
        const string kSpeedHighTh = "speedHighTh";
        const string kfilterEnabled = "filterEnabled";

        public BsonCtrlSiteSetting()
        {
        }

        /// <summary>
        /// Returns false only when readFile fails, and reset() runs only after a successful load,
        /// so a failed read leaves siteSetting as it was. Missing or incomplete categories still
        /// give true, with their lists left empty or shortened.
        /// </summary>
        public bool readSiteSettingInfo(string path, SiteSettingItem siteSetting)
        {
            clear();
            bool ret = readFile(path);
            if (ret == false)
            {
                return false;
            }

            siteSetting.reset();
            // Assigned after reset() and never taken from the file; writeSiteSetting does not
            // store it either.
            siteSetting.mBasedValue = new Size(65535, 65535);

            int idx;
            // Entries must be numbered from 0 with no gaps, and at most 20 are read. If entry 2
            // lacks id, shadow, zone color, name or type, or any of the four calibration values,
            // the loop stops, so entries 2 onward are dropped even when entry 3 is complete.
            for (int i = 0; i < 20; i++)
            {
                CountingSetting countingSetting = new CountingSetting();
                idx = findIdx(kCounting, i, kId);
                if (idx < 0)
                {
                    break;
                }
                // -1 is the fallback argument given for the id.
                countingSetting.mId = getValueByIdx(idx, -1);

                idx = findIdx(kCounting, i, kShadow);
                if (idx < 0)
                {
                    break;
                }
                // The new object's own field value is passed as the fallback, the same pattern
                // most fields below use.
                countingSetting.mIsShadowCancel = getValueByIdx(idx, countingSetting.mIsShadowCancel);
                ret = readZone(kCounting, i, out countingSetting.mZone);
                if (ret == false)
                {
                    break;
                }
                ret = readCountingCalibration(kCounting, i, out countingSetting.mCalbration);
                if (ret == false)
                {
                    break;
                }
                siteSetting.mCountingSettings.Add(countingSetting);
            }

            // An intrusion entry has only a zone, so readZone alone decides whether the list
            // continues.
            for (int i = 0; i < 20; i++)
            {
                IntrusionSetting intrusionSetting = new IntrusionSetting();
                ret = readZone(kIntrusion, i, out intrusionSetting.mZone);
                if (ret == false)
                {
                    break;
                }
                siteSetting.mIntrusionSettings.Add(intrusionSetting);

            }

            // Loitering and unattended-object entries each need a time key and a complete zone.
            for (int i = 0; i < 20; i++)
            {
                LoiteringSetting loiteringSetting = new LoiteringSetting();
                idx = findIdx(kLoitering, i, kTime);
                if (idx < 0)
                {
                    break;
                }
                loiteringSetting.mTime = getValueByIdx(idx, loiteringSetting.mTime);
                ret = readZone(kLoitering, i, out loiteringSetting.mZone);
                if (ret == false)
                {
                    break;
                }
                siteSetting.mLoiteringSettings.Add(loiteringSetting);
            }

            for (int i = 0; i < 20; i++)
            {
                UnattendedObjSetting unattendedObjSetting = new UnattendedObjSetting();
                idx = findIdx(kUnattendedObj, i, kTime);
                if (idx < 0)
                {
                    break;
                }
                unattendedObjSetting.mTime = getValueByIdx(idx, unattendedObjSetting.mTime);
                ret = readZone(kUnattendedObj, i, out unattendedObjSetting.mZone);
                if (ret == false)
                {
                    break;
                }
                siteSetting.mUnattendedObjSettings.Add(unattendedObjSetting);
            }

            {
                // Tamper and calibration are single objects with no index, e.g. key
                // "tamper.duration". The idx from findIdx goes to getValueByIdx without a check,
                // so a missing key arrives there as a negative index together with the current
                // field value.
                TamperSetting tampSetting = siteSetting.mTamerSetting;
                idx = findIdx(kTamper, kEnable);
                tampSetting.mEnable = getValueByIdx(idx, tampSetting.mEnable);

                idx = findIdx(kTamper, kDuration);
                tampSetting.mDuration = getValueByIdx(idx, tampSetting.mDuration);

                idx = findIdx(kTamper, kScnArea);
                tampSetting.mScnArea = getValueByIdx(idx, tampSetting.mScnArea);

                idx = findIdx(kTamper, kSupLightOnOff);
                tampSetting.mEnableLightOnOffSup = getValueByIdx(idx, tampSetting.mEnableLightOnOffSup);
            }

            {
                // Reads the same six keys, in the same order, that writeSiteSetting appends for
                // calibration.
                Calibration calibration = siteSetting.mCalibration;
                idx = findIdx(kCalibration, kEnable);
                calibration.mEnabled = getValueByIdx(idx, calibration.mEnabled);

                idx = findIdx(kCalibration, kFov);
                calibration.mFov = getValueByIdx(idx, calibration.mFov);

                idx = findIdx(kCalibration, kHeight);
                calibration.mHeight = getValueByIdx(idx, calibration.mHeight);

                idx = findIdx(kCalibration, kRoll);
                calibration.mRoll = getValueByIdx(idx, calibration.mRoll);

                idx = findIdx(kCalibration, kTilt);
                calibration.mTilt = getValueByIdx(idx, calibration.mTilt);

                idx = findIdx(kCalibration, kPan);
                calibration.mPan = getValueByIdx(idx, calibration.mPan);

            }

            {
                List<ClassObj> objs = siteSetting.mCalibration.mClassObjs;
                // Cleared here so that the list holds only the objects read from this file.
                objs.Clear();
                for(int i = 0; i < 20; i++)
                {
                    ClassObj obj = new ClassObj();
                    // Only the name key ends the loop; the filter and four threshold keys are
                    // fetched without a check and take whatever getValueByIdx returns for a
                    // negative index.
                    idx = findIdx(kClassObj, i, kName);
                    if(idx < 0)
                    {
                        break;
                    }
                    obj.mName = getValueByIdx(idx, obj.mName);

                    idx = findIdx(kClassObj, i, kfilterEnabled);
                    obj.mFilterEnabled = getValueByIdx(idx, obj.mFilterEnabled);

                    idx = findIdx(kClassObj, i, kAreaLowTh);
                    obj.mAreaLowTh = getValueByIdx(idx, obj.mAreaLowTh);

                    idx = findIdx(kClassObj, i, kAreaHighTh);
                    obj.mAreaHighTh = getValueByIdx(idx, obj.mAreaHighTh);

                    idx = findIdx(kClassObj, i, kSpeedLowTh);
                    obj.mSpeedLowTh = getValueByIdx(idx, obj.mSpeedLowTh);

                    idx = findIdx(kClassObj, i, kSpeedHighTh);
                    obj.mSpeedHighTh = getValueByIdx(idx, obj.mSpeedHighTh);
                    objs.Add(obj);
                }
            }

            // The result of readAction is not checked, so an absent action key leaves that slot as
            // it was before the call. Each slot is passed by ref so the method writes into the
            // array element itself. Counting has no action keys.
            readAction(kIntrusion, ref siteSetting.mActionSetting[SiteSettingItem.kIntrusionId]);
            readAction(kLoitering, ref siteSetting.mActionSetting[SiteSettingItem.kLoiteringId]);
            readAction(kUnattendedObj, ref siteSetting.mActionSetting[SiteSettingItem.kUnattendedObjId]);
            readAction(kTamper, ref siteSetting.mActionSetting[SiteSettingItem.kTamperId]);
            return true;
        }

        /// <summary>
        /// Writes each list with indices 0 to Count - 1, the contiguous layout the reader expects.
        /// An empty list writes no keys for its category, which reads back as an empty list.
        /// Returns false only when writeFile fails.
        /// </summary>
        public bool writeSiteSetting(string path, SiteSettingItem siteSetting)
        {
            clear();
            List<CountingSetting> vCounting = siteSetting.mCountingSettings;
            string key;

            // This loop has no upper bound of its own; readSiteSettingInfo stops after 20 entries
            // per list.
            for (int i = 0; i < vCounting.Count; i++)
            {
                CountingSetting set = vCounting[i];
                key = buildKey(kCounting, i, kId);
                appendKeyValue(key, set.mId);

                key = buildKey(kCounting, i, kShadow);
                appendKeyValue(key, set.mIsShadowCancel);


                // Zone and calibration keys sit under the same index as id and shadow, e.g.
                // "counting.0.zone.color" and "counting.0.CountCalibration.L".
                writeZone(kCounting, i, set.mZone);
                writeCountCalibration(kCounting, i, set.mCalbration);

            }

            List<IntrusionSetting> vIntru = siteSetting.mIntrusionSettings;
            for (int i = 0; i < vIntru.Count; i++)
            {
                IntrusionSetting set = vIntru[i];
                writeZone(kIntrusion, i, set.mZone);
            }

            List<LoiteringSetting> vLoit = siteSetting.mLoiteringSettings;
            for (int i = 0; i < vLoit.Count; i++)
            {
                LoiteringSetting set = vLoit[i];
                key = buildKey(kLoitering, i, kTime);
                appendKeyValue(key, set.mTime);

                writeZone(kLoitering, i, set.mZone);
            }

            List<UnattendedObjSetting> vUnatt = siteSetting.mUnattendedObjSettings;
            for (int i = 0; i < vUnatt.Count; i++)
            {
                UnattendedObjSetting set = vUnatt[i];
                key = buildKey(kUnattendedObj, i, kTime);
                appendKeyValue(key, set.mTime);
                writeZone(kUnattendedObj, i, set.mZone);
            }

            {
                TamperSetting set = siteSetting.mTamerSetting;
                // Calling buildKey without an index gives two-segment keys such as
                // "tamper.enable", matching findIdx(kTamper, kEnable) in the reader.
                key = buildKey(kTamper, kEnable);
                appendKeyValue(key, set.mEnable);

                key = buildKey(kTamper, kDuration);
                appendKeyValue(key, set.mDuration);

                key = buildKey(kTamper, kScnArea);
                appendKeyValue(key, set.mScnArea);

                key = buildKey(kTamper, kSupLightOnOff);
                appendKeyValue(key, set.mEnableLightOnOffSup);
            }

            {
                Calibration set = siteSetting.mCalibration;
                key = buildKey(kCalibration, kEnable);
                appendKeyValue(key,  set.mEnabled);
                key = buildKey(kCalibration, kFov);
                appendKeyValue(key,  set.mFov);
                key = buildKey(kCalibration, kHeight);
                appendKeyValue(key, set.mHeight);
                key = buildKey(kCalibration, kRoll);
                appendKeyValue(key, set.mRoll);
                key = buildKey(kCalibration, kTilt);
                appendKeyValue(key, set.mTilt);
                key = buildKey(kCalibration, kPan);
                appendKeyValue(key, set.mPan);
            }
            {
                List<ClassObj> objs = siteSetting.mCalibration.mClassObjs;
                // Writes all six keys for each object, though the reader requires only the name.
                for(int i = 0; i < objs.Count; i++)
                {
                    ClassObj obj = objs[i];
                    key = buildKey(kClassObj, i, kName);
                    appendKeyValue(key, obj.mName);

                    key = buildKey(kClassObj, i, kfilterEnabled);
                    appendKeyValue(key, obj.mFilterEnabled);

                    key = buildKey(kClassObj, i, kAreaLowTh);
                    appendKeyValue(key, obj.mAreaLowTh);

                    key = buildKey(kClassObj, i, kAreaHighTh);
                    appendKeyValue(key, obj.mAreaHighTh);

                    key = buildKey(kClassObj, i, kSpeedLowTh);
                    appendKeyValue(key, obj.mSpeedLowTh);

                    key = buildKey(kClassObj, i, kSpeedHighTh);
                    appendKeyValue(key, obj.mSpeedHighTh);
                }
            }

            // Action keys have no index, e.g. "intrusion.actionBuzzer", so they cannot clash with
            // the zone keys of the same category, which carry a numeric second segment.
            writeAction(kIntrusion, siteSetting.mActionSetting[SiteSettingItem.kIntrusionId]);
            writeAction(kLoitering, siteSetting.mActionSetting[SiteSettingItem.kLoiteringId]);
            writeAction(kUnattendedObj, siteSetting.mActionSetting[SiteSettingItem.kUnattendedObjId]);
            writeAction(kTamper, siteSetting.mActionSetting[SiteSettingItem.kTamperId]);

            // A failed writeFile makes the method return false.
            if (writeFile(path) == false)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// All four values must be present. The first missing one returns false, and the caller
        /// then stops its loop and discards the partly filled object. A key looks like
        /// "counting.1.CountCalibration.R", with 0 as the fallback value.
        /// </summary>
        bool readCountingCalibration(string type, int id, out CountingCalibrationObj calibration)
        {
            calibration = new CountingCalibrationObj();
            int idx;
            idx = findIdx(type, id, kCountCalibration, kL);
            if (idx < 0)
            {
                return false;
            }
            calibration.L = getValueByIdx(idx, 0);
            idx = findIdx(type, id, kCountCalibration, kR);
            if (idx < 0)
            {
                return false;
            }
            calibration.R = getValueByIdx(idx, 0);
            idx = findIdx(type, id, kCountCalibration, kT);
            if (idx < 0)
            {
                return false;
            }
            calibration.T = getValueByIdx(idx, 0);
            idx = findIdx(type, id, kCountCalibration, kD);
            if (idx < 0)
            {
                return false;
            }
            calibration.D = getValueByIdx(idx, 0);
            return true;
        }

        /// <summary>
        /// Appends L, R, T and D under the same key layout that readCountingCalibration searches.
        /// </summary>
        void writeCountCalibration(string type, int id, CountingCalibrationObj calibration)
        {
            string key;

            key = buildKey(type, id, kCountCalibration, kL);
            appendKeyValue(key, calibration.L);

            key = buildKey(type, id, kCountCalibration, kR);
            appendKeyValue(key, calibration.R);

            key = buildKey(type, id, kCountCalibration, kT);
            appendKeyValue(key, calibration.T);

            key = buildKey(type, id, kCountCalibration, kD);
            appendKeyValue(key, calibration.D);
        }

        /// <summary>
        /// Color, name and type are required and checked in that order. Nodes are optional, so a
        /// zone with no node keys still returns true with an empty node list. The Red ARGB,
        /// "Untitled" and kTypeRegion values are only fallback arguments, passed after idx has been
        /// checked.
        /// </summary>
        bool readZone(string type, int id, out ZoneObj zone)
        {
            zone = new ZoneObj();
            int idx;

            idx = findIdx(type, id, kZone, kColor);
            if (idx < 0)
            {
                return false;
            }
            zone.mColor = getValueByIdx(idx, Color.Red.ToArgb());

            idx = findIdx(type, id, kZone, kName);
            if (idx < 0)
            {
                return false;
            }
            zone.mName = getValueByIdx(idx, "Untitled");

            idx = findIdx(type, id, kZone, kType);
            if (idx < 0)
            {
                return false;
            }
            zone.mType = getValueByIdx(idx, ZoneObj.kTypeRegion);

            int[] nodePoine;
            // Reads at most 20 nodes and stops at the first missing index. A value holding fewer
            // than two numbers is skipped without ending the loop, so later nodes can still be
            // added.
            for (int i = 0; i < 20; i++)
            {
                NodeObj node = new NodeObj();
                idx = findIdx(type, id, kZone, kNode, i);
                if (idx < 0)
                {
                    break;
                }
                // {0, 0} is the fallback array passed to getValueByIdx.
                nodePoine = getValueByIdx(idx, new int[] { 0, 0 });
                if (nodePoine.Length >= 2)
                {
                    node.mX = nodePoine[0];
                    node.mY = nodePoine[1];
                    zone.mNodes.Add(node);
                }
            }

            return true;
        }

        void writeZone(string type, int id, ZoneObj zone)
        {
            string key;
            key = buildKey(type, id, kZone, kColor);
            appendKeyValue(key, zone.mColor);
            key = buildKey(type, id, kZone, kName);
            appendKeyValue(key, zone.mName);
            key = buildKey(type, id, kZone, kType);
            appendKeyValue(key, zone.mType);

            for (int i = 0; i < zone.mNodes.Count; i++)
            {
                NodeObj node = zone.mNodes[i];
                key = buildKey(type, id, kZone, kNode, i);
                // Each node is stored as one text value "x,y": X 12 and Y 34 give "12,34", which
                // readZone reads back through the int[] overload of getValueByIdx.
                string value = string.Format("{0},{1}", node.mX, node.mY);
                appendKeyValue(key, value);
            }
        }

        /// <summary>
        /// The buzzer key is checked first; if it is missing, the method returns false with neither
        /// field changed. If only the alarm number is missing, the buzzer value has already been
        /// written. The fallbacks are false and -1.
        /// </summary>
        bool readAction(string type, ref ActionSetting setting)
        {
            int idx;
            idx = findIdx(type, kActionBuzzer);
            if (idx < 0)
            {
                return false;
            }
            setting.mActionBuzzer = getValueByIdx(idx,false);

            idx = findIdx(type, kActionExtAlarmNum);
            if (idx < 0)
            {
                return false;
            }
            setting.mActionExtAlarmNum = getValueByIdx(idx, -1);

            return true;
        }

        /// <summary>
        /// Writes both keys every time, so a file saved here always has the two keys readAction
        /// looks for.
        /// </summary>
        void writeAction(string type, ActionSetting setting)
        {
            string key;
            key = buildKey(type, kActionBuzzer);
            appendKeyValue(key, setting.mActionBuzzer);

            key = buildKey(type, kActionExtAlarmNum);
            appendKeyValue(key, setting.mActionExtAlarmNum);
        }

        /// <summary>
        /// Callers treat a negative result as an absent key and test idx &lt; 0.
        /// </summary>
        int findIdx(params object[] types)
        {
            string key = buildKey(types);
            return findKeyIdx(key);
        }

        /// <summary>
        /// Joins the segments with "." and adds no trailing dot. Each argument goes through
        /// StringBuilder.Append(object), so integers appear as decimal text: buildKey("counting",
        /// 2, "zone", "node", 5) gives "counting.2.zone.node.5". With no arguments the result is an
        /// empty string.
        /// </summary>
        string buildKey(params object[] types)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < types.Length; i++)
            {
                sb.Append(types[i]);
                if (i < (types.Length - 1))
                {
                    sb.Append(".");
                }
            }
            return sb.ToString();
        }
    }
}
