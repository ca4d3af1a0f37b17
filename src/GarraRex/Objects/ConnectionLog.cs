/*
 * Maps a connection record to and from the name/value parameter list of a CmsMsg. The constructor
 * puts every field at its unset marker: -1, the empty string or default(DateTime). Each
 * convertToCmsMsgParameters overload emits a Parameter only for fields that have moved off that
 * marker. readCmsMsg walks a received message and overwrites each field whose name it recognises.
 * Dates go out through a fixed format and the invariant culture and come back through
 * Helper.ParseDateTime, so both sides must agree on that text. Fields absent from a message keep
 * whatever value the object already held.
 */
using System;
using System.Collections;

namespace GarraRex.Objects
{
    /// <summary>
    /// Connection record with integer IDs, where -1 means unset and the field is left out of the
    /// message. A real value of -1 therefore cannot be sent.
    /// </summary>
    public class ConnectionLog
    {
        public int writerClientID;
        public int userID;
        public int siteID;
        public int type;
        /// <summary>
        /// operation and remarks use the empty string as their unset marker instead of -1 and are
        /// sent as plain text with no number conversion.
        /// </summary>
        public string operation;
        public int status;
        /// <summary>
        /// Both dates count as unset while they equal default(DateTime), the value the constructor
        /// gives them.
        /// </summary>
        public DateTime siteDateTime;
        public DateTime centerDateTime;
        public string remarks;

        /// <summary>
        /// Invariant culture keeps the digits and the date and time separators fixed whatever
        /// locale the process runs under.
        /// </summary>
        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        /// <summary>
        /// Four-digit year, two-digit month and day, then 24-hour time, with no separator inside
        /// the date part; only the overload without a format argument uses it.
        /// </summary>
        private string format = "yyyyMMdd HH:mm:ss";


        #region Constructor
        public ConnectionLog()
        {
            // Each -1 here is the marker that convertToCmsMsgParameters checks, so a freshly built
            // object produces parameters only for fields set afterwards.
            this.writerClientID = -1;
            this.userID = -1;
            this.siteID = -1;
            this.type = -1;
            this.operation = string.Empty;
            this.status = -1;

            this.siteDateTime = new DateTime();
            this.centerDateTime = new DateTime();

            this.remarks = string.Empty;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Parameter order here is Type before Operation, unlike the overload that takes a format.
        /// Readers match by name, so the order does not affect parsing.
        /// </summary>
        public System.Collections.ArrayList convertToCmsMsgParameters()
        {
            // The list starts empty, so an object left entirely at its defaults yields an empty
            // list rather than null.
            System.Collections.ArrayList retArrList = new System.Collections.ArrayList();
            CmsMsg.Parameter thisPara;

            if (this.writerClientID != -1)
            {
                thisPara = new CmsMsg.Parameter("WriterClientID", this.writerClientID.ToString());
                retArrList.Add(thisPara);
            }
            if (this.userID != -1)
            {
                thisPara = new CmsMsg.Parameter("User_ID", this.userID.ToString());
                retArrList.Add(thisPara);
            }
            if (this.siteID != -1)
            {
                thisPara = new CmsMsg.Parameter("Site_ID", this.siteID.ToString());
                retArrList.Add(thisPara);
            }
            if (this.type != -1)
            {
                thisPara = new CmsMsg.Parameter("Type", this.type.ToString());
                retArrList.Add(thisPara);
            }
            if (!this.operation.Equals(string.Empty))
            {
                thisPara = new CmsMsg.Parameter("Operation", this.operation);
                retArrList.Add(thisPara);
            }
            if (this.status != -1)
            {
                thisPara = new CmsMsg.Parameter("Status", this.status.ToString());
                retArrList.Add(thisPara);
            }
            // The date is compared with default(DateTime) through its ToString text in the current
            // culture, and a value whose text equals the default's text is left out.
            // CenterDateTime is added before SiteDateTime.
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

        /// <summary>
        /// Same as above except the caller picks the date format. The receiver must then be able to
        /// parse that format too.
        /// </summary>
        public System.Collections.ArrayList convertToCmsMsgParameters(string format)
        {
            System.Collections.ArrayList retArrList = new System.Collections.ArrayList();
            CmsMsg.Parameter thisPara;

            if (this.writerClientID != -1)
            {
                thisPara = new CmsMsg.Parameter("WriterClientID", this.writerClientID.ToString());
                retArrList.Add(thisPara);
            }
            if (this.userID != -1)
            {
                thisPara = new CmsMsg.Parameter("User_ID", this.userID.ToString());
                retArrList.Add(thisPara);
            }
            if (this.siteID != -1)
            {
                thisPara = new CmsMsg.Parameter("Site_ID", this.siteID.ToString());
                retArrList.Add(thisPara);
            }
            if (!this.operation.Equals(string.Empty))
            {
                thisPara = new CmsMsg.Parameter("Operation", this.operation);
                retArrList.Add(thisPara);
            }
            if (this.type != -1)
            {
                thisPara = new CmsMsg.Parameter("Type", this.type.ToString());
                retArrList.Add(thisPara);
            }
            if (this.status != -1)
            {
                thisPara = new CmsMsg.Parameter("Status", this.status.ToString());
                retArrList.Add(thisPara);
            }
            // A null or empty format argument makes DateTime.ToString fall back to its general
            // pattern, so the output then follows the invariant culture's default layout instead
            // of yyyyMMdd HH:mm:ss.
            if (!this.centerDateTime.ToString().Equals(new DateTime().ToString()))
            {
                // This is the format parameter, which hides the field of the same name.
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

        /// <summary>
        /// Convert.ToInt32 throws FormatException on text that is not numeric and OverflowException
        /// on values outside Int32. A missing parameter keeps its -1 default.
        /// </summary>
        public void readCmsMsg(CmsMsg msg)
        {
            // Parameters are checked in list order against exact, case-sensitive names, and each
            // match overwrites its field, so a repeated name ends with its last value.
            for (short counter = 0; counter < msg.body.parameters.Count; counter++)
            {
                CmsMsg.Parameter temp = (CmsMsg.Parameter)msg.body.parameters[counter];
                if (temp.name.Equals("WriterClientID"))
                {
                    // Convert.ToInt32 turns a null value into 0, so the field then counts as set
                    // rather than left at -1.
                    this.writerClientID = Convert.ToInt32(temp.value);
                    continue;
                }
                if (temp.name.Equals("User_ID"))
                {
                    this.userID = Convert.ToInt32(temp.value);
                    continue;
                }
                if (temp.name.Equals("Site_ID"))
                {
                    this.siteID = Convert.ToInt32(temp.value);
                    continue;
                }
                if (temp.name.Equals("Operation"))
                {
                    // Operation and Remarks are copied as text with no check, and an empty value
                    // makes the next convertToCmsMsgParameters call treat the field as unset.
                    this.operation = temp.value;
                    continue;
                }
                if (temp.name.Equals("Type"))
                {
                    this.type = Convert.ToInt32(temp.value);
                    continue;
                }
                if (temp.name.Equals("Status"))
                {
                    this.status = Convert.ToInt32(temp.value);
                    continue;
                }
                if (temp.name.Equals("CenterDateTime"))
                {
                    // ParseDateTime must accept the yyyyMMdd HH:mm:ss text the no-argument
                    // overload writes, and any custom format passed to the other overload as well.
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
                    // Remarks is the last name tested, so no continue is needed; a name that
                    // matches none of the tests is skipped.
                    this.remarks = temp.value;
                }
            }
        }
        #endregion
    }
}
