using System.Windows.Forms;

namespace VV
{
    /// <summary>
    /// A check-box tree whose check marks change only through AfterCheck: a double click on a
    /// node's box would otherwise flip the mark twice on screen while the handlers see one change.
    /// </summary>
    public class MyTreeView : TreeView
    {
        private const int WM_LBUTTONDBLCLK = 0x203;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDBLCLK && CheckBoxes)
            {
                TreeViewHitTestInfo hit = HitTest(PointToClient(Cursor.Position));
                if (hit.Location == TreeViewHitTestLocations.StateImage)
                {
                    m.Result = System.IntPtr.Zero;
                    return;
                }
            }
            base.WndProc(ref m);
        }
    }
}
