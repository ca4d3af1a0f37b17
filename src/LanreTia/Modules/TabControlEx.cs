using System.Windows.Forms;

namespace LanreTia.Modules
{
    /// <summary>
    /// The tab control the pages of the analytics advanced-setting wizard sit in. The wizard uses
    /// it as a TabControl: its pages, the selected page and the change of page, with the tab
    /// strip left for the user to click.
    /// </summary>
    public class TabControlEx : TabControl
    {
    }
}
