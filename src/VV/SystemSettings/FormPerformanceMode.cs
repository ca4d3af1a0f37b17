using System;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV.SystemSettings
{
    /// <summary>
    /// Chooses the live performance mode (full, balance, low) for each range of live camera
    /// counts: 1-4, 5-9, 10-16, 17-25, 26-36 and 37-64 cameras, in that index order.
    /// </summary>
    public class FormPerformanceMode : Form
    {
        private static readonly string[] RANGE_NAMES = { "1-4 cameras", "5-9 cameras", "10-16 cameras", "17-25 cameras", "26-36 cameras", "37-64 cameras" };

        private ComboBox[] modeComboBoxes = new ComboBox[RANGE_NAMES.Length];
        private Button okButton;
        private Button cancelButton;

        public FormPerformanceMode()
        {
            InitializeComponent();
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        public void SetPerformanceMode(params SDKContainer.PerformanceModeSettings[] modes)
        {
            for (int i = 0; i < modeComboBoxes.Length && i < modes.Length; i++)
            {
                modeComboBoxes[i].SelectedIndex = (int)modes[i];
            }
        }

        public SDKContainer.PerformanceModeSettings GetPerformanceMode(int index)
        {
            return (SDKContainer.PerformanceModeSettings)modeComboBoxes[index].SelectedIndex;
        }

        private void InitializeComponent()
        {
            string[] modeNames = Enum.GetNames(typeof(SDKContainer.PerformanceModeSettings));
            for (int i = 0; i < RANGE_NAMES.Length; i++)
            {
                Label label = new Label();
                label.Text = RANGE_NAMES[i];
                label.Location = new System.Drawing.Point(12, 15 + i * 30);
                label.Size = new System.Drawing.Size(120, 20);
                modeComboBoxes[i] = new ComboBox();
                modeComboBoxes[i].DropDownStyle = ComboBoxStyle.DropDownList;
                foreach (string modeName in modeNames)
                {
                    modeComboBoxes[i].Items.Add(LangTranslator.Translate(modeName));
                }
                modeComboBoxes[i].SelectedIndex = 0;
                modeComboBoxes[i].Location = new System.Drawing.Point(140, 12 + i * 30);
                modeComboBoxes[i].Size = new System.Drawing.Size(140, 21);
                this.Controls.Add(label);
                this.Controls.Add(modeComboBoxes[i]);
            }

            this.okButton = new Button();
            this.okButton.Text = "OK";
            this.okButton.Location = new System.Drawing.Point(90, 200);
            this.okButton.Size = new System.Drawing.Size(90, 28);
            this.okButton.DialogResult = DialogResult.OK;

            this.cancelButton = new Button();
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Location = new System.Drawing.Point(190, 200);
            this.cancelButton.Size = new System.Drawing.Size(90, 28);
            this.cancelButton.DialogResult = DialogResult.Cancel;

            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(292, 240);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormPerformanceMode";
            this.Text = "Performance mode";
        }
    }
}
