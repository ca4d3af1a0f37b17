namespace SwitchCtrl {
    partial class SwitchCtrl {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel switchTableLayoutPanel;
        private System.Windows.Forms.ComboBox siteListComboBox;
        private System.Windows.Forms.CheckBox switch2CheckBox;
        private System.Windows.Forms.CheckBox switch3CheckBox;
        private System.Windows.Forms.CheckBox switch4CheckBox;
        private System.Windows.Forms.CheckBox switch1CheckBox;
        private System.Windows.Forms.CheckBox switch5CheckBox;
        private System.Windows.Forms.CheckBox switch8CheckBox;
        private System.Windows.Forms.CheckBox switch7CheckBox;
        private System.Windows.Forms.CheckBox switch6CheckBox;
        private System.Windows.Forms.CheckBox switch10CheckBox;
        private System.Windows.Forms.CheckBox switch9CheckBox;
        private System.Windows.Forms.CheckBox switch11CheckBox;
        private System.Windows.Forms.CheckBox switch12CheckBox;
        private System.Windows.Forms.CheckBox switch14CheckBox;
        private System.Windows.Forms.CheckBox switch13CheckBox;
        private System.Windows.Forms.CheckBox switch16CheckBox;
        private System.Windows.Forms.CheckBox switch15CheckBox;
        private System.Windows.Forms.CheckBox switch30CheckBox;
        private System.Windows.Forms.CheckBox switch29CheckBox;
        private System.Windows.Forms.CheckBox switch32CheckBox;
        private System.Windows.Forms.CheckBox switch31CheckBox;
        private System.Windows.Forms.CheckBox switch28CheckBox;
        private System.Windows.Forms.CheckBox switch27CheckBox;
        private System.Windows.Forms.CheckBox switch26CheckBox;
        private System.Windows.Forms.CheckBox switch25CheckBox;
        private System.Windows.Forms.CheckBox switch24CheckBox;
        private System.Windows.Forms.CheckBox switch23CheckBox;
        private System.Windows.Forms.CheckBox switch22CheckBox;
        private System.Windows.Forms.CheckBox switch21CheckBox;
        private System.Windows.Forms.CheckBox switch20CheckBox;
        private System.Windows.Forms.CheckBox switch19CheckBox;
        private System.Windows.Forms.CheckBox switch18CheckBox;
        private System.Windows.Forms.CheckBox switch17CheckBox;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwitchCtrl));
            this.switchTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.switch30CheckBox = new System.Windows.Forms.CheckBox();
            this.switch29CheckBox = new System.Windows.Forms.CheckBox();
            this.switch32CheckBox = new System.Windows.Forms.CheckBox();
            this.switch31CheckBox = new System.Windows.Forms.CheckBox();
            this.switch28CheckBox = new System.Windows.Forms.CheckBox();
            this.switch27CheckBox = new System.Windows.Forms.CheckBox();
            this.switch26CheckBox = new System.Windows.Forms.CheckBox();
            this.switch25CheckBox = new System.Windows.Forms.CheckBox();
            this.switch24CheckBox = new System.Windows.Forms.CheckBox();
            this.switch23CheckBox = new System.Windows.Forms.CheckBox();
            this.switch22CheckBox = new System.Windows.Forms.CheckBox();
            this.switch21CheckBox = new System.Windows.Forms.CheckBox();
            this.switch20CheckBox = new System.Windows.Forms.CheckBox();
            this.switch19CheckBox = new System.Windows.Forms.CheckBox();
            this.switch18CheckBox = new System.Windows.Forms.CheckBox();
            this.switch17CheckBox = new System.Windows.Forms.CheckBox();
            this.switch14CheckBox = new System.Windows.Forms.CheckBox();
            this.switch13CheckBox = new System.Windows.Forms.CheckBox();
            this.switch16CheckBox = new System.Windows.Forms.CheckBox();
            this.switch15CheckBox = new System.Windows.Forms.CheckBox();
            this.switch10CheckBox = new System.Windows.Forms.CheckBox();
            this.switch9CheckBox = new System.Windows.Forms.CheckBox();
            this.switch11CheckBox = new System.Windows.Forms.CheckBox();
            this.switch12CheckBox = new System.Windows.Forms.CheckBox();
            this.switch5CheckBox = new System.Windows.Forms.CheckBox();
            this.switch8CheckBox = new System.Windows.Forms.CheckBox();
            this.switch7CheckBox = new System.Windows.Forms.CheckBox();
            this.switch6CheckBox = new System.Windows.Forms.CheckBox();
            this.switch3CheckBox = new System.Windows.Forms.CheckBox();
            this.switch4CheckBox = new System.Windows.Forms.CheckBox();
            this.switch1CheckBox = new System.Windows.Forms.CheckBox();
            this.switch2CheckBox = new System.Windows.Forms.CheckBox();
            this.siteListComboBox = new System.Windows.Forms.ComboBox();
            this.switchTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // switchTableLayoutPanel
            // 
            this.switchTableLayoutPanel.ColumnCount = 4;
            this.switchTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.switchTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.switchTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.switchTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.switchTableLayoutPanel.Controls.Add(this.switch30CheckBox, 1, 7);
            this.switchTableLayoutPanel.Controls.Add(this.switch29CheckBox, 0, 7);
            this.switchTableLayoutPanel.Controls.Add(this.switch32CheckBox, 3, 7);
            this.switchTableLayoutPanel.Controls.Add(this.switch31CheckBox, 2, 7);
            this.switchTableLayoutPanel.Controls.Add(this.switch28CheckBox, 3, 6);
            this.switchTableLayoutPanel.Controls.Add(this.switch27CheckBox, 2, 6);
            this.switchTableLayoutPanel.Controls.Add(this.switch26CheckBox, 1, 6);
            this.switchTableLayoutPanel.Controls.Add(this.switch25CheckBox, 0, 6);
            this.switchTableLayoutPanel.Controls.Add(this.switch24CheckBox, 3, 5);
            this.switchTableLayoutPanel.Controls.Add(this.switch23CheckBox, 2, 5);
            this.switchTableLayoutPanel.Controls.Add(this.switch22CheckBox, 1, 5);
            this.switchTableLayoutPanel.Controls.Add(this.switch21CheckBox, 0, 5);
            this.switchTableLayoutPanel.Controls.Add(this.switch20CheckBox, 3, 4);
            this.switchTableLayoutPanel.Controls.Add(this.switch19CheckBox, 2, 4);
            this.switchTableLayoutPanel.Controls.Add(this.switch18CheckBox, 1, 4);
            this.switchTableLayoutPanel.Controls.Add(this.switch17CheckBox, 0, 4);
            this.switchTableLayoutPanel.Controls.Add(this.switch14CheckBox, 1, 3);
            this.switchTableLayoutPanel.Controls.Add(this.switch13CheckBox, 0, 3);
            this.switchTableLayoutPanel.Controls.Add(this.switch16CheckBox, 3, 3);
            this.switchTableLayoutPanel.Controls.Add(this.switch15CheckBox, 2, 3);
            this.switchTableLayoutPanel.Controls.Add(this.switch10CheckBox, 1, 2);
            this.switchTableLayoutPanel.Controls.Add(this.switch9CheckBox, 0, 2);
            this.switchTableLayoutPanel.Controls.Add(this.switch11CheckBox, 2, 2);
            this.switchTableLayoutPanel.Controls.Add(this.switch12CheckBox, 3, 2);
            this.switchTableLayoutPanel.Controls.Add(this.switch5CheckBox, 0, 1);
            this.switchTableLayoutPanel.Controls.Add(this.switch8CheckBox, 3, 1);
            this.switchTableLayoutPanel.Controls.Add(this.switch7CheckBox, 2, 1);
            this.switchTableLayoutPanel.Controls.Add(this.switch6CheckBox, 1, 1);
            this.switchTableLayoutPanel.Controls.Add(this.switch3CheckBox, 2, 0);
            this.switchTableLayoutPanel.Controls.Add(this.switch4CheckBox, 3, 0);
            this.switchTableLayoutPanel.Controls.Add(this.switch1CheckBox, 0, 0);
            this.switchTableLayoutPanel.Controls.Add(this.switch2CheckBox, 1, 0);
            this.switchTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.switchTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.switchTableLayoutPanel.Name = "switchTableLayoutPanel";
            this.switchTableLayoutPanel.RowCount = 8;
            this.switchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.switchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.switchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.switchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.switchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.switchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.switchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.switchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.switchTableLayoutPanel.Size = new System.Drawing.Size(222, 476);
            this.switchTableLayoutPanel.TabIndex = 0;
            // 
            // switch30CheckBox
            // 
            this.switch30CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch30CheckBox.AutoSize = true;
            this.switch30CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch30CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch30CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch30CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch30CheckBox.Enabled = false;
            this.switch30CheckBox.FlatAppearance.BorderSize = 0;
            this.switch30CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch30CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch30CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch30CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch30CheckBox.Location = new System.Drawing.Point(58, 416);
            this.switch30CheckBox.Name = "switch30CheckBox";
            this.switch30CheckBox.Size = new System.Drawing.Size(49, 57);
            this.switch30CheckBox.TabIndex = 31;
            this.switch30CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch30CheckBox.UseVisualStyleBackColor = true;
            this.switch30CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch30CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch30CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch29CheckBox
            // 
            this.switch29CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch29CheckBox.AutoSize = true;
            this.switch29CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch29CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch29CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch29CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch29CheckBox.Enabled = false;
            this.switch29CheckBox.FlatAppearance.BorderSize = 0;
            this.switch29CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch29CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch29CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch29CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch29CheckBox.Location = new System.Drawing.Point(3, 416);
            this.switch29CheckBox.Name = "switch29CheckBox";
            this.switch29CheckBox.Size = new System.Drawing.Size(49, 57);
            this.switch29CheckBox.TabIndex = 30;
            this.switch29CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch29CheckBox.UseVisualStyleBackColor = true;
            this.switch29CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch29CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch29CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch32CheckBox
            // 
            this.switch32CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch32CheckBox.AutoSize = true;
            this.switch32CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch32CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch32CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch32CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch32CheckBox.Enabled = false;
            this.switch32CheckBox.FlatAppearance.BorderSize = 0;
            this.switch32CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch32CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch32CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch32CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch32CheckBox.Location = new System.Drawing.Point(168, 416);
            this.switch32CheckBox.Name = "switch32CheckBox";
            this.switch32CheckBox.Size = new System.Drawing.Size(51, 57);
            this.switch32CheckBox.TabIndex = 29;
            this.switch32CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch32CheckBox.UseVisualStyleBackColor = true;
            this.switch32CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch32CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch32CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch31CheckBox
            // 
            this.switch31CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch31CheckBox.AutoSize = true;
            this.switch31CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch31CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch31CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch31CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch31CheckBox.Enabled = false;
            this.switch31CheckBox.FlatAppearance.BorderSize = 0;
            this.switch31CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch31CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch31CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch31CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch31CheckBox.Location = new System.Drawing.Point(113, 416);
            this.switch31CheckBox.Name = "switch31CheckBox";
            this.switch31CheckBox.Size = new System.Drawing.Size(49, 57);
            this.switch31CheckBox.TabIndex = 28;
            this.switch31CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch31CheckBox.UseVisualStyleBackColor = true;
            this.switch31CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch31CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch31CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch28CheckBox
            // 
            this.switch28CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch28CheckBox.AutoSize = true;
            this.switch28CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch28CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch28CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch28CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch28CheckBox.Enabled = false;
            this.switch28CheckBox.FlatAppearance.BorderSize = 0;
            this.switch28CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch28CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch28CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch28CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch28CheckBox.Location = new System.Drawing.Point(168, 357);
            this.switch28CheckBox.Name = "switch28CheckBox";
            this.switch28CheckBox.Size = new System.Drawing.Size(51, 53);
            this.switch28CheckBox.TabIndex = 27;
            this.switch28CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch28CheckBox.UseVisualStyleBackColor = true;
            this.switch28CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch28CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch28CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch27CheckBox
            // 
            this.switch27CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch27CheckBox.AutoSize = true;
            this.switch27CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch27CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch27CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch27CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch27CheckBox.Enabled = false;
            this.switch27CheckBox.FlatAppearance.BorderSize = 0;
            this.switch27CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch27CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch27CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch27CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch27CheckBox.Location = new System.Drawing.Point(113, 357);
            this.switch27CheckBox.Name = "switch27CheckBox";
            this.switch27CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch27CheckBox.TabIndex = 26;
            this.switch27CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch27CheckBox.UseVisualStyleBackColor = true;
            this.switch27CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch27CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch27CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch26CheckBox
            // 
            this.switch26CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch26CheckBox.AutoSize = true;
            this.switch26CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch26CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch26CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch26CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch26CheckBox.Enabled = false;
            this.switch26CheckBox.FlatAppearance.BorderSize = 0;
            this.switch26CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch26CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch26CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch26CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch26CheckBox.Location = new System.Drawing.Point(58, 357);
            this.switch26CheckBox.Name = "switch26CheckBox";
            this.switch26CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch26CheckBox.TabIndex = 25;
            this.switch26CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch26CheckBox.UseVisualStyleBackColor = true;
            this.switch26CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch26CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch26CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch25CheckBox
            // 
            this.switch25CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch25CheckBox.AutoSize = true;
            this.switch25CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch25CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch25CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch25CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch25CheckBox.Enabled = false;
            this.switch25CheckBox.FlatAppearance.BorderSize = 0;
            this.switch25CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch25CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch25CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch25CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch25CheckBox.Location = new System.Drawing.Point(3, 357);
            this.switch25CheckBox.Name = "switch25CheckBox";
            this.switch25CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch25CheckBox.TabIndex = 24;
            this.switch25CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch25CheckBox.UseVisualStyleBackColor = true;
            this.switch25CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch25CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch25CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch24CheckBox
            // 
            this.switch24CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch24CheckBox.AutoSize = true;
            this.switch24CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch24CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch24CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch24CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch24CheckBox.Enabled = false;
            this.switch24CheckBox.FlatAppearance.BorderSize = 0;
            this.switch24CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch24CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch24CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch24CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch24CheckBox.Location = new System.Drawing.Point(168, 298);
            this.switch24CheckBox.Name = "switch24CheckBox";
            this.switch24CheckBox.Size = new System.Drawing.Size(51, 53);
            this.switch24CheckBox.TabIndex = 23;
            this.switch24CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch24CheckBox.UseVisualStyleBackColor = true;
            this.switch24CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch24CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch24CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch23CheckBox
            // 
            this.switch23CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch23CheckBox.AutoSize = true;
            this.switch23CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch23CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch23CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch23CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch23CheckBox.Enabled = false;
            this.switch23CheckBox.FlatAppearance.BorderSize = 0;
            this.switch23CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch23CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch23CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch23CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch23CheckBox.Location = new System.Drawing.Point(113, 298);
            this.switch23CheckBox.Name = "switch23CheckBox";
            this.switch23CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch23CheckBox.TabIndex = 22;
            this.switch23CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch23CheckBox.UseVisualStyleBackColor = true;
            this.switch23CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch23CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch23CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch22CheckBox
            // 
            this.switch22CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch22CheckBox.AutoSize = true;
            this.switch22CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch22CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch22CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch22CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch22CheckBox.Enabled = false;
            this.switch22CheckBox.FlatAppearance.BorderSize = 0;
            this.switch22CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch22CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch22CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch22CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch22CheckBox.Location = new System.Drawing.Point(58, 298);
            this.switch22CheckBox.Name = "switch22CheckBox";
            this.switch22CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch22CheckBox.TabIndex = 21;
            this.switch22CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch22CheckBox.UseVisualStyleBackColor = true;
            this.switch22CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch22CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch22CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch21CheckBox
            // 
            this.switch21CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch21CheckBox.AutoSize = true;
            this.switch21CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch21CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch21CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch21CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch21CheckBox.Enabled = false;
            this.switch21CheckBox.FlatAppearance.BorderSize = 0;
            this.switch21CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch21CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch21CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch21CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch21CheckBox.Location = new System.Drawing.Point(3, 298);
            this.switch21CheckBox.Name = "switch21CheckBox";
            this.switch21CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch21CheckBox.TabIndex = 20;
            this.switch21CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch21CheckBox.UseVisualStyleBackColor = true;
            this.switch21CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch21CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch21CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch20CheckBox
            // 
            this.switch20CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch20CheckBox.AutoSize = true;
            this.switch20CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch20CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch20CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch20CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch20CheckBox.Enabled = false;
            this.switch20CheckBox.FlatAppearance.BorderSize = 0;
            this.switch20CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch20CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch20CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch20CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch20CheckBox.Location = new System.Drawing.Point(168, 239);
            this.switch20CheckBox.Name = "switch20CheckBox";
            this.switch20CheckBox.Size = new System.Drawing.Size(51, 53);
            this.switch20CheckBox.TabIndex = 19;
            this.switch20CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch20CheckBox.UseVisualStyleBackColor = true;
            this.switch20CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch20CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch20CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch19CheckBox
            // 
            this.switch19CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch19CheckBox.AutoSize = true;
            this.switch19CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch19CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch19CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch19CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch19CheckBox.Enabled = false;
            this.switch19CheckBox.FlatAppearance.BorderSize = 0;
            this.switch19CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch19CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch19CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch19CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch19CheckBox.Location = new System.Drawing.Point(113, 239);
            this.switch19CheckBox.Name = "switch19CheckBox";
            this.switch19CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch19CheckBox.TabIndex = 18;
            this.switch19CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch19CheckBox.UseVisualStyleBackColor = true;
            this.switch19CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch19CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch19CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch18CheckBox
            // 
            this.switch18CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch18CheckBox.AutoSize = true;
            this.switch18CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch18CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch18CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch18CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch18CheckBox.Enabled = false;
            this.switch18CheckBox.FlatAppearance.BorderSize = 0;
            this.switch18CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch18CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch18CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch18CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch18CheckBox.Location = new System.Drawing.Point(58, 239);
            this.switch18CheckBox.Name = "switch18CheckBox";
            this.switch18CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch18CheckBox.TabIndex = 17;
            this.switch18CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch18CheckBox.UseVisualStyleBackColor = true;
            this.switch18CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch18CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch18CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch17CheckBox
            // 
            this.switch17CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch17CheckBox.AutoSize = true;
            this.switch17CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch17CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch17CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch17CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch17CheckBox.Enabled = false;
            this.switch17CheckBox.FlatAppearance.BorderSize = 0;
            this.switch17CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch17CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch17CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch17CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch17CheckBox.Location = new System.Drawing.Point(3, 239);
            this.switch17CheckBox.Name = "switch17CheckBox";
            this.switch17CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch17CheckBox.TabIndex = 16;
            this.switch17CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch17CheckBox.UseVisualStyleBackColor = true;
            this.switch17CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch17CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch17CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch14CheckBox
            // 
            this.switch14CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch14CheckBox.AutoSize = true;
            this.switch14CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch14CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch14CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch14CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch14CheckBox.Enabled = false;
            this.switch14CheckBox.FlatAppearance.BorderSize = 0;
            this.switch14CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch14CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch14CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch14CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch14CheckBox.Location = new System.Drawing.Point(58, 180);
            this.switch14CheckBox.Name = "switch14CheckBox";
            this.switch14CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch14CheckBox.TabIndex = 15;
            this.switch14CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch14CheckBox.UseVisualStyleBackColor = true;
            this.switch14CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch14CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch14CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch13CheckBox
            // 
            this.switch13CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch13CheckBox.AutoSize = true;
            this.switch13CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch13CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch13CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch13CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch13CheckBox.Enabled = false;
            this.switch13CheckBox.FlatAppearance.BorderSize = 0;
            this.switch13CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch13CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch13CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch13CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch13CheckBox.Location = new System.Drawing.Point(3, 180);
            this.switch13CheckBox.Name = "switch13CheckBox";
            this.switch13CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch13CheckBox.TabIndex = 14;
            this.switch13CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch13CheckBox.UseVisualStyleBackColor = true;
            this.switch13CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch13CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch13CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch16CheckBox
            // 
            this.switch16CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch16CheckBox.AutoSize = true;
            this.switch16CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch16CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch16CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch16CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch16CheckBox.Enabled = false;
            this.switch16CheckBox.FlatAppearance.BorderSize = 0;
            this.switch16CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch16CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch16CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch16CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch16CheckBox.Location = new System.Drawing.Point(168, 180);
            this.switch16CheckBox.Name = "switch16CheckBox";
            this.switch16CheckBox.Size = new System.Drawing.Size(51, 53);
            this.switch16CheckBox.TabIndex = 13;
            this.switch16CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch16CheckBox.UseVisualStyleBackColor = true;
            this.switch16CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch16CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch16CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch15CheckBox
            // 
            this.switch15CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch15CheckBox.AutoSize = true;
            this.switch15CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch15CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch15CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch15CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch15CheckBox.Enabled = false;
            this.switch15CheckBox.FlatAppearance.BorderSize = 0;
            this.switch15CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch15CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch15CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch15CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch15CheckBox.Location = new System.Drawing.Point(113, 180);
            this.switch15CheckBox.Name = "switch15CheckBox";
            this.switch15CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch15CheckBox.TabIndex = 12;
            this.switch15CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch15CheckBox.UseVisualStyleBackColor = true;
            this.switch15CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch15CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch15CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch10CheckBox
            // 
            this.switch10CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch10CheckBox.AutoSize = true;
            this.switch10CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch10CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch10CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch10CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch10CheckBox.Enabled = false;
            this.switch10CheckBox.FlatAppearance.BorderSize = 0;
            this.switch10CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch10CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch10CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch10CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch10CheckBox.Location = new System.Drawing.Point(58, 121);
            this.switch10CheckBox.Name = "switch10CheckBox";
            this.switch10CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch10CheckBox.TabIndex = 11;
            this.switch10CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch10CheckBox.UseVisualStyleBackColor = true;
            this.switch10CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch10CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch10CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch9CheckBox
            // 
            this.switch9CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch9CheckBox.AutoSize = true;
            this.switch9CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch9CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch9CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch9CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch9CheckBox.Enabled = false;
            this.switch9CheckBox.FlatAppearance.BorderSize = 0;
            this.switch9CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch9CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch9CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch9CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch9CheckBox.Location = new System.Drawing.Point(3, 121);
            this.switch9CheckBox.Name = "switch9CheckBox";
            this.switch9CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch9CheckBox.TabIndex = 10;
            this.switch9CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch9CheckBox.UseVisualStyleBackColor = true;
            this.switch9CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch9CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch9CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch11CheckBox
            // 
            this.switch11CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch11CheckBox.AutoSize = true;
            this.switch11CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch11CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch11CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch11CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch11CheckBox.Enabled = false;
            this.switch11CheckBox.FlatAppearance.BorderSize = 0;
            this.switch11CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch11CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch11CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch11CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch11CheckBox.Location = new System.Drawing.Point(113, 121);
            this.switch11CheckBox.Name = "switch11CheckBox";
            this.switch11CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch11CheckBox.TabIndex = 9;
            this.switch11CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch11CheckBox.UseVisualStyleBackColor = true;
            this.switch11CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch11CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch11CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch12CheckBox
            // 
            this.switch12CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch12CheckBox.AutoSize = true;
            this.switch12CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch12CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch12CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch12CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch12CheckBox.Enabled = false;
            this.switch12CheckBox.FlatAppearance.BorderSize = 0;
            this.switch12CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch12CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch12CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch12CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch12CheckBox.Location = new System.Drawing.Point(168, 121);
            this.switch12CheckBox.Name = "switch12CheckBox";
            this.switch12CheckBox.Size = new System.Drawing.Size(51, 53);
            this.switch12CheckBox.TabIndex = 8;
            this.switch12CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch12CheckBox.UseVisualStyleBackColor = true;
            this.switch12CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch12CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch12CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch5CheckBox
            // 
            this.switch5CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch5CheckBox.AutoSize = true;
            this.switch5CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch5CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch5CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch5CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch5CheckBox.Enabled = false;
            this.switch5CheckBox.FlatAppearance.BorderSize = 0;
            this.switch5CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch5CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch5CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch5CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch5CheckBox.Location = new System.Drawing.Point(3, 62);
            this.switch5CheckBox.Name = "switch5CheckBox";
            this.switch5CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch5CheckBox.TabIndex = 7;
            this.switch5CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch5CheckBox.UseVisualStyleBackColor = true;
            this.switch5CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch5CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch5CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch8CheckBox
            // 
            this.switch8CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch8CheckBox.AutoSize = true;
            this.switch8CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch8CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch8CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch8CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch8CheckBox.Enabled = false;
            this.switch8CheckBox.FlatAppearance.BorderSize = 0;
            this.switch8CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch8CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch8CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch8CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch8CheckBox.Location = new System.Drawing.Point(168, 62);
            this.switch8CheckBox.Name = "switch8CheckBox";
            this.switch8CheckBox.Size = new System.Drawing.Size(51, 53);
            this.switch8CheckBox.TabIndex = 6;
            this.switch8CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch8CheckBox.UseVisualStyleBackColor = true;
            this.switch8CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch8CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch8CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch7CheckBox
            // 
            this.switch7CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch7CheckBox.AutoSize = true;
            this.switch7CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch7CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch7CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch7CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch7CheckBox.Enabled = false;
            this.switch7CheckBox.FlatAppearance.BorderSize = 0;
            this.switch7CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch7CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch7CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch7CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch7CheckBox.Location = new System.Drawing.Point(113, 62);
            this.switch7CheckBox.Name = "switch7CheckBox";
            this.switch7CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch7CheckBox.TabIndex = 5;
            this.switch7CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch7CheckBox.UseVisualStyleBackColor = true;
            this.switch7CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch7CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch7CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch6CheckBox
            // 
            this.switch6CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch6CheckBox.AutoSize = true;
            this.switch6CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch6CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch6CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch6CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch6CheckBox.Enabled = false;
            this.switch6CheckBox.FlatAppearance.BorderSize = 0;
            this.switch6CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch6CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch6CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch6CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch6CheckBox.Location = new System.Drawing.Point(58, 62);
            this.switch6CheckBox.Name = "switch6CheckBox";
            this.switch6CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch6CheckBox.TabIndex = 4;
            this.switch6CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch6CheckBox.UseVisualStyleBackColor = true;
            this.switch6CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch6CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch6CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch3CheckBox
            // 
            this.switch3CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch3CheckBox.AutoSize = true;
            this.switch3CheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("switch3CheckBox.BackgroundImage")));
            this.switch3CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch3CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch3CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch3CheckBox.Enabled = false;
            this.switch3CheckBox.FlatAppearance.BorderSize = 0;
            this.switch3CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch3CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch3CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch3CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch3CheckBox.Location = new System.Drawing.Point(113, 3);
            this.switch3CheckBox.Name = "switch3CheckBox";
            this.switch3CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch3CheckBox.TabIndex = 3;
            this.switch3CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch3CheckBox.UseVisualStyleBackColor = true;
            this.switch3CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch3CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch3CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch4CheckBox
            // 
            this.switch4CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch4CheckBox.AutoSize = true;
            this.switch4CheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("switch4CheckBox.BackgroundImage")));
            this.switch4CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch4CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch4CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch4CheckBox.Enabled = false;
            this.switch4CheckBox.FlatAppearance.BorderSize = 0;
            this.switch4CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch4CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch4CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch4CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch4CheckBox.Location = new System.Drawing.Point(168, 3);
            this.switch4CheckBox.Name = "switch4CheckBox";
            this.switch4CheckBox.Size = new System.Drawing.Size(51, 53);
            this.switch4CheckBox.TabIndex = 2;
            this.switch4CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch4CheckBox.UseVisualStyleBackColor = true;
            this.switch4CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch4CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch4CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch1CheckBox
            // 
            this.switch1CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch1CheckBox.AutoSize = true;
            this.switch1CheckBox.BackgroundImage = global::SwitchCtrl.Properties.Resources.new_switch_dim;
            this.switch1CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch1CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch1CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch1CheckBox.Enabled = false;
            this.switch1CheckBox.FlatAppearance.BorderSize = 0;
            this.switch1CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch1CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch1CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch1CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch1CheckBox.Location = new System.Drawing.Point(3, 3);
            this.switch1CheckBox.Name = "switch1CheckBox";
            this.switch1CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch1CheckBox.TabIndex = 1;
            this.switch1CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch1CheckBox.UseVisualStyleBackColor = true;
            this.switch1CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch1CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch1CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // switch2CheckBox
            // 
            this.switch2CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.switch2CheckBox.AutoSize = true;
            this.switch2CheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("switch2CheckBox.BackgroundImage")));
            this.switch2CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch2CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch2CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switch2CheckBox.Enabled = false;
            this.switch2CheckBox.FlatAppearance.BorderSize = 0;
            this.switch2CheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.switch2CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switch2CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch2CheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.switch2CheckBox.Location = new System.Drawing.Point(58, 3);
            this.switch2CheckBox.Name = "switch2CheckBox";
            this.switch2CheckBox.Size = new System.Drawing.Size(49, 53);
            this.switch2CheckBox.TabIndex = 0;
            this.switch2CheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.switch2CheckBox.UseVisualStyleBackColor = true;
            this.switch2CheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.switch1CheckBox_Paint);
            this.switch2CheckBox.CheckStateChanged += new System.EventHandler(this.switch1CheckBox_CheckStateChanged);
            this.switch2CheckBox.Click += new System.EventHandler(this.switch1CheckBox_Click);
            // 
            // siteListComboBox
            // 
            this.siteListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.siteListComboBox.FormattingEnabled = true;
            this.siteListComboBox.Location = new System.Drawing.Point(32, 0);
            this.siteListComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.siteListComboBox.Name = "siteListComboBox";
            this.siteListComboBox.Size = new System.Drawing.Size(153, 23);
            this.siteListComboBox.Sorted = true;
            this.siteListComboBox.TabIndex = 1;
            this.siteListComboBox.SelectedIndexChanged += new System.EventHandler(this.siteListComboBox_SelectedIndexChanged);
            // 
            // SwitchCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.switchTableLayoutPanel);
            this.Controls.Add(this.siteListComboBox);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SwitchCtrl";
            this.Size = new System.Drawing.Size(300, 221);
            this.switchTableLayoutPanel.ResumeLayout(false);
            this.switchTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
