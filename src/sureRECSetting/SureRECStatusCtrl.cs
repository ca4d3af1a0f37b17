/*
 * Shows a read-only grid bound to the data set's TableStatus table.
 */
using System.Windows.Forms;

namespace sureRECSetting
{
    public partial class SureRECStatusCtrl : UserControl
    {
        public SureRECStatusCtrl()
        {
            // Builds the grid, its columns and the binding source.
            InitializeComponent();
        }
    }
}
