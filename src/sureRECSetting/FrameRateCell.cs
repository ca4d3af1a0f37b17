/*
 * Defines a grid cell for frame-rate values whose editor is a FrameRateEditingCtrl. Before any
 * editing, MC_setDataContainer must supply the manual and scheduled recording data sets. The
 * resource helper adds up the resource column of every scheduled row and of each manual row whose
 * URL differs from the given one.
 */
using System;
using VV.Recording.sureRECSetting;
using System.Windows.Forms;

namespace sureRECSetting
{
    public class FrameRateCell : DataGridViewTextBoxCell
    {
        private SureRecDataSet m_p_manualDataSet = null;
        private SureRecDataSet m_p_scheduleDataSet = null;
        private int m_totalResource;

        public FrameRateCell()
        {         
            // The "d" format shows the cell's value as a whole decimal number.
            this.Style.Format = "d";
        }

        /// <summary>
        /// This must be called before FC_getResourceWithExcludeUrl; otherwise the data-set fields
        /// are still null.
        /// </summary>
        public void MC_setDataContainer(SureRecDataSet manualDataSet, SureRecDataSet scheduleDataSet, int totalResource)
        {
            m_p_manualDataSet = manualDataSet;
            m_p_scheduleDataSet = scheduleDataSet;
            m_totalResource = totalResource;
        }

        public override void InitializeEditingControl(int rowIndex,
            object initialFormattedValue,
            DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue,
                dataGridViewCellStyle);
            // The `as` cast yields null if the grid's editor is another type; the catch below then
            // absorbs the failure.
            FrameRateEditingCtrl editingControl =
                DataGridView.EditingControl as FrameRateEditingCtrl;

            try
            {
                if (Value == null)
                {
                    editingControl.Text = (string)this.DefaultNewRowValue;
                }
                else
                {
                    DataGridViewCellCollection dgridCells = this.DataGridView.Rows[rowIndex].Cells;

                    // The first column of the row is read as the row's URL.
                    string certainUrl = (string)dgridCells[0].Value;

                    int resourceStillHave = FC_getResourceWithExcludeUrl(certainUrl);

                    if (resourceStillHave == 0)
                    {
                        editingControl.Text = rowIndex + "";
                    }

                    editingControl.Items.Clear();
                    editingControl.Items.Add("Testing Item1");
                    editingControl.Items.Add("Testing Item2");
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Example: scheduled rows "2" and "3", manual rows A "1" and B "4"; excluding A gives 2 +
        /// 3 + 4 = 9. Resource cells must be strings that Convert.ToInt16 can parse.
        /// </summary>
        public int FC_getResourceWithExcludeUrl(string excludedUrl)
        {
            int count = 0;
            // To determine the always on recording's resource consumption
            System.Data.DataRowCollection dr
                = m_p_scheduleDataSet.TableRecording.Rows;

            foreach (System.Data.DataRow drr in dr)
            {
                count += Convert.ToInt16((string)drr[m_p_scheduleDataSet.TableRecording.ColResourceColumn]);
            }

            // To determine the manual recording's resource consumption
            System.Data.DataRowCollection drManual
                = m_p_manualDataSet.TableRecording.Rows;

            foreach (System.Data.DataRow drm in drManual)
            {
                string manualIdUrl = (string)drm[m_p_manualDataSet.TableRecording.ColUrlColumn];
                // Only manual rows are filtered by URL; scheduled rows always count in full.
                if (manualIdUrl.Equals(excludedUrl) == false)
                {
                    count += Convert.ToInt16((string)drm[m_p_manualDataSet.TableRecording.ColResourceColumn]);
                }

            }

            return count;
        }

        // Need to override this property or you will get an error..
        public override Type EditType
        {
            get
            {
                // The grid creates this control type whenever the cell enters edit mode.
                return typeof(FrameRateEditingCtrl);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(String);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                return "";
            }
        }



    }
}
