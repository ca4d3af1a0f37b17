using System;
using System.Windows.Forms;
using LangTranslationLib;

namespace QuariRo
{
    /// <summary>
    /// Dialog for the aux port's line settings. The caller sets the four Current values, shows the
    /// dialog and reads them back when it returns OK; Cancel leaves them as they were set.
    /// </summary>
    public class AdvancedSettingsForm : Form
    {
        /// <summary>
        /// Each enum value is the index of its item in the matching combo box. The second names are
        /// the ones VV stores its defaults under.
        /// </summary>
        public enum BaudRateSettings
        {
            B2400bps = 0,
            B4800bps = 1,
            B9600bps = 2,
            B19200bps = 3,
            Brs9600 = B9600bps
        }

        public enum ParitySettings
        {
            None = 0,
            Odd = 1,
            Even = 2,
            PS_None = None
        }

        public enum DataLenSettings
        {
            Eight = 0,
            Seven = 1,
            DLS_8Bits = Eight
        }

        public enum StopBitSettings
        {
            One = 0,
            Two = 1,
            SBS_1Bit = One
        }

        private BaudRateSettings m_currentBaudRateSetting = BaudRateSettings.B4800bps;
        private ParitySettings m_currentParitySetting = ParitySettings.None;
        private DataLenSettings m_currentDataLenSetting = DataLenSettings.Eight;
        private StopBitSettings m_currentStopBitSetting = StopBitSettings.One;

        public BaudRateSettings CurrentBaudRateSetting
        {
            get { return m_currentBaudRateSetting; }
            set { m_currentBaudRateSetting = value; }
        }

        public ParitySettings CurrentParitySetting
        {
            get { return m_currentParitySetting; }
            set { m_currentParitySetting = value; }
        }

        public DataLenSettings CurrentDataLenSetting
        {
            get { return m_currentDataLenSetting; }
            set { m_currentDataLenSetting = value; }
        }

        public StopBitSettings CurrentStopBitSetting
        {
            get { return m_currentStopBitSetting; }
            set { m_currentStopBitSetting = value; }
        }

        public AdvancedSettingsForm()
        {
            InitializeComponent();
            Text = LangTranslator.Translate(Text);
            LangTranslator.TranslateAllControls(Controls);
        }

        private void AdvancedSettingsForm_Load(object sender, EventArgs e)
        {
            baudRateComboBox.SelectedIndex = (int)m_currentBaudRateSetting;
            parityComboBox.SelectedIndex = (int)m_currentParitySetting;
            dataLenComboBox.SelectedIndex = (int)m_currentDataLenSetting;
            stopBitComboBox.SelectedIndex = (int)m_currentStopBitSetting;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            m_currentBaudRateSetting = (BaudRateSettings)baudRateComboBox.SelectedIndex;
            m_currentParitySetting = (ParitySettings)parityComboBox.SelectedIndex;
            m_currentDataLenSetting = (DataLenSettings)dataLenComboBox.SelectedIndex;
            m_currentStopBitSetting = (StopBitSettings)stopBitComboBox.SelectedIndex;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.baudRateLabel = new System.Windows.Forms.Label();
            this.parityLabel = new System.Windows.Forms.Label();
            this.dataLenLabel = new System.Windows.Forms.Label();
            this.stopBitLabel = new System.Windows.Forms.Label();
            this.baudRateComboBox = new System.Windows.Forms.ComboBox();
            this.parityComboBox = new System.Windows.Forms.ComboBox();
            this.dataLenComboBox = new System.Windows.Forms.ComboBox();
            this.stopBitComboBox = new System.Windows.Forms.ComboBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.baudRateLabel.AutoSize = true;
            this.baudRateLabel.Location = new System.Drawing.Point(12, 15);
            this.baudRateLabel.Text = "Baud rate:";
            this.parityLabel.AutoSize = true;
            this.parityLabel.Location = new System.Drawing.Point(12, 44);
            this.parityLabel.Text = "Parity:";
            this.dataLenLabel.AutoSize = true;
            this.dataLenLabel.Location = new System.Drawing.Point(12, 73);
            this.dataLenLabel.Text = "Data bits:";
            this.stopBitLabel.AutoSize = true;
            this.stopBitLabel.Location = new System.Drawing.Point(12, 102);
            this.stopBitLabel.Text = "Stop bits:";
            // 
            // combo boxes, items in enum order
            // 
            this.baudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudRateComboBox.Items.AddRange(new object[] { "2400", "4800", "9600", "19200" });
            this.baudRateComboBox.Location = new System.Drawing.Point(100, 12);
            this.baudRateComboBox.Size = new System.Drawing.Size(120, 21);
            this.parityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parityComboBox.Items.AddRange(new object[] { LangTranslator.Translate("None"), LangTranslator.Translate("Odd"), LangTranslator.Translate("Even") });
            this.parityComboBox.Location = new System.Drawing.Point(100, 41);
            this.parityComboBox.Size = new System.Drawing.Size(120, 21);
            this.dataLenComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataLenComboBox.Items.AddRange(new object[] { "8", "7" });
            this.dataLenComboBox.Location = new System.Drawing.Point(100, 70);
            this.dataLenComboBox.Size = new System.Drawing.Size(120, 21);
            this.stopBitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stopBitComboBox.Items.AddRange(new object[] { "1", "2" });
            this.stopBitComboBox.Location = new System.Drawing.Point(100, 99);
            this.stopBitComboBox.Size = new System.Drawing.Size(120, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(64, 135);
            this.okBtn.Size = new System.Drawing.Size(75, 25);
            this.okBtn.Text = "OK";
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(145, 135);
            this.cancelBtn.Size = new System.Drawing.Size(75, 25);
            this.cancelBtn.Text = "Cancel";
            // 
            // AdvancedSettingsForm
            // 
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(234, 172);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.baudRateLabel, this.baudRateComboBox, this.parityLabel, this.parityComboBox,
                this.dataLenLabel, this.dataLenComboBox, this.stopBitLabel, this.stopBitComboBox,
                this.okBtn, this.cancelBtn});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced settings";
            this.Load += new System.EventHandler(this.AdvancedSettingsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label baudRateLabel;
        private System.Windows.Forms.Label parityLabel;
        private System.Windows.Forms.Label dataLenLabel;
        private System.Windows.Forms.Label stopBitLabel;
        private System.Windows.Forms.ComboBox baudRateComboBox;
        private System.Windows.Forms.ComboBox parityComboBox;
        private System.Windows.Forms.ComboBox dataLenComboBox;
        private System.Windows.Forms.ComboBox stopBitComboBox;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
    }
}
