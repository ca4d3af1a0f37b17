// Stand-in for the GlacialList list control (namespace GlacialComponents.Controls), which no
// package registry serves. Written from its callers (FootageExtractionCtrl): a ListView in
// details view whose rows are GLItems, whose cells are GLSubItems that may hold a control, and
// which draws its rows in the colours the callers set. Only the members the callers use.
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ListViewCells;

namespace GlacialComponents.Controls
{
    public enum GLActivatedEmbeddedTypes { None }

    public enum GLControlStyles { Normal }

    public enum GLGridLines { gridBoth }

    public enum GLGridLineStyles { gridSolid }

    public enum GLGridTypes { gridOnExists }

    public enum SortTypes { None }

    public class GlacialList : ListView
    {
        private readonly GLItemCollection m_items;
        private readonly CellControls m_cellControls;
        private ImageList m_imageList;
        private ImageList m_rowSpacer;
        private int m_itemHeight;
        private bool m_headerVisible = true;

        public GlacialList()
        {
            View = View.Details;
            OwnerDraw = true;
            HeaderStyle = ColumnHeaderStyle.Nonclickable;
            m_items = new GLItemCollection(this);
            m_cellControls = new CellControls(this, subItem => subItem is GLSubItem glSubItem ? glSubItem.Control : null);
        }

        public new GLItemCollection Items
        {
            get { return m_items; }
        }

        public ArrayList SelectedIndicies
        {
            get { return new ArrayList(base.SelectedIndices); }
        }

        public Color SelectionColor { get; set; } = SystemColors.Highlight;

        public Color SelectedTextColor { get; set; } = SystemColors.HighlightText;

        public bool AlternatingColors { get; set; }

        public Color AlternateBackground { get; set; } = Color.DarkGreen;

        public Color GridColor { get; set; } = Color.LightGray;

        /// <summary>
        /// GridLines, GridLineStyle and GridTypes are only stored. This stub draws a solid line
        /// under and to the right of every cell whatever they hold, where GlacialList draws the
        /// grid these settings choose.
        /// </summary>
        public new GLGridLines GridLines { get; set; }

        public GLGridLineStyles GridLineStyle { get; set; }

        public GLGridTypes GridTypes { get; set; }

        public GLControlStyles ControlStyle { get; set; }

        /// <summary>
        /// This is only stored, and this stub never sorts rows, where GlacialList sorts its rows by
        /// a clicked column.
        /// </summary>
        public SortTypes SortType { get; set; }

        public bool ShowFocusRect { get; set; }

        public bool AllowColumnResize { get; set; } = true;

        public bool AutoHeight { get; set; }

        public bool BackgroundStretchToFit { get; set; }

        /// <summary>
        /// HeaderHeight is only stored, so the header keeps ListView's own height, where
        /// GlacialList draws its header at the height set here.
        /// </summary>
        public int HeaderHeight { get; set; }

        public bool HeaderWordWrap { get; set; }

        public bool HotColumnTracking { get; set; }

        public bool HotItemTracking { get; set; }

        public Color HotTrackingColor { get; set; }

        public bool HoverEvents { get; set; }

        public int HoverTime { get; set; }

        public bool ItemWordWrap { get; set; }

        public bool Selectable { get; set; } = true;

        public Color SuperFlatHeaderColor { get; set; }

        public bool AllowMultiselect
        {
            get { return MultiSelect; }
            set { MultiSelect = value; }
        }

        public bool HeaderVisible
        {
            get { return m_headerVisible; }
            set
            {
                m_headerVisible = value;
                HeaderStyle = value ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
            }
        }

        public bool ShowBorder
        {
            get { return BorderStyle != BorderStyle.None; }
            set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
        }

        public ImageList ImageList
        {
            get { return m_imageList; }
            set
            {
                m_imageList = value;
                ApplyRowHeight();
            }
        }

        /// <summary>
        /// A ListView row is as high as its small images, so with no image list of the caller's a
        /// blank one of this height sets the row height.
        /// </summary>
        public int ItemHeight
        {
            get { return m_itemHeight; }
            set
            {
                m_itemHeight = value;
                ApplyRowHeight();
            }
        }

        private void ApplyRowHeight()
        {
            if (m_imageList != null || m_itemHeight <= 0)
            {
                SmallImageList = m_imageList;
                return;
            }
            if (m_rowSpacer == null || m_rowSpacer.ImageSize.Height != m_itemHeight)
            {
                m_rowSpacer?.Dispose();
                m_rowSpacer = new ImageList();
                m_rowSpacer.ImageSize = new Size(1, m_itemHeight);
            }
            SmallImageList = m_rowSpacer;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            m_cellControls.AfterMessage(ref m);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // Details view: every cell is drawn in OnDrawSubItem.
            base.OnDrawItem(e);
            m_cellControls.Queue();
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            ListViewItem item = e.Item;
            Rectangle cell = CellControls.CellBounds(this, item, e.ColumnIndex);
            bool selected = item.Selected;

            Color back = item.BackColor;
            if (selected)
            {
                back = SelectionColor;
            }
            else if (AlternatingColors && item.Index % 2 == 1)
            {
                back = AlternateBackground;
            }
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, cell);
            }

            GLSubItem subItem = e.SubItem as GLSubItem;
            if (subItem == null || subItem.Control == null)
            {
                HorizontalAlignment alignment = Columns[e.ColumnIndex].TextAlign;
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
                if (alignment == HorizontalAlignment.Center)
                {
                    flags |= TextFormatFlags.HorizontalCenter;
                }
                else if (alignment == HorizontalAlignment.Right)
                {
                    flags |= TextFormatFlags.Right;
                }
                Color fore = selected ? SelectedTextColor : item.ForeColor;
                TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font ?? Font, cell, fore, flags);
            }

            using (Pen pen = new Pen(GridColor))
            {
                e.Graphics.DrawLine(pen, cell.Left, cell.Bottom - 1, cell.Right - 1, cell.Bottom - 1);
                e.Graphics.DrawLine(pen, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
            }
            if (ShowFocusRect && item.Focused && e.ColumnIndex == 0)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, item.Bounds);
            }
        }
    }

    public class GLColumn : ColumnHeader
    {
        public GLActivatedEmbeddedTypes ActivatedEmbeddedType { get; set; }

        public bool CheckBoxes { get; set; }

        public bool NumericSort { get; set; }

        /// <summary>A ListView header aligns only across, so the across part is taken.</summary>
        public ContentAlignment TextAlignment
        {
            get { return m_textAlignment; }
            set
            {
                m_textAlignment = value;
                switch (value)
                {
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        TextAlign = HorizontalAlignment.Center;
                        break;
                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        TextAlign = HorizontalAlignment.Right;
                        break;
                    default:
                        TextAlign = HorizontalAlignment.Left;
                        break;
                }
            }
        }
        private ContentAlignment m_textAlignment = ContentAlignment.MiddleLeft;
    }

    /// <summary>A row. Its first cell (SubItems[0]) holds its Text; the cells added follow it.</summary>
    public class GLItem : ListViewItem
    {
        private readonly GLSubItemCollection m_subItems;

        public GLItem()
        {
            base.SubItems[0] = new GLSubItem();
            m_subItems = new GLSubItemCollection(base.SubItems);
        }

        public new GLSubItemCollection SubItems
        {
            get { return m_subItems; }
        }
    }

    /// <summary>A cell: its text, or a control shown over it.</summary>
    public class GLSubItem : ListViewItem.ListViewSubItem
    {
        public Control Control { get; set; }
    }

    public class GLSubItemCollection
    {
        private readonly ListViewItem.ListViewSubItemCollection m_subItems;

        internal GLSubItemCollection(ListViewItem.ListViewSubItemCollection subItems)
        {
            m_subItems = subItems;
        }

        public GLSubItem this[int index]
        {
            get { return (GLSubItem)m_subItems[index]; }
        }

        public GLSubItem Add(GLSubItem subItem)
        {
            m_subItems.Add(subItem);
            return subItem;
        }
    }

    public class GLItemCollection
    {
        private readonly GlacialList m_list;

        internal GLItemCollection(GlacialList list)
        {
            m_list = list;
        }

        private ListView.ListViewItemCollection Rows
        {
            get { return ((ListView)m_list).Items; }
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        public GLItem this[int index]
        {
            get { return (GLItem)Rows[index]; }
        }

        public ArrayList SelectedIndicies
        {
            get { return m_list.SelectedIndicies; }
        }

        public GLItem Add(GLItem item)
        {
            Rows.Add(item);
            return item;
        }

        public void Clear()
        {
            Rows.Clear();
        }
    }
}
