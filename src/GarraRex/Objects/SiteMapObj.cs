/*
 * Holds a site map's identifiers, names, file names, linked video view and dates, and converts it
 * to and from CmsMsg name/value parameters using the same names in both directions. The
 * constructor sets sentinel values meaning unset: empty strings, -1 and the default DateTime.
 * convertToCmsMsgParameters leaves out fields still at their sentinel. readCmsMsg assigns only the
 * fields it finds in the list and leaves the rest untouched.
 */
namespace GarraRex.Objects
{
    using System;
    using System.Collections;
    using System.Globalization;

    public class SiteMapObj
    {
        public string mapID;
        public string name;
        public string description;
        public string siteID;
        public string videoViewID;
        public DateTime ModifyDate;
        public DateTime CreateDate;
        public string pictureFileName;
        public string dataFileName;
        public string previewFileName;
        public int type;
        public int videoViewType;

        /// <summary>
        /// Dates are sent as an eight-digit year-month-day, a space and 24-hour time, formatted
        /// with the invariant culture.
        /// </summary>
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        private string format = "yyyyMMdd HH:mm:ss";

        public SiteMapObj()
        {
            this.mapID = string.Empty;
            this.name = string.Empty;
            this.description = "";
            this.siteID = "";
            this.ModifyDate = new DateTime();
            this.CreateDate = new DateTime();
            this.pictureFileName = string.Empty;
            this.dataFileName = string.Empty;
            this.previewFileName = string.Empty;
            this.type = -1;
            this.videoViewID = string.Empty;
            this.videoViewType = 0;
        }

        /// <summary>
        /// Adds parameters in a fixed order and skips sentinel values. A string field set to null
        /// rather than empty makes its Equals call throw NullReferenceException.
        /// </summary>
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter p;
            if (!this.previewFileName.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("PreviewFileName", this.previewFileName);
                parameters.Add(p);
            }

            if (this.type != -1)
            {
                p = new CmsMsg.Parameter("Type", this.type.ToString());
                parameters.Add(p);
            }

            // Dates are compared with the default DateTime by value, so any instant other than the
            // default, even one differing only in ticks, is sent.
            if (!this.ModifyDate.Equals(new DateTime()))
            {
                p = new CmsMsg.Parameter("ModifyDate", this.ModifyDate.ToString(format, this.m_cultureInfo));
                parameters.Add(p);
            }
            if (!this.CreateDate.Equals(new DateTime()))
            {
                p = new CmsMsg.Parameter("CreateDate", this.CreateDate.ToString(this.format, this.m_cultureInfo));
                parameters.Add(p);
            }

            if (!this.dataFileName.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("DataFileName", this.dataFileName);
                parameters.Add(p);
            }
            if (!this.pictureFileName.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("PictureFileName", this.pictureFileName);
                parameters.Add(p);
            }

            if (!this.siteID.Equals(""))
            {
                p = new CmsMsg.Parameter("Site_ID", this.siteID);
                parameters.Add(p);
            }

            if (!this.description.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("Description", this.description);
                parameters.Add(p);
            }

            if (!this.mapID.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("SiteMap_ID", this.mapID);
                parameters.Add(p);
            }

            if (!this.name.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("SiteMap_Name", this.name);
                parameters.Add(p);
            }

            if (!this.videoViewID.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("VideoView_ID", this.videoViewID);
                parameters.Add(p);
            }

            // videoViewType starts at 0 in the constructor, so VideoViewType is sent with the
            // value 0 unless a caller sets it to -1.
            if (this.videoViewType != -1)
            {
                p = new CmsMsg.Parameter("VideoViewType", this.videoViewType.ToString());
                parameters.Add(p);
            }
            return parameters;
        }

        /// <summary>
        /// Takes the parameter list itself rather than a CmsMsg. PreviewFileName is tested on its
        /// own, and every other name goes through one nested else chain. Because the names all
        /// differ, each parameter still sets at most one field; unknown names are ignored and a
        /// repeated name keeps its last value. Type and VideoViewType go through Convert.ToInt32,
        /// which throws FormatException on non-numeric text.
        /// </summary>
        public void readCmsMsg(ArrayList parameters)
        {
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter p = (CmsMsg.Parameter)parameters[i];
                if (p.name.Equals("PreviewFileName"))
                    this.previewFileName = p.value;
                if (p.name.Equals("DataFileName"))
                    this.dataFileName = p.value.ToString();
                else
                {
                    if (p.name.Equals("Description"))
                        this.description = p.value;
                    else
                    {
                        if (p.name.Equals("SiteMap_ID"))
                            this.mapID = p.value;
                        else
                        {
                            if (p.name.Equals("ModifyDate"))
                                this.ModifyDate = Helper.ParseDateTime(p.value);
                            else
                            {
                                if (p.name.Equals("CreateDate"))
                                    this.CreateDate = Helper.ParseDateTime(p.value);
                                else
                                {
                                    if (p.name.Equals("PictureFileName"))
                                        this.pictureFileName = p.value;
                                    else
                                    {
                                        // The key here is Site_ID, matching what
                                        // convertToCmsMsgParameters writes, so a round trip
                                        // restores siteID.
                                        if (p.name.Equals("Site_ID"))
                                            this.siteID = p.value;
                                        else
                                        {
                                            if (p.name.Equals("SiteMap_Name"))
                                                this.name = p.value;
                                            else
                                            {
                                                if (p.name.Equals("Type"))
                                                    this.type = Convert.ToInt32(p.value);
                                                else
                                                {
                                                    if (p.name.Equals("VideoView_ID"))
                                                        this.videoViewID = p.value;
                                                    else
                                                    {
                                                        if (p.name.Equals("VideoViewType"))
                                                            this.videoViewType = Convert.ToInt32(p.value);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
