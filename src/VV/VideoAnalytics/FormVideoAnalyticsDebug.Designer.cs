namespace VV.VideoAnalytics
{
    partial class FormVideoAnalyticsDebug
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
            this.listBoxDebugMsg = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBoxDebugMsg
            // 
            this.listBoxDebugMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxDebugMsg.FormattingEnabled = true;
            this.listBoxDebugMsg.Location = new System.Drawing.Point(0, 0);
            this.listBoxDebugMsg.Name = "listBoxDebugMsg";
            this.listBoxDebugMsg.Size = new System.Drawing.Size(591, 355);
            this.listBoxDebugMsg.TabIndex = 0;
            // 
            // FormVideoAnalyticsDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 360);
            this.Controls.Add(this.listBoxDebugMsg);
            this.Name = "FormVideoAnalyticsDebug";
            this.ShowIcon = false;
            this.Text = "FormVideoAnalyticsDebug";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox listBoxDebugMsg;
    }
}
