namespace sureRECSetting
{
    partial class SureRECStatusCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.m_sRecStatusGV = new System.Windows.Forms.DataGridView();
            this.m_sRecStatusDataSet = new VV.Recording.sureRECSetting.SureRecDataSet();
            this.m_sRecStatusBSource = new System.Windows.Forms.BindingSource(this.components);
            this.colSureRecIdentifierDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerialNumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisplayNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUrlDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConnectStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSettingStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecordingStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_sRecStatusGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sRecStatusDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sRecStatusBSource)).BeginInit();
            this.SuspendLayout();
            // 
            // m_sRecStatusGV
            // 
            this.m_sRecStatusGV.AllowUserToAddRows = false;
            this.m_sRecStatusGV.AllowUserToDeleteRows = false;
            this.m_sRecStatusGV.AllowUserToResizeRows = false;
            this.m_sRecStatusGV.AutoGenerateColumns = false;
            this.m_sRecStatusGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_sRecStatusGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSureRecIdentifierDataGridViewTextBoxColumn,
            this.colSerialNumDataGridViewTextBoxColumn,
            this.colDisplayNameDataGridViewTextBoxColumn,
            this.colUrlDataGridViewTextBoxColumn,
            this.colConnectStatusDataGridViewTextBoxColumn,
            this.colSettingStatusDataGridViewTextBoxColumn,
            this.colRecordingStatusDataGridViewTextBoxColumn});
            this.m_sRecStatusGV.DataSource = this.m_sRecStatusBSource;
            this.m_sRecStatusGV.Location = new System.Drawing.Point(45, 50);
            this.m_sRecStatusGV.Name = "m_sRecStatusGV";
            this.m_sRecStatusGV.ReadOnly = true;
            this.m_sRecStatusGV.RowHeadersVisible = false;
            this.m_sRecStatusGV.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_sRecStatusGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_sRecStatusGV.Size = new System.Drawing.Size(800, 431);
            this.m_sRecStatusGV.TabIndex = 0;
            // 
            // m_sRecStatusDataSet
            // 
            this.m_sRecStatusDataSet.DataSetName = "SureRecDataSet";
            this.m_sRecStatusDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // m_sRecStatusBSource
            // 
            this.m_sRecStatusBSource.DataMember = "TableStatus";
            this.m_sRecStatusBSource.DataSource = this.m_sRecStatusDataSet;
            // 
            // colSureRecIdentifierDataGridViewTextBoxColumn
            // 
            this.colSureRecIdentifierDataGridViewTextBoxColumn.DataPropertyName = "ColSureRecIdentifier";
            this.colSureRecIdentifierDataGridViewTextBoxColumn.HeaderText = "sureREC";
            this.colSureRecIdentifierDataGridViewTextBoxColumn.Name = "colSureRecIdentifierDataGridViewTextBoxColumn";
            this.colSureRecIdentifierDataGridViewTextBoxColumn.ReadOnly = true;
            this.colSureRecIdentifierDataGridViewTextBoxColumn.Width = 80;
            // 
            // colSerialNumDataGridViewTextBoxColumn
            // 
            this.colSerialNumDataGridViewTextBoxColumn.DataPropertyName = "ColSerialNum";
            this.colSerialNumDataGridViewTextBoxColumn.HeaderText = "ColSerialNum";
            this.colSerialNumDataGridViewTextBoxColumn.Name = "colSerialNumDataGridViewTextBoxColumn";
            this.colSerialNumDataGridViewTextBoxColumn.ReadOnly = true;
            this.colSerialNumDataGridViewTextBoxColumn.Visible = false;
            // 
            // colDisplayNameDataGridViewTextBoxColumn
            // 
            this.colDisplayNameDataGridViewTextBoxColumn.DataPropertyName = "ColDisplayName";
            this.colDisplayNameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.colDisplayNameDataGridViewTextBoxColumn.Name = "colDisplayNameDataGridViewTextBoxColumn";
            this.colDisplayNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // colUrlDataGridViewTextBoxColumn
            // 
            this.colUrlDataGridViewTextBoxColumn.DataPropertyName = "ColUrl";
            this.colUrlDataGridViewTextBoxColumn.HeaderText = "Url";
            this.colUrlDataGridViewTextBoxColumn.Name = "colUrlDataGridViewTextBoxColumn";
            this.colUrlDataGridViewTextBoxColumn.ReadOnly = true;
            this.colUrlDataGridViewTextBoxColumn.Width = 150;
            // 
            // colConnectStatusDataGridViewTextBoxColumn
            // 
            this.colConnectStatusDataGridViewTextBoxColumn.DataPropertyName = "ColConnectStatus";
            this.colConnectStatusDataGridViewTextBoxColumn.HeaderText = "Status";
            this.colConnectStatusDataGridViewTextBoxColumn.Name = "colConnectStatusDataGridViewTextBoxColumn";
            this.colConnectStatusDataGridViewTextBoxColumn.ReadOnly = true;
            this.colConnectStatusDataGridViewTextBoxColumn.Width = 80;
            // 
            // colSettingStatusDataGridViewTextBoxColumn
            // 
            this.colSettingStatusDataGridViewTextBoxColumn.DataPropertyName = "ColSettingStatus";
            this.colSettingStatusDataGridViewTextBoxColumn.HeaderText = "Setting (size/fps)";
            this.colSettingStatusDataGridViewTextBoxColumn.Name = "colSettingStatusDataGridViewTextBoxColumn";
            this.colSettingStatusDataGridViewTextBoxColumn.ReadOnly = true;
            this.colSettingStatusDataGridViewTextBoxColumn.Width = 110;
            // 
            // colRecordingStatusDataGridViewTextBoxColumn
            // 
            this.colRecordingStatusDataGridViewTextBoxColumn.DataPropertyName = "ColRecordingStatus";
            this.colRecordingStatusDataGridViewTextBoxColumn.HeaderText = "Recording (size/fps)";
            this.colRecordingStatusDataGridViewTextBoxColumn.Name = "colRecordingStatusDataGridViewTextBoxColumn";
            this.colRecordingStatusDataGridViewTextBoxColumn.ReadOnly = true;
            this.colRecordingStatusDataGridViewTextBoxColumn.Width = 110;
            // 
            // SureRECStatusCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_sRecStatusGV);
            this.Name = "SureRECStatusCtrl";
            this.Size = new System.Drawing.Size(943, 547);
            ((System.ComponentModel.ISupportInitialize)(this.m_sRecStatusGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sRecStatusDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sRecStatusBSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView m_sRecStatusGV;
        private System.Windows.Forms.BindingSource m_sRecStatusBSource;
        private VV.Recording.sureRECSetting.SureRecDataSet m_sRecStatusDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSureRecIdentifierDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerialNumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUrlDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConnectStatusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSettingStatusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordingStatusDataGridViewTextBoxColumn;
    }
}
