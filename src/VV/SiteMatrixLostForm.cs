/*
 * Shows which siteMATRIX entries are reported as lost by resolving lost IDs to names through two
 * asynchronous requests on the shared VVInfoClient. The constructor asks for the lost-ID list and
 * disables the controls. The reply handler then either requests the full siteMATRIX list or, when
 * the first entry is empty, shows an empty view. The full-list handler maps IDs to names and
 * re-enables the controls. Clearing raises OnClearSiteMatrixLostEvent for the owner to act on and
 * then reloads; closing the form detaches both client events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IC;
using LangTranslationLib;
using GarraRex.Objects;
using MelveTix;

namespace VV
{
    public partial class SiteMatrixLostForm : Form
    {
        /// <summary>
        /// Callback shape for the lost-ID reply; entries are IDs held as strings and parsed with
        /// Convert.ToInt32 when matched.
        /// </summary>
        public delegate void GetSiteMatrixLostReceiveDel(object sender, string[] siteMatrixLostList);

        public delegate void ClearSiteMatrixLostEvent(object sender);

        private VVInfoClient m_ic;

        private SiteMatrixLostForm.GetSiteMatrixLostReceiveDel m_getSiteMatrixLostReceiveDel;
        private string[] m_siteMatrixLostList;
        public event SiteMatrixLostForm.ClearSiteMatrixLostEvent OnClearSiteMatrixLostEvent;
        public SiteMatrixLostForm(VVInfoClient ic)
        {
            this.InitializeComponent();
            this.m_ic = ic;
            // The same handler is subscribed here and is also passed as the request callback
            // below.
            this.m_ic.OnGetSiteMatrixLostListReceivedEvent += new VVInfoClient.GetSiteMatrixLostListReceivedEvent(this.m_ic_OnGetSiteMatrixLostListReceivedEvent);
            this.m_ic.OnAllSiteMatrixReceivedEvent += new VVInfoClient.AllSiteMatrixReceivedEvent(this.m_ic_OnAllSiteMatrixReceivedEvent);
            this.m_getSiteMatrixLostReceiveDel = new SiteMatrixLostForm.GetSiteMatrixLostReceiveDel(this.m_ic_OnGetSiteMatrixLostListReceivedEvent);
            this.m_ic.GetSiteMatrixLostList(this.m_getSiteMatrixLostReceiveDel);
            // Controls stay disabled until a reply handler calls EnableGUI(true).
            this.EnableGUI(false);
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(base.Controls);
        }

        private void EnableGUI(bool enabled)
        {
            this.siteMatrixLostListView.Enabled = enabled;
            this.clearEventBtn.Enabled = enabled;
            this.reloadBtn.Enabled = enabled;
        }

        private void m_ic_OnAllSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList)
        {
            try
            {
                this.siteMatrixLostListView.Items.Clear();
                // Stays null until the first lost-ID reply arrives, and then the view is simply
                // left empty.
                if (this.m_siteMatrixLostList != null)
                {
                    for (int i = 0; i < this.m_siteMatrixLostList.Length; i++)
                    {
                        for (int j = 0; j < siteMatrixList.Count; j++)
                        {
                            // Empty entries and IDs with no match add nothing. A non-numeric entry
                            // throws, is logged, and stops the scan, keeping the rows added so
                            // far. Example: lost ["3","7"] against IDs 3 and 5 shows only the name
                            // of ID 3.
                            if (!string.IsNullOrEmpty(this.m_siteMatrixLostList[i]) && Convert.ToInt32(this.m_siteMatrixLostList[i]) == siteMatrixList[j].ID)
                            {
                                ListViewItem value = new ListViewItem(siteMatrixList[j].Name);
                                this.siteMatrixLostListView.Items.Add(value);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
            // Runs after the catch too, so the controls come back even when parsing failed.
            this.EnableGUI(true);
        }

        private void m_ic_OnGetSiteMatrixLostListReceivedEvent(object sender, string[] siteMatrixLostList)
        {
            this.m_siteMatrixLostList = siteMatrixLostList;
            // Only the first entry is checked: an empty array or a leading empty string counts as
            // nothing lost, so no second request is made.
            if (siteMatrixLostList.Length > 0 && siteMatrixLostList[0] != "")
            {
                this.m_ic.GetAllSiteMatrix();
                return;
            }
            this.siteMatrixLostListView.Items.Clear();
            this.EnableGUI(true);
        }

        private void clearEventBtn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LangTranslator.Translate("Are you sure to clear siteMATRIX loss event?"), LangTranslator.Translate("Clear event"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (this.OnClearSiteMatrixLostEvent != null)
                {
                    this.OnClearSiteMatrixLostEvent.Invoke(this);
                }
                // Re-requests the lost list so the view follows the cleared state; the null args
                // are never read by the handler.
                this.reloadBtn_Click(this, null);
            }
        }

        private void SiteMatrixLostForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches from the client so later replies no longer update this closed form.
            this.m_ic.OnGetSiteMatrixLostListReceivedEvent -= new VVInfoClient.GetSiteMatrixLostListReceivedEvent(this.m_ic_OnGetSiteMatrixLostListReceivedEvent);
            this.m_ic.OnAllSiteMatrixReceivedEvent -= new VVInfoClient.AllSiteMatrixReceivedEvent(this.m_ic_OnAllSiteMatrixReceivedEvent);
        }

        private void reloadBtn_Click(object sender, EventArgs e)
        {
            this.m_ic.GetSiteMatrixLostList(this.m_getSiteMatrixLostReceiveDel);
            this.EnableGUI(false);
        }
    }
}
