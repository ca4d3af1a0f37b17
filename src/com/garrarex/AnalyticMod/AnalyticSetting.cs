/*
 * Holds the editable configuration of one analytics site and rescales its geometry when the
 * coordinate base changes. SiteSettingItem owns lists of counting, intrusion, loitering and
 * unattended-object settings, plus one tamper setting, five action settings and a camera
 * Calibration. Zones are point lists (NodeObj) drawn against mBasedValue. setBasedValue pushes an
 * old/new size pair down through ZoneObj.changeBase and CountingCalibrationObj.changeBase to each
 * node. clone methods build deep copies down to nodes and class objects, so an edited copy never
 * shares mutable objects with the source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;

namespace com.garrarex.AnalyticMod
{
    public class NodeObj
    {
        public int mX;
        public int mY;

        public NodeObj(int x, int y)
        {
            mX = x;
            mY = y;
        }
        public NodeObj()
        {
        }

        public NodeObj(Point pt)
        {
            mX = pt.X;
            mY = pt.Y;
        }

        public void setPoint(Point pt)
        {
            mX = pt.X;
            mY = pt.Y;
        }

        public void copy(NodeObj node)
        {
            mX = node.mX;
            mY = node.mY;
        }

        public NodeObj clone()
        {
            NodeObj newNode = new NodeObj();
            newNode.copy(this);

            return newNode;
        }

        /// <summary>
        /// Adds the deltas, whereas offset below subtracts them: move(3, 4) then offset(3, 4)
        /// returns to the start point.
        /// </summary>
        public void move(int cx, int cy)
        {
            mX += cx;
            mY += cy;
        }

        public void offset(int x, int y)
        {
            mX -= x;
            mY -= y;
        }

        public Point toPoint()
        {
            return new Point(mX, mY);
        }

        /// <summary>
        /// Euclidean distance truncated to an int, e.g. from (0,0) to (3,4) gives 5, but to (1,1)
        /// gives 1 because sqrt(2)=1.41 is cut down.
        /// </summary>
        public int distance(int x, int y)
        {
            int dx = mX - x;
            int dy = mY - y;
            return (int)Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Scales the point proportionally from one base size to another; the old size needs
        /// nonzero width and height. Example: base 65535 to 1920 maps x=32768 to 32768*1920/65535 ≈
        /// 960.01, truncated to 960.
        /// </summary>
        public void changeBase(Size oldBasedValue, Size newBasedValue)
        {
            float ratioWidth = (float)newBasedValue.Width / (float)oldBasedValue.Width;
            float ratioHeight = (float)newBasedValue.Height / (float)oldBasedValue.Height;

            mX = (int)(mX * ratioWidth);
            mY = (int)(mY * ratioHeight);
        }
    }

    public class ZoneObj
    {
        /// <summary>
        /// Type codes for mType; a new zone defaults to a region.
        /// </summary>
        public static int kTypeLine = 1;
        public static int kTypeRegion = 2;

        public int mType = kTypeRegion;
        /// <summary>
        /// Packed 0xRRGGBB with no alpha byte; getColor adds alpha when reading it.
        /// </summary>
        public int mColor;      
        public String mName = "";
        public List<NodeObj> mNodes = new List<NodeObj>();

        public ZoneObj()
        {
        }

        /// <summary>
        /// Deep copy: each node is cloned, so moving a node in the copy leaves this zone untouched.
        /// </summary>
        public ZoneObj clone()
        {
            ZoneObj newZonObj = new ZoneObj();
            newZonObj.mType = mType;
            newZonObj.mColor = mColor;
            newZonObj.mName = mName;
            for (int i = 0; i < mNodes.Count; i++)
            {
                NodeObj newNode = mNodes[i].clone();
                newZonObj.mNodes.Add(newNode);
            }

            return newZonObj;
        }

        public void changeBase(Size oldBasedValue, Size newBasedValue)
        {
            for (int i = 0; i < mNodes.Count; i++)
            {
                mNodes[i].changeBase(oldBasedValue, newBasedValue);
            }
        }

        /// <summary>
        /// Parses everything after the first three characters of mName as an integer; Substring
        /// throws if the name is shorter than three characters and Convert.ToInt32 throws
        /// FormatException if that remainder is not numeric.
        /// </summary>
        public int getId()
        {
            return Convert.ToInt32(mName.Substring(3));
        }

        /// <summary>
        /// Color.FromArgb(int) on the packed value yields alpha 0, so the channels are rebuilt with
        /// the requested alpha. Example: mColor 0xFF8000 with alpha 255 gives opaque R=255, G=128,
        /// B=0.
        /// </summary>
        public Color getColor(int alpha)
        {
            Color color = Color.FromArgb(mColor);
            Color colorWithAlpha = Color.FromArgb(alpha, color.R, color.G, color.B);
            return colorWithAlpha;
        }

        public void setColor(Color color)
        {
            mColor = color2Int(color);
        }

        private static int color2Int(Color color)
        {
            // Drops the alpha channel; only red, green and blue survive into mColor.
            int result = (color.R << 16) | (color.G << 8) | (color.B);
            return result;
        }
    }

    /// <summary>
    /// Left, right, top and D edges in the same coordinate base as the zones, so they are rescaled
    /// together in SiteSettingItem.setBasedValue.
    /// </summary>
    public class CountingCalibrationObj
    {
        public int L;
        public int R;
        public int T;
        public int D;

        public CountingCalibrationObj clone()
        {
            CountingCalibrationObj calObj = new CountingCalibrationObj();
            calObj.L = L;
            calObj.R = R;
            calObj.T = T;
            calObj.D = D;

            return calObj;
        }

        /// <summary>
        /// L and R scale by the width ratio and T and D by the height ratio, truncating each to an
        /// int.
        /// </summary>
        public void changeBase(Size oldBasedValue, Size newBasedValue)
        {
            float ratioWidth = (float)newBasedValue.Width / (float)oldBasedValue.Width;
            float ratioHeight = (float)newBasedValue.Height / (float)oldBasedValue.Height;

            L = (int)(L * ratioWidth);
            R = (int)(R * ratioWidth);
            T = (int)(T * ratioHeight);
            D = (int)(D * ratioHeight);
        }

        public int getWidth()
        {
            // Absolute value, so the width is the same whether L is left or right of R.
            return (Math.Abs(R - L));
        }
    }

    public class CountingSetting
    {
        public int mId;
        public ZoneObj mZone;
        public CountingCalibrationObj mCalbration;
        public bool mIsShadowCancel;

        /// <summary>
        /// Needs mZone and mCalbration to be non-null; both are cloned deeply rather than shared.
        /// </summary>
        public CountingSetting clone()
        {
            CountingSetting setting = new CountingSetting();
            setting.mId = mId;
            setting.mZone = mZone.clone();
            setting.mCalbration = mCalbration.clone();
            setting.mIsShadowCancel = mIsShadowCancel;

            return setting;
        }

        /// <summary>
        /// Reads the first three characters of the zone name as a number, e.g. "012Gate" gives 12
        /// and getCountingName gives "Gate". This is separate from mId, which
        /// findCountingSettingById matches on.
        /// </summary>
        public int getCountingId()
        {
            return Convert.ToInt32(mZone.mName.Substring(0, 3));
        }

        public string getCountingName()
        {
            return mZone.mName.Substring(3);
        }

        /// <summary>
        /// Category and Description are the System.ComponentModel attributes a PropertyGrid uses to
        /// group and label these properties.
        /// </summary>
        [Category("Properties")]
        [Description("Name of the counter line.")]
        public string Name
        {
            get { return mZone.mName; }
            set { mZone.mName = value; }
        }

        [Category("Properties")]
        [Description("Color of the line.")]
        public Color Color
        {
            // Always reports the stored color as fully opaque; setting it discards any alpha.
            get { return mZone.getColor(255); }
            set { mZone.setColor(value); }
        }
    }


    public class ActionSetting
    {
        public bool mActionBuzzer = true;
        /// <summary>
        /// Default number restored by reset.
        /// </summary>
        public int mActionExtAlarmNum = -1;

        public void reset()
        {
            mActionBuzzer = true;
            mActionExtAlarmNum = -1;
        }

        /// <summary>
        /// Copies values into an existing instance, which SiteSettingItem.clone relies on since its
        /// new item already holds constructed ActionSetting objects.
        /// </summary>
        public void copy(ActionSetting setting)
        {
            mActionBuzzer = setting.mActionBuzzer;
            mActionExtAlarmNum = setting.mActionExtAlarmNum;
        }
    }

    public class IntrusionSetting
    {
        public IntrusionSetting clone()
        {
            IntrusionSetting setting = new IntrusionSetting();
            // Only the zone is carried over, deep-copied.
            setting.mZone = mZone.clone();
            return setting;
        }

        [Category("Properties")]
        [Description("Color of the line.")]
        public Color Color
        {
            get { return mZone.getColor(255); }
            set { mZone.setColor(value); }
        }

        public ZoneObj mZone;
    }
    
    public class LoiteringSetting
    {
        public LoiteringSetting clone()
        {
            LoiteringSetting setting = new LoiteringSetting();
            setting.mZone = mZone.clone();
            setting.mTime = mTime;
            return setting;
        }

        [Category("Properties")]
        [Description("Color of the line.")]
        public Color Color
        {
            get { return mZone.getColor(255); }
            set { mZone.setColor(value); }
        }

        [Category("Properties")]
        [Description("Threshold in seconds.")]
        public int Threshold
        {
            // Threshold is a property view over mTime, which defaults to 20.
            get { return mTime; }
            set { mTime = value; }
        }

        public ZoneObj mZone;
        public int mTime = 20;
    }

    public class UnattendedObjSetting
    {
        public UnattendedObjSetting clone()
        {
            UnattendedObjSetting setting = new UnattendedObjSetting();
            setting.mZone = mZone.clone();
            setting.mTime = mTime;
            return setting;
        }

        [Category("Properties")]
        [Description("Color of the line.")]
        public Color Color
        {
            get { return mZone.getColor(255); }
            set { mZone.setColor(value); }
        }

        [Category("Properties")]
        [Description("Threshold in seconds.")]
        public int Threshold
        {
            get { return mTime; }
            set { mTime = value; }
        }

        public ZoneObj mZone;
        public int mTime = 20;
    }

    public class TamperSetting
    {
        public bool mEnable;
        public int mDuration = 20;
        public int mScnArea = 40;
        public bool mEnableLightOnOffSup;

        /// <summary>
        /// All four fields are value types, so a field-by-field copy is already independent of the
        /// source.
        /// </summary>
        public TamperSetting clone()
        {
            TamperSetting setting = new TamperSetting();
            setting.mEnable = mEnable;
            setting.mDuration = mDuration;
            setting.mScnArea = mScnArea;
            setting.mEnableLightOnOffSup = mEnableLightOnOffSup;
            return setting;
        }
    }

    public class ClassObj
    {
        public String mName;
        public bool mFilterEnabled = false;
        public float mAreaLowTh;
        public float mAreaHighTh;
        public float mSpeedLowTh;
        public float mSpeedHighTh;

        public ClassObj clone()
        {
            ClassObj cObj = new ClassObj();
            cObj.mName = mName;
            cObj.mFilterEnabled = mFilterEnabled;
            cObj.mAreaLowTh = mAreaLowTh;
            cObj.mAreaHighTh = mAreaHighTh;
            cObj.mSpeedLowTh = mSpeedLowTh;
            cObj.mSpeedHighTh = mSpeedHighTh;

            return cObj;
        }

        public void copy(ClassObj obj)
        {
            mName = obj.mName;
            mFilterEnabled = obj.mFilterEnabled;
            mAreaLowTh = obj.mAreaLowTh;
            mAreaHighTh = obj.mAreaHighTh;
            mSpeedLowTh = obj.mSpeedLowTh;
            mSpeedHighTh = obj.mSpeedHighTh;
        }

        /// <summary>
        /// Compares every field, with exact float equality on the four thresholds.
        /// </summary>
        public bool isEqual(ClassObj obj)
        {
            return (obj.mName == mName && obj.mFilterEnabled == mFilterEnabled &&
                    obj.mAreaLowTh == mAreaLowTh && obj.mAreaHighTh == mAreaHighTh &&
                    obj.mSpeedLowTh == mSpeedLowTh && obj.mSpeedHighTh == mSpeedHighTh);
        }
    }

    public class Calibration
    {
        public List<ClassObj> mClassObjs = new List<ClassObj>();
        public bool mEnabled;
        public float mFov;
        public float mHeight;
        public float mRoll;
        public float mTilt;
        public float mPan;

        /// <summary>
        /// Starts disabled and filled with the default camera pose and the four default classes
        /// from reset.
        /// </summary>
        public Calibration()
        {
            mEnabled = false;
            reset();
        }

        /// <summary>
        /// Angles are stored in radians: field of view 40 degrees (about 0.698) and tilt 30 degrees
        /// (about 0.524); height 10, roll and pan 0.
        /// </summary>
        public void resetCalibration()
        {
            mFov = Calibration.toRadian(40.0f);
            mHeight = 10f;
            mRoll = 0f;
            mTilt = Calibration.toRadian(30f);
            mPan = 0f;
        }

        /// <summary>
        /// Rebuilds the class list in a fixed order, Person, Group of People, Vehicle, Clutter, so
        /// getClassObj(0) returns Person and getClassObj(3) returns Clutter afterwards.
        /// </summary>
        public void reset()
        {
            resetCalibration();
            mClassObjs.Clear();

            ClassObj cObj = null;

            // Person
            cObj = new ClassObj();
            cObj.mName = "Person";
            cObj.mAreaLowTh = 0.5f;
            cObj.mAreaHighTh = 2f;
            cObj.mSpeedLowTh = 0f;
            cObj.mSpeedHighTh = 20f;
            mClassObjs.Add(cObj);

            // Group of People
            cObj = new ClassObj();
            cObj.mName = "Group of People";
            cObj.mAreaLowTh = 2.1f;
            cObj.mAreaHighTh = 3.9f;
            cObj.mSpeedLowTh = 0f;
            cObj.mSpeedHighTh = 20f;
            mClassObjs.Add(cObj);

            // Vehicle
            cObj = new ClassObj();
            cObj.mName = "Vehicle";
            cObj.mAreaLowTh = 4f;
            cObj.mAreaHighTh = 100f;
            cObj.mSpeedLowTh = 0f;
            cObj.mSpeedHighTh = 200f;
            mClassObjs.Add(cObj);

            // Clutter
            cObj = new ClassObj();
            cObj.mName = "Clutter";
            cObj.mAreaLowTh = 0f;
            cObj.mAreaHighTh = 0.4f;
            cObj.mSpeedLowTh = 0f;
            cObj.mSpeedHighTh = 50f;
            mClassObjs.Add(cObj);
        }

        public static float toRadian(float degree)
        {
            // Example: toRadian(180) gives pi and toDegree(pi) gives 180, apart from float
            // rounding.
            return (float)(degree / 180f * Math.PI);
        }

        public static float toDegree(float radian)
        {
            return (float)(radian / Math.PI * 180.0);
        }

        /// <summary>
        /// Replaces the whole class list with clones of the source's entries, so later edits to
        /// either list's objects do not affect the other.
        /// </summary>
        public void copy(Calibration calObj)
        {
            mEnabled = calObj.mEnabled;
            mFov = calObj.mFov;
            mHeight = calObj.mHeight;
            mRoll = calObj.mRoll;
            mTilt = calObj.mTilt;
            mPan = calObj.mPan;

            mClassObjs.Clear();

            for (int i = 0; i < calObj.mClassObjs.Count; i++)
            {
                mClassObjs.Add(calObj.mClassObjs[i].clone());
            }
        }

        /// <summary>
        /// The new object first runs reset in its constructor; copy then clears those defaults and
        /// takes this object's values.
        /// </summary>
        public Calibration clone()
        {
            Calibration retObj = new Calibration();

            retObj.copy(this);

            return retObj;
        }

        /// <summary>
        /// Looks up by list position, returning null for any index outside the list rather than
        /// throwing.
        /// </summary>
        public ClassObj getClassObj(int classId)
        {
            if (classId < 0 || classId >= mClassObjs.Count)
                return null;

            return mClassObjs[classId];
        }
    }

	public class SiteSettingItem
	{
		public static int kCountingId = 0;
		public static int kIntrusionId = 1;
		public static int kLoiteringId = 2;
		public static int kUnattendedObjId = 3;
		public static int kTamperId = 4;
		public static int kFeatureTotal = 4;
		// the feature flags a site holds: every id from kCountingId to kTamperId
		public static int kFeatureCnt = kTamperId + 1;
		
		public List<CountingSetting> mCountingSettings = new List<CountingSetting>();
		public List<IntrusionSetting> mIntrusionSettings = new List<IntrusionSetting>();
		public List<LoiteringSetting> mLoiteringSettings = new List<LoiteringSetting>();
		public List<UnattendedObjSetting> mUnattendedObjSettings = new List<UnattendedObjSetting>();
		/// <summary>
		/// Single tamper setting per site, unlike the list-based features above it.
		/// </summary>
		public TamperSetting mTamerSetting = new TamperSetting();
		/// <summary>
		/// Coordinate space that every zone and counting calibration is expressed in; change it
		/// only through setBasedValue so stored points are rescaled with it.
		/// </summary>
		public Size mBasedValue = new Size(65535, 65535);
		public ActionSetting[] mActionSetting = new ActionSetting[5];
		public Calibration mCalibration = new Calibration();
		
		/// <summary>
		/// Fills all five action slots so reset, clone and copy never meet a null entry.
		/// </summary>
		public SiteSettingItem()
		{
			for (int i = 0; i < mActionSetting.Length; i++)
			{
				mActionSetting[i] = new ActionSetting();
			}
		}
		
		/// <summary>
		/// Empties the four zone lists and restores actions and calibration defaults; the tamper
		/// setting and mBasedValue are left as they are.
		/// </summary>
		public void reset()
		{
			mCountingSettings.Clear();
			mIntrusionSettings.Clear();
			mLoiteringSettings.Clear();
			mUnattendedObjSettings.Clear();
			
			for (int i = 0;i < mActionSetting.Length;i++)
			{
				mActionSetting[i].reset();
			}
			
			mCalibration.reset();
		}
		
		public Size getBasedValue()
		{
			return mBasedValue;
		}
		
		/// <summary>
		/// Rescales counting calibrations and every zone from the current base to the new one, then
		/// stores the new base. An equal size skips all work, and mBasedValue must still hold the
		/// old size while the loops run. Example: 65535x65535 to 1920x1080 maps a node at (32768,
		/// 32768) to (960, 540). The tamper setting and Calibration are not rescaled.
		/// </summary>
		public void setBasedValue(Size value)
		{
			Size oldSize = mBasedValue;
			Size newSize = value;
			
			if (oldSize != newSize)
			{
				for (int i = 0; i < mCountingSettings.Count; i++)
				{
					mCountingSettings[i].mCalbration.changeBase(oldSize, newSize);
					mCountingSettings[i].mZone.changeBase(oldSize, newSize);
				}
				for (int i = 0; i < mIntrusionSettings.Count; i++)
				{
					mIntrusionSettings[i].mZone.changeBase(oldSize, newSize);
				}
				for (int i = 0; i < mLoiteringSettings.Count; i++)
				{
					mLoiteringSettings[i].mZone.changeBase(oldSize, newSize);
				}
				for (int i = 0; i < mUnattendedObjSettings.Count; i++)
				{
					mUnattendedObjSettings[i].mZone.changeBase(oldSize, newSize);
				}
				
				mBasedValue = value;
			}
		}
		
		/// <summary>
		/// Each list entry is cloned deeply; action slots and calibration are copied into the new
		/// item's own instances created by its constructor.
		/// </summary>
		public SiteSettingItem clone()
		{
			SiteSettingItem item = new SiteSettingItem();
			
			for (int i = 0; i < mCountingSettings.Count; i++)
			{
				item.mCountingSettings.Add(mCountingSettings[i].clone());
			}
			for (int i = 0; i < mIntrusionSettings.Count; i++)
			{
				item.mIntrusionSettings.Add(mIntrusionSettings[i].clone());
			}
			for (int i = 0; i < mLoiteringSettings.Count; i++)
			{
				item.mLoiteringSettings.Add(mLoiteringSettings[i].clone());
			}
			for (int i = 0; i < mUnattendedObjSettings.Count; i++)
			{
				item.mUnattendedObjSettings.Add(mUnattendedObjSettings[i].clone());
			}
			item.mTamerSetting = mTamerSetting.clone();
			for (int i = 0; i < mActionSetting.Length; i++)
			{
				item.mActionSetting[i].copy(mActionSetting[i]);
			}
			item.mCalibration.copy(mCalibration);
			item.mBasedValue = mBasedValue;
			
			return item;
		}
		
		/// <summary>
		/// Linear scan matching mId, returning the first hit or null if none matches.
		/// </summary>
		public CountingSetting findCountingSettingById(int id)
		{
			for (int i = 0;i < mCountingSettings.Count;i++)
			{
				if (mCountingSettings[i].mId == id)
				{
					return mCountingSettings[i];
				}
			}
			
			return null;
		}
	}
}
