/*
 * Hands a caller-supplied control to an internal PopUpFormEx window and tracks where that control
 * is shown: on the main screen, floating, or full screen on one monitor. Most public methods
 * simply forward to the form. The constructor subscribes to the form's close, floating,
 * full-screen and spot events and re-raises them; the close, floating and full-screen handlers
 * also update the stored display status and monitor. AddControl must be called before
 * ShowPopUpScreen or ShowFullScreenInSpecifiedMonitor, because those pass the stored control to
 * the form. An optional buffered control is hidden while the form takes over the control and is
 * shown again afterwards.
 */
namespace PopUpPanelCtrlEx
{
    public class PopUpPanelEx : System.Windows.Forms.UserControl
    {
        public const int SCREEN_POSTITION_MARGIN_IN_PIXEL = 100;

        const int MARGIN_TO_SHOW_TITLE_IN_FULL_SCREEN = 30;
        public enum DisplayStatus
        {
            MainScreen,
            FullScreen,
            Floating,
        }
        /// <summary>
        /// Raised after the pop-up form reports that it closed, once the status is back to
        /// MainScreen.
        /// </summary>
        public delegate void PopUpFormExCloseEvent();
        public event PopUpFormExCloseEvent OnPopUpFormExCloseEvent;

        /// <summary>
        /// Monitor last chosen for full screen, by detection or by the caller. It stays null until
        /// one of those runs, and it is still passed when full screen ends.
        /// </summary>
        System.Windows.Forms.Screen m_screen;
        /// <summary>
        /// One form per panel, created with the panel and reused by every show call.
        /// </summary>
        PopUpFormEx m_popUpFormEx = new PopUpFormEx();
        /// <summary>
        /// Starts as MainScreen, the enum's first member and default value.
        /// </summary>
        DisplayStatus m_displayStatus;
        System.Windows.Forms.Control m_control;
        System.Windows.Forms.Control m_bufferedControl;
        /// <summary>
        /// show is true when full screen begins and false when the view floats again or closes.
        /// </summary>
        public delegate void FullScreenEvent(bool show, System.Windows.Forms.Screen screen);
        public event FullScreenEvent OnFullScreenEvent;
        public delegate void ShowSpotEvent(bool show);
        public event ShowSpotEvent OnShowSpotEvent;
        private System.ComponentModel.IContainer components = null;
        public PopUpPanelEx()
        {
            InitializeComponent();
            // Default pop-up size until SetPopUpSize is called.
            m_popUpFormEx.SetPopUpSize(new System.Drawing.Size(640, 480));
            m_popUpFormEx.OnPopUpFormExCloseEvent += new PopUpFormEx.PopUpFormExCloseEvent(m_popUpFormEx_OnPopUpFormExCloseEvent);
            m_popUpFormEx.OnFloatingEvent += new PopUpFormEx.FloatingEvent(m_popUpFormEx_OnFloatingEvent);
            m_popUpFormEx.OnFullScreenEvent += new PopUpFormEx.FullScreenEvent(m_popUpFormEx_OnFullScreenEvent);
            m_popUpFormEx.OnShowSpotEvent += new PopUpFormEx.ShowSpotEvent(m_popUpFormEx_OnShowSpotEvent);
        }
        private void m_popUpFormEx_OnShowSpotEvent(bool isEnabled)
        {
            if (OnShowSpotEvent != null)
                OnShowSpotEvent(isEnabled);
        }

        /// <summary>
        /// If no monitor matches, m_screen keeps its previous value, which may be null, and the
        /// status still becomes FullScreen.
        /// </summary>
        void m_popUpFormEx_OnFullScreenEvent()
        {
            System.Windows.Forms.Screen[] screens = System.Windows.Forms.Screen.AllScreens;

            for (int i = 0; i < screens.Length; i++)
            {
                System.Windows.Forms.Screen scr = screens[i];
                // Picks the first monitor whose horizontal span contains the pop-up window's X
                // plus the margin. Only X is compared, so vertically stacked monitors are not told
                // apart. With monitors at X=0 and X=1920, each 1920 wide, and window X=1850, the
                // test point is 1950, so the second monitor is chosen.
                if (scr.Bounds.X <= (long)m_popUpFormEx.Location.X + SCREEN_POSTITION_MARGIN_IN_PIXEL)
                {
                    // The right-edge test is inclusive, so a point on a shared edge goes to
                    // whichever monitor comes first in AllScreens.
                    if (scr.Bounds.X + scr.Bounds.Width >= (long)m_popUpFormEx.Location.X + SCREEN_POSTITION_MARGIN_IN_PIXEL)
                    {
                        m_screen = screens[i];
                        break;
                    }
                }
            }
            m_displayStatus = DisplayStatus.FullScreen;
            if (OnFullScreenEvent != null)
                OnFullScreenEvent(true, m_screen);
        }

        void m_popUpFormEx_OnFloatingEvent()
        {
            m_displayStatus = DisplayStatus.Floating;
            if (OnFullScreenEvent != null)
                OnFullScreenEvent(false, m_screen);
        }
        public void SetTitle(string title)
        {
            m_popUpFormEx.SetTitle(title);
        }
        /// <summary>
        /// The close event is raised before the full-screen event, so close listeners run first.
        /// </summary>
        void m_popUpFormEx_OnPopUpFormExCloseEvent()
        {
            m_displayStatus = DisplayStatus.MainScreen;
            if (OnPopUpFormExCloseEvent != null)
                OnPopUpFormExCloseEvent();
            if (OnFullScreenEvent != null)
                OnFullScreenEvent(false, m_screen);
        }
        /// <summary>
        /// The display status is not changed here.
        /// </summary>
        public void ShowMainScreen()
        {
            if (m_bufferedControl != null)
                m_bufferedControl.Visible = false;

            m_popUpFormEx.ShowMainScreen();

            if (m_bufferedControl != null)
                m_bufferedControl.Visible = true;

        }
        public void RemoveControl()
        {
            m_popUpFormEx.RemoveControl();
        }
        /// <summary>
        /// MainScreen, FullScreen, Floating
        /// </summary>
        public DisplayStatus GetDisplayStatus()
        {
            return m_displayStatus;

        }
        /// <summary>
        /// Clears any buffered control left by the two-argument overload, so later show calls
        /// toggle nothing.
        /// </summary>
        public void AddControl(System.Windows.Forms.Control control)
        {
            m_control = control;
            m_bufferedControl = null;
        }
        public void AddControl(System.Windows.Forms.Control control, System.Windows.Forms.Control bufferedControl)
        {
            m_control = control;
            m_bufferedControl = bufferedControl;
        }
        public void ShowPopUpScreen()
        {
            // The status is set to Floating before the form is shown, so a listener that queries
            // it during the show already sees Floating.
            m_displayStatus = DisplayStatus.Floating;
            if(m_bufferedControl != null)
                m_bufferedControl.Visible = false;

            m_popUpFormEx.AddControl(m_control);
            m_popUpFormEx.ShowPopUpScreen();

            if (m_bufferedControl != null)
                m_bufferedControl.Visible = true;
        }
        public void ShowSpotWindowsOption(bool show)
        {
            m_popUpFormEx.ShowSpotWindowsOption(show);
        }
        public void ShowFullScreenInSpecifiedMonitor(System.Windows.Forms.Screen screen, bool show)
        {
            // Does nothing while already full screen, so a second call with another monitor does
            // not move the view. show false floats the view instead.
            if (m_displayStatus != DisplayStatus.FullScreen)
            {
                // The status is set before the form is rearranged. With show false the form is
                // still placed at the monitor's origin.
                m_displayStatus = show ? DisplayStatus.FullScreen : DisplayStatus.Floating;
                if (m_bufferedControl != null)
                    m_bufferedControl.Visible = false;


                m_popUpFormEx.AddControl(m_control);

                // The form is placed at the monitor's top-left corner and sized to its full
                // bounds. For a monitor at (1920, 0) that is 1920 by 1080, the form gets location
                // (1920, 0) and size 1920 by 1080.
                System.Drawing.Rectangle rt = screen.Bounds;
                m_screen = screen;
                m_popUpFormEx.Location = new System.Drawing.Point(rt.X, rt.Y);
                m_popUpFormEx.ShowFullScreen(show, rt.X, rt.Y, screen.Bounds.Width, screen.Bounds.Height);

                if (m_bufferedControl != null)
                    m_bufferedControl.Visible = true;
            }
        }
        public System.Windows.Forms.Screen GetPopUpScreen()
        {
            return m_screen;
        }
        public System.Drawing.Point GetPopUpLocation()
        {
            return m_popUpFormEx.GetFormLocation();
        }
        public System.Drawing.Size GetPopUpSize()
        {
            return m_popUpFormEx.GetPopUpSize();
        }
        public void SetPopUpLocation(System.Drawing.Point location)
        {
            m_popUpFormEx.SetPopUpLocation(location);
        }
        public void SetPopUpSize(System.Drawing.Size size)
        {
            m_popUpFormEx.SetPopUpSize(size);
        }
        public void SetControlVisible(int idx, bool visible)
        {
            m_popUpFormEx.SetControlVisible(idx, visible);
        }
        public void SetShowSpotSettingEnabled(bool enabled)
        {
            m_popUpFormEx.SetShowSpotSettingEnabled(enabled);
        }
        public void SetTopMost(bool topMost)
        {
            m_popUpFormEx.SetTopMost(topMost);
        }
        public bool GetTopMost()
        {
            return m_popUpFormEx.GetTopMost();
        }

        public void ShowTopMostText(string text)
        {
            m_popUpFormEx.ShowTopMostText(text);
        }
        /// <summary>
        /// Follows the designer pattern: the components container is released only on an explicit
        /// dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout for the panel: fonts scale with the system font, drawing is
        /// double-buffered, the margin is zero, and the default size is 406 by 385.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PopUpPanelEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PopUpPanelEx";
            this.Size = new System.Drawing.Size(406, 385);
            this.ResumeLayout(false);

        }
    }
}
