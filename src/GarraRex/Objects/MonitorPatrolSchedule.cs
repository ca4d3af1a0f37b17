/*
 * Holds the patrol scheduling state for one site matrix and monitor pairing: identifiers, a
 * run-enable flag, a running flag, the current and previous active schedule IDs, a flat list of
 * patrol lists and a per-day array of patrol lists. The constructor sets every ID to -1 and builds
 * empty lists. It then calls InitSevenDayPatrolListArray, so the per-day array already holds seven
 * empty slots before any caller touches it. All properties are plain getters and setters with no
 * validation.
 */
using System.Collections.Generic;

namespace GarraRex.Objects
{
    public class MonitorPatrolSchedule
    {
        private int m_siteMatrixID;
        private int m_monitorID;
        /// <summary>
        /// Not assigned in the constructor, so it starts at the C# default of false.
        /// </summary>
        private bool m_enableRun;
        private bool m_isRunning;
        private int m_prevActiveScheduleID;
        private int m_activeScheduleID;

        /// <summary>
        /// After initialization the outer list has exactly seven inner lists, reachable by index 0
        /// to 6.
        /// </summary>
        private List<List<PatrolList>> m_sevenDayPatrolListArray;
        private List<PatrolList> m_patrolScheduleList;

        public MonitorPatrolSchedule()
        {
            m_siteMatrixID = -1;
            m_monitorID = -1;
            m_prevActiveScheduleID = -1;
            m_activeScheduleID = -1;
            m_isRunning = false;
            m_patrolScheduleList = new List<PatrolList>();
            InitSevenDayPatrolListArray();

        }

        public int SiteMatrixID
        {
            set { m_siteMatrixID = value; }
            get { return m_siteMatrixID; }
        }

        public int MonitorID
        {
            set { m_monitorID = value; }
            get { return m_monitorID; }
        }

        public bool EnableRun
        {
            set { m_enableRun = value; }
            get { return m_enableRun; }
        }

        public bool IsRunning
        {
            set { m_isRunning = value; }
            get { return m_isRunning; }
        }

        public int PrevActivePatrolScheduleID
        {
            set { m_prevActiveScheduleID = value; }
            get { return m_prevActiveScheduleID; }
        }
        public int ActivePatrolScheduleID
        {
            set { m_activeScheduleID = value; }
            get { return m_activeScheduleID; }
        }

        public List<PatrolList> PatrolScheduleList
        {
            set { m_patrolScheduleList = value; }
            get { return m_patrolScheduleList; }
        }

        public List<List<PatrolList>> SevenDayPatrolListArray
        {
            // Any list is accepted here, so a replacement can lose the seven-slot shape that
            // InitSevenDayPatrolListArray builds.
            set { m_sevenDayPatrolListArray = value; }
            get { return m_sevenDayPatrolListArray; }
        }

        public void InitSevenDayPatrolListArray()
        {
            // Assigns a new outer list instead of clearing the old one, so references taken
            // earlier through SevenDayPatrolListArray still point to the previous lists.
            m_sevenDayPatrolListArray = new List<List<PatrolList>>();
            for (int i = 0; i < 7; i++)
            {
                m_sevenDayPatrolListArray.Add(new List<PatrolList>());
            }
        }


    }
}
