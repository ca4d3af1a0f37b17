/*
 * Keeps a capped, filterable log of device events and shows it in a list view, with buttons whose
 * clicks are passed on to the host as events. AddEvent turns each event into a seven-column
 * DataRow in m_eventDataTable, oldest first, and filterAndAddOnList copies the row to the top of
 * the list view when it matches the type chosen in the combo box. Changing the combo selection
 * rebuilds the list view from the whole table, so the table holds the data and the list view is a
 * filtered view of it. The order of m_eventTypeStr, the combo indexes, idx2Type and
 * filterAndAddOnList must agree for filtering to match rows. Texts can be translated through
 * LangTranslator on load, or through a hash table the host supplies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Globalization;
using FenriNia;
using LangTranslationLib;
using EventTypes = FenriNia.FenriNia.EventTypes;

namespace EventStatusCtrl
{
    public partial class EventStatusCtrl : UserControl
    {
        /// <summary>
        /// Raised by the Close button, which the designer sets invisible; the host decides what
        /// closing means.
        /// </summary>
        public delegate void CloseClickEvent(object sender);
        public event CloseClickEvent OnCloseClickEvent;

        /// <summary>
        /// Raised with the new checkbox state each time it changes, including changes made through
        /// SetEnableAutoDisplay.
        /// </summary>
        public delegate void AutoDisplayEnableEvent(object sender, bool enabled);
        public event AutoDisplayEnableEvent OnAutoDisplayEnableEvent;

        /// <summary>
        /// Raised by the "Clear event" button; unlike "Clear list", it leaves the list alone and
        /// passes the action to the host.
        /// </summary>
        public delegate void ClearClickEvent(object sender);
        public event ClearClickEvent OnClearClickEvent;

        /// <summary>
        /// Raised by the Siren button; the control does nothing else on that click.
        /// </summary>
        public delegate void SirenClickEvent(object sender);
        public event SirenClickEvent OnSirenClickEvent;

		/// <summary>
		/// Caps m_eventDataTable; when the table is full, each AddEvent drops the oldest row before
		/// adding the new one.
		/// </summary>
		private const int MAX_NUM_OF_ITEM_TO_DISPLAY = 100;	// Max item for display

		/// <summary>
		/// The invariant culture keeps the date and time texts in a fixed form whatever the
		/// machine's locale, e.g. 9:05:03 in the evening becomes "21:05:03".
		/// </summary>
		private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
		/// <summary>
		/// Holds every kept event, oldest at row 0 and newest last; its columns mirror the list
		/// view headers by position.
		/// </summary>
		private DataTable m_eventDataTable = new DataTable();
        /// <summary>
        /// The current filter; All lets every row through.
        /// </summary>
        private FenriNia.FenriNia.EventTypes m_selectonEventType = FenriNia.FenriNia.EventTypes.All; // All event
        /// <summary>
        /// Translated combo texts where position is the combo index: 0–12 equal the enum value,
        /// 13–15 are the types from Intrusion on, 16 is Network Loss and 17 is All Events.
        /// </summary>
        public string[] m_eventTypeStr;
        /// <summary>
        /// Starts empty, so the instance Translate returns text unchanged until SetTranslationTable
        /// supplies entries.
        /// </summary>
        private Hashtable m_translationTable = new Hashtable();

		public EventStatusCtrl()
		{
			InitializeComponent();

            // This order defines the combo indexes that idx2Type and filterAndAddOnList rely on,
            // so moving or inserting an entry means changing both.
            m_eventTypeStr = new string[]
                { 
                LangTranslator.Translate("Arm Disarm Tamper"),
                LangTranslator.Translate("Security Switch Tamper"),
                LangTranslator.Translate("Alarm"),
                LangTranslator.Translate("Motion"),
                LangTranslator.Translate("Video Loss"),
                LangTranslator.Translate("Disk"),
                LangTranslator.Translate("System Failure"),
                LangTranslator.Translate("System Tamper"),
                LangTranslator.Translate("Power Failure"),
                LangTranslator.Translate("Restart"),
                LangTranslator.Translate("Schedule"),
                LangTranslator.Translate("HDD Lost/Error"),
                LangTranslator.Translate("Guard Expired"),
                LangTranslator.Translate("Intrusion"),
                LangTranslator.Translate("Loitering"),
                LangTranslator.Translate("Unattended/missing object"),
                LangTranslator.Translate("Network Loss"),
                LangTranslator.Translate("All Events")
                };

            eventSelectionComboBox.Items.AddRange(m_eventTypeStr);

            // Columns are named from the header texts before any translation on load, giving seven
            // columns that AddEvent fills by position 0–6.
            foreach (ColumnHeader column in this.eventStatusListView.Columns)
            {
                m_eventDataTable.Columns.Add(column.Text);
            }

            // Selecting the last entry, All Events, raises SelectedIndexChanged, which sets the
            // filter to All through idx2Type.
            eventSelectionComboBox.SelectedIndex = eventSelectionComboBox.Items.Count - 1;
		}

        /// <summary>
        /// Builds a row from one event, stores it and shows it if it passes the current filter; it
        /// touches the list view, so it belongs on the UI thread.
        /// </summary>
        public void AddEvent(DateTime eventDateTime, string txerName, FenriNia.FenriNia.EventTypes eventTypes, FenriNia.FenriNia.EventStatus eventStatus, ushort eventSource, string eventSourceName)
        {
            // Adjust the max data
            if (m_eventDataTable.Rows.Count >= MAX_NUM_OF_ITEM_TO_DISPLAY)
            {
                // Removing before adding keeps the table at most 100 rows. The list view may hold
                // fewer items than the table when a filter is active, so the last item is removed
                // only when it shows the removed row.
                DataRow oldestRow = m_eventDataTable.Rows[0];
                m_eventDataTable.Rows.RemoveAt(0);
                if (eventStatusListView.Items.Count > 0 &&
                    eventStatusListView.Items[eventStatusListView.Items.Count - 1].Tag == oldestRow)
                    eventStatusListView.Items.RemoveAt(eventStatusListView.Items.Count - 1);
            }

            // Add new values
            DataRow newRow = m_eventDataTable.NewRow();

            // Column 0 stays empty to match the zero-width first list column.
            newRow[0] = "";
            newRow[1] = eventDateTime.ToString("dd/MM/yyyy", m_cultureInfo);
            newRow[2] = eventDateTime.ToString("HH:mm:ss", m_cultureInfo);
            newRow[3] = txerName;

            string strEventType = "";
            // This relies on every type below FlowAnalysis having a value inside m_eventTypeStr;
            // Network Loss has its text at index 16. Types of 2000 and above get an empty type text.
            if (eventTypes == FenriNia.FenriNia.EventTypes.NetworkLoss)
            {
                strEventType = m_eventTypeStr[16];
            }
            else if (eventTypes < FenriNia.FenriNia.EventTypes.FlowAnalysis)
            {
                // The enum value serves directly as the index into m_eventTypeStr.
                strEventType = m_eventTypeStr[(int)eventTypes];
            }
            else if (eventTypes >= FenriNia.FenriNia.EventTypes.FlowAnalysis &&
                (int)eventTypes < 2000)
            {
                // These are fixed English names rather than m_eventTypeStr entries; a type in this
                // range with no case keeps the empty text.
                switch (eventTypes)
                {
                    case FenriNia.FenriNia.EventTypes.FlowAnalysis:
                        strEventType = "Flow Analysis";
                        break;
                    case FenriNia.FenriNia.EventTypes.Intrusion:
                        strEventType = "Intrusion";
                        break;
                    case FenriNia.FenriNia.EventTypes.Loitering:
                        strEventType = "Loitering";
                        break;
                    case FenriNia.FenriNia.EventTypes.Unattended:
                        strEventType = "Unattended/missing object";
                        break;
                    case FenriNia.FenriNia.EventTypes.AudioAnalysis:
                        strEventType = "Tamper";
                        break;
                }
            }

            // The text passes through LangTranslator here as well; filtering later compares this
            // stored text with the m_eventTypeStr entries.
            newRow[4] = LangTranslator.Translate(strEventType);

            // The listed types show a dash instead of a source. The others show the zero-based
            // source as one-based, e.g. source 0 named "Cam1" gives "1(Cam1)" and source 3 without
            // a name gives "4"; the ushort is widened to int first, so 65535 gives 65536.
            switch (eventTypes)
            {
                case EventTypes.InputNO:
                case EventTypes.SystemTamper:
                case EventTypes.NetworkFailure:
                case EventTypes.PowerFailure:
                case EventTypes.Restart:
                case EventTypes.VideoLoss:
                case EventTypes.HDDFailure:
                case EventTypes.MotionDetect:
                case EventTypes.GuardExpired:
                    newRow[5] = "-";
                    break;
                default:
                    if (!string.IsNullOrEmpty(eventSourceName))
                        newRow[5] = (eventSource + 1).ToString() + "(" + eventSourceName + ")";
                    else
                        newRow[5] = (eventSource + 1).ToString();
                    break;
            }

            // A status not listed here leaves column 6 unset (DBNull), which shows as empty text
            // in the list.
            if (eventStatus == FenriNia.FenriNia.EventStatus.Close)
            {
                newRow[6] = LangTranslator.Translate("Clear");
            }
            else if (eventStatus == FenriNia.FenriNia.EventStatus.Restoration ||eventStatus == FenriNia.FenriNia.EventStatus.DbRestoration)
            {
                newRow[6] = LangTranslator.Translate("Reset");
            }
            else if (eventStatus == FenriNia.FenriNia.EventStatus.Open ||
                eventStatus == FenriNia.FenriNia.EventStatus.RestoreOpen)
            {
                newRow[6] = LangTranslator.Translate("Triggered");
            }
            else if (eventStatus == FenriNia.FenriNia.EventStatus.RestoreTamperClose ||
                eventStatus == FenriNia.FenriNia.EventStatus.TamperClose)
            {
                newRow[6] = LangTranslator.Translate("Tampered");
            }

            // The row is stored before filtering so that a later change of filter can still show
            // it.
            m_eventDataTable.Rows.Add(newRow);

            filterAndAddOnList(newRow);
        }

        /// <summary>
        /// "Clear list" empties the control itself; compare btnClear_Click, which only notifies the
        /// host.
        /// </summary>
        private void ClearBtn_Click(object sender, EventArgs e)
        {
            ClearEvent();
        }

        /// <summary>
        /// 자동 팝업 체크 박스 활성화.
        /// </summary>
        public void SetEnableAutoDisplay(bool enabled)
        {
            // Setting the checkbox raises autoDisplayCheckBox_CheckedChanged, and so
            // OnAutoDisplayEnableEvent, only when the value actually changes.
            autoDisplayCheckBox.Checked = enabled;
        }

        /// <summary>
        /// 자동 팝업 체크 박스 상태를 반환합니다.
        /// </summary>
        public bool GetEnableAutoDisplay()
        {
            return autoDisplayCheckBox.Checked;
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            if (OnCloseClickEvent != null)
            {
                OnCloseClickEvent(this);
            }
        }

        private void autoDisplayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (OnAutoDisplayEnableEvent != null)
            {
                OnAutoDisplayEnableEvent(this, autoDisplayCheckBox.Checked);
            }
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// The list view fills the control, so hover and leave over it are forwarded to raise the
        /// control's own MouseHover and MouseLeave for the host.
        /// </summary>
        private void eventStatusListView_MouseHover(object sender, EventArgs e)
        {
            this.OnMouseHover(e);
        }

        private void eventStatusListView_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        /// <summary>
        /// The table and the list are cleared together; clearing only the list would let a filter
        /// change bring the rows back.
        /// </summary>
        public void ClearEvent()
        {
            m_eventDataTable.Rows.Clear();
            // BeginUpdate and EndUpdate hold off repainting while the items are removed.
            eventStatusListView.BeginUpdate();
            eventStatusListView.Items.Clear();
            eventStatusListView.EndUpdate();
        }

        /// <summary>
        /// A width of 0 hides the blank, Date, Site name and Source columns, and a height of 0
        /// collapses the bottom row with all its buttons.
        /// </summary>
        public void toSimpleView()
        {
            eventStatusListView.Columns[0].Width = 0;
            eventStatusListView.Columns[1].Width = 0;
            eventStatusListView.Columns[3].Width = 0;
            eventStatusListView.Columns[5].Width = 0;
            buttomTableLayoutPanel.RowStyles[1].Height = 0;
            autoDisplayCheckBox.Visible = false;
        }

        /// <summary>
        /// Brings those columns and the bottom row back with the widths and height set here, which
        /// differ from the designer's 120, 143, 64 and 84.
        /// </summary>
        public void toAdvView()
        {
            eventStatusListView.Columns[0].Width = 0;
            eventStatusListView.Columns[1].Width = 100;
            eventStatusListView.Columns[3].Width = 100;
            eventStatusListView.Columns[5].Width = 80;
            buttomTableLayoutPanel.RowStyles[1].Height = 67;
            autoDisplayCheckBox.Visible = true;
        }

        /// <summary>
        /// 컨트롤에 표시될 문자열을 번역하기 위한 hash table.
        /// </summary>
        public void SetTranslationTable(Hashtable translationTable)
        {
            // The reference is kept as given, so later changes to that table are seen by
            // Translate.
            m_translationTable = translationTable;
        }

        /// <summary>
        /// <see cref="SetTranslationTable"/> 함수로 설정된 hash table에 이전에 text가 있는 경우
        /// 그 문자열을 대체합니다.
        /// </summary>
        private string Translate(string text)
        {
            // With no entries, every text passes through unchanged; so does any text missing from
            // a non-empty table.
            if (m_translationTable.Count == 0) {
                return text;
            }
            string translatedText = text;
            if (m_translationTable.ContainsKey(text)) {
                // Convert.ToString turns a null entry into an empty string.
                translatedText = Convert.ToString(m_translationTable[text]);
            }
            return translatedText;
        }

        /// <summary>
        /// 컨트롤에 등록된 문자열을 번역합니다.
        /// </summary>
        public void Translate()
        {
            // Uses the host-supplied table, unlike EventStatusCtrl_Load, which uses
            // LangTranslator.
            this.Text = Translate(this.Text);
            TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// <see cref="Translate()"/>에 의해 호출되는 함수로 menustrip에 연결된 menutrip item의 texts를 번역한다.
        /// </summary>
        private void TranslateMenuStrip(ToolStripItem toolStripItem)
        {
            // Recurses through DropDownItems, so nested submenus at any depth are reached.
            toolStripItem.Text = Translate(toolStripItem.Text);

            if (toolStripItem is ToolStripMenuItem)
            {
                ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)toolStripItem;
                for (int j = 0; j < toolStripMenuItem.DropDownItems.Count; j++)
                {
                    toolStripMenuItem.DropDownItems[j].Text = Translate(toolStripMenuItem.DropDownItems[j].Text);
                    if (toolStripMenuItem.DropDownItems[j] != null)
                    {
                        TranslateMenuStrip(toolStripMenuItem.DropDownItems[j]);
                    }
                }
            }
            else if (toolStripItem is ToolStripDropDownButton)
            {
                ToolStripDropDownButton toolStripDropDownButton = (ToolStripDropDownButton)toolStripItem;
                for (int j = 0; j < toolStripDropDownButton.DropDownItems.Count; j++)
                {
                    toolStripDropDownButton.DropDownItems[j].Text = Translate(toolStripDropDownButton.DropDownItems[j].Text);
                    if (toolStripDropDownButton.DropDownItems[j] != null)
                    {
                        TranslateMenuStrip(toolStripDropDownButton.DropDownItems[j]);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the control tree: strips and list views get their items or headers translated, and
        /// other controls are searched for child controls.
        /// </summary>
        public void TranslateAllControls(Control.ControlCollection controls)
        {
            // Any exception ends the whole walk silently and leaves the remaining controls
            // untranslated.
            try
            {
                foreach (Control ctrl in controls)
                {
                    ctrl.Text = Translate(ctrl.Text);

                    // MenuStrip is tested before ToolStrip because MenuStrip derives from
                    // ToolStrip.
                    if (ctrl is MenuStrip)
                    {
                        MenuStrip menuStrip = (MenuStrip)ctrl;
                        foreach (ToolStripItem toolStripItem in menuStrip.Items)
                        {
                            TranslateMenuStrip(toolStripItem);
                        }
                    }
                    else if (ctrl is ToolStrip)
                    {
                        ToolStrip toolStrip = (ToolStrip)ctrl;
                        toolStrip.Text = Translate(toolStrip.Text);
                        foreach (ToolStripItem toolStripItem in toolStrip.Items)
                        {
                            TranslateMenuStrip(toolStripItem);
                        }
                    }
                    else if (ctrl is StatusStrip)
                    {
                        StatusStrip statusStrip = (StatusStrip)ctrl;
                        statusStrip.Text = Translate(statusStrip.Text);
                        foreach (ToolStripStatusLabel statusLabel in statusStrip.Items)
                        {
                            statusLabel.Text = Translate(statusLabel.Text);
                        }
                    }
                    else if (ctrl is ListView)
                    {
                        ListView listView = (ListView)ctrl;
                        foreach (ColumnHeader columnHeader in listView.Columns)
                        {
                            columnHeader.Text = Translate(columnHeader.Text);
                        }
                    }
                    else
                    {
                        // Recursion happens only here, so the child controls of strips and list
                        // views are not visited.
                        TranslateAllControls(ctrl.Controls);
                    }
                } // End foreach
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds one list item from a row: the item text is empty for column 0, and the subitems
        /// take columns 1–6 in order.
        /// </summary>
        private void AddEventToListView(DataRow row)
        {
            ListViewItem itm = new ListViewItem();
            itm.Text = "";
            // The Tag keeps the row so that AddEvent can tell whether the bottom item is the
            // oldest row being dropped.
            itm.Tag = row;
            itm.SubItems.Add(row[1].ToString());
            itm.SubItems.Add(row[2].ToString());
            itm.SubItems.Add(row[3].ToString());
            itm.SubItems.Add(row[4].ToString());
            itm.SubItems.Add(row[5].ToString());
            itm.SubItems.Add(row[6].ToString());

            // Inserting at 0 puts the newest event at the top.
            eventStatusListView.Items.Insert(0, itm);
        }

        /// <summary>
        /// Rebuilds the list from all rows, oldest first; since each row goes to the top, the
        /// newest ends up first.
        /// </summary>
        private void eventSelectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_selectonEventType = idx2Type(eventSelectionComboBox.SelectedIndex);
            eventStatusListView.Items.Clear();
            foreach (DataRow row in m_eventDataTable.Rows)
            {
                filterAndAddOnList(row);
            }
        }

        private void filterAndAddOnList(DataRow row)
        {
            if (m_selectonEventType == FenriNia.FenriNia.EventTypes.All)
            {
                AddEventToListView(row);
                return;
            }

            // Maps the enum back to its combo index, the reverse of idx2Type, e.g. the type two
            // after Intrusion gives 2 + 13 = 15. Otherwise Network Loss is sent to 16, and any
            // other type already equals its index.
            int typeIdx = (int)m_selectonEventType;
            if (typeIdx >= (int)FenriNia.FenriNia.EventTypes.Intrusion)
            {
                typeIdx = typeIdx - (int)FenriNia.FenriNia.EventTypes.Intrusion + 13;
            }
            else if (typeIdx == (int)FenriNia.FenriNia.EventTypes.NetworkLoss)
            {
                typeIdx = 16;
            }

            // Rows match by their displayed type text, compared case-insensitively, not by enum
            // value.
            if (m_eventTypeStr[typeIdx].ToLower() == row[4].ToString().ToLower())
            {
                AddEventToListView(row);
            }
        }

        private FenriNia.FenriNia.EventTypes idx2Type(int idx)
        {
            // Indexes 0–12 equal the enum value. Indexes 13–15 map to Intrusion and the two types
            // after it, and index 16 to Network Loss. Any other index selects All, so the list is
            // unfiltered.
            if (idx >= 0 && idx <= 12)
            {
                return (FenriNia.FenriNia.EventTypes)idx;
            }
            else if (idx >= 13 && idx <= 15)
            {
                return (FenriNia.FenriNia.EventTypes)(idx - 13 + (int)FenriNia.FenriNia.EventTypes.Intrusion);
            }
            else if (idx == 16)
            {
                return FenriNia.FenriNia.EventTypes.NetworkLoss;
            }

            return (FenriNia.FenriNia.EventTypes.All); //17
        }

        private void EventStatusCtrl_Load(object sender, EventArgs e)
        {
            // Translates the designer texts, column headers included, through LangTranslator when
            // the control first loads.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Only notifies the host; the table and the list are left as they are.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (OnClearClickEvent != null)
            {
                OnClearClickEvent(this);
            }
        }

        private void btnSiren_Click(object sender, EventArgs e)
        {
            if (OnSirenClickEvent != null)
            {
                OnSirenClickEvent(this);
            }
        }
    }
}
