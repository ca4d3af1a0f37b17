/*
 * Read-only report of event suspensions. The constructor builds a three-column list and subscribes
 * to the client's suspension reply, and Load sends the request. Each reply, moved to the UI thread
 * if needed, replaces the list's rows. Closing the form detaches the handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Lists the event suspensions in force at every site, as the information centre keeps them:
    /// the site, the suspended sensor and when the suspension ends.
    /// </summary>
    public class EventSuspensionReportForm : Form
    {
        /// <summary>
        /// Kept so the handler added in the constructor can be removed on close.
        /// </summary>
        private readonly IC.VVInfoClient m_ic;
        private readonly ListView m_suspensionListView = new ListView();

        public EventSuspensionReportForm(IC.VVInfoClient ic)
        {
            m_ic = ic;
            Text = LangTranslator.Translate("Event Suspension Report");
            ClientSize = new Size(640, 420);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            m_suspensionListView.View = View.Details;
            m_suspensionListView.FullRowSelect = true;
            m_suspensionListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_suspensionListView.SetBounds(10, 10, 620, 360);
            m_suspensionListView.Columns.Add(LangTranslator.Translate("Site"), 180);
            m_suspensionListView.Columns.Add(LangTranslator.Translate("Sensor"), 250);
            m_suspensionListView.Columns.Add(LangTranslator.Translate("Suspended until"), 170);

            Button closeButton = new Button();
            closeButton.Text = LangTranslator.Translate("Close");
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            closeButton.SetBounds(545, 382, 85, 28);
            CancelButton = closeButton;

            Controls.AddRange(new Control[] { m_suspensionListView, closeButton });
            // Subscribed in the constructor, before Load sends the request, so the reply cannot be
            // missed.
            m_ic.OnEventSuspensionTimeReceivedEvent += new IC.VVInfoClient.EventSuspensionTimeReceivedEvent(m_ic_OnEventSuspensionTimeReceivedEvent);
            // Requesting on Load makes the reply arrive after the form's handle exists, which
            // BeginInvoke needs.
            Load += delegate { m_ic.GetEventSuspensionTime(); };
        }

        private void m_ic_OnEventSuspensionTimeReceivedEvent(object sender, List<EventSuspensionSensorObj> eventSuspensionSensorObjList)
        {
            // A reply that arrives after the form is disposed is ignored.
            if (IsDisposed)
                return;
            // The reply may come from a non-UI thread; it is re-posted and runs again on the UI
            // thread.
            if (InvokeRequired)
            {
                BeginInvoke(new IC.VVInfoClient.EventSuspensionTimeReceivedEvent(m_ic_OnEventSuspensionTimeReceivedEvent), sender, eventSuspensionSensorObjList);
                return;
            }
            m_suspensionListView.BeginUpdate();
            // Each reply replaces the rows rather than adding to them.
            m_suspensionListView.Items.Clear();
            foreach (EventSuspensionSensorObj sensor in eventSuspensionSensorObjList)
            {
                // When a site has no name, its ID is shown instead.
                ListViewItem item = new ListViewItem(string.IsNullOrEmpty(sensor.SiteName) ? sensor.SiteID.ToString() : sensor.SiteName);
                string sensorName = sensor.SensorName;
                // Without a sensor name the sensor's type and one-based number are shown; ID 0,
                // for example, is shown as "- 1".
                if (string.IsNullOrEmpty(sensorName))
                    sensorName = EnvironmentManager.ConvertEventTypeToString(sensor.SensorType) + " - " + (sensor.ID + 1);
                item.SubItems.Add(sensorName);
                // The invariant culture and fixed pattern give the same date format on every
                // system locale.
                item.SubItems.Add(sensor.ExpiryTime.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture));
                m_suspensionListView.Items.Add(item);
            }
            m_suspensionListView.EndUpdate();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Detaching on close stops later replies from reaching this form.
            m_ic.OnEventSuspensionTimeReceivedEvent -= new IC.VVInfoClient.EventSuspensionTimeReceivedEvent(m_ic_OnEventSuspensionTimeReceivedEvent);
            base.OnFormClosed(e);
        }
    }
}
