using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using GarraRex.Objects;

namespace IC
{
    partial class VVResProcessor : ResponseProcessor
    {
        /// <summary>
        /// Turns the "EventSuspensionTime" reply (the suspended sensors of every site, each with
        /// its site's name) into its objects; the suspension end is stored as the save sends it
        /// ("yyyyMMdd HH:mm:ss") or as the date the reply's XML holds.
        /// </summary>
        private void ConvertToEventSuspensionSensorObj()
        {
            List<EventSuspensionSensorObj> list = Rows("EventSuspensionTime").Select(r => new EventSuspensionSensorObj
            {
                SiteID = Convert.ToInt32(r["siteID"]),
                ID = Convert.ToInt32(r["sensorID"]),
                SensorType = (SensorType)Convert.ToInt32(r["sensorType"]),
                ExpiryTime = SuspensionEnd(r["suspensionTime"].ToString()),
                SensorName = r["sensorName"].ToString(),
                SiteName = r["name"].ToString()
            }).ToList();
            if (OnEventSuspensionTimeReceivedEvent != null)
                OnEventSuspensionTimeReceivedEvent(this, list);
        }

        private static DateTime SuspensionEnd(string text)
        {
            DateTime end;
            if (DateTime.TryParseExact(text, "yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out end))
                return end;
            return Convert.ToDateTime(text, CultureInfo.InvariantCulture);
        }
    }
}
