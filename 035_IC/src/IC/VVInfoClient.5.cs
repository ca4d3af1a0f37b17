using System;

using FenriNia;
using ProjectGlobal;
using LangTranslationLib;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using IC;
using CalroZa;

namespace IC
{
    public partial class VVInfoClient
    {
        #region Event Hander
        /// <summary>
        /// Every delegate here has the same (object, EventArgs) shape, so the payload is never
        /// typed; subscribers must know from the event itself what changed and fetch details
        /// elsewhere. The Obsolete attribute sits on each delegate type, so code that names the
        /// delegate gets a compiler warning, while subscribing with a lambda or method group does
        /// not.
        /// </summary>
        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void RequestToDoSiteCheckEvent(object sender, EventArgs e);
        /// <summary>
        /// Events are declared without explicit add/remove accessors, so C# adds field-like ones
        /// whose subscribe and unsubscribe are thread-safe. A raise through the field is null when
        /// no screen has subscribed and must be guarded, or copied to a local first, before
        /// invoking.
        /// </summary>
        public event RequestToDoSiteCheckEvent OnRequestToDoSiteCheckEvent;

        /// <summary>
        /// Removing any of these events breaks compilation for screens that still subscribe with
        /// +=, even though the delegate types are marked Obsolete.
        /// </summary>
        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void EnableSSEvent(object sender, EventArgs e);
        public event EnableSSEvent OnEnableSSEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void NXRRecSettingReceivedEvent(object sender, EventArgs e);
        /// <summary>
        /// Recorder setting events come as a group: received, insert, updated acknowledgement and
        /// deleted acknowledgement. A screen that caches recorder settings needs all four to stay
        /// in step.
        /// </summary>
        public event NXRRecSettingReceivedEvent OnNXRRecSettingReceivedEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void NXRInsertEvent(object sender, EventArgs e);
        public event NXRInsertEvent OnNXRInsertEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void NXRUpdatedAck(object sender, EventArgs e);
        public event NXRUpdatedAck OnNXRUpdatedAck;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void NXRDeletedAck(object sender, EventArgs e);
        public event NXRDeletedAck OnNXRDeletedAck;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void EventSettingReceivedEvent(object sender, EventArgs e);
        public event EventSettingReceivedEvent OnEventSettingReceivedEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void CameraAccessRightReceivedEvent(object sender, EventArgs e);
        public event CameraAccessRightReceivedEvent OnCameraAccessRightReceivedEvent;

        /// <summary>
        /// The two site matrix events split status changes from connection error changes. A handler
        /// listening to only one will miss the other kind of change on the same site.
        /// </summary>
        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void ASiteEventStatusChangedInASiteMatrix(object sender, EventArgs e);
        public event ASiteEventStatusChangedInASiteMatrix OnASiteEventStatusChangedInASiteMatrix;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void ASiteConnectionErrorChangedInASiteMatrix(object sender, EventArgs e);
        public event ASiteConnectionErrorChangedInASiteMatrix OnASiteConnectionErrorChangedInASiteMatrix;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void GetSiteMatrixLostListReceivedEvent(object sender, EventArgs e);
        public event GetSiteMatrixLostListReceivedEvent OnGetSiteMatrixLostListReceivedEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void FullScreenModeBroadcastMsgReceivedEvent(object sender, EventArgs e);
        public event FullScreenModeBroadcastMsgReceivedEvent OnFullScreenModeBroadcastMsgReceivedEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void PatrolScheduleBroadcastMsgReceivedEvent(object sender, EventArgs e);
        public event PatrolScheduleBroadcastMsgReceivedEvent OnPatrolScheduleBroadcastMsgReceivedEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void XMLUpdatedBroadcastReceivedEvent(object sender, EventArgs e);
        public event XMLUpdatedBroadcastReceivedEvent OnXMLUpdatedBroadcastReceivedEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void ReferencePictureBroadcastReceivedEvent(object sender, EventArgs e);
        public event ReferencePictureBroadcastReceivedEvent OnReferencePictureBroadcastReceivedEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void SystemInfoChangedBroadcastReceivedEvent(object sender, EventArgs e);
        public event SystemInfoChangedBroadcastReceivedEvent OnSystemInfoChangedBroadcastReceivedEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void SpotAssociationChangedBroadcastReceivedEvent(object sender, EventArgs e);
        public event SpotAssociationChangedBroadcastReceivedEvent OnSpotAssociationChangedBroadcastReceivedEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void ConnectionStatusBroadcastMsgReceivedEvent(object sender, EventArgs e);
        public event ConnectionStatusBroadcastMsgReceivedEvent OnConnectionStatusBroadcastMsgReceivedEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void SiteMatrixLostBroadcastMsgReceivedEvent(object sender, EventArgs e);
        public event SiteMatrixLostBroadcastMsgReceivedEvent OnSiteMatrixLostBroadcastMsgReceivedEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void SiteMatrixUpdatedEvent(object sender, EventArgs e);
        public event SiteMatrixUpdatedEvent OnSiteMatrixUpdatedEvent;

        /// <summary>
        /// The spelling "Suspenrion" is part of the public event and delegate names. Correcting it
        /// renames the public API and breaks every subscriber that refers to these names.
        /// </summary>
        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void AddEventSuspenrionTimeReturnEvent(object sender, EventArgs e);
        public event AddEventSuspenrionTimeReturnEvent OnAddEventSuspenrionTimeReturnEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void DeleteEventSuspenrionTimeReturnEvent(object sender, EventArgs e);
        public event DeleteEventSuspenrionTimeReturnEvent OnDeleteEventSuspenrionTimeReturnEvent;

        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void EventSuspensionTimeReceivedEvent(object sender, EventArgs e);
        public event EventSuspensionTimeReceivedEvent OnEventSuspensionTimeReceivedEvent;

        /// <summary>
        /// This partial class file declares only the events; nothing shown here raises them.
        /// Handlers run on whatever thread the raising code uses, so Windows Forms subscribers may
        /// need Control.Invoke before touching controls.
        /// </summary>
        [Obsolete("Deprecated, use VVHandler class instead")]
        public delegate void GetSiteCameraImageInfoEvent(object sender, EventArgs e);
        public event GetSiteCameraImageInfoEvent OnGetSiteCameraImageInfoEvent;
        #endregion

    }
}
