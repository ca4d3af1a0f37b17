using System;

namespace VV
{
    /// <summary>
    /// The replies of the recorders that the remote log and event suspension screens wait for:
    /// the log records a recorder streams while a filtered log is read, and the suspensions in
    /// force that it reports when they are asked for or changed.
    /// </summary>
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable
    {
        /// <summary>
        /// A record of the log the remote log screen asked for: shown when the screen still shows
        /// that site.
        /// </summary>
        private void m_globalConnectionManager_OnRemoteLogDataReceivedEvent(object sender, GlobalConnectionManager.UnitTypes uType, string siteID, int sdkIndex, SDKContainer.TraceLogType traceLogType, string data)
        {
            if (m_remoteEventLogForm != null && m_remoteEventLogForm.m_siteId == siteID)
            {
                m_remoteEventLogForm.RemoteLogDataReceived(traceLogType, data);
            }
        }

        /// <summary>
        /// The suspensions in force at the selected site, which the suspension screen lists and
        /// stores once they arrive.
        /// </summary>
        private void m_globalConnectionManager_OnEventSuspensionReceivedEvent(int[] eventIDArray, int[] souceIDArray, DateTime[] resumeTimeArray)
        {
            if (m_eventSuspensionForm != null)
            {
                m_eventSuspensionForm.BuildTriggeredList(eventIDArray, souceIDArray, resumeTimeArray);
            }
        }
    }
}
