using EventStatusCtrl;

namespace VV
{
    partial class AlarmInfoCtrl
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
            this.btnClose = new System.Windows.Forms.Button();
            this.eventStatusReport = new EventStatusReport();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::VV.Properties.Resources._1245750749_mail_delete_small;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Location = new System.Drawing.Point(366, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(27, 27);
            this.btnClose.TabIndex = 1;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // eventStatusReport
            // 
            this.eventStatusReport.BackColor = System.Drawing.SystemColors.Control;
            this.eventStatusReport.Location = new System.Drawing.Point(0, 0);
            this.eventStatusReport.Margin = new System.Windows.Forms.Padding(0);
            this.eventStatusReport.Name = "eventStatusReport";
            this.eventStatusReport.Size = new System.Drawing.Size(402, 651);
            this.eventStatusReport.TabIndex = 0;
            // 
            // AlarmInfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.eventStatusReport);
            this.Name = "AlarmInfoCtrl";
            this.Size = new System.Drawing.Size(401, 644);
            this.ResumeLayout(false);

        }

        #endregion

        private EventStatusReport eventStatusReport;
        private System.Windows.Forms.Button btnClose;
    }
}
