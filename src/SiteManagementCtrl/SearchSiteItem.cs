/*
 * Holds one entry in a site search result: a SimpleSiteObject together with three flags that the
 * constructor sets and the properties can read or change.
 */
namespace SiteManagementCtrl
{
    /// <summary>
    /// Plain data holder with no checks, so a null SimpleSiteObject is accepted as it is.
    /// </summary>
    public class SearchSiteItem
    {
        //Constructor
        public SearchSiteItem(SimpleSiteObject simpleSiteObject, bool isChecked, bool isNewSite, bool isSameSubnet)
        {
            this.m_siteObj = simpleSiteObject;
            m_isChecked = isChecked;
            m_isNewSite = isNewSite;
            m_isSameSubnet = isSameSubnet;
        }

        private SimpleSiteObject m_siteObj;
        public SimpleSiteObject simpleSiteObject
        {
            get { return m_siteObj; }
            set { m_siteObj = value; }
        }

        private bool m_isChecked;
        public bool isChecked
        {
            get { return m_isChecked; }
            set { m_isChecked = value; }
        }

        private bool m_isNewSite;
        public bool isNewSite
        {
            get { return m_isNewSite; }
            set { m_isNewSite = value; }
        }

        private bool m_isSameSubnet;
        public bool isSameSubnet
        {
            get { return m_isSameSubnet; }
            set { m_isSameSubnet = value; }
        }
    }
}
