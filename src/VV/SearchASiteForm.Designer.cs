namespace VV
{
    partial class SearchASiteForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.keyWordTextBox = new System.Windows.Forms.TextBox();
            this.searchBtn = new System.Windows.Forms.Button();
            this.resultListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.label4 = new System.Windows.Forms.Label();
            this.selectSiteBtn = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.lblDoubleClickHints = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(19, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 18);
            this.label3.TabIndex = 10;
            this.label3.Text = "Keyword:";
            // 
            // keyWordTextBox
            // 
            this.keyWordTextBox.Location = new System.Drawing.Point(89, 7);
            this.keyWordTextBox.Name = "keyWordTextBox";
            this.keyWordTextBox.Size = new System.Drawing.Size(557, 21);
            this.keyWordTextBox.TabIndex = 1;
            this.keyWordTextBox.TextChanged += new System.EventHandler(this.keyWordTextBox_TextChanged);
            // 
            // searchBtn
            // 
            this.searchBtn.Location = new System.Drawing.Point(527, 4);
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.Size = new System.Drawing.Size(124, 27);
            this.searchBtn.TabIndex = 2;
            this.searchBtn.Text = "&Search";
            this.searchBtn.UseVisualStyleBackColor = true;
            this.searchBtn.Visible = false;
            this.searchBtn.Click += new System.EventHandler(this.searchBtn_Click);
            // 
            // resultListView
            // 
            this.resultListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.resultListView.FullRowSelect = true;
            this.resultListView.Location = new System.Drawing.Point(22, 57);
            this.resultListView.Name = "resultListView";
            this.resultListView.Size = new System.Drawing.Size(629, 267);
            this.resultListView.TabIndex = 13;
            this.resultListView.UseCompatibleStateImageBehavior = false;
            this.resultListView.View = System.Windows.Forms.View.Details;
            this.resultListView.DoubleClick += new System.EventHandler(this.resultListView_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Site name";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Serial number";
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Ref. code";
            this.columnHeader3.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Model";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Remark";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Address";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "IP/sureLINK";
            this.columnHeader7.Width = 185;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 15);
            this.label4.TabIndex = 14;
            this.label4.Text = "Result:";
            // 
            // selectSiteBtn
            // 
            this.selectSiteBtn.Location = new System.Drawing.Point(374, 330);
            this.selectSiteBtn.Name = "selectSiteBtn";
            this.selectSiteBtn.Size = new System.Drawing.Size(155, 34);
            this.selectSiteBtn.TabIndex = 2;
            this.selectSiteBtn.Text = "S&elect the site and close";
            this.selectSiteBtn.UseVisualStyleBackColor = true;
            this.selectSiteBtn.Visible = false;
            this.selectSiteBtn.Click += new System.EventHandler(this.selectSiteBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBtn.Location = new System.Drawing.Point(536, 330);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(115, 34);
            this.closeBtn.TabIndex = 3;
            this.closeBtn.Text = "&Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            // 
            // lblDoubleClickHints
            // 
            this.lblDoubleClickHints.AutoSize = true;
            this.lblDoubleClickHints.ForeColor = System.Drawing.Color.Green;
            this.lblDoubleClickHints.Location = new System.Drawing.Point(19, 340);
            this.lblDoubleClickHints.Name = "lblDoubleClickHints";
            this.lblDoubleClickHints.Size = new System.Drawing.Size(103, 15);
            this.lblDoubleClickHints.TabIndex = 18;
            this.lblDoubleClickHints.Text = "Double click hints";
            // 
            // SearchASiteForm
            // 
            this.AcceptButton = this.searchBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeBtn;
            this.ClientSize = new System.Drawing.Size(667, 379);
            this.Controls.Add(this.lblDoubleClickHints);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.selectSiteBtn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.resultListView);
            this.Controls.Add(this.searchBtn);
            this.Controls.Add(this.keyWordTextBox);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchASiteForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search a site";
            this.Shown += new System.EventHandler(this.SearchASiteForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox keyWordTextBox;
        private System.Windows.Forms.Button searchBtn;
        private System.Windows.Forms.ListView resultListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button selectSiteBtn;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Label lblDoubleClickHints;
    }
}
