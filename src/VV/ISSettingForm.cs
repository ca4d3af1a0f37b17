using System;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Edits the addresses and ports of the information servers the login form can connect to,
    /// the first tried before the second. The caller hands its arrays in and reads them back
    /// after OK.
    /// </summary>
    public class ISSettingForm : Form
    {
        public const int MAX_NUM_OF_IS_IP = 2;

        public string[] m_ISIP = new string[MAX_NUM_OF_IS_IP];
        public string[] m_ISPort = new string[MAX_NUM_OF_IS_IP];

        private TextBox[] ipTextBoxes = new TextBox[MAX_NUM_OF_IS_IP];
        private NumericUpDown[] portUpDowns = new NumericUpDown[MAX_NUM_OF_IS_IP];
        private Button okButton;
        private Button cancelButton;

        public ISSettingForm()
        {
            InitializeComponent();
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        private void InitializeComponent()
        {
            for (int i = 0; i < MAX_NUM_OF_IS_IP; i++)
            {
                Label label = new Label();
                label.Text = "Server " + (i + 1);
                label.Location = new System.Drawing.Point(12, 15 + i * 30);
                label.Size = new System.Drawing.Size(70, 20);
                ipTextBoxes[i] = new TextBox();
                ipTextBoxes[i].Location = new System.Drawing.Point(85, 12 + i * 30);
                ipTextBoxes[i].Size = new System.Drawing.Size(160, 20);
                portUpDowns[i] = new NumericUpDown();
                portUpDowns[i].Minimum = 0;
                portUpDowns[i].Maximum = 65535;
                portUpDowns[i].Location = new System.Drawing.Point(255, 12 + i * 30);
                portUpDowns[i].Size = new System.Drawing.Size(80, 20);
                this.Controls.Add(label);
                this.Controls.Add(ipTextBoxes[i]);
                this.Controls.Add(portUpDowns[i]);
            }

            this.okButton = new Button();
            this.okButton.Text = "OK";
            this.okButton.Location = new System.Drawing.Point(145, 80);
            this.okButton.Size = new System.Drawing.Size(90, 28);
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.cancelButton = new Button();
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Location = new System.Drawing.Point(245, 80);
            this.cancelButton.Size = new System.Drawing.Size(90, 28);
            this.cancelButton.DialogResult = DialogResult.Cancel;

            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(350, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ISSettingForm";
            this.Text = "Server settings";
            this.Load += new EventHandler(this.ISSettingForm_Load);
        }

        private void ISSettingForm_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < MAX_NUM_OF_IS_IP; i++)
            {
                ipTextBoxes[i].Text = m_ISIP[i] ?? string.Empty;
                int port;
                if (int.TryParse(m_ISPort[i], out port) && port >= 0 && port <= 65535)
                {
                    portUpDowns[i].Value = port;
                }
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < MAX_NUM_OF_IS_IP; i++)
            {
                m_ISIP[i] = ipTextBoxes[i].Text.Trim();
                m_ISPort[i] = m_ISIP[i] == string.Empty ? string.Empty : portUpDowns[i].Value.ToString();
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
