namespace VV
{
    partial class SiteMapTableForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.siteMapTableDataGridView = new System.Windows.Forms.DataGridView();
            this.column_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mapName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_descrip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Site_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.videoViewColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.siteMapTableDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // siteMapTableDataGridView
            // 
            this.siteMapTableDataGridView.AllowUserToAddRows = false;
            this.siteMapTableDataGridView.AllowUserToDeleteRows = false;
            this.siteMapTableDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.siteMapTableDataGridView.BackgroundColor = System.Drawing.SystemColors.Info;
            this.siteMapTableDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.siteMapTableDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_ID,
            this.mapName,
            this.Column_descrip,
            this.Site_name,
            this.videoViewColumn,
            this.Column_type});
            this.siteMapTableDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteMapTableDataGridView.Location = new System.Drawing.Point(0, 0);
            this.siteMapTableDataGridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.siteMapTableDataGridView.MultiSelect = false;
            this.siteMapTableDataGridView.Name = "siteMapTableDataGridView";
            this.siteMapTableDataGridView.ReadOnly = true;
            this.siteMapTableDataGridView.RowTemplate.Height = 24;
            this.siteMapTableDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.siteMapTableDataGridView.Size = new System.Drawing.Size(739, 437);
            this.siteMapTableDataGridView.TabIndex = 0;
            this.siteMapTableDataGridView.DoubleClick += new System.EventHandler(this.siteMapTableDataGridView_DoubleClick);
            // 
            // column_ID
            // 
            this.column_ID.HeaderText = "ID";
            this.column_ID.Name = "column_ID";
            this.column_ID.ReadOnly = true;
            // 
            // mapName
            // 
            this.mapName.HeaderText = "Name";
            this.mapName.Name = "mapName";
            this.mapName.ReadOnly = true;
            // 
            // Column_descrip
            // 
            this.Column_descrip.HeaderText = "Description";
            this.Column_descrip.Name = "Column_descrip";
            this.Column_descrip.ReadOnly = true;
            // 
            // Site_name
            // 
            this.Site_name.HeaderText = "Associated Site";
            this.Site_name.Name = "Site_name";
            this.Site_name.ReadOnly = true;
            // 
            // videoViewColumn
            // 
            this.videoViewColumn.HeaderText = "Associated Video View";
            this.videoViewColumn.Name = "videoViewColumn";
            this.videoViewColumn.ReadOnly = true;
            // 
            // Column_type
            // 
            this.Column_type.HeaderText = "Type";
            this.Column_type.Name = "Column_type";
            this.Column_type.ReadOnly = true;
            // 
            // SiteMapTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 437);
            this.Controls.Add(this.siteMapTableDataGridView);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "SiteMapTableForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Site map table";
            this.Shown += new System.EventHandler(this.SiteMapTableForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SiteMapTableForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.siteMapTableDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView siteMapTableDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn mapName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_descrip;
        private System.Windows.Forms.DataGridViewTextBoxColumn Site_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn videoViewColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_type;
    }
}
