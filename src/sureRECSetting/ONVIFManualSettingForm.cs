/*
 * Wraps an OnvifVideoConfigCtrl in a dialog that edits the video settings of one recording entry.
 * The caller builds the form and then calls Connect with the row key. The control reports loading
 * progress through OnOnvifInfoLoadedEvent, which drives the status label and the Save button. It
 * raises OnOnvifEditFinishedEvent to close the form, and closing releases the control's device.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalneRo;

namespace sureRECSetting
{
    public partial class ONVIFManualSettingForm : Form
    {
        /// <summary>
        /// Reports the control's Changed flag, which the designer resets to false; callers can read
        /// it after the dialog closes.
        /// </summary>
        public bool GetValueChanged()
        {
            return onvifVideoConfigCtrl.Changed;
        }
       
        public ONVIFManualSettingForm()
        {
            InitializeComponent();

            onvifVideoConfigCtrl.OnOnvifEditFinishedEvent += new OnvifVideoConfigCtrl.OnvifEditFinishedEvent(onvifVideoConfigCtrl_OnOnvifEditFinishedEvent);
            onvifVideoConfigCtrl.OnOnvifInfoLoadedEvent += new OnvifVideoConfigCtrl.OnvifInfoLoadedEvent(onvifVideoConfigCtrl_OnOnvifInfoLoadedEvent);
        }

        /// <summary>
        /// Save is enabled only when the status is FinishLoading; every other status disables it.
        /// </summary>
        void onvifVideoConfigCtrl_OnOnvifInfoLoadedEvent(OnvifVideoConfigCtrl.Status status, OnvifErrorInfo errorInfo)
        {
            if (status == OnvifVideoConfigCtrl.Status.Loading)
            {
                labelStatus.Text = LangTranslationLib.LangTranslator.Translate("Loading");
                m_save.Enabled = false;
            }
            else if (status == OnvifVideoConfigCtrl.Status.FinishLoading)
            {
                labelStatus.Text = LangTranslationLib.LangTranslator.Translate("Loaded");
                m_save.Enabled = true;
            }
            else if (status == OnvifVideoConfigCtrl.Status.CannotLoad)
            {
                if (errorInfo != null)
                {
                    // An HTTP error from the camera is reported as bad credentials; any other
                    // error, or none given, gets the generic message.
                    if (errorInfo.MyOnvifError == OnvifKeyword.OnvifError.kErrorHTTPError)
                    {
                        labelStatus.Text = LangTranslationLib.LangTranslator.Translate("Wrong username or password");
                    }
                    else
                    {
                        labelStatus.Text = LangTranslationLib.LangTranslator.Translate("Load camera information error");
                    }                    
                }
                else
                {
                    labelStatus.Text = LangTranslationLib.LangTranslator.Translate("Load camera information error");
                }

                m_save.Enabled = false;
            }
            else
            {
                labelStatus.Text = string.Empty;
                m_save.Enabled = false;
            }
        }

        /// <summary>
        /// Close raises FormClosed, which releases the device.
        /// </summary>
        void onvifVideoConfigCtrl_OnOnvifEditFinishedEvent()
        {
            this.Close();
        }

        public void Connect(TalneRo.TalneRo talneRo, DataContainer dataContainer,
            VV.Recording.sureRECSetting.SureRecDataSet tarDataSet, string urlToBeEdit,
            Dictionary<GarraRex.Objects.TxerTypes, int> svrType2FrameLimit, Dictionary<GarraRex.Objects.NXRRecordingResolution, int> resolutionResourceRatios, int totalResource, int oriUsedResource)
        {
            // Rows.Find looks up by the table's primary key, so urlToBeEdit must be a key value; a
            // missing row returns early and leaves the control unconnected.
            System.Data.DataRow row = tarDataSet.TableRecording.Rows.Find(urlToBeEdit);
            if (row == null)
            {
                m_camNameLb.Text = LangTranslationLib.LangTranslator.Translate("Record not found!");
                return;
            }

            m_camNameLb.Text = (string)row[tarDataSet.TableRecording.ColDisplayNameColumn];

            onvifVideoConfigCtrl.Connect(talneRo, dataContainer, tarDataSet, urlToBeEdit, svrType2FrameLimit, resolutionResourceRatios, totalResource, oriUsedResource);
        }

        private void m_save_Click(object sender, EventArgs e)
        {
            // Save only asks the control to save; the form is closed by the edit-finished handler,
            // not here.
            onvifVideoConfigCtrl.SaveVideoConfig();                        
        }

        private void m_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ONVIFManualSettingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the device the control holds and detaches the close handler, so a later
            // edit-finished event does not call Close on this form again.
            onvifVideoConfigCtrl.ReleaseDevice();
            onvifVideoConfigCtrl.OnOnvifEditFinishedEvent -= new OnvifVideoConfigCtrl.OnvifEditFinishedEvent(onvifVideoConfigCtrl_OnOnvifEditFinishedEvent);
        }

        private void ONVIFManualSettingForm_Load(object sender, EventArgs e)
        {
            // Translation runs on Load, after InitializeComponent has set the default texts.
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }
    }
}
