/*
 * Lists the cameras of the data container's camera table in a read-only grid and lets them be
 * dragged out as lists of DragPassObject carrying each camera's connection details. A drop coming
 * back from another setting control is handed to the control that sent it, through BC_tgrDragDone.
 * Every row's colour is recomputed from DC_isUrlInSRecSettings after each rebinding, drop or
 * drag-done notice. CC_refresh must run before any drag, since the drag handler reads the data
 * container it stores.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;

namespace sureRECSetting
{
    /// <summary>
    /// The sites a sureREC can record. Cameras are dragged from here onto a sureREC's manual or
    /// schedule table, and dragged back here to take them off a sureREC. Cameras that a sureREC
    /// already records are shown in grey.
    /// </summary>
    public class CamListCtrl : BaseSettingCtrl
    {
        /// <summary>
        /// Null until CC_refresh runs. CC_markAssigned returns early while it is null.
        /// </summary>
        private DataContainer m_p_dataContainer;
        private MyDataGridView m_camTable;
        private BindingSource m_camDataSource;

        public CamListCtrl()
        {
            // The type name becomes the identifier that outgoing drag items carry. The drop
            // handlers compare it with the first incoming item to turn away the grid's own rows.
            m_identifier = this.GetType().Name;
            m_camDataSource = new BindingSource();
            m_camTable = new MyDataGridView();
            m_camTable.Dock = DockStyle.Fill;
            m_camTable.AllowDrop = true;
            m_camTable.AllowUserToAddRows = false;
            m_camTable.AllowUserToDeleteRows = false;
            m_camTable.AllowUserToResizeRows = false;
            m_camTable.AutoGenerateColumns = false;
            m_camTable.BackgroundColor = SystemColors.Control;
            m_camTable.ReadOnly = true;
            m_camTable.RowHeadersVisible = false;
            m_camTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The site ID is bound but hidden. Each column's Name equals its DataPropertyName,
            // which is why CC_markAssigned can look up cells by "ColUrl".
            m_camTable.Columns.Add(NewColumn("ColSiteId", "ID", false));
            m_camTable.Columns.Add(NewColumn("ColDisplayName", "Name", true));
            m_camTable.Columns.Add(NewColumn("ColServerType", "Server", true));
            m_camTable.Columns.Add(NewColumn("ColUrl", "IP", true));
            m_camTable.Columns.Add(NewColumn("ColGroup", "Group", true));
            // Only the last column added, Group, stretches to fill the width left over.
            m_camTable.Columns[m_camTable.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_camTable.DataSource = m_camDataSource;
            m_camTable.m_onItemDragEvent += new MyDataGridView.MV_onItemDrag(m_camTable_m_onItemDragEvent);
            m_camTable.DragEnter += new DragEventHandler(m_camTable_DragEnter);
            m_camTable.DragDrop += new DragEventHandler(m_camTable_DragDrop);
            m_camTable.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(m_camTable_DataBindingComplete);
            Controls.Add(m_camTable);

            // Lets the grid re-colour its rows after a drop elsewhere takes cameras from it.
            this.m_onDragDoneEvent += new BaseSettingCtrl.BC_onDragDone(CamListCtrl_m_onDragDoneEvent);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        private DataGridViewTextBoxColumn NewColumn(string dataPropertyName, string header, bool visible)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = dataPropertyName;
            column.HeaderText = LangTranslator.Translate(header);
            column.Name = dataPropertyName;
            column.Visible = visible;
            return column;
        }

        public void CC_refresh(DataContainer dataContainer)
        {
            m_p_dataContainer = dataContainer;
            // Rebinding raises DataBindingComplete, which also re-colours. The direct call after
            // it covers the case where the container is stored only now.
            m_camDataSource.DataSource = m_p_dataContainer.m_camListDataSet;
            m_camDataSource.DataMember = m_p_dataContainer.m_camListDataSet.TableCamList.TableName;
            CC_markAssigned();
        }

        private void CC_markAssigned()
        {
            if (m_p_dataContainer == null)
            {
                return;
            }
            foreach (DataGridViewRow row in m_camTable.Rows)
            {
                string url = Convert.ToString(row.Cells["ColUrl"].Value);
                // The colour is recomputed on every pass, so a camera that is taken off a sureREC
                // returns to black the next time this runs.
                row.DefaultCellStyle.ForeColor = m_p_dataContainer.DC_isUrlInSRecSettings(url) ? Color.Gray : Color.Black;
            }
        }

        private void m_camTable_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the grid's default first-row selection after each binding, so a drag carries
            // only rows the user picked.
            m_camTable.ClearSelection();
            CC_markAssigned();
        }

        private void m_camTable_m_onItemDragEvent(object sender, ItemDragEventArgs e)
        {
            DataGridViewRow draggedRow = (DataGridViewRow)e.Item;
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            // A row that is not selected is added on top of the selected ones. A selected row is
            // already in SelectedRows and so is not added twice. For example, with rows 2 and 5
            // selected, a drag from row 7 carries three cameras, while a drag from row 5 carries
            // two.
            if (!draggedRow.Selected)
            {
                rows.Add(draggedRow);
            }
            foreach (DataGridViewRow row in m_camTable.SelectedRows)
            {
                rows.Add(row);
            }

            List<DragPassObject> passList = new List<DragPassObject>();
            foreach (DataGridViewRow row in rows)
            {
                // The grid is bound through a BindingSource to a DataSet table, so each bound item
                // is a DataRowView.
                DataRow dr = ((DataRowView)row.DataBoundItem).Row;
                CamListDataSet.TableCamListDataTable table = m_p_dataContainer.m_camListDataSet.TableCamList;
                DragPassObject passObj = new DragPassObject();
                passObj.m_identifier = m_identifier;
                passObj.m_sender = this;
                passObj.m_url = Convert.ToString(dr[table.ColUrlColumn]);
                passObj.m_displayName = Convert.ToString(dr[table.ColDisplayNameColumn]);
                // The column holds a TxerTypes value. The item carries that value's name, not its
                // number.
                passObj.m_serverType = ((TxerTypes)dr[table.ColServerTypeColumn]).ToString();
                passObj.m_serialNum = Convert.ToString(dr[table.ColSerialColumn]);
                passObj.m_usrName = Convert.ToString(dr[table.ColUsrNameColumn]);
                passObj.m_pwd = Convert.ToString(dr[table.ColPwdColumn]);
                passList.Add(passObj);
            }
            if (passList.Count > 0)
            {
                m_camTable.DoDragDrop(passList, DragDropEffects.Copy);
            }
        }

        private void m_camTable_DragEnter(object sender, DragEventArgs e)
        {
            // GetData yields null when the dragged data is not a list of DragPassObject, for
            // example a file drag.
            List<DragPassObject> dropDataList = (List<DragPassObject>)e.Data.GetData(typeof(List<DragPassObject>));
            // Only cameras taken off a sureREC's table are accepted; templates are not cameras.
            if (dropDataList == null || dropDataList.Count <= 0 ||
                dropDataList[0].m_identifier.Equals(m_identifier) ||
                dropDataList[0].m_identifier.Equals(ScheduleTemplateCtrl.SC_getIdentifier()))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                // The same tests are repeated in DragDrop, so a drop is only ever acted on for
                // cameras from another sureREC control.
                e.Effect = DragDropEffects.Move;
            }
        }

        private void m_camTable_DragDrop(object sender, DragEventArgs e)
        {
            List<DragPassObject> dropDataList = (List<DragPassObject>)e.Data.GetData(typeof(List<DragPassObject>));
            if (dropDataList == null || dropDataList.Count <= 0 ||
                dropDataList[0].m_identifier.Equals(m_identifier) ||
                dropDataList[0].m_identifier.Equals(ScheduleTemplateCtrl.SC_getIdentifier()))
            {
                return;
            }
            // The sureREC's table the cameras came from removes them.
            BaseSettingCtrl originalUsrCtrl = (BaseSettingCtrl)dropDataList[0].m_sender;
            // The list is re-wrapped with Move as both allowed and current effect, keeping the
            // drop's key state and position.
            DragEventArgs args = new DragEventArgs(new DataObject(dropDataList), e.KeyState, e.X, e.Y, DragDropEffects.Move, DragDropEffects.Move);
            originalUsrCtrl.BC_tgrDragDone(this, args);
            // Runs after the sender has handled the return, so the greys reflect the removal.
            CC_markAssigned();
        }

        /// <summary>
        /// A sureREC took cameras from this list.
        /// </summary>
        private void CamListCtrl_m_onDragDoneEvent(object sender, DragEventArgs e)
        {
            // Recomputes every row, not just the cameras taken.
            CC_markAssigned();
        }
    }
}
