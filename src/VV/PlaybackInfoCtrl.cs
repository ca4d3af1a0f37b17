/*
 * Shows a loading overlay with a status label, a marquee progress bar, a preview picture and two
 * buttons: one to stop loading the recording log, one to stop auto redial. Callers set what is
 * visible through the public setters, which may be called from worker threads: each setter
 * re-invokes itself on the UI thread before touching any control. Clicks on the two buttons are
 * passed on to subscribers as the cancel events. Captions are translated once in the constructor
 * and again on Load.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VV
{
    public partial class PlaybackInfoCtrl : UserControl
    {
        /// <summary>
        /// Signatures matching the public setters, so that each setter can pass itself to Invoke
        /// and run again on the UI thread.
        /// </summary>
        public delegate void SetShowProgressDel(string siteName, bool show);
        public delegate void SetPreviewImageDel(Image image);
        public delegate void SetShowAutoRedialDel(bool show);

        public delegate void CancelLoadingEvent();
        public event CancelLoadingEvent OnCancelLoadingEvent;

        public delegate void CancelAutoRedialEvent();
        public event CancelAutoRedialEvent OnCancelAutoRedialEvent;

        public PlaybackInfoCtrl()
        {
            InitializeComponent();
            this.DoubleBuffered = true;

            Text = LangTranslationLib.LangTranslator.Translate(Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Calls made before the control's handle exists are dropped rather than queued. Invoke is
        /// synchronous, so a worker thread waits until the UI thread has applied the change.
        /// </summary>
        public void SetShowAutoRedial(bool show)
        {
            if (!Created)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new SetShowAutoRedialDel(SetShowAutoRedial), new object[] { show });
                return;
            }
            btnAutoRedialBtn.Visible = show;
        }

        /// <summary>
        /// A null image is not left blank: the bordered logo resource is shown as a placeholder,
        /// and a real image is shown without a border.
        /// </summary>
        public void SetPreviewImage(Image image)
        {
            if (!Created)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new SetPreviewImageDel(SetPreviewImage), new object[] { image });
                return;
            }
            pictureBoxPreview.BackgroundImage = image;
            if (image == null)
            {
                pictureBoxPreview.BorderStyle = BorderStyle.FixedSingle;
                pictureBoxPreview.BackgroundImage = Properties.Resources.Logo_64x64;
            }
            else
            {
                pictureBoxPreview.BorderStyle = BorderStyle.None;
            }
        }

        /// <summary>
        /// This setter marshals only once the control is created; before that it sets the controls
        /// directly on the calling thread. Any exception is swallowed, so a failure here never
        /// reaches the caller.
        /// </summary>
        public void SetShowProgress(string siteName, bool show)
        {
            try
            {
                if (this.InvokeRequired && this.Created)
                {
                    this.Invoke(new SetShowProgressDel(SetShowProgress), new object[] { siteName, show });
                    return;
                }
                loadingInfoLbl.Visible = show;
                pictureBoxPreview.Visible = show;
                // The label text is rebuilt even when hiding, so it always names the last site
                // passed in.
                loadingInfoLbl.Text = siteName + ": " + LangTranslationLib.LangTranslator.Translate("Loading recording log, Please wait...");
                gradientAnimationProgressBar.Visible = show;
                cancelBtn.Visible = show;
                gradientAnimationProgressBar.Enabled = show;
                // Hiding resets the preview to the logo placeholder, so the next display does not
                // show a stale frame.
                if (!show)
                {
                    SetPreviewImage(null);
                }
            }
            catch { }
        }

        private void PlaybackInfoCtrl_Load(object sender, EventArgs e)
        {
            Text = LangTranslationLib.LangTranslator.Translate(Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Raised from the click handler, so subscribers run on the UI thread; nothing happens
            // if no one has subscribed.
            if (OnCancelLoadingEvent != null)
            {
                OnCancelLoadingEvent();
            }
        }

        private void btnAutoRedialBtn_Click(object sender, EventArgs e)
        {
            if (OnCancelAutoRedialEvent != null)
            {
                OnCancelAutoRedialEvent();
            }
        }
    }
}
