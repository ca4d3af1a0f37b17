using System;
using System.Collections;
using static GarraRex.CmsMsg;

namespace GarraRex.Objects
{
    /// <summary>
    /// The client that sends a broadcast. Written and read under the source keys of
    /// SqlCmd.BoradcastMsg.
    /// </summary>
    public class SourceClientInfoUnit
    {
        public int ClientID;
        public BroadcastClientType ClientType;

        public SourceClientInfoUnit() : this(-1, BroadcastClientType.None)
        {
        }

        public SourceClientInfoUnit(int clientID, BroadcastClientType clientType)
        {
            ClientID = clientID;
            ClientType = clientType;
        }

        internal virtual void AddParameters(ArrayList parameters)
        {
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.sourceClientID, ClientID.ToString()));
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.sourceClientType, ((int)ClientType).ToString()));
        }

        internal virtual bool ReadParameter(Parameter p)
        {
            if (p.name == SqlCmd.BoradcastMsg.sourceClientID)
                ClientID = Convert.ToInt32(p.value);
            else if (p.name == SqlCmd.BoradcastMsg.sourceClientType)
                ClientType = (BroadcastClientType)Convert.ToInt32(p.value);
            else
                return false;
            return true;
        }
    }

    /// <summary>
    /// A site matrix client as sender, with the matrix and monitor it speaks for.
    /// </summary>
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
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.sourceSiteMatrixID, SiteMatrixID.ToString()));
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.sourceMonitorID, MonitorID.ToString()));
        }

        internal override bool ReadParameter(Parameter p)
        {
            if (p.name == SqlCmd.BoradcastMsg.sourceSiteMatrixID)
                SiteMatrixID = Convert.ToInt32(p.value);
            else if (p.name == SqlCmd.BoradcastMsg.sourceMonitorID)
                MonitorID = Convert.ToInt32(p.value);
            else
                return base.ReadParameter(p);
            return true;
        }
    }

    /// <summary>
    /// The clients a broadcast is for: a client ID, or -1 with the type of client that should take
    /// it. Written and read under the destination keys of SqlCmd.BoradcastMsg.
    /// </summary>
    public class DestinationClientInfoUnit
    {
        public int ClientID;
        public BroadcastClientType ClientType;

        public DestinationClientInfoUnit() : this(-1, BroadcastClientType.None)
        {
        }

        public DestinationClientInfoUnit(int clientID, BroadcastClientType clientType)
        {
            ClientID = clientID;
            ClientType = clientType;
        }

        internal virtual void AddParameters(ArrayList parameters)
        {
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.destClientID, ClientID.ToString()));
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.destClientType, ((int)ClientType).ToString()));
        }

        internal virtual bool ReadParameter(Parameter p)
        {
            if (p.name == SqlCmd.BoradcastMsg.destClientID)
                ClientID = Convert.ToInt32(p.value);
            else if (p.name == SqlCmd.BoradcastMsg.destClientType)
                ClientType = (BroadcastClientType)Convert.ToInt32(p.value);
            else
                return false;
            return true;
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
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.destSiteMatrixID, SiteMatrixID.ToString()));
            parameters.Add(new Parameter(SqlCmd.BoradcastMsg.destMonitorID, MonitorID.ToString()));
        }

        internal override bool ReadParameter(Parameter p)
        {
            if (p.name == SqlCmd.BoradcastMsg.destSiteMatrixID)
                SiteMatrixID = Convert.ToInt32(p.value);
            else if (p.name == SqlCmd.BoradcastMsg.destMonitorID)
                MonitorID = Convert.ToInt32(p.value);
            else
                return base.ReadParameter(p);
            return true;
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
