/*
 * Tracks the counting lines configured for each engine slot and keeps them in step with stored
 * data. LinePropCollection loads one LinePropSet per engine from the data store, keyed by a
 * string. When site settings change, it rescales the settings to a 65535-square coordinate space.
 * It then turns each counting setting into a LineProp, merges the result into the engine's set and
 * writes the set back only if something changed. LinePropSet merges by line id and tracks the
 * highest id, plus up to three currently active ids. LineProp is the value type compared and
 * copied during the merge.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace com.garrarex.AnalyticMod
{
    /// <summary>
    /// mLineProps is not created here; it must be assigned, as the data store does, before
    /// mergeLines or searchLastId run.
    /// </summary>
    class LinePropSet
    {
        public List<LineProp> mLineProps;
        public int mEngId;
        public ushort[] mActiveIds = new ushort[3];
        /// <summary>
        /// uint.MaxValue means no last id has been computed yet; getLastLineId turns it into -1.
        /// </summary>
        public uint mLastId = uint.MaxValue;

        public LinePropSet () {
            resetActiveIds ();
        }

        /// <summary>
        /// Adds lines whose id is new and overwrites stored lines that differ. It never removes a
        /// line absent from newLineProps. It returns true if any line was added or changed, or if
        /// the highest id moved. On the first merge even an empty input returns true, since
        /// searchLastId gives 0, which differs from the initial uint.MaxValue.
        /// </summary>
        public bool mergeLines (LineProp[] newLineProps)
        {
            bool bRet = false;
            foreach (LineProp newLineProp in newLineProps) {
                LineProp lineProp = findLinePropIdx(newLineProp.mLineId);
                if (lineProp == null) {
                    mLineProps.Add (newLineProp);
                    bRet = true;
                    continue;
                }

                if (!lineProp.isEqual (newLineProp)) {
                    lineProp.copy (newLineProp);
                    bRet = true;
                    continue;
                }
            }

            uint lastId = searchLastId ();
            if (lastId != mLastId) {
                mLastId = lastId;
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Fills slots with the ids of the first three new lines in order, leaving unused slots at
        /// ushort.MaxValue. Five lines give their first three ids; one line with id 7 gives {7,
        /// 65535, 65535}.
        /// </summary>
        public void updateActiveIds (LineProp[] newLineProps)
        {
            resetActiveIds ();
            int max = mActiveIds.Length > newLineProps.Length ? newLineProps.Length : mActiveIds.Length;
            for (int i = 0; i < max; i ++) {
                mActiveIds[i] = (ushort)newLineProps[i].mLineId;
            }
        }

        private void resetActiveIds ()
        {
            for (int i = 0; i < mActiveIds.Length; i ++) {
                mActiveIds[i] = ushort.MaxValue;
            }
        }

        /// <summary>
        /// Highest line id in the set, or 0 when the set is empty.
        /// </summary>
        private uint searchLastId ()
        {
            uint lastId = 0;
            for (int i = 0; i < mLineProps.Count; i ++) {
                uint lineId = mLineProps[i].mLineId;
                if (lineId > lastId) {
                    lastId = lineId;
                }
            }
            return lastId;
        }

        /// <summary>
        /// Returns the matching LineProp itself, not an index, or null when no line has that id.
        /// </summary>
        private LineProp findLinePropIdx (int id)
        {
            foreach (LineProp item in mLineProps) {
                if (item.mLineId == id) {
                    return item;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Three lookups are kept in step: mLinePropSets by engine id, mKey2LineProp by key and
    /// mEngId2Key back from engine id to key. Every add or remove touches all three.
    /// </summary>
    class LinePropCollection
    {
        private Context mContext;

        private LinePropSet[] mLinePropSets = new LinePropSet[16];
        private Dictionary<string, LinePropSet> mKey2LineProp = new Dictionary<string,LinePropSet>();
        private Dictionary<int, string> mEngId2Key = new Dictionary<int,string>();

        public LinePropCollection () {}

        public void init (Context context)
        {
            mContext = context;
        }

        /// <summary>
        /// Loading the same key again for an engine does nothing; a different key first drops the
        /// old set. Dictionary.Add throws ArgumentException if the key is already bound to another
        /// engine.
        /// </summary>
        public void initLineProp(int engId, string key) 
        {
            if (mLinePropSets[engId] != null) {
                if (mEngId2Key[engId] == key) {
                    return;
                }
                removeByEngId (engId);
            }

            LinePropSet set = getLinePropSetFromDb (engId, key);
            set.mEngId = engId;
            mLinePropSets[engId] = set;
            mKey2LineProp.Add (key, set);
            mEngId2Key.Add (engId, key);

            mContext.mEngLog.log ("Load line prop ({0})", new object[]{engId});
        }

        public void removeByEngId (int engId)
        {
            LinePropSet set = mLinePropSets[engId];
            if (set != null) {
                foreach (KeyValuePair<string, LinePropSet> kvp in mKey2LineProp) {
                    if (kvp.Value.mEngId == engId) {
                        // Breaking right after Remove keeps the enumerator from advancing over a
                        // changed dictionary, which would throw InvalidOperationException.
                        mKey2LineProp.Remove (kvp.Key);
                        break;
                    }
                }
                mEngId2Key.Remove (engId);
                mLinePropSets[engId] = null;
            }
        }

        public LinePropSet getLinePropSet (int engId)
        {
            return mLinePropSets[engId];
        }

        public void updateLinePropFromSiteSetting (int engId, SiteSettingItem siteSetting)
        {
            try {
                SiteSettingItem ss = siteSetting.clone ();
                // The lines below are built from the scaled clone.
                ss.setBasedValue (new Size (ushort.MaxValue, ushort.MaxValue)); // just like SDK's coordinate system
                LinePropSet lineProps = mLinePropSets[engId];

                List<LineProp> newLineProps = new List<LineProp> ();
                siteSetting2LineProps (ss, ref newLineProps);

                // Merge runs before updateActiveIds, and active ids are refreshed even when
                // nothing changed. Only a change triggers a save.
                bool changed = lineProps.mergeLines (newLineProps.ToArray ());
                lineProps.updateActiveIds (newLineProps.ToArray ());
                if (changed) {
                    string key = mEngId2Key[engId];
                    saveLinePorpSetToDb (engId, key, lineProps);
                }
            } catch (Exception) {
                mContext.mEngLog.log ("Parse XML setting exception!", new object[]{});
            }
        }

        private void siteSetting2LineProps (SiteSettingItem siteSetting, ref List<LineProp> lineProps)
        {
            foreach (CountingSetting countingSetting in siteSetting.mCountingSettings) {
                LineProp lp = new LineProp ();

                List<NodeObj> nodes = countingSetting.mZone.mNodes;
                // Only the first two zone nodes are copied, since a line has two points. A zone
                // with fewer nodes leaves the remaining points at their default NodeObj values.
                int max = Math.Min (nodes.Count, lp.mPts.Length);
                for (int i = 0; i < max; i ++) {
                    lp.mPts[i].copy (nodes[i]);
                }

                lp.mName = countingSetting.mZone.mName;
                // The setting id is narrowed to ushort, so values above 65535 wrap.
                lp.mLineId = (ushort)countingSetting.mId;

                CountingCalibrationObj cal = countingSetting.mCalbration;
                lp.mCalabration = (ushort)cal.getWidth ();
                lp.mACalT = cal.T;
                lp.mACalD = cal.D;
                lp.mACalL = cal.L;
                lp.mACalR = cal.R;

                lineProps.Add (lp);
            }
        }

        /// <summary>
        /// Returns the highest line id, -1 if the set exists but no merge has run, or 0 if no set
        /// is loaded for the engine.
        /// </summary>
        public int getLastLineId (int engId)
        {
            LinePropSet lps = mLinePropSets[engId];
            if (lps != null) {
                uint lastId = lps.mLastId;
                if (lastId != uint.MaxValue) {
                    return (int)lastId;
                }
                return -1;
            }
            return 0;
        }

        private LinePropSet getLinePropSetFromDb (int engId, string key)
        {
            SerialCtrlLineProp slp = mContext.mInfoUser.mDataStoreManager.getStoreLinePropByKey (engId, key);
            return slp.getLinePropSet ();
        }

        /// <summary>
        /// Writes every line under its id and then stores the set's last id.
        /// </summary>
        private void saveLinePorpSetToDb (int engId, string key, LinePropSet set)
        {
            SerialCtrlLineProp slp = mContext.mInfoUser.mDataStoreManager.getStoreLinePropByKey (engId, key);
            foreach (LineProp item in set.mLineProps) {
                slp.saveLineProp (item.mLineId, item);
            }
            slp.updateValues (set.mLastId);
        }
    }

    public class LineProp
    {
        public ushort mLineId;
        public string mName;

        public NodeObj[] mPts;
        public ushort mCalabration;
        public float mACalL;
        public float mACalR;
        public float mACalT;
        public float mACalD;

        public LineProp () {
            mPts = new NodeObj[2];
            for (int i = 0; i < mPts.Length; i ++) {
                mPts[i] = new NodeObj ();
            }
        }

        /// <summary>
        /// Copies every field, including the four calibration floats, point by point into the
        /// existing NodeObj objects.
        /// </summary>
        public void copy (LineProp lineProp)
        {
            mLineId = lineProp.mLineId;
            mName = lineProp.mName;
            mCalabration = lineProp.mCalabration;
            mACalT = lineProp.mACalT;
            mACalD = lineProp.mACalD;
            mACalL = lineProp.mACalL;
            mACalR = lineProp.mACalR;
            for (int i = 0; i < mPts.Length; i ++) {
                mPts[i].mX = lineProp.mPts[i].mX;
                mPts[i].mY = lineProp.mPts[i].mY;
            }
        }

        /// <summary>
        /// Uses exact comparison on the float calibration values, so any difference at all counts
        /// as a change and leads to a save.
        /// </summary>
        public bool isEqual (LineProp lineProp)
        {
            if ((mLineId != lineProp.mLineId) 
                || (mName != lineProp.mName) 
                || (lineProp.mCalabration != mCalabration) 
                || lineProp.mACalT != mACalT
                || lineProp.mACalD != mACalD
                || lineProp.mACalL != mACalL
                || lineProp.mACalR != mACalR) {

                return false;
            }

            for (int i = 0; i < mPts.Length; i ++) {
                if ((mPts[i].mX != lineProp.mPts[i].mX) || (mPts[i].mY != lineProp.mPts[i].mY)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Transfers the id, name, calibration width and points but not the four mACal fields. A
        /// clone therefore has those fields at 0.
        /// </summary>
        public void copyTo (LineProp lineProp)
        {
            lineProp.mLineId = mLineId;
            lineProp.mName = mName;
            lineProp.mCalabration = mCalabration;
            for (int i = 0; i < mPts.Length; i ++) {
                lineProp.mPts[i].mX = mPts[i].mX;
                lineProp.mPts[i].mY = mPts[i].mY;
            }
        }

        public LineProp clone ()
        {
            LineProp dest = new LineProp();
            copyTo (dest);
            return dest;
        }

        /// <summary>
        /// Orders lines by ascending id, in the Comparison form List.Sort accepts.
        /// </summary>
        public static int compareLinePropByLineId (LineProp lp1, LineProp lp2)
        {
            return lp1.mLineId.CompareTo (lp2.mLineId);
        }
    }
}
