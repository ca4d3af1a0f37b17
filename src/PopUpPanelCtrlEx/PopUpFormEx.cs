/*
 * Hosts a view in a window that floats or covers one screen, and keeps the floating bounds so they
 * survive trips to full screen and back. The owner puts its control in with AddControl and shows
 * it with ShowPopUpScreen or ShowFullScreen. The tool bar's clicks flip the mode and raise
 * OnFloatingEvent, OnFullScreenEvent or OnShowSpotEvent. A user close is turned into
 * ShowMainScreen, which hides the window and raises OnPopUpFormExCloseEvent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PopUpPanelCtrlEx
{
    /// <summary>
    /// The window PopUpPanelEx shows a view in, floating or full screen. Its tool bar switches
    /// between the two, offers the spot-window option and keeps the window on top. Closing it only
    /// hides it and reports the close, so the owner takes the view back.
    /// </summary>
    public class PopUpFormEx : Form
    {
        public delegate void PopUpFormExCloseEvent();
        public event PopUpFormExCloseEvent OnPopUpFormExCloseEvent;
        public delegate void FloatingEvent();
        public event FloatingEvent OnFloatingEvent;
        public delegate void FullScreenEvent();
        public event FullScreenEvent OnFullScreenEvent;
        public delegate void ShowSpotEvent(bool show);
        public event ShowSpotEvent OnShowSpotEvent;

        /// <summary>
        /// The tool bar's child order (set by the AddRange below) is the index that
        /// SetControlVisible takes.
        /// </summary>
        FlowLayoutPanel m_toolPanel = new FlowLayoutPanel();
        Button m_fullScreenButton = new Button();
        CheckBox m_showSpotCheckBox = new CheckBox();
        CheckBox m_topMostCheckBox = new CheckBox();
        Label m_topMostLabel = new Label();
        Panel m_contentPanel = new Panel();
        Control m_control;
        bool m_isFullScreen;
        /// <summary>
        /// Only floating bounds are kept here. m_popUpSize stays (0, 0) until SetPopUpSize is
        /// called or the window is first moved or resized while floating.
        /// </summary>
        Point m_popUpLocation = new Point(100, 100);
        Size m_popUpSize;

        public PopUpFormEx()
        {
            // Manual placement lets the Bounds set in ShowPopUpScreen and ShowFullScreen take
            // effect instead of the default start position.
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            m_fullScreenButton.Name = "fullScreenButton";
            m_fullScreenButton.AutoSize = true;
            m_fullScreenButton.Text = "Full Screen";
            m_fullScreenButton.Click += m_fullScreenButton_Click;
            m_showSpotCheckBox.Name = "showSpotCheckBox";
            m_showSpotCheckBox.AutoSize = true;
            m_showSpotCheckBox.Text = "Show in spot windows";
            m_showSpotCheckBox.Click += m_showSpotCheckBox_Click;
            m_topMostCheckBox.AutoSize = true;
            m_topMostCheckBox.Text = "Always on top";
            m_topMostCheckBox.Click += m_topMostCheckBox_Click;
            m_topMostLabel.AutoSize = true;
            m_toolPanel.AutoSize = true;
            m_toolPanel.Dock = DockStyle.Top;
            m_toolPanel.Controls.AddRange(new Control[] { m_fullScreenButton, m_showSpotCheckBox, m_topMostCheckBox, m_topMostLabel });
            m_contentPanel.Dock = DockStyle.Fill;
            // The fill panel is added before the tool bar because docking works from the
            // last-added control back. The top bar takes its strip first and the content fills the
            // rest; swapping these two lines would put the bar over the content.
            Controls.Add(m_contentPanel);
            Controls.Add(m_toolPanel);
            FormClosing += PopUpFormEx_FormClosing;
            Move += PopUpFormEx_MoveOrResize;
            Resize += PopUpFormEx_MoveOrResize;
        }

        private void PopUpFormEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is cancelled and turned into a hide. Closes for other
            // reasons, such as the application exiting, go through and really close the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                ShowMainScreen();
            }
        }

        /// <summary>
        /// The floating bounds are kept while floating, so the owner can save and restore them.
        /// </summary>
        private void PopUpFormEx_MoveOrResize(object sender, System.EventArgs e)
        {
            // Full-screen, maximized, minimized and hidden bounds are skipped, so that
            // ShowPopUpScreen always restores the last normal floating rectangle.
            if (Visible && !m_isFullScreen && WindowState == FormWindowState.Normal)
            {
                m_popUpLocation = Location;
                m_popUpSize = Size;
            }
        }

        private void m_fullScreenButton_Click(object sender, System.EventArgs e)
        {
            if (m_isFullScreen)
            {
                ShowPopUpScreen();
                if (OnFloatingEvent != null)
                    OnFloatingEvent();
            }
            else
            {
                // Screen.FromControl picks the screen holding the largest part of the window, so
                // full screen stays on the monitor the window is on.
                Rectangle rt = Screen.FromControl(this).Bounds;
                ShowFullScreen(true, rt.X, rt.Y, rt.Width, rt.Height);
                if (OnFullScreenEvent != null)
                    OnFullScreenEvent();
            }
        }

        private void m_showSpotCheckBox_Click(object sender, System.EventArgs e)
        {
            // Click comes after the check box has toggled, so this passes the new state. Setting
            // Checked from code raises no Click, so SetShowSpotSettingEnabled sends no event.
            if (OnShowSpotEvent != null)
                OnShowSpotEvent(m_showSpotCheckBox.Checked);
        }

        private void m_topMostCheckBox_Click(object sender, System.EventArgs e)
        {
            TopMost = m_topMostCheckBox.Checked;
        }

        public void SetTitle(string title)
        {
            Text = title;
        }

        public void AddControl(Control control)
        {
            // A null control only clears the stored reference.
            m_control = control;
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                m_contentPanel.Controls.Add(control);
            }
        }

        public void RemoveControl()
        {
            if (m_control != null)
                m_contentPanel.Controls.Remove(m_control);
            m_control = null;
        }

        public void ShowPopUpScreen()
        {
            m_isFullScreen = false;
            m_fullScreenButton.Text = "Full Screen";
            FormBorderStyle = FormBorderStyle.Sizable;
            // Restores the floating rectangle recorded by PopUpFormEx_MoveOrResize or set by the
            // owner.
            Bounds = new Rectangle(m_popUpLocation, m_popUpSize);
            Show();
            Activate();
        }

        public void ShowFullScreen(bool show, int x, int y, int width, int height)
        {
            if (!show)
            {
                ShowPopUpScreen();
                return;
            }
            // The flag is set before Bounds changes, so the Move and Resize events from the new
            // bounds are not saved as floating bounds.
            m_isFullScreen = true;
            m_fullScreenButton.Text = "Floating";
            FormBorderStyle = FormBorderStyle.None;
            Bounds = new Rectangle(x, y, width, height);
            Show();
            Activate();
        }

        /// <summary>
        /// Hides the window and reports the close; the owner then takes its view back.
        /// </summary>
        public void ShowMainScreen()
        {
            // The flag is cleared so the next show starts from the floating state.
            m_isFullScreen = false;
            Hide();
            if (OnPopUpFormExCloseEvent != null)
                OnPopUpFormExCloseEvent();
        }

        public void ShowSpotWindowsOption(bool show)
        {
            m_showSpotCheckBox.Visible = show;
        }

        public void SetShowSpotSettingEnabled(bool enabled)
        {
            m_showSpotCheckBox.Checked = enabled;
        }

        /// <summary>
        /// idx is the tool bar position: 0 full screen, 1 spot windows, 2 always on top, 3 its text.
        /// </summary>
        public void SetControlVisible(int idx, bool visible)
        {
            // An idx outside 0 to 3 makes the collection indexer throw. Hidden items leave no gap,
            // because the flow panel reflows.
            m_toolPanel.Controls[idx].Visible = visible;
        }

        public void SetTopMost(bool topMost)
        {
            TopMost = topMost;
            // Setting Checked raises no Click, so this does not call back into
            // m_topMostCheckBox_Click.
            m_topMostCheckBox.Checked = topMost;
        }

        public bool GetTopMost()
        {
            return TopMost;
        }

        public void ShowTopMostText(string text)
        {
            m_topMostLabel.Text = text;
        }

        public Point GetFormLocation()
        {
            // Returns the saved floating location, not the live Location, so a full-screen
            // position is never handed out for saving.
            return m_popUpLocation;
        }

        public Size GetPopUpSize()
        {
            return m_popUpSize;
        }

        public void SetPopUpLocation(Point location)
        {
            m_popUpLocation = location;
        }

        public void SetPopUpSize(Size size)
        {
            m_popUpSize = size;
        }
    }
}
