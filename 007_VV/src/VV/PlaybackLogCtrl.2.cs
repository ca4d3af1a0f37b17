using CommonClass;
using System.Windows.Forms;
using CalroZa;
using LanreTia;

namespace VV
{
    public partial class PlaybackLogCtrl : UserControl
    {
        /// <summary>
        /// Each event here has explicit accessors that forward to a delegate field, so subscribers
        /// are combined and raised as one multicast delegate; a handler added twice is called
        /// twice.
        /// </summary>
        public event ChangeSelectedDateTimeEvent OnChangeSelectedDateTimeEvent
        {
            add { ov += value; }
            // Removing a handler that was never added leaves the field unchanged, and removing the
            // last one sets the field to null, so any raise must allow for no subscribers.
            remove { ov -= value; }
        }

        /// <summary>
        /// Raised when the back button on the face-detection function bar is clicked, letting the
        /// host leave that search mode.
        /// </summary>
        public event FaceDetectionFunctionBarBackClickedEvent OnFaceDetectionFunctionBarBackClickedEvent
        {
            add { ow += value; }
            remove { ow -= value; }
        }

        /// <summary>
        /// Playback and backup each have their own event for the selected date and time, so a host
        /// can subscribe to one without the other.
        /// </summary>
        public event PlaybackSelectedDateTimeEvent OnPlaybackSelectedDateTimeEvent
        {
            add { ox += value; }
            remove { ox -= value; }
        }

        public event BackupSelectedDateTimeEvent OnBackupSelectedDateTimeEvent
        {
            add { oy += value; }
            remove { oy -= value; }
        }

        public event MouseRightClickEvent OnMouseRightClickEvent
        {
            add { oz += value; }
            remove { oz -= value; }
        }

        public event BookmarkClickedEvent OnBookmarkClickedEvent
        {
            add { pb += value; }
            remove { pb -= value; }
        }

        public event GoToLogDateTimeEvent OnGoToLogDateTimeEvent
        {
            add { pd += value; }
            remove { pd -= value; }
        }

        public event TnSearchModeRangeChangedEvent OnTnSearchModeRangeChangedEvent
        {
            add { pf += value; }
            remove { pf -= value; }
        }

        public event TnFaceDetectionImageSearchModeChangedEvent OnTnFaceDetectionImageSearchModeChangedEvent
        {
            add { pg += value; }
            remove { pg -= value; }
        }

        public event GoToLogStartEvent OnGoToLogStartEvent
        {
            add { ph += value; }
            remove { ph -= value; }
        }

        public event GoToLogEndEvent OnGoToLogEndEvent
        {
            add { pi += value; }
            remove { pi -= value; }
        }

        public event LogZoomOutEvent OnLogZoomOutEvent
        {
            add { pj += value; }
            remove { pj -= value; }
        }

        public event LogZoomInEvent OnLogZoomInEvent
        {
            add { pk += value; }
            remove { pk -= value; }
        }

        public event GoToLogPreviousEvent OnGoToLogPreviousEvent
        {
            add { pl += value; }
            remove { pl -= value; }
        }

        public event GoToLogNextEvent OnGoToLogNextEvent
        {
            add { pm += value; }
            remove { pm -= value; }
        }

        /// <summary>
        /// Section, single-camera and multi-camera changes are separate events; a host that tracks
        /// the camera selection should subscribe to all that apply.
        /// </summary>
        public event SectionChangedEvent OnSectionChangedEvent
        {
            add { pn += value; }
            remove { pn -= value; }
        }

        public event CamSelectionChangedEvent OnCamSelectionChangedEvent
        {
            add { po += value; }
            remove { po -= value; }
        }

        public event CloseRecordingLogEvent OnCloseRecordingLogEvent
        {
            add { pq += value; }
            remove { pq -= value; }
        }

        public event BackupVideoEvent OnBackupVideoEvent
        {
            add { pr += value; }
            remove { pr -= value; }
        }

        public event MultiCamSelectionChangedEvent OnMultiCamSelectionChangedEvent
        {
            add { ps += value; }
            remove { ps -= value; }
        }

        public event MultiCamModeChangedEvent OnMultiCamModeChangedEvent
        {
            add { pt += value; }
            remove { pt -= value; }
        }

        public event SearchStartEvent OnSearchStartEvent
        {
            add { pu += value; }
            remove { pu -= value; }
        }

        /// <summary>
        /// The delegate type is named without the usual Event suffix, and the event name matches
        /// it.
        /// </summary>
        public event SearchStartPlayBack OnSearchStartPlayBack
        {
            add { pv += value; }
            remove { pv -= value; }
        }

        /// <summary>
        /// Thumnail is spelt this way in both the event and its delegate type, so renaming either
        /// changes the public interface.
        /// </summary>
        public event ThumnailModeChangedEvent OnThumnailModeChangedEvent
        {
            add { pw += value; }
            remove { pw -= value; }
        }
    }
}
