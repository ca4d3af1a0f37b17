/*
 * Declares enums and plain structs with no behavior of their own; the explicit numbers on enum
 * members fix the integer each option converts to, so renumbering or reordering members changes
 * those integers.
 */
using System;

namespace GarraRex.NetworkManager
{
    #region Enums

    /// <summary>
    /// Values start at 3, so casting 0, 1 or 2 to this type gives a value that matches no named
    /// member.
    /// </summary>
    public enum TxerType
    {
        VT_DVR = 3,
        VRT = 4,
        RX = 5,
    };

    public enum AudioEnableCommand
    {
        AEC_LOCAL_AUDIO_OFF = 0,
        AEC_LOCAL_LISTEN_MODE = 1,
        AEC_LOCAL_MIC_MODE = 2,
        AEC_LOCAL_AUDIO_ON = 3,
        AEC_REMOTE_AUDIO_ON = 4,
        AEC_REMOTE_AUDIO_OFF = 5
    };

    public enum ConnectionType
    {
        LAN = 0,
        /// <summary>
        /// Numbering continues from LAN, so ADSL is 1, ISDN 2, PSTN 3 and PPP 4.
        /// </summary>
        ADSL,
        ISDN,
        PSTN,
        PPP
    };

    public enum DialBackEntryTypes
    {
        Disabled = 0,
        IP = 1,
        DirectToCom = 2,
        Modem = 3                   //modem connected to DVR
    };

    public enum FrameResolution
    {
        R360x240 = 0,
        R720x480 = 1,
        R360x288 = 2,
        R720x576 = 3,
        R160x120 = 4,
        R256x192 = 5,
        R320x240 = 6,
        R640x480 = 7
    };

    public enum AudioCompressionMethod
    {
        ACM32000 = 0,
        ACM4800,
        ACM7200
    };

    public enum ArmDisarmType
    {
        Hardware = 0,
        Software = 1,
        Schedule = 2,
    };

    /// <summary>
    /// Numbered apart from FrameResolution: R160x120 is 2 here but 4 there, so a value cast from
    /// one enum to the other names a different size.
    /// </summary>
    public enum Resolution
    {
        R160x120 = 2,
        R320x240 = 3,
        R640x480 = 4,
    };

    #region Schedule Event Setup

    public enum GeneralEventActionCount
    {
        NoLimit = 0,
        E1 = 1,
        E2 = 2,
        E3 = 3,
        E4 = 4,
        E5 = 5,
        E6 = 6,
        E7 = 7,
        E8 = 8,
        E9 = 9,
        E10 = 10
    };

    public enum GeneralEventActionDelay
    {
        E0Sec = 0,
        /// <summary>
        /// Members are numbered by position, not by duration: E10Sec is 1, E1Min is 5 and E60Min is
        /// 14, so the value is an index, not a count of seconds.
        /// </summary>
        E10Sec,
        E20Sec,
        E30Sec,
        E45Sec,
        E1Min,
        E2Min,
        E3Min,
        E4Min,
        E5Min,
        E10Min,
        E20Min,
        E30Min,
        E45Min,
        E60Min
    };

    #endregion

    #endregion

    #region Structures

    public struct VersionInfo
    {
              
        public String versionNo;

        public short numOfCamera;

        public TxerType txerType;

        public String modelNum;

        public bool isSupportBS8418;
    };

    public struct DialBackEntry
    {
        public DialBackEntryTypes Type;
        public String PhoneOrIP;
        public int Port;
        public String ExtraInfo;
    }

    #endregion

}
