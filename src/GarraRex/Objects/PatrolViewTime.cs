/*
 * Defines two data holders with public fields and no validation. PatrolNode is one node of a
 * patrol schedule, flagged as a site or not. PatrolViewTime is a start and end time span for a
 * node within a schedule.
 */
using System;

namespace GarraRex.Objects
{
    public class PatrolNode
    {
        public string PatrolScheduleID;
        public string NodeID;
        public bool IsSite;
        public string Name;
        public int MonID;
        public PatrolNode()
        {
            PatrolScheduleID = string.Empty;
            NodeID = string.Empty;
            IsSite = false;
            Name = string.Empty;
            MonID = -1;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one leaves Name null and MonID at 0 instead
        /// of empty and -1.
        /// </summary>
        public PatrolNode(string patrolScheduleID, string nodeID, bool isSite)
        {
            PatrolScheduleID = patrolScheduleID;
            NodeID = nodeID;
            IsSite = isSite;
        }

        /// <summary>
        /// Name is left null here as well.
        /// </summary>
        public PatrolNode(string patrolScheduleID, string nodeID, bool isSite, int monID)
        {
            PatrolScheduleID = patrolScheduleID;
            NodeID = nodeID;
            IsSite = isSite;
            MonID = monID;
        }
    }

    public class PatrolViewTime
    {
        public DateTime StartTime;
        public DateTime EndTime;
        public string NodeID;
        public string PatrolScheduleID;

        public PatrolViewTime()
        {
            // Both times default to today's local midnight, giving a zero-length span.
            StartTime = DateTime.Today;
            EndTime = DateTime.Today;
            NodeID = string.Empty;
            PatrolScheduleID = string.Empty;
        }

        public PatrolViewTime(string patrolScheduleID, string nodeID, DateTime startTime, DateTime endTime)
        {
            NodeID = nodeID;
            StartTime = startTime;
            EndTime = endTime;
            PatrolScheduleID = patrolScheduleID;
        }

    }
}
