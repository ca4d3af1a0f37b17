using System;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// The first steps shown at start: add sites (by searching, by hand or by importing
    /// settings) and create a siteMAP. Each button asks the main form to open that job and closes
    /// the tip; the check box decides whether the tip shows again at the next start.
    /// </summary>
    public class FormStartUpTip : Form
    {
        public enum AddSiteTypes
        {
            Search,
            Manual,
            Import
        }

        public delegate void AddSiteEvent(object sender, AddSiteTypes type);
        public event AddSiteEvent OnAddSiteEvent;

        public delegate void CreateSiteMapEvent(object sender);
        public event CreateSiteMapEvent OnCreateSiteMapEvent;

        private CheckBox showAgainCheckBox;

        public FormStartUpTip()
        {
            InitializeComponent();
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        public bool IsShowAgain
        {
            get { return showAgainCheckBox.Checked; }
            set { showAgainCheckBox.Checked = value; }
        }

        private Button AddButton(string text, int row, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.Location = new System.Drawing.Point(12, 12 + row * 36);
            button.Size = new System.Drawing.Size(300, 30);
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            AddButton("Search the network for sites", 0, delegate { RaiseAddSite(AddSiteTypes.Search); });
            AddButton("Add a site manually", 1, delegate { RaiseAddSite(AddSiteTypes.Manual); });
            AddButton("Import settings", 2, delegate { RaiseAddSite(AddSiteTypes.Import); });
            AddButton("Create a siteMAP", 3, delegate
            {
                this.Close();
                if (OnCreateSiteMapEvent != null)
                {
                    OnCreateSiteMapEvent(this);
                }
            });

            this.showAgainCheckBox = new CheckBox();
            this.showAgainCheckBox.Text = "Show this at start";
            this.showAgainCheckBox.Location = new System.Drawing.Point(12, 160);
            this.showAgainCheckBox.Size = new System.Drawing.Size(300, 22);
            this.Controls.Add(this.showAgainCheckBox);

            this.ClientSize = new System.Drawing.Size(324, 192);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormStartUpTip";
            this.Text = "Getting started";
        }

        private void RaiseAddSite(AddSiteTypes type)
        {
            this.Close();
            if (OnAddSiteEvent != null)
            {
                OnAddSiteEvent(this, type);
            }
        }
    }
}
