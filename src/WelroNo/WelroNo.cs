/*
 * Shows the stored reference images of one camera, with one tab for the camera itself and one for
 * each preset that has images. The images are loaded only for the tab that is selected. InitIC
 * must run first: it hooks the m_ic client's events and builds the callback delegates passed with
 * each request. SetSiteInfo stores the site and camera and calls InitGUI, which clears all tabs
 * and asks m_ic for the camera's image info list. The list handler builds the tabs and calls
 * UpdateGUIBasedOnSelectedTabPage, which requests image data for the selected tab's entries; the
 * image handler fills day and night slots and re-enables the GUI once every requested response has
 * been counted. Adding, updating or deleting an image, when it succeeds or after an error is
 * acknowledged, ends in InitGUI, which reloads everything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Drawing.Imaging;
using LangTranslationLib;

using GarraRex.Objects;

namespace WelroNo
{
    public partial class WelroNo : UserControl
    {
        /// <summary>
        /// ReadOnly collapses the header and tool rows and builds views with false; Editable is the
        /// default and leaves the designer layout as it is.
        /// </summary>
        public enum DisplayType { ReadOnly = 0, Editable};

        /// <summary>
        /// These delegate types mirror the m_ic event handlers below; instances pointing at those
        /// handlers are passed along with each request.
        /// </summary>
        public delegate void GetSiteCameraImageInfoDel(List<GarraRex.Objects.SiteCameraImageInfo> siteCameraImageInfoList);
        public delegate void GetSiteACameraImageDataDel(GarraRex.Objects.SiteCameraImageInfo siteCameraImageInfo, Image image);

        public delegate void UpdateSiteACameraImageDataDel(GarraRex.Objects.SiteCameraImageInfo siteCameraImageInfo, bool isSuccess);
        public delegate void DeleteSiteACameraImageDataDel(GarraRex.Objects.SiteCameraImageInfo siteCameraImageInfo, bool isSuccess);

        private const int CAM_INDEX_START = 0;
        public delegate void CancelEvent(object sender);
        /// <summary>
        /// Raised by the Cancel button, and also when the info list response is null.
        /// </summary>
        public event CancelEvent OnCancelEvent;

        public delegate void NoReferenceImageEvent(object sender, bool isNoImage);
        public event NoReferenceImageEvent OnNoReferenceImageEvent;

        private GetSiteCameraImageInfoDel m_getSiteCameraImageInfoDel;
        private GetSiteACameraImageDataDel m_getSiteACameraImageDataDel;

        private UpdateSiteACameraImageDataDel m_updateSiteACameraImageDataDel;
        private DeleteSiteACameraImageDataDel m_deleteSiteACameraImageDataDel;

        /// <summary>
        /// The numeric value is the key that links everything: Camera is 0 and PresetN is N,
        /// matching both the preset entries' CameraImageTypeIndex and the position in
        /// m_tabPageTextList. For example, CameraImageTypeIndex 3 maps to Preset3 and the tab text
        /// "Preset 3".
        /// </summary>
        private enum TabPageTypes { Camera = 0, Preset1, Preset2, Preset3, Preset4,
                                    Preset5, Preset6, Preset7, Preset8, Preset9,
                                    Preset10, Preset11, Preset12, Preset13, Preset14,
                                    Preset15, Preset16 };

        /// <summary>
        /// Remembers the last selected tab type so that the selection can be restored after InitGUI
        /// rebuilds every tab; starts as Camera.
        /// </summary>
        private TabPageTypes m_selectedTabPage;

        /// <summary>
        /// Replaced by each info list response; the indexes in
        /// m_requestedSiteCameraImageInfoIndexList point into this list, so it must not change
        /// while image requests are outstanding.
        /// </summary>
        private List<GarraRex.Objects.SiteCameraImageInfo> m_siteCameraImageInfoList = new List<GarraRex.Objects.SiteCameraImageInfo>();

        /// <summary>
        /// Element i is the label for TabPageTypes value i, so the order must stay in step with the
        /// enum. The labels are translated once, when the control is constructed.
        /// </summary>
        private string[] m_tabPageTextList = new string[] { LangTranslator.Translate("Camera"), LangTranslator.Translate("Preset") + " 1",
                                                            LangTranslator.Translate("Preset") + " 2", LangTranslator.Translate("Preset") + " 3",
                                                            LangTranslator.Translate("Preset") + " 4", LangTranslator.Translate("Preset") + " 5",
                                                            LangTranslator.Translate("Preset") + " 6", LangTranslator.Translate("Preset") + " 7",
                                                            LangTranslator.Translate("Preset") + " 8", LangTranslator.Translate("Preset") + " 9",
                                                            LangTranslator.Translate("Preset") + " 10", LangTranslator.Translate("Preset") + " 11",
                                                            LangTranslator.Translate("Preset") + " 12", LangTranslator.Translate("Preset") + " 13",
                                                            LangTranslator.Translate("Preset") + " 14", LangTranslator.Translate("Preset") + " 15",
                                                            LangTranslator.Translate("Preset") + " 16" };

        /// <summary>
        /// Number of TabPageTypes values, which is 17 (Camera plus 16 presets).
        /// </summary>
        private int MAX_NUM_OF_CAMERA_IMAGE_VIEW = Enum.GetValues(typeof(TabPageTypes)).Length;
        /// <summary>
        /// Passed to FormSaveReferenceImage as the number of presets it can offer.
        /// </summary>
        private const int MAX_NUM_OF_PRESET_POINT = 16;

        private string m_siteID = "";
        private int m_camIndex;
        private string m_camName = "";

        /// <summary>
        /// Indexes of the entries requested for the current tab; its count is the number of image
        /// responses to wait for.
        /// </summary>
        private List<int> m_requestedSiteCameraImageInfoIndexList = new List<int>();

        /// <summary>
        /// Views created by CreateATabPage since the last InitGUI; the list handler subscribes to
        /// the events of each one.
        /// </summary>
        private List<CameraImageView> m_cameraImageViewList = new List<CameraImageView>();

        private IC.VVInfoClient m_ic;
        /// <summary>
        /// Image responses counted since the last reset in UpdateGUIBasedOnSelectedTabPage.
        /// </summary>
        private int m_receivedImageCount;
        /// <summary>
        /// True from the first image request until all requested responses are counted; SetSiteInfo
        /// is ignored while it is set.
        /// </summary>
        private bool m_isRequestingCameraInfo;

        private DisplayType m_displayType = DisplayType.Editable;

        /// <summary>
        /// Keeps SuspendLayout and ResumeLayout paired, so that repeated EnableGUI(false) calls
        /// suspend the layout only once.
        /// </summary>
        private bool m_isLayoutSuspended;

        public WelroNo()
        {
            // Must run before IntialTabPage, which adds the tab control to tableLayoutPanelMain.
            InitializeComponent();

            IntialTabPage();

            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        public void SetDisplayType(DisplayType displayType)
        {
            m_displayType = displayType;
            EnableGUIForDisplayType(m_displayType);
        }

        /// <summary>
        /// Builds the tab control in code and places it in the middle, 100 percent row, between the
        /// 50 pixel header row and the 30 pixel tool row.
        /// </summary>
        private void IntialTabPage()
        {
            EnableGUI(false);

            m_tabControlMain = new TabControl();
            m_tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            m_tabControlMain.Location = new System.Drawing.Point(0, 50);
            m_tabControlMain.Margin = new System.Windows.Forms.Padding(0);
            m_tabControlMain.Name = "m_tabControlMain";
            m_tabControlMain.SelectedIndex = 0;
            m_tabControlMain.Size = new System.Drawing.Size(631, 343);
            m_tabControlMain.TabIndex = 1;
            m_tabControlMain.Multiline = true;
            this.tableLayoutPanelMain.Controls.Add(m_tabControlMain, 0, 1);

            EnableGUI(true);
        }

        /// <summary>
        /// Dispatches requests raised by a CameraImageView. Delete asks for confirmation first; Add
        /// and Update each open a dialog.
        /// </summary>
        private void WelroNo_OnReferenceImageCtrlReceiveEvent(object sender, CameraImageView.ImageTypes imageTypes, CameraImageView.ImageCtrl imageCtrl, GarraRex.Objects.SiteCameraImageInfo siteCameraImageInfo, Image image)
        {
            switch (imageCtrl)
            {
                case CameraImageView.ImageCtrl.Add:
                    {
                        AddSiteACameraImageData(siteCameraImageInfo);
                    }
                    break;

                case CameraImageView.ImageCtrl.Delete:
                    {
                        if (MessageBox.Show(LangTranslator.Translate("Do you want to delete the reference picture?"), LangTranslator.Translate("Delete reference image"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            DeleteSiteACameraImageData(siteCameraImageInfo);
                        }
                    }
                    break;

                case CameraImageView.ImageCtrl.Update:
                    {
                        UpdateSiteACameraImageData(siteCameraImageInfo, image);
                    }
                    break;
            }
        }

        /// <summary>
        /// The passed info is not used: the dialog is built from the stored site, camera index and
        /// name with no image, the same as the Add Image button. Closing it with OK reloads
        /// everything.
        /// </summary>
        private void AddSiteACameraImageData(GarraRex.Objects.SiteCameraImageInfo siteCameraImageInfo)
        {
            using (FormSaveReferenceImage formSaveReferenceImage = new FormSaveReferenceImage(m_ic, m_siteID, m_camIndex, m_camName, null, MAX_NUM_OF_PRESET_POINT))
            {
                if (formSaveReferenceImage.ShowDialog() == DialogResult.OK)
                {
                    InitGUI();
                }
            }
        }

        /// <summary>
        /// Opens the dialog on the existing entry and its current image; closing it with OK reloads
        /// everything.
        /// </summary>
        private void UpdateSiteACameraImageData(GarraRex.Objects.SiteCameraImageInfo siteCameraImageInfo, Image image)
        {
            using (FormSaveReferenceImage formSaveReferenceImage = new FormSaveReferenceImage(m_ic, siteCameraImageInfo, m_camName, image, MAX_NUM_OF_PRESET_POINT))
            {
                if (formSaveReferenceImage.ShowDialog() == DialogResult.OK)
                {
                    InitGUI();
                }
            }
        }

        /// <summary>
        /// Lets the user pick a file and decode it. Only an image that is not 320x240 is scaled and
        /// returned, with true; for a 640x480 file the result is a 320x240 copy and true. A file
        /// that is already 320x240, a cancelled dialog or a failure all return false, with image
        /// left null.
        /// </summary>
        private bool BrowseImage(out Image image)
        {
            bool resized = false;

            image = null;

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Image Files|*.jpg;*.bmp;*.jpeg|All Files|*.*";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (FileStream fileStream = new FileStream(openFileDialog.FileName, FileMode.OpenOrCreate))
                        {
                            Image selectedImage = Image.FromStream(fileStream);
                            if (selectedImage.Width != 320 || selectedImage.Height != 240)
                            {
                                image = ResizeBitmap(selectedImage, 320, 240);
                                resized = true;
                            }
                        }
                    }
                    catch (IOException e)
                    {
                        Console.WriteLine(e.Message);
                        MessageBox.Show(e.Message);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                        MessageBox.Show(LangTranslator.Translate("Invalid file format has been selected, only jpeg and bitmap are supported."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            return resized;
        }

        /// <summary>
        /// Draws the whole source stretched onto a new bitmap of the target size, so the aspect
        /// ratio is not kept. The caller owns the returned image.
        /// </summary>
        public Image ResizeBitmap(Image b, int nWidth, int nHeight)
        {
            Image midImage = new Bitmap(nWidth, nHeight);
            using (Graphics gr = Graphics.FromImage(midImage))
            {
                gr.DrawImage(b, 0, 0, nWidth, nHeight);
            }
            return midImage;
        }

        /// <summary>
        /// The result comes back to m_ic_OnDeleteSiteACameraImageEvent through the delete delegate
        /// built in InitIC.
        /// </summary>
        private void DeleteSiteACameraImageData(GarraRex.Objects.SiteCameraImageInfo siteCameraImageInfo)
        {
            m_ic.DeleteSiteACameraImage(m_deleteSiteACameraImageDataDel, siteCameraImageInfo);
        }

        /// <summary>
        /// Must be called before SetSiteInfo, because every request goes through m_ic. Each call
        /// subscribes the handlers again. The same handlers are also wrapped in delegates that are
        /// passed with each request.
        /// </summary>
        public void InitIC(IC.VVInfoClient ic)
        {
            m_ic = ic;
            m_ic.OnGetSiteCameraImageInfoEvent += new IC.VVInfoClient.GetSiteCameraImageInfoEvent(m_ic_OnGetSiteCameraImageInfoEvent);
            m_ic.OnGetSiteACameraImageDataEvent += new IC.VVInfoClient.GetSiteACameraImageDataEvent(m_ic_OnGetSiteACameraImageDataEvent);

            m_ic.OnUpdateSiteACameraImageEvent += new IC.VVInfoClient.UpdateSiteACameraImageEvent(m_ic_OnUpdateSiteACameraImageEvent);
            m_ic.OnDeleteSiteACameraImageEvent += new IC.VVInfoClient.DeleteSiteACameraImageEvent(m_ic_OnDeleteSiteACameraImageEvent);

            m_tabControlMain.Click += new EventHandler(m_tabControlMain_Click);
            // When the control is disposed, this calls the parameterless Dispose below, which
            // detaches the handlers added here.
            this.Disposed += delegate { Dispose(); };

            m_getSiteCameraImageInfoDel = new GetSiteCameraImageInfoDel(m_ic_OnGetSiteCameraImageInfoEvent);
            m_getSiteACameraImageDataDel = new GetSiteACameraImageDataDel(m_ic_OnGetSiteACameraImageDataEvent);

            m_updateSiteACameraImageDataDel = new UpdateSiteACameraImageDataDel(m_ic_OnUpdateSiteACameraImageEvent);
            m_deleteSiteACameraImageDataDel = new DeleteSiteACameraImageDataDel(m_ic_OnDeleteSiteACameraImageEvent);
        }

        public void SetSiteInfo(string siteID, int camIndex, string camName, DisplayType displayType)
        {
            // New site info is dropped, not queued, while image requests are outstanding.
            if (m_isRequestingCameraInfo) return;

            m_siteID = siteID;
            m_camIndex = camIndex;
            m_camName = camName;

            // Only the layout is changed for the passed type; m_displayType, which decides how
            // CreateATabPage builds the views, is left as it was.
            EnableGUIForDisplayType(displayType);

            InitGUI();
        }

        /// <summary>
        /// Only ReadOnly has an effect: rows 0 and 2 shrink to height 0 and both buttons are
        /// hidden. No case puts them back.
        /// </summary>
        private void EnableGUIForDisplayType(DisplayType displayType)
        {
            switch(displayType)
            {
                case DisplayType.ReadOnly:
                    tableLayoutPanelMain.RowStyles[0].Height = 0;
                    tableLayoutPanelMain.RowStyles[2].Height = 0;
                    buttonAddImage.Visible = false;
                    btnCancel.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Disables the tab control and suspends the layout while data loads, and resumes both when
        /// enabled. The null check is there because IntialTabPage calls this before the tab control
        /// exists.
        /// </summary>
        private void EnableGUI(bool enabled)
        {
            if (m_tabControlMain != null)
            {
                m_tabControlMain.Enabled = enabled;
            }

            if (enabled)
            {
                if (m_isLayoutSuspended)
                {
                    this.ResumeLayout();
                    m_isLayoutSuspended = false;
                }
            }
            else
            {
                if (!m_isLayoutSuspended)
                {
                    this.SuspendLayout();
                    m_isLayoutSuspended = true;
                }
            }
        }

        /// <summary>
        /// A full reload: the GUI is disabled, views and tabs are dropped and the title is set, and
        /// then the info list is requested. Tabs are rebuilt in the list handler.
        /// </summary>
        private void InitGUI()
        {
            EnableGUI(false);

            m_cameraImageViewList.Clear();
            m_tabControlMain.TabPages.Clear();

            lblTitle.Text = LangTranslator.Translate("Camera image of") + " " + m_camName;

            // The camera is selected by a bit mask: camIndex 2 gives 0x04. For an index of 16 or
            // more, the ushort cast gives 0.
            m_ic.GetSiteCameraImageInfo(m_getSiteCameraImageInfoDel, m_siteID, (ushort)(0x01 << m_camIndex), (ushort)GarraRex.Objects.CameraAccessRightTypes.StaticCamera);
        }

        /// <summary>
        /// Creates the view, with editing allowed unless m_displayType is ReadOnly, and records it
        /// in m_cameraImageViewList. It then wraps the view in a tab page; the view is the page's
        /// Controls[0], which the image handler and UpdateCameraCtrlGUI rely on.
        /// </summary>
        private TabPage CreateATabPage(TabPageTypes type)
        {
            CameraImageView cameraImageView;
            if (m_displayType == DisplayType.ReadOnly)
            {
                cameraImageView = new CameraImageView(false);
            }
            else
            {
                cameraImageView = new CameraImageView(true);
            }

            m_cameraImageViewList.Add(cameraImageView);

            cameraImageView.Dock = DockStyle.Fill;

            TabPage tabPage = new TabPage();
            tabPage.Location = new System.Drawing.Point(4, 22);
            tabPage.Margin = new System.Windows.Forms.Padding(0);
            tabPage.Size = new System.Drawing.Size(623, 317);
            tabPage.TabIndex = 0;
            tabPage.Name = m_tabPageTextList[(int)type];
            tabPage.Text = m_tabPageTextList[(int)type];
            tabPage.UseVisualStyleBackColor = true;
            // The Tag holds the TabPageTypes value, which every lookup and the selection restore
            // cast back and compare.
            tabPage.Tag = type;
            tabPage.Controls.Add(cameraImageView);

            return tabPage;
        }

        /// <summary>
        /// Linear search by Tag; the list handler uses it so that each type gets at most one tab.
        /// </summary>
        private bool IsATabPageCreated(TabPageTypes type)
        {
            for (int index = 0; index < m_tabControlMain.TabPages.Count; index++)
            {
                if ((TabPageTypes)m_tabControlMain.TabPages[index].Tag == type)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same search as IsATabPageCreated, but returns the page, or null when no tab has that
        /// type.
        /// </summary>
        private TabPage GetTabPage(TabPageTypes type)
        {
            for (int index = 0; index < m_tabControlMain.TabPages.Count; index++)
            {
                if ((TabPageTypes)m_tabControlMain.TabPages[index].Tag == type)
                {
                    return m_tabControlMain.TabPages[index];
                }
            }

            return null;
        }

        /// <summary>
        /// Handles each image response. Camera types go to the Camera tab, and preset types go to
        /// the tab whose value equals CameraImageTypeIndex. Day types fill the day slot and all
        /// others fill the night slot. When the count reaches the number of requests, the
        /// requesting flag is cleared, the selected view is refreshed and the GUI is re-enabled.
        /// For example, a tab with a day entry and a night entry completes on the second response.
        /// </summary>
        private void m_ic_OnGetSiteACameraImageDataEvent(GarraRex.Objects.SiteCameraImageInfo siteCameraImageInfo, Image image)
        {
            // Counted before the null check, so a response without info still counts toward
            // completion.
            m_receivedImageCount++;

            if (siteCameraImageInfo != null)
            {
                TabPage tabPage = null;
                if (siteCameraImageInfo.MyCameraImageTypes == CameraImageTypes.CamDay || siteCameraImageInfo.MyCameraImageTypes == CameraImageTypes.CamNight)
                {
                    tabPage = GetTabPage(TabPageTypes.Camera);
                }
                else if (siteCameraImageInfo.MyCameraImageTypes == CameraImageTypes.PresetDay || siteCameraImageInfo.MyCameraImageTypes == CameraImageTypes.PresetNight)
                {
                    // If no tab exists for that index, tabPage stays null and the image is not
                    // shown.
                    tabPage = GetTabPage((TabPageTypes)siteCameraImageInfo.CameraImageTypeIndex);
                }

                if (tabPage != null)
                {
                    CameraImageView cameraImageView = (CameraImageView)tabPage.Controls[0];
                    // Within a tab, the day slot takes CamDay and PresetDay; every other
                    // type goes to the night slot.
                    if (siteCameraImageInfo.MyCameraImageTypes == CameraImageTypes.CamDay || siteCameraImageInfo.MyCameraImageTypes == CameraImageTypes.PresetDay)
                    {
                        cameraImageView.SetInfo(CameraImageView.ImageTypes.Day, image, siteCameraImageInfo);
                    }
                    else
                    {
                        cameraImageView.SetInfo(CameraImageView.ImageTypes.Night, image, siteCameraImageInfo);
                    }
                }
            }

            // Uses >= so that completion still triggers if more responses arrive than were counted
            // as requested.
            if (m_receivedImageCount >= m_requestedSiteCameraImageInfoIndexList.Count)
            {
                m_isRequestingCameraInfo = false;

                UpdateCameraCtrlGUI(m_requestedSiteCameraImageInfoIndexList);

                EnableGUI(true);
            }
        }

        /// <summary>
        /// Only the view on the selected tab is refreshed; the other tabs load when they are
        /// selected.
        /// </summary>
        private void UpdateCameraCtrlGUI(List<int> requestedSiteCameraImageInfoIndexList)
        {
            for (int index = 0; index < m_tabControlMain.TabPages.Count; index++)
            {
                if (m_tabControlMain.TabPages[index] == m_tabControlMain.SelectedTab)
                {
                    CameraImageView cameraImageView = (CameraImageView)m_tabControlMain.TabPages[index].Controls[0];
                    cameraImageView.UpdateGUI();
                }
            }
        }

        /// <summary>
        /// Stores the list, shows the no-picture label when the list is empty, and creates at most
        /// one tab per type, in the order each type first appears. It then subscribes to every new
        /// view, restores the remembered tab and starts loading its images. A null list shows an
        /// error and raises OnCancelEvent.
        /// </summary>
        void m_ic_OnGetSiteCameraImageInfoEvent(List<GarraRex.Objects.SiteCameraImageInfo> siteCameraImageInfoList)
        {
            m_siteCameraImageInfoList = siteCameraImageInfoList;

            if (siteCameraImageInfoList != null && siteCameraImageInfoList.Count > 0)
            {
                labelNoImageLoad.Visible = false;
            }
            else
            {
                labelNoImageLoad.Visible = true;
            }

            if (siteCameraImageInfoList != null)
            {
                for (int index = 0; index < siteCameraImageInfoList.Count; index++)
                {
                    if (siteCameraImageInfoList[index].MyCameraImageTypes == CameraImageTypes.CamDay || siteCameraImageInfoList[index].MyCameraImageTypes == CameraImageTypes.CamNight)
                    {
                        if (!IsATabPageCreated(TabPageTypes.Camera))
                        {
                            m_tabControlMain.TabPages.Add(CreateATabPage(TabPageTypes.Camera));
                        }
                    }
                    else if (siteCameraImageInfoList[index].MyCameraImageTypes == CameraImageTypes.PresetDay || siteCameraImageInfoList[index].MyCameraImageTypes == CameraImageTypes.PresetNight)
                    {
                        TabPageTypes tabPageType;
                        // The preset index is cast directly, so index 5 becomes Preset5; the tab
                        // text comes from the same position in m_tabPageTextList.
                        tabPageType = (TabPageTypes)siteCameraImageInfoList[index].CameraImageTypeIndex;

                        if (!IsATabPageCreated(tabPageType))
                        {
                            m_tabControlMain.TabPages.Add(CreateATabPage(tabPageType));
                        }
                    }
                }

                // m_cameraImageViewList was cleared in InitGUI, so it holds only the views created
                // for this rebuild.
                for (int index = 0; index < m_cameraImageViewList.Count; index++)
                {
                    m_cameraImageViewList[index].OnReferenceImageCtrlReceiveEvent += new CameraImageView.ReferenceImageCtrlReceiveEvent(WelroNo_OnReferenceImageCtrlReceiveEvent);
                }

                // After a rebuild, whichever tab the control selects may differ from the
                // remembered one. If the remembered type still has a tab, it is selected again; if
                // not, the current selection stays.
                if (m_tabControlMain.SelectedTab != null && (TabPageTypes)m_tabControlMain.SelectedTab.Tag != m_selectedTabPage)
                {
                    for (int index = 0; index < m_tabControlMain.TabPages.Count; index++)
                    {
                        if ((TabPageTypes)m_tabControlMain.TabPages[index].Tag == m_selectedTabPage)
                        {
                            m_tabControlMain.SelectedTab = m_tabControlMain.TabPages[index];
                            break;
                        }
                    }
                }

                // Starts the image requests for the selected tab.
                UpdateGUIBasedOnSelectedTabPage();
            }
            else
            {
                MessageBox.Show(LangTranslator.Translate("No camera image can be loaded."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (OnCancelEvent != null)
                {
                    OnCancelEvent(this);
                }
            }
        }

        /// <summary>
        /// A click reloads the selected tab's images unless its view already reports itself ready.
        /// </summary>
        private void m_tabControlMain_Click(object sender, EventArgs e)
        {
            UpdateGUIBasedOnSelectedTabPage();
        }

        /// <summary>
        /// Works out which entries belong to the selected tab and requests each one. The Camera tab
        /// takes CamDay and CamNight; a preset tab takes PresetDay and PresetNight with a matching
        /// index. With the list [CamDay, PresetDay index 2, PresetNight index 2] and Preset2
        /// selected, indexes 1 and 2 are requested, and loading completes after two responses.
        /// </summary>
        private void UpdateGUIBasedOnSelectedTabPage()
        {
            // The reset happens before the early returns, so counts from an earlier tab never
            // carry over.
            m_requestedSiteCameraImageInfoIndexList.Clear();
            m_receivedImageCount = 0;

            if (m_tabControlMain.SelectedTab == null) return;
            if (m_tabControlMain.TabPages.Count == 0) return;

            // Stored before the ready check, so the remembered tab follows every selection,
            // including tabs that are already loaded.
            m_selectedTabPage = (TabPageTypes)m_tabControlMain.SelectedTab.Tag;

            CameraImageView cameraImageView;
            if (m_tabControlMain.SelectedTab.Controls.Count > 0)
            {
                cameraImageView = m_tabControlMain.SelectedTab.Controls[0] as CameraImageView;
                if (cameraImageView != null)
                {
                    // A view that reports itself ready is left alone: nothing is requested and the
                    // GUI state is not changed.
                    if (cameraImageView.GetIsControlReady()) return;
                }
            }

            // Stays disabled until the image handler counts all the requested responses.
            EnableGUI(false);

            TabPageTypes tabPageType = (TabPageTypes)m_tabControlMain.SelectedTab.Tag;
            switch (tabPageType)
            {
                case TabPageTypes.Camera:
                    {
                        for (int index = 0; index < m_siteCameraImageInfoList.Count; index++)
                        {
                            if (m_siteCameraImageInfoList[index].MyCameraImageTypes == CameraImageTypes.CamDay || m_siteCameraImageInfoList[index].MyCameraImageTypes == CameraImageTypes.CamNight)
                            {
                                m_requestedSiteCameraImageInfoIndexList.Add(index);
                            }
                        }
                    }
                    break;                    
                default:
                    {
                        for (int index = 0; index < m_siteCameraImageInfoList.Count; index++)
                        {
                            if (m_siteCameraImageInfoList[index].MyCameraImageTypes == CameraImageTypes.PresetDay || m_siteCameraImageInfoList[index].MyCameraImageTypes == CameraImageTypes.PresetNight)
                            {
                                if (m_siteCameraImageInfoList[index].CameraImageTypeIndex == (int)tabPageType)
                                {
                                    m_requestedSiteCameraImageInfoIndexList.Add(index);
                                }
                            }
                        }
                    }
                    break;

            }

            for (int index = 0; index < m_requestedSiteCameraImageInfoIndexList.Count; index++)
            {
                GetSiteACameraImageData(m_requestedSiteCameraImageInfoIndexList[index]);
            }
        }

        /// <summary>
        /// Repeats the requests for the current indexes without resetting m_receivedImageCount.
        /// </summary>
        private void CheckNumberOfImage()
        {
            for (int index = 0; index < m_requestedSiteCameraImageInfoIndexList.Count; index++)
            {
                GetSiteACameraImageData(m_requestedSiteCameraImageInfoIndexList[index]);
            }
        }

        /// <summary>
        /// Sets the flag that makes SetSiteInfo ignore calls, then requests the one entry at that
        /// index of m_siteCameraImageInfoList.
        /// </summary>
        private void GetSiteACameraImageData(int requestedSiteCameraImageInfoIndex)
        {
            m_isRequestingCameraInfo = true;
            m_ic.GetSiteACameraImageData(m_getSiteACameraImageDataDel, m_siteCameraImageInfoList[requestedSiteCameraImageInfoIndex]);
        }

        /// <summary>
        /// On success everything reloads; on failure an error is shown first, and then everything
        /// reloads once the user acknowledges it.
        /// </summary>
        void m_ic_OnDeleteSiteACameraImageEvent(GarraRex.Objects.SiteCameraImageInfo siteCameraImageInfo, bool isSuccess)
        {
            if (isSuccess)
            {
                InitGUI();
            }
            else
            {
                if (MessageBox.Show(LangTranslator.Translate("Cannot delete reference Image"), LangTranslator.Translate("Delete reference image"), MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    InitGUI();
                }
            }
        }

        /// <summary>
        /// Same pattern as the delete handler: reload on success, or reload after the error message
        /// is acknowledged.
        /// </summary>
        void m_ic_OnUpdateSiteACameraImageEvent(GarraRex.Objects.SiteCameraImageInfo siteCameraImageInfo, bool isSuccess)
        {
            if (isSuccess)
            {
                InitGUI();
            }
            else
            {
                if (MessageBox.Show(LangTranslator.Translate("Cannot update reference Image"), LangTranslator.Translate("Update reference image"), MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    InitGUI();
                }
            }
        }

        /// <summary>
        /// Opens the save dialog for a new reference image of the current camera with no image, and
        /// reloads everything when it closes with OK.
        /// </summary>
        private void buttonAddImage_Click(object sender, EventArgs e)
        {
            using (FormSaveReferenceImage formSaveReferenceImage = new FormSaveReferenceImage(m_ic, m_siteID, m_camIndex, m_camName, null, MAX_NUM_OF_PRESET_POINT))
            {
                if (formSaveReferenceImage.ShowDialog() == DialogResult.OK)
                {
                    InitGUI();
                }
            }
        }

        /// <summary>
        /// Only raises the event; closing or hiding the control is left to the subscriber.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (OnCancelEvent != null)
            {
                OnCancelEvent(this);
            }
        }

        /// <summary>
        /// Detaches the handlers added in InitIC. Removing new delegate instances works because
        /// delegates with the same target and method compare equal. m_ic must already be set when
        /// this runs.
        /// </summary>
        public void Dispose()
        {
            m_ic.OnGetSiteCameraImageInfoEvent -= new IC.VVInfoClient.GetSiteCameraImageInfoEvent(m_ic_OnGetSiteCameraImageInfoEvent);
            m_ic.OnGetSiteACameraImageDataEvent -= new IC.VVInfoClient.GetSiteACameraImageDataEvent(m_ic_OnGetSiteACameraImageDataEvent);

            m_ic.OnUpdateSiteACameraImageEvent -= new IC.VVInfoClient.UpdateSiteACameraImageEvent(m_ic_OnUpdateSiteACameraImageEvent);
            m_ic.OnDeleteSiteACameraImageEvent -= new IC.VVInfoClient.DeleteSiteACameraImageEvent(m_ic_OnDeleteSiteACameraImageEvent);

            m_tabControlMain.Click -= new EventHandler(m_tabControlMain_Click);
        }

        private void labelNoImageLoad_Click(object sender, EventArgs e)
        {

        }

    }
}
