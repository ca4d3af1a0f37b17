/*
 * Shows site dial results in a list view built in code, one row per site with status icons, and
 * passes the site ID of a selected or double-clicked row to subscribers. AddARow stores the site
 * ID in a hidden trailing sub-item at index 9, and GetSelectedItemSiteID and both event handlers
 * read it back from there. The icons come from the designer's three image lists, chosen by the
 * Result, RecordingStatus and ArmDisarmStatus values. Callers can wrap a batch of ClearAllItems
 * and AddARow calls in BeginUpdate and EndUpdate.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using EXControls;
using LangTranslationLib;

namespace SiteCheckReportCtrl {
    public partial class SiteCheckReportCtrl : UserControl {
        /// <summary>
        /// The site ID is read from sub-item 9 of the row that was selected.
        /// </summary>
        public delegate void ItemSelectionChangedEvent(int siteID, ListViewItemSelectionChangedEventArgs e);
        public delegate void ItemDoubleClickEvent(int siteID);

        public event ItemSelectionChangedEvent OnItemSelectionChangedEvent;
        public event ItemDoubleClickEvent OnItemDoubleClickEvent;

        /// <summary>
        /// Values index imageListGlobalStatus directly, so Waiting is image 0 and Failed is image
        /// 3, the last of its four images.
        /// </summary>
        public enum Result {
            Waiting,
            Ok,
            Warning,
            Failed
        };

        /// <summary>
        /// NotSupported shows "-" instead of an icon; any other value minus one indexes
        /// imageListRecordingStatus, so Disabled (1) shows image 0 and ScheduleRecordingStopped (5)
        /// shows image 4, the last of five.
        /// </summary>
        public enum RecordingStatus {
            NotSupported,
            Disabled,
            ManualRecordingStarted,
            ManualRecordingStopped,
            ScheduleRecordingStarted,
            ScheduleRecordingStopped
        };

        /// <summary>
        /// Mapped the same way as RecordingStatus, against six images: Disabled (1) shows image 0
        /// and ScheduleArmDisarmDisarmed (6) shows image 5.
        /// </summary>
        public enum ArmDisarmStatus {
            NotSupported,
            Disabled,
            HardwareArmDisarmArmed,
            HardwareArmDisarmDisarmed,
            ScheduleArmDisarmStopped,
            ScheduleArmDisarmArmed,
            ScheduleArmDisarmDisarmed
        };

        /// <summary>
        /// Created here rather than in the designer; the constructor configures it, docks it and
        /// adds it to the control.
        /// </summary>
        private EXControls.EXListView m_exListView = new EXControls.EXListView();

        public SiteCheckReportCtrl() {
            InitializeComponent();
            // Headers are translated one by one with Translate as the columns are created.
            InitColumn();

            m_exListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(m_exListView_ItemSelectionChanged);
            m_exListView.DoubleClick += new EventHandler(m_exListView_DoubleClick);

            m_exListView.StateImageList = imageListGlobalStatus;
            m_exListView.FullRowSelect = true;
            m_exListView.Dock = DockStyle.Fill;
            this.Controls.Add(m_exListView);
            // Runs after the list view is added, so the list view is part of the collection passed
            // in.
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Returns the site ID of the first selected row, or 0 when nothing is selected.
        /// </summary>
        public int GetSelectedItemSiteID()
        {
            if (m_exListView.SelectedItems.Count > 0)
            {
                // Sub-item 9 has no matching column, so it stays hidden while carrying the ID set
                // in AddARow.
                return Convert.ToInt32(m_exListView.SelectedItems[0].SubItems[9].Tag);
            }

            return 0;
        }

        void m_exListView_DoubleClick(object sender, EventArgs e) {
            // Does nothing when no row is selected or when there are no subscribers.
            if ( m_exListView.SelectedItems.Count > 0 && OnItemDoubleClickEvent != null) {
                OnItemDoubleClickEvent( Convert.ToInt32(m_exListView.SelectedItems[0].SubItems[9].Tag) );    // ID
            }
        }

        void m_exListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            // Only selections are passed on; a row being deselected raises nothing.
            if (e.IsSelected && OnItemSelectionChangedEvent != null) {
                OnItemSelectionChangedEvent(Convert.ToInt32(e.Item.SubItems[9].Tag), e);    // ID
            }
        }

        private void InitColumn() {
            // The nine columns match sub-items 0 to 8 of each row; column 0 has width 0, which
            // hides each item's empty text, and column 1 holds the global status icon.
            m_exListView.Columns.Add(new EXControls.EXColumnHeader("", 0));
            m_exListView.Columns.Add(new EXControls.EXColumnHeader("", 30));
            m_exListView.Columns.Add(new EXControls.EXColumnHeader(LangTranslator.Translate("Dial Time"), 130));
            m_exListView.Columns.Add(new EXControls.EXColumnHeader(LangTranslator.Translate("Site"), 150));
            m_exListView.Columns.Add(new EXControls.EXColumnHeader(LangTranslator.Translate("Model No."), 80));
            m_exListView.Columns.Add(new EXControls.EXColumnHeader(LangTranslator.Translate("Firmware version"), 80));
            m_exListView.Columns.Add(new EXControls.EXColumnHeader(LangTranslator.Translate("Rec. status"), 60));
            m_exListView.Columns.Add(new EXControls.EXColumnHeader(LangTranslator.Translate("Arm/Disarm"), 60));
            m_exListView.Columns.Add(new EXControls.EXColumnHeader(LangTranslator.Translate("Dial Result"), 350));
        }
        
        /// <summary>
        /// Suspends redrawing; pair it with EndUpdate around a batch of AddARow calls.
        /// </summary>
        public void BeginUpdate() {
            m_exListView.BeginUpdate();
        }
        public void EndUpdate() {
            m_exListView.EndUpdate();
        }
        public void ClearAllItems() {
            m_exListView.Items.Clear();
        }

        /// <summary>
        /// Sub-items are added in the same order as the columns in InitColumn; the item's own text
        /// is sub-item 0, so the status icon becomes sub-item 1 and the site ID ends up at sub-item
        /// 9.
        /// </summary>
        public void AddARow(int siteID, Result result, String dialDateTime, String siteName, String model, String firmwareVersion, String dialResult, RecordingStatus recordingStatus, ArmDisarmStatus armDisarmStatus) {
            EXControls.EXListViewItem item = new EXControls.EXListViewItem("");

            // Add "global status" column
            EXMultipleImagesListViewSubItem multipleIconSubItem = new EXControls.EXMultipleImagesListViewSubItem(new ArrayList { imageListGlobalStatus.Images[(int)result] }, (int)result + "");
            multipleIconSubItem.Tag = (int)result;
            item.SubItems.Add(multipleIconSubItem);

            // Add "Dial Time" column
            item.SubItems.Add(new EXControls.EXListViewSubItem(dialDateTime));

            // Add "Site" column
            item.SubItems.Add(new EXControls.EXListViewSubItem(siteName));

            // Add "Model" column
            item.SubItems.Add(new EXControls.EXListViewSubItem(model));

            // Add "Firmware version" column
            item.SubItems.Add(new EXControls.EXListViewSubItem(firmwareVersion));

            // Add "Recording status" column
            if (recordingStatus == RecordingStatus.NotSupported) {
                item.SubItems.Add(new EXControls.EXListViewSubItem("-"));
            }
            else {
                item.SubItems.Add(new EXControls.EXMultipleImagesListViewSubItem(new ArrayList { imageListRecordingStatus.Images[(int)recordingStatus - 1] }, (int)recordingStatus + "")); // "(int)recordingStatus" is a number for "imageListRecordingStatus": We do "-1" to fit the index of "imageListRecordingStatus"
            }

            // Add "Arm/Disarm" column
            if (armDisarmStatus == ArmDisarmStatus.NotSupported) {
                item.SubItems.Add(new EXControls.EXListViewSubItem("-"));
            }
            else {
                item.SubItems.Add(new EXControls.EXMultipleImagesListViewSubItem(new ArrayList { imageListArmDisarmStatus.Images[(int)armDisarmStatus - 1] }, (int)armDisarmStatus + "")); // "(int)armDisarmStatus" is a number for "imageListArmDisarmStatus": We do "-1" to fit the index of "imageListArmDisarmStatus"
            }

            // Add "Dial Result" column
            item.SubItems.Add(new EXControls.EXListViewSubItem(dialResult));

            // Store siteID inside object's tag
            EXListViewSubItem temp = new EXControls.EXListViewSubItem("");
            // GetSelectedItemSiteID and both event handlers read this back through SubItems[9];
            // adding a sub-item before this one would shift that index.
            temp.Tag = siteID;
            item.SubItems.Add(temp);

            // Add item into ListView
            m_exListView.Items.Add(item);
        }
    }
}
