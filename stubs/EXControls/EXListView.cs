// Stand-in for the EXListView list control (namespace EXControls), which no package registry
// serves. Written from its callers (SiteCheckReportCtrl, VV's video-analytics pages): a
// ListView in details view whose cells may show a row of images or hold a control. Only the
// members the callers use; the rest is ListView's own.
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ListViewCells;

namespace EXControls
{
    public class EXListView : ListView
    {
        private readonly CellControls m_cellControls;
        private ImageList m_rowSpacer;

        public EXListView()
        {
            View = View.Details;
            OwnerDraw = true;
            m_cellControls = new CellControls(this, subItem => (subItem as EXControlListViewSubItem)?.MyControl);
        }

        /// <summary>
        /// Shows the control over the sub-item's cell. The sub-item may not be in a row of the list
        /// yet: the control shows once its row is.
        /// </summary>
        public void AddControlToSubItem(Control control, EXControlListViewSubItem subItem)
        {
            subItem.MyControl = control;
            // A ListView row is as high as its small images: a blank image list makes the rows
            // as high as a button of the control's font (13 + 10 = 23 pixels for the default).
            int height = control.Font.Height + 10;
            if (SmallImageList == null || (SmallImageList == m_rowSpacer && m_rowSpacer.ImageSize.Height < height))
            {
                m_rowSpacer?.Dispose();
                m_rowSpacer = new ImageList();
                m_rowSpacer.ImageSize = new Size(1, height);
                SmallImageList = m_rowSpacer;
            }
            m_cellControls.Queue();
        }

        public void RemoveControlFromSubItem(EXControlListViewSubItem subItem)
        {
            Control control = subItem.MyControl;
            subItem.MyControl = null;
            m_cellControls.Release(control);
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
            EXMultipleImagesListViewSubItem imagesSubItem = e.SubItem as EXMultipleImagesListViewSubItem;
            if (imagesSubItem == null)
            {
                e.DrawDefault = true;
                return;
            }

            // The images stand side by side from the cell's left, centred down; the sub-item's
            // text is a value for the callers, not shown.
            Rectangle cell = CellControls.CellBounds(this, e.Item, e.ColumnIndex);
            using (SolidBrush brush = new SolidBrush(e.Item.Selected && FullRowSelect ? SystemColors.Highlight : e.SubItem.BackColor))
            {
                e.Graphics.FillRectangle(brush, cell);
            }
            Region clip = e.Graphics.Clip;
            e.Graphics.SetClip(cell);
            int x = cell.Left + 1;
            foreach (Image image in imagesSubItem.MyImages)
            {
                e.Graphics.DrawImage(image, x, cell.Top + (cell.Height - image.Height) / 2, image.Width, image.Height);
                x += image.Width + 1;
            }
            e.Graphics.Clip = clip;
        }
    }

    public class EXColumnHeader : ColumnHeader
    {
        public EXColumnHeader(string text, int width)
        {
            Text = text;
            Width = width;
        }
    }

    public class EXListViewItem : ListViewItem
    {
        public EXListViewItem(string text) : base(text)
        {
        }
    }

    public class EXListViewSubItem : ListViewItem.ListViewSubItem
    {
        public EXListViewSubItem(string text)
        {
            Text = text;
        }
    }

    /// <summary>A cell that shows a control, given by EXListView.AddControlToSubItem.</summary>
    public class EXControlListViewSubItem : EXListViewSubItem
    {
        public EXControlListViewSubItem() : base(string.Empty)
        {
        }

        internal Control MyControl { get; set; }
    }

    /// <summary>A cell that shows a row of images; its text is kept as a value.</summary>
    public class EXMultipleImagesListViewSubItem : EXListViewSubItem
    {
        public EXMultipleImagesListViewSubItem(ArrayList images, string text) : base(text)
        {
            MyImages = images;
        }

        internal ArrayList MyImages { get; }
    }
}
