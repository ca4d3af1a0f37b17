/*
 * Drives footage-extraction schedules from the form's buttons through m_footageExtractionManager
 * and raises events that the hosting code handles. The start button either builds a new schedule
 * from the form controls (BeginAddSchedule) or reloads the pending one at m_selectedScheduleIndex
 * (BeginSchedule), and both end by raising OnAddScheduleEvent with a flag telling which path was
 * taken. State is shared through m_selectedFootageExtractionInfo, m_selectedScheduleIndex,
 * CurrentFootageExtractionFormStatus and m_footageExtractionList, which is read and written under
 * m_lockFootageExtractionList. During a run the host calls back into the public methods for
 * confirmation dialogs, progress and extra-file insertion, and finally HandleExtractionStatus,
 * which either chains the next batch schedule through m_nextScheduleStartTimer or clears the list.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

using System.Text;

using GlacialComponents.Controls;

using LangTranslationLib;


namespace FootageExtractionCtrl
{
	partial class FootageExtractionCtrl
	{
		#region Helper Methods - Update schedule status based on event callback
		/// <summary>
		/// Passes Waiting and then GotExtractionInfo, each paired with WaitingWhenScheduleStarted,
		/// to SetStateOfAllSchedule; the start button calls it just before BeginSchedule when the
		/// list already holds schedules.
		/// </summary>
		private void UpdateScheduleStatusWhenItIsNotStarted()
		{
			m_footageExtractionManager.SetStateOfAllSchedule(FootageExtractionManager.FootageExtractionState.Waiting,
																						FootageExtractionManager.FootageExtractionState.WaitingWhenScheduleStarted);

			m_footageExtractionManager.SetStateOfAllSchedule(FootageExtractionManager.FootageExtractionState.GotExtractionInfo,
																						FootageExtractionManager.FootageExtractionState.WaitingWhenScheduleStarted);
		}
		#endregion

		#region Helper Methods - btnStartExtraction_Click
		/// <summary>
		/// Linear scan that stops at the first checked camera; an empty selection array returns
		/// false.
		/// </summary>
		private bool CheckIsAnyCamSelected()
		{
			for (int i = 0; i < m_selectedFootageExtractionInfo.CamSelectionList.Length; ++i)
			{
				if (m_selectedFootageExtractionInfo.CamSelectionList[i])
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// One button with two roles chosen by status: in WaitingForExtraction it starts or
		/// resumes, in Extracting, GettingExtractionInfo or WaitingForConvertion it pauses, and in
		/// any other status a click does nothing.
		/// </summary>
		private void btnStartExtraction_Click(object sender, EventArgs e)
		{
			if (CurrentFootageExtractionFormStatus == FootageExtractionFormStatus.WaitingForExtraction)
			{
				// check user at least select one camera
				if (!CheckIsAnyCamSelected())
				{
					MessageBox.Show(LangTranslator.Translate("Please select at least one camera for footage extraction."),
										LangTranslator.Translate("Error"),
										MessageBoxButtons.OK,
										MessageBoxIcon.Hand);
					return;
				}

				// Read before the branches so that BeginSchedule, further down, loads this
				// schedule from the list.
				m_selectedScheduleIndex = m_footageExtractionManager.GetIncompletedFootageExtractionScheduleIndex();
				// check any incomepleted footage extraction task
				if (m_footageExtractionManager.GetIsAnyIncompletedFootageExtractionSchedule())
				{
					// Exactly one of the resumed or started events can fire; with an empty list
					// neither fires here and the add path raises OnAddScheduleEvent instead.
					if (OnFootageExtractionResumedEvent != null)
					{
						OnFootageExtractionResumedEvent(this, m_currentSiteObj.SiteID);
					}
				}
				else if (OnFootageExtractionStartedEvent != null &&
							glacialListExtractionList.Items.Count != 0)
				{
					OnFootageExtractionStartedEvent(this, m_currentSiteObj.SiteID);
				}

				// just call begin add footage extraction
				if (glacialListExtractionList.Items.Count == 0)
				{
					// An empty list means a single direct extraction, so batch mode is off;
					// HandleExtractionStatus then offers to open the folder when it finishes
					// instead of looking for another schedule.
					m_selectedFootageExtractionInfo.IsBatchMode = false;
					this.BeginAddSchedule();
					return;
				}
				else
				{
					// Schedule states are updated before BeginSchedule raises OnAddScheduleEvent,
					// so the host sees them already changed.
					this.UpdateScheduleStatusWhenItIsNotStarted();
					this.BeginSchedule();
				}
			}
			else if (CurrentFootageExtractionFormStatus == FootageExtractionFormStatus.Extracting ||
								CurrentFootageExtractionFormStatus == FootageExtractionFormStatus.GettingExtractionInfo ||
								CurrentFootageExtractionFormStatus == FootageExtractionFormStatus.WaitingForConvertion)
			{
				String msg = LangTranslator.Translate("Are you sure to pause the current footage extraction now?");

				// if the site does not support resume feature
				if (CurrentFootageExtractionFormStatus == FootageExtractionFormStatus.WaitingForConvertion)
				{
					// WaitingForConvertion is tested first, so during conversion this warning is
					// shown even when the site supports resume.
					msg = LangTranslator.Translate("Convertion will start over after pausing, are you sure?");
				}
				else if (m_isSupportResume == false)
				{
					msg = LangTranslator.Translate("The site do not support resume from the last downloaded position, so extraction will start over after pausing, are you sure?");
				}

				// user wants to cancel
				if (MessageBox.Show(msg, LangTranslator.Translate("Warning"),
										MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					// The stop handling runs before the paused event is raised; with isPausedOnly
					// true it may set WaitingForStopping or
					// WaitingForStopAtPreparingWithoutResumeFeature.
					HandleFootageExtractionStoppedEvent(true);

					if (OnFootageExtractionPausedEvent != null)
					{
						OnFootageExtractionPausedEvent(this, m_currentSiteObj.SiteID);
					}
				}
			}
		}

		/// <summary>
		/// Reopens an existing schedule: sets status, refreshes the list, sets m_isBeginSchedule
		/// (read back by GetIsBeginSchedule) and raises OnAddScheduleEvent with true, whereas
		/// BeginAddSchedule passes false.
		/// </summary>
		private void BeginSchedule()
		{
			CurrentFootageExtractionFormStatus = FootageExtractionFormStatus.GettingExtractionInfo;

			UpdateGuiExtractionList(true);

			m_isBeginSchedule = true;

			lock (m_lockFootageExtractionList)
			{
				// The copy is taken under the lock because SetCurrentExtractionProgress and other
				// callbacks rewrite the same list entries.
				m_selectedFootageExtractionInfo = m_footageExtractionList[m_selectedScheduleIndex];

				m_isEnabledPasswordProtection = m_footageExtractionList[m_selectedScheduleIndex].SupportPasswordProtection;
			}

			// start to get info from server
			if (OnAddScheduleEvent != null)
			{
				// SiteID is stamped just before the event so the host always receives the current
				// site.
				m_selectedFootageExtractionInfo.SiteID = m_currentSiteObj.SiteID;
				OnAddScheduleEvent(this, m_selectedFootageExtractionInfo, true);
			}
		}

		/// <summary>
		/// Copies the form's controls into m_selectedFootageExtractionInfo, builds its batch folder
		/// path, refuses duplicates and folders that already hold files, and only then adds the
		/// schedule and raises OnAddScheduleEvent with false. On refusal nothing is added and the
		/// status is unchanged.
		/// </summary>
		private void BeginAddSchedule()
		{
			m_isBeginSchedule = false;

			m_selectedFootageExtractionInfo.SearchSizeInMB = (UInt32)numericUpDownMemorySize.Value;
			m_selectedFootageExtractionInfo.ExtractionLastState = FootageExtractionManager.FootageExtractionState.GettingExtractionInfo;
			m_selectedFootageExtractionInfo.IsNeedToConvertToAviFormat = radioButtonAviFormat.Checked;
			m_selectedFootageExtractionInfo.SupportPasswordProtection = checkBoxEnablePasswordProtection.Checked;	// password related
			if (m_isSupportQuickModeFrameInSecondOption)
			{
				// FrameInSecond is 0 when the site lacks the quick-mode option; either way it
				// becomes the last field of the folder name below.
				m_selectedFootageExtractionInfo.FrameInSecond = (Int32)numericUpDownQuickModeFrameInSecond.Value;
			}
			else
			{
				m_selectedFootageExtractionInfo.FrameInSecond = 0;
			}
			// add to list
			m_selectedScheduleIndex = m_footageExtractionManager.GetNumberOfFootageExtractionInfo();

			// create batch file name
			// check invalid path character
			String siteName = m_currentSiteObj.Name;
			// Each character that is invalid in a file name becomes a space, e.g. a site named
			// "Lobby:East" yields "Lobby East".
			foreach (char c in Path.GetInvalidFileNameChars())
			{
				siteName = siteName.Replace(c, ' ');
			}

			// Layout is <target>\<site>_<serial>_<start>_<end>_<cams>_<mode>_<fps>, with the mode
			// written as its enum's integer value; two selections that differ in any of these
			// fields get different folders.
			m_selectedFootageExtractionInfo.BatchFileFullPath = m_selectedFootageExtractionInfo.ExtractionTargetFullPath + Path.DirectorySeparatorChar + siteName +
																															"_" +  m_currentSiteObj.Serial_Num + "_" +
																															m_selectedFootageExtractionInfo.SearchStartDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORAMT_FOR_FILE_NAME) + "_" +
																															m_selectedFootageExtractionInfo.SearchEndDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORAMT_FOR_FILE_NAME) + "_" +
																															ConvertCamListToString(m_selectedFootageExtractionInfo.CamSelectionList, "_") + "_" +
																															((Int32)(m_selectedFootageExtractionInfo.ExtractionMode)).ToString() + "_" +
																															m_selectedFootageExtractionInfo.FrameInSecond;

			// Checked before the folder test, so a schedule already in the list gets this notice
			// and not the browse offer.
			if (IsFootageExtractionScheduleExists())
			{
				StringBuilder msg = new StringBuilder();
				msg.Append(LangTranslator.Translate("The footage extraction of time from"));
				msg.Append(" ");
				msg.Append(m_selectedFootageExtractionInfo.SearchStartDateTime.ToString());
				msg.Append(" ");
				msg.Append(LangTranslator.Translate("to"));
				msg.Append(" ");
				msg.Append(m_selectedFootageExtractionInfo.SearchEndDateTime.ToString());
				msg.Append(" ");
				msg.Append(LangTranslator.Translate("exists in the footage extraction list."));

				MessageBox.Show(msg.ToString(),
									LangTranslator.Translate("Message"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Asterisk);
				return;
			}


			// If the folder already has files the user may open it in Explorer, but either answer
			// returns without adding the schedule.
			if (IsFootageExtractionFolderExistsAndHaveFiles())
			{
				StringBuilder msg = new StringBuilder();
				msg.Append(LangTranslator.Translate("The footage extraction of time from"));
				msg.Append(" ");
				msg.Append(m_selectedFootageExtractionInfo.SearchStartDateTime.ToString());
				msg.Append(" ");
				msg.Append(LangTranslator.Translate("to"));
				msg.Append(" ");
				msg.Append(m_selectedFootageExtractionInfo.SearchEndDateTime.ToString());
				msg.Append(" ");
				msg.Append(LangTranslator.Translate("has been extracted before."));
				msg.Append("\n");
				msg.Append(LangTranslator.Translate("Do you want to browse the files?"));

				DialogResult result = MessageBox.Show(msg.ToString(),
														LangTranslator.Translate("Question"),
														MessageBoxButtons.YesNo,
														MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					System.Diagnostics.Process.Start("explorer.exe", m_selectedFootageExtractionInfo.BatchFileFullPath);
				}
				return;
			}

			// Reached only after both checks pass; the index saved above is the list count read
			// before this add, e.g. 2 when two schedules were listed.
			m_footageExtractionManager.AddAFootageExtractionInfo(m_selectedFootageExtractionInfo);

			UpdateGuiExtractionList(false);
			CurrentFootageExtractionFormStatus = FootageExtractionFormStatus.GettingExtractionInfo;

			// start to get info from server
			if (OnAddScheduleEvent != null)
			{
				m_selectedFootageExtractionInfo.SiteID = m_currentSiteObj.SiteID;
				OnAddScheduleEvent(this, m_selectedFootageExtractionInfo, false);
			}
		}
		#endregion

		#region Helper Methods - btnAddToList_Click
		/// <summary>
		/// Batch mode makes HandleExtractionStatus move on to the next incomplete schedule instead
		/// of prompting after each one.
		/// </summary>
		private void btnAddToList_Click(object sender, EventArgs e)
		{
			m_selectedFootageExtractionInfo.IsBatchMode = true;

			this.BeginAddSchedule();
		}
		#endregion

		#region Helper Methods - ShowGuiBatchFootageExtraction

		public void RemoveSelectedExtractionInfo()
		{
			// Deletes the folder before removing the entry because
			// DeleteSelectedScheduleBatchFolder reads the path through m_selectedScheduleIndex;
			// after removal that index would point at a different schedule or past the end.
			DeleteSelectedScheduleBatchFolder();
			m_footageExtractionManager.RemoveFootageExtractionInfoAt(m_selectedScheduleIndex);
			UpdateGuiExtractionList(false);
			CurrentFootageExtractionFormStatus = FootageExtractionFormStatus.WaitingForExtraction;
		}

		private void DeleteSelectedScheduleBatchFolder()
		{
			lock (m_lockFootageExtractionList)
			{
				// The Count check covers an empty list; Directory.Delete with true removes the
				// folder and everything inside it.
				if (m_footageExtractionList.Count > 0 && Directory.Exists(m_footageExtractionList[m_selectedScheduleIndex].BatchFileFullPath))
				{
					Directory.Delete(m_footageExtractionList[m_selectedScheduleIndex].BatchFileFullPath, true);
				}
			}
		}

		/// <summary>
		/// Returns whether the folder existed and was deleted; exceptions from Directory.Delete
		/// reach the caller.
		/// </summary>
		private Boolean DeleteFolder(String path)
		{
			if (Directory.Exists(path))
			{
				Directory.Delete(path, true);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Free space is measured at the selected schedule's target folder but compared with the
		/// size of the info argument; equal values count as too little, e.g. 500 MB free for a 500
		/// MB extraction shows the warning version. Both versions list the same details and return
		/// OK or Cancel.
		/// </summary>
		public DialogResult ShowGuiFootageExtractionConfirm(FootageExtractionManager.FootageExtractionInfo info)
		{
			// check the free space is less than the size or not
			long freespace = GetFreeSpaceInMB(m_selectedFootageExtractionInfo.ExtractionTargetFullPath);

			StringBuilder sb = new StringBuilder();
			String strMsgBoxTitle = String.Empty;

			// The low-space version adds only the warning line and the free-space figure ahead of
			// the common details.
			if (freespace <= info.ExtractionSizeInMB)
			{
				sb.Append(LangTranslator.Translate("The free space of the chosen folder is less than the footage size!"));
				sb.Append(Environment.NewLine);
				sb.Append(LangTranslator.Translate("Free space:"));
				sb.Append(" ");
				sb.Append(freespace);
				sb.Append(Environment.NewLine);
				sb.Append(Environment.NewLine);

				sb.Append(LangTranslator.Translate("Footage start datetime:"));
				sb.Append(" ");
				sb.Append(info.ExtractionStartDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORMAT_WITH_SECOND));
				sb.Append(Environment.NewLine);
				sb.Append(LangTranslator.Translate("Footage end datetime:"));
				sb.Append(" ");
				sb.Append(info.ExtractionEndDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORMAT_WITH_SECOND));
				sb.Append(Environment.NewLine);
				sb.Append(LangTranslator.Translate("Size:"));
				sb.Append(" ");
				sb.Append(info.ExtractionSizeInMB);
				sb.Append("MB");
				sb.Append(Environment.NewLine);
				sb.Append(Environment.NewLine);
				sb.Append(LangTranslator.Translate("Press OK to next step"));

				strMsgBoxTitle = LangTranslator.Translate("Footage extraction information");

				return MessageBox.Show(sb.ToString(),
										strMsgBoxTitle,
										MessageBoxButtons.OKCancel,
										MessageBoxIcon.Question);
			}
			else
			{
				sb.Append(LangTranslator.Translate("Footage start datetime:"));
				sb.Append(" ");
				sb.Append(info.ExtractionStartDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORMAT_WITH_SECOND));
				sb.Append(Environment.NewLine);
				sb.Append(LangTranslator.Translate("Footage end datetime:"));
				sb.Append(" ");
				sb.Append(info.ExtractionEndDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORMAT_WITH_SECOND));
				sb.Append(Environment.NewLine);
				sb.Append(LangTranslator.Translate("Size:"));
				sb.Append(" ");
				sb.Append(info.ExtractionSizeInMB);
				sb.Append("MB");
				sb.Append(Environment.NewLine);
				sb.Append(Environment.NewLine);
				sb.Append(LangTranslator.Translate("Press OK to next step"));

				strMsgBoxTitle = LangTranslator.Translate("Footage extraction information");

				return MessageBox.Show( sb.ToString(), 
										strMsgBoxTitle, 
										MessageBoxButtons.OKCancel, 
										MessageBoxIcon.Question, 
										MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Returns Yes or No so the caller can choose to continue despite low space.
		/// </summary>
		public DialogResult ShowGuiAskForConfirmExtractionIfFreeSpaceIsNotEnough()
		{
			return MessageBox.Show(LangTranslator.Translate("The free space of the chosen folder is less tha the fooage size!") + Environment.NewLine +
														LangTranslator.Translate("Are you sure to extract the footage now?"),
														LangTranslator.Translate("Warning"),
														MessageBoxButtons.YesNo,
														MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Shows no dialog itself; it forwards the error and site ID to the host through
		/// OnFootageExtractionErrorEvent.
		/// </summary>
		public void ShowGuiErrorMessage(FootageExtractionManager.Error error)
		{
			if (OnFootageExtractionErrorEvent != null)
			{
				OnFootageExtractionErrorEvent(this, m_currentSiteObj.SiteID, error);
			}
		}

		/// <summary>
		/// Stores the confirmed info in both the selected copy and the manager's entry at
		/// m_selectedScheduleIndex, then persists it before refreshing the list.
		/// </summary>
		public void UpdateSelectedFootageExtractionInfoAfterConfirm(FootageExtractionManager.FootageExtractionInfo newInfo)
		{
			m_selectedFootageExtractionInfo = newInfo;
			UpdateGuiExtractionInfo();

			m_footageExtractionManager.UpdateAFootageExtractionInfoAt(m_selectedScheduleIndex, m_selectedFootageExtractionInfo);
			m_footageExtractionManager.SerializeData();
			UpdateGuiExtractionList(false);
		}

		public Boolean GetIsBatchMode()
		{
			return m_selectedFootageExtractionInfo.IsBatchMode;
		}

		public Boolean GetIsNeedToConvertToAviFormat()
		{
			return m_selectedFootageExtractionInfo.IsNeedToConvertToAviFormat;
		}

		public FootageExtractionManager.FootageExtractionInfo GetSelectedFootageExtractionInfo()
		{
			return m_selectedFootageExtractionInfo;
		}

		/// <summary>
		/// Progress for the running schedule: both percentages pass through GetValueInRange with
		/// bounds 0 and 100, the entry is written back into the list and persisted on every call.
		/// An index at or past the list count makes the call do nothing.
		/// </summary>
		public void SetCurrentExtractionProgress(Int32 downloadingPercentageIndividualFile, Int32 downloadingPercentageOverall, String downloadingFileName, FootageExtractionManager.FootageExtractionState state)
		{
			lock (m_lockFootageExtractionList)
			{
				if (m_selectedScheduleIndex < m_footageExtractionList.Count)
				{
					FootageExtractionManager.FootageExtractionInfo newInfo = m_footageExtractionList[m_selectedScheduleIndex];
					newInfo.DownloadingPercentageIndividualFile = m_footageExtractionManager.GetValueInRange(downloadingPercentageIndividualFile, 0, 100);
					newInfo.DownloadingPercentageOverall = m_footageExtractionManager.GetValueInRange(downloadingPercentageOverall, 0, 100);
					newInfo.DownloadingFileName = downloadingFileName;
					newInfo.ExtractionLastState = state;

					m_footageExtractionList[m_selectedScheduleIndex] = newInfo;
					m_footageExtractionManager.SerializeData();

					UpdateGuiExtractionList(true);
				}
			}
		}

		public DialogResult ShowGuiAskForExtraExtractionInfo()
		{
			return MessageBox.Show(LangTranslator.Translate("Do you want to add text/file to extracted video?"),
												LangTranslator.Translate("Note"),
												MessageBoxButtons.YesNo,
												MessageBoxIcon.Question);
		}

		/// <summary>
		/// The ref arguments are overwritten only when the dialog returns Yes; for any other result
		/// the caller's values stay as they were.
		/// </summary>
		public DialogResult ShowGuiExtraExtractionInfo(ref String extraText, ref String extraFilePath)
		{
			FootageExtractionExtraInfoForm extraInfoForm = new FootageExtractionExtraInfoForm();

			DialogResult result = extraInfoForm.ShowDialog();

			if (result == DialogResult.Yes)
			{
				extraText = extraInfoForm.InfoText;
				extraFilePath = extraInfoForm.FilePath;
			}

			return result;
		}

		public DialogResult ShowGuiAskForShowExtractedFileInExplorer()
		{
			return MessageBox.Show(LangTranslator.Translate("Footage extraction is completed! Would you like to open the footage folder now?"),
											LangTranslator.Translate("Note"),
											MessageBoxButtons.YesNo,
											MessageBoxIcon.Question);
		}

		/// <summary>
		/// Always uses the first list entry: with one row it opens that entry's target folder,
		/// otherwise the folder containing it.
		/// </summary>
		public void ShowExtractedFileInExplorer()
		{
			lock (m_lockFootageExtractionList)
			{
				// only one schedule
				if (glacialListExtractionList.Items.Count == 1)
				{
					Process.Start(m_footageExtractionList[0].ExtractionTargetFullPath);
				}
				// normal mode
				else
				{
					Process.Start(Path.GetDirectoryName(m_footageExtractionList[0].ExtractionTargetFullPath));
				}
			}
		}

		public Boolean GetIsAnyIncompletedFootageExtractionSchedule()
		{
			 return  m_footageExtractionManager.GetIsAnyIncompletedFootageExtractionSchedule();
		}

		#endregion

		#region Helper Methods - user right
		/// <summary>
		/// Returns true unconditionally, so callers treat every extracting camera as permitted.
		/// </summary>
		public Boolean GetIsUserHasAllExtractingCameraRight()
		{
			return true;
		}
		#endregion

		#region helper methods - update extraction mode based on selected cam
		/// <summary>
		/// Keeps ExtractionMode in step with the camera checks, for cameras below m_maxNumOfCam
		/// only; Quick mode and single-camera mode are left alone. E.g. four cameras all checked
		/// with no rights array gives AllCam, while unchecking camera 2 or a false rights entry
		/// gives SelectedCam.
		/// </summary>
		private void UpdateExtractionModeBasedOnSelectedCam()
		{
			if (m_selectedFootageExtractionInfo.ExtractionMode != FootageExtractionManager.FootageExtractionMode.Quick &&
					m_isSingleCamMode == false)
			{
				Boolean load_all_cams = true;

				for (int i = 0; i < m_selectedFootageExtractionInfo.CamSelectionList.Length; ++i)
				{
					// Entries at or beyond m_maxNumOfCam are ignored, so extra slots in the
					// selection array cannot block AllCam.
					if (i >= m_maxNumOfCam)
					{
						break;
					}

					if (m_selectedFootageExtractionInfo.CamSelectionList[i] == false ||
							(m_camAccessRight != null && m_camAccessRight[i] == false))
					{
						load_all_cams = false;
						break;
					}
				}

				if (load_all_cams == true)
				{
					if (m_selectedFootageExtractionInfo.ExtractionMode ==
							 FootageExtractionManager.FootageExtractionMode.SelectedCam)
					{
						m_selectedFootageExtractionInfo.ExtractionMode = FootageExtractionManager.FootageExtractionMode.AllCam;
					}
				}
				else
				{
					if (m_selectedFootageExtractionInfo.ExtractionMode ==
							FootageExtractionManager.FootageExtractionMode.AllCam)
					{
						m_selectedFootageExtractionInfo.ExtractionMode = FootageExtractionManager.FootageExtractionMode.SelectedCam;
					}
				}
			}
		}
		#endregion

		#region Camera selection and list removal
		/// <summary>
		/// Toggles between clearing every camera and restoring the default checks;
		/// m_isClearAllButton true means the next click clears.
		/// </summary>
		private void btnCamSelectionAll_Click(object sender, EventArgs e)
		{
			if (m_isClearAllButton == true)
			{
				m_isClearAllButton = false;

				for (int i = 0; i < m_selectedFootageExtractionInfo.CamSelectionList.Length; ++i)
				{
					m_selectedFootageExtractionInfo.CamSelectionList[i] = false;
				}
			}
			else
			{
				m_isClearAllButton = true;
				ResetCameraCheckStatusOfCurrentSelectionList();
			}

			// The mode is recalculated before the GUI refresh so the displayed mode matches the
			// new checks.
			UpdateExtractionModeBasedOnSelectedCam();

			UpdateGuiExtractionInfo();
		}

		private void btnRemoveFromList_Click(object sender, EventArgs e)
		{
			// Uses the first selected row's position as the list index, so list rows and
			// m_footageExtractionList must stay in the same order.
			if (glacialListExtractionList.SelectedIndicies.Count > 0)
			{
				if (OnRemovedScheduleEvent != null)
				{
					OnRemovedScheduleEvent(this, m_currentSiteObj.SiteID);
				}

				// Folder deleted first, while the index still refers to this entry; removing the
				// entry first would shift later entries into the index.
				DeleteFolder(m_footageExtractionList[(Int32)glacialListExtractionList.Items.SelectedIndicies[0]].BatchFileFullPath);
				m_footageExtractionManager.RemoveFootageExtractionInfoAt((Int32)glacialListExtractionList.Items.SelectedIndicies[0]);
				m_footageExtractionManager.SerializeData();
				UpdateGuiExtractionList(false);
			}
		}
		#endregion

		#region Extra Text / File Extraction Support
		/// <summary>
		/// Adds the user's extra text and file to the schedule's batch folder: writes TextInfo.txt,
		/// changes AUTORUN.INF to launch InfoPlayer.exe, copies InfoPlayer.exe from the application
		/// folder and optionally the attached file with FileInfo.txt. Nothing happens when both
		/// text and path are empty.
		/// </summary>
		public void InsertExtraInfoToExtractedData()
		{
			try
			{
				lock (m_lockFootageExtractionList)
				{
					string text = m_footageExtractionList[m_selectedScheduleIndex].ExtractionExtraInfoText;
					string filePath = m_footageExtractionList[m_selectedScheduleIndex].ExtractionExtraInfoAttachedFilePath;

					string dirPathGlued = "";
					dirPathGlued = m_footageExtractionList[m_selectedScheduleIndex].BatchFileFullPath;

					// path of the running application
					String exePath = Application.StartupPath;

					// Write Extra Text File
					if (!String.IsNullOrEmpty(text) || !String.IsNullOrEmpty(filePath))
					{
						// Written whenever either value is set, so a file-only request leaves an
						// empty TextInfo.txt.
						using (TextWriter tw = new StreamWriter(dirPathGlued + Path.DirectorySeparatorChar + "TextInfo.txt", false))
						{
							tw.Write(text);
						}

						StringBuilder newContent = new StringBuilder();
						String changedLine = "";
						String[] lines = File.ReadAllLines(dirPathGlued + Path.DirectorySeparatorChar + "AUTORUN.INF");
						foreach (String line in lines)
						{
							// Only lines containing "open=TPPlayer.exe" change, and only the
							// executable name within them; every line is re-terminated with
							// Environment.NewLine.
							if (line.Contains("open=TPPlayer.exe"))
							{
								changedLine = line.Replace("TPPlayer.exe", "InfoPlayer.exe");
								newContent.Append(changedLine + Environment.NewLine);
							}
							else
							{
								newContent.Append(line + Environment.NewLine);
							}
						}

						// replace old AUTORUN.INF
						File.WriteAllText(dirPathGlued + Path.DirectorySeparatorChar + "AUTORUN.INF", newContent.ToString());

						// copy InfoPlayer.exe
						File.Copy(exePath + Path.DirectorySeparatorChar + "InfoPlayer.exe",
										dirPathGlued + Path.DirectorySeparatorChar + "InfoPlayer.exe");

						// Write Extra File
						if (filePath != string.Empty && File.Exists(filePath))
						{
							// FileInfo.txt gets three lines, e.g. for report.pdf: "report.pdf",
							// ".pdf" and "report".
							string fileName = Path.GetFileName(filePath);
							string fileExtensionName = Path.GetExtension(filePath);
							string textFileName = Path.GetFileNameWithoutExtension(filePath);

							File.Copy(filePath, dirPathGlued + Path.DirectorySeparatorChar + fileName);

							using (TextWriter tb = new StreamWriter(dirPathGlued + Path.DirectorySeparatorChar + "FileInfo.txt", false))
							{
								tb.WriteLine(fileName);
								tb.WriteLine(fileExtensionName);
								tb.WriteLine(textFileName);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// Any exception from the steps above ends the method here; files already written
				// stay in place and the error goes only to the console.
				Console.WriteLine(e.Message);
			}
		}
		#endregion

		#region handle extraction status
		/// <summary>
		/// Runs once an extraction ends and switches on the status field directly, bypassing the
		/// CurrentFootageExtractionFormStatus property. Finished either starts the next batch
		/// schedule or prompts and clears the list; Stopped clears the manager's info;
		/// WaitingForExtraction reloads persisted schedules.
		/// </summary>
		public void HandleExtractionStatus()
		{
			// handle current extraction status
			if (m_currentFootageExtractionFormStatus == FootageExtractionFormStatus.Finished)
			{
				m_currentFootageExtractionFormStatus = FootageExtractionFormStatus.WaitingForExtraction;
				
				Boolean needToAskForShowExtractedFileInExplorer = false;

				if (GetIsBatchMode() == false)
				{
					needToAskForShowExtractedFileInExplorer = true;
				}
				else if (GetIsAnyIncompletedFootageExtractionSchedule() == true)
				{
					Int32 tempIndex = m_footageExtractionManager.GetIncompletedFootageExtractionScheduleIndex();

					// A result of -1 means none was found; then there is no prompt, no finished
					// event and the list is kept.
					if (tempIndex != -1)
					{
						m_selectedScheduleIndex = tempIndex;
						StartNextSchedule();
					}
				}
				else
				{
					needToAskForShowExtractedFileInExplorer = true;
				}

				if (needToAskForShowExtractedFileInExplorer == true)
				{
					if (ShowGuiAskForShowExtractedFileInExplorer() == DialogResult.Yes)
					{
						lock (m_lockFootageExtractionList)
						{
							// batch mode & only one schedule
							if (glacialListExtractionList.Items.Count == 1)
							{
								Process.Start(m_footageExtractionList[m_selectedScheduleIndex].BatchFileFullPath);
							}
							// normal mode
							else
							{
								Process.Start(m_footageExtractionList[m_selectedScheduleIndex].ExtractionTargetFullPath);
							}
						}
					}

					if (OnFootageExtractionFinishedEvent != null)
					{
						OnFootageExtractionFinishedEvent(this, m_selectedFootageExtractionInfo.SiteID);
					}

					// The finished event is raised while the schedules still exist; only
					// afterwards are they removed and the empty list persisted.
					m_footageExtractionManager.RemoveAllSchedule();
					m_footageExtractionManager.SerializeData();

					ResetSettings();
					UpdateGuiExtractionList(false);
				}
			}
			else if (m_currentFootageExtractionFormStatus == FootageExtractionFormStatus.Stopped)
			{
				this.m_footageExtractionManager.ClearFootageExtractionInfo();
				UpdateGuiExtractionList(false);
			}
			else if (m_currentFootageExtractionFormStatus == FootageExtractionFormStatus.WaitingForExtraction)
			{
				FootageExtractionManager.Error error = FootageExtractionManager.Error.None;
				// The list and rights are refreshed only when loading reports Error.None; on any
				// other error the GUI is left as is.
				m_footageExtractionManager.DeserialzeData(ref error);

				if (error == FootageExtractionManager.Error.None)
				{
					this.CheckUserRight();
					UpdateGuiExtractionList(false);
				}
			}
		}

		/// <summary>
		/// Defers the start to m_nextScheduleStartTimer instead of starting inline;
		/// m_selectedScheduleIndex must already point at the schedule to run.
		/// </summary>
		private void StartNextSchedule()
		{
			m_currentFootageExtractionFormStatus = FootageExtractionFormStatus.Initializing;

			m_nextScheduleStartTimer.Start();
		}
		#endregion

		#region IsBeginSchedule
		/// <summary>
		/// True after BeginSchedule reopened an existing schedule, false after BeginAddSchedule
		/// created one.
		/// </summary>
		public Boolean GetIsBeginSchedule()
		{
			return  m_isBeginSchedule;
		}
		#endregion

		#region others
		/// <summary>
		/// The pause event is raised before the delete prompt, and that prompt defaults to No. Any
		/// path that does not delete the schedule, and every status other than Extracting,
		/// WaitingForConvertion and WaitingForExtraction, leaves the form through
		/// OnCloseEvent.
		/// </summary>
		private void btnCancelExtraction_Click(object sender, EventArgs e)
		{
			// Set only on paths that do not delete the schedule during a pending stage, deciding
			// whether OnCloseEvent fires at the end.
			Boolean doCallback = false;

			String msg = LangTranslator.Translate("Are you sure to pause the current footage extraction now?");
			if (m_isSupportResume == false)
			{
				msg = LangTranslator.Translate("The site do not support resume from the last downloaded position, so extraction will start over after pausing, are you sure?");
			}

			//canceling when extracting
			if (m_currentFootageExtractionFormStatus == FootageExtractionFormStatus.Extracting ||
					m_currentFootageExtractionFormStatus == FootageExtractionFormStatus.WaitingForConvertion)
			{
				if (MessageBox.Show(msg, LangTranslator.Translate("Warning"),
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					if (OnFootageExtractionPausedEvent != null)
					{
						OnFootageExtractionPausedEvent(this, m_currentSiteObj.SiteID);
					}

					if (MessageBox.Show(LangTranslator.Translate("Do you want to delete the current footage extraction schedule?"),
																		LangTranslator.Translate("Warning"),
																		MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						if (OnFootageExtractionCancelledEvent != null)
						{
							OnFootageExtractionCancelledEvent(this, m_currentSiteObj.SiteID);
						}
						// Stop handling runs before the folder and schedules are removed, because
						// DeleteSelectedScheduleBatchFolder still needs the list and index.
						HandleFootageExtractionStoppedEvent(true);

						DeleteSelectedScheduleBatchFolder();
						m_footageExtractionManager.RemoveAllSchedule();
						m_footageExtractionManager.SerializeData();

						ResetSettings();
						UpdateGuiExtractionList(false);
					}
					else
					{
						HandleFootageExtractionStoppedEvent(true);
					}
				}
			}
			// canceling when user hasn't start extraction yet
			else if (m_currentFootageExtractionFormStatus == FootageExtractionFormStatus.WaitingForExtraction)
			{
				if (m_footageExtractionManager.GetNumberOfFootageExtractionInfo() > 0)
				{
					if (MessageBox.Show(LangTranslator.Translate("Do you want to delete the current footage extraction schedule?"),
																		LangTranslator.Translate("Note"),
																		MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						if (OnFootageExtractionCancelledEvent != null)
						{
							OnFootageExtractionCancelledEvent(this, m_currentSiteObj.SiteID);
						}
						// With false, HandleFootageExtractionStoppedEvent sets no status and just
						// raises the stopped event.
						HandleFootageExtractionStoppedEvent(false);

						DeleteSelectedScheduleBatchFolder();
						m_footageExtractionManager.RemoveAllSchedule();
						m_footageExtractionManager.SerializeData();

						ResetSettings();
						UpdateGuiExtractionList(false);
						UpdateGuiEnableStatus();
					}
					else
					{
						HandleFootageExtractionStoppedEvent(false);

						doCallback = true;
					}
				}
				else
				{
					doCallback = true;
				}
			}
			else
			{
				doCallback = true;
			}

			if (doCallback == true &&
					OnCloseEvent != null)
			{
				OnCloseEvent(this);
			}
		}

		/// <summary>
		/// When a pause is requested on a site without resume support and the schedule is still
		/// Preparing, the status becomes WaitingForStopAtPreparingWithoutResumeFeature and
		/// OnFootageExtractionStoppedEvent is not raised. With isPausedOnly false, or an empty list,
		/// no status is set here and only the event is raised.
		/// </summary>
		private void HandleFootageExtractionStoppedEvent(Boolean isPausedOnly)
		{
			// Only a pause inspects the list; the second check uses the selected schedule's last
			// recorded state.
			if (isPausedOnly == true)
			{
				lock (m_lockFootageExtractionList)
				{
					if (m_footageExtractionList.Count > 0)
					{
						if (m_footageExtractionManager.SupportResumeFootageExtraction == true ||
								m_footageExtractionList[m_selectedScheduleIndex].ExtractionLastState != FootageExtractionManager.FootageExtractionState.Preparing)
						{
							// WaitingForStopping falls through and raises
							// OnFootageExtractionStoppedEvent below.
							this.CurrentFootageExtractionFormStatus = FootageExtractionFormStatus.WaitingForStopping;
						}
						else
						{
							this.CurrentFootageExtractionFormStatus = FootageExtractionFormStatus.WaitingForStopAtPreparingWithoutResumeFeature;
							return;
						}
					}
				}
			}

			if (OnFootageExtractionStoppedEvent != null)
			{
				OnFootageExtractionStoppedEvent(this, isPausedOnly);
			}
		}

		/// <summary>
		/// Clears every schedule with no prompt and, unlike the cancel path, leaves batch folders
		/// on disk; the reset sequence matches the cancel button's.
		/// </summary>
		private void btnClearList_Click(object sender, EventArgs e)
		{
			m_footageExtractionManager.RemoveAllSchedule();
			m_footageExtractionManager.SerializeData();

			ResetSettings();
			UpdateGuiExtractionList(false);

			UpdateGuiEnableStatus();
		}
		#endregion
	}
}
