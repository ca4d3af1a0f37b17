// Not a stand-in of its own: the helper that the GlacialList (stubs/GlacialList) and EXControls
// (stubs/EXControls) stand-ins share to show a WinForms control inside a list-view cell. Both
// stand-ins derive from ListView in details view and draw their cells themselves (OwnerDraw).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ListViewCells
{
    /// <summary>
    /// Keeps the controls that a list's sub-items hold over their cells. The controls are set on
    /// the sub-items, often before the row is added, so after each paint one pass lays every
    /// control of the rows in the list over its cell, moves those scrolled up out of view and
    /// takes back the controls of rows that left the list.
    /// </summary>
    internal sealed class CellControls
    {
        private const int WM_PAINT = 0x000F;

        private readonly ListView m_list;
        private readonly Func<ListViewItem.ListViewSubItem, Control> m_controlOf;
        private readonly HashSet<Control> m_placed = new HashSet<Control>();
        private bool m_queued;

        public CellControls(ListView list, Func<ListViewItem.ListViewSubItem, Control> controlOf)
        {
            m_list = list;
            m_controlOf = controlOf;
        }

        /// <summary>The cell of a row in a column, in the list's client coordinates.</summary>
        public static Rectangle CellBounds(ListView list, ListViewItem item, int column)
        {
            Rectangle row = item.Bounds;
            int left = row.X;
            int displayIndex = list.Columns[column].DisplayIndex;
            foreach (ColumnHeader header in list.Columns)
            {
                if (header.DisplayIndex < displayIndex)
                {
                    left += header.Width;
                }
            }
            return new Rectangle(left, row.Y, list.Columns[column].Width, row.Height);
        }

        /// <summary>Called from the list's WndProc: a pass follows each paint of the list.</summary>
        public void AfterMessage(ref Message m)
        {
            if (m.Msg == WM_PAINT)
            {
                Queue();
            }
        }

        /// <summary>Asks for a pass once the current paint is over.</summary>
        public void Queue()
        {
            if (m_queued || !m_list.IsHandleCreated || m_list.IsDisposed)
            {
                return;
            }
            m_queued = true;
            m_list.BeginInvoke((MethodInvoker)Place);
        }

        private void Place()
        {
            m_queued = false;
            if (m_list.IsDisposed)
            {
                return;
            }
            ListViewItem topItem = m_list.Items.Count > 0 ? m_list.TopItem : null;
            int top = topItem != null ? topItem.Bounds.Top : 0;

            HashSet<Control> claimed = new HashSet<Control>();
            foreach (ListViewItem item in m_list.Items)
            {
                int columns = Math.Min(item.SubItems.Count, m_list.Columns.Count);
                for (int i = 0; i < columns; i++)
                {
                    Control control = m_controlOf(item.SubItems[i]);
                    if (control == null || control.IsDisposed)
                    {
                        continue;
                    }
                    claimed.Add(control);
                    if (control.Parent != m_list)
                    {
                        m_list.Controls.Add(control);
                        m_placed.Add(control);
                    }
                    // A row scrolled up under the header puts its controls above the list's
                    // top edge. Moving them, rather than hiding them, keeps Mono from restacking
                    // them under the list's item area when they are shown again.
                    Rectangle cell = CellBounds(m_list, item, i);
                    if (cell.Top < top)
                    {
                        cell.Y = -cell.Height;
                    }
                    if (control.Bounds != cell)
                    {
                        control.Bounds = cell;
                    }
                }
            }

            foreach (Control control in new List<Control>(m_placed))
            {
                if (!claimed.Contains(control))
                {
                    m_placed.Remove(control);
                    if (control.Parent == m_list)
                    {
                        m_list.Controls.Remove(control);
                    }
                }
            }
        }

        /// <summary>Takes a control out of the list at once, as when its sub-item lets it go.</summary>
        public void Release(Control control)
        {
            if (control != null && m_placed.Remove(control) && control.Parent == m_list)
            {
                m_list.Controls.Remove(control);
            }
        }
    }
}
