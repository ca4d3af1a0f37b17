using System;
using System.Windows.Forms;

namespace CydeBex
{
    partial class CydeBex
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnExportToFile;
        private System.Windows.Forms.Button btnPrintPreview;
        private System.Windows.Forms.Button btnPrint;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPrintControl;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExportToFile = new System.Windows.Forms.Button();
            this.btnPrintPreview = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.tableLayoutPanelPrintControl = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelPrintControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExportToFile
            // 
            this.btnExportToFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExportToFile.Location = new System.Drawing.Point(0, 0);
            this.btnExportToFile.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnExportToFile.Name = "btnExportToFile";
            this.btnExportToFile.Size = new System.Drawing.Size(140, 28);
            this.btnExportToFile.TabIndex = 0;
            this.btnExportToFile.Text = "Export to excel";
            this.btnExportToFile.UseVisualStyleBackColor = true;
            this.btnExportToFile.Click += new System.EventHandler(this.btnExportToFile_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintPreview.Location = new System.Drawing.Point(146, 0);
            this.btnPrintPreview.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(137, 28);
            this.btnPrintPreview.TabIndex = 1;
            this.btnPrintPreview.Text = "Print preview";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Location = new System.Drawing.Point(289, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(120, 28);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // tableLayoutPanelPrintControl
            // 
            this.tableLayoutPanelPrintControl.ColumnCount = 4;
            this.tableLayoutPanelPrintControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelPrintControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelPrintControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelPrintControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanelPrintControl.Controls.Add(this.btnPrint, 2, 0);
            this.tableLayoutPanelPrintControl.Controls.Add(this.btnPrintPreview, 1, 0);
            this.tableLayoutPanelPrintControl.Controls.Add(this.btnExportToFile, 0, 0);
            this.tableLayoutPanelPrintControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPrintControl.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelPrintControl.Name = "tableLayoutPanelPrintControl";
            this.tableLayoutPanelPrintControl.RowCount = 1;
            this.tableLayoutPanelPrintControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPrintControl.Size = new System.Drawing.Size(411, 28);
            this.tableLayoutPanelPrintControl.TabIndex = 3;
            // 
            // CydeBex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelPrintControl);
            this.Name = "CydeBex";
            this.Size = new System.Drawing.Size(411, 28);
            this.tableLayoutPanelPrintControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
