/*
 * Keeps a table of the latest status of every event source for each SDK container, and turns
 * status changes into OnEventStatusPacketDataReceiveEvent notifications. The constructor hooks
 * live and/or playback state changes of each container and the analytics alarm callback, then
 * allocates and resets matching current and previous tables. Each incoming event writes the
 * current table and compares it with the previous one. When the status differs, it copies the new
 * status over and notifies, so repeated identical statuses are silent. Getters expose the current
 * tables, and GetHighestEventStatus folds one container's live table into a single summary status.
 */
using System;
using System.Windows.Forms;
using static FenriNia.FenriNia;
using com.garrarex.AnalyticMod;
using GarraRex.Objects;

namespace VV
{
    //Manager that receives events from SDK container(s) and is responsible for propagating these events
    // when SDK container over sets them.  Also, it handles all event synchronizing between themselves and
    // all child controls.
    class EventManager
    {
        /// <summary>
        /// Subscribers receive a container index (-1 when an analytic alarm matches no container),
        /// the event type and a 0-based source index. They also get a flag computed from
        /// availability changes for SDK events and always true for analytic alarms, plus whether
        /// the change came from playback.
        /// </summary>
        public delegate void EventStatusPacketDataReceiveEvent(object sender, int sdkIndex, EventTypes eventType, ushort eventSource, bool isInstalledStatus, bool isPlayback);
        /// <summary>
        /// Raised only when a stored status actually changes. Each raise checks for null first, so
        /// having no subscriber is allowed, and the tables are still updated.
        /// </summary>
        public event EventStatusPacketDataReceiveEvent OnEventStatusPacketDataReceiveEvent;

        /// <summary>
        /// Set once in the constructor. It decides whether live events are subscribed to and
        /// whether the live tables get their inner arrays. ResetEventStatus does nothing when it is
        /// false.
        /// </summary>
        private bool m_handleLiveEvent = true;
        /// <summary>
        /// Playback counterpart of m_handleLiveEvent. ResetPlaybackEventStatus does nothing when it
        /// is false.
        /// </summary>
        private bool m_handlePlaybackEvent = false;
        /// <summary>
        /// When true, the constructor hooks the analytics alarm callback and allocates the analytic
        /// tables. When false, resets of those tables and the engine clear are skipped.
        /// </summary>
        private bool m_handleAnalytic = false;
        /// <summary>
        /// Indexed [container][event-type slot][source]. The slot is the EventTypes value cast to a
        /// number, and each slot's length is the number of sources that type is stored under.
        /// </summary>
        private EventMatrix[][][] m_currentEventMatrix;
        /// <summary>
        /// Last reported status per source, used only to detect changes. The handlers copy only
        /// .status into it, never the timestamp.
        /// </summary>
        private EventMatrix[][][] m_previousEventMatrix;
        /// <summary>
        /// Playback counterpart of m_currentEventMatrix, written by the playback handler and
        /// ResetPlaybackEventStatus and read by the playback getters.
        /// </summary>
        private EventMatrix[][][] m_currentEventMatrixInPlayback;
        private EventMatrix[][][] m_previousEventMatrixInPlayback;

        /// <summary>
        /// Indexed [engine id][analytic type][0]: 16 engines, 5 types and one entry each. It is
        /// public, so callers can also read or change it directly rather than through the getters.
        /// </summary>
        public EventMatrix[][][] m_currentEventMatrixAnalytic;
        /// <summary>
        /// Change-detection copy for the analytic table. onAnalyticEvent compares against it and
        /// then overwrites it.
        /// </summary>
        private EventMatrix[][][] m_previousEventMatrixAnalytic;

        /// <summary>
        /// Its length sets the outer size of the live and playback tables. onAnalyticEvent maps a
        /// site back to an index into this array by comparing SiteID strings.
        /// </summary>
        private SDKContainer[] m_sdkContainer;
        /// <summary>
        /// Dereferenced under m_handleAnalytic in the constructor and in ResetAllLiveEventStatus,
        /// but unconditionally in GetEventMatrixAnalyticBySiteId.
        /// </summary>
        private VideoAnalytics.VideoAnalyticsManager m_videoAnalyticsManager = null;
        /// <summary>
        /// Used only by onAnalyticEvent, to turn a serial number into a site object.
        /// </summary>
        private CommonClass.SiteTreeViewManager m_siteTreeViewManager;
        /// <summary>
        /// Engine id of the most recent analytic callback. It is written before any status
        /// comparison, so it changes even when no notification follows.
        /// </summary>
        public int m_lastAnalyticAlarmEngId;

        /// <summary>
        /// Order matters here. The outer and middle arrays are built first, then the per-type
        /// source arrays, and only then ResetAllEventStatus writes initial statuses into them. A
        /// disabled mode leaves its per-container entries null, so that mode's getters return null
        /// or throw. The reset methods check the flags themselves.
        /// </summary>
        public EventManager(SDKContainer[] sdkContainer, CommonClass.SiteTreeViewManager siteTreeViewManager, VideoAnalytics.VideoAnalyticsManager videoAnalyticsManager, bool handleLiveEvent, bool handlePlaybackEvent, bool handleAnalytic)
        {
            m_siteTreeViewManager = siteTreeViewManager;
            m_videoAnalyticsManager = videoAnalyticsManager;
            m_handleAnalytic = handleAnalytic;
            m_sdkContainer = sdkContainer;
            m_handleLiveEvent = handleLiveEvent;
            m_handlePlaybackEvent = handlePlaybackEvent;
            // The outer length follows the container count, while the analytic tables below are
            // fixed at 16 engines.
            m_currentEventMatrix = new EventMatrix[sdkContainer.Length][][];
            m_previousEventMatrix = new EventMatrix[sdkContainer.Length][][];
            m_currentEventMatrixAnalytic = new EventMatrix[16][][];
            m_previousEventMatrixAnalytic = new EventMatrix[16][][];
            m_currentEventMatrixInPlayback = new EventMatrix[sdkContainer.Length][][];
            m_previousEventMatrixInPlayback = new EventMatrix[sdkContainer.Length][][];

            for (int i = 0; i < m_sdkContainer.Length; i++)
            {
                if (m_handleLiveEvent)
                {
                    // One handler method serves every container. It tells containers apart by the
                    // sdkIndex argument the event carries, not by sender.
                    m_sdkContainer[i].OnEventStateChangedEvent += new SDKContainer.EventStateChangedEvent(EventManager_OnEventStateChangedEvent);
                    // Sixteen slots, one per event-type number from 0 to 15, each filled with its
                    // source array further down.
                    m_currentEventMatrix[i] = new EventMatrix[16][];
                    m_previousEventMatrix[i] = new EventMatrix[16][];
                }
                if (m_handlePlaybackEvent)
                {
                    // Playback subscription follows the same pattern as live, with one shared
                    // handler across all containers.
                    m_sdkContainer[i].OnPlaybackEventStateChangedEvent += new SDKContainer.PlaybackEventStateChangedEvent(EventManager_OnPlaybackEventStateChangedEvent);
                    m_currentEventMatrixInPlayback[i] = new EventMatrix[16][];
                    m_previousEventMatrixInPlayback[i] = new EventMatrix[16][];
                }
            }

            if (m_handleAnalytic)
            {
                // Assigned with =, so this replaces whatever callback the analytics manager held
                // rather than adding to it.
                m_videoAnalyticsManager.mOnAnalyticAlarm = new OnEvent(onAnalyticEvent);
                // Five analytic types per engine, matching the five per-type entries the analytic
                // resets write.
                int iNumberOfAnalyticType = 5;
                for (int i = 0; i < m_currentEventMatrixAnalytic.Length; i++)
                {
                    m_currentEventMatrixAnalytic[i] = new EventMatrix[iNumberOfAnalyticType][];
                    m_previousEventMatrixAnalytic[i] = new EventMatrix[iNumberOfAnalyticType][];
                }
            }

            for (int i = 0; i < m_sdkContainer.Length; i++)
            {
                if (m_handleLiveEvent)
                {
                    // Slot sizes are 1 for single-source types, MAX_NUM_OF_SENSOR for slots 2 to
                    // 4, 4 for slot 5, 2 for slot 6 and 8 for slot 11. The reset loops and
                    // GetHighestEventStatus walk exactly 4 SmartRelay, 2 TamperProofEnclosure and
                    // 8 LineOut entries, so changing a length here means changing those loops too.
                    m_currentEventMatrix[i][0] = new EventMatrix[1];
                    m_currentEventMatrix[i][1] = new EventMatrix[1];
                    m_currentEventMatrix[i][2] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
                    m_currentEventMatrix[i][3] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
                    m_currentEventMatrix[i][4] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
                    m_currentEventMatrix[i][5] = new EventMatrix[4];
                    m_currentEventMatrix[i][6] = new EventMatrix[2];
                    m_currentEventMatrix[i][7] = new EventMatrix[1];
                    m_currentEventMatrix[i][8] = new EventMatrix[1];
                    m_currentEventMatrix[i][9] = new EventMatrix[1];
                    m_currentEventMatrix[i][10] = new EventMatrix[1];
                    m_currentEventMatrix[i][11] = new EventMatrix[8];
                    m_currentEventMatrix[i][12] = new EventMatrix[1];
                    m_currentEventMatrix[i][13] = new EventMatrix[1];
                    m_currentEventMatrix[i][14] = new EventMatrix[1];
                    m_currentEventMatrix[i][15] = new EventMatrix[1];

                    // The previous table must have the same shape, since the handlers index both
                    // tables with the same [slot][source] pair.
                    m_previousEventMatrix[i][0] = new EventMatrix[1];
                    m_previousEventMatrix[i][1] = new EventMatrix[1];
                    m_previousEventMatrix[i][2] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
                    m_previousEventMatrix[i][3] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
                    m_previousEventMatrix[i][4] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
                    m_previousEventMatrix[i][5] = new EventMatrix[4];
                    m_previousEventMatrix[i][6] = new EventMatrix[2];
                    m_previousEventMatrix[i][7] = new EventMatrix[1];
                    m_previousEventMatrix[i][8] = new EventMatrix[1];
                    m_previousEventMatrix[i][9] = new EventMatrix[1];
                    m_previousEventMatrix[i][10] = new EventMatrix[1];
                    m_previousEventMatrix[i][11] = new EventMatrix[8];
                    m_previousEventMatrix[i][12] = new EventMatrix[1];
                    m_previousEventMatrix[i][13] = new EventMatrix[1];
                    m_previousEventMatrix[i][14] = new EventMatrix[1];
                    m_previousEventMatrix[i][15] = new EventMatrix[1];
                }
                if (m_handlePlaybackEvent)
                {
                    // Playback tables use the live layout so the playback handler can index them
                    // the same way.
                    m_currentEventMatrixInPlayback[i][0] = new EventMatrix[1];
                    m_currentEventMatrixInPlayback[i][1] = new EventMatrix[1];
                    m_currentEventMatrixInPlayback[i][2] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
                    m_currentEventMatrixInPlayback[i][3] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
                    m_currentEventMatrixInPlayback[i][4] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
                    m_currentEventMatrixInPlayback[i][5] = new EventMatrix[4];
                    m_currentEventMatrixInPlayback[i][6] = new EventMatrix[2];
                    m_currentEventMatrixInPlayback[i][7] = new EventMatrix[1];
                    m_currentEventMatrixInPlayback[i][8] = new EventMatrix[1];
                    m_currentEventMatrixInPlayback[i][9] = new EventMatrix[1];
                    m_currentEventMatrixInPlayback[i][10] = new EventMatrix[1];
                    m_currentEventMatrixInPlayback[i][11] = new EventMatrix[8];
                    m_currentEventMatrixInPlayback[i][12] = new EventMatrix[1];
                    m_currentEventMatrixInPlayback[i][13] = new EventMatrix[1];
                    m_currentEventMatrixInPlayback[i][14] = new EventMatrix[1];
                    m_currentEventMatrixInPlayback[i][15] = new EventMatrix[1];

                    m_previousEventMatrixInPlayback[i][0] = new EventMatrix[1];
                    m_previousEventMatrixInPlayback[i][1] = new EventMatrix[1];
                    m_previousEventMatrixInPlayback[i][2] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
                    m_previousEventMatrixInPlayback[i][3] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
                    m_previousEventMatrixInPlayback[i][4] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
                    m_previousEventMatrixInPlayback[i][5] = new EventMatrix[4];
                    m_previousEventMatrixInPlayback[i][6] = new EventMatrix[2];
                    m_previousEventMatrixInPlayback[i][7] = new EventMatrix[1];
                    m_previousEventMatrixInPlayback[i][8] = new EventMatrix[1];
                    m_previousEventMatrixInPlayback[i][9] = new EventMatrix[1];
                    m_previousEventMatrixInPlayback[i][10] = new EventMatrix[1];
                    m_previousEventMatrixInPlayback[i][11] = new EventMatrix[8];
                    m_previousEventMatrixInPlayback[i][12] = new EventMatrix[1];
                    m_previousEventMatrixInPlayback[i][13] = new EventMatrix[1];
                    m_previousEventMatrixInPlayback[i][14] = new EventMatrix[1];
                    m_previousEventMatrixInPlayback[i][15] = new EventMatrix[1];
                }
            }

            if (m_handleAnalytic)
            {
                for (int i = 0; i < m_currentEventMatrixAnalytic.Length; i++)
                {
                    // One entry per analytic type. onAnalyticEvent and GetEventMatrixAnalytic only
                    // ever use index 0.
                    m_currentEventMatrixAnalytic[i][0] = new EventMatrix[1];
                    m_currentEventMatrixAnalytic[i][1] = new EventMatrix[1];
                    m_currentEventMatrixAnalytic[i][2] = new EventMatrix[1];
                    m_currentEventMatrixAnalytic[i][3] = new EventMatrix[1];
                    m_currentEventMatrixAnalytic[i][4] = new EventMatrix[1];
                    m_previousEventMatrixAnalytic[i][0] = new EventMatrix[1];
                    m_previousEventMatrixAnalytic[i][1] = new EventMatrix[1];
                    m_previousEventMatrixAnalytic[i][2] = new EventMatrix[1];
                    m_previousEventMatrixAnalytic[i][3] = new EventMatrix[1];
                    m_previousEventMatrixAnalytic[i][4] = new EventMatrix[1];
                }
            }

            // Live and playback statuses start as NotAvailable and analytic ones as Normal. For
            // example, a first live Normal for a source is reported as a change with the flag set,
            // while a first NotAvailable is silent.
            ResetAllEventStatus();
        }

        /// <summary>
        /// Mirrors the live handler on the playback tables and raises the notification with
        /// isPlayback true. Types without a case, such as Alarm, return before any comparison, so
        /// they are neither stored nor reported.
        /// </summary>
        void EventManager_OnPlaybackEventStateChangedEvent(object sender, EventTypes type, short srcID, EventStatus state, DateTime eventDateTime, int sdkIndex)
        {
            switch (type)
            {
                case EventTypes.Disk:
                    // Disk and the other single-source types always store into entry 0.
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.Disk)][0].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.Disk)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.Burglar:
                    // Sensor types carry 1-based source ids. srcID 1 is stored at entry 0 and
                    // srcID MAX_NUM_OF_SENSOR at the last entry, while srcID 0 would index -1 and
                    // throw IndexOutOfRangeException.
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.Burglar)][srcID - 1].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.Burglar)][srcID - 1].eventDateTime = eventDateTime;
                    break;
                case EventTypes.Panic:
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.Panic)][srcID - 1].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.Panic)][srcID - 1].eventDateTime = eventDateTime;
                    break;
                case EventTypes.FireSensor:
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.FireSensor)][srcID - 1].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.FireSensor)][srcID - 1].eventDateTime = eventDateTime;
                    break;
                case EventTypes.SmartRelay:
                    // SmartRelay, TamperProofEnclosure and LineOut use srcID as a 0-based index as
                    // received, within the 4, 2 and 8 entries the reset loops assume.
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.SmartRelay)][System.Convert.ToInt16(srcID)].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.SmartRelay)][System.Convert.ToInt16(srcID)].eventDateTime = eventDateTime;
                    break;
                case EventTypes.TamperProofEnclosure:
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.TamperProofEnclosure)][System.Convert.ToInt16(srcID)].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.TamperProofEnclosure)][System.Convert.ToInt16(srcID)].eventDateTime = eventDateTime;
                    break;
                case EventTypes.DoorIsOpened:
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.DoorIsOpened)][0].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.DoorIsOpened)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.CentralStaffAssistanceAlarm:
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralStaffAssistanceAlarm)][0].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralStaffAssistanceAlarm)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.LineOut:
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.LineOut)][System.Convert.ToInt16(srcID)].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.LineOut)][System.Convert.ToInt16(srcID)].eventDateTime = eventDateTime;
                    break;
                case EventTypes.CentralDoorContactProblem:
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralDoorContactProblem)][0].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralDoorContactProblem)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.CentralCoverTamper:
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralCoverTamper)][0].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralCoverTamper)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.CentralPlugIn:
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralPlugIn)][0].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralPlugIn)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.GlobalEventIndicator:
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.GlobalEventIndicator)][0].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.GlobalEventIndicator)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.AdminGlsOpened:
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.AdminGlsOpened)][0].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.AdminGlsOpened)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.ClientGlsClosed:
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.ClientGlsClosed)][0].status = state;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.ClientGlsClosed)][0].eventDateTime = eventDateTime;
                    break;
                default:
                    return;
            }

            // The flag is true when a source becomes NotAvailable, or comes back from NotAvailable
            // to Normal. Other transitions leave it false. For example, NotAvailable to Normal
            // gives true, Normal to Pending gives false, and Pending to NotAvailable gives true.
            bool alarmed = false;
            if (type == EventTypes.Burglar || type == EventTypes.Panic || type == EventTypes.FireSensor)//because these are sensors, 3 source possible
            {
                // Only a change in status does anything further. A repeated status with a new
                // timestamp updates the current entry but raises nothing.
                if (m_currentEventMatrixInPlayback[sdkIndex][(short)type][srcID - 1].status != m_previousEventMatrixInPlayback[sdkIndex][(short)type][srcID - 1].status)
                {
                    if ((m_currentEventMatrixInPlayback[sdkIndex][(short)type][srcID - 1].status == EventStatus.Normal && m_previousEventMatrixInPlayback[sdkIndex][(short)type][srcID - 1].status == EventStatus.NotAvailable) || m_currentEventMatrixInPlayback[sdkIndex][(short)type][srcID - 1].status == EventStatus.NotAvailable)
                        alarmed = true;
                    // Previous is brought in step before subscribers run, so a subscriber that
                    // reads the tables sees no pending difference.
                    m_previousEventMatrixInPlayback[sdkIndex][(short)type][srcID - 1].status = m_currentEventMatrixInPlayback[sdkIndex][(short)type][srcID - 1].status;

                    // The reported source is converted back to a 0-based index, so a sensor srcID
                    // 3 reaches subscribers as source 2.
                    if (OnEventStatusPacketDataReceiveEvent != null)
                        OnEventStatusPacketDataReceiveEvent(this, sdkIndex, type, (ushort)(srcID - 1), alarmed, true);
                }
            }
            else
            {
                // Non-sensor types compare, store and report at srcID unchanged.
                if (m_currentEventMatrixInPlayback[sdkIndex][(short)type][srcID].status != m_previousEventMatrixInPlayback[sdkIndex][(short)type][srcID].status)
                {
                    if ((m_currentEventMatrixInPlayback[sdkIndex][(short)type][srcID].status == EventStatus.Normal && m_previousEventMatrixInPlayback[sdkIndex][(short)type][srcID].status == EventStatus.NotAvailable) || m_currentEventMatrixInPlayback[sdkIndex][(short)type][srcID].status == EventStatus.NotAvailable)
                        alarmed = true;
                    m_previousEventMatrixInPlayback[sdkIndex][(short)type][srcID].status = m_currentEventMatrixInPlayback[sdkIndex][(short)type][srcID].status;

                    if (OnEventStatusPacketDataReceiveEvent != null)
                        OnEventStatusPacketDataReceiveEvent(this, sdkIndex, type, (ushort)srcID, alarmed, true);
                }

            }

        }

        /// <summary>
        /// Puts every live source of one container back to NotAvailable in both tables. Timestamps
        /// are left as they were.
        /// </summary>
        public void ResetEventStatus(int sdkIndex)
        {
            if (m_handleLiveEvent)
            {
                m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.Alarm)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.Disk)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.DoorIsOpened)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralStaffAssistanceAlarm)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.AdminGlsOpened)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.ClientGlsClosed)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralDoorContactProblem)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralCoverTamper)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralPlugIn)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.GlobalEventIndicator)][0].status = EventStatus.NotAvailable;
                // Loop bounds here must stay within the slot lengths allocated in the constructor.
                for (int i = 0; i < Global.MAX_NUM_OF_SENSOR; i++)
                {
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.Burglar)][i].status = EventStatus.NotAvailable;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.Panic)][i].status = EventStatus.NotAvailable;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.FireSensor)][i].status = EventStatus.NotAvailable;
                }
                for (int i = 0; i < 4; i++)
                {
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.SmartRelay)][i].status = EventStatus.NotAvailable;
                }
                for (int i = 0; i < 2; i++)
                {
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.TamperProofEnclosure)][i].status = EventStatus.NotAvailable;
                }
                for (int i = 0; i < 8; i++)
                {
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.LineOut)][i].status = EventStatus.NotAvailable;
                }

                // Resetting the previous table is what makes the next status count as new. The
                // handlers overwrite current before comparing, so with previous left at, say,
                // Normal, an incoming Normal would raise nothing.
                m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.Alarm)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.Disk)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.DoorIsOpened)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralStaffAssistanceAlarm)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.AdminGlsOpened)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.ClientGlsClosed)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralDoorContactProblem)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralCoverTamper)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralPlugIn)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.GlobalEventIndicator)][0].status = EventStatus.NotAvailable;
                for (int i = 0; i < Global.MAX_NUM_OF_SENSOR; i++)
                {
                    m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.Burglar)][i].status = EventStatus.NotAvailable;
                    m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.Panic)][i].status = EventStatus.NotAvailable;
                    m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.FireSensor)][i].status = EventStatus.NotAvailable;
                }
                for (int i = 0; i < 4; i++)
                {
                    m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.SmartRelay)][i].status = EventStatus.NotAvailable;
                }
                for (int i = 0; i < 2; i++)
                {
                    m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.TamperProofEnclosure)][i].status = EventStatus.NotAvailable;
                }
                for (int i = 0; i < 8; i++)
                {
                    m_previousEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.LineOut)][i].status = EventStatus.NotAvailable;
                }
            }

        }

        /// <summary>
        /// Resets live tables for every container, then sets all 16 analytic engines' five types to
        /// Normal and asks the analytics manager to clear its engine events. Playback tables are
        /// reset separately by ResetAllPlaybackEventStatus.
        /// </summary>
        private void ResetAllLiveEventStatus()
        {
            for (int i = 0; i < m_sdkContainer.Length; i++)
            {
                ResetEventStatus(i);
            }

            if (m_handleAnalytic)
            {
                for (int i = 0; i < m_currentEventMatrixAnalytic.Length; i++)
                {
                    // Analytic entries are addressed by SiteSettingItem ids here but by the raw
                    // anaTypeId in onAnalyticEvent, so the two numberings must agree for resets to
                    // hit the entries that alarms write.
                    m_currentEventMatrixAnalytic[i][SiteSettingItem.kCountingId][0].status = (EventStatus)EventStatus.Normal;
                    m_currentEventMatrixAnalytic[i][SiteSettingItem.kIntrusionId][0].status = (EventStatus)EventStatus.Normal;
                    m_currentEventMatrixAnalytic[i][SiteSettingItem.kLoiteringId][0].status = (EventStatus)EventStatus.Normal;
                    m_currentEventMatrixAnalytic[i][SiteSettingItem.kUnattendedObjId][0].status = (EventStatus)EventStatus.Normal;
                    m_currentEventMatrixAnalytic[i][SiteSettingItem.kTamperId][0].status = (EventStatus)EventStatus.Normal;

                    m_previousEventMatrixAnalytic[i][SiteSettingItem.kCountingId][0].status = (EventStatus)EventStatus.Normal;
                    m_previousEventMatrixAnalytic[i][SiteSettingItem.kIntrusionId][0].status = (EventStatus)EventStatus.Normal;
                    m_previousEventMatrixAnalytic[i][SiteSettingItem.kLoiteringId][0].status = (EventStatus)EventStatus.Normal;
                    m_previousEventMatrixAnalytic[i][SiteSettingItem.kUnattendedObjId][0].status = (EventStatus)EventStatus.Normal;
                    m_previousEventMatrixAnalytic[i][SiteSettingItem.kTamperId][0].status = (EventStatus)EventStatus.Normal;
                }
                // Clearing the engine side together with the tables keeps both starting from the
                // same baseline.
                m_videoAnalyticsManager.clearEngineEvent();
            }
        }

        /// <summary>
        /// Restores the five analytic statuses at idx to Normal in both tables. The serial number
        /// is read from the container at idx before the flag check, so idx must be a valid
        /// container index even when analytics is off.
        /// </summary>
        private void ResetAnalyticEvent(int idx)
        {
            string selectedSiteSN = m_sdkContainer[idx].GetConnectedSiteSerialNo();
            if (m_handleAnalytic)
            {
                m_currentEventMatrixAnalytic[idx][SiteSettingItem.kCountingId][0].status = (EventStatus)EventStatus.Normal;
                m_currentEventMatrixAnalytic[idx][SiteSettingItem.kIntrusionId][0].status = (EventStatus)EventStatus.Normal;
                m_currentEventMatrixAnalytic[idx][SiteSettingItem.kLoiteringId][0].status = (EventStatus)EventStatus.Normal;
                m_currentEventMatrixAnalytic[idx][SiteSettingItem.kUnattendedObjId][0].status = (EventStatus)EventStatus.Normal;
                m_currentEventMatrixAnalytic[idx][SiteSettingItem.kTamperId][0].status = (EventStatus)EventStatus.Normal;

                m_previousEventMatrixAnalytic[idx][SiteSettingItem.kCountingId][0].status = (EventStatus)EventStatus.Normal;
                m_previousEventMatrixAnalytic[idx][SiteSettingItem.kIntrusionId][0].status = (EventStatus)EventStatus.Normal;
                m_previousEventMatrixAnalytic[idx][SiteSettingItem.kLoiteringId][0].status = (EventStatus)EventStatus.Normal;
                m_previousEventMatrixAnalytic[idx][SiteSettingItem.kUnattendedObjId][0].status = (EventStatus)EventStatus.Normal;
                m_previousEventMatrixAnalytic[idx][SiteSettingItem.kTamperId][0].status = (EventStatus)EventStatus.Normal;
            }
        }

        /// <summary>
        /// Called from the constructor and usable later to start every table afresh. It resets live
        /// and analytic tables first, then playback.
        /// </summary>
        public void ResetAllEventStatus()
        {
            ResetAllLiveEventStatus();
            ResetAllPlaybackEventStatus();
        }

        /// <summary>
        /// Playback twin of ResetEventStatus. It puts every playback source of one container back
        /// to NotAvailable in both tables, and does nothing when playback handling is off.
        /// </summary>
        public void ResetPlaybackEventStatus(int sdkIndex)
        {
            if (m_handlePlaybackEvent)
            {
                m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.Alarm)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.Disk)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.DoorIsOpened)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralStaffAssistanceAlarm)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.AdminGlsOpened)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.ClientGlsClosed)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralDoorContactProblem)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralCoverTamper)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralPlugIn)][0].status = EventStatus.NotAvailable;
                m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.GlobalEventIndicator)][0].status = EventStatus.NotAvailable;
                for (int i = 0; i < Global.MAX_NUM_OF_SENSOR; i++)
                {
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.Burglar)][i].status = EventStatus.NotAvailable;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.Panic)][i].status = EventStatus.NotAvailable;
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.FireSensor)][i].status = EventStatus.NotAvailable;
                }
                for (int i = 0; i < 4; i++)
                {
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.SmartRelay)][i].status = EventStatus.NotAvailable;
                }
                for (int i = 0; i < 2; i++)
                {
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.TamperProofEnclosure)][i].status = EventStatus.NotAvailable;
                }
                for (int i = 0; i < 8; i++)
                {
                    m_currentEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.LineOut)][i].status = EventStatus.NotAvailable;
                }

                // As in the live reset, resetting previous is what lets the next playback status
                // register as a change.
                m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.Alarm)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.Disk)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.DoorIsOpened)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralStaffAssistanceAlarm)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.AdminGlsOpened)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.ClientGlsClosed)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralDoorContactProblem)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralCoverTamper)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.CentralPlugIn)][0].status = EventStatus.NotAvailable;
                m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.GlobalEventIndicator)][0].status = EventStatus.NotAvailable;
                for (int i = 0; i < Global.MAX_NUM_OF_SENSOR; i++)
                {
                    m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.Burglar)][i].status = EventStatus.NotAvailable;
                    m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.Panic)][i].status = EventStatus.NotAvailable;
                    m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.FireSensor)][i].status = EventStatus.NotAvailable;
                }
                for (int i = 0; i < 4; i++)
                {
                    m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.SmartRelay)][i].status = EventStatus.NotAvailable;
                }
                for (int i = 0; i < 2; i++)
                {
                    m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.TamperProofEnclosure)][i].status = EventStatus.NotAvailable;
                }
                for (int i = 0; i < 8; i++)
                {
                    m_previousEventMatrixInPlayback[sdkIndex][System.Convert.ToInt16(EventTypes.LineOut)][i].status = EventStatus.NotAvailable;
                }
            }
        }

        /// <summary>
        /// Walks every container. The per-container method checks the playback flag, so this is
        /// harmless when playback handling is off.
        /// </summary>
        public void ResetAllPlaybackEventStatus()
        {
            for (int i = 0; i < m_sdkContainer.Length; i++)
            {
                ResetPlaybackEventStatus(i);
            }
        }

        /// <summary>
        /// Analytic alarm callback. The analytic type becomes an EventTypes value by adding 1000,
        /// so anaTypeId 3 becomes 1003, which GetEventMatrixAnalytic reverses with % 1000. The
        /// EventState is cast by number to EventStatus, so the two enums must share numeric values.
        /// </summary>
        void onAnalyticEvent(int engId, String serial, int camId, int anaTypeId, EventState state, DateTime time)
        {
            m_lastAnalyticAlarmEngId = engId;
            int eventType = anaTypeId + 1000;
            EventTypes type = (EventTypes)eventType;
            // engId picks one of 16 engines and anaTypeId one of five types. Values outside those
            // ranges throw.
            m_currentEventMatrixAnalytic[engId][anaTypeId][0].status = (EventStatus)state;
            m_currentEventMatrixAnalytic[engId][anaTypeId][0].eventDateTime = time;
            // Unlike the SDK handlers, no availability rule applies: every change is sent with the
            // flag true, source 0 and isPlayback false.
            if (m_currentEventMatrixAnalytic[engId][anaTypeId][0].status != m_previousEventMatrixAnalytic[engId][anaTypeId][0].status)
            {
                // Previous is updated before the site lookup. If the lookup below returns early,
                // the change is consumed and will not be reported on a repeat of the same status.
                m_previousEventMatrixAnalytic[engId][anaTypeId][0].status = m_currentEventMatrixAnalytic[engId][anaTypeId][0].status;
                if (OnEventStatusPacketDataReceiveEvent != null)
                {
                    // Stays -1 when no container matches the site, and subscribers then get -1 as
                    // the container index.
                    int sdkIndex = -1;

                    SiteObj tmpSite = m_siteTreeViewManager.GetSiteObjectBySerialNumber(serial);
                    if (tmpSite == null)
                    {
                        return;
                    }
                    // The site id is converted to a 16-bit integer and back to decimal text before
                    // comparing with each container's SiteID. It must therefore be numeric and fit
                    // in Int16, or the conversion throws.
                    string siteId = System.Convert.ToInt16(tmpSite.SiteID).ToString();
                    for (int i = 0; i < m_sdkContainer.Length; i++)
                    {
                        if (m_sdkContainer[i].SiteID == siteId)
                        {
                            sdkIndex = i;
                            break;
                        }
                    }
                    // Raised even when sdkIndex is still -1.
                    OnEventStatusPacketDataReceiveEvent(this, sdkIndex, type, 0, true, false);
                }
            }
        }

        /// <summary>
        /// Called through each container's OnEventStateChangedEvent. It stores the status and
        /// timestamp for the source, then raises the notification with isPlayback false only if the
        /// status differs from the last one recorded.
        /// </summary>
        void EventManager_OnEventStateChangedEvent(object sender, EventTypes type, short srcID, EventStatus state, DateTime eventDateTime, int sdkIndex)
        {
            switch (type)
            {
                case EventTypes.Disk:
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.Disk)][0].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.Disk)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.Burglar:
                    // For the three sensor types the SDK's srcID is 1-based. For example, Panic
                    // srcID 2 lands at entry 1.
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.Burglar)][srcID - 1].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.Burglar)][srcID - 1].eventDateTime = eventDateTime;
                    break;
                case EventTypes.Panic:
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.Panic)][srcID - 1].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.Panic)][srcID - 1].eventDateTime = eventDateTime;
                    break;
                case EventTypes.FireSensor:
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.FireSensor)][srcID - 1].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.FireSensor)][srcID - 1].eventDateTime = eventDateTime;
                    break;
                case EventTypes.SmartRelay:
                    // Here srcID is already 0-based. For example, LineOut srcID 7 is the eighth
                    // and last entry.
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.SmartRelay)][System.Convert.ToInt16(srcID)].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.SmartRelay)][System.Convert.ToInt16(srcID)].eventDateTime = eventDateTime;
                    break;
                case EventTypes.TamperProofEnclosure:
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.TamperProofEnclosure)][System.Convert.ToInt16(srcID)].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.TamperProofEnclosure)][System.Convert.ToInt16(srcID)].eventDateTime = eventDateTime;
                    break;
                case EventTypes.DoorIsOpened:
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.DoorIsOpened)][0].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.DoorIsOpened)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.CentralStaffAssistanceAlarm:
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralStaffAssistanceAlarm)][0].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralStaffAssistanceAlarm)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.LineOut:
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.LineOut)][System.Convert.ToInt16(srcID)].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.LineOut)][System.Convert.ToInt16(srcID)].eventDateTime = eventDateTime;
                    break;
                case EventTypes.CentralDoorContactProblem:
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralDoorContactProblem)][0].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralDoorContactProblem)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.CentralCoverTamper:
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralCoverTamper)][0].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralCoverTamper)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.CentralPlugIn:
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralPlugIn)][0].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.CentralPlugIn)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.GlobalEventIndicator:
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.GlobalEventIndicator)][0].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.GlobalEventIndicator)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.AdminGlsOpened:
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.AdminGlsOpened)][0].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.AdminGlsOpened)][0].eventDateTime = eventDateTime;
                    break;
                case EventTypes.ClientGlsClosed:
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.ClientGlsClosed)][0].status = state;
                    m_currentEventMatrix[sdkIndex][System.Convert.ToInt16(EventTypes.ClientGlsClosed)][0].eventDateTime = eventDateTime;
                    break;
                // Unhandled types, Alarm among them, leave the tables untouched and raise nothing.
                default:
                    return;
            }
            // Same availability rule as the playback handler: true on any change to NotAvailable,
            // or on NotAvailable to Normal.
            bool alarmed = false;
            if (type == EventTypes.Burglar || type == EventTypes.Panic || type == EventTypes.FireSensor)//because these are sensors, 3 source possible
            {
                if (m_currentEventMatrix[sdkIndex][(short)type][srcID - 1].status != m_previousEventMatrix[sdkIndex][(short)type][srcID - 1].status)
                {
                    if ((m_currentEventMatrix[sdkIndex][(short)type][srcID - 1].status == EventStatus.Normal && m_previousEventMatrix[sdkIndex][(short)type][srcID - 1].status == EventStatus.NotAvailable) || m_currentEventMatrix[sdkIndex][(short)type][srcID - 1].status == EventStatus.NotAvailable)
                        alarmed = true;
                    // Copying into previous before notifying means a second identical status is
                    // silent however the subscribers behave.
                    m_previousEventMatrix[sdkIndex][(short)type][srcID - 1].status = m_currentEventMatrix[sdkIndex][(short)type][srcID - 1].status;

                    if (OnEventStatusPacketDataReceiveEvent != null)
                        OnEventStatusPacketDataReceiveEvent(this, sdkIndex, type, (ushort)(srcID - 1), alarmed, false);
                }
            }
            else
            {
                // Non-sensor types compare and report at srcID as received.
                if (m_currentEventMatrix[sdkIndex][(short)type][srcID].status != m_previousEventMatrix[sdkIndex][(short)type][srcID].status)
                {
                    if ((m_currentEventMatrix[sdkIndex][(short)type][srcID].status == EventStatus.Normal && m_previousEventMatrix[sdkIndex][(short)type][srcID].status == EventStatus.NotAvailable) || m_currentEventMatrix[sdkIndex][(short)type][srcID].status == EventStatus.NotAvailable)
                        alarmed = true;
                    m_previousEventMatrix[sdkIndex][(short)type][srcID].status = m_currentEventMatrix[sdkIndex][(short)type][srcID].status;

                    if (OnEventStatusPacketDataReceiveEvent != null)
                        OnEventStatusPacketDataReceiveEvent(this, sdkIndex, type, (ushort)srcID, alarmed, false);
                }
            }
        }

        /// <summary>
        /// Returns the live entry for one source. source is the 0-based entry index, so sensor
        /// srcID n is read at n - 1, and the event type is cast to a number to pick the slot.
        /// </summary>
        public EventMatrix GetEventMatrix(int sdkIndex, EventTypes txerEvent, ushort source)
        {
            return m_currentEventMatrix[sdkIndex][(ushort)txerEvent][source];
        }

        /// <summary>
        /// Reverses the +1000 mapping of onAnalyticEvent. For example, an EventTypes value of 1004
        /// reads type 4 of engine engId.
        /// </summary>
        public EventMatrix GetEventMatrixAnalytic(int engId, EventTypes eventType)
        {
            int anaType = ((int)eventType) % 1000;
            return m_currentEventMatrixAnalytic[engId][anaType][0];
        }

        /// <summary>
        /// An index of -1, as sent for unmatched analytic alarms, yields null instead of an index
        /// exception. Any other out-of-range index still throws.
        /// </summary>
        public EventMatrix[][] GetEventMatrix(int sdkIndex)
        {
            if (sdkIndex != -1)
                return m_currentEventMatrix[sdkIndex];
            return null;
        }
        /// <summary>
        /// Same -1 guard as GetEventMatrix(int), applied to the 16-engine analytic table.
        /// </summary>
        public EventMatrix[][] GetEventMatrixAnalytic(int engId)
        {
            if (engId != -1)
                return m_currentEventMatrixAnalytic[engId];
            return null;
        }

        /// <summary>
        /// Asks the analytics manager for the engine serving this site and camera. A negative
        /// engine id yields null.
        /// </summary>
        public EventMatrix[][] GetEventMatrixAnalyticBySiteId(String siteId, int camId)
        {
            int a = m_videoAnalyticsManager.GetEngIDBySiteInfo(siteId, camId);
            if (a >= 0)
                return m_currentEventMatrixAnalytic[a];
            return null;
        }

        /// <summary>
        /// Same -1 guard as GetEventMatrix(int), over the playback tables. The result is null if
        /// playback handling was off.
        /// </summary>
        public EventMatrix[][] GetPlaybackEventMatrix(int sdkIndex)
        {
            if (sdkIndex != -1)
                return m_currentEventMatrixInPlayback[sdkIndex];
            return null;
        }

        /// <summary>
        /// Returns the live table itself rather than a copy, so a caller's writes change what the
        /// handlers compare against.
        /// </summary>
        public EventMatrix[][][] GetEventMatrix()
        {
            return m_currentEventMatrix;
        }
        /// <summary>
        /// Returns all sources of one type, for example the 8-entry LineOut array or the
        /// MAX_NUM_OF_SENSOR-entry sensor arrays.
        /// </summary>
        public EventMatrix[] GetEventMatrix(int sdkIndex, EventTypes txerEvent)
        {
            return m_currentEventMatrix[sdkIndex][(ushort)txerEvent];
        }
        /// <summary>
        /// Playback counterpart of the method above. It throws if playback handling was off, since
        /// the container's entry is null.
        /// </summary>
        public EventMatrix[] GetPlaybackEventMatrix(int sdkIndex, EventTypes txerEvent)
        {
            return m_currentEventMatrixInPlayback[sdkIndex][(ushort)txerEvent];
        }


        //Summarized the status from EventMatrix Array
        public EventStatus GetHighestEventStatus(int sdkIndex)
        {
            // Walks one container's live entries in a fixed order and returns Pending at the first
            // entry in any Pending state. Otherwise it returns CleanPending if any entry was
            // CleanPending, CleanWithFault or ACKAlarm, else Normal, and NotAvailable counts as
            // Normal. For example, one ACKAlarm entry gives CleanPending. Live handling must be
            // on, since this reads m_currentEventMatrix.
            bool blPending = false;
            EventStatus aStatus = EventStatus.Normal;

            // Slots 0 and 1 are read at their single entry.
            for (int iEventType = 0; iEventType <= 1; iEventType++)
            {
                aStatus = m_currentEventMatrix[sdkIndex][iEventType][0].status;

                switch (aStatus)
                {
                    case EventStatus.Pending:
                    case EventStatus.PendingWithDisk:
                    case EventStatus.PendingWithDiskStorageReminder:
                    case EventStatus.PendingWithSitePollingFail:
                    case EventStatus.PendingWithFault:
                        return EventStatus.Pending;
                    default:
                        break;
                }

                // Only remembered, not returned yet, because a later entry in Pending still
                // outranks it.
                switch (aStatus)
                {
                    case EventStatus.CleanPending:
                    case EventStatus.CleanWithFault:
                    case EventStatus.ACKAlarm:
                    case EventStatus.PendingWithFault:
                        blPending = true;
                        break;
                    default:
                        break;
                }
            }

            // Slots 2 to 4 are read across all MAX_NUM_OF_SENSOR entries.
            for (int iEventType = 2; iEventType <= 4; iEventType++)
            {
                for (int iZone = 0; iZone < Global.MAX_NUM_OF_SENSOR; iZone++)
                {
                    aStatus = m_currentEventMatrix[sdkIndex][iEventType][iZone].status;
                    switch (aStatus)
                    {
                        case EventStatus.Pending:
                        case EventStatus.PendingWithDisk:
                        case EventStatus.PendingWithDiskStorageReminder:
                        case EventStatus.PendingWithSitePollingFail:
                        case EventStatus.PendingWithFault:
                            return EventStatus.Pending;
                        default:
                            break;
                    }
                    switch (aStatus)
                    {
                        case EventStatus.CleanPending:
                        case EventStatus.CleanWithFault:
                        case EventStatus.ACKAlarm:
                        case EventStatus.PendingWithFault:
                            blPending = true;
                            break;
                        default:
                            break;
                    }
                }
            }

            // Slot 5 is read as four entries, matching its allocated length.
            for (int iSmartRelay = 0; iSmartRelay < 4; iSmartRelay++)
            {
                aStatus = m_currentEventMatrix[sdkIndex][5][iSmartRelay].status;
                switch (aStatus)
                {
                    case EventStatus.Pending:
                    case EventStatus.PendingWithDisk:
                    case EventStatus.PendingWithDiskStorageReminder:
                    case EventStatus.PendingWithSitePollingFail:
                    case EventStatus.PendingWithFault:
                        return EventStatus.Pending;
                    default:
                        break;
                }
                switch (aStatus)
                {
                    case EventStatus.CleanPending:
                    case EventStatus.CleanWithFault:
                    case EventStatus.ACKAlarm:
                    case EventStatus.PendingWithFault:
                        blPending = true;
                        break;
                    default:
                        break;
                }
            }

            // Addressed through the TamperProofEnclosure type value rather than a slot number, and
            // reads two entries.
            for (int i = 0; i < 2; i++)
            {
                aStatus = m_currentEventMatrix[sdkIndex][(int)EventTypes.TamperProofEnclosure][i].status;
                switch (aStatus)
                {
                    case EventStatus.Pending:
                    case EventStatus.PendingWithDisk:
                    case EventStatus.PendingWithDiskStorageReminder:
                    case EventStatus.PendingWithSitePollingFail:
                    case EventStatus.PendingWithFault:
                        return EventStatus.Pending;
                    default:
                        break;
                }
                switch (aStatus)
                {
                    case EventStatus.CleanPending:
                    case EventStatus.CleanWithFault:
                    case EventStatus.ACKAlarm:
                    case EventStatus.PendingWithFault:
                        blPending = true;
                        break;
                    default:
                        break;
                }
            }

            // Slots 7 to 15 are checked at entry 0 only. Multi-entry types among them have their
            // other entries checked in their own loops.
            for (int iEventType = 7; iEventType <= 15; iEventType++)//different event status type
            {
                aStatus = m_currentEventMatrix[sdkIndex][iEventType][0].status;
                switch (aStatus)
                {
                    case EventStatus.Pending:
                    case EventStatus.PendingWithDisk:
                    case EventStatus.PendingWithDiskStorageReminder:
                    case EventStatus.PendingWithSitePollingFail:
                    case EventStatus.PendingWithFault:
                        return EventStatus.Pending;
                    default:
                        break;
                }
                switch (aStatus)
                {
                    case EventStatus.CleanPending:
                    case EventStatus.CleanWithFault:
                    case EventStatus.ACKAlarm:
                    case EventStatus.PendingWithFault:
                        blPending = true;
                        break;
                    default:
                        break;
                }
            }

            // All eight LineOut entries, addressed through the type value.
            for (int iLineOut = 0; iLineOut < 8; iLineOut++)
            {
                aStatus = m_currentEventMatrix[sdkIndex][(int)EventTypes.LineOut][iLineOut].status;
                switch (aStatus)
                {
                    case EventStatus.Pending:
                    case EventStatus.PendingWithDisk:
                    case EventStatus.PendingWithDiskStorageReminder:
                    case EventStatus.PendingWithSitePollingFail:
                    case EventStatus.PendingWithFault:
                        return EventStatus.Pending;
                    default:
                        break;
                }
                switch (aStatus)
                {
                    case EventStatus.CleanPending:
                    case EventStatus.CleanWithFault:
                    case EventStatus.ACKAlarm:
                    case EventStatus.PendingWithFault:
                        blPending = true;
                        break;
                    default:
                        break;
                }
            }

            // Reached only when no entry was Pending. Any cleared-but-unfinished state anywhere
            // lifts the summary above Normal.
            if (blPending)
            {
                return EventStatus.CleanPending;
            }

            return EventStatus.Normal;
        }
    }
}
