/*
 * Keeps the current camera selection as a 16-bit mask, where bit n stands for camera n+1, and
 * exchanges it with the peer as select-camera packets. An outgoing mask is expanded into a
 * per-camera bool array for the packet constructor. An incoming buffer is validated and folded
 * back into the stored mask before subscribers get the raw buffer. Only a received packet or Reset
 * changes the stored mask; sending leaves it as it was.
 */
using System;

using MelveTix;

namespace GarraRex.NetworkManager
{
    public sealed class SelectCameraPacketManager : PacketManager, IDisposable
    {
        public const ushort DEFAULT_SELECT_CAM_MASK = 0xFFFF;

        public event SelectCameraPacketDataRecieveEvent OnSelectCameraPacketDataRecieveEvent;
        public delegate void SelectCameraPacketDataRecieveEvent(object sender, byte[] buffer);

        /// <summary>
        /// With all bits set, every camera is selected, which is also what a received packet with
        /// no camera entries decodes to.
        /// </summary>
        private ushort m_selectedCamMask = DEFAULT_SELECT_CAM_MASK;

        public SelectCameraPacketManager(SocketClient socketClient, PacketSender packetSender, PacketRouter packetRouter)
            : base(socketClient, packetSender, packetRouter)
        {
            packetRouter.OnSelectCameraPacketDataRecieveEvent += new PacketRouter.SelectCameraPacketDataRecieveEvent(m_packetRouter_OnSelectCameraPacketDataRecieveEvent);
        }

        public UInt16 GetMultiSelectedCamera()
        {
            return m_selectedCamMask;
        }

        public void SendMultiSelectedCamera(UInt16 mask)
        {
            try
            {                
                bool[] tempMask = new bool[SS.Global.MAX_NUM_OF_CAMERA];
                for (int i = 0; i < SS.Global.MAX_NUM_OF_CAMERA; i++)
                {
                    tempMask[i] = false;
                }

                // Bit i maps to tempMask[i], meaning camera i+1. For example, mask 0x0005 sets
                // entries 0 and 2, so the packet carries cameras 1 and 3, and the receiver decodes
                // that back to 0x0005. A mask of 0 yields a packet with no camera entries, which
                // the receiver reads as all cameras (0xFFFF).
                for (int i = 0; i < SS.Global.MAX_NUM_OF_CAMERA; i++)
                {
                    if ((mask & (1 << i)) > 0)
                    {
                        tempMask[i] = true;
                    }
                    else
                    {
                        tempMask[i] = false;
                    }
                }

                SelectCameraPacket pkt = new SelectCameraPacket(tempMask);
                m_packetSender.SendPacket(pkt);
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        private void m_packetRouter_OnSelectCameraPacketDataRecieveEvent(object sender, byte[] buffer)
        {
            try
            {
                SelectCameraPacket packet = new SelectCameraPacket(buffer, 0, buffer.Length);
                if (packet.IsValidPacket() == (int)SelectCameraPacket.PACKET_VALIDATION_CHECKS.SUCCESS)
                {
                    // Packets that fail validation are dropped without a log, and the previous
                    // mask stays in place.
                    m_selectedCamMask = packet.GetMultiSelectedCamera();

                    if (OnSelectCameraPacketDataRecieveEvent != null)
                    {
                        OnSelectCameraPacketDataRecieveEvent(this, buffer);
                    }
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        public void Reset()
        {
            m_selectedCamMask = DEFAULT_SELECT_CAM_MASK;
        }

        public void Dispose()
        {
            m_packetRouter.OnSelectCameraPacketDataRecieveEvent -= new PacketRouter.SelectCameraPacketDataRecieveEvent(m_packetRouter_OnSelectCameraPacketDataRecieveEvent);
        }
    }
}
