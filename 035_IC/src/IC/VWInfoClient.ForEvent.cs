namespace IC
{
    public partial class VWInfoClient
    {
        #region Define Event

        #endregion
    }
}
