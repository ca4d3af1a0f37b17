/*
 * Shows one slot of a site/camera grid: a scaled camera snapshot with outlined company, site and
 * camera text, a colored frame for the slot's state, a remove button and an event-status button.
 * Callers drive it through SetText, SetState, CamImage and the IsTriggered, IsConnectionError and
 * IsOnFullScreen flags, and each change repaints the affected part. Mouse and drag events from the
 * inner label are forwarded as this control's own events, but only while the hidden Enabled flag
 * is true. A one-second timer hides the remove button after the pointer leaves, and a lock guards
 * every write of the event button's icon.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using LangTranslationLib;

namespace VV
{
    public partial class SiteMatrixVideoViewCtrl : UserControl
    {
        public SiteMatrixVideoViewCtrl()
        {
            // Field initializers, including the icon list and the timer declared at the bottom of
            // the class, have already run here, so both exist before this body uses them.
            InitializeComponent();
            this.DoubleBuffered = true;
            // Copies the designer ImageList into a plain list so the icons can be read by
            // EventStatus index; the loop keeps the ImageList's order.
            for (int i = 0; i < this.eventStatusImageList.Images.Count; i++)
            {
                m_eventStatusImageList.Add(eventStatusImageList.Images[i]);
            }
            // A WinForms timer, so Tick runs on the UI thread one second after Start, letting the
            // remove button linger briefly after the pointer leaves.
            m_removeIconTimer.Interval = 1000;
            m_removeIconTimer.Tick += new EventHandler(m_removeIconTimer_Tick);
            m_removeIconTimer.Stop();

            // Paints the initial Empty colors; colors are only applied through UpdateGUI.
            SetState(State.Empty);

            // Translation runs after InitializeComponent so the designer's texts already exist; at
            // this point m_contextMenuStrip is still null because no caller has set it.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
            LangTranslator.TranslateContextMenuStrip(m_contextMenuStrip);
            this.mainToolTip.ToolTipTitle = LangTranslator.Translate("Help");
        }

        /// <summary>
        /// Hides Control.Tag so one value is copied to the panel and label too; event handlers that
        /// receive those children as sender can then read the same Tag. Assigning through a
        /// Control-typed reference reaches base.Tag only and skips this copy.
        /// </summary>
        public new object Tag
        {
            get { return base.Tag; }
            set
            {
                base.Tag = value;
                buttonPanel.Tag = value;
                infoTextLabel.Tag = value;
            }
        }

        private ContextMenuStrip m_contextMenuStrip = null;
        /// <summary>
        /// Hides the base property; the menu is kept in m_contextMenuStrip so the Enabled setter
        /// can attach or detach it later without the caller setting it again.
        /// </summary>
        public ContextMenuStrip ContextMenuStrip
        {
            get
            {
                return m_contextMenuStrip;
            }
            set
            {
                m_contextMenuStrip = value;
                // While disabled the menu is stored but not attached, so right-clicking shows
                // nothing until Enabled is set to true.
                if (m_isEnabled)
                {
                    base.ContextMenuStrip = value;
                    buttonPanel.ContextMenuStrip = value;
                    infoTextLabel.ContextMenuStrip = value;
                }
                else
                {
                    base.ContextMenuStrip = null;
                    buttonPanel.ContextMenuStrip = null;
                    infoTextLabel.ContextMenuStrip = null;
                }
            }
        }

        /// <summary>
        /// Static initializers run once, when the class is first used, so these texts keep the
        /// language active at that moment.
        /// </summary>
        public static string EMPTY_SLOT_STRING = LangTranslator.Translate("Empty");
        public static string LOADING_STRING = LangTranslator.Translate("Loading...");
        public static string SPOT_THIS_GROUP_STRING = LangTranslator.Translate("Waiting for spot event...");
        public static string SPOT_OTHER_GROUP_STRING = LangTranslator.Translate("This monitor has spot association with other groups.");
        public static string PATROL_RUNNING_STRING = LangTranslator.Translate("Waiting for next patrol schedule...");
        public static string REMOVED_STRING_1 = LangTranslator.Translate("You have no monitoring right");
        /// <summary>
        /// Paired with REMOVED_STRING_1 as two parts of one message.
        /// </summary>
        public static string REMOVED_STRING_2 = LangTranslator.Translate("or site/camera has been removed.");

        /// <summary>
        /// The event button's icons, in the order of eventStatusImageList.
        /// </summary>
        private enum EventStatus
        {
            Triggered,
            ConnectionError
        }

        /// <summary>
        /// Empty-type states use the default label color; HasSite, SelectedSite and
        /// DraggingSelectedSite use the site color. Selected states give a yellow frame, dragging
        /// states a blue one.
        /// </summary>
        public enum State
        {
            Empty,
            HasSite,
            SelectedEmpty,
            SelectedSite,
            DraggingEmpty,
            DraggingSelectedSite
        }

        private string m_companyName = "";
        private string m_siteName = "";
        private string m_camName = "";
        private State m_currentState = State.Empty;

        private bool m_isOnFullScreen = false;
        private bool m_isEnabled = true;
        private bool m_isConnectionError = false;
        private bool m_isTriggered = false;
        /// <summary>
        /// -1 until IsTriggered or IsConnectionError sets an icon; FlashEventIcon and
        /// eventBtnTimer_Tick index the list with it, and index -1 throws.
        /// </summary>
        private int m_eventBtnImageIndex = -1;

        private System.Drawing.Image m_camImage = null;
        /// <summary>
        /// 62 entries, so valid color indexes are 0 to 61. Some colors appear twice (GreenYellow,
        /// LightCyan, LawnGreen, IndianRed), so two indexes can give the same color.
        /// </summary>
        private Color[] m_siteColorList = {
                                            Color.PowderBlue,
                                            Color.Orange,
                                            Color.BurlyWood,
                                            Color.Green, 
                                            Color.GreenYellow,
                                            Color.BlueViolet,
                                            Color.Violet,
                                            Color.Brown,
                                            Color.Coral,
                                            Color.Cyan,
                                            Color.DarkOrange,
                                            Color.DeepPink,
                                            Color.Pink,
                                            Color.RoyalBlue,
                                            Color.OrangeRed,
                                            Color.LightCyan,
                                            Color.LawnGreen,
                                            Color.IndianRed,
                                            Color.GreenYellow,
                                            Color.SeaGreen,
                                            Color.Firebrick,
                                            Color.SaddleBrown,
                                            Color.Salmon,
                                            Color.Teal,
                                            Color.SteelBlue,
                                            Color.Tomato,
                                            Color.Thistle,
                                            Color.PaleVioletRed,
                                            Color.Navy,
                                            Color.MediumSlateBlue,
                                            Color.MediumPurple,
                                            Color.MediumBlue,
                                            Color.MediumAquamarine,
                                            Color.Maroon,
                                            Color.Magenta,
                                            Color.Linen,
                                            Color.LimeGreen,
                                            Color.Lime,
                                            Color.LightYellow,
                                            Color.LightSteelBlue,
                                            Color.LightSlateGray,
                                            Color.LightSkyBlue,
                                            Color.LightSeaGreen,
                                            Color.LightSalmon,
                                            Color.LightPink,
                                            Color.LightGreen,
                                            Color.LightGray,
                                            Color.LightGoldenrodYellow,
                                            Color.LightCyan,
                                            Color.LightCoral,
                                            Color.LightBlue,
                                            Color.LemonChiffon,
                                            Color.LawnGreen,
                                            Color.LavenderBlush,
                                            Color.Lavender,
                                            Color.Khaki,
                                            Color.Ivory,
                                            Color.Indigo,
                                            Color.IndianRed,
                                            Color.HotPink,
                                            Color.Honeydew,
                                            Color.Blue,
        };
        
        /// <summary>
        /// Chosen by SetState(type, colorIdx) and read only for the site states in UpdateGUI;
        /// nothing here checks its range.
        /// </summary>
        private int m_currentColorIdx = 0;

        #region Drag and Drop Event (Delegate and Event Object)
        public delegate void DragDropEvent(object sender, DragEventArgs e);
        public delegate void DragEnterEvent(object sender, DragEventArgs e);
        public delegate void DragLeaveEvent(object sender, EventArgs e);
        public delegate void DragOverEvent(object sender, DragEventArgs e);
        public delegate void MouseDownEvent(object sender, MouseEventArgs e);
        public delegate void MouseUpEvent(object sender, MouseEventArgs e);
        public delegate void MouseMoveEvent(object sender, MouseEventArgs e);
        public delegate void MouseHoverEvent(object sender, EventArgs e);
        public delegate void MouseDoubleClickEvent(object sender, MouseEventArgs e);
        /// <summary>
        /// Carries only the sender, which is this control, so the handler finds the slot through it
        /// or through its Tag.
        /// </summary>
        public delegate void RemoveEvent(object sender);


        public event DragDropEvent OnDragDropEvent = null;
        public event DragEnterEvent OnDragEnterEvent = null;
        public event DragLeaveEvent OnDragLeaveEvent = null;
        public event DragOverEvent OnDragOverEvent = null;
        public event MouseDownEvent OnMouseDownEvent = null;
        public event MouseUpEvent OnMouseUpEvent = null;
        public event MouseMoveEvent OnMouseMoveEvent = null;
        public event MouseHoverEvent OnMouseHoverEvent = null;
        public event MouseDoubleClickEvent OnMouseDoubleClickEvent = null;
        public event RemoveEvent OnRemoveEvent = null;

        #endregion Drag and Drop Event

        /// <summary>
        /// Only invalidates the label; the text is drawn in infoTextLabel_Paint, and an empty
        /// company or camera name changes the layout there.
        /// </summary>
        public void SetText(string companyName, string siteName, string camName)
        {
            m_companyName = companyName;
            m_siteName = siteName;
            m_camName = camName;
            infoTextLabel.Invalidate();
        }

        /// <summary>
        /// Clears company and camera names, so the paint handler draws the site text alone,
        /// centered on one line.
        /// </summary>
        public void SetText(string siteName)
        {
            m_companyName = "";
            m_siteName = siteName;
            m_camName = "";
            infoTextLabel.Invalidate();
        }
        #region SetState
        /// <summary>
        /// Stores the state and recolors at once; the color index kept from an earlier call stays
        /// in use.
        /// </summary>
        public void SetState(State type)
        {
            m_currentState = type;
            UpdateGUI();
        }

        /// <summary>
        /// colorIdx must be 0 to 61 when type is a site state, or indexing m_siteColorList in
        /// UpdateGUI throws; for empty states it is stored but not read.
        /// </summary>
        public void SetState(State type, int colorIdx)
        {
            m_currentState = type;
            m_currentColorIdx = colorIdx;
            UpdateGUI();
        }

        /// <summary>
        /// Decides by exact ordinal comparison with the translated "Empty" text, so the slot counts
        /// as empty only if SetText was given that same string; everything else, including "",
        /// becomes HasSite.
        /// </summary>
        public void AutoSetState()
        {
            if (m_siteName == EMPTY_SLOT_STRING)
            {
                SetState(State.Empty);
            }
            else
            {
                SetState(State.HasSite);
            }
        }
        #endregion Set State

        #region IsForFullScreen
        public bool IsOnFullScreen
        {
            get
            {
                return this.m_isOnFullScreen;
            }
            // UpdateGUI turns the frame red, and the label repaint adds or removes the "Full
            // Screen" caption.
            set
            {
                this.m_isOnFullScreen = value;
                UpdateGUI();
                infoTextLabel.Invalidate();
            }
        }
        #endregion

        #region IsConnectionError
        /// <summary>
        /// Triggered outranks connection error: with both flags true the Triggered icon shows, and
        /// clearing only IsTriggered then switches to the error icon. Both setters run the same
        /// decision so the last one set never hides the other state.
        /// </summary>
        public bool IsConnectionError
        {
            get
            {
                return m_isConnectionError;
            }
            set
            {
                m_isConnectionError = value;
                // Reads the current trigger flag, so setting the error flag while triggered
                // changes nothing visible.
                if (m_isTriggered)
                {
                    m_eventBtnImageIndex = (int)EventStatus.Triggered;
                    lock (m_lockImage)
                    {
                        eventBtn.Image = m_eventStatusImageList[(int)EventStatus.Triggered];
                    }
                    eventBtn.Visible = true;
                }
                else if (m_isConnectionError)
                {
                    m_eventBtnImageIndex = (int)EventStatus.ConnectionError;
                    lock (m_lockImage)
                    {
                        eventBtn.Image = m_eventStatusImageList[(int)EventStatus.ConnectionError];
                    }
                    eventBtn.Visible = true;
                }
                else
                {
                    // With both flags false the button is hidden; m_eventBtnImageIndex keeps its
                    // last value.
                    eventBtn.Visible = false;
                }
            }
        }
        #endregion

        #region IsTriggered
        /// <summary>
        /// Shares the icon choice with IsConnectionError and also sets the button tooltip; this
        /// setter is the only place the tooltip changes, so it follows the last IsTriggered value.
        /// </summary>
        public bool IsTriggered
        {
            get
            {
                return m_isTriggered;
            }
            set
            {
                m_isTriggered = value;
                if (m_isTriggered)
                {
                    m_eventBtnImageIndex = (int)EventStatus.Triggered;
                    lock (m_lockImage)
                    {
                        eventBtn.Image = m_eventStatusImageList[(int)EventStatus.Triggered];
                    }
                    eventBtn.Visible = true;
                }
                else if (m_isConnectionError)
                {
                    m_eventBtnImageIndex = (int)EventStatus.ConnectionError;
                    lock (m_lockImage)
                    {
                        eventBtn.Image = m_eventStatusImageList[(int)EventStatus.ConnectionError];
                    }
                    eventBtn.Visible = true;
                }
                else
                {
                    eventBtn.Visible = false;
                }

                // When false the tooltip speaks of the connection error even if none is set, but
                // the button is then hidden unless the error flag is true.
                if (m_isTriggered)
                {
                    mainToolTip.SetToolTip(eventBtn, LangTranslator.Translate("Click to clear site event"));
                }
                else
                {
                    mainToolTip.SetToolTip(eventBtn, LangTranslator.Translate("Click to clear site connection error event"));
                }
            }
        }

        #endregion

        /// <summary>
        /// Hides Control.Enabled without touching base.Enabled, so the control still gets input;
        /// the forwarding handlers check m_isEnabled instead. Only the panel and label menus are
        /// switched here, not base.ContextMenuStrip.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return m_isEnabled;
            }
            set
            {
                m_isEnabled = value;
                if (m_isEnabled)
                {
                    buttonPanel.ContextMenuStrip = m_contextMenuStrip;
                    infoTextLabel.ContextMenuStrip = m_contextMenuStrip;
                }
                else
                {
                    buttonPanel.ContextMenuStrip = null;
                    infoTextLabel.ContextMenuStrip = null;
                }
            }
        }

        #region FlashEventIcon
        /// <summary>
        /// The caller drives blinking by calling this alternately with true and false; showing
        /// needs m_eventBtnImageIndex set to 0 or 1 by one of the status flags first.
        /// </summary>
        public void FlashEventIcon(bool isShow)
        {
            lock (m_lockImage)
            {
                if (isShow)
                {
                    eventBtn.Image = m_eventStatusImageList[m_eventBtnImageIndex];
                }
                else
                {
                    eventBtn.Image = null;
                }
            }
        }

        #endregion

        #region CamImage
        public System.Drawing.Image CamImage
        {
            get
            {
                return m_camImage;
            }
            // Rebuilds the cached scaled bitmap at once; the image itself is kept so each resize
            // can scale it again.
            set
            {
                m_camImage = value;
                RescaleAndSetImage(value);
            }
        }
        #endregion

        #region ToolTipText
        /// <summary>
        /// Write-only; sets the tooltip on the label, which fills almost the whole control.
        /// </summary>
        public string ToolTipText
        {
            set
            {
                mainToolTip.SetToolTip(infoTextLabel, value);
            }
        }
        #endregion

        /// <summary>
        /// Sets the frame color through this.BackColor, which OnPaint draws as the border, and the
        /// fill color of the three child controls. The frame shows only through the 2-pixel padding
        /// around the docked label.
        /// </summary>
        private void UpdateGUI()
        {
            switch (m_currentState)
            {
                case State.Empty:
                    this.BackColor = SystemColors.ControlDarkDark;
                    infoTextLabel.BackColor = Control.DefaultBackColor;
                    buttonPanel.BackColor = Control.DefaultBackColor;
                    eventBtn.BackColor = Control.DefaultBackColor;
                    break;

                case State.SelectedEmpty:
                    this.BackColor = Color.Yellow;
                    infoTextLabel.BackColor = Control.DefaultBackColor;
                    buttonPanel.BackColor = Control.DefaultBackColor;
                    eventBtn.BackColor = Control.DefaultBackColor;
                    break;

                case State.HasSite:
                    this.BackColor = SystemColors.ControlDarkDark;
                    infoTextLabel.BackColor = m_siteColorList[m_currentColorIdx];
                    buttonPanel.BackColor = m_siteColorList[m_currentColorIdx];
                    eventBtn.BackColor = m_siteColorList[m_currentColorIdx];
                    break;

                case State.SelectedSite:
                    this.BackColor = Color.Yellow;
                    infoTextLabel.BackColor = m_siteColorList[m_currentColorIdx];
                    buttonPanel.BackColor = m_siteColorList[m_currentColorIdx];
                    eventBtn.BackColor = m_siteColorList[m_currentColorIdx];
                    break;

                case State.DraggingEmpty:
                    this.BackColor = Color.Blue;
                    infoTextLabel.BackColor = Control.DefaultBackColor;
                    buttonPanel.BackColor = Control.DefaultBackColor;
                    eventBtn.BackColor = Control.DefaultBackColor;
                    break;

                case State.DraggingSelectedSite:
                    this.BackColor = Color.Blue;
                    infoTextLabel.BackColor = m_siteColorList[m_currentColorIdx];
                    buttonPanel.BackColor = m_siteColorList[m_currentColorIdx];
                    eventBtn.BackColor = m_siteColorList[m_currentColorIdx];
                    break;

                default:
                    break;
            }

            // Checked after the switch so full-screen mode overrides every state's frame color
            // with red.
            if (m_isOnFullScreen)
            {
                this.BackColor = Color.Red;
            }
        }
        #region GetState
        public State GetState()
        {
            return m_currentState;
        }
        #endregion

        #region ShowRemoveButton()
        /// <summary>
        /// Both branches stop the hide timer so a pending tick cannot hide a button just shown; the
        /// button appears only for the three site states.
        /// </summary>
        public void ShowRemoveButton()
        {
            if (m_currentState == State.HasSite || m_currentState == State.SelectedSite || m_currentState == State.DraggingSelectedSite)
            {
                m_removeIconTimer.Stop();
                buttonPanel.Visible = true;
            }
            else
            {
                m_removeIconTimer.Stop();
                buttonPanel.Visible = false;
            }
        }
        #endregion

        #region HideRemoveButton()
        /// <summary>
        /// Hides at once and leaves the timer alone; a later tick only hides the panel again.
        /// </summary>
        public void HideRemoveButton()
        {
            buttonPanel.Visible = false;
        }

        #endregion

        #region removeBtn_Click
        /// <summary>
        /// The subscriber is notified before the state changes. Only the stored state becomes Empty
        /// here; colors are repainted on the next SetState or IsOnFullScreen change.
        /// </summary>
        private void removeBtn_Click(object sender, EventArgs e)
        {
            if (OnRemoveEvent != null)
            {
                OnRemoveEvent(this);
            }

            m_currentState = State.Empty;
            buttonPanel.Visible = false;
        }
        #endregion

        #region removeBtn_MouseHover
        /// <summary>
        /// Keeps the button visible while the pointer rests on it, cancelling the countdown started
        /// when the pointer left the label.
        /// </summary>
        private void removeBtn_MouseHover(object sender, EventArgs e)
        {
            m_removeIconTimer.Stop();
        }
        #endregion

        #region removeBtn_MouseLeave
        /// <summary>
        /// Leaving the button starts the one-second countdown that hides it.
        /// </summary>
        private void removeBtn_MouseLeave(object sender, EventArgs e)
        {
            m_removeIconTimer.Start();
        }
        #endregion

        #region drawing part
        /// <summary>
        /// Draws only a 2-pixel outline in the frame color over the whole client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(this.BackColor, 2), 0, 0, this.Width, this.Height);
        }
        #endregion

        #region infoTextLabel Event

        #region infoTextLabel_DragDrop
        private void infoTextLabel_DragDrop(object sender, DragEventArgs e)
        {
            // While disabled the drop is refused and not forwarded; DragEnter and DragOver below
            // follow the same rule.
            if (!m_isEnabled)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            if (OnDragDropEvent != null)
            {
                OnDragDropEvent(this, e);
            }
        }
        #endregion

        #region infoTextLabel_DragEnter
        private void infoTextLabel_DragEnter(object sender, DragEventArgs e)
        {
            if (!m_isEnabled)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            if (OnDragEnterEvent != null)
            {
                OnDragEnterEvent(this, e);
            }
        }
        #endregion

        #region infoTextLabel_DragLeave
        /// <summary>
        /// DragLeave has no Effect to reset, so when disabled it only stops forwarding.
        /// </summary>
        private void infoTextLabel_DragLeave(object sender, EventArgs e)
        {
            if (!m_isEnabled)
            {
                return;
            }

            if (OnDragLeaveEvent != null)
            {
                OnDragLeaveEvent(this, e);
            }
        }
        #endregion

        #region infoTextLabel_DragOver
        private void infoTextLabel_DragOver(object sender, DragEventArgs e)
        {
            if (!m_isEnabled)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            if (OnDragOverEvent != null)
            {
                OnDragOverEvent(this, e);
            }
        }
        #endregion

        #region infoTextLabel_MouseHover
        private void infoTextLabel_MouseHover(object sender, EventArgs e)
        {
            if (!m_isEnabled)
            {
                return;
            }

            if (OnMouseHoverEvent != null)
            {
                OnMouseHoverEvent(this, e);
            }
        }
        #endregion

        #region m_removeIconTimer_Tick
        /// <summary>
        /// Single-shot use: stopping first keeps the timer from firing every second after hiding
        /// the panel.
        /// </summary>
        private void m_removeIconTimer_Tick(object sender, EventArgs e)
        {
            m_removeIconTimer.Stop();
            buttonPanel.Visible = false;
        }
        #endregion

        #region infoTextLabel_MouseDown
        private void infoTextLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-button presses pass even when disabled, so a subscriber still gets right
            // mouse-downs from a disabled slot; every other button is dropped.
            if (!m_isEnabled && e.Button != MouseButtons.Right)
            {
                return;
            }

            if (OnMouseDownEvent != null)
            {
                OnMouseDownEvent(this, e);
            }
        }
        #endregion

        #region infoTextLabel_MouseUp
        private void infoTextLabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (!m_isEnabled)
            {
                return;
            }

            if (OnMouseUpEvent != null)
            {
                OnMouseUpEvent(this, e);
            }
        }
        #endregion

        #region infoTextLabel_MouseLeave
        /// <summary>
        /// Uses the state, not hover, to decide: in site states the button lingers one second, in
        /// others it is hidden at once.
        /// </summary>
        private void infoTextLabel_MouseLeave(object sender, EventArgs e)
        {
            if (!m_isEnabled)
            {
                return;
            }

            if (m_currentState == State.HasSite || m_currentState == State.SelectedSite || m_currentState == State.DraggingSelectedSite)
            {
                m_removeIconTimer.Start();
            }
            else
            {
                m_removeIconTimer.Stop();
                buttonPanel.Visible = false;
            }
        }
        #endregion

        #region infoTextLabel_MouseMove
        private void infoTextLabel_MouseMove(object sender, MouseEventArgs e)
        {
            if (!m_isEnabled)
            {
                return;
            }

            if (OnMouseMoveEvent != null)
            {
                OnMouseMoveEvent(this, e);
            }
        }
        #endregion

        #region infoTextLabel_MouseDoubleClick
        /// <summary>
        /// Unlike the other forwards, this one ignores m_isEnabled and passes the label as sender
        /// instead of this control.
        /// </summary>
        private void infoTextLabel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (OnMouseDoubleClickEvent != null)
            {
                OnMouseDoubleClickEvent(sender, e);
            }
        }
        #endregion

        #region infoTextLabel_Paint
        /// <summary>
        /// Draws the cached snapshot centered in the label, then the text as outlined paths so it
        /// stays readable over any image.
        /// </summary>
        private void infoTextLabel_Paint(object sender, PaintEventArgs e)
        {
            if (m_bgBmp != null)
            {
                // Centers without scaling, since RescaleAndSetImage already fitted the bitmap; for
                // a 275x282 label and a 275x206 bitmap this gives (0, 38).
                int posX = (infoTextLabel.Width - m_bgBmp.Width) / 2;
                int posY = (infoTextLabel.Height - m_bgBmp.Height) / 2;
                e.Graphics.DrawImageUnscaled(m_bgBmp, posX, posY);
            }

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            using (Pen pen = new Pen(Color.Black, 3))
            {
                pen.LineJoin = LineJoin.Round;
                using (GraphicsPath path = new GraphicsPath())
                {
                    // The caption is skipped on labels 40 pixels high or less so it does not cover
                    // the main text in tiny cells.
                    if (m_isOnFullScreen && infoTextLabel.Height > 40)
                    {
                        path.AddString(LangTranslator.Translate("Full Screen"), infoTextLabel.Font.FontFamily, (int)infoTextLabel.Font.Style, infoTextLabel.Font.Size, new Point(3, 3), StringFormat.GenericTypographic);
                        using (GraphicsPath clone = (GraphicsPath)path.Clone())
                        {
                            // Widening a copy by the 3-pixel pen and filling it WhiteSmoke makes a
                            // halo; the original path is then filled black on top.
                            clone.Widen(pen);

                            e.Graphics.FillPath(Brushes.WhiteSmoke, clone);
                            e.Graphics.FillPath(Brushes.Black, path);
                        }
                    }
                    // Empties the path so the caption is not drawn a second time with the main
                    // text.
                    path.Reset();

                    int posX = 0, posY = 0;
                    SizeF stringSize;
                    String tmp = "";
                    // Company and site are joined as "company>site"; with no company the site name
                    // is shown alone.
                    if (m_companyName != "")
                    {
                        tmp = m_companyName + ">" + m_siteName;
                    }
                    else
                    {
                        tmp = m_siteName;
                    }

                    // With a camera name the text takes two lines: the site line ends at the
                    // vertical middle and the camera line starts there.
                    if (m_camName != "")
                    {
                        stringSize = e.Graphics.MeasureString(tmp, infoTextLabel.Font);
                        // Positions use the whole control's size, not the label's, then shift 10
                        // pixels right. For a 279x286 control and a 120x20 string: posX = 139 - 60
                        // = 79, posY = 143 - 20 = 123, drawn at (89, 123).
                        posX = (int)(this.Width / 2 - stringSize.Width / 2);
                        // A string wider than the control would give a negative X; it is clamped
                        // to 0, so long text starts at the left edge plus 10 and runs off the
                        // right.
                        posX = posX < 0 ? 0 : posX;
                        posY = (int)(this.Height / 2 - stringSize.Height);
                        path.AddString(tmp, infoTextLabel.Font.FontFamily, (int)infoTextLabel.Font.Style, infoTextLabel.Font.Size, new Point(posX + 10, posY), StringFormat.GenericTypographic);

                        stringSize = e.Graphics.MeasureString(m_camName, infoTextLabel.Font);
                        posX = (int)(this.Width / 2 - stringSize.Width / 2);
                        posX = posX < 0 ? 0 : posX;
                        posY = this.Height / 2;
                        path.AddString(m_camName, infoTextLabel.Font.FontFamily, (int)infoTextLabel.Font.Style, infoTextLabel.Font.Size, new Point(posX + 10, posY), StringFormat.GenericTypographic);
                    }
                    else
                    {
                        stringSize = e.Graphics.MeasureString(tmp, infoTextLabel.Font);
                        posX = (int)(this.Width / 2 - stringSize.Width / 2);
                        posX = posX < 0 ? 0 : posX;
                        // One line is centered vertically: half the text height above the middle
                        // instead of the full height.
                        posY = (int)(this.Height / 2 - stringSize.Height / 2);
                        path.AddString(tmp, infoTextLabel.Font.FontFamily, (int)infoTextLabel.Font.Style, infoTextLabel.Font.Size, new Point(posX + 10, posY), StringFormat.GenericTypographic);
                    }
                    using (GraphicsPath clone = (GraphicsPath)path.Clone())
                    {
                        clone.Widen(pen);

                        e.Graphics.FillPath(Brushes.WhiteSmoke, clone);
                        e.Graphics.FillPath(Brushes.Black, path);
                    }
                }
            }
        }
        #endregion

        #region eventBtnTimer_Tick
        /// <summary>
        /// Puts back the icon for the current status index; like FlashEventIcon it needs
        /// m_eventBtnImageIndex set to 0 or 1 first.
        /// </summary>
        private void eventBtnTimer_Tick(object sender, EventArgs e)
        {
            lock (m_lockImage)
            {
                if (m_eventStatusImageList[m_eventBtnImageIndex] != null)
                {
                    eventBtn.Image = m_eventStatusImageList[m_eventBtnImageIndex];
                }
            }
        }
        #endregion
        #endregion

        #region SiteMatrixVideoViewCtrl_Resize
        /// <summary>
        /// The scaled bitmap depends on the label size, so every resize rebuilds it from the kept
        /// original.
        /// </summary>
        private void SiteMatrixVideoViewCtrl_Resize(object sender, EventArgs e)
        {
            RescaleAndSetImage(m_camImage);
        }
        #endregion

        #region RescaleAndSetImage
        private Bitmap m_bgBmp;
        private Graphics m_bgGraphics;
        /// <summary>
        /// Fits the image inside the label keeping its aspect ratio, caches the result in m_bgBmp
        /// and repaints. The previous bitmap is disposed first so only one cached copy exists; a
        /// null image just clears it.
        /// </summary>
        private void RescaleAndSetImage(Image image)
        {
            m_camImage = image;
            if (m_bgBmp != null)
            {
                m_bgBmp.Dispose();
                m_bgBmp = null;
            }

            if (m_camImage == null)
            {
                m_bgBmp = null;
            }
            else
            {
                int bgWidth = infoTextLabel.Width;
                int bgHeight = infoTextLabel.Height;

                // Both sides are at least 10 pixels so a collapsed control still gives a valid
                // target size.
                if (bgWidth < 10)
                {
                    bgWidth = 10;
                }

                if (bgHeight < 10)
                {
                    bgHeight = 10;
                }

                double imageScale = (double)m_camImage.Width / m_camImage.Height;
                double bgScale = (double)bgWidth / bgHeight;
                int width = 0;
                int height = 0;
                // The wider ratio decides which side is fixed. A 640x480 image (1.33) in a 275x282
                // label (0.98) takes the full width: 275 x 206 (480*275/640 = 206.25, truncated).
                // A 480x640 image (0.75) takes the full height: 211 x 282.
                if (imageScale > bgScale)
                {
                    width = bgWidth;
                    height = (int)(m_camImage.Height * ((double)bgWidth / m_camImage.Width));
                }
                else
                {
                    height = bgHeight;
                    width = (int)(m_camImage.Width * ((double)bgHeight / m_camImage.Height));
                }

                // The truncated side must come out at least 1 pixel; Bitmap throws on a zero size,
                // which a very wide or very tall image can produce.
                m_bgBmp = new Bitmap(width, height);
                m_bgGraphics = Graphics.FromImage(m_bgBmp);
                // Drawn once at the fitted size so painting only copies pixels without scaling.
                m_bgGraphics.DrawImage(m_camImage, 0, 0, m_bgBmp.Width, m_bgBmp.Height);

            }

            infoTextLabel.Invalidate();
        }
        #endregion

        /// <summary>
        /// Shared by the status setters, FlashEventIcon and eventBtnTimer_Tick so icon writes do
        /// not overlap.
        /// </summary>
        private readonly object m_lockImage = new object();
        /// <summary>
        /// Filled in the constructor; index 0 holds the Triggered icon and 1 the ConnectionError
        /// icon.
        /// </summary>
        private List<System.Drawing.Image> m_eventStatusImageList = new List<System.Drawing.Image>();

        #region eventBtn_Click
        /// <summary>
        /// A public delegate field, not an event, so assigning with = replaces any earlier handlers
        /// and outside code may invoke it.
        /// </summary>
        public EventHandler OnEventBtnClickEvent;
        /// <summary>
        /// Forwards the click with this control as sender; clearing the status flags is left to the
        /// subscriber.
        /// </summary>
        private void eventBtn_Click(object sender, EventArgs e)
        {
            if (OnEventBtnClickEvent != null)
            {
                OnEventBtnClickEvent(this, e);
            }
        }
        #endregion

        private Timer m_removeIconTimer = new Timer();
    }
}
