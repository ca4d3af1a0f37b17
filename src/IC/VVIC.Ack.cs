using System.Collections;
using GarraRex;

namespace IC
{
    public partial class VVIC : ICControl
    {
        /// <summary>
        /// Turns the acknowledgements of the login, site, video view tree, recorder, site map and
        /// reference image requests into this control's events.
        /// A refused login carries only userlogin=false and is reported through OnResultError as
        /// eAUTHENTICATION_FAILED.
        /// </summary>
        private void m_vvresProcessor_OnAckEvent(object sender, string ackCommand, ArrayList parameters, int msg_id)
        {
            switch (ackCommand)
            {
                case "ackuserlogin":
                    string userID = GetAckParameter(parameters, "User_ID");
                    if (userID == null)
                    {
                        if (OnResultError != null)
                            OnResultError(this, ((int)ReturnCode.eAUTHENTICATION_FAILED).ToString());
                    }
                    else if (OnUserLoginEvent != null)
                    {
                        OnUserLoginEvent(this, userID, GetAckParameter(parameters, "Group_ID"));
                    }
                    break;
                case "ackinsertSite":
                    if (OnSiteInsertedEvent != null)
                        OnSiteInsertedEvent(this, GetAckParameter(parameters, "Site_ID"), msg_id);
                    break;
                case "ackupdateSite":
                    if (OnSiteUpdatedEvent != null)
                        OnSiteUpdatedEvent(this, msg_id, GetAckParameter(parameters, "Site_ID"), parameters);
                    break;
                case "ackdeleteSite":
                    if (OnDeleteSiteReceivedEvent != null)
                        OnDeleteSiteReceivedEvent(this, GetAckParameter(parameters, "Site_ID"));
                    break;
                case "ackgetNothing":
                    if (OnGetNothingEvent != null)
                        OnGetNothingEvent(this, msg_id);
                    break;
                case "ackaddGTreeNode":
                case "ackaddMyTreeNode":
                    // A new connection profile or folder: its node ID, in the group's tree or the user's own.
                    if (OnVideoViewInsertEvent != null)
                        OnVideoViewInsertEvent(this, GetAckParameter(parameters, "Node_ID"), VideoViewXml.VideoViewStyles.Style.NONE, ackCommand == "ackaddGTreeNode");
                    break;
                case "ackReqGViewFile":
                    // A connection profile's layout file, which the local database keeps at the node's file path.
                    GarraRex.Objects.VideoViewNode node = new GarraRex.Objects.VideoViewNode();
                    node.readCmsMsg(parameters);
                    if (OnVideoViewXMLFileReceivedEvent != null)
                        OnVideoViewXMLFileReceivedEvent(this, System.IO.File.Exists(node.filePath) ? node.filePath : string.Empty, node.ID, msg_id);
                    break;
                case "ackupdateSysSet":
                    if (OnSystemSettingsUpdatedEvent != null)
                        OnSystemSettingsUpdatedEvent(this);
                    break;
                // the recorders and their recording settings and templates
                case "ackaddNXR":
                    if (OnNXRInsertEvent != null)
                        OnNXRInsertEvent(this, GetAckParameter(parameters, "NXR_ID"), GetAckParameter(parameters, "NXRName"));
                    break;
                case "ackUpNXR":
                    if (OnNXRUpdatedAck != null)
                        OnNXRUpdatedAck(this);
                    break;
                case "ackdeleNXR":
                    if (OnNXRDeletedAck != null)
                        OnNXRDeletedAck(this);
                    break;
                case "ackaddNXRRecInfo":
                    if (OnInsertNXRSiteRecordingInfoAckEvent != null)
                        OnInsertNXRSiteRecordingInfoAckEvent(this, IsAckSuccess(parameters, "nxrSiteSAck"), msg_id);
                    break;
                case "ackupNXRRecInfo":
                    if (OnUpdateNXRSiteRecordingInfoAckEvent != null)
                        OnUpdateNXRSiteRecordingInfoAckEvent(this, IsAckSuccess(parameters, "nxrSiteSAck"), msg_id);
                    break;
                case "ackdelNXRRecInfo":
                    if (OnDeleteNXRSiteRecordingInfoAckEvent != null)
                        OnDeleteNXRSiteRecordingInfoAckEvent(this, IsAckSuccess(parameters, "nxrSiteSAck"), msg_id);
                    break;
                case "ackdelANXRRecInfo":
                    if (OnDeleteAllNXRSiteRecordingInfoAckEvent != null)
                        OnDeleteAllNXRSiteRecordingInfoAckEvent(this, IsAckSuccess(parameters, "nxrSiteSAck"), msg_id);
                    break;
                case "ackaddNXRTp":
                    if (OnInsertNXRRecordingTemplateInfoAckEvent != null)
                        OnInsertNXRRecordingTemplateInfoAckEvent(this, IsAckSuccess(parameters, "nxrTpAck"), msg_id);
                    break;
                case "ackupNXRTp":
                    if (OnUpdateNXRRecordingTemplateInfoAckEvent != null)
                        OnUpdateNXRRecordingTemplateInfoAckEvent(this, IsAckSuccess(parameters, "nxrTpAck"), msg_id);
                    break;
                case "ackdelNXRTp":
                    if (OnDeleteNXRRecordingTemplateInfoAckEvent != null)
                        OnDeleteNXRRecordingTemplateInfoAckEvent(this, IsAckSuccess(parameters, "nxrTpAck"), msg_id);
                    break;
                case "ackdelANXRTp":
                    if (OnDeleteAllNXRRecordingTemplateInfoAckEvent != null)
                        OnDeleteAllNXRRecordingTemplateInfoAckEvent(this, IsAckSuccess(parameters, "nxrTpAck"), msg_id);
                    break;
                // the site maps: the new map's ID (eight digits, as the maps' folders are named), and
                // the picture, preview and data file of a map (see SiteMapFile)
                case "ackaddMap":
                    if (OnSiteMapInsertedEvent != null)
                        OnSiteMapInsertedEvent(this, SiteMapOf(parameters).mapID.PadLeft(8, '0'), msg_id);
                    break;
                case "ackGeBitmap":
                {
                    GarraRex.Objects.SiteMapObj map = SiteMapOf(parameters);
                    if (OnSiteMapPictureReceivedEvent != null)
                        OnSiteMapPictureReceivedEvent(this, SiteMapFile(map.mapID, map.pictureFileName), map.mapID);
                    break;
                }
                case "ackGetPre":
                {
                    GarraRex.Objects.SiteMapObj map = SiteMapOf(parameters);
                    if (OnSiteMapPreviewFileEvent != null)
                        OnSiteMapPreviewFileEvent(this, SiteMapFile(map.mapID, map.previewFileName), map.mapID);
                    break;
                }
                case "ackgetDataFile":
                {
                    GarraRex.Objects.SiteMapObj map = SiteMapOf(parameters);
                    if (OnSiteMapDataFileEvent != null)
                        OnSiteMapDataFileEvent(this, SiteMapFile(map.mapID, map.dataFileName), map.mapID);
                    break;
                }
                case "ackupSiACamaIm":
                    // a camera's reference image saved: the image info the request sent, which the
                    // acknowledgement echoes, and its Result
                    if (OnUpdateSiteACameraImageEvent != null)
                        OnUpdateSiteACameraImageEvent(new GarraRex.Objects.SiteCameraImageInfo(parameters), GetAckParameter(parameters, "Result") == true.ToString(), msg_id);
                    break;
            }
        }

        /// <summary>
        /// The request processor answers a recording info or template request with its result code:
        /// negative for an error.
        /// </summary>
        private static bool IsAckSuccess(ArrayList parameters, string name)
        {
            int result;
            return int.TryParse(GetAckParameter(parameters, name), out result) && result >= 0;
        }

        /// <summary>
        /// The value of the first parameter of that name, or null when the acknowledgement has none.
        /// </summary>
        private static string GetAckParameter(ArrayList parameters, string name)
        {
            foreach (CmsMsg.Parameter parameter in parameters)
            {
                if (parameter.name == name)
                    return parameter.value;
            }
            return null;
        }
    }
}
