namespace EventStatusCtrl
{
	partial class EventStatusCtrl
	{
		/// <summary> 
		/// 설계자 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 구성 요소 디자이너에서 생성한 코드

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.eventStatusListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.buttomTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttomPanel = new System.Windows.Forms.Panel();
            this.btnSiren = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.eventSelectionComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.closeBtn = new System.Windows.Forms.Button();
            this.ClearBtn = new System.Windows.Forms.Button();
            this.autoDisplayCheckBox = new System.Windows.Forms.CheckBox();
            this.buttomTableLayoutPanel.SuspendLayout();
            this.buttomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // eventStatusListView
            // 
            this.eventStatusListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.eventStatusListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventStatusListView.FullRowSelect = true;
            this.eventStatusListView.Location = new System.Drawing.Point(0, 0);
            this.eventStatusListView.Margin = new System.Windows.Forms.Padding(0);
            this.eventStatusListView.Name = "eventStatusListView";
            this.eventStatusListView.Size = new System.Drawing.Size(737, 367);
            this.eventStatusListView.TabIndex = 0;
            this.eventStatusListView.UseCompatibleStateImageBehavior = false;
            this.eventStatusListView.View = System.Windows.Forms.View.Details;
            this.eventStatusListView.MouseHover += new System.EventHandler(this.eventStatusListView_MouseHover);
            this.eventStatusListView.MouseLeave += new System.EventHandler(this.eventStatusListView_MouseLeave);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Date";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Time";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Site name";
            this.columnHeader4.Width = 143;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Event";
            this.columnHeader5.Width = 110;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Source";
            this.columnHeader6.Width = 64;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Status";
            this.columnHeader7.Width = 188;
            // 
            // buttomTableLayoutPanel
            // 
            this.buttomTableLayoutPanel.ColumnCount = 1;
            this.buttomTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttomTableLayoutPanel.Controls.Add(this.eventStatusListView, 0, 0);
            this.buttomTableLayoutPanel.Controls.Add(this.buttomPanel, 0, 1);
            this.buttomTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttomTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.buttomTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttomTableLayoutPanel.Name = "buttomTableLayoutPanel";
            this.buttomTableLayoutPanel.RowCount = 2;
            this.buttomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.buttomTableLayoutPanel.Size = new System.Drawing.Size(737, 451);
            this.buttomTableLayoutPanel.TabIndex = 1;
            // 
            // buttomPanel
            // 
            this.buttomPanel.Controls.Add(this.btnSiren);
            this.buttomPanel.Controls.Add(this.btnClear);
            this.buttomPanel.Controls.Add(this.eventSelectionComboBox);
            this.buttomPanel.Controls.Add(this.label1);
            this.buttomPanel.Controls.Add(this.closeBtn);
            this.buttomPanel.Controls.Add(this.ClearBtn);
            this.buttomPanel.Controls.Add(this.autoDisplayCheckBox);
            this.buttomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttomPanel.Location = new System.Drawing.Point(0, 367);
            this.buttomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttomPanel.Name = "buttomPanel";
            this.buttomPanel.Size = new System.Drawing.Size(737, 84);
            this.buttomPanel.TabIndex = 1;
            // 
            // btnSiren
            // 
            this.btnSiren.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSiren.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSiren.Location = new System.Drawing.Point(480, 11);
            this.btnSiren.Name = "btnSiren";
            this.btnSiren.Size = new System.Drawing.Size(123, 47);
            this.btnSiren.TabIndex = 22;
            this.btnSiren.Text = "Siren";
            this.btnSiren.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSiren.UseVisualStyleBackColor = true;
            this.btnSiren.Click += new System.EventHandler(this.btnSiren_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClear.Location = new System.Drawing.Point(611, 11);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(123, 47);
            this.btnClear.TabIndex = 21;
            this.btnClear.Text = "Clear event";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // eventSelectionComboBox
            // 
            this.eventSelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eventSelectionComboBox.DropDownWidth = 400;
            this.eventSelectionComboBox.FormattingEnabled = true;
            this.eventSelectionComboBox.Location = new System.Drawing.Point(137, 11);
            this.eventSelectionComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.eventSelectionComboBox.Name = "eventSelectionComboBox";
            this.eventSelectionComboBox.Size = new System.Drawing.Size(206, 23);
            this.eventSelectionComboBox.TabIndex = 3;
            this.eventSelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.eventSelectionComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Select event to show:";
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(507, 1);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(89, 26);
            this.closeBtn.TabIndex = 2;
            this.closeBtn.Text = "C&lose";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Visible = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // ClearBtn
            // 
            this.ClearBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClearBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.ClearBtn.FlatAppearance.BorderSize = 0;
            this.ClearBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.ClearBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.ClearBtn.Location = new System.Drawing.Point(349, 11);
            this.ClearBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ClearBtn.Name = "ClearBtn";
            this.ClearBtn.Size = new System.Drawing.Size(123, 47);
            this.ClearBtn.TabIndex = 1;
            this.ClearBtn.Text = "Clear list";
            this.ClearBtn.UseVisualStyleBackColor = true;
            this.ClearBtn.Click += new System.EventHandler(this.ClearBtn_Click);
            // 
            // autoDisplayCheckBox
            // 
            this.autoDisplayCheckBox.AutoSize = true;
            this.autoDisplayCheckBox.Checked = true;
            this.autoDisplayCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoDisplayCheckBox.Location = new System.Drawing.Point(14, 42);
            this.autoDisplayCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.autoDisplayCheckBox.Name = "autoDisplayCheckBox";
            this.autoDisplayCheckBox.Size = new System.Drawing.Size(313, 19);
            this.autoDisplayCheckBox.TabIndex = 0;
            this.autoDisplayCheckBox.Text = "Show event status each time when event is triggered.";
            this.autoDisplayCheckBox.UseVisualStyleBackColor = true;
            this.autoDisplayCheckBox.CheckedChanged += new System.EventHandler(this.autoDisplayCheckBox_CheckedChanged);
            // 
            // EventStatusCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttomTableLayoutPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(737, 451);
            this.Name = "EventStatusCtrl";
            this.Size = new System.Drawing.Size(737, 451);
            this.Load += new System.EventHandler(this.EventStatusCtrl_Load);
            this.buttomTableLayoutPanel.ResumeLayout(false);
            this.buttomPanel.ResumeLayout(false);
            this.buttomPanel.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.ListView eventStatusListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.TableLayoutPanel buttomTableLayoutPanel;
        private System.Windows.Forms.Panel buttomPanel;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Button ClearBtn;
        private System.Windows.Forms.CheckBox autoDisplayCheckBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox eventSelectionComboBox;
        private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.Button btnSiren;
		private System.Windows.Forms.Button btnClear;
	}
}
