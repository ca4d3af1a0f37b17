using System;

namespace GarraRex.Objects
{
    /// <summary>
    /// Members take implicit values from zero in order, so new models belong at the end to keep
    /// stored numbers valid.
    /// </summary>
    public enum TxerTypes
    {
        RX, NX, MX, CX, GX, Others, ONVIF, Tvt, MXC, RXS, MP , MQ, MP4, MP8,
        // the PTZ panel's TVT speed dome, whose first aux output is its on-screen menu
        TxerType_VTT_0940SIJN,
        // named by VV's playback view
        GarraRexServer8704FamilyWith8Cams, GarraRexServer8708FamilyWith8Cams, Old_Txer,
        NVR_XRAY, NVR_XRAY_Mini, NVR_Pro, NVR_PR_Pro, NVR_Mini, NVR_Premier, NVR_Standard,
        // the kinds CommonClass.SiteTreeViewManager tells from a site's type and serial prefix
        TxerVTC, TxerCloud, TxerPanasonic,
        // the server types of a recorder's cameras that CommonClass.NXRSettingsManager reads and writes as numbers
        TXERTYPES_MC2000_CH2, TXERTYPES_MC2000_CH4, TXERTYPES_GER, TXERTYPES_GER_SD, TXERTYPES_X100, TXERTYPES_DNR,
        //the models the viewer's main form tests for and no site here is given
        OEMTVTH5MB, GarraRexD1MB, NVR300, svtl, svtrc, OVT, OVTS, NVT, NVT_S, SourcePortShare, VideoNetMonitoringCenter,
        TXER_MPEG4, TXER_7, SmallDigitalVideoRecorders, HybridRecorders, Hikvision, HTTP, GarraRex_DigEnc, GarraRex_DVR,
        EyeCloudMonitoringCenter, DigitalVideoRecordersWithTouchScreenMonitor, DigitalVideoRecorders, Dahua
    }

    // For Center Site Connection 
    public enum TxerConnectionState
    {
        /// <summary>
        /// Numbering starts at 100 so these states never share a value with UserConnectionState,
        /// which starts at 200.
        /// </summary>
        NotDefined = 100,
        Connecting,
        Connected,
        Disconnecting,
        Timeout,
        Error,
        Disconnected,
        InitiateConnection,
        AuthenticationErr,
        SecurityModeErr,
        SerialNumErr,
        RegistrationCheckingErr,
        ServerNotFound,
        ConnectionFull,
        /// <summary>
        /// The sixteen start values must stay contiguous, so StartRecvEventImage01 + n gives
        /// channel n+1, e.g. 01 + 3 is 04.
        /// </summary>
        StartRecvEventImage01,
        StartRecvEventImage02,
        StartRecvEventImage03,
        StartRecvEventImage04,
        StartRecvEventImage05,
        StartRecvEventImage06,
        StartRecvEventImage07,
        StartRecvEventImage08,
        StartRecvEventImage09,
        StartRecvEventImage10,
        StartRecvEventImage11,
        StartRecvEventImage12,
        StartRecvEventImage13,
        StartRecvEventImage14,
        StartRecvEventImage15,
        StartRecvEventImage16,
        /// <summary>
        /// The stop values follow the same contiguous order, so StopRecvEventImage01 + n gives
        /// channel n+1.
        /// </summary>
        StopRecvEventImage01,
        StopRecvEventImage02,
        StopRecvEventImage03,
        StopRecvEventImage04,
        StopRecvEventImage05,
        StopRecvEventImage06,
        StopRecvEventImage07,
        StopRecvEventImage08,
        StopRecvEventImage09,
        StopRecvEventImage10,
        StopRecvEventImage11,
        StopRecvEventImage12,
        StopRecvEventImage13,
        StopRecvEventImage14,
        StopRecvEventImage15,
        StopRecvEventImage16,
        ReceivingEventImageError,
        // a site that the centre passes by without connecting, which the site map viewer (VV)
        // counts as not connected
        PASSBY
    }

    // For Connection Operation
    public enum TxerConnectionOperation
    { 
        /// <summary>
        /// Starts at 2000, apart from the other connection enums.
        /// </summary>
        NotDefined = 2000,
        Playback,
        Realtime
    }
    // For Connection Type
    public enum TxerConnectionType
    {
        /// <summary>
        /// Shares 1000 to 1002 with UserConnectionType, so a numeric value alone does not tell the
        /// two apart.
        /// </summary>
        NotDefined = 1000,
        Dialback,
        Direct
    }

    public enum TxerLock
    {
        NotDefined, Unlock, Lock
    }
}
