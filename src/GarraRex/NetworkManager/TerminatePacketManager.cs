/*
 * Sends terminate packets and turns received ones into one of two disconnect notifications. The
 * router's raw buffer is parsed and validated. It is then checked for a request to disconnect from
 * the server before a request to disconnect the transmitter, so at most one event fires per
 * packet. Invalid packets are dropped without a log, and exceptions, including those thrown by
 * subscribers, are caught and logged.
 */
using System;
using System.Net.Sockets;

using MelveTix;

namespace GarraRex.NetworkManager
{
    public sealed class TerminatePacketManager : PacketManager, IDisposable
    {
        public event ReqToDisconnectFromServerEvent OnReqToDisconnectFromServerEvent;
        public event ReqToDisconnectTxerEvent OnReqToDisconnectTxerEvent;
        /// <summary>
        /// These events pass only the sender, so subscribers learn which request arrived but get no
        /// packet data.
        /// </summary>
        public delegate void ReqToDisconnectFromServerEvent(object sender);
        public delegate void ReqToDisconnectTxerEvent(object sender);
        public TerminatePacketManager(SocketClient socketClient, PacketSender packetSender, PacketRouter packetRouter)
            :base(socketClient, packetSender, packetRouter)
        {
            packetRouter.OnTerminatePacketDataReceiveEvent += new PacketRouter.TerminatePacketDataReceiveEvent(m_packetRouter_OnTerminatePacketDataReceiveEvent);
        }

        void m_packetRouter_OnTerminatePacketDataReceiveEvent(object sender, byte[] buffer)
        {
            try
            {
                TerminatePacket packet = new TerminatePacket(buffer, 0, buffer.Length);
                if (packet.IsValidPacket() == (int)TerminatePacket.PACKET_VALIDATION_CHECKS.SUCCESS)
                {                    
                    AsyncLogWriter.logMessage(this, "TerminatePacket is received!");
                    // Because of the else-if, a packet that reports both requests raises only
                    // OnReqToDisconnectFromServerEvent.
                    if (packet.IsRequestToDisconnectFromServer() == true)
                    {
                        AsyncLogWriter.logMessage(this, "IsRequestToDisconnectFromServer");
                        if (OnReqToDisconnectFromServerEvent != null)
                        {
                            OnReqToDisconnectFromServerEvent(this);
                        }
                    }
                    else if (packet.IsRequestToDisconnectTxer() == true)
                    {
                        AsyncLogWriter.logMessage(this, "IsRequestToDisconnectTxer");
                        if (OnReqToDisconnectTxerEvent != null)
                        {
                            OnReqToDisconnectTxerEvent(this);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// 서버가 클라이언트(TXER or TTER)에 연결끊기 요청.
        /// </summary>
        public void SendTerminatePacket()
        {            
            try
            {
                TerminatePacket pkt = new TerminatePacket();
                // Send failures are logged and swallowed, so the caller cannot tell whether the
                // packet went out.
                m_packetSender.SendPacket(pkt);                
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        public void Dispose()
        {
            // Detaches the handler added in the constructor; until this runs, the router keeps a
            // reference to this manager and keeps calling its handler.
            m_packetRouter.OnTerminatePacketDataReceiveEvent -= new PacketRouter.TerminatePacketDataReceiveEvent(m_packetRouter_OnTerminatePacketDataReceiveEvent);
        }
    }
}
