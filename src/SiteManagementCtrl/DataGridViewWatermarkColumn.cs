/*
 * Extends the text-box column with a WatermarkText property kept on a DataGridViewWatermarkCell
 * template. Setting it updates the template and, once the column belongs to a grid, each row's
 * cell in this column.
 */
using System;
using System.Windows.Forms;

namespace SiteManagementCtrl
{
    public class DataGridViewWatermarkColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewWatermarkColumn()
        {
            // The WatermarkText getter and setter cast CellTemplate to this cell type, so another
            // template type would make them throw.
            this.CellTemplate = new DataGridViewWatermarkCell();
        }

        public string WatermarkText
        {
            get
            {
                if (this.CellTemplate == null)
                {
                    throw new InvalidOperationException("cell template required");
                }
                return ((DataGridViewWatermarkCell)this.CellTemplate).WatermarkText;
            }

            set
            {
                if (this.WatermarkText != value)
                {
                    ((DataGridViewWatermarkCell)this.CellTemplate).WatermarkText = value;
                    if (this.DataGridView != null)
                    {
                        // Update the watermark text in all of the displayed cells
                        DataGridViewRowCollection rows = this.DataGridView.Rows;
                        int rowCount = rows.Count;
                        for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                        {
                            // SharedRow reads the row without unsharing it, so the update does not
                            // force each row into its own instance.
                            DataGridViewRow row = rows.SharedRow(rowIndex);
                            // The as cast leaves cells of other types untouched.
                            DataGridViewWatermarkCell watermarkCell = row.Cells[this.Index] as DataGridViewWatermarkCell;
                            if (watermarkCell != null)
                            {
                                watermarkCell.WatermarkText = value;
                            }
                        }
                    }
                }
            }
        }
    }
}
