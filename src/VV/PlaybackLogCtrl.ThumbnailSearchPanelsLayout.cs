/*
 * Sets the layout and appearance of a grid of thumbnail search cells, each a container holding a
 * log button, a zoom-out button, a zoom-in button and a picture box that fills the cell. Every
 * cell follows one sequence: its children are added, the container gets its dock, location,
 * margin, size and tab index, and then each child gets its anchor, colours, resource image, bounds
 * and tab index. One ComponentResourceManager created first supplies every button image by string
 * key, and all other values are literals. Only properties and parent links are assigned, on
 * controls the fields must already hold, and no events are wired.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VV
{
    public partial class PlaybackLogCtrl : System.Windows.Forms.UserControl
    {
         /// <summary>
         /// Each picture box is added last so its buttons stay drawn above it.
         /// </summary>
         private void InitializeThumbnailSearchPanelsLayout(){
            // Built once and reused for every GetObject call below, it looks up the resources
            // embedded for the PlaybackLogCtrl type, resolving through the current UI culture with
            // fallback to the neutral resources. A key that is not present yields null, which
            // leaves that button with no background image. An entry of another type makes the
            // Image cast throw InvalidCastException.
            System.ComponentModel.ComponentResourceManager semanticResources = new System.ComponentModel.ComponentResourceManager(typeof(PlaybackLogCtrl));
            // Every field used in this method must already reference a constructed control. A null
            // field would throw NullReferenceException at its first property assignment and stop
            // the layout partway through. Cursors.Default keeps the system default cursor over the
            // thumbnail.
            this.pictureBoxTNSearchImage17.Cursor = System.Windows.Forms.Cursors.Default;
            // Fill docking makes the picture box take the whole client area of its cell, so the
            // Location and Size set a few lines later are replaced once the parent lays out. They
            // only keep the design values consistent with the docked result, 0,0 and 97×40.
            this.pictureBoxTNSearchImage17.Dock = System.Windows.Forms.DockStyle.Fill;
            // With ErrorImage and InitialImage both null, the box shows nothing while an image
            // loads asynchronously or after a load fails, rather than the standard placeholder
            // graphics.
            this.pictureBoxTNSearchImage17.ErrorImage = null;
            this.pictureBoxTNSearchImage17.InitialImage = null;
            // Location 0,0 is the top-left of the cell's client area, which is where Fill docking
            // puts the box anyway, so moving it here has no lasting effect.
            this.pictureBoxTNSearchImage17.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTNSearchImage17.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTNSearchImage17.Name = "pictureBoxTNSearchImage17";
            // This size equals the 97×40 cell that picture box 18 and its neighbours on the row at
            // y 118 use, so the docked box and its design size agree.
            this.pictureBoxTNSearchImage17.Size = new System.Drawing.Size(97, 40);
            // CenterImage draws the image at its own size, centred in the box. An image larger
            // than the box is cropped on every side and a smaller one is surrounded by the
            // background; it is never stretched.
            this.pictureBoxTNSearchImage17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTNSearchImage17.TabIndex = 16;
            // TabStop false keeps the picture box out of keyboard navigation, so its TabIndex of
            // 16 only orders it among its siblings and the Tab key never stops on it.
            this.pictureBoxTNSearchImage17.TabStop = false;
            // 
            // panelTNSearchImage18
            // 
            this.panelTNSearchImage18.Controls.Add(this.btnTNSearchLog18);
            // The order of Add sets the z-order. The first control added takes index 0 and paints
            // on top, so the log button is topmost, then zoom-out, then zoom-in. The log button
            // spans x 72–97, y 0–25 and zoom-out spans x 73–98, y 16–41, so in the shared region x
            // 73–97, y 16–25 the log button covers zoom-out. Swapping these Add calls swaps which
            // button shows there.
            this.panelTNSearchImage18.Controls.Add(this.btnTNSearchZoomOut18);
            this.panelTNSearchImage18.Controls.Add(this.btnTNSearchZoomIn18);
            this.panelTNSearchImage18.Controls.Add(this.pictureBoxTNSearchImage18);
            // Because the cell fills, its final bounds come from its parent's layout. The Location
            // and Size below are design values that match the cell the panel is expected to
            // occupy.
            this.panelTNSearchImage18.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell locations step by 100 pixels across (102, 202 … 702) and fall on two row tops,
            // 77 and 118. Cell 18 is at x 102, one column step left of cell 11's x of 202.
            this.panelTNSearchImage18.Location = new System.Drawing.Point(102, 118);
            // A one-pixel margin on every side leaves a gutter between adjacent cells when the
            // parent honours Margin. A 97-pixel-wide cell plus 1 + 1 of margin takes 99 of each
            // 100-pixel column step.
            this.panelTNSearchImage18.Margin = new System.Windows.Forms.Padding(1);
            this.panelTNSearchImage18.Name = "panelTNSearchImage18";
            // The panel's size is set before any child gets its Anchor and Location, so the right
            // and bottom distances that anchoring records are measured against this 97×40 size.
            // Changing this size or moving it after the children are set changes where the
            // anchored buttons settle when the cell resizes.
            this.panelTNSearchImage18.Size = new System.Drawing.Size(97, 40);
            // Cell tab indices set the keyboard order across the grid, with lower values first. On
            // the row at y 118 the order is cell 22 (33), 21 (34), 24 (35), 23 (36) and then 18
            // (37), which is not the left-to-right column order.
            this.panelTNSearchImage18.TabIndex = 37;

            // Anchoring to Top and Right keeps the log button's top and right distances fixed as
            // the cell resizes. With x 72, width 25 and a 97-pixel cell, the right gap is 97 − (72
            // + 25) = 0, so the button stays flush with the right edge when the cell widens.
            this.btnTNSearchLog18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            // A Transparent BackColor on a button is painted by drawing its parent behind it, here
            // the cell panel. The sibling picture box underneath does not show through the
            // button's background.
            this.btnTNSearchLog18.BackColor = System.Drawing.Color.Transparent;
            // The resource key is the control name plus the property name. Renaming the button
            // without renaming its resource entry makes GetObject return null, and the button then
            // has no image.
            this.btnTNSearchLog18.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchLog18.BackgroundImage")));
            // Center draws the image at its native size in the middle of the 25×25 button. An
            // image larger than the button is cropped rather than scaled, unlike the Zoom layout
            // that the zoom buttons use.
            this.btnTNSearchLog18.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            // FlatAppearance values (border, hover and pressed colours) are used only when
            // FlatStyle is Flat. This method does not set FlatStyle, so they apply only if the
            // button's FlatStyle is Flat when it is drawn.
            this.btnTNSearchLog18.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchLog18.FlatAppearance.BorderSize = 2;
            // While the mouse button is held down over the flat button, it fills with Yellow,
            // which replaces the hover colour set next.
            this.btnTNSearchLog18.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            // FromArgb with three components builds an opaque colour with alpha 255. The nested
            // casts go through byte and back to int, which adds nothing at run time but makes a
            // constant outside 0–255 a compile-time error instead of an ArgumentException.
            this.btnTNSearchLog18.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // ForeColor affects only the button's text. No Text is assigned in this method, so
            // Blue shows only if text is set on the button.
            this.btnTNSearchLog18.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchLog18.Location = new System.Drawing.Point(72, 0);
            // Margin does not move the button inside the cell unless the container uses a layout
            // engine that reads it. The anchored Location decides where the button sits.
            this.btnTNSearchLog18.Margin = new System.Windows.Forms.Padding(0);
            // Name repeats the field name, and the resource key above uses the same text as its
            // prefix, so the two must change together.
            this.btnTNSearchLog18.Name = "btnTNSearchLog18";
            this.btnTNSearchLog18.Size = new System.Drawing.Size(25, 25);
            // Within a cell the three buttons take TabIndex 19, 18 and 17, with the log button
            // highest. Tab therefore visits zoom-in, then zoom-out, then the log button.
            this.btnTNSearchLog18.TabIndex = 19;
            // Turning off the visual-style background is what lets the Transparent BackColor above
            // take effect. With it on, the themed button face would be drawn instead.
            this.btnTNSearchLog18.UseVisualStyleBackColor = false;

            // Bottom and Right anchoring pins zoom-out to the cell's lower-right corner. The
            // bottom gap is 40 − (16 + 25) = −1 and the right gap is 97 − (73 + 25) = −1, and
            // anchoring keeps these negative distances as the cell resizes.
            this.btnTNSearchZoomOut18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchZoomOut18.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomOut18.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomOut18.BackgroundImage")));
            // Zoom scales the background image to the largest size that fits in 25×25 while
            // keeping its aspect ratio. A 50×30 source, for example, is drawn 25×15 and centred.
            this.btnTNSearchZoomOut18.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomOut18.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomOut18.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomOut18.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomOut18.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomOut18.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchZoomOut18.Location = new System.Drawing.Point(73, 16);
            // The right and bottom margins of 1 mirror zoom-in's left and bottom margins of 1, on
            // the sides each button is anchored to. Like the other margins here, they matter only
            // to a layout engine that reads Margin.
            this.btnTNSearchZoomOut18.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnTNSearchZoomOut18.Name = "btnTNSearchZoomOut18";
            this.btnTNSearchZoomOut18.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomOut18.TabIndex = 18;
            this.btnTNSearchZoomOut18.UseVisualStyleBackColor = false;

            // Zoom-in is anchored to the opposite corner, Bottom and Left, at x 1, so its 1-pixel
            // left gap stays fixed. Its bottom gap is 40 − (16 + 25) = −1, the same as zoom-out,
            // so both zoom buttons move down together when the cell grows taller.
            this.btnTNSearchZoomIn18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
            this.btnTNSearchZoomIn18.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomIn18.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomIn18.BackgroundImage")));
            this.btnTNSearchZoomIn18.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomIn18.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn18.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomIn18.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomIn18.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // Zoom-in alone uses a Black ForeColor. As with the other buttons, this matters only
            // if the button is given text.
            this.btnTNSearchZoomIn18.ForeColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn18.Location = new System.Drawing.Point(1, 16);
            this.btnTNSearchZoomIn18.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.btnTNSearchZoomIn18.Name = "btnTNSearchZoomIn18";
            this.btnTNSearchZoomIn18.Size = new System.Drawing.Size(25, 25);
            // TabIndex 17 is the lowest of the three buttons, so zoom-in is the first control in
            // this cell that the Tab key reaches. The picture box's 16 is lower still, but TabStop
            // false skips it.
            this.btnTNSearchZoomIn18.TabIndex = 17;
            this.btnTNSearchZoomIn18.UseVisualStyleBackColor = false;

            // A Transparent picture box background shows the cell panel behind it around a
            // CenterImage thumbnail that is smaller than the box.
            this.pictureBoxTNSearchImage18.BackColor = System.Drawing.Color.Transparent;
            // This layout governs BackgroundImage only, which is separate from the centred Image.
            // Any background image assigned to the box is scaled to fit while keeping its aspect
            // ratio.
            this.pictureBoxTNSearchImage18.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            // FixedSingle draws a one-pixel border inside the box, so the client area where the
            // image is centred is 95×38 for this 97×40 box.
            this.pictureBoxTNSearchImage18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxTNSearchImage18.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxTNSearchImage18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxTNSearchImage18.ErrorImage = null;
            this.pictureBoxTNSearchImage18.InitialImage = null;
            this.pictureBoxTNSearchImage18.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTNSearchImage18.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTNSearchImage18.Name = "pictureBoxTNSearchImage18";
            // The design size equals the cell's 97×40, so the docked result at run time matches
            // the layout before the parent arranges it.
            this.pictureBoxTNSearchImage18.Size = new System.Drawing.Size(97, 40);
            this.pictureBoxTNSearchImage18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // Every picture box in these cells has TabIndex 16 or lower and TabStop false, so none
            // of them is ever a stop in keyboard navigation.
            this.pictureBoxTNSearchImage18.TabIndex = 16;
            this.pictureBoxTNSearchImage18.TabStop = false;
            // 
            // panelTNSearchImage23
            // 
            this.panelTNSearchImage23.Controls.Add(this.btnTNSearchLog23);
            // Cell 23 adds its children in the same order as cell 18, so its z-order and overlap
            // are the same. The log button, at index 0, paints over zoom-out where they meet near
            // the right edge.
            this.panelTNSearchImage23.Controls.Add(this.btnTNSearchZoomOut23);
            this.panelTNSearchImage23.Controls.Add(this.btnTNSearchZoomIn23);
            this.panelTNSearchImage23.Controls.Add(this.pictureBoxTNSearchImage23);
            this.panelTNSearchImage23.Dock = System.Windows.Forms.DockStyle.Fill;
            // X 602 places cell 23 five column steps right of cell 18's 102, on the same row top
            // of 118.
            this.panelTNSearchImage23.Location = new System.Drawing.Point(602, 118);
            this.panelTNSearchImage23.Margin = new System.Windows.Forms.Padding(1);
            this.panelTNSearchImage23.Name = "panelTNSearchImage23";
            this.panelTNSearchImage23.Size = new System.Drawing.Size(97, 40);
            // TabIndex 36 puts cell 23 after cell 24 (35) and just before cell 18 (37) in keyboard
            // order.
            this.panelTNSearchImage23.TabIndex = 36;

            this.btnTNSearchLog23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchLog23.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchLog23.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchLog23.BackgroundImage")));
            this.btnTNSearchLog23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTNSearchLog23.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchLog23.FlatAppearance.BorderSize = 2;
            this.btnTNSearchLog23.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchLog23.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchLog23.ForeColor = System.Drawing.Color.Blue;
            // The log button's offsets match cell 18 exactly, at 72, 0, so it sits flush with the
            // right edge of the 97-pixel cell.
            this.btnTNSearchLog23.Location = new System.Drawing.Point(72, 0);
            this.btnTNSearchLog23.Margin = new System.Windows.Forms.Padding(0);
            this.btnTNSearchLog23.Name = "btnTNSearchLog23";
            this.btnTNSearchLog23.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchLog23.TabIndex = 19;
            this.btnTNSearchLog23.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomOut23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchZoomOut23.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomOut23.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomOut23.BackgroundImage")));
            this.btnTNSearchZoomOut23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomOut23.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomOut23.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomOut23.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomOut23.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomOut23.ForeColor = System.Drawing.Color.Blue;
            // Zoom-out at 73, 16 has the same −1 right and bottom gaps as in cell 18, and
            // anchoring keeps those distances as the cell resizes.
            this.btnTNSearchZoomOut23.Location = new System.Drawing.Point(73, 16);
            this.btnTNSearchZoomOut23.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnTNSearchZoomOut23.Name = "btnTNSearchZoomOut23";
            this.btnTNSearchZoomOut23.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomOut23.TabIndex = 18;
            this.btnTNSearchZoomOut23.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomIn23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
            this.btnTNSearchZoomIn23.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomIn23.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomIn23.BackgroundImage")));
            this.btnTNSearchZoomIn23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomIn23.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn23.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomIn23.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomIn23.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomIn23.ForeColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn23.Location = new System.Drawing.Point(1, 16);
            this.btnTNSearchZoomIn23.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.btnTNSearchZoomIn23.Name = "btnTNSearchZoomIn23";
            this.btnTNSearchZoomIn23.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomIn23.TabIndex = 17;
            this.btnTNSearchZoomIn23.UseVisualStyleBackColor = false;

            // Picture box 23 gets the same appearance as picture box 18, and the cells differ only
            // in position and tab index. A change to one cell's look must be repeated in every
            // block to keep the grid uniform.
            this.pictureBoxTNSearchImage23.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTNSearchImage23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxTNSearchImage23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxTNSearchImage23.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxTNSearchImage23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxTNSearchImage23.ErrorImage = null;
            this.pictureBoxTNSearchImage23.InitialImage = null;
            this.pictureBoxTNSearchImage23.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTNSearchImage23.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTNSearchImage23.Name = "pictureBoxTNSearchImage23";
            this.pictureBoxTNSearchImage23.Size = new System.Drawing.Size(97, 40);
            this.pictureBoxTNSearchImage23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTNSearchImage23.TabIndex = 16;
            this.pictureBoxTNSearchImage23.TabStop = false;
            // 
            // panelTNSearchImage24
            // 
            this.panelTNSearchImage24.Controls.Add(this.btnTNSearchLog24);
            this.panelTNSearchImage24.Controls.Add(this.btnTNSearchZoomOut24);
            this.panelTNSearchImage24.Controls.Add(this.btnTNSearchZoomIn24);
            this.panelTNSearchImage24.Controls.Add(this.pictureBoxTNSearchImage24);
            this.panelTNSearchImage24.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell 24 is at x 702, the furthest right of the cells placed here, one step right of
            // cell 23 at 602.
            this.panelTNSearchImage24.Location = new System.Drawing.Point(702, 118);
            this.panelTNSearchImage24.Margin = new System.Windows.Forms.Padding(1);
            this.panelTNSearchImage24.Name = "panelTNSearchImage24";
            this.panelTNSearchImage24.Size = new System.Drawing.Size(97, 40);
            this.panelTNSearchImage24.TabIndex = 35;

            this.btnTNSearchLog24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchLog24.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchLog24.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchLog24.BackgroundImage")));
            this.btnTNSearchLog24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTNSearchLog24.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchLog24.FlatAppearance.BorderSize = 2;
            this.btnTNSearchLog24.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchLog24.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchLog24.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchLog24.Location = new System.Drawing.Point(72, 0);
            this.btnTNSearchLog24.Margin = new System.Windows.Forms.Padding(0);
            this.btnTNSearchLog24.Name = "btnTNSearchLog24";
            this.btnTNSearchLog24.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchLog24.TabIndex = 19;
            this.btnTNSearchLog24.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomOut24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchZoomOut24.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomOut24.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomOut24.BackgroundImage")));
            this.btnTNSearchZoomOut24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomOut24.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomOut24.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomOut24.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomOut24.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomOut24.ForeColor = System.Drawing.Color.Blue;
            // Zoom-out in cell 24 is at 71, 15 rather than 73, 16. Its right gap becomes 97 − (71
            // + 25) = 1 and its bottom gap 40 − (15 + 25) = 0, so it settles one pixel further
            // left than in neighbouring cells and flush with the bottom edge.
            this.btnTNSearchZoomOut24.Location = new System.Drawing.Point(71, 15);
            this.btnTNSearchZoomOut24.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnTNSearchZoomOut24.Name = "btnTNSearchZoomOut24";
            this.btnTNSearchZoomOut24.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomOut24.TabIndex = 18;
            this.btnTNSearchZoomOut24.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomIn24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
            this.btnTNSearchZoomIn24.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomIn24.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomIn24.BackgroundImage")));
            this.btnTNSearchZoomIn24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomIn24.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn24.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomIn24.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomIn24.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomIn24.ForeColor = System.Drawing.Color.Black;
            // Zoom-in keeps 1, 16 here, so in cell 24 the two zoom buttons no longer share a
            // bottom gap. Zoom-in has −1 against zoom-out's 0, which puts their lower edges one
            // pixel apart.
            this.btnTNSearchZoomIn24.Location = new System.Drawing.Point(1, 16);
            this.btnTNSearchZoomIn24.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.btnTNSearchZoomIn24.Name = "btnTNSearchZoomIn24";
            this.btnTNSearchZoomIn24.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomIn24.TabIndex = 17;
            this.btnTNSearchZoomIn24.UseVisualStyleBackColor = false;

            this.pictureBoxTNSearchImage24.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTNSearchImage24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxTNSearchImage24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxTNSearchImage24.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxTNSearchImage24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxTNSearchImage24.ErrorImage = null;
            this.pictureBoxTNSearchImage24.InitialImage = null;
            this.pictureBoxTNSearchImage24.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTNSearchImage24.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTNSearchImage24.Name = "pictureBoxTNSearchImage24";
            this.pictureBoxTNSearchImage24.Size = new System.Drawing.Size(97, 40);
            this.pictureBoxTNSearchImage24.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTNSearchImage24.TabIndex = 16;
            this.pictureBoxTNSearchImage24.TabStop = false;
            // 
            // panelTNSearchImage21
            // 
            this.panelTNSearchImage21.Controls.Add(this.btnTNSearchLog21);
            this.panelTNSearchImage21.Controls.Add(this.btnTNSearchZoomOut21);
            this.panelTNSearchImage21.Controls.Add(this.btnTNSearchZoomIn21);
            this.panelTNSearchImage21.Controls.Add(this.pictureBoxTNSearchImage21);
            this.panelTNSearchImage21.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell 21, at x 402 with TabIndex 34, is reached right after cell 22 (33), even though
            // cell 22 sits one column step to its right at 502.
            this.panelTNSearchImage21.Location = new System.Drawing.Point(402, 118);
            this.panelTNSearchImage21.Margin = new System.Windows.Forms.Padding(1);
            this.panelTNSearchImage21.Name = "panelTNSearchImage21";
            this.panelTNSearchImage21.Size = new System.Drawing.Size(97, 40);
            this.panelTNSearchImage21.TabIndex = 34;

            this.btnTNSearchLog21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchLog21.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchLog21.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchLog21.BackgroundImage")));
            this.btnTNSearchLog21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTNSearchLog21.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchLog21.FlatAppearance.BorderSize = 2;
            this.btnTNSearchLog21.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchLog21.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchLog21.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchLog21.Location = new System.Drawing.Point(72, 0);
            this.btnTNSearchLog21.Margin = new System.Windows.Forms.Padding(0);
            this.btnTNSearchLog21.Name = "btnTNSearchLog21";
            this.btnTNSearchLog21.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchLog21.TabIndex = 19;
            this.btnTNSearchLog21.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomOut21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchZoomOut21.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomOut21.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomOut21.BackgroundImage")));
            this.btnTNSearchZoomOut21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomOut21.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomOut21.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomOut21.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomOut21.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomOut21.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchZoomOut21.Location = new System.Drawing.Point(73, 16);
            this.btnTNSearchZoomOut21.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnTNSearchZoomOut21.Name = "btnTNSearchZoomOut21";
            this.btnTNSearchZoomOut21.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomOut21.TabIndex = 18;
            this.btnTNSearchZoomOut21.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomIn21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
            this.btnTNSearchZoomIn21.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomIn21.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomIn21.BackgroundImage")));
            this.btnTNSearchZoomIn21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomIn21.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn21.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomIn21.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomIn21.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomIn21.ForeColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn21.Location = new System.Drawing.Point(1, 16);
            this.btnTNSearchZoomIn21.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.btnTNSearchZoomIn21.Name = "btnTNSearchZoomIn21";
            this.btnTNSearchZoomIn21.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomIn21.TabIndex = 17;
            this.btnTNSearchZoomIn21.UseVisualStyleBackColor = false;

            this.pictureBoxTNSearchImage21.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTNSearchImage21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxTNSearchImage21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxTNSearchImage21.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxTNSearchImage21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxTNSearchImage21.ErrorImage = null;
            this.pictureBoxTNSearchImage21.InitialImage = null;
            this.pictureBoxTNSearchImage21.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTNSearchImage21.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTNSearchImage21.Name = "pictureBoxTNSearchImage21";
            this.pictureBoxTNSearchImage21.Size = new System.Drawing.Size(97, 40);
            this.pictureBoxTNSearchImage21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTNSearchImage21.TabIndex = 16;
            this.pictureBoxTNSearchImage21.TabStop = false;
            // 
            // panelTNSearchImage22
            // 
            this.panelTNSearchImage22.Controls.Add(this.btnTNSearchLog22);
            this.panelTNSearchImage22.Controls.Add(this.btnTNSearchZoomOut22);
            this.panelTNSearchImage22.Controls.Add(this.btnTNSearchZoomIn22);
            this.panelTNSearchImage22.Controls.Add(this.pictureBoxTNSearchImage22);
            this.panelTNSearchImage22.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell 22, at x 502, lies between cell 21 (402) and cell 23 (602) on the row at 118.
            // Its TabIndex of 33 is the lowest on that row among the cells here.
            this.panelTNSearchImage22.Location = new System.Drawing.Point(502, 118);
            this.panelTNSearchImage22.Margin = new System.Windows.Forms.Padding(1);
            this.panelTNSearchImage22.Name = "panelTNSearchImage22";
            this.panelTNSearchImage22.Size = new System.Drawing.Size(97, 40);
            this.panelTNSearchImage22.TabIndex = 33;

            this.btnTNSearchLog22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchLog22.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchLog22.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchLog22.BackgroundImage")));
            this.btnTNSearchLog22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTNSearchLog22.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchLog22.FlatAppearance.BorderSize = 2;
            this.btnTNSearchLog22.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchLog22.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchLog22.ForeColor = System.Drawing.Color.Blue;
            // The log button here starts at x 73, one pixel right of the 72 used in most cells.
            // Its right gap becomes 97 − (73 + 25) = −1, so both right-anchored buttons in this
            // cell share the same right gap.
            this.btnTNSearchLog22.Location = new System.Drawing.Point(73, 0);
            this.btnTNSearchLog22.Margin = new System.Windows.Forms.Padding(0);
            this.btnTNSearchLog22.Name = "btnTNSearchLog22";
            this.btnTNSearchLog22.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchLog22.TabIndex = 19;
            this.btnTNSearchLog22.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomOut22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchZoomOut22.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomOut22.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomOut22.BackgroundImage")));
            this.btnTNSearchZoomOut22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomOut22.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomOut22.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomOut22.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomOut22.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomOut22.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchZoomOut22.Location = new System.Drawing.Point(73, 16);
            this.btnTNSearchZoomOut22.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnTNSearchZoomOut22.Name = "btnTNSearchZoomOut22";
            this.btnTNSearchZoomOut22.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomOut22.TabIndex = 18;
            this.btnTNSearchZoomOut22.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomIn22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
            this.btnTNSearchZoomIn22.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomIn22.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomIn22.BackgroundImage")));
            this.btnTNSearchZoomIn22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomIn22.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn22.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomIn22.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomIn22.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomIn22.ForeColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn22.Location = new System.Drawing.Point(1, 16);
            this.btnTNSearchZoomIn22.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.btnTNSearchZoomIn22.Name = "btnTNSearchZoomIn22";
            this.btnTNSearchZoomIn22.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomIn22.TabIndex = 17;
            this.btnTNSearchZoomIn22.UseVisualStyleBackColor = false;

            this.pictureBoxTNSearchImage22.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTNSearchImage22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxTNSearchImage22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxTNSearchImage22.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxTNSearchImage22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxTNSearchImage22.ErrorImage = null;
            this.pictureBoxTNSearchImage22.InitialImage = null;
            this.pictureBoxTNSearchImage22.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTNSearchImage22.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTNSearchImage22.Name = "pictureBoxTNSearchImage22";
            this.pictureBoxTNSearchImage22.Size = new System.Drawing.Size(97, 40);
            this.pictureBoxTNSearchImage22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTNSearchImage22.TabIndex = 16;
            this.pictureBoxTNSearchImage22.TabStop = false;
            // 
            // panelTNSearchImage16
            // 
            this.panelTNSearchImage16.Controls.Add(this.btnTNSearchLog16);
            this.panelTNSearchImage16.Controls.Add(this.btnTNSearchZoomOut16);
            this.panelTNSearchImage16.Controls.Add(this.btnTNSearchZoomIn16);
            this.panelTNSearchImage16.Controls.Add(this.pictureBoxTNSearchImage16);
            this.panelTNSearchImage16.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell 16 begins the cells on the other row here, with row top 77 instead of 118 and
            // height 38 instead of 40. It is at x 702, the same column as cell 24.
            this.panelTNSearchImage16.Location = new System.Drawing.Point(702, 77);
            this.panelTNSearchImage16.Margin = new System.Windows.Forms.Padding(1);
            this.panelTNSearchImage16.Name = "panelTNSearchImage16";
            // The 38-pixel height makes the cell two pixels shorter, so the buttons below use a y
            // of 14 instead of 16 to keep the same bottom gap: 38 − (14 + 25) = −1.
            this.panelTNSearchImage16.Size = new System.Drawing.Size(97, 38);
            // Cells on the row at 77 run from TabIndex 26 (cell 11) to 31 (cell 16) in column
            // order. Tab therefore moves left to right along this row before reaching the row at
            // 118, whose cells start at 33.
            this.panelTNSearchImage16.TabIndex = 31;

            this.btnTNSearchLog16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchLog16.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchLog16.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchLog16.BackgroundImage")));
            this.btnTNSearchLog16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTNSearchLog16.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchLog16.FlatAppearance.BorderSize = 2;
            this.btnTNSearchLog16.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchLog16.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchLog16.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchLog16.Location = new System.Drawing.Point(72, 0);
            this.btnTNSearchLog16.Margin = new System.Windows.Forms.Padding(0);
            this.btnTNSearchLog16.Name = "btnTNSearchLog16";
            this.btnTNSearchLog16.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchLog16.TabIndex = 19;
            this.btnTNSearchLog16.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomOut16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchZoomOut16.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomOut16.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomOut16.BackgroundImage")));
            this.btnTNSearchZoomOut16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomOut16.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomOut16.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomOut16.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomOut16.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomOut16.ForeColor = System.Drawing.Color.Blue;
            // Zoom-out in cell 16 is at x 72, which gives a right gap of 0 and a bottom gap of 38
            // − (14 + 25) = −1. Cells 15, 14, 13 and 12 place it at x 73, with a right gap of −1.
            this.btnTNSearchZoomOut16.Location = new System.Drawing.Point(72, 14);
            this.btnTNSearchZoomOut16.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnTNSearchZoomOut16.Name = "btnTNSearchZoomOut16";
            this.btnTNSearchZoomOut16.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomOut16.TabIndex = 18;
            this.btnTNSearchZoomOut16.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomIn16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
            this.btnTNSearchZoomIn16.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomIn16.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomIn16.BackgroundImage")));
            this.btnTNSearchZoomIn16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomIn16.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn16.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomIn16.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomIn16.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomIn16.ForeColor = System.Drawing.Color.Black;
            // Zoom-in at 1, 14 has a 1-pixel left gap and, in this 38-pixel cell, the same −1
            // bottom gap as zoom-out, so both lower edges align.
            this.btnTNSearchZoomIn16.Location = new System.Drawing.Point(1, 14);
            this.btnTNSearchZoomIn16.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.btnTNSearchZoomIn16.Name = "btnTNSearchZoomIn16";
            this.btnTNSearchZoomIn16.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomIn16.TabIndex = 17;
            this.btnTNSearchZoomIn16.UseVisualStyleBackColor = false;

            this.pictureBoxTNSearchImage16.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTNSearchImage16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxTNSearchImage16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxTNSearchImage16.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxTNSearchImage16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxTNSearchImage16.ErrorImage = null;
            this.pictureBoxTNSearchImage16.InitialImage = null;
            this.pictureBoxTNSearchImage16.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTNSearchImage16.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTNSearchImage16.Name = "pictureBoxTNSearchImage16";
            // The picture box takes the cell's 97×38 design size. With the FixedSingle border, its
            // centred image area is 95×36, two pixels shorter than in the cells on the row at 118.
            this.pictureBoxTNSearchImage16.Size = new System.Drawing.Size(97, 38);
            this.pictureBoxTNSearchImage16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTNSearchImage16.TabIndex = 16;
            this.pictureBoxTNSearchImage16.TabStop = false;
            // 
            // panelTNSearchImage15
            // 
            this.panelTNSearchImage15.Controls.Add(this.btnTNSearchLog15);
            this.panelTNSearchImage15.Controls.Add(this.btnTNSearchZoomOut15);
            this.panelTNSearchImage15.Controls.Add(this.btnTNSearchZoomIn15);
            this.panelTNSearchImage15.Controls.Add(this.pictureBoxTNSearchImage15);
            this.panelTNSearchImage15.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell 15, at x 602 on the row at 77, sits in the same column as cell 23, whose x is
            // also 602.
            this.panelTNSearchImage15.Location = new System.Drawing.Point(602, 77);
            this.panelTNSearchImage15.Margin = new System.Windows.Forms.Padding(1);
            this.panelTNSearchImage15.Name = "panelTNSearchImage15";
            this.panelTNSearchImage15.Size = new System.Drawing.Size(97, 38);
            this.panelTNSearchImage15.TabIndex = 30;

            this.btnTNSearchLog15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchLog15.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchLog15.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchLog15.BackgroundImage")));
            this.btnTNSearchLog15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTNSearchLog15.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchLog15.FlatAppearance.BorderSize = 2;
            this.btnTNSearchLog15.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchLog15.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchLog15.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchLog15.Location = new System.Drawing.Point(72, 0);
            this.btnTNSearchLog15.Margin = new System.Windows.Forms.Padding(0);
            this.btnTNSearchLog15.Name = "btnTNSearchLog15";
            this.btnTNSearchLog15.Size = new System.Drawing.Size(25, 25);
            // In cell 15 the button tab indices drop by one, to 18, 17 and 16, and the picture
            // box's to 15. Only the order among siblings matters, so Tab still visits zoom-in,
            // then zoom-out, then the log button.
            this.btnTNSearchLog15.TabIndex = 18;
            this.btnTNSearchLog15.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomOut15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchZoomOut15.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomOut15.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomOut15.BackgroundImage")));
            this.btnTNSearchZoomOut15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomOut15.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomOut15.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomOut15.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomOut15.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomOut15.ForeColor = System.Drawing.Color.Blue;
            // Zoom-out returns to x 73 here, one pixel right of cell 16's 72, so in this cell it
            // has a right gap of −1 while the log button at 72 has a gap of 0.
            this.btnTNSearchZoomOut15.Location = new System.Drawing.Point(73, 14);
            this.btnTNSearchZoomOut15.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnTNSearchZoomOut15.Name = "btnTNSearchZoomOut15";
            this.btnTNSearchZoomOut15.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomOut15.TabIndex = 17;
            this.btnTNSearchZoomOut15.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomIn15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
            this.btnTNSearchZoomIn15.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomIn15.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomIn15.BackgroundImage")));
            this.btnTNSearchZoomIn15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomIn15.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn15.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomIn15.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomIn15.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomIn15.ForeColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn15.Location = new System.Drawing.Point(1, 14);
            this.btnTNSearchZoomIn15.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.btnTNSearchZoomIn15.Name = "btnTNSearchZoomIn15";
            this.btnTNSearchZoomIn15.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomIn15.TabIndex = 16;
            this.btnTNSearchZoomIn15.UseVisualStyleBackColor = false;

            this.pictureBoxTNSearchImage15.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTNSearchImage15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxTNSearchImage15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxTNSearchImage15.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxTNSearchImage15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxTNSearchImage15.ErrorImage = null;
            this.pictureBoxTNSearchImage15.InitialImage = null;
            this.pictureBoxTNSearchImage15.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTNSearchImage15.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTNSearchImage15.Name = "pictureBoxTNSearchImage15";
            this.pictureBoxTNSearchImage15.Size = new System.Drawing.Size(97, 38);
            this.pictureBoxTNSearchImage15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTNSearchImage15.TabIndex = 15;
            this.pictureBoxTNSearchImage15.TabStop = false;
            // 
            // panelTNSearchImage14
            // 
            this.panelTNSearchImage14.Controls.Add(this.btnTNSearchLog14);
            this.panelTNSearchImage14.Controls.Add(this.btnTNSearchZoomOut14);
            this.panelTNSearchImage14.Controls.Add(this.btnTNSearchZoomIn14);
            this.panelTNSearchImage14.Controls.Add(this.pictureBoxTNSearchImage14);
            this.panelTNSearchImage14.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell 14 is at x 502, the same column as cell 22. Its children's tab indices drop one
            // more step, to 17, 16, 15 and 14, in the same relative order.
            this.panelTNSearchImage14.Location = new System.Drawing.Point(502, 77);
            this.panelTNSearchImage14.Margin = new System.Windows.Forms.Padding(1);
            this.panelTNSearchImage14.Name = "panelTNSearchImage14";
            this.panelTNSearchImage14.Size = new System.Drawing.Size(97, 38);
            this.panelTNSearchImage14.TabIndex = 29;

            this.btnTNSearchLog14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchLog14.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchLog14.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchLog14.BackgroundImage")));
            this.btnTNSearchLog14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTNSearchLog14.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchLog14.FlatAppearance.BorderSize = 2;
            this.btnTNSearchLog14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchLog14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchLog14.ForeColor = System.Drawing.Color.Blue;
            // As in cell 22, the log button is at x 73, so both right-anchored buttons in cell 14
            // share a right gap of −1 against the 97-pixel width.
            this.btnTNSearchLog14.Location = new System.Drawing.Point(73, 0);
            this.btnTNSearchLog14.Margin = new System.Windows.Forms.Padding(0);
            this.btnTNSearchLog14.Name = "btnTNSearchLog14";
            this.btnTNSearchLog14.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchLog14.TabIndex = 17;
            this.btnTNSearchLog14.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomOut14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchZoomOut14.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomOut14.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomOut14.BackgroundImage")));
            this.btnTNSearchZoomOut14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomOut14.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomOut14.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomOut14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomOut14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomOut14.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchZoomOut14.Location = new System.Drawing.Point(73, 14);
            this.btnTNSearchZoomOut14.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnTNSearchZoomOut14.Name = "btnTNSearchZoomOut14";
            this.btnTNSearchZoomOut14.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomOut14.TabIndex = 16;
            this.btnTNSearchZoomOut14.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomIn14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
            this.btnTNSearchZoomIn14.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomIn14.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomIn14.BackgroundImage")));
            this.btnTNSearchZoomIn14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomIn14.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn14.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomIn14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomIn14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomIn14.ForeColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn14.Location = new System.Drawing.Point(1, 14);
            this.btnTNSearchZoomIn14.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.btnTNSearchZoomIn14.Name = "btnTNSearchZoomIn14";
            this.btnTNSearchZoomIn14.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomIn14.TabIndex = 15;
            this.btnTNSearchZoomIn14.UseVisualStyleBackColor = false;

            this.pictureBoxTNSearchImage14.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTNSearchImage14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxTNSearchImage14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxTNSearchImage14.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxTNSearchImage14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxTNSearchImage14.ErrorImage = null;
            this.pictureBoxTNSearchImage14.InitialImage = null;
            this.pictureBoxTNSearchImage14.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTNSearchImage14.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTNSearchImage14.Name = "pictureBoxTNSearchImage14";
            this.pictureBoxTNSearchImage14.Size = new System.Drawing.Size(97, 38);
            this.pictureBoxTNSearchImage14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTNSearchImage14.TabIndex = 14;
            this.pictureBoxTNSearchImage14.TabStop = false;
            // 
            // panelTNSearchImage13
            // 
            this.panelTNSearchImage13.Controls.Add(this.btnTNSearchLog13);
            this.panelTNSearchImage13.Controls.Add(this.btnTNSearchZoomOut13);
            this.panelTNSearchImage13.Controls.Add(this.btnTNSearchZoomIn13);
            this.panelTNSearchImage13.Controls.Add(this.pictureBoxTNSearchImage13);
            this.panelTNSearchImage13.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell 13, at x 402, is in the same column as cell 21. Its TabIndex of 28 falls
            // between cell 12 (27) and cell 14 (29).
            this.panelTNSearchImage13.Location = new System.Drawing.Point(402, 77);
            this.panelTNSearchImage13.Margin = new System.Windows.Forms.Padding(1);
            this.panelTNSearchImage13.Name = "panelTNSearchImage13";
            this.panelTNSearchImage13.Size = new System.Drawing.Size(97, 38);
            this.panelTNSearchImage13.TabIndex = 28;

            this.btnTNSearchLog13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchLog13.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchLog13.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchLog13.BackgroundImage")));
            this.btnTNSearchLog13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTNSearchLog13.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchLog13.FlatAppearance.BorderSize = 2;
            this.btnTNSearchLog13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchLog13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchLog13.ForeColor = System.Drawing.Color.Blue;
            // The log button here starts at y −2, so its top edge lies two pixels above the cell's
            // top. With a Top anchor that −2 distance stays fixed, and only the part from y 0 to
            // 23 falls inside the cell.
            this.btnTNSearchLog13.Location = new System.Drawing.Point(72, -2);
            this.btnTNSearchLog13.Margin = new System.Windows.Forms.Padding(0);
            this.btnTNSearchLog13.Name = "btnTNSearchLog13";
            this.btnTNSearchLog13.Size = new System.Drawing.Size(25, 25);
            // Tab indices in cell 13 are 16, 15 and 14 for the buttons and 13 for the picture box,
            // one step below cell 14.
            this.btnTNSearchLog13.TabIndex = 16;
            this.btnTNSearchLog13.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomOut13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchZoomOut13.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomOut13.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomOut13.BackgroundImage")));
            this.btnTNSearchZoomOut13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomOut13.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomOut13.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomOut13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomOut13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomOut13.ForeColor = System.Drawing.Color.Blue;
            // Zoom-out at 73, 14 spans y 14 to 39, while the raised log button ends at 23. They
            // overlap at x 73–97, y 14–23, where the log button is drawn on top.
            this.btnTNSearchZoomOut13.Location = new System.Drawing.Point(73, 14);
            this.btnTNSearchZoomOut13.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnTNSearchZoomOut13.Name = "btnTNSearchZoomOut13";
            this.btnTNSearchZoomOut13.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomOut13.TabIndex = 15;
            this.btnTNSearchZoomOut13.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomIn13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
            this.btnTNSearchZoomIn13.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomIn13.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomIn13.BackgroundImage")));
            this.btnTNSearchZoomIn13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomIn13.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn13.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomIn13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomIn13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomIn13.ForeColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn13.Location = new System.Drawing.Point(1, 14);
            this.btnTNSearchZoomIn13.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.btnTNSearchZoomIn13.Name = "btnTNSearchZoomIn13";
            this.btnTNSearchZoomIn13.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomIn13.TabIndex = 14;
            this.btnTNSearchZoomIn13.UseVisualStyleBackColor = false;

            this.pictureBoxTNSearchImage13.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTNSearchImage13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxTNSearchImage13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxTNSearchImage13.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxTNSearchImage13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxTNSearchImage13.ErrorImage = null;
            this.pictureBoxTNSearchImage13.InitialImage = null;
            this.pictureBoxTNSearchImage13.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTNSearchImage13.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTNSearchImage13.Name = "pictureBoxTNSearchImage13";
            this.pictureBoxTNSearchImage13.Size = new System.Drawing.Size(97, 38);
            this.pictureBoxTNSearchImage13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTNSearchImage13.TabIndex = 13;
            this.pictureBoxTNSearchImage13.TabStop = false;
            // 
            // panelTNSearchImage12
            // 
            this.panelTNSearchImage12.Controls.Add(this.btnTNSearchLog12);
            this.panelTNSearchImage12.Controls.Add(this.btnTNSearchZoomOut12);
            this.panelTNSearchImage12.Controls.Add(this.btnTNSearchZoomIn12);
            this.panelTNSearchImage12.Controls.Add(this.pictureBoxTNSearchImage12);
            this.panelTNSearchImage12.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell 12, at x 302 with TabIndex 27, follows cell 11 and comes before cell 13 in
            // keyboard order.
            this.panelTNSearchImage12.Location = new System.Drawing.Point(302, 77);
            this.panelTNSearchImage12.Margin = new System.Windows.Forms.Padding(1);
            this.panelTNSearchImage12.Name = "panelTNSearchImage12";
            this.panelTNSearchImage12.Size = new System.Drawing.Size(97, 38);
            this.panelTNSearchImage12.TabIndex = 27;

            this.btnTNSearchLog12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchLog12.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchLog12.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchLog12.BackgroundImage")));
            this.btnTNSearchLog12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTNSearchLog12.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchLog12.FlatAppearance.BorderSize = 2;
            this.btnTNSearchLog12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchLog12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchLog12.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchLog12.Location = new System.Drawing.Point(72, 0);
            this.btnTNSearchLog12.Margin = new System.Windows.Forms.Padding(0);
            this.btnTNSearchLog12.Name = "btnTNSearchLog12";
            this.btnTNSearchLog12.Size = new System.Drawing.Size(25, 25);
            // Children of cell 12 use 15, 14 and 13 for the buttons and 12 for the picture box,
            // continuing the decrease of one per cell that starts at cell 16.
            this.btnTNSearchLog12.TabIndex = 15;
            this.btnTNSearchLog12.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomOut12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchZoomOut12.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomOut12.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomOut12.BackgroundImage")));
            this.btnTNSearchZoomOut12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomOut12.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomOut12.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomOut12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomOut12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomOut12.ForeColor = System.Drawing.Color.Blue;
            this.btnTNSearchZoomOut12.Location = new System.Drawing.Point(73, 14);
            this.btnTNSearchZoomOut12.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnTNSearchZoomOut12.Name = "btnTNSearchZoomOut12";
            this.btnTNSearchZoomOut12.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomOut12.TabIndex = 14;
            this.btnTNSearchZoomOut12.UseVisualStyleBackColor = false;

            this.btnTNSearchZoomIn12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
            this.btnTNSearchZoomIn12.BackColor = System.Drawing.Color.Transparent;
            this.btnTNSearchZoomIn12.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchZoomIn12.BackgroundImage")));
            this.btnTNSearchZoomIn12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTNSearchZoomIn12.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchZoomIn12.FlatAppearance.BorderSize = 2;
            this.btnTNSearchZoomIn12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchZoomIn12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTNSearchZoomIn12.ForeColor = System.Drawing.Color.Black;
            // Zoom-in sits at 1, 14, the same spot as in cells 13 through 16, so the left-anchored
            // zoom buttons line up across the whole row at 77.
            this.btnTNSearchZoomIn12.Location = new System.Drawing.Point(1, 14);
            this.btnTNSearchZoomIn12.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.btnTNSearchZoomIn12.Name = "btnTNSearchZoomIn12";
            this.btnTNSearchZoomIn12.Size = new System.Drawing.Size(25, 25);
            this.btnTNSearchZoomIn12.TabIndex = 13;
            this.btnTNSearchZoomIn12.UseVisualStyleBackColor = false;

            this.pictureBoxTNSearchImage12.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTNSearchImage12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxTNSearchImage12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxTNSearchImage12.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxTNSearchImage12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxTNSearchImage12.ErrorImage = null;
            this.pictureBoxTNSearchImage12.InitialImage = null;
            this.pictureBoxTNSearchImage12.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTNSearchImage12.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTNSearchImage12.Name = "pictureBoxTNSearchImage12";
            this.pictureBoxTNSearchImage12.Size = new System.Drawing.Size(97, 38);
            this.pictureBoxTNSearchImage12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTNSearchImage12.TabIndex = 12;
            this.pictureBoxTNSearchImage12.TabStop = false;
            // 
            // panelTNSearchImage11
            // 
            this.panelTNSearchImage11.Controls.Add(this.btnTNSearchLog11);
            this.panelTNSearchImage11.Controls.Add(this.btnTNSearchZoomOut11);
            this.panelTNSearchImage11.Controls.Add(this.btnTNSearchZoomIn11);
            this.panelTNSearchImage11.Controls.Add(this.pictureBoxTNSearchImage11);
            this.panelTNSearchImage11.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell 11 is at x 202 with TabIndex 26, the lowest among the cells here, so it is the
            // first of them that the Tab key reaches.
            this.panelTNSearchImage11.Location = new System.Drawing.Point(202, 77);
            this.panelTNSearchImage11.Margin = new System.Windows.Forms.Padding(1);
            this.panelTNSearchImage11.Name = "panelTNSearchImage11";
            this.panelTNSearchImage11.Size = new System.Drawing.Size(97, 38);
            this.panelTNSearchImage11.TabIndex = 26;

            // The log button gets the same Top-Right anchor as the others. It is set after cell 11
            // has its 97×38 size, so its right gap is measured against that width.
            this.btnTNSearchLog11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.btnTNSearchLog11.BackColor = System.Drawing.Color.Transparent;
            // Like every button image here, this one is fetched by a key built from the control's
            // name, through the same resource manager created at the start of the method.
            this.btnTNSearchLog11.BackgroundImage = ((System.Drawing.Image)(semanticResources.GetObject("btnTNSearchLog11.BackgroundImage")));
            this.btnTNSearchLog11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTNSearchLog11.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnTNSearchLog11.FlatAppearance.BorderSize = 2;
            this.btnTNSearchLog11.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnTNSearchLog11.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // The Blue text colour matches the other log buttons and, like theirs, shows only if
            // the button is given text.
            this.btnTNSearchLog11.ForeColor = System.Drawing.Color.Blue;
        }
    }
}
