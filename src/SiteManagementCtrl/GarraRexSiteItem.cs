/*
 * Holds one site entry for the site management control: a SiteObj or an NXR object, plus its
 * SiteInfoState, an error code, camera names and which camera slots are installed. Every member is
 * a plain get/set property over a private field, so the item only carries state and enforces no
 * rules of its own.
 */
using GarraRex.Objects;

namespace SiteManagementCtrl
{
    public class GarraRexSiteItem
    {
		//=== Inner Variable ===//
        private SiteObj m_siteObj;
        private NXR m_nxrObj;
        private string[] m_cameraNameList;
		/// <summary>
		/// Number of cameras currently installed; the parameterless constructor starts it at
		/// Global.MIN_CAM_NUM.
		/// </summary>
		private int m_numOfInstalledCam; //Currently Installed Camera
		/// <summary>
		/// One flag per camera slot, sized Global.MAX_CAM_NUM by the parameterless constructor;
		/// true marks an installed slot.
		/// </summary>
		private bool[] m_cameraInstalled;

        private SiteInfoState m_siteInfoState;
        private int m_errorCode;
        /// <summary>
        /// Set only through IsNXRSite; none of the constructors assign it, so it stays false until
        /// a caller sets it.
        /// </summary>
        private bool isNXRSite;
        private bool m_isAdvOnly;
        public bool IsAdvOnly 
        {
            get { return m_isAdvOnly; }
            set { m_isAdvOnly = value; }
        }
        public bool IsNXRSite 
        {
            get { return isNXRSite; }
            set { isNXRSite = value; }
            
        }
        public NXR NxrObj
        {
            get { return m_nxrObj; }
            set { m_nxrObj = value; }
        }
        public SiteObj SiteObj
		{
			get { return m_siteObj; }
			set { m_siteObj = value; }
		}
        public SiteInfoState SiteInfoState 
        {
            get { return m_siteInfoState; }
            set {m_siteInfoState = value;} 
        }
        public int ErrorCode 
        {
            get { return m_errorCode; }
            set { m_errorCode = value; }
        }
        public string[] CameraNameList
        {
            get { return m_cameraNameList; }
            set { m_cameraNameList = value; }
        }
        public int NumOfInstalledCam
        {
            get { return m_numOfInstalledCam; }
            set { m_numOfInstalledCam = value; }
        }
        public bool[] CameraInstalled
        {
            get { return m_cameraInstalled; }
            set { m_cameraInstalled = value; }
        }

        /// <summary>
        /// Wraps an existing SiteObj; the NXR object, installed-camera count and camera flags keep
        /// their field defaults (null or zero), so callers that need them assign them afterwards.
        /// </summary>
        public GarraRexSiteItem(SiteObj siteObj, SiteInfoState siteInfoState, int errorCode, string[] cameraNameList)
        {
            m_siteObj = siteObj;
            m_siteInfoState = siteInfoState;
            m_errorCode = errorCode;
            m_cameraNameList = cameraNameList;
        }
        /// <summary>
        /// Wraps an NXR object; SiteObj stays null here, so code reading SiteObj depends on which
        /// constructor built the item.
        /// </summary>
        public GarraRexSiteItem(NXR nxrObj, SiteInfoState siteInfoState, int errorCode, string[] cameraNameList)
        {
            m_nxrObj = nxrObj;
            m_siteInfoState = siteInfoState;
            m_errorCode = errorCode;
            m_cameraNameList = cameraNameList;
        }
        /// <summary>
        /// Builds an empty idle item with fresh SiteObj and NXR objects, error code 0 and 16 camera
        /// name slots.
        /// </summary>
        public GarraRexSiteItem()
        {
            m_siteObj = new SiteObj();
            m_nxrObj = new NXR();
            m_siteInfoState = SiteInfoState.Idle;
            m_errorCode = 0;
            m_cameraNameList = new string[16];
            m_numOfInstalledCam = Global.MIN_CAM_NUM;
            m_cameraInstalled = new bool[Global.MAX_CAM_NUM];
            // New bool arrays already start false, so this loop only restates the all-uninstalled
            // starting state.
            for (int i = 0; i < Global.MAX_CAM_NUM; i++)
            {
                m_cameraInstalled[i] = false;
            }
        }
    }
}
