/*
 * Declares enums only: ServerType gives numeric codes 0 to 5 for server kinds, SiteInfoState lists
 * the stages of verifying, adding and updating a site, and GarraRexCamSecurityMode chooses Basic
 * or Advance.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using ProjectGlobal;
using SiteManagementCtrl;

namespace GarraRex
{
    public enum ServerType
    {
        kUnknownType = 0,           // not defined    
        kCannotResolve = 1,         // can not resolve
        kGarraRexType = 2,           // GarraRex type
        kOemTelrevexType = 3,            // OEM TELREVEX type
        kGarraRexMQType = 4,         // GarraRex MQ type
        kOnvifType = 5              // Onvif type
    }
}

namespace SiteManagementCtrl
{
    public enum SiteInfoState
    {
        Idle = 0,
        SearchingSite = 1,
        /// <summary>
        /// Members from here on take implicit values counting up by one, so VerifySite is 2 and
        /// GettingSerialNum is 11.
        /// </summary>
        VerifySite,
        VerifySiteError,
        VerifySiteCompleted,
        AddSite,
        AddSiteError,
        AddSiteComplete,
        UpdateSite,
        UpdateSiteError,
        UpdateSiteComplete,
        GettingSerialNum
    }

    enum GarraRexCamSecurityMode
    {
        Basic = 0,
        /// <summary>
        /// Advance takes the implicit value 1.
        /// </summary>
        Advance
    }
}
