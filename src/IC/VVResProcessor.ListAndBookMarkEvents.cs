/*
 * Declares three public events on the partial VVResProcessor class, for site check lists, site
 * network type lists and bookmarks.
 */
namespace IC
{
    internal partial class VVResProcessor : ResponseProcessor
    {
        #region Events

        public event SiteCheckListReceivedEvent OnSiteCheckListRecievedEvent;
        public event GetSiteNetworkTypeListReceivedEvent OnGetSiteNetworkTypeListReceivedEvent;
        public event BookMarkReceivedEvent OnBookMarkReceivedEvent;

        #endregion
    }

}
