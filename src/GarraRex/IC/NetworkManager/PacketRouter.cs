/*
 * Wraps a PacketReceiver built over a SocketClient and sorts each complete buffer it reports by
 * the byte at index 1. Code 74 becomes a TeleWinPacket raised through OnTeleWinPacketReceiveEvent,
 * and any other code becomes a plain Packet raised through OnUnknownPacketReceiveEvent. A packet
 * object is built only when its event has a subscriber. Exceptions from parsing or from a
 * subscriber are logged and go no further. Dispose unhooks the handler and disposes the receiver,
 * so the router can't be used afterwards.
 */
using System;

using GarraRex.DebugTools;

namespace GarraRex.IC.NetworkManager
{
    public sealed class PacketRouter : IDisposable
    {
        public delegate void ReceiveEvent(Object sender, byte[] buffer, int len);
        public event ReceiveEvent OnReceiveEvent;

        public delegate void UnknownPacketReceiveEvent(Object sender, Packet pkt);
        public event UnknownPacketReceiveEvent OnUnknownPacketReceiveEvent;

        public delegate void TeleWinPacketReceiveEvent(Object sender, TeleWinPacket pkt);
        public event TeleWinPacketReceiveEvent OnTeleWinPacketReceiveEvent;

        PacketReceiver packetReceiver = null;

        public PacketRouter(SocketClient socketClient)
        {
            packetReceiver = new PacketReceiver(socketClient);
            packetReceiver.OnPacketReceiveEvent += new PacketReceiver.PacketReceiveEvent(packetReceiver_OnPacketReceiveEvent);
        }

        /// <summary>
        /// Relays a raw buffer and length to OnReceiveEvent with this router as sender, and does
        /// nothing when no one subscribes.
        /// </summary>
        public void packetReceiver_OnReceiveEvent(object sender, byte[] buffer, int len)
        {
            if (OnReceiveEvent != null)
            {
                OnReceiveEvent(this, buffer, len);
            }
        }

        private void packetReceiver_OnPacketReceiveEvent(object sender, byte [] buffer)
        {
            try
            {
                // A buffer shorter than three bytes gets a warning but is still processed; with
                // fewer than two bytes, reading index 1 throws and ends in the catch below.
                if (buffer.Length < 3)
                {
                    DebugLog.WriteWarningLine(this, "Error in constructing packet!");
                }

                Packet pkt = null;
                byte msgCode = buffer[1];

                // TeleWin에서 내보낸 패킷일 경우
                if (msgCode == 74)
                {
                    if (OnTeleWinPacketReceiveEvent != null)
                    {
                        // 패킷 생성
                        pkt = new TeleWinPacket(buffer, buffer.Length);

                        // pkt is typed as Packet, so it is cast back to the TeleWinPacket it was
                        // built as.
                        OnTeleWinPacketReceiveEvent(this, (TeleWinPacket)pkt);
                    }
                }
                else
                {
                    DebugLog.WriteLine(this, "Unknown(1)");
                    if (OnUnknownPacketReceiveEvent != null)
                    {
                        DebugLog.WriteLine(this, "Unknown(2)");
                        pkt = new Packet(buffer, buffer.Length);

                        OnUnknownPacketReceiveEvent(this, pkt);
                    }
                }
            }
            catch (Exception e)
            {
                DebugLog.WriteExceptionLine(this, e.Message);
                DebugLog.WriteExceptionLine(this, e.StackTrace);
            }
        }

        public void Dispose()
        {
            // A fresh delegate removes the original because delegates compare equal by target and
            // method.
            packetReceiver.OnPacketReceiveEvent -= new PacketReceiver.PacketReceiveEvent(packetReceiver_OnPacketReceiveEvent);
            packetReceiver.Dispose();
            packetReceiver = null;
        }
    }
}
