using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using LangTranslationLib;

namespace VV.SiteMapCtrl
{
    /// <summary>
    /// The public address pop-up of the site map viewer: the first entry is the microphone, the
    /// others are the five pre-recorded wave slots kept in the settings (WavName1..WavName5), so
    /// entry n plays slot n - 1. Play and Stop report the selected entry at once; OK keeps the
    /// selection for the next time.
    /// </summary>
    public class PAForm : Form
    {
        public delegate void PAWavClickEvent(object sender, int selectIndex, bool isPlaying);
        public event PAWavClickEvent OnPAWavClickEvent;

        private const int NUM_OF_WAVE_SLOTS = 5;

        private ListBox waveListBox = new ListBox();
        private Button playButton = new Button();
        private Button stopButton = new Button();
        private Button okButton = new Button();
        private int m_selectedIndex;

        public PAForm()
        {
            Text = LangTranslator.Translate("Public Addressing (P.A)");
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 170);
            waveListBox.SetBounds(10, 10, 240, 110);
            playButton.SetBounds(10, 130, 75, 28);
            playButton.Text = LangTranslator.Translate("Play");
            playButton.Click += new EventHandler(playButton_Click);
            stopButton.SetBounds(92, 130, 75, 28);
            stopButton.Text = LangTranslator.Translate("Stop");
            stopButton.Click += new EventHandler(stopButton_Click);
            okButton.SetBounds(175, 130, 75, 28);
            okButton.Text = LangTranslator.Translate("OK");
            okButton.DialogResult = DialogResult.OK;
            AcceptButton = okButton;
            Controls.AddRange(new Control[] { waveListBox, playButton, stopButton, okButton });
            RefreshWaveList();
            SetPAStatus(false);
        }

        /// <summary>
        /// Reads the wave slot names again from the settings, keeping the selection.
        /// </summary>
        public void RefreshWaveList()
        {
            waveListBox.Items.Clear();
            waveListBox.Items.Add(LangTranslator.Translate("Microphone"));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH, false))
            {
                for (int i = 1; i <= NUM_OF_WAVE_SLOTS; i++)
                {
                    string name = key == null ? "" : key.GetValue("WavName" + i, "").ToString();
                    waveListBox.Items.Add(i + ": " + name);
                }
            }
            SetSelectedIndex(m_selectedIndex);
        }

        public void SetSelectedIndex(int index)
        {
            if (index >= 0 && index < waveListBox.Items.Count)
            {
                m_selectedIndex = index;
                waveListBox.SelectedIndex = index;
            }
        }

        public int GetSelectedIndex()
        {
            return waveListBox.SelectedIndex < 0 ? m_selectedIndex : waveListBox.SelectedIndex;
        }

        /// <summary>
        /// While the site's P.A. is streaming only Stop is offered, else only Play.
        /// </summary>
        public void SetPAStatus(bool isStreaming)
        {
            playButton.Enabled = !isStreaming;
            stopButton.Enabled = isStreaming;
        }

        private void playButton_Click(object sender, EventArgs e)
        {
            m_selectedIndex = GetSelectedIndex();
            if (OnPAWavClickEvent != null)
            {
                OnPAWavClickEvent(this, m_selectedIndex, true);
            }
            SetPAStatus(true);
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            if (OnPAWavClickEvent != null)
            {
                OnPAWavClickEvent(this, GetSelectedIndex(), false);
            }
            SetPAStatus(false);
        }
    }
}
