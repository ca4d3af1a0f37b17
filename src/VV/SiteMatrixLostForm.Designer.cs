namespace VV
{
    partial class SiteMatrixLostForm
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
            this.clearEventBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.siteMatrixLostListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = (new System.Windows.Forms.ColumnHeader());
            this.reloadBtn = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // clearEventBtn
            // 
            this.clearEventBtn.Location = new System.Drawing.Point(208, 415);
            this.clearEventBtn.Name = "clearEventBtn";
            this.clearEventBtn.Size = new System.Drawing.Size(101, 33);
            this.clearEventBtn.TabIndex = 5;
            this.clearEventBtn.Text = "Clear event";
            this.clearEventBtn.UseVisualStyleBackColor = true;
            this.clearEventBtn.Click += new System.EventHandler(this.clearEventBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(422, 415);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(101, 33);
            this.cancelBtn.TabIndex = 6;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // siteMatrixLostListView
            // 
            this.siteMatrixLostListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.siteMatrixLostListView.Location = new System.Drawing.Point(77, 12);
            this.siteMatrixLostListView.Name = "siteMatrixLostListView";
            this.siteMatrixLostListView.Size = new System.Drawing.Size(446, 397);
            this.siteMatrixLostListView.TabIndex = 7;
            this.siteMatrixLostListView.UseCompatibleStateImageBehavior = false;
            this.siteMatrixLostListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "siteMATRIX name";
            this.columnHeader1.Width = 441;
            // 
            // reloadBtn
            // 
            this.reloadBtn.Location = new System.Drawing.Point(315, 415);
            this.reloadBtn.Name = "reloadBtn";
            this.reloadBtn.Size = new System.Drawing.Size(101, 33);
            this.reloadBtn.TabIndex = 8;
            this.reloadBtn.Text = "Reload";
            this.reloadBtn.UseVisualStyleBackColor = true;
            this.reloadBtn.Click += new System.EventHandler(this.reloadBtn_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::VV.Properties.Resources._1256719430_Computer_On;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox2.Location = new System.Drawing.Point(33, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(38, 36);
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // SiteMatrixLostForm
            // 
            this.AcceptButton = this.clearEventBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(535, 458);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.reloadBtn);
            this.Controls.Add(this.siteMatrixLostListView);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.clearEventBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SiteMatrixLostForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "siteMATRIX loss event detail";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SiteMatrixLostForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button clearEventBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.ListView siteMatrixLostListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button reloadBtn;
        private System.Windows.Forms.PictureBox pictureBox2;








    }
}
