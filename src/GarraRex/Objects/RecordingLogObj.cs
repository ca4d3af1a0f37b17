/*
 * Holds one recording log entry and converts it to and from a list of CmsMsg name/value
 * parameters. The constructor sets sentinel values meaning unset: empty strings, -1 and the
 * default DateTime. convertToCmsMsgParameters leaves out any field still at its sentinel.
 * readCmsMsg assigns only the fields it finds, matching the same parameter names, so a round trip
 * restores every field that was sent.
 */
namespace GarraRex.Objects
{
    using System;
    using System.Collections;
    using System.Globalization;

    public class RecordingLogObj
    {
        public string ServerID;
        public int PartitionNum;
        public string SiteID;
        public int SiteRec_Num;
        public DateTime StartDateTime;
        public DateTime EndDateTime;
        public DateTime Start_PC_DateTime;
        public DateTime End_PC_DateTime;
        public string LogID;

        /// <summary>
        /// Dates are sent as an eight-digit year-month-day, a space and 24-hour time, formatted
        /// with the invariant culture so the text does not depend on the machine's locale.
        /// </summary>
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        private string format = "yyyyMMdd HH:mm:ss";

        /// <summary>
        /// These sentinels are exactly what convertToCmsMsgParameters tests, so changing one here
        /// needs the matching check there changed too.
        /// </summary>
        public RecordingLogObj()
        {
            this.ServerID = string.Empty;
            this.PartitionNum = -1;
            this.SiteID = string.Empty;
            this.SiteRec_Num = -1;
            this.StartDateTime = new DateTime();
            this.EndDateTime = new DateTime();
            this.Start_PC_DateTime = new DateTime();
            this.End_PC_DateTime = new DateTime();
            this.LogID = string.Empty;
        }

        /// <summary>
        /// Adds parameters in a fixed order and skips each field equal to its sentinel, so a
        /// PartitionNum or SiteRec_Num of -1 cannot be told apart from unset and is never sent.
        /// </summary>
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter p;
            if (!this.ServerID.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("Server_ID", this.ServerID);
                parameters.Add(p);
            }

            if (this.PartitionNum != -1)
            {
                p = new CmsMsg.Parameter("PartitionNum", this.PartitionNum.ToString());
                parameters.Add(p);
            }

            if (!this.SiteID.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("Site_ID", this.SiteID);
                parameters.Add(p);
            }

            if (this.SiteRec_Num != -1)
            {
                p = new CmsMsg.Parameter("SiteRec_Num", this.SiteRec_Num.ToString());
                parameters.Add(p);
            }

            // Unset is detected by comparing the default-format text of the value with that of new
            // DateTime(), so a value that differs from the default only below the precision of
            // that text counts as unset.
            if (!this.StartDateTime.ToString().Equals(new DateTime().ToString()))
            {
                p = new CmsMsg.Parameter("StartDateTime", this.StartDateTime.ToString(this.format, this.m_cultureInfo));
                parameters.Add(p);
            }

            if (!this.EndDateTime.ToString().Equals(new DateTime().ToString()))
            {
                p = new CmsMsg.Parameter("EndDateTime", this.EndDateTime.ToString(this.format, this.m_cultureInfo));
                parameters.Add(p);
            }

            if (!this.Start_PC_DateTime.ToString().Equals(new DateTime().ToString()))
            {
                p = new CmsMsg.Parameter("Start_PC_DateTime", this.Start_PC_DateTime.ToString(this.format, this.m_cultureInfo));
                parameters.Add(p);
            }

            if (!this.End_PC_DateTime.ToString().Equals(new DateTime().ToString()))
            {
                p = new CmsMsg.Parameter("End_PC_DateTime", this.End_PC_DateTime.ToString(this.format, this.m_cultureInfo));
                parameters.Add(p);
            }

            if (!this.LogID.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("Log_ID", this.LogID);
                parameters.Add(p);
            }
            return parameters;
        }

        /// <summary>
        /// Tests each parameter against every name independently. Unknown names are ignored, a
        /// repeated name keeps its last value, and fields absent from msg keep their current
        /// values. A numeric value that is not a valid integer makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        public void readCmsMsg(CmsMsg msg)
        {
            for (short i = 0; i < msg.body.parameters.Count; i++)
            {
                CmsMsg.Parameter p = (CmsMsg.Parameter)msg.body.parameters[i];
                if (p.name.Equals("Server_ID"))
                    this.ServerID = p.value;
                if (p.name.Equals("PartitionNum"))
                    this.PartitionNum = Convert.ToInt32(p.value);
                if (p.name.Equals("Site_ID"))
                    this.SiteID = p.value;
                if (p.name.Equals("SiteRec_Num"))
                    this.SiteRec_Num = Convert.ToInt32(p.value);
                if (p.name.Equals("StartDateTime"))
                    this.StartDateTime = Helper.ParseDateTime(p.value);
                if (p.name.Equals("EndDateTime"))
                    this.EndDateTime = Helper.ParseDateTime(p.value);
                if (p.name.Equals("Start_PC_DateTime"))
                    this.Start_PC_DateTime = Helper.ParseDateTime(p.value);
                if (p.name.Equals("End_PC_DateTime"))
                    this.End_PC_DateTime = Helper.ParseDateTime(p.value);
                if (p.name.Equals("Log_ID"))
                    this.LogID = p.value;
            }
        }
    }
}
