/*
 * Holds four values that can be serialized together: a site identifier, a flag, and two integer
 * indexes. Each has a plain get/set property, and the defaults are an empty string, true and zero.
 */
using System;

namespace VV
{
    [Serializable]
    public class RequestSDKConnection
    {
        public bool IsNeedToShowErrorMessage
        {
            get { return m_isNeedToShowErrorMessage; }
            set { m_isNeedToShowErrorMessage = value; }
        }
        public int SDKIndex
        {
            get { return m_sdkIndex; }
            set { m_sdkIndex = value; }
        }
        public string SiteID
        {
            get { return m_siteID; }
            set { m_siteID = value; }
        }
        public int CamIndex
        {
            get
            {
                return m_camIndex;
            }
            set
            {
                m_camIndex = value;
            }
        }
        /// <summary>
        /// Starts empty rather than null, but the setter still accepts null.
        /// </summary>
        private string m_siteID = "";
        /// <summary>
        /// Defaults to true, so the flag stays on until a caller clears it.
        /// </summary>
        private bool m_isNeedToShowErrorMessage = true;
        private int m_camIndex = 0;
        private int m_sdkIndex = 0;
    }
}
