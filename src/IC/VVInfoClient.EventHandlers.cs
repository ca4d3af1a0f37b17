/*
 * Relays incoming callbacks to the public events of VVInfoClient in two ways. Most handlers check
 * that the matching public event has subscribers and raise it directly, usually with this client
 * as the sender and sometimes with a msg_id or other argument left out, so every subscriber gets
 * the payload. Handlers that take a reply msg_id and consult m_delegateHash send the reply to one
 * subscriber only. That subscriber is the one whose Target object matches the delegate stored
 * under that msg_id, and the entry is removed once it has been delivered. When the lookup yields
 * no stored delegate, a warning goes to DebugLog and no subscriber is called.
 */
using System;
using File = System.IO.File;
using System.IO;
using System.Net.Sockets;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using System.Data.SqlServerCe;
using VideoViewXml;
using GarraRex.Objects;
using GarraRex.DebugTools;

namespace IC
{
	public partial class VVInfoClient
	{
        /// <summary>
        /// Delivers a list reply only to the subscriber that made the request tagged msg_id. The
        /// delegate stored in m_delegateHash serves only as a key: its Target object picks which
        /// entry of the event's invocation list runs. Example: msg_id 12 stored a delegate whose
        /// Target is object A, and the invocation list holds handlers on B and then A. At j = 0 the
        /// Target test fails. At j = 1 it matches, so A's handler runs with (this,
        /// siteRecordingInfo) and key 12 is removed. B's handler is never called.
        /// </summary>
        private void m_ic_OnGetNXRSiteRecordingInfoReceivedEvent(object sender, List<NXRSiteRecordingInfo> siteRecordingInfo, int msg_id)
        {
            // With no subscribers there is nothing to match against, so the reply is dropped
            // without any logging and any stored entry for msg_id stays in m_delegateHash.
            if (OnGetNXRSiteRecordingInfoReceivedEvent != null)
            {
                // GetInvocationList returns the subscribers as separate delegates, which lets the
                // loop call exactly one of them instead of raising the whole event.
                Delegate[] delList = OnGetNXRSiteRecordingInfoReceivedEvent.GetInvocationList();
                Delegate del = null;

                // The lookup is repeated on each pass. A null result ends the loop at once, and a
                // match ends it after one invocation, so at most one subscriber is called per
                // reply.
                for (int j = 0; j < delList.Length; j++)
                {
                    del = (Delegate)m_delegateHash[msg_id];
                    // A null lookup leaves del null, and the check after the loop turns that into
                    // a warning.
                    if (del == null)
                        break;
                    // Matching uses Equals on the Target objects, so whichever handler of the
                    // requesting object comes first in the list qualifies, not only the stored
                    // method. This relies on subscribers being instance methods, since a static
                    // handler has no Target to call Equals on.
                    if (delList[j].Target.Equals(del.Target))
                    {
                        // call all registered delegate
                        delList[j].DynamicInvoke(new object[]{this,siteRecordingInfo});
                        // remove the delegate from the hashtable
                        m_delegateHash.Remove(msg_id);
                        // Without this break, the next pass would look up the key that was just
                        // removed. A null result there would leave del null and trigger the
                        // warning below, even though the reply was delivered. Removal also comes
                        // after the call, so if the subscriber throws (DynamicInvoke wraps it in
                        // TargetInvocationException), the entry is not removed.
                        break;
                    } 
                }
                // del is null only when the lookup failed. If an entry was found but no
                // subscriber's Target matched, del stays non-null, nothing is logged and the entry
                // remains in m_delegateHash.
                if (del == null)
                {
                    // The message carries msg_id, so the log line names the request whose reply
                    // found no stored delegate.
                    DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                }
            }
        }

        /// <summary>
        /// Uses the same single-recipient dispatch as the recording-info handler above, here for an
        /// int array reply. The array is passed on as received, and msg_id is not among the
        /// subscriber's arguments.
        /// </summary>
        private void m_ic_OnGetNXRIDbySiteIDReceived(object sender, int[] NXR_IDs, int msg_id)
        {
            // The guard comes before GetInvocationList, which cannot be called on an event that
            // has no subscribers.
            if (OnGetNXRIDbySiteIDReceived != null)
            {
                Delegate[] delList = OnGetNXRIDbySiteIDReceived.GetInvocationList();
                Delegate del = null;

                for (int j = 0; j < delList.Length; j++)
                {
                    // The table is read inside the loop, but nothing in the loop body changes it
                    // before a match, so every pass before a match sees the same entry.
                    del = (Delegate)m_delegateHash[msg_id];
                    if (del == null)
                        break;
                    // A subscriber whose Target differs from the requester's is skipped even
                    // though it listens to the same event, so other listeners never see this
                    // reply.
                    if (delList[j].Target.Equals(del.Target))
                    {
                        // call all registered delegate
                        delList[j].DynamicInvoke(new object[]{this,NXR_IDs});
                        // remove the delegate from the hashtable
                        m_delegateHash.Remove(msg_id);
                        break;
                    } 
                }
                if (del == null)
                {
                    // On this path the event is raised for no one, including subscribers that
                    // never made a request.
                    DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    return;
                }
            }
        }

        /// <summary>
        /// Handles an acknowledgement by passing isSuccess only to the requester of msg_id. The
        /// seven bool acknowledgement handlers that follow share this body and differ only in which
        /// public event's invocation list they search.
        /// </summary>
        private void m_ic_OnDeleteAllNXRRecordingTemplateInfoAck(object sender, bool isSuccess, int msg_id)
        {
            if (OnDeleteAllNXRRecordingTemplateInfoAck != null)
            {
                Delegate[] delList = OnDeleteAllNXRRecordingTemplateInfoAck.GetInvocationList();
                Delegate del = null;

                for (int j = 0; j < delList.Length; j++)
                {
                    // The stored delegate is fetched by msg_id alone, so two requests must not
                    // share a msg_id. A later entry under the same key would decide who receives
                    // this reply.
                    del = (Delegate)m_delegateHash[msg_id];
                    if (del == null)
                        break;
                    // A match requires the requester to still be subscribed to
                    // OnDeleteAllNXRRecordingTemplateInfoAck. If it has unsubscribed, no Target
                    // matches and the stored entry stays in place without a warning.
                    if (delList[j].Target.Equals(del.Target))
                    {
                        // call all registered delegate
                        delList[j].DynamicInvoke(new object[] { this, isSuccess });
                        // remove the delegate from the hashtable
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                // This warning fires only when nothing was stored for msg_id or the loop broke on
                // a null lookup.
                if (del == null)
                {
                    DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    return;
                }
            }
        }

        /// <summary>
        /// Uses the same routing for a single delete acknowledgement. The invocation list of
        /// OnDeleteNXRRecordingTemplateInfoAck is searched, so the requester must have subscribed
        /// to that event before the reply arrives, not merely stored a delegate under msg_id.
        /// </summary>
        private void m_ic_OnDeleteNXRRecordingTemplateInfoAck(object sender, bool isSuccess, int msg_id)
        {
            // A false isSuccess is delivered exactly like true; this handler never inspects the
            // flag.
            if (OnDeleteNXRRecordingTemplateInfoAck != null)
            {
                Delegate[] delList = OnDeleteNXRRecordingTemplateInfoAck.GetInvocationList();
                Delegate del = null;

                for (int j = 0; j < delList.Length; j++)
                {
                    del = (Delegate)m_delegateHash[msg_id];
                    if (del == null)
                        break;
                    // If two objects stored requests under different msg_ids, each reply finds
                    // only its own requester, because the Target comes from the delegate stored
                    // for that msg_id.
                    if (delList[j].Target.Equals(del.Target))
                    {
                        // call all registered delegate
                        delList[j].DynamicInvoke(new object[] { this, isSuccess });
                        // remove the delegate from the hashtable
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                if (del == null)
                {
                    DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    return;
                }
            }
        }

        /// <summary>
        /// Routes the delete-all acknowledgement for site recording info like the others. The array
        /// handed to DynamicInvoke must match the subscriber delegate's parameters in count and
        /// type, here a sender and a bool, or DynamicInvoke throws.
        /// </summary>
        private void m_ic_OnDeleteAllNXRSiteRecordingInfoAck(object sender, bool isSuccess, int msg_id)
        {
            if (OnDeleteAllNXRSiteRecordingInfoAck != null)
            {
                Delegate[] delList = OnDeleteAllNXRSiteRecordingInfoAck.GetInvocationList();
                Delegate del = null;

                for (int j = 0; j < delList.Length; j++)
                {
                    // isSuccess is boxed into the object array because DynamicInvoke is a
                    // late-bound call.
                    del = (Delegate)m_delegateHash[msg_id];
                    if (del == null)
                        break;
                    if (delList[j].Target.Equals(del.Target))
                    {
                        // call all registered delegate
                        delList[j].DynamicInvoke(new object[] { this, isSuccess });
                        // remove the delegate from the hashtable
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                // A missing entry here means the requester either never stored a delegate or its
                // entry was already consumed by an earlier reply with the same msg_id.
                if (del == null)
                {
                    DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    return;
                }
            }
        }

        /// <summary>
        /// Handles the delete acknowledgement for a single site recording entry. The subscriber
        /// runs synchronously on whichever thread called this handler, because DynamicInvoke calls
        /// the method directly.
        /// </summary>
        private void m_ic_OnDeleteNXRSiteRecordingInfoAck(object sender, bool isSuccess, int msg_id)
        {
            if (OnDeleteNXRSiteRecordingInfoAck != null)
            {
                Delegate[] delList = OnDeleteNXRSiteRecordingInfoAck.GetInvocationList();
                Delegate del = null;

                for (int j = 0; j < delList.Length; j++)
                {
                    del = (Delegate)m_delegateHash[msg_id];
                    if (del == null)
                        break;
                    // Only the first subscriber whose Target equals the requester's is called. A
                    // second handler on the same object, if subscribed, is not reached because of
                    // the break.
                    if (delList[j].Target.Equals(del.Target))
                    {
                        // call all registered delegate
                        delList[j].DynamicInvoke(new object[] { this, isSuccess });
                        // remove the delegate from the hashtable
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                if (del == null)
                {
                    DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    return;
                }
            }
        }

        /// <summary>
        /// Handles the update acknowledgement for the recording template. When a stored entry
        /// exists but its requester is no longer in the invocation list, the loop runs to the end
        /// without calling anyone.
        /// </summary>
        private void m_ic_OnUpdateNXRRecordingTemplateInfoAck(object sender, bool isSuccess, int msg_id)
        {
            if (OnUpdateNXRRecordingTemplateInfoAck != null)
            {
                Delegate[] delList = OnUpdateNXRRecordingTemplateInfoAck.GetInvocationList();
                Delegate del = null;

                for (int j = 0; j < delList.Length; j++)
                {
                    del = (Delegate)m_delegateHash[msg_id];
                    if (del == null)
                        break;
                    if (delList[j].Target.Equals(del.Target))
                    {
                        // call all registered delegate
                        delList[j].DynamicInvoke(new object[] { this, isSuccess });
                        // remove the delegate from the hashtable
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                // A non-null del after the loop does not prove a delivery. It only shows the
                // lookup succeeded.
                if (del == null)
                {
                    DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    return;
                }
            }
        }

        /// <summary>
        /// Handles the update acknowledgement for site recording info, with the same one-shot
        /// delivery keyed by msg_id.
        /// </summary>
        private void m_ic_OnUpdateNXRSiteRecordingInfoAck(object sender, bool isSuccess, int msg_id)
        {
            if (OnUpdateNXRSiteRecordingInfoAck != null)
            {
                Delegate[] delList = OnUpdateNXRSiteRecordingInfoAck.GetInvocationList();
                Delegate del = null;

                for (int j = 0; j < delList.Length; j++)
                {
                    del = (Delegate)m_delegateHash[msg_id];
                    if (del == null)
                        break;
                    // Target equality decides delivery. The requesting object receives the reply
                    // through whichever of its handlers is listed first for
                    // OnUpdateNXRSiteRecordingInfoAck.
                    if (delList[j].Target.Equals(del.Target))
                    {
                        // call all registered delegate
                        delList[j].DynamicInvoke(new object[] { this, isSuccess });
                        // remove the delegate from the hashtable
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                if (del == null)
                {
                    DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    return;
                }
            }
        }

        /// <summary>
        /// Handles the insert acknowledgement for the recording template, routed to the single
        /// requester stored under msg_id.
        /// </summary>
        private void m_ic_OnInsertNXRRecordingTemplateInfoAck(object sender, bool isSuccess, int msg_id)
        {
            if (OnInsertNXRRecordingTemplateInfoAck != null)
            {
                Delegate[] delList = OnInsertNXRRecordingTemplateInfoAck.GetInvocationList();
                Delegate del = null;

                for (int j = 0; j < delList.Length; j++)
                {
                    del = (Delegate)m_delegateHash[msg_id];
                    if (del == null)
                        break;
                    if (delList[j].Target.Equals(del.Target))
                    {
                        // call all registered delegate
                        delList[j].DynamicInvoke(new object[] { this, isSuccess });
                        // remove the delegate from the hashtable
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                if (del == null)
                {
                    DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    return;
                }
            }
        }

        /// <summary>
        /// Handles the insert acknowledgement for site recording info, the last of the bool
        /// acknowledgement handlers that share this body.
        /// </summary>
        private void m_ic_OnInsertNXRSiteRecordingInfoAck(object sender, bool isSuccess, int msg_id)
        {
            if (OnInsertNXRSiteRecordingInfoAck != null)
            {
                Delegate[] delList = OnInsertNXRSiteRecordingInfoAck.GetInvocationList();
                Delegate del = null;

                for (int j = 0; j < delList.Length; j++)
                {
                    del = (Delegate)m_delegateHash[msg_id];
                    if (del == null)
                        break;
                    if (delList[j].Target.Equals(del.Target))
                    {
                        // call all registered delegate
                        delList[j].DynamicInvoke(new object[] { this, isSuccess });
                        // remove the delegate from the hashtable
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                if (del == null)
                {
                    DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    return;
                }
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnGetSiteMatrixLostListReceivedEvent event
        /// </summary>
        private void m_ic_OnGetSiteMatrixLostListReceivedEvent(object sender, string[] siteMatrixLostList, int msg_id)
        {
            // Sends the string array of site matrix IDs only to the requester. With no subscribers
            // the reply is dropped before the table is consulted.
            if (OnGetSiteMatrixLostListReceivedEvent != null)
            {
                Delegate[] delList = OnGetSiteMatrixLostListReceivedEvent.GetInvocationList();
                Delegate del = null;

                for (int j = 0; j < delList.Length; j++)
                {
                    // The entry for msg_id is removed only after a successful call, so an
                    // unmatched reply leaves it available to a later reply with the same id.
                    del = (Delegate)m_delegateHash[msg_id];
                    if (del == null)
                        break;
                    if (delList[j].Target.Equals(del.Target))
                    {
                        // call all registered delegate
                        delList[j].DynamicInvoke(new object[] { this, siteMatrixLostList });
                        // remove the delegate from the hashtable
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                if (del == null)
                {
                    DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    return;
                }
            }
        }

        /// <summary>
        /// Broadcasts the change: every subscriber of the public event receives the status change,
        /// with this client as sender. No msg_id is involved, so m_delegateHash is not consulted.
        /// </summary>
        private void m_ic_OnASiteEventStatusChangedInASiteMatrix(object sender, string siteMatrixID, SiteMatrixEventStatusObj eventStatus)
        {
            // Raising an event that has no subscribers would throw, so the null check comes first.
            if (OnASiteEventStatusChangedInASiteMatrix != null)
            {
                OnASiteEventStatusChangedInASiteMatrix(this, siteMatrixID, eventStatus);
            }
        }

        /// <summary>
        /// Relays a connection-error change for one site matrix to all subscribers, unchanged apart
        /// from the sender.
        /// </summary>
        private void m_ic_OnASiteConnectionErrorChangedInASiteMatrix(object sender, string siteMatrixID, SiteMatrixConnectionErrorObj connectionError)
        {
            if (OnASiteConnectionErrorChangedInASiteMatrix != null)
            {
                OnASiteConnectionErrorChangedInASiteMatrix(this, siteMatrixID, connectionError);
            }
        }

        /// <summary>
        /// Relays a whole list for one site matrix. The list reference itself is handed on, so
        /// subscribers share the same instance.
        /// </summary>
        private void m_ic_OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent(object sender, string siteMatrixID, List<SiteMatrixConnectionErrorObj> list)
        {
            if (OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent != null)
            {
                OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent(this, siteMatrixID, list);
            }
        }

        /// <summary>
        /// Broadcasts the event-status list for one site matrix in the same way as the
        /// connection-error list above.
        /// </summary>
        private void m_ic_OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent(object sender, string siteMatrixID, List<SiteMatrixEventStatusObj> list)
        {
            if (OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent != null)
            {
                OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent(this, siteMatrixID, list);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnCameraAccessRightReceivedEvent event
        /// </summary>
        private void m_ic_OnCameraAccessRightReceivedEvent(object sender, string[] siteID, int[] camID, string[] groupID)
        {
            // The three arrays are forwarded as received; this handler does not compare their
            // lengths.
            if (OnCameraAccessRightReceivedEvent != null)
            {
                OnCameraAccessRightReceivedEvent(this, siteID, camID, groupID);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnEventSettingReceivedEvent event
        /// </summary>
        private void m_ic_OnEventSettingReceivedEvent(object sender, EventSettingObj[] eventSettings, int msg_id)
        {
            // Unlike the guarded handlers above, this one reads the invocation list without a null
            // check, so it requires at least one subscriber on OnEventSettingReceivedEvent when
            // the reply arrives.
            Delegate[] delList = OnEventSettingReceivedEvent.GetInvocationList();
            Delegate del = null;

            for (int j = 0; j < delList.Length; j++)
            {
                del = (Delegate)m_delegateHash[msg_id];
                if (del == null)
                    break;
                // The event settings array goes only to the subscriber whose Target matches the
                // stored delegate for msg_id.
                if (delList[j].Target.Equals(del.Target))
                {
                    // call all registered delegate
                    delList[j].DynamicInvoke(new object[] { this, eventSettings });
                    // remove the delegate from the hashtable
                    m_delegateHash.Remove(msg_id);
                    break;
                }
            }
            // Reached with del null when no delegate was stored for msg_id, and then only a
            // warning is written.
            if (del == null)
            {
                DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                return;
            }
        }

        /// <summary>
        /// Tells all subscribers about a new entry, forwarding newID and nxr_name as strings
        /// without checking them.
        /// </summary>
        private void m_ic_OnNXRInsertEvent(object sender, string newID, string nxr_name)
        {
            if (OnNXRInsertEvent != null)
            {
                OnNXRInsertEvent(this, newID, nxr_name);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnNXRRecSettingReceivedEvent event
        /// </summary>
        private void m_ic_OnNXRRecSettingReceivedEvent(object sender, NXRRecSetting[] nxrSettings)
        {
            // Relays the settings array to all subscribers with this client as sender.
            if (OnNXRRecSettingReceivedEvent != null)
            {
                OnNXRRecSettingReceivedEvent(this, nxrSettings);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnNXRReceivedEvent event
        /// </summary>
        private void m_ic_OnNXRReceivedEvent(object sender, NXR[] nxrs)
        {
            // Relays the received array to all subscribers. An empty array is forwarded like any
            // other.
            if (OnNXRReceivedEvent != null)
            {
                OnNXRReceivedEvent(this, nxrs);
            }
        }

        private void m_ic_OnEnableSSEvent(object sender, bool enable)
        {
            // Forwards the enable flag; this handler takes no action of its own on it.
            if (OnEnableSSEvent != null)
            {
                OnEnableSSEvent(this, enable);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnRequestToDoSiteCheckEvent event
        /// </summary>
        private void m_ic_OnRequestToDoSiteCheckEvent(object sender)
        {
            // The event carries only the sender, so subscribers get no other data from it.
            if (OnRequestToDoSiteCheckEvent != null)
            {
                OnRequestToDoSiteCheckEvent(this);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnBookMarkReceivedEvent event
        /// </summary>
        private void m_ic_OnBookMarkReceivedEvent(object sender, BookMarkObj[] bookMarks)
        {
            // Relays bookmark objects to all subscribers unchanged.
            if (OnBookMarkReceivedEvent != null)
            {
                OnBookMarkReceivedEvent(this, bookMarks);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnCameraNameListReveivedEvent event
        /// </summary>
        private void m_ic_OnCameraNameListReveivedEvent(object sender, CameraNameList[] list)
        {
            // Relays the camera name list array to OnCameraNameListReceivedEvent, the public event
            // that carries a different spelling from this handler's name.
            if (OnCameraNameListReceivedEvent != null)
            {
                OnCameraNameListReceivedEvent(this, list);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnMyVideoViewReceivedEvent event
        /// </summary>
        private void m_ic_OnMyVideoViewReceivedEvent(object sender, VideoViewNode[] videoViewNodes)
        {
            // Relays the personal video view nodes. Group nodes arrive through a separate handler
            // further down.
            if (OnMyVideoViewReceivedEvent != null)
            {
                OnMyVideoViewReceivedEvent(this, videoViewNodes);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnSiteMatrixReceivedEvent event
        /// </summary>
        private void m_ic_OnSiteMatrixReceivedEvent(object sender, TableSiteMatrix siteMatrix)
        {
            // Relays one site matrix table to every subscriber.
            if (OnSiteMatrixReceivedEvent != null)
            {
                OnSiteMatrixReceivedEvent(this, siteMatrix);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnAllSiteMatrixWithoutInfoReceivedEvent event
        /// </summary>
        private void m_ic_OnAllSiteMatrixWithoutInfoReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList)
        {
            // Relays the list of site matrices received without their info.
            if (OnAllSiteMatrixWithoutInfoReceivedEvent != null)
            {
                OnAllSiteMatrixWithoutInfoReceivedEvent(this, siteMatrixList);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnPatrolScheduleTableReceivedEvent event
        /// </summary>
        private void m_ic_OnPatrolScheduleTableReceivedEvent(object sender, DataTable dt)
        {
            // This relay and the four patrol table relays after it pass on the original sender
            // instead of this. Their subscribers therefore receive whatever sender this handler
            // was called with, not the client.
            if (OnPatrolScheduleTableReceivedEvent != null)
            {
                OnPatrolScheduleTableReceivedEvent(sender, dt);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnPatrolViewListTableReceivedEvent event
        /// </summary>
        private void m_ic_OnPatrolViewListTableReceivedEvent(object sender, DataTable dt)
        {
            // Passes sender through, like the schedule table relay above.
            if (OnPatrolViewListTableReceivedEvent != null)
            {
                OnPatrolViewListTableReceivedEvent(sender, dt);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnPatrolEnableSettingTableReceivedEvent event
        /// </summary>
        private void m_ic_OnPatrolEnableSettingTableReceivedEvent(object sender, DataTable dt)
        {
            // Passes sender through, like the other patrol table relays.
            if (OnPatrolEnableSettingTableReceivedEvent != null)
            {
                OnPatrolEnableSettingTableReceivedEvent(sender, dt);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnSiteMatrixPatrolScheduleTableReceivedEvent event
        /// </summary>
        private void m_ic_OnSiteMatrixPatrolScheduleTableReceivedEvent(object sender, DataTable dt)
        {
            // Passes sender through for the site matrix schedule table.
            if (OnSiteMatrixPatrolScheduleTableReceivedEvent != null)
            {
                OnSiteMatrixPatrolScheduleTableReceivedEvent(sender, dt);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnSiteMatrixPatrolViewListTableReceivedEvent event
        /// </summary>
        private void m_ic_OnSiteMatrixPatrolViewListTableReceivedEvent(object sender, DataTable dt)
        {
            // Passes sender through for the site matrix view list table.
            if (OnSiteMatrixPatrolViewListTableReceivedEvent != null)
            {
                OnSiteMatrixPatrolViewListTableReceivedEvent(sender, dt);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnAllSiteMatrixReceivedEvent event
        /// </summary>
        private void m_ic_OnAllSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList)
        {
            // Uses this as sender again, unlike the patrol table relays just above.
            if (OnAllSiteMatrixReceivedEvent != null)
            {
                OnAllSiteMatrixReceivedEvent(this, siteMatrixList);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnAllOnlineSiteMatrixReceivedEvent event
        /// </summary>
        private void m_ic_OnAllOnlineSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList)
        {
            // Relays only the online site matrices, as a list shared by all subscribers.
            if (OnAllOnlineSiteMatrixReceivedEvent != null)
            {
                OnAllOnlineSiteMatrixReceivedEvent(this, siteMatrixList);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnSiteMatrixCountReceivedEvent event
        /// </summary>
        private void m_ic_OnSiteMatrixCountReceivedEvent(object sender, int count)
        {
            // Forwards the count as received; zero is passed on like any other value.
            if (OnSiteMatrixCountReceivedEvent != null)
            {
                OnSiteMatrixCountReceivedEvent(this, count);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnUpdateMatrixVideoViewAckReceivedEvent event
        /// </summary>
        private void m_ic_OnUpdateMatrixVideoViewAckReceivedEvent(object sender, bool isSuccess)
        {
            // Relays the success flag of a matrix video view update to all subscribers.
            if (OnUpdateMatrixVideoViewAckReceivedEvent != null)
            {
                OnUpdateMatrixVideoViewAckReceivedEvent(this, isSuccess);
            }
        }

        /// <summary>
        /// Acts as a public pass-through that returns the int from m_ic.getSiteNetworkTypeList for
        /// filter. The DataSet itself is not part of this return value.
        /// </summary>
        public int GetSiteNetworkTypeList(int filter)
        {
            return this.m_ic.getSiteNetworkTypeList(filter);
        }
        /// <summary>
        /// Relays the site network type DataSet to all subscribers, with this client as sender.
        /// </summary>
        private void m_ic_OnGetSiteNetworkTypeListReceivedEvent(object sender, DataSet ds)
        {
            if (OnGetSiteNetworkTypeListReceivedEvent != null)
            {
                OnGetSiteNetworkTypeListReceivedEvent(this, ds);
            }
        }
        /// <summary>
        /// The EventHandler to handle m_ic.OnUpdateSiteNetworkTypeListReceivedEvent event
        /// </summary>
        private void m_ic_OnUpdateSiteNetworkTypeListReceivedEvent(object sender, int msg_id)
        {
            // msg_id is received but not forwarded, so subscribers get only the sender.
            if (OnUpdateSiteNetworkTypeListReceivedEvent != null)
            {
                OnUpdateSiteNetworkTypeListReceivedEvent(this);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnUpdateSiteMatrixAckReceivedEvent event
        /// </summary>
        private void m_ic_OnUpdateSiteMatrixAckReceivedEvent(object sender, int errorCode)
        {
            // The int errorCode is forwarded unchanged; its meaning is left to subscribers.
            if (OnUpdateSiteMatrixAckReceivedEvent != null)
            {
                OnUpdateSiteMatrixAckReceivedEvent(this, errorCode);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnMatrixVideoViewXMLFileReceivedEvent event
        /// </summary>
        private void m_ic_OnMatrixVideoViewXMLFileReceivedEvent(object sender, string srcFileName, string destFileName, int ID, int msg_id)
        {
            // Delivers a matrix video view XML reply to one subscriber. Unlike most such handlers
            // it forwards msg_id as well, so the array has five entries and the subscriber must
            // take five parameters. It also reads the invocation list without a null check.
            Delegate[] delList = OnMatrixVideoViewXMLFileReceivedEvent.GetInvocationList();
            Delegate del = null;

            for (int j = 0; j < delList.Length; j++)
            {
                del = (Delegate)m_delegateHash[msg_id];
                if (del == null)
                    break;
                // srcFileName, destFileName and ID reach only the subscriber whose Target matches
                // the stored delegate.
                if (delList[j].Target.Equals(del.Target))
                {
                    // call all registered delegate
                    delList[j].DynamicInvoke(new object[] { this, srcFileName, destFileName, ID, msg_id });
                    // remove the delegate from the hashtable
                    m_delegateHash.Remove(msg_id);
                    break;
                }
            }
            // The same warning path as the other one-shot handlers. The file arguments go to no
            // one.
            if (del == null)
            {
                DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                return;
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnSyncSiteMatrixAckReceivedEvent event
        /// </summary>
        private void m_ic_OnSyncSiteMatrixAckReceivedEvent(object sender, int siteMatrixID, int matrixVideoViewID, int mode)
        {
            // The three int arguments are forwarded in the order received: siteMatrixID,
            // matrixVideoViewID, then mode.
            if (OnSyncSiteMatrixAckReceivedEvent != null)
            {
                OnSyncSiteMatrixAckReceivedEvent(this, siteMatrixID, matrixVideoViewID, mode);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnGetAllOnlineSiteMatrixAckReceivedEvent event
        /// </summary>
        private void m_ic_OnGetAllOnlineSiteMatrixAckReceivedEvent(object sender, int errorCode)
        {
            // Relays the error code for the online site matrix request to all subscribers.
            if (OnGetAllOnlineSiteMatrixAckReceivedEvent != null)
            {
                OnGetAllOnlineSiteMatrixAckReceivedEvent(this, errorCode);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnUpdateMatrixVideoViewFileAckReceivedEvent event
        /// </summary>
        private void m_ic_OnUpdateMatrixVideoViewFileAckReceivedEvent(object sender, bool isSuccess)
        {
            // Relays the success flag of a matrix video view file update.
            if (OnUpdateMatrixVideoViewFileAckReceivedEvent != null)
            {
                OnUpdateMatrixVideoViewFileAckReceivedEvent(this, isSuccess);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnGetMatrixVideoViewFileAckReceivedEvent event
        /// </summary>
        private void m_ic_OnGetMatrixVideoViewFileAckReceivedEvent(object sender, bool isSuccess)
        {
            // Relays the success flag of a matrix video view file request.
            if (OnGetMatrixVideoViewFileAckReceivedEvent != null)
            {
                OnGetMatrixVideoViewFileAckReceivedEvent(this, isSuccess);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnGetSiteMatrixAckReceivedEvent event
        /// </summary>
        private void m_ic_OnGetSiteMatrixAckReceivedEvent(object sender, bool isSuccess)
        {
            // Relays the success flag of a site matrix request to all subscribers.
            if (OnGetSiteMatrixAckReceivedEvent != null)
            {
                OnGetSiteMatrixAckReceivedEvent(this, isSuccess);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnVideoViewTreeViewReceivedEvent event
        /// </summary>
        private void m_ic_OnVideoViewTreeViewReceivedEvent(object sender, System.Windows.Forms.TreeView treeView, bool isGroup)
        {
            // isGroup decides which of two public events receives the tree view. True goes to
            // OnGroupVideoViewTreeViewReceivedEvent and false to
            // OnMyVideoViewTreeViewReceivedEvent, and subscribers of the other event are not told.
            if (isGroup)
            {
                if (OnGroupVideoViewTreeViewReceivedEvent != null)
                {
                    OnGroupVideoViewTreeViewReceivedEvent(this, treeView);
                }
            }
            else
            {
                // Each branch checks its own event, so a missing subscriber on one side does not
                // affect the other.
                if (OnMyVideoViewTreeViewReceivedEvent != null)
                {
                    OnMyVideoViewTreeViewReceivedEvent(this, treeView);
                }
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnVideoViewInsertEvent event
        /// </summary>
        private void m_ic_OnVideoViewInsertEvent(object sender, string Id, VideoViewXml.VideoViewStyles.Style style, bool isGroup)
        {
            // Routes an insert notice by isGroup in the same way. style is received but neither
            // event is given it, so subscribers get only the new Id.
            if (isGroup)
            {
                if (OnGroupVideoViewInsertedEvent != null)
                {
                    OnGroupVideoViewInsertedEvent(this, Id);
                }
            }
            else
            {
                if (OnMyVideoViewInsertedEvent != null)
                {
                    OnMyVideoViewInsertedEvent(this, Id);
                }
            }
        }

        /// <summary>
        /// Relays whether any site failed the check, as a single flag.
        /// </summary>
        private void m_ic_OnGlobalSiteCheckResultEvent(object sender, bool hasFailedSites)
        {
            if (OnGlobalSiteCheckResultEvent != null)
            {
                OnGlobalSiteCheckResultEvent(this, hasFailedSites);
            }
        }

        private void m_ic_OnGroupVideoViewReceivedEvent(object sender, VideoViewNode[] videoViewNodes)
        {
            // Relays the group video view nodes, the counterpart of the personal nodes relayed
            // earlier.
            if (OnGroupVideoViewReceivedEvent != null)
            {
                OnGroupVideoViewReceivedEvent(this, videoViewNodes);
            }
        }

        private void m_ic_OnVideoViewXMLFileReceivedEvent(object sender, string filename, string ID, int msg_id)
        {
            // Delivers a video view XML file to one subscriber: filename and ID go to the
            // requester, but msg_id does not. This handler also reads the invocation list without
            // a null check.
            Delegate[] delList = OnVideoViewXMLFileReceivedEvent.GetInvocationList();
            Delegate del = null;

            for (int j = 0; j < delList.Length; j++)
            {
                del = (Delegate)m_delegateHash[msg_id];
                if (del == null)
                    break;
                // Only the requesting object's handler receives the file name, and other listeners
                // on the event are skipped.
                if (delList[j].Target.Equals(del.Target))
                {
                    // call all registered delegate
                    delList[j].DynamicInvoke(new object[]{this,filename, ID});
                    // remove the delegate from the hashtable
                    m_delegateHash.Remove(msg_id);
                    break;
                } 
            }
            // Reached when no delegate was stored for msg_id. The file name is then delivered to
            // no one.
            if (del == null)
            {
                DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                return;
            }
        }

        private void m_ic_OnGetSiteCheckResultReceviedEvent(object sender, string siteID, int siteCheckResult)
        {
            // Relays one site's check result as an int paired with its site ID.
            if (OnGetSiteCheckResultReceviedEvent != null)
            {
                OnGetSiteCheckResultReceviedEvent(this, siteID, siteCheckResult);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnSiteMapPictureReceivedEvent event
        /// </summary>
        private void m_ic_OnSiteMapPictureReceivedEvent(object sender, string filename, string mapID)
        {
            // Relays a map picture file name with its map ID to all subscribers.
            if (OnSiteMapPictureReceivedEvent != null)
            {
                OnSiteMapPictureReceivedEvent(this, filename, mapID);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnSiteMapAccessCtrlReceivedEvent event
        /// </summary>
        private void m_ic_OnSiteMapAccessCtrlReceivedEvent(object sender, string[] siteMapID, string[] GroupID)
        {
            // Site map IDs and group IDs are forwarded as two separate arrays, unchanged.
            if (OnSiteMapAccessCtrlReceivedEvent != null)
            {
                OnSiteMapAccessCtrlReceivedEvent(this, siteMapID, GroupID);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnUpdateDBSyncErrorEvent event
        /// </summary>
        private void m_ic_OnUpdateDBSyncErrorEvent(object sender, string errorCode)
        {
            // errorCode is a string here and is passed on without parsing.
            if (OnUpdateDBSyncErrorEvent != null)
            {
                OnUpdateDBSyncErrorEvent(this, errorCode);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnStandbyUnitSettingsReceivedEvent event
        /// </summary>
        private void m_ic_OnStandbyUnitSettingsReceivedEvent(object sender, bool isStandbyUnit, bool isActive)
        {
            // Both flags are forwarded together, so subscribers receive the standby setting and
            // the active state in one call.
            if (OnStandbyUnitSettingsReceivedEvent != null)
            {
                OnStandbyUnitSettingsReceivedEvent(this, isStandbyUnit, isActive);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnGetConnectionInfoReceivedEvent event
        /// </summary>
        private void m_ic_OnGetConnectionInfoReceivedEvent(object sender, ArrayList componentList)
        {
            // ArrayList is untyped, so subscribers must cast its items themselves.
            if (OnGetConnectionInfoReceivedEvent != null)
            {
                OnGetConnectionInfoReceivedEvent(this, componentList);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnDefaultSiteMapReceivedEvent event
        /// </summary>
        private void m_ic_OnDefaultSiteMapReceivedEvent(object sender, DataSet ds)
        {
            // Relays the default site map DataSet with this client as sender.
            if (OnDefaultSiteMapReceivedEvent != null)
            {
                OnDefaultSiteMapReceivedEvent(this, ds);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnSiteEventsReceviedEvent event
        /// </summary>
        private void m_ic_OnSiteEventsReceviedEvent(object sender, string siteID, ArrayList eventsList)
        {
            // Relays one site's event list as an untyped ArrayList together with the site ID.
            if (OnSiteEventsReceviedEvent != null)
            {
                OnSiteEventsReceviedEvent(this, siteID, eventsList);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnSiteMapPreviewFileEvent event
        /// </summary>
        private void m_ic_OnSiteMapPreviewFileEvent(object sender, string filename, string mapID)
        {
            // Passes sender through rather than this, unlike the data file relay below.
            if (OnSiteMapPreviewFileEvent != null)
            {
                OnSiteMapPreviewFileEvent(sender, filename, mapID);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnSiteMapDataFileEvent event
        /// </summary>
        private void m_ic_OnSiteMapDataFileEvent(object sender, string filename, string mapID)
        {
            // Relays the map data file name and map ID, with this client as sender.
            if (OnSiteMapDataFileEvent != null)
            {
                OnSiteMapDataFileEvent(this, filename, mapID);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnSiteMapReceivedEvent event
        /// </summary>
        private void m_ic_OnSiteMapReceivedEvent(object sender, SiteMapObj[] ds)
        {
            // Relays the site map array to all subscribers.
            if (OnSiteMapReceivedEvent != null)
            {
                OnSiteMapReceivedEvent(this, ds);
            }
        }

        /// <summary>
        /// Relays a new map id to all subscribers, passing sender through and dropping msg_id. This
        /// reply is broadcast even though it carries a request id.
        /// </summary>
        private void m_ic_OnSiteMapInsertedEvent(object sender, string new_map_id, int msg_id)
        {
            if (OnSiteMapInsertedEvent != null)
            {
                OnSiteMapInsertedEvent(sender, new_map_id);
            }
        }

        /// <summary>
        /// Both counts are forwarded unchanged; no ratio or difference is computed here.
        /// </summary>
        private void m_ic_OnLostSiteCountReceivedEvent(object sender, int lostsite, int allsite)
        {
            if (OnLostSiteCountReceivedEvent != null)
            {
                OnLostSiteCountReceivedEvent(this, lostsite, allsite);
            }
        }

        private void m_ic_OnIncludeDeletedSiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id)
        {
            // Delivers the site array only to the requester of msg_id. Like the other unguarded
            // handlers, it needs OnIncludeDeletedSiteReceivedEvent to have subscribers.
            Delegate[] delList = OnIncludeDeletedSiteReceivedEvent.GetInvocationList();
            Delegate del = null;

            for (int j = 0; j < delList.Length; j++)
            {
                del = (Delegate)m_delegateHash[msg_id];
                if (del == null)
                    break;
                // Only the matching subscriber receives the site objects, and the stored entry is
                // then consumed.
                if (delList[j].Target.Equals(del.Target))
                {
                    // call all registered delegate
                    delList[j].DynamicInvoke(new object[]{this,siteobj});
                    // remove the delegate from the hashtable
                    m_delegateHash.Remove(msg_id);
                    break;
                } 
            }
            if (del == null)
            {
                DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                return;
            }
        }

        /// <summary>
        /// Relays the site check list DataSet to all subscribers.
        /// </summary>
        private void m_ic_OnSiteCheckListReceivedEvent(object sender, DataSet ds)
        {
            if (OnSiteCheckListReceivedEvent != null)
            {
                OnSiteCheckListReceivedEvent(this, ds);
            }
        }

        private void m_ic_OnSiteCheckDataSetEvent(object sender, string cmd, DataSet ds)
        {
            // cmd is forwarded alongside the DataSet without being read here.
            if (OnSiteCheckDataSetEvent != null)
            {
                OnSiteCheckDataSetEvent(this, cmd, ds);
            }
        }

        private void m_ic_OnSiteCheckBroadcastEvent(object sender, SiteCheckObj sitecheckobj)
        {
            // Relays a single site check object as received.
            if (OnSiteCheckBroadcastEvent != null)
            {
                OnSiteCheckBroadcastEvent(this, sitecheckobj);
            }
        }

        private void m_ic_OnSystemInfoReceivedEvent(object sender, SystemInfoObj systemInfo)
        {
            // Relays the system info object to all subscribers with this client as sender.
            if (OnSystemInfoReceivedEvent != null)
            {
                OnSystemInfoReceivedEvent(this, systemInfo);
            }
        }

        private void m_ic_OnTxerBroadcastEventEvent(object sender, TxerBroadcastEventObj bEvtObj)
        {
            // Relays the broadcast event object unchanged.
            if (OnTxerBroadcastEventEvent != null)
            {
                OnTxerBroadcastEventEvent(this, bEvtObj);
            }
        }

        private void m_ic_OnDataByQueryReceivedEvent(object sender, string colString, string[] dataString, int msg_id)
        {
            // Delivers a query result to its requester with colString, dataString and msg_id all
            // forwarded, so the array has four entries. It needs at least one subscriber, since no
            // null check comes first.
            Delegate[] delList = OnDataByQueryReceivedEvent.GetInvocationList();
            Delegate del = null;

            for (int j = 0; j < delList.Length; j++)
            {
                del = (Delegate)m_delegateHash[msg_id];
                if (del == null)
                    break;
                // Matching by Target means only the object that issued this query sees its columns
                // and rows.
                if (delList[j].Target.Equals(del.Target))
                {
                    // call all registered delegate
                    delList[j].DynamicInvoke(new object[]{this,colString, dataString, msg_id});
                    // remove the delegate from the hashtable
                    m_delegateHash.Remove(msg_id);
                    break;
                } 
            }
            // Without a stored delegate the query result is discarded after the warning.
            if (del == null)
            {
                DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                return;
            }
        }

        private void m_ic_OnUpdateSysStatusEvent(object sender)
        {
            // Carries no data beyond the sender.
            if (OnUpdateSysStatusEvent != null)
            {
                OnUpdateSysStatusEvent(this);
            }
        }

        /// <summary>
        /// Returns ICControl.ICVERSION directly, without any call on m_ic.
        /// </summary>
        public string GetVersionString()
        {
            return ICControl.ICVERSION;
        }

        private void m_ic_OnSystemSettingsReceivedEvent(object sender, SystemSettings[] settings)
        {
            // Relays the settings array to all subscribers.
            if (OnSystemSettingsReceivedEvent != null)
            {
                OnSystemSettingsReceivedEvent(this, settings);
            }
        }

        private void m_ic_OnCameraObjLogReceivedEvent(object sender, CameraObj[] images)
        {
            // Relays the camera objects as one array.
            if (OnCameraObjLogReceivedEvent != null)
            {
                OnCameraObjLogReceivedEvent(this, images);
            }
        }

        private void m_ic_OnFileEvent(object sender, string filename)
        {
            // Relays a file name only; the file is not opened here.
            if (OnFileEvent != null)
            {
                OnFileEvent(this, filename);
            }
        }

        private void m_ic_OnReportCountEvent(object sender, int count)
        {
            // Forwards the report count unchanged.
            if (OnReportCountEvent != null)
            {
                OnReportCountEvent(this, count);
            }
        }

        private void m_ic_OnReportEvent(object sender, string filename)
        {
            // Relays a report file name to all subscribers.
            if (OnReportEvent != null)
            {
                OnReportEvent(this, filename);
            }
        }

        private void m_ic_OnNewAlarmImageLogReceivedEvent(object sender, AlarmImage image)
        {
            // Relays a single alarm image as received.
            if (OnNewAlarmImageLogReceivedEvent != null)
            {
                OnNewAlarmImageLogReceivedEvent(this, image);
            }
        }

        /// <summary>
        /// Although this handler receives msg_id, it broadcasts to every subscriber instead of
        /// using m_delegateHash, and msg_id is not forwarded.
        /// </summary>
        private void m_ic_OnAlarmImageLogReceivedEvent(object sender, AlarmImage[] image, int msg_id)
        {
            if (OnAlarmImageLogReceivedEvent != null)
            {
                OnAlarmImageLogReceivedEvent(this, image);
            }
        }

        private void m_ic_OnDataSetEvent(object sender, string cmd, DataSet ds)
        {
            // Relays the DataSet with its cmd string, without reading either.
            if (OnDataSetEvent != null)
            {
                OnDataSetEvent(this, cmd, ds);
            }
        }

        private void m_ic_OnTxerRefreshEvent(object sender)
        {
            // Carries no data beyond the sender.
            if (OnTxerRefreshEvent != null)
            {
                OnTxerRefreshEvent(this);
            }
        }

        private void m_ic_OnTxerErrorEvent(object sender, string site_id, string site_name, short errorCode)
        {
            // errorCode arrives as a short and is forwarded as is, alongside the site's id and
            // name.
            if (OnTxerErrorEvent != null)
            {
                OnTxerErrorEvent(this, site_id, site_name, errorCode);
            }
        }

        private void m_ic_OnTxerReadyEvent(object sender, string server_id, string site_id, string ip, short port)
        {
            // Forwards server id, site id, ip and port as received. The port stays a short, as
            // delivered.
            if (OnTxerReadyEvent != null)
            {
                OnTxerReadyEvent(this, server_id, site_id, ip, port);
            }
        }

        private void m_ic_OnConnectFailEvent(object sender)
        {
            // Carries no data beyond the sender; subscribers handle the failure themselves.
            if (OnConnectFailEvent != null)
            {
                OnConnectFailEvent(this);
            }
        }

        private void m_ic_OnUserInfoReceivedEvent(object sender, UserInfoObj[] users, int msg_id)
        {
            // Broadcasts user info replies with msg_id included, so any filtering by request is
            // left to each subscriber.
            if (OnUserInfoReceivedEvent != null)
            {
                OnUserInfoReceivedEvent(this, users, msg_id);
            }
        }

        private void m_ic_OnAccessCtrlReceivedEvent(object sender, string[] site_ids, string[] group_ids, int msg_id)
        {
            // Broadcasts with msg_id included, like the user info relay, rather than using
            // m_delegateHash.
            if (OnAccessCtrlReceivedEvent != null)
            {
                OnAccessCtrlReceivedEvent(this, site_ids, group_ids, msg_id);
            }
        }

        private void m_ic_OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent(object sender, Dictionary<int, uint> siteSwitchDictionary, int msg_id)
        {
            // Delivers the per-site dictionary and msg_id to the requester only, and needs
            // subscribers on the event because no null check comes first.
            Delegate[] delList = OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent.GetInvocationList();
            Delegate del = null;

            for (int j = 0; j < delList.Length; j++)
            {
                del = (Delegate)m_delegateHash[msg_id];
                if (del == null)
                    break;
                // The dictionary reference goes to the matching subscriber alone; other listeners
                // never receive it.
                if (delList[j].Target.Equals(del.Target))
                {
                    // call all registered delegate
                    delList[j].DynamicInvoke(new object[] { this, siteSwitchDictionary, msg_id });
                    // remove the delegate from the hashtable
                    m_delegateHash.Remove(msg_id);
                    break;
                }
            }
            if (del == null)
            {
                // The warning text here has no msg_id appended, so the log line does not say which
                // request went unanswered.
                DebugLog.WriteWarningLine(this, "shouldn't be null!");
                return;
            }
        }

        private void m_ic_OnGroupReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id)
        {
            // Routes group replies through OnGroupInfoReceivedEvent, whose name differs from this
            // handler's. The requester receives ids, names and msg_id, and the event must have
            // subscribers.
            Delegate[] delList = OnGroupInfoReceivedEvent.GetInvocationList();
            Delegate del = null;

            for (int j = 0; j < delList.Length; j++)
            {
                del = (Delegate)m_delegateHash[msg_id];
                if (del == null)
                    break;
                // The group id and name arrays are forwarded together to the single matching
                // subscriber.
                if (delList[j].Target.Equals(del.Target))
                {
                    // call all registered delegate
                    delList[j].DynamicInvoke(new object[]{this,group_ids,group_names, msg_id});
                    // remove the delegate from the hashtable
                    m_delegateHash.Remove(msg_id);
                    break;
                } 
            }
            if (del == null)
            {
                // As in the dictionary handler above, the warning omits msg_id.
                DebugLog.WriteWarningLine(this, "shouldn't be null!");
                return;
            }
        }

        private void m_ic_OnContactPersonReceivedWithCompany(object sender, ContactPersonObj[] contactpersonobj, string company, int msg_id)
        {
            // Broadcasts the contact list with its company string and msg_id.
            if (OnContactPersonReceivedWithCompanyEvent != null)
            {
                OnContactPersonReceivedWithCompanyEvent(this, contactpersonobj, company, msg_id);
            }
        }

        private void m_ic_OnKeyHolderReceivedEvent(object sender, KeyHolderObj[] keyholderobj, int msg_id)
        {
            // Broadcasts key holder objects with msg_id, leaving request matching to subscribers.
            if (OnKeyHolderReceivedEvent != null)
            {
                OnKeyHolderReceivedEvent(this, keyholderobj, msg_id);
            }
        }

        private void m_ic_OnSiteContactPersonReceivedEvent(object sender, SiteContactPersonObj[] contactpersonobj, int msg_id)
        {
            // Broadcasts site contact objects with msg_id.
            if (OnSiteContactPersonReceivedEvent != null)
            {
                OnSiteContactPersonReceivedEvent(this, contactpersonobj, msg_id);
            }
        }

        /// <summary>
        /// msg_id is dropped, and subscribers receive updated_site_id followed by parameters.
        /// </summary>
        private void m_ic_OnSiteUpdatedEvent(object sender, int msg_id, string updated_site_id, ArrayList parameters)
        {
            if (OnSiteUpdatedEvent != null)
            {
                OnSiteUpdatedEvent(this, updated_site_id, parameters);
            }
        }

        private void m_ic_OnSiteInsertedEvent(object sender, string new_site_id, int msg_id)
        {
            // Relays only the new site id; msg_id is not forwarded.
            if (OnSiteInsertedEvent != null)
            {
                OnSiteInsertedEvent(this, new_site_id);
            }
        }

        private void m_ic_OnContactPersonReceivedEvent(object sender, ContactPersonObj[] contactpersonobj, int msg_id)
        {
            // Broadcasts contact objects with msg_id included.
            if (OnContactPersonReceivedEvent != null)
            {
                OnContactPersonReceivedEvent(this, contactpersonobj, msg_id);
            }
        }

        private void m_ic_OnPatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id)
        {
            // Broadcasts the schedule DataSet with msg_id, using this as sender.
            if (OnPatrolScheduleReceivedEvent != null)
            {
                OnPatrolScheduleReceivedEvent(this, ds, msg_id);
            }
        }

        private void m_ic_OnAllPatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id)
        {
            // Passes sender through rather than this, unlike the single schedule relay above.
            if (OnAllPatrolScheduleReceivedEvent != null)
            {
                OnAllPatrolScheduleReceivedEvent(sender, ds, msg_id);
            }
        }

        private void m_ic_OnSiteMatrixSpotSettingReceivedEvent(object sender, SiteMatrixSpotSettingInfo[] siteMatrixSpotSettings)
        {
            // Relays the spot setting array to all subscribers.
            if (OnSiteMatrixSpotSettingReceivedEvent != null)
            {
                OnSiteMatrixSpotSettingReceivedEvent(this, siteMatrixSpotSettings);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnCameraImageReceivedEvent event
        /// </summary>
        private void m_ic_OnCameraImageReceivedEvent(object sender, CameraObj cam)
        {
            // Relays a single camera object with this client as sender.
            if (OnCameraImageReceivedEvent != null)
            {
                OnCameraImageReceivedEvent(this, cam);
            }
        }

        /// <summary>
        /// The EventHandler to handle m_ic.OnPatrolScheduleIDReceivedEvent event
        /// </summary>
        private void m_ic_OnPatrolScheduleIDReceivedEvent(object sender, string newPatrolScheduleID)
        {
            // Relays the new schedule id as a string, unchanged.
            if (OnPatrolScheduleIDReceivedEvent != null)
            {
                OnPatrolScheduleIDReceivedEvent(this, newPatrolScheduleID);
            }
        }
	}
}
