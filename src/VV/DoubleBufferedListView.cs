using System.Windows.Forms;

namespace VV
{
    /// <summary>
    /// A list view drawn through a back buffer, like DoubleBufferedPanel, so that the remote log
    /// lists do not flicker while rows are added.
    /// </summary>
    class DoubleBufferedListView : ListView
    {
        public DoubleBufferedListView()
        {
            DoubleBuffered = true;
        }
    }
}
