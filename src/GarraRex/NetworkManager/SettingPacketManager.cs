/*
 * Turns setting frames from the router into events and sends setting changes. Each incoming buffer
 * is parsed and validated. A resolution frame updates the cached resolution and raises the
 * resolution event, while any other valid setting frame is passed on raw through the decoded-data
 * event. Outgoing changes build a fresh frame and hand it to the packet sender. The cached
 * resolution changes only when a frame reports it, not when SetResolution is called. Dispose
 * detaches the handler from the router.
 */
using System;
using System.Net.Sockets;
using MelveTix;

namespace GarraRex.NetworkManager
{
    public sealed class SettingPacketManager : PacketManager, IDisposable
    {
        public delegate void DecodedDataReceiveEvent(object sender, byte[] buffer);
        public delegate void ResolutionePacketDataRecieveEvent(object sender);

        public event ResolutionePacketDataRecieveEvent OnResolutionePacketDataRecieveEvent;
        public event DecodedDataReceiveEvent OnDecodedDataReceiveEvent;

        private Resolution m_selectedResolution = Resolution.R320x240;

        public SettingPacketManager(
            SocketClient socketClient,
            PacketSender packetSender,
            PacketRouter packetRouter)
            :
            base(
                socketClient,
                packetSender,
                packetRouter
            )
        {
            // Subscribes through the router parameter; Dispose unsubscribes through
            // m_packetRouter, which is the same object stored by the base constructor.
            packetRouter.OnSettingPacketDataRecieveEvent += new PacketRouter.SettingPacketDataRecieveEvent(m_packetRouter_OnSettingPacketDataRecieveEvent);
        }

        void m_packetRouter_OnSettingPacketDataRecieveEvent(object sender, byte[] buffer)
        {
            try
            {
                if (buffer.Length > 0)
                {
                    // The whole buffer is parsed as one frame at offset 0. A buffer whose length
                    // differs from ml + 5 with a non-empty payload leaves the payload unread and
                    // fails validation.
                    SettingPacket settingPacket = new SettingPacket(buffer, 0, buffer.Length);
                    if (settingPacket.IsValidPacket() == Packet.VALID_PACKET)
                    {
                        switch (settingPacket.GetPacketType())
                        {
                            case SettingPacket.RESOLUTION_MODE_PACKET:
                                // ml must reach 2 so that the value byte exists; a shorter
                                // resolution frame raises no event.
                                if (settingPacket.GetAbsML() > 1)
                                {
                                    // The cast does not check the range, so an unknown code still
                                    // becomes a Resolution value.
                                    m_selectedResolution = (Resolution)settingPacket.GetResolution();
                                    if (OnResolutionePacketDataRecieveEvent != null)
                                    {
                                        // Handlers run on the thread that raised the router event,
                                        // and any exception they throw is caught and logged below.
                                        OnResolutionePacketDataRecieveEvent(this);
                                    }
                                }
                                break;
                            default:
                                if (OnDecodedDataReceiveEvent != null)
                                {
                                    OnDecodedDataReceiveEvent(this, buffer);
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public Resolution GetResolution()
        {
            return  m_selectedResolution;
        }

        public void SetResolution(Resolution resolution)
        {
            try
            {
                SettingPacket settingPacket = new SettingPacket();
                settingPacket.SetResolution((byte)resolution);
                // The cached resolution is left unchanged until a resolution frame comes back from
                // the router.
                m_packetSender.SendPacket(settingPacket);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void SetConnectionType(ConnectionType type)
        {
            try
            {
                SettingPacket settingPacket = new SettingPacket();
                settingPacket.SetConnectionType((byte)type);
                m_packetSender.SendPacket(settingPacket);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void Reset()
        {
            // Restores the cached default only; nothing is sent.
            m_selectedResolution = Resolution.R320x240;
        }

        public void Dispose()
        {
            m_packetRouter.OnSettingPacketDataRecieveEvent -= new PacketRouter.SettingPacketDataRecieveEvent(m_packetRouter_OnSettingPacketDataRecieveEvent);
        }
    }
}
