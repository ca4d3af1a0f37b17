/*
 * Holds one recording server's settings and converts them to and from lists of named CmsMsg string
 * parameters. convertToCmsMsgParameters sends only the fields that differ from the constructor's
 * markers, writing numbers with ToString and dates in a fixed invariant pattern. readCmsMsg walks
 * a message's parameters and assigns each matching field, parsing the numbers and dates. CompareTo
 * lets sorting order instances by StartDate.
 */
using System;
using System.Collections;
using GarraRex.Objects;

namespace GarraRex.Objects
{
    /// <summary>
    /// Recording server record. -1 and the default DateTime mean "not set" and are left out of the
    /// message.
    /// </summary>
    public class ServerObj : IComparable
    {
        /// <summary>
        /// Invariant culture keeps the date text independent of the machine's regional settings, so
        /// the digits and separators are the same on every host.
        /// </summary>
        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        /// <summary>
        /// Gives a four-digit year, month and day, a space, then 24-hour time; fractions of a
        /// second are dropped.
        /// </summary>
        private string format = "yyyyMMdd HH:mm:ss";

        public String ServerID;
        public String Name;
        public String IP;
        public int Port;
        public int Site_Num;
        public DateTime LastDateTime;
        /// <summary>
        /// This field is never sent and never read by the converters.
        /// </summary>
        public DateTime MaintainencePeriod;
        public DateTime StartDate;
        public int EventImagePort;
        /// <summary>
        /// Every field starts at its "not set" marker, so a fresh object converts to an empty list.
        /// </summary>
        public ServerObj()
        {
            this.ServerID = String.Empty;
            this.Name = String.Empty;
            this.IP = String.Empty;
            this.Port = -1;
            this.Site_Num = -1;
            this.LastDateTime = new DateTime();
            this.MaintainencePeriod = new DateTime();
            this.StartDate = new DateTime();
            this.EventImagePort = -1;
        }
        /// <summary>
        /// Returns Parameter objects in the fixed order Server_ID, Name, IP, Port, Site_Num,
        /// LastDateTime, StartDate, EventImagePort, skipping unset ones. The string fields must not
        /// be null here, since Equals is called on them.
        /// </summary>
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter param;

            //ServerID
            if (!this.ServerID.Equals(String.Empty))
            {
                param = new CmsMsg.Parameter("Server_ID", this.ServerID);
                parameters.Add(param);
            }
            //Name
            if (!this.Name.Equals(String.Empty))
            {
                param = new CmsMsg.Parameter("Name", this.Name);
                parameters.Add(param);
            }
            //IP
            if (!this.IP.Equals(String.Empty))
            {
                param = new CmsMsg.Parameter("IP", this.IP);
                parameters.Add(param);
            }
            //Port
            if (Port != -1)
            {
                param = new CmsMsg.Parameter("Port", this.Port.ToString());
                parameters.Add(param);
            }
            //Site_Num
            if (Site_Num != -1)
            {
                param = new CmsMsg.Parameter("Site_Num", this.Site_Num.ToString());
                parameters.Add(param);
            }
            //LastDateTime
            String defaultDateTime = this.LastDateTime.ToString();
            if (!defaultDateTime.Equals(new DateTime().ToString()))
            {
                param = new CmsMsg.Parameter("LastDateTime", this.LastDateTime.ToString(format, m_cultureInfo));
                parameters.Add(param);
            }
            //StartDate
            String defaultDateTime2 = this.StartDate.ToString();
            // As with LastDateTime, the default DateTime is taken as unset and skipped.
            if (!defaultDateTime2.Equals(new DateTime().ToString()))
            {
                param = new CmsMsg.Parameter("StartDate", this.StartDate.ToString(format, m_cultureInfo));
                parameters.Add(param);
            }
            //EventImagePort
            if (EventImagePort != -1)
            {
                param = new CmsMsg.Parameter("EventImagePort", this.EventImagePort.ToString());
                parameters.Add(param);
            }

            return parameters;
        }
        /// <summary>
        /// Reads server fields from a message. A missing name keeps the prior value, and a
        /// non-numeric Port or Site_Num throws.
        /// </summary>
        public void readCmsMsg(CmsMsg msg)
        {
            // Each match overwrites its field, so when a name repeats the last occurrence wins.
            // Names are matched case-sensitively, and unknown names are ignored.
            for (short i = 0; i < msg.body.parameters.Count; i++)
            {
                CmsMsg.Parameter param = (CmsMsg.Parameter)msg.body.parameters[i];

                if (param.name.Equals("Server_ID"))
                {
                    this.ServerID = param.value;
                }
                if (param.name.Equals("Name"))
                {
                    this.Name = param.value;
                }
                if (param.name.Equals("IP"))
                {
                    this.IP = param.value;
                }
                if (param.name.Equals("Port"))
                {
                    // Besides FormatException for non-numeric text, Convert.ToInt32 throws
                    // OverflowException when the number is outside the int range.
                    this.Port = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("Site_Num"))
                {
                    this.Site_Num = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("LastDateTime"))
                {
                    DateTime dateTime;
                    dateTime = Helper.ParseDateTime(param.value);
                    this.LastDateTime = dateTime;
                }
                if (param.name.Equals("StartDate"))
                {
                    DateTime dateTime;
                    dateTime = Helper.ParseDateTime(param.value);
                    this.StartDate = dateTime;

                }
                if (param.name.Equals("EventImagePort"))
                {
                    // A value of -1 here puts the field back to unset, so the next conversion
                    // leaves it out.
                    this.EventImagePort = Convert.ToInt32(param.value);
                }
                
            }
        }
        #region IComparable Members

        /// <summary>
        /// Sorts servers by StartDate, earliest first. The cast throws InvalidCastException for
        /// other types and NullReferenceException for null.
        /// </summary>
        public int CompareTo(object obj)
        {
            ServerObj other = (ServerObj)obj;
            // An unset StartDate holds the default DateTime, so such servers sort ahead of any
            // server with a set date, and equal dates return 0.
            return this.StartDate.CompareTo(other.StartDate);
        }

        #endregion
    }
}
