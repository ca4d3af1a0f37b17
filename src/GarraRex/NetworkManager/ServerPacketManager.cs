/*
 * Turns raw server buffers from a PacketRouter into typed events and sends control requests back
 * through the PacketSender kept by the PacketManager base. The constructor subscribes to the
 * router. Each buffer then goes to m_packetRouter_OnServerPacketDataReceiveEvent, which parses it
 * as a ServerPacket, drops it unless it is valid, switches on its type and invokes the matching
 * handler field. Two pieces of state link receiving and sending. The event info stored from the
 * last 0x57 packet is read back by RequestEventImages and ResendRequestEventImageInfo, and the
 * site and user IDs from the last 0x47 packet are read through the getters. Dispose detaches from
 * the router.
 */
using System;
using System.Windows.Forms;
using GarraRex.NetworkManager;
using System.Text;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// Receives control messages from the packet router and raises one event per message type. It
    /// also builds and sends the requests those messages answer.
    /// </summary>
    public sealed class ServerPacketManager : PacketManager, IDisposable
    {
        /// <summary>
        /// Input object for SendDataStorageProtocol, handed whole to
        /// ServerPacket.MakeDataStorageProtocol. This class reads none of its fields, so how each
        /// one is encoded is decided there.
        /// </summary>
        public class DataStorageProtocol
        {
            /// <summary>
            /// This is the only field with an initializer, so a caller who leaves it unset sends
            /// Comment.
            /// </summary>
            public SearchDataInfoTypes SearchDataInfoType = SearchDataInfoTypes.Comment;
            public int CamIndex;
            public DateTime SiteDateTime;
            public string Data;
            public Encoding DataEncoding;

            /// <summary>
            /// The empty constructor leaves CamIndex at 0, SiteDateTime at DateTime's default, and
            /// Data and DataEncoding null, so callers set each field they need before sending.
            /// </summary>
            public DataStorageProtocol ()
            {
            }
        }

        /// <summary>
        /// Members take the implicit values 0 to 9 in declaration order, PCC_START being 0 and
        /// PCC_STEP_BACKWARD 9. Inserting or reordering members shifts every later value.
        /// </summary>
        public enum PlaybackControlCommand
        {
            PCC_START
            , PCC_STOP
            , PCC_HEADER
            , PCC_FOOTER
            , PCC_CANCEL
            , PCC_PAUSE
            , PCC_FORWARD
            , PCC_BACKWARD
            , PCC_STEP_FORWARD
            , PCC_STEP_BACKWARD
        }


        /// <summary>
        /// Explicitly backed by int, with implicit values POS 0, GPS 1, AccessControl 2 and Comment
        /// 3.
        /// </summary>
        public enum SearchDataInfoTypes : int
        {
            POS, GPS, AccessControl, Comment
        }

        /// <summary>
        /// Raised for each valid 0x16 packet with the flag that GetRecordingEnabled decodes from
        /// it.
        /// </summary>
        public delegate void RecEnableStatusPacketReceiveEvent(
            object sender, bool enabled);
        /// <summary>
        /// Stays null while no one subscribes. The dispatcher tests it for null before invoking,
        /// and the add and remove accessors below are its only writers.
        /// </summary>
        private RecEnableStatusPacketReceiveEvent m_recEnableStatusHandler;
        public event RecEnableStatusPacketReceiveEvent OnRecEnableStatusPacketReceiveEvent
        {
            // This add is lock-free. It retries CompareExchange until no other thread has changed
            // the handler list between the read and the write, so concurrent subscriptions are not
            // lost. Every add and remove accessor below follows the same pattern.
            add
            {
                // old_value starts as a snapshot of the list. After a failed swap it holds the
                // list another thread installed, which becomes the base for the next attempt.
                RecEnableStatusPacketReceiveEvent old_value = m_recEnableStatusHandler, default_value;
                do
                {
                    default_value = old_value;
                    // Delegate.Combine builds a new invocation list rather than changing the old
                    // one, so other threads keep seeing a complete list until the swap lands.
                    RecEnableStatusPacketReceiveEvent new_value = (RecEnableStatusPacketReceiveEvent)Delegate.Combine(default_value, value);
                    // The field is replaced only if it still holds default_value. CompareExchange
                    // returns what it found, so a result equal to default_value means the write
                    // took effect and the loop ends.
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_recEnableStatusHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }

            remove
            {
                RecEnableStatusPacketReceiveEvent old_value = m_recEnableStatusHandler, default_value;
                do
                {
                    default_value = old_value;
                    // Delegate.Remove drops the last occurrence of value. Removing a handler that
                    // was never added leaves the list as it was, and removing the only handler
                    // leaves null.
                    RecEnableStatusPacketReceiveEvent new_value = (RecEnableStatusPacketReceiveEvent)Delegate.Remove(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_recEnableStatusHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }
        }


        /// <summary>
        /// Raised with no data for each valid 0x4D packet.
        /// </summary>
        public delegate void ClearAlarmPacketReceiveEvent(object sender);
        private ClearAlarmPacketReceiveEvent m_clearAlarmHandler;
        public event ClearAlarmPacketReceiveEvent OnClearAlarmPacketReceiveEvent
        {
            add
            {
                ClearAlarmPacketReceiveEvent old_value = m_clearAlarmHandler, default_value;
                do
                {
                    default_value = old_value;
                    ClearAlarmPacketReceiveEvent new_value = (ClearAlarmPacketReceiveEvent)Delegate.Combine(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_clearAlarmHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }

            remove
            {
                ClearAlarmPacketReceiveEvent old_value = m_clearAlarmHandler, default_value;
                do
                {
                    default_value = old_value;
                    ClearAlarmPacketReceiveEvent new_value = (ClearAlarmPacketReceiveEvent)Delegate.Remove(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_clearAlarmHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }
        }


        /// <summary>
        /// Gets the router's buffer as is, with no copy made here, so every handler for one packet
        /// shares one array.
        /// </summary>
        public delegate void DecodedDataReceiveEvent(object sender, byte[] buffer);
        private DecodedDataReceiveEvent m_decodedDataHandler;
        public event DecodedDataReceiveEvent OnDecodedDataReceiveEvent
        {
            add
            {
                DecodedDataReceiveEvent old_value = m_decodedDataHandler, default_value;
                do
                {
                    default_value = old_value;
                    DecodedDataReceiveEvent new_value = (DecodedDataReceiveEvent)Delegate.Combine(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_decodedDataHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }

            remove
            {
                DecodedDataReceiveEvent old_value = m_decodedDataHandler, default_value;
                do
                {
                    default_value = old_value;
                    DecodedDataReceiveEvent new_value = (DecodedDataReceiveEvent)Delegate.Remove(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_decodedDataHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }
        }


        /// <summary>
        /// Carries no data. Handlers fetch the IDs from the 0x47 packet through
        /// GetVideoServerSiteID and GetVideoServerUserID.
        /// </summary>
        public delegate void VideoServerSiteIDPacketReceiveEvent(object sender);
        private VideoServerSiteIDPacketReceiveEvent m_videoServerSiteIDHandler;
        public event VideoServerSiteIDPacketReceiveEvent OnVideoServerSiteIDPacketReceiveEvent
        {
            add
            {
                VideoServerSiteIDPacketReceiveEvent old_value = m_videoServerSiteIDHandler, default_value;
                do
                {
                    default_value = old_value;
                    VideoServerSiteIDPacketReceiveEvent new_value = (VideoServerSiteIDPacketReceiveEvent)Delegate.Combine(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_videoServerSiteIDHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }

            remove
            {
                VideoServerSiteIDPacketReceiveEvent old_value = m_videoServerSiteIDHandler, default_value;
                do
                {
                    default_value = old_value;
                    VideoServerSiteIDPacketReceiveEvent new_value = (VideoServerSiteIDPacketReceiveEvent)Delegate.Remove(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_videoServerSiteIDHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }
        }


        /// <summary>
        /// Holds one decoded 0x57 packet. The manager sizes eventImageMask to sixteen entries, one
        /// per camera index.
        /// </summary>
        public struct EventImageInfo
        {
            public byte eventType;
            public byte eventSource;
            public DateTime eventDateTime;
            public byte[] eventImageMask;
        }
        /// <summary>
        /// Raised once per valid 0x57 packet, after m_eventImageInfo has been refilled from it.
        /// </summary>
        public delegate void EventImagePacketReceiveEvent(object sender, EventImageInfo eventImageInfo);
        private EventImagePacketReceiveEvent m_eventImageHandler;
        public event EventImagePacketReceiveEvent OnEventImagePacketReceiveEvent
        {
            add
            {
                EventImagePacketReceiveEvent old_value = m_eventImageHandler, default_value;
                do
                {
                    default_value = old_value;
                    EventImagePacketReceiveEvent new_value = (EventImagePacketReceiveEvent)Delegate.Combine(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_eventImageHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }

            remove
            {
                EventImagePacketReceiveEvent old_value = m_eventImageHandler, default_value;
                do
                {
                    default_value = old_value;
                    EventImagePacketReceiveEvent new_value = (EventImagePacketReceiveEvent)Delegate.Remove(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_eventImageHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }
        }

        /// <summary>
        /// Raised with the raw buffer of each 0x11 packet. No decoding of it happens in this class.
        /// </summary>
        public delegate void ReqPlaybackSearchFieldReceivedEvent(object sender, byte[] buffer);
        private ReqPlaybackSearchFieldReceivedEvent m_reqPlaybackSearchFieldHandler;
        public event ReqPlaybackSearchFieldReceivedEvent OnReqPlaybackSearchFieldReceivedEvent
        {
            add
            {
                ReqPlaybackSearchFieldReceivedEvent old_value = m_reqPlaybackSearchFieldHandler, default_value;
                do
                {
                    default_value = old_value;
                    ReqPlaybackSearchFieldReceivedEvent new_value = (ReqPlaybackSearchFieldReceivedEvent)Delegate.Combine(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_reqPlaybackSearchFieldHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }

            remove
            {
                ReqPlaybackSearchFieldReceivedEvent old_value = m_reqPlaybackSearchFieldHandler, default_value;
                do
                {
                    default_value = old_value;
                    ReqPlaybackSearchFieldReceivedEvent new_value = (ReqPlaybackSearchFieldReceivedEvent)Delegate.Remove(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_reqPlaybackSearchFieldHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }
        }

        /// <summary>
        /// Raised with the raw buffer of each 0x1A packet. As with 0x11, that buffer is then
        /// withheld from OnDecodedDataReceiveEvent.
        /// </summary>
        public delegate void RealTimeControlPacketReceiveEvent(object sender, byte[] buffer);
        private RealTimeControlPacketReceiveEvent m_realTimeControlHandler;
        public event RealTimeControlPacketReceiveEvent OnRealTimeControlPacketReceiveEvent
        {
            add
            {
                RealTimeControlPacketReceiveEvent old_value = m_realTimeControlHandler, default_value;
                do
                {
                    default_value = old_value;
                    RealTimeControlPacketReceiveEvent new_value = (RealTimeControlPacketReceiveEvent)Delegate.Combine(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_realTimeControlHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }

            remove
            {
                RealTimeControlPacketReceiveEvent old_value = m_realTimeControlHandler, default_value;
                do
                {
                    default_value = old_value;
                    RealTimeControlPacketReceiveEvent new_value = (RealTimeControlPacketReceiveEvent)Delegate.Remove(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_realTimeControlHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }
        }

        /// <summary>
        /// The array comes from ServerPacket.GetRecordingStatus, which sets its length.
        /// </summary>
        public delegate void RecStatusPacketReceiveEvent(object sender, Boolean[]recordingCamStatus);
        private RecStatusPacketReceiveEvent m_recStatusHandler;
        public event RecStatusPacketReceiveEvent OnRecStatusPacketReceiveEvent
        {
            add
            {
                RecStatusPacketReceiveEvent old_value = m_recStatusHandler, default_value;
                do
                {
                    default_value = old_value;
                    RecStatusPacketReceiveEvent new_value = (RecStatusPacketReceiveEvent)Delegate.Combine(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_recStatusHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }

            remove
            {
                RecStatusPacketReceiveEvent old_value = m_recStatusHandler, default_value;
                do
                {
                    default_value = old_value;
                    RecStatusPacketReceiveEvent new_value = (RecStatusPacketReceiveEvent)Delegate.Remove(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_recStatusHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }
        }


        /// <summary>
        /// Holds what the last 0x57 packet reported. RequestEventImages and
        /// ResendRequestEventImageInfo reuse it.
        /// </summary>
        private EventImageInfo m_eventImageInfo;
        /// <summary>
        /// Null until the first valid 0x47 packet, then overwritten by each later one, so once set
        /// it holds the most recent value.
        /// </summary>
        private string m_siteID = null;
        private string m_userID = null;

        /// <summary>
        /// The base class keeps the socket client, sender and router. The m_packetSender and
        /// m_packetRouter fields used below come from it.
        /// </summary>
        public ServerPacketManager(
            SocketClient socketClient
            , PacketSender packetSender
            , PacketRouter packetRouter
            )
            : base(socketClient, packetSender, packetRouter)
        {
            // Packets are dispatched from this moment on. Any that arrive before the caller
            // attaches its own handlers find null handler fields and are passed over.
            packetRouter.OnServerPacketDataReceiveEvent +=
                new PacketRouter.ServerPacketDataReceiveEvent(
                m_packetRouter_OnServerPacketDataReceiveEvent);

            // There are sixteen mask entries, one per camera index. RequestEventImages indexes
            // this array by camera, so eventCamera must be below 16.
            m_eventImageInfo.eventImageMask = new byte[16];
        }

        /// <summary>
        /// Uses the info from the last 0x57 packet. Before any such packet arrives, type and source
        /// are 0 and the date is DateTime's default value.
        /// </summary>
        public void RequestEventImages(ushort eventCamera)
        {
            MelveTix.AsyncLogWriter.logMessage(this, "Request event image of camera = " + eventCamera);
            ServerPacket packet = new ServerPacket();
            // eventCamera indexes the mask directly. Camera 3 sends eventImageMask[3] together
            // with the last event's date, type and source, while a value of 16 or more throws
            // IndexOutOfRangeException, which this method does not catch.
            packet.RequestAVData(
                m_eventImageInfo.eventDateTime
                , m_eventImageInfo.eventType
                , m_eventImageInfo.eventSource
                , m_eventImageInfo.eventImageMask[eventCamera]
                , eventCamera
                );
            // Unlike the Send methods further down, this method has no try/catch, so exceptions
            // from the sender reach the caller.
            m_packetSender.SendPacket(packet);
        }

        public void SendReqRecordingEnabled()
        {
            MelveTix.AsyncLogWriter.logMessage(this, "Request schedule recording enabled");
            // The server's answer arrives as packet type 0x16 and is decoded in the dispatcher
            // below.
            ServerPacket packet = new ServerPacket(0x16);
            m_packetSender.SendPacket(packet);
        }

        public void SendReqRecordingStatus()
        {
            MelveTix.AsyncLogWriter.logMessage(this, "Request REC_CAMERAS_PACKET");
            // The answer arrives as packet type 0x1B and raises OnRecStatusPacketReceiveEvent.
            ServerPacket packet = new ServerPacket(0x1B);
            m_packetSender.SendPacket(packet);
        }

        public void ResendRequestEventImageInfo()
        {
            // Asks again for the event described by the last 0x57 packet. Before any such packet
            // arrives, type and source are 0 and the date is DateTime's default.
            ServerPacket packet = new ServerPacket();
            packet.RequestEventImageInfo(m_eventImageInfo.eventType
                , m_eventImageInfo.eventSource
                , m_eventImageInfo.eventDateTime);
            m_packetSender.SendPacket(packet);
        }

        public void EnableEventImages(int type)
        {
            ServerPacket packet = new ServerPacket();
            // type is forwarded unchanged, and no range check is made here.
            packet.SetStartupVideoType(type);
            m_packetSender.SendPacket(packet);
        }

        public void StopEventImages()
        {
            ServerPacket packet = new ServerPacket();
            // m_eventImageInfo is left untouched, so a later RequestEventImages still reuses the
            // last event.
            packet.StopAVData();
            m_packetSender.SendPacket(packet);
        }

        public string GetVideoServerSiteID()
        {
            // Null until a valid 0x47 packet arrives. GetVideoServerUserID below behaves the same
            // way.
            return m_siteID;
        }

        public string GetVideoServerUserID()
        {
            return m_userID;
        }


        /// <summary>
        /// isSuccess goes unchanged to MakePlaybackSearchResult.
        /// </summary>
        public void SendPlaybackSearchResultSuccess(bool isSuccess)
        {
            // Failures in building or sending are logged and swallowed, and the method returns
            // nothing, so the caller cannot tell that a send failed.
            try
            {
                ServerPacket packet = new ServerPacket();
                packet.MakePlaybackSearchResult(isSuccess);
                base.m_packetSender.SendPacket(packet);
            }
            catch (Exception e)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e);
            }
        }

        public void SendPlaybackControlCommand(PlaybackControlCommand playbackControlCommand)
        {
            // Same log-and-swallow pattern as above: a failed send is invisible to the caller.
            try
            {
                ServerPacket packet = new ServerPacket();
                packet.MakePlaybackControlCommand(playbackControlCommand);
                base.m_packetSender.SendPacket(packet);
            }
            catch (Exception e)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e);
            }
        }

        public void SendClearEventStatus()
        {
            try
            {
                ServerPacket packet = new ServerPacket();
                packet.ClearEventStatusPacket();
                base.m_packetSender.SendPacket(packet);
            }
            catch (Exception e)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// isStartLive goes unchanged to StartLivePacket, which decides how start and stop differ
        /// in the packet it builds.
        /// </summary>
        public void SendStartLivePacket(bool isStartLive)
        {
            try
            {
                ServerPacket packet = new ServerPacket();
                packet.StartLivePacket(isStartLive);
                base.m_packetSender.SendPacket(packet);
            }
            catch (Exception e)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// Returns the sender's result. It also returns false when building or sending throws.
        /// </summary>
        public bool SendDataStorageProtocol(DataStorageProtocol dataStorageProtocol)
        {
            try
            {
                ServerPacket packet = new ServerPacket();
                packet.MakeDataStorageProtocol(dataStorageProtocol);
                // A throw from either line above or from this one skips this return and falls
                // through to the false below.
                return base.m_packetSender.SendPacket(packet);
            }
            catch (Exception e)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e);
            }
            return false;
        }

        /// <summary>
        /// Decodes each server packet from the router and dispatches it by packet type.
        /// </summary>
        private void m_packetRouter_OnServerPacketDataReceiveEvent(object sender, byte[] buffer)
        {
            try
            {
                // The buffer is parsed from index 0 over its full length, so each call is treated
                // as exactly one packet.
                ServerPacket packet = new ServerPacket(buffer, 0, buffer.Length);

                // Only packets for which IsValidPacket returns 0 are dispatched. All others are
                // dropped without notice.
                if (packet.IsValidPacket() == Packet.VALID_PACKET)
                {
                    // Only types 0x11 and 0x1A are consumed here. Every other type, including
                    // those handled below, is also passed raw to OnDecodedDataReceiveEvent
                    // subscribers.
                    bool bProcessed = false;

                    // Types with no case leave bProcessed false and reach only
                    // OnDecodedDataReceiveEvent.
                    switch (packet.GetPacketType())
                    {
                        case 0x11:
                            bProcessed = true;
                            // With no subscriber the 0x11 packet is still counted as processed, so
                            // it goes nowhere.
                            if (m_reqPlaybackSearchFieldHandler != null)
                            {
                                m_reqPlaybackSearchFieldHandler(this, buffer);
                            }
                            break;
                        case 0x16:
                            // The packet is decoded only when a subscriber exists.
                            if (m_recEnableStatusHandler != null)
                            {
                                bool recordingEnabled = packet.GetRecordingEnabled();
                                m_recEnableStatusHandler(this, recordingEnabled);
                            }
                            break;
                        case 0x1A:
                            bProcessed = true;
                            if(m_realTimeControlHandler != null)
                            {
                                m_realTimeControlHandler(this, buffer);
                            }
                            break;
                        case 0x1B:
                            // The status array is built only when someone listens for it.
                            if (m_recStatusHandler != null)
                            {
                                Boolean[] recordingCamStatus = packet.GetRecordingStatus();
                                m_recStatusHandler(this, recordingCamStatus);
                            }
                            break;
                        // 0x4D stays unprocessed, so after OnClearAlarmPacketReceiveEvent its
                        // buffer also reaches OnDecodedDataReceiveEvent.
                        case 0x4D:
                            if (m_clearAlarmHandler!=null)
                            {
                                m_clearAlarmHandler(this);
                            }
                            break;

                        case 0x57:
                            {
                                // Fields are reset before parsing so that values missing from this
                                // packet do not carry over from the previous event.
                                m_eventImageInfo.eventType = 0x0;
                                m_eventImageInfo.eventSource = 0x0;
                                // The reset date is the local receive time rather than DateTime's
                                // default. It stays that way if GetEventImageInfo does not write
                                // the date.
                                m_eventImageInfo.eventDateTime = DateTime.Now;

                                // Sixteen must match the array length set in the constructor. A
                                // larger bound throws here, and a smaller one leaves stale
                                // entries.
                                for (int i = 0; i < 16; i++)
                                {
                                    m_eventImageInfo.eventImageMask[i] = 0x0;
                                }

                                // The mask is filled in place. Subscribers receive a struct copy
                                // that shares this same array, so the next 0x57 packet overwrites
                                // the mask a subscriber may have kept.
                                packet.GetEventImageInfo(ref m_eventImageInfo.eventType
                                    , ref m_eventImageInfo.eventSource
                                    , ref m_eventImageInfo.eventDateTime
                                    , m_eventImageInfo.eventImageMask);

                                if (m_eventImageHandler != null)
                                {
                                    // Handlers run synchronously on the thread that raised the
                                    // router event. If one throws, the catch below skips any
                                    // remaining handlers and the raw forward.
                                    m_eventImageHandler(this, m_eventImageInfo);
                                }
                            }
                            break;
                        case 0x47: //G
                            // Both IDs are stored before the event is raised, so handlers can read
                            // them through the getters.
                            m_siteID = packet.GetVideoServerSiteID();
                            m_userID = packet.GetVideoServerUserID();

                            if (m_videoServerSiteIDHandler != null)
                            {
                                m_videoServerSiteIDHandler(this);
                            }
                            break;
                    }

                    // This runs after the switch, so for types such as 0x57 the typed event fires
                    // first and the raw buffer is forwarded second.
                    if (!bProcessed && m_decodedDataHandler != null)
                    {
                        m_decodedDataHandler.Invoke(this, buffer);
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from parsing or from any subscriber stop here and are logged, so none
                // propagate back into the router's raise.
                MelveTix.AsyncLogWriter.logCatch(this, e);
            }
        }
        /// <summary>
        /// Unsubscribes from the router. Without this, the router keeps this instance reachable and
        /// keeps calling it.
        /// </summary>
        public void Dispose()
        {
            // A fresh delegate instance still removes the one added in the constructor, because
            // delegate equality compares target and method. Handlers attached to this manager's
            // own events are not cleared.
            this.m_packetRouter.OnServerPacketDataReceiveEvent -=
                new PacketRouter.ServerPacketDataReceiveEvent(
                m_packetRouter_OnServerPacketDataReceiveEvent);
        }
    }
}
