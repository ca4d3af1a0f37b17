/*
 * Requests the peer's feature list and keeps it as up to ten groups of raw bytes, then answers
 * whether a given feature code is supported. GetFeaturesFromTx clears readiness and sends a setup
 * request of type 0x30. Each reply passed to DecodeFeaturesFromTx is stored if it carries the next
 * expected group number. When the last group arrives, the list is marked ready and
 * OnFeatureListReceiveEvent subscribers are called. SupportFeature tests single bits in the stored
 * groups, and Reset zeroes them.
 */
using System;

namespace GarraRex.NetworkManager
{
    public sealed class FeatureListPacketManager : PacketManager, IDisposable
    {
        public const int MAX_FEATURE_LIST_RETRY = 5;
        /// <summary>
        /// Size of each group buffer; a group message longer than this is not stored.
        /// </summary>
        public const int MAX_FEATURE_BYTES = 0xFF;
        /// <summary>
        /// The feature bitmap of a group message starts at this byte. Before it, byte 1 holds the
        /// group count, bytes 2-3 the highest feature index (big-endian), and byte 4 the group
        /// number.
        /// </summary>
        public const int FEATURE_START_BYTE_IND = 0x05;

        /// <summary>
        /// Feature codes of this client, in the (group &lt;&lt; 16) | index form of FeatureListPacket:
        /// two indexes of the system group that FeatureListPacket leaves free.
        /// </summary>
        public static class FeatureCode
        {
            public const uint FEATURE_ADVANCED_SECURTY_MODE = 0x9000e;
            public const uint FEATURE_AUTO_PAIRING = 0x90016;
        }

        public delegate void FeatureListReceiveEvent(object sender);
        private FeatureListReceiveEvent m_featureListReceiveHandler;
        public event FeatureListReceiveEvent OnFeatureListReceiveEvent
        {
            // Retries Delegate.Combine and the compare-exchange until no other thread changed the
            // handler between the read and the swap, so concurrent subscriptions are not lost.
            add
            {
                FeatureListReceiveEvent old_value = m_featureListReceiveHandler, default_value;
                do
                {
                    default_value = old_value;
                    FeatureListReceiveEvent new_value = (FeatureListReceiveEvent)Delegate.Combine(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_featureListReceiveHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }

            remove
            {
                FeatureListReceiveEvent old_value = m_featureListReceiveHandler, default_value;
                do
                {
                    default_value = old_value;
                    FeatureListReceiveEvent new_value = (FeatureListReceiveEvent)Delegate.Remove(default_value, value);
                    old_value = System.Threading.Interlocked.CompareExchange(ref m_featureListReceiveHandler, new_value, default_value);
                }while((object)old_value != (object)default_value);
            }
        }

        /// <summary>
        /// Once true, further replies are ignored until a new request or Reset; m_curFeatureGroup
        /// is the last group accepted in sequence.
        /// </summary>
        private Boolean m_featureListReady = false;
        private uint m_curFeatureGroup = 0x0;
        /// <summary>
        /// Group number n is kept at index n - 1.
        /// </summary>
        private byte[][] m_features = new byte[10][];

        public FeatureListPacketManager(SocketClient socketClient
    , PacketSender packetSender
    , PacketRouter packetRouter)
            : base(socketClient, packetSender, packetRouter)
        {
            Init();
        }

        private void Init()
        {
            m_featureListReady = false;
            m_curFeatureGroup = 0x0;

            for (int index = 0; index < 10; index++)
            {
                // Init allocates the buffers; Reset only zeroes them and relies on these arrays
                // existing.
                m_features[index] = new byte[MAX_FEATURE_BYTES];
                for (int j = 0; j < MAX_FEATURE_BYTES; j++)
                {
                    m_features[index][j] = 0x0;
                }
            }
        }

        /// <summary>
        /// The code's high 16 bits are the group and the low 16 bits the index, both starting at 1.
        /// For 0x90016: group 9, index 22, byte (21 / 8) + 5 = 7, bit 21 % 8 = 5, mask 0x20, tested
        /// in m_features[8][7].
        /// </summary>
        public bool SupportFeature(uint featureCode)
        {
            uint featureGroup; //start at 1
            uint featureIndex; //start at 1
            try
            {
                featureGroup = (featureCode >> 16) & 0xFFFF;
                featureIndex = featureCode & 0xFFFF;

                if ((featureGroup > 10)
                        || (featureGroup == 0))
                {
                    return false;
                }

                // Byte 1 of the stored group is the group count, so every lookup returns false
                // while no list has been stored.
                uint maxFeatureGroup = m_features[featureGroup - 1][1];
                if (featureGroup > maxFeatureGroup)
                {
                    return false;
                }

                // Bytes 2 and 3 form the highest index: 0x00, 0x30 gives 48.
                uint maxFeature = (((uint)m_features[featureGroup - 1][2] << 8) & 0xFFFF00)
                    | ((uint)m_features[featureGroup - 1][3] & 0xFFFF);
                if (featureIndex > maxFeature)
                {
                    return false;
                }

                // The cap keeps the byte read within the buffer: index 2000 reaches byte (1999 /
                // 8) + 5 = 254.
                if (featureIndex > 2000)
                {
                    return false;
                }

                uint featureValue;
                uint featureByteInd;
                uint featureBitInd;
                uint featureMask;
                // Index 0 is never reported as supported.
                if (featureIndex > 0)
                {
                    featureByteInd = (featureIndex - 1) / 8;
                    featureBitInd = (featureIndex - 1) % 8;
                    // Equivalent to 1 << featureBitInd; for bit 5 the mask is 0x20.
                    featureMask = (uint)Math.Pow((double)2, (double)featureBitInd) & 0xFF;

                    featureValue = m_features[featureGroup - 1][featureByteInd + 0x05] & featureMask;

                    if (featureValue > 0)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception e)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e);
            }

            return false;
        }

        public void DecodeFeaturesFromTx(RequestSetupPacket pkt)
        {
            try
            {
                if (m_featureListReady) { return; }

                // Replies are accepted only with packet ID 0x52, type 0x30 and at least 5 bytes,
                // enough to reach the group number in byte 4.
                if (pkt.GetPacketID() != 0x52) { return; }
                if (pkt.GetPacketType() != 0x30) { return; }
                if (pkt.GetAbsML() < 0x05) { return; }
                // The expected group is advanced before the comparison, so the first reply must
                // carry group 1, the next group 2, and so on.
                m_curFeatureGroup++;

                byte[] tmpFeatures = new byte[pkt.GetAbsML()];
                pkt.GetData(tmpFeatures, 0x0);

                uint numFeatureGroup = (uint)tmpFeatures[0x01];
                uint curFeatureGroup = (uint)tmpFeatures[0x04];

                if (curFeatureGroup == m_curFeatureGroup)
                {
                    if ((curFeatureGroup <= 10)
                            && (pkt.GetAbsML() <= MAX_FEATURE_BYTES))
                    {
                        Array.Copy(tmpFeatures, 0x0, m_features[curFeatureGroup - 1]
                                , 0x0, pkt.GetAbsML());
                    }

                    m_curFeatureGroup = curFeatureGroup;
                }
                else //Align again
                {
                    // On a mismatch the counter drops to 0, so the next reply must carry group 1.
                    // For example, if group 2 is expected but 3 arrives, the sequence restarts.
                    m_curFeatureGroup = 0x0;
                }

                // The list is complete when the group number equals the count from byte 1, or
                // reaches 10. Handlers then run synchronously on the calling thread.
                if ((curFeatureGroup == numFeatureGroup) || (curFeatureGroup == 10))
                {
                    m_featureListReady = true;
                    if (m_featureListReceiveHandler != null)
                    {
                        m_featureListReceiveHandler(this);
                    }
                }
            }
            catch (Exception e)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e);
            }
        }

        public void GetFeaturesFromTx()
        {
            SendRequestFeatureListPkt();
        }


        private void SendRequestFeatureListPkt()
        {
            // Stored group bytes are not cleared here, so SupportFeature keeps answering from the
            // previous list until new groups overwrite it.
            m_featureListReady = false;
            m_curFeatureGroup = 0x0;
            RequestSetupPacket requestSetupPacket = new RequestSetupPacket(0x30);
            this.m_packetSender.SendPacket(requestSetupPacket);
        }

        public void Reset()
        {
            // Unlike a new request, Reset also zeroes every stored group, so SupportFeature
            // returns false until a list is received again.
            m_featureListReady = false;
            m_curFeatureGroup = 0x0;
            for (int index = 0; index < 10; index++)
            {
                for (int j = 0; j < MAX_FEATURE_BYTES; j++)
                {
                    m_features[index][j] = 0x0;
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
