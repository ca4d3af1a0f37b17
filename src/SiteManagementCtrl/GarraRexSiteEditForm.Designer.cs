namespace SiteManagementCtrl
{
    partial class GarraRexSiteEditForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelControlBtn = new System.Windows.Forms.Panel();
            this.progressBarStatus = new System.Windows.Forms.ProgressBar();
            this.btnHiddenCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOKHidden = new System.Windows.Forms.Button();
            this.garraRexSiteInfoCtrl = new SiteManagementCtrl.GarraRexSiteInfoCtrl();
            this.panelControlBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControlBtn
            // 
            this.panelControlBtn.Controls.Add(this.progressBarStatus);
            this.panelControlBtn.Controls.Add(this.btnHiddenCancel);
            this.panelControlBtn.Controls.Add(this.btnOk);
            this.panelControlBtn.Controls.Add(this.btnCancel);
            this.panelControlBtn.Controls.Add(this.btnOKHidden);
            this.panelControlBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlBtn.Location = new System.Drawing.Point(0, 391);
            this.panelControlBtn.Name = "panelControlBtn";
            this.panelControlBtn.Size = new System.Drawing.Size(650, 36);
            this.panelControlBtn.TabIndex = 136;
            // 
            // progressBarStatus
            // 
            this.progressBarStatus.Location = new System.Drawing.Point(4, 3);
            this.progressBarStatus.Name = "progressBarStatus";
            this.progressBarStatus.Size = new System.Drawing.Size(146, 30);
            this.progressBarStatus.TabIndex = 2;
            // 
            // btnHiddenCancel
            // 
            this.btnHiddenCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnHiddenCancel.Location = new System.Drawing.Point(124, 7);
            this.btnHiddenCancel.Name = "btnHiddenCancel";
            this.btnHiddenCancel.Size = new System.Drawing.Size(10, 10);
            this.btnHiddenCancel.TabIndex = 89;
            this.btnHiddenCancel.Text = "button1";
            this.btnHiddenCancel.UseVisualStyleBackColor = true;
            this.btnHiddenCancel.Click += new System.EventHandler(this.btnHiddenCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(444, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(94, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Update";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(544, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 30);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOKHidden
            // 
            this.btnOKHidden.Location = new System.Drawing.Point(108, 7);
            this.btnOKHidden.Name = "btnOKHidden";
            this.btnOKHidden.Size = new System.Drawing.Size(10, 10);
            this.btnOKHidden.TabIndex = 88;
            this.btnOKHidden.Text = "button1";
            this.btnOKHidden.UseVisualStyleBackColor = true;
            this.btnOKHidden.Click += new System.EventHandler(this.btnOKHidden_Click);
            // 
            // garraRexSiteInfoCtrl
            // 
            this.garraRexSiteInfoCtrl.CustomerID = 1;
            this.garraRexSiteInfoCtrl.Location = new System.Drawing.Point(0, 0);
            this.garraRexSiteInfoCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.garraRexSiteInfoCtrl.Name = "garraRexSiteInfoCtrl";
            this.garraRexSiteInfoCtrl.Size = new System.Drawing.Size(650, 377);
            this.garraRexSiteInfoCtrl.SpecifiedIP = null;
            this.garraRexSiteInfoCtrl.SpecifiedName = null;
            this.garraRexSiteInfoCtrl.TabIndex = 135;
            // 
            // GarraRexSiteEditForm
            // 
            this.AcceptButton = this.btnOKHidden;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnHiddenCancel;
            this.ClientSize = new System.Drawing.Size(650, 427);
            this.Controls.Add(this.panelControlBtn);
            this.Controls.Add(this.garraRexSiteInfoCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GarraRexSiteEditForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit";
            this.panelControlBtn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GarraRexSiteInfoCtrl garraRexSiteInfoCtrl;
        private System.Windows.Forms.Panel panelControlBtn;
        private System.Windows.Forms.ProgressBar progressBarStatus;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOKHidden;
        private System.Windows.Forms.Button btnHiddenCancel;
    }
}
