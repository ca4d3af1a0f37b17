/*
 * Sends and receives broadcast messages between this client and site matrix clients through m_ic,
 * and forwards NXR recording and template requests to it. Each outgoing broadcast first checks
 * m_userLoggedIn. It then fills a message object with a command, a source built from m_clientID
 * and a destination, and hands that object's ConvertToCmsMsg output to m_ic.BroadcastMsg. Incoming
 * broadcasts arrive in m_ic_OnBroadcastMsgEvent, which reads the command from the first parameter
 * and raises one of several events with a parsed message. The recording requests validate their
 * arguments and send a parameter list, then store the caller's delegate in m_delegateHash keyed by
 * the message ID m_ic returns. Site matrix spot settings are plain parameter-list calls that
 * return m_ic's result directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarraRex.Objects;
using static GarraRex.CmsMsg;
using System.Collections;
using System.Data.SqlServerCe;

namespace IC
{
    public partial class VVInfoClient
    {
        /// <summary>
        /// Packs the two IDs as named text parameters, SiteMatrixID then GroupID, and returns
        /// whatever int m_ic.GetSiteMatrixSpotSetting gives back. For siteMatrixID 3 and GroupID 7
        /// the list holds ("SiteMatrixID", "3") and ("GroupID", "7").
        /// </summary>
        public int GetSiteMatrixSpotSetting(int siteMatrixID, int GroupID)
        {
            ArrayList parameterList = new ArrayList();
            // Each value goes through int.ToString, so the parameter carries decimal text; -1
            // becomes "-1".
            Parameter parameter = new Parameter("SiteMatrixID", siteMatrixID.ToString());
            parameterList.Add(parameter);
            parameter = new Parameter("GroupID", GroupID.ToString());
            parameterList.Add(parameter);
            return m_ic.GetSiteMatrixSpotSetting(parameterList);
        }

        /// <summary>
        /// Copies the three key fields of the setting object into parameters in the order
        /// SiteMatrixID, MonitorID, GroupID. A null siteMatrixSpotSetting throws
        /// NullReferenceException on the first property read, before m_ic is reached.
        /// </summary>
        public int AddSiteMatrixSpotSetting(SiteMatrixSpotSettingInfo siteMatrixSpotSetting)
        {
            ArrayList parameterList = new ArrayList();
            Parameter parameter = new Parameter("SiteMatrixID", siteMatrixSpotSetting.SiteMatrixID.ToString());
            parameterList.Add(parameter);
            parameter = new Parameter("MonitorID", siteMatrixSpotSetting.MonitorID.ToString());
            parameterList.Add(parameter);
            parameter = new Parameter("GroupID", siteMatrixSpotSetting.GroupID.ToString());
            parameterList.Add(parameter);
            return m_ic.AddSiteMatrixSpotSetting(parameterList);
        }

        /// <summary>
        /// Uses the same three parameter names, in the same order, as AddSiteMatrixSpotSetting. The
        /// only difference between the two is the m_ic method called.
        /// </summary>
        public int DeleteSiteMatrixSpotSetting(int siteMatrixID, int monitorID, int GroupID)
        {
            ArrayList parameterList = new ArrayList();
            Parameter parameter = new Parameter("SiteMatrixID", siteMatrixID.ToString());
            parameterList.Add(parameter);
            parameter = new Parameter("MonitorID", monitorID.ToString());
            parameterList.Add(parameter);
            parameter = new Parameter("GroupID", GroupID.ToString());
            parameterList.Add(parameter);
            return m_ic.DeleteSiteMatrixSpotSetting(parameterList);
        }

        /// <summary>
        /// Turns each broadcast that m_ic raises into one of the typed events below. Nothing is
        /// raised while m_userLoggedIn is false, and a command that no branch matches is dropped
        /// with no effect. Each branch parses the message only when its event has a subscriber, so
        /// a message kind nobody listens to is never read past its command.
        /// </summary>
        private void m_ic_OnBroadcastMsgEvent(object sender, ArrayList boradcastMsgList)
        {
            if (!m_userLoggedIn)
                return;


            // The first element must be the command parameter. An empty list throws
            // ArgumentOutOfRangeException and a non-Parameter element throws InvalidCastException,
            // in both cases before any event is raised.
            Parameter p = (Parameter)boradcastMsgList[0];
            // If the first parameter has any name other than "bCMD", the whole message is ignored.
            if (p.name == "bCMD")
            {
                // The value is converted to int and cast to the enum. A number that matches no
                // member still casts, falls through every branch and is ignored.
                BroadcastCommand broadCastCmd = (BroadcastCommand)Convert.ToInt32(p.value);

                if (broadCastCmd == BroadcastCommand.FullScreenModeStatus)
                {
                    if (OnFullScreenModeBroadcastMsgReceivedEvent != null)
                    {
                        SiteMatrixFullScreenModeMsg smFullScreenModeStatus = new SiteMatrixFullScreenModeMsg();
                        // SourceClient is preset to a site matrix source unit before ReadCmsMsg,
                        // so the parse fills that type. Patrol, reference picture and spot
                        // association messages follow the same pattern. XML, system info,
                        // connection, lost and site matrix update messages are read without a
                        // preset source.
                        smFullScreenModeStatus.SourceClient = new SourceSiteMatrixClientInfoUnit();
                        smFullScreenModeStatus.ReadCmsMsg(boradcastMsgList);
                        OnFullScreenModeBroadcastMsgReceivedEvent(this, smFullScreenModeStatus);
                    }
                }
                else if ((broadCastCmd == BroadcastCommand.CurrentRunningNodeID) || (broadCastCmd == BroadcastCommand.PatrolScheduleRunningStatus) ||
                    (broadCastCmd == BroadcastCommand.UpdateAllPatrolSchedule) || (broadCastCmd == BroadcastCommand.UpdatePatrolSchedule) || (broadCastCmd == BroadcastCommand.SiteMatrixPatrolScheduleSiteChanged) ||
                    (broadCastCmd == BroadcastCommand.SiteMatrixPatrolScheduleViewChanged) || (broadCastCmd == BroadcastCommand.TestMsg))
                {
                    // Seven commands share this one event and message type, among them TestMsg
                    // from BroadCastTestMsg and UpdatePatrolSchedule from
                    // UpdateSiteMatrixPatrolSchedule. The event itself does not say which of the
                    // seven arrived, so subscribers can only tell them apart from the parsed
                    // message.
                    if (OnPatrolScheduleBroadcastMsgReceivedEvent != null)
                    {
                        SiteMatrixPatrolScheduleMsg sm_PSMsg = new SiteMatrixPatrolScheduleMsg();
                        sm_PSMsg.SourceClient = new SourceSiteMatrixClientInfoUnit();
                        sm_PSMsg.ReadCmsMsg(boradcastMsgList);
                        OnPatrolScheduleBroadcastMsgReceivedEvent(this, sm_PSMsg);
                    }
                }
                else if (broadCastCmd == BroadcastCommand.XMLUpdated)
                {
                    // The XML update message is parsed straight from the list with no source unit
                    // assigned first.
                    if(OnXMLUpdatedBroadcastReceivedEvent != null)
                    {
                        XMLUpdatedBroadcastMsg xmlMsg = new XMLUpdatedBroadcastMsg();
                        xmlMsg.ReadCmsMsg(boradcastMsgList);
                        OnXMLUpdatedBroadcastReceivedEvent(this, xmlMsg);
                    }
                }
                else if (broadCastCmd == BroadcastCommand.ReferencePicture)
                {
                    if (OnReferencePictureBroadcastReceivedEvent != null)
                    {
                        // Parsed into a ReferencePictureMsg. ReferencePictureMsg is the same type
                        // UpdateReferencePicture sends, although the command checked here is
                        // ReferencePicture rather than UpdateReferencePicture.
                        ReferencePictureMsg rpMsg = new ReferencePictureMsg();
                        rpMsg.SourceClient = new SourceSiteMatrixClientInfoUnit();
                        rpMsg.ReadCmsMsg(boradcastMsgList);
                        OnReferencePictureBroadcastReceivedEvent(this, rpMsg);
                    }
                }
                else if ((broadCastCmd == BroadcastCommand.NXRUpdated) ||
                    (broadCastCmd == BroadcastCommand.SiteUpdated) ||
                    (broadCastCmd == BroadcastCommand.ViewUpdated))
                {
                    // NXRUpdated, SiteUpdated and ViewUpdated are the commands sent by
                    // BroadcastNXRInfoChanged, BroadcastSiteInfoChanged and
                    // BroadcastViewInfoChanged. A client receiving any of them raises this single
                    // event with a plain BroadcastingMsg.
                    if (OnSystemInfoChangedBroadcastReceivedEvent != null)
                    {
                        BroadcastingMsg broadcastingMsg = new BroadcastingMsg();
                        broadcastingMsg.ReadCmsMsg(boradcastMsgList);
                        OnSystemInfoChangedBroadcastReceivedEvent(this, broadcastingMsg);
                    }
                }
                else if (broadCastCmd == BroadcastCommand.SpotAssociationChanged)
                {
                    // SpotAssociationChanged is the command that
                    // BroadcastSiteMatrixSpotAssociationChanged sends. SetSpotAssociation and
                    // RestoreSpotAssociation are not handled by any branch.
                    if (OnSpotAssociationChangedBroadcastReceivedEvent != null)
                    {
                        SiteMatrixSpotAssociationBroadcastMsg broadcastingMsg = new SiteMatrixSpotAssociationBroadcastMsg();
                        broadcastingMsg.SourceClient = new SourceSiteMatrixClientInfoUnit();
                        broadcastingMsg.ReadCmsMsg(boradcastMsgList);
                        OnSpotAssociationChangedBroadcastReceivedEvent(this, broadcastingMsg);
                    }
                }
                else if ((broadCastCmd == BroadcastCommand.SiteMatrixConnected) ||
                    (broadCastCmd == BroadcastCommand.SiteMatrixDisconnected) ||
                    (broadCastCmd == BroadcastCommand.SiteMatrixAbnormalDisconnected))
                {
                    // Connected, normal disconnect and abnormal disconnect all share one event and
                    // a generic BroadcastingMsg, so the subscriber separates the three states from
                    // the parsed message.
                    if (OnConnectionStatusBroadcastMsgReceivedEvent != null)
                    {
                        BroadcastingMsg broadcastingMsg = new BroadcastingMsg();
                        broadcastingMsg.ReadCmsMsg(boradcastMsgList);
                        OnConnectionStatusBroadcastMsgReceivedEvent(this, broadcastingMsg);
                    }
                }
                else if (broadCastCmd == BroadcastCommand.SiteMatrixLostStatusChangedEvent)
                {
                    if (OnSiteMatrixLostBroadcastMsgReceivedEvent != null)
                    {
                        // Lost-status changes get their own message type, parsed without a preset
                        // source unit.
                        SiteMatrixLostBroadcastMsg broadcastingMsg = new SiteMatrixLostBroadcastMsg();
                        broadcastingMsg.ReadCmsMsg(boradcastMsgList);
                        OnSiteMatrixLostBroadcastMsgReceivedEvent(this, broadcastingMsg);
                    }
                }
                else if (broadCastCmd == BroadcastCommand.SiteMatrixUpdated)
                {
                    if (OnSiteMatrixUpdatedEvent != null)
                    {
                        // The event passes a VideoQuality value rather than the message, so the
                        // message is parsed here only to extract that value.
                        SiteMatrixBroadcastMsg broadcastingMsg = new SiteMatrixBroadcastMsg();
                        broadcastingMsg.ReadCmsMsg(boradcastMsgList);
                        // Only a parameter named "VideoQuality" raises the event. Its value is
                        // converted to int and cast to the enum, so 2 arrives as (VideoQuality)2.
                        // Any other parameter name is parsed and then dropped.
                        if (broadcastingMsg.Parameter.name == "VideoQuality")
                        {
                            OnSiteMatrixUpdatedEvent(this, (VideoQuality)(Convert.ToInt32(broadcastingMsg.Parameter.value)));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks one monitor of one site matrix for its full-screen state. Logged out, it returns
        /// eUSER_NOT_LOGIN as an int. Otherwise it returns what m_ic.BroadcastMsg returns.
        /// </summary>
        public int GetFullScreenModeStatus(int siteMatrixID, int monitorID)
        {
            // Every outgoing broadcast below starts with this check, so none of them reaches m_ic
            // before login.
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            SiteMatrixFullScreenModeMsg smFullScreenModeMsg = new SiteMatrixFullScreenModeMsg();
            smFullScreenModeMsg.BroadcastCmd = BroadcastCommand.GetFullScreenModeSatus;
            // The source is this client: m_clientID converted to int, with type SureSightProVV.
            // The destination targets a single monitor of the given site matrix. The first
            // argument of every destination unit in this file is -1.
            smFullScreenModeMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            smFullScreenModeMsg.DestClient = new DestinationSiteMatrixClientInfoUnit(-1, BroadcastClientType.SiteMatrix, siteMatrixID, monitorID);
            // ConvertToCmsMsg is called on the message with the message itself as argument,
            // producing the parameter list passed to m_ic.BroadcastMsg.
            return m_ic.BroadcastMsg(smFullScreenModeMsg.ConvertToCmsMsg(smFullScreenModeMsg));
        }

        /// <summary>
        /// Same addressing as GetFullScreenModeStatus, with the SetFullScreenMode command and the
        /// frame to show.
        /// </summary>
        public int SetFullScreenMode(int siteMatrixID, int monitorID, int frameID)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            SiteMatrixFullScreenModeMsg smFullScreenModeMsg = new SiteMatrixFullScreenModeMsg();
            smFullScreenModeMsg.BroadcastCmd = BroadcastCommand.SetFullScreenMode;
            smFullScreenModeMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            smFullScreenModeMsg.DestClient = new DestinationSiteMatrixClientInfoUnit(-1, BroadcastClientType.SiteMatrix, siteMatrixID, monitorID);
            // frameID travels only in the message body. RestoreFullScreenMode sends no frame at
            // all.
            smFullScreenModeMsg.frameIDOnFullScreenMode = frameID;
            return m_ic.BroadcastMsg(smFullScreenModeMsg.ConvertToCmsMsg(smFullScreenModeMsg));
        }

        /// <summary>
        /// Differs from SetFullScreenMode only in its command and in carrying no frame ID.
        /// </summary>
        public int RestoreFullScreenMode(int siteMatrixID, int monitorID)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            SiteMatrixFullScreenModeMsg smFullScreenModeMsg = new SiteMatrixFullScreenModeMsg();
            smFullScreenModeMsg.BroadcastCmd = BroadcastCommand.RestoreFullScreenMode;
            smFullScreenModeMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            smFullScreenModeMsg.DestClient = new DestinationSiteMatrixClientInfoUnit(-1, BroadcastClientType.SiteMatrix, siteMatrixID, monitorID);
            return m_ic.BroadcastMsg(smFullScreenModeMsg.ConvertToCmsMsg(smFullScreenModeMsg));
        }

        /// <summary>
        /// Asks a whole site matrix, not a single monitor, for its patrol schedule state.
        /// </summary>
        public int GetSiteMatrixPatrolScheduleRunningStatus(int siteMatrixID)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;
            
            SiteMatrixPatrolScheduleMsg sm_PSMsg = new SiteMatrixPatrolScheduleMsg();
            sm_PSMsg.BroadcastCmd = BroadcastCommand.GetPatrolScheduleRunningStatus;
            sm_PSMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            // Status, start and stop address the whole site matrix: the destination monitor is -1,
            // and SiteMatrixID is repeated in the message body.
            sm_PSMsg.DestClient = new DestinationSiteMatrixClientInfoUnit(-1, BroadcastClientType.SiteMatrix, siteMatrixID, -1);
            sm_PSMsg.SiteMatrixID = siteMatrixID;
            return m_ic.BroadcastMsg(sm_PSMsg.ConvertToCmsMsg(sm_PSMsg));
        }

        /// <summary>
        /// Starts the patrol schedule of one site matrix, with the same addressing as the status
        /// request.
        /// </summary>
        public int StartSiteMatrixPatrolSchedule(int siteMatrixID)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            SiteMatrixPatrolScheduleMsg sm_PSMsg = new SiteMatrixPatrolScheduleMsg();
            sm_PSMsg.BroadcastCmd = BroadcastCommand.StartPatrolSchedule;
            sm_PSMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            sm_PSMsg.DestClient = new DestinationSiteMatrixClientInfoUnit(-1, BroadcastClientType.SiteMatrix, siteMatrixID, -1);
            sm_PSMsg.SiteMatrixID = siteMatrixID;
            return m_ic.BroadcastMsg(sm_PSMsg.ConvertToCmsMsg(sm_PSMsg));
        }

        /// <summary>
        /// Stops the patrol schedule of one site matrix, with the same addressing as the status
        /// request.
        /// </summary>
        public int StopSiteMatrixPatrolSchedule(int siteMatrixID)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            SiteMatrixPatrolScheduleMsg sm_PSMsg = new SiteMatrixPatrolScheduleMsg();
            sm_PSMsg.BroadcastCmd = BroadcastCommand.StopPatrolSchedule;
            sm_PSMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            sm_PSMsg.DestClient = new DestinationSiteMatrixClientInfoUnit(-1, BroadcastClientType.SiteMatrix, siteMatrixID, -1);
            sm_PSMsg.SiteMatrixID = siteMatrixID;
            return m_ic.BroadcastMsg(sm_PSMsg.ConvertToCmsMsg(sm_PSMsg));
        }

        /// <summary>
        /// Goes to every client type through BroadcastClientType.All rather than to one site
        /// matrix. The site matrix and monitor travel only in the body.
        /// </summary>
        public int UpdateSiteMatrixPatrolSchedule(int siteMatrixID, int monitorID)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            SiteMatrixPatrolScheduleMsg sm_PSMsg = new SiteMatrixPatrolScheduleMsg();
            sm_PSMsg.BroadcastCmd = BroadcastCommand.UpdatePatrolSchedule;
            sm_PSMsg.SiteMatrixID = siteMatrixID;
            sm_PSMsg.MonitorID = monitorID;
            sm_PSMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            // This all-client destination means the UpdatePatrolSchedule command can reach other
            // clients, where m_ic_OnBroadcastMsgEvent routes it to the patrol schedule event.
            sm_PSMsg.DestClient = new DestinationClientInfoUnit(-1, BroadcastClientType.All);
            return m_ic.BroadcastMsg(sm_PSMsg.ConvertToCmsMsg(sm_PSMsg));
        }

        /// <summary>
        /// Sent to all clients with no site matrix or monitor set. The message object is a
        /// SiteMatrixFullScreenModeMsg carrying the UpdateAllPatrolSchedule command.
        /// </summary>
        public int UpdateAllSiteMatrixPatrolSchedule()
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            SiteMatrixFullScreenModeMsg sm_PSMsg = new SiteMatrixFullScreenModeMsg();
            sm_PSMsg.BroadcastCmd = BroadcastCommand.UpdateAllPatrolSchedule;
            sm_PSMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            sm_PSMsg.DestClient = new DestinationClientInfoUnit(-1, BroadcastClientType.All);
            return m_ic.BroadcastMsg(sm_PSMsg.ConvertToCmsMsg(sm_PSMsg));
        }

        /// <summary>
        /// Both the destination and the body carry the caller's site matrix and monitor IDs
        /// unchanged.
        /// </summary>
        public int GetSiteMatrixPatrolScheduleRunningNodeID(int siteMatrixID, int monitorID)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            SiteMatrixPatrolScheduleMsg sm_PSMsg = new SiteMatrixPatrolScheduleMsg();
            sm_PSMsg.BroadcastCmd = BroadcastCommand.GetCurrentRunningNodeID;
            sm_PSMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            sm_PSMsg.DestClient = new DestinationSiteMatrixClientInfoUnit(-1, BroadcastClientType.SiteMatrix, siteMatrixID, monitorID);
            sm_PSMsg.SiteMatrixID = siteMatrixID;
            sm_PSMsg.MonitorID = monitorID;
            return m_ic.BroadcastMsg(sm_PSMsg.ConvertToCmsMsg(sm_PSMsg));
        }

        /// <summary>
        /// Asks one site matrix monitor whether its patrol site or view changed.
        /// </summary>
        public int GetSiteMatrixPatrolSiteOrViewChanged(int siteMatrixID, int monitorID)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            SiteMatrixPatrolScheduleMsg sm_PSMsg = new SiteMatrixPatrolScheduleMsg();
            sm_PSMsg.BroadcastCmd = BroadcastCommand.GetSiteMatrixPatrolSiteOrViewChanged;
            sm_PSMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            // monitorID is shifted by one in both the destination and the body, so passing 0
            // addresses monitor 1. GetSiteMatrixPatrolScheduleRunningNodeID and the full-screen
            // calls send monitorID unchanged, so the same argument names different monitors across
            // these methods.
            sm_PSMsg.DestClient = new DestinationSiteMatrixClientInfoUnit(-1, BroadcastClientType.SiteMatrix, siteMatrixID, monitorID+1);
            sm_PSMsg.SiteMatrixID = siteMatrixID;
            sm_PSMsg.MonitorID = monitorID+1;
            return m_ic.BroadcastMsg(sm_PSMsg.ConvertToCmsMsg(sm_PSMsg));
        }

        /// <summary>
        /// Takes no arguments and sends the same message on every call. On receipt the TestMsg
        /// command is routed to the patrol schedule event.
        /// </summary>
        public int BroadCastTestMsg()
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            SiteMatrixPatrolScheduleMsg sm_PSMsg = new SiteMatrixPatrolScheduleMsg();
            sm_PSMsg.BroadcastCmd = BroadcastCommand.TestMsg;
            // Fixed IDs are used here instead of m_clientID and caller input.
            // Convert.ToInt32("9999") is simply 9999.
            sm_PSMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32("9999"), BroadcastClientType.SureSightProVV);
            sm_PSMsg.DestClient = new DestinationSiteMatrixClientInfoUnit(-1, BroadcastClientType.SiteMatrix, 9999, 999);
            sm_PSMsg.SiteMatrixID = 9999;
            sm_PSMsg.MonitorID = 999;
            return m_ic.BroadcastMsg(sm_PSMsg.ConvertToCmsMsg(sm_PSMsg));
        }

        /// <summary>
        /// Targets one site matrix monitor. The site and camera are carried in the message body.
        /// </summary>
        public int UpdateReferencePicture(int siteMatrixID, int monitorID, int siteID, int camID)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            ReferencePictureMsg referencePictureMsg = new ReferencePictureMsg();
            referencePictureMsg.BroadcastCmd = BroadcastCommand.UpdateReferencePicture;
            referencePictureMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            referencePictureMsg.DestClient = new DestinationSiteMatrixClientInfoUnit(-1, BroadcastClientType.SiteMatrix, siteMatrixID, monitorID);
            referencePictureMsg.SiteID = siteID;
            referencePictureMsg.CamID = camID;

            // Returns whatever m_ic.BroadcastMsg returns, as the other broadcasts do.
            return m_ic.BroadcastMsg(referencePictureMsg.ConvertToCmsMsg(referencePictureMsg));
        }

        /// <summary>
        /// Tells SureSightProVV clients that site information changed. The view and NXR variants
        /// below differ from this method only in their command.
        /// </summary>
        public int BroadcastSiteInfoChanged()
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            BroadcastingMsg broadcastMsg = new BroadcastingMsg();
            broadcastMsg.BroadcastCmd = BroadcastCommand.SiteUpdated;
            broadcastMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            // Destination type SureSightProVV means these change notices are addressed to clients
            // of this kind, not to site matrices.
            broadcastMsg.DestClient = new DestinationClientInfoUnit(-1, BroadcastClientType.SureSightProVV);
            
            return m_ic.BroadcastMsg(broadcastMsg.ConvertToCmsMsg(broadcastMsg));
        }

        /// <summary>
        /// Same as BroadcastSiteInfoChanged but with the ViewUpdated command.
        /// </summary>
        public int BroadcastViewInfoChanged()
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            BroadcastingMsg broadcastMsg = new BroadcastingMsg();
            broadcastMsg.BroadcastCmd = BroadcastCommand.ViewUpdated;
            broadcastMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            broadcastMsg.DestClient = new DestinationClientInfoUnit(-1, BroadcastClientType.SureSightProVV);
            
            return m_ic.BroadcastMsg(broadcastMsg.ConvertToCmsMsg(broadcastMsg));
        }

        /// <summary>
        /// Same as BroadcastSiteInfoChanged but with the NXRUpdated command.
        /// </summary>
        public int BroadcastNXRInfoChanged()
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            BroadcastingMsg broadcastMsg = new BroadcastingMsg();
            broadcastMsg.BroadcastCmd = BroadcastCommand.NXRUpdated;
            broadcastMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            broadcastMsg.DestClient = new DestinationClientInfoUnit(-1, BroadcastClientType.SureSightProVV);

            return m_ic.BroadcastMsg(broadcastMsg.ConvertToCmsMsg(broadcastMsg));
        }

        /// <summary>
        /// Sends SpotAssociationChanged to one site matrix monitor, using monitorID as given.
        /// </summary>
        public int BroadcastSiteMatrixSpotAssociationChanged(int siteMatrixID, int monitorID)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            SiteMatrixSpotAssociationBroadcastMsg spotAssociationMsg = new SiteMatrixSpotAssociationBroadcastMsg();
            spotAssociationMsg.BroadcastCmd = BroadcastCommand.SpotAssociationChanged;
            spotAssociationMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            // No shift here, unlike the Set and Restore spot association methods, which add one to
            // monitorID.
            spotAssociationMsg.DestClient = new DestinationSiteMatrixClientInfoUnit(-1, BroadcastClientType.SiteMatrix, siteMatrixID, monitorID);
            
            return m_ic.BroadcastMsg(spotAssociationMsg.ConvertToCmsMsg(spotAssociationMsg));
        }

        /// <summary>
        /// Set and Restore differ only in their command. Both shift the monitor by one in the
        /// destination alone, with no body fields set.
        /// </summary>
        public int SetSiteMatrixSpotAssociationChanged(int siteMatrixID, int monitorID)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            SiteMatrixSpotAssociationBroadcastMsg spotAssociationMsg = new SiteMatrixSpotAssociationBroadcastMsg();
            spotAssociationMsg.BroadcastCmd = BroadcastCommand.SetSpotAssociation;
            spotAssociationMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            // With monitorID 2 the destination monitor is 3, the same shift
            // GetSiteMatrixPatrolSiteOrViewChanged applies.
            spotAssociationMsg.DestClient = new DestinationSiteMatrixClientInfoUnit(-1, BroadcastClientType.SiteMatrix, siteMatrixID, monitorID+1);

            return m_ic.BroadcastMsg(spotAssociationMsg.ConvertToCmsMsg(spotAssociationMsg));
        }

        public int RestoreSiteMatrixSpotAssociationChanged(int siteMatrixID, int monitorID)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            SiteMatrixSpotAssociationBroadcastMsg spotAssociationMsg = new SiteMatrixSpotAssociationBroadcastMsg();
            spotAssociationMsg.BroadcastCmd = BroadcastCommand.RestoreSpotAssociation;
            spotAssociationMsg.SourceClient = new SourceClientInfoUnit(Convert.ToInt32(m_clientID), BroadcastClientType.SureSightProVV);
            // The same one-step shift as SetSiteMatrixSpotAssociationChanged.
            spotAssociationMsg.DestClient = new DestinationSiteMatrixClientInfoUnit(-1, BroadcastClientType.SiteMatrix, siteMatrixID, monitorID+1);

            return m_ic.BroadcastMsg(spotAssociationMsg.ConvertToCmsMsg(spotAssociationMsg));
        }

        /// <summary>
        /// Get Recording info for a NXR.
        /// </summary>
        /// <param name="NXR_ID">NXR ID</param>
        /// <param name="del">The callback method.</param>
        public int GetNXRSiteRecordingInfo(int NXR_ID, System.Delegate del)
        {
            // Argument checks come before the login check, so bad input returns eINVALID_PARAMETER
            // even when logged out. NXR_ID 0 is accepted; only negative values are refused.
            if (NXR_ID < 0 || del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameterList = new ArrayList();
                // ParameterName.NXR_ID.ToString() yields the member name "NXR_ID", the same text
                // DeleteNXRSiteRecordingInfo writes as a literal.
                Parameter p = new Parameter(ParameterName.NXR_ID.ToString(), NXR_ID.ToString());
                parameterList.Add(p);
                int messageId = m_ic.GetNXRSiteRecordingInfo(parameterList);
                // Only a positive message ID is paired with del in m_delegateHash. A zero or
                // negative result is returned without storing the callback. The caller gets the
                // same number either way, and it shares the int return with the eINVALID_PARAMETER
                // and eUSER_NOT_LOGIN codes.
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// Get all existing Recording Info.
        /// </summary>
        /// <param name="del">The callback method which is called after EventAgent responses to the request.</param>
        public int GetAllNXRSiteRecordingInfo(System.Delegate del)
        {
            // With no ID to check, only the callback is validated.
            if (del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameterList = new ArrayList();
                // An empty list asks for every record, and no filter parameter is sent.
                int messageId = m_ic.GetAllNXRSiteRecordingInfo(parameterList);
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// Insert to NXRSiteRecordingInfo table and NXRSiteRecordingTable respectively.
        /// </summary>
        /// <param name="siteRecordingInfo">NXRSiteRecordingInfo object.</param>
        /// <param name="del">The callback method which is called after EventAgent responses to the request.</param>
        public int InsertNXRSiteRecordingInfo(NXRSiteRecordingInfo siteRecordingInfo, System.Delegate del)
        {
            // Only the exact value -1 is refused in the three key fields; other negatives, such as
            // -2, pass through to ConvertToCMSMsg. The null test comes first, so a null object
            // returns eINVALID_PARAMETER instead of throwing on a field read.
            if (siteRecordingInfo == null || 
                siteRecordingInfo.NXR_ID == -1 ||
                siteRecordingInfo.NXRCamIndex == -1 || 
                siteRecordingInfo.SiteCamIndex == -1 || 
                del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameterList = new ArrayList();
                // The request's parameters come entirely from the object's ConvertToCMSMsg. The
                // ArrayList created just above is replaced by this result.
                parameterList = siteRecordingInfo.ConvertToCMSMsg();
                int messageId = m_ic.InsertNXRSiteRecordingInfo(parameterList);
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// Update info in NXRSiteRecordingInfo table.
        /// </summary>
        /// <param name="siteRecordingInfo">NXRSiteRecordingInfo object.</param>
        /// <param name="del">The callback method which is called after EventAgent responses to the request.</param>
        public int UpdateNXRSiteRecordingInfo(NXRSiteRecordingInfo siteRecordingInfo, System.Delegate del)
        {
            // Same validation as InsertNXRSiteRecordingInfo; only the m_ic method differs.
            if (siteRecordingInfo == null || 
                siteRecordingInfo.NXR_ID == -1 ||
                siteRecordingInfo.NXRCamIndex == -1 || 
                siteRecordingInfo.SiteCamIndex == -1 || 
                del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameterList = new ArrayList();
                // As in the insert, the parameters come wholly from ConvertToCMSMsg.
                parameterList = siteRecordingInfo.ConvertToCMSMsg();
                int messageId = m_ic.UpdateNXRSiteRecordingInfo(parameterList);
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// Update info in NXRSiteRecordingInfo table in batch.
        /// </summary>
        /// <param name="siteRecordingInfoList">NXRSiteRecordingInfo list.</param>
        /// <param name="del">The callback method which is called after EventAgent responses to the request.</param>
        public int UpdateNXRSiteRecordingInfo(List<NXRSiteRecordingInfo> siteRecordingInfoList, System.Delegate del)
        {
            // Only the list and the callback are checked here. The entries are checked in the loop
            // that follows.
            if (siteRecordingInfoList == null || del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            // Every entry is validated before anything is sent, so one null entry or one -1 key
            // rejects the whole batch with nothing sent. An empty list passes and leads to an
            // empty batch being sent.
            for (int i = 0; i < siteRecordingInfoList.Count; i++)
            {
                if (siteRecordingInfoList[i] == null ||
                    siteRecordingInfoList[i].NXR_ID == -1 ||
                    siteRecordingInfoList[i].NXRCamIndex == -1 ||
                    siteRecordingInfoList[i].SiteCamIndex == -1)
                {
                    return (int)ReturnCode.eINVALID_PARAMETER;
                }
            }

            if (m_userLoggedIn)
            {
                ArrayList batchParameterList = new ArrayList();
                ArrayList parameterList;
                // Each entry's parameters are appended in list order into one flat list, with
                // nothing added between entries.
                for (int i = 0; i < siteRecordingInfoList.Count; i++)
                {
                    parameterList = new ArrayList();
                    parameterList = siteRecordingInfoList[i].ConvertToCMSMsg();

                    // GetRange(0, Count) spans the whole list, so every parameter is appended.
                    // With two records of five parameters each, the batch holds ten: the first
                    // record's five, then the second's.
                    batchParameterList.AddRange(parameterList.GetRange(0, parameterList.Count));
                }

                // Uses the same m_ic method as the single-record overload, passing the combined
                // list.
                int messageId = m_ic.UpdateNXRSiteRecordingInfo(batchParameterList);
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// Delete info in NXRSiteRecordingInfo table.
        /// </summary>
        /// <param name="NXR_ID">NXR ID</param>
        /// <param name="del">The callback method which is called after EventAgent responses to the request.</param>
        public int DeleteNXRSiteRecordingInfo(int NXR_ID, System.Delegate del)
        {
            // Rejects negative IDs before the login check, as the other ID-based requests do.
            if (NXR_ID < 0 || del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameterList = new ArrayList();
                // The literal "NXR_ID" matches ParameterName.NXR_ID.ToString() in
                // GetNXRSiteRecordingInfo.
                Parameter p = new Parameter("NXR_ID", NXR_ID.ToString());
                parameterList.Add(p);
                // A single-NXR delete goes through m_ic.DeleteAllNXRSiteRecordingInfo, the same
                // call DeleteAllNXRSiteRecordingInfo makes. What sets the two apart is this NXR_ID
                // parameter versus the empty list sent there.
                int messageId = m_ic.DeleteAllNXRSiteRecordingInfo(parameterList);
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// Delete all info in NXRSiteRecordingInfo table.
        /// </summary>
        /// <param name="del">The callback method which is called after EventAgent responses to the request.</param>
        public int DeleteAllNXRSiteRecordingInfo(System.Delegate del)
        {
            if (del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameterList = new ArrayList();
                // The empty list is the only difference from DeleteNXRSiteRecordingInfo's request.
                int messageId = m_ic.DeleteAllNXRSiteRecordingInfo(parameterList);
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// Get all existing recording template info.
        /// </summary>
        /// <param name="del">The callback method which is called after EventAgent responses to the request.</param>
        public int GetAllNXRSiteRecordingTemplateInfo(System.Delegate del)
        {
            if (del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameterList = new ArrayList();
                // An empty list requests every template.
                int messageId = m_ic.GetAllNXRSiteRecordingTemplateInfo(parameterList);
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// Get a recording template info.
        /// </summary>
        /// <param name="NXRScheduleTemplateID">NXRScheduleTemplateID</param>
        /// <param name="del">The callback method which is called after EventAgent responses to the request.</param>
        public int GetNXRSiteRecordingTemplateInfo(int NXRScheduleTemplateID, System.Delegate del)
        {
            // Template ID 0 is accepted; only negatives and a null callback are refused.
            if (NXRScheduleTemplateID < 0 || del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameterList = new ArrayList();
                // ParameterName.NXRScheTemplateID.ToString() gives "NXRScheTemplateID", the same
                // name DeleteNXRRecordingTemplateInfo sends.
                Parameter p = new Parameter(ParameterName.NXRScheTemplateID.ToString(), NXRScheduleTemplateID.ToString());
                parameterList.Add(p);
                int messageId = m_ic.GetNXRSiteRecordingTemplateInfo(parameterList);
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// Insert to NXRSiteRecordingTemplateInfo.
        /// </summary>
        /// <param name="templateInfo">NXRSiteRecordingTemplateInfo object.</param>
        /// <param name="del">The callback method which is called after EventAgent responses to the request.</param>
        public int InsertNXRRecordingTemplateInfo(NXRSiteRecordingTemplateInfo templateInfo, System.Delegate del)
        {
            // Templates are checked only for null. No field is tested, unlike the site recording
            // info.
            if (templateInfo == null || del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameterList = new ArrayList();
                // The whole request comes from the template's ConvertToCMSMsg.
                parameterList = templateInfo.ConvertToCMSMsg();
                int messageId = m_ic.InsertNXRRecordingTemplateInfo(parameterList);
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// Update info in NXRSiteRecordingTemplateInfo.
        /// </summary>
        /// <param name="templateInfo">NXRSiteRecordingTemplateInfo object.</param>
        /// <param name="del">The callback method which is called after EventAgent responses to the request.</param>
        public int UpdateNXRRecordingTemplateInfo(NXRSiteRecordingTemplateInfo templateInfo, System.Delegate del)
        {
            // Same checks as InsertNXRRecordingTemplateInfo; only the m_ic method differs.
            if (templateInfo == null || del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameterList = new ArrayList();
                parameterList = templateInfo.ConvertToCMSMsg();
                int messageId = m_ic.UpdateNXRRecordingTemplateInfo(parameterList);
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// Delete info in NXRSiteRecordingTemplateInfo.
        /// </summary>
        /// <param name="NXRScheduleTemplateID">NXRScheduleTemplateID</param>
        /// <param name="del">The callback method which is called after EventAgent responses to the request.</param>
        public int DeleteNXRRecordingTemplateInfo(int NXRScheduleTemplateID, System.Delegate del)
        {
            // Rejects negative template IDs before the login check.
            if (NXRScheduleTemplateID < 0 || del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameterList = new ArrayList();
                Parameter p = new Parameter(ParameterName.NXRScheTemplateID.ToString(), NXRScheduleTemplateID.ToString());
                parameterList.Add(p);
                int messageId = m_ic.DeleteNXRRecordingTemplateInfo(parameterList);
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }
        
        /// <summary>
        /// Delete all info in NXRSiteRecordingTemplateInfo table.
        /// </summary>
        /// <param name="del">The callback method which is called after EventAgent responses to the request.</param>
        public int DeleteAllNXRRecordingTemplateInfo(System.Delegate del)
        {
            if (del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameterList = new ArrayList();
                // Sends an empty list to a dedicated m_ic method, unlike the site recording
                // deletes, which share one method.
                int messageId = m_ic.DeleteAllNXRRecordingTemplateInfo(parameterList);
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// Get NXR ID by Site ID.
        /// </summary>
        /// <param name="siteID">Site ID</param>
        /// <param name="del">The callback method.</param>
        public int GetNXRIDbySiteID(int siteID, System.Delegate del)
        {
            // Site ID 0 is accepted. The parameter name comes from
            // ParameterName.SiteID.ToString(), which is "SiteID".
            if (siteID < 0 || del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameterList = new ArrayList();
                Parameter p = new Parameter(ParameterName.SiteID.ToString(), siteID.ToString());
                parameterList.Add(p);
                int messageId = m_ic.GetNXRIDbySiteID(parameterList);
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /// <summary>
        /// Get NXR ID by Site Serial No.
        /// </summary>
        /// <param name="serialNo">Site Serial No</param>
        /// <param name="del">The callback method.</param>
        public int GetNXRIDbySiteSerialNo(string serialNo, System.Delegate del)
        {
            // Only serialNo is checked here, and null or "" returns eINVALID_PARAMETER. del is
            // stored as passed whenever messageId is positive.
            if (string.IsNullOrEmpty(serialNo))
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }
            if (m_userLoggedIn)
            {
                ArrayList parameterList = new ArrayList();
                // The serial number is sent as text under the literal name "NXRSerialNum", with no
                // conversion.
                Parameter p = new Parameter("NXRSerialNum", serialNo);
                parameterList.Add(p);
                int messageId = m_ic.GetNXRIDbySiteSerialNo(parameterList);
                if (messageId > 0)
                    m_delegateHash.Add(messageId, del);
                return messageId;
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }
    }
}
