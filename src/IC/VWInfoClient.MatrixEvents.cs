/*
 * Declares, on the partial VWInfoClient class, a delegate type and a matching public event for
 * each kind of matrix, video view, broadcast, camera name, bookmark and NXR message the client can
 * report. Nothing here raises the events, so this part sets no order among them. Each event is
 * null until a handler is added with +=, so invoking one directly with no subscribers throws a
 * NullReferenceException. Every delegate takes the sender first, then the message fields.
 */
using System;
using IC;
using System.Data.SqlServerCe;

namespace IC
{
    public partial class VWInfoClient
    {
        #region events

        #region matrix and video view events

        /// <summary>
        /// Hands subscribers the whole set of matrices at once as a MatrixInfo array, rather than
        /// one event per matrix.
        /// </summary>
        public delegate void AllSiteMatrixReceivedEvent(Object sender, MatrixInfo[] allMatrix);
        public event AllSiteMatrixReceivedEvent OnAllSiteMatrixReceivedEvent;

        /// <summary>
        /// Carries two separate counts, iCount and iAdminDefinedCount, in a single notification.
        /// </summary>
        public delegate void SiteMatrixCountReceivedEvent(Object sender, int iCount, int iAdminDefinedCount);
        public event SiteMatrixCountReceivedEvent OnSiteMatrixCountReceivedEvent;

        public delegate void MatrixVideoViewReceivedEvent(Object sender, string sMatrixVideoViewArrangement);
        public event MatrixVideoViewReceivedEvent OnMatrixVideoViewReceivedEvent;      

        /// <summary>
        /// The add, update, get and sync acknowledgements pair an ErrorCode with an XML string;
        /// handlers should check eErrCode before using the XML.
        /// </summary>
        public delegate void AddSiteMatrixAckReceivedEvent(Object sender, ErrorCode eErrCode, string szAddedMatrixXML);
        public event AddSiteMatrixAckReceivedEvent OnAddSiteMatrixAckReceivedEvent;

        /// <summary>
        /// Delete acknowledgements carry only the ErrorCode, with no XML payload.
        /// </summary>
        public delegate void DeleteSiteMatrixAckReceivedEvent(Object sender, ErrorCode eErrCode);
        public event DeleteSiteMatrixAckReceivedEvent OnDeleteSiteMatrixAckReceivedEvent;

        public delegate void UpdateSiteMatrixAckReceivedEvent(Object sender, ErrorCode eErrCode,  string szUpdatedMatrixXML);
        public event UpdateSiteMatrixAckReceivedEvent OnUpdateSiteMatrixAckReceivedEvent;

        public delegate void GetSiteMatrixAckReceivedEvent(Object sender, ErrorCode eErrCode, string szMatrixXML);
        public event GetSiteMatrixAckReceivedEvent OnGetSiteMatrixAckReceivedEvent;

        /// <summary>
        /// The video view add acknowledgement returns a spot-setting XML string, not a matrix XML
        /// string.
        /// </summary>
        public delegate void AddMatrixVideoViewAckReceivedEvent(Object sender, ErrorCode eErrCode, string szResponseSpotSettingXML);
        public event AddMatrixVideoViewAckReceivedEvent OnAddMatrixVideoViewAckReceivedEvent;

        public delegate void DeleteMatrixVideoViewAckReceivedEvent(Object sender, ErrorCode eErrCode);
        public event DeleteMatrixVideoViewAckReceivedEvent OnDeleteMatrixVideoViewAckReceivedEvent;

        public delegate void UpdateMatrixVideoViewAckReceivedEvent(Object sender, ErrorCode eErrCode, string szResponseSpotSettingXML);
        public event UpdateMatrixVideoViewAckReceivedEvent OnUpdateMatrixVideoViewAckReceivedEvent;

        /// <summary>
        /// The duplicate-name check reports its outcome only through eErrCode.
        /// </summary>
        public delegate void CheckIsNotDuplicatedNameReceivedEvent(Object sender, ErrorCode eErrCode);
        public event CheckIsNotDuplicatedNameReceivedEvent OnCheckIsNotDuplicatedNameReceivedEvent;

        public delegate void SyncSiteMatrixAckReceivedEvent(Object sender, ErrorCode eErrCode, string szMatrixXML);
        public event SyncSiteMatrixAckReceivedEvent OnSyncSiteMatrixAckReceivedEvent;

        /// <summary>
        /// Carries a schedule string, a string of matrix IDs to delete and an int index,
        /// iCompletedIndex.
        /// </summary>
        public delegate void MatrixVideoViewXMLFileReceivedEvent(Object sender, string sVideoPatrolSchedule, string szToBeDeletedMatrixIDs, int iCompletedIndex);
        public event MatrixVideoViewXMLFileReceivedEvent OnMatrixVideoViewXMLFileReceivedEvent;

        public delegate void FullScreenModeBroadcastMsgReceivedEvent(Object sender, string sMsg);
        public event FullScreenModeBroadcastMsgReceivedEvent OnFullScreenModeBroadcastMsgReceivedEvent;

        public delegate void PatrolScheduleBroadcastMsgReceivedEvent(Object sender, string sMsg);
        public event PatrolScheduleBroadcastMsgReceivedEvent OnPatrolScheduleBroadcastMsgReceivedEvent;

        /// <summary>
        /// The only event here that passes nothing but the sender.
        /// </summary>
        public delegate void XMLUpdatedBroadcastReceivedEvent(Object sender);
        public event XMLUpdatedBroadcastReceivedEvent OnXMLUpdatedBroadcastReceivedEvent;

        public delegate void ReferencePicBroadcastMsgReceivedEvent(Object sender, string sMsg);
        public event ReferencePicBroadcastMsgReceivedEvent OnReferencePicBroadcastMsgReceivedEvent;

        public delegate void SiteMatrixSpotAssociationMsgReceivedEvent(Object sender, string sMsg);
        public event SiteMatrixSpotAssociationMsgReceivedEvent OnSiteMatrixSpotAssociationMsgReceivedEvent;

        /// <summary>
        /// Reports a change to one spot and camera within a matrix, with IDs, names and the site
        /// matrix arrangement string. eItemID is declared as int, not as ErrorCode.
        /// </summary>
        public delegate void SiteMatrixUpdatedEvent(Object sender, int eItemID, int iSiteID, int iMatrixID, int iSpotID, string sSpotName, int iCameraID, string sCameraName, string szSiteMatrixArrangement);
        public event SiteMatrixUpdatedEvent OnSiteMatrixUpdatedEvent;

        /// <summary>
        /// Pairs an ErrorCode with a CamNameLst array.
        /// </summary>
        public delegate void CameraNameListReceivedEvent(Object sender, ErrorCode eErrCode, CamNameLst[] camNameList);
        public event CameraNameListReceivedEvent OnCameraNameListReceivedEvent;

        /// <summary>
        /// Like the two NXR events below, passes a message string with a separate sOption string.
        /// </summary>
        public delegate void BookMarkReceivedEvent(Object sender, string sBookMarkMgr,  string sOption);
        public event BookMarkReceivedEvent OnBookMarkReceivedEvent;                

        /// <summary>
        /// The first string parameter is named sMgsg.
        /// </summary>
        public delegate void NXRReceivedEvent(Object sender, string sMgsg, string sOption);
        public event NXRReceivedEvent OnNXRReceivedEvent;

        public delegate void NXRRecSettingReceivedEvent(Object sender, string sMsg, string sOption);
        public event NXRRecSettingReceivedEvent OnNXRRecSettingReceivedEvent;

        #endregion

        #endregion
    }
}
