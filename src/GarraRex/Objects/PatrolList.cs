/*
 * Describes one patrol list: text fields, start, end and creation times, interval and priority
 * numbers, a day value, and two PatrolNode lists that keep views and sites apart. The constructor
 * gives every field a non-null default, so callers can add nodes straight away.
 */
using System;
using System.Collections.Generic;

namespace GarraRex.Objects
{
    public class PatrolList
    {
        public string ID { get { return _ID; } set { _ID = value; } }
        private string _ID;
        public string desc;
        public DateTime startTime;
        public DateTime endTime;
        public DateTime creatTime;
        public int viewInterval;
        public int patrolInterval;
        public int eventPriority;
        public int day;
        public List<PatrolNode> patrolViewList;
        public List<PatrolNode> patrolSiteList;
        // temp
        public int count;
        public int deleted;
        public int modified;

        public string groupID;
        public int siteMatrixID;
        public int monitorID;
        /// <summary>
        /// The default value of the patrol list
        /// </summary>
        public PatrolList()
        {
            ID = string.Empty;
            desc = string.Empty;
            groupID = string.Empty;
            // Start and end get the same fixed midnight value, so a new list covers a zero-length
            // span until the caller sets real times.
            startTime = new DateTime(2009, 1, 1, 0, 0, 0);
            endTime = new DateTime(2009, 1, 1, 0, 0, 0);
            // Taken from the local clock at construction, so instances built at different moments
            // differ here.
            creatTime = DateTime.Now;
            viewInterval = 30;
            patrolInterval = 60;
            eventPriority = 0;
            day = 1;
            patrolViewList = new List<PatrolNode>();
            patrolSiteList = new List<PatrolNode>();
            // temp
            count = 0;
            deleted = 0;
            modified = 0;
            siteMatrixID = -1;
            monitorID = -1;
        }
    }
}
