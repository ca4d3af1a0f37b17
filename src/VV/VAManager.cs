/*
 * Keeps the video-analytics shapes of one camera view (intrusion areas, missing-object areas and
 * crossing lines) with a trigger status per shape id, and turns them into overlay bitmaps through
 * FrameOverLayManager. Shapes arrive through the add methods and trigger states through
 * setTriggeringStatus as a bit mask per device type. Most changes lead, directly or through a
 * timer, to VAProcessing, which colors the shapes, has VADrawingManager render them and raises
 * OnDrawVAEvent so the view repaints. While any id is triggering, a 500 ms System.Timers.Timer
 * reruns VAProcessing so triggering shapes can flash. Drawing needs both startVA(true) and
 * setDisplayVADrawing(true), and m_lock guards the shapes, statuses and timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MelveTix;

namespace VV
{
    public class VAManager
    {
        /// <summary>
        /// Each analytics type tracks ids 0 to 15, one per bit of the mask in setTriggeringStatus;
        /// area and line ids drawn by VAProcessing must fall in this range because they index these
        /// pre-filled entries.
        /// </summary>
        private const int MAX_NUM_OF_TRIGGERING_STATUS = 16;
        /// <summary>
        /// Device-side type ids; isValidVaType and convertVaTypeIdToAnalyticType recognise only
        /// these three values.
        /// </summary>
        private const int VA_INTRUSION = 1;
        private const int VA_MISSING_OBJECT = 4;
        private const int VA_LINE_CROSSING_LINE = 5;

        /// <summary>
        /// Count of AnalyticTypes names, 3, which sizes the status tables and m_vaTypeEnabled; enum
        /// values must stay 0-based and contiguous because loops cast 0 to ANALYTIC_TYPE_NUM - 1 to
        /// AnalyticTypes.
        /// </summary>
        public static int ANALYTIC_TYPE_NUM = Enum.GetNames(typeof(VAManager.AnalyticTypes)).Length;
        public enum AnalyticTypes
        {
            Intrusion = 0,
            MissingObject,
            LineCrossing,
        }

        //use this event to refresh image
        //for the one using SS, we refresh vms
        //for the one using VV, we refresh VV
        public delegate void DrawVAEvent(object sender);
        public event DrawVAEvent OnDrawVAEvent;

        //----------------------------------------------------------------------------------------------------------------

        bool DEBUG = false;

        /// <summary>
        /// Writes only when DEBUG is set, prefixed with the site id and the 1-based camera number.
        /// </summary>
        void LogDebug(string text)
        {
            if (DEBUG)
            {
                AsyncLogWriter.logMessage(this, m_ctrl.m_sdkContainer.SiteID + "-" + (m_ctrl.m_sdkContainer.CamIndex + 1) + ":" + text);
            }
        }

        private bool m_enableShowEventIconOnVideo;
        private bool m_enableEventFlashingOnVideo;

        /// <summary>
        /// Public methods re-enter this lock through VAProcessing, which is allowed because a
        /// thread may take a lock it already holds.
        /// </summary>
        private readonly Object m_lock = new Object();

        /// <summary>
        /// Per analytics type, a map from id 0..15 to its current status, filled with Normal in the
        /// constructor and never resized.
        /// </summary>
        private Dictionary<AnalyticTypes, Dictionary<int, TriggerStatus>> m_currentTriggeringStatusDict = new Dictionary<AnalyticTypes, Dictionary<int, TriggerStatus>>();
        private Dictionary<AnalyticTypes, Dictionary<int, TriggerStatus>> m_previousTriggeringStatusDict = new Dictionary<AnalyticTypes, Dictionary<int, TriggerStatus>>();
        /// <summary>
        /// Created on the first change that leaves any id triggering; while running it calls
        /// VAProcessing every 500 ms on a thread-pool thread, and startVA(false) discards it.
        /// </summary>
        private System.Timers.Timer m_triggeringTimer;

        /// <summary>
        /// Shapes keyed by id; each table is null until its first shape arrives and is set back to
        /// null by startVA(false).
        /// </summary>
        private SortedDictionary<int, AnalyticAreaInfo> m_intrusionAreaDict;
        private SortedDictionary<int, AnalyticAreaInfo> m_missingObjectAreaDict;
        private SortedDictionary<int, LineCrossingLineInfo> m_lineCrossingLineDict;

        /// <summary>
        /// One flag per AnalyticTypes value, indexed by the enum's integer value; all start true.
        /// </summary>
        private List<bool> m_vaTypeEnabled = new List<bool>();
        private VADrawingManager m_vaDrawingManager = new VADrawingManager();

        /// <summary>
        /// VAProcessing draws only when this and m_isNeedToDraw are both true; startVA and
        /// setDisplayVADrawing set them.
        /// </summary>
        private bool m_startVA;

        //bitmap drawing using vms
        private FrameOverLayManager m_frameOverlayManager;
        private FramePanelCtrl m_ctrl;

        /// <summary>
        /// Last flashing color; VAProcessing passes it to GetToggledTriggeringColor and stores the
        /// result, so each pass moves to the next color.
        /// </summary>
        private Color m_triggeringCurrentColor = VADrawingManager.NORMAL_COLOR;

        private bool m_isNeedToDraw;

        /// <summary>
        /// Builds 16 Normal entries for each of the three types and enables every type; nothing is
        /// drawn until startVA(true) and setDisplayVADrawing(true).
        /// </summary>
        public VAManager(FramePanelCtrl ctrl, FrameOverLayManager frameOverLayManager)
        {
            m_ctrl = ctrl;
            m_frameOverlayManager = frameOverLayManager;
            LogDebug("Create VAManager");

            for (int i = 0; i < ANALYTIC_TYPE_NUM; i++)
            {
                Dictionary<int, TriggerStatus> dict = new Dictionary<int, TriggerStatus>();
                for (int j = 0; j < MAX_NUM_OF_TRIGGERING_STATUS; j++)
                {
                    dict.Add(j, TriggerStatus.Normal);
                }
                m_currentTriggeringStatusDict.Add((VAManager.AnalyticTypes)i, dict);
                m_vaTypeEnabled.Add(true);
            }
        }

        /// <summary>
        /// Accepts only the three VA_ constants; anything else makes setTriggeringStatus ignore the
        /// call.
        /// </summary>
        private bool isValidVaType(byte vaTypeId)
        {
            switch (vaTypeId)
            {
                case VA_INTRUSION:
                case VA_MISSING_OBJECT:
                case VA_LINE_CROSSING_LINE:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Stores or replaces the area with the same m_area_id, creating the table on first use,
        /// then redraws at once; the redraw does nothing until VA is started and display is on.
        /// </summary>
        public void addIntrusionAreaToList(AnalyticAreaInfo analyticAreaInfo)
        {
            lock (m_lock)
            {
                LogDebug("addIntrusionAreaToList-" + analyticAreaInfo.m_area_id);
                if (m_intrusionAreaDict == null)
                {
                    m_intrusionAreaDict = new SortedDictionary<int, AnalyticAreaInfo>();
                }

                int area_id = analyticAreaInfo.m_area_id;
                if (m_intrusionAreaDict.ContainsKey(area_id))
                {
                    m_intrusionAreaDict[area_id] = analyticAreaInfo;
                }
                else
                {
                    m_intrusionAreaDict.Add(area_id, analyticAreaInfo);
                }

                VAProcessing();
            }
        }

        /// <summary>
        /// Same add-or-replace and redraw as addIntrusionAreaToList, for the missing-object table.
        /// </summary>
        public void addMissingObjectAreaToList(AnalyticAreaInfo analyticAreaInfo)
        {
            lock (m_lock)
            {
                LogDebug("addMissingObjectAreaToList-" + analyticAreaInfo.m_area_id);
                if (m_missingObjectAreaDict == null)
                {
                    m_missingObjectAreaDict = new SortedDictionary<int, AnalyticAreaInfo>();
                }

                int area_id = analyticAreaInfo.m_area_id;
                if (m_missingObjectAreaDict.ContainsKey(area_id))
                {
                    m_missingObjectAreaDict[area_id] = analyticAreaInfo;
                }
                else
                {
                    m_missingObjectAreaDict.Add(area_id, analyticAreaInfo);
                }

                VAProcessing();
            }
        }

        /// <summary>
        /// Same add-or-replace and redraw, keyed by m_line_id, for the crossing-line table.
        /// </summary>
        public void addLineCrossingLineToList(LineCrossingLineInfo lineCrossingLineInfo)
        {
            lock (m_lock)
            {
                LogDebug("addLineCrossingLineToList-" + lineCrossingLineInfo.m_line_id);
                if (m_lineCrossingLineDict == null)
                {
                    m_lineCrossingLineDict = new SortedDictionary<int, LineCrossingLineInfo>();
                }

                int line_id = lineCrossingLineInfo.m_line_id;
                if (m_lineCrossingLineDict.ContainsKey(line_id))
                {
                    m_lineCrossingLineDict[line_id] = lineCrossingLineInfo;
                }
                else
                {
                    m_lineCrossingLineDict.Add(line_id, lineCrossingLineInfo);
                }

                VAProcessing();
            }
        }

        /// <summary>
        /// Stopping discards the timer, resets every status to Normal, drops all three shape tables
        /// and clears the overlay bitmaps, so shapes must be added again after a restart. Starting
        /// only sets the flag and draws what is already held.
        /// </summary>
        public void startVA(bool start)
        {
            lock (m_lock)
            {
                LogDebug("startVA=" + start);
                m_startVA = start;
                if (!start)
                {
                    if (m_triggeringTimer != null)
                    {
                        m_triggeringTimer.Stop();
                        m_triggeringTimer = null;
                    }

                    for (int i = 0; i < ANALYTIC_TYPE_NUM; i++)
                    {
                        // Keys are exactly 0..15, so the loop counter doubles as the key.
                        for (int j = 0; j < m_currentTriggeringStatusDict[(AnalyticTypes)i].Count; j++)
                        {
                            m_currentTriggeringStatusDict[(AnalyticTypes)i][j] = TriggerStatus.Normal;
                        }
                    }
                    if (m_intrusionAreaDict != null)
                    {
                        m_intrusionAreaDict.Clear();
                        m_intrusionAreaDict = null;
                    }

                    if (m_missingObjectAreaDict != null)
                    {
                        m_missingObjectAreaDict.Clear();
                        m_missingObjectAreaDict = null;
                    }

                    if (m_lineCrossingLineDict != null)
                    {
                        m_lineCrossingLineDict.Clear();
                        m_lineCrossingLineDict = null;
                    }

                    ClearBitmap();
                    LogDebug("Cleared all resource");
                }
                else
                {
                    VAProcessing();
                }
            }
        }

        /// <summary>
        /// Returns early when no shape table exists, when VA is stopped or display is off, or when
        /// the overlay resolution is not positive. Otherwise each table is colored from the current
        /// statuses and rendered into the overlay table under its own bitmap type, and
        /// OnDrawVAEvent is raised once if any type was rendered.
        /// </summary>
        public void VAProcessing()
        {
            lock (m_lock)
            {
                if (m_intrusionAreaDict == null && m_missingObjectAreaDict == null && m_lineCrossingLineDict == null)
                {
                    return;
                }

                if (!m_startVA || !m_isNeedToDraw)
                {
                    return;
                }

                LogDebug("VAProcessing");
                
                short width = 0, height = 0;
                // Passed unchanged to the drawing manager for every shape type.
                float relativeScale = 2;
                m_ctrl.GetOverlayImageResolution(ref width, ref height);
                if (width <= 0 || height <= 0)
                {
                    return;
                }


                // Advanced on every pass, even when nothing triggers, so the flash phase follows
                // how often this method runs: one color step per 500 ms tick while the timer runs.
                Color triggeringColor = m_vaDrawingManager.GetToggledTriggeringColor(m_triggeringCurrentColor);
                m_triggeringCurrentColor = triggeringColor;
                

                // One bitmap at the overlay resolution is handed to all three drawing calls in
                // this pass.
                Bitmap bitmap = new Bitmap(width, height);

                bool needToDraw = false;

                Dictionary<AnalyticTypes, Dictionary<int, TriggerStatus>> currentTriggeringStatusDict = m_currentTriggeringStatusDict;

                SortedDictionary<int, AnalyticAreaInfo> newAnalyticAreaInfoDict;
                FrameOverLayManager.OverLayBitMapTypes overlayBitMapType;
                AnalyticTypes analyticType;
                //----------------------------------------------------------------------------
                newAnalyticAreaInfoDict = m_intrusionAreaDict;
                // Triggering areas get the flashing color when flashing is on or the fixed
                // TRIGGERING_COLOR when it is off, and all others get the normal color. The color
                // is written into the stored AnalyticAreaInfo objects themselves.
                overlayBitMapType = FrameOverLayManager.OverLayBitMapTypes.IntrusionArea;
                analyticType = AnalyticTypes.Intrusion;


                if (newAnalyticAreaInfoDict != null)
                {
                    bool isValid = false;
                    foreach (int area_id in newAnalyticAreaInfoDict.Keys)
                    {
                        if (currentTriggeringStatusDict[analyticType][area_id] == TriggerStatus.Triggering)
                        {
                            //triggering->flash
                            if (m_enableEventFlashingOnVideo)
                            {
                                newAnalyticAreaInfoDict[area_id].m_area_color = triggeringColor;
                            }
                            else
                            {
                                newAnalyticAreaInfoDict[area_id].m_area_color = VADrawingManager.TRIGGERING_COLOR;
                            }
                        }
                        else
                        {
                            //normal
                            newAnalyticAreaInfoDict[area_id].m_area_color = m_vaDrawingManager.GetNormalColor();
                        }

                        // A type is rendered only if at least one of its shapes has points;
                        // otherwise nothing is added for it in this pass.
                        if (newAnalyticAreaInfoDict[area_id] != null
                            && newAnalyticAreaInfoDict[area_id].m_number_of_points > 0)
                        {
                            isValid = true;
                        }
                    }

                    //add to overlay bitmap
                    if (isValid)
                    {
                        needToDraw = true;
                        m_frameOverlayManager.AddBitmapToOverLayBitMapTable(overlayBitMapType,
                            m_vaDrawingManager.getAAreaBitmap(newAnalyticAreaInfoDict, width, height, relativeScale, bitmap, m_ctrl.Font));
                    }
                }
                //-----------------------------------------------------------------------------
                newAnalyticAreaInfoDict = m_missingObjectAreaDict;
                // Same coloring and validity rules as the intrusion pass, written to the
                // MissingObjectArea bitmap.
                overlayBitMapType = FrameOverLayManager.OverLayBitMapTypes.MissingObjectArea;
                analyticType = AnalyticTypes.MissingObject;

                if (newAnalyticAreaInfoDict != null)
                {
                    bool isValid = false;
                    foreach (int area_id in newAnalyticAreaInfoDict.Keys)
                    {
                        if (currentTriggeringStatusDict[analyticType][area_id] == TriggerStatus.Triggering)
                        {
                            //triggering->flash
                            if (m_enableEventFlashingOnVideo)
                            {
                                newAnalyticAreaInfoDict[area_id].m_area_color = triggeringColor;
                            }
                            else
                            {
                                newAnalyticAreaInfoDict[area_id].m_area_color = VADrawingManager.TRIGGERING_COLOR;
                            }
                        }
                        else
                        {
                            //normal
                            newAnalyticAreaInfoDict[area_id].m_area_color = m_vaDrawingManager.GetNormalColor();
                        }

                        if (newAnalyticAreaInfoDict[area_id] != null
                            && newAnalyticAreaInfoDict[area_id].m_number_of_points > 0)
                        {
                            isValid = true;
                        }
                    }

                    //add to overlay bitmap
                    if (isValid)
                    {
                        needToDraw = true;
                        m_frameOverlayManager.AddBitmapToOverLayBitMapTable(overlayBitMapType,
                            m_vaDrawingManager.getAAreaBitmap(newAnalyticAreaInfoDict, width, height, relativeScale, bitmap, m_ctrl.Font));
                    }
                }

                //-----------------------------------------------------------------------------
                SortedDictionary<int, LineCrossingLineInfo> newLineCrossingLineInfoDict;

                // Same coloring rule applied to m_line_color, with validity judged by
                // m_total_number_of_points.
                newLineCrossingLineInfoDict = m_lineCrossingLineDict;
                overlayBitMapType = FrameOverLayManager.OverLayBitMapTypes.LineCrossingLine;
                analyticType = AnalyticTypes.LineCrossing;

                if (newLineCrossingLineInfoDict != null)
                {   
                    bool isValid = false;
                    foreach (int line_id in newLineCrossingLineInfoDict.Keys)
                    {
                        if (currentTriggeringStatusDict[analyticType][line_id] == TriggerStatus.Triggering)
                        {
                            //triggering->flash
                            if (m_enableEventFlashingOnVideo)
                            {
                                newLineCrossingLineInfoDict[line_id].m_line_color = triggeringColor;
                            }
                            else
                            {
                                newLineCrossingLineInfoDict[line_id].m_line_color = VADrawingManager.TRIGGERING_COLOR;
                            }
                        }
                        else
                        {
                            //normal
                            newLineCrossingLineInfoDict[line_id].m_line_color = m_vaDrawingManager.GetNormalColor();
                        }

                        if (newLineCrossingLineInfoDict[line_id] != null
                            && newLineCrossingLineInfoDict[line_id].m_total_number_of_points > 0)
                        {
                            isValid = true;
                        }
                    }

                    //add to overlay bitmap
                    if (isValid)
                    {
                        needToDraw = true;
                        m_frameOverlayManager.AddBitmapToOverLayBitMapTable(overlayBitMapType,
                            m_vaDrawingManager.getLineCrossingLineBitmap(newLineCrossingLineInfoDict, width, height, relativeScale, bitmap, m_ctrl.Font));
                    }
                }

                //----------------------------------------------------------------------
                if (needToDraw)
                {
                    LogDebug("Draw");
                    // When the timer drives this pass, the event fires on a thread-pool thread, so
                    // handlers must marshal to the UI thread themselves.
                    if (OnDrawVAEvent != null)
                    {
                        OnDrawVAEvent(this);
                    }
                }
            }
        }

        /// <summary>
        /// Falls back to Intrusion for unknown ids; setTriggeringStatus filters with isValidVaType
        /// first, so that call never reaches the fallback.
        /// </summary>
        private AnalyticTypes convertVaTypeIdToAnalyticType(byte vaTypeId)
        {
            switch (vaTypeId)
            {
                case VA_INTRUSION: return AnalyticTypes.Intrusion;
                case VA_MISSING_OBJECT: return AnalyticTypes.MissingObject;
                case VA_LINE_CROSSING_LINE: return AnalyticTypes.LineCrossing;
            }
            return AnalyticTypes.Intrusion;
        }

        private enum TriggerStatus
        {
            Normal = 0,
            Triggering = 1,
            Triggered = 2
        }

        /// <summary>
        /// Scans every id of every type, so an id still triggering under another type keeps the
        /// flash timer alive; callers hold m_lock.
        /// </summary>
        private bool isAnyVATriggering()
        {
            foreach (AnalyticTypes vaType in m_currentTriggeringStatusDict.Keys)
            {
                foreach (int areaId in m_currentTriggeringStatusDict[vaType].Keys)
                {
                    if (m_currentTriggeringStatusDict[vaType][areaId] == TriggerStatus.Triggering)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Bit i of the mask set means id i is Triggering, and clear means Normal; only bits 0 to
        /// 15 are read. For example, type 5 with mask 5 (binary 101) puts line ids 0 and 2 into
        /// Triggering and every other line id into Normal.
        /// </summary>
        public void setTriggeringStatus(byte vaTypeId, long triggeringStatus)
        {
            LogDebug("setTriggeringStatus, vaTypeId=" + vaTypeId + ",triggeringStatus=" + triggeringStatus);

            if (!isValidVaType(vaTypeId))
            {
                LogDebug("Invalid type");
                return;
            }
            AnalyticTypes vaType = convertVaTypeIdToAnalyticType(vaTypeId);
            LogDebug("vaType=" + vaType);

            bool isAnyChanged = false;
            bool isAnyTriggering = false;

            lock (m_lock)
            {
                for (int i = 0; i < MAX_NUM_OF_TRIGGERING_STATUS; i++)
                {
                    int bitValue;
                    bitValue = 1 << i;
                    // Only transitions count as changes, so repeating the same mask triggers no
                    // redraw or timer action.
                    if ((triggeringStatus & bitValue) > 0)
                    {
                        if (m_currentTriggeringStatusDict[vaType][i] != TriggerStatus.Triggering)
                        {   
                            m_currentTriggeringStatusDict[vaType][i] = TriggerStatus.Triggering;

                            LogDebug("vaType, to trigger");
                            isAnyTriggering = true;
                            isAnyChanged = true;
                        }
                    }
                    else if (m_currentTriggeringStatusDict[vaType][i] != TriggerStatus.Normal)
                    {
                        LogDebug("vaType, to normal");
                        m_currentTriggeringStatusDict[vaType][i] = TriggerStatus.Normal;

                        isAnyChanged = true;
                    }
                }

                // A call that only clears bits may still leave other ids or types triggering, and
                // the full scan catches that.
                if (!isAnyTriggering)
                {
                    isAnyTriggering = isAnyVATriggering();
                }

                LogDebug("isAnyChanged=" + isAnyChanged + ",isAnyTriggering=" + isAnyTriggering);
                // When ids still trigger, the timer is ensured and started, and the first repaint
                // comes from its first tick 500 ms later. When none trigger, the timer is stopped
                // and one immediate VAProcessing returns the shapes to the normal color.
                if (isAnyChanged) //need to redraw
                {
                    if (isAnyTriggering)
                    {
                        if (m_triggeringTimer == null)
                        {
                            m_triggeringTimer = new System.Timers.Timer();
                            // Half a second per flash step; AutoReset keeps its default of true,
                            // so the timer repeats until stopped.
                            m_triggeringTimer.Interval = 500;
                            m_triggeringTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_triggeringTimer_Elapsed);
                        }
                        
                        if (!m_triggeringTimer.Enabled)
                        {
                            m_triggeringTimer.Start();
                            LogDebug("Start timer");
                        }
                    }
                    else
                    {
                        //stop timer and 
                        //trigger event
                        m_triggeringTimer.Stop();
                        LogDebug("Stop timer");

                        VAProcessing();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread because no synchronizing object is set; VAProcessing takes
        /// m_lock itself.
        /// </summary>
        void m_triggeringTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            LogDebug("m_triggeringTimer_Elapsed");
            VAProcessing();
        }

        /// <summary>
        /// Raising the event after removing the three VA bitmaps makes the view repaint without
        /// them.
        /// </summary>
        private void ClearBitmap()
        {
            m_frameOverlayManager.RemoveBitmapFromOverLayBitMapTable(FrameOverLayManager.OverLayBitMapTypes.IntrusionArea);
            m_frameOverlayManager.RemoveBitmapFromOverLayBitMapTable(FrameOverLayManager.OverLayBitMapTypes.LineCrossingLine);
            m_frameOverlayManager.RemoveBitmapFromOverLayBitMapTable(FrameOverLayManager.OverLayBitMapTypes.MissingObjectArea);

            if (OnDrawVAEvent != null)
            {
                OnDrawVAEvent(this);
            }
        }

        /// <summary>
        /// Turning display off removes the overlay at once, while shapes and statuses are kept;
        /// turning it on redraws from them.
        /// </summary>
        public void setDisplayVADrawing(bool display)
        {
            lock (m_lock)
            {
                m_isNeedToDraw = display;
                if (!m_isNeedToDraw)
                {
                    ClearBitmap();
                }
                else
                {
                    VAProcessing();
                }
            }
        }

        /// <summary>
        /// The argument is an AnalyticTypes value from 0 to 2, not a device type id such as 4 or 5,
        /// because it indexes m_vaTypeEnabled directly.
        /// </summary>
        public bool getVAEnabled(byte vaType)
        {
            lock (m_lock)
            {
                return m_vaTypeEnabled[vaType];
            }
        }

        /// <summary>
        /// Stores the flag and copies it onto every shape of that type held now; shapes added later
        /// keep their own m_enabled, and no redraw is started here.
        /// </summary>
        public void setVAEnabled(VAManager.AnalyticTypes vaType, bool enabled)
        {
            lock (m_lock)
            {
                LogDebug("setVAEnabled, AnalyticTypes=" + vaType + ",enabled=" + enabled);
                int idx = (byte)vaType;
                m_vaTypeEnabled[idx] = enabled;
                if (vaType == AnalyticTypes.Intrusion)
                {
                    SortedDictionary<int, AnalyticAreaInfo> tmpAnalyticAreaInfoDict = m_intrusionAreaDict;

                    if (tmpAnalyticAreaInfoDict != null)
                    {
                        foreach (int area_id in tmpAnalyticAreaInfoDict.Keys)
                        {
                            tmpAnalyticAreaInfoDict[area_id].m_enabled = m_vaTypeEnabled[idx];
                        }
                    }
                }
                else if (vaType == AnalyticTypes.MissingObject)
                {
                    SortedDictionary<int, AnalyticAreaInfo> tmpAnalyticAreaInfoDict = m_missingObjectAreaDict;

                    if (tmpAnalyticAreaInfoDict != null)
                    {
                        foreach (int area_id in tmpAnalyticAreaInfoDict.Keys)
                        {
                            tmpAnalyticAreaInfoDict[area_id].m_enabled = m_vaTypeEnabled[idx];
                        }
                    }
                }
                else if (vaType == AnalyticTypes.LineCrossing)
                {
                    SortedDictionary<int, LineCrossingLineInfo> tmpLineCrossingLineInfoDict = m_lineCrossingLineDict;

                    if (tmpLineCrossingLineInfoDict != null)
                    {
                        foreach (int area_id in tmpLineCrossingLineInfoDict.Keys)
                        {
                            tmpLineCrossingLineInfoDict[area_id].m_enabled = m_vaTypeEnabled[idx];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the flags without taking m_lock; the flashing choice takes effect at the next
        /// VAProcessing.
        /// </summary>
        public void SetOSDEventSetting(bool enableShowEventIconOnVideo, bool enableEventFlashingOnVideo)
        {
            m_enableShowEventIconOnVideo = enableShowEventIconOnVideo;
            m_enableEventFlashingOnVideo = enableEventFlashingOnVideo;
        }

        
    }
}
