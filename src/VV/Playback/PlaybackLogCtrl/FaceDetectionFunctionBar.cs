/*
 * Builds one row of controls for the face views and turns the user's choices there into events.
 * Each list's selection change is cast to its enum or camera number and raised. The filter button
 * runs a modal form and raises the new filter only on OK. The back button hides the searched face
 * and raises OnBackClicked. Code that sets the controls from outside (SetCamNum,
 * SetFaceDetectionLayout, Reset) does so while m_isUpdatingGui is true, so the handlers stay quiet
 * and only the user's own changes are reported.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV.Playback.PlaybackLogCtrl
{
    /// <summary>
    /// The bar above the playback log's face detection views: the mode (single images or a search
    /// over a time range), the layout of the single images, the camera, the face filter, and,
    /// while a searched face is shown, that face with a button back to the single images.
    /// </summary>
    public class FaceDetectionFunctionBar : UserControl
    {
        /// <summary>
        /// Values match the order of the mode list's items, because the code casts between enum and
        /// item index both ways: Single is item 0, Range item 1.
        /// </summary>
        public enum FaceDetectionMode
        {
            Single,
            Range
        }

        /// <summary>
        /// Same rule as the mode: Small is item 0 and Large item 1 of the layout list, so
        /// reordering either side changes what the other means.
        /// </summary>
        public enum FaceDetectionLayout
        {
            Small,
            Large
        }

        public delegate void LayoutChanged(FaceDetectionLayout layout);
        public event LayoutChanged OnLayoutChanged;

        public delegate void BackClicked();
        public event BackClicked OnBackClicked;

        public delegate void FaceDetectionModeChanged(FaceDetectionMode mode);
        public event FaceDetectionModeChanged OnFaceDetectionModeChanged;

        /// <summary>camNum is 0 for every camera, else the camera number from 1.</summary>
        public delegate void SelectedCamChanged(int camNum);
        public event SelectedCamChanged OnSelectedCamChanged;

        public delegate void FaceFilterChanged(string face_filter);
        public event FaceFilterChanged OnFaceFilterChanged;

        private readonly Button m_btnBack = new Button();
        private readonly PictureBox m_selectedImage = new PictureBox();
        private readonly ComboBox m_comboBoxMode = new ComboBox();
        private readonly ComboBox m_comboBoxLayout = new ComboBox();
        private readonly ComboBox m_comboBoxCam = new ComboBox();
        private readonly Button m_btnFilter = new Button();
        /// <summary>
        /// Held here rather than read from a control; it starts empty, is replaced only when the
        /// filter form closes with OK, and is emptied by Reset.
        /// </summary>
        private string m_faceFilter = "";
        /// <summary>
        /// True while this code changes a list's selection itself; SelectedIndexChanged runs at
        /// once during such a change, and the handlers check this flag and raise nothing.
        /// </summary>
        private bool m_isUpdatingGui;

        public FaceDetectionFunctionBar()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            // With wrapping off every control stays on one row; hidden controls take no room in
            // the flow, so the back button and face cost no space until they are shown.
            panel.WrapContents = false;

            m_btnBack.Text = LangTranslator.Translate("Back");
            m_btnBack.Size = new Size(60, 26);
            m_btnBack.Visible = false;
            m_btnBack.Click += new EventHandler(m_btnBack_Click);

            m_selectedImage.Size = new Size(48, 36);
            m_selectedImage.SizeMode = PictureBoxSizeMode.Zoom;
            m_selectedImage.Visible = false;

            m_comboBoxMode.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboBoxMode.Items.AddRange(new object[] { LangTranslator.Translate("Single"), LangTranslator.Translate("Range") });
            // Set before the handler is attached, so this first selection raises nothing.
            m_comboBoxMode.SelectedIndex = (int)FaceDetectionMode.Single;
            m_comboBoxMode.SelectedIndexChanged += new EventHandler(m_comboBoxMode_SelectedIndexChanged);

            m_comboBoxLayout.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboBoxLayout.Items.AddRange(new object[] { LangTranslator.Translate("Small"), LangTranslator.Translate("Large") });
            m_comboBoxLayout.SelectedIndex = (int)FaceDetectionLayout.Small;
            m_comboBoxLayout.SelectedIndexChanged += new EventHandler(m_comboBoxLayout_SelectedIndexChanged);

            m_comboBoxCam.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboBoxCam.SelectedIndexChanged += new EventHandler(m_comboBoxCam_SelectedIndexChanged);
            // Runs with the camera handler already attached; SetCamNum's flag keeps the initial
            // fill from raising OnSelectedCamChanged.
            SetCamNum(Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION);

            m_btnFilter.Text = LangTranslator.Translate("Filter") + "...";
            m_btnFilter.Size = new Size(80, 26);
            m_btnFilter.Click += new EventHandler(m_btnFilter_Click);

            panel.Controls.AddRange(new Control[] { m_btnBack, m_selectedImage, m_comboBoxMode, m_comboBoxLayout, m_comboBoxCam, m_btnFilter });
            Controls.Add(panel);
        }

        /// <summary>Offers every camera, then cameras 1 to camNum; the choice goes back to every camera.</summary>
        public void SetCamNum(int camNum)
        {
            m_isUpdatingGui = true;
            // Clearing and refilling the list changes its selection, which would call the handler;
            // the flag set above keeps every step of the refill silent.
            m_comboBoxCam.Items.Clear();
            m_comboBoxCam.Items.Add(LangTranslator.Translate("All cameras"));
            for (int i = 1; i <= camNum; i++)
            {
                m_comboBoxCam.Items.Add(LangTranslator.Translate("Cam") + " " + i);
            }
            // Index 0 is every camera and index n is camera n, so GetSelectedCamNum can return the
            // index unchanged: with camNum 4 the items are every camera and Cam 1 to Cam 4, and
            // picking Cam 3 gives index 3.
            m_comboBoxCam.SelectedIndex = 0;
            m_isUpdatingGui = false;
        }

        /// <summary>0 for every camera, else the camera number from 1.</summary>
        public int GetSelectedCamNum()
        {
            // SelectedIndex is -1 while nothing is selected; Math.Max turns that into 0, meaning
            // every camera.
            return Math.Max(m_comboBoxCam.SelectedIndex, 0);
        }

        public string GetFaceFilter()
        {
            return m_faceFilter;
        }

        /// <summary>Sets the layout without raising OnLayoutChanged.</summary>
        public void SetFaceDetectionLayout(FaceDetectionLayout layout)
        {
            m_isUpdatingGui = true;
            // The enum value is used as the item index; setting the index that is already selected
            // raises no change at all.
            m_comboBoxLayout.SelectedIndex = (int)layout;
            m_isUpdatingGui = false;
        }

        public FaceDetectionLayout getFaceDetectionLayout()
        {
            // Casts the item index back to the enum, relying on the item order matching it.
            return (FaceDetectionLayout)m_comboBoxLayout.SelectedIndex;
        }

        public void SetShowBackUI(bool show)
        {
            m_btnBack.Visible = show;
            // The face appears only together with the back button, and only after SetSelectedImage
            // has given it an image.
            m_selectedImage.Visible = show && m_selectedImage.Image != null;
        }

        /// <summary>The face a search was started from, shown beside the back button.</summary>
        public void SetSelectedImage(bool show, Image image)
        {
            m_selectedImage.Image = image;
            // A null image hides the box whatever show says.
            m_selectedImage.Visible = show && image != null;
        }

        /// <summary>Back to single images of every camera, without a filter or a searched face.</summary>
        public void Reset()
        {
            m_isUpdatingGui = true;
            // Both changes are made under the flag, so no mode or camera event is raised; the
            // layout choice is left as it is.
            m_comboBoxMode.SelectedIndex = (int)FaceDetectionMode.Single;
            m_comboBoxCam.SelectedIndex = 0;
            m_isUpdatingGui = false;
            // OnFaceFilterChanged is not raised here, so GetFaceFilter returns the empty filter
            // from now on, but no listener is told.
            m_faceFilter = "";
            SetSelectedImage(false, null);
            SetShowBackUI(false);
        }

        private void m_btnBack_Click(object sender, EventArgs e)
        {
            // The face and button are hidden before listeners run, so a listener that shows them
            // again keeps what it set.
            SetSelectedImage(false, null);
            SetShowBackUI(false);
            // An event with no subscriber is null, so each raise here is checked first.
            if (OnBackClicked != null)
            {
                OnBackClicked();
            }
        }

        private void m_comboBoxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the user's own changes reach the listener; the index is cast to the mode,
            // relying on item order.
            if (!m_isUpdatingGui && OnFaceDetectionModeChanged != null)
            {
                OnFaceDetectionModeChanged((FaceDetectionMode)m_comboBoxMode.SelectedIndex);
            }
        }

        private void m_comboBoxLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_isUpdatingGui && OnLayoutChanged != null)
            {
                OnLayoutChanged(getFaceDetectionLayout());
            }
        }

        private void m_comboBoxCam_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_isUpdatingGui && OnSelectedCamChanged != null)
            {
                OnSelectedCamChanged(GetSelectedCamNum());
            }
        }

        /// <summary>The face filter is picked in the face filter form; OK applies it.</summary>
        private void m_btnFilter_Click(object sender, EventArgs e)
        {
            // The using block disposes the form when it ends, whether it closed with OK or not.
            using (FaceFilterForm form = new FaceFilterForm())
            {
                form.SetFaceFilter(m_faceFilter);
                // Only OK replaces the filter and raises the event; any other result keeps the
                // previous filter.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    m_faceFilter = form.GetFaceFilter();
                    if (OnFaceFilterChanged != null)
                    {
                        OnFaceFilterChanged(m_faceFilter);
                    }
                }
            }
        }
    }
}
