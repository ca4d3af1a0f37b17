using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Runtime.Serialization.Formatters.Binary;
namespace IC
{
    public partial class VVInfoClient
    {
        
    }
}
