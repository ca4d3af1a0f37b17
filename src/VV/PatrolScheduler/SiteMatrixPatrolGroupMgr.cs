using System.Windows.Forms;
using CommonClass;
using GarraRex.Objects;

namespace VV.PatrolScheduler
{
    /// <summary>
    /// The patrol schedule dialog of a siteMATRIX monitor: the same input as a group's patrol
    /// schedule, handed to SiteMatrixPatrolScheduleForm for the active monitor.
    /// </summary>
    public class SiteMatrixPatrolGroupMgr : PatrolGroupMgr
    {
        public SiteMatrixPatrolGroupMgr(SiteTreeViewManager siteTreeViewManager, ImageList viewImageList, ImageList siteImageList)
            : base(siteTreeViewManager, viewImageList, siteImageList)
        {
        }

        public SiteMatrixPatrolGroupMgr(SiteTreeViewManager siteTreeViewManager, PatrolList patrolSchedule, ImageList viewImageList, ImageList siteImageList, bool isRunning, int errorMask)
            : base(siteTreeViewManager, patrolSchedule, viewImageList, siteImageList, isRunning, errorMask)
        {
        }
    }
}
