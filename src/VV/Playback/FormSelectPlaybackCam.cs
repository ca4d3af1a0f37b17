using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VV.Playback
{
    /// <summary>
    /// The dialog the playback view opens to pick the cameras of a multi-camera playback: the
    /// camera selection form, filled from the section shown, the cameras the user may watch,
    /// their names and preview images, and the cameras already picked.
    /// </summary>
    public class FormSelectPlaybackCam : VV.FormMultiCamPlaybackSelection.FormMultiCamPlaybackSelection
    {
        private readonly int m_numOfCam;
        private readonly int m_maxNumOfCamAllowedToSelected;
        private readonly int m_sectionSize;
        private int m_session;
        private bool[] m_allowedCamList;
        private Image[] m_previewImage;
        private string[] m_camNameList;
        private uint m_selectedCamMask;
        private readonly List<CamPlaybackSelectionOption> m_options = new List<CamPlaybackSelectionOption>();

        /// <summary>
        /// numOfCam cameras of one section are offered (a section at most); NXR and TVT units
        /// number their sections in NXR-sized blocks.
        /// </summary>
        public FormSelectPlaybackCam(int numOfCam, int maxNumOfCamAllowedToSelected, bool isNXR, bool isFullSizeUnit, bool isTvt)
        {
            m_sectionSize = (isNXR || isTvt) ? Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR : Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION;
            m_numOfCam = (numOfCam > 0 && numOfCam < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION) ? numOfCam : Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION;
            m_maxNumOfCamAllowedToSelected = maxNumOfCamAllowedToSelected;
        }

        /// <summary>The watch rights per camera, numbered across all sections.</summary>
        public void SetAllowedCamList(bool[] allowedCamList)
        {
            m_allowedCamList = allowedCamList;
        }

        public void SetSession(int session)
        {
            m_session = session;
        }

        /// <summary>Preview images of the section's cameras and the names of all cameras.</summary>
        public void SetCameraInfo(Image[] previewImage, string[] camNameList)
        {
            m_previewImage = previewImage;
            m_camNameList = camNameList;
        }

        /// <summary>Cameras ticked when the dialog opens: bit n is camera n+1 of the section.</summary>
        public void SetSelectedCamMask(uint selectedCamMask)
        {
            m_selectedCamMask = selectedCamMask;
        }

        /// <summary>The cameras of the section ticked when the dialog closed.</summary>
        public bool[] GetSelectedCamList()
        {
            bool[] selected = new bool[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
            for (int i = 0; i < m_options.Count; i++)
            {
                selected[i] = m_options[i].Selected;
            }
            return selected;
        }

        protected override void OnLoad(EventArgs e)
        {
            for (int i = 0; i < m_numOfCam; i++)
            {
                int camIndex = m_session * m_sectionSize + i;
                CamPlaybackSelectionOption option = new CamPlaybackSelectionOption();
                option.Name = (m_camNameList != null && camIndex < m_camNameList.Length && !string.IsNullOrEmpty(m_camNameList[camIndex]))
                    ? m_camNameList[camIndex] : (camIndex + 1).ToString();
                option.Enabled = true;
                option.CanAccess = m_allowedCamList == null || camIndex >= m_allowedCamList.Length || m_allowedCamList[camIndex];
                option.Selected = option.CanAccess && (m_selectedCamMask & (1u << i)) != 0;
                m_options.Add(option);
            }
            SetCamPlaybackSelectionOptionList(m_maxNumOfCamAllowedToSelected, m_options);

            // Each camera's box shows its preview image beside the name.
            Control[] camList = Controls.Find("flowLayoutPanelCamList", true);
            if (camList.Length > 0 && m_previewImage != null)
            {
                for (int i = 0; i < camList[0].Controls.Count && i < m_previewImage.Length; i++)
                {
                    if (m_previewImage[i] != null)
                    {
                        CheckBox checkBox = (CheckBox)camList[0].Controls[i];
                        checkBox.Image = new Bitmap(m_previewImage[i], 48, 36);
                        checkBox.TextImageRelation = TextImageRelation.ImageBeforeText;
                        checkBox.Height = 40;
                    }
                }
            }
            base.OnLoad(e);
        }
    }
}
