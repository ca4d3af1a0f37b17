using System;
using System.Drawing;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// A question box that shows, beside its icon and text, the picture the question is about
    /// (such as the preview of a site map to delete). Yes closes it with OK, No with Cancel.
    /// </summary>
    public class MessageBoxWithPictureForm : Form
    {
        public MessageBoxWithPictureForm(string text, string caption, Image icon, Image picture)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 260);

            PictureBox iconPictureBox = new PictureBox();
            iconPictureBox.SetBounds(10, 10, 48, 48);
            iconPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            iconPictureBox.Image = icon;

            Label textLabel = new Label();
            textLabel.SetBounds(70, 10, 300, 48);
            textLabel.Text = text;

            PictureBox pictureBox = new PictureBox();
            pictureBox.SetBounds(70, 65, 240, 150);
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.BorderStyle = BorderStyle.FixedSingle;
            pictureBox.Image = picture;

            Button yesButton = new Button();
            yesButton.SetBounds(200, 225, 80, 28);
            yesButton.Text = LangTranslator.Translate("Yes");
            yesButton.DialogResult = DialogResult.OK;

            Button noButton = new Button();
            noButton.SetBounds(290, 225, 80, 28);
            noButton.Text = LangTranslator.Translate("No");
            noButton.DialogResult = DialogResult.Cancel;

            AcceptButton = yesButton;
            CancelButton = noButton;
            Controls.AddRange(new Control[] { iconPictureBox, textLabel, pictureBox, yesButton, noButton });
        }
    }
}
