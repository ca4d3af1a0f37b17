#region Imports
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Security.Cryptography;
using GarraRexGUI;
using CommonClass;
using SECURITY;
using MelveTix;
using LorreVex;
using TEConfigParser;
using TEConfigGenerator;
using PLAYINTERFACE;
using TEUartParser;
using ProtocolHandler;
using LanreTia;
using ObneTro;
using GarraRexSDK.HTTPConfig;
using VV;
using VV.MultiplexConnection;
using QuanoVo;
using VVComponent;
using VV.ClockController;

#endregion

namespace VV
{
    public partial class ConnectionManager : IDisposable
    {
        #region Delegates

        public delegate void EventSuspensionReceivedEvent(EventSuspensionMsg in_msg);

        public delegate void SiteSettingSavedEvent(SiteInfoMsg in_msg);

        public delegate void HDDStateChangedEvent(HDDMsg in_msg);

        public delegate void FootagePasswordProtectionEnableSettingEvent(int in_siteId, bool in_isEnabled);
        /// <summary>
        /// These global queries are events that return a value, so with several handlers attached
        /// the caller only gets the value from the last one.
        /// </summary>
        public delegate int GetGlobalIsASiteConnectedEvent(int in_driveBaseSiteId);
        public delegate int GetGlobalIsASiteConnectingEvent(int in_driveBaseSiteId);

        /// <summary>
        /// The caller passes the array for the count of each connection type to be written into,
        /// and the int return is a separate result.
        /// </summary>
        public delegate int GetGlobalNumOfConnectionTypeEvent(int in_driveBaseSiteId, int[] ref_numOfConnectionType);

        public delegate int GetGlobalNumOfConnectionEvent(int in_driveBaseSiteId);


        public delegate void RequestExternalCamPropertiesReceivedEvent(CamAckTypeEnum in_camAckType, int in_siteID, int in_camID);


        public delegate void SetPASettingAck(bool in_ack, int in_siteID, bool in_isPaEnabled, int in_paID);


        public delegate void PAChannelReceivedEvent(int in_siteID, int in_itemID);

        public delegate void PresetPointEvent(string in_cameraGUID);

        public delegate void PAStateChangedEvent(bool in_ack, int in_siteID, int in_isPAenabled, int in_paID);

        public delegate void SureLinkExtraInfoEvent(int in_siteId, SureLinkExtraInfoMsg in_sureLinkInfo);

        public delegate void DownloadedPTZDriverEvent(int in_siteID, int in_camID);

        public delegate void AssociatedCamChangedEvent(int in_siteID, int in_camID);

        public delegate void LiveThumbnailReceivedEvent(int in_siteId, byte[] in_liveThumbnail);

        #endregion

        #region Enums

        public enum UnitTypes
        {
            SC = 0,
        }

        public enum DigitalZoomMode
        {
            Normal,
            Smooth,
        }

        #endregion


        #region Fields

        public event EventSuspensionReceivedEvent OnEventSuspensionReceivedEvent;

        public event SiteSettingSavedEvent OnSiteSettingSavedEvent;

        public event HDDStateChangedEvent OnHDDStateChangedEvent;

        public event FootagePasswordProtectionEnableSettingEvent OnFootagePasswordProtectionEnableSettingEvent;

        public event GetGlobalIsASiteConnectedEvent OnGetGlobalIsASiteConnectedEvent;
        public event GetGlobalIsASiteConnectingEvent OnGetGlobalIsASiteConnectingEvent;

        public event GetGlobalNumOfConnectionTypeEvent OnGetGlobalNumOfConnectionTypeEvent;

        public event GetGlobalNumOfConnectionEvent OnGetGlobalNumOfConnectionEvent;


        public event RequestExternalCamPropertiesReceivedEvent OnRequestExternalCamPropertiesReceivedEvent;


        public event SetPASettingAck OnSetPASettingAck;

        public event PAChannelReceivedEvent OnPAChannelReceivedEvent;

        public event PresetPointEvent OnPresetPointEvent;

        public event PAStateChangedEvent OnPAStateChangedEvent;

        public event SureLinkExtraInfoEvent OnSureLinkExtraInfoEvent;

        public event DownloadedPTZDriverEvent OnDownloadedPTZDriverEvent;

        public event AssociatedCamChangedEvent OnAssociatedCamChangedEvent;

        public event LiveThumbnailReceivedEvent OnLiveThumbnailReceivedEvent;

        #endregion

        #region Properties

        /// <summary>
        /// The setter keeps any value, and SC is the only value defined.
        /// </summary>
        public UnitTypes UnitType
        {
            get { return m_unitType; }

            set { m_unitType = value; }
        }

        public bool IsAutoRedialEnabled
        {
            set
            {
                this.m_isAutoRedialEnabled = value;
                // Turning auto-redial off drops every queued site, so turning it back on later
                // starts from an empty list and does not resume earlier redials.
                if (!this.m_isAutoRedialEnabled)
                {
                    // The list is cleared under m_lockRedialSiteList so that code holding the same
                    // lock never sees it half-emptied.
                    lock (this.m_lockRedialSiteList)
                    {
                        this.m_redialSiteList.Clear();
                    }
                }

                // The timer follows the flag in both directions, so setting the property is enough
                // to start or stop redialing.
                this.m_redialTimer.Enabled = this.m_isAutoRedialEnabled;
            }

            get { return this.m_isAutoRedialEnabled; }
        }

        /// <summary>
        /// Gives out the live array rather than a copy, so a caller that writes an element changes
        /// the zoom mode this manager uses.
        /// </summary>
        public DigitalZoomMode[] CurrentDigitalZoomMode => this.m_digitalZoomMode;

        public bool IsShowDebugInfo
        {
            set { this.m_isShowDebugInfo = value; }
            get { return this.m_isShowDebugInfo; }
        }

        #endregion


        /// <summary>
        /// Show connection status in SDK
        /// It is used to debug multi-site connection issue. Do not use for common case.
        /// </summary>
        /// <param name="show"></param>
        public void ShowConnectionStatusInSDK(bool show)
        {
            // The flag is changed under the mapping-table lock so it does not flip while code
            // holding that lock is working through the connections.
            lock (m_lockMappingTableReadWrite)
            {
                try
                {
                    SDKContainer.ShowConnectionStatusInSDK = show;
                }
                catch (Exception ex)
                {
                    // A failure is only logged, so a failed toggle leaves the display as it was
                    // and never reaches the caller.
                    AsyncLogWriter.logCatch(this, ex);
                }
            }
        }
    }
}
