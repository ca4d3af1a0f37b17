/*
 * Serialises one site's analytic configuration into an XML document, built in fixed order from
 * constant templates and the SiteSettingItem, with the enable flags choosing which feature lists
 * appear. Zones are numbered across counting, intrusion, loitering and unattended object in that
 * order, and each event's rule names its zone by the same running index. Counting settings each
 * yield two events and two counters whose trigger ids point back at those events. Rule data is a
 * hex string whose byte length is written as RuleDataSize.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace com.garrarex.AnalyticMod
{
    class SiteSettingItemConverter
    {
        static string kRootHeader = "<Root schema_version=\"1.4\">\n" +
            "<ChannelSettings Enable=\"0\" EnableStb=\"0\" EnableAbObj=\"1\" EnableMovObj=\"1\" EnableCntLine=\"1\" EnableSmokeFire=\"0\" DetectionPoint=\"2\" TrackMode=\"surv\" MetadataFormat=\"631\" RetrigTime=\"5\" MeasurementUnits=\"1\" StatHoldonTime=\"60\" MinObjectArea=\"10\" AlarmDwell=\"2000\" FadeoutDwell=\"1000\" TotalLicenses=\"0\"></ChannelSettings>\n" +
            "<LicenseSettings TotalLicenses=\"0\"></LicenseSettings>\n";

        /// <summary>
        /// settingToXml fills this with InvariantCulture, so the decimal separator is always a
        /// period whatever the machine's locale.
        /// </summary>
        static string kCalibration = "<CalibrationSettings Mode=\"{0}\" TiltAngle=\"{1:0.000000}\" RollAngle=\"{2:0.000000}\" PanAngle=\"{3:0.000000}\" CamHeight=\"{4:0.000000}\" FOV=\"{5:0.000000}\"></CalibrationSettings>\n";

        static string kClassificationSettingsHeader = "<ClassificationSettings TotalClassifications=\"{0}\">\n";
        /// <summary>
        /// The area and speed thresholds get six decimals even though settingToXml passes whole
        /// numbers; for example, 12 prints as 12.000000.
        /// </summary>
        static string kClassificationSettingsContent = "<Classification Id=\"{0}\" Name=\"{1}\" Enable=\"{2}\" Position=\"{3}\">\n" +
                                                        "<Area LowerThreshold=\"{4:0.000000}\" UpperThreshold=\"{5:0.000000}\"></Area>\n" +
                                                        "<Speed LowerThreshold=\"{6:0.000000}\" UpperThreshold=\"{7:0.000000}\"></Speed>\n" +
                                                        "</Classification>\n";
        static string kClassificationSettingsFooter = "</ClassificationSettings>\n";

        static string kBIAsettings = "<BIASettings TotalBIASteams=\"4\" Enable=\"0\">\n" +
            "<BIAStream Id=\"0\" Name=\"first stream\" Enable=\"0\" DrawingFlags=\"268435714\" AlarmObjectColor=\"14696512\" NonAlarmObjectColor=\"16776960\" ObjectTextSize=\"0\" CounterTextSize=\"0\" SystemTextSize=\"1\"></BIAStream> \n" +
            "<BIAStream Id=\"1\" Name=\"second stream\" Enable=\"0\" DrawingFlags=\"268435714\" AlarmObjectColor=\"14696512\" NonAlarmObjectColor=\"16776960\" ObjectTextSize=\"0\" CounterTextSize=\"0\" SystemTextSize=\"1\"></BIAStream>\n" +
            "<BIAStream Id=\"2\" Name=\"snapshot\" Enable=\"0\" DrawingFlags=\"268435714\" AlarmObjectColor=\"14696512\" NonAlarmObjectColor=\"16776960\" ObjectTextSize=\"0\" CounterTextSize=\"0\" SystemTextSize=\"1\"></BIAStream>\n" +
            "<BIAStream Id=\"3\" Name=\"analogue output\" Enable=\"0\" DrawingFlags=\"268435714\" AlarmObjectColor=\"14696512\" NonAlarmObjectColor=\"16776960\" ObjectTextSize=\"0\" CounterTextSize=\"0\" SystemTextSize=\"1\"></BIAStream>\n" +
            "</BIASettings>\n";

        static string kTamperDetectionSetting = "<TamperDetectionSettings Enable=\"{0}\" AlarmTimeout=\"{1}\" FiredAreaThreshold=\"{2}\" LowLightEnable=\"{3}\"> </TamperDetectionSettings>\n";

        static string kPTZTrackingSettings = "<PTZTrackingSettings Enable=\"0\" HomePreset=\"1\" HomeTrackingOnly=\"0\" Return2Home=\"0\" Return2HomeTimeout=\"30\">\n" +
            "<AutoTracking Enable=\"0\" Profile=\"N/A\" MaxTrackingTime=\"60\" HoldonTime=\"5\" ManualOverride=\"1\" ManualOverrideTimeout=\"30\" TriggerbyRule=\"0\"></AutoTracking>\n" +
            "</PTZTrackingSettings>\n";

        static string kSceneChangeDetectionSettings = "<SceneChangeDetectionSettings Mode=\"1\" AlarmTimeout=\"1\" FiredAreaThreshold=\"50\"></SceneChangeDetectionSettings>\n";

        static string kRootFooter = "</Root>\n";
        static string kZoneHeader = "<ZoneSettings TotalZones=\"{0}\">\n";
        static string kZoneFooter = "</ZoneSettings>\n";
        static string kEventHeader = "<EventSettings TotalEvents=\"{0}\">\n";
        static string kEventFooter = "</EventSettings>\n";
        /// <summary>
        /// {3} (RuleDataSize) is the byte length of the hex string in {4}, at two hex characters
        /// per byte.
        /// </summary>
        static string kEventBody = "<Event Id=\"{0}\" Name=\"{1}\" Type=\"1\" NumRules=\"1\" Enable=\"1\">\n" +
                                    "<Rule Logic=\"1\" RuleType=\"{2}\" iTotalTrkObjs=\"0\" RuleDataSize=\"{3}\" RuleData=\"{4}\"></Rule>\n" +
                                  "</Event>\n";

        static string kCounterHeader = "<CounterSettings TotalCounters=\"{0}\">\n";
        static string kCounterFooter = "</CounterSettings>\n";
        /// <summary>
        /// {2} is the id of the event that triggers this counter; the point list is the same for
        /// every counter.
        /// </summary>
        static string kCounter = "<Counter Id=\"{0}\" Name=\"{1}\" Color=\"255\" Display=\"0\" Enable=\"1\" Result=\"0\" NumSubCounters=\"1\">\n" +
                                 "<Point X=\"386\" Y=\"861\"></Point>\n" +
                                 "<Point X=\"6939\" Y=\"861\"></Point>\n" +
                                 "<Point X=\"6939\" Y=\"7414\"></Point>\n" +
                                 "<Point X=\"386\" Y=\"7414\"></Point>\n" +
                                 "<Point X=\"386\" Y=\"861\"></Point>\n" +
                                 "<SubCounter Id=\"0\" Type=\"1\" TrigId=\"{2}\" Enable=\"1\"></SubCounter>\n" +
                                 "</Counter>\n";
        /// <summary>
        /// enables is indexed by the SiteSettingItem feature ids and needs an entry for each id
        /// read below.
        /// </summary>
        public static string settingToXml(SiteSettingItem siteSetting, bool[] enables)
        {
            bool useCounting = enables[SiteSettingItem.kCountingId];
            bool useIntrusion = enables[SiteSettingItem.kIntrusionId];
            bool useLoitering = enables[SiteSettingItem.kLoiteringId];
            bool useUnattendedObj = enables[SiteSettingItem.kUnattendedObjId];
            bool useTamper = enables[SiteSettingItem.kCountingId];

            StringBuilder configBuilder = new StringBuilder();

            List<CountingSetting> countingSettings = siteSetting.mCountingSettings;
            List<IntrusionSetting> intrusionSettings = siteSetting.mIntrusionSettings;
            List<LoiteringSetting> loiteringSettings = siteSetting.mLoiteringSettings;
            List<UnattendedObjSetting> unattendedObjSettings = siteSetting.mUnattendedObjSettings;
            TamperSetting tamperSetting = siteSetting.mTamerSetting;

            // Called before any zone is written, so the coordinates emitted below are read after
            // the setting is given a 65535 x 65535 base.
            siteSetting.setBasedValue(new Size(65535, 65535));

            // root header
            configBuilder.Append(kRootHeader);

            // zone settings
            {
                // zoneIdx runs across all four feature lists, so each zone id is unique in the
                // document.
                int zoneIdx = 0;

                // TotalZones must equal the number of Zone elements appended below, so this sum
                // uses the same enable checks as the loops.
                int zoneCount = 0;
                if(useCounting)
                {
                    zoneCount += countingSettings.Count;
                }
                if (useIntrusion)
                {
                    zoneCount += intrusionSettings.Count;
                }
                if (useLoitering)
                {
                    zoneCount += loiteringSettings.Count;
                }
                if (useUnattendedObj)
                {
                    zoneCount += unattendedObjSettings.Count;
                }
                configBuilder.AppendFormat(kZoneHeader, zoneCount);


                if(useCounting)
                {
                    for (int i = 0; i < countingSettings.Count; i++)
                    {
                        configBuilder.Append(zoneToXml(countingSettings[i].mZone, zoneIdx));
                        zoneIdx++;
                    }
                }

                if (useIntrusion)
                {
                    for (int i = 0; i < intrusionSettings.Count; i++)
                    {
                        configBuilder.Append(zoneToXml(intrusionSettings[i].mZone, zoneIdx));
                        zoneIdx++;
                    }
                }

                if (useLoitering)
                {
                    for (int i = 0; i < loiteringSettings.Count; i++)
                    {
                        configBuilder.Append(zoneToXml(loiteringSettings[i].mZone, zoneIdx));
                        zoneIdx++;
                    }
                }

                if (useUnattendedObj)
                {
                    for (int i = 0; i < unattendedObjSettings.Count; i++)
                    {
                        configBuilder.Append(zoneToXml(unattendedObjSettings[i].mZone, zoneIdx));
                        zoneIdx++;
                    }
                }

                configBuilder.Append(kZoneFooter);
            }
            
            // Event 
            {
                // eventIdx numbers the Event elements. ruleIdx advances once per setting in the
                // same order as zoneIdx, so it equals that setting's zone id and is passed as
                // zoneId. Example: two counting settings and one intrusion setting give zones 0, 1
                // and 2, counting events 0-1 and 2-3, and intrusion event 4 on zone 2.
                int eventIdx = 0;
                int ruleIdx = 0;
                int eventCount = 0;

                if (useCounting)
                {
                    // Each counting setting emits two events, one per direction.
                    eventCount += countingSettings.Count * 2;
                }
                if (useIntrusion)
                {
                    eventCount += intrusionSettings.Count;
                }
                if (useLoitering)
                {
                    eventCount += loiteringSettings.Count;
                }
                if (useUnattendedObj)
                {
                    eventCount += unattendedObjSettings.Count;
                }
                configBuilder.AppendFormat(kEventHeader, eventCount);


                if (useCounting)
                {
                    for (int i = 0; i < countingSettings.Count; i++)
                    {
                        string xml = countingEventToXml(countingSettings[i], eventIdx, ruleIdx);
                        configBuilder.Append(xml);
                        eventIdx += 2;
                        ruleIdx++;
                    }
                }

                if (useIntrusion)
                {
                    for (int i = 0; i < intrusionSettings.Count; i++)
                    {
                        string xml = intrusionEventToXml(intrusionSettings[i], eventIdx, ruleIdx, i);
                        configBuilder.Append(xml);
                        eventIdx++;
                        ruleIdx++;
                    }
                }

                if (useLoitering)
                {
                    for (int i = 0; i < loiteringSettings.Count; i++)
                    {
                        string xml = loiteringEventToXml(loiteringSettings[i], eventIdx, ruleIdx, i);
                        configBuilder.Append(xml);
                        eventIdx++;
                        ruleIdx++;
                    }
                }

                if (useUnattendedObj)
                {
                    for (int i = 0; i < unattendedObjSettings.Count; i++)
                    {
                        string xml = unattendedObjEventToXml(unattendedObjSettings[i], eventIdx, ruleIdx, i);
                        configBuilder.Append(xml);
                        eventIdx++;
                        ruleIdx++;
                    }
                }
                configBuilder.Append(kEventFooter);
            }

            {
                // Counters exist only for counting settings, two for each.
                int counterCount = 0;
                if(useCounting)
                {
                    counterCount = countingSettings.Count * 2;
                }
                configBuilder.AppendFormat(kCounterHeader, counterCount);

                // Counting events are written first, starting at 0, so counting setting i owns
                // events 2i and 2i+1. This loop repeats that numbering for the counter trigger
                // ids, so writing another feature's events before counting would break the match.
                int eventIdx = 0;
                int counterIdx = 0;
                for (int i = 0; i < counterCount / 2; i++)
                {
                    string xml = counterToXml(countingSettings[i], eventIdx, counterIdx);
                    configBuilder.Append(xml);
                    counterIdx += 2;
                    eventIdx += 2;
                }

                configBuilder.Append(kCounterFooter);
            }
            {
                Calibration calibration = siteSetting.mCalibration;
                int calibrationMode = 0;
                // The mode stays 0 unless calibration is on and at least one of intrusion,
                // loitering or unattended object is enabled. In that case a tilt at or above
                // Calibration.toRadian(31) selects 4 and a smaller tilt selects 3.
                bool enableClassification = useIntrusion || useLoitering || useUnattendedObj;
                if(calibration.mEnabled)
                {
                    if(enableClassification)
                    {
                        if (calibration.mTilt >= Calibration.toRadian(31))
                        {
                            calibrationMode = 4;
                        }
                        else
                        {
                            calibrationMode = 3;
                        }
                    }
                }
                // The angles go through Calibration.toDegree before formatting; the camera height
                // is written unconverted.
                configBuilder.AppendFormat(CultureInfo.InvariantCulture, kCalibration, calibrationMode,
                    Calibration.toDegree(calibration.mTilt), 
                    Calibration.toDegree(calibration.mRoll), 
                    Calibration.toDegree(calibration.mPan), 
                    calibration.mHeight, 
                    Calibration.toDegree(calibration.mFov));

                // classification settting
                List<ClassObj> classObjs = calibration.mClassObjs;
                int classCount = classObjs.Count;
                configBuilder.AppendFormat(kClassificationSettingsHeader, classCount);
                for (int i = 0; i < classCount; i++)
                {
                    ClassObj classObj = classObjs[i];
                    // Areas are multiplied by 10 and truncated, so 1.25 becomes 12; speeds are
                    // only truncated, so 7.9 becomes 7.
                    int areaLowTh = (int)(classObj.mAreaLowTh * 10);
                    int areaHighTh = (int)(classObj.mAreaHighTh * 10);
                    int speedLowTh = (int)classObj.mSpeedLowTh;
                    int speedHighTh = (int)classObj.mSpeedHighTh;

                    // Each class uses its list position as both Id and Position, is always
                    // enabled, and is named class0, class1 and so on.
                    configBuilder.AppendFormat(CultureInfo.InvariantCulture, kClassificationSettingsContent, i, "class" + i, 1, i,
                        areaLowTh, areaHighTh, speedLowTh, speedHighTh);
                }
                configBuilder.AppendFormat(kClassificationSettingsFooter);
            }

            // BIAsetting
            configBuilder.Append(kBIAsettings);

            // Tamper
            bool enableTamperDetection = tamperSetting.mEnable;
            // Driven by the tamper setting's own mEnable flag; the enables array plays no part in
            // this section.
            configBuilder.AppendFormat(kTamperDetectionSetting, enableTamperDetection ? "1" : "0", tamperSetting.mDuration, tamperSetting.mScnArea, tamperSetting.mEnableLightOnOffSup ? "1" : "0");


            configBuilder.Append(kPTZTrackingSettings);

            configBuilder.Append(kSceneChangeDetectionSettings);

            // root footer
            configBuilder.Append(kRootFooter);

            return configBuilder.ToString();
        }


        /// <summary>
        /// Emits one Zone with its points. id must be the running index settingToXml assigns,
        /// because events refer to zones by that number.
        /// </summary>
        public static string zoneToXml(ZoneObj zone, int id)
        {
            StringBuilder configBuilder = new StringBuilder();

            List<NodeObj> nodes = zone.mNodes;
            int totalNode = nodes.Count;
            // Region zones are closed polygons: the first point is repeated at the end and counted
            // in TotalPoints, so a four-node region reports 5. A region needs at least one node,
            // since nodes[0] is read.
            if(zone.mType == ZoneObj.kTypeRegion)
            {
                // Close region
                totalNode += 1;
            }
            // SecurityElement.Escape replaces quotes, ampersands and angle brackets in the name,
            // so it cannot break the attribute.
            configBuilder.AppendFormat("<Zone Id=\"{0}\" Name=\"{1}\" Type=\"1\" Style=\"{2}\" Color=\"{3}\" Display=\"0\" Enable=\"1\" TotalPoints=\"{4}\">\n", 
                                        id, System.Security.SecurityElement.Escape(zone.mName), zone.mType, zone.mColor, totalNode);

            for(int i = 0; i < zone.mNodes.Count; i++)
            {
                NodeObj node = nodes[i];
                configBuilder.AppendFormat("<Point X=\"{0}\" Y=\"{1}\"></Point>\n", node.mX, node.mY);
            }

            if (zone.mType == ZoneObj.kTypeRegion)
            {
                // Close region
                NodeObj node = nodes[0];
                configBuilder.AppendFormat("<Point X=\"{0}\" Y=\"{1}\"></Point>\n", node.mX, node.mY);
            }

            configBuilder.Append("</Zone>\n");

            return configBuilder.ToString();
        }

        /// <summary>
        /// Writes two events for one counting setting, one per direction, sharing the same zone and
        /// rule data. eventId and eventId + 1 must stay consecutive, because counterToXml triggers
        /// on both.
        /// </summary>
        public static string countingEventToXml(CountingSetting countingSetting, int eventId, int zoneId)            
        {
            StringBuilder configBuilder = new StringBuilder();
            int ruleOption = 0;
            // 12 is the rule data length in bytes: the hex string built below has 24 characters.
            ruleOption += 12;

            // The width is written as two bytes, low byte first, so it must fit in 0..65535, and
            // zoneId must stay below 256. Example: zone 3, width 300 (hex 012C) and shadow cancel
            // on give 030000002C01000001000000.
            string depth = string.Format("{0:X4}", countingSetting.mCalbration.getWidth());

            //zone,limit,trigger,pad2,
            //pad2,trigger_prop,pad3,pad3,
            //trigger_delay,trigger_count,trigger_hold_time,pad6,
            //pad6,pad6,shadow,pad1
            string ruleData = string.Format("{0:X2}000000{1}{2}00000{3}000000", 
                zoneId, depth.Substring(2, 2), depth.Substring(0, 2), countingSetting.mIsShadowCancel ? 1 : 0);

            // mId is zero-padded to two digits; for example, 3 becomes 03Counting-DirA.
            string ruleInName = string.Format("{0:00}Counting-DirA", countingSetting.mId);
            string ruleOutName = string.Format("{0:00}Counting-DirB", countingSetting.mId);

            configBuilder.AppendFormat(kEventBody, eventId, ruleInName, 13, ruleOption, ruleData);
            configBuilder.AppendFormat(kEventBody, eventId + 1, ruleOutName, 14, ruleOption, ruleData);

            return configBuilder.ToString();
        }

        public static string intrusionEventToXml(IntrusionSetting intrusionSetting, int eventId, int zoneId, int intrusionId)
        {
            StringBuilder configBuilder = new StringBuilder();
            // Four bytes of rule data: the zone id byte followed by three zero bytes.
            int ruleOption = (1 << 2);


            // zone,limit,trigger,pad2
            string ruleData = string.Format("{0:X2}000000", zoneId);

            // Named by position in the intrusion list rather than by a setting id; for example, 0
            // becomes 00Intrusion.
            string ruleName = string.Format("{0:00}Intrusion", intrusionId);

            configBuilder.AppendFormat(kEventBody, eventId, ruleName, 1, ruleOption, ruleData);

            return configBuilder.ToString();
        }

        public static string loiteringEventToXml(LoiteringSetting loiteringSetting, int eventId, int zoneId, int loiteringId)
        {
            StringBuilder configBuilder = new StringBuilder();
            // Eight bytes of rule data: zone id, three zero bytes, the loitering time, then three
            // zero bytes. The time must be 0..255 to keep two hex digits and match the declared
            // length.
            int ruleOption = (1 << 3);

            // zone,limit,trigger,pad2,
            // pad2,trigger_time,pad3,pad3
            string ruleData = string.Format("{0:X2}000000{1:X2}000000", zoneId, loiteringSetting.mTime);

            string ruleName = string.Format("{0:00}Loitering", loiteringId);

            configBuilder.AppendFormat(kEventBody, eventId, ruleName, 7, ruleOption, ruleData);

            return configBuilder.ToString();
        }

        public static string unattendedObjEventToXml(UnattendedObjSetting unattendedObjSetting, int eventId, int zoneId, int unattendedObjId)
        {
            StringBuilder configBuilder = new StringBuilder();
            // Same eight-byte layout as loitering, with the unattended object time in the fifth
            // byte.
            int ruleOption = (1 << 3);

            string ruleData = string.Format("{0:X2}000000{1:X2}000000", zoneId, unattendedObjSetting.mTime);

            string ruleName = string.Format("{0:00}UnattendedObj", unattendedObjId);

            configBuilder.AppendFormat(kEventBody, eventId, ruleName, 15, ruleOption, ruleData);

            return configBuilder.ToString();
        }

        /// <summary>
        /// Two counters per counting setting: In triggers on eventId and Out on eventId + 1. These
        /// match the DirA and DirB events that countingEventToXml writes with those ids.
        /// </summary>
        public static string counterToXml(CountingSetting countingSetting, int eventId, int counterId)
        {
            StringBuilder configBuilder = new StringBuilder();
            string prefix = string.Format("{0:00}Counting", countingSetting.mId);

            configBuilder.AppendFormat(kCounter, counterId, prefix + "In", eventId);
            configBuilder.AppendFormat(kCounter, counterId + 1, prefix + "Out", eventId + 1);

            return configBuilder.ToString();
        }
    }

}
