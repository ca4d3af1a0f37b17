/*
 * Builds a fixed dialog in code with one row per network type. Each row has a caption and a
 * drop-down list of every ThroughputList value, preset to the throughput passed in. OK and Cancel
 * only set the dialog result. The three properties turn each list's selected position back into a
 * ThroughputList, so callers should read them after the dialog returns OK. The title and captions
 * are translated only after every control has been added.
 */
using System;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Chooses the stream throughput a sureREC is given for each network type (LAN, broadband,
    /// narrowband). The choices are read back only after OK.
    /// </summary>
    public class sureRECConnectionSettingForm : Form
    {
        private ComboBox m_lanComboBox;
        private ComboBox m_broadbandComboBox;
        private ComboBox m_narrowbandComboBox;

        public sureRECConnectionSettingForm(NXR.ThroughputList lanThroughput, NXR.ThroughputList broadbandThroughput, NXR.ThroughputList narrowbandThroughput)
        {
            Text = "Connection stream settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(300, 150);

            // The rows are placed 30 pixels apart, at y = 12, 42 and 72, leaving room for the
            // buttons at y = 110.
            m_lanComboBox = AddRow("LAN:", 12, lanThroughput);
            m_broadbandComboBox = AddRow("Broadband:", 42, broadbandThroughput);
            m_narrowbandComboBox = AddRow("Narrowband:", 72, narrowbandThroughput);

            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.SetBounds(120, 110, 80, 26);
            Button cancelButton = new Button();
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.SetBounds(208, 110, 80, 26);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;

            // Translation runs last because it is given the form's Controls collection, which
            // holds the row captions and buttons only once they have been added above.
            Text = LangTranslator.Translate(Text);
            LangTranslator.TranslateAllControls(Controls);
        }

        private ComboBox AddRow(string caption, int top, NXR.ThroughputList selected)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(12, top + 3, 100, 20);
            ComboBox comboBox = new ComboBox();
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.SetBounds(120, top, 168, 21);
            // Enum.GetValues returns the values sorted by their numeric value, so list position
            // follows that order. The existing comment shows how each name is turned into display
            // text.
            foreach (NXR.ThroughputList throughput in Enum.GetValues(typeof(NXR.ThroughputList)))
            {
                // "_9_6Kbps" reads as "9.6Kbps".
                comboBox.Items.Add(throughput.ToString().Substring(1).Replace('_', '.'));
            }
            // The list position and the enum value are treated as the same number, both here and
            // in the properties below. This holds only while the enum's values run 0, 1, 2… in
            // order. A value beyond the last item makes this assignment throw
            // ArgumentOutOfRangeException.
            comboBox.SelectedIndex = (int)selected;
            Controls.Add(label);
            Controls.Add(comboBox);
            return comboBox;
        }

        public NXR.ThroughputList LanThroughPut
        {
            // Because the list is a DropDownList and a selection is always set when the row is
            // built, SelectedIndex is never −1 here. The cast mirrors the index mapping used in
            // AddRow.
            get { return (NXR.ThroughputList)m_lanComboBox.SelectedIndex; }
        }

        public NXR.ThroughputList BroadBandThroughPut
        {
            get { return (NXR.ThroughputList)m_broadbandComboBox.SelectedIndex; }
        }

        public NXR.ThroughputList NarrowbandThroughPut
        {
            get { return (NXR.ThroughputList)m_narrowbandComboBox.SelectedIndex; }
        }
    }
}
