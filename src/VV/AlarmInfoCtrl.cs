/*
 * A popup panel control that wraps an EventStatusReport, passes per-site names, permissions and
 * event matrices straight into it, and re-raises its clear, close and siren clicks as its own
 * events. The constructor wires the inner handlers, then translates the text of the control and
 * its children.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using LanreTia.Modules;
using FenriNia;
using MelveTix;
using QuariRo;
using LanreTia;
using ProjectGlobal;
using LangTranslationLib;
using CalroZa;
using PopUpPanelCtrlEx;
using EventIndicatorExCtrl;
using EventStatusCtrl;



namespace VV
{
    public partial class AlarmInfoCtrl : LanreTia.Modules.SuperContextMenu.PopedCotainer
    {
        /// <summary>
        /// Each of these events is raised with this control, not the inner report, as sender.
        /// </summary>
        public delegate void ClearClickEvent(object sender);
        public event ClearClickEvent OnClearClickEvent;
        public delegate void CloseClickEvent(object sender);
        public event CloseClickEvent OnCloseClickEvent;
        public delegate void SirenClickEvent(object sender);
        public event SirenClickEvent OnSirenClickEvent;

        public AlarmInfoCtrl()
        {
            InitializeComponent();

            // These subscriptions must follow InitializeComponent, which is what creates
            // eventStatusReport.
            eventStatusReport.OnClearClickEvent += new EventStatusReport.ClearClickEvent(eventStatusReport_OnClearClickEvent);
            eventStatusReport.OnCloseClickEvent += new EventStatusReport.CloseClickEvent(eventStatusReport_OnCloseClickEvent);
            eventStatusReport.OnSirenClickEvent += new EventStatusReport.SirenClickEvent(eventStatusReport_OnSirenClickEvent);

            // Translate returns an object, and "as string" gives null if that result is not a
            // string.
            this.Text = LangTranslator.Translate(this.Text) as string;
            LangTranslator.TranslateAllControls(this.Controls);
        }

        private void eventStatusReport_OnSirenClickEvent(object sender)
        {
            // The null check skips raising the event when nothing has subscribed, since invoking a
            // null delegate would throw.
            if (OnSirenClickEvent != null)
                OnSirenClickEvent(this);
        }

        private void eventStatusReport_OnCloseClickEvent(object sender)
        {
            if (OnCloseClickEvent != null)
                OnCloseClickEvent(this);
        }

        private void eventStatusReport_OnClearClickEvent(object sender)
        {
            if (OnClearClickEvent != null)
                OnClearClickEvent(this);
        }

        public void SetAlarmSensorName(string siteID, string[] nameList)
        {
            eventStatusReport.SetAlarmSensorName(siteID, nameList);
        }

        public void SetCameraName(string siteID, string[] camNameList)
        {
            eventStatusReport.SetCamName(siteID, camNameList);
        }

        public void IsAllowClearEvent(string siteID, bool isAllowedClear, bool isAllowedSiren)
        {
            eventStatusReport.IsAllowClearEvent(siteID, isAllowedClear, isAllowedSiren);
        }

        /// <summary>
        /// Both matrices and the enable flags are handed unchanged to the inner report, together
        /// with siteID.
        /// </summary>
        public void UpdateEventStatus(string siteID, FenriNia.FenriNia.EventMatrix[][] eventMatrix, 
            FenriNia.FenriNia.EventMatrix[][] analyticEventMatrix, bool[] analyticEventFeatureEnables)
        {
            eventStatusReport.UpdateEventMatrix(siteID, eventMatrix, analyticEventMatrix, analyticEventFeatureEnables);
        }

        /// <summary>
        /// The designer creates this button hidden, so this handler can fire only once the button
        /// is made visible; it raises the same close event as the report's own close click.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (OnCloseClickEvent != null)
                OnCloseClickEvent(this);
        }

    }
}
