/*
 * Holds the state for one ONVIF camera site and picks which camera profiles to use for its high-
 * and low-resolution streams. The two scoring methods each give every candidate profile a weight
 * built from its codec, width band, pixel count, width-to-height quotient and frame rate, and
 * return the index of the highest weight. AutoSelectOnvifVerifySiteProfile runs the HD scorer
 * first and feeds the chosen name into the SD scorer as a name to avoid. It then picks a
 * connection mode for each choice from a parallel list of per-profile protocol flags.
 */
using System;
using System.Collections.Generic;

namespace SiteManagementCtrl
{
    public class OnvifSiteItem
    {       
        /// <summary>
        /// Site description that this item wraps; the default constructor marks it as an ONVIF
        /// site.
        /// </summary>
        private GarraRex.Objects.SiteObj         m_siteObj;
        private VideoConfigurationStreamCodec   m_onvifConfigStreamCodec;
        private TalneRo.OnvifVideoConfigurationRangeDetailsObj m_onvifConfigRangeDetails;
        private SiteInfoState                   m_siteInfoState;
        /// <summary>
        /// Status code kept beside SiteInfoState; the default constructor starts it at 0.
        /// </summary>
        private int                             m_errorCode;
        private int                             m_onvifVersionMajor;
        private int                             m_onvifVersionMinor;

        public int OnvifVersionMajor
        {
            set { m_onvifVersionMajor = value; }
            get { return m_onvifVersionMajor; }
        }

        public int OnvifVersionMinor
        {
            set { m_onvifVersionMinor = value; }
            get { return m_onvifVersionMinor; }
        }

        public GarraRex.Objects.SiteObj SiteObj
        {
            set { m_siteObj = value; }
            get { return m_siteObj; }
        }

        public VideoConfigurationStreamCodec OnvifConfigStreamCodec
        {
            set { m_onvifConfigStreamCodec = value; }
            get { return m_onvifConfigStreamCodec; }
        }

        public SiteInfoState SiteInfoState
        {
            set { m_siteInfoState = value; }
            get { return m_siteInfoState; }
        }

        public int ErrorCode
        {
            set { m_errorCode = value; }
            get { return m_errorCode; }
        }

        public TalneRo.OnvifVideoConfigurationRangeDetailsObj OnvifConfigRangeDetails
        {
            set { m_onvifConfigRangeDetails = value; }
            get { return m_onvifConfigRangeDetails; }
        }

        /// <summary>
        /// Builds a fresh item with new empty sub-objects, Idle state and error code 0, so every
        /// property returns a non-null object right after construction.
        /// </summary>
        public OnvifSiteItem()
        {
            m_siteObj = new GarraRex.Objects.SiteObj();
            m_siteObj.siteType = GarraRex.Objects.SiteType.Onvif;
            m_onvifConfigStreamCodec = new VideoConfigurationStreamCodec();
            m_onvifConfigRangeDetails = new TalneRo.OnvifVideoConfigurationRangeDetailsObj();
            m_siteInfoState = SiteInfoState.Idle;
            m_errorCode = 0;
        }

        /// <summary>
        /// Assigns the given objects as they are and leaves OnvifConfigRangeDetails unassigned.
        /// </summary>
        public OnvifSiteItem(GarraRex.Objects.SiteObj siteObj,
                             VideoConfigurationStreamCodec onvifConfigDetails,
                             SiteInfoState siteInfoState,
                             int errorCode)
        {
            m_siteObj = siteObj;
            m_onvifConfigStreamCodec = onvifConfigDetails;
            m_siteInfoState = siteInfoState;
            m_errorCode = errorCode;
        }

        // Auto Select ONVIF Camera Profiles for both HD & SD streams
        public static int GetNearestOnvifProfileForHD(List<TalneRo.OnvifVideoConfigurationDetailObj> objList, 
                                                      List<string> ignoredNameList)
        {
            // An empty list has no index to return, so -1 is the signal to callers.
            if (objList.Count == 0)
            {
                return -1;
            }

            List<double> weightingList = new List<double>();
            for (int i = 0; i < objList.Count; i++)
            {
                weightingList.Add(0);
            }

            for (int i = 0; i < objList.Count; i++)
            {
                TalneRo.OnvifVideoConfigurationDetailObj indexObj = objList[i];

                // Ignored profiles get a weight of -1 and skip scoring, so they lose to any scored
                // profile that ends above -1. If every profile is ignored, index 0 is still
                // returned.
                if (ignoredNameList.Contains(indexObj.Name))
                {
                    weightingList[i] = -1;
                    continue;
                }

                do
                {
                    if (indexObj.VideoCodec == "H.264")
                    {
                        weightingList[i] += 6;
                    }
                    else if (indexObj.VideoCodec == "MPEG4")
                    {
                        weightingList[i] += 4;
                    }

                    // Widths above 1920 score 4, exactly 1920 scores 5, and 1280 up to 1919 scores
                    // 6; narrower widths get no band points.
                    if (indexObj.VideoResolution.Width > 1920)
                    {
                        weightingList[i] += 4;
                    }
                    else if (indexObj.VideoResolution.Width >= 1920)
                    {
                        weightingList[i] += 5;
                    }
                    else if (indexObj.VideoResolution.Width >= 1280)
                    {
                        weightingList[i] += 6;
                    }

                    // Pixel count in millions adds a finer term on top of the band points, so
                    // 1920x1080 adds 2.0736.
                    weightingList[i] += (indexObj.VideoResolution.Width * indexObj.VideoResolution.Height) / 1000000.0;

                    if ((indexObj.VideoResolution.Width / indexObj.VideoResolution.Height) == 1)
                    {
                        weightingList[i] += 4;
                    }

                    // At 25 fps and above the bonus is 4, at 15–24 it is 2, at 12–14 it is 1. The
                    // FrameRate/100 term below then separates equal bands, so 30 fps adds 0.30
                    // against 0.25 for 25 fps.
                    if (indexObj.FrameRate >= 30)
                    {
                        weightingList[i] += 4;
                    }
                    else if (indexObj.FrameRate >= 25)
                    {
                        weightingList[i] += 4;
                    }
                    else if (indexObj.FrameRate >= 15)
                    {
                        weightingList[i] += 2;
                    }
                    else if (indexObj.FrameRate >= 12)
                    {
                        weightingList[i] += 1;
                    }

                    // Worked example: H.264 at 1280x720 and 25 fps gives 6 + 6 + 0.9216 + 4 + 0.25
                    // = 17.1716 before the width-to-height term.
                    weightingList[i] += (indexObj.FrameRate / 100.0);
                }
                while (false);
            }

            // The strict comparison keeps the earliest index when weights tie.
            int indexMax = 0;
            for (int i = 1; i < weightingList.Count; i++)
            {
                if (weightingList[i] > weightingList[indexMax])
                    indexMax = i;
            }

            return indexMax;
        }

        /// <summary>
        /// Same weighting scheme as the HD scorer, but it rewards widths near 640–720 and penalises
        /// profiles at least as wide as an ignored one.
        /// </summary>
        public static int GetNearestOnvifProfileForSD(List<TalneRo.OnvifVideoConfigurationDetailObj> objList, 
                                                      List<string> ignoredNameList)
        {
            // An empty list has no index to return, so -1 is the signal to callers.
            if (objList.Count == 0)
            {
                return -1;
            }

            List<double> weightingList = new List<double>();
            for (int i = 0; i < objList.Count; i++)
            {
                weightingList.Add(0);
            }

            for (int i = 0; i < objList.Count; i++)
            {
                TalneRo.OnvifVideoConfigurationDetailObj indexObj = objList[i];

                // Ignored profiles get a weight of -1 and skip scoring, so they lose to any scored
                // profile that ends above -1.
                if (ignoredNameList.Contains(indexObj.Name))
                {
                    weightingList[i] = -1;
                    continue;
                }

                do
                {
                    if (indexObj.VideoCodec == "H.264")
                    {
                        weightingList[i] += 6;
                    }
                    else if (indexObj.VideoCodec == "MPEG4")
                    {
                        weightingList[i] += 4;
                    }

                    // Any candidate at least as wide as an ignored profile has its codec points
                    // wiped to 0 before the rest is added. For example, if the ignored HD profile
                    // is 1920 wide, a 1920-wide candidate keeps only resolution, aspect and
                    // frame-rate points. The break leaves only the inner loop.
                    for (int j = 0; j < ignoredNameList.Count; j++)
                    {
                        for (int k = 0; k < objList.Count; k++)
                        {
                            if (ignoredNameList[j] == objList[k].Name)
                            {
                                if (indexObj.VideoResolution.Width >= objList[k].VideoResolution.Width)
                                {
                                    weightingList[i] = 0;
                                    break;
                                }
                            }
                        }
                    }

                    // Widths 641–720 score 4, exactly 640 scores 3 because the first test already
                    // took wider values, 481–639 score 2, and 320–480 score 1. Anything else gets
                    // no band points.
                    if (indexObj.VideoResolution.Width > 640 && indexObj.VideoResolution.Width <= 720)
                    {
                        weightingList[i] += 4;
                    }
                    else if (indexObj.VideoResolution.Width >= 640 && indexObj.VideoResolution.Width <= 720)
                    {
                        weightingList[i] += 3;
                    }
                    else if (indexObj.VideoResolution.Width > 480 && indexObj.VideoResolution.Width < 640)
                    {
                        weightingList[i] += 2;
                    }
                    else if (indexObj.VideoResolution.Width >= 320 && indexObj.VideoResolution.Width <= 480)
                    {
                        weightingList[i] += 1;
                    }

                    // Pixel count in millions, so 640x480 adds 0.3072.
                    weightingList[i] += (indexObj.VideoResolution.Width * indexObj.VideoResolution.Height) / 1000000.0;

                    if ((indexObj.VideoResolution.Width / indexObj.VideoResolution.Height) == 1)
                    {
                        weightingList[i] += 4;
                    }

                    // At 25 fps and above the bonus is 4, at 15–24 it is 2, at 12–14 it is 1, plus
                    // FrameRate/100 below.
                    if (indexObj.FrameRate >= 30)
                    {
                        weightingList[i] += 4;
                    }
                    else if (indexObj.FrameRate >= 25)
                    {
                        weightingList[i] += 4;
                    }
                    else if (indexObj.FrameRate >= 15)
                    {
                        weightingList[i] += 2;
                    }
                    else if (indexObj.FrameRate >= 12)
                    {
                        weightingList[i] += 1;
                    }

                    weightingList[i] += (indexObj.FrameRate / 100.0);
                }
                while (false);
            }

            // The strict comparison keeps the earliest index when weights tie.
            int indexMax = 0;
            for (int i = 1; i < weightingList.Count; i++)
            {
                if (weightingList[i] > weightingList[indexMax])
                    indexMax = i;
            }

            return indexMax;
        }

        /// <summary>
        /// Fills the two ref lists with exactly two entries each, HD first and SD second, and
        /// always returns true. protocolSupportListList must run parallel to the profile list, one
        /// flag list per profile.
        /// </summary>
        public static bool AutoSelectOnvifVerifySiteProfile(List<TalneRo.OnvifVideoConfigurationDetailObj> onvifVideoConfigurationDetailObjList,
                                                            List<List<bool>> protocolSupportListList,
                                                            ref List<string> profileNameList,
                                                            ref List<GarraRex.Objects.ConnectionModes> profileConnectionModeList)
        {
            // Clearing first also means the HD scorer below is handed an empty ignore list, so
            // every profile competes for HD.
            profileNameList.Clear();
            profileConnectionModeList.Clear();

            int nearestPresetHDtokenIndex = GetNearestOnvifProfileForHD(onvifVideoConfigurationDetailObjList, profileNameList);
            // An empty profile list also yields -1, and mapping it to 0 still indexes the list.
            // The caller must therefore supply at least one profile.
            if (nearestPresetHDtokenIndex == -1)
            {
                nearestPresetHDtokenIndex = 0;
            }

            // Adding the HD name here makes it the ignore list for the SD scorer that follows.
            profileNameList.Add(onvifVideoConfigurationDetailObjList[nearestPresetHDtokenIndex].Name);

            // HD
            if (IsOnvifCamProfileSupportAConnectionMode(protocolSupportListList[nearestPresetHDtokenIndex], GarraRex.Objects.ConnectionModes.TCP))
            {
                profileConnectionModeList.Add(GarraRex.Objects.ConnectionModes.TCP);
            }
            else if (IsOnvifCamProfileSupportAConnectionMode(protocolSupportListList[nearestPresetHDtokenIndex], GarraRex.Objects.ConnectionModes.UDP))
            {
                profileConnectionModeList.Add(GarraRex.Objects.ConnectionModes.UDP);
            }
            else if (IsOnvifCamProfileSupportAConnectionMode(protocolSupportListList[nearestPresetHDtokenIndex], GarraRex.Objects.ConnectionModes.HTTP))
            {
                profileConnectionModeList.Add(GarraRex.Objects.ConnectionModes.HTTP);
            }
            else
            {
                profileConnectionModeList.Add(GarraRex.Objects.ConnectionModes.TCP);
            }

            if (onvifVideoConfigurationDetailObjList.Count > 1)
            {
                // The HD name is now in profileNameList, so the HD profile is scored -1 here and
                // wider candidates lose their codec points.
                int nearestPresetSDtokenIndex = GetNearestOnvifProfileForSD(onvifVideoConfigurationDetailObjList, profileNameList);
                if (nearestPresetSDtokenIndex == -1)
                {
                    nearestPresetSDtokenIndex = 0;
                }
                else
                {
                    // An SD pick that is not narrower than the HD pick is replaced by the HD
                    // profile itself, so both streams then share one profile.
                    if (onvifVideoConfigurationDetailObjList[nearestPresetSDtokenIndex].VideoResolution.Width >=
                        onvifVideoConfigurationDetailObjList[nearestPresetHDtokenIndex].VideoResolution.Width)
                    {
                        nearestPresetSDtokenIndex = nearestPresetHDtokenIndex;
                    }
                }

                profileNameList.Add(onvifVideoConfigurationDetailObjList[nearestPresetSDtokenIndex].Name);

                // SD
                if (IsOnvifCamProfileSupportAConnectionMode(protocolSupportListList[nearestPresetSDtokenIndex], GarraRex.Objects.ConnectionModes.TCP))
                {
                    profileConnectionModeList.Add(GarraRex.Objects.ConnectionModes.TCP);
                }
                else if (IsOnvifCamProfileSupportAConnectionMode(protocolSupportListList[nearestPresetSDtokenIndex], GarraRex.Objects.ConnectionModes.UDP))
                {
                    profileConnectionModeList.Add(GarraRex.Objects.ConnectionModes.UDP);
                }
                else if (IsOnvifCamProfileSupportAConnectionMode(protocolSupportListList[nearestPresetSDtokenIndex], GarraRex.Objects.ConnectionModes.HTTP))
                {
                    profileConnectionModeList.Add(GarraRex.Objects.ConnectionModes.HTTP);
                }
                else
                {
                    profileConnectionModeList.Add(GarraRex.Objects.ConnectionModes.TCP);
                }
            }
            else
            {
                // With a single profile, the HD choice and its mode are copied as the SD entry so
                // both lists still hold two items.
                profileNameList.Add(profileNameList[0]);
                profileConnectionModeList.Add(profileConnectionModeList[0]);
            }

            return true;
        }

        /// <summary>
        /// Reads the flag at the enum's integer value, so each flag list needs an entry for every
        /// mode value passed in.
        /// </summary>
        public static bool IsOnvifCamProfileSupportAConnectionMode(List<bool> protocolSupportList, GarraRex.Objects.ConnectionModes mode)
        {
            return protocolSupportList[(int)mode];
        }
    }
}
