/*
 * Builds the audio control in code: a site drop-down and an enable box sit above a tab control
 * whose three pages each stack a level bar, a tools row and a grid of toggle buttons. Small
 * factory methods make the repeated parts, so the 32 listening buttons share one click handler,
 * the 32 PA buttons share another, and every grid fills row by row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioCtrl.Properties;
using LangTranslationLib;

namespace AudioCtrl
{
	/// <summary>
	/// The layout of the audio control: the site list and its enable box above three pages, the
	/// listening channels 1-16 and 17-32, each with its level, volume and mute, and the PA page
	/// with its level, mode (microphone or a pre-recorded file) and channels.
	/// </summary>
	public partial class AudioCtrlEx
	{
		/// <summary>
		/// Children are built before their tables, because the table helpers add cells as they
		/// create each table; layout stays suspended until the finished tree has been added.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			SuspendLayout();
			siteListComboBox = new ComboBox();
			siteListComboBox.Name = "siteListComboBox";
			siteListComboBox.Dock = DockStyle.Fill;
			siteListComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			siteListComboBox.SelectedIndexChanged += new EventHandler(siteListComboBox_SelectedIndexChanged);
			checkBoxEnabled = new CheckBox();
			checkBoxEnabled.Name = "checkBoxEnabled";
			checkBoxEnabled.Dock = DockStyle.Fill;
			checkBoxEnabled.Text = LangTranslator.Translate("Enable audio");
			checkBoxEnabled.Click += new EventHandler(checkBoxEnabled_Click);
			checkBoxAudioCh1 = NewChannelCheckBox("checkBoxAudioCh1", checkBoxAudioCh_Click);
			checkBoxAudioCh2 = NewChannelCheckBox("checkBoxAudioCh2", checkBoxAudioCh_Click);
			checkBoxAudioCh3 = NewChannelCheckBox("checkBoxAudioCh3", checkBoxAudioCh_Click);
			checkBoxAudioCh4 = NewChannelCheckBox("checkBoxAudioCh4", checkBoxAudioCh_Click);
			checkBoxAudioCh5 = NewChannelCheckBox("checkBoxAudioCh5", checkBoxAudioCh_Click);
			checkBoxAudioCh6 = NewChannelCheckBox("checkBoxAudioCh6", checkBoxAudioCh_Click);
			checkBoxAudioCh7 = NewChannelCheckBox("checkBoxAudioCh7", checkBoxAudioCh_Click);
			checkBoxAudioCh8 = NewChannelCheckBox("checkBoxAudioCh8", checkBoxAudioCh_Click);
			checkBoxAudioCh9 = NewChannelCheckBox("checkBoxAudioCh9", checkBoxAudioCh_Click);
			checkBoxAudioCh10 = NewChannelCheckBox("checkBoxAudioCh10", checkBoxAudioCh_Click);
			checkBoxAudioCh11 = NewChannelCheckBox("checkBoxAudioCh11", checkBoxAudioCh_Click);
			checkBoxAudioCh12 = NewChannelCheckBox("checkBoxAudioCh12", checkBoxAudioCh_Click);
			checkBoxAudioCh13 = NewChannelCheckBox("checkBoxAudioCh13", checkBoxAudioCh_Click);
			checkBoxAudioCh14 = NewChannelCheckBox("checkBoxAudioCh14", checkBoxAudioCh_Click);
			checkBoxAudioCh15 = NewChannelCheckBox("checkBoxAudioCh15", checkBoxAudioCh_Click);
			checkBoxAudioCh16 = NewChannelCheckBox("checkBoxAudioCh16", checkBoxAudioCh_Click);
			checkBoxAudioCh17 = NewChannelCheckBox("checkBoxAudioCh17", checkBoxAudioCh_Click);
			checkBoxAudioCh18 = NewChannelCheckBox("checkBoxAudioCh18", checkBoxAudioCh_Click);
			checkBoxAudioCh19 = NewChannelCheckBox("checkBoxAudioCh19", checkBoxAudioCh_Click);
			checkBoxAudioCh20 = NewChannelCheckBox("checkBoxAudioCh20", checkBoxAudioCh_Click);
			checkBoxAudioCh21 = NewChannelCheckBox("checkBoxAudioCh21", checkBoxAudioCh_Click);
			checkBoxAudioCh22 = NewChannelCheckBox("checkBoxAudioCh22", checkBoxAudioCh_Click);
			checkBoxAudioCh23 = NewChannelCheckBox("checkBoxAudioCh23", checkBoxAudioCh_Click);
			checkBoxAudioCh24 = NewChannelCheckBox("checkBoxAudioCh24", checkBoxAudioCh_Click);
			checkBoxAudioCh25 = NewChannelCheckBox("checkBoxAudioCh25", checkBoxAudioCh_Click);
			checkBoxAudioCh26 = NewChannelCheckBox("checkBoxAudioCh26", checkBoxAudioCh_Click);
			checkBoxAudioCh27 = NewChannelCheckBox("checkBoxAudioCh27", checkBoxAudioCh_Click);
			checkBoxAudioCh28 = NewChannelCheckBox("checkBoxAudioCh28", checkBoxAudioCh_Click);
			checkBoxAudioCh29 = NewChannelCheckBox("checkBoxAudioCh29", checkBoxAudioCh_Click);
			checkBoxAudioCh30 = NewChannelCheckBox("checkBoxAudioCh30", checkBoxAudioCh_Click);
			checkBoxAudioCh31 = NewChannelCheckBox("checkBoxAudioCh31", checkBoxAudioCh_Click);
			checkBoxAudioCh32 = NewChannelCheckBox("checkBoxAudioCh32", checkBoxAudioCh_Click);
			checkBoxPACh1 = NewChannelCheckBox("checkBoxPACh1", checkBoxPACh_Click);
			checkBoxPACh2 = NewChannelCheckBox("checkBoxPACh2", checkBoxPACh_Click);
			checkBoxPACh3 = NewChannelCheckBox("checkBoxPACh3", checkBoxPACh_Click);
			checkBoxPACh4 = NewChannelCheckBox("checkBoxPACh4", checkBoxPACh_Click);
			checkBoxPACh5 = NewChannelCheckBox("checkBoxPACh5", checkBoxPACh_Click);
			checkBoxPACh6 = NewChannelCheckBox("checkBoxPACh6", checkBoxPACh_Click);
			checkBoxPACh7 = NewChannelCheckBox("checkBoxPACh7", checkBoxPACh_Click);
			checkBoxPACh8 = NewChannelCheckBox("checkBoxPACh8", checkBoxPACh_Click);
			checkBoxPACh9 = NewChannelCheckBox("checkBoxPACh9", checkBoxPACh_Click);
			checkBoxPACh10 = NewChannelCheckBox("checkBoxPACh10", checkBoxPACh_Click);
			checkBoxPACh11 = NewChannelCheckBox("checkBoxPACh11", checkBoxPACh_Click);
			checkBoxPACh12 = NewChannelCheckBox("checkBoxPACh12", checkBoxPACh_Click);
			checkBoxPACh13 = NewChannelCheckBox("checkBoxPACh13", checkBoxPACh_Click);
			checkBoxPACh14 = NewChannelCheckBox("checkBoxPACh14", checkBoxPACh_Click);
			checkBoxPACh15 = NewChannelCheckBox("checkBoxPACh15", checkBoxPACh_Click);
			checkBoxPACh16 = NewChannelCheckBox("checkBoxPACh16", checkBoxPACh_Click);
			checkBoxPACh17 = NewChannelCheckBox("checkBoxPACh17", checkBoxPACh_Click);
			checkBoxPACh18 = NewChannelCheckBox("checkBoxPACh18", checkBoxPACh_Click);
			checkBoxPACh19 = NewChannelCheckBox("checkBoxPACh19", checkBoxPACh_Click);
			checkBoxPACh20 = NewChannelCheckBox("checkBoxPACh20", checkBoxPACh_Click);
			checkBoxPACh21 = NewChannelCheckBox("checkBoxPACh21", checkBoxPACh_Click);
			checkBoxPACh22 = NewChannelCheckBox("checkBoxPACh22", checkBoxPACh_Click);
			checkBoxPACh23 = NewChannelCheckBox("checkBoxPACh23", checkBoxPACh_Click);
			checkBoxPACh24 = NewChannelCheckBox("checkBoxPACh24", checkBoxPACh_Click);
			checkBoxPACh25 = NewChannelCheckBox("checkBoxPACh25", checkBoxPACh_Click);
			checkBoxPACh26 = NewChannelCheckBox("checkBoxPACh26", checkBoxPACh_Click);
			checkBoxPACh27 = NewChannelCheckBox("checkBoxPACh27", checkBoxPACh_Click);
			checkBoxPACh28 = NewChannelCheckBox("checkBoxPACh28", checkBoxPACh_Click);
			checkBoxPACh29 = NewChannelCheckBox("checkBoxPACh29", checkBoxPACh_Click);
			checkBoxPACh30 = NewChannelCheckBox("checkBoxPACh30", checkBoxPACh_Click);
			checkBoxPACh31 = NewChannelCheckBox("checkBoxPACh31", checkBoxPACh_Click);
			checkBoxPACh32 = NewChannelCheckBox("checkBoxPACh32", checkBoxPACh_Click);
			tableLayoutPanelAudioSelection = NewTable(4, 4, checkBoxAudioCh1, checkBoxAudioCh2, checkBoxAudioCh3, checkBoxAudioCh4, checkBoxAudioCh5, checkBoxAudioCh6, checkBoxAudioCh7, checkBoxAudioCh8, checkBoxAudioCh9, checkBoxAudioCh10, checkBoxAudioCh11, checkBoxAudioCh12, checkBoxAudioCh13, checkBoxAudioCh14, checkBoxAudioCh15, checkBoxAudioCh16);
			tableLayoutPanel11 = NewTable(4, 4, checkBoxAudioCh17, checkBoxAudioCh18, checkBoxAudioCh19, checkBoxAudioCh20, checkBoxAudioCh21, checkBoxAudioCh22, checkBoxAudioCh23, checkBoxAudioCh24, checkBoxAudioCh25, checkBoxAudioCh26, checkBoxAudioCh27, checkBoxAudioCh28, checkBoxAudioCh29, checkBoxAudioCh30, checkBoxAudioCh31, checkBoxAudioCh32);
			tableLayoutPanelPASelection = NewTable(4, 8, checkBoxPACh1, checkBoxPACh2, checkBoxPACh3, checkBoxPACh4, checkBoxPACh5, checkBoxPACh6, checkBoxPACh7, checkBoxPACh8, checkBoxPACh9, checkBoxPACh10, checkBoxPACh11, checkBoxPACh12, checkBoxPACh13, checkBoxPACh14, checkBoxPACh15, checkBoxPACh16, checkBoxPACh17, checkBoxPACh18, checkBoxPACh19, checkBoxPACh20, checkBoxPACh21, checkBoxPACh22, checkBoxPACh23, checkBoxPACh24, checkBoxPACh25, checkBoxPACh26, checkBoxPACh27, checkBoxPACh28, checkBoxPACh29, checkBoxPACh30, checkBoxPACh31, checkBoxPACh32);
			for (Int32 i = 4; i < 8; i++)
			{
				tableLayoutPanelPASelection.RowStyles[i].SizeType = SizeType.Absolute;
				tableLayoutPanelPASelection.RowStyles[i].Height = 0;
			}

			lblLow = NewLabel("Low");
			lblHigh = NewLabel("High");
			arAudioVolTrackBar = NewVolTrackBar("arAudioVolTrackBar");
			checkBoxAudioMute = NewMuteCheckBox("checkBoxAudioMute");
			tableLayoutPanelAudioTools = NewToolsTable(lblLow, arAudioVolTrackBar, lblHigh, checkBoxAudioMute);
			progressBarAudio = new ProgressBar();
			progressBarAudio.Dock = DockStyle.Fill;
			tableLayoutPanelAudio = NewPageTable(progressBarAudio, tableLayoutPanelAudioTools, tableLayoutPanelAudioSelection);

			label7 = NewLabel("Low");
			label8 = NewLabel("High");
			arAudioVolTrackBar2 = NewVolTrackBar("arAudioVolTrackBar2");
			checkBoxAudioMute2 = NewMuteCheckBox("checkBoxAudioMute2");
			tableLayoutPanel10 = NewToolsTable(label7, arAudioVolTrackBar2, label8, checkBoxAudioMute2);
			progressBarAudio2 = new ProgressBar();
			progressBarAudio2.Dock = DockStyle.Fill;
			tableLayoutPanel7 = NewPageTable(progressBarAudio2, tableLayoutPanel10, tableLayoutPanel11);

			comboBoxPAModeSelection = new ComboBox();
			comboBoxPAModeSelection.Dock = DockStyle.Fill;
			comboBoxPAModeSelection.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxPAModeSelection.Items.Add(LangTranslator.Translate("Mic"));
			comboBoxPAModeSelection.SelectedIndex = 0;
			btnManagementPAFiles = new Button();
			btnManagementPAFiles.Dock = DockStyle.Fill;
			btnManagementPAFiles.BackgroundImage = Resources.ManagementAudio;
			btnManagementPAFiles.BackgroundImageLayout = ImageLayout.Zoom;
			btnManagementPAFiles.Click += new EventHandler(btnManagementPAFiles_Click);
			tableLayoutPanelPAModeSelection = NewTable(2, 1, comboBoxPAModeSelection, btnManagementPAFiles);
			tableLayoutPanelPAModeSelection.ColumnStyles[1].SizeType = SizeType.Absolute;
			tableLayoutPanelPAModeSelection.ColumnStyles[1].Width = 36;
			progressBarPAVol = new ProgressBar();
			progressBarPAVol.Dock = DockStyle.Fill;
			tableLayoutPanelPA = NewPageTable(progressBarPAVol, tableLayoutPanelPAModeSelection, tableLayoutPanelPASelection);
			tableLayoutPanelPA.RowStyles[1].Height = 32;
			tableLayoutPanelPA.Dock = DockStyle.Top;
			tableLayoutPanelPA.Height = 141;

			tabPageAudio = NewTabPage(LangTranslator.Translate("Audio"), tableLayoutPanelAudio);
			tabPageAudio2 = NewTabPage(LangTranslator.Translate("Audio"), tableLayoutPanel7);
			tabPagePA = NewTabPage(LangTranslator.Translate("PA"), tableLayoutPanelPA);
			tabControlMain = new TabControl();
			tabControlMain.Dock = DockStyle.Fill;
			tabControlMain.TabPages.AddRange(new TabPage[] { tabPageAudio, tabPageAudio2, tabPagePA });

			tableLayoutPanelMain = NewTable(1, 3, siteListComboBox, checkBoxEnabled, tabControlMain);
			tableLayoutPanelMain.RowStyles[0] = new RowStyle(SizeType.Absolute, 28);
			tableLayoutPanelMain.RowStyles[1] = new RowStyle(SizeType.Absolute, 26);
			tableLayoutPanelMain.RowStyles[2] = new RowStyle(SizeType.Percent, 100);

			audioLevelTimer = new Timer(components);
			audioLevelTimer.Interval = 200;
			audioLevelTimer.Tick += new EventHandler(audioLevelTimer_Tick);
			toolTipMain = new ToolTip(components);

			Controls.Add(tableLayoutPanelMain);
			Name = "AudioCtrlEx";
			Size = new Size(240, 330);
			ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			// The container owns the level timer and the tooltip, so disposing it frees both; a
			// finalizer call, with disposing false, only reaches the base.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private static CheckBox NewChannelCheckBox(String name, EventHandler click)
		{
			CheckBox checkBox = new CheckBox();
			checkBox.Name = name;
			// Button appearance turns the box into a toggle; its Click handler fires on user
			// clicks but not when code sets Checked.
			checkBox.Appearance = Appearance.Button;
			checkBox.Dock = DockStyle.Fill;
			checkBox.Margin = new Padding(1);
			checkBox.TextAlign = ContentAlignment.MiddleCenter;
			checkBox.Click += click;
			return checkBox;
		}

		private CheckBox NewMuteCheckBox(String name)
		{
			CheckBox checkBox = NewChannelCheckBox(name, new EventHandler(checkBoxAudioMute_Click));
			checkBox.ImageAlign = ContentAlignment.MiddleCenter;
			return checkBox;
		}

		private TrackBar NewVolTrackBar(String name)
		{
			// Steps of 10 on the 0-100 volume scale.
			TrackBar trackBar = new TrackBar();
			trackBar.Name = name;
			trackBar.Dock = DockStyle.Fill;
			trackBar.Maximum = 10;
			trackBar.TickStyle = TickStyle.None;
			trackBar.Scroll += new EventHandler(arAudioVolTrackBar_Scroll);
			return trackBar;
		}

		private static Label NewLabel(String text)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Anchor = AnchorStyles.Left;
			label.Text = LangTranslator.Translate(text);
			return label;
		}

		private static TabPage NewTabPage(String text, Control content)
		{
			TabPage tabPage = new TabPage(text);
			tabPage.Controls.Add(content);
			return tabPage;
		}

		/// <summary>
		/// A grid of equal cells filled row by row.
		/// </summary>
		private static TableLayoutPanel NewTable(Int32 columns, Int32 rows, params Control[] cells)
		{
			TableLayoutPanel table = new TableLayoutPanel();
			table.Dock = DockStyle.Fill;
			table.Margin = new Padding(0);
			table.ColumnCount = columns;
			table.RowCount = rows;
			for (Int32 i = 0; i < columns; i++)
				table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / columns));
			for (Int32 i = 0; i < rows; i++)
				table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / rows));
			for (Int32 i = 0; i < cells.Length; i++)
				table.Controls.Add(cells[i], i % columns, i / columns);
			return table;
		}

		private static TableLayoutPanel NewToolsTable(Label low, TrackBar volume, Label high, CheckBox mute)
		{
			TableLayoutPanel table = NewTable(4, 1, low, volume, high, mute);
			table.ColumnStyles[0] = new ColumnStyle(SizeType.AutoSize);
			table.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 100);
			table.ColumnStyles[2] = new ColumnStyle(SizeType.AutoSize);
			// 44 px matches the 44 px tools row from NewPageTable, so the mute button comes out
			// square.
			table.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 44);
			return table;
		}

		/// <summary>
		/// A page: its level bar, its tools row and its channel grid, one above the other.
		/// </summary>
		private static TableLayoutPanel NewPageTable(ProgressBar level, Control tools, Control channels)
		{
			TableLayoutPanel table = NewTable(1, 3, level, tools, channels);
			table.RowStyles[0] = new RowStyle(SizeType.Absolute, 16);
			table.RowStyles[1] = new RowStyle(SizeType.Absolute, 44);
			table.RowStyles[2] = new RowStyle(SizeType.Percent, 100);
			return table;
		}
	}
}
