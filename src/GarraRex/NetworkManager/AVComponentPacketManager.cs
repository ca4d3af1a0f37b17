using System;
using MelveTix;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// AVComponentPacket을 송수신하고 관리하는 역활을 함.
    /// PacketRouter에 비디오/오디오 패킷 수신 이벤트에 대한 이벤트 핸들러를 등록해 놓아야만 Packet수신이벤트를 받을 수 있다.
    /// </summary>
    public sealed class AVComponentPacketManager:PacketManager,IDisposable
    {
        //------------------------------
        // public event 선언
        //------------------------------
        public delegate void AVComponentPacketReceiveEvent(object sender, bool isVideoData,bool isFinal,bool isPlaybackData, byte[] data);
        public event AVComponentPacketReceiveEvent OnAVComponentPacketReceiveEvent;

        /// <summary>
        /// 검열 Core에서 복호화/해제한 결과를 반환
        /// </summary>
        public delegate void DecodedDataReceiveEvent(object sender, byte[] buffer);
        public event DecodedDataReceiveEvent OnDecodedDataReceiveEvent;


        /// <summary>
        /// 오디오 압축 포맷 방식
        /// </summary>
        private AudioCompressionMethod m_audioCompressionMethod;

        //--------------------------
        // 생성자와 소멸자
        //--------------------------
        #region public AVComponentPacketManager(SocketClient socketClient, PacketSender packetSender, PacketRouter packetRouter)
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="socketClient">SocketClient</param>
        /// <param name="packetSender">PacketSender</param>
        /// <param name="packetRouter">PacketRouter</param>
        public AVComponentPacketManager(SocketClient socketClient, PacketSender packetSender, PacketRouter packetRouter)
            : base(socketClient, packetSender, packetRouter)
        {
            // Subscribes at construction; Dispose removes these same handlers. Delegates compare
            // by target and method, so the new instances there still match.
            packetRouter.OnVideoPacketDataReceiveEvent += new PacketRouter.VideoPacketDataReceiveEvent(m_packetRouter_OnVideoPacketDataReceiveEvent);
            packetRouter.OnAudioPacketDataReceiveEvent += new PacketRouter.AudioPacketDataReceiveEvent(m_packetRouter_OnAudioPacketDataReceiveEvent);
        }
        #endregion

        //--------------------------------
        // event Handler처리부분
        //--------------------------------
        #region private void m_packetRouter_OnAudioPacketDataReceiveEvent(object sender, byte[] buffer)
        /// <summary>
        /// 오디오 패킷에 대한 이벤트 핸들러
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="buffer"></param>
        private void m_packetRouter_OnAudioPacketDataReceiveEvent(object sender, byte[] buffer)
        {
            try
            {
                // A null buffer throws here and is only logged; neither event is raised.
                AVComponentPacket avcPacket = new AVComponentPacket(buffer, 0, buffer.Length, true);

                if (OnAVComponentPacketReceiveEvent != null)
                {
                    // For audio, AV type 4 marks playback data. Video uses type 2 for the same
                    // flag.
                    if (avcPacket.GetAVType() == 4)
                    {
                        OnAVComponentPacketReceiveEvent(this, false, avcPacket.GetIsFinal(), true, avcPacket.GetData());
                    }
                    else
                    {
                        OnAVComponentPacketReceiveEvent(this, false, avcPacket.GetIsFinal(), false, avcPacket.GetData());
                    }
                    // Updated only when an AV listener is subscribed, and only after the listeners
                    // have run. During the event they still see the previous packet's method.
                    m_audioCompressionMethod = (AudioCompressionMethod)avcPacket.GetAudioCompressionMethod();
                }


                // Receives the raw, unparsed buffer. If an AV listener throws, the catch skips
                // this event for that packet.
                if (OnDecodedDataReceiveEvent != null)
                {
                    OnDecodedDataReceiveEvent(this, buffer);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// 압축 포맷 방식 검사
        /// </summary>
        /// <returns></returns>
        public AudioCompressionMethod GetAudioCompressionMethod()
        {
            // Returns the enum's default value until an audio packet has been handled with an AV
            // listener present.
            return m_audioCompressionMethod;
        }
        #endregion

        #region private void m_packetRouter_OnVideoPacketDataReceiveEvent(object sender, byte[] buffer)
        /// <summary>
        /// 비디오Packet에 대한 이벤트 핸들러
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="buffer"></param>
        private void m_packetRouter_OnVideoPacketDataReceiveEvent(object sender, byte[] buffer)
        {
            try
            {
                AVComponentPacket avcPacket = new AVComponentPacket(buffer, 0, buffer.Length, false);

                if (OnAVComponentPacketReceiveEvent != null)
                {
                    // AV type 2 is the video counterpart of audio's playback type 4.
                    if (avcPacket.GetAVType() == 2)
                    {
                        OnAVComponentPacketReceiveEvent(this, true, avcPacket.GetIsFinal(), true, avcPacket.GetData());
                    }
                    else
                    {
                        OnAVComponentPacketReceiveEvent(this, true, avcPacket.GetIsFinal(), false, avcPacket.GetData());
                    }
                }

                if (OnDecodedDataReceiveEvent != null)
                {
                    OnDecodedDataReceiveEvent(this, buffer);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }
        #endregion

        public void Dispose()
        {
            // Unsubscribing must use the same router that the constructor subscribed to, or the
            // handlers stay attached.
            m_packetRouter.OnVideoPacketDataReceiveEvent -= new PacketRouter.VideoPacketDataReceiveEvent(m_packetRouter_OnVideoPacketDataReceiveEvent);
            m_packetRouter.OnAudioPacketDataReceiveEvent -= new PacketRouter.AudioPacketDataReceiveEvent(m_packetRouter_OnAudioPacketDataReceiveEvent);
        }
    }
}
