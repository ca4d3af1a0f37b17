/*
 * Shows a borderless, always-on-top strip across the top of one screen, hosting a ToolStrip and a
 * FlowLayoutPanel lent by the caller, and pops it up when the pointer rests at that edge.
 * SetArrangement must run first, because every timer tick returns at once until a screen is set. A
 * 50 ms timer polls the cursor. After 20 ticks inside the detection band (about one second) the
 * strip is shown; after 80 further ticks with the cursor still, it is hidden; leaving the band
 * resets all counters and hides it. The Get methods pull the hosted controls back out of the
 * layout so the caller can re-parent them.
 */
namespace VV.PopUpControl
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormTopToolInFullScreen : Form
    {
        private const int DEFAULT_MARGIN_TO_DETECT_IN_PIXEL = 0;
        private const int DEFAULT_MARGIN_TO_VISIBLE_IN_PIXEL = 5;
        private const int DEFAULT_DELAY_SHOW_TOOL_IN_SECOND = 1;

        Point m_lastCursorPosition = new Point(0, 0);
        Screen m_screen = null;
        ToolStrip m_toolStrip = null;
        FlowLayoutPanel m_flowLayoutPanel = null;
        /// <summary>
        /// When true, the detection band covers the whole screen height, so the strip stays shown
        /// wherever the cursor is on that screen.
        /// </summary>
        bool m_needExtraHeight = false;

        /// <summary>
        /// Counts ticks spent inside the band and is held at 20 once reached, so it cannot grow
        /// without bound.
        /// </summary>
        int m_detectCounter = 0;
        int m_detectNotMoveCounter = 0;
        /// <summary>
        /// Set by the idle hide. While it is set, a still cursor keeps the strip hidden until the
        /// cursor moves or leaves the band.
        /// </summary>
        bool m_isDetectedNotMove = false;

        public FormTopToolInFullScreen()
        {
            this.InitializeComponent();
            this.Visible = false;
        }

        /// <summary>
        /// Set the title
        /// </summary>
        public void SetTitle(string title)
        {
            this.lblTitle.Text = title;
        }

        /// <summary>
        /// Get the screen
        /// </summary>
        public Screen GetScreen()
        {
            return this.m_screen;
        }

        /// <summary>
        /// Enable / disable detection
        /// </summary>
        /// <param name="enabled"> True to enable detection</param>
        public void EnableDetection(bool enabled)
        {
            this.timerDetection.Enabled = enabled;
            if (!enabled)
            {
                this.m_detectCounter = 0;
                this.m_detectNotMoveCounter = 0;
                this.m_lastCursorPosition = new Point(0, 0);
                this.m_isDetectedNotMove = false;
                this.Visible = false;
            }
        }

        /// <summary>
        /// Set arrangement
        /// </summary>
        public void SetArrangement(Screen screen)
        {
            this.m_screen = screen;
            if (this.m_screen != null)
            {
                this.Location = new Point(screen.Bounds.X, screen.Bounds.Y);
                this.Width = screen.Bounds.Width;

                // The height is fixed at 170 pixels on any screen, while the width follows the
                // full screen width.
                this.Height = 170;
            }
        }

        /// <summary>
        /// Set tool strip
        /// </summary>
        public void SetToolStrip(ToolStrip toolStrip)
        {
            this.m_toolStrip = toolStrip;

            // Row 1 sits under the 50-pixel title row; adding the control here moves it out of
            // whatever container held it before.
            this.tableLayoutPanelMain.Controls.Add(this.m_toolStrip, 1, 1);
        }

        /// <summary>
        /// Set flow layout panel
        /// </summary>
        public void SetFlowLayoutPanel(FlowLayoutPanel flowLayoutPanel)
        {
            this.m_flowLayoutPanel = flowLayoutPanel;

            this.tableLayoutPanelMain.Controls.Add(this.m_flowLayoutPanel, 1, 2);
        }

        /// <summary>
        /// Get the tool strip
        /// </summary>
        public ToolStrip GetToolStrip()
        {
            // Takes the strip out of this form before returning it, so the form no longer shows
            // it.
            this.tableLayoutPanelMain.Controls.Remove(this.m_toolStrip);
            return this.m_toolStrip;
        }

        /// <summary>
        /// Get flow layout panel
        /// </summary>
        public FlowLayoutPanel GetFlowLayoutPanel()
        {
            this.tableLayoutPanelMain.Controls.Remove(this.m_flowLayoutPanel);
            return this.m_flowLayoutPanel;
        }

        /// <summary>
        /// Visible changed
        /// </summary>
        private void FormTopToolInFullScreen_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Each time the strip appears, it reasserts TopMost and takes focus so it stays
                // above other windows.
                this.TopMost = true;
                this.BringToFront();
                this.Activate();
            }
        }

        public void SetExtraHeightNeeded(bool needExtraHeight)
        {
            this.m_needExtraHeight = needExtraHeight;
        }

        private void timerDetection_Tick(object sender, EventArgs e)
        {
            if (this.m_screen == null)
            {
                return;
            }

            // The band is 5 pixels tall while the strip is hidden. Once the strip is visible, the
            // band grows to the form's height, so moving onto the strip keeps it shown.
            int height = DEFAULT_MARGIN_TO_VISIBLE_IN_PIXEL;
            if (this.Visible)
            {
                height = this.Height;
            }
            if (this.m_needExtraHeight == true)
            {
                height = this.m_screen.Bounds.Height;
            }

            // Both bounds are inclusive, so the band is height + 1 pixels tall and the right-edge
            // pixel counts.
            if (Cursor.Position.Y >= this.m_screen.Bounds.Y &&
                Cursor.Position.Y <= this.m_screen.Bounds.Y + height &&
                Cursor.Position.X >= this.m_screen.Bounds.X &&
                Cursor.Position.X <= this.m_screen.Bounds.X + this.m_screen.Bounds.Width)
            {
                this.m_detectCounter++;

                if (this.m_detectCounter < 20)
                {
                    return;
                }

                this.m_detectCounter = 20;

                // check cursor position
                if (this.m_lastCursorPosition.X != Cursor.Position.X ||
                    this.m_lastCursorPosition.Y != Cursor.Position.Y)
                {
                    // if cursor has move, update it and reset both flags
                    this.m_lastCursorPosition.X = Cursor.Position.X;
                    this.m_lastCursorPosition.Y = Cursor.Position.Y;
                    this.m_isDetectedNotMove = false;
                    this.m_detectNotMoveCounter = 0;
                }
                else
                {
                    // if cursor has not move, 
                    // hide if already detected
                    if (this.m_isDetectedNotMove == true)
                    {
                        this.Visible = false;
                        return;
                    }

                    // At 50 ms per tick, 80 unmoved ticks is about four seconds.
                    this.m_detectNotMoveCounter++;
                    // Check how long
                    if (this.m_detectNotMoveCounter >= 80)
                    {
                        // Set flag
                        this.m_isDetectedNotMove = true;
                        this.Visible = false;
                        return;
                    }
                }

                // Show top tool
                this.Visible = true;
                return;
            }

            // With the cursor outside the band, everything resets, so re-entering needs the full
            // 20-tick dwell again.
            this.m_detectCounter = 0;
            this.m_detectNotMoveCounter = 0;
            this.m_lastCursorPosition = new Point(0, 0);
            this.m_isDetectedNotMove = false;
            this.Visible = false;
        }
    }
}
