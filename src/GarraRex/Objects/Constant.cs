namespace GarraRex.Objects
{
    /// <summary>
    /// NONE is -1 so that Folder starts at 0; Last stays the final member, one past the real node
    /// kinds.
    /// </summary>
    public enum VideoViewNodeType
    {       
        NONE = -1,
        Folder,
        VideoView,
        Last,
        // the automatic "last view" node that keeps the layout shown at closing
        LastVideoView
    }
    public enum VideoQuality
    {
        Low,
        Fair,
        Medium,
        Good,
        Excellent
    }
}
