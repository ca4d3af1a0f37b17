using System;
using System.IO;
using MelveTix;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// 서버로 패킷을 전송하는 객체
    /// </summary>
    public sealed class PacketSender:IDisposable
    {
        //----------------------------
        // Private 멤버 변수
        //----------------------------
        /// <summary>
        /// 소켓을 열고 세션 연결을 구성하는  클래스
        /// </summary>
        private SocketClient m_socketClient;

        //--------------------------
        // 생성자와 소멸자
        //--------------------------
        #region public PacketSender(SocketClient socketClient)
        /// <summary>
        /// 생성자
        /// 
        /// <para>
        /// 인자로 들어온 SocketClient를 세션처리를 위해 멤버변수에 assign한다.
        /// </para>
        /// </summary>
        /// <param name="socketClient"></param>
        public PacketSender(SocketClient socketClient)
        {
            m_socketClient = socketClient;
        }
        #endregion

        //--------------------------------
        // public 멤버 함수
        //--------------------------------
        #region public bool SendPacket(Packet pkt)
        /// <summary>
        /// 서버로 패킷을 보낸다.
        /// </summary>
        /// <param name="pkt">보낼 패킷</param>
        /// <returns></returns>
        /// <exception cref="System.IO.IOException"/>
        public bool SendPacket(Packet pkt)
        {
            //-------------------------------
            // 패킷의 유효성을 검사함.
            // 소켓이 열려 있는지 검사
            //--------------------------------
            try
            {
                // A null pkt returns false. A null m_socketClient throws here, and the exception
                // is logged and returns false, so callers only ever see false.
                if (pkt != null && m_socketClient.Connected == true)
                {
                    //--------------------------
                    // 패킷을 바이트 배열로 변환
                    //--------------------------
                    byte[] buffer = null;

                    // A packet with a body gets one more byte than one without. For example, ML 3
                    // gives an 8-byte buffer and ML 0 gives 4.
                    if (pkt.GetAbsML() > 0)
                    {
                        buffer = new byte[pkt.GetAbsML() + 5];
                    }
                    else
                    {
                        buffer = new byte[pkt.GetAbsML() + 4];
                    }
                    pkt.GetPacketBytes(ref buffer);

                    //-------------------------------------
                    // 패킷길이가 유효하면 패킷을 서버로 전송한다.
                    //-------------------------------------
                    return SendData(buffer, buffer.Length);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }

            return false;
        }
        #endregion

        #region public bool SendData(byte[] buffer,int len)
        /// <summary>
        /// 일반 데이터를 전송
        /// <para>
        /// IOCP 이벤트 처리를 중지시에도 사용됨
        /// </para>
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="len"></param>
        /// <exception cref="System.IO.IOException"/>
        public bool SendData(byte[] buffer, int len)
        {
            // Any exception from Send is logged and turned into false. Despite the exception tag,
            // nothing propagates to the caller.
            try
            {
                //-------------------------------
                // 소켓이 열려있는 동안 패킷을 전송함.
                //-------------------------------
                if (m_socketClient != null && m_socketClient.Connected == true)
                {
                    return m_socketClient.Send(buffer);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }

            return false;
        }
        #endregion

        public void Dispose()
        {

        }
    }
}
