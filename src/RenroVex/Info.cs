/*
 * Holds the shared view state: the displayed image, the site settings, the current selection,
 * calibration points, layer visibility flags, the latest analysis results and the current mode.
 * The zone2* lookups scan one settings list in mSiteSetting and return the first entry whose mZone
 * is the same object as the zone passed in, or null if none matches. init() must run before
 * clearCalNodeToDetect(), because the node arrays hold nulls until init fills them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Drawing;

using com.garrarex.AnalyticMod;

namespace RenroVex
{
    public class Info
    {
        public static int kModeRuntime = 0;
        /// <summary>
        /// Mode values are static fields rather than constants; mMode holds one of them.
        /// </summary>
        public static int kModeSetting = 1;
        public static int kModeCalibration = 2;
        /// <summary>
        /// Seven 24-bit 0xRRGGBB values, with no alpha byte.
        /// </summary>
        public static int[] kIColorList = { 0xff0000, 0x00ff00, 0x0000ff, 0xffff00, 0xff00ff, 0x00ffff, 0xFFA500 };

        public Image mImg;
        public Rectangle mImgScnRect;


        public SiteSettingItem mSiteSetting = new SiteSettingItem();

        /// <summary>
        /// Selection ids start at -1 and stay there until a selection sets them.
        /// </summary>
        public int mSelectedZoneId = -1;
        public int mSelectedNodeId = -1;
        public int mSelectedLineId = -1;
        public int mSelectedType = -1;
        public ZoneObj mSelectedZone = null;

        /// <summary>
        /// Four calibration nodes; both init and clearCalNodeToDetect set each one to (-1, -1).
        /// </summary>
        public NodeObj[] mCalNodeToDetect = new NodeObj[4];

        public bool[] mVisibles = new bool[5];

        public ResultCollection mResultCollection = new ResultCollection();

        public int mMode = kModeRuntime;

        public int mLastCountingId = 0;

        public PointF mCalHuman3dCoord = new PointF(0, 20.0f);
        public bool mIsCalibrating = false;
        public float mCalHumanW = 1.0f;
        public bool mIsHumanOut = false;
        public bool mIsNeedAdjustHumanCoord = false;
        public NodeObj[] mCalHuman2dLine = new NodeObj[2];
        public bool mCalHumanSelected = false;

        public string mTipStr = "";
        public bool mIsTipEnabled = false;

        public RenroVex.OnCalibrationUpdated mOnCalibrationUpdated;

        public void init()
        {
            // Gives every slot a node, so clearCalNodeToDetect can write to each one without a
            // null check.
            for (int i = 0; i < mCalNodeToDetect.Length; i++)
                mCalNodeToDetect[i] = new NodeObj(-1, -1);
            mCalHuman2dLine[0] = new NodeObj();
            mCalHuman2dLine[1] = new NodeObj();
        }

        public void setVisibles(bool[] visible)
        {
            // Copies only the overlapping prefix. For example, a 3-element input sets flags 0 to 2
            // and leaves flags 3 and 4 unchanged, while extra input elements are ignored.
            int len = Math.Min(visible.Length, mVisibles.Length);
            for (int i = 0; i < len; i++)
                mVisibles[i] = visible[i];
        }

        public CountingSetting zone2CountingSetting(ZoneObj zone)
        {
            // Unlike the other zone2* lookups, a null zone returns null here without searching the
            // list.
            if (zone == null)
                return null;
            List<CountingSetting> list = mSiteSetting.mCountingSettings;
            for (int i = 0; i < list.Count; i++)
            {
                CountingSetting counterSetting = list[i];
                // Matching is by reference, so an equal but separate ZoneObj will not match.
                if (counterSetting.mZone == zone)
                    return counterSetting;
            }
            return null;
        }

        public IntrusionSetting zone2IntrusionSetting(ZoneObj zone)
        {
            List<IntrusionSetting> list = mSiteSetting.mIntrusionSettings;
            for (int i = 0; i < list.Count; i++)
            {
                IntrusionSetting intrusionSetting = list[i];
                if (intrusionSetting.mZone == zone)
                    return intrusionSetting;
            }
            return null;
        }
        public LoiteringSetting zone2LoiteringSetting(ZoneObj zone)
        {
            List<LoiteringSetting> list = mSiteSetting.mLoiteringSettings;
            for (int i = 0; i < list.Count; i++)
            {
                LoiteringSetting loiteringSetting = list[i];
                if (loiteringSetting.mZone == zone)
                    return loiteringSetting;
            }
            return null;
        }
        public UnattendedObjSetting zone2UnattendedObjSetting(ZoneObj zone)
        {
            List<UnattendedObjSetting> list = mSiteSetting.mUnattendedObjSettings;
            for (int i = 0; i < list.Count; i++)
            {
                UnattendedObjSetting item = list[i];
                if (item.mZone == zone)
                    return item;
            }
            return null;
        }

        public void clearCalNodeToDetect()
        {
            for (int i = 0; i < mCalNodeToDetect.Length; i++)
                mCalNodeToDetect[i].mX = mCalNodeToDetect[i].mY = -1;
        }

        public CountStatRawItem findCounterResult(int id)
        {
            // Returns null when there are no results, so callers need to handle null.
            if (mResultCollection == null || mResultCollection.mCounterResults == null || mResultCollection.mCounterResults.Count <= 0)
                return null;
            List<CountStatRawItem> list = mResultCollection.mCounterResults;
            for (int i = 0; i < list.Count; i++)
            {
                // Returns the first result with this id; later duplicates are never reached.
                if (list[i].mId == id)
                    return list[i];
            }
            return null;
        }

        public void setResultCollection(ResultCollection result)
        {
            // Copies into the existing instance instead of replacing the field, so code holding
            // mResultCollection keeps a reference to the current object.
            mResultCollection.copy(result);
        }

        public Point getBaseCenter()
        {
            Size basedValue = mSiteSetting.mBasedValue;
            // Uses integer division, so odd sizes round down. For example, 641x481 gives (320,
            // 240).
            return new Point(basedValue.Width / 2, basedValue.Height / 2);
        }
    }
}
