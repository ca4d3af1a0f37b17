namespace VV
{
    /// <summary>
    /// The result codes the recorder controls return from their calls: zero for success, a
    /// negative number for a failure, as SDKContainer compares them.
    /// </summary>
    public enum SDKConstDefine
    {
        sdkRes_noError = 0,
        sdkRes_generalError = -1
    }

    /// <summary>
    /// The result a recorder reports when the file of a com port data search is generated.
    /// </summary>
    public enum SearchResultTypes
    {
        Okay = 0,
        NoFileFound = 1
    }

    /// <summary>
    /// The option bits of a com port data search, sent together in one mask.
    /// </summary>
    public enum SearchDataFilterOptionMask
    {
        IsCaseSensitive = 1,
        IsWholeWordOnly = 2
    }

    /// <summary>
    /// The colour ids the live control takes for its on-screen text and background; -1 turns the
    /// text off.
    /// </summary>
    public enum CLR_ID
    {
        OSD_TEXT_COLOR = 0,
        OSD_BG_COLOR = 1,
        OSD_TEXT_COLOR_R = 2,
        OSD_TEXT_COLOR_G = 3,
        OSD_TEXT_COLOR_B = 4,
        OSD_TEXT_COLOR_Y = 5
    }

    /// <summary>
    /// The on-screen icon slot the live control keeps for its link button, which no
    /// GarraRexOnScreenIcon takes (those start at 1); a click on it comes as a link click.
    /// </summary>
    public enum OSD_ICON_TYPE
    {
        LINK_BUTTON = 0
    }

    /// <summary>
    /// The live control's own state values.
    /// </summary>
    public static class NXForm
    {
        /// <summary>
        /// A relay's state as the nx_switch1 to nx_switch32 properties report it.
        /// </summary>
        public enum NX_STATE
        {
            FEATURE_DISABLED = -2,
            BBUS_SWITCH_STATE_NO_SWITCH = -1,
            NX_SWITCH_OFF = 0,
            NX_SWITCH_ON = 1
        }
    }
}
