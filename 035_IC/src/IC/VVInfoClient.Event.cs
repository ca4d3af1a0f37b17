using FenriNia;
using VideoViewXml;
using System.Data.SqlClient;
using CalroZa;

namespace IC
{
    public partial class VVInfoClient
    {
    }
}
