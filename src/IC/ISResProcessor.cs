using System;
using System.Data.SqlServerCe;
using System.Xml;

using System.IO;
using System.Xml.Serialization;

using GarraRex;
using GarraRex.IC.NetworkManager;
using GarraRex.DebugTools;
using GarraRex.Objects;


namespace IC
{
    /// <summary>
    /// Turns pushed CmsMsg XML into typed events. Commands it does not recognise are forwarded as
    /// raw bytes.
    /// </summary>
    class ISResProcessor : ResponseProcessor
    {
        //////////////////////////////////////////////////////////////////////////////////
        //2012/8/15
        //delegate for upper level layer
        //////////////////////////////////////////////////////////////////////////////////
        //delegate definitions
        public delegate void TxerConnectionSyncEvent(Object sender, TxerConnectionObj txconnobj);
        public delegate void UserConnectionSyncEvent(Object sender, UserConnectionObj userconnobj);
        public delegate void EventsSyncEvent(Object sender, EventObj evt);
        public delegate void ComponentsSyncComponent(Object sender, ComponentsObj comp);
        public delegate void ForwardRequestEvent(Object sender, byte[] buffer, String filename);
        public delegate void TxerRefreshEvent(Object sender, String server_id);
        public delegate void SiteCheckEvent(Object sender, SiteCheckObj sitecheckobj);

        //event handlers
        public event TxerConnectionSyncEvent OnTxerConnectionSyncEvent;
        public event UserConnectionSyncEvent OnUserConnectionSyncEvent;
        public event EventsSyncEvent OnEventsSyncEvent;
        public event ComponentsSyncComponent OnComponentsSyncComponent;
        public event ForwardRequestEvent OnForwardRequestEvent;
        public event TxerRefreshEvent OnTxerRefreshEvent;
        public event SiteCheckEvent OnSiteCheckEvent;
        //end 2012/8/15
        ///////////////////////////////////////////////////////////////////////////////

        XmlSerializer xmlSerializer;


        //////////////////////////////////////////////////////////////////////////////////
        //2012/8/15
        //constructor for ISResProcessor,which contains default event handlers for local use
        //////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ISResProcessor constructor
        /// </summary>
        public ISResProcessor()
        {
            CmsMsg m = new CmsMsg();
            // One serializer is built for CmsMsg and reused. Building an XmlSerializer is costly,
            // so it is not created for every message.
            xmlSerializer = new XmlSerializer(m.GetType());

        }
        //end 2012/8/15
        ///////////////////////////////////////////////////////////////////////////////


        protected override void ProcessAck(byte[] buffer)
        {
            try
            {
                //read response xml string into class instance
                System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer);
                CmsMsg msg = new CmsMsg();
                ms.Seek(0, SeekOrigin.Begin);
                msg = (CmsMsg)xmlSerializer.Deserialize(ms);
                ms.Close();

                //Response action is implied by the request message it responds to
                String action = msg.body.command;

                //process next level in error handled mode
                base.ProcessAck(buffer);

            }
            catch (Exception e)
            {
                //error occurred, log exception
                DebugLog.WriteExceptionLine(this, e.Message);
                DebugLog.WriteExceptionLine(this, e.StackTrace);
            }
        }


        //Delegations 2012/8/15
        ///////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// process from FTP_Manager received memory stream
        /// </summary>
        /// <param name="buffer">the Xml string read from ms</param>
        public override void ProcessMessagePush(byte[] buffer, String filename)
        {
            try
            {
                //read message xml string into class instance
                System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer);
                CmsMsg msg = new CmsMsg();
                ms.Seek(0, SeekOrigin.Begin);
                msg = (CmsMsg)xmlSerializer.Deserialize(ms);
                ms.Close();

                //Request action, called cmd
                String action = msg.body.command;
                // The command names must match what the server sends exactly; Equals here is
                // case-sensitive.
                switch (action)  //process various command
                {
                    case "syncTxerConn": //synchronize TX-Server connection update from VS
                        TxerConnectionObj txerconnobj = new TxerConnectionObj();
                        //read parameters from xml and transfer to local variables
                        txerconnobj = txerconnobj.readParameters(msg.body.parameters);

                        //message sending event
                        if (OnTxerConnectionSyncEvent != null) OnTxerConnectionSyncEvent(this, txerconnobj);
                        break;
                    case "logSChConn": //site check result message
                        SiteCheckObj sitecheckobj = new SiteCheckObj();
                        //read parameters from xml and transfer to local variables
                        sitecheckobj = sitecheckobj.readParameters(msg.body.parameters);

                        //message sending event
                        if (OnSiteCheckEvent != null) OnSiteCheckEvent(this, sitecheckobj);

                        break;
                    case "syncUserConn": //synchronize user connection update 
                        UserConnectionObj userconnobj = new UserConnectionObj();
                        //read parameters from xml and transfer to local variables
                        userconnobj = userconnobj.readParameters(msg.body.parameters);

                        //message sending event
                        if (OnUserConnectionSyncEvent != null) OnUserConnectionSyncEvent(this, userconnobj);
                        break;
                    case "syncEvents": //synchronize system events update

                        EventObj evt = new EventObj();
                        //read parameters from xml and transfer to local variables
                        evt.readCmsMsg(msg);

                        //message sending event
                        if (OnEventsSyncEvent != null) OnEventsSyncEvent(this, evt);

                        break;
                    case "syncComp": //synchonize I-CMS server components

                        ComponentsObj comp = new ComponentsObj();
                        //read parameters from xml and transfer to local variables
                        comp.readParameters(msg.body.parameters);

                        //message sending event
                        if (OnComponentsSyncComponent != null) OnComponentsSyncComponent(this, comp);

                        break;
                    case "allSync": //synchronize complete connection data with VS

                        String server_id = "";

                        //read parameters from xml and transfer to local variables
                        for (short i = 0; i < msg.body.parameters.Count; i++)
                        {
                            CmsMsg.Parameter aparam = (CmsMsg.Parameter)msg.body.parameters[i];
                            if (aparam.name.Equals("Server_ID"))
                            {
                                server_id = aparam.value;
                            }
                        }
   
                        //message sending event
                        if (OnTxerRefreshEvent != null) OnTxerRefreshEvent(this, server_id);

                        break;
                    default: //send other type of messages not understood now

                        //forwarding message sending event
                        OnForwardRequestEvent(this,buffer,filename);
                        break;
                }



            }
            catch (Exception e)
            {
                //error occurred, log exception
                DebugLog.WriteExceptionLine(this, e.Message);
                DebugLog.WriteExceptionLine(this, e.StackTrace);
            }




        }

        /// <summary>
        /// Passes the request on unparsed. It throws NullReferenceException when there is no
        /// subscriber.
        /// </summary>
        public override void ProcessForwardedRequest(byte[] buffer, String filename)
        {
            this.OnForwardRequestEvent(this, buffer, filename);
        }

        //end 2012/8/15
        ///////////////////////////////////////////////////////////////////////////////

    }



}
