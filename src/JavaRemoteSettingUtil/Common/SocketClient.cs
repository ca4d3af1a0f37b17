/*
 * Wraps one TCP socket. Connect opens it with a blocking call and starts an asynchronous receive
 * loop that decodes each received chunk as UTF-8 and raises OnReceived with it. A private flag,
 * not the socket's own state, tells Send and IsConnected whether the link is up; Disconnect, a
 * zero-length read or a receive error clears it. Each Connect builds a new Socket, so the object
 * can connect again after Disconnect.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;

namespace JavaRemoteSettingUtil.Common
{
    public class SocketClient
    {
        #region delagate
        public delegate void Received(string str);
        #endregion

        /// <summary>
        /// Upper bound on one chunk; a longer message reaches OnReceived over more than one call.
        /// </summary>
        private const int BUFFER_SIZE = 102400;

        private Socket m_sck;

        /// <summary>
        /// Shared by every BeginReceive; the callback copies the bytes out before the next receive
        /// reuses it.
        /// </summary>
        private byte[] m_recvBuffer;

        //#################################################################
        //  events
        /// <summary>
        /// notify receiving data
        /// </summary>
        public event Received OnReceived;

        /// <summary>
        /// socket client construct
        /// default: TCP, Blocking Mode
        /// </summary>
        public SocketClient()
        {
            m_recvBuffer = new byte[BUFFER_SIZE];
            m_asyncReceiveCallback = new AsyncCallback(OnReceivedCallBack);
        }

        /// <summary>
        /// connect to remote site
        /// </summary>
        public bool Connect(byte[] ip, int port)
        {
            EndPoint epLocal = new IPEndPoint(new IPAddress(ip), port);

            //init a socket
            m_sck = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            //try to connect
            try
            {
                // On any exception, including a refused connection, the method returns false and
                // the flag is left unchanged.
                m_sck.Connect(epLocal);
                m_isConnected = true;
                // The buffer is passed as the async state so the callback can copy from it.
                m_sck.BeginReceive(m_recvBuffer, 0, BUFFER_SIZE, SocketFlags.None, new AsyncCallback(OnReceivedCallBack), m_recvBuffer);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// request to close socket
        /// </summary>
        public void Disconnect()
        {
            // The flag is cleared below even when there is no connected socket.
            if ((m_sck != null) && m_sck.Connected)
            {
                try
                {
                    m_sck.Disconnect(false);
                    
                    m_sck.Shutdown(SocketShutdown.Both);
                    m_sck.Close();
                }
                catch
                {
                    ;
                }
                // Later callbacks see null and stop receiving.
                m_sck = null;

                m_isConnected = false;
            }

            m_isConnected = false;
        }
        /// <summary>
        /// Close client socket
        /// </summary>
        public void Close()
        {
            Disconnect();
        }

        private bool m_isConnected;
        public bool IsConnected
        {
            get
            {
                return m_isConnected;
            }
        }

        public void Send(byte[] data)
        {
            // Throws instead of returning false, so callers check IsConnected first.
            if (IsConnected == true)
            {
                m_sck.Send(data);
            }
            else
            {
                throw new Exception("SocketClient is disconnected");
            }
        }

        private AsyncCallback m_asyncReceiveCallback;
        private void OnReceivedCallBack(IAsyncResult asyncResult)
        {
            try
            {
                if (m_sck != null)
                {
                    if (this.IsConnected == true)
                    {
                        int recvLen = m_sck.EndReceive(asyncResult);
                        // A length of 0 means the peer closed the connection.
                        if (recvLen >= 0 && recvLen > 0)
                        {
                            byte[] data = new byte[recvLen];
                            Array.Copy((byte[])asyncResult.AsyncState, 0, data, 0, recvLen);

                            var str = System.Text.Encoding.UTF8.GetString(data);

                            // Receiving starts again before the event is raised, so the next chunk
                            // can arrive while handlers run.
                            m_sck.BeginReceive(m_recvBuffer, 0, BUFFER_SIZE, SocketFlags.None, m_asyncReceiveCallback, m_recvBuffer);


                            if (OnReceived != null)
                                OnReceived(str);
                        }
                        else
                        {
                            // The reference is kept because Disconnect sets m_sck to null.
                            Socket sck = m_sck;
                            this.Disconnect();
                            sck.Close();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any error in the callback, including one thrown by an OnReceived handler, drops
                // the connection.
                this.Disconnect();
                Console.WriteLine("Socket Error");
            }
        }
    }
}
