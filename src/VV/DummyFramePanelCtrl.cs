/*
 * Empty bordered user control; its constructor only applies the designer layout.
 */
using System.Windows.Forms;

namespace VV
{
    public partial class DummyFramePanelCtrl : UserControl
    {
        public DummyFramePanelCtrl()
        {
            InitializeComponent();
        }
    }
}
