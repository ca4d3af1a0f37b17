namespace sureRECSetting
{
    public partial class ScheduleEditCtrl : System.Windows.Forms.UserControl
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

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelSch = new System.Windows.Forms.TableLayoutPanel();
            this.m_nxrSchRecordingTemplateCtrl = new CommonClass.NXRSchRecordingTemplateCtrl();
            this.tableLayoutPanelSchFn = new System.Windows.Forms.TableLayoutPanel();
            this.m_btnEditSch = new System.Windows.Forms.Button();
            this.m_btnClrSch = new System.Windows.Forms.Button();
            this.m_btnDeleteSch = new System.Windows.Forms.Button();
            this.m_btnAddASchRecord = new System.Windows.Forms.Button();
            this.tableLayoutPanelSch.SuspendLayout();
            this.tableLayoutPanelSchFn.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelSch
            // 
            this.tableLayoutPanelSch.ColumnCount = 1;
            this.tableLayoutPanelSch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSch.Controls.Add(this.m_nxrSchRecordingTemplateCtrl, 0, 0);
            this.tableLayoutPanelSch.Controls.Add(this.tableLayoutPanelSchFn, 0, 1);
            this.tableLayoutPanelSch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSch.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelSch.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelSch.Name = "tableLayoutPanelSch";
            this.tableLayoutPanelSch.RowCount = 2;
            this.tableLayoutPanelSch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanelSch.Size = new System.Drawing.Size(477, 481);
            this.tableLayoutPanelSch.TabIndex = 2;
            // 
            // m_nxrSchRecordingTemplateCtrl
            // 
            this.m_nxrSchRecordingTemplateCtrl.BackColor = System.Drawing.Color.Transparent;
            this.m_nxrSchRecordingTemplateCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_nxrSchRecordingTemplateCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_nxrSchRecordingTemplateCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nxrSchRecordingTemplateCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_nxrSchRecordingTemplateCtrl.Location = new System.Drawing.Point(0, 0);
            this.m_nxrSchRecordingTemplateCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.m_nxrSchRecordingTemplateCtrl.Name = "m_nxrSchRecordingTemplateCtrl";
            this.m_nxrSchRecordingTemplateCtrl.Size = new System.Drawing.Size(477, 428);
            this.m_nxrSchRecordingTemplateCtrl.TabIndex = 0;
            this.m_nxrSchRecordingTemplateCtrl.OnMouseDropOnWeekDayEvent += new CommonClass.NXRSchRecordingTemplateCtrl.MouseDropOnWeekDayEvent(this.m_nxrSchRecordingTemplateCtrl_OnMouseDropOnWeekDayEvent);
            this.m_nxrSchRecordingTemplateCtrl.OnScheduleIsSelectedEvent += new CommonClass.NXRSchRecordingTemplateCtrl.ScheduleIsSelectedEvent(this.m_nxrSchRecordingTemplateCtrl_OnScheduleIsSelectedEvent);
            // 
            // tableLayoutPanelSchFn
            // 
            this.tableLayoutPanelSchFn.BackColor = System.Drawing.Color.Silver;
            this.tableLayoutPanelSchFn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanelSchFn.ColumnCount = 4;
            this.tableLayoutPanelSchFn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelSchFn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelSchFn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelSchFn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelSchFn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSchFn.Controls.Add(this.m_btnEditSch, 0, 0);
            this.tableLayoutPanelSchFn.Controls.Add(this.m_btnClrSch, 2, 0);
            this.tableLayoutPanelSchFn.Controls.Add(this.m_btnDeleteSch, 1, 0);
            this.tableLayoutPanelSchFn.Controls.Add(this.m_btnAddASchRecord, 0, 0);
            this.tableLayoutPanelSchFn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSchFn.Location = new System.Drawing.Point(0, 428);
            this.tableLayoutPanelSchFn.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelSchFn.Name = "tableLayoutPanelSchFn";
            this.tableLayoutPanelSchFn.RowCount = 1;
            this.tableLayoutPanelSchFn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSchFn.Size = new System.Drawing.Size(477, 53);
            this.tableLayoutPanelSchFn.TabIndex = 1;
            // 
            // m_btnEditSch
            // 
            this.m_btnEditSch.BackColor = System.Drawing.Color.Transparent;
            this.m_btnEditSch.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_btnEditSch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnEditSch.FlatAppearance.BorderSize = 0;
            this.m_btnEditSch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.m_btnEditSch.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.m_btnEditSch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnEditSch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_btnEditSch.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_btnEditSch.Location = new System.Drawing.Point(119, 0);
            this.m_btnEditSch.Margin = new System.Windows.Forms.Padding(0);
            this.m_btnEditSch.Name = "m_btnEditSch";
            this.m_btnEditSch.Size = new System.Drawing.Size(119, 53);
            this.m_btnEditSch.TabIndex = 3;
            this.m_btnEditSch.Text = "Edit";
            this.m_btnEditSch.UseVisualStyleBackColor = false;
            this.m_btnEditSch.Click += new System.EventHandler(this.m_btnEditSch_Click);
            // 
            // m_btnClrSch
            // 
            this.m_btnClrSch.BackColor = System.Drawing.Color.Transparent;
            this.m_btnClrSch.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_btnClrSch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnClrSch.FlatAppearance.BorderSize = 0;
            this.m_btnClrSch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.m_btnClrSch.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.m_btnClrSch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnClrSch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_btnClrSch.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_btnClrSch.Location = new System.Drawing.Point(357, 0);
            this.m_btnClrSch.Margin = new System.Windows.Forms.Padding(0);
            this.m_btnClrSch.Name = "m_btnClrSch";
            this.m_btnClrSch.Size = new System.Drawing.Size(120, 53);
            this.m_btnClrSch.TabIndex = 2;
            this.m_btnClrSch.Text = "Clear all schedule";
            this.m_btnClrSch.UseVisualStyleBackColor = false;
            this.m_btnClrSch.Click += new System.EventHandler(this.m_btnClrSch_Click);
            // 
            // m_btnDeleteSch
            // 
            this.m_btnDeleteSch.BackColor = System.Drawing.Color.Transparent;
            this.m_btnDeleteSch.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_btnDeleteSch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnDeleteSch.FlatAppearance.BorderSize = 0;
            this.m_btnDeleteSch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.m_btnDeleteSch.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.m_btnDeleteSch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnDeleteSch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_btnDeleteSch.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_btnDeleteSch.Location = new System.Drawing.Point(238, 0);
            this.m_btnDeleteSch.Margin = new System.Windows.Forms.Padding(0);
            this.m_btnDeleteSch.Name = "m_btnDeleteSch";
            this.m_btnDeleteSch.Size = new System.Drawing.Size(119, 53);
            this.m_btnDeleteSch.TabIndex = 1;
            this.m_btnDeleteSch.Text = "Delete";
            this.m_btnDeleteSch.UseVisualStyleBackColor = false;
            this.m_btnDeleteSch.Click += new System.EventHandler(this.m_btnDeleteSch_Click);
            // 
            // m_btnAddASchRecord
            // 
            this.m_btnAddASchRecord.BackColor = System.Drawing.Color.Transparent;
            this.m_btnAddASchRecord.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_btnAddASchRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnAddASchRecord.FlatAppearance.BorderSize = 0;
            this.m_btnAddASchRecord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.m_btnAddASchRecord.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.m_btnAddASchRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnAddASchRecord.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_btnAddASchRecord.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_btnAddASchRecord.Location = new System.Drawing.Point(0, 0);
            this.m_btnAddASchRecord.Margin = new System.Windows.Forms.Padding(0);
            this.m_btnAddASchRecord.Name = "m_btnAddASchRecord";
            this.m_btnAddASchRecord.Size = new System.Drawing.Size(119, 53);
            this.m_btnAddASchRecord.TabIndex = 0;
            this.m_btnAddASchRecord.Text = "Add";
            this.m_btnAddASchRecord.UseVisualStyleBackColor = false;
            this.m_btnAddASchRecord.Click += new System.EventHandler(this.m_btnAddASchRecord_Click);
            // 
            // ScheduleEditCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelSch);
            this.Name = "ScheduleEditCtrl";
            this.Size = new System.Drawing.Size(477, 481);
            this.tableLayoutPanelSch.ResumeLayout(false);
            this.tableLayoutPanelSchFn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSch;
        private CommonClass.NXRSchRecordingTemplateCtrl m_nxrSchRecordingTemplateCtrl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSchFn;
        private System.Windows.Forms.Button m_btnEditSch;
        private System.Windows.Forms.Button m_btnClrSch;
        private System.Windows.Forms.Button m_btnDeleteSch;
        private System.Windows.Forms.Button m_btnAddASchRecord;
    }
}
