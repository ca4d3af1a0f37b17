/*
 * Holds one sensor's event-suspension entry for a site as plain settable properties with no logic
 * of their own. A new object marks its site, record and suspension-time IDs as unset with -1,
 * gives both names an empty string rather than null, and sets both flags to false.
 */
using System;

namespace GarraRex.Objects
{
    public class EventSuspensionSensorObj
    {
        //Add variables and properties.
        private string m_name;
        public string SiteName
        {
            set { m_name = value; }
            get { return m_name; }
        }

        private string m_sensorName;
        public string SensorName
        {
            set { m_sensorName = value; }
            get { return m_sensorName; }
        }

        private int m_siteID;
        private int m_suspensionTimeID;
        public int SiteID
        {
            get { return m_siteID; }
            set { m_siteID = value; }
        }
        public int SuspensionTimeID
        {
            get { return m_suspensionTimeID; }
            set { m_suspensionTimeID = value; }
        }

        private SensorType m_sensorType;
        public SensorType SensorType
        {
            get { return m_sensorType; }
            set { m_sensorType = value; }
        }

        private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private DateTime m_expiryTime;
        public DateTime ExpiryTime
        {
            get { return m_expiryTime; }
            set { m_expiryTime = value; }
        }

        private bool m_enable;
        public bool Enable
        {
            get { return m_enable; }
            set { m_enable = value; }
        }
        private bool m_isSelected;
        public bool IsSelected
        {
            set { m_isSelected = value; }
            get { return m_isSelected; }
        }

        /// <summary>
        /// ExpiryTime starts as new DateTime(), which equals DateTime.MinValue, so a caller can
        /// tell an expiry that was never set from a real one. The -1 IDs likewise show that no
        /// site, record or suspension time has been assigned yet.
        /// </summary>
        public EventSuspensionSensorObj()
        {
            m_siteID = -1;
            m_ID = -1;
            m_expiryTime = new DateTime();
            m_enable = false;
            m_suspensionTimeID = -1;
            m_name = string.Empty;
            m_sensorName = string.Empty;
            m_isSelected = false;
        }
    }
}
