/*
 * ISIC is the "IS" flavour of ICControl: it builds an ISResProcessor, hooks its shared response
 * events to inherited handlers, and relays each IS-specific processor event to its own public
 * event with itself as sender. Callers subscribe to ISIC's events rather than to the processor,
 * and send commands through the push methods, which package named parameters and hand them to the
 * inherited sendInfoCmd. The base field m_resProcessor and m_isresProcessor point at the same
 * processor object.
 */
using System.Collections;

using GarraRex.Objects;
using static GarraRex.CmsMsg;

namespace IC
{
    public class ISIC : ICControl
    {
        /// <summary>
        /// Typed reference to the same object as the base m_resProcessor, so IS-only events can be
        /// wired without casting at each use.
        /// </summary>
        private ISResProcessor m_isresProcessor;

        public delegate void TxerConnectionSyncEvent(object sender, TxerConnectionObj txconnobj);
        public event TxerConnectionSyncEvent OnTxerConnectionSyncEvent;

        public delegate void UserConnectionSyncEvent(object sender, UserConnectionObj userconnobj);
        public event UserConnectionSyncEvent OnUserConnectionSyncEvent;

        public delegate void EventsSyncEvent(object sender, EventObj evt);
        public event EventsSyncEvent OnEventsSyncEvent;

        public delegate void ComponentsSyncComponent(object sender, ComponentsObj comp);
        public event ComponentsSyncComponent OnComponentsSyncComponent;

        public delegate void ForwardRequestEvent(object sender, byte[] buffer, string filename);
        public event ForwardRequestEvent OnForwardRequestEvent;

        public delegate void TxerRefreshEvent(object sender, string server_id);
        public event TxerRefreshEvent OnTxerRefreshEvent;

        public delegate void SiteCheckEvent(object sender, SiteCheckObj sitecheckobj);
        public event SiteCheckEvent OnSiteCheckEvent;

        public ISIC()
        {
            // Set before the processor is created, so the client type is already in place once the
            // response handlers are attached.
            m_clientType = "IS";

            InitResProcessor();

            SetStatusCheckingTimerEnable(false);
        }

        private void InitResProcessor()
        {
            // Created here and then cast, so the cast below cannot fail: the object was just
            // constructed as an ISResProcessor.
            m_resProcessor = new ISResProcessor();
            m_isresProcessor = (ISResProcessor)m_resProcessor;
            // Common responses (error, login, register, network manager connect, ack) go to
            // handlers inherited from ICControl.
            m_isresProcessor.OnErrorReceivedEvent += new ResponseProcessor.ErrorReceivedEvent(m_resProcessor_OnErrorReceivedEvent);
            m_isresProcessor.OnClientLoginedEvent += new ResponseProcessor.ClientLoginedEvent(m_resProcessor_OnLoginEvent);
            m_resProcessor.OnClientRegisteredEvent += new ResponseProcessor.ClientRegisteredEvent(m_resProcessor_OnRegisterEvent);
            m_resProcessor.OnNetworkManagerConnectedEvent += new ResponseProcessor.NetworkManagerConnectedEvent(m_resProcessor_OnNetworkManagerConnectedEvent);
            m_resProcessor.OnAckEvent += new ResponseProcessor.AckEvent(m_resProcessor_OnAckEvent);

            // IS-specific responses go to the relay methods below, one per public event.
            m_isresProcessor.OnForwardRequestEvent += new ISResProcessor.ForwardRequestEvent(m_isresProcessor_OnForwardRequestEvent);
            m_isresProcessor.OnTxerConnectionSyncEvent += new ISResProcessor.TxerConnectionSyncEvent(m_isresProcessor_OnTxerConnectionSyncEvent);
            m_isresProcessor.OnUserConnectionSyncEvent += new ISResProcessor.UserConnectionSyncEvent(m_isresProcessor_OnUserConnectionSyncEvent);
            m_isresProcessor.OnEventsSyncEvent += new ISResProcessor.EventsSyncEvent(m_isresProcessor_OnEventsSyncEvent);
            m_isresProcessor.OnComponentsSyncComponent += new ISResProcessor.ComponentsSyncComponent(m_isresProcessor_OnComponentsSyncComponent);
            m_isresProcessor.OnTxerRefreshEvent += new ISResProcessor.TxerRefreshEvent(m_isresProcessor_OnTxerRefreshEvent);
            m_isresProcessor.OnSiteCheckEvent += new ISResProcessor.SiteCheckEvent(m_isresProcessor_OnSiteCheckEvent);
        }

        /// <summary>
        /// Every relay follows this pattern: if nothing has subscribed, the event is dropped;
        /// otherwise it is raised again with this ISIC as sender, hiding the processor from
        /// subscribers.
        /// </summary>
        void m_isresProcessor_OnSiteCheckEvent(object sender, SiteCheckObj sitecheckobj)
        {
            if(OnSiteCheckEvent != null)
            {
                OnSiteCheckEvent(this, sitecheckobj);
            }
        }

        private void m_isresProcessor_OnTxerRefreshEvent(object sender, string server_id)
        {
            if (OnTxerRefreshEvent != null)
            {
                OnTxerRefreshEvent(this, server_id);
            }
        }

        private void m_isresProcessor_OnComponentsSyncComponent(object sender, ComponentsObj comp)
        {
            if (OnComponentsSyncComponent != null)
            {
                OnComponentsSyncComponent(this, comp);
            }
        }

        private void m_isresProcessor_OnEventsSyncEvent(object sender, EventObj evt)
        {
            if (OnEventsSyncEvent != null)
            {
                OnEventsSyncEvent(this, evt);
            }
        }

        private void m_isresProcessor_OnUserConnectionSyncEvent(object sender, UserConnectionObj userconnobj)
        {
            if (OnUserConnectionSyncEvent != null)
            {
                OnUserConnectionSyncEvent(this, userconnobj);
            }
        }

        private void m_isresProcessor_OnTxerConnectionSyncEvent(object sender, TxerConnectionObj txconnobj)
        {
            if (OnTxerConnectionSyncEvent != null)
            {
                OnTxerConnectionSyncEvent(this, txconnobj);
            }
        }

        /// <summary>
        /// The received buffer and filename are passed on unchanged; subscribers get the same array
        /// reference.
        /// </summary>
        private void m_isresProcessor_OnForwardRequestEvent(object sender, byte[] buffer, string filename)
        {
            if (OnForwardRequestEvent != null)
            {
                OnForwardRequestEvent(this, buffer, filename);
            }
        }

        #region push

        /// <summary>
        /// Sends an "isLogin" command with one parameter, InfoServerPort, holding the port as a
        /// decimal string (for example 8080 becomes "8080"). The returned int is whatever
        /// sendInfoCmd reports.
        /// </summary>
        public int infoserverLogin(int listen_port)
        {
            ArrayList alParams = new ArrayList();
            Parameter pa1 = new Parameter("InfoServerPort", listen_port.ToString());
            alParams.Add(pa1);
            return sendInfoCmd("isLogin", alParams);
        }

        /// <summary>
        /// Sends "syncConn" with an empty parameter list; the sync results come back through the
        /// sync events relayed above.
        /// </summary>
        public int syncConn()
        {
            ArrayList alParams = new ArrayList();
            return sendInfoCmd("syncConn", alParams);
        }
        #endregion

    }
}
