using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PTZCtrl
{
    /// <summary>
    /// Order matches the images in arrowImageList (up, down, left, right) and the indexes in
    /// arrowbutton, because the handlers cast a button's array index straight to Arrow.
    /// </summary>
    public enum Arrow
    {
        UPARROW = 0,
        DOWNARROW,
        LEFTARROW,
        RIGHTARROW
    };

    /// <summary>
    /// Values index magnifybutton, and the magnify handlers loop up to ZOOMOUT + 1, so a new member
    /// needs a matching button.
    /// </summary>
    public enum Magnify
    { 
        ZOOMIN = 0,
        ZOOMOUT
    };

    /// <summary>
    /// Order follows the row-major fill of the 3 x 2 settingsPanel: the first row holds focus near,
    /// open iris and wiper, the second focus far, close iris and washer. Reordering members moves
    /// the buttons on screen.
    /// </summary>
    public enum Setting
    { 
        FOCUSNEAR = 0,
        OPENIRIS,
        WIPER,
        FOCUSFAR,
        CLOSEIRIS,
        WASHER
    };

    public enum Additional
    { 
        NULL = 0,
        OFF,
        ON,
        EXIT,
        MENU,
        SELECT,
        OSD,
        PAR,
        USER1,
        USER2
    };

    /// <summary>
    /// PTZCtrl component
    /// </summary>
    public partial class PTZCtrl : UserControl
    {
        // Delegates.
        public delegate void ComboSelectEvent(object sender, string siteID, int camIndex);
        public delegate void ArrowMouseDownEvent(object sender, Arrow arrow);
        public delegate void MagnifyMouseDownEvent(object sender, EventArgs e, Magnify button);
        public delegate void GroupClickEvent(object sender, int index);
        public delegate void SettingMouseDownEvent(object sender, Setting button);
        public delegate void SettingMouseUpEvent(object sender, Setting button);
        public delegate void ClickEvent(object sender, EventArgs e);
        public delegate void MoreButtonClickEvent(object sender, EventArgs e, bool simplemode);
        public delegate void MagnifyMouseUpEvent(object sender, MouseEventArgs e, Magnify button);
        public delegate void ArrowMouseUpEvent(object sender, MouseEventArgs e, Arrow button);
        public delegate void MouseEvent(object sender, MouseEventArgs e);
        public delegate void CheckChangedEvent(object sender, EventArgs e, bool check);

        // All the event that I expose.
        public event ComboSelectEvent OnComboSelectedEvent;
        [Browsable(true)]
        public event ArrowMouseDownEvent OnPtzArrowMouseDown;
        [Browsable(true)]
        public event MagnifyMouseDownEvent OnMagnifyMouseDown;
        /// <summary>
        /// Preset and recall patrol numbers are reported 1-based, matching the button captions.
        /// Stop patrol reports a zero-based index instead.
        /// </summary>
        [Browsable(true)]
        public event GroupClickEvent OnPresetButtonClicked;
        [Browsable(true)]
        public event SettingMouseDownEvent OnSettingMouseDown;
        [Browsable(true)]
        public event SettingMouseUpEvent OnSettingMouseUp;
        [Browsable(true)]
        public event GroupClickEvent OnProgramPresetClicked;
        [Browsable(true)]
        public event GroupClickEvent OnRecallPatrolClicked;
        [Browsable(true)]
        public event GroupClickEvent OnAddDelPatrolClicked;
        [Browsable(true)]
        public event GroupClickEvent OnAdditionalClicked;
        [Browsable(true)]
        public event GroupClickEvent OnStopPatrolClicked;
        [Browsable(true)]
        public event ClickEvent OnPanTrackBarScrolled;
        [Browsable(true)]
        public event ClickEvent OnTiltTrackBarScrolled;
        [Browsable(true)]
        public event MoreButtonClickEvent OnMoreButtonClicked;
        [Browsable(true)]
        public event MagnifyMouseUpEvent OnMagnifyMouseUp;
        [Browsable(true)]
        public event ArrowMouseUpEvent OnPtzArrowMouseUpEvent;
        public event MouseEvent OnAutoMouseUpEvent;
        public event MouseEvent OnAutoMouseDownEvent;
        public event CheckChangedEvent OnAutoCheckChangedEvent;

        // Button UI
        private Button[] arrowbutton;
        private Button[] magnifybutton;
        private Button[] presetbutton;
        private Button[] settingbutton;
        private Button[] programpresetbutton;
        private Button[] recallpatrolbutton;
        private CheckBox[] addelpatrolbutton;
        private Button[] editpatrolbutton;
        private Button[] additionalbutton;
        private CheckBox autobutton;
        private Button morebutton;

        /// <summary>
        /// These mirror the Arrow values and pick the arrowbutton slot for each grid cell, so they
        /// must stay equal to the enum.
        /// </summary>
        public ushort UPARROW = 0;
        public ushort DOWNARROW = 1;
        public ushort LEFTARROW = 2;
        public ushort RIGHTARROW = 3;

        /// <summary>
        /// The button arrays are sized from these counts during construction, so changing them
        /// afterwards adds no buttons. The click handlers loop up to these counts and index the
        /// arrays, so a count must never exceed its array length.
        /// </summary>
        [Category("ControlSettings")]
        [Browsable(true)]
        public ushort PTZ_BUTTON_NUM = 4;
        [Category("ControlSettings")]
        [Browsable(true)]
        public ushort PRESET_BUTTON_NUM = 16;
        [Category("ControlSettings")]
        [Browsable(true)]
        ushort SETTING_BUTTON_NUM = 6;
        [Category("ControlSettings")]
        [Browsable(true)]
        ushort PROGRAM_PRESET_NUM = 16;
        [Category("ControlSettings")]
        [Browsable(true)]
        ushort ADDITIONAL_BUTTON_NUM = 10;

        /// <summary>
        /// Starts collapsed. The constructor's SwitchMode(true) also applies the matching layout.
        /// </summary>
        private bool simple = true;

        #region PTZ Info List
        /// <summary>
        /// One entry per added camera. camNameCBBItemText links the entry to its drop-down item,
        /// because lookups match on the displayed text rather than on the item index.
        /// </summary>
        private struct PTZInfo
        {
            public String siteID;
            public Int32 camIndex;
            public String camNameCBBItemText;
        }

        /// <summary>
        /// Keyed by "site:camera" with the site parsed as an integer, for example site "12", camera
        /// 3 gives "12:3". The values are PTZInfo structs.
        /// </summary>
        private Hashtable m_ptzInfoList = new Hashtable();
        /// <summary>
        /// Guards m_ptzInfoList. The selection handler takes the same lock, and Monitor is
        /// re-entrant, so a handler raised while AddCamera holds it on the same thread does not
        /// block.
        /// </summary>
        private Object m_lockPTZInfoList = new Object();
        #endregion
        #region Translation
        private Hashtable m_translationTable = new Hashtable();
        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PTZCtrl()
        {
            // The designer panels and image lists must exist before the Draw methods add buttons
            // to them.
            this.InitializeComponent();

            this.DrawArrow();
            this.DrawSettingsButton();
            this.DrawPreset();
            this.DrawSettingsPanel();
            this.DrawAdditional();
            // Runs last because it touches morebutton, which DrawSettingsButton creates, and
            // because it fixes the collapsed width at 122.
            this.SwitchMode(true);
        }

        #region Properties
        /// <summary>
        /// Selected index of the camera drop down list.
        /// </summary>
        public int SelectedCamIndex
        {
            // The ComboBox accepts -1 to Items.Count - 1 and throws outside that range. Setting a
            // new index raises the selection event.
            get { return this.camNameCBB.SelectedIndex; }
            set { this.camNameCBB.SelectedIndex = value; }
        }

        /// <summary>
        /// Value of the pan speed track bar.
        /// </summary>
        public int PanValue
        {
            // The designer range is 0 to 4 with a default of 2, and the TrackBar throws outside
            // its range. A programmatic set does not raise Scroll, so OnPanTrackBarScrolled does
            // not fire.
            get { return this.PanTKB.Value; }
            set { this.PanTKB.Value = value; }
        }

        /// <summary>
        /// Value of the tilt speed track bar.
        /// </summary>
        public int TiltValue
        {
            get { return this.TiltTKB.Value; }
            set { this.TiltTKB.Value = value; }
        }
        #endregion

        #region Switch Mode
        /// <summary>
        /// Simple/complicate mode.
        /// </summary>
        /// <param name="simple">True: simple mode/False: complicate mode</param>
        private void SwitchMode(bool simple)
        {
            this.simple = simple;

            if (simple)
            {
                this.morebutton.ImageKey = "plus.gif";
                this.toolTip1.SetToolTip(this.morebutton, "More...");

                // The collapsed width is fixed at 122, whatever the width was before.
                this.Size = new System.Drawing.Size(122, this.Size.Height);

                this.overallPanel.Dock = DockStyle.Fill;
                // Columns 1 to 3 get 0 percent, which hides the preset, settings and additional
                // groups while column 0 takes the whole width.
                this.overallPanel.ColumnStyles[0].SizeType = SizeType.Percent;
                this.overallPanel.ColumnStyles[0].Width = 100;
                this.overallPanel.ColumnStyles[1].SizeType = SizeType.Percent;
                this.overallPanel.ColumnStyles[1].Width = 0;
                this.overallPanel.ColumnStyles[2].SizeType = SizeType.Percent;
                this.overallPanel.ColumnStyles[2].Width = 0;
                this.overallPanel.ColumnStyles[3].SizeType = SizeType.Percent;
                this.overallPanel.ColumnStyles[3].Width = 0;
            }
            else
            {
                this.morebutton.ImageKey = "minus.gif";
                this.toolTip1.SetToolTip(this.morebutton, "Less...");

                // The expanded width is derived from the current width, for example 122 * 6.5 =
                // 793. Convert.ToInt16 throws OverflowException once the width exceeds 5041.
                this.Size = new Size(Convert.ToInt16(this.Size.Width * 6.5), this.Size.Height);

                this.overallPanel.Dock = DockStyle.Fill;
                this.overallPanel.ColumnStyles[0].SizeType = SizeType.Percent;
                // The four percentages add up to 100.
                this.overallPanel.ColumnStyles[0].Width = 14.20f;
                this.overallPanel.ColumnStyles[1].SizeType = SizeType.Percent;
                this.overallPanel.ColumnStyles[1].Width = 18.07f;
                this.overallPanel.ColumnStyles[2].SizeType = SizeType.Percent;
                this.overallPanel.ColumnStyles[2].Width = 24.10f;
                this.overallPanel.ColumnStyles[3].SizeType = SizeType.Percent;
                this.overallPanel.ColumnStyles[3].Width = 43.63f;
            }
        }
        #endregion
        #region Public functions
        /// <summary>
        /// Get current seleted camera info.
        /// </summary>
        /// <param name="siteID">Output, site ID.</param>
        /// <param name="camIndex">Output, camera index</param>
        /// <returns>True: success; False: fail, because there is no camera added into the PTZ control component.</returns>
        public Boolean GetCurrentSelectedSiteInfo(ref String siteID, ref Int32 camIndex)
        {
            // Returns false when nothing is selected, including when the list is empty.
            if (this.camNameCBB.SelectedIndex < 0)
            {
                return false;
            }

            lock (m_lockPTZInfoList)
            {
                // Matching is by displayed text, so two cameras with the same name resolve to
                // whichever one the Hashtable enumerates first. That order is unspecified. Items
                // added through AddItemToDropDownList have no entry and yield false.
                foreach (PTZInfo ptzInfo in m_ptzInfoList.Values)
                {
                    if (ptzInfo.camNameCBBItemText == Convert.ToString(this.camNameCBB.Items[this.camNameCBB.SelectedIndex]))
                    {
                        siteID = ptzInfo.siteID;
                        camIndex = ptzInfo.camIndex;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Add a camera into the PTZ control component.
        /// </summary>
        /// <param name="siteID">The site ID of the camera that is trying to be added in.</param>
        /// <param name="camIndex">The index of camera.</param>
        /// <param name="name">The camera name which will be displayed in the drop down list.</param>
        public void AddCamera(String siteID, Int32 camIndex, String name)
        {
            // The siteID must be numeric, otherwise Convert throws FormatException. "007" and "7"
            // build the same key, while the stored siteID keeps the caller's string.
            Int32 iSiteID = Convert.ToInt32(siteID);

            lock (m_lockPTZInfoList)
            {
                // A repeated site and camera pair is ignored silently, and no drop-down item is
                // added for it.
                if (false == m_ptzInfoList.ContainsKey(iSiteID + ":" + camIndex))
                {
                    this.camNameCBB.Items.Add(name);
                    // The selection is set before the entry is stored. The SelectedIndexChanged
                    // handler this raises on the first add cannot yet find the new camera. Later
                    // adds leave the index at 0 and raise nothing.
                    this.camNameCBB.SelectedIndex = 0;

                    PTZInfo ptzInfo;
                    ptzInfo.siteID = siteID;
                    ptzInfo.camIndex = camIndex;
                    ptzInfo.camNameCBBItemText = name;
                    m_ptzInfoList.Add(iSiteID + ":" + camIndex, ptzInfo);
                }
            }
        }
        /// <summary>
        /// Remove a camera that has being added into the PTZ control component.
        /// </summary>
        /// <param name="siteID">The site ID of the camera.</param>
        /// <param name="camIndex">The index of that camera.</param>
        public void RemoveCamera(String siteID, int camIndex)
        {
            Int32 iSiteID = Convert.ToInt32(siteID);

            lock (m_lockPTZInfoList)
            {
                if (true == m_ptzInfoList.ContainsKey(iSiteID + ":" + camIndex))
                {
                    // The name is read before the entry is removed, because it is the only link to
                    // the drop-down item. Only the first item with that text is removed.
                    String text = ((PTZInfo)m_ptzInfoList[iSiteID + ":" + camIndex]).camNameCBBItemText;
                    m_ptzInfoList.Remove(iSiteID + ":" + camIndex);
                    for (Int32 i = 0; i < this.camNameCBB.Items.Count; i++)
                    {
                        if (this.camNameCBB.Items[i].ToString() == text)
                        {
                            this.camNameCBB.Items.RemoveAt(i);
                            break;
                        }
                    }

                    // When exactly one camera remains, it is reselected. With more items left, the
                    // selection is not touched here.
                    if (this.camNameCBB.Items.Count == 1)
                    {
                        this.camNameCBB.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// This is a UI interface, PTZ control component will not store a lot of camera
        /// info data, so, we should use some interface to add it into the drop down
        /// list manully.
        /// </summary>
        /// <param name="text">The text you want to display in the drop down list.</param>
        public void AddItemToDropDownList(String text)
        {
            // Items added this way have no PTZInfo entry, so selecting them raises no
            // OnComboSelectedEvent.
            this.camNameCBB.Items.Add(text);
        }

        /// <summary>
        /// Remove a item from drop down list manully.
        /// </summary>
        /// <param name="text">The text you want to remove from the drop down list.</param>
        public void RemoveItemFromDropDownList(String text)
        {
            this.camNameCBB.Items.Remove(text);
        }

        /// <summary>
        /// Clear all items in the drop down list manully.
        /// </summary>
        public void ClearDropDownList()
        {
            this.camNameCBB.Items.Clear();
        }
        #endregion

        #region Arrow
        /// <summary>
        /// Draw Arrow buttons.
        /// </summary>
        private void DrawArrow()
        {
            // Uses PTZ_BUTTON_NUM as it stands during construction.
            arrowbutton = new Button[PTZ_BUTTON_NUM];

            for (ushort i = 0; i < arrowbutton.Length; i++)
            {
                this.arrowbutton[i] = new Button();

                this.arrowbutton[i].ImageList = this.arrowImageList;
                this.arrowbutton[i].Dock = DockStyle.Fill;
                this.arrowbutton[i].Padding = new Padding(0);
                this.arrowbutton[i].Margin = new Padding(0);
                // The image index equals the array index, which relies on the arrowImageList
                // order.
                this.arrowbutton[i].ImageIndex = i;
                this.arrowbutton[i].MouseDown += new MouseEventHandler(arrowbutton_MouseDown);
                this.arrowbutton[i].MouseUp += new MouseEventHandler(arrowbutton_MouseUp);
            }

            // The arrows form a cross in the 3 x 3 grid, and the centre cell (1,1) stays empty.
            this.ptzTablePanel.Controls.Add(this.arrowbutton[UPARROW], 1, 0);
            this.ptzTablePanel.Controls.Add(this.arrowbutton[DOWNARROW], 1, 2);
            this.ptzTablePanel.Controls.Add(this.arrowbutton[LEFTARROW], 0, 1);
            this.ptzTablePanel.Controls.Add(this.arrowbutton[RIGHTARROW], 2, 1);
            this.toolTip1.SetToolTip(this.arrowbutton[DOWNARROW], "Down");
            this.toolTip1.SetToolTip(this.arrowbutton[UPARROW], "Up");
            this.toolTip1.SetToolTip(this.arrowbutton[RIGHTARROW], "Right");
            this.toolTip1.SetToolTip(this.arrowbutton[LEFTARROW], "Left");
        }

        /// <summary>
        /// Arrow button clicked event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void arrowbutton_MouseDown(object sender, MouseEventArgs e)
        {
            // The sender is matched by reference against each button. A sender that is not an
            // arrow button raises nothing.
            for (int i = 0; i < PTZ_BUTTON_NUM; i++)
            {
                if (sender == this.arrowbutton[i])
                {
                    if (this.OnPtzArrowMouseDown == null)
                    {
                        return;
                    }

                    // MouseDown passes no mouse arguments, unlike MouseUp.
                    this.OnPtzArrowMouseDown.Invoke(sender, (Arrow)i);
                    return;
                }
            }
        }

        /// <summary>
        /// Arrow button mouse up event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void arrowbutton_MouseUp(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < PTZ_BUTTON_NUM; i++)
            {
                if (sender == this.arrowbutton[i])
                {
                    if (this.OnPtzArrowMouseUpEvent == null)
                    {
                        return;
                    }

                    this.OnPtzArrowMouseUpEvent.Invoke(sender, e, (Arrow)i);
                    return;
                }
            }
        }
        #endregion

        #region Settings
        /// <summary>
        /// Draw settings.
        /// </summary>
        private void DrawSettingsButton()
        {
            // Two buttons, one for each Magnify value.
            this.magnifybutton = new Button[2];
            for (ushort i = 0; i < magnifybutton.Length; i++)
            {
                this.magnifybutton[i] = new Button();

                this.magnifybutton[i].ImageList = this.magnifyImageList;
                this.magnifybutton[i].Dock = DockStyle.Fill;
                this.magnifybutton[i].Padding = new Padding(0);
                this.magnifybutton[i].Margin = new Padding(0);
                this.magnifybutton[i].MouseDown += new MouseEventHandler(magnifybutton_MouseDown);
                this.magnifybutton[i].MouseUp += new MouseEventHandler(magnifybutton_MouseUp);
            }

            // magnifyImageList stores the minus glass at 0 and the plus glass at 1, so zoom in
            // uses image 1.
            this.magnifybutton[(ushort)Magnify.ZOOMIN].ImageIndex = 1;
            this.magnifybutton[(ushort)Magnify.ZOOMOUT].ImageIndex = 0;
            this.toolTip1.SetToolTip(this.magnifybutton[(ushort)Magnify.ZOOMIN], "Zoom in");
            this.toolTip1.SetToolTip(this.magnifybutton[(ushort)Magnify.ZOOMOUT], "Zoom out");

            this.autobutton = new CheckBox();
            // The Button appearance makes the check box latch on and off. CheckedChanged reports
            // the new state.
            this.autobutton.Appearance = Appearance.Button;
            this.autobutton.ImageList = this.settingsImageList;
            this.autobutton.Dock = DockStyle.Fill;
            this.autobutton.Padding = new Padding(0);
            this.autobutton.Margin = new Padding(0);
            this.autobutton.ImageIndex = 0;
            this.autobutton.CheckedChanged += new EventHandler(autobutton_CheckedChanged);
            this.autobutton.MouseUp += new MouseEventHandler(autobutton_MouseUp);
            this.autobutton.MouseDown += new MouseEventHandler(autobutton_MouseDown);
            this.toolTip1.SetToolTip(this.autobutton, "Auto");

            this.morebutton = new Button();
            this.morebutton.ImageList = this.settingsImageList;
            this.morebutton.Dock = DockStyle.Fill;
            this.morebutton.Padding = new Padding(0);
            this.morebutton.Margin = new Padding(0);
            this.morebutton.Click += new EventHandler(morebutton_Click);
            // Matches the collapsed mode the control starts in.
            this.morebutton.ImageKey = "plus.gif";
            this.toolTip1.SetToolTip(this.morebutton, "More...");

            this.secondPanel.Controls.Add(this.magnifybutton[(ushort)Magnify.ZOOMIN], 0, 0);
            this.secondPanel.Controls.Add(this.magnifybutton[(ushort)Magnify.ZOOMOUT], 1, 0);
            this.secondPanel.Controls.Add(this.autobutton, 2, 0);
            this.secondPanel.Controls.Add(this.morebutton, 3, 0);
        }


        private void autobutton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.OnAutoCheckChangedEvent != null)
            {
                // The sender is this control, not the check box.
                this.OnAutoCheckChangedEvent.Invoke(this, e, this.autobutton.Checked);
            }
        }

        private void autobutton_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.OnAutoMouseUpEvent != null)
            {
                this.OnAutoMouseUpEvent.Invoke(this, e);
            }
        }

        private void autobutton_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.OnAutoMouseDownEvent != null)
            {
                this.OnAutoMouseDownEvent.Invoke(this, e);
            }
        }

        /// <summary>
        /// Magnify button mouse down event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void magnifybutton_MouseDown(object sender, MouseEventArgs e)
        {
            // The loop bound equals the magnifybutton length of 2.
            for (int i = 0; i < (Int32)Magnify.ZOOMOUT + 1; i++)
            {
                if (sender == this.magnifybutton[i])
                {
                    if (this.OnMagnifyMouseDown == null)
                    {
                        break;
                    }

                    this.OnMagnifyMouseDown.Invoke(sender, e, (Magnify)i);
                    return;
                }
            }
        }

        /// <summary>
        /// Magnift button mouse up event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void magnifybutton_MouseUp(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < (Int32)Magnify.ZOOMOUT + 1; i++)
            {
                if (sender == this.magnifybutton[i])
                {
                    if (this.OnMagnifyMouseUp == null)
                    {
                        break;
                    }

                    this.OnMagnifyMouseUp.Invoke(sender, e, (Magnify)i);
                    return;
                }
            }
        }

        /// <summary>
        /// More button clicked event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void morebutton_Click(object sender, EventArgs e)
        {
            if (this.simple)
            {
                // Toggles the mode, so this.simple holds the new state by the time the event is
                // raised.
                this.SwitchMode(false);
            }
            else
            {
                this.SwitchMode(true);   
            }

            if (this.OnMoreButtonClicked != null)
            {
                // A simplemode of true means the panel has just collapsed.
                this.OnMoreButtonClicked.Invoke(this, e, this.simple);
            }
        }
        #endregion

        #region Preset
        /// <summary>
        /// Draw presets.
        /// </summary>
        private void DrawPreset()
        {
            this.presetPanel.Dock = DockStyle.Fill;

            this.presetbutton = new Button[PRESET_BUTTON_NUM];

            for (ushort i = 0; i < presetbutton.Length; i++)
            {
                this.presetbutton[i] = new Button();

                this.presetbutton[i].Dock = DockStyle.Fill;
                this.presetbutton[i].Padding = new Padding(0);
                this.presetbutton[i].Margin = new Padding(0);
                this.presetbutton[i].TextAlign = ContentAlignment.MiddleCenter;

                // Only the first button gets a new 7-point font built from its default family.
                if (i == 0)
                {
                    this.presetbutton[i].Font = new Font(this.presetbutton[i].Font.FontFamily, 7);
                }
                else
                {
                    // The other buttons share the same Font instance as button 0.
                    this.presetbutton[i].Font = this.presetbutton[0].Font;
                }
                this.presetbutton[i].Text = (i + 1).ToString();

                this.presetbutton[i].Click += new EventHandler(presetbutton_Click);
            }

            ushort numIndex = 0;

            // Fills row by row. The 4 x 4 grid places 16 buttons, so RowCount * ColumnCount must
            // not exceed PRESET_BUTTON_NUM.
            for (ushort y = 0; y < presetPanel.RowCount; y++)
            {
                for (ushort x = 0; x < presetPanel.ColumnCount; x++)
                {
                    this.presetPanel.Controls.Add(this.presetbutton[numIndex], x, y); ;
                    numIndex++;
                }
            }
        }

        /// <summary>
        /// Preset button clicked event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void presetbutton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < PRESET_BUTTON_NUM; i++)
            {
                if (sender == this.presetbutton[i])
                {
                    if (this.OnPresetButtonClicked == null)
                    {
                        return;
                    }

                    // Reports button i as preset i + 1, for example the top-left button gives 1.
                    this.OnPresetButtonClicked.Invoke(sender, i + 1);
                    return;
                }
            }
        }
        #endregion

        #region Settings panel
        /// <summary>
        /// Draw settings panel.
        /// </summary>
        private void DrawSettingsPanel()
        {
            this.settingbutton = new Button[SETTING_BUTTON_NUM];

            for (ushort i = 0; i < settingbutton.Length; i++)
            {
                this.settingbutton[i] = new Button();

                this.settingbutton[i].ImageList = this.settingsImageList;
                this.settingbutton[i].Dock = DockStyle.Fill;
                this.settingbutton[i].Padding = new Padding(0);
                this.settingbutton[i].Margin = new Padding(0);
                this.settingbutton[i].MouseDown += new MouseEventHandler(PTZCtrl_MouseDown);
                this.settingbutton[i].MouseUp += new MouseEventHandler(PTZCtrl_MouseUp);
            }

            // Wiper and washer have no image, only text. The image keys must exist in
            // settingsImageList.
            this.settingbutton[(ushort)Setting.FOCUSNEAR].ImageKey = "focusnear.gif";
            this.settingbutton[(ushort)Setting.FOCUSFAR].ImageKey = "focusfar.gif";
            this.settingbutton[(ushort)Setting.OPENIRIS].ImageKey = "openiris.gif";
            this.settingbutton[(ushort)Setting.CLOSEIRIS].ImageKey = "closeiris.gif";
            this.settingbutton[(ushort)Setting.WIPER].Text = "Wiper";
            this.settingbutton[(ushort)Setting.WASHER].Text = "Washer";
            this.toolTip1.SetToolTip(this.settingbutton[(ushort)Setting.FOCUSNEAR], "Focus near");
            this.toolTip1.SetToolTip(this.settingbutton[(ushort)Setting.FOCUSFAR], "Focus far");
            this.toolTip1.SetToolTip(this.settingbutton[(ushort)Setting.OPENIRIS], "Open Iris");
            this.toolTip1.SetToolTip(this.settingbutton[(ushort)Setting.CLOSEIRIS], "Close Iris");

            ushort numIndex = 0;

            // The 3 x 2 grid holds exactly SETTING_BUTTON_NUM (6) buttons.
            for (ushort y = 0; y < settingsPanel.RowCount; y++)
            {
                for (ushort x = 0; x < settingsPanel.ColumnCount; x++)
                {
                    this.settingsPanel.Controls.Add(this.settingbutton[numIndex], x, y);
                    numIndex++;
                }
            }
        }

        /// <summary>
        /// Release the settings button.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void PTZCtrl_MouseUp(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < SETTING_BUTTON_NUM; i++)
            {
                if (sender == this.settingbutton[i])
                {
                    if (this.OnSettingMouseUp == null)
                    {
                        return;
                    }

                    // The array index is cast to Setting, which relies on the enum order matching
                    // the creation order.
                    this.OnSettingMouseUp.Invoke(sender, (Setting)i);
                    return;
                }
            }
        }

        /// <summary>
        /// Push the setting buttons.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void PTZCtrl_MouseDown(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < SETTING_BUTTON_NUM; i++)
            {
                if (sender == this.settingbutton[i])
                {
                    if (this.OnSettingMouseDown == null)
                    {
                        return;
                    }

                    this.OnSettingMouseDown.Invoke(sender, (Setting)i);
                    return;
                }
            }
        }
        #endregion

        #region Draw Additional
        /// <summary>
        /// Draw addtional.
        /// </summary>
        private void DrawAdditional()
        {
            this.recallpatrolbutton = new Button[PROGRAM_PRESET_NUM];

            for (ushort i = 0; i < recallpatrolbutton.Length; i++)
            {
                this.recallpatrolbutton[i] = new Button();

                this.recallpatrolbutton[i].Dock = DockStyle.Fill;
                this.recallpatrolbutton[i].Padding = new Padding(0);
                this.recallpatrolbutton[i].Margin = new Padding(0);
                this.recallpatrolbutton[i].TextAlign = ContentAlignment.MiddleCenter;
                // Captions are 1-based, "Patrol 1" to "Patrol 16".
                this.recallpatrolbutton[i].Text = "Patrol " + (i + 1).ToString() ;

                this.recallpatrolbutton[i].Click += new EventHandler(recallpatrol_Click);
                this.recallpatrolbutton[i].Enabled = true;
            }

            ushort numIndex = 0;

            // Places RowCount * ColumnCount buttons, 4 in the designer layout. That product must
            // not exceed PROGRAM_PRESET_NUM.
            for (ushort y = 0; y < patrolPanel.RowCount; y++)
            {
                for (ushort x = 0; x < patrolPanel.ColumnCount; x++)
                {
                    this.patrolPanel.Controls.Add(this.recallpatrolbutton[numIndex], x, y);
                    numIndex++;
                }
            }
        }

        /// <summary>
        /// Additional button clicked event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void additional_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ADDITIONAL_BUTTON_NUM; i++)
            {
                if (sender == this.additionalbutton[i])
                {
                    if (this.OnAdditionalClicked == null)
                    {
                        return;
                    }

                    this.OnAdditionalClicked.Invoke(sender, i + 1);
                    return;
                }
            }
        }

        /// <summary>
        /// Edit button clicked event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void editbutton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < PROGRAM_PRESET_NUM; i++)
            {
                if (sender == this.editpatrolbutton[i])
                {
                    if (this.OnAddDelPatrolClicked == null)
                    {
                        return;
                    }

                    this.OnAddDelPatrolClicked.Invoke(sender, i + 1);
                    return;
                }
            }
        }

        /// <summary>
        /// Add/del checked event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void addelpatrolbutton_CheckedChanged(object sender, EventArgs e)
        {
            Int32 index = 0;
            Boolean ischecked = false;
            for (Int32 i = 0; i < 2; i++)
            {
                if (sender == this.addelpatrolbutton[i])
                {
                    index = i;
                    ischecked = addelpatrolbutton[index].Checked;
                    break;
                }
            }

            if (index == 0)
            {
                if (ischecked)
                {
                    if (this.addelpatrolbutton[1].Checked)
                    {
                        this.addelpatrolbutton[1].Checked = false;
                    }
                }
            }
            if (index == 1)
            {
                if (ischecked)
                {
                    if (this.addelpatrolbutton[0].Checked)
                    {
                        this.addelpatrolbutton[0].Checked = false;
                    }
                }
            }

            if (false == this.addelpatrolbutton[0].Checked && false == this.addelpatrolbutton[1].Checked)
            {
                this.SetAddDelButtonEnable(false);
            }
            else
            {
                this.SetAddDelButtonEnable(true);
            }
        }

        /// <summary>
        /// Set add/del button enable flag.
        /// </summary>
        /// <param name="enable">True:Enable; False:Disable;</param>
        private void SetAddDelButtonEnable(bool enable)
        {
            for (ushort i = 0; i < editpatrolbutton.Length; i++)
            {
                this.editpatrolbutton[i].Enabled = enable;
            }
        }

        /// <summary>
        /// Recall patrol clicked event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void recallpatrol_Click(object sender, EventArgs e)
        {
            for (Int32 i = 0; i < PROGRAM_PRESET_NUM; i++)
            {
                if (sender == this.recallpatrolbutton[i])
                {
                    if (this.OnRecallPatrolClicked != null)
                    {
                        // Reports button i as patrol i + 1.
                        this.OnRecallPatrolClicked.Invoke(sender, i + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Reports the zero-based index of the first enabled recall button. The shown code only
        /// enables or disables them together, so the index is 0 when they are enabled, and nothing
        /// fires when all are disabled.
        /// </summary>
        void StopPatrolBtn_Click(object sender, EventArgs e)
        {
            for (Int32 i = 0; i < PROGRAM_PRESET_NUM; i++)
            {
                if (this.recallpatrolbutton[i].Enabled)
                {
                    if (this.OnStopPatrolClicked != null)
                    {
                        this.OnStopPatrolClicked.Invoke(sender, i);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Program preset clicked event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void programpreset_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < PROGRAM_PRESET_NUM; i++)
            {
                if (sender == this.programpresetbutton[i])
                {
                    if (this.OnProgramPresetClicked == null)
                    {
                        return;
                    }

                    this.OnProgramPresetClicked.Invoke(sender, i + 1);
                    return;
                }
            }
        }
        #endregion

        #region public interfaces
        /// <summary>
        /// Set information for the left side buttons in the PTZ Control component.
        /// </summary>
        /// <param name="index">The index of the left side buttons, the operation interface will give a enum value for using this.</param>
        /// <param name="text">The text you want to be displayed in the button.</param>
        /// <param name="enable">Set enable status for corresponding button.</param>
        public void SetAdditionalButton(Int32 index, String text, bool enable)
        { 
            this.additionalbutton[index].Text = text;
            this.additionalbutton[index].Enabled = enable;
        }

        /// <summary>
        /// Set add/del button enable flag.
        /// </summary>
        /// <param name="enable">True:Enable; False:Disable;</param>
        public void SetAddDelPatrolEnable(bool enable)
        {
            for (ushort i = 0; i < addelpatrolbutton.Length; i++)
            {
                this.addelpatrolbutton[i].Enabled = enable;
            }
        }

        /// <summary>
        /// Set Recall patrol enable flag.
        /// </summary>
        /// <param name="enable">True:Enable; False:Disable;</param>
        public void SetRecallPatrolEnable(bool enable)
        {
            for (ushort i = 0; i < recallpatrolbutton.Length; i++)
            {
                recallpatrolbutton[i].Enabled = enable;
            }
        }
        #endregion

        #region Track bar
        /// <summary>
        /// Pan track bar scrolled.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void PanTKB_Scroll(object sender, EventArgs e)
        {
            if (this.OnPanTrackBarScrolled != null)
            {
                this.OnPanTrackBarScrolled.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Tilt track bar scrolled.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void TiltTKB_Scroll(object sender, EventArgs e)
        {
            if (this.OnTiltTrackBarScrolled != null)
            {
                this.OnTiltTrackBarScrolled.Invoke(sender, e);
            }
        }
        #endregion

        #region Override functions.
        /// <summary>
        /// Height of ptzTablePanel when ptzTablePanel_SizeChanged last squared it.
        /// </summary>
        private int m_ptzTablePanelHeight = -1;
        /// <summary>
        /// Width of ptzTablePanel when secondPanel_Resize last sized secondPanel from it.
        /// </summary>
        private int m_secondPanelForWidth = -1;

        /// <summary>
        /// Resize arrow buttons when pan size changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        private void ptzTablePanel_SizeChanged(object sender, EventArgs e)
        {
            // The docked panel's cell gives it back its own width each time, so only a new height
            // is acted on; under Mono the two would otherwise resize each other without end.
            if (this.ptzTablePanel.Height == this.m_ptzTablePanelHeight)
            {
                return;
            }
            this.m_ptzTablePanelHeight = this.ptzTablePanel.Height;

            // Centres a square of side Height. For example, 162 x 135 gives an offset of |135 -
            // 162| / 2 = 13 and a size of 135 x 135.
            this.ptzTablePanel.Location = new System.Drawing.Point(Math.Abs((this.ptzTablePanel.Height - this.ptzTablePanel.Width) / 2), this.ptzTablePanel.Location.Y);
            // Setting Size raises SizeChanged again, with the same height, so that pass returns.
            this.ptzTablePanel.Size = new System.Drawing.Size(this.ptzTablePanel.Height, this.ptzTablePanel.Height);
        }

        /// <summary>
        /// Resize magnify button panel when pan size changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        private void secondPanel_Resize(object sender, EventArgs e)
        {
            // As for ptzTablePanel, the cell gives the docked panel its own size back, so only a
            // new width of ptzTablePanel is acted on.
            if (this.ptzTablePanel.Width == this.m_secondPanelForWidth)
            {
                return;
            }
            this.m_secondPanelForWidth = this.ptzTablePanel.Width;

            // Height is a quarter of the width so that four buttons sit in one row, for example a
            // width of 162 gives a height of 40.
            this.secondPanel.Size = new System.Drawing.Size(this.ptzTablePanel.Width, this.ptzTablePanel.Width / 4);
        }

        /// <summary>
        /// Camera name changed event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        private void camNameCBB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.camNameCBB.SelectedIndex < 0)
            {
                return;
            }

            lock (this.m_lockPTZInfoList)
            {
                foreach (PTZInfo ptzInfo in m_ptzInfoList.Values)
                {
                    // The camera is found by displayed text, the same way as in
                    // GetCurrentSelectedSiteInfo.
                    if (ptzInfo.camNameCBBItemText == this.camNameCBB.Items[this.camNameCBB.SelectedIndex].ToString())
                    {
                        if (this.OnComboSelectedEvent == null)
                        {
                            break;
                        }

                        // The loop breaks straight after the call, so the enumeration never
                        // resumes after a subscriber has changed the table.
                        this.OnComboSelectedEvent.Invoke(this, ptzInfo.siteID, ptzInfo.camIndex);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Module interface for OnMouseHover.
        /// </summary>
        /// <param name="e">Event parameters.</param>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
        }

        /// <summary>
        /// Module interface to be overrided for OnMouseLeave.
        /// </summary>
        /// <param name="e">Event parameters.</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Accept Hover event for the overall panel.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void overallPanel_MouseHover(object sender, EventArgs e)
        {
            this.OnMouseHover(e);
        }

        /// <summary>
        /// Accept MouseLeave event for the overall panel.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void overallPanel_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        /// <summary>
        /// Accept MouseHover event for the pan/tilt/zoom panel.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void ptzTablePanel_MouseHover(object sender, EventArgs e)
        {
            this.OnMouseHover(e);
        }

        /// <summary>
        /// Accept MouseLeave event for the pan/tilt/zoom panel.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void ptzTablePanel_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        // Add the size of the trackbars.
        /// <summary>
        /// Set settings size.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void Settings_SizeChanged(object sender, EventArgs e)
        {
            // Each track bar fills the width left beside the label column.
            this.PanTKB.Width = this.Settings.Width - this.label1.Width;
            this.TiltTKB.Width = this.Settings.Width - this.label1.Width;
            // For example, a 271 x 197 group gives a 203 x 61 panel, with left (271 - 203) / 2 =
            // 34 and top 197 - 61 = 136, so the panel sits centred against the bottom edge.
            this.settingsPanel.Height = (Int32)(this.Settings.Height / 3.2);
            this.settingsPanel.Width = (Int32)(this.Settings.Width / 1.33);
            this.settingsPanel.Left = (this.Settings.Width - this.settingsPanel.Width) / 2;
            this.settingsPanel.Top = this.Settings.Height - this.settingsPanel.Height;
        }
        #endregion

        #region Automatically translate all controls under this control
        /// <summary>
        /// Set the translation table in the PTZ control.
        /// </summary>
        /// <param name="translationTable"></param>
        public void SetTranslationTable(Hashtable translationTable)
        {
            // Stores the caller's table itself. A null table makes every later lookup throw.
            this.m_translationTable = translationTable;
        }

        /// <summary>
        /// Translate one specific string.
        /// </summary>
        /// <param name="text">The string you want to be translated.</param>
        /// <returns>New string.</returns>
        string Translate(String text)
        {
            // An empty table leaves every text as it is.
            if (m_translationTable.Count == 0)
            {
                return text;
            }

            string textNew = text;
            if (m_translationTable.ContainsKey(text))
            {
                // A key that is missing keeps the original text. A null value becomes an empty
                // string.
                textNew = Convert.ToString(m_translationTable[text]);
            }

            return textNew;
        }

        /// <summary>
        /// Interface for fire the Translation.
        /// </summary>
        public void Translate()
        {
            // The control's own caption is translated first, then every child.
            this.Text = Translate(this.Text);

            TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Translate all menu strip. This function is used for the return value of
        /// TranslateAllControls()
        /// </summary>
        /// <param name="toolStripItem">The ToolStripItem's pointer.</param>
        private void TranslateMenuStrip(ToolStripItem toolStripItem)
        {
            toolStripItem.Text = Translate(toolStripItem.Text);

            if (toolStripItem is ToolStripMenuItem)
            {
                ToolStripMenuItem child = (ToolStripMenuItem)toolStripItem;

                for (Int32 i = 0; i < child.DropDownItems.Count; i++)
                {
                    child.DropDownItems[i].Text = Translate(child.DropDownItems[i].Text);
                    if (child.DropDownItems[i] != null)
                    {
                        TranslateMenuStrip(child.DropDownItems[i]);
                    }
                }
            }
            else if (toolStripItem is ToolStripDropDownButton)
            {
                ToolStripDropDownButton button = (ToolStripDropDownButton)toolStripItem;
                for (Int32 i = 0; i < button.DropDownItems.Count; i++)
                {
                    button.DropDownItems[i].Text = Translate(button.DropDownItems[i].Text);
                    if (button.DropDownItems[i] != null)
                    {
                        TranslateMenuStrip(button.DropDownItems[i]);
                    }
                }
            }
        }

        /// <summary>
        /// This function will find all controls under this control, and translate
        /// the context of these controls.
        /// </summary>
        /// <param name="controls">The control's pointer.</param>
        public void TranslateAllControls(Control.ControlCollection controls)
        {
            // Any exception stops the rest of this collection silently. A nested collection has
            // its own catch, so a failure there does not stop its siblings.
            try
            {
                foreach (Control control in controls)
                {
                    // Set the control's text.
                    control.Text = Translate(control.Text);

                    // MenuStrip derives from ToolStrip, so it must be tested first. Strip items
                    // are not controls, so they are reached through Items rather than Controls.
                    if (control is MenuStrip)
                    {
                        MenuStrip menu = (MenuStrip)control;

                        // Recursion to translate all the controls in it.
                        foreach (ToolStripItem item in menu.Items)
                        {
                            TranslateMenuStrip(item);
                        }
                    }
                    else if (control is ToolStrip)
                    {
                        ToolStrip strip = (ToolStrip)control;

                        strip.Text = Translate(strip.Text);

                        // Recursion to translate all the controls in it.
                        foreach (ToolStripItem item in strip.Items)
                        {
                            TranslateMenuStrip(item);
                        }
                    }
                    else
                    {
                        // Recursion to translate all the controls in it.
                        TranslateAllControls(control.Controls);
                    }
                }
            }
            catch
            { ;}
        }
        #endregion
    }
}
