using System;
using System.Collections.Generic;
using CommonClass;
using GarraRex.Objects;

namespace sureRECSetting
{
    /// <summary>
    /// A camera's schedule as the setting tables keep it: one linear string holding the sureREC's
    /// schedule entries ("start,end,fps,res,type", start and end in units of the week) joined by
    /// ';'. The parser also totals the recording resource a schedule needs at its busiest moment.
    /// </summary>
    public class ScheduleParser
    {
        public const char SEPARATOR = ';';

        private List<string> m_scheduleList = new List<string>();

        public static string SP_convertList2Linear(IEnumerable<string> scheduleList)
        {
            if (scheduleList == null)
            {
                return "";
            }
            List<string> entries = new List<string>();
            foreach (string entry in scheduleList)
            {
                if (!string.IsNullOrEmpty(entry))
                {
                    entries.Add(entry);
                }
            }
            return string.Join(SEPARATOR.ToString(), entries.ToArray());
        }

        public static List<string> SP_convertLinear2List(string linear)
        {
            List<string> scheduleList = new List<string>();
            if (linear != null)
            {
                foreach (string entry in linear.Split(SEPARATOR))
                {
                    if (entry.Trim() != "")
                    {
                        scheduleList.Add(entry.Trim());
                    }
                }
            }
            return scheduleList;
        }

        public void SP_clear()
        {
            m_scheduleList.Clear();
        }

        /// <summary>
        /// Takes one entry or a whole linear string.
        /// </summary>
        public void SP_addScheduleList(string schedule)
        {
            m_scheduleList.AddRange(SP_convertLinear2List(schedule));
        }

        /// <summary>
        /// The resource the added entries need at the busiest unit of the week. minRes counts what
        /// is always recorded at a fixed rate; maxRes adds what may be recorded: Auto at the highest
        /// allowed rate and entries that record on events only at the event rate.
        /// </summary>
        public void SP_getTopResource(Dictionary<NXRRecordingResolution, int> resolutionResourceRatios,
            NXRRecordingFrameRate maxAllowableFRate, NXRRecordingFrameRate eventFRate, ref int minRes, ref int maxRes)
        {
            int unitsPerDay = NXRSettingsManager.MINUTE_PER_DAY / NXRSettingsManager.MINUTE_PER_UNIT;
            int unitsPerWeek = unitsPerDay * 7;
            int[] minPerUnit = new int[unitsPerWeek];
            int[] maxPerUnit = new int[unitsPerWeek];

            foreach (string entry in m_scheduleList)
            {
                string[] fields = entry.Split(',');
                int start, end, fps, res, mask;
                if (fields.Length < 5 || !int.TryParse(fields[0], out start) || !int.TryParse(fields[1], out end) ||
                    !int.TryParse(fields[2], out fps) || !int.TryParse(fields[3], out res) || !int.TryParse(fields[4], out mask))
                {
                    continue;
                }

                NXRRecordingResolution resolution = NXRSettingsManager.ConvertNXRValueToNXRRecordingResolution(res);
                NXRSettingsManager.ScheduleTypes type = new NXRSettingsManager.ScheduleTypes(mask);
                int entryMin = 0;
                int entryMax = 0;
                if (type.Normal)
                {
                    int cost = SureRecTools.SC_calcResource(resolution, (NXRRecordingFrameRate)fps, resolutionResourceRatios);
                    if (cost < 0)
                    {
                        // Auto takes what is left, up to the highest rate allowed.
                        entryMax = SureRecTools.SC_calcResource(resolution, maxAllowableFRate, resolutionResourceRatios);
                    }
                    else
                    {
                        entryMin = cost;
                        entryMax = cost;
                    }
                }
                else if (type.Event || type.Motion)
                {
                    int cost = SureRecTools.SC_calcResource(resolution, eventFRate, resolutionResourceRatios);
                    entryMax = (cost < 0) ? SureRecTools.SC_calcResource(resolution, maxAllowableFRate, resolutionResourceRatios) : cost;
                }

                for (int unit = Math.Max(0, start); unit <= end && unit < unitsPerWeek; unit++)
                {
                    minPerUnit[unit] += entryMin;
                    maxPerUnit[unit] += Math.Max(0, entryMax);
                }
            }

            minRes = 0;
            maxRes = 0;
            for (int unit = 0; unit < unitsPerWeek; unit++)
            {
                minRes = Math.Max(minRes, minPerUnit[unit]);
                maxRes = Math.Max(maxRes, maxPerUnit[unit]);
            }
        }
    }
}
