/*
 * Declares the shared types for camera sessions and views: a callback contract that views
 * implement, enums for choosing report data and how it is displayed, a struct that bundles one
 * connection's settings with its event delegates, and a small record of a state change.
 */
using static VV.TvtSdkPackList;
using GarraRex.Objects;

namespace VV
{
    public interface ISiteMatrixViewable
    {
        void OnUpdateView();
        void OnModelSyncStatusChanged(bool isFinished);
        void OnReferenceImageBoardcasted();
    }

    public enum PoepleCountingDataTypes
    {
        Graph,
        RawData
    };

    /// <summary>
    /// Values are implicit, so the G_ group runs 0 to 3 and R_Min continues at 4.
    /// </summary>
    public enum ReportDisplayTypes
    {
        G_Hour,
        G_Day,
        G_Week,
        G_Month,

        R_Min,
        R_Day,
        R_Week        
    };

    public enum ReportInOutTypes
    {
        All,
        In,
        Out
    };
    
    /// <summary>
    /// Being a value type, each assignment copies every field, including the delegate references,
    /// so changing a copy leaves the original untouched.
    /// </summary>
    public struct TvtObject
    {
        public string mUsername;
        public string mPassword;
        public string mUrl;
        public string mNetworkUrl;
        public string mSiteName;
        public string mAutoNATCode;
        public string mAutoNATUrl;
        public GarraRex.Objects.SiteObj.ConnectionTypes mConnectionMode;
        public int mCamIndex;
        /// <summary>
        /// Typed as a plain int, separate from the mConnectionMode enum above.
        /// </summary>
        public int mConnectionType;
        public int mSdkIndex;

        public EventGroup.OnFrameReadyCallback mTvtOnFrameReady;
        public EventGroup.OnAudioReadyCallback mTvtOnAudioReady;
        public EventGroup.OnSysStateChangedCallback mTvtOnSysStateChanged;
        public EventGroup.OnErrorCallback mTvtOnError;
        public EventGroup.OnEventChangedCallback mTvtOnEventChanged;
        public EventGroup.OnRequestLogInfoCallback mTvtOnRequestLogInfo;
        public EventGroup.OnRecStatusChangeCallback mTvtOnRecStatusInfo;
        public EventGroup.OnRelayStatusChangeCallback mTvtOnRelayStatusInfo;
    }
    
    public struct TvtSysStateChangeObj
    {
        public int state;
        public int camId;
        public int sdkIdx;
    }
}
