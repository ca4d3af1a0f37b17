/*
 * Login dialog for online registration. Its fields are checked locally; then
 * OnlineSoftRegCtrl.LoginRemoteServer is called and the form stays disabled until the completion
 * event re-enables it. Success closes the dialog with OK and failure shows the red error label.
 * When shown, and again after a successful sign-up, stored credentials are read from disk and used
 * to log in automatically. Back returns No and Cancel returns Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MelveTix;
using LangTranslationLib;

namespace VV
{
    public partial class CustomerLoginForm : Form
    {
        #region member variables
        private OnlineSoftRegCtrl m_onlineSoftRegClass;
        private LicenseManager.LicenseType m_licenceType;
        /// <summary>
        /// Set only by the Login button, so credentials are written to disk only after a manual
        /// login succeeds; it is cleared once they are stored.
        /// </summary>
        private bool m_isSavePassword;
        #endregion


        #region construction and destruction
        public CustomerLoginForm(OnlineSoftRegCtrl onlineSoftRegClass, LicenseManager.LicenseType licenseType)
        {
            InitializeComponent();
            m_onlineSoftRegClass = onlineSoftRegClass;
            m_licenceType = licenseType;
            m_onlineSoftRegClass.OnLoginRemoteServerCompletedEvent += new OnlineSoftRegCtrl.LoginRemoteServerCompletedEvent(m_onlineSoftRegClass_OnLoginRemoteServerCompletedEvent);

            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

      
        #endregion

        #region event handling
        /// <summary>
        /// Always re-enables the form first; setting DialogResult to OK then closes the modal
        /// dialog.
        /// </summary>
        void m_onlineSoftRegClass_OnLoginRemoteServerCompletedEvent(object sender, bool isOkey, OnlineSoftRegCtrl.LoginError error)
        {
            this.Enabled = true;
            if (isOkey)
            {
                AsyncLogWriter.logMessage(this, "Online registration, Login - OK");

                if (m_isSavePassword == true)
                {
                    // The trimmed text is stored, while the login itself used the untrimmed text.
                    m_onlineSoftRegClass.StoreLoginInfoToHDD(this.textBox_loginID.Text.Trim(), this.textBox_password.Text.Trim());
                    m_isSavePassword = false;
                }
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                AsyncLogWriter.logMessage(this, "Online registration, Login -  Fail");
                this.label_err_login.Visible = true;
            }

        }

        private void linkLabel_register_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (CustomerLocalRegForm form = new CustomerLocalRegForm(m_onlineSoftRegClass))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    //  sign up sucessfully
                    string loginID = string.Empty;
                    string pwd = string.Empty;
                    //  if can read the information from hdd, use it to login
                    if (m_onlineSoftRegClass.ReadLoginInfoFromHDD(ref loginID, ref pwd))
                    {
                        this.textBox_loginID.Text = loginID;
                        this.textBox_password.Text = pwd;
                        m_onlineSoftRegClass.LoginRemoteServer(loginID, pwd);
                        this.Enabled = false;
                    }
                }
            }
        }

        private void button_login_Click(object sender, EventArgs e)
        {
            bool allCheckPass = true;

            allCheckPass = this.CheckLoginID();
            // "&=" rather than "&&" makes both checks run, so an empty ID and a short password
            // both get their error icons at once.
            allCheckPass &= this.CheckPassword();

            if (allCheckPass)
            {
                m_isSavePassword = true;
                this.Enabled = false;
                m_onlineSoftRegClass.LoginRemoteServer(this.textBox_loginID.Text, this.textBox_password.Text);
            }
        }

        private bool CheckLoginID()
        {
            if (this.textBox_loginID.Text.Trim().Length == 0)
            {
                this.errorProvider.SetError(textBox_loginID, LangTranslator.Translate("Please enter your login ID!"));
                return false;
            }
            return true;
        }
        private bool CheckPassword()
        {
            if (this.textBox_password.Text.Trim().Length == 0)
            {
                this.errorProvider.SetError(textBox_password, LangTranslator.Translate("Please enter your password!"));
                return false;
            }
            // Length is checked after trimming, e.g. "abc12" with 5 characters fails.
            if (this.textBox_password.Text.Trim().Length < 6)
            {
                this.errorProvider.SetError(textBox_password, LangTranslator.Translate("The length of password must be at least 6 characters!"));
                return false;
            }
            return true;
        }

        private void button_perv_Click(object sender, EventArgs e)
        {
            // No tells the caller to go back to the previous step instead of cancelling.
            DialogResult = DialogResult.No;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void CustomerLoginForm_Shown(object sender, EventArgs e)
        {
            string loginID = string.Empty;
            string pwd = string.Empty;
            //  if can read the information from hdd, fill the textbox and login
            if (m_onlineSoftRegClass.ReadLoginInfoFromHDD(ref loginID, ref pwd))
            {
                this.textBox_loginID.Text = loginID;
                this.textBox_password.Text = pwd;
                m_onlineSoftRegClass.LoginRemoteServer(loginID, pwd);
                this.Enabled = false;
            }

            this.button_login.Focus();
        }

        private void textBox_password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the password box acts like the Login button, with the same checks.
            if(e.KeyChar == '\r')
            {
                button_login_Click(this, e);
            }
        }

        #endregion
    }//End of Class
}
