/*
 * A modal dialog for editing the frame rate, resolution and recording extension of two recording
 * modes, on event and on motion. OF_setEditInfo seeds a current and an original copy of each value
 * and selects a mode. OF_setMode then fills the combo boxes from the active mode's current values,
 * and OF_updateFromInterface copies the selections back into them. OF_isChanged compares all six
 * current values against their originals across both modes. Saving sets m_isUpdated so that
 * closing yields DialogResult.OK. Any other close yields Cancel, unless unsaved changes are found
 * and the user answers Yes.
 */
using System;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;

namespace sureRECSetting
{
    public partial class AdvancedRecSettingForm : Form
    {
        /// <summary>
        /// Selects which set of m_cur and m_ori fields the combo boxes read from and write to.
        /// </summary>
        public enum AdvRecSettingMode {
            OnEventMode,
            OnMotionMode
        }
        /// <summary>
        /// Chooses the default frame rate and the frame size list in OF_loadSetting; it stays
        /// Others until OF_setEditInfo runs.
        /// </summary>
        TxerTypes m_svrType = TxerTypes.Others;
        /// <summary>
        /// Translates the title and every control's text once the designer has built them;
        /// OF_setMode replaces the header text again for each mode.
        /// </summary>
        public AdvancedRecSettingForm() {
            InitializeComponent();
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Publicly readable edited on-event values; they equal their m_ori copies until a
        /// selection is changed and read back.
        /// </summary>
        public NXRRecordingFrameRate m_curOnEventFRate;
        public NXRRecordingResolution m_curOnEventFSize;
        public int m_curOnEventRecExt;
        /// <summary>
        /// Baseline for OF_isChanged; it is replaced only when the user answers Yes to the save
        /// prompt in OF_setMode.
        /// </summary>
        NXRRecordingFrameRate m_oriOnEventFRate;
        NXRRecordingResolution m_oriOnEventFSize;
        int m_oriOnEventRecExt;

        public NXRRecordingFrameRate m_curOnMotionFRate;
        public NXRRecordingResolution m_curOnMotionFSize;
        public int m_curOnMotionRecExt;
        NXRRecordingFrameRate m_oriOnMotionFRate;
        NXRRecordingResolution m_oriOnMotionFSize;
        int m_oriOnMotionRecExt;

        /// <summary>
        /// Set only by OF_saveSetting; it makes the closing handler return DialogResult.OK without
        /// asking.
        /// </summary>
        bool m_isUpdated = false;
        int m_nxFrameLimit, m_mxFrameLimit;

        AdvRecSettingMode m_advRecSettingMode;

        /// <summary>
        /// Gives each current field and its original the same value, so OF_isChanged starts out
        /// false. It then forces the mode, which skips the save prompt and fills the combo boxes.
        /// Until this runs, the combo boxes hold no items.
        /// </summary>
        public void OF_setEditInfo(TxerTypes svrType, 
                                    NXRRecordingFrameRate onEventFRate, 
                                    NXRRecordingResolution onEventRes,
                                    int onEventRecExt,
                                    NXRRecordingFrameRate onMotionFRate,
                                    NXRRecordingResolution onMotionRes,
                                    int onMotionRecExt, 
                                    int mxFrameLimit,
                                    int nxFrameLimit,
                                    AdvRecSettingMode mode) {
            m_svrType = svrType;
            m_curOnEventFRate = m_oriOnEventFRate = onEventFRate;
            m_curOnEventFSize = m_oriOnEventFSize = onEventRes;
            m_curOnEventRecExt = m_oriOnEventRecExt = onEventRecExt;

            m_curOnMotionFRate = m_oriOnMotionFRate = onMotionFRate;
            m_curOnMotionFSize = m_oriOnMotionFSize = onMotionRes;
            m_curOnMotionRecExt = m_oriOnMotionRecExt = onMotionRecExt;
            m_mxFrameLimit = mxFrameLimit;
            m_nxFrameLimit = nxFrameLimit;
            OF_setMode(mode, true);
            
        }

        public void OF_setMode(AdvRecSettingMode mode, bool isForce) {
            // By the time the prompt shows, OF_isChanged has already put the edits into the m_cur
            // fields; No puts the active mode's fields back to their originals, Yes marks the
            // dialog as updated and keeps the edits as the new originals.
            if (!isForce && OF_isChanged()) {
                DialogResult dlgShow;
                dlgShow = MessageBox.Show(LangTranslator.Translate("Save change setting?"), LangTranslator.Translate("Note"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgShow == DialogResult.Yes) {
                    OF_saveSetting();
                    if (m_advRecSettingMode == AdvRecSettingMode.OnEventMode) {
                        m_oriOnEventFRate = m_curOnEventFRate;
                        m_oriOnEventFSize = m_curOnEventFSize;
                        m_oriOnEventRecExt = m_curOnEventRecExt;
                    }
                    else {
                        m_oriOnMotionFRate = m_curOnMotionFRate;
                        m_oriOnMotionFSize = m_curOnMotionFSize;
                        m_oriOnMotionRecExt = m_curOnMotionRecExt;
                    }
                }
                else if (m_advRecSettingMode == AdvRecSettingMode.OnEventMode) {
                    m_curOnEventFRate = m_oriOnEventFRate;
                    m_curOnEventFSize = m_oriOnEventFSize;
                    m_curOnEventRecExt = m_oriOnEventRecExt;
                }
                else {
                    m_curOnMotionFRate = m_oriOnMotionFRate;
                    m_curOnMotionFSize = m_oriOnMotionFSize;
                    m_curOnMotionRecExt = m_oriOnMotionRecExt;
                }
            }
                
            // The mode is switched only after the prompt has been handled against the old mode's
            // fields, so Yes or No applies to the mode being left.
            m_advRecSettingMode = mode;
            if (m_advRecSettingMode == AdvRecSettingMode.OnEventMode) {
                m_headerLb.Text = LangTranslator.Translate("On Event Recording Setting");
            }
            else {
                m_headerLb.Text = LangTranslator.Translate("On Motion Recording Setting");
            }
            OF_loadSetting();

        }
        /// <summary>
        /// Writes only the active mode's frame rate and extension; frame size is not read back, so
        /// the FSize fields keep the values given to OF_setEditInfo. The extension text goes
        /// through Convert.ToInt16, so it expects one of the numeric items from
        /// OF_comboxBoxSetRecExt.
        /// </summary>
        void OF_updateFromInterface() {
            if (m_advRecSettingMode == AdvRecSettingMode.OnEventMode) {
                m_curOnEventFRate = SureRecTools.SC_name2FrameRate(m_fRateCb.Text);
                m_curOnEventRecExt = Convert.ToInt16(m_recExtCb.Text);
            }
            else {
                m_curOnMotionFRate = SureRecTools.SC_name2FrameRate(m_fRateCb.Text);
                m_curOnMotionRecExt = Convert.ToInt16(m_recExtCb.Text);
            }
        }

        /// <summary>
        /// Reads the interface first and then compares both modes, so a change that is still held
        /// in either mode's current fields counts as unsaved.
        /// </summary>
        bool OF_isChanged() {
            OF_updateFromInterface();
            if (m_oriOnEventFRate != m_curOnEventFRate ||
                m_oriOnEventFSize != m_curOnEventFSize ||
                m_oriOnEventRecExt != m_curOnEventRecExt ||
                m_oriOnMotionFRate != m_curOnMotionFRate ||
                m_oriOnMotionFSize != m_curOnMotionFSize ||
                m_oriOnMotionRecExt != m_curOnMotionRecExt)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds all three item lists on every call and then selects the active mode's current
        /// values, so switching modes shows that mode's values in place of the other's.
        /// </summary>
        void OF_loadSetting() {
            //frame rate.
            NXRRecordingFrameRate defFRate;
            defFRate = NXRRecordingFrameRate.x25;

            
            // MX and MXC servers get x12 as the default frame rate passed below; every other
            // server type gets x25.
            if (m_svrType == TxerTypes.MX || m_svrType == TxerTypes.MXC) {
                defFRate = NXRRecordingFrameRate.x12;
            }

            SureRecTools.SC_comboBoxSetFrameRate(m_fRateCb, (int)defFRate);
            SureRecTools.SC_comboBoxSetFrameSize(m_fSizeCb, m_svrType);
            OF_comboxBoxSetRecExt();

            if (m_advRecSettingMode == AdvRecSettingMode.OnEventMode) {
                SureRecTools.SC_comboBoxSetSelectedFrameRate(m_fRateCb, m_curOnEventFRate);
                SureRecTools.SC_comboBoxSetSelectedFrameSize(m_fSizeCb, m_curOnEventFSize, m_svrType);
                m_recExtCb.Text = m_curOnEventRecExt.ToString();
            }
            else {
                SureRecTools.SC_comboBoxSetSelectedFrameRate(m_fRateCb, m_curOnMotionFRate);
                SureRecTools.SC_comboBoxSetSelectedFrameSize(m_fSizeCb, m_curOnMotionFSize, m_svrType);
                m_recExtCb.Text = m_curOnMotionRecExt.ToString();
            }
        }

        /// <summary>
        /// Fills 31 items, "0" through "30"; the form's label gives the unit as minutes.
        /// </summary>
        void OF_comboxBoxSetRecExt() {
            m_recExtCb.Items.Clear();
            for (int i = 0; i <= 30; i++) {
                m_recExtCb.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// Leaves the originals untouched; OF_setMode updates them itself after calling this.
        /// </summary>
        void OF_saveSetting() {
            
            OF_updateFromInterface();
            m_isUpdated = true;
        }
        
        private void AdvancedRecSettingForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (m_isUpdated) {
                DialogResult = DialogResult.OK;
            }
            else {
                // Cancel is the default. OF_isChanged also copies the selections into the m_cur
                // fields, so Yes returns OK with those edits in place, and No keeps Cancel.
                DialogResult = DialogResult.Cancel;
                //check if we need to save on closing.
                if (OF_isChanged()) {
                    DialogResult dlgShow;
                    dlgShow = MessageBox.Show(LangTranslator.Translate("Save change setting?"), 
                                                LangTranslator.Translate("Note"), 
                                                MessageBoxButtons.YesNo, 
                                                MessageBoxIcon.Question);
                    if (dlgShow == DialogResult.Yes) {
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            
            
        }

        /// <summary>
        /// Close raises FormClosing, which may still ask to save if the selections differ from the
        /// originals.
        /// </summary>
        private void m_cancelBtn_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Saving before Close means FormClosing finds m_isUpdated set and returns OK without
        /// prompting.
        /// </summary>
        private void m_saveBtn_Click(object sender, EventArgs e) {
            OF_saveSetting();
            Close();
        }

        private void AdvancedRecSettingForm_Shown(object sender, EventArgs e)
        {

        }


    }
}
