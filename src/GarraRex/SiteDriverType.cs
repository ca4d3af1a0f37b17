namespace GarraRex
{
    /// <summary>
    /// The drivers a site connects through, as its SiteType column holds them
    /// (GarraRex.Objects.SiteType).
    /// </summary>
    public enum SiteDriverType
    {
        SURE_VIEW_REC_STREAM = GarraRex.Objects.SiteType.sureREC
    }
}
