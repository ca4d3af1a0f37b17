/*
 * Describes one broadcast event for a site: reference code, serial number, event type, source and
 * status. It converts the event to CMS parameters and fills this object from a message body. The
 * two enum fields and eventSource are always written as integers. The string fields are written
 * only when non-empty.
 */
using System;
using System.Collections;
using static GarraRex.CmsMsg;
using FenriNia;

namespace GarraRex.Objects
{
    public class TxerBroadcastEventObj
    {
        public string siteID;
        public string refCode;
        public string serialNo;
        public FenriNia.FenriNia.EventTypes eventType;
        public FenriNia.FenriNia.EventStatus eventStatus;
        public int eventSource;

        //Initial Object
        public TxerBroadcastEventObj()
        {
            siteID = string.Empty;
            refCode = string.Empty;
            serialNo = string.Empty;
            // Defaults are a fixed type, source 1 and status Updated; they are sent even if never
            // set.
            eventType = FenriNia.FenriNia.EventTypes.ScheduleMaintenance;
            eventSource = 1;
            eventStatus = FenriNia.FenriNia.EventStatus.Updated;
        }
        //This method supports the ability to convert object to CMS message
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter parameter;

            if (!siteID.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Site_ID",siteID.ToString());
                parameters.Add(parameter);
            }

            if (!refCode.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Ref_Code", refCode.ToString());
                parameters.Add(parameter);
            }

            if (!serialNo.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Serial_Num", serialNo.ToString());
                parameters.Add(parameter);
            }

            // Enums are written as their underlying integers and read back by casting, so both
            // sides rely on the same numeric values.
            parameter = new CmsMsg.Parameter("EventType", ((int)eventType).ToString());
            parameters.Add(parameter);
            parameter = new CmsMsg.Parameter("EventSource", eventSource.ToString());
            parameters.Add(parameter);

            parameter = new CmsMsg.Parameter("EventStatus", ((int)eventStatus).ToString());
            parameters.Add(parameter);

            return parameters;
            
        }

        //This method supports the ability to read information from the given CMS object and put into this object
        public void readCmsMsg(CmsMsg msg)
        {

            // Unknown names are ignored, and absent names leave fields unchanged.
            for (short i = 0; i < msg.body.parameters.Count; i++)
            {
                Parameter p = (Parameter)msg.body.parameters[i];
                
                if (p.name.Equals("Site_ID"))
                {
                    siteID = p.value;
                }
                else if (p.name.Equals("Ref_Code"))
                {
                    refCode = p.value;
                }
                else if (p.name.Equals("Serial_Num"))
                {
                    serialNo = p.value;
                }
                else if (p.name.Equals("EventType"))
                {
                    // Casting an int to an enum accepts any number, including ones that are not
                    // defined members; int.Parse throws on non-numeric text, uncaught.
                    eventType = (FenriNia.FenriNia.EventTypes)int.Parse(p.value);
                }
                else if (p.name.Equals("EventSource"))
                {
                    // Same int.Parse rule as EventType.
                    eventSource = int.Parse(p.value);
                }
                else if (p.name.Equals("EventStatus"))
                {
                    eventStatus = (FenriNia.FenriNia.EventStatus)int.Parse(p.value);
                }
                
            }
        }

    }
}
