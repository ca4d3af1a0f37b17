/*
 * Runs a two-step password dialog. Step 1 shows pwdTextBox1 for a new password, step 2 shows
 * pwdTextBox for the retype, and m_state records which step is showing. At step 1, Enter either
 * skips, closing with Abort and an empty Password, or stores the text and moves to step 2. At step
 * 2 a match closes with OK, while a mismatch clears both entries and returns to step 1.
 */
using System;
using System.Windows.Forms;

namespace VV
{
    public partial class FootageExtractionPasswordForm : Form
    {
        int m_state = 1; // 1: First time, 2: Retype password.
     
        /// <summary>
        /// Translated once; enter_button_Click detects skipping by comparing the button text with
        /// this exact string.
        /// </summary>
        string SKIP = LangTranslationLib.LangTranslator.Translate("Skip");
        string ENTER = LangTranslationLib.LangTranslator.Translate("Enter");

        string m_password = string.Empty;
        public string Password
        {
            get { return m_password; }
        }

        /// <summary>
        /// Step 1 entry, held for comparison with the retype.
        /// </summary>
        string m_password1 = string.Empty;

        public FootageExtractionPasswordForm()
        {
            InitializeComponent();
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        private void FootageExtractionPasswordForm_Load(object sender, EventArgs e)
        {
            if (m_state == 1)
            {
                pwdTextBox1.Visible = true;
                pwdTextBox.Visible = false;

                pwdLabel.Text = LangTranslationLib.LangTranslator.Translate("To change the password, please enter below :");
                enter_button.Text = SKIP;
            }

            pwdTextBox1.Focus();
            pwdTextBox1.SelectAll();
        }

        private void pwdTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (pwdTextBox1.Text == "")
            {
                enter_button.Enabled = false;
            }
            else
            {
                enter_button.Enabled = true;
            }

            // Any edit turns Skip into Enter, so the next click submits the text.
            enter_button.Text = LangTranslationLib.LangTranslator.Translate(ENTER);
        }

        private void enter_button_Click(object sender, EventArgs e)
        {
            // pwdTextBox starts as "******" and is only emptied when step 2 begins, so at step 1
            // this guard normally passes.
            if (pwdTextBox.Text == string.Empty) return;

            if (m_state == 1 && enter_button.Text == SKIP)
            {
                m_password = string.Empty;
                this.DialogResult = DialogResult.Abort;
                return;
            }
            
            if (m_state == 2)
            {
                m_password = pwdTextBox.Text.Trim();

                // A retype that trims to empty is ignored and the dialog stays at step 2.
                if (m_password == string.Empty) return;

                if (m_password1 == m_password)
                {
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                else
                {
                    m_password = string.Empty;
                    m_password1 = string.Empty;
                    m_state = 1;
                    // Setting this text fires pwdTextBox1_TextChanged, which sets the button to
                    // Enter, so SKIP must be restored afterwards.
                    pwdTextBox1.Text = "******";
                    pwdTextBox1.Visible = true;
                    pwdTextBox.Visible = false;

                    MessageBox.Show(LangTranslationLib.LangTranslator.Translate("The two input password does not match. Please input again."));

                    pwdLabel.Text = LangTranslationLib.LangTranslator.Translate("To change the password, please enter below :");
                    enter_button.Text = SKIP;
                    pwdTextBox1.SelectAll();
                    pwdTextBox1.Focus();
                    return;
                }
            }

            // A blank step 1 entry keeps the dialog at step 1.
            if (pwdTextBox1.Text.Trim() == string.Empty) return;

            m_state = 2;
            pwdTextBox.Text = string.Empty;
            m_password1 = pwdTextBox1.Text.Trim();

            pwdTextBox.Visible = true;
            pwdTextBox1.Visible = false;

            pwdLabel.Text = LangTranslationLib.LangTranslator.Translate("Retype password:");
            enter_button.Text = LangTranslationLib.LangTranslator.Translate(ENTER);
            pwdTextBox.Focus();
        }

        /// <summary>
        /// Shared by both boxes, so Return triggers the Enter handler at either step, even while
        /// the button is disabled.
        /// </summary>
        private void pwdTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                enter_button_Click(this, new EventArgs());
            }
        }

        private void cancel_button_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void pwdTextBox_TextChanged(object sender, EventArgs e)
        {
            if (pwdTextBox.Text == "")
            {
                enter_button.Enabled = false;
            }
            else
            {
                enter_button.Enabled = true;
            }
        }

        private void FootageExtractionPasswordForm_Shown(object sender, EventArgs e)
        {
           
        }


        
    }
}
