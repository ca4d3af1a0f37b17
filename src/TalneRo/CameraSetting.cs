/*
 * Loads per-camera ONVIF overrides from an INI file and defines the data objects that carry camera
 * replies and settings. ReadFile first writes a default file if none exists. It then turns each
 * INI section into an OnvifSettingFileSettings entry and publishes the list through
 * Global.m_onvifSettingFileSettingsList. GetOnvifSettingFileSettings searches that global list, so
 * ReadFile has to run on some instance before lookups can match anything. Each reader object calls
 * SetData on an OnvifDataParser and reads slots with an index that starts at 1. Each writer builds
 * a List<string> in a fixed order and passes it to OnvifDataParser.ConvertToOnvifParameter.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.IO;
using GarraRex.Objects;
using CalroZa;
using MelveTix;
using IniFileNameSpace;

namespace TalneRo
{
    /// <summary>
    /// Holds the addressing choice for one IPv4 interface: an enable flag, a DHCP flag and a
    /// manually set prefixed address.
    /// </summary>
    public class IPv4NetworkInterface
    {
        private bool                m_enabled;             // true -> interface enabled
        private PrefixedIPv4Address m_manualIPv4Addr;      // IPv4 address
        private bool                m_fromDHCP;            // true -> IP is given by DHCP

        /// <summary>
        /// A new interface starts enabled and set to DHCP. Manual holds a fresh
        /// PrefixedIPv4Address, so it is not null on a new instance.
        /// </summary>
        public IPv4NetworkInterface()
        {
            m_enabled = true;
            m_manualIPv4Addr = new PrefixedIPv4Address();
            m_fromDHCP = true;
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }

        public PrefixedIPv4Address Manual
        {
            get { return m_manualIPv4Addr; }
            set { m_manualIPv4Addr = value; }
        }

        public bool FromDHCP
        {
            get { return m_fromDHCP; }
            set { m_fromDHCP = value; }
        }
    }

    /// <summary>
    /// Builds the table of camera overrides from the INI file and looks entries up by manufacturer
    /// and model.
    /// </summary>
    public class OnvifSettingsFilesManager
    {
        /// <summary>
        /// This is a public static field, so a change affects every instance. ReadFile splits on
        /// its first character only, and CreateDefaultSettingFiles joins the default codecs with
        /// the whole string.
        /// </summary>
        public static string DEFAULT_ONVIF_SETTING_SEP = "|";
        private IniFile m_iniFile;

        /// <summary>
        /// After ReadFile this is the same instance as the global list. GetOnvifSettingFileSettings
        /// replaces it with whatever the global list holds at the time of the call.
        /// </summary>
        private List<OnvifSettingFileSettings> m_OnvifSettingFileSettingsList = new List<OnvifSettingFileSettings>();
        private string m_filePath = string.Empty;

        public OnvifSettingsFilesManager(string filePath)
        {
            m_filePath = filePath;
        }

        /// <summary>
        /// Uses the shared default path, so every instance built this way reads and writes the same
        /// file.
        /// </summary>
        public OnvifSettingsFilesManager()
        {
            m_filePath = Global.DEFAULT_ONVIF_SETTINGS_FILE_PATHT;
        }

        /* Default setting file must contain PANASONIC or Avigilon_N.V.R. */
        public void ReadFile()
        {
            try
            {
                // When no file exists, the defaults are written first, so a first run still yields
                // the Panasonic and Avigilon sections.
                if (!File.Exists(m_filePath))
                {
                    CreateDefaultSettingFiles();
                }

                m_iniFile = new IniFile(m_filePath);

                // Each section name becomes one entry, in the order the names are returned.
                string[] m_arrSectionNames = m_iniFile.IniReadSectionNames(m_filePath);

                for (int nSecIdx = 0; nSecIdx < m_arrSectionNames.Length; nSecIdx++)
                {
                    /* Handle the special case where multiple camera with the same brand may have different settings */
                    string[] splitKey = m_arrSectionNames[nSecIdx].Split(new char[] { '_' });
                    // Example of the split on '_': "Acme" gives ("Acme", ""), "Acme_X1" gives
                    // ("Acme", "X1"), and "Acme_X1_B" also gives ("Acme", "X1") because parts
                    // after the second are dropped. A model part that itself contains '_' is
                    // therefore cut short.
                    OnvifSettingFileSettings oConfig = null;
                    if (splitKey.Length == 1)
                    {
                        oConfig = new OnvifSettingFileSettings(splitKey[0], string.Empty);
                    }
                    else
                    {
                        oConfig = new OnvifSettingFileSettings(splitKey[0], splitKey[1]);
                    }

                    /* Read the connection mode value and assign it to the object */
                    string connectModeVal = m_iniFile.IniReadValue(m_arrSectionNames[nSecIdx], "ConnectionMode");
                    // The comparison ignores case. Any other value, including a missing key,
                    // leaves the connection mode not fixed and keeps the default UDP.
                    if (connectModeVal.ToUpper() == ConnectionModes.UDP.ToString().ToUpper())
                    {
                        oConfig.IsConnectionModeFixed = true;
                        oConfig.ConnectionMode = ConnectionModes.UDP;
                    }
                    else if (connectModeVal.ToUpper() == ConnectionModes.TCP.ToString().ToUpper())
                    {
                        oConfig.IsConnectionModeFixed = true;
                        oConfig.ConnectionMode = ConnectionModes.TCP;
                    }
                    else
                    {
                        oConfig.IsConnectionModeFixed = false;
                    }

                    /* Read the resolution mode value and assign it to the object */
                    string resolutionModeVal = m_iniFile.IniReadValue(m_arrSectionNames[nSecIdx], "ResolutionMode");
                    // Resolution mode follows the same rule as connection mode. When it is not
                    // fixed, ResolutionMode keeps default(ResolutionModes), because its field has
                    // no initializer.
                    if (resolutionModeVal.ToUpper() == ResolutionModes.Fixed.ToString().ToUpper())
                    {
                        oConfig.IsResolutionModesFixed = true;
                        oConfig.ResolutionMode = ResolutionModes.Fixed;
                    }
                    else if (resolutionModeVal.ToUpper() == ResolutionModes.Live.ToString().ToUpper())
                    {
                        oConfig.IsResolutionModesFixed = true;
                        oConfig.ResolutionMode = ResolutionModes.Live;
                    }
                    else
                    {
                        oConfig.IsResolutionModesFixed = false;
                    }

                    /* Read the codec list */
                    string codecList = m_iniFile.IniReadValue(m_arrSectionNames[nSecIdx], "Codec");
                    // Only the first character of the separator is used. An empty or unknown entry
                    // is skipped, so IsCodecFixed stays false unless at least one codec is
                    // recognized.
                    string[] codecArray = codecList.Split(DEFAULT_ONVIF_SETTING_SEP.ToCharArray()[0]);
                    // The flag and list are reset before filling. Example: "H.264|MPEG4" gives
                    // [H_264, MPEG4] with IsCodecFixed true. Matching ignores case, so "h.264"
                    // also counts, and a repeated name such as "JPEG|JPEG" adds JPEG twice.
                    oConfig.IsCodecFixed = false;
                    oConfig.CodecList.Clear();
                    for (int codecIdx = 0; codecIdx < codecArray.Length; codecIdx++)
                    {
                        // The enum name H_264 is compared as "H.264", the spelling written to the
                        // INI file.
                        if (codecArray[codecIdx].ToUpper() == Codecs.H_264.ToString().ToUpper().Replace('_', '.'))
                        {
                            oConfig.IsCodecFixed = true;
                            oConfig.CodecList.Add(Codecs.H_264);
                        }
                        else if (codecArray[codecIdx].ToUpper() == Codecs.MPEG4.ToString().ToUpper())
                        {
                            oConfig.IsCodecFixed = true;
                            oConfig.CodecList.Add(Codecs.MPEG4);
                        }
                        else if (codecArray[codecIdx].ToUpper() == Codecs.JPEG.ToString().ToUpper())
                        {
                            oConfig.IsCodecFixed = true;
                            oConfig.CodecList.Add(Codecs.JPEG);
                        }

                    }

                    // Sections are added in read order, and lookups later return the first match
                    // in this order.
                    m_OnvifSettingFileSettingsList.Add(oConfig);

                    // The shared global list is the same list instance, so it reflects each
                    // section as it is added.
                    Global.m_onvifSettingFileSettingsList = m_OnvifSettingFileSettingsList;
                }
            }
            catch (Exception exMes)
            {
                // On any failure the whole list is cleared, and because the global points to the
                // same list it is emptied too.
                m_OnvifSettingFileSettingsList.Clear();
                // The error is logged and not rethrown, so a caller cannot tell an empty file from
                // a failed read except by an empty list.
                AsyncLogWriter.logCatch(this, exMes);
            }
        }

        /// <summary>
        /// File.Create truncates an existing file. Calling this directly on a file that already
        /// exists replaces its contents with the defaults. The section names come from Global
        /// constants, and ReadFile splits any '_' in them into manufacturer and model.
        /// </summary>
        public void CreateDefaultSettingFiles()
        {
            try
            {
                // The file handle is closed before any writes go through IniFile, so the file is
                // not held open while writing.
                using (File.Create(m_filePath))
                {
                    // m_iniFile is kept and reused for the writes below, after the handle from
                    // File.Create has been released.
                    m_iniFile = new IniFile(m_filePath);
                }

                /* Write default value foor all cameras */
                m_iniFile.IniWriteValue(Global.PanasonicCamName, "ResolutionMode", "Fixed");
                m_iniFile.IniWriteValue(Global.PanasonicCamName, "ConnectionMode", "TCP");
                // With the default separator the stored value is "H.264|MPEG4". ReadFile parses it
                // back into H_264 and MPEG4.
                m_iniFile.IniWriteValue(Global.PanasonicCamName, "Codec", "H.264"
                                                                              + DEFAULT_ONVIF_SETTING_SEP + "MPEG4");
                // The Avigilon section gets only a connection mode. When read back, its resolution
                // mode and codecs are therefore not fixed.
                m_iniFile.IniWriteValue(Global.AvigilonCamName, "ConnectionMode", "TCP");
            }
            catch (Exception exMes)
            {
                // A failure here is logged only. ReadFile then goes on to open the path and may
                // find no sections.
                AsyncLogWriter.logCatch(this, exMes);
            }
        }

        /// <summary>
        /// Runs two passes in list order. The first pass wants both manufacturer and model to
        /// match, ignoring case. The second falls back to a section of that manufacturer with an
        /// empty model. Example with sections "Acme" and "Acme_X1": ("acme", "x1") returns Acme_X1
        /// and ("Acme", "Z9") returns Acme. Both arguments must be non-null whenever the list has
        /// entries, because ToUpper is called on them.
        /// </summary>
        public OnvifSettingFileSettings GetOnvifSettingFileSettings(string manufacturer, string model)
        {
            OnvifSettingFileSettings oReturnSettingsObj = null;
            // Lookups always use the global list, not the one this instance holds.
            m_OnvifSettingFileSettingsList = Global.m_onvifSettingFileSettingsList;

            for (int settingIdx = 0; settingIdx < m_OnvifSettingFileSettingsList.Count; settingIdx++)
            {
                if (m_OnvifSettingFileSettingsList[settingIdx].Manufacturer.ToUpper() == manufacturer.ToUpper()
                    && m_OnvifSettingFileSettingsList[settingIdx].Model.ToUpper() == model.ToUpper())
                {
                    oReturnSettingsObj = m_OnvifSettingFileSettingsList[settingIdx];
                    return oReturnSettingsObj;
                }
            }

            /* If model cannot be found, then search with the manufacturer only (no model value) */
            for (int settingIdx = 0; settingIdx < m_OnvifSettingFileSettingsList.Count; settingIdx++)
            {
                // The fallback tests the model against the empty string by exact equality. Only
                // sections without '_' in their name can serve as manufacturer-wide defaults.
                if (m_OnvifSettingFileSettingsList[settingIdx].Manufacturer.ToUpper() == manufacturer.ToUpper()
                    && m_OnvifSettingFileSettingsList[settingIdx].Model == string.Empty)
                {
                    oReturnSettingsObj = m_OnvifSettingFileSettingsList[settingIdx];
                    return oReturnSettingsObj;
                }
            }

            // Null means no section matched; callers must handle it.
            return null;
        }
    }

    /// <summary>
    /// Holds one INI section. Each Is...Fixed flag tells whether the paired value was found in the
    /// file. When a flag is false, the paired value is only a default.
    /// </summary>
    public class OnvifSettingFileSettings
    {
        private string m_manufacturer;
        private string m_model;

        private ResolutionModes m_resolutionModes;
        private bool m_isResolutionModesFixed;

        /// <summary>
        /// Starts as UDP, so an entry whose connection mode is not fixed still reports UDP.
        /// </summary>
        private ConnectionModes m_connectionMode = ConnectionModes.UDP;
        private bool m_isConnectionModeFixed;

        /// <summary>
        /// Starts empty and not fixed. The setter can swap in another list, which ReadFile would
        /// then clear and fill.
        /// </summary>
        private List<Codecs> m_codecList = new List<Codecs>();
        private bool m_isCodecFxied;


        public string Manufacturer
        {
            get
            {
                return m_manufacturer;
            }
            set
            {
                m_manufacturer = value;
            }
        }

        public string Model
        {
            get
            {
                return m_model;
            }
            set
            {
                m_model = value;
            }
        }

        public bool IsResolutionModesFixed
        {
            get
            {
                return m_isResolutionModesFixed;
            }
            set
            {
                m_isResolutionModesFixed = value;
            }
        }

        public bool IsConnectionModeFixed
        {
            get
            {
                return m_isConnectionModeFixed;
            }
            set
            {
                m_isConnectionModeFixed = value;
            }
        }

        public bool IsCodecFixed
        {
            get
            {
                return m_isCodecFxied;
            }
            set
            {
                m_isCodecFxied = value;
            }
        }

        public ResolutionModes ResolutionMode
        {
            get
            {
                return m_resolutionModes;
            }
            set
            {
                m_resolutionModes = value;
            }
        }

        public ConnectionModes ConnectionMode
        {
            get
            {
                return m_connectionMode;
            }
            set
            {
                m_connectionMode = value;
            }
        }

        public List<Codecs> CodecList
        {
            get
            {
                return m_codecList;
            }
            set
            {
                m_codecList = value;
            }
        }

        /// <summary>
        /// Only the two keys are set here. Every Is...Fixed flag starts false until ReadFile sets
        /// it.
        /// </summary>
        public OnvifSettingFileSettings(string manufacturer, string model)
        {
            m_manufacturer = manufacturer;
            m_model = model;
        }
    }

    /// <summary>
    /// Pairs an ONVIF error code with an optional extra object of any type.
    /// </summary>
    public class OnvifErrorInfo
    {
        private object m_myOnvifErrorExtraInfo;

        public object MyOnvifErrorExtraInfo
        {
            get { return m_myOnvifErrorExtraInfo; }
            set { m_myOnvifErrorExtraInfo = value; }
        }

        private OnvifKeyword.OnvifError m_myOnvifError;

        public OnvifKeyword.OnvifError MyOnvifError
        {
            get { return m_myOnvifError; }
            set { m_myOnvifError = value; }
        }

        /// <summary>
        /// The Int16 is cast straight to the enum. A number with no named member is stored as that
        /// raw value without error.
        /// </summary>
        public OnvifErrorInfo(Int16 onvifError, object myOnvifErrorExtraInfo = null)
        {
            this.MyOnvifError = (OnvifKeyword.OnvifError)(onvifError);
            this.MyOnvifErrorExtraInfo = myOnvifErrorExtraInfo;
        }
    }

    /// <summary>
    /// Bundles the result of a connection: the error info, whether PTZ is supported and the PTZ
    /// movement ranges. The ranges are null unless supplied.
    /// </summary>
    public class ConnectionInfo
    {
        public bool IsSupportPTZ;
        public OnvifPTZContinuousMoveData PtzContinuouseMoveData;
        public OnvifErrorInfo ErrorInfo;

        public ConnectionInfo(OnvifErrorInfo errorInfo, bool isSupportPTZ = false, OnvifPTZContinuousMoveData ptzContinuouseMoveData = null)
        {
            ErrorInfo           = errorInfo;
            IsSupportPTZ        = isSupportPTZ;
            PtzContinuouseMoveData = ptzContinuouseMoveData;
        }
    }

    /// <summary>
    /// Holds the limits for continuous PTZ moves as max/min pairs for pan, tilt, zoom, the two
    /// speeds and the timeout.
    /// </summary>
    public class OnvifPTZContinuousMoveData
    {
        public float MaxPanValue;
        public float MinPanValue;
        public float MaxTiltValue;
        public float MinTiltValue;
        public float MaxZoomValue;
        public float MinZoomValue;
        public float MaxPanTiltSpeedValue;
        public float MinPanTiltSpeedValue;
        public float MaxZoomSpeedValue;
        public float MinZoomSpeedValue;
        public float MaxTimeoutValue;
        public float MinTimeoutValue;

        /// <summary>
        /// Returns true only when all twelve values have been assigned. After a false return the
        /// fields may be partly updated: those assigned before the failure keep their new values.
        /// Example: a reply with 10 elements returns false before any field changes.
        /// </summary>
        public bool ReadCallbackData(OnvifDataParser parser, string data)
        {
            // The parser is passed in by the caller. Its data is replaced here, so it must not be
            // in use for another reply at the same time.
            parser.SetData(data);
            // At least 13 elements are needed because slots 1 to 12 are read.
            if (parser.mDataElts.Length < 13)
            {
                return false;
            }
            try
            {
                bool retVal = false;
                MaxPanValue = parser.GetDataFloat(1);
                MinPanValue = parser.GetDataFloat(2);

                MaxTiltValue = parser.GetDataFloat(3);
                MinTiltValue = parser.GetDataFloat(4);

                MaxZoomValue = parser.GetDataFloat(5);
                MinZoomValue = parser.GetDataFloat(6);

                // Only the pan/tilt speed maximum is checked for a failed parse; the other values
                // are taken as they are.
                MaxPanTiltSpeedValue = parser.GetDataFloat(7, out retVal);
                if (false == retVal)
                {
                    return false;
                }
                MinPanTiltSpeedValue = parser.GetDataFloat(8);
                MaxZoomSpeedValue = parser.GetDataFloat(9);
                MinZoomSpeedValue = parser.GetDataFloat(10);

                MaxTimeoutValue = parser.GetDataFloat(11);
                MinTimeoutValue = parser.GetDataFloat(12);
                return true;
            }
            catch
            {
                // Any exception from reading a slot ends up here, and the values assigned before
                // it are left in place.
                return false;
            }
        }
    }

    /// <summary>
    /// Holds the allowed ranges for one codec: the quality range, the frame rate range and the
    /// supported resolutions.
    /// </summary>
    public class OnvifVideoConfigurationRangeDetailsObj
    {
        public string m_videoCodec;
        public string m_videoStream;
        public string m_codecProfile;

        public float m_minQuality;
        public float m_maxQuality;

        public int m_minFrameRate;
        public int m_maxFrameRate;

        public int m_minBitRate;
        public int m_maxBitRate;

        /// <summary>
        /// ReadCallbackData appends to this list and never clears it, so a second call adds the
        /// resolutions again.
        /// </summary>
        public List<VideoResolution> VideoResolutionList;

        OnvifDataParser m_parser;

        public string VideoCodec
        {
            get { return m_videoCodec; }
            set { m_videoCodec = value; }
        }

        public string VideoStream
        {
            get { return m_videoStream; }
            set { m_videoStream = value; }
        }

        public string CodecProfile
        {
            get { return m_codecProfile; }
            set { m_codecProfile = value; }
        }

        public float MinQuality
        {
            get { return m_minQuality; }
            set { m_minQuality = value; }
        }

        public float MaxQuality
        {
            get { return m_maxQuality; }
            set { m_maxQuality = value; }
        }

        public int MinFrameRate
        {
            get { return m_minFrameRate; }
            set { m_minFrameRate = value; }
        }

        public int MaxFrameRate
        {
            get { return m_maxFrameRate; }
            set { m_maxFrameRate = value; }
        }

        public int MinBitRate
        {
            get { return m_minBitRate; }
            set { m_minBitRate = value; }
        }

        public int MaxBitRate
        {
            get { return m_maxBitRate; }
            set { m_maxBitRate = value; }
        }

        public OnvifVideoConfigurationRangeDetailsObj()
        {
            m_videoCodec            = string.Empty;
            m_videoStream           = string.Empty;
            m_codecProfile          = string.Empty;
            m_minQuality            = 0.0f;
            m_maxQuality            = 0.0f;
            m_minFrameRate          = 0;
            m_maxFrameRate          = 0;
            m_minBitRate            = 0;
            m_maxBitRate            = 0;
            VideoResolutionList = new List<VideoResolution>();

            m_parser = new OnvifDataParser();
        }

        /// <summary>
        /// Layout: slot 1 is min quality, slot 2 max quality, slot 3 is skipped, and codec blocks
        /// follow. Each block is a name, two skipped ints, min and max frame rate, two skipped
        /// ints, a count, and then that many width/height pairs. Example with "H264" at slot 4:
        /// slots 7 and 8 are the frame rates, slot 11 is a count of 2, and slots 12 to 15 are two
        /// resolutions.
        /// </summary>
        public void ReadCallbackData(string data, string videoCodec)
        {
            // Slot 0 is never read by any parser in this file; data starts at index 1.
            int index = 1;
            m_parser.SetData(data);
            this.VideoCodec = videoCodec;

            // Quality is cut to a whole number before it is stored in a float, so 7.9 becomes 7.
            this.MinQuality         = (int)(m_parser.GetDataFloat(index++));
            this.MaxQuality         = (int)(m_parser.GetDataFloat(index++));

            // Slot 3 is read and thrown away, which moves index to the first codec name at slot 4.
            m_parser.GetDataInt(index++);
            // The loop counter only bounds the scan; index is what actually advances, and a match
            // can move it far past the counter. If no codec matches, nothing after the quality
            // range is set.
            for (int resolutionIdx = index; resolutionIdx < m_parser.GetLength(); resolutionIdx++)
            {
                // A slot that does not match moves index by one only, so every later slot is tried
                // as a codec name in turn. The comparison is exact and case-sensitive.
                if (m_parser.GetDataString(index++) == this.VideoCodec)
                {
                    m_parser.GetDataInt(index++);
                    m_parser.GetDataInt(index++);

                    this.MinFrameRate = m_parser.GetDataInt(index++);
                    this.MaxFrameRate = m_parser.GetDataInt(index++);

                    m_parser.GetDataInt(index++);
                    m_parser.GetDataInt(index++);

                    // A count of zero leaves the resolution list unchanged and still returns after
                    // the frame rates have been set.
                    int resolutionSupportedCount = m_parser.GetDataInt(index++);

                    for (int resolutionSupportedCountIdx = 0; resolutionSupportedCountIdx < resolutionSupportedCount; resolutionSupportedCountIdx++)
                    {
                        // Arguments are evaluated left to right, so the first int read is the
                        // width and the second is the height.
                        VideoResolutionList.Add(new VideoResolution(m_parser.GetDataInt(index++), m_parser.GetDataInt(index++)));
                    }

                    // Only the first matching codec block is used; later blocks are ignored.
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Holds one video encoder configuration as the camera reports it. It can be sent back,
    /// compared and copied.
    /// </summary>
    public class OnvifVideoConfigurationDetailObj
    {
        public string m_name;
        public string m_videoCodec;
        public string m_videoStream;
        public string m_codecProfile;

        public int m_frameRate;
        public int m_bitRate;
        public int m_quality;

        public VideoResolution VideoResolution;

        OnvifDataParser m_parser;

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public string VideoCodec
        {
            get { return m_videoCodec; }
            set { m_videoCodec = value; }
        }

        public string VideoStream
        {
            get { return m_videoStream; }
            set { m_videoStream = value; }
        }

        public string CodecProfile
        {
            get { return m_codecProfile; }
            set { m_codecProfile = value; }
        }

        public int FrameRate
        {
            get { return m_frameRate; }
            set { m_frameRate = value; }
        }

        public int BitRate
        {
            get { return m_bitRate; }
            set { m_bitRate = value; }
        }

        public int Quality
        {
            get { return m_quality; }
            set { m_quality = value; }
        }

        public OnvifVideoConfigurationDetailObj()
        {
            m_parser = new OnvifDataParser();
        }

        /// <summary>
        /// Layout, slots 1 to 9: name, stream, codec, profile, frame rate, bit rate, quality,
        /// width, height. Bit rate and quality arrive as floats and are cut to ints, so 7.9 becomes
        /// 7.
        /// </summary>
        public void ReadCallbackData(string data)
        {
            int index = 1;
            m_parser.SetData(data);
            this.Name = m_parser.GetDataString(index++);
            this.VideoStream = m_parser.GetDataString(index++);
            this.VideoCodec = m_parser.GetDataString(index++);
            this.CodecProfile = m_parser.GetDataString(index++);

            this.FrameRate = m_parser.GetDataInt(index++);
            this.BitRate = (int)(m_parser.GetDataFloat(index++));
            this.Quality = (int)(m_parser.GetDataFloat(index++));
            // Each read creates a new VideoResolution instead of changing the old one, so a copy
            // of the old reference keeps its values.
            this.VideoResolution = new VideoResolution();
            this.VideoResolution.Width = m_parser.GetDataInt(index++);
            this.VideoResolution.Height = m_parser.GetDataInt(index++);
        }

        /// <summary>
        /// The send order is name, stream, codec, profile, quality, frame rate, and then four fixed
        /// values. Quality comes before frame rate here, the reverse of the read order, and neither
        /// BitRate nor VideoResolution is sent. Example: an empty name, stream "S", codec "H264",
        /// an empty profile, quality 5 and 30 fps give LAN, S, H264, " ", 5, 30, 1, 320, 240, 0.
        /// </summary>
        public string GetSettingParameters()
        {
            List<string> lParameter = new List<string>();

            // An empty name is sent as "LAN".
            if (Name == string.Empty)
            {
                lParameter.Add("LAN");
            }
            else
            {
                lParameter.Add(Name);
            }

            lParameter.Add(VideoStream);
            lParameter.Add(VideoCodec);

            //dont remove this. profile must be added even if empty
            if (CodecProfile == string.Empty)
            {
                lParameter.Add(" ");
            }
            else
            {
                lParameter.Add(CodecProfile);
            }

            lParameter.Add(Quality.ToString());
            lParameter.Add(FrameRate.ToString());
            // These trailing values are fixed and never come from the object's own fields.
            lParameter.Add("1");
            lParameter.Add("320");
            lParameter.Add("240");
            lParameter.Add("0");

            return OnvifDataParser.ConvertToOnvifParameter(lParameter);
        }

        /// <summary>
        /// Compare its parameter with another OnvifVideoConfigurationDetail object
        /// </summary>
        /// <param name="onvifVideoConfigurationDetailObj"></param>
        /// <returns></returns>
        public bool CompareTo(OnvifVideoConfigurationDetailObj onvifVideoConfigurationDetailObj)
        {
            if (onvifVideoConfigurationDetailObj == null)
            {
                return false;
            }

            // Seven fields are compared, strings by exact case-sensitive equality. VideoResolution
            // is left out, so configurations that differ only in resolution count as equal.
            if (onvifVideoConfigurationDetailObj.CodecProfile == CodecProfile &&
                onvifVideoConfigurationDetailObj.FrameRate == FrameRate &&
                onvifVideoConfigurationDetailObj.Name == Name &&
                onvifVideoConfigurationDetailObj.Quality == Quality &&
                onvifVideoConfigurationDetailObj.VideoCodec == VideoCodec &&
                onvifVideoConfigurationDetailObj.VideoStream == VideoStream &&
                onvifVideoConfigurationDetailObj.BitRate == BitRate)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// VideoResolution is not copied; the clone's resolution is null.
        /// </summary>
        public OnvifVideoConfigurationDetailObj Clone()
        {
            OnvifVideoConfigurationDetailObj retOnvifVideoConfigurationDetailObj = new OnvifVideoConfigurationDetailObj();
            retOnvifVideoConfigurationDetailObj.CodecProfile = this.CodecProfile;
            retOnvifVideoConfigurationDetailObj.FrameRate = this.FrameRate;
            retOnvifVideoConfigurationDetailObj.Name = this.Name;
            retOnvifVideoConfigurationDetailObj.Quality = this.Quality;
            retOnvifVideoConfigurationDetailObj.VideoCodec = this.VideoCodec;
            retOnvifVideoConfigurationDetailObj.VideoStream = this.VideoStream;
            retOnvifVideoConfigurationDetailObj.BitRate = this.BitRate;
            return retOnvifVideoConfigurationDetailObj;
        }
    }

    /// <summary>
    /// Holds the stream names and the codecs with their profiles that a camera offers. All three
    /// lists start empty.
    /// </summary>
    public class VideoConfigurationStreamCodecObj
    {
        List<string> m_videoStreamList;
        List<OnvifStreamCodec> m_videoCodecList;
        List<string> m_videoConfigurationList;
        OnvifDataParser m_parser;

        public VideoConfigurationStreamCodecObj()
        {
            m_videoStreamList = new List<string>();
            m_videoCodecList = new List<OnvifStreamCodec>();
            m_videoConfigurationList = new List<string>();
            m_parser = new OnvifDataParser();
        }

        public List<string> VideoStreamList
        {
            get { return m_videoStreamList; }
            set { m_videoStreamList = value; }
        }

        public List<string> VideoConfigurationList
        {
            get { return m_videoConfigurationList; }
            set { m_videoConfigurationList = value; }
        }

        public List<OnvifStreamCodec> VideoCodecList
        {
            get { return m_videoCodecList; }
            set { m_videoCodecList = value; }
        }

        /// <summary>
        /// Layout: stream count, the stream names, codec count, and then for each codec its name,
        /// profile count and profile names. Example: 2, A, B, 1, H264, 2, Main, High gives streams
        /// [A, B] and one codec H264 with profiles [Main, High]. VideoConfigurationList is not
        /// filled here.
        /// </summary>
        public void ReadCallbackData(string data)
        {
            int index = 1;

            m_parser.SetData(data);

            // Lists are filled only from a request reply. Each call appends, so reading twice
            // duplicates entries.
            if (m_parser.CheckIsRequestReply())
            {
                int videoStreamCount = m_parser.GetDataInt(index++);

                for (int videoStreamIdx = 0; videoStreamIdx < videoStreamCount; videoStreamIdx++)
                {
                    this.VideoStreamList.Add(m_parser.GetDataString(index++));
                }

                int videoCodecCount = m_parser.GetDataInt(index++);

                for (int codecIdx = 0; codecIdx < videoCodecCount; codecIdx++)
                {
                    string codecName = m_parser.GetDataString(index++);
                    int profileCount = m_parser.GetDataInt(index++);

                    // Each codec gets a new list, so codecs never share profile lists.
                    List<string> profileList = new List<string>();
                    for (int profileIdx = 0; profileIdx < profileCount; profileIdx++)
                    {
                        profileList.Add(m_parser.GetDataString(index++));
                    }

                    OnvifStreamCodec sCodecObj = new OnvifStreamCodec();
                    sCodecObj.Codec = codecName;
                    sCodecObj.ProfileList = profileList;

                    this.VideoCodecList.Add(sCodecObj);
                }
            }
        }
    }

    /// <summary>
    /// Holds a codec name with its profile names. Both start empty, not null.
    /// </summary>
    public class OnvifStreamCodec
    {
        private string m_codec;
        private List<string> m_profileList;

        public OnvifStreamCodec()
        {
            m_codec = string.Empty;
            m_profileList = new List<string>();
        }

        public string Codec
        {
            get
            {
                return m_codec;
            }
            set
            {
                m_codec = value;
            }
        }

        public List<string> ProfileList
        {
            get
            {
                return m_profileList;
            }
            set
            {
                m_profileList = value;
            }
        }
    }

    /// <summary>
    /// Holds the NTP source: whether it comes from DHCP, and otherwise the host type and address.
    /// </summary>
    public class DeviceNTP
    {
        private bool m_fromDHCP;
        private NetworkHostType m_type;
        private string m_address;

        OnvifDataParser parser;

        public DeviceNTP()
        {
            m_fromDHCP = false;
            m_type = NetworkHostType.IPv4;
            m_address = string.Empty;
            parser = new OnvifDataParser();
        }

        /// <summary>
        /// This constructor does not create a parser, so calling ReadCallbackData on such an
        /// instance fails.
        /// </summary>
        public DeviceNTP(bool FromDHCP, NetworkHostType type, string address)
        {
            m_fromDHCP = FromDHCP;
            m_type = type;
            m_address = address;
        }

        public bool FromDHCP
        {
            get { return m_fromDHCP; }
            set { m_fromDHCP = value; }
        }

        public NetworkHostType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public string Address
        {
            get { return m_address; }
            set { m_address = value; }
        }

        /// <summary>
        /// Layout: slot 1 is the DHCP flag, slot 2 the host count, slot 3 the host type name, slot
        /// 4 the address. With a count of 0, the type and address keep their previous values.
        /// </summary>
        public void ReadCallbackData(string callbackData)
        {
            parser.SetData(callbackData);
            int index = 1;
            try
            {
                // Only the value 1 counts as DHCP. A host is read only when the count is greater
                // than zero, and only one host is taken.
                m_fromDHCP = parser.GetDataInt(index++) == 1 ? true : false;
                if (parser.GetDataInt(index++) > 0)
                {
                    // The type text must match a NetworkHostType name exactly. Otherwise the error
                    // is logged and the values read before it are kept.
                    m_type = (NetworkHostType)Enum.Parse(typeof(NetworkHostType), parser.GetDataString(index++));
                    m_address = parser.GetDataString(index++);
                }
            }
            catch (Exception exMes)
            {
                AsyncLogWriter.logCatch(this, exMes);
            }
        }

        /// <summary>
        /// The non-DHCP form has no host count, unlike DNSObj. Example: a static IPv4 host "h"
        /// gives 0, IPv4, h. The DHCP "1" is returned as a raw string and does not pass through
        /// ConvertToOnvifParameter.
        /// </summary>
        public string GetSettingParameters()
        {
            List<string> lParams = new List<string>();

            // DHCP mode sends only "1", with no host fields.
            if (m_fromDHCP == true)
            {
                return "1";
            }
            else
            {
                lParams.Add("0");

                lParams.Add(Type.ToString());
                lParams.Add(Address);

                return OnvifDataParser.ConvertToOnvifParameter(lParams);
            }
        }
    }

    /// <summary>
    /// Inside namespace TalneRo this type takes precedence over System.Net.IPAddress for the name
    /// IPAddress. Because it is a struct, the items of a List&lt;IPAddress&gt; are copies and
    /// cannot be changed in place through the indexer.
    /// </summary>
    public struct IPAddress
    {
        private IPType m_ipType;
        private string m_ip;

        public IPAddress(IPType type, string ip)
        {
            m_ipType = type;
            m_ip = ip;
        }

        /// <summary>
        /// Without a type argument the address is assumed to be IPv4.
        /// </summary>
        public IPAddress(string ip)
        {
            m_ipType = IPType.IPv4;
            m_ip = ip;
        }

        public IPType Type
        {
            get { return m_ipType; }
            set { m_ipType = value; }
        }
        public string Adress
        {
            get { return m_ip; }
            set { m_ip = value; }
        }
    }

    /// <summary>
    /// Holds the DNS settings: the DHCP flag, the search domains and the server addresses. A new
    /// instance starts in DHCP mode with empty lists.
    /// </summary>
    public class DNSObj
    {
        private bool m_fromDHCP;
        private List<string> m_searchDomain;
        private List<IPAddress> m_IPAddress;

        public DNSObj()
        {
            m_fromDHCP = true;
            m_searchDomain = new List<string>();
            m_IPAddress = new List<IPAddress>();
        }

        public bool FromDHCP
        {
            get { return m_fromDHCP; }
            set { m_fromDHCP = value; }
        }

        public List<string> SearchDomain
        {
            get { return m_searchDomain; }
            set { m_searchDomain = value; }
        }

        public List<IPAddress> IPAddress
        {
            get { return m_IPAddress; }
            set { m_IPAddress = value; }
        }

        public string GetSettingParameters()
        {
            List<string> lParams = new List<string>();

            // Even DHCP mode goes through ConvertToOnvifParameter, as a one-element list, unlike
            // DeviceNTP, which returns a bare "1".
            if (m_fromDHCP == true)
            {
                lParams.Add("1");
            }
            else
            {
                lParams.Add("0");
                // The address count comes before the type/address pairs. Example: two servers give
                // 0,2,IPv4,a,IPv4,b. Search domains are never sent.
                lParams.Add(m_IPAddress.Count.ToString());
                for (int i = 0; i < m_IPAddress.Count; i++)
                {
                    lParams.Add(m_IPAddress[i].Type.ToString());
                    lParams.Add(m_IPAddress[i].Adress);
                }
            }

            return OnvifDataParser.ConvertToOnvifParameter(lParams);
        }
    }
}
