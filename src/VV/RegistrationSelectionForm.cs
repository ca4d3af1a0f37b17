/*
 * Dialog that asks whether to register the license online or offline and, for license types that
 * allow it, whether the license was un-registered before. The caller shows it modally and, after
 * DialogResult.OK, reads IsOnlineReg and IsNeedUnregCode.
 */
namespace VV
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class RegistrationSelectionForm : Form
    {
        private bool m_isOnlineReg;
        public bool IsOnlineReg
        {
            get { return this.m_isOnlineReg; }
        }

        private bool m_isNeedUnregCode;
        public bool IsNeedUnregCode
        {
            get { return this.m_isNeedUnregCode; }
        }

        private OnlineSoftRegCtrl m_onlineSoftRegClass;
        private LicenseManager.LicenseType m_licenseType;

        public RegistrationSelectionForm(OnlineSoftRegCtrl onlineSoftRegClass, LicenseManager.LicenseType licenseType, bool isOnlineReg)
        {
            InitializeComponent();
            // IsOnlineReg returns this argument until Next is clicked.
            this.m_isOnlineReg = isOnlineReg;
            this.m_onlineSoftRegClass = onlineSoftRegClass;
            this.m_licenseType = licenseType;
            this.m_isNeedUnregCode = false;

            // Translation runs after InitializeComponent, once the control texts exist.
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);

            // For these demo, one-camera and four-camera license types, the re-register option is
            // hidden, so the checkbox stays unchecked and IsNeedUnregCode stays false.
            if (licenseType == LicenseManager.LicenseType.PeopleCountingDemo ||
                licenseType == LicenseManager.LicenseType.PeopleCounting1Cam ||
                licenseType == LicenseManager.LicenseType.PeopleCounting4Cams ||
                licenseType == LicenseManager.LicenseType.IntrusionDemo ||
                licenseType == LicenseManager.LicenseType.Intrusion1Cam ||
                licenseType == LicenseManager.LicenseType.Intrusion4Cams ||
                licenseType == LicenseManager.LicenseType.LoiteringDemo ||
                licenseType == LicenseManager.LicenseType.Loitering1Cam ||
                licenseType == LicenseManager.LicenseType.Loitering4Cams ||
                licenseType == LicenseManager.LicenseType.UnattendedObjDemo ||
                licenseType == LicenseManager.LicenseType.UnattendedObj1Cam ||
                licenseType == LicenseManager.LicenseType.UnattendedObj4Cam)
            {
                this.checkBox_reReg.Visible = false;
                this.lblUnregInfo.Visible = false;
            }
        }

        private void next_Btn_Click(object sender, EventArgs e)
        {
            if (this.onlineReg_rBtn.Checked)
            {
                this.m_isOnlineReg = true;
                // Only the online path can set IsNeedUnregCode, and only to true.
                if (this.checkBox_reReg.Checked)
                {
                    this.m_isNeedUnregCode = true;
                }

                this.DialogResult = DialogResult.OK;
            }
            else if (this.offlineReg_rBtn.Checked)
            {
                this.m_isOnlineReg = false;
                // Setting DialogResult closes the modal dialog; if neither option is checked, the
                // click does nothing and the dialog stays open.
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
