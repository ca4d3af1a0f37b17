using GarraRex.Objects;

namespace IC
{
    /// <summary>
    /// The values of the Site table's SiteType column that getSiteByGroup lists: the
    /// GarraRex.Objects.SiteType that each site is stored with.
    /// </summary>
    public static class SiteTypeDef
    {
        public enum eSiteType
        {
            Normal = SiteType.GarraRex,
            Onvif = SiteType.Onvif,
            LocalSureRec = SiteType.sureREC,
            NodeXXAsRecordingServer = SiteType.GarraRexMPOnvif,
            DualRecordingServerNx5 = SiteType.GarraRexMQOnvif
        }
    }
}
