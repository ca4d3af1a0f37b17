using System;
using System.Collections.Generic;
using MelveTix;

namespace TalneRo
{
    /// <summary>
    /// A device's system date and time ("DeviceSystemDateTime"). Reply layout: index 0 is the
    /// status, then the NTP flag (1 = set by NTP, else manual), the daylight saving flag, the time
    /// zone, and the UTC year, month, day, hour, minute and second.
    /// </summary>
    public class DeviceDateTime
    {
        private bool m_fromNTP;
        private bool m_daylightSavings;
        private string m_timeZone;
        private DateTime m_utcDateTime;

        OnvifDataParser parser;

        public DeviceDateTime()
        {
            m_fromNTP = false;
            m_daylightSavings = false;
            m_timeZone = string.Empty;
            m_utcDateTime = DateTime.UtcNow;
            parser = new OnvifDataParser();
        }

        public bool FromNTP
        {
            get { return m_fromNTP; }
            set { m_fromNTP = value; }
        }

        public bool DaylightSavings
        {
            get { return m_daylightSavings; }
            set { m_daylightSavings = value; }
        }

        public string TimeZone
        {
            get { return m_timeZone; }
            set { m_timeZone = value; }
        }

        public DateTime UTCDateTime
        {
            get { return m_utcDateTime; }
            set { m_utcDateTime = value; }
        }

        public void ReadCallbackData(string callbackData)
        {
            parser.SetData(callbackData);
            int index = 1;
            try
            {
                m_fromNTP = parser.GetDataInt(index++) == 1;
                m_daylightSavings = parser.GetDataInt(index++) == 1;
                m_timeZone = parser.GetDataString(index++);
                m_utcDateTime = new DateTime(parser.GetDataInt(index++), parser.GetDataInt(index++), parser.GetDataInt(index++),
                    parser.GetDataInt(index++), parser.GetDataInt(index++), parser.GetDataInt(index++), DateTimeKind.Utc);
            }
            catch (Exception exMes)
            {
                AsyncLogWriter.logCatch(this, exMes);
            }
        }

        /// <summary>
        /// Same layout as the reply, without the status: an NTP setting sends no date.
        /// </summary>
        public string GetSettingParameters()
        {
            List<string> lParams = new List<string>();
            lParams.Add(m_fromNTP ? "1" : "0");
            lParams.Add(m_daylightSavings ? "1" : "0");
            lParams.Add(m_timeZone);
            if (!m_fromNTP)
            {
                lParams.Add(m_utcDateTime.Year.ToString());
                lParams.Add(m_utcDateTime.Month.ToString());
                lParams.Add(m_utcDateTime.Day.ToString());
                lParams.Add(m_utcDateTime.Hour.ToString());
                lParams.Add(m_utcDateTime.Minute.ToString());
                lParams.Add(m_utcDateTime.Second.ToString());
            }
            return OnvifDataParser.ConvertToOnvifParameter(lParams);
        }
    }
}
