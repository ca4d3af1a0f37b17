using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AudioCtrl
{
	/// <summary>
	/// What the user does on the audio control, and what the host sets on it. Each change is kept
	/// in the site's settings, redrawn by UpdateGUI and reported to the host through the events.
	/// Channels are numbered from 1 and the volume runs from 0 to 100.
	/// </summary>
	public partial class AudioCtrlEx
	{
		private delegate void SettingsChange(ref SiteAudioSettings item);

		private Int32 FindSiteIndex(String siteID)
		{
			for (Int32 i = 0; i < m_siteAudioSettingsList.Count; i++)
			{
				if (Convert.ToInt32(m_siteAudioSettingsList[i].siteID) == Convert.ToInt32(siteID))
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Changes the stored settings of a site and redraws the control.
		/// </summary>
		private void ChangeSite(String siteID, SettingsChange change)
		{
			lock (m_lockReadWriteSiteList)
			{
				Int32 i = FindSiteIndex(siteID);
				if (i < 0)
					return;
				SiteAudioSettings item = m_siteAudioSettingsList[i];
				change(ref item);
				m_siteAudioSettingsList[i] = item;
			}
			UpdateGUI();
		}

		public SiteAudioSettings GetSiteAudioSettings(String siteID)
		{
			lock (m_lockReadWriteSiteList)
			{
				Int32 i = FindSiteIndex(siteID);
				return i < 0 ? new SiteAudioSettings() : m_siteAudioSettingsList[i];
			}
		}

		public String GetSelectedSiteID()
		{
			return m_siteID;
		}

		public void SetSelectedSite(String siteID)
		{
			lock (m_lockReadWriteSiteList)
			{
				Int32 i = FindSiteIndex(siteID);
				if (i >= 0)
					siteListComboBox.SelectedIndex = i;
			}
		}

		public void RemoveSiteFromList(String siteID)
		{
			lock (m_lockReadWriteSiteList)
			{
				Int32 i = FindSiteIndex(siteID);
				if (i < 0)
					return;
				m_siteAudioSettingsList.RemoveAt(i);
				siteListComboBox.Items.RemoveAt(i);
				if (Convert.ToInt32(siteID) == Convert.ToInt32(m_siteID))
					m_siteID = m_siteAudioSettingsList.Count > 0 ? m_siteAudioSettingsList[0].siteID : "";
				m_siteAudioSettingsIndex = Math.Max(0, FindSiteIndex(m_siteID));
			}
			UpdateGUI();
		}

		public void SetSiteAudioUserRight(String siteID, bool hasRight)
		{
			ChangeSite(siteID, (ref SiteAudioSettings s) => { s.hasAudioRight = hasRight; s.isSiteAudioEnabled &= hasRight; });
		}

		public void SetMaxNumOfAduioAndPAChannel(String siteID, Int32 maxPAChannel)
		{
			ChangeSite(siteID, (ref SiteAudioSettings s) => s.maxPAChannel = maxPAChannel);
		}

		public void SetPAIsUsingByOthers(String siteID, bool isPAUsingByOthers)
		{
			ChangeSite(siteID, (ref SiteAudioSettings s) => s.isPAUsingByOthers = isPAUsingByOthers);
		}

		public void SetSiteAudioReceptionVolLevelGUI(Int32 level)
		{
			progressBarAudio.Value = progressBarAudio2.Value = Math.Max(0, Math.Min(100, level));
		}

		public void SetSitePAVolLevelGUI(Int32 level)
		{
			progressBarPAVol.Value = Math.Max(0, Math.Min(100, level));
		}

		/// <summary>
		/// A pre-recorded file has finished: the selected site goes back to listening.
		/// </summary>
		public void StopPreRecordedAudioGUI()
		{
			ChangeSite(m_siteID, (ref SiteAudioSettings s) =>
			{
				if (s.isPAUsingPreRecordedAudio)
				{
					s.isPAUsingPreRecordedAudio = s.isPAEnabled = false;
					s.isAudioReceptionEnabled = true;
				}
			});
		}

		public void SetPlayPAMic()
		{
			comboBoxPAModeSelection.SelectedIndex = 0;
		}

		/// <summary>
		/// Selects the PA channel of the selected site; with the microphone chosen, PA starts on it.
		/// </summary>
		public void SetSiteSelectedPA(Int32 paChannel)
		{
			ChangeSite(m_siteID, (ref SiteAudioSettings s) => s.selectedPAChannelIndex = paChannel);
			if (comboBoxPAModeSelection.SelectedIndex <= 0)
				SetPAOn(paChannel, true);
		}

		/// <summary>
		/// Plays or stops the pre-recorded file at wavIndex (its place in the PA mode list, after the
		/// microphone) on the selected PA channel.
		/// </summary>
		public void SetPlayPAWavEnable(Int32 wavIndex, bool isPlaying)
		{
			comboBoxPAModeSelection.SelectedIndex = wavIndex + 1;
			SetPAOn(GetSiteAudioSettings(m_siteID).selectedPAChannelIndex, isPlaying);
		}

		/// <summary>
		/// Stops PA on the selected site, if on, so that it listens again.
		/// </summary>
		public void SetSiteSelectedAudioReception()
		{
			SiteAudioSettings current = GetSiteAudioSettings(m_siteID);
			if (current.isPAEnabled)
				SetPAOn(current.selectedPAChannelIndex, false);
		}

		public void SetSiteAudioReceptionChannel(Int32 channel)
		{
			ChangeSite(m_siteID, (ref SiteAudioSettings s) => s.selectedAudioChannelIndex = channel);
			OnARChannelChangedEvent?.Invoke(this, m_siteID, channel);
		}

		/// <summary>
		/// PA on a channel, from the microphone or from the pre-recorded file chosen in the mode
		/// list. Listening stops while PA is on.
		/// </summary>
		private void SetPAOn(Int32 channel, bool on)
		{
			Int32 wavSlot = m_paSettingFrm.GetSlotOfListedFile(comboBoxPAModeSelection.SelectedIndex - 1);
			bool isMic = comboBoxPAModeSelection.SelectedIndex <= 0;
			ChangeSite(m_siteID, (ref SiteAudioSettings s) =>
			{
				s.selectedPAChannelIndex = channel;
				s.isPAEnabled = on;
				s.isAudioReceptionEnabled = !on;
				s.isPAUsingPreRecordedAudio = on && !isMic;
				if (!isMic)
					s.selectedWav = wavSlot;
			});
			if (isMic)
				OnPAEnabledEvent?.Invoke(this, m_siteID, on, channel);
			else if (on)
				OnPAWavStartEvent?.Invoke(this, m_siteID, channel, wavSlot);
			else
				OnPAWavStopEvent?.Invoke(this, m_siteID);
		}

		/// <summary>
		/// Selecting a site tells the host to stop the others, then hands it the site's settings.
		/// </summary>
		private void siteListComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			SiteAudioSettings selected;
			List<String> others = new List<String>();
			lock (m_lockReadWriteSiteList)
			{
				Int32 index = siteListComboBox.SelectedIndex;
				if (index < 0 || index >= m_siteAudioSettingsList.Count)
					return;
				m_siteAudioSettingsIndex = index;
				selected = m_siteAudioSettingsList[index];
				m_siteID = selected.siteID;
				foreach (SiteAudioSettings item in m_siteAudioSettingsList)
				{
					if (item.siteID != m_siteID)
						others.Add(item.siteID);
				}
			}
			UpdateGUI();
			OnSiteIsNotSelectedEvent?.Invoke(this, m_siteID, others.ToArray());
			OnSiteIsSelectedEvent?.Invoke(this, m_siteID, selected);
		}

		private void checkBoxEnabled_Click(object sender, EventArgs e)
		{
			bool enable = checkBoxEnabled.Checked;
			if (!GetSiteAudioSettings(m_siteID).hasAudioRight)
			{
				checkBoxEnabled.Checked = false;
				OnNoAudioRightEvent?.Invoke(this, m_siteID);
				return;
			}
			ChangeSite(m_siteID, (ref SiteAudioSettings s) => s.isSiteAudioEnabled = enable);
			OnSiteAudioEnabledEvent?.Invoke(this, m_siteID, enable);
		}

		private void checkBoxAudioMute_Click(object sender, EventArgs e)
		{
			bool muted = !GetSiteAudioSettings(m_siteID).isAudioReceptionMuted;
			ChangeSite(m_siteID, (ref SiteAudioSettings s) => s.isAudioReceptionMuted = muted);
			OnARMutedChangedEvent?.Invoke(this, m_siteID, muted);
		}

		private void arAudioVolTrackBar_Scroll(object sender, EventArgs e)
		{
			Int32 vol = ((TrackBar)sender).Value * 10;
			ChangeSite(m_siteID, (ref SiteAudioSettings s) => s.audioReceptionVol = vol);
			OnARVolChangedEvent?.Invoke(this, m_siteID, vol);
		}

		private void checkBoxAudioCh_Click(object sender, EventArgs e)
		{
			SetSiteAudioReceptionChannel(Array.IndexOf(m_checkBoxAudioChList, sender) + 1);
		}

		private void checkBoxPACh_Click(object sender, EventArgs e)
		{
			SetPAOn(Array.IndexOf(m_checkBoxPAChList, sender) + 1, ((CheckBox)sender).Checked);
		}

		/// <summary>
		/// Asks the host for the level to show: of listening, or of PA while PA is on.
		/// </summary>
		private void audioLevelTimer_Tick(object sender, EventArgs e)
		{
			if (m_isCurrentSiteAudioReceptionEnabled)
				OnGetAudioReceptionLevelEvent?.Invoke(this, m_siteID);
			else if (m_isCurrentSiteAudioEnabled)
				OnGetPALevelEvent?.Invoke(this, m_siteID);
		}
	}
}
