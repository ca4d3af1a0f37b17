/*
 * Builds and sends acknowledgement packets for login, dial and camera-refresh replies, and decodes
 * acknowledgement packets that the packet router hands in as raw byte buffers. An incoming buffer
 * is parsed and validated, and its packet ID and positive flag are stored before subscribers are
 * told. IsPositiveAck reads that stored flag until Reset clears it. Each send method and the
 * receive handler catch and log their own exceptions instead of passing them to the caller. The
 * router subscription made in the constructor stays until Dispose removes it.
 */
using System;

using MelveTix;

namespace GarraRex.NetworkManager
{
    public sealed class AcknowledgementPacketManager : PacketManager, IDisposable
    {
        public event AcknowledgementPacketReceiveEvent OnAcknowledgementPacketReceiveEvent;
        public delegate void AcknowledgementPacketReceiveEvent(object sender, byte[] buffer);

        private byte m_pid;
        private bool m_isPositiveAck;

        public AcknowledgementPacketManager(SocketClient socketClient, PacketSender packetSender, PacketRouter packetRouter)
            :base(socketClient, packetSender, packetRouter)
        {
            // Each acknowledgement buffer the router receives reaches the handler below through
            // this subscription, and the router holds a reference to this manager until Dispose
            // unsubscribes.
            packetRouter.OnAcknowledgementPacketDataReceiveEvent += new PacketRouter.AcknowledgementPacketDataReceiveEvent(m_packetRouter_OnAcknowledgementPacketDataReceiveEvent);
        }

        public bool IsPositiveAck()
        {
            return m_isPositiveAck;
        }

        public void SendLoginSuccessPacket(bool isSuccess)
        {
            try
            {
                AsyncLogWriter.logMessage(this, "Send Login Success packet to user.");
                AcknowledgementPacket pkt = new AcknowledgementPacket();
                pkt.MakePasswordCorrectAck(isSuccess);
                // Any failure while building or sending is logged and swallowed, so the caller
                // gets no return value or exception to tell it whether the packet went out.
                m_packetSender.SendPacket(pkt);
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        public void SendDialSuccessPacket(bool isSuccess)
        {
            try
            {
                AsyncLogWriter.logMessage(this, "Send Dial Success packet to user.");
                AcknowledgementPacket pkt = new AcknowledgementPacket();
                pkt.MakeDialAck(isSuccess);
                m_packetSender.SendPacket(pkt);
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        private void m_packetRouter_OnAcknowledgementPacketDataReceiveEvent(object sender, byte[] buffer)
        {
            try
            {
                // The whole buffer is parsed from offset 0, and a buffer that fails validation
                // leaves the ID and flag from the previous valid packet unchanged.
                AcknowledgementPacket packet = new AcknowledgementPacket(buffer, 0, buffer.Length);
                if (packet.IsValidPacket() == (int)AcknowledgementPacket.PACKET_VALIDATION_CHECKS.SUCCESS)
                {
                    m_pid = packet.GetPacketID();
                    // The ID and flag are stored before the length check below. A valid packet
                    // with a zero message length therefore still changes IsPositiveAck, even
                    // though no event is raised for it.
                    m_isPositiveAck = packet.IsPositiveAcknowledgementPacket();

                    if (packet.GetAbsML() >= 1)
                    {
                        if (OnAcknowledgementPacketReceiveEvent != null)
                        {
                            // Subscribers get the raw buffer rather than the parsed packet, and
                            // they run inside this try block, so any exception they throw is
                            // logged here.
                            OnAcknowledgementPacketReceiveEvent(this, buffer);
                        }
                    }
                    else
                    {
                        AsyncLogWriter.logError(this, "InValid Packet in AcknowledgementPacket 2");
                    }
                }
                else
                {
                    AsyncLogWriter.logError(this, "InValid Packet in AcknowledgementPacket");
                }
            }
            catch(Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        public void SendRefreshAllCamPacket()
        {
            try
            {
                AcknowledgementPacket pkt = new AcknowledgementPacket(false);
                m_packetSender.SendPacket(pkt);
                // Unlike the login and dial sends, the log line comes after SendPacket, so it is
                // written only when the send did not throw.
                AsyncLogWriter.logMessage(this, "Sent refresh all cam packet.");
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        public void SendRefreshCamPacket(UInt16 mask)
        {
            try
            {
                AcknowledgementPacket pkt = new AcknowledgementPacket(mask);
                m_packetSender.SendPacket(pkt);
                AsyncLogWriter.logMessage(this, "Sent refresh specified cam packet.");
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        public void Reset()
        {
            m_pid = 0;
            m_isPositiveAck = false;
        }

        public void Dispose()
        {
            // A freshly created delegate removes the one added in the constructor because
            // delegates compare equal by target and method.
            m_packetRouter.OnAcknowledgementPacketDataReceiveEvent -= new PacketRouter.AcknowledgementPacketDataReceiveEvent(m_packetRouter_OnAcknowledgementPacketDataReceiveEvent);
        }
    }
}
