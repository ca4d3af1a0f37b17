using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;



////////////////////////////////////////////////////////////

namespace VV
{
    	public partial class PlaybackLogCtrl : System.Windows.Forms.UserControl
 	{
/////////////////////////////////////////////////////////////////////////////
 
	private void InitializePreviewImagesLayout()
	{
/////////////////////////////////////////////////////////////////////////////
 
		this.pictureBoxPreview32.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview32.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview32.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview32.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage29.Controls.Add(this.btnPreviewImageSelect29);
            this.panelPreviewImage29.Controls.Add(this.pictureBoxPreview29);
            this.panelPreviewImage29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage29.Location = new System.Drawing.Point(413, 118);
            this.panelPreviewImage29.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage29.Name = "panelPreviewImage29";
            this.panelPreviewImage29.Size = new System.Drawing.Size(101, 38);
            this.panelPreviewImage29.TabIndex = 42;
            // 
            // btnPreviewImageSelect29
            // 
            this.btnPreviewImageSelect29.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect29.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect29.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect29.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect29.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect29.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect29.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect29.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect29.Name = "btnPreviewImageSelect29";
            this.btnPreviewImageSelect29.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect29.TabIndex = 17;
            this.btnPreviewImageSelect29.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect29.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview29
            // 
            this.pictureBoxPreview29.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview29.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview29.ErrorImage = null;
            this.pictureBoxPreview29.InitialImage = null;
            this.pictureBoxPreview29.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview29.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview29.Name = "pictureBoxPreview29";
            this.pictureBoxPreview29.Size = new System.Drawing.Size(101, 38);
            this.pictureBoxPreview29.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview29.TabIndex = 16;
            this.pictureBoxPreview29.TabStop = false;
            this.pictureBoxPreview29.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview29.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview29.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview29.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview29.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview29.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview29.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage20.Controls.Add(this.btnPreviewImageSelect20);
            this.panelPreviewImage20.Controls.Add(this.pictureBoxPreview20);
            this.panelPreviewImage20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage20.Location = new System.Drawing.Point(310, 79);
            this.panelPreviewImage20.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage20.Name = "panelPreviewImage20";
            this.panelPreviewImage20.Size = new System.Drawing.Size(101, 37);
            this.panelPreviewImage20.TabIndex = 41;
            // 
            // btnPreviewImageSelect20
            // 
            this.btnPreviewImageSelect20.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect20.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect20.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect20.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect20.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect20.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect20.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect20.Name = "btnPreviewImageSelect20";
            this.btnPreviewImageSelect20.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect20.TabIndex = 17;
            this.btnPreviewImageSelect20.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect20.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview20
            // 
            this.pictureBoxPreview20.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview20.ErrorImage = null;
            this.pictureBoxPreview20.InitialImage = null;
            this.pictureBoxPreview20.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview20.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview20.Name = "pictureBoxPreview20";
            this.pictureBoxPreview20.Size = new System.Drawing.Size(101, 37);
            this.pictureBoxPreview20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview20.TabIndex = 16;
            this.pictureBoxPreview20.TabStop = false;
            this.pictureBoxPreview20.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview20.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview20.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview20.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview20.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview20.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview20.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage21.Controls.Add(this.btnPreviewImageSelect21);
            this.panelPreviewImage21.Controls.Add(this.pictureBoxPreview21);
            this.panelPreviewImage21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage21.Location = new System.Drawing.Point(413, 79);
            this.panelPreviewImage21.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage21.Name = "panelPreviewImage21";
            this.panelPreviewImage21.Size = new System.Drawing.Size(101, 37);
            this.panelPreviewImage21.TabIndex = 40;
            // 
            // btnPreviewImageSelect21
            // 
            this.btnPreviewImageSelect21.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect21.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect21.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect21.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect21.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect21.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect21.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect21.Name = "btnPreviewImageSelect21";
            this.btnPreviewImageSelect21.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect21.TabIndex = 17;
            this.btnPreviewImageSelect21.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect21.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview21
            // 
            this.pictureBoxPreview21.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview21.ErrorImage = null;
            this.pictureBoxPreview21.InitialImage = null;
            this.pictureBoxPreview21.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview21.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview21.Name = "pictureBoxPreview21";
            this.pictureBoxPreview21.Size = new System.Drawing.Size(101, 37);
            this.pictureBoxPreview21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview21.TabIndex = 16;
            this.pictureBoxPreview21.TabStop = false;
            this.pictureBoxPreview21.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview21.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview21.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview21.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview21.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview21.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview21.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage18.Controls.Add(this.btnPreviewImageSelect18);
            this.panelPreviewImage18.Controls.Add(this.pictureBoxPreview18);
            this.panelPreviewImage18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage18.Location = new System.Drawing.Point(104, 79);
            this.panelPreviewImage18.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage18.Name = "panelPreviewImage18";
            this.panelPreviewImage18.Size = new System.Drawing.Size(101, 37);
            this.panelPreviewImage18.TabIndex = 39;
            // 
            // btnPreviewImageSelect18
            // 
            this.btnPreviewImageSelect18.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect18.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect18.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect18.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect18.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect18.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect18.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect18.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect18.Name = "btnPreviewImageSelect18";
            this.btnPreviewImageSelect18.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect18.TabIndex = 17;
            this.btnPreviewImageSelect18.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect18.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview18
            // 
            this.pictureBoxPreview18.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview18.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview18.ErrorImage = null;
            this.pictureBoxPreview18.InitialImage = null;
            this.pictureBoxPreview18.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview18.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview18.Name = "pictureBoxPreview18";
            this.pictureBoxPreview18.Size = new System.Drawing.Size(101, 37);
            this.pictureBoxPreview18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview18.TabIndex = 16;
            this.pictureBoxPreview18.TabStop = false;
            this.pictureBoxPreview18.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview18.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview18.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview18.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview18.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview18.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview18.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage19.Controls.Add(this.btnPreviewImageSelect19);
            this.panelPreviewImage19.Controls.Add(this.pictureBoxPreview19);
            this.panelPreviewImage19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage19.Location = new System.Drawing.Point(207, 79);
            this.panelPreviewImage19.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage19.Name = "panelPreviewImage19";
            this.panelPreviewImage19.Size = new System.Drawing.Size(101, 37);
            this.panelPreviewImage19.TabIndex = 38;
            // 
            // btnPreviewImageSelect19
            // 
            this.btnPreviewImageSelect19.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect19.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect19.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect19.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect19.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect19.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect19.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect19.Name = "btnPreviewImageSelect19";
            this.btnPreviewImageSelect19.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect19.TabIndex = 17;
            this.btnPreviewImageSelect19.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect19.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview19
            // 
            this.pictureBoxPreview19.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview19.ErrorImage = null;
            this.pictureBoxPreview19.InitialImage = null;
            this.pictureBoxPreview19.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview19.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview19.Name = "pictureBoxPreview19";
            this.pictureBoxPreview19.Size = new System.Drawing.Size(101, 37);
            this.pictureBoxPreview19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview19.TabIndex = 16;
            this.pictureBoxPreview19.TabStop = false;
            this.pictureBoxPreview19.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview19.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview19.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview19.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview19.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview19.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview19.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage30.Controls.Add(this.btnPreviewImageSelect30);
            this.panelPreviewImage30.Controls.Add(this.pictureBoxPreview30);
            this.panelPreviewImage30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage30.Location = new System.Drawing.Point(516, 118);
            this.panelPreviewImage30.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage30.Name = "panelPreviewImage30";
            this.panelPreviewImage30.Size = new System.Drawing.Size(101, 38);
            this.panelPreviewImage30.TabIndex = 37;
            // 
            // btnPreviewImageSelect30
            // 
            this.btnPreviewImageSelect30.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect30.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect30.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect30.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect30.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect30.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect30.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect30.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect30.Name = "btnPreviewImageSelect30";
            this.btnPreviewImageSelect30.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect30.TabIndex = 17;
            this.btnPreviewImageSelect30.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect30.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview30
            // 
            this.pictureBoxPreview30.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview30.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview30.ErrorImage = null;
            this.pictureBoxPreview30.InitialImage = null;
            this.pictureBoxPreview30.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview30.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview30.Name = "pictureBoxPreview30";
            this.pictureBoxPreview30.Size = new System.Drawing.Size(101, 38);
            this.pictureBoxPreview30.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview30.TabIndex = 16;
            this.pictureBoxPreview30.TabStop = false;
            this.pictureBoxPreview30.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview30.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview30.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview30.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview30.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview30.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview30.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage23.Controls.Add(this.btnPreviewImageSelect23);
            this.panelPreviewImage23.Controls.Add(this.pictureBoxPreview23);
            this.panelPreviewImage23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage23.Location = new System.Drawing.Point(619, 79);
            this.panelPreviewImage23.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage23.Name = "panelPreviewImage23";
            this.panelPreviewImage23.Size = new System.Drawing.Size(101, 37);
            this.panelPreviewImage23.TabIndex = 36;
            // 
            // btnPreviewImageSelect23
            // 
            this.btnPreviewImageSelect23.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect23.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect23.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect23.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect23.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect23.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect23.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect23.Name = "btnPreviewImageSelect23";
            this.btnPreviewImageSelect23.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect23.TabIndex = 17;
            this.btnPreviewImageSelect23.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect23.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview23
            // 
            this.pictureBoxPreview23.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview23.ErrorImage = null;
            this.pictureBoxPreview23.InitialImage = null;
            this.pictureBoxPreview23.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview23.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview23.Name = "pictureBoxPreview23";
            this.pictureBoxPreview23.Size = new System.Drawing.Size(101, 37);
            this.pictureBoxPreview23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview23.TabIndex = 16;
            this.pictureBoxPreview23.TabStop = false;
            this.pictureBoxPreview23.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview23.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview23.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview23.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview23.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview23.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview23.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage22.Controls.Add(this.btnPreviewImageSelect22);
            this.panelPreviewImage22.Controls.Add(this.pictureBoxPreview22);
            this.panelPreviewImage22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage22.Location = new System.Drawing.Point(516, 79);
            this.panelPreviewImage22.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage22.Name = "panelPreviewImage22";
            this.panelPreviewImage22.Size = new System.Drawing.Size(101, 37);
            this.panelPreviewImage22.TabIndex = 35;
            // 
            // btnPreviewImageSelect22
            // 
            this.btnPreviewImageSelect22.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect22.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect22.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect22.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect22.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect22.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect22.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect22.Name = "btnPreviewImageSelect22";
            this.btnPreviewImageSelect22.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect22.TabIndex = 17;
            this.btnPreviewImageSelect22.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect22.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview22
            // 
            this.pictureBoxPreview22.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview22.ErrorImage = null;
            this.pictureBoxPreview22.InitialImage = null;
            this.pictureBoxPreview22.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview22.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview22.Name = "pictureBoxPreview22";
            this.pictureBoxPreview22.Size = new System.Drawing.Size(101, 37);
            this.pictureBoxPreview22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview22.TabIndex = 16;
            this.pictureBoxPreview22.TabStop = false;
            this.pictureBoxPreview22.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview22.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview22.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview22.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview22.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview22.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview22.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage24.Controls.Add(this.btnPreviewImageSelect24);
            this.panelPreviewImage24.Controls.Add(this.pictureBoxPreview24);
            this.panelPreviewImage24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage24.Location = new System.Drawing.Point(722, 79);
            this.panelPreviewImage24.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage24.Name = "panelPreviewImage24";
            this.panelPreviewImage24.Size = new System.Drawing.Size(108, 37);
            this.panelPreviewImage24.TabIndex = 34;
            // 
            // btnPreviewImageSelect24
            // 
            this.btnPreviewImageSelect24.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect24.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect24.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect24.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect24.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect24.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect24.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect24.Name = "btnPreviewImageSelect24";
            this.btnPreviewImageSelect24.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect24.TabIndex = 17;
            this.btnPreviewImageSelect24.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect24.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview24
            // 
            this.pictureBoxPreview24.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview24.ErrorImage = null;
            this.pictureBoxPreview24.InitialImage = null;
            this.pictureBoxPreview24.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview24.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview24.Name = "pictureBoxPreview24";
            this.pictureBoxPreview24.Size = new System.Drawing.Size(108, 37);
            this.pictureBoxPreview24.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview24.TabIndex = 16;
            this.pictureBoxPreview24.TabStop = false;
            this.pictureBoxPreview24.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview24.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview24.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview24.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview24.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview24.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview24.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage17.Controls.Add(this.btnPreviewImageSelect17);
            this.panelPreviewImage17.Controls.Add(this.pictureBoxPreview17);
            this.panelPreviewImage17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage17.Location = new System.Drawing.Point(1, 79);
            this.panelPreviewImage17.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage17.Name = "panelPreviewImage17";
            this.panelPreviewImage17.Size = new System.Drawing.Size(101, 37);
            this.panelPreviewImage17.TabIndex = 33;
            // 
            // btnPreviewImageSelect17
            // 
            this.btnPreviewImageSelect17.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect17.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect17.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect17.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect17.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect17.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect17.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect17.Name = "btnPreviewImageSelect17";
            this.btnPreviewImageSelect17.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect17.TabIndex = 17;
            this.btnPreviewImageSelect17.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect17.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview17
            // 
            this.pictureBoxPreview17.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview17.ErrorImage = null;
            this.pictureBoxPreview17.InitialImage = null;
            this.pictureBoxPreview17.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview17.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview17.Name = "pictureBoxPreview17";
            this.pictureBoxPreview17.Size = new System.Drawing.Size(101, 37);
            this.pictureBoxPreview17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview17.TabIndex = 16;
            this.pictureBoxPreview17.TabStop = false;
            this.pictureBoxPreview17.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview17.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview17.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview17.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview17.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview17.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview17.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage16.Controls.Add(this.btnPreviewImageSelect16);
            this.panelPreviewImage16.Controls.Add(this.pictureBoxPreview16);
            this.panelPreviewImage16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage16.Location = new System.Drawing.Point(722, 40);
            this.panelPreviewImage16.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage16.Name = "panelPreviewImage16";
            this.panelPreviewImage16.Size = new System.Drawing.Size(108, 37);
            this.panelPreviewImage16.TabIndex = 31;
            // 
            // btnPreviewImageSelect16
            // 
            this.btnPreviewImageSelect16.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect16.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect16.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect16.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect16.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect16.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect16.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect16.Name = "btnPreviewImageSelect16";
            this.btnPreviewImageSelect16.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect16.TabIndex = 17;
            this.btnPreviewImageSelect16.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect16.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview16
            // 
            this.pictureBoxPreview16.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview16.ErrorImage = null;
            this.pictureBoxPreview16.InitialImage = null;
            this.pictureBoxPreview16.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview16.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview16.Name = "pictureBoxPreview16";
            this.pictureBoxPreview16.Size = new System.Drawing.Size(108, 37);
            this.pictureBoxPreview16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview16.TabIndex = 16;
            this.pictureBoxPreview16.TabStop = false;
            this.pictureBoxPreview16.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview16.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview16.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview16.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview16.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview16.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview16.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage15.Controls.Add(this.btnPreviewImageSelect15);
            this.panelPreviewImage15.Controls.Add(this.pictureBoxPreview15);
            this.panelPreviewImage15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage15.Location = new System.Drawing.Point(619, 40);
            this.panelPreviewImage15.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage15.Name = "panelPreviewImage15";
            this.panelPreviewImage15.Size = new System.Drawing.Size(101, 37);
            this.panelPreviewImage15.TabIndex = 30;
            // 
            // btnPreviewImageSelect15
            // 
            this.btnPreviewImageSelect15.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect15.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect15.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect15.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect15.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect15.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect15.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect15.Name = "btnPreviewImageSelect15";
            this.btnPreviewImageSelect15.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect15.TabIndex = 16;
            this.btnPreviewImageSelect15.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect15.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview15
            // 
            this.pictureBoxPreview15.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview15.ErrorImage = null;
            this.pictureBoxPreview15.InitialImage = null;
            this.pictureBoxPreview15.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview15.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview15.Name = "pictureBoxPreview15";
            this.pictureBoxPreview15.Size = new System.Drawing.Size(101, 37);
            this.pictureBoxPreview15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview15.TabIndex = 15;
            this.pictureBoxPreview15.TabStop = false;
            this.pictureBoxPreview15.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview15.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview15.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview15.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview15.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview15.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview15.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage14.Controls.Add(this.btnPreviewImageSelect14);
            this.panelPreviewImage14.Controls.Add(this.pictureBoxPreview14);
            this.panelPreviewImage14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage14.Location = new System.Drawing.Point(516, 40);
            this.panelPreviewImage14.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage14.Name = "panelPreviewImage14";
            this.panelPreviewImage14.Size = new System.Drawing.Size(101, 37);
            this.panelPreviewImage14.TabIndex = 29;
            // 
            // btnPreviewImageSelect14
            // 
            this.btnPreviewImageSelect14.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect14.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect14.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect14.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect14.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect14.Name = "btnPreviewImageSelect14";
            this.btnPreviewImageSelect14.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect14.TabIndex = 15;
            this.btnPreviewImageSelect14.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect14.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview14
            // 
            this.pictureBoxPreview14.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview14.ErrorImage = null;
            this.pictureBoxPreview14.InitialImage = null;
            this.pictureBoxPreview14.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview14.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview14.Name = "pictureBoxPreview14";
            this.pictureBoxPreview14.Size = new System.Drawing.Size(101, 37);
            this.pictureBoxPreview14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview14.TabIndex = 14;
            this.pictureBoxPreview14.TabStop = false;
            this.pictureBoxPreview14.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview14.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview14.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview14.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview14.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview14.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview14.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage13.Controls.Add(this.btnPreviewImageSelect13);
            this.panelPreviewImage13.Controls.Add(this.pictureBoxPreview13);
            this.panelPreviewImage13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage13.Location = new System.Drawing.Point(413, 40);
            this.panelPreviewImage13.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage13.Name = "panelPreviewImage13";
            this.panelPreviewImage13.Size = new System.Drawing.Size(101, 37);
            this.panelPreviewImage13.TabIndex = 28;
            // 
            // btnPreviewImageSelect13
            // 
            this.btnPreviewImageSelect13.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect13.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect13.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect13.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect13.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect13.Name = "btnPreviewImageSelect13";
            this.btnPreviewImageSelect13.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect13.TabIndex = 14;
            this.btnPreviewImageSelect13.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect13.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview13
            // 
            this.pictureBoxPreview13.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview13.ErrorImage = null;
            this.pictureBoxPreview13.InitialImage = null;
            this.pictureBoxPreview13.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview13.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview13.Name = "pictureBoxPreview13";
            this.pictureBoxPreview13.Size = new System.Drawing.Size(101, 37);
            this.pictureBoxPreview13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview13.TabIndex = 13;
            this.pictureBoxPreview13.TabStop = false;
            this.pictureBoxPreview13.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview13.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview13.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview13.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview13.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview13.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview13.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage12.Controls.Add(this.btnPreviewImageSelect12);
            this.panelPreviewImage12.Controls.Add(this.pictureBoxPreview12);
            this.panelPreviewImage12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage12.Location = new System.Drawing.Point(310, 40);
            this.panelPreviewImage12.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage12.Name = "panelPreviewImage12";
            this.panelPreviewImage12.Size = new System.Drawing.Size(101, 37);
            this.panelPreviewImage12.TabIndex = 27;
            // 
            // btnPreviewImageSelect12
            // 
            this.btnPreviewImageSelect12.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect12.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect12.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect12.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect12.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect12.Name = "btnPreviewImageSelect12";
            this.btnPreviewImageSelect12.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect12.TabIndex = 13;
            this.btnPreviewImageSelect12.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect12.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview12
            // 
            this.pictureBoxPreview12.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview12.ErrorImage = null;
            this.pictureBoxPreview12.InitialImage = null;
            this.pictureBoxPreview12.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview12.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview12.Name = "pictureBoxPreview12";
            this.pictureBoxPreview12.Size = new System.Drawing.Size(101, 37);
            this.pictureBoxPreview12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview12.TabIndex = 12;
            this.pictureBoxPreview12.TabStop = false;
            this.pictureBoxPreview12.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview12.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview12.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview12.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview12.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage11.Controls.Add(this.btnPreviewImageSelect11);
            this.panelPreviewImage11.Controls.Add(this.pictureBoxPreview11);
            this.panelPreviewImage11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage11.Location = new System.Drawing.Point(207, 40);
            this.panelPreviewImage11.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage11.Name = "panelPreviewImage11";
            this.panelPreviewImage11.Size = new System.Drawing.Size(101, 37);
            this.panelPreviewImage11.TabIndex = 26;
            // 
            // btnPreviewImageSelect11
            // 
            this.btnPreviewImageSelect11.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect11.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect11.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect11.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect11.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect11.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect11.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect11.Name = "btnPreviewImageSelect11";
            this.btnPreviewImageSelect11.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect11.TabIndex = 12;
            this.btnPreviewImageSelect11.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect11.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview11
            // 
            this.pictureBoxPreview11.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview11.ErrorImage = null;
            this.pictureBoxPreview11.InitialImage = null;
            this.pictureBoxPreview11.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview11.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview11.Name = "pictureBoxPreview11";
            this.pictureBoxPreview11.Size = new System.Drawing.Size(101, 37);
            this.pictureBoxPreview11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview11.TabIndex = 11;
            this.pictureBoxPreview11.TabStop = false;
            this.pictureBoxPreview11.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview11.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview11.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview11.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview11.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview11.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            this.panelPreviewImage10.Controls.Add(this.btnPreviewImageSelect10);
            this.panelPreviewImage10.Controls.Add(this.pictureBoxPreview10);
            this.panelPreviewImage10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage10.Location = new System.Drawing.Point(104, 40);
            this.panelPreviewImage10.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage10.Name = "panelPreviewImage10";
            this.panelPreviewImage10.Size = new System.Drawing.Size(101, 37);
            this.panelPreviewImage10.TabIndex = 25;
            // 
            // btnPreviewImageSelect10
            // 
            this.btnPreviewImageSelect10.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect10.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect10.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect10.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect10.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect10.Name = "btnPreviewImageSelect10";
            this.btnPreviewImageSelect10.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect10.TabIndex = 11;
            this.btnPreviewImageSelect10.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect10.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview10
            // 
            this.pictureBoxPreview10.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview10.ErrorImage = null;
            this.pictureBoxPreview10.InitialImage = null;
            this.pictureBoxPreview10.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview10.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview10.Name = "pictureBoxPreview10";
            this.pictureBoxPreview10.Size = new System.Drawing.Size(101, 37);
            this.pictureBoxPreview10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview10.TabIndex = 10;
            this.pictureBoxPreview10.TabStop = false;
            this.pictureBoxPreview10.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview10.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview10.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
		this.pictureBoxPreview10.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
		this.pictureBoxPreview10.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
		this.pictureBoxPreview10.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
		this.pictureBoxPreview10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
	}
}
}
