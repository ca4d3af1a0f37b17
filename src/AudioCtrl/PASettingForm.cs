using System;
using System.IO;
using System.Windows.Forms;
using LangTranslationLib;

namespace AudioCtrl
{
    /// <summary>
    /// The pre-recorded audio settings of the audio control: one slot per wav file the host keeps.
    /// Adding or removing a file only asks the host, which stores it and hands the new lists back
    /// through UpdatePreRecordedAudioFileName.
    /// </summary>
    public class PASettingForm : Form
    {
        public delegate void AddWavFileEvent(object sender, Int32 index, String fileName, String filePath);
        public event AddWavFileEvent OnAddWavFileEvent;
        public delegate void RemoveWavFileEvent(object sender, Int32 index);
        public event RemoveWavFileEvent OnRemoveWavFileEvent;

        private ListBox listBoxWavFiles = new ListBox();
        private Button btnAdd = new Button();
        private Button btnRemove = new Button();
        private String[] m_fileName = new String[0];

        public PASettingForm()
        {
            Text = LangTranslator.Translate("Pre-recorded audio settings");
            ClientSize = new System.Drawing.Size(360, 220);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            listBoxWavFiles.SetBounds(10, 10, 250, 200);
            btnAdd.SetBounds(270, 10, 80, 28);
            btnAdd.Text = LangTranslator.Translate("Add");
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnRemove.SetBounds(270, 44, 80, 28);
            btnRemove.Text = LangTranslator.Translate("Remove");
            btnRemove.Click += new EventHandler(btnRemove_Click);
            Controls.AddRange(new Control[] { listBoxWavFiles, btnAdd, btnRemove });
        }

        /// <summary>
        /// Shows one line per slot; an empty name is a free slot.
        /// </summary>
        public void UpdatePreRecordedAudioFileName(String[] fileName, String[] filePath)
        {
            m_fileName = fileName;
            int selected = listBoxWavFiles.SelectedIndex;
            listBoxWavFiles.Items.Clear();
            for (Int32 i = 0; i < fileName.Length; i++)
                listBoxWavFiles.Items.Add((i + 1) + ": " + Path.GetFileName(fileName[i]));
            if (selected < listBoxWavFiles.Items.Count)
                listBoxWavFiles.SelectedIndex = selected;
        }

        /// <summary>
        /// The slot of the wav file listed at position (0 for the first non-empty slot), as the PA
        /// mode list shows them.
        /// </summary>
        public Int32 GetSlotOfListedFile(Int32 position)
        {
            for (Int32 i = 0; i < m_fileName.Length; i++)
            {
                if (m_fileName[i] != "" && position-- == 0)
                    return i;
            }
            return -1;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The selected slot, else the first free one.
            Int32 index = listBoxWavFiles.SelectedIndex;
            if (index < 0)
                index = Array.IndexOf(m_fileName, "");
            if (index < 0)
                return;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Wave (*.wav)|*.wav";
                if (dialog.ShowDialog(this) == DialogResult.OK && OnAddWavFileEvent != null)
                    OnAddWavFileEvent(this, index, Path.GetFileName(dialog.FileName), dialog.FileName);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (listBoxWavFiles.SelectedIndex >= 0 && OnRemoveWavFileEvent != null)
                OnRemoveWavFileEvent(this, listBoxWavFiles.SelectedIndex);
        }
    }
}
