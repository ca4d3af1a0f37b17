using System.Drawing;
using System.Windows.Forms;

namespace sureRECSetting
{
    /// <summary>
    /// A grid that, like a tree view, tells when a row is dragged: pressing the left button on a
    /// row and moving beyond the system drag distance raises m_onItemDragEvent with that row.
    /// </summary>
    public class MyDataGridView : DataGridView
    {
        public delegate void MV_onItemDrag(object sender, ItemDragEventArgs e);
        public event MV_onItemDrag m_onItemDragEvent;

        private Rectangle m_dragBox = Rectangle.Empty;
        private int m_dragRowIndex = -1;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_dragRowIndex = HitTest(e.X, e.Y).RowIndex;
            if (e.Button == MouseButtons.Left && m_dragRowIndex >= 0)
            {
                Size dragSize = SystemInformation.DragSize;
                m_dragBox = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
            }
            else
            {
                m_dragBox = Rectangle.Empty;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left && m_dragBox != Rectangle.Empty && !m_dragBox.Contains(e.X, e.Y))
            {
                m_dragBox = Rectangle.Empty;
                if (m_dragRowIndex >= 0 && m_dragRowIndex < Rows.Count && m_onItemDragEvent != null)
                {
                    m_onItemDragEvent(this, new ItemDragEventArgs(MouseButtons.Left, Rows[m_dragRowIndex]));
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_dragBox = Rectangle.Empty;
            base.OnMouseUp(e);
        }
    }
}
