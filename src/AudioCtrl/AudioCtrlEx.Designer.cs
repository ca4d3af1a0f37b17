using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using AudioCtrl.Properties;
using LangTranslationLib;
namespace AudioCtrl
{
	public partial class AudioCtrlEx : UserControl
	{
		#region private variables
		List<SiteAudioSettings> m_siteAudioSettingsList = new List<SiteAudioSettings>();
	    readonly object m_lockReadWriteSiteList = new object();
		String m_siteID = "";
		bool m_globleAudioEnabled = true;
		PASettingForm m_paSettingFrm = new PASettingForm();
		readonly object m_lockImage = new object();

		#endregion
		#region public methods and c'tor
		public AudioCtrlEx()
		{
			InitializeComponent();
			m_paSettingFrm.OnAddWavFileEvent += new PASettingForm.AddWavFileEvent(m_paSettingFrm_OnAddWavFileEvent);
			m_paSettingFrm.OnRemoveWavFileEvent += new PASettingForm.RemoveWavFileEvent(m_paSettingFrm_OnRemoveWavFileEvent);
			m_checkBoxAudioChList = new CheckBox[]{checkBoxAudioCh1, checkBoxAudioCh2, checkBoxAudioCh3,
													  checkBoxAudioCh4, checkBoxAudioCh5, checkBoxAudioCh6, checkBoxAudioCh7,
													  checkBoxAudioCh8, checkBoxAudioCh9, checkBoxAudioCh10, checkBoxAudioCh11,
													  checkBoxAudioCh12, checkBoxAudioCh13, checkBoxAudioCh14, checkBoxAudioCh15,
													  checkBoxAudioCh16, checkBoxAudioCh17, checkBoxAudioCh18, checkBoxAudioCh19,
													  checkBoxAudioCh20, checkBoxAudioCh21, checkBoxAudioCh22, checkBoxAudioCh23,
													  checkBoxAudioCh24, checkBoxAudioCh25, checkBoxAudioCh26, checkBoxAudioCh27,
													  checkBoxAudioCh28, checkBoxAudioCh29, checkBoxAudioCh30, checkBoxAudioCh31,
													  checkBoxAudioCh32
												  	};

			m_checkBoxPAChList = new CheckBox[]{checkBoxPACh1, checkBoxPACh2, checkBoxPACh3,
													  checkBoxPACh4, checkBoxPACh5, checkBoxPACh6, checkBoxPACh7,
													  checkBoxPACh8, checkBoxPACh9, checkBoxPACh10, checkBoxPACh11,
													  checkBoxPACh12, checkBoxPACh13, checkBoxPACh14, checkBoxPACh15,
													  checkBoxPACh16, checkBoxPACh17, checkBoxPACh18, checkBoxPACh19,
													  checkBoxPACh20, checkBoxPACh21, checkBoxPACh22, checkBoxPACh23,
													  checkBoxPACh24, checkBoxPACh25, checkBoxPACh26, checkBoxPACh27,
													  checkBoxPACh28, checkBoxPACh29, checkBoxPACh30, checkBoxPACh31,
													  checkBoxPACh32
												  	};

			toolTipMain.SetToolTip(checkBoxAudioMute, LangTranslator.Translate("Mute"));
			toolTipMain.SetToolTip(checkBoxAudioMute2, LangTranslator.Translate("Mute"));
			toolTipMain.SetToolTip(btnManagementPAFiles, LangTranslator.Translate("Pre-recorded audio settings"));
			UpdateGUI();
			tabPageAudio.Text = LangTranslator.Translate("Audio") + "1-16";
			tabPageAudio2.Text = LangTranslator.Translate("Audio") + "17-32";
		}
		private void m_paSettingFrm_OnRemoveWavFileEvent(object sender, Int32 index)
		{
			if (OnRemoveWavFileEvent != null)
				OnRemoveWavFileEvent(this, index);
		}
		private void m_paSettingFrm_OnAddWavFileEvent(object sender, Int32 index, String fileName, String filePath)
		{
			if (OnAddWavFileEvent != null)
				OnAddWavFileEvent(this, index, fileName, filePath);
		}
		public SiteAudioSettings GetSiteAudioSettings()
		{
			return m_siteAudioSettingsList[m_siteAudioSettingsIndex];
		}
		public void UpdatePreRecordedAudioPath(String[] fileName, String[] filePath)
		{
			m_paSettingFrm.UpdatePreRecordedAudioFileName(fileName, filePath);
			comboBoxPAModeSelection.Items.Clear();
			comboBoxPAModeSelection.Items.Add(LangTranslator.Translate("Mic"));
			for(Int32 i = 0; i < fileName.Length; i ++)
			{
				if (fileName[i] != "")
					comboBoxPAModeSelection.Items.Add(System.IO.Path.GetFileName(fileName[i]));
			}
			if (comboBoxPAModeSelection.Items.Count > 0)
				comboBoxPAModeSelection.SelectedIndex = 0;
		}
		private void btnManagementPAFiles_Click(object sender, EventArgs e)
		{
			if (OnAddSettingsClickedEvent != null)
				OnAddSettingsClickedEvent(this, true);//open the advance setting
			m_paSettingFrm.ShowDialog();
			if (OnAddSettingsClickedEvent != null)
				OnAddSettingsClickedEvent(this, false);//close the advance setting
		}
		public bool GlobalAudioEnabled
		{
			set
			{
				m_globleAudioEnabled = value;
				lock (m_lockReadWriteSiteList)
				{

					for (Int32 i = 0; i < m_siteAudioSettingsList.Count; i++)
					{
						SiteAudioSettings item = m_siteAudioSettingsList[i];

						if (item.hasAudioRight)
						{
							item.isSiteAudioEnabled = m_globleAudioEnabled;
							m_siteAudioSettingsList[i] = item;
						}
					}
				}
				UpdateGUI();
			}
			get
			{
				return m_globleAudioEnabled;
			}
		}
		public void SetAudioSDKInfo(String siteID, UnitType unitType, Int32 sdkIndex)
		{
			lock (m_lockReadWriteSiteList)
			{
				for (Int32 i = 0; i < m_siteAudioSettingsList.Count; i++)
				{
					SiteAudioSettings item = m_siteAudioSettingsList[i];

					if (Convert.ToInt32(item.siteID) == Convert.ToInt32(siteID))
					{
						item.unitType = unitType;
						item.sdkIndex = sdkIndex;
						m_siteAudioSettingsList[i] = item;
						break;
					}
				}
			}
		}
		public void GetAudioSDKInfo(String siteID, ref UnitType unitType, ref Int32 sdkIndex)
		{
			lock (m_lockReadWriteSiteList)
			{
				for (Int32 i = 0; i < m_siteAudioSettingsList.Count; i++)
				{
					SiteAudioSettings item = m_siteAudioSettingsList[i];

					if (Convert.ToInt32(item.siteID) == Convert.ToInt32(siteID))
					{
						unitType = item.unitType;
						sdkIndex = item.sdkIndex;
						break;
					}
				}
			}
		}
		public void AddSiteToList(String siteID, String siteName, Int32 maxAudioReceptionChannel, Int32 maxPAChannel,
									Int32 currentAudioVol, Boolean isPAUsingByOthers, Boolean hasAudioRight,
									Boolean[] audioReceptionInstalled, Boolean[] audioReceptionInternal, Boolean[] audioReceptionExternal,
									Boolean[] paInstalled, Boolean[] paInternal, Boolean[] paExternal,
									Boolean[] paQualityHigh, Boolean paEnabled)
		{
			lock (m_lockReadWriteSiteList)
			{
				Boolean siteExisted = false;
				for (Int32 i = 0; i < m_siteAudioSettingsList.Count; i++)
				{
					if (Convert.ToInt32(m_siteAudioSettingsList[i].siteID) == Convert.ToInt32(siteID))
					{
						siteExisted = true;
						break;
					}
				}

				if (!siteExisted)
				{
					SiteAudioSettings item = new SiteAudioSettings();
					item.siteID = siteID;
					item.siteName = siteName;
					if (hasAudioRight)
						item.isSiteAudioEnabled = m_globleAudioEnabled;
					else
						item.isSiteAudioEnabled = false;
					item.isAudioReceptionEnabled = true;//Enabled
					item.maxAudioReceptionChannel = maxAudioReceptionChannel;
					item.maxPAChannel = maxPAChannel;
					item.selectedAudioChannelIndex = 1;//Defaults to first channel
					item.selectedPAChannelIndex = 1;//Defaults to first channel
					item.isPAUsingPreRecordedAudio = false;
					item.isAudioReceptionMuted = false;
					item.audioReceptionVol = currentAudioVol;
					item.hasAudioRight = hasAudioRight;
					item.isPAUsingByOthers = isPAUsingByOthers;
					item.audioReceptionInstalled = audioReceptionInstalled;
					item.audioReceptionInternal = audioReceptionInternal;
					item.audioReceptionExternal = audioReceptionExternal;
					item.paInstalled = paInstalled;
					item.paInternal = paInternal;
					item.paExternal = paExternal;
					item.paQualityHigh = paQualityHigh;
					item.isRemotePAEnabled = paEnabled;
					item.sdkIndex = -1;
					m_siteAudioSettingsList.Add(item);
					siteListComboBox.Items.Add(siteName);
					if (m_siteAudioSettingsList.Count == 1)
						m_siteID = siteID;
				}
			}
		}
		private void UpdateGUI()
		{
			lock (m_lockReadWriteSiteList)
			{
				if (m_siteAudioSettingsList.Count == 0)//Clear All
				{
					progressBarPAVol.Value = 0;
					progressBarAudio.Value = progressBarAudio2.Value = 0;
					audioLevelTimer.Enabled = false;
					checkBoxEnabled.Enabled = false;
					checkBoxEnabled.Checked = false;
					checkBoxEnabled.BackColor = Color.Transparent;
					siteListComboBox.Enabled = false;
					tabControlMain.Enabled = false;

					for (Int32 i = 0; i < m_checkBoxAudioChList.Length; i++)
					{
						m_checkBoxAudioChList[i].Checked = false;
						m_checkBoxAudioChList[i].Enabled = false;
						m_checkBoxAudioChList[i].BackColor = Color.Transparent;
						lock (m_lockImage)
						{
							m_checkBoxAudioChList[i].BackgroundImage = null;
						}
					}
					for (Int32 i = 0; i < 4; i++)
					{
						if (i < 2)
							tableLayoutPanelAudioSelection.ColumnStyles[i].Width = 50;
						else
							tableLayoutPanelAudioSelection.ColumnStyles[i].Width = 0;
					}
					for (Int32 i = 0; i < 4; i++)
					{
						if (i == 0)
							tableLayoutPanelAudioSelection.RowStyles[i].Height = 100;
						else
							tableLayoutPanelAudioSelection.RowStyles[i].Height = 0;
					}
					checkBoxAudioMute.Checked = checkBoxAudioMute2.Checked = false;
					checkBoxAudioMute.Enabled = checkBoxAudioMute2.Enabled = false;
					checkBoxAudioMute.BackColor = checkBoxAudioMute2.BackColor = Color.Transparent;
					arAudioVolTrackBar.Enabled = arAudioVolTrackBar2.Enabled = false;
					for (Int32 i = 0; i < 4; i++)
					{
						m_checkBoxPAChList[i].Checked = false;
						m_checkBoxPAChList[i].Enabled = false;
						m_checkBoxPAChList[i].BackColor = Color.Transparent;
						if (i < 1)
						{
							tableLayoutPanelPASelection.ColumnStyles[i].Width = 100;
							tableLayoutPanelPASelection.RowStyles[i].Height = 100;
							m_checkBoxPAChList[i].Text = LangTranslator.Translate("ON AIR");
						}
						else
						{
							tableLayoutPanelPASelection.ColumnStyles[i].Width = 0;
							tableLayoutPanelPASelection.RowStyles[i].Height = 0;
						}
					}
					comboBoxPAModeSelection.Enabled = false;
					btnManagementPAFiles.Enabled = false;
					lock (m_lockImage)
					{
						checkBoxAudioMute.Image = checkBoxAudioMute2.Image = Resources.volume_36x36;
					}
				}
				else//Update Control
				{
				    for (Int32 i = 0; i < m_siteAudioSettingsList.Count; i++)
					{
						if (Convert.ToInt32(m_siteAudioSettingsList[i].siteID) == Convert.ToInt32(m_siteID))
						{
							checkBoxEnabled.Enabled = m_globleAudioEnabled;
							siteListComboBox.Enabled = m_globleAudioEnabled;
							checkBoxEnabled.Checked = m_siteAudioSettingsList[i].isSiteAudioEnabled;
                            checkBoxEnabled.BackColor = m_siteAudioSettingsList[i].isSiteAudioEnabled ? Color.Yellow : Color.Transparent;
							m_isCurrentSiteAudioEnabled = m_siteAudioSettingsList[i].isSiteAudioEnabled;
							m_isCurrentSiteAudioReceptionEnabled = m_siteAudioSettingsList[i].isSiteAudioEnabled && m_siteAudioSettingsList[i].isAudioReceptionEnabled;
							tabControlMain.Enabled = m_siteAudioSettingsList[i].isSiteAudioEnabled;
							audioLevelTimer.Enabled = m_siteAudioSettingsList[i].isSiteAudioEnabled;

							if(m_siteAudioSettingsList[i].maxAudioReceptionChannel == 16)
							{
								for (Int32 j = 0; j < 4; j++)
								{
									tableLayoutPanelAudioSelection.ColumnStyles[j].Width = 25;
									tableLayoutPanelAudioSelection.RowStyles[j].Height = 25;
								}
							}
							else
							{
								Int32 RowDisplay = (m_siteAudioSettingsList[i].maxAudioReceptionChannel / 4) + 1;//1 to 4
								for (Int32 j = 0; j < 4; j++)
								{
									if (j < RowDisplay)
										tableLayoutPanelAudioSelection.RowStyles[j].Height = 100/(Int32)RowDisplay;
									else
										tableLayoutPanelAudioSelection.RowStyles[j].Height = 0;
								}
								if (RowDisplay == 1)
								{
									for (Int32 j = 0; j < 4; j++)
									{
										if (j < m_siteAudioSettingsList[i].maxAudioReceptionChannel)
											tableLayoutPanelAudioSelection.ColumnStyles[j].Width = 100 / m_siteAudioSettingsList[i].maxAudioReceptionChannel;
										else
											tableLayoutPanelAudioSelection.ColumnStyles[j].Width = 0;
									}
								}
								else
								{
									for (Int32 j = 0; j < 4; j++)
									{
										tableLayoutPanelAudioSelection.ColumnStyles[j].Width = 25;
									}
								}
							}

							Boolean isChSelectionSet = true;
					        for (Int32 j = 0; j < m_checkBoxAudioChList.Length; j++)
							{
								//Enabled
								if (j < m_siteAudioSettingsList[i].maxAudioReceptionChannel || j >= 16)
								{
									m_checkBoxAudioChList[j].Enabled = m_siteAudioSettingsList[i].isSiteAudioEnabled && m_siteAudioSettingsList[i].audioReceptionInstalled[j];
									m_checkBoxAudioChList[j].Visible = true;
								}
								else
								{
									m_checkBoxAudioChList[j].Enabled = false;
									m_checkBoxAudioChList[j].Visible = false;
								}

								//Position of image;
								if(m_siteAudioSettingsList[i].maxAudioReceptionChannel < m_checkBoxAudioChList.Length)
									m_checkBoxAudioChList[j].BackgroundImageLayout = ImageLayout.Center;
								else
									m_checkBoxAudioChList[j].BackgroundImageLayout = ImageLayout.Zoom;

								if(m_siteAudioSettingsList[i].isAudioReceptionMuted)
								{
									lock (m_lockImage)
									{
										m_checkBoxAudioChList[j].BackgroundImage = (Resources.cross_32x32.Clone() as Image);
									}
								}
								else//Unmuted
								{
									lock (m_lockImage)
									{
										m_checkBoxAudioChList[j].BackgroundImage = null;
									}
									m_checkBoxAudioChList[j].Text = (j+1).ToString();
								}
							}
							tableLayoutPanelPA.Height = 141;
							tableLayoutPanelPASelection.RowStyles[4].SizeType = SizeType.Absolute;
							tableLayoutPanelPASelection.RowStyles[4].Height = 0;
							tableLayoutPanelPASelection.RowStyles[5].SizeType = SizeType.Absolute;
							tableLayoutPanelPASelection.RowStyles[5].Height = 0;
							tableLayoutPanelPASelection.RowStyles[6].SizeType = SizeType.Absolute;
							tableLayoutPanelPASelection.RowStyles[6].Height = 0;
							tableLayoutPanelPASelection.RowStyles[7].SizeType = SizeType.Absolute;
							tableLayoutPanelPASelection.RowStyles[7].Height = 0;
							if(m_siteAudioSettingsList[i].maxPAChannel > 16)
							{
								tableLayoutPanelPA.Height = DEFAULT_PA_PANEL_HEIGHT ;
								tableLayoutPanelPASelection.RowStyles[4].SizeType = SizeType.Percent;
								tableLayoutPanelPASelection.RowStyles[5].SizeType = SizeType.Percent;
								tableLayoutPanelPASelection.RowStyles[6].SizeType = SizeType.Percent;
								tableLayoutPanelPASelection.RowStyles[7].SizeType = SizeType.Percent;

								for (int k=0; k < 4; ++k)
								{
								    tableLayoutPanelPASelection.ColumnStyles[k].Width = 25;
								}
								for (int k = 0; k < 8; ++k)
								{
									tableLayoutPanelPASelection.RowStyles[k].Height = 100 / (Int32)8;
								}
								for (int k = 0; k < m_checkBoxPAChList.Length; ++k)
								{
									if(k < m_siteAudioSettingsList[i].maxPAChannel)
										m_checkBoxPAChList[k].Text = (k + 1).ToString();
								}
							}
							else if(m_siteAudioSettingsList[i].maxPAChannel == m_checkBoxPAChList.Length)
							{
							    for (int k = 0; k < 4; ++k)
							    {
							        tableLayoutPanelPASelection.ColumnStyles[k].Width = 25;
							        tableLayoutPanelPASelection.RowStyles[k].Height = 25;
							    }
                                for (int k = 0; k < m_checkBoxPAChList.Length; ++k)
                                {
                                    if (k < m_siteAudioSettingsList[i].maxPAChannel)
                                        m_checkBoxPAChList[k].Text = (k + 1).ToString();
                                }
							}
                            else if (m_siteAudioSettingsList[i].maxPAChannel >= 12)
							{
							    for (int k = 0; k < 4; ++k)
							    {
							        tableLayoutPanelPASelection.ColumnStyles[k].Width  = 25;
							        tableLayoutPanelPASelection.RowStyles[k].Height = 33;
							    }
                                for (int k = 0; k < m_checkBoxPAChList.Length; ++k)
                                {
                                    if (k < m_siteAudioSettingsList[i].maxPAChannel)
                                        m_checkBoxPAChList[k].Text = (k + 1).ToString();
                                }
							}
                            else if (m_siteAudioSettingsList[i].maxPAChannel >= 8)
							{
							    for (int k = 0; k < 4; ++k)
							    {
							        tableLayoutPanelPASelection.ColumnStyles[k].Width = 25;
							        tableLayoutPanelPASelection.RowStyles[k].Height = 50;
							    }
                                for (int k = 0; k < m_checkBoxPAChList.Length; ++k)
                                {
                                    if (k < m_siteAudioSettingsList[i].maxPAChannel)
                                        m_checkBoxPAChList[k].Text = (k + 1).ToString();
                                }
							}
                            else if (m_siteAudioSettingsList[i].maxPAChannel >= 4)
							{
							    for (int k = 0; k < 4; ++k)
							    {
							        tableLayoutPanelPASelection.ColumnStyles[k].Width = 25;
							        tableLayoutPanelPASelection.RowStyles[k].Height = 33;
							    }
                                for (int k = 0; k < m_checkBoxPAChList.Length; ++k)
                                {
                                    if (k < m_siteAudioSettingsList[i].maxPAChannel)
                                        m_checkBoxPAChList[k].Text = (k + 1).ToString();
                                }
							}
							else if(m_siteAudioSettingsList[i].maxPAChannel == 1)
							{
							    tableLayoutPanelPASelection.ColumnStyles[0].Width = 100;
							    tableLayoutPanelPASelection.ColumnStyles[1].Width = 0;
							    tableLayoutPanelPASelection.ColumnStyles[2].Width = 0;
							    tableLayoutPanelPASelection.ColumnStyles[3].Width = 0;
							    tableLayoutPanelPASelection.RowStyles[0].Height = 100;
							    tableLayoutPanelPASelection.RowStyles[1].Height = 0;
							    tableLayoutPanelPASelection.RowStyles[2].Height = 0;
							    tableLayoutPanelPASelection.RowStyles[3].Height = 0;
								m_checkBoxPAChList[0].Text = LangTranslator.Translate("ON AIR");
							}
							else if(m_siteAudioSettingsList[i].maxPAChannel == 2)
							{
							    tableLayoutPanelPASelection.ColumnStyles[0].Width = 50;
							    tableLayoutPanelPASelection.ColumnStyles[1].Width = 50;
							    tableLayoutPanelPASelection.ColumnStyles[2].Width = 0;
							    tableLayoutPanelPASelection.ColumnStyles[3].Width = 0;
							    tableLayoutPanelPASelection.RowStyles[0].Height = 100;
							    tableLayoutPanelPASelection.RowStyles[1].Height = 0;
							    tableLayoutPanelPASelection.RowStyles[2].Height = 0;
							    tableLayoutPanelPASelection.RowStyles[3].Height = 0;
								m_checkBoxPAChList[0].Text = LangTranslator.Translate("ON AIR") + "(1)";
								m_checkBoxPAChList[1].Text = LangTranslator.Translate("ON AIR") + "(2)";
							}
							else
							{
							    tableLayoutPanelPASelection.ColumnStyles[0].Width = 25;
							    tableLayoutPanelPASelection.ColumnStyles[1].Width = 25;
							    tableLayoutPanelPASelection.ColumnStyles[2].Width = 25;
							    tableLayoutPanelPASelection.ColumnStyles[3].Width = 25;
							    tableLayoutPanelPASelection.RowStyles[0].Height = 100;
							    tableLayoutPanelPASelection.RowStyles[1].Height = 0;
							    tableLayoutPanelPASelection.RowStyles[2].Height = 0;
							    tableLayoutPanelPASelection.RowStyles[3].Height = 0;
							    for (int k = 0; k < m_checkBoxPAChList.Length; ++k)
							    {
							        if (k < m_siteAudioSettingsList[i].maxPAChannel)
							            m_checkBoxPAChList[k].Text = (k + 1).ToString();
							    }
							}
							for (Int32 j = 0; j < m_checkBoxPAChList.Length; j++)
							{
								if (j < m_siteAudioSettingsList[i].maxPAChannel)
									m_checkBoxPAChList[j].Enabled = m_siteAudioSettingsList[i].isSiteAudioEnabled && m_siteAudioSettingsList[i].paInstalled[j];
								else
									m_checkBoxPAChList[j].Enabled = false;

							}

							if (m_siteAudioSettingsList[i].isAudioReceptionEnabled)
							{
							    progressBarPAVol.Value = 0;
								comboBoxPAModeSelection.Enabled = true;
								btnManagementPAFiles.Enabled = true;

								arAudioVolTrackBar.Enabled = arAudioVolTrackBar2.Enabled = true;
								checkBoxAudioMute.Enabled = checkBoxAudioMute2.Enabled = true;
								checkBoxAudioMute.BackColor = checkBoxAudioMute2.BackColor = m_siteAudioSettingsList[i].isAudioReceptionMuted ? Color.Yellow : Color.Transparent;

								lock (m_lockImage)
								{
									checkBoxAudioMute.Image = checkBoxAudioMute2.Image = m_siteAudioSettingsList[i].isAudioReceptionMuted ? Resources.volume_muted_36x36 : Resources.volume_36x36;
								}
								arAudioVolTrackBar.Enabled = arAudioVolTrackBar2.Enabled = !m_siteAudioSettingsList[i].isAudioReceptionMuted;
								lblLow.Enabled = !m_siteAudioSettingsList[i].isAudioReceptionMuted;
								lblHigh.Enabled = !m_siteAudioSettingsList[i].isAudioReceptionMuted;

								for (Int32 j = 0; j < m_checkBoxAudioChList.Length; j++)
								{
									if(m_siteAudioSettingsList[i].isSiteAudioEnabled && isChSelectionSet && j == (m_siteAudioSettingsList[i].selectedAudioChannelIndex - 1))
									{
										m_checkBoxAudioChList[j].BackColor = Color.Yellow;
										m_checkBoxAudioChList[j].Checked = true;
									}
									else
									{
										m_checkBoxAudioChList[j].BackColor = Color.Transparent;
										m_checkBoxAudioChList[j].Checked = false;
									}
								}


								for (Int32 j = 0; j < m_checkBoxPAChList.Length; j++)
								{
									m_checkBoxPAChList[j].Checked = false;
									m_checkBoxPAChList[j].BackColor = Color.Transparent;
								}

								arAudioVolTrackBar.Value = arAudioVolTrackBar2.Value = (Int32)m_siteAudioSettingsList[i].audioReceptionVol / 10;
							}
							else
							{
							    progressBarAudio.Value = progressBarAudio2.Value = 0;
								comboBoxPAModeSelection.Enabled = false;
								btnManagementPAFiles.Enabled = false;
								arAudioVolTrackBar.Enabled = arAudioVolTrackBar2.Enabled = checkBoxAudioMute.Enabled = checkBoxAudioMute2.Enabled = false;
								for (Int32 j = 0; j < m_checkBoxAudioChList.Length; j++)
								{
									m_checkBoxAudioChList[j].BackColor = Color.Transparent;
									m_checkBoxAudioChList[j].Enabled = false;
								}
								for (Int32 j = 0; j < m_checkBoxPAChList.Length; j++)
								{
									if(m_siteAudioSettingsList[i].isSiteAudioEnabled && j == (m_siteAudioSettingsList[i].selectedPAChannelIndex - 1))
									{
										if (m_siteAudioSettingsList[i].isPAUsingPreRecordedAudio)
											m_checkBoxPAChList[j].Enabled = true;
										m_checkBoxPAChList[j].BackColor = Color.Yellow;
									}
									else
									{
										if (m_siteAudioSettingsList[i].isPAUsingPreRecordedAudio)
											m_checkBoxPAChList[j].Enabled = false;
										m_checkBoxPAChList[j].BackColor = Color.Transparent;
									}
								}
								break;
							}
							break;
						}
					}
				}
			}
		}
		#endregion
	}
}
