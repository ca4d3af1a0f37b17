using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.XPath;
using ProjectGlobal;

namespace IC
{
    #region VVResProcessor
    internal partial class VVResProcessor : ResponseProcessor
    {






















    }
    #endregion VVResProcessor
}
