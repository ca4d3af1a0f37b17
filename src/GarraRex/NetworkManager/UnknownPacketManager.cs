/*
 * Forwards every buffer that the router reports as unknown, unchanged, to its own decoded-data
 * event, with itself as the sender. It subscribes in the constructor and must be disposed to
 * detach from the router. No parsing or validation happens here, and a buffer that arrives with no
 * subscriber is dropped.
 */
using System;
using System.Net.Sockets;

namespace GarraRex.NetworkManager
{
    public sealed class UnknownPacketManager : PacketManager, IDisposable
    {
        public delegate void DecodedDataReceiveEvent(object sender, byte[] buffer);
        public event DecodedDataReceiveEvent OnDecodedDataReceiveEvent;
        
        public UnknownPacketManager(
            SocketClient socketClient,
            PacketSender     packetSender,
            PacketRouter     packetRouter
            ):
            base(
                socketClient,
                packetSender,
                packetRouter
            )
        {
            packetRouter.OnUnknownPacketDataReceiveEvent += new PacketRouter.UnknownPacketDataReceiveEvent(m_packetRouter_OnUnknownPacketDataReceiveEvent);
        }

        void m_packetRouter_OnUnknownPacketDataReceiveEvent(object sender, byte[] buffer)
        {
            if (OnDecodedDataReceiveEvent != null)
            {
                OnDecodedDataReceiveEvent(this, buffer);
            }
        }

        public void Dispose()
        {
            m_packetRouter.OnUnknownPacketDataReceiveEvent -= new PacketRouter.UnknownPacketDataReceiveEvent(m_packetRouter_OnUnknownPacketDataReceiveEvent);
        }
    }
}
