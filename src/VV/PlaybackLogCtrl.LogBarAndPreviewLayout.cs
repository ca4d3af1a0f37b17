/*
 * Builds the playback log area of the control. A horizontal split container holds the recording
 * log bar and its navigation tools in the top panel. The bottom panel holds a tab control whose
 * thumbnail page is a grid of 32 preview cells. Each cell pairs a picture box with a small select
 * button. The method only sets layout, images and event wiring, so every field it touches must
 * already be constructed; assigning a property on a field that is still null throws a
 * NullReferenceException. Behaviour lives in the handler methods of this class that are attached
 * here.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using VideoViewXml;
using System.Diagnostics.Eventing.Reader;
using System.Security;
using System.Security.Principal;


using CommonClass;
using System.ComponentModel;
using ArrayList = System.Collections.ArrayList;
using ThreadState = System.Threading.ThreadState;
using Timer = System.Threading.Timer;


namespace VV
{
    public partial class PlaybackLogCtrl : UserControl
    {
        /// <summary>
        /// Every preview cell shares the handlers numbered 1, so they must tell cells apart by
        /// sender. Navigation row 0 is zero-height, hiding the disk selector until resized.
        /// </summary>
        void InitializeLogBarAndPreviewLayout()
        {
            // The manager reads the images embedded for this control type by string key, such as
            // "nextLogBtn.BackgroundImage". Renaming a control without renaming its resource key
            // breaks that lookup. Images taken from global::VV.Properties.Resources do not depend
            // on these keys.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaybackLogCtrl));

            // No DropDownStyle is set, so the combo box keeps the editable DropDown style and the
            // user can type into it as well as pick an item. SelectedIndexChanged fires for user
            // picks and also whenever code assigns SelectedIndex, so the handler runs during
            // programmatic setup too.
            this.selectedCamComboBox.FormattingEnabled = true;
            // The combo box sits at y 50, directly under the two labels: label1 covers y 0 to 35
            // and label2 covers y 35 to 50. The three therefore stack without overlap in a
            // 57-pixel-wide column.
            this.selectedCamComboBox.Location = new System.Drawing.Point(0, 50);
            this.selectedCamComboBox.Name = "selectedCamComboBox";
            this.selectedCamComboBox.Size = new System.Drawing.Size(57, 26);
            this.selectedCamComboBox.TabIndex = 12;
            this.selectedCamComboBox.SelectedIndexChanged += new System.EventHandler(this.selectedCamComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            // The Location is only a starting value, because Dock Top lets the parent's layout
            // decide the final position. label2 ends up under label1 because label1 is also docked
            // to the top and is 35 pixels tall.
            this.label2.Location = new System.Drawing.Point(0, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 15);
            this.label2.TabIndex = 11;
            this.label2.Text = "Selected cam:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            // No Text is assigned to label1 and its back colour is transparent. It acts as a
            // 35-pixel spacer above the "Selected cam:" caption.
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 35);
            this.label1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            // SetColumnSpan is an extender call on the outer recordingLogTableLayoutPanel. It
            // makes the split container cover three of that table's columns, starting at the cell
            // that puts it at y 70.
            this.recordingLogTableLayoutPanel.SetColumnSpan(this.splitContainer1, 3);
            // The split container shows the north-south resize cursor, and both panels reset their
            // own cursor to Default. As a result only the splitter bar between them shows the
            // resize cursor; the content areas do not.
            this.splitContainer1.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 70);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // Horizontal orientation stacks Panel1 above Panel2. SplitterDistance is therefore the
            // height of Panel1, measured from the top.
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.recordingLogBarPanel);
            this.splitContainer1.Panel1.Cursor = System.Windows.Forms.Cursors.Default;
            // Panel1 reports its own client size changes, so the log bar area can react when the
            // user drags the splitter, not only when the whole control resizes.
            this.splitContainer1.Panel1.ClientSizeChanged += new System.EventHandler(this.splitContainer1_Panel1_ClientSizeChanged);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.panelExtraFunction);
            this.splitContainer1.Panel2.Cursor = System.Windows.Forms.Cursors.Default;
            // With a height of 695, a splitter distance of 500 and a splitter width of 5, Panel2
            // gets 695 - 500 - 5 = 190 pixels. That is exactly the 190-pixel height given to
            // panelExtraFunction and tabControlExtraFunction.
            this.splitContainer1.Size = new System.Drawing.Size(841, 695);
            this.splitContainer1.SplitterDistance = 500;
            // A splitter increment of 5 makes drags snap in 5-pixel steps, matching the 5-pixel
            // splitter width.
            this.splitContainer1.SplitterIncrement = 5;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 5;
            // 
            // recordingLogBarPanel
            // 
            this.recordingLogBarPanel.BackColor = System.Drawing.SystemColors.Control;
            // Controls added first sit highest in the z-order. lblNxrSection and
            // btnSaveProductionReport therefore draw above the navigation table, the loading panel
            // and the camera arrow buttons wherever they overlap.
            this.recordingLogBarPanel.Controls.Add(this.lblNxrSection);
            this.recordingLogBarPanel.Controls.Add(this.btnSaveProductionReport);
            this.recordingLogBarPanel.Controls.Add(this.nextLogBtn);
            this.recordingLogBarPanel.Controls.Add(this.previousLogBtn);
            this.recordingLogBarPanel.Controls.Add(this.tableLayoutPanelNavigationTools);
            this.recordingLogBarPanel.Controls.Add(this.panelLoading);
            this.recordingLogBarPanel.Controls.Add(this.downCamBtn);
            this.recordingLogBarPanel.Controls.Add(this.upCamBtn);
            this.recordingLogBarPanel.Cursor = System.Windows.Forms.Cursors.Default;
            // Dock Top keeps the 543 height given below instead of filling Panel1. Panel1 starts
            // at 500 high, so any fit of this panel to Panel1 depends on the ClientSizeChanged
            // handlers wired on both.
            this.recordingLogBarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.recordingLogBarPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.recordingLogBarPanel.Location = new System.Drawing.Point(0, 0);
            this.recordingLogBarPanel.Margin = new System.Windows.Forms.Padding(0);
            this.recordingLogBarPanel.Name = "recordingLogBarPanel";
            this.recordingLogBarPanel.Size = new System.Drawing.Size(841, 543);
            this.recordingLogBarPanel.TabIndex = 0;
            // recordingLogBarPanel_ClientSizeChanged is attached to the bar panel itself,
            // separately from the Panel1 handler, so both receive size changes at their own level.
            this.recordingLogBarPanel.ClientSizeChanged += new System.EventHandler(this.recordingLogBarPanel_ClientSizeChanged);
            // Only the Paint handler draws on the bar panel's surface. Whatever it draws sits
            // behind the child controls added above.
            this.recordingLogBarPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.recordingLogBarPanel_Paint);
            // Both MouseClick and MouseDoubleClick are wired. In Windows Forms the first click of
            // a double-click still raises MouseClick before MouseDoubleClick arrives, so the
            // double-click handler runs after a single-click handler has already acted.
            this.recordingLogBarPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.recordingLogBarPanel_MouseClick);
            this.recordingLogBarPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.recordingLogBarPanel_MouseDoubleClick);
            // MouseDown, MouseMove and MouseUp are all attached, so a press, drag and release
            // sequence on the bar reaches this control in that order. MouseMove also fires with no
            // button pressed, so its handler sees plain hovering too.
            this.recordingLogBarPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.recordingLogBarPanel_MouseDown);
            this.recordingLogBarPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.recordingLogBarPanel_MouseMove);
            this.recordingLogBarPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.recordingLogBarPanel_MouseUp);
            // 
            // lblNxrSection
            // 
            this.lblNxrSection.AutoSize = true;
            // AutoSize is true, so the 40×18 size is recalculated from the text "Cam" and the
            // font. Changing Text changes the label's width.
            this.lblNxrSection.Location = new System.Drawing.Point(15, 431);
            this.lblNxrSection.Name = "lblNxrSection";
            this.lblNxrSection.Size = new System.Drawing.Size(40, 18);
            this.lblNxrSection.TabIndex = 19;
            this.lblNxrSection.Text = "Cam";
            // 
            // btnSaveProductionReport
            // 
            this.btnSaveProductionReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // This bold 12-point font applies only to this button; the other buttons use
            // 8.25-point regular fonts.
            this.btnSaveProductionReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveProductionReport.ForeColor = System.Drawing.Color.Blue;
            this.btnSaveProductionReport.Location = new System.Drawing.Point(95, 467);
            this.btnSaveProductionReport.Name = "btnSaveProductionReport";
            this.btnSaveProductionReport.Size = new System.Drawing.Size(395, 32);
            this.btnSaveProductionReport.TabIndex = 18;
            this.btnSaveProductionReport.Text = "Click to save report...";
            // UseVisualStyleBackColor is false so the custom BackColor set above is painted
            // instead of the themed button background.
            this.btnSaveProductionReport.UseVisualStyleBackColor = false;
            // The save button starts hidden and is placed across the lower part of the log bar at
            // x 95, 395 pixels wide. It appears only when code sets Visible to true.
            this.btnSaveProductionReport.Visible = false;
            this.btnSaveProductionReport.Click += new System.EventHandler(this.btnSaveProductionReport_Click);
            // 
            // nextLogBtn
            // 
            this.nextLogBtn.BackColor = System.Drawing.Color.Transparent;
            // The arrow image comes from the control's own resources by key. Zoom layout scales it
            // to the 25×80 button while keeping its proportions.
            this.nextLogBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("nextLogBtn.BackgroundImage")));
            this.nextLogBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.nextLogBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nextLogBtn.FlatAppearance.BorderSize = 0;
            this.nextLogBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.nextLogBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.nextLogBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nextLogBtn.Location = new System.Drawing.Point(68, 137);
            this.nextLogBtn.Margin = new System.Windows.Forms.Padding(0);
            this.nextLogBtn.Name = "nextLogBtn";
            this.nextLogBtn.Size = new System.Drawing.Size(25, 80);
            this.nextLogBtn.TabIndex = 4;
            this.nextLogBtn.UseVisualStyleBackColor = false;
            // The next and previous log buttons start hidden and must be shown by code before they
            // can be clicked.
            this.nextLogBtn.Visible = false;
            this.nextLogBtn.Click += new System.EventHandler(this.nextLogBtn_Click);
            // Both log buttons share recordingPictureBox_MouseHover with any other control wired
            // to it, so that handler cannot assume which kind of control raised it.
            this.nextLogBtn.MouseHover += new System.EventHandler(this.recordingPictureBox_MouseHover);
            // 
            // previousLogBtn
            // 
            this.previousLogBtn.BackColor = System.Drawing.Color.Transparent;
            this.previousLogBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("previousLogBtn.BackgroundImage")));
            this.previousLogBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.previousLogBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.previousLogBtn.FlatAppearance.BorderSize = 0;
            this.previousLogBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.previousLogBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.previousLogBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            // The previous button at x 42 and the next button at x 68 are each 25 wide, so they
            // sit side by side at the same height with a one-pixel gap (42 + 25 = 67).
            this.previousLogBtn.Location = new System.Drawing.Point(42, 137);
            this.previousLogBtn.Margin = new System.Windows.Forms.Padding(0);
            this.previousLogBtn.Name = "previousLogBtn";
            this.previousLogBtn.Size = new System.Drawing.Size(25, 80);
            this.previousLogBtn.TabIndex = 3;
            this.previousLogBtn.UseVisualStyleBackColor = false;
            this.previousLogBtn.Visible = false;
            this.previousLogBtn.Click += new System.EventHandler(this.previousLogBtn_Click);
            this.previousLogBtn.MouseHover += new System.EventHandler(this.recordingPictureBox_MouseHover);
            // 
            // tableLayoutPanelNavigationTools
            // 
            this.tableLayoutPanelNavigationTools.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelNavigationTools.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // Four columns at 25 percent each split the 226-pixel width. The buttons below get
            // widths of 56, 56, 56 and 58; the last column absorbs the two pixels that do not
            // divide evenly.
            this.tableLayoutPanelNavigationTools.ColumnCount = 4;
            this.tableLayoutPanelNavigationTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelNavigationTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelNavigationTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelNavigationTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            // TableLayoutPanel.Controls.Add takes the column first and the row second. So
            // btnGoToBegin is in column 0, row 1, and btnReload is in column 3, row 1.
            this.tableLayoutPanelNavigationTools.Controls.Add(this.btnGoToBegin, 0, 1);
            this.tableLayoutPanelNavigationTools.Controls.Add(this.btnReload, 3, 1);
            // The play button starts in column 0 of row 5. Its column and row spans are set
            // further down with SetColumnSpan and SetRowSpan.
            this.tableLayoutPanelNavigationTools.Controls.Add(this.btnLogPlay, 0, 5);
            this.tableLayoutPanelNavigationTools.Controls.Add(this.btnBackup, 2, 2);
            this.tableLayoutPanelNavigationTools.Controls.Add(this.btnPrevious, 1, 1);
            this.tableLayoutPanelNavigationTools.Controls.Add(this.btnAdvancedSearch, 3, 2);
            this.tableLayoutPanelNavigationTools.Controls.Add(this.btnLogZoomOut, 1, 2);
            this.tableLayoutPanelNavigationTools.Controls.Add(this.btnLogZoomIn, 0, 2);
            this.tableLayoutPanelNavigationTools.Controls.Add(this.btnNext, 2, 1);
            // The calendar occupies row 3, the 180-pixel row, and is not docked, so it keeps its
            // natural size inside that cell.
            this.tableLayoutPanelNavigationTools.Controls.Add(this.monthCalendarDateSelection, 0, 3);
            this.tableLayoutPanelNavigationTools.Controls.Add(this.panelTimeSelection, 0, 4);
            this.tableLayoutPanelNavigationTools.Controls.Add(this.panelDuplicatedRec, 0, 0);
            // Dock Right pins the navigation table to the right edge of the log bar. Its x of 615
            // equals 841 - 226.
            this.tableLayoutPanelNavigationTools.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanelNavigationTools.Location = new System.Drawing.Point(615, 0);
            this.tableLayoutPanelNavigationTools.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelNavigationTools.Name = "tableLayoutPanelNavigationTools";
            // Seven rows: row 0 holds the disk selector, rows 1 and 2 hold the button strips, row
            // 3 the calendar, row 4 the time entry, row 5 the play button, and row 6 takes the
            // rest.
            this.tableLayoutPanelNavigationTools.RowCount = 7;
            // With row 0 at zero height, the rows below begin at y 0. This is why btnGoToBegin, in
            // row 1, is located at (0, 0).
            this.tableLayoutPanelNavigationTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanelNavigationTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelNavigationTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelNavigationTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelNavigationTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelNavigationTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            // The percent row gets whatever the absolute rows leave. The fixed rows total 0 + 35 +
            // 35 + 180 + 35 + 35 = 320, so at a height of 543 the last row is 223 pixels.
            this.tableLayoutPanelNavigationTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelNavigationTools.Size = new System.Drawing.Size(226, 543);
            this.tableLayoutPanelNavigationTools.TabIndex = 8;
            // 
            // btnGoToBegin
            // 
            this.btnGoToBegin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGoToBegin.BackgroundImage")));
            this.btnGoToBegin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            // Dock Fill makes each strip button take its entire cell, so the sizes listed for them
            // follow the column widths rather than being fixed.
            this.btnGoToBegin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGoToBegin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoToBegin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGoToBegin.Location = new System.Drawing.Point(0, 0);
            this.btnGoToBegin.Margin = new System.Windows.Forms.Padding(0);
            this.btnGoToBegin.Name = "btnGoToBegin";
            this.btnGoToBegin.Size = new System.Drawing.Size(56, 35);
            this.btnGoToBegin.TabIndex = 19;
            this.btnGoToBegin.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnGoToBegin.UseVisualStyleBackColor = true;
            this.btnGoToBegin.Click += new System.EventHandler(this.btnGoToBegin_Click);
            // 
            // btnReload
            // 
            this.btnReload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReload.BackgroundImage")));
            this.btnReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReload.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReload.Location = new System.Drawing.Point(168, 0);
            this.btnReload.Margin = new System.Windows.Forms.Padding(0);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(58, 35);
            this.btnReload.TabIndex = 7;
            this.btnReload.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click_1);
            // 
            // btnLogPlay
            // 
            this.btnLogPlay.BackgroundImage = global::VV.Properties.Resources.Play_new_32x32;
            this.btnLogPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            // The play button spans all four columns and two rows. It is not docked, so it keeps
            // its 226×43 size at the top-left of that span instead of stretching into the
            // 223-pixel last row.
            this.tableLayoutPanelNavigationTools.SetColumnSpan(this.btnLogPlay, 4);
            this.btnLogPlay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogPlay.ForeColor = System.Drawing.SystemColors.ControlText;
            // The y of 285 follows from the row heights: 0 + 35 + 35 + 180 + 35 = 285, the top of
            // row 5.
            this.btnLogPlay.Location = new System.Drawing.Point(0, 285);
            this.btnLogPlay.Margin = new System.Windows.Forms.Padding(0);
            this.btnLogPlay.Name = "btnLogPlay";
            this.tableLayoutPanelNavigationTools.SetRowSpan(this.btnLogPlay, 2);
            this.btnLogPlay.Size = new System.Drawing.Size(226, 43);
            this.btnLogPlay.TabIndex = 2;
            // The text "0" is drawn in the bottom-right corner, while the play image stays
            // centered. The number and the icon share the button face without overlapping.
            this.btnLogPlay.Text = "0";
            this.btnLogPlay.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnLogPlay.UseVisualStyleBackColor = true;
            this.btnLogPlay.Click += new System.EventHandler(this.btnLogPlay_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBackup.BackgroundImage")));
            this.btnBackup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            // The backup button's position confirms the grid: column 2 starts at 2 × 56 = 112, and
            // row 2 starts at 35 because row 1 is 35 high and row 0 is empty.
            this.btnBackup.Location = new System.Drawing.Point(112, 35);
            this.btnBackup.Margin = new System.Windows.Forms.Padding(0);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(56, 35);
            this.btnBackup.TabIndex = 3;
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrevious.BackgroundImage")));
            this.btnPrevious.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPrevious.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrevious.Location = new System.Drawing.Point(56, 0);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(56, 35);
            this.btnPrevious.TabIndex = 4;
            this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnAdvancedSearch
            // 
            this.btnAdvancedSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdvancedSearch.BackgroundImage")));
            // Center layout draws the search image at its own size, while most strip buttons use
            // Zoom to scale theirs to the cell.
            this.btnAdvancedSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAdvancedSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdvancedSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvancedSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdvancedSearch.Location = new System.Drawing.Point(168, 35);
            this.btnAdvancedSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdvancedSearch.Name = "btnAdvancedSearch";
            this.btnAdvancedSearch.Size = new System.Drawing.Size(58, 35);
            this.btnAdvancedSearch.TabIndex = 6;
            this.btnAdvancedSearch.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnAdvancedSearch.UseVisualStyleBackColor = true;
            this.btnAdvancedSearch.Click += new System.EventHandler(this.btnAdvancedSearch_Click);
            // 
            // btnLogZoomOut
            // 
            this.btnLogZoomOut.BackgroundImage = global::VV.Properties.Resources._1245749574_zoom_out;
            this.btnLogZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLogZoomOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLogZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogZoomOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLogZoomOut.Location = new System.Drawing.Point(56, 35);
            this.btnLogZoomOut.Margin = new System.Windows.Forms.Padding(0);
            this.btnLogZoomOut.Name = "btnLogZoomOut";
            this.btnLogZoomOut.Size = new System.Drawing.Size(56, 35);
            this.btnLogZoomOut.TabIndex = 1;
            this.btnLogZoomOut.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnLogZoomOut.UseVisualStyleBackColor = true;
            this.btnLogZoomOut.Click += new System.EventHandler(this.btnLogZoomOut_Click);
            // 
            // btnLogZoomIn
            // 
            this.btnLogZoomIn.BackgroundImage = global::VV.Properties.Resources._1245749534_zoom_in;
            this.btnLogZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLogZoomIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLogZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogZoomIn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLogZoomIn.Location = new System.Drawing.Point(0, 35);
            this.btnLogZoomIn.Margin = new System.Windows.Forms.Padding(0);
            this.btnLogZoomIn.Name = "btnLogZoomIn";
            this.btnLogZoomIn.Size = new System.Drawing.Size(56, 35);
            this.btnLogZoomIn.TabIndex = 0;
            this.btnLogZoomIn.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnLogZoomIn.UseVisualStyleBackColor = true;
            this.btnLogZoomIn.Click += new System.EventHandler(this.btnLogZoomIn_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.Location = new System.Drawing.Point(112, 0);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(56, 35);
            this.btnNext.TabIndex = 5;
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // monthCalendarDateSelection
            // 
            this.monthCalendarDateSelection.Location = new System.Drawing.Point(0, 70);
            this.monthCalendarDateSelection.Margin = new System.Windows.Forms.Padding(0);
            // Only the upper bound of the calendar is raised here. MinDate keeps the control's
            // default.
            this.monthCalendarDateSelection.MaxDate = new System.DateTime(3000, 12, 31, 0, 0, 0, 0);
            // MaxSelectionCount 1 limits the user to a single day. The range passed to
            // DateSelected therefore has the same start and end.
            this.monthCalendarDateSelection.MaxSelectionCount = 1;
            this.monthCalendarDateSelection.Name = "monthCalendarDateSelection";
            this.monthCalendarDateSelection.TabIndex = 6;
            // DateSelected fires when the user picks a day with the mouse, not on every change of
            // the visible month.
            this.monthCalendarDateSelection.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendarDateSelection_DateSelected);
            // 
            // panelTimeSelection
            // 
            this.panelTimeSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelTimeSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // The time panel spans all four columns, so it covers the full 226-pixel width. It
            // sits in row 4 at y 250 = 0 + 35 + 35 + 180.
            this.tableLayoutPanelNavigationTools.SetColumnSpan(this.panelTimeSelection, 4);
            // The panel holds the hour and minute boxes, the "Time:" and ":" labels, and a load
            // button. Together they let the user enter an hour and minute next to the day chosen
            // in the calendar.
            this.panelTimeSelection.Controls.Add(this.btnLoadSelectedDateTime);
            this.panelTimeSelection.Controls.Add(this.label11);
            this.panelTimeSelection.Controls.Add(this.label7);
            this.panelTimeSelection.Controls.Add(this.numericUpDownSearchMin);
            this.panelTimeSelection.Controls.Add(this.numericUpDownSearchHour);
            this.panelTimeSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTimeSelection.Location = new System.Drawing.Point(0, 250);
            this.panelTimeSelection.Margin = new System.Windows.Forms.Padding(0);
            this.panelTimeSelection.Name = "panelTimeSelection";
            this.panelTimeSelection.Size = new System.Drawing.Size(226, 35);
            this.panelTimeSelection.TabIndex = 8;
            // 
            // btnLoadSelectedDateTime
            // 
            this.btnLoadSelectedDateTime.BackgroundImage = global::VV.Properties.Resources._1245996591_refresh;
            this.btnLoadSelectedDateTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadSelectedDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.btnLoadSelectedDateTime.ForeColor = System.Drawing.SystemColors.ControlText;
            // The load button starts at x 185 and is 40 wide, reaching x 225. It fits inside the
            // 226-pixel panel next to its one-pixel border.
            this.btnLoadSelectedDateTime.Location = new System.Drawing.Point(185, 0);
            this.btnLoadSelectedDateTime.Margin = new System.Windows.Forms.Padding(0);
            this.btnLoadSelectedDateTime.Name = "btnLoadSelectedDateTime";
            this.btnLoadSelectedDateTime.Size = new System.Drawing.Size(40, 33);
            this.btnLoadSelectedDateTime.TabIndex = 14;
            this.btnLoadSelectedDateTime.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnLoadSelectedDateTime.UseVisualStyleBackColor = true;
            this.btnLoadSelectedDateTime.Click += new System.EventHandler(this.btnLoadSelectedDateTime_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(3, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 26);
            this.label11.TabIndex = 13;
            this.label11.Text = "Time:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(126, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(12, 18);
            this.label7.TabIndex = 12;
            this.label7.Text = ":";
            // 
            // numericUpDownSearchMin
            // 
            this.numericUpDownSearchMin.Location = new System.Drawing.Point(144, 5);
            // new decimal(new int[] { 59, 0, 0, 0 }) builds the value 59 from the low, middle and
            // high words and a zero flags word. The minute box therefore ranges from the default
            // minimum 0 to 59.
            this.numericUpDownSearchMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownSearchMin.Name = "numericUpDownSearchMin";
            this.numericUpDownSearchMin.Size = new System.Drawing.Size(36, 24);
            this.numericUpDownSearchMin.TabIndex = 11;
            // ValueChanged also fires when code assigns Value, not only on user edits. Enter and
            // Leave are wired as well, so the handlers can tell when the user starts and stops
            // editing the minute.
            this.numericUpDownSearchMin.ValueChanged += new System.EventHandler(this.numericUpDownSearchMin_ValueChanged);
            this.numericUpDownSearchMin.Enter += new System.EventHandler(this.numericUpDownSearchMin_Enter);
            this.numericUpDownSearchMin.Leave += new System.EventHandler(this.numericUpDownSearchMin_Leave);
            // 
            // numericUpDownSearchHour
            // 
            this.numericUpDownSearchHour.Location = new System.Drawing.Point(80, 5);
            // The same decimal form gives the hour box a maximum of 23, so hours run from 0 to 23.
            // Assigning Value outside this range from code throws an ArgumentOutOfRangeException.
            this.numericUpDownSearchHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownSearchHour.Name = "numericUpDownSearchHour";
            this.numericUpDownSearchHour.Size = new System.Drawing.Size(40, 24);
            this.numericUpDownSearchHour.TabIndex = 10;
            this.numericUpDownSearchHour.ValueChanged += new System.EventHandler(this.numericUpDownSearchHour_ValueChanged);
            this.numericUpDownSearchHour.Enter += new System.EventHandler(this.numericUpDownSearchHour_Enter);
            this.numericUpDownSearchHour.Leave += new System.EventHandler(this.numericUpDownSearchHour_Leave);
            // 
            // panelDuplicatedRec
            // 
            this.panelDuplicatedRec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // The disk panel spans all four columns of row 0. Because that row is zero-height, the
            // combo box inside it at y 6 is fully clipped until the row is given a height.
            this.tableLayoutPanelNavigationTools.SetColumnSpan(this.panelDuplicatedRec, 4);
            this.panelDuplicatedRec.Controls.Add(this.comboBoxDuplicatedRecSelection);
            this.panelDuplicatedRec.Controls.Add(this.lblDuplicatedRecLbl);
            this.panelDuplicatedRec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDuplicatedRec.Location = new System.Drawing.Point(0, 0);
            this.panelDuplicatedRec.Margin = new System.Windows.Forms.Padding(0);
            this.panelDuplicatedRec.Name = "panelDuplicatedRec";
            // The one-pixel height here is only a starting value. Dock Fill gives the panel the
            // real height of row 0 whenever layout runs.
            this.panelDuplicatedRec.Size = new System.Drawing.Size(226, 1);
            this.panelDuplicatedRec.TabIndex = 20;
            // 
            // comboBoxDuplicatedRecSelection
            // 
            this.comboBoxDuplicatedRecSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDuplicatedRecSelection.FormattingEnabled = true;
            // "Master" is index 0 and "Mirror" is index 1. A handler that reads SelectedIndex gets
            // these numbers.
            this.comboBoxDuplicatedRecSelection.Items.AddRange(new object[] {
            "Master",
            "Mirror"});
            this.comboBoxDuplicatedRecSelection.Location = new System.Drawing.Point(55, 6);
            this.comboBoxDuplicatedRecSelection.Name = "comboBoxDuplicatedRecSelection";
            this.comboBoxDuplicatedRecSelection.Size = new System.Drawing.Size(164, 26);
            this.comboBoxDuplicatedRecSelection.TabIndex = 20;
            // The handler fires when code sets SelectedIndex as well as on user choice, including
            // the first move away from -1.
            this.comboBoxDuplicatedRecSelection.SelectedIndexChanged += new System.EventHandler(this.comboBoxDuplicatedRecSelection_SelectedIndexChanged);
            // 
            // lblDuplicatedRecLbl
            // 
            this.lblDuplicatedRecLbl.AutoSize = true;
            this.lblDuplicatedRecLbl.Location = new System.Drawing.Point(3, 9);
            this.lblDuplicatedRecLbl.Name = "lblDuplicatedRecLbl";
            this.lblDuplicatedRecLbl.Size = new System.Drawing.Size(42, 18);
            this.lblDuplicatedRecLbl.TabIndex = 21;
            this.lblDuplicatedRecLbl.Text = "Disk:";
            // 
            // panelLoading
            // 
            this.panelLoading.Controls.Add(this.progressBar1);
            // The loading panel starts hidden and wraps a 14-pixel progress bar. Showing and
            // hiding the panel turns the busy indicator on and off.
            this.panelLoading.Location = new System.Drawing.Point(310, 82);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(394, 14);
            this.panelLoading.TabIndex = 7;
            this.panelLoading.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(394, 14);
            // Marquee style animates continuously without regard to Value, so the bar signals
            // activity without reporting progress.
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 0;
            // 
            // downCamBtn
            // 
            this.downCamBtn.BackgroundImage = global::VV.Properties.Resources.Misc_icon_down3_544;
            this.downCamBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.downCamBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.downCamBtn.FlatAppearance.BorderSize = 0;
            this.downCamBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.downCamBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            // The down and up camera buttons are 40×40 each. With the up button at x 8 and the
            // down button at x 51 on the same row, they sit next to each other with a three-pixel
            // gap (8 + 40 = 48).
            this.downCamBtn.Location = new System.Drawing.Point(51, 388);
            this.downCamBtn.Name = "downCamBtn";
            this.downCamBtn.Size = new System.Drawing.Size(40, 40);
            this.downCamBtn.TabIndex = 3;
            this.downCamBtn.UseVisualStyleBackColor = true;
            this.downCamBtn.Visible = false;
            // Both camera buttons start hidden. EnabledChanged is wired so their handlers run when
            // code enables or disables them, for example at the first or last camera.
            this.downCamBtn.EnabledChanged += new System.EventHandler(this.downCamBtn_EnabledChanged);
            this.downCamBtn.Click += new System.EventHandler(this.downCamBtn_Click);
            // 
            // upCamBtn
            // 
            this.upCamBtn.BackColor = System.Drawing.SystemColors.Control;
            this.upCamBtn.BackgroundImage = global::VV.Properties.Resources.Misc_icon_up4_560;
            this.upCamBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.upCamBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.upCamBtn.FlatAppearance.BorderSize = 0;
            this.upCamBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.upCamBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.upCamBtn.Location = new System.Drawing.Point(8, 388);
            this.upCamBtn.Name = "upCamBtn";
            this.upCamBtn.Size = new System.Drawing.Size(40, 40);
            this.upCamBtn.TabIndex = 2;
            this.upCamBtn.UseVisualStyleBackColor = false;
            this.upCamBtn.Visible = false;
            this.upCamBtn.EnabledChanged += new System.EventHandler(this.upCamBtn_EnabledChanged);
            // The click handlers move the camera selection up or down; their EnabledChanged
            // handlers are attached above.
            this.upCamBtn.Click += new System.EventHandler(this.upCamBtn_Click);
            // 
            // panelExtraFunction
            // 
            this.panelExtraFunction.BackColor = System.Drawing.SystemColors.Control;
            this.panelExtraFunction.Controls.Add(this.tabControlExtraFunction);
            this.panelExtraFunction.Cursor = System.Windows.Forms.Cursors.Default;
            // The extra-function panel fills Panel2, which is 190 pixels high given the splitter
            // distance.
            this.panelExtraFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExtraFunction.Location = new System.Drawing.Point(0, 0);
            this.panelExtraFunction.Margin = new System.Windows.Forms.Padding(0);
            this.panelExtraFunction.Name = "panelExtraFunction";
            this.panelExtraFunction.Size = new System.Drawing.Size(841, 190);
            this.panelExtraFunction.TabIndex = 0;
            // 
            // tabControlExtraFunction
            // 
            this.tabControlExtraFunction.Controls.Add(this.tabPagePreview);
            // Tab pages are added in order, so the thumbnail page is index 0, followed by the TN
            // search, face detection and face detection search pages. SelectedIndex 0 therefore
            // opens on the thumbnail grid.
            this.tabControlExtraFunction.Controls.Add(this.tabPageTNSearchMode);
            this.tabControlExtraFunction.Controls.Add(this.tabPageFaceDetection);
            this.tabControlExtraFunction.Controls.Add(this.tabPageFaceDetectionSearch);
            this.tabControlExtraFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            // The tab icons come from imageListExtraFunction. Each page picks its icon through
            // ImageIndex.
            this.tabControlExtraFunction.ImageList = this.imageListExtraFunction;
            this.tabControlExtraFunction.Location = new System.Drawing.Point(0, 0);
            this.tabControlExtraFunction.Name = "tabControlExtraFunction";
            this.tabControlExtraFunction.SelectedIndex = 0;
            this.tabControlExtraFunction.Size = new System.Drawing.Size(841, 190);
            this.tabControlExtraFunction.TabIndex = 0;
            // The whole tab control starts hidden, so the bottom half shows only the panel
            // background until code makes it visible.
            this.tabControlExtraFunction.Visible = false;
            // SelectedIndexChanged fires when the user switches tabs and when code changes
            // SelectedIndex.
            this.tabControlExtraFunction.SelectedIndexChanged += new System.EventHandler(this.tabControlExtraFunction_SelectedIndexChanged);
            // 
            // tabPagePreview
            // 
            this.tabPagePreview.BackColor = System.Drawing.SystemColors.Control;
            this.tabPagePreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // The fixed single border takes one pixel on each side. That is why the 833×159 page
            // holds a 831×157 grid (833 - 2 and 159 - 2).
            this.tabPagePreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPagePreview.Controls.Add(this.tableLayoutPanelPreview);
            // ImageIndex 0 gives the thumbnail tab the first image in imageListExtraFunction.
            this.tabPagePreview.ImageIndex = 0;
            this.tabPagePreview.Location = new System.Drawing.Point(4, 27);
            this.tabPagePreview.Margin = new System.Windows.Forms.Padding(0);
            this.tabPagePreview.Name = "tabPagePreview";
            this.tabPagePreview.Size = new System.Drawing.Size(833, 159);
            this.tabPagePreview.TabIndex = 1;
            this.tabPagePreview.Text = "Thumbnail";
            // 
            // tableLayoutPanelPreview
            // 
            this.tableLayoutPanelPreview.BackColor = System.Drawing.Color.Transparent;
            // Eight columns at 12.5 percent each divide 831 pixels into cells of about 103.9. With
            // a one-pixel margin, most cells report 101 wide, and the last one takes the
            // remainder.
            this.tableLayoutPanelPreview.ColumnCount = 8;
            this.tableLayoutPanelPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage27, 0, 4);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage28, 0, 4);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage25, 0, 4);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage26, 0, 4);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage31, 0, 4);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage32, 0, 4);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage29, 0, 4);
            // For cells 1 to 24 the position follows the cell number n: column (n - 1) % 8 and row
            // (n - 1) / 8 + 1. For cell 20 that gives column 19 % 8 = 3 and row 19 / 8 + 1 = 3,
            // matching (3, 3).
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage20, 3, 3);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage21, 4, 3);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage18, 1, 3);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage19, 2, 3);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage30, 0, 4);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage23, 6, 3);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage22, 5, 3);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage24, 7, 3);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage17, 0, 3);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage16, 7, 2);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage15, 6, 2);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage14, 5, 2);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage13, 4, 2);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage12, 3, 2);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage11, 2, 2);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage10, 1, 2);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage9, 0, 2);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage8, 7, 1);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage7, 6, 1);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage6, 5, 1);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage5, 4, 1);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage4, 3, 1);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage3, 2, 1);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage2, 1, 1);
            this.tableLayoutPanelPreview.Controls.Add(this.panelPreviewImage1, 0, 1);
            // tableLayoutPanelTn sits in row 0, which is zero-height, so it is present but not
            // visible until that row is given a size.
            this.tableLayoutPanelPreview.Controls.Add(this.tableLayoutPanelTn, 0, 0);
            // The grid is not docked, so it keeps its 831×157 size when the tab page resizes. Any
            // resizing must be done in code.
            this.tableLayoutPanelPreview.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelPreview.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelPreview.Name = "tableLayoutPanelPreview";
            this.tableLayoutPanelPreview.RowCount = 5;
            // Row 0 is fixed at zero, and the four percent rows share 157 pixels at about 39.25
            // each. This gives the 38-pixel cell height after the margins.
            this.tableLayoutPanelPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanelPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelPreview.Size = new System.Drawing.Size(831, 157);
            this.tableLayoutPanelPreview.TabIndex = 0;
            // 
            // panelPreviewImage27
            // 
            this.panelPreviewImage27.Controls.Add(this.btnPreviewImageSelect27);
            // The select button is added before the picture box, so it sits above it in the
            // z-order. The picture box fills the cell, and the button floats over its top-left
            // corner.
            this.panelPreviewImage27.Controls.Add(this.pictureBoxPreview27);
            this.panelPreviewImage27.Dock = System.Windows.Forms.DockStyle.Fill;
            // The x of 207 follows from the column width: two columns of 103 plus the one-pixel
            // margin gives 2 × 103 + 1 = 207.
            this.panelPreviewImage27.Location = new System.Drawing.Point(207, 118);
            // A one-pixel margin on each side of every cell leaves a thin gap between neighbouring
            // thumbnails.
            this.panelPreviewImage27.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage27.Name = "panelPreviewImage27";
            this.panelPreviewImage27.Size = new System.Drawing.Size(101, 38);
            this.panelPreviewImage27.TabIndex = 48;
            // 
            // btnPreviewImageSelect27
            // 
            this.btnPreviewImageSelect27.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect27.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect27.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect27.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect27.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect27.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // Flat style makes the FlatAppearance settings take effect: a 2-pixel black border,
            // and different back colours on hover and press.
            this.btnPreviewImageSelect27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            // At (2, 2) with a 20×20 size, the select button stays inside the cell's top-left
            // corner whatever the cell size.
            this.btnPreviewImageSelect27.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect27.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect27.Name = "btnPreviewImageSelect27";
            this.btnPreviewImageSelect27.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect27.TabIndex = 17;
            this.btnPreviewImageSelect27.UseVisualStyleBackColor = false;
            // Every select button raises btnPreviewImageSelect1_Click, so the handler has to
            // identify the cell from the sender.
            this.btnPreviewImageSelect27.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview27
            // 
            this.pictureBoxPreview27.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview27.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview27.Dock = System.Windows.Forms.DockStyle.Fill;
            // With ErrorImage and InitialImage null, the picture box shows no placeholder while an
            // image loads or when loading fails; the cell shows only its back colour.
            this.pictureBoxPreview27.ErrorImage = null;
            this.pictureBoxPreview27.InitialImage = null;
            this.pictureBoxPreview27.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview27.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview27.Name = "pictureBoxPreview27";
            this.pictureBoxPreview27.Size = new System.Drawing.Size(101, 38);
            // CenterImage draws the image at its own size in the middle of the box, cropping it if
            // it is larger than the cell. BackgroundImageLayout Zoom applies only to a background
            // image.
            this.pictureBoxPreview27.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview27.TabIndex = 16;
            // TabStop false keeps keyboard focus from stopping on the thumbnails. Only the select
            // buttons take part in tabbing within each cell.
            this.pictureBoxPreview27.TabStop = false;
            // Both Click and MouseClick are wired. In Windows Forms a single mouse click raises
            // Click first and then MouseClick, so both handlers run for the same click.
            this.pictureBoxPreview27.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview27.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            // DoubleClick comes after the first click has already raised Click and MouseClick. The
            // double-click handler runs after the single-click handlers have acted on the same
            // cell.
            this.pictureBoxPreview27.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
            this.pictureBoxPreview27.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
            // Mouse leave for every cell goes to pictureBoxPreview2_MouseLeave, so like the
            // numbered 1 handlers it must work out the cell from the sender.
            this.pictureBoxPreview27.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
            // MouseHover fires once after the pointer rests on the box. It does not fire again
            // until the pointer leaves, or until the hover state is reset, so the hover handler
            // works with MouseLeave and MouseMove.
            this.pictureBoxPreview27.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
            this.pictureBoxPreview27.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            // 
            // panelPreviewImage28
            // 
            this.panelPreviewImage28.Controls.Add(this.btnPreviewImageSelect28);
            this.panelPreviewImage28.Controls.Add(this.pictureBoxPreview28);
            this.panelPreviewImage28.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell 28's x of 310 is 3 × 103 + 1, the start of column 3.
            this.panelPreviewImage28.Location = new System.Drawing.Point(310, 118);
            this.panelPreviewImage28.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage28.Name = "panelPreviewImage28";
            this.panelPreviewImage28.Size = new System.Drawing.Size(101, 38);
            this.panelPreviewImage28.TabIndex = 47;
            // 
            // btnPreviewImageSelect28
            // 
            this.btnPreviewImageSelect28.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect28.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect28.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect28.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect28.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect28.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect28.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect28.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect28.Name = "btnPreviewImageSelect28";
            this.btnPreviewImageSelect28.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect28.TabIndex = 17;
            this.btnPreviewImageSelect28.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect28.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview28
            // 
            this.pictureBoxPreview28.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview28.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview28.ErrorImage = null;
            this.pictureBoxPreview28.InitialImage = null;
            this.pictureBoxPreview28.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview28.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview28.Name = "pictureBoxPreview28";
            this.pictureBoxPreview28.Size = new System.Drawing.Size(101, 38);
            this.pictureBoxPreview28.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview28.TabIndex = 16;
            this.pictureBoxPreview28.TabStop = false;
            this.pictureBoxPreview28.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview28.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview28.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
            this.pictureBoxPreview28.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
            this.pictureBoxPreview28.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
            this.pictureBoxPreview28.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
            this.pictureBoxPreview28.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            // 
            // panelPreviewImage25
            // 
            this.panelPreviewImage25.Controls.Add(this.btnPreviewImageSelect25);
            this.panelPreviewImage25.Controls.Add(this.pictureBoxPreview25);
            this.panelPreviewImage25.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell 25's x of 1 is just the margin, the start of column 0 in the last row.
            this.panelPreviewImage25.Location = new System.Drawing.Point(1, 118);
            this.panelPreviewImage25.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage25.Name = "panelPreviewImage25";
            this.panelPreviewImage25.Size = new System.Drawing.Size(101, 38);
            this.panelPreviewImage25.TabIndex = 46;
            // 
            // btnPreviewImageSelect25
            // 
            this.btnPreviewImageSelect25.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect25.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect25.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect25.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect25.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect25.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect25.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect25.Name = "btnPreviewImageSelect25";
            this.btnPreviewImageSelect25.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect25.TabIndex = 17;
            this.btnPreviewImageSelect25.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect25.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview25
            // 
            this.pictureBoxPreview25.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview25.ErrorImage = null;
            this.pictureBoxPreview25.InitialImage = null;
            this.pictureBoxPreview25.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview25.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview25.Name = "pictureBoxPreview25";
            this.pictureBoxPreview25.Size = new System.Drawing.Size(101, 38);
            this.pictureBoxPreview25.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview25.TabIndex = 16;
            this.pictureBoxPreview25.TabStop = false;
            this.pictureBoxPreview25.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview25.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview25.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
            this.pictureBoxPreview25.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
            this.pictureBoxPreview25.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
            this.pictureBoxPreview25.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
            this.pictureBoxPreview25.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            // 
            // panelPreviewImage26
            // 
            this.panelPreviewImage26.Controls.Add(this.btnPreviewImageSelect26);
            this.panelPreviewImage26.Controls.Add(this.pictureBoxPreview26);
            this.panelPreviewImage26.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell 26's x of 104 is 1 × 103 + 1, the start of column 1.
            this.panelPreviewImage26.Location = new System.Drawing.Point(104, 118);
            this.panelPreviewImage26.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage26.Name = "panelPreviewImage26";
            this.panelPreviewImage26.Size = new System.Drawing.Size(101, 38);
            this.panelPreviewImage26.TabIndex = 45;
            // 
            // btnPreviewImageSelect26
            // 
            this.btnPreviewImageSelect26.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect26.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect26.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect26.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect26.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect26.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect26.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect26.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect26.Name = "btnPreviewImageSelect26";
            this.btnPreviewImageSelect26.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect26.TabIndex = 17;
            this.btnPreviewImageSelect26.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect26.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview26
            // 
            this.pictureBoxPreview26.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview26.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview26.ErrorImage = null;
            this.pictureBoxPreview26.InitialImage = null;
            this.pictureBoxPreview26.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview26.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview26.Name = "pictureBoxPreview26";
            this.pictureBoxPreview26.Size = new System.Drawing.Size(101, 38);
            this.pictureBoxPreview26.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview26.TabIndex = 16;
            this.pictureBoxPreview26.TabStop = false;
            this.pictureBoxPreview26.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview26.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview26.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
            this.pictureBoxPreview26.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
            this.pictureBoxPreview26.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
            this.pictureBoxPreview26.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
            this.pictureBoxPreview26.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            // 
            // panelPreviewImage31
            // 
            this.panelPreviewImage31.Controls.Add(this.btnPreviewImageSelect31);
            this.panelPreviewImage31.Controls.Add(this.pictureBoxPreview31);
            this.panelPreviewImage31.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell 31's x of 619 is 6 × 103 + 1, the start of column 6.
            this.panelPreviewImage31.Location = new System.Drawing.Point(619, 118);
            this.panelPreviewImage31.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage31.Name = "panelPreviewImage31";
            this.panelPreviewImage31.Size = new System.Drawing.Size(101, 38);
            this.panelPreviewImage31.TabIndex = 44;
            // 
            // btnPreviewImageSelect31
            // 
            this.btnPreviewImageSelect31.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect31.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect31.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect31.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect31.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect31.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewImageSelect31.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect31.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect31.Name = "btnPreviewImageSelect31";
            this.btnPreviewImageSelect31.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect31.TabIndex = 17;
            this.btnPreviewImageSelect31.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect31.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview31
            // 
            this.pictureBoxPreview31.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview31.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview31.ErrorImage = null;
            this.pictureBoxPreview31.InitialImage = null;
            this.pictureBoxPreview31.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview31.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview31.Name = "pictureBoxPreview31";
            this.pictureBoxPreview31.Size = new System.Drawing.Size(101, 38);
            this.pictureBoxPreview31.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview31.TabIndex = 16;
            this.pictureBoxPreview31.TabStop = false;
            this.pictureBoxPreview31.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview31.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview31.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
            this.pictureBoxPreview31.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseClick);
            this.pictureBoxPreview31.MouseLeave += new System.EventHandler(this.pictureBoxPreview2_MouseLeave);
            this.pictureBoxPreview31.MouseHover += new System.EventHandler(this.pictureBoxPreview1_MouseHover);
            this.pictureBoxPreview31.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview1_MouseMove);
            // 
            // panelPreviewImage32
            // 
            this.panelPreviewImage32.Controls.Add(this.btnPreviewImageSelect32);
            this.panelPreviewImage32.Controls.Add(this.pictureBoxPreview32);
            this.panelPreviewImage32.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell 32's x of 722 is 7 × 103 + 1, the start of the last column.
            this.panelPreviewImage32.Location = new System.Drawing.Point(722, 118);
            this.panelPreviewImage32.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreviewImage32.Name = "panelPreviewImage32";
            // The last column takes the leftover width: 831 - 7 × 103 = 110 pixels, minus the two
            // margin pixels, gives 108 instead of 101.
            this.panelPreviewImage32.Size = new System.Drawing.Size(108, 38);
            this.panelPreviewImage32.TabIndex = 43;
            // 
            // btnPreviewImageSelect32
            // 
            this.btnPreviewImageSelect32.BackColor = System.Drawing.Color.White;
            this.btnPreviewImageSelect32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviewImageSelect32.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPreviewImageSelect32.FlatAppearance.BorderSize = 2;
            this.btnPreviewImageSelect32.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnPreviewImageSelect32.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPreviewImageSelect32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            // The select button keeps the same 20×20 corner placement in the wider last cell,
            // because its position is fixed rather than docked.
            this.btnPreviewImageSelect32.Location = new System.Drawing.Point(2, 2);
            this.btnPreviewImageSelect32.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviewImageSelect32.Name = "btnPreviewImageSelect32";
            this.btnPreviewImageSelect32.Size = new System.Drawing.Size(20, 20);
            this.btnPreviewImageSelect32.TabIndex = 17;
            this.btnPreviewImageSelect32.UseVisualStyleBackColor = false;
            this.btnPreviewImageSelect32.Click += new System.EventHandler(this.btnPreviewImageSelect1_Click);
            // 
            // pictureBoxPreview32
            // 
            this.pictureBoxPreview32.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview32.ErrorImage = null;
            this.pictureBoxPreview32.InitialImage = null;
            this.pictureBoxPreview32.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview32.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview32.Name = "pictureBoxPreview32";
            // The picture box fills its panel, so its 108 width matches the wider last column.
            this.pictureBoxPreview32.Size = new System.Drawing.Size(108, 38);
            this.pictureBoxPreview32.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview32.TabIndex = 16;
            this.pictureBoxPreview32.TabStop = false;
            // The shared numbered 1 handlers handle click, paint and double-click for this cell
            // just as for the others, using the sender to locate it.
            this.pictureBoxPreview32.Click += new System.EventHandler(this.pictureBoxPreview1_Click);
            this.pictureBoxPreview32.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview1_Paint);
            this.pictureBoxPreview32.DoubleClick += new System.EventHandler(this.pictureBoxPreview1_DoubleClick);
        }
    }
}
