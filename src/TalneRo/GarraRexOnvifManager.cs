/*
 * Keeps a shared list of pending commands, each tagged with an identifier and a command type, and
 * passes device creation and release on to the container. The list is guarded by one lock and
 * behaves as an ordered queue for each identifier. The lookup methods, GetFirstCommand and both
 * CheckIsCorrectCommand overloads, only look at the earliest entry for an identifier. Entries are
 * added with AddCommand and are cleared singly, by type, or all at once for an identifier.
 * LogError writes an ONVIF failure to the log and does nothing on success.
 */
using System.Collections.Generic;

using MelveTix;

namespace TalneRo
{
    abstract class GarraRexOnvifManager
    {
        #region Command Classes...

        /// <summary>
        /// Only the first member is pinned to 0 and the rest count up in order, so inserting or
        /// reordering members changes the numeric value of every later member.
        /// </summary>
        public enum CommandTypes
        {
            ConnectSite = 0, DisconnectSite, GetDeviceInfo, GetIsSupportPTZ, 
            SetDefaultGateway, SetDeviceDateTime, SetDeviceFactoryDefault,
            SetDeviceNetworkInterface, SetDeviceNTP, SetDNS, SetDeviceRestart,
            SetHostName, SetVideoConfigReset,
            GetOnvifDeviceConfig, CreateVideoConfig, SetVideoConfig,
            GetOnvifVideoConfig, GetStreamCodec, GetRangeDetail, GetConfigDetail,
            SetNetworkProtocol, SetReleaseDevice, SetPresetPoint, RemovePresetPoint,
            TestConnect, CreateUser, GetUser, ModifyUser, DeleteUser,
            GetDeviceCapabilities, CreateDevice, GetVideoResolution, GetVideoBasicProtocolSupport
        }

        /// <summary>
        /// One pending request record; its properties stay writable so SdkLastFunctionName can be
        /// changed while the object sits in the list.
        /// </summary>
        public class Commands
        {
            private string m_identifier;
            private string m_sdkLastFunctionName;
            private bool m_isRequest;	//請求
            private CommandTypes m_commandType;

            public string Identifier
            {
                get { return this.m_identifier; }
                set { this.m_identifier = value; }
            }

            public string SdkLastFunctionName
            {
                get { return this.m_sdkLastFunctionName; }
                set { this.m_sdkLastFunctionName = value; }
            }

            public bool IsRequest
            {
                get { return m_isRequest; }
                set { m_isRequest = value; }
            }

            public CommandTypes CommandType
            {
                get { return this.m_commandType; }
                set { this.m_commandType = value; }
            }

            /// <summary>
            /// Assigns through the property setters with no checks, so null or empty identifiers
            /// and names are stored as given.
            /// </summary>
            public Commands(string identifier, CommandTypes commandType,
                string sdkLastFunctionName, bool isRequest)
            {
                this.Identifier = identifier;
                this.CommandType = commandType;
                this.SdkLastFunctionName = sdkLastFunctionName;
                this.IsRequest = isRequest;
            }
        }
        #endregion

        /// <summary>
        /// Every method here that reads or changes m_commandList takes this lock first.
        /// </summary>
        private readonly object m_lockCommandList = new object();
        private List<Commands> m_commandList = new List<Commands>();
        protected readonly object m_lockCallCommand = new object();

        protected GarraRexOnvifContainer m_garraRexOnvifContainer;

        protected GarraRexOnvifManager(GarraRexOnvifContainer garraRexOnvifContainer)
        {
            this.m_garraRexOnvifContainer = garraRexOnvifContainer;
        }

        #region Protected Methods...

        /// <summary>
        /// Appends to the end, so entries for one identifier keep call order, which the first-match
        /// lookups depend on.
        /// </summary>
        protected void AddCommand(Commands command)
        {
            lock (m_lockCommandList)
            {
                m_commandList.Add(command);
            }
        }

        /// <summary>
        /// Removes only the first entry matching both identifier and type; returning straight after
        /// Remove stops the foreach from continuing over a changed list, which would throw. With no
        /// match, nothing changes.
        /// </summary>
        protected void DeleteCommand(string identifier, CommandTypes type)
        {
            lock (m_lockCommandList)
            {
                foreach (Commands command in m_commandList)
                {
                    if (command.Identifier == identifier && command.CommandType == type)
                    {
                        m_commandList.Remove(command);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Walks from the end so RemoveAt never shifts an entry not yet visited: for [A, B, A] it
        /// removes index 2, then index 0. One log line is written per removed entry.
        /// </summary>
        protected void DeleteAllCommand(string identifier)
        {
            lock (m_lockCommandList)
            {
                for (int index = m_commandList.Count - 1; index >= 0; index--)
                {
                    if (m_commandList[index].Identifier == identifier)
                    {
                        AsyncLogWriter.logMessage(this, "Remove all command: " + identifier,
                            AsyncLogWriter.DebugFilterTypes.GarraRexNp,
                            AsyncLogWriter.DebugFilterLevels.LogLevelConnectLost);
                        m_commandList.RemoveAt(index);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the earliest entry for the identifier whatever its type; with none present,
        /// nothing changes.
        /// </summary>
        protected void DeleteFirstCommand(string identifier)
        {
            lock (m_lockCommandList)
            {
                foreach (Commands command in m_commandList)
                {
                    if (command.Identifier == identifier)
                    {
                        m_commandList.Remove(command);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Changes only the first entry matching identifier and type; with no match the call is
        /// silently ignored.
        /// </summary>
        protected void UpdateCommandSdkLastFunctionName(string identifier,
            CommandTypes type, string sdkLastFunctionName)
        {
            lock (m_lockCommandList)
            {
                foreach (Commands command in m_commandList)
                {
                    if (command.Identifier == identifier && command.CommandType == type)
                    {
                        command.SdkLastFunctionName = sdkLastFunctionName;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only the earliest entry for the identifier is compared: with [(id, GetUser), (id,
        /// CreateUser)], asking for CreateUser returns false because GetUser comes first. An
        /// identifier with no entries also gives false.
        /// </summary>
        protected bool CheckIsCorrectCommand(string identifier, CommandTypes type)
        {
            lock (m_lockCommandList)
            {
                foreach (Commands command in m_commandList)
                {
                    if (command.Identifier == identifier)
                    {
                        if (command.CommandType == type)
                        {
                            return true;
                        }
                        return false;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same first-entry rule as the other overload, and the out flag is set to false before the
        /// search so it is defined on every return. A result of true with the flag false means the
        /// type matched but the stored SdkLastFunctionName did not.
        /// </summary>
        protected bool CheckIsCorrectCommand(string identifier, CommandTypes type,
            string sdkLastFunctionName, out bool isMatchedSdkLastFunctionName)
        {
            lock (m_lockCommandList)
            {
                isMatchedSdkLastFunctionName = false;

                foreach (Commands command in m_commandList)
                {
                    if (command.Identifier == identifier)
                    {
                        if (command.CommandType == type)
                        {
                            if (command.SdkLastFunctionName == sdkLastFunctionName)
                            {
                                isMatchedSdkLastFunctionName = true;
                            }
                            return true;
                        }
                        return false;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the list's own object rather than a copy, so setting its properties changes the
        /// queued entry; returns null when the identifier has none.
        /// </summary>
        protected Commands GetFirstCommand(string identifier)
        {
            lock (m_lockCommandList)
            {
                foreach (Commands command in m_commandList)
                {
                    if (command.Identifier == identifier)
                    {
                        return command;
                    }
                }
                return null;
            }
        }

        #region SetControl...

        /// <summary>
        /// Passes straight to the container and returns its result unchanged.
        /// </summary>
        protected bool CreateDevice(string identifier, string username, string password)
        {
            return this.m_garraRexOnvifContainer.CreateDevice(identifier, username, password);
        }

        protected bool ReleaseDevice(string identifier)
        {
            return this.m_garraRexOnvifContainer.ReleaseDevice(identifier);
        }

        #endregion

        /// <summary>
        /// The result reads inverted: true when nothing was queued for the identifier, false when
        /// the earliest entry was found and removed.
        /// </summary>
        protected bool RemoveFirstCommand(string identifier)
        {
            if (GetFirstCommand(identifier) == null)
            {
                return true;
            }
            else
            {
                DeleteFirstCommand(identifier);
                return false;
            }
        }

        /// <summary>
        /// On failure the log line includes MyOnvifError only when errorInfo is not null; a
        /// successful call writes nothing.
        /// </summary>
        protected void LogError(bool isSuccess, string identifier, string methodName, OnvifErrorInfo errorInfo)
        {
            if (isSuccess == false)
            {
                if (errorInfo != null)
                {
                    AsyncLogWriter.logError(this, "<ERROR>" + methodName +
                        "-ONVIF Control, identifier=" + identifier + ", OnvifError=" +
                        errorInfo.MyOnvifError, AsyncLogWriter.DebugFilterTypes.OnvifControl,
                        AsyncLogWriter.DebugFilterLevels.LogLevelConnectLost);
                }
                else
                {
                    AsyncLogWriter.logError(this, "<ERROR>" + methodName +
                        "-ONVIF Control, identifier=" + identifier,
                        AsyncLogWriter.DebugFilterTypes.OnvifControl,
                        AsyncLogWriter.DebugFilterLevels.LogLevelConnectLost);
                }
            }
        }
        #endregion
    }
}
