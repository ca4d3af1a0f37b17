/*
 * Runs the connect, test-connect and disconnect sequences for cameras through a shared container
 * of asynchronous calls, moving a per-identifier command record forward as each completion event
 * arrives. Connect or TestConnect queues a command and starts the first call. A full connect then
 * runs device creation, video configuration (creating a default profile when the full-mode list is
 * empty), PTZ support and, when PTZ is present, continuous move, before adding the video screen,
 * restarting live and raising OnConnectEvent. Before each next call, most handlers check that the
 * pending command's type and step name match, then record the step they request next. Disconnect
 * stores a connected-site count in a static dictionary, and the stop-live completion uses that
 * count to either release the device or restart live.
 */
using System;
using System.Collections.Generic;
using MelveTix;
using GarraRex.Objects;

namespace TalneRo
{
   class GarraRexOnvifConnectionManager : GarraRexOnvifManager, IDisposable
   {
      /// <summary>
      /// Source of the CreateVideoConfiguration call and its completion event, used when full mode
      /// finds no video configuration.
      /// </summary>
      GarraRexOnvifSettingManager m_garraRexOnvifSettingManager;
      bool m_isSupportPTZ;
      OnvifConfiguration m_onvifConfiguration;
      OnvifOperationModes m_onvifOperationMode;
      int m_numOfConnectedOnvifSite;
      /// <summary>
      /// Empty until Connect supplies a handle; Disconnect refuses to run while it is still empty.
      /// </summary>
      string m_videoScreenHandle = "";
      /// <summary>
      /// Identifier of the device this manager currently tracks; cleared after the device is
      /// released, and compared in the other-error handler to decide whether to tear down.
      /// </summary>
      string m_identifier = "";
      bool m_isNewConnect;
      public event ConnectEvent OnConnectEvent;
      public event DisconnectEvent OnDisconnectEvent;
      public event OtherErrorEvent OnOtherErrorEvent;
      /// <summary>
      /// Raised at the end of a connect or test-connect, with ConnectionStatus.Connected on success
      /// or ConnectionFailed, and sometimes Disconnected, on failure; connectionInfo can be null.
      /// </summary>
      public delegate void ConnectEvent(string indetifier, bool isSuccess, ConnectionStatus status, ConnectionInfo connectionInfo);
      public delegate void DisconnectEvent(string indetifier, bool isSuccess, ConnectionStatus status, ConnectionInfo connectionInfo);
      /// <summary>
      /// Forwards a container error for the tracked identifier, after which a disconnect is also
      /// raised.
      /// </summary>
      public delegate void OtherErrorEvent(string identifier, OnvifErrorInfo errorInfo);

      /// <summary>
      /// Subscribes ten handlers, nine on the container and one on the setting manager; Dispose
      /// removes the same ten, so any handler added here must also be removed there.
      /// </summary>
      public GarraRexOnvifConnectionManager(GarraRexOnvifSettingManager garraRexOnvifSettingManager, GarraRexOnvifContainer garraRexOnvifContainer)
         : base(garraRexOnvifContainer)
      {
         m_garraRexOnvifSettingManager = garraRexOnvifSettingManager;

         m_garraRexOnvifContainer.OnGetVideoConfigurationEvent += new GarraRexOnvifContainer.GetVideoConfigurationEvent(m_garraRexOnvifContainer_OnGetVideoConfigurationEvent);
         m_garraRexOnvifContainer.OnGetVideoBasicConfigurationEvent += new GarraRexOnvifContainer.GetVideoBasicConfigurationEvent(m_garraRexOnvifContainer_OnGetVideoBasicConfigurationEvent);
         m_garraRexOnvifContainer.OnGetIsSupportPTZEvent += new GarraRexOnvifContainer.GetIsSupportPTZEvent(m_garraRexOnvifContainer_OnGetIsSupportPTZEvent);
         m_garraRexOnvifContainer.OnGetPTZContinuousMoveEvent += new GarraRexOnvifContainer.GetPTZContinuousMoveEvent(m_garraRexOnvifContainer_OnGetPTZContinuousMoveEvent);
         m_garraRexOnvifContainer.OnStopLiveEvent += new GarraRexOnvifContainer.StopLiveEvent(m_garraRexOnvifContainer_OnStopLiveEvent);
         m_garraRexOnvifContainer.OnOtherErrorEvent += new GarraRexOnvifContainer.OtherErrorEvent(m_garraRexOnvifContainer_OnOtherErrorEvent);
         m_garraRexOnvifContainer.OnCreateDeviceEvent += new GarraRexOnvifContainer.CreateDeviceEvent(m_garraRexOnvifContainer_OnCreateDeviceEvent);
         m_garraRexOnvifSettingManager.OnCreateVideoConfigurationEvent += new GarraRexOnvifSettingManager.CreateVideoConfigurationEvent(m_garraRexOnvifSettingManager_OnCreateVideoConfigurationEvent);
         m_garraRexOnvifContainer.OnReleaseDeviceEvent += new GarraRexOnvifContainer.ReleaseDeviceEvent(m_garraRexOnvifContainer_OnReleaseDeviceEvent);
         m_garraRexOnvifContainer.OnGetDeviceInfoEvent += new GarraRexOnvifContainer.GetDeviceInfoEvent(m_garraRexOnvifContainer_OnGetDeviceInfoEvent);
      }


      /// <summary>
      /// Handles the device-information step of a ConnectSite command and accepts only a GarraRex
      /// device whose model starts with "MP" (an ordinal, case-sensitive match). An accepted device
      /// moves the command to the basic-configuration step regardless of operation mode. Any other
      /// result, or a failed call, ends the connect with ConnectionFailed followed by Disconnected.
      /// </summary>
      void m_garraRexOnvifContainer_OnGetDeviceInfoEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, DeviceInfo siteInfo)
      {
         const GarraRexOnvifManager.CommandTypes cmdType = GarraRexOnvifManager.CommandTypes.ConnectSite;
         const string kFunctionName = OnvifKeyword.kDeviceInformation;
         bool isFirstCommand = false;

         // A false check means the event belongs to some other command or step, so it is ignored;
         // a non-first command is also ignored below.
         if (this.CheckIsCorrectCommand(identifier, cmdType, kFunctionName, out isFirstCommand) == false) return;

         if (isFirstCommand)
         {
            if (isSuccess && siteInfo.Manufacturer == "GarraRex" && siteInfo.Model.StartsWith("MP", StringComparison.Ordinal))
            {
               if (m_garraRexOnvifContainer != null)
               {
                  this.UpdateCommandSdkLastFunctionName(identifier, cmdType, OnvifKeyword.kVideoBasicConfiguration);
                  m_garraRexOnvifContainer.GetVideoBasicConfiguration(identifier);
               }
               else
               {
                  AsyncLogWriter.logError(this, "GarraRexOnvifConnectionManger->m_garraRexOnvifContainer_OnGetDeviceInfoEvent, m_garraRexOnvifContainer is null");
               }
            }
            else
            {
               // When RemoveFirstCommand returns true the handler stops without raising events;
               // every failure path in this class follows the same pattern.
               if (this.RemoveFirstCommand(identifier)) return;

               m_isSupportPTZ = false;
               if (this.OnConnectEvent != null)
               {
                  this.OnConnectEvent(identifier, false, ConnectionStatus.ConnectionFailed, null);
               }

               if (this.OnDisconnectEvent != null)
               {
                  this.OnDisconnectEvent(identifier, true, ConnectionStatus.Disconnected, null);
               }
            }
         }
      }

      /// <summary>
      /// Completion of the basic video-configuration request. Unlike the full-mode handler, an
      /// empty configuration list is treated as a failure here rather than prompting profile
      /// creation.
      /// </summary>
      void m_garraRexOnvifContainer_OnGetVideoBasicConfigurationEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<string> videoConfig)
      {
         const GarraRexOnvifManager.CommandTypes cmdType = GarraRexOnvifManager.CommandTypes.ConnectSite;
         const string kFunctionName = OnvifKeyword.kVideoBasicConfiguration;
         bool isFirstCommand = false;

         if (this.CheckIsCorrectCommand(identifier, cmdType, kFunctionName, out isFirstCommand) == false) return;
         if (isFirstCommand == false) return;

         this.LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetVideoConfigurationEvent", errorInfo);

         if (isSuccess == false)
         {
            AsyncLogWriter.logMessage(this, "OnvifConnect, identifier=" + identifier + ",GetVideoConfigurationEvent=false", AsyncLogWriter.DebugFilterTypes.Onvif, AsyncLogWriter.DebugFilterLevels.Debug);

            if (this.RemoveFirstCommand(identifier)) return;

            if (this.OnConnectEvent != null)
            {
               this.OnConnectEvent(identifier, false, ConnectionStatus.ConnectionFailed, null);
            }

            if (this.OnDisconnectEvent != null)
            {
               this.OnDisconnectEvent(identifier, true, ConnectionStatus.Disconnected, null);
            }
         }
         else
         {
            // A non-empty list moves the command to the PTZ step; the profile name comes from the
            // configuration stored by Connect, so Connect must have run first.
            if (videoConfig.Count > 0)
            {
               this.UpdateCommandSdkLastFunctionName(identifier, cmdType, OnvifKeyword.kPTZConfiguration);

               m_garraRexOnvifContainer.GetIsSupportPTZ(identifier, m_onvifConfiguration.Name);
            }
            else
            {
               AsyncLogWriter.logMessage(this, "OnvifConnect, identifier=" + identifier + ",GetVideoConfigurationEvent=false", AsyncLogWriter.DebugFilterTypes.Onvif, AsyncLogWriter.DebugFilterLevels.Debug);

               if (this.RemoveFirstCommand(identifier)) return;

               if (this.OnConnectEvent != null)
               {
                  this.OnConnectEvent(identifier, false, ConnectionStatus.ConnectionFailed, null);
               }

               if (this.OnDisconnectEvent != null)
               {
                  this.OnDisconnectEvent(identifier, true, ConnectionStatus.Disconnected, null);
               }
            }
         }
      }

      /// <summary>
      /// Completion of the full video-configuration request. A non-empty list moves on to the PTZ
      /// query. An empty list creates a profile named OnvifKeyword.DEFAULT_ONVIF_PROFILE_NAME
      /// through the setting manager, whose completion handler re-requests this configuration, so
      /// the chain loops back here once the profile exists.
      /// </summary>
      void m_garraRexOnvifContainer_OnGetVideoConfigurationEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<string> videoConfig)
      {
         const GarraRexOnvifManager.CommandTypes cmdType = GarraRexOnvifManager.CommandTypes.ConnectSite;
         const string kFunctionName = OnvifKeyword.kVideoConfiguration;
         bool isFirstCommand = false;

         if (this.CheckIsCorrectCommand(identifier, cmdType, kFunctionName, out isFirstCommand) == false) return;
         if (isFirstCommand == false) return;

         this.LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetVideoConfigurationEvent", errorInfo);

         if (isSuccess)
         {
            if (videoConfig.Count > 0)
            {
               this.UpdateCommandSdkLastFunctionName(identifier, cmdType, OnvifKeyword.kPTZConfiguration);
               m_garraRexOnvifContainer.GetIsSupportPTZ(identifier, m_onvifConfiguration.Name);
            }
            else
            {
               AsyncLogWriter.logMessage(this, "GetVideoConfig, but no config exist, create profile, name=" + OnvifKeyword.DEFAULT_ONVIF_PROFILE_NAME, AsyncLogWriter.DebugFilterTypes.Onvif, AsyncLogWriter.DebugFilterLevels.Debug);

               // This step name is a literal rather than an OnvifKeyword constant; the
               // create-configuration handler checks only the command type, not the step name.
               this.UpdateCommandSdkLastFunctionName(identifier, cmdType, "VideoConfigurationCreate");
               m_garraRexOnvifSettingManager.CreateVideoConfiguration(identifier, OnvifKeyword.DEFAULT_ONVIF_PROFILE_NAME);
            }
         }
         else
         {
            AsyncLogWriter.logMessage(this, "OnvifConnect, identifier=" + identifier + ",GetVideoConfigurationEvent=false", AsyncLogWriter.DebugFilterTypes.Onvif, AsyncLogWriter.DebugFilterLevels.Debug);

            if (this.RemoveFirstCommand(identifier)) return;

            if (this.OnConnectEvent != null)
            {
               this.OnConnectEvent(identifier, false, ConnectionStatus.ConnectionFailed, null);
            }

            if (this.OnDisconnectEvent != null)
            {
               this.OnDisconnectEvent(identifier, true, ConnectionStatus.Disconnected, null);
            }
         }
      }

      /// <summary>
      /// Starts a connectivity check that ends after device creation. The TestConnect command is
      /// queued under the shared lock before CreateDevice, so the completion event always finds the
      /// command in place. Always returns true; the real outcome arrives through OnConnectEvent.
      /// </summary>
      public bool TestConnect(string identifier, string username, string password)
      {
         AsyncLogWriter.logMessage(this, "TestConnect, identifier=" + identifier, AsyncLogWriter.DebugFilterTypes.Onvif, AsyncLogWriter.DebugFilterLevels.Debug);

         // Recorded so that a container error for this identifier during the test triggers
         // teardown in the other-error handler.
         m_identifier = identifier;
         lock (m_lockCallCommand)
         {
            this.AddCommand(new Commands(identifier, CommandTypes.TestConnect, OnvifKeyword.kDeviceCreate, true));
            m_garraRexOnvifContainer.CreateDevice(identifier, username, password);
         }
         return true;
      }

      /// <summary>
      /// Stores the screen handle, configuration and mode for the later handlers, then starts the
      /// chain. A new connect creates the device and immediately requests the video configuration
      /// that matches the operation mode. A reconnect skips device creation and begins at the PTZ
      /// query. The rtspPort is applied only when positive, and isOnvifMP is not read. Returns true
      /// unconditionally.
      /// </summary>
      public bool Connect(string identifier, OnvifConfiguration onvifConfiguration, string videoScreenHandle, bool isNewConnect, string username, string password, int rtspPort, bool isOnvifMP)
      {
         AsyncLogWriter.logMessage(this, "OnvifConnect, identifier=" + identifier + ",isNewConnect=" + isNewConnect, AsyncLogWriter.DebugFilterTypes.Onvif, AsyncLogWriter.DebugFilterLevels.Debug);
         m_identifier = identifier;
         m_videoScreenHandle = videoScreenHandle;
         m_onvifConfiguration = onvifConfiguration;
         m_isNewConnect = isNewConnect;

         if (isNewConnect)
         {
            lock (m_lockCallCommand)
            {
               // The command starts at the device-create step even though the configuration
               // request is issued right away; the create-device handler later advances the step
               // name so that the configuration event matches.
               this.AddCommand(new Commands(identifier, CommandTypes.ConnectSite, OnvifKeyword.kDeviceCreate, true));
               m_garraRexOnvifContainer.CreateDevice(identifier, username, password);

               if (rtspPort > 0)
               {
                  m_garraRexOnvifContainer.SetRTSPPort(identifier, rtspPort);
               }

               if (m_onvifConfiguration.OnvifOperationMode == OnvifOperationModes.kFull)
               {
                  m_garraRexOnvifContainer.GetVideoConfiguration(identifier);
               }
               else
               {
                  m_garraRexOnvifContainer.GetVideoBasicConfiguration(identifier);
               }
            }
         }
         else
         {
            lock (m_lockCallCommand)
            {
               this.AddCommand(new Commands(identifier, CommandTypes.ConnectSite, OnvifKeyword.kPTZConfiguration, true));
               m_garraRexOnvifContainer.GetIsSupportPTZ(identifier, m_onvifConfiguration.Name);
            }
         }

         return true;
      }

      /// <summary>
      /// Starts disconnecting by stopping live video. The count of connected sites is saved per
      /// identifier, overwriting any earlier value, and the stop-live handler reads and decrements
      /// it. Returns false without doing anything when Connect never set a screen handle.
      /// </summary>
      public bool Disconnect(string identifier, int numOfConnectedOnvifSite)
      {
         AsyncLogWriter.logMessage(this, "OnvifDisconnect, identifier=" + identifier + ",numOfConnectedOnvifSite=" + numOfConnectedOnvifSite, AsyncLogWriter.DebugFilterTypes.Onvif, AsyncLogWriter.DebugFilterLevels.Debug);
         if (m_videoScreenHandle == "")
         {
            return false;
         }

         m_numOfConnectedOnvifSite = numOfConnectedOnvifSite;
         if (GarraRexOnvifContainer.m_numberOfConnectedSiteList.ContainsKey(identifier) == false)
         {
            GarraRexOnvifContainer.m_numberOfConnectedSiteList.Add(identifier, numOfConnectedOnvifSite);
         }
         else
         {
            GarraRexOnvifContainer.m_numberOfConnectedSiteList[identifier] = numOfConnectedOnvifSite;
         }

         // Unlike Connect, the command is queued and StopLive called without taking
         // m_lockCallCommand.
         this.AddCommand(new Commands(identifier, CommandTypes.DisconnectSite, OnvifKeyword.kVideoStopLive, true));
         m_garraRexOnvifContainer.StopLive(identifier);

         return true;
      }

      /// <summary>
      /// The discovery methods forward straight to the shared container and touch neither the
      /// connection state nor the command queue.
      /// </summary>
      public bool StartDeviceDiscovery()
      {
         return m_garraRexOnvifContainer.StartDeviceDiscovery();
      }

      public string[] GetDeviceDiscovery()
      {
         return m_garraRexOnvifContainer.GetDeviceDiscovery();
      }

      public string[] GetDeviceDiscoveryUUID()
      {
         return m_garraRexOnvifContainer.GetDeviceDiscoveryUUID();
      }

      public string[] GetDeviceDiscoveryBrand()
      {
         return m_garraRexOnvifContainer.GetDeviceDiscoveryBrand();
      }

      public string[] GetDeviceDiscoveryModel()
      {
         return m_garraRexOnvifContainer.GetDeviceDiscoveryModel();
      }

      public string[] GetDeviceDiscoveryHardware()
      {
         return m_garraRexOnvifContainer.GetDeviceDiscoveryHardware();
      }

      /// <summary>
      /// Uses the operation mode from the configuration stored by Connect to choose full or basic
      /// live streaming, so it depends on Connect having been called first.
      /// </summary>
      public void StartLive(string identifier)
      {
         if (m_onvifConfiguration.OnvifOperationMode == OnvifOperationModes.kFull)
         {
            m_garraRexOnvifContainer.StartLive(identifier, m_onvifConfiguration);
         }
         else
         {
            m_garraRexOnvifContainer.StartBasicLive(identifier, m_onvifConfiguration);
         }
      }

      public void StopLive(string identifier)
      {
         m_garraRexOnvifContainer.StopLive(identifier);
      }

      /// <summary>
      /// Raises a successful disconnect only when the pending command for the identifier is a
      /// DisconnectSite; the step name is not checked here.
      /// </summary>
      void m_garraRexOnvifContainer_OnReleaseDeviceEvent(string identifier)
      {
         if (this.CheckIsCorrectCommand(identifier, CommandTypes.DisconnectSite))
         {
            if (this.RemoveFirstCommand(identifier)) return;

            if (this.OnDisconnectEvent != null)
            {
               this.OnDisconnectEvent(identifier, true, ConnectionStatus.Disconnected, null);
            }
         }
      }

      /// <summary>
      /// Completion of device creation, serving both the connect and test-connect flows. For a
      /// connect, success only records the configuration step for the request that Connect already
      /// sent. Failure ends the connect, and the error detail goes into ConnectionInfo for every
      /// error except HTTP errors. For a test connect, the device is always released and the
      /// tracked identifier cleared, whatever the result.
      /// </summary>
      void m_garraRexOnvifContainer_OnCreateDeviceEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
      {
         const GarraRexOnvifManager.CommandTypes cmdType = GarraRexOnvifManager.CommandTypes.ConnectSite;
         const string kFunctionName = OnvifKeyword.kDeviceCreate;
         bool isFirstCommand = false;

         // Tried first as a ConnectSite at the create step. When that check fails or the command
         // is not first, the TestConnect check in the else branch is tried next.
         if (this.CheckIsCorrectCommand(identifier, cmdType, kFunctionName, out isFirstCommand) && isFirstCommand)
         {
            this.LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnCreateDeviceEvent", errorInfo);
            if (isSuccess)
            {
               if (m_onvifConfiguration.OnvifOperationMode == OnvifOperationModes.kFull)
               {
                  this.UpdateCommandSdkLastFunctionName(identifier, cmdType, OnvifKeyword.kVideoConfiguration);
               }
               else
               {
                  this.UpdateCommandSdkLastFunctionName(identifier, cmdType, OnvifKeyword.kVideoBasicConfiguration);
               }
            }
            else
            {
               // An HTTP error reports the failure with null ConnectionInfo; any other error
               // passes errorInfo through ConnectionInfo.
               if (errorInfo.MyOnvifError == OnvifKeyword.OnvifError.kErrorHTTPError)
               {
                  if (this.RemoveFirstCommand(identifier)) return;
                  m_isSupportPTZ = false;

                  if (this.OnConnectEvent != null)
                  {
                     this.OnConnectEvent(identifier, false, ConnectionStatus.ConnectionFailed, null);
                  }

                  if (this.OnDisconnectEvent != null)
                  {
                     this.OnDisconnectEvent(identifier, true, ConnectionStatus.Disconnected, null);
                  }
               }
               else
               {
                  if (this.RemoveFirstCommand(identifier)) return;
                  m_isSupportPTZ = false;

                  if (this.OnConnectEvent != null)
                  {
                     ConnectionInfo connectionInfo = new ConnectionInfo(errorInfo, false);
                     this.OnConnectEvent(identifier, false, ConnectionStatus.ConnectionFailed, connectionInfo);
                  }

                  if (this.OnDisconnectEvent != null)
                  {
                     this.OnDisconnectEvent(identifier, true, ConnectionStatus.Disconnected, null);
                  }
               }
            }
         }
         else if (this.CheckIsCorrectCommand(identifier, CommandTypes.TestConnect))
         {
            if (this.RemoveFirstCommand(identifier)) return;

            // For a test connect, errorInfo is read only on failure. A SOAP client error carries
            // errorInfo to listeners, while other errors report null.
            if (isSuccess == false)
            {
               if (errorInfo.MyOnvifError == OnvifKeyword.OnvifError.kErrorSoapClientError)
               {
                  m_garraRexOnvifContainer.ReleaseDevice(identifier);
                  m_identifier = "";

                  if (this.OnConnectEvent != null)
                  {
                     ConnectionInfo connectionInfo = new ConnectionInfo(errorInfo, false);
                     this.OnConnectEvent(identifier, false, ConnectionStatus.ConnectionFailed, connectionInfo);
                  }

                  if (this.OnDisconnectEvent != null)
                  {
                     this.OnDisconnectEvent(identifier, true, ConnectionStatus.Disconnected, null);
                  }
               }
               else
               {
                  m_garraRexOnvifContainer.ReleaseDevice(identifier);
                  m_identifier = "";

                  if (this.OnConnectEvent != null)
                  {
                     this.OnConnectEvent(identifier, false, ConnectionStatus.ConnectionFailed, null);
                  }

                  if (this.OnDisconnectEvent != null)
                  {
                     this.OnDisconnectEvent(identifier, true, ConnectionStatus.Disconnected, null);
                  }
               }
            }
            else
            {
               // A successful test reports Connected but raises no disconnect, even though the
               // device has just been released.
               m_garraRexOnvifContainer.ReleaseDevice(identifier);
               m_identifier = "";

               if (this.OnConnectEvent != null)
               {
                  this.OnConnectEvent(identifier, isSuccess, ConnectionStatus.Connected, null);
               }
            }
         }
      }

      /// <summary>
      /// Errors the container raises outside any particular step. These are logged only when the
      /// identifier is empty and acted on only when the identifier matches the tracked one. A match
      /// tears everything down in order: screens removed, device released, identifier cleared and
      /// command dropped. Listeners then receive the error followed by a disconnect.
      /// </summary>
      void m_garraRexOnvifContainer_OnOtherErrorEvent(string identifier, OnvifErrorInfo errorInfo)
      {
         if (identifier == "")
         {
            this.LogError(false, identifier, "m_garraRexOnvifContainer_OnOtherErrorEvent", errorInfo);
         }

         if (m_identifier == identifier)
         {
            m_garraRexOnvifContainer.RemoveVideoScreens(identifier);
            m_garraRexOnvifContainer.ReleaseDevice(identifier);
            m_identifier = "";

            // The command is removed here without checking its type, and the result does not stop
            // the events that follow.
            bool rc = this.RemoveFirstCommand(identifier);

            if (this.OnOtherErrorEvent != null)
            {
               this.OnOtherErrorEvent(identifier, errorInfo);
            }

            if (this.OnDisconnectEvent != null)
            {
               this.OnDisconnectEvent(identifier, true, ConnectionStatus.Disconnected, null);
            }
         }
      }

      /// <summary>
      /// Completion of default-profile creation from the full-mode configuration step. It is
      /// matched on command type alone. Success re-requests the video configuration, so the chain
      /// returns to the full-configuration handler. Failure reports through OnConnectEvent with
      /// status Disconnected rather than ConnectionFailed, wraps errorInfo even when it is null,
      /// and raises no separate disconnect.
      /// </summary>
      void m_garraRexOnvifSettingManager_OnCreateVideoConfigurationEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
      {
         const GarraRexOnvifManager.CommandTypes cmdType = GarraRexOnvifManager.CommandTypes.ConnectSite;

         if (this.CheckIsCorrectCommand(identifier, cmdType))
         {
            this.LogError(isSuccess, identifier, "m_garraRexOnvifSettingManager_OnCreateVideoConfigurationEvent", errorInfo);
            if (isSuccess)
            {
               this.UpdateCommandSdkLastFunctionName(identifier, cmdType, OnvifKeyword.kVideoConfiguration);
               m_garraRexOnvifContainer.GetVideoConfiguration(identifier);
            }
            else
            {
               if (this.RemoveFirstCommand(identifier)) return;

               // errorInfo is checked for null only for logging; the ConnectionInfo built below
               // receives it either way.
               if (errorInfo != null)
               {
                  AsyncLogWriter.logError(this, "Cannot create video config in connect, errorInfo=" + errorInfo.MyOnvifError, AsyncLogWriter.DebugFilterTypes.Onvif, AsyncLogWriter.DebugFilterLevels.Debug);
               }
               else
               {
                  AsyncLogWriter.logError(this, "Cannot create video config in connect", AsyncLogWriter.DebugFilterTypes.Onvif, AsyncLogWriter.DebugFilterLevels.Debug);
               }
               if (this.OnConnectEvent != null)
               {
                  this.OnConnectEvent(identifier, isSuccess, ConnectionStatus.Disconnected, new ConnectionInfo(errorInfo));
               }
            }
         }
      }

      /// <summary>
      /// Completion of the StopLive call issued by Disconnect. On success the screen is removed and
      /// the command dropped, then the per-identifier site count decides what happens next. For
      /// example, a stored count of 1 releases the device and clears the identifier, while a count
      /// of 3 is stored as 2 and live restarts for the remaining screens. When the identifier is
      /// missing from the dictionary, the count stays 0, so live is restarted rather than the
      /// device released.
      /// </summary>
      void m_garraRexOnvifContainer_OnStopLiveEvent(string identifier, bool isSuccess)
      {
         const GarraRexOnvifManager.CommandTypes cmdType = GarraRexOnvifManager.CommandTypes.DisconnectSite;
         const string kFunctionName = OnvifKeyword.kVideoStopLive;
         bool isFirstCommand = false;
         if (this.CheckIsCorrectCommand(identifier, cmdType, kFunctionName, out isFirstCommand))
         {
            if (isFirstCommand == false) return;

            if (isSuccess)
            {
               // The screen is removed before RemoveFirstCommand, so it is removed even when that
               // call ends the handler early.
               m_garraRexOnvifContainer.RemoveVideoScreen(identifier, m_videoScreenHandle);
               if (this.RemoveFirstCommand(identifier)) return;

               int numOfConnectedOnvifSite = 0;
               if (GarraRexOnvifContainer.m_numberOfConnectedSiteList.ContainsKey(identifier))
               {
                  numOfConnectedOnvifSite = GarraRexOnvifContainer.m_numberOfConnectedSiteList[identifier];
                  GarraRexOnvifContainer.m_numberOfConnectedSiteList[identifier] = numOfConnectedOnvifSite - 1;
               }

               if (numOfConnectedOnvifSite == 1)
               {
                  m_garraRexOnvifContainer.ReleaseDevice(identifier);
                  m_identifier = "";
               }
               else
               {
                  if (m_onvifConfiguration.OnvifOperationMode == OnvifOperationModes.kFull)
                  {
                     m_garraRexOnvifContainer.StartLive(identifier, m_onvifConfiguration);
                  }
                  else
                  {
                     m_garraRexOnvifContainer.StartBasicLive(identifier, m_onvifConfiguration);
                  }
               }

               if (this.OnDisconnectEvent != null)
               {
                  this.OnDisconnectEvent(identifier, isSuccess, ConnectionStatus.Disconnected, null);
               }
            }
            else
            {
               // A failed stop leaves the device and the count alone but still reports the
               // disconnect, carrying isSuccess false.
               if (this.RemoveFirstCommand(identifier)) return;

               if (this.OnDisconnectEvent != null)
               {
                  this.OnDisconnectEvent(identifier, isSuccess, ConnectionStatus.Disconnected, null);
               }
            }
         }
      }

      /// <summary>
      /// Completion of the PTZ continuous-move query, the last step for PTZ-capable devices.
      /// Failure here does not abort the connect; it only clears PTZ support. The step then becomes
      /// stop-live, the screen is attached and live restarted in the configured mode, and Connected
      /// is reported with the move data and the PTZ flag.
      /// </summary>
      void m_garraRexOnvifContainer_OnGetPTZContinuousMoveEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, OnvifPTZContinuousMoveData data)
      {
         const GarraRexOnvifManager.CommandTypes cmdType = GarraRexOnvifManager.CommandTypes.ConnectSite;
         string kFunctionName = OnvifKeyword.kPTZContinuousMove;
         bool isFirstCommand = false;

         if (this.CheckIsCorrectCommand(identifier, cmdType, kFunctionName, out isFirstCommand))
         {
            if (isFirstCommand == false) return;

            this.LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetPTZContinuousMoveEvent", errorInfo);
            if (isSuccess == false)
            {
               m_isSupportPTZ = false;
            }

            // The step name changes to stop-live before StopLive is called, so the stop-live
            // completion event is matched against this ConnectSite command. That handler's
            // DisconnectSite check then ignores it.
            this.UpdateCommandSdkLastFunctionName(identifier, cmdType, OnvifKeyword.kVideoStopLive);

            m_garraRexOnvifContainer.AddVideoScreen(identifier, m_videoScreenHandle);
            m_garraRexOnvifContainer.StopLive(identifier);

            if (m_onvifConfiguration.OnvifOperationMode == OnvifOperationModes.kFull)
            {
               m_garraRexOnvifContainer.StartLive(identifier, m_onvifConfiguration);
            }
            else
            {
               m_garraRexOnvifContainer.StartBasicLive(identifier, m_onvifConfiguration);
            }

            // RemoveFirstCommand runs only after live has restarted, so the stream starts even
            // when the Connected event is then suppressed.
            if (this.RemoveFirstCommand(identifier)) return;

            if (this.OnConnectEvent != null)
            {
               this.OnConnectEvent(identifier, isSuccess, ConnectionStatus.Connected, new ConnectionInfo(errorInfo, m_isSupportPTZ, data));
            }
         }
      }

      /// <summary>
      /// Completion of the PTZ-support query. A success, or a failure whose error is
      /// kErrorVideoPTZConfigurationFail, counts as an answer; errorInfo is read only when
      /// isSuccess is false. Without PTZ the handler restarts live and reports Connected at once.
      /// With PTZ it moves to the continuous-move step. Any other failure ends the connect with
      /// ConnectionFailed and Disconnected.
      /// </summary>
      void m_garraRexOnvifContainer_OnGetIsSupportPTZEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, bool isSupportPTZ)
      {
         const GarraRexOnvifManager.CommandTypes cmdType = GarraRexOnvifManager.CommandTypes.ConnectSite;
         string kFunctionName = OnvifKeyword.kPTZConfiguration;
         bool isFirstCommand = false;

         if (this.CheckIsCorrectCommand(identifier, cmdType, kFunctionName, out isFirstCommand))
         {
            if (isFirstCommand == false) return;

            this.LogError(isSuccess, identifier, "m_garraRexOnvifContainer_OnGetIsSupportPTZEvent", errorInfo);
            AsyncLogWriter.logMessage(this, "OnvifCtrl, OnGetIsSupportPTZEvent,identifier=" + identifier + ",isSuccess=" + isSuccess + ",isSupportPTZ=" + isSupportPTZ, AsyncLogWriter.DebugFilterTypes.Onvif, AsyncLogWriter.DebugFilterLevels.Infor);

            if ((isSuccess == false && errorInfo.MyOnvifError == OnvifKeyword.OnvifError.kErrorVideoPTZConfigurationFail)
               || (isSuccess))
            {
               // On the tolerated PTZ-configuration error, the isSupportPTZ value from the event
               // is still taken as the answer.
               m_isSupportPTZ = isSupportPTZ;
               if (m_isSupportPTZ == false)
               {
                  this.UpdateCommandSdkLastFunctionName(identifier, cmdType, OnvifKeyword.kVideoStopLive);

                  m_garraRexOnvifContainer.AddVideoScreen(identifier, m_videoScreenHandle);
                  m_garraRexOnvifContainer.StopLive(identifier);

                  if (m_onvifConfiguration.OnvifOperationMode == OnvifOperationModes.kFull)
                  {
                     m_garraRexOnvifContainer.StartLive(identifier, m_onvifConfiguration);
                  }
                  else
                  {
                     m_garraRexOnvifContainer.StartBasicLive(identifier, m_onvifConfiguration);
                  }

                  if (this.RemoveFirstCommand(identifier)) return;

                  if (this.OnConnectEvent != null)
                  {
                     // The reported success is always true here, even when this branch was reached
                     // through the tolerated PTZ-configuration error.
                     this.OnConnectEvent(identifier, true, ConnectionStatus.Connected, new ConnectionInfo(errorInfo, m_isSupportPTZ));
                  }
               }
               else
               {
                  this.UpdateCommandSdkLastFunctionName(identifier, cmdType, OnvifKeyword.kPTZContinuousMove);
                  m_garraRexOnvifContainer.GetPTZContinuousMove(identifier);
               }
            }
            else
            {
               if (this.RemoveFirstCommand(identifier)) return;
               m_isSupportPTZ = false;

               if (this.OnConnectEvent != null)
               {
                  this.OnConnectEvent(identifier, false, ConnectionStatus.ConnectionFailed, null);
               }

               if (this.OnDisconnectEvent != null)
               {
                  this.OnDisconnectEvent(identifier, true, ConnectionStatus.Disconnected, null);
               }
            }
         }
      }

      /// <summary>
      /// Removes the ten subscriptions added by the constructor. Each removal uses a new delegate
      /// instance, which matches the subscribed one because delegates compare by target and method.
      /// The references are cleared last, so any later call on this instance that reaches the
      /// container dereferences null.
      /// </summary>
      public void Dispose()
      {
         m_garraRexOnvifContainer.OnGetVideoConfigurationEvent -= new GarraRexOnvifContainer.GetVideoConfigurationEvent(m_garraRexOnvifContainer_OnGetVideoConfigurationEvent);
         m_garraRexOnvifContainer.OnGetVideoBasicConfigurationEvent -= new GarraRexOnvifContainer.GetVideoBasicConfigurationEvent(m_garraRexOnvifContainer_OnGetVideoBasicConfigurationEvent);
         m_garraRexOnvifContainer.OnGetIsSupportPTZEvent -= new GarraRexOnvifContainer.GetIsSupportPTZEvent(m_garraRexOnvifContainer_OnGetIsSupportPTZEvent);
         m_garraRexOnvifContainer.OnGetPTZContinuousMoveEvent -= new GarraRexOnvifContainer.GetPTZContinuousMoveEvent(m_garraRexOnvifContainer_OnGetPTZContinuousMoveEvent);
         m_garraRexOnvifContainer.OnStopLiveEvent -= new GarraRexOnvifContainer.StopLiveEvent(m_garraRexOnvifContainer_OnStopLiveEvent);
         m_garraRexOnvifContainer.OnOtherErrorEvent -= new GarraRexOnvifContainer.OtherErrorEvent(m_garraRexOnvifContainer_OnOtherErrorEvent);
         m_garraRexOnvifContainer.OnCreateDeviceEvent -= new GarraRexOnvifContainer.CreateDeviceEvent(m_garraRexOnvifContainer_OnCreateDeviceEvent);
         m_garraRexOnvifSettingManager.OnCreateVideoConfigurationEvent -= new GarraRexOnvifSettingManager.CreateVideoConfigurationEvent(m_garraRexOnvifSettingManager_OnCreateVideoConfigurationEvent);
         m_garraRexOnvifContainer.OnReleaseDeviceEvent -= new GarraRexOnvifContainer.ReleaseDeviceEvent(m_garraRexOnvifContainer_OnReleaseDeviceEvent);
         m_garraRexOnvifContainer.OnGetDeviceInfoEvent -= new GarraRexOnvifContainer.GetDeviceInfoEvent(m_garraRexOnvifContainer_OnGetDeviceInfoEvent);
         m_garraRexOnvifSettingManager = null;

         m_garraRexOnvifContainer = null;
      }
   }
}
