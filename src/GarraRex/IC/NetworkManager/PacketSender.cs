/*
 * Serializes a Packet into a byte buffer and writes it through the SocketClient given at
 * construction, with SendPacket sizing the buffer and passing the write to SendData. Both methods
 * check that the socket is connected and log failures and exceptions through DebugLog. They report
 * the outcome only as a bool, so callers never see an exception.
 */
using System;
using GarraRex.DebugTools;

namespace GarraRex.IC.NetworkManager
{
    public sealed class PacketSender
    {
        private SocketClient socketClient;

        public PacketSender(SocketClient socketClient)
        {
            this.socketClient = socketClient;
        }

        public bool SendPacket(Packet pkt)
        {
            try
            {
                if (pkt != null)
                {
                    if (socketClient.Connected)
                    {
                        byte[] buffer = null;

                        // The buffer length depends on GetAbsML: a value of 10 gives a 15-byte
                        // buffer, while 0 gives a 3-byte one.
                        if (pkt.GetAbsML() > 0)
                        {
                            buffer = new byte[pkt.GetAbsML()+5];
                        }
                        else
                        {
                            buffer = new byte[pkt.GetAbsML() + 3];
                        }

                        // The buffer is passed by ref, so the length sent is read from whatever
                        // array GetPacketBytes leaves in it.
                        pkt.GetPacketBytes(ref buffer);

                        return SendData(buffer, buffer.Length);
                    }
                    else
                    {
                        DebugLog.WriteLine(this,"Socket has been closed!");
                    }
                }
            }
            catch (Exception e)
            {
                DebugLog.WriteExceptionLine(this, e);
            }
            return false;
        }

        public bool SendData(byte[] buffer, int len)
        {
            try
            {
                if (socketClient.Connected)
                {
                    return socketClient.Send(buffer, len);
                }
                else
                {
                    DebugLog.WriteLine(this, "Socket has been closed 2.");
                }
            }
            catch (Exception e)
            {
                DebugLog.WriteExceptionLine(this, e);
            }
            return false;
        }

    }
}
