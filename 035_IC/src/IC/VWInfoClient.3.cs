using System;
using IC;
using System.Data.SqlServerCe;

namespace IC
{
    public partial class VWInfoClient
    {
        #region events

        #region matrix and video view events
























        #endregion

        #endregion
    }
}
