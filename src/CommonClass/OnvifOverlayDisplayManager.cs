/*
 * Draws camera overlays through GarraRex.DisplayMod textures: a camera-name caption, a date-time
 * caption and a set of flashing event icons. The constructor creates one icon texture per
 * EventStatus value, each loaded from the Icons folder under the startup path, plus two text
 * textures per display. Later calls only reuse these handles and never create new ones. SetCamName
 * and SetCamDisplayDateTime go through DisplayTextOverlay. SetEvent reduces a FenriNia event
 * matrix to four flags, then shows at most one of the four alarm icons or one of the two motion
 * icons via DisplayEventsOverlay. Dispose removes every created texture and nulls the display
 * array, after which the display helpers return without drawing.
 */
using System;
using FenriNia;
using GarraRex;
using MelveTix;

namespace CommonClass
{
    public class OnvifOverlayDisplayManager
    {
        /// <summary>
        /// Each value is also an index into the icon file-name and icon-handle arrays, so its order
        /// must match eventIconFileNameList. The values 0 through 10 give eleven icons.
        /// </summary>
        public enum EventStatus : int
        {
            AlarmTriggering = 0,
            AlarmTriggered,
            AlarmTampering,
            AlarmTampered,
            MotionTriggering,
            MotionTriggered,
            VLTriggering,
            VLTriggered,
            SystemTampering,
            SystemTampered,
            PowerFailure,
        }

        /// <summary>
        /// None, and any value not listed, falls to the default branch of both color helpers, which
        /// gives black text on a white background.
        /// </summary>
        public enum VideoDisplayTextColor
        {
            Black = 0,
            Red,
            Blue,
            White,
            Green,
            Yellow,
            None
        }

        private const int MAX_CAM = 1;
        private const string ICON_FOLDER_NAME = "Icons";
        /// <summary>
        /// Holds one display module per camera. The constructor loop and Dispose both follow its
        /// length, and a null array makes both display helpers return early.
        /// </summary>
        private GarraRex.DisplayMod[] m_displayMod;

        /// <summary>
        /// Icons are drawn at 30 by 30. The width also serves as the vertical offset that places
        /// motion icons below the alarm icons, which sit at y = 0.
        /// </summary>
        private System.Drawing.Size m_eventIconSize = new System.Drawing.Size(30, 30);

        /// <summary>
        /// The outer index is the camera and the inner index is an EventStatus value. It holds a
        /// single camera row, index 0, which SetEvent uses throughout. A zero entry means no
        /// texture, and Dispose skips it.
        /// </summary>
        private long[][] m_camEventIconDisplayHandle = new long[1][];

        /// <summary>
        /// Full path of each icon, indexed by EventStatus. Its length is taken from the enum, and
        /// the constructor fills it from eventIconFileNameList by position.
        /// </summary>
        private string[] m_camEventIconDisplayFileNameHandle = new string[Enum.GetNames(typeof(EventStatus)).Length];

        /// <summary>
        /// Position i is the picture for EventStatus value i; for example index 4,
        /// MotionTriggering, loads motion_indicator_red.png.
        /// </summary>
        private string[] eventIconFileNameList = new string[]{   "AlarmSensor_red.png",
                                                                    "AlarmSensor_lightgreen.png",
                                                                    "AlarmSensor_red_line.png",
                                                                    "AlarmSensor_lightgreen_line.png",
                                                                    "motion_indicator_red.png",
                                                                    "motion_indicator_lightgreen.png",
                                                                    "cam_left_vl.png",
                                                                    "cam_left.png",
                                                                    "temper_red.png",
                                                                    "temper_light.png",
                                                                    "pf_red.png",
                                                                };

        /// <summary>
        /// Text texture handles for the name and date-time captions, one slot per camera, set to
        /// zero by Dispose once the texture is removed.
        /// </summary>
        private long[] m_camNameDisplayHandle = new long[1];
        private long[] m_camDateTimeDisplayHandle = new long[1];

        private string commonLibPath = "";
        private string eventIconPath = "";

        public OnvifOverlayDisplayManager(string startupPath, DisplayMod[] displayMod)
        {
            this.m_displayMod = displayMod;

            // For a startup path of bin on Windows, icons resolve to bin\Icons\AlarmSensor_red.png
            // and so on.
            commonLibPath = startupPath + System.IO.Path.DirectorySeparatorChar;
            this.eventIconPath = commonLibPath + ICON_FOLDER_NAME + System.IO.Path.DirectorySeparatorChar;

            // EventIcon
            for (int i = 0; i < m_camEventIconDisplayFileNameHandle.Length; ++i)
            {
                m_camEventIconDisplayFileNameHandle[i] = this.eventIconPath + eventIconFileNameList[i];
            }

            // Each display gets its own set of icon textures. Every icon is loaded from its PNG
            // and enabled at creation, so all of them show until SetEvent hides them or Dispose
            // removes them.
            for (int cam = 0; cam < this.m_displayMod.Length; ++cam)
            {
                // EventIcon
                m_camEventIconDisplayHandle[cam] = new long[m_camEventIconDisplayFileNameHandle.Length];
                for (int icon = 0; icon < m_camEventIconDisplayHandle[cam].Length; ++icon)
                {
                    m_camEventIconDisplayHandle[cam][icon] = this.m_displayMod[cam].createTextureIcon();
                    this.m_displayMod[cam].setTextureIconPng(m_camEventIconDisplayHandle[cam][icon], m_camEventIconDisplayFileNameHandle[icon]);
                    this.m_displayMod[cam].setTextureEnable(m_camEventIconDisplayHandle[cam][icon], true);
                }

                // Text textures are created here but left unconfigured. They get position, size,
                // string and color only when a caption is shown.
                m_camNameDisplayHandle[cam] = this.m_displayMod[cam].createTextureText();
                m_camDateTimeDisplayHandle[cam] = this.m_displayMod[cam].createTextureText();
            }
        }

        /// <summary>
        /// Maps a caption color to the System.Drawing text color.
        /// GetBgColorFromVideoDisplayTextColor picks a contrasting background for the same input.
        /// </summary>
        private System.Drawing.Color GetTextColorFromVideoDisplayTextColor(VideoDisplayTextColor color)
        {
            switch (color)
            {
                case VideoDisplayTextColor.Black:
                    return System.Drawing.Color.Black;

                case VideoDisplayTextColor.Blue:
                    return System.Drawing.Color.Blue;

                case VideoDisplayTextColor.Green:
                    return System.Drawing.Color.Green;

                case VideoDisplayTextColor.Red:
                    return System.Drawing.Color.Red;

                case VideoDisplayTextColor.White:
                    return System.Drawing.Color.White;

                case VideoDisplayTextColor.Yellow:
                    return System.Drawing.Color.Yellow;

                default:
                    return System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Picks the background behind the caption to contrast with the text color: Black text gets
        /// White, Red gets LightGray and Yellow gets Gray.
        /// </summary>
        private System.Drawing.Color GetBgColorFromVideoDisplayTextColor(VideoDisplayTextColor color)
        {
            switch (color)
            {
                case VideoDisplayTextColor.Black:
                    return System.Drawing.Color.White;

                case VideoDisplayTextColor.Blue:
                    return System.Drawing.Color.Red;

                case VideoDisplayTextColor.Green:
                    return System.Drawing.Color.Yellow;

                case VideoDisplayTextColor.Red:
                    return System.Drawing.Color.LightGray;

                case VideoDisplayTextColor.White:
                    return System.Drawing.Color.Black;

                case VideoDisplayTextColor.Yellow:
                    return System.Drawing.Color.Gray;

                default:
                    return System.Drawing.Color.White;
            }
        }


        /// <summary>
        /// Shows or hides the camera-name caption, centred at the top with x = 5. camIdx selects
        /// both the text handle and the display module.
        /// </summary>
        public void SetCamName(string text, int camIdx, bool isShow, VideoDisplayTextColor textColor)
        {
            DisplayTextOverlay(m_camNameDisplayHandle[camIdx], camIdx, isShow, text,
                5, 0, GarraRex.DisplayMod.kAlignModeCentre, GarraRex.DisplayMod.kAlignModeTop, GetTextColorFromVideoDisplayTextColor(textColor), GetBgColorFromVideoDisplayTextColor(textColor));
        }

        /// <summary>
        /// The caption is right-aligned at the top. The format uses two-digit day, month, hour,
        /// minute and second, a four-digit year and 24-hour time.
        /// </summary>
        public void SetCamDisplayDateTime(DateTime dt, int camIdx, bool isShow, VideoDisplayTextColor textColor) 
        {
            DisplayTextOverlay(m_camDateTimeDisplayHandle[camIdx], camIdx, isShow, dt.ToString("dd/MM/yyyy HH:mm:ss"),
                5, 0, GarraRex.DisplayMod.kAlignModeRight, GarraRex.DisplayMod.kAlignModeTop, GetTextColorFromVideoDisplayTextColor(textColor), GetBgColorFromVideoDisplayTextColor(textColor));
        }

        /// <summary>
        /// Configures and toggles one text texture. When visible is false only the enable flag
        /// changes, so the earlier string and colors stay on the texture for the next time it is
        /// shown.
        /// </summary>
        private void DisplayTextOverlay(long handle, int camId, bool visible, string msg, int x, int y,
            int horAlignMode, int bottomAlignMode, System.Drawing.Color textColor, System.Drawing.Color bgColor)
        {
            if (this.m_displayMod == null)
            {
                return;
            }

            if (visible)
            {
                this.m_displayMod[camId].setTextureTextOrientation(handle, x, y, horAlignMode, bottomAlignMode);
                // Text size is fixed at 25 for every caption.
                this.m_displayMod[camId].setTextureTextSize(handle, 25, true);
                this.m_displayMod[camId].setTextureTextString(handle, msg);
                // Colors are passed as separate red, green and blue bytes, text first and
                // background second.
                this.m_displayMod[camId].setTextureTextColor(handle, textColor.R, textColor.G,
                    textColor.B, bgColor.R, bgColor.G, bgColor.B);
            }

            this.m_displayMod[camId].setTextureEnable(handle, visible);
        }

        /// <summary>
        /// Only Alarm and Motion events change the overlay. Other event types leave all flags false
        /// and match no case in the second switch, so nothing is shown or hidden. The whole matrix
        /// is scanned, so several flags can be set at once, and the second switch resolves them by
        /// priority.
        /// </summary>
        public void SetEvent(FenriNia.FenriNia.EventTypes eventType, ushort eventSource, FenriNia.FenriNia.EventMatrix[] eventMatrix)
        {
            bool bIsTampering = false;
            bool bIsTampered = false;
            bool bIsTriggering = false;
            bool bIsTriggered = false;

            switch (eventType)
            {
                case FenriNia.FenriNia.EventTypes.Alarm:
                case FenriNia.FenriNia.EventTypes.Motion:
                    // Flags are only set, never cleared, within one call, so a status found in any
                    // single entry is enough to raise its flag.
                    for (int i = 0; i < eventMatrix.Length; ++i)
                    {
                        switch (eventMatrix[i].status)
                        { 
                            case FenriNia.FenriNia.EventStatus.Tampering:
                            case FenriNia.FenriNia.EventStatus.TriggeringAndTampering:
                            case FenriNia.FenriNia.EventStatus.TriggeredAndTampering:
                                // Every status with tampering in it maps to the tampering icon.
                                bIsTampering = true;
                                break;

                            case FenriNia.FenriNia.EventStatus.Triggering:
                            // TriggeringAndTampered counts as triggering, not as tampered.
                            case FenriNia.FenriNia.EventStatus.TriggeringAndTampered:
                                bIsTriggering = true;
                                break;

                            case FenriNia.FenriNia.EventStatus.Tampered:
                            case FenriNia.FenriNia.EventStatus.TriggeredAndTampered:
                                // Tampered states set bIsTampered, which shows the AlarmTampered icon.
                                bIsTampered = true;
                                break;

                            case FenriNia.FenriNia.EventStatus.Triggered:
                                // Triggered sets bIsTriggered, which shows the AlarmTriggered
                                // icon, or MotionTriggered for motion events.
                                bIsTriggered = true;
                                break;
                        }
                    }
                    break;
            }
           

            // The four alarm icons share position (0, 0), so each branch enables one and disables
            // the other three. The priority is tampering, then triggering, then tampered, then
            // triggered. For example, a matrix holding Triggered and TriggeringAndTampered sets
            // bIsTriggering and bIsTriggered, and only the AlarmTriggering icon shows.
            switch (eventType)
            {
                case FenriNia.FenriNia.EventTypes.Alarm:
                    if (bIsTampering)
                    { // alarm tampering event - FenriNia.FenriNia.EventStatus.AlarmTampering and FenriNia.FenriNia.EventStatus.AlarmTampered
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, true, EventStatus.AlarmTampering, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTriggering, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTampered, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTriggered, 0, 0);
                    }
                    else if (bIsTriggering)
                    {//alarm triggering event - FenriNia.FenriNia.EventStatus.AlarmTriggered and FenriNia.FenriNia.EventStatus.AlarmTriggering
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTampering, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, true, EventStatus.AlarmTriggering, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTampered, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTriggered, 0, 0);
                    }
                    else if (bIsTampered)
                    {//alarm tampered event - FenriNia.FenriNia.EventStatus.VLTriggered and FenriNia.FenriNia.EventStatus.VLTriggering
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTampering, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTriggering, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, true, EventStatus.AlarmTampered, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTriggered, 0, 0);
                    }
                    else if (bIsTriggered)
                    {
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTampering, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTriggering, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTampered, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, true, EventStatus.AlarmTriggered, 0, 0);
                    }
                    else
                    {
                        // Reached when no entry had a relevant status, including an empty matrix,
                        // so all four alarm icons are hidden.
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTampering, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTriggering, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTampered, 0, 0);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.AlarmTriggered, 0, 0);
                    }
                    break;

                // Motion ignores the tampering and tampered flags, and triggering outranks
                // triggered. Both motion icons sit at y = 30, one icon height below the alarm
                // icons.
                case FenriNia.FenriNia.EventTypes.Motion:
                    if (bIsTriggering)
                    {
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, true, EventStatus.MotionTriggering, 0, this.m_eventIconSize.Width);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.MotionTriggered, 0, this.m_eventIconSize.Width);
                    }
                    else if (bIsTriggered)
                    {
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.MotionTriggering, 0, this.m_eventIconSize.Width);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, true, EventStatus.MotionTriggered, 0, this.m_eventIconSize.Width);
                    }
                    else
                    {
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.MotionTriggering, 0, this.m_eventIconSize.Width);
                        DisplayEventsOverlay(m_camEventIconDisplayHandle[0], 0, false, EventStatus.MotionTriggered, 0, this.m_eventIconSize.Width);
                    }
                    break;
            }
        }
        

        /// <summary>
        /// Shows or hides one event icon, chosen from the camera's handle row by casting eventType
        /// to its index. Position and size are set only when showing; hiding just disables the
        /// texture.
        /// </summary>
        private void DisplayEventsOverlay(long[] handle, int camId, bool visible, EventStatus eventType, int x, int y)
        {
            if (this.m_displayMod == null)
            {
                return;
            }

            if (visible)
            {
                // Icons are right-aligned at 30 by 30 with their aspect ratio kept. SetEvent
                // passes x = 0 for every icon.
                this.m_displayMod[camId].setTextureIconOrientation(handle[(int)eventType], GarraRex.DisplayMod.kFitModeAbsoluteSizeKeepRatio, x, y, this.m_eventIconSize.Width, this.m_eventIconSize.Height, GarraRex.DisplayMod.kAlignModeRight, 0);
            }

            this.m_displayMod[camId].setTextureEnable(handle[(int)eventType], visible);
            // Flashing is switched on at every call, whether the icon is being shown or hidden.
            this.m_displayMod[camId].setTextureIconFlash(handle[(int)eventType], true);
        }

        /// <summary>
        /// Removes every texture whose handle is nonzero, then sets that handle to zero. A second
        /// call finds m_displayMod null and does nothing.
        /// </summary>
        public void Dispose()
        {
            if (this.m_displayMod != null)
            {
                for (int cam = 0; cam < this.m_displayMod.Length; ++cam)
                {
                    if (m_camEventIconDisplayHandle != null)
                    {
                        for (int icon = 0; icon < m_camEventIconDisplayHandle[cam].Length; ++icon)
                        {
                            if (m_camEventIconDisplayHandle[cam][icon] != 0)
                            {
                                this.m_displayMod[cam].removeTexture(m_camEventIconDisplayHandle[cam][icon]);
                                m_camEventIconDisplayHandle[cam][icon] = 0;
                            }
                        }
                    }

                    if (m_camNameDisplayHandle[cam] != 0)
                    {
                        this.m_displayMod[cam].removeTexture(m_camNameDisplayHandle[cam]);
                        m_camNameDisplayHandle[cam] = 0;
                    }

                    if (m_camDateTimeDisplayHandle[cam] != 0)
                    {
                        this.m_displayMod[cam].removeTexture(m_camDateTimeDisplayHandle[cam]);
                        m_camDateTimeDisplayHandle[cam] = 0;
                    }

                    this.m_displayMod[cam] = null;
                }

                // With the module array null, DisplayTextOverlay and DisplayEventsOverlay return
                // early, so later Set calls draw nothing.
                this.m_displayMod = null;
            }
        }

     
    }

}
