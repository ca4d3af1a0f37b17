/*
 * Shows one site's events as a details list with Event, Source, Status and Time columns, and three
 * buttons. The panel first stores per-site sensor names, camera names and rights, keyed by site
 * id. UpdateEventMatrix then makes a site current, rebuilds the list from scratch and enables the
 * buttons from that site's stored rights. The buttons only raise events and change no state here.
 * Texts pass through LangTranslator when the controls are built and as each row is added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using LangTranslationLib;

namespace EventStatusCtrl
{
    /// <summary>
    /// The alarm report of one video panel: every installed source of the site's event matrix
    /// and of its enabled analytic events, with its status and time, and the Clear, Siren and
    /// Close buttons, which raise their events for the panel to act on. Names and rights are kept
    /// per site, as the panel sets them.
    /// </summary>
    public class EventStatusReport : UserControl
    {
        /// <summary>
        /// Each handler gets this control as its sender, and an event with no subscriber is skipped
        /// by the null checks in the constructor.
        /// </summary>
        public delegate void ClearClickEvent(object sender);
        public event ClearClickEvent OnClearClickEvent;
        public delegate void CloseClickEvent(object sender);
        public event CloseClickEvent OnCloseClickEvent;
        public delegate void SirenClickEvent(object sender);
        public event SirenClickEvent OnSirenClickEvent;

        // The rows of the event matrix, by the values of FenriNia's event types 0 to 15.
        private static readonly string[] EventTypeNames =
        {
            "Arm Disarm Tamper", "Security Switch Tamper", "Alarm", "Motion", "Video Loss", "Disk",
            "System Failure", "System Tamper", "Power Failure", "Restart", "Schedule", "HDD Lost/Error",
            "Guard Expired", "Guard Expired", "Guard Expired", "Network Loss"
        };
        // The analytic rows, by their type id (counting, intrusion, loitering, unattended, tamper).
        private static readonly string[] AnalyticTypeNames =
        {
            "Flow Analysis", "Intrusion", "Loitering", "Unattended/missing object", "Tamper"
        };

        /// <summary>
        /// Keyed by site id. A later call for the same site replaces the stored array, and the
        /// array is kept as passed, not copied.
        /// </summary>
        private readonly Dictionary<string, string[]> m_sensorNames = new Dictionary<string, string[]>();
        private readonly Dictionary<string, string[]> m_camNames = new Dictionary<string, string[]>();
        /// <summary>
        /// Two flags per site: index 0 enables Clear and index 1 enables Siren.
        /// </summary>
        private readonly Dictionary<string, bool[]> m_rights = new Dictionary<string, bool[]>();
        /// <summary>
        /// The site last passed to UpdateEventMatrix. It is null until then, and ShowRights maps
        /// null to an empty key so the dictionary lookup does not throw.
        /// </summary>
        private string m_siteID;

        private readonly ListView m_listView = new ListView();
        private readonly Button m_clearButton = new Button();
        private readonly Button m_sirenButton = new Button();
        private readonly Button m_closeButton = new Button();

        public EventStatusReport()
        {
            FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
            buttonPanel.Dock = DockStyle.Bottom;
            // Right to left, so Close, added first, sits rightmost, followed by Siren and Clear.
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Height = 32;
            m_closeButton.Text = "Close";
            m_sirenButton.Text = "Siren";
            m_clearButton.Text = "Clear";
            m_closeButton.Click += delegate { if (OnCloseClickEvent != null) OnCloseClickEvent(this); };
            m_sirenButton.Click += delegate { if (OnSirenClickEvent != null) OnSirenClickEvent(this); };
            m_clearButton.Click += delegate { if (OnClearClickEvent != null) OnClearClickEvent(this); };
            buttonPanel.Controls.AddRange(new Control[] { m_closeButton, m_sirenButton, m_clearButton });

            m_listView.Dock = DockStyle.Fill;
            m_listView.View = View.Details;
            m_listView.FullRowSelect = true;
            m_listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            m_listView.Columns.Add("Event", 130);
            m_listView.Columns.Add("Source", 90);
            m_listView.Columns.Add("Status", 70);
            m_listView.Columns.Add("Time", 105);

            // The fill list is added before the bottom panel, so the panel is docked first and the
            // list takes only the space left above it.
            Controls.Add(m_listView);
            Controls.Add(buttonPanel);
            LangTranslator.TranslateAllControls(Controls);
            // Column headers are not controls, so TranslateAllControls misses them and they are
            // translated here.
            foreach (ColumnHeader column in m_listView.Columns)
                column.Text = LangTranslator.Translate(column.Text);
        }

        public void SetAlarmSensorName(string siteID, string[] nameList)
        {
            m_sensorNames[siteID] = nameList;
        }

        public void SetCamName(string siteID, string[] camNameList)
        {
            m_camNames[siteID] = camNameList;
        }

        public void IsAllowClearEvent(string siteID, bool isAllowedClear, bool isAllowedSiren)
        {
            // Rights for a site that is not shown are stored but not applied; the buttons change
            // at once only for the current site.
            m_rights[siteID] = new bool[] { isAllowedClear, isAllowedSiren };
            if (siteID == m_siteID)
                ShowRights();
        }

        /// <summary>
        /// Lists the site's sources that are installed, and the analytic events whose feature is
        /// enabled. Either matrix may be null.
        /// </summary>
        public void UpdateEventMatrix(string siteID, FenriNia.FenriNia.EventMatrix[][] eventMatrix,
            FenriNia.FenriNia.EventMatrix[][] analyticEventMatrix, bool[] analyticEventFeatureEnables)
        {
            // Set first, since both ShowRights and SourceName look up by m_siteID.
            m_siteID = siteID;
            ShowRights();
            // Repainting is held back until the list has been rebuilt.
            m_listView.BeginUpdate();
            m_listView.Items.Clear();
            if (eventMatrix != null)
            {
                // Only as many types as EventTypeNames has, sixteen, are shown; extra types are
                // ignored, and the index is cast to EventTypes for naming.
                for (int type = 0; type < eventMatrix.Length && type < EventTypeNames.Length; type++)
                {
                    if (eventMatrix[type] == null)
                        continue;
                    // Every source is offered as a row, and AddRow drops the ones that are
                    // uninstalled.
                    for (int source = 0; source < eventMatrix[type].Length; source++)
                        AddRow(EventTypeNames[type], SourceName((FenriNia.FenriNia.EventTypes)type, source), eventMatrix[type][source]);
                }
            }
            if (analyticEventMatrix != null && analyticEventFeatureEnables != null)
            {
                for (int type = 0; type < analyticEventMatrix.Length && type < AnalyticTypeNames.Length; type++)
                {
                    // An analytic type shows only if its flag exists and is true, and only its
                    // first entry is used, with "-" as the source. For example, flags {true,
                    // false} show type 0 at most.
                    if (type < analyticEventFeatureEnables.Length && analyticEventFeatureEnables[type] && analyticEventMatrix[type] != null && analyticEventMatrix[type].Length > 0)
                        AddRow(AnalyticTypeNames[type], "-", analyticEventMatrix[type][0]);
                }
            }
            m_listView.EndUpdate();
        }

        private void ShowRights()
        {
            bool[] rights;
            m_rights.TryGetValue(m_siteID ?? string.Empty, out rights);
            // A site with no stored rights, including no site at all, disables both buttons.
            m_clearButton.Enabled = rights != null && rights[0];
            m_sirenButton.Enabled = rights != null && rights[1];
        }

        private void AddRow(string eventName, string sourceName, FenriNia.FenriNia.EventMatrix matrix)
        {
            if (matrix.status == FenriNia.FenriNia.EventStatus.Uninstalled)
                return;
            ListViewItem item = new ListViewItem(LangTranslator.Translate(eventName));
            item.SubItems.Add(sourceName);
            item.SubItems.Add(LangTranslator.Translate(StatusText(matrix.status)));
            // DateTime.MinValue marks an event with no time and is shown as "-". Other times are
            // written day first, on a 24-hour clock, with the invariant culture.
            item.SubItems.Add(matrix.eventDateTime == DateTime.MinValue ? "-" : matrix.eventDateTime.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture));
            // Any status other than Normal turns the row red, including one shown as "Reset".
            if (matrix.status != FenriNia.FenriNia.EventStatus.Normal)
                item.ForeColor = Color.Red;
            m_listView.Items.Add(item);
        }

        // Sensors are named by the site's sensor names, motion and video loss by its camera
        // names; the other sources by their 1-based number.
        private string SourceName(FenriNia.FenriNia.EventTypes type, int source)
        {
            string[] names = null;
            // Alarm sources take sensor names, Motion and VideoLoss take camera names, and other
            // types look up no names.
            if (type == FenriNia.FenriNia.EventTypes.Alarm)
                m_sensorNames.TryGetValue(m_siteID, out names);
            else if (type == FenriNia.FenriNia.EventTypes.Motion || type == FenriNia.FenriNia.EventTypes.VideoLoss)
                m_camNames.TryGetValue(m_siteID, out names);
            string number = (source + 1).ToString();
            // For example, source 2 named "Door" reads "3(Door)". An empty name, or an index past
            // the array, gives just "3".
            if (names != null && source < names.Length && !string.IsNullOrEmpty(names[source]))
                return number + "(" + names[source] + ")";
            return number;
        }

        private static string StatusText(FenriNia.FenriNia.EventStatus status)
        {
            if (status == FenriNia.FenriNia.EventStatus.Normal)
                return "Normal";
            int flags = (int)status;
            // The status is read as bit flags. Either triggering bit counts as triggered and
            // either tamper bit as tampered, so a value carrying both kinds reads
            // "Triggered/Tampered".
            bool triggered = (flags & ((int)FenriNia.FenriNia.EventStatus.Triggering | (int)FenriNia.FenriNia.EventStatus.Triggered)) != 0;
            bool tampered = (flags & ((int)FenriNia.FenriNia.EventStatus.Tampered | (int)FenriNia.FenriNia.EventStatus.Tampering)) != 0;
            if (triggered && tampered)
                return "Triggered/Tampered";
            if (triggered)
                return "Triggered";
            if (tampered)
                return "Tampered";
            // A status that is neither Normal nor carries any of these four flags is shown as
            // "Reset".
            return "Reset";
        }
    }
}
