namespace LanreTia
{
    /// <summary>
    /// One user group as the user tree shows it: its ID and the name shown on its node.
    /// </summary>
    public class UserGroupObj
    {
        public string GroupID = "";
        public string CompanyName = "";
    }
}
