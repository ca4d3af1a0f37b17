using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExpandablePanel
{
    /// <summary>
    /// A titled panel that holds one control. Collapsed, only its title bar shows; expanded, the
    /// control fills the rest. The control can also be popped up into a window of its own, which
    /// gives it back to the panel when it closes.
    /// </summary>
    public class ExpandablePanelCtrl : UserControl
    {
        /// <summary>
        /// Height of the title bar, the panel's whole height while it is collapsed.
        /// </summary>
        public const int TITLE_HEIGHT = 33;

        public delegate void ExpandStatusChangedEvent(object sender, bool isExpanded);
        public event ExpandStatusChangedEvent OnExpandStatusChangedEvent;

        private readonly Panel m_titlePanel = new Panel();
        private readonly Label m_titleLabel = new Label();
        private readonly Button m_expandButton = new Button();
        private readonly Button m_popUpButton = new Button();
        private readonly Panel m_contentPanel = new Panel();
        private readonly Timer m_flashingTimer = new Timer();
        private Control m_control;
        private Form m_popUpForm;
        private Size m_popUpSize = new Size(300, 600);
        private Point m_popUpPosition = new Point(100, 100);
        private FormWindowState m_popUpWindowState = FormWindowState.Normal;
        private bool m_isAlwayOnTop;
        private bool m_isExpanded = true;
        private bool m_isFlashingMenuBarColorEnabled = true;
        private bool m_isFlashOn;
        private bool m_isWarning;
        private bool m_hasAdminRight = true;

        public ExpandablePanelCtrl()
        {
            m_titleLabel.Dock = DockStyle.Fill;
            m_titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            m_titleLabel.ImageAlign = ContentAlignment.MiddleLeft;
            m_titleLabel.Padding = new Padding(4, 0, 0, 0);
            m_titleLabel.Click += delegate { ExpandCtrl(!Expanded); };

            m_expandButton.Dock = DockStyle.Right;
            m_expandButton.Width = TITLE_HEIGHT;
            m_expandButton.FlatStyle = FlatStyle.Flat;
            m_expandButton.FlatAppearance.BorderSize = 0;
            m_expandButton.Click += delegate { ExpandCtrl(!Expanded); };

            m_popUpButton.Dock = DockStyle.Right;
            m_popUpButton.Width = TITLE_HEIGHT;
            m_popUpButton.Text = "^";
            m_popUpButton.FlatStyle = FlatStyle.Flat;
            m_popUpButton.FlatAppearance.BorderSize = 0;
            m_popUpButton.Click += delegate { PopUp(); };

            m_titlePanel.Dock = DockStyle.Top;
            m_titlePanel.Height = TITLE_HEIGHT;
            m_titlePanel.BackColor = SystemColors.GradientInactiveCaption;
            m_titlePanel.Controls.Add(m_titleLabel);
            m_titlePanel.Controls.Add(m_popUpButton);
            m_titlePanel.Controls.Add(m_expandButton);

            m_contentPanel.Dock = DockStyle.Fill;

            Controls.Add(m_contentPanel);
            Controls.Add(m_titlePanel);

            // Half a second on, half a second off while an alarm is flashing.
            m_flashingTimer.Interval = 500;
            m_flashingTimer.Tick += delegate
            {
                m_isFlashOn = !m_isFlashOn;
                UpdateTitleColor();
            };
            UpdateExpandUI();
        }

        /// <summary>
        /// Setting it shows or hides the held control and raises OnExpandStatusChangedEvent when
        /// the state changes.
        /// </summary>
        public bool Expanded
        {
            get { return m_isExpanded; }
            set
            {
                bool changed = m_isExpanded != value;
                m_isExpanded = value;
                UpdateExpandUI();
                if (changed && OnExpandStatusChangedEvent != null)
                {
                    OnExpandStatusChangedEvent(this, m_isExpanded);
                }
            }
        }

        public bool ShowExpandUI
        {
            get { return m_expandButton.Visible; }
            set { m_expandButton.Visible = value; }
        }

        /// <summary>
        /// True while the held control is shown in its own window.
        /// </summary>
        public bool IsPoppedUp
        {
            get { return m_popUpForm != null; }
            set
            {
                if (value)
                {
                    PopUp();
                }
                else if (m_popUpForm != null)
                {
                    m_popUpForm.Close();
                }
            }
        }

        public void ExpandCtrl(bool expand)
        {
            Expanded = expand;
        }

        public void SetTitle(string title)
        {
            m_titleLabel.Text = LangTranslationLib.LangTranslator.Translate(title);
            if (m_popUpForm != null)
            {
                m_popUpForm.Text = m_titleLabel.Text;
            }
        }

        /// <summary>
        /// The title icon, taken from the title image list when one is set.
        /// </summary>
        public void SetImageIdx(int index)
        {
            m_titleLabel.ImageIndex = index;
        }

        public ImageList TitleImageList
        {
            get { return m_titleLabel.ImageList; }
            set { m_titleLabel.ImageList = value; }
        }

        /// <summary>
        /// Puts the control in the panel. The size is the pop-up window's first size and the
        /// image, when given, replaces the title icon.
        /// </summary>
        public void AddControl(Control control, Size size, Image image)
        {
            m_control = control;
            m_popUpSize = size;
            if (image != null)
            {
                m_titleLabel.Image = image;
            }
            control.Dock = DockStyle.Fill;
            m_contentPanel.Controls.Add(control);
            UpdateExpandUI();
        }

        /// <summary>
        /// Moves the control into a window of its own. Closing the window brings it back.
        /// </summary>
        public void PopUp()
        {
            if (m_popUpForm != null || m_control == null)
            {
                return;
            }
            m_popUpForm = new Form();
            m_popUpForm.Text = m_titleLabel.Text;
            m_popUpForm.ShowInTaskbar = false;
            m_popUpForm.StartPosition = FormStartPosition.Manual;
            m_popUpForm.Location = m_popUpPosition;
            m_popUpForm.Size = m_popUpSize;
            m_popUpForm.TopMost = m_isAlwayOnTop;
            m_contentPanel.Controls.Remove(m_control);
            m_popUpForm.Controls.Add(m_control);
            m_popUpForm.FormClosed += m_popUpForm_FormClosed;
            m_popUpForm.Show(FindForm());
            m_popUpForm.WindowState = m_popUpWindowState;
            UpdateExpandUI();
            if (OnExpandStatusChangedEvent != null)
            {
                OnExpandStatusChangedEvent(this, m_isExpanded);
            }
        }

        private void m_popUpForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form form = m_popUpForm;
            m_popUpPosition = form.Location;
            m_popUpSize = form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size;
            m_popUpWindowState = FormWindowState.Normal;
            m_popUpForm = null;
            form.Controls.Remove(m_control);
            m_contentPanel.Controls.Add(m_control);
            UpdateExpandUI();
            if (OnExpandStatusChangedEvent != null)
            {
                OnExpandStatusChangedEvent(this, m_isExpanded);
            }
        }

        public Size GetSize()
        {
            return m_popUpForm != null && m_popUpForm.WindowState == FormWindowState.Normal ? m_popUpForm.Size : m_popUpSize;
        }

        public void SetSize(Size size)
        {
            m_popUpSize = size;
            if (m_popUpForm != null)
            {
                m_popUpForm.Size = size;
            }
        }

        public Point GetPosition()
        {
            return m_popUpForm != null && m_popUpForm.WindowState == FormWindowState.Normal ? m_popUpForm.Location : m_popUpPosition;
        }

        public void SetPosition(Point point)
        {
            m_popUpPosition = point;
            if (m_popUpForm != null)
            {
                m_popUpForm.Location = point;
            }
        }

        public FormWindowState GetWindowState()
        {
            return m_popUpForm != null ? m_popUpForm.WindowState : m_popUpWindowState;
        }

        public void SetDisplayStatus(FormWindowState windowState)
        {
            m_popUpWindowState = windowState;
            if (m_popUpForm != null)
            {
                m_popUpForm.WindowState = windowState;
            }
        }

        /// <summary>
        /// The monitor the pop-up window is on, or the panel's own monitor when it is not popped
        /// up.
        /// </summary>
        public Screen GetPopUpScreen()
        {
            return m_popUpForm != null ? Screen.FromControl(m_popUpForm) : Screen.FromControl(this);
        }

        /// <summary>
        /// The user's choice that the pop-up window stays over the others.
        /// </summary>
        public void SetAlwayOnTop(bool isAlwayOnTop)
        {
            m_isAlwayOnTop = isAlwayOnTop;
            SetTopMost(isAlwayOnTop);
        }

        public bool GetAlwayOnTop()
        {
            return m_isAlwayOnTop;
        }

        /// <summary>
        /// The pop-up window's current top-most state, which the main form lowers while its own
        /// dialogs are open.
        /// </summary>
        public void SetTopMost(bool isTopMost)
        {
            if (m_popUpForm != null)
            {
                m_popUpForm.TopMost = isTopMost;
            }
        }

        public bool GetTopMost()
        {
            return m_popUpForm != null && m_popUpForm.TopMost;
        }

        /// <summary>
        /// Without the right the title is greyed and the panel stays collapsed.
        /// </summary>
        public void SetHasAdminRight(bool hasAdminRight)
        {
            m_hasAdminRight = hasAdminRight;
            if (!hasAdminRight && Expanded)
            {
                Expanded = false;
            }
            UpdateTitleColor();
        }

        public void SetWarning(bool isWarning)
        {
            m_isWarning = isWarning;
            UpdateTitleColor();
        }

        /// <summary>
        /// Starts or stops the title bar flashing.
        /// </summary>
        public void SetFlashing(bool isFlashing)
        {
            if (isFlashing && m_isFlashingMenuBarColorEnabled)
            {
                m_flashingTimer.Start();
            }
            else
            {
                m_flashingTimer.Stop();
                m_isFlashOn = false;
            }
            UpdateTitleColor();
        }

        /// <summary>
        /// Whether a flashing alarm colours the title bar at all.
        /// </summary>
        public void SetFlashingMenuBarColor(bool isEnabled)
        {
            m_isFlashingMenuBarColorEnabled = isEnabled;
            if (!isEnabled)
            {
                SetFlashing(false);
            }
        }

        private void UpdateExpandUI()
        {
            m_expandButton.Text = m_isExpanded ? "-" : "+";
            m_contentPanel.Visible = m_isExpanded && m_popUpForm == null;
            m_popUpButton.Enabled = m_control != null && m_popUpForm == null;
        }

        private void UpdateTitleColor()
        {
            if (m_isFlashOn)
            {
                m_titlePanel.BackColor = Color.Red;
            }
            else if (m_isWarning)
            {
                m_titlePanel.BackColor = Color.Orange;
            }
            else
            {
                m_titlePanel.BackColor = SystemColors.GradientInactiveCaption;
            }
            m_titleLabel.ForeColor = m_hasAdminRight ? SystemColors.ControlText : SystemColors.GrayText;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_flashingTimer.Dispose();
                if (m_popUpForm != null)
                {
                    m_popUpForm.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
