using System;
using System.Collections;
using static GarraRex.CmsMsg;

namespace GarraRex.Objects
{
    /// <summary>
    /// One end of a broadcast: a client ID, or -1 with the type of client meant, and for a site
    /// matrix client its matrix and monitor. Each end has its own keys in SqlCmd.BoradcastMsg.
    /// </summary>
    public abstract class ClientInfoUnit
    {
        public int ClientID;
        public BroadcastClientType ClientType;
        // client ID, client type, site matrix ID, monitor ID
        private readonly string[] m_keys;

        protected ClientInfoUnit(int clientID, BroadcastClientType clientType, params string[] keys)
        {
            ClientID = clientID;
            ClientType = clientType;
            m_keys = keys;
        }

        internal virtual void AddParameters(ArrayList parameters)
        {
            parameters.Add(new Parameter(m_keys[0], ClientID.ToString()));
            parameters.Add(new Parameter(m_keys[1], ((int)ClientType).ToString()));
        }

        internal virtual bool ReadParameter(Parameter p)
        {
            if (p.name == m_keys[0])
                ClientID = Convert.ToInt32(p.value);
            else if (p.name == m_keys[1])
                ClientType = (BroadcastClientType)Convert.ToInt32(p.value);
            else
                return false;
            return true;
        }

        protected void AddSiteMatrixParameters(ArrayList parameters, int siteMatrixID, int monitorID)
        {
            parameters.Add(new Parameter(m_keys[2], siteMatrixID.ToString()));
            parameters.Add(new Parameter(m_keys[3], monitorID.ToString()));
        }

        protected bool ReadSiteMatrixParameter(Parameter p, ref int siteMatrixID, ref int monitorID)
        {
            if (p.name == m_keys[2])
                siteMatrixID = Convert.ToInt32(p.value);
            else if (p.name == m_keys[3])
                monitorID = Convert.ToInt32(p.value);
            else
                return false;
            return true;
        }
    }

    public class SourceClientInfoUnit : ClientInfoUnit
    {
        public SourceClientInfoUnit() : this(-1, BroadcastClientType.None)
        {
        }

        public SourceClientInfoUnit(int clientID, BroadcastClientType clientType)
            : base(clientID, clientType, SqlCmd.BoradcastMsg.sourceClientID, SqlCmd.BoradcastMsg.sourceClientType,
                SqlCmd.BoradcastMsg.sourceSiteMatrixID, SqlCmd.BoradcastMsg.sourceMonitorID)
        {
        }
    }

    public class SourceSiteMatrixClientInfoUnit : SourceClientInfoUnit
    {
        public int SiteMatrixID = -1;
        public int MonitorID = -1;

        public SourceSiteMatrixClientInfoUnit()
        {
        }

        public SourceSiteMatrixClientInfoUnit(int clientID, BroadcastClientType clientType, int siteMatrixID, int monitorID)
            : base(clientID, clientType)
        {
            SiteMatrixID = siteMatrixID;
            MonitorID = monitorID;
        }

        internal override void AddParameters(ArrayList parameters)
        {
            base.AddParameters(parameters);
            AddSiteMatrixParameters(parameters, SiteMatrixID, MonitorID);
        }

        internal override bool ReadParameter(Parameter p)
        {
            return ReadSiteMatrixParameter(p, ref SiteMatrixID, ref MonitorID) || base.ReadParameter(p);
        }
    }

    public class DestinationClientInfoUnit : ClientInfoUnit
    {
        public DestinationClientInfoUnit() : this(-1, BroadcastClientType.None)
        {
        }

        public DestinationClientInfoUnit(int clientID, BroadcastClientType clientType)
            : base(clientID, clientType, SqlCmd.BoradcastMsg.destClientID, SqlCmd.BoradcastMsg.destClientType,
                SqlCmd.BoradcastMsg.destSiteMatrixID, SqlCmd.BoradcastMsg.destMonitorID)
        {
        }
    }

    /// <summary>
    /// A broadcast for one site matrix; a monitor of -1 means the whole matrix.
    /// </summary>
    public class DestinationSiteMatrixClientInfoUnit : DestinationClientInfoUnit
    {
        public int SiteMatrixID = -1;
        public int MonitorID = -1;

        public DestinationSiteMatrixClientInfoUnit()
        {
        }

        public DestinationSiteMatrixClientInfoUnit(int clientID, BroadcastClientType clientType, int siteMatrixID, int monitorID)
            : base(clientID, clientType)
        {
            SiteMatrixID = siteMatrixID;
            MonitorID = monitorID;
        }

        internal override void AddParameters(ArrayList parameters)
        {
            base.AddParameters(parameters);
            AddSiteMatrixParameters(parameters, SiteMatrixID, MonitorID);
        }

        internal override bool ReadParameter(Parameter p)
        {
            return ReadSiteMatrixParameter(p, ref SiteMatrixID, ref MonitorID) || base.ReadParameter(p);
        }
    }

    /// <summary>
    /// A message that one client broadcasts to others through the server ("bcMsg"). It travels as
    /// the parameter list of a CmsMsg: the command first, under "bCMD", since receivers read it from
    /// the first parameter, then the source and destination units, then the fields of the kind of
    /// message. A receiver sets site matrix units in SourceClient or DestClient before ReadCmsMsg
    /// when it wants their matrix and monitor.
    /// </summary>
    public class BroadcastingMsg
    {
        public BroadcastCommand BroadcastCmd = BroadcastCommand.None;
        public SourceClientInfoUnit SourceClient = new SourceClientInfoUnit();
        public DestinationClientInfoUnit DestClient = new DestinationClientInfoUnit();

        public ArrayList ConvertToCmsMsg(BroadcastingMsg msg)
        {
            ArrayList parameters = new ArrayList();
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.broadcastCmd, ((int)msg.BroadcastCmd).ToString()));
            msg.SourceClient.AddParameters(parameters);
            msg.DestClient.AddParameters(parameters);
            msg.AddParameters(parameters);
            return parameters;
        }

        public void ReadCmsMsg(ArrayList parameters)
        {
            foreach (Parameter p in parameters)
            {
                if (p.name == SqlCmd.BoradcastMsg.broadcastCmd)
                    BroadcastCmd = (BroadcastCommand)Convert.ToInt32(p.value);
                else if (!SourceClient.ReadParameter(p) && !DestClient.ReadParameter(p))
                    ReadParameter(p);
            }
        }

        protected virtual void AddParameters(ArrayList parameters)
        {
        }

        protected virtual void ReadParameter(Parameter p)
        {
        }
    }

    public class SiteMatrixFullScreenModeMsg : BroadcastingMsg
    {
        public bool isOnFullScreenMode;
        public int frameIDOnFullScreenMode = -1;

        protected override void AddParameters(ArrayList parameters)
        {
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.isOnFullScreenMode, isOnFullScreenMode.ToString()));
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.frameID, frameIDOnFullScreenMode.ToString()));
        }

        protected override void ReadParameter(Parameter p)
        {
            if (p.name == SqlCmd.BoradcastMsg.isOnFullScreenMode)
                isOnFullScreenMode = Convert.ToBoolean(p.value);
            else if (p.name == SqlCmd.BoradcastMsg.frameID)
                frameIDOnFullScreenMode = Convert.ToInt32(p.value);
        }
    }

    /// <summary>
    /// Patrol schedule commands and replies of a site matrix. ViewOrSiteID carries the view or the
    /// site that a patrol changed to; the command tells which.
    /// </summary>
    public class SiteMatrixPatrolScheduleMsg : BroadcastingMsg
    {
        public int SiteMatrixID = -1;
        public int MonitorID = -1;
        public bool IsRunning;
        public int RunningNodeID = -1;
        public int ViewOrSiteID = -1;

        protected override void AddParameters(ArrayList parameters)
        {
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.siteMatrixID, SiteMatrixID.ToString()));
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.monID, MonitorID.ToString()));
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.isRunning, IsRunning.ToString()));
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.runningNodeID, RunningNodeID.ToString()));
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.viewOrSiteID, ViewOrSiteID.ToString()));
        }

        protected override void ReadParameter(Parameter p)
        {
            if (p.name == SqlCmd.BoradcastMsg.siteMatrixID)
                SiteMatrixID = Convert.ToInt32(p.value);
            else if (p.name == SqlCmd.BoradcastMsg.monID)
                MonitorID = Convert.ToInt32(p.value);
            else if (p.name == SqlCmd.BoradcastMsg.isRunning)
                IsRunning = Convert.ToBoolean(p.value);
            else if (p.name == SqlCmd.BoradcastMsg.runningNodeID)
                RunningNodeID = Convert.ToInt32(p.value);
            else if (p.name == SqlCmd.BoradcastMsg.viewOrSiteID)
                ViewOrSiteID = Convert.ToInt32(p.value);
        }
    }

    /// <summary>
    /// A site matrix monitor's view file changed.
    /// </summary>
    public class XMLUpdatedBroadcastMsg : BroadcastingMsg
    {
        public int SiteMatrixID = -1;
        public int MonitorID = -1;

        protected override void AddParameters(ArrayList parameters)
        {
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.siteMatrixID, SiteMatrixID.ToString()));
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.monID, MonitorID.ToString()));
        }

        protected override void ReadParameter(Parameter p)
        {
            if (p.name == SqlCmd.BoradcastMsg.siteMatrixID)
                SiteMatrixID = Convert.ToInt32(p.value);
            else if (p.name == SqlCmd.BoradcastMsg.monID)
                MonitorID = Convert.ToInt32(p.value);
        }
    }

    /// <summary>
    /// The reference picture of a camera changed.
    /// </summary>
    public class ReferencePictureMsg : BroadcastingMsg
    {
        public int SiteID = -1;
        public int CamID = -1;

        protected override void AddParameters(ArrayList parameters)
        {
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.siteID, SiteID.ToString()));
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.camID, CamID.ToString()));
        }

        protected override void ReadParameter(Parameter p)
        {
            if (p.name == SqlCmd.BoradcastMsg.siteID)
                SiteID = Convert.ToInt32(p.value);
            else if (p.name == SqlCmd.BoradcastMsg.camID)
                CamID = Convert.ToInt32(p.value);
        }
    }

    /// <summary>
    /// The spot association of a site matrix monitor changed, is set or restored; the command and
    /// the destination say which.
    /// </summary>
    public class SiteMatrixSpotAssociationBroadcastMsg : BroadcastingMsg
    {
    }

    /// <summary>
    /// A site matrix lost or regained its link.
    /// </summary>
    public class SiteMatrixLostBroadcastMsg : BroadcastingMsg
    {
    }

    /// <summary>
    /// A site matrix setting changed; Parameter holds the setting's name and value.
    /// </summary>
    public class SiteMatrixBroadcastMsg : BroadcastingMsg
    {
        public Parameter Parameter = new Parameter(string.Empty, string.Empty);

        protected override void ReadParameter(Parameter p)
        {
            Parameter = p;
        }
    }
}
