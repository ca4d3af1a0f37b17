namespace GarraRexControlGlobal
{
    /// <summary>
    /// The values the GarraRex controls share with the program. The controls name the edition
    /// the same way the program does, so the sub-name is the program's (VV.Global), which
    /// follows the licensed edition.
    /// </summary>
    public static class Global
    {
        public static string SOFTWARE_SUB_NAME
        {
            get { return VV.Global.SOFTWARE_SUB_NAME; }
        }
    }
}
