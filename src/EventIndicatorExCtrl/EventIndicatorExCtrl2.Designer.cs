namespace EventIndicatorExCtrl
{
    partial class EventIndicatorExCtrl2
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxNL = new System.Windows.Forms.PictureBox();
            this.VLLabel = new System.Windows.Forms.Label();
            this.motionLabel = new System.Windows.Forms.Label();
            this.pictureBoxSWT = new System.Windows.Forms.PictureBox();
            this.pictureBoxADT = new System.Windows.Forms.PictureBox();
            this.pictureBoxPF = new System.Windows.Forms.PictureBox();
            this.pictureBoxST = new System.Windows.Forms.PictureBox();
            this.pictureBoxVL = new System.Windows.Forms.PictureBox();
            this.pictureBoxMotion = new System.Windows.Forms.PictureBox();
            this.pictureBoxAlarm = new System.Windows.Forms.PictureBox();
            this.alarmLabel = new System.Windows.Forms.Label();
            this.updateInfoTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSWT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxADT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMotion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAlarm)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 6;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMain.Controls.Add(this.pictureBoxNL, 5, 3);
            this.tableLayoutPanelMain.Controls.Add(this.VLLabel, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.motionLabel, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBoxSWT, 4, 3);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBoxADT, 3, 3);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBoxPF, 2, 3);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBoxST, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBoxVL, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBoxMotion, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBoxAlarm, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.alarmLabel, 1, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(300, 182);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // pictureBoxNL
            // 
            this.pictureBoxNL.BackgroundImage = global::EventIndicatorExCtrl.Properties.Resources.network_loss_off;
            this.pictureBoxNL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxNL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxNL.Location = new System.Drawing.Point(244, 149);
            this.pictureBoxNL.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxNL.Name = "pictureBoxNL";
            this.pictureBoxNL.Size = new System.Drawing.Size(56, 33);
            this.pictureBoxNL.TabIndex = 10;
            this.pictureBoxNL.TabStop = false;
            // 
            // VLLabel
            // 
            this.VLLabel.AutoEllipsis = true;
            this.VLLabel.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.VLLabel, 5);
            this.VLLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VLLabel.Location = new System.Drawing.Point(35, 99);
            this.VLLabel.Name = "VLLabel";
            this.VLLabel.Size = new System.Drawing.Size(262, 50);
            this.VLLabel.TabIndex = 9;
            this.VLLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // motionLabel
            // 
            this.motionLabel.AutoEllipsis = true;
            this.motionLabel.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.motionLabel, 5);
            this.motionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.motionLabel.Location = new System.Drawing.Point(35, 49);
            this.motionLabel.Name = "motionLabel";
            this.motionLabel.Size = new System.Drawing.Size(262, 50);
            this.motionLabel.TabIndex = 8;
            this.motionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSWT
            // 
            this.pictureBoxSWT.BackgroundImage = global::EventIndicatorExCtrl.Properties.Resources.lockg;
            this.pictureBoxSWT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxSWT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxSWT.Location = new System.Drawing.Point(191, 149);
            this.pictureBoxSWT.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxSWT.Name = "pictureBoxSWT";
            this.pictureBoxSWT.Size = new System.Drawing.Size(53, 33);
            this.pictureBoxSWT.TabIndex = 7;
            this.pictureBoxSWT.TabStop = false;
            // 
            // pictureBoxADT
            // 
            this.pictureBoxADT.BackgroundImage = global::EventIndicatorExCtrl.Properties.Resources.Arm_dim1;
            this.pictureBoxADT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxADT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxADT.Location = new System.Drawing.Point(138, 149);
            this.pictureBoxADT.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxADT.Name = "pictureBoxADT";
            this.pictureBoxADT.Size = new System.Drawing.Size(53, 33);
            this.pictureBoxADT.TabIndex = 6;
            this.pictureBoxADT.TabStop = false;
            // 
            // pictureBoxPF
            // 
            this.pictureBoxPF.BackgroundImage = global::EventIndicatorExCtrl.Properties.Resources.pf_green1;
            this.pictureBoxPF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPF.Location = new System.Drawing.Point(85, 149);
            this.pictureBoxPF.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPF.Name = "pictureBoxPF";
            this.pictureBoxPF.Size = new System.Drawing.Size(53, 33);
            this.pictureBoxPF.TabIndex = 5;
            this.pictureBoxPF.TabStop = false;
            // 
            // pictureBoxST
            // 
            this.pictureBoxST.BackgroundImage = global::EventIndicatorExCtrl.Properties.Resources.temper_green1;
            this.pictureBoxST.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxST.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxST.Location = new System.Drawing.Point(32, 149);
            this.pictureBoxST.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxST.Name = "pictureBoxST";
            this.pictureBoxST.Size = new System.Drawing.Size(53, 33);
            this.pictureBoxST.TabIndex = 4;
            this.pictureBoxST.TabStop = false;
            // 
            // pictureBoxVL
            // 
            this.pictureBoxVL.BackgroundImage = global::EventIndicatorExCtrl.Properties.Resources.cam_left;
            this.pictureBoxVL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxVL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxVL.Location = new System.Drawing.Point(0, 99);
            this.pictureBoxVL.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxVL.Name = "pictureBoxVL";
            this.pictureBoxVL.Size = new System.Drawing.Size(32, 50);
            this.pictureBoxVL.TabIndex = 3;
            this.pictureBoxVL.TabStop = false;
            // 
            // pictureBoxMotion
            // 
            this.pictureBoxMotion.BackgroundImage = global::EventIndicatorExCtrl.Properties.Resources.motion_indicator_deepgreen;
            this.pictureBoxMotion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxMotion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxMotion.Location = new System.Drawing.Point(0, 49);
            this.pictureBoxMotion.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxMotion.Name = "pictureBoxMotion";
            this.pictureBoxMotion.Size = new System.Drawing.Size(32, 50);
            this.pictureBoxMotion.TabIndex = 2;
            this.pictureBoxMotion.TabStop = false;
            // 
            // pictureBoxAlarm
            // 
            this.pictureBoxAlarm.BackgroundImage = global::EventIndicatorExCtrl.Properties.Resources.AlarmSensor_deepgreen;
            this.pictureBoxAlarm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxAlarm.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxAlarm.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxAlarm.Name = "pictureBoxAlarm";
            this.pictureBoxAlarm.Size = new System.Drawing.Size(32, 49);
            this.pictureBoxAlarm.TabIndex = 0;
            this.pictureBoxAlarm.TabStop = false;
            // 
            // alarmLabel
            // 
            this.alarmLabel.AutoEllipsis = true;
            this.alarmLabel.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.alarmLabel, 5);
            this.alarmLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alarmLabel.Location = new System.Drawing.Point(35, 0);
            this.alarmLabel.Name = "alarmLabel";
            this.alarmLabel.Size = new System.Drawing.Size(262, 49);
            this.alarmLabel.TabIndex = 1;
            this.alarmLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // updateInfoTimer
            // 
            this.updateInfoTimer.Enabled = true;
            this.updateInfoTimer.Interval = 250;
            this.updateInfoTimer.Tick += new System.EventHandler(this.updateInfoTimer_Tick);
            // 
            // EventIndicatorExCtrl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "EventIndicatorExCtrl2";
            this.Size = new System.Drawing.Size(300, 182);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSWT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxADT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMotion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAlarm)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Label VLLabel;
        private System.Windows.Forms.Label motionLabel;
        private System.Windows.Forms.PictureBox pictureBoxSWT;
        private System.Windows.Forms.PictureBox pictureBoxADT;
        private System.Windows.Forms.PictureBox pictureBoxPF;
        private System.Windows.Forms.PictureBox pictureBoxST;
        private System.Windows.Forms.PictureBox pictureBoxVL;
        private System.Windows.Forms.PictureBox pictureBoxMotion;
        private System.Windows.Forms.PictureBox pictureBoxAlarm;
        private System.Windows.Forms.Label alarmLabel;
        private System.Windows.Forms.Timer updateInfoTimer;
        private System.Windows.Forms.PictureBox pictureBoxNL;
    }
}
