using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace LanreTia.Modules
{
    /// <summary>
    /// The selection trees' TreeView. With ShowCheckBoxTriStates a check set on a node, by the
    /// user or in code, goes down to all its descendants, and each ancestor is checked when all
    /// its children are, unchecked otherwise; an ancestor with only some children checked shows a
    /// mixed box. The boxes are state images: 0 unchecked, 1 checked, 2 mixed.
    /// </summary>
    public class GarraRexTreeView : TreeView
    {
        private const int STATE_UNCHECKED = 0;
        private const int STATE_CHECKED = 1;
        private const int STATE_MIXED = 2;

        private bool m_showAllGroup;
        private bool m_showCheckBoxTriStates;
        private bool m_isPropagatingCheck;

        /// <summary>
        /// Whether the owner puts an "All groups" node at the root; checks reach it as any other
        /// parent.
        /// </summary>
        public bool ShowAllGroup
        {
            get { return m_showAllGroup; }
            set { m_showAllGroup = value; }
        }

        public bool ShowCheckBoxTriStates
        {
            get { return m_showCheckBoxTriStates; }
            set
            {
                m_showCheckBoxTriStates = value;
                if (value && StateImageList == null)
                {
                    StateImageList = CreateCheckBoxImages();
                }
            }
        }

        private static ImageList CreateCheckBoxImages()
        {
            ImageList images = new ImageList();
            images.ImageSize = new Size(16, 16);
            CheckBoxState[] states = { CheckBoxState.UncheckedNormal, CheckBoxState.CheckedNormal, CheckBoxState.MixedNormal };
            foreach (CheckBoxState state in states)
            {
                Bitmap box = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(box))
                {
                    CheckBoxRenderer.DrawCheckBox(g, new Point(2, 2), state);
                }
                images.Images.Add(box);
            }
            return images;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (!m_showCheckBoxTriStates || m_isPropagatingCheck)
            {
                return;
            }

            m_isPropagatingCheck = true;
            try
            {
                SetSubtreeChecked(e.Node, e.Node.Checked);
                for (TreeNode parent = e.Node.Parent; parent != null; parent = parent.Parent)
                {
                    int checkedCount = 0;
                    bool isMixed = false;
                    foreach (TreeNode child in parent.Nodes)
                    {
                        if (child.Checked)
                        {
                            checkedCount++;
                        }
                        else if (child.StateImageIndex == STATE_MIXED)
                        {
                            isMixed = true;
                        }
                    }
                    parent.Checked = (checkedCount == parent.Nodes.Count);
                    if (parent.Checked)
                    {
                        parent.StateImageIndex = STATE_CHECKED;
                    }
                    else
                    {
                        parent.StateImageIndex = (checkedCount > 0 || isMixed) ? STATE_MIXED : STATE_UNCHECKED;
                    }
                }
            }
            finally
            {
                m_isPropagatingCheck = false;
            }
        }

        private void SetSubtreeChecked(TreeNode node, bool isChecked)
        {
            node.Checked = isChecked;
            node.StateImageIndex = isChecked ? STATE_CHECKED : STATE_UNCHECKED;
            foreach (TreeNode child in node.Nodes)
            {
                SetSubtreeChecked(child, isChecked);
            }
        }
    }
}
