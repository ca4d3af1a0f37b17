using System.Drawing;
using System.Windows.Forms;

namespace LanreTia.Modules.SuperContextMenu
{
    /// <summary>
    /// A drop-down that pops one control up over the window, like a context menu, and closes when
    /// the user clicks elsewhere.
    /// </summary>
    public class PoperContainer : ToolStripDropDown
    {
        private readonly Control m_popedControl;

        public PoperContainer(Control popedControl)
        {
            m_popedControl = popedControl;
            Margin = Padding.Empty;
            Padding = Padding.Empty;
            AutoSize = false;
            DropShadowEnabled = false;
            ToolStripControlHost host = new ToolStripControlHost(popedControl);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.Size = popedControl.Size;
            Size = popedControl.Size;
            Items.Add(host);
            popedControl.SizeChanged += delegate
            {
                host.Size = popedControl.Size;
                Size = popedControl.Size;
            };
        }

        /// <summary>
        /// Pops the control up just under the given control.
        /// </summary>
        public void Show(Control control)
        {
            Show(control, new Point(0, control.Height));
        }

        protected override void OnOpening(System.ComponentModel.CancelEventArgs e)
        {
            m_popedControl.Focus();
            base.OnOpening(e);
        }
    }

    /// <summary>
    /// The base of the controls a PoperContainer pops up.
    /// </summary>
    public class PopedCotainer : UserControl
    {
    }
}
