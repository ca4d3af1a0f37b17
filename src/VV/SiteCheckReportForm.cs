using System;
using System.Windows.Forms;
using GarraRex.Objects;
using Report = SiteCheckReportCtrl.SiteCheckReportCtrl;

namespace VV
{
    /// <summary>
    /// The siteCHECK report: one row per site as its check result comes in, whether some site
    /// failed, and the commands to check now and to clear the alert.
    /// </summary>
    public class SiteCheckReportForm : Form
    {
        private readonly IC.VVInfoClient m_ic;
        private readonly CommonClass.SiteTreeViewManager m_siteTreeViewManager;
        private readonly SiteCheckReportCtrl.SiteCheckReportCtrl m_reportCtrl = new SiteCheckReportCtrl.SiteCheckReportCtrl();
        private readonly Label m_statusLabel = new Label();
        private readonly CheckBox m_showWhenFailedCheckBox = new CheckBox();
        private readonly Button m_doSiteCheckButton = new Button();
        private readonly Button m_clearAlertButton = new Button();

        public SiteCheckReportForm(IC.VVInfoClient ic, CommonClass.SiteTreeViewManager siteTreeViewManager)
        {
            m_ic = ic;
            m_siteTreeViewManager = siteTreeViewManager;
            Text = LangTranslationLib.LangTranslator.Translate("siteCHECK report");
            Width = 800;
            Height = 500;
            StartPosition = FormStartPosition.CenterParent;

            m_statusLabel.Dock = DockStyle.Top;
            m_statusLabel.Height = 24;
            m_statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            m_showWhenFailedCheckBox.Text = LangTranslationLib.LangTranslator.Translate("Show this report when a siteCHECK fails");
            m_showWhenFailedCheckBox.AutoSize = true;
            m_showWhenFailedCheckBox.Checked = true;
            m_doSiteCheckButton.Text = LangTranslationLib.LangTranslator.Translate("Do siteCHECK now");
            m_doSiteCheckButton.AutoSize = true;
            m_doSiteCheckButton.Enabled = false;
            // As the menu item of the same name: the main window's siteCHECK manager runs the check.
            m_doSiteCheckButton.Click += delegate { ((MainForm)Owner).DoSiteCheckManually(); };
            m_clearAlertButton.Text = LangTranslationLib.LangTranslator.Translate("Clear alert");
            m_clearAlertButton.AutoSize = true;
            m_clearAlertButton.Click += delegate
            {
                m_ic.ClearSiteCheckAlert();
                SetIsAlerting(false, true);
            };
            FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Height = 36;
            buttonPanel.Controls.AddRange(new Control[] { m_doSiteCheckButton, m_clearAlertButton, m_showWhenFailedCheckBox });

            m_reportCtrl.Dock = DockStyle.Fill;
            Controls.Add(m_reportCtrl);
            Controls.Add(buttonPanel);
            Controls.Add(m_statusLabel);

            m_ic.OnSiteCheckBroadcastEvent += m_ic_OnSiteCheckBroadcastEvent;
            SetIsAlerting(false, true);
        }

        /// <summary>
        /// Checking now is allowed only while the scheduled siteCHECK is on.
        /// </summary>
        public void SetDoSiteCheckEnable(bool isEnabled)
        {
            m_doSiteCheckButton.Enabled = isEnabled;
        }

        /// <summary>
        /// Whether any site failed its last check; the status line shows it when asked to.
        /// </summary>
        public void SetIsAlerting(bool isAlerting, bool isUpdateStatus)
        {
            m_clearAlertButton.Enabled = isAlerting;
            if (isUpdateStatus)
            {
                m_statusLabel.Text = isAlerting ? LangTranslationLib.LangTranslator.Translate("Some sites failed the siteCHECK") : LangTranslationLib.LangTranslator.Translate("No siteCHECK failure");
                m_statusLabel.ForeColor = isAlerting ? System.Drawing.Color.Red : System.Drawing.SystemColors.ControlText;
            }
        }

        public bool GetIsNeedToShowSiteCheckReportWhenFailed()
        {
            return m_showWhenFailedCheckBox.Checked;
        }

        private void m_ic_OnSiteCheckBroadcastEvent(object sender, SiteCheckObj siteCheckObj)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new IC.VVInfoClient.SiteCheckBroadcastEvent(m_ic_OnSiteCheckBroadcastEvent), sender, siteCheckObj);
                return;
            }
            // 0 is a clean check and 1 a failed dial; any other value carries warning bits.
            SiteCheckReportCtrl.SiteCheckReportCtrl.Result result = siteCheckObj.dialResult == 0 ? SiteCheckReportCtrl.SiteCheckReportCtrl.Result.Ok
                : siteCheckObj.dialResult == 1 ? SiteCheckReportCtrl.SiteCheckReportCtrl.Result.Failed : SiteCheckReportCtrl.SiteCheckReportCtrl.Result.Warning;
            m_reportCtrl.AddARow(Convert.ToInt32(siteCheckObj.siteID), result, siteCheckObj.centerDateTime.ToString("yyyy/MM/dd HH:mm:ss"),
                m_siteTreeViewManager.GetSiteName(siteCheckObj.siteID), siteCheckObj.modelNum, siteCheckObj.firmwareVersion,
                siteCheckObj.dialTimes.ToString(), GetRecordingStatus(siteCheckObj.dialResult), GetArmDisarmStatus(siteCheckObj.dialResult));
        }

        /// <summary>
        /// The recording column from the check's warning code: not supported unless the recorder
        /// reported its recording, disabled when neither manual nor scheduled recording is on,
        /// else the selected type (schedule or manual) and whether a camera records now.
        /// </summary>
        private static Report.RecordingStatus GetRecordingStatus(int warningCode)
        {
            if ((warningCode & (int)SiteCheckResult.SupportRecording) == 0)
                return Report.RecordingStatus.NotSupported;
            if ((warningCode & (int)SiteCheckResult.WarningDueToRecordingNotEnabled) != 0)
                return Report.RecordingStatus.Disabled;
            bool isRecording = (warningCode & (int)SiteCheckResult.StatusRecordingEnabled) != 0;
            if ((warningCode & (int)SiteCheckResult.StatusSelectedRecordingType) != 0)
                return isRecording ? Report.RecordingStatus.ScheduleRecordingStarted : Report.RecordingStatus.ScheduleRecordingStopped;
            return isRecording ? Report.RecordingStatus.ManualRecordingStarted : Report.RecordingStatus.ManualRecordingStopped;
        }

        /// <summary>
        /// The arm/disarm column from the check's warning code: not supported unless the recorder
        /// has the arm/disarm input, disabled when arm/disarm is off, else by hardware (armed or
        /// disarmed) or by schedule (stopped, armed or disarmed).
        /// </summary>
        private static Report.ArmDisarmStatus GetArmDisarmStatus(int warningCode)
        {
            if ((warningCode & (int)SiteCheckResult.SupportArmDisarm) == 0)
                return Report.ArmDisarmStatus.NotSupported;
            if ((warningCode & (int)SiteCheckResult.StatusArmDisarmEnabled) == 0)
                return Report.ArmDisarmStatus.Disabled;
            bool isArmed = (warningCode & (int)SiteCheckResult.StatusArmed) != 0;
            if ((warningCode & (int)SiteCheckResult.StatusSelectedArmDisarmType) == 0)
                return isArmed ? Report.ArmDisarmStatus.HardwareArmDisarmArmed : Report.ArmDisarmStatus.HardwareArmDisarmDisarmed;
            if ((warningCode & (int)SiteCheckResult.StatusScheduleArmDisarmStarted) == 0)
                return Report.ArmDisarmStatus.ScheduleArmDisarmStopped;
            return isArmed ? Report.ArmDisarmStatus.ScheduleArmDisarmArmed : Report.ArmDisarmStatus.ScheduleArmDisarmDisarmed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_ic.OnSiteCheckBroadcastEvent -= m_ic_OnSiteCheckBroadcastEvent;
            }
            base.Dispose(disposing);
        }
    }
}
