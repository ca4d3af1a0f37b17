/*
 * Shows a survey invitation and records when it should appear again. The delay combo box holds
 * five translated choices whose order matches the index-to-day switch in
 * ConvertSurveyDateTimeIndexToDay, and every selection change is copied into m_nextDateIndex.
 * Callers read that index through GetNextDayIndex after the form closes. Choosing the survey opens
 * a web questionnaire and forces the longest delay.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using LangTranslationLib;

namespace Survey
{
    public partial class SurveyForm : Form
    {
        /// <summary>
        /// Maps a combo box index to a delay in days: 0→1, 1→2, 2→7, 3→30, 4→180. Any other index,
        /// including -1 for no selection, falls back to 1 day.
        /// </summary>
        public static int ConvertSurveyDateTimeIndexToDay(int index)
        {
            switch (index)
            {
                case 0:
                    return 1;//1 DAY
                case 1:
                    return 2;//2 DAY
                case 2:
                    return 7;//1 WEEK
                case 3:
                    return 30;//1 MONTH
                case 4:
                    return 180;//6 MONTH
                default:
                    return 1;
            }
        }
        /// <summary>
        /// Mirrors the combo box selection so the chosen delay can still be read after the form is
        /// closed.
        /// </summary>
        private int m_nextDateIndex;
        public int GetNextDayIndex()
        {
            return m_nextDateIndex;
        }
        /// <summary>
        /// Call only after construction, because the items are added in the constructor. WinForms
        /// throws ArgumentOutOfRangeException for an index outside -1 to 4.
        /// </summary>
        public void SetNextDayIndex(int index)
        {
            m_nextDateIndex = index;
            comboBoxDelayDisplay.SelectedIndex = m_nextDateIndex;
        }

        private string m_txSN = "";

        public SurveyForm(string txSN, int nextDayIndex)
        {
            InitializeComponent();
            // Item order must stay in step with the switch above, because only the index is
            // stored.
            comboBoxDelayDisplay.Items.AddRange(new object[]{
                LangTranslator.Translate("Show again after 1 day"),
                LangTranslator.Translate("Show again after 2 days"),
                LangTranslator.Translate("Show again after 7 days"),
                LangTranslator.Translate("Show again after 1 month"),
                LangTranslator.Translate("Show again after 6 months")});

            m_txSN = txSN;
            Text = LangTranslator.Translate(Text);
            LangTranslator.TranslateAllControls(Controls);
        }

        private void processSurveyBtn_Click(object sender, EventArgs e)
        {
            string productType = "sureSIGHT-" + VV.Global.SoftwareModel.ToString();
            string productVersion = VV.Global.SOFTWARE_VERSION;
            string productSerialNo = "NULL";

            // The query string carries the product type, version, serial number and m_txSN,
            // concatenated without URL encoding.
            string url = @"http://www.vendor.example/softreg/questionnaire/questionnaire.jsp?type=" + productType + "&version=" + productVersion + "&serialNo=" + productSerialNo + "&txSn=" + m_txSN;
            Process.Start(url);

            notToShowAgainCheckBox.Checked = true;
            // Setting the index raises SelectedIndexChanged, so m_nextDateIndex becomes 4, which
            // ConvertSurveyDateTimeIndexToDay turns into 180 days.
            comboBoxDelayDisplay.SelectedIndex = 4;//6 MONTH

            Close();
        }

        private void notToShowAgainCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void startMonitoringBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SurveyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Also fires when SetNextDayIndex or processSurveyBtn_Click set the index in code, not
        /// only when the user picks an item.
        /// </summary>
        private void comboBoxDelayDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_nextDateIndex = comboBoxDelayDisplay.SelectedIndex;
        }
    }
}
