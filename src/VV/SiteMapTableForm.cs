/*
 * Shows a list of SiteMapObj records in a read-only, single-row-select grid whose headers and
 * title are translated when the form is built. A caller passes the list through
 * SetSiteMapTableData, which rebuilds every row. Double-clicking a row raises
 * OnSiteMapTableDoubleClickEvent with that row's map ID and hides the form, and a user close also
 * only hides it, so one instance can be shown again.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GarraRex.Objects;

namespace VV
{
    public partial class SiteMapTableForm : Form
    {
        public delegate void SiteMapTableDoubleClickEvent(object sender, string id);
        public event SiteMapTableDoubleClickEvent OnSiteMapTableDoubleClickEvent;

        private ArrayList m_siteMapData = new ArrayList();
        private ArrayList m_siteObj = new ArrayList();


        public SiteMapTableForm()
        {
            InitializeComponent();
            

            for(int i=0; i<siteMapTableDataGridView.Columns.Count; i++)
            {
                // The designer's English header text is the lookup key, so the translated text
                // replaces it.
                siteMapTableDataGridView.Columns[i].HeaderText = LangTranslationLib.LangTranslator.Translate(siteMapTableDataGridView.Columns[i].HeaderText);                
            }

            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Replaces the held list rather than appending, then refills the grid right away.
        /// </summary>
        public void SetSiteMapTableData(ArrayList siteMap)
        {
            m_siteMapData = siteMap;
            FillDataGridView();
        }

        public void SetSiteObjTable(ArrayList siteObj)
        {
            m_siteObj = siteObj;
        }

        private void FillDataGridView()
        {
            siteMapTableDataGridView.Rows.Clear();

            int i;
            DataGridViewRow row;
            foreach (SiteMapObj data in m_siteMapData)
            {
                i = 0;
                siteMapTableDataGridView.Rows.Add();
                // The row just added is always last, since the grid was cleared and user sorting
                // does not add rows.
                row = siteMapTableDataGridView.Rows[siteMapTableDataGridView.Rows.Count - 1];
                row.Cells[i++].Value = data.mapID;
                row.Cells[i++].Value = data.name;
                row.Cells[i++].Value = data.description;
                row.Cells[i++].Value = data.dataFileName;
                row.Cells[i++].Value = data.pictureFileName;
                // A type of 1 shows the translated "Default Map"; any other type leaves the cell
                // empty.
                row.Cells[i++].Value = data.type == 1 ? LangTranslationLib.LangTranslator.Translate("Default Map") : "";
            }

            // The ID column is hidden but keeps its values, which the double-click handler reads
            // from cell 0.
            siteMapTableDataGridView.Columns[0].Visible = false;
        }

        private void SiteMapTableForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling the close and hiding keeps the form and its rows alive for the next
                // show.
                e.Cancel = true;
                this.Visible = false;
            }
        }
        

        private void siteMapTableDataGridView_DoubleClick(object sender, EventArgs e)
        {
            if (siteMapTableDataGridView.SelectedRows.Count > 0)
            {
                if (OnSiteMapTableDoubleClickEvent != null)
                {
                    OnSiteMapTableDoubleClickEvent(this, siteMapTableDataGridView.SelectedRows[0].Cells[0].Value.ToString());
                }
                this.Visible = false;
            }
        }



        private void SiteMapTableForm_Shown(object sender, EventArgs e)
        {
            
        }

    }
}
