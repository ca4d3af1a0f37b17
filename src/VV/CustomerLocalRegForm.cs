/*
 * Sign-up dialog with five fields. Sign up checks the input, disables the form and calls
 * OnlineSoftRegCtrl.SignUp. The answer arrives through OnSignUpCompletedEvent, which re-enables
 * the form. On success it stores the login and closes with OK; on failure it logs and shows the
 * error. The event handler is detached when the form closes, whichever way it closes.
 */
using System;
using System.Windows.Forms;
using LangTranslationLib;
using MelveTix;

namespace VV
{
    /// <summary>
    /// Signs a new customer up on the registration server through OnlineSoftRegCtrl. A sign-up
    /// that the server accepts keeps the login on disk (CustomerLoginForm then logs in with it)
    /// and closes with OK.
    /// </summary>
    public class CustomerLocalRegForm : Form
    {
        /// <summary>
        /// Supplied by the caller, and its completion event is subscribed only while this form is
        /// open.
        /// </summary>
        private OnlineSoftRegCtrl m_onlineSoftRegClass;

        private TextBox textBox_loginID;
        private TextBox textBox_password;
        private TextBox textBox_confirmPassword;
        private TextBox textBox_company;
        private TextBox textBox_email;
        private Button button_signUp;
        private Button button_cancel;
        private ErrorProvider errorProvider;

        public CustomerLocalRegForm(OnlineSoftRegCtrl onlineSoftRegClass)
        {
            m_onlineSoftRegClass = onlineSoftRegClass;
            InitializeComponent();
            // Subscribed before any sign-up can start, so no reply is missed.
            m_onlineSoftRegClass.OnSignUpCompletedEvent += new OnlineSoftRegCtrl.SignUpCompletedEvent(m_onlineSoftRegClass_OnSignUpCompletedEvent);

            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Places the label and box on one row, 30 pixels below the previous one. Row 2, for
        /// example, puts the label at y 75 and the box at y 72.
        /// </summary>
        private TextBox AddField(string label, int row, bool isPassword)
        {
            Label fieldLabel = new Label();
            fieldLabel.Text = label;
            fieldLabel.Location = new System.Drawing.Point(12, 15 + row * 30);
            fieldLabel.Size = new System.Drawing.Size(120, 20);
            TextBox textBox = new TextBox();
            textBox.Location = new System.Drawing.Point(140, 12 + row * 30);
            textBox.Size = new System.Drawing.Size(200, 20);
            textBox.UseSystemPasswordChar = isPassword;
            this.Controls.Add(fieldLabel);
            this.Controls.Add(textBox);
            return textBox;
        }

        private void InitializeComponent()
        {
            this.errorProvider = new ErrorProvider();
            this.textBox_loginID = AddField("Login ID", 0, false);
            this.textBox_password = AddField("Password", 1, true);
            this.textBox_confirmPassword = AddField("Confirm password", 2, true);
            this.textBox_company = AddField("Company name", 3, false);
            this.textBox_email = AddField("E-mail", 4, false);

            this.button_signUp = new Button();
            this.button_signUp.Text = "Sign up";
            this.button_signUp.Location = new System.Drawing.Point(140, 165);
            this.button_signUp.Size = new System.Drawing.Size(95, 28);
            this.button_signUp.Click += new EventHandler(this.button_signUp_Click);

            this.button_cancel = new Button();
            this.button_cancel.Text = "Cancel";
            this.button_cancel.Location = new System.Drawing.Point(245, 165);
            this.button_cancel.Size = new System.Drawing.Size(95, 28);
            this.button_cancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(this.button_signUp);
            this.Controls.Add(this.button_cancel);
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(360, 205);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "CustomerLocalRegForm";
            this.Text = "Customer sign up";
            this.FormClosed += new FormClosedEventHandler(this.CustomerLocalRegForm_FormClosed);
        }

        private bool CheckInput()
        {
            // Clears errors from any earlier attempt so only current problems are shown.
            errorProvider.Clear();
            bool isOkey = true;
            if (textBox_loginID.Text.Trim().Length == 0)
            {
                errorProvider.SetError(textBox_loginID, LangTranslator.Translate("Please enter your login ID!"));
                isOkey = false;
            }
            // The password must have at least six characters after trimming. The match with the
            // confirmation is checked only when the length passes, and company and e-mail are
            // never checked.
            if (textBox_password.Text.Trim().Length < 6)
            {
                errorProvider.SetError(textBox_password, LangTranslator.Translate("The length of password must be at least 6 characters!"));
                isOkey = false;
            }
            else if (textBox_password.Text != textBox_confirmPassword.Text)
            {
                errorProvider.SetError(textBox_confirmPassword, LangTranslator.Translate("The passwords do not match!"));
                isOkey = false;
            }
            return isOkey;
        }

        private void button_signUp_Click(object sender, EventArgs e)
        {
            if (CheckInput())
            {
                // Disabling the form blocks a second sign-up while the first is pending; the
                // completion handler turns it back on.
                this.Enabled = false;
                m_onlineSoftRegClass.SignUp(textBox_loginID.Text.Trim(), textBox_password.Text.Trim(), textBox_company.Text.Trim(), textBox_email.Text.Trim());
            }
        }

        private void m_onlineSoftRegClass_OnSignUpCompletedEvent(object sender, bool isOkey, OnlineSoftRegCtrl.LoginError error)
        {
            // Re-enabled on both outcomes so the user can retry after a failure.
            this.Enabled = true;
            if (isOkey)
            {
                // The same trimmed ID and password sent to the server are stored, so a later login
                // reads what was accepted.
                m_onlineSoftRegClass.StoreLoginInfoToHDD(textBox_loginID.Text.Trim(), textBox_password.Text.Trim());
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                AsyncLogWriter.logMessage(this, "Online registration, sign up fail -> " + error);
                MessageBox.Show(LangTranslator.Translate("Sign up failed") + " (" + error + ")", LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void CustomerLocalRegForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaching keeps the shared control from calling a closed form. This runs after
            // Cancel as well as after a successful sign-up.
            m_onlineSoftRegClass.OnSignUpCompletedEvent -= new OnlineSoftRegCtrl.SignUpCompletedEvent(m_onlineSoftRegClass_OnSignUpCompletedEvent);
        }
    }
}
