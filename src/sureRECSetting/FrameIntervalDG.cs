/*
 * Defines a DataGridView text cell whose editor is a FrameRateEditingCtrl, with string values and
 * an empty string for new rows. It also defines a plain holder for event and motion recording
 * settings, defaulting to automatic frame rate and full resolution.
 */
using System;
using System.Windows.Forms;

using GarraRex.Objects;

namespace sureRECSetting
{
    public class FrameSizeCell : DataGridViewTextBoxCell
    {
        DataContainer m_p_dataContainer;
        public FrameSizeCell()
            : base()
        {
            // The "d" format string applies when the grid formats this cell's value for display.
            this.Style.Format = "d";
        }


        /// <summary>
        /// Stores the container reference on the cell.
        /// </summary>
        public void MC_setDataContainer(DataContainer dataContainer)
        {
            this.m_p_dataContainer = dataContainer;
        }

        /// <summary>
        /// The grid calls this when editing starts. The base call must run first so the editing
        /// control exists before it is filled.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            // If the editor is not a FrameRateEditingCtrl, ctl is null and the next access throws,
            // which the empty catch swallows.
            FrameRateEditingCtrl ctl = this.DataGridView.EditingControl as FrameRateEditingCtrl;
            try
            {
                if (this.Value == null)
                {
                    // A cell with no value shows DefaultNewRowValue, the empty string.
                    ctl.Text = (string)this.DefaultNewRowValue;
                }
                else
                {
                    ctl.Text = rowIndex.ToString();
                    ctl.Items.Clear();
                    ctl.Items.Add("Testing Item1");
                    ctl.Items.Add("Testing Item2");
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The grid creates or reuses an editor of this type, which the cast in
        /// InitializeEditingControl relies on.
        /// </summary>
        public override Type EditType
        {
            get
            {
                return typeof(FrameRateEditingCtrl);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(string);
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

    /// <summary>
    /// Extensions start at 0, frame rates at Auto and sizes at Full.
    /// </summary>
    public class SureRecEventMotionSetting
    {
        public int m_onEventRecExt = 0;
        public int m_onMotionRecExt = 0;
        public NXRRecordingFrameRate m_onEventFRate = NXRRecordingFrameRate.Auto;
        public NXRRecordingResolution m_onEventFSize = NXRRecordingResolution.Full;
        public NXRRecordingFrameRate m_onMotionFRate = NXRRecordingFrameRate.Auto;
        public NXRRecordingResolution m_onMotionFSize = NXRRecordingResolution.Full;
    }
}
