/*
 * Holds one record of a user's operation: who wrote it, which user, server and site, what was
 * done, two timestamps and remarks. It moves this record to and from the named parameters of a
 * CmsMsg. convertToCmsMsgParameters emits only fields that carry a value, and readCmsMsg fills
 * fields from the parameter names it knows. A field left out on the sending side therefore keeps
 * its constructor default on the receiving side. Both timestamps are sent in one fixed text format
 * that does not depend on culture.
 */
using System;
using System.Collections;

namespace GarraRex.Objects
{
    public class UserOperationLog
    {
        public string writerClientID;
        public string userID;
        public string serverID;
        public string siteID;
        public string operation;
        public DateTime siteDateTime;
        public DateTime centerDateTime;
        public string remarks;

        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        /// <summary>
        /// With the invariant culture, a time of 2:05:09 PM is written as 14:05:09 after the
        /// eight-digit year-month-day part, whatever the machine's culture is.
        /// </summary>
        private string format = "yyyyMMdd HH:mm:ss";

        #region Constructor
        /// <summary>
        /// Every string field starts as empty rather than null, which the Equals calls in
        /// convertToCmsMsgParameters rely on. Both dates start at DateTime.MinValue, which that
        /// method treats as not set.
        /// </summary>
        public UserOperationLog() 
        {
            this.writerClientID = string.Empty;
            this.userID = string.Empty;
            this.serverID = string.Empty;
            this.siteID = string.Empty;
            this.operation = string.Empty;

            this.siteDateTime = new DateTime();
            this.centerDateTime = new DateTime();

            this.remarks = string.Empty;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds an ArrayList of CmsMsg.Parameter in a fixed field order, skipping each empty
        /// string and each unset date. An object that still holds only its constructor defaults
        /// yields an empty list. String fields must not be null here, because Equals is called on
        /// them.
        /// </summary>
        public System.Collections.ArrayList convertToCmsMsgParameters()
        {
            System.Collections.ArrayList retArrList = new System.Collections.ArrayList();
            CmsMsg.Parameter thisPara;

            if (!this.writerClientID.Equals(string.Empty))
            {
                thisPara = new CmsMsg.Parameter("WriterClientID", this.writerClientID);
                retArrList.Add(thisPara);
            }
            if (!this.userID.Equals(string.Empty))
            {
                thisPara = new CmsMsg.Parameter("User_ID", this.userID);
                retArrList.Add(thisPara);
            }
            if (!this.serverID.Equals(string.Empty))
            {
                thisPara = new CmsMsg.Parameter("Server_ID", this.serverID);
                retArrList.Add(thisPara);
            }
            if (!this.siteID.Equals(string.Empty))
            {
                thisPara = new CmsMsg.Parameter("Site_ID", this.siteID);
                retArrList.Add(thisPara);
            }
            if (!this.operation.Equals(string.Empty))
            {
                thisPara = new CmsMsg.Parameter("Operation", this.operation);
                retArrList.Add(thisPara);
            }
            // A date counts as unset when its default ToString text equals that of new DateTime().
            // This compare uses current-culture text, while the value actually sent uses format
            // with the invariant culture.
            if (!this.centerDateTime.ToString().Equals(new DateTime().ToString()))
            {
                thisPara = new CmsMsg.Parameter("CenterDateTime", this.centerDateTime.ToString(format, m_cultureInfo));
                retArrList.Add(thisPara);
            }
            if (!this.siteDateTime.ToString().Equals(new DateTime().ToString()))
            {
                thisPara = new CmsMsg.Parameter("SiteDateTime", this.siteDateTime.ToString(format, m_cultureInfo));
                retArrList.Add(thisPara);
            }
            if (!this.remarks.Equals(string.Empty))
            {
                thisPara = new CmsMsg.Parameter("Remarks", this.remarks);
                retArrList.Add(thisPara);
            }

            return retArrList;
        }

        public void readCmsMsg(CmsMsg msg)
        {
            // Parameters are matched by exact, case-sensitive name, and unknown names are skipped.
            // When a name appears more than once, the last one wins. A field with no matching
            // parameter keeps whatever value it had before the call; the two dates are converted
            // by Helper.ParseDateTime.
            for (short counter = 0; counter < msg.body.parameters.Count; counter++)
            {
                CmsMsg.Parameter temp = (CmsMsg.Parameter)msg.body.parameters[counter];
                if (temp.name.Equals("WriterClientID"))
                {
                    this.writerClientID = temp.value;
                    continue;
                }
                if (temp.name.Equals("User_ID"))
                {
                    this.userID = temp.value;
                    continue;
                }
                if (temp.name.Equals("Server_ID"))
                {
                    this.serverID = temp.value;
                    continue;
                }
                if (temp.name.Equals("Site_ID"))
                {
                    this.siteID = temp.value;
                    continue;
                }
                if (temp.name.Equals("Operation"))
                {
                    this.operation = temp.value;
                    continue;
                }
                if (temp.name.Equals("CenterDateTime"))
                {
                    this.centerDateTime = GarraRex.Helper.ParseDateTime(temp.value);
                    continue;
                }
                if (temp.name.Equals("SiteDateTime"))
                {
                    this.siteDateTime = GarraRex.Helper.ParseDateTime(temp.value);
                    continue;
                }
                if (temp.name.Equals("Remarks"))
                {
                    this.remarks = temp.value;
                }
            }
        }
        #endregion
    }
}
