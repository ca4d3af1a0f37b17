using System.Collections.Generic;
using System.Net.Sockets;
using VideoViewXml;
using GarraRex;
namespace IC
{
    public partial class VVInfoClient
    {
























    }
}
