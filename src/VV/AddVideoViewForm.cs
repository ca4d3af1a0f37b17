/*
 * Builds a VideoView from a typed name, a chosen layout style and the ticked cameras. The
 * constructor lists the usable layouts, subscribes to the VVInfoClient's site and camera-name
 * replies, and then asks for both. Each reply may arrive on another thread, so it is re-posted to
 * the UI thread, stored, and followed by a call to FillCameraList. Cameras appear only once both
 * replies are in, and any panels queued by ShowVideoView are ticked again. ItemCheck caps the
 * ticks at the selected layout's slot count. OK copies the checked items into a fresh view, which
 * GetNewVideoView then returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;
using GarraRex.Objects;
using LangTranslationLib;
using VideoViewXml;

namespace VV
{
    /// <summary>
    /// Makes a connection profile: a name, a layout and the ticked cameras, which fill its slots
    /// in list order. The sites and their cameras come from IC; EditVideoViewForm derives from it
    /// to change a stored profile.
    /// </summary>
    public class AddVideoViewForm : Form
    {
        /// <summary>A camera that can take a slot.</summary>
        private class CameraEntry
        {
            /// <summary>
            /// Padded by PadID when numeric. A stored panel is ticked again only if its SiteID is
            /// in this same form.
            /// </summary>
            public string SiteID;
            /// <summary>
            /// Position in the site's camera name array. Uninstalled cameras that are skipped still
            /// count, so indices keep their gaps.
            /// </summary>
            public int CamIndex;
            public string Text;
            /// <summary>
            /// CheckedListBox shows each item through ToString.
            /// </summary>
            public override string ToString() { return Text; }
        }

        /// <summary>
        /// Protected so the derived edit form can use the same client.
        /// </summary>
        protected IC.VVInfoClient m_ic;
        private readonly int m_maxNumOfCam;
        private readonly bool m_isCheckNumOfCam;
        /// <summary>
        /// Maps a padded site ID to its site name. Cameras of a site missing here are never listed.
        /// </summary>
        private readonly Dictionary<string, string> m_siteNames = new Dictionary<string, string>();
        /// <summary>
        /// Starts empty so FillCameraList can run before the camera reply arrives.
        /// </summary>
        private CameraNameList[] m_cameraNameLists = new CameraNameList[0];
        /// <summary>
        /// Keyed by integer site ID. It stays null until SetPreviewImageDictionary is called, and
        /// no preview is shown while it is null.
        /// </summary>
        private Dictionary<int, List<CamImageManager.ExtraCamImageInfo>> m_siteCamImageDictionary;
        private VideoView m_newVideoView;
        /// <summary>Cameras of the profile being edited, ticked once the camera list has arrived.</summary>
        private List<VideoPanel> m_panelsToTick = new List<VideoPanel>();

        protected readonly TextBox m_nameTextBox = new TextBox();
        private readonly ListView m_styleListView = new ListView();
        private readonly CheckedListBox m_cameraListBox = new CheckedListBox();
        private readonly PictureBox m_previewPictureBox = new PictureBox();
        private readonly ErrorProvider m_errorProvider = new ErrorProvider();

        /// <summary>
        /// Passed to GetSite as the reply handler, and also used to re-post the site reply to the
        /// UI thread.
        /// </summary>
        private delegate void ReceivedSiteDel(object sender, SiteObj[] siteObjs);

        /// <summary>
        /// Always offers only layouts that fit maxNumOfCam. The ref parameter is only passed on.
        /// </summary>
        public AddVideoViewForm(ref IC.VVInfoClient ic, ImageList autoViewImageList, int maxNumOfCam)
            : this(ic, autoViewImageList, true, maxNumOfCam, "Add Connection Profile", "Add")
        {
        }

        /// <param name="isCheckNumOfCam">Whether only layouts with no more slots than maxNumOfCam are offered.</param>
        protected AddVideoViewForm(IC.VVInfoClient ic, ImageList autoViewImageList, bool isCheckNumOfCam, int maxNumOfCam, string title, string okText)
        {
            m_ic = ic;
            m_maxNumOfCam = maxNumOfCam;
            m_isCheckNumOfCam = isCheckNumOfCam;

            TableLayoutPanel table = SiteManagementCtrl.FormRows.Begin(this, title, 520, 480);
            SiteManagementCtrl.FormRows.Row(table, "Name", m_nameTextBox);
            m_styleListView.LargeImageList = autoViewImageList;
            m_styleListView.MultiSelect = false;
            m_styleListView.HideSelection = false;
            // A layout is offered only if it has at least one slot and, when checking, no more
            // slots than maxNumOfCam. For example, with maxNumOfCam 4 a nine-slot layout is left
            // out.
            foreach (VideoViewStyles.Style style in Enum.GetValues(typeof(VideoViewStyles.Style)))
            {
                int numOfSlot = VideoViewCollections.GetNumOfSlotInAVideoView(style);
                if (numOfSlot > 0 && (!m_isCheckNumOfCam || numOfSlot <= m_maxNumOfCam))
                {
                    ListViewItem item = new ListViewItem(VideoViewCollections.GetDefaultVideoViewName(style));
                    item.Tag = style;
                    // The image index is the style's enum value, so the image list must follow
                    // enum order. -1 shows no image when the list is missing or too short.
                    item.ImageIndex = autoViewImageList != null && (int)style < autoViewImageList.Images.Count ? (int)style : -1;
                    m_styleListView.Items.Add(item);
                }
            }
            if (m_styleListView.Items.Count > 0)
            {
                // Selecting the first layout gives NumOfSlot a nonzero value. With no layout
                // selected, every tick would be refused.
                m_styleListView.Items[0].Selected = true;
            }
            SiteManagementCtrl.FormRows.Wide(table, m_styleListView, 45F);
            m_cameraListBox.CheckOnClick = true;
            m_cameraListBox.ItemCheck += new ItemCheckEventHandler(cameraListBox_ItemCheck);
            m_cameraListBox.SelectedIndexChanged += new EventHandler(cameraListBox_SelectedIndexChanged);
            SiteManagementCtrl.FormRows.Wide(table, m_cameraListBox, 55F);
            m_previewPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            m_previewPictureBox.Height = 80;
            SiteManagementCtrl.FormRows.Wide(table, m_previewPictureBox, 0F);
            SiteManagementCtrl.FormRows.Buttons(this, table, okText).Click += new EventHandler(okButton_Click);

            // Subscribing before the requests below means no reply is missed. The two replies can
            // come in either order.
            m_ic.OnSiteReceivedEvent += new IC.VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            m_ic.OnCameraNameListReceivedEvent += new IC.VVInfoClient.CameraNameListReceivedEvent(m_ic_OnCameraNameListReceivedEvent);
            m_ic.GetSite(new ReceivedSiteDel(m_ic_OnSiteReceivedEvent));
            m_ic.GetAllCameraNameList();
        }

        /// <summary>The camera snapshots, by site ID, shown for the selected camera.</summary>
        public void SetPreviewImageDictionary(Dictionary<int, Image> defaultImageDictionary, Dictionary<int, List<CamImageManager.ExtraCamImageInfo>> siteCamImageDictionary)
        {
            m_siteCamImageDictionary = siteCamImageDictionary;
        }

        /// <summary>The profile made by OK; null before.</summary>
        public VideoView GetNewVideoView()
        {
            return m_newVideoView;
        }

        /// <summary>Shows a stored profile: its name, its layout and its cameras ticked in slot order.</summary>
        protected void ShowVideoView(VideoView videoView)
        {
            m_nameTextBox.Text = videoView.Name;
            foreach (ListViewItem item in m_styleListView.Items)
            {
                item.Selected = (VideoViewStyles.Style)item.Tag == videoView.Style;
            }
            // Panels are kept because the camera list may not have arrived yet. FillCameraList
            // ticks them whenever it rebuilds.
            m_panelsToTick = new List<VideoPanel>();
            for (int i = 0; i < videoView.Count; i++)
            {
                // A panel with an empty SiteID is an empty slot and is not ticked.
                if (!string.IsNullOrEmpty(videoView.VideoPanels[i].SiteID))
                {
                    m_panelsToTick.Add(videoView.VideoPanels[i]);
                }
            }
            // The layout is selected first, so the slot cap that SetItemChecked triggers uses the
            // stored layout.
            FillCameraList();
        }

        private void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteObjs)
        {
            // The reply may come from a non-UI thread. It is re-posted and handled when it runs
            // again on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new ReceivedSiteDel(m_ic_OnSiteReceivedEvent), sender, siteObjs);
                return;
            }
            // A later reply replaces the earlier site set instead of merging with it.
            m_siteNames.Clear();
            foreach (SiteObj siteObj in siteObjs ?? new SiteObj[0])
            {
                // Padding the key lets "12" and "00000012" match the padded camera-list IDs.
                m_siteNames[PadID(siteObj.SiteID)] = siteObj.Name;
            }
            FillCameraList();
        }

        private void m_ic_OnCameraNameListReceivedEvent(object sender, CameraNameList[] listsObjs)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new IC.VVInfoClient.CameraNameListReceivedEvent(m_ic_OnCameraNameListReceivedEvent), sender, listsObjs);
                return;
            }
            m_cameraNameLists = listsObjs ?? new CameraNameList[0];
            FillCameraList();
        }

        /// <summary>
        /// Numeric IDs are formatted to eight digits, so "42" becomes "00000042". Non-numeric IDs
        /// are returned unchanged.
        /// </summary>
        private static string PadID(string siteID)
        {
            int id;
            return int.TryParse(siteID, out id) ? string.Format("{0:D8}", id) : siteID;
        }

        /// <summary>Lists every installed camera of every site IC gave, keeping the ticks in their order.</summary>
        private void FillCameraList()
        {
            m_cameraListBox.BeginUpdate();
            // Clearing the list drops all ticks, which is why the queued panels are ticked again
            // below.
            m_cameraListBox.Items.Clear();
            foreach (CameraNameList cameraNameList in m_cameraNameLists)
            {
                string siteID = PadID(cameraNameList.siteID);
                string siteName;
                // Skips a camera list that has no names, or whose site is not in m_siteNames.
                // Before the site reply arrives, nothing is listed.
                if (cameraNameList.cameraNameList == null || !m_siteNames.TryGetValue(siteID, out siteName))
                {
                    continue;
                }
                for (int camIndex = 0; camIndex < cameraNameList.cameraNameList.Length; camIndex++)
                {
                    // A missing or short installed array counts as installed. With four names and
                    // [true, false], cameras 0, 2 and 3 are listed.
                    if (cameraNameList.cameraIsInstalled != null && camIndex < cameraNameList.cameraIsInstalled.Length && !cameraNameList.cameraIsInstalled[camIndex])
                    {
                        continue;
                    }
                    CameraEntry entry = new CameraEntry();
                    entry.SiteID = siteID;
                    entry.CamIndex = camIndex;
                    entry.Text = siteName + " - " + cameraNameList.cameraNameList[camIndex];
                    m_cameraListBox.Items.Add(entry);
                }
            }
            foreach (VideoPanel panel in m_panelsToTick)
            {
                for (int i = 0; i < m_cameraListBox.Items.Count; i++)
                {
                    CameraEntry entry = (CameraEntry)m_cameraListBox.Items[i];
                    if (entry.SiteID == panel.SiteID && entry.CamIndex == panel.CamIndex)
                    {
                        // SetItemChecked raises ItemCheck, so the slot cap also applies when ticks
                        // are restored.
                        m_cameraListBox.SetItemChecked(i, true);
                    }
                }
            }
            m_cameraListBox.EndUpdate();
        }

        /// <summary>
        /// Returns 0 when no layout is selected.
        /// </summary>
        private int NumOfSlot
        {
            get
            {
                return m_styleListView.SelectedItems.Count > 0
                    ? VideoViewCollections.GetNumOfSlotInAVideoView((VideoViewStyles.Style)m_styleListView.SelectedItems[0].Tag) : 0;
            }
        }

        /// <summary>A camera past the layout's last slot cannot be ticked.</summary>
        private void cameraListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the tick takes effect, so the count excludes this item. In a
            // four-slot layout with four already ticked, the fifth sees 4 >= 4 and is refused.
            // Unticking is always allowed.
            if (e.NewValue == CheckState.Checked && m_cameraListBox.CheckedItems.Count >= NumOfSlot)
            {
                e.NewValue = CheckState.Unchecked;
                MessageBox.Show(this, LangTranslator.Translate("Maximum camera component is achieved!"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cameraListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Image preview = null;
            CameraEntry entry = m_cameraListBox.SelectedItem as CameraEntry;
            List<CamImageManager.ExtraCamImageInfo> images;
            // The padded string ID is turned back into an integer key. If no image matches, the
            // preview is cleared.
            if (entry != null && m_siteCamImageDictionary != null && m_siteCamImageDictionary.TryGetValue(Convert.ToInt32(entry.SiteID), out images))
            {
                foreach (CamImageManager.ExtraCamImageInfo image in images)
                {
                    if (image.camIndex == entry.CamIndex)
                    {
                        // When several images share the index, the last match wins.
                        preview = image.camImage;
                    }
                }
            }
            m_previewPictureBox.Image = preview;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            m_errorProvider.Clear();
            // A name made only of spaces is rejected.
            if (m_nameTextBox.Text.Trim() == string.Empty)
            {
                m_errorProvider.SetError(m_nameTextBox, LangTranslator.Translate("Cannot be empty"));
                m_nameTextBox.Focus();
                return;
            }
            if (m_styleListView.SelectedItems.Count == 0)
            {
                m_errorProvider.SetError(m_styleListView, LangTranslator.Translate("Cannot be empty"));
                return;
            }
            // Returns a fresh view for the style, whose slots are filled below.
            VideoView videoView = VideoViewCollections.GetVideoView((VideoViewStyles.Style)m_styleListView.SelectedItems[0].Tag);
            videoView.Name = m_nameTextBox.Text.Trim();
            // Bounded by both counts, so ticks beyond the layout's slots (after switching to a
            // smaller layout) are dropped. Slots past the ticked cameras keep the values
            // GetVideoView gave them.
            for (int i = 0; i < m_cameraListBox.CheckedItems.Count && i < videoView.Count; i++)
            {
                CameraEntry entry = (CameraEntry)m_cameraListBox.CheckedItems[i];
                videoView.VideoPanels[i].SiteID = entry.SiteID;
                videoView.VideoPanels[i].CamIndex = entry.CamIndex;
            }
            m_newVideoView = videoView;
            // Setting DialogResult closes the modal form.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching stops the client from calling back into a disposed form. A new
                // delegate with the same target and method removes the one that was added.
                m_ic.OnSiteReceivedEvent -= new IC.VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
                m_ic.OnCameraNameListReceivedEvent -= new IC.VVInfoClient.CameraNameListReceivedEvent(m_ic_OnCameraNameListReceivedEvent);
            }
            base.Dispose(disposing);
        }
    }
}
