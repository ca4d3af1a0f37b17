using System;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Shows the program's name, edition and version, the language code page in use and the
    /// versions of the video SDKs. A middle-button double-click on it opens the debug tools, as
    /// on the login form.
    /// </summary>
    public class AboutForm : Form
    {
        public delegate void ShowDebugEvent(object sender);
        public event ShowDebugEvent OnShowDebugEvent;

        private string m_codePage;
        private Label titleLabel;
        private Label versionLabel;
        private Button okButton;
        private string m_sdkVersion = string.Empty;
        private string m_onvifSdkVersion = string.Empty;

        public AboutForm(string codePage)
        {
            m_codePage = codePage;
            InitializeComponent();
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        public void SetSDKVersion(string sdkVersion, string onvifSdkVersion)
        {
            m_sdkVersion = sdkVersion;
            m_onvifSdkVersion = onvifSdkVersion;
        }

        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.titleLabel.Font = new System.Drawing.Font(this.Font.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            this.titleLabel.Location = new System.Drawing.Point(12, 12);
            this.titleLabel.Size = new System.Drawing.Size(356, 30);
            this.titleLabel.MouseDoubleClick += new MouseEventHandler(this.AboutForm_MouseDoubleClick);

            this.versionLabel = new Label();
            this.versionLabel.Location = new System.Drawing.Point(12, 50);
            this.versionLabel.Size = new System.Drawing.Size(356, 80);

            this.okButton = new Button();
            this.okButton.Text = "OK";
            this.okButton.Location = new System.Drawing.Point(278, 140);
            this.okButton.Size = new System.Drawing.Size(90, 28);
            this.okButton.DialogResult = DialogResult.OK;

            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.okButton);
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(380, 180);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "AboutForm";
            this.Text = "About";
            this.MouseDoubleClick += new MouseEventHandler(this.AboutForm_MouseDoubleClick);
            this.Shown += new EventHandler(this.AboutForm_Shown);
        }

        private void AboutForm_Shown(object sender, EventArgs e)
        {
            titleLabel.Text = Global.SOFTWARE_NAME + " " + Global.SOFTWARE_SUB_NAME;
            versionLabel.Text = LangTranslator.Translate("Version") + ": " + Global.SOFTWARE_VERSION + Environment.NewLine
                + LangTranslator.Translate("Language code page") + ": " + m_codePage + Environment.NewLine
                + LangTranslator.Translate("SDK version") + ": " + m_sdkVersion + Environment.NewLine
                + LangTranslator.Translate("ONVIF SDK version") + ": " + m_onvifSdkVersion;
        }

        private void AboutForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle && OnShowDebugEvent != null)
            {
                OnShowDebugEvent(this);
            }
        }
    }
}
