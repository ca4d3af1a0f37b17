/*
 * A filter bar for a remote event log. SetType picks the log type, and only MOTION_DETECTION shows
 * the type label and the five event-type checkboxes. Apply, or any quick-range button that fills
 * the pickers and then calls the Apply handler, reads both date pickers, a bitmask built from the
 * checked boxes' Tag values and a text filter. It rejects an end that is not after the start and
 * raises OnApplyBtnClickEvent. The LPR and Features checkboxes exclude each other and share
 * textBoxLPR as the text filter, while SetStartProgress and SetEnabled let the caller show a
 * marquee and block Apply during a query.
 */
using System;
using System.Windows.Forms;

namespace VV
{
    public partial class RemoteEventLogFilterCtrl : UserControl
    {
        public delegate void ApplyBtnClickEvent(object sender, DateTime startDateTime, DateTime endDateTime, int filterBitwiseValue, string filterText);

        public event ApplyBtnClickEvent OnApplyBtnClickEvent;

        /// <summary>
        /// Until SetType sets MOTION_DETECTION, GetFilterMask returns 0 and GetFilterText returns
        /// an empty string, whatever is checked.
        /// </summary>
        private SDKContainer.TraceLogType m_traceLogType = SDKContainer.TraceLogType.ALARM;
        
        private CheckBox[] m_motionFilterCheckBoxList;

        public RemoteEventLogFilterCtrl()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates these controls. Bit positions come
            // from each box's Tag, not its index here, so the array order does not change the
            // mask.
            m_motionFilterCheckBoxList = new CheckBox[] { checkBoxMotionMotion, checkBoxMotionIntrusion, checkBoxMotionFace, checkBoxMotionLPR, checkBoxMotionFeatures };

            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// SetType hides the LPR text box and Features button, so this brings their visibility back
        /// in line with the checkbox states.
        /// </summary>
        public void OnShown()
        {
            buttonFeatures.Visible = checkBoxMotionFeatures.Checked;
            textBoxLPR.Visible = checkBoxMotionLPR.Checked;
        }

        public void SetStartProgress(bool start)
        {
            progressBar1.Visible = start;
        }

        public void SetEnabled(bool enabled)
        {
            btnApply.Enabled = enabled;
        }

        public void SetDateTime(DateTime startDT, DateTime endDT)
        {
            dateTimePickerStart.Value = startDT;
            dateTimePickerEnd.Value = endDT;
        }

        public DateTime GetStartDateTime()
        {
            return dateTimePickerStart.Value;
        }

        public DateTime GetEndDateTime()
        {
            return dateTimePickerEnd.Value;
        }

        public string GetFilterText()
        {
            string filterText = "";
            if (m_traceLogType == SDKContainer.TraceLogType.MOTION_DETECTION)
            {
                // Features results are also stored in textBoxLPR, so either checkbox makes the
                // box's text the filter.
                if (checkBoxMotionLPR.Checked || checkBoxMotionFeatures.Checked)
                {
                    filterText = textBoxLPR.Text;
                }
            }
            return filterText;
        }

        public int GetFilterMask()
        {
            Int32 filterBitwiseValue = 0;
            if (m_traceLogType == SDKContainer.TraceLogType.MOTION_DETECTION)
            {
                for (int i = 0; i < m_motionFilterCheckBoxList.Length; i++)
                {
                    if (m_motionFilterCheckBoxList[i].Checked)
                    {
                        // Tags are Motion 0, Intrusion 1, LPR 3, Face 6, Features 3. With Motion
                        // and Face checked: (1<<0)|(1<<6) = 1+64 = 65. LPR and Features both set
                        // bit 3, value 8.
                        filterBitwiseValue |= (1 << Convert.ToInt32(m_motionFilterCheckBoxList[i].Tag));
                    }
                }
            }
            return filterBitwiseValue;
        }

        public void SetType(SDKContainer.TraceLogType type)
        {
            m_traceLogType = type;

            // Everything is hidden first, so switching from motion to another type leaves no
            // motion controls showing. Checked states are kept.
            lblFilterType.Visible = false;

            checkBoxMotionMotion.Visible = false;
            checkBoxMotionIntrusion.Visible = false;
            checkBoxMotionFace.Visible = false;
            checkBoxMotionLPR.Visible = false;
            checkBoxMotionFeatures.Visible = false;

            textBoxLPR.Visible = false;

            buttonFeatures.Visible = false;

            switch (type)
            {
                case SDKContainer.TraceLogType.MOTION_DETECTION:

                    lblFilterType.Visible = true;

                    checkBoxMotionMotion.Visible = true;
                    checkBoxMotionIntrusion.Visible = true;
                    checkBoxMotionFace.Visible = true;
                    checkBoxMotionLPR.Visible = true;
                    checkBoxMotionFeatures.Visible = true;

                    // In motion mode the text box and Features button stay hidden until their
                    // checkbox changes or OnShown runs.
                    textBoxLPR.Visible = false;

                    buttonFeatures.Visible = false;

                    break;

                default:
                    break;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            Int32 filterBitwiseValue = GetFilterMask();
            string filterText = GetFilterText();
            
            // A zero span fails too: start and end both 10:00:00 shows the error, and the mask and
            // text computed above are discarded.
            if (dateTimePickerEnd.Value.Subtract(dateTimePickerStart.Value) <= TimeSpan.FromSeconds(0))
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("End date must be after start date"),
                                LangTranslationLib.LangTranslator.Translate("Error"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            // With no subscriber, Apply does nothing beyond the date check.
            if (OnApplyBtnClickEvent != null)
            {
                OnApplyBtnClickEvent(this, dateTimePickerStart.Value, dateTimePickerEnd.Value, filterBitwiseValue, filterText);
            }
        }

        private void checkBoxMotionLPR_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMotionLPR.Checked)
            {
                // Unchecking Features runs its handler, which hides the Features button.
                checkBoxMotionFeatures.Checked = false;
            }
            // The text is cleared on both check and uncheck, so toggling LPR also discards a
            // Features filter string.
            textBoxLPR.Text = "";
            textBoxLPR.Visible = checkBoxMotionLPR.Checked;
            textBoxLPR.Enabled = checkBoxMotionLPR.Checked;
        }

        private void btnFilterToday_Click(object sender, EventArgs e)
        {
            DateTime startDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            DateTime endDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            dateTimePickerStart.Value = startDate;
            dateTimePickerEnd.Value = endDate;
            btnApply_Click(this, null);
        }

        private void btnFilterLast7Today_Click(object sender, EventArgs e)
        {
            // Going back 6 days covers 7 calendar days including today. If today is the 15th, the
            // range is the 9th 00:00:00 to the 15th 23:59:59.
            DateTime startDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0).AddDays(-6);
            DateTime endDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            dateTimePickerStart.Value = startDate;
            dateTimePickerEnd.Value = endDate;
            btnApply_Click(this, null);
        }
        private void btnFilterLast30Today_Click(object sender, EventArgs e)
        {
            // Going back 29 days covers 30 calendar days including today.
            DateTime startDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0).AddDays(-29);
            DateTime endDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            dateTimePickerStart.Value = startDate;
            dateTimePickerEnd.Value = endDate;
            btnApply_Click(this, null);
        }
        private void btnFilter10MinsBefore_Click(object sender, EventArgs e)
        {
            DateTime startDate = DateTime.Now.AddMinutes(-10);
            // The end is the close of today, not now. At 14:05 the range is 13:55 to 23:59:59. At
            // 00:05 the start falls on the previous day.
            DateTime endDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            dateTimePickerStart.Value = startDate;
            dateTimePickerEnd.Value = endDate;
            btnApply_Click(this, null);
        }
        private void btnFilter1HrBefore_Click(object sender, EventArgs e)
        {
            DateTime startDate = DateTime.Now.AddHours(-1);
            DateTime endDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            dateTimePickerStart.Value = startDate;
            dateTimePickerEnd.Value = endDate;
            btnApply_Click(this, null);
        }

        private void buttonFeatures_Click(object sender, EventArgs e)
        {
            Playback.PlaybackLogCtrl.FaceFilterForm ffForm = new Playback.PlaybackLogCtrl.FaceFilterForm();
            // Text of at least 26 characters is taken as an earlier dialog result and passed back
            // without its first character, the "?" this method adds.
            if(textBoxLPR.Text.Length >= 26)
            {
                ffForm.SetFaceFilter(textBoxLPR.Text.Substring(1, textBoxLPR.Text.Length - 1));
            }
            DialogResult dr = ffForm.ShowDialog();
            if(dr == DialogResult.OK)
            {
                // LPR is unchecked before the text is written, so the LPR handler's clearing of
                // textBoxLPR cannot wipe the new value.
                checkBoxMotionLPR.Checked = false;
                // The "?" prefix sets dialog results apart from plain text. The text box stays
                // hidden, yet GetFilterText still returns this value while Features is checked.
                textBoxLPR.Text = "?"+ffForm.GetFaceFilter();
                btnApply_Click(this, null);
            }
        }

        private void checkBoxFeatures_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMotionFeatures.Checked)
            {
                checkBoxMotionLPR.Checked = false;
            }
            buttonFeatures.Visible = checkBoxMotionFeatures.Checked;
        }

   }
}
