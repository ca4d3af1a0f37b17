using System.Windows.Forms;

namespace VV
{
    public partial class SDKContainer
    {
        /// <summary>
        /// Each accessor forwards to its own field, so one subscriber list never changes another.
        /// Adding the same handler twice means it is called twice. Removing drops only the last
        /// matching entry. Removing a handler that was never added changes nothing.
        /// </summary>
        public event MouseLeftClickEvent OnMouseLeftClickEvent
        {
            // Combining replaces the delegate with a new one rather than changing it. A raise
            // already under way keeps calling the list it started with.
            add { hy += value; }
            // When the last handler goes, the list becomes null. Code that raises this event has
            // to allow for having no subscribers.
            remove { hy -= value; }
        }

        public event MouseRightClickEvent OnMouseRightClickEvent
        {
            add { hz += value; }
            remove { hz -= value; }
        }

        public event MouseMoveEvent OnMouseMoveEvent
        {
            add { ia += value; }
            remove { ia -= value; }
        }

        public event MouseLeftUpEvent OnMouseLeftUpEvent
        {
            add { ib += value; }
            remove { ib -= value; }
        }

        public event MouseLeaveEvent OnMouseLeaveEvent
        {
            add { ie += value; }
            remove { ie -= value; }
        }

        public event OsdIconMouseMoveEvent OnOsdIconMouseMoveEvent
        {
            add { ig += value; }
            remove { ig -= value; }
        }

        public event OsdIconMouseLeaveEvent OnOsdIconMouseLeaveEvent
        {
            add { ih += value; }
            remove { ih -= value; }
        }

        public event OsdIconLeftClickEvent OnOsdIconLeftClickEvent
        {
            add { ii += value; }
            remove { ii -= value; }
        }

        /// <summary>
        /// The switch, arm and security switch notifications are three separate events. Subscribing
        /// to one does not deliver the others.
        /// </summary>
        public event SwitchStatusChangedEvent OnSwitchStatusChangedEvent
        {
            add { ij += value; }
            remove { ij -= value; }
        }

        public event ArmedStatusChangedEvent OnArmStatusChangedEvent
        {
            add { ik += value; }
            remove { ik -= value; }
        }

        public event SecuritySwtichStatusChangedEvent OnSecuritySwtichStatusChangedEvent
        {
            add { il += value; }
            remove { il -= value; }
        }

        /// <summary>
        /// Progress reports and the extraction confirmation use separate fields. A handler that
        /// needs both must subscribe to both.
        /// </summary>
        public event FootageProgressInfoEvent OnFootageProgressInfoEvent
        {
            add { im += value; }
            remove { im -= value; }
        }

        public event FootageExtractionConfirmEvent OnFootageExtractionConfirmEvent
        {
            add { io += value; }
            remove { io -= value; }
        }

        public event VideoBCSReceivedEvent OnVideoBCSReceivedEvent
        {
            add { iq += value; }
            remove { iq -= value; }
        }

        public event AccountInfoReceivedEvent OnAccountInfoReceivedEvent
        {
            add { ir += value; }
            remove { ir -= value; }
        }

        public event PAWavFinishedEvent OnPAWavFinishedEvent
        {
            add { it += value; }
            remove { it -= value; }
        }

        public event RemoteLogFinishedEvent OnRemoteLogFinishedEvent
        {
            add { iu += value; }
            remove { iu -= value; }
        }

        /// <summary>
        /// Log data and the finished signal come through different events. Subscribe to both before
        /// a transfer starts so that no data is missed before the finish.
        /// </summary>
        public event RemoteLogDataReceivedEvent OnRemoteLogDataReceivedEvent
        {
            add { iv += value; }
            remove { iv -= value; }
        }

        public event RecordingInfoEvent OnRecordingInfoEvent
        {
            add { iw += value; }
            remove { iw -= value; }
        }

        public event RecordingInfoChangedEvent OnRecordingInfoChangedEvent
        {
            add { ix += value; }
            remove { ix -= value; }
        }

        public event CamNameReceivedEvent OnCamNameReceivedEvent
        {
            add { iy += value; }
            remove { iy -= value; }
        }

        public event ComPortRunTimeDataRecievedEvent OnComPortRunTimeDataRecievedEvent
        {
            add { iz += value; }
            remove { iz -= value; }
        }

        public event SearchComPortDataReceivedEvent OnSearchComPortDataReceivedEvent
        {
            add { ja += value; }
            remove { ja -= value; }
        }

        public event OsdLinkClickedEvent OnOsdLinkClickedEvent
        {
            add { jb += value; }
            remove { jb -= value; }
        }

        public event DialbackAuthenticationRequestEvent OnDialbackAuthenticationRequestEvent
        {
            add { jc += value; }
            remove { jc -= value; }
        }

        public event EventSuspensionReceivedEvent OnEventSuspensionReceivedEvent
        {
            add { jd += value; }
            remove { jd -= value; }
        }

        /// <summary>
        /// Unsubscribe from all of these before the container is disposed, or it will keep the
        /// subscribers alive.
        /// </summary>
        public event SiteSettingSavedEvent OnSiteSettingSavedEvent
        {
            add { je += value; }
            remove { je -= value; }
        }
    }
}
