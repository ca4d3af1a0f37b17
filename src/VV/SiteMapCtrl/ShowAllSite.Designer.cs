namespace VV.SiteMapCtrl
{
    public partial class ShowAllSite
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
            this.shortFormListView = new System.Windows.Forms.ListView();
            this.columnHeader_shortFont = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.siteListTreeView = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label_selectSite = new System.Windows.Forms.Label();
            this.selectedSiteTtextBox = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // shortFormListView
            // 
            this.shortFormListView.BackColor = System.Drawing.Color.White;
            this.shortFormListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_shortFont});
            this.shortFormListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shortFormListView.Location = new System.Drawing.Point(0, 0);
            this.shortFormListView.Name = "shortFormListView";
            this.shortFormListView.Size = new System.Drawing.Size(533, 129);
            this.shortFormListView.TabIndex = 20;
            this.shortFormListView.UseCompatibleStateImageBehavior = false;
            this.shortFormListView.View = System.Windows.Forms.View.Details;
            this.shortFormListView.Click += new System.EventHandler(this.shortFormListView_Click);
            // 
            // columnHeader_shortFont
            // 
            this.columnHeader_shortFont.Text = " Site & Short Form";
            this.columnHeader_shortFont.Width = 441;
            // 
            // siteListTreeView
            // 
            this.siteListTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.siteListTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.siteListTreeView.Location = new System.Drawing.Point(0, 157);
            this.siteListTreeView.Name = "siteListTreeView";
            this.siteListTreeView.Size = new System.Drawing.Size(533, 402);
            this.siteListTreeView.TabIndex = 21;
            this.siteListTreeView.DoubleClick += new System.EventHandler(this.siteListTreeView_DoubleClick);
            this.siteListTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.siteListTreeView_AfterSelect);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.shortFormListView);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(533, 129);
            this.panel1.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 15);
            this.label1.TabIndex = 23;
            this.label1.Text = "Click to select a site :";
            // 
            // label_selectSite
            // 
            this.label_selectSite.AutoSize = true;
            this.label_selectSite.Location = new System.Drawing.Point(125, 133);
            this.label_selectSite.Name = "label_selectSite";
            this.label_selectSite.Size = new System.Drawing.Size(0, 15);
            this.label_selectSite.TabIndex = 24;
            // 
            // selectedSiteTtextBox
            // 
            this.selectedSiteTtextBox.Location = new System.Drawing.Point(125, 130);
            this.selectedSiteTtextBox.Name = "selectedSiteTtextBox";
            this.selectedSiteTtextBox.Size = new System.Drawing.Size(232, 21);
            this.selectedSiteTtextBox.TabIndex = 25;
            // 
            // ShowAllSite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(533, 559);
            this.Controls.Add(this.selectedSiteTtextBox);
            this.Controls.Add(this.label_selectSite);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.siteListTreeView);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowAllSite";
            this.Opacity = 0.95D;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Show all sites";
            this.Shown += new System.EventHandler(this.ShowAllSite_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowAllSite_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView shortFormListView;
        private System.Windows.Forms.ColumnHeader columnHeader_shortFont;
        private System.Windows.Forms.TreeView siteListTreeView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_selectSite;
        private System.Windows.Forms.TextBox selectedSiteTtextBox;
    }
}
