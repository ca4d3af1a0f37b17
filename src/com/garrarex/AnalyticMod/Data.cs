/*
 * Declares the delegate signatures for delivering result, count-statistic, camera, event, frame,
 * error, debug and system-state notifications, along with the enums and structs those
 * notifications carry. The delegates other than OnDebugOutput, OnDestroy and OnSystemStateChanged
 * take an int id as their first argument, so one handler can serve several sources and tell them
 * apart. The types are plain data with no behaviour.
 */
using System;
using System.Collections.Generic;


namespace com.garrarex.AnalyticMod
{
    public delegate void OnCamStateChanged(int engId, CamState state);

    public delegate void OnDebugOutput(String msg);

    /// <summary>
    /// Internal, unlike the other callbacks, so only code inside this assembly can use this type.
    /// </summary>
    internal delegate void OnDestroy();

    public delegate void OnError(int engId, ErrorCode errCode);

    public delegate void OnEvent(int engId, String serial, int camId, int typeId, EventState state, DateTime time);

    public delegate void OnFrameInfo(int engId, float frameRate, int w, int h);

    public delegate void OnRealTimeCountStat(int engId, List<CountStatCollection> countStateList);
    public delegate void OnRealTimeResult(int engId, ResultCollection result);
    public delegate void OnSystemStateChanged(SystemState sysState);

    public enum AnalyticState
    {
        kNotInited  = 0,
        kIdle       = 1,
        kProcessing = 2
    };

    /// <summary>
    /// A struct holding a List, so copying it copies only the list reference, and every copy shares
    /// the same items.
    /// </summary>
    public struct CountStatCollection
    {
        public int mId;
        public List<CountStatItem> mItems;
        public CountStatType mType;
        public DateTime mBeginTime;
        public DateTime mEndTime;
    }

    public struct CountStatItem
    {
        public CountState mState;
        public uint mCountIn;
        public uint mCountOut;

    }

    internal struct CountStatRawCollection
    {
        public CountStatRawItem[] mCounters;
        public int mStatus;
    }

    public enum CountStatType
    {
        k1Sec   = 0,
        k1Min   = 1,
        k1Hr    = 2,
        k1Day   = 3,
        k1Week  = 4,
        k1Month = 5
    };

    public enum CountState
    {
        kNotInited = 0,
        kNormal = 1,
        kTraining = 2,
        kLowFrameRate = 3
    };

    /// <summary>
    /// Most codes are negative errors. kLowFrameRate (-3009) and kFrameRateRestored (3009) are a
    /// notice pair that differ only in sign.
    /// </summary>
    public enum ErrorCode
    {
        // 无错误
        kNoError = 0,
        
        // 删除，添加，获取空间，布防，撤防，设置距离，速度时的索引越界
        kIndexOutOfBound = -1001,

        // 添加设备/删除设备时，设备未初始化
        kSiteNotInit = -1002,

        // 1. 添加设备时，设备序列号无效
        // 2. 删除设备时，无法找到序列号匹配的设备
        // 3. 设备序列号列表中存在无效的序列号
        kSiteInvalidSerial = -1003,

        // 不合法的Url
        kSiteInvalidUrl = -1004,

        // 密码错误
        kSiteInvalidPwd = -1005,

        // 删除设备时，无法找到序列号匹配的设备
        kSiteNotFound = -1006,

        // 添加设备时，设备已在引擎中存在
        kKeyInUsed = -1007,

        // 删除设备时，无法找到序列号匹配的设备
        kKeyNotFound = -1008,

        // 引擎打开错误
        // 存在仍在运行的DVR实例
        kEngineOpenError = -2001,

        kEngineInUsed = -2002,

        // license 错误
        kEngineLicenseFailed = -2003,

        // 低帧率通知
        kLowFrameRate = -3009,

        // 帧率恢复通知
        kFrameRateRestored = 3009,

        // SDK错误代码集的起始数值标记,不作为SDK错误代码使用
        kSdkErrCodeMark = -10000
    };

    /// <summary>
    /// These values equal TSUT's EVT_STATE_NOT_INSTALLED, EVT_STATE_NORMAL, triggering mask 1 and
    /// triggered mask 4. An EVT_STATE short therefore maps onto a named member only when at most
    /// one of those bits is set.
    /// </summary>
    public enum EventState
    {
        kUninstalled = -1,
        kNormal      = 0,
        kTriggering  = 1,
        kTriggered   = 4
    };

    /// <summary>
    /// kSdkTypeVms aliases kSdkTypeVMS with value 0, so a switch cannot list both as case labels.
    /// </summary>
    public enum SdkType
    {
        kSdkTypeVMS = 0,
        kSdkTypeSRec = 1,
        // the name SdkWrapper gives it
        kSdkTypeVms = kSdkTypeVMS
    };

    public enum SystemState
    {
        kIdle = 0,
        kInitialing = 1,
        kReady = 2,
        kNoValidLicense = -1
    };
}
