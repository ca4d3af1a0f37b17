/*
 * Carries three integer ids, SiteMatrixID, MonitorID and GroupID, through plain get and set
 * properties.
 */
using static GarraRex.CmsMsg;
using IC.ModelSync;

namespace GarraRex.Objects
{
    public class SiteMatrixSpotSettingInfo
    {
        private int _siteMatrixID;
        private int _monitorID;
        private int _groupID;

        /// <summary>
        /// -1 marks each id as not set; the three-argument constructor stores its arguments
        /// unchecked, so -1 can also arrive that way.
        /// </summary>
        public SiteMatrixSpotSettingInfo()
        {
            _siteMatrixID = -1;
            _monitorID = -1;
            _groupID = -1;
        }

        public SiteMatrixSpotSettingInfo(int siteMatrixID, int monitorID, int groupID)
        {
            this._siteMatrixID = siteMatrixID;
            this._monitorID = monitorID;
            this._groupID = groupID;
        }

        public int SiteMatrixID
        {
            get { return _siteMatrixID; }
            set { _siteMatrixID = value; }
        }

        public int MonitorID
        {
            get { return _monitorID; }
            set { _monitorID = value; }
        }

        public int GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }
    }
    
}
