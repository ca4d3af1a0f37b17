/*
 * A bordered tile for one monitor that turns user actions into events. A click becomes
 * OnMonitorClickEvent and a change of the Run box becomes OnCheckBoxChangeEvent, both carrying the
 * siteMATRIX and monitor IDs parsed once in the constructor. The owner subscribes to both events,
 * and can set EnableRun or lock the box through SetEnableCheckBox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV.PatrolScheduler
{
    /// <summary>
    /// One monitor of a siteMATRIX in the patrol schedule window: its name, which selects the
    /// monitor when clicked, and a "Run" box that switches the monitor's patrol on or off.
    /// </summary>
    public class SiteMatrixPatrolSchMonSelector : UserControl
    {
        public delegate void MonitorClickEvent(object sender, int siteMatrixID, int monitorID);
        public event MonitorClickEvent OnMonitorClickEvent;
        public delegate void CheckBoxChangeEvent(object sender, int siteMatrixID, int monitorID, bool enableRun);
        public event CheckBoxChangeEvent OnCheckBoxChangeEvent;

        private int m_siteMatrixID;
        private int m_monitorID;
        private Label nameLabel = new Label();
        private CheckBox runCheckBox = new CheckBox();

        public SiteMatrixPatrolSchMonSelector(string siteMatrixID, string monitorID, string monitorName, bool enableRun)
        {
            // Convert.ToInt32 throws FormatException on non-numeric text, so both IDs must be
            // numeric strings.
            m_siteMatrixID = Convert.ToInt32(siteMatrixID);
            m_monitorID = Convert.ToInt32(monitorID);
            Size = new Size(100, 50);
            BorderStyle = BorderStyle.FixedSingle;
            nameLabel.SetBounds(2, 2, 94, 20);
            nameLabel.Text = monitorName;
            nameLabel.TextAlign = ContentAlignment.MiddleCenter;
            runCheckBox.SetBounds(20, 24, 76, 20);
            runCheckBox.Text = LangTranslator.Translate("Run");
            runCheckBox.Checked = enableRun;
            Controls.Add(nameLabel);
            Controls.Add(runCheckBox);
            // The tile and its name label both raise the monitor click. Clicking the check box
            // raises only the change event.
            Click += new EventHandler(Monitor_Click);
            nameLabel.Click += new EventHandler(Monitor_Click);
            // Subscribed after Checked is set from enableRun, so building the tile raises no
            // change event.
            runCheckBox.CheckedChanged += new EventHandler(runCheckBox_CheckedChanged);
        }

        public int MonitorID
        {
            get { return m_monitorID; }
        }

        /// <summary>
        /// Whether the monitor's patrol runs; a change is reported like a click on the box.
        /// </summary>
        public bool EnableRun
        {
            get { return runCheckBox.Checked; }
            // Setting the value the box already has raises nothing.
            set { runCheckBox.Checked = value; }
        }

        public void SetEnableCheckBox(bool enable)
        {
            // Only stops the user from ticking the box; EnableRun can still change it and still
            // raises the event.
            runCheckBox.Enabled = enable;
        }

        private void Monitor_Click(object sender, EventArgs e)
        {
            // Having no subscriber is allowed; the click is then ignored.
            if (OnMonitorClickEvent != null)
            {
                OnMonitorClickEvent(this, m_siteMatrixID, m_monitorID);
            }
        }

        private void runCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (OnCheckBoxChangeEvent != null)
            {
                OnCheckBoxChangeEvent(this, m_siteMatrixID, m_monitorID, runCheckBox.Checked);
            }
        }
    }
}
