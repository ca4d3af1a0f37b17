/*
 * Lets the user edit one camera's recording schedule row in a typed data set and shows how much
 * recorder capacity the schedule would use. SF_setEditInfo finds the row by its URL key, picks the
 * NX or MX frame limit, takes this camera's frame resource at open time as a baseline, and runs
 * SF_updateResource, which runs again after each schedule edit. On-event and on-motion values are
 * written to the row by a modal dialog as soon as it returns OK, while the schedule text and the
 * ONVIF configuration name are written only by SF_saveSetting. Save, Cancel and FormClosing share
 * m_isSaveChangedPrompt and a callback that is cleared after its first call, so the caller hears
 * the outcome at most once. The ONVIF handlers run as a chain on a TalneRo controller, fill
 * read-only fields from the device's configuration details, and release the device when a step
 * fails or the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarraRex.Objects;
using VV.Recording.sureRECSetting;
using TalneRo;

namespace sureRECSetting
{
    /// <summary>
    /// Edits one camera's schedule row in the data set. It shows capacity use against the recorder
    /// total and reports the outcome through one callback.
    /// </summary>
    public class ScheduleSettingForm : Form
    {
        #region members
        /// <summary>
        /// The data set passed in by the caller, not a copy of it. Every method here finds the
        /// camera's row in its TableRecording through m_urlToBeEdit, so edits go straight into the
        /// caller's data.
        /// </summary>
        private VV.Recording.sureRECSetting.SureRecDataSet m_tarDataSet;
        /// <summary>
        /// Holds the cast -1 until SF_setEditInfo sets the real limit. Every resource calculation
        /// runs after that.
        /// </summary>
        private GarraRex.Objects.NXRRecordingFrameRate m_maxAllowableFRate = ((GarraRex.Objects.NXRRecordingFrameRate)((-1)));
        /// <summary>
        /// One parser is reused for the open-time pass and for every later pass. SP_clear runs
        /// before each SP_addScheduleList, so schedules from an earlier pass are not added to the
        /// new one.
        /// </summary>
        private ScheduleParser m_schParser = new ScheduleParser();
        /// <summary>
        /// The primary-key value of the row being edited. It is set once in SF_setEditInfo and used
        /// by every later Rows.Find.
        /// </summary>
        private string m_urlToBeEdit;
        /// <summary>
        /// The capacity figures are in the units that SP_getTopResource returns. The total and the
        /// used figure at open time come from the caller, and the camera figures are this camera's
        /// frame result at open time and after the latest edit.
        /// </summary>
        private int m_totalResource;
        private int m_oriUsedResource;
        /// <summary>
        /// Set to m_oriUsedResource plus this camera's change each time SF_updateResource runs.
        /// </summary>
        private int m_curUsedResource;
        private int m_oriCamResource;
        private int m_curCamResource;
        /// <summary>
        /// A negative value means the schedule needs more than the total. Only the label colour
        /// reads this field.
        /// </summary>
        private int m_remainResource;
        /// <summary>
        /// Added only to the label text, with the sum capped at the total.
        /// </summary>
        private int m_usedAutoResource;
        /// <summary>
        /// Supplies the NX and MX frame limits and is passed on to the schedule control on every
        /// update.
        /// </summary>
        private GarraRex.Objects.NXR m_p_nxr;
        /// <summary>
        /// Set only when a dialog value really differs from the stored string. It is cleared after
        /// a save has reported it.
        /// </summary>
        private bool m_isAdvSettingChanged;
        
        /// <summary>
        /// Per-resolution weights, passed both to the parser and to SC_calcMaxFrameRate.
        /// </summary>
        private Dictionary<GarraRex.Objects.NXRRecordingResolution, int> m_resolutionResourceRatios;
        /// <summary>
        /// This value, m_sRecId and m_camId are passed unchanged to m_scheduleCtrl.SC_init. m_camId
        /// is read from the row's id column.
        /// </summary>
        private DataContainer m_p_dataContainer;
        private int m_sRecId;
        private int m_camId;

        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// isSettingChanged is true when the schedule string differs from the row.
        /// isAdvSettingChanged is true when the on-event settings were written to the row.
        /// </summary>
        public delegate void SF_onUpdated(bool isSettingChanged, bool isAdvSettingChanged);
        /// <summary>
        /// Assigned only by SF_setEditInfo, and only after the row has been found.
        /// </summary>
        private event ScheduleSettingForm.SF_onUpdated m_onUpdatedEvent;

        /// <summary>
        /// SF_startAdvRecSetting indexes this by both the MX and NX keys. Both must be present, or
        /// the indexer throws KeyNotFoundException.
        /// </summary>
        Dictionary<GarraRex.Objects.TxerTypes, int> m_svrType2FrameLimit;
        /// <summary>
        /// The row's server type. The schedule control and the advanced dialog both receive it.
        /// </summary>
        GarraRex.Objects.TxerTypes m_svrType;

        public ScheduleSettingForm()
        {
            InitializeComponent();
            // The handlers are hooked before any schedule is loaded, so every edit triggers a
            // capacity update.
            m_scheduleCtrl.m_onScheduleChangedEvent += new ScheduleEditCtrl.OnScheduleChanged(m_scheduleCtrl_m_onScheduleChangedEvent);
            // The schedule control asks for the on-event rate through this callback, and the
            // answer comes from the row.
            m_scheduleCtrl.m_onReqEventSettings += new VV.AddNXRSchRecordingTemplateRecordForm.onRequestEventSettings(onReqEventSetting);
            // Opening the event page from the control leads to the same dialog as the on-event
            // button.
            m_scheduleCtrl.m_onShowEventSettingPage += new VV.AddNXRSchRecordingTemplateRecordForm.onShowEventSettingPage(onShowEventSettingPage);
            // Translation runs after InitializeComponent, so the designer's texts are the ones
            // translated.
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        #region For ONVIF
        /// <summary>
        /// Cancel clears this flag before it prompts. SF_askForSave sets it once the question has
        /// been shown, and FormClosing sets it after its own call.
        /// </summary>
        private bool m_isSaveChangedPrompt;
        /// <summary>
        /// Null until SetONVIF runs and again after FormClosing. FinishedEvent and FormClosing test
        /// it before any use.
        /// </summary>
        private TalneRo.TalneRo m_talneRo;
        /// <summary>
        /// The identifier passed to every TalneRo request and to the release.
        /// </summary>
        string m_identifier = "";
        /// <summary>
        /// The configuration names received in the video configuration event.
        /// </summary>
        List<string> m_videoConfig;
        /// <summary>
        /// The current configuration name, updated by the combo box handler and by the fallback in
        /// UpdateGUIVideoConfig.
        /// </summary>
        string m_selectedVideoConfiguration = "";

        /// <summary>
        /// Kept from a failed create-device or device-info step.
        /// </summary>
        OnvifErrorInfo m_errorInfo;
          /// <summary>
          /// The last details result that succeeded.
          /// </summary>
          OnvifVideoConfigurationDetailObj m_onvifVideoConfigurationDetailObj;
            /// <summary>
            /// The range fields each hold a single device value. UpdateGUIRangeDetail uses that
            /// value as both bounds of its numeric box.
            /// </summary>
            int m_selectedQualityRange;
            int m_selectedFrameRateRange;
            string m_selectedCodec = string.Empty;
            string m_selectedProfile = string.Empty;
            string m_selectedStream = string.Empty;

            string IDENTITIFER = "ScheduleVideoSetting";
#endregion

            #region External function

            /// <summary>
            /// 你需要的相應設定的onvif控件
            /// </summary>
            /// <param name="talneRo"></param>
            public void SetONVIF(TalneRo.TalneRo talneRo)
            {
                m_talneRo = talneRo;
                // The ONVIF calls run as a chain of events. Create device leads to device info,
                // then video configurations, then configuration details. Any failed step releases
                // the device and closes the form.
                m_talneRo.OnCreateDeviceEvent += new TalneRo.TalneRo.CreateDeviceEvent(m_talneRo_OnCreateDeviceEvent);
                m_talneRo.OnGetDeviceInfoEvent += new TalneRo.TalneRo.GetDeviceInfoEvent(m_talneRo_OnGetDeviceInfoEvent);
                m_talneRo.OnGetVideoConfigurationEvent += new TalneRo.TalneRo.GetVideoConfigurationEvent(m_talneRo_OnGetVideoConfigurationEvent);
                m_talneRo.OnGetVideoConfigurationDetailsEvent += new TalneRo.TalneRo.GetVideoConfigurationDetailsEvent(m_talneRo_OnGetVideoConfigurationDetailsEvent);
                m_talneRo.OnReleaseDeviceEvent += new TalneRo.TalneRo.ReleaseDeviceEvent(m_talneRo_OnReleaseDeviceEvent);
                m_talneRo.OnOtherErrorEvent += new TalneRo.TalneRo.OtherErrorEvent(m_talneRo_OnOtherErrorEvent);
                m_talneRo.OnDisconnectEvent += new TalneRo.TalneRo.DisconnectEvent(m_talneRo_OnDisconnectEvent);
            }
            /// <summary>
            /// Call this once, after construction and before the form is used. It is the only place
            /// that sets the row key, totals, ratios, ids and callback. The handlers that read the
            /// row later need it to exist.
            /// </summary>
            public void SF_setEditInfo(
                GarraRex.Objects.NXR nxr,
                string sRecName,
                SureRecDataSet tarDataSet,
				string urlToBeEdit,
				int totalResource,
                int oriUsedResource,
                int usedAutoResource,
                Dictionary<GarraRex.Objects.NXRRecordingResolution, int> resolutionResourceRatios,
                DataContainer dataContainer,
                int sRecId,
                Dictionary<GarraRex.Objects.TxerTypes, int> svrType2FrameLimit,
                ScheduleSettingForm.SF_onUpdated del)
            {
                m_p_nxr = nxr;
                m_svrType2FrameLimit = svrType2FrameLimit;

                m_usedAutoResource = usedAutoResource;

                m_resolutionResourceRatios = resolutionResourceRatios;

                m_tarDataSet = tarDataSet;
                m_urlToBeEdit = urlToBeEdit;
                // DataRowCollection.Find searches the table's primary key, so the URL must be the
                // key of TableRecording.
                DataRow row = m_tarDataSet.TableRecording.Rows.Find(m_urlToBeEdit);
                if (row == null)
                {
                    m_camNameLb.Text = LangTranslationLib.LangTranslator.Translate("Record not found!");
                    // Returning here leaves the schedule, the resource figures and the delegate
                    // unset, so no callback is ever made for this edit.
                    return;
                }
                // The cast needs a string in the column. A DBNull value throws
                // InvalidCastException.
                m_camNameLb.Text = (string)row[m_tarDataSet.TableRecording.ColDisplayNameColumn];
                m_sRecNameLb.Text = sRecName;
                m_svrType = SureRecTools.SC_name2ServerType((string)row[m_tarDataSet.TableRecording.ColServerColumn]);

                m_totalResource = totalResource;

                // Read before the limit is chosen, because the open-time baseline at
                // SP_getTopResource needs it.
                GarraRex.Objects.NXRRecordingFrameRate onEventFrameRate = SureRecTools.SC_name2FrameRate((string)row[m_tarDataSet.TableRecording.ColOnEventFrameRateColumn]);

                // Parses the same column a second time into a local, so it holds the same value as
                // m_svrType.
                GarraRex.Objects.TxerTypes svrType = SureRecTools.SC_name2ServerType((string)row[m_tarDataSet.TableRecording.ColServerColumn]);
                // The branches differ only in which frame limit is used. Both show the advanced
                // group and hide the ONVIF group.
                if (svrType == GarraRex.Objects.TxerTypes.NX)
                {
                    // The numeric limit is cast straight to the frame-rate enum, so the limit is
                    // read as that enum's underlying value.
                    this.m_maxAllowableFRate = (GarraRex.Objects.NXRRecordingFrameRate)nxr.NXFrameRateLimit;
                    groupBoxAdvancedSettings.Enabled = true;
                    groupBoxAdvancedSettings.Visible = true;
                    groupBoxONVIF.Visible = false;
                }
                else
                {
                    // Every server type other than NX takes the MX limit.
                    this.m_maxAllowableFRate = (GarraRex.Objects.NXRRecordingFrameRate)nxr.MXFrameRateLimit;
                    groupBoxAdvancedSettings.Enabled = true;
                    groupBoxAdvancedSettings.Visible = true;
                    groupBoxONVIF.Visible = false;
                }

                m_oriUsedResource = oriUsedResource;

                // The stored schedule goes both to the control, for display, and to the parser,
                // for the baseline.
                string scheduleStr = (string)row[m_tarDataSet.TableRecording.ColSchStringColumn];
                m_scheduleCtrl.ScheduleStr = scheduleStr;
                int ori_cam_frame = 0;
                int ori_cam_size = 0;
                m_schParser.SP_clear();
                m_schParser.SP_addScheduleList(scheduleStr);
                // Only the frame figure is kept as this camera's resource at open time. It is the
                // baseline that every later delta is measured from.
                m_schParser.SP_getTopResource(m_resolutionResourceRatios, this.m_maxAllowableFRate, onEventFrameRate, ref ori_cam_frame, ref ori_cam_size);
                // The size figure is not stored.
                m_oriCamResource = ori_cam_frame;

                m_onUpdatedEvent = del;

                m_p_dataContainer = dataContainer;
                m_sRecId = sRecId;
                // Convert.ToInt32 takes the column's boxed value and throws if it cannot be
                // converted.
                m_camId = Convert.ToInt32(row[m_tarDataSet.TableRecording.ColIdColumn]);

                // This must run last, because it reads the row, the ratios, the delegate's
                // neighbours and the ids stored above.
                SF_updateResource();
            }
            /// <summary>
            /// The caller can use this to flush a pending edit. If the schedule differs and no
            /// prompt has been shown yet, the user is asked. If it does not differ, the callback
            /// reports no schedule change.
            /// </summary>
            public bool SF_checkSavePreviousIfAny()
            {
                SF_askForSave();
                // This always returns true. The prompt and callback happen inside SF_askForSave.
                return true;
            }
            #endregion

            /// <summary>
            /// 當調度表格修改監測是，更新剩下資源
            /// </summary>
            void m_scheduleCtrl_m_onScheduleChangedEvent()
            {
                // Every edit reruns the whole calculation, including the call that re-initialises
                // the schedule control.
                SF_updateResource();
            }

            /// <summary>
            /// The ref parameter is overwritten, so whatever value the control passed in is
            /// ignored.
            /// </summary>
            private void onReqEventSetting(ref NXRRecordingFrameRate eventFrameRate)
            {

                // The rate is read from the row each time, so the schedule control sees values
                // just written by the advanced dialog.
                DataRow row = m_tarDataSet.TableRecording.Rows.Find(m_urlToBeEdit);
                eventFrameRate = SureRecTools.SC_name2FrameRate((string)row[m_tarDataSet.TableRecording.ColOnEventFrameRateColumn]);
            }

            private void onShowEventSettingPage()
            {
                // The control can only reach the on-event mode.
                SF_startAdvRecSetting(AdvancedRecSettingForm.AdvRecSettingMode.OnEventMode);
            }


            /// <summary>
            /// The designer hides the resource label, but this method still keeps its text and
            /// colour current, and the label is public.
            /// </summary>
            private void SF_updateResource()
            {
                int cur_cam_frame = 0;
                int cur_cam_size = 0;

                // The on-event rate is reread for the same reason, so a change made in the
                // advanced dialog counts at once.
                DataRow row = m_tarDataSet.TableRecording.Rows.Find(m_urlToBeEdit);
                GarraRex.Objects.NXRRecordingFrameRate onEventFrameRate = SureRecTools.SC_name2FrameRate((string)row[m_tarDataSet.TableRecording.ColOnEventFrameRateColumn]);

                m_schParser.SP_clear();
                // The control's text is parsed rather than the row's, so unsaved edits count.
                m_schParser.SP_addScheduleList(m_scheduleCtrl.ScheduleStr);
                m_schParser.SP_getTopResource(
                    m_resolutionResourceRatios,
                    m_maxAllowableFRate,
                    onEventFrameRate,
                    ref cur_cam_frame,
                    ref cur_cam_size);
                m_curCamResource = cur_cam_frame;
                // A negative figure from the parser counts as zero, so an empty schedule cannot
                // lower the used figure below the other cameras' share.
                if (m_curCamResource < 0)
                {
                    m_curCamResource = 0;
                }
                // Only this camera's change is applied to the used figure from open time. With
                // used 60, camera 10 at open and camera 15 now, the used figure becomes 65.
                int cam_resource_delta = m_curCamResource - m_oriCamResource;
                m_curUsedResource = m_oriUsedResource + cam_resource_delta;

                // A camera that uses nothing shows "-" in place of a number.
                if (m_curCamResource == 0)
                {
                    m_resourceLb.Text = "- / " + m_totalResource;
                }
                else
                {
                    // The auto resource is added for the label only and capped at the total. It
                    // does not enter m_remainResource, so it never turns the label red.
                    int temp_pct_plus_auto_pct = m_curUsedResource + m_usedAutoResource;

                    // With used 95, auto 10 and total 100, the sum 105 is capped and the label
                    // reads 100 / 100. The colour depends on 100 − 95 = 5, so it stays black.
                    if (temp_pct_plus_auto_pct > m_totalResource)
                    {
                        temp_pct_plus_auto_pct = m_totalResource;
                    }
                    m_resourceLb.Text = temp_pct_plus_auto_pct + " / " + m_totalResource;
                }
                m_remainResource = m_totalResource - m_curUsedResource;


                // Red means the schedule needs more than the total. With total 100 and used 105,
                // the remainder is -5.
                if (m_remainResource < 0)
                {
                    this.m_resourceLb.ForeColor = Color.Red;
                }
                else
                {
                    this.m_resourceLb.ForeColor = Color.Black;
                }

                // This is the capacity left for this camera alone: the total minus what all
                // cameras used at open time, plus this camera's own share at open time. With total
                // 100, used 60 and this camera 10, it is 50. It stays fixed while editing, so the
                // per-resolution maxima do not shrink as the user adds slots.
                int remain_resource = m_totalResource - m_oriUsedResource + m_oriCamResource;
                // SC_calcMaxFrameRate turns the fixed remainder into a frame limit for each of
                // three resolutions using the ratios. SC_init receives them in HD, Full, Quad
                // order.
                int r1080_frame =
                    SureRecTools.SC_calcMaxFrameRate(remain_resource, 
                        NXRRecordingResolution.HD,
                        m_resolutionResourceRatios);
                int dvd_frame =
                    SureRecTools.SC_calcMaxFrameRate(remain_resource,
                        NXRRecordingResolution.Full,
                        m_resolutionResourceRatios);
                int qcif_frame =
                    SureRecTools.SC_calcMaxFrameRate(remain_resource,
                        NXRRecordingResolution.Quad,
                        m_resolutionResourceRatios);

                // The control is given the new per-resolution maxima on every schedule change.
                m_scheduleCtrl.SC_init(m_svrType, m_p_nxr, r1080_frame, dvd_frame, qcif_frame, 
                    m_p_dataContainer, m_sRecId, m_camId);
            }

            private void m_save_Click(object sender, EventArgs e)
            {
                // SF_saveSetting releases the ONVIF device. Close then runs FormClosing, which
                // releases it again while m_talneRo is still set, and unhooks the handlers.
                SF_saveSetting();
                this.Close();
            }


            private void m_cancel_Click(object sender, EventArgs e)
            {
                // Clearing the flag forces the prompt. Setting it inside SF_askForSave then stops
                // FormClosing from asking a second time.
                m_isSaveChangedPrompt = false;
                SF_askForSave();
                // If the schedule was unchanged, the flag stays false. FormClosing then calls
                // SF_askForSave again, and that call finds the callback already cleared.
                this.Close();
            }

            private void SF_saveSetting()
            {
                // The ONVIF device is released first, before the row is written and the caller is
                // notified.
                FinishedEvent();

                // This must be checked before the row is overwritten below. Afterwards the row
                // always equals the control.
                bool isSettingChanged = SF_isChanged();

                DataRow row = m_tarDataSet.TableRecording.Rows.Find(m_urlToBeEdit);
                // The row takes the control's text as it stands, whatever colour the resource
                // label shows.
                row[m_tarDataSet.TableRecording.ColSchStringColumn] = m_scheduleCtrl.ScheduleStr;
                // An empty selection leaves the stored configuration name as it is.
                if(m_selectedVideoConfiguration != "")
                row[m_tarDataSet.TableRecording.ColConfigurationNameColumn] = m_selectedVideoConfiguration;

                // Reports the schedule flag taken before the overwrite, together with any change
                // made through the advanced dialog.
                SF_callbackResult(isSettingChanged, m_isAdvSettingChanged);
                // The flag is cleared after reporting, so a later report cannot carry the same
                // change again.
                this.m_isAdvSettingChanged = false;
            }

            #region draw resource
            /// <summary>
            /// Every report to the caller passes through here, so the null check and reset give one
            /// report per SF_setEditInfo.
            /// </summary>
            void SF_callbackResult(bool isSettingChanged, bool isAdvSettingChanged)
            {
                if (m_onUpdatedEvent != null)
                {
                    m_onUpdatedEvent(isSettingChanged, isAdvSettingChanged);
                    // The delegate is cleared after one call, so the caller hears at most once per
                    // SF_setEditInfo. After Save, Close runs FormClosing, which asks again. The
                    // row now matches the control, so that second call finds no delegate and does
                    // nothing.
                    m_onUpdatedEvent = null;
                }
            }

            /// <summary>
            /// String.Equals compares ordinally and is case-sensitive, so a schedule that differs
            /// only in letter case counts as changed.
            /// </summary>
            bool SF_isChanged()
            {
                DataRow row = m_tarDataSet.TableRecording.Rows.Find(m_urlToBeEdit);
                if (row == null)
                {
                    return false;
                }
                // The row holds the saved schedule and the control holds the edited one. Any
                // difference in the text counts as a change, even an equivalent schedule.
                string oriSchStr = (string)row[m_tarDataSet.TableRecording.ColSchStringColumn];
                string curSchStr = this.m_scheduleCtrl.ScheduleStr;
                if (!oriSchStr.Equals(curSchStr))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// There are three outcomes. Yes saves and reports. No reports only the advanced flag.
            /// An unchanged schedule also reports only the advanced flag. If a changed schedule has
            /// already been prompted for, nothing is reported.
            /// </summary>
            private void SF_askForSave()
            {
                if (SF_isChanged())
                {
                    // The user is asked at most once per close path. Both Cancel and FormClosing
                    // rely on this flag.
                    if (!m_isSaveChangedPrompt)
                    {
                        // Yes runs the full save, including the ONVIF release and the row write.
                        if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Save change?"), LangTranslationLib.LangTranslator.Translate("Note"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            SF_saveSetting();
                        }
                        else
                        {
                            // A declined save still reports the on-event changes already written
                            // to the row.
                            SF_callbackResult(false, m_isAdvSettingChanged);
                        }
                        m_isSaveChangedPrompt = true;
                    }
                }
                else
                {
                    // No question is shown here, and the prompt flag is left unset.
                    SF_callbackResult(false, m_isAdvSettingChanged);
                }
            }
            #endregion draw resource

            /// <summary>
            /// Runs on every close path, including the Close calls in the ONVIF error handlers. A
            /// failed ONVIF step can therefore still show the save prompt.
            /// </summary>
            private void ScheduleSettingForm_FormClosing(object sender, FormClosingEventArgs e)
            {
                if (!m_isSaveChangedPrompt)
                {
                    SF_askForSave();
                    // Set even when SF_askForSave showed no question, which marks the prompt as
                    // handled.
                    m_isSaveChangedPrompt = true;
                }

                // Releasing the device and unhooking every handler stops the shared controller
                // from calling back into a closed form.
                if (m_talneRo != null)
                {
                    // The release must happen before m_talneRo is nulled below, because
                    // FinishedEvent does nothing once it is null.
                    FinishedEvent();

                    m_talneRo.OnCreateDeviceEvent -= m_talneRo_OnCreateDeviceEvent;
                    m_talneRo.OnGetDeviceInfoEvent -= m_talneRo_OnGetDeviceInfoEvent;
                    m_talneRo.OnGetVideoConfigurationEvent -= m_talneRo_OnGetVideoConfigurationEvent;
                    m_talneRo.OnGetVideoConfigurationDetailsEvent -= m_talneRo_OnGetVideoConfigurationDetailsEvent;
                    m_talneRo.OnReleaseDeviceEvent -= m_talneRo_OnReleaseDeviceEvent;
                    m_talneRo.OnOtherErrorEvent -= m_talneRo_OnOtherErrorEvent;
                    m_talneRo.OnDisconnectEvent -= m_talneRo_OnDisconnectEvent;
                    m_talneRo = null;
                }

                // These are re-enabled in case a details request was still pending when the form
                // closed.
                m_save.Enabled = true;
                groupBoxONVIF.Enabled = true;
            }

           
            #region AdvRecSetting
            /// <summary>
            /// Reads both the on-event and on-motion values from the row whatever the mode, and
            /// passes m_svrType with both the MX and NX limits.
            /// </summary>
            void SF_startAdvRecSetting(AdvancedRecSettingForm.AdvRecSettingMode mode)
            {
                DataRow row = m_tarDataSet.TableRecording.Rows.Find(m_urlToBeEdit);
               

                GarraRex.Objects.NXRRecordingFrameRate onEventFrameRate = SureRecTools.SC_name2FrameRate((string)row[m_tarDataSet.TableRecording.ColOnEventFrameRateColumn]);
                GarraRex.Objects.NXRRecordingResolution onEventFrameSize = SureRecTools.SC_name2FrameSize((string)row[m_tarDataSet.TableRecording.ColOnEventFrameSizeColumn]);
                // Convert.ToInt16 throws if the stored text is not a number or falls outside the
                // short range.
                int onEventRecExt = Convert.ToInt16((string)row[m_tarDataSet.TableRecording.ColOnEventRecExtColumn]);
                GarraRex.Objects.NXRRecordingFrameRate onMotionFrameRate =SureRecTools.SC_name2FrameRate((string)row[m_tarDataSet.TableRecording.ColOnMotionFrameRateColumn]);
                GarraRex.Objects.NXRRecordingResolution onMotionFrameSize =SureRecTools.SC_name2FrameSize((string)row[m_tarDataSet.TableRecording.ColOnMotionFrameSizeColumn]);
                int onMotionRecExt = Convert.ToInt16((string)row[m_tarDataSet.TableRecording.ColOnMotionRecExtColumn]);

                // The using block disposes the dialog after ShowDialog returns. Closing a form
                // shown with ShowDialog does not dispose it.
                using (AdvancedRecSettingForm frm = new AdvancedRecSettingForm())
                {
                    frm.OF_setEditInfo(
                        m_svrType,
                        onEventFrameRate,
                        onEventFrameSize,
                        onEventRecExt,
                        onMotionFrameRate,
                        onMotionFrameSize,
                        onMotionRecExt,
                        m_svrType2FrameLimit[GarraRex.Objects.TxerTypes.MX],
                        m_svrType2FrameLimit[GarraRex.Objects.TxerTypes.NX],
                        mode);
                    DialogResult dr = frm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        // The on-event and on-motion settings are written to the row as soon as
                        // the dialog returns OK, not on Save. Cancel keeps them, and the flag still
                        // reaches the caller. Each value is written only when its name differs from
                        // the stored string, so the flag marks a real change.
                        if (!row[m_tarDataSet.TableRecording.ColOnEventFrameRateColumn].Equals(SureRecTools.SC_frameRate2name(frm.m_curOnEventFRate)))
                        {
                            row[m_tarDataSet.TableRecording.ColOnEventFrameRateColumn] = SureRecTools.SC_frameRate2name(frm.m_curOnEventFRate);
                            m_isAdvSettingChanged = true;
                        }

                        // The extension is compared as text, so the row must store it in the same
                        // "{0}" format. For example, a stored "5" matches 5 formatted as "5", and
                        // only a different number is written.
                        if (!row[m_tarDataSet.TableRecording.ColOnEventRecExtColumn].Equals((string.Format("{0}", frm.m_curOnEventRecExt))))
                        {
                            row[m_tarDataSet.TableRecording.ColOnEventRecExtColumn] = string.Format("{0}", frm.m_curOnEventRecExt);
                            m_isAdvSettingChanged = true;
                        }

                        if (!row[m_tarDataSet.TableRecording.ColOnMotionFrameRateColumn].Equals(SureRecTools.SC_frameRate2name(frm.m_curOnMotionFRate)))
                        {
                            row[m_tarDataSet.TableRecording.ColOnMotionFrameRateColumn] = SureRecTools.SC_frameRate2name(frm.m_curOnMotionFRate);
                            m_isAdvSettingChanged = true;
                        }

                        if (!row[m_tarDataSet.TableRecording.ColOnMotionRecExtColumn].Equals((string.Format("{0}", frm.m_curOnMotionRecExt))))
                        {
                            row[m_tarDataSet.TableRecording.ColOnMotionRecExtColumn] = string.Format("{0}", frm.m_curOnMotionRecExt);
                            m_isAdvSettingChanged = true;
                        }
                    }
                }
            }

            #endregion

            private void OnEvetnSettingBtn_Click(object sender, EventArgs e)
            {
                // Opens the dialog in on-event mode, the same mode the schedule control requests.
                SF_startAdvRecSetting(AdvancedRecSettingForm.AdvRecSettingMode.OnEventMode);
            }

            private void OnMotionSettingBtn_Click(object sender, EventArgs e)
            {
                // The designer hides the on-motion button, so this handler runs only if the button
                // is made visible.
                SF_startAdvRecSetting(AdvancedRecSettingForm.AdvRecSettingMode.OnMotionMode);
            }
#region For ONVIF
        private void m_talneRo_OnDisconnectEvent(string indetifier, bool isSuccess, TalneRo.ConnectionStatus status, ConnectionInfo connectionInfo)
        {
        }

        /// <summary>
        /// Shows the message, releases the device and closes the form. If any of these steps
        /// throws, the catch only releases the device and does not close.
        /// </summary>
        private void m_talneRo_OnOtherErrorEvent(string identifier, OnvifErrorInfo errorInfo)
        {
            try
            {
                string message = "";
                // Only a wrong password gets its own message. Every other error shows the same
                // network advice.
                if (errorInfo.MyOnvifError == OnvifKeyword.OnvifError.kErrorHTTPError)
                {
                    message += LangTranslationLib.LangTranslator.Translate("Please check the username or password in the camera management.");
                    message += "\n";
                    message += LangTranslationLib.LangTranslator.Translate("[System]->[Camera management...]");
                }
                else if (errorInfo.MyOnvifError == OnvifKeyword.OnvifError.kErrorCodeDeviceManagementConnectionFail)
                {
                    message += LangTranslationLib.LangTranslator.Translate("It may be the network problem.");
                    message += "\n";
                    message += LangTranslationLib.LangTranslator.Translate("Please check the IP/sureLINK") + " " + LangTranslationLib.LangTranslator.Translate("in the camera management.");
                }
                else if (errorInfo.MyOnvifError == OnvifKeyword.OnvifError.kErrorStreamTimeOut)
                {
                    message += LangTranslationLib.LangTranslator.Translate("It may be the network problem.");
                    message += "\n";
                    message += LangTranslationLib.LangTranslator.Translate("Please check the IP/sureLINK") + " " + LangTranslationLib.LangTranslator.Translate("in the camera management.");
                }
                else if (errorInfo.MyOnvifError == OnvifKeyword.OnvifError.kErrorSoapClientError)
                {
                    message += LangTranslationLib.LangTranslator.Translate("It may be the network problem.");
                    message += "\n";
                    message += LangTranslationLib.LangTranslator.Translate("Please check the IP/sureLINK") + " " + LangTranslationLib.LangTranslator.Translate("in the camera management.");
                }
                else
                {
                    message += LangTranslationLib.LangTranslator.Translate("It may be the network problem.");
                    message += "\n";
                    message += LangTranslationLib.LangTranslator.Translate("Please check the IP/sureLINK") + " " + LangTranslationLib.LangTranslator.Translate("in the camera management.");
                }
                // The message box blocks until it is dismissed, so the release and close come
                // after the user has read it.
                MessageBox.Show(message, LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                FinishedEvent();
                this.Close();
            }
            catch (Exception)
            {
                FinishedEvent();
            }
        }
        /// <summary>
        /// Does nothing before SetONVIF has run or after FormClosing has cleared m_talneRo.
        /// </summary>
        private void FinishedEvent()
        {
            if (m_talneRo != null)
            {
                m_talneRo.ReleaseDevice(m_identifier);
            }
        }
        private void m_talneRo_OnReleaseDeviceEvent(string identifier)
        {
        }

        /// <summary>
        /// The last step of the chain. On success it fills the read-only controls and re-enables
        /// Save and the ONVIF group that the combo box handler disables.
        /// </summary>
        private void m_talneRo_OnGetVideoConfigurationDetailsEvent(string identifier, bool isSuccess, OnvifVideoConfigurationDetailObj onvifVideoConfigurationDetailObj)
        {
            if (isSuccess)
            {
                m_onvifVideoConfigurationDetailObj = onvifVideoConfigurationDetailObj;
                m_selectedStream = onvifVideoConfigurationDetailObj.VideoStream;
                m_selectedCodec = onvifVideoConfigurationDetailObj.VideoCodec;
                m_selectedProfile = onvifVideoConfigurationDetailObj.CodecProfile;
                m_selectedQualityRange = onvifVideoConfigurationDetailObj.Quality;
                m_selectedFrameRateRange = onvifVideoConfigurationDetailObj.FrameRate;
                UpdateGUIStreamCodec();
                UpdateGUIRangeDetail();
                // For example, a width of 1920 and a height of 1080 show as 1920x1080.
                LblVideoResolution.Text = onvifVideoConfigurationDetailObj.VideoResolution.Width.ToString() + "x" + onvifVideoConfigurationDetailObj.VideoResolution.Height.ToString();
                m_save.Enabled = true;
                groupBoxONVIF.Enabled = true;
            }
            else
            {
                // Failing to read details releases the device and closes the form without saving.
                FinishedEvent();
                this.Close();
            }
        }
        private void UpdateGUIStreamCodec()
        {
            // Clearing first drops the earlier configuration's values when the details event fires
            // again after a selection change.
            ddlVideoStream.Items.Clear();
            ddlVideoCodec.Items.Clear();
            ddlCodecProfile.Items.Clear();
            // Each list holds only the device's current value, so that value is selected and the
            // box stays disabled.
            ddlVideoStream.Items.Add(m_selectedStream);
            ddlVideoCodec.Items.Add(m_selectedCodec);
            ddlCodecProfile.Items.Add(m_selectedProfile);
            if (ddlVideoStream.Items.Count > 0)
            {
                ddlVideoStream.Enabled = false;
                if (ddlVideoStream.Items.Contains(m_selectedStream))
                {
                    ddlVideoStream.SelectedItem = m_selectedStream;
                }
                else
                {
                    ddlVideoStream.SelectedIndex = 0;
                }
            }
            else
            {
                ddlVideoStream.Enabled = false;
            }
            if (ddlVideoCodec.Items.Count > 0)
            {
                ddlVideoCodec.Enabled = false;
                if (ddlVideoCodec.Items.Contains(m_selectedCodec))
                {
                    ddlVideoCodec.SelectedItem = m_selectedCodec;
                }
                else
                {
                    ddlVideoCodec.SelectedIndex = 0;
                    m_selectedCodec = ddlVideoCodec.SelectedItem.ToString();
                }
            }
            else
            {
                ddlVideoCodec.Enabled = false;
            }
            if (ddlCodecProfile.Items.Count > 0)
            {
                ddlCodecProfile.Enabled = false;
                if (ddlCodecProfile.Items.Contains(m_selectedProfile))
                {
                    ddlCodecProfile.SelectedItem = m_selectedProfile;
                }
                else
                {
                    ddlCodecProfile.SelectedIndex = 0;
                    m_selectedProfile = ddlCodecProfile.SelectedItem.ToString();
                }
            }
            else
            {
                ddlCodecProfile.Enabled = false;
            }
        }

        /// <summary>
        /// Minimum, Maximum and Value all get the same number, so the box can show only that value.
        /// For example, quality 50 gives 50, 50 and 50. Setting Minimum above the current Maximum
        /// raises Maximum with it, so this order does not throw.
        /// </summary>
        private void UpdateGUIRangeDetail()
        {
            //Quality -------------------------------
            nudVideoQuality.Minimum = m_selectedQualityRange;
            nudVideoQuality.Maximum = m_selectedQualityRange;
            nudVideoQuality.Value = m_selectedQualityRange;
            //FrameRate -----------------------------
            nudFrameRate.Minimum = m_selectedFrameRateRange;
            nudFrameRate.Maximum = m_selectedFrameRateRange;
            nudFrameRate.Value = m_selectedFrameRateRange;

            nudVideoQuality.Enabled = false;
            nudFrameRate.Enabled = false;
        }

        private void m_talneRo_OnGetVideoConfigurationEvent(string identifier, bool isSuccess, List<string> videoConfig)
        {
            // Details are requested for the configuration chosen in UpdateGUIVideoConfig, which
            // falls back to the first entry.
            m_videoConfig = videoConfig;
            UpdateGUIVideoConfig();
            // The reply arrives in m_talneRo_OnGetVideoConfigurationDetailsEvent.
            m_talneRo.GetVideoConfigDetail(m_identifier, m_selectedVideoConfiguration, OnvifOperationModes.Advanced);
        }
        /// <summary>
        /// Rebuilds the combo box from m_videoConfig and selects either the stored name or the
        /// first entry. With an empty list nothing is selected and m_selectedVideoConfiguration
        /// keeps its value.
        /// </summary>
        private void UpdateGUIVideoConfig()
        {
            comboBoxVideoConfig.Items.Clear();
            for (int i = 0; i < m_videoConfig.Count; i++)
            {
                comboBoxVideoConfig.Items.Add(m_videoConfig[i].ToString());
            }
            if (m_videoConfig.Count > 0)
            {
                bool isDefaultItem = false;
                for (int i = 0; i < comboBoxVideoConfig.Items.Count; i++)
                {
                    if (comboBoxVideoConfig.Items[i].ToString() == m_selectedVideoConfiguration)
                    {
                        isDefaultItem = true;
                        comboBoxVideoConfig.SelectedIndex = i;
                        m_selectedVideoConfiguration = m_videoConfig[i];
                        break;
                    }
                }
                // When the stored name is not offered by the device, the first configuration is
                // used. That name is then saved on Save.
                if (isDefaultItem == false)
                {
                    comboBoxVideoConfig.SelectedIndex = 0;
                    m_selectedVideoConfiguration = m_videoConfig[0];
                }
            }
        }

        /// <summary>
        /// The second step. Success asks for the configuration list. Failure keeps the error,
        /// releases the device and closes the form.
        /// </summary>
        private void m_talneRo_OnGetDeviceInfoEvent(string identifier, bool isSuccess, DeviceInfo siteInfo, OnvifErrorInfo errorInfo)
        {
            if (isSuccess)
            {
                m_talneRo.GetVideoConfig(m_identifier, OnvifOperationModes.Advanced);
            }
            else
            {
                m_errorInfo = errorInfo;
                FinishedEvent();
                this.Close();
            }
        }

        /// <summary>
        /// The first step of the chain. Success asks for device info. Failure keeps the error,
        /// releases the device and closes the form.
        /// </summary>
        private void m_talneRo_OnCreateDeviceEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
        {
            if (isSuccess)
            {
                m_talneRo.GetDeviceInfo(m_identifier);
            }
            else
            {
                m_errorInfo = errorInfo;
                FinishedEvent();
                this.Close();
            }
        }
        private void comboBoxVideoConfig_SelectedValueChanged(object sender, EventArgs e)
        {
            // The check skips the request when the selection already matches the current
            // configuration.
            if (comboBoxVideoConfig.Text != null && comboBoxVideoConfig.Text != string.Empty && m_selectedVideoConfiguration != comboBoxVideoConfig.Text)
            {
                m_selectedVideoConfiguration = comboBoxVideoConfig.Text;
                // Save and the ONVIF group stay disabled until the details event re-enables them,
                // so a stale configuration cannot be saved.
                m_save.Enabled = false;
                groupBoxONVIF.Enabled = false;
                // The reply arrives in the details event. A failure there releases the device and
                // closes the form.
                m_talneRo.GetVideoConfigDetail(m_identifier, m_selectedVideoConfiguration, OnvifOperationModes.Advanced);
            }
        }
#endregion

        #region Designer
        /// <summary>
        /// Disposes only the designer's component container here. base.Dispose disposes the child
        /// controls through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form. The resource label and its caption, the on-motion button, the note
        /// label and the frame-rate combo are created hidden. The handlers for Save, Cancel, both
        /// setting buttons, the configuration combo and FormClosing are hooked up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_resourceLb = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_sRecNameLb = new System.Windows.Forms.Label();
            this.m_camNameLb = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_cancel = new System.Windows.Forms.Button();
            this.m_save = new System.Windows.Forms.Button();
            this.groupBoxAdvancedSettings = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_onEventSettingBtn = new System.Windows.Forms.Button();
            this.m_onMotionSettingBtn = new System.Windows.Forms.Button();
            this.m_scheduleCtrl = new ScheduleEditCtrl();
            this.groupBoxONVIF = new System.Windows.Forms.GroupBox();
            this.ComboxFrameRate = new System.Windows.Forms.ComboBox();
            this.nudFrameRate = new System.Windows.Forms.NumericUpDown();
            this.LblVideoResolution = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ddlCodecProfile = new System.Windows.Forms.ComboBox();
            this.lblCodecProfile = new System.Windows.Forms.Label();
            this.lblVideoCodec = new System.Windows.Forms.Label();
            this.lblVideoFrameRate = new System.Windows.Forms.Label();
            this.ddlVideoCodec = new System.Windows.Forms.ComboBox();
            this.nudVideoQuality = new System.Windows.Forms.NumericUpDown();
            this.lblVideoStream = new System.Windows.Forms.Label();
            this.ddlVideoStream = new System.Windows.Forms.ComboBox();
            this.lblVideoQaulity = new System.Windows.Forms.Label();
            this.comboBoxVideoConfig = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxAdvancedSettings.SuspendLayout();
            this.groupBoxONVIF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrameRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVideoQuality)).BeginInit();
            this.SuspendLayout();
            // 
            // m_resourceLb
            // 
            this.m_resourceLb.Location = new System.Drawing.Point(231, 49);
            this.m_resourceLb.Name = "m_resourceLb";
            this.m_resourceLb.Size = new System.Drawing.Size(180, 15);
            this.m_resourceLb.TabIndex = 20;
            this.m_resourceLb.Text = "0 / 0";
            this.m_resourceLb.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.m_resourceLb.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 15);
            this.label5.TabIndex = 19;
            this.label5.Text = "Resource:";
            this.label5.Visible = false;
            // 
            // m_sRecNameLb
            // 
            this.m_sRecNameLb.Location = new System.Drawing.Point(231, 10);
            this.m_sRecNameLb.Name = "m_sRecNameLb";
            this.m_sRecNameLb.Size = new System.Drawing.Size(180, 15);
            this.m_sRecNameLb.TabIndex = 18;
            this.m_sRecNameLb.Text = "sureREC Name";
            this.m_sRecNameLb.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_camNameLb
            // 
            this.m_camNameLb.Location = new System.Drawing.Point(207, 34);
            this.m_camNameLb.Name = "m_camNameLb";
            this.m_camNameLb.Size = new System.Drawing.Size(204, 15);
            this.m_camNameLb.TabIndex = 17;
            this.m_camNameLb.Text = "Site Name";
            this.m_camNameLb.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 15);
            this.label4.TabIndex = 16;
            this.label4.Text = "sureREC:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 15);
            this.label3.TabIndex = 15;
            this.label3.Text = "Name:";
            // 
            // m_cancel
            // 
            this.m_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cancel.Location = new System.Drawing.Point(744, 477);
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.Size = new System.Drawing.Size(87, 27);
            this.m_cancel.TabIndex = 22;
            this.m_cancel.Text = "&Cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            this.m_cancel.Click += new System.EventHandler(this.m_cancel_Click);
            // 
            // m_save
            // 
            this.m_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_save.Location = new System.Drawing.Point(651, 477);
            this.m_save.Name = "m_save";
            this.m_save.Size = new System.Drawing.Size(87, 27);
            this.m_save.TabIndex = 21;
            this.m_save.Text = "&Save";
            this.m_save.UseVisualStyleBackColor = true;
            this.m_save.Click += new System.EventHandler(this.m_save_Click);
            // 
            // groupBoxAdvancedSettings
            // 
            this.groupBoxAdvancedSettings.Controls.Add(this.label6);
            this.groupBoxAdvancedSettings.Controls.Add(this.label1);
            this.groupBoxAdvancedSettings.Controls.Add(this.m_onEventSettingBtn);
            this.groupBoxAdvancedSettings.Location = new System.Drawing.Point(442, 67);
            this.groupBoxAdvancedSettings.Name = "groupBoxAdvancedSettings";
            this.groupBoxAdvancedSettings.Size = new System.Drawing.Size(390, 68);
            this.groupBoxAdvancedSettings.TabIndex = 23;
            this.groupBoxAdvancedSettings.TabStop = false;
            this.groupBoxAdvancedSettings.Text = "Advanced recording setting";
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label6.Location = new System.Drawing.Point(336, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(368, 37);
            this.label6.TabIndex = 4;
            this.label6.Text = "Note: On event / motion recording can be enabled in the schedule edit page.";
            this.label6.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(193, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "On event/motion recording setting:";
            // 
            // m_onEventSettingBtn
            // 
            this.m_onEventSettingBtn.Location = new System.Drawing.Point(207, 24);
            this.m_onEventSettingBtn.Name = "m_onEventSettingBtn";
            this.m_onEventSettingBtn.Size = new System.Drawing.Size(75, 23);
            this.m_onEventSettingBtn.TabIndex = 0;
            this.m_onEventSettingBtn.Text = "Setting...";
            this.m_onEventSettingBtn.UseVisualStyleBackColor = true;
            this.m_onEventSettingBtn.Click += new System.EventHandler(this.OnEvetnSettingBtn_Click);
            // 
            // m_onMotionSettingBtn
            // 
            this.m_onMotionSettingBtn.Location = new System.Drawing.Point(789, 98);
            this.m_onMotionSettingBtn.Name = "m_onMotionSettingBtn";
            this.m_onMotionSettingBtn.Size = new System.Drawing.Size(75, 23);
            this.m_onMotionSettingBtn.TabIndex = 1;
            this.m_onMotionSettingBtn.Text = "Setting";
            this.m_onMotionSettingBtn.UseVisualStyleBackColor = true;
            this.m_onMotionSettingBtn.Visible = false;
            this.m_onMotionSettingBtn.Click += new System.EventHandler(this.OnMotionSettingBtn_Click);
            // 
            // m_scheduleCtrl
            // 
            this.m_scheduleCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_scheduleCtrl.Location = new System.Drawing.Point(21, 67);
            this.m_scheduleCtrl.Name = "m_scheduleCtrl";
            this.m_scheduleCtrl.ScheduleStr = "";
            this.m_scheduleCtrl.Size = new System.Drawing.Size(415, 384);
            this.m_scheduleCtrl.TabIndex = 14;
            // 
            // groupBoxONVIF
            // 
            this.groupBoxONVIF.Controls.Add(this.ComboxFrameRate);
            this.groupBoxONVIF.Controls.Add(this.nudFrameRate);
            this.groupBoxONVIF.Controls.Add(this.LblVideoResolution);
            this.groupBoxONVIF.Controls.Add(this.label7);
            this.groupBoxONVIF.Controls.Add(this.ddlCodecProfile);
            this.groupBoxONVIF.Controls.Add(this.lblCodecProfile);
            this.groupBoxONVIF.Controls.Add(this.lblVideoCodec);
            this.groupBoxONVIF.Controls.Add(this.lblVideoFrameRate);
            this.groupBoxONVIF.Controls.Add(this.ddlVideoCodec);
            this.groupBoxONVIF.Controls.Add(this.nudVideoQuality);
            this.groupBoxONVIF.Controls.Add(this.lblVideoStream);
            this.groupBoxONVIF.Controls.Add(this.ddlVideoStream);
            this.groupBoxONVIF.Controls.Add(this.lblVideoQaulity);
            this.groupBoxONVIF.Controls.Add(this.comboBoxVideoConfig);
            this.groupBoxONVIF.Controls.Add(this.label2);
            this.groupBoxONVIF.Location = new System.Drawing.Point(442, 141);
            this.groupBoxONVIF.Name = "groupBoxONVIF";
            this.groupBoxONVIF.Size = new System.Drawing.Size(390, 310);
            this.groupBoxONVIF.TabIndex = 24;
            this.groupBoxONVIF.TabStop = false;
            this.groupBoxONVIF.Text = "ONVIF setting";
            // 
            // ComboxFrameRate
            // 
            this.ComboxFrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboxFrameRate.FormattingEnabled = true;
            this.ComboxFrameRate.Location = new System.Drawing.Point(362, 214);
            this.ComboxFrameRate.Name = "ComboxFrameRate";
            this.ComboxFrameRate.Size = new System.Drawing.Size(208, 23);
            this.ComboxFrameRate.TabIndex = 198;
            this.ComboxFrameRate.Visible = false;
            // 
            // nudFrameRate
            // 
            this.nudFrameRate.Location = new System.Drawing.Point(171, 182);
            this.nudFrameRate.Name = "nudFrameRate";
            this.nudFrameRate.Size = new System.Drawing.Size(111, 21);
            this.nudFrameRate.TabIndex = 197;
            // 
            // LblVideoResolution
            // 
            this.LblVideoResolution.AutoEllipsis = true;
            this.LblVideoResolution.AutoSize = true;
            this.LblVideoResolution.BackColor = System.Drawing.Color.Transparent;
            this.LblVideoResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblVideoResolution.Location = new System.Drawing.Point(168, 212);
            this.LblVideoResolution.Name = "LblVideoResolution";
            this.LblVideoResolution.Size = new System.Drawing.Size(11, 15);
            this.LblVideoResolution.TabIndex = 196;
            this.LblVideoResolution.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(8, 216);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(98, 15);
            this.label7.TabIndex = 195;
            this.label7.Text = "Video resolution:";
            // 
            // ddlCodecProfile
            // 
            this.ddlCodecProfile.AllowDrop = true;
            this.ddlCodecProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlCodecProfile.Enabled = false;
            this.ddlCodecProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlCodecProfile.FormattingEnabled = true;
            this.ddlCodecProfile.Location = new System.Drawing.Point(171, 120);
            this.ddlCodecProfile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ddlCodecProfile.Name = "ddlCodecProfile";
            this.ddlCodecProfile.Size = new System.Drawing.Size(208, 23);
            this.ddlCodecProfile.TabIndex = 188;
            // 
            // lblCodecProfile
            // 
            this.lblCodecProfile.AutoEllipsis = true;
            this.lblCodecProfile.AutoSize = true;
            this.lblCodecProfile.BackColor = System.Drawing.Color.Transparent;
            this.lblCodecProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodecProfile.Location = new System.Drawing.Point(8, 120);
            this.lblCodecProfile.Name = "lblCodecProfile";
            this.lblCodecProfile.Size = new System.Drawing.Size(82, 15);
            this.lblCodecProfile.TabIndex = 192;
            this.lblCodecProfile.Text = "Codec profile:";
            // 
            // lblVideoCodec
            // 
            this.lblVideoCodec.AutoEllipsis = true;
            this.lblVideoCodec.AutoSize = true;
            this.lblVideoCodec.BackColor = System.Drawing.Color.Transparent;
            this.lblVideoCodec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoCodec.Location = new System.Drawing.Point(8, 88);
            this.lblVideoCodec.Name = "lblVideoCodec";
            this.lblVideoCodec.Size = new System.Drawing.Size(77, 15);
            this.lblVideoCodec.TabIndex = 191;
            this.lblVideoCodec.Text = "Video codec:";
            // 
            // lblVideoFrameRate
            // 
            this.lblVideoFrameRate.AutoEllipsis = true;
            this.lblVideoFrameRate.AutoSize = true;
            this.lblVideoFrameRate.BackColor = System.Drawing.Color.Transparent;
            this.lblVideoFrameRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoFrameRate.Location = new System.Drawing.Point(8, 184);
            this.lblVideoFrameRate.Name = "lblVideoFrameRate";
            this.lblVideoFrameRate.Size = new System.Drawing.Size(100, 15);
            this.lblVideoFrameRate.TabIndex = 193;
            this.lblVideoFrameRate.Text = "Video frame rate:";
            // 
            // ddlVideoCodec
            // 
            this.ddlVideoCodec.AllowDrop = true;
            this.ddlVideoCodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlVideoCodec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlVideoCodec.FormattingEnabled = true;
            this.ddlVideoCodec.Location = new System.Drawing.Point(171, 88);
            this.ddlVideoCodec.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ddlVideoCodec.Name = "ddlVideoCodec";
            this.ddlVideoCodec.Size = new System.Drawing.Size(208, 23);
            this.ddlVideoCodec.TabIndex = 187;
            // 
            // nudVideoQuality
            // 
            this.nudVideoQuality.Location = new System.Drawing.Point(171, 152);
            this.nudVideoQuality.Name = "nudVideoQuality";
            this.nudVideoQuality.Size = new System.Drawing.Size(111, 21);
            this.nudVideoQuality.TabIndex = 189;
            // 
            // lblVideoStream
            // 
            this.lblVideoStream.AutoEllipsis = true;
            this.lblVideoStream.AutoSize = true;
            this.lblVideoStream.BackColor = System.Drawing.Color.Transparent;
            this.lblVideoStream.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoStream.Location = new System.Drawing.Point(8, 56);
            this.lblVideoStream.Name = "lblVideoStream";
            this.lblVideoStream.Size = new System.Drawing.Size(82, 15);
            this.lblVideoStream.TabIndex = 190;
            this.lblVideoStream.Text = "Video stream:";
            // 
            // ddlVideoStream
            // 
            this.ddlVideoStream.AllowDrop = true;
            this.ddlVideoStream.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlVideoStream.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlVideoStream.FormattingEnabled = true;
            this.ddlVideoStream.Location = new System.Drawing.Point(171, 56);
            this.ddlVideoStream.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ddlVideoStream.Name = "ddlVideoStream";
            this.ddlVideoStream.Size = new System.Drawing.Size(208, 23);
            this.ddlVideoStream.TabIndex = 186;
            // 
            // lblVideoQaulity
            // 
            this.lblVideoQaulity.AutoEllipsis = true;
            this.lblVideoQaulity.AutoSize = true;
            this.lblVideoQaulity.BackColor = System.Drawing.Color.Transparent;
            this.lblVideoQaulity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoQaulity.Location = new System.Drawing.Point(8, 152);
            this.lblVideoQaulity.Name = "lblVideoQaulity";
            this.lblVideoQaulity.Size = new System.Drawing.Size(79, 15);
            this.lblVideoQaulity.TabIndex = 194;
            this.lblVideoQaulity.Text = "Video quality:";
            // 
            // comboBoxVideoConfig
            // 
            this.comboBoxVideoConfig.AllowDrop = true;
            this.comboBoxVideoConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVideoConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxVideoConfig.FormattingEnabled = true;
            this.comboBoxVideoConfig.Location = new System.Drawing.Point(171, 24);
            this.comboBoxVideoConfig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxVideoConfig.Name = "comboBoxVideoConfig";
            this.comboBoxVideoConfig.Size = new System.Drawing.Size(208, 23);
            this.comboBoxVideoConfig.TabIndex = 182;
            this.comboBoxVideoConfig.SelectedValueChanged += new System.EventHandler(this.comboBoxVideoConfig_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 15);
            this.label2.TabIndex = 183;
            this.label2.Text = "Video configuration:";
            // 
            // ScheduleSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 507);
            this.Controls.Add(this.groupBoxONVIF);
            this.Controls.Add(this.m_scheduleCtrl);
            this.Controls.Add(this.m_onMotionSettingBtn);
            this.Controls.Add(this.groupBoxAdvancedSettings);
            this.Controls.Add(this.m_cancel);
            this.Controls.Add(this.m_save);
            this.Controls.Add(this.m_resourceLb);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_sRecNameLb);
            this.Controls.Add(this.m_camNameLb);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MaximizeBox = false;
            this.Name = "ScheduleSettingForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Schedule settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScheduleSettingForm_FormClosing);
            this.groupBoxAdvancedSettings.ResumeLayout(false);
            this.groupBoxAdvancedSettings.PerformLayout();
            this.groupBoxONVIF.ResumeLayout(false);
            this.groupBoxONVIF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrameRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVideoQuality)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ScheduleEditCtrl m_scheduleCtrl;
        /// <summary>
        /// Public so the caller can reach it. SF_updateResource sets its text and colour even
        /// though the designer hides it.
        /// </summary>
        public System.Windows.Forms.Label m_resourceLb;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label m_sRecNameLb;
        public System.Windows.Forms.Label m_camNameLb;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button m_cancel;
        private System.Windows.Forms.Button m_save;
        private System.Windows.Forms.GroupBox groupBoxAdvancedSettings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button m_onMotionSettingBtn;
        private System.Windows.Forms.Button m_onEventSettingBtn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBoxONVIF;
        /// <summary>
        /// Changing its selection sends a new details request to the device.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxVideoConfig;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// A read-only display that UpdateGUIRangeDetail pins to the device's frame-rate value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudFrameRate;
        private System.Windows.Forms.Label LblVideoResolution;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox ddlCodecProfile;
        private System.Windows.Forms.Label lblCodecProfile;
        private System.Windows.Forms.Label lblVideoCodec;
        private System.Windows.Forms.Label lblVideoFrameRate;
        private System.Windows.Forms.ComboBox ddlVideoCodec;
        /// <summary>
        /// A read-only display that UpdateGUIRangeDetail pins to the device's quality value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudVideoQuality;
        private System.Windows.Forms.Label lblVideoStream;
        private System.Windows.Forms.ComboBox ddlVideoStream;
        private System.Windows.Forms.Label lblVideoQaulity;
        public System.Windows.Forms.ComboBox ComboxFrameRate;
        #endregion
    }
}
