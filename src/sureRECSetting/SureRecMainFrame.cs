/*
 * Windows Forms dialog that loads sureREC recording settings from a shared DataContainer, shows
 * one tab per sureREC beside a camera list and a schedule template list, and writes changed
 * settings back one sureREC at a time. SF_init stores the container and calls SF_refreshAll, which
 * disables the interface and asks the container to reload; the container's ready callback then
 * runs SF_refresh to rebuild the tabs and re-enable the interface. Saving is an event-driven chain
 * driven by m_savingIdx: SF_saveToSRecProc posts one changed sureREC, and the post-result handler
 * advances the index and calls it again until every index has been visited. Closing and reloading
 * ask before discarding unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarraRex.Objects;
using CommonClass;
using MelveTix;
using System.Threading;
using LangTranslationLib;
using TalneRo;

namespace sureRECSetting
{
	public partial class SureRecMainFrame : Form
	{
		public delegate void OnCallSureRecListSetting(SureRecMainFrame sender);
		/// <summary>
		/// Receives true only when nothing failed and at least one sureREC was saved.
		/// </summary>
		public delegate void OnSavedFinished(bool isAllOk);

		/// <summary>
		/// Cleared after each time it is raised, so a subscriber hears only the next save result.
		/// </summary>
		public event OnSavedFinished m_onSavedFinishedEvent;
		/// <summary>
		/// Raised when no sureREC is registered and the user agrees to configure one; the frame
		/// reloads shortly afterwards.
		/// </summary>
		public event OnCallSureRecListSetting m_onCallSureRecListSetting;

		//control members
		private DataContainer m_p_dataContainer;
		private CamListCtrl m_camListCtrl;
		private ScheduleTemplateCtrl m_scheduleTemplateCtrl;
		/// <summary>
		/// Keyed by the sureREC's position in the container's setting list, so keys run 0 to
		/// Count-1 and loops index it directly.
		/// </summary>
		private Dictionary<int, SureRecCameraSettingCtrl> m_sRecCtrlPool;
		/// <summary>
		/// Index of the sureREC being saved; -1 means no save is in progress and makes late post
		/// results be ignored.
		/// </summary>
		private int m_savingIdx = -1;
		private bool m_saveWithError;
		private bool m_isSomeSaveSucceed;
		/// <summary>
		/// True from the start of SF_refreshAll until SF_refresh finishes; closing while it is set
		/// stops pending container requests.
		/// </summary>
		private bool m_isLoading;
		/// <summary>
		/// One-shot timer that runs SF_refreshAll on a later tick rather than inside SF_refresh.
		/// </summary>
		private System.Windows.Forms.Timer m_refreshStarter;
		private TalneRo.TalneRo m_talneRo;

		public SureRecMainFrame(TalneRo.TalneRo talneRo)
		{
			InitializeComponent();

			//
			m_talneRo = talneRo;

			//translate
			this.Text = LangTranslator.Translate(this.Text);
			LangTranslator.TranslateAllControls(this.Controls);
		}

		/// <summary>
		/// Must be called before the form is used, since every other method reads
		/// m_p_dataContainer.
		/// </summary>
		public void SF_init(DataContainer dataContainer)
		{
			m_p_dataContainer = dataContainer;
			SF_refreshAll();
		}

		private void SF_refreshAll()
		{
			try
			{
				m_isLoading = true;
				SF_setInterfaceEnabled(false);
				m_p_dataContainer.DC_refreshCamList();
				// The ready callback is registered before the site-setting refresh is requested;
				// SF_refresh runs when the container reports the data ready.
				m_p_dataContainer.DC_waitSRecSettingRefreshed(SF_onDataContainerSRecSettingReady);
				m_p_dataContainer.DC_refreshSRecSiteSetting();
				m_msg.Text = LangTranslator.Translate("Please wait. Setting page loading ...");
				progressBarStatus.Style = ProgressBarStyle.Marquee;
				// The template control is created and subscribed once; later reloads only
				// re-initialise it, so the rename handler is not added twice.
				if (m_scheduleTemplateCtrl == null)
				{
					m_scheduleTemplateCtrl = new ScheduleTemplateCtrl();
					m_scheduleListContainer.Controls.Add(m_scheduleTemplateCtrl);
					m_scheduleTemplateCtrl.Dock = DockStyle.Fill;
					m_scheduleTemplateCtrl.m_onTemplateUpdated += SF_refreshSchTemplateWithEditedName;
				}
				m_scheduleTemplateCtrl.SC_init(m_p_dataContainer);
			}
			catch (Exception er)
			{
				AsyncLogWriter.logCatch(this, er);
			}
		}

		private void SF_onDataContainerSRecSettingReady()
		{
			SF_refresh();
		}

		private void SF_refresh()
		{
			try
			{
				if (m_p_dataContainer == null)
				{
					return;
				}

				List<SureRecSettingDataContainer> sRecList = m_p_dataContainer.m_sRecSettingList;

				if (m_camListCtrl == null)
				{
					m_camListCtrl = new CamListCtrl();
					m_camListContainer.Controls.Add(m_camListCtrl);
					m_camListCtrl.Dock = DockStyle.Fill;
				}

				// Earlier controls and tabs are discarded on every refresh and rebuilt from the
				// current list, so unsaved edits are lost.
				if (m_sRecCtrlPool == null)
				{
					m_sRecCtrlPool = new Dictionary<int, SureRecCameraSettingCtrl>();
				}
				m_sRecCtrlPool.Clear();

				m_sRecContainerTabPanel.Controls.Clear();
				m_sRecCtrlPool.Clear();

				for(int i = 0; i < sRecList.Count; i++)
				{
					// The index i ties this control to the same position in m_sRecSettingList,
					// m_nxrs and the pool key.
					SureRecCameraSettingCtrl sRecCtrl = new SureRecCameraSettingCtrl(i, m_p_dataContainer, m_talneRo);
					TabPage sRecPage = new TabPage();
					sRecPage.Text = sRecCtrl.m_tabTitle;
					sRecCtrl.Dock = DockStyle.Fill;
					sRecPage.Controls.Add(sRecCtrl);
					// Red tab text marks a sureREC reported as not connected.
					if (m_p_dataContainer.m_sRecSettingList[i].m_isSRecConnected)
                        sRecPage.ForeColor = System.Drawing.Color.Black;
					else sRecPage.ForeColor = System.Drawing.Color.Red;

					m_sRecContainerTabPanel.TabPages.Add(sRecPage);
					m_sRecCtrlPool.Add(i, sRecCtrl);
				}

				m_camListCtrl.CC_refresh(m_p_dataContainer);
				m_msg.Text = "";

				// The interface is re-enabled before the empty-list prompt so the user can still
				// close the form.
				SF_setInterfaceEnabled(true);
				progressBarStatus.Value = 0;
				progressBarStatus.Style = ProgressBarStyle.Blocks;
				m_isLoading = false;

				if (sRecList == null || sRecList.Count <= 0)
				{
					DialogResult res = MessageBox.Show(LangTranslator.Translate("No sureREC is registered!") + "\n" + LangTranslator.Translate("Would you like to configure now?"), LangTranslator.Translate("Note"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (res == DialogResult.Yes)
					{
						if (m_onCallSureRecListSetting != null)
						{
							m_onCallSureRecListSetting(this);
							if (m_refreshStarter == null)
							{
								m_refreshStarter = new System.Windows.Forms.Timer();
								m_refreshStarter.Tick += m_refreshStarter_Tick;
							}
							// After the configuration handler returns, the tick 100 ms later
							// reloads everything once, then the timer disposes itself and a new
							// one is made if needed.
							m_refreshStarter.Interval = 100;
							m_refreshStarter.Start();
						}
					}
				}
			}
			catch (Exception er)
			{
				AsyncLogWriter.logCatch(this, er);
			}
		}

		void m_refreshStarter_Tick(object sender, EventArgs e)
		{
			SF_refreshAll();
			m_refreshStarter.Stop();
			m_refreshStarter.Dispose();
			m_refreshStarter = null;
		}

		/// <summary>
		/// Passes a renamed schedule template to every sureREC tab so their schedules refer to the
		/// new name.
		/// </summary>
		private void SF_refreshSchTemplateWithEditedName(string oldTemplName, NXRSiteRecordingTemplateInfo newTemplInfo)
		{
			for(int i = 0; i < m_sRecCtrlPool.Count; i++)
			{
				SureRecCameraSettingCtrl ctrl = m_sRecCtrlPool[i];
				ctrl.SC_refreshSchTemplateWithEditedName(oldTemplName, newTemplInfo);
			}
		}

		private void SF_setInterfaceEnabled(bool isEnabled)
		{
			m_applyBtn.Enabled = isEnabled;
			m_reloadBtn.Enabled = isEnabled;
			btnClose.Enabled = isEnabled;
			m_camListContainer.Enabled = isEnabled;
			m_scheduleListContainer.Enabled = isEnabled;
			m_sRecContainerTabPanel.Enabled = isEnabled;
		}

		private void m_applyBtn_Click(object sender, EventArgs e)
		{
			SF_checkAndSaveToSRec();
		}

		private void SF_checkAndSaveToSRec()
		{
			try
			{
				List<string> highlightList = new List<string>();
				// Each control may worsen this shared result and add names to highlightList
				// through the ref parameters.
				SureRecCameraSettingCtrl.CheckResult res = SureRecCameraSettingCtrl.CheckResult.Normal;
				for (int i = 0; i < m_sRecCtrlPool.Count; i++)
				{
					SureRecCameraSettingCtrl ctrl = m_sRecCtrlPool[i];
					ctrl.SC_checkEntries(ref highlightList, ref res);
				}
				if(res == SureRecCameraSettingCtrl.CheckResult.Normal)
				{
					SF_startSaveToSRec();
				}
				else if (res == SureRecCameraSettingCtrl.CheckResult.EmptySchedule)
				{
					for (int i = 0; i < m_sRecCtrlPool.Count; i++)
					{
						SureRecCameraSettingCtrl ctrl = m_sRecCtrlPool[i];
						ctrl.SC_highLightEntries(highlightList, Color.Red);
					}
				}
			}
			catch (Exception er)
			{
				AsyncLogWriter.logCatch(this, er);
			}
		}

		private void SF_startSaveToSRec()
		{
			try
			{
				// Resets the success and error flags so the final message reflects only this run.
				m_savingIdx = 0;
				m_saveWithError = false;
				m_isSomeSaveSucceed = false;
				SF_setInterfaceEnabled(false);
				SF_saveToSRecProc();
			}
			catch (Exception er)
			{
				AsyncLogWriter.logCatch(this, er);
			}
		}

		private void SF_saveToSRecProc()
		{
			try
			{
				// Three states: -1 means stopped, an index at or past Count means every sureREC
				// has been visited, anything else is the sureREC to handle now.
				if (m_savingIdx < 0)
				{
					//stopping saving process.
					SF_setInterfaceEnabled(true);
				}
				else if (m_savingIdx >= m_sRecCtrlPool.Count)//process finished
				{
					if (m_saveWithError)
					{
						MessageBox.Show(LangTranslator.Translate("Some error occurred while saving setting!") + "\n" + LangTranslator.Translate("Please retry saving."), LangTranslator.Translate("Note"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						if (m_onSavedFinishedEvent != null)
						{
							m_onSavedFinishedEvent(false);
							m_onSavedFinishedEvent = null;
						}
					}
					else if (m_isSomeSaveSucceed)//completely process finished
					{
						MessageBox.Show(LangTranslator.Translate("Setting saved."), LangTranslator.Translate("Note"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						if (m_onSavedFinishedEvent != null)
						{
							m_onSavedFinishedEvent(true);
							m_onSavedFinishedEvent = null;
						}
					}

					m_savingIdx = -1;
					SF_setInterfaceEnabled(true);
					for (int i = 0; i < m_sRecCtrlPool.Count; i++)
					{
						SureRecCameraSettingCtrl ctrl = m_sRecCtrlPool[i];
						ctrl.SC_highLightReset();
					}

					// After an error the reload is skipped, so the user's edits stay on screen for
					// a retry.
					if (!m_saveWithError)
					{
						SF_refreshAll();
					}
				}
				else
				{
					NXRSettingsManager settingsManager = m_p_dataContainer.m_p_nxrSettingManager;
					// The NXR, control and setting data are read at the same index, so these lists
					// must stay in the same order.
					NXR nxr = m_p_dataContainer.m_nxrs[m_savingIdx];
					SureRecCameraSettingCtrl ctrl = m_sRecCtrlPool[m_savingIdx];
					SureRecSettingDataContainer sRecData = m_p_dataContainer.m_sRecSettingList[m_savingIdx];
					if (ctrl.SC_isChanged())
					{
						// Edited values are copied into the main data set before the post list is
						// built from it.
						ctrl.SC_dataTmp2Main();
						List<NXRSiteRecordingInfo> settingList = SureRecSettingDataContainer.
                            SC_getNXRSiteRecordingInfoList(sRecData.m_sRecId, sRecData.m_maxCam,
                            sRecData.m_sRecManualDataSet, sRecData.m_sRecScheduleDataSet, m_p_dataContainer.m_camListDataSet);
						// Subscribed per post and removed in the handler, so each post gets
						// exactly one result callback.
						settingsManager.OnPostRecordingCamSettingsEvent += new NXRSettingsManager.PostRecordingCamSettingsEvent(m_p_nxrSettingManager_OnPostRecordingCamSettingsEvent);
						if (!settingsManager.PostRecordingCamSettings(nxr, settingList))
						{
						    // A post that fails to start is treated as a failed result so the
						    // chain still moves on.
						    m_p_nxrSettingManager_OnPostRecordingCamSettingsEvent(false, false);
						}
					}
					else
					{
						// Unchanged sureRECs are skipped by recursion; for example with three
						// sureRECs where only index 1 changed, index 0 is skipped, index 1 is
						// posted, and its result advances to 2, then 3, which ends the run.
						m_savingIdx++;
						SF_saveToSRecProc();
					}
				}
			}
			catch (Exception er)
			{
				AsyncLogWriter.logCatch(this, er);
			}
		}

		private void m_p_nxrSettingManager_OnPostRecordingCamSettingsEvent(bool result, bool isAuthorizedLogin)
		{
			try
			{
				if (m_savingIdx >= 0)
				{
					// A success clears that control's change flag, which lets the close prompt see
					// no pending changes afterwards.
					if (result)
					{
						SureRecCameraSettingCtrl ctrl = m_sRecCtrlPool[m_savingIdx];
						ctrl.SC_resetChangeFlag();
						m_isSomeSaveSucceed = true;
					}
					else
					{
						m_saveWithError = true;
					}
					m_p_dataContainer.m_p_nxrSettingManager.OnPostRecordingCamSettingsEvent -= m_p_nxrSettingManager_OnPostRecordingCamSettingsEvent;

					m_savingIdx++;
					SF_saveToSRecProc();
				}
			}
			catch (Exception er)
			{
				AsyncLogWriter.logCatch(this, er);
			}
		}

		private void SureRecMainFrame_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				bool isSettingChanged = false;
				if (m_sRecCtrlPool != null)
				{
					foreach (SureRecCameraSettingCtrl ctrl in m_sRecCtrlPool.Values)
					{
						if (ctrl.SC_isChanged())
						{
							isSettingChanged = true;
							break;
						}
					}

					if (isSettingChanged)
					{
						DialogResult res = MessageBox.Show(LangTranslator.Translate("Setting is changed. Save setting?"), LangTranslator.Translate("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						// Closing is cancelled while the save runs; SC_exitOnSavedFinished closes
						// the form again only if all saves succeed.
						if (res == DialogResult.Yes)
						{
							m_onSavedFinishedEvent += SC_exitOnSavedFinished;
							SF_checkAndSaveToSRec();
							e.Cancel = true;
						}
					}
				}
				// Pending container requests are stopped if the form closes before loading
				// finishes.
				if (m_isLoading)
				{
					m_p_dataContainer.DC_stopAnyRequest();
				}
			}
			catch (Exception er)
			{
				AsyncLogWriter.logCatch(this, er);
			}
		}

		private void SC_exitOnSavedFinished(bool isAllOk)
		{
			if(isAllOk)
			{
				this.Close();
			}
		}

		private void m_reloadBtn_Click(object sender, EventArgs e)
		{
			bool isSettingChanged = false;

			// Nothing has been loaded yet, so there is nothing to reload.
			if(m_sRecCtrlPool == null)
			{
				return;
			}

			foreach (SureRecCameraSettingCtrl ctrl in m_sRecCtrlPool.Values)
			{
				if (ctrl.SC_isChanged())
				{
					isSettingChanged = true;
					break;
				}
			}
			if (isSettingChanged)
			{
				DialogResult res = MessageBox.Show(LangTranslator.Translate("Setting changed is not saved. Are you sure to reload setting?"), LangTranslator.Translate("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (res == DialogResult.Yes)
				{
					SF_refreshAll();
				}
			}
			else
			{
				SF_refreshAll();
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void SureRecMainFrame_Shown(object sender, EventArgs e)
		{
		}
    }
}
