namespace VV
{
    partial class EventServerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventServerForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Livebtn = new System.Windows.Forms.Button();
            this.PlayBtn = new System.Windows.Forms.Button();
            this.ShowOnEvent_checkBox = new System.Windows.Forms.CheckBox();
            this.ListPortTextBox = new System.Windows.Forms.TextBox();
            this.EventServerListen = new System.Windows.Forms.CheckBox();
            this.AlwaysOnTopCheck = new System.Windows.Forms.CheckBox();
            this.imageBox = new System.Windows.Forms.PictureBox();
            this.listViewEvent = new System.Windows.Forms.ListView();
            this.TimeCol = new System.Windows.Forms.ColumnHeader();
            this.SiteNameCol = new System.Windows.Forms.ColumnHeader();
            this.CameraCol = new System.Windows.Forms.ColumnHeader();
            this.EventsCol = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Livebtn);
            this.panel1.Controls.Add(this.PlayBtn);
            this.panel1.Controls.Add(this.ShowOnEvent_checkBox);
            this.panel1.Controls.Add(this.ListPortTextBox);
            this.panel1.Controls.Add(this.EventServerListen);
            this.panel1.Controls.Add(this.AlwaysOnTopCheck);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(874, 50);
            this.panel1.TabIndex = 7;
            // 
            // Livebtn
            // 
            this.Livebtn.Image = global::VV.Properties.Resources.dom_small;
            this.Livebtn.Location = new System.Drawing.Point(50, 5);
            this.Livebtn.Name = "Livebtn";
            this.Livebtn.Size = new System.Drawing.Size(40, 40);
            this.Livebtn.TabIndex = 16;
            this.Livebtn.UseVisualStyleBackColor = true;
            this.Livebtn.Click += new System.EventHandler(this.Livebtn_Click_1);
            // 
            // PlayBtn
            // 
            this.PlayBtn.Image = global::VV.Properties.Resources.play_d_20x20;
            this.PlayBtn.Location = new System.Drawing.Point(5, 5);
            this.PlayBtn.Name = "PlayBtn";
            this.PlayBtn.Size = new System.Drawing.Size(40, 40);
            this.PlayBtn.TabIndex = 15;
            this.PlayBtn.UseVisualStyleBackColor = true;
            this.PlayBtn.Click += new System.EventHandler(this.PlayBtn_Click_1);
            // 
            // ShowOnEvent_checkBox
            // 
            this.ShowOnEvent_checkBox.AutoSize = true;
            this.ShowOnEvent_checkBox.Location = new System.Drawing.Point(126, 16);
            this.ShowOnEvent_checkBox.Name = "ShowOnEvent_checkBox";
            this.ShowOnEvent_checkBox.Size = new System.Drawing.Size(131, 21);
            this.ShowOnEvent_checkBox.TabIndex = 12;
            this.ShowOnEvent_checkBox.Text = "Show on Events";
            this.ShowOnEvent_checkBox.UseVisualStyleBackColor = true;
            this.ShowOnEvent_checkBox.CheckedChanged += new System.EventHandler(this.ShowOnEvent_checkBox_CheckedChanged);
            // 
            // ListPortTextBox
            // 
            this.ListPortTextBox.Location = new System.Drawing.Point(483, 15);
            this.ListPortTextBox.Name = "ListPortTextBox";
            this.ListPortTextBox.Size = new System.Drawing.Size(65, 22);
            this.ListPortTextBox.TabIndex = 9;
            this.ListPortTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ListPortTextBox_KeyUp);
            this.ListPortTextBox.Leave += new System.EventHandler(this.ListPortTextBox_Leave);
            // 
            // EventServerListen
            // 
            this.EventServerListen.AutoSize = true;
            this.EventServerListen.Location = new System.Drawing.Point(406, 16);
            this.EventServerListen.Name = "EventServerListen";
            this.EventServerListen.Size = new System.Drawing.Size(60, 21);
            this.EventServerListen.TabIndex = 7;
            this.EventServerListen.Text = "Port:";
            this.EventServerListen.UseVisualStyleBackColor = true;
            this.EventServerListen.Click += new System.EventHandler(this.EventServerListen_Click);
            // 
            // AlwaysOnTopCheck
            // 
            this.AlwaysOnTopCheck.AutoSize = true;
            this.AlwaysOnTopCheck.Location = new System.Drawing.Point(272, 16);
            this.AlwaysOnTopCheck.Name = "AlwaysOnTopCheck";
            this.AlwaysOnTopCheck.Size = new System.Drawing.Size(117, 21);
            this.AlwaysOnTopCheck.TabIndex = 8;
            this.AlwaysOnTopCheck.Text = "Always on top";
            this.AlwaysOnTopCheck.UseVisualStyleBackColor = true;
            this.AlwaysOnTopCheck.CheckedChanged += new System.EventHandler(this.AlwaysOnTopCheck_CheckedChanged);
            // 
            // imageBox
            // 
            this.imageBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageBox.Location = new System.Drawing.Point(0, 0);
            this.imageBox.Name = "imageBox";
            this.imageBox.Size = new System.Drawing.Size(872, 315);
            this.imageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imageBox.TabIndex = 0;
            this.imageBox.TabStop = false;
            this.imageBox.Click += new System.EventHandler(this.imageBox_Click);
            // 
            // listViewEvent
            // 
            this.listViewEvent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.TimeCol,
            this.SiteNameCol,
            this.CameraCol,
            this.EventsCol});
            this.listViewEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEvent.FullRowSelect = true;
            this.listViewEvent.GridLines = true;
            this.listViewEvent.Location = new System.Drawing.Point(0, 0);
            this.listViewEvent.Name = "listViewEvent";
            this.listViewEvent.Size = new System.Drawing.Size(872, 280);
            this.listViewEvent.TabIndex = 0;
            this.listViewEvent.UseCompatibleStateImageBehavior = false;
            this.listViewEvent.View = System.Windows.Forms.View.Details;
            this.listViewEvent.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewEvent_ItemSelectionChanged);
            this.listViewEvent.Enter += new System.EventHandler(this.listViewEvent_Enter);
            // 
            // TimeCol
            // 
            this.TimeCol.Text = "Event Time";
            this.TimeCol.Width = 128;
            // 
            // SiteNameCol
            // 
            this.SiteNameCol.Text = "Site Name";
            this.SiteNameCol.Width = 136;
            // 
            // CameraCol
            // 
            this.CameraCol.Text = "Camera";
            this.CameraCol.Width = 163;
            // 
            // EventsCol
            // 
            this.EventsCol.Text = "Events";
            this.EventsCol.Width = 749;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listViewEvent);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.imageBox);
            this.splitContainer1.Size = new System.Drawing.Size(874, 603);
            this.splitContainer1.SplitterDistance = 282;
            this.splitContainer1.TabIndex = 10;
            // 
            // EventServerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 653);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "EventServerForm";
            this.Text = "EventServer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EventServerForm_FormClosing);
            this.Shown += new System.EventHandler(this.EventServerForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox imageBox;
        private System.Windows.Forms.ListView listViewEvent;
        private System.Windows.Forms.ColumnHeader TimeCol;
        private System.Windows.Forms.ColumnHeader SiteNameCol;
        private System.Windows.Forms.ColumnHeader EventsCol;
        private System.Windows.Forms.CheckBox EventServerListen;
        private System.Windows.Forms.CheckBox AlwaysOnTopCheck;
        private System.Windows.Forms.TextBox ListPortTextBox;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.CheckBox ShowOnEvent_checkBox;
        private System.Windows.Forms.ColumnHeader CameraCol;
        private System.Windows.Forms.Button Livebtn;
        private System.Windows.Forms.Button PlayBtn;
    }
}
