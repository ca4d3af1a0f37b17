/*
 * Shows up to 32 toggle switches in a 4-by-8 grid for whichever site is picked in a sorted
 * drop-down. Sites are stored in a hashtable that maps ID to name, but the combo box holds only
 * the names, so each lookup matches combo text back to a key. Callers push switch state in through
 * SetSwitchEnable and SetSwitchStatus. Both act only when their siteID numerically equals the
 * current m_siteID. User clicks go out through OnSwitchClickEvent and then OnSwitchStatusChanged,
 * carrying the switch's zero-based index. Labels live in each CheckBox's Tag and are drawn as
 * outlined text by the shared Paint handler. The background image shows the dim, on or off state.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SwitchCtrl {
    public partial class SwitchCtrl : UserControl {
        /// <summary>
        /// Full panel height, matching the designer size, used when more than 16 switches need all
        /// eight rows.
        /// </summary>
        private const int HEIGHT = 476;

        // Event
        public event SwitchStatusChanged OnSwitchStatusChanged;
        /// <summary>
        /// index is the position in m_switchCheckBox, so switch1CheckBox reports 0 and
        /// switch32CheckBox reports 31.
        /// </summary>
        public delegate void SwitchStatusChanged(object sender, string siteID, int index, bool isChecked);

        /// <summary>
        /// Raised from the combo selection handler with the key whose stored name matches the
        /// selected text.
        /// </summary>
        public event SiteIsSelectedEvent OnSiteIsSelectedEvent;
        public delegate void SiteIsSelectedEvent(object sender, string siteID);

        /// <summary>
        /// Raised on a user click just before OnSwitchStatusChanged, with identical arguments.
        /// </summary>
        public event SwitchClickEvent OnSwitchClickEvent;
        public delegate void SwitchClickEvent(object sender, string siteID, int index, bool isChecked);
        // --------------------------------------------------

        private readonly object m_lockSiteList = new object();
        /// <summary>
        /// Current site ID. It is set by the first AddSiteToList, SetSelectedSite, the combo
        /// handler, GetIsSiteSelected and RemoveSiteFromList. While it is empty, SetSwitchEnable
        /// and SetSwitchStatus do nothing.
        /// </summary>
        private string m_siteID = "";
        /// <summary>
        /// Maps site ID string to display name; name lookups take the first match in hashtable
        /// enumeration order.
        /// </summary>
        private Hashtable m_siteList = new Hashtable();

        /// <summary>
        /// Holds each switch's name as hover text; filled by SetSwitchName and cleared by
        /// ResetAllSwitch.
        /// </summary>
        private ToolTip m_mainToolTip;

        /// <summary>
        /// Index equals switch number minus one; every handler finds its sender here by reference
        /// to obtain that index.
        /// </summary>
        private CheckBox[] m_switchCheckBox;

        /// <summary>
        /// Guards BackgroundImage swaps between the enable, check-state and reset paths.
        /// </summary>
        private readonly object m_lockImage = new object();

        /// <summary>
        /// Count last applied by SetMaxSwitches. It starts at 0, so the first positive count always
        /// re-lays the grid, and a repeated value changes nothing.
        /// </summary>
        private int m_maxNumOfSwitches;

        public SwitchCtrl() {
            InitializeComponent();

            // Order must follow the switch numbering, because event indices and SetSwitch* indices
            // are positions in this array.
            m_switchCheckBox = new CheckBox[] {
                switch1CheckBox,
                switch2CheckBox,
                switch3CheckBox,
                switch4CheckBox,
                switch5CheckBox,
                switch6CheckBox,
                switch7CheckBox,
                switch8CheckBox,
                switch9CheckBox,
                switch10CheckBox,
                switch11CheckBox,
                switch12CheckBox,
                switch13CheckBox,
                switch14CheckBox,
                switch15CheckBox,
                switch16CheckBox,
                switch17CheckBox,
                switch18CheckBox,
                switch19CheckBox,
                switch20CheckBox,
                switch21CheckBox,
                switch22CheckBox,
                switch23CheckBox,
                switch24CheckBox,
                switch25CheckBox,
                switch26CheckBox,
                switch27CheckBox,
                switch28CheckBox,
                switch29CheckBox,
                switch30CheckBox,
                switch31CheckBox,
                switch32CheckBox
            };

            m_mainToolTip = new ToolTip();
        }

        /// <summary>
        /// Draws black glyphs with a yellow halo. A clone of the text path is widened by a 5-pixel
        /// round-joined pen and filled yellow, then the unwidened path is filled black on top.
        /// Reversing the fills would bury the glyphs under the halo.
        /// </summary>
        private void DrawOutlineText(System.Drawing.Graphics g, string text, Font font, Point p) {
            g.SmoothingMode = SmoothingMode.HighQuality;

            using (Pen pen = new Pen(System.Drawing.Color.Black, 5)) {
                pen.LineJoin = LineJoin.Round;

                using (GraphicsPath path = new GraphicsPath()) {
                    path.AddString(text, font.FontFamily, (int)font.Style, font.Size, p, StringFormat.GenericTypographic);

                    using (GraphicsPath clonePath = (GraphicsPath)path.Clone()) {
                        clonePath.Widen(pen);
                        g.FillPath(Brushes.Yellow, clonePath);
                        g.FillPath(Brushes.Black, path);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the key whose name equals the selected combo text, stores it in m_siteID as a side
        /// effect, and compares it numerically with siteID. "007" and "7" therefore match.
        /// Convert.ToInt32 throws on non-numeric IDs. The result is false when siteID is empty or
        /// nothing is selected.
        /// </summary>
        public bool GetIsSiteSelected(string siteID) {
            lock (m_lockSiteList) {
                if (!string.IsNullOrEmpty(siteID) && siteListComboBox.SelectedItem != null) {
                    IDictionaryEnumerator enumerator = m_siteList.GetEnumerator();
                    while (enumerator.MoveNext()) {
                        if (enumerator.Value.ToString() == siteListComboBox.SelectedItem.ToString()) {
                            m_siteID = enumerator.Key.ToString();
                            if (Convert.ToInt32(m_siteID) == Convert.ToInt32(siteID))
                                return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Entry i names switch i. More than 32 names runs past the array and throws; fewer leaves
        /// later switches untouched. Tag is what the Paint handler draws, and Invalidate makes the
        /// new label appear at once.
        /// </summary>
        public void SetSwitchName(string[] nameList) {
            for (int i = 0; i < nameList.Length; i++) {
                m_mainToolTip.SetToolTip(m_switchCheckBox[i], nameList[i]);
                m_switchCheckBox[i].Tag = nameList[i];
                m_switchCheckBox[i].Invalidate();
            }
        }

        /// <summary>
        /// Ignores an empty ID or name and an ID already present. The combo is Sorted, so item
        /// positions do not follow insertion order, which is why other methods search by text. The
        /// first site added becomes m_siteID without being selected in the combo.
        /// </summary>
        public void AddSiteToList(string siteID, string siteName) {
            lock (m_lockSiteList) {
                if (!string.IsNullOrEmpty(siteID) && !string.IsNullOrEmpty(siteName) && !m_siteList.Contains(siteID)) {
                    m_siteList.Add(siteID, siteName);
                    siteListComboBox.Items.Add(siteName);
                    if (m_siteList.Count == 1) {
                        m_siteID = siteID;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the combo item showing the site's name, then the map entry. With one site left,
        /// that site becomes current; with none left, all switches are reset. With two or more
        /// left, m_siteID is unchanged. The lock is reentrant on the same thread, so a
        /// selection-change event raised by RemoveAt cannot deadlock here.
        /// </summary>
        public void RemoveSiteFromList(string siteID) {
            lock (m_lockSiteList) {
                int index;
                if (!string.IsNullOrEmpty(siteID) && m_siteList.Contains(siteID)) {
                    for (index = 0; index < siteListComboBox.Items.Count; index++) {
                        if (m_siteList[siteID].ToString() == siteListComboBox.Items[index].ToString()) {
                            siteListComboBox.Items.RemoveAt(index);
                            m_siteList.Remove(siteID);
                            if (m_siteList.Count == 1) {
                                // Only one key remains, so this loop simply picks it.
                                foreach (object key in m_siteList.Keys) m_siteID = key.ToString();
                                break;
                            }
                            else if (m_siteList.Count == 0) {
                                ResetAllSwitch();
                                break;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disables every switch, sets the dim image, and clears the label to an empty string.
        /// Because Tag is not null, Paint still runs and draws nothing visible. All tooltips are
        /// removed as well.
        /// </summary>
        public void ResetAllSwitch() {
            for (int index = 0; index < m_switchCheckBox.Length; index++) {
                m_switchCheckBox[index].Enabled = false;
                lock (m_lockImage) {
                    m_mainToolTip.RemoveAll();
                    m_switchCheckBox[index].BackgroundImage = Properties.Resources.new_switch_dim;
                    if (m_switchCheckBox[index].Tag != null) {
                        m_switchCheckBox[index].Tag = null;
                    }
                    m_switchCheckBox[index].Tag = "";
                    m_switchCheckBox[index].Invalidate();
                }
            }
        }

        /// <summary>
        /// Selects the combo item for the site's name; an empty or unknown ID is ignored. When the
        /// index actually changes, setting SelectedIndex raises the selection handler synchronously
        /// on this thread. That handler re-enters the lock and fires OnSiteIsSelectedEvent.
        /// </summary>
        public void SetSelectedSite(string siteID) {
            lock (m_lockSiteList) {
                int i;
                if (!string.IsNullOrEmpty(siteID)) {
                    if (m_siteList.Contains(siteID)) {
                        for (i = 0; i < siteListComboBox.Items.Count; i++) {
                            if (m_siteList[siteID].ToString() == siteListComboBox.Items[i].ToString()) {
                                siteListComboBox.SelectedIndex = i;
                                m_siteID = siteID;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the selected name back to its key, makes it current, and notifies subscribers while
        /// still holding the lock. A subscriber on this thread may therefore call the site-list
        /// methods without blocking.
        /// </summary>
        private void siteListComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            lock (m_lockSiteList) {
                // Under Mono removing the selected site (RemoveSiteFromList) also raises this, with none selected.
                if (siteListComboBox.SelectedItem == null) return;
                IDictionaryEnumerator enumerator = m_siteList.GetEnumerator();
                while (enumerator.MoveNext()) {
                    if (enumerator.Value.ToString() == siteListComboBox.SelectedItem.ToString()) {
                        m_siteID = enumerator.Key.ToString();
                        if (OnSiteIsSelectedEvent != null) {
                            OnSiteIsSelectedEvent(this, m_siteID);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// CheckBox toggles Checked before raising Click, so both events carry the new state.
        /// Disabled switches receive no clicks. A programmatic SetSwitchStatus never reaches this
        /// handler.
        /// </summary>
        private void switch1CheckBox_Click(object sender, EventArgs e) {
            for (int i = 0; i < m_switchCheckBox.Length; i++) {
                if (((CheckBox)sender) == m_switchCheckBox[i]) {
                    if (OnSwitchClickEvent != null) {
                        OnSwitchClickEvent(this, m_siteID, i, m_switchCheckBox[i].Checked);
                    }
                    if (OnSwitchStatusChanged != null) {
                        OnSwitchStatusChanged(this, m_siteID, i, m_switchCheckBox[i].Checked);
                    }
                }
            }
        }

        /// <summary>
        /// Swaps in the on or off image only for an enabled switch. A disabled switch keeps the dim
        /// image even when Checked changes; SetSwitchEnable later picks the image from the current
        /// Checked value.
        /// </summary>
        private void switch1CheckBox_CheckStateChanged(object sender, EventArgs e) {
            for (int i = 0; i < m_switchCheckBox.Length; i++) {
                if (((CheckBox)sender) == m_switchCheckBox[i]) {
                    if (m_switchCheckBox[i].Enabled) {
                        lock (m_lockImage) {
                            if (m_switchCheckBox[i].Checked)
                                m_switchCheckBox[i].BackgroundImage = Properties.Resources.new_switch_on;
                            else
                                m_switchCheckBox[i].BackgroundImage = Properties.Resources.new_switch_off;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Resizes the panel and its percent styles so that only the needed cells take space. Above
        /// 16 switches, all 8 rows are 12 each, and equal percent values share the height equally.
        /// From 5 to 16, there are four rows of four, with rows 4 to 7 at zero. For 1, 2, 3 or 4
        /// there is a single row with 1, 2 or 4 columns. Example: 10 gives height 238 and 16
        /// visible cells. Zero or a negative count only sets height 59 and leaves the styles
        /// unchanged.
        /// </summary>
        public void SetMaxSwitches(string siteID, int index, int maxNumOfSwitches) {
            if (m_maxNumOfSwitches != maxNumOfSwitches) {
                m_maxNumOfSwitches = maxNumOfSwitches;
                if (maxNumOfSwitches > 16) {
                    switchTableLayoutPanel.Height = HEIGHT;
                    for (int i = 0; i < 8; i++) {
                        switchTableLayoutPanel.RowStyles[i].Height = 12.0F;
                    }

                    for (int i = 0; i < 4; i++) {
                        switchTableLayoutPanel.ColumnStyles[i].Width = 25.0F;
                    }
                }
                else if (maxNumOfSwitches > 4) {
                    // Half of HEIGHT, holding four of the eight rows.
                    switchTableLayoutPanel.Height = 238;

                    for (int i = 0; i < 4; i++) {
                        switchTableLayoutPanel.RowStyles[i].Height = 25.0F;
                        switchTableLayoutPanel.ColumnStyles[i].Width = 25.0F;
                    }
                    switchTableLayoutPanel.RowStyles[4].Height = 0.0F;
                    switchTableLayoutPanel.RowStyles[5].Height = 0.0F;
                    switchTableLayoutPanel.RowStyles[6].Height = 0.0F;
                    switchTableLayoutPanel.RowStyles[7].Height = 0.0F;
                }
                else {
                    // Roughly one eighth of HEIGHT, holding a single row.
                    switchTableLayoutPanel.Height = 59;
                    if (maxNumOfSwitches == 1) {
                        switchTableLayoutPanel.RowStyles[0].Height = 100.0F;
                        switchTableLayoutPanel.RowStyles[1].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[2].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[3].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[4].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[5].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[6].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[7].Height = 0.0F;

                        switchTableLayoutPanel.ColumnStyles[0].Width = 100.0F;
                        switchTableLayoutPanel.ColumnStyles[1].Width = 0.0F;
                        switchTableLayoutPanel.ColumnStyles[2].Width = 0.0F;
                        switchTableLayoutPanel.ColumnStyles[3].Width = 0.0F;
                    }
                    else if (maxNumOfSwitches == 2) {
                        switchTableLayoutPanel.RowStyles[0].Height = 100.0F;
                        switchTableLayoutPanel.RowStyles[1].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[2].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[3].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[4].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[5].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[6].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[7].Height = 0.0F;

                        switchTableLayoutPanel.ColumnStyles[0].Width = 50.0F;
                        switchTableLayoutPanel.ColumnStyles[1].Width = 50.0F;
                        switchTableLayoutPanel.ColumnStyles[2].Width = 0.0F;
                        switchTableLayoutPanel.ColumnStyles[3].Width = 0.0F;
                    }
                    else if (maxNumOfSwitches == 3 || maxNumOfSwitches == 4) {
                        switchTableLayoutPanel.RowStyles[0].Height = 100.0F;
                        switchTableLayoutPanel.RowStyles[1].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[2].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[3].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[4].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[5].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[6].Height = 0.0F;
                        switchTableLayoutPanel.RowStyles[7].Height = 0.0F;

                        switchTableLayoutPanel.ColumnStyles[0].Width = 25.0F;
                        switchTableLayoutPanel.ColumnStyles[1].Width = 25.0F;
                        switchTableLayoutPanel.ColumnStyles[2].Width = 25.0F;
                        switchTableLayoutPanel.ColumnStyles[3].Width = 25.0F;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only for the current site, an index from 0 to 31, and a real change of state.
        /// Enabling shows the on or off image from the current Checked value; disabling shows the
        /// dim image.
        /// </summary>
        public void SetSwitchEnable(string siteID, int index, bool isEnabled) {
            if (!string.IsNullOrEmpty(siteID) && !string.IsNullOrEmpty(m_siteID)) {
                if (Convert.ToInt32(siteID) == Convert.ToInt32(m_siteID)) {
                    if (index >= 0 && index < m_switchCheckBox.Length) {
                        if (m_switchCheckBox[index].Enabled != isEnabled) {
                            m_switchCheckBox[index].Enabled = isEnabled;
                            lock (m_lockImage) {
                                if (isEnabled) {
                                    if (m_switchCheckBox[index].Checked)
                                        m_switchCheckBox[index].BackgroundImage = Properties.Resources.new_switch_on;
                                    else
                                        m_switchCheckBox[index].BackgroundImage = Properties.Resources.new_switch_off;
                                }
                                else {
                                    m_switchCheckBox[index].BackgroundImage = Properties.Resources.new_switch_dim;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// No bounds check here; an index outside 0 to 31 throws.
        /// </summary>
        public bool GetSwitchEnabled(int index) {
            return m_switchCheckBox[index].Enabled;
        }

        /// <summary>
        /// Setting Checked raises CheckStateChanged, which updates the image if the switch is
        /// enabled. Click is not raised, so no outgoing switch events fire for changes pushed in
        /// here.
        /// </summary>
        public void SetSwitchStatus(string siteID, int index, bool isChecked) {
            if (!string.IsNullOrEmpty(siteID) && !string.IsNullOrEmpty(m_siteID)) {
                if (Convert.ToInt32(siteID) == Convert.ToInt32(m_siteID)) {
                    if (index >= 0 && index < m_switchCheckBox.Length) {
                        if (m_switchCheckBox[index].Checked != isChecked) {
                            m_switchCheckBox[index].Checked = isChecked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the Tag text over the normal button painting, 9 pixels above the bottom edge; a
        /// 53-pixel-high switch puts the text origin at y 44. A null Tag draws nothing. Any drawing
        /// exception is swallowed, leaving the plain button.
        /// </summary>
        private void switch1CheckBox_Paint(object sender, PaintEventArgs e) {
            try {
                System.Drawing.Graphics g = e.Graphics;
                for (int i = 0; i < m_switchCheckBox.Length; i++) {
                    if (((CheckBox)sender) == m_switchCheckBox[i]) {
                        if (m_switchCheckBox[i].Tag != null) {
                            DrawOutlineText(g, m_switchCheckBox[i].Tag.ToString(), m_switchCheckBox[i].Font, new Point(0 + 0, m_switchCheckBox[i].Height - 9));
                        }
                        break;
                    }
                }
            }
            catch {
            }
        }
    }
}
