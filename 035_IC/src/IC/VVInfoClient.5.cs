using System;

using FenriNia;
using ProjectGlobal;
using LangTranslationLib;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using IC;
using CalroZa;

namespace IC
{
    public partial class VVInfoClient
    {
        #region Event Hander























        #endregion

    }
}
