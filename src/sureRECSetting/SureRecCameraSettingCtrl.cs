/*
 * A WinForms user control that edits one recorder's camera recording assignments in two grids, a
 * manual list and a schedule list. Each grid is bound to its own working SureRecDataSet, which is
 * copied from the recorder's tables in the shared DataContainer by SC_dataMain2Tmp and written
 * back by SC_dataTmp2Main; m_isChanged tracks unsaved edits between those calls. Rows move between
 * grids and controls by drag and drop as lists of DragPassObject. The target adds or overwrites
 * rows under a camera id, then raises the source's drag-done event so the source removes the same
 * rows by url. Double-clicks open shared manual or schedule setting forms that call back into this
 * control, and drops and form updates end in SC_refreshResource, which recomputes the usage label,
 * bar and frame rate column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using VV.Recording.sureRECSetting;

using GarraRex.Objects;

using LangTranslationLib;
using System.Drawing;
using MelveTix;
using Properties = VV.Properties;
namespace sureRECSetting
{
    /// <summary>
    /// Derives from BaseSettingCtrl, which supplies m_identifier, the close and drag-done events
    /// this control subscribes to, and BC_tgrDragDone, which a drop target calls to reach the
    /// source control.
    /// </summary>
    public class SureRecCameraSettingCtrl : BaseSettingCtrl
    {
        // Type Declare
        public enum CheckResult
        {
            /// <summary>
            /// Normal is the starting value that SC_checkEntries moves to EmptySchedule at the
            /// first blank schedule.
            /// </summary>
            Normal = 0,
            /// <summary>
            /// SC_checkEntries returns this once any schedule row has an empty schedule string, and
            /// it adds each such row's url to the caller's list.
            /// </summary>
            EmptySchedule = -1,
        }

        // value Declare
        private struct SC_logObj
        {
            /// <summary>
            /// Holds the display name, frame size and frame rate of one changed row as text.
            /// SC_logOperation joins them with the list name into a single log line.
            /// </summary>
            public string name;
            public string frameSize;
            public string frameRate;
        }

        /// <summary>
        /// Shared container for all recorders. It is indexed by m_id in both m_sRecSettingList and
        /// m_nxrs, and its manual and schedule tables are the source and destination of the working
        /// copies.
        /// </summary>
        DataContainer m_p_dataContainer;
        /// <summary>
        /// Index of this control's recorder in the container lists. It also forms part of
        /// m_identifier, so two controls for different recorders tag their drag objects
        /// differently.
        /// </summary>
        int m_id;

        /// <summary>
        /// Filled through ref by SC_calcResource in SC_refreshResource, together with
        /// m_usedMaxResource. Both values are passed to the setting forms when they are opened.
        /// </summary>
        int m_usedMinResource;
        int m_usedMaxResource;
        /// <summary>
        /// The recorder's TotalFrameRateLimit, which SC_refreshResource reads again on every call.
        /// The percentage shown is computed against it, and it is also handed to the setting forms
        /// and the frame rate column.
        /// </summary>
        int m_totalResource;

        /// <summary>
        /// These forms are static, so every instance of this control shares one manual and one
        /// schedule window.
        /// </summary>
        static ManualSettingForm m_manualSettingForm = null;
        /// <summary>
        /// Each form is created on the first double-click that needs it and created again once it
        /// has been disposed. While it is only hidden, the same instance is reused.
        /// </summary>
        static ScheduleSettingForm m_scheduleSettingForm = null;
        
        // variable for control change
        bool m_isChanged = false;

        /// <summary>
        /// Maps each server type to a frame rate limit that is read once in the constructor. The
        /// same map goes to both setting forms, so later changes to the recorder's limits are not
        /// picked up by this control.
        /// </summary>
        Dictionary<TxerTypes, int> m_svrType2FrameLimit;

        /// <summary>
        /// SC_refreshTitle sets this to the bare recorder name, without the error suffix that the
        /// title label may carry.
        /// </summary>
        public string m_tabTitle = "";

        /// <summary>
        /// Grid column positions: 0 is the hidden url key and 2 is the server column, in both
        /// grids. They must match the designer column order.
        /// </summary>
        private const int kTableKeyIdx = 0;
        /// <summary>
        /// Read only by SC_getTableRowTXerType, which takes the server text from this cell of a
        /// grid row.
        /// </summary>
        private const int kTableTxerIdx = 2;
        /// <summary>
        /// Designer container that owns the binding sources and the context menus created with it.
        /// Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label m_sRecNameLb;
        private BindingSource m_manualDataSource;
        private BindingSource m_scheduleDataSource;
        /// <summary>
        /// Working copy of the schedule list, shown through m_scheduleDataSource. Edits here reach
        /// the container only when SC_dataTmp2Main runs.
        /// </summary>
        public SureRecDataSet m_scheduleDataSet;
        private Label label3;
        private Label m_resPercentLb;
        /// <summary>
        /// Working copy of the manual list, bound to m_tableManualRec through m_manualDataSource.
        /// </summary>
        private SureRecDataSet m_manualDataSet;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// MyDataGridView raises m_onItemDragEvent when a single row is dragged, and the
        /// constructor subscribes to it.
        /// </summary>
        private MyDataGridView m_tableManualRec;
        private MyDataGridView m_tableScheduleRec;
        private Panel panel3;
        private Label label2;
        private Panel panel4;
        private Label label1;
        private ProgressBar m_resPercentBar;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn colDisplayNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn colServerDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn colSchStringDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ColSchDisplay;
        private DataGridViewTextBoxColumn colNumSchDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ColSchNone;
        private ContextMenuStrip contextMenuStripSetAllFrameRate;
        private ToolStripMenuItem toolStripMenuItemSetAllFrameRateAuto;
        private ToolStripMenuItem toolStripMenuItemSetAllFrameRate1;
        private ToolStripMenuItem toolStripMenuItemSetAllFrameRate2;
        private ToolStripMenuItem toolStripMenuItemSetAllFrameRate3;
        private ToolStripMenuItem toolStripMenuItemSetAllFrameRate4;
        private ToolStripMenuItem toolStripMenuItemSetAllFrameRate12;
        private ContextMenuStrip contextMenuStripSetAllFrameSize;
        private ToolStripMenuItem toolStripMenuItemSetAllFrameSizeHigh;
        private ToolStripMenuItem toolStripMenuItemSetAllFrameSizeLow;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn ColDisplayName;
        private DataGridViewTextBoxColumn colServerDataGridViewTextBoxColumn;
        private FrameRateColumn m_colFrameSize;
        private FrameRateColumn m_colFrameRate;
        private DataGridViewTextBoxColumn ColNone;
        private DataGridViewTextBoxColumn ColVideoCodec;
        private DataGridViewTextBoxColumn ColVideoStream;
        private DataGridViewTextBoxColumn ColVideoQuality;
        private DataGridViewTextBoxColumn ColVideoCodecProfile;
        private Panel panelSDK;
        private ToolStripMenuItem toolStripMenuItemSetAllFrameRate5;

        /// <summary>
        /// Filled in the constructor in the same order as the context menu. The shared click
        /// handler finds the sender in this array before it maps the item to a frame rate.
        /// </summary>
        private ToolStripMenuItem[] m_setAllFrameRateList;
        /// <summary>
        /// Same lookup array for the two frame size menu items, used by the shared High/Low
        /// handler.
        /// </summary>
        private ToolStripMenuItem[] m_setAllFrameSizeList;

        /// <summary>
        /// Kept only so it can be handed to the schedule form through SetONVIF when that form is
        /// created.
        /// </summary>
        TalneRo.TalneRo m_talneRo;

        /// <summary>
        /// Disposes the designer container, and through it the binding sources and context menus,
        /// only when disposing is true. That is the Dispose() path rather than a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            m_sRecNameLb = new Label();
            m_manualDataSource = new BindingSource(components);
            m_manualDataSet = new SureRecDataSet();
            m_scheduleDataSource = new BindingSource(components);
            m_scheduleDataSet = new SureRecDataSet();
            label3 = new Label();
            m_resPercentLb = new Label();
            tableLayoutPanel2 = new TableLayoutPanel();
            panel2 = new Panel();
            panelSDK = new Panel();
            m_resPercentBar = new ProgressBar();
            tableLayoutPanel1 = new TableLayoutPanel();
            m_tableManualRec = new MyDataGridView();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            ColDisplayName = new DataGridViewTextBoxColumn();
            colServerDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            m_colFrameSize = new FrameRateColumn();
            m_colFrameRate = new FrameRateColumn();
            ColNone = new DataGridViewTextBoxColumn();
            ColVideoCodec = new DataGridViewTextBoxColumn();
            ColVideoStream = new DataGridViewTextBoxColumn();
            ColVideoQuality = new DataGridViewTextBoxColumn();
            ColVideoCodecProfile = new DataGridViewTextBoxColumn();
            m_tableScheduleRec = new MyDataGridView();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            colDisplayNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            colServerDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            colSchStringDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            ColSchDisplay = new DataGridViewTextBoxColumn();
            colNumSchDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            ColSchNone = new DataGridViewTextBoxColumn();
            panel3 = new Panel();
            pictureBox2 = new PictureBox();
            label2 = new Label();
            panel4 = new Panel();
            pictureBox1 = new PictureBox();
            label1 = new Label();
            contextMenuStripSetAllFrameRate = new ContextMenuStrip(components);
            toolStripMenuItemSetAllFrameRateAuto = new ToolStripMenuItem();
            toolStripMenuItemSetAllFrameRate1 = new ToolStripMenuItem();
            toolStripMenuItemSetAllFrameRate2 = new ToolStripMenuItem();
            toolStripMenuItemSetAllFrameRate3 = new ToolStripMenuItem();
            toolStripMenuItemSetAllFrameRate4 = new ToolStripMenuItem();
            toolStripMenuItemSetAllFrameRate12 = new ToolStripMenuItem();
            contextMenuStripSetAllFrameSize = new ContextMenuStrip(components);
            toolStripMenuItemSetAllFrameSizeHigh = new ToolStripMenuItem();
            toolStripMenuItemSetAllFrameSizeLow = new ToolStripMenuItem();
            toolStripMenuItemSetAllFrameRate5 = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(m_manualDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_manualDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_scheduleDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_scheduleDataSet)).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            panel2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_tableManualRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_tableScheduleRec)).BeginInit();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            contextMenuStripSetAllFrameRate.SuspendLayout();
            contextMenuStripSetAllFrameSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_sRecNameLb
            // 
            m_sRecNameLb.BackColor = System.Drawing.Color.Yellow;
            m_sRecNameLb.Dock = DockStyle.Fill;
            m_sRecNameLb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_sRecNameLb.Location = new System.Drawing.Point(0, 0);
            m_sRecNameLb.Margin = new Padding(0);
            m_sRecNameLb.Name = "m_sRecNameLb";
            m_sRecNameLb.Size = new System.Drawing.Size(817, 28);
            m_sRecNameLb.TabIndex = 0;
            m_sRecNameLb.Text = "Title";
            m_sRecNameLb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_manualDataSource
            // 
            m_manualDataSource.DataMember = "TableRecording";
            m_manualDataSource.DataSource = m_manualDataSet;
            // 
            // m_manualDataSet
            // 
            m_manualDataSet.DataSetName = "ManualDataSet";
            m_manualDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // m_scheduleDataSource
            // 
            m_scheduleDataSource.DataMember = "TableRecording";
            m_scheduleDataSource.DataSource = m_scheduleDataSet;
            // 
            // m_scheduleDataSet
            // 
            m_scheduleDataSet.DataSetName = "ScheduleDataSet";
            m_scheduleDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // label3
            // 
            label3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(549, 7);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(100, 15);
            label3.TabIndex = 6;
            label3.Text = "Resource usage:";
            // 
            // m_resPercentLb
            // 
            m_resPercentLb.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            m_resPercentLb.AutoSize = true;
            m_resPercentLb.Location = new System.Drawing.Point(778, 7);
            m_resPercentLb.Name = "m_resPercentLb";
            m_resPercentLb.Size = new System.Drawing.Size(28, 15);
            m_resPercentLb.TabIndex = 7;
            m_resPercentLb.Text = "0 %";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(panel2, 0, 2);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel1, 0, 1);
            tableLayoutPanel2.Controls.Add(m_sRecNameLb, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel2.Size = new System.Drawing.Size(817, 555);
            tableLayoutPanel2.TabIndex = 9;
            // 
            // panel2
            // 
            panel2.Controls.Add(panelSDK);
            panel2.Controls.Add(m_resPercentBar);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(m_resPercentLb);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 530);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(817, 25);
            panel2.TabIndex = 0;
            // 
            // panelSDK
            // 
            panelSDK.Location = new System.Drawing.Point(201, 7);
            panelSDK.Name = "panelSDK";
            panelSDK.Size = new System.Drawing.Size(1, 1);
            panelSDK.TabIndex = 9;
            // 
            // m_resPercentBar
            // 
            m_resPercentBar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            m_resPercentBar.Location = new System.Drawing.Point(672, 5);
            m_resPercentBar.Name = "m_resPercentBar";
            m_resPercentBar.Size = new System.Drawing.Size(100, 17);
            m_resPercentBar.Step = 1;
            m_resPercentBar.TabIndex = 8;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(m_tableManualRec, 0, 1);
            tableLayoutPanel1.Controls.Add(m_tableScheduleRec, 1, 1);
            tableLayoutPanel1.Controls.Add(panel3, 1, 0);
            tableLayoutPanel1.Controls.Add(panel4, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 28);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(817, 502);
            tableLayoutPanel1.TabIndex = 8;
            // 
            // m_tableManualRec
            // 
            m_tableManualRec.AllowDrop = true;
            m_tableManualRec.AllowUserToAddRows = false;
            m_tableManualRec.AllowUserToDeleteRows = false;
            m_tableManualRec.AllowUserToResizeRows = false;
            m_tableManualRec.AutoGenerateColumns = false;
            m_tableManualRec.BackgroundColor = System.Drawing.SystemColors.Control;
            m_tableManualRec.ColumnHeadersHeight = 25;
            m_tableManualRec.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            m_tableManualRec.Columns.AddRange(new DataGridViewColumn[] {
            dataGridViewTextBoxColumn2,
            ColDisplayName,
            colServerDataGridViewTextBoxColumn,
            m_colFrameSize,
            m_colFrameRate,
            ColNone,
            ColVideoCodec,
            ColVideoStream,
            ColVideoQuality,
            ColVideoCodecProfile});
            m_tableManualRec.DataSource = m_manualDataSource;
            m_tableManualRec.Dock = DockStyle.Fill;
            m_tableManualRec.Location = new System.Drawing.Point(0, 27);
            m_tableManualRec.Margin = new Padding(0);
            m_tableManualRec.Name = "m_tableManualRec";
            m_tableManualRec.RowHeadersVisible = false;
            m_tableManualRec.RowTemplate.Height = 24;
            m_tableManualRec.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_tableManualRec.Size = new System.Drawing.Size(408, 475);
            m_tableManualRec.TabIndex = 1;
            m_tableManualRec.MouseDown += new MouseEventHandler(m_tableManualRec_MouseDown);
            m_tableManualRec.CellDoubleClick += new DataGridViewCellEventHandler(m_tableManualRec_CellDoubleClick);
            m_tableManualRec.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(m_tableManualRec_ColumnHeaderMouseClick);
            m_tableManualRec.Leave += new EventHandler(m_tableManualRec_Leave);
            m_tableManualRec.DragEnter += new DragEventHandler(m_tableManualRec_DragEnter);
            m_tableManualRec.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(m_tableManualRec_DataBindingComplete);
            m_tableManualRec.DragDrop += new DragEventHandler(m_tableManualRec_DragDrop);
            m_tableManualRec.CellContentClick += new DataGridViewCellEventHandler(m_tableManualRec_CellContentClick);
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.DataPropertyName = "ColUrl";
            dataGridViewTextBoxColumn2.HeaderText = "ColUrl";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.Visible = false;
            // 
            // ColDisplayName
            // 
            ColDisplayName.DataPropertyName = "ColDisplayName";
            ColDisplayName.FillWeight = 140.8451F;
            ColDisplayName.HeaderText = "Name";
            ColDisplayName.Name = "ColDisplayName";
            ColDisplayName.ReadOnly = true;
            ColDisplayName.Width = 150;
            // 
            // colServerDataGridViewTextBoxColumn
            // 
            colServerDataGridViewTextBoxColumn.DataPropertyName = "ColServer";
            colServerDataGridViewTextBoxColumn.FillWeight = 63.68646F;
            colServerDataGridViewTextBoxColumn.HeaderText = "Server";
            colServerDataGridViewTextBoxColumn.Name = "colServerDataGridViewTextBoxColumn";
            colServerDataGridViewTextBoxColumn.ReadOnly = true;
            colServerDataGridViewTextBoxColumn.Width = 54;
            // 
            // m_colFrameSize
            // 
            m_colFrameSize.DataPropertyName = "ColFrameSize";
            m_colFrameSize.FillWeight = 90.42371F;
            m_colFrameSize.HeaderText = "Frame Size";
            m_colFrameSize.Name = "m_colFrameSize";
            m_colFrameSize.ReadOnly = true;
            m_colFrameSize.Resizable = DataGridViewTriState.True;
            m_colFrameSize.SortMode = DataGridViewColumnSortMode.Automatic;
            m_colFrameSize.Width = 77;
            // 
            // m_colFrameRate
            // 
            m_colFrameRate.DataPropertyName = "ColFrameRate";
            m_colFrameRate.FillWeight = 90.91108F;
            m_colFrameRate.HeaderText = "Frame Rate";
            m_colFrameRate.Name = "m_colFrameRate";
            m_colFrameRate.ReadOnly = true;
            m_colFrameRate.Resizable = DataGridViewTriState.True;
            m_colFrameRate.SortMode = DataGridViewColumnSortMode.Automatic;
            m_colFrameRate.Width = 78;
            // 
            // ColNone
            // 
            ColNone.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColNone.HeaderText = "";
            ColNone.Name = "ColNone";
            // 
            // ColVideoCodec
            // 
            ColVideoCodec.DataPropertyName = "ColVideoCodec";
            ColVideoCodec.HeaderText = "Video codec";
            ColVideoCodec.Name = "ColVideoCodec";
            ColVideoCodec.Visible = false;
            // 
            // ColVideoStream
            // 
            ColVideoStream.DataPropertyName = "ColVideoStream";
            ColVideoStream.HeaderText = "Video stream";
            ColVideoStream.Name = "ColVideoStream";
            ColVideoStream.Visible = false;
            // 
            // ColVideoQuality
            // 
            ColVideoQuality.DataPropertyName = "ColVideoQuality";
            ColVideoQuality.HeaderText = "Video quality";
            ColVideoQuality.Name = "ColVideoQuality";
            ColVideoQuality.Visible = false;
            // 
            // ColVideoCodecProfile
            // 
            ColVideoCodecProfile.DataPropertyName = "ColVideoCodecProfile";
            ColVideoCodecProfile.HeaderText = "Video codec profile";
            ColVideoCodecProfile.Name = "ColVideoCodecProfile";
            ColVideoCodecProfile.Visible = false;
            // 
            // m_tableScheduleRec
            // 
            m_tableScheduleRec.AllowDrop = true;
            m_tableScheduleRec.AllowUserToAddRows = false;
            m_tableScheduleRec.AllowUserToDeleteRows = false;
            m_tableScheduleRec.AllowUserToResizeRows = false;
            m_tableScheduleRec.AutoGenerateColumns = false;
            m_tableScheduleRec.BackgroundColor = System.Drawing.SystemColors.Control;
            m_tableScheduleRec.ColumnHeadersHeight = 25;
            m_tableScheduleRec.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            m_tableScheduleRec.Columns.AddRange(new DataGridViewColumn[] {
            dataGridViewTextBoxColumn1,
            colDisplayNameDataGridViewTextBoxColumn,
            colServerDataGridViewTextBoxColumn1,
            colSchStringDataGridViewTextBoxColumn,
            ColSchDisplay,
            colNumSchDataGridViewTextBoxColumn,
            ColSchNone});
            m_tableScheduleRec.DataSource = m_scheduleDataSource;
            m_tableScheduleRec.Dock = DockStyle.Fill;
            m_tableScheduleRec.Location = new System.Drawing.Point(408, 27);
            m_tableScheduleRec.Margin = new Padding(0);
            m_tableScheduleRec.Name = "m_tableScheduleRec";
            m_tableScheduleRec.RowHeadersVisible = false;
            m_tableScheduleRec.RowTemplate.Height = 24;
            m_tableScheduleRec.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_tableScheduleRec.Size = new System.Drawing.Size(409, 475);
            m_tableScheduleRec.TabIndex = 3;
            m_tableScheduleRec.MouseDown += new MouseEventHandler(m_tableScheduleRec_MouseDown);
            m_tableScheduleRec.CellDoubleClick += new DataGridViewCellEventHandler(m_tableScheduleRec_CellDoubleClick);
            m_tableScheduleRec.Leave += new EventHandler(m_tableScheduleRec_Leave);
            m_tableScheduleRec.DragEnter += new DragEventHandler(m_tableSchRec_DragEnter);
            m_tableScheduleRec.DragDrop += new DragEventHandler(m_tableSchRec_DragDrop);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "ColUrl";
            dataGridViewTextBoxColumn1.HeaderText = "ColUrl";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Visible = false;
            // 
            // colDisplayNameDataGridViewTextBoxColumn
            // 
            colDisplayNameDataGridViewTextBoxColumn.DataPropertyName = "ColDisplayName";
            colDisplayNameDataGridViewTextBoxColumn.HeaderText = "Name";
            colDisplayNameDataGridViewTextBoxColumn.Name = "colDisplayNameDataGridViewTextBoxColumn";
            colDisplayNameDataGridViewTextBoxColumn.ReadOnly = true;
            colDisplayNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // colServerDataGridViewTextBoxColumn1
            // 
            colServerDataGridViewTextBoxColumn1.DataPropertyName = "ColServer";
            colServerDataGridViewTextBoxColumn1.HeaderText = "Server";
            colServerDataGridViewTextBoxColumn1.Name = "colServerDataGridViewTextBoxColumn1";
            colServerDataGridViewTextBoxColumn1.ReadOnly = true;
            colServerDataGridViewTextBoxColumn1.Width = 60;
            // 
            // colSchStringDataGridViewTextBoxColumn
            // 
            colSchStringDataGridViewTextBoxColumn.DataPropertyName = "ColSchString";
            colSchStringDataGridViewTextBoxColumn.HeaderText = "Schedule";
            colSchStringDataGridViewTextBoxColumn.Name = "colSchStringDataGridViewTextBoxColumn";
            colSchStringDataGridViewTextBoxColumn.ReadOnly = true;
            colSchStringDataGridViewTextBoxColumn.Visible = false;
            colSchStringDataGridViewTextBoxColumn.Width = 170;
            // 
            // ColSchDisplay
            // 
            ColSchDisplay.DataPropertyName = "ColSchDisplay";
            ColSchDisplay.HeaderText = "Schedule";
            ColSchDisplay.Name = "ColSchDisplay";
            ColSchDisplay.ReadOnly = true;
            ColSchDisplay.Width = 150;
            // 
            // colNumSchDataGridViewTextBoxColumn
            // 
            colNumSchDataGridViewTextBoxColumn.DataPropertyName = "ColNumSch";
            colNumSchDataGridViewTextBoxColumn.HeaderText = "ColNumSch";
            colNumSchDataGridViewTextBoxColumn.Name = "colNumSchDataGridViewTextBoxColumn";
            colNumSchDataGridViewTextBoxColumn.ReadOnly = true;
            colNumSchDataGridViewTextBoxColumn.Visible = false;
            // 
            // ColSchNone
            // 
            ColSchNone.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColSchNone.HeaderText = "";
            ColSchNone.Name = "ColSchNone";
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.SystemColors.Info;
            panel3.BorderStyle = BorderStyle.FixedSingle;
            panel3.Controls.Add(pictureBox2);
            panel3.Controls.Add(label2);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(408, 0);
            panel3.Margin = new Padding(0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(409, 27);
            panel3.TabIndex = 4;
            // 
            // pictureBox2
            // 
            pictureBox2.BackgroundImage = Properties.Resources.recordingSchedule;
            pictureBox2.BackgroundImageLayout = ImageLayout.Center;
            pictureBox2.Location = new System.Drawing.Point(3, 1);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(23, 23);
            pictureBox2.TabIndex = 5;
            pictureBox2.TabStop = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = System.Drawing.Color.Green;
            label2.Location = new System.Drawing.Point(32, 4);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(117, 13);
            label2.TabIndex = 4;
            label2.Text = "Schedule recording";
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.SystemColors.Info;
            panel4.BorderStyle = BorderStyle.FixedSingle;
            panel4.Controls.Add(pictureBox1);
            panel4.Controls.Add(label1);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(0, 0);
            panel4.Margin = new Padding(0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(408, 27);
            panel4.TabIndex = 5;
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = Properties.Resources.recording;
            pictureBox1.BackgroundImageLayout = ImageLayout.Center;
            pictureBox1.Location = new System.Drawing.Point(4, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(23, 23);
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = System.Drawing.Color.Blue;
            label1.Location = new System.Drawing.Point(33, 4);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(105, 13);
            label1.TabIndex = 2;
            label1.Text = "Manual recording";
            // 
            // contextMenuStripSetAllFrameRate
            // 
            contextMenuStripSetAllFrameRate.Items.AddRange(new ToolStripItem[] {
            toolStripMenuItemSetAllFrameRateAuto,
            toolStripMenuItemSetAllFrameRate1,
            toolStripMenuItemSetAllFrameRate2,
            toolStripMenuItemSetAllFrameRate3,
            toolStripMenuItemSetAllFrameRate4,
            toolStripMenuItemSetAllFrameRate5,
            toolStripMenuItemSetAllFrameRate12});
            contextMenuStripSetAllFrameRate.Name = "contextMenuStripSetAllFrameRate";
            contextMenuStripSetAllFrameRate.Size = new System.Drawing.Size(153, 180);
            // 
            // toolStripMenuItemSetAllFrameRateAuto
            // 
            toolStripMenuItemSetAllFrameRateAuto.Name = "toolStripMenuItemSetAllFrameRateAuto";
            toolStripMenuItemSetAllFrameRateAuto.Size = new System.Drawing.Size(152, 22);
            toolStripMenuItemSetAllFrameRateAuto.Text = "Auto";
            toolStripMenuItemSetAllFrameRateAuto.Click += new EventHandler(toolStripMenuItemSetAllFrameRateAuto_Click);
            // 
            // toolStripMenuItemSetAllFrameRate1
            // 
            toolStripMenuItemSetAllFrameRate1.Name = "toolStripMenuItemSetAllFrameRate1";
            toolStripMenuItemSetAllFrameRate1.Size = new System.Drawing.Size(152, 22);
            toolStripMenuItemSetAllFrameRate1.Text = "1 FPS";
            toolStripMenuItemSetAllFrameRate1.Click += new EventHandler(toolStripMenuItemSetAllFrameRateAuto_Click);
            // 
            // toolStripMenuItemSetAllFrameRate2
            // 
            toolStripMenuItemSetAllFrameRate2.Name = "toolStripMenuItemSetAllFrameRate2";
            toolStripMenuItemSetAllFrameRate2.Size = new System.Drawing.Size(152, 22);
            toolStripMenuItemSetAllFrameRate2.Text = "2 FPS";
            toolStripMenuItemSetAllFrameRate2.Click += new EventHandler(toolStripMenuItemSetAllFrameRateAuto_Click);
            // 
            // toolStripMenuItemSetAllFrameRate3
            // 
            toolStripMenuItemSetAllFrameRate3.Name = "toolStripMenuItemSetAllFrameRate3";
            toolStripMenuItemSetAllFrameRate3.Size = new System.Drawing.Size(152, 22);
            toolStripMenuItemSetAllFrameRate3.Text = "3 FPS";
            toolStripMenuItemSetAllFrameRate3.Click += new EventHandler(toolStripMenuItemSetAllFrameRateAuto_Click);
            // 
            // toolStripMenuItemSetAllFrameRate4
            // 
            toolStripMenuItemSetAllFrameRate4.Name = "toolStripMenuItemSetAllFrameRate4";
            toolStripMenuItemSetAllFrameRate4.Size = new System.Drawing.Size(152, 22);
            toolStripMenuItemSetAllFrameRate4.Text = "4 FPS";
            toolStripMenuItemSetAllFrameRate4.Click += new EventHandler(toolStripMenuItemSetAllFrameRateAuto_Click);
            // 
            // toolStripMenuItemSetAllFrameRate12
            // 
            toolStripMenuItemSetAllFrameRate12.Name = "toolStripMenuItemSetAllFrameRate12";
            toolStripMenuItemSetAllFrameRate12.Size = new System.Drawing.Size(152, 22);
            toolStripMenuItemSetAllFrameRate12.Text = "12 FPS";
            toolStripMenuItemSetAllFrameRate12.Click += new EventHandler(toolStripMenuItemSetAllFrameRateAuto_Click);
            // 
            // contextMenuStripSetAllFrameSize
            // 
            contextMenuStripSetAllFrameSize.Items.AddRange(new ToolStripItem[] {
            toolStripMenuItemSetAllFrameSizeHigh,
            toolStripMenuItemSetAllFrameSizeLow});
            contextMenuStripSetAllFrameSize.Name = "contextMenuStripSetAllFrameSize";
            contextMenuStripSetAllFrameSize.Size = new System.Drawing.Size(101, 48);
            // 
            // toolStripMenuItemSetAllFrameSizeHigh
            // 
            toolStripMenuItemSetAllFrameSizeHigh.Name = "toolStripMenuItemSetAllFrameSizeHigh";
            toolStripMenuItemSetAllFrameSizeHigh.Size = new System.Drawing.Size(100, 22);
            toolStripMenuItemSetAllFrameSizeHigh.Text = "High";
            toolStripMenuItemSetAllFrameSizeHigh.Click += new EventHandler(toolStripMenuItemSetAllFrameSizeHigh_Click);
            // 
            // toolStripMenuItemSetAllFrameSizeLow
            // 
            toolStripMenuItemSetAllFrameSizeLow.Name = "toolStripMenuItemSetAllFrameSizeLow";
            toolStripMenuItemSetAllFrameSizeLow.Size = new System.Drawing.Size(100, 22);
            toolStripMenuItemSetAllFrameSizeLow.Text = "Low";
            toolStripMenuItemSetAllFrameSizeLow.Click += new EventHandler(toolStripMenuItemSetAllFrameSizeHigh_Click);
            // 
            // toolStripMenuItemSetAllFrameRate5
            // 
            toolStripMenuItemSetAllFrameRate5.Name = "toolStripMenuItemSetAllFrameRate5";
            toolStripMenuItemSetAllFrameRate5.Size = new System.Drawing.Size(152, 22);
            toolStripMenuItemSetAllFrameRate5.Text = "5 FPS";
            toolStripMenuItemSetAllFrameRate5.Click += new EventHandler(toolStripMenuItemSetAllFrameRateAuto_Click);
            // 
            // SureRecCameraSettingCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(tableLayoutPanel2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "SureRecCameraSettingCtrl";
            this.Size = new System.Drawing.Size(817, 555);
            this.Load += new EventHandler(SureRecCameraSettingCtrl_Load);
            this.m_onCloseEvent += new BaseSettingCtrl.BC_onClose(SureRecCameraSettingCtrl_m_onCloseEvent);
            ((System.ComponentModel.ISupportInitialize)(this.m_manualDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_manualDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_scheduleDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_scheduleDataSet)).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(m_tableManualRec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_tableScheduleRec)).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            contextMenuStripSetAllFrameRate.ResumeLayout(false);
            contextMenuStripSetAllFrameSize.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// id must be a valid index in both m_sRecSettingList and m_nxrs of dataContainer, because
        /// the constructor reads both before any user action.
        /// </summary>
        public SureRecCameraSettingCtrl(int id, DataContainer dataContainer, TalneRo.TalneRo talneRo)
        {
            // The designer setup must run first. The code below uses the grids, datasets, labels
            // and menu items it creates.
            InitializeComponent();

            m_talneRo = talneRo;

            m_id = id;
            // The type name plus the recorder id identifies this control in drag data. The
            // "-manual" and "-schedule" suffixes added later tell the two lists apart.
            m_identifier = this.GetType().Name + "-" + id;

            // Single-row drags start from these item-drag events. Multi-row drags start from
            // MouseDown instead.
            m_tableManualRec.m_onItemDragEvent += new MyDataGridView.MV_onItemDrag(m_tableManualRec_m_onItemDragEvent);
            m_tableScheduleRec.m_onItemDragEvent += new MyDataGridView.MV_onItemDrag(m_tableSchRec_m_onItemDragEvent);


            // The drop target raises this through BC_tgrDragDone after it has taken rows. The
            // handler then removes those rows from this control's lists.
            this.m_onDragDoneEvent += new BaseSettingCtrl.BC_onDragDone(SureRecCameraSettingCtrl_m_onDragDoneEvent);


            // Stored before the frame-limit map is built, since that map reads this recorder's
            // entry in m_nxrs.
            m_p_dataContainer = dataContainer;
            // init View FrameLimitContainer
            m_svrType2FrameLimit = new Dictionary<TxerTypes, int>();
            // MXC and MP reuse the MX limit, while MQ, MP4 and MP8 reuse the ONVIF limit, so only
            // three distinct values come from the recorder.
            m_svrType2FrameLimit.Add(TxerTypes.MX, m_p_dataContainer.m_nxrs[m_id].MXFrameRateLimit);
            m_svrType2FrameLimit.Add(TxerTypes.NX, m_p_dataContainer.m_nxrs[m_id].NXFrameRateLimit);
            m_svrType2FrameLimit.Add(TxerTypes.ONVIF, m_p_dataContainer.m_nxrs[m_id].ONVIFFrameRateLimit);
            m_svrType2FrameLimit.Add(TxerTypes.MXC, m_p_dataContainer.m_nxrs[m_id].MXFrameRateLimit);
            m_svrType2FrameLimit.Add(TxerTypes.MP, m_p_dataContainer.m_nxrs[m_id].MXFrameRateLimit);
            m_svrType2FrameLimit.Add(TxerTypes.MQ, m_p_dataContainer.m_nxrs[m_id].ONVIFFrameRateLimit);
            m_svrType2FrameLimit.Add(TxerTypes.MP4, m_p_dataContainer.m_nxrs[m_id].ONVIFFrameRateLimit);
            m_svrType2FrameLimit.Add(TxerTypes.MP8, m_p_dataContainer.m_nxrs[m_id].ONVIFFrameRateLimit);

            // Sets the title label from the connection and authorization state before the tables
            // are filled.
            SC_refreshTitle();

            // The working tables are filled before the resource and template refreshes, since both
            // read from them.
            SC_dataMain2Tmp();

            // Computes usage from the freshly copied tables. It also gives the frame rate column
            // its first dataset references and total.
            SC_refreshResource();

            // Fills the Schedule display column of every copied row with a template name,
            // "<Empty>" or "<Custom>".
            SC_refreshScheduleTemplateDisplay();

            //Arrange sub val
            m_setAllFrameRateList = new ToolStripMenuItem[]
            {
                toolStripMenuItemSetAllFrameRateAuto,
                toolStripMenuItemSetAllFrameRate1,
                toolStripMenuItemSetAllFrameRate2,
                toolStripMenuItemSetAllFrameRate3,
                toolStripMenuItemSetAllFrameRate4,
                toolStripMenuItemSetAllFrameRate5,
                toolStripMenuItemSetAllFrameRate12,
            };

            m_setAllFrameSizeList = new ToolStripMenuItem[]
            {
                toolStripMenuItemSetAllFrameSizeHigh,
                toolStripMenuItemSetAllFrameSizeLow
            };

            // Translation
            Text = LangTranslator.Translate(Text);

            // The Load handler runs the same translation again when the control first loads.
            LangTranslator.TranslateAllControls(Controls);
        }

        /// <summary>
        /// Shows the recorder name in the title label and appends a red error suffix when the
        /// recorder cannot be reached or the login lacks rights.
        /// </summary>
        private void SC_refreshTitle()
        {
            SureRecSettingDataContainer SRecSettingObj = m_p_dataContainer.m_sRecSettingList[this.m_id];
            // An unreachable recorder is reported before an authorization failure.
            if (!SRecSettingObj.m_isSRecConnected)
            {
                this.m_sRecNameLb.Text = SRecSettingObj.m_sRecName + " -- " + LangTranslator.Translate("Cannot connect") + "!";
                this.m_sRecNameLb.ForeColor = System.Drawing.Color.Red;
            }
            else if (!SRecSettingObj.m_isSRecAuthorized)
            {
                this.m_sRecNameLb.Text = SRecSettingObj.m_sRecName + " -- " + LangTranslator.Translate("Password incorrect or No sureREC admin user right") + "!";
                this.m_sRecNameLb.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.m_sRecNameLb.Text = SRecSettingObj.m_sRecName;
                this.m_sRecNameLb.ForeColor = System.Drawing.Color.Black;
            }
            // m_tabTitle is set on every branch, so the tab title stays the plain name even when
            // the label shows an error.
            this.m_tabTitle = SRecSettingObj.m_sRecName;
        }

        /// <summary>
        /// Called after a schedule template is edited. Rows whose Schedule display column still
        /// equals oldTemplName take the new template's schedule and its event and motion settings,
        /// after a single Yes/No question.
        /// </summary>
        public void SC_refreshSchTemplateWithEditedName(string oldTemplName, GarraRex.Objects.NXRSiteRecordingTemplateInfo newTemplInfo)
        {
            if (!oldTemplName.Equals("") && newTemplInfo != null)
            {
                DataRowCollection drCollecion = m_scheduleDataSet.TableRecording.Rows;
                bool isYesApplyToAll = false;
                foreach (DataRow dr in drCollecion)
                {
                    // Rows are matched by displayed template name, so this must run before
                    // SC_refreshScheduleTemplateDisplay recomputes those names.
                    string currTemplName = (string)dr[m_scheduleDataSet.TableRecording.ColSchDisplayColumn];
                    if (currTemplName.Equals(oldTemplName))
                    {
                        // The user is asked once. Yes applies the template to every remaining
                        // match, while No, given at the first match, leaves all rows unchanged.
                        if (!isYesApplyToAll)
                        {
                            DialogResult result = System.Windows.Forms.MessageBox.Show(LangTranslator.Translate("Apply new template to recording?"), LangTranslator.Translate("Question"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                            if (result == DialogResult.No)
                            {
                                break;
                            }
                            else
                            {
                                isYesApplyToAll = true;
                            }
                        }

                        // The template's schedule list is flattened into the same linear string
                        // format that ColSchString holds. SC_refreshScheduleTemplateDisplay later
                        // uses that string to look the template up again.
                        dr[m_scheduleDataSet.TableRecording.ColSchStringColumn] = ScheduleParser.SP_convertList2Linear(newTemplInfo.NXRScheduleList);

                        // The schedule string and these six values are exactly the inputs of
                        // DC_findScheduleTemplateBySchStr. After the final refresh the lookup can
                        // therefore find the template for the updated rows.
                        dr[m_scheduleDataSet.TableRecording.ColOnEventFrameRateColumn] = newTemplInfo.OnEventFRate;
                        dr[m_scheduleDataSet.TableRecording.ColOnEventFrameSizeColumn] = newTemplInfo.OnEventFSize;
                        dr[m_scheduleDataSet.TableRecording.ColOnEventRecExtColumn] = newTemplInfo.OnEventRecExt;

                        dr[m_scheduleDataSet.TableRecording.ColOnMotionFrameRateColumn] = newTemplInfo.OnMotionFRate;
                        dr[m_scheduleDataSet.TableRecording.ColOnMotionFrameSizeColumn] = newTemplInfo.OnMotionFSize;
                        dr[m_scheduleDataSet.TableRecording.ColOnMotionRecExtColumn] = newTemplInfo.OnMotionRecExt;
                        
                        // The flag is only ever raised here. SC_dataMain2Tmp and
                        // SC_resetChangeFlag are what clear it.
                        if (!m_isChanged)
                        {
                            m_isChanged = true;
                        }
                    }
                }
            }

            // Runs even when the arguments are empty or null, so display names are always brought
            // up to date.
            SC_refreshScheduleTemplateDisplay();
        }

        /// <summary>
        /// Recomputes ColSchDisplay for every schedule row from its schedule string plus its six
        /// event and motion values. A change to any of them can switch the name shown to another
        /// template, "&lt;Empty&gt;" or "&lt;Custom&gt;".
        /// </summary>
        private void SC_refreshScheduleTemplateDisplay()
        {
            DataRowCollection drCollecion = m_scheduleDataSet.TableRecording.Rows;
            foreach (DataRow dr in drCollecion)
            {
                // Every row must hold values in all seven cells read here, because the direct
                // string casts fail on DBNull.
                string schStr = (string)dr[m_scheduleDataSet.TableRecording.ColSchStringColumn];

                // The stored names are turned back into enum values with SureRecTools before the
                // template lookup.
                NXRRecordingFrameRate eventFrameRate = SureRecTools.SC_name2FrameRate((string)dr[m_scheduleDataSet.TableRecording.ColOnEventFrameRateColumn]);
                NXRRecordingResolution eventFrameSize = SureRecTools.SC_name2FrameSize((string)dr[m_scheduleDataSet.TableRecording.ColOnEventFrameSizeColumn]);
                // Convert.ToInt32 accepts the stored extension whether it is text such as "0", as
                // SC_dragPassObj2Row writes by default, or a number.
                int eventRecExt = Convert.ToInt32(dr[m_scheduleDataSet.TableRecording.ColOnEventRecExtColumn]);

                NXRRecordingFrameRate motionFrameRate = SureRecTools.SC_name2FrameRate((string)dr[m_scheduleDataSet.TableRecording.ColOnMotionFrameRateColumn]);
                NXRRecordingResolution motionFrameSize = SureRecTools.SC_name2FrameSize((string)dr[m_scheduleDataSet.TableRecording.ColOnMotionFrameSizeColumn]);
                int motionRecExt = Convert.ToInt32(dr[m_scheduleDataSet.TableRecording.ColOnMotionRecExtColumn]);

                // The container returns null when no template has this exact combination of
                // schedule and settings.
                NXRSiteRecordingTemplateInfo foundTempl = m_p_dataContainer.DC_findScheduleTemplateBySchStr(
                    schStr, 
                    eventFrameRate, 
                    eventFrameSize, 
                    eventRecExt,
                    motionFrameRate, 
                    motionFrameSize, 
                    motionRecExt);
                // A row with no matching template shows "<Empty>" when its schedule is blank or
                // only whitespace, and "<Custom>" otherwise.
                if (foundTempl != null)
                {
                    dr[m_scheduleDataSet.TableRecording.ColSchDisplayColumn] = foundTempl.Name;
                }
                else
                {
                    if (schStr.Trim().Equals(""))
                    {
                        dr[m_scheduleDataSet.TableRecording.ColSchDisplayColumn] = LangTranslator.Translate("<Empty>");
                    }
                    else
                    {
                        dr[m_scheduleDataSet.TableRecording.ColSchDisplayColumn] = LangTranslator.Translate("<Custom>");
                    }
                }
            }
        }

        /// <summary>
        /// Writes each row's resource value, looked up in resList by the row's url, into
        /// ColResource as text. Example: 3 becomes "3" and 0 becomes "-".
        /// </summary>
        private void SC_applyIndividualResource(Dictionary<string, int> resList, SureRecDataSet dataSet)
        {
            DataRowCollection rows = dataSet.TableRecording.Rows;
            foreach (DataRow dr in rows)
            {
                try
                {
                    // Rows whose url is missing from resList throw KeyNotFoundException, are
                    // caught, and keep their old value. Zero or negative resource is shown as "-".
                    int resVal = resList[(string)dr[dataSet.TableRecording.ColUrlColumn]];
                    if (resVal > 0)
                    {
                        dr[dataSet.TableRecording.ColResourceColumn] = "" + resVal;
                    }
                    else
                    {
                        dr[dataSet.TableRecording.ColResourceColumn] = "-";
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        
        /// <summary>
        /// Recomputes this recorder's resource usage from both working tables, then updates the
        /// percentage label, the progress bar, the label colour and the frame rate column.
        /// </summary>
        private void SC_refreshResource()
        {
            Dictionary<NXRRecordingResolution, int> resRatios = m_p_dataContainer.m_sRecSettingList[m_id].ResolutionResourceRatios;
            // Both totals are reset before SC_calcResource fills them through its ref parameters.
            m_usedMinResource = 0;
            m_usedMaxResource = 0;
            SureRecSettingDataContainer sRecSettingObj = m_p_dataContainer.m_sRecSettingList[m_id];
            Dictionary<string, int> resList = new Dictionary<string, int>();
            // Builds the site recording list from the two working datasets, and SC_calcResource
            // measures that list.
            List<NXRSiteRecordingInfo> siteRecInfos = SureRecSettingDataContainer.SC_getNXRSiteRecordingInfoList(sRecSettingObj.m_sRecId, -1, m_manualDataSet, m_scheduleDataSet, null);
            // The three per-type maximum frame rates from the recorder settings are cast to
            // NXRRecordingFrameRate for the call, and resList collects per-url values.
            SureRecSettingDataContainer.SC_calcResource(siteRecInfos, resRatios, ref m_usedMinResource, ref m_usedMaxResource,
                (NXRRecordingFrameRate)sRecSettingObj.m_maxFrameRateMX,
                (NXRRecordingFrameRate)sRecSettingObj.m_maxFrameRateNX,
                (NXRRecordingFrameRate)sRecSettingObj.m_maxFrameRateONVIF,
                resList);

            m_totalResource = m_p_dataContainer.m_nxrs[m_id].TotalFrameRateLimit;
            int usedResource = 0;
            // When the minimum demand already reaches the limit, the minimum is shown even though
            // it goes over 100%. Otherwise the maximum is shown, capped at the limit. Example:
            // total 100, min 40, max 130 gives 100%; min 120 gives "120 %", the bar at 100 and a
            // red label.
            if (m_usedMinResource >= m_totalResource)
            {
                usedResource = m_usedMinResource;
            }
            else
            {
                usedResource = m_usedMaxResource;
                if (usedResource > m_totalResource)
                {
                    usedResource = m_totalResource;
                }
            }

            float percent = 0;
            // A total of zero leaves the percentage at 0 instead of dividing by zero.
            if (m_totalResource > 0)
            {
                percent = (float)usedResource * 100 / m_totalResource;
            }

            // A non-zero load under 1% is rounded up so it never reads "0 %". Example: 2 used of
            // 400 is 0.5, which shows as 1.
            if (percent > 0 && percent < 1)
                percent = 1;

            // The cast truncates, so 99.9 shows as "99 %".
            m_resPercentLb.Text = ((int)percent) + " %";

            // ProgressBar.Value throws outside its range, so anything above 100 is clamped. The
            // designer leaves Maximum at its default of 100.
            m_resPercentBar.Value = (percent <= 100) ? (int)percent : 100;
            // Red marks that the minimum demand alone exceeds the limit, whatever percentage is
            // shown.
            if ((m_totalResource - m_usedMinResource) < 0)
            {
                m_resPercentLb.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                m_resPercentLb.ForeColor = System.Drawing.Color.Black;
            }

            // The frame rate column gets the refreshed total and both datasets each time resources
            // are recalculated.
            m_colFrameRate.MC_setDataContainer(m_manualDataSet, m_scheduleDataSet, m_totalResource);
        }

        /// <summary>
        /// Paints every row of both grids white, which undoes SC_highLightEntries.
        /// </summary>
        public void SC_highLightReset()
        {
            for (int i=0; i<m_tableManualRec.Rows.Count; i++)
            {
                m_tableManualRec.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }

            for (int i = 0; i < m_tableScheduleRec.Rows.Count; i++)
            {
                m_tableScheduleRec.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Colours the rows of both grids whose url appears in urls and turns every other row
        /// white. An empty list therefore whitens everything.
        /// </summary>
        public void SC_highLightEntries(List<string> urls, System.Drawing.Color color)
        {
            for (int i = 0; i < m_tableManualRec.Rows.Count; i++)
            {
                DataGridViewRow row = m_tableManualRec.Rows[i];

                bool isFound = false;
                // The hidden cell value passes through SC_convertRawUrlToUrl before the
                // comparison, so the entries in urls must be in that converted form.
                string curUrl = SureRecTools.SC_convertRawUrlToUrl(row.Cells[kTableKeyIdx].Value);
                foreach (string url in urls)
                {
                    // The comparison is exact string equality, so urls that differ only in case or
                    // formatting do not match.
                    if (url.Equals(curUrl))
                    {
                        isFound = true;
                        break;
                    }
                }

                if (isFound)
                {
                    m_tableManualRec.Rows[i].DefaultCellStyle.BackColor = color;
                }
                else
                {
                    m_tableManualRec.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
            }

            for (int i = 0; i < m_tableScheduleRec.Rows.Count; i++)
            {
                DataGridViewRow row = m_tableScheduleRec.Rows[i];

                bool isFound = false;
                string curUrl = SureRecTools.SC_convertRawUrlToUrl(row.Cells[kTableKeyIdx].Value);
                foreach (string url in urls)
                {
                    if (url.Equals(curUrl))
                    {
                        isFound = true;
                        break;
                    }
                }

                if (isFound)
                {
                    m_tableScheduleRec.Rows[i].DefaultCellStyle.BackColor = color;
                }
                else
                {
                    m_tableScheduleRec.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
            }
        }
        
        /// <summary>
        /// Loads the working datasets from the container copies and marks them unchanged. Calling
        /// it again throws away any edits made since the last load.
        /// </summary>
        public void SC_dataMain2Tmp()
        {
            // When the recorder is unreachable or unauthorized, both lists are emptied and the
            // change flag is left as it was.
            if (m_p_dataContainer.m_sRecSettingList[m_id].m_isSRecConnected && m_p_dataContainer.m_sRecSettingList[m_id].m_isSRecAuthorized)
            {
                SureRecSettingDataContainer SRecContainer = m_p_dataContainer.m_sRecSettingList[m_id];

                // SC_copyTable takes the destination first, so here the working table is
                // overwritten from the container table.
                SC_copyTable(m_manualDataSet.TableRecording, SRecContainer.m_sRecManualDataSet.TableRecording);
                SC_copyTable(m_scheduleDataSet.TableRecording, SRecContainer.m_sRecScheduleDataSet.TableRecording);

                m_isChanged = false;
            }
            else
            {
                m_manualDataSet.TableRecording.Rows.Clear();
                m_scheduleDataSet.TableRecording.Rows.Clear();
            }
        }

        /// <summary>
        /// Commits both working lists back into the container after logging what changed. It does
        /// not clear m_isChanged; SC_resetChangeFlag does that.
        /// </summary>
        public void SC_dataTmp2Main()
        {
            SureRecSettingDataContainer SRecContainer = m_p_dataContainer.m_sRecSettingList[m_id];

            // Logging must run before the copies below. Once the container tables hold the edited
            // rows, the two sides are equal and nothing would be logged.
            SC_logOperation(SRecContainer);

            // The container table is the destination here, the reverse of SC_dataMain2Tmp.
            SC_copyTable(SRecContainer.m_sRecManualDataSet.TableRecording, m_manualDataSet.TableRecording);
            SC_copyTable(SRecContainer.m_sRecScheduleDataSet.TableRecording, m_scheduleDataSet.TableRecording);
        }

        /// <summary>
        /// Marks the current edits as saved without touching either table.
        /// </summary>
        public void SC_resetChangeFlag()
        {
            m_isChanged = false;
        }

        /// <summary>
        /// True after any edit since the last SC_dataMain2Tmp or SC_resetChangeFlag.
        /// </summary>
        public bool SC_isChanged()
        {
            return m_isChanged;
        }

        /// <summary>
        /// The dragged row is put first only when it is not part of the selection, so no row is
        /// processed twice. A null draggedRow means only the selection is used.
        /// </summary>
        List<DataGridViewRow> SC_generateProcessRowList(MyDataGridView dataGridView, DataGridViewRow draggedRow)
        {
            // Example: with rows A and B selected and C dragged, the list is C followed by A and
            // B. With A dragged, it holds only A and B.
            List<DataGridViewRow> processRows = new List<DataGridViewRow>();
            if (draggedRow != null)
            {
                bool hasSelected = false;
                foreach (DataGridViewRow row in dataGridView.SelectedRows)
                {
                    if (row == draggedRow)
                    {
                        hasSelected = true;
                        break;
                    }
                }

                if (!hasSelected)
                {
                    processRows.Add(draggedRow);
                }
            }

            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                processRows.Add(row);
            }

            return processRows;
        }

        /// <summary>
        /// Replaces every row of destTable with copies of srcTable's rows. Rows.Clear removes the
        /// old rows outright instead of marking them deleted.
        /// </summary>
        private void SC_copyTable(DataTable destTable, DataTable srcTable)
        {
            DataRowCollection srcDrCollecion = srcTable.Rows;

            // The destination is cleared before import so imported rows never clash on the primary
            // key. ImportRow keeps each row's values and row state.
            destTable.Rows.Clear();
            for (int i=0; i<srcDrCollecion.Count; i++)
            {
                destTable.ImportRow(srcDrCollecion[i]);
            }
        }

        /// <summary>
        /// Writes one user-operation log line for each new or edited row of each working list,
        /// compared against the container copy. Each line has the form name, list name, frame size,
        /// frame rate, with the list name translated.
        /// </summary>
        private void SC_logOperation(SureRecSettingDataContainer SRecContainer)
        {
            // log manual list changes
            ArrayList removeDRList = SC_findDifferent(SRecContainer.m_sRecManualDataSet.TableRecording, m_manualDataSet.TableRecording);
            for (int i=0; i<removeDRList.Count; i++)
            {
                SC_logObj tempObj = (SC_logObj)removeDRList[i];

                m_p_dataContainer.m_p_ic.LogUserOperation(
                    UserOperation.UpdateSureRECRecordingSetting,
                    tempObj.name + "," + LangTranslator.Translate("Manual") + "," + tempObj.frameSize + "," + tempObj.frameRate);
            }
            // log schedule list changes
            removeDRList.Clear();
            // The schedule list is compared the same way, and the cleared list is replaced by the
            // new result.
            removeDRList = SC_findDifferent(SRecContainer.m_sRecScheduleDataSet.TableRecording, m_scheduleDataSet.TableRecording);
            for (int i = 0; i < removeDRList.Count; i++)
            {
                SC_logObj tempObj = (SC_logObj)removeDRList[i];

                m_p_dataContainer.m_p_ic.LogUserOperation(
                    UserOperation.UpdateSureRECRecordingSetting,
                    tempObj.name + "," + LangTranslator.Translate("Schedule") + "," + tempObj.frameSize + "," + tempObj.frameRate);
            }
        }

        /// <summary>
        /// Returns one log entry for each row of destTable that has no identical row in srcTable.
        /// New and edited rows are reported, but rows that exist only in srcTable (removed cameras)
        /// are not.
        /// </summary>
        private ArrayList SC_findDifferent(DataTable srcTable, DataTable destTable)
        {
            ArrayList drList = new ArrayList();
            SC_logObj tempObj;
            bool isSameDr = false;
            for (int i = 0; i < destTable.Rows.Count; i++)
            {
                isSameDr = false;
                for (int j = 0; j < srcTable.Rows.Count; j++)
                {
                    // Rows are matched by their whole content rather than by key. Example: a
                    // camera whose frame rate was changed has no identical row in srcTable, so it
                    // is logged with its new size and rate.
                    if (IsSameDataRow(destTable.Rows[i], srcTable.Rows[j]))
                    {
                        isSameDr = true;
                    }
                }
                if (!isSameDr)
                {
                    tempObj = new SC_logObj();
                    // Values are looked up by column name, so destTable must have these three
                    // columns.
                    tempObj.name = destTable.Rows[i][destTable.Columns["ColDisplayName"]].ToString();
                    tempObj.frameSize = destTable.Rows[i][destTable.Columns["ColFrameSize"]].ToString();
                    tempObj.frameRate = destTable.Rows[i][destTable.Columns["ColFrameRate"]].ToString();

                    drList.Add(tempObj);
                }
            }
            return drList;
        }

        /// <summary>
        /// Compares two rows cell by cell in column order. Rows with different column counts are
        /// never equal.
        /// </summary>
        bool IsSameDataRow(DataRow dr1, DataRow dr2)
        {
            if (dr1.ItemArray.Length != dr2.ItemArray.Length)
            {
                return false;
            }

            for (int i = 0; i < dr1.ItemArray.Length; i++)
            {
                // Cells at positions 5 and 13 are skipped, so rows that differ only there count as
                // equal and are not logged. Values are compared as text, so a DBNull cell and an
                // empty string are treated as the same.
                if ((i == 13 || i == 5) || dr1.ItemArray[i].ToString() == dr2.ItemArray[i].ToString())
                    continue;
                else
                {
                    return false;
                }
            }

            return true;
        }

        #region MANUAL DATASET

        /// <summary>
        /// With more than one row selected, a mouse press drags the whole selection, since the
        /// item-drag event only reports a single row.
        /// </summary>
        private void m_tableManualRec_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_tableManualRec.SelectedRows.Count > 1)
            {
                SC_startDragManual(null);
            }
        }

        /// <summary>
        /// A single-row drag arrives here with the dragged row. SC_generateProcessRowList adds it
        /// in front of the selection when it is not already selected.
        /// </summary>
        private void m_tableManualRec_m_onItemDragEvent(object sender, ItemDragEventArgs e)
        {
            SC_startDragManual((DataGridViewRow)e.Item);
        }

        /// <summary>
        /// Packs the chosen manual rows into DragPassObjects and starts a drag. If none of the rows
        /// is found in the table, no drag starts.
        /// </summary>
        private void SC_startDragManual(DataGridViewRow draggedRow)
        {
            // Dragging is blocked while the recorder is unreachable or not authorized. Its tables
            // are empty in that state.
            if (!m_p_dataContainer.m_sRecSettingList[m_id].m_isSRecConnected || !m_p_dataContainer.m_sRecSettingList[m_id].m_isSRecAuthorized)
                return;

            List<DataGridViewRow> processRows = SC_generateProcessRowList(m_tableManualRec, draggedRow);

            List<DragPassObject> passList = null;
            foreach (DataGridViewRow row in processRows)
            {
                // Cell 0 holds the url, the same key the drag-done handler uses with Rows.Find.
                string key = (string)row.Cells[kTableKeyIdx].Value;
                // Rows.Find searches the primary key, which is the url column. A grid row with no
                // matching table row is skipped.
                DataRow dr = m_manualDataSet.TableRecording.Rows.Find(key);

                if (dr != null)
                {
                    DragPassObject passObj = new DragPassObject();
                    // The "-manual" suffix lets target lists refuse a drop back onto this same
                    // list. It also tells the drag-done handler which table to remove the row
                    // from.
                    passObj.m_identifier = m_identifier + "-manual";
                    // The target reaches this control through m_sender to call BC_tgrDragDone.
                    passObj.m_sender = this;
                    #region copy url ~ serial
                    // Each direct cast requires the cell to hold a value of that exact type.
                    // ColNumSch must hold a short, and a DBNull anywhere throws before the drag
                    // starts.
                    passObj.m_url = (string)dr[m_manualDataSet.TableRecording.ColUrlColumn];
                    passObj.m_displayName = (string)dr[m_manualDataSet.TableRecording.ColDisplayNameColumn];
                    passObj.m_frameRate = (string)dr[m_manualDataSet.TableRecording.ColFrameRateColumn];
                    passObj.m_frameSize = (string)dr[m_manualDataSet.TableRecording.ColFrameSizeColumn];
                    passObj.m_onEventFrameRate = (string)dr[m_manualDataSet.TableRecording.ColOnEventFrameRateColumn];
                    passObj.m_onEventFrameSize = (string)dr[m_manualDataSet.TableRecording.ColOnEventFrameSizeColumn];
                    passObj.m_onEventRecExt = (string)dr[m_manualDataSet.TableRecording.ColOnEventRecExtColumn];
                    passObj.m_onMotionFrameRate = (string)dr[m_manualDataSet.TableRecording.ColOnMotionFrameRateColumn];
                    passObj.m_onMotionFrameSize = (string)dr[m_manualDataSet.TableRecording.ColOnMotionFrameSizeColumn];
                    passObj.m_onMotionRecExt = (string)dr[m_manualDataSet.TableRecording.ColOnMotionRecExtColumn];
                    passObj.m_id = (string)dr[m_manualDataSet.TableRecording.ColIdColumn];
                    passObj.m_numSch = (short)dr[m_manualDataSet.TableRecording.ColNumSchColumn];
                    passObj.m_schString = (string)dr[m_manualDataSet.TableRecording.ColSchStringColumn];
                    passObj.m_serialNum = (string)dr[m_manualDataSet.TableRecording.ColSerialNumColumn];
                    passObj.m_serverType = (string)dr[m_manualDataSet.TableRecording.ColServerColumn];
                    passObj.m_manualRecSubType = (string)dr[m_manualDataSet.TableRecording.ColManualRecSubTypeColumn];
                    passObj.m_usrName = (string)dr[m_manualDataSet.TableRecording.ColUsrNameColumn];
                    passObj.m_pwd = (string)dr[m_manualDataSet.TableRecording.ColPwdColumn];

                    passObj.m_configurationName = (string)dr[m_manualDataSet.TableRecording.ColConfigurationNameColumn];
                    passObj.m_videoCodec = (string)dr[m_manualDataSet.TableRecording.ColVideoCodecColumn];
                    passObj.m_videoCodecProfile = (string)dr[m_manualDataSet.TableRecording.ColVideoCodecProfileColumn];
                    passObj.m_videoQuality = (string)dr[m_manualDataSet.TableRecording.ColVideoQualityColumn];
                    passObj.m_videoStream = (string)dr[m_manualDataSet.TableRecording.ColVideoStreamColumn];
                    #endregion
                    // The list is created only when a row is found, so passList stays null and no
                    // drag starts when nothing matched.
                    if (passList == null)
                    {
                        passList = new List<DragPassObject>();
                    }
                    passList.Add(passObj);
                }
            }

            if (passList != null)
            {
                // Copy is used here. The rows leave this list only when the target calls back
                // through the drag-done event.
                this.m_tableManualRec.DoDragDrop(passList, DragDropEffects.Copy);
            }
        }

        #endregion

        #region SCHEDULE DATASET

        /// <summary>
        /// Multi-row drag start for the schedule grid, the same as the manual grid's MouseDown.
        /// </summary>
        private void m_tableScheduleRec_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_tableScheduleRec.SelectedRows.Count > 1)
            {
                SC_startDragSchedule(null);
            }
        }

        private void m_tableSchRec_m_onItemDragEvent(object sender, ItemDragEventArgs e)
        {
            SC_startDragSchedule((DataGridViewRow)e.Item);
        }

        /// <summary>
        /// Mirrors SC_startDragManual for the schedule list, including the connection check, but
        /// tags each object with the "-schedule" suffix.
        /// </summary>
        private void SC_startDragSchedule(DataGridViewRow draggedRow)
        {
            if (!m_p_dataContainer.m_sRecSettingList[m_id].m_isSRecConnected || !m_p_dataContainer.m_sRecSettingList[m_id].m_isSRecAuthorized)
                return;

            List<DataGridViewRow> processRows = SC_generateProcessRowList(m_tableScheduleRec, draggedRow);

            List<DragPassObject> passList = null;
            foreach (DataGridViewRow row in processRows)
            {
                string key = (string)row.Cells[kTableKeyIdx].Value;
                DataRow dr = m_scheduleDataSet.TableRecording.Rows.Find(key);

                if (dr != null)
                {
                    DragPassObject passObj = new DragPassObject();
                    passObj.m_identifier = m_identifier + "-schedule";
                    passObj.m_sender = this;
                    #region copy url ~ serial
                    passObj.m_url = (string)dr[m_scheduleDataSet.TableRecording.ColUrlColumn];
                    passObj.m_displayName = (string)dr[m_scheduleDataSet.TableRecording.ColDisplayNameColumn];
                    passObj.m_frameRate = (string)dr[m_scheduleDataSet.TableRecording.ColFrameRateColumn];
                    passObj.m_frameSize = (string)dr[m_scheduleDataSet.TableRecording.ColFrameSizeColumn];
                    passObj.m_onEventFrameRate = (string)dr[m_scheduleDataSet.TableRecording.ColOnEventFrameRateColumn];
                    passObj.m_onEventFrameSize = (string)dr[m_scheduleDataSet.TableRecording.ColOnEventFrameSizeColumn];
                    passObj.m_onEventRecExt = (string)dr[m_scheduleDataSet.TableRecording.ColOnEventRecExtColumn];
                    passObj.m_onMotionFrameRate = (string)dr[m_scheduleDataSet.TableRecording.ColOnMotionFrameRateColumn];
                    passObj.m_onMotionFrameSize = (string)dr[m_scheduleDataSet.TableRecording.ColOnMotionFrameSizeColumn];
                    passObj.m_onMotionRecExt = (string)dr[m_scheduleDataSet.TableRecording.ColOnMotionRecExtColumn];
                    passObj.m_id = (string)dr[m_scheduleDataSet.TableRecording.ColIdColumn];
                    passObj.m_numSch = (short)dr[m_scheduleDataSet.TableRecording.ColNumSchColumn];
                    passObj.m_schString = (string)dr[m_scheduleDataSet.TableRecording.ColSchStringColumn];
                    passObj.m_serialNum = (string)dr[m_scheduleDataSet.TableRecording.ColSerialNumColumn];
                    passObj.m_serverType = (string)dr[m_scheduleDataSet.TableRecording.ColServerColumn];
                    passObj.m_manualRecSubType = (string)dr[m_scheduleDataSet.TableRecording.ColManualRecSubTypeColumn];
                    passObj.m_usrName = (string)dr[m_scheduleDataSet.TableRecording.ColUsrNameColumn];
                    passObj.m_pwd = (string)dr[m_scheduleDataSet.TableRecording.ColPwdColumn];

                    passObj.m_configurationName = (string)dr[m_scheduleDataSet.TableRecording.ColConfigurationNameColumn];
                    passObj.m_videoCodec = (string)dr[m_scheduleDataSet.TableRecording.ColVideoCodecColumn];
                    passObj.m_videoCodecProfile = (string)dr[m_scheduleDataSet.TableRecording.ColVideoCodecProfileColumn];
                    passObj.m_videoQuality = (string)dr[m_scheduleDataSet.TableRecording.ColVideoQualityColumn];
                    passObj.m_videoStream = (string)dr[m_scheduleDataSet.TableRecording.ColVideoStreamColumn];
                    #endregion
                    if (passList == null)
                    {
                        passList = new List<DragPassObject>();
                    }
                    passList.Add(passObj);
                }
            }

            if (passList != null)
            {
                this.m_tableScheduleRec.DoDragDrop(passList, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Runs on the control the drag started from, after the target has taken the rows. The
        /// identifier suffix tells which of the two lists each row came from, and rows are found by
        /// url.
        /// </summary>
        private void SureRecCameraSettingCtrl_m_onDragDoneEvent(object sender, DragEventArgs e)
        {
            // This is the list the target built, so it holds only the objects the target actually
            // accepted.
            List<DragPassObject> dropDataList = (List<DragPassObject>)e.Data.GetData(typeof(List<DragPassObject>));

            if (dropDataList == null)
                return;

            foreach (DragPassObject dropReqObj in dropDataList)
            {
                // Every object here came from this control, so only the suffix decides which of
                // the two tables the row is removed from.
                if (dropReqObj.m_identifier.Contains("manual"))                 //Determine from where the object is
                {
                    // A url that is no longer in the table is skipped.
                    DataRow dr = m_manualDataSet.TableRecording.Rows.Find(dropReqObj.m_url);
                    if (dr != null)
                    {
                        m_manualDataSet.TableRecording.Rows.Remove(dr);
                    }
                }
                else if (dropReqObj.m_identifier.Contains("schedule"))
                {
                    DataRow dr = m_scheduleDataSet.TableRecording.Rows.Find(dropReqObj.m_url);
                    if (dr != null)
                    {
                        m_scheduleDataSet.TableRecording.Rows.Remove(dr);
                    }
                }
            }

            // Set unconditionally after the removal pass, whether or not any row matched.
            m_isChanged = true;
            m_tableScheduleRec.ClearSelection();
            m_tableManualRec.ClearSelection();

            // Rows have left this recorder, so usage, the bar and the frame rate column are
            // recomputed.
            SC_refreshResource();
        }

        private void m_tableManualRec_DragEnter(object sender, DragEventArgs e)
        {
            if (!m_p_dataContainer.m_sRecSettingList[m_id].m_isSRecConnected || !m_p_dataContainer.m_sRecSettingList[m_id].m_isSRecAuthorized)
                return;

            // GetData returns null when the drag carries some other data type, which the check
            // below turns into no effect.
            List<DragPassObject> dropDataList = (List<DragPassObject>)e.Data.GetData(typeof(List<DragPassObject>));

            // Only the first object is checked, because every object in one drag carries the same
            // identifier. Drops from this manual list and schedule templates are refused here.
            if (dropDataList == null || dropDataList.Count <= 0 ||
                dropDataList[0].m_identifier.Equals(m_identifier + "-manual") ||
                dropDataList[0].m_identifier.Equals(ScheduleTemplateCtrl.SC_getIdentifier()))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Adds dropped cameras to the manual list, reusing or allocating a camera id for each,
        /// then asks the source control to remove the objects that were added.
        /// </summary>
        private void m_tableManualRec_DragDrop(object sender, DragEventArgs e)
        {
            if (!m_p_dataContainer.m_sRecSettingList[m_id].m_isSRecConnected || !m_p_dataContainer.m_sRecSettingList[m_id].m_isSRecAuthorized)
                return;

            List<DragPassObject> passList = (List<DragPassObject>)e.Data.GetData(typeof(List<DragPassObject>));

            // The rejection rules from DragEnter are checked again before anything changes.
            if (passList == null || passList.Count <= 0 ||
                passList[0].m_identifier.Equals(m_identifier + "-manual") ||
                passList[0].m_identifier.Equals(ScheduleTemplateCtrl.SC_getIdentifier()))
            {
                return;
            }

            int camId;
            // Collects only the objects that were actually added, and this is the list handed back
            // to the source for removal.
            List<DragPassObject> dropRequestList = null;

            foreach (DragPassObject passObj in passList)
            {
                // -1 means no id has been chosen yet, and it is reset for every object.
                camId = -1;

                // A move from this recorder's own schedule list keeps its camera id. The schedule
                // row is removed later, when the drag-done callback reaches this control.
                if (passObj.m_identifier.Equals(m_identifier + "-schedule"))
                {
                    // Convert.ToInt16 throws OverflowException if the id does not fit in a short.
                    camId = Convert.ToInt16(passObj.m_id);
                }
                else
                {
                    // A camera from elsewhere is matched by serial number. An existing entry on
                    // this recorder is removed and its id reused, so one camera never appears
                    // twice on the same recorder.
                    DataRow drFound = m_manualDataSet.SS_findRowBySerialNum(passObj.m_serialNum);

                    if (drFound != null)
                    {
                        camId = Convert.ToInt16((drFound[m_manualDataSet.TableRecording.ColIdColumn]));
                        m_manualDataSet.TableRecording.Rows.Remove(drFound);
                    }
                    else
                    {
                        // The schedule list is searched only when the manual list has no match.
                        // The row found there is removed, so the camera moves from schedule to
                        // manual on this recorder and keeps its id.
                        drFound = m_scheduleDataSet.SS_findRowBySerialNum(passObj.m_serialNum);
                        if (drFound != null)
                        {
                            camId = Convert.ToInt16((drFound[m_scheduleDataSet.TableRecording.ColIdColumn]));
                            m_scheduleDataSet.TableRecording.Rows.Remove(drFound);
                        }
                    }

                    // Only when the camera is new to this recorder is a free id looked up. A
                    // negative result means no slot is left.
                    if (camId < 0)
                    {
                        int maxCamNum = m_p_dataContainer.m_sRecSettingList[m_id].m_maxCam;
                        // SC_findFreeId receives both working lists and the recorder's m_maxCam.
                        camId = SureRecSettingDataContainer.SC_findFreeId(m_manualDataSet, m_scheduleDataSet, maxCamNum);
                    }
                }

                if (camId < 0)
                {
                    // FULL
                    System.Windows.Forms.MessageBox.Show(LangTranslator.Translate("This sureREC is full."), LangTranslator.Translate("Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    // The loop stops at the first object without a slot. Objects before it stay
                    // added and are still reported to the source.
                    break;
                }

                SC_addToManual(passObj, camId);
                m_isChanged = true;

                if (dropRequestList == null)
                {
                    dropRequestList = new List<DragPassObject>();
                }
                dropRequestList.Add(passObj);
            }

            // Only objects that were actually added are sent back. The source removes just those
            // rows, so after a "full" break the rest stay where they were.
            if (dropRequestList != null && dropRequestList.Count > 0)
            {
                try
                {
                    // All objects in one drag come from the same control, so the first sender
                    // stands for the whole list.
                    BaseSettingCtrl originalUsrCtrl = (BaseSettingCtrl)(dropRequestList[0].m_sender);

                    // A new DataObject carries only the accepted objects, so the source's
                    // drag-done handler sees this list rather than the original drag data.
                    DataObject data = new DataObject(dropRequestList);
                    DragEventArgs args = new DragEventArgs(data, e.KeyState, e.X, e.Y, DragDropEffects.Move, DragDropEffects.Move);
                    // Asks the source control to remove the moved rows through its drag-done
                    // event, with Move as the effect.
                    originalUsrCtrl.BC_tgrDragDone(this, args);
                }
                catch (Exception)
                {
                }
            }
            // Usage is recomputed even when nothing was added, for example when the first object
            // already hit the full error.
            SC_refreshResource();
        }

        /// <summary>
        /// Fills a manual or schedule row from a drag object and uses server-type defaults where
        /// the frame settings are blank. Both SC_addToManual and SC_addToSchedule use it.
        /// </summary>
        private void SC_dragPassObj2Row(DragPassObject srcDragObj, DataRow tarRow, SureRecDataSet.TableRecordingDataTable dataTable, int camId)
        {
            tarRow[dataTable.ColUrlColumn] = srcDragObj.m_url;
            tarRow[dataTable.ColServerColumn] = srcDragObj.m_serverType;
            tarRow[dataTable.ColSerialNumColumn] = srcDragObj.m_serialNum;
            tarRow[dataTable.ColDisplayNameColumn] = srcDragObj.m_displayName;
            // The id given by the caller replaces any id the drag object carried.
            tarRow[dataTable.ColIdColumn] = camId;
            tarRow[dataTable.ColNumSchColumn] = srcDragObj.m_numSch;
            tarRow[dataTable.ColPwdColumn] = srcDragObj.m_pwd;
            tarRow[dataTable.ColUsrNameColumn] = srcDragObj.m_usrName;
            tarRow[dataTable.ColRecTypeColumn] = srcDragObj.m_recType;
            tarRow[dataTable.ColSchStringColumn] = srcDragObj.m_schString;

            tarRow[dataTable.ColConfigurationNameColumn] = srcDragObj.m_configurationName;
            tarRow[dataTable.ColVideoCodecColumn] = srcDragObj.m_videoCodec;
            tarRow[dataTable.ColVideoCodecProfileColumn] = srcDragObj.m_videoCodecProfile;
            tarRow[dataTable.ColVideoQualityColumn] = srcDragObj.m_videoQuality;
            tarRow[dataTable.ColVideoStreamColumn] = srcDragObj.m_videoStream;

            // An empty sub type falls back to the default mask so the column never stays blank.
            if (srcDragObj.m_manualRecSubType.Equals(""))
                tarRow[dataTable.ColManualRecSubTypeColumn] = "" + ManualRecEventType.DefaultMask;
            else
                tarRow[dataTable.ColManualRecSubTypeColumn] = srcDragObj.m_manualRecSubType;
            // set default framerate and framesize
            TxerTypes txerType = SureRecTools.SC_name2ServerType(srcDragObj.m_serverType);

            // manual recording
            if (!srcDragObj.m_frameRate.Equals("") && !srcDragObj.m_frameSize.Equals(""))
            {
                // Both values must be non-empty to be copied. If either one is blank, both are
                // replaced by the defaults in the switch below.
                tarRow[dataTable.ColFrameRateColumn] = srcDragObj.m_frameRate;
                tarRow[dataTable.ColFrameSizeColumn] = srcDragObj.m_frameSize;
            }
            else
            {
                // Server types not named in this switch leave both frame cells as they were.
                switch (txerType)
                {
                    case TxerTypes.MX:
                    case TxerTypes.MXC:
                    case TxerTypes.MP:
                            tarRow[dataTable.ColFrameRateColumn] = SureRecTools.kDefaultFrameRate;
                            tarRow[dataTable.ColFrameSizeColumn] = SureRecTools.kDefaultResMX;
                            break;
                    case TxerTypes.NX:
                            tarRow[dataTable.ColFrameRateColumn] = SureRecTools.kDefaultFrameRate;
                            tarRow[dataTable.ColFrameSizeColumn] = SureRecTools.kDefaultResNX;
                            break;
                    case TxerTypes.ONVIF:
                            tarRow[dataTable.ColFrameRateColumn] = SureRecTools.kDefaultFrameRate;
                            tarRow[dataTable.ColFrameSizeColumn] = SureRecTools.kDefaultResONVIF;
                            break;
                }
            }


            // schedule recording
            if (!srcDragObj.m_onEventFrameRate.Equals("") && !srcDragObj.m_onEventFrameSize.Equals("") && !srcDragObj.m_onEventRecExt.Equals("") &&
                !srcDragObj.m_onMotionFrameRate.Equals("") && !srcDragObj.m_onMotionFrameSize.Equals("") && !srcDragObj.m_onMotionRecExt.Equals(""))
            {
                // The six schedule values are copied only as a complete set. A single blank among
                // them replaces all six with defaults.
                tarRow[dataTable.ColOnEventFrameRateColumn] = srcDragObj.m_onEventFrameRate;
                tarRow[dataTable.ColOnEventFrameSizeColumn] = srcDragObj.m_onEventFrameSize;
                tarRow[dataTable.ColOnEventRecExtColumn] = srcDragObj.m_onEventRecExt;

                tarRow[dataTable.ColOnMotionFrameRateColumn] = srcDragObj.m_onMotionFrameRate;
                tarRow[dataTable.ColOnMotionFrameSizeColumn] = srcDragObj.m_onMotionFrameSize;
                tarRow[dataTable.ColOnMotionRecExtColumn] = srcDragObj.m_onMotionRecExt;
            }
            else
            {
                // default value
                tarRow[dataTable.ColOnEventFrameRateColumn] = SureRecTools.kDefaultFrameRate;
                tarRow[dataTable.ColOnEventRecExtColumn] = "0";

                tarRow[dataTable.ColOnMotionFrameRateColumn] = SureRecTools.kDefaultFrameRate;
                tarRow[dataTable.ColOnMotionRecExtColumn] = "0";

                // As with the manual defaults, unlisted server types leave both frame size cells
                // as they were, while the rates and extensions above are still set.
                switch (txerType)
                {
                    case TxerTypes.MX:
                    case TxerTypes.MXC:
                    case TxerTypes.MP:
                        {
                            tarRow[dataTable.ColOnEventFrameSizeColumn] = SureRecTools.kDefaultResMX;
                            tarRow[dataTable.ColOnMotionFrameSizeColumn] = SureRecTools.kDefaultResMX;
                        }
                        break;
                    case TxerTypes.NX:
                        {
                            tarRow[dataTable.ColOnEventFrameSizeColumn] = SureRecTools.kDefaultResNX;
                            tarRow[dataTable.ColOnMotionFrameSizeColumn] = SureRecTools.kDefaultResNX;
                        }
                        break;
                    case TxerTypes.ONVIF:
                        {
                            tarRow[dataTable.ColOnEventFrameSizeColumn] = SureRecTools.kDefaultResONVIF;
                            tarRow[dataTable.ColOnMotionFrameSizeColumn] = SureRecTools.kDefaultResONVIF;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// camId is chosen by the caller, and this method only places the data under that id.
        /// </summary>
        private void SC_addToManual(DragPassObject dragObj, int camId)
        {
            bool isNew;

            // A row already holding this camera id is overwritten in place instead of adding a
            // second row with the same id.
            DataRow drFound = m_manualDataSet.SS_findRowById(camId);
            if (drFound == null)
            {
                drFound = m_manualDataSet.TableRecording.NewRow();
                isNew = true;
            }
            else
            {
                isNew = false;
            }

            // The row is filled before Rows.Add because Add checks the table's key and constraints
            // at that moment.
            SC_dragPassObj2Row(dragObj, drFound, m_manualDataSet.TableRecording, camId);
            if (isNew)
            {
                m_manualDataSet.TableRecording.Rows.Add(drFound);
            }
        }

        private void m_tableSchRec_DragEnter(object sender, DragEventArgs e)
        {
            if (!m_p_dataContainer.m_sRecSettingList[m_id].m_isSRecConnected || !m_p_dataContainer.m_sRecSettingList[m_id].m_isSRecAuthorized)
                return;

            List<DragPassObject> dropDataList = (List<DragPassObject>)e.Data.GetData(typeof(List<DragPassObject>));

            // Unlike the manual list, templates are accepted here. They are applied to the row
            // under the cursor.
            if (dropDataList == null || dropDataList.Count <= 0 || dropDataList[0].m_identifier.Equals(m_identifier + "-schedule"))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Handles two kinds of drop. Template objects update the schedule row under the cursor,
        /// and camera objects are added or moved into the schedule list the same way as in the
        /// manual drop.
        /// </summary>
        private void m_tableSchRec_DragDrop(object sender, DragEventArgs e)
        {
            if (!m_p_dataContainer.m_sRecSettingList[m_id].m_isSRecConnected || !m_p_dataContainer.m_sRecSettingList[m_id].m_isSRecAuthorized)
                return;

            List<DragPassObject> passList = (List<DragPassObject>)e.Data.GetData(typeof(List<DragPassObject>));

            if (passList == null || passList.Count <= 0 || passList[0].m_identifier.Equals(m_identifier + "-schedule"))
            {
                return;
            }

            int camId;
            List<DragPassObject> dropRequestList = null;

            foreach (DragPassObject passObj in passList)
            {
                // Template objects apply to a single existing row and are never added to
                // dropRequestList, so the template source is never asked to remove anything.
                if (passObj.m_identifier.Equals(ScheduleTemplateCtrl.SC_getIdentifier()))
                {
                    // Drop coordinates are in screen space and must be converted before the hit
                    // test. A drop below the last row gives a negative RowIndex and is ignored.
                    Point p = m_tableScheduleRec.PointToClient(new Point(e.X, e.Y));
                    DataGridView.HitTestInfo hitInfo = m_tableScheduleRec.HitTest(p.X, p.Y);

                    if (hitInfo.RowIndex >= 0)
                    {
                        DataGridViewRow tableRow = m_tableScheduleRec.Rows[hitInfo.RowIndex];
                        string key = (string)tableRow.Cells[kTableKeyIdx].Value;
                        DataRow dr = null;
                        dr = m_scheduleDataSet.TableRecording.Rows.Find(key);

                        if (dr != null)
                        {
                            // check template compatibility
                            bool isCompatible = false;
                            // An MX template may go onto an MXC camera. Every other pairing needs
                            // an exact server type match.
                            if (passObj.m_serverType == "MX" && (string)dr[m_scheduleDataSet.TableRecording.ColServerColumn] == "MXC")
                            {
                                isCompatible = true;
                            }

                            // Example: an MX template on an MXC row passes through isCompatible.
                            // An MXC template on an MX row fails both tests and shows the error.
                            if (isCompatible || passObj.m_serverType.Equals((string)dr[m_scheduleDataSet.TableRecording.ColServerColumn]))
                            {
                                // same server type
                                dr[m_scheduleDataSet.TableRecording.ColSchStringColumn] = passObj.m_schString;

                                dr[m_scheduleDataSet.TableRecording.ColOnEventFrameRateColumn] = passObj.m_onEventFrameRate;
                                dr[m_scheduleDataSet.TableRecording.ColOnEventFrameSizeColumn] = passObj.m_onEventFrameSize;
                                dr[m_scheduleDataSet.TableRecording.ColOnEventRecExtColumn] = passObj.m_onEventRecExt;

                                dr[m_scheduleDataSet.TableRecording.ColOnMotionFrameRateColumn] = passObj.m_onMotionFrameRate;
                                dr[m_scheduleDataSet.TableRecording.ColOnMotionFrameSizeColumn] = passObj.m_onMotionFrameSize;
                                dr[m_scheduleDataSet.TableRecording.ColOnMotionRecExtColumn] = passObj.m_onMotionRecExt;

                                dr[m_scheduleDataSet.TableRecording.ColConfigurationNameColumn] = passObj.m_configurationName;
                                dr[m_scheduleDataSet.TableRecording.ColVideoCodecColumn] = passObj.m_videoCodec;
                                dr[m_scheduleDataSet.TableRecording.ColVideoCodecProfileColumn] = passObj.m_videoCodecProfile;
                                dr[m_scheduleDataSet.TableRecording.ColVideoQualityColumn] = passObj.m_videoQuality;
                                dr[m_scheduleDataSet.TableRecording.ColVideoStreamColumn] = passObj.m_videoStream;

                                // Refreshing here shows the template name on the row immediately,
                                // and the refresh after the loop repeats it.
                                SC_refreshScheduleTemplateDisplay();

                                m_isChanged = true;
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(LangTranslator.Translate("Template cannot apply to this camera. (Incompatible camera type)"), LangTranslator.Translate("Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                else
                {
                    camId = -1;

                    if (passObj.m_identifier.Equals(m_identifier + "-manual"))
                    {
                        // A move from this recorder's manual list keeps its id. The manual row is
                        // removed through the drag-done callback.
                        camId = Convert.ToInt16(passObj.m_id);
                    }
                    else
                    {
                        DataRow drFound = m_manualDataSet.SS_findRowBySerialNum(passObj.m_serialNum);

                        if (drFound != null)
                        {
                            camId = Convert.ToInt16((drFound[m_manualDataSet.TableRecording.ColIdColumn]));
                            m_manualDataSet.TableRecording.Rows.Remove(drFound);
                        }
                        else
                        {
                            drFound = m_scheduleDataSet.SS_findRowBySerialNum(passObj.m_serialNum);
                            if (drFound != null)
                            {
                                camId = Convert.ToInt16((drFound[m_scheduleDataSet.TableRecording.ColIdColumn]));
                                m_scheduleDataSet.TableRecording.Rows.Remove(drFound);
                            }
                        }

                        if (camId < 0)
                        {
                            int maxCamNum = m_p_dataContainer.m_sRecSettingList[m_id].m_maxCam;
                            camId = SureRecSettingDataContainer.SC_findFreeId(m_manualDataSet, m_scheduleDataSet, maxCamNum);
                        }
                    }

                    if (camId < 0)
                    {
                        // FULL
                        System.Windows.Forms.MessageBox.Show(LangTranslator.Translate("This sureREC is full."), LangTranslator.Translate("Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        // As in the manual drop, break leaves the earlier objects added and
                        // reported.
                        break;
                    }

                    // Unlike the manual drop, m_isChanged is not set for each object here but once
                    // after the loop.
                    SC_addToSchedule(passObj, camId);

                    if (dropRequestList == null)
                    {
                        dropRequestList = new List<DragPassObject>();
                    }
                    dropRequestList.Add(passObj);
                }
            }

            if (dropRequestList != null && dropRequestList.Count > 0)
            {
                try
                {
                    BaseSettingCtrl originalUsrCtrl = (BaseSettingCtrl)(dropRequestList[0].m_sender);
                    DataObject data = new DataObject(dropRequestList);
                    DragEventArgs args = new DragEventArgs(data, e.KeyState, e.X, e.Y, DragDropEffects.Move, DragDropEffects.Move);
                    originalUsrCtrl.BC_tgrDragDone(this, args);
                }
                catch (Exception)
                {
                }
            }

            // The change flag is set after any accepted schedule drop, even one where no row was
            // altered.
            m_isChanged = true;

            // Both refreshes run: resources because rows have moved, and display names because the
            // added rows carry schedule data.
            SC_refreshResource();
            SC_refreshScheduleTemplateDisplay();
        }

        /// <summary>
        /// Schedule-list counterpart of SC_addToManual. A row with the same camera id is
        /// overwritten in place; otherwise a new row is added.
        /// </summary>
        private void SC_addToSchedule(DragPassObject dragObj, int camId)
        {
            bool isNew;

            DataRow drFound = m_scheduleDataSet.SS_findRowById(camId);
            if (drFound == null)
            {
                drFound = m_scheduleDataSet.TableRecording.NewRow();
                isNew = true;
            }
            else
            {
                isNew = false;
            }

            SC_dragPassObj2Row(dragObj, drFound, m_scheduleDataSet.TableRecording, camId);
            if (isNew)
            {
                m_scheduleDataSet.TableRecording.Rows.Add(drFound);
            }
        }
        #endregion

        #region MANUAL/SCHEDULE SETTING FORM
        private void m_tableManualRec_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header (row -1) or the row header (column -1) are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) 
            { 
                return; 
            }

            // Only the grid being edited keeps a selection.
            m_tableScheduleRec.ClearSelection();

            int row = e.RowIndex;
            string key = SC_getTableRowKey(m_tableManualRec, row);

            Dictionary<NXRRecordingResolution, int> resolutionResourceRatios = m_p_dataContainer.m_sRecSettingList[m_id].ResolutionResourceRatios;
            DataRow dr = m_manualDataSet.TableRecording.Rows.Find(key);
            TxerTypes svrType = SC_getTableRowTXerType(m_tableManualRec, row);

            // Manual Setting Form
            if (m_manualSettingForm == null || m_manualSettingForm.IsDisposed)
            {
                m_manualSettingForm = new ManualSettingForm();
            }

            bool isResetBound = false;
            if (!m_manualSettingForm.Visible)
            {
                // On first show the form is placed at the screen position of the parent's top-left
                // corner. A form that is already open keeps its place.
                Rectangle formBound = m_manualSettingForm.Bounds;
                Rectangle parentBound = this.RectangleToScreen(this.Parent.Bounds);
                formBound.X = parentBound.X;
                formBound.Y = parentBound.Y;
                m_manualSettingForm.Bounds = formBound;
                m_manualSettingForm.Visible = true;
                m_manualSettingForm.TopMost = true;
                isResetBound = true;

            }
            else
            {
                m_manualSettingForm.BringToFront();
                isResetBound = false;
            }

            // A freshly shown form always loads the clicked row. An already visible form first
            // asks MF_checkSavePreviousIfAny, so pending edits to the previous row can stop the
            // switch.
            if (isResetBound || m_manualSettingForm.MF_checkSavePreviousIfAny())
            {
                // The form works directly on the working manual dataset and the row key. It gets
                // SC_onManualSettingUpdated as its callback, which flags the change and refreshes
                // usage.
                m_manualSettingForm.MF_setEditInfo(
                    m_p_dataContainer,
                    m_id,
                    m_sRecNameLb.Text,
                    m_manualDataSet,
                    key,
                    m_totalResource,
                    m_usedMinResource,
                    m_usedMaxResource,
                    resolutionResourceRatios,
                    m_svrType2FrameLimit,
                    SC_onManualSettingUpdated);
            }
        }

        /// <summary>
        /// Shared callback for the manual form and both set-all menus. Every call counts as a
        /// change.
        /// </summary>
        private void SC_onManualSettingUpdated()
        {
            m_isChanged = true;
            SC_refreshResource();
        }

        private void m_tableScheduleRec_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            m_tableManualRec.ClearSelection();

            // Schedule Setting Form
            if (m_scheduleSettingForm == null || m_scheduleSettingForm.IsDisposed)
            {
                m_scheduleSettingForm = new ScheduleSettingForm();
                // m_talneRo is passed only when the form is created, so a form that already exists
                // keeps the value it was given.
                m_scheduleSettingForm.SetONVIF(m_talneRo);

            }
            if (!m_scheduleSettingForm.Visible)
            {
                Rectangle formBound = m_scheduleSettingForm.Bounds;
                Rectangle parentBound = this.RectangleToScreen(this.Parent.Bounds);
                formBound.X = parentBound.X;
                formBound.Y = parentBound.Y;
                
                m_scheduleSettingForm.Bounds = formBound;
                m_scheduleSettingForm.Visible = true;
                m_scheduleSettingForm.TopMost = true;
            }
            else
            {
                m_scheduleSettingForm.BringToFront();
            }

            int row = e.RowIndex;
            string key = SC_getTableRowKey(m_tableScheduleRec, row);
            Dictionary<NXRRecordingResolution, int> resolutionResourceRatios = m_p_dataContainer.m_sRecSettingList[m_id].ResolutionResourceRatios;
            // Unlike the manual form, the schedule form is loaded with the clicked row every time.
            m_scheduleSettingForm.SF_setEditInfo(
                m_p_dataContainer.m_nxrs[m_id],
                m_sRecNameLb.Text,
                m_scheduleDataSet,
                key,
                m_totalResource,
                m_usedMinResource,
                m_usedMaxResource,
                resolutionResourceRatios,
                m_p_dataContainer,
                m_id,
                m_svrType2FrameLimit,
                SC_onScheduleSettingUpdated);
        }

        /// <summary>
        /// The change flag is raised only when the form reports a change, but both displays are
        /// refreshed either way.
        /// </summary>
        private void SC_onScheduleSettingUpdated(bool isSettingChanged, bool isAdvSettingChanged)
        {
            if (isSettingChanged || isAdvSettingChanged)
            {
                m_isChanged = true;
            }
            SC_refreshResource();
            SC_refreshScheduleTemplateDisplay();
        }        

        #endregion

        #region SELECTION CHANGED

        /// <summary>
        /// Reads the hidden url cell, which is the primary key that Rows.Find uses.
        /// </summary>
        private string SC_getTableRowKey(MyDataGridView table, int row)
        {
            return (string)(table.Rows[row].Cells[kTableKeyIdx].Value);
        }

        private TxerTypes SC_getTableRowTXerType(MyDataGridView table, int row)
        {
            // Any server text other than "ONVIF" is treated as GarraRex_MX.
            if (table.Rows[row].Cells[kTableTxerIdx].Value.ToString() == "ONVIF")
            {
                return TxerTypes.ONVIF;
            }
            else
            {
                return TxerTypes.MX;
            }
        }

        #endregion

        #region CLOSE ORDER

        /// <summary>
        /// Because the forms are shared, closing any one control closes them even if another
        /// instance opened them.
        /// </summary>
        void SureRecCameraSettingCtrl_m_onCloseEvent(object sender)
        {
            // The Visible checks skip forms that are already hidden or closed.
            if (m_manualSettingForm != null && m_manualSettingForm.Visible)
            {
                m_manualSettingForm.Close();
            }

            if (m_scheduleSettingForm != null && m_scheduleSettingForm.Visible)
            {
                m_scheduleSettingForm.Close();
            }
        }

        #endregion

        #region DESELECT ITEMS
        private void m_tableManualRec_Leave(object sender, EventArgs e)
        {
            // Clearing on leave stops a stale multi-selection from being dragged on the next
            // press.
            this.m_tableManualRec.ClearSelection();
        }

        private void m_tableScheduleRec_Leave(object sender, EventArgs e)
        {
            this.m_tableScheduleRec.ClearSelection();
        }
        #endregion

        private void m_tableManualRec_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // A freshly bound grid starts with nothing selected, so a multi-row selection cannot
            // start a drag on the next press.
            m_tableManualRec.ClearSelection();
            m_tableScheduleRec.ClearSelection();

            // Any exception from sorting is logged and not rethrown, so binding completes with the
            // grids possibly unsorted.
            try
            {
                // The name sort is applied only while no column is sorted, so a sort chosen by the
                // user survives rebinding.
                if (m_tableManualRec.SortedColumn == null && m_tableManualRec.Rows.Count > 0)
                    m_tableManualRec.Sort(ColDisplayName, ListSortDirection.Ascending);
                if (m_tableScheduleRec.SortedColumn == null && m_tableScheduleRec.Rows.Count > 0)
                    m_tableScheduleRec.Sort(colDisplayNameDataGridViewTextBoxColumn, ListSortDirection.Ascending);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Both result and the return value carry the outcome, so a caller can collect across
        /// several controls. A url is added for each schedule row whose schedule string is empty.
        /// </summary>
        public CheckResult SC_checkEntries(ref List<string> urls, ref CheckResult result)
        {
            // Only the schedule working list is checked. Example: with result Normal and two rows
            // where the second has an empty schedule string, result becomes EmptySchedule and urls
            // gains that row's url.
            DataRowCollection rowCollection = m_scheduleDataSet.TableRecording.Rows;

            for (int i = 0; i < rowCollection.Count; i++)
            {
                object schStrOb = rowCollection[i][m_scheduleDataSet.TableRecording.ColSchStringColumn];
                // The cast below throws if the cell holds DBNull, because that is not null.
                if (schStrOb == null || ((string)schStrOb).Equals(""))
                {
                    // A result that is neither Normal nor EmptySchedule is left unchanged, and no
                    // urls are added.
                    if (result == CheckResult.Normal)
                    {
                        result = CheckResult.EmptySchedule;
                    }

                    if (result == CheckResult.EmptySchedule)
                    {
                        urls.Add((string)rowCollection[i][m_scheduleDataSet.TableRecording.ColUrlColumn]);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Repeats the constructor's translation when the control first loads.
        /// </summary>
        private void SureRecCameraSettingCtrl_Load(object sender, EventArgs e)
        {
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        private void m_tableManualRec_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                
                // Column 4 is frame rate and 3 is frame size in the manual grid's designer order.
                if (e.ColumnIndex ==4)
                    contextMenuStripSetAllFrameRate.Show(System.Windows.Forms.Cursor.Position);
                else if (e.ColumnIndex ==3)
                    contextMenuStripSetAllFrameSize.Show(System.Windows.Forms.Cursor.Position);
                
            }
        }

        //setall framerate setting
        private void toolStripMenuItemSetAllFrameRateAuto_Click(object sender, EventArgs e)
        {
            // ONE is kept if the sender is not in the list. All frame rate items share this
            // handler.
            NXRRecordingFrameRate framerate = NXRRecordingFrameRate.x1;
            
            // Example: clicking "5 FPS" finds that item in the array and sets x5, which
            // SC_frameRate2name turns into the stored name.
            for (int i = 0; i < m_setAllFrameRateList.Length; i++)
            {
                if (m_setAllFrameRateList[i] == (ToolStripMenuItem)sender)
                {
                    if (m_setAllFrameRateList[i] == toolStripMenuItemSetAllFrameRateAuto)
                    {
                        framerate = NXRRecordingFrameRate.Auto;
                    }
                    else if (m_setAllFrameRateList[i] == toolStripMenuItemSetAllFrameRate1)
                    {
                        framerate = NXRRecordingFrameRate.x1;
                    }
                    else if (m_setAllFrameRateList[i] == toolStripMenuItemSetAllFrameRate2)
                    {
                        framerate = NXRRecordingFrameRate.x2;
                    }
                    else if (m_setAllFrameRateList[i] == toolStripMenuItemSetAllFrameRate3)
                    {
                        framerate = NXRRecordingFrameRate.x3;
                    }
                    else if (m_setAllFrameRateList[i] == toolStripMenuItemSetAllFrameRate4)
                    {
                        framerate = NXRRecordingFrameRate.x4;
                    }
                    else if (m_setAllFrameRateList[i] == toolStripMenuItemSetAllFrameRate5)
                    {
                        framerate = NXRRecordingFrameRate.x5;
                    }
                    else if (m_setAllFrameRateList[i] == toolStripMenuItemSetAllFrameRate12)
                    {
                        framerate = NXRRecordingFrameRate.x12;
                    }
                    break;
                }
            }
            ManualRecEventType rectype = new ManualRecEventType();
            // Every row's manual sub type is reset to the same mask along with the new rate.
            rectype.SetManualEventTypeMask(true, false, false);
            // Rows are read from the data table by grid index. The grid may be sorted differently,
            // but every row is written, so the order does not matter.
            for (int j = 0; j < m_tableManualRec.Rows.Count; j++)
            {
                DataRow dr = m_manualDataSet.TableRecording.Rows[j];
                // Rates are stored as names, the same form that SC_name2FrameRate reads back when
                // templates are matched.
                dr[m_manualDataSet.TableRecording.ColFrameRateColumn] = SureRecTools.SC_frameRate2name(framerate);
                dr[m_manualDataSet.TableRecording.ColManualRecSubTypeColumn] = "" + rectype.ManualEventTypeMask;
            }
            // Flags the change and recomputes usage for the new rates.
            SC_onManualSettingUpdated();
        }
        
        ////set all framesize setting
        private void toolStripMenuItemSetAllFrameSizeHigh_Click(object sender, EventArgs e)
        {
            NXRRecordingResolution rs = NXRRecordingResolution.HD;
            bool isHigh = true;
            for (int i = 0; i < m_setAllFrameSizeList.Length; i++)
            {
                if (m_setAllFrameSizeList[i] == (ToolStripMenuItem)sender)
                {
                    if (m_setAllFrameSizeList[i] == toolStripMenuItemSetAllFrameSizeHigh)
                    {
                        isHigh = true;
                    }
                    else if (m_setAllFrameSizeList[i] == toolStripMenuItemSetAllFrameSizeLow)
                    {
                        isHigh = false;
                    }
                    break;
                }
            }
            TxerTypes type = TxerTypes.MX;
            ManualRecEventType rectype = new ManualRecEventType();
            rectype.SetManualEventTypeMask(true, false, false);
            // Every manual row is written, including ones whose server type the switch does not
            // list.
            for (int j = 0; j < m_tableManualRec.Rows.Count; j++)
            {
                DataRow dr = m_manualDataSet.TableRecording.Rows[j];
                // Each row's server text is parsed, and the result picks both the resolution and
                // the naming used for the frame size.
                type = SureRecTools.SC_name2ServerType((string)(dr[m_manualDataSet.TableRecording.ColServerColumn]));

                // Example: High gives Full for NX and MP4 rows and HD for the other listed types.
                // Low gives Quad for NX and Full for all other listed types.
                if (isHigh)
                {
                    switch (type)
                    {
                        case TxerTypes.MP4:
                            rs = NXRRecordingResolution.Full;
                            break;
                        case TxerTypes.MP8:
                            rs = NXRRecordingResolution.HD;
                            break;
                        case TxerTypes.MX:
                        case TxerTypes.MXC:
                        case TxerTypes.ONVIF:
                        case TxerTypes.MP:
                        case TxerTypes.MQ:
                            rs = NXRRecordingResolution.HD;
                            break;
                        case TxerTypes.NX:
                            rs = NXRRecordingResolution.Full;
                            break;
                    }
                }
                else
                {
                    switch (type)
                    {
                        case TxerTypes.MX:
                        case TxerTypes.MXC:
                        case TxerTypes.ONVIF:
                        case TxerTypes.MP:
                        case TxerTypes.MQ:
                        case TxerTypes.MP4:
                        case TxerTypes.MP8:
                            rs = NXRRecordingResolution.Full;
                            break;
                        case TxerTypes.NX:
                            rs = NXRRecordingResolution.Quad;
                            break;
                    }
                }
                // The frame size name depends on the server type as well as the resolution.
                dr[m_manualDataSet.TableRecording.ColFrameSizeColumn] = SureRecTools.SC_frameSize2name(rs,type);
                dr[m_manualDataSet.TableRecording.ColManualRecSubTypeColumn] = "" + rectype.ManualEventTypeMask;
            }
            
            // Flags the change and recomputes usage, since frame size affects resource cost
            // through the resolution ratios.
            SC_onManualSettingUpdated();
        }

        private void m_tableManualRec_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }
   }
}
