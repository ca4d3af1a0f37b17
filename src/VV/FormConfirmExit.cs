using System;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Asks before exiting while video analytics runs on some sites, since exiting stops it.
    /// With user accounts in use, the exit is confirmed with the logged-in user's password (the
    /// one the client logged in with). OK exits, Cancel keeps the program running.
    /// </summary>
    public class FormConfirmExit : Form
    {
        private IC.VVInfoClient m_ic;
        private bool m_isNoUserAccount;

        private Label messageLabel;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private Button exitButton;
        private Button cancelButton;

        public FormConfirmExit(IC.VVInfoClient ic, bool isNoUserAccount)
        {
            m_ic = ic;
            m_isNoUserAccount = isNoUserAccount;
            InitializeComponent();
            passwordLabel.Visible = !m_isNoUserAccount;
            passwordTextBox.Visible = !m_isNoUserAccount;

            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        private void InitializeComponent()
        {
            this.messageLabel = new Label();
            this.messageLabel.Text = "Video analytics is running. Exiting stops it on every site. Are you sure to exit?";
            this.messageLabel.Location = new System.Drawing.Point(12, 12);
            this.messageLabel.Size = new System.Drawing.Size(356, 40);

            this.passwordLabel = new Label();
            this.passwordLabel.Text = "Password";
            this.passwordLabel.Location = new System.Drawing.Point(12, 63);
            this.passwordLabel.Size = new System.Drawing.Size(90, 20);

            this.passwordTextBox = new TextBox();
            this.passwordTextBox.UseSystemPasswordChar = true;
            this.passwordTextBox.Location = new System.Drawing.Point(110, 60);
            this.passwordTextBox.Size = new System.Drawing.Size(258, 20);

            this.exitButton = new Button();
            this.exitButton.Text = "Exit";
            this.exitButton.Location = new System.Drawing.Point(178, 95);
            this.exitButton.Size = new System.Drawing.Size(90, 28);
            this.exitButton.Click += new EventHandler(this.exitButton_Click);

            this.cancelButton = new Button();
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Location = new System.Drawing.Point(278, 95);
            this.cancelButton.Size = new System.Drawing.Size(90, 28);
            this.cancelButton.DialogResult = DialogResult.Cancel;

            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.cancelButton);
            this.AcceptButton = this.exitButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(380, 135);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormConfirmExit";
            this.Text = "Exit";
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            if (!m_isNoUserAccount && passwordTextBox.Text != m_ic.connectUserPassword)
            {
                MessageBox.Show(LangTranslator.Translate("Incorrect password"), LangTranslator.Translate("Exit"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                passwordTextBox.SelectAll();
                passwordTextBox.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
