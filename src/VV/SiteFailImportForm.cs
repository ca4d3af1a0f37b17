/*
 * Shows one row per site that failed to import, with its name, IP address and error, in a dialog
 * that OK closes. The constructor fills the rows first and then translates the caption, the
 * controls and the column headers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Lists the WX-30 sites that could not be imported, with the reason for each.
    /// </summary>
    public class SiteFailImportForm : Form
    {
        private ListView failedSiteListView;
        private Button okButton;

        public SiteFailImportForm(List<WX30ImportManager.FailedSite> failedSites)
        {
            InitializeComponent();
            foreach (WX30ImportManager.FailedSite site in failedSites)
            {
                ListViewItem item = new ListViewItem(site.siteName);
                item.SubItems.Add(site.IP);
                item.SubItems.Add(site.error);
                failedSiteListView.Items.Add(item);
            }

            // Translation runs after InitializeComponent so it replaces the English captions set
            // there. Column headers are translated on their own because they are not controls.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
            foreach (ColumnHeader column in failedSiteListView.Columns)
            {
                column.Text = LangTranslator.Translate(column.Text);
            }
        }

        private void InitializeComponent()
        {
            this.failedSiteListView = new ListView();
            this.okButton = new Button();

            this.failedSiteListView.View = View.Details;
            this.failedSiteListView.FullRowSelect = true;
            this.failedSiteListView.Columns.Add("Site name", 160);
            this.failedSiteListView.Columns.Add("IP address", 120);
            this.failedSiteListView.Columns.Add("Error", 200);
            this.failedSiteListView.Location = new System.Drawing.Point(12, 12);
            this.failedSiteListView.Size = new System.Drawing.Size(500, 260);
            this.failedSiteListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.okButton.Text = "OK";
            this.okButton.Location = new System.Drawing.Point(417, 282);
            this.okButton.Size = new System.Drawing.Size(95, 28);
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.DialogResult = DialogResult.OK;

            this.Controls.Add(this.failedSiteListView);
            this.Controls.Add(this.okButton);
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(524, 322);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SiteFailImportForm";
            this.Text = "Sites not imported";
        }
    }
}
