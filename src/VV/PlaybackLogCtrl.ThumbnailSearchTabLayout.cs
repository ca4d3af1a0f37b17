/*
 * Sets up, property by property, the thumbnail controls of the playback log control: nine preview
 * tiles, a paging strip and a "Thumbnail search" tab holding a grid of search tiles. Each preview
 * tile is a panel that stacks a small select button over a picture box, and all nine tiles
 * subscribe the same handler methods. The paging strip and the search grid are table layouts that
 * place each control by column and row and give every column a percentage of the width. Background
 * images are fetched by key from the control's embedded resources through one resource manager
 * created at the start. Every field configured here must already hold a constructed control,
 * because every statement dereferences it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data.SqlClient;

namespace VV
{
    public partial class PlaybackLogCtrl : UserControl
    {
        /// <summary>
        /// Every preview tile shares one set of event handlers, so handlers must identify the tile
        /// by sender.
        /// </summary>
        private void InitializeThumbnailSearchTabLayout()
        {
            // One resource manager, bound to the resources of PlaybackLogCtrl, serves every
            // GetObject call below. Each key, such as "btnTnNext.BackgroundImage", must match an
            // entry stored for that type. If a key has no entry, GetObject returns null and that
            // button gets no background image.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaybackLogCtrl));
            // The select button is added before the picture box, so it gets the lower index in the
            // panel's Controls collection. In WinForms the lower index is the front of the
            // z-order, so the 20x20 button stays visible and clickable on top of the docked
            // picture box. Swapping these two Add calls would put the button behind the picture
            // box, which fills the whole panel.
            panelPreviewImage9.Controls.Add(this.btnPreviewImageSelect9);
            panelPreviewImage9.Controls.Add(this.pictureBoxPreview9);
            // With Dock set to Fill, the parent decides this panel's bounds once it lays it out,
            // so the Location and Size that follow are only starting values. They still show the
            // design grid. Each tile is 101 wide with a 1-pixel margin on both sides, so x steps
            // by 103 (1, 104, 207 and so on up to 722). Tile 9 at (1, 40) starts a second row,
            // because 40 = 1 + 37 + 2.
            panelPreviewImage9.Dock = DockStyle.Fill;
            panelPreviewImage9.Location = new Point(1, 40);
            panelPreviewImage9.Margin = new Padding(1);
            panelPreviewImage9.Name = "panelPreviewImage9";
            panelPreviewImage9.Size = new Size(101, 37);
            panelPreviewImage9.TabIndex = 24;
            
            // Flat style is what makes the FlatAppearance settings take effect: a 2-pixel black
            // border, pale yellow while the pointer hovers and yellow while the button is pressed.
            // UseVisualStyleBackColor is turned off a few lines down, so the white BackColor is
            // painted instead of the theme colour.
            btnPreviewImageSelect9.BackColor = Color.White;
            btnPreviewImageSelect9.BackgroundImageLayout = ImageLayout.Zoom;
            btnPreviewImageSelect9.FlatAppearance.BorderColor = Color.Black;
            btnPreviewImageSelect9.FlatAppearance.BorderSize = 2;
            btnPreviewImageSelect9.FlatAppearance.MouseDownBackColor = Color.Yellow;
            btnPreviewImageSelect9.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 255, 192);
            btnPreviewImageSelect9.FlatStyle = FlatStyle.Flat;
            // The button has no Dock and keeps the default top-left anchoring. It therefore stays
            // 2 pixels in from the panel's top-left corner at a fixed 20x20, however large the
            // tile becomes.
            btnPreviewImageSelect9.Location = new Point(2, 2);
            btnPreviewImageSelect9.Margin = new Padding(0);
            btnPreviewImageSelect9.Name = "btnPreviewImageSelect9";
            btnPreviewImageSelect9.Size = new Size(20, 20);
            btnPreviewImageSelect9.TabIndex = 10;
            btnPreviewImageSelect9.UseVisualStyleBackColor = false;
            // The handler is named after tile 1, but all nine select buttons use it as their Click
            // target. Changing or renaming it changes what every tile's button does at once.
            btnPreviewImageSelect9.Click += new EventHandler(btnPreviewImageSelect1_Click);
            
            // The picture box fills the panel behind the select button. CenterImage draws the
            // Image at its natural size, centred and cropped when it is larger than the box. The
            // Zoom layout set next applies only to a BackgroundImage, not to Image.
            pictureBoxPreview9.BackColor = SystemColors.Control;
            pictureBoxPreview9.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBoxPreview9.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxPreview9.Dock = DockStyle.Fill;
            // With ErrorImage and InitialImage cleared, no placeholder is drawn while an image
            // loads asynchronously or after a load fails. During those times the box shows only
            // its back colour.
            pictureBoxPreview9.ErrorImage = null;
            pictureBoxPreview9.InitialImage = null;
            pictureBoxPreview9.Location = new Point(0, 0);
            pictureBoxPreview9.Margin = new Padding(0);
            pictureBoxPreview9.Name = "pictureBoxPreview9";
            pictureBoxPreview9.Size = new Size(101, 37);
            pictureBoxPreview9.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxPreview9.TabIndex = 9;
            pictureBoxPreview9.TabStop = false;
            // Both Click and MouseClick are subscribed. A double click raises Click and MouseClick
            // for its first press before DoubleClick fires, so the single-click handlers run
            // before pictureBoxPreview1_DoubleClick. The Paint subscription lets the shared
            // handler draw over the image on every repaint of this box.
            pictureBoxPreview9.Click += new EventHandler(pictureBoxPreview1_Click);
            pictureBoxPreview9.Paint += new PaintEventHandler(pictureBoxPreview1_Paint);
            pictureBoxPreview9.DoubleClick += new EventHandler(pictureBoxPreview1_DoubleClick);
            pictureBoxPreview9.MouseClick += new MouseEventHandler(pictureBoxPreview1_MouseClick);
            // MouseLeave goes to the handler named after tile 2, while the tile's other events go
            // to the handlers named after tile 1. Both sets are subscribed identically by all nine
            // tiles, so the sender is the only thing that tells one tile from another.
            pictureBoxPreview9.MouseLeave += new EventHandler(pictureBoxPreview2_MouseLeave);
            // MouseHover is raised once after the pointer rests on the box, and not again until
            // the pointer leaves and comes back. MouseMove fires on every movement. The hover
            // handler therefore runs at most once per visit, while the move handler runs
            // continuously.
            pictureBoxPreview9.MouseHover += new EventHandler(pictureBoxPreview1_MouseHover);
            pictureBoxPreview9.MouseMove += new MouseEventHandler(pictureBoxPreview1_MouseMove);

            // Tile 8 sits at x = 722, the eighth slot (1 + 7 x 103), and is designed 108 wide
            // where the other tiles are 101. Because it is docked to fill, its real width still
            // comes from its parent.
            panelPreviewImage8.Controls.Add(this.btnPreviewImageSelect8);
            panelPreviewImage8.Controls.Add(this.pictureBoxPreview8);
            panelPreviewImage8.Dock = DockStyle.Fill;
            panelPreviewImage8.Location = new Point(722, 1);
            panelPreviewImage8.Margin = new Padding(1);
            panelPreviewImage8.Name = "panelPreviewImage8";
            panelPreviewImage8.Size = new Size(108, 37);
            panelPreviewImage8.TabIndex = 23;

            // Select button 8 repeats button 9's look and handler. Its TabIndex only orders it
            // within its own panel, and the panel's picture box has TabStop off, so the button is
            // the panel's only tab stop.
            btnPreviewImageSelect8.BackColor = Color.White;
            btnPreviewImageSelect8.BackgroundImageLayout = ImageLayout.Zoom;
            btnPreviewImageSelect8.FlatAppearance.BorderColor = Color.Black;
            btnPreviewImageSelect8.FlatAppearance.BorderSize = 2;
            btnPreviewImageSelect8.FlatAppearance.MouseDownBackColor = Color.Yellow;
            btnPreviewImageSelect8.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 255, 192);
            btnPreviewImageSelect8.FlatStyle = FlatStyle.Flat;
            btnPreviewImageSelect8.Location = new Point(2, 2);
            btnPreviewImageSelect8.Margin = new Padding(0);
            btnPreviewImageSelect8.Name = "btnPreviewImageSelect8";
            btnPreviewImageSelect8.Size = new Size(20, 20);
            btnPreviewImageSelect8.TabIndex = 9;
            btnPreviewImageSelect8.UseVisualStyleBackColor = false;
            btnPreviewImageSelect8.Click += new EventHandler(btnPreviewImageSelect1_Click);

            // Picture box 8 copies picture box 9 except for its designed 108x37 size, which
            // matches its wider panel.
            pictureBoxPreview8.BackColor = SystemColors.Control;
            pictureBoxPreview8.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBoxPreview8.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxPreview8.Dock = DockStyle.Fill;
            pictureBoxPreview8.ErrorImage = null;
            pictureBoxPreview8.InitialImage = null;
            pictureBoxPreview8.Location = new Point(0, 0);
            pictureBoxPreview8.Margin = new Padding(0);
            pictureBoxPreview8.Name = "pictureBoxPreview8";
            pictureBoxPreview8.Size = new Size(108, 37);
            pictureBoxPreview8.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxPreview8.TabIndex = 8;
            pictureBoxPreview8.TabStop = false;
            // Tile 8's seven event subscriptions are the same as tile 9's. Adding another tile
            // means repeating these subscriptions against the shared methods; no new handlers are
            // needed.
            pictureBoxPreview8.Click += new EventHandler(pictureBoxPreview1_Click);
            pictureBoxPreview8.Paint += new PaintEventHandler(pictureBoxPreview1_Paint);
            pictureBoxPreview8.DoubleClick += new EventHandler(pictureBoxPreview1_DoubleClick);
            pictureBoxPreview8.MouseClick += new MouseEventHandler(pictureBoxPreview1_MouseClick);
            pictureBoxPreview8.MouseLeave += new EventHandler(pictureBoxPreview2_MouseLeave);
            pictureBoxPreview8.MouseHover += new EventHandler(pictureBoxPreview1_MouseHover);
            pictureBoxPreview8.MouseMove += new MouseEventHandler(pictureBoxPreview1_MouseMove);

            // Tile 7 takes the seventh slot, x = 1 + 6 x 103 = 619. From here down to tile 1,
            // every panel has the 101x37 design size.
            panelPreviewImage7.Controls.Add(this.btnPreviewImageSelect7);
            panelPreviewImage7.Controls.Add(this.pictureBoxPreview7);
            panelPreviewImage7.Dock = DockStyle.Fill;
            panelPreviewImage7.Location = new Point(619, 1);
            panelPreviewImage7.Margin = new Padding(1);
            panelPreviewImage7.Name = "panelPreviewImage7";
            panelPreviewImage7.Size = new Size(101, 37);
            panelPreviewImage7.TabIndex = 22;

            // Button 7 is styled like the others. No shared style object is used, so any change to
            // the select-button look has to be repeated in each of the nine blocks.
            btnPreviewImageSelect7.BackColor = Color.White;
            btnPreviewImageSelect7.BackgroundImageLayout = ImageLayout.Zoom;
            btnPreviewImageSelect7.FlatAppearance.BorderColor = Color.Black;
            btnPreviewImageSelect7.FlatAppearance.BorderSize = 2;
            btnPreviewImageSelect7.FlatAppearance.MouseDownBackColor = Color.Yellow;
            btnPreviewImageSelect7.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 255, 192);
            btnPreviewImageSelect7.FlatStyle = FlatStyle.Flat;
            btnPreviewImageSelect7.Location = new Point(2, 2);
            btnPreviewImageSelect7.Margin = new Padding(0);
            btnPreviewImageSelect7.Name = "btnPreviewImageSelect7";
            btnPreviewImageSelect7.Size = new Size(20, 20);
            btnPreviewImageSelect7.TabIndex = 8;
            btnPreviewImageSelect7.UseVisualStyleBackColor = false;
            btnPreviewImageSelect7.Click += new EventHandler(btnPreviewImageSelect1_Click);

            // Picture box 7 has the same sizing, placeholders and border as the other boxes.
            pictureBoxPreview7.BackColor = SystemColors.Control;
            pictureBoxPreview7.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBoxPreview7.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxPreview7.Dock = DockStyle.Fill;
            pictureBoxPreview7.ErrorImage = null;
            pictureBoxPreview7.InitialImage = null;
            pictureBoxPreview7.Location = new Point(0, 0);
            pictureBoxPreview7.Margin = new Padding(0);
            pictureBoxPreview7.Name = "pictureBoxPreview7";
            pictureBoxPreview7.Size = new Size(101, 37);
            pictureBoxPreview7.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxPreview7.TabIndex = 7;
            pictureBoxPreview7.TabStop = false;
            // The same seven shared subscriptions as the tiles above.
            pictureBoxPreview7.Click += new EventHandler(pictureBoxPreview1_Click);
            pictureBoxPreview7.Paint += new PaintEventHandler(pictureBoxPreview1_Paint);
            pictureBoxPreview7.DoubleClick += new EventHandler(pictureBoxPreview1_DoubleClick);
            pictureBoxPreview7.MouseClick += new MouseEventHandler(pictureBoxPreview1_MouseClick);
            pictureBoxPreview7.MouseLeave += new EventHandler(pictureBoxPreview2_MouseLeave);
            pictureBoxPreview7.MouseHover += new EventHandler(pictureBoxPreview1_MouseHover);
            pictureBoxPreview7.MouseMove += new MouseEventHandler(pictureBoxPreview1_MouseMove);

            // Tile 6 takes the sixth slot, x = 1 + 5 x 103 = 516.
            panelPreviewImage6.Controls.Add(this.btnPreviewImageSelect6);
            panelPreviewImage6.Controls.Add(this.pictureBoxPreview6);
            panelPreviewImage6.Dock = DockStyle.Fill;
            panelPreviewImage6.Location = new Point(516, 1);
            panelPreviewImage6.Margin = new Padding(1);
            panelPreviewImage6.Name = "panelPreviewImage6";
            panelPreviewImage6.Size = new Size(101, 37);
            panelPreviewImage6.TabIndex = 21;

            // Select button 6 keeps the shared look and the Click handler named after tile 1.
            btnPreviewImageSelect6.BackColor = Color.White;
            btnPreviewImageSelect6.BackgroundImageLayout = ImageLayout.Zoom;
            btnPreviewImageSelect6.FlatAppearance.BorderColor = Color.Black;
            btnPreviewImageSelect6.FlatAppearance.BorderSize = 2;
            btnPreviewImageSelect6.FlatAppearance.MouseDownBackColor = Color.Yellow;
            btnPreviewImageSelect6.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 255, 192);
            btnPreviewImageSelect6.FlatStyle = FlatStyle.Flat;
            btnPreviewImageSelect6.Location = new Point(2, 2);
            btnPreviewImageSelect6.Margin = new Padding(0);
            btnPreviewImageSelect6.Name = "btnPreviewImageSelect6";
            btnPreviewImageSelect6.Size = new Size(20, 20);
            btnPreviewImageSelect6.TabIndex = 7;
            btnPreviewImageSelect6.UseVisualStyleBackColor = false;
            btnPreviewImageSelect6.Click += new EventHandler(btnPreviewImageSelect1_Click);

            // The handlers are shared, so when this box raises an event the sender is this field.
            // Its Name property then holds the string set here, "pictureBoxPreview6".
            pictureBoxPreview6.BackColor = SystemColors.Control;
            pictureBoxPreview6.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBoxPreview6.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxPreview6.Dock = DockStyle.Fill;
            pictureBoxPreview6.ErrorImage = null;
            pictureBoxPreview6.InitialImage = null;
            pictureBoxPreview6.Location = new Point(0, 0);
            pictureBoxPreview6.Margin = new Padding(0);
            pictureBoxPreview6.Name = "pictureBoxPreview6";
            pictureBoxPreview6.Size = new Size(101, 37);
            pictureBoxPreview6.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxPreview6.TabIndex = 6;
            pictureBoxPreview6.TabStop = false;
            // Same subscriptions as the other tiles.
            pictureBoxPreview6.Click += new EventHandler(pictureBoxPreview1_Click);
            pictureBoxPreview6.Paint += new PaintEventHandler(pictureBoxPreview1_Paint);
            pictureBoxPreview6.DoubleClick += new EventHandler(pictureBoxPreview1_DoubleClick);
            pictureBoxPreview6.MouseClick += new MouseEventHandler(pictureBoxPreview1_MouseClick);
            pictureBoxPreview6.MouseLeave += new EventHandler(pictureBoxPreview2_MouseLeave);
            pictureBoxPreview6.MouseHover += new EventHandler(pictureBoxPreview1_MouseHover);
            pictureBoxPreview6.MouseMove += new MouseEventHandler(pictureBoxPreview1_MouseMove);

            // Tile 5 takes the fifth slot, x = 1 + 4 x 103 = 413.
            panelPreviewImage5.Controls.Add(this.btnPreviewImageSelect5);
            panelPreviewImage5.Controls.Add(this.pictureBoxPreview5);
            panelPreviewImage5.Dock = DockStyle.Fill;
            panelPreviewImage5.Location = new Point(413, 1);
            panelPreviewImage5.Margin = new Padding(1);
            panelPreviewImage5.Name = "panelPreviewImage5";
            panelPreviewImage5.Size = new Size(101, 37);
            panelPreviewImage5.TabIndex = 20;

            // Select button 5 has the same flat style and hover colours as the other select
            // buttons.
            btnPreviewImageSelect5.BackColor = Color.White;
            btnPreviewImageSelect5.BackgroundImageLayout = ImageLayout.Zoom;
            btnPreviewImageSelect5.FlatAppearance.BorderColor = Color.Black;
            btnPreviewImageSelect5.FlatAppearance.BorderSize = 2;
            btnPreviewImageSelect5.FlatAppearance.MouseDownBackColor = Color.Yellow;
            btnPreviewImageSelect5.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 255, 192);
            btnPreviewImageSelect5.FlatStyle = FlatStyle.Flat;
            btnPreviewImageSelect5.Location = new Point(2, 2);
            btnPreviewImageSelect5.Margin = new Padding(0);
            btnPreviewImageSelect5.Name = "btnPreviewImageSelect5";
            btnPreviewImageSelect5.Size = new Size(20, 20);
            btnPreviewImageSelect5.TabIndex = 6;
            btnPreviewImageSelect5.UseVisualStyleBackColor = false;
            btnPreviewImageSelect5.Click += new EventHandler(btnPreviewImageSelect1_Click);

            // Picture box 5 has the same settings as picture boxes 2 to 9.
            pictureBoxPreview5.BackColor = SystemColors.Control;
            pictureBoxPreview5.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBoxPreview5.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxPreview5.Dock = DockStyle.Fill;
            pictureBoxPreview5.ErrorImage = null;
            pictureBoxPreview5.InitialImage = null;
            pictureBoxPreview5.Location = new Point(0, 0);
            pictureBoxPreview5.Margin = new Padding(0);
            pictureBoxPreview5.Name = "pictureBoxPreview5";
            pictureBoxPreview5.Size = new Size(101, 37);
            pictureBoxPreview5.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxPreview5.TabIndex = 5;
            pictureBoxPreview5.TabStop = false;
            // Same shared subscriptions.
            pictureBoxPreview5.Click += new EventHandler(pictureBoxPreview1_Click);
            pictureBoxPreview5.Paint += new PaintEventHandler(pictureBoxPreview1_Paint);
            pictureBoxPreview5.DoubleClick += new EventHandler(pictureBoxPreview1_DoubleClick);
            pictureBoxPreview5.MouseClick += new MouseEventHandler(pictureBoxPreview1_MouseClick);
            pictureBoxPreview5.MouseLeave += new EventHandler(pictureBoxPreview2_MouseLeave);
            pictureBoxPreview5.MouseHover += new EventHandler(pictureBoxPreview1_MouseHover);
            pictureBoxPreview5.MouseMove += new MouseEventHandler(pictureBoxPreview1_MouseMove);
            
            // Tile 4 takes the fourth slot, x = 1 + 3 x 103 = 310.
            panelPreviewImage4.Controls.Add(this.btnPreviewImageSelect4);
            panelPreviewImage4.Controls.Add(this.pictureBoxPreview4);
            panelPreviewImage4.Dock = DockStyle.Fill;
            panelPreviewImage4.Location = new Point(310, 1);
            panelPreviewImage4.Margin = new Padding(1);
            panelPreviewImage4.Name = "panelPreviewImage4";
            panelPreviewImage4.Size = new Size(101, 37);
            panelPreviewImage4.TabIndex = 19;

            // Select button 4 has the shared look.
            btnPreviewImageSelect4.BackColor = Color.White;
            btnPreviewImageSelect4.BackgroundImageLayout = ImageLayout.Zoom;
            btnPreviewImageSelect4.FlatAppearance.BorderColor = Color.Black;
            btnPreviewImageSelect4.FlatAppearance.BorderSize = 2;
            btnPreviewImageSelect4.FlatAppearance.MouseDownBackColor = Color.Yellow;
            btnPreviewImageSelect4.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 255, 192);
            btnPreviewImageSelect4.FlatStyle = FlatStyle.Flat;
            btnPreviewImageSelect4.Location = new Point(2, 2);
            btnPreviewImageSelect4.Margin = new Padding(0);
            btnPreviewImageSelect4.Name = "btnPreviewImageSelect4";
            btnPreviewImageSelect4.Size = new Size(20, 20);
            btnPreviewImageSelect4.TabIndex = 5;
            btnPreviewImageSelect4.UseVisualStyleBackColor = false;
            btnPreviewImageSelect4.Click += new EventHandler(btnPreviewImageSelect1_Click);

            // Picture box 4 is configured the same way as the others.
            pictureBoxPreview4.BackColor = SystemColors.Control;
            pictureBoxPreview4.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBoxPreview4.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxPreview4.Dock = DockStyle.Fill;
            pictureBoxPreview4.ErrorImage = null;
            pictureBoxPreview4.InitialImage = null;
            pictureBoxPreview4.Location = new Point(0, 0);
            pictureBoxPreview4.Margin = new Padding(0);
            pictureBoxPreview4.Name = "pictureBoxPreview4";
            pictureBoxPreview4.Size = new Size(101, 37);
            pictureBoxPreview4.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxPreview4.TabIndex = 4;
            pictureBoxPreview4.TabStop = false;
            // Same shared subscriptions.
            pictureBoxPreview4.Click += new EventHandler(pictureBoxPreview1_Click);
            pictureBoxPreview4.Paint += new PaintEventHandler(pictureBoxPreview1_Paint);
            pictureBoxPreview4.DoubleClick += new EventHandler(pictureBoxPreview1_DoubleClick);
            pictureBoxPreview4.MouseClick += new MouseEventHandler(pictureBoxPreview1_MouseClick);
            pictureBoxPreview4.MouseLeave += new EventHandler(pictureBoxPreview2_MouseLeave);
            pictureBoxPreview4.MouseHover += new EventHandler(pictureBoxPreview1_MouseHover);
            pictureBoxPreview4.MouseMove += new MouseEventHandler(pictureBoxPreview1_MouseMove);

            // Tile 3 takes the third slot, x = 1 + 2 x 103 = 207.
            panelPreviewImage3.Controls.Add(this.btnPreviewImageSelect3);
            panelPreviewImage3.Controls.Add(this.pictureBoxPreview3);
            panelPreviewImage3.Dock = DockStyle.Fill;
            panelPreviewImage3.Location = new Point(207, 1);
            panelPreviewImage3.Margin = new Padding(1);
            panelPreviewImage3.Name = "panelPreviewImage3";
            panelPreviewImage3.Size = new Size(101, 37);
            panelPreviewImage3.TabIndex = 19;

            // Select button 3 has the shared look.
            btnPreviewImageSelect3.BackColor = Color.White;
            btnPreviewImageSelect3.BackgroundImageLayout = ImageLayout.Zoom;
            btnPreviewImageSelect3.FlatAppearance.BorderColor = Color.Black;
            btnPreviewImageSelect3.FlatAppearance.BorderSize = 2;
            btnPreviewImageSelect3.FlatAppearance.MouseDownBackColor = Color.Yellow;
            btnPreviewImageSelect3.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 255, 192);
            btnPreviewImageSelect3.FlatStyle = FlatStyle.Flat;
            btnPreviewImageSelect3.Location = new Point(2, 2);
            btnPreviewImageSelect3.Margin = new Padding(0);
            btnPreviewImageSelect3.Name = "btnPreviewImageSelect3";
            btnPreviewImageSelect3.Size = new Size(20, 20);
            btnPreviewImageSelect3.TabIndex = 4;
            btnPreviewImageSelect3.UseVisualStyleBackColor = false;
            btnPreviewImageSelect3.Click += new EventHandler(btnPreviewImageSelect1_Click);

            // Picture box 3 is configured the same way as the others.
            pictureBoxPreview3.BackColor = SystemColors.Control;
            pictureBoxPreview3.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBoxPreview3.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxPreview3.Dock = DockStyle.Fill;
            pictureBoxPreview3.ErrorImage = null;
            pictureBoxPreview3.InitialImage = null;
            pictureBoxPreview3.Location = new Point(0, 0);
            pictureBoxPreview3.Margin = new Padding(0);
            pictureBoxPreview3.Name = "pictureBoxPreview3";
            pictureBoxPreview3.Size = new Size(101, 37);
            pictureBoxPreview3.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxPreview3.TabIndex = 3;
            pictureBoxPreview3.TabStop = false;
            // Same shared subscriptions.
            pictureBoxPreview3.Click += new EventHandler(pictureBoxPreview1_Click);
            pictureBoxPreview3.Paint += new PaintEventHandler(pictureBoxPreview1_Paint);
            pictureBoxPreview3.DoubleClick += new EventHandler(pictureBoxPreview1_DoubleClick);
            pictureBoxPreview3.MouseClick += new MouseEventHandler(pictureBoxPreview1_MouseClick);
            pictureBoxPreview3.MouseLeave += new EventHandler(pictureBoxPreview2_MouseLeave);
            pictureBoxPreview3.MouseHover += new EventHandler(pictureBoxPreview1_MouseHover);
            pictureBoxPreview3.MouseMove += new MouseEventHandler(pictureBoxPreview1_MouseMove);

            // Tile 2 takes the second slot, x = 1 + 103 = 104.
            panelPreviewImage2.Controls.Add(this.btnPreviewImageSelect2);
            panelPreviewImage2.Controls.Add(this.pictureBoxPreview2);
            panelPreviewImage2.Dock = DockStyle.Fill;
            panelPreviewImage2.Location = new Point(104, 1);
            panelPreviewImage2.Margin = new Padding(1);
            panelPreviewImage2.Name = "panelPreviewImage2";
            panelPreviewImage2.Size = new Size(101, 37);
            panelPreviewImage2.TabIndex = 18;

            // Select button 2 has the shared look.
            btnPreviewImageSelect2.BackColor = Color.White;
            btnPreviewImageSelect2.BackgroundImageLayout = ImageLayout.Zoom;
            btnPreviewImageSelect2.FlatAppearance.BorderColor = Color.Black;
            btnPreviewImageSelect2.FlatAppearance.BorderSize = 2;
            btnPreviewImageSelect2.FlatAppearance.MouseDownBackColor = Color.Yellow;
            btnPreviewImageSelect2.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 255, 192);
            btnPreviewImageSelect2.FlatStyle = FlatStyle.Flat;
            btnPreviewImageSelect2.Location = new Point(2, 2);
            btnPreviewImageSelect2.Margin = new Padding(0);
            btnPreviewImageSelect2.Name = "btnPreviewImageSelect2";
            btnPreviewImageSelect2.Size = new Size(20, 20);
            btnPreviewImageSelect2.TabIndex = 3;
            btnPreviewImageSelect2.UseVisualStyleBackColor = false;
            btnPreviewImageSelect2.Click += new EventHandler(btnPreviewImageSelect1_Click);

            // Picture box 2 is configured the same way as the others.
            pictureBoxPreview2.BackColor = SystemColors.Control;
            pictureBoxPreview2.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBoxPreview2.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxPreview2.Dock = DockStyle.Fill;
            pictureBoxPreview2.ErrorImage = null;
            pictureBoxPreview2.InitialImage = null;
            pictureBoxPreview2.Location = new Point(0, 0);
            pictureBoxPreview2.Margin = new Padding(0);
            pictureBoxPreview2.Name = "pictureBoxPreview2";
            pictureBoxPreview2.Size = new Size(101, 37);
            pictureBoxPreview2.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxPreview2.TabIndex = 2;
            pictureBoxPreview2.TabStop = false;
            // Tile 2 also routes MouseLeave to pictureBoxPreview2_MouseLeave, the handler the
            // other eight tiles use as well.
            pictureBoxPreview2.Click += new EventHandler(pictureBoxPreview1_Click);
            pictureBoxPreview2.Paint += new PaintEventHandler(pictureBoxPreview1_Paint);
            pictureBoxPreview2.DoubleClick += new EventHandler(pictureBoxPreview1_DoubleClick);
            pictureBoxPreview2.MouseClick += new MouseEventHandler(pictureBoxPreview1_MouseClick);
            pictureBoxPreview2.MouseLeave += new EventHandler(pictureBoxPreview2_MouseLeave);
            pictureBoxPreview2.MouseHover += new EventHandler(pictureBoxPreview1_MouseHover);
            pictureBoxPreview2.MouseMove += new MouseEventHandler(pictureBoxPreview1_MouseMove);

            // Tile 1 is the first slot at (1, 1), the top-left of the grid, and has TabIndex 1.
            panelPreviewImage1.Controls.Add(this.btnPreviewImageSelect1);
            panelPreviewImage1.Controls.Add(this.pictureBoxPreview1);
            panelPreviewImage1.Dock = DockStyle.Fill;
            panelPreviewImage1.Location = new Point(1, 1);
            panelPreviewImage1.Margin = new Padding(1);
            panelPreviewImage1.Name = "panelPreviewImage1";
            panelPreviewImage1.Size = new Size(101, 37);
            panelPreviewImage1.TabIndex = 1;

            // Select button 1 is configured like the other eight.
            btnPreviewImageSelect1.BackColor = Color.White;
            btnPreviewImageSelect1.BackgroundImageLayout = ImageLayout.Zoom;
            btnPreviewImageSelect1.FlatAppearance.BorderColor = Color.Black;
            btnPreviewImageSelect1.FlatAppearance.BorderSize = 2;
            btnPreviewImageSelect1.FlatAppearance.MouseDownBackColor = Color.Yellow;
            btnPreviewImageSelect1.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 255, 192);
            btnPreviewImageSelect1.FlatStyle = FlatStyle.Flat;
            btnPreviewImageSelect1.Location = new Point(2, 2);
            btnPreviewImageSelect1.Margin = new Padding(0);
            btnPreviewImageSelect1.Name = "btnPreviewImageSelect1";
            btnPreviewImageSelect1.Size = new Size(20, 20);
            btnPreviewImageSelect1.TabIndex = 2;
            btnPreviewImageSelect1.UseVisualStyleBackColor = false;
            btnPreviewImageSelect1.Click += new System.EventHandler(btnPreviewImageSelect1_Click);
            
            // Tile 1's picture box has a transparent back colour, while the other boxes use the
            // system control colour. A transparent WinForms control paints its parent's background
            // through itself, so when no image is loaded tile 1 shows its panel's background
            // instead of the control colour.
            pictureBoxPreview1.BackColor = Color.Transparent;
            pictureBoxPreview1.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBoxPreview1.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxPreview1.Dock = DockStyle.Fill;
            pictureBoxPreview1.ErrorImage = null;
            pictureBoxPreview1.InitialImage = null;
            pictureBoxPreview1.Location = new Point(0, 0);
            pictureBoxPreview1.Margin = new Padding(0);
            pictureBoxPreview1.Name = "pictureBoxPreview1";
            pictureBoxPreview1.Size = new Size(101, 37);
            pictureBoxPreview1.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxPreview1.TabIndex = 1;
            pictureBoxPreview1.TabStop = false;
            // These are the handlers every other tile subscribes to as well.
            pictureBoxPreview1.Click += new EventHandler(pictureBoxPreview1_Click);
            pictureBoxPreview1.Paint += new PaintEventHandler(pictureBoxPreview1_Paint);
            pictureBoxPreview1.DoubleClick += new EventHandler(pictureBoxPreview1_DoubleClick);
            pictureBoxPreview1.MouseClick += new MouseEventHandler(pictureBoxPreview1_MouseClick);
            pictureBoxPreview1.MouseLeave += new EventHandler(pictureBoxPreview2_MouseLeave);
            pictureBoxPreview1.MouseHover += new EventHandler(pictureBoxPreview1_MouseHover);
            pictureBoxPreview1.MouseMove += new MouseEventHandler(pictureBoxPreview1_MouseMove);

            // The paging strip gets eight columns of 12.5% each, which add up to 100%, so each
            // column takes an eighth of the width. The column indexes and spans used below assume
            // exactly these eight columns.
            tableLayoutPanelTn.ColumnCount = 8;
            // Spanning all eight columns of tableLayoutPanelPreview stretches the strip across the
            // full width of that table.
            this.tableLayoutPanelPreview.SetColumnSpan(this.tableLayoutPanelTn, 8);
            tableLayoutPanelTn.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.50f));
            tableLayoutPanelTn.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.50f));
            tableLayoutPanelTn.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.50f));
            tableLayoutPanelTn.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.50f));
            tableLayoutPanelTn.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.50f));
            tableLayoutPanelTn.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.50f));
            tableLayoutPanelTn.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.50f));
            tableLayoutPanelTn.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.50f));

            // Cell positions in the strip: the previous button goes in column 0 and the next
            // button in column 2, each later spanned over two columns (0-1 and 2-3). The label
            // goes in column 5 and the hour picker in column 6, spanning 6-7. Column 4 is left
            // empty. The spans can be set after these Add calls because the table lays itself out
            // again when a span changes.
            this.tableLayoutPanelTn.Controls.Add(this.btnTnNext, 2, 0);
            this.tableLayoutPanelTn.Controls.Add(this.comboBoxNormalTnFixedTime, 6, 0);
            this.tableLayoutPanelTn.Controls.Add(this.btnTnPrevious, 0, 0);
            this.tableLayoutPanelTn.Controls.Add(this.lblNormalFixedLbl, 5, 0);
            this.tableLayoutPanelTn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTn.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTn.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelTn.Name = "tableLayoutPanelTn";
            this.tableLayoutPanelTn.RowCount = 1;
            // A single row at 100% gives the strip's whole height to its controls. The designed
            // size of 831x1 is only a starting value, because the strip is docked to fill.
            this.tableLayoutPanelTn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTn.Size = new System.Drawing.Size(831, 1);
            this.tableLayoutPanelTn.TabIndex = 32;
            // 
            // btnTnNext
            // 
            this.btnTnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // The next button shows a resource image, zoomed to fit while keeping its aspect
            // ratio, over the pale yellow (255, 255, 192) set just above. That is the same colour
            // the select buttons show on hover. UseVisualStyleBackColor is turned off below so
            // that this colour is actually painted.
            this.btnTnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTnNext.BackgroundImage")));
            this.btnTnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            // Spanning two of the eight columns gives the button a quarter of the strip's width.
            // At the designed 831 pixels that is about 207, close to its 206-pixel design width.
            this.tableLayoutPanelTn.SetColumnSpan(this.btnTnNext, 2);
            this.btnTnNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnTnNext.ForeColor = System.Drawing.Color.Black;
            this.btnTnNext.Location = new System.Drawing.Point(206, 0);
            this.btnTnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnTnNext.Name = "btnTnNext";
            this.btnTnNext.Size = new System.Drawing.Size(206, 1);
            this.btnTnNext.TabIndex = 33;
            this.btnTnNext.UseVisualStyleBackColor = false;
            // Clicks go to btnTnNext_Click, a handler separate from the shared tile handlers.
            this.btnTnNext.Click += new System.EventHandler(this.btnTnNext_Click);
            // 
            // comboBoxNormalTnFixedTime
            // 
            this.tableLayoutPanelTn.SetColumnSpan(this.comboBoxNormalTnFixedTime, 2);
            // DropDownList blocks free typing, so the picker's text is always one of the listed
            // items, or empty while nothing is selected.
            this.comboBoxNormalTnFixedTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxNormalTnFixedTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNormalTnFixedTime.FormattingEnabled = true;
            // The 24 items run from "00:00" to "23:00", so SelectedIndex equals the hour: index 0
            // is "00:00" and index 13 is "13:00". AddRange leaves SelectedIndex at -1 until
            // something sets it.
            this.comboBoxNormalTnFixedTime.Items.AddRange(new object[] {
            "00:00",
            "01:00",
            "02:00",
            "03:00",
            "04:00",
            "05:00",
            "06:00",
            "07:00",
            "08:00",
            "09:00",
            "10:00",
            "11:00",
            "12:00",
            "13:00",
            "14:00",
            "15:00",
            "16:00",
            "17:00",
            "18:00",
            "19:00",
            "20:00",
            "21:00",
            "22:00",
            "23:00"});
            // The picker keeps the default 3-pixel margin, unlike the zero-margin buttons, which
            // is why its designed Location is (621, 3). Docking to fill still lets the cell decide
            // its final bounds.
            this.comboBoxNormalTnFixedTime.Location = new System.Drawing.Point(621, 3);
            this.comboBoxNormalTnFixedTime.Name = "comboBoxNormalTnFixedTime";
            this.comboBoxNormalTnFixedTime.Size = new System.Drawing.Size(207, 26);
            this.comboBoxNormalTnFixedTime.TabIndex = 35;
            // The picker starts hidden, and so does its label. Nothing here makes either of them
            // visible.
            this.comboBoxNormalTnFixedTime.Visible = false;
            // SelectedIndexChanged fires on any change of SelectedIndex, whether the user or code
            // makes it. Setting the index programmatically therefore also runs
            // comboBoxNormalTnFixedTime_SelectedIndexChanged.
            this.comboBoxNormalTnFixedTime.SelectedIndexChanged += new System.EventHandler(this.comboBoxNormalTnFixedTime_SelectedIndexChanged);
            // 
            // btnTnPrevious
            // 
            this.btnTnPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // The previous button mirrors the next button: same pale yellow colour, bold 9-point
            // font and zoomed resource image, but spanning columns 0-1 at the left edge of the
            // strip.
            this.btnTnPrevious.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTnPrevious.BackgroundImage")));
            this.btnTnPrevious.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tableLayoutPanelTn.SetColumnSpan(this.btnTnPrevious, 2);
            this.btnTnPrevious.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnTnPrevious.ForeColor = System.Drawing.Color.Black;
            this.btnTnPrevious.Location = new System.Drawing.Point(0, 0);
            this.btnTnPrevious.Margin = new System.Windows.Forms.Padding(0);
            this.btnTnPrevious.Name = "btnTnPrevious";
            this.btnTnPrevious.Size = new System.Drawing.Size(206, 1);
            this.btnTnPrevious.TabIndex = 32;
            this.btnTnPrevious.UseVisualStyleBackColor = false;
            // Clicks go to btnTnPrevious_Click.
            this.btnTnPrevious.Click += new System.EventHandler(this.btnTnPrevious_Click);
            // 
            // lblNormalFixedLbl
            // 
            this.lblNormalFixedLbl.AutoSize = true;
            // The label sits in column 5, just left of the hour picker. Its text is right-aligned
            // and vertically centred, so the prompt ends against the picker.
            this.lblNormalFixedLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNormalFixedLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNormalFixedLbl.ForeColor = System.Drawing.Color.Black;
            this.lblNormalFixedLbl.Location = new System.Drawing.Point(518, 0);
            this.lblNormalFixedLbl.Name = "lblNormalFixedLbl";
            this.lblNormalFixedLbl.Size = new System.Drawing.Size(97, 1);
            this.lblNormalFixedLbl.TabIndex = 34;
            this.lblNormalFixedLbl.Text = "Show thumbnail on each day at:";
            this.lblNormalFixedLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // Like the picker, the label starts hidden. The two Visible flags are independent, so
            // showing one does not show the other.
            this.lblNormalFixedLbl.Visible = false;
            // 
            // tabPageTNSearchMode
            // 
            this.tabPageTNSearchMode.AutoScroll = true;
            // The search table is not docked and keeps its own 801x160 size at (0, 0). With
            // AutoScroll on, the page shows scroll bars whenever that table extends past the
            // page's client area. At the design sizes, the table's 160-pixel height is one pixel
            // more than the page's 159.
            this.tabPageTNSearchMode.Controls.Add(this.tableLayoutPanelTNSearchMode);
            // ImageIndex picks the tab's icon by position from the owning tab control's ImageList;
            // 1 is the second image there.
            this.tabPageTNSearchMode.ImageIndex = 1;
            this.tabPageTNSearchMode.Location = new System.Drawing.Point(4, 27);
            this.tabPageTNSearchMode.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageTNSearchMode.Name = "tabPageTNSearchMode";
            this.tabPageTNSearchMode.Size = new System.Drawing.Size(833, 159);
            this.tabPageTNSearchMode.TabIndex = 2;
            this.tabPageTNSearchMode.Text = "Thumbnail search";
            this.tabPageTNSearchMode.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelTNSearchMode
            // 
            this.tableLayoutPanelTNSearchMode.BackColor = System.Drawing.Color.Transparent;
            // Single cell borders draw a 1-pixel line around and between the cells, and those
            // lines take space from the columns. At 801 wide, 9 vertical lines leave 792, or 99
            // pixels per 12.5% column, so column k starts at x = 1 + 100k.
            this.tableLayoutPanelTNSearchMode.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelTNSearchMode.ColumnCount = 8;
            this.tableLayoutPanelTNSearchMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTNSearchMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTNSearchMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTNSearchMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTNSearchMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTNSearchMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTNSearchMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTNSearchMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            // Row 0 holds the search toolbar and rows 1 to 3 hold the 24 image panels, eight per
            // row.
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage19, 0, 3);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage20, 0, 3);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage17, 0, 3);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage18, 0, 3);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage23, 0, 3);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage24, 0, 3);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage21, 0, 3);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage22, 0, 3);
            // Rows 1 and 2 are filled in tile order, so panel n sits at column (n - 1) mod 8 and
            // row (n - 1) / 8 + 1. For example, panel 11 goes to (2, 2) and panel 8 to (7, 1).
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage16, 7, 2);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage15, 6, 2);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage14, 5, 2);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage13, 4, 2);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage12, 3, 2);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage11, 2, 2);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage10, 1, 2);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage9, 0, 2);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage8, 7, 1);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage7, 6, 1);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage6, 5, 1);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage5, 4, 1);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage4, 3, 1);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage3, 2, 1);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage2, 1, 1);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.panelTNSearchImage1, 0, 1);
            // Toolbar row 0 has up and down at columns 0 and 1 and leaves column 2 empty. Wide,
            // fine and size-all follow at columns 3 to 5, then the label at 6 and the time picker
            // at 7.
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.btnTNSearchUp, 0, 0);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.btnTNSearchDown, 1, 0);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.btnTnSearchWide, 3, 0);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.btnTnSearchFine, 4, 0);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.btnTnSearchSizeAll, 5, 0);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.comboBoxFixedTnSearchTime, 7, 0);
            this.tableLayoutPanelTNSearchMode.Controls.Add(this.lblTnSearchLbl, 6, 0);
            this.tableLayoutPanelTNSearchMode.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTNSearchMode.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelTNSearchMode.Name = "tableLayoutPanelTNSearchMode";
            this.tableLayoutPanelTNSearchMode.RowCount = 4;
            // Row 0 is fixed at 33 pixels, and the three image rows split the rest into equal
            // thirds. At the designed 160-pixel height with 5 one-pixel row borders, that leaves
            // 160 - 33 - 5 = 122, about 40 pixels per image row.
            this.tableLayoutPanelTNSearchMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanelTNSearchMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelTNSearchMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelTNSearchMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            // The table is not docked and keeps the default top-left anchoring, so it stays
            // 801x160 when the tab page is resized. The page's AutoScroll handles any overflow.
            this.tableLayoutPanelTNSearchMode.Size = new System.Drawing.Size(801, 160);
            this.tableLayoutPanelTNSearchMode.TabIndex = 1;
            // 
            // panelTNSearchImage19
            // 
            this.panelTNSearchImage19.Controls.Add(this.btnTNSearchLog19);
            // Each search panel stacks three buttons over a picture box. The picture box is added
            // last, which puts it at the back of the z-order, so the log, zoom-out and zoom-in
            // buttons draw over its corners.
            this.panelTNSearchImage19.Controls.Add(this.btnTNSearchZoomOut19);
            this.panelTNSearchImage19.Controls.Add(this.btnTNSearchZoomIn19);
            this.panelTNSearchImage19.Controls.Add(this.pictureBoxTNSearchImage19);
            this.panelTNSearchImage19.Dock = System.Windows.Forms.DockStyle.Fill;
            // Panel 19's design x of 202 is column 2 of the 1 + 100k grid plus its 1-pixel margin.
            // Its width of 97 is the 99-pixel column minus both margins.
            this.panelTNSearchImage19.Location = new System.Drawing.Point(202, 118);
            this.panelTNSearchImage19.Margin = new System.Windows.Forms.Padding(1);
            this.panelTNSearchImage19.Name = "panelTNSearchImage19";
            this.panelTNSearchImage19.Size = new System.Drawing.Size(97, 40);
            this.panelTNSearchImage19.TabIndex = 40;
            // 
            // btnTNSearchLog19
            // 
            this.btnTNSearchLog19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // Anchored top-right, the log button keeps a fixed distance from the panel's top and
            // right edges. At the designed 97-pixel width it sits at x = 72, and 72 + 25 = 97 puts
            // it flush with the right edge.
            this.btnTNSearchLog19.BackColor = System.Drawing.Color.Transparent;
            // The log button's image comes from the resources under its own key and is drawn
            // centred at natural size, without scaling. The two zoom buttons use Zoom, which
            // scales their images into the 25x25 face.
            this.btnTNSearchLog19.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTNSearchLog19.BackgroundImage")));
            this.btnTNSearchLog19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTNSearchLog19.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchLog19.FlatAppearance.BorderSize = 2;
            this.btnTNSearchLog19.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchLog19.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnTNSearchLog19.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchLog19.Location = new System.Drawing.Point(72, 0);
            this.btnTNSearchLog19.Margin = new System.Windows.Forms.Padding(0);
            this.btnTNSearchLog19.Name = "btnTNSearchLog19";
            this.btnTNSearchLog19.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchLog19.TabIndex = 19;
            this.btnTNSearchLog19.UseVisualStyleBackColor = false;
            // 
            // btnTNSearchZoomOut19
            // 
            this.btnTNSearchZoomOut19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // Anchored bottom-right, the zoom-out button keeps fixed distances to the right and
            // bottom edges. It therefore follows the lower right corner as the column width or row
            // height changes.
            this.btnTNSearchZoomOut19.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomOut19.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTNSearchZoomOut19.BackgroundImage")));
            this.btnTNSearchZoomOut19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomOut19.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomOut19.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomOut19.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomOut19.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnTNSearchZoomOut19.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchZoomOut19.Location = new System.Drawing.Point(73, 16);
            this.btnTNSearchZoomOut19.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnTNSearchZoomOut19.Name = "btnTNSearchZoomOut19";
            this.btnTNSearchZoomOut19.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomOut19.TabIndex = 18;
            this.btnTNSearchZoomOut19.UseVisualStyleBackColor = false;
            // 
            // btnTNSearchZoomIn19
            // 
            this.btnTNSearchZoomIn19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // Anchored bottom-left, the zoom-in button follows the lower left corner at x = 1,
            // across from the zoom-out button on the right.
            this.btnTNSearchZoomIn19.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomIn19.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTNSearchZoomIn19.BackgroundImage")));
            this.btnTNSearchZoomIn19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomIn19.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn19.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomIn19.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomIn19.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnTNSearchZoomIn19.ForeColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn19.Location = new System.Drawing.Point(1, 16);
            this.btnTNSearchZoomIn19.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.btnTNSearchZoomIn19.Name = "btnTNSearchZoomIn19";
            this.btnTNSearchZoomIn19.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomIn19.TabIndex = 17;
            this.btnTNSearchZoomIn19.UseVisualStyleBackColor = false;
            // 
            // pictureBoxTNSearchImage19
            // 
            this.pictureBoxTNSearchImage19.BackColor = System.Drawing.Color.Transparent;
            // The search picture box fills the panel behind its three buttons. As with the preview
            // boxes, CenterImage shows an Image at natural size, centred. With ErrorImage and
            // InitialImage null, only the transparent back colour, and so the panel's background,
            // shows while an image loads or after a load fails.
            this.pictureBoxTNSearchImage19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxTNSearchImage19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxTNSearchImage19.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxTNSearchImage19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxTNSearchImage19.ErrorImage = null;
            this.pictureBoxTNSearchImage19.InitialImage = null;
            this.pictureBoxTNSearchImage19.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTNSearchImage19.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTNSearchImage19.Name = "pictureBoxTNSearchImage19";
            this.pictureBoxTNSearchImage19.Size = new System.Drawing.Size(97, 40);
            this.pictureBoxTNSearchImage19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTNSearchImage19.TabIndex = 16;
            // TabStop is off, so keyboard focus moves past the image to the buttons.
            this.pictureBoxTNSearchImage19.TabStop = false;
            // 
            // panelTNSearchImage20
            // 
            this.panelTNSearchImage20.Controls.Add(this.btnTNSearchLog20);
            // Panel 20 repeats panel 19's structure one column to the right, at x = 1 + 100 x 3 +
            // 1 = 302.
            this.panelTNSearchImage20.Controls.Add(this.btnTNSearchZoomOut20);
            this.panelTNSearchImage20.Controls.Add(this.btnTNSearchZoomIn20);
            this.panelTNSearchImage20.Controls.Add(this.pictureBoxTNSearchImage20);
            this.panelTNSearchImage20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTNSearchImage20.Location = new System.Drawing.Point(302, 118);
            this.panelTNSearchImage20.Margin = new System.Windows.Forms.Padding(1);
            this.panelTNSearchImage20.Name = "panelTNSearchImage20";
            this.panelTNSearchImage20.Size = new System.Drawing.Size(97, 40);
            this.panelTNSearchImage20.TabIndex = 39;
            // 
            // btnTNSearchLog20
            // 
            this.btnTNSearchLog20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // Panel 20's log button has the same top-right anchoring and natural-size image as
            // panel 19's.
            this.btnTNSearchLog20.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchLog20.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTNSearchLog20.BackgroundImage")));
            this.btnTNSearchLog20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTNSearchLog20.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchLog20.FlatAppearance.BorderSize = 2;
            this.btnTNSearchLog20.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchLog20.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnTNSearchLog20.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchLog20.Location = new System.Drawing.Point(72, 0);
            this.btnTNSearchLog20.Margin = new System.Windows.Forms.Padding(0);
            this.btnTNSearchLog20.Name = "btnTNSearchLog20";
            this.btnTNSearchLog20.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchLog20.TabIndex = 19;
            this.btnTNSearchLog20.UseVisualStyleBackColor = false;
            // 
            // btnTNSearchZoomOut20
            // 
            this.btnTNSearchZoomOut20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // Panel 20's zoom-out button is anchored bottom-right like panel 19's.
            this.btnTNSearchZoomOut20.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomOut20.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTNSearchZoomOut20.BackgroundImage")));
            this.btnTNSearchZoomOut20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomOut20.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomOut20.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomOut20.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomOut20.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnTNSearchZoomOut20.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchZoomOut20.Location = new System.Drawing.Point(73, 16);
            this.btnTNSearchZoomOut20.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnTNSearchZoomOut20.Name = "btnTNSearchZoomOut20";
            this.btnTNSearchZoomOut20.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomOut20.TabIndex = 18;
            this.btnTNSearchZoomOut20.UseVisualStyleBackColor = false;
            // 
            // btnTNSearchZoomIn20
            // 
            this.btnTNSearchZoomIn20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // Panel 20's zoom-in button is anchored bottom-left like panel 19's.
            this.btnTNSearchZoomIn20.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomIn20.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTNSearchZoomIn20.BackgroundImage")));
            this.btnTNSearchZoomIn20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomIn20.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn20.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomIn20.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomIn20.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnTNSearchZoomIn20.ForeColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn20.Location = new System.Drawing.Point(1, 16);
            this.btnTNSearchZoomIn20.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.btnTNSearchZoomIn20.Name = "btnTNSearchZoomIn20";
            this.btnTNSearchZoomIn20.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomIn20.TabIndex = 17;
            this.btnTNSearchZoomIn20.UseVisualStyleBackColor = false;
            // 
            // pictureBoxTNSearchImage20
            // 
            this.pictureBoxTNSearchImage20.BackColor = System.Drawing.Color.Transparent;
            // Panel 20's picture box has the same docking and placeholder settings as panel 19's.
            this.pictureBoxTNSearchImage20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxTNSearchImage20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxTNSearchImage20.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxTNSearchImage20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxTNSearchImage20.ErrorImage = null;
            this.pictureBoxTNSearchImage20.InitialImage = null;
            this.pictureBoxTNSearchImage20.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTNSearchImage20.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTNSearchImage20.Name = "pictureBoxTNSearchImage20";
            this.pictureBoxTNSearchImage20.Size = new System.Drawing.Size(97, 40);
            this.pictureBoxTNSearchImage20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTNSearchImage20.TabIndex = 16;
            this.pictureBoxTNSearchImage20.TabStop = false;
            // 
            // panelTNSearchImage17
            // 
            this.panelTNSearchImage17.Controls.Add(this.btnTNSearchLog17);
            // Panel 17 is at column 0, x = 1 + 0 + 1 = 2. It shares y = 118 with panels 19 and 20,
            // which places all three in row 3.
            this.panelTNSearchImage17.Controls.Add(this.btnTNSearchZoomOut17);
            this.panelTNSearchImage17.Controls.Add(this.btnTNSearchZoomIn17);
            this.panelTNSearchImage17.Controls.Add(this.pictureBoxTNSearchImage17);
            this.panelTNSearchImage17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTNSearchImage17.Location = new System.Drawing.Point(2, 118);
            this.panelTNSearchImage17.Margin = new System.Windows.Forms.Padding(1);
            this.panelTNSearchImage17.Name = "panelTNSearchImage17";
            this.panelTNSearchImage17.Size = new System.Drawing.Size(97, 40);
            this.panelTNSearchImage17.TabIndex = 38;
            // 
            // btnTNSearchLog17
            // 
            this.btnTNSearchLog17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // Panel 17's log button is placed and anchored the same way as the other log buttons.
            this.btnTNSearchLog17.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchLog17.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTNSearchLog17.BackgroundImage")));
            this.btnTNSearchLog17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTNSearchLog17.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchLog17.FlatAppearance.BorderSize = 2;
            this.btnTNSearchLog17.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchLog17.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnTNSearchLog17.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchLog17.Location = new System.Drawing.Point(72, 0);
            this.btnTNSearchLog17.Margin = new System.Windows.Forms.Padding(0);
            this.btnTNSearchLog17.Name = "btnTNSearchLog17";
            this.btnTNSearchLog17.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchLog17.TabIndex = 19;
            this.btnTNSearchLog17.UseVisualStyleBackColor = false;
            // 
            // btnTNSearchZoomOut17
            // 
            this.btnTNSearchZoomOut17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // Panel 17's zoom-out button has the same bottom-right anchoring.
            this.btnTNSearchZoomOut17.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomOut17.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTNSearchZoomOut17.BackgroundImage")));
            this.btnTNSearchZoomOut17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomOut17.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomOut17.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomOut17.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomOut17.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnTNSearchZoomOut17.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchZoomOut17.Location = new System.Drawing.Point(73, 16);
            this.btnTNSearchZoomOut17.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnTNSearchZoomOut17.Name = "btnTNSearchZoomOut17";
            this.btnTNSearchZoomOut17.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomOut17.TabIndex = 18;
            this.btnTNSearchZoomOut17.UseVisualStyleBackColor = false;
            // 
            // btnTNSearchZoomIn17
            // 
            this.btnTNSearchZoomIn17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // Panel 17's zoom-in button has the same bottom-left anchoring.
            this.btnTNSearchZoomIn17.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomIn17.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTNSearchZoomIn17.BackgroundImage")));
            this.btnTNSearchZoomIn17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomIn17.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn17.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomIn17.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomIn17.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnTNSearchZoomIn17.ForeColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn17.Location = new System.Drawing.Point(1, 16);
            this.btnTNSearchZoomIn17.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.btnTNSearchZoomIn17.Name = "btnTNSearchZoomIn17";
            this.btnTNSearchZoomIn17.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomIn17.TabIndex = 17;
            this.btnTNSearchZoomIn17.UseVisualStyleBackColor = false;
            // 
            // pictureBoxTNSearchImage17
            // 
            this.pictureBoxTNSearchImage17.BackColor = System.Drawing.Color.Transparent;
            // Panel 17's picture box is set up with the same transparent back colour and single
            // border as the other search boxes.
            this.pictureBoxTNSearchImage17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxTNSearchImage17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }
    }
}
