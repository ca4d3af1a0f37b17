/*
 * Returns fixed VideoSettings values for one camera, chosen by a test-case number together with
 * the requested setting type. Each case number is paired with one setting type, or two for the
 * iris cases, and asking for that type under that case returns its preset values. Any other
 * pairing returns an object carrying only the camera ID and IsSupport set to true. Cases 29 to 38
 * describe settings marked unsupported.
 */
using System;

namespace VV
{
    /// <summary>
    /// No device is queried; results depend only on the two constructor values and the requested
    /// type.
    /// </summary>
    class VideoSettingTestManager
    {
        /// <summary>
        /// Picks the scenario: 0 to 15 and 17 to 38 have branches, while 16 or any other number
        /// matches none.
        /// </summary>
        private int m_testCase;
        /// <summary>
        /// Copied into CamID of every result as a UInt16.
        /// </summary>
        private int m_camIndex;

        /// <summary>
        /// Stores both values without checks; any int is accepted.
        /// </summary>
        public VideoSettingTestManager(int testCase, int camIndex)
        {
            m_testCase = testCase;
            m_camIndex = camIndex;
        }

        /// <summary>
        /// Branches are tested in order and only the first whose case and type both match runs.
        /// Example: case 1 with Contrast returns current 49 in 11..79, default 61, step 3, while
        /// case 1 with Brightness returns only the base fields.
        /// </summary>
        public VideoSettings GetVideoSettings(VideoSettings.VideoSettingsTypes videoSettingsType)
        {
            // A new object is built on each call, so callers never share a result.
            VideoSettings videoSettings = new VideoSettings();
            videoSettings.CamID = (UInt16) m_camIndex;
            // Supported is the starting value. Unsupported cases turn it off, and unmatched
            // requests keep it true with no type or range assigned.
            videoSettings.IsSupport = true;
            if (m_testCase == 0 && videoSettingsType == VideoSettings.VideoSettingsTypes.Brightness)
            {
                    // Brightness case 0: 50 - 10 = 40 is 20 steps of 2, and default 60 is on the
                    // same grid.
                    videoSettings.VideoSettingsType = videoSettingsType;
                    videoSettings.CurrentValue = 50;
                    videoSettings.MinValue = 10;
                    videoSettings.MaxValue = 80;
                    videoSettings.DefaultValue = 60;
                    videoSettings.Step = 2;
            }
            else if (m_testCase == 1 && videoSettingsType == VideoSettings.VideoSettingsTypes.Contrast)
            {
                // Contrast case 1: 49 - 11 = 38 is not a multiple of step 3, so the current value
                // lies off the step grid counted from min.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 49;
                videoSettings.MinValue = 11;
                videoSettings.MaxValue = 79;
                videoSettings.DefaultValue = 61;
                videoSettings.Step = 3;
            }
            else if (m_testCase == 2 && videoSettingsType == VideoSettings.VideoSettingsTypes.Saturation)
            {
                // Saturation case 2: 48 - 12 = 36 is 18 steps of 2, and default 62 is also on that
                // grid.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 48;
                videoSettings.MinValue = 12;
                videoSettings.MaxValue = 78;
                videoSettings.DefaultValue = 62;
                videoSettings.Step = 2;
            }
            else if (m_testCase == 3 && videoSettingsType == VideoSettings.VideoSettingsTypes.Mirroring)
            {
                // Mirroring cases 3 to 6 share range 0..3 with step 1 and move the current value
                // through 0, 1, 2 and 3, one position per case; the default is 0 except in case 6.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 0;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 3;
                videoSettings.DefaultValue = 0;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 4 && videoSettingsType == VideoSettings.VideoSettingsTypes.Mirroring)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 1;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 3;
                videoSettings.DefaultValue = 0;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 5 && videoSettingsType == VideoSettings.VideoSettingsTypes.Mirroring)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 2;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 3;
                videoSettings.DefaultValue = 0;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 6 && videoSettingsType == VideoSettings.VideoSettingsTypes.Mirroring)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 3;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 3;
                videoSettings.DefaultValue = 2;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 7 && videoSettingsType == VideoSettings.VideoSettingsTypes.DayNightMode)
            {
                // DayNightMode cases 7 to 9 use currents 0, 1, 2 with defaults 1, 2, 0, so current
                // and default never match; value 3 is never the current one.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 0;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 3;
                videoSettings.DefaultValue = 1;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 8 && videoSettingsType == VideoSettings.VideoSettingsTypes.DayNightMode)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 1;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 3;
                videoSettings.DefaultValue = 2;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 9 && videoSettingsType == VideoSettings.VideoSettingsTypes.DayNightMode)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 2;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 3;
                videoSettings.DefaultValue = 0;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 10 && videoSettingsType == VideoSettings.VideoSettingsTypes.SensUpFeature)
            {
                // SensUpFeature cases 10 to 12 use currents 1, 0, 2 within 0..2.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 1;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 2;
                videoSettings.DefaultValue = 0;
                videoSettings.Step = 1;
                // Repeats the value already set at the start, so it changes nothing.
                videoSettings.IsSupport = true;
            }
            else if (m_testCase == 11 && videoSettingsType == VideoSettings.VideoSettingsTypes.SensUpFeature)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 0;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 2;
                videoSettings.DefaultValue = 1;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 12 && videoSettingsType == VideoSettings.VideoSettingsTypes.SensUpFeature)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 2;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 2;
                videoSettings.DefaultValue = 1;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 13 && videoSettingsType == VideoSettings.VideoSettingsTypes.Sharpness)
            {
                // Sharpness cases 13 to 15 follow the DayNightMode pattern of currents 0, 1, 2
                // with defaults 1, 2, 0, here on range 0..2.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 0;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 2;
                videoSettings.DefaultValue = 1;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 14 && videoSettingsType == VideoSettings.VideoSettingsTypes.Sharpness)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 1;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 2;
                videoSettings.DefaultValue = 2;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 15 && videoSettingsType == VideoSettings.VideoSettingsTypes.Sharpness)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 2;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 2;
                videoSettings.DefaultValue = 0;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 17 && videoSettingsType == VideoSettings.VideoSettingsTypes.Exposure)
            {
                // Exposure case 17 puts current 0 below min 1, a value outside its own range. Step
                // 2 from min 1 gives 1, 3, 5, 7, 9, so max 10 is not on the grid.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 0;
                videoSettings.MinValue = 1;
                videoSettings.MaxValue = 10;
                videoSettings.DefaultValue = 2;
                videoSettings.Step = 2;
            }
            else if (m_testCase == 18 && videoSettingsType == VideoSettings.VideoSettingsTypes.Exposure)
            {
                // Case 18 uses 5, which is 1 + 2 × 2 and therefore on the grid.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 5;
                videoSettings.MinValue = 1;
                videoSettings.MaxValue = 10;
                videoSettings.DefaultValue = 2;
                videoSettings.Step = 2;
            }
            else if (m_testCase == 19 && videoSettingsType == VideoSettings.VideoSettingsTypes.WhiteBalance)
            {
                // WhiteBalance cases 19 to 21 repeat the currents 0, 1, 2 with defaults 1, 2, 0 on
                // range 0..2.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 0;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 2;
                videoSettings.DefaultValue = 1;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 20 && videoSettingsType == VideoSettings.VideoSettingsTypes.WhiteBalance)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 1;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 2;
                videoSettings.DefaultValue = 2;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 21 && videoSettingsType == VideoSettings.VideoSettingsTypes.WhiteBalance)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 2;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 2;
                videoSettings.DefaultValue = 0;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 22 && videoSettingsType == VideoSettings.VideoSettingsTypes.FlickerLessControl)
            {
                // FlickerLessControl cases 22 to 24 use the same current and default pairs as
                // WhiteBalance.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 0;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 2;
                videoSettings.DefaultValue = 1;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 23 && videoSettingsType == VideoSettings.VideoSettingsTypes.FlickerLessControl)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 1;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 2;
                videoSettings.DefaultValue = 2;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 24 && videoSettingsType == VideoSettings.VideoSettingsTypes.FlickerLessControl)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 2;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 2;
                videoSettings.DefaultValue = 0;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 25 && videoSettingsType == VideoSettings.VideoSettingsTypes.IrisControl)
            {
                // IrisControl case 25 also starts below min, with current 0 against min 1.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 0;
                videoSettings.MinValue = 1;
                videoSettings.MaxValue = 10;
                videoSettings.DefaultValue = 5;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 26 && videoSettingsType == VideoSettings.VideoSettingsTypes.IrisControl)
            {
                // Case 26 puts current 5 inside 1..10 with default 7.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 5;
                videoSettings.MinValue = 1;
                videoSettings.MaxValue = 10;
                videoSettings.DefaultValue = 7;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 27 && videoSettingsType == VideoSettings.VideoSettingsTypes.AutoIrisSensitivity)
            {
                // Case 27 is the only AutoIrisSensitivity case with range values: 0..10 with
                // default 6.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 5;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 10;
                videoSettings.DefaultValue = 6;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 28 && videoSettingsType == VideoSettings.VideoSettingsTypes.IrisControl)
            {
                // Case 28 reuses case 27's numbers for IrisControl, with min 0 where cases 25 and
                // 26 use 1.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.CurrentValue = 5;
                videoSettings.MinValue = 0;
                videoSettings.MaxValue = 10;
                videoSettings.DefaultValue = 6;
                videoSettings.Step = 1;
            }
            else if (m_testCase == 29 && videoSettingsType == VideoSettings.VideoSettingsTypes.Mirroring)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                // Cases 29 to 35 each mark one type unsupported, setting the type and assigning no
                // range values.
                videoSettings.IsSupport = false;
            }
            else if (m_testCase == 30 && videoSettingsType == VideoSettings.VideoSettingsTypes.DayNightMode)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.IsSupport = false;
            }
            else if (m_testCase == 31 && videoSettingsType == VideoSettings.VideoSettingsTypes.SensUpFeature)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.IsSupport = false;
            }
            else if (m_testCase == 32 && videoSettingsType == VideoSettings.VideoSettingsTypes.Sharpness)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.IsSupport = false;
            }
            else if (m_testCase == 33 && videoSettingsType == VideoSettings.VideoSettingsTypes.Exposure)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.IsSupport = false;
            }
            else if (m_testCase == 34 && videoSettingsType == VideoSettings.VideoSettingsTypes.WhiteBalance)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.IsSupport = false;
            }
            else if (m_testCase == 35 && videoSettingsType == VideoSettings.VideoSettingsTypes.FlickerLessControl)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.IsSupport = false;
            }
            else if (m_testCase == 36 && (videoSettingsType == VideoSettings.VideoSettingsTypes.IrisControl ||
                videoSettingsType == VideoSettings.VideoSettingsTypes.AutoIrisSensitivity))
            {
                // Case 36 marks both iris types unsupported in one branch.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.IsSupport = false;
            }
            else if (m_testCase == 37 && videoSettingsType == VideoSettings.VideoSettingsTypes.AutoIrisSensitivity)
            {
                // Cases 37 and 38 split the iris pair: case 37 turns off AutoIrisSensitivity and
                // leaves IrisControl supported, and case 38 does the reverse.
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.IsSupport = false;
            }
            else if (m_testCase == 37 && videoSettingsType == VideoSettings.VideoSettingsTypes.IrisControl)
            {
                // The supported half of the pair gets its type here but no range values.
                videoSettings.VideoSettingsType = videoSettingsType;
            }
            else if (m_testCase == 38 && videoSettingsType == VideoSettings.VideoSettingsTypes.IrisControl)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
                videoSettings.IsSupport = false;
            }
            else if (m_testCase == 38 && videoSettingsType == VideoSettings.VideoSettingsTypes.AutoIrisSensitivity)
            {
                videoSettings.VideoSettingsType = videoSettingsType;
            }
            // Unmatched requests reach here with VideoSettingsType never assigned, so it need not
            // equal the requested type.
            return videoSettings;


        }
    }
}
