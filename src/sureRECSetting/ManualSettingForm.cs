/*
 * A small fixed-layout dialog that edits one camera's manual recording row in a sureREC data set.
 * MF_setEditInfo must run first: it stores the data set, resource totals and callback, fills the
 * combo boxes for the camera's server type, loads the row and takes this camera's current cost as
 * a baseline. Every change to the combo boxes recomputes the shown usage as the stored total minus
 * that baseline plus the cost of the current choice. Saving writes the three values as strings,
 * moves the baselines and calls the MF_onUpdated delegate. Cancel clears the data set so that
 * closing no longer asks to save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;
using VV.Recording.sureRECSetting;

namespace sureRECSetting
{
    /// <summary>
    /// Edits one camera's manual (always on) recording row: frame size, frame rate and what is
    /// recorded (normal, on event, on motion). It shows the sureREC's resource use with the edited
    /// values and writes the row back on Save, then tells the setting control.
    /// </summary>
    public class ManualSettingForm : Form
    {
        /// <summary>
        /// Called after each save that finds its row, so the caller can refresh its view.
        /// </summary>
        public delegate void MF_onUpdated();

        private SureRecDataSet m_tarDataSet;
        private string m_urlToBeEdit;
        private TxerTypes m_svrType;
        /// <summary>
        /// m_totalResource is the sureREC's capacity. m_oriUsedResource is its usage with the
        /// stored values, and m_oriCamResource is this camera's share of that usage at the last
        /// load or save.
        /// </summary>
        private int m_totalResource;
        private int m_oriUsedResource;
        private int m_oriCamResource;
        private Dictionary<NXRRecordingResolution, int> m_resolutionResourceRatios;
        private MF_onUpdated m_onUpdated;

        private Label m_sRecNameLb;
        private Label m_camNameLb;
        private Label m_resourceLb;
        private ComboBox m_fSizeCb;
        private ComboBox m_fRateCb;
        private CheckBox m_normalCheckBox;
        private CheckBox m_eventCheckBox;
        private CheckBox m_motionCheckBox;
        private Button m_save;
        private Button m_cancel;

        /// <summary>
        /// Translation runs after InitializeComponent so that the English texts set there exist to
        /// be translated.
        /// </summary>
        public ManualSettingForm()
        {
            InitializeComponent();
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Loads the row of urlToBeEdit. usedMinResource is what the whole sureREC needs with the
        /// stored values; svrType2FrameLimit caps the frame rates offered for the camera's type.
        /// </summary>
        public void MF_setEditInfo(DataContainer dataContainer, int sRecId, string sRecName, SureRecDataSet tarDataSet,
            string urlToBeEdit, int totalResource, int usedMinResource, int usedMaxResource,
            Dictionary<NXRRecordingResolution, int> resolutionResourceRatios,
            Dictionary<TxerTypes, int> svrType2FrameLimit, MF_onUpdated del)
        {
            m_tarDataSet = tarDataSet;
            m_urlToBeEdit = urlToBeEdit;
            m_totalResource = totalResource;
            m_oriUsedResource = usedMinResource;
            m_resolutionResourceRatios = resolutionResourceRatios;
            m_onUpdated = del;
            m_sRecNameLb.Text = sRecName;

            // DataRowCollection.Find searches by primary key, so the recording table must be keyed
            // by the camera url.
            DataRow row = m_tarDataSet.TableRecording.Rows.Find(m_urlToBeEdit);
            if (row == null)
            {
                // With no row, the combo boxes and usage label keep whatever the previous call
                // left in them.
                m_camNameLb.Text = LangTranslator.Translate("Record not found!");
                m_save.Enabled = false;
                return;
            }
            m_save.Enabled = true;
            m_camNameLb.Text = (string)row[m_tarDataSet.TableRecording.ColDisplayNameColumn];
            m_svrType = SureRecTools.SC_name2ServerType((string)row[m_tarDataSet.TableRecording.ColServerColumn]);

            int frameLimit;
            if (!svrType2FrameLimit.TryGetValue(m_svrType, out frameLimit))
            {
                // A server type that is missing from the limit map is capped at x30.
                frameLimit = (int)NXRRecordingFrameRate.x30;
            }
            // The lists are filled before MF_loadRow selects from them. Loading the values first
            // would find nothing to select.
            SureRecTools.SC_comboBoxSetFrameRate(m_fRateCb, frameLimit);
            SureRecTools.SC_comboBoxSetFrameSize(m_fSizeCb, m_svrType);
            MF_loadRow(row);
            // Loading fires SelectedIndexChanged with the old baseline, so the usage shown then is
            // stale. Taking the baseline here and updating once more gives the right figure.
            m_oriCamResource = MF_camResource();
            MF_updateResource();
        }

        /// <summary>
        /// Asks to save edits still pending on the row shown before another row is loaded. False
        /// means the user cancelled and the shown row stays.
        /// </summary>
        public bool MF_checkSavePreviousIfAny()
        {
            if (!MF_isChanged())
            {
                return true;
            }
            // Yes saves first and No drops the edits. In both cases the caller may go on.
            DialogResult result = MessageBox.Show(LangTranslator.Translate("Save change?"), LangTranslator.Translate("Note"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel)
            {
                return false;
            }
            if (result == DialogResult.Yes)
            {
                MF_saveSetting();
            }
            return true;
        }

        private void MF_loadRow(DataRow row)
        {
            SureRecTools.SC_comboBoxSetSelectedFrameSize(m_fSizeCb, SureRecTools.SC_name2FrameSize((string)row[m_tarDataSet.TableRecording.ColFrameSizeColumn]), m_svrType);
            // A stored size that is not offered for this server type falls back to the first
            // entry. MF_isChanged will then see a change.
            if (m_fSizeCb.SelectedIndex < 0 && m_fSizeCb.Items.Count > 0)
            {
                m_fSizeCb.SelectedIndex = 0;
            }
            SureRecTools.SC_comboBoxSetSelectedFrameRate(m_fRateCb, SureRecTools.SC_name2FrameRate((string)row[m_tarDataSet.TableRecording.ColFrameRateColumn]));
            if (m_fRateCb.SelectedIndex < 0 && m_fRateCb.Items.Count > 0)
            {
                m_fRateCb.SelectedIndex = 0;
            }
            string mask = (string)row[m_tarDataSet.TableRecording.ColManualRecSubTypeColumn];
            // An empty stored mask means ManualRecEventType.DefaultMask. Any other value is parsed
            // as a decimal integer, so text that is not a number throws FormatException here.
            ManualRecEventType recType = new ManualRecEventType(mask == "" ? ManualRecEventType.DefaultMask : Convert.ToInt32(mask));
            m_normalCheckBox.Checked = recType.Normal;
            m_eventCheckBox.Checked = recType.Event;
            m_motionCheckBox.Checked = recType.Motion;
        }

        private string MF_curSubType()
        {
            ManualRecEventType recType = new ManualRecEventType();
            // The mask is stored as its decimal text, which is the form that MF_loadRow parses and
            // MF_isChanged compares.
            recType.SetManualEventTypeMask(m_normalCheckBox.Checked, m_eventCheckBox.Checked, m_motionCheckBox.Checked);
            return recType.ManualEventTypeMask.ToString();
        }

        private bool MF_isChanged()
        {
            // After Cancel nulls the data set, this is always false, so FormClosing does not
            // prompt.
            if (m_tarDataSet == null || m_fSizeCb.SelectedItem == null || m_fRateCb.SelectedItem == null)
            {
                return false;
            }
            DataRow row = m_tarDataSet.TableRecording.Rows.Find(m_urlToBeEdit);
            if (row == null)
            {
                return false;
            }
            // The comparison is between the combo texts and the stored strings, which are the same
            // texts that MF_saveSetting writes.
            return !m_fSizeCb.SelectedItem.ToString().Equals(row[m_tarDataSet.TableRecording.ColFrameSizeColumn]) ||
                   !m_fRateCb.SelectedItem.ToString().Equals(row[m_tarDataSet.TableRecording.ColFrameRateColumn]) ||
                   !MF_curSubType().Equals(row[m_tarDataSet.TableRecording.ColManualRecSubTypeColumn]);
        }

        /// <summary>
        /// The fixed cost of the camera with the values shown; Auto has none, it takes what is left.
        /// </summary>
        private int MF_camResource()
        {
            if (m_fSizeCb.SelectedItem == null || m_fRateCb.SelectedItem == null)
            {
                return 0;
            }
            int resource = SureRecTools.SC_calcResource(SureRecTools.SC_comboBoxGetFrameSize(m_fSizeCb),
                SureRecTools.SC_comboBoxGetFrameRate(m_fRateCb), m_resolutionResourceRatios);
            // Any negative result from the calculation counts as zero cost.
            return Math.Max(0, resource);
        }

        private void MF_updateResource()
        {
            // Example: the stored usage is 80, of which this camera's part is 20, and the new
            // choice costs 35. That gives 80 - 20 + 35 = 95. Shown against 100 it is black;
            // against 90 it is red.
            int used = m_oriUsedResource - m_oriCamResource + MF_camResource();
            m_resourceLb.Text = used + " / " + m_totalResource;
            // Going over capacity only turns the label red; Save stays enabled.
            m_resourceLb.ForeColor = (used > m_totalResource) ? Color.Red : Color.Black;
        }

        private void MF_saveSetting()
        {
            DataRow row = m_tarDataSet.TableRecording.Rows.Find(m_urlToBeEdit);
            if (row == null)
            {
                return;
            }
            row[m_tarDataSet.TableRecording.ColFrameSizeColumn] = m_fSizeCb.SelectedItem.ToString();
            row[m_tarDataSet.TableRecording.ColFrameRateColumn] = m_fRateCb.SelectedItem.ToString();
            row[m_tarDataSet.TableRecording.ColManualRecSubTypeColumn] = MF_curSubType();
            // The total must move before the camera baseline is replaced, since it subtracts the
            // old baseline.
            m_oriUsedResource = m_oriUsedResource - m_oriCamResource + MF_camResource();
            m_oriCamResource = MF_camResource();
            if (m_onUpdated != null)
            {
                m_onUpdated();
            }
        }

        private void MF_valueChanged(object sender, EventArgs e)
        {
            MF_updateResource();
        }

        private void m_save_Click(object sender, EventArgs e)
        {
            MF_saveSetting();
            // The save has already written the row, so the FormClosing check finds no change and
            // does not ask.
            this.Close();
        }

        private void m_cancel_Click(object sender, EventArgs e)
        {
            // Cancel drops the edits; the row keeps its stored values.
            m_tarDataSet = null;
            // Clearing the data set makes MF_isChanged false for the FormClosing handler.
            this.Close();
        }

        private void ManualSettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the window's own button asks Yes or No, with no way to keep the form
            // open.
            if (MF_isChanged() &&
                MessageBox.Show(LangTranslator.Translate("Save change?"), LangTranslator.Translate("Note"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                MF_saveSetting();
            }
        }

        private void InitializeComponent()
        {
            m_sRecNameLb = new Label();
            m_camNameLb = new Label();
            m_resourceLb = new Label();
            m_fSizeCb = new ComboBox();
            m_fRateCb = new ComboBox();
            m_normalCheckBox = new CheckBox();
            m_eventCheckBox = new CheckBox();
            m_motionCheckBox = new CheckBox();
            m_save = new Button();
            m_cancel = new Button();
            Label fSizeLb = new Label();
            Label fRateLb = new Label();
            Label resourceTitleLb = new Label();
            this.SuspendLayout();

            m_sRecNameLb.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            m_sRecNameLb.SetBounds(12, 9, 300, 20);
            m_camNameLb.SetBounds(12, 32, 300, 20);
            fSizeLb.Text = "Frame Size";
            fSizeLb.SetBounds(12, 63, 100, 20);
            m_fSizeCb.DropDownStyle = ComboBoxStyle.DropDownList;
            m_fSizeCb.SetBounds(120, 60, 190, 21);
            m_fSizeCb.SelectedIndexChanged += new EventHandler(MF_valueChanged);
            fRateLb.Text = "Frame Rate";
            fRateLb.SetBounds(12, 93, 100, 20);
            m_fRateCb.DropDownStyle = ComboBoxStyle.DropDownList;
            m_fRateCb.SetBounds(120, 90, 190, 21);
            m_fRateCb.SelectedIndexChanged += new EventHandler(MF_valueChanged);
            m_normalCheckBox.Text = "Normal";
            m_normalCheckBox.SetBounds(12, 122, 95, 22);
            m_eventCheckBox.Text = "On event";
            m_eventCheckBox.SetBounds(112, 122, 95, 22);
            m_motionCheckBox.Text = "On motion";
            m_motionCheckBox.SetBounds(212, 122, 100, 22);
            resourceTitleLb.Text = "Resource usage:";
            resourceTitleLb.SetBounds(12, 155, 100, 20);
            m_resourceLb.SetBounds(120, 155, 190, 20);
            m_save.Text = "Save";
            m_save.SetBounds(148, 185, 78, 26);
            m_save.Click += new EventHandler(m_save_Click);
            m_cancel.Text = "Cancel";
            m_cancel.SetBounds(232, 185, 78, 26);
            m_cancel.Click += new EventHandler(m_cancel_Click);

            this.ClientSize = new Size(324, 222);
            this.Controls.AddRange(new Control[] { m_sRecNameLb, m_camNameLb, fSizeLb, m_fSizeCb, fRateLb, m_fRateCb,
                m_normalCheckBox, m_eventCheckBox, m_motionCheckBox, resourceTitleLb, m_resourceLb, m_save, m_cancel });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Manual Recording Setting";
            this.FormClosing += new FormClosingEventHandler(ManualSettingForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
