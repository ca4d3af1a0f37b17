/*
 * Shows one camera's on-screen data history in a read-only text box, and lets the user clear it or
 * cut a selection from it. Clear and Cut raise events that carry the unit type and SDK index the
 * owner set, so the owner can change its own copy to match. Text arrives through SetText, which
 * replaces it, or AppendData, which moves itself onto the UI thread. The source label is rebuilt
 * whenever the site, camera or live/playback flag changes.
 */
using System;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// The on-screen (COM port) data received from one camera, live or played back, as it
    /// arrives. Clear empties it, Cut moves the selected lines to the clipboard; both tell the
    /// main form so that the connection's own history is cleared or cut the same way. Closing
    /// only hides the form, which the main form keeps and shows again.
    /// </summary>
    public class OnScreenHistoryForm : Form
    {
        /// <summary>
        /// Raised only by the Clear button, after the box is already empty. ClearData called from
        /// code raises nothing, so the owner can clear the form without the event coming back to
        /// it.
        /// </summary>
        public delegate void ClearDataEvent(SDKContainer.UnitTypes unitType, int sdkIndex);
        public event ClearDataEvent OnClearDataEvent;

        public delegate void CutDataEvent(SDKContainer.UnitTypes unitType, int sdkIndex, string cutData);
        public event CutDataEvent OnCutDataEvent;

        /// <summary>
        /// The form never uses these two values itself. It only passes them back in both events, so
        /// they must be set before the user can click Clear or Cut.
        /// </summary>
        private SDKContainer.UnitTypes m_unitType;
        private int m_sdkIndex;
        private string m_siteName = string.Empty;
        private string m_camName = string.Empty;
        /// <summary>
        /// The constructor never builds the label, so it stays blank until one of the three setters
        /// below runs.
        /// </summary>
        private bool m_isLiveData = true;

        private Label sourceLabel;
        private TextBox historyTextBox;
        private Button clearButton;
        private Button cutButton;
        private Button closeButton;

        public OnScreenHistoryForm()
        {
            InitializeComponent();
            // Translates the caption and control texts that InitializeComponent has just set, so
            // it has to come after that call.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        public SDKContainer.UnitTypes UnitType
        {
            get { return m_unitType; }
            set { m_unitType = value; }
        }

        public int SdkIndex
        {
            get { return m_sdkIndex; }
            set { m_sdkIndex = value; }
        }

        public void SetSiteName(string siteName)
        {
            m_siteName = siteName;
            UpdateSourceLabel();
        }

        public void SetCamName(string camName)
        {
            m_camName = camName;
            UpdateSourceLabel();
        }

        public void SetIsLiveData(bool isLiveData)
        {
            m_isLiveData = isLiveData;
            UpdateSourceLabel();
        }

        public void ClearData()
        {
            historyTextBox.Clear();
        }

        public void SetText(string text)
        {
            // Null becomes empty. The caret is then moved to the end and scrolled into view, so
            // the newest data is visible.
            historyTextBox.Text = text ?? string.Empty;
            historyTextBox.SelectionStart = historyTextBox.TextLength;
            historyTextBox.ScrollToCaret();
        }

        public void AppendData(string data)
        {
            // When called from another thread, BeginInvoke queues the same call on the form's
            // thread and returns without waiting. The second pass finds InvokeRequired false and
            // appends.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(AppendData), data);
                return;
            }
            historyTextBox.AppendText(data);
        }

        private void UpdateSourceLabel()
        {
            // For example, live data from site "A" and camera "B" gives "Live: A - B", with only
            // the "Live" or "Playback" word translated.
            sourceLabel.Text = LangTranslator.Translate(m_isLiveData ? "Live" : "Playback") + ": " + m_siteName + " - " + m_camName;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.sourceLabel = new Label();
            this.sourceLabel.Location = new System.Drawing.Point(12, 9);
            this.sourceLabel.Size = new System.Drawing.Size(460, 20);
            this.sourceLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            this.historyTextBox = new TextBox();
            this.historyTextBox.Multiline = true;
            this.historyTextBox.ReadOnly = true;
            this.historyTextBox.ScrollBars = ScrollBars.Both;
            this.historyTextBox.WordWrap = false;
            this.historyTextBox.HideSelection = false;
            this.historyTextBox.Location = new System.Drawing.Point(12, 32);
            this.historyTextBox.Size = new System.Drawing.Size(460, 300);
            this.historyTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.clearButton = new Button();
            this.clearButton.Text = "Clear";
            this.clearButton.Location = new System.Drawing.Point(12, 342);
            this.clearButton.Size = new System.Drawing.Size(90, 28);
            this.clearButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.clearButton.Click += new EventHandler(this.clearButton_Click);

            this.cutButton = new Button();
            this.cutButton.Text = "Cut";
            this.cutButton.Location = new System.Drawing.Point(112, 342);
            this.cutButton.Size = new System.Drawing.Size(90, 28);
            this.cutButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cutButton.Click += new EventHandler(this.cutButton_Click);

            this.closeButton = new Button();
            this.closeButton.Text = "Close";
            this.closeButton.Location = new System.Drawing.Point(382, 342);
            this.closeButton.Size = new System.Drawing.Size(90, 28);
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.Click += delegate { this.Hide(); };

            this.Controls.Add(this.sourceLabel);
            this.Controls.Add(this.historyTextBox);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.cutButton);
            this.Controls.Add(this.closeButton);
            this.ClientSize = new System.Drawing.Size(484, 382);
            this.Name = "OnScreenHistoryForm";
            this.Text = "On-screen data history";
            this.FormClosing += new FormClosingEventHandler(this.OnScreenHistoryForm_FormClosing);
            this.ResumeLayout(false);
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            // The box is emptied before the event is raised, so a handler already sees the cleared
            // form.
            ClearData();
            if (OnClearDataEvent != null)
            {
                OnClearDataEvent(m_unitType, m_sdkIndex);
            }
        }

        private void cutButton_Click(object sender, EventArgs e)
        {
            string cutData = historyTextBox.SelectedText;
            // SelectedText is empty when nothing is selected. Then the clipboard, the text and the
            // owner are all left unchanged.
            if (cutData.Length == 0)
            {
                return;
            }
            Clipboard.SetText(cutData);
            int start = historyTextBox.SelectionStart;
            // Removes the selected range by its start and length. For example, "abcdef" with "cd"
            // selected from index 2 becomes "abef".
            historyTextBox.Text = historyTextBox.Text.Remove(start, cutData.Length);
            if (OnCutDataEvent != null)
            {
                // the connection keeps as its history what the form now shows
                OnCutDataEvent(m_unitType, m_sdkIndex, historyTextBox.Text);
            }
        }

        private void OnScreenHistoryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is cancelled and turned into a hide. Closes for other
            // reasons, such as application exit, go through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
