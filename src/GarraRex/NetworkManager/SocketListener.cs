/*
 * Listens for TCP connections over IPv4 on every local interface, on port 2048 unless Port is set
 * first, and hands each accepted socket to OnAcceptEvent. Listen binds, starts listening and arms
 * one asynchronous accept; the callback then re-arms itself, so accepting continues after each
 * connection. The callback and Close take the same lock, and Close nulls the handle, which stops
 * further re-arming. Failures reach callers as message text through OnErrorEvent, and Listen also
 * signals them by returning false.
 */
using System;
using System.Net;
using System.Net.Sockets;
using MelveTix;


namespace GarraRex.NetworkManager
{
    public sealed class SocketListener
    {
        private const int DEFAULT_PORT = 2048;
        
        private System.Net.Sockets.Socket m_handle;
        /// <summary>
        /// Read only by Listen when it binds, so a value set after Listen does not move the open
        /// listener.
        /// </summary>
        private int m_port;

        // Delegate
        public delegate void ErrorEvent(object sender, string err);
        public delegate void AcceptEvent(object sender, System.Net.Sockets.Socket workerSocket);

        // Events
        public event ErrorEvent OnErrorEvent;
        public event AcceptEvent OnAcceptEvent;	//Accept client connection


        // Properties

        public int Port
        {
            set
            {
                m_port = value;
            }
            get
            {
                return m_port;
            }
        }


        private object m_lockHandle = new object();

        // Constructor
        public SocketListener()
        {
            try
            {
                m_handle = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                init();
            }
            catch (SocketException se)
            {
                ThrowError(se.Message);
            }
        }

        private void init()
        {
            m_port = DEFAULT_PORT;
        }

        // Methods

        public bool Listen()
        {
            try
            {

                IPEndPoint localEP = new IPEndPoint(IPAddress.Any, m_port);

                // Binding a port that is already in use raises an exception, which is reported and
                // turned into a false result.
                m_handle.Bind(localEP);
                // Up to five connections can wait in the backlog before they are accepted.
                m_handle.Listen(5);
                m_handle.BeginAccept(new AsyncCallback(OnAcceptEventCallBack), null);
            }
            catch (SocketException se)
            {
                ThrowError(se.Message);
                return false;
            }
            catch (Exception e)
            {
                ThrowError(e.Message);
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
                            OnAcceptEvent(this, m_handle.EndAccept(asyn));
                    }
                    finally
                    {
                        // Accepting is re-armed after each connection or failed accept so the
                        // listener keeps accepting until Close.
                        if (m_handle != null)
                            m_handle.BeginAccept(new AsyncCallback(OnAcceptEventCallBack), null);
                    }
                }
            }
            catch (SocketException e)
            {
                // Socket errors from accepting are only printed and are not passed to
                // OnErrorEvent.
                Console.WriteLine(e);
            }
            catch (Exception e)
            {
                ThrowError(e.Message);
            }
        }

        /// <summary>
        /// Throws nothing: the message is printed and raised only when a handler is subscribed, so
        /// with no subscriber it is dropped.
        /// </summary>
        private void ThrowError(String err)
        {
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
                    m_handle = null;
                    AsyncLogWriter.logMessage(this, "Close Listener");
                }
            }
        }
    }
}
