/*
 * Accepts IPv4 TCP connections on a configurable port and hands each accepted connection, wrapped
 * in a SocketClient, to OnAcceptEvent subscribers. Listen binds to all local addresses and starts
 * an asynchronous accept. The callback starts the next accept itself, so one Listen call keeps
 * accepting until Close. The callback and Close share one lock, so closing cannot interleave with
 * an accept in progress. Port must be set before Listen, and failures become OnErrorEvent calls
 * instead of exceptions.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace GarraRex.IC.NetworkManager
{
    public sealed class SocketListener
    {
        private const int DEFAULT_PORT = 2048;

        public delegate void ErrorEvent(object sender, string err);

        public event ErrorEvent OnErrorEvent;

        public delegate void AcceptEvent(object sender, SocketClient workerSocket);

        public event AcceptEvent OnAcceptEvent;

        private System.Net.Sockets.Socket m_handle;
        private SocketClient m_workerSocket;
        private Object m_lockHandle = new Object();
        /// <summary>
        /// Starts at DEFAULT_PORT through init and is read only when Listen binds.
        /// </summary>
        private int m_port;

        public SocketListener()
        {
            try
            {
                m_handle = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                init();
            }
            catch (SocketException e)
            {
                ThrowError(e.Message);
            }
        }

        public int Port
        {
            get { return m_port; }
            set { m_port = value; }
        }

        private void init()
        {
           m_port=DEFAULT_PORT;
        }

        public bool Listen()
        {
            try
            {
               IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, m_port);
               m_handle.Bind(ipEndPoint);
               // The backlog of 5 limits how many connections may wait to be accepted.
               m_handle.Listen(5);
               m_handle.BeginAccept(new AsyncCallback(OnAcceptEventCallBack), null);
            }
            catch (SocketException e)
            {
                ThrowError(e.Message);
                return false;
            }
            catch (Exception e)
            {
                ThrowError(e.Message);
                // Calling Listen after Close also ends here, because the cleared handle makes Bind
                // throw a NullReferenceException.
                return false;
            }
            return true;
        }

        private void OnAcceptEventCallBack(IAsyncResult asyn)
        {
            try
            {
                lock (m_lockHandle)
                {
                    try
                    {
                        if (OnAcceptEvent != null && m_handle != null)
                        {
                            // m_workerSocket keeps only the most recent client, and each accept
                            // overwrites it.
                            m_workerSocket = new SocketClient(m_handle.EndAccept(asyn));
                            OnAcceptEvent(this, m_workerSocket);
                        }
                    }
                    finally
                    {
                        // Starting the next accept, also after a failed one, is what keeps the
                        // listener running; it stops once Close has cleared the handle.
                        if (m_handle != null)
                        {
                            m_handle.BeginAccept(new AsyncCallback(OnAcceptEventCallBack), null);
                        }
                    }
                }
            }
            catch (SocketException e)
            {
                Console.WriteLine(e);
                // A failed accept leaves earlier clients untouched and is reported; the finally
                // above has already started the next accept.
                ThrowError(e.Message);
            }
            catch (Exception e)
            {
                ThrowError(e.Message);
            }
        }

        //catch error and call onErrorEvent
        private void ThrowError(string err)
        {
            // Errors are printed and raised only while a handler is attached. Errors from the
            // constructor therefore go unreported, since no handler can be attached before it
            // returns.
            if (OnErrorEvent != null)
            {
                Console.WriteLine(err);
                OnErrorEvent(this, err);
            }
        }

        public void Close()
        {
            lock (m_lockHandle)
            {
                if (m_handle != null)
                {
                    m_handle.Close();
                    // Clearing the handle under the lock is what stops the accept callback from
                    // starting another accept.
                    m_handle = null;
                }
            }
        }
    }
}
