using System.Windows.Forms;

namespace LanreTia.Modules.SuperContextMenu
{
    /// <summary>
    /// Base of the controls shown as a pop-up (the playback thumbnail, the alarm information),
    /// which a PoperContainer hosts.
    /// </summary>
    public class PopedCotainer : UserControl
    {
    }
}
