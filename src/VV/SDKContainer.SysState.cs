namespace VV
{
    public partial class SDKContainer
    {
        /// <summary>
        /// Connection states the recorder SDKs report for a camera (the same numbering as the
        /// native libraries' kSysState codes); only the ones VV's callers name.
        /// </summary>
        public enum GarraRexSysState
        {
            kSysStateStopLive = 9
        }
    }
}
