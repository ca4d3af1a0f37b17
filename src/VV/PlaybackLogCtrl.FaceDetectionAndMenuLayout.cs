/*
 * Sets the properties and handlers of the thumbnail search buttons, the two face tabs and their
 * contents, the left panel, the menu strip, the title label, the image lists, the tool tips and
 * the context menu of the playback log control. It then sets the control's own scaling, size, font
 * and handlers. Images come either from this control's resources, through the resource manager
 * made at the start, or from the project's resources. Once every property is set, it resumes
 * layout and ends initialization container by container, and lastly for the control itself. It
 * only assigns to fields, so every control it touches must exist before it runs.
 */
using System.Drawing;

namespace VV
{
public partial class PlaybackLogCtrl
{
    /// <summary>
    /// Call after all controls exist; it resumes their layout and initialization.
    /// </summary>
    private void InitializeFaceDetectionAndMenuLayout()
    {
        // One resource manager serves every resource lookup below, keyed by control and property
        // name; GetObject returns null for a key it doesn't find, which leaves that background
        // image unset.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaybackLogCtrl));
        
        // btnTNSearchZoomIn1
        btnTNSearchZoomIn1.Size = new System.Drawing.Size(25, 25);
        // Only the size, tab order and visual style of this button are set; its other properties
        // are not changed here.
        btnTNSearchZoomIn1.TabIndex = 2;
        // With visual-style back color off, a BackColor set on the button is drawn instead of the
        // system's button face.
        btnTNSearchZoomIn1.UseVisualStyleBackColor = false;
        
        // pictureBoxTNSearchImage1
        pictureBoxTNSearchImage1.BackColor = System.Drawing.Color.Transparent;
        // The picture's own image is drawn unscaled in the middle (CenterImage), while a
        // background image, if set, is zoomed; no error or loading image is shown in the meantime.
        pictureBoxTNSearchImage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        pictureBoxTNSearchImage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        pictureBoxTNSearchImage1.Cursor = System.Windows.Forms.Cursors.Default;
        pictureBoxTNSearchImage1.Dock = System.Windows.Forms.DockStyle.Fill;
        pictureBoxTNSearchImage1.ErrorImage = null;
        pictureBoxTNSearchImage1.InitialImage = null;
        pictureBoxTNSearchImage1.Location = new System.Drawing.Point(0, 0);
        pictureBoxTNSearchImage1.Margin = new System.Windows.Forms.Padding(0);
        pictureBoxTNSearchImage1.Name = "pictureBoxTNSearchImage1";
        pictureBoxTNSearchImage1.Size = new System.Drawing.Size(97, 38);
        pictureBoxTNSearchImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        pictureBoxTNSearchImage1.TabIndex = 1;
        // A picture box holds no input, so it is kept out of the tab order.
        pictureBoxTNSearchImage1.TabStop = false;
        
        // btnTNSearchUp
        btnTNSearchUp.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
        // The up and down buttons share a look: a pale background, a zoomed image from resources
        // and a bold font.
        btnTNSearchUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTNSearchUp.BackgroundImage")));
        btnTNSearchUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        // Docked to fill, so the size and position set below hold only until the parent lays the
        // button out.
        btnTNSearchUp.Dock = System.Windows.Forms.DockStyle.Fill;
        btnTNSearchUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold,
        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        btnTNSearchUp.ForeColor = System.Drawing.Color.Black;
        btnTNSearchUp.Location = new System.Drawing.Point(1, 1);
        btnTNSearchUp.Margin = new System.Windows.Forms.Padding(0);
        btnTNSearchUp.Name = "btnTNSearchUp";
        btnTNSearchUp.Size = new System.Drawing.Size(99, 33);
        btnTNSearchUp.TabIndex = 42;
        // Needed for the pale BackColor above to show; with visual-style color on, the system's
        // face would be drawn instead.
        btnTNSearchUp.UseVisualStyleBackColor = false;
        btnTNSearchUp.Click += new System.EventHandler(btnTNSearchUp_Click);
        
        // btnTNSearchDown
        btnTNSearchDown.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
        btnTNSearchDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTNSearchDown.BackgroundImage")));
        btnTNSearchDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        btnTNSearchDown.Dock = System.Windows.Forms.DockStyle.Fill;
        btnTNSearchDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold,
        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        btnTNSearchDown.ForeColor = System.Drawing.Color.Black;
        // Left positions step by 100 here and in the buttons below (1, 101, then 301 to 501),
        // matching buttons 99 wide with one pixel between them.
        btnTNSearchDown.Location = new System.Drawing.Point(101, 1);
        btnTNSearchDown.Margin = new System.Windows.Forms.Padding(0);
        btnTNSearchDown.Name = "btnTNSearchDown";
        btnTNSearchDown.Size = new System.Drawing.Size(99, 33);
        btnTNSearchDown.TabIndex = 43;
        btnTNSearchDown.UseVisualStyleBackColor = false;
        btnTNSearchDown.Click += new System.EventHandler(btnTNSearchDown_Click);
        
        // btnTnSearchWide
        btnTnSearchWide.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
        // The wide, fine and all buttons share a green background, an unscaled centered image and
        // yellow text.
        btnTnSearchWide.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTnSearchWide.BackgroundImage")));
        btnTnSearchWide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        btnTnSearchWide.Dock = System.Windows.Forms.DockStyle.Fill;
        btnTnSearchWide.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular,
        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        btnTnSearchWide.ForeColor = Color.Yellow;
        btnTnSearchWide.Location = new System.Drawing.Point(301, 1);
        btnTnSearchWide.Margin = new System.Windows.Forms.Padding(0);
        btnTnSearchWide.Name = "btnTnSearchWide";
        btnTnSearchWide.Size = new System.Drawing.Size(99, 33);
        btnTnSearchWide.TabIndex = 44;
        btnTnSearchWide.Text = "+";
        // The short mark sits in the bottom right corner, so it doesn't cover the centered image.
        btnTnSearchWide.TextAlign = System.Drawing.ContentAlignment.BottomRight;
        btnTnSearchWide.UseVisualStyleBackColor = false;
        btnTnSearchWide.Click += new System.EventHandler(btnTnSearchWide_Click);
        
        // btnTnSearchFine
        btnTnSearchFine.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
        btnTnSearchFine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTnSearchFine.BackgroundImage")));
        btnTnSearchFine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        btnTnSearchFine.Dock = System.Windows.Forms.DockStyle.Fill;
        btnTnSearchFine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular,
        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        btnTnSearchFine.ForeColor = Color.Yellow;
        btnTnSearchFine.Location = new System.Drawing.Point(401, 1);
        btnTnSearchFine.Margin = new System.Windows.Forms.Padding(0);
        btnTnSearchFine.Name = "btnTnSearchFine";
        btnTnSearchFine.Size = new System.Drawing.Size(99, 33);
        btnTnSearchFine.TabIndex = 45;
        btnTnSearchFine.Text = "-";
        btnTnSearchFine.TextAlign = System.Drawing.ContentAlignment.BottomRight;
        btnTnSearchFine.UseVisualStyleBackColor = false;
        btnTnSearchFine.Click += new System.EventHandler(btnTnSearchFine_Click);
        
        // btnTnSearchSizeAll
        btnTnSearchSizeAll.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
        btnTnSearchSizeAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTnSearchSizeAll.BackgroundImage")));
        btnTnSearchSizeAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        btnTnSearchSizeAll.Dock = System.Windows.Forms.DockStyle.Fill;
        btnTnSearchSizeAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        btnTnSearchSizeAll.ForeColor = Color.Yellow;
        btnTnSearchSizeAll.Location = new System.Drawing.Point(501, 1);
        btnTnSearchSizeAll.Margin = new System.Windows.Forms.Padding(0);
        btnTnSearchSizeAll.Name = "btnTnSearchSizeAll";
        btnTnSearchSizeAll.Size = new System.Drawing.Size(99, 33);
        btnTnSearchSizeAll.TabIndex = 46;
        btnTnSearchSizeAll.Text = "All";
        btnTnSearchSizeAll.TextAlign = System.Drawing.ContentAlignment.BottomRight;
        btnTnSearchSizeAll.UseVisualStyleBackColor = false;
        btnTnSearchSizeAll.Click += new System.EventHandler(btnTnSearchSizeAll_Click);

        // comboBoxFixedTnSearchTime
        comboBoxFixedTnSearchTime.Dock = System.Windows.Forms.DockStyle.Fill;
        // DropDownList lets the user only pick one of the listed items, never type one.
        comboBoxFixedTnSearchTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxFixedTnSearchTime.FormattingEnabled = true;
        // Item 0 is Custom and items 1 to 7 are the minute choices; the handler sees the choice as
        // an index, so inserting an item moves every later one.
        comboBoxFixedTnSearchTime.Items.AddRange(new object[] {
        "Custom",
        "2 mins",
        "5 mins",
        "10 mins",
        "15 mins",
        "20 mins",
        "30 mins",
        "60 mins"});
        comboBoxFixedTnSearchTime.Location = new System.Drawing.Point(704, 6);
        comboBoxFixedTnSearchTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
        comboBoxFixedTnSearchTime.Name = "comboBoxFixedTnSearchTime";
        comboBoxFixedTnSearchTime.Size = new System.Drawing.Size(93, 26);
        comboBoxFixedTnSearchTime.TabIndex = 47;
        // No flag guards this list here, so the handler runs on every selection change, including
        // ones made from code.
        comboBoxFixedTnSearchTime.SelectedIndexChanged += new System.EventHandler(comboBoxFixedTnSearchTime_SelectedIndexChanged);
        
        // lblTnSearchLbl
        lblTnSearchLbl.AutoSize = true;
        lblTnSearchLbl.BackColor = System.Drawing.SystemColors.Window;
        // Docking to fill sets the label's size from its parent, overriding AutoSize; the text is
        // aligned right and centered vertically.
        lblTnSearchLbl.Dock = System.Windows.Forms.DockStyle.Fill;
        lblTnSearchLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblTnSearchLbl.ForeColor = System.Drawing.Color.Black;
        lblTnSearchLbl.Location = new System.Drawing.Point(604, 1);
        lblTnSearchLbl.Name = "lblTnSearchLbl";
        lblTnSearchLbl.Size = new System.Drawing.Size(93, 33);
        lblTnSearchLbl.TabIndex = 48;
        lblTnSearchLbl.Text = "Show thumbnail in the interval:";
        lblTnSearchLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        
        // tabPageFaceDetection
        tabPageFaceDetection.AutoScroll = true;
        // The function bar is added before the table; the bar docks to the top, and the table has
        // no docking but starts at the bar's height, so it sits right under it.
        tabPageFaceDetection.BackColor = System.Drawing.Color.White;
        tabPageFaceDetection.Controls.Add(this.faceDetectionFunctionBar);
        tabPageFaceDetection.Controls.Add(this.tableLayoutPanelFaceDetection);
        // The face tab and the face search tab both use image index 2, so they show the same icon.
        tabPageFaceDetection.ImageIndex = 2;
        tabPageFaceDetection.Location = new System.Drawing.Point(4, 27);
        tabPageFaceDetection.Margin = new System.Windows.Forms.Padding(0);
        tabPageFaceDetection.Name = "tabPageFaceDetection";
        // Both face tabs share the same position and size, 833 by 159.
        tabPageFaceDetection.Size = new System.Drawing.Size(833, 159);
        tabPageFaceDetection.TabIndex = 3;
        tabPageFaceDetection.Text = "Face";
        
        // faceDetectionFunctionBar
        this.faceDetectionFunctionBar.BackColor = System.Drawing.SystemColors.Info;
        this.faceDetectionFunctionBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        // Docked to the top at a height of DEFAULT_MENU_HEIGHT, the bar takes that strip of the
        // tab and its full width.
        this.faceDetectionFunctionBar.Dock = System.Windows.Forms.DockStyle.Top;
        this.faceDetectionFunctionBar.ForeColor = System.Drawing.Color.Black;
        this.faceDetectionFunctionBar.Location = new System.Drawing.Point(0, 0);
        this.faceDetectionFunctionBar.Margin = new System.Windows.Forms.Padding(0);
        this.faceDetectionFunctionBar.Name = "faceDetectionFunctionBar";
        this.faceDetectionFunctionBar.Size = new System.Drawing.Size(833, DEFAULT_MENU_HEIGHT);
        this.faceDetectionFunctionBar.TabIndex = 1;
        // The bar's Load handler runs when the bar is first loaded for display.
        this.faceDetectionFunctionBar.Load += new System.EventHandler(this.faceDetectionFunctionBar_Load);
        
        // tableLayoutPanelFaceDetection
        this.tableLayoutPanelFaceDetection.ColumnCount = 8;
        // Eight columns of 12.5% each share the whole width, one eighth each; in the 833 wide
        // table each is about 104 wide.
        this.tableLayoutPanelFaceDetection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelFaceDetection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelFaceDetection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelFaceDetection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelFaceDetection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelFaceDetection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelFaceDetection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelFaceDetection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelFaceDetection.Location = new System.Drawing.Point(0, DEFAULT_MENU_HEIGHT);
        this.tableLayoutPanelFaceDetection.Margin = new System.Windows.Forms.Padding(0);
        this.tableLayoutPanelFaceDetection.Name = "tableLayoutPanelFaceDetection";
        // Four rows of 25% each share the height, a quarter each, so the grid has 8 by 4 cells.
        this.tableLayoutPanelFaceDetection.RowCount = 4;
        this.tableLayoutPanelFaceDetection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tableLayoutPanelFaceDetection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tableLayoutPanelFaceDetection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tableLayoutPanelFaceDetection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tableLayoutPanelFaceDetection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanelFaceDetection.Size = new System.Drawing.Size(833, 123);
        this.tableLayoutPanelFaceDetection.TabIndex = 0;
        
        // tabPageFaceDetectionSearch
        this.tabPageFaceDetectionSearch.Controls.Add(this.faceDetectionRangeModeUI);
        this.tabPageFaceDetectionSearch.ImageIndex = 2;
        this.tabPageFaceDetectionSearch.Location = new System.Drawing.Point(4, 27);
        this.tabPageFaceDetectionSearch.Margin = new System.Windows.Forms.Padding(0);
        this.tabPageFaceDetectionSearch.Name = "tabPageFaceDetectionSearch";
        this.tabPageFaceDetectionSearch.Size = new System.Drawing.Size(833, 159);
        this.tabPageFaceDetectionSearch.TabIndex = 4;
        this.tabPageFaceDetectionSearch.Text = "Face search";
        this.tabPageFaceDetectionSearch.UseVisualStyleBackColor = true;
        
        // faceDetectionRangeModeUI
        this.faceDetectionRangeModeUI.AutoScroll = true;
        this.faceDetectionRangeModeUI.Dock = System.Windows.Forms.DockStyle.Fill;
        this.faceDetectionRangeModeUI.Location = new System.Drawing.Point(0, 0);
        this.faceDetectionRangeModeUI.Margin = new System.Windows.Forms.Padding(4);
        this.faceDetectionRangeModeUI.Name = "faceDetectionRangeModeUI";
        this.faceDetectionRangeModeUI.Size = new System.Drawing.Size(833, 159);
        this.faceDetectionRangeModeUI.TabIndex = 0;
        
        // imageListExtraFunction
        this.imageListExtraFunction.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListExtraFunction.ImageStream"));
        this.imageListExtraFunction.TransparentColor = System.Drawing.Color.Transparent;
        this.imageListExtraFunction.Images.SetKeyName(0, "updateRefImage.PNG");
        this.imageListExtraFunction.Images.SetKeyName(1, "1245729973_Spotlight.png");
        this.imageListExtraFunction.Images.SetKeyName(2, "icons8-human-head-20.png");
        
        // panelLeft
        panelLeft.BackColor = System.Drawing.SystemColors.Control;
        // The two buttons are stacked: the hide/show button covers y 0 to 39 and the deselect
        // button y 39 to 70, together the panel's height of 70.
        panelLeft.Controls.Add(btnHideShowSiteSelection);
        panelLeft.Controls.Add(btnDeselectAll);
        panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
        panelLeft.Location = new System.Drawing.Point(0, 0);
        panelLeft.Margin = new System.Windows.Forms.Padding(0);
        panelLeft.Name = "panelLeft";
        panelLeft.Size = new System.Drawing.Size(60, 70);
        panelLeft.TabIndex = 7;

        // btnHideShowSiteSelection
        btnHideShowSiteSelection.BackgroundImage = global::VV.Properties.Resources.Playback_mini;
        btnHideShowSiteSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        btnHideShowSiteSelection.ForeColor = Color.Black;
        btnHideShowSiteSelection.Location = new System.Drawing.Point(0, 0);
        btnHideShowSiteSelection.Margin = new System.Windows.Forms.Padding(0);
        btnHideShowSiteSelection.Name = "btnHideShowSiteSelection";
        btnHideShowSiteSelection.Size = new System.Drawing.Size(60, 39);
        btnHideShowSiteSelection.TabIndex = 8;
        btnHideShowSiteSelection.UseVisualStyleBackColor = true;
        btnHideShowSiteSelection.Click += new System.EventHandler(btnHideShowSiteSelection_Click);
        
        // btnDeselectAll
        btnDeselectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        btnDeselectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        btnDeselectAll.ForeColor = System.Drawing.Color.Black;
        // The deselect button's picture is set through Image rather than BackgroundImage, so
        // TextImageRelation places it above any text.
        btnDeselectAll.Image = global::VV.Properties.Resources._1245750749_mail_delete_small;
        btnDeselectAll.Location = new System.Drawing.Point(0, 39);
        btnDeselectAll.Margin = new System.Windows.Forms.Padding(0);
        btnDeselectAll.Name = "btnDeselectAll";
        btnDeselectAll.Size = new System.Drawing.Size(60, 31);
        btnDeselectAll.TabIndex = 7;
        btnDeselectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        btnDeselectAll.UseVisualStyleBackColor = true;
        // The deselect button starts hidden.
        btnDeselectAll.Visible = false;
        btnDeselectAll.Click += new System.EventHandler(btnDeselectAll_Click);
        
        // menuPanel
        menuPanel.BackColor = System.Drawing.SystemColors.Control;
        // The strip fills the panel, which is 841 by 40, the same size set on the strip.
        menuPanel.Controls.Add(menuToolStrip);
        menuPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        menuPanel.Location = new System.Drawing.Point(0, 0);
        menuPanel.Margin = new System.Windows.Forms.Padding(0);
        menuPanel.Name = "menuPanel";
        menuPanel.Size = new System.Drawing.Size(841, 40);
        menuPanel.TabIndex = 1;
        
        // menuToolStrip
        menuToolStrip.BackColor = System.Drawing.SystemColors.Control;
        menuToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        menuToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
        menuToolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        menuToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
        // Both strip buttons start hidden.
        menuToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        toolStripButtonEnableMultiCamPlayback,
        closeRecordingLogToolStripButton});
        menuToolStrip.Location = new System.Drawing.Point(0, 0);
        menuToolStrip.Name = "menuToolStrip";
        menuToolStrip.Padding = new System.Windows.Forms.Padding(0);
        menuToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
        menuToolStrip.Size = new System.Drawing.Size(841, 40);
        menuToolStrip.TabIndex = 0;

        // toolStripButtonEnableMultiCamPlayback
        toolStripButtonEnableMultiCamPlayback.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        toolStripButtonEnableMultiCamPlayback.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold,
        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        toolStripButtonEnableMultiCamPlayback.ForeColor = System.Drawing.Color.Black;
        toolStripButtonEnableMultiCamPlayback.Image = global::VV.Properties.Resources._1245726434_window_list;
        // Magenta pixels in the image are drawn as transparent.
        toolStripButtonEnableMultiCamPlayback.ImageTransparentColor = System.Drawing.Color.Magenta;
        toolStripButtonEnableMultiCamPlayback.Name = "toolStripButtonEnableMultiCamPlayback";
        toolStripButtonEnableMultiCamPlayback.Size = new System.Drawing.Size(23, 37);
        // With DisplayStyle set to Image the text is not drawn; with the button's default
        // automatic tool tip, the text serves as its tip.
        toolStripButtonEnableMultiCamPlayback.Text = "Multi-cam playback";
        toolStripButtonEnableMultiCamPlayback.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        toolStripButtonEnableMultiCamPlayback.Visible = false;
        toolStripButtonEnableMultiCamPlayback.Click += new System.EventHandler(toolStripButtonEnableMultiCamPlayback_Click);
        
        // closeRecordingLogToolStripButton
        closeRecordingLogToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        // Automatic tips are off, so the ToolTipText below is shown instead of the button's Text.
        closeRecordingLogToolStripButton.AutoToolTip = false;
        closeRecordingLogToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        closeRecordingLogToolStripButton.ForeColor = System.Drawing.Color.Black;
        closeRecordingLogToolStripButton.Image = global::VV.Properties.Resources.cross_32x32;
        // ImageScaling None draws the cross at its own size rather than scaling it to the strip's
        // image size.
        closeRecordingLogToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        closeRecordingLogToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        closeRecordingLogToolStripButton.Name = "closeRecordingLogToolStripButton";
        closeRecordingLogToolStripButton.Size = new System.Drawing.Size(36, 37);
        closeRecordingLogToolStripButton.Text = "Close log";
        closeRecordingLogToolStripButton.ToolTipText = "Click to close the recording log";
        closeRecordingLogToolStripButton.Visible = false;
        closeRecordingLogToolStripButton.Click += new System.EventHandler(closeRecordingLogToolStripButton_Click);
        
        // siteTitlelbl
        siteTitlelbl.AutoSize = true;
        // The title fills its parent, so the parent's layout replaces both AutoSize and the height
        // of 1 set below.
        siteTitlelbl.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
        siteTitlelbl.Dock = System.Windows.Forms.DockStyle.Fill;
        siteTitlelbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold,
        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        siteTitlelbl.ForeColor = System.Drawing.Color.White;
        siteTitlelbl.Location = new System.Drawing.Point(0, 0);
        siteTitlelbl.Margin = new System.Windows.Forms.Padding(0);
        siteTitlelbl.Name = "siteTitlelbl";
        siteTitlelbl.Size = new System.Drawing.Size(841, 1);
        siteTitlelbl.TabIndex = 4;
        siteTitlelbl.Text = "[Site name] - [Selected DateTime]: [DateTime]";
        siteTitlelbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        
        // recordingLogToolTip
        recordingLogToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
        
        // recLogImageList
        recLogImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("recLogImageList.ImageStream"));
        // As with the other list, the eight names follow the order of the images in the stream, so
        // index 0 to 7 and its key pick the same image.
        recLogImageList.TransparentColor = System.Drawing.Color.Transparent;
        recLogImageList.Images.SetKeyName(0, "bookmark.png");
        recLogImageList.Images.SetKeyName(1, "AlarmSensor_red.png");
        recLogImageList.Images.SetKeyName(2, "AlarmSensor_red_line.png");
        recLogImageList.Images.SetKeyName(3, "motion_indicator_red_big.png");
        recLogImageList.Images.SetKeyName(4, "cam_left_vl_big.png");
        recLogImageList.Images.SetKeyName(5, "temper_red.png");
        recLogImageList.Images.SetKeyName(6, "pf_red.png");
        recLogImageList.Images.SetKeyName(7, "network_loss_triggering_25x25.png");
        
        // logToolTip
        logToolTip.AutoPopDelay = 5000;
        // Times are in milliseconds: a tip appears after half a second of hovering and stays five
        // seconds; moving to another control that has a tip shows that tip after one second.
        logToolTip.InitialDelay = 500;
        logToolTip.ReshowDelay = 1000;
        logToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
        // logToolTip_Popup runs before each tip is displayed.
        logToolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.logToolTip_Popup);
        
        // controlContextMenuStrip
        controlContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // Items in menu order: zoom in, zoom out, a separator, playback, extract, a separator,
        // cancel. Five items of 22 and two separators of 6 come to 122, inside the menu's height
        // of 126.
        controlContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        zoomInToolStripMenuItem,
        zoomOutToolStripMenuItem,
        toolStripSeparator4,
        playbackVideoToolStripMenuItem,
        backupVideoToolStripMenuItem,
        toolStripSeparator5,
        cancelMenuToolStripMenuItem});
        controlContextMenuStrip.Name = "controlContextMenuStrip";
        controlContextMenuStrip.Size = new System.Drawing.Size(174, 126);
        
        // zoomInToolStripMenuItem
        zoomInToolStripMenuItem.Image = global::VV.Properties.Resources._1245749534_zoom_in;
        zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
        zoomInToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
        zoomInToolStripMenuItem.Text = "Zoom in";
        
        // zoomOutToolStripMenuItem
        zoomOutToolStripMenuItem.Image = global::VV.Properties.Resources._1245749574_zoom_out;
        zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
        zoomOutToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
        zoomOutToolStripMenuItem.Text = "Zoom out";
        
        // toolStripSeparator4
        toolStripSeparator4.Name = "toolStripSeparator4";
        // Separators are 6 tall and 170 wide, a little narrower than the 173 wide items.
        toolStripSeparator4.Size = new System.Drawing.Size(170, 6);
        
        // playbackVideoToolStripMenuItem
        playbackVideoToolStripMenuItem.Name = "playbackVideoToolStripMenuItem";
        playbackVideoToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
        // Playback has no image, so its row shows only text.
        playbackVideoToolStripMenuItem.Text = "Playback";
        playbackVideoToolStripMenuItem.Click += new System.EventHandler(playbackVideoToolStripMenuItem_Click);
        
        // backupVideoToolStripMenuItem
        backupVideoToolStripMenuItem.Image = global::VV.Properties.Resources._1245752805_cdrom_unmount;
        backupVideoToolStripMenuItem.Name = "backupVideoToolStripMenuItem";
        backupVideoToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
        backupVideoToolStripMenuItem.Text = "Extract video...";
        backupVideoToolStripMenuItem.Click += new System.EventHandler(backupVideoToolStripMenuItem_Click);
        
        // toolStripSeparator5
        toolStripSeparator5.Name = "toolStripSeparator5";
        toolStripSeparator5.Size = new System.Drawing.Size(170, 6);
        
        // cancelMenuToolStripMenuItem
        cancelMenuToolStripMenuItem.Name = "cancelMenuToolStripMenuItem";
        cancelMenuToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
        cancelMenuToolStripMenuItem.Text = "Cancel";
        cancelMenuToolStripMenuItem.Click += new System.EventHandler(cancelMenuToolStripMenuItem_Click);
        
        // PlaybackLogCtrl
        this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        // The main table layout is the control's only child added here; every other control above
        // reaches the control through it.
        this.Controls.Add(this.mainTableLayoutPanel);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Margin = new System.Windows.Forms.Padding(0);
        this.Name = "PlaybackLogCtrl";
        // The control is 841 wide, the same width given to the menu panel and title above.
        this.Size = new System.Drawing.Size(841, 805);
        // Size is set before SizeChanged is attached, so setting it here doesn't call
        // PlaybackLogCtrl_SizeChanged.
        this.Load += new System.EventHandler(this.PlaybackLogCtrl_Load);
        this.SizeChanged += new System.EventHandler(this.PlaybackLogCtrl_SizeChanged);

        // ResumeLayout(false) lets each container lay out again without running a layout pass at
        // once.
        this.mainTableLayoutPanel.ResumeLayout(false);
        this.displayPanel.ResumeLayout(false);
        this.tableLayoutPanelFaceDetection.ResumeLayout(false);
        this.buttonTableLayoutPanel.ResumeLayout(false);
        // PerformLayout right after forces a layout pass now for this container; panel1 and others
        // below get the same.
        this.buttonTableLayoutPanel.PerformLayout();
        this.recordingLogTableLayoutPanel.ResumeLayout(false);
        this.recordingLogDateTimePanel.ResumeLayout(false);
        this.recordingLogCameraPanel.ResumeLayout(false);
        this.nxrFunctionPanel.ResumeLayout(false);
        // From here, controls that implement ISupportInitialize get EndInit, which applies the
        // property changes made since their initialization began.
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.guardExpiredPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.recordingPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bookmarkPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.audioPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.systemTamperPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.powerFailurePictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.videoLossPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.motionPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.alarmPictureBox)).EndInit();
        // Both split panels resume before the container's EndInit and its own ResumeLayout, so the
        // container finishes after its contents.
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
        this.splitContainer1.ResumeLayout(false);
        this.recordingLogBarPanel.ResumeLayout(false);
        this.recordingLogBarPanel.PerformLayout();
        this.tableLayoutPanelNavigationTools.ResumeLayout(false);
        this.panelTimeSelection.ResumeLayout(false);
        this.panelTimeSelection.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSearchMin)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSearchHour)).EndInit();
        // The duplicated-recording, loading and extra-function panels resume in turn; the first
        // also gets an immediate pass.
        this.panelDuplicatedRec.ResumeLayout(false);
        this.panelDuplicatedRec.PerformLayout();
        this.panelLoading.ResumeLayout(false);
        this.panelExtraFunction.ResumeLayout(false);
        this.tabControlExtraFunction.ResumeLayout(false);
        // The preview tab and table resume, then each preview panel, with EndInit on its picture
        // box right after; the thumbnail search panels below follow the same pattern.
        this.tabPagePreview.ResumeLayout(false);
        this.tableLayoutPanelPreview.ResumeLayout(false);
        this.panelPreviewImage27.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview27)).EndInit();
        this.panelPreviewImage28.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview28)).EndInit();
        this.panelPreviewImage25.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview25)).EndInit();
        this.panelPreviewImage26.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview26)).EndInit();
        this.panelPreviewImage31.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview31)).EndInit();
        this.panelPreviewImage32.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview32)).EndInit();
        this.panelPreviewImage29.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview29)).EndInit();
        this.panelPreviewImage20.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview20)).EndInit();
        this.panelPreviewImage21.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview21)).EndInit();
        this.panelPreviewImage18.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview18)).EndInit();
        this.panelPreviewImage19.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview19)).EndInit();
        this.panelPreviewImage30.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview30)).EndInit();
        this.panelPreviewImage23.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview23)).EndInit();
        this.panelPreviewImage22.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview22)).EndInit();
        this.panelPreviewImage24.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview24)).EndInit();
        this.panelPreviewImage17.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview17)).EndInit();
        this.panelPreviewImage16.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview16)).EndInit();
        this.panelPreviewImage15.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview15)).EndInit();
        this.panelPreviewImage14.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview14)).EndInit();
        this.panelPreviewImage13.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview13)).EndInit();
        this.panelPreviewImage12.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview12)).EndInit();
        this.panelPreviewImage11.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview11)).EndInit();
        this.panelPreviewImage10.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview10)).EndInit();
        this.panelPreviewImage9.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview9)).EndInit();
        this.panelPreviewImage8.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview8)).EndInit();
        this.panelPreviewImage7.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview7)).EndInit();
        this.panelPreviewImage6.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview6)).EndInit();
        this.panelPreviewImage5.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview5)).EndInit();
        this.panelPreviewImage4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview4)).EndInit();
        this.panelPreviewImage3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview3)).EndInit();
        this.panelPreviewImage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview2)).EndInit();
        this.panelPreviewImage1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview1)).EndInit();
        this.tableLayoutPanelTn.ResumeLayout(false);
        this.tableLayoutPanelTn.PerformLayout();
        // The thumbnail search tab resumes, then its table with a pass at once, then each image
        // panel and its picture box.
        this.tabPageTNSearchMode.ResumeLayout(false);
        this.tableLayoutPanelTNSearchMode.ResumeLayout(false);
        this.tableLayoutPanelTNSearchMode.PerformLayout();
        this.panelTNSearchImage19.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage19)).EndInit();
        this.panelTNSearchImage20.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage20)).EndInit();
        this.panelTNSearchImage17.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage17)).EndInit();
        this.panelTNSearchImage18.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage18)).EndInit();
        this.panelTNSearchImage23.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage23)).EndInit();
        this.panelTNSearchImage24.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage24)).EndInit();
        this.panelTNSearchImage21.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage21)).EndInit();
        this.panelTNSearchImage22.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage22)).EndInit();
        this.panelTNSearchImage16.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage16)).EndInit();
        this.panelTNSearchImage15.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage15)).EndInit();
        this.panelTNSearchImage14.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage14)).EndInit();
        this.panelTNSearchImage13.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage13)).EndInit();
        this.panelTNSearchImage12.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage12)).EndInit();
        this.panelTNSearchImage11.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage11)).EndInit();
        this.panelTNSearchImage10.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage10)).EndInit();
        this.panelTNSearchImage9.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage9)).EndInit();
        this.panelTNSearchImage8.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage8)).EndInit();
        this.panelTNSearchImage7.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage7)).EndInit();
        this.panelTNSearchImage6.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage6)).EndInit();
        this.panelTNSearchImage5.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage5)).EndInit();
        this.panelTNSearchImage4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage4)).EndInit();
        this.panelTNSearchImage3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage3)).EndInit();
        this.panelTNSearchImage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage2)).EndInit();
        this.panelTNSearchImage1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTNSearchImage1)).EndInit();
        // The two face tabs filled above resume here.
        this.tabPageFaceDetection.ResumeLayout(false);
        this.tabPageFaceDetectionSearch.ResumeLayout(false);
        // The left panel, menu panel, strip and context menu resume; the menu panel and strip also
        // get a pass at once.
        this.panelLeft.ResumeLayout(false);
        this.menuPanel.ResumeLayout(false);
        this.menuPanel.PerformLayout();
        this.menuToolStrip.ResumeLayout(false);
        this.menuToolStrip.PerformLayout();
        this.controlContextMenuStrip.ResumeLayout(false);
        // The control's own layout resumes last, after every child, so its next layout pass sees
        // each child with its final settings.
        this.ResumeLayout(false);
    }
}
}
