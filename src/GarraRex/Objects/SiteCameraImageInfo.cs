/*
 * Describes one camera image of a site by site ID, camera index, image type and sub-type index,
 * and maps it to CmsMsg parameters, an image file name and a storage directory. The parameter
 * constructor and convertToCmsMsgParameters use the same names: SiteID, CamIndex, Types,
 * SubTypeIndex, LastUpdatedDateTime and Remark. Site IDs are normalized on assignment, so file
 * paths and EqualTo agree for numeric IDs written with leading zeros.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;

namespace GarraRex.Objects
{
    public class SiteCameraImageInfo
    {
        /// <summary>
        /// Message dates use m_formatStr, which has a space and colons; file names use the public
        /// format field, which is digits only so it can appear in a file name.
        /// </summary>
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        private string m_formatStr = "yyyyMMdd HH:mm:ss";

        string m_siteID;
        int m_camIndex;
        CameraImageTypes m_cameraImagetype;
        int m_cameraImageTypeIndex;
        DateTime m_lastUpdatedDateTime;
        public string format = "yyyyMMddHHmmss";
        public string m_remark=string.Empty;

        public  string Remark
        {
	        get { return m_remark;}
	        set { m_remark = value;}
        }

	    public  string SiteID
        {
	        get { return m_siteID;}
	        // Numeric IDs are rewritten in canonical int form, e.g. "007" becomes "7"; non-numeric
	        // IDs, and numbers outside the int range, are stored unchanged.
	        set { m_siteID = value;
                int i = 0;
                if (int.TryParse(m_siteID, out i))
                {
                    m_siteID = i.ToString();
                }              
            }
        }

	    public  int CamIndex
        {
	        get { return m_camIndex;}
	        set { m_camIndex = value;}
        }

	    public  CameraImageTypes MyCameraImageTypes
        {
	        get { return m_cameraImagetype;}
	        set { m_cameraImagetype = value;}
        }

        public DateTime LastUpdatedDateTime
        {
            get { return m_lastUpdatedDateTime; }
            set { m_lastUpdatedDateTime = value; }
        }

        public int CameraImageTypeIndex
        {
            get { return m_cameraImageTypeIndex; }
            set { m_cameraImageTypeIndex = value; }
        }

        public SiteCameraImageInfo()
        {
        }

        /// <summary>
        /// Assigns through the property setters, so SiteID is normalized. The else-if chain means
        /// each parameter sets at most one field. int.Parse throws on non-numeric text, and the
        /// Types cast accepts any integer, even one with no named CameraImageTypes member.
        /// </summary>
        public SiteCameraImageInfo(ArrayList parameters)
        {
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter p;
                p = (CmsMsg.Parameter)parameters[i];
                if (p.name.Equals("SiteID"))
                    SiteID = p.value;
                else if (p.name.Equals("SubTypeIndex"))
                    CameraImageTypeIndex = int.Parse(p.value);
                else if (p.name.Equals("Types"))
                    MyCameraImageTypes = (CameraImageTypes)int.Parse(p.value);
                else if (p.name.Equals("CamIndex"))
                    CamIndex = int.Parse(p.value);
                else if (p.name.Equals("LastUpdatedDateTime"))
                    LastUpdatedDateTime = Helper.ParseDateTime(p.value.ToString());
                else if (p.name.Equals("Remark"))
                    Remark = p.value;
            }
        }


        /// <summary>
        /// Converts to objects to CmsMsg.Parameter arraylist to send to Cms
        /// </summary>
        /// <returns></returns>
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter p;
            // m_siteID is null after the parameterless constructor, so SiteID must be assigned
            // before this call or Equals throws NullReferenceException.
            if (!this.m_siteID.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("SiteID", m_siteID);
                parameters.Add(p);
            }

            if (!this.m_camIndex.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("CamIndex", m_camIndex.ToString());
                parameters.Add(p);
            }

            if (!this.m_cameraImagetype.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("Types", ((int)m_cameraImagetype).ToString());
                parameters.Add(p);
            }

            if (!this.m_cameraImageTypeIndex.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("SubTypeIndex", m_cameraImageTypeIndex.ToString());
                parameters.Add(p);
            }

            if (!this.m_lastUpdatedDateTime.Equals(string.Empty))
            {
                p = new CmsMsg.Parameter("LastUpdatedDateTime",
                    this.m_lastUpdatedDateTime.ToString(m_formatStr, m_cultureInfo));
                parameters.Add(p);
            }

            // Remark is always added, even when it is empty.
            p = new CmsMsg.Parameter("Remark", m_remark);
            parameters.Add(p);
            return parameters;
        }

        /// <summary>
        /// For SiteID "7" and CameraImageTypeIndex 2, the 7 and 2 fill the pattern below. The type
        /// part is the enum member name, or its number when the value has no name. The timestamp
        /// has one-second resolution, so two updates within the same second produce the same file
        /// name.
        /// </summary>
        public string GetFileName()
        { 
            // Image_[SiteID]_[Types]_[SubTypeIndex]_[YYYYMMDDHHMMSS].jpg
            string fileName = "Image_" + SiteID + "_"
                + MyCameraImageTypes.ToString() + "_"
                + CameraImageTypeIndex.ToString() + "_"
                + LastUpdatedDateTime.ToString(format)
                + ".jpg";
            return fileName;
        }

        // [DataFolder]\CameraExtended\[SiteID]\[CamIndex]\[Type]\[SubTypeIndex]
        public string GetImageDir(string documentpath, string dataFolderName)
        {
            // Appends a separator only when one is missing; a null or empty documentpath leaves
            // the result relative, starting at dataFolderName.
            if (!string.IsNullOrEmpty(documentpath))
            {
                if (documentpath[documentpath.Length - 1] != Path.DirectorySeparatorChar)
                {
                    documentpath += Path.DirectorySeparatorChar;
                }
            }
            // Ends with a separator, so GetImagePath can append the file name directly.
            string dir = documentpath + dataFolderName + Path.DirectorySeparatorChar +
                "CameraExtended" + Path.DirectorySeparatorChar 
                + SiteID + Path.DirectorySeparatorChar 
                + CamIndex.ToString() + Path.DirectorySeparatorChar 
                + MyCameraImageTypes.ToString() + Path.DirectorySeparatorChar 
                + CameraImageTypeIndex.ToString() +Path.DirectorySeparatorChar;
            return dir;
        }

        public string GetImagePath(string documentpath, string dataFolderName)
        {
            return GetImageDir(documentpath,dataFolderName) + GetFileName();
        }


        /// <summary>
        /// To avoid creating duplicate objects
        /// </summary>
        /// <param name="siteCameraImageInfo"></param>
        /// <returns></returns>
        public bool EqualTo(SiteCameraImageInfo siteCameraImageInfo)
        {
            // Compares only site, camera, type and sub-type index, so LastUpdatedDateTime and
            // Remark are ignored and a newer image of the same camera and type counts as equal. A
            // null argument throws NullReferenceException.
            if (siteCameraImageInfo.CameraImageTypeIndex == this.CameraImageTypeIndex &&
                siteCameraImageInfo.CamIndex == this.CamIndex &&
                siteCameraImageInfo.MyCameraImageTypes == this.MyCameraImageTypes &&
                siteCameraImageInfo.SiteID == this.SiteID)
            {
                return true;
            }

            return false;
        }
    }

}
