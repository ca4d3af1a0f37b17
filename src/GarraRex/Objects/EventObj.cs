/*
 * Carries an alarm event between its fields and two wire forms: a short '+'-joined key=value
 * string and a CmsMsg parameter list. Writing casts the two enum fields to int and emits decimal
 * text. Reading passes that text to getEventType and getEventStatus, whose if-chains pick the enum
 * member by number. convertToString and readFromString cover only Site_ID, EventType, EventStatus
 * and Source_ID, while the CmsMsg pair also carries the client, user, dates, serial number and
 * reference code. Reading never resets fields first, so keys absent from the input keep their
 * current values.
 */
using System;
using System.Collections;
using FenriNia;
using System.Globalization;

namespace GarraRex.Objects
{
    /// <summary>
    /// Alarm event record. EventType and EventStatus travel as their integer enum values, which
    /// getEventType and getEventStatus map back.
    /// </summary>
    public class EventObj
    {
        /// <summary>
        /// The three IDs are kept as text, so the empty string, not -1, is the unset marker that
        /// convertToCmsMsgParameters checks.
        /// </summary>
        public string writerClientID;
        public string userID;
        public string siteID;

        public FenriNia.FenriNia.EventTypes eventtype;
        public FenriNia.FenriNia.EventStatus eventstatus;
        /// <summary>
        /// -1 is the unset marker for sourceID; convertToCmsMsgParameters drops it, but
        /// convertToString still writes it out as "Source_ID=-1".
        /// </summary>
        public int sourceID;
        public DateTime centerDateTime;
        public DateTime siteDateTime;
        /// <summary>
        /// serialNo and refCode travel as Serial_Num and Ref_Code and are left out of the message
        /// while empty.
        /// </summary>
        public string serialNo;
        public string refCode;

        /// <summary>
        /// The invariant culture and this fixed format make written dates identical on every
        /// machine; readCmsMsg relies on Helper.ParseDateTime to take this text back.
        /// </summary>
        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        private string format = "yyyyMMdd HH:mm:ss";

        #region Consturctor
        public EventObj() 
        {
            this.writerClientID = string.Empty;
            this.userID = string.Empty;
            this.siteID = string.Empty;

            // The default type is ArmDisarmTamper, not Alarm as in RXEventObj.
            this.eventtype = FenriNia.FenriNia.EventTypes.ArmDisarmTamper;
            this.eventstatus = FenriNia.FenriNia.EventStatus.Normal;
            this.sourceID = -1;
            // default(DateTime) marks both dates unset, and convertToCmsMsgParameters skips a date
            // whose current-culture text matches the default's.
            this.centerDateTime = new DateTime();
            this.siteDateTime = new DateTime();
            this.serialNo = "";
            this.refCode = "";
        }
        #endregion

        #region Methods
        /// <summary>
        /// Produces, for example, "Site_ID=12+EventType=3+EventStatus=4+Source_ID=2". A siteID that
        /// contains '+' or '=' will not read back correctly.
        /// </summary>
        public string convertToString()
        {
            // Keys are written in a fixed order with '+' between pairs and no trailing '+'. An
            // empty siteID still gives "Site_ID=" with nothing after it.
            string retStr = string.Empty;
            
            retStr += "Site_ID=" + this.siteID + "+";
            retStr += "EventType=" + ((int)this.eventtype).ToString() + "+";
            retStr += "EventStatus=" + ((int)this.eventstatus).ToString() + "+";
            retStr += "Source_ID=" + this.sourceID.ToString();

            return retStr;
        }

        /// <summary>
        /// Items that do not have exactly one '=' are skipped. Keys that are not known are ignored.
        /// </summary>
        public void readFromString(string str)
        {
            // For example, "Site_ID=12+Source_ID=2" gives the items "Site_ID=12" and
            // "Source_ID=2", and each is then split on '='. An empty string gives one empty item,
            // which splits into a single part and is skipped.
            string[] items = str.Split('+');
            foreach (string item in items)
            {
                string[] temp = item.Split('=');

                if(temp.Length == 2)
                {
                    if (temp[0].Equals("Source_ID"))
                    {
                        // Int16 conversion throws above 32767, while readCmsMsg accepts the full
                        // Int32 range.
                        this.sourceID = Convert.ToInt16(temp[1]);
                        
                    }
                    else if (temp[0].Equals("Site_ID"))
                    {
                        // An item "Site_ID=" splits into two parts, so siteID becomes empty here.
                        this.siteID = temp[1];

                    }
                    else if (temp[0].Equals("EventType"))
                    {
                        // The number goes through getEventType rather than a cast, so an unlisted
                        // number such as 11 keeps the current eventtype.
                        this.getEventType(temp[1]);

                    }
                    else if (temp[0].Equals("EventStatus"))
                    {
                        this.getEventStatus(temp[1]);

                    }
                }                
            }
        }

        public System.Collections.ArrayList convertToCmsMsgParameters()
        {
            System.Collections.ArrayList retArrList = new System.Collections.ArrayList();
            CmsMsg.Parameter thisPara;

            // Only non-empty IDs are sent, and they pass through as text with no number check.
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
            if (!this.siteID.Equals(string.Empty))
            {
                thisPara = new CmsMsg.Parameter("Site_ID", this.siteID);
                retArrList.Add(thisPara);
            }
            
            // EventType and EventStatus are always sent, even when left at their defaults.
            thisPara = new CmsMsg.Parameter("EventType", ((int)this.eventtype).ToString());
            retArrList.Add(thisPara);
            

            // A sourceID of -1 marks it unset and it is left out.
            if (this.sourceID != -1)
            {
                thisPara = new CmsMsg.Parameter("Source_ID", this.sourceID.ToString());
                retArrList.Add(thisPara);
            }

            // EventStatus comes after Source_ID here, unlike in convertToString; readCmsMsg
            // matches by name and does not depend on the order.
            thisPara = new CmsMsg.Parameter("EventStatus", ((int)this.eventstatus).ToString());
            retArrList.Add(thisPara);
            
            

            // CenterDateTime is written before SiteDateTime, and both use the class's own format
            // field.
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

            if (!this.serialNo.Equals(string.Empty))
            {
                thisPara = new CmsMsg.Parameter("Serial_Num", this.serialNo);
                retArrList.Add(thisPara);
            }

            if (!this.refCode.Equals(string.Empty))
            {
                thisPara = new CmsMsg.Parameter("Ref_Code", this.refCode);
                retArrList.Add(thisPara);
            }

            return retArrList;
        }

        public void readCmsMsg(CmsMsg msg)
        {
            // Each parameter is matched by exact, case-sensitive name in an else-if chain. A
            // repeated name overwrites the earlier value, and unknown names are skipped.
            for (short counter = 0; counter < msg.body.parameters.Count; counter++)
            {
                CmsMsg.Parameter temp = (CmsMsg.Parameter)msg.body.parameters[counter];

                if (temp.name.Equals("WriterClientID"))
                {
                    this.writerClientID = temp.value;
                }
                else if (temp.name.Equals("User_ID"))
                {
                    this.userID = temp.value;
                }
                else if (temp.name.Equals("Site_ID"))
                {
                    this.siteID = temp.value;
                }
                else if (temp.name.Equals("EventType"))
                {
                    this.getEventType(temp.value);
                }
                else if (temp.name.Equals("Source_ID"))
                {
                    // Unlike readFromString, this reads Source_ID as Int32, so "40000" is accepted
                    // here but would throw there.
                    this.sourceID = Convert.ToInt32(temp.value);
                }
                else if (temp.name.Equals("EventStatus"))
                {
                    // The value is passed on as text; getEventStatus does the number conversion
                    // and may throw.
                    string value = temp.value;

                    this.getEventStatus(value);
                }
                else if (temp.name.Equals("SiteDateTime"))
                {
                    this.siteDateTime = GarraRex.Helper.ParseDateTime(temp.value);
                    
                }
                else if (temp.name.Equals("CenterDateTime"))
                {
                    this.centerDateTime = GarraRex.Helper.ParseDateTime(temp.value);
                    
                }
                else if (temp.name.Equals("Serial_Num"))
                {
                    this.serialNo = temp.value;
                }
                else if (temp.name.Equals("Ref_Code"))
                {
                    this.refCode = temp.value;
                }
            }            
        }

        /// <summary>
        /// The integer value is converted to a status. The values cover 0, the single flags 1, 2, 4
        /// and 8, and the pairs 3, 6, 9 and 12. Any other number leaves eventstatus unchanged.
        /// </summary>
        private void getEventStatus(string str)
        {
            // Text that is not numeric throws here, which aborts the whole readCmsMsg or
            // readFromString call.
            int status = Convert.ToInt16(str);

            // A value such as "40000" fails earlier with OverflowException from Convert.ToInt16,
            // so only numbers in Int16 range reach these tests.
            if (status == 0)
            {
                this.eventstatus = FenriNia.FenriNia.EventStatus.Normal;
            }
            else if (status == 4)
            {
                this.eventstatus = FenriNia.FenriNia.EventStatus.Triggered;
            }
            else if (status == 1)
            {
                this.eventstatus = FenriNia.FenriNia.EventStatus.Triggering;
            }
            else if (status == 2)
            {
                this.eventstatus = FenriNia.FenriNia.EventStatus.Tampered;
            }
            else if (status == 8)
            {
                this.eventstatus = FenriNia.FenriNia.EventStatus.Tampering;
            }
            else if (status == 6)
            {
                this.eventstatus = FenriNia.FenriNia.EventStatus.TriggeredAndTampered;
            }
            else if (status == 12)
            {
                this.eventstatus = FenriNia.FenriNia.EventStatus.TriggeredAndTampering;
            }
            else if (status == 3)
            {
                this.eventstatus = FenriNia.FenriNia.EventStatus.TriggeringAndTampered;
            }
            else if (status == 9)
            {
                this.eventstatus = FenriNia.FenriNia.EventStatus.TriggeringAndTampering;
            }
            
        }

        /// <summary>
        /// The integer value is converted to a type. Values 0 to 9 are covered and anything else
        /// leaves eventtype unchanged. HardDiskExist and Schedule have no number here, so they
        /// cannot be read back.
        /// </summary>
        private void getEventType(string str)
        {
            // This uses the same conversion as getEventStatus. Non-numeric text throws
            // FormatException and values outside Int16 throw OverflowException, which ends the
            // calling read and keeps the fields already set.
            int type = Convert.ToInt16(str);

            // Each branch compares one exact number, so the order of the tests does not change the
            // result; for example, "3" sets Motion and "10" matches none.
            if (type == 2)
            {
                eventtype = FenriNia.FenriNia.EventTypes.Alarm;
            }
            else if (type == 0)
            {
                eventtype = FenriNia.FenriNia.EventTypes.ArmDisarmTamper;
            }
            else if (type == 5)
            {
                eventtype = FenriNia.FenriNia.EventTypes.HardDisk;
            }
            else if (type == 3)
            {
                eventtype = FenriNia.FenriNia.EventTypes.Motion;
            }
            else if (type == 8)
            {
                eventtype = FenriNia.FenriNia.EventTypes.PowerFailure;
            }
            else if (type == 9)
            {
                eventtype = FenriNia.FenriNia.EventTypes.Restart;
            }
            else if (type == 1)
            {
                eventtype = FenriNia.FenriNia.EventTypes.SecuritySwitchTamper;
            }
            else if (type == 6)
            {
                eventtype = FenriNia.FenriNia.EventTypes.SystemFailure;
            }
            else if (type == 7)
            {
                eventtype = FenriNia.FenriNia.EventTypes.SystemTamper;
            }
            else if (type == 4)
            {
                eventtype = FenriNia.FenriNia.EventTypes.VideoLoss;
            }
        }
        #endregion
    }
}
