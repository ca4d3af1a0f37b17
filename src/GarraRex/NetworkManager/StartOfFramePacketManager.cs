/*
 * Reads start-of-frame packets from the router and keeps the latest camera number, camera name,
 * timestamp and frame resolution for callers to query. On each packet it raises a frame-kind
 * event, then always passes the raw buffer on through the decoded-data event. The cached values
 * stay at their defaults until a valid packet arrives, and Reset puts them back.
 */
using System;
using System.Drawing;

using MelveTix;

namespace GarraRex.NetworkManager
{
    public sealed class StartOfFramePacketManager : PacketManager, IDisposable
    {
        #region Event

        /// <summary>
        /// Raised for every start-of-frame buffer, valid or not, after the frame-kind events.
        /// </summary>
        public event DecodedDataReceiveEvent OnDecodedDataReceiveEvent;
        public event IntraframePacketReceiveEvent OnIntraframePacketReceiveEvent;
        public event EventImageDataPacketReceiveEvent OnEventImageDataPacketReceiveEvent;

        public delegate void DecodedDataReceiveEvent(object sender, byte[] buffer);
        public delegate void IntraframePacketReceiveEvent(object sender, bool isIntraframe, bool isPlaybackFrame);
        public delegate void EventImageDataPacketReceiveEvent(object sender);

        #endregion

        /// <summary>
        /// The four fields below cache the most recent valid packet. Their initial values are
        /// repeated in Reset.
        /// </summary>
        private ushort m_camNum = 0;
        private string m_camName = string.Empty;
        private DateTime m_camDateTime = DateTime.Now;
        private FrameResolution m_frameResolution = FrameResolution.R360x288;

        public StartOfFramePacketManager(SocketClient socketClient, PacketSender packetSender, PacketRouter packetRouter)
            : base(socketClient, packetSender, packetRouter)
        {
            // The manager starts listening at construction, so packets arriving before any caller
            // subscribes still update the cached fields.
            packetRouter.OnStartFramePacketDataReceiveEvent += new PacketRouter.StartFramePacketDataReceiveEvent(m_packetRouter_OnStartFramePacketDataReceiveEvent);
        }

        private void m_packetRouter_OnStartFramePacketDataReceiveEvent(object sender, byte[] buffer)
        {
            try
            {
                // Parses over the entire buffer, from offset 0 for buffer.Length bytes.
                StartOfFramePacket packet = new StartOfFramePacket(buffer, 0, buffer.Length);

                // A validity result of 0 is the only one accepted. On any other result the cached
                // fields keep their previous values.
                if (packet.IsValidPacket() == 0)
                {
                    this.m_camNum = packet.GetCamNum();
                    this.m_camName = packet.GetCamName();
                    this.m_camDateTime = packet.GetCamDateTime();
                    this.m_frameResolution = (FrameResolution)packet.GetFrameResolution();

                    // Intraframe
                    if (packet.GetFrameType() == 1)
                    {
                        if (OnIntraframePacketReceiveEvent != null)
                        {
                            OnIntraframePacketReceiveEvent(this, true, packet.IsRecordingFrame());
                        }
                    }
                    // Interframe
                    else if (packet.GetFrameType() == 0)
                    {
                        if (OnIntraframePacketReceiveEvent != null)
                        {
                            OnIntraframePacketReceiveEvent(this, false, packet.IsRecordingFrame());
                        }
                    }
                    // Event Image
                    else
                    {
                        if (OnEventImageDataPacketReceiveEvent != null)
                        {
                            OnEventImageDataPacketReceiveEvent(this);
                        }
                    }
                }
                else
                {
                    AsyncLogWriter.logError(this, "Packet is invalid!");
                }

                // Runs whether or not the packet was valid, so decoders receive every buffer
                // unfiltered.
                if (OnDecodedDataReceiveEvent != null)
                {
                    OnDecodedDataReceiveEvent(this, buffer);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public ushort GetCamNum()
        {
            return m_camNum;
        }

        public string GetCamName()
        {
            return m_camName;
        }

        public DateTime GetCamDateTime()
        {
            return m_camDateTime;
        }

        public FrameResolution GetFrameResolution()
        {
            return m_frameResolution;
        }

        /// <summary>
        /// Restores the constructor defaults, except that the timestamp becomes the time of this
        /// call, not the original construction time.
        /// </summary>
        public void Reset()
        {
            m_camNum = 0;
            m_camName = string.Empty;
            m_camDateTime = DateTime.Now;
            m_frameResolution = FrameResolution.R360x288;
        }

        /// <summary>
        /// Removal works with a new delegate instance because delegates compare equal by target and
        /// method. The router itself is not disposed here.
        /// </summary>
        public void Dispose()
        {
            m_packetRouter.OnStartFramePacketDataReceiveEvent -= new PacketRouter.StartFramePacketDataReceiveEvent(m_packetRouter_OnStartFramePacketDataReceiveEvent);
        }
    }
}
