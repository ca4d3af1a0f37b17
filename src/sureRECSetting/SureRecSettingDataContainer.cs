/*
 * Holds the settings for one recorder: two typed datasets, one for manual recording rows and one
 * for schedule rows, plus capacity limits and per-resolution resource ratios. Static helpers read
 * single rows and find the lowest camera id unused in both datasets. SC_calcResource sums minimum
 * and maximum resource over a list of recording infos, and SC_getNXRSiteRecordingInfoList turns
 * both datasets into that kind of list. The list holds manual entries first, then schedule
 * entries, then disabled entries for every unused camera index. The ratio dictionary is built
 * once, on first read, from the three ratio fields, so those fields must be set before
 * ResolutionResourceRatios is first read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GarraRex.Objects;
using VV.Recording.sureRECSetting;

namespace sureRECSetting
{
    /// <summary>
    /// Data for a single sureRec. Either video manager or enterprise manager needs to keep a list of it.
    /// </summary>
    public class SureRecSettingDataContainer
    {
        public int m_sRecId;

        /// <summary>
        /// Sure-REC name, if it is not empty, it is Sure-REC instead of NX-RR,
        /// and the IP is Sure-REC IP.
        /// </summary>
        public string m_sRecName = "";

        /// <summary>
        /// Url of this binding NX-RR server.
        /// </summary>
        public string m_url = "";

        public SRecLicense m_sRecLicense;
        public int m_maxCam;

        /// <summary>
        /// The max frame rate of MX camera. NX-RR only has 100fps per camera. This frame rate is the total frame rate of 4 MX cameras.
        /// </summary>
        public int m_maxFrameRateMX;

        /// <summary>
        /// The max frame rate of NX camera.
        /// </summary>
        public int m_maxFrameRateNX;

        /// <summary>
        /// The max frame rate of ONVIF camera.
        /// </summary>
        public int m_maxFrameRateONVIF;

        /// <summary>
        /// The three ratio fields default to 1 and are read only when ResolutionResourceRatios
        /// builds its dictionary. The HD value is also used for WQHD and D4K. Changes made after
        /// the first read of the property do not reach the cached dictionary.
        /// </summary>
        public int m_frameResourceRatioQuad = 1;
        public int m_frameResourceRatioStandard = 1;
        public int m_frameResourceRatioHD = 1;
        /// <summary>
        /// Lazily built cache behind ResolutionResourceRatios; it stays null until the property is
        /// first read.
        /// </summary>
        private Dictionary<NXRRecordingResolution, int> m_resolutionResourceRatios;
        public bool m_isSRecConnected;
        public bool m_isSRecAuthorized;

        /// <summary>
        /// Manual and schedule rows are kept in separate datasets. Camera ids and URLs are checked
        /// across both, so a camera id taken in either one counts as occupied.
        /// </summary>
        public SureRecDataSet m_sRecManualDataSet;
        public SureRecDataSet m_sRecScheduleDataSet;

        /// <summary>
        /// Creates both datasets and names them. The property setup sits between BeginInit and
        /// EndInit, following the ISupportInitialize pattern for batched initialization.
        /// </summary>
        public SureRecSettingDataContainer()
        {
            m_sRecManualDataSet = new SureRecDataSet();
            m_sRecScheduleDataSet = new SureRecDataSet();

            ((System.ComponentModel.ISupportInitialize)(this.m_sRecManualDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sRecScheduleDataSet)).BeginInit();

            m_sRecManualDataSet.DataSetName = "ManualDataSet";
            // IncludeSchema makes the serialized dataset carry its schema along with the data.
            m_sRecManualDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            m_sRecScheduleDataSet.DataSetName = "ScheduleDataSet";
            m_sRecScheduleDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            ((System.ComponentModel.ISupportInitialize)(this.m_sRecManualDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sRecScheduleDataSet)).EndInit();
        }

        /// <summary>
        /// Maps Quad to the Quad ratio, Full to the Standard ratio, and HD, WQHD and D4K all to the
        /// HD ratio. For example, Quad=1, Standard=2 and HD=4 give D4K a ratio of 4. The same
        /// dictionary instance is returned on every call, so a caller that edits it changes the
        /// shared copy.
        /// </summary>
        public Dictionary<NXRRecordingResolution, int> ResolutionResourceRatios
        {
            get
            {
                if (m_resolutionResourceRatios == null)
                {
                    m_resolutionResourceRatios = new Dictionary<NXRRecordingResolution, int>();
                    m_resolutionResourceRatios.Add(NXRRecordingResolution.Quad, m_frameResourceRatioQuad);
                    m_resolutionResourceRatios.Add(NXRRecordingResolution.Full, m_frameResourceRatioStandard);
                    m_resolutionResourceRatios.Add(NXRRecordingResolution.HD, m_frameResourceRatioHD);
                    m_resolutionResourceRatios.Add(NXRRecordingResolution.WQHD, m_frameResourceRatioHD);
                    m_resolutionResourceRatios.Add(NXRRecordingResolution.D4K, m_frameResourceRatioHD);
                }

                return m_resolutionResourceRatios;
            }
        }

        /// <summary>
        /// Reads the frame-size name stored in row rowNum and maps it to the enum through
        /// SureRecTools. rowNum must be a valid row index, and the cell must hold a string, because
        /// the cast throws on DBNull.
        /// </summary>
        public static NXRRecordingResolution SC_getTableManualFrameSize(SureRecDataSet.TableRecordingDataTable recTable, int rowNum)
        {
            System.Data.DataRow row = recTable.Rows[rowNum];
            string frameSizeName = (string)row[recTable.ColFrameSizeColumn];
            return SureRecTools.SC_name2FrameSize(frameSizeName);
        }

        /// <summary>
        /// Same as SC_getTableManualFrameSize, but reads the frame-rate column and converts it with
        /// SC_name2FrameRate.
        /// </summary>
        public static NXRRecordingFrameRate SC_getTableManualFrameRate(SureRecDataSet.TableRecordingDataTable recTable, int rowNum)
        {
            System.Data.DataRow row = recTable.Rows[rowNum];
            string frameRateName = (string)row[recTable.ColFrameRateColumn];
            return SureRecTools.SC_name2FrameRate(frameRateName);
        }

        /// <summary>
        /// Returns the lowest id from 0 to maxCam-1 that neither dataset reports as occupied. It
        /// returns -1 when every id is taken or maxCam is zero or negative. For example, with
        /// maxCam 4, manual using 0 and 2 and schedule using 1, the result is 3.
        /// </summary>
        public static int SC_findFreeId(SureRecDataSet manualDataSet, SureRecDataSet scheduleDataSet, int maxCam)
        {
            for (int i = 0; i < maxCam; i++)
            {
                if (manualDataSet.SS_isIdOccupied(i))
                {
                    continue;
                }

                if (scheduleDataSet.SS_isIdOccupied(i))
                {
                    continue;
                }


                return i;
            }

            return -1;
        }

        /// <summary>
        /// Use the recording info list to calc the resource of the sureRec.
        /// </summary>
        public static bool SC_calcResource(
            List<NXRSiteRecordingInfo> recInfoList,
            Dictionary<NXRRecordingResolution, int> resolutionResourceRatios,
            ref int minTotalRes,
            ref int maxTotalRes,
            NXRRecordingFrameRate maxAllowableFRateMX,
            NXRRecordingFrameRate maxAllowableFRateNX,
            NXRRecordingFrameRate maxAllowableFRateONVIF,
            Dictionary<string, int> individualResource)
        {
            // One parser is reused for every scheduled entry and is cleared before each one.
            ScheduleParser parser = new ScheduleParser();
            // Only minTotalRes is reset here. maxTotalRes keeps the value passed in, and each
            // entry's maximum is added to it.
            minTotalRes = 0;

            foreach (var recInfo in recInfoList)
            {
                //Align the schedule frame rate to max fps.

                NXRRecordingFrameRate maxAllowableFRate = default(NXRRecordingFrameRate);
                // The transmitter type picks the frame-rate cap. MX, MXC, MP, MP4 and MP8 use the
                // MX cap, NX uses the NX cap, and ONVIF and MQ use the ONVIF cap. Any other type
                // keeps default(NXRRecordingFrameRate).
                if ((recInfo.TransmitterType == TxerTypes.MX)
                    || (recInfo.TransmitterType == TxerTypes.MXC)
                    || (recInfo.TransmitterType == TxerTypes.MP)
                    || (recInfo.TransmitterType == TxerTypes.MP4)
                    || (recInfo.TransmitterType == TxerTypes.MP8)
                    )
                {
                    maxAllowableFRate = maxAllowableFRateMX;
                }
                else if (recInfo.TransmitterType == TxerTypes.NX)
                {
                    maxAllowableFRate = maxAllowableFRateNX;
                }
                else if ((recInfo.TransmitterType == TxerTypes.ONVIF)
                    || (recInfo.TransmitterType == TxerTypes.MQ))

                {
                    maxAllowableFRate = maxAllowableFRateONVIF;
                }


                // For a manual entry with Auto frame rate, the minimum contribution is 0 and the
                // maximum is the cost at the type's cap. With a fixed rate, both the minimum and
                // the maximum get the cost at that rate. For example, a fixed-rate cost of 6 adds
                // 6 to both totals, while Auto adds 0 to the minimum and the cap cost to the
                // maximum.
                if (recInfo.RecordingType == NXRRecordingType.Manual)
                {
                     int minRes = 0;
                     int maxRes = 0;

                    int minResPerCam = 0;
                    
                    NXRRecordingResolution res = recInfo.RecResolution;
                    NXRRecordingFrameRate rec = recInfo.RecFrameRate;

                    if (rec == NXRRecordingFrameRate.Auto)
                    {
                        maxRes = SureRecTools.SC_calcResource(recInfo.RecResolution, maxAllowableFRate, resolutionResourceRatios);
                    }
                    else
                    {
                        minResPerCam = SureRecTools.SC_calcResource(res, rec, resolutionResourceRatios);
                        maxRes = minResPerCam;
                    }
                    minRes = minRes + minResPerCam;

                    minTotalRes = minTotalRes + minRes;
                    maxTotalRes = maxTotalRes + maxRes;

                }
                else if (recInfo.RecordingType == NXRRecordingType.Schedule)
                {
                    int minRes = 0;
                    int maxRes = 0;
                    // A scheduled entry with a null or empty schedule list adds 0 to both totals.
                    if ((recInfo.SiteCamSchedule.NXRScheduleList == null) || (recInfo.SiteCamSchedule.NXRScheduleList.Count == 0))
                    {
                        minRes = 0;
                    }
                    else
                    {
                        // Clearing the parser keeps the previous entry's schedule lines out of
                        // this entry's peak.
                        parser.SP_clear();
                        foreach (string line in recInfo.SiteCamSchedule.NXRScheduleList)
                        {
                            parser.SP_addScheduleList(line);
                        }

                        // The parser works out the entry's peak minimum and maximum resource from
                        // its schedule lines, the ratios, the type cap and the event frame rate.
                        parser.SP_getTopResource(resolutionResourceRatios, maxAllowableFRate, recInfo.EventRecFrameRate, ref minRes, ref maxRes);
                    }

                    minTotalRes = minTotalRes + minRes;
                    maxTotalRes = maxTotalRes + maxRes;

                }


            }

            // The result is true on every path, so the totals in the ref parameters carry the real
            // output.
            return true;
        }

        /// <summary>
        /// Scans only the schedule dataset for rows whose schedule string is empty. On the first
        /// such row a Normal result becomes EmptySchedule, and the URL of that row and every later
        /// empty row is appended to urls. Because result and urls are passed by ref, repeated calls
        /// over several containers build one combined result. For example, rows with schedules "",
        /// "x", "" give EmptySchedule with the first and third URLs.
        /// </summary>
        public CheckResult SC_checkEntries(ref List<string> urls, ref CheckResult result)
        {
            var t = m_sRecScheduleDataSet.TableRecording;
            var rows = t.Rows;
            for (int i = 0; i < rows.Count; i++)
            {
                object str = rows[i][t.ColSchStringColumn];

                if ((str == null) || ((string)str).Equals(""))
                {
                    if (result == CheckResult.Normal)
                    {
                        result = CheckResult.EmptySchedule;
                    }

                    if (result == CheckResult.EmptySchedule)
                    {
                        urls.Add((string)rows[i][t.ColUrlColumn]);
                    }

                }
            }
            

            return result;
        }

        /// <summary>
        /// Use check result to indicate the check status. If result is normal, there is no error.
        /// </summary>
        public enum CheckResult
        {
            Normal = 0,
            EmptySchedule = -1
        }

        /// <summary>
        /// Convert manual dataset and schedule dataset to NXRSiteRecordingInfo list.
        /// When configs are empty, populate a default empty recinfo in the list, so the sureREC will clear all configs.
        /// </summary>
        public static List<NXRSiteRecordingInfo> SC_getNXRSiteRecordingInfoList(
            int nxrId
            ,int sRecMaxCam
            , SureRecDataSet m_sRecManualDataSet
            , SureRecDataSet m_sRecScheduleDataSet
            , CamListDataSet camListDataSet)
        {
            // Entries are added in a fixed order: manual rows, then schedule rows, then padding
            // for unused camera indexes.
            List<NXRSiteRecordingInfo> settings = new List<NXRSiteRecordingInfo>();

            // Keep the ids in cam id list
            List<int> packedCamIdList = new List<int>();

            // Every manual row becomes one entry with RecordingType Manual and RecEnable
            // ManualRecording.
            DataRowCollection rows = m_sRecManualDataSet.TableRecording.Rows;

            for (int i = 0; i < rows.Count; i++)
            {
                NXRSiteRecordingInfo recEntry = new NXRSiteRecordingInfo();
                System.Data.DataRow row = rows[i];

                string url = (string)row[m_sRecManualDataSet.TableRecording.ColUrlColumn];

                // The converted URL serves as both the key for the site lookup and the value
                // stored as NXRIP.
                string ip = SureRecTools.SC_convertRawUrlToUrl(url);

                int siteId = -1;
                // When camListDataSet is null, siteId stays -1, so every row takes the branch that
                // copies connection details from the row.
                if (camListDataSet != null)
                {
                    siteId = camListDataSet.CS_getSiteIdByUrl(ip);
                }
                // A row matched to a site gets only its site id and IP here. Credentials,
                // transmitter type and serial number are copied from the row only when no site
                // matches, and IsSiteIDNull records which case applied.
                if (siteId >= 0)
                {
                    recEntry.SiteID = siteId;
                    recEntry.IsSiteIDNull = false;
                    
                    recEntry.NXRIP = ip;
                    
                }
                else
                {
                    recEntry.SiteID = -1;
                    recEntry.NXRIP = ip;
                    recEntry.NXRPassword = (string)row[m_sRecManualDataSet.TableRecording.ColPwdColumn];
                    recEntry.NXRUserName = (string)row[m_sRecManualDataSet.TableRecording.ColUsrNameColumn];
                    recEntry.TransmitterType = SureRecTools.SC_name2ServerType((string)row[m_sRecManualDataSet.TableRecording.ColServerColumn]);
                    if (recEntry.ManualRecordingType == null)
                    {
                        recEntry.ManualRecordingType = new ManualRecEventType();
                    }
                    recEntry.ManualRecordingType.SetManualEventTypeMask((string)row[m_sRecManualDataSet.TableRecording.ColManualRecSubTypeColumn]);
                    recEntry.NXRSerialNum = (string)row[m_sRecManualDataSet.TableRecording.ColSerialNumColumn];
                    recEntry.IsSiteIDNull = true;
                }
                


                recEntry.NXR_ID = nxrId;

                recEntry.RecFrameRate = SureRecTools.SC_name2FrameRate((string)row[m_sRecManualDataSet.TableRecording.ColFrameRateColumn]);
                recEntry.RecResolution = SureRecTools.SC_name2FrameSize((string)row[m_sRecManualDataSet.TableRecording.ColFrameSizeColumn]);
                recEntry.RecordingType = NXRRecordingType.Manual;

                // The manual sub-type mask is applied for every row, whichever branch was taken
                // above.
                if (recEntry.ManualRecordingType == null)
                {
                    recEntry.ManualRecordingType = new ManualRecEventType();
                }

                recEntry.ManualRecordingType.SetManualEventTypeMask((string)row[m_sRecManualDataSet.TableRecording.ColManualRecSubTypeColumn]);

                // Always recording.
                recEntry.RecEnable = NXRRecordingEnableType.ManualRecording;

                // The id column is parsed with Convert.ToInt16. A non-numeric string throws
                // FormatException, and a value outside the Int16 range throws OverflowException.
                recEntry.NXRCamIndex = Convert.ToInt16(
                    (string)row[m_sRecManualDataSet.TableRecording.ColIdColumn]);

                string scheduleLinear = (string)row[m_sRecManualDataSet.TableRecording.ColSchStringColumn];
                // The linear schedule string is split into a list even for manual rows.
                recEntry.SiteCamSchedule.NXRScheduleList = ScheduleParser.SP_convertLinear2List(scheduleLinear);

                // Recording the camera index here lets SC_addEmptyRecInfo skip it when padding.
                packedCamIdList.Add(recEntry.NXRCamIndex);
                settings.Add(recEntry);


                recEntry.EventRecFrameRate = SureRecTools.SC_name2FrameRate(
                    (string)row[m_sRecManualDataSet.TableRecording.ColOnEventFrameRateColumn]);

                recEntry.EventRecResolution = SureRecTools.SC_name2FrameSize(
                    (string)row[m_sRecManualDataSet.TableRecording.ColOnEventFrameSizeColumn]);

                // The event and motion extension values are parsed with Convert.ToInt16 and throw
                // on the same inputs as the id column.
                recEntry.EventRecordingExtention = Convert.ToInt16(
                    (string)row[m_sRecManualDataSet.TableRecording.ColOnEventRecExtColumn]);

                recEntry.MotionRecFrameRate = SureRecTools.SC_name2FrameRate(
                    (string)row[m_sRecManualDataSet.TableRecording.ColOnMotionFrameRateColumn]);

                recEntry.MotionRecResolution = SureRecTools.SC_name2FrameSize(
                    (string)row[m_sRecManualDataSet.TableRecording.ColOnMotionFrameSizeColumn]);

                recEntry.MotionRecordingExtention = Convert.ToInt16(
                    (string)row[m_sRecManualDataSet.TableRecording.ColOnMotionRecExtColumn]);
                
                recEntry.ConfigurationName = (string)row[m_sRecManualDataSet.TableRecording.ColConfigurationNameColumn];
                // The codec and quality names go through SureRecTools converters; the profile and
                // stream values are copied as raw strings.
                recEntry.VideoCodec = SureRecTools.SC_videoCodecName2Int((string)row[m_sRecManualDataSet.TableRecording.ColVideoCodecColumn]);
                recEntry.VideoCodecProfile = (string)row[m_sRecManualDataSet.TableRecording.ColVideoCodecProfileColumn];
                recEntry.VideoQuality = SureRecTools.SC_name2VideoQuality((string)row[m_sRecManualDataSet.TableRecording.ColVideoQualityColumn]);
                recEntry.VideoStream = (string)row[m_sRecManualDataSet.TableRecording.ColVideoStreamColumn];
            }

            // Schedule rows go through the same steps as manual rows, but get RecordingType
            // Schedule and RecEnable ScheduleRecording.
            var scheduleRows = m_sRecScheduleDataSet.TableRecording.Rows;
            for (int i = 0; i < scheduleRows.Count; i++)
            {
                NXRSiteRecordingInfo recEntry = new NXRSiteRecordingInfo();
                System.Data.DataRow row = scheduleRows[i];

                string url = (string)row[m_sRecScheduleDataSet.TableRecording.ColUrlColumn];

                string ip = SureRecTools.SC_convertRawUrlToUrl(url);

                int siteId = -1;
                if (camListDataSet != null)
                {
                    siteId = camListDataSet.CS_getSiteIdByUrl(ip);
                }
                // Unlike the manual loop, a row matched to a site leaves NXRIP unset here; it is
                // assigned only when no site matches.
                if (siteId >= 0)
                {
                    recEntry.SiteID = siteId;
                    recEntry.IsSiteIDNull = false;
                }
                else
                {
                    recEntry.SiteID = -1;
                    recEntry.NXRIP = ip;
                    recEntry.NXRPassword = (string)row[m_sRecScheduleDataSet.TableRecording.ColPwdColumn];
                    recEntry.NXRUserName = (string)row[m_sRecScheduleDataSet.TableRecording.ColUsrNameColumn];
                    recEntry.TransmitterType = SureRecTools.SC_name2ServerType((string)row[m_sRecScheduleDataSet.TableRecording.ColServerColumn]);
                    recEntry.NXRSerialNum = (string)row[m_sRecScheduleDataSet.TableRecording.ColSerialNumColumn];
                    recEntry.IsSiteIDNull = true;
                }

                recEntry.NXR_ID = nxrId;

                recEntry.RecFrameRate = SureRecTools.SC_name2FrameRate((string)row[m_sRecScheduleDataSet.TableRecording.ColFrameRateColumn]);
                recEntry.RecResolution = SureRecTools.SC_name2FrameSize((string)row[m_sRecScheduleDataSet.TableRecording.ColFrameSizeColumn]);
                recEntry.RecordingType = NXRRecordingType.Schedule;

                if (recEntry.ManualRecordingType == null)
                {
                    recEntry.ManualRecordingType = new ManualRecEventType();
                }

                recEntry.ManualRecordingType.SetManualEventTypeMask((string)row[m_sRecScheduleDataSet.TableRecording.ColManualRecSubTypeColumn]);

                recEntry.RecEnable = NXRRecordingEnableType.ScheduleRecording;

                // The schedule id is parsed with the same Convert.ToInt16 rules as the manual id.
                recEntry.NXRCamIndex = Convert.ToInt16(
                    (string)row[m_sRecScheduleDataSet.TableRecording.ColIdColumn]);

                string scheduleLinear = (string)row[m_sRecScheduleDataSet.TableRecording.ColSchStringColumn];
                recEntry.SiteCamSchedule.NXRScheduleList = ScheduleParser.SP_convertLinear2List(scheduleLinear);

                // Schedule camera indexes join the manual ones, so padding skips ids used by
                // either dataset.
                packedCamIdList.Add(recEntry.NXRCamIndex);
                settings.Add(recEntry);


                recEntry.EventRecFrameRate = SureRecTools.SC_name2FrameRate(
                    (string)row[m_sRecScheduleDataSet.TableRecording.ColOnEventFrameRateColumn]);

                recEntry.EventRecResolution = SureRecTools.SC_name2FrameSize(
                    (string)row[m_sRecScheduleDataSet.TableRecording.ColOnEventFrameSizeColumn]);

                recEntry.EventRecordingExtention = Convert.ToInt16(
                    (string)row[m_sRecScheduleDataSet.TableRecording.ColOnEventRecExtColumn]);

                recEntry.MotionRecFrameRate = SureRecTools.SC_name2FrameRate(
                    (string)row[m_sRecScheduleDataSet.TableRecording.ColOnMotionFrameRateColumn]);

                recEntry.MotionRecResolution = SureRecTools.SC_name2FrameSize(
                    (string)row[m_sRecScheduleDataSet.TableRecording.ColOnMotionFrameSizeColumn]);

                recEntry.MotionRecordingExtention = Convert.ToInt16(
                    (string)row[m_sRecScheduleDataSet.TableRecording.ColOnMotionRecExtColumn]);
                
                recEntry.ConfigurationName = (string)row[m_sRecScheduleDataSet.TableRecording.ColConfigurationNameColumn];
                recEntry.VideoCodec = SureRecTools.SC_videoCodecName2Int((string)row[m_sRecScheduleDataSet.TableRecording.ColVideoCodecColumn]);
                recEntry.VideoCodecProfile = (string)row[m_sRecScheduleDataSet.TableRecording.ColVideoCodecProfileColumn];
                recEntry.VideoQuality = SureRecTools.SC_name2VideoQuality((string)row[m_sRecScheduleDataSet.TableRecording.ColVideoQualityColumn]);
                recEntry.VideoStream = (string)row[m_sRecScheduleDataSet.TableRecording.ColVideoStreamColumn];
            }


            // Padding runs only for a positive camera count. With zero or less, the list holds
            // only the entries taken from the datasets.
            if (sRecMaxCam > 0)
            {
                // Add empty recording info
                // Send an empty recinfo to the sureREC will clear the configs on the unused cam.
                SC_addEmptyRecInfo(nxrId, sRecMaxCam, settings, packedCamIdList);
            }


            return settings;
        }

        /// <summary>
        /// Populate a default empty recording info in the list parameter.
        /// This function is to make NXR clears all configs on the unused cam.
        /// </summary>
        private static void SC_addEmptyRecInfo(int nxrId, int sRecMaxCam, List<NXRSiteRecordingInfo> settings, List<int>packedCamIdList)
        {
            // Each index from 0 to sRecMaxCam-1 that is missing from packedCamIdList gets one
            // disabled entry. For example, with sRecMaxCam 4 and used ids {0, 2}, entries for 1
            // and 3 are appended. Used ids at or above sRecMaxCam have no effect.
            int maxCount = (sRecMaxCam);

            for (int i = 0; i < maxCount; i++)
            {
                bool isCamIdExist = false;
                // This is a linear search of the used ids for each index, so the cost grows with
                // the camera count times the number of used ids.
                foreach (int camId in packedCamIdList)
                {
                    if (i == camId)
                    {
                        isCamIdExist = true;
                        break;
                    }
                }

                if (isCamIdExist)
                {
                    // Skip non-empty configs.
                    continue;
                }

                // The placeholder carries NX type, x25 rate, Quad size and Manual recording type
                // with empty credentials. Its RecEnable is Disable.
                NXRSiteRecordingInfo emptyInfo = new NXRSiteRecordingInfo();
                emptyInfo.NXRCamIndex = i;
                emptyInfo.NXR_ID = nxrId;
                emptyInfo.SiteID = -1;
                emptyInfo.NXRIP = "";
                emptyInfo.NXRPassword = "";
                emptyInfo.NXRUserName = "";
                emptyInfo.TransmitterType = TxerTypes.NX;
                emptyInfo.NXRSerialNum = "";
                emptyInfo.IsSiteIDNull = true;
                emptyInfo.RecFrameRate = NXRRecordingFrameRate.x25;
                emptyInfo.RecResolution = NXRRecordingResolution.Quad;
                emptyInfo.RecordingType = NXRRecordingType.Manual;

                emptyInfo.RecEnable = NXRRecordingEnableType.Disable;


                // The schedule list is set to an empty list rather than left null.
                emptyInfo.SiteCamSchedule.NXRScheduleList = new List<string>();

                settings.Add(emptyInfo);
            }

            return;
        }
        /// <summary>
        /// A URL counts as present if SS_findRowByUrl finds it in either dataset.
        /// </summary>
        public bool SC_isUrlExist(string url)
        {
            return ((m_sRecManualDataSet.SS_findRowByUrl(url) != null) || (m_sRecScheduleDataSet.SS_findRowByUrl(url) != null));
        }


        public bool SC_isUrlInManual(string url)
        {
            // DataRowCollection.Find searches by the table's primary key, so this matches only
            // when the key column holds url.
            System.Data.DataRow manualRecRow = m_sRecManualDataSet.TableRecording.Rows.Find(url);
            if (manualRecRow != null)
            {
                return true;
            }

            return false;
        }

        public bool SC_isUrlInSchedule(string url)
        {
            // Same primary-key lookup as SC_isUrlInManual, run against the schedule dataset.
            System.Data.DataRow scRecRow = m_sRecScheduleDataSet.TableRecording.Rows.Find(url);

            if (scRecRow != null)
            {
                return true;
            }

            return false;
        }

        public void SC_setRequireUpdate()
        {
            return;
        }


        public bool SC_isUpdateRequired()
        {
            return false;
        }
    }
}
