using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeeklyScheduleGraphCtrl
{
    partial class WeeklyScheduleGraphCtrl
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
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // mainToolTip
            // 
            this.mainToolTip.IsBalloon = true;
            this.mainToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.mainToolTip.ToolTipTitle = "Help";
            // 
            // WeeklyScheduleGraphCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "WeeklyScheduleGraphCtrl";
            this.Size = new System.Drawing.Size(522, 385);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WeeklyScheduleGraphCtrl_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WeeklyScheduleGraphCtrl_MouseMove);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.WeeklyScheduleGraphCtrl_MouseDoubleClick);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WeeklyScheduleGraphCtrl_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WeeklyScheduleGraphCtrl_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.WeeklyScheduleGraphCtrl_MouseUp);
            this.SizeChanged += new System.EventHandler(this.WeeklyScheduleGraphCtrl_SizeChanged);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ToolTip mainToolTip;
    }
}
