using System.Drawing;
using System.Windows.Forms;
using GlacialComponents.Controls;

namespace FootageExtractionCtrl
{
    // The control's layout: the selection of what to extract above, the extraction list below and
    // the list's buttons at the bottom.
    public partial class FootageExtractionCtrl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelButtom = new TableLayoutPanel();
            this.groupBoxExtractionSelectionInfo = new GroupBox();
            this.groupBoxExtractionList = new GroupBox();
            this.glacialListExtractionList = new GlacialList();
            this.panelControl = new Panel();
            this.folderBrowserDialogExtractionPath = new FolderBrowserDialog();
            this.SuspendLayout();

            // extraction path
            this.label1 = NewLabel("Extraction path:", 8, 22);
            this.textBoxExtractionPath = new TextBox();
            this.textBoxExtractionPath.ReadOnly = true;
            this.textBoxExtractionPath.SetBounds(120, 19, 330, 23);
            this.btnSelectExtractionPath = new Button();
            this.btnSelectExtractionPath.Image = Properties.Resources.folder;
            this.btnSelectExtractionPath.SetBounds(455, 18, 30, 25);
            this.btnSelectExtractionPath.Click += new System.EventHandler(this.btnSelectExtractionPath_Click);
            this.lblExtractionPathFreeSpace = NewLabel("", 490, 22);

            // extraction mode
            this.label2 = NewLabel("Extraction mode:", 8, 50);
            this.radioButtonModeAllCam = NewRadioButton("All cameras", 120, 48, this.radioButtonModeAllCam_Click);
            this.radioButtonModeSelectedCam = NewRadioButton("Selected cameras", 240, 48, this.radioButtonModeSelectedCam_Click);
            this.radioButtonModeQuick = NewRadioButton("Quick", 390, 48, this.radioButtonModeQuick_Click);
            this.lblMaxExtractionSize = NewLabel("", 500, 50);
            this.panelQuickModeOption = new Panel();
            this.panelQuickModeOption.SetBounds(590, 44, 215, 28);
            this.label17 = NewLabel("One frame every", 0, 6);
            this.numericUpDownQuickModeFrameInSecond = new NumericUpDown();
            this.numericUpDownQuickModeFrameInSecond.Maximum = 3600;
            this.numericUpDownQuickModeFrameInSecond.SetBounds(110, 3, 55, 23);
            this.label10 = NewLabel("second(s)", 170, 6);
            this.panelQuickModeOption.Controls.AddRange(new Control[] { this.label17, this.numericUpDownQuickModeFrameInSecond, this.label10 });

            // cameras: 16 a row
            this.label3 = NewLabel("Cameras:", 8, 80);
            this.btnCamSelectionAll = new Button();
            this.btnCamSelectionAll.Name = "btnCamSelectionAll";
            this.btnCamSelectionAll.Text = "Clear all";
            this.btnCamSelectionAll.SetBounds(8, 96, 100, 27);
            this.btnCamSelectionAll.Click += new System.EventHandler(this.btnCamSelectionAll_Click);
            this.lblSingleCamName = NewLabel("", 120, 80);
            this.panelCamSelection = new Panel();
            this.panelCamSelection.SetBounds(120, 76, 680, 84);
            CheckBox[] camCheckBoxes = {
                this.checkBoxCam1 = new CheckBox(),
                this.checkBoxCam2 = new CheckBox(),
                this.checkBoxCam3 = new CheckBox(),
                this.checkBoxCam4 = new CheckBox(),
                this.checkBoxCam5 = new CheckBox(),
                this.checkBoxCam6 = new CheckBox(),
                this.checkBoxCam7 = new CheckBox(),
                this.checkBoxCam8 = new CheckBox(),
                this.checkBoxCam9 = new CheckBox(),
                this.checkBoxCam10 = new CheckBox(),
                this.checkBoxCam11 = new CheckBox(),
                this.checkBoxCam12 = new CheckBox(),
                this.checkBoxCam13 = new CheckBox(),
                this.checkBoxCam14 = new CheckBox(),
                this.checkBoxCam15 = new CheckBox(),
                this.checkBoxCam16 = new CheckBox(),
                this.checkBoxCam17 = new CheckBox(),
                this.checkBoxCam18 = new CheckBox(),
                this.checkBoxCam19 = new CheckBox(),
                this.checkBoxCam20 = new CheckBox(),
                this.checkBoxCam21 = new CheckBox(),
                this.checkBoxCam22 = new CheckBox(),
                this.checkBoxCam23 = new CheckBox(),
                this.checkBoxCam24 = new CheckBox(),
                this.checkBoxCam25 = new CheckBox(),
                this.checkBoxCam26 = new CheckBox(),
                this.checkBoxCam27 = new CheckBox(),
                this.checkBoxCam28 = new CheckBox(),
                this.checkBoxCam29 = new CheckBox(),
                this.checkBoxCam30 = new CheckBox(),
                this.checkBoxCam31 = new CheckBox(),
                this.checkBoxCam32 = new CheckBox(),
                this.checkBoxCam33 = new CheckBox(),
                this.checkBoxCam34 = new CheckBox(),
                this.checkBoxCam35 = new CheckBox(),
                this.checkBoxCam36 = new CheckBox(),
                this.checkBoxCam37 = new CheckBox(),
                this.checkBoxCam38 = new CheckBox(),
                this.checkBoxCam39 = new CheckBox(),
                this.checkBoxCam40 = new CheckBox(),
                this.checkBoxCam41 = new CheckBox(),
                this.checkBoxCam42 = new CheckBox(),
                this.checkBoxCam43 = new CheckBox(),
                this.checkBoxCam44 = new CheckBox(),
                this.checkBoxCam45 = new CheckBox(),
                this.checkBoxCam46 = new CheckBox(),
                this.checkBoxCam47 = new CheckBox(),
                this.checkBoxCam48 = new CheckBox(),
                this.checkBoxCam49 = new CheckBox(),
                this.checkBoxCam50 = new CheckBox(),
                this.checkBoxCam51 = new CheckBox(),
                this.checkBoxCam52 = new CheckBox(),
                this.checkBoxCam53 = new CheckBox(),
                this.checkBoxCam54 = new CheckBox(),
                this.checkBoxCam55 = new CheckBox(),
                this.checkBoxCam56 = new CheckBox(),
                this.checkBoxCam57 = new CheckBox(),
                this.checkBoxCam58 = new CheckBox(),
                this.checkBoxCam59 = new CheckBox(),
                this.checkBoxCam60 = new CheckBox(),
                this.checkBoxCam61 = new CheckBox(),
                this.checkBoxCam62 = new CheckBox(),
                this.checkBoxCam63 = new CheckBox(),
                this.checkBoxCam64 = new CheckBox() };
            for (int i = 0; i < camCheckBoxes.Length; i++)
            {
                camCheckBoxes[i].Text = (i + 1).ToString();
                camCheckBoxes[i].SetBounds((i % 16) * 42, (i / 16) * 21, 42, 20);
                camCheckBoxes[i].Click += new System.EventHandler(this.checkBoxCam1_Click);
            }
            this.panelCamSelection.Controls.AddRange(camCheckBoxes);

            // start date and time
            this.label4 = NewLabel("Start date:", 8, 170);
            this.monthCalendarStartDate = new MonthCalendar();
            this.monthCalendarStartDate.Location = new Point(120, 166);
            this.monthCalendarStartDate.MaxSelectionCount = 1;
            this.monthCalendarStartDate.DateSelected += new DateRangeEventHandler(this.monthCalendarStartDate_DateSelected);
            this.label5 = NewLabel("Start time:", 380, 170);
            this.numericUpDownStartTimeHour = new NumericUpDown();
            this.numericUpDownStartTimeHour.Maximum = 23;
            this.numericUpDownStartTimeHour.SetBounds(460, 167, 45, 23);
            this.numericUpDownStartTimeHour.ValueChanged += new System.EventHandler(this.numericUpDownStartTimeHour_ValueChanged);
            this.label6 = NewLabel(":", 508, 170);
            this.numericUpDownStartTimeMin = new NumericUpDown();
            this.numericUpDownStartTimeMin.Maximum = 59;
            this.numericUpDownStartTimeMin.SetBounds(520, 167, 45, 23);
            this.numericUpDownStartTimeMin.ValueChanged += new System.EventHandler(this.numericUpDownStartTimeMin_ValueChanged);
            this.BtnStartTimeCurrentHour = new Button();
            this.BtnStartTimeCurrentHour.Text = "Current hour";
            this.BtnStartTimeCurrentHour.SetBounds(575, 165, 105, 27);
            this.BtnStartTimeCurrentHour.Click += new System.EventHandler(this.BtnStartTimeCurrentHour_Click);
            this.btnStartTimeRecStartTime = new Button();
            this.btnStartTimeRecStartTime.Text = "Recording start";
            this.btnStartTimeRecStartTime.SetBounds(685, 165, 115, 27);
            this.btnStartTimeRecStartTime.Click += new System.EventHandler(this.btnStartTimeRecStartTime_Click);

            // end: by period length, by end time or by size
            this.label7 = NewLabel("End:", 380, 202);
            this.tabControlEndDateTimeSelection = new TabControl();
            this.tabControlEndDateTimeSelection.SetBounds(460, 197, 340, 62);
            this.tabPageEndDateTimePeriodLength = new TabPage("Period length");
            this.label8 = NewLabel("Length:", 4, 8);
            this.numericUpDownPeriodLength = new NumericUpDown();
            this.numericUpDownPeriodLength.Minimum = 1;
            this.numericUpDownPeriodLength.Maximum = 1440;
            this.numericUpDownPeriodLength.Value = 60;
            this.numericUpDownPeriodLength.SetBounds(80, 5, 70, 23);
            this.numericUpDownPeriodLength.ValueChanged += new System.EventHandler(this.numericUpDownPeriodLength_ValueChanged);
            this.label9 = NewLabel("min", 155, 8);
            this.tabPageEndDateTimePeriodLength.Controls.AddRange(new Control[] { this.label8, this.numericUpDownPeriodLength, this.label9 });
            this.tabPageEndDateTimeSelectionEndTime = new TabPage("End time");
            this.label11 = NewLabel("End time:", 4, 8);
            this.dateTimePickerEndDateTimeDate = new DateTimePicker();
            this.dateTimePickerEndDateTimeDate.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerEndDateTimeDate.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dateTimePickerEndDateTimeDate.SetBounds(80, 5, 150, 23);
            this.dateTimePickerEndDateTimeDate.ValueChanged += new System.EventHandler(this.dateTimePickerEndDateTimeDate_ValueChanged);
            this.tabPageEndDateTimeSelectionEndTime.Controls.AddRange(new Control[] { this.label11, this.dateTimePickerEndDateTimeDate });
            this.tabPageEndDateTimeMemorySize = new TabPage("Memory size");
            this.label13 = NewLabel("Size:", 4, 8);
            this.numericUpDownMemorySize = new NumericUpDown();
            this.numericUpDownMemorySize.Minimum = 1;
            this.numericUpDownMemorySize.Maximum = 4700;
            this.numericUpDownMemorySize.Value = 4700;
            this.numericUpDownMemorySize.SetBounds(80, 5, 70, 23);
            this.label14 = NewLabel("MB", 155, 8);
            this.tabPageEndDateTimeMemorySize.Controls.AddRange(new Control[] { this.label13, this.numericUpDownMemorySize, this.label14 });
            this.tabControlEndDateTimeSelection.TabPages.AddRange(new TabPage[] { this.tabPageEndDateTimePeriodLength, this.tabPageEndDateTimeSelectionEndTime, this.tabPageEndDateTimeMemorySize });
            this.tabControlEndDateTimeSelection.SelectedIndexChanged += new System.EventHandler(this.tabControlEndDateTimeSelection_SelectedIndexChanged);
            this.label15 = NewLabel("Estimated size:", 380, 266);
            this.textBoxEstimatedSize = new TextBox();
            this.textBoxEstimatedSize.ReadOnly = true;
            this.textBoxEstimatedSize.SetBounds(490, 263, 80, 23);
            this.label16 = NewLabel("Estimated end:", 580, 266);
            this.textBoxEstimatedEndDateTime = new TextBox();
            this.textBoxEstimatedEndDateTime.ReadOnly = true;
            this.textBoxEstimatedEndDateTime.SetBounds(680, 263, 120, 23);

            // password, recording disk and output format
            this.panel2 = new Panel();
            this.panel2.SetBounds(380, 292, 420, 28);
            this.label12 = NewLabel("Protection:", 0, 6);
            this.label12.Click += new System.EventHandler(this.label12_Click);
            this.checkBoxEnablePasswordProtection = new CheckBox();
            this.checkBoxEnablePasswordProtection.Text = "Enable password protection";
            this.checkBoxEnablePasswordProtection.SetBounds(110, 3, 220, 22);
            this.checkBoxEnablePasswordProtection.Click += new System.EventHandler(this.checkBoxEnablePasswordProtection_Click);
            this.panel2.Controls.AddRange(new Control[] { this.label12, this.checkBoxEnablePasswordProtection });
            this.lblDuplicatedRecDisk = NewLabel("Recording disk:", 8, 127);
            this.comboBoxDuplicatedRecordingLog = new ComboBox();
            this.comboBoxDuplicatedRecordingLog.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDuplicatedRecordingLog.Items.AddRange(new object[] { "Master", "Mirror" });
            this.comboBoxDuplicatedRecordingLog.SetBounds(8, 143, 100, 23);
            this.comboBoxDuplicatedRecordingLog.SelectedIndexChanged += new System.EventHandler(this.comboBoxDuplicatedRecordingLog_SelectedIndexChanged);
            this.lblOutputFormat = NewLabel("Output format:", 8, 300);
            this.panelOutputFormat = new Panel();
            this.panelOutputFormat.SetBounds(120, 296, 250, 26);
            this.radioButtonGarraRexFormat = NewRadioButton("Original", 0, 2, null);
            this.radioButtonGarraRexFormat.Checked = true;
            this.radioButtonAviFormat = NewRadioButton("AVI", 110, 2, null);
            this.panelOutputFormat.Controls.AddRange(new Control[] { this.radioButtonGarraRexFormat, this.radioButtonAviFormat });

            this.groupBoxExtractionSelectionInfo.Dock = DockStyle.Fill;
            this.groupBoxExtractionSelectionInfo.Text = "Footage extraction information:";
            this.groupBoxExtractionSelectionInfo.Controls.AddRange(new Control[] {
                this.label1, this.textBoxExtractionPath, this.btnSelectExtractionPath, this.lblExtractionPathFreeSpace,
                this.label2, this.radioButtonModeAllCam, this.radioButtonModeSelectedCam, this.radioButtonModeQuick, this.lblMaxExtractionSize, this.panelQuickModeOption,
                this.label3, this.btnCamSelectionAll, this.lblSingleCamName, this.panelCamSelection, this.lblDuplicatedRecDisk, this.comboBoxDuplicatedRecordingLog,
                this.label4, this.monthCalendarStartDate, this.label5, this.numericUpDownStartTimeHour, this.label6, this.numericUpDownStartTimeMin,
                this.BtnStartTimeCurrentHour, this.btnStartTimeRecStartTime, this.label7, this.tabControlEndDateTimeSelection,
                this.label15, this.textBoxEstimatedSize, this.label16, this.textBoxEstimatedEndDateTime, this.panel2, this.lblOutputFormat, this.panelOutputFormat });

            // extraction list: the columns UpdateGuiExtractionList fills
            string[] columns = { "Start time", "End time", "Cam list", "Size(MB)", "Total Progress", "Sub. Progress", "Status" };
            int[] columnWidths = { 125, 125, 90, 70, 100, 100, 250 };
            for (int i = 0; i < columns.Length; i++)
            {
                GLColumn column = new GLColumn();
                column.Text = columns[i];
                column.Width = columnWidths[i];
                this.glacialListExtractionList.Columns.Add(column);
            }
            this.glacialListExtractionList.Name = "glacialListExtractionList";
            this.glacialListExtractionList.AllowMultiselect = false;
            this.glacialListExtractionList.BackColor = SystemColors.ControlLightLight;
            this.glacialListExtractionList.FullRowSelect = true;
            this.glacialListExtractionList.ItemHeight = 22;
            this.glacialListExtractionList.Dock = DockStyle.Fill;
            this.groupBoxExtractionList.Text = "Footage extraction list";
            this.groupBoxExtractionList.Dock = DockStyle.Fill;
            this.groupBoxExtractionList.Controls.Add(this.glacialListExtractionList);

            // buttons
            this.btnAddToList = NewButton("btnAddToList", "Add to list", 0, this.btnAddToList_Click);
            this.btnRemoveFromList = NewButton("btnRemoveFromList", "Remove", 1, this.btnRemoveFromList_Click);
            this.btnClearList = NewButton("btnClearList", "Clear list", 2, this.btnClearList_Click);
            this.btnStartExtraction = NewButton("btnStartExtraction", "Start extraction", 3, this.btnStartExtraction_Click);
            this.btnCancelExtraction = NewButton("btnCancelExtraction", "Cancel", 4, this.btnCancelExtraction_Click);
            this.panelControl.Dock = DockStyle.Fill;
            this.panelControl.Controls.AddRange(new Control[] { this.btnAddToList, this.btnRemoveFromList, this.btnClearList, this.btnStartExtraction, this.btnCancelExtraction });

            this.tableLayoutPanelButtom.ColumnCount = 1;
            this.tableLayoutPanelButtom.RowCount = 3;
            this.tableLayoutPanelButtom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelButtom.RowStyles.Add(new RowStyle(SizeType.Absolute, 330F));
            this.tableLayoutPanelButtom.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelButtom.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelButtom.Controls.Add(this.groupBoxExtractionSelectionInfo, 0, 0);
            this.tableLayoutPanelButtom.Controls.Add(this.groupBoxExtractionList, 0, 1);
            this.tableLayoutPanelButtom.Controls.Add(this.panelControl, 0, 2);
            this.tableLayoutPanelButtom.Dock = DockStyle.Fill;

            this.Controls.Add(this.tableLayoutPanelButtom);
            this.MinimumSize = new Size(815, 520);
            this.Size = new Size(815, 594);
            this.Name = "FootageExtractionCtrl";
            this.Text = "Footage extraction";
            this.ResumeLayout(false);
        }

        private static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = text;
            label.Location = new Point(x, y);
            return label;
        }

        private static RadioButton NewRadioButton(string text, int x, int y, System.EventHandler click)
        {
            RadioButton radioButton = new RadioButton();
            radioButton.AutoSize = true;
            radioButton.Text = text;
            radioButton.Location = new Point(x, y);
            if (click != null)
            {
                radioButton.Click += click;
            }
            return radioButton;
        }

        private static Button NewButton(string name, string text, int index, System.EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.SetBounds(6 + index * 140, 6, 130, 28);
            button.Click += click;
            return button;
        }
    }
}
