namespace GarraRex.Objects
{
    /// <summary>
    /// How a site's accounts are used, as its SiteObj.Security_mode holds it: one account for
    /// everything (0), or shared by several users, each with their own rights (1, the advanced
    /// security mode).
    /// </summary>
    public enum SiteActiveMode
    {
        SINGLE_SITE_MODE = 0,
        SHARE_SITE_MODE = 1
    }
}
