/*
 * Converts a site's connection-error flag or highest event status to and from lists of named
 * CmsMsg.Parameter entries. Each class's convertToCmsMsgParameters writes Site_ID only when it is
 * non-empty, then always writes the status entry. Each readParameters walks a received list and
 * overwrites matching fields on the same instance.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Globalization;
using System.Windows.Forms;

namespace GarraRex.Objects
{
    /// <summary>
    /// Status travels as "1" for error and "0" otherwise; any other value read back means no error.
    /// </summary>
    public class SiteMatrixConnectionErrorObj
    {
        public string siteID;
        public bool isConnectionError;
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;

        public SiteMatrixConnectionErrorObj()
        {
            siteID = "";
            isConnectionError = false;
        }

        /// <summary>
        /// The list has one or two entries. For example, an empty siteID with isConnectionError
        /// true yields only Status "1".
        /// </summary>
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter parameter;

            // siteID must not be null here, because Equals is called on it.
            if (!siteID.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Site_ID", siteID);
                parameters.Add(parameter);
            }

            parameter = new CmsMsg.Parameter("Status", isConnectionError ? "1" : "0");
            parameters.Add(parameter);

            return parameters;
        }

        /// <summary>
        /// Fills this instance in place and returns it, so fields missing from the message keep
        /// their current values. Unknown names are ignored.
        /// </summary>
        public SiteMatrixConnectionErrorObj readParameters(ArrayList parameters)
        {
            // Entries are applied in list order, so a repeated name leaves the last value in
            // place.
            for (short i = 0; i < parameters.Count; i++)
            {
                // Each element must be a CmsMsg.Parameter, or the cast throws.
                CmsMsg.Parameter parameter = (CmsMsg.Parameter)parameters[i];

                switch (parameter.name)
                {
                    case "Site_ID":
                        this.siteID = parameter.value;
                        break;

                    case "Status":
                        this.isConnectionError = ((parameter.value.ToString() == "1") ? true : false);
                        break;
                }
            }
            return this;
        }
    }

    public class SiteMatrixEventStatusObj
    {
        public string siteID;
        /// <summary>
        /// Starts as Normal, so an object that never reads an EventStatus entry sends Normal's
        /// integer value.
        /// </summary>
        public FenriNia.FenriNia.EventStatus highestEventStatus;
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;

        public SiteMatrixEventStatusObj()
        {
            siteID = "";
            highestEventStatus = FenriNia.FenriNia.EventStatus.Normal;
        }

        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter parameter;

            if (!siteID.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Site_ID", siteID);
                parameters.Add(parameter);
            }

            // Sent as the integer value of the enum, not its name.
            parameter = new CmsMsg.Parameter("EventStatus",
                Convert.ToString(Convert.ToInt32(highestEventStatus)));
            parameters.Add(parameter);

            return parameters;
        }

        /// <summary>
        /// Updates this instance in place like the connection-error reader, ignoring unknown names.
        /// A non-numeric EventStatus makes Convert.ToInt32 throw, and any Site_ID read earlier in
        /// the loop stays applied.
        /// </summary>
        public SiteMatrixEventStatusObj readParameters(ArrayList parameters)
        {
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter parameter = (CmsMsg.Parameter)parameters[i];

                switch (parameter.name)
                {
                    case "Site_ID":
                        this.siteID = parameter.value;
                        break;

                    case "EventStatus":
                        // Any integer is cast without a range check, so values outside the enum
                        // pass through unchanged.
                        this.highestEventStatus =
                            (FenriNia.FenriNia.EventStatus)Convert.ToInt32(parameter.value.ToString());
                        break;
                }
            }
            return this;
        }
    }
}
