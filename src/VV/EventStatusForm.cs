/*
 * Hosts an EventStatusCtrl that fills the form and acts as the rest of the program's handle on it.
 * AddEvent, ClearEvent and SetPopUpEnabled pass calls down to the control. The control's clear,
 * siren and auto-display events are raised again as this form's own events. The form's events use
 * the form itself as sender, so subscribers never see the inner control. The form is built once
 * and reused, because a user close only hides it.
 */
using System;
using System.Windows.Forms;
using EventStatusCtrl;
using FenriNia;

namespace VV
{
    public partial class EventStatusForm : Form
    {
        public delegate void EventStatusPopUpSettingEvent(bool enabled);
        public delegate void ClearClickEvent(Object sender);
        public delegate void SirenClickEvent(Object sender);

        public EventStatusForm()
        {
            InitializeComponent();

            eventStatusCtrl.toAdvView();
            eventStatusCtrl.OnAutoDisplayEnableEvent += new EventStatusCtrl.EventStatusCtrl.AutoDisplayEnableEvent(eventStatusCtrl_OnAutoDisplayEnableEvent);
            eventStatusCtrl.OnClearClickEvent += new EventStatusCtrl.EventStatusCtrl.ClearClickEvent(eventStatusCtrl_OnClearClickEvent);
            eventStatusCtrl.OnSirenClickEvent += new EventStatusCtrl.EventStatusCtrl.SirenClickEvent(eventStatusCtrl_OnSirenClickEvent);

            // Translation runs after InitializeComponent so the designer texts exist; the title
            // needs its own call because the form is not part of its own Controls collection.
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        void eventStatusCtrl_OnSirenClickEvent(object sender)
        {
            if (OnSirenClickEvent != null)
            {
                OnSirenClickEvent(this);
            }
        }

        void eventStatusCtrl_OnClearClickEvent(object sender)
        {
            if (OnClearClickEvent != null)
            {
                OnClearClickEvent(this);
            }
        }

        /// <summary>
        /// Only the flag is passed on; the control's sender is dropped, so subscribers get no
        /// reference to the control.
        /// </summary>
        void eventStatusCtrl_OnAutoDisplayEnableEvent(object sender, bool enabled)
        {
            if (OnEventStatusPopUpSettingEvent != null)
            {
                OnEventStatusPopUpSettingEvent(enabled);
            }
        }

        /// <summary>
        /// Counterpart of OnEventStatusPopUpSettingEvent: that event reports a change made inside
        /// the control, while this method pushes a value into it from outside.
        /// </summary>
        public void SetPopUpEnabled(bool enabled)
        {
            eventStatusCtrl.SetEnableAutoDisplay(enabled);
        }

        private void EventStatusForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the form, except on application exit or Windows shutdown. The same
            // instance, its events and its subscribers stay alive between shows.
            if (e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown)
            {
                e.Cancel = true;
                this.Visible = false;
            }
        }

        public void ClearEvent()
        {
            eventStatusCtrl.ClearEvent();
        }

        /// <summary>
        /// A sensor name is kept only for SENSOR events; for every other type the event is added
        /// with an empty sensor name, whatever the caller passed. For example, a non-SENSOR event
        /// with sensorName "S1" is stored with "".
        /// </summary>
        public void AddEvent(DateTime eventDateTime, string siteName, FenriNia.FenriNia.EventTypes eventType, FenriNia.FenriNia.EventStatus eventStatus, UInt16 eventSource, string sensorName)
        {
            if (eventType == FenriNia.FenriNia.EventTypes.SENSOR)
            {
                eventStatusCtrl.AddEvent(eventDateTime, siteName, eventType, eventStatus, eventSource, sensorName);
            }
            else
            {
                eventStatusCtrl.AddEvent(eventDateTime, siteName, eventType, eventStatus, eventSource, "");
            }
        }

        public event EventStatusPopUpSettingEvent OnEventStatusPopUpSettingEvent;
        public event ClearClickEvent OnClearClickEvent;
        public event SirenClickEvent OnSirenClickEvent;

        private void EventStatusForm_Shown(object sender, EventArgs e)
        {

        }
    }
}
