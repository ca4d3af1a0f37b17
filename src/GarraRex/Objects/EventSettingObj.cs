/*
 * Holds an event setting that links a site, a group view and an event, with an optional associated
 * site and camera index, and converts it to and from CMS parameters. Site_ID, GroupView_ID and
 * Event_ID are always written. AssoSite_ID and CamIdx are written only when set away from their
 * defaults. Reading fills only the fields whose names appear.
 */
using System;
using System.Collections;
using static GarraRex.CmsMsg;

namespace GarraRex.Objects
{
    public class EventSettingObj
    {
        public String siteID;
        public int eventID;
        public String viewID;
        public String associatedSiteID;
        public int camIdx;
        //Initial Object
        public EventSettingObj()
        {
            siteID = String.Empty;
            // -1 and "-1" are the defaults for the ids, but unlike camIdx they are still sent.
            eventID = -1;
            viewID = "-1";
            associatedSiteID = String.Empty;
            camIdx = -1;
        }
        //This method supports the ability to convert object to CMS message
        public ArrayList convertToCmsMsgParameters()
        {

            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter parameter;
            // A freshly constructed object sends Site_ID "", GroupView_ID "-1" and Event_ID "-1".
            parameter = new CmsMsg.Parameter("Site_ID", siteID);
            parameters.Add(parameter);
            parameter = new CmsMsg.Parameter("GroupView_ID", viewID);
            parameters.Add(parameter);
            parameter = new CmsMsg.Parameter("Event_ID", eventID.ToString());
            parameters.Add(parameter);
            // String != compares contents in C#, so only a non-empty associated site is sent.
            if (associatedSiteID != String.Empty)
            {
                parameter = new CmsMsg.Parameter("AssoSite_ID", associatedSiteID);
                parameters.Add(parameter);
            }
            // -1 marks "no camera", so that value cannot be transmitted.
            if (camIdx != -1)
            {
                parameter = new CmsMsg.Parameter("CamIdx", camIdx.ToString());
                parameters.Add(parameter);
            }

            return parameters;

        }

        //This method supports the ability to read information from the given CMS object and put into this object
        public void readParameters(ArrayList parameters)
        {
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter p = (CmsMsg.Parameter)parameters[i];

                if (p.name.Equals("Site_ID"))
                {
                    siteID = p.value;
                }
                else if (p.name.Equals("Event_ID"))
                {
                    // Convert.ToInt32 throws on non-numeric text, and the exception is not caught
                    // here.
                    eventID = Convert.ToInt32(p.value);
                }
                else if (p.name.Equals("GroupView_ID"))
                {
                    viewID = p.value;
                }
                else if (p.name.Equals("AssoSite_ID"))
                {
                    associatedSiteID = p.value;
                }
                else if (p.name.Equals("CamIdx"))
                {
                    // Same parse rule as Event_ID; a missing CamIdx leaves the current value
                    // unchanged.
                    camIdx = Convert.ToInt32(p.value);
                }
            }
        }
    }
}
