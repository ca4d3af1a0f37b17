/*
 * Tracks alarm event status reported by incoming alarm packets and notifies listeners. The
 * constructor subscribes to the packet router and builds two parallel jagged tables, indexed first
 * by event type and then by source. Each accepted live event-status packet writes its time and
 * status into the current table. When that status differs from the copy in the previous table, the
 * copy is updated and the per-slot status event is raised. Valid packets then raise the general
 * alarm event and pass the raw buffer to decoded-data listeners, unless a bounds check returned
 * early. Reset clears the previous table so statuses are reported again,
 * IsEventTriggeringOrTriggered scans the current table, and Dispose detaches from the router.
 */
using System;
using SS;
using FenriNia;
using static FenriNia.FenriNia;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// Built on PacketManager, whose m_packetSender and m_packetRouter fields it uses to send
    /// requests and to detach in Dispose.
    /// </summary>
    public sealed class AlarmPacketManager : PacketManager, IDisposable
    {
        #region Private Variables.

        /// <summary>
        /// Holds the latest time and status for each event type (first index, the enum value) and
        /// each source (second index). Only the rows created in the constructor exist. Their
        /// lengths set the valid source range checked on receipt and the loop bounds in
        /// IsEventTriggeringOrTriggered and Reset.
        /// </summary>
        private EventMatrix[][] m_currentEventMatrix = new EventMatrix[Convert.ToInt32(EventTypes.MAX_NUM_OF_EVENTS)][];
        /// <summary>
        /// Holds the last status passed to OnEventStatusPacketDataReceiveEven listeners for each
        /// slot, with the same shape as the current table. Comparing against it is what limits that
        /// event to status changes. Reset overwrites it without touching the current table.
        /// </summary>
        private EventMatrix[][] m_previousEventMatrix = new EventMatrix[Convert.ToInt32(EventTypes.MAX_NUM_OF_EVENTS)][];

        #endregion Private Variables.

        #region Alarm Packet Processing Function.

		public delegate void AlarmPacketDataReceiveEvent(object sender);
		/// <summary>
		/// Raised after every valid packet that gets past the bounds checks, whatever its packet
		/// type. It carries no data, so listeners read the state through GetEventMatrix.
		/// </summary>
		public event AlarmPacketDataReceiveEvent OnAlarmPacketDataReceiveEvent;
		public delegate void EventStatusPacketDataReceiveEven(object sender, EventTypes eventType, UInt16 eventSource);
		/// <summary>
		/// Raised only when a live event-status packet changes the stored status of one slot, and
		/// it carries that slot's type and source.
		/// </summary>
		public event EventStatusPacketDataReceiveEven OnEventStatusPacketDataReceiveEven;
		public delegate void DecodedDataReceiveEvent(object sender, byte[] buffer);
		/// <summary>
		/// Receives the original, undecoded buffer for the same packets that raise
		/// OnAlarmPacketDataReceiveEvent, right after that event.
		/// </summary>
		public event DecodedDataReceiveEvent OnDecodedDataReceiveEvent;

        public AlarmPacketManager(SocketClient socketClient, PacketSender packetSender, PacketRouter packetRouter)
            : base(socketClient, packetSender, packetRouter)
        {
            // The handler stays attached to the router until Dispose removes it.
            packetRouter.OnAlarmPacketDataReceiveEvent += new PacketRouter.AlarmPacketDataReceiveEvent(m_packetRouter_OnAlarmPacketDataReceiveEvent);

            // Row sizes per event type: one slot for single sources, MAX_NUM_OF_SENSOR for DI, DO
            // and AI, four for BWI and two for SPEED_DOME. Changing a size here means changing the
            // matching loop bounds in IsEventTriggeringOrTriggered and Reset.
            m_currentEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_SYSTEM_FLT)] = new EventMatrix[1];
            m_currentEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_UPS)] = new EventMatrix[1];
            m_currentEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_DI)] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
            m_currentEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_DO)] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
            m_currentEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_AI)] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
            m_currentEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_BWI)] = new EventMatrix[4];
            m_currentEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_SPEED_DOME)] = new EventMatrix[2];
            m_currentEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_VA)] = new EventMatrix[1];
            m_currentEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_VIDEO_LOSS)] = new EventMatrix[1];
            m_currentEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_MOTION_ROI)] = new EventMatrix[1];
            m_currentEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_UVSS_FAN_ROI)] = new EventMatrix[1];
            m_currentEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_UVSS_OPER_ROI)] = new EventMatrix[1];
            m_currentEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_NSA)] = new EventMatrix[1];

            // The previous table needs exactly the same row sizes. The receive handler indexes
            // both tables with the same type and source but checks only the current row's length.
            m_previousEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_SYSTEM_FLT)] = new EventMatrix[1];
            m_previousEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_UPS)] = new EventMatrix[1];
            m_previousEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_DI)] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
            m_previousEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_DO)] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
            m_previousEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_AI)] = new EventMatrix[Global.MAX_NUM_OF_SENSOR];
            m_previousEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_BWI)] = new EventMatrix[4];
            m_previousEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_SPEED_DOME)] = new EventMatrix[2];
            m_previousEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_VA)] = new EventMatrix[1];
            m_previousEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_VIDEO_LOSS)] = new EventMatrix[1];
            m_previousEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_MOTION_ROI)] = new EventMatrix[1];
            m_previousEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_UVSS_FAN_ROI)] = new EventMatrix[1];
            m_previousEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_UVSS_OPER_ROI)] = new EventMatrix[1];
            m_previousEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_NSA)] = new EventMatrix[1];
        }

        /// <summary>
        /// Returns the live array itself, not a copy. Callers see later updates, and any write they
        /// make changes the stored state.
        /// </summary>
        public EventMatrix[][] GetEventMatrix()
        {
            return m_currentEventMatrix;
        }

        /// <summary>
        /// Indexes directly with no range check. A type without a row, or a source past the row's
        /// length, throws instead of returning a default.
        /// </summary>
        public EventMatrix GetEventMatrix(EventTypes txerEvent, UInt16 source)
        {
            return m_currentEventMatrix[Convert.ToUInt16(txerEvent)][source];
        }

        /// <summary>
        /// Failures while building or sending the request are logged and swallowed, so the caller
        /// gets no signal that nothing was sent.
        /// </summary>
        public void SendReqEventStatus()
        {
            try
            {
                AlarmPacket alarmPacket = new AlarmPacket();

                alarmPacket.RequestEventStatusPacket(255, 255);
                m_packetSender.SendPacket(alarmPacket);
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Returns true as soon as any slot in the current table holds a status other than IDLE or
        /// CANCELED. The order is system fault, UPS, then DI/DO/AI per sensor index, BWI, speed
        /// dome, and finally the single-slot types. An exception while scanning is logged and
        /// reported as false, the same answer as when nothing is active.
        /// </summary>
        public bool IsEventTriggeringOrTriggered()
        {
            try
            {
                if (m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_SYSTEM_FLT)][0].status != EventStatus.TE_EVENT_STATUS_IDLE && m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_SYSTEM_FLT)][0].status != EventStatus.TE_EVENT_STATUS_CANCELED)
                {
                    return true;
                }
                else if (m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_UPS)][0].status != EventStatus.TE_EVENT_STATUS_IDLE && m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_UPS)][0].status != EventStatus.TE_EVENT_STATUS_CANCELED)
                {
                    return true;
                }

                // One loop covers DI, DO and AI because all three rows have MAX_NUM_OF_SENSOR
                // slots. At index i it checks DI, then DO, then AI.
                for (int i = 0; i < Global.MAX_NUM_OF_SENSOR; i++)
                {
                    if (m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_DI)][i].status != EventStatus.TE_EVENT_STATUS_IDLE && m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_DI)][i].status != EventStatus.TE_EVENT_STATUS_CANCELED)
                    {
                        return true;
                    }
                    else if (m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_DO)][i].status != EventStatus.TE_EVENT_STATUS_IDLE && m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_DO)][i].status != EventStatus.TE_EVENT_STATUS_CANCELED)
                    {
                        return true;
                    }
                    else if (m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_AI)][i].status != EventStatus.TE_EVENT_STATUS_IDLE && m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_AI)][i].status != EventStatus.TE_EVENT_STATUS_CANCELED)
                    {
                        return true;
                    }
                }

                // The bound 4 matches the BWI row length set in the constructor.
                for (int i = 0; i < 4; i++)
                {
                    if (m_currentEventMatrix[Convert.ToByte(EventTypes.TE_EVENT_MATRIX_BWI)][i].status != EventStatus.TE_EVENT_STATUS_IDLE && m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_BWI)][i].status != EventStatus.TE_EVENT_STATUS_CANCELED)
                    {
                        return true;
                    }
                }

                // The bound 2 matches the SPEED_DOME row length set in the constructor.
                for (int i = 0; i < 2; i++)
                {
                    if (m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_SPEED_DOME)][i].status != EventStatus.TE_EVENT_STATUS_IDLE && m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_SPEED_DOME)][i].status != EventStatus.TE_EVENT_STATUS_CANCELED)
                    {
                        return true;
                    }
                }

                if (m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_VA)][0].status != EventStatus.TE_EVENT_STATUS_IDLE && m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_VA)][0].status != EventStatus.TE_EVENT_STATUS_CANCELED)
                {
                    return true;
                }

                if (m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_VIDEO_LOSS)][0].status != EventStatus.TE_EVENT_STATUS_IDLE && m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_VIDEO_LOSS)][0].status != EventStatus.TE_EVENT_STATUS_CANCELED)
                {
                    return true;
                }

                if (m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_MOTION_ROI)][0].status != EventStatus.TE_EVENT_STATUS_IDLE && m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_MOTION_ROI)][0].status != EventStatus.TE_EVENT_STATUS_CANCELED)
                {
                    return true;
                }

                if (m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_UVSS_FAN_ROI)][0].status != EventStatus.TE_EVENT_STATUS_IDLE && m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_UVSS_FAN_ROI)][0].status != EventStatus.TE_EVENT_STATUS_CANCELED)
                {
                    return true;
                }

                if (m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_UVSS_OPER_ROI)][0].status != EventStatus.TE_EVENT_STATUS_IDLE && m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_UVSS_OPER_ROI)][0].status != EventStatus.TE_EVENT_STATUS_CANCELED)
                {
                    return true;
                }

                if (m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_NSA)][0].status != EventStatus.TE_EVENT_STATUS_IDLE && m_currentEventMatrix[Convert.ToUInt16(EventTypes.TE_EVENT_MATRIX_NSA)][0].status != EventStatus.TE_EVENT_STATUS_CANCELED)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
                return false;
            }
        }

        #endregion Alarm Packet Processing Function.

        #region Alarm Packet Data Processing.

        /// <summary>
        /// Handles each alarm buffer from the router: it decodes the buffer, updates the current
        /// table for live event-status packets, and raises events. Invalid packets raise nothing.
        /// Any exception is logged, and the rest of the handler is skipped.
        /// </summary>
        void m_packetRouter_OnAlarmPacketDataReceiveEvent(object sender, byte[] buffer)
        {
            try
            {
                AlarmPacket alarmPacket = new AlarmPacket(buffer, 0, buffer.Length);

                // Packet 확인.
                if (alarmPacket.IsValidPacket() == Packet.VALID_PACKET)
                {
                    UInt16 packetType = alarmPacket.GetPacketType();

                    // Admits only live event-status packets whose type is below MAX_NUM_OF_EVENTS
                    // and whose source is below MAX_NUM_OF_SENSOR. Other valid packets skip the
                    // table update but still raise the two general events below.
                    if ((packetType == AlarmPacket.TYPE_EVENT_STATUS) && (alarmPacket.GetEventType() < Convert.ToUInt16(EventTypes.MAX_NUM_OF_EVENTS)) && (alarmPacket.GetEventSource() < Global.MAX_NUM_OF_SENSOR) && alarmPacket.IsLiveEventStatus())
                    {
                        if (alarmPacket.GetEventType() < 0 || alarmPacket.GetEventType() >= (Int32)EventTypes.MAX_NUM_OF_EVENTS)
                        {
                            return;
                        }

                        // The row length is the real limit for each type. For example, when
                        // MAX_NUM_OF_SENSOR is larger than 3, a SYSTEM_FLT packet with source 3
                        // passes the first filter, but its row has length 1, so it stops here.
                        // Both returns leave the whole handler, so such packets raise neither
                        // general event either.
                        if (alarmPacket.GetEventSource() < 0 || alarmPacket.GetEventSource() >= m_currentEventMatrix[alarmPacket.GetEventType()].Length)
                        {
                            return;
                        }

                        // Alarm Event 항목 별로 보관.
                        m_currentEventMatrix[alarmPacket.GetEventType()][alarmPacket.GetEventSource()].eventDateTime = alarmPacket.GetEventDateTime();
                        // The current table is updated on every accepted packet, so the date and
                        // time refresh even when the status repeats.
                        m_currentEventMatrix[alarmPacket.GetEventType()][alarmPacket.GetEventSource()].status = (EventStatus)alarmPacket.GetEventStatus();
                        // Listeners hear about a slot only when its status differs from the last
                        // one reported. For example, statuses arriving as A, A, B notify at most
                        // twice: on the first A if previous held something else, and on B.
                        if (m_previousEventMatrix[alarmPacket.GetEventType()][alarmPacket.GetEventSource()].status != m_currentEventMatrix[alarmPacket.GetEventType()][alarmPacket.GetEventSource()].status)
                        {
                            // The previous table is updated before the event is raised, so a
                            // listener that calls back into this manager sees the slot already
                            // marked as reported.
                            m_previousEventMatrix[alarmPacket.GetEventType()][alarmPacket.GetEventSource()].status = m_currentEventMatrix[alarmPacket.GetEventType()][alarmPacket.GetEventSource()].status;
                            m_previousEventMatrix[alarmPacket.GetEventType()][alarmPacket.GetEventSource()].eventDateTime = m_currentEventMatrix[alarmPacket.GetEventType()][alarmPacket.GetEventSource()].eventDateTime;
                            if (OnEventStatusPacketDataReceiveEven != null)
                            {
                                OnEventStatusPacketDataReceiveEven(this, (EventTypes)alarmPacket.GetEventType(), alarmPacket.GetEventSource());
                            }
                        }
                    }

                    if (OnAlarmPacketDataReceiveEvent != null)
                    {
                        OnAlarmPacketDataReceiveEvent(this);
                    }

                    if (OnDecodedDataReceiveEvent != null)
                    {
                        OnDecodedDataReceiveEvent(this, buffer);
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Overwrites every slot of the previous table with status 0 and the current time, and
        /// leaves the current table as it is. After this, the next accepted packet whose status is
        /// not 0 raises OnEventStatusPacketDataReceiveEven, even if it repeats the status already
        /// reported.
        /// </summary>
        public void Reset()
        {
            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_SYSTEM_FLT][0].eventDateTime = DateTime.Now;
            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_SYSTEM_FLT][0].status = 0;

            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_UPS][0].eventDateTime = DateTime.Now;
            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_UPS][0].status = 0;

            for (int i = 0; i < Global.MAX_NUM_OF_SENSOR; i++)
            {
                m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_DI][i].eventDateTime = DateTime.Now;
                m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_DI][i].status = 0;

                m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_DO][i].eventDateTime = DateTime.Now;
                m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_DO][i].status = 0;

                m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_AI][i].eventDateTime = DateTime.Now;
                m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_AI][i].status = 0;
            }

            for (int i = 0; i < 4; i++)
            {
                m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_BWI][i].eventDateTime = DateTime.Now;
                m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_BWI][i].status = 0;
            }

            for (int i = 0; i < 2; i++)
            {
                m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_SPEED_DOME][i].eventDateTime = DateTime.Now;
                m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_SPEED_DOME][i].status = 0;
            }

            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_VA][0].eventDateTime = DateTime.Now;
            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_VA][0].status = 0;

            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_VIDEO_LOSS][0].eventDateTime = DateTime.Now;
            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_VIDEO_LOSS][0].status = 0;

            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_MOTION_ROI][0].eventDateTime = DateTime.Now;
            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_MOTION_ROI][0].status = 0;

            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_UVSS_FAN_ROI][0].eventDateTime = DateTime.Now;
            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_UVSS_FAN_ROI][0].status = 0;

            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_UVSS_OPER_ROI][0].eventDateTime = DateTime.Now;
            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_UVSS_OPER_ROI][0].status = 0;

            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_NSA][0].eventDateTime = DateTime.Now;
            m_previousEventMatrix[(int)EventTypes.TE_EVENT_MATRIX_NSA][0].status = 0;
        }

        #endregion Alarm Packet Data Processing.

        #region Disposable.

        /// <summary>
        /// Removing a freshly created delegate works because delegate equality compares target and
        /// method, so this detaches the handler added in the constructor. After Dispose the tables
        /// stop updating but can still be read.
        /// </summary>
        public void Dispose()
        {
            m_packetRouter.OnAlarmPacketDataReceiveEvent -= new PacketRouter.AlarmPacketDataReceiveEvent(m_packetRouter_OnAlarmPacketDataReceiveEvent);
        }

        #endregion Disposable.
    }
}
