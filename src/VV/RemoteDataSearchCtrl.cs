/*
 * A search panel that collects a time range, a keyword with case and whole-word options, a data
 * type (POS or video comment) and a set of cameras, then raises OnSearchStartEvent so the host can
 * run the search and write matches to the file at REPROT_LOG_PATH. After a successful request the
 * panel stays disabled until the host calls UpdateSearchResult, which parses that file into
 * m_searchResultItemList and then fills the list view on the UI thread. Choosing a row raises
 * OnSearchStartPlayBack with its time and camera. The host is expected to call SetCameraList,
 * SetSupportFunction, SetVideoCommentHistoryManager and InitSelection before searching. The camera
 * checkbox positions serve as camera indices throughout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using LangTranslationLib;
using MelveTix;
using VV.VideoComment;
using System.Xml.Serialization;

namespace VV
{
	public partial class RemoteDataSearchCtrl : UserControl
	{
		/// <summary>
		/// The same field is handed to the search handler as its data argument and later read by
		/// ConvertResultToSearchResultItemList, so the writer and the reader always use whatever
		/// value it holds at call time.
		/// </summary>
		public String REPROT_LOG_PATH = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "POSSearchLog.txt";
		/// <summary>
		/// Invariant culture keeps the "HH:mm:ss:fff dd/MM/yyyy" timestamps identical when
		/// formatted here and parsed from the result file, whatever the user's locale.
		/// </summary>
		private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
		/// <summary>
		/// Holds the start time of the last playback request; it is set to DateTime.Now when the
		/// selected row's time cannot be parsed.
		/// </summary>
		private DateTime m_playStartDateTime = new DateTime();
		/// <summary>
		/// The handler gets the data type, range, keyword, camera bitmask, filter options and
		/// result file path, and must set isSuccess to true by ref when the request is accepted;
		/// otherwise the previous results are restored.
		/// </summary>
		public delegate void SearchStartEvent(
				object sender, SDKContainer.SearchDataInfoTypes searchDataInfoType, DateTime startDateTime, DateTime stopDateTime, string keyword, ulong camNum, SDKContainer.SearchComPortDataOptions searchFilterOption, string data, ref bool isSuccess);
		public event SearchStartEvent OnSearchStartEvent;

		/// <summary>
		/// camIndex is one-based: PlaybackSelectedResult passes the zero-based row camera index
		/// plus one.
		/// </summary>
		public delegate void SearchStartPlayBack(object sender, DateTime startDateTime, int camIndex);
		public event SearchStartPlayBack OnSearchStartPlayBack;
		/// <summary>
		/// A result-file line whose first comma-separated field equals this marker, and which has
		/// more than four fields, starts a new result record.
		/// </summary>
		private const string POS_HEADER = "[GarraRex_HEADER_@$]";

		/// <summary>
		/// Joins continuation lines into a record's description, so multi-line data fits in one
		/// list cell.
		/// </summary>
		private const string DOWNWARD_ARROW_UNICODE_CHAR = "↓";
		/// <summary>
		/// Filled by the file parser and shown by UpdateListView; GetSearchResultItemList hands out
		/// this same list, not a copy.
		/// </summary>
		private List<SearchResultItem> m_searchResultItemList = new List<SearchResultItem>();
		/// <summary>
		/// CamIndex is zero-based and indexes the camera checkbox panel; StartDateTime has
		/// millisecond precision from the file.
		/// </summary>
		public class SearchResultItem
		{
			public DateTime StartDateTime;
			public int CamIndex;
			public string Description;
		}
		/// <summary>
		/// True from a successful search request until the list is refreshed; UpdateSearchResult
		/// ignores calls while it is false.
		/// </summary>
		private bool m_isRequestComportData = false;
		private VideoCommentHistoryManager m_videoCommentHistoryManager;
		private Button[] m_videoCommentPresetBtnList;
		public RemoteDataSearchCtrl()
		{
			this.InitializeComponent();
			// Button order must match the order of the array returned by GetPresetComment, because
			// button i shows and fills comment[i].
			this.m_videoCommentPresetBtnList = new Button[] { this.btnVideoCommentPreset1, this.btnVideoCommentPreset2, this.btnVideoCommentPreset3, this.btnVideoCommentPreset4, this.btnVideoCommentPreset5, this.btnVideoCommentPreset6 };
			
		}

		//20150916 Add setVideoCommentProperty
		public void SetVideoCommentHistoryManager(VideoCommentHistoryManager videoCommentHistoryManager)
		{
			m_videoCommentHistoryManager = videoCommentHistoryManager;
		}

		private bool m_isSupportPosUseUtf = false;

		/// <summary>
		/// POS takes precedence when both types are supported; if neither is, the radio buttons
		/// keep their previous checked state. The UTF flag selects UTF-8 instead of the system
		/// default code page when the result file is read.
		/// </summary>
		public void SetSupportFunction(bool isSupportPOS, bool isSupportVideoComment, bool isSupportPosUseUtf)
		{
			m_isSupportPosUseUtf = isSupportPosUseUtf;
			this.radioButtonPOS.Enabled = isSupportPOS;
			this.radioButtonVideoComment.Enabled = isSupportVideoComment;
			m_searchResultItemList.Clear();
			this.reportListView.Items.Clear();

			if (isSupportPOS)
			{
				this.radioButtonPOS.Checked = true;
			}
			else if (isSupportVideoComment)
			{
				this.radioButtonVideoComment.Checked = true;
			}
		}

		/// <summary>
		/// The checkboxes are appended to the panel, and their position there becomes the camera
		/// index used in the search mask and in result rows. An index of -1 checks every camera;
		/// any other value checks only that position.
		/// </summary>
		public void SetCameraList(CheckBox[] cameraCheckBoxList, int selectedCamIndex)
		{
			this.flowLayoutPanelSearchCamSelection.Controls.AddRange(cameraCheckBoxList);
			if (selectedCamIndex == -1)
			{
				btnSearchCameraAll_Click(this, null);
				return;
			}
			else
			{
				for (int i = 0; i < flowLayoutPanelSearchCamSelection.Controls.Count; i++)
				{
					if (i == selectedCamIndex)
					{
						((CheckBox)flowLayoutPanelSearchCamSelection.Controls[i]).Checked = true;
					}
					else
					{
						((CheckBox)flowLayoutPanelSearchCamSelection.Controls[i]).Checked = false;
					}
				}
			}
		}
		/// <summary>
		/// Same selection rule as SetCameraList, applied to the checkboxes already in the panel.
		/// </summary>
		public void UpdatedCameraList(int selectedCamIndex)
		{
			if (selectedCamIndex == -1)
			{
				btnSearchCameraAll_Click(this, null);
				return;
			}
			else
			{
				for (int i = 0; i < flowLayoutPanelSearchCamSelection.Controls.Count; i++)
				{
					if (i == selectedCamIndex)
					{
						((CheckBox)flowLayoutPanelSearchCamSelection.Controls[i]).Checked = true;
					}
					else
					{
						((CheckBox)flowLayoutPanelSearchCamSelection.Controls[i]).Checked = false;
					}
				}
			}
		}

		/// <summary>
		/// Validates the inputs, builds a camera bitmask and filter options, clears the previous
		/// results, disables the panel and raises OnSearchStartEvent. The panel is re-enabled here
		/// only when the request fails or throws.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			try
			{
				ArrayList camSelectedList = new ArrayList();
				// Rebuilding from components drops the sub-second part the picker may carry, so
				// both bounds are whole seconds.
				DateTime startDateTime = new DateTime(dateTimePickerSearchStartDateTime.Value.Year, dateTimePickerSearchStartDateTime.Value.Month, dateTimePickerSearchStartDateTime.Value.Day, dateTimePickerSearchStartDateTime.Value.Hour, dateTimePickerSearchStartDateTime.Value.Minute, dateTimePickerSearchStartDateTime.Value.Second);
				DateTime endDateTime = new DateTime(dateTimePickerSearchEndDateTime.Value.Year, dateTimePickerSearchEndDateTime.Value.Month, dateTimePickerSearchEndDateTime.Value.Day, dateTimePickerSearchEndDateTime.Value.Hour, dateTimePickerSearchEndDateTime.Value.Minute, dateTimePickerSearchEndDateTime.Value.Second);
				// Equal start and end is rejected too, so the range always has a positive length.
				if (startDateTime >= endDateTime)
				{
					MessageBox.Show(LangTranslator.Translate("Invalid time period"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
                //20150916 Add key word size check
                if(comboBoxSearchKeyword.Text.Length > 20)
                {
                    // A keyword of exactly 20 characters passes; only 21 or more is rejected.
                    MessageBox.Show(LangTranslator.Translate("Key word should be less than 20 characters"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
				
				// The counter advances for every checkbox, hidden or not, so i stays equal to the
				// panel position; only boxes that are both checked and visible are selected.
				int i = 0;
				camSelectedList.Clear();
				foreach (CheckBox rb in flowLayoutPanelSearchCamSelection.Controls)
				{
					if (rb.Checked == true && rb.Visible == true)
					{
						camSelectedList.Add(i);
					}
					++i;
				}
				if (camSelectedList.Count < 1)
				{
					MessageBox.Show(LangTranslator.Translate("Please select at least 1 camera"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				string startDateTimeStr = startDateTime.ToString("HH:mm:ss:fff dd/MM/yyyy", m_cultureInfo);
				string endDateTimeStr = endDateTime.ToString("HH:mm:ss:fff dd/MM/yyyy", m_cultureInfo);
				AsyncLogWriter.logMessage(this, "Search data startTime=" + startDateTimeStr);


				// Bit n of the mask is camera n; for example cameras 0 and 2 give a string ending
				// in "101", so camsNum is 5. The string length is Global.MAX_NUM_OF_CAM_IN_A_NXR,
				// which must not exceed 64 for Convert.ToUInt64.
				string camMaskStr = GenerateCameraMaskBinary(camSelectedList);
				ulong camsNum = Convert.ToUInt64(camMaskStr, 2);


				SDKContainer.SearchComPortDataOptions searchFilterOption = new SDKContainer.SearchComPortDataOptions();
				searchFilterOption.isCaseSensitive = caseSensitiveChkBox.Checked;
				searchFilterOption.isWholeWordOnly = wholeWordChkBox.Checked;

				// Set before the event is raised so that an UpdateSearchResult call made from
				// inside the handler is not ignored.
				this.m_isRequestComportData = true;

				// Old results are cleared and the panel disabled before the handler runs, so that
				// results it reports are kept. Both are restored if the request fails.
				List<SearchResultItem> previousResultItemList = new List<SearchResultItem>(this.m_searchResultItemList);
				this.m_searchResultItemList.Clear();
				ControlUIButtons(false);

				bool isSuccess = false;
				// POS is the default when neither radio button is checked.
				SDKContainer.SearchDataInfoTypes searchDataInfoType = SDKContainer.SearchDataInfoTypes.POS;
				if (this.radioButtonPOS.Checked)
				{
					searchDataInfoType = SDKContainer.SearchDataInfoTypes.POS;
				}
				else if (this.radioButtonVideoComment.Checked)
				{
					searchDataInfoType = SDKContainer.SearchDataInfoTypes.Comment;
				}

				if (OnSearchStartEvent != null)
				{
					OnSearchStartEvent(this, searchDataInfoType, startDateTime, endDateTime, comboBoxSearchKeyword.Text, camsNum, searchFilterOption, REPROT_LOG_PATH, ref isSuccess);
				}
				// Restores the results held before the request and re-enables the panel, so a
				// rejected search leaves the display as it was.
				if (!isSuccess)
				{
					this.m_isRequestComportData = false;
					this.m_searchResultItemList.Clear();
					this.m_searchResultItemList.AddRange(previousResultItemList);
					ControlUIButtons(true);
					return;
				}

				// The panel stays disabled until UpdateListView re-enables it.

			}
			catch (Exception ex)
			{
				AsyncLogWriter.logCatch(this, ex);
				ControlUIButtons(true);
			}
		}

		/// <summary>
		/// Builds the mask from the highest camera index down, so the leftmost character is the
		/// highest camera; indices at or above MAX_NUM_OF_CAM_IN_A_NXR are left out.
		/// </summary>
		private string GenerateCameraMaskBinary(ArrayList cameralist)
		{
			string returnMask = string.Empty;
			for (int idx = (Global.MAX_NUM_OF_CAM_IN_A_NXR - 1); idx >= 0; idx--)
			{
				if (cameralist.Contains(idx))
					returnMask += "1";
				else
					returnMask += "0";
			}
			return returnMask;
		}

		/// <summary>
		/// Sets the range to today from 00:00:00 to 23:59:59. The start is assigned first so its
		/// ValueChanged handler can lower the end picker's MinDate before the end value is
		/// assigned.
		/// </summary>
		public void InitSelection(DateTime recordingLogRangeStartDateTime, DateTime recordingLogRangeEndDateTime)
		{
			this.dateTimePickerSearchStartDateTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
			this.dateTimePickerSearchEndDateTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
			this.dateTimePickerSearchEndDateTime.MinDate = this.dateTimePickerSearchStartDateTime.Value;
			this.comboBoxSearchKeyword.Focus();
			ControlUIButtons(true);
		}

		/// <summary>
		/// Can be called from any thread: the file is parsed on the calling thread and the list
		/// view is updated on the UI thread through BeginInvoke. With isReady false nothing is
		/// parsed, so the list cleared before the request is shown as empty.
		/// </summary>
		public void UpdateSearchResult(bool isReady)
		{
			if (m_isRequestComportData)
			{
				if (isReady)
				{
					ConvertResultToSearchResultItemList();
				}

				if (this.InvokeRequired)
				{
					this.BeginInvoke(new MethodInvoker(UpdateListViewControl));
				}
				else
				{
					UpdateListViewControl();
				}
			}

		}

		/// <summary>
		/// On failure the request flag is cleared here, because UpdateListView returns before
		/// clearing it.
		/// </summary>
		private void UpdateListViewControl()
		{
			if (!UpdateListView())
			{
				MessageBox.Show(LangTranslator.Translate("Error! Please try again!"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				m_isRequestComportData = false;
				this.progressBarSearchResult.Style = ProgressBarStyle.Blocks;
			}
		}

		/// <summary>
		/// The playback button and the progress bar both fill the same area and the button sits in
		/// front, so hiding it while busy shows the marquee bar.
		/// </summary>
		public void ControlUIButtons(bool enable)
		{
			this.panelSearchSelection.Enabled = enable;
			if (enable)
			{
				this.progressBarSearchResult.Style = ProgressBarStyle.Blocks;
				btnPlayback.Visible = true;
			}
			else
			{
				this.progressBarSearchResult.Style = ProgressBarStyle.Marquee;
				btnPlayback.Visible = false;
			}
		}

		public List<SearchResultItem> GetSearchResultItemList()
		{
			return this.m_searchResultItemList;
		}

		/// <summary>
		/// Reads the result file and appends one item per header line: field 2 is the timestamp,
		/// field 3 the camera index, and fields 4 onward are joined back with commas. Each
		/// non-header line that follows is added to that item's description after a "↓". For
		/// example, a header with "A,B" followed by lines "x" and "y" yields "A,B↓x↓y↓". Any
		/// exception, such as a missing file or a bad timestamp, ends parsing and keeps the items
		/// already added.
		/// </summary>
		private void ConvertResultToSearchResultItemList()
		{
			try
			{
				//20150916 Add POS multiple language support
				Encoding codePage = Encoding.GetEncoding(0);
				if (m_isSupportPosUseUtf)
				{
					codePage = Encoding.UTF8;
				}

				using (System.IO.FileStream fs = new FileStream(REPROT_LOG_PATH, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					using (System.IO.StreamReader sr = new StreamReader(fs, codePage))
					{
						string tempData;
						string bufferLogData = string.Empty;
						bool bDataExists = false;
						// This placeholder's Description stays null until a header is seen, so a
						// file with no header lines throws at the final check and the catch leaves
						// the list unchanged.
						SearchResultItem tempSearchResultItem = new SearchResultItem();
						string[] lines;
						string tempTimestamp = string.Empty;
						while ((tempData = sr.ReadLine()) != null)
						{
							//20150916 Remove sring started with  "//" for the case that DAP log is used.
							if (tempData.IndexOf("//") == 0)
							{
								continue;
							}


							lines = tempData.Split(new char[] { ',' });
							if (lines.Length > 4 && lines[0] == POS_HEADER)
							{
								if (!bDataExists)
								{
									tempSearchResultItem = new SearchResultItem();
									tempSearchResultItem.StartDateTime = DateTime.ParseExact(lines[2], "HH:mm:ss:fff dd/MM/yyyy", m_cultureInfo);
									tempSearchResultItem.CamIndex = Convert.ToInt32(lines[3]);
									tempSearchResultItem.Description = "";
									for (int i = 4; i < lines.Length; i++)
									{
										tempSearchResultItem.Description += lines[i];
										tempSearchResultItem.Description += ",";
									}
									// Drops the trailing comma added after the last field.
									tempSearchResultItem.Description = tempSearchResultItem.Description.Substring(0, tempSearchResultItem.Description.Length - 1);
								}
								// A second or later header first completes the pending item with
								// its buffered lines and adds it, then starts the next item from
								// this line.
								if (bDataExists)
								{
									bDataExists = false;
									tempSearchResultItem.Description += DOWNWARD_ARROW_UNICODE_CHAR + bufferLogData;
									this.m_searchResultItemList.Add(tempSearchResultItem);

									tempSearchResultItem = new SearchResultItem();
									tempSearchResultItem.StartDateTime = DateTime.ParseExact(lines[2], "HH:mm:ss:fff dd/MM/yyyy", m_cultureInfo);
									tempSearchResultItem.CamIndex = Convert.ToInt32(lines[3]);
									tempSearchResultItem.Description = "";
									for (int i = 4; i < lines.Length; i++)
									{
										tempSearchResultItem.Description += lines[i];
										tempSearchResultItem.Description += ",";
									}
									tempSearchResultItem.Description = tempSearchResultItem.Description.Substring(0, tempSearchResultItem.Description.Length - 1);
									bufferLogData = string.Empty;
								}
								bDataExists = true;
							}
							else
							{
								// Any other line, including a marker line with four or fewer
								// fields, is buffered for the current item; lines before the first
								// header end up on the first item.
								bufferLogData += tempData + DOWNWARD_ARROW_UNICODE_CHAR;
							}
						}

						// Adds the last pending item, which no later header completed.
						if (!tempSearchResultItem.Description.Equals(string.Empty) || !bufferLogData.Equals(string.Empty))
						{
							tempSearchResultItem.Description += DOWNWARD_ARROW_UNICODE_CHAR + bufferLogData;
							this.m_searchResultItemList.Add(tempSearchResultItem);
						}
					}
				}

			}
			catch
			{
				//do nothing
			}
		}

		/// <summary>
		/// Rebuilds the rows from m_searchResultItemList, with the camera name taken from the
		/// checkbox at CamIndex. A CamIndex outside the panel throws, and the method returns false.
		/// The panel is re-enabled first, even if building the rows then fails.
		/// </summary>
		public bool UpdateListView()
		{
			try
			{
				ControlUIButtons(true);
				reportListView.Items.Clear();
				reportListView.BeginUpdate();

				ListViewItem[] items = new ListViewItem[m_searchResultItemList.Count];
				for (int i = 0; i < m_searchResultItemList.Count; i++)
				{
					ListViewItem item = new ListViewItem();
					item.Tag = Convert.ToInt32(m_searchResultItemList[i].CamIndex);
					// This format must match the one PlaybackSelectedResult uses to parse the
					// first column back.
					item.Text = m_searchResultItemList[i].StartDateTime.ToString("yyyy-MM-dd HH:mm:ss", m_cultureInfo);
					item.SubItems.Add(this.flowLayoutPanelSearchCamSelection.Controls[m_searchResultItemList[i].CamIndex].Text);
					item.SubItems.Add(m_searchResultItemList[i].Description);
					item.ToolTipText = m_searchResultItemList[i].Description;
					items[i] = item;
				}

				reportListView.Items.AddRange(items);

				reportListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

				if (reportListView.Items.Count == 0)
				{
					MessageBox.Show(LangTranslator.Translate("No record can be found."), LangTranslator.Translate("Search result"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					//sort the report 
					reportListView.SortColumn = 0;
				}
			}
			catch (Exception e)
			{
				AsyncLogWriter.logCatch(this, e);
				reportListView.EndUpdate();
				return false;
			}


			this.m_isRequestComportData = false;
			this.progressBarSearchResult.Style = ProgressBarStyle.Blocks;

			reportListView.EndUpdate();
			return true;
		}

		/// <summary>
		/// Turns a result-file timestamp into "dd/MM/yyyy HH:mm:ss", dropping milliseconds;
		/// ParseExact throws on text in any other shape.
		/// </summary>
		private string ConvertDateTimeFormat(string inputValue)
		{
			DateTime dt = DateTime.ParseExact(inputValue, "HH:mm:ss:fff dd/MM/yyyy", m_cultureInfo);

			string outputValue = dt.ToString("dd/MM/yyyy HH:mm:ss", m_cultureInfo);

			return outputValue;
		}

		private void reportListView_DoubleClick(object sender, EventArgs e)
		{
			PlaybackSelectedResult();
		}

		/// <summary>
		/// Returns the first index whose camera matches and whose start lies in the half-open range
		/// [startDateTime, endDateTime), or -1. For example, a range 10:00 to 10:05 matches 10:00
		/// but not 10:05.
		/// </summary>
		public static int GetSearchResultIndexExistInSearchResultItemList(List<SearchResultItem> searchResultItemList, int camIndex, DateTime startDateTime, DateTime endDateTime)
		{
			for (int i = 0; i < searchResultItemList.Count; i++)
			{
				if (searchResultItemList[i].CamIndex == camIndex)
				{
					if (startDateTime.CompareTo(searchResultItemList[i].StartDateTime) <= 0 && (endDateTime.CompareTo(searchResultItemList[i].StartDateTime) > 0))
					{
						return i;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Checks every box, including hidden ones; btnSearch_Click still skips the hidden ones.
		/// </summary>
		private void btnSearchCameraAll_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < flowLayoutPanelSearchCamSelection.Controls.Count; i++)
			{
				((CheckBox)this.flowLayoutPanelSearchCamSelection.Controls[i]).Checked = true;
			}
		}

		//20150916 Video comment preset button
		#region video comment

		private void radioButtonVideoComment_CheckedChanged(object sender, EventArgs e)
		{
			//show the preset comment buttons only when video comment is checked
			for (int i = 0; i < m_videoCommentPresetBtnList.Length; i++)
			{
				// The preset buttons are visible only in video-comment mode.
				m_videoCommentPresetBtnList[i].Visible = radioButtonVideoComment.Checked;
			}

			//if Video comment is checked, display preset comment buttion on GUI
			if (radioButtonVideoComment.Checked == true)
			{
				for (int i = 0; i < m_videoCommentPresetBtnList.Length; i++)
				{
					// m_videoCommentHistoryManager must be set before this option is checked, and
					// the returned array needs an entry for each of the six buttons.
					string[] comment = m_videoCommentHistoryManager.GetPresetComment();
					//if the preset comment is not "", set the button on GUI

					if (comment != null)
					{
						// An empty preset disables its button; a null array leaves every button's
						// enabled state as it was.
						if (comment[i] != "")
						{
							//turn the button enable
							m_videoCommentPresetBtnList[i].Enabled = true;
							toolTipVideoCommentPreset.SetToolTip(m_videoCommentPresetBtnList[i], comment[i]);
						}
						//else turn the button invalid
						else
						{
							m_videoCommentPresetBtnList[i].Enabled = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// All six preset buttons share this handler, which finds the clicked button by reference
		/// and copies its preset into the keyword box.
		/// </summary>
		private void btnVideoCommentPreset1_Click(object sender, EventArgs e)
		{
			string[] presetComment = m_videoCommentHistoryManager.GetPresetComment();

			for (int i = 0; i < m_videoCommentPresetBtnList.Length; i++)
			{
				if (sender == m_videoCommentPresetBtnList[i])
				{
					comboBoxSearchKeyword.Text = presetComment[i];
				}
			}
			

		}
		#endregion

		private void btnSearchCamClear_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < flowLayoutPanelSearchCamSelection.Controls.Count; i++)
			{
				((CheckBox)this.flowLayoutPanelSearchCamSelection.Controls[i]).Checked = false;
			}
		}


		/// <summary>
		/// Keeps the end picker's MinDate equal to the start. When the start moves later, the end
		/// is reset to 23:59:59 on the start's day; for example, a start of 08:00 yields MinDate
		/// 08:00 and an end of 23:59:59 that day. When the start moves earlier, the end value is
		/// kept.
		/// </summary>
		private void dateTimePickerSearchStartDateTime_ValueChanged(object sender, EventArgs e)
		{
			if (this.dateTimePickerSearchStartDateTime.Value < this.dateTimePickerSearchEndDateTime.MinDate)
			{
				this.dateTimePickerSearchEndDateTime.MinDate = this.dateTimePickerSearchStartDateTime.Value;
			}
			else if (this.dateTimePickerSearchStartDateTime.Value > this.dateTimePickerSearchEndDateTime.MinDate)
			{
				this.dateTimePickerSearchEndDateTime.MinDate = this.dateTimePickerSearchStartDateTime.Value;
				this.dateTimePickerSearchEndDateTime.Value = new DateTime(this.dateTimePickerSearchStartDateTime.Value.Year, this.dateTimePickerSearchStartDateTime.Value.Month, this.dateTimePickerSearchStartDateTime.Value.Day, 23, 59, 59);
			}


		}

		#region 20151014 add video comment
		/// <summary>
		/// Refreshes the enabled state and tooltips of the preset buttons without changing their
		/// visibility, and does nothing until both the button array and the manager exist.
		/// </summary>
		public void ReloadPresetVideoCommentGui()
		{
			//if video comment is checked and the manager exists
			if (this.radioButtonVideoComment.Checked && m_videoCommentPresetBtnList!=null && m_videoCommentHistoryManager!=null)
			{
				for (int i = 0; i < m_videoCommentPresetBtnList.Length; i++)
				{
					string[] comment = m_videoCommentHistoryManager.GetPresetComment();
					//if the preset comment is not "", set the button on GUI

					if (comment != null)
					{
						if (comment[i] != "")
						{
							//turn the button enable
							m_videoCommentPresetBtnList[i].Enabled = true;
							toolTipVideoCommentPreset.SetToolTip(m_videoCommentPresetBtnList[i], comment[i]);
						}
						//else turn the button invalid
						else
						{
							m_videoCommentPresetBtnList[i].Enabled = false;
						}
					}
				}
			}
		}
		#endregion


		/// <summary>
		/// Presets may change while the control is hidden, so they are reloaded each time it
		/// becomes visible.
		/// </summary>
		private void RemoteDataSearchCtrl_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible == true)
			{
				ReloadPresetVideoCommentGui();
			}
		}
		private void btnPlayback_Click(object sender, EventArgs e)
		{
			PlaybackSelectedResult();
		}

		/// <summary>
		/// Parses the selected row's start time from the first column and raises playback with the
		/// camera number. If the text does not parse, the error is logged and no event is raised.
		/// </summary>
		private void PlaybackSelectedResult()
		{
			if (this.reportListView.SelectedItems.Count < 1)
			{
				MessageBox.Show(LangTranslator.Translate("Please select an item!"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			string timeStamp = reportListView.SelectedItems[0].SubItems[0].Text;
			bool isOK = false;
			m_playStartDateTime = EnvironmentManager.ConvertDateTimeStringToDateTime(timeStamp, "yyyy-MM-dd HH:mm:ss", out isOK);
			if (!isOK)
			{
				//error message box
				m_playStartDateTime = DateTime.Now;
				AsyncLogWriter.logError(this, "The input string " + timeStamp + " for DateTime Convertion is invalid");
				return;
			}

			// Tag holds the zero-based camera index as a boxed int set in UpdateListView.
			int camIndex = (int)this.reportListView.SelectedItems[0].Tag;

			if (OnSearchStartPlayBack != null)
			{
				OnSearchStartPlayBack(this, this.m_playStartDateTime, camIndex + 1);
			}

		}
	}
}
