/*
 * Stores per-key analytic setting XML as files and converts an older settings XML format into
 * CountingSetting objects. Setting files live in an AnaSetting folder under the data store base
 * path and are named after the key with .xml appended. The folder is created on demand whenever a
 * path is built, for reads as well as writes. init must be called with a Context before any
 * instance method, because the base path comes from that context's user info. Read failures give
 * an empty string and write failures give false, so callers do not see file exceptions from these
 * methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;


namespace com.garrarex.AnalyticMod
{
    class DataStoreAnalyticSetting
    {
        /// <summary>
        /// Set by init; prepareSettingDir dereferences it, so init must come first.
        /// </summary>
        private Context mContext;

        public DataStoreAnalyticSetting()
        {
        }

        public void init(Context context)
        {
            mContext = context;
        }

        /// <summary>
        /// The base path is joined by plain concatenation, so it must already end in a separator
        /// for the file to land inside it; building the path also creates the folder.
        /// </summary>
        public String getFullPath(String key)
        {
            String path = prepareSettingDir();
            String fileName = getFileName(key);
            String fullName = path + fileName;
            return fullName;
        }

        /// <summary>
        /// Returns the whole file as text; a missing file, a read error or a path that cannot be
        /// built all give an empty string, so callers cannot tell a missing file from an empty one.
        /// </summary>
        public String getAnalyticSetting(String key)
        {
            try
            {
                String fullName = getFullPath(key);
                String settingXml = File.ReadAllText(fullName);
                return settingXml;
            }
            catch (Exception)
            {
                return "";
            }
        }

        // prepare directory and save setting xml
        public bool saveAnalyticSetting(String key, String settingXml)
        {
            // Any failure, including folder creation or an uninitialized context, is reported as
            // false rather than thrown.
            try
            {
                String path = prepareSettingDir();
                String fileName = getFileName(key);
                File.WriteAllText(path + fileName, settingXml);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private String getFileName(String key)
        {
            // The key is used as the file name unchanged; for example, key Cam1 gives Cam1.xml.
            String fileName = key + ".xml";
            return fileName;
        }

        private String prepareSettingDir()
        {
            // Settings sit in a fixed AnaSetting subfolder of the data store base path, and the
            // backslash separator ties the layout to Windows paths.
            String basePath = mContext.mInfoUser.mDataStoreManager.getBasePath();
            String path = basePath + "AnaSetting\\";
            // CreateDirectory also makes any missing parent folders, so only the existence check
            // is needed.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        /// <summary>
        /// Reads DefaultXml.xml relative to the process working directory, not the data store; any
        /// failure gives an empty string.
        /// </summary>
        public static String getDefaultSetting()
        {
            try
            {
                String xmlDefault = File.ReadAllText("DefaultXml.xml");
                return xmlDefault;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Appends one CountingSetting to settings for each Zone, in document order. Returns false
        /// on any parse or number conversion failure, and settings added before the failure stay in
        /// the list.
        /// </summary>
        public static bool oldAnalyticSetting2CountingSetting(String xml, ref List<CountingSetting> settings)
        {
            // Maps each zone Id to its setting, so calibration and rule elements that come later
            // in the stream can find it.
            Dictionary<int, CountingSetting> dictId2Setting = new Dictionary<int, CountingSetting>();
            try
            {
                // Points attach to the most recent Zone; points that come before any Zone are
                // dropped.
                List<NodeObj> curZonePoints = null;
                using (XmlReader xmlReader = XmlReader.Create(new StringReader(xml)))
                {
                    while (xmlReader.Read())
                    {
                        if (xmlReader.IsStartElement())
                        {
                            switch (xmlReader.Name)
                            {
                                case "Zone":
                                    {
                                        CountingSetting setting = new CountingSetting();
                                        ZoneObj zone = new ZoneObj();
                                        // Convert.ToInt32 gives 0 for a missing attribute (null),
                                        // but non-numeric text throws and ends the whole
                                        // conversion with false.
                                        int id = Convert.ToInt32(xmlReader["Id"]);
                                        zone.mName = xmlReader["Name"];
                                        zone.mType = Convert.ToInt32(xmlReader["Type"]);
                                        zone.mColor = Convert.ToInt32(xmlReader["Color"]);
                                        // Keeps the new zone's own node list, so the Point
                                        // elements that follow append straight into it.
                                        curZonePoints = zone.mNodes;
                                        setting.mZone = zone;
                                        settings.Add(setting);
                                        // A duplicate Id still adds a second setting to the list,
                                        // but lookups by that Id only reach the first one.
                                        if (!dictId2Setting.ContainsKey(id))
                                        {
                                            dictId2Setting.Add(id, setting);
                                        }
                                    }
                                    break;
                                case "Point":
                                    NodeObj node = new NodeObj();
                                    node.mX = Convert.ToInt32(xmlReader["X"]);
                                    node.mY = Convert.ToInt32(xmlReader["Y"]);
                                    if (curZonePoints != null)
                                    {
                                        curZonePoints.Add(node);
                                    }
                                    break;
                                case "ZoneWidthCalibrationRect":
                                    {
                                        int id = Convert.ToInt32(xmlReader["Id"]);
                                        // Calibration for an unknown zone Id is ignored; this
                                        // break only leaves the switch, so reading goes on.
                                        if (!dictId2Setting.ContainsKey(id))
                                        {
                                            break;
                                        }
                                        CountingSetting setting = dictId2Setting[id];
                                        setting.mCalbration.L = Convert.ToInt32(xmlReader["L"]);
                                        setting.mCalbration.R = Convert.ToInt32(xmlReader["R"]);
                                        setting.mCalbration.T = Convert.ToInt32(xmlReader["T"]);
                                        setting.mCalbration.D = Convert.ToInt32(xmlReader["D"]);
                                    }
                                    break;
                                case "Event":
                                    {
                                        long id = Convert.ToInt32(xmlReader["Id"]);
                                    }
                                    break;
                                case "Rule":
                                    {
                                        int ruleType = Convert.ToInt32(xmlReader["RuleType"]);
                                        String ruleData = xmlReader["RuleData"];
                                        // RuleData is read as hex text: the first two characters
                                        // give the zone Id and characters 8 to 11 give the path
                                        // length. For example, a string starting 0A with 0064 at
                                        // offset 8 gives zone 10 and length 100. A shorter or null
                                        // RuleData throws, and the conversion returns false.
                                        int zoneId = Convert.ToInt32((ruleData.Substring(0, 2)), 16);
                                        int pathLen = Convert.ToInt32((ruleData.Substring(8, 4)), 16);
                                        if (dictId2Setting.ContainsKey(zoneId))
                                        {
                                            CountingSetting setting = dictId2Setting[zoneId];
                                            // A matching rule replaces the left and right
                                            // calibration bounds with a span from 0 to the path
                                            // length, overriding a calibration rectangle read
                                            // earlier; T and D keep their values.
                                            setting.mCalbration.L = 0;
                                            setting.mCalbration.R = pathLen;
                                        }
                                    }
                                    break;
                                // These elements are recognized but nothing in them is converted;
                                // any other element name is skipped as well.
                                case "CounterSettings":
                                    break;
                                case "Counter":
                                    break;
                                case "SubCounter":
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
