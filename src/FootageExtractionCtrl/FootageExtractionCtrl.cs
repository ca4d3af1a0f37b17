/*
 * Holds the state of a user control for setting up and running video footage extractions:
 * date-time formats, size and length limits, and the default storage folder name. It also declares
 * the designer-created child controls: path selection, extraction mode, per-camera check boxes,
 * start and end date-time pickers, output format options and an extraction list. Null-initialised
 * delegate fields hold handlers for schedule and extraction lifecycle events. Further fields track
 * camera access rights, supported features, the next-schedule timer, the current site and the form
 * status. Dispose releases the designer component container before handing off to the base
 * control.
 */
using System.ComponentModel;
using System.Windows.Forms;

using GlacialComponents.Controls;

using GarraRex.Objects;

namespace FootageExtractionCtrl
{
    public partial class FootageExtractionCtrl : System.Windows.Forms.UserControl
    {
        #region " Constants "

        /// <summary>
        /// Display format for date-times to the second; the next constant is the same pattern cut
        /// at minutes, for inputs that only carry hour and minute.
        /// </summary>
        private const string DEFAULT_DATE_TIME_STRING_FORMAT_WITH_SECOND = "dd/MM/yyyy HH:mm:ss";
        private const string DEFAULT_DATE_TIME_STRING_FORMAT_WITHOUT_SECOND = "dd/MM/yyyy HH:mm";
        /// <summary>
        /// Has no slashes, colons or spaces, so it can be embedded in a Windows file name, where
        /// '/' and ':' are not allowed.
        /// </summary>
        private const string DEFAULT_DATE_TIME_STRING_FORAMT_FOR_FILE_NAME = "ddMMyyyyHHmmss";
        /// <summary>
        /// Year-first with zero padding, so sorting these strings as plain text also sorts them in
        /// time order.
        /// </summary>
        private const string DEFAULT_DATE_TIME_STRING_FORMAT_FOR_CURRENT_EXTRACTION_DATE_TIME = "yyyyMMdd_HHmmss";

		/// <summary>
		/// Size limits in megabytes; uint keeps them from being negative, and the quick mode has
		/// its own smaller limit.
		/// </summary>
		private const uint DEFAULT_MAX_EXTRACTION_SIZE_IN_MB = 4700;
        private const uint DEFAULT_MAX_EXTRACTION_SIZE_FOR_QUICK_MODE_IN_MB = 650;
        private const int DEFAULT_MAX_EXTRACTION_LEN_IN_MIN = 1440; // 24 hours (from 00:00:00 to 23:59:59)
        /// <summary>
        /// Limit counted in whole days, separate from the minute-based length limit above.
        /// </summary>
        private const int DEFAULT_MAX_EXTRACTION_END_DATE_TIME_IN_DAY = 1;

        /// <summary>
        /// Folder name only, not a full path.
        /// </summary>
        private const string DEFAULT_FOOTAGE_EXTRACTION_STORAGE_FOLDER_NAME = "FootageExtraction";
        #endregion

        #region " Designer Controls "

        /// <summary>
        /// Designer container that Dispose releases; it stays null when the designer added no
        /// components that need it.
        /// </summary>
        private IContainer components = null;

        private TableLayoutPanel tableLayoutPanelButtom;
        private GroupBox groupBoxExtractionSelectionInfo;
        private Label label1;
        private Button btnSelectExtractionPath;
        private TextBox textBoxExtractionPath;
        private Label label3;
        private RadioButton radioButtonModeQuick;
        private RadioButton radioButtonModeSelectedCam;
        private RadioButton radioButtonModeAllCam;
        private Label label2;
        private Label label4;
        private MonthCalendar monthCalendarStartDate;
        private Button btnCamSelectionAll;
        /// <summary>
        /// One field per camera check box, numbered 1 to 64 but not declared in numeric order, so
        /// code should not rely on field order to map boxes to cameras.
        /// </summary>
        private CheckBox checkBoxCam16;
        private CheckBox checkBoxCam15;
        private CheckBox checkBoxCam14;
        private CheckBox checkBoxCam13;
        private CheckBox checkBoxCam12;
        private CheckBox checkBoxCam11;
        private CheckBox checkBoxCam10;
        private CheckBox checkBoxCam9;
        private CheckBox checkBoxCam8;
        private CheckBox checkBoxCam7;
        private CheckBox checkBoxCam6;
        private CheckBox checkBoxCam5;
        private CheckBox checkBoxCam4;
        private CheckBox checkBoxCam3;
        private CheckBox checkBoxCam2;
        private CheckBox checkBoxCam1;
        private Label label5;
        private Panel panelCamSelection;
        private NumericUpDown numericUpDownStartTimeMin;
        private Label label6;
        private NumericUpDown numericUpDownStartTimeHour;
        private Button btnStartTimeRecStartTime;
        private Button BtnStartTimeCurrentHour;
        private CheckBox checkBoxEnablePasswordProtection;
        private Label label7;
        private TabControl tabControlEndDateTimeSelection;
        private TabPage tabPageEndDateTimePeriodLength;
        private TabPage tabPageEndDateTimeSelectionEndTime;
        private TabPage tabPageEndDateTimeMemorySize;
        private Label label8;
        private NumericUpDown numericUpDownPeriodLength;
        private Label label9;
        private Label label11;
        private DateTimePicker dateTimePickerEndDateTimeDate;
        private Label label13;
        private Label label14;
        private NumericUpDown numericUpDownMemorySize;
        private TextBox textBoxEstimatedSize;
        private Label label15;
        private TextBox textBoxEstimatedEndDateTime;
        private Label label16;
        private GroupBox groupBoxExtractionList;
        private GlacialList glacialListExtractionList;
        private Panel panelControl;
        private Button btnAddToList;
        private Button btnRemoveFromList;
        private Button btnClearList;
        private Button btnStartExtraction;
        private Button btnCancelExtraction;
        private FolderBrowserDialog folderBrowserDialogExtractionPath;
        private Label lblExtractionPathFreeSpace;
        private Label lblMaxExtractionSize;
        private Label lblOutputFormat;
        private RadioButton radioButtonAviFormat;
        private RadioButton radioButtonGarraRexFormat;
        private Label label12;
        private Panel panel2;
        private Panel panelOutputFormat;
        private Label lblSingleCamName;
        private Label lblDuplicatedRecDisk;
        private ComboBox comboBoxDuplicatedRecordingLog;
        private Panel panelQuickModeOption;
        private Label label17;
        private Label label10;
        private NumericUpDown numericUpDownQuickModeFrameInSecond;
        private CheckBox checkBoxCam64;
        private CheckBox checkBoxCam63;
        private CheckBox checkBoxCam62;
        private CheckBox checkBoxCam61;
        private CheckBox checkBoxCam60;
        private CheckBox checkBoxCam59;
        private CheckBox checkBoxCam58;
        private CheckBox checkBoxCam57;
        private CheckBox checkBoxCam56;
        private CheckBox checkBoxCam55;
        private CheckBox checkBoxCam54;
        private CheckBox checkBoxCam53;
        private CheckBox checkBoxCam52;
        private CheckBox checkBoxCam51;
        private CheckBox checkBoxCam50;
        private CheckBox checkBoxCam49;
        private CheckBox checkBoxCam48;
        private CheckBox checkBoxCam47;
        private CheckBox checkBoxCam46;
        private CheckBox checkBoxCam45;
        private CheckBox checkBoxCam44;
        private CheckBox checkBoxCam43;
        private CheckBox checkBoxCam42;
        private CheckBox checkBoxCam41;
        private CheckBox checkBoxCam40;
        private CheckBox checkBoxCam39;
        private CheckBox checkBoxCam38;
        private CheckBox checkBoxCam37;
        private CheckBox checkBoxCam36;
        private CheckBox checkBoxCam35;
        private CheckBox checkBoxCam34;
        private CheckBox checkBoxCam33;
        private CheckBox checkBoxCam32;
        private CheckBox checkBoxCam31;
        private CheckBox checkBoxCam30;
        private CheckBox checkBoxCam29;
        private CheckBox checkBoxCam28;
        private CheckBox checkBoxCam27;
        private CheckBox checkBoxCam17;
        private CheckBox checkBoxCam18;
        private CheckBox checkBoxCam19;
        private CheckBox checkBoxCam20;
        private CheckBox checkBoxCam21;
        private CheckBox checkBoxCam22;
        private CheckBox checkBoxCam23;
        private CheckBox checkBoxCam24;
        private CheckBox checkBoxCam25;
        private CheckBox checkBoxCam26;
        #endregion

        #region " Data Members, Fields "

        #region " Events "

        /// <summary>
        /// Every handler field starts null; invoking a delegate while it is null throws
        /// NullReferenceException, so raising any of these events needs a null check first.
        /// </summary>
        private AddScheduleEvent m_onAddSchedule = null;
    	private RemovedScheduleEvent m_onRemoveSchedule = null;
    	private FootageExtractionStoppedEvent m_onFootageExtractionStopped = null;
    	private FootageExtractionFinishedEvent m_onFootageExtractionFinished = null;
    	private FootageExtractionStartedEvent m_onFootageExtractionStarted = null;
    	private FootageExtractionPausedEvent m_onFootageExtractionPaused = null;
    	private FootageExtractionResumedEvent m_onFootageExtractionResumed = null;
    	private FootageExtractionCancelledEvent m_onFootageExtractionCancelled = null;
    	private FootageExtractionErrorEvent m_onFootageExtractionError = null;
        private CloseEvent m_onFootageExtractionClose = null;
        #endregion

        /// <summary>
        /// Per-camera state kept as parallel arrays; m_maxNumOfCam, taken from the project-wide
        /// camera count, is the natural bound when looping over them.
        /// </summary>
        private bool[] m_camAccessRight;
        private int m_maxNumOfCam = ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM;
        private CheckBox[] m_camCheckBoxList;

        FootageExtractionManager m_footageExtractionManager = null;

        private bool m_isEnabledPasswordProtection = false;
        private bool m_isSuppotPasswordProtection = false;
        private bool m_isSupportResume = false;
        private bool m_isSupportQuickModeFrameInSecondOption = false;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread unless SynchronizingObject is
        /// set, so touching controls from its handler needs marshalling to the UI thread.
        /// </summary>
        private System.Timers.Timer m_nextScheduleStartTimer = null;
        private SiteObj m_currentSiteObj = null;
        /// <summary>
        /// Starts as StatusNotAvailable until the form's state is first set.
        /// </summary>
        private FootageExtractionFormStatus m_currentFootageExtractionFormStatus = FootageExtractionFormStatus.StatusNotAvailable;

        /// <summary>
        /// Starts at -1, below any valid list index, marking that no schedule is selected yet.
        /// </summary>
        private int m_selectedScheduleIndex = -1;
        private bool m_isBeginSchedule = false;
        /// <summary>
        /// Single-camera mode pairs with m_singleCamModeCamIndex, which starts at 0.
        /// </summary>
        private bool m_isSingleCamMode = false;
        private int m_singleCamModeCamIndex = 0;
        private int m_session = 0;

        private bool m_is32CamGarraRex = false;

        #endregion

        #region " Methods "

        /// <summary>
        /// Standard dispose pattern: managed components are released only when disposing is true,
        /// meaning a call from Dispose() rather than from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a control whose designer never created the container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always runs, whatever the branch above did, so the base UserControl still releases
            // its own resources and window handle.
            base.Dispose(disposing);
        }
        #endregion
    }
}
