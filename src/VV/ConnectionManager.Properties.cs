/*
 * Exposes settings of the connection manager: unit type, auto-redial, current digital zoom modes
 * and a debug flag, plus a switch for the SDK's connection-status display. Turning auto-redial off
 * empties the redial site list under its own lock, and the redial timer is enabled or disabled to
 * match the flag.
 */
#region Imports
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Security.Cryptography;
using CommonClass;
using MelveTix;
using LorreVex;
using LanreTia;
using ObneTro;
using VV;
using QuanoVo;

#endregion

namespace VV
{
    public partial class ConnectionManager : IDisposable
    {
        #region Properties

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
                // Disabling drops every queued redial site, so a later re-enable starts from an
                // empty list instead of retrying old sites.
                if (!this.m_isAutoRedialEnabled)
                {
                    lock (this.m_lockRedialSiteList)
                    {
                        this.m_redialSiteList.Clear();
                    }
                }

                // The timer follows the flag both ways.
                this.m_redialTimer.Enabled = this.m_isAutoRedialEnabled;
            }

            get { return this.m_isAutoRedialEnabled; }
        }

        /// <summary>
        /// Returns the field's array reference, so callers can see and change the manager's own
        /// entries.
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
            // Taken under the mapping-table lock, so the flag does not change while another holder
            // of that lock is working; failures are logged, not rethrown.
            lock (m_lockMappingTableReadWrite)
            {
                try
                {
                    SDKContainer.ShowConnectionStatusInSDK = show;
                }
                catch (Exception ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                }
            }
        }
    }
}
