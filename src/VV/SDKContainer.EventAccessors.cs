/*
 * Exposes the container's notifications as public events, covering mouse and on-screen icon input,
 * status changes, footage, recording, logging, port and site-setting callbacks. Each event's add
 * and remove accessors forward the handler to a matching private delegate field of the partial
 * class. Handlers therefore land in those fields rather than in compiler-generated storage, so
 * class code that reads a field sees every handler attached here. The accessors add no checks of
 * their own, and all behaviour comes from delegate combination and removal.
 */
using System.Windows.Forms;

namespace VV
{
    public partial class SDKContainer
    {
        public event MouseLeftClickEvent OnMouseLeftClickEvent
        {
            // += combines through Delegate.Combine, so handlers run in the order they were added,
            // and adding the same handler twice makes it run twice per invocation. Adding a null
            // value leaves the field unchanged.
            add { m_onMouseLeftClickEvent += value; }
            // -= removes only the last matching occurrence, and removing a handler that was never
            // added does nothing and throws no error. Once the last handler is removed, the field
            // becomes null.
            remove { m_onMouseLeftClickEvent -= value; }
        }

        /// <summary>
        /// Like every accessor pair here, this one takes no lock: += and -= each read the field,
        /// build a new delegate and write it back, so they are not atomic. Make subscription
        /// changes from one thread at a time.
        /// </summary>
        public event MouseRightClickEvent OnMouseRightClickEvent
        {
            add { m_onMouseRightClickEvent += value; }
            remove { m_onMouseRightClickEvent -= value; }
        }

        public event MouseMoveEvent OnMouseMoveEvent
        {
            add { m_onMouseMoveEvent += value; }
            remove { m_onMouseMoveEvent -= value; }
        }

        public event MouseLeftUpEvent OnMouseLeftUpEvent
        {
            add { m_onMouseLeftUpEvent += value; }
            remove { m_onMouseLeftUpEvent -= value; }
        }

        public event MouseLeaveEvent OnMouseLeaveEvent
        {
            add { m_onMouseLeaveEvent += value; }
            remove { m_onMouseLeaveEvent -= value; }
        }

        public event OsdIconMouseMoveEvent OnOsdIconMouseMoveEvent
        {
            add { m_onOsdIconMouseMoveEvent += value; }
            remove { m_onOsdIconMouseMoveEvent -= value; }
        }

        public event OsdIconMouseLeaveEvent OnOsdIconMouseLeaveEvent
        {
            add { m_onOsdIconMouseLeaveEvent += value; }
            remove { m_onOsdIconMouseLeaveEvent -= value; }
        }

        public event OsdIconLeftClickEvent OnOsdIconLeftClickEvent
        {
            add { m_onOsdIconLeftClickEvent += value; }
            remove { m_onOsdIconLeftClickEvent -= value; }
        }

        public event SwitchStatusChangedEvent OnSwitchStatusChangedEvent
        {
            add { m_onSwitchStatusChangedEvent += value; }
            remove { m_onSwitchStatusChangedEvent -= value; }
        }

        /// <summary>
        /// The public event name differs from its delegate type name. Subscribers attach by
        /// OnArmStatusChangedEvent and supply a handler matching the ArmedStatusChangedEvent
        /// signature.
        /// </summary>
        public event ArmedStatusChangedEvent OnArmStatusChangedEvent
        {
            add { m_onArmStatusChangedEvent += value; }
            remove { m_onArmStatusChangedEvent -= value; }
        }

        public event SecuritySwtichStatusChangedEvent OnSecuritySwtichStatusChangedEvent
        {
            add { m_onSecuritySwtichStatusChangedEvent += value; }
            remove { m_onSecuritySwtichStatusChangedEvent -= value; }
        }

        public event FootageProgressInfoEvent OnFootageProgressInfoEvent
        {
            add { m_onFootageProgressInfoEvent += value; }
            remove { m_onFootageProgressInfoEvent -= value; }
        }

        public event FootageExtractionConfirmEvent OnFootageExtractionConfirmEvent
        {
            add { m_onFootageExtractionConfirmEvent += value; }
            remove { m_onFootageExtractionConfirmEvent -= value; }
        }

        public event VideoBCSReceivedEvent OnVideoBCSReceivedEvent
        {
            add { m_onVideoBCSReceivedEvent += value; }
            remove { m_onVideoBCSReceivedEvent -= value; }
        }

        public event AccountInfoReceivedEvent OnAccountInfoReceivedEvent
        {
            add { m_onAccountInfoReceivedEvent += value; }
            remove { m_onAccountInfoReceivedEvent -= value; }
        }

        public event PAWavFinishedEvent OnPAWavFinishedEvent
        {
            add { m_onPAWavFinishedEvent += value; }
            remove { m_onPAWavFinishedEvent -= value; }
        }

        public event RemoteLogFinishedEvent OnRemoteLogFinishedEvent
        {
            add { m_onRemoteLogFinishedEvent += value; }
            remove { m_onRemoteLogFinishedEvent -= value; }
        }

        public event RemoteLogDataReceivedEvent OnRemoteLogDataReceivedEvent
        {
            add { m_onRemoteLogDataReceivedEvent += value; }
            remove { m_onRemoteLogDataReceivedEvent -= value; }
        }

        public event RecordingInfoEvent OnRecordingInfoEvent
        {
            add { m_onRecordingInfoEvent += value; }
            remove { m_onRecordingInfoEvent -= value; }
        }

        public event RecordingInfoChangedEvent OnRecordingInfoChangedEvent
        {
            add { m_onRecordingInfoChangedEvent += value; }
            remove { m_onRecordingInfoChangedEvent -= value; }
        }

        public event CamNameReceivedEvent OnCamNameReceivedEvent
        {
            add { m_onCamNameReceivedEvent += value; }
            remove { m_onCamNameReceivedEvent -= value; }
        }

        public event ComPortRunTimeDataRecievedEvent OnComPortRunTimeDataRecievedEvent
        {
            add { m_onComPortRunTimeDataRecievedEvent += value; }
            remove { m_onComPortRunTimeDataRecievedEvent -= value; }
        }

        public event SearchComPortDataReceivedEvent OnSearchComPortDataReceivedEvent
        {
            add { m_onSearchComPortDataReceivedEvent += value; }
            remove { m_onSearchComPortDataReceivedEvent -= value; }
        }

        public event OsdLinkClickedEvent OnOsdLinkClickedEvent
        {
            add { m_onOsdLinkClickedEvent += value; }
            remove { m_onOsdLinkClickedEvent -= value; }
        }

        /// <summary>
        /// A handler added here stays referenced by the container's field until it is removed. A
        /// handler on a shorter-lived object therefore keeps that object alive for as long as the
        /// container lives.
        /// </summary>
        public event DialbackAuthenticationRequestEvent OnDialbackAuthenticationRequestEvent
        {
            add { m_onDialbackAuthenticationRequestEvent += value; }
            remove { m_onDialbackAuthenticationRequestEvent -= value; }
        }

        public event EventSuspensionReceivedEvent OnEventSuspensionReceivedEvent
        {
            add { m_onEventSuspensionReceivedEvent += value; }
            remove { m_onEventSuspensionReceivedEvent -= value; }
        }

        /// <summary>
        /// Removal matches by delegate equality, so to unsubscribe pass the same method on the same
        /// target. A new lambda with an identical body is a different delegate and will not remove
        /// the earlier one.
        /// </summary>
        public event SiteSettingSavedEvent OnSiteSettingSavedEvent
        {
            add { m_onSiteSettingSavedEvent += value; }
            remove { m_onSiteSettingSavedEvent -= value; }
        }
    }
}
