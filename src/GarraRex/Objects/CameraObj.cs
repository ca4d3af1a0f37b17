/*
 * Carries an image file's metadata (IDs, channel, names, remarks and file dates) across CmsMsg
 * parameter lists. convertToCmsMsgParameters adds a parameter only for fields that differ from
 * their initializer values. readParameters copies recognised parameters back and leaves fields
 * whose names are absent untouched. FilePath is neither written to nor read from the list by
 * either method.
 */
using System;
using System.Collections;
using GarraRex.Objects;

namespace GarraRex.Objects
{
    public class CameraObj
    {
        /// <summary>
        /// Dates go out with the invariant culture and a fixed pattern, so the text does not depend
        /// on local regional settings.
        /// </summary>
        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        private string format = "yyyyMMdd HH:mm:ss";

        //local data
        public String ImageID = string.Empty;
        public String SiteID = string.Empty;
        /// <summary>
        /// -1 marks an unset channel. convertToCmsMsgParameters omits Channel while it holds -1, so
        /// the value -1 itself is never sent.
        /// </summary>
        public Int16 ChannelID = -1;
        public String FileName = string.Empty;
        public String Name = string.Empty;
        public String Remarks = string.Empty;
        public DateTime FileCreationDate = new DateTime();
        public DateTime FileLastUpdatedDate = new DateTime();
        public string FilePath = string.Empty;


        /// <summary>
        /// The output order is fixed: IDs and text fields first, then Channel, then the two dates,
        /// each present only when set.
        /// </summary>
        public ArrayList convertToCmsMsgParameters()
        {
            
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter param;

            if (!this.ImageID.Equals(string.Empty))
            {
                param = new CmsMsg.Parameter("Image_ID", this.ImageID);
                parameters.Add(param);
            }
            if (!this.SiteID.Equals(string.Empty))
            {
                param = new CmsMsg.Parameter("Site_ID", this.SiteID);
                parameters.Add(param);
            }
            if (!this.FileName.Equals(string.Empty))
            {
                param = new CmsMsg.Parameter("FileName", this.FileName);
                parameters.Add(param);
            }
            if (!this.Name.Equals(string.Empty))
            {
                param = new CmsMsg.Parameter("Name", this.Name);
                parameters.Add(param);
            }
            if (!this.Remarks.Equals(string.Empty))
            {
                param = new CmsMsg.Parameter("Remarks", this.Remarks);
                parameters.Add(param);
            }
            if (this.ChannelID != -1)
            {
                param = new CmsMsg.Parameter("Channel", this.ChannelID.ToString());
                parameters.Add(param);
            }
            String defaultDateTime = this.FileCreationDate.ToString();
            // Matching the culture-formatted text of new DateTime() skips a date still at its
            // default value; the same check follows for FileLastUpdatedDate.
            if (!defaultDateTime.Equals(new DateTime().ToString()))
            {
                param = new CmsMsg.Parameter("FileCreationDate", this.FileCreationDate.ToString(format, m_cultureInfo));
                parameters.Add(param);
            }
            String defaultDateTime2 = this.FileLastUpdatedDate.ToString();
            if (!defaultDateTime2.Equals(new DateTime().ToString()))
            {
                param = new CmsMsg.Parameter("FileLastUpdatedDate", this.FileLastUpdatedDate.ToString(format, m_cultureInfo));
                parameters.Add(param);
            }
            return parameters;
        }
        /// <summary>
        /// Names are compared exactly, and the else-if chain stops at the first match, so each
        /// parameter sets at most one field. Unrecognised names are skipped, and a repeated name
        /// leaves the last value. Each entry must be a CmsMsg.Parameter or the cast throws.
        /// </summary>
        public void readParameters(ArrayList parameters)
        {
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter param = (CmsMsg.Parameter)parameters[i];
                //Camera
                if (param.name.Equals("Channel"))
                {
                    // A value Helper.IsInteger rejects is dropped, and ChannelID keeps what it
                    // held before, for example -1 on a fresh object.
                    if (Helper.IsInteger(param.value))
                    {
                        this.ChannelID = Convert.ToInt16(param.value);
                    }
                }
                    //FileCreationDate
                else if (param.name.Equals("FileCreationDate"))
                {
                    DateTime dateTime;
                    // Parsing of the text is left to Helper.ParseDateTime, and its result is
                    // assigned without further checks; the same applies to FileLastUpdatedDate
                    // below.
                    dateTime = Helper.ParseDateTime(param.value);
                    this.FileCreationDate = dateTime;

                }
                    //FileLastUpdateDate
                else if (param.name.Equals("FileLastUpdatedDate"))
                {
                    DateTime dateTime;
                    dateTime = Helper.ParseDateTime(param.value);
                    this.FileLastUpdatedDate = dateTime;
                }
                    //Image_ID
                else if (param.name.Equals("Image_ID"))
                {
                    this.ImageID = param.value;
                }
                    //Name
                else if (param.name.Equals("Name"))
                {
                    this.Name = param.value;
                }
                    //Filename
                else if (param.name.Equals("FileName"))
                {
                    this.FileName = param.value;
                }
                    //Remarks
                else if (param.name.Equals("Remarks"))
                {
                    this.Remarks = param.value;
                }
                    //Site_ID
                else if (param.name.Equals("Site_ID"))
                {
                    this.SiteID = param.value;
                }
                
            }
        }
    }
}
