#region Using directives

using System.Windows.Forms;
using FenriNia;
using System.Data.SqlServerCe;
using ProjectGlobal;

#endregion

namespace IC
{
    public partial class VVIC : ICControl
    {
    }
}
