/*
 * Declares delegate signatures, enums and two events for the playback log control, fixing the
 * argument lists used for its log navigation, search, thumbnail, face detection, backup and
 * display notifications. Only PlaybackMenuPageRefreshRequested and onShowWaitingImage are events
 * here; each other delegate is only a type until a field or event of that type is declared.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelroNo;
using LangTranslationLib;
using CommonClass;

namespace VV
{
    public partial class PlaybackLogCtrl : UserControl
    {
        #region Delegates and Events
        public delegate void FaceDetectionFunctionBarBackClickedEvent();

        public delegate void CamSelectionChangedEvent(int selectedIndex);

        public delegate void ChangeLogDisplayModeEvent(int mode);

        public delegate void MultiCamModeChangedEvent(bool isMultiCamMode);

        public delegate void MultiCamSelectionChangedEvent();

        public delegate void GoToLogStartEvent();

        /// <summary>
        /// showInMiddle is a flag passed along with the target time; handlers decide what it
        /// changes.
        /// </summary>
        public delegate void GoToLogDateTimeEvent(DateTime selectedDateTime, bool showInMiddle);

        public delegate void GoToLogPreviousEvent();

        public delegate void GoToLogNextEvent();

        public delegate void GoToLogEndEvent();

        /// <summary>
        /// Carries the start time, whether nothing was selected, and an int camera mask.
        /// </summary>
        public delegate void PlaybackSelectedDateTimeEvent(DateTime playbackStartDateTime, bool noSelection, int searchCamMask);

        public delegate void BackupVideoEvent();

        public delegate void BackupSelectedDateTimeEvent(DateTime playbackStartDateTime);

        /// <summary>
        /// Passes its own sender plus the chosen disk index.
        /// </summary>
        public delegate void DuplicatedRecSelectionChangedEvent(object sender, int selectedDiskIdx);

        public delegate void BookmarkClickedEvent(string bookmarkListString);

        public delegate void ChangeThumbnailToMinEvent(DateTime selectedDateTime, int minDiff);

        public delegate void LogZoomInEvent();

        public delegate void LogZoomOutEvent();

        public delegate void MouseRightClickEvent(int x, int y);

        public delegate void SaveProductionReportEvent(int camIndex, string testerName, string remark, bool isPass);

        public delegate void ChangeSelectedDateTimeEvent(DateTime newDateTime);

        public delegate void CloseRecordingLogEvent();

        public delegate void SelectedTnSearchCamIndexChangedEvent(int selectedTnSearchCamIndex);

        public delegate void TnSearchModeRangeChangedEvent(int startIndex, int endIndex);

        /// <summary>
        /// Identifies a face image by time, camera number and an unsigned face id.
        /// </summary>
        public delegate void TnFaceDetectionImageSearchModeChangedEvent(DateTime selectedDateTime, int camNum, uint faceId);

        public delegate void HideShowSiteSelectionEvent(bool isHide);

        public delegate void SectionChangedEvent(int sectionIndex);

        /// <summary>
        /// Raised before a log page is asked for again (page keys and the reload button), and
        /// before a log load the host may show a waiting image for; the argument is the page or
        /// image index, 0 here.
        /// </summary>
        public delegate void PlaybackMenuPageRefreshRequestedEvent(int pageIndex);
        public event PlaybackMenuPageRefreshRequestedEvent PlaybackMenuPageRefreshRequested;
        public delegate void ShowWaitingImageEvent(int imageIndex);
        public event ShowWaitingImageEvent onShowWaitingImage;

        public delegate void ThumnailModeChangedEvent(ReqThumbnailModes mode);


        // TN Mode
        public enum ReqThumbnailModes
        {
            /// <summary>
            /// Set to 0 explicitly, so the later members take 1, 2 and 3 in order.
            /// </summary>
            AllThumbnailModes = 0,
            ThumbnailSearchMode,
            FaceDetectionImageSingleMode,
            FaceDetectionImageRangeMode
        }

        /// <summary>
        /// Returns an array of images rather than raising a notification.
        /// </summary>
        public delegate System.Drawing.Image[] GetPreviewImageDel();

        public delegate void SearchStartPlayBack(object sender, DateTime startDateTime, int camIndex, bool isNXR);


        /// <summary>
        /// Handlers report back through the ref isSuccess; with several subscribers the same
        /// variable passes through each, so the caller sees the value left by the last one.
        /// </summary>
        public delegate void SearchStartEvent(object sender, SDKContainer.SearchDataInfoTypes searchDataInfoType, DateTime startDateTime, DateTime stopDateTime,
                                        string keyword, ulong camNum, SDKContainer.SearchComPortDataOptions searchFilterOption, string data, ref bool isSuccess);

        /// <summary>
        /// Two values, PlaybackLog as 0 and PlaybackVideo as 1.
        /// </summary>
        public enum PlaybackDisplayMode
        {
            PlaybackLog,
            PlaybackVideo
        }

        /// <summary>
        /// Eight members numbered 0 to 7 in the order written.
        /// </summary>
        public enum OnScreenIcon 
        {
            Bookmark, 
            Alarm, 
            AlarmTamper, 
            Motion, 
            VideoLoss, 
            SystemTamper, 
            PowerFailure, 
            NetworkLoss
        };

        #endregion

        #region Member Variables
        /// <summary>
        /// Delegate types for setter calls carrying mode, section, thumbnail and face detection
        /// data.
        /// </summary>
        public delegate void SetPlaybackDisplayModeDel(PlaybackDisplayMode mode);
        public delegate void SetLogDisplayModeDel(int mode);

        public delegate void SetCurrentSelectedNXRSectionDel(int index);
        public delegate void SetPlaybackThumbnailDel(ushort camNum, Image image, DateTime camDateTime, String camName);
        public delegate void SetPlaybackThumbnailForSearchModeDel(ushort camNum, Image image, DateTime camDateTime, String camName, int dateTimeIdx);
        /// <summary>
        /// Same parameters as SetFaceDetectionImageIdxDel below except that idx is an int here and
        /// a ushort there.
        /// </summary>
        public delegate void SetFaceDetectionImageDel(int idx, ushort camNum, Image image, DateTime camDateTime, uint faceId);
        public delegate void SetFaceDetectionImageIdxDel(ushort idx, ushort camNum, Image image, DateTime camDateTime, uint faceId);
        #endregion
    }
}
