/*
 * Turns a connection update into an ordered list of name/value message parameters and rebuilds the
 * fields from a received message. convertToCmsMsgParameters walks the fields in a fixed order and
 * skips any that still hold the unset value given in the constructor, so the output holds only
 * what was set. readCmsMsg goes the other way over msg.body.parameters, overwriting each field
 * whose name it finds and ignoring the rest. Both methods use the same parameter names.
 * CenterDateTime is written with the invariant culture and format pattern held in the instance,
 * and read back through Helper.ParseDateTime.
 */
using System;
using System.Collections;
using static GarraRex.CmsMsg;
using System.Globalization;

namespace GarraRex.Objects
{
    /// <summary>
    /// Carries a transmitter or user connection update. Each field has an "unset" value (empty
    /// string, -1, No, NotDefined), and unset fields are left out of the message.
    /// </summary>
    public class TxerBroadcastConnObj
    {
        public string       siteID;
        public string       siteName;
        /// <summary>
        /// Operators and operation are plain strings, copied to and from the message without any
        /// parsing.
        /// </summary>
        public string       operators; 
        public string       operation; 
        /// <summary>
        /// Status is parsed with Convert.ToInt32 when read, so text that is not a number throws out
        /// of readCmsMsg.
        /// </summary>
        public Int32        status; 
        /// <summary>
        /// The default DateTime marks the time as unset, as tested through ToString in
        /// convertToCmsMsgParameters.
        /// </summary>
        public DateTime     centerDateTime;
       
        public string       events;
        /// <summary>
        /// LightStatus.No doubles as the unset marker, so a light of No is never written, though
        /// readCmsMsg still accepts the text No.
        /// </summary>
        public LightStatus  light;
        public TxerLock     txerlock;

        public string       userID;
        public UserConnectionState userstatus;
      
        CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        /// <summary>
        /// HH is the 24-hour clock, and MM is the month while mm is minutes, so nine in the evening
        /// is written as 21, not 09.
        /// </summary>
        private string format = "yyyyMMdd HH:mm:ss"; // 作为format string 

        //Initial object
        public TxerBroadcastConnObj()
        {
            siteID               = string.Empty;
            siteName             = string.Empty;
            operators            = string.Empty;
            operation            = string.Empty;
            status               = -1;
            centerDateTime       = new DateTime();
            light                = LightStatus.No;
            events               = string.Empty;
            userID               = string.Empty;
            userstatus           = UserConnectionState.NotDefined;
            txerlock             = TxerLock.NotDefined;
        }

        //This method supports the ability to convert object to CMS message
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter parameter;

            // Each block below tests a field against its unset value and then appends one
            // parameter, so the list order always follows the order of these checks.
            if (!siteID.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Site_ID", siteID.ToString());
                parameters.Add(parameter);
            }

            if (!siteName.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("SiteName", siteName.ToString());
                parameters.Add(parameter);
            }

            if (!operators.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Operators", operators.ToString());
                parameters.Add(parameter);
            }

            if (!operation.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Operation", operation.ToString());
                parameters.Add(parameter);
            }

            // A status of -1 means unset, so -1 itself can never be sent.
            if (status!=-1)
            {
                parameter = new CmsMsg.Parameter("Status", status.ToString());
                parameters.Add(parameter);
            }
            
            // Both sides of this test are rendered with the current culture, so any value whose
            // text equals that of new DateTime() is treated as unset and left out.
            if (!centerDateTime.ToString().Equals(new DateTime().ToString()))
            {
                parameter = new CmsMsg.Parameter("CenterDateTime", 
                    centerDateTime.ToString(format, m_cultureInfo));
                parameters.Add(parameter);
            }

            if (!events.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Events", events.ToString());
                parameters.Add(parameter);
            }

            // Light and Lock are sent by enum name, not by number, and readCmsMsg matches them
            // against the same names.
            if (!light.Equals(LightStatus.No))
            {
                parameter = new CmsMsg.Parameter("Light", light.ToString());
                parameters.Add(parameter);
            }

            if (!userID.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("User_ID", userID.ToString());
                parameters.Add(parameter);
            }

            // UserStatus is sent as a number, unlike Light and Lock.
            if (userstatus != UserConnectionState.NotDefined)
            {
                // Convert.ToInt16 takes the enum's underlying number, so a state whose value is 2
                // goes out as the text 2.
                parameter = new CmsMsg.Parameter("UserStatus", Convert.ToInt16(userstatus).ToString());
                parameters.Add(parameter);
            }

            // NotDefined is the unset marker here, and readCmsMsg has no way to set it back, since
            // it matches only Lock and Unlock.
            if (!txerlock.Equals(TxerLock.NotDefined))
            {
                parameter = new CmsMsg.Parameter("Lock", txerlock.ToString());
                parameters.Add(parameter);
            }
            return parameters;
            
        }

        //This method supports the ability to read information from the given CMS object and put into this object
        public void readCmsMsg(CmsMsg msg)
        {

            // Fields not named in the message keep their current values, and a name that appears
            // twice ends with the later value. If a conversion throws, fields assigned earlier in
            // the loop stay changed.
            for (short i = 0; i < msg.body.parameters.Count; i++)
            {
                Parameter p = (Parameter)msg.body.parameters[i];
                
                // The else-if chain lets each parameter set at most one field, and unknown names
                // fall through with no effect.
                if (p.name.Equals("Site_ID"))
                {
                    siteID = p.value;
                }
                else if (p.name.Equals("SiteName"))
                {
                    siteName = p.value;
                }
                else if (p.name.Equals("Operators"))
                {
                    operators = p.value;
                }
                else if (p.name.Equals("Operation"))
                {
                    operation = p.value;
                }
                else if (p.name.Equals("Status"))
                {
                    status = Convert.ToInt32(p.value);
                }
                else if (p.name.Equals("CenterDateTime"))
                {
                    centerDateTime = Helper.ParseDateTime(p.value);
                }
                else if (p.name.Equals("Light"))
                {
                    // A name that matches no member leaves light unchanged instead of resetting
                    // it.
                    if (p.value.Equals(LightStatus.No.ToString()))
                    {
                        light = LightStatus.No;
                    }
                    if (p.value.Equals(LightStatus.Green.ToString()))
                    {
                        light = LightStatus.Green;
                    }
                    if (p.value.Equals(LightStatus.Red.ToString()))
                    {
                        light = LightStatus.Red;
                    }
                    if (p.value.Equals(LightStatus.Yellow.ToString()))
                    {
                        light = LightStatus.Yellow;
                    }
                   
                    
                }

                else if (p.name.Equals("Lock"))
                {
                    // Only Lock and Unlock are recognised. Any other text leaves txerlock as it
                    // was.
                    if (p.value.Equals(TxerLock.Lock.ToString()))
                    {
                        txerlock = TxerLock.Lock;
                    }
                    if (p.value.Equals(TxerLock.Unlock.ToString()))
                    {
                        txerlock = TxerLock.Unlock;
                    }
                }
                else if (p.name.Equals("Events"))
                {
                    events = p.value; 
                }
                else if (p.name.Equals("User_ID"))
                {
                    userID = p.value; 
                }
                else if (p.name.Equals("UserStatus"))
                {
                    // The value must fit in Int16, or Convert.ToInt16 throws.
                    int t = Convert.ToInt16(p.value);
                    // The cast does not check that the number is a defined member, so an unknown
                    // code becomes an unnamed enum value.
                    userstatus =(UserConnectionState)t; 
                }

            }
        }

    }
}
