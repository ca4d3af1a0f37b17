/*
 * Holds one recording setting and converts it to and from lists of CmsMsg.Parameter name/value
 * pairs. Fields start at -1 or the empty string, which both methods treat as unset.
 * convertToCmsMsgParameters emits a parameter only for fields that differ from that marker, and
 * readCmsMsg overwrites only the fields whose names appear in the list. RecEnable is tracked
 * separately through a flag set by its property setter, because a bool has no unset value.
 */
using System;
using System.Collections;

namespace GarraRex.Objects
{
    public class NXRRecSetting
    {

        public String nxrRecSetting_ID;

        public String NXR_ID;
        public int index;
        public int site_ID;
        public int cam_ID;

        private bool recEnable;
        public int recResolution;
        public int framRate;
        /// <summary>
        /// Set only by the RecEnable setter and never reset, so RecEnable is emitted once it has
        /// been assigned, even when assigned false.
        /// </summary>
        private bool isAssignEnable;

        public int deleted;
        

        public NXRRecSetting()
        {
            NXR_ID = System.String.Empty;
            index = -1;
            site_ID = -1;
            cam_ID = -1;
            recEnable = false;
            recResolution = -1;
            framRate = -1;
            isAssignEnable = false;

            deleted = -1;

            nxrRecSetting_ID = System.String.Empty;
        }

        public bool RecEnable
        {
            get { return recEnable; }
            set 
            { 
                recEnable = value;
                isAssignEnable = true;
            }
        }

        /// <summary>
        /// Parameters are added in a fixed order. With index 3, site_ID 7 and everything else
        /// unset, the result is NXRIndex "3" followed by SiteID "7". A field that holds -1 on
        /// purpose cannot be sent. NXR_ID and nxrRecSetting_ID must not be null, since Equals is
        /// called on them.
        /// </summary>
        public System.Collections.ArrayList convertToCmsMsgParameters()
        {
            System.Collections.ArrayList parameters = new System.Collections.ArrayList();

            CmsMsg.Parameter param;
            if (!nxrRecSetting_ID.Equals(System.String.Empty))
            {
                param = new CmsMsg.Parameter("NXRRecSetting_ID", nxrRecSetting_ID);
                parameters.Add(param);
            }

            if (!NXR_ID.Equals(System.String.Empty))
            {
                param = new CmsMsg.Parameter("NXR_ID", NXR_ID);
                parameters.Add(param);
            }
            
            if (index != -1)
            {
                param = new CmsMsg.Parameter("NXRIndex", index.ToString());
                parameters.Add(param);
            }
            if (site_ID != -1)
            {
                param = new CmsMsg.Parameter("SiteID", site_ID.ToString());
                parameters.Add(param);
            }
            if (cam_ID != -1)
            {
                param = new CmsMsg.Parameter("CamID", cam_ID.ToString());
                parameters.Add(param);
            }

            if (recResolution != -1)
            {
                param = new CmsMsg.Parameter("RecResolution", recResolution.ToString());
                parameters.Add(param);
            }
            if (framRate != -1)
            {
                param = new CmsMsg.Parameter("RecFrameRate", framRate.ToString());
                parameters.Add(param);
            }
            //=============//

            if (isAssignEnable)
            {                
                // RecEnable is sent as 1 for true and 0 for false.
                int value = recEnable ? 1 : 0;
                param = new CmsMsg.Parameter("RecEnable", value.ToString());
                parameters.Add(param); 
            }

            if (deleted != -1)
            {
                param = new CmsMsg.Parameter("Deleted", deleted.ToString());
                parameters.Add(param);
            }
            return parameters;
        }

        /// <summary>
        /// Each parameter is matched by exact name, unknown names are skipped, and a later
        /// duplicate overwrites an earlier one. A non-numeric value for an integer field makes
        /// Convert.ToInt32 throw, and nothing here catches it, so fields read before that point
        /// stay updated.
        /// </summary>
        public void readCmsMsg(System.Collections.ArrayList parameters)
        {
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter param = (CmsMsg.Parameter)parameters[i];
                if (param.name.Equals("NXRRecSetting_ID"))
                {
                    nxrRecSetting_ID = param.value;
                }

                if (param.name.Equals("CamID"))
                {
                    cam_ID = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("NXRIndex"))
                {
                    index = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("NXR_ID"))
                {
                    NXR_ID = param.value;
                }
                else if (param.name.Equals("RecEnable"))
                {
                    int value = Convert.ToInt32(param.value);
                    // Any value other than 1 reads as false. The field is set directly, not
                    // through the property, so reading alone does not make
                    // convertToCmsMsgParameters emit RecEnable.
                    recEnable = (value == 1) ? true : false;                   
                }
                else if (param.name.Equals("RecFrameRate"))
                {
                    framRate = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("RecResolution"))
                {
                    recResolution = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("SiteID"))
                {
                    site_ID = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("Deleted"))
                {
                    deleted = Convert.ToInt32(param.value);
                }
            }

        }
     
    }
}
