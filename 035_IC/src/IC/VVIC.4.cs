namespace IC
{
    /// <summary>
    /// ICControl Implementation class
    /// </summary>
    public partial class VVIC : ICControl
    {

    }
}
