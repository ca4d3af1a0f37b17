/*
 * Turns each framed packet from a PacketReceiver into a typed event. The receiver is built on the
 * given SocketClient, and its single packet event is routed here. The classification byte at index
 * 1 picks the event: bit 7 marks media (bit 6 picks audio or video), and any other value is
 * matched as an ASCII character code. Subscribers get the whole buffer, unchanged, synchronously
 * inside the receiver's callback. Reset and Init pass straight through to the receiver, and
 * Dispose detaches and drops it, so neither may be called after Dispose.
 */
using System;

using MelveTix;

namespace GarraRex.NetworkManager
{
    public sealed class PacketRouter : IDisposable
    {
        /// <summary>
        /// Owned by this router: created in the constructor and disposed and set to null in
        /// Dispose.
        /// </summary>
        private PacketReceiver m_packetReceiver;

        #region PacketDataReceiveEvent

        /// <summary>
        /// Each event below receives the complete buffer, type byte included. An event with no
        /// subscribers is not raised, so its packets are silently dropped.
        /// </summary>
        public event VideoPacketDataReceiveEvent OnVideoPacketDataReceiveEvent;
        public event AudioPacketDataReceiveEvent OnAudioPacketDataReceiveEvent;
        public event StartFramePacketDataReceiveEvent OnStartFramePacketDataReceiveEvent;
        public event UnknownPacketDataReceiveEvent OnUnknownPacketDataReceiveEvent;
        public event TerminatePacketDataReceiveEvent OnTerminatePacketDataReceiveEvent;
        public event PasswordPacketDataReceiveEvent OnPasswordPacketDataReceiveEvent;
        public event AcknowledgementPacketDataReceiveEvent OnAcknowledgementPacketDataReceiveEvent;
        public event RequestSetupPacketDataReceiveEvent OnRequestSetupPacketDataReceiveEvent;
        public event SelectCameraPacketDataRecieveEvent OnSelectCameraPacketDataRecieveEvent;
        public event SelectAudioPacketDataRecieveEvent OnSelectAudioPacketDataRecieveEvent;
        public event AudioEnablePacketDataRecieveEvent OnAudioEnablePacketDataRecieveEvent;
        public event AlarmPacketDataReceiveEvent OnAlarmPacketDataReceiveEvent;
        public event ServerPacketDataReceiveEvent OnServerPacketDataReceiveEvent;
        public event SettingPacketDataRecieveEvent OnSettingPacketDataRecieveEvent;

        public delegate void VideoPacketDataReceiveEvent(object sender, byte[] buffer);
        public delegate void AudioPacketDataReceiveEvent(object sender, byte[] buffer);
        public delegate void StartFramePacketDataReceiveEvent(object sender, byte[] buffer);
        public delegate void UnknownPacketDataReceiveEvent(object sender, byte[] buffer);
        public delegate void TerminatePacketDataReceiveEvent(object sender, byte[] buffer);
        public delegate void PasswordPacketDataReceiveEvent(object sender, byte[] buffer);
        public delegate void AcknowledgementPacketDataReceiveEvent(object sender, byte[] buffer);
        public delegate void RequestSetupPacketDataReceiveEvent(object sender, byte[] buffer);
        public delegate void SelectCameraPacketDataRecieveEvent(object sender, byte[] buffer);
        public delegate void SelectAudioPacketDataRecieveEvent(object sender, byte[] buffer);
        public delegate void AudioEnablePacketDataRecieveEvent(object sender, byte[] buffer);
        public delegate void AlarmPacketDataReceiveEvent(object sender, byte[] buffer);
        public delegate void ServerPacketDataReceiveEvent(object sender, byte[] buffer);
        public delegate void SettingPacketDataRecieveEvent(object sender, byte[] buffer);

        #endregion

        public PacketRouter(SocketClient socketClient)
        {
            m_packetReceiver = new PacketReceiver(socketClient);
            // Without this subscription no packet reaches the dispatch logic, so the router is
            // live from construction on.
            m_packetReceiver.OnPacketReceiveEvent += new PacketReceiver.PacketReceiveEvent(packetReceiver_OnPacketReceiveEvent);
        }

        /// <summary>
        /// Routes one packet by buffer[1]. Any exception, including a throwing subscriber or a
        /// buffer too short to index, is caught and logged here, so nothing propagates back into
        /// the receiver.
        /// </summary>
        private void packetReceiver_OnPacketReceiveEvent(object sender, byte[] buffer)
        {
            try
            {
                byte constDataPairLength = 0;
                byte dataType = 0;

                // Read before the length check. A buffer of 0 or 1 bytes throws here, and the
                // catch below logs it.
                constDataPairLength = buffer[1];
                dataType = constDataPairLength;

                // This check only logs. Dispatch below still runs for a 2- or 3-byte buffer.
                if (buffer.Length < 4)
                {
                    AsyncLogWriter.logError(this, "Error in constructing packet!");
                }

                // Video Packet
                if (Convert.ToBoolean(constDataPairLength & (1 << 7)) == true && Convert.ToBoolean(constDataPairLength & (1 << 6)) == false)
                {
                    if (OnVideoPacketDataReceiveEvent != null)
                    {
                        OnVideoPacketDataReceiveEvent(this, buffer);
                    }
                }
                // Audio Packet
                else if (Convert.ToBoolean(constDataPairLength & (1 << 7)) == true && Convert.ToBoolean(constDataPairLength & (1 << 6)) == true)
                {
                    if (OnAudioPacketDataReceiveEvent != null)
                    {
                        OnAudioPacketDataReceiveEvent(this, buffer);
                    }
                }
                else
                {
                    // Only values below 0x80 reach this point, so the byte is treated as an ASCII
                    // code. For example 0x41 becomes 'A' and raises the alarm event. Matching is
                    // case-sensitive: 'S' (0x53) selects camera, while 's' (0x73) selects audio.
                    switch (Convert.ToChar(dataType))
                    {
                        case 'A':
                            if (OnAlarmPacketDataReceiveEvent != null)
                            {
                                OnAlarmPacketDataReceiveEvent(this, buffer);
                            }
                            break;
                        case 'R':
                            if (OnRequestSetupPacketDataReceiveEvent != null)
                            {
                                OnRequestSetupPacketDataReceiveEvent(this, buffer);
                            }
                            break;

                        case 'E':
                            if (OnAcknowledgementPacketDataReceiveEvent != null)
                            {
                                OnAcknowledgementPacketDataReceiveEvent(this, buffer);
                            }
                            break;

                        case 'P':
                            if (OnPasswordPacketDataReceiveEvent != null)
                            {
                                OnPasswordPacketDataReceiveEvent(this, buffer);
                            }
                            break;

                        case 'F':
                            if (OnStartFramePacketDataReceiveEvent != null)
                            {
                                OnStartFramePacketDataReceiveEvent(this, buffer);
                            }
                            break;

                        case 'S':
                            if (OnSelectCameraPacketDataRecieveEvent != null)
                            {
                                OnSelectCameraPacketDataRecieveEvent(this, buffer);
                            }
                            break;

                        case 's':
                            if (OnSelectAudioPacketDataRecieveEvent != null)
                            {
                                OnSelectAudioPacketDataRecieveEvent(this, buffer);
                            }
                            break;

                        case 'q':
                            if (OnAudioEnablePacketDataRecieveEvent != null)
                            {
                                OnAudioEnablePacketDataRecieveEvent(this, buffer);
                            }
                            break;

                        #region For Event-Based Technology

                        case 'M':
                            if (OnSettingPacketDataRecieveEvent != null)
                            {
                                OnSettingPacketDataRecieveEvent(this, buffer);
                            }
                            break;

                        case 'G':
                            if (OnServerPacketDataReceiveEvent != null)
                            {
                                OnServerPacketDataReceiveEvent(this, buffer);
                            }
                            break;

                        case 'T':
                            if (OnTerminatePacketDataReceiveEvent != null)
                            {
                                OnTerminatePacketDataReceiveEvent(this, buffer);
                            }
                            break;

                        #endregion

                        // Any byte below 0x80 that matches no letter above, such as 0x00, goes to
                        // the unknown-packet event.
                        default:
                            if (OnUnknownPacketDataReceiveEvent != null)
                            {
                                OnUnknownPacketDataReceiveEvent(this, buffer);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Forwards to the receiver; this router keeps no state of its own to clear.
        /// </summary>
        public void Reset()
        {
            m_packetReceiver.Reset();
        }

        public void Init()
        {
            m_packetReceiver.Init();
        }

        /// <summary>
        /// Unsubscribes before disposing so the receiver holds no reference back to this router.
        /// Subscribers to this router's own events are left attached.
        /// </summary>
        public void Dispose()
        {
            m_packetReceiver.OnPacketReceiveEvent -= packetReceiver_OnPacketReceiveEvent;
            m_packetReceiver.Dispose();
            m_packetReceiver = null;
        }
    }
}
