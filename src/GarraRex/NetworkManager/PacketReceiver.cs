/*
 * Splits the byte stream of a socket client into complete packets. Each read is appended to
 * m_buffer, and every whole packet found from the front is copied out and raised through
 * OnPacketReceiveEvent. Leftover bytes are shifted to the front to be completed by later reads.
 * Reset clears the leftover bytes. m_lock serialises reads and Reset, and handlers run while it is
 * held.
 */
using System;
using MelveTix;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// Cuts the byte stream of one SocketClient into whole packets (SOP, PID, ML, HLRC, content,
    /// MLRC; the length rule is Packet.GetLength) and raises one event per packet. Bytes before a
    /// start-of-packet marker are skipped.
    /// </summary>
    public sealed class PacketReceiver : IDisposable
    {
        public delegate void PacketReceiveEvent(object sender, byte[] buffer);
        public event PacketReceiveEvent OnPacketReceiveEvent;

        /// <summary>
        /// The number of leading bytes Packet needs to compute the full length; one less than the
        /// normal overhead.
        /// </summary>
        private const int HEADER_SIZE = Packet.NORMAL_OVERHEAD_SIZE - 1;

        private SocketClient m_socketClient;
        /// <summary>
        /// Sized for two maximum packets. When a read would not fit, Array.Resize enlarges it to
        /// exactly the bytes held, and it keeps that size afterwards.
        /// </summary>
        private byte[] m_buffer = new byte[Packet.PACKET_MAX_SIZE * 2];
        private int m_bufferLen = 0;
        private readonly object m_lock = new object();

        public PacketReceiver(SocketClient socketClient)
        {
            m_socketClient = socketClient;
            m_socketClient.OnReceiveEvent += new SocketClient.ReceiveEvent(socketClient_OnReceiveEvent);
        }

        private void socketClient_OnReceiveEvent(object sender, byte[] buffer, int len)
        {
            lock (m_lock)
            {
                try
                {
                    if (m_bufferLen + len > m_buffer.Length)
                    {
                        Array.Resize(ref m_buffer, m_bufferLen + len);
                    }
                    Array.Copy(buffer, 0, m_buffer, m_bufferLen, len);
                    m_bufferLen += len;

                    int start = 0;
                    while (start < m_bufferLen)
                    {
                        // Scans forward for a start marker; bytes before it are consumed and lost.
                        if (m_buffer[start] != Packet.SOP)
                        {
                            start++;
                            continue;
                        }
                        int available = m_bufferLen - start;
                        // There are too few bytes after the marker to hold a minimal packet, so
                        // they are kept until more arrive.
                        if (available < Packet.MIN_PACKET_SIZE)
                        {
                            break;
                        }
                        byte[] header = new byte[HEADER_SIZE];
                        Array.Copy(m_buffer, start, header, 0, HEADER_SIZE);
                        // The length comes from the header alone, so the rest of the packet need
                        // not have arrived yet.
                        int packetLength = new Packet(header, 0, HEADER_SIZE).GetLength();
                        // Example: 12 bytes are held from start and the header gives 18, so the
                        // loop stops and the 12 bytes wait for 6 more.
                        if (available < packetLength)
                        {
                            break;
                        }
                        byte[] packet = new byte[packetLength];
                        Array.Copy(m_buffer, start, packet, 0, packetLength);
                        start += packetLength;

                        if (OnPacketReceiveEvent != null)
                        {
                            // Each packet is a fresh array, so handlers may keep it after the
                            // buffer is reused.
                            OnPacketReceiveEvent(this, packet);
                        }
                    }
                    m_bufferLen -= start;
                    // Moves the partial packet, if any, to the front; when nothing is left,
                    // m_bufferLen is 0 and nothing is copied.
                    Array.Copy(m_buffer, start, m_buffer, 0, m_bufferLen);
                }
                catch (Exception e)
                {
                    AsyncLogWriter.logCatch(this, e);
                    // Any parse error discards everything buffered, including bytes that may have
                    // held good packets.
                    m_bufferLen = 0;
                }
            }
        }

        /// <summary>
        /// Drops any part of a packet still waiting for its remaining bytes.
        /// </summary>
        public void Reset()
        {
            lock (m_lock)
            {
                // Taking the lock keeps a reset from landing in the middle of a parse.
                m_bufferLen = 0;
            }
        }

        public void Init()
        {
            // Has the same effect as Reset.
            Reset();
        }

        public void Dispose()
        {
            if (m_socketClient != null)
            {
                // Removes the constructor's subscription, since delegates for the same method and
                // target are equal; setting m_socketClient to null makes a repeated Dispose a
                // no-op.
                m_socketClient.OnReceiveEvent -= new SocketClient.ReceiveEvent(socketClient_OnReceiveEvent);
                m_socketClient = null;
            }
        }
    }
}
