/*
 * Hosts a WebBrowser window that is driven through the on_method_callback event, where
 * "BrowseAddress" shows and loads a page and "RealClose" really closes it. Every load goes through
 * TryNavigate, which records the address and arms the timeout timer. Progress events keep
 * restarting that timer, and if it fires the page is reloaded completely. When a document
 * completes, the form sizes itself to the first applet's declared size, fits that to a screen,
 * centers on the parent point the first time, and then deletes the loaded address as a file.
 * Closing only hides the form unless RealClose set m_isRealClose first.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using RemoteController;

namespace RemoteSetting
{
    public partial class BrowserForm : RemoteController.RemoteControllerForm
    {
        /// <summary>
        /// Parent center in screen coordinates. -1 means unknown, and CenterToParent does nothing
        /// while either value is -1.
        /// </summary>
        private int m_parentCenterX = -1;
        private int m_parentCenterY = -1;
        /// <summary>
        /// Stays true until the first DocumentCompleted. Until then, both BrowseAddress and
        /// DocumentCompleted center the form on the parent.
        /// </summary>
        private bool isFirstShow = true;

        /// <summary>
        /// Added to the applet's declared size to get the form size. For example, an 800x500 applet
        /// gives a form of 835x570.
        /// </summary>
        private const int W_MARGIN = 35;
        private const int H_MARGIN = 70;

        /// <summary>
        /// Compared in BrowseAddress to skip reloading the same address, and passed to File.Delete
        /// after each completed load.
        /// </summary>
        private string m_last_address = "";

        /// <summary>
        /// Set only by RealClose. While it is false, FormClosing cancels the close and only hides
        /// the form.
        /// </summary>
        private bool m_isRealClose = false;

        public BrowserForm(string[] args)
        {
            InitializeComponent();
            TryNavigate("about:blank");

            // args[1] and args[2] are read as the parent center. Convert.ToInt32 throws on text
            // that is not numeric.
            if (args.Length >= 3)
            {
                m_parentCenterX = Convert.ToInt32(args[1]);
                m_parentCenterY = Convert.ToInt32(args[2]);
                ShowFormOnTop();
                CenterToParent();
            }

            // The returned list includes this process, so a length above 1 means another copy with
            // the same name is running, and this copy kills itself.
            Process[] prc = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            if (prc.Length > 1)
            {
                Process current_process = Process.GetCurrentProcess();
                current_process.Kill();
            }


            on_method_callback += new RC_method_callback(BrowserForm_on_method_callback);
        }

        /// <summary>
        /// Any failure in setup or navigation is replaced by one generic exception. This
        /// constructor does not subscribe to on_method_callback, so this form never receives
        /// BrowseAddress or RealClose.
        /// </summary>
        public BrowserForm(string title, string address)
        {
            try
            {
                InitializeComponent();
                Text = title;
                ShowFormOnTop();
                TryNavigate(address);
            }
            catch
            {
                throw new Exception("Error executing Internet Explorer. Please make sure Internet Explorer is installed");
            }
        }

        void BrowserForm_on_method_callback(string method_name, string[] args)
        {
            if (method_name == "BrowseAddress")
            {
                // BrowseAddress expects five values: title, address, refresh flag, parent center X
                // and parent center Y. With fewer, it returns silently.
                if (args.Length < 5)
                    return;

                string title = args[0];
                string address = args[1];
                string doRefresh = args[2];
                m_parentCenterX = Convert.ToInt32(args[3]);
                m_parentCenterY = Convert.ToInt32(args[4]);

                Text = title;

                if (isFirstShow)
                    CenterToParent();

                ShowFormOnTop();

                try
                {
                    // The page loads only when the flag is exactly "true" or the address has
                    // changed. Otherwise the form is just brought forward.
                    if (doRefresh == "true" || m_last_address != address)
                        TryNavigate(address);
                }
                catch
                {
                    throw new Exception("Error executing Internet Explorer. Please make sure Internet Explorer is installed");
                }
            }
            else if (method_name == "RealClose")
            {
                m_isRealClose = true;
                Close();
            }
        }
        private void ShowFormOnTop()
        {
            BringToFront();
            Activate();

            // Turning TopMost on and then off raises the window above others without leaving it
            // pinned on top.
            TopMost = true;
            TopMost = false;

            Visible = true;
            WindowState = FormWindowState.Normal;
        }

        private void CenterToParent()
        {
            if (m_parentCenterX == -1 || m_parentCenterY == -1)
                return;

            // Example: Left 100 and Width 400 give a center of 300. A parent center of 500 then
            // moves Left by 200, to 300.
            int thisCenterX = Left + Width / 2;
            int thisCenterY = Top + Height / 2;
            int left = this.Left;
            int top = this.Top;

            left += m_parentCenterX - thisCenterX;
            top += m_parentCenterY - thisCenterY;

            Left = left;
            Top = top;
        }

        private void TryNavigate(string address)
        {
            m_last_address = address;

            browserTimeoutTimer.Enabled = true;
            
            webBrowser.Navigate(address);
        }

        private void RemoveSourceFile()
        {
            try
            {
                // The address is treated as a file path. Any exception is ignored, so URLs and
                // missing files are skipped.
                File.Delete(m_last_address);
            }
            catch
            {
            }
        }

        private void browserTimeoutTimer_Tick(object sender, EventArgs e)
        {
            // The timer stays enabled, so this full reload repeats every interval until a load
            // completes or progress ends.
            webBrowser.Refresh(WebBrowserRefreshOption.Completely);
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            browserTimeoutTimer.Enabled = false;

            if (webBrowser.Document.Url.ToString().ToLower(CultureInfo.InvariantCulture).Contains("res://"))
            {
                webBrowser.Visible = false;
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Server is disconnected"), LangTranslationLib.LangTranslator.Translate("Error"));
                Close();
            }

            // If there is no applet, or its attributes are not numeric, the exception is swallowed
            // and the current size is kept.
            int contentWidth = Width;
            int contentHeight = Height;

            try
            {
                webBrowser.Visible = true;
                progressToolStripStatusLabel.Text = LangTranslationLib.LangTranslator.Translate("Progress:") + " 100%";
                HtmlDocument docc = webBrowser.Document;
                HtmlElement webElement = docc.Body.GetElementsByTagName("applet")[0];
                contentWidth = Convert.ToInt32(webElement.GetAttribute("width")) + W_MARGIN;
                contentHeight = Convert.ToInt32(webElement.GetAttribute("height")) + H_MARGIN;
            }
            catch
            {
            }

            Screen[] screens = Screen.AllScreens;

            int thisCenterScreen = -1;
            int parentCenterScreen = -1;
            int selectedScreen = -1;
            // Finds the screen holding the center of the content-sized rectangle and the screen
            // holding the parent center. Edges are inclusive, so a later screen overwrites an
            // earlier match.
            for (int screenPos = 0; screenPos < screens.Length; screenPos++)
            {
                if (screens[screenPos].Bounds.X <= Location.X + contentWidth / 2 &&
                    screens[screenPos].Bounds.X + screens[screenPos].Bounds.Width >= Location.X + contentWidth / 2 &&
                    screens[screenPos].Bounds.Y <= Location.Y + contentHeight / 2 &&
                    screens[screenPos].Bounds.Y + screens[screenPos].Bounds.Height >= Location.Y + contentHeight / 2)
                    thisCenterScreen = screenPos;

                if (screens[screenPos].Bounds.X <= m_parentCenterX &&
                    screens[screenPos].Bounds.X + screens[screenPos].Bounds.Width >= m_parentCenterX &&
                    screens[screenPos].Bounds.Y <= m_parentCenterY &&
                    screens[screenPos].Bounds.Y + screens[screenPos].Bounds.Height >= m_parentCenterY)
                    parentCenterScreen = screenPos;
            }

            // The content's screen is preferred, then the parent's screen, then the first screen.
            if (thisCenterScreen != -1)
                selectedScreen = thisCenterScreen;
            else if (parentCenterScreen != -1)
                selectedScreen = parentCenterScreen;
            else
                selectedScreen = 0;

            // Content wider than the screen is cut to the screen width and snapped to the screen's
            // left edge.
            if (contentWidth > screens[selectedScreen].Bounds.Width)
            {
                contentWidth = screens[selectedScreen].Bounds.Width;
                Left = screens[selectedScreen].Bounds.Left;
            }
            if (contentHeight > screens[selectedScreen].Bounds.Height)
            {
                contentHeight = screens[selectedScreen].Bounds.Height;
                Top = screens[selectedScreen].Bounds.Top;
            }

            // Shifts the form by its change in size so the right and bottom edges stay put. For
            // example, going from Width 974 to 835 adds 139 to Left.
            Left += Width - contentWidth;
            Top += Height - contentHeight;

            Size = new Size(contentWidth, contentHeight);

            if (isFirstShow)
            {
                isFirstShow = false;
                CenterToParent();
            }

            // Keeps the top-left corner on the selected screen after centering.
            if (Left < screens[selectedScreen].Bounds.Left)
                Left = screens[selectedScreen].Bounds.Left;
            if (Top < screens[selectedScreen].Bounds.Top)
                Top = screens[selectedScreen].Bounds.Top;

            RemoveSourceFile();
        }

        private void webBrowser_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            // Finished or negative progress stops the timer. Otherwise Stop and Start reset the
            // countdown, so a tick means 30 seconds passed with no progress.
            if (e.CurrentProgress == e.MaximumProgress || e.CurrentProgress < 0)
            {
                browserTimeoutTimer.Enabled = false;
            }
            else
            {
                browserTimeoutTimer.Stop();
                browserTimeoutTimer.Start();
            }
            if (e.CurrentProgress >= 0 && e.MaximumProgress > 0)
            {
                webBrowser.Visible = true;

                // Example: 50 of 200 gives "Progress: 25%". The double is printed as is, so
                // fractions can appear.
                progressToolStripStatusLabel.Text = LangTranslationLib.LangTranslator.Translate("Progress:") + " " + (((double)e.CurrentProgress / (double)e.MaximumProgress) * 100) + "%";
            }
        }

        private void BrowserForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_isRealClose)
            {
                // The form is hidden either way, and navigating to about:blank also arms the
                // timeout timer again.
                e.Cancel = true;
            }

            Visible = false;
            webBrowser.Visible = false;
            TryNavigate("about:blank");
        }
    }
}
