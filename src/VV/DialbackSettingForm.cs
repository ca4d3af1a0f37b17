/*
 * Dialog that asks for the dial back port, kept between 1 and 65535, and starts standby with OK.
 */
using System;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Asks for the port that dial back standby listens on before it starts.
    /// </summary>
    public class DialbackSettingForm : Form
    {
        private NumericUpDown portUpDown;
        private Button startButton;
        private Button cancelButton;

        public DialbackSettingForm()
        {
            InitializeComponent();
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        public int DialBackPort
        {
            get { return (int)portUpDown.Value; }
            // Clamps to the control's range before assigning, so 70000 becomes 65535 and 0 becomes
            // 1 instead of throwing.
            set { portUpDown.Value = Math.Max(portUpDown.Minimum, Math.Min(portUpDown.Maximum, value)); }
        }

        private void InitializeComponent()
        {
            Label portLabel = new Label();
            portLabel.Text = "Dial back port";
            portLabel.Location = new System.Drawing.Point(12, 15);
            portLabel.Size = new System.Drawing.Size(110, 20);

            this.portUpDown = new NumericUpDown();
            this.portUpDown.Minimum = 1;
            this.portUpDown.Maximum = 65535;
            this.portUpDown.Location = new System.Drawing.Point(130, 12);
            this.portUpDown.Size = new System.Drawing.Size(100, 20);

            this.startButton = new Button();
            this.startButton.Text = "Start standby";
            this.startButton.Location = new System.Drawing.Point(40, 50);
            this.startButton.Size = new System.Drawing.Size(95, 28);
            this.startButton.DialogResult = DialogResult.OK;

            this.cancelButton = new Button();
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Location = new System.Drawing.Point(145, 50);
            this.cancelButton.Size = new System.Drawing.Size(95, 28);
            this.cancelButton.DialogResult = DialogResult.Cancel;

            this.Controls.Add(portLabel);
            this.Controls.Add(this.portUpDown);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.cancelButton);
            this.AcceptButton = this.startButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(252, 90);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "DialbackSettingForm";
            this.Text = "Dial back standby";
        }
    }
}
