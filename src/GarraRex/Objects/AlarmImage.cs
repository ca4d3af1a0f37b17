/*
 * Maps an alarm image record to and from the flat name/value parameter list of a CmsMsg.
 * convertToCmsMsgParameters adds a parameter only for fields that differ from the defaults the
 * constructor gives them. readParameeters walks a received list and copies each recognised name
 * back into its field. A field left at its default therefore travels as an absent parameter, and a
 * field whose name is absent on the reading side keeps its current value.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Collections;
using GarraRex.Objects;
using System.Globalization;

namespace GarraRex.Objects
{
	public class AlarmImage
	{
        /// <summary>
        /// Invariant culture plus the fixed pattern keep the DateTime text independent of the
        /// machine's regional settings: eight date digits, a space, then a 24-hour time.
        /// </summary>
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        private string format = "yyyyMMdd HH:mm:ss";

        public string AlarmImageID;
		public string siteID;
		public DateTime eventDateTime;
        public ushort camera;
        public AlarmImageStatus status;
        public string serverID;

        /// <summary>
        /// These defaults double as "not set" markers checked by convertToCmsMsgParameters: empty
        /// strings, the default DateTime, camera 0 and NotDefined status are all left out of the
        /// list.
        /// </summary>
        public AlarmImage()
		{
			this.AlarmImageID = String.Empty;
			this.siteID = String.Empty;
            this.serverID = String.Empty;
			this.eventDateTime = new DateTime();
			this.camera = 0;
            this.status = AlarmImageStatus.NotDefined;
        }

        //convert the class into cms message parameters
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter param;

            //Image_ID
            if (!this.AlarmImageID.Equals(string.Empty))
            {
                param = new CmsMsg.Parameter("Image_ID", this.AlarmImageID);
                parameters.Add(param);
            }
            //Site ID
            if (!this.siteID.Equals(string.Empty))
            {
                param = new CmsMsg.Parameter("Site_ID", this.siteID);
                parameters.Add(param);
            }
            //datetime
            String defaultDateTime = this.eventDateTime.ToString();
            // Comparing the culture-formatted text with that of new DateTime() skips a date still
            // at its default value (year 1, midnight); both sides use the same current culture, so
            // the comparison is consistent.
            if (!defaultDateTime.Equals(new DateTime().ToString()))
            {
                param = new CmsMsg.Parameter("DateTime", this.eventDateTime.ToString(format, m_cultureInfo));
                parameters.Add(param);
            }
            //camera
            if (this.camera != 0)
            {
                param = new CmsMsg.Parameter("Camera", this.camera.ToString());
                parameters.Add(param);
            }
            //Status
            if (status != AlarmImageStatus.NotDefined)
            {
                // The status is sent as its numeric value through a short cast, and
                // readParameeters casts it back the same way.
                param = new CmsMsg.Parameter("Status", ((short)this.status).ToString());
                parameters.Add(param);
            }
            //Server ID
            if (!this.serverID.Equals(string.Empty))
            {
                param = new CmsMsg.Parameter("Server_ID", this.serverID);
                parameters.Add(param);
            }
            return parameters;
        }

        

        //copy value from parameters list
        public void readParameeters(ArrayList parameters)
        {
            // Each entry must be a CmsMsg.Parameter or the cast throws. Names are matched exactly,
            // unknown names are ignored, and a repeated name lets the later value win.
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter param = (CmsMsg.Parameter)parameters[i];
                if (param.name.Equals("Image_ID"))
                {
                    this.AlarmImageID = param.value;
                }
                if (param.name.Equals("Site_ID"))
                {
                    this.siteID = param.value;
                }
                if (param.name.Equals("DateTime"))
                {
                    DateTime dateTime;
                    dateTime = Helper.ParseDateTime(param.value);
                    this.eventDateTime = dateTime;
                }
                if (param.name.Equals("Camera"))
                {
                    // Convert.ToUInt16 throws on non-numeric text or on values outside 0 to 65535,
                    // which ends the loop with only the earlier parameters applied.
                    this.camera = Convert.ToUInt16(param.value);
                }
                if (param.name.Equals("Status"))
                {
                    this.status = (AlarmImageStatus)Convert.ToInt16(param.value);
                }
                if (param.name.Equals("Server_ID"))
                {
                    this.serverID = param.value;
                }
            }
        }
    }
}
