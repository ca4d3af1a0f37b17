using System;
using System.Data;
using System.Linq;

namespace IC
{
    partial class VVResProcessor : ResponseProcessor
    {
        /// <summary>
        /// Hands the patrol schedule replies to their events: the data set itself, its columns in
        /// the order the request processor selects them, or null when the reply has no rows (no
        /// schedule, view or site). Returns false for a command that is not a patrol reply.
        /// </summary>
        private bool DecodePatrol(string command, int msg_id)
        {
            DataSet rows = m_dataSet.Tables.Count > 0 && m_dataSet.Tables[0].Rows.Count > 0 ? m_dataSet : null;
            switch (command)
            {
                case "getPatrolSch":
                    if (OnPatrolScheduleReceivedEvent != null)
                        OnPatrolScheduleReceivedEvent(this, rows, msg_id);
                    return true;
                case "getAPatrolSch":
                    if (OnAllPatrolScheduleReceivedEvent != null)
                        OnAllPatrolScheduleReceivedEvent(this, rows, msg_id);
                    return true;
                case "getViewList":
                    if (OnViewListReceivedEvent != null)
                        OnViewListReceivedEvent(this, rows, msg_id);
                    return true;
                case "getSiteList":
                    if (OnSiteListReceivedEvent != null)
                        OnSiteListReceivedEvent(this, rows, msg_id);
                    return true;
                case "getBPSchID":
                    // the IDs come biggest first: the first is the schedule just added
                    if (rows != null && OnPatrolScheduleIDReceivedEvent != null)
                        OnPatrolScheduleIDReceivedEvent(this, Rows("PatrolSchedule").First()["PatrolScheduleID"].ToString());
                    return true;
                case "getPEnable":
                    if (OnPatrolGroupEnableReceivedEvent != null)
                        OnPatrolGroupEnableReceivedEvent(this, Rows("PatrolEnableSetting").Any(r => Convert.ToBoolean(Convert.ToInt32(r["IsPatrolEnable"]))));
                    return true;
                case "getDelPSByView":
                    if (OnToBeDeletedPatrolScheduleByViewReceivedEvent != null)
                        OnToBeDeletedPatrolScheduleByViewReceivedEvent(this, ScheduleIDs());
                    return true;
                case "getDelPSBySite":
                    if (OnToBeDeletedPatrolScheduleBySiteReceivedEvent != null)
                        OnToBeDeletedPatrolScheduleBySiteReceivedEvent(this, ScheduleIDs());
                    return true;
            }
            return false;
        }

        /// <summary>The schedules named in the reply's first column, or null when it names none.</summary>
        private string[] ScheduleIDs()
        {
            string[] ids = Rows(null).Select(r => r[0].ToString()).Distinct().ToArray();
            return ids.Length > 0 ? ids : null;
        }
    }
}
