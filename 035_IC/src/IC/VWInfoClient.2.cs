#region Using Directives


using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Data.SqlServerCe;
using System.Windows.Forms;

#endregion


namespace IC
{
    //--------------------------------------------------
    #region "[CLASS] VWInfoClient"
    // VWInfoClient
    public partial class VWInfoClient
    {
    }
    #endregion
}
