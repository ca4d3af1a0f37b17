/*
 * Runs a license registration dialog for one license type, fixed by the constructor. The user
 * enters a serial number, SetSerialNoHandle asks the LicenseManager for the matching authorization
 * code and unlocks the registration group, and registerBtn_Click passes the entered registration
 * code to LicenseManager.Register. The video analytics types also need a second code, which goes
 * to the VideoAnalyticsManager under a per-feature SiteSettingItem id. In online mode
 * onlineRegBtn_Click sends the codes through OnlineSoftRegCtrl and disables the form. The
 * completion handlers re-enable it and, on success, fill the code boxes and call registerBtn_Click
 * themselves. The hardware code and the analytics registration both depend on
 * SetVideoAnalyticsManager being called before the form is shown.
 */
#define SURESIGHTONVIF

using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using LangTranslationLib;
using MelveTix;
using static VV.Global;
using com.garrarex.AnalyticMod;

namespace VV
{
    public partial class LicenseForm : Form
    {
        /// <summary>
        /// This field initializer runs before either constructor body, so the manager, rooted at
        /// the application's startup folder, exists before SetLicenseType is called on it.
        /// </summary>
        private LicenseManager m_licenseManager = new LicenseManager(System.Windows.Forms.Application.StartupPath);
        /// <summary>
        /// Set once by the constructor. Every later branch switches on it: control visibility, the
        /// title, the serial checks, the success message and which analytics id is registered.
        /// </summary>
        private LicenseManager.LicenseType m_licenseType;
        /// <summary>
        /// True only when the second constructor is given true; the first constructor leaves it
        /// false.
        /// </summary>
        private bool m_isOnlineReg = false;
        /// <summary>
        /// Stays null when the first constructor is used, which is why LicenseForm_FormClosing
        /// checks it before unsubscribing.
        /// </summary>
        private OnlineSoftRegCtrl m_onlineSoftRegClass = null;

        /// <summary>
        /// Null until SetVideoAnalyticsManager is called. registerBtn_Click treats null as a failed
        /// analytics registration, and the hardware-code lookup in LicenseForm_Shown then ends in
        /// its catch.
        /// </summary>
        private VideoAnalytics.VideoAnalyticsManager m_videoAnalyticsManager;

        #region *** Form events ***
        /// <summary>
        /// Offline-only constructor. No OnlineSoftRegCtrl is attached, so the online controls keep
        /// their hidden designer state and no completion events are subscribed.
        /// </summary>
        public LicenseForm(LicenseManager.LicenseType licenseType)
        {
            // Must come first, because the lines below change and translate the controls it
            // creates.
            InitializeComponent();

            m_licenseType = licenseType;
            m_licenseManager.SetLicenseType(m_licenseType);

            // The form and its controls are translated after the designer texts are in place;
            // titleLbl is set again in LicenseForm_Shown for the chosen type.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
            mainToolTip.ToolTipTitle = LangTranslator.Translate("Help");
        }

        // For upgrade to VA functions
        public void SetVideoAnalyticsManager(VideoAnalytics.VideoAnalyticsManager videoAnalyticsManager)
        {
            // Call this before the form is shown. LicenseForm_Shown reads the hardware code from
            // this manager, and registerBtn_Click registers the analytics codes through it.
            m_videoAnalyticsManager = videoAnalyticsManager;
        }

        /// <summary>
        /// Constructor with an OnlineSoftRegCtrl, used for both modes. onlineSoftRegClass is
        /// dereferenced unconditionally when the events are subscribed, so it must not be null.
        /// </summary>
        public LicenseForm(LicenseManager.LicenseType licenseType, OnlineSoftRegCtrl onlineSoftRegClass, bool isOnlineReg)
        {
            InitializeComponent();

            m_licenseType = licenseType;
            // Only this constructor turns on the manager's debug flag.
            m_licenseManager.SetShowDebug(true);
            m_licenseManager.SetLicenseType(m_licenseType);

            m_isOnlineReg = isOnlineReg;
            m_onlineSoftRegClass = onlineSoftRegClass;

            // Sets the online/offline visibility split. It depends on m_licenseType, so it must
            // follow the assignment above.
            InitializeInterfaceSettingForOnlineReg(isOnlineReg);

            // These subscriptions are removed in LicenseForm_FormClosing. Both handlers re-enable
            // the form that onlineRegBtn_Click disables.
            m_onlineSoftRegClass.OnRegisterSoftwareCompletedEvent += new OnlineSoftRegCtrl.RegisterSoftwareCompletedEvent(m_onlineSoftRegClass_OnRegisterSoftwareCompletedEvent);
            m_onlineSoftRegClass.OnReRegisterSoftwareCompletedEvent += new OnlineSoftRegCtrl.ReRegisterSoftwareCompletedEvent(m_onlineSoftRegClass_OnReRegisterSoftwareCompletedEvent);

            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
            mainToolTip.ToolTipTitle = LangTranslator.Translate("Help");


            if (!isOnlineReg
                && licenseType == LicenseManager.LicenseType.PeopleCountingDemo
                || licenseType == LicenseManager.LicenseType.PeopleCounting1Cam
                || licenseType == LicenseManager.LicenseType.PeopleCounting4Cams
                || licenseType == LicenseManager.LicenseType.IntrusionDemo
                || licenseType == LicenseManager.LicenseType.Intrusion1Cam
                || licenseType == LicenseManager.LicenseType.Intrusion4Cams
                || licenseType == LicenseManager.LicenseType.LoiteringDemo
                || licenseType == LicenseManager.LicenseType.Loitering1Cam
                || licenseType == LicenseManager.LicenseType.Loitering4Cams
                || licenseType == LicenseManager.LicenseType.UnattendedObjDemo
                || licenseType == LicenseManager.LicenseType.UnattendedObj1Cam
                || licenseType == LicenseManager.LicenseType.UnattendedObj4Cam)
            {
                // Inside this block the hardware-code controls are shown only outside online mode,
                // while the analytics registration-code box and its Paste button are shown in both
                // modes.
                if (!m_isOnlineReg)
                {
                    lblUdpHardwareCode.Visible = true;
                    textBoxUdpHardwareCode.Visible = true;
                    btnCopyUdpHardwareCode.Visible = true;
                }
                lblUdpRegCode.Visible = true;
                textBoxUdpRegCode.Visible = true;
                btnPasteUdpRegCode.Visible = true;
            }


        }

        /// <summary>
        /// Completion handler for ReRegisterSoftware. It runs after onlineRegBtn_Click has sent the
        /// serial, the auth code and the unregistration code.
        /// </summary>
        private void m_onlineSoftRegClass_OnReRegisterSoftwareCompletedEvent(object sender, bool isOkey, string regCode, OnlineSoftRegCtrl.SoftwareReRegError error)
        {
            // Undoes the this.Enabled = false from onlineRegBtn_Click whatever the outcome, so the
            // user can retry.
            this.Enabled = true;

            if (isOkey)
            {
                // registerBtn_Click reads this box, so it has to be filled before the call below.
                registrationCodeMaskedTextBox.Text = regCode;
                label_onlineRegDesc.Text = LangTranslator.Translate("Enter serial number and unregistration code to register.");

                // Reuses the offline completion path. The returned code goes through
                // LicenseManager.Register and the per-type success message, and sets DialogResult
                // when it succeeds.
                this.registerBtn_Click(this, new EventArgs());
            }
            else
            {
                // Two known errors get their own messages. Any other value is logged and shown
                // with its enum name appended.
                if (error == OnlineSoftRegCtrl.SoftwareReRegError.InputParametersInvalid)
                {
                    MessageBox.Show(LangTranslator.Translate("Input parameters is invalid!"));
                }
                else if (error == OnlineSoftRegCtrl.SoftwareReRegError.UnregCodeError)
                {
                    MessageBox.Show(LangTranslator.Translate("The unregistration code is invalid!"));
                }
                else
                {
                    AsyncLogWriter.logMessage(this, "Online registration error -> " + error);
                    MessageBox.Show(LangTranslator.Translate("Online registration error -> " + error));
                }
            }
        }

        /// <summary>
        /// Completion handler for RegisterSoftware. regCodeUdp carries the second code that the
        /// video analytics license types register with the analytics manager.
        /// </summary>
        private void m_onlineSoftRegClass_OnRegisterSoftwareCompletedEvent(object sender, bool isOkey, string regCode, string regCodeUdp, OnlineSoftRegCtrl.SoftwareRegError error)
        {
            this.Enabled = true;

            if (isOkey)
            {
                registrationCodeMaskedTextBox.Text = regCode;
                // Filled for every type, but registerBtn_Click reads it only for the analytics
                // types.
                textBoxUdpRegCode.Text = regCodeUdp;

                // Runs the same local registration as the Register button, using the two boxes
                // just filled.
                registerBtn_Click(this, new EventArgs());
            }
            else
            {
                // Each known error shows a stop message and marks related boxes through
                // errorProvider. InvalidAuthCode marks the serial and auth boxes; most others mark
                // the serial and registration boxes.
                if (error == OnlineSoftRegCtrl.SoftwareRegError.HasBeenRegistered)
                {
                    MessageBox.Show(LangTranslator.Translate("The serial number has been registered"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    errorProvider.SetError(serialNoMaskedTextBox, LangTranslator.Translate("The serial number has been registered"));
                    errorProvider.SetError(registrationCodeMaskedTextBox, LangTranslator.Translate("The serial number has been registered"));
                }
                else if (error == OnlineSoftRegCtrl.SoftwareRegError.InvalidAuthCode)
                {
                    MessageBox.Show(LangTranslator.Translate("The authorization code is invalid"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    errorProvider.SetError(serialNoMaskedTextBox, LangTranslator.Translate("The authorization code is invalid"));
                    errorProvider.SetError(authCodeMaskedTextBox, LangTranslator.Translate("The authorization code is invalid"));
                }
                else if (error == OnlineSoftRegCtrl.SoftwareRegError.InvalidSerialNo)
                {
                    MessageBox.Show(LangTranslator.Translate("The serial number is invalid"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    errorProvider.SetError(serialNoMaskedTextBox, LangTranslator.Translate("The serial number is invalid"));
                    errorProvider.SetError(registrationCodeMaskedTextBox, LangTranslator.Translate("The serial number is invalid"));
                }
                else if (error == OnlineSoftRegCtrl.SoftwareRegError.DatabaseHasNoSerialNo)
                {
                    MessageBox.Show(LangTranslator.Translate("The serial number in the database is invalid"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    errorProvider.SetError(serialNoMaskedTextBox, LangTranslator.Translate("The serial number in the database is invalid"));
                    errorProvider.SetError(registrationCodeMaskedTextBox, LangTranslator.Translate("The serial number in the database is invalid"));
                }
                else if (error == OnlineSoftRegCtrl.SoftwareRegError.NotALoginedUser)
                {
                    MessageBox.Show(LangTranslator.Translate("User has not been logged in"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    errorProvider.SetError(serialNoMaskedTextBox, LangTranslator.Translate("User has not been logged in"));
                    errorProvider.SetError(registrationCodeMaskedTextBox, LangTranslator.Translate("User has not been logged in"));
                }
                else if (error == OnlineSoftRegCtrl.SoftwareRegError.InputParametersInvalid)
                {
                    MessageBox.Show(LangTranslator.Translate("Input parameters is invalid!"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (error == OnlineSoftRegCtrl.SoftwareRegError.UDPHardwareCodeNotMatch)
                {
                    MessageBox.Show(LangTranslator.Translate("Hardware code not match!"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    errorProvider.SetError(serialNoMaskedTextBox, LangTranslator.Translate("Hardware code not match!"));
                }
                else if (error == OnlineSoftRegCtrl.SoftwareRegError.CustomerAlreadyExist)
                {
                    MessageBox.Show(LangTranslator.Translate("The serial number has been registered"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    errorProvider.SetError(serialNoMaskedTextBox, LangTranslator.Translate("The serial number has been registered"));
                    errorProvider.SetError(registrationCodeMaskedTextBox, LangTranslator.Translate("The serial number has been registered"));
                }
                else if (error == OnlineSoftRegCtrl.SoftwareRegError.NeedReRegister)
                {
                    // Shows no message. It reveals the unregistration-code box, and because
                    // onlineRegBtn_Click tests that box's Visible, the next click calls
                    // ReRegisterSoftware instead of RegisterSoftware.
                    SetupReregistrationForm();
                }
                else
                {
                    // Errors not listed above are only logged. The user sees no message, only that
                    // the form is enabled again.
                    AsyncLogWriter.logMessage(this, "Online registration error -> " + error);
                }
            }
        }

        // 關於特殊的軟體註冊處理
        private void InitializeInterfaceSettingForOnlineReg(bool isOnlineReg)
        {
            // Online and offline controls exclude each other. setSerialNoBtn and onlineRegBtn sit
            // at the same location (285, 94), so exactly one of them is visible.
            copyAuthCodeBtn.Visible = !isOnlineReg;
            setSerialNoBtn.Visible = !isOnlineReg;
            regGroupBox.Visible = !isOnlineReg;
            infoLbl.Visible = !isOnlineReg;

            onlineRegBtn.Visible = isOnlineReg;
            // The auth code box is hidden in online mode, but SetSerialNoHandle still fills it and
            // onlineRegBtn_Click still sends its text.
            authCodeMaskedTextBox.Visible = !isOnlineReg;
            label_authcode.Visible = !isOnlineReg;
            // label_onlineRegDesc is at the same position as label2, so the header shows one or
            // the other.
            label_onlineRegDesc.Visible = isOnlineReg;

            label2.Visible = !isOnlineReg;
            label5.Visible = !isOnlineReg;
            companyLinkLabel.Visible = !isOnlineReg;


            // For the analytics types the hardware-code controls follow the mode. For all other
            // types they are forced hidden.
            if (m_licenseType == LicenseManager.LicenseType.PeopleCountingDemo
                || m_licenseType == LicenseManager.LicenseType.PeopleCounting1Cam
                || m_licenseType == LicenseManager.LicenseType.PeopleCounting4Cams
                || m_licenseType == LicenseManager.LicenseType.IntrusionDemo
                || m_licenseType == LicenseManager.LicenseType.Intrusion1Cam
                || m_licenseType == LicenseManager.LicenseType.Intrusion4Cams
                || m_licenseType == LicenseManager.LicenseType.LoiteringDemo
                || m_licenseType == LicenseManager.LicenseType.Loitering1Cam
                || m_licenseType == LicenseManager.LicenseType.Loitering4Cams
                || m_licenseType == LicenseManager.LicenseType.UnattendedObjDemo
                || m_licenseType == LicenseManager.LicenseType.UnattendedObj1Cam
                || m_licenseType == LicenseManager.LicenseType.UnattendedObj4Cam)
            {
                textBoxUdpHardwareCode.Visible = !isOnlineReg;
                lblUdpHardwareCode.Visible = !isOnlineReg;
                btnCopyUdpHardwareCode.Visible = !isOnlineReg;
            }
            else
            {
                textBoxUdpHardwareCode.Visible = false;
                lblUdpHardwareCode.Visible = false;
                btnCopyUdpHardwareCode.Visible = false;
            }


        }
        #endregion

        #region *** Button events ***
        /// <summary>
        /// Copy button event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copySerialNoBtn_Click(object sender, EventArgs e)
        {
            serialNoMaskedTextBox.SelectAll(); // Solve bug: can not copy content from text box after read only set to true
            serialNoMaskedTextBox.Copy();
        }

        private void copyAuthCodeBtn_Click(object sender, EventArgs e)
        {
            authCodeMaskedTextBox.SelectAll(); // Solve bug: can not copy content from text box after read only set to true
            authCodeMaskedTextBox.Copy();
        }

        private void pasteRegcodeBtn_Click(object sender, EventArgs e)
        {
            // SelectAll comes first so the pasted clipboard text replaces the whole masked content
            // instead of being inserted at the caret.
            registrationCodeMaskedTextBox.SelectAll();
            registrationCodeMaskedTextBox.Paste();
        }

        /// <summary>
        /// 在按下註冊時，把serial number內容帶到下方的text box中進行處理，如果格式不合，則提示訊息
        /// </summary>
        /// <returns>true : serial number格式合法; false : 非法檢查碼</returns>
        public bool SetSerialNoHandle()
        {
            try
            {
                // The serial is read from the masked box and passed through
                // LicenseManager.RemoveCharFromString, the same normalisation registerBtn_Click
                // applies before Register.
                string strNew = LicenseManager.RemoveCharFromString(serialNoMaskedTextBox.Text);
                // Only these three types check whether the serial has already been used; a used
                // serial stops here with an information message.
                if ((m_licenseType == LicenseManager.LicenseType.SureSightOnvif4Site) || (m_licenseType == LicenseManager.LicenseType.PeopleCounting1Cam) || (m_licenseType == LicenseManager.LicenseType.PeopleCounting4Cams))
                {
                    if (m_licenseManager.IsSerialNumberUsed(m_licenseType, strNew))
                    {
                        MessageBox.Show(LangTranslator.Translate("This license has been registered."), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                // The serial must belong to the form's license type. A serial for another type is
                // rejected here, before any auth code is generated.
                if (!(m_licenseManager.IsSerialNumMatchTheLicenseType(m_licenseType, strNew)))
                {
                    MessageBox.Show(LangTranslator.Translate("This license code doesn't match the selected license type."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                // Applies the same type the constructor already set, immediately before
                // SetSerialNumber.
                m_licenseManager.SetLicenseType(m_licenseType);
                string authCode = "";
                int deviceCountOfThisSerialNum = 0;
                string dateOfneedAuthCodeRegAfterThisDate = "";
                // SetSerialNumber returns the authorization code through ref authCode. The device
                // count and date outputs are not used by this form.
                if (m_licenseManager.SetSerialNumber(strNew, ref authCode, ref deviceCountOfThisSerialNum, ref dateOfneedAuthCodeRegAfterThisDate) == true)
                {
                    authCodeMaskedTextBox.Text = authCode;
                    // regGroupBox starts disabled in the designer, so a registration code can only
                    // be entered after a serial has been accepted here.
                    regGroupBox.Enabled = true;
                    registrationCodeMaskedTextBox.Focus();
                    return true;
                }
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }
            // Reached when SetSerialNumber returns false or anything above throws. Those cases
            // show no message; a thrown exception is only logged.
            return false;
        }

        private void setSerialNoBtn_Click(object sender, EventArgs e)
        {
            // The result is ignored. On failure the user sees only the message that
            // SetSerialNoHandle itself shows.
            SetSerialNoHandle();
        }

        private void companyLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Starts the link with the shell's default handler; any exception is logged and
                // the user sees nothing.
                System.Diagnostics.Process.Start("http://www.vendor.example");
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }
        }

        /// <summary>
        /// Shared by the Register button and both online completion handlers, so it works only from
        /// the contents of the text boxes.
        /// </summary>
        private void registerBtn_Click(object sender, EventArgs e)
        {
            // Lower-case letters in the box are upper-cased before the code is normalised and
            // passed to Register.
            string strRegCode = LicenseManager.RemoveCharFromString(registrationCodeMaskedTextBox.Text.ToUpper());
            // Trimming spaces makes a box holding nothing but blanks count as empty.
            if (strRegCode.Trim(new char[] {' '}).Equals(string.Empty))
            {
                MessageBox.Show(LangTranslator.Translate("Registration code is empty!"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (m_licenseType == LicenseManager.LicenseType.PeopleCounting4Cams
                || m_licenseType == LicenseManager.LicenseType.PeopleCounting1Cam
                || m_licenseType == LicenseManager.LicenseType.PeopleCountingDemo
                || m_licenseType == LicenseManager.LicenseType.IntrusionDemo
                || m_licenseType == LicenseManager.LicenseType.Intrusion1Cam
                || m_licenseType == LicenseManager.LicenseType.Intrusion4Cams
                || m_licenseType == LicenseManager.LicenseType.LoiteringDemo
                || m_licenseType == LicenseManager.LicenseType.Loitering1Cam
                || m_licenseType == LicenseManager.LicenseType.Loitering4Cams
                || m_licenseType == LicenseManager.LicenseType.UnattendedObjDemo
                || m_licenseType == LicenseManager.LicenseType.UnattendedObj1Cam
                || m_licenseType == LicenseManager.LicenseType.UnattendedObj4Cam)
            {
                // Analytics types also need the second code. Only an exactly empty box is
                // rejected, so whitespace alone passes on to the analytics manager.
                if (textBoxUdpRegCode.Text == "")
                {
                    MessageBox.Show(LangTranslator.Translate("Registration code is empty!"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            // The serial is normalised as in SetSerialNoHandle but read again from its box, so
            // editing the serial after applying it sends the edited text.
            if (m_licenseManager.Register(LicenseManager.RemoveCharFromString(serialNoMaskedTextBox.Text), strRegCode))
            {
                // Each branch picks a success message. The analytics branches also register the
                // second code under the matching SiteSettingItem id: counting, intrusion,
                // loitering or unattended object. A type with no branch here shows no message.
                if (m_licenseType == LicenseManager.LicenseType.SureSightLite
                    || m_licenseType == LicenseManager.LicenseType.SureSightBusiness)
                {
                    MessageBox.Show(LangTranslator.Translate("Congratulations! ") + "sureSIGHT " + Global.SOFTWARE_SUB_NAME + LangTranslator.Translate(" is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (m_licenseType == LicenseManager.LicenseType.SiteMap)
                {
                    MessageBox.Show(LangTranslator.Translate("Congratulations! siteMAP is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (m_licenseType == LicenseManager.LicenseType.SureSightOnvif4Site)
                {
                	MessageBox.Show(LangTranslator.Translate("Congratulations! ONVIF function is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information); 	
                }
                else if (m_licenseType == LicenseManager.LicenseType.SiteCheck)
                {
                    MessageBox.Show(LangTranslator.Translate("Congratulations! siteCHECK function is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (m_licenseType == LicenseManager.LicenseType.PeopleCounting1Cam)
                {
                    // With no analytics manager set, isOK stays false and the generic Error box is
                    // shown.
                    bool isOK = false;
                    if (m_videoAnalyticsManager != null)
                    {
                        // All three Flow Analysis types register under kCountingId; the cam count
                        // is not passed here.
                        isOK = m_videoAnalyticsManager.Register(textBoxUdpRegCode.Text, SiteSettingItem.kCountingId);
                    }

                    if (isOK == true)
                    {
                        MessageBox.Show(LangTranslator.Translate("Congratulations! Flow Analysis 1 cam license is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("Error"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else if (m_licenseType == LicenseManager.LicenseType.PeopleCounting4Cams)
                {
                    bool isOK = false;
                    if (m_videoAnalyticsManager != null)
                    {
                        isOK = m_videoAnalyticsManager.Register(textBoxUdpRegCode.Text, SiteSettingItem.kCountingId);
                    }

                    if (isOK == true)
                    {
                        MessageBox.Show(LangTranslator.Translate("Congratulations! Flow Analysis 4 cams license is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("Error"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else if (m_licenseType == LicenseManager.LicenseType.PeopleCountingDemo)
                {
                    bool isOK = false;
                    if (m_videoAnalyticsManager != null)
                    {
                        isOK = m_videoAnalyticsManager.Register(textBoxUdpRegCode.Text, SiteSettingItem.kCountingId);
                    }

                    if (isOK == true)
                    {
                        MessageBox.Show(LangTranslator.Translate("Congratulations! Flow Analysis demo license is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("Error"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else if (m_licenseType == LicenseManager.LicenseType.Intrusion1Cam)
                {
                    // Intrusion types follow the counting pattern, using kIntrusionId.
                    bool isOK = false;
                    if (m_videoAnalyticsManager != null)
                    {
                        isOK = m_videoAnalyticsManager.Register(textBoxUdpRegCode.Text, SiteSettingItem.kIntrusionId);
                    }
                    if (isOK == true)
                    {
                        MessageBox.Show(LangTranslator.Translate("Congratulations! Intrusion detection 1 cam license is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("Error"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else if (m_licenseType == LicenseManager.LicenseType.Intrusion4Cams)
                {
                    bool isOK = false;
                    if (m_videoAnalyticsManager != null)
                    {
                        isOK = m_videoAnalyticsManager.Register(textBoxUdpRegCode.Text, SiteSettingItem.kIntrusionId);
                    }
                    if (isOK == true)
                    {
                        MessageBox.Show(LangTranslator.Translate("Congratulations! Intrusion detection 4 cams license is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("Error"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else if (m_licenseType == LicenseManager.LicenseType.IntrusionDemo)
                {
                    bool isOK = false;
                    if (m_videoAnalyticsManager != null)
                    {
                        isOK = m_videoAnalyticsManager.Register(textBoxUdpRegCode.Text, SiteSettingItem.kIntrusionId);
                    }
                    if (isOK == true)
                    {
                        MessageBox.Show(LangTranslator.Translate("Congratulations! Intrusion detection demo license is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("Error"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else if (m_licenseType == LicenseManager.LicenseType.Loitering1Cam)
                {
                    // Loitering types follow the same pattern, using kLoiteringId.
                    bool isOK = false;
                    if (m_videoAnalyticsManager != null)
                    {
                        isOK = m_videoAnalyticsManager.Register(textBoxUdpRegCode.Text, SiteSettingItem.kLoiteringId);
                    }
                    if (isOK == true)
                    {
                        MessageBox.Show(LangTranslator.Translate("Congratulations! Loitering detection 1 cam license is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("Error"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else if (m_licenseType == LicenseManager.LicenseType.Loitering4Cams)
                {
                    bool isOK = false;
                    if (m_videoAnalyticsManager != null)
                    {
                        isOK = m_videoAnalyticsManager.Register(textBoxUdpRegCode.Text, SiteSettingItem.kLoiteringId);
                    }
                    if (isOK == true)
                    {
                        MessageBox.Show(LangTranslator.Translate("Congratulations! Loitering detection 4 cams license is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("Error"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else if (m_licenseType == LicenseManager.LicenseType.LoiteringDemo)
                {
                    bool isOK = false;
                    if (m_videoAnalyticsManager != null)
                    {
                        isOK = m_videoAnalyticsManager.Register(textBoxUdpRegCode.Text, SiteSettingItem.kLoiteringId);
                    }
                    if (isOK == true)
                    {
                        MessageBox.Show(LangTranslator.Translate("Congratulations! Loitering detection demo license is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("Error"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else if (m_licenseType == LicenseManager.LicenseType.UnattendedObj1Cam)
                {
                    // Unattended object types follow the same pattern, using kUnattendedObjId.
                    bool isOK = false;
                    if (m_videoAnalyticsManager != null)
                    {
                        isOK = m_videoAnalyticsManager.Register(textBoxUdpRegCode.Text, SiteSettingItem.kUnattendedObjId);
                    }
                    if (isOK == true)
                    {
                        MessageBox.Show(LangTranslator.Translate("Congratulations! Unattended/missing object detection 1 cam license is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("Error"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else if (m_licenseType == LicenseManager.LicenseType.UnattendedObj4Cam)
                {
                    bool isOK = false;
                    if (m_videoAnalyticsManager != null)
                    {
                        isOK = m_videoAnalyticsManager.Register(textBoxUdpRegCode.Text, SiteSettingItem.kUnattendedObjId);
                    }
                    if (isOK == true)
                    {
                        MessageBox.Show(LangTranslator.Translate("Congratulations! Unattended/missing object detection 4 cams license is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("Error"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else if (m_licenseType == LicenseManager.LicenseType.UnattendedObjDemo)
                {
                    bool isOK = false;
                    if (m_videoAnalyticsManager != null)
                    {
                        isOK = m_videoAnalyticsManager.Register(textBoxUdpRegCode.Text, SiteSettingItem.kUnattendedObjId);
                    }
                    if (isOK == true)
                    {
                        MessageBox.Show(LangTranslator.Translate("Congratulations! Unattended/missing object detection demo license is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("Error"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else if (m_licenseType == LicenseManager.LicenseType.FootageConverter)
                {
                    MessageBox.Show(LangTranslator.Translate("Congratulations! Video footage converter function is registered"), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Set to OK for every type once LicenseManager.Register has returned true,
                // whatever the analytics result above. For a form shown with ShowDialog this
                // closes it.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Register returned false, so the form stays open for another attempt.
                MessageBox.Show(LangTranslator.Translate("Registration code is incorrect."));
            }
        }

        /// <summary>
        /// Wired to both the serial and the registration masked boxes.
        /// </summary>
        private void serialNoMaskedTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= 'a' && e.KeyChar <= 'z') // Auto lower case to upper case
            {
                // ASCII upper- and lower-case letters differ by 32. For example 'a' (97) minus 32
                // gives 'A' (65), and 'z' (122) gives 'Z' (90); keys outside a..z pass through
                // unchanged.
                const char coefficientOfAToZ = (char) 32;
                e.KeyChar = (char) (e.KeyChar - coefficientOfAToZ);
            }
        }
        #endregion

        /// <summary>
        /// Runs when the form is first shown, after the constructor has fixed m_licenseType.
        /// </summary>
        private void LicenseForm_Shown(object sender, EventArgs e)
        {
            // The serial number is the first input in both the online and the offline flow.
            serialNoMaskedTextBox.Focus();

            // A type with no branch here keeps the title text from the designer.
            if (m_licenseType == LicenseManager.LicenseType.SureSightLite
                || m_licenseType == LicenseManager.LicenseType.SureSightBusiness
                || m_licenseType == LicenseManager.LicenseType.SureSightPro)
            {
                titleLbl.Text = LangTranslator.Translate("Register ") + "sureSIGHT " + Global.SOFTWARE_SUB_NAME;
            }
            else if (m_licenseType == LicenseManager.LicenseType.SureSightOnvif4Site)
            {
            	titleLbl.Text = LangTranslator.Translate("Register other site license");
            }
            else if (m_licenseType == LicenseManager.LicenseType.SiteMap)
            {
                titleLbl.Text = LangTranslator.Translate("Register siteMAP");
            }
            else if (m_licenseType == LicenseManager.LicenseType.SiteCheck)
            {
                titleLbl.Text = LangTranslator.Translate("Register siteCHECK");
            }
            else if (m_licenseType == LicenseManager.LicenseType.PeopleCounting1Cam)
            {
                titleLbl.Text = LangTranslator.Translate("Register Flow Analysis 1 cam license");
            }
            else if (m_licenseType == LicenseManager.LicenseType.PeopleCounting4Cams)
            {
                titleLbl.Text = LangTranslator.Translate("Register Flow Analysis 4 cams license");
            }
            else if (m_licenseType == LicenseManager.LicenseType.PeopleCountingDemo)
            {
                titleLbl.Text = LangTranslator.Translate("Register Flow Analysis demo license");
            }
            else if (m_licenseType == LicenseManager.LicenseType.Intrusion1Cam)
            {
                titleLbl.Text = LangTranslator.Translate("Register intrusion detection 1 cam license");
            }
            else if (m_licenseType == LicenseManager.LicenseType.Intrusion4Cams)
            {
                titleLbl.Text = LangTranslator.Translate("Register intrusion detection 4 cams license");
            }
            else if (m_licenseType == LicenseManager.LicenseType.IntrusionDemo)
            {
                titleLbl.Text = LangTranslator.Translate("Register intrusion detection demo license");
            }
            else if (m_licenseType == LicenseManager.LicenseType.Loitering1Cam)
            {
                titleLbl.Text = LangTranslator.Translate("Register loitering detection 1 cam license");
            }
            else if (m_licenseType == LicenseManager.LicenseType.Loitering4Cams)
            {
                titleLbl.Text = LangTranslator.Translate("Register loitering detection 4 cams license");
            }
            else if (m_licenseType == LicenseManager.LicenseType.LoiteringDemo)
            {
                titleLbl.Text = LangTranslator.Translate("Register loitering detection demo license");
            }
            else if (m_licenseType == LicenseManager.LicenseType.UnattendedObj1Cam)
            {
                titleLbl.Text = LangTranslator.Translate("Register unattended/missing object detection 1 cam license");
            }
            else if (m_licenseType == LicenseManager.LicenseType.UnattendedObj4Cam)
            {
                titleLbl.Text = LangTranslator.Translate("Register unattended/missing object detection 4 cams license");
            }
            else if (m_licenseType == LicenseManager.LicenseType.UnattendedObjDemo)
            {
                titleLbl.Text = LangTranslator.Translate("Register unattended/missing object detection demo license");
            }
            else if (m_licenseType == LicenseManager.LicenseType.FootageConverter)
            {
                titleLbl.Text = LangTranslator.Translate("Register video footage converter");
            }


            if (m_licenseType == LicenseManager.LicenseType.PeopleCountingDemo
                || m_licenseType == LicenseManager.LicenseType.PeopleCounting1Cam
                || m_licenseType == LicenseManager.LicenseType.PeopleCounting4Cams
                || m_licenseType == LicenseManager.LicenseType.IntrusionDemo
                || m_licenseType == LicenseManager.LicenseType.Intrusion1Cam
                || m_licenseType == LicenseManager.LicenseType.Intrusion4Cams
                || m_licenseType == LicenseManager.LicenseType.LoiteringDemo
                || m_licenseType == LicenseManager.LicenseType.Loitering1Cam
                || m_licenseType == LicenseManager.LicenseType.Loitering4Cams
                || m_licenseType == LicenseManager.LicenseType.UnattendedObjDemo
                || m_licenseType == LicenseManager.LicenseType.UnattendedObj1Cam
                || m_licenseType == LicenseManager.LicenseType.UnattendedObj4Cam)
            {
                // The hardware code is fetched only for analytics types. If
                // m_videoAnalyticsManager is null or the call throws, the exception is logged and
                // the box stays empty; that text is what RegisterSoftware later receives.
                try
                {
                    textBoxUdpHardwareCode.Text = m_videoAnalyticsManager.GetHardwareCode();
                }
                catch(Exception exp)
                {
                    AsyncLogWriter.logCatch(this, exp);
                }
            }

        }

        private void unRegBtn_Click(object sender, EventArgs e)
        {
            // Calls the same manager instance that performs registration; unRegBtn starts hidden
            // in the designer.
            m_licenseManager.UnregisterAllLicense(true);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            m_licenseManager.UnregisterAllLicense(true);
        }

        /// <summary>
        /// Entry point for online registration. The form is disabled until a completion handler
        /// answers.
        /// </summary>
        private void onlineRegBtn_Click(object sender, EventArgs e)
        {
            bool isOkey = SetSerialNoHandle(); // 先檢查serial number
            string unencryptedAuthCode = authCodeMaskedTextBox.Text; // authCodeMaskedTextBox內現在填入的是unencrypted的authorization code
            // Blocks sending when the serial was accepted but the auth code box still shows only
            // its mask separators.
            if (isOkey && unencryptedAuthCode.Equals("    -    -    -"))
            {
                MessageBox.Show(LangTranslator.Translate("The registration code is invalid."), LangTranslator.Translate("Wrong registration code"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // The visibility of the unregistration box acts as the mode switch;
                // SetupReregistrationForm makes it visible after a NeedReRegister reply.
                if (maskedTextBox_onlineUnreg.Visible)
                {
                    // The masked texts are passed with their separators, unlike the local Register
                    // path, which normalises them first.
                    m_onlineSoftRegClass.ReRegisterSoftware(serialNoMaskedTextBox.Text, authCodeMaskedTextBox.Text, maskedTextBox_onlineUnreg.Text);
                }
                else
                {
                    // The hardware code box is filled in LicenseForm_Shown only for the analytics
                    // types; for other types it is passed empty.
                    m_onlineSoftRegClass.RegisterSoftware(serialNoMaskedTextBox.Text, authCodeMaskedTextBox.Text, textBoxUdpHardwareCode.Text);
                }

                // Stays disabled until one of the two completion handlers sets Enabled back to
                // true.
                this.Enabled = false;
            }
        }

        public void SetupReregistrationForm()
        {
            // Shows only the two controls; onlineRegBtn_Click picks the re-registration call by
            // checking the box's visibility.
            label_onlineUnreg.Visible = true;
            maskedTextBox_onlineUnreg.Visible = true;
        }

        private void LicenseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The first constructor never sets m_onlineSoftRegClass and subscribes nothing, so
            // there is nothing to remove.
            if (m_onlineSoftRegClass == null)
            {
                return;
            }
            // Removing with a new delegate instance works because delegates compare equal when
            // their target and method match.
            m_onlineSoftRegClass.OnRegisterSoftwareCompletedEvent -= new OnlineSoftRegCtrl.RegisterSoftwareCompletedEvent(m_onlineSoftRegClass_OnRegisterSoftwareCompletedEvent);
            m_onlineSoftRegClass.OnReRegisterSoftwareCompletedEvent -= new OnlineSoftRegCtrl.ReRegisterSoftwareCompletedEvent(m_onlineSoftRegClass_OnReRegisterSoftwareCompletedEvent);
        }

        private void btnCopyUdpHardwareCode_Click(object sender, EventArgs e)
        {
            textBoxUdpHardwareCode.SelectAll(); // Solve bug: can not copy content from text box after read only set to true
            textBoxUdpHardwareCode.Copy();
        }

        private void btnPasteUdpRegCode_Click(object sender, EventArgs e)
        {
            // SelectAll makes the paste replace the whole analytics code rather than insert into
            // it.
            textBoxUdpRegCode.SelectAll();
            textBoxUdpRegCode.Paste();
        }

        private void btnPasteSerialNo_Click(object sender, EventArgs e)
        {
            // As with the other Paste buttons, the clipboard text replaces the whole serial.
            serialNoMaskedTextBox.SelectAll();
            serialNoMaskedTextBox.Paste();
        }

    }
}
