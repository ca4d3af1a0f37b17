/*
 * Lets the user find one site in an array supplied by the caller and hands the chosen site's ID
 * back through OnSelectSiteEvent. Each change to the keyword box reruns the search. The search
 * rebuilds the result list from every site whose name, serial number, ref code, model, remarks,
 * phone or any address line contains the keyword, ignoring case. Each row carries its site ID in
 * Tag. Choosing a row with the select button or a double click reads that Tag, raises the event
 * and closes the form. Captions go through the translator once, in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GarraRex.Objects;
using System.Collections.Concurrent;

namespace VV
{
    public partial class SearchASiteForm : Form
    {
        /// <summary>
        /// Signature of the selection callback; siteID is the string form of the chosen row's Tag.
        /// </summary>
        public delegate void SelectSiteEvent(object sender, string siteID);

        /// <summary>
        /// The sites searched on every keystroke, held as the array reference the caller passed in.
        /// </summary>
        GarraRex.Objects.SiteObj[] m_siteObj;
        

        /// <summary>
        /// Raised at most once per selection, just before the form closes; with no subscriber the
        /// form still closes.
        /// </summary>
        public event SelectSiteEvent OnSelectSiteEvent;

        /// <summary>
        /// The form title, the hint label and every control caption are translated here, after
        /// InitializeComponent has created the controls, so later text changes are not translated.
        /// </summary>
        public SearchASiteForm(GarraRex.Objects.SiteObj[] siteObj, string parentName)
        {
            InitializeComponent();

            m_siteObj = siteObj;

            lblDoubleClickHints.Text = LangTranslationLib.LangTranslator.Translate("Double click to select a site.");

            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Also called directly by keyWordTextBox_TextChanged with null EventArgs, which this
        /// method never reads.
        /// </summary>
        private void searchBtn_Click(object sender, EventArgs e)
        {
            // An empty keyword shows an error box and leaves the previous results in place.
            if (keyWordTextBox.Text != string.Empty)
            {
                // Results are rebuilt from scratch on each search rather than filtered from the
                // last list.
                resultListView.Items.Clear();
                // Site IDs already shown, so a site matching several fields gets one row. For
                // keyword "ab", a site named "Abc" with model "AB-1" is added by the name check
                // and skipped by the model check. Two array entries sharing a SiteID also yield
                // one row, from the first entry.
                List<string> addedSiteIDList = new List<string>();

                for (int i = 0; i < m_siteObj.Length; i++)
                {
                    // Both sides are upper-cased, so the match ignores case: "ab" is found in
                    // "CABLE" at index 1, and any index of 0 or more counts as a hit.
                    if (m_siteObj[i].Name.ToUpper().IndexOf(keyWordTextBox.Text.ToUpper()) >= 0)
                    {
                        if (addedSiteIDList.Contains(m_siteObj[i].SiteID) == false)
                        {
                            ListViewItem item = new ListViewItem(m_siteObj[i].Name);
                            item.SubItems.Add(m_siteObj[i].Serial_Num);
                            item.SubItems.Add(m_siteObj[i].Ref_Code);
                            item.SubItems.Add(m_siteObj[i].Model);
                            item.SubItems.Add(m_siteObj[i].remarks);
                            // The three address lines are joined with single spaces, so empty
                            // lines leave extra spaces in the cell.
                            item.SubItems.Add(m_siteObj[i].Address1 + " " + m_siteObj[i].Address2 + " " + m_siteObj[i].Address3);
                            // The seventh column is filled from Phone.
                            item.SubItems.Add(m_siteObj[i].Phone);
                            // selectSiteBtn_Click reads this Tag back as the site ID it reports.
                            item.Tag = m_siteObj[i].SiteID;
                            resultListView.Items.Add(item);

                            addedSiteIDList.Add(m_siteObj[i].SiteID);
                        }
                    }

                    if (m_siteObj[i].Serial_Num.ToUpper().IndexOf(keyWordTextBox.Text.ToUpper()) >= 0)
                    {
                        if (addedSiteIDList.Contains(m_siteObj[i].SiteID) == false)
                        {
                            ListViewItem item = new ListViewItem(m_siteObj[i].Name);
                            item.SubItems.Add(m_siteObj[i].Serial_Num);
                            item.SubItems.Add(m_siteObj[i].Ref_Code);
                            item.SubItems.Add(m_siteObj[i].Model);
                            item.SubItems.Add(m_siteObj[i].remarks);
                            item.SubItems.Add(m_siteObj[i].Address1 + " " + m_siteObj[i].Address2 + " " + m_siteObj[i].Address3);
                            item.SubItems.Add(m_siteObj[i].Phone);
                            item.Tag = m_siteObj[i].SiteID;
                            resultListView.Items.Add(item);

                            addedSiteIDList.Add(m_siteObj[i].SiteID);
                        }
                    }

                    if (m_siteObj[i].Ref_Code.ToUpper().IndexOf(keyWordTextBox.Text.ToUpper()) >= 0)
                    {
                        if (addedSiteIDList.Contains(m_siteObj[i].SiteID) == false)
                        {
                            ListViewItem item = new ListViewItem(m_siteObj[i].Name);
                            item.SubItems.Add(m_siteObj[i].Serial_Num);
                            item.SubItems.Add(m_siteObj[i].Ref_Code);
                            item.SubItems.Add(m_siteObj[i].Model);
                            item.SubItems.Add(m_siteObj[i].remarks);
                            item.SubItems.Add(m_siteObj[i].Address1 + " " + m_siteObj[i].Address2 + " " + m_siteObj[i].Address3);
                            item.SubItems.Add(m_siteObj[i].Phone);
                            item.Tag = m_siteObj[i].SiteID;
                            resultListView.Items.Add(item);

                            addedSiteIDList.Add(m_siteObj[i].SiteID);
                        }
                    }

                    if (m_siteObj[i].Model.ToUpper().IndexOf(keyWordTextBox.Text.ToUpper()) >= 0)
                    {
                        if (addedSiteIDList.Contains(m_siteObj[i].SiteID) == false)
                        {
                            ListViewItem item = new ListViewItem(m_siteObj[i].Name);
                            item.SubItems.Add(m_siteObj[i].Serial_Num);
                            item.SubItems.Add(m_siteObj[i].Ref_Code);
                            item.SubItems.Add(m_siteObj[i].Model);
                            item.SubItems.Add(m_siteObj[i].remarks);
                            item.SubItems.Add(m_siteObj[i].Address1 + " " + m_siteObj[i].Address2 + " " + m_siteObj[i].Address3);
                            item.SubItems.Add(m_siteObj[i].Phone);
                            item.Tag = m_siteObj[i].SiteID;
                            resultListView.Items.Add(item);

                            addedSiteIDList.Add(m_siteObj[i].SiteID);
                        }
                    }

                    if (m_siteObj[i].remarks.ToUpper().IndexOf(keyWordTextBox.Text.ToUpper()) >= 0)
                    {
                        if (addedSiteIDList.Contains(m_siteObj[i].SiteID) == false)
                        {
                            ListViewItem item = new ListViewItem(m_siteObj[i].Name);
                            item.SubItems.Add(m_siteObj[i].Serial_Num);
                            item.SubItems.Add(m_siteObj[i].Ref_Code);
                            item.SubItems.Add(m_siteObj[i].Model);
                            item.SubItems.Add(m_siteObj[i].remarks);
                            item.SubItems.Add(m_siteObj[i].Address1 + " " + m_siteObj[i].Address2 + " " + m_siteObj[i].Address3);
                            item.SubItems.Add(m_siteObj[i].Phone);
                            item.Tag = m_siteObj[i].SiteID;
                            resultListView.Items.Add(item);

                            addedSiteIDList.Add(m_siteObj[i].SiteID);
                        }
                    }

                    if (m_siteObj[i].Phone.ToUpper().IndexOf(keyWordTextBox.Text.ToUpper()) >= 0)
                    {
                        if (addedSiteIDList.Contains(m_siteObj[i].SiteID) == false)
                        {
                            ListViewItem item = new ListViewItem(m_siteObj[i].Name);
                            item.SubItems.Add(m_siteObj[i].Serial_Num);
                            item.SubItems.Add(m_siteObj[i].Ref_Code);
                            item.SubItems.Add(m_siteObj[i].Model);
                            item.SubItems.Add(m_siteObj[i].remarks);
                            item.SubItems.Add(m_siteObj[i].Address1 + " " + m_siteObj[i].Address2 + " " + m_siteObj[i].Address3);
                            item.SubItems.Add(m_siteObj[i].Phone);
                            item.Tag = m_siteObj[i].SiteID;
                            resultListView.Items.Add(item);

                            addedSiteIDList.Add(m_siteObj[i].SiteID);
                        }
                    }

                    // A hit in any one of the three address lines is enough to add the row.
                    if ((m_siteObj[i].Address1.ToUpper().IndexOf(keyWordTextBox.Text.ToUpper()) >= 0) ||
                        (m_siteObj[i].Address2.ToUpper().IndexOf(keyWordTextBox.Text.ToUpper()) >= 0) ||
                        (m_siteObj[i].Address3.ToUpper().IndexOf(keyWordTextBox.Text.ToUpper()) >= 0))
                    {
                        if (addedSiteIDList.Contains(m_siteObj[i].SiteID) == false)
                        {
                            ListViewItem item = new ListViewItem(m_siteObj[i].Name);
                            item.SubItems.Add(m_siteObj[i].Serial_Num);
                            item.SubItems.Add(m_siteObj[i].Ref_Code);
                            item.SubItems.Add(m_siteObj[i].Model);
                            item.SubItems.Add(m_siteObj[i].remarks);
                            item.SubItems.Add(m_siteObj[i].Address1 + " " + m_siteObj[i].Address2 + " " + m_siteObj[i].Address3);
                            item.SubItems.Add(m_siteObj[i].Phone);
                            item.Tag = m_siteObj[i].SiteID;
                            resultListView.Items.Add(item);

                            addedSiteIDList.Add(m_siteObj[i].SiteID);
                        }
                    }
                }

                
            }
            else
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Keyword cannot be empty"),
                                LangTranslationLib.LangTranslator.Translate("Error"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void selectSiteBtn_Click(object sender, EventArgs e)
        {
            // With no row selected, nothing is raised and the form stays open.
            if (resultListView.SelectedItems.Count > 0)
            {

                if (OnSelectSiteEvent != null)
                {
                    // Only the first selected row is reported, even if several are selected.
                    OnSelectSiteEvent(this, resultListView.SelectedItems[0].Tag.ToString());
                }
                this.Close();
            }
        }

        private void SearchASiteForm_Shown(object sender, EventArgs e)
        {
            // Focus is set on Shown rather than in the constructor, because the control must be
            // visible to take focus.
            this.keyWordTextBox.Focus();
        }

        private void resultListView_DoubleClick(object sender, EventArgs e)
        {
            // A double click behaves exactly like the select button.
            selectSiteBtn_Click(sender, e);
        }

        private void keyWordTextBox_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box does not search, so the rows from the last non-empty keyword stay
            // visible.
            if (keyWordTextBox.Text != "")
            {
                searchBtn_Click(this, null);
            }
        }
    }

}
