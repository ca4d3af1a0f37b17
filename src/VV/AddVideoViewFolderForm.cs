using System;
using System.Drawing;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Asks for the name of a connection profile folder, new or renamed. The name must not be
    /// empty and no other folder in the list given by SetVideoViewNodeList may have it.
    /// </summary>
    public class AddVideoViewFolderForm : Form
    {
        private readonly Label m_nameLabel = new Label();
        private readonly TextBox m_nameTextBox = new TextBox();
        private readonly Button m_okButton = new Button();
        private readonly Button m_cancelButton = new Button();
        private readonly ErrorProvider m_errorProvider = new ErrorProvider();
        private VideoViewNode[] m_videoViewNodes;
        private string m_originalName = null;

        public AddVideoViewFolderForm()
        {
            Text = LangTranslator.Translate("Add folder");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 100);

            m_nameLabel.Text = LangTranslator.Translate("Folder name") + ":";
            m_nameLabel.AutoSize = true;
            m_nameLabel.Location = new Point(12, 18);
            m_nameTextBox.SetBounds(110, 14, 230, 23);
            m_nameTextBox.MaxLength = 50;

            m_okButton.Text = LangTranslator.Translate("OK");
            m_okButton.Location = new Point(184, 60);
            m_okButton.Click += okButton_Click;
            m_cancelButton.Text = LangTranslator.Translate("Cancel");
            m_cancelButton.DialogResult = DialogResult.Cancel;
            m_cancelButton.Location = new Point(265, 60);

            Controls.Add(m_nameLabel);
            Controls.Add(m_nameTextBox);
            Controls.Add(m_okButton);
            Controls.Add(m_cancelButton);
            AcceptButton = m_okButton;
            CancelButton = m_cancelButton;
        }

        /// <summary>
        /// The nodes of the tree the folder goes in; their folder names are taken.
        /// </summary>
        public void SetVideoViewNodeList(VideoViewNode[] videoViewNodes)
        {
            m_videoViewNodes = videoViewNodes;
        }

        /// <summary>
        /// Turns the dialog into the rename dialog.
        /// </summary>
        public void ChangeTextToEditForm()
        {
            Text = LangTranslator.Translate("Edit folder");
        }

        /// <summary>
        /// The current name when renaming; keeping it is allowed.
        /// </summary>
        public void SetFolderName(string name)
        {
            m_originalName = name;
            m_nameTextBox.Text = name;
            m_nameTextBox.SelectAll();
        }

        public string GetFolderName()
        {
            return m_nameTextBox.Text.Trim();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string name = GetFolderName();
            m_errorProvider.SetError(m_nameTextBox, "");
            if (name == "")
            {
                m_errorProvider.SetError(m_nameTextBox, LangTranslator.Translate("Folder name is empty"));
                m_nameTextBox.Focus();
                return;
            }
            if (name != m_originalName && m_videoViewNodes != null)
            {
                foreach (VideoViewNode node in m_videoViewNodes)
                {
                    if (node != null && node.type == VideoViewNodeType.Folder && string.Equals(node.name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        m_errorProvider.SetError(m_nameTextBox, LangTranslator.Translate("This folder name is used already"));
                        m_nameTextBox.Focus();
                        return;
                    }
                }
            }
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_errorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
