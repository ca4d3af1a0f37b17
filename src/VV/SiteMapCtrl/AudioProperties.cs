/*
 * Edits one AudioObj in a dialog: the caller passes in site lists and then the object, each
 * control change updates the working copy m_audio and redraws the preview, and closing raises
 * OnPropertyFormCloseEvent with the delete flag and either the edited copy or the caller's initial
 * object. SetSiteNameList must run before SetAudioObj, because SetSiteName and GetSitID look up
 * positions in those lists. SetAudioObj attaches the change handlers only after it has set the
 * controls, and FormClosing detaches them. Closing by the window frame with pending edits asks
 * whether to save; OK, Cancel and Delete skip that prompt by clearing m_isRequest.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VV.SiteMapCtrl
{
    public partial class AudioProperties : Form
    {
        /// <summary>
        /// Raised once per completed close; newAudio is m_audio, which is the caller's initial
        /// object after Cancel, Delete or a declined save.
        /// </summary>
        public delegate void PropertyFormCloseEvent(object sender, EventArgs e, bool delete, AudioObj newAudio);
        public event PropertyFormCloseEvent OnPropertyFormCloseEvent;
        /// <summary>
        /// Raised with the combo's text whenever the user picks another site.
        /// </summary>
        public delegate void SiteNameChangeEvent(object sender, EventArgs e, string siteName);
        public event SiteNameChangeEvent OnSiteNameChangeEvent;

        /// <summary>
        /// Set only by the Delete button and passed unchanged to the close event.
        /// </summary>
        bool m_isDelete;

        /// <summary>
        /// Parallel to m_SiteIDList: the name at index i belongs to the id at index i, and the ids
        /// are unboxed as int.
        /// </summary>
        System.Collections.ArrayList m_SiteNameList = new System.Collections.ArrayList();
        System.Collections.ArrayList m_SiteIDList = new System.Collections.ArrayList();
        /// <summary>
        /// Working copy that the handlers change and DrawImage renders; it starts as a separate
        /// object from the caller's.
        /// </summary>
        AudioObj m_audio = new AudioObj();
        /// <summary>
        /// Holds the caller's own object, not a copy; the revert paths point m_audio back at it,
        /// and CheckEditOrNot compares against it.
        /// </summary>
        AudioObj m_initialAudioObj = new AudioObj();
        /// <summary>
        /// Stays true until OK, Cancel or Delete clears it, so that only other closes reach the
        /// save prompt in FormClosing.
        /// </summary>
        bool m_isRequest = true;

        int MAX_AUDIO_NO = Global.MAX_NUM_OF_AUDIO_CHANNEL;

        Font m_drawImageFont = new Font(FontFamily.GenericSerif, 10);
        Brush m_drawImageBrush = new SolidBrush(Color.Black);

        public AudioProperties()
        {
            InitializeComponent();
            // Selected before any handler is attached, so imageID does not shift here.
            enableComboBox.SelectedIndex = 0;
            okBTN.Focus();
            InitAudioChannelGUI();

            // Runs after InitializeComponent so the control texts exist before they are
            // translated.
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        private void InitAudioChannelGUI()
        {
            // Items are boxed ints 1..MAX, so a channel maps to index channel-1; for example
            // channel 3 is index 2.
            for (int i = 1; i <= MAX_AUDIO_NO; i++)
            {
                ChannelIDComboBox.Items.Add(i);
            }
        }

        /// <summary>
        /// Keeps the caller's list references; only the names go into the combo, so combo index i
        /// lines up with list index i.
        /// </summary>
        public void SetSiteNameList(System.Collections.ArrayList nameList, System.Collections.ArrayList idList)
        {
            m_SiteNameList = nameList;
            m_SiteIDList = idList;
            siteNameComboBox.Items.Clear();

            foreach (string sName in nameList)
            {
                siteNameComboBox.Items.Add(sName);
            }
        }

        /// <summary>
        /// Scans every entry; if none matches, the selection stays as it was, and if several match,
        /// the last one wins.
        /// </summary>
        public void SetSiteName(int id)
        {
            for (int i = 0; i < m_SiteNameList.Count; i++)
            {
                int siteId = (int)m_SiteIDList[i];

                if (id == siteId)
                {
                    siteNameComboBox.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// 32 shows Small and any other value shows Large; for example 48 shows Large, and the size
        /// becomes 64 only when the user changes the selection.
        /// </summary>
        public void SetSize(int size)
        {
            if (size == 32)
            {
                sizeComboBox.SelectedIndex = 0;
            }
            else
                sizeComboBox.SelectedIndex = 1;
        }

        public void SetEnable(bool enable)
        {
            if (enable)
            {
                enableComboBox.SelectedIndex = 0;
            }
            else
                enableComboBox.SelectedIndex = 1;
        }

        /// <summary>
        /// A channel of 0 or above MAX_AUDIO_NO leaves the selection as it was.
        /// </summary>
        public void SetChannel(int channel)
        {
            if (channel > 0 && channel <= MAX_AUDIO_NO)
                ChannelIDComboBox.SelectedIndex = channel - 1;
        }

        /// <summary>
        /// Sets the short site text used in the preview's channel suffix and redraws.
        /// </summary>
        public void SetSiteShortFont(string name)
        {
            m_audio.siteShortFont = name;
            DrawImage();
        }

        public void SetAudioObj(AudioObj audio)
        {
            m_initialAudioObj = audio;

            m_audio.siteShortFont = audio.siteShortFont;
            m_audio.active = audio.active;
            m_audio.siteID = audio.siteID;
            m_audio.imageID = audio.imageID;
            m_audio.size = audio.size;
            m_audio.channel = audio.channel;
            m_audio.showReferece = audio.showReferece;
            m_audio.type = audio.type;

            nameTextBox.Text = audio.name;
            m_audio.name = audio.name;

            // CheckedChanged is wired in the designer, so this line already updates showReferece
            // and redraws.
            defaultNameCheckBox.Checked = audio.showReferece;

            SetEnable(audio.active);
            SetSiteName(audio.siteID);
            SetSize(audio.size);
            SetChannel(audio.channel);

            // Attached only now, so the programmatic selections above do not fire these handlers.
            enableComboBox.SelectedIndexChanged += new EventHandler(comboBox_enable_SelectedIndexChanged);
            siteNameComboBox.SelectedIndexChanged += new EventHandler(siteNameComboBox_SelectedIndexChanged);
            sizeComboBox.SelectedIndexChanged += new EventHandler(sizeComboBox_SelectedIndexChanged);
            // The name follows every keystroke through the same handler that MouseLeave uses.
            nameTextBox.TextChanged += new EventHandler(comboBox_Name_MouseLeave);
            ChannelIDComboBox.SelectedIndexChanged += new EventHandler(ChannelIDComboBox_SelectedIndexChanged);
            
            DrawImage();
        }

        private void ChannelIDComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is a boxed int, so converting its text gives the channel number back.
            m_audio.channel = Convert.ToInt32(ChannelIDComboBox.SelectedItem.ToString());
            DrawImage();
        }

        void sizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sizeComboBox.SelectedIndex == 0)
            {
                m_audio.size = 32;
            }
            else
                m_audio.size = 64;

            DrawImage();
        }

        void siteNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OnSiteNameChangeEvent != null)
                OnSiteNameChangeEvent(sender, e, siteNameComboBox.Text);
        }

        /// <summary>
        /// Enabling decrements imageID and disabling increments it, which fits the active/dim pairs
        /// in the image list; for example an active 2 (headphone) becomes 3 (headphone_dim). The
        /// active checks stop a repeated selection from shifting the image twice.
        /// </summary>
        void comboBox_enable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (enableComboBox.SelectedIndex == 0)
            {
                if (m_audio.active == false)
                {
                    m_audio.active = true;
                    m_audio.imageID--;
                    DrawImage();
                }
            }
            else if (m_audio.active && enableComboBox.SelectedIndex == 1)
            {
                m_audio.active = false;
                m_audio.imageID++;
                DrawImage();
            }
        }

        void Properties_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_isRequest && CheckEditOrNot())
            {
                DialogResult dialogResult;
                // Only the dialog title depends on type: 2 gets one title and every other value
                // gets another.
                if (m_audio.type == 2)
                {
                    dialogResult = MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Would you like to save the changes?"), LangTranslationLib.LangTranslator.Translate("Audio Receiption Properties"), MessageBoxButtons.YesNo);
                }
                else
                {
                    dialogResult = MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Would you like to save the changes?"), LangTranslationLib.LangTranslator.Translate("P.A. Properties"), MessageBoxButtons.YesNo);
                }

                if (dialogResult == DialogResult.Yes)
                {
                    // A failed save cancels the close, so the form stays open and no close event
                    // is raised.
                    if (SaveBeforeClose() == false)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    m_audio = m_initialAudioObj;
                }
            }

            // A close reported as UserClosing with no kept edits hands back the initial object.
            if (e.CloseReason == CloseReason.UserClosing && !CheckEditOrNot())
            {
                m_audio = m_initialAudioObj;
            }

            // Raised for every close that is not cancelled, including OK, Cancel and Delete.
            if (OnPropertyFormCloseEvent != null)
                OnPropertyFormCloseEvent(this, null, m_isDelete, m_audio);

            // Removing a new delegate works because delegates compare equal when their target and
            // method match.
            enableComboBox.SelectedIndexChanged -= new EventHandler(comboBox_enable_SelectedIndexChanged);
            siteNameComboBox.SelectedIndexChanged -= new EventHandler(siteNameComboBox_SelectedIndexChanged);
            sizeComboBox.SelectedIndexChanged -= new EventHandler(sizeComboBox_SelectedIndexChanged);
            nameTextBox.TextChanged -= new EventHandler(comboBox_Name_MouseLeave);
            ChannelIDComboBox.SelectedIndexChanged -= new EventHandler(ChannelIDComboBox_SelectedIndexChanged);
        }

        private void okBTN_Click(object sender, EventArgs e)
        {
            if (SaveBeforeClose())
            {
                // Cleared before DialogResult is set, because setting it closes the modal form and
                // triggers FormClosing, which must skip the prompt.
                m_isRequest = false;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns false to keep the form open. An empty name needs confirmation unless the
        /// reference suffix is on, and a site is always required. Active is written before the site
        /// check, so a failed save can still have changed m_audio.active.
        /// </summary>
        bool SaveBeforeClose()
        {
            if (nameTextBox.Text == string.Empty && (defaultNameCheckBox.Checked == false) )
            {
                if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Component has empty name, do you want to continue?"), LangTranslationLib.LangTranslator.Translate("Properties Form"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return false;
                }
            }

            // check the input of the Site and Activate
            m_audio.active = (enableComboBox.SelectedIndex == 0) ? true : false;
            if (siteNameComboBox.Text == string.Empty)
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please select a site!"));
                return false;
            }
            // Falls back to the initial siteID when no name matches.
            m_audio.siteID = GetSitID(siteNameComboBox.Text);
            return true;
        }

        private void cancelBTN_Click(object sender, EventArgs e)
        {
            // Once m_audio is the initial object, CheckEditOrNot compares that object with itself
            // and returns false.
            m_audio = m_initialAudioObj;
            m_isRequest = false;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Refresh clears the box, then the icon is drawn at y=15 scaled to size×size, and the
        /// label is drawn at the top left. Any exception, such as an imageID outside the list or a
        /// null siteShortFont, is swallowed, and the preview is left as drawn up to that point.
        /// </summary>
        void DrawImage()
        {
            try
            {
                string label = "";
                using (Graphics g = previewPictureBox.CreateGraphics())
                {
                    previewPictureBox.Refresh();
                    Rectangle stretchLarge = new Rectangle(0, 15, m_audio.size, m_audio.size);
                    g.DrawImage(imageList_Audio.Images[m_audio.imageID], stretchLarge);
                    string channel_str = string.Empty;
                    if (defaultNameCheckBox.Checked && ChannelIDComboBox.SelectedItem != null)
                    {
                        // For example, the name "Hall" with short text "AB" and channel 3 gives
                        // the label "Hall(AB-3)".
                        channel_str = "(" + m_audio.siteShortFont.Trim() + '-' + ChannelIDComboBox.SelectedItem.ToString() + ")";
                    }
                    
                    label = m_audio.name + channel_str;

                    g.DrawString(label, m_drawImageFont, m_drawImageBrush, 0, 0);
                }
            }
            catch
            {

            }
        }

        private void comboBox_Name_MouseLeave(object sender, EventArgs e)
        {
            m_audio.name = nameTextBox.Text;
            DrawImage();
        }

        /// <summary>
        /// Compares trimmed names and returns the id of the first match.
        /// </summary>
        int GetSitID(string name)
        {
            for (int i = 0; i < m_SiteNameList.Count; i++)
            {
                string siteName = (string)m_SiteNameList[i];
                if (siteName.Trim().Equals(name.Trim()))
                {
                    return (int)m_SiteIDList[i];
                }

            }

            return this.m_initialAudioObj.siteID;
        }

        private void AudioProperties_Shown(object sender, EventArgs e)
        {
            DrawImage();
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            // Reuses the Cancel path, so the close event gets the initial object with delete set
            // to true.
            m_isDelete = true;
            this.cancelBTN_Click(this, null);
        }

        private void nameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the same save-and-close path as OK.
            if (e.KeyChar == 13)    // enter
            {
                this.okBTN_Click(this, null);
            }
        }

        private void defaultNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (defaultNameCheckBox.Checked)
            {
                m_audio.showReferece = true;
                DrawImage();
            }
            else
            {
                m_audio.showReferece = false;
            }
            DrawImage();
        }

        /// <summary>
        /// Compares name, imageID, active, siteID, showReferece and size, and returns at the first
        /// difference.
        /// </summary>
        bool CheckEditOrNot()
        {
            if (m_audio.name != m_initialAudioObj.name)
            {
                return true;
            }

            if (m_audio.imageID != m_initialAudioObj.imageID)
            {
                return true;
            }

            if (m_initialAudioObj.active != m_audio.active)
            {
                return true;
            }

            if (m_audio.siteID != m_initialAudioObj.siteID)
            {
                return true;
            }

            if (m_audio.showReferece != m_initialAudioObj.showReferece)
            {
                return true;
            }

            if(m_initialAudioObj.size != m_audio.size)
            {
                return true;
            }
            return false;
        }
    }
}
