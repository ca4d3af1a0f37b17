using System;
using MelveTix;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// AudioEnablePacket 송수신처리 객체
    /// </summary>
    public sealed class AudioEnablePacketManager:PacketManager,IDisposable
    {

        /// <summary>
        /// 검열 Core에서 복호화/해제한 결과를 반환
        /// </summary>
        public delegate void DecodedDataReceiveEvent(object sender, byte[] buffer);
        public event DecodedDataReceiveEvent OnDecodedDataReceiveEvent;

        //--------------------------
        // 생성자와 소멸자
        //--------------------------
        #region public AudioEnablePacketProcessor()
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="socketClient">SocketClient</param>
        /// <param name="packetSender">PacketSender</param>
        /// <param name="packetRouter">PacketRouter</param>
        public AudioEnablePacketManager(SocketClient socketClient, PacketSender packetSender, PacketRouter packetRouter) : base(socketClient, packetSender, packetRouter)
        {
            packetRouter.OnAudioEnablePacketDataRecieveEvent += new PacketRouter.AudioEnablePacketDataRecieveEvent(packetRouter_OnAudioEnablePacketDataRecieveEvent);
        }
        #endregion

        //--------------------------
        // public 함수
        //--------------------------
        #region public void SetAudioEnabled(AudioEnableCommand audioEnableCommand)
        /// <summary>
        /// 녹취를 할지 하지 말아야 할지 결정.
        /// 
        /// <para>
        /// 1이면 녹취.
        /// 2이면 녹취하지 않음
        /// </para>
        /// </summary>
        /// <param name="audioEnableCommand"></param>
        public void SetAudioEnabled(AudioEnableCommand audioEnableCommand)
        {
            try
            {
                AudioEnablePacket audioEnablePacket = new AudioEnablePacket();
                // The enum is cast to a byte, so only values 0-255 fit. Per the summary, 1 records
                // and 2 does not.
                audioEnablePacket.SetAudioEnable((byte)audioEnableCommand);
                // The result of SendPacket is not checked. A failed or disconnected send comes
                // back as false and is not logged here.
                m_packetSender.SendPacket(audioEnablePacket);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }
        #endregion

        /// <summary>
        /// 서버로 부터 수신한 음성데이터 Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="buffer"></param>
        private void packetRouter_OnAudioEnablePacketDataRecieveEvent(object sender, byte[] buffer)
        {
            try
            {
                AudioEnablePacket audioEnablePacket = new AudioEnablePacket(buffer, 0, buffer.Length);
                // Only packets with IsValidPacket() == 0 are forwarded. Others are dropped without
                // logging.
                if (audioEnablePacket.IsValidPacket() == 0)
                {
                    if (OnDecodedDataReceiveEvent != null)
                    {
                        // Forwards the original buffer, not the parsed packet.
                        OnDecodedDataReceiveEvent(this, buffer);
                    }
                }
            }
            catch (Exception ex)
            {

                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void Reset()
        {


        }

        public void Dispose()
        {
            // Removes the handler added in the constructor. Without this, the router keeps this
            // object alive and keeps calling it.
            m_packetRouter.OnAudioEnablePacketDataRecieveEvent -= new PacketRouter.AudioEnablePacketDataRecieveEvent(packetRouter_OnAudioEnablePacketDataRecieveEvent);
        }
    }
}
