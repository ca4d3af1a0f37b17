/*
 * Wraps an ISIC connection object and subscribes to its events when constructed. Most of those
 * events are raised again with this wrapper as the sender, so listeners never see the inner
 * object. The connected flag turns true only when the inner login event arrives and false on
 * disconnection. Connect and Disconnect check this flag before calling through. Connect, Login,
 * Sync_Conn and upload_Stream each call straight into ISIC and pass its results back unchanged.
 */
using System;
using System.Net.Sockets;
using System.Data.SqlClient;
using IC.ModelSync;
using GarraRex.Objects;
using FenriNia;
using System.Windows.Forms;
using GarraRex.DebugTools;
using VideoViewXml;

namespace IC
{
    public class ISInfoClient : IDisposable
    {
        /// <summary>
        /// Created in Init and released by Dispose. Every public operation goes through it.
        /// </summary>
        private ISIC m_ic;
        /// <summary>
        /// Set by the login and disconnect handlers, not by Connect itself. So it stays false from
        /// the moment a connect starts until login succeeds.
        /// </summary>
        private bool m_connected;

        public event ErrorEvent OnError;
        public delegate void ErrorEvent(object sender, string message);

        public event ConnectEvent OnConnected;
        public delegate void ConnectEvent(object sender);

        public event ConnectFailEvent OnConnectFailEvent;
        public delegate void ConnectFailEvent(object sender);

        public event ForwardRequestEvent OnForwardRequestEvent;
        public delegate void ForwardRequestEvent(object sender, byte[] buffer, string filename);

        public event TxerConnectionSyncEvent OnTxerConnectionSyncEvent;
        public delegate void TxerConnectionSyncEvent(object sender, TxerConnectionObj txconnobj);

        public event UserConnectionSyncEvent OnUserConnectionSyncEvent;
        public delegate void UserConnectionSyncEvent(object sender, UserConnectionObj userconnobj);

        public event EventsSyncEvent OnEventsSyncEvent;
        public delegate void EventsSyncEvent(object sender, EventObj evt);

        public event ComponentsSyncComponent OnComponentsSyncComponent;
        public delegate void ComponentsSyncComponent(object sender, ComponentsObj comp);

        public event TxerRefreshEvent OnTxerRefreshEvent;
        public delegate void TxerRefreshEvent(object sender, string server_id);

        private void m_ic_OnSiteCheckEvent(object sender, SiteCheckObj sitecheckobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Each relay handler checks for subscribers before raising its event, so an event with no
        /// listeners does nothing. Each one also swaps the sender for this wrapper.
        /// </summary>
        private void m_ic_OnTxerRefreshEvent(object sender, string server_id)
        {
            if (OnTxerRefreshEvent != null)
            {
                OnTxerRefreshEvent(this,server_id);
            }
            
        }

        private void m_ic_OnComponentsSyncComponent(object sender, ComponentsObj comp)
        {
          if (OnComponentsSyncComponent != null)
          {
              OnComponentsSyncComponent(this, comp);
          }
            
        }

        /// <summary>
        /// Records the inner object's m_myPort in nm_id. This handler neither sets m_connected nor
        /// raises the public OnConnected; that event is raised from the login handler instead.
        /// </summary>
        private void m_ic_OnConnected(object sender)
        {
          nm_id = m_ic.m_myPort;
        }

        private void m_ic_OnUserConnectionSyncEvent(object sender, UserConnectionObj userconnobj)
        {
            if (OnUserConnectionSyncEvent != null)
            {
                OnUserConnectionSyncEvent(this, userconnobj);
            }
        }

        private void m_ic_OnTxerConnectionSyncEvent(object sender, TxerConnectionObj txconnobj)
        {
            if (OnTxerConnectionSyncEvent != null)
            {
                OnTxerConnectionSyncEvent(this, txconnobj);
            }
        }

        private void m_ic_OnEventsSyncEvent(object sender, EventObj evt)
        {
            if (OnEventsSyncEvent != null)
            {
                OnEventsSyncEvent(this, evt);
            }
        }

        private void m_ic_OnConnectFailEvent(object sender)
        {
            if (OnConnectFailEvent != null)
            {
                OnConnectFailEvent(this);
            }
        }

        private void m_ic_OnForwardRequestEvent(object sender, byte[] buffer, string filename)
        {
            if (OnForwardRequestEvent != null)
            {
                OnForwardRequestEvent(this, buffer, filename);
            }
        }

        /// <summary>
        /// Disposes only the inner object. It does not detach the handlers or reset m_connected.
        /// </summary>
        public void Dispose()
        {
            m_ic.Dispose();
        }

        /// <summary>
        /// Writes the message to the debug log before forwarding it, so errors are recorded even
        /// when nobody subscribes.
        /// </summary>
        void m_ic_OnError(object sender, string message)
        {
            DebugLog.WriteExceptionLine(this, message);
            if (OnError != null)
            {
                OnError(this, message);
            }
        }

        /// <summary>
        /// Reports the disconnection through OnError with the text "Disconnected" rather than a
        /// separate event. Clearing the flag lets a later Connect reach the inner object again.
        /// </summary>
        void m_ic_OnDisconnected(object sender)
        {
            m_connected = false;
            if (OnError != null)
            {
                OnError(this, "Disconnected");
            }
        }

        /// <summary>
        /// A successful login is the only place the flag becomes true and the public OnConnected
        /// event is raised.
        /// </summary>
        void m_ic_OnLogin(object sender)
        {
            m_connected = true;

            if (OnConnected != null)
            {
                OnConnected(this);
            }
        }

        public ISInfoClient()
        {
            Init();
        }

        /// <summary>
        /// All inner events are wired up before any Connect can be called, so no early inner event
        /// goes unhandled.
        /// </summary>
        private void Init()
        {
            m_ic = new ISIC();
            m_ic.OnError += new ICControl.ErrorEvent(m_ic_OnError);
            m_ic.OnLogin += new ICControl.LoginEvent(m_ic_OnLogin);
            m_ic.OnConnectFailEvent += new ICControl.ConnectFailEvent(m_ic_OnConnectFailEvent);
            m_ic.OnConnected += new ICControl.ConnectEvent(m_ic_OnConnected);
            m_ic.OnDisconnected += new ICControl.DisconnectEvent(m_ic_OnDisconnected);
            m_ic.OnForwardRequestEvent += new ISIC.ForwardRequestEvent(m_ic_OnForwardRequestEvent);
            m_ic.OnEventsSyncEvent += new ISIC.EventsSyncEvent(m_ic_OnEventsSyncEvent);
            m_ic.OnTxerConnectionSyncEvent += new ISIC.TxerConnectionSyncEvent(m_ic_OnTxerConnectionSyncEvent);
            m_ic.OnComponentsSyncComponent += new ISIC.ComponentsSyncComponent(m_ic_OnComponentsSyncComponent);
            m_ic.OnUserConnectionSyncEvent += new ISIC.UserConnectionSyncEvent(m_ic_OnUserConnectionSyncEvent);
            m_ic.OnTxerRefreshEvent += new ISIC.TxerRefreshEvent(m_ic_OnTxerRefreshEvent);
            m_ic.OnSiteCheckEvent += new ISIC.SiteCheckEvent(m_ic_OnSiteCheckEvent);
            m_connected = false;
        }

        /// <summary>
        /// Returns 0 when the request was passed on and -1 when already logged in. A 0 only means
        /// the attempt started; the outcome arrives later through OnConnected, OnConnectFailEvent
        /// or OnError.
        /// </summary>
        public int Connect(string ip, int port)
        {
            if (!m_connected)
            {
                m_ic.Connect(ip, port);
                return 0;
            }
            else
            {
                return -1;
            }
        }

        public int Login(int listenport)
        {
            return m_ic.infoserverLogin(listenport);
        }

        public int Sync_Conn()
        {
            return m_ic.syncConn();
        }

        /// <summary>
        /// The buffer goes to the inner call by ref. If that call replaces the array, only this
        /// method's local copy changes; the caller's reference stays the same.
        /// </summary>
        public void upload_Stream(string filename, byte[] buffer)
        {
            m_ic.upload_Stream(filename, ref buffer);
        }

        /// <summary>
        /// Does nothing until a login has set the flag.
        /// </summary>
        public void Disconnect()
        {
            if (m_connected)
            {
                m_ic.Disconnect();
            }
        }

        /// <summary>
        /// Holds 0 until the inner connected event stores the inner port value here.
        /// </summary>
        public int nm_id;
    }
}
