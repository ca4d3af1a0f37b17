/*
 * Static helpers convert between recording settings used by the GarraRex library (server type,
 * resolution, frame rate, video codec) and the text labels shown in WinForms combo boxes and
 * grids. They also estimate recording resource cost, and edit weekly schedule lists by merging and
 * splitting time windows. A server type is usually derived from a serial number first. That type
 * then selects which size labels SC_comboBoxSetFrameSize lists and how SC_frameSize2name spells
 * them. The combo box getters only recognise labels built by the same conversion functions, so a
 * box must be filled by its matching setter before a value is set or read. kFrameRateList and the
 * lazily built sResolution2SizeOrder table are static state shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarraRex;
using GarraRex.Objects;
using System.Windows.Forms;
using static CommonClass.NXRSettingsManager;
using ProjectGlobal;

namespace sureRECSetting
{
    public class SureRecTools
    {
        public static readonly int kMaxSchNum = 32;

        /// <summary>
        /// Each of these defaults appears in the item list that SC_comboBoxSetFrameSize builds for
        /// the TxerTypes member with the same suffix, so selecting a default by its label finds an
        /// item.
        /// </summary>
        public static readonly GarraRex.Objects.NXRRecordingResolution kDefaultResMX = GarraRex.Objects.NXRRecordingResolution.HD;
        public static readonly GarraRex.Objects.NXRRecordingResolution kDefaultResNX = GarraRex.Objects.NXRRecordingResolution.Full;
        public static readonly GarraRex.Objects.NXRRecordingResolution kDefaultResONVIF = GarraRex.Objects.NXRRecordingResolution.HD;

        public static readonly GarraRex.Objects.NXRRecordingResolution kDefaultResMP = GarraRex.Objects.NXRRecordingResolution.HD;
        public static readonly GarraRex.Objects.NXRRecordingResolution kDefaultResMP4 = GarraRex.Objects.NXRRecordingResolution.WQHD;
        public static readonly GarraRex.Objects.NXRRecordingResolution kDefaultResMP8 = GarraRex.Objects.NXRRecordingResolution.D4K;

        /// <summary>
        /// Ordered list of the selectable fixed rates; Auto is kept out and added separately as the
        /// first combo item. Items appear in this order, and SC_comboBoxGetFrameRate can only map a
        /// label back to a rate that is in this array.
        /// </summary>
        private static GarraRex.Objects.NXRRecordingFrameRate[] kFrameRateList = {
            GarraRex.Objects.NXRRecordingFrameRate.x1,
            GarraRex.Objects.NXRRecordingFrameRate.x2,
            GarraRex.Objects.NXRRecordingFrameRate.x3,
            GarraRex.Objects.NXRRecordingFrameRate.x4,
            GarraRex.Objects.NXRRecordingFrameRate.x5,
            GarraRex.Objects.NXRRecordingFrameRate.x12,
            GarraRex.Objects.NXRRecordingFrameRate.x25,
            GarraRex.Objects.NXRRecordingFrameRate.x30,
        };

        public static readonly GarraRex.Objects.NXRRecordingFrameRate kDefaultFrameRate = GarraRex.Objects.NXRRecordingFrameRate.Auto;

        /// <summary>
        /// Rank table for SC_resolutionIsLarger; it stays null until the first call of that method
        /// fills it.
        /// </summary>
        public static Dictionary<GarraRex.Objects.NXRRecordingResolution, int> sResolution2SizeOrder = null;

        #region conversion between server-related and UI

        /// <summary>
        /// Matching is exact and case-sensitive, and Equals is called on str, so it must not be
        /// null. Any unmatched string, including an empty one, yields ONVIF rather than Others.
        /// </summary>
        public static TxerTypes SC_name2ServerType(string str)
        {
            if (str.Equals("MX")) return TxerTypes.MX;
            else if (str.Equals("MXC")) return TxerTypes.MXC;
            else if (str.Equals("NX")) return TxerTypes.NX;
            else if (str.Equals("MP4")) return TxerTypes.MP4;
            else if (str.Equals("MP8")) return TxerTypes.MP8;
            else if (str.Equals("MP")) return TxerTypes.MP;
            else if (str.Equals("MQ")) return TxerTypes.MQ;
            else return TxerTypes.ONVIF;
        }

        public static int SC_name2VideoQuality(string value)
        {
            int ret = 0;
            // TryParse already writes 0 on failure, so "80" gives 80 while "abc", "" or null give
            // 0.
            if (int.TryParse(value, out ret))
                return ret;
            return 0;
        }

        /// <summary>
        /// Maps the four codec labels to 0..3; any other label, or null, gives 0, which is the same
        /// result as "SMACM". SC_VideoCodecInt2ToName is the inverse.
        /// </summary>
        public static int SC_videoCodecName2Int(string str)
        {
            try
            {
                if (str == "SMACM") return 0;
                else if (str == "MJPEG") return 1;
                else if (str == "H.264") return 2;
                else if (str == "MPEG4") return 3;
            }
            catch
            {
                return 0;
            }
            return 0;
        }
        /// <summary>
        /// Values outside 0..3 give "SMACM", so a round trip through SC_videoCodecName2Int is exact
        /// only for the four listed codecs.
        /// </summary>
        public static string SC_VideoCodecInt2ToName(int value)
        {
            try
            {
                if (value == 0) return "SMACM";
                else if (value == 1) return "MJPEG";
                else if (value == 2) return "H.264";
                else if (value == 3) return "MPEG4";
            }
            catch
            {
                return "SMACM";
            }
            return "SMACM";
        }

        /// <summary>
        /// Any resolution not listed in the switch yields an empty string.
        /// </summary>
        public static string SC_hdRes2Name(GarraRex.Objects.NXRRecordingHDRes hdRes)
        {
            switch (hdRes)
            {
                case GarraRex.Objects.NXRRecordingHDRes.Res960x540: return "960x540";
                case GarraRex.Objects.NXRRecordingHDRes.Res1280x720: return "1280x720";
                case GarraRex.Objects.NXRRecordingHDRes.Res1600x900: return "1600x900";
                case GarraRex.Objects.NXRRecordingHDRes.Res1920x1080: return "1920x1080";
                case GarraRex.Objects.NXRRecordingHDRes.Res2560x1440: return "2560x1440";
                case GarraRex.Objects.NXRRecordingHDRes.Res3840x2160: return "3840x2160";
            }
            return "";
        }

        /// <summary>
        /// Several labels map to one resolution, so this reads back every label SC_frameSize2name
        /// can produce: "1080p" and "HD" give HD, and "QHD", "720p", "SD" and "Full" give Full.
        /// sizeName must not be null because Equals is called on it.
        /// </summary>
        public static GarraRex.Objects.NXRRecordingResolution SC_name2FrameSize(string sizeName)
        {
            if (sizeName.Equals("WQHD")) return GarraRex.Objects.NXRRecordingResolution.WQHD;
            else if (sizeName.Equals("4K")) return GarraRex.Objects.NXRRecordingResolution.D4K;
            else if (sizeName.Equals("HD") || sizeName.Equals("1080p") || sizeName.Equals("-")) return GarraRex.Objects.NXRRecordingResolution.HD;
            else if (sizeName.Equals("QHD") || sizeName.Equals("Full") || sizeName.Equals("720p") || sizeName.Equals("SD")) return GarraRex.Objects.NXRRecordingResolution.Full;
            else if (sizeName.Equals("Quad")) return GarraRex.Objects.NXRRecordingResolution.Quad;
            else return GarraRex.Objects.NXRRecordingResolution.Unknown;
        }

        /// <summary>
        /// The label for HD and Full depends on the server type, e.g. Full gives "QHD" for MX,
        /// "720p" for MP4, "SD" for ONVIF and "Full" for NX. Unknown, or any resolution not in the
        /// switch, keeps "Unknown".
        /// </summary>
        public static string SC_frameSize2name(GarraRex.Objects.NXRRecordingResolution fSize, TxerTypes svrType)
        {
            string ret = "Unknown";
            switch (fSize)
            {
                case GarraRex.Objects.NXRRecordingResolution.WQHD:
                    ret = "WQHD";
                    break;
                case GarraRex.Objects.NXRRecordingResolution.D4K:
                    ret = "4K";
                    break;
                case GarraRex.Objects.NXRRecordingResolution.HD:
                    if ((svrType == TxerTypes.MP)
                        || (svrType == TxerTypes.MP4)
                        || (svrType == TxerTypes.MP8))
                    {
                        ret = "1080p";
                    }
                    else
                    {
                        ret = "HD";
                    }
                    break;
                case GarraRex.Objects.NXRRecordingResolution.Full:
                    // For a server type not named in these branches, such as Others, the Full
                    // label stays "Unknown".
                    if (svrType == TxerTypes.MX || svrType == TxerTypes.MXC)
                    {
                        ret = "QHD";
                    }
                    else if ((svrType == TxerTypes.MP)
                             || (svrType == TxerTypes.MP4)
                             || (svrType == TxerTypes.MP8))
                    {
                        ret = "720p";
                    }
                    else if (svrType == TxerTypes.MQ || svrType == TxerTypes.ONVIF)
                    {
                        ret = "SD";
                    }
                    else if (svrType == TxerTypes.NX)
                    {
                        ret = "Full";
                    }
                    break;
                case GarraRex.Objects.NXRRecordingResolution.Quad:
                    ret = "Quad";
                    break;
            }
            return ret;
        }

        public static GarraRex.Objects.NXRRecordingFrameRate SC_name2FrameRate(string rateName)
        {
            // Parsing is left to the library so labels read from site data follow the library's
            // own format.
            return GarraRex.Objects.NXRSiteRecordingInfo.ConvertStringToFrameRate(rateName);
        }

        /// <summary>
        /// Auto becomes "Auto"; every other value, including Unknown, becomes its underlying
        /// integer written in decimal. The combo box helpers compare against these exact strings.
        /// </summary>
        public static string SC_frameRate2name(GarraRex.Objects.NXRRecordingFrameRate fRate)
        {
            string ret = "Unknown";
            if (fRate == GarraRex.Objects.NXRRecordingFrameRate.Auto)
            {
                ret = "Auto";
            }
            else
            {
                ret = ((int)fRate).ToString();
            }
            return ret;
        }
        /// <summary>
        /// To display frame rate name
        /// </summary>
        /// <param name="fRate"></param>
        /// <returns></returns>
        public static string SC_Int2FrameRateName(int fRate)
        {
            // Returns the AUTO field for the integer value of Auto and the decimal string
            // otherwise, so its output matches the labels from SC_frameRate2name.
            string fRateName = string.Empty;
            try
            {
                if (fRate == (int)GarraRex.Objects.NXRRecordingFrameRate.Auto)
                {
                    fRateName = AUTO; 
                }
                else
                {
                    fRateName = fRate.ToString();
                }
            }
            catch { }
            return fRateName;
        }

        /// <summary>
        /// To get frame rate value (int)
        /// </summary>
        /// <param name="fRate"></param>
        /// <returns></returns>
        public static int SC_frameRate2Int(string fRate)
        {
            // A null string reaches the default case, and Convert.ToInt32 returns 0 for null. Text
            // that is not a number, or that overflows, throws inside the try and leaves the result
            // at 0.
            int retVal = 0;
            try
            {
                switch(fRate)
                {
                    case "Auto":
                    {
                        retVal = (int)GarraRex.Objects.NXRRecordingFrameRate.Auto;
                        break;
                    }
                    default:
                    {
                        retVal = Convert.ToInt32(fRate);
                        break;
                    }
                }
            }
            catch { }
            return retVal;
        }

        /// <summary>
        /// Cost is the frame rate's integer value times the per-second cost of the size from the
        /// caller's ratio table. For example, a ratio of 4 for HD and a rate whose value is 10 give
        /// 40.
        /// </summary>
        public static int SC_calcResource(GarraRex.Objects.NXRRecordingResolution fSize, GarraRex.Objects.NXRRecordingFrameRate fRate, Dictionary<GarraRex.Objects.NXRRecordingResolution, int> resolutionResourceRatio)
        {
            // Rates above x25 up to x30 are charged as x25. This relies on the enum's numeric
            // ordering.
            if (fRate > GarraRex.Objects.NXRRecordingFrameRate.x25 && fRate <= GarraRex.Objects.NXRRecordingFrameRate.x30)
            {
                fRate = GarraRex.Objects.NXRRecordingFrameRate.x25;
            }
            int ret = 0;
            // Auto has no fixed rate, so -1 is returned as a marker for the maximum instead of a
            // product.
            if (fRate == GarraRex.Objects.NXRRecordingFrameRate.Auto)
                return -1;  //max

            ret = (int)fRate;
            int resourcePerSecond = 0;
            try
            {
                // A size missing from the table (KeyNotFoundException), or a null table, is caught
                // and costs 1 per frame.
                resourcePerSecond = resolutionResourceRatio[fSize];
            }
            catch
            {
                resourcePerSecond = 1;
            }
            
            return ret * resourcePerSecond;
        }

        /// <summary>
        /// Compares resolutions by the rank table Unknown &lt; Quad &lt; Full &lt; HD &lt; WQHD
        /// &lt; D4K. The test is strict, so equal sizes give false; HD against Full gives 2 &gt; 1,
        /// which is true.
        /// </summary>
        public static bool SC_resolutionIsLarger(GarraRex.Objects.NXRRecordingResolution res1, GarraRex.Objects.NXRRecordingResolution res2)
        {
            // The table is built on first use and then kept in the shared static field for later
            // calls.
            if (sResolution2SizeOrder == null)
            {
                sResolution2SizeOrder = new Dictionary<GarraRex.Objects.NXRRecordingResolution, int>();
                sResolution2SizeOrder.Add(GarraRex.Objects.NXRRecordingResolution.Unknown, -1);
                sResolution2SizeOrder.Add(GarraRex.Objects.NXRRecordingResolution.Quad, 0);
                sResolution2SizeOrder.Add(GarraRex.Objects.NXRRecordingResolution.Full, 1);
                sResolution2SizeOrder.Add(GarraRex.Objects.NXRRecordingResolution.HD, 2);
                sResolution2SizeOrder.Add(GarraRex.Objects.NXRRecordingResolution.WQHD, 3);
                sResolution2SizeOrder.Add(GarraRex.Objects.NXRRecordingResolution.D4K, 4);
            }
            // A resolution not in the rank table throws KeyNotFoundException here.
            int order1 = sResolution2SizeOrder[res1];
            int order2 = sResolution2SizeOrder[res2];
            return (order1 > order2);
        }

        /// <summary>
        /// Divides the resource budget by the cost of one x1 frame at this size, with integer
        /// truncation. For example, a budget of 100 and a cost of 4 per frame give 25.
        /// </summary>
        public static int SC_calcMaxFrameRate(int resource, GarraRex.Objects.NXRRecordingResolution fSize, Dictionary<GarraRex.Objects.NXRRecordingResolution, int> resolutionResourceRatio)
        {
            int estimateOne = SC_calcResource(fSize, GarraRex.Objects.NXRRecordingFrameRate.x1, resolutionResourceRatio);
            return resource / estimateOne;
        }

        /// <summary>
        /// Returns x15 whatever resolution is passed.
        /// </summary>
        public static GarraRex.Objects.NXRRecordingFrameRate SC_getAutoFrameRate(GarraRex.Objects.NXRRecordingResolution res)
        {
            return GarraRex.Objects.NXRRecordingFrameRate.x15;
        }

        /// <summary>
        /// An Onvif site type decides the result before the serial is read. Otherwise the serial's
        /// prefix is matched case-insensitively, since IndexOf == 0 on the lowered serial means
        /// "starts with". The first matching branch wins, so the order of the checks matters. The
        /// serial must not be null.
        /// </summary>
        public static GarraRex.Objects.TxerTypes SC_serial2ServerType(GarraRex.Objects.SiteType siteType, string serial, string model)
        {
            if (siteType == GarraRex.Objects.SiteType.Onvif)
                return GarraRex.Objects.TxerTypes.ONVIF;

            if (serial.ToLowerInvariant().IndexOf("mxs") == 0)
                return GarraRex.Objects.TxerTypes.MX;
            else if (serial.ToLowerInvariant().IndexOf("mxc") == 0)
                return GarraRex.Objects.TxerTypes.MXC;
            else if (serial.ToLowerInvariant().IndexOf("nxs") == 0)
                return GarraRex.Objects.TxerTypes.NX;
            else if (serial.ToLowerInvariant().IndexOf("mp") == 0)
            {
                // Every serial starting with "mp" is split further by the library helpers, which
                // also see the model; anything they do not claim is plain MP.
                if (GarraRex.Helper.IsMP4SerialNo(serial, model))
                    return GarraRex.Objects.TxerTypes.MP4;
                else if (GarraRex.Helper.IsMP8SerialNo(serial, model))
                    return GarraRex.Objects.TxerTypes.MP8;
                else
                    return GarraRex.Objects.TxerTypes.MP;
            }
            else if (serial.ToLowerInvariant().IndexOf(ProjectGlobal.ProjectGlobal.MQ_SERIAL_NUM_PREFIX.ToLowerInvariant()) == 0)
                return GarraRex.Objects.TxerTypes.MQ;
            else if (serial.ToLowerInvariant().IndexOf(ProjectGlobal.ProjectGlobal.ONVIF_SERIAL_NUM_PREFIX.ToLowerInvariant()) == 0)
                return GarraRex.Objects.TxerTypes.ONVIF;
            else
                return GarraRex.Objects.TxerTypes.Others;
        }

        /// <summary>
        /// Rebuilds the list as "Auto" followed by each rate in kFrameRateList whose integer value
        /// does not exceed maxFrameRate, in array order. No item is selected here.
        /// </summary>
        public static void SC_comboBoxSetFrameRate(System.Windows.Forms.ComboBox comboBox, int maxFrameRate)
        {
            GarraRex.Objects.NXRRecordingFrameRate fRate;

            comboBox.Items.Clear();
            comboBox.Items.Add("Auto");
            for (int i = 0; i < kFrameRateList.Length; ++i)
            {
                fRate = kFrameRateList[i];
                if ((int)fRate <= maxFrameRate)
                {
                    comboBox.Items.Add(SC_frameRate2name(fRate));
                }
            }
        }

        /// <summary>
        /// Like SC_comboBoxSetFrameRate but bounded on both sides, and it also picks an initial
        /// selection from defaultValue.
        /// </summary>
        public static void SC_comboBoxSetFrameRateForOnvif(System.Windows.Forms.ComboBox comboBox, int minFrameRate, int maxFrameRate, int defaultValue)
        {
            GarraRex.Objects.NXRRecordingFrameRate fRate;
            
            comboBox.Items.Clear();
            comboBox.Items.Add("Auto");
            // Auto is selected first, so it stays selected when defaultValue is not a listed rate
            // inside the bounds.
            comboBox.SelectedIndex = 0;
            GarraRex.Objects.NXRRecordingFrameRate framrate;
            try
            {
                framrate = (GarraRex.Objects.NXRRecordingFrameRate)defaultValue;
            }
            catch
            {
                framrate = GarraRex.Objects.NXRRecordingFrameRate.Auto;
            }

            for (int i = 0; i < kFrameRateList.Length; ++i)
            {
                fRate = kFrameRateList[i];
                if ((int)fRate >= minFrameRate && (int)fRate <= maxFrameRate)
                {
                    comboBox.Items.Add(SC_frameRate2name(fRate));
                    // Items.Count - 1 is the index of the item just added, so the matching rate
                    // becomes the selection.
                    if (framrate == fRate)
                    {
                        comboBox.SelectedIndex = comboBox.Items.Count - 1;
                    }
                }
            }
        }

        /// <summary>
        /// The label comes from SC_frameRate2name, the same function that produced the items, so it
        /// matches an item added by the setters.
        /// </summary>
        public static void SC_comboBoxSetSelectedFrameRate(System.Windows.Forms.ComboBox comboBox, GarraRex.Objects.NXRRecordingFrameRate selectedFrameRate)
        {
            comboBox.Text = SC_frameRate2name(selectedFrameRate);
        }

        /// <summary>
        /// SelectedItem must not be null, because ToString is called on it.
        /// </summary>
        public static GarraRex.Objects.NXRRecordingFrameRate SC_comboBoxGetFrameRate(System.Windows.Forms.ComboBox comboBox)
        {
            GarraRex.Objects.NXRRecordingFrameRate fRate;
            string selected = comboBox.SelectedItem.ToString();
            if (selected.Equals("Auto"))
            {
                return GarraRex.Objects.NXRRecordingFrameRate.Auto;
            }
            for (int i = 0; i < kFrameRateList.Length; ++i)
            {
                fRate = kFrameRateList[i];
                if (selected.Equals(SC_frameRate2name(fRate)))
                {
                    return fRate;
                }
            }
            // A label that matches neither "Auto" nor any rate in kFrameRateList gives Unknown.
            return GarraRex.Objects.NXRRecordingFrameRate.Unknown;
        }

        /// <summary>
        /// The sizes offered depend on the server type, largest first, and the labels come from
        /// SC_frameSize2name for that type. For example, MP8 lists "4K", "1080p" and "720p", and MX
        /// lists "HD" and "QHD".
        /// </summary>
        public static void SC_comboBoxSetFrameSize(System.Windows.Forms.ComboBox comboBox, GarraRex.Objects.TxerTypes svrType)
        {
            comboBox.Items.Clear();
            if ((svrType == TxerTypes.MX)
                || (svrType == TxerTypes.MXC)
                || (svrType == TxerTypes.MP)
                || (svrType == TxerTypes.MQ || svrType == TxerTypes.ONVIF))
            {
                comboBox.Items.Add(SC_frameSize2name(GarraRex.Objects.NXRRecordingResolution.HD, svrType));
                comboBox.Items.Add(SC_frameSize2name(GarraRex.Objects.NXRRecordingResolution.Full, svrType));
            }
            else if (svrType == TxerTypes.MP4)
            {
                comboBox.Items.Add(SC_frameSize2name(GarraRex.Objects.NXRRecordingResolution.WQHD, svrType));
                comboBox.Items.Add(SC_frameSize2name(GarraRex.Objects.NXRRecordingResolution.HD, svrType));
                comboBox.Items.Add(SC_frameSize2name(GarraRex.Objects.NXRRecordingResolution.Full, svrType));
            }
            else if (svrType == TxerTypes.MP8)
            {
                comboBox.Items.Add(SC_frameSize2name(GarraRex.Objects.NXRRecordingResolution.D4K, svrType));
                comboBox.Items.Add(SC_frameSize2name(GarraRex.Objects.NXRRecordingResolution.HD, svrType));
                comboBox.Items.Add(SC_frameSize2name(GarraRex.Objects.NXRRecordingResolution.Full, svrType));
            }
            else
            {
                // Reached by NX, Others and any other type not named above.
                comboBox.Items.Add(SC_frameSize2name(GarraRex.Objects.NXRRecordingResolution.Full, svrType));
                comboBox.Items.Add(SC_frameSize2name(GarraRex.Objects.NXRRecordingResolution.Quad, svrType));
            }
        }

        /// <summary>
        /// svrType must be the type used to fill the box, or the label will not match any item; for
        /// example, HD is "1080p" for MP but "HD" for MX.
        /// </summary>
        public static void SC_comboBoxSetSelectedFrameSize(System.Windows.Forms.ComboBox comboBox, GarraRex.Objects.NXRRecordingResolution selectedFrameSize, GarraRex.Objects.TxerTypes svrType)
        {
            comboBox.Text = SC_frameSize2name(selectedFrameSize, svrType);
        }

        public static GarraRex.Objects.NXRRecordingResolution SC_comboBoxGetFrameSize(System.Windows.Forms.ComboBox comboBox)
        {
            // SelectedItem must not be null, because ToString is called on it.
            string selected = comboBox.SelectedItem.ToString();
            // Labels are compared with the enum member names, the 720P labels of every server
            // type ("QHD", "720p", "SD", "Full") as SC_name2FrameSize reads them, and "4K"
            // directly. Any other label, such as "1080p", falls through to HD.
            if (selected.Equals(GarraRex.Objects.NXRRecordingResolution.HD.ToString()))
            {
                return GarraRex.Objects.NXRRecordingResolution.HD;
            }
            if (SC_name2FrameSize(selected) == GarraRex.Objects.NXRRecordingResolution.Full)
            {
                return GarraRex.Objects.NXRRecordingResolution.Full;
            }
            if (selected.Equals(GarraRex.Objects.NXRRecordingResolution.Quad.ToString()))
            {
                return GarraRex.Objects.NXRRecordingResolution.Quad;
            }
            if (selected.Equals(GarraRex.Objects.NXRRecordingResolution.WQHD.ToString()))
            {
                return GarraRex.Objects.NXRRecordingResolution.WQHD;
            }
            if (selected.Equals("4K"))
            {
                return GarraRex.Objects.NXRRecordingResolution.D4K;
            }
            return GarraRex.Objects.NXRRecordingResolution.HD;
        }

        /// <summary>
        /// The value must be null or a string, because it is cast directly. The text is split on
        /// '@' and the second piece is returned. For example, "a@cam/stream" gives "cam/stream",
        /// "a@b@c" gives "b", and text without '@' is returned unchanged.
        /// </summary>
        public static string SC_convertRawUrlToUrl(object rawDataFromDataSet)
        {
            if (rawDataFromDataSet == null)
                return "";
            string rawUrl = (string)rawDataFromDataSet;
            string[] urlParts = rawUrl.Split('@');
            if (urlParts.Length <= 1)
                return (string)rawDataFromDataSet;
            return urlParts[1];
        }

        #endregion

        #region Schedule merge & split functions
        /// <summary>
        /// Merge a schedule setting into an existing setting list.
        /// If there is any schedule that has overlap in date/time period compared with the new schedule while having the same settings. 
        /// Detach it from the schedule list and merge it with the new schedule.
        /// </summary>
        /// <param name="newSetting"></param>
        /// <param name="settingList"></param>
        public static void MergeNewScheduleSetting(ref NXRSchSettings newSetting, List<NXRSchSettings> settingList)
        {
            // A null list leaves both the list and newSetting untouched.
            if (settingList == null)
                return;

            List<NXRSchSettings> overlappedSettings = null;
            for (int i = 0; i < settingList.Count; ++i)
            {
                NXRSchSettings existingSetting = settingList[i];
                // Only entries with equal frame rate, resolution and schedule type mask that also
                // overlap in time are absorbed. newSetting is widened in place during the loop, so
                // later entries are tested against the already widened window.
                if (IsEqualProperty(newSetting, existingSetting) && IsTimeOverlap(newSetting, existingSetting))
                {
                    DateTime existingEnd = existingSetting.EndDateTime;
                    DateTime newEnd = newSetting.EndDateTime;
                    // An end of 0:00 means midnight at the end of the day. Moving it one day
                    // forward makes it compare later than any time on the same date. The adjusted
                    // copies are used only for comparison.
                    if (existingEnd.Hour == 0 && existingEnd.Minute == 0)
                    {
                        existingEnd = existingEnd.AddDays(1.0);
                    }
                    if (newEnd.Hour == 0 && newEnd.Minute == 0)
                    {
                        newEnd = newEnd.AddDays(1.0);
                    }
                    // Keeps the earlier start. The end below keeps the later adjusted end but
                    // stores the raw value: an existing end of 0:00 against a new end of 23:00
                    // gives a merged end of 0:00.
                    DateTime mergedStart = newSetting.StartDateTime.CompareTo(existingSetting.StartDateTime) > 0 ? existingSetting.StartDateTime : newSetting.StartDateTime;
                    DateTime mergedEnd = newEnd.CompareTo(existingEnd) > 0 ? newSetting.EndDateTime : existingSetting.EndDateTime;
                    newSetting.StartDateTime = mergedStart;
                    newSetting.EndDateTime = mergedEnd;

                    if (overlappedSettings == null)
                        overlappedSettings = new List<NXRSchSettings>();
                    overlappedSettings.Add(existingSetting);
                }
            }
            // Removal waits until after the loop, because removing inside the indexed loop would
            // shift the entries and skip some of them.
            if (overlappedSettings != null)
            {
                for (int i = 0; i < overlappedSettings.Count; ++i)
                {
                    settingList.Remove(overlappedSettings[i]);
                }
            }
        }

        /// <summary>
        /// Split existing schedule with a new schedule setting which has no overlap date/time period.
        /// Note that if the setting list is a virtual list since scheduleItemGrid sometimes depends on the true/false state to display items.
        /// </summary>
        /// <param name="newSetting"></param>
        /// <param name="settingList"></param>
        public static void SplitScheduleSetting(NXRSchSettings newSetting, List<NXRSchSettings> settingList)
        {
            // Every old entry that overlaps newSetting on the same weekday is trimmed, cut in two,
            // or dropped, whatever its properties are. New pieces and removals are collected and
            // applied after the loop, so indexes stay valid and new pieces are not split again.
            List<NXRSchSettings> settingListToBeRemoved = null;  //just a temp list to cache settings to be removed
            List<NXRSchSettings> settingListToBeAdded = null;   //just a temp list to cache new settings to be added, only used when splitting into two small scheds
            for (int i = 0; i < settingList.Count; ++i)
            {
                NXRSchSettings oldSetting = settingList[i];

                // Overlap is inclusive, so an old entry that only touches newSetting's boundary
                // also enters the cases below, where it is trimmed to the same boundary.
                if (IsTimeOverlap(newSetting, oldSetting))
                {
                    DateTime oldEnd = oldSetting.EndDateTime;
                    DateTime newEnd = newSetting.EndDateTime;

                    if (oldEnd.Hour == 0 && oldEnd.Minute == 0)
                    {
                        oldEnd = oldEnd.AddDays(1.0);
                    }
                    if (newEnd.Hour == 0 && newEnd.Minute == 0)
                    {
                        newEnd = newEnd.AddDays(1.0);
                    }
                    int compareStart = oldSetting.StartDateTime.CompareTo(newSetting.StartDateTime);
                    int compareEnd = oldEnd.CompareTo(newEnd);

                    // Old entry strictly encloses the new one. For example, old 08:00–18:00 and
                    // new 10:00–12:00 leave old as 08:00–10:00 and add 12:00–18:00.
                    if (compareStart < 0
                        && compareEnd > 0)
                    {
                        // split into two parts
                        // part 1 --- lasting to the start of new setting
                        // part 2 --- starting from the end of new setting
                        if (settingListToBeAdded == null)
                            settingListToBeAdded = new List<NXRSchSettings>();

                        // Only the start, end, frame rate, resolution, schedule type and the first
                        // weekday are copied from the old entry; any other field keeps the value
                        // given by the parameterless constructor.
                        NXRSchSettings setting2 = new NXRSchSettings();
                        setting2.StartDateTime = newSetting.EndDateTime;
                        setting2.EndDateTime = oldSetting.EndDateTime;
                        setting2.RecFrameRate = oldSetting.RecFrameRate;
                        setting2.RecResolution = oldSetting.RecResolution;
                        setting2.ScheduleType = oldSetting.ScheduleType;

                        setting2.WeekdayList = new List<WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY>();
                        setting2.WeekdayList.Add(oldSetting.WeekdayList[0]);

                        settingListToBeAdded.Add(setting2);

                        oldSetting.EndDateTime = newSetting.StartDateTime;
                        // Writing the edited local back keeps the list slot in step, which matters
                        // if NXRSchSettings is a value type.
                        settingList[i] = oldSetting;
                    }
                    else if (compareStart < 0 && compareEnd <= 0)
                    {
                        // cut tail
                        oldSetting.EndDateTime = newSetting.StartDateTime;
                        // For example, old 08:00–11:00 and new 10:00–12:00 leave old as
                        // 08:00–10:00.
                        settingList[i] = oldSetting;
                    }
                    else if (compareStart >= 0 && compareEnd > 0)
                    {
                        // cut header
                        oldSetting.StartDateTime = newSetting.EndDateTime;
                        // For example, old 11:00–14:00 and new 10:00–12:00 leave old as
                        // 12:00–14:00.
                        settingList[i] = oldSetting;
                    }
                    else if (compareStart >= 0 && compareEnd <= 0)
                    {
                        // completely covered by new setting
                        if (settingListToBeRemoved == null)
                            settingListToBeRemoved = new List<NXRSchSettings>();

                        // Includes an old entry with exactly the same start and end as newSetting.
                        settingListToBeRemoved.Add(oldSetting);
                    }
                }
            }

            // remove completely overlapped settings
            if (settingListToBeRemoved != null && settingListToBeRemoved.Count > 0)
            {
                // List.Remove deletes the first entry equal to each collected one.
                for (int i = 0; i < settingListToBeRemoved.Count; ++i)
                {
                    settingList.Remove(settingListToBeRemoved[i]);
                }
            }

            // add splitted new settings
            if (settingListToBeAdded != null && settingListToBeAdded.Count > 0)
            {
                for (int i = 0; i < settingListToBeAdded.Count; ++i)
                {
                    // Second halves are appended at the end of the list rather than placed next to
                    // their first halves.
                    settingList.Add(settingListToBeAdded[i]);
                }
            }
        }

        /// <summary>
        /// To check if two schedule settings have the same schedule type, recording frame rate and recording resolution
        /// If any of those properties are different, they would not be merged, even if the date/time overlaps
        /// Just for "Enhanced" performance of the graph.
        /// </summary>
        /// <param name="setting1"></param>
        /// <param name="setting2"></param>
        /// <returns></returns>
        public static bool IsEqualProperty(NXRSchSettings setting1, NXRSchSettings setting2)
        {
            // not including schedule name
            return (setting1.RecFrameRate == setting2.RecFrameRate &&
                    setting1.RecResolution == setting2.RecResolution &&
                    setting1.ScheduleType.Mask == setting2.ScheduleType.Mask);
        }

        /// <summary>
        /// To check whether two schedule setting have any time overlap in a same weekday.
        /// e.g. 0:00 ~ 23:59 overlaps 8:00 ~ 11:00; 23:00 ~ 4:00 overlaps  8:00 ~ 11:00; 9:00 ~ 12:00 vs 13:00 ~ 14:00 NOT overlap
        /// </summary>
        /// <param name="setting1"></param>
        /// <param name="setting2"></param>
        /// <returns></returns>
        public static bool IsTimeOverlap(NXRSchSettings setting1, NXRSchSettings setting2)
        {
            // Only the first weekday of each list is compared, and an empty list never overlaps.
            if (setting1.WeekdayList.Count < 1 ||
                setting2.WeekdayList.Count < 1 ||
                setting1.WeekdayList[0] != setting2.WeekdayList[0])
                return false;

            DateTime setting1End = setting1.EndDateTime;
            DateTime setting2End = setting2.EndDateTime;
            if (setting2End.Hour == 0 && setting2End.Minute == 0)
            {
                // 0:00 should be 24:00 actually so adjust for calculation
                setting2End = setting2End.AddDays(1.0);
            }
            if (setting1End.Hour == 0 && setting1End.Minute == 0)
            {
                // 0:00 should be 24:00 actually so adjust for calculation
                setting1End = setting1End.AddDays(1.0);
            }

            // to compare a.startTime with b.startTime
            TimeSpan span1 = setting1.StartDateTime.Subtract(setting2.StartDateTime);
            TimeSpan span2 = setting1.StartDateTime.Subtract(setting2End);
            // True when setting1 starts within setting2's window, with both ends included. For
            // example, 12:00–13:00 against 9:00–12:00 passes because 12:00 equals setting2's end.
            if (span1.TotalMinutes >= 0.0 && span2.TotalMinutes <= 0.0)
            {
                return true;
            }

            // The mirror test catches the case where setting2 starts within setting1's window.
            // Together the two tests cover any pair of windows that share a minute.
            TimeSpan span3 = setting2.StartDateTime.Subtract(setting1.StartDateTime);
            TimeSpan span4 = setting2.StartDateTime.Subtract(setting1End);
            if (span3.TotalMinutes >= 0.0 && span4.TotalMinutes <= 0.0)
            {
                return true;
            }

            return false;
        }

        #endregion
        /// <summary>
        /// SC_Int2FrameRateName returns this field, while the combo box helpers and
        /// SC_frameRate2name use the literal "Auto". The two must stay equal for labels to match
        /// between them.
        /// </summary>
        public static string AUTO = "Auto";
    }


    /// <summary>
    /// DataGridView column whose template cell is created as a FrameRateCell. The setter below
    /// limits which cell types may replace that template, and MC_setDataContainer forwards a data
    /// container to the template cell.
    /// </summary>
    public class FrameSizeColumn : DataGridViewColumn
    {
        public FrameSizeColumn() : base(new FrameRateCell()) { }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // Accepts null, or a cell whose runtime type is FrameRateCell or one of its base
            // types; any other cell throws InvalidCastException before the template changes.
            set
            {
                // Ensure that the cell used for the template is a FrameRateCell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(FrameRateCell)))
                {
                    throw new InvalidCastException("Must be a CalendarCell");
                }
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// Requires the current template to be a FrameSizeCell, because the explicit cast throws
        /// InvalidCastException otherwise. The container is handed to that template cell.
        /// </summary>
        public void MC_setDataContainer(DataContainer dataContainer)
        {
            FrameSizeCell cell = (FrameSizeCell)CellTemplate;
            cell.MC_setDataContainer(dataContainer);
        }
    }
}
