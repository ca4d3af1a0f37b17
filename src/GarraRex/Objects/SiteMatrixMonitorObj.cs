/*
 * Holds a site matrix and monitor pairing, both by ID and by name, along with previous names and a
 * list of patrol schedule names. The constructor sets the IDs to -1 and the strings to empty. It
 * also creates an empty name list, so no member starts null.
 */
using System.Collections.Generic;

namespace GarraRex.Objects
{    
    public class SiteMatrixMonitorObj
    {
        private int _siteMatrixID;
        private int _monitorID;
        private string _siteMatrixName;
        private string _monitorName;
        /// <summary>
        /// The Prev names are separate fields that nothing here updates when SiteMatrixName or
        /// MonitorName changes, so callers must set them explicitly.
        /// </summary>
        private string _prevSiteMatrixName;
        private string _prevMonitorName;
        private List<string>  _patrolScheduleName;
        public int SiteMatrixID { get { return _siteMatrixID; } set { _siteMatrixID = value; } }
        public int MonitorID { get { return _monitorID; } set { _monitorID = value; } }
        public string SiteMatrixName { get { return _siteMatrixName; } set { _siteMatrixName = value; } }
        public string MonitorName { get { return _monitorName; } set { _monitorName = value; } }
        public string PrevSiteMatrixName { get { return _prevSiteMatrixName; } set { _prevSiteMatrixName = value; } }
        public string PrevMonitorName { get { return _prevMonitorName; } set { _prevMonitorName = value; } }
        public List<string> PatrolScheduleName { get { return _patrolScheduleName; } set { _patrolScheduleName = value; } }
        public SiteMatrixMonitorObj()
        {
            _siteMatrixID = -1;
            _monitorID = -1;
            _siteMatrixName = string.Empty;
            _monitorName = string.Empty;
            _prevSiteMatrixName = string.Empty;
            _prevMonitorName = string.Empty;
            _patrolScheduleName = new List<string>();
        }
    }
}
