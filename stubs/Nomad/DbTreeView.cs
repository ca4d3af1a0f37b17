// Stand-in for the DbTreeView control of the Nomad.Controls library, which no package registry
// serves. Its callers (VV's main form) use only TreeView's own members; the control is a
// double-buffered TreeView, so that trees whose node images change often do not flicker.
using System.Windows.Forms;

namespace Nomad.Controls
{
    public class DbTreeView : TreeView
    {
        public DbTreeView()
        {
            DoubleBuffered = true;
        }
    }
}
