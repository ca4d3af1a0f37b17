/*
 * Builds a small fixed-size dialog entirely in code. It shows a label with the translated setup
 * steps, numbered and separated by blank lines. A button opens the setup guide PDF through the
 * shell, and a Close button ends the dialog. The guide button's enabled state is decided once,
 * when the form is constructed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV.VideoAnalytics
{
    /// <summary>
    /// The steps of setting up flow analysis on a camera, with a button that opens the full setup
    /// guide, the PDF in the UserGuide folder beside the program, when it is there.
    /// </summary>
    public class FormPeopleCountingSetupGuide : Form
    {
        /// <summary>
        /// The steps are shown in array order and numbered from 1 by their position, so reordering
        /// them here renumbers them on screen.
        /// </summary>
        private static readonly string[] Steps =
        {
            "Click Add and choose the site and the camera that looks down on the entrance.",
            "Use Remote setting to give the camera a steady frame rate if it is low.",
            "Click Next, then add a counting line across the way people walk.",
            "Drag the line's ends to place it, and reverse it if In and Out are the wrong way.",
            "Click Finish. The counts appear once the engine has learnt the scene."
        };

        /// <summary>
        /// The path is built from the executable's startup folder rather than the working
        /// directory, so the guide is looked for in a UserGuide folder beside the program.
        /// </summary>
        private readonly string m_userGuideFilename = Application.StartupPath + Path.DirectorySeparatorChar + "UserGuide" + Path.DirectorySeparatorChar + "GarraRex Flow Analysis setup guide.pdf";

        public FormPeopleCountingSetupGuide()
        {
            Text = LangTranslator.Translate("Flow Analysis setup guide");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 250);

            Label stepsLabel = new Label();
            stepsLabel.SetBounds(15, 15, 430, 180);
            // Label.Text starts empty. Each pass appends "n. step" and two line breaks, so the
            // first entry reads "1. Click Add and choose…" and there is a blank line between
            // steps.
            for (int i = 0; i < Steps.Length; i++)
                stepsLabel.Text += (i + 1) + ". " + LangTranslator.Translate(Steps[i]) + Environment.NewLine + Environment.NewLine;

            Button guideButton = new Button();
            guideButton.Text = LangTranslator.Translate("Open setup guide");
            guideButton.SetBounds(15, 210, 150, 28);
            // File.Exists is checked only here. If the PDF appears or disappears while the dialog
            // is open, the button keeps its state. Process.Start on the .pdf path opens it with
            // the application associated with that file type.
            guideButton.Enabled = File.Exists(m_userGuideFilename);
            guideButton.Click += delegate { System.Diagnostics.Process.Start(m_userGuideFilename); };

            Button closeButton = new Button();
            closeButton.Text = LangTranslator.Translate("Close");
            // With DialogResult set, clicking the button closes a modally shown dialog without
            // needing a click handler. Making it the CancelButton lets Escape do the same.
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.SetBounds(360, 210, 85, 28);
            CancelButton = closeButton;

            Controls.AddRange(new Control[] { stepsLabel, guideButton, closeButton });
        }
    }
}
