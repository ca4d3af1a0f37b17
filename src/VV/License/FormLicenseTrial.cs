using System;
using System.Windows.Forms;
using LangTranslationLib;
using MelveTix;

namespace VV.License
{
    /// <summary>
    /// Offers the trial of a licence type before it is bought: Start trial registers the type's
    /// demo serial number through LicenseManager.RunAsDemoVersion (the trial then runs for
    /// LicenseManager.DEMO_PERIOD_IN_DAY days); Register closes with IsNeedToRegister set, so the
    /// caller goes on to the full registration instead.
    /// </summary>
    public class FormLicenseTrial : Form
    {
        private LicenseManager.LicenseType m_licenseType;
        private bool m_isNeedToRegister = false;

        private Label descriptionLabel;
        private Button startTrialButton;
        private Button registerButton;
        private Button cancelButton;

        public FormLicenseTrial(LicenseManager.LicenseType licenseType)
        {
            m_licenseType = licenseType;
            InitializeComponent();

            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
            descriptionLabel.Text = LangTranslator.Translate("You can try this function for") + " " + LicenseManager.DEMO_PERIOD_IN_DAY + " "
                + LangTranslator.Translate("days, or register a license now.");
        }

        /// <summary>
        /// True when the user chose to register instead of starting the trial.
        /// </summary>
        public bool IsNeedToRegister
        {
            get { return m_isNeedToRegister; }
        }

        private void InitializeComponent()
        {
            this.descriptionLabel = new Label();
            this.startTrialButton = new Button();
            this.registerButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();

            this.descriptionLabel.Location = new System.Drawing.Point(12, 12);
            this.descriptionLabel.Size = new System.Drawing.Size(356, 48);
            this.descriptionLabel.Name = "descriptionLabel";

            this.startTrialButton.Location = new System.Drawing.Point(12, 72);
            this.startTrialButton.Size = new System.Drawing.Size(110, 28);
            this.startTrialButton.Name = "startTrialButton";
            this.startTrialButton.Text = "Start trial";
            this.startTrialButton.Click += new EventHandler(this.startTrialButton_Click);

            this.registerButton.Location = new System.Drawing.Point(135, 72);
            this.registerButton.Size = new System.Drawing.Size(110, 28);
            this.registerButton.Name = "registerButton";
            this.registerButton.Text = "Register";
            this.registerButton.Click += new EventHandler(this.registerButton_Click);

            this.cancelButton.Location = new System.Drawing.Point(258, 72);
            this.cancelButton.Size = new System.Drawing.Size(110, 28);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.startTrialButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(380, 112);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.startTrialButton);
            this.Controls.Add(this.registerButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormLicenseTrial";
            this.Text = "License trial";
            this.ResumeLayout(false);
        }

        private void startTrialButton_Click(object sender, EventArgs e)
        {
            LicenseManager licenseManager = new LicenseManager(Application.StartupPath);
            licenseManager.SetLicenseType(m_licenseType);
            int errorCode = 0;
            string errorString = string.Empty;
            if (licenseManager.RunAsDemoVersion(ref errorCode, ref errorString))
            {
                m_isNeedToRegister = false;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                AsyncLogWriter.logMessage(this, "Start trial failed, errorCode=" + errorCode + "," + errorString);
                MessageBox.Show(LangTranslator.Translate("The trial cannot be started.") + " (" + errorCode + ")",
                    LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void registerButton_Click(object sender, EventArgs e)
        {
            m_isNeedToRegister = true;
            this.DialogResult = DialogResult.OK;
        }
    }
}
