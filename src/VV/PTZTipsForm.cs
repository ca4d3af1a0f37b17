/*
 * A modal dialog whose text is built from a fixed list of tips, each passed through
 * LangTranslator. It carries the caller's "don't show again" choice both ways: the constructor
 * ticks the box from it, and GetIsDontShowAgainChecked reads the box back after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// The tips shown when the PTZ panel first opens: how the panel's controls drive the camera,
    /// with a box to stop showing them.
    /// </summary>
    public class PTZTipsForm : Form
    {
        /// <summary>
        /// Each string is the English key handed to LangTranslator, so rewording a tip also changes
        /// the key looked up.
        /// </summary>
        private static readonly string[] Tips =
        {
            "Hold an arrow button to turn the camera; release it to stop.",
            "Hold Zoom, Focus or Iris to change the lens; release it to stop.",
            "Choose a preset and press Recall to move to it, or Program to store the current position.",
            "Set the pan and tilt speed with the sliders before moving the camera.",
            "Auto turns the camera round continuously until it is pressed again."
        };

        private readonly CheckBox m_dontShowAgainCheckBox = new CheckBox();

        public PTZTipsForm(bool isDontShowAgain)
        {
            Text = LangTranslator.Translate("PTZ Tips");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 230);

            Label tipsLabel = new Label();
            tipsLabel.SetBounds(15, 15, 390, 150);
            foreach (string tip in Tips)
                tipsLabel.Text += "- " + LangTranslator.Translate(tip) + Environment.NewLine + Environment.NewLine;

            m_dontShowAgainCheckBox.Text = LangTranslator.Translate("Don't show again");
            m_dontShowAgainCheckBox.Checked = isDontShowAgain;
            m_dontShowAgainCheckBox.SetBounds(15, 190, 250, 24);

            Button okButton = new Button();
            okButton.Text = LangTranslator.Translate("OK");
            // OK is also the AcceptButton, so Enter closes the dialog with OK. There is no Cancel
            // button.
            okButton.DialogResult = DialogResult.OK;
            okButton.SetBounds(320, 188, 85, 28);
            AcceptButton = okButton;

            Controls.AddRange(new Control[] { tipsLabel, m_dontShowAgainCheckBox, okButton });
        }

        /// <summary>
        /// Returns the box as the user left it, whichever way the dialog was closed.
        /// </summary>
        public bool GetIsDontShowAgainChecked()
        {
            return m_dontShowAgainCheckBox.Checked;
        }
    }
}
