/*
 * Base for the per-type packet managers. It holds the socket client, the sender that transmits
 * built packets, and the router whose receive events subclasses subscribe to.
 */
using System.Net.Sockets;

namespace GarraRex.NetworkManager
{
    public class PacketManager
    {
        private SocketClient m_socketClient;
        protected PacketSender m_packetSender;
        protected PacketRouter m_packetRouter;

        protected PacketManager(
            SocketClient     socketClient,
            PacketSender     inPacketSender,
            PacketRouter     inPacketRouter
            )
        {
            m_socketClient = socketClient;
            m_packetSender = inPacketSender;
            m_packetRouter = inPacketRouter;
        }
    }
}
