/*
 * Shows one video slot as a tile that is either empty or holds a site/camera, with an optional
 * preview image and outlined names painted over it. Mouse and drag events from the inner label and
 * preview panel are re-raised through this control's own events, so a parent handles one source
 * per tile. The parent sets the look through SetState, SetIsSpot, SetText and SetImage, and
 * UpdateGUI recolours the border and the label from the current state. A small remove button
 * appears only in states that hold a site, and a 100 ms timer hides it again after the pointer
 * leaves. Clicking it raises OnRemoveEvent and clears the tile.
 */
namespace VV.VideoViewSelectionPanelCtrl
{
    using LangTranslationLib;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class VideoViewSelectionPanelCtrl : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Translated once, when the class is first used. AutoSetState compares the label text to
        /// this exact string to decide whether the slot is empty.
        /// </summary>
        public static string EMPTY_SLOT_STRING = LangTranslator.Translate("Empty");
        public static string LOADING_STRING = LangTranslator.Translate("Loading...");
        /// <summary>
        /// Names drawn over the preview by panelPreviewImage_Paint. An empty m_camName switches the
        /// paint to a single centred line.
        /// </summary>
        private string m_siteName = "";
        private string m_camName = "";
        private Label infoTextLabel;
        private ToolTip mainToolTip;
        private Panel functionPanel;
        private Button removeBtn;
        private Panel panelPreviewImage;
        private State m_currentState;
        /// <summary>
        /// Index into m_siteColorList, set only by SetState(State, int). It is not range-checked,
        /// so a value outside 0..61 throws in UpdateGUI as soon as a site state is shown.
        /// </summary>
        private int m_currentColorIdx;
        /// <summary>
        /// Holds 62 entries, and some colours repeat (GreenYellow, LightCyan, LawnGreen,
        /// IndianRed), so two different indices can give the same tint.
        /// </summary>
        private Color[] m_siteColorList;
        /// <summary>
        /// Guards swapping and disposing panelPreviewImage.BackgroundImage in SetImage and
        /// removeBtn_Click.
        /// </summary>
        private readonly object m_lockImage;
        /// <summary>
        /// Delays hiding the remove button, so the pointer can move from the preview onto the
        /// button without the button disappearing first.
        /// </summary>
        private Timer m_removeIconTimer;
        private Font siteNameFont;
        private Font camNameFont;
        public static string SPOT_PATROL_ENABLE_STRING = LangTranslator.Translate("Spot/Patrol Scheduler is enabled");
        public static string REMOVED_STRING = LangTranslator.Translate("You have no monitoring right or site/camera has been removed.");
        /// <summary>
        /// When set, UpdateGUI leaves the outer BackColor alone, so the colour chosen in SetIsSpot
        /// stays as the frame.
        /// </summary>
        private bool m_isSpot;

        public event DragDropEvent OnDragDropEvent;

        public event DragEnterEvent OnDragEnterEvent;

        public event DragLeaveEvent OnDragLeaveEvent;

        public event DragOverEvent OnDragOverEvent;

        public event MouseDownEvent OnMouseDownEvent;

        public event MouseUpEvent OnMouseUpEvent;

        public event MouseMoveEvent OnMouseMoveEvent;

        public event MouseHoverEvent OnMouseHoverEvent;

        public event MouseDoubleClickEvent OnMouseDoubleClickEvent;

        public event RemoveEvent OnRemoveEvent;

        public VideoViewSelectionPanelCtrl()
        {
            this.m_siteColorList = new Color[] { Color.PowderBlue, Color.Orange, Color.BurlyWood, Color.Green, Color.GreenYellow, Color.BlueViolet, Color.Violet, Color.Brown, Color.Coral, Color.Cyan, Color.DarkOrange, 
                Color.DeepPink, Color.Pink, Color.RoyalBlue, Color.OrangeRed, Color.LightCyan, Color.LawnGreen, Color.IndianRed, Color.GreenYellow, Color.SeaGreen, Color.Firebrick, Color.SaddleBrown, 
                Color.Salmon, Color.Teal, Color.SteelBlue, Color.Tomato, Color.Thistle, Color.PaleVioletRed, Color.Navy, Color.MediumSlateBlue, Color.MediumPurple, Color.MediumBlue, Color.MediumAquamarine, 
                Color.Maroon, Color.Magenta, Color.Linen, Color.LimeGreen, Color.Lime, Color.LightYellow, Color.LightSteelBlue, Color.LightSlateGray, Color.LightSkyBlue, Color.LightSeaGreen, Color.LightSalmon, 
                Color.LightPink, Color.LightGreen, Color.LightGray, Color.LightGoldenrodYellow, Color.LightCyan, Color.LightCoral, Color.LightBlue, Color.LemonChiffon, Color.LawnGreen, Color.LavenderBlush, Color.Lavender, 
                Color.Khaki, Color.Ivory, Color.Indigo, Color.IndianRed, Color.HotPink, Color.Honeydew, Color.Blue
             };
            this.m_lockImage = new object();
            this.m_removeIconTimer = new Timer();
            this.siteNameFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.camNameFont = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            // InitializeComponent must run before SetState, because UpdateGUI writes to
            // infoTextLabel and functionPanel, which would still be null.
            InitializeComponent();
            DoubleBuffered = true;
            m_removeIconTimer.Interval = 100;
            m_removeIconTimer.Tick += m_removeIconTimer_Tick;
            m_removeIconTimer.Stop();
            // Gives the initial dark frame. The colour index is still 0, but it is unused for
            // Empty.
            SetState(State.Empty);
            Text = LangTranslator.Translate(Text);
            LangTranslator.TranslateAllControls(Controls);
            LangTranslator.TranslateContextMenuStrip(ContextMenuStrip);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the text as a path and widens a copy of it with a 5-unit pen. Filling the widened
        /// copy white and then the glyphs black gives a halo of about 2.5 units that stays readable
        /// over any image. Widen changes the path in place, which is why a clone is widened. The
        /// order of the two fills matters: filling black first would let the white cover the
        /// glyphs. The round join keeps sharp corners from spiking. font.Size is passed as the em
        /// height in drawing units, so the point unit of the font is not applied.
        /// </summary>
        private void DrawOutlineText(Graphics g, string text, Font font, Point p)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            using (Pen pen = new Pen(Color.Black, 5f))
            {
                pen.LineJoin = LineJoin.Round;
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddString(text, font.FontFamily, (int) font.Style, font.Size, p, StringFormat.GenericTypographic);
                    using (GraphicsPath path2 = path.Clone() as GraphicsPath)
                    {
                        path2.Widen(pen);
                        g.FillPath(Brushes.White, path2);
                        g.FillPath(Brushes.Black, path);
                    }
                }
            }
        }

        /// <summary>
        /// These handlers are attached to infoTextLabel and panelPreviewImage, not to
        /// functionPanel. Each one re-raises the event with this control as sender, so subscribers
        /// never see the inner control.
        /// </summary>
        private void functionPanel_DragDrop(object sender, DragEventArgs e)
        {
            if (this.OnDragDropEvent != null)
            {
                this.OnDragDropEvent(this, e);
            }
        }

        private void functionPanel_DragEnter(object sender, DragEventArgs e)
        {
            if (this.OnDragEnterEvent != null)
            {
                this.OnDragEnterEvent(this, e);
            }
        }

        private void functionPanel_DragLeave(object sender, EventArgs e)
        {
            if (this.OnDragLeaveEvent != null)
            {
                this.OnDragLeaveEvent(this, e);
            }
        }

        private void functionPanel_DragOver(object sender, DragEventArgs e)
        {
            if (this.OnDragOverEvent != null)
            {
                this.OnDragOverEvent(this, e);
            }
        }

        private void functionPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.OnMouseDownEvent != null)
            {
                this.OnMouseDownEvent(this, e);
            }
        }

        private void functionPanel_MouseHover(object sender, EventArgs e)
        {
            if (this.OnMouseHoverEvent != null)
            {
                this.OnMouseHoverEvent(this, e);
            }
        }

        /// <summary>
        /// For states that hold a site, hiding is only scheduled: if the pointer reaches the remove
        /// button within 100 ms, removeBtn_MouseHover stops the timer. In any other state the
        /// button is hidden at once.
        /// </summary>
        private void functionPanel_MouseLeave(object sender, EventArgs e)
        {
            if (((this.m_currentState == State.HasSite) || (this.m_currentState == State.SelectedSite)) || (this.m_currentState == State.DraggingSelectedSite))
            {
                this.m_removeIconTimer.Start();
            }
            else
            {
                this.m_removeIconTimer.Stop();
                this.functionPanel.Visible = false;
            }
        }

        private void functionPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.OnMouseMoveEvent != null)
            {
                this.OnMouseMoveEvent(this, e);
            }
        }

        private void functionPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.OnMouseUpEvent != null)
            {
                this.OnMouseUpEvent(this, e);
            }
        }

        public bool GetIsSpot()
        {
            return this.m_isSpot;
        }

        public State GetState()
        {
            return this.m_currentState;
        }

        /// <summary>
        /// The argument is not used; the label's current text is returned.
        /// </summary>
        public string GetText(string text)
        {
            return this.infoTextLabel.Text;
        }

        public void HideRemoveButton()
        {
            this.functionPanel.Visible = false;
        }

        /// <summary>
        /// Unlike the other forwarders, this one passes the original sender (the label or the
        /// preview panel). The overridden Tag copies the tile's Tag onto both of them, so handlers
        /// can still identify the tile.
        /// </summary>
        private void infoTextLabel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.OnMouseDoubleClickEvent != null)
            {
                this.OnMouseDoubleClickEvent(sender, e);
            }
        }

        /// <summary>
        /// Lays out the tile. The preview panel fills the area inside a 2-pixel padding, and the
        /// label fills the preview panel. The remove button sits in a top-right anchored panel that
        /// starts hidden. That panel is added before the preview panel, so it is drawn on top of
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.mainToolTip = new ToolTip(this.components);
            this.removeBtn = new Button();
            this.infoTextLabel = new Label();
            this.functionPanel = new Panel();
            this.panelPreviewImage = new Panel();
            this.functionPanel.SuspendLayout();
            this.panelPreviewImage.SuspendLayout();
            base.SuspendLayout();
            this.mainToolTip.ToolTipIcon = ToolTipIcon.Info;
            this.mainToolTip.ToolTipTitle = "Help";
            this.removeBtn.AllowDrop = true;
            this.removeBtn.BackColor = SystemColors.Control;
            this.removeBtn.Cursor = Cursors.Hand;
            this.removeBtn.Dock = DockStyle.Right;
            this.removeBtn.FlatAppearance.BorderColor = Color.White;
            this.removeBtn.FlatAppearance.MouseDownBackColor = Color.Yellow;
            this.removeBtn.FlatAppearance.MouseOverBackColor = SystemColors.Info;
            this.removeBtn.FlatStyle = FlatStyle.System;
            this.removeBtn.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.removeBtn.ForeColor = SystemColors.ControlText;
            this.removeBtn.Location = new Point(0, 0);
            this.removeBtn.Margin = new Padding(0);
            this.removeBtn.Name = "removeBtn";
            this.removeBtn.Size = new System.Drawing.Size(0x19, 0x17);
            this.removeBtn.TabIndex = 0;
            this.removeBtn.Text = "X";
            this.mainToolTip.SetToolTip(this.removeBtn, "Click to remove this camera/site");
            this.removeBtn.UseVisualStyleBackColor = false;
            this.removeBtn.MouseLeave += this.removeBtn_MouseLeave;
            this.removeBtn.Click += this.removeBtn_Click;
            this.removeBtn.MouseEnter += this.removeBtn_MouseHover;
            this.infoTextLabel.AllowDrop = true;
            this.infoTextLabel.BackColor = SystemColors.Control;
            this.infoTextLabel.Dock = DockStyle.Fill;
            this.infoTextLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.infoTextLabel.ForeColor = SystemColors.ControlText;
            this.infoTextLabel.Location = new Point(0, 0);
            this.infoTextLabel.Margin = new Padding(2, 0, 2, 2);
            this.infoTextLabel.Name = "infoTextLabel";
            this.infoTextLabel.Size = new System.Drawing.Size(0x113, 0x11a);
            this.infoTextLabel.TabIndex = 1;
            this.infoTextLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.infoTextLabel.MouseLeave += this.functionPanel_MouseLeave;
            this.infoTextLabel.DragOver += this.functionPanel_DragOver;
            this.infoTextLabel.MouseMove += this.functionPanel_MouseMove;
            this.infoTextLabel.MouseDoubleClick += this.infoTextLabel_MouseDoubleClick;
            this.infoTextLabel.DragDrop += this.functionPanel_DragDrop;
            this.infoTextLabel.MouseDown += this.functionPanel_MouseDown;
            this.infoTextLabel.DragLeave += this.functionPanel_DragLeave;
            this.infoTextLabel.MouseHover += this.functionPanel_MouseHover;
            this.infoTextLabel.MouseUp += this.functionPanel_MouseUp;
            this.infoTextLabel.DragEnter += this.functionPanel_DragEnter;
            this.functionPanel.AllowDrop = true;
            this.functionPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.functionPanel.AutoSize = true;
            this.functionPanel.BackColor = SystemColors.Control;
            this.functionPanel.Controls.Add(this.removeBtn);
            this.functionPanel.Location = new Point(250, 4);
            this.functionPanel.Margin = new Padding(2, 2, 2, 0);
            this.functionPanel.Name = "functionPanel";
            this.functionPanel.Size = new System.Drawing.Size(0x19, 0x17);
            this.functionPanel.TabIndex = 2;
            this.functionPanel.Visible = false;
            this.panelPreviewImage.AllowDrop = true;
            this.panelPreviewImage.BackColor = SystemColors.Control;
            this.panelPreviewImage.BackgroundImageLayout = ImageLayout.Zoom;
            this.panelPreviewImage.Controls.Add(this.infoTextLabel);
            this.panelPreviewImage.Dock = DockStyle.Fill;
            this.panelPreviewImage.ForeColor = Color.Transparent;
            this.panelPreviewImage.Location = new Point(2, 2);
            this.panelPreviewImage.Margin = new Padding(0);
            this.panelPreviewImage.Name = "panelPreviewImage";
            this.panelPreviewImage.Size = new System.Drawing.Size(0x113, 0x11a);
            this.panelPreviewImage.TabIndex = 4;
            this.panelPreviewImage.MouseLeave += this.functionPanel_MouseLeave;
            this.panelPreviewImage.Paint += this.panelPreviewImage_Paint;
            this.panelPreviewImage.DragOver += this.functionPanel_DragOver;
            this.panelPreviewImage.MouseMove += this.functionPanel_MouseMove;
            this.panelPreviewImage.MouseDoubleClick += this.infoTextLabel_MouseDoubleClick;
            this.panelPreviewImage.DragDrop += this.functionPanel_DragDrop;
            this.panelPreviewImage.MouseDown += this.functionPanel_MouseDown;
            this.panelPreviewImage.DragLeave += this.functionPanel_DragLeave;
            this.panelPreviewImage.MouseHover += this.functionPanel_MouseHover;
            this.panelPreviewImage.MouseUp += this.functionPanel_MouseUp;
            this.panelPreviewImage.DragEnter += this.functionPanel_DragEnter;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlText;
            base.Controls.Add(this.functionPanel);
            base.Controls.Add(this.panelPreviewImage);
            base.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Margin = new Padding(0);
            base.Name = "VideoViewSelectionPanelCtrl";
            base.Padding = new Padding(2);
            base.Size = new System.Drawing.Size(0x117, 0x11e);
            this.functionPanel.ResumeLayout(false);
            this.panelPreviewImage.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// A single tick is enough: the timer stops itself and hides the button, which makes the
        /// timer one-shot.
        /// </summary>
        private void m_removeIconTimer_Tick(object sender, EventArgs e)
        {
            this.m_removeIconTimer.Stop();
            this.functionPanel.Visible = false;
        }

        /// <summary>
        /// Coordinates come from the whole control's size, not the panel's. Example with Width 279
        /// and Height 286, and a site name measured at 100×20: x = 139 − 50 = 89, plus 6 = 95, and
        /// y = 143 − 20 = 123. The camera name then starts at y = 143, directly below. With no
        /// camera name, the site name is centred vertically at y = 143 − 10 = 133.
        /// </summary>
        private void panelPreviewImage_Paint(object sender, PaintEventArgs e)
        {
            if (this.m_camName != "")
            {
                this.DrawOutlineText(e.Graphics, this.m_siteName, this.siteNameFont, new Point(((int) ((base.Width / 2) - (e.Graphics.MeasureString(this.m_siteName, this.siteNameFont).Width / 2f))) + 6, ((int) ((base.Height / 2) - e.Graphics.MeasureString(this.m_siteName, this.siteNameFont).Height))));
                this.DrawOutlineText(e.Graphics, this.m_camName, this.camNameFont, new Point((int) ((base.Width / 2) - (e.Graphics.MeasureString(this.m_camName, this.camNameFont).Width / 2f)), base.Height / 2));
            }
            else
            {
                this.DrawOutlineText(e.Graphics, this.m_siteName, this.siteNameFont, new Point((int) ((base.Width / 2) - (e.Graphics.MeasureString(this.m_siteName, this.siteNameFont).Width / 2f)), (int) ((base.Height / 2) - (e.Graphics.MeasureString(this.m_siteName, this.siteNameFont).Height / 2f))));
            }
        }

        /// <summary>
        /// OnRemoveEvent is raised before anything is cleared, so subscribers still see the old
        /// state, names and image. The state field is assigned directly, so colours are not updated
        /// until the next SetState or AutoSetState call.
        /// </summary>
        private void removeBtn_Click(object sender, EventArgs e)
        {
            if (this.OnRemoveEvent != null)
            {
                this.OnRemoveEvent(this);
            }
            this.m_currentState = State.Empty;
            this.functionPanel.Visible = false;
            this.infoTextLabel.Visible = true;
            this.m_siteName = "";
            this.m_camName = "";
            lock (this.m_lockImage)
            {
                // The stored image is the clone made in SetImage, so disposing it here never
                // touches an image the caller still holds.
                if (this.panelPreviewImage.BackgroundImage != null)
                {
                    this.panelPreviewImage.BackgroundImage.Dispose();
                }
                this.panelPreviewImage.BackgroundImage = null;
                this.panelPreviewImage.Invalidate();
            }
        }

        private void removeBtn_MouseHover(object sender, EventArgs e)
        {
            this.m_removeIconTimer.Stop();
        }

        private void removeBtn_MouseLeave(object sender, EventArgs e)
        {
            this.m_removeIconTimer.Start();
        }

        public string ToolTipText
        {
            set
            {
                this.mainToolTip.SetToolTip(this.infoTextLabel, value);
            }
        }

        /// <summary>
        /// Selected states give a yellow frame, dragging states a blue frame and the rest a dark
        /// frame, unless the tile is a spot. States that hold a site tint the label and the
        /// remove-button panel with the chosen site colour. Empty-type states use the default
        /// control colour.
        /// </summary>
        private void UpdateGUI()
        {
            switch (this.m_currentState)
            {
                case State.Empty:
                    if (!this.m_isSpot)
                    {
                        base.BackColor = SystemColors.ControlDarkDark;
                    }
                    this.infoTextLabel.BackColor = SystemColors.Control;
                    this.functionPanel.BackColor = SystemColors.Control;
                    return;

                case State.SelectedEmpty:
                    if (!this.m_isSpot)
                    {
                        base.BackColor = Color.Yellow;
                    }
                    this.infoTextLabel.BackColor = SystemColors.Control;
                    this.functionPanel.BackColor = SystemColors.Control;
                    return;

                case State.HasSite:
                    if (!this.m_isSpot)
                    {
                        base.BackColor = SystemColors.ControlDarkDark;
                    }
                    this.infoTextLabel.BackColor = this.m_siteColorList[this.m_currentColorIdx];
                    this.functionPanel.BackColor = this.m_siteColorList[this.m_currentColorIdx];
                    return;

                case State.SelectedSite:
                    if (!this.m_isSpot)
                    {
                        base.BackColor = Color.Yellow;
                    }
                    this.infoTextLabel.BackColor = this.m_siteColorList[this.m_currentColorIdx];
                    this.functionPanel.BackColor = this.m_siteColorList[this.m_currentColorIdx];
                    return;

                case State.DraggingEmpty:
                    if (!this.m_isSpot)
                    {
                        base.BackColor = Color.Blue;
                    }
                    this.infoTextLabel.BackColor = SystemColors.Control;
                    this.functionPanel.BackColor = SystemColors.Control;
                    return;

                case State.DraggingSelectedSite:
                    if (!this.m_isSpot)
                    {
                        base.BackColor = Color.Blue;
                    }
                    this.infoTextLabel.BackColor = this.m_siteColorList[this.m_currentColorIdx];
                    this.functionPanel.BackColor = this.m_siteColorList[this.m_currentColorIdx];
                    return;
            }
        }

        /// <summary>
        /// Any text other than EMPTY_SLOT_STRING, including LOADING_STRING, gives HasSite. The
        /// previous colour index is kept.
        /// </summary>
        public void AutoSetState()
        {
            if (this.infoTextLabel.Text == EMPTY_SLOT_STRING)
            {
                this.SetState(State.Empty);
            }
            else
            {
                this.SetState(State.HasSite);
            }
        }

        /// <summary>
        /// Draws a 2-pixel frame in the current BackColor around the whole control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new System.Drawing.Pen(this.BackColor, 2f), 0, 0, base.Width, base.Height);
        }

        /// <summary>
        /// Clearing the flag does not restore the frame colour. The next SetState call recolours
        /// it.
        /// </summary>
        public void SetIsSpot(bool isSpot)
        {
            this.m_isSpot = isSpot;
            if (isSpot)
            {
                base.BackColor = FramePanelCtrl.DEFAULT_SPOT_COLOR;
            }
        }

        /// <summary>
        /// The caller's image is cloned, so the caller keeps ownership of it, and only the stored
        /// clone is disposed on the next swap. A null image just clears the background. The label
        /// is hidden so that the names painted on the panel replace it.
        /// </summary>
        public void SetImage(Image image, string siteName, string camName)
        {
            this.m_siteName = siteName;
            this.m_camName = camName;
            lock (this.m_lockImage)
            {
                if (this.panelPreviewImage.BackgroundImage != null)
                {
                    this.panelPreviewImage.BackgroundImage.Dispose();
                    this.panelPreviewImage.BackgroundImage = null;
                }
                if (image != null)
                {
                    this.panelPreviewImage.BackgroundImage = (Image) image.Clone();
                }
                this.infoTextLabel.Visible = false;
                this.panelPreviewImage.Invalidate();
            }
        }

        public void SetState(State type)
        {
            this.m_currentState = type;
            this.UpdateGUI();
        }

        /// <summary>
        /// colorIdx must be within 0..61 for site states, or UpdateGUI throws.
        /// </summary>
        public void SetState(State type, int colorIdx)
        {
            this.m_currentState = type;
            this.m_currentColorIdx = colorIdx;
            this.UpdateGUI();
        }

        public void SetText(string siteName)
        {
            this.infoTextLabel.Text = siteName;
        }

        /// <summary>
        /// Makes the label visible again, covering whatever SetImage painted. The one-argument
        /// overload leaves visibility as it is.
        /// </summary>
        public void SetText(string siteName, string camName)
        {
            this.infoTextLabel.Text = siteName + "\n" + camName;
            this.infoTextLabel.Visible = true;
        }

        /// <summary>
        /// The timer is stopped in both branches, so a pending hide cannot undo a show that was
        /// just requested.
        /// </summary>
        public void ShowRemoveButton()
        {
            if (((this.m_currentState == State.HasSite) || (this.m_currentState == State.SelectedSite)) || (this.m_currentState == State.DraggingSelectedSite))
            {
                this.m_removeIconTimer.Stop();
                this.functionPanel.Visible = true;
            }
            else
            {
                this.m_removeIconTimer.Stop();
                this.functionPanel.Visible = false;
            }
        }

        /// <summary>
        /// Tag is copied onto the inner controls, so a handler given one of them as sender can read
        /// the tile's Tag.
        /// </summary>
        public new object Tag
        {
            get
            {
                return  base.Tag;
            }
            set
            {
                base.Tag = value;
                this.functionPanel.Tag = value;
                this.infoTextLabel.Tag = value;
                this.panelPreviewImage.Tag = value;
            }
        }

        /// <summary>
        /// The menu is also set on the function panel and the label, so right-clicking them opens
        /// the same menu.
        /// </summary>
        public new ContextMenuStrip ContextMenuStrip
        {
            get
            {
                return base.ContextMenuStrip;
            }
            set
            {
                base.ContextMenuStrip = value;
                this.functionPanel.ContextMenuStrip = value;
                this.infoTextLabel.ContextMenuStrip = value;
            }
        }

        public delegate void DragDropEvent(object sender, DragEventArgs e);

        public delegate void DragEnterEvent(object sender, DragEventArgs e);

        public delegate void DragLeaveEvent(object sender, EventArgs e);

        public delegate void DragOverEvent(object sender, DragEventArgs e);

        public delegate void MouseDoubleClickEvent(object sender, MouseEventArgs e);

        public delegate void MouseDownEvent(object sender, MouseEventArgs e);

        public delegate void MouseHoverEvent(object sender, EventArgs e);

        public delegate void MouseMoveEvent(object sender, MouseEventArgs e);

        public delegate void MouseUpEvent(object sender, MouseEventArgs e);

        public delegate void RemoveEvent(object sender);

        /// <summary>
        /// HasSite, SelectedSite and DraggingSelectedSite count as holding a site, which
        /// ShowRemoveButton and functionPanel_MouseLeave check for. UpdateGUI handles every value.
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
    }
}
